/*
 * Converts between database values and in-memory empty markers: the DBTo methods turn null or
 * DBNull into Int32.MinValue, Int64.MinValue, Double.MinValue, DateTime.MinValue, an empty string
 * or null, and the ToDB methods turn those markers back into DBNull, so a value read and written
 * unchanged keeps its null. The formatting helpers render the markers as empty text, and the Swap
 * methods let an update call keep a field by passing its marker.
 */
using System;
using System.Globalization;

namespace kiCommonType
{
    /// <summary>
    /// Преобразование значений между базой данных и программой. Пустое значение в программе:
    /// Int32.MinValue, Int64.MinValue, Double.MinValue, DateTime.MinValue, null.
    /// </summary>
    public static class NullConvertorMS
    {
        public static bool DBToBoolean(object o)
        {
            // Null and DBNull read as false; otherwise Convert.ToBoolean applies, so a non-zero
            // number is true and a string other than True or False throws FormatException.
            return o != null && o != DBNull.Value && Convert.ToBoolean(o);
        }
        /// <summary>Двоичные данные; строка в базе - в кодировке Base64</summary>
        public static byte[] DBToByteArr(object o)
        {
            if (o == null || o == DBNull.Value) return null;
            if (o is string) return Convert.FromBase64String((string)o);
            // Any value that is neither a string nor a byte array throws InvalidCastException
            // here.
            return (byte[])o;
        }
        public static DateTime DBToDateTime(object o)
        {
            return o == null || o == DBNull.Value ? DateTime.MinValue : Convert.ToDateTime(o);
        }
        public static double DBToDouble(object o)
        {
            return o == null || o == DBNull.Value ? Double.MinValue : Convert.ToDouble(o);
        }
        public static int DBToInt(object o)
        {
            // Convert.ToInt32 rounds a double to the nearest even integer, so 2.5 gives 2, and
            // throws OverflowException for values outside the int range.
            return o == null || o == DBNull.Value ? Int32.MinValue : Convert.ToInt32(o);
        }
        public static int DBToInt(object o, int def)
        {
            return o == null || o == DBNull.Value ? def : Convert.ToInt32(o);
        }
        public static long DBToInt64(object o)
        {
            return o == null || o == DBNull.Value ? Int64.MinValue : Convert.ToInt64(o);
        }
        public static long DBToInt64(object o, long def)
        {
            return o == null || o == DBNull.Value ? def : Convert.ToInt64(o);
        }
        public static int DBToIntZero(object o)
        {
            // An empty value and a stored 0 both give 0 here, so the two can't be told apart
            // afterwards.
            return o == null || o == DBNull.Value ? 0 : Convert.ToInt32(o);
        }
        public static string ToString(object o)
        {
            return o == null || o == DBNull.Value ? string.Empty : o.ToString();
        }
        public static string ToStringOrNull(object o)
        {
            return o == null || o == DBNull.Value ? null : o.ToString();
        }
        /// <summary>Текст ячейки таблицы: пустое значение - прочерк</summary>
        public static string DTChar(string s)
        {
            return string.IsNullOrWhiteSpace(s) ? "-" : s;
        }

        public static object DateTimeToDB(DateTime d)
        {
            return d == DateTime.MinValue ? (object)DBNull.Value : d;
        }
        public static object DoubleToDB(double d)
        {
            return d == Double.MinValue ? (object)DBNull.Value : d;
        }
        public static object Int64ToDB(long i)
        {
            return i == Int64.MinValue ? (object)DBNull.Value : i;
        }
        /// <summary>Отрицательный идентификатор - нет ссылки</summary>
        public static object IntIdToDB(long id)
        {
            // Any negative id, such as -1 or Int64.MinValue, is stored as DBNull, while 0 is
            // written as a real id.
            return id < 0 ? (object)DBNull.Value : id;
        }
        public static object StringToDB(string s)
        {
            // An empty string is also written as DBNull, so it reads back as an empty string
            // through ToString but as null through ToStringOrNull.
            return string.IsNullOrEmpty(s) ? (object)DBNull.Value : s;
        }
        /// <summary>Двоичные данные строкой Base64</summary>
        public static object String64ToDB(byte[] data)
        {
            return data == null ? (object)DBNull.Value : Convert.ToBase64String(data);
        }

        public static string DTtoSTR(DateTime d)
        {
            return DTtoSTR(d, false);
        }
        public static string DTtoSTR(DateTime d, bool time)
        {
            if (d == DateTime.MinValue) return string.Empty;
            return d.ToString(time ? "dd.MM.yyyy HH:mm" : "dd.MM.yyyy");
        }
        public static string DTtoSTRXML(DateTime d)
        {
            return d == DateTime.MinValue ? string.Empty : d.ToString("yyyy-MM-dd");
        }
        public static string DoubleToString(double d)
        {
            // Uses the current culture, so 2.5 gives 2,5 under a culture with a comma decimal
            // separator.
            return d == Double.MinValue ? string.Empty : d.ToString(CultureInfo.CurrentCulture);
        }
        public static double DoubleToDouble(double d)
        {
            return d == Double.MinValue ? 0 : d;
        }
        public static string IntZeroToSTR(int i)
        {
            // Both 0 and Int32.MinValue give an empty string.
            return i == 0 || i == Int32.MinValue ? string.Empty : i.ToString();
        }
        /// <summary>Разделитель и строка, если строка не пуста</summary>
        public static string DivString(string div, string s)
        {
            return string.IsNullOrEmpty(s) ? string.Empty : div + s;
        }

        /// <summary>
        /// Пустое новое значение (null) заменяется текущим: Alter(null...) оставляет поле как есть
        /// </summary>
        public static void SwapString(ref string field, ref string value)
        {
            // Only null counts as empty here, unlike StringToDB: with field A, a null value
            // becomes A and an empty string stays empty; field itself is never changed.
            if (value == null) value = field;
        }
        public static void SwapDouble(ref double field, ref double value)
        {
            if (value == Double.MinValue) value = field;
        }
        public static void SwapInt64(ref long field, ref long value)
        {
            if (value == Int64.MinValue) value = field;
        }
    }
}
