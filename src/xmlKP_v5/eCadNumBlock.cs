/*
 * Holds cadastral numbers as integer parts: eCadNumBlock keeps region, area and block, and
 * eCadNumPlot adds a plot part plus the plot text as it was written. Both parse colon-separated
 * strings after dropping spaces and outer parentheses, format back with zero padding, and compare
 * by their integer parts. Block parsing throws ArgumentException on bad input, while plot parsing
 * turns unparsable input into an all-zero number that keeps the text in StrPlot. A plot yields its
 * block through NumBlock, and a block plus a plot part yields a plot. GetDescNum builds a plot
 * description from the block part of the first previous number.
 */
using System;

namespace xmlKP_v5
{

    /// <summary>
    /// Структуры для хранения кадастровых номеров
    /// </summary>
    public class eCadNumBlock
    {
        int _region; // Составляющая региона кадастрового номера; 2 цифры
        int _area; // Составляющая района кадастрового номера; 2 цифры
        int _block; // Составляющая квартала кадастрового номера; 7 цифр
        /// <summary>
        /// Block part as it was typed, e.g. "73:08:0012345"; only ParseNum fills it, so the other
        /// constructors leave it null.
        /// </summary>
        string _numblock; // Квартальная составляющая кад. номера

        #region Конструкторы

        /// <summary>
        /// Goes through the property setters, so a part above its maximum throws ArgumentException.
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
        /// Copies the plot's fields without the setter checks; NumBlock stays null.
        /// </summary>
        public eCadNumBlock(eCadNumPlot cnp)
        {
            _region = cnp.Region;
            _area = cnp.Area;
            _block = cnp.Block;
        }
        #endregion Конструкторы

        public static eCadNumBlock Parse(string num)
        {
            return new eCadNumBlock(num);
        }

        #region Свойства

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
                // Only the upper bound is checked, so 99 passes and 100 throws.
                if (value > 99)
                    throw new ArgumentException("Составляющая региона " + value.ToString() + " кадастрового номера выходит за допустимый дипазон 0..99");
                _region = value;
            }
        }
        public int Area
        {
            get { return _area; }
            set
            {
                if (value > 99)
                    throw new ArgumentException("Составляющая района " + value.ToString() + " кадастрового номера выходит за допустимый дипазон 0..99");
                _area = value;
            }
        }
        public int Block
        {
            get { return _block; }
            set
            {
                // Seven digits at most: 9999999 passes, 10000000 throws.
                if (value > 9999999)
                    throw new ArgumentException("Составляющая квартала " + value.ToString() + " кадастрового номера выходит за допустимый дипазон 0..9999999");
                _block = value;
            }
        }
        public string Num
        {
            // Zero-padded, so region 73, area 8, block 12345 gives "73:08:0012345".
            get { return _region.ToString("00") + ":" + _area.ToString("00") + ":" + _block.ToString("0000000"); }
            set { ParseNum(value); }
        }
        #endregion Свойства

        private void ParseNum(string num)
        {
            // Spaces anywhere and parentheses at either end are dropped, so "(73 :08:0012345)"
            // becomes "73:08:0012345".
            num = num.Replace(" ", string.Empty).Trim(new char[] { '(', ')' });
            int intreg, intrayon, intkvartal;
            string[] strs = num.Split(new char[] { ':' });
            // Only the first three parts are read, so "73:08:0012345:7" yields the block
            // 73:08:0012345.
            if ((strs.Length == 3) || (strs.Length == 4) || (strs.Length == 5)) // Может быть 4, если ранее не были кварталы, то, к примеру, 73:08::0000:007
                if (int.TryParse(strs[0], out intreg) && int.TryParse(strs[1], out intrayon) && int.TryParse(strs[2], out intkvartal))
                {
                    Region = intreg;
                    Area = intrayon;
                    // A part over its range makes the setter throw its own ArgumentException here,
                    // not the message below.
                    Block = intkvartal;
                    // Keeps the part texts as typed, leading zeros included, unlike Num, which
                    // re-pads the integers.
                    NumBlock = strs[0] + ":" + strs[1] + ":" + strs[2];
                    return;
                }
            // Reached when the part count is not 3 to 5 or one of the first three parts is not an
            // integer.
            throw new ArgumentException("Номер " + num + " не является верным кадастровым номером ЗУ или квартала");
        }

        public override int GetHashCode()
        {
            // Region, area and block are packed into one int; their bit ranges can overlap, which
            // only adds collisions, and equal numbers hash alike because Equals uses the same
            // three fields.
            return (this._region << 24) | (this._area << 17) | (this._block);
        }
        public override bool Equals(object obj)
        {
            eCadNumBlock cnb = obj as eCadNumBlock;
            if (cnb == null) return false;
            // The NumBlock text is ignored, so "73:8:12345" and "73:08:0012345" are equal.
            return (this._region.Equals(cnb._region)) && (this._area.Equals(cnb._area)) && (this._block.Equals(cnb._block));
        }
        public override string ToString()
        {
            return Num;
        }

    }

    /// <summary>
    /// Структура для кадастрового номера земельного участка
    /// </summary>
    public class eCadNumPlot
    {
        int _region; // Составляющая региона кадастрового номера; 2 цифры
        int _area; // Составляющая района кадастрового номера; 2 цифры
        int _block; // Составляющая квартала кадастрового номера; 7 цифр
        int _plot; // Составляющая участка кадастрового номера; 4 цифры
        /// <summary>
        /// Plot part as text: the fourth part, the fourth and fifth parts joined by ':', or the
        /// whole input when there is no plot part or parsing fails; Equals compares it when Plot is
        /// 0.
        /// </summary>
        string _strPlot;

        #region Конструкторы и преобразователи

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
        /// Takes the block parts without setter checks; only the plot part is range-checked.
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
        /// Возвращает список номеров, разделённых ,
        /// </summary>
        /// <param name="nums">Строка для разбора</param>
        /// <returns>Массив кадастровых номеров</returns>
        public static eCadNumPlot[] ParseList(string nums)
        {
            if (nums == null)
                return new eCadNumPlot[0];
            if (nums.Length == 0)
                return new eCadNumPlot[0];
            // Only the outer spaces and parentheses of the whole list are trimmed here; each item
            // is cleaned again by ParseNum. An empty item, as after a trailing comma, becomes an
            // all-zero number.
            nums = nums.Trim(new char[] { ' ', '(', ')' });
            string[] strs = nums.Split(new char[] { ',' });
            eCadNumPlot[] Plots = new eCadNumPlot[strs.Length];
            for (int i = 0; i < strs.Length; i++)
                Plots[i] = new eCadNumPlot(strs[i]);
            return Plots;
        }
        private void ParseNum(string num)
        {
            // Runs before the try block, so a null string throws NullReferenceException instead of
            // giving a zero number.
            num = num.Replace(" ", string.Empty).Trim(new char[] { '(', ')' });
            int intreg, intrayon, intkvartal, intzu;
            string[] strs = num.Split(new char[] { ':' });
            try
            {
                // Four parts: a full plot number, e.g. "73:08:0012345:0007" gives Plot 7 and
                // StrPlot "0007".
                if (strs.Length == 4)
                {
                    if (int.TryParse(strs[0], out intreg) && int.TryParse(strs[1], out intrayon) && int.TryParse(strs[2], out intkvartal) && int.TryParse(strs[3], out intzu))
                    {
                        Region = intreg;
                        Area = intrayon;
                        Block = intkvartal;
                        Plot = intzu;
                        StrPlot = strs[3];
                    }
                    else
                    {
                        Region = 0;
                        Area = 0;
                        Block = 0;
                        Plot = 0;
                        StrPlot = num;
                    }
                    return;
                }
                // Five parts: the block is read and the last two parts stay as text, e.g.
                // "73:08:0012345:12:3" gives StrPlot "12:3" with Plot 0.
                if (strs.Length == 5)
                {
                    if (int.TryParse(strs[0], out intreg) && int.TryParse(strs[1], out intrayon) && int.TryParse(strs[2], out intkvartal))
                    {
                        Region = intreg;
                        Area = intrayon;
                        Block = intkvartal;
                        Plot = 0;
                        StrPlot = strs[3] + ":" + strs[4];
                    }
                    else
                    {
                        Region = 0;
                        Area = 0;
                        Block = 0;
                        Plot = 0;
                        StrPlot = num;
                    }
                    return;
                }
                // Three parts: a block number with no plot; StrPlot holds the whole cleaned
                // string.
                if (strs.Length == 3)
                {
                    if (int.TryParse(strs[0], out intreg) && int.TryParse(strs[1], out intrayon) && int.TryParse(strs[2], out intkvartal))
                    {
                        Region = intreg;
                        Area = intrayon;
                        Block = intkvartal;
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
                    return;
                }
                // Any other part count falls back to the all-zero number.
                Region = 0;
                Area = 0;
                Block = 0;
                Plot = 0;
                StrPlot = num;
            }
            catch
            {
                // A setter rejecting a part, such as a plot of 10000, lands here and resets every
                // part to zero, including any already set.
                Region = 0;
                Area = 0;
                Block = 0;
                Plot = 0;
                StrPlot = num;
            }
        }

        /// <summary>
        /// True only for exactly four integer parts; ranges are not checked, so "1:2:3:99999"
        /// passes while parsing it gives zeros. A null string is caught and gives false.
        /// </summary>
        public static bool CheckNum(string num)
        {
            bool ret = false;
            try
            {
                num = num.Replace(" ", string.Empty).Trim(new char[] { '(', ')' });
                int intreg, intrayon, intkvartal, intzu;
                string[] strs = num.Split(new char[] { ':' });
                if (strs.Length == 4)
                    if (int.TryParse(strs[0], out intreg) && int.TryParse(strs[1], out intrayon) && int.TryParse(strs[2], out intkvartal) && int.TryParse(strs[3], out intzu))
                    {
                        ret = true;
                    }
            }
            catch
            {
                ret = false;
            }
            return ret;
        }

        #endregion Конструкторы и преобразователи

        #region Свойства

        /// <summary>
        /// Составляющая региона кадастрового номера; 2 цифры
        /// </summary>
        public int Region
        {
            get { return _region; }
            set
            {
                if (value > 99)
                    throw new ArgumentException("Составляющая региона " + value.ToString() + " кадастрового номера выходит за допустимый дипазон 0..99");
                _region = value;
            }
        }
        /// <summary>
        /// Составляющая района кадастрового номера; 2 цифры
        /// </summary>
        public int Area
        {
            get { return _area; }
            set
            {
                if (value > 99)
                    throw new ArgumentException("Составляющая района " + value.ToString() + " кадастрового номера выходит за допустимый дипазон 0..99");
                _area = value;
            }
        }
        /// <summary>
        /// Составляющая квартала кадастрового номера; 7 цифр
        /// </summary>
        public int Block
        {
            get { return _block; }
            set
            {
                if (value > 9999999)
                    throw new ArgumentException("Составляющая квартала " + value.ToString() + " кадастрового номера выходит за допустимый дипазон 0..9999999");
                _block = value;
            }
        }

        /// <summary>
        /// Составляющая участка кадастрового номера; 4 цифры
        /// </summary>
        public int Plot
        {
            get { return _plot; }
            set
            {
                if (value > 9999)
                    throw new ArgumentException("Составляющая ЗУ " + value.ToString() + " кадастрового номера выходит за допустимый дипазон 0..9999");
                _plot = value;
            }
        }
        public string StrPlot
        {
            get
            {
                // One leading ':' is removed from the returned text, so ":007"
                // reads as "007".
                if (!string.IsNullOrEmpty(_strPlot) && _strPlot[0] == ':')
                    return _strPlot.Remove(0, 1);
                return _strPlot;
            }
            set { _strPlot = value; }
        }

        /// <summary>
        /// Кадастровый номер, читаемый
        /// </summary>
        public string Num
        {
            // Always four zero-padded parts, so a number that failed to parse reads
            // "00:00:0000000:0000".
            get { return _region.ToString("00") + ":" + _area.ToString("00") + ":" + _block.ToString("0000000") + ":" + _plot.ToString("0000"); }
            set { ParseNum(value); }
        }
        public string NumPlot
        {
            get { return _plot.ToString("0000"); }
        }
        public eCadNumBlock NumBlock
        {
            // A new block object on each call, holding region, area and block only.
            get { return new eCadNumBlock(this); }
        }
        #endregion Свойства

        public override int GetHashCode()
        {
            // Region and area are left out; the plot needs at most 14 bits (9999 < 16384). Equal
            // numbers still hash alike because Equals checks block and plot too.
            return (this._block << 14) | (this._plot);
        }
        public override bool Equals(object obj)
        {
            eCadNumPlot cnp = obj as eCadNumPlot;
            if (cnp == null) return false;
            // When Plot is 0 the StrPlot texts must also match, so two unparsed inputs such as
            // "abc" and "xyz", both all zero, stay unequal.
            return (this._region.Equals(cnp._region)) && (this._area.Equals(cnp._area)) && (this._block.Equals(cnp._block)) && (this._plot.Equals(cnp._plot)) && (this._plot != 0 || string.Equals(this._strPlot, cnp._strPlot));
        }
        public bool EqualsBlock(eCadNumPlot cnp)
        {
            if (cnp == null) return false;
            // Compares only region, area and block, ignoring the plot and its text.
            return (this._region.Equals(cnp._region)) && (this._area.Equals(cnp._area)) && (this._block.Equals(cnp._block));
        }
        public override string ToString()
        {
            return Num;
        }

        /// <summary>
        /// Формирует описание номера ЗУ на основании кад. номера проекта и предыдущих кад. номеров 
        /// </summary>
        /// <param name="prjnum">Кадастровый номер согласно проекту уточнения границ ЗУ</param>
        /// <param name="prevnums">Предыдущие кадастровые номера ЗУ</param>
        /// <returns>Строка согласно формату sParcel.Description</returns>
        public static string GetDescNum(string prjnum, string prevnums)
        {
            // A null prevnums returns prjnum; a null prjnum returns null.
            if (prevnums == null)
                return prjnum;
            if (prjnum == null)
                return prjnum;

            prevnums = prevnums.Replace(" ", string.Empty);
            prjnum = prjnum.Replace(" ", string.Empty);
            if (prevnums.Length == 0)
                return prjnum;
            // A project number wrapped in parentheses is returned as is, without the block prefix.
            if (prjnum.Length > 1)
                if ((prjnum[0] == '(') && (prjnum[prjnum.Length - 1] == ')'))
                    return prjnum;
            string[] strPrev = prevnums.Split(new char[] { ',' });
            // Only the first previous number is used, and it must have exactly four parts or
            // ArgumentException is thrown.
            string[] strK = strPrev[0].Split(new char[] { ':' });
            if (strK.Length!=4)
                throw new ArgumentException("Неверный предыдущий номер " + prevnums);
            string[] strs = prjnum.Split(new char[] { ',' });
            string sep = string.Empty;
            string s = string.Empty;
            foreach (string str in strs)
            {
                string s1 = str.Trim();
                if (s1.Length > 0)
                    if (s1[0] != ':')
                        s1 = ":" + s1;
                // Each project part gets the block prefix of that previous number as typed, e.g.
                // prjnum "5,:6" with prevnums "73:08:0012345:1" gives "73:08:0012345:5,
                // 73:08:0012345:6"; an empty part leaves just the prefix.
                s += sep + strK[0] + ":" + strK[1] + ":" + strK[2] + s1;
                sep = ", ";
            }
            return s;
        }

    }
}
