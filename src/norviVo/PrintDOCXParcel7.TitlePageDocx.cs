/*
 * Builds the title page of a boundary plan ("межевой план") in a DocX document, plus an extra
 * sheet that lists customers. DOCX_Titul lays the title page out as one 21-row, 4-column table.
 * Each used row goes through MergeCellsEmpty(0, 3) and is then written and bordered only through
 * Cells[0]. Printed values come from a Titul_NMP, and most string fields pass through PB before
 * they are appended. DOCX_PrintTitulDOP joins the subjects linked to the first selected object's
 * parent file into one newline-separated string, puts it in FIO_KI, and passes it to
 * DOCX_TitulDOP, which prints only that field under a fixed heading.
 */
#region Using directives

using System;
using System.Linq;
using kiCommonType;
using Novacode;
using System.Drawing;
using garveRo;

#endregion

namespace norviVo
{
    public partial class PrintDOCXParcel7
    {
        /// <summary>
        /// Appends the title table to the end of the document, then a tiny spacer paragraph. The
        /// rows hold these sections in order: the heading, sections 1 to 3 each as a bold label
        /// with a value row, section 4 as labelled lines about the cadastral engineer, the contract
        /// line, the self-regulatory organisation, and the preparation date.
        /// </summary>
        private Paragraph DOCX_Titul(DocX document, Titul_NMP aTitul)
        {
            Paragraph p_z = null;

            // The table has 21 rows by 4 columns. Rows 1 through 20 are written below and row 0 is
            // left empty. TableNormal is chosen so that only the explicit cell borders set per row
            // draw the frame.
            Table table_head = document.AddTable(21, 4);
            table_head.Alignment = Alignment.right;
            table_head.Design = TableDesign.TableNormal;
            table_head.AutoFit = AutoFit.ColumnWidth;
            // All later formatting goes through t, the table returned by InsertTable, not through
            // table_head.
            Table t = document.InsertTable(table_head);

            // Columns alternate in width: 151.18 for columns 0 and 2, and 188.98 for columns 1 and
            // 3. The loop applies these widths to rows 0 through 17.
            for (int i = 0; i < 18; i++)
            {
                t.Rows[i].Cells[0].Width = 151.1811065673828;
                t.Rows[i].Cells[1].Width = 188.97637939453125;
                t.Rows[i].Cells[2].Width = 151.1811065673828;
                t.Rows[i].Cells[3].Width = 188.97637939453125;
            }
            // i2 is the running row index, starting at 1. Each block below merges the row, writes
            // its text, sets borders and alignment, then increments i2. Adding or removing a block
            // shifts every later row, and the last block must still land on a row below 21.
            int i2 = 1;
            t.Rows[i2].MergeCellsEmpty(0, 3);
            // The Alignment assignment at the end of the fluent chain applies to the cell's first
            // paragraph, not just to the appended run.
            t.Rows[i2].Cells[0].Paragraphs.First().
                           Append("МЕЖЕВОЙ ПЛАН").Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(10.0D).Bold().Alignment = Alignment.center;
            // Rows get left, right and top borders but no bottom. The next row's top border closes
            // each cell, so the frame stays continuous down the table.
            t.Rows[i2].Cells[0].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t.Rows[i2].Cells[0].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t.Rows[i2].Cells[0].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            // Label rows get a fixed height of 35.52756. Value rows such as ZADACHA and TARGET
            // leave the height unset and so grow with their text.
            t.Rows[i2].Height = 35.52756f;
            t.Rows[i2].Cells[0].VerticalAlignment = VerticalAlignment.Center;
            i2++;
            t.Rows[i2].MergeCellsEmpty(0, 3);
            t.Rows[i2].Cells[0].Paragraphs.First().
                           Append("Общие сведения о кадастровых работах").Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(10.0D).Bold().Alignment = Alignment.center;
            t.Rows[i2].Cells[0].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t.Rows[i2].Cells[0].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t.Rows[i2].Cells[0].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t.Rows[i2].Height = 35.52756f;
            t.Rows[i2].Cells[0].VerticalAlignment = VerticalAlignment.Center;
            i2++;

            t.Rows[i2].MergeCellsEmpty(0, 3);
            t.Rows[i2].Cells[0].Paragraphs.First().
                           Append("1. Межевой план подготовлен в результате выполнения кадастровых работ в связи с: ").Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(10.0D).Bold().Alignment = Alignment.center;
            t.Rows[i2].Cells[0].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t.Rows[i2].Cells[0].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t.Rows[i2].Cells[0].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t.Rows[i2].Height = 35.52756f;
            t.Rows[i2].Cells[0].VerticalAlignment = VerticalAlignment.Center;
            i2++;
            // The ZADACHA value row sets no top border, so it reads as one framed block with the
            // section 1 label above it.
            t.Rows[i2].MergeCellsEmpty(0, 3);
            t.Rows[i2].Cells[0].Paragraphs.First().
                           Append(PB(aTitul.ZADACHA)).Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(10.0D).Italic().Alignment = Alignment.center;
            t.Rows[i2].Cells[0].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t.Rows[i2].Cells[0].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t.Rows[i2].Cells[0].VerticalAlignment = VerticalAlignment.Center;
            i2++;

            t.Rows[i2].MergeCellsEmpty(0, 3);
            t.Rows[i2].Cells[0].Paragraphs.First().
                           Append("2. Цель кадастровых работ:").Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(10.0D).Bold().Alignment = Alignment.center;
            t.Rows[i2].Cells[0].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t.Rows[i2].Cells[0].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t.Rows[i2].Cells[0].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t.Rows[i2].Height = 35.52756f;
            t.Rows[i2].Cells[0].VerticalAlignment = VerticalAlignment.Center;
            i2++;
            t.Rows[i2].MergeCellsEmpty(0, 3);
            // TARGET is printed bold and italic, while ZADACHA above is italic only.
            t.Rows[i2].Cells[0].Paragraphs.First().
                           Append(PB(aTitul.TARGET)).Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(10.0D).Bold().Italic().Alignment = Alignment.center;
            t.Rows[i2].Cells[0].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t.Rows[i2].Cells[0].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t.Rows[i2].Cells[0].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t.Rows[i2].Cells[0].VerticalAlignment = VerticalAlignment.Center;
            i2++;
            t.Rows[i2].MergeCellsEmpty(0, 3);
            t.Rows[i2].Cells[0].Paragraphs.First().
                           Append("3. Сведения о заказчике кадастровых работ: ").Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(10.0D).Bold().Alignment = Alignment.center;
            t.Rows[i2].Cells[0].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t.Rows[i2].Cells[0].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t.Rows[i2].Cells[0].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t.Rows[i2].Height = 35.52756f;
            t.Rows[i2].Cells[0].VerticalAlignment = VerticalAlignment.Center;
            i2++;
            t.Rows[i2].MergeCellsEmpty(0, 3);
            // The customer value is underlined and bottom-aligned so it sits just above the
            // 7-point caption in the next row.
            t.Rows[i2].Cells[0].Paragraphs.First().
                           Append(PB(aTitul.FIO_ZAK)).Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(10.0D).UnderlineStyle(Novacode.UnderlineStyle.singleLine).Alignment = Alignment.center;
            t.Rows[i2].Cells[0].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t.Rows[i2].Cells[0].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t.Rows[i2].Cells[0].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t.Rows[i2].Cells[0].VerticalAlignment = VerticalAlignment.Bottom;
            i2++;
            // This caption row has no top border and is top-aligned, so it joins the customer
            // value row above into one cell visually.
            t.Rows[i2].MergeCellsEmpty(0, 3);
            t.Rows[i2].Cells[0].Paragraphs.First().
                           Append("(фамилия, имя, отчество (при наличии отчества) физического лица, страховой номер индивидуального лицевого счета (при наличии), полное наименование юридического лица, органа государственной власти, органа местного самоуправления, иностранного юридического лица с указанием страны его регистрации (инкорпорации))").Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(7.0D).Alignment = Alignment.center;
            t.Rows[i2].Cells[0].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t.Rows[i2].Cells[0].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t.Rows[i2].Cells[0].VerticalAlignment = VerticalAlignment.Top;
            i2++;
            t.Rows[i2].MergeCellsEmpty(0, 3);
            t.Rows[i2].Cells[0].Paragraphs.First().
                           Append("4. Сведения о кадастровом инженере:").Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(10.0D).Bold().Alignment = Alignment.center;
            t.Rows[i2].Cells[0].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t.Rows[i2].Cells[0].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t.Rows[i2].Cells[0].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            // The height and vertical alignment are written on one line here, but the effect is
            // the same as in the other label rows.
            t.Rows[i2].Height = 35.52756f; t.Rows[i2].Cells[0].VerticalAlignment = VerticalAlignment.Center;
            i2++;
            t.Rows[i2].MergeCellsEmpty(0, 3);
            // Label and value are appended as two runs to the same first paragraph, so the value
            // follows the label inline. Only the value run is underlined.
            t.Rows[i2].Cells[0].Paragraphs.First().
                Append("Фамилия, имя, отчество (последнее - при наличии) ").Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(10.0D).Alignment = Alignment.left;
            t.Rows[i2].Cells[0].Paragraphs.First().
                           Append(PB(aTitul.FIO_KI)).Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(10.0D).UnderlineStyle(Novacode.UnderlineStyle.singleLine).Alignment = Alignment.left;
            t.Rows[i2].Cells[0].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t.Rows[i2].Cells[0].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t.Rows[i2].Cells[0].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t.Rows[i2].Height = 35.52756f;
            t.Rows[i2].Cells[0].VerticalAlignment = VerticalAlignment.Center;
            i2++;
            t.Rows[i2].MergeCellsEmpty(0, 3);
            // The same label-then-underlined-value pattern repeats for the registration number,
            // SNILS, phone, address and legal-entity name rows that follow.
            t.Rows[i2].Cells[0].Paragraphs.First().
                           Append("№ регистрации в государственном реестре лиц, осуществляющих кадастровую деятельность: ").Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(10.0D).Alignment = Alignment.left;
            t.Rows[i2].Cells[0].Paragraphs.First().
                           Append(PB(aTitul.ISP_ROS_NUM)).Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(10.0D).UnderlineStyle(Novacode.UnderlineStyle.singleLine).Alignment = Alignment.left;
            t.Rows[i2].Cells[0].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t.Rows[i2].Cells[0].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t.Rows[i2].Cells[0].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t.Rows[i2].Height = 35.52756f;
            t.Rows[i2].Cells[0].VerticalAlignment = VerticalAlignment.Center;
            i2++;
            t.Rows[i2].MergeCellsEmpty(0, 3);
            t.Rows[i2].Cells[0].Paragraphs.First().
                           Append("Страховой номер индивидуального лицевого счета в системе обязательного пенсионного страхования Российской Федерации (СНИЛС) ").Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(10.0D).Alignment = Alignment.left;
            t.Rows[i2].Cells[0].Paragraphs.First().
                           Append(PB(aTitul.ISP_SNILS)).Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(10.0D).UnderlineStyle(Novacode.UnderlineStyle.singleLine).Alignment = Alignment.left;
            t.Rows[i2].Cells[0].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t.Rows[i2].Cells[0].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t.Rows[i2].Cells[0].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t.Rows[i2].Height = 35.52756f;
            t.Rows[i2].Cells[0].VerticalAlignment = VerticalAlignment.Center;
            i2++;
            t.Rows[i2].MergeCellsEmpty(0, 3);
            t.Rows[i2].Cells[0].Paragraphs.First().
                           Append("Контактный телефон ").Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(10.0D).Alignment = Alignment.left;
            t.Rows[i2].Cells[0].Paragraphs.First().
                           Append(PB(aTitul.TELEFON)).Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(10.0D).UnderlineStyle(Novacode.UnderlineStyle.singleLine).Alignment = Alignment.left;
            t.Rows[i2].Cells[0].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t.Rows[i2].Cells[0].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t.Rows[i2].Cells[0].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t.Rows[i2].Height = 35.52756f;
            t.Rows[i2].Cells[0].VerticalAlignment = VerticalAlignment.Center;

            i2++;
            t.Rows[i2].MergeCellsEmpty(0, 3);
            t.Rows[i2].Cells[0].Paragraphs.First().
                           Append("Почтовый адрес и адрес электронной почты, по которым осуществляется связь с кадастровым инженером  ").Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(10.0D).Alignment = Alignment.left;
            t.Rows[i2].Cells[0].Paragraphs.First().
                           Append(PB(aTitul.ADRES)).Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(10.0D).UnderlineStyle(Novacode.UnderlineStyle.singleLine).Alignment = Alignment.left;
            t.Rows[i2].Cells[0].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t.Rows[i2].Cells[0].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t.Rows[i2].Cells[0].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t.Rows[i2].Height = 35.52756f;
            t.Rows[i2].Cells[0].VerticalAlignment = VerticalAlignment.Center;

            i2++;
            t.Rows[i2].MergeCellsEmpty(0, 3);
            t.Rows[i2].Cells[0].Paragraphs.First().
                           Append("Сокращенное  наименование  юридического лица,  если кадастровый  инженер является  работником юридического лица ").Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(10.0D).Alignment = Alignment.left;
            t.Rows[i2].Cells[0].Paragraphs.First().
                           Append(PB(aTitul.SOCR_NAME_PRED)).Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(10.0D).UnderlineStyle(Novacode.UnderlineStyle.singleLine).Alignment = Alignment.left;
            t.Rows[i2].Cells[0].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t.Rows[i2].Cells[0].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t.Rows[i2].Cells[0].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t.Rows[i2].Height = 35.52756f;
            t.Rows[i2].Cells[0].VerticalAlignment = VerticalAlignment.Center;
            i2++;
            t.Rows[i2].MergeCellsEmpty(0, 3);
            // a2 renders DateDog as « day » month year using the three Titul_NMP helpers, and a1
            // is the fixed contract label.
            string a1 = "Договор на выполнение кадастровых работ от"; string a2 = " «" + aTitul.GetDayFromDate(aTitul.DateDog) + "»  " + aTitul.GetMonthFromDate(aTitul.DateDog) + "  " + aTitul.GetYearFromDate(aTitul.DateDog);
            // When ISP_DOG_DATE is empty, a2 is replaced by an underscore template to be filled in
            // by hand, and the DateDog parts are dropped. The test looks at ISP_DOG_DATE, not
            // DateDog.
            if (aTitul.ISP_DOG_DATE == "") a2 = " «__»  ___________________ 20___";
            // a3 is always appended. An empty ISP_DOG_NUM therefore leaves the "г. №" suffix with
            // nothing after it.
            string a3 = " г. №" + aTitul.ISP_DOG_NUM;
            // The contract line is a single plain run with no underline, unlike the labelled value
            // rows above.
            t.Rows[i2].Cells[0].Paragraphs.First().
                           Append(a1 + a2 + a3).Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(10.0D).Alignment = Alignment.left;
            t.Rows[i2].Cells[0].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t.Rows[i2].Cells[0].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t.Rows[i2].Cells[0].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t.Rows[i2].Height = 35.52756f;
            t.Rows[i2].Cells[0].VerticalAlignment = VerticalAlignment.Center;
            i2++;

            t.Rows[i2].MergeCellsEmpty(0, 3);
            t.Rows[i2].Cells[0].Paragraphs.First().
                           Append("Наименование саморегулируемой организации кадастровых инженеров, членом которой является кадастровый инженер ").Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(10.0D).Alignment = Alignment.left;
            // The SRO name is printed underlined after its label, in the same pattern as the
            // engineer rows.
            t.Rows[i2].Cells[0].Paragraphs.First().
                           Append(PB(aTitul.ISP_SRO_NAME)).Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(10.0D).UnderlineStyle(Novacode.UnderlineStyle.singleLine).Alignment = Alignment.left;
            t.Rows[i2].Cells[0].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t.Rows[i2].Cells[0].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t.Rows[i2].Cells[0].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t.Rows[i2].Height = 35.52756f;
            t.Rows[i2].Cells[0].VerticalAlignment = VerticalAlignment.Center;

            i2++;
            t.Rows[i2].MergeCellsEmpty(0, 3);
            // The preparation date is built from Date2 with the same day, month and year helpers.
            // There is no blank-template fallback here, unlike the contract row.
            t.Rows[i2].Cells[0].Paragraphs.First().
                           Append("Дата подготовки межевого плана «" + aTitul.GetDayFromDate(aTitul.Date2) + "»  " + aTitul.GetMonthFromDate(aTitul.Date2) + "  " + aTitul.GetYearFromDate(aTitul.Date2) + " г.").Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(10.0D).Alignment = Alignment.left;
            t.Rows[i2].Cells[0].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t.Rows[i2].Cells[0].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t.Rows[i2].Cells[0].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            // This is the only row with a bottom border, and it closes the frame around rows 1 to
            // 19.
            t.Rows[i2].Cells[0].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t.Rows[i2].Cells[0].VerticalAlignment = VerticalAlignment.Center;
            t.Rows[i2].Height = 35.52756f;

            i2++;
            // Row 20 is a spacer holding a single 11-point space. It has side borders only and a
            // height of 3.7795276641845702.
            t.Rows[i2].MergeCellsEmpty(0, 3);
            t.Rows[i2].Cells[0].Paragraphs.First().
                          Append(" ").Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(11.0D).Alignment = Alignment.left;
            t.Rows[i2].Cells[0].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t.Rows[i2].Cells[0].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t.Rows[i2].Cells[0].VerticalAlignment = VerticalAlignment.Center;
            t.Rows[i2].Height = 3.7795276641845702;
            // After the table, a paragraph is appended with a 1-point space and zero spacing
            // before, after and between characters. Whatever the caller inserts next therefore
            // starts below the table with only a very small gap.
            Paragraph p_2 = document.InsertParagraph(" ").Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(1.0D).Spacing(0.0D).SpacingAfter(0.0D).SpacingBefore(0.0D);
            // Line spacing is zeroed through both the LineSpacing property and SetLineSpacing with
            // LineSpacingType.Line.
            p_2.LineSpacing = 0.0F;
            p_2.SetLineSpacing(LineSpacingType.Line, 0.0F);
            return p_z;
        }

        /// <summary>
        /// Requires arrObjSel to hold at least one item, because only arrObjSel[0] is read and an
        /// empty array throws on that index. The method returns true whenever no exception is
        /// thrown.
        /// </summary>
        public bool DOCX_PrintTitulDOP(DocX document, ALLObjectInfoItem[] arrObjSel, ZUSostavMP _mp, int counts)
        {
            Titul_NMP aTitul = new Titul_NMP();
            // Subjects are looked up by the parent file of the first selected object only, so
            // other entries in arrObjSel do not affect the output.
            ALLLinkFileSubject[] alllinks = ALLLinkFileSubject.GetList(arrObjSel[0].FileParent);
            string sstr = string.Empty;
            // Each subject's ToString is followed by Environment.NewLine. For example, subjects
            // "A" and "B" give "A" + NewLine + "B" + NewLine, including a trailing break, and no
            // links give an empty string.
            foreach (var item in alllinks) sstr = sstr + item.Subject.ToString() + System.Environment.NewLine;
            // The joined list goes into FIO_KI because DOCX_TitulDOP prints that field and no
            // other. The fresh Titul_NMP is otherwise left as constructed.
            aTitul.FIO_KI = sstr;
            DOCX_TitulDOP(document, aTitul);
            return true;
        }
        /// <summary>
        /// Appends three paragraphs at the end of the document: a centered bold 12-point heading, a
        /// left-aligned 12-point "customers" label, and PB(FIO_KI) at 10 points.
        /// </summary>
        public void DOCX_TitulDOP(DocX document, Titul_NMP aTitul)
        {
            document.InsertParagraph("Дополнительный лист к титульному листу").Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(12.0D).Bold().Alignment = Alignment.center;
            document.InsertParagraph("Сведения о заказчиках:").Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(12.0D).Alignment = Alignment.left;
            // Only FIO_KI is read from aTitul here, so callers pass the customer list in that
            // field, as DOCX_PrintTitulDOP does.
            document.InsertParagraph(PB(aTitul.FIO_KI)).Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(10).Alignment = Alignment.left;
        }
    }
}
