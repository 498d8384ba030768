/*
 * Builds a boundary-agreement meeting notice as one bordered table and places it in a DocX
 * document. A fixed grid of 28 rows by four columns is created, inserted and given column widths.
 * It is then filled from top to bottom through one running row index. Most rows merge all four
 * cells into one and hold fixed notice text, a caller's value in italics, or a small italic
 * caption under that value. The last rows split into left and right halves for the signature and
 * the date. Borders are set cell by cell: left and right on every filled row to form one frame,
 * and top or bottom only where a line is wanted.
 */
using System.Linq;
namespace norviVo
{
    public partial class PrintDOCXParcel
    {
        /// <summary>
        /// Adds the notice table to document and returns nothing; rows come out in a fixed order.
        /// Each string is appended exactly as given: _ki in table row 3, _kn inside the text of row
        /// 5, _adresZu in row 6, _zak in row 10, _adresOrg in rows 16 and 18, _smegzu in row 20,
        /// and _kipodp after the signature line in row 25.
        /// </summary>
        private void DOCX_IzvAll(Novacode.DocX document, Titul_NMP aTitul, 
            string _adresZu, string _adresOrg, string _ki, string _kn, 
            string _smegzu, string _zak,string _kipodp)
        {
            // Despite its name this is a table row index, not a paragraph index. Each block below
            // writes row idxParagraf and then increments it, so the last block lands on row 27.
            // Adding or moving blocks must keep the final index below the 28 rows created.
            int idxParagraf;
            // The row count is fixed here and again in the width loop. Rows 1 to 27 all hold
            // content, so one more content block needs both 28s raised, or indexing past the last
            // row fails. Row 0 is never written: it keeps four unmerged empty cells with no
            // borders set.
            Novacode.Table oTbl = document.AddTable(28, 4);
            // Aligns the whole table to the right, relative to the page text area.
            oTbl.Alignment = Novacode.Alignment.right;
            // The TableNormal design brings no borders of its own. Only the borders set explicitly
            // by the SetBorder calls below show up.
            oTbl.Design = Novacode.TableDesign.TableNormal;
            // ColumnWidth keeps the fixed widths from the loop below instead of resizing the
            // columns to fit their text.
            oTbl.AutoFit = Novacode.AutoFit.ColumnWidth;
            // All later edits go through the table instance that InsertTable returns, not through
            // oTbl.
            Novacode.Table myTbl = document.InsertTable(oTbl);
            // Widths must be set before any merge, while every row still has cells 0 to 3. Once a
            // full-width row is merged, indexes 1 to 3 no longer exist in it.
            for (int i = 0; i < 28; i++)
            {
                // The widths alternate 151.18 and 188.98, which are 4 and 5 times 37.795, the
                // height used for the tall rows below. The four columns add up to 680.31, which is
                // 18 of those units. A half row in rows 24 to 26 joins one narrow and one wide
                // column, giving 340.16.
                myTbl.Rows[i].Cells[0].Width = 151.1811065673828D;
                myTbl.Rows[i].Cells[1].Width = 188.97637939453125D;
                myTbl.Rows[i].Cells[2].Width = 151.1811065673828D;
                myTbl.Rows[i].Cells[3].Width = 188.97637939453125D;
            }
            // Filling starts at row 1, so row 0 stays an empty line above the frame.
            idxParagraf = 1;
            // MergeCellsEmpty(0, 3) joins all four cells into Cells[0], so the row reads as one
            // full-width line. Every Cells[0] used in the rest of the block means that merged
            // cell.
            myTbl.Rows[idxParagraf].MergeCellsEmpty(0, 3);
            // Append returns the paragraph. Font, FontSize and Bold then format the appended text,
            // and the closing assignment sets Alignment on the whole paragraph. This title is the
            // only bold row. A new FontFamily is built for every row; its constructor throws
            // ArgumentException if Times New Roman is not installed on the machine.
            myTbl.Rows[idxParagraf].Cells[0].Paragraphs.First().Append("ИЗВЕЩЕНИЕ О ПРОВЕДЕНИИ СОБРАНИЯ О СОГЛАСОВАНИИ МЕСТОПОЛОЖЕНИЯ ГРАНИЦЫ ЗЕМЕЛЬНОГО УЧАСТКА").
                Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(12D).Bold().Alignment = Novacode.Alignment.center;
            // Left, right and top borders on the title cell open the frame. Every later full-width
            // row repeats the left and right borders so the sides run unbroken.
            myTbl.Rows[idxParagraf].Cells[0].SetBorder(Novacode.TableCellBorderType.Left, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
            myTbl.Rows[idxParagraf].Cells[0].SetBorder(Novacode.TableCellBorderType.Right, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
            myTbl.Rows[idxParagraf].Cells[0].SetBorder(Novacode.TableCellBorderType.Top, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
            myTbl.Rows[idxParagraf].Cells[0].VerticalAlignment = Novacode.VerticalAlignment.Center;
            idxParagraf++;
            // Row 2 also sets a top border (below), which draws a line between the title and the
            // body text.
            myTbl.Rows[idxParagraf].MergeCellsEmpty(0, 3);
            myTbl.Rows[idxParagraf].Cells[0].Paragraphs.First().Append("Кадастровым инженером ").
                Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(12D).Alignment = Novacode.Alignment.left;
            myTbl.Rows[idxParagraf].Cells[0].SetBorder(Novacode.TableCellBorderType.Left, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
            myTbl.Rows[idxParagraf].Cells[0].SetBorder(Novacode.TableCellBorderType.Right, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
            myTbl.Rows[idxParagraf].Cells[0].SetBorder(Novacode.TableCellBorderType.Top, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
            myTbl.Rows[idxParagraf].Cells[0].VerticalAlignment = Novacode.VerticalAlignment.Center;
            idxParagraf++;
            myTbl.Rows[idxParagraf].MergeCellsEmpty(0, 3);
            // The engineer's details from _ki sit in italics with no top border. The line under
            // them comes from the caption row that follows.
            myTbl.Rows[idxParagraf].Cells[0].Paragraphs.First().Append(_ki).
                Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(12D).Italic().Alignment = Novacode.Alignment.center;
            myTbl.Rows[idxParagraf].Cells[0].SetBorder(Novacode.TableCellBorderType.Left, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
            myTbl.Rows[idxParagraf].Cells[0].SetBorder(Novacode.TableCellBorderType.Right, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
            myTbl.Rows[idxParagraf].Cells[0].VerticalAlignment = Novacode.VerticalAlignment.Center;
            idxParagraf++;
            myTbl.Rows[idxParagraf].MergeCellsEmpty(0, 3);
            // This 8-point caption row sets a Top border, and that border is what underlines the
            // value in the row above. Top vertical alignment keeps the caption close to that line.
            // Rows 7, 11 and 21 repeat this value-then-caption pattern.
            myTbl.Rows[idxParagraf].Cells[0].Paragraphs.First().Append("(фамилия, имя, отчество, почтовый адрес, адрес электронной почты, контактный телефон, № квалификационного аттестата )").
                Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(8D).Italic().Alignment = Novacode.Alignment.center;
            myTbl.Rows[idxParagraf].Cells[0].SetBorder(Novacode.TableCellBorderType.Left, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
            myTbl.Rows[idxParagraf].Cells[0].SetBorder(Novacode.TableCellBorderType.Right, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
            myTbl.Rows[idxParagraf].Cells[0].SetBorder(Novacode.TableCellBorderType.Top, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
            myTbl.Rows[idxParagraf].Cells[0].VerticalAlignment = Novacode.VerticalAlignment.Top;
            idxParagraf++;
            myTbl.Rows[idxParagraf].MergeCellsEmpty(0, 3);
            // _kn is joined straight after "№" with no space in between. If _kn is null, C#
            // concatenation treats it as empty and the text simply ends at "№".
            myTbl.Rows[idxParagraf].Cells[0].Paragraphs.First().Append("в отношении земельного участка с кадастровым №" + _kn + ", расположенного").
                Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(12D).Alignment = Novacode.Alignment.left;
            myTbl.Rows[idxParagraf].Cells[0].SetBorder(Novacode.TableCellBorderType.Left, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
            myTbl.Rows[idxParagraf].Cells[0].SetBorder(Novacode.TableCellBorderType.Right, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
            myTbl.Rows[idxParagraf].Cells[0].VerticalAlignment = Novacode.VerticalAlignment.Center;
            idxParagraf++;
            myTbl.Rows[idxParagraf].MergeCellsEmpty(0, 3);
            // The parcel address from _adresZu is centered and italic; the caption in row 7 draws
            // the line beneath it.
            myTbl.Rows[idxParagraf].Cells[0].Paragraphs.First().Append(_adresZu).
                Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(12D).Italic().Alignment = Novacode.Alignment.center;
            myTbl.Rows[idxParagraf].Cells[0].SetBorder(Novacode.TableCellBorderType.Left, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
            myTbl.Rows[idxParagraf].Cells[0].SetBorder(Novacode.TableCellBorderType.Right, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
            myTbl.Rows[idxParagraf].Cells[0].VerticalAlignment = Novacode.VerticalAlignment.Center;
            idxParagraf++;
            myTbl.Rows[idxParagraf].MergeCellsEmpty(0, 3);
            myTbl.Rows[idxParagraf].Cells[0].Paragraphs.First().Append("(адрес или местоположение земельного участка)").
                Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(8D).Italic().Alignment = Novacode.Alignment.center;
            myTbl.Rows[idxParagraf].Cells[0].SetBorder(Novacode.TableCellBorderType.Left, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
            myTbl.Rows[idxParagraf].Cells[0].SetBorder(Novacode.TableCellBorderType.Right, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
            myTbl.Rows[idxParagraf].Cells[0].SetBorder(Novacode.TableCellBorderType.Top, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
            myTbl.Rows[idxParagraf].Cells[0].VerticalAlignment = Novacode.VerticalAlignment.Top;
            idxParagraf++;
            myTbl.Rows[idxParagraf].MergeCellsEmpty(0, 3);
            // A plain 12-point row with no top border, so it reads as part of the same paragraph
            // block as rows 5 to 7.
            myTbl.Rows[idxParagraf].Cells[0].Paragraphs.First().Append("выполняются кадастровые работы по уточнению местоположения границы земельного участка.").
                Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(12D).Alignment = Novacode.Alignment.left;
            myTbl.Rows[idxParagraf].Cells[0].SetBorder(Novacode.TableCellBorderType.Left, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
            myTbl.Rows[idxParagraf].Cells[0].SetBorder(Novacode.TableCellBorderType.Right, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
            myTbl.Rows[idxParagraf].Cells[0].VerticalAlignment = Novacode.VerticalAlignment.Center;
            idxParagraf++;
            myTbl.Rows[idxParagraf].MergeCellsEmpty(0, 3);
            // This label row and the value row after it follow the same label, value and caption
            // layout used for the engineer.
            myTbl.Rows[idxParagraf].Cells[0].Paragraphs.First().Append("Заказчиком кадастровых работ является: ").
                Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(12D).Alignment = Novacode.Alignment.left;
            myTbl.Rows[idxParagraf].Cells[0].SetBorder(Novacode.TableCellBorderType.Left, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
            myTbl.Rows[idxParagraf].Cells[0].SetBorder(Novacode.TableCellBorderType.Right, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
            myTbl.Rows[idxParagraf].Cells[0].VerticalAlignment = Novacode.VerticalAlignment.Center;
            idxParagraf++;
            myTbl.Rows[idxParagraf].MergeCellsEmpty(0, 3);
            // The customer's details from _zak; row 11's top border underlines them.
            myTbl.Rows[idxParagraf].Cells[0].Paragraphs.First().Append(_zak).
                Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(12D).Italic().Alignment = Novacode.Alignment.center;
            myTbl.Rows[idxParagraf].Cells[0].SetBorder(Novacode.TableCellBorderType.Left, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
            myTbl.Rows[idxParagraf].Cells[0].SetBorder(Novacode.TableCellBorderType.Right, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
            myTbl.Rows[idxParagraf].Cells[0].VerticalAlignment = Novacode.VerticalAlignment.Center;
            idxParagraf++;
            myTbl.Rows[idxParagraf].MergeCellsEmpty(0, 3);
            myTbl.Rows[idxParagraf].Cells[0].Paragraphs.First().Append("(фамилия, инициалы физического лица или наименование юридического лица, его почтовый адрес и контактный телефон)").
                Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(8D).Italic().Alignment = Novacode.Alignment.center;
            myTbl.Rows[idxParagraf].Cells[0].SetBorder(Novacode.TableCellBorderType.Left, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
            myTbl.Rows[idxParagraf].Cells[0].SetBorder(Novacode.TableCellBorderType.Right, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
            myTbl.Rows[idxParagraf].Cells[0].SetBorder(Novacode.TableCellBorderType.Top, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
            myTbl.Rows[idxParagraf].Cells[0].VerticalAlignment = Novacode.VerticalAlignment.Top;
            idxParagraf++;
            myTbl.Rows[idxParagraf].MergeCellsEmpty(0, 3);
            // The text ends with a colon but no value is appended. Row 13 below leaves blank space
            // where the meeting address would follow.
            myTbl.Rows[idxParagraf].Cells[0].Paragraphs.First().Append("Собрание заинтересованных лиц по поводу согласования местоположения границы состоится по адресу:"
                ).Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(12D).Alignment = Novacode.Alignment.left;
            myTbl.Rows[idxParagraf].Cells[0].SetBorder(Novacode.TableCellBorderType.Left, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
            myTbl.Rows[idxParagraf].Cells[0].SetBorder(Novacode.TableCellBorderType.Right, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
            myTbl.Rows[idxParagraf].Cells[0].VerticalAlignment = Novacode.VerticalAlignment.Center;
            idxParagraf++;
            myTbl.Rows[idxParagraf].MergeCellsEmpty(0, 3);
            // A single space keeps the row's paragraph from being empty. The fixed height set
            // below, not the text, decides how much room the row takes.
            myTbl.Rows[idxParagraf].Cells[0].Paragraphs.First().Append(" ").
                Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(12D).Alignment = Novacode.Alignment.left;
            myTbl.Rows[idxParagraf].Cells[0].SetBorder(Novacode.TableCellBorderType.Left, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
            myTbl.Rows[idxParagraf].Cells[0].SetBorder(Novacode.TableCellBorderType.Right, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
            // The height is 37.795, the same unit the column widths are multiples of, so this
            // blank row is one unit tall.
            myTbl.Rows[idxParagraf].Height = 37.79527664184570D;
            myTbl.Rows[idxParagraf].Cells[0].VerticalAlignment = Novacode.VerticalAlignment.Center;
            idxParagraf++;
            myTbl.Rows[idxParagraf].MergeCellsEmpty(0, 3);
            // The underscores in the text are blanks for the meeting date and time. The row gets
            // the same one-unit fixed height as the blank above.
            myTbl.Rows[idxParagraf].Cells[0].Paragraphs.First().Append("«_____»  _________________  _________г. в _____часов _____минут.").
                Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(12D).Alignment = Novacode.Alignment.left;
            myTbl.Rows[idxParagraf].Cells[0].SetBorder(Novacode.TableCellBorderType.Left, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
            myTbl.Rows[idxParagraf].Cells[0].SetBorder(Novacode.TableCellBorderType.Right, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
            myTbl.Rows[idxParagraf].Height = 37.79527664184570D;
            myTbl.Rows[idxParagraf].Cells[0].VerticalAlignment = Novacode.VerticalAlignment.Center;
            idxParagraf++;
            myTbl.Rows[idxParagraf].MergeCellsEmpty(0, 3);
            myTbl.Rows[idxParagraf].Cells[0].Paragraphs.First().Append("С проектом межевого плана земельного участка можно ознакомиться по адресу:"
                ).Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(12D).Alignment = Novacode.Alignment.left;
            myTbl.Rows[idxParagraf].Cells[0].SetBorder(Novacode.TableCellBorderType.Left, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
            myTbl.Rows[idxParagraf].Cells[0].SetBorder(Novacode.TableCellBorderType.Right, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
            myTbl.Rows[idxParagraf].Cells[0].VerticalAlignment = Novacode.VerticalAlignment.Center;
            idxParagraf++;
            myTbl.Rows[idxParagraf].MergeCellsEmpty(0, 3);
            // _adresOrg is left-aligned, unlike the centered values elsewhere. No caption row
            // follows it, so no line is drawn under it.
            myTbl.Rows[idxParagraf].Cells[0].Paragraphs.First().Append(_adresOrg).
                Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(12D).Italic().Alignment = Novacode.Alignment.left;
            myTbl.Rows[idxParagraf].Cells[0].SetBorder(Novacode.TableCellBorderType.Left, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
            myTbl.Rows[idxParagraf].Cells[0].SetBorder(Novacode.TableCellBorderType.Right, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
            myTbl.Rows[idxParagraf].Cells[0].VerticalAlignment = Novacode.VerticalAlignment.Center;
            idxParagraf++;
            myTbl.Rows[idxParagraf].MergeCellsEmpty(0, 3);
            // Both the start and end dates of the objection period are blank underscores in the
            // text. No parameter fills them.
            myTbl.Rows[idxParagraf].Cells[0].Paragraphs.First().Append("Возражения    по    проекту    межевого    плана    и    требования    о    проведении    согласования местоположения границ земельных участков на местности принимаются с  «_____»  _________________  _________г. по «_____»  _________________  _________г. по адресу:").
                Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(12D).Alignment = Novacode.Alignment.left;
            myTbl.Rows[idxParagraf].Cells[0].SetBorder(Novacode.TableCellBorderType.Left, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
            myTbl.Rows[idxParagraf].Cells[0].SetBorder(Novacode.TableCellBorderType.Right, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
            myTbl.Rows[idxParagraf].Cells[0].VerticalAlignment = Novacode.VerticalAlignment.Center;
            idxParagraf++;
            myTbl.Rows[idxParagraf].MergeCellsEmpty(0, 3);
            // The same _adresOrg is placed again here, so the review address and the objection
            // address always print identically.
            myTbl.Rows[idxParagraf].Cells[0].Paragraphs.First().Append(_adresOrg).
                Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(12D).Italic().Alignment = Novacode.Alignment.left;
            myTbl.Rows[idxParagraf].Cells[0].SetBorder(Novacode.TableCellBorderType.Left, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
            myTbl.Rows[idxParagraf].Cells[0].SetBorder(Novacode.TableCellBorderType.Right, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
            myTbl.Rows[idxParagraf].Cells[0].VerticalAlignment = Novacode.VerticalAlignment.Center;
            idxParagraf++;
            myTbl.Rows[idxParagraf].MergeCellsEmpty(0, 3);
            myTbl.Rows[idxParagraf].Cells[0].Paragraphs.First().Append("Смежные земельные участки, с правообладателями которых требуется согласовать местоположение границы:"
                ).Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(12D).Alignment = Novacode.Alignment.left;
            myTbl.Rows[idxParagraf].Cells[0].SetBorder(Novacode.TableCellBorderType.Left, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
            myTbl.Rows[idxParagraf].Cells[0].SetBorder(Novacode.TableCellBorderType.Right, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
            myTbl.Rows[idxParagraf].Cells[0].VerticalAlignment = Novacode.VerticalAlignment.Center;
            idxParagraf++;
            myTbl.Rows[idxParagraf].MergeCellsEmpty(0, 3);
            // The neighbouring parcels from _smegzu go into one merged cell as a single appended
            // string. Row 21's caption border underlines them.
            myTbl.Rows[idxParagraf].Cells[0].Paragraphs.First().Append(_smegzu).
                Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(12D).Italic().Alignment = Novacode.Alignment.center;
            myTbl.Rows[idxParagraf].Cells[0].SetBorder(Novacode.TableCellBorderType.Left, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
            myTbl.Rows[idxParagraf].Cells[0].SetBorder(Novacode.TableCellBorderType.Right, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
            myTbl.Rows[idxParagraf].Cells[0].VerticalAlignment = Novacode.VerticalAlignment.Center;
            idxParagraf++;
            myTbl.Rows[idxParagraf].MergeCellsEmpty(0, 3);
            myTbl.Rows[idxParagraf].Cells[0].Paragraphs.First().Append("(кадастровые номера, адреса или местоположение земельных участков)").
                Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(8D).Italic().Alignment = Novacode.Alignment.center;
            myTbl.Rows[idxParagraf].Cells[0].SetBorder(Novacode.TableCellBorderType.Left, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
            myTbl.Rows[idxParagraf].Cells[0].SetBorder(Novacode.TableCellBorderType.Right, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
            myTbl.Rows[idxParagraf].Cells[0].SetBorder(Novacode.TableCellBorderType.Top, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
            myTbl.Rows[idxParagraf].Cells[0].VerticalAlignment = Novacode.VerticalAlignment.Top;
            idxParagraf++;
            myTbl.Rows[idxParagraf].MergeCellsEmpty(0, 3);
            // A spacer row at 18.898, half of the 37.795 unit, separates the caption above from
            // the closing instructions.
            myTbl.Rows[idxParagraf].Cells[0].Paragraphs.First().Append(" ").
                Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(12D).Alignment = Novacode.Alignment.left;
            myTbl.Rows[idxParagraf].Cells[0].SetBorder(Novacode.TableCellBorderType.Left, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
            myTbl.Rows[idxParagraf].Cells[0].SetBorder(Novacode.TableCellBorderType.Right, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
            myTbl.Rows[idxParagraf].Height = 18.89763832092285D;
            myTbl.Rows[idxParagraf].Cells[0].VerticalAlignment = Novacode.VerticalAlignment.Center;
            idxParagraf++;
            myTbl.Rows[idxParagraf].MergeCellsEmpty(0, 3);
            // Centered plain text; it is the last full-width row before the table splits into
            // halves.
            myTbl.Rows[idxParagraf].Cells[0].Paragraphs.First().Append("При проведении согласования местоположения границ при себе необходимо иметь документ, удостоверяющий личность, а также документы о правах на земельный участок").
                Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(12D).Alignment = Novacode.Alignment.center;
            myTbl.Rows[idxParagraf].Cells[0].SetBorder(Novacode.TableCellBorderType.Left, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
            myTbl.Rows[idxParagraf].Cells[0].SetBorder(Novacode.TableCellBorderType.Right, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
            myTbl.Rows[idxParagraf].Cells[0].VerticalAlignment = Novacode.VerticalAlignment.Center;
            idxParagraf++;
            // The right half is merged first on purpose. Merging columns 2 and 3 leaves indexes 0
            // and 1 untouched. Merging 0 and 1 first would shift the right pair down to indexes 1
            // and 2, so MergeCellsEmpty(2, 3) and Cells[2] would point at the wrong cells. Rows 25
            // and 26 keep the same order.
            myTbl.Rows[idxParagraf].MergeCellsEmpty(2, 3);
            myTbl.Rows[idxParagraf].Cells[2].Paragraphs.First().Append(" ").
                Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(12D).Alignment = Novacode.Alignment.center;
            myTbl.Rows[idxParagraf].Cells[2].SetBorder(Novacode.TableCellBorderType.Left, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
            myTbl.Rows[idxParagraf].Cells[2].SetBorder(Novacode.TableCellBorderType.Right, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
            // The top borders on both halves of row 24 draw one line across the full width under
            // the text above. Bottom alignment pushes the blank content down toward the signature
            // rows.
            myTbl.Rows[idxParagraf].Cells[2].SetBorder(Novacode.TableCellBorderType.Top, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
            myTbl.Rows[idxParagraf].Cells[2].VerticalAlignment = Novacode.VerticalAlignment.Bottom;
            // Merging columns 0 and 1 now makes the left half. Its index 0 was not moved by the
            // merge on the right.
            myTbl.Rows[idxParagraf].MergeCellsEmpty(0, 1);
            myTbl.Rows[idxParagraf].Cells[0].Paragraphs.First().Append(" ").
                Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(12D).Alignment = Novacode.Alignment.center;
            myTbl.Rows[idxParagraf].Cells[0].SetBorder(Novacode.TableCellBorderType.Left, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
            myTbl.Rows[idxParagraf].Cells[0].SetBorder(Novacode.TableCellBorderType.Right, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
            myTbl.Rows[idxParagraf].Cells[0].SetBorder(Novacode.TableCellBorderType.Top, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
            myTbl.Rows[idxParagraf].Cells[0].VerticalAlignment = Novacode.VerticalAlignment.Bottom;
            idxParagraf++;
            myTbl.Rows[idxParagraf].MergeCellsEmpty(2, 3);
            // The date placeholder goes in the right half. No top border is set, so rows 24 to 26
            // stay open between their side borders.
            myTbl.Rows[idxParagraf].Cells[2].Paragraphs.First().Append("Дата «____»  ___________  ______г.").
                Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(12D).Alignment = Novacode.Alignment.center;
            myTbl.Rows[idxParagraf].Cells[2].SetBorder(Novacode.TableCellBorderType.Left, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
            myTbl.Rows[idxParagraf].Cells[2].SetBorder(Novacode.TableCellBorderType.Right, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
            myTbl.Rows[idxParagraf].Cells[2].VerticalAlignment = Novacode.VerticalAlignment.Top;
            myTbl.Rows[idxParagraf].MergeCellsEmpty(0, 1);
            // The left half holds a signature line followed directly by _kipodp. If _kipodp is
            // null, concatenation leaves only the label and the underscores.
            myTbl.Rows[idxParagraf].Cells[0].Paragraphs.First().Append("Подпись _____________ "+_kipodp).
                Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(12D).Alignment = Novacode.Alignment.center;
            myTbl.Rows[idxParagraf].Cells[0].SetBorder(Novacode.TableCellBorderType.Left, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
            myTbl.Rows[idxParagraf].Cells[0].SetBorder(Novacode.TableCellBorderType.Right, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
            myTbl.Rows[idxParagraf].Cells[0].VerticalAlignment = Novacode.VerticalAlignment.Top;
            idxParagraf++;
            // Row 26's right half is a blank space, matching the left half that carries the
            // caption for the signature line.
            myTbl.Rows[idxParagraf].MergeCellsEmpty(2, 3);
            myTbl.Rows[idxParagraf].Cells[2].Paragraphs.First().Append(" ").
                Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(12D).Alignment = Novacode.Alignment.center;
            myTbl.Rows[idxParagraf].Cells[2].SetBorder(Novacode.TableCellBorderType.Left, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
            myTbl.Rows[idxParagraf].Cells[2].SetBorder(Novacode.TableCellBorderType.Right, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
            myTbl.Rows[idxParagraf].Cells[2].VerticalAlignment = Novacode.VerticalAlignment.Bottom;
            myTbl.Rows[idxParagraf].MergeCellsEmpty(0, 1);
            // This caption uses the same 8-point italic style as the other captions. It has no top
            // border, because the signature line in row 25 is underscores in the text.
            myTbl.Rows[idxParagraf].Cells[0].Paragraphs.First().Append("(подпись кадастрового инженера и расшифровка подписи)").
                Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(8d).Italic().Alignment = Novacode.Alignment.center;
            myTbl.Rows[idxParagraf].Cells[0].SetBorder(Novacode.TableCellBorderType.Left, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
            myTbl.Rows[idxParagraf].Cells[0].SetBorder(Novacode.TableCellBorderType.Right, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
            myTbl.Rows[idxParagraf].Cells[0].VerticalAlignment = Novacode.VerticalAlignment.Top;
            idxParagraf++;
            // Row 27 is the last row of the 28 and returns to full width for the stamp area.
            myTbl.Rows[idxParagraf].MergeCellsEmpty(0, 3);
            myTbl.Rows[idxParagraf].Cells[0].Paragraphs.First().
                Append("Место для оттиска печати кадастрового инженера").
                Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(12D).Italic().Alignment = Novacode.Alignment.left;
            myTbl.Rows[idxParagraf].Cells[0].SetBorder(Novacode.TableCellBorderType.Left, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
            myTbl.Rows[idxParagraf].Cells[0].SetBorder(Novacode.TableCellBorderType.Right, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
            // This is the only Bottom border in the table, and it closes the frame. The top border
            // separates the stamp area from the signature rows.
            myTbl.Rows[idxParagraf].Cells[0].SetBorder(Novacode.TableCellBorderType.Bottom, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
            myTbl.Rows[idxParagraf].Cells[0].SetBorder(Novacode.TableCellBorderType.Top, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));
            // The row is one unit tall. Bottom alignment sets the label at the foot of the cell
            // and leaves the space above it empty.
            myTbl.Rows[idxParagraf].Height = 37.79527664184570D;
            myTbl.Rows[idxParagraf].Cells[0].VerticalAlignment = Novacode.VerticalAlignment.Bottom;
        }

    }
}
