/*
 * Holds two value types for colon-separated cadastral numbers: eCadNumBlock6 for region:area:block
 * and eCadNumPlot6 for region:area:block:plot. Each type can be built from numbers, from a string
 * through its private ParseNum, or from the other type. Each formats itself back through Num with
 * fixed zero padding. The block parser throws on text it cannot read. The plot parser catches bad
 * parts and range errors and falls back to an all-zero value that keeps the raw text in StrPlot.
 * Range checks live in the property setters, so constructors that assign fields directly do not
 * run them.
 */
using System;
namespace xmlMP9Old {
    /// <summary>
    /// Номер квартала ЕГРН или ГКН
    /// </summary>
    public class eCadNumBlock6 {
        /// <summary>
        /// These fields hold the parsed parts. _numblock keeps the first three parts as typed,
        /// without padding, and only ParseNum sets it.
        /// </summary>
        private int _region;
        private int _area;
        private int _block;
        private string _numblock;

        /// <summary>
        /// Создаёт новое значение
        /// </summary>
        /// <param name="region">Регион</param>
        /// <param name="area">Район</param>
        /// <param name="block">Квартал или ЗУ</param>
        public eCadNumBlock6(int region, int area, int block) {
            // Assigning through the setters runs the range checks, so an out-of-range part makes
            // the constructor throw ArgumentException.
            this.Region = region;
            this.Area = area;
            this.Block = block;
        }

        /// <summary>
        /// Создаёт новое значение
        /// </summary>
        /// <param name="num">Номер в строковом представлении</param>
        public eCadNumBlock6(string num) {
            // num must not be null, because ParseNum calls Replace on it directly and that throws
            // NullReferenceException.
            ParseNum(num);
        }

        /// <summary>
        /// Создаёт новое значение
        /// </summary>
        /// <param name="cnp">Kдам номер ЗУ</param>
        public eCadNumBlock6(eCadNumPlot6 cnp) {
            // The fields are copied directly, so no setter check runs and NumBlock stays null. Num
            // still formats from the copied fields.
            _region = cnp.Region;
            _area = cnp.Area;
            _block = cnp.Block;
        }

        /// <summary>
        /// Синоним конструктора
        /// </summary>
        /// <param name="num">Кадастровый номер в строковом представлении</param>
        /// <returns>Кадастровый номер</returns>
        public static eCadNumBlock6 Parse(string num) {
            return new eCadNumBlock6(num);
        }

        /// <summary>
        /// Разборщик строк
        /// </summary>
        /// <param name="num">Разбираемый номер</param>
        private void ParseNum(string num) {
            // Head
            num = num.Replace(" ", string.Empty).Trim(new char[] { '(', ')' });

            // Spaces are removed anywhere and parentheses only at the ends, so
            // "(02:36:0000099:12)" becomes "02:36:0000099:12" before the split.
            int region, area, block;
            string[] nums = num.Split(':');
            // The condition accepts three, four or five parts. For four or five parts only the
            // first three are read and the rest is dropped, so "02:36:0000099:12" gives Region 2,
            // Area 36 and Block 99.
            if (!((nums.Length != 3) && (nums.Length != 4)) || (nums.Length == 5))
                if (int.TryParse(nums[0], out region) && int.TryParse(nums[1], out area) && int.TryParse(nums[2], out block)) {
                    this.Region = region;
                    this.Area = area;
                    this.Block = block;
                    // NumBlock keeps the parts as written: "2:36:99" gives NumBlock "2:36:99",
                    // while Num gives "02:36:0000099".
                    this.NumBlock = nums[0] + ":" + nums[1] + ":" + nums[2];
                    return;
                }

            // This is reached for any other part count or for a non-integer part. The message
            // shows the cleaned text, not the original input.
            throw new ArgumentException("Номер " + num + " не является верным кадастровым номером ЗУ или квартала");
        }

        /// <summary>
        /// The parts are packed into one int, with region shifted by 24 bits, area by 17 and block
        /// in the low bits. For example, 2:36:99 gives 33554432 + 4718592 + 99 = 38273123. Equal
        /// values share a hash because Equals compares the same three fields.
        /// </summary>
        public override int GetHashCode() {
            // Регионов 85, Районов < 32
            return (_region << 24) | (_area << 17) | _block;
        }

        /// <summary>
        /// Only region, area and block are compared and NumBlock text is ignored, so values parsed
        /// from "2:36:99" and "02:36:0000099" are equal.
        /// </summary>
        public override bool Equals(object obj) {
            eCadNumBlock6 o = obj as eCadNumBlock6;
            if (o == null) return false;
            else return _region.Equals(o._region) && _area.Equals(o._area) && _block.Equals(o._block);
        }

        public override string ToString() {
            return Num;
        }

        public string NumBlock {
            get { return _numblock; }
            set { _numblock = value; }
        }

        public int Region {
            get { return _region; }
            set {
                // The setter throws ArgumentException when the value is above 99. Area and Block
                // below follow the same pattern, with 99 and 9999999 as limits.
                if (value > 99) throw new ArgumentException("Составляющая региона " + value.ToString() + " кадастрового номера выходит за допустимый дипазон 0..99");
                _region = value;
            }
        }

        public int Area {
            get { return _area; }
            set {
                if (value > 99) throw new ArgumentException("Составляющая района " + value.ToString() + " кадастрового номера выходит за допустимый дипазон 0..99");
                _area = value;
            }
        }

        public int Block {
            get { return _block; }
            set {
                if (value > 9999999) throw new ArgumentException("Составляющая квартала " + value.ToString() + " кадастрового номера выходит за допустимый дипазон 0..9999999");
                _block = value;
            }
        }

        public string Num {
            // Parts are padded to a fixed width: region and area to two digits and block to seven,
            // so 2, 36, 99 gives "02:36:0000099". The setter reparses the text and can throw just
            // like the string constructor.
            get { return _region.ToString("00") + ":" + _area.ToString("00") + ":" + _block.ToString("0000000"); }
            set { this.ParseNum(value); }
        }
    }

    /// <summary>
    /// Полный номер ЗУ ГКН
    /// </summary>
    public class eCadNumPlot6 {
        /// <summary>
        /// _strPlot holds the text after the block part as parsed, or the whole cleaned input when
        /// parsing falls back to zeros. Values built from numbers leave it null.
        /// </summary>
        private int _region;
        private int _area;
        private int _block;
        private int _plot;
        private string _strPlot;

        /// <summary>
        /// Создаёт новое значение
        /// </summary>
        /// <param name="region">Регион</param>
        /// <param name="area">Район</param>
        /// <param name="block">Квартал или ЗУ</param>
        /// <param name="plot">Номер ЗУ</param>
        public eCadNumPlot6(int region, int area, int block, int plot) {
            // The setters run in order, so a bad plot throws only after region, area and block
            // have already passed their checks.
            this.Region = region;
            this.Area = area;
            this.Block = block;
            this.Plot = plot;
        }

        /// <summary>
        /// Создаёт новое значение
        /// </summary>
        /// <param name="num">Номер в строковом представлении</param>
        public eCadNumPlot6(string num) {
            ParseNum(num);
        }

        /// <summary>
        /// Создаёт новое значение
        /// </summary>
        /// <param name="cnb">Кадастровый номер</param>
        /// <param name="plot">Номер ЗУ</param>
        public eCadNumPlot6(eCadNumBlock6 cnb, int plot) {
            // The block parts are copied from cnb without checks. Only plot goes through its
            // setter, which throws above 9999.
            _region = cnb.Region;
            _area = cnb.Area;
            _block = cnb.Block;
            this.Plot = plot;
        }

        /// <summary>
        /// Синоним конструктора
        /// </summary>
        /// <param name="num">Кадастровый номер в строковом представлении</param>
        /// <returns>Кадастровый номер</returns>
        public static eCadNumPlot6 Parse(string num) {
            return new eCadNumPlot6(num);
        }

        /// <summary>
        /// Разбор строки с одним или несколькими номерами
        /// </summary>
        /// <param name="nums">Номера через запятую</param>
        /// <returns>Массив кадастровых номеров</returns>
        public static eCadNumPlot6[] ParseList(string nums) {
            //Проверим есть ли вообще входная строка
            if (nums == null) return new eCadNumPlot6[0];
            // An empty or null string gives an empty array instead of a single zero value.
            if (nums.Length == 0) return new eCadNumPlot6[0];
            // Удалим скобки и пробелы
            nums = nums.Trim(new char[] { ' ', '(', ')' });
            //Разбираем номера
            string[] s;
            //Одиночный номер
            s = nums.Split(',');
            //Делаем массив обратно
            eCadNumPlot6[] p = new eCadNumPlot6[s.Length];
            // Each comma-separated piece is parsed on its own, so "02:36:0000099:12,
            // 02:36:0000099:13" gives two values. An empty piece, as in "a,,b", gives an all-zero
            // value with an empty StrPlot.
            for (int i = 0; i < s.Length; i++) p[i] = new eCadNumPlot6(s[i]);
            return p;
        }

        /// <summary>
        /// Разборщик строк
        /// </summary>
        /// <param name="num">Разбираемый номер</param>
        private void ParseNum(string num) {
            // Head
            num = num.Replace(" ", string.Empty).Trim(new char[] { '(', ')' });

            // The cleaning step runs before the try block. A null num therefore throws
            // NullReferenceException to the caller, while every later failure is caught below.
            int region, area, block, plot;
            string[] nums = num.Split(':');

            try {
                // With four parts, all four must be integers. StrPlot gets the fourth part as
                // typed, so "02:36:0000099:12" sets Plot 12 and StrPlot "12".
                if (nums.Length == 4) {
                    if (int.TryParse(nums[0], out region) && int.TryParse(nums[1], out area) && int.TryParse(nums[2], out block) && int.TryParse(nums[3], out plot)) {
                        this.Region = region;
                        this.Area = area;
                        this.Block = block;
                        this.Plot = plot;
                        this.StrPlot = nums[3];
                        return;
                    }
                    else {
                        // Any non-integer part resets every number to zero and keeps the whole
                        // cleaned text in StrPlot. For example, "02:36:0000099:ЗУ1" gives Num
                        // "00:00:0000000:0000".
                        this.Region = 0; this.Area = 0; this.Block = 0; this.Plot = 0;
                        this.StrPlot = num;
                        return;
                    }

                }
                else if (nums.Length == 5) {
                    // With five parts the plot number is not parsed. The last two parts are joined
                    // back into StrPlot, so "02:36:0000099:12:3" gives Plot 0 and StrPlot "12:3".
                    if (int.TryParse(nums[0], out region) && int.TryParse(nums[1], out area) && int.TryParse(nums[2], out block)) {
                        this.Region = region;
                        this.Area = area;
                        this.Block = block;
                        this.Plot = 0;

                        this.StrPlot = nums[3] + ":" + nums[4];
                        return;
                    }
                    else {
                        Region = 0; Area = 0; Block = 0; Plot = 0;
                        StrPlot = num;
                        return;
                    }

                }
                else if (nums.Length == 3) {
                    // Three parts are read as a block number with Plot 0, and the whole cleaned
                    // text goes into StrPlot.
                    if (int.TryParse(nums[0], out region) && int.TryParse(nums[1], out area) && int.TryParse(nums[2], out block)) {
                        this.Region = region;
                        this.Area = area;
                        this.Block = block;
                        this.Plot = 0;
                        this.StrPlot = num;
                        return;
                    }
                    else {
                        this.Region = 0; this.Area = 0; this.Block = 0; this.Plot = 0;
                        this.StrPlot = num;
                        return;
                    }
                }
                else { this.Region = 0; this.Area = 0; this.Block = 0; this.Plot = 0; this.StrPlot = num; return; }
            }
            catch {
                // Setter range errors land here too. "02:36:0000099:12345" parses, but Plot
                // rejects 12345, so all parts are reset to zero, undoing the values already set.
                this.Region = 0; this.Area = 0; this.Block = 0; this.Plot = 0;
                this.StrPlot = num;
                return;
            }
        }

        /// <summary>
        /// Возвращает результат проверки кадастрового номера
        /// </summary>
        /// <param name="num">Проверяемый номер</param>
        /// <returns>Результат проверки</returns>
        public static bool CheckNum(string num) {
            // This check accepts exactly four integer parts and tests no ranges. So
            // "02:36:0000099:12345" passes here even though ParseNum turns it into a zero value. A
            // null num throws inside the try, and the method returns false.
            bool ok = false;
            try {
                // Head
                num = num.Replace(" ", string.Empty).Trim(new char[] { '(', ')' });

                int region, area, block, plot;
                string[] nums = num.Split(':');
                if (nums.Length == 4)
                    if (int.TryParse(nums[0], out region) && int.TryParse(nums[1], out area) && int.TryParse(nums[2], out block) && int.TryParse(nums[3], out plot)) {
                        ok = true;
                    }
            }
            catch {
                ok = false;
            }

            return ok;
        }

        public override int GetHashCode() {
            // Only block and plot are used: block 99 with plot 12 gives (99 << 14) | 12 = 1622028.
            // Equal values still share a hash because Equals compares these fields too.
            return (_block << 14) | _plot;
        }

        public override bool Equals(object obj) {
            // Besides the numbers, _strPlot must match by ordinal comparison. Values built from
            // numbers keep it null, while parsed values always set it, so a built value and a
            // parsed value do not compare equal.
            eCadNumPlot6 o = obj as eCadNumPlot6;
            if (o == null) return false;
            else return _region.Equals(o._region) && _area.Equals(o._area) && _block.Equals(o._block) && _plot.Equals(o._plot) && string.Equals(_strPlot, o._strPlot);
        }

        /// <summary>
        /// Сравнивает кадастровые номера МКД, игнорируя номера ЗУ
        /// </summary>
        /// <param name="cnp">Сравниваемый номер</param>
        /// <returns>Результат сравнения</returns>
        public bool EqualsBlock(eCadNumPlot6 cnp) {
            // Only region, area and block are compared; plot and StrPlot are ignored. A null
            // argument gives false.
            if (cnp == null) return false;
            else return _region.Equals(cnp._region) && _area.Equals(cnp._area) && _block.Equals(cnp._block);
        }


        public override string ToString() {
            return Num;
        }


        /// <summary>
        /// Expands a comma list of short plot numbers by giving each one the region, area and block
        /// of the first number in prevnums. If either argument is null, prjnum is returned
        /// untouched. An empty prevnums, or a prjnum wrapped in parentheses, returns prjnum with
        /// its spaces removed.
        /// </summary>
        public static string GetDescNum(string prjnum, string prevnums) {
            if (prevnums == null || prjnum == null) return prjnum;
            // Чистим
            prevnums = prevnums.Replace(" ", string.Empty);
            prjnum = prjnum.Replace(" ", string.Empty);
            // Что-нибудь есть? 
            if (prevnums.Length == 0) return prjnum;
            if (prjnum.Length > 1) if (prjnum[0] == '(' && prjnum[prjnum.Length-1]==')') return prjnum;
            // Разбираем предыдущие
            // На части вдруг?
            string[] o = prevnums.Split(',');
            // Первый
            string[] x = o[0].Split(':');
            // The first previous number must have exactly four colon parts, otherwise
            // ArgumentException is thrown. Numbers after the first comma in prevnums are not read.
            if (x.Length != 4) throw new ArgumentException("Неверный предыдущий номер " + prevnums);
            // Разбираем цепочку
            string[] items = prjnum.Split(',');////(2:36:99:003, 4, 7, 9)
            string sep = string.Empty, z = string.Empty;
            foreach (string item in items) {
                string itm = item.Trim();
                // A leading colon is added when missing, so "4" and ":4" give the same result. An
                // empty item stays empty and yields only the block prefix.
                if (itm.Length > 0) if (itm[0] != ':') itm = ':' + itm;
                // For example, prevnums "02:36:0000099:12" and prjnum "4, 7" give
                // "02:36:0000099:4, 02:36:0000099:7".
                z = z + sep + x[0] + ":" + x[1] + ":" + x[2] + itm;
                sep = ", ";
            }
            return z;
        }

        /// <summary>
        /// Регион кадастрового номера
        /// </summary>
        public int Region {
            get { return _region; }
            set {
                if (value > 99) throw new ArgumentException("Составляющая региона " + value.ToString() + " кадастрового номера выходит за допустимый дипазон 0..99");
                _region = value;
            }
        }

        /// <summary>
        /// Район кадастрового номера
        /// </summary>
        public int Area {
            get { return _area; }
            set {
                if (value > 99) throw new ArgumentException("Составляющая района " + value.ToString() + " кадастрового номера выходит за допустимый дипазон 0..99");
                _area = value;
            }
        }

        /// <summary>
        /// Квартал кадастрового номера
        /// </summary>
        public int Block {
            get { return _block; }
            set {
                if (value > 9999999) throw new ArgumentException("Составляющая квартала " + value.ToString() + " кадастрового номера выходит за допустимый дипазон 0..9999999");
                _block = value;
            }
        }

        /// <summary>
        /// Номер ЗУ
        /// </summary>
        public int Plot {
            get { return _plot; }
            set {
                // Plot accepts at most four digits, which matches the width used by Num and
                // NumPlot.
                if (value > 9999) throw new ArgumentException("Составляющая ЗУ " + value.ToString() + " кадастрового номера выходит за допустимый дипазон 0..9999");
                _plot = value;
            }
        }

        public string StrPlot { 
            // Reading strips one leading colon and writes the result back to _strPlot, so a read
            // can change what Equals later compares.
            get {   if (!string.IsNullOrEmpty(_strPlot) && _strPlot[0] == ':') _strPlot=_strPlot.Remove(0,1);
                        return _strPlot; }
            set { _strPlot = value; }
        }

        public string Num {
            get {
                // All four parts are always padded and StrPlot is not used. A five-part or
                // fallback parse therefore shows "0000" as the plot, while 2, 36, 99, 12 gives
                // "02:36:0000099:0012".
                return _region.ToString("00") + ":" + _area.ToString("00") + ":" + _block.ToString("0000000") + ":" + _plot.ToString("0000");
            }
            set { this.ParseNum(value); }
        }

        public string NumPlot {
            // Pads to four digits, so plot 12 gives "0012".
            get { return _plot.ToString("0000"); }
        }

        public eCadNumBlock6 NumBlock {
            // A new eCadNumBlock6 is built on each read through the copy constructor, so its
            // NumBlock text is null.
            get { return new eCadNumBlock6(this); }
        }
    }
}
