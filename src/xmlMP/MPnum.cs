/*
 * Parses, checks and formats Vellenixl numbers of blocks (three parts) and parcels (four parts).
 * Each part is held as an integer and written zero-padded as RR:AA:BBBBBBB or RR:AA:BBBBBBB:PPPP.
 * Input text loses its spaces and outer parentheses, is split on colons and is read part by part;
 * the two types differ in what they do with text they cannot read. Each type can be built from the
 * other by copying the shared region, area and block fields. GetDescNum works on raw strings,
 * putting the block from the first previous number in front of each short project part.
 */
using System;
using System.Collections.Generic;

namespace xmlMP
{
    /// <summary>
    /// Vellenixl number of a block: region, area and block, written as "RR:AA:BBBBBBB". Equality
    /// and hashing use only the three numbers, so NumBlock text plays no part in comparisons.
    /// </summary>
    public class eCadNumBlock6
    {
        //**********************************Составляющие
        private int _region;
        private int _area;
        private int _block;
        /// <summary>
        /// Text of the first three parts as they stood in the parsed string, without padding; only
        /// parsing sets it, so it stays null after the other two constructors.
        /// </summary>
        private string _numblock;
        //**********************************Конструкторы
        public eCadNumBlock6(int region, int area, int block)
        {
            // Assigned through the properties, so a value above its upper limit throws
            // ArgumentException here.
            Region = region;
            Area = area;
            Block = block;
        }
        public eCadNumBlock6(string num)
        {
            ParseNum(num);
        }
        public eCadNumBlock6(eCadNumPlot6 cnp)
        {
            // Copies the fields directly, skipping the setters' range checks, and leaves NumBlock
            // null.
            this._region = cnp.Region;
            this._area = cnp.Area;
            this._block = cnp.Block;
        }
        //***********************************Инициализирующие методы
        public static eCadNumBlock6 Parse(string num)
        {
            return new eCadNumBlock6(num);
        }
        private void ParseNum(string num)
        {
            // Only spaces are removed anywhere; parentheses are removed only at the ends, so
            // "(12:34:0000567:89)" becomes "12:34:0000567:89".
            num = num.Replace(" ", string.Empty).Trim(new char[] { '(', ')' });
            int reg, ar, blk;
            string[] tns = num.Split(new char[] { ':'});
            // Three to five parts are accepted but only the first three are read, so a full parcel
            // number such as "12:34:0000567:89" gives region 12, area 34, block 567.
            if (tns.Length == 3 || tns.Length == 4 || tns.Length == 5)
            if (Int32.TryParse(tns[0], out reg) && Int32.TryParse(tns[1], out ar) && Int32.TryParse(tns[2], out blk))
            {
                Region = reg;
                Area = ar;
                Block = blk;
                // NumBlock keeps the parts unpadded: "1:2:345" gives NumBlock "1:2:345", while Num
                // gives "01:02:0000345".
                NumBlock = tns[0] + ":" + tns[1] + ":" + tns[2];
                return;
            }  
            // Reached when the part count is wrong or any of the first three parts is not an
            // integer; an out-of-range value throws earlier from its setter, possibly after Region
            // is already set.
            throw new System.ArgumentException("Номер " + num + " не является верным кадастровым номером ЗУ или квартала");
        }
        //************************************Открытые методы
        public override int GetHashCode()
        {
            // Packs the three numbers into one int by bit shifts; region 1, area 2, block 3 give
            // 16777216 + 262144 + 3 = 17039363. Equal numbers always give equal hashes.
            return ((_region << 24) | (_area << 17) | _block);
        }
        public override bool Equals(Object obj)
        {
            // Any object that is not an eCadNumBlock6, including null, compares unequal.
            eCadNumBlock6 cb = obj as eCadNumBlock6;
            if (cb == null) return false;
            else return _region.Equals(cb._region) && _area.Equals(cb._area) && _block.Equals(cb._block);
        }
        public override string ToString()
        {
            return this.Num;
        }
        //******************************************Свойства
        public string NumBlock
        {
            set { this._numblock = value; }
            get { return this._numblock; }
        }
        public int Region
        {
            set 
            {
                // Only the upper limit is checked, so a negative value is stored as given; 99 is
                // the largest value that fits the two-digit padding in Num.
                if (value > 99) throw new System.ArgumentException("Составляющая региона " + value.ToString() + " кадастрового номера выходит за допустимый дипазон 0..99");
                _region = value; 
            }
            get { return _region; }
        }
        public int Area
        {
            set 
            {
                if (value > 99) throw new System.ArgumentException("Составляющая района " + value.ToString() + " кадастрового номера выходит за допустимый дипазон 0..99");
                _area = value; 
            }
            get { return _area; }
        }
        public int Block
        {
            set 
            {
                // The limit 9999999 is the largest value that fits the seven-digit padding in Num;
                // negative values pass.
                if (value > 9999999) throw new System.ArgumentException("Составляющая квартала " + value.ToString() + " кадастрового номера выходит за допустимый дипазон 0..9999999");
                _block = value; 
            }
            get { return _block; }
        }
        public string Num
        {
            // Always padded: region 1, area 2, block 345 give "01:02:0000345".
            get { return _region.ToString("00") + ":" + _area.ToString("00") + ":" + _block.ToString("0000000"); }
            // Setting re-parses the text, so the same ArgumentException rules apply and NumBlock
            // is replaced.
            set { this.ParseNum(value); }
        }
    }

    /// <summary>
    /// Vellenixl number of a parcel. Unlike the block type, parsing never throws: text it cannot
    /// read gives zeroes with the whole text kept in StrPlot.
    /// </summary>
    public class eCadNumPlot6
    {
        //**********************************Составляющие
        private int _region;
        private int _area;
        private int _block;
        private int _plot;
        /// <summary>
        /// Text after the block part as parsed, or the whole text when parsing fails; it stays null
        /// after the numeric constructors.
        /// </summary>
        private string _strPlot;
        //**********************************Конструкторы
        public eCadNumPlot6(int region, int area, int block, int plot)
        {
            // Goes through the checked setters, so any part above its limit throws
            // ArgumentException.
            this.Region = region;
            this.Area = area;
            this.Block = block;
            this.Plot = plot;
        }
        public eCadNumPlot6(string num)
        {
            this.ParseNum(num);
        }
        public eCadNumPlot6(eCadNumBlock6 cnb, int plot)
        {
            // Block parts are copied without checks; only the plot goes through its setter.
            this._region = cnb.Region;
            this._area = cnb.Area;
            this._block = cnb.Block;
            this.Plot = plot;
        }
        //***********************************Инициализирующие методы
        public static eCadNumPlot6 Parse(string num)
        {
            return new eCadNumPlot6(num);
        }
        public static eCadNumPlot6[] ParseList(string nums)
        {
            // Null or empty input yields an empty array rather than throwing.
            if (nums == null) return new eCadNumPlot6[0];
            if (nums.Length == 0) return new eCadNumPlot6[0];
            // Only the outer ends are trimmed here; each comma piece is cleaned again in ParseNum.
            // For "(1:2:3:4, 1:2:3:5)" this yields two numbers, and a trailing comma adds one zero
            // number whose StrPlot is empty.
            nums = nums.Trim(new char[] { ' ', '(', ')' });
            string[] tnums = nums.Split(new char[] {','});
            eCadNumPlot6[] np = new eCadNumPlot6[tnums.Length];
            for (int i = 0; i < tnums.Length; i++)
                np[i] = new eCadNumPlot6(tnums[i]);
            return np;
        }
        private void ParseNum(string num)
        {
            // Cleanup comes before the split, so StrPlot in the fallback branches holds the text
            // without spaces or outer parentheses.
            num = num.Replace(" ", string.Empty).Trim(new char[] { '(', ')' });
            int reg, ar, blk, plt;
            string[] tns = num.Split(new char[] { ':' });
            try
            {
                // The branch depends on the count of colon-separated parts: four is a full parcel,
                // five keeps an extra tail, and three is a block only.
                if (tns.Length == 4)
                {
                    if (Int32.TryParse(tns[0], out reg) && Int32.TryParse(tns[1], out ar) && Int32.TryParse(tns[2], out blk) && Int32.TryParse(tns[3], out plt))
                    {
                        Region = reg;
                        Area = ar;
                        Block = blk;
                        Plot = plt;
                        // Keeps the plot text as written, so "12:34:0000567:0089" gives Plot 89
                        // but StrPlot "0089".
                        StrPlot = tns[3];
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
                else if (tns.Length == 5)
                {
                    // Only the first three parts must be integers; with "1:2:3:4:5" the result is
                    // Plot 0 and StrPlot "4:5".
                    if (Int32.TryParse(tns[0], out reg) && Int32.TryParse(tns[1], out ar) && Int32.TryParse(tns[2], out blk))
                    {
                        Region = reg;
                        Area = ar;
                        Block = blk;
                        Plot = 0;
                        StrPlot = tns[3] + ":" + tns[4];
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
                else if (tns.Length == 3)
                {
                    // A block-only number gets plot 0, and StrPlot holds the whole cleaned text.
                    if (Int32.TryParse(tns[0], out reg) && Int32.TryParse(tns[1], out ar) && Int32.TryParse(tns[2], out blk))
                    {
                        Region = reg;
                        Area = ar;
                        Block = blk;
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
                    // Any other part count, such as a single part, gives all zeroes with the
                    // cleaned text kept.
                    Region = 0;
                    Area = 0;
                    Block = 0;
                    Plot = 0;
                    StrPlot = num;
                }
            }
            catch
            {
                // Catches setter exceptions for out-of-range parts, such as plot 10000, and resets
                // every field, including any already set before the throw.
                Region = 0;
                Area = 0;
                Block = 0;
                Plot = 0;
                StrPlot = num;
            }
        }
        /// <summary>
        /// Returns true only for exactly four integer parts. No range checks are made, so
        /// "1:2:3:99999" returns true although the Plot setter would reject it; null input ends in
        /// the catch and returns false.
        /// </summary>
        public static bool CheckNum(string num)
        {
            bool ok = false;
            try
            {
                num = num.Replace(" ", string.Empty).Trim(new char[] { '(', ')' });
                int reg, ar, blk, plt;
                string[] tns = num.Split(new char[] { ':' });
                if (tns.Length == 4)
                    if (Int32.TryParse(tns[0], out reg) && Int32.TryParse(tns[1], out ar) && Int32.TryParse(tns[2], out blk) && Int32.TryParse(tns[3], out plt))
                    {
                        ok = true;
                    }
            }
            catch
            {
                ok = false;
            }
            return ok;
        }
        //************************************Открытые методы
        public override int GetHashCode()
        {
            // Uses only block and plot, e.g. block 3 and plot 5 give 49152 + 5 = 49157. Numbers
            // that differ only in region or area share a hash, which still agrees with Equals.
            return ((_block << 14) | (_plot));
        }
        public override bool Equals(Object obj)
        {
            // Also compares the raw plot text, so "1:2:3:4" and "1:2:3:04" are unequal although
            // their Num is the same; a number built from integers has null text and is never equal
            // to a parsed one.
            eCadNumPlot6 cp = obj as eCadNumPlot6;
            if (cp == null) return false;
            else return _region.Equals(cp._region) && _area.Equals(cp._area) && _block.Equals(cp._block) && _plot.Equals(cp._plot) && string.Equals(_strPlot, cp._strPlot);
        }
        public bool EqualsBlock(eCadNumPlot6 cnp)
        {
            // Matches on region, area and block only, ignoring plot and text; null gives false.
            if (cnp == null) return false;
            else return _region.Equals(cnp._region) && _area.Equals(cnp._area) && _block.Equals(cnp._block);
        }
        public override string ToString()
        {
            return this.Num;
        }
        public static string GetDescNum(string prjnum, string prevnums)
          {
            // Null or empty previous numbers leave the project text unchanged; a null project text
            // returns null.
            if (prevnums == null || prjnum == null) return prjnum;
            prevnums = prevnums.Replace(" ", string.Empty);
            prjnum = prjnum.Replace(" ", string.Empty);
            if (prevnums.Length == 0) return prjnum;

            // A project text wrapped in parentheses is returned as is, with its spaces already
            // removed.
            if (prjnum.Length > 1)
              if ((prjnum[0] == '(') && (prjnum[prjnum.Length - 1] == ')'))
                    return prjnum;
            string[] pnums = prevnums.Split(new char[] { ',' });
            //Выделяем из первого номера block
            string[] np = pnums[0].Split(new char[] { ':' });
            // Only the first previous number supplies the block, and it must have exactly four
            // parts.
            if (np.Length != 4)
              throw new System.ArgumentException("Неверный предыдущий номер " + prevnums);
                //Заменяем подномера
            string[] nprdesc = prjnum.Split(new char[] { ',' });
            string dop = string.Empty;
            string final = string.Empty;
            foreach (string subnprdesk in nprdesc)
            {
                string tmpsub = subnprdesk.Trim();
                // Each piece gets a leading colon unless it already has one; an empty piece, as in
                // "ZU1,,ZU2", gets none, so its entry is the bare block.
                if (tmpsub.Length > 0) if(tmpsub[0] != ':')tmpsub = ":" + tmpsub;
                // With prevnums "12:34:0000567:89" and prjnum "ZU1, :ZU2", the result is
                // "12:34:0000567:ZU1, 12:34:0000567:ZU2". The block text is copied as written, not
                // padded.
                final += dop + np[0] + ":" + np[1] + ":" + np[2] + tmpsub;
                dop = ", ";
            }
                return final;
        }
        //******************************************Свойства
        public int Region
        {
            set 
            {
                // Only the upper limit is checked; it matches the two-digit padding in Num.
                if (value > 99) throw new System.ArgumentException("Составляющая региона " + value.ToString() + " кадастрового номера выходит за допустимый дипазон 0..99");
                _region = value; 
            }
            get { return _region; }
        }
        public int Area
        {
            set 
            {
                if (value > 99) throw new System.ArgumentException("Составляющая района " + value.ToString() + " кадастрового номера выходит за допустимый дипазон 0..99");
                _area = value; 
            }
            get { return _area; }
        }
        public int Block
        {
            set 
            {
                if (value > 9999999) throw new System.ArgumentException("Составляющая квартала " + value.ToString() + " кадастрового номера выходит за допустимый дипазон 0..9999999");
                _block = value; 
            }
            get { return _block; }
        }
        public int Plot
        {
            set 
            {
                // The limit 9999 is the largest value that fits the four-digit padding in Num and
                // NumPlot; negative values pass.
                if (value > 9999) throw new System.ArgumentException("Составляющая ЗУ " + value.ToString() + " кадастрового номера выходит за допустимый дипазон 0..9999");
                _plot = value; 
            }
            get { return _plot; }
        }
        public string StrPlot
        {
            set { this._strPlot = value; }
            get 
            {
                // The getter stores the stripped text back into the field, so after a read the
                // field no longer begins with a colon; this changes what Equals compares.
                if (!string.IsNullOrEmpty(_strPlot) && _strPlot[0] == ':') _strPlot = _strPlot.Remove(0, 1);
                return _strPlot; 
            }
        }
        public string Num
        {
            // Built only from the four integers, so the tail of a five-part number is lost:
            // "1:2:3:4:5" gives "01:02:0000003:0000".
            get { return _region.ToString("00") + ":" + _area.ToString("00") + ":" + _block.ToString("0000000") + ":" + _plot.ToString("0000"); }
            set { this.ParseNum(value); }
        }
        public string NumPlot
        {
            // Zero-padded to four digits, so plot 89 gives "0089".
            get { return _plot.ToString("0000"); }
        }
        public eCadNumBlock6 NumBlock
        {
            // Each read builds a new block object whose NumBlock text is null.
            get { return new eCadNumBlock6(this); }
        }
    }
}
