/*
 * Lays out the title page of a boundary plan as one bordered table, filling it with the details
 * held in a Titul_NMP object. DOCX_Titul first inserts an empty 27-row, 4-column table at the end
 * of the document and sets its column widths. It then fills the rows downward, one block of
 * statements per row, using the running row index nR. Each block merges the whole row into one
 * cell, writes label text and values into that cell's first paragraph, and draws the cell's side
 * and top borders. A tiny spacer paragraph after the table ends the method.
 */
using Novacode;
using System;
using System.Drawing;
using System.Linq;

namespace norviVo
{
    public partial class PrintDOCXParcel8
    {
        /// <summary>
        /// Row map once it has run: row 0 is left empty; rows 1–2 hold the titles; row 3 the
        /// preparation date; rows 4–5 section 2, the purpose of the works; rows 6–16 section 3, the
        /// customer, in three sub-blocks (individual, legal entity, foreign entity); rows 17–24
        /// section 4, the cadastral engineer; row 25 the contract; row 26 a thin closing strip.
        /// Values are read from aTitul, and most of them pass through the PB or RT helpers before
        /// they are appended.
        /// </summary>
        internal Paragraph DOCX_Titul(DocX document, Titul_NMP aTitul)
        {
            Paragraph lParaReturn = null;
            // R fixes the row count before any row is filled: indices 0..26 exist, and the last
            // block writes row 26. Inserting a new block without raising R pushes the final
            // Rows[nR] past the end of the row list.
            int R = 27;
            // AddTable only builds the table object. It becomes part of the document when
            // InsertTable is called below.
            var tableTitul = document.AddTable(R, 4);
            tableTitul.Alignment = Alignment.right;
            // TableNormal adds no design borders of its own, so every visible line in this form
            // comes from the explicit SetBorder calls on the merged cells.
            tableTitul.Design = TableDesign.TableNormal;
            // ColumnWidth autofit keeps the columns at the widths set in the loop below, rather
            // than sizing them to the text.
            tableTitul.AutoFit = AutoFit.ColumnWidth;
            // InsertTable places the table at the current end of the document. All later edits go
            // through the returned oTable0, so the widths, merges and text end up on the table
            // that is actually in the document.
            var oTable0 = document.InsertTable(tableTitul);
            // Every row, including row 0 and the rows later merged, gets the same two alternating
            // widths. The full row comes to 151.18 + 188.98 + 151.18 + 188.98 ≈ 680.31, which is
            // the width of each merged cell.
            for (int i = 0; i < R; i++)
            {
                oTable0.Rows[i].Cells[0].Width = 151.1811065673828;
                oTable0.Rows[i].Cells[1].Width = 188.97637939453125;
                oTable0.Rows[i].Cells[2].Width = 151.1811065673828;
                oTable0.Rows[i].Cells[3].Width = 188.97637939453125;
            }

            // Starting at 1 leaves row 0 untouched: four unmerged, unbordered, empty cells above
            // the form. Each block below ends with nR++, so the order of the blocks is the order
            // of the rows.
            int nR = 1;
            // Every block follows the same pattern: merge columns 0–3 of the current row, then
            // work only on Cells[0], and take its first paragraph with LINQ First.
            oTable0.Rows[nR].MergeCellsEmpty(0, 3);
            // In this fluent chain, Font, FontSize and Bold format the text just appended. The
            // final Alignment assignment sets the alignment of the whole paragraph, so in rows
            // with several Append calls the last assignment decides it.
            oTable0.Rows[nR].Cells[0].Paragraphs.First().Append("МЕЖЕВОЙ ПЛАН").Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(10).Bold().Alignment = Alignment.center;
            // Each merged cell gets right, left and top borders, but mostly no bottom. The
            // horizontal line under a row is drawn by the top border of the row that follows it.
            oTable0.Rows[nR].Cells[0].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
            oTable0.Rows[nR].Cells[0].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
            oTable0.Rows[nR].Cells[0].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
            // Heading rows get this fixed height. Content rows never set a height, so long label
            // and value text can wrap and make the row taller.
            oTable0.Rows[nR].Height = 35.52756118774414;
            oTable0.Rows[nR].Cells[0].VerticalAlignment = VerticalAlignment.Center;
            nR++;
            oTable0.Rows[nR].MergeCellsEmpty(0, 3);
            oTable0.Rows[nR].Cells[0].Paragraphs.First().Append("Общие сведения о кадастровых работах").Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(10).Bold().Alignment = Alignment.center;
            oTable0.Rows[nR].Cells[0].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
            oTable0.Rows[nR].Cells[0].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
            oTable0.Rows[nR].Cells[0].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
            oTable0.Rows[nR].Height = 35.52756118774414;
            oTable0.Rows[nR].Cells[0].VerticalAlignment = VerticalAlignment.Center;
            nR++;
            oTable0.Rows[nR].MergeCellsEmpty(0, 3);
            // Builds the line for the plan's preparation date from aTitul.Date2: the day in «»
            // quotes, two spaces, the month, two spaces, the year, and then " г.". All three parts
            // come from aTitul's date helpers.
            oTable0.Rows[nR].Cells[0].Paragraphs.First().Append("1. Дата подготовки межевого плана «" + aTitul.GetDayFromDate(aTitul.Date2) + "»  " + aTitul.GetMonthFromDate(aTitul.Date2) + "  " + aTitul.GetYearFromDate(aTitul.Date2) + " г.").Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(10).Bold().Alignment = Alignment.center;
            oTable0.Rows[nR].Cells[0].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
            oTable0.Rows[nR].Cells[0].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
            oTable0.Rows[nR].Cells[0].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
            // Only this date row gets an explicit bottom border in the form. The other rows rely
            // on the next row's top border for that line.
            oTable0.Rows[nR].Cells[0].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
            oTable0.Rows[nR].Cells[0].VerticalAlignment = VerticalAlignment.Center;
            oTable0.Rows[nR].Height = 35.52756118774414;
            nR++;
            oTable0.Rows[nR].MergeCellsEmpty(0, 3);
            // Heading for section 2. Its text is the lead-in that the purpose value in the next
            // row completes.
            oTable0.Rows[nR].Cells[0].Paragraphs.First().Append("2. Межевой план подготовлен в результате выполнения кадастровых работ в связи с: ").Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(10).Bold().Alignment = Alignment.center;
            oTable0.Rows[nR].Cells[0].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
            oTable0.Rows[nR].Cells[0].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
            oTable0.Rows[nR].Cells[0].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
            oTable0.Rows[nR].Height = 35.52756118774414;
            oTable0.Rows[nR].Cells[0].VerticalAlignment = VerticalAlignment.Center;
            nR++;
            oTable0.Rows[nR].MergeCellsEmpty(0, 3);
            // The purpose text (ZADACHA) is set in italic rather than bold. Because this row has
            // only side borders, it reads as part of the same framed box as the heading row above
            // it.
            oTable0.Rows[nR].Cells[0].Paragraphs.First().Append(PB(aTitul.ZADACHA)).Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(10).Italic().Alignment = Alignment.center;
            oTable0.Rows[nR].Cells[0].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
            oTable0.Rows[nR].Cells[0].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
            oTable0.Rows[nR].Cells[0].VerticalAlignment = VerticalAlignment.Center;
            nR++;
            oTable0.Rows[nR].MergeCellsEmpty(0, 3);
            // Heading for section 3, the customer. The rows after it, up to the section 4 heading,
            // hold the three customer sub-blocks.
            oTable0.Rows[nR].Cells[0].Paragraphs.First().Append("3. Сведения о заказчике кадастровых работ: ").Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(10).Bold().Alignment = Alignment.center;
            oTable0.Rows[nR].Cells[0].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
            oTable0.Rows[nR].Cells[0].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
            oTable0.Rows[nR].Cells[0].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
            oTable0.Rows[nR].Height = 35.52756118774414;
            oTable0.Rows[nR].Cells[0].VerticalAlignment = VerticalAlignment.Center;
            nR++;

            // 3.1 физ лицо
            oTable0.Rows[nR].MergeCellsEmpty(0, 3);
            // The label and the value are appended to the same paragraph, so the underlined value
            // continues the label's sentence inline. Only the value run gets the singleLine
            // underline.
            oTable0.Rows[nR].Cells[0].Paragraphs.First().Append("В отношении физического лица, в том числе индивидуального предпринимателя: фамилия, имя, отчество (последнее - при наличии) ").Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(10).Alignment = Alignment.left;
            oTable0.Rows[nR].Cells[0].Paragraphs.First().Append(PB(aTitul.ZAK_FIZ_FIO)).Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(10).UnderlineStyle(UnderlineStyle.singleLine).Alignment = Alignment.left;
            oTable0.Rows[nR].Cells[0].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
            oTable0.Rows[nR].Cells[0].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
            oTable0.Rows[nR].Cells[0].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
            // Customer rows sit on the bottom of their cells, while the heading rows and engineer
            // rows are centered vertically.
            oTable0.Rows[nR].Cells[0].VerticalAlignment = VerticalAlignment.Bottom;
            nR++;
            oTable0.Rows[nR].MergeCellsEmpty(0, 3);
            // This row packs three identifiers into one paragraph: SNILS, OGRNIP and INN. Six
            // Append calls alternate a plain label with an underlined RT-wrapped value, and the
            // commas and spaces that separate them live inside the label strings.
            oTable0.Rows[nR].Cells[0].Paragraphs.First().Append("страховой номер индивидуального лицевого счета в системе обязательного пенсионного страхования Российской Федерации (СНИЛС) ").Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(10).Alignment = Alignment.left;
            oTable0.Rows[nR].Cells[0].Paragraphs.First().Append(RT(aTitul.ZAK_FIZ_SNILS)).Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(10).UnderlineStyle(UnderlineStyle.singleLine).Alignment = Alignment.left;
            oTable0.Rows[nR].Cells[0].Paragraphs.First().Append(", основной государственный регистрационный номер индивидуального предпринимателя (ОГРНИП): ").Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(10).Alignment = Alignment.left;
            oTable0.Rows[nR].Cells[0].Paragraphs.First().Append(RT(aTitul.ZAK_FIZ_OGRN)).Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(10).UnderlineStyle(UnderlineStyle.singleLine).Alignment = Alignment.left;
            oTable0.Rows[nR].Cells[0].Paragraphs.First().Append(" и идентификационный номер налогоплательщика (ИНН) индивидуального предпринимателя ").Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(10).Alignment = Alignment.left;
            oTable0.Rows[nR].Cells[0].Paragraphs.First().Append(RT(aTitul.ZAK_FIZ_INN)).Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(10).UnderlineStyle(UnderlineStyle.singleLine).Alignment = Alignment.left;
            oTable0.Rows[nR].Cells[0].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
            oTable0.Rows[nR].Cells[0].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
            oTable0.Rows[nR].Cells[0].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
            oTable0.Rows[nR].Cells[0].VerticalAlignment = VerticalAlignment.Bottom;
            nR++;
            oTable0.Rows[nR].MergeCellsEmpty(0, 3);
            // Identity document of the individual customer, in the same
            // label-plus-underlined-value form.
            oTable0.Rows[nR].Cells[0].Paragraphs.First().Append("наименование и реквизиты документа, удостоверяющего личность  ").Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(10).Alignment = Alignment.left;
            oTable0.Rows[nR].Cells[0].Paragraphs.First().Append(RT(aTitul.ZAK_FIZ_DOC)).Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(10).UnderlineStyle(UnderlineStyle.singleLine).Alignment = Alignment.left;
            oTable0.Rows[nR].Cells[0].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
            oTable0.Rows[nR].Cells[0].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
            oTable0.Rows[nR].Cells[0].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
            oTable0.Rows[nR].Cells[0].VerticalAlignment = VerticalAlignment.Bottom;
            nR++;
            // 3.2 юр лицо
            oTable0.Rows[nR].MergeCellsEmpty(0, 3);
            // Header for the legal entity sub-block. It carries no value, only the lead-in text,
            // with the same side and top borders as the rows below it.
            oTable0.Rows[nR].Cells[0].Paragraphs.First().Append("В отношении юридического лица, органа государственной власти, органа местного самоуправления: ").Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(10).Alignment = Alignment.left;
            oTable0.Rows[nR].Cells[0].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
            oTable0.Rows[nR].Cells[0].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
            oTable0.Rows[nR].Cells[0].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
            oTable0.Rows[nR].Cells[0].VerticalAlignment = VerticalAlignment.Bottom;
            nR++;
            oTable0.Rows[nR].MergeCellsEmpty(0, 3);
            oTable0.Rows[nR].Cells[0].Paragraphs.First().Append("полное или сокращенное (в случае, если имеется) наименование ").Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(10).Alignment = Alignment.left;
            // The customer's organisation fields go through RT, like the individual's identifiers.
            // By contrast, the customer's full name (ZAK_FIZ_FIO) and all engineer fields go
            // through PB.
            oTable0.Rows[nR].Cells[0].Paragraphs.First().Append(RT(aTitul.ZAK_UR_NAME)).Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(10).UnderlineStyle(UnderlineStyle.singleLine).Alignment = Alignment.left;
            oTable0.Rows[nR].Cells[0].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
            oTable0.Rows[nR].Cells[0].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
            oTable0.Rows[nR].Cells[0].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
            oTable0.Rows[nR].Cells[0].VerticalAlignment = VerticalAlignment.Bottom;
            nR++;
            oTable0.Rows[nR].MergeCellsEmpty(0, 3);
            oTable0.Rows[nR].Cells[0].Paragraphs.First().Append("основной государственный регистрационный номер (ОГРН) ").Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(10).Alignment = Alignment.left;
            // OGRN of the legal entity customer.
            oTable0.Rows[nR].Cells[0].Paragraphs.First().Append(RT(aTitul.ZAK_UR_OGRN)).Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(10).UnderlineStyle(UnderlineStyle.singleLine).Alignment = Alignment.left;
            oTable0.Rows[nR].Cells[0].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
            oTable0.Rows[nR].Cells[0].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
            oTable0.Rows[nR].Cells[0].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
            oTable0.Rows[nR].Cells[0].VerticalAlignment = VerticalAlignment.Bottom;
            nR++;
            oTable0.Rows[nR].MergeCellsEmpty(0, 3);
            oTable0.Rows[nR].Cells[0].Paragraphs.First().Append("идентификационный номер налогоплательщика (ИНН) ").Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(10).Alignment = Alignment.left;
            // INN of the legal entity customer. This is the last row of the legal entity
            // sub-block.
            oTable0.Rows[nR].Cells[0].Paragraphs.First().Append(RT(aTitul.ZAK_UR_INN)).Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(10).UnderlineStyle(UnderlineStyle.singleLine).Alignment = Alignment.left;
            oTable0.Rows[nR].Cells[0].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
            oTable0.Rows[nR].Cells[0].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
            oTable0.Rows[nR].Cells[0].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
            oTable0.Rows[nR].Cells[0].VerticalAlignment = VerticalAlignment.Bottom;
            nR++;
            // 3.3 иностр
            oTable0.Rows[nR].MergeCellsEmpty(0, 3);
            // Header for the foreign entity sub-block. Like the other sub-block headers, it has
            // text only and no value.
            oTable0.Rows[nR].Cells[0].Paragraphs.First().Append("В отношении иностранного юридического лица: ").Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(10).Alignment = Alignment.left;
            oTable0.Rows[nR].Cells[0].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
            oTable0.Rows[nR].Cells[0].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
            oTable0.Rows[nR].Cells[0].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
            oTable0.Rows[nR].Cells[0].VerticalAlignment = VerticalAlignment.Bottom;
            nR++;
            oTable0.Rows[nR].MergeCellsEmpty(0, 3);
            oTable0.Rows[nR].Cells[0].Paragraphs.First().Append("полное наименование ").Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(10).Alignment = Alignment.left;
            // Full name of the foreign entity. Its registration country follows in the next row.
            oTable0.Rows[nR].Cells[0].Paragraphs.First().Append(RT(aTitul.ZAK_IN_NAME)).Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(10).UnderlineStyle(UnderlineStyle.singleLine).Alignment = Alignment.left;
            oTable0.Rows[nR].Cells[0].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
            oTable0.Rows[nR].Cells[0].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
            oTable0.Rows[nR].Cells[0].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
            oTable0.Rows[nR].Cells[0].VerticalAlignment = VerticalAlignment.Bottom;
            nR++;
            oTable0.Rows[nR].MergeCellsEmpty(0, 3);
            oTable0.Rows[nR].Cells[0].Paragraphs.First().Append("страна регистрации (инкорпорации) ").Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(10).Alignment = Alignment.left;
            // Country of registration. This is the last customer row before section 4 begins.
            oTable0.Rows[nR].Cells[0].Paragraphs.First().Append(RT(aTitul.ZAK_IN_CNTR)).Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(10).UnderlineStyle(UnderlineStyle.singleLine).Alignment = Alignment.left;
            oTable0.Rows[nR].Cells[0].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
            oTable0.Rows[nR].Cells[0].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
            oTable0.Rows[nR].Cells[0].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
            oTable0.Rows[nR].Cells[0].VerticalAlignment = VerticalAlignment.Bottom;
            nR++;
            oTable0.Rows[nR].MergeCellsEmpty(0, 3);
            // Heading for section 4, the cadastral engineer. Like the other headings, it goes back
            // to bold, centered text, a fixed height and vertical centering.
            oTable0.Rows[nR].Cells[0].Paragraphs.First().Append("4. Сведения о кадастровом инженере:").Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(10).Bold().Alignment = Alignment.center;
            oTable0.Rows[nR].Cells[0].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
            oTable0.Rows[nR].Cells[0].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
            oTable0.Rows[nR].Cells[0].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
            oTable0.Rows[nR].Height = 35.52756118774414;
            oTable0.Rows[nR].Cells[0].VerticalAlignment = VerticalAlignment.Center;
            nR++;
            oTable0.Rows[nR].MergeCellsEmpty(0, 3);
            oTable0.Rows[nR].Cells[0].Paragraphs.First().Append("Фамилия, имя, отчество (последнее - при наличии) ").Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(10).Alignment = Alignment.left;
            // The engineer's full name and OGRNIP share one paragraph. Four Append calls alternate
            // plain labels with underlined PB-wrapped values.
            oTable0.Rows[nR].Cells[0].Paragraphs.First().Append(PB(aTitul.FIO_KI)).Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(10).UnderlineStyle(UnderlineStyle.singleLine).Alignment = Alignment.left;
            oTable0.Rows[nR].Cells[0].Paragraphs.First().Append(" и основной государственный регистрационный номер кадастрового инженера индивидуального предпринимателя(ОГРНИП): ").Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(10).Alignment = Alignment.left;
            oTable0.Rows[nR].Cells[0].Paragraphs.First().Append(PB(aTitul.ISP_OGRN)).Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(10).UnderlineStyle(UnderlineStyle.singleLine).Alignment = Alignment.left;
            oTable0.Rows[nR].Cells[0].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
            oTable0.Rows[nR].Cells[0].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
            oTable0.Rows[nR].Cells[0].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
            oTable0.Rows[nR].Cells[0].VerticalAlignment = VerticalAlignment.Center;
            nR++;
            oTable0.Rows[nR].MergeCellsEmpty(0, 3);
            oTable0.Rows[nR].Cells[0].Paragraphs.First().Append("Уникальный реестровый номер в реестре саморегулируемой организации кадастровых инженеров и дата внесения сведений о физическом лице в такой реестр ").Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(10).Alignment = Alignment.left;
            // Register number and entry date in the self-regulating organisation's register, taken
            // from ISP_ROS_NUM as one value.
            oTable0.Rows[nR].Cells[0].Paragraphs.First().Append(PB(aTitul.ISP_ROS_NUM)).Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(10).UnderlineStyle(UnderlineStyle.singleLine).Alignment = Alignment.left;
            oTable0.Rows[nR].Cells[0].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
            oTable0.Rows[nR].Cells[0].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
            oTable0.Rows[nR].Cells[0].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
            oTable0.Rows[nR].Cells[0].VerticalAlignment = VerticalAlignment.Center;
            nR++;
            oTable0.Rows[nR].MergeCellsEmpty(0, 3);
            oTable0.Rows[nR].Cells[0].Paragraphs.First().Append("Полное или сокращенное (в случае, если имеется) наименование саморегулируемой организации кадастровых инженеров, членом которой является кадастровый инженер  ").Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(10).Alignment = Alignment.left;
            // Name of the self-regulating organisation of which the engineer is a member.
            oTable0.Rows[nR].Cells[0].Paragraphs.First().Append(PB(aTitul.ISP_SRO_NAME)).Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(10).UnderlineStyle(UnderlineStyle.singleLine).Alignment = Alignment.left;
            oTable0.Rows[nR].Cells[0].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
            oTable0.Rows[nR].Cells[0].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
            oTable0.Rows[nR].Cells[0].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
            oTable0.Rows[nR].Cells[0].VerticalAlignment = VerticalAlignment.Center;
            nR++;
            oTable0.Rows[nR].MergeCellsEmpty(0, 3);
            oTable0.Rows[nR].Cells[0].Paragraphs.First().Append("Страховой номер индивидуального лицевого счета в системе обязательного пенсионного страхования Российской Федерации (СНИЛС) ").Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(10).Alignment = Alignment.left;
            // The engineer's SNILS. It uses PB, whereas the customer's SNILS in row 8 goes through
            // RT.
            oTable0.Rows[nR].Cells[0].Paragraphs.First().Append(PB(aTitul.ISP_SNILS)).Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(10).UnderlineStyle(UnderlineStyle.singleLine).Alignment = Alignment.left;
            oTable0.Rows[nR].Cells[0].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
            oTable0.Rows[nR].Cells[0].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
            oTable0.Rows[nR].Cells[0].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
            oTable0.Rows[nR].Cells[0].VerticalAlignment = VerticalAlignment.Center;
            nR++;
            oTable0.Rows[nR].MergeCellsEmpty(0, 3);
            oTable0.Rows[nR].Cells[0].Paragraphs.First().Append("Контактный телефон ").Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(10).Alignment = Alignment.left;
            // Contact telephone, appended as an underlined PB value after the label.
            oTable0.Rows[nR].Cells[0].Paragraphs.First().Append(PB(aTitul.TELEFON)).Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(10).UnderlineStyle(UnderlineStyle.singleLine).Alignment = Alignment.left;
            oTable0.Rows[nR].Cells[0].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
            oTable0.Rows[nR].Cells[0].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
            oTable0.Rows[nR].Cells[0].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
            oTable0.Rows[nR].Cells[0].VerticalAlignment = VerticalAlignment.Center;
            nR++;
            oTable0.Rows[nR].MergeCellsEmpty(0, 3);
            oTable0.Rows[nR].Cells[0].Paragraphs.First().Append("Почтовый адрес и адрес электронной почты, по которым осуществляется связь с кадастровым инженером ").Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(10).Alignment = Alignment.left;
            // Postal and e-mail address for contacting the engineer, filled from a single field,
            // ADRES.
            oTable0.Rows[nR].Cells[0].Paragraphs.First().Append(PB(aTitul.ADRES)).Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(10).UnderlineStyle(UnderlineStyle.singleLine).Alignment = Alignment.left;
            oTable0.Rows[nR].Cells[0].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
            oTable0.Rows[nR].Cells[0].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
            oTable0.Rows[nR].Cells[0].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
            oTable0.Rows[nR].Cells[0].VerticalAlignment = VerticalAlignment.Center;
            nR++;
            oTable0.Rows[nR].MergeCellsEmpty(0, 3);
            oTable0.Rows[nR].Cells[0].Paragraphs.First().Append("Полное или сокращенное (в случае, если имеется) наименование и адрес юридического лица, работником которого является кадастровый инженер, выполняющий кадастровые работы ").Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(10).Alignment = Alignment.left;
            // Name and address of the employing organisation, filled from SOCR_NAME_PRED. This is
            // the last engineer row before the contract row.
            oTable0.Rows[nR].Cells[0].Paragraphs.First().Append(PB(aTitul.SOCR_NAME_PRED)).Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(10).UnderlineStyle(UnderlineStyle.singleLine).Alignment = Alignment.left;
            oTable0.Rows[nR].Cells[0].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
            oTable0.Rows[nR].Cells[0].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
            oTable0.Rows[nR].Cells[0].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
            oTable0.Rows[nR].Cells[0].VerticalAlignment = VerticalAlignment.Center;
            nR++;

            // The contract row is assembled from three strings: a fixed lead-in, a date part, and
            // the " г. №" suffix with the number.
            oTable0.Rows[nR].MergeCellsEmpty(0, 3);
            var lTextDog = "Договор на выполнение кадастровых работ от";
            // By default the date part is built from aTitul.DateDog with the same «day»  month
            // year layout as the row 3 date, but with no trailing " г." here.
            string lTextDate_Dog = " «" + aTitul.GetDayFromDate(aTitul.DateDog) + "»  " + aTitul.GetMonthFromDate(aTitul.DateDog) + "  " + aTitul.GetYearFromDate(aTitul.DateDog);
            // The blank-form fallback is chosen by testing ISP_DOG_DATE, not DateDog. It applies
            // only when that field equals the empty string, so a null ISP_DOG_DATE still produces
            // the DateDog text. With an empty date field and ISP_DOG_NUM "15", the row ends "…от
            // «__»  ___________________ 20___ г. №15".
            if (aTitul.ISP_DOG_DATE == String.Empty) lTextDate_Dog = " «__»  ___________________ 20___";
            // The " г. №" suffix is added in both branches, followed by the raw contract number,
            // which does not pass through PB or RT. An empty number leaves the text ending in "№".
            var charPr = " г. №" + aTitul.ISP_DOG_NUM;
            oTable0.Rows[nR].Cells[0].Paragraphs.First().Append("Наименование, дата и номер документа, на основании которого выполняются кадастровые работы ").Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(10).Alignment = Alignment.left;
            // Unlike the other value runs, the contract text is appended without underline. The
            // label run and this run sit in one left-aligned paragraph.
            oTable0.Rows[nR].Cells[0].Paragraphs.First().Append(lTextDog + lTextDate_Dog + charPr).Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(10).Alignment = Alignment.left;
            oTable0.Rows[nR].Cells[0].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
            oTable0.Rows[nR].Cells[0].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
            oTable0.Rows[nR].Cells[0].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
            oTable0.Rows[nR].Cells[0].VerticalAlignment = VerticalAlignment.Center;
            nR++;
            // Row 26, the final row, is a spacer. It gets side borders only, so the left and right
            // lines of the frame run down to the end of the table.
            oTable0.Rows[nR].MergeCellsEmpty(0, 3);
            // A single space at size 11 gives the merged cell a run to carry its formatting. The
            // row height set below still keeps the row thin.
            oTable0.Rows[nR].Cells[0].Paragraphs.First().Append(" ").Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(11).Alignment = Alignment.left;
            oTable0.Rows[nR].Cells[0].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
            oTable0.Rows[nR].Cells[0].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
            oTable0.Rows[nR].Cells[0].VerticalAlignment = VerticalAlignment.Center;
            // This height is about a tenth of the heading height (3.78 against 35.53), so the
            // spacer closes the frame with only a narrow strip.
            oTable0.Rows[nR].Height = 3.7795276641845703;
            // A one-space paragraph at font size 1 with all spacing set to zero follows the table
            // in the document. Whatever the caller inserts next therefore starts in its own
            // paragraph after the table, while the spacer takes almost no vertical room.
            var lText2 = document.InsertParagraph(" ").Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(1).Spacing(0).SpacingAfter(0).SpacingBefore(0);
            lText2.LineSpacing = 0;
            // Line spacing is zeroed twice, once through the LineSpacing property and once through
            // SetLineSpacing with the Line type, both set to 0.
            lText2.SetLineSpacing(LineSpacingType.Line, 0);
            return lParaReturn;
        }
    }
}
