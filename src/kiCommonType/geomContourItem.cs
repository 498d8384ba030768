/*
 * Represents one contour of an object and keeps it in step with the database through stored
 * procedures. The long constructor inserts a row and takes its new id, Alter updates it, Del
 * removes it, and the static Get methods rebuild instances from reader rows through the reader
 * constructor. Zone, coordinate system and formula travel as one '|'-joined string that the cn
 * getters split apart again. Geometry is read lazily: FillContours turns stored points into rings
 * cached in poEasyContours, which CalcSquare and its helpers sum by contour kind, while the number
 * views format the record number with the parent, treating '-' as no number.
 */
using System;
using System.Collections.Generic;
using aldeLia;

namespace kiCommonType
{
    /// <summary>
    /// Контур объекта для передачи на сервер.
    /// </summary>
    public class geomContourItem : ALLBaseInfoItem
    {
        bool poNew;
        long nObjectId;
        string poNumberRecord;
        double poArea;
        double poInaccuracy;
        geomContourTypeObject poTypeObject;
        geomContourType poTypeContour;
        geomContourVid poVidContour;

        /// <summary>
        /// Holds rings built from the stored points. It stays null until FillContours or
        /// FillEndPointContours runs, and the Calc methods fill it on first use.
        /// </summary>
        List<geomEasyContour> poEasyContours;
        /// <summary>
        /// Parent number used by the number views. Only the reader constructor sets it, so an
        /// instance made by the inserting constructor keeps it null.
        /// </summary>
        string poParent;

        /// <summary>
        /// Zone, coordinate system and formula joined as 'zone|system|formula', the same string
        /// sent to and read from the poNumZone column. The cn getters split it on '|', so a part
        /// that itself contains '|' shifts the later parts.
        /// </summary>
        string poNumZoneSystemCoord;

		public override bool CanEdit()
		{
			return true;
		}

		public override string ToString()
		{
			return cnNumberRecord;
		}

		public bool isNewContour = false;
		public bool isChgContour = false;
		public bool isDltContour = false;

		public geomContourItem(bool poNew, long nObjectId, string poNumberRecord, double poArea, double poInaccuracy, geomContourTypeObject poTypeObject,
			geomContourType poTypeContour, geomContourVid poVidContour, string poNumZone, string poSystemCoord, string poFormula)
        {
			var conn = MSSQLConnections.GetConnectionDATA();
			var cmd = conn.CreateCommand();
			cmd.CommandType = System.Data.CommandType.StoredProcedure;
			cmd.CommandText = "zudContourAdd";
			// Convert.ToInt32 narrows the long id to 32 bits before it goes into a BigInt
			// parameter, so an id outside the int range raises an OverflowException here.
			cmd.Parameters.Add("@NOBJECTID", System.Data.SqlDbType.BigInt).Value = Convert.ToInt32(nObjectId);
			cmd.Parameters.Add("@poNew", System.Data.SqlDbType.Int).Value = (poNew ? 1 : 0);
			cmd.Parameters.Add("@poNumberRecord", System.Data.SqlDbType.NVarChar).Value = poNumberRecord;
			cmd.Parameters.Add("@poArea", System.Data.SqlDbType.Decimal).Value = NullConvertorMS.DoubleToDB(poArea);
			cmd.Parameters.Add("@poInaccuracy", System.Data.SqlDbType.Decimal).Value = NullConvertorMS.DoubleToDB(poInaccuracy);
			cmd.Parameters.Add("@poTypeObject", System.Data.SqlDbType.Int).Value = (int)poTypeObject;
			cmd.Parameters.Add("@poTypeContour", System.Data.SqlDbType.Int).Value = (int)poTypeContour;
			cmd.Parameters.Add("@poVidContour", System.Data.SqlDbType.Int).Value = (int)poVidContour;
			// For zone 'Z', system 'S' and formula 'F' the value is 'Z|S|F'. Empty parts still
			// keep their separators, as in 'Z||'.
			cmd.Parameters.Add("@poNumZone", System.Data.SqlDbType.NVarChar).Value = poNumZone + "|" + poSystemCoord + "|" + poFormula;
			cmd.Parameters.Add("@NID", System.Data.SqlDbType.BigInt).Direction = System.Data.ParameterDirection.Output;
			cmd.ExecuteNonQuery();
			// The output value becomes the contour's id, which Alter, Del, DelPoints and the point
			// queries all use later.
			this.nId = Convert.ToInt32(cmd.Parameters["@NID"].Value);

			this.poNumberRecord = poNumberRecord;
			this.poArea = poArea;
			this.poInaccuracy = poInaccuracy;
			this.nObjectId = nObjectId;
			this.poTypeObject = poTypeObject;
			this.poVidContour = poVidContour;
			this.poTypeContour = poTypeContour;
			this.poNew = poNew;

			this.poNumZoneSystemCoord = poNumZone + "|" + poSystemCoord + "|" + poFormula;
        }

        /// <summary>
        /// Builds an instance from the current reader row without any database call. The reader
        /// must be positioned on a row that carries every column named here, and the poNumZone
        /// column holds the packed zone string.
        /// </summary>
        public geomContourItem(System.Data.SqlClient.SqlDataReader r, string _parent)
		{
			this.nId = Convert.ToInt32(r["nId"]);
			this.poNumberRecord = NullConvertorMS.ToString(r["poNumberRecord"]);
			this.poNumZoneSystemCoord = NullConvertorMS.ToString(r["poNumZone"]);
			this.poArea = NullConvertorMS.DBToDouble(r["poArea"]);
			this.poInaccuracy = NullConvertorMS.DBToDouble(r["poInaccuracy"]);
            this.nObjectId = NullConvertorMS.DBToInt(r["nObjectId"]);
            this.poTypeObject = (geomContourTypeObject)NullConvertorMS.DBToInt(r["poTypeObject"]);
            this.poVidContour = (geomContourVid)NullConvertorMS.DBToInt(r["poVidContour"]);
            this.poTypeContour = (geomContourType)NullConvertorMS.DBToInt(r["poTypeContour"]);
            this.poNew = NullConvertorMS.DBToBoolean(r["poNew"]);

			this.poParent = _parent;
		}

        public string GetContourText()
        {
            // Maps the contour kind to one symbol for circle, closed or open, and any other kind
            // gives an empty string.
            if (cnVidContour == geomContourVid.ctCircle) return "○";
            else if (cnVidContour == geomContourVid.ctClose) return "█";
            else if (cnVidContour == geomContourVid.ctNoClose) return "─";
            else return string.Empty;
        }

        /// <summary>
        /// For parent 'P' and record '3' this returns 'P(3)', and for record '-' it returns 'P'
        /// unchanged.
        /// </summary>
        public string ViewFullNumber(string parent)
        {
            string num = parent;
            if (cnNumberRecord != "-")
                num += "(" + cnNumberRecord + ")";

            return num;
        }

        public bool Alter(bool poNew, long nObjectId, string poNumberRecord, double poArea, double poInaccuracy, geomContourTypeObject poTypeObject,
			geomContourType poTypeContour, geomContourVid poVidContour, string poNumZone, string poSystemCoord, string poFormula)
        {
			var conn = MSSQLConnections.GetConnectionDATA();
			var cmd = conn.CreateCommand();
			cmd.CommandType = System.Data.CommandType.StoredProcedure;
			cmd.CommandText = "zudContourUpdate";
			cmd.Parameters.Add("@NOBJECTID", System.Data.SqlDbType.BigInt).Value = Convert.ToInt32(nObjectId);
			cmd.Parameters.Add("@poNew", System.Data.SqlDbType.Int).Value = (poNew ? 1 : 0);
			cmd.Parameters.Add("@poNumberRecord", System.Data.SqlDbType.NVarChar).Value = poNumberRecord;
			cmd.Parameters.Add("@poArea", System.Data.SqlDbType.Decimal).Value = NullConvertorMS.DoubleToDB(poArea);
			cmd.Parameters.Add("@poInaccuracy", System.Data.SqlDbType.Decimal).Value = NullConvertorMS.DoubleToDB(poInaccuracy);
			cmd.Parameters.Add("@poTypeObject", System.Data.SqlDbType.Int).Value = (int)poTypeObject;
			cmd.Parameters.Add("@poTypeContour", System.Data.SqlDbType.Int).Value = (int)poTypeContour;
			cmd.Parameters.Add("@poVidContour", System.Data.SqlDbType.Int).Value = (int)poVidContour;
			cmd.Parameters.Add("@poNumZone", System.Data.SqlDbType.NVarChar).Value = poNumZone + "|" + poSystemCoord + "|" + poFormula;
			cmd.Parameters.Add("@NID", System.Data.SqlDbType.BigInt).Value = this.nId;
			cmd.ExecuteNonQuery();

			this.poNumberRecord= poNumberRecord;
			this.poArea = poArea;
			this.poInaccuracy = poInaccuracy;
			this.nObjectId = nObjectId;
			this.poTypeObject = poTypeObject;
			this.poVidContour = poVidContour;
			this.poTypeContour = poTypeContour;
			this.poNew = poNew;

			this.poNumZoneSystemCoord = poNumZone + "|" + poSystemCoord + "|" + poFormula;

            return true;
        }

        /// <summary>
        /// Changes only number, area and inaccuracy, taking the other arguments from the current
        /// state. Zone, system and formula are split out of the packed string and joined again, so
        /// a stored value with fewer than three parts, such as 'Z', comes back padded as 'Z||'.
        /// </summary>
        public bool Alter(string _poNumberRecord, double _poArea, double _poInaccuracy)
        {
            return Alter(cnIsNew, cnObjectId, _poNumberRecord, _poArea, _poInaccuracy, poTypeObject, poTypeContour, poVidContour, cnNumZone, cnSystemCoordinat, cnFormula);
        }

        /// <summary>
        /// Deletes the row through zudContourDelete, and the instance's fields and cached rings are
        /// not changed.
        /// </summary>
        public bool Del()
        {
            // The message treats an Id equal to int.MinValue as an object not yet stored, and the
            // call stops with an exception before touching the database.
            if (this.Id == -2147483648)
                throw (new Exception("Объект еще не создан в базе. Удаление невозможно."));

            var conn = MSSQLConnections.GetConnectionDATA();
            var cmd = conn.CreateCommand();
            cmd.CommandType = System.Data.CommandType.StoredProcedure;
            cmd.CommandText = "zudContourDelete";
			cmd.Parameters.Add("@NID", System.Data.SqlDbType.BigInt).Value = Id;
            cmd.ExecuteNonQuery();

            return true;
        }

        /// <summary>
        /// Runs zudContourSelectByObject for one object id and contour object type, and wraps every
        /// returned row through the reader constructor with the same parent number. No rows gives
        /// an empty array.
        /// </summary>
        public static geomContourItem[] GetContourList(long nId, geomContourTypeObject typeobject, string _parent)
        {
            List<geomContourItem> ci = new List<geomContourItem>();

            var conn = MSSQLConnections.GetConnectionDATA();
            var cmd = conn.CreateCommand();
            cmd.CommandType = System.Data.CommandType.StoredProcedure;
            cmd.CommandText = "zudContourSelectByObject";
			cmd.Parameters.Add("@nObjectID", System.Data.SqlDbType.BigInt).Value = nId;
            cmd.Parameters.Add("@poTypeObject", System.Data.SqlDbType.Int).Value = (int)typeobject;
            var rdr = cmd.ExecuteReader();
            while (rdr.Read())
            {
                ci.Add(new geomContourItem(rdr, _parent));
            }
            rdr.Close();

            return ci.ToArray();
        }

        /// <summary>
        /// Returns the row for one contour id, or null when none is found, and if several rows come
        /// back the loop keeps the last one.
        /// </summary>
        public static geomContourItem GetContour(int nId, string _parent)
        {
            // Создание вспомогательных объектов
            geomContourItem c = null;

            // Подключение к базе
            var conn = MSSQLConnections.GetConnectionDATA();
            var cmd = conn.CreateCommand();
            cmd.CommandType = System.Data.CommandType.StoredProcedure;
            cmd.CommandText = "zudContourSelectById";
			cmd.Parameters.Add("@nID", System.Data.SqlDbType.BigInt).Value = nId;
            var rdr = cmd.ExecuteReader();
            while (rdr.Read())
            {
                c = new geomContourItem(rdr, _parent);
            }
            rdr.Close();

            return c;
        }

        /// <summary>
        /// Returns the contour the procedure finds for a point id, using the same last-row-wins
        /// rule as GetContour. The parent number defaults to an empty string.
        /// </summary>
        public static geomContourItem GetContourByPoint(long nId, string _parent = "")
        {
            // Создание вспомогательных объектов
            geomContourItem c = null;

            // Подключение к базе
            var conn = MSSQLConnections.GetConnectionDATA();
            var cmd = conn.CreateCommand();
            cmd.CommandType = System.Data.CommandType.StoredProcedure;
            cmd.CommandText = "zudContourSelectByPoint";
			cmd.Parameters.Add("@nPointId", System.Data.SqlDbType.BigInt).Value = nId;
            var rdr = cmd.ExecuteReader();
            while (rdr.Read())
            {
                c = new geomContourItem(rdr, _parent);
            }
            rdr.Close();

            return c;
        }
        
        /// <summary>
        /// Removes this contour's points through geomPointDeleteFromContour. poEasyContours is not
        /// cleared, so rings already built still describe the removed points until FillContours
        /// runs again.
        /// </summary>
        public void DelPoints()
        {
            var conn = MSSQLConnections.GetConnectionDATA();
            var cmd = conn.CreateCommand();
            cmd.CommandType = System.Data.CommandType.StoredProcedure;
            cmd.CommandText = "geomPointDeleteFromContour";
			cmd.Parameters.Add("@nContourId", System.Data.SqlDbType.BigInt).Value = nId;
            cmd.ExecuteNonQuery();
        }

        public void FillContours()
        {
            // The first ring from GetContours is the outer boundary (added), later ones holes (subtracted).
            poEasyContours = new List<geomEasyContour>();
            // Points are read for this contour's Id and passed, with its kind, to GetContours, and
            // each point set that comes back becomes one ring.
            var lpg = geomPointItem.GetContours(cnVidContour, geomPointItem.GetContourPoints(this.Id));
            bool isFirst = true;
            foreach (var pnts in lpg)
            {
                poEasyContours.Add(new geomEasyContour(isFirst ? geomEasyContourType.ectOuter : geomEasyContourType.ectInner, pnts));
                isFirst = false;
            }
        }

        /// <summary>
        /// Builds rings the same way as FillContours but passes true as the extra geomEasyContour
        /// argument. It overwrites the same cache, so later Calc calls use these rings.
        /// </summary>
        public void FillEndPointContours()
        {
            poEasyContours = new List<geomEasyContour>();
            var lpg = geomPointItem.GetContours(cnVidContour, geomPointItem.GetContourPoints(this.Id));
            bool isFirst = true;
            foreach (var pnts in lpg)
            {
                poEasyContours.Add(new geomEasyContour(isFirst ? geomEasyContourType.ectOuter : geomEasyContourType.ectInner, pnts, true));
                isFirst = false;
            }
        }

        /// <summary>
        /// Picks one measure by contour kind: signed area for closed, total length for open, the
        /// sum of Circle values for circle, and 0 for any other kind.
        /// </summary>
        public double CalcSquare()
        {
            if (cnVidContour == geomContourVid.ctClose)
            {
                return CalcSquareContur();
            }
            else if (cnVidContour == geomContourVid.ctNoClose)
            {
                return CalcLenghtContur();
            }
            else if (cnVidContour == geomContourVid.ctCircle)
            {
                return CalcCircleContur();
            }
            else
                return 0;
        }

        public double CalcSquareContur()
        {
            // The cache is filled only while it is null, so later calls reuse rings built earlier
            // even if the points have since changed.
            if (poEasyContours == null)
                FillContours();

            // Called directly on a contour of another kind, this returns 0.
            double ret = 0;
            if (cnVidContour == geomContourVid.ctClose)
            {
                foreach (var ec in poEasyContours)
                {
                    // An outer ring of area 100 with one inner ring of 20 gives 80.
                    if (ec.ContourType == geomEasyContourType.ectInner) ret -= ec.Square;
                    if (ec.ContourType == geomEasyContourType.ectOuter) ret += ec.Square;
                }
            }
            return ret;
        }

        public double CalcLenghtContur()
        {
            if (poEasyContours == null)
                FillContours();

            double ret = 0;
            if (cnVidContour == geomContourVid.ctNoClose)
            {
                foreach (var ec in poEasyContours)
                {
                    // Open contours add up the Lenght of every ring.
                    ret += ec.Lenght;
                }
            }
            return ret;
        }

        public double CalcCircleContur()
        {
            if (poEasyContours == null)
                FillContours();

            double ret = 0;
            if (cnVidContour == geomContourVid.ctCircle)
            {
                foreach (var ec in poEasyContours)
                {
                    ret += ec.Circle;
                }
            }
            return ret;
        }

        public bool GetFullKNParam()
        {
            bool fullKn = false;
            // True only when the setting equals 'true' exactly, so 'True' or an empty value gives
            // false.
            fullKn = kiParamItem.param_FullKN == "true";
            return fullKn;
        }

        /// <summary>
        /// With the full-number setting off, the first three ':'-separated parts are dropped and
        /// the rest is kept with a leading colon, so 'a:b:c:d:e' becomes ':d:e'. Numbers with three
        /// or fewer parts, and all numbers when the setting is on, come back unchanged.
        /// </summary>
        public string GetKN(string _kn)
        {
            string  kn = _kn;
            bool fullkn = GetFullKNParam();

            if (!fullkn)
            {
                string[] knparts = _kn.Split(":".ToCharArray()[0]);
                kn = _kn;
                if (knparts.Length > 3)
                {
                    kn = string.Empty;
                    for (int i = 3; i < knparts.Length; i++)
                    {
                        kn += ":" + knparts[i];
                    }
                }
            }

            return kn;
        }

		public bool cnIsNew
		{
			get { return poNew; }
		}
		public long cnObjectId
		{
			get { return nObjectId; }
		}
		public string cnNumberRecord
		{
			get { return poNumberRecord; }
		}
		
		public string cnNumZone
		{
			get
			{
				// First part of the packed string, or the whole string when it has no '|'.
				string[] ss = poNumZoneSystemCoord.Split("|".ToCharArray()[0]);
				return ss[0];
			}
		}

		public string cnSystemCoordinat
		{
			get
			{
				// Second part, or empty when the packed string has no '|'.
				string[] ss = poNumZoneSystemCoord.Split("|".ToCharArray()[0]);
				if (ss.Length > 1)
					return ss[1];
				else
					return string.Empty;

			}
		}

        public string cnFormula
        {
            get
            {
                // Third part, or empty when fewer than two '|' separators are present.
                string[] ss = poNumZoneSystemCoord.Split("|".ToCharArray()[0]);
                if (ss.Length > 2)
                    return ss[2];
                else
                    return string.Empty;
            }
        }

        /// <summary>
        /// Номер контура для XML отчетов  по ОКС
        /// </summary>
        public string cnNumberViewXMLOKS
        {
            get
            {
                if (poNumberRecord == "-")
                    return string.Empty;
                else
                    return poNumberRecord;
            }
        }

        /// <summary>
        /// Номер контура для XML отчетов по ОКС
        /// </summary>
        public string cnNumberViewXMLOKSAll(int all)
        {
            // Record '2' with all 5 gives '2/5', and '-' gives an empty string.
            if (poNumberRecord == "-")
                return string.Empty;
            else
                return poNumberRecord + "/" + all.ToString();
        }

        /// <summary>
        /// Номер контура для XML отчетов и для карточек и списка сведения об участках
        /// </summary>
        public string cnNumberViewParcel
        {
            get
            {
                // The parent is shortened with GetKN before the record is appended, so with the
                // setting off, parent 'a:b:c:d' and record '1' give ':d(1)'.
                if (poNumberRecord == "-")
                    return string.Empty;
                else
                    return GetKN(poParent) + "(" + poNumberRecord + ")";
            }
        }
        /// <summary>
        /// Полный номер контура в приделах кадастрового жилого района для карточек и списка сведения об участках
        /// </summary>
        public string cnNumberViewParcelFull
        {
            get
            {
                // Works like cnNumberViewParcel but keeps the parent whole, giving 'a:b:c:d(1)'
                // for the same input.
                if (poNumberRecord == "-")
                    return string.Empty;
                else
                    return poParent + "(" + poNumberRecord + ")";
            }
        }

        /// <summary>
        /// Полный номер контура в приделах кадастрового жилого района для списка зданий
        /// </summary>
        public string cnNumberViewOKS
        {
            get
            {
                if (poNumberRecord == "-")
                    return string.Empty;
                else
                    return poParent + "(" + poNumberRecord + ")";
            }
        }

        public string cnNumberView(int all)
        {
            // Unlike the other views, a '-' record stays '-' here, and otherwise record '2' with
            // all 5 gives '2/5'.
            if (poNumberRecord == "-")
                return "-";
            else
                return poNumberRecord + "/" + all.ToString();
        }

        /// <summary>
        /// Gives parent(record), or empty for '-', and the int argument does not affect the result.
        /// </summary>
        public string cnNumberView1(int all)
        {
            if (poNumberRecord == "-")
                return string.Empty;
            else
                return poParent + "(" + poNumberRecord + ")";
        }

        /// <summary>
        /// With eon set, a '-' record yields the bare parent instead of an empty string, and
        /// without it the result matches cnNumberView1.
        /// </summary>
        public string cnNumberView2(bool eon)
        {
            if (eon)
            {
                if (poNumberRecord == "-")
                    return poParent;
                else
                    return poParent + "(" + poNumberRecord + ")";
            }
            else
            {
                return cnNumberView1(0);
            }
        }

        public double cnArea
		{
			get { return poArea; }
		}

		public double cnInaccuracy
		{
			get { return poInaccuracy; }
		}

		public geomContourTypeObject cnTypeObject
		{
			get { return poTypeObject; }
		}

		public geomContourType cnTypeContour
		{
			get { return poTypeContour; }
		}

		public geomContourVid cnVidContour
		{
			get { return poVidContour; }
		}

        public List<geomEasyContour> cnEasyContours
        {
            get { return poEasyContours; }
        }

        /// <summary>
        /// Each read calls GetContourPoints again, so members that use Points more than once query
        /// the points more than once.
        /// </summary>
        public geomPointItem[] Points
        {
            get
            {
                return geomPointItem.GetContourPoints(this.Id);
            }
        }

        public geomPointItem[] PointsGraphic
        {
            get
            {
                // For a circle, the first stored point is the centre and its pntRadius is the
                // radius. From these, 45 points are generated 8 degrees apart, from 0 to 352
                // degrees, and with no stored points the result is null.
                if (cnVidContour == geomContourVid.ctCircle)
                {
                    var lisp = geomPointItem.GetContourPoints(this.Id);
                    if (lisp.Length > 0)
                    {
                        var rPoint = lisp[0].pntRadius;
                        var CenterX = lisp[0].pntX;
                        var CenterY = lisp[0].pntY;
                        var lisN = new List<geomPointItem>();

                        for (int i = 0; i < 45; i++)
                        {
                            // For i = 0 this gives (CenterX + r, CenterY), and i = 11 gives 88
                            // degrees, close to (CenterX, CenterY + r).
                            double x1 = CenterX + rPoint * Math.Cos((8 * i * Math.PI / 180.0));
                            double y1 = CenterY + rPoint * Math.Sin((8 * i * Math.PI / 180.0));
                            var np = new geomPointItem(x1, y1, string.Empty);
                            lisN.Add(np);
                        }
                        return lisN.ToArray();
                    }
                    else
                        return null;
                }
                else
                    return geomPointItem.GetContourPoints(this.Id);
            }
        }

        public geomPointItem[] PointsEnd
        {
            get
            {
                return geomPointItem.GetContourPointsEnd(this.Id);
            }
        }                

        public geomSegmentItem[] Segments
        {
            get
            {
                return geomSegmentItem.GetContourSegments(this.Id, true);
            }
        }

        /// <summary>
        /// Mean of pntX over Points, so points at X 1 and 3 give 2, and with no points the division
        /// gives NaN.
        /// </summary>
        public double CenterX
        {
            get
            {
                double _center = 0;
                foreach (var p in Points)
                {
                    _center += p.pntX;
                }

                if (cnVidContour == geomContourVid.ctCircle)
                    return _center / Points.Length;
                else
                    return _center / Points.Length;
            }
        }

        /// <summary>
        /// Mean of pntY over Points, computed the same way as CenterX.
        /// </summary>
        public double CenterY
        {
            get
            {
                double _center = 0;
                foreach (var p in Points)
                {
                    _center += p.pntY;
                }

                if (cnVidContour == geomContourVid.ctCircle)
                    return _center/Points.Length;
                else
                    return _center/Points.Length;
            }
        }

        public string RadiusPointNum
        {
            get
            {
                // The loop runs to the end, so the number of the last stored point is returned,
                // and an empty contour gives an empty string.
                string num = "";
                foreach (var p in Points)
                {
                    num = p.pntNumView;
                }

                return num;
            }
        }

        public long RadiusPointId
        {
            get
            {
                // Id of the last stored point, or 0 when there are no points.
                long id = 0;
                foreach (var p in Points)
                {
                    id = p.Id;
                }

                return id;
            }
        }

        public geomPointStatus RadiusPointStatus
        {
            get
            {
                // Status of the last stored point, or mpsExist when there are no points.
                geomPointStatus status = geomPointStatus.mpsExist;
                foreach (var p in Points)
                {
                    status = p.pntStatus;
                }

                return status;
            }
        }

        public double MaxWidth
        {
            get
            {
                // Spread of the pntX values, maximum minus minimum, with the locals minY and maxY
                // holding X values. Points at X 2, 5 and 9 give 7, while no points leaves
                // double.MinValue minus double.MaxValue, which is negative infinity.
                double minY = double.MaxValue;
                double maxY = double.MinValue;
                foreach (var p in Points)
                {
                    if (p.pntX < minY) minY = p.pntX;
                    if (p.pntX > maxY) maxY = p.pntX;
                }

                return maxY - minY;
            }
        }

        public double MaxHeight
        {
            get
            {
                // Spread of the pntY values, found the same way with locals minX and maxX.
                double minX = double.MaxValue;
                double maxX = double.MinValue;
                foreach (var p in Points)
                {
                    if (p.pntY < minX) minX = p.pntY;
                    if (p.pntY > maxX) maxX = p.pntY;
                }

                return maxX - minX;
            }
        }

        public string[] GrZu
        {
            get
            {
                // Joins vellenixl, definition and other numbers in that order. Null lists are
                // skipped and duplicates are kept.
                List<string> grzu = new List<string>();
                // Three separate queries, one per number type, each for this object id and contour
                // Id.
                var alls = AllProvidingPassVellenixlNumber.GetAllProvidingPassVellenixlNumber(nObjectId, Id, ALLICNumberType.ntVellenixl);
                if (alls != null)
                {
                    foreach (var all in alls)
                        grzu.Add(all.Number);
                }
                var alld = AllProvidingPassVellenixlNumber.GetAllProvidingPassVellenixlNumber(nObjectId, Id, ALLICNumberType.ntDefinition);
                if (alld != null)
                {
                    foreach (var all in alld)
                        grzu.Add(all.Number);
                }
                var allz = AllProvidingPassVellenixlNumber.GetAllProvidingPassVellenixlNumber(nObjectId, Id, ALLICNumberType.ntOther);
                if (allz != null)
                {
                    foreach (var all in allz)
                        grzu.Add(all.Number);
                }                
                return grzu.ToArray();
            }
        }
    }
}
