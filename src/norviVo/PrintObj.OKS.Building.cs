/*
 * Builds the title sheet of a technical plan as one bordered table appended to a Novacode DocX
 * document, filled from a Titul_NMP object. DOCX_TitulBuilding creates a 29-row, 4-column table,
 * inserts it and fixes every cell width. A row cursor rr then moves down the table, and each row
 * gets one labelled line written into cell 0 after MergeCellsEmpty is called over columns 0 to 3.
 * The rows follow the printed form in order: the title and preparation date, section 1 on the
 * reason for the work, section 2 on the customer, and section 3 on the cadastral engineer and the
 * contract. Border calls on each row draw the frame, an unmerged closing row gives it a bottom
 * edge, and a tiny paragraph is inserted after the table.
 */
using System;
using System.Drawing;
using System.Linq;

using kiCommonType;

namespace norviVo
{
  public partial class PrintObjOKS9
  {
    /// <summary>
    /// Writes the title table for aTitul at the end of document. The content reaches the caller
    /// only through document, because the returned oPar is never assigned. Values from aTitul are
    /// joined into text, and many of them first go through PB or PBP, so how a missing field prints
    /// depends on those calls and on Novacode's Append.
    /// </summary>
    Novacode.Paragraph DOCX_TitulBuilding(Novacode.DocX document, Titul_NMP aTitul)
    {
      // This count must be at least the highest row index rr reaches plus one. The code fills 27
      // content rows (indexes 0 to 26) and a closing row at index 27, so 28 of these 29 rows are
      // used. If you add a row to the form without raising this count, a later Rows[rr] indexes
      // past the end of the row list.
      int cRowCount = 29;

      Novacode.Paragraph oPar = default(Novacode.Paragraph);
      // Вставляем ТАБЛИЦУ
      Novacode.Table tblPrimary = document.AddTable(cRowCount, 4); // 4 колонки
      tblPrimary.Alignment = Novacode.Alignment.right;
      // TableNormal applies no built-in borders. Every visible line in the finished table comes
      // from the SetBorder calls below, so a row without them shows no frame.
      tblPrimary.Design = Novacode.TableDesign.TableNormal;
      // AutoFit.ColumnWidth lets the fixed per-cell widths assigned in the loop below set the
      // column sizes, instead of sizes fitted to the text.
      tblPrimary.AutoFit = Novacode.AutoFit.ColumnWidth;
      // All later edits go through tblP, the Table returned by InsertTable, not through
      // tblPrimary. InsertTable places the table at the end of the document body.
      Novacode.Table tblP = document.InsertTable(tblPrimary);

      // Every row, including the ones that are merged later and the closing row, gets the same
      // four widths. Columns 0 and 2 are 151.18 and columns 1 and 3 are 188.98, so one row totals
      // 2 × (151.18 + 188.98) = 680.31 in the same unit.
      for (int jj = 0; jj < cRowCount; jj++)
      {
        tblP.Rows[jj].Cells[0].Width = 151.1811065673828;
        tblP.Rows[jj].Cells[1].Width = 188.97637939453125;
        tblP.Rows[jj].Cells[2].Width = 151.1811065673828;
        tblP.Rows[jj].Cells[3].Width = 188.97637939453125;
      }
      // Gives row 28, the last of the 29, the same small height the closing row at index 27 gets
      // near the end. rr never reaches index 28, so this height and the widths above are all that
      // row receives.
      tblP.Rows[cRowCount - 1].Height = 3.7795276641845703;
      // rr is the row cursor. Each block below writes into Rows[rr] and ends with rr++, so the
      // order of the blocks is the order of the rows on the page.
      int rr = 0;
      // заголовок Таблицы
      tblP.Rows[rr].MergeCellsEmpty(0, 3);
      // The three appends go into the first paragraph of cell 0: the bold title, TYPE_OBJECT bold
      // and underlined, and an 8 pt hint, separated by Environment.NewLine. Font, size, bold and
      // underline in each chain format only the text just appended. Alignment is a property of the
      // whole paragraph, which is why each chain sets it to the same value.
      tblP.Rows[rr].Cells[0].Paragraphs.First().Append("ТЕХНИЧЕСКИЙ ПЛАН").Font(new FontFamily("Times New Roman")).FontSize(11).Bold().Alignment = Novacode.Alignment.center;
      // Joining with Environment.NewLine turns a null TYPE_OBJECT into an empty string. In that
      // case the row still prints the title and the hint, with nothing between them.
      tblP.Rows[rr].Cells[0].Paragraphs.First().Append(Environment.NewLine + aTitul.TYPE_OBJECT).Font(new FontFamily("Times New Roman")).FontSize(11).Bold().UnderlineStyle(Novacode.UnderlineStyle.singleLine).Alignment = Novacode.Alignment.center;
      tblP.Rows[rr].Cells[0].Paragraphs.First().Append(Environment.NewLine + @"(вид объекта недвижимости, в отношении которого подготовлен технический план, в родительном падеже)").Font(new FontFamily("Times New Roman")).FontSize(8).Alignment = Novacode.Alignment.center;
      // Rows 0 to 2 form one framed block. Only row 0 gets a top border; rows 1 and 2 get left and
      // right borders only, so no line separates the title, the date and its caption.
      tblP.Rows[rr].Cells[0].SetBorder(Novacode.TableCellBorderType.Top, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
      tblP.Rows[rr].Cells[0].SetBorder(Novacode.TableCellBorderType.Left, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
      tblP.Rows[rr].Cells[0].SetBorder(Novacode.TableCellBorderType.Right, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
      // The title row has the largest fixed height in the table, 56.69. Section header rows use
      // 35.53, and the other content rows keep the default height. Center vertical alignment
      // places the three title lines in the middle of this taller row.
      tblP.Rows[rr].Height = 56.69291687011719;
      tblP.Rows[rr].Cells[0].VerticalAlignment = Novacode.VerticalAlignment.Center;
      // Leaving out an rr++ would make the next block append its text to this row's paragraph, and
      // the last rows of the form would stay empty.
      rr++;
      // заголовок 
      tblP.Rows[rr].MergeCellsEmpty(0, 3);
      tblP.Rows[rr].Cells[0].Paragraphs.First().Append("Дата подготовки технического плана: ").Font(new FontFamily("Times New Roman")).FontSize(10).Alignment = Novacode.Alignment.center;
      // The preparation date comes from aTitul's helper methods applied to Date2. Day, month and
      // year are joined by single spaces and followed by " г.", so parts D, M and Y print
      // underlined as "D M Y г.". Unlike the contract date further down, there is no fallback text
      // when Date2 is empty; the output then depends on what those helpers return.
      tblP.Rows[rr].Cells[0].Paragraphs.First().Append(aTitul.GetDayFromDate(aTitul.Date2) + " " + aTitul.GetMonthFromDate(aTitul.Date2) + " " + aTitul.GetYearFromDate(aTitul.Date2)+" г.").Font(new FontFamily("Times New Roman")).FontSize(10).UnderlineStyle(Novacode.UnderlineStyle.singleLine).Alignment = Novacode.Alignment.center;
      tblP.Rows[rr].Cells[0].SetBorder(Novacode.TableCellBorderType.Left, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
      tblP.Rows[rr].Cells[0].SetBorder(Novacode.TableCellBorderType.Right, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
      tblP.Rows[rr].Cells[0].VerticalAlignment = Novacode.VerticalAlignment.Center;
      rr++;
      // значение 
      tblP.Rows[rr].MergeCellsEmpty(0, 3);
      // The leading spaces push the italic caption "(число, месяц, год)" to the right inside a
      // centred paragraph, so it sits toward the date printed in the row above. Changing the font
      // size or the number of spaces moves it.
      tblP.Rows[rr].Cells[0].Paragraphs.First().Append("                                                                 (число, месяц, год)").Font(new FontFamily("Times New Roman")).FontSize(10).Italic().Alignment = Novacode.Alignment.center;
      tblP.Rows[rr].Cells[0].SetBorder(Novacode.TableCellBorderType.Left, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
      tblP.Rows[rr].Cells[0].SetBorder(Novacode.TableCellBorderType.Right, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
      tblP.Rows[rr].Cells[0].VerticalAlignment = Novacode.VerticalAlignment.Center;
      rr++;
      // заголовок 
      tblP.Rows[rr].MergeCellsEmpty(0, 3);
      // Section headers like this one open a new framed block: they get a top border and the 35.53
      // height shared by the section 2 and section 3 headers.
      tblP.Rows[rr].Cells[0].Paragraphs.First().Append(@"Общие сведения о кадастровых работах").Font(new FontFamily("Times New Roman")).FontSize(11).Bold().Alignment = Novacode.Alignment.center;
      tblP.Rows[rr].Cells[0].SetBorder(Novacode.TableCellBorderType.Top, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
      tblP.Rows[rr].Cells[0].SetBorder(Novacode.TableCellBorderType.Left, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
      tblP.Rows[rr].Cells[0].SetBorder(Novacode.TableCellBorderType.Right, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
      tblP.Rows[rr].Height = 35.52756118774414;
      tblP.Rows[rr].Cells[0].VerticalAlignment = Novacode.VerticalAlignment.Center;
      rr++;
      // заголовок 
      tblP.Rows[rr].MergeCellsEmpty(0, 3);
      // Item 1 puts the bold label and TARGET on one line. TARGET is appended directly as an
      // underlined run, and the only separator is the trailing space inside the label.
      tblP.Rows[rr].Cells[0].Paragraphs.First().Append(@"1. Технический план подготовлен в результате выполнения кадастровых работ в связи с: ").Font(new FontFamily("Times New Roman")).FontSize(10).Bold().Alignment = Novacode.Alignment.left;
      tblP.Rows[rr].Cells[0].Paragraphs.First().Append(aTitul.TARGET).Font(new FontFamily("Times New Roman")).FontSize(10).UnderlineStyle(Novacode.UnderlineStyle.singleLine).Alignment = Novacode.Alignment.left;
      tblP.Rows[rr].Cells[0].SetBorder(Novacode.TableCellBorderType.Top, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
      tblP.Rows[rr].Cells[0].SetBorder(Novacode.TableCellBorderType.Left, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
      tblP.Rows[rr].Cells[0].SetBorder(Novacode.TableCellBorderType.Right, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
      tblP.Rows[rr].Cells[0].VerticalAlignment = Novacode.VerticalAlignment.Center;
      rr++;
      // заголовок 
      tblP.Rows[rr].MergeCellsEmpty(0, 3);
      // Item 2 has a header row only. The customer's details follow in three groups: an individual
      // (rows 6 to 9), a legal entity or public authority (rows 10 to 13), and a foreign legal
      // entity (rows 14 to 16). All three groups are printed whatever aTitul contains.
      tblP.Rows[rr].Cells[0].Paragraphs.First().Append(@"2. Сведения о заказчике кадастровых работ: ").Font(new FontFamily("Times New Roman")).FontSize(10).Bold().Alignment = Novacode.Alignment.left;
      tblP.Rows[rr].Cells[0].SetBorder(Novacode.TableCellBorderType.Top, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
      tblP.Rows[rr].Cells[0].SetBorder(Novacode.TableCellBorderType.Left, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
      tblP.Rows[rr].Cells[0].SetBorder(Novacode.TableCellBorderType.Right, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
      tblP.Rows[rr].Height = 35.52756118774414;
      tblP.Rows[rr].Cells[0].VerticalAlignment = Novacode.VerticalAlignment.Center;
      rr++;

      tblP.Rows[rr].MergeCellsEmpty(0, 3);
      // The group heading goes through PB and ends with Environment.NewLine, so the heading and
      // the name caption sit on separate lines of one paragraph. ZAK_FIZ_FIO, also passed through
      // PB, is appended underlined after the caption.
      tblP.Rows[rr].Cells[0].Paragraphs.First().Append(PB(@"В отношении физического лица:")+Environment.NewLine).Font(new FontFamily("Times New Roman")).FontSize(10).Alignment = Novacode.Alignment.left;
      // This caption is appended as it stands, without PB, unlike the heading before it and the
      // labels in the rows that follow.
      tblP.Rows[rr].Cells[0].Paragraphs.First().Append(@"фамилия, имя, отчество (последнее - при наличии) физического лица ").Font(new FontFamily("Times New Roman")).FontSize(10).Alignment = Novacode.Alignment.left;
      tblP.Rows[rr].Cells[0].Paragraphs.First().Append(PB(aTitul.ZAK_FIZ_FIO)).Font(new FontFamily("Times New Roman")).FontSize(10).UnderlineStyle(Novacode.UnderlineStyle.singleLine).Alignment = Novacode.Alignment.left;
      tblP.Rows[rr].Cells[0].SetBorder(Novacode.TableCellBorderType.Top, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
      tblP.Rows[rr].Cells[0].SetBorder(Novacode.TableCellBorderType.Left, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
      tblP.Rows[rr].Cells[0].SetBorder(Novacode.TableCellBorderType.Right, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
      tblP.Rows[rr].Cells[0].VerticalAlignment = Novacode.VerticalAlignment.Center;
      rr++;
      
      tblP.Rows[rr].MergeCellsEmpty(0, 3);
      // From here to the end of item 2, each value row has the same shape: a label and one aTitul
      // field, both passed through PB, with the field underlined. Only the label text, the field
      // read and the row index change between these blocks.
      tblP.Rows[rr].Cells[0].Paragraphs.First().Append(PB(@"cтраховой номер индивидуального лицевого счета в системе обязательного пенсионного страхования Российской Федерации (СНИЛС) ")).Font(new FontFamily("Times New Roman")).FontSize(10).Alignment = Novacode.Alignment.left;
      tblP.Rows[rr].Cells[0].Paragraphs.First().Append(PB(aTitul.ZAK_FIZ_SNILS)).Font(new FontFamily("Times New Roman")).FontSize(10).UnderlineStyle(Novacode.UnderlineStyle.singleLine).Alignment = Novacode.Alignment.left;
      tblP.Rows[rr].Cells[0].SetBorder(Novacode.TableCellBorderType.Top, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
      tblP.Rows[rr].Cells[0].SetBorder(Novacode.TableCellBorderType.Left, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
      tblP.Rows[rr].Cells[0].SetBorder(Novacode.TableCellBorderType.Right, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
      tblP.Rows[rr].Cells[0].VerticalAlignment = Novacode.VerticalAlignment.Center;
      rr++;

      tblP.Rows[rr].MergeCellsEmpty(0, 3);
      tblP.Rows[rr].Cells[0].Paragraphs.First().Append(PB(@"наименование и реквизиты документа, удостоверяющего личность ")).Font(new FontFamily("Times New Roman")).FontSize(10).Alignment = Novacode.Alignment.left;
      tblP.Rows[rr].Cells[0].Paragraphs.First().Append(PB(aTitul.ZAK_FIZ_DOC)).Font(new FontFamily("Times New Roman")).FontSize(10).UnderlineStyle(Novacode.UnderlineStyle.singleLine).Alignment = Novacode.Alignment.left;
      tblP.Rows[rr].Cells[0].SetBorder(Novacode.TableCellBorderType.Top, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
      tblP.Rows[rr].Cells[0].SetBorder(Novacode.TableCellBorderType.Left, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
      tblP.Rows[rr].Cells[0].SetBorder(Novacode.TableCellBorderType.Right, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
      tblP.Rows[rr].Cells[0].VerticalAlignment = Novacode.VerticalAlignment.Center;
      rr++;
      
      tblP.Rows[rr].MergeCellsEmpty(0, 3);
      // ZAK_FIZ_ADR is the last row of the individual's group. The legal-entity group starts in
      // the next block with a top-bordered heading.
      tblP.Rows[rr].Cells[0].Paragraphs.First().Append(PB(@"адрес постоянного места жительства или преимущественного пребывания ")).Font(new FontFamily("Times New Roman")).FontSize(10).Alignment = Novacode.Alignment.left;
      tblP.Rows[rr].Cells[0].Paragraphs.First().Append(PB(aTitul.ZAK_FIZ_ADR)).Font(new FontFamily("Times New Roman")).FontSize(10).UnderlineStyle(Novacode.UnderlineStyle.singleLine).Alignment = Novacode.Alignment.left;
      tblP.Rows[rr].Cells[0].SetBorder(Novacode.TableCellBorderType.Top, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
      tblP.Rows[rr].Cells[0].SetBorder(Novacode.TableCellBorderType.Left, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
      tblP.Rows[rr].Cells[0].SetBorder(Novacode.TableCellBorderType.Right, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
      tblP.Rows[rr].Cells[0].VerticalAlignment = Novacode.VerticalAlignment.Center;
      rr++;

      tblP.Rows[rr].MergeCellsEmpty(0, 3);
      // Group headings for the legal-entity and foreign-entity groups carry a label only and no
      // value run.
      tblP.Rows[rr].Cells[0].Paragraphs.First().Append(PB(@"В отношении юридического лица, органа государственной власти, органа местного самоуправления: ")).Font(new FontFamily("Times New Roman")).FontSize(10).Alignment = Novacode.Alignment.left;
      tblP.Rows[rr].Cells[0].SetBorder(Novacode.TableCellBorderType.Top, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
      tblP.Rows[rr].Cells[0].SetBorder(Novacode.TableCellBorderType.Left, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
      tblP.Rows[rr].Cells[0].SetBorder(Novacode.TableCellBorderType.Right, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
      tblP.Rows[rr].Cells[0].VerticalAlignment = Novacode.VerticalAlignment.Center;
      rr++;

      tblP.Rows[rr].MergeCellsEmpty(0, 3);
      tblP.Rows[rr].Cells[0].Paragraphs.First().Append(PB(@"полное или сокращенное (в случае, если имеется) наименование ")).Font(new FontFamily("Times New Roman")).FontSize(10).Alignment = Novacode.Alignment.left;
      tblP.Rows[rr].Cells[0].Paragraphs.First().Append(PB(aTitul.ZAK_UR_NAME)).Font(new FontFamily("Times New Roman")).FontSize(10).UnderlineStyle(Novacode.UnderlineStyle.singleLine).Alignment = Novacode.Alignment.left;
      tblP.Rows[rr].Cells[0].SetBorder(Novacode.TableCellBorderType.Top, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
      tblP.Rows[rr].Cells[0].SetBorder(Novacode.TableCellBorderType.Left, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
      tblP.Rows[rr].Cells[0].SetBorder(Novacode.TableCellBorderType.Right, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
      tblP.Rows[rr].Cells[0].VerticalAlignment = Novacode.VerticalAlignment.Center;
      rr++;
      
      tblP.Rows[rr].MergeCellsEmpty(0, 3);
      // ZAK_UR_OGRN, and ZAK_UR_INN in the next row, follow the same PB-wrapped label and value
      // pattern as the rows above.
      tblP.Rows[rr].Cells[0].Paragraphs.First().Append(PB(@"основной государственный регистрационный номер ")).Font(new FontFamily("Times New Roman")).FontSize(10).Alignment = Novacode.Alignment.left;
      tblP.Rows[rr].Cells[0].Paragraphs.First().Append(PB(aTitul.ZAK_UR_OGRN)).Font(new FontFamily("Times New Roman")).FontSize(10).UnderlineStyle(Novacode.UnderlineStyle.singleLine).Alignment = Novacode.Alignment.left;
      tblP.Rows[rr].Cells[0].SetBorder(Novacode.TableCellBorderType.Top, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
      tblP.Rows[rr].Cells[0].SetBorder(Novacode.TableCellBorderType.Left, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
      tblP.Rows[rr].Cells[0].SetBorder(Novacode.TableCellBorderType.Right, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
      tblP.Rows[rr].Cells[0].VerticalAlignment = Novacode.VerticalAlignment.Center;
      rr++;
      
      tblP.Rows[rr].MergeCellsEmpty(0, 3);
      tblP.Rows[rr].Cells[0].Paragraphs.First().Append(PB(@"идентификационный номер налогоплательщика ")).Font(new FontFamily("Times New Roman")).FontSize(10).Alignment = Novacode.Alignment.left;
      tblP.Rows[rr].Cells[0].Paragraphs.First().Append(PB(aTitul.ZAK_UR_INN)).Font(new FontFamily("Times New Roman")).FontSize(10).UnderlineStyle(Novacode.UnderlineStyle.singleLine).Alignment = Novacode.Alignment.left;
      tblP.Rows[rr].Cells[0].SetBorder(Novacode.TableCellBorderType.Top, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
      tblP.Rows[rr].Cells[0].SetBorder(Novacode.TableCellBorderType.Left, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
      tblP.Rows[rr].Cells[0].SetBorder(Novacode.TableCellBorderType.Right, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
      tblP.Rows[rr].Cells[0].VerticalAlignment = Novacode.VerticalAlignment.Center;
      rr++;

      tblP.Rows[rr].MergeCellsEmpty(0, 3);
      // The foreign-entity group prints only a full name (ZAK_IN_NAME) and a country of
      // registration (ZAK_IN_CNTR). It has no registration-number rows like the legal-entity group
      // above.
      tblP.Rows[rr].Cells[0].Paragraphs.First().Append(PB(@"В отношении иностранного юридического лица: ")).Font(new FontFamily("Times New Roman")).FontSize(10).Alignment = Novacode.Alignment.left;
      tblP.Rows[rr].Cells[0].SetBorder(Novacode.TableCellBorderType.Top, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
      tblP.Rows[rr].Cells[0].SetBorder(Novacode.TableCellBorderType.Left, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
      tblP.Rows[rr].Cells[0].SetBorder(Novacode.TableCellBorderType.Right, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
      tblP.Rows[rr].Cells[0].VerticalAlignment = Novacode.VerticalAlignment.Center;
      rr++;
      
      tblP.Rows[rr].MergeCellsEmpty(0, 3);
      tblP.Rows[rr].Cells[0].Paragraphs.First().Append(PB(@"полное наименование ")).Font(new FontFamily("Times New Roman")).FontSize(10).Alignment = Novacode.Alignment.left;
      tblP.Rows[rr].Cells[0].Paragraphs.First().Append(PB(aTitul.ZAK_IN_NAME)).Font(new FontFamily("Times New Roman")).FontSize(10).UnderlineStyle(Novacode.UnderlineStyle.singleLine).Alignment = Novacode.Alignment.left;
      tblP.Rows[rr].Cells[0].SetBorder(Novacode.TableCellBorderType.Top, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
      tblP.Rows[rr].Cells[0].SetBorder(Novacode.TableCellBorderType.Left, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
      tblP.Rows[rr].Cells[0].SetBorder(Novacode.TableCellBorderType.Right, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
      tblP.Rows[rr].Cells[0].VerticalAlignment = Novacode.VerticalAlignment.Center;
      rr++;
      
      tblP.Rows[rr].MergeCellsEmpty(0, 3);
      tblP.Rows[rr].Cells[0].Paragraphs.First().Append(PB(@"страна регистрации (инкорпорации) ")).Font(new FontFamily("Times New Roman")).FontSize(10).Alignment = Novacode.Alignment.left;
      tblP.Rows[rr].Cells[0].Paragraphs.First().Append(PB(aTitul.ZAK_IN_CNTR)).Font(new FontFamily("Times New Roman")).FontSize(10).UnderlineStyle(Novacode.UnderlineStyle.singleLine).Alignment = Novacode.Alignment.left;
      tblP.Rows[rr].Cells[0].SetBorder(Novacode.TableCellBorderType.Top, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
      tblP.Rows[rr].Cells[0].SetBorder(Novacode.TableCellBorderType.Left, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
      tblP.Rows[rr].Cells[0].SetBorder(Novacode.TableCellBorderType.Right, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
      tblP.Rows[rr].Cells[0].VerticalAlignment = Novacode.VerticalAlignment.Center;
      rr++;

      // заголовок 
      tblP.Rows[rr].MergeCellsEmpty(0, 3);
      // This is the section 3 header, with the 35.53 height of the other section headers. In the
      // engineer rows that follow, the labels are literals and are not passed through PB.
      tblP.Rows[rr].Cells[0].Paragraphs.First().Append(@"3. Сведения о кадастровом инженере:").Font(new FontFamily("Times New Roman")).FontSize(10).Bold().Alignment = Novacode.Alignment.left;
      tblP.Rows[rr].Cells[0].SetBorder(Novacode.TableCellBorderType.Top, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
      tblP.Rows[rr].Cells[0].SetBorder(Novacode.TableCellBorderType.Left, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
      tblP.Rows[rr].Cells[0].SetBorder(Novacode.TableCellBorderType.Right, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
      tblP.Rows[rr].Height = 35.52756118774414;
      tblP.Rows[rr].Cells[0].VerticalAlignment = Novacode.VerticalAlignment.Center;
      rr++;

      tblP.Rows[rr].MergeCellsEmpty(0, 3);
      tblP.Rows[rr].Cells[0].Paragraphs.First().Append(@"Фамилия, имя, отчество (последнее - при наличии) ").Font(new FontFamily("Times New Roman")).FontSize(10).Alignment = Novacode.Alignment.left;
      // Only FIO_KI and, in the next row, ISP_OGRN go through PB in this section. The engineer
      // rows after them pass their values through PBP instead.
      tblP.Rows[rr].Cells[0].Paragraphs.First().Append(PB(aTitul.FIO_KI)).Font(new FontFamily("Times New Roman")).FontSize(10).UnderlineStyle(Novacode.UnderlineStyle.singleLine).Alignment = Novacode.Alignment.left;
      tblP.Rows[rr].Cells[0].SetBorder(Novacode.TableCellBorderType.Top, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
      tblP.Rows[rr].Cells[0].SetBorder(Novacode.TableCellBorderType.Left, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
      tblP.Rows[rr].Cells[0].SetBorder(Novacode.TableCellBorderType.Right, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
      tblP.Rows[rr].Cells[0].VerticalAlignment = Novacode.VerticalAlignment.Center;
      rr++;

      tblP.Rows[rr].MergeCellsEmpty(0, 3);
      tblP.Rows[rr].Cells[0].Paragraphs.First().Append(@"Основной государственный регистрационный номер кадастрового инженера - индивидуального предпринимателя (ОГРНИП) ").Font(new FontFamily("Times New Roman")).FontSize(10).Alignment = Novacode.Alignment.left;
      tblP.Rows[rr].Cells[0].Paragraphs.First().Append(PB(aTitul.ISP_OGRN)).Font(new FontFamily("Times New Roman")).FontSize(10).UnderlineStyle(Novacode.UnderlineStyle.singleLine).Alignment = Novacode.Alignment.left;
      tblP.Rows[rr].Cells[0].SetBorder(Novacode.TableCellBorderType.Top, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
      tblP.Rows[rr].Cells[0].SetBorder(Novacode.TableCellBorderType.Left, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
      tblP.Rows[rr].Cells[0].SetBorder(Novacode.TableCellBorderType.Right, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
      tblP.Rows[rr].Cells[0].VerticalAlignment = Novacode.VerticalAlignment.Center;
      rr++;
      
      tblP.Rows[rr].MergeCellsEmpty(0, 3);
      tblP.Rows[rr].Cells[0].Paragraphs.First().Append(@"Страховой номер индивидуального лицевого счета ").Font(new FontFamily("Times New Roman")).FontSize(10).Alignment = Novacode.Alignment.left;
      // From this row down to the employer row, each value is wrapped in PBP rather than PB. The
      // labels stay literal.
      tblP.Rows[rr].Cells[0].Paragraphs.First().Append(PBP(aTitul.ISP_SNILS)).Font(new FontFamily("Times New Roman")).FontSize(10).UnderlineStyle(Novacode.UnderlineStyle.singleLine).Alignment = Novacode.Alignment.left;
      tblP.Rows[rr].Cells[0].SetBorder(Novacode.TableCellBorderType.Top, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
      tblP.Rows[rr].Cells[0].SetBorder(Novacode.TableCellBorderType.Left, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
      tblP.Rows[rr].Cells[0].SetBorder(Novacode.TableCellBorderType.Right, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
      tblP.Rows[rr].Cells[0].VerticalAlignment = Novacode.VerticalAlignment.Center;
      rr++;

      tblP.Rows[rr].MergeCellsEmpty(0, 3);
      // The label here asks for both the register number and the date of entry, but ISP_ROS_NUM is
      // the only value appended. Both items therefore have to come from that single field.
      tblP.Rows[rr].Cells[0].Paragraphs.First().Append(@"Уникальный реестровый номер в реестре саморегулируемых организаций кадастровых инженеров и дата внесения сведений о физическом лице в такой реестр ").Font(new FontFamily("Times New Roman")).FontSize(10).Alignment = Novacode.Alignment.left;
      tblP.Rows[rr].Cells[0].Paragraphs.First().Append(PBP(aTitul.ISP_ROS_NUM)).Font(new FontFamily("Times New Roman")).FontSize(10).UnderlineStyle(Novacode.UnderlineStyle.singleLine).Alignment = Novacode.Alignment.left;
      tblP.Rows[rr].Cells[0].SetBorder(Novacode.TableCellBorderType.Top, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
      tblP.Rows[rr].Cells[0].SetBorder(Novacode.TableCellBorderType.Left, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
      tblP.Rows[rr].Cells[0].SetBorder(Novacode.TableCellBorderType.Right, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
      tblP.Rows[rr].Cells[0].VerticalAlignment = Novacode.VerticalAlignment.Center;
      rr++;
      
      tblP.Rows[rr].MergeCellsEmpty(0, 3);
      tblP.Rows[rr].Cells[0].Paragraphs.First().Append(@"Полное или сокращенное (в случае, если имеется) наименование саморегулируемой организации кадастровых инженеров, членом которой является кадастровый инженер ").Font(new FontFamily("Times New Roman")).FontSize(10).Alignment = Novacode.Alignment.left;
      tblP.Rows[rr].Cells[0].Paragraphs.First().Append(PBP(aTitul.ISP_SRO_NAME)).Font(new FontFamily("Times New Roman")).FontSize(10).UnderlineStyle(Novacode.UnderlineStyle.singleLine).Alignment = Novacode.Alignment.left;
      tblP.Rows[rr].Cells[0].SetBorder(Novacode.TableCellBorderType.Top, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
      tblP.Rows[rr].Cells[0].SetBorder(Novacode.TableCellBorderType.Left, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
      tblP.Rows[rr].Cells[0].SetBorder(Novacode.TableCellBorderType.Right, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
      tblP.Rows[rr].Cells[0].VerticalAlignment = Novacode.VerticalAlignment.Center;
      rr++;
      
      tblP.Rows[rr].MergeCellsEmpty(0, 3);
      tblP.Rows[rr].Cells[0].Paragraphs.First().Append(@"Контактный телефон ").Font(new FontFamily("Times New Roman")).FontSize(10).Alignment = Novacode.Alignment.left;
      tblP.Rows[rr].Cells[0].Paragraphs.First().Append(PBP(aTitul.TELEFON)).Font(new FontFamily("Times New Roman")).FontSize(10).UnderlineStyle(Novacode.UnderlineStyle.singleLine).Alignment = Novacode.Alignment.left;
      tblP.Rows[rr].Cells[0].SetBorder(Novacode.TableCellBorderType.Top, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
      tblP.Rows[rr].Cells[0].SetBorder(Novacode.TableCellBorderType.Left, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
      tblP.Rows[rr].Cells[0].SetBorder(Novacode.TableCellBorderType.Right, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
      tblP.Rows[rr].Cells[0].VerticalAlignment = Novacode.VerticalAlignment.Center;
      rr++;
      
      tblP.Rows[rr].MergeCellsEmpty(0, 3);
      // ADRES is the only value printed after a label that asks for both a postal address and an
      // e-mail address.
      tblP.Rows[rr].Cells[0].Paragraphs.First().Append(@"Почтовый адрес и адрес электронной почты (при наличии), по которым осуществляется связь с кадастровым инженером ").Font(new FontFamily("Times New Roman")).FontSize(10).Alignment = Novacode.Alignment.left;
      tblP.Rows[rr].Cells[0].Paragraphs.First().Append(PBP(aTitul.ADRES)).Font(new FontFamily("Times New Roman")).FontSize(10).UnderlineStyle(Novacode.UnderlineStyle.singleLine).Alignment = Novacode.Alignment.left;
      tblP.Rows[rr].Cells[0].SetBorder(Novacode.TableCellBorderType.Top, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
      tblP.Rows[rr].Cells[0].SetBorder(Novacode.TableCellBorderType.Left, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
      tblP.Rows[rr].Cells[0].SetBorder(Novacode.TableCellBorderType.Right, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
      tblP.Rows[rr].Cells[0].VerticalAlignment = Novacode.VerticalAlignment.Center;
      rr++;
      
      tblP.Rows[rr].MergeCellsEmpty(0, 3);    
      // SOCR_NAME_PRED fills the employer row, whose label asks for the legal entity's name and
      // address together.
      tblP.Rows[rr].Cells[0].Paragraphs.First().Append(@"Полное или (в случае, если имеется) сокращенное наименование юридического лица, если кадастровый инженер является работником юридического лица, адрес юридического лица ").Font(new FontFamily("Times New Roman")).FontSize(10).Alignment = Novacode.Alignment.left;
      tblP.Rows[rr].Cells[0].Paragraphs.First().Append(PBP(aTitul.SOCR_NAME_PRED)).Font(new FontFamily("Times New Roman")).FontSize(10).UnderlineStyle(Novacode.UnderlineStyle.singleLine).Alignment = Novacode.Alignment.left;
      tblP.Rows[rr].Cells[0].SetBorder(Novacode.TableCellBorderType.Top, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
      tblP.Rows[rr].Cells[0].SetBorder(Novacode.TableCellBorderType.Left, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
      tblP.Rows[rr].Cells[0].SetBorder(Novacode.TableCellBorderType.Right, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
      tblP.Rows[rr].Cells[0].VerticalAlignment = Novacode.VerticalAlignment.Center;
      rr++;

      // The contract line is built in three parts: pppp1 is the fixed label, pppp3 the contract
      // number and pppp2 the date. They are appended as pppp1 and then pppp3 + pppp2, so only the
      // number and the date are underlined.
      string pppp1 = @"Наименование, номер и дата документа, на основании которого выполняются кадастровые работы ";
      // The DateDog parts are joined with guillemets around the day and two spaces between parts,
      // so parts D, M and Y give " от «D»  M  Yг.". Unlike the preparation date, there is no space
      // before "г.".
      string pppp2 = @" от «" + aTitul.GetDayFromDate(aTitul.DateDog) + "»  " + aTitul.GetMonthFromDate(aTitul.DateDog) + "  " + aTitul.GetYearFromDate(aTitul.DateDog) + "г.";
      // When NullConvertorMS.DTtoSTR returns an empty string for DateDog, the computed date is
      // replaced by a blank template. It has empty guillemets, a wide gap for the month and "20"
      // followed by spaces for the year.
      if (NullConvertorMS.DTtoSTR(aTitul.DateDog) == String.Empty) pppp2 = " от «  »                      20   г.";
      string pppp3 = "Договор №" + aTitul.ISP_DOG_NUM;
      // An empty ISP_DOG_NUM is replaced by "Договор №" plus a run of spaces, so the underline
      // still covers a blank of fixed width. A null number is not caught by this comparison;
      // concatenating null adds nothing, so it yields "Договор №" with no padding.
      if (aTitul.ISP_DOG_NUM == string.Empty) pppp3 = "Договор №         ";

      tblP.Rows[rr].MergeCellsEmpty(0, 3);
      tblP.Rows[rr].Cells[0].Paragraphs.First().Append(pppp1).Font(new FontFamily("Times New Roman")).FontSize(10).Alignment = Novacode.Alignment.left;
      // For contract number 12 and date parts D, M and Y, the underlined run reads "Договор №12 от
      // «D»  M  Yг.", and it follows the plain label in the same paragraph.
      tblP.Rows[rr].Cells[0].Paragraphs.First().Append(pppp3 + pppp2).Font(new FontFamily("Times New Roman")).FontSize(10).UnderlineStyle(Novacode.UnderlineStyle.singleLine).Alignment = Novacode.Alignment.left;
      tblP.Rows[rr].Cells[0].SetBorder(Novacode.TableCellBorderType.Top, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
      tblP.Rows[rr].Cells[0].SetBorder(Novacode.TableCellBorderType.Left, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
      tblP.Rows[rr].Cells[0].SetBorder(Novacode.TableCellBorderType.Right, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
      tblP.Rows[rr].Cells[0].VerticalAlignment = Novacode.VerticalAlignment.Center;
      rr++;

      // Row 27 closes the frame and is not passed to MergeCellsEmpty, so its four cells keep their
      // own borders. Cell 0 gets a single 11 pt space, cell 0 gets the left border, cell 3 the
      // right border, and all four cells a bottom border. Together these draw the bottom edge of
      // the table.
      tblP.Rows[rr].Cells[0].Paragraphs.First().Append(" ").Font(new FontFamily("Times New Roman")).FontSize(11).Alignment = Novacode.Alignment.left;

      tblP.Rows[rr].Cells[3].SetBorder(Novacode.TableCellBorderType.Right, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
      tblP.Rows[rr].Cells[0].SetBorder(Novacode.TableCellBorderType.Bottom, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
      tblP.Rows[rr].Cells[0].SetBorder(Novacode.TableCellBorderType.Left, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
      tblP.Rows[rr].Cells[1].SetBorder(Novacode.TableCellBorderType.Bottom, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
      tblP.Rows[rr].Cells[2].SetBorder(Novacode.TableCellBorderType.Bottom, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
      tblP.Rows[rr].Cells[3].SetBorder(Novacode.TableCellBorderType.Bottom, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
      // The closing row gets the same small height as row 28, so it adds only a thin strip that
      // carries the bottom line.
      tblP.Rows[rr].Height = 3.7795276641845703;


      // After the table, a one-space paragraph at font size 1 with zero spacing before and after
      // is inserted at the end of the document. Whatever is appended next starts after this
      // paragraph.
      Novacode.Paragraph p3 = document.InsertParagraph(" ").Font(new FontFamily("Times New Roman")).FontSize(1).Spacing(0.0).SpacingAfter(0.0).SpacingBefore(0.0);
      // Line spacing is set to zero twice: once through the LineSpacing property and once through
      // SetLineSpacing with LineSpacingType.Line. Both ask for zero line height on this paragraph.
      p3.LineSpacing = 0;
      p3.SetLineSpacing(Novacode.LineSpacingType.Line, 0);

      // oPar is never assigned after its declaration, so callers receive null. The table and the
      // paragraph written above are reached through document.
      return oPar;
    }
  }
}
