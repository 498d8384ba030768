/*
 * Represents a plot number as four integers (region, area, block, plot), with a text form of the
 * plot part in StrPlot for numbers that do not reduce to four integers. A malformed string is not
 * rejected: ParseNum falls back to zeros and keeps the text in StrPlot. CheckNum separately tells
 * whether a string is a plain four-integer number. GetDescNum expands short project numbers using
 * the block of a previous number, and NumBlock and EqualsBlock relate a plot to its block.
 */
using System;
using System.Collections.Generic;

namespace xmlMP9_R03
{
    /// <summary>
    /// Vellenixl number of a plot, with a string part (StrPlot) for forms that do not fit four
    /// integers.
    /// </summary>
    public class eCadNumPlot6
    {
        int _region;
        int _area;
        int _block;
        int _plot;
        string _strPlot;

        public eCadNumPlot6(int region, int area, int block, int plot)
        {
            this.Region = region;
            this.Area = area;
            this.Block = block;
            this.Plot = plot;
        }
        public eCadNumPlot6(string num)
        {
            ParseNum(num);
        }
        /// <summary>
        /// The block parts are copied from fields that the block's setters already bounded. Plot
        /// still goes through its setter, and StrPlot stays null.
        /// </summary>
        public eCadNumPlot6(eCadNumBlock6 cnb, int plot)
        {
            this._region = cnb.Region;
            this._area = cnb.Area;
            this._block = cnb.Block;
            this.Plot = plot;
        }
        public static eCadNumPlot6 Parse(string num)
        {
            return new eCadNumPlot6(num);
        }
        public static eCadNumPlot6[] ParseList(string nums)
        {
            // Null or empty input gives an empty array. Otherwise outer spaces and parentheses are
            // trimmed once for the whole list.
            if (nums == null) return new eCadNumPlot6[] { };
            if (nums.Length == 0) return new eCadNumPlot6[] { };
            nums = nums.Trim(new char[] { ' ', '(', ')' });
            // Each comma-separated item is parsed on its own, so "(77:01:0001002:15,
            // 77:01:0001002:16)" gives two numbers. An empty item, as after a trailing comma,
            // becomes an all-zero number with an empty StrPlot.
            string[] nums_ = nums.Split(',');
            eCadNumPlot6[] list = new eCadNumPlot6[nums_.Length];
            for (int i = 0; i < nums_.Length; i++)
                list[i] = new eCadNumPlot6(nums_[i]);
            return list;
        }
        void ParseNum(string num)
        {
            // This normalising step sits outside the try below, so a null string still throws
            // here.
            num = num.Replace(" ", string.Empty).Trim(new char[] { '(', ')' });
            int r, a, b, p;
            string[] nums = num.Split(':');
            try
            {
                // Four integer parts fill every field, and StrPlot keeps the plot part as written:
                // "77:01:0001002:0015" gives Plot 15 and StrPlot "0015".
                if (nums.Length == 4)
                {
                    if (int.TryParse(nums[0], out r) && int.TryParse(nums[1], out a) && int.TryParse(nums[2], out b) && int.TryParse(nums[3], out p))
                    {
                        this.Region = r;
                        this.Area = a;
                        this.Block = b;
                        this.Plot = p;
                        this.StrPlot = nums[3];
                        return;
                    }
                    else
                    {
                        // A non-integer part here, like the other fallbacks below, leaves every
                        // integer at 0 and keeps the whole normalised text in StrPlot.
                        this.Region = 0;
                        this.Area = 0;
                        this.Block = 0;
                        this.Plot = 0;
                        this.StrPlot = num;
                    }
                }
                else if (nums.Length == 5)
                {
                    // Five parts: the last two are joined into StrPlot and Plot is 0, so
                    // "77:01:0001002:15:2" gives StrPlot "15:2".
                    if (int.TryParse(nums[0], out r) && int.TryParse(nums[1], out a) && int.TryParse(nums[2], out b))
                    {
                        this.Region = r;
                        this.Area = a;
                        this.Block = b;
                        this.Plot = 0;
                        this.StrPlot = nums[3] + ":" + nums[4];
                        return;
                    }
                    else
                    {
                        this.Region = 0;
                        this.Area = 0;
                        this.Block = 0;
                        this.Plot = 0;
                        this.StrPlot = num;
                    }
                }
                else if (nums.Length == 3)
                {
                    // Three parts name only a block: Plot is 0 and StrPlot receives the whole
                    // normalised text rather than a plot part.
                    if (int.TryParse(nums[0],out r) && int.TryParse(nums[1],out a) && int.TryParse(nums[2],out b))
                    {
                        this.Region = r;
                        this.Area = a;
                        this.Block = b;
                        this.Plot = 0;
                        this.StrPlot = num;
                        return;
                    }
                    else
                    {
                        this.Region = 0;
                        this.Area = 0;
                        this.Block = 0;
                        this.Plot = 0;
                        this.StrPlot = num;
                    }
                }
                else
                {
                    this.Region = 0;
                    this.Area = 0;
                    this.Block = 0;
                    this.Plot = 0;
                    this.StrPlot = num;
                }
            }
            catch
            {
                // A setter throwing on an out-of-range part lands here. For example,
                // "150:01:0001002:15" ends as all zeros with the text in StrPlot, even if earlier
                // parts had already been set.
                this.Region = 0;
                this.Area = 0;
                this.Block = 0;
                this.Plot = 0;
                this.StrPlot = num;
            }
        }

        public static bool CheckNum(string num)
        {
            bool res = false;
            // A null num makes Replace throw inside the try, so the result is false.
            try
            {
                num = num.Replace(" ", string.Empty).Trim(new char[] { '(', ')' });
                int r, a, b, p;
                string[] nums = num.Split(':');
                // Only exactly four integer parts count as valid, and their ranges are not
                // checked: "150:01:1:1" passes although the Region setter would reject 150.
                if (nums.Length == 4)
                {
                    if (int.TryParse(nums[0], out r) && int.TryParse(nums[1], out a) && int.TryParse(nums[2], out b) && int.TryParse(nums[3], out p))
                    {
                        res = true;
                    }
                }
            }
            catch
            {
                res = false;
            }
            return res;

        }
        public override int GetHashCode()
        {
            // Plot is at most 9999 and fits the low 14 bits (up to 16383): block 3, plot 12 gives
            // 49152 | 12 = 49164. Region and area are left out; equal objects still hash equally
            // because Equals compares these fields and more.
            return this._block << 14 | this._plot;
        }
        public override bool Equals(object obj)
        {
            eCadNumPlot6 other = obj as eCadNumPlot6;
            if (other == null)
                return false;
            // StrPlot is compared as well, so two numbers with the same integers but differently
            // written plot text are not equal. Null StrPlot equals only null StrPlot.
            return (this._region.Equals(other._region) &&
                    this._area.Equals(other._area) &&
                    this._block.Equals(other._block) &&
                    this._plot.Equals(other._plot) &&
                    string.Equals(this._strPlot, other._strPlot)
                      );
        }


        /// <summary>
        /// Compares only region, area and block, ignoring Plot and StrPlot, so any two plots of one
        /// block match.
        /// </summary>
        public bool EqualsBlock(eCadNumPlot6 cnp)
        {
            if (cnp == null)
                return false;
            return (this._region.Equals(cnp._region) &&
                    this._area.Equals(cnp._area) &&
                    this._block.Equals(cnp._block)
                      );
        }
        public override string ToString()
        {
            return this.Num;
        }
        public static string GetDescNum(string prjnum, string prevnums)
        {
            // Returns prjnum untouched when either argument is null, when prevnums holds only
            // spaces, or when prjnum is wrapped in parentheses.
            if (prevnums == null || prjnum == null) return prjnum;
            prevnums = prevnums.Replace(" ", string.Empty);
            prjnum = prjnum.Replace(" ", string.Empty);
            if (prevnums.Length == 0) return prjnum;
            if (prjnum.Length > 1) if (prjnum[0] == '(' && prjnum[prjnum.Length - 1] == ')') return prjnum;

            string[] prevnumss = prevnums.Split(',');
            // Only the first previous number is used, and it must have exactly four
            // colon-separated parts, or ArgumentException is thrown.
            string[] prevnum0 = prevnumss[0].Split(':');
            if (prevnum0.Length != 4) throw new ArgumentException("Неверный предыдущий номер " + prevnums);

            string[] prjnums = prjnum.Split(',');
            string res0 = string.Empty;
            string res = string.Empty;
            foreach (string prjnum0 in prjnums)
            {
                string prjnum1 = prjnum0.Trim();
                // Each project part gets a leading colon if it lacks one and is prefixed with the
                // region:area:block of that first number; the items are joined with ", ". Example:
                // prjnum "15,:16" with prevnums "77:01:0001002:10" gives "77:01:0001002:15,
                // 77:01:0001002:16". An empty prjnum gives "77:01:0001002".
                if (prjnum1.Length > 0) if (prjnum1[0] != ':') prjnum1 = ":" + prjnum1;
                res = res + res0 + prevnum0[0] + ":" + prevnum0[1] + ":" + prevnum0[2] + prjnum1;
                res0 = ", ";
            }
            return res;
        }

        public int Region
        {
            get { return this._region; }
            set
            {
                if (value > 99) throw new ArgumentException("Составляющая региона " + value.ToString() + " кадастрового номера выходит за допустимый дипазон 0..99");
                this._region = value;
            }
        }
        public int Area
        {
            get { return this._area; }
            set
            {
                if (value > 99) throw new ArgumentException("Составляющая района " + value.ToString() + " кадастрового номера выходит за допустимый дипазон 0..99");
                this._area = value;
            }
        }
        public int Block
        {
            get { return this._block; }
            set
            {
                if (value > 9999999) throw new ArgumentException("Составляющая квартала " + value.ToString() + " кадастрового номера выходит за допустимый дипазон 0..9999999");
                this._block = value;
            }
        }
        public int Plot
        {
            get { return this._plot; }
            set
            {
                if (value > 9999) throw new ArgumentException("Составляющая ЗУ " + value.ToString() + " кадастрового номера выходит за допустимый дипазон 0..9999");
                this._plot = value;
            }
        }
        public string StrPlot
        {
            get
            {
                // One leading colon is stripped, and the stripped value is stored back into the
                // field. Equals reads the field directly, so it sees the stripped value only after
                // this getter has run.
                if (!string.IsNullOrEmpty(_strPlot) && _strPlot[0] == ':') _strPlot = _strPlot.Remove(0, 1);
                return _strPlot;
            }
            set { this._strPlot = value; }
        }
        public string Num
        {
            // Built from the integers alone, zero-padded to 2, 2, 7 and 4 digits, so StrPlot never
            // appears. A number parsed from "77:01:0001002:15:2" prints as "77:01:0001002:0000".
            get { return this._region.ToString("00") + ":" + this._area.ToString("00") + ":" + _block.ToString("0000000") + ":" + _plot.ToString("0000"); }
            set { ParseNum(value); }
        }
        public string NumPlot
        {
            get { return this._plot.ToString("0000"); }
        }
        public eCadNumBlock6 NumBlock
        {
            // A new block object is built on every read.
            get { return new eCadNumBlock6(this); }
        }
    }
}
