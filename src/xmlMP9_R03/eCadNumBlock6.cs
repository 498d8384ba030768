/*
 * Holds a block number as three integers (region, area, block) and prints it zero-padded through
 * Num and ToString. Each setter checks its part against an upper bound. The number can be built
 * from three integers, from a plot number whose first three parts it copies, or from text that
 * ParseNum splits on colons. Equality and hashing use only the three integers, so the text kept in
 * NumBlock plays no part in them.
 */
using System;

namespace xmlMP9_R03
{
    /// <summary>
    /// Vellenixl number of a block: region, area and block, shown as "RR:AA:BBBBBBB".
    /// </summary>
    public class eCadNumBlock6
    {
        int _region;
        int _area;
        int _block;
        string _numblock;

        public eCadNumBlock6(int region, int area, int block)
        {
            this.Region = region;
            this.Area = area;
            this.Block = block;
        }
        public eCadNumBlock6(string num)
        {
            ParseNum(num);
        }
        public eCadNumBlock6(eCadNumPlot6 cnp)
        {
            // The fields are copied directly, skipping the setters; the plot's own setters apply
            // the same bounds. NumBlock stays null here and in the integer constructor.
            this._region = cnp.Region;
            this._area = cnp.Area;
            this._block = cnp.Block;
        }
        public static eCadNumBlock6 Parse(string num)
        {
            return new eCadNumBlock6(num);
        }
        void ParseNum(string num)
        {
            // Spaces are removed and surrounding parentheses trimmed first, so "(77:01:0001002)"
            // parses like "77:01:0001002".
            num = num.Replace(" ", string.Empty).Trim(new char[] { '(', ')' });
            int r, a, b;
            string[] nums = num.Split(':');
            // Four- and five-part numbers are accepted too, and only their first three parts are
            // used. Any other count, or a non-integer among those three, throws ArgumentException.
            // A part over its bound also throws ArgumentException, from its setter.
            if (nums.Length == 3 || nums.Length == 4 || nums.Length == 5)
                if (int.TryParse(nums[0], out r) && int.TryParse(nums[1], out a) && int.TryParse(nums[2], out b))
                {
                    this.Region = r;
                    this.Area = a;
                    this.Block = b;
                    // NumBlock keeps the parts as written, without padding: "77:1:1002:15" gives
                    // NumBlock "77:1:1002", while Num gives "77:01:0001002".
                    this.NumBlock = nums[0] + ":" + nums[1] + ":" + nums[2];
                }
                else
                    throw new ArgumentException("Номер " + num + " не является верным кадастровым номером ЗУ или квартала");
            else
                throw new ArgumentException("Номер " + num + " не является верным кадастровым номером ЗУ или квартала");
        }

        public override int GetHashCode()
        {
            // Example: region 50, area 1, block 5 gives 838860800 | 131072 | 5 = 838991877. Block
            // values above 131071 reach into the area bits; equal numbers still hash equally
            // because Equals compares the same three fields.
            return this._region << 24 | this._area << 17 | this._block;
        }
        public override bool Equals(object obj)
        {
            eCadNumBlock6 other = obj as eCadNumBlock6;
            if (other == null)
                return false;
            return (this._region.Equals(other._region) &&
                    this._area.Equals(other._area) &&
                   this._block.Equals(other._block));
        }


        public override string ToString()
        {
            return this.Num;
        }
        public string NumBlock { set { this._numblock = value; } get { return _numblock; } }
        public int Region
        {
            get { return this._region; }
            set
            {
                // Only the upper bound is checked, here and in the Area and Block setters.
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
        public string Num
        {
            get { return this._region.ToString("00") + ":" + this._area.ToString("00") + ":" + _block.ToString("0000000"); }
            set { ParseNum(value); }
        }
    }

}
