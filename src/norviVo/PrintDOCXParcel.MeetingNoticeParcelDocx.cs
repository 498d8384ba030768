/*
 * Builds a boundary-agreement meeting notice inside a DocX document as a single right-aligned
 * 38-row, 4-column table in the TableNormal design. A running row index x starts at 1 and moves
 * down one row per block, so row 0 gets column widths but no content, merges or borders. Each row
 * is first merged horizontally, either across all four columns or into a left half (columns 0–1)
 * and a right half (columns 2–3), then text is appended to the first paragraph of the remaining
 * cell and chosen edges get single black borders. Fixed Russian labels alternate with the string
 * arguments, which are written in italics, and the date, time and signature spots are printed as
 * underscore blanks. Whether a cell gets a top border decides whether a line separates it from the
 * row above, so the frame and the underlines under filled values come from these per-cell
 * settings.
 */
using System.Linq;

using Novacode;

namespace norviVo
{
    /// <summary>
    /// Печать по участку
    /// </summary>
    public partial class PrintDOCXParcel
    {
        // Свойства для печати Извещения об участке
        private void DOCX_IzvZU(Novacode.DocX document, Titul_NMP aTitul, string _adresZu, string _adresOrg, string _ki, string _kn, string _smegzu, string _zak, string _kipodp, string _att, string _email, string _tel, string _owner, string _owneradres)
        {
            // Добавляем таблицу
            Novacode.Table t = document.AddTable(38, 4);
            // Выравниваем таблицу по правому краю
            t.Alignment = Novacode.Alignment.right;
            // Выбираем дизайн для нашей таблицы
            t.Design = Novacode.TableDesign.TableNormal;
            // Устанавливаем подстройку таблицы по ширине столбцов
            t.AutoFit = AutoFit.ColumnWidth;

            // Вставляем нашу таблицу в параграф
            Novacode.Table newTable = document.InsertTable(t);

            // Устанавливаем ширину столбцов
            for (int i = 0; i < 38; i++)
            {
                // Widths are set on newTable, the table InsertTable returned, because every later
                // step works on that object and not on t. Columns 0 and 2 share one width and
                // columns 1 and 3 another, so the left pair and the right pair have equal total
                // widths. This keeps the halves made later by MergeCellsEmpty(0, 1) and
                // MergeCellsEmpty(2, 3) the same width. The loop bound matches the 38 rows passed
                // to AddTable, and x below must also stay under 38 or Rows[x] falls outside the
                // table.
                newTable.Rows[i].Cells[0].Width = 151.1811065673828;
                newTable.Rows[i].Cells[1].Width = 188.97637939453125;
                newTable.Rows[i].Cells[2].Width = 151.1811065673828;
                newTable.Rows[i].Cells[3].Width = 188.97637939453125;
            }

            // Указываем номер ряда
            int x = 1;
            // Объединяем ряд
            newTable.Rows[x].MergeCellsEmpty(0, 3);
            // Row 1 is the title. MergeCellsEmpty(0, 3) leaves one cell spanning the full width,
            // so Cells[0] is the whole row. Append returns the paragraph, and Font, FontSize and
            // Bold format the text just appended. The final assignment sets the paragraph's
            // alignment, so the heading ends up bold, 12-point Times New Roman and centred.
            newTable.Rows[x].Cells[0].Paragraphs.First().Append("ИЗВЕЩЕНИЕ О ПРОВЕДЕНИИ СОБРАНИЯ О СОГЛАСОВАНИИ МЕСТОПОЛОЖЕНИЯ ГРАНИЦЫ ЗЕМЕЛЬНОГО УЧАСТКА").Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(12).Bold().Alignment = Alignment.center;
            // Обрамляем ячейку            
            newTable.Rows[x].Cells[0].SetBorder(TableCellBorderType.Right, new Novacode.Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
            // Left and right edges are set on every cell written in this method, so they run down
            // the whole notice as one box. Top edges are set only where a dividing line is wanted.
            // The bottom edge is set only on the last row, the seal row.
            newTable.Rows[x].Cells[0].SetBorder(TableCellBorderType.Left, new Novacode.Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
            newTable.Rows[x].Cells[0].SetBorder(TableCellBorderType.Top, new Novacode.Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
            // Center alignment places the text in the middle of the cell if the row is taller than
            // its content.
            newTable.Rows[x].Cells[0].VerticalAlignment = VerticalAlignment.Center;

            // Перебегаем на новую строку
            x++;

            // Объединяем ряд
            newTable.Rows[x].MergeCellsEmpty(2, 3);
            // Row 2 is split into two halves. The right half is merged and filled before the left
            // because merging columns 0 and 1 first would leave one cell fewer in front of it, and
            // Cells[2] would then point at a different cell. Every two-half row below keeps this
            // same order: right half first, then left.
            newTable.Rows[x].Cells[2].Paragraphs.First().Append("АДРЕСАТ").Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(12).Alignment = Alignment.left;
            // Обрамляем ячейку            
            newTable.Rows[x].Cells[2].SetBorder(TableCellBorderType.Right, new Novacode.Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
            newTable.Rows[x].Cells[2].SetBorder(TableCellBorderType.Left, new Novacode.Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
            newTable.Rows[x].Cells[2].SetBorder(TableCellBorderType.Top, new Novacode.Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
            // The right half of row 2 holds the ADDRESSEE heading. Below it, the addressee column
            // gets its 'To:' and 'Where to:' labels with the caller's values.
            newTable.Rows[x].Cells[2].VerticalAlignment = VerticalAlignment.Center;

            // Only now are columns 0 and 1 merged, so afterwards the row has two cells: index 0 is
            // the left half and index 1 is the right half.
            newTable.Rows[x].MergeCellsEmpty(0, 1);
            // The left half holds the CADASTRAL ENGINEER heading. The vertical merge after row 3
            // joins it with the blank left half below, so this heading cell covers rows 2 and 3.
            newTable.Rows[x].Cells[0].Paragraphs.First().Append("КАДАСТРОВЫЙ ИНЖЕНЕР").Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(12).Alignment = Alignment.left;
            // Обрамляем ячейку            
            newTable.Rows[x].Cells[0].SetBorder(TableCellBorderType.Right, new Novacode.Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
            newTable.Rows[x].Cells[0].SetBorder(TableCellBorderType.Left, new Novacode.Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
            // Both halves of row 2 get a top border, which draws the line between the title and
            // the two-column header block.
            newTable.Rows[x].Cells[0].SetBorder(TableCellBorderType.Top, new Novacode.Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
            newTable.Rows[x].Cells[0].VerticalAlignment = VerticalAlignment.Center;

            // Перебегаем на новую строку
            x++;

            // Объединяем ряд
            newTable.Rows[x].MergeCellsEmpty(2, 3);
            // Row 3's right half holds the 'To:' label, and its top border separates it from the
            // ADDRESSEE heading above.
            newTable.Rows[x].Cells[2].Paragraphs.First().Append("Кому:").Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(12).Alignment = Alignment.left;
            // Обрамляем ячейку
            newTable.Rows[x].Cells[2].SetBorder(TableCellBorderType.Right, new Novacode.Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
            newTable.Rows[x].Cells[2].SetBorder(TableCellBorderType.Left, new Novacode.Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
            newTable.Rows[x].Cells[2].SetBorder(TableCellBorderType.Top, new Novacode.Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
            newTable.Rows[x].Cells[2].VerticalAlignment = VerticalAlignment.Center;

            // Объединяем ряд
            newTable.Rows[x].MergeCellsEmpty(0, 1);
            // The empty string adds no visible text. This left half is there only to be merged
            // upward into the engineer heading cell by MergeCellsInColumn(0, x - 1, x), with x - 1
            // = 2 and x = 3.
            newTable.Rows[x].Cells[0].Paragraphs.First().Append("").Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(12).Alignment = Alignment.left;
            // Обрамляем ячейку
            newTable.Rows[x].Cells[0].SetBorder(TableCellBorderType.Right, new Novacode.Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
            newTable.Rows[x].Cells[0].SetBorder(TableCellBorderType.Left, new Novacode.Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
            newTable.Rows[x].Cells[0].SetBorder(TableCellBorderType.Top, new Novacode.Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
            // After both halves of row 3 are filled, column 0 of rows 2 and 3 is merged
            // vertically. Each of those rows now has two cells, so index 0 is the whole left half.
            newTable.Rows[x].Cells[0].VerticalAlignment = VerticalAlignment.Center;

            // Объединяем две ячейки 
            newTable.MergeCellsInColumn(0, x - 1, x);

            // Перебегаем на новую строку
            x++;

            // Объединяем ряд
            newTable.Rows[x].MergeCellsEmpty(2, 3);
            // Вставляем Наименование
            newTable.Rows[x].Cells[2].Paragraphs.First().Append(_owner).Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(12).Italic().Alignment = Alignment.left;
            // Обрамляем ячейку            
            newTable.Rows[x].Cells[2].SetBorder(TableCellBorderType.Right, new Novacode.Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
            // The right half holding _owner gets no top border, so no line separates it from the
            // 'To:' cell above and the label and value read as one box.
            newTable.Rows[x].Cells[2].SetBorder(TableCellBorderType.Left, new Novacode.Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
            newTable.Rows[x].Cells[2].VerticalAlignment = VerticalAlignment.Center;

            // Объединяем ячейки
            newTable.Rows[x].MergeCellsEmpty(0, 1);
            // The fixed 'Full name' label and the engineer's name _ki are appended to the same
            // paragraph as two runs. The label is regular and the value is italic.
            newTable.Rows[x].Cells[0].Paragraphs.First().Append("ФИО ").Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(12).Alignment = Alignment.left;
            // Both chains set the paragraph alignment to left, so this second assignment leaves
            // the alignment unchanged.
            newTable.Rows[x].Cells[0].Paragraphs.First().Append(_ki).Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(12).Italic().Alignment = Alignment.left;
            // Обрамляем ячейку            
            newTable.Rows[x].Cells[0].SetBorder(TableCellBorderType.Right, new Novacode.Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
            newTable.Rows[x].Cells[0].SetBorder(TableCellBorderType.Left, new Novacode.Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
            newTable.Rows[x].Cells[0].SetBorder(TableCellBorderType.Top, new Novacode.Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
            newTable.Rows[x].Cells[0].VerticalAlignment = VerticalAlignment.Center;

            // Перебегаем на новую строку
            x++;

            // Объединяем ряд
            newTable.Rows[x].MergeCellsEmpty(2, 3);
            // Row 5's right half is blank. The MergeCellsInColumn(1, x - 1, x) call after this row
            // merges it into the _owner cell, so the owner's name spans the full-name and
            // certificate lines on the left.
            newTable.Rows[x].Cells[2].Paragraphs.First().Append("").Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(12).Alignment = Alignment.left;
            // Обрамляем ячейку            
            newTable.Rows[x].Cells[2].SetBorder(TableCellBorderType.Right, new Novacode.Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
            newTable.Rows[x].Cells[2].SetBorder(TableCellBorderType.Left, new Novacode.Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
            newTable.Rows[x].Cells[2].SetBorder(TableCellBorderType.Top, new Novacode.Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
            newTable.Rows[x].Cells[2].VerticalAlignment = VerticalAlignment.Center;

            // Объединяем ячейки
            newTable.Rows[x].MergeCellsEmpty(0, 1);
            // The left half of row 5 pairs the qualification-certificate number label with _att,
            // in the same way as the full-name row: a regular label, then an italic value in one
            // paragraph.
            newTable.Rows[x].Cells[0].Paragraphs.First().Append("№ квалификационного аттестата ").Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(12).Alignment = Alignment.left;
            newTable.Rows[x].Cells[0].Paragraphs.First().Append(_att).Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(12).Italic().Alignment = Alignment.left;
            // Обрамляем ячейку            
            newTable.Rows[x].Cells[0].SetBorder(TableCellBorderType.Right, new Novacode.Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
            newTable.Rows[x].Cells[0].SetBorder(TableCellBorderType.Left, new Novacode.Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
            newTable.Rows[x].Cells[0].SetBorder(TableCellBorderType.Top, new Novacode.Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
            // The vertical merge that follows uses column index 1, not 2. After both horizontal
            // merges each of these rows has only two cells, so index 1 is the right half, and rows
            // 4 and 5 of that half become one cell.
            newTable.Rows[x].Cells[0].VerticalAlignment = VerticalAlignment.Center;

            // Объединяем две ячейки 
            newTable.MergeCellsInColumn(1, x - 1, x);


            // Перебегаем на новую строку
            x++;

            // Объединяем ряд
            newTable.Rows[x].MergeCellsEmpty(2, 3);
            // The 'Where to:' label has no top border, so it continues the merged owner block
            // above without a dividing line.
            newTable.Rows[x].Cells[2].Paragraphs.First().Append("Куда:").Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(12).Alignment = Alignment.left;
            // Обрамляем ячейку            
            newTable.Rows[x].Cells[2].SetBorder(TableCellBorderType.Right, new Novacode.Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
            newTable.Rows[x].Cells[2].SetBorder(TableCellBorderType.Left, new Novacode.Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
            newTable.Rows[x].Cells[2].VerticalAlignment = VerticalAlignment.Center;

            // Объединяем ячейки
            newTable.Rows[x].MergeCellsEmpty(0, 1);
            // _adresOrg is shown here as the engineer's postal address. The same argument is
            // reused later as the place to view the draft boundary plan and as the address for
            // objections, so one value fills all three places.
            newTable.Rows[x].Cells[0].Paragraphs.First().Append("Почтовый адрес ").Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(12).Alignment = Alignment.left;
            newTable.Rows[x].Cells[0].Paragraphs.First().Append(_adresOrg).Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(12).Italic().Alignment = Alignment.left;
            // Обрамляем ячейку            
            newTable.Rows[x].Cells[0].SetBorder(TableCellBorderType.Right, new Novacode.Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
            newTable.Rows[x].Cells[0].SetBorder(TableCellBorderType.Left, new Novacode.Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
            newTable.Rows[x].Cells[0].SetBorder(TableCellBorderType.Top, new Novacode.Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
            // As in the rows above, each left-half line of the engineer block gets its own top
            // border, which puts a line between the name, certificate, address, email and phone
            // entries.
            newTable.Rows[x].Cells[0].VerticalAlignment = VerticalAlignment.Center;

            // Перебегаем на новую строку
            x++;

            // Объединяем ряд
            newTable.Rows[x].MergeCellsEmpty(2, 3);
            // _owneradres goes under 'Where to:' in the addressee column. Like _owner, it is
            // merged with the blank right half of the next row, here by the vertical merge after
            // row 8.
            newTable.Rows[x].Cells[2].Paragraphs.First().Append(_owneradres).Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(12).Italic().Alignment = Alignment.left;
            // Обрамляем ячейку            
            newTable.Rows[x].Cells[2].SetBorder(TableCellBorderType.Right, new Novacode.Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
            newTable.Rows[x].Cells[2].SetBorder(TableCellBorderType.Left, new Novacode.Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
            newTable.Rows[x].Cells[2].VerticalAlignment = VerticalAlignment.Center;

            // Объединяем ячейки
            newTable.Rows[x].MergeCellsEmpty(0, 1);
            // The email label and _email follow the same pattern: a regular label run and then an
            // italic value run in one paragraph.
            newTable.Rows[x].Cells[0].Paragraphs.First().Append("Адрес электронной почты ").Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(12).Alignment = Alignment.left;
            newTable.Rows[x].Cells[0].Paragraphs.First().Append(_email).Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(12).Italic().Alignment = Alignment.left;
            // Обрамляем ячейку            
            newTable.Rows[x].Cells[0].SetBorder(TableCellBorderType.Right, new Novacode.Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
            newTable.Rows[x].Cells[0].SetBorder(TableCellBorderType.Left, new Novacode.Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
            newTable.Rows[x].Cells[0].SetBorder(TableCellBorderType.Top, new Novacode.Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
            newTable.Rows[x].Cells[0].VerticalAlignment = VerticalAlignment.Center;

            // Перебегаем на новую строку
            x++;

            // Объединяем ряд
            newTable.Rows[x].MergeCellsEmpty(2, 3);
            // This blank right half of row 8 keeps a top border and is merged upward into the
            // _owneradres cell once the row is complete.
            newTable.Rows[x].Cells[2].Paragraphs.First().Append("").Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(12).Alignment = Alignment.left;
            // Обрамляем ячейку            
            newTable.Rows[x].Cells[2].SetBorder(TableCellBorderType.Right, new Novacode.Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
            newTable.Rows[x].Cells[2].SetBorder(TableCellBorderType.Left, new Novacode.Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
            newTable.Rows[x].Cells[2].SetBorder(TableCellBorderType.Top, new Novacode.Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
            newTable.Rows[x].Cells[2].VerticalAlignment = VerticalAlignment.Center;

            // Объединяем ячейки
            newTable.Rows[x].MergeCellsEmpty(0, 1);
            // The contact-phone label and _tel complete the engineer column, which has five lines:
            // name, certificate, postal address, email and phone.
            newTable.Rows[x].Cells[0].Paragraphs.First().Append("Контактный телефон ").Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(12).Alignment = Alignment.left;
            newTable.Rows[x].Cells[0].Paragraphs.First().Append(_tel).Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(12).Italic().Alignment = Alignment.left;
            // Обрамляем ячейку            
            newTable.Rows[x].Cells[0].SetBorder(TableCellBorderType.Right, new Novacode.Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
            newTable.Rows[x].Cells[0].SetBorder(TableCellBorderType.Left, new Novacode.Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
            newTable.Rows[x].Cells[0].SetBorder(TableCellBorderType.Top, new Novacode.Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
            // After row 8 is filled, column 1 of rows 7 and 8 is merged, so the addressee's
            // address spans the email and phone lines. This ends the two-column header block. From
            // row 9 to row 26 each row is merged into a single full-width cell.
            newTable.Rows[x].Cells[0].VerticalAlignment = VerticalAlignment.Center;

            // Объединяем две ячейки 
            newTable.MergeCellsInColumn(1, x - 1, x);

            // Перебегаем на новую строку
            x++;

            // Объединяем ряд
            newTable.Rows[x].MergeCellsEmpty(0, 3);
            // _kn is joined into the sentence with +, so the cadastral number sits in the same run
            // and takes the same regular formatting as the text around it, not italics. In C#, a
            // null _kn concatenates as an empty string. The sentence says notice is given of
            // agreeing the boundary location of the parcel with that number, located at the
            // address on the next row.
            newTable.Rows[x].Cells[0].Paragraphs.First().Append("Настоящим извещаю Вас о проведении согласования местоположения границы земельного участка с кадастровым №"+_kn
                +", расположенного:").Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(12).Alignment = Alignment.left;
            // Обрамляем ячейку            
            newTable.Rows[x].Cells[0].SetBorder(TableCellBorderType.Right, new Novacode.Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
            newTable.Rows[x].Cells[0].SetBorder(TableCellBorderType.Left, new Novacode.Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
            newTable.Rows[x].Cells[0].SetBorder(TableCellBorderType.Top, new Novacode.Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
            newTable.Rows[x].Cells[0].VerticalAlignment = VerticalAlignment.Center;

            // Перебегаем на новую строку
            x++;

            // Объединяем ряд
            newTable.Rows[x].MergeCellsEmpty(0, 3);
            // _adresZu is centred and italic on its own row. It has no top border, so it joins the
            // sentence above, while the caption row below draws the line under it.
            newTable.Rows[x].Cells[0].Paragraphs.First().Append(_adresZu).Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(12).Italic().Alignment = Alignment.center;
            // Обрамляем ячейку            
            newTable.Rows[x].Cells[0].SetBorder(TableCellBorderType.Right, new Novacode.Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
            newTable.Rows[x].Cells[0].SetBorder(TableCellBorderType.Left, new Novacode.Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
            newTable.Rows[x].Cells[0].VerticalAlignment = VerticalAlignment.Center;

            // Перебегаем на новую строку
            x++;

            // Объединяем ряд
            newTable.Rows[x].MergeCellsEmpty(0, 3);
            // This caption row uses 8-point italic centred text with a top border. The border
            // underlines the parcel address in the previous row, and the caption ('address or
            // location of the land parcel') sits just below that line.
            newTable.Rows[x].Cells[0].Paragraphs.First().Append("(адрес или местоположение земельного участка)").Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(8).Italic().Alignment = Alignment.center;
            // Обрамляем ячейку            
            newTable.Rows[x].Cells[0].SetBorder(TableCellBorderType.Right, new Novacode.Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
            newTable.Rows[x].Cells[0].SetBorder(TableCellBorderType.Left, new Novacode.Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
            newTable.Rows[x].Cells[0].SetBorder(TableCellBorderType.Top, new Novacode.Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
            // Top alignment keeps the caption against the line above instead of in the middle of
            // the row. The customer and adjacent-parcel caption rows use the same
            // border-plus-top-alignment pattern.
            newTable.Rows[x].Cells[0].VerticalAlignment = VerticalAlignment.Top;

            // Перебегаем на новую строку
            x++;

            // Объединяем ряд
            newTable.Rows[x].MergeCellsEmpty(0, 3);
            // The 'customer of the cadastral works' label has no top border, so it runs on from
            // the caption above inside the same frame.
            newTable.Rows[x].Cells[0].Paragraphs.First().Append("Заказчиком кадастровых работ является: ").Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(12).Alignment = Alignment.left;
            // Обрамляем ячейку            
            newTable.Rows[x].Cells[0].SetBorder(TableCellBorderType.Right, new Novacode.Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
            newTable.Rows[x].Cells[0].SetBorder(TableCellBorderType.Left, new Novacode.Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
            newTable.Rows[x].Cells[0].VerticalAlignment = VerticalAlignment.Center;

            // Перебегаем на новую строку
            x++;

            // Объединяем ряд
            newTable.Rows[x].MergeCellsEmpty(0, 3);
            // _zak is centred and italic, like the parcel address: a value row with no top border,
            // followed by a caption row whose top border underlines it.
            newTable.Rows[x].Cells[0].Paragraphs.First().Append(_zak).Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(12).Italic().Alignment = Alignment.center;
            // Обрамляем ячейку            
            newTable.Rows[x].Cells[0].SetBorder(TableCellBorderType.Right, new Novacode.Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
            newTable.Rows[x].Cells[0].SetBorder(TableCellBorderType.Left, new Novacode.Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
            newTable.Rows[x].Cells[0].VerticalAlignment = VerticalAlignment.Center;

            // Перебегаем на новую строку
            x++;

            // Объединяем ряд
            newTable.Rows[x].MergeCellsEmpty(0, 3);
            // The caption asks for the person's surname and initials or the legal entity's name,
            // postal address and phone. The method does not build that string, so _zak is written
            // exactly as passed.
            newTable.Rows[x].Cells[0].Paragraphs.First().Append("(фамилия, инициалы физического лица или наименование юридического лица, его почтовый адрес и контактный телефон)").Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(8).Italic().Alignment = Alignment.center;
            // Обрамляем ячейку            
            newTable.Rows[x].Cells[0].SetBorder(TableCellBorderType.Right, new Novacode.Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
            newTable.Rows[x].Cells[0].SetBorder(TableCellBorderType.Left, new Novacode.Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
            newTable.Rows[x].Cells[0].SetBorder(TableCellBorderType.Top, new Novacode.Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
            newTable.Rows[x].Cells[0].VerticalAlignment = VerticalAlignment.Top;

            // Перебегаем на новую строку
            x++;

            // Объединяем ряд
            newTable.Rows[x].MergeCellsEmpty(0, 3);
            // The meeting-place label is followed by a blank row, not by an argument. The meeting
            // address is left to be written in on the printed sheet.
            newTable.Rows[x].Cells[0].Paragraphs.First().Append("Собрание заинтересованных лиц по поводу согласования местоположения границы состоится по адресу:").Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(12).Alignment = Alignment.left;
            // Обрамляем ячейку            
            newTable.Rows[x].Cells[0].SetBorder(TableCellBorderType.Right, new Novacode.Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
            newTable.Rows[x].Cells[0].SetBorder(TableCellBorderType.Left, new Novacode.Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
            newTable.Rows[x].Cells[0].VerticalAlignment = VerticalAlignment.Center;

            // Перебегаем на новую строку
            x++;

            // Объединяем ряд
            newTable.Rows[x].MergeCellsEmpty(0, 3);
            // The cell gets a single space and an explicit row height, so the row is tall but
            // shows no text. The same height value is used for the date row below and for the seal
            // row at the end. The spacer row before the identity-document note uses exactly half
            // of it.
            newTable.Rows[x].Cells[0].Paragraphs.First().Append(" ").Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(12).Alignment = Alignment.left;
            // Обрамляем ячейку            
            newTable.Rows[x].Cells[0].SetBorder(TableCellBorderType.Right, new Novacode.Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
            newTable.Rows[x].Cells[0].SetBorder(TableCellBorderType.Left, new Novacode.Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
            newTable.Rows[x].Height = 37.7952766418457;
            newTable.Rows[x].Cells[0].VerticalAlignment = VerticalAlignment.Center;

            // Перебегаем на новую строку
            x++;

            // Объединяем ряд
            newTable.Rows[x].MergeCellsEmpty(0, 3);
            // The meeting date and time are printed as blanks: day in guillemets, month, year
            // ending in the abbreviation for 'year', then hours and minutes. No argument fills
            // them.
            newTable.Rows[x].Cells[0].Paragraphs.First().Append("«_____»  _________________  _________г. в _____часов _____минут.").Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(12).Alignment = Alignment.left;
            // Обрамляем ячейку            
            newTable.Rows[x].Cells[0].SetBorder(TableCellBorderType.Right, new Novacode.Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
            newTable.Rows[x].Cells[0].SetBorder(TableCellBorderType.Left, new Novacode.Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
            newTable.Rows[x].Height = 37.7952766418457;
            newTable.Rows[x].Cells[0].VerticalAlignment = VerticalAlignment.Center;

            // Перебегаем на новую строку
            x++;

            // Объединяем ряд
            newTable.Rows[x].MergeCellsEmpty(0, 3);
            // The line about where the draft boundary plan can be viewed is followed by _adresOrg
            // on the next row. This is the same value shown earlier as the engineer's postal
            // address.
            newTable.Rows[x].Cells[0].Paragraphs.First().Append("С проектом межевого плана земельного участка можно ознакомиться по адресу:").Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(12).Alignment = Alignment.left;
            // Обрамляем ячейку            
            newTable.Rows[x].Cells[0].SetBorder(TableCellBorderType.Right, new Novacode.Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
            newTable.Rows[x].Cells[0].SetBorder(TableCellBorderType.Left, new Novacode.Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
            newTable.Rows[x].Cells[0].VerticalAlignment = VerticalAlignment.Center;

            // Перебегаем на новую строку
            x++;

            // Объединяем ряд
            newTable.Rows[x].MergeCellsEmpty(0, 3);
            // This value row has no top border, so the address stays in the same box as its label.
            // No caption row follows it.
            newTable.Rows[x].Cells[0].Paragraphs.First().Append(_adresOrg).Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(12).Italic().Alignment = Alignment.left;
            // Обрамляем ячейку            
            newTable.Rows[x].Cells[0].SetBorder(TableCellBorderType.Right, new Novacode.Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
            newTable.Rows[x].Cells[0].SetBorder(TableCellBorderType.Left, new Novacode.Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
            newTable.Rows[x].Cells[0].VerticalAlignment = VerticalAlignment.Center;

            // Перебегаем на новую строку
            x++;

            // Объединяем ряд
            newTable.Rows[x].MergeCellsEmpty(0, 3);
            // The objections paragraph contains two blank dates, giving the start and end of the
            // period for objections and requests for on-site agreement. It leads into _adresOrg on
            // the next row. The repeated spaces are part of the literal string.
            newTable.Rows[x].Cells[0].Paragraphs.First().Append("Возражения    по    проекту    межевого    плана    и    требования    о    проведении    согласования местоположения границ земельных участков на местности принимаются с  «_____»  _________________  _________г. по «_____»  _________________  _________г. по адресу:").Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(12).Alignment = Alignment.left;
            // Обрамляем ячейку            
            newTable.Rows[x].Cells[0].SetBorder(TableCellBorderType.Right, new Novacode.Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
            newTable.Rows[x].Cells[0].SetBorder(TableCellBorderType.Left, new Novacode.Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
            newTable.Rows[x].Cells[0].VerticalAlignment = VerticalAlignment.Center;

            // Перебегаем на новую строку
            x++;

            // Объединяем ряд
            newTable.Rows[x].MergeCellsEmpty(0, 3);
            // This is the third use of _adresOrg, here as the address where objections and
            // requests are received.
            newTable.Rows[x].Cells[0].Paragraphs.First().Append(_adresOrg).Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(12).Italic().Alignment = Alignment.left;
            // Обрамляем ячейку            
            newTable.Rows[x].Cells[0].SetBorder(TableCellBorderType.Right, new Novacode.Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
            newTable.Rows[x].Cells[0].SetBorder(TableCellBorderType.Left, new Novacode.Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
            newTable.Rows[x].Cells[0].VerticalAlignment = VerticalAlignment.Center;

            // Перебегаем на новую строку
            x++;

            // Объединяем ряд
            newTable.Rows[x].MergeCellsEmpty(0, 3);
            // The adjacent-parcels label is followed by _smegzu as one centred italic string. The
            // method appends it in a single call, so any list of parcels must already be joined
            // into that one string.
            newTable.Rows[x].Cells[0].Paragraphs.First().Append("Смежные земельные участки, с правообладателями которых требуется согласовать местоположение границы:").Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(12).Alignment = Alignment.left;
            // Обрамляем ячейку            
            newTable.Rows[x].Cells[0].SetBorder(TableCellBorderType.Right, new Novacode.Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
            newTable.Rows[x].Cells[0].SetBorder(TableCellBorderType.Left, new Novacode.Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
            newTable.Rows[x].Cells[0].VerticalAlignment = VerticalAlignment.Center;

            // Перебегаем на новую строку
            x++;

            // Объединяем ряд
            newTable.Rows[x].MergeCellsEmpty(0, 3);
            newTable.Rows[x].Cells[0].Paragraphs.First().Append(_smegzu).Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(12).Italic().Alignment = Alignment.center;
            // Обрамляем ячейку            
            newTable.Rows[x].Cells[0].SetBorder(TableCellBorderType.Right, new Novacode.Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
            newTable.Rows[x].Cells[0].SetBorder(TableCellBorderType.Left, new Novacode.Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
            newTable.Rows[x].Cells[0].VerticalAlignment = VerticalAlignment.Center;

            // Перебегаем на новую строку
            x++;

            // Объединяем ряд
            newTable.Rows[x].MergeCellsEmpty(0, 3);
            // The caption asks for cadastral numbers, addresses or locations of the adjacent
            // parcels. Its top border underlines the _smegzu row.
            newTable.Rows[x].Cells[0].Paragraphs.First().Append("(кадастровые номера, адреса или местоположение земельных участков)").Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(8).Italic().Alignment = Alignment.center;
            // Обрамляем ячейку            
            newTable.Rows[x].Cells[0].SetBorder(TableCellBorderType.Right, new Novacode.Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
            newTable.Rows[x].Cells[0].SetBorder(TableCellBorderType.Left, new Novacode.Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
            newTable.Rows[x].Cells[0].SetBorder(TableCellBorderType.Top, new Novacode.Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
            newTable.Rows[x].Cells[0].VerticalAlignment = VerticalAlignment.Top;

            // Перебегаем на новую строку
            x++;

            // Объединяем ряд
            newTable.Rows[x].MergeCellsEmpty(0, 3);
            // This spacer row has half the height of the blank meeting-address row. It separates
            // the adjacent-parcel block from the note about required documents.
            newTable.Rows[x].Cells[0].Paragraphs.First().Append(" ").Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(12).Alignment = Alignment.left;
            // Обрамляем ячейку            
            newTable.Rows[x].Cells[0].SetBorder(TableCellBorderType.Right, new Novacode.Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
            newTable.Rows[x].Cells[0].SetBorder(TableCellBorderType.Left, new Novacode.Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
            newTable.Rows[x].Height = 18.89763832092285;
            newTable.Rows[x].Cells[0].VerticalAlignment = VerticalAlignment.Center;

            // Перебегаем на новую строку
            x++;

            // Объединяем ряд
            newTable.Rows[x].MergeCellsEmpty(0, 3);
            // The centred note asks people to bring an identity document and documents on their
            // rights to the land parcel when the boundary is agreed.
            newTable.Rows[x].Cells[0].Paragraphs.First().Append("При проведении согласования местоположения границ при себе необходимо иметь документ, удостоверяющий личность, а также документы о правах на земельный участок").Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(12).Alignment = Alignment.center;
            // Обрамляем ячейку            
            newTable.Rows[x].Cells[0].SetBorder(TableCellBorderType.Right, new Novacode.Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
            newTable.Rows[x].Cells[0].SetBorder(TableCellBorderType.Left, new Novacode.Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
            newTable.Rows[x].Cells[0].VerticalAlignment = VerticalAlignment.Center;

            // Перебегаем на новую строку
            x++;

            // Объединяем ряд
            newTable.Rows[x].MergeCellsEmpty(2, 3);
            // Row 27 goes back to two halves. Each half holds a single space, is bottom-aligned
            // and has a top border, which draws a line across the full width to open the signature
            // block.
            newTable.Rows[x].Cells[2].Paragraphs.First().Append(" ").Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(12).Alignment = Alignment.center;
            // Обрамляем ячейку            
            newTable.Rows[x].Cells[2].SetBorder(TableCellBorderType.Right, new Novacode.Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
            newTable.Rows[x].Cells[2].SetBorder(TableCellBorderType.Left, new Novacode.Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
            newTable.Rows[x].Cells[2].SetBorder(TableCellBorderType.Top, new Novacode.Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
            newTable.Rows[x].Cells[2].VerticalAlignment = VerticalAlignment.Bottom;

            // Объединяем ячейки
            newTable.Rows[x].MergeCellsEmpty(0, 1);
            newTable.Rows[x].Cells[0].Paragraphs.First().Append(" ").Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(12).Alignment = Alignment.center;
            // Обрамляем ячейку            
            newTable.Rows[x].Cells[0].SetBorder(TableCellBorderType.Right, new Novacode.Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
            newTable.Rows[x].Cells[0].SetBorder(TableCellBorderType.Left, new Novacode.Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
            newTable.Rows[x].Cells[0].SetBorder(TableCellBorderType.Top, new Novacode.Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
            newTable.Rows[x].Cells[0].VerticalAlignment = VerticalAlignment.Bottom;

            // Перебегаем на новую строку
            x++;

            // Объединяем ряд
            newTable.Rows[x].MergeCellsEmpty(2, 3);
            // The right half holds 'Date' followed by underscore blanks for day, month and year.
            // It is top-aligned and has no top border, so it joins the blank row above.
            newTable.Rows[x].Cells[2].Paragraphs.First().Append("Дата «____»  ___________  ______г.").Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(12).Alignment = Alignment.center;
            // Обрамляем ячейку            
            newTable.Rows[x].Cells[2].SetBorder(TableCellBorderType.Right, new Novacode.Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
            newTable.Rows[x].Cells[2].SetBorder(TableCellBorderType.Left, new Novacode.Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
            newTable.Rows[x].Cells[2].VerticalAlignment = VerticalAlignment.Top;

            // Объединяем ячейки
            newTable.Rows[x].MergeCellsEmpty(0, 1);
            // _kipodp is concatenated after the underscore signature blank, so it prints in
            // regular type in the same run, unlike the italic values elsewhere. A null _kipodp
            // adds nothing to the line.
            newTable.Rows[x].Cells[0].Paragraphs.First().Append("Подпись _____________ " + _kipodp).Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(12).Alignment = Alignment.center;
            // Обрамляем ячейку            
            newTable.Rows[x].Cells[0].SetBorder(TableCellBorderType.Right, new Novacode.Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
            newTable.Rows[x].Cells[0].SetBorder(TableCellBorderType.Left, new Novacode.Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
            newTable.Rows[x].Cells[0].VerticalAlignment = VerticalAlignment.Top;

            // Перебегаем на новую строку
            x++;

            // Объединяем ряд
            newTable.Rows[x].MergeCellsEmpty(2, 3);
            // Row 29's right half is a blank space cell that fills out the row beside the
            // signature caption.
            newTable.Rows[x].Cells[2].Paragraphs.First().Append(" ").Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(12).Alignment = Alignment.center;
            // Обрамляем ячейку            
            newTable.Rows[x].Cells[2].SetBorder(TableCellBorderType.Right, new Novacode.Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
            newTable.Rows[x].Cells[2].SetBorder(TableCellBorderType.Left, new Novacode.Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
            newTable.Rows[x].Cells[2].VerticalAlignment = VerticalAlignment.Bottom;

            // Объединяем ячейки
            newTable.Rows[x].MergeCellsEmpty(0, 1);
            // The 8-point caption under the signature ('signature of the cadastral engineer and
            // its transcript') has no top border, unlike the full-width caption rows. No line is
            // drawn between the signature and its caption.
            newTable.Rows[x].Cells[0].Paragraphs.First().Append("(подпись кадастрового инженера и расшифровка подписи)").Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(8).Italic().Alignment = Alignment.center;
            // Обрамляем ячейку            
            newTable.Rows[x].Cells[0].SetBorder(TableCellBorderType.Right, new Novacode.Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
            newTable.Rows[x].Cells[0].SetBorder(TableCellBorderType.Left, new Novacode.Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
            newTable.Rows[x].Cells[0].VerticalAlignment = VerticalAlignment.Top;

            // Перебегаем на новую строку
            x++;

            // Объединяем ряд
            newTable.Rows[x].MergeCellsEmpty(0, 3);
            // The last row is a full-width cell marking the place for the cadastral engineer's
            // seal imprint, written in italic and left-aligned.
            newTable.Rows[x].Cells[0].Paragraphs.First().Append("Место для оттиска печати кадастрового инженера").Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(12).Italic().Alignment = Alignment.left;
            // Обрамляем ячейку            
            newTable.Rows[x].Cells[0].SetBorder(TableCellBorderType.Right, new Novacode.Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
            newTable.Rows[x].Cells[0].SetBorder(TableCellBorderType.Left, new Novacode.Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
            newTable.Rows[x].Cells[0].SetBorder(TableCellBorderType.Top, new Novacode.Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
            // This is the only bottom border in the method. It closes the frame that the left and
            // right borders carry down from the title row. A row added after this one would fall
            // outside the frame unless it gets its own borders and this bottom edge is moved to
            // it.
            newTable.Rows[x].Cells[0].SetBorder(TableCellBorderType.Bottom, new Novacode.Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
            newTable.Rows[x].Height = 37.7952766418457;
            // Bottom alignment puts the seal label at the foot of this taller row, leaving the
            // space above it clear.
            newTable.Rows[x].Cells[0].VerticalAlignment = VerticalAlignment.Bottom;
                        
        }
    }
}
