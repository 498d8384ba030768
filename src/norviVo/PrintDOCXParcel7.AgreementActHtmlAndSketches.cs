/*
 * Fills HTML templates and builds a Word table for printing land-plot documents, and supplies
 * small helpers that turn stored string parameters into drawing values. HTML_ActZuStateLine_NMP
 * opens a template, turns up to three ListTable objects into table-row markup, and puts that
 * markup and three plain values into named bookmarks. DOCX_PrintAbrisDataMP picks its output from
 * the generic type: for HTMLFile it fills the abris template through HTML_Abris_NMP, and otherwise
 * it adds a three-row table to the DocX through DOCX_Abris_NMP. The remaining methods shorten
 * cadastral numbers, parse colour and style codes with defaults, and scan objects for previous
 * numbers or point methods.
 */
using System;
using System.Linq;
using System.IO;
using kiCommonType;
using aldeLia;
using alvaVel;
using System.Drawing;
using System.Windows.Forms;

using Novacode;

namespace norviVo
{
    /// <summary>
    /// Реализует основные функции печати контуров закона в документы docx
    /// </summary>
    public partial class PrintDOCXParcel7
    {
        /// <summary>
        /// Returns null after showing a message box when the template is missing, so callers must
        /// check for null. Otherwise each list that is not null replaces its bookmark ([3], [2],
        /// then [1]) with generated rows, and [KN], [SQ] and [KI] are replaced last.
        /// </summary>
        public HTMLFile HTML_ActZuStateLine_NMP(string aFileName, string aKn, string aSQ, string _ki, ListTable _lst1,
            ListTable _lst2, ListTable _lst3, Int32 nPage)
        {
            if (!System.IO.File.Exists(aFileName))
            {
                MessageBox.Show("Файл " + aFileName + " не существует.", "Проверка", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                return null;
            }

            // The template is loaded into a new HTMLFile, and every later bookmark replacement
            // edits this instance, which is returned.
            HTMLFile _file = new HTMLFile();
            _file.New();
            _file.OpenHTML(aFileName);

            string sRes = "";
            sRes = string.Empty;

            #region Сведения о внесении изменений в ЗУ

            // A null list leaves its bookmark in the output untouched. An empty list replaces it
            // with an empty string, which removes the bookmark.
            if (_lst3 != null)
            {

                sRes = string.Empty;
                // Each row becomes four cells, 2.5 cm, 3 cm and 5 cm wide plus one spanning cell,
                // and Col[0] to Col[3] must exist.
                for (int i = 0; i < _lst3.Row.Count; i++)
                {
                    sRes += "<tr>";
                    sRes += "<td style='border-top:solid windowtext 1pt;border-left:solid windowtext 1pt;border-bottom:solid windowtext 1pt;" +
                        "border-right:solid windowtext 1pt;width:2.5cm'>";
                    sRes += _lst3.Row[i].Col[0];
                    sRes += "</td>";
                    sRes += "<td style='border-top:solid windowtext 1pt;border-left:solid windowtext 1pt;border-bottom:solid windowtext 1pt;" +
                        "border-right:solid windowtext 1pt;width:3cm'>";
                    sRes += _lst3.Row[i].Col[1];
                    sRes += "</td>";
                    sRes += "<td style='border-top:solid windowtext 1pt;border-left:solid windowtext 1pt;border-bottom:solid windowtext 1pt;" +
                        "border-right:solid windowtext 1pt;width:5cm'>";
                    sRes += _lst3.Row[i].Col[2];
                    sRes += "</td>";
                    // colspan 3 makes this row as wide as the six-column rows built for [1] (3
                    // single cells + 3 = 6).
                    sRes += "<td colspan=\"3\" style='border-top:solid windowtext 1pt;border-left:solid windowtext 1pt;border-bottom:solid windowtext 1pt;" +
                        "border-right:solid windowtext 1pt'>";
                    sRes += _lst3.Row[i].Col[3];
                    sRes += "</td> </tr>";
                }
                _file.ReplaceBookMark("[3]", sRes);
            }
            #endregion
            #region Сведения о типе образуемых ЗУ

            if (_lst2 != null)
            {
                sRes = string.Empty;
                for (int i = 0; i < _lst2.Row.Count; i++)
                {
                    sRes += "<tr>";
                    sRes += "<td style='border-top:solid windowtext 1pt;border-left:solid windowtext 1pt;border-bottom:solid windowtext 1pt;" +
                        "border-right:solid windowtext 1pt;width:2.5cm'>";
                    sRes += _lst2.Row[i].Col[0];
                    sRes += "</td>";
                    sRes += "<td style='border-top:solid windowtext 1pt;border-left:solid windowtext 1pt;border-bottom:solid windowtext 1pt;" +
                        "border-right:solid windowtext 1pt;width:3cm'>";
                    sRes += _lst2.Row[i].Col[1];
                    sRes += "</td>";
                    // colspan 4 keeps this shorter row at six columns as well (2 single cells + 4
                    // = 6), so every table lines up under the same template header.
                    sRes += "<td colspan=\"4\" style='border-top:solid windowtext 1pt;border-left:solid windowtext 1pt;border-bottom:solid windowtext 1pt;" +
                        "border-right:solid windowtext 1pt'>";
                    sRes += _lst2.Row[i].Col[2];
                    sRes += "</td> </tr>";
                }
                _file.ReplaceBookMark("[2]", sRes);



            }
            #endregion
            #region Перечень ранее учтенных ЗУ

            if (_lst1 != null)
            {
                sRes = string.Empty;
                // Only this list fills six separate cells, so each of its rows needs Col[0]
                // through Col[5].
                for (int i = 0; i < _lst1.Row.Count; i++)
                {
                    sRes += "<tr>";
                    sRes += "<td style='border-top:solid windowtext 1pt;border-left:solid windowtext 1pt;border-bottom:solid windowtext 1pt;" +
                        "border-right:solid windowtext 1pt;width:2.5cm'>";
                    sRes += _lst1.Row[i].Col[0];
                    sRes += "</td>";
                    sRes += "<td style='border-top:solid windowtext 1pt;border-left:solid windowtext 1pt;border-bottom:solid windowtext 1pt;" +
                        "border-right:solid windowtext 1pt;width:3cm'>";
                    sRes += _lst1.Row[i].Col[1];
                    sRes += "</td>";
                    sRes += "<td style='border-top:solid windowtext 1pt;border-left:solid windowtext 1pt;border-bottom:solid windowtext 1pt;" +
                        "border-right:solid windowtext 1pt;width:5cm'>";
                    sRes += _lst1.Row[i].Col[2];
                    sRes += "</td>";
                    sRes += "<td style='border-top:solid windowtext 1pt;border-left:solid windowtext 1pt;border-bottom:solid windowtext 1pt;" +
                        "border-right:solid windowtext 1pt'>";
                    sRes += _lst1.Row[i].Col[3];
                    sRes += "</td>";
                    sRes += "<td style='border-top:solid windowtext 1pt;border-left:solid windowtext 1pt;border-bottom:solid windowtext 1pt;" +
                        "border-right:solid windowtext 1pt;width:2cm'>";
                    sRes += _lst1.Row[i].Col[4];
                    sRes += "</td>";
                    sRes += "<td style='border-top:solid windowtext 1pt;border-left:solid windowtext 1pt;border-bottom:solid windowtext 1pt;" +
                        "border-right:solid windowtext 1pt;width:4cm'>";
                    sRes += _lst1.Row[i].Col[5];
                    sRes += "</td> </tr>";
                }
                _file.ReplaceBookMark("[1]", sRes);
            }

            #endregion
            // These three replacements run even when all lists are null. Calling ToString on a
            // null argument throws NullReferenceException before the file is returned.
            _file.ReplaceBookMark("[KN]", aKn.ToString());
            _file.ReplaceBookMark("[SQ]", aSQ.ToString());
            _file.ReplaceBookMark("[KI]", _ki.ToString());
            return _file;
        }

        /// <summary>
        /// Dispatches on the simple name of T. With HTMLFile it returns the filled template, or
        /// null when the file is missing. Any other T gets a boxed true, so T must be bool or
        /// object or the cast throws InvalidCastException.
        /// </summary>
        public T DOCX_PrintAbrisDataMP<T>(DocX document, ALLObjectInfoItem[] arrObjSel, CheckedListBox _cb, ZUSostavMP _mp, int FistPageNum, bool markbeg, bool markend)
        {
            Reliz_NMP _reliz = new Reliz_NMP();
            if (typeof(T).Name == "HTMLFile")//Если сохраняем в HTML
            {
                // The template path is built from _basepath, and the page number goes in as text
                // to fill the [Лист] bookmark.
                object File1 = HTML_Abris_NMP(_basepath + @"\HTML\15. Абрисы узловых точек.html", FistPageNum.ToString());
                return (T)File1;
            }
            else
            {
                DOCX_Abris_NMP(document, _reliz, markbeg, markend);
                // Boxing true into an object lets the generic cast compile. It succeeds at run
                // time only when T can hold a bool.
                object _result = true;
                return (T)_result;
            }
        }

        /// <summary>
        /// Печать абриса
        /// </summary>
        /// <param name="aFileName"></param>
        /// <param name="n_page"></param>
        /// <returns></returns>
        public HTMLFile HTML_Abris_NMP(string aFileName, string n_page)
        {
            if (!System.IO.File.Exists(aFileName))
            {
                MessageBox.Show("Файл " + aFileName + " не существует.", "Проверка", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                return null;
            }

            HTMLFile _file = new HTMLFile();
            _file.New();
            _file.OpenHTML(aFileName);

            // [Лист] is the only bookmark this template gets, so the page number is the only value
            // taken from the caller.
            _file.ReplaceBookMark("[Лист]", n_page);
            return _file;
        }
        /// <summary>
        /// Appends a right-aligned table of three rows and three columns to the document: a
        /// bordered title row, a bordered blank row below it, and a thin last row. The closing
        /// bookmark is added only when markend is true.
        /// </summary>
        public void DOCX_Abris_NMP(DocX document, Reliz_NMP aReliz, bool markbeg, bool markend)
        {
            int rows = 3;
            Novacode.Table _t = document.AddTable(rows, 3);
            _t.Alignment = Alignment.right;
            _t.Design = TableDesign.TableNormal;
            _t.AutoFit = AutoFit.ColumnWidth;
            // Formatting is applied to the table returned by InsertTable, which is the one placed
            // in the document, not to the template table _t.
            Novacode.Table _tbl = document.InsertTable(_t);

            for (int r = 0; r < rows; r++)
            {
                // Each row is kept on one page. The two wide columns are four times the first
                // (302.36 / 75.59 = 4).
                _tbl.Rows[r].BreakAcrossPages = false;
                _tbl.Rows[r].Cells[0].Width = 75.5905532836914d;
                _tbl.Rows[r].Cells[1].Width = 302.3622131347656d;
                _tbl.Rows[r].Cells[2].Width = 302.3622131347656d;
            }
            // Only the last row (index rows - 1 = 2) gets a fixed small height. No text is written
            // to it.
            _tbl.Rows[rows - 1].Height = 3.7795276641845703d;




            // MergeCellsEmpty(0, 2) joins cells 0 to 2 into cell 0, which is why all later text,
            // borders and alignment are set only on Cells[0].
            _tbl.Rows[0].MergeCellsEmpty(0, 2);
            // The chained calls style the run appended to the merged cell's first paragraph, and
            // the final assignment centres that paragraph.
            System.Linq.Enumerable.First<Paragraph>(_tbl.Rows[0].Cells[0].Paragraphs).Append("Абрисы узловых и поворотных точек")
                   .Font(new FontFamily("Times New Roman")).FontSize(12).Bold().Alignment = Alignment.center;

            _tbl.Rows[0].Cells[0].SetBorder(TableCellBorderType.Right, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            _tbl.Rows[0].Cells[0].SetBorder(TableCellBorderType.Left, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            _tbl.Rows[0].Cells[0].SetBorder(TableCellBorderType.Top, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            _tbl.Rows[0].Cells[0].SetBorder(TableCellBorderType.Bottom, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            _tbl.Rows[0].Cells[0].VerticalAlignment = VerticalAlignment.Center;

            _tbl.Rows[1].MergeCellsEmpty(0, 2);
            // The space and newline give the second row some height, leaving a framed area under
            // the title.
            System.Linq.Enumerable.First<Paragraph>(_tbl.Rows[1].Cells[0].Paragraphs).Append(" " + Environment.NewLine).
                   Font(new FontFamily("Times New Roman")).FontSize(12).Bold().Alignment = Alignment.left;
            _tbl.Rows[1].Cells[0].SetBorder(TableCellBorderType.Right, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            _tbl.Rows[1].Cells[0].SetBorder(TableCellBorderType.Left, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            _tbl.Rows[1].Cells[0].SetBorder(TableCellBorderType.Top, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            _tbl.Rows[1].Cells[0].SetBorder(TableCellBorderType.Bottom, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            _tbl.Rows[1].Cells[0].VerticalAlignment = VerticalAlignment.Center;
            // The bookmark is attached to the blank row's paragraph, so it marks the end of this
            // block.
            if (markend) System.Linq.Enumerable.First<Paragraph>(_tbl.Rows[1].Cells[0].Paragraphs).AppendBookmark("_TOREF$END$00015");
        }

        /// <summary>
        /// When GetFullKNParam returns false and the number has more than three colon-separated
        /// parts, the first three parts are dropped and each remaining part keeps a leading colon.
        /// For example, "a:b:c:12" becomes ":12" and "a:b:c:1:2" becomes ":1:2". Numbers with three
        /// or fewer parts, or any number when the parameter is true, come back unchanged.
        /// </summary>
        public string GetKN(string _kn)
        {
            string s = _kn;
            bool bOMIT = GetFullKNParam();
            if (!bOMIT)
            {
                string[] sKD = _kn.Split(':');
                s = _kn;
                if (sKD.Length > 3)
                {
                    s = string.Empty;
                    for (int i = 3; i < sKD.Length; i++)
                    {
                        s += ":" + sKD[i];
                    }
                }
            }
            return s;
        }
        /// <summary>
        /// Получить цвет
        /// </summary>
        /// <param name="_color"></param>
        /// <param name="_default"></param>
        /// <returns></returns>
        private Color GetColorFromParam(string _color, Color _default)
        {
            // The non-short-circuit & still cannot throw on null, because both tests only compare
            // references and values. Null or empty gives the default. Otherwise the text is read
            // as a signed ARGB integer, so "-16777216" gives opaque black, and non-numeric text
            // throws FormatException.
            if ((_color != string.Empty) & (_color != null)) return Color.FromArgb(Convert.ToInt32(_color));
            else return _default;
        }
        /// <summary>
        /// Получить индекс
        /// </summary>
        /// <param name="_param"></param>
        /// <param name="_default"></param>
        /// <returns></returns>
        private int GetIndexFromParam(string _param, int _default)
        {
            // Null or empty returns the default, and any other text must parse as an Int32 or
            // Convert throws.
            if ((_param != string.Empty) & (_param != null)) return Convert.ToInt32(_param);
            else return _default;
        }
        /// <summary>
        /// Получить тип линии
        /// </summary>
        /// <param name="_param"></param>
        /// <param name="_default"></param>
        /// <returns></returns>
        private int GetTypeLineFromParam(string _param, int _default)
        {
            // The stored code maps to one of two line types: "0" gives 1 and any other number
            // gives 2.
            if ((_param != string.Empty) & (_param != null))
            {
                if (Convert.ToInt32(_param) == 0) return 1;
                else return 2;
            }
            else return _default;
        }
        /// <summary>
        /// Получить тип кружка
        /// </summary>
        /// <param name="_param"></param>
        /// <param name="_default"></param>
        /// <returns></returns>
        private int GetTypePointFromParam(string _param, int _default)
        {
            // "0" gives point type 6 and any other number gives 9. Null or empty falls back to the
            // default.
            if ((_param != string.Empty) & (_param != null))
            {
                if (Convert.ToInt32(_param) == 0) return 6;
                else return 9;
            }
            else return _default;
        }

        /// <summary>
        /// Родительский объект
        /// </summary>
        /// <param name="cadnum"></param>
        /// <param name="arrObj"></param>
        /// <returns></returns>
        private Boolean IsParentObj(string cadnum, ALLObjectInfoItem[] arrObj)
        {
            // Returns true when cadnum equals any entry in any object's zuPrevNumbers. The loops
            // keep scanning after a match, and an empty array gives false.
            Boolean _t = false;
            foreach (ALLObjectInfoItem _o in arrObj)
            {
                string[] _cn = _o.zuPrevNumbers.ToArray();
                foreach (string _c in _cn)
                {
                    if (_c == cadnum) _t = true;
                }
            }
            return _t;
        }
        /// <summary>
        /// Returns true only if every point of every object has one of the two listed method codes.
        /// A single other code makes it false. Empty input, or objects with no points, gives true.
        /// </summary>
        public Boolean UseAnalitik(ALLObjectInfoItem[] objs)
        {
            Boolean isAn = true;
            foreach (ALLObjectInfoItem _o in objs)
            {
                geomPointItem[] _points = geomPointItem.GetObjectPoints(_o.Id, true);
                foreach (geomPointItem point in _points)
                {
                    if ((point.pntMethod != "692006000000") & (point.pntMethod != "692003000000"))
                    {
                        isAn = false;
                    }
                }
            }
            return isAn;
        }
    }
}
