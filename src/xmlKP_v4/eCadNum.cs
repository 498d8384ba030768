/*
 * Parses, checks and formats colon-separated numbers for blocks (region:area:block) and plots
 * (region:area:block:plot). Block parsing is strict and throws ArgumentException on bad text. Plot
 * parsing does not throw for non-null text: it falls back to zeros and keeps the text in StrPlot.
 * The range limits are in the property setters (99, 99, 9999999, 9999), and parsing goes through
 * those setters, while the conversion constructors copy fields directly. Num pads each part with
 * zeros, so parsing "50:27:123:45" and reading Num gives "50:27:0000123:0045".
 */
using System;
using System.Collections.Generic;

namespace xmlKP_v4
{
    /// <summary>
    /// Vellenixl number of a block: region, area and block, written as "RR:AA:BBBBBBB".
    /// </summary>
    public class eCadNumBlock
    {
        int _region;
        int _area;
        int _block;
        /// <summary>
        /// Holds the first three parts exactly as parsed; only ParseNum sets it, so a block built
        /// from ints or from a plot has it null.
        /// </summary>
        string _numblock;

        public eCadNumBlock(int region, int area, int block)
        {
            this.Region = region;
            this.Area = area;
            this.Block = block;
        }

        public eCadNumBlock(string num)
        {
            this.ParseNum(num);
        }

        /// <summary>
        /// Copies the fields without the setters, so no range check runs here; NumBlock text stays
        /// null.
        /// </summary>
        public eCadNumBlock(eCadNumPlot cnp)
        {
            _region = cnp.Region;
            _area = cnp.Area;
            _block = cnp.Block;
        }

        public static eCadNumBlock Parse(string num)
        {
            return new eCadNumBlock(num);
        }

        void ParseNum(string num)
        {
            // Spaces anywhere and parentheses at either end are removed first, so "(50 : 27 :
            // 123)" parses as "50:27:123".
            num = num.Replace(" ", string.Empty).Trim(new char[] { '(',')' });

            int region;
            int area;
            int block;
            string[] parts = num.Split(new char[]{':'});
            // Text with 3, 4 or 5 parts is accepted, and only the first three are used. For
            // example, "50:27:0000123:45" gives Region 50, Area 27, Block 123 and NumBlock
            // "50:27:0000123".
            if (!((parts.Length != 3) && (parts.Length != 4)) || (parts.Length == 5))
                if (
                    int.TryParse(parts[0], out region)
                    && int.TryParse(parts[1], out area)
                    && int.TryParse(parts[2], out block))
                {
                    this.Region = region;
                    this.Area = area;
                    this.Block = block;
                    this.NumBlock = parts[0] + ":" + parts[1] + ":" + parts[2];
                    return;
                };

            // This is reached on a wrong part count or any non-integer part; a setter range error
            // throws its own ArgumentException before this point.
            throw new System.ArgumentException("Номер " + num + " не является верным кадастровым номером ЗУ или квартала");
        }

        public override int GetHashCode()
        {
            // Equal blocks give equal hashes because Equals compares the same three fields. For
            // example, region 1, area 2, block 3 give 16777216 | 262144 | 3 = 17039363.
            return (_region << 24) | (_area << 17) | _block;
        }

        public override bool Equals(object obj)
        {
            eCadNumBlock cnp = obj as eCadNumBlock;
            if (cnp == null)
                return false;

            return _region.Equals(cnp._region) && _area.Equals(cnp._area) && _block.Equals(cnp._block);
        }
        
        public override string ToString()
        {
            return Num;
        }

        public string NumBlock
        {
            get
            {
                return _numblock;
            }
            set
            {
                _numblock = value;
            }
        }

        public int Region
        {
            get
            {
                return _region;
            }
            set
            {
                // Only values above 99 throw; the same check appears in Area, and Block allows up
                // to 9999999.
                if (value > 99) throw new System.ArgumentException("Составляющая региона " + value.ToString() + " кадастрового номера выходит за допустимый дипазон 0..99");
                _region = value;
            }
        }

        public int Area
        {
            get
            {
                return _area;
            }
            set
            {
                if (value > 99) throw new System.ArgumentException("Составляющая района " + value.ToString() + " кадастрового номера выходит за допустимый дипазон 0..99");
                _area = value;
            }
        }

        public int Block
        {
            get
            {
                return _block;
            }
            set
            {
                if (value > 9999999) throw new System.ArgumentException("Составляющая квартала " + value.ToString() + " кадастрового номера выходит за допустимый дипазон 0..9999999");
                _block = value;
            }
        }

        public string Num
        {
            get
            {
                // Pads each part to a fixed width. For example, region 5, area 3, block 123 give
                // "05:03:0000123".
                return _region.ToString("00") + ":" + _area.ToString("00") + ":" + _block.ToString("0000000");
            }
            set
            {
                this.ParseNum(value);
            }
        }
    }

    /// <summary>
    /// Vellenixl number of a land plot: the block prefix plus the plot. Text that does not parse as
    /// a plot number is kept in StrPlot instead of throwing.
    /// </summary>
    public class eCadNumPlot
    {
        int _region;
        int _area;
        int _block;
        int _plot;
        string _strPlot;

        public eCadNumPlot(int region, int area, int block, int plot)
        {
            this.Region = region;
            this.Area = area;
            this.Block = block;
            this.Plot = plot;
        }
        public eCadNumPlot(string num)
        {
            ParseNum(num);
        }

        /// <summary>
        /// Takes the block fields directly but sets the plot through its setter, so a plot above
        /// 9999 still throws.
        /// </summary>
        public eCadNumPlot(eCadNumBlock cnb, int plot)
        {
            _region = cnb.Region;
            _area = cnb.Area;
            _block = cnb.Block;
            Plot = plot;
        }

        public static eCadNumPlot Parse(string num)
        {
            return new eCadNumPlot(num);
        }

        /// <summary>
        /// Null or empty input gives an empty array. Otherwise the outer spaces and parentheses are
        /// trimmed and the text is split on commas, so "(50:27:1:2, 50:27:1:3)" gives two plots.
        /// </summary>
        public static eCadNumPlot[] ParseList(string nums)
        {
            if (nums==null)
                return new eCadNumPlot[0];

            if (nums.Length == 0)
                return new eCadNumPlot[0];
            
            nums = nums.Trim(new char[] {' ','(',')'});
            
            string[] arrnums = nums.Split(new char[] { ',' });
            eCadNumPlot[] anp = new eCadNumPlot[arrnums.Length];
            for (int i = 0; i < arrnums.Length; ++i)
                anp[i] = new eCadNumPlot(arrnums[i]);

            return anp;
        }

        /// <summary>
        /// A null num throws in Replace before the try. Any other text leaves the object set,
        /// either from the parsed parts or as all zeros with the text in StrPlot.
        /// </summary>
        void ParseNum(string num)
        {
            num = num.Replace(" ", string.Empty).Trim(new char[] { '(', ')' });

            int region;
            int area;
            int block;
            int plot;
            string[] parts = num.Split(new char[] { ':' });

            try
            {
                // With four integer parts, StrPlot keeps the plot text as written. For example,
                // "50:27:0000123:45" gives Plot 45 and StrPlot "45".
                if (parts.Length == 4)
                {
                    if (
                        int.TryParse(parts[0], out region)
                        && int.TryParse(parts[1], out area)
                        && int.TryParse(parts[2], out block)
                        && int.TryParse(parts[3], out plot))
                    {
                        this.Region = region;
                        this.Area = area;
                        this.Block = block;
                        this.Plot = plot;
                        this.StrPlot = parts[3];
                        return;
                    }

                    Region = 0;
                    Area = 0;
                    Block = 0;
                    Plot = 0;
                    StrPlot = num;
                    return;
                }
                else if (parts.Length == 5)
                {
                    if (
                        int.TryParse(parts[0], out region)
                        && int.TryParse(parts[1], out area)
                        && int.TryParse(parts[2], out block))
                    {
                        this.Region = region;
                        this.Area = area;
                        this.Block = block;
                        this.Plot = 0;
                        this.StrPlot = parts[3] + ":" + parts[4];
                        return;
                    }

                    Region = 0;
                    Area = 0;
                    Block = 0;
                    Plot = 0;
                    StrPlot = num;
                    return;
                }
                else if (parts.Length == 3)
                {
                    if (
                        int.TryParse(parts[0], out region)
                        && int.TryParse(parts[1], out area)
                        && int.TryParse(parts[2], out block))
                    {
                        this.Region = region;
                        this.Area = area;
                        this.Block = block;
                        this.Plot = 0;
                        // A block-only number keeps the whole cleaned text in StrPlot with Plot 0.
                        this.StrPlot = num;
                        return;
                    }

                    Region = 0;
                    Area = 0;
                    Block = 0;
                    Plot = 0;
                    StrPlot = num;
                    return;
                }
                else
                {
                    Region = 0;
                    Area = 0;
                    Block = 0;
                    Plot = 0;
                    StrPlot = num;
                    return;
                }
            }
            catch
            {
                // This is reached when a setter rejects a value, such as "50:27:0000123:123456".
                // Fields already set from earlier parts are reset to zero here.
                Region = 0;
                Area = 0;
                Block = 0;
                Plot = 0;
                StrPlot = num;
            }
        }

        /// <summary>
        /// Only the shape is checked: four integer parts. The setter ranges are not applied, and a
        /// null num is caught and returns false.
        /// </summary>
        public static bool CheckNum(string num)
        {
            bool res = false;
            try
            {
                num = num.Replace(" ", string.Empty).Trim(new char[] { '(', ')' });

                int region;
                int area;
                int block;
                int plot;
                string[] parts = num.Split(new char[] { ':' });

                if (parts.Length == 4)
                {
                    if (
                        int.TryParse(parts[0], out region)
                        && int.TryParse(parts[1], out area)
                        && int.TryParse(parts[2], out block)
                        && int.TryParse(parts[3], out plot))
                    {
                        res = true;
                        return res;
                    }
                }
            }
            catch
            {
                res = false;
                return res;
             }
            return res;
        }

        public override int GetHashCode()
        {
            // Region and area are left out; equal plots still hash equally because Equals compares
            // block and plot. For example, block 1, plot 2 give 16384 | 2 = 16386.
            return (_block << 14) | _plot;
        }

        public override bool Equals(object obj)
        {
            eCadNumPlot cnp = obj as eCadNumPlot;
            if (cnp == null)
                return false;

            // StrPlot is compared only where no plot number is set, so "50:27:0000123:45" and
            // "50:27:0000123:0045" are equal. EqualsBlock compares only the block part.
            return _region.Equals(cnp._region) && _area.Equals(cnp._area) && _block.Equals(cnp._block) && _plot.Equals(cnp._plot) && (_plot != 0 || string.Equals(_strPlot, cnp._strPlot));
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
        /// Expands short project numbers with the block prefix of the first previous number. For
        /// example, prjnum "5, :6" with prevnums "50:27:0000123:4" gives "50:27:0000123:5,
        /// 50:27:0000123:6".
        /// </summary>
        public static string GetDescNum(string prjnum, string prevnums)
        {
            // A null argument or empty prevnums returns prjnum unchanged; a prjnum fully wrapped
            // in parentheses is also returned as it is.
            if (prevnums == null || prjnum == null)
                return prjnum;

            prevnums = prevnums.Replace(" ", string.Empty);
            prjnum = prjnum.Replace(" ", string.Empty);

            if (prevnums.Length == 0)
                return prjnum;

            if (prjnum.Length > 1)
                if ((prjnum[0] == '(') && (prjnum[prjnum.Length-1] == ')'))
                    return prjnum;

            string[] arrprevnums = prevnums.Split(new char[] { ',' });
            string[] parts = arrprevnums[0].Split(new char[] { ':' });
            // Only the first previous number is checked, and it must have exactly four parts.
            if (parts.Length != 4)
                throw new System.ArgumentException("Неверный предыдущий номер " + prevnums);

            string[] arrnums = prjnum.Split(new char[] { ',' });
            string comma = string.Empty;

            string prjretnum = string.Empty;
            foreach (string num in arrnums)
            {
                // A colon is added only when it is missing; an empty piece leaves just the
                // three-part prefix in the result.
                string nnum = num.Trim();
                if (nnum.Length > 0)
                    if (nnum[0] != ':')
                        nnum = ":" + nnum;

                prjretnum = prjretnum + comma + parts[0] + ":" + parts[1] + ":" + parts[2] + nnum;
                comma = ", ";
            }
            return prjretnum;
        }

        public int Region
        {
            get
            {
                return _region;
            }
            set
            {
                if (value > 99) throw new System.ArgumentException("Составляющая региона " + value.ToString() + " кадастрового номера выходит за допустимый дипазон 0..99");
                _region = value;
            }
        }

        public int Area
        {
            get
            {
                return _area;
            }
            set
            {
                if (value > 99) throw new System.ArgumentException("Составляющая района " + value.ToString() + " кадастрового номера выходит за допустимый дипазон 0..99");
                _area = value;
            }
        }

        public int Block
        {
            get
            {
                return _block;
            }
            set
            {
                if (value > 9999999) throw new System.ArgumentException("Составляющая квартала " + value.ToString() + " кадастрового номера выходит за допустимый дипазон 0..9999999");
                _block = value;
            }
        }

        public int Plot
        {
            get
            {
                return _plot;
            }
            set
            {
                if (value > 9999) throw new System.ArgumentException("Составляющая ЗУ " + value.ToString() + " кадастрового номера выходит за допустимый дипазон 0..9999");
                _plot = value;
            }
        }

        public string StrPlot
        {
            get
            {
                // Reading returns the text without one leading colon; the field is left as it is.
                if (!string.IsNullOrEmpty(_strPlot) && (_strPlot[0] == ':')) //то есть встречается верхнее двоеточие
                    return _strPlot.Remove(0,1);

                return _strPlot;
                
            }
            set
            {
                _strPlot = value;
            }
        }

        public string Num
        {
            get
            {
                // The plot is padded to four digits, so "50:27:123:45" reads back as
                // "50:27:0000123:0045"; text kept only in StrPlot does not appear here.
                return _region.ToString("00") + ":" + _area.ToString("00") + ":" + _block.ToString("0000000") + ":" + _plot.ToString("0000");
            }
            set
            {
                this.ParseNum(value);
            }
        }

        public string NumPlot
        {
            get
            {
                // For example, plot 7 gives "0007".
                return _plot.ToString("0000");
            }
        }

        public eCadNumBlock NumBlock
        {
            get
            {
                // Builds a new block on each read; its NumBlock text is not set.
                return new eCadNumBlock(this);
            }
        }
    }
}
