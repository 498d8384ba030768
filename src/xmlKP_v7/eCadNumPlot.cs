/*
 * Holds a land-plot number region:area:block:plot and converts it to and from text. ParseNum does
 * not throw. Text with four numeric parts fills all fields, and three or five parts keep the block
 * and put the rest in StrPlot. Anything else, including values over the setter limits, leaves
 * zeros with the cleaned text in StrPlot. Equals compares the numbers and the plot text, treating
 * a plot text that is just the plot number as absent. GetDescNum expands short project numbers
 * using the block of a previous full number.
 */
using System;
using System.Collections.Generic;
using kiCommonType;

namespace xmlKP_v7
{
    /// <summary>
    /// Vellenixl land-plot number; non-numeric or odd-shaped input is never rejected but kept in
    /// StrPlot with zeroed numeric parts.
    /// </summary>
    public class eCadNumPlot
    {
        private int _region;
        private int _area;
        private int _block;
        private int _plot;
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
        /// The block values are copied without range checks, while Plot goes through its setter and
        /// throws above 9999; StrPlot stays null.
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

        public static eCadNumPlot[] ParseList(string nums)
        {
            if (nums == null) return new eCadNumPlot[0];
            if (nums.Length == 0) return new eCadNumPlot[0];
            // Only the ends of the whole string are trimmed of spaces and parentheses, and each
            // comma-separated part is then cleaned again by ParseNum. "(50:21:0000001:1,
            // 50:21:0000001:2)" gives two plots.
            nums = nums.Trim(new char[] { ' ', '(', ')' });
            string[] sNumParts = nums.Split(new char[] { ',' });
            eCadNumPlot[] res = new eCadNumPlot[sNumParts.Length];
            for (int i = 0; i < sNumParts.Length; i++)
                res[i] = new eCadNumPlot(sNumParts[i]);
            return res;
        }
        
        private void ParseNum(string num)
        {
            num = num.Replace(" ", string.Empty).Trim(new char[] { '(', ')' });
            int nRegion, nArea, nBlock, nPlot;
            string[] aNums = num.Split(new char[] { ':' });
            try
            {
                if (aNums.Length == 4)
                {
                    if (Int32.TryParse(aNums[0], out nRegion) && Int32.TryParse(aNums[1], out nArea) &&
                        Int32.TryParse(aNums[2], out nBlock) && Int32.TryParse(aNums[3], out nPlot))
                    {
                        // The setters run in order and may throw part way, for example on
                        // "50:21:0123456:12345", where the plot exceeds 9999. The catch below then
                        // resets every field to zero and keeps the cleaned text in StrPlot.
                        Region = nRegion;
                        Area = nArea;
                        Block = nBlock;
                        Plot = nPlot;
                        // StrPlot keeps the plot's own text, so "0012" stays "0012" while Plot is
                        // 12.
                        StrPlot = aNums[3];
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
                else if(aNums.Length == 5)
                {
                    if (Int32.TryParse(aNums[0], out nRegion) && Int32.TryParse(aNums[1], out nArea) && Int32.TryParse(aNums[2], out nBlock))
                    {
                        Region = nRegion;
                        Area = nArea;
                        Block = nBlock;
                        Plot = 0;
                        // For five parts, Plot is 0 and StrPlot joins the last two parts, for
                        // example "1:2" from "50:21:0123456:1:2".
                        StrPlot = aNums[3] + ":" + aNums[4];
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
                else if (aNums.Length == 3)
                {
                    if (Int32.TryParse(aNums[0], out nRegion) && Int32.TryParse(aNums[1], out nArea) && Int32.TryParse(aNums[2], out nBlock))
                    {
                        Region = nRegion;
                        Area = nArea;
                        Block = nBlock;
                        Plot = 0;
                        // Three numeric parts give a block-level number with Plot 0 and the whole
                        // cleaned text in StrPlot.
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
                // Некорректный формат кадастрового номера
                Region = 0;
                Area = 0;
                Block = 0;
                Plot = 0;
                StrPlot = num;
            }
        }
        public static bool CheckNum(string num)
        {
            bool lRes = false;
            try
            {
                num = num.Replace(" ", string.Empty).Trim(new char[] { '(', ')' });
                int nRegion, nArea, nBlock, nPlot;
                string[] aNums = num.Split(new char[] { ':' });
                // Only the four-part shape and the integer parsing are checked; the setters' range
                // limits are not applied. A null num raises an exception inside the try and yields
                // false.
                if (aNums.Length == 4)
                    if (Int32.TryParse(aNums[0], out nRegion) && Int32.TryParse(aNums[1], out nArea) &&
                        Int32.TryParse(aNums[2], out nBlock) && Int32.TryParse(aNums[3], out nPlot))
                    {
                        lRes = true;
                    }
            }
            catch
            {
                lRes = false;
            }
            return lRes;

        }
        
        public override int GetHashCode()
        {
            // Only block and plot feed the hash. Values equal under Equals share those fields, so
            // they hash alike.
            return ((_block << 14) | (_plot));// BLOCK(7+10) | PLOT(14)
        }
        public override bool Equals(Object obj)
        {
            eCadNumPlot cnp = obj as eCadNumPlot;
            if (cnp == null)
                return false;
            // Besides the four numbers, the plot text must match through EqStrPlot.
            return _region.Equals(cnp._region) && _area.Equals(cnp._area) && _block.Equals(cnp._block) && _plot.Equals(cnp._plot) && string.Equals(EqStrPlot(), cnp.EqStrPlot());
        }
        private string EqStrPlot()
        {
            int n;
            // A plot text that parses to the plot number counts as absent. Numbers parsed from
            // "...:12" and "...:0012", and one built from integers with plot 12, are therefore all
            // equal. Texts that differ otherwise, such as five-part forms, must match exactly.
            if (_strPlot != null && Int32.TryParse(_strPlot, out n) && n == _plot) return null;
            return _strPlot;
        }
        public bool EqualsBlock(eCadNumPlot cnp)
        {
            if (cnp == null)
                return false;
            // The plot and its text are ignored here; only region, area and block are compared.
            return _region.Equals(cnp._region) && _area.Equals(cnp._area) && _block.Equals(cnp._block);
        }
        public override string ToString()
        {
            return Num;
        }
        public static string GetDescNum(string prjnum, string prevnums)
        {
            // A null argument returns prjnum unchanged. An empty previous list returns prjnum
            // without spaces, and a parenthesised prjnum is returned as it is.
            if (prevnums == null || prjnum == null) return prjnum;
            prevnums = prevnums.Replace(" ", string.Empty);
            prjnum = prjnum.Replace(" ", string.Empty);
            if (prevnums.Length == 0) return prjnum;
            if(prjnum.Length>1)
                if (prjnum[0] == '(' && prjnum[prjnum.Length - 1] == ')') return prjnum;// если полный кадастровый номер, то номер не менять
            string[] numparts = prevnums.Split(new char[] { ',' });
            string[] bcrplot = numparts[0].Split(new char[] { ':' });
            // The first previous number must have four colon parts, and only its region, area and
            // block text are reused.
            if (bcrplot.Length != 4) throw new System.ArgumentException("Неверный предыдущий номер "+prevnums);
            string[] prjarray = prjnum.Split(new char[]{','});
            string strfirst = String.Empty;
            string strres = string.Empty;
            foreach (string strpart in prjarray)
            {
                string strnum = strpart.Trim();
                // Each project part gets a leading colon if it lacks one and is prefixed with the
                // previous block. prevnums "50:21:0123456:15" and prjnum "1,:2" give
                // "50:21:0123456:1, 50:21:0123456:2". An empty part yields just the block text.
                if (strnum.Length > 0)
                    if (strnum[0] != ':') strnum = ":" + strnum;
                strres = strres + strfirst + bcrplot[0] + ":" + bcrplot[1] + ":" + bcrplot[2] + strnum;
                strfirst = ", ";
            }
            return strres;
        }
        public int Region
        {
            get
            {
                return _region;
            }
            set
            {
                if (value > 99) throw new System.ArgumentException("Составляющая региона "+value.ToString()+" кадастрового номера выходит за допустимый дипазон 0..99");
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
                if(value>9999) throw new System.ArgumentException("Составляющая ЗУ " + value.ToString() + " кадастрового номера выходит за допустимый дипазон 0..9999");
                _plot=value;
            }
        }
        public string StrPlot
        {
            get
            {
                // The getter returns the value without one leading colon; the field itself is not
                // changed on read.
                if(!string.IsNullOrEmpty(_strPlot) && _strPlot[0] ==':') return _strPlot.Remove(0, 1);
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
                // Num is always the padded four-part form, so StrPlot text never appears in it; a
                // three-part input reads back with plot "0000".
                return  _region.ToString("00") + ":" + _area.ToString("00") + ":" + _block.ToString("0000000") + ":" + _plot.ToString("0000");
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
        public eCadNumBlock NumBlock
        {
            get
            {
                // A new block object is created on each read, and its NumBlock text is null.
                return new eCadNumBlock(this);
            }
        }

    }

}
