/*
 * Holds a three-part number made of region, area and block. It can be built from integers, from
 * text or from a plot number, and it formats back as zero-padded text. Text goes through ParseNum,
 * which strips spaces and outer parentheses, splits on colons and passes the first three parts to
 * the range-checked Region, Area and Block setters. ParseNum also keeps the unpadded text in
 * NumBlock. Num and ToString rebuild the padded form from the integer fields, so their output can
 * differ from the text that was parsed.
 */
using System;

namespace xmlTP7
{
    /// <summary>
    /// Block-level vellenixl number made of region, district and block. Equality and hashing use
    /// only the three numbers, not the NumBlock text.
    /// </summary>
    public class eCadNumBlock
    {
        /// <summary>
        /// Goes through the setters, so values above their limits throw ArgumentException; NumBlock
        /// stays null with this constructor.
        /// </summary>
        public eCadNumBlock(int region, int area, int block)
        {
            Region = region;
            Area = area;
            Block = block;
        }
        public eCadNumBlock(string num)
        {
            ParseNum(num);
        }
        /// <summary>
        /// Copies the plot's fields directly, so the setter range checks are skipped, and NumBlock
        /// is left null.
        /// </summary>
        public eCadNumBlock(eCadNumPlot cnp)
        {
            _region = cnp.Region;
            _area = cnp.Area;
            _block = cnp.Block;
        }
        #region Parse
        public static eCadNumBlock Parse(string num)
        {
            return new eCadNumBlock(num);
        }
        /// <summary>
        /// Example: "(50:27:0001234:15)" becomes "50:27:0001234:15" and splits into four parts,
        /// giving Region 50, Area 27 and Block 1234; the fourth and any fifth part are ignored. A
        /// value over a limit throws from its setter before the final throw is reached.
        /// </summary>
        private void ParseNum(string num)
        {
            num = num.Replace(" ", String.Empty).Trim(new char[] { '(', ')' });
            int region, area, block;
            string[] s = num.Split(':');
            // Three to five parts are accepted so that block, plot and five-part numbers can all
            // be read; any other count, or a non-integer among the first three parts, ends at the
            // exception below.
            if (s.Length == 3 || s.Length == 4 || s.Length == 5)
            {
                if (Int32.TryParse(s[0], out region) && Int32.TryParse(s[1], out area) && Int32.TryParse(s[2], out block))
                {
                    Region = region;
                    Area = area;
                    Block = block;
                    // Keeps the parts as written, so leading zeros survive here although the int
                    // fields drop them: NumBlock becomes "50:27:0001234".
                    NumBlock = s[0] + ":" + s[1] + ":" + s[2];
                    return;
                }
            }
            throw new ArgumentException("Номер " + num + " не является верным кадастровым номером ЗУ или квартала");
        }
        #endregion
        #region member
        private int _region;
        private int _area;
        private int _block;
        private string _numblock;

        public string NumBlock
        {
            get { return _numblock; }
            set { _numblock = value; }
        }
        /// <summary>
        /// Номер области
        /// </summary>
        #endregion
        #region property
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
        /// Кадастровый номер квартала
        /// </summary>
        public string Num
        {
            get
            {
                // Pads to 2, 2 and 7 digits: Region 5, Area 3 and Block 42 give "05:03:0000042".
                return _region.ToString("00") + ":" + _area.ToString("00") + ":" + _block.ToString("0000000");
            }
            // Reparses the text, so an unreadable value throws ArgumentException, and an
            // out-of-range part throws from its setter.
            set { ParseNum(value); }
        }
        #endregion

        public override int GetHashCode()
        {
            // Example: 50:27:1234 gives 50<<24 = 838860800, 27<<17 = 3538944, and OR-ing in 1234
            // gives 842400978.
            return _region << 24 | _area << 17 | _block;
        }
        public override bool Equals(object obj)
        {
            eCadNumBlock cnb = obj as eCadNumBlock;
            if (cnb == null)
                return false;

            return _region.Equals(cnb._region) && _area.Equals(cnb._area) && _block.Equals(cnb._block);
        }
        public override string ToString()
        {
            return Num;
        }
    }
}
