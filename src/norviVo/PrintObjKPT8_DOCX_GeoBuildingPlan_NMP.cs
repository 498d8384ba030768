/*
 * Lays out one sheet of a geodetic-construction scheme in a DocX document as a four-row,
 * three-column framed table: a title row, a row holding the scheme image, a row holding a nested
 * legend table, and a thin closing row. Column widths and the kind of section break follow the
 * papersize code 0 to 3. The legend is either filled from the UslObozKPT object or replaced by a
 * pointer to another sheet, depending on prUO. The method ends by inserting a section break, or a
 * section end on the very last sheet, so the next sheet starts its own section.
 */
using System.Linq;
using System.Windows.Forms;
using System.Drawing;

using Novacode;

namespace norviVo
{
    public partial class PrintObjKPT8
    {
        /// <summary>
        /// Builds the table, image, legend and closing break for one sheet, in that order, at the
        /// current end of the document.
        /// </summary>
        public void DOCX_GeoBuildingPlan_NMP(DocX document,int papersize, string aPictureDirectoryName, string imagefilename, string n_page, string page, string scale, string dir, string fname, UslObozKPT UO, bool prStr, int count, bool prUO, bool markbeg, bool markend, bool last, bool lastall, string eonnum)
        {

            // Row 0 holds the title, row 1 the image, row 2 the legend, and row 3 is a thin spacer
            // that is never merged or bordered.
            int RowCount = 4;
            // The table is built with AddTable and then placed with InsertTable; all later
            // settings go to t1, the inserted copy.
            Table t = document.AddTable(RowCount, 3);
            t.Alignment = Alignment.right;
            t.Design = TableDesign.TableNormal;
            t.AutoFit = AutoFit.ColumnWidth;
            Table t1 = document.InsertTable(t);
            // Each width is a base value times the same factor. For papersize 1, the middle column
            // is 65 times the factor, about 491.3. A papersize outside 0 to 3 leaves every width
            // at its default.
            for (var i = 0; i < RowCount; i++)
            {
                // Keeping each row whole stops the image or the legend from being split across a
                // page.
                t1.Rows[i].BreakAcrossPages = false;
                if (papersize == 0)
                {
                    t1.Rows[i].Cells[0].Width = 10f * 7.559055328369140625f;
                    t1.Rows[i].Cells[1].Width = 40f * 7.559055328369140625f;
                    t1.Rows[i].Cells[2].Width = 40f * 7.559055328369140625f;
                }
                if (papersize == 1)
                {
                    t1.Rows[i].Cells[0].Width = 12f * 7.559055328369140625f;
                    t1.Rows[i].Cells[1].Width = 65f * 7.559055328369140625f;
                    t1.Rows[i].Cells[2].Width = 65f * 7.559055328369140625f;
                }
                if (papersize == 2)
                {
                    t1.Rows[i].Cells[0].Width = 12.5f * 7.559055328369140625f;
                    t1.Rows[i].Cells[1].Width = 60f * 7.559055328369140625f;
                    t1.Rows[i].Cells[2].Width = 60f * 7.559055328369140625f;
                }
                if (papersize == 3)
                {
                    t1.Rows[i].Cells[0].Width = 12.5f * 7.559055328369140625f;
                    t1.Rows[i].Cells[1].Width = 95f * 7.559055328369140625f;
                    t1.Rows[i].Cells[2].Width = 95f * 7.559055328369140625f;
                }
            }
            // Only the last row gets a fixed height, 0.5 times the factor, about 3.78, so it shows
            // as a narrow strip under the legend.
            t1.Rows[RowCount - 1].Height = 0.5f * 7.559055328369140625f;

            #region //первая строка / заголовок
            // After the merge, only Cells[0] of the row is styled and filled.
            t1.Rows[0].MergeCellsEmpty(0, 2);
            // eonnum is appended to the title exactly as given, with no separator, so the caller
            // must supply any leading space.
            t1.Rows[0].Cells[0].Paragraphs.First().Append("Схема геодезических построений" + eonnum).Font(new FontFamily("Times New Roman")).FontSize(11).Bold().Alignment = Alignment.center;
            //отрисовка границ таблицы            
            t1.Rows[0].Cells[0].SetBorder(TableCellBorderType.Right, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t1.Rows[0].Cells[0].SetBorder(TableCellBorderType.Left, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t1.Rows[0].Cells[0].SetBorder(TableCellBorderType.Top, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t1.Rows[0].Cells[0].SetBorder(TableCellBorderType.Bottom, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t1.Rows[0].Cells[0].VerticalAlignment = VerticalAlignment.Center;
            SetMargin(t1.Rows[0].Cells[0]);
            #endregion

            #region //вторая строка / изображение схемы
            t1.Rows[1].MergeCellsEmpty(0, 2);

            //отрисовка границ таблицы               
            t1.Rows[1].Cells[0].SetBorder(TableCellBorderType.Right, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t1.Rows[1].Cells[0].SetBorder(TableCellBorderType.Left, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t1.Rows[1].Cells[0].SetBorder(TableCellBorderType.Top, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t1.Rows[1].Cells[0].SetBorder(TableCellBorderType.Bottom, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t1.Rows[1].Cells[0].VerticalAlignment = VerticalAlignment.Center;

            // The image is registered with the document before it can be turned into a picture and
            // placed in the cell.
            var aImage = document.AddImage(imagefilename);
            var aPicture = aImage.CreatePicture();

            SetMargin(t1.Rows[1].Cells[0]);
            t1.Rows[1].Cells[0].Paragraphs.First().AppendPicture(aPicture);

            #endregion

            #region //третья строка
            t1.Rows[2].MergeCellsEmpty(0, 2);

            //отрисовка границ таблицы                
            t1.Rows[2].Cells[0].SetBorder(TableCellBorderType.Right, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t1.Rows[2].Cells[0].SetBorder(TableCellBorderType.Left, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t1.Rows[2].Cells[0].SetBorder(TableCellBorderType.Top, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t1.Rows[2].Cells[0].SetBorder(TableCellBorderType.Bottom, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t1.Rows[2].Cells[0].VerticalAlignment = VerticalAlignment.Center;

            SetMargin(t1.Rows[2].Cells[0]);
            #endregion

            #region //Условные обозначения
            // The legend table has 13 rows and 2 columns. Row 0 is its heading, and the other rows
            // are left for GetTableUslOboz to fill.
            Table t2 = document.AddTable(13, 2);
            t2.Alignment = Alignment.left;
            t2.Design = TableDesign.TableNormal;
            t2.AutoFit = AutoFit.ColumnWidth;

            // The legend is inserted before the cell's first paragraph, so it sits at the top of
            // the merged row 2 cell and not as a separate table in the body.
            Table t3 = (t1.Rows[2].Cells[0].Paragraphs.First()).InsertTableBeforeSelf(t2);
            for (var i = 0; i < 13; i++)
            {
                t3.Rows[i].BreakAcrossPages = false;
                // The two legend columns together come to 88.5 times the factor, whatever the
                // papersize.
                t3.Rows[i].Cells[0].Width = 10f * 7.559055328369140625f;
                t3.Rows[i].Cells[1].Width = 78.5f * 7.559055328369140625f;
                t3.Rows[i].Height = 1.75f * 7.559055328369140625f;
            }

            t3.Rows[0].MergeCellsEmpty(0, 1);
            // When prUO is false, the legend is drawn on this sheet. When it is true, the heading
            // only points to another sheet and the remaining rows stay empty.
            if (!prUO)
            {
                t3.Rows[0].Cells[0].Paragraphs.First().Append("Условные обозначения").Font(new FontFamily("Times New Roman")).FontSize(8).Bold().Alignment = Alignment.left;
                // The legend rows are filled by the UslObozKPT object, which works directly on the
                // inserted table t3.
                UO.GetTableUslOboz(t3);
            }
            else 
            {
                t3.Rows[0].Cells[0].Paragraphs.First().Append("Условные обозначения представлены на листе _____").Font(new FontFamily("Times New Roman")).FontSize(8).Bold().Alignment = Alignment.left;
            }
            #endregion


            #region //добавление разрыва в документ word

            // A section end is used only when both last and lastall are true. In every other case
            // a section break follows, so a further sheet can be added after this one.
            if (lastall && last)
            {
                // The two booleans passed for each papersize differ in this switch and in the
                // section-break switch below. A papersize outside 0 to 3 inserts nothing.
                switch (papersize)
                {
                    case 0: document.InsertSectionEnd(true, true); break;
                    case 1: document.InsertSectionEnd(true, false); break;
                    case 2: document.InsertSectionEnd(false, true); break;
                    case 3: document.InsertSectionEnd(false, false); break;
                }               
            }
            else
            {
            switch (papersize)
            {
                case 0: document.InsertSectionBreak(true, true); break;
                case 1: document.InsertSectionBreak(true, false); break;
                case 2: document.InsertSectionBreak(false, true); break;
                case 3: document.InsertSectionBreak(false, false); break;
            }
            }

            #endregion

        }
    }
}
