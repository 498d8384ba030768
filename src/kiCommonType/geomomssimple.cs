/*
 * Holds survey point data for printed forms and XML output. geomOMSSimple decodes a packed integer
 * status into outer, inner and marker labels and codes plus an optional date, looked up in two
 * dictionaries. GetDate then takes the latest date across points, and the Print getters hide
 * statuses for GPS points. geomOMSSimpleXML only stores strings, with '-' codes and
 * DateTime.MinValue meaning no status unless the caller passes them.
 */
using System;

namespace kiCommonType
{
    /// <summary>
    /// OMS информационный класс. Для печатных форм и других нужд.
    /// </summary>
    public class geomOMSSimple
    {
        public string Name;
        public string StatusOuter;
        public string StatusInner;
        public string StatusMarker;
        public string StatusOuterCode;
        public string StatusInnerCode;
        public string StatusMarkerCode;

        public DateTime StatusDate;

        public double X;
        public double Y;

        public string Vid;
        public string SK;

        /// <summary>
        /// The type starts as mptNone, and the constructor always replaces it with the given type.
        /// </summary>
        public geomMeasurePointType TypeOMS = geomMeasurePointType.mptNone;

        public geomOMSSimple(string name, double x, double y, int status, string vid, string sk, geomMeasurePointType type)
        {            
            Name = name;
            X = x;
            Y = y;
            Vid = vid;
            SK = sk;
            TypeOMS = type;

            // One dictionary gives the status text and the other its code, both keyed by the same
            // single-digit string.
            var Stat = new dictMeasureStatus();
            var StatC = new dictMeasureStatusCode();
            int statuscode = status;
            // Values above 110 are read digit by digit: the first digit is outer, the second inner
            // and the third marker. For status 231 the codes are '2', '3' and '1', with no date.
            if (statuscode > 110)
            {
                string Status = statuscode.ToString();
                StatusOuter = Stat.GetValueByCode(Status[0].ToString());
                StatusInner = Stat.GetValueByCode(Status[1].ToString());
                StatusMarker = Stat.GetValueByCode(Status[2].ToString());

                StatusOuterCode = StatC.GetValueByCode(Status[0].ToString());
                StatusInnerCode = StatC.GetValueByCode(Status[1].ToString());
                StatusMarkerCode = StatC.GetValueByCode(Status[2].ToString());

                // When there are more than three digits, digits four to nine are read as day,
                // month and two-digit year and parsed from 'dd.mm.20yy'. This needs at least nine
                // digits, because any shorter length above three indexes past the end of the
                // string.
                if (Status.Length > 3)
                {
                    StatusDate = Convert.ToDateTime(
                            Status[3].ToString() +
                            Status[4].ToString() +
                            "." +
                            Status[5].ToString() +
                            Status[6].ToString() +
                            ".20" +
                            Status[7].ToString() +
                            Status[8].ToString());
                }
                else
                {
                    StatusDate = DateTime.MinValue;
                }
            }
            else
            {
                // A status of 110 or less, including zero and negatives, takes all three values
                // from code '1' and has no date.
                StatusOuter = Stat.GetValueByCode("1");
                StatusInner = Stat.GetValueByCode("1");
                StatusMarker = Stat.GetValueByCode("1");
                StatusDate = DateTime.MinValue;
                StatusOuterCode = StatC.GetValueByCode("1");
                StatusInnerCode = StatC.GetValueByCode("1");
                StatusMarkerCode = StatC.GetValueByCode("1");
            }
        }

        /// <summary>
        /// Получить максимальную дату закрепления. Для маркировки
        /// </summary>
        /// <param name="omss"></param>
        /// <returns></returns>
        public static DateTime GetDate(geomOMSSimple[] omss)
        {
            // MinValue stays when the array is empty or every point is GPS.
            var dt = DateTime.MinValue;

            foreach(var oms in omss)
            {
                // Dates of GPS points never count, and among equal dates the first one is kept.
                if (oms.StatusDate > dt && oms.TypeOMS != geomMeasurePointType.mptGPS)
                    dt = oms.StatusDate;
            }

            return dt;
        }

        public string GetStatusOuterPrint()
        {
            // GPS points print '-' instead of a status text, and the two getters below follow the
            // same rule.
            return TypeOMS == geomMeasurePointType.mptGPS ? "-" : StatusOuter;
        }

        public string GetStatusInnerPrint()
        {
            return TypeOMS == geomMeasurePointType.mptGPS ? "-" : StatusInner;
        }

        public string GetStatusMarkerPrint()
        {
            return TypeOMS == geomMeasurePointType.mptGPS ? "-" : StatusMarker;
        }
    }

    /// <summary>
    /// Объект для построения точек ОМС
    /// Тип точек ОМС
    /// Для печати в XML
    /// </summary>
    public class geomOMSSimpleXML
    {
        /// <summary>
        /// Вид пункта 1 - полигон, 2 -точка, 3 -пункт на трассе 
        /// </summary>
        public string Vid;
        /// <summary>
        /// Тип
        /// </summary>
        public string Type;
        /// <summary>
        /// Имя
        /// </summary>
        public string Name;
        /// <summary>
        /// Описание
        /// </summary>
        public string Desc;
        /// <summary>
        /// Класс
        /// </summary>
        public string Class;
        /// <summary>
        /// Статус СК
        /// </summary>
        public string SK;
        /// <summary>
        /// Координата
        /// </summary>
        public string X;
        /// <summary>
        /// Координата
        /// </summary>
        public string Y;

        /// <summary>
        /// Код состояния наружных знаков
        /// </summary>
        public string StatusOuterCode;
        /// <summary>
        /// Код состояния внутренних знаков
        /// </summary>
        public string StatusInnerCode;
        /// <summary>
        /// Код состояния центрального знака
        /// </summary>
        public string StatusMarkerCode;
        /// <summary>
        /// Дата последнего обследования
        /// </summary>
        public DateTime StatusDate;

        /// <summary>
        /// The description is copied from the name, the status codes are '-', the date is MinValue
        /// and SK stays null.
        /// </summary>
        public geomOMSSimpleXML(bool _new, string _vid, string _type, string _name, string _class, string _x, string _y)
        {
            Vid = _vid;
            Name = _name;
            Type = _type;
            Class = _class;
            X = _x;
            Y = _y;

            StatusOuterCode = "-";
            StatusInnerCode = "-";
            StatusMarkerCode = "-";
            StatusDate = DateTime.MinValue;
            Desc = Name;
        }

        /// <summary>
        /// Sets the same defaults as the constructor above but takes the description explicitly.
        /// </summary>
        public geomOMSSimpleXML(int _new, string _vid, string _type, string _name, string _class, string _x, string _y, string desc)
        {
            
            Vid = _vid;
            Name = _name;
            Type = _type;
            Class = _class;
            X = _x;
            Y = _y;

            StatusOuterCode = "-";
            StatusInnerCode = "-";
            StatusMarkerCode = "-";
            StatusDate = DateTime.MinValue;
            Desc = desc;
        }

		/// <summary>
		/// Takes status codes and a date from the caller but sets no SK, so SK stays null.
		/// </summary>
		public geomOMSSimpleXML(string _vid, string _type, string _name, string _class,
			string _x, string _y, string _outer, string _inner, string _marker, DateTime _date, string desc)
		{            
			Vid = _vid;
			Name = _name;
			Type = _type;
			Class = _class;
			X = _x;
			Y = _y;

			StatusOuterCode = _outer;
			StatusInnerCode = _inner;
			StatusMarkerCode = _marker;
			StatusDate = _date;
			Desc = desc;
        }

        /// <summary>
        /// Fills every field, including SK, from the arguments.
        /// </summary>
        public geomOMSSimpleXML(string _vid, string _type, string _name, string _class, string _sk,
            string _x, string _y, string _outer, string _inner, string _marker, DateTime _date, string desc)
        {
            Vid = _vid;
            Name = _name;
            Type = _type;
            Class = _class;
            SK = _sk;
            X = _x;
            Y = _y;

            StatusOuterCode = _outer;
            StatusInnerCode = _inner;
            StatusMarkerCode = _marker;
            StatusDate = _date;
            Desc = desc;
        }
    }
}
