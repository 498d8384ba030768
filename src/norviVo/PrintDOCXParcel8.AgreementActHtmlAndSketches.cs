/*
 * Fills output for a parcel document in two forms: HTML templates whose bracketed placeholders are
 * replaced with text or generated table rows, and a DOCX table built with the Novacode DocX
 * library. DOCX_PrintAbrisDataMP chooses the form from the generic type argument. For HTMLFile it
 * loads a template and writes the page number into it. Otherwise it appends a three-row table to
 * the given document and returns true. The private helpers parse optional string settings into
 * colors, indexes, line types and point types, falling back to a default when the string is null
 * or empty.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Novacode;


namespace norviVo
{
    public partial class PrintDOCXParcel8
    {
        /// <summary>
        /// Opens the template and fills the [3], [2] and [1] placeholders with table rows built
        /// from _lst3, _lst2 and _lst1, then fills [KN], [SQ] and [KI]. All three row layouts add
        /// up to six table columns, so they line up when shown together. If a list is null, its
        /// placeholder is never passed to ReplaceBookMark.
        /// </summary>
        public HTMLFile HTML_ActZuStateLine_NMP(string aFileName, string aKn, string aSQ, string _ki, ListTable _lst1, ListTable _lst2, ListTable _lst3, int nPage)
        {
            // A missing template shows an error box and returns null, so callers must check the
            // result before using it.
            if (!File.Exists(aFileName))
            {
                MessageBox.Show("Файл " + aFileName + " не существует.", "Проверка", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return null;
            }
            HTMLFile m_DOCF = new HTMLFile();
            m_DOCF.New();
            m_DOCF.OpenHTML(aFileName);
            String ts = "";

            ts = string.Empty;
            // An empty but non-null list still replaces [3], with an empty string, which removes
            // the placeholder from the output.
            if (_lst3 != null)
            {
                ts = string.Empty;
                for (int j = 0; j < _lst3.Row.Count; j++)
                {
                    ts += "<tr>";
                    ts += "<td style='border-top:solid windowtext 1pt;border-left:solid windowtext 1pt;border-bottom:solid windowtext 1pt;border-right:solid windowtext 1pt;width:2.5cm'>";
                    ts += _lst3.Row[j].Col[0];
                    ts += "</td><td style='border-top:solid windowtext 1pt;border-left:solid windowtext 1pt;border-bottom:solid windowtext 1pt;border-right:solid windowtext 1pt;width:3cm'>";
                    ts += _lst3.Row[j].Col[1];
                    ts += "</td><td style='border-top:solid windowtext 1pt;border-left:solid windowtext 1pt;border-bottom:solid windowtext 1pt;border-right:solid windowtext 1pt;width:5cm'>";
                    ts += _lst3.Row[j].Col[2];
                    // The last cell spans three columns, so these four cells cover six columns
                    // (1+1+1+3), the same width as the six-cell rows built for [1].
                    ts += "</td><td colspan=\"3\" style='border-top:solid windowtext 1pt;border-left:solid windowtext 1pt;border-bottom:solid windowtext 1pt;border-right:solid windowtext 1pt'>";
                    ts += _lst3.Row[j].Col[3];
                    ts += "</td> </tr>";
                }
                m_DOCF.ReplaceBookMark("[3]", ts);
            }

            if (_lst2 != null)
            {
                ts = string.Empty;
                for (int j = 0; j < _lst2.Row.Count; j++)
                {
                    ts += "<tr>";
                    ts += "<td style='border-top:solid windowtext 1pt;border-left:solid windowtext 1pt;border-bottom:solid windowtext 1pt;border-right:solid windowtext 1pt;width:2.5cm'>";
                    ts += _lst2.Row[j].Col[0];
                    ts += "</td><td style='border-top:solid windowtext 1pt;border-left:solid windowtext 1pt;border-bottom:solid windowtext 1pt;border-right:solid windowtext 1pt;width:3cm'>";
                    ts += _lst2.Row[j].Col[1];
                    // This row has only three values, so the third cell spans four columns (1+1+4)
                    // to reach the same six-column width.
                    ts += "</td><td colspan=\"4\" style='border-top:solid windowtext 1pt;border-left:solid windowtext 1pt;border-bottom:solid windowtext 1pt;border-right:solid windowtext 1pt'>";
                    ts += _lst2.Row[j].Col[2];
                    ts += "</td> </tr>";
                }
                m_DOCF.ReplaceBookMark("[2]", ts);
            }
            if (_lst1 != null)
            {
                ts = string.Empty;
                // Each row reads Col[0] through Col[5], so every row in _lst1 needs at least six
                // values.
                for (int j = 0; j < _lst1.Row.Count; j++)
                {
                    ts += "<tr>";
                    ts += "<td style='border-top:solid windowtext 1pt;border-left:solid windowtext 1pt;border-bottom:solid windowtext 1pt;border-right:solid windowtext 1pt;width:2.5cm'>";
                    ts += _lst1.Row[j].Col[0];
                    ts += "</td><td style='border-top:solid windowtext 1pt;border-left:solid windowtext 1pt;border-bottom:solid windowtext 1pt;border-right:solid windowtext 1pt;width:3cm'>";
                    ts += _lst1.Row[j].Col[1];
                    ts += "</td><td style='border-top:solid windowtext 1pt;border-left:solid windowtext 1pt;border-bottom:solid windowtext 1pt;border-right:solid windowtext 1pt;width:5cm'>";
                    ts += _lst1.Row[j].Col[2];
                    // This fourth cell has no width style, so it takes up the space the
                    // fixed-width columns leave over.
                    ts += "</td><td style='border-top:solid windowtext 1pt;border-left:solid windowtext 1pt;border-bottom:solid windowtext 1pt;border-right:solid windowtext 1pt'>";
                    ts += _lst1.Row[j].Col[3];
                    ts += "</td><td style='border-top:solid windowtext 1pt;border-left:solid windowtext 1pt;border-bottom:solid windowtext 1pt;border-right:solid windowtext 1pt;width:2cm'>";
                    ts += _lst1.Row[j].Col[4];
                    ts += "</td><td style='border-top:solid windowtext 1pt;border-left:solid windowtext 1pt;border-bottom:solid windowtext 1pt;border-right:solid windowtext 1pt;width:4cm'>";
                    ts += _lst1.Row[j].Col[5];
                    ts += "</td> </tr>";
                }
                m_DOCF.ReplaceBookMark("[1]", ts);
            }
            // ToString is called on aKn, aSQ and _ki, so none of these three arguments may be
            // null.
            m_DOCF.ReplaceBookMark("[KN]", aKn.ToString());
            m_DOCF.ReplaceBookMark("[SQ]", aSQ.ToString());
            m_DOCF.ReplaceBookMark("[KI]", _ki.ToString());

            return m_DOCF;
        }
        /// <summary>
        /// Picks the output form by the name of T. For HTMLFile it returns the filled abris
        /// template, which may be null. For any other T it writes the table into document and
        /// returns a boxed true. In that case T must be bool or object, or the cast throws
        /// InvalidCastException.
        /// </summary>
        public T DOCX_PrintAbrisDataMP<T>(DocX document, kiCommonType.ALLObjectInfoItem[] arrObjSel, CheckedListBox _cb, kiCommonType.ZUSostavMP _mp, int FistPageNum, Boolean markbeg, Boolean markend)
        {
            Reliz_NMP aReliz = new Reliz_NMP();

            if (typeof(T).Name == "HTMLFile")
            {
                // The template path is _basepath plus the HTML subfolder. FistPageNum is written
                // as text into the [Лист] placeholder.
                object _HTML = HTML_Abris_NMP(_basepath + "\\HTML\\15. Абрисы узловых точек.html", FistPageNum.ToString());
                return (T)_HTML;
            }

            DOCX_Abris_NMP(document, aReliz, markbeg, markend);

            // The value is boxed before the cast, because a bool cannot be cast directly to an
            // unconstrained T.
            object _Result = true;
            return (T)_Result;
        }

        /// <summary>
        /// Same missing-file handling as the other HTML template method. Only the [Лист]
        /// placeholder is replaced here.
        /// </summary>
        public HTMLFile HTML_Abris_NMP(string aFileName, string n_page)
        {
            if (!File.Exists(aFileName))
            {
                MessageBox.Show("Файл " + aFileName + " не существует.", "Проверка", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return null;
            }
            HTMLFile m_DOCF = new HTMLFile();
            m_DOCF.New();
            m_DOCF.OpenHTML(aFileName);
            m_DOCF.ReplaceBookMark("[Лист]", n_page);
            return m_DOCF;
        }

        /// <summary>
        /// Builds a right-aligned 3×3 table. Rows 0 and 1 are each merged into one bordered cell:
        /// row 0 holds the bold, centred title and row 1 a blank bold line. Row 2 is set to a small
        /// height. Of the two flags, only markend is read, and it adds an end bookmark.
        /// </summary>
        public void DOCX_Abris_NMP(DocX document, Reliz_NMP aReliz, Boolean markbeg, Boolean markend)
        {
            int nRow = 3;
            Novacode.Table t = document.AddTable(nRow, 3);
            t.Alignment = Alignment.right;
            t.Design = TableDesign.TableNormal;
            t.AutoFit = AutoFit.ColumnWidth;

            // Every later change goes through newt, the table returned by InsertTable, not the
            // template t.
            Novacode.Table newt = document.InsertTable(t);

            for (int i = 0; i < nRow; i++)
            {
                // Stops each row from splitting across a page break, so the title stays whole.
                newt.Rows[i].BreakAcrossPages = false;
            }
            for (int i = 0; i < nRow; i++)
            {
                // Column widths are 75.59 + 302.36 + 302.36 = 680.31 in total. Column 0 is narrow
                // and columns 1 and 2 are equal.
                newt.Rows[i].Cells[0].Width = 75.5905532836914;
                newt.Rows[i].Cells[1].Width = 302.36221313476562;
                newt.Rows[i].Cells[2].Width = 302.36221313476562;
            }
            newt.Rows[nRow - 1].Height = 3.7795276641845703;

            // Merges cells 0 to 2 of the row into one, so Cells[0] below refers to the merged cell
            // spanning the full width.
            newt.Rows[0].MergeCellsEmpty(0, 2);
            newt.Rows[0].Cells[0].Paragraphs.First().Append("Абрисы узловых и поворотных точек").Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(12).Bold().Alignment = Alignment.center;
            // Borders are set on each of the merged cell's four sides one by one.
            newt.Rows[0].Cells[0].SetBorder(TableCellBorderType.Right, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
            newt.Rows[0].Cells[0].SetBorder(TableCellBorderType.Left, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
            newt.Rows[0].Cells[0].SetBorder(TableCellBorderType.Top, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
            newt.Rows[0].Cells[0].SetBorder(TableCellBorderType.Bottom, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
            newt.Rows[0].Cells[0].VerticalAlignment = VerticalAlignment.Center;

            newt.Rows[1].MergeCellsEmpty(0, 2);
            newt.Rows[1].Cells[0].Paragraphs.First().Append(" " + Environment.NewLine).Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(12).Bold().Alignment = Alignment.left;
            newt.Rows[1].Cells[0].SetBorder(TableCellBorderType.Right, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
            newt.Rows[1].Cells[0].SetBorder(TableCellBorderType.Left, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
            newt.Rows[1].Cells[0].SetBorder(TableCellBorderType.Top, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
            newt.Rows[1].Cells[0].SetBorder(TableCellBorderType.Bottom, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
            newt.Rows[1].Cells[0].VerticalAlignment = VerticalAlignment.Center;
            // The bookmark name is fixed. It is added to row 1 only when markend is true.
            if (markend)
                newt.Rows[1].Cells[0].Paragraphs.First().AppendBookmark("_TOREF$END$00015");
        }
        /// <summary>
        /// When GetFullKNParam returns false and the number has more than three colon-separated
        /// parts, the first three parts are dropped. The rest is rejoined with a leading colon, so
        /// "a:b:c:d:e" becomes ":d:e". Numbers with three or fewer parts, and any number when the
        /// setting is true, come back unchanged.
        /// </summary>
        public string GetKN(string _kn)
        {
            string ret = _kn;
            Boolean _Full = GetFullKNParam();
            if (_Full == false)
            {
                string[] _knParts = _kn.Split(':');
                ret = _kn;
                if (_knParts.Length > 3)
                {
                    ret = string.Empty;
                    for (int i = 3; i < _knParts.Length; i++)
                    {
                        ret = ret + ":" + _knParts[i];
                    }
                }
            }
            return ret;
        }

        /// <summary>
        /// The setting must be a decimal integer holding an ARGB value. Text that is not a number
        /// makes Convert.ToInt32 throw FormatException.
        /// </summary>
        private System.Drawing.Color GetColorFromParam(string _color, System.Drawing.Color _default)
        {
            if (_color != string.Empty && _color != null)
                return System.Drawing.Color.FromArgb(Convert.ToInt32(_color)); 
            else
                return _default;

        }
        /// <summary>
        /// A non-empty setting is parsed as a decimal integer. Text that is not a number throws
        /// FormatException.
        /// </summary>
        private int GetIndexFromParam(string _param, int _default)
        {
            if (_param != string.Empty && _param != null)
                return Convert.ToInt32(_param);
            else
                return _default;
        }
        /// <summary>
        /// "0" maps to BREAK_LINE and any other integer to BEND_LINE. A null or empty setting
        /// returns _default unchanged.
        /// </summary>
        private int GetTypeLineFromParam(string _param, int _default)
        {
            if (_param != string.Empty && _param != null)
            {
                if (Convert.ToInt32(_param) == 0)
                    return (int)osnumLineType.BREAK_LINE;
                else
                    return (int)osnumLineType.BEND_LINE;
            }
            else
                return _default;
        }
        /// <summary>
        /// "0" maps to DefPoint and any other integer to OrdinaryMDT. A null or empty setting
        /// returns _default.
        /// </summary>
        private int GetTypePointFromParam(string _param, int _default)
        {
            if (_param != string.Empty && _param != null)
            {
                if (Convert.ToInt32(_param) == 0)
                    return (int)kiCommonType.osnumMarkerType.DefPoint;
                else
                    return (int)kiCommonType.osnumMarkerType.OrdinaryMDT;
            }
            else
                return _default;
        }
        /// <summary>
        /// True if any object lists this vellenixl number among its previous numbers, i.e. it was
        /// formed from the given parcel. The scan does not stop at the first match.
        /// </summary>
        private Boolean IsParentObj(string cadnum, kiCommonType.ALLObjectInfoItem[] arrObj)
        {
            Boolean _flag = false;
            foreach (kiCommonType.ALLObjectInfoItem obj in arrObj)
            {
                // The match is an exact, case-sensitive string comparison against each previous
                // number of the object.
                string [] zuPrevCad=obj.zuPrevNumbers.ToArray();
                foreach (string c in zuPrevCad)
                {
                    if(c == cadnum)
                        _flag = true;
                }
            }
            return _flag;
        }
        /// <summary>
        /// Returns true only if every point of every object has one of the two listed method codes.
        /// An empty object array, or objects with no points, give true. The loops do not stop early
        /// once a non-matching point is found.
        /// </summary>
        public Boolean UseAnalitik(kiCommonType.ALLObjectInfoItem[] objs)
        {
            Boolean _use = true;

            foreach (kiCommonType.ALLObjectInfoItem obj in objs)
            {
                // Points are fetched per object by its Id, passing true as the second argument.
                aldeLia.geomPointItem[] gpoints = aldeLia.geomPointItem.GetObjectPoints(obj.Id, true);
                foreach (aldeLia.geomPointItem p in gpoints)
                {
                    // The non-short-circuit & gives the same result as && here, because both sides
                    // are plain string comparisons.
                    if (p.pntMethod != "692006000000" & p.pntMethod != "692003000000")
                    {
                        _use = false;
                    }
                }
            }
            return _use;
        }
    }

}
