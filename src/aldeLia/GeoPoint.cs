/*
 * Models one boundary point of a contour, along with an enum of the object kinds a point may
 * belong to. Points are read row by row from stored procedures (by contour, by object, by object
 * part or by single id) through the reader constructors, or built from bare coordinates in memory
 * only. Writes also go through stored procedures: the long constructor inserts a point between two
 * neighbours and sends the measures of both adjoining segments, the Alter overloads update it, and
 * Del removes it while bridging its neighbours. After each write the fields, and the statuses of
 * any passed neighbours, are set to the values sent, so callers keep their arrays without
 * reloading. Every database call uses the connection from MSSQLConnections.GetConnectionDATA.
 * Static helpers search point arrays, pick the next free number and cut an ordered array into
 * contours at points flagged mpsEnd.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data.SqlClient;
using System.Windows.Forms;
using aldeLia;
using kiCommonType;

namespace aldeLia
{
    /// <summary>
    /// Тип объекта к которому относится точка
    /// </summary>
    public enum ALLObjectType
    {      
        /// <summary>
        /// This is the default for a point's ObjectType. It is a different value from otNone (84),
        /// None (47), NoType (46) and the other empty-sounding names further down, which each have
        /// their own number.
        /// </summary>
        onNone = 0,     // не определен тип объекта
        otParcel = 3,   // Земельный участок
        otRealtyBuild = 5,   // Здание
        otRealtyBuildOnZU = 6,    //ОНС
        otBuilding = 7,   // Здание
        otConstruction = 8,   // Сооружение
        otFlat = 9,   // Помещение
        otUncomplited = 10,   // ОНС
        otENK = 11,   // ЕНК
        otOneObject = 12,   // Единый объект
        otPark = 13,   // Машино-место
        otKartaPlan = 14,   // Карта-план
        /// <summary>
        /// From here the values run one by one from 15 to 63 and then from 65 to 95; 64 is left out
        /// where Zu sits with the value 3.
        /// </summary>
        ALLOBJECT_CADPASSPOINT = 15,
        ALL_CV_FLAT = 16,
        ALL_OKS_FLAT = 17,
        ALL_TZ_BUILDING = 18,
        ALL_TZ_CONSTRUCTION = 19,
        ALL_TZ_NONE = 20,
        ALL_TZ_UNCONSTRUCTION = 21,
        BoundKP = 22,
        Build = 23,
        Building = 24,
        BuildingKS = 25,
        BuildingUnfinished = 26,
        CON = 27,
        CarPlace = 28,
        Constr = 29,
        Construction = 30,
        EnCons = 31,
        FlatKS = 32,
        JKO_Building = 33,
        JKO_ChZU_Alloc = 34,
        JKO_ChZU_Allocation = 35,
        JKO_ChZU_Entry = 36,
        JKO_ChZU_Partition = 37,
        JKO_Unit = 38,
        KPT = 39,
        KPTForNpd = 40,
        KPTMPOtherForNpd = 41,
        KV = 42,
        MP = 43,
        NetConstruction = 44,
        NoObject = 45,
        NoType = 46,
        None = 47,
        OKS = 48,
        OMS = 49,
        ObjectConstruct = 50,
        ObjectNear = 51,
        ObjectStead = 52,
        PMT = 53,
        PROP_OBJECT = 54,
        Parcel = 55,
        PointStart = 56,
        SuperficiesConstruction = 57,
        UNKNOWN = 58,
        Undefined = 59,
        Unfinished = 60,
        Unit = 61,
        ZU = 62,
        Zone = 63,
        /// <summary>
        /// Zu and otParcel are one value at run time, so turning 3 into text may give either name;
        /// compare values, not names.
        /// </summary>
        Zu = 3,   // земельный участок (as otParcel: the print jobs pick a map-plan's parcels by it)
        ctBOUNDSEG = 65,
        ctConstruction = 66,
        ctOBJECTBOUND = 67,
        ctTERRBOUND = 68,
        ctTERRZONE = 69,
        ctZONE = 70,
        moAll = 71,
        none = 72,
        obj19 = 73,
        objectCN = 74,
        objectCY = 75,
        objectZD = 76,
        okPlanRaion = 77,
        oksEZP = 78,
        otAddResource = 79,
        otBuild = 80,
        otCandidate = 81,
        otCarPlace = 82,
        otEntryParcel = 83,
        otNone = 84,
        otOKS = 85,
        otObject = 86,
        otRoom = 87,
        otSooruj = 88,
        otSubObjOfOrg = 89,
        otSuperBuilding = 90,
        otUncompleteOKS = 91,
        otUncompleted = 92,
        ot_Building = 93,
        zutUnknown = 94,
        ObjPart = 95   // часть объекта
    }

    /// <summary>
    /// Класс для работы с точками ГРП
    /// </summary>
    public class geomPointItem
    {
        /// <summary>
        /// Comes from nPointId or from the geomPointAdd output, or is -1 for a point built from
        /// coordinates; Equals and GetHashCode rest on it alone.
        /// </summary>
        private long nId;               //ИД-объекта
        private string cNum;            //номер точки
        /// <summary>
        /// Also read and written as the circle radius through pntRadius, so for a circle the same
        /// number carries the radius.
        /// </summary>
        private double dOrder;          //порядок следования (обрабатывается в XY2GP триггере)
        private double dX;              //координата X
        private double dY;              //координата Y
        /// <summary>
        /// The coordinate constructor sets both heights to double.MinValue rather than 0; they are
        /// always sent to the database through NullConvertorMS.DoubleToDB.
        /// </summary>
        private double dHdown;          //абсолютная отметка1
        private double dHup;            //абсолютная отметка2

        /// <summary>
        /// Used as a flag set: the code tests the bits mpsExist and mpsEnd with &amp;, so several
        /// states can sit in one value.
        /// </summary>
        private geomPointStatus nStatus;    //статус точки
        private string cMethod;         //метод определения
        private string cWay;            //способ определения
        private string cKind;           //закрепление на местности

        private double dError;          //погрешность определения точки

        /// <summary>
        /// Read as true when nIsDel is above zero, and written back as 1 or 0.
        /// </summary>
        private bool bIsDel;            //флаг возможности удаления точки (HLDOGOOR)

        private string cFormula;        //расчет площадей (формула)
        /// <summary>
        /// When above zero, the Old* properties fetch this point by id and report its values in
        /// place of this point's own; 0 or -1 leaves them on this point.
        /// </summary>
        private long nUtPointId;        //родительская точка

        /// <summary>
        /// Kept in the column cUtPointNum as "Y" or "N"; only an exact "Y" reads as true.
        /// </summary>
        private bool isPointSoglas;     // закреплена соседом

        /// <summary>
        /// Set only by the CadNum constructor, and to empty by the coordinate constructor; the
        /// other reader constructors leave it null.
        /// </summary>
        private string nCadNum;         //кад. номер объекта

        /// <summary>
        /// No constructor here sets these public fields, so they start as false.
        /// </summary>
        public bool CZU;
        public bool pntEnough;

        /// <summary>
        /// Reads the reader's current row; the caller must already have called Read and keeps
        /// ownership of the reader.
        /// </summary>
        public geomPointItem(SqlDataReader r)
        {
            // The three reader constructors fill the same columns. They differ only in setting
            // ObjectType or the vellenixl number afterwards. A column missing from the result set
            // throws.
            nId = Convert.ToInt32(r["nPointId"]);
            cNum = r["cNumPoint"].ToString();
            // Nullable numeric columns go through NullConvertorMS.DBToDouble. nPointId, nStatus
            // and nIsDel use Convert directly, so every row needs a value in those columns.
            dOrder = NullConvertorMS.DBToDouble(r["nOrder"]);
            dX = NullConvertorMS.DBToDouble(r["nCorX"]);
            dY = NullConvertorMS.DBToDouble(r["nCorY"]);
            dHdown = NullConvertorMS.DBToDouble(r["nCorH1"]);
            dHup = NullConvertorMS.DBToDouble(r["nCorH2"]);
            dError = NullConvertorMS.DBToDouble(r["nInaccuracy"]);
            // The status is read as a 16-bit value and cast to the flag enum, matching the (short)
            // casts used when statuses are written.
            nStatus = (geomPointStatus)Convert.ToInt16(r["nStatus"]);
            cMethod = r["cMethod"].ToString();
            cWay = r["cWay"].ToString();
            cKind = r["cKind"].ToString();
            bIsDel = Convert.ToInt16(r["nIsDel"]) > 0;
            cFormula = r["cFormula"].ToString();
            // DBNull becomes an empty string here, so a null column reads as false, as does any
            // text other than "Y" in exactly that case.
            isPointSoglas = r["cUtPointNum"].ToString() == "Y";
            nUtPointId = NullConvertorMS.DBToInt(r["nUtPointId"]);
        }

        /// <summary>
        /// Reads the row the same way as the first reader constructor, then tags the point with the
        /// object type so pntNumViewKKR_Graph can choose its suffix.
        /// </summary>
        public geomPointItem(SqlDataReader r, ALLObjectType type_obj)
        {
            nId = Convert.ToInt32(r["nPointId"]);
            cNum = r["cNumPoint"].ToString();
            dOrder = NullConvertorMS.DBToDouble(r["nOrder"]);
            dX = NullConvertorMS.DBToDouble(r["nCorX"]);
            dY = NullConvertorMS.DBToDouble(r["nCorY"]);
            dHdown = NullConvertorMS.DBToDouble(r["nCorH1"]);
            dHup = NullConvertorMS.DBToDouble(r["nCorH2"]);
            dError = NullConvertorMS.DBToDouble(r["nInaccuracy"]);
            nStatus = (geomPointStatus)Convert.ToInt16(r["nStatus"]);
            cMethod = r["cMethod"].ToString();
            cWay = r["cWay"].ToString();
            cKind = r["cKind"].ToString();
            bIsDel = Convert.ToInt16(r["nIsDel"]) > 0;
            cFormula = r["cFormula"].ToString();
            isPointSoglas = r["cUtPointNum"].ToString() == "Y";
            nUtPointId = NullConvertorMS.DBToInt(r["nUtPointId"]);
            ObjectType = type_obj;
        }

        /// <summary>
        /// Reads the row the same way, then stores the given cadastral number for pntCadNum; that
        /// number comes from the caller, not from the row.
        /// </summary>
        public geomPointItem(SqlDataReader r, string CadNum)
        {
            nId = Convert.ToInt32(r["nPointId"]);
            cNum = r["cNumPoint"].ToString();
            dOrder = NullConvertorMS.DBToDouble(r["nOrder"]);
            dX = NullConvertorMS.DBToDouble(r["nCorX"]);
            dY = NullConvertorMS.DBToDouble(r["nCorY"]);
            dHdown = NullConvertorMS.DBToDouble(r["nCorH1"]);
            dHup = NullConvertorMS.DBToDouble(r["nCorH2"]);
            dError = NullConvertorMS.DBToDouble(r["nInaccuracy"]);
            nStatus = (geomPointStatus)Convert.ToInt16(r["nStatus"]);
            cMethod = r["cMethod"].ToString();
            cWay = r["cWay"].ToString();
            cKind = r["cKind"].ToString();
            bIsDel = Convert.ToInt16(r["nIsDel"]) > 0;
            cFormula = r["cFormula"].ToString();
            isPointSoglas = r["cUtPointNum"].ToString() == "Y";
            nUtPointId = NullConvertorMS.DBToInt(r["nUtPointId"]);
            nCadNum = CadNum;
        }

        /// <summary>
        /// Builds a point that lives only in memory. An nId of -1 means there is no database row,
        /// and an nUtPointId of -1 keeps the Old* properties on this point's own values.
        /// </summary>
        public geomPointItem(double X, double Y, string num)
        {
            // Equals and GetHashCode use only the id, so any two points built this way count as
            // equal whatever their data; for example (10, 20, "1") equals (30, 40, "2").
            nId = -1;
            cNum = num;
            dOrder = 0;
            dX = X;
            dY = Y;
            dHdown = double.MinValue;
            dHup = double.MinValue;            
            dError = 0;
            nStatus = geomPointStatus.mpsNone;
            cMethod = string.Empty;
            cWay = string.Empty;
            cKind = string.Empty;
            bIsDel = false;
            cFormula = string.Empty;
            isPointSoglas = false;
            nUtPointId = -1;
            nCadNum = string.Empty;
            
        }

        /// <summary>
        /// Stays onNone unless a type is passed through the type_obj constructor.
        /// pntNumViewKKR_Graph gives "У" only for otParcel (or Zu, the same value) and "О" for
        /// every other type, onNone included.
        /// </summary>
        public ALLObjectType ObjectType = ALLObjectType.onNone;
        /// <summary>
        /// Сервисный метод, список точек в строку с разделением - это текст точки
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            // Returns the bare number, without the "н" prefix that pntNumView adds to points
            // lacking mpsExist.
            return cNum;
        }

        /// <summary>
        /// Идентичность точки
        /// </summary>
        /// <param name="obj">точка в виде объекта</param>
        /// <returns></returns>
        public override bool Equals(object obj)
        {
            // Identity is the database id only: two loaded copies of one row are equal even if one
            // was moved in memory. Anything that is not a geomPointItem, null included, is
            // unequal. The == operator still compares references.
            geomPointItem mp = obj as geomPointItem;
            if (mp == null)
                return false;
            else
                return nId.Equals(mp.nId);
        }

        /// <summary>
        /// Сервисный метод, MANY-ALLEMENTS ADD HASH - example {"a", "b"}.GetHashCode;
        /// </summary>
        /// <returns></returns>
        public override int GetHashCode()
        {
            // The cast keeps only the low 32 bits of the id; equal ids still give equal hashes,
            // which is what Equals requires.
            return (int)nId;
        }

        /// <summary>
        /// Сравнение двух точек ГРП по координатам
        /// </summary>
        /// <param name="mp">точка</param>
        /// <returns></returns>
        public bool EqualsXY(geomPointItem mp)
        {
            // This is an exact test, since the absolute difference must be 0. Values split by any
            // rounding, such as 100.0 and 100.0000001, do not match; the overload with a tolerance
            // allows for that.
            return ((Math.Abs(dX - mp.dX) == 0) &&
                    (Math.Abs(dY - mp.dY) == 0));
        }

        /// <summary>
        /// Сравнение двух точек ГРП по координатам (расширенный формат)
        /// </summary>
        /// <param name="mp">точка</param>        
        public bool EqualsXY(geomPointItem mp, double error)
        {
            // The tolerance applies to each axis on its own and is inclusive, so the match area is
            // a square. With error 0.1, the points (0,0) and (0.1,0.1) match even though they lie
            // about 0.141 apart.
            return ((Math.Abs(this.dX - mp.dX) <= error) &&
                    (Math.Abs(this.dY - mp.dY) <= error));
        }

        /// <summary>
        /// Сравнение двух точек ГРП по координатам (расширенный формат)
        /// </summary>
        public bool EqualsXY(double x, double y)
        {
            // Exact match like EqualsXY(mp); the FindPoint overloads that search by coordinates
            // rely on this test.
            return ((Math.Abs(this.dX - x) == 0) &&
                    (Math.Abs(this.dY - y) == 0));
        }

        /// <summary>
        /// Поиск точки по координатам (статичный метод)
        /// </summary>
        /// <param name="arrMP">Список точек</param>
        /// <param name="x">Координата X</param>
        /// <param name="y">Координата Y</param>
        /// <returns></returns>
        public static geomPointItem FindPoint(geomPointItem[] arrMP, double x, double y)
        {
            // A null array returns null, the same as no match. A null element inside the array
            // throws when EqualsXY is called on it.
            if (arrMP == null)
                return null;
            geomPointItem mpoint = null;
            // Returns the first point in array order whose coordinates match exactly; later
            // duplicates are never reached.
            foreach (geomPointItem mp in arrMP)
                if (mp.EqualsXY(x, y))
                {
                    mpoint = mp;
                    break;
                }

            return mpoint;
        }

        /// <summary>
        /// Поиск точки по ИД (статичный метод)
        /// </summary>
        /// <param name="arrMP">Список точек</param>
        /// <param name="id">Ид-точки</param>
        /// <returns></returns>
        public static geomPointItem FindPoint(geomPointItem[] arrMP, long id)
        {
            if (arrMP == null)
                return null;
            geomPointItem mpoint = null;
            // Linear scan by id; when ids repeat, the first one wins.
            foreach (geomPointItem mp in arrMP)
                if (mp.Id == id)
                {
                    mpoint = mp;
                    break;
                }

            return mpoint;
        }

        /// <summary>
        /// Поиск точки по координатам (статичный метод)
        /// </summary>
        /// <param name="arrMP">Список точек</param>
        /// <param name="x">Координата X</param>
        /// <param name="y">Координата Y</param>
        /// <returns></returns>
        public static int FindPoint(List<geomPointItem> listMP, double x, double y)
        {
            // Returns an index rather than a point, with -1 both for a null list and for no match.
            if (listMP == null)
                return -1;
            for (int i = 0; i < listMP.Count; i++)
                if (listMP[i].EqualsXY(x, y))
                    return i;

            return -1;
        }

        /// <summary>
        /// Получить следующий (можно вычислить) номер точки в цепочке точек (число)
        /// </summary>
        /// <param name="arrMP">Список точек</param>
        /// <param name="prevnum">Индекс</param>
        /// <returns></returns>
        public static int NextNum(geomPointItem[] arrMP, int prevnum)
        {
            // The loop only raises n, and after each numeric number nn it leaves n above nn. The
            // result is therefore the larger of prevnum+1 and the highest numeric number plus one.
            // Example: numbers "3", "7", "12а" with prevnum 2 take n from 3 to 4 and then to 8;
            // "12а" does not parse and is skipped.
            int n = prevnum + 1;
            if (arrMP != null)
            {
                int nn;
                foreach (geomPointItem mp in arrMP)
                    if (int.TryParse(mp.pntNum, out nn))
                        if (n <= nn)
                            n = nn + 1;
            }

            return n;
        }

        /// <summary>
        /// Получить следующий номер точки (только новые с буквой н) (число)
        /// </summary>
        /// <param name="arrMP">Список точек</param>
        /// <param name="prevnum">Индекс</param>
        /// <returns></returns>
        public static int NextNumOnlyNew(geomPointItem[] arrMP, int prevnum)
        {
            // Same rule as NextNum, but only points that pass the status filter below are counted.
            int n = prevnum + 1;
            if (arrMP != null)
            {
                int nn;
                foreach (geomPointItem mp in arrMP)
                {
                    // The filter keeps points whose status shares no bit with mpsNone. The parse
                    // test and the raising of n work as in NextNum.
                    if ((mp.pntStatus & geomPointStatus.mpsNone) == 0)//только если начало с н
                        if (int.TryParse(mp.pntNum, out nn))
                            if (n <= nn)
                                n = nn + 1;
                }
            }

            return n;
        }

        /// <summary>
        /// Получить список контуров на основе списка точек
        /// </summary>
        /// <param name="arrPoint">Список точек</param>
        /// <returns></returns>
        public static List<geomPointItem[]> GetContours(geomContourVid vid, geomPointItem[] arrPoint)
        {
            List<geomPointItem[]> result = new List<geomPointItem[]>();
            int begindex = 0;
            // A circle becomes one contour holding every point, in a new array; status flags are
            // not checked, and an empty input gives one empty contour.
            if (vid == geomContourVid.ctCircle)
            {
                geomPointItem[] r = new geomPointItem[arrPoint.Length];
                // Array.Copy fills a new array with the same point objects, so a change to a point
                // shows through every contour that holds it.
                Array.Copy(arrPoint, begindex, r, 0, r.Length);
                result.Add(r);
            }
            else
            {
                // Points must already be in contour order. Each point flagged mpsEnd closes the
                // run that began after the previous end point. Example for ctClose with A, B,
                // C(end), D, E(end), F, G: [A,B,C] is kept, [D,E] is dropped as too short, and
                // [F,G] is kept as the tail.
                for (int i = 0; i < arrPoint.Length; i++)
                {
                    if ((arrPoint[i].pntStatus & geomPointStatus.mpsEnd) == geomPointStatus.mpsEnd)
                    {
                        // a line (ctNoClose) takes two points, a ring three
                        if (i - begindex >= (vid == geomContourVid.ctNoClose ? 1 : 2))
                        {
                            // The run covers begindex through the end point, both included.
                            geomPointItem[] r = new geomPointItem[i - begindex + 1];
                            Array.Copy(arrPoint, begindex, r, 0, r.Length);
                            result.Add(r);
                        }

                        // The start moves past the end point even when the run was too short, so
                        // the points of a short run are lost rather than joined to the next run.
                        begindex = i + 1;
                    }
                }

                // Points after the last end point form one more contour with no minimum length, so
                // even a single trailing point becomes a contour of one.
                if (arrPoint.Length - begindex >= 1)
                {
                    geomPointItem[] r = new geomPointItem[arrPoint.Length - begindex];
                    Array.Copy(arrPoint, begindex, r, 0, r.Length);
                    result.Add(r);
                }
            }

            return result;
        }

        // статичный метод формирования списка контуров на основе списка точек
        /// <summary>
        /// Получить список контуров на основе списка точек
        /// </summary>
        /// <param name="arrPoint">Список точек</param>
        /// <returns></returns>
        public static List<geomPointItem[]> GetContours(geomPointItem[] arrPoint)
        {
            // Closed contours are the default, so any run of fewer than three points that ends at
            // mpsEnd is dropped.
            return GetContours(geomContourVid.ctClose, arrPoint);
        }

        /// <summary>
        /// Поиск кад. номера в кад. номере
        /// </summary>
        /// <param name="num">Номер участка</param>
        /// <param name="arrnum">Список</param>
        /// <param name="parentnum">Кад.номер родителей</param>
        /// <returns></returns>
        public static bool FindCadNum(string num, string[] arrnum, string parentnum)
        {
            bool isin = false;
            // A null, empty or ":" parent number means no filter and returns true before arrnum is
            // read; only in those cases may arrnum be null.
            if (parentnum == null) return true;
            if (parentnum == string.Empty) return true;
            if (parentnum == ":") return true;
            // Otherwise the result is true when some element equals num, or contains num followed
            // by ":" anywhere. For example, num "50:01" matches "50:01:0001" and also
            // "150:01:0001", because Contains tests for a substring.
            foreach (string s in arrnum)
            {
                if ((s == num) || (s.Contains(num + ":")))
                    isin = true;
            }
            return isin;
        }

        #region пересохранение точек в БД
        /// <summary>
        /// Добавление новой точки
        /// </summary>
        /// <param name="prev">Предыдущая точка</param>
        /// <param name="next">Следующая точка</param>
        /// <param name="prevstatus">Статус предыдущей точки</param>
        /// <param name="nextstatus">Статус следующей точки</param>
        /// <param name="num">Номер добавляемой точки</param>
        /// <param name="order">Порядок добавления</param>
        /// <param name="x">Координата Х</param>
        /// <param name="y">Координата У</param>
        /// <param name="h1">Абс. отметка 1</param>
        /// <param name="h2">Абс. отметка 2</param>
        /// <param name="error">Погрешность</param>
        /// <param name="status">Статус точки</param>
        /// <param name="method">Метод определения</param>
        /// <param name="way">Способ определения</param>
        /// <param name="kind">Наименование закрепления на местности</param>
        /// <param name="isdel">Точка может быть удалена?</param>
        /// <param name="closecon">Закрыть соединение с базой</param>
        /// <param name="formula">Формула для расчетов площади</param>
        /// <param name="utpointid">Точка соседа</param>
        /// <param name="ispointsoglas">Закреплена соседом?</param>
        public geomPointItem(long contourid, geomPointItem prev, geomPointItem next, geomPointStatus prevstatus, geomPointStatus nextstatus,
                             string num, double order, double x, double y, double h1, double h2, double error, geomPointStatus status,
                             string method, string way, string kind, bool isdel, bool closecon, string formula,
                             long utpointid, bool ispointsoglas, bool delold, bool existsegment)
        {
            // Both segment measures are worked out in memory before the call: from prev to the new
            // point, and from the new point to next. Each uses both points' coordinates and
            // errors. An absent neighbour sends DBNull for its id and for its three values.
            object oldpntid, nextpntid, distprev, angleprev, errprev, distnext, anglenext, errnext;
            if (prev != null)
            {
                double a1, a2, a3;
                // The outputs are taken as distance, angle, error, in that order, and go to the
                // HzProlozh, Angle and Inaccuracy parameters below.
                geomSegmentItem.GetDistAngle(prev.dX, prev.dY, prev.dError, x, y, error, out a1, out a2, out a3);
                distprev = a1;
                angleprev = a2;
                errprev = a3;
                oldpntid = prev.nId;
            }
            else
            {
                distprev = angleprev = errprev = oldpntid = DBNull.Value;
            }

            if (next != null)
            {
                double a1, a2, a3;
                geomSegmentItem.GetDistAngle(x, y, error, next.dX, next.dY, next.dError, out a1, out a2, out a3);
                distnext = a1;
                anglenext = a2;
                errnext = a3;
                nextpntid = next.nId;
            }
            else
            {
                distnext = anglenext = errnext = nextpntid = DBNull.Value;
            }

            // The connection is neither opened nor closed here, so GetConnectionDATA has to return
            // an open connection; otherwise ExecuteNonQuery throws.
            SqlConnection dcon = MSSQLConnections.GetConnectionDATA();
            SqlCommand com = dcon.CreateCommand();
            com.CommandType = System.Data.CommandType.StoredProcedure;
            com.CommandText = "geomPointAdd";
            // delold is sent as "Y"/"N" and existsegment as 1/0; what they change is decided
            // inside geomPointAdd.
            com.Parameters.Add("@p_cPDel", System.Data.SqlDbType.NVarChar).Value = delold ? "Y" : "N"; 
            com.Parameters.Add("@p_cNumPointIn", System.Data.SqlDbType.NVarChar).Value = num;
            com.Parameters.Add("@p_nOrderIn", System.Data.SqlDbType.Decimal).Value = order;
            com.Parameters.Add("@p_nCorXIn", System.Data.SqlDbType.Decimal).Value = x;
            com.Parameters.Add("@p_nCorYIn", System.Data.SqlDbType.Decimal).Value = y;
            com.Parameters.Add("@p_nCorH1In", System.Data.SqlDbType.Decimal).Value = kiCommonType.NullConvertorMS.DoubleToDB(h1); ;
            com.Parameters.Add("@p_nCorH2In", System.Data.SqlDbType.Decimal).Value = kiCommonType.NullConvertorMS.DoubleToDB(h2);
            com.Parameters.Add("@p_cMethodIn", System.Data.SqlDbType.NVarChar).Value = method;
            com.Parameters.Add("@p_cWayIn", System.Data.SqlDbType.NVarChar).Value = way;
            com.Parameters.Add("@p_cKindIn", System.Data.SqlDbType.NVarChar).Value = kind;
            com.Parameters.Add("@p_cDescrIn", System.Data.SqlDbType.NVarChar).Value = string.Empty;
            com.Parameters.Add("@p_cInaccuracyIn", System.Data.SqlDbType.Decimal).Value = error;
            // The status goes out as a short in an Int parameter, the same cast used for the
            // neighbours' statuses.
            com.Parameters.Add("@p_nStatusIn", System.Data.SqlDbType.Int).Value = (short) status;
            com.Parameters.Add("@p_nIsDelIn", System.Data.SqlDbType.Int).Value = isdel ? 1 : 0;
            com.Parameters.Add("@p_cFormula", System.Data.SqlDbType.NVarChar).Value = formula;
            // The neighbour-point and contour ids go through NullConvertorMS.IntIdToDB, while the
            // prev/next ids above are already DBNull or a boxed id.
            com.Parameters.Add("@p_nUtPointId", System.Data.SqlDbType.BigInt).Value = NullConvertorMS.IntIdToDB(utpointid);
            com.Parameters.Add("@p_cUtPointNum", System.Data.SqlDbType.NVarChar).Value = ispointsoglas ? "Y" : "N";
            com.Parameters.Add("@p_nContourIdIn", System.Data.SqlDbType.BigInt).Value = NullConvertorMS.IntIdToDB(contourid);
            com.Parameters.Add("@p_nBegPointIdIn", System.Data.SqlDbType.BigInt).Value = oldpntid;
            com.Parameters.Add("@p_nBegStatusIn", System.Data.SqlDbType.Int).Value = (short) prevstatus;
            com.Parameters.Add("@p_nBegAngleIn", System.Data.SqlDbType.Decimal).Value = angleprev;
            com.Parameters.Add("@p_nBegHzProlozhIn", System.Data.SqlDbType.Decimal).Value = distprev;
            com.Parameters.Add("@p_nBegInaccuracyIn", System.Data.SqlDbType.Decimal).Value = errprev;
            com.Parameters.Add("@p_nEndPointIdIn", System.Data.SqlDbType.BigInt).Value = nextpntid;
            com.Parameters.Add("@p_nEndStatusIn", System.Data.SqlDbType.Int).Value = (short) nextstatus;
            com.Parameters.Add("@p_nEndAngleIn", System.Data.SqlDbType.Decimal).Value = anglenext;
            com.Parameters.Add("@p_nEndHzProlozhIn", System.Data.SqlDbType.Decimal).Value = distnext;
            com.Parameters.Add("@p_nEndInaccuracyIn", System.Data.SqlDbType.Decimal).Value = errnext;
            com.Parameters.Add("@p_nSegmentStatusIn", System.Data.SqlDbType.Int).Value = existsegment ? 1 : 0;
            // The new row's id comes back through this output parameter and is read once the call
            // has run.
            com.Parameters.Add("@p_nPointIdOut", System.Data.SqlDbType.BigInt).Direction = System.Data.ParameterDirection.Output;
            com.ExecuteNonQuery();

            // Fields are filled only after the insert succeeds; if ExecuteNonQuery throws, the
            // constructor throws and no object is returned. nCadNum and ObjectType are not set
            // here.
            nId = Convert.ToInt32(com.Parameters["@p_nPointIdOut"].Value);
            cNum = num;
            dOrder = order;
            dX = x;
            dY = y;
            dHdown = h1;
            dHup = h2;
            dError = error;
            nStatus = status;
            bIsDel = isdel;
            cFormula = formula;
            nUtPointId = utpointid;
            isPointSoglas = ispointsoglas;
            cWay = way;
            cMethod = method;
            cKind = kind;
            // Neighbours take the statuses that were sent to the procedure, so arrays the caller
            // holds match the stored state without a reload.
            if (prev != null) prev.nStatus = prevstatus;
            if (next != null) next.nStatus = nextstatus;
        }


        /// <summary>
        /// Корректировка точки
        /// </summary>
        /// <param name="num">Номер точки</param>
        /// <param name="order">Порядок добавления</param>
        /// <param name="x">Координата Х</param>
        /// <param name="y">Координата У</param>
        /// <param name="h1">Абс. отметка 1</param>
        /// <param name="h2">Абс. отметка 2</param>
        /// <param name="error">Погрешность</param>
        /// <param name="status">Статус точки</param>
        /// <param name="method">Метод определения</param>
        /// <param name="way">Способ определения</param>
        /// <param name="kind">Наименование закрепления на местности</param>
        /// <param name="isdel">Точка может быть удалена?</param>
        /// <param name="closecon">Закрыть соединение с базой</param>
        /// <param name="formula">Формула для расчетов площади</param>
        /// <param name="utpointid">Точка соседа</param>
        /// <param name="ispointsoglas">Закреплена соседом?</param>
        public bool Alter(string num, double order, double x, double y, double h1, double h2, double error, geomPointStatus status,
                          string method, string way, string kind, bool isdel, bool closecon, string formula,
                          long utpointid, bool ispointsoglas)
        {
            bool result;

            #region Перекладываем точки
            // Compares the old fields with the new values exactly. Only a change of X, Y or error
            // triggers the segment recalculation below, so renumbering alone never touches
            // segments.
            bool track = ((this.dX != x) || (this.dY != y)) || (this.dError != error);
            SqlConnection dcon = MSSQLConnections.GetConnectionDATA();
            SqlCommand com = dcon.CreateCommand();
            com.CommandType = System.Data.CommandType.StoredProcedure;
            // Every field is sent, so a caller changing one value passes the current ones for the
            // rest, as Alter(string) does.
            com.CommandText = "geomPointUpdate";
            com.Parameters.Add("@p_cNumPointIn", System.Data.SqlDbType.NVarChar).Value = num;
            com.Parameters.Add("@p_nOrderIn", System.Data.SqlDbType.Decimal).Value = order;
            com.Parameters.Add("@p_nCorXIn", System.Data.SqlDbType.Decimal).Value = x;
            com.Parameters.Add("@p_nCorYIn", System.Data.SqlDbType.Decimal).Value = y;
            com.Parameters.Add("@p_nCorH1In", System.Data.SqlDbType.Decimal).Value = NullConvertorMS.DoubleToDB(h1); ;
            com.Parameters.Add("@p_nCorH2In", System.Data.SqlDbType.Decimal).Value = NullConvertorMS.DoubleToDB(h2);
            com.Parameters.Add("@p_cMethodIn", System.Data.SqlDbType.NVarChar).Value = method;
            com.Parameters.Add("@p_cWayIn", System.Data.SqlDbType.NVarChar).Value = way;
            com.Parameters.Add("@p_cKindIn", System.Data.SqlDbType.NVarChar).Value = kind;
            com.Parameters.Add("@p_cDescrIn", System.Data.SqlDbType.NVarChar).Value = string.Empty;
            com.Parameters.Add("@p_cInaccuracyIn", System.Data.SqlDbType.Decimal).Value = error;
            com.Parameters.Add("@p_nStatusIn", System.Data.SqlDbType.Int).Value = (short)status;
            com.Parameters.Add("@p_nIsDelIn", System.Data.SqlDbType.Int).Value = isdel ? 1 : 0;
            com.Parameters.Add("@p_cFormula", System.Data.SqlDbType.NVarChar).Value = formula;
            com.Parameters.Add("@p_nUtPointId", System.Data.SqlDbType.BigInt).Value = NullConvertorMS.IntIdToDB(utpointid);
            com.Parameters.Add("@p_cUtPointNum", System.Data.SqlDbType.NVarChar).Value = ispointsoglas ? "Y" : "N";
            com.Parameters.Add("@p_nPointIdIn", System.Data.SqlDbType.BigInt).Value = nId;
            com.ExecuteNonQuery();

            // Fields are updated after the procedure has run and before the segments are read, so
            // the mpsExist test further down sees the new status.
            cNum = num;
            dOrder = order;
            dX = x;
            dY = y;
            dHdown = h1;
            dHup = h2;
            dError = error;
            nStatus = status;
            cMethod = method;
            cKind = kind;
            cWay = way;
            bIsDel = isdel;
            cFormula = formula;
            nUtPointId = utpointid;
            isPointSoglas = ispointsoglas;

            #region пересчитываем если была отредактирована координата
            if (track)
            {

                com = dcon.CreateCommand();
                com.CommandType = System.Data.CommandType.StoredProcedure;
                // Lists the segments linked to this point, with the coordinates and errors of both
                // ends.
                com.CommandText = "geomPointSegmentSelect";
                com.Parameters.Add("@p_nPointIdIn", System.Data.SqlDbType.BigInt).Value = nId;
                SqlDataReader r = com.ExecuteReader();
                List<geomSegmentItem> newlist = new List<geomSegmentItem>();
                while (r.Read())
                {
                    newlist.Add(new geomSegmentItem(
                                    Convert.ToInt64(r["nSegmentId"]),
                                    Convert.ToDouble(r["nBegCorX"]),
                                    Convert.ToDouble(r["nBegCorY"]),
                                    Convert.ToDouble(r["nBegInaccuracy"]),
                                    Convert.ToDouble(r["nEndCorX"]),
                                    Convert.ToDouble(r["nEndCorY"]),
                                    Convert.ToDouble(r["nEndInaccuracy"])));
                }
                // The reader is closed before UpdateDist and Alter run their commands on the same
                // connection; an open reader blocks further commands there unless the connection
                // allows several active result sets.
                r.Close();

                // For each segment, distance, angle and error are worked out again from the ends
                // as read, then written by UpdateDist on the same connection.
                foreach (geomSegmentItem sitem in newlist)
                {
                    double dist, angle, err;
                    geomSegmentItem.GetDistAngle(sitem.BegX, sitem.BegY, sitem.BegError,
                                                 sitem.EndX, sitem.EndY, sitem.EndError,
                                                 out angle, out dist, out err);
                    geomSegmentItem.UpdateDist(sitem.segId, dist, angle, err, dcon);
                    // When the moved point lacks the mpsExist flag, each of its segments is also
                    // marked ssNewIsBroken.
                    if (!((this.pntStatus & geomPointStatus.mpsExist) == geomPointStatus.mpsExist))
                        sitem.Alter(geomSegmentStatus.ssNewIsBroken, true);
                }
            }
            #endregion

            #endregion

            // Always true; failures show only as exceptions from the database calls.
            result = true;

            return result;
        }

        /// <summary>
        /// Корректировка точки
        /// </summary>
        /// <param name="method">Метод определения</param>
        /// <param name="way">Способ определения</param>
        /// <param name="kind">Наименование закрепления на местности</param>
        /// <param name="isdel">Точка может быть удалена?</param>
        /// <param name="error">Погрешность</param>
        /// <param name="closecon">Закрыть соединение с базой</param>
        /// <param name="formula">Формула для расчетов площади</param>
        /// <param name="utpointid">Точка соседа</param>
        /// <param name="ispointsoglas">Закреплена соседом?</param>
        /// <param name="h1">Абс. отметка 1</param>
        /// <param name="h2">Абс. отметка 2</param>
        public bool Alter(string method, string way, string kind, bool? isdel, double error, bool closecon, string formula,
                          long utpointid, bool ispointsoglas, double h1, double h2)
        {

            // Each Swap call takes both the stored field and the argument by reference, so
            // NullConvertorMS may change either before anything is sent. The values sent and then
            // stored are the arguments as they stand after these calls.
            NullConvertorMS.SwapString(ref cMethod, ref method);
            NullConvertorMS.SwapString(ref cWay, ref way);
            NullConvertorMS.SwapString(ref cKind, ref kind);
            NullConvertorMS.SwapDouble(ref dError, ref error);
            NullConvertorMS.SwapDouble(ref dHdown, ref h1);
            NullConvertorMS.SwapDouble(ref dHup, ref h2);
            NullConvertorMS.SwapString(ref cFormula, ref formula);
            NullConvertorMS.SwapInt64(ref nUtPointId, ref utpointid);
            isPointSoglas = ispointsoglas;
            // A null isdel keeps the current flag; true or false replaces it.
            bool newdel = isdel ?? bIsDel;

            SqlConnection dcon = MSSQLConnections.GetConnectionDATA();
            SqlCommand com = dcon.CreateCommand();
            com.CommandType = System.Data.CommandType.StoredProcedure;
            com.CommandText = "geomPointUpdate";
            // Number, order, coordinates and status are sent from the current fields, so this
            // overload never moves or renumbers the point and never recalculates segments.
            com.Parameters.Add("@p_cNumPointIn", System.Data.SqlDbType.NVarChar).Value = cNum;
            com.Parameters.Add("@p_nOrderIn", System.Data.SqlDbType.Decimal).Value = dOrder;
            com.Parameters.Add("@p_nCorXIn", System.Data.SqlDbType.Decimal).Value = dX;
            com.Parameters.Add("@p_nCorYIn", System.Data.SqlDbType.Decimal).Value = dY;
            // Heights come from the arguments after the Swap calls, unlike the shorter overload,
            // which sends the stored heights.
            com.Parameters.Add("@p_nCorH1In", System.Data.SqlDbType.Decimal).Value = kiCommonType.NullConvertorMS.DoubleToDB(h1); ;
            com.Parameters.Add("@p_nCorH2In", System.Data.SqlDbType.Decimal).Value = kiCommonType.NullConvertorMS.DoubleToDB(h2);
            com.Parameters.Add("@p_cMethodIn", System.Data.SqlDbType.NVarChar).Value = method;
            com.Parameters.Add("@p_cWayIn", System.Data.SqlDbType.NVarChar).Value = way;
            com.Parameters.Add("@p_cKindIn", System.Data.SqlDbType.NVarChar).Value = kind;
            com.Parameters.Add("@p_cDescrIn", System.Data.SqlDbType.NVarChar).Value = string.Empty;
            com.Parameters.Add("@p_cInaccuracyIn", System.Data.SqlDbType.Decimal).Value = error;
            com.Parameters.Add("@p_nStatusIn", System.Data.SqlDbType.Int).Value = (short)nStatus;
            com.Parameters.Add("@p_nIsDelIn", System.Data.SqlDbType.Int).Value = newdel ? 1 : 0;
            com.Parameters.Add("@p_cFormula", System.Data.SqlDbType.NVarChar).Value = formula;
            com.Parameters.Add("@p_nUtPointId", System.Data.SqlDbType.BigInt).Value = NullConvertorMS.IntIdToDB(utpointid);
            com.Parameters.Add("@p_cUtPointNum", System.Data.SqlDbType.NVarChar).Value = ispointsoglas ? "Y" : "N";
            com.Parameters.Add("@p_nPointIdIn", System.Data.SqlDbType.BigInt).Value = nId;
            com.ExecuteNonQuery();

            // Fields take the sent values only once the update has run.
            dError = error;
            cMethod = method;
            cKind = kind;
            cWay = way;
            bIsDel = newdel;
            cFormula = formula;
            nUtPointId = utpointid;
            isPointSoglas = ispointsoglas;
            dHdown = h1;
            dHup = h2;

            return true;
        }

        /// <summary>
        /// Корректировка точки
        /// </summary>
        /// <param name="method">Метод определения</param>
        /// <param name="way">Способ определения</param>
        /// <param name="kind">Наименование закрепления на местности</param>
        /// <param name="isdel">Точка может быть удалена?</param>
        /// <param name="closecon">Закрыть соединение с базой</param>
        /// <param name="formula">Формула для расчетов площади</param>
        /// <param name="utpointid">Точка соседа</param>
        /// <param name="ispointsoglas">Закреплена соседом?</param>
        public bool Alter(string method, string way, string kind, bool? isdel, double error, bool closecon, string formula,
                          long utpointid, bool ispointsoglas)
        {
            // Same Swap handling as the overload with heights, but dHdown and dHup are left alone.
            NullConvertorMS.SwapString(ref cMethod, ref method);
            NullConvertorMS.SwapString(ref cWay, ref way);
            NullConvertorMS.SwapString(ref cKind, ref kind);
            NullConvertorMS.SwapDouble(ref dError, ref error);
            NullConvertorMS.SwapString(ref cFormula, ref formula);
            NullConvertorMS.SwapInt64(ref nUtPointId, ref utpointid);
            isPointSoglas = ispointsoglas;

            bool newdel = isdel ?? bIsDel;

            SqlConnection dcon = MSSQLConnections.GetConnectionDATA();
            SqlCommand com = dcon.CreateCommand();
            com.CommandType = System.Data.CommandType.StoredProcedure;
            com.CommandText = "geomPointUpdate";
            com.Parameters.Add("@p_cNumPointIn", System.Data.SqlDbType.NVarChar).Value = cNum;
            com.Parameters.Add("@p_nOrderIn", System.Data.SqlDbType.Decimal).Value = dOrder;
            com.Parameters.Add("@p_nCorXIn", System.Data.SqlDbType.Decimal).Value = dX;
            com.Parameters.Add("@p_nCorYIn", System.Data.SqlDbType.Decimal).Value = dY;
            // The heights sent are the stored ones; this overload does not change them.
            com.Parameters.Add("@p_nCorH1In", System.Data.SqlDbType.Decimal).Value = kiCommonType.NullConvertorMS.DoubleToDB(dHdown); ;
            com.Parameters.Add("@p_nCorH2In", System.Data.SqlDbType.Decimal).Value = kiCommonType.NullConvertorMS.DoubleToDB(dHup);
            com.Parameters.Add("@p_cMethodIn", System.Data.SqlDbType.NVarChar).Value = method;
            com.Parameters.Add("@p_cWayIn", System.Data.SqlDbType.NVarChar).Value = way;
            com.Parameters.Add("@p_cKindIn", System.Data.SqlDbType.NVarChar).Value = kind;
            com.Parameters.Add("@p_cDescrIn", System.Data.SqlDbType.NVarChar).Value = string.Empty;
            com.Parameters.Add("@p_cInaccuracyIn", System.Data.SqlDbType.Decimal).Value = error;
            com.Parameters.Add("@p_nStatusIn", System.Data.SqlDbType.Int).Value = (short)nStatus;
            com.Parameters.Add("@p_nIsDelIn", System.Data.SqlDbType.Int).Value = newdel ? 1 : 0;
            com.Parameters.Add("@p_cFormula", System.Data.SqlDbType.NVarChar).Value = formula;
            com.Parameters.Add("@p_nUtPointId", System.Data.SqlDbType.BigInt).Value = NullConvertorMS.IntIdToDB(utpointid);
            com.Parameters.Add("@p_cUtPointNum", System.Data.SqlDbType.NVarChar).Value = ispointsoglas ? "Y" : "N";
            com.Parameters.Add("@p_nPointIdIn", System.Data.SqlDbType.BigInt).Value = nId;
            com.ExecuteNonQuery();

            dError = error;
            cMethod = method;
            cKind = kind;
            cWay = way;
            bIsDel = newdel;
            cFormula = formula;
            nUtPointId = utpointid;
            isPointSoglas = ispointsoglas;
            return true;
        }

        /// <summary>
        /// Корректировка точки
        /// </summary>
        /// <param name="isdel">Точка может быть удалена?</param>
        /// <param name="closecon">Закрыть соединение с базой</param>
        /// <returns></returns>
        public bool Alter(bool isdel, bool closecon)
        {
            // Sends every current value again with only the deletion flag replaced. The fields are
            // passed in as the arguments, so the Swap calls receive matching values.
            return Alter(cMethod, cWay, cKind, isdel, dError, closecon, cFormula, nUtPointId, isPointSoglas);
        }

        /// <summary>
        /// Корректировка точки
        /// </summary>
        /// <param name="num">Номер точки</param>
        /// <returns></returns>
        public bool Alter(string num)
        {
            // Passes the current coordinates and error, so the change test in the full overload is
            // false and no segment is recalculated; only the number changes.
            return Alter(num, dOrder, dX, dY, dHdown, dHup, dError, nStatus, cMethod, cWay, cKind, bIsDel, true, cFormula, nUtPointId, isPointSoglas);
        }

        /// <summary>
        /// Корректировка точки
        /// </summary>
        /// <param name="status">Статус точки</param>
        /// <param name="closecon">Закрыть соединение с базой</param>
        /// <returns></returns>
        public bool Alter(geomPointStatus status, bool closecon)
        {
            // Updates only the status through its own procedure; nothing else is sent and segments
            // are left as they are.
            SqlConnection dcon = MSSQLConnections.GetConnectionDATA();
            SqlCommand com = dcon.CreateCommand();
            com.CommandType = System.Data.CommandType.StoredProcedure;
            com.CommandText = "geomPointUpdateStatus";
            com.Parameters.Add("@p_nStatusIn", System.Data.SqlDbType.Int).Value = (short)status;
            com.Parameters.Add("@p_nPointIdIn", System.Data.SqlDbType.BigInt).Value = nId;
            com.ExecuteNonQuery();

            nStatus = status;
            return true;
        }

 
        /// <summary>
        /// Удаление точки
        /// </summary>
        /// <param name="prev">Предыдущая точка</param>
        /// <param name="next">Следующая точка</param>
        /// <param name="prevstatus">Статус предыдущей точки</param>
        /// <param name="nextstatus">Статус следующей точки</param>
        /// <param name="closecon">Закрыть соединение с базой</param>
        public bool Del(geomPointItem prev, geomPointItem next, geomPointStatus prevstatus, geomPointStatus nextstatus, bool closecon)
        {
            // Neighbour ids are sent when present, and DBNull stands for an absent side.
            object oldpntid, nextpntid, distprev, angleprev, errprev;
            if (prev != null)
                oldpntid = prev.Id;
            else
                oldpntid = DBNull.Value;

            if (next != null)
                nextpntid = next.Id;
            else
                nextpntid = DBNull.Value;

            // Only when both neighbours exist is the bridging segment from prev to next measured,
            // with the same output order as in the insert constructor; otherwise all three values
            // are DBNull.
            if ((prev != null) && (next != null))
            {
                double a1, a2, a3;
                geomSegmentItem.GetDistAngle(prev.dX, prev.dY, prev.dError, next.dX, next.dY, next.dError, out a1, out a2, out a3);
                distprev = a1;
                angleprev = a2;
                errprev = a3;
            }
            else
            {
                distprev = angleprev = errprev = DBNull.Value;
            }


            SqlConnection dcon = MSSQLConnections.GetConnectionDATA();

            #region прежние связи точек

            SqlCommand com = dcon.CreateCommand();
            com.CommandType = System.Data.CommandType.StoredProcedure;
            // A single call removes the point and passes what geomPointDelete needs to link prev
            // and next.
            com.CommandText = "geomPointDelete";
            com.Parameters.Add("@p_nPointIdIn", System.Data.SqlDbType.BigInt).Value = nId;
            com.Parameters.Add("@p_nBegPointIdIn", System.Data.SqlDbType.BigInt).Value = oldpntid;
            com.Parameters.Add("@p_nEndPointIdIn", System.Data.SqlDbType.BigInt).Value = nextpntid;
            com.Parameters.Add("@p_nBegStatusIn", System.Data.SqlDbType.Int).Value = (short)prevstatus;
            com.Parameters.Add("@p_nEndStatusIn", System.Data.SqlDbType.Int).Value = (short)nextstatus;
            com.Parameters.Add("@p_nAngleIn", System.Data.SqlDbType.Decimal).Value = angleprev;
            com.Parameters.Add("@p_nHzProlozhIn", System.Data.SqlDbType.Decimal).Value = distprev;
            com.Parameters.Add("@p_nInaccuracyIn", System.Data.SqlDbType.Decimal).Value = errprev;
            com.ExecuteNonQuery();


            #endregion

            #region новые связи точек

            // Only the neighbours' statuses change in memory. This object keeps its id and fields,
            // so removing it from any array is left to the caller.
            if (prev != null) prev.nStatus = prevstatus;
            if (next != null) next.nStatus = nextstatus;
            #endregion

            // Always true; a failed delete throws instead.
            return true;
        }
        #endregion

        #region константные методы получения точек из БД
       /// <summary>
        /// Получение списка точек контура (в порядке их добавления)
        /// </summary>
        /// <param name="nId">№ контура</param>
        /// <returns></returns>
        public static geomPointItem[] GetContourPoints(long nId)
        {            
            List<geomPointItem> points = new List<geomPointItem>();
            SqlConnection dcon = MSSQLConnections.GetConnectionDATA();
            SqlCommand com = dcon.CreateCommand();
            com.CommandType = System.Data.CommandType.StoredProcedure;
            com.CommandText = "geomPointSelectByContour";
            com.Parameters.Add("@nContourId", System.Data.SqlDbType.BigInt).Value = nId;
            // Builds one point per row with the plain reader constructor, so ObjectType stays
            // onNone and pntCadNum null; the order is whatever the procedure returns.
            SqlDataReader r = com.ExecuteReader();
            while (r.Read())
            {
                points.Add(new geomPointItem(r));
            }
            // The reader is closed before returning, which frees the shared connection for the
            // next command.
            r.Close();

            return points.ToArray();
        }

        /// <summary>
        /// Runs the same query as GetContourPoints, then appends the first point again so the array
        /// closes the ring.
        /// </summary>
        public static geomPointItem[] GetContourPointsEnd(long nId)
        {
            List<geomPointItem> points = new List<geomPointItem>();
            SqlConnection dcon = MSSQLConnections.GetConnectionDATA();
            SqlCommand com = dcon.CreateCommand();
            com.CommandType = System.Data.CommandType.StoredProcedure;
            com.CommandText = "geomPointSelectByContour";
            com.Parameters.Add("@nContourId", System.Data.SqlDbType.BigInt).Value = nId;
            SqlDataReader r = com.ExecuteReader();
            while (r.Read())
            {
                points.Add(new geomPointItem(r));
            }
            r.Close();

            // The appended item is the same object as the first, not a copy; an empty result stays
            // empty. Example: points A, B, C become A, B, C, A.
            if(points.Count>0)
                points.Add(points[0]);

            return points.ToArray();
        }

        /// <summary>
        /// Получение списка точек контуров объекта
        /// </summary>
        /// <param name="nId">№ объекта</param>
        /// <param name="closecon">Закрыть соединение</param>
        /// <returns></returns>
        public static geomPointItem[] GetObjectPoints(long nId, bool closecon = true)
        {
            List<geomPointItem> points = new List<geomPointItem>();
            SqlConnection dcon = MSSQLConnections.GetConnectionDATA();
            SqlCommand com = dcon.CreateCommand();
            com.CommandType = System.Data.CommandType.StoredProcedure;
            // Selects the points of all contours of the object with @poTypeObject 1;
            // GetParcelPoints and GetObjectPartPoints run the same procedure with 3 and 2.
            com.CommandText = "geomPointSelectByObject";
            com.Parameters.Add("@nObjectID", System.Data.SqlDbType.BigInt).Value = nId;
            com.Parameters.Add("@poTypeObject", System.Data.SqlDbType.Int).Value = 1;
            SqlDataReader r = com.ExecuteReader();
            while (r.Read())
            {
                points.Add(new geomPointItem(r));
            }
            r.Close();

            return points.ToArray();
        }

        /// <summary>
        /// Same query as GetObjectPoints, with each point tagged with type_obj, a value that only
        /// pntNumViewKKR_Graph reads.
        /// </summary>
        public static geomPointItem[] GetObjectPoints(long nId, bool closecon, ALLObjectType type_obj)
        {
            List<geomPointItem> points = new List<geomPointItem>();
            SqlConnection dcon = MSSQLConnections.GetConnectionDATA();
            SqlCommand com = dcon.CreateCommand();
            com.CommandType = System.Data.CommandType.StoredProcedure;
            com.CommandText = "geomPointSelectByObject";
            com.Parameters.Add("@nObjectID", System.Data.SqlDbType.BigInt).Value = nId;
            com.Parameters.Add("@poTypeObject", System.Data.SqlDbType.Int).Value = 1;
            SqlDataReader r = com.ExecuteReader();
            while (r.Read())
            {
                points.Add(new geomPointItem(r, type_obj));
            }
            r.Close();

            return points.ToArray();
        }

        /// <summary>
        /// Получение списка точек контуров объекта
        /// </summary>
        /// <param name="nId">№ объекта</param>
        /// <param name="closecon">Закрыть соединение</param>
        /// <returns></returns>
        public static geomPointItem[] GetParcelPoints(long nId, bool closecon = true)
        {
            // Identical to GetObjectPoints except that it passes @poTypeObject 3.
            List<geomPointItem> points = new List<geomPointItem>();
            SqlConnection dcon = MSSQLConnections.GetConnectionDATA();
            SqlCommand com = dcon.CreateCommand();
            com.CommandType = System.Data.CommandType.StoredProcedure;
            com.CommandText = "geomPointSelectByObject";
            com.Parameters.Add("@nObjectID", System.Data.SqlDbType.BigInt).Value = nId;
            com.Parameters.Add("@poTypeObject", System.Data.SqlDbType.Int).Value = 3;
            SqlDataReader r = com.ExecuteReader();
            while (r.Read())
            {
                points.Add(new geomPointItem(r));
            }
            r.Close();

            return points.ToArray();
        }

        public static geomPointItem[] GetObjectPoints(long nId, bool closecon, string CadNum)
        {
            List<geomPointItem> points = new List<geomPointItem>();
            SqlConnection dcon = MSSQLConnections.GetConnectionDATA();
            SqlCommand com = dcon.CreateCommand();
            com.CommandType = System.Data.CommandType.StoredProcedure;
            com.CommandText = "geomPointSelectByObject";
            com.Parameters.Add("@nObjectID", System.Data.SqlDbType.BigInt).Value = nId;
            com.Parameters.Add("@poTypeObject", System.Data.SqlDbType.Int).Value = 1;
            SqlDataReader r = com.ExecuteReader();
            while (r.Read())
            {
                points.Add(new geomPointItem(r, CadNum));
            }
            r.Close();

            return points.ToArray();
        }


        /// <summary>
        /// Получение списка точек частей контуров объекта
        /// </summary>
        /// <param name="nId">№ объекта</param>
        /// <param name="closecon">Закрыть соединение</param>
        /// <returns></returns>
        public static geomPointItem[] GetObjectPartPoints(long nId, bool closecon = true)
        {
            // Passes @poTypeObject 2; otherwise the same as GetObjectPoints.
            List<geomPointItem> points = new List<geomPointItem>();
            SqlConnection dcon = MSSQLConnections.GetConnectionDATA();
            SqlCommand com = dcon.CreateCommand();
            com.CommandType = System.Data.CommandType.StoredProcedure;
            com.CommandText = "geomPointSelectByObject";
            com.Parameters.Add("@nObjectID", System.Data.SqlDbType.BigInt).Value = nId;
            com.Parameters.Add("@poTypeObject", System.Data.SqlDbType.Int).Value = 2;
            SqlDataReader r = com.ExecuteReader();
            while (r.Read())
            {
                points.Add(new geomPointItem(r));
            }
            r.Close();

            return points.ToArray();
        }

        public static geomPointItem[] GetObjectPartPoints(long nId, bool closecon, string CadNum)
        {
            List<geomPointItem> points = new List<geomPointItem>();
            SqlConnection dcon = MSSQLConnections.GetConnectionDATA();
            SqlCommand com = dcon.CreateCommand();
            com.CommandType = System.Data.CommandType.StoredProcedure;
            com.CommandText = "geomPointSelectByObject";
            com.Parameters.Add("@nObjectID", System.Data.SqlDbType.BigInt).Value = nId;
            com.Parameters.Add("@poTypeObject", System.Data.SqlDbType.Int).Value = 2;
            SqlDataReader r = com.ExecuteReader();
            while (r.Read())
            {
                points.Add(new geomPointItem(r, CadNum));
            }
            r.Close();

            return points.ToArray();
        }

        /// <summary>
        /// Returns a light point from geomPointSelectEasy, or null when no row comes back; with
        /// several rows the last one wins.
        /// </summary>
        public static geomPointEasy GetPoint(long nId, bool closecon)
        {
            geomPointEasy single = null;
            SqlConnection dcon = MSSQLConnections.GetConnectionDATA();
            SqlCommand com = dcon.CreateCommand();
            com.CommandType = System.Data.CommandType.StoredProcedure;
            com.CommandText = "geomPointSelectEasy";
            com.Parameters.Add("@p_nPointIdIn", System.Data.SqlDbType.BigInt).Value = nId;            
            SqlDataReader r = com.ExecuteReader();
            while (r.Read())
            {
                single = new geomPointEasy(Convert.ToDouble(r["nBegCorX"]), Convert.ToDouble(r["nBegCorY"]), r["cNum"].ToString(), Convert.ToDouble(r["nBegInaccuracy"]), r["cKind"].ToString());
            }
            r.Close();

            return single;
        }

        /// <summary>
        /// Same query and mapping as the overload that takes closecon.
        /// </summary>
        public static geomPointEasy GetPoint(long nId)
        {
            geomPointEasy single = null;
            SqlConnection dcon = MSSQLConnections.GetConnectionDATA();
            SqlCommand com = dcon.CreateCommand();
            com.CommandType = System.Data.CommandType.StoredProcedure;
            com.CommandText = "geomPointSelectEasy";
            com.Parameters.Add("@p_nPointIdIn", System.Data.SqlDbType.BigInt).Value = nId;
            SqlDataReader r = com.ExecuteReader();
            while (r.Read())
            {
                single = new geomPointEasy(Convert.ToDouble(r["nBegCorX"]), Convert.ToDouble(r["nBegCorY"]), r["cNum"].ToString(), Convert.ToDouble(r["nBegInaccuracy"]), r["cKind"].ToString());
            }
            r.Close();
            return single;
        }
        
        /// <summary>
        /// Удаление списка точек контуров объекта
        /// </summary>
        /// <param name="nId">№ объекта</param>
        /// <param name="closecon">Закрыть соединение</param>
        public static bool DelObjectPoints(long nId, bool closecon)
        {
            // Takes the object's ctZU contours, with an empty string as the third argument, and
            // has each one delete its own points; returns true even when no contour is found.
            geomContourItem[] conts = geomContourItem.GetContourList(nId, geomContourTypeObject.ctZU, "");
            foreach (geomContourItem con in conts)
                con.DelPoints();

            return true;
        }

        /// <summary>
        /// Удаление списка точек частей контуров объекта
        /// </summary>
        /// <param name="nId">№ объекта</param>
        /// <param name="closecon">Закрыть соединение</param>
        public static bool DelObjectPartPoints(long nId, bool closecon)
        {
            // Same as DelObjectPoints, but for ctZUPart contours.
            geomContourItem[] conts = geomContourItem.GetContourList(nId, geomContourTypeObject.ctZUPart, "");
            foreach (geomContourItem con in conts)
                con.DelPoints();

            return true;
        }
        #endregion

        #region Getters and Setters
        /// <summary>
        /// Номер точки
        /// </summary>
        public long Id 
        {
            get
            {
                return nId;
            }
            // Changes the id in memory only, and with it what Equals and GetHashCode see; a point
            // already in a hash set or dictionary would then sit under its old hash.
            set
            {
                nId = value;
            }
        }

        /// <summary>
        /// Координата X
        /// </summary>
        public double pntX
        {
            get
            {
                return dX;
            }
        }

        /// <summary>
        /// Координата Y
        /// </summary>
        public double pntY
        {
            get
            {
                return dY;
            }
        }

        /// <summary>
        /// Исходная координата X
        /// </summary>
        public double OldX
        {
            // Each read of an Old* property with a neighbour id above zero runs
            // geomPointSelectEasy, so reading OldX and then OldY costs two queries. It falls back
            // to this point's X when the id is not above zero or no row is found.
            get
            {
                if (pntUtPointId > 0)
                {
                    geomPointEasy pnt = GetPoint(pntUtPointId, true);
                    if (pnt != null)
                        return pnt.X;
                    else
                        return pntX;
                }
                else
                    return pntX;
            }
        }

        /// <summary>
        /// Исходная координата Y
        /// </summary>
        public double OldY
        {
            // Same lookup as OldX, returning the neighbour's Y or this point's own.
            get
            {
                if (pntUtPointId > 0)
                {
                    geomPointEasy pnt = GetPoint(pntUtPointId, true);
                    if (pnt != null)                    
                        return pnt.Y;
                    else
                        return pntY;
                }
                else
                    return pntY;
            }
        }

        /// <summary>
        /// Исходная регламентная погрешность
        /// </summary>
        public double OldError
        {
            // Falls back to pntError, this point's own error, when there is no neighbour id or no
            // row.
            get
            {
                if (pntUtPointId > 0)
                {
                    geomPointEasy pnt = GetPoint(pntUtPointId, true);
                    if (pnt != null)
                        return pnt.Error;
                    else
                        return pntError;
                }
                else
                    return pntError;
            }
        }

        /// <summary>
        /// Номер точки в виде весть (в случае окс - также с индексом Т)
        /// </summary>
        public string OldNumView
        {
            // The neighbour's number comes back as stored, without the "н" prefix; only the
            // fallback goes through pntNumView. Example: neighbour "5" gives "5", while a new
            // point "5" without a neighbour gives "н5".
            get
            {
                if (pntUtPointId > 0)
                {
                    geomPointEasy pnt = GetPoint(pntUtPointId, true);
                    if (pnt != null)
                        return pnt.Num;
                    else
                        return pntNumView;
                }
                else
                    return pntNumView;
            }
        }

        /// <summary>
        /// Исходный номер точки в целом
        /// </summary>
        public string OldNum
        {
            // Same as OldNumView, but the fallback is the bare number.
            get
            {
                if (pntUtPointId > 0)
                {
                    geomPointEasy pnt = GetPoint(pntUtPointId, true);
                    if (pnt != null)
                        return pnt.Num;
                    else
                        return pntNum;
                }
                else
                    return pntNum;
            }
        }

        /// <summary>
        /// Код закрепления на местности - исходный (без описания)
        /// </summary>
        public string OldKindCode
        {
            // Returns the neighbour's ground-marker code, or this point's own; no text lookup
            // happens here, unlike pntKindText.
            get
            {
                if (pntUtPointId > 0)
                {
                    geomPointEasy pnt = GetPoint(pntUtPointId, true);
                    if (pnt != null)
                    {
                        return pnt.Kind;
                    }
                    else
                        return pntKind;
                }
                else
                    return pntKind;
            }
        }


        /// <summary>
        /// Номер точки в виде в общем
        /// </summary>
        public string pntNum
        {
            get
            {
                return cNum;
            }
            // Changes the number in memory only; Alter(string) stores a new number.
            set
            {
                cNum = value;
            }
        }

        /// <summary>
        /// Null for points from the plain reader constructors, empty for coordinate points, and the
        /// passed value for the CadNum constructors.
        /// </summary>
        public string pntCadNum
        {
            get
            {
                return nCadNum;
            }
        }

        /// <summary>
        /// Номер точки в виде в общем
        /// </summary>
        public string pntNumView
        {
            get
            {
                // Points without the mpsExist bit get the prefix "н": number "12" shows as "н12",
                // while an existing point keeps "12".
                if (!((nStatus & geomPointStatus.mpsExist) == geomPointStatus.mpsExist))
                    return "н" + cNum;
                else
                    return cNum;
            }
        }

        /// <summary>
        /// Номер точки с индексом У для ЗУ
        /// </summary>
        public string pntNumViewKKR_ZU
        {
            get
            {
                // New points get "н" before the number and "У" after it, e.g. "н12У"; existing
                // points show the bare number.
                if (!((nStatus & geomPointStatus.mpsExist) == geomPointStatus.mpsExist))
                    return "н" + cNum + "У";
                else
                    return cNum;
            }
        }

        /// <summary>
        /// Номер точки с индексом У для всех объектов
        /// </summary>
        public string pntNumViewKKR_Graph
        {
            get
            {
                // The suffix depends on ObjectType: "н12У" for otParcel, "н12О" for any other
                // type, onNone included.
                if (!((nStatus & geomPointStatus.mpsExist) == geomPointStatus.mpsExist))
                    return "н" + cNum + (ObjectType == ALLObjectType.otParcel ? "У" :"О");
                else
                    return cNum;
            }
        }

        /// <summary>
        /// Номер точки с индексом О для ОКС
        /// </summary>
        public string pntNumViewKKR_OKS
        {
            get
            {
                // New points always get the suffix "О", e.g. "н12О".
                if (!((nStatus & geomPointStatus.mpsExist) == geomPointStatus.mpsExist))
                    return "н" + cNum + "О";
                else
                    return cNum;
            }
        }

        /// <summary>
        /// Номер точки в окс без индекса Т
        /// </summary>
        public string pntNumViewOKS
        {
            get
            {
                // Returns the bare number whatever the status, the same as pntNum.
                return cNum;
            }
        }

        /// <summary>
        /// Порядковая координата /Х для кружка/
        /// </summary>
        public double pntOrder
        {
            get
            {
                // Reads the same storage as pntRadius.
                return dOrder;
            }
        }

        /// <summary>
        /// Радиус кружка
        /// </summary>
        public double pntRadius
        {
            get
            {
                 return dOrder;        
            }
            // Setting the radius also overwrites the order, since both use dOrder. The change
            // stays in memory until an Alter overload sends dOrder.
            set
            {
                dOrder = value;
            }
        }

        /// <summary>
        /// Погрешность положения точки
        /// </summary>
        public double pntError
        {
            get
            {
                return dError;
            }
        }

        /// <summary>
        /// Статус точки
        /// </summary>
        public geomPointStatus pntStatus
        {
            get
            {
                return nStatus;
            }
            // Status changes made here stay in memory; Alter(geomPointStatus, bool) stores them.
            set
            {
                nStatus = value;
            }
        }

        /// <summary>
        /// Метод определения
        /// </summary>
        public string pntMethod
        {
            get
            {
                return cMethod;
            }
        }

        /// <summary>
        /// Метод опеределния в виде текста из таблицы
        /// </summary>
        public string pntMethodText
        {
            get
            {
                // Creates a new dictionary object on every read and looks up the method code in
                // it.
                return new dictGeopointOpredCode().GetValueByCode(pntMethod);
            }
        }

        /// <summary>
        /// Способ определения
        /// </summary>
        public string pntWay
        {
            get
            {
                return cWay;
            }
        }

        /// <summary>
        /// Код Наименование закрепления на местности
        /// </summary>
        public string pntKind
        {
            get
            {
                return cKind;
            }
        }

        /// <summary>
        /// Наименование закрепления на местности
        /// </summary>
        public string pntKindText
        {
            get
            {
                // Same pattern for the ground-marker code, with a new dictZacrepCode on each read.
                return new dictZacrepCode().GetValueByCode(cKind);
            }
        }  

        /// <summary>
        /// Формула для площади
        /// </summary>
        public string pntFormula
        {
            get
            {
                return cFormula;
            }
        }

        /// <summary>
        /// Номер точки соседа
        /// </summary>
        public long pntUtPointId
        {
            get
            {
                return nUtPointId;
            }
        }

        /// <summary>
        /// Можно ли удалить точку?
        /// </summary>
        public bool pntIsDel
        {
            get
            {
                return bIsDel;
            }
            // Memory only; Alter(bool, bool) writes the flag to the database.
            set
            {
                bIsDel = value;
            }
        }

        /// <summary>
        /// Абсолютная отметка1 (КООРДЗ1)
        /// </summary>
        public double pntHDown
        {
            get
            {
                return dHdown;
            }
        }

        /// <summary>
        /// Абсолютная отметка2 (КООРДЗ2)
        /// </summary>
        public double pntHUp
        {
            get
            {
                return dHup;
            }
        }
        #endregion
    }
}
