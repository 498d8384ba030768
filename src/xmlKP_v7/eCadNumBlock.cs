/*
 * Holds the region, area and block numbers of a block number written as region:area:block, parsed
 * from text or built from numbers or from an eCadNumPlot. Parsing strips spaces and outer
 * parentheses, accepts three to five colon-separated parts and keeps the first three. Num always
 * rebuilds the zero-padded form, while NumBlock keeps the text as it was parsed.
 */
using System;

namespace xmlKP_v7
{
    /// <summary>
    /// Vellenixl block number region:area:block, with equality and hashing on the three numbers
    /// only.
    /// </summary>
    public class eCadNumBlock
    {
        private int _region;
        private int _area;
        private int _block;
        private string _numblock;

        public eCadNumBlock(int region, int area, int block)
        {
            Region = region;
            Area = area;
            Block = block;
        }

        /// <summary>
        /// Throws ArgumentException when the text is not accepted by ParseNum.
        /// </summary>
        public eCadNumBlock(string num)
        {
            ParseNum(num);
        }
        /// <summary>
        /// Copies the three numbers straight into the fields, skipping the setter range checks.
        /// NumBlock stays null here, as it does for the numeric constructor.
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
        private void ParseNum(string num)
        {
            // For "(50:21:0123456:15)", the spaces and outer parentheses go and four parts remain,
            // giving Region 50, Area 21 and Block 123456. NumBlock becomes "50:21:0123456",
            // keeping the parts' own text rather than padding them.
            num = num.Replace(" ", string.Empty).Trim(new char[] { '(', ')' });
            int nRegion, nArea, nBlock;
            string[] sRegAreBlc = num.Split(new char[] { ':' });
            if (sRegAreBlc.Length == 3 || sRegAreBlc.Length == 4 || sRegAreBlc.Length == 5)
                if (Int32.TryParse(sRegAreBlc[0], out nRegion) && Int32.TryParse(sRegAreBlc[1], out nArea) && Int32.TryParse(sRegAreBlc[2], out nBlock))
                {
                    Region = nRegion;
                    Area = nArea;
                    Block = nBlock;
                    NumBlock = sRegAreBlc[0] + ":" + sRegAreBlc[1] + ":" + sRegAreBlc[2];
                    return;
                }
            // A part count other than three to five, or a non-integer among the first three parts,
            // ends here. A value above a setter limit throws from that setter instead.
            throw new System.ArgumentException("Номер "+num+" не является верным кадастровым номером ЗУ или квартала");
        }

        public override int GetHashCode()
        {
            // Shifts place region and area above the block bits. Values equal under Equals have
            // the same three fields and so the same hash.
            return ((_region << 24) | (_area << 17) | (_block));// REGION(2) | AREA(2) | BLOCK(7)
        }
        public override bool Equals(Object obj)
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

        /// <summary>
        /// Кадастровый номер квартала - строка в виде XX:XX:XXXXXXX
        /// </summary>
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

        /// <summary>
        /// Номер региона (0-99)
        /// </summary>
        public int Region
        {
            get
            {
                return _region;
            }
            set
            {
                // Only values above the limit throw. The check runs for every assignment through
                // the property, but not in the eCadNumPlot constructor, which writes the fields
                // directly.
                if (value > 99) throw new System.ArgumentException("Составляющая региона " + value.ToString() + " кадастрового номера выходит за допустимый дипазон 0..99");
                _region = value;
            }
        }

        /// <summary>
        /// Номер района (0-99)
        /// </summary>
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

        /// <summary>
        /// Номер квартала (0-9999999)
        /// </summary>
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

        /// <summary>
        /// Кадастровый номер квартала - строка в виде XX:XX:XXXXXXX
        /// </summary>
        public string Num
        {
            get
            {
                // Num is padded, so "5:1:12" parses to Num "05:01:0000012" while NumBlock keeps
                // "5:1:12".
                return _region.ToString("00") + ":" + _area.ToString("00") + ":" + _block.ToString("0000000");
            }
            set
            {
                // Assigning Num reparses the text and replaces all three numbers and NumBlock, or
                // throws.
                ParseNum(value);
            }
        }
    }
}
