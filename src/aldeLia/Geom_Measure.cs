/*
 * Stores and reads survey measurement points through stored procedures on the data connection
 * returned by MSSQLConnections. One constructor inserts a new record and keeps the id the database
 * returns. The other rebuilds an item from a reader row, and Alter and Del then address the row by
 * that id. Name, vid and sk are packed into one column joined by '|' and split again on read.
 * GetMeasures loads the rows for a project or object, and GetMeasuresDict groups them by path and
 * sorts each group by order with geomMeasureComparer.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using alvaVel;
using kiCommonType;

namespace aldeLia
{
    /// <summary>
    /// One measurement point. Equals and GetHashCode use only the database id, so two items with
    /// identical fields but different ids are not equal.
    /// </summary>
    public class geomMeasureItem
    {
        /// <summary>
        /// Database id, taken from the output parameter on insert or from nProlozhId on read. Alter
        /// and Del choose their row by it.
        /// </summary>
        int nId = 0;
        string cPath = string.Empty; // '/' - разделитель
        string cPointName = string.Empty; 
        string cVid = string.Empty;
        string cSk = string.Empty;
        geomMeasurePointType nTypePoint = geomMeasurePointType.mptNonlocal;
        double nOrder = 0; // для сортировки
        /// <summary>
        /// Coordinates start as NaN and are replaced by either constructor.
        /// </summary>
        double nCorX = double.NaN;
        double nCorY = double.NaN;
        double nDirAngle = 0;//направление
        double nHorAngle = 0;//горизонтальный угол при ЗД или угол поворота при ЛОД
        double nDistance = double.NaN;
        int nStatus = 0;

        /// <summary>
        /// Inserts the row first and fills the fields only after ExecuteNonQuery returns, so if the
        /// call throws, no object is created.
        /// </summary>
        public geomMeasureItem(long prjid, long objid, string path, geomMeasurePointType type, string name, string vid, string sk, double order, double x, double y, double dirangle, double horangle, double dist, int status, bool closecon)
        {
            // Both ids are compared with int.MinValue as the "not given" marker. Either one
            // missing throws before any database work.
            if (objid == int.MinValue)
                throw (new ArgumentNullException("Объект должен быть задан для добавления проложения"));
            if (prjid == int.MinValue)
                throw (new ArgumentNullException("Проложение должно быть в проекте!"));

            SqlConnection conn = MSSQLConnections.GetConnectionDATA();
            SqlCommand comm = conn.CreateCommand();
            comm.CommandType = CommandType.StoredProcedure;
            comm.CommandText = "zudProlozhAdd";

            comm.Parameters.Add("@NOBJECTID", SqlDbType.BigInt).Value = objid;
            comm.Parameters.Add("@NPROJECTID", SqlDbType.BigInt).Value = prjid;
            comm.Parameters.Add("@CPATH", SqlDbType.NVarChar).Value = path;
            // For name "A1", vid "v" and sk "s1" the stored value is "A1|v|s1". The reader
            // constructor splits it back by position.
            comm.Parameters.Add("@CPOINTNAME", SqlDbType.NVarChar).Value = name + "|" + vid + "|" + sk;  // служебные параметры храним в основном поле
            comm.Parameters.Add("@NTYPEPOINT", SqlDbType.Int).Value = (int)type; // тип точки
            comm.Parameters.Add("@NORDER", SqlDbType.Decimal).Value = order; // номер (для сортировки)
            comm.Parameters.Add("@NCORX", SqlDbType.Decimal).Value = x;
            comm.Parameters.Add("@NCORY", SqlDbType.Decimal).Value = y;
            // NaN angles and the NaN distance are sent as 0, but the fields set below keep the NaN
            // that was passed in. A read-back item can therefore differ from this one.
            comm.Parameters.Add("@NDIRANGLE", SqlDbType.Decimal).Value = (double.IsNaN(dirangle)) ? 0 : dirangle; // направление 
            comm.Parameters.Add("@NHORANGLE", SqlDbType.Decimal).Value = (double.IsNaN(horangle)) ? 0 : horangle; // угол
            comm.Parameters.Add("@NDISTANCE", SqlDbType.Decimal).Value = (double.IsNaN(dist)) ? 0 : dist; // расстояние
            comm.Parameters.Add("@NSTATUS", SqlDbType.Int).Value = status; // статус для разных таблиц - по умолчанию 0: NULL - таблица (Результаты)

            // The procedure fills this output parameter with the new row id, which is read after
            // execution.
            comm.Parameters.Add("@NPROLOZHID", SqlDbType.BigInt).Direction = ParameterDirection.Output;

            comm.ExecuteNonQuery();

            // The value is converted to int, the same width as nId and the hash code.
            nId = Convert.ToInt32(comm.Parameters["@NPROLOZHID"].Value);

            cPath = path;
            cPointName = name;
            nTypePoint = type;
            nOrder = order;
            nCorX = x;
            nCorY = y;
            nDirAngle = dirangle;
            nHorAngle = horangle;
            nDistance = dist;
            nStatus = status;
            cVid = vid;
            cSk = sk;
        }

        /// <summary>
        /// Reads the current row of a reader that is already positioned; the caller advances and
        /// closes it. Column names must match the select procedure's result.
        /// </summary>
        public geomMeasureItem(SqlDataReader r)
        {
            nId = Convert.ToInt32(r["nProlozhId"]);
            cPath = NullConvertorMS.ToString(r["cPath"]); // БД: -> NVARCHAR(300)
            // "A1|v|s1" gives name "A1", vid "v" and sk "s1". A stored "A1" alone leaves vid and
            // sk empty, as set just above.
            string[] onp = NullConvertorMS.ToString(r["cPointName"]).Split('|'); // БД: -> NVARCHAR(400) // служебные параметры храним в основном поле
            cVid = string.Empty;
            cSk = string.Empty;
            cPointName = onp[0];
            if (onp.Length > 1) cVid = onp[1];
            if (onp.Length > 2) cSk = onp[2];

            // The stored integer is cast to the enum without a range check. An unknown value
            // therefore reaches the default branch of the label properties.
            nTypePoint = (geomMeasurePointType)Convert.ToInt32(r["nTypePoint"]);
            nOrder = NullConvertorMS.DBToDouble(r["nOrder"]);
            nCorX = NullConvertorMS.DBToDouble(r["nCorX"]);
            nCorY = NullConvertorMS.DBToDouble(r["nCorY"]);
            nDirAngle = NullConvertorMS.DBToDouble(r["nDirAngle"]);
            nHorAngle = NullConvertorMS.DBToDouble(r["nHorAngle"]);
            nDistance = NullConvertorMS.DBToDouble(r["nDistance"]);
            nStatus = Convert.ToInt32(r["nStatus"]);
        }

        /// <summary>
        /// Updates the row with id nId, then overwrites every field with the new values. It returns
        /// true whenever the call does not throw.
        /// </summary>
        public bool Alter(string path, geomMeasurePointType type, string name, string vid, string sk, double order, double x, double y, double dirangle, double horangle, double dist, int status, bool closecon)
        {
            SqlConnection conn = MSSQLConnections.GetConnectionDATA();
            SqlCommand comm = conn.CreateCommand();
            comm.CommandType = CommandType.StoredProcedure;
            comm.CommandText = "zudProlozhUpdate";

            comm.Parameters.Add("@CPATH", SqlDbType.NVarChar).Value = path;
            comm.Parameters.Add("@CPOINTNAME", SqlDbType.NVarChar).Value = name + "|" + vid + "|" + sk; // служебные параметры храним в основном поле
            comm.Parameters.Add("@NTYPEPOINT", SqlDbType.Int).Value = (int)type; // тип точки
            comm.Parameters.Add("@NORDER", SqlDbType.Decimal).Value = order; // номер (для сортировки)
            comm.Parameters.Add("@NCORX", SqlDbType.Decimal).Value = x;
            comm.Parameters.Add("@NCORY", SqlDbType.Decimal).Value = y;
            // As in the insert, NaN is written as 0.
            comm.Parameters.Add("@NDIRANGLE", SqlDbType.Decimal).Value = (double.IsNaN(dirangle)) ? 0 : dirangle; // направление 
            comm.Parameters.Add("@NHORANGLE", SqlDbType.Decimal).Value = (double.IsNaN(horangle)) ? 0 : horangle; // угол
            comm.Parameters.Add("@NDISTANCE", SqlDbType.Decimal).Value = (double.IsNaN(dist)) ? 0 : dist; // расстояние
            comm.Parameters.Add("@NSTATUS", SqlDbType.Int).Value = status; // статус для разных таблиц - по умолчанию 0: NULL - таблица (Результаты)
            // The row is selected by this id, so the item must come from the insert or from a read
            // to target an existing row.
            comm.Parameters.Add("@NPROLOZHID", SqlDbType.BigInt).Value = nId;

            comm.ExecuteNonQuery();

            cPath = path;
            cPointName = name;
            nTypePoint = type;
            nOrder = order;
            nCorX = x;
            nCorY = y;
            nDirAngle = dirangle;
            nHorAngle = horangle;
            nDistance = dist;
            nStatus = status;
            cVid = vid;
            cSk = sk;

            return true;
        }

        /// <summary>
        /// Changes only direction, angle and distance. It passes every other current field back
        /// unchanged to the full overload.
        /// </summary>
        public bool Alter (double dirangle, double horangle, double dist, bool closecon)
        {
            return Alter (cPath, nTypePoint, cPointName, cVid, cSk, nOrder, nCorX, nCorY, dirangle, horangle, dist, nStatus, true);
        }

        /// <summary>
        /// Removes the row by nId. The object's fields stay as they were, so its id still refers to
        /// the deleted row.
        /// </summary>
        public bool Del(bool closecon)
        {
            SqlConnection conn = MSSQLConnections.GetConnectionDATA();
            SqlCommand comm = conn.CreateCommand();
            comm.CommandType = CommandType.StoredProcedure;
            comm.CommandText = "zudProlozhDelete";

            comm.Parameters.Add("@NPROLOZHID", SqlDbType.BigInt).Value = nId;
            comm.ExecuteNonQuery();

            return true;
        }

        public override bool Equals(object obj)
        {
            geomMeasureItem Qt = obj as geomMeasureItem;
            if (Qt == null)
                return false;
            return nId.Equals(Qt.nId);
        }

        /// <summary>
        /// Compares coordinates with a 0.01 tolerance on each axis, regardless of id. For example,
        /// x = 100.004 and x = 100.012 differ by 0.008 and match. NaN coordinates never match.
        /// </summary>
        public bool EqualsXY(geomMeasureItem mii)
        {
            return (Math.Abs(nCorX - mii.nCorX) < 0.01) && (Math.Abs(nCorY - mii.nCorY) < 0.01);
        }

        /// <summary>
        /// Uses the same id as Equals, so equal items hash alike.
        /// </summary>
        public override int GetHashCode()
        {
            return nId;
        }

        /// <summary>
        /// Returns only the name part, without vid or sk.
        /// </summary>
        public override string ToString()
        {
            return cPointName;
        }

        #region Статические функции
        /// <summary>
        /// Throws only when both ids are int.MinValue. If only one is the marker, it is passed to
        /// the procedure as it is.
        /// </summary>
        public static geomMeasureItem[] GetMeasures(long prjid, long objid)
        {
            if (objid == int.MinValue && prjid == int.MinValue)
                throw (new ArgumentNullException("Проект или объект должны быть заданы для получения проложений"));

            List<geomMeasureItem> Lrets = new List<geomMeasureItem>();

            SqlConnection conn = MSSQLConnections.GetConnectionDATA();
            SqlCommand comm = conn.CreateCommand();
            comm.CommandType = CommandType.StoredProcedure;
            comm.CommandText = "zudProlozhSelect";

            comm.Parameters.Add("@NOBJECTID", SqlDbType.BigInt).Value = objid;
            comm.Parameters.Add("@NPROJECTID", SqlDbType.BigInt).Value = prjid;

            // Each row becomes an item through the reader constructor, and the reader is closed
            // after the loop.
            SqlDataReader r = comm.ExecuteReader();

            while (r.Read())
            {
                Lrets.Add(new geomMeasureItem(r));
            }
            r.Close();

            return Lrets.ToArray();
        }

        /// <summary>
        /// Groups items by measPath. The SortedDictionary keeps the paths in string order of their
        /// keys.
        /// </summary>
        public static SortedDictionary<string, List<geomMeasureItem>> GetMeasuresDict(long prjid, long objid)
        {
            geomMeasureItem[] mi = GetMeasures(prjid, objid);
            if (mi == null) return null;

            SortedDictionary<string, List<geomMeasureItem>> dd = new SortedDictionary<string, List<geomMeasureItem>>();

            foreach (geomMeasureItem m in mi)
            {
                // The first item for a path creates that path's list.
                if (!dd.ContainsKey(m.measPath))
                    dd[m.measPath] = new List<geomMeasureItem>();

                dd[m.measPath].Add(m);

            }

            // Sorts each group by measOrder. List.Sort is not stable, so points with equal order
            // may come out in any relative order.
            geomMeasureComparer mc = new geomMeasureComparer();
            foreach (KeyValuePair<string, List<geomMeasureItem>> k in dd)
                k.Value.Sort(mc);

            return dd;
        }
        #endregion

        public geomMeasurePointType measTypePoint { get { return nTypePoint; } } //тип точки 
    
        
        /// <summary>
        /// Short label for the point type. mptSS1 and any type not listed both give "-".
        /// </summary>
        public string TypePointStrShort
        {
            get
            {
                switch (nTypePoint)
                {
                    case geomMeasurePointType.mptOMC: return "ОМС";
                    case geomMeasurePointType.mptSS1: return "-";
                    case geomMeasurePointType.mptMZ: return "МЗ";
                    case geomMeasurePointType.mptSP: return "ГГС";
                    case geomMeasurePointType.mptGPS: return "GPS";
                    case geomMeasurePointType.mptSO: return "ПСО";
                    default: return "-";
                }

            }
        }

        // Используется строчка только для вывода на схему для конкретных отображений

        public string TypePointStrShortParking
        {
            // Same mapping as TypePointStrShort, except that mptMZ gets a longer label.
            get
            {
                switch (nTypePoint)
                {
                    case geomMeasurePointType.mptOMC: return "ОМС";
                    case geomMeasurePointType.mptSS1: return "-";
                    case geomMeasurePointType.mptMZ: return "Специальная метка";
                    case geomMeasurePointType.mptSP: return "ГГС";
                    case geomMeasurePointType.mptGPS: return "GPS";
                    case geomMeasurePointType.mptSO: return "ПСО";
                    default: return "-";
                }

            }
        }

        

        public string measPath { get { return cPath; } } // каталог (в виде 'разделитель + имя каталога' - рекурсивно до корня - '/') - как помеич в Excel ("/А8-Б5/С1")
        public string measPointName { get { return cPointName; } } // имя пункта - на схему       
                public string measVid { get { return cVid; } } 
                /// <summary>
                /// Joins name and both coordinates with '#', for example "A1#100.5#200.25".
                /// double.ToString follows the current culture, so the decimal separator depends on
                /// it, and NaN prints as "NaN".
                /// </summary>
                public string measPointNameForId { get { return cPointName + "#" + nCorX.ToString() + "#" + nCorY.ToString(); } }
        public string measSK { get { return cSk; } } 

        /// <summary>
        /// Drops the first character when its code is 1085 and the remainder parses as an int. A
        /// remainder of "12" returns "12", while "12a" keeps the full name.
        /// </summary>
        public string measPointNameOKS
        {
            get
            {
                string newNameP = cPointName;

                if (newNameP.Length > 0)
                {
                        if (newNameP[0] == 1085)
                        {
                            // Copies the text after the first character. A one-character name
                            // gives an empty string, which fails TryParse.
                            string checkStr = newNameP.Substring(1, newNameP.Length - 1);

                            try
                            {
                                int chkInt;
                                // TryParse reports failure through its return value, leaving
                                // newNameP unchanged.
                                bool IsNumber = int.TryParse(checkStr, out chkInt);
                                if (IsNumber)
                                {
                                    newNameP = checkStr;
                                }
                            }
                            catch
                            {}
                        }
                }

                return newNameP;
            }
        }

        public double measOrder { get { return nOrder; } }
        public double measX { get { return nCorX; } }
        public double measY { get { return nCorY; } }
        public double measDirAngle { get { return nDirAngle; } } // направление (в градусах)
        public double measHorAngle { get { return nHorAngle; } } // угол (в градусах, "-" - если здесь находится поворот при ЛОД)
        public double measDistance { get { return nDistance; } } // расстояние (в метрах)
        public int measStatus { get { return nStatus; } } // статус (0: в таблице "Результаты", 1 - в таблице "Повторить" при наличии 
        // пары, для которой пересчитывалась охв. фигура))
    }

    public class geomMeasureComparer : IComparer<geomMeasureItem>
    {
        #region IComparer<geomMeasureItem> Members

        /// <summary>
        /// Orders items by measOrder, ascending. A NaN order is neither greater nor smaller than
        /// anything, so it compares equal to every item.
        /// </summary>
        int IComparer<geomMeasureItem>.Compare(geomMeasureItem m1, geomMeasureItem m2)
        {
            if (m1.measOrder > m2.measOrder)
                return 1;
            else if (m1.measOrder < m2.measOrder)
                return -1;
            else
                return 0;
        }

        #endregion
    }
}
