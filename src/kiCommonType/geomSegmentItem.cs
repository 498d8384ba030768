/*
 * Models a boundary segment between two survey points and mirrors it in SQL Server through stored
 * procedures. Two constructors insert a row and read back its generated id. The SqlDataReader
 * constructor rebuilds a segment from query rows, and two coordinate-only constructors build
 * in-memory segments that have no database row. Each instance caches copies of its end points'
 * number, coordinates, error, status and deleted flag, and those copies change only when the Alter
 * overload that takes point items is called. Static helpers convert between coordinates and
 * distance, direction and angle, and the list methods run select procedures and wrap each row in a
 * new instance.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Linq;
using System.Windows.Forms;
using System.Data;
using aldeLia;
namespace kiCommonType
{
    /// <summary>
    /// Identity is the database id alone (see Equals), while geometric comparison goes through
    /// EqualsXY and EqualsOksXY. Constructors and Alter overloads assign the cached fields after
    /// ExecuteNonQuery returns, so a failed write leaves them as they were. The exception is the
    /// int-agree Alter, which first passes fields by reference to NullConvertorMS.
    /// </summary>
    public class geomSegmentItem
    {
        #region Поля
        /// <summary>
        /// Database id. It stays 0 for segments built by the first coordinate-only constructor,
        /// which never sets it.
        /// </summary>
        private Int64 nId;
        private Int64 nBeginPointId;
        private Int64 nEndPointId;
        /// <summary>
        /// Raw point number; the BegNum-style properties add prefixes and suffixes to it depending
        /// on nBegStatus.
        /// </summary>
        private string cBegNum;
        private double dBegX;
        private double dBegY;
        /// <summary>
        /// Tested as a flag set in the number properties: when mpsExist is set, the raw number is
        /// shown without decoration.
        /// </summary>
        private geomPointStatus nBegStatus;
        private double dBegError;
        private bool bBegIsDel;
        private string cEndNum;
        private double dEndX;
        private double dEndY;
        private geomPointStatus nEndStatus;
        private double dEndError;
        private bool bEndIsDel;
        /// <summary>
        /// Direction in radians. When computed by GetDistAngle it is measured from +Y turning
        /// toward +X and lies in [0, 2π).
        /// </summary>
        private double dAngle;
        /// <summary>
        /// Horizontal length between the end points, computed by GetDistAngle as the plain
        /// Euclidean distance.
        /// </summary>
        private double dHzProlozh;
        private string cDescr;
        private geomSegmentAgreeInfo nAgree;
        private geomSegmentStatus nStatus;
        private string cNear;
        private string cNote;
        /// <summary>
        /// Segment error. When a caller passes double.MinValue, the value GetDistAngle derives from
        /// the end-point errors is stored instead.
        /// </summary>
        private double dError;
        private bool bIsDel;

        #endregion

        #region создание-изменение-удаление
        /// <summary>
        /// Uses BegNum and EndNum, so an end point without the mpsExist flag is shown with its
        /// prefix, e.g. "от н3 до 4".
        /// </summary>
        public override string ToString()
        {
            return "от " + BegNum + " до " + EndNum;
        }
        /// <summary>
        /// Inserts a new row via geomSegmentAdd and then fills every cached field from the two
        /// point items. Angle and length are always recomputed from the points. The error is the
        /// caller's value, or the value GetDistAngle derives when double.MinValue is passed.
        /// </summary>
        public geomSegmentItem(geomPointItem mpBeg, geomPointItem mpEnd, geomSegmentAgreeInfo agree, geomSegmentStatus status, double error, string descr, string near, string note, bool isdel,  bool closecon)
        {
            if (mpBeg == null || mpEnd == null) throw new ArgumentNullException("Начальная и конечная точка границы должны быть заданы");
            double a, prolozh, err;
            GetDistAngle(mpBeg.pntX, mpBeg.pntY, mpBeg.pntError, mpEnd.pntX, mpEnd.pntY, mpEnd.pntError, out prolozh, out a, out err);
            SqlConnection cn = MSSQLConnections.GetConnectionDATA();
            SqlCommand command = cn.CreateCommand();
            command.CommandType = CommandType.StoredProcedure;
            command.CommandText = "geomSegmentAdd";
            // Ids are narrowed with Convert.ToInt32 before being sent as BigInt, so they must fit
            // in Int32 or OverflowException is thrown.
            command.Parameters.Add("@nBeginPointId", SqlDbType.BigInt).Value = Convert.ToInt32(mpBeg.Id);
            command.Parameters.Add("@nEndPointId", SqlDbType.BigInt).Value = Convert.ToInt32(mpEnd.Id);
            command.Parameters.Add("@dAngle", SqlDbType.Decimal).Value = NullConvertorMS.DoubleToDB(a);
            command.Parameters.Add("@dHzProlozh", SqlDbType.Decimal).Value = NullConvertorMS.DoubleToDB(prolozh);
            command.Parameters.Add("@cDescr", SqlDbType.NVarChar).Value = descr;
            command.Parameters.Add("@nAgree", SqlDbType.Int).Value = (int)agree;
            command.Parameters.Add("@nStatus", SqlDbType.Int).Value = (int)status;
            command.Parameters.Add("@cNear", SqlDbType.NVarChar).Value = near;
            command.Parameters.Add("@cNote", SqlDbType.NVarChar).Value = note;
            // double.MinValue acts as a sentinel. For example, with point errors 0.1 and 0.2 it
            // sends 0.4; any other value, including 0, is sent unchanged.
            command.Parameters.Add("@dError", SqlDbType.Decimal).Value = error == double.MinValue ? err : error;
            command.Parameters.Add("@bIsDel", SqlDbType.Int).Value = isdel ? 1 : 0;
            command.Parameters.Add("@NID", SqlDbType.BigInt).Direction = ParameterDirection.Output;
            command.ExecuteNonQuery();
            // The procedure's @NID output is the new row's id; it is narrowed through
            // Convert.ToInt32 as well.
            nId = Convert.ToInt32(command.Parameters["@NID"].Value);
            nBeginPointId = mpBeg.Id;
            nEndPointId = mpEnd.Id;

            cBegNum = mpBeg.pntNum;
            dBegX = mpBeg.pntX;
            dBegY = mpBeg.pntY;
            dBegError = mpBeg.pntError;
            nBegStatus = mpBeg.pntStatus;
            bBegIsDel = mpBeg.pntIsDel;

            cEndNum = mpEnd.pntNum;
            dEndX = mpEnd.pntX;
            dEndY = mpEnd.pntY;
            dEndError = mpEnd.pntError;
            nEndStatus = mpEnd.pntStatus;
            bEndIsDel = mpEnd.pntIsDel;

            dAngle = a;
            dHzProlozh = prolozh;
            dError = error == double.MinValue ? err : error;
            nAgree = agree;
            nStatus = status;
            cDescr = descr;
            cNear = near;
            cNote = note;
            bIsDel = isdel;
        }

        /// <summary>
        /// Inserts a row with the caller's angle, length and error instead of deriving them.
        /// Afterwards only nId and the two point ids are stored, so the cached numbers,
        /// coordinates, texts and statuses keep their default values.
        /// </summary>
        public geomSegmentItem(Int64 mpBegId, Int64 mpEndId, geomSegmentAgreeInfo agree,  geomSegmentStatus status, double error, double angle, double prolozh, string descr, string near, string note, bool isdel, bool closecon)
        {
            SqlConnection cn = MSSQLConnections.GetConnectionDATA();
            SqlCommand command = cn.CreateCommand();
            command.CommandType = CommandType.StoredProcedure;
            command.CommandText = "geomSegmentAdd";

            command.Parameters.Add("@nBeginPointId", SqlDbType.BigInt).Value = mpBegId;
            command.Parameters.Add("@nEndPointId", SqlDbType.BigInt).Value = mpEndId;
            command.Parameters.Add("@dAngle", SqlDbType.Decimal).Value = NullConvertorMS.DoubleToDB(angle);
            command.Parameters.Add("@dHzProlozh", SqlDbType.Decimal).Value = NullConvertorMS.DoubleToDB(prolozh);
            command.Parameters.Add("@cDescr", SqlDbType.NVarChar).Value = descr;
            command.Parameters.Add("@nAgree", SqlDbType.Int).Value = (int)agree;
            command.Parameters.Add("@nStatus", SqlDbType.Int).Value = (int)status;
            command.Parameters.Add("@cNear", SqlDbType.NVarChar).Value = near;
            command.Parameters.Add("@cNote", SqlDbType.NVarChar).Value = note;
            // Unlike the point-item constructor, no double.MinValue substitution happens here; the
            // error is sent as given.
            command.Parameters.Add("@dError", SqlDbType.Decimal).Value = error;
            command.Parameters.Add("@bIsDel", SqlDbType.Int).Value = isdel ? 1 : 0;
            command.Parameters.Add("@NID", SqlDbType.BigInt).Direction = ParameterDirection.Output;
            command.ExecuteNonQuery();
            nId = Convert.ToInt32(command.Parameters["@NID"].Value);
            nBeginPointId = mpBegId;
            nEndPointId = mpEndId;
        }
        /// <summary>
        /// Builds an unsaved segment from raw coordinates, leaving nId and both point ids at 0.
        /// Both ends are marked mpsExist with zero error, and angle and length are left at 0 rather
        /// than computed. The point-status argument only decides the segment status.
        /// </summary>
        public geomSegmentItem(double x1, double y1, double x2, double y2, geomPointStatus status)
        {
            cBegNum = string.Empty;
            dBegX = x1;
            dBegY = y1;
            nBegStatus = geomPointStatus.mpsExist;
            dBegError = 0;

            cEndNum = string.Empty;
            dEndX = x2;
            dEndY = y2;
            nEndStatus = geomPointStatus.mpsExist;
            dEndError = 0;

            dAngle = 0;
            dHzProlozh = 0;


            cDescr = string.Empty;

            nAgree = geomSegmentAgreeInfo.saAgreed;
            // mpsNone maps to ssNone; every other point status, including combined flags, maps to
            // ssExist.
            if (status == geomPointStatus.mpsNone)
                nStatus = geomSegmentStatus.ssNone;
            else
                nStatus = geomSegmentStatus.ssExist;
            cNear = string.Empty;
            cNote = string.Empty;
            dError = 0;
        }
        /// <summary>
        /// Like the coordinate constructor above, but with a caller-chosen id and per-end errors.
        /// The segment status is always ssNone and the segment error is 0, not derived from error1
        /// and error2.
        /// </summary>
        public geomSegmentItem(Int64 _id, double x1, double y1, double error1, double x2, double y2, double error2)
        {
            nId = _id;

            cBegNum = string.Empty;
            dBegX = x1;
            dBegY = y1;
            nBegStatus = geomPointStatus.mpsExist;
            dBegError = error1;

            cEndNum = string.Empty;
            dEndX = x2;
            dEndY = y2;
            nEndStatus = geomPointStatus.mpsExist;
            dEndError = error2;

            dAngle = 0;
            dHzProlozh = 0;

            cDescr = string.Empty;

            nAgree = geomSegmentAgreeInfo.saAgreed;
            nStatus = geomSegmentStatus.ssNone;

            cNear = string.Empty;
            cNote = string.Empty;

            dError = 0;
        }

        /// <summary>
        /// Reads one row of a select procedure's result; the row must contain every column named
        /// below. Nullable columns go through NullConvertorMS, while nId is converted directly with
        /// Convert.ToInt32.
        /// </summary>
        public geomSegmentItem(SqlDataReader r)
        {
            nId = Convert.ToInt32(r["nId"]);
            nBeginPointId = NullConvertorMS.DBToInt(r["nBegPointId"]);
            nEndPointId = NullConvertorMS.DBToInt(r["nEndPointId"]);
            cBegNum = NullConvertorMS.ToString(r["cBegNumPoint"]);
            dBegX = NullConvertorMS.DBToDouble(r["nBegCorX"]);
            dBegY = NullConvertorMS.DBToDouble(r["nBegCorY"]);
            dBegError = NullConvertorMS.DBToDouble(r["nBegInaccuracy"]);
            nBegStatus = (geomPointStatus)NullConvertorMS.DBToInt(r["nBegStatus"]);
            // Deleted flags arrive as integers, and any value above 0 counts as deleted. The same
            // rule applies to nEndIsDel and bIsDel.
            bBegIsDel = NullConvertorMS.DBToInt(r["nBegIsDel"]) > 0;

            cEndNum = NullConvertorMS.ToString(r["cEndNumPoint"]);
            dEndX = NullConvertorMS.DBToDouble(r["nEndCorX"]);
            dEndY = NullConvertorMS.DBToDouble(r["nEndCorY"]);
            dEndError = NullConvertorMS.DBToDouble(r["nEndInaccuracy"]);
            nEndStatus =  (geomPointStatus)NullConvertorMS.DBToInt(r["nEndStatus"]);
            bEndIsDel = NullConvertorMS.DBToInt(r["nEndIsDel"]) > 0;

            dAngle = NullConvertorMS.DBToDouble(r["dAngle"]);
            dHzProlozh = NullConvertorMS.DBToDouble(r["dHzProlozh"]);
            dError = NullConvertorMS.DBToDouble(r["dError"]);

            nAgree = (geomSegmentAgreeInfo)NullConvertorMS.DBToInt(r["nAgree"]);
            nStatus = (geomSegmentStatus)NullConvertorMS.DBToInt(r["nStatus"]);
            cDescr = NullConvertorMS.ToString(r["cDescr"]);
            cNear = NullConvertorMS.ToString(r["cNear"]);
            cNote = NullConvertorMS.ToString(r["cNote"]);
            bIsDel = NullConvertorMS.DBToInt(r["bIsDel"]) > 0;
          }
        #endregion
        #region Статические
        /// <summary>
        /// Writes a new angle, length and error for one segment id on the connection the caller
        /// supplies. It does not touch any instance, so cached fields of loaded objects keep their
        /// old values.
        /// </summary>
        public static void UpdateDist(Int64 id, double a, double d, double e, SqlConnection newconnection)
        {
            SqlCommand command = newconnection.CreateCommand();
            command.CommandType = CommandType.StoredProcedure;
            command.CommandText = "geomSegmentUpdateDist";
            command.Parameters.Add("@p_nSegmentIdIn", SqlDbType.BigInt).Value = id;
            command.Parameters.Add("@p_nAngleIn", SqlDbType.Decimal).Value = a;
            command.Parameters.Add("@p_nHzProlozhIn", SqlDbType.Decimal).Value = d;
            command.Parameters.Add("@p_nInaccuracyIn", SqlDbType.Decimal).Value = e;
            command.ExecuteNonQuery();
        }

        /// <summary>
        /// Recomputes angle, length and error from each segment's cached end coordinates and
        /// errors, then writes them one by one on a single data connection. The in-memory segments
        /// are not updated. An exception stops the loop, leaving the earlier segments already
        /// written.
        /// </summary>
        public static void UpdateDistAll(geomSegmentItem[] allsegments)
        {
            SqlConnection cn = MSSQLConnections.GetConnectionDATA();
            foreach (geomSegmentItem seg in allsegments)
            {
                double ang, prolozh, err;
                // GetDistAngle returns distance before angle, while UpdateDist takes angle,
                // distance, error, which is why prolozh and ang change places between the two
                // calls.
                geomSegmentItem.GetDistAngle(seg.BegX, seg.BegY, seg.BegError, seg.EndX, seg.EndY, seg.EndError, out prolozh, out ang, out err);
                UpdateDist(seg.segId, ang, prolozh, err, cn);
            }
        }

        /// <summary>
        /// Returns the first segment whose point ids match p1 and p2 in either order. Returns null
        /// if none matches or segments is null. p1 and p2 must not be null.
        /// </summary>
        public static geomSegmentItem FindSegmentByIds(IEnumerable<geomSegmentItem> segments, geomPointItem p1, geomPointItem p2)
        {
            if (segments == null) 
                return null;
            
            foreach (geomSegmentItem seg in segments)
            {
                
                if ((p1.Id == seg.nBeginPointId && p2.Id == seg.nEndPointId) || (p1.Id == seg.nEndPointId && p2.Id == seg.nBeginPointId)) return seg;
            }
            return null;
        }

        /// <summary>
        /// Returns every segment that has p1 as either end, as an empty array when none match. A
        /// null sequence yields null, not an empty array.
        /// </summary>
        public static geomSegmentItem[] FindSegmentByIds(IEnumerable<geomSegmentItem> segments, geomPointItem p1)
        {
            if (segments == null)
                return null;

            var result = new List<geomSegmentItem>();

            foreach (geomSegmentItem seg in segments)
            {
                if (p1.Id == seg.nBeginPointId || p1.Id == seg.nEndPointId)
                    result.Add(seg);
            }
            return result.ToArray();
        }

        /// <summary>
        /// Same search as the id-based pair lookup but by coordinates, with the per-point
        /// comparison delegated to geomPointItem.EqualsXY. This also finds segments built from
        /// coordinates, whose point ids are 0.
        /// </summary>
        public static geomSegmentItem FindSegmentByCoords(IEnumerable<geomSegmentItem> segments, geomPointItem p1, geomPointItem p2)
        {
            if (segments == null)
                return null;

            foreach (geomSegmentItem seg in segments)
            {
                if ((p1.EqualsXY(seg.dBegX, seg.dBegY) && p2.EqualsXY(seg.dEndX, seg.dEndY)) ||
                    (p1.EqualsXY(seg.dEndX, seg.dEndY) && p2.EqualsXY(seg.dBegX, seg.dBegY)))
                    return seg;
            }
            return null;
        }

        #endregion
        /// <summary>
        /// Truncates nId to int, consistent with Equals comparing nId only. All segments with id 0
        /// share one hash and compare equal, so unsaved coordinate segments collapse to one entry
        /// in a HashSet or Dictionary.
        /// </summary>
        public override int GetHashCode()
        {
            return (int)nId;
        }
        public override bool Equals(object obj)
        {
            geomSegmentItem other = obj as geomSegmentItem;
            if (other == null) return false;
            return this.nId.Equals(other.nId);
        }
        /// <summary>
        /// Requires exact floating-point equality of both end points, in either direction.
        /// Math.Abs(d) == 0 holds only when d is 0, so no tolerance applies. sg must not be null.
        /// </summary>
        public bool EqualsXY(geomSegmentItem sg)
        {
            return
                (Math.Abs(this.dBegX - sg.dBegX) == 0 && Math.Abs(this.dBegY - sg.dBegY) == 0 && Math.Abs(this.dEndX - sg.dEndX) == 0 && Math.Abs(this.dEndY - sg.dEndY) == 0) ||
                (Math.Abs(this.dBegX - sg.dEndX) == 0 && Math.Abs(this.dBegY - sg.dEndY) == 0 && Math.Abs(this.dEndX - sg.dBegX) == 0 && Math.Abs(this.dEndY - sg.dBegY) == 0);
        }
        /// <summary>
        /// Applies the same exact geometric match as EqualsXY. It then looks up a contour for each
        /// segment's begin point and returns true only when both contours are found and share the
        /// same cnTypeContour.
        /// </summary>
        public bool EqualsOksXY(geomSegmentItem sg)
        {
            bool a = true;
            bool f = (Math.Abs(this.dBegX - sg.dBegX) == 0 && Math.Abs(this.dBegY - sg.dBegY) == 0 && Math.Abs(this.dEndX - sg.dEndX) == 0 && Math.Abs(this.dEndY - sg.dEndY) == 0) ||
                (Math.Abs(this.dBegX - sg.dEndX) == 0 && Math.Abs(this.dBegY - sg.dEndY) == 0 && Math.Abs(this.dEndX - sg.dBegX) == 0 && Math.Abs(this.dEndY - sg.dBegY) == 0);
            // The contour lookups run only after a geometric match, so pairs that do not match
            // cost no extra calls.
            if (f)
            {
                a = false;
                geomContourItem contour1 = geomContourItem.GetContourByPoint(sg.segBegPointId, "");
                geomContourItem contour2 = geomContourItem.GetContourByPoint(this.segBegPointId, "");
                // If either lookup returns null, a stays false and the coinciding segments are
                // treated as different.
                if (contour2 != null && contour1 != null)
                {
                    a = (contour1.cnTypeContour == contour2.cnTypeContour);
                }
            }

            return f && a;
        }
        /// <summary>
        /// Gets the dist angle.
        /// </summary>
        /// <param name="x1">The x1.</param>
        /// <param name="y1">The y1.</param>
        /// <param name="e1">The e1.</param>
        /// <param name="x2">The x2.</param>
        /// <param name="y2">The y2.</param>
        /// <param name="e2">The e2.</param>
        /// <param name="dist">The dist.</param>
        /// <param name="angle">The angle.</param>
        /// <param name="error">The error.</param>
        public static void GetDistAngle(double x1, double y1, double e1, double x2, double y2, double e2, out double dist, out double angle, out double error)
        {
            // Example: (0,0) to (1,-1) gives dx = 1, dy = -1, dist = √2 and θ = asin(1/√2) = π/4;
            // since dy < 0 the angle becomes 3π/4.
            double a = x2 - x1;
            double b = y2 - y1;
            dist = Math.Sqrt(a * a + b * b);
            // Coincident points, with dist at or below Double.Epsilon, skip the division and get
            // angle 0.
            if (dist > Double.Epsilon)
            {
                angle = Math.Asin(Math.Abs(a) / dist);

                // Asin only yields the first quadrant, so the signs of dx and dy pick the
                // quadrant: dx ≥ 0 and dy < 0 gives π - θ, dx < 0 and dy < 0 gives π + θ, and dx <
                // 0 and dy ≥ 0 gives 2π - θ (so dx = 0, dy > 0 gives 0, not 2π).
                if (a >= 0)
                {
                    if (b < 0)
                        angle = Math.PI - angle;
                }
                else
                {
                    if (b < 0)
                        angle = angle + Math.PI;
                    else
                        angle = (Math.PI * 2d) - angle;
                }
            }
            else
                angle = 0;

            // Error is 0 when either point error is exactly 0; otherwise it is twice the larger
            // one, e.g. 0.1 and 0.2 give 0.4.
            error = 0;
            if (e1 != 0 & e2 != 0)
                error = Math.Max(e1, e2)*2;
        }
        /// <summary>
        /// Gets the degrees.
        /// </summary>
        /// <param name="rad">The rad.</param>
        /// <returns></returns>
        public static string GetDegrees(double rad)
        {
            // Splits radians into whole degrees, whole minutes and a seconds remainder. For
            // example, 1 rad = 57.29578°, giving 57, then 0.29578·60 = 17.747 → 17, then 0.747·60
            // = 44.8. The result prints as "57°17,45'" because the "0" format rounds the seconds
            // instead of truncating them.
            double degr1 = rad * 180/Math.PI;
            double degr2 = Math.Truncate(degr1);
            double degr3 = (degr1 - degr2) * 60;
            double degr4 = Math.Truncate(degr3);
            double degr5 = (degr3 - degr4)*60;
            double degr6 = Math.Truncate(degr5);
            return degr2.ToString("0") + "°" + degr4.ToString("0") + "," + degr5.ToString("0") + "'";
        }

        #region DDA (Distance, Direction, Angle/ Расстояние, Румб, Угол
        /// <summary>
        /// Gets the DD a_XY.
        /// </summary>
        /// <param name="x1">The x1.</param>
        /// <param name="y1">The y1.</param>
        /// <param name="x2">The x2.</param>
        /// <param name="y2">The y2.</param>
        /// <param name="dist">The dist.</param>
        /// <param name="angle">The angle.</param>
        public static void GetDDAXY(double x1, double y1, double x2, double y2, out double dist, out double angle)
        {
            // Same distance and direction as GetDistAngle, without the error. Because the test
            // below is a > 0, dx = 0 falls into the else branch: a segment straight along +Y gives
            // 2π instead of 0, and one straight along -Y still gives π.
            double a = x2 - x1;
            double b = y2 - y1;
            dist = Math.Sqrt(a * a + b * b);
            if (dist > Double.Epsilon)
            {
                angle = Math.Asin(Math.Abs(a) / dist);

                if (a > 0)
                {
                    if (b < 0)
                        angle = Math.PI - angle;
                }
                else
                {
                    if (b < 0)
                        angle = angle + Math.PI;
                    else
                        angle = (Math.PI * 2d) - angle;
                }
            }
            else
                angle = 0;
        }
        /// <summary>
        /// Gets the XA_DD.
        /// </summary>
        /// <param name="x1">The x1.</param>
        /// <param name="y1">The y1.</param>
        /// <param name="x2">The x2.</param>
        /// <param name="y2">The y2.</param>
        /// <param name="dist">The dist.</param>
        /// <param name="angle">The angle.</param>
        public static void GetXYDDA(double x1, double y1, out double x2, out double y2, double dist, double angle)
        {
            // Inverse of GetDDAXY for the direction measured from +Y toward +X. For example, from
            // (0,0) with dist 5 and angle π/2 the result is about (5, 0).
            x2 = x1 + dist * Math.Sin(angle);
            y2 = y1 + dist * Math.Cos(angle);
        }
        #endregion
        #region DHA (Distance, Horizontal, Angle/ Расстояние, Горизонталь, Угол
        /// <summary>
        /// Gets the DH a_XY.
        /// </summary>
        /// <param name="x1">The x1.</param>
        /// <param name="y1">The y1.</param>
        /// <param name="x2">The x2.</param>
        /// <param name="y2">The y2.</param>
        /// <param name="x3">The x3.</param>
        /// <param name="y3">The y3.</param>
        /// <param name="hangle">The hangle.</param>
        /// <param name="dist">The dist.</param>
        public static void GetDHAXY(double x1, double y1, double x2, double y2, double x3, double y3, out double hangle, out double dist)
        {
            // These are the vectors from the vertex (x2,y2) to (x1,y1) and to (x3,y3); dist is the
            // length of the second one.
            double a1 = x1 - x2;
            double b1 = y1 - y2;
            double a2 = x3 - x2;
            double b2 = y3 - y2;
            dist = Math.Sqrt(a2 * a2 + b2 * b2);
            double cross = Math.Sqrt(a1 * a1 + b1 * b1) * dist;
            // Both vectors must have non-zero length. If either end point coincides with the
            // vertex, angle and distance are both returned as 0.
            if (cross > Double.Epsilon)
            {
                hangle = Math.Acos((a1 * a2 + b1 * b2)/cross);
                // Acos alone gives 0..π, so a negative cross product, meaning a clockwise turn
                // from the first vector to the second, maps the angle into π..2π. For example, a
                // first vector (1,0) with second (0,1) gives π/2, and with (0,-1) gives 3π/2.
                if (a1 * b2 - b1 * a2 < 0)
                    hangle = 2 * Math.PI - hangle;
            }
            else
            {
                hangle = 0;
                dist = 0;
            }
        }
        /// <summary>
        /// Gets the X y_DH a.
        /// </summary>
        /// <param name="x1">The x1.</param>
        /// <param name="y1">The y1.</param>
        /// <param name="x2">The x2.</param>
        /// <param name="y2">The y2.</param>
        /// <param name="x3">The x3.</param>
        /// <param name="y3">The y3.</param>
        /// <param name="hangle">The hangle.</param>
        /// <param name="dist">The dist.</param>
        public static void GetXYDHA(double x1, double y1, double x2, double y2, out double x3, out double y3, double hangle, double dist)
        {
            double X, Y;
            // X receives the angle that GetDHAXY measures at (x2, y2) between (x1, y1) and the
            // point one unit along +X from the vertex. The distance written into Y is not used after this call.
            GetDHAXY(x1, y1, x2, y2, x2 + 1, y2, out X, out Y);
            // The offset is first laid out with hangle measured from +X. It is then rotated by -X
            // so that hangle is measured counter-clockwise from the direction vertex → (x1,y1)
            // instead.
            double deltaX1 = dist * Math.Cos(hangle);
            double deltaY1 = dist * Math.Sin(hangle);
            X = -X;
            // Example: with (x1,y1) directly above the vertex, GetDHAXY gives 3π/2 before
            // negation. With hangle 0 the point lands dist above the vertex, and with hangle π/2
            // it lands dist to the left, matching what GetDHAXY would measure back.
            x3 = x2 + Math.Cos(X) * deltaX1 - Math.Sin(X) * deltaY1;
            y3 = y2 + Math.Sin(X) * deltaX1 + Math.Cos(X) * deltaY1;
        }
        #endregion

        /// <summary>
        /// Rewrites the whole row via geomSegmentUpdate, recomputing angle and length from the two
        /// point items, then refreshes every cached field including the end-point copies. Returns
        /// true, or throws if the update fails. Point ids go through the same Convert.ToInt32
        /// narrowing as in the constructor.
        /// </summary>
        public bool Alter(geomPointItem mpBeg, geomPointItem mpEnd, geomSegmentAgreeInfo agree, geomSegmentStatus status, double error, string descr, string near, string note, bool isdel)
        {
            if (mpBeg == null || mpEnd == null) throw new ArgumentNullException("Начальная и конечная точка границы должны быть заданы");
            double a, prolozh, err;
            GetDistAngle(mpBeg.pntX, mpBeg.pntY, mpBeg.pntError, mpEnd.pntX, mpEnd.pntY, mpEnd.pntError, out prolozh, out a, out err);
            // Same double.MinValue sentinel as the constructor: the derived error replaces it, and
            // any other value is kept.
            err = error == double.MinValue ? err : error;
            SqlConnection cn = MSSQLConnections.GetConnectionDATA();
            SqlCommand command = cn.CreateCommand();
            command.CommandType = CommandType.StoredProcedure;
            command.CommandText = "geomSegmentUpdate";
            command.Parameters.Add("@nBeginPointId", SqlDbType.BigInt).Value = Convert.ToInt32(mpBeg.Id);
            command.Parameters.Add("@nEndPointId", SqlDbType.BigInt).Value = Convert.ToInt32(mpEnd.Id);
            command.Parameters.Add("@dAngle", SqlDbType.Decimal).Value = NullConvertorMS.DoubleToDB(a);
            command.Parameters.Add("@dHzProlozh", SqlDbType.Decimal).Value = NullConvertorMS.DoubleToDB(prolozh);
            command.Parameters.Add("@cDescr", SqlDbType.NVarChar).Value = descr;
            command.Parameters.Add("@nAgree", SqlDbType.Int).Value = (int)agree;
            command.Parameters.Add("@nStatus", SqlDbType.Int).Value = (int)status;
            command.Parameters.Add("@cNear", SqlDbType.NVarChar).Value = near;
            command.Parameters.Add("@cNote", SqlDbType.NVarChar).Value = note;
            command.Parameters.Add("@dError", SqlDbType.Decimal).Value = err;
            command.Parameters.Add("@bIsDel", SqlDbType.Int).Value = isdel ? 1 : 0;
            // @NID is an input here, naming the row to update, so nId must come from a saved row.
            command.Parameters.Add("@NID", SqlDbType.BigInt).Value = nId;
            command.ExecuteNonQuery();
            nBeginPointId = mpBeg.Id;
            nEndPointId = mpEnd.Id;

            cBegNum = mpBeg.pntNum;
            dBegX = mpBeg.pntX;
            dBegY = mpBeg.pntY;
            dBegError = mpBeg.pntError;
            nBegStatus = mpBeg.pntStatus;
            bBegIsDel = mpBeg.pntIsDel;

            cEndNum = mpEnd.pntNum;
            dEndX = mpEnd.pntX;
            dEndY = mpEnd.pntY;
            dEndError = mpEnd.pntError;
            nEndStatus = mpEnd.pntStatus;
            bEndIsDel = mpEnd.pntIsDel;

            dAngle = a;
            dHzProlozh = prolozh;
            dError = err;
            nAgree = agree;
            nStatus = status;
            cDescr = descr;
            cNear = near;
            cNote = note;
            bIsDel = isdel;
            return true;
        }

        /// <summary>
        /// Partial update: agree &lt; 0 keeps the current agreement and a null isdel keeps the
        /// current deleted flag. Geometry, point ids and status are resent from the cached fields.
        /// </summary>
        public bool Alter(int agree, string descr, string near, string note, bool? isdel,  double error, bool closecon)
        {
            geomSegmentAgreeInfo d;
            if (agree < 0) d = nAgree;
            else d = (geomSegmentAgreeInfo)agree;
            // Each field and its argument are passed by reference to NullConvertorMS. Whatever the
            // argument holds afterwards is what gets written, and it is then stored back into the
            // field.
            NullConvertorMS.SwapString(ref cDescr, ref descr);
            NullConvertorMS.SwapString(ref cNear, ref near);
            NullConvertorMS.SwapString(ref cNote, ref note);
            NullConvertorMS.SwapDouble(ref dError, ref error);
            bool b = isdel ?? bIsDel;
            SqlConnection cn = MSSQLConnections.GetConnectionDATA();
            SqlCommand command = cn.CreateCommand();
            command.CommandType = CommandType.StoredProcedure;
            command.CommandText = "geomSegmentUpdate";
            command.Parameters.Add("@nBeginPointId", SqlDbType.BigInt).Value = nBeginPointId;
            command.Parameters.Add("@nEndPointId", SqlDbType.BigInt).Value = nEndPointId;
            command.Parameters.Add("@dAngle", SqlDbType.Decimal).Value = dAngle;
            command.Parameters.Add("@dHzProlozh", SqlDbType.Decimal).Value = dHzProlozh;
            command.Parameters.Add("@cDescr", SqlDbType.NVarChar).Value = descr;
            command.Parameters.Add("@nAgree", SqlDbType.Int).Value = (int)d;
            command.Parameters.Add("@nStatus", SqlDbType.Int).Value = (int)nStatus;
            command.Parameters.Add("@cNear", SqlDbType.NVarChar).Value = near;
            command.Parameters.Add("@cNote", SqlDbType.NVarChar).Value = note;
            command.Parameters.Add("@dError", SqlDbType.Decimal).Value = error;
            command.Parameters.Add("@bIsDel", SqlDbType.Int).Value = b ? 1 : 0;
            command.Parameters.Add("@NID", SqlDbType.BigInt).Value = nId;
            command.ExecuteNonQuery();
            nAgree = d;
            cDescr = descr;
            cNear = near;
            cNote = note;
            bIsDel = b;
            dError = error;
            return true;
        }

        public bool Alter(geomSegmentStatus status, geomSegmentAgreeInfo agree, string descr, string near, string note, bool isdel, bool closecon)
        {
            SqlConnection cn = MSSQLConnections.GetConnectionDATA();
            SqlCommand command = cn.CreateCommand();
            command.CommandType = CommandType.StoredProcedure;
            command.CommandText = "geomSegmentUpdate";
            command.Parameters.Add("@nBeginPointId", SqlDbType.BigInt).Value = nBeginPointId;
            command.Parameters.Add("@nEndPointId", SqlDbType.BigInt).Value = nEndPointId;
            command.Parameters.Add("@dAngle", SqlDbType.Decimal).Value = dAngle;
            command.Parameters.Add("@dHzProlozh", SqlDbType.Decimal).Value = dHzProlozh;
            command.Parameters.Add("@cDescr", SqlDbType.NVarChar).Value = descr;
            command.Parameters.Add("@nAgree", SqlDbType.Int).Value = (int)agree;
            command.Parameters.Add("@nStatus", SqlDbType.Int).Value = (int)status;
            command.Parameters.Add("@cNear", SqlDbType.NVarChar).Value = near;
            command.Parameters.Add("@cNote", SqlDbType.NVarChar).Value = note;
            // The error and geometry are resent from the cached fields, so this overload leaves
            // them as they are.
            command.Parameters.Add("@dError", SqlDbType.Decimal).Value = dError;
            command.Parameters.Add("@bIsDel", SqlDbType.Int).Value = isdel ? 1 : 0;
            command.Parameters.Add("@NID", SqlDbType.BigInt).Value = nId;
            command.ExecuteNonQuery();
            nStatus = status;
            nAgree = agree;
            cDescr = descr;
            cNear = near;
            cNote = note;
            bIsDel = isdel;
            return true;
        }

        /// <summary>
        /// Changes only the deleted flag by resending the current agreement, texts and error.
        /// Whether (int)nAgree is negative or not, the agreement resolves back to nAgree.
        /// </summary>
        public bool Alter(bool isdel, bool closecon)
        {
            return this.Alter((int) nAgree, cDescr, cNear, cNote, isdel, dError, closecon);
        }

        /// <summary>
        /// Updates only the status column via geomSegmentUpdateStatus, then the cached status.
        /// </summary>
        public bool Alter(geomSegmentStatus status, bool closecon)
        {
            SqlConnection cn = MSSQLConnections.GetConnectionDATA();
            SqlCommand command = cn.CreateCommand();
            command.CommandType = CommandType.StoredProcedure;
            command.CommandText = "geomSegmentUpdateStatus";
            command.Parameters.Add("@nStatus", SqlDbType.Int).Value = (int)status;
            command.Parameters.Add("@NID", SqlDbType.BigInt).Value = nId;
            command.ExecuteNonQuery();
            nStatus = status;
            return true;
        }

        /// <summary>
        /// Deletes the row by nId. The instance itself is left as it was, including bIsDel.
        /// </summary>
        public bool Del(bool closecon)
        {
            SqlConnection cn = MSSQLConnections.GetConnectionDATA();
            SqlCommand command = cn.CreateCommand();
            command.CommandType = CommandType.StoredProcedure;
            command.CommandText = "geomSegmentDelete";
            command.Parameters.Add("@NID", SqlDbType.BigInt).Value = nId;
            command.ExecuteNonQuery();
            return true;            
        }

        #region ListSelect
        /// <summary>
        /// Non-circle contours load their stored segments. Circle contours are approximated
        /// instead, and the result has no database rows behind it.
        /// </summary>
        public static geomSegmentItem[] GetContourSegments(Int64 nContourId, geomContourVid contourVid)
        {
            if (contourVid != geomContourVid.ctCircle)
            {
                return GetContourSegments(nContourId, true);
            }
            geomPointItem[] points = geomPointItem.GetContourPoints(nContourId);
            var segments = new List<geomSegmentItem>();
            foreach (geomPointItem geomPointItem in points)
            {
                // Each contour point is treated as a circle centre with its own radius and
                // contributes 12 chords, so n points yield 12n segments.
                double radius = geomPointItem.pntRadius;
                double x0 = geomPointItem.pntX;
                double y0 = geomPointItem.pntY;
                //адаптация к макету.. это рисуем ломаную по 12-ти точкам окружности.
                for (int i = 0; i < 12; i++)
                {
                    // Chord i runs from 30·i° to 30·i+30°, measured from +X. For example, centre
                    // (0,0) and radius 10 give a first chord from (10,0) to about (8.66,5).
                    double x11 = x0 + radius * Math.Cos(30 * i * Math.PI / 180);
                    double y11 = y0 + radius * Math.Sin(30 * i * Math.PI / 180);
                    double x12 = x0 + radius * Math.Cos((30 * i + 30) * Math.PI / 180);
                    double y12 = y0 + radius * Math.Sin((30 * i + 30) * Math.PI / 180);

                    // The coordinate constructor gives these segments id 0, so they all compare
                    // equal under Equals.
                    geomSegmentItem segment = new geomSegmentItem(x11, y11, x12, y12, geomPointItem.pntStatus);
                    segments.Add(segment);
                }
            }
            return segments.ToArray();
        }

        /// <summary>
        /// Loads all segments of a contour, turning each result row into one instance through the
        /// reader constructor.
        /// </summary>
        public static geomSegmentItem[] GetContourSegments(Int64 nId, bool closecon)
        {
            List<geomSegmentItem> list = new List<geomSegmentItem>();
            SqlConnection cn = MSSQLConnections.GetConnectionDATA();
            SqlCommand command = cn.CreateCommand();
            command.CommandType = CommandType.StoredProcedure;
            command.CommandText = "geomSegmentSelectByContour";
            command.Parameters.Add("@nContourID", SqlDbType.BigInt).Value = nId;
            // The command timeout is raised to 300 seconds for this query only.
            command.CommandTimeout = 300;
            SqlDataReader r = command.ExecuteReader();
            while (r.Read())
            {
                list.Add(new geomSegmentItem(r));
            }
            r.Close();
            return list.ToArray();
        }

        public static geomSegmentItem[] GetParcelSegments(Int64 nId, bool closecon)
        {
            List<geomSegmentItem> list = new List<geomSegmentItem>();
            SqlConnection cn = MSSQLConnections.GetConnectionDATA();
            SqlCommand command = cn.CreateCommand();
            command.CommandType = CommandType.StoredProcedure;
            command.CommandText = "geomSegmentSelectByObject";
            command.Parameters.Add("@nObjectID", SqlDbType.BigInt).Value = nId;
            command.Parameters.Add("@poTypeObject", SqlDbType.Int).Value = 3;
            SqlDataReader r = command.ExecuteReader();
            while (r.Read())
            {
                list.Add(new geomSegmentItem(r));
            }
            r.Close();
            return list.ToArray();
        }

        public static geomSegmentItem[] GetObjectSegments(Int64 nId, bool closecon)
        {
            List<geomSegmentItem> list = new List<geomSegmentItem>();
            SqlConnection cn = MSSQLConnections.GetConnectionDATA();
            SqlCommand command = cn.CreateCommand();
            command.CommandType = CommandType.StoredProcedure;
            command.CommandText = "geomSegmentSelectByObject";
            command.Parameters.Add("@nObjectID", SqlDbType.BigInt).Value = nId;
            command.Parameters.Add("@poTypeObject", SqlDbType.Int).Value = 1;
            SqlDataReader r = command.ExecuteReader();
            while (r.Read())
            {
                list.Add(new geomSegmentItem(r));
            }
            r.Close();
            return list.ToArray();
        }

        public static geomSegmentItem[] GetObjectPartSegments(Int64 nId, bool closecon)
        {
            List<geomSegmentItem> list = new List<geomSegmentItem>();
            SqlConnection cn = MSSQLConnections.GetConnectionDATA();
            SqlCommand command = cn.CreateCommand();
            command.CommandType = CommandType.StoredProcedure;
            command.CommandText = "geomSegmentSelectByObject";
            command.Parameters.Add("@nObjectID", SqlDbType.BigInt).Value = nId;
            command.Parameters.Add("@poTypeObject", SqlDbType.Int).Value = 2;
            SqlDataReader r = command.ExecuteReader();
            while (r.Read())
            {
                list.Add(new geomSegmentItem(r));
            }
            r.Close();
            return list.ToArray();
        }

        /// <summary>
        /// Loads the segments selected by a point id through geomSegmentSelectPoint.
        /// </summary>
        public static geomSegmentItem[] GetSegmentPoint(Int64 nId, bool closecon)
        {
            List<geomSegmentItem> list = new List<geomSegmentItem>();
            SqlConnection cn = MSSQLConnections.GetConnectionDATA();
            SqlCommand command = cn.CreateCommand();
            command.CommandType = CommandType.StoredProcedure;
            command.CommandText = "geomSegmentSelectPoint";
            command.Parameters.Add("@nPointId", SqlDbType.BigInt).Value = nId;
            SqlDataReader r = command.ExecuteReader();
            while (r.Read())
            {
                list.Add(new geomSegmentItem(r));
            }
            r.Close();
            return list.ToArray();
        }

        /// <summary>
        /// Deletes by the two point ids without touching any instance; p1 and p2 must not be null.
        /// </summary>
        public static bool Del(geomPointItem p1, geomPointItem p2, bool closecon)
        {
            SqlConnection cn = MSSQLConnections.GetConnectionDATA();
            SqlCommand command = cn.CreateCommand();
            command.CommandType = CommandType.StoredProcedure;
            command.CommandText = "geomSegmentDeleteByPoints";
            command.Parameters.Add("@nPoint1Id", SqlDbType.BigInt).Value = p1.Id;
            command.Parameters.Add("@nPoint2Id", SqlDbType.BigInt).Value = p2.Id;
            command.ExecuteNonQuery();
            return true;
        }
        /// <summary>
        /// For each project object, appends its own segments and then those of each of its parts.
        /// No de-duplication is done, so a segment returned by several queries appears several
        /// times.
        /// </summary>
        public static geomSegmentItem[] GetProjectSegments(ALLProjectInfoItem nProject, bool closecon)
        {
            List<geomSegmentItem> list = new List<geomSegmentItem>();
            ALLObjectInfoItem[] objects = nProject.GetObjectList(true);
            foreach (ALLObjectInfoItem item in objects)
            {
                list.AddRange(GetObjectSegments(item.Id, true));
                ALLObjPartInfoItem[] listp = item.GetPartList();
                foreach (ALLObjPartInfoItem itemp in listp)
                    list.AddRange(GetObjectPartSegments(itemp.Id, true));
            }
            return list.ToArray();
        }
        #endregion
        #region Свойства

        public long segId
        {
            get { return nId; }
        }
        public long segBegPointId
        {
            get { return nBeginPointId; }
        }
        public long segEndPointId
        {
            get { return nEndPointId; }
        }

        public string BegNum
        {
            get {
                // Status is tested as a flag: when mpsExist is not set the number gets the "н"
                // prefix, e.g. "12" becomes "н12".
                if ((nBegStatus & geomPointStatus.mpsExist) == geomPointStatus.mpsExist) return cBegNum;
                else return "н" + cBegNum; }
        }

        /// <summary>
        /// Same rule as BegNum plus a trailing "У". BegNumKKR_OKS appends "О" instead, and
        /// BegNumOKS never decorates the number.
        /// </summary>
        public string BegNumKKR_ZU
        {
            get
            {
                if ((nBegStatus & geomPointStatus.mpsExist) == geomPointStatus.mpsExist) return cBegNum;
                else return "н" + cBegNum + "У";
            }
        }
        public string BegNumKKR_OKS
        {
            get
            {
                if ((nBegStatus & geomPointStatus.mpsExist) == geomPointStatus.mpsExist) return cBegNum;
                else return "н" + cBegNum +"О";
            }
        }
        public string BegNumOKS
        {
            get { return cBegNum; }
        }

        public double BegX
        {
            get { return dBegX; }
        }

        public double BegY
        {
            get { return dBegY; }
        }

        public double BegError
        {
            get { return dBegError; }
        }

        public geomPointStatus BegStatus
        {
            get { return nBegStatus; }
        }

        public bool BegIsDel
        {
            get { return bBegIsDel; }
        }

        /// <summary>
        /// Mirrors BegNum for the end point; EndNumKKR_ZU and EndNumKKR_OKS add the same suffixes
        /// as their begin-point counterparts.
        /// </summary>
        public string EndNum
        {
            get
            {
                if ((nEndStatus & geomPointStatus.mpsExist) == geomPointStatus.mpsExist) return cEndNum;
                else return "н" + cEndNum;
            }
        }
        public string EndNumKKR_ZU
        {
            get
            {
                if ((nEndStatus & geomPointStatus.mpsExist) == geomPointStatus.mpsExist) return cEndNum;
                else return "н" + cEndNum + "У";
            }
        }
        public string EndNumKKR_OKS
        {
            get
            {
                if ((nEndStatus & geomPointStatus.mpsExist) == geomPointStatus.mpsExist) return cEndNum;
                else return "н" + cEndNum + "О";
            }
        }
        public string EndNumOKS
        {
            get { return cEndNum; }
        }

        public double EndX
        {
            get { return dEndX; }
        }

        public double EndY
        {
            get { return dEndY; }
        }

        public double EndError
        {
            get { return dEndError; }
        }

        public geomPointStatus EndStatus
        {
            get { return nEndStatus; }
        }

        public bool EndIsDel
        {
            get { return bEndIsDel; }
        }


        public double segAngle
        {
            get { return dAngle; }
        }
        public double segHzProlozh
        {
            get { return dHzProlozh; }
        }

        public string segDescr
        {
            get { return cDescr; }
        }
        public geomSegmentAgreeInfo segAgree
        {
            get { return nAgree; }
        }
        /// <summary>
        /// The setter changes only the cached status; Alter(geomSegmentStatus, bool) is what writes
        /// it to the database.
        /// </summary>
        public geomSegmentStatus segStatus
        {
            get { return nStatus; }
            set { nStatus = value; }
        }
        public string segNear
        {
            get { return cNear; }
        }
        public string segNote
        {
            get { return cNote; }
        }
        public double segError
        {
            get { return dError; }
        }

        public bool segIsDel
        {
            get { return bIsDel; }
        }

        /// <summary>
        /// Calls ALLSmegZUInfoItem.GetList on every read and joins one "smegKn - OwnerName" line
        /// per item with newlines. The result is empty when there are no items. segId is narrowed
        /// with Convert.ToInt32.
        /// </summary>
        public string SmegZu 
        {
            get
            {
                string res = string.Empty;
                ALLSmegZUInfoItem[] smes = ALLSmegZUInfoItem.GetList(null, Convert.ToInt32(segId), ALLSmegZUParentType.ctSegment);
                foreach (ALLSmegZUInfoItem item in smes)
                {
                    res += (res == string.Empty ? string.Empty : Environment.NewLine) + item.smegKn + " - " + item.OwnerName;
                }
                return res;
            }
        }
        public string SmegZuKN
        {
            get
            {
                string res = string.Empty;
                return res;
            }
        }
        /// <summary>
        /// Only saNone and saAgreed have text; any other value gives an empty string.
        /// </summary>
        public string AgreeString
        {
            get
            {
                switch (nAgree)
                {
                    case geomSegmentAgreeInfo.saNone:
                        return "Не согласована";
                    case geomSegmentAgreeInfo.saAgreed:
                        return "Согласована";
                    default:
                        return string.Empty;
                }
            }
        }
        public string AgreeStringKpt
        {
            get
            {
                switch (nAgree)
                {
                    case geomSegmentAgreeInfo.saNone:
                        return "Спорное";
                    case geomSegmentAgreeInfo.saAgreed:
                        return "Согласовано";
                    default:
                        return string.Empty;
                }
            }
        }
        /// <summary>
        /// Unlike AgreeStringKpt, any value other than saNone yields "согласовано" rather than an
        /// empty string.
        /// </summary>
        public string AgreeKpt(string p1, string p2)
        {
            if (nAgree == geomSegmentAgreeInfo.saNone)
            {
                return "спорное";
            }
            else
                return "согласовано";
        }
        #endregion
        /// <summary>
        /// No member of this class sets or reads these public fields; callers own their values.
        /// </summary>
        public bool CZU;
        public bool ISX;
        public bool Enough;
        public int Order;
        
    }
}
