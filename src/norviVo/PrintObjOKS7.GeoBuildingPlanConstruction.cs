using System;
using System.Linq;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Runtime.CompilerServices;

namespace norviVo
{
    public partial class PrintObjOKS7
    {
 

        public void DOCX_GeoBuildingPlan_NMPConstruction(Novacode.DocX document, int papersize, String aPictureDirectoryName,
                                                         String imagefilename, String n_page, String page, string scale, string dir, string fname, UslOboz UO, bool prStr,
                                                         int count, bool prUO, bool markbeg, bool markend, bool last, bool lastall, string eonnum
                                                        )
        {
            // Добавляем таблицу рамки из 4 строк и 3 колонок
            int cols = 4;
            int rows = cols;
            var t = document.AddTable(rows, 3);
            t.Alignment = Novacode.Alignment.center;
            t.Design = Novacode.TableDesign.TableGrid;
            t.AutoFit = Novacode.AutoFit.Window;
            Novacode.Table p = document.InsertTable(t);
            Novacode.Image i;
            Novacode.Picture pic;
            for (int ir = 0; ir < rows; ir++)
            {
                p.Rows[ir].BreakAcrossPages = false;
                if (papersize == 0)
                {
                    p.Rows[ir].Cells[0].Width = 75.59055328369141d;
                    p.Rows[ir].Cells[1].Width = 302.36221313476562d;
                    p.Rows[ir].Cells[2].Width = 302.36221313476562d;
                }

                if (papersize == 1)
                {
                    p.Rows[ir].Cells[0].Width = 90.70866394042969d;
                    p.Rows[ir].Cells[1].Width = 491.33859252929688d;
                    p.Rows[ir].Cells[2].Width = 491.33859252929688d;
                }

                if (papersize == 2)
                {
                    p.Rows[ir].Cells[0].Width = 94.48818969726562d;
                    p.Rows[ir].Cells[1].Width = 453.54333496093750d;
                    p.Rows[ir].Cells[2].Width = 453.54333496093750d;
                }

                if (papersize == 3)
                {
                    p.Rows[ir].Cells[0].Width = 94.48818969726562d;
                    p.Rows[ir].Cells[1].Width = 718.11022949218750d;
                    p.Rows[ir].Cells[2].Width = 718.11022949218750d;
                }

            }

            p.Rows[rows - 1].Height = 3.7795276641845703d;


            // строка 1: Наименование
            // строка 2: Схема геодезических построений
            // строка 3: Условные обозначения

            p.Rows[0].MergeCellsEmpty(0, 2);
            p.Rows[0].Cells[0].Paragraphs.First().Append("Схема геодезических построений" + eonnum).Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(11).Bold().Alignment = Novacode.Alignment.center;
            p.Rows[0].Cells[0].SetBorder(Novacode.TableCellBorderType.Top, new Novacode.Border(Novacode.BorderStyle.Tcbs_none, Novacode.BorderSize.none, 0, System.Drawing.Color.Black));
            p.Rows[0].Cells[0].SetBorder(Novacode.TableCellBorderType.Right, new Novacode.Border(Novacode.BorderStyle.Tcbs_none, Novacode.BorderSize.none, 0, System.Drawing.Color.Black));
            p.Rows[0].Cells[0].SetBorder(Novacode.TableCellBorderType.Bottom, new Novacode.Border(Novacode.BorderStyle.Tcbs_none, Novacode.BorderSize.none, 0, System.Drawing.Color.Black));
            p.Rows[0].Cells[0].SetBorder(Novacode.TableCellBorderType.Left, new Novacode.Border(Novacode.BorderStyle.Tcbs_none, Novacode.BorderSize.none, 0, System.Drawing.Color.Black));
            p.Rows[0].Cells[0].VerticalAlignment = Novacode.VerticalAlignment.Center;
            p.Rows[0].Height = 35.52756118774414d;
            SetMargin(p.Rows[0].Cells[0]);

            p.Rows[1].MergeCellsEmpty(0, 2);
            p.Rows[1].Cells[0].SetBorder(Novacode.TableCellBorderType.Top, new Novacode.Border(Novacode.BorderStyle.Tcbs_none, Novacode.BorderSize.none, 0, System.Drawing.Color.Black));
            p.Rows[1].Cells[0].SetBorder(Novacode.TableCellBorderType.Right, new Novacode.Border(Novacode.BorderStyle.Tcbs_none, Novacode.BorderSize.none, 0, System.Drawing.Color.Black));
            p.Rows[1].Cells[0].SetBorder(Novacode.TableCellBorderType.Bottom, new Novacode.Border(Novacode.BorderStyle.Tcbs_none, Novacode.BorderSize.none, 0, System.Drawing.Color.Black));
            p.Rows[1].Cells[0].SetBorder(Novacode.TableCellBorderType.Left, new Novacode.Border(Novacode.BorderStyle.Tcbs_none, Novacode.BorderSize.none, 0, System.Drawing.Color.Black));
            p.Rows[1].Cells[0].VerticalAlignment = Novacode.VerticalAlignment.Center;

            i = document.AddImage(imagefilename);
            pic = i.CreatePicture();
  

            SetMargin(p.Rows[1].Cells[0]);
 
            p.Rows[1].Cells[0].Paragraphs.First().AppendPicture(pic).Alignment = Novacode.Alignment.center;


            p.Rows[2].MergeCellsEmpty(0, 2);
            p.Rows[2].Cells[0].SetBorder(Novacode.TableCellBorderType.Top, new Novacode.Border(Novacode.BorderStyle.Tcbs_none, Novacode.BorderSize.none, 0, System.Drawing.Color.Black));
            p.Rows[2].Cells[0].SetBorder(Novacode.TableCellBorderType.Right, new Novacode.Border(Novacode.BorderStyle.Tcbs_none, Novacode.BorderSize.none, 0, System.Drawing.Color.Black));
            p.Rows[2].Cells[0].SetBorder(Novacode.TableCellBorderType.Bottom, new Novacode.Border(Novacode.BorderStyle.Tcbs_none, Novacode.BorderSize.none, 0, System.Drawing.Color.Black));
            p.Rows[2].Cells[0].SetBorder(Novacode.TableCellBorderType.Left, new Novacode.Border(Novacode.BorderStyle.Tcbs_none, Novacode.BorderSize.none, 0, System.Drawing.Color.Black));
            p.Rows[2].Cells[0].VerticalAlignment = Novacode.VerticalAlignment.Center;

            SetMargin(p.Rows[2].Cells[0]);

            t = document.AddTable(13, 2);
            t.Alignment = Novacode.Alignment.left;
            t.Design = Novacode.TableDesign.TableGrid;
            t.AutoFit = Novacode.AutoFit.Window;
            Novacode.Table p1 = ((Novacode.InsertBeforeOrAfter)p.Rows[2].Cells[0].Paragraphs.First()).InsertTableBeforeSelf(t);
            for (int ir = 0; ir < 13; ir++)
            {
                p1.Rows[ir].BreakAcrossPages = false;
                p1.Rows[ir].Cells[0].Width = 75.5905532836914d;
                p1.Rows[ir].Cells[1].Width = 593.3858642578125d;
                p1.Rows[ir].Height = 13.228346824645996d;
            }
            p1.Rows[0].MergeCellsEmpty(0, 1);

            if (!prUO)
            {
                p1.Rows[0].Cells[0].Paragraphs.First().Append("Условные обозначения").Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(8).Bold().Alignment = Novacode.Alignment.left;
                UO.GetTableUslOboz(p1);
            }
            else
            {
                p1.Rows[0].Cells[0].Paragraphs.First().Append("Условные обозначения представлены на листе _____").Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(8).Bold().Alignment = Novacode.Alignment.left;
            }

            if (lastall & last)
            {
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
