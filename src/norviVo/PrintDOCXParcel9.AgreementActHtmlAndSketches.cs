/*
 * Builds parts of a parcel agreement report in one of two forms: HTML, by opening a template file
 * and replacing bracketed bookmarks with generated table rows and values, or DOCX, by inserting a
 * formatted table through the Novacode DocX library. HTML_ActZuStateLine_NMP fills three row
 * placeholders from three ListTable sources, plus the [KN], [SQ] and [KI] values.
 * DOCX_PrintAbrisDataMP chooses between the HTML and DOCX abris heading by looking at the name of
 * its type argument. Small helpers convert string settings into colors, indexes and line or point
 * style codes, shorten a vellenixl number, and scan object arrays for previous numbers and point
 * methods.
 */
using System;
using System.Windows.Forms;
using System.Data.OleDb;
using System.IO;
using System.Xml.XPath;
using System.Linq;
using System.Data.SqlClient;

using Novacode;
using kiCommonType;
using aldeLia;
using System.Drawing;
using System.Security.Policy;

namespace norviVo
{
    // класс для печати отчетов по сделке (по уточнению 9 способом)
    public partial class PrintDOCXParcel9
    {

        /// <summary>
        /// Shows a message box and returns null when the template is missing. Otherwise it returns
        /// the opened template with each non-null list rendered as table rows. A null list leaves
        /// its placeholder untouched, while an empty list replaces it with an empty string. aKn,
        /// aSQ and _ki must be non-null, because ToString is called on each of them.
        /// </summary>
        public HTMLFile HTML_ActZuStateLine_NMP(string aFileName, string aKn, string aSQ, string _ki, ListTable _lst1, ListTable _lst2, ListTable _lst3, int nPage)
        {
            if (!File.Exists(aFileName))
            {
                MessageBox.Show("Файл " + aFileName + " не существует.", "Проверка", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return null;
            }

            HTMLFile aHTMLFile = new HTMLFile();
            aHTMLFile.New();
            aHTMLFile.OpenHTML(aFileName);

            string txt = string.Empty;
            txt = string.Empty;

            // Each _lst3 row needs at least four columns. The last cell spans three columns, so
            // every row is six columns wide, the same as a _lst1 row.
            if (_lst3 != null)
            {
                txt = string.Empty;

                for (int i = 0; i < _lst3.Row.Count; i++)
                {
                    txt += "<tr>";

                    txt += "<td style='border-top:solid windowtext 1pt;border-left:solid windowtext 1pt;border-bottom:solid windowtext 1pt;border-right:solid windowtext 1pt;width:2.5cm'>";
                    txt += _lst3.Row[i].Col[0]; // частная характеристика
                    txt += "</td>";

                    txt += "<td style='border-top:solid windowtext 1pt;border-left:solid windowtext 1pt;border-bottom:solid windowtext 1pt;border-right:solid windowtext 1pt;width:3cm'>";
                    txt += _lst3.Row[i].Col[1]; // описание
                    txt += "</td>";

                    txt += "<td style='border-top:solid windowtext 1pt;border-left:solid windowtext 1pt;border-bottom:solid windowtext 1pt;border-right:solid windowtext 1pt;width:5cm'>";
                    txt += _lst3.Row[i].Col[2]; // предыд зн
                    txt += "</td>";

                    txt += "<td colspan=\"3\" style='border-top:solid windowtext 1pt;border-left:solid windowtext 1pt;border-bottom:solid windowtext 1pt;border-right:solid windowtext 1pt'>";
                    txt += _lst3.Row[i].Col[3]; // установ зн
                    txt += "</td> </tr>";
                }
                
                // The placeholders are filled in the order [3], [2], [1]. txt is cleared before
                // each list, so rows never carry over from one placeholder to the next.
                aHTMLFile.ReplaceBookMark("[3]", txt);
            }

            // Each _lst2 row needs three columns: two fixed-width cells plus one cell spanning
            // four, which again makes six columns.
            if (_lst2 != null)
            {
                txt = string.Empty;

                for (int i = 0; i < _lst2.Row.Count; i++)
                {
                    txt += "<tr>";

                    txt += "<td style='border-top:solid windowtext 1pt;border-left:solid windowtext 1pt;border-bottom:solid windowtext 1pt;border-right:solid windowtext 1pt;width:2.5cm'>";
                    txt += _lst2.Row[i].Col[0]; // описание
                    txt += "</td>";

                    txt += "<td style='border-top:solid windowtext 1pt;border-left:solid windowtext 1pt;border-bottom:solid windowtext 1pt;border-right:solid windowtext 1pt;width:3cm'>";
                    txt += _lst2.Row[i].Col[1]; // кн
                    txt += "</td>";

                    txt += "<td colspan=\"4\" style='border-top:solid windowtext 1pt;border-left:solid windowtext 1pt;border-bottom:solid windowtext 1pt;border-right:solid windowtext 1pt'>";
                    txt += _lst2.Row[i].Col[2]; // адрес
                    txt += "</td> </tr>";
                }

                aHTMLFile.ReplaceBookMark("[2]", txt);
            }

            // Each _lst1 row needs six columns, one cell each. Their widths are 2.5, 3, 5, unset,
            // 2 and 4 cm.
            if (_lst1 != null)
            {
                txt = string.Empty;

                for (int i = 0; i < _lst1.Row.Count; i++)
                {
                    txt += "<tr>";

                    txt += "<td style='border-top:solid windowtext 1pt;border-left:solid windowtext 1pt;border-bottom:solid windowtext 1pt;border-right:solid windowtext 1pt;width:2.5cm'>";
                    txt += _lst1.Row[i].Col[0];
                    txt += "</td>";

                    txt += "<td style='border-top:solid windowtext 1pt;border-left:solid windowtext 1pt;border-bottom:solid windowtext 1pt;border-right:solid windowtext 1pt;width:3cm'>";
                    txt += _lst1.Row[i].Col[1];
                    txt += "</td>";

                    txt += "<td style='border-top:solid windowtext 1pt;border-left:solid windowtext 1pt;border-bottom:solid windowtext 1pt;border-right:solid windowtext 1pt;width:5cm'>";
                    txt += _lst1.Row[i].Col[2];
                    txt += "</td>";

                    txt += "<td style='border-top:solid windowtext 1pt;border-left:solid windowtext 1pt;border-bottom:solid windowtext 1pt;border-right:solid windowtext 1pt'>";
                    txt += _lst1.Row[i].Col[3];
                    txt += "</td>";

                    txt += "<td style='border-top:solid windowtext 1pt;border-left:solid windowtext 1pt;border-bottom:solid windowtext 1pt;border-right:solid windowtext 1pt;width:2cm'>";
                    txt += _lst1.Row[i].Col[4];
                    txt += "</td>";

                    txt += "<td style='border-top:solid windowtext 1pt;border-left:solid windowtext 1pt;border-bottom:solid windowtext 1pt;border-right:solid windowtext 1pt;width:4cm'>";
                    txt += _lst1.Row[i].Col[5];
                    txt += "</td> </tr>";
                }
                
                aHTMLFile.ReplaceBookMark("[1]", txt);
            }

            // Scalar bookmarks are replaced after the row placeholders.
            aHTMLFile.ReplaceBookMark("[KN]", aKn.ToString());
            aHTMLFile.ReplaceBookMark("[SQ]", aSQ.ToString());
            aHTMLFile.ReplaceBookMark("[KI]", _ki.ToString());

            return aHTMLFile;
        }

        /// <summary>
        /// The branch depends on the simple name of T. When T is named HTMLFile, the method returns
        /// the abris template from the HTML folder under _basepath, with FistPageNum as the sheet
        /// number; this may be null if the file is missing. For any other T it writes the DOCX
        /// table and returns a boxed true, so T must be bool or object, or the cast throws
        /// InvalidCastException.
        /// </summary>
        public T DOCX_PrintAbrisDataMP<T>(DocX document, ALLObjectInfoItem[] arrObjSel, CheckedListBox _cb, ZUSostavMP _mp, 
                                          int FistPageNum, bool markbeg, bool markend)
        {
            // A new instance is created on each call and is passed only to the DOCX branch.
            Reliz_NMP aReliz = new Reliz_NMP();

            if (typeof(T).Name == "HTMLFile")
            {
                object tmp = HTML_Abris_NMP(_basepath + "\\HTML\\15. Абрисы узловых точек.html", FistPageNum.ToString());
                return (T)tmp;
            }
            else
            {
                DOCX_Abris_NMP(document, aReliz, markbeg, markend);

                object tmp = true;
                return (T)tmp;
            }
        }

        /// <summary>
        /// n_page replaces the [Лист] bookmark. Returns null after a message box when the template
        /// file does not exist.
        /// </summary>
        public HTMLFile HTML_Abris_NMP(string aFileName, string n_page)
        {

            if (!File.Exists(aFileName))
            {
                MessageBox.Show("Файл " + aFileName + " не существует.", "Проверка", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return null;
            }
            
            HTMLFile aHTMLFile = new HTMLFile();
            aHTMLFile.New();
            aHTMLFile.OpenHTML(aFileName);
            aHTMLFile.ReplaceBookMark("[Лист]", n_page); // num_page - вводится в форме

            return aHTMLFile;
        }

        // таблица с заголовком раздела абрисов
        public void DOCX_Abris_NMP(DocX document, Reliz_NMP aReliz, bool markbeg, bool markend)
        {
            // The table has three rows of three columns. Row 0 holds the heading, row 1 is a
            // bordered blank row that can carry the end bookmark, and row 2 is given a small fixed
            // height.
            int rowCount = 3;

            Table newTable = document.AddTable(rowCount, 3);
            newTable.Alignment = Novacode.Alignment.right;
            newTable.Design = Novacode.TableDesign.TableNormal;
            newTable.AutoFit = Novacode.AutoFit.ColumnWidth;

            Table table = document.InsertTable(newTable);

            // The widths are set on every row. The second and third columns are each four times as
            // wide as the first (302.36 / 75.59 = 4).
            for (int i = 0; i < rowCount; i++)
            {
                // Prevents a page break from splitting any of the three rows.
                table.Rows[i].BreakAcrossPages = false;
                table.Rows[i].Cells[0].Width = 75.5905532836914;
                table.Rows[i].Cells[1].Width = 302.3622131347656;
                table.Rows[i].Cells[2].Width = 302.3622131347656;
            }

            table.Rows[rowCount - 1].Height = 3.7795276641845703;

            // заголовок
            table.Rows[0].MergeCellsEmpty(0, 2);
            // After columns 0 to 2 are merged, index 0 addresses the whole row. The heading text
            // is 12 pt bold Times New Roman, centred horizontally and vertically.
            table.Rows[0].Cells[0].Paragraphs.First().Append("Абрисы узловых и поворотных точек").Font(new FontFamily("Times New Roman")).FontSize(12d).Bold().Alignment = Novacode.Alignment.center;
            // The four SetBorder calls give the merged cell a single black line on every side. Row
            // 1 repeats the same pattern.
            table.Rows[0].Cells[0].SetBorder(Novacode.TableCellBorderType.Right, new Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, Color.Black));
            table.Rows[0].Cells[0].SetBorder(Novacode.TableCellBorderType.Left, new Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, Color.Black));
            table.Rows[0].Cells[0].SetBorder(Novacode.TableCellBorderType.Top, new Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, Color.Black));
            table.Rows[0].Cells[0].SetBorder(Novacode.TableCellBorderType.Bottom, new Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, Color.Black));
            table.Rows[0].Cells[0].VerticalAlignment = Novacode.VerticalAlignment.Center;

            table.Rows[1].MergeCellsEmpty(0, 2);
            // A space followed by a newline, in the same font, gives the blank row the height of a
            // text line.
            table.Rows[1].Cells[0].Paragraphs.First().Append(" " + Environment.NewLine).Font(new FontFamily("Times New Roman")).FontSize(12d).Bold().Alignment = Novacode.Alignment.left;
            table.Rows[1].Cells[0].SetBorder(Novacode.TableCellBorderType.Right, new Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, Color.Black));
            table.Rows[1].Cells[0].SetBorder(Novacode.TableCellBorderType.Left, new Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, Color.Black));
            table.Rows[1].Cells[0].SetBorder(Novacode.TableCellBorderType.Top, new Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, Color.Black));
            table.Rows[1].Cells[0].SetBorder(Novacode.TableCellBorderType.Bottom, new Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, Color.Black));
            table.Rows[1].Cells[0].VerticalAlignment = Novacode.VerticalAlignment.Center;

            // When markend is true, the bookmark named _TOREF$END$00015 is appended to the
            // paragraph of the blank row.
            if (markend) table.Rows[1].Cells[0].Paragraphs.First().AppendBookmark("_TOREF$END$00015");
        }

        /// <summary>
        /// Returns the vellenixl number shortened or in full, depending on the full-number setting.
        /// </summary>
        public string GetKN(string _kn)
        {
            string _ki = _kn;

            // With the full setting on, the input is returned unchanged. Otherwise the input is
            // split on ':'. When it has more than three segments, only the segments from index 3
            // onward are kept, each with ':' in front. Example: "a:b:c:d:e" becomes ":d:e", while
            // "a:b:c" is returned as is. A null _kn throws on Split in this branch.
            bool _fullkn = GetFullKNParam();
            if (_fullkn == false)
            {
                string[] _knList = _kn.Split(":".ToCharArray()[0]);
                _ki = _kn;
                if (_knList.Length > 3)
                {
                    _ki = string.Empty;
                    for (int i = 3; i < _knList.Length; i++)
                    {
                        _ki += ":" + _knList[i];
                    }
                }
            }

            return _ki;
        }

        private Color GetColorFromParam(string _color, Color _default)
        {
            // A non-empty string is read as a signed 32-bit ARGB value; for example, "-16777216"
            // (0xFF000000) gives opaque black. Convert.ToInt32 throws FormatException on
            // non-numeric text and OverflowException outside the Int32 range.
            if (_color != string.Empty && _color != null) return Color.FromArgb(Convert.ToInt32(_color));
            return _default;
        } // GetColorFromParam

        private int GetIndexFromParam(string _param, int _default)
        {
            // Uses the same parsing as the color helper: a non-empty value must be an Int32
            // number, and only null or empty text returns _default.
            if (_param != string.Empty && _param != null) return Convert.ToInt32(_param);
            return _default;
        }

        private int GetTypeLineFromParam(string _param, int _default)
        {
            if (_param != string.Empty && _param != null)
            {
                // Any non-empty setting becomes 1 when it parses to 0 and 2 for every other
                // number; for example, "5" gives 2.
                if (Convert.ToInt32(_param) == 0) return 1;
                return 2; // пунктирная линия
            }
            
            return _default;
        }

        private int GetTypePointFromParam(string _param, int _default)
        {
            if (_param != string.Empty && _param != null)
            {
                // A setting of 0 gives 6, and any other number gives 9; for example, "3" gives 9.
                if (Convert.ToInt32(_param) == 0) return 6; // крест
                return 9; // треугольник
            }

            return _default;
        }

        private bool IsParentObj(string cadnum, ALLObjectInfoItem[] arrObj)
        {
            // Returns true when cadnum equals any entry of any item's zuPrevNumbers, using ordinal
            // string comparison. Every item is scanned even after a match is found. An empty
            // arrObj gives false.
            bool res = false;

            foreach (ALLObjectInfoItem item in arrObj)
            {
                string[] prevNums = item.zuPrevNumbers.ToArray();
                foreach(string num in prevNums)
                {
                    if (num == cadnum) res = true;
                }
            }
            return res;
        }

        public bool UseAnalitik(ALLObjectInfoItem[] objs)
        {
            // Starts as true. A single point whose pntMethod is neither of the two listed codes
            // turns the result false for good. With no objects, or with objects that have no
            // points, the result stays true.
            bool useAnalitik = true;

            foreach (ALLObjectInfoItem item in objs)
            {
                // Points are fetched by object Id for every item, so the cost grows with the
                // number of objects times the number of their points.
                geomPointItem[] pnts = geomPointItem.GetObjectPoints(item.Id, true);
                foreach (geomPointItem pnt in pnts)
                {
                    if (pnt.pntMethod != "692006000000" && pnt.pntMethod != "692003000000")
                    {
                        useAnalitik = false;
                    }
                }
            }

            return useAnalitik;
        }
    } // PrintDOCXParcel9

} // namespace
