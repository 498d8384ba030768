/*
 * Resolves template variables of the form "prefix:field" or "prefix:kind | field:header | ..."
 * into a string or a VarVectorResult, and leaves the actual lookup to subclasses through
 * FillScalarResult and FillVectorResult. GetValue parses and normalizes the text, then calls
 * exactly one of the two abstract methods. It throws ArgumentException when parsing fails or when
 * the subclass returns false. Instances compare and hash by the numeric id given to the
 * constructor. GetInitials and GetRowValue format values read from DataRow columns.
 */
using System;
using System.Data;

namespace norviVo
{
    public abstract class LMBaseInt
    {
        protected long _id;
        /// <summary>
        /// Returns false when the prefix or any field is not recognized; GetValue turns that false
        /// into an exception.
        /// </summary>
        public abstract bool FillVectorResult(string prefix, string[] fields, VarVectorResult vvr);
        public abstract bool FillScalarResult(string prefix, string field, ref string vsr);
        public LMBaseInt(long id)
        {
            _id = id;
        }
        /// <summary>
        /// Hashing uses Id, the same value Equals compares, so equal instances hash alike in
        /// dictionaries.
        /// </summary>
        public override int GetHashCode()
        {
            return _id.GetHashCode();
        }
        /// <summary>
        /// Two LMBaseInt objects with the same id are equal even when they are different
        /// subclasses, because only the cast to the base type is checked.
        /// </summary>
        public override bool Equals(object obj)
        {
            LMBaseInt lm = obj as LMBaseInt;
            if (lm == null)
                return false;
            else
                return this._id == lm.Id;
        }
        public bool Equals(LMBaseInt obj)
        {
            if (obj == null)
                return false;
            else
                return this._id == obj.Id;
        }
        /// <summary>
        /// Обработка шаблонной переменной а документе
        /// </summary>
        /// <param name="var">префикс и переменная, например
        ///  Суб:ФИО
        ///  Суб:ФИО | Документ: Наименование/Номер/Дата
        /// </param>
        /// <returns>строковое значение или результат VarVectorResult, если переменная списочная или табличная</returns>
        public object GetValue(string var)
        {
            if (var == null)
                return null;
            // One piece after splitting on '|' means a scalar variable; more pieces mean a list or
            // table whose first piece names the source and the kind. For example, "исп : список |
            // фио : ФИО | должность : Должность" gives prefix "исп", fields "фио" and "должность",
            // and headers "ФИО" and "Должность".
            string[] varpair = var.Split('|');
            string[] pref = GetPairValue(varpair[0],false);
            string pr = pref[0];

            if (varpair.Length > 1)
            {
                bool table = false;
                // The kind is already lowercased, so "Таблица" and "ТАБЛИЦА" both select table
                // mode.
                switch (pref[1])
                {
                    case "таблица":
                        table = true;
                        break;
                    case "список":
                        table = false;
                        break;
                    default:
                        throw new ArgumentException("В элементе " + varpair[0] + " переменной " + var + " ожидалось после ':' значение 'Таблица' или 'Список'");
                }
                VarVectorResult vvr = new VarVectorResult(varpair.Length - 1, table);
                string[] fields = new string[varpair.Length - 1];

                // The header keeps its case because secsave is true, while the field key is
                // lowercased to match the subclasses' case labels.
                for (int i = 0; i < vvr.Columns; ++i)
                {
                    pref = this.GetPairValue(varpair[i + 1],true);
                    fields[i] = pref[0];
                    vvr.Headers[i] = pref[1];
                }
                if (!this.FillVectorResult(pr, fields, vvr))
                    throw new ArgumentException("Переменная \"" + pr + "\" не поддерживается или ошибка в синтаксисе");
                return vvr;
            }
            else
            {
                // Starts empty, so a subclass that accepts the field without setting it yields an
                // empty string.
                string vsr = string.Empty;
                if (!this.FillScalarResult(pr, pref[1], ref vsr))
                    throw new ArgumentException("Переменная \"" + var + "\" не поддерживается или ошибка в синтаксисе");
                return vsr;
            }
        }
        private string[] GetPairValue(string pair, bool secsave)
        {
            // Exactly one ':' is allowed; "a:b:c" or a piece with no ':' throws.
            string[] res = pair.Split(':');
            if (res.Length != 2)
                throw new ArgumentException("В элементе " + pair + " должно быть два описателя, разделенных ':'");
            // Line breaks inside a piece are removed, so a name wrapped across lines still
            // matches.
            res[0] = res[0].Trim().ToLower().Replace(Environment.NewLine, string.Empty);
            if (secsave == false)
                res[1] = res[1].Trim().ToLower().Replace(Environment.NewLine, string.Empty);
            else
                res[1] = res[1].Trim();
            // Only the prefix must be non-empty; an empty second part is passed on as "".
            if (res[0].Length == 0)
                throw new ArgumentException("Префикс в элементе " + pair + " не должен быть пустым");
            return res;
        }

        public static string GetInitials(string fio)
        {
            if (fio == null)
                return null;
            // Runs of spaces collapse to one, so "Aaa  Bbb Ccc" becomes "Aaa B. C.". Words after
            // the third are dropped, and a single word is returned unchanged.
            while (fio.Contains("  "))
                fio = fio.Replace("  ", " ");
            string[] arr = fio.Split(' ');
            string res = arr[0];
            if (arr.Length > 1)
                if (arr[1].Length > 0)
                    res += " " + arr[1][0].ToString() + ".";
            if (arr.Length > 2)
                if (arr[2].Length > 0)
                    res += " " + arr[2][0].ToString() + ".";
            return res;
        }
        protected string GetRowValue(DataRow r, string field)
        {
            // DBNull and the MinValue of DateTime, double and decimal all read as empty text, so a
            // missing value never prints as MinValue.
            if (r[field] == System.DBNull.Value)
                return string.Empty;
            if (r[field] is DateTime)
            {
                DateTime dt = (DateTime)r[field];
                if (dt != DateTime.MinValue)
                    return dt.ToString("dd.MM.yyyy");
                return string.Empty;
            }
            if (r[field] is double)
            {
                double dt = (double)r[field];
                if (dt != double.MinValue)
                    return dt.ToString("0.##"); 
                return string.Empty;
            }
            if (r[field] is decimal)
            {
                decimal d = (decimal)r[field];
                if (d != decimal.MinValue)
                    return d.ToString("0.##");
                return string.Empty;
            }
            // Any other type, including strings and integers, uses its own ToString.
            return r[field].ToString();
        }
        public long Id { get { return _id; } }
    }
}
