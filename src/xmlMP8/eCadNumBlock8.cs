/*
 * Parses and formats colon-separated numbers of the form region:area:block[:plot]. eCadNumPlot8
 * reads the full string. eCadNumBlock8 is either derived from a parsed plot number through its
 * NumBlock property, or filled by assigning its Num property, which throws on bad text. Both
 * classes route every parsed value through property setters that enforce upper bounds. Both
 * rebuild Num with fixed zero padding, whatever the input looked like.
 */
using System;

namespace xmlMP8
{
    /// <summary>
    /// Block-level vellenixl number made of region, area and block only; any plot part of a parsed
    /// number is dropped.
    /// </summary>
    public class eCadNumBlock8
    {
        private int _region;
        private int _area;
        private int _block;
        private string _numblock;
        /// <summary>
        /// Copies the three parts straight into the fields, bypassing the setter range checks. The
        /// values already passed those checks, because every assignment inside eCadNumPlot8 goes
        /// through its setters.
        /// </summary>
        public eCadNumBlock8(eCadNumPlot8 cnp)
        {
            _region = cnp.Region;
            _area = cnp.Area;
            _block = cnp.Block;
        }
        /// <summary>
        /// Reached only through the Num setter. All spaces and any leading or trailing parentheses
        /// are removed, then the text is split on ':'. Three to five parts are accepted, but only
        /// the first three are read. Example: "(77:1:5:12)" gives Region 77, Area 1, Block 5,
        /// NumBlock "77:1:5" and Num "77:01:0000005".
        /// </summary>
        private void ParseNum(string num)
        {
            num = num.Replace(" ", String.Empty).Trim(new char[] { '(', ')' });
            string[] ss = num.Split(new char[] { ':' });
            if ((ss.Length == 3) || (ss.Length == 4) || (ss.Length == 5))
            {
                int i;
                int j;
                int k;
                // A non-numeric part falls through to the exception below. An out-of-range number
                // throws from the Region, Area or Block setter instead, possibly after earlier
                // parts were already assigned.
                if (int.TryParse(ss[0], out i) && int.TryParse(ss[1], out j) && int.TryParse(ss[2], out k))
                {
                    Region = i;
                    Area = j;
                    Block = k;
                    // NumBlock keeps the parts as they were written, without the zero padding that
                    // Num applies.
                    NumBlock = ss[0] + ":" + ss[1] + ":" + ss[2];
                    return;
                }
            }
            // Any other part count or failed integer parse ends here, and the message quotes the
            // stripped text.
            throw new ArgumentException("Номер " + num + " не является верным кадастровым номером ЗУ или квартала");
        }
        public override int GetHashCode()
        {
            // Packs the three parts into one int by shifting. Equal objects have equal fields and
            // therefore equal hashes, as dictionary keys require. Example: region 77, area 1,
            // block 5 gives (77 << 24) | (1 << 17) | 5 = 1291976709.
            return ((_region << 24) | (_area << 17) | _block);
        }
        public override bool Equals(Object obj)
        {
            eCadNumBlock8 cnb = obj as eCadNumBlock8;
            if (cnb == null) return false;
            // The NumBlock text is not compared, so "77:1:5" and "77:01:0000005", each assigned to
            // Num, are equal.
            return (_region.Equals(cnb._region) && _area.Equals(cnb._area) && _block.Equals(cnb._block));
        }
        public override string ToString()
        {
            return Num;
        }
        public string NumBlock
        {
            get { return _numblock; }
            set { _numblock = value; }
        }
        public int Region
        {
            get { return _region; }
            set 
            {
                // Only the upper bound is checked here; this setter is what makes ParseNum throw
                // for a region above 99.
                if (value > 99) throw new ArgumentException("Составляющая региона " + value.ToString() + " кадастрового номера выходит за допустимый дипазон 0..99");
                _region = value;
            }
        }
        public int Area
        {
            get { return _area; }
            set
            {
                if (value > 99) throw new ArgumentException("Составляющая района " + value.ToString() + " кадастрового номера выходит за допустимый дипазон 0..99");
                _area = value;
            }
        }
        public int Block
        {
            get { return _block; }
            set
            {
                if (value > 9999999) throw new ArgumentException("Составляющая квартала " + value.ToString() + " кадастрового номера выходит за допустимый дипазон 0..9999999");
                _block = value;
            }
        }
        public string Num
        {
            get
            {
                // Always rebuilt from the numbers with 2, 2 and 7 digit padding. Example: region
                // 5, area 3, block 42 gives "05:03:0000042".
                return (_region.ToString("00") + ":" + _area.ToString("00") + ":" + _block.ToString("0000000"));
            }
            set
            {
                ParseNum(value);
            }
        }
    }

    /// <summary>
    /// Plot-level vellenixl number; unlike the block class, a malformed string never throws here
    /// but leaves all numeric parts zero and keeps the raw text in StrPlot.
    /// </summary>
    public class eCadNumPlot8
    {
        private int _region;
        private int _area;
        private int _block;
        private int _plot;
        /// <summary>
        /// Text kept beside the numbers: the plot part as written, the last two parts joined by
        /// ':', or the whole normalised input when no plot number was read.
        /// </summary>
        private string _strPlot;

        public eCadNumPlot8(string num)
        {
            ParseNum(num);
        }
        public static eCadNumPlot8 Parse(string num)
        {
            return new eCadNumPlot8(num);
        }
        /// <summary>
        /// Normalises the text like the block parser, then chooses by part count. Four numeric
        /// parts fill all fields. Five parts take region, area and block, set Plot to 0 and join
        /// the last two parts into StrPlot. Example: "77:01:5:12" gives Plot 12 and StrPlot "12";
        /// "77:01:5:12:3" gives Plot 0 and StrPlot "12:3".
        /// </summary>
        private void ParseNum(string num)
        {
            // A null argument fails here, outside the try block, so it does throw.
            num = num.Replace(" ", String.Empty).Trim(new char[] { '(', ')' });
            string[] ss = num.Split(new char[] { ':' });
            try
            {
                if (ss.Length == 4)
                {
                    int i;
                    int j;
                    int k;
                    int l;
                    if (int.TryParse(ss[0], out i) && int.TryParse(ss[1], out j) && int.TryParse(ss[2], out k) && int.TryParse(ss[3], out l))
                    {
                        Region = i;
                        Area = j;
                        Block = k;
                        Plot = l;
                        StrPlot = ss[3];
                        return;
                    }
                    // A non-numeric part resets every field, so no half-parsed value survives.
                    Region = 0;
                    Area = 0;
                    Block = 0;
                    Plot = 0;
                    StrPlot = num;
                }
                else if (ss.Length == 5)
                {
                    int i;
                    int j;
                    int k;
                    if (int.TryParse(ss[0], out i) && int.TryParse(ss[1], out j) && int.TryParse(ss[2], out k))
                    {
                        Region = i;
                        Area = j;
                        Block = k;
                        Plot = 0;
                        StrPlot = ss[3] + ":" + ss[4];
                        return;
                    }
                    Region = 0;
                    Area = 0;
                    Block = 0;
                    Plot = 0;
                    StrPlot = num;
                }
                else if (ss.Length == 3)
                {
                    int i;
                    int j;
                    int k;
                    if (int.TryParse(ss[0], out i) && int.TryParse(ss[1], out j) && int.TryParse(ss[2], out k))
                    {
                        Region = i;
                        Area = j;
                        Block = k;
                        Plot = 0;
                        StrPlot = num;
                        return;
                    }
                    Region = 0;
                    Area = 0;
                    Block = 0;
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
            catch
            {
                // Reached when a setter rejects a value, e.g. "100:01:5:12". Any parts already
                // assigned are reset to zero.
                Region = 0;
                Area = 0;
                Block = 0;
                Plot = 0;
                StrPlot = num;
            }
        }
        public override int GetHashCode()
        {
            // Uses only block and plot, both of which Equals compares, so equal objects hash
            // alike. Plot is at most 9999, which fits below bit 14. Example: block 5, plot 12
            // gives 5 * 16384 + 12 = 81932.
            return ((_block << 14) | _plot);
        }
        public override bool Equals(Object obj)
        {
            eCadNumPlot8 cnp = obj as eCadNumPlot8;
            if (cnp == null) return false;
            // Unlike EqualsBlock, this also requires the same plot number and the same StrPlot
            // text, compared through the field as currently stored.
            return (_region.Equals(cnp._region) && _area.Equals(cnp._area) && _block.Equals(cnp._block) && _plot.Equals(cnp._plot) && _strPlot.Equals(cnp._strPlot));
        }
        /// <summary>
        /// Compares only region, area and block, so two plots of the same vellenixl block match.
        /// </summary>
        public bool EqualsBlock(eCadNumPlot8 cnp)
        {
            if (cnp == null) return false;
            return (_region.Equals(cnp._region) && _area.Equals(cnp._area) && _block.Equals(cnp._block));
        }
        public override string ToString()
        {
            return Num;
        }
        public int Region
        {
            get { return _region; }
            set
            {
                if (value > 99) throw new ArgumentException("Составляющая региона " + value.ToString() + " кадастрового номера выходит за допустимый дипазон 0..99");
                _region = value;
            }
        }
        public int Area
        {
            get { return _area; }
            set
            {
                if (value > 99) throw new ArgumentException("Составляющая района " + value.ToString() + " кадастрового номера выходит за допустимый дипазон 0..99");
                _area = value;
            }
        }
        public int Block
        {
            get { return _block; }
            set
            {
                if (value > 9999999) throw new ArgumentException("Составляющая квартала " + value.ToString() + " кадастрового номера выходит за допустимый дипазон 0..9999999");
                _block = value;
            }
        }
        public int Plot
        {
            get { return _plot; }
            set
            {
                if (value > 9999) throw new ArgumentException("Составляющая ЗУ " + value.ToString() + " кадастрового номера выходит за допустимый дипазон 0..9999");
                _plot = value;
            }
        }
        public string StrPlot
        {
            get 
            { 
                // Drops one leading ':' and writes the shortened text back to the field. Example:
                // "77:01:5::3" splits into five parts, ParseNum stores ":3", and reading StrPlot
                // then gives "3".
                if (_strPlot.Length > 0 && _strPlot[0] == ':') _strPlot = _strPlot.Remove(0, 1);
                return _strPlot;
            }
            set { _strPlot = value; }
        }
        public string Num
        {
            get
                {
                    // Always produces four parts, so a number parsed from three or five parts
                    // shows plot "0000". Example: "77:1:5" gives "77:01:0000005:0000".
                    return (_region.ToString("00") + ":" + _area.ToString("00") + ":" + _block.ToString("0000000") + ":" + _plot.ToString("0000"));
                }
            set
                {
                    ParseNum(value);
                }
        }
        public string NumPlot
        {
            get
            {
                return _plot.ToString("0000");
            }
        }
        public eCadNumBlock8 NumBlock
        {
            get
            {
                // Builds a new eCadNumBlock8 on each read, so changes made to the returned object
                // never reach this plot number.
                return new eCadNumBlock8(this);
            }
        }
    }
}
