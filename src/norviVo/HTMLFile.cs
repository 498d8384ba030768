/*
 * Builds HTML documents as an ordered list of text fragments that can be added, merged with other
 * instances, searched and replaced, and written out as a Windows-1251 HTML file. Pages are joined
 * by a section-break line. SaveHTML drops that line when it is the final fragment, so no empty
 * page trails the output. Normalized reparses the accumulated markup as one table: it extracts the
 * opening table tag, the leading caption rows and each remaining row. It then splits the rows into
 * pages, saving growing trial tables to temporary files and asking PreviewHTML for each one's
 * height, and CountPage afterwards reports how many pages it produced.
 */
namespace norviVo
{
    using System;
    using System.Collections.Generic;

    public class HTMLFile
    {
        #region members declaration

        /// <summary>
        /// Fragments in output order. SaveHTML writes each entry as one line, while Normalized
        /// joins them with no separator.
        /// </summary>
        private List<string> _source;

        /// <summary>
        /// Table rows, each running from "&lt;tr" through its "&lt;/tr&gt;", filled by Normalized
        /// with the caption rows already removed.
        /// </summary>
        private List<string> _tr;

        /// <summary>
        /// Markup of the first countrowcaption rows, repeated at the top of every page; any "$" in
        /// it becomes the page number.
        /// </summary>
        private string _caption;
        
        /// <summary>
        /// Opening table tag with its attributes, prefixed to every page; if the markup holds
        /// several table tags, the last one found is kept.
        /// </summary>
        private string _table;

        /// <summary>
        /// Starts at 1, but Normalized resets it to 0 and adds one per emitted page, so afterwards
        /// it equals the page count.
        /// </summary>
        private int _countpage = 1;
        #endregion

        #region constructors declaration
        
        public HTMLFile()
        {
            this._source = new List<string>();
            this._source.Clear();
            this._countpage = 1;
        }

        #endregion

        #region methods declaration

        public void New()
        {
            this._source.Clear();
        }

        public void Add(string _s)
        {
            this._source.Add(_s);
        }

        /// <summary>
        /// Appends every fragment of the other instance, then a page break when prbreak is true;
        /// for null it changes nothing and returns false.
        /// </summary>
        public bool AddPage(HTMLFile _s, bool prbreak)
        {
            if (_s != null)
            {
                foreach (string ss in _s.Source)
                {
                    this._source.Add(ss);
                }

                this.AddNewPage(prbreak);

                return true;
            }

            return false;
        }

        /// <summary>
        /// Like the two-argument overload, but passing end as true adds no break, so the last
        /// appended page does not end the document with one.
        /// </summary>
        public bool AddPage(HTMLFile _s, bool end, bool prbreak)
        {
            if (_s != null)
            {
                foreach (string ss in _s.Source)
                {
                    this._source.Add(ss);
                }

                if (!end)
                {
                    this.AddNewPage(prbreak);    
                }
                
                return true;
            }

            return false;
        }

        /// <summary>
        /// Prepends rather than appends: the current fragments are copied aside, replaced by those
        /// of _s plus an optional break, then restored after them. Example: this holds [B], _s
        /// holds [A], prbreak true gives [A, break, B].
        /// </summary>
        public void AddPageFirst(HTMLFile _s, bool prbreak)
        {
            List<string> old = new List<string>();
            old.Clear();
            foreach (string ss in this.Source)
            {
                old.Add(ss);
            }

            this._source.Clear();
            foreach (string ss in _s.Source)
            {
                this._source.Add(ss);
            }

            this.AddNewPage(prbreak);

            foreach (string ss in old)
            {
                this._source.Add(ss);
            }
        }

        /// <summary>
        /// Concatenates count characters starting at start; the whole range must lie inside the
        /// list or the indexer throws. A count of 0 returns an empty string.
        /// </summary>
        public string Substring(List<char> tt, int start, int count)
        {
            string res = string.Empty;

            for (int i = start; i < start + count; i++)
            {
                res = res + tt[i].ToString();
            }

            return res;
        }

        /// <summary>
        /// Overwrites each match with the same number of spaces instead of deleting it, so the list
        /// length and every later position stay unchanged.
        /// </summary>
        public void ReMoveText(List<char> tt, string text)
        {
            for (int i = 0; i < tt.Count - text.Length; i++)
            {
                if (this.Substring(tt, i, text.Length) == text)
                {
                    for (int j = i; j < i + text.Length; j++)
                    {
                        tt[j] = ' ';
                    }
                }
            }
        }

		/// <summary>
		/// Rebuilds _source as paginated table pages. Expects _source to hold one table whose first
		/// countrowcaption rows form the caption; _firstpage is the number printed on the first
		/// page.
		/// </summary>
		public void Normalized(int countrowcaption, int _firstpage, string dir)
        {
            List<char> tt = new List<char>();
            _caption = string.Empty;
            _table = string.Empty;
            this._tr = new List<string>();
            this._tr.Clear();

            // Fragments are concatenated with no line breaks, so a tag split across two fragments
            // still matches.
            for (int i = 0; i < _source.Count; i++)
            {
                tt.AddRange(_source[i].ToCharArray());
            }

            int start = -1;
            int finish = -1;
            int rowcount = 0;
            int heighttable = 0;

            if (countrowcaption > 0)
            {
                // The caption spans from the first "<tr" to just past the countrowcaption-th
                // "</tr>". Example: with 2 and three rows, it ends right after row 2's closing
                // tag.
                for (int i = 0; i < tt.Count - 5; i++)
                {
                    if (this.Substring(tt, i, 3) == "<tr" & start == -1)
                    {
                        start = i;
                    }

                    if (this.Substring(tt, i, 5) == "</tr>")
                    {
                        rowcount++;
                    }

                    if (this.Substring(tt, i, 5) == "</tr>" & rowcount == countrowcaption)
                    {
                        finish = i + 5;
                    }
                }

                this._caption = this.Substring(tt, start, finish - start);
            }

            start = -1;
            finish = -1;
            rowcount = 0;

            // A "<ta" marks the start of a table tag. When the next ">" is reached, the whole tag
            // goes into _table and is cut out of tt, leaving only rows and their content.
            for (int i = 0; i < tt.Count - 5; i++)
            {
                string s1 = this.Substring(tt, i, 3);

                if (s1 == "<ta" & start == -1)
                {
                    start = i;
                }

                if (this.Substring(tt, i, 1) == ">" & start != -1)
                {
                    finish = i + 1;
                    this._table = this.Substring(tt, start, finish - start);
                    tt.RemoveRange(start, finish - start);
                    start = -1;
                }
            }

            // Closing table tags are blanked here; each page appends its own "</table>" when it is
            // assembled.
            this.ReMoveText(tt, "</table>");

            start = -1;
            finish = -1;
            rowcount = 0;

            // On the first "</tr>" after a "<tr", that row is stored and cut out of tt. Setting i
            // to -1 then restarts the scan on the shortened text, so _tr keeps document order.
            for (int i = 0; i < tt.Count - 5; i++)
            {
                if (this.Substring(tt, i, 3) == "<tr" & start == -1)
                {
                    start = i;
                }

                if (this.Substring(tt, i, 5) == "</tr>")
                {
                    rowcount++;
                }

                if (this.Substring(tt, i, 5) == "</tr>" & rowcount == 1)
                {
                    finish = i + 5;
                    this._tr.Add(this.Substring(tt, start, finish - start));
                    tt.RemoveRange(start, finish - start);
                    start = -1;
                    rowcount = 0;
                    i = -1;
                }
            }

            // The first countrowcaption rows are the ones already held in _caption, so they are
            // dropped to avoid printing them twice per page.
            for (int i = 0; i < countrowcaption; i++)
            {
                this._tr.RemoveAt(0);
            }

            this._source.Clear();

            HTMLFile html = new HTMLFile();

            // code holds the rows of the page being filled, page the assembled markup of a
            // finished page, codeprprprprpr the closing row with its border changed, and account
            // the row just before the one that overflowed.
            string code = string.Empty;
            string codepr = string.Empty;
            string codeprpr = string.Empty;
            string codeprprpr = string.Empty;
            string codeprprprpr = string.Empty;
            string codeprprprprpr = string.Empty;
            string page = string.Empty;
            string codeprprprprprpr = string.Empty;
            string codeadd = string.Empty;
            string account = string.Empty;

            // Trial tables are written to a tmphtml folder below this directory, one file per row
            // index.
            string dirtmphtml = garveRo.MI.GetMapDirDefaultLocal();
            if (!System.IO.Directory.Exists(dirtmphtml + "tmphtml"))
            {
                System.IO.Directory.CreateDirectory(dirtmphtml + "\\" + "tmphtml");
            }
            
            _countpage = 0;
            for (int i = 0; i < _tr.Count; i++)
            {
                PreviewHTML preview = new PreviewHTML();

                // After this shift, codeadd holds the rows before row i, codepr those before i-1,
                // codeprpr those before i-2, codeprprpr those before i-3 and codeprprprpr those
                // before i-4. This lets a page close a few rows earlier than the row that
                // overflowed.
                codeprprprpr = codeprprpr;
                codeprprpr = codeprpr;
                codeprpr = codepr;
                codepr = codeadd;
                codeadd = code;
                code = code + _tr[i] + "\r";

                // Each trial file holds the table tag, caption and every row of the current page
                // up to and including row i, so its height shows whether row i still fits.
                html.New();
                html.Add(_table + this._caption + code + "</table>");
                html.SaveHTML(dirtmphtml + "tmphtml\\temp" + i.ToString() + ".html", "11", false);
                heighttable = preview.HeightTable(dirtmphtml + "tmphtml\\temp" + i.ToString() + ".html");
                
                // Above 1080, row i does not fit, so the page is closed before it. Which rows
                // carry over depends on markers, so that rows belonging together stay on the same
                // page.
                if (heighttable > 1080)
                {
                    codeprprprprprpr = _tr[i];
                    account = _tr[i - 1];

                    // Row i carries the marker, so three rows move: the page ends at row i-3
                    // (codeprprpr plus that row), and the next page starts with rows i-2, i-1 and
                    // i.
                    if (codeprprprprprpr.Contains("<b>1</b>"))
                    {
                        codeprprprprpr = _tr[i - 3];
                        // The closing row's bottom border, whether none or solid 1pt, becomes a
                        // double 2pt line to mark the page end; other border styles are left as
                        // they are.
                        codeprprprprpr = codeprprprprpr.Replace("border-bottom:none", "border-bottom:double windowtext 2.0pt");
                        codeprprprprpr = codeprprprprpr.Replace("border-bottom:solid windowtext 1.0pt", "border-bottom:double windowtext 2.0pt");
                        codeprprprprpr = codeprprprprpr.Replace("border-bottom:solid windowtext 1pt", "border-bottom:double windowtext 2.0pt");
                        
                        // "$" in the caption becomes _firstpage + _countpage, e.g. first page 5
                        // with two pages already closed prints 7. A section-break line ends the
                        // page.
                        page = _table + this._caption.Replace("$", (_firstpage + _countpage).ToString()) + codeprprpr + codeprprprprpr + "</table>" + "\r" +
                            ("<br clear=all style='page-break-after:always;mso-break-type:section-break'>");
                        this._source.Add(page);

                        // The next page starts with the carried-over rows.
                        code = _tr[i - 2] + "\r" + _tr[i - 1] + "\r" + _tr[i] + "\r";
                    }
                    else if (account.Contains("<b>1</b>"))
                    {
                        // Row i-1 carries the marker, so four rows move: the page ends at row i-4
                        // (codeprprprpr plus that row), and the next page starts at row i-3.
                        codeprprprprpr = _tr[i - 4];
                        codeprprprprpr = codeprprprprpr.Replace("border-bottom:none", "border-bottom:double windowtext 2.0pt");
                        codeprprprprpr = codeprprprprpr.Replace("border-bottom:solid windowtext 1.0pt", "border-bottom:double windowtext 2.0pt");
                        codeprprprprpr = codeprprprprpr.Replace("border-bottom:solid windowtext 1pt", "border-bottom:double windowtext 2.0pt");
                        
                        page = _table + this._caption.Replace("$", (_firstpage + _countpage).ToString()) + codeprprprpr + codeprprprprpr + "</table>" + "\r" +
                            ("<br clear=all style='page-break-after:always;mso-break-type:section-break'>");
                        this._source.Add(page);

                        code = _tr[i - 3] + "\r" + _tr[i - 2] + "\r" + _tr[i - 1] + "\r" + _tr[i] + "\r";
                    }
                    else if (account.Contains("rowspan"))
                    {
                        // Row i-1 contains a rowspan cell, so it moves together with row i, and
                        // the page ends at row i-2.
                        codeprprprprpr = _tr[i - 2];
                        codeprprprprpr = codeprprprprpr.Replace("border-bottom:none", "border-bottom:double windowtext 2.0pt");
                        codeprprprprpr = codeprprprprpr.Replace("border-bottom:solid windowtext 1.0pt", "border-bottom:double windowtext 2.0pt");
                        codeprprprprpr = codeprprprprpr.Replace("border-bottom:solid windowtext 1pt", "border-bottom:double windowtext 2.0pt");
                        
                        page = _table + this._caption.Replace("$", (_firstpage + _countpage).ToString()) + codeprpr + codeprprprprpr + "</table>" + "\r" +
                            ("<br clear=all style='page-break-after:always;mso-break-type:section-break'>");
                        this._source.Add(page);

                        code = _tr[i - 1] + "\r" + _tr[i] + "\r";
                    }
                    else
                    {
                        // самый обычный просто
                        codeprprprprpr = _tr[i - 1];
                        // Only row i moves, and the page ends with row i-1 taken from codepr.
                        codeprprprprpr = codeprprprprpr.Replace("border-bottom:none", "border-bottom:double windowtext 2.0pt");
                        codeprprprprpr = codeprprprprpr.Replace("border-bottom:solid windowtext 1.0pt", "border-bottom:double windowtext 2.0pt");
                        codeprprprprpr = codeprprprprpr.Replace("border-bottom:solid windowtext 1pt", "border-bottom:double windowtext 2.0pt");

                        page = _table + this._caption.Replace("$", (_firstpage + _countpage).ToString()) + codepr + codeprprprprpr + "</table>" + "\r" +
                            ("<br clear=all style='page-break-after:always;mso-break-type:section-break'>");
                        this._source.Add(page);

                        code = _tr[i] + "\r";
                    }

                    // Counts the page just closed, which also advances the number used for the
                    // next caption.
                    this._countpage++;
                }

                // A new PreviewHTML is created per row and disposed at the end of each iteration.
                preview.Dispose();
                preview = null;
            }
            
            // Whatever rows remain form the last page, without a break, so SaveHTML has nothing to
            // drop.
            page = _table + this._caption.Replace("$", (_firstpage + _countpage).ToString()) + code + "</table>" + "\r";
            this._source.Add(page);
            
            this._countpage++;
        }
        
        /// <summary>
        /// Appends each line of the file to the existing fragments, decoding it as Windows-1251
        /// with byte-order-mark detection turned off. Any exception is swallowed, and lines read
        /// before the failure remain.
        /// </summary>
        public void OpenHTML(string file)
        {
            string filename = file;

            System.IO.StreamReader writer = null; // читаем
            System.Globalization.CultureInfo provider = new System.Globalization.CultureInfo("en-US");

            try
            {
                writer = new System.IO.StreamReader(filename, System.Text.Encoding.GetEncoding(1251), false);

                while (!writer.EndOfStream)
                {
                    string ss = writer.ReadLine();
                    this._source.Add(ss);
                }

                writer.Close();
            }
            catch
            {
            }
        }

        /// <summary>
        /// Returns a new string with carriage returns turned into HTML line breaks, e.g. "a\rb"
        /// becomes "a&lt;br&gt;b".
        /// </summary>
        public string ReplaceEnter(string source)
        {
            return source.Replace("\r", "<br>");
        }

        /// <summary>
        /// Overwrites the file with an html, title and body wrapper around the fragments, in
        /// Windows-1251. It then starts the file with the system's default handler, and any
        /// exception is caught silently.
        /// </summary>
        public void SaveHTML(string file, string title)
        {
            string filename = file;

            System.IO.StreamWriter writer = null;        // пишем
            System.Globalization.CultureInfo provider = new System.Globalization.CultureInfo("en-US");

            try
            {
                writer = new System.IO.StreamWriter(filename, false, System.Text.Encoding.GetEncoding(1251));
                writer.WriteLine("<html>");
                writer.WriteLine("<title>" + title + "</title>");
                writer.WriteLine("<body>");
                
                string writeline = string.Empty;
                for (int i = 0; i < this._source.Count; i++)
                {
                    writeline = this._source[i];
                    // Inline styles that begin with a border get 5pt left and right padding
                    // inserted in front of it.
                    writeline = writeline.Replace("style='border", "style='padding-left: 5pt; padding-right: 5pt; border");
                    // A page break as the final fragment is skipped, so the output has no empty
                    // last page.
                    if (!((i == this._source.Count - 1) & (writeline.Contains("<br clear=all"))))
                    {                        
                        writer.WriteLine(writeline);
                    }

                }

                writer.WriteLine("</body>");
                writer.WriteLine("</html>");

                writer.Close();

                System.Diagnostics.Process.Start(file);
            }
            catch
            {
            }
        }

        /// <summary>
        /// Writes the same output as the two-argument overload but starts no process; Normalized
        /// writes its trial tables this way.
        /// </summary>
        public void SaveHTML(string file, string title, bool open)
        {
            string filename = file;

            System.IO.StreamWriter writer = null;        // пишем
            System.Globalization.CultureInfo provider = new System.Globalization.CultureInfo("en-US");

            try
            {
                writer = new System.IO.StreamWriter(filename, false, System.Text.Encoding.GetEncoding(1251));
                writer.WriteLine("<html>");
                writer.WriteLine("<title>" + title + "</title>");
                writer.WriteLine("<body>");

                string writeline = string.Empty;
                for (int i = 0; i < this._source.Count; i++)
                {
                    writeline = this._source[i];
                    writeline = writeline.Replace("style='border", "style='padding-left: 5pt; padding-right: 5pt; border");
                    if (!((i == this._source.Count - 1) & (writeline.Contains("<br clear=all"))))
                    {
                        writer.WriteLine(writeline);
                    }
                }

                writer.WriteLine("</body>");
                writer.WriteLine("</html>");

                writer.Close();
            }
            catch
            {
            }
        }

        /// <summary>
        /// Replaces every occurrence of the mark in every fragment, in place.
        /// </summary>
        public void ReplaceBookMark(string _mark, string _value)
        {
            for (int i = 0; i < this._source.Count; i++)
            {
                this._source[i] = this._source[i].Replace(_mark, _value);
            }
        }

        /// <summary>
        /// Replaces the mark only in fragments that contain it. With addbookmark, it keeps the mark
        /// alive so that repeated calls add values one after another.
        /// </summary>
        public void ReplaceBookMarkEx(string _mark, string _value, bool addbookmark)
        {
            for (int i = 0; i < this._source.Count; i++)
            {
                if (this._source[i].Contains(_mark))
                {
                    this._source[i] = this._source[i].Replace(_mark, _value);

                    if (addbookmark)
                    {
                        // The mark is reinserted as its own fragment after the replaced one, and i
                        // skips it so this pass does not replace it again. Example: "X#M#" with
                        // value "a" becomes "Xa" followed by "#M#".
                        this._source.Insert(i + 1, _mark);
                        i += 1;
                    }
                }
            }
        }

        /// <summary>
        /// Adds the section-break line; SaveHTML and Normalized's pages use the same markup,
        /// recognised by its "&lt;br clear=all" prefix.
        /// </summary>
        public void AddNewPage(bool prbreak)
        {
            if (prbreak)
                this._source.Add("<br clear=all style='page-break-after:always;mso-break-type:section-break'>");
        }
        #endregion

        #region properties declaration

        /// <summary>
        /// ToArray returns a new array, so changing it does not alter the stored fragments.
        /// </summary>
        public string[] Source
        {
            get { return this._source.ToArray(); }
        }

        /// <summary>
        /// Equals 1 until Normalized runs, then the number of pages it produced.
        /// </summary>
        public int CountPage
        {
            get { return this._countpage; }
        }
        #endregion
    }
}
