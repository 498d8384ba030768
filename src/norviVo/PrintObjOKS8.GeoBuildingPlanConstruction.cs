/*
 * Builds one sheet of a geodetic construction scheme in a DocX document. The sheet is a
 * right-aligned four-row table. Its first row holds a bold heading with eonnum appended, its
 * second row holds the picture from imagefilename, and its third row holds a nested two-column
 * legend table. The papersize value, from 0 to 3, sets the outer column widths and also picks the
 * flag pair for the closing section call. The last and lastall flags choose whether the sheet
 * closes with a section break or a section end.
 */
using System.Linq;

using System.Drawing;
using System.Data.OleDb;
using Novacode;
using BorderStyle = Novacode.BorderStyle;
using System.Windows.Forms;
namespace norviVo
{
    public partial class PrintObjOKS8
    {
        /// <summary>
        /// Expects imagefilename to name an image DocX can load. UO must be non-null whenever prUO
        /// is false, because only that branch calls into it.
        /// </summary>
        public void DOCX_GeoBuildingPlan_NMPConstruction(DocX document, int papersize,
    string aPictureDirectoryName, string imagefilename, string n_page, string page,
    string scale, string dir, string fname,   UslOboz UO, bool prStr,  int count, bool prUO, bool markbeg, bool markend, bool last, bool lastall, string eonnum)
        {
      
          // The four rows are the heading, the picture, the legend holder, and a thin trailing row
          // whose height is set after the width loop.
          int rc = 4;
            
            Table table99 = document.AddTable( rc,3);
            table99.Alignment = Alignment.right;
            table99.Design = TableDesign.TableNormal;
            table99.AutoFit = AutoFit.ColumnWidth;
            // All formatting below goes through t1, the table instance returned by the insert, not
            // through table99.
            Table t1 = document.InsertTable( table99);
            for(int i=0; i<rc; i++)
            {
            t1.Rows[i].BreakAcrossPages = false;
            // Each papersize value from 0 to 3 has its own widths, with column 0 narrower and
            // columns 1 and 2 equal. Any other value keeps the widths DocX assigned and also skips
            // the section call at the end.
            if (papersize == 0)
            {
                t1.Rows[i].Cells[0].Width = 75.5905532836914;
                t1.Rows[i].Cells[1].Width = 302.3622131347656; 
                t1.Rows[i].Cells[2].Width = 302.3622131347656;  
            }
            if (papersize == 1)
            {
                
                t1.Rows[i].Cells[0].Width = 90.70866394042969;
                t1.Rows[i].Cells[1].Width = 491.3385925292969; 
                t1.Rows[i].Cells[2].Width = 491.3385925292969;
            }
            if (papersize == 2)
            {
                
                t1.Rows[i].Cells[0].Width = 94.48818969726562;
                t1.Rows[i].Cells[1].Width = 453.54333496093751;
                t1.Rows[i].Cells[2].Width = 453.54333496093751;
            }
            if (papersize == 3)
            {
                
                
                t1.Rows[i].Cells[0].Width = 94.48818969726562;
                t1.Rows[i].Cells[1].Width = 718.1102294921875;
                t1.Rows[i].Cells[2].Width = 718.1102294921875;
            }
            }
            // The last row is never merged or given borders here; it only gets this small fixed
            // height.
            t1.Rows[rc-1].Height = 3.7795276641845703;
            // Merging comes before writing, so the heading goes into Cells[0], which then spans
            // all three columns. Rows 1 and 2 follow the same pattern.
            t1.Rows[0].MergeCellsEmpty(0, 2);
            double szz = 35.52756118774414;
            t1.Rows[0].Cells[0].Paragraphs.First().Append("Схема геодезических построений" + eonnum).Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(11).
                   Bold().Alignment = Alignment.center;
            t1.Rows[0].Cells[0].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
            t1.Rows[0].Cells[0].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
            t1.Rows[0].Cells[0].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
            t1.Rows[0].Cells[0].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
            t1.Rows[0].Cells[0].VerticalAlignment = VerticalAlignment.Center;
            // The row height is fixed after the text is appended, and szz is used only here.
            t1.Rows[0].Height = szz;
           
            SetMargin(t1.Rows[0].Cells[0]);
            t1.Rows[1].MergeCellsEmpty(0, 2);
            t1.Rows[1].Cells[0].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
            t1.Rows[1].Cells[0].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
            t1.Rows[1].Cells[0].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
            t1.Rows[1].Cells[0].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
            t1.Rows[1].Cells[0].VerticalAlignment = VerticalAlignment.Center;
            
           
            // AddImage registers the file with the document, and the picture made from it is
            // appended centered in the merged second row.
            Novacode.Image img = document.AddImage(imagefilename);
            Novacode.Picture pcr = img.CreatePicture();
            SetMargin(t1.Rows[1].Cells[0]);
            t1.Rows[1].Cells[0].Paragraphs.First().AppendPicture(pcr).Alignment = Alignment.center;
            t1.Rows[2].MergeCellsEmpty(0, 2);
            t1.Rows[2].Cells[0].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
            t1.Rows[2].Cells[0].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
            t1.Rows[2].Cells[0].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
            t1.Rows[2].Cells[0].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
            t1.Rows[2].Cells[0].VerticalAlignment = VerticalAlignment.Center;
            SetMargin(t1.Rows[2].Cells[0]);

            int rcc = 13;
            Table t2 = document.AddTable(13, 2);
            t2.Alignment = Alignment.left;
            t2.Design = TableDesign.TableNormal;
            t2.AutoFit = AutoFit.ColumnWidth;
            // The legend table is inserted before the first paragraph of row 2's merged cell,
            // which nests it inside the outer table. Later edits target t3, the instance that was
            // inserted.
            Table t3 = t1.Rows[2].Cells[0].Paragraphs.First().InsertTableBeforeSelf(t2);
            // All 13 rows get the same widths and height whatever papersize is.
            for (int i = 0; i < rcc; i++)
            {
                t3.Rows[i].BreakAcrossPages = false;
                t3.Rows[i].Cells[0].Width = 75.5905532836914;
                t3.Rows[i].Cells[1].Width = 593.3858642578125;
                t3.Rows[i].Height = 13.228346824645996;
            }
            t3.Rows[0].MergeCellsEmpty(0, 1);
            // With prUO false, the legend is printed here: a heading in merged row 0, then UO
            // works on t3. Otherwise only a caption with a blank for another sheet's number is
            // written, and this method leaves rows 1 to 12 empty.
            if (prUO == false)
            {
                t3.Rows[0].Cells[0].Paragraphs.First().Append("Условные обозначения").Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(8).
                                     Bold().Alignment = Alignment.left;
                UO.GetTableUslOboz(t3);
            }
            else
            {
                t3.Rows[0].Cells[0].Paragraphs.First().Append("Условные обозначения представлены на листе _____").Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(8).
                    Bold().Alignment = Alignment.left;
            }

        
            // InsertSectionEnd runs only when both last and lastall are true. If either one is
            // false, a section break follows instead; for example, last true and lastall false
            // gives a break.
            if (lastall == false || last==false)
            {
                // Both branches use the same mapping: 0 gives (true,true), 1 gives (true,false), 2
                // gives (false,true), and 3 gives (false,false).
                if (papersize == 0)
                {
                    document.InsertSectionBreak(true, true);
                }
                if (papersize == 1)
                {
                    document.InsertSectionBreak(true, false);
                }
                if (papersize == 2)
                {
                    document.InsertSectionBreak(false, true);
                }
                if (papersize == 3)
                {
                    document.InsertSectionBreak(false, false);
                }

            }
            else
            {
                if (papersize == 0)
                {
                   
                    document.InsertSectionEnd(true, true);
                }
                if (papersize == 1)
                {
                   
                    document.InsertSectionEnd(true, false);
                }
                if (papersize == 2)
                {
                   
                    document.InsertSectionEnd(false,true);
                }
                if (papersize == 3)
                {
                   
                    document.InsertSectionEnd(false, false);
                }
            }
        }
    }
}
