/*
 * Holds a four-part number (region, area, block, plot) together with StrPlot, which is the plot
 * part as text, and parses it from strings that may be malformed. ParseNum handles colon-separated
 * forms with three, four and five parts. ParseList splits a comma list and parses each item the
 * same way, and CheckNum only tests whether a string is a well-formed four-part number. Num
 * rebuilds a padded string from the integer fields, and NumBlock derives the block-level number.
 * GetDescNum expands short plot references into full numbers, using the block of a previous
 * number.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace xmlTP7
{
    /// <summary>
    /// Plot-level vellenixl number. Parsing never throws: anything it cannot read gives zeros, with
    /// the raw text kept in StrPlot.
    /// </summary>
    public class eCadNumPlot
    {
        private int _region;
        private int _area;
        private int _block;
        private int _plot;
        /// <summary>
        /// Set only by parsing or by the StrPlot setter; the integer constructors leave it null.
        /// </summary>
        private string _strPlot;


        public eCadNumPlot(int region, int area, int block, int plot)
        {
            Region = region;
            Area = area;
            Block = block;
            Plot = plot;
        }
        public eCadNumPlot(string num)
        {
            ParseNum(num);
        }
        /// <summary>
        /// Region, area and block are copied without the setter checks; only Plot is range-checked.
        /// </summary>
        public eCadNumPlot(eCadNumBlock cnb, int plot)
        {
            _region = cnb.Region;
            _area = cnb.Area;
            _block = cnb.Block;
            Plot = plot;
        }
        #region Parse
        public static eCadNumPlot Parse(string num)
        {
            return new eCadNumPlot(num);
        }
        /// <summary>
        /// Null or empty input gives an empty array. Outer spaces and parentheses of the whole list
        /// are trimmed, then each comma item is parsed on its own, so "(50:27:0001234:15,
        /// 50:27:0001234:16)" yields plots 15 and 16. An item that cannot be read still fills its
        /// slot, as a zero number with its text in StrPlot.
        /// </summary>
        public static eCadNumPlot[] ParseList(string nums)
        {
            if (nums == null)
                return new eCadNumPlot[0];
            if (nums.Length == 0)
                return new eCadNumPlot[0];
            nums = nums.Trim(new char[] { ' ', '(', ')' });
            string[] ss = nums.Split(',');
            eCadNumPlot[] res = new eCadNumPlot[ss.Length];
            for (int i = 0; i < ss.Length; i++)
                res[i] = new eCadNumPlot(ss[i]);
            return res;
        }
        /// <summary>
        /// A null argument fails in Replace, before the try block is entered.
        /// </summary>
        private void ParseNum(string num)
        {
            num = num.Replace(" ", String.Empty).Trim(new char[] { '(', ')' });
            int region, area, block, plot;
            string[] s = num.Split(':');
            // The setters throw on out-of-range values, and the catch resets every field, so a
            // partly assigned number is never left behind. Example: 50:27:1234:12345 sets Region,
            // Area and Block, then Plot throws, and all four end at zero with StrPlot holding the
            // whole text.
            try
            {
                if (s.Length == 4)
                {
                    if (Int32.TryParse(s[0], out region) && Int32.TryParse(s[1], out area) && Int32.TryParse(s[2], out block) && Int32.TryParse(s[3], out plot))
                    {
                        Region = region;
                        Area = area;
                        Block = block;
                        Plot = plot;
                        // StrPlot gets the plot part as written, so 0015 keeps its zeros while
                        // Plot is 15.
                        StrPlot = s[3];
                    }
                    else
                    {
                        Region = 0;
                        Area = 0;
                        Block = 0;
                        Plot = 0;
                        StrPlot = num;
                    }
                }
                else if (s.Length == 5)
                {
                    // With five parts, the last two are kept together as the plot text:
                    // 50:27:0001234:15:2 gives Plot 0 and StrPlot "15:2".
                    if (Int32.TryParse(s[0], out region) && Int32.TryParse(s[1], out area) && Int32.TryParse(s[2], out block))
                    {
                        Region = region;
                        Area = area;
                        Block = block;
                        Plot = 0;
                        StrPlot = s[3] + ":" + s[4];
                    }
                    else
                    {
                        Region = 0;
                        Area = 0;
                        Block = 0;
                        Plot = 0;
                        StrPlot = num;
                    }
                }
                else if (s.Length == 3)
                {
                    // Three parts name only a block, so Plot is 0 and StrPlot holds the whole
                    // cleaned text.
                    if (Int32.TryParse(s[0], out region) && Int32.TryParse(s[1], out area) && Int32.TryParse(s[2], out block))
                    {
                        Region = region;
                        Area = area;
                        Block = block;
                        Plot = 0;
                        StrPlot = num;
                    }
                    else
                    {
                        Region = 0;
                        Area = 0;
                        Block = 0;
                        Plot = 0;
                        StrPlot = num;
                    }
                }
                else
                {
                    // Any other part count, including text with no colon at all, gives all zeros.
                    Region = 0;
                    Area = 0;
                    Block = 0;
                    Plot = 0;
                    StrPlot = num;
                }
            }
            catch
            {
                Region = 0;
                Area = 0;
                Block = 0;
                Plot = 0;
                StrPlot = num;
            }
        }
        /// <summary>
        /// Returns true only for exactly four colon parts that all parse as integers. The range
        /// limits are not applied, so 50:27:1234:12345 passes here although ParseNum would zero it.
        /// Because the cleanup is inside the try, a null argument returns false.
        /// </summary>
        public static bool CheckNum(string num)
        {
            bool res = false;
            try
            {
                num = num.Replace(" ", String.Empty).Trim(new char[] { '(', ')' });
                int region, area, block, plot;
                string[] s = num.Split(':');
                if (s.Length == 4)
                    if (Int32.TryParse(s[0], out region) && Int32.TryParse(s[1], out area) && Int32.TryParse(s[2], out block) && Int32.TryParse(s[3], out plot))
                    {
                        res = true;
                    }
            }
            catch
            {
                res = false;
            }
            return res;
        }
        #endregion
        #region Part
        /// <summary>
        /// Номер области
        /// </summary>
        public int Region
        {
            get { return _region; }
            set
            {
                if (value > 99) throw new ArgumentException("Составляющая региона " + value.ToString() + " кадастрового номера выходит за допустимый дипазон 0..99");
                _region = value;
            }
        }
        /// <summary>
        /// Номер района
        /// </summary>
        public int Area
        {
            get { return _area; }
            set
            {
                if (value > 99) throw new ArgumentException("Составляющая района " + value.ToString() + " кадастрового номера выходит за допустимый дипазон 0..99");
                _area = value;
            }
        }
        /// <summary>
        /// Номер квартала
        /// </summary>
        public int Block
        {
            get { return _block; }
            set
            {
                if (value > 9999999) throw new ArgumentException("Составляющая квартала " + value.ToString() + " кадастрового номера выходит за допустимый дипазон 0..9999999");
                _block = value;
            }
        }
        /// <summary>
        /// Номер ЗУ
        /// </summary>
        public int Plot
        {
            get { return _plot; }
            set
            {
                if (value > 9999) throw new ArgumentException("Составляющая ЗУ " + value.ToString() + " кадастрового номера выходит за допустимый дипазон 0..9999");
                _plot = value;
            }
        }
        /// <summary>
        /// Номер ЗУ как было прочитано из файла, если не получилось проанализировать как число
        /// </summary>
        public string StrPlot
        {
            get
            {
                // Drops one leading colon and stores the shortened text back, so the field itself
                // changes on the first read.
                if (!String.IsNullOrEmpty(_strPlot) && _strPlot[0] == ':') _strPlot = _strPlot.Remove(0, 1);
                return _strPlot;
            }
            set { _strPlot = value; }
        }
        /// <summary>
        /// Кадастровый номер ЗУ
        /// </summary>
        public string Num
        {
            get
            {
                // Ignores StrPlot, so a three-part or five-part input prints its plot as 0000;
                // Plot 15 prints as 0015.
                return _region.ToString("00") + ":" + _area.ToString("00") + ":" + _block.ToString("0000000") + ":" + _plot.ToString("0000");
            }
            set { ParseNum(value); }
        }
        /// <summary>
        /// Номер ЗУ
        /// </summary>
        public string NumPlot
        {
            get
            {
                return _plot.ToString("0000");
            }
        }
        /// <summary>
        /// Номер только квартала
        /// </summary>
        public eCadNumBlock NumBlock
        {
            // Builds a new block number on each read through the field-copy constructor, so that
            // block's NumBlock text is null.
            get { return new eCadNumBlock(this); }
        }
        #endregion

        public override int GetHashCode()
        {
            // Only block and plot feed the hash, which stays consistent with Equals because equal
            // objects share both. Example: block 1234 and plot 15 give 1234<<14 | 15 = 20217871.
            return  _block << 14 | _plot;
        }
        public override bool Equals(object obj)
        {
            eCadNumPlot cnp = obj as eCadNumPlot;
            if (cnp == null)
                return false;

            // StrPlot takes part, so two numbers with the same integers but plot text "15" and
            // "0015" are not equal; EqualsBlock compares only the first three parts.
            return _region.Equals(cnp._region) && _area.Equals(cnp._area) && _block.Equals(cnp._block) && _plot.Equals(cnp._plot) && String.Equals(_strPlot, cnp._strPlot);
        }
        public bool EqualsBlock(eCadNumPlot cnp)
        {
            if (cnp == null)
                return false;

            return _region.Equals(cnp._region) && _area.Equals(cnp._area) && _block.Equals(cnp._block);
        }
        public override string ToString()
        {
            return Num;
        }

        /// <summary>
        /// Returns prjnum unchanged when either argument is null, when prevnums is empty after
        /// spaces are removed, or when prjnum is wrapped in parentheses.
        /// </summary>
        public static string GetDescNum(string prjnum, string prevnums)
        {
            if (prevnums == null || prjnum == null) return prjnum;
            prevnums = prevnums.Replace(" ", String.Empty);
            prjnum = prjnum.Replace(" ", String.Empty);
            if (prevnums.Length == 0) return prjnum;
            if (prjnum.Length > 1)
                if (prjnum[0] == '(' && prjnum[prjnum.Length - 1] == ')')
                    return prjnum;

            // Only the first previous number is used, and it must have exactly four colon parts or
            // an ArgumentException is thrown.
            string[] prevs = prevnums.Split(',');
            string[] pn = prevs[0].Split(':');
            if (pn.Length != 4)
                throw new ArgumentException("Неверный предыдущий номер " + prevnums);

            string[] ns = prjnum.Split(',');
            string split = String.Empty;
            string res = String.Empty;
            // Each comma item gets a leading colon if it lacks one and is appended to the region,
            // area and block text of that previous number. Example: prevnums 50:27:0001234:15 and
            // prjnum 1,2 give "50:27:0001234:1, 50:27:0001234:2". An empty item adds the block
            // part with no plot.
            foreach (string item in ns)
            {
                string n = item.Trim();
                if (n.Length > 0) if (n[0] != ':') n = ":" + n;

                res += split + pn[0] + ":" + pn[1] + ":" + pn[2] + n;
                split = ", ";
            }
            return res;
         }
    }
}
