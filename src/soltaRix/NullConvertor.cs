/*
 * Converts values between the database and the program, in both directions. The DBTo readers turn
 * null or DBNull into the program's empty sentinel, or into 0, false or null for some types. The
 * ToDB writers turn those sentinels back into DBNull, so an empty value survives a round trip. The
 * STR helpers turn sentinels into empty text, or into a dash for PDF cells.
 */
using System;

namespace soltaRix
{
    /// <summary>
    /// Преобразование значений между базой данных и программой. Пустое значение в программе:
    /// DateTime.MinValue, Int32.MinValue, Int64.MinValue, Double.MinValue, пустая строка.
    /// </summary>
    public static class NullConvertor
    {
        static bool IsNull(object o)
        {
            // Both a C# null and DBNull.Value count as empty. Any other value goes to Convert,
            // which throws if the value cannot be converted.
            return o == null || o == DBNull.Value;
        }

        public static DateTime DBToDateTime(object o)
        {
            return IsNull(o) ? DateTime.MinValue : Convert.ToDateTime(o);
        }
        public static int DBToInt(object o)
        {
            return DBToInt(o, Int32.MinValue);
        }
        public static int DBToInt(object o, int def)
        {
            // The overload lets a caller pick a different empty value, for example 0, instead of
            // Int32.MinValue.
            return IsNull(o) ? def : Convert.ToInt32(o);
        }
        public static long DBToInt64(object o)
        {
            return IsNull(o) ? Int64.MinValue : Convert.ToInt64(o);
        }
        public static double DBToDouble(object o)
        {
            return IsNull(o) ? Double.MinValue : Convert.ToDouble(o);
        }
        public static double DBToDoubleZero(object o)
        {
            return IsNull(o) ? 0 : Convert.ToDouble(o);
        }
        public static bool DBToBoolean(object o)
        {
            // Here an empty value reads as false; there is no separate empty marker for booleans.
            return !IsNull(o) && Convert.ToBoolean(o);
        }
        public static byte[] DBToByteArray(object o)
        {
            // This is a cast, not a conversion, so a non-empty value that is not a byte[] throws
            // InvalidCastException.
            return IsNull(o) ? null : (byte[])o;
        }
        public static string ToString(object o)
        {
            return IsNull(o) ? string.Empty : o.ToString();
        }

        public static object DateTimeToDB(DateTime d)
        {
            // Only the exact MinValue becomes DBNull. Any other date, including one with a time
            // part, is written as it is.
            return d == DateTime.MinValue ? (object)DBNull.Value : d;
        }
        /// <summary>Пустая дата - текущая</summary>
        public static object DateTimeToDBNotNull(DateTime d)
        {
            // An empty date is replaced by today's date with the time part removed, so the
            // database never receives DBNull here.
            return d == DateTime.MinValue ? DateTime.Now.Date : d;
        }
        /// <summary>Для ячейки отчета: пустая дата - пустая ячейка</summary>
        public static object DateTimeToObject(DateTime d)
        {
            return d == DateTime.MinValue ? (object)string.Empty : d;
        }
        public static object DoubleToDB(double d)
        {
            return d == Double.MinValue ? (object)DBNull.Value : d;
        }
        /// <summary>Отрицательный идентификатор - нет ссылки</summary>
        public static object IntIdToDB(long id)
        {
            // Only negative IDs become DBNull, so an ID of 0 is written as 0. The foreign-key
            // version below also treats 0 as no reference.
            return id < 0 ? (object)DBNull.Value : id;
        }
        /// <summary>Внешний ключ: идентификатор не больше нуля - нет ссылки</summary>
        public static object IntIdToDBForenKey(long id)
        {
            return id <= 0 ? (object)DBNull.Value : id;
        }

        public static string DTtoSTR(DateTime d)
        {
            // Dates are shown as two-digit day, two-digit month and four-digit year separated by
            // dots, and the empty date gives an empty string.
            return d == DateTime.MinValue ? string.Empty : d.ToString("dd.MM.yyyy");
        }
        public static string DTtoSTRTime(DateTime d)
        {
            return d == DateTime.MinValue ? string.Empty : d.ToString("dd.MM.yyyy HH:mm");
        }
        /// <summary>Дата без времени</summary>
        public static DateTime DTtoDT(DateTime d)
        {
            return d.Date;
        }
        /// <summary>Значение ячейки PDF: пустое - прочерк</summary>
        public static string ValuetoSTRPDF(string s)
        {
            return string.IsNullOrEmpty(s) ? "-" : s;
        }
        public static string DTtoSTRPDF(DateTime d)
        {
            return d == DateTime.MinValue ? "-" : d.ToString("dd.MM.yyyy");
        }
        public static string DoubleToSTR(double d, string empty)
        {
            // Zero also counts as empty here. For example, 0.0 with empty "" gives "", while 12.5
            // is formatted with the current culture, so it may show a comma as the decimal
            // separator.
            return d == Double.MinValue || d == 0 ? empty : d.ToString();
        }
        public static string TrimSTR(string s)
        {
            return s == null ? string.Empty : s.Trim();
        }
    }
}
