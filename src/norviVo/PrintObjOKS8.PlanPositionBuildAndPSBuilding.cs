/*
 * Builds two bordered Word tables with the Novacode DocX library and appends each to the end of
 * the given document. The plan block is a one-column table: a caption row, a tall row holding an
 * optional plan image with a scale line read from the image file name, and an empty bordered row.
 * The appendix block is a two-column list of documents. DOCX_PrintPSBuilding fills that list from
 * the parent file's documents flagged doInMPlan, then passes it to DOCX_PSBuilding. Each Print
 * wrapper returns true cast to its type parameter.
 */
using System;
using System.IO;
using System.Windows.Forms;

using kiCommonType;
using Microsoft.VisualBasic;
using System.Drawing;
using System.Linq;

using Novacode;
using BorderStyle = Novacode.BorderStyle;

namespace norviVo
{
    public partial class PrintObjOKS8
    {
        /// <summary>
        /// Chooses the caption text from the file type of the first selected object, then delegates
        /// all layout to DOCX_Position_NMPBuild; the list box, composition, page number and dates
        /// are not used here.
        /// </summary>
        public T DOCX_PrintPlanPositionBuild<T>(Novacode.DocX document, kiCommonType.ALLObjectInfoItem[] arrObjSel,
                  System.Windows.Forms.CheckedListBox _cb,
                  OKSSostavTP _mp, int FistPageNum,
                  string dir, string filename, bool markbeg, bool markend, bool last, bool lastall, string eonnum)
        {
            // Reads only arrObjSel[0], so the array must hold at least one item with a non-null
            // FileParent; any file type other than atSDocInfoPart keeps the general caption.
            string caption1 = "План объекта недвижимости (части объекта недвижимости)";
            if (arrObjSel[0].FileParent.flType == ALLFileType.atSDocInfoPart)
                caption1 = "План этажа (части этажа)";

            DOCX_Position_NMPBuild(document, dir, filename, markbeg, markend, last, lastall, caption1, eonnum);
            // The boxed bool is unboxed to T, so this succeeds only when T is bool or object; any
            // other T throws InvalidCastException at runtime.
            return (T)(object)true;
        }
        /// <summary>
        /// Lays out a 4-row, 3-column table: row 0 is the caption with eonnum appended directly,
        /// row 1 is the image plus scale line, row 2 is an empty bordered row, and row 3 is a thin
        /// spacer row. Rows 0 to 2 are each merged into one full-width cell.
        /// </summary>
        public void DOCX_Position_NMPBuild(Novacode.DocX document,
                string dir, string fname, bool markbeg, bool markend, bool last, bool lastall, string caption, string eonnum)
        {

            // The row indexes 0 to 3 used below are fixed, so changing this count means rewriting
            // the per-row code.
            int rowcount = 4;
            Novacode.Table YourTableHeader = document.AddTable(rowcount, 3);
            YourTableHeader.Alignment = Novacode.Alignment.right;
            YourTableHeader.Design = Novacode.TableDesign.TableNormal;
            YourTableHeader.AutoFit = AutoFit.ColumnWidth;
            // AddTable only creates the table, and InsertTable appends it to the document; every
            // later setting is applied to the returned table.
            Novacode.Table tablePositionHeader = document.InsertTable(YourTableHeader);


            for (int i = 0; i < rowcount; i++)
            {
                tablePositionHeader.Rows[i].BreakAcrossPages = false;
                // The widths are centimetres at 96 units per inch: 2 / 2.54 × 96 = 75.59 and 8 cm
                // gives 302.36, so the row totals 18 cm. They are set before the merges, so each
                // merged cell spans the full 18 cm.
                tablePositionHeader.Rows[i].Cells[0].Width = 75.59055328369141;   //2см 
                tablePositionHeader.Rows[i].Cells[1].Width = 302.362213134765625;  //8см
                tablePositionHeader.Rows[i].Cells[2].Width = 302.362213134765625;  //8см

            }
            // 3.78 is 0.1 cm by the same conversion. Row 3 is never merged, filled or given
            // borders, so it stays a thin three-cell strip under the bordered rows.
            tablePositionHeader.Rows[rowcount - 1].Height = 3.7795276641845703;

            // Merging first makes Cells[0] the single full-width cell that the caption and borders
            // below are applied to.
            tablePositionHeader.Rows[0].MergeCellsEmpty(0, 2);
            //Первая строка
            // Вставляем текст в ячейку
            tablePositionHeader.Rows[0].Cells[0].Paragraphs.First().Append(caption + eonnum)
                .Font(new System.Drawing.FontFamily("Times New Roman"))
                .FontSize(11.0)
                .Bold()
                // Выравнивание по центру
                .Alignment = Alignment.center;
            // Установка бордера сверху
            tablePositionHeader.Rows[0].Cells[0].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            tablePositionHeader.Rows[0].Cells[0].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            tablePositionHeader.Rows[0].Cells[0].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));

            // установка бордера справа
            tablePositionHeader.Rows[0].Cells[0].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));

            // Выравниваем по вертикали по центру
            tablePositionHeader.Rows[0].Cells[0].VerticalAlignment = VerticalAlignment.Center;
            SetMargin(tablePositionHeader.Rows[0].Cells[0]);

            //Вторая строка
            tablePositionHeader.Rows[1].MergeCellsEmpty(0, 2);
            // Установка бордера сверху
            tablePositionHeader.Rows[1].Cells[0].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            tablePositionHeader.Rows[1].Cells[0].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            tablePositionHeader.Rows[1].Cells[0].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            // установка бордера справа
            tablePositionHeader.Rows[1].Cells[0].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));

            // Выравниваем по вертикали по центру
            tablePositionHeader.Rows[1].Cells[0].VerticalAlignment = VerticalAlignment.Center;
            // The default means the scale line reads "Масштаб 1:1" whenever there is no image, no
            // readable file or no '#' in its name.
            string namescale = "1";

            // A null name also passes this test, and File.Exists returns false for null. Either
            // way the picture is skipped without an error and only the scale line is written.
            if (fname != string.Empty)
            {
                if (File.Exists(fname))
                {
                    Novacode.Image img1 = document.AddImage(fname);

                    //Создадим картинку
                    Novacode.Picture pic1 = img1.CreatePicture();

                    // SetMargin is called on row 1 only when an image is actually placed, unlike
                    // rows 0 and 2, which always get it.
                    SetMargin(tablePositionHeader.Rows[1].Cells[0]);
                    tablePositionHeader.Rows[1].Cells[0].Paragraphs.First()
                    .AppendPicture(pic1).Alignment = Alignment.center;
                    // The scale is taken from the image file name, without folder and
                    // extension, after the first '#'. For example, "plan#500.png" gives
                    // "500". A name without '#' keeps the default "1".
                    string[] names = Path.GetFileNameWithoutExtension(fname).Split('#');
                    // Only the second segment is used. "plan#500#old.png" gives "500", while
                    // "plan#.png" gives an empty scale and the line ends in "1:".
                    if (names.Length > 1)//есть масштаб добавим
                        namescale = names[1];
                }
            }
            // Appended to the same first paragraph as the picture, after it, and prefixed with
            // Environment.NewLine. It runs whether or not an image was added.
            tablePositionHeader.Rows[1].Cells[0].Paragraphs.First().Append(Environment.NewLine + "Масштаб 1:" + namescale)
                .Font(new System.Drawing.FontFamily("Times New Roman"))
                .FontSize(10.0)
                .Bold()
                .Alignment = Alignment.center;
            // 831.50 is 22 cm at 96 units per inch, which reserves a fixed plan area regardless of
            // image size.
            tablePositionHeader.Rows[1].Height = 831.4960937500000000;
            //Вторая строка
            //Третья строка

            tablePositionHeader.Rows[2].MergeCellsEmpty(0, 2);
            // Установка бордера сверху
            tablePositionHeader.Rows[2].Cells[0].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            tablePositionHeader.Rows[2].Cells[0].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            tablePositionHeader.Rows[2].Cells[0].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            // установка бордера справа
            tablePositionHeader.Rows[2].Cells[0].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));

            // Выравниваем по вертикали по центру
            tablePositionHeader.Rows[2].Cells[0].VerticalAlignment = VerticalAlignment.Center;
            SetMargin(tablePositionHeader.Rows[2].Cells[0]);
            //Третья строка

        }
        /// <summary>
        /// Gathers the documents of the first selected object's parent file into an InputData_NMP
        /// list, then renders them as the appendix table with markbeg and markend both true.
        /// </summary>
        public T DOCX_PrintPSBuilding<T>(Novacode.DocX document, ALLObjectInfoItem[] arrObjSel, CheckedListBox _cb,
            OKSSostavTP _mp, int FistPageNum, DateTime dateend)
        {

            InputData_NMP _mspsb = new InputData_NMP();
            // Again reads only arrObjSel[0], so an empty selection throws here.
            ALLDocInfoItem[] docs = arrObjSel[0].FileParent.GetDocList();
            int num = 0;
            foreach (ALLDocInfoItem doc in docs)
            {
                // Skipped documents do not advance num, so numbering stays consecutive. With
                // documents A (flagged), B (not flagged) and C (flagged), the rows are numbered
                // "1" and "2".
                if (doc.doInMPlan == false)
                    continue;
                num++;
                // Column 0 holds the number and column 1 the title, both passed through RT. The
                // third column is always "-", and DOCX_PSBuilding never reads it.
                string[] strfil = { RT(num.ToString()), RT(doc.GetDocInfoOgl()), RT("-") };

                _mspsb.DocList.AddRow(strfil);
            }
            // Keeps at least one body row so the table is never printed without entries. These
            // placeholders are not passed through RT.
            if (_mspsb.DocList.Row.Count == 0)
                _mspsb.DocList.AddRow(new string[] { "-", "-", "-" });

            _mspsb.N_Page = "";

            // The dateend value is forwarded unchanged. The fixed true flags mean this path always
            // asks for both marks.
            DOCX_PSBuilding(document, _mspsb, true, true, dateend);

            return (T)(object)true;
        }
        /// <summary>
        /// Builds a 2-column table. Row 0 is the merged "Приложение" title, 0.94 cm high (35.53
        /// units). Row 1 holds the column headings, row 2 the column numbers "1" and "2", then
        /// comes one row per DocList entry, and last a thin merged closing row.
        /// </summary>
        public void DOCX_PSBuilding(Novacode.DocX document, InputData_NMP aInputData, bool markbeg, bool markend, DateTime dateend)
        {
            // Four fixed rows plus the entries. With 2 documents this gives 6 rows: indexes 0 to 2
            // fixed, 3 and 4 for documents, and 5 closing.
            int rowcount = 4 + aInputData.DocList.Row.Count;
            Novacode.Table YourTableHeader = document.AddTable(rowcount, 2);
            YourTableHeader.Alignment = Novacode.Alignment.right;
            YourTableHeader.Design = Novacode.TableDesign.TableNormal;
            YourTableHeader.AutoFit = AutoFit.ColumnWidth;
            Novacode.Table tablePositionHeader = document.InsertTable(YourTableHeader);

            for (int i = 0; i < rowcount; i++)
            {
                tablePositionHeader.Rows[i].BreakAcrossPages = false;
                // 2 cm and 16 cm at 96 units per inch, adding up to the same 18 cm width as the
                // plan table, so stacked blocks line up.
                tablePositionHeader.Rows[i].Cells[0].Width = 75.59055328369141; //2см
                tablePositionHeader.Rows[i].Cells[1].Width = 604.72442626953125; //16см
            }

            //Первая строка
            tablePositionHeader.Rows[0].MergeCellsEmpty(0, 1);
            // Вставляем текст в ячейку
            tablePositionHeader.Rows[0].Cells[0].Paragraphs.First().Append("Приложение")
                .Font(new System.Drawing.FontFamily("Times New Roman"))
                .FontSize(11.0)
                .Bold()
                // Выравнивание по центру
                .Alignment = Alignment.center;

            // Установка бордера сверху
            tablePositionHeader.Rows[0].Cells[0].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            tablePositionHeader.Rows[0].Cells[0].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            tablePositionHeader.Rows[0].Cells[0].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            // установка бордера справа
            tablePositionHeader.Rows[0].Cells[0].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            
            //Высота
            tablePositionHeader.Rows[0].Height = 35.527561187744141;

            // Выравниваем по вертикали по центру
            tablePositionHeader.Rows[0].Cells[0].VerticalAlignment = VerticalAlignment.Center;
            //Первая строка
            int NumInTable = 0;
            //Вторая строка
            NumInTable++;
            // Вставляем текст в ячейку
            tablePositionHeader.Rows[NumInTable].Cells[1].Paragraphs.First().Append("Наименование документа")
                .Font(new System.Drawing.FontFamily("Times New Roman"))
                .FontSize(10.0)
                .Bold()
                // Выравнивание по центру
                .Alignment = Alignment.center;
            // Установка бордера сверху
            tablePositionHeader.Rows[NumInTable].Cells[1].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            tablePositionHeader.Rows[NumInTable].Cells[1].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            tablePositionHeader.Rows[NumInTable].Cells[1].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            // установка бордера справа
            tablePositionHeader.Rows[NumInTable].Cells[1].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));

            // Выравниваем по вертикали по центру
            tablePositionHeader.Rows[NumInTable].Cells[1].VerticalAlignment = VerticalAlignment.Center;


            // Вставляем текст в ячейку
            tablePositionHeader.Rows[NumInTable].Cells[0].Paragraphs.First().Append("№п/п")
                .Font(new System.Drawing.FontFamily("Times New Roman"))
                .FontSize(10.0)
                .Bold()
                // Выравнивание по центру
                .Alignment = Alignment.center;

            // Установка бордера сверху
            tablePositionHeader.Rows[NumInTable].Cells[0].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            tablePositionHeader.Rows[NumInTable].Cells[0].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            tablePositionHeader.Rows[NumInTable].Cells[0].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            // установка бордера справа
            tablePositionHeader.Rows[NumInTable].Cells[0].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));

            // Выравниваем по вертикали по центру
            tablePositionHeader.Rows[NumInTable].Cells[0].VerticalAlignment = VerticalAlignment.Center;
            //Вторая строка

            //Третья строка
            NumInTable++;

            // Вставляем текст в ячейку
            tablePositionHeader.Rows[NumInTable].Cells[1].Paragraphs.First().Append("2")
                .Font(new System.Drawing.FontFamily("Times New Roman"))
                .FontSize(10.0)
                .Bold()
                // Выравнивание по центру
                .Alignment = Alignment.center;
            // Установка бордера сверху
            tablePositionHeader.Rows[NumInTable].Cells[1].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            tablePositionHeader.Rows[NumInTable].Cells[1].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            tablePositionHeader.Rows[NumInTable].Cells[1].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            // установка бордера справа
            tablePositionHeader.Rows[NumInTable].Cells[1].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));

            // Выравниваем по вертикали по центру
            tablePositionHeader.Rows[NumInTable].Cells[1].VerticalAlignment = VerticalAlignment.Center;

            // Вставляем текст в ячейку
            tablePositionHeader.Rows[NumInTable].Cells[0].Paragraphs.First().Append("1")
                .Font(new System.Drawing.FontFamily("Times New Roman"))
                .FontSize(10.0)
                .Bold()
                // Выравнивание по центру
                .Alignment = Alignment.center;

            // Установка бордера сверху
            tablePositionHeader.Rows[NumInTable].Cells[0].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            tablePositionHeader.Rows[NumInTable].Cells[0].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            tablePositionHeader.Rows[NumInTable].Cells[0].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            // установка бордера справа
            tablePositionHeader.Rows[NumInTable].Cells[0].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));

            // Выравниваем по вертикали по центру
            tablePositionHeader.Rows[NumInTable].Cells[0].VerticalAlignment = VerticalAlignment.Center;


            // NumInTable is 2 here, after the heading and numbering rows. Each pass increments it
            // before writing, so entry i lands in row 3 + i.
            for (int i = 0; i < aInputData.DocList.Row.Count; i++)
            {
                // Col[1], the title, goes to the wide cell 1 and Col[0], the number, to cell 0.
                // Both are passed through PB and set italic, left-aligned, which sets them apart
                // from the bold centred heading rows.
                NumInTable++;
                // Вставляем текст в ячейку
                tablePositionHeader.Rows[NumInTable].Cells[1].Paragraphs.First().Append(PB(aInputData.DocList.Row[i].Col[1]))
                    .Font(new System.Drawing.FontFamily("Times New Roman"))
                    .FontSize(10.0)
                    .Italic()
                    // Выравнивание по левому краю
                    .Alignment = Alignment.left;
                // Установка бордера сверху
                tablePositionHeader.Rows[NumInTable].Cells[1].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                tablePositionHeader.Rows[NumInTable].Cells[1].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                tablePositionHeader.Rows[NumInTable].Cells[1].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                // установка бордера справа
                tablePositionHeader.Rows[NumInTable].Cells[1].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));

                // Выравниваем по вертикали по центру
                tablePositionHeader.Rows[NumInTable].Cells[1].VerticalAlignment = VerticalAlignment.Center;
                // Вставляем текст в ячейку
                tablePositionHeader.Rows[NumInTable].Cells[0].Paragraphs.First().Append(PB(aInputData.DocList.Row[i].Col[0]))
                    .Font(new System.Drawing.FontFamily("Times New Roman"))
                    .FontSize(10.0)
                    .Italic()
                    // Выравнивание по левому краю
                    .Alignment = Alignment.left;

                // Установка бордера сверху
                tablePositionHeader.Rows[NumInTable].Cells[0].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                tablePositionHeader.Rows[NumInTable].Cells[0].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                tablePositionHeader.Rows[NumInTable].Cells[0].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));

                // Выравниваем по вертикали по центру
                tablePositionHeader.Rows[NumInTable].Cells[0].VerticalAlignment = VerticalAlignment.Center;

                // установка бордера справа
                tablePositionHeader.Rows[NumInTable].Cells[0].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));

            }
            // After the loop, NumInTable is rowcount − 2, so this lands on the last row. With 2
            // documents it goes from 4 to 5. Adding a fixed row above requires raising the "+ 4"
            // in rowcount, or this index runs past the table.
            NumInTable++;
            tablePositionHeader.Rows[NumInTable].MergeCellsEmpty(0, 1);
            // A single space gives the merged cell a text run to carry the font settings.
            tablePositionHeader.Rows[NumInTable].Cells[0].Paragraphs.First().Append(" ")
                .Font(new System.Drawing.FontFamily("Times New Roman"))
                .FontSize(10.0)
                .Alignment = Alignment.left;
            // установка бордера справа
            tablePositionHeader.Rows[NumInTable].Cells[0].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            // Only the side borders are set on this row, so it closes the frame on the left and
            // right under the last entry, with no border line of its own below it.
            tablePositionHeader.Rows[NumInTable].Cells[0].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            // Выравниваем по вертикали по центру
            tablePositionHeader.Rows[NumInTable].Cells[0].VerticalAlignment = VerticalAlignment.Center;
            // 0.1 cm high, matching the spacer row of the plan table.
            tablePositionHeader.Rows[NumInTable].Height = 3.7795276641845703;

            // Appends a paragraph after the table, in 1 pt type with no spacing before or after,
            // so the next inserted block starts below the table while adding almost no height.
            Novacode.Paragraph paragraphSpase = document.InsertParagraph(" ")
                .Font(new System.Drawing.FontFamily("Times New Roman"))
                .FontSize(1.0)
                .Spacing(0)
                .SpacingAfter(0)
                .SpacingBefore(0);
            paragraphSpase.LineSpacing = 0f;
            // Line spacing is zeroed both through the property and through SetLineSpacing with the
            // Line type. Both are set to keep the paragraph as small as possible.
            paragraphSpase.SetLineSpacing(Novacode.LineSpacingType.Line, 0f);
        }
    }
}
