/*
 * Parses, validates and formats colon-separated numbers at two levels: eCadNumBlock6 holds region,
 * area and block, and eCadNumPlot6 adds a plot and its text form. Both accept text containing
 * spaces and surrounding parentheses, store the parts as integers with upper-bound checks in the
 * property setters, and rebuild a zero-padded string in Num. The block parser throws on bad input,
 * while the plot parser catches every failure and falls back to zeros, keeping the raw text in
 * StrPlot. Each type can be built from the other, and the plot's NumBlock creates a new block
 * object on every read.
 */
using System;
using System.Collections.Generic;

namespace xmlKPT2
{
    /// <summary>
    /// Кадастровый номер квартала
    /// </summary>
    public class eCadNumBlock6
    {
        /// <summary>
        /// Goes through the setters, so out-of-range parts throw; NumBlock stays null because only
        /// parsing sets it.
        /// </summary>
        public eCadNumBlock6(int region, int area, int block)
        {
            this.Region = region;
            this.Area = area;
            this.Block = block;
        }

        public eCadNumBlock6(string num)
        {
            this.ParseNum(num);
        }

        /// <summary>
        /// Copies the fields directly without the setter checks; NumBlock stays null.
        /// </summary>
        public eCadNumBlock6(eCadNumPlot6 cnp)
        {
            this._region = cnp.Region;
            this._area = cnp.Area;
            this._block = cnp.Block;
        }

        public static eCadNumBlock6 Parse(string num)
        {
            return new eCadNumBlock6(num);
        }
        private void ParseNum(string num)
        {
            // Spaces are removed everywhere, but parentheses only at the ends, so "( 77 : 01 :
            // 1001 )" becomes "77:01:1001".
            num = num.Replace(" ", String.Empty).Trim('(', ')');
            int r, a, b;
            string[] parts = num.Split(':');
            // Three to five parts are accepted and only the first three must be integers, so a
            // full plot number also yields its block: "77:01:0001001:15" sets Region 77, Area 1
            // and Block 1001.
            if ((parts.Length == 3 || parts.Length == 4) || parts.Length == 5)
            {
                if (int.TryParse(parts[0], out r) && int.TryParse(parts[1], out a) && int.TryParse(parts[2], out b))
                {
                    this.Region = r;
                    this.Area = a;
                    this.Block = b;
                    // NumBlock keeps the parts as written while Num pads them: for "77:1:1001",
                    // NumBlock is "77:1:1001" and Num is "77:01:0001001".
                    this.NumBlock = parts[0] + ":" + parts[1] + ":" + parts[2];
                    return;
                }
            }
            // Reached for any other part count or for a non-integer among the first three parts. A
            // range error in a setter throws its own ArgumentException before this point.
            throw new System.ArgumentException("Номер " + num + " не является верным кадастровым номером ЗУ или квартала");
        }

        public override int GetHashCode()
        {
            unchecked
            {
                // Region takes the top bits and area starts at bit 17. Block values above 131071
                // spill into the area bits, so different numbers can share a hash, but equal
                // numbers always match. Example: 77:01:0001001 gives 1291845632 | 131072 | 1001 =
                // 1291977705.
                return (_region << 24) | (_area << 17) | (_block);
            }
        }

        public override bool Equals(object obj)
        {
            eCadNumBlock6 cnb = obj as eCadNumBlock6;
            if (cnb == null) return false;
            // Equality uses only the three integers, so "77:1:1001" and "77:01:0001001" are equal
            // even though their NumBlock texts differ.
            return ((_region.Equals(cnb._region)) && (_area.Equals(cnb._area)) && (_block.Equals(cnb._block)));

        }

        public override string ToString()
        {
            return this.Num;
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
                // Only values above the upper bound are rejected.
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
        /// <summary>
        /// Zero-padded to 2, 2 and 7 digits. Setting it reparses the text and can throw in the same
        /// way as the string constructor.
        /// </summary>
        public string Num
        {
            get
            {
                return
                    _region.ToString("00") + ":" +
                    _area.ToString("00") + ":" +
                    _block.ToString("0000000");
            }
            set
            {
                this.ParseNum(value);
            }
        }
        private int _region, _area, _block;
        private string _numblock;
    }
    /// <summary>
    /// Кадастровый номер ЗУ
    /// </summary>
    public class eCadNumPlot6
    {
        /// <summary>
        /// Констркутор
        /// </summary>
        /// <param name="region">Регион</param>
        /// <param name="area">Район</param>
        /// <param name="block">Квартал</param>
        /// <param name="plot">Номер ЗУ</param>
        public eCadNumPlot6(int region, int area, int block, int plot)
        {
            // Goes through the setters, so out-of-range parts throw; StrPlot stays null.
            this.Region = region;
            this.Area = area;
            this.Block = block;
            this.Plot = plot;
        }
        /// <summary>
        /// Конструктор
        /// </summary>
        /// <param name="num">Строка с кадастровым номером ЗУ</param>
        public eCadNumPlot6(string num)
        {
            this.ParseNum(num);
        }
        /// <summary>
        /// Конструктор
        /// </summary>
        /// <param name="cnb">Номер квартала</param>
        /// <param name="plot">Номер ЗУ</param>
        public eCadNumPlot6(eCadNumBlock6 cnb, int plot)
        {
            // Copies the block parts without rechecking them; only Plot goes through its setter.
            this._region = cnb.Region;
            this._area = cnb.Area;
            this._block = cnb.Block;
            this.Plot = plot;
        }

        public static eCadNumPlot6 Parse(string num)
        {
            return new eCadNumPlot6(num);
        }
        /// <summary>
        /// Null or empty input gives an empty array. Spaces and parentheses are trimmed at the
        /// ends, then each comma-separated item is parsed. Items never throw for a bad format, so
        /// "(77:01:1:5, x)" gives two elements, the second all zeros with StrPlot "x".
        /// </summary>
        public static eCadNumPlot6[] ParseList(string nums)
        {
            if (nums == null)
                return new eCadNumPlot6[0];
            else if (nums.Length == 0)
                return new eCadNumPlot6[0];
            nums = nums.Trim(' ', '(', ')');
            string[] strs = nums.Split(',');
            eCadNumPlot6[] cnps = new eCadNumPlot6[strs.Length];
            for (int i = 0; i < strs.Length; i++)
                cnps[i] = new eCadNumPlot6(strs[i]);
            return cnps;
        }
        private void ParseNum(string num)
        {
            num = num.Replace(" ", String.Empty).Trim('(', ')');
            int Tr, Tar, Tb, Tp;
            string[] parts = num.Split(':');
            // Every branch returns. Any exception, such as a setter range error on "100:01:1:5",
            // is caught and turns the result into zeros, with StrPlot holding the cleaned input.
            try
            {
                if (parts.Length == 4)
                {
                    if (int.TryParse(parts[0], out Tr) && int.TryParse(parts[1], out Tar) && int.TryParse(parts[2], out Tb) && int.TryParse(parts[3], out Tp))
                    {
                        this.Region = Tr;
                        this.Area = Tar;
                        this.Block = Tb;
                        this.Plot = Tp;
                        // StrPlot keeps the plot text as written, so "77:01:1:015" gives Plot 15
                        // and StrPlot "015".
                        this.StrPlot = parts[3];
                        return;

                    }
                    else
                    {
                        Region = 0; Area = 0; Block = 0; Plot = 0; StrPlot = num;
                        return;
                    }
                }
                // A five-part number keeps the last two parts as text: "77:01:0001001:15:3" gives
                // Plot 0 and StrPlot "15:3".
                if (parts.Length == 5)
                {
                    if (int.TryParse(parts[0], out Tr) && int.TryParse(parts[1], out Tar) && int.TryParse(parts[2], out Tb))
                    {
                        this.Region = Tr;
                        this.Area = Tar;
                        this.Block = Tb;
                        this.Plot = 0;
                        this.StrPlot = parts[3] + ":" + parts[4];
                        return;

                    }
                    else
                    {
                        Region = 0; Area = 0; Block = 0; Plot = 0; StrPlot = num;
                        return;
                    }
                }
                // A bare block number gives Plot 0 and keeps the whole cleaned text in StrPlot.
                if (parts.Length == 3)
                {
                    if (int.TryParse(parts[0], out Tr) && int.TryParse(parts[1], out Tar) && int.TryParse(parts[2], out Tb))
                    {
                        this.Region = Tr;
                        this.Area = Tar;
                        this.Block = Tb;
                        this.Plot = 0;
                        this.StrPlot = num;
                        return;

                    }
                    else
                    {
                        Region = 0; Area = 0; Block = 0; Plot = 0; StrPlot = num;
                        return;
                    }
                }
                else
                {
                    // Any other part count, including a string without colons, gives zeros, so Num
                    // then reads "00:00:0000000:0000".
                    Region = 0; Area = 0; Block = 0; Plot = 0; StrPlot = num;
                    return;
                }
            }
            catch
            {
                Region = 0; Area = 0; Block = 0; Plot = 0; StrPlot = num;
                return;
            }

        }

        /// <summary>
        /// Returns true only for exactly four integer parts. Ranges are not checked, so
        /// "100:01:1:5" passes here although parsing it yields zeros. A null argument throws inside
        /// the try and returns false.
        /// </summary>
        public static bool CheckNum(string num)
        {
            bool ok = false;
            try
            {
                num = num.Replace(" ", String.Empty).Trim('(', ')');
                int Tr, Tar, Tb, Tp;
                string[] parts = num.Split(':');
                if (parts.Length == 4)
                {
                    if (int.TryParse(parts[0], out Tr) && int.TryParse(parts[1], out Tar) && int.TryParse(parts[2], out Tb) && int.TryParse(parts[3], out Tp))
                    {
                        ok = true;
                    }
                }
            }
            catch
            {
                ok = false;
            }
            return ok;
        }
        public override int GetHashCode()
        {
            unchecked
            {
                // Only block and plot feed the hash. A plot of up to 9999 fits in the low 14 bits,
                // and high block bits are dropped by the shift. Example: block 1001 and plot 15
                // give 16400384 | 15 = 16400399. Equal objects share block and plot, so the hash
                // stays consistent with Equals.
                return (_block << 14) | (_plot);
            }
        }
        public override bool Equals(object obj)
        {
            eCadNumPlot6 cnp = obj as eCadNumPlot6;
            if (cnp == null) return false;
            // The stored plot text is compared too, so "77:01:1:15" and "77:01:1:015" are not
            // equal even though Plot is 15 in both.
            return ((_region.Equals(cnp._region)) &&
                (_area.Equals(cnp._area)) &&
                (_block.Equals(cnp._block)) &&
                (_plot.Equals(cnp._plot)) &&
                (string.Equals(_strPlot, cnp._strPlot)));
        }
        /// <summary>
        /// Matches on region, area and block only, ignoring the plot and its text.
        /// </summary>
        public bool EqualsBlock(eCadNumPlot6 cnp)
        {
            if (cnp == null) return false;
            return ((_region.Equals(cnp._region)) &&
                (_area.Equals(cnp._area)) &&
                (_block.Equals(cnp._block)));
        }
        public override string ToString()
        {
            return this.Num;
        }
        /// <summary>
        /// Expands a short project number into full numbers using the block part of the first
        /// previous number. Example: prjnum ":15,16" with prevnums
        /// "77:01:0001001:5,77:01:0001001:6" gives "77:01:0001001:15, 77:01:0001001:16".
        /// </summary>
        public static string GetDescNum(string prjnum, string prevnums)
        {
            // A null in either argument returns prjnum untouched, while an empty prevnums returns
            // prjnum with its spaces removed.
            if (prevnums == null || prjnum == null) return prjnum;
            prevnums = prevnums.Replace(" ", String.Empty);
            prjnum = prjnum.Replace(" ", String.Empty);
            if (prevnums.Length == 0) return prjnum; // это по идее только при выделении на местности
            // A number wrapped in parentheses is returned as it is.
            if (prjnum.Length > 1)
                if (prjnum[0] == '(' && prjnum[prjnum.Length - 1] == ')')
                    // Это составной номер<<
                    return prjnum;
            string[] ss = prevnums.Split(',');
            string[] par = ss[0].Split(':');
            // Only the first previous number is checked, and it must have exactly four parts;
            // otherwise this throws.
            if (par.Length != 4)
                throw new System.ArgumentException("Неверный предыдущий номер " + prevnums);
            // Разборка расчетного номера
            string[] ns = prjnum.Split(',');
            string pred = string.Empty;
            string rs = string.Empty;
            foreach (string s in ns)
            {
                string nn = s.Trim();
                if (nn.Length > 0)
                    if (nn[0] != ':') nn = ":" + nn;
                rs = rs + pred + par[0] + ":" + par[1] + ":" + par[2] + nn;
                pred = ", ";
            }
            return rs;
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
                // Reading strips one leading colon and stores the result back, so this getter
                // changes the field that Equals compares.
                if (!string.IsNullOrEmpty(_strPlot) && _strPlot[0] == ':') _strPlot = _strPlot.Remove(0, 1);
                return _strPlot;
            }
            set
            {
                _strPlot = value;
            }
        }
        /// <summary>
        /// Zero-padded to 2, 2, 7 and 4 digits. Setting it reparses the text, falling back to zeros
        /// instead of throwing.
        /// </summary>
        public string Num
        {
            get
            {
                return
                    _region.ToString("00") + ":" +
                    _area.ToString("00") + ":" +
                    _block.ToString("0000000") + ":" +
                    _plot.ToString("0000"); ;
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
                return
                    _plot.ToString("0000"); ;
            }
        }
        /// <summary>
        /// Returns a new block object on every read; its NumBlock text is null because it is built
        /// by the copy constructor.
        /// </summary>
        public eCadNumBlock6 NumBlock
        {
            get
            {
                return new eCadNumBlock6(this);
            }
        }
        private int _region, _area, _block, _plot;
        private string _strPlot;
    }
}
