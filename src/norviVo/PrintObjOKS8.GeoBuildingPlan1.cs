/*
 * Appends one framed sheet to a Word document through the DocX library: a bold title that ends
 * with the object number, a picture loaded from a file, and a nested legend table, followed by a
 * section break or section end. The paper size code chooses both the column widths and the flags
 * passed when the section is closed, so the two must agree for each code from 0 to 3. The legend
 * is either filled by the supplied UslOboz object or replaced by a note pointing to another sheet,
 * depending on prUO.
 */
using System.Linq;
using System.Drawing;
using System.Data.SqlClient;
using Novacode;
using BorderStyle = Novacode.BorderStyle;
using System.Windows.Forms;


using System.Data.OleDb;
namespace norviVo
{
    public partial class PrintObjOKS8
    {
        /// <summary>
        /// Expects papersize in 0..3; any other value leaves the default column widths and inserts
        /// neither a section break nor a section end.
        /// </summary>
        public void DOCX_GeoBuildingPlan_NMP1(DocX document, int papersize, string aPictureDirectoryName, string imagefilename, string n_page, string page,
            string scale, string dir, string fname, UslOboz UO, bool prStr, int count, bool prUO, bool markbeg, bool markend, bool last, bool lastall, string eonnum)
        {
            // Rows are title, picture, legend and a final thin spacer; both the width loop and the
            // height set on row k - 1 depend on this count, so changing k changes which row is
            // shrunk.
            int k = 4;

            //СХЕМА РАСПОЛОЖЕНИЯ
            Novacode.Table t_1 = document.AddTable(k, 3);
            t_1.Alignment = Alignment.right;
            t_1.Design = TableDesign.TableNormal;
            t_1.AutoFit = AutoFit.ColumnWidth;
            // InsertTable returns the table instance that now lives in the document; reassigning
            // t_1 makes the later edits apply to that instance.
            t_1 = document.InsertTable(t_1);

            for (int i = 0; i < k; i++)
            {
                // Rows are kept whole so the title, picture or legend is not split across pages.
                t_1.Rows[i].BreakAcrossPages = false;
                // Each paper size code sets its own widths for a narrow first column and two equal
                // wide columns; code 0, for example, gives 20 mm, 80 mm and 80 mm per the inline
                // notes.
                if (papersize == 0)
                {
                    t_1.Rows[i].Cells[0].Width = 75.5905532836914; //20мм
                    t_1.Rows[i].Cells[1].Width = 302.3622131347656; //80мм
                    t_1.Rows[i].Cells[2].Width = 302.3622131347656; //80мм
                }
                if (papersize == 1)
                {
                    t_1.Rows[i].Cells[0].Width = 90.70866394042969;
                    t_1.Rows[i].Cells[1].Width = 491.3385925292969;
                    t_1.Rows[i].Cells[2].Width = 491.3385925292969;
                }
                if (papersize == 2)
                {
                    t_1.Rows[i].Cells[0].Width = 94.48818969726562;
                    t_1.Rows[i].Cells[1].Width = 453.5433349609375;
                    t_1.Rows[i].Cells[2].Width = 453.5433349609375;
                }
                if (papersize == 3)
                {
                    t_1.Rows[i].Cells[0].Width = 94.48818969726562;
                    t_1.Rows[i].Cells[1].Width = 718.1102294921875;
                    t_1.Rows[i].Cells[2].Width = 718.1102294921875;
                }
            }
            // The last row stays unmerged and unbordered and serves only as a thin spacer below
            // the frame.
            t_1.Rows[k - 1].Height = 3.7795276641845703;
            // Merging the three cells gives one full-width cell, which is why only Cells[0] is
            // styled afterwards in each content row.
            t_1.Rows[0].MergeCellsEmpty(0, 2);
            // eonnum follows the fixed title directly, separated only by the title's trailing
            // space.
            t_1.Rows[0].Cells[0].Paragraphs.First().Append("Схема расположения здания, сооружения (части объекта недвижимости), объекта незавершенного строительства в границах земельного участка " + eonnum).
                Font(new FontFamily("Times New Roman")).FontSize(11).Bold().Alignment = Alignment.center;
            // Each of the three content rows gets all four single black borders, which together
            // form the frame of the sheet.
            t_1.Rows[0].Cells[0].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t_1.Rows[0].Cells[0].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t_1.Rows[0].Cells[0].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t_1.Rows[0].Cells[0].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t_1.Rows[0].Cells[0].VerticalAlignment = VerticalAlignment.Center;
            SetMargin(t_1.Rows[0].Cells[0]);

            t_1.Rows[1].MergeCellsEmpty(0, 2);
            t_1.Rows[1].Cells[0].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t_1.Rows[1].Cells[0].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t_1.Rows[1].Cells[0].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t_1.Rows[1].Cells[0].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t_1.Rows[1].Cells[0].VerticalAlignment = VerticalAlignment.Center;
            Novacode.Image image;
            Picture picture;
            // The image file is first added to the document package; a picture built from it is
            // then appended, centred, to the merged second row.
            image = document.AddImage(imagefilename);
            picture = image.CreatePicture();
            SetMargin(t_1.Rows[1].Cells[0]);
            t_1.Rows[1].Cells[0].Paragraphs.First().AppendPicture(picture).Alignment = Alignment.center;
            t_1.Rows[2].MergeCellsEmpty(0, 2);
            t_1.Rows[2].Cells[0].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t_1.Rows[2].Cells[0].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t_1.Rows[2].Cells[0].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t_1.Rows[2].Cells[0].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t_1.Rows[2].Cells[0].VerticalAlignment = VerticalAlignment.Center;
            SetMargin(t_1.Rows[2].Cells[0]);

            //++++++++++++++++++++++++++++++++++++++++++++++++++УСЛОВНЫЕ ОБОЗНАЧЕНИЯ+++++++++++++++++++++++++++++++++++++++++++//           
            Novacode.Table t_2 = document.AddTable(13, 2);
            t_2.Alignment = Alignment.left;
            t_2.Design = TableDesign.TableNormal;
            t_2.AutoFit = AutoFit.ColumnWidth;
            // Inserting t_2 before the first paragraph of the third row nests the legend inside
            // the framed cell instead of after the outer table; the returned instance is kept for
            // the same reason as with t_1.
            t_2 = t_1.Rows[2].Cells[0].Paragraphs.First().InsertTableBeforeSelf(t_2);
            // All 13 legend rows get the same fixed widths and row height whatever the paper size.
            for (int i = 0; i < 13; i++)
            {
                t_2.Rows[i].BreakAcrossPages = false;
                t_2.Rows[i].Cells[0].Width = 75.5905532836914;
                t_2.Rows[i].Cells[1].Width = 593.3858642578125;
                t_2.Rows[i].Height = 13.228346824645996;
            }
            // The legend header row spans both columns.
            t_2.Rows[0].MergeCellsEmpty(0, 1);

            // When prUO is false, the header is written and UO receives the nested table to fill
            // in; otherwise only a note with a blank for the sheet number appears.
            if (prUO == false)
            {
                t_2.Rows[0].Cells[0].Paragraphs.First().Append("Условные обозначения").
                Font(new FontFamily("Times New Roman")).FontSize(8).Bold().Alignment = Alignment.left;
                UO.GetTableUslOboz(t_2);
            }
            else
            {
                t_2.Rows[0].Cells[0].Paragraphs.First().Append("Условные обозначения представлены на листе _____").
                Font(new FontFamily("Times New Roman")).FontSize(8).Bold().Alignment = Alignment.left;
            }

            // The section is ended only when both last and lastall are true; every other
            // combination inserts a section break so that the next sheet starts a new section.
            if (lastall == true & last == true)
            {
                // The flag pairs follow the same 0 to 3 order as the width sets above, so a new
                // paper size needs entries in both places.
                if (papersize == 0)
                    document.InsertSectionEnd(true, true);
                if (papersize == 1)
                    document.InsertSectionEnd(true, false);
                if (papersize == 2)
                    document.InsertSectionEnd(false, true);
                if (papersize == 3)
                    document.InsertSectionEnd(false, false);
            }
            else
            {
                if (papersize == 0)
                    document.InsertSectionBreak(true, true);
                if (papersize == 1)
                    document.InsertSectionBreak(true, false);
                if (papersize == 2)
                    document.InsertSectionBreak(false, true);
                if (papersize == 3)
                    document.InsertSectionBreak(false, false);
            }
        }
    }
}
