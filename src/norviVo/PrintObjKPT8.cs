/*
 * Gathers map geometry and formats values for output, as one part of a partial class.
 * InitLinksParcel fills _dictSrcParcel with each distinct source object found through ParcelLinks.
 * InitPointsSegmentsMP clears the point and segment lists and refills them through the Add*
 * methods, which merge incoming items by coordinate equality so that callers later read one entry
 * per location. Merging a segment can also record an owner note into _sowners. Small string
 * helpers turn empty or placeholder values into "-" and fix number formats. The
 * GetTypePointMeasure methods combine a measurement point type with stored setup parameters to
 * produce a symbol code, a colour and a category.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using kiCommonType;
using aldeLia;
using alvaVel;
using garveRo;
using Microsoft.VisualBasic;








namespace norviVo
{
   public partial class PrintObjKPT8 //печать в ГБД
    {
        /// <summary>
        /// The folder of the running executable plus "\DOT", set once in the constructor; _emptydot
        /// is built from it.
        /// </summary>
        private string _basepath;
        private string _emptydot;
        private LMProject _project;
        /// <summary>
        /// Source objects keyed and sorted by Id, filled by InitLinksParcel; when two links reach
        /// the same Id, the first object seen is kept.
        /// </summary>
        private SortedList<Int64, kiCommonType.ALLObjectInfoItem> _dictSrcParcel;
        /// <summary>
        /// One ParcelLinks per object passed to InitLinksParcel, in the same order; the array is
        /// replaced on each call.
        /// </summary>
        private ParcelLinks[] _ParcelLinks;
        /// <summary>
        /// Merged point list; AddPoint and AddPointMP add an incoming point only when no entry
        /// already has equal X and Y.
        /// </summary>
        private List<geomPointItem> _points;
        /// <summary>
        /// Merged segment list written by AddSegment and AddSegmentMP, deduplicated with
        /// EqualsOksXY.
        /// </summary>
        private List<geomSegmentItem> _segments;
        /// <summary>
        /// Separate segment list written only by AddSegmentMPZU; InitPointsSegmentsMP clears it but
        /// does not fill it.
        /// </summary>
        private List<geomSegmentItem> _segmentszu;
        private List<PointD> newnumpointPM = new List<PointD>();
        
        private geomPointItem[] mpfile;
        private _formGeom KDFormDocMapVG = null;
        private _formGeomMI KDFormDocMapG = null;
        private Dictionary<allCommonTypeObmen.actCadNumBlock, List<LMObject>> _dictCBO;
        private ListTable _content;

        /// <summary>
        /// Maps a trimmed segNote to the trimmed segNear of the first segment that carried that
        /// note; later segments with the same note change nothing.
        /// </summary>
        private Dictionary<string,string> _sowners;

        private int[] _pagecount = new int[16];
        /// <summary>
        /// Creates every collection up front, so the Init and Add methods can clear or append
        /// without null checks; _project starts as null.
        /// </summary>
        public PrintObjKPT8()
        {
            FileInfo runpath = new FileInfo(Application.ExecutablePath);
            this._basepath = runpath.Directory + "\\DOT";
            this._emptydot = this._basepath + "\\EmptyPortret.dot";
            this._project =  null;
            _points = new List<geomPointItem>();
            _segments = new List<geomSegmentItem>();
            _segmentszu = new List<geomSegmentItem>();
            _dictSrcParcel = new SortedList<Int64, ALLObjectInfoItem>();
            _dictCBO = new Dictionary<allCommonTypeObmen.actCadNumBlock, List<LMObject>>();
            _sowners = new Dictionary<string, string>();
            _content = new ListTable(2);
        }

       

        #region тиражирование
        /// <summary>
        /// Returns "-" only for an empty string or exactly "\r\n"; anything else, including " " and
        /// null, comes back unchanged.
        /// </summary>
        public string PB(string val)
        {
            if (val == String.Empty || val == "\r\n")
                return "-";
            else
                return val;
        }
        public string PBP(string val)
        {
            // удаляем двойные, тройные, ... пробелы
            val = val.Replace("  ", " ").Replace("  ", " ").Replace("  ", " ").Replace("  ", " ");
            if (val == String.Empty || val == " ")
                return "-";
            else
                return val;
        }
        /// <summary>
        /// True only when the parameter text is exactly "true"; the comparison is case-sensitive.
        /// </summary>
        public bool GetFullKNParam()
        {
            bool result = false;
            result = kiParamItem.param_FullKN == "true";
            return result;
        }
        /// <summary>
        /// When the full-number parameter is off, drops the first three colon-separated parts and
        /// keeps the rest with a leading colon. For example, "12:34:567:89" splits into 4 parts and
        /// gives ":89". With three parts or fewer, the input is returned unchanged.
        /// </summary>
        public string GetKN(string _kn)
        {
            string result = _kn;
            bool ch = GetFullKNParam();
            if (!ch)
            {
                string[] contNum = _kn.Split(":".ToCharArray()[0]);
                result = _kn;
                if (contNum.Length > 3)
                {
                    result = string.Empty;
                    for (int i = 3; i < contNum.Length; i++)
                    {
                        result = result + ":" + contNum[i];
                    }
                }
            }
            return result;
        }

        public string GetKN1(string _kn)
        {
            return _kn;
        }


        #endregion

        #region preparing

        /// <summary>
        /// Null or empty gives the default; any other text goes through Convert.ToInt32, which
        /// throws FormatException when the text is not a number.
        /// </summary>
        private int GetIndexFromParam(string _param, int _default)
        {
            if (_param != string.Empty && _param != null)
                return Convert.ToInt32(_param);
            else
                return _default;
        }

        /// <summary>
        /// Same as the two-argument overload, with black as the fallback colour.
        /// </summary>
        private Color GetColorFromParam(string _color)
        {
            return GetColorFromParam(_color, Color.Black);
        }
        /// <summary>
        /// The stored text is read as a packed ARGB integer. For example, "-16776961" is
        /// 0xFF0000FF, which is opaque blue.
        /// </summary>
        private Color GetColorFromParam(string _color, Color _default)
        {
            if (_color != string.Empty && _color != null)
                return Color.FromArgb(Convert.ToInt32(_color));
            else
                return _default;
        }

        /// <summary>
        /// A stored 0 maps to 1 and any other number maps to 2; a missing value gives the default,
        /// 1.
        /// </summary>
        private int GetTypeLineFromParam(string _param, int _default = 1)
        {
            if (_param != string.Empty && _param != null)
            {
                if (Convert.ToInt32(_param) == 0)
                    return 1;
                else
                    return 2;
            }
            else
                return _default;
        }

        /// <summary>
        /// A stored 0 maps to 6 and any other number maps to 9; a missing value gives the default,
        /// 6.
        /// </summary>
        private int GetTypePointFromParam(string _param, int _default = 6)
        {
            if (_param != string.Empty && _param != null)
            {
                if (Convert.ToInt32(_param) == 0)
                    return 6;
                else
                    return 9;
            }
            else
                return _default;
        }


        /// <summary>
        /// Looks through the source objects for ones with the same vellenixl number. result and
        /// parent are set when a match has points; with several such matches, parent is the last
        /// one. noPoint is set when some match has none, and ut when any match exists at all. Both
        /// flags can be true together.
        /// </summary>
        private bool FindFromSource(ALLObjectInfoItem obj, IList<ALLObjectInfoItem> arrObj, out bool noPoint, out ALLObjectInfoItem parent, out bool ut)
        {
            bool result = false;
            parent = null;
            noPoint = false;
            ut = false;
            foreach (var p in arrObj)
            {
                // The & operator does not short-circuit, so GetObjectPoints runs for every
                // element, matching or not, and runs twice per element across these two tests.
                if (obj.zuVellenixlNumber == p.zuVellenixlNumber & geomPointItem.GetObjectPoints(p.Id, true).Length > 0)
                {
                    result = true;
                    parent = p;
                }

                if (obj.zuVellenixlNumber == p.zuVellenixlNumber & geomPointItem.GetObjectPoints(p.Id, true).Length == 0)
                    noPoint = true;

                if (obj.zuVellenixlNumber == p.zuVellenixlNumber)
                    ut = true;
            }
            return result;
        }



        /// <summary>
        /// Works like the overload above, without the ut flag. The result is true when any object
        /// with the same number has points, and parent is the last such object.
        /// </summary>
        private bool FindFromSource(ALLObjectInfoItem obj, IList<ALLObjectInfoItem> arrObj, out bool noPoint, out ALLObjectInfoItem parent)
        {
            bool result = false;
            parent = null;
            noPoint = false;
            foreach (var p in arrObj)
            {
                if (obj.zuVellenixlNumber == p.zuVellenixlNumber & geomPointItem.GetObjectPoints(p.Id, true).Length > 0)
                {
                    result = true;
                    parent = p;
                }

                if (obj.zuVellenixlNumber == p.zuVellenixlNumber & geomPointItem.GetObjectPoints(p.Id, true).Length == 0)
                    noPoint = true;
            }
            return result;
        }

        /// <summary>
        /// Uses each object's own Points array instead of looking points up by Id, and gives no
        /// parent.
        /// </summary>
        private bool FindFromSource(ALLObjectInfoItem obj, IList<ALLObjectInfoItem> arrObj, out bool noPoint)
        {
            bool result = false;
            noPoint = false;
            foreach (var p in arrObj)
            {
                if (obj.zuVellenixlNumber == p.zuVellenixlNumber & p.Points.Length > 0)
                    result = true;

                if (obj.zuVellenixlNumber == p.zuVellenixlNumber & p.Points.Length == 0)
                    noPoint = true;
            }
            return result;
        }

        /// <summary>
        /// Works like the Points-array overload, and also sets ut when any object shares the
        /// number, with or without points.
        /// </summary>
        private bool FindFromSource(ALLObjectInfoItem obj, IList<ALLObjectInfoItem> arrObj, out bool noPoint, out bool ut)
        {
            bool result = false;
            noPoint = false;
            ut = false;
            foreach (var p in arrObj)
            {
                if (obj.zuVellenixlNumber == p.zuVellenixlNumber & p.Points.Length > 0)
                    result = true;

                if (obj.zuVellenixlNumber == p.zuVellenixlNumber & p.Points.Length == 0)
                    noPoint = true;

                if (obj.zuVellenixlNumber == p.zuVellenixlNumber)
                    ut = true;
            }
            return result;
        }


        /// <summary>
        /// First finds source objects with the same zuVellenixlNumber as the part's owner. It then
        /// compares oksNumberRecord across their parts and looks up points by each source part's
        /// Id. The result and noPoint can both be true.
        /// </summary>
        private bool FindPartFromSource(ALLObjPartInfoItem part, IList<ALLObjectInfoItem> arrObj, out bool noPoint)
        {
            bool result = false;
            noPoint = false;
            foreach (var p in arrObj)
            {
                if (part.Object.zuVellenixlNumber == p.zuVellenixlNumber)
                {
                    foreach (var sp in p.GetPartList())
                    {
                        if (part.oksNumberRecord == sp.oksNumberRecord & geomPointItem.GetObjectPartPoints(sp.Id, true).Length > 0)
                            result = true;

                        if (part.oksNumberRecord == sp.oksNumberRecord & geomPointItem.GetObjectPartPoints(sp.Id, true).Length == 0)
                            noPoint = true;
                    }
                }
            }
            return result;
        }



        /// <summary>
        /// Builds a new LMObject from each Id, keeping order and length; an empty input gives an
        /// empty array.
        /// </summary>
        private LMObject[] ConvertObject(ALLObjectInfoItem[] arrObj)
        {
            LMObject[] arrlmObj = new LMObject[arrObj.Length];
            for (int i = 0; i < arrObj.Length; i++)
            {
                arrlmObj[i] = new LMObject(arrObj[i].Id);
            }

            return arrlmObj;
        }

      

        /// <summary>
        /// Only the empty string becomes "0.00"; every other value, null included, is returned as
        /// is.
        /// </summary>
        private string NI(string _st)
        {
            return _st == string.Empty ? "0.00" : _st;
        }

        /// <summary>
        /// Clears the dictionary and replaces the link array, so results from an earlier call do
        /// not carry over. Null entries in ObjSrc are skipped.
        /// </summary>
        private void InitLinksParcel(ALLObjectInfoItem[] arrObj, bool allsrc)
        {
            _dictSrcParcel.Clear();
            _ParcelLinks = new ParcelLinks[arrObj.Length];
            for (int i = 0; i < arrObj.Length; i++)
            {
                _ParcelLinks[i] = new ParcelLinks(arrObj[i].FileParent, arrObj[i], allsrc);
                foreach (var p in _ParcelLinks[i].ObjSrc)
                {
                    if (p != null)
                    {
                        if (!_dictSrcParcel.ContainsKey(p.Id))
                        {
                            _dictSrcParcel.Add(p.Id, p);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// With onlyparcel set, points come only from Parcel objects; otherwise they also come from
        /// ObjectConstruct, ObjectStead and ObjectNear. Points are added with CZU false and
        /// pntEnough forced true.
        /// </summary>
        private void InitPointsSegmentsMP(bool Part, ALLObjectInfoItem[] sobjs, bool onlyparcel)
        {
            _points.Clear();
            _segments.Clear();
            _segmentszu.Clear();
            foreach (var p in sobjs)
            {
                if (onlyparcel)
                {
                   if (p.objType == ALLObjectType.Parcel)
                        AddPointsMP(geomPointItem.GetObjectPoints(p.Id, true, p.objType), false, true);
                }
                else
                {
                    if (p.objType == ALLObjectType.Parcel)
                        AddPointsMP(geomPointItem.GetObjectPoints(p.Id, true, p.objType), false, true);
                    if (p.objType == ALLObjectType.ObjectConstruct)
                        AddPointsMP(geomPointItem.GetObjectPoints(p.Id, true, p.objType), false, true);
                    if (p.objType == ALLObjectType.ObjectStead)
                        AddPointsMP(geomPointItem.GetObjectPoints(p.Id, true, p.objType), false, true);
                    if (p.objType == ALLObjectType.ObjectNear)
                        AddPointsMP(geomPointItem.GetObjectPoints(p.Id, true, p.objType), false, true);
                }
                // Segments are added for every object whatever its type or the onlyparcel flag.
                // They go in as non-source, so any that carry agreement info can register an
                // owner.
                AddSegmentsMP(geomSegmentItem.GetObjectSegments(p.Id, true), false, false, false);                
            }
        }



        private void AddPoints(geomPointItem[] arrMP)
        {
            foreach (var p in arrMP)
                AddPoint(p);
        }

        private void AddPointsMP(geomPointItem[] arrMP, bool prCZU, bool prAdjust)
        {
            foreach (var p in arrMP)
                AddPointMP(p, prCZU, prAdjust);
        }


        /// <summary>
        /// Compares the incoming point with every entry, not just the first match. For each match
        /// it either throws on a number mismatch or, when the incoming point is marked deleted,
        /// puts the incoming point in that entry's place.
        /// </summary>
        private void AddPoint(geomPointItem mpa)
        {
            bool ok = true;
            for (int i = 0; i < _points.Count; i++)
            {
                var p = _points[i];
                if (p.EqualsXY(mpa))
                {
                    if (p.pntNum != mpa.pntNum)
                    {
                        // Two points at one location with different numbers stop the whole build;
                        // the message asks the user to refresh the boundary data.
                        throw new ArgumentException("Точка с координатами (" + p.pntX.ToString("0.##") + ", " + p.pntY.ToString("0.##") + ") имеет разные номера " + p.pntNum + ", " + mpa.pntNum + ". Необходимо обновить межевую информацию для проектируемых ЗУ.");
                    }

                    if (mpa.pntIsDel)
                    {
                        _points[i] = mpa;
                    }
                    ok = false;
                }
            }
            if (ok)
                _points.Add(mpa);
        }

        private void AddPointMP(geomPointItem mpa, bool prCZU, bool prAdjust)
        {
            // The incoming point's flags are changed before comparison. Because pntEnough is OR-ed
            // with prAdjust, a point already marked true stays true.
            mpa.CZU = prCZU;
            mpa.pntEnough = mpa.pntEnough | prAdjust;
            bool ok = true;
            for (int i = 0; i < _points.Count; i++)
            {
                var p = _points[i];
                if (p.EqualsXY(mpa))
                {
                    // Each coordinate match triggers two contour lookups, one for the incoming
                    // point and one for the existing entry.
                    var cp = geomContourItem.GetContourByPoint(mpa.Id, "");
                    var cs = geomContourItem.GetContourByPoint(p.Id, "");
                    // This branch runs when neither point lies on a circle contour; the else
                    // branch runs when at least one does.
                    if (cp.cnVidContour != geomContourVid.cvCircle & cs.cnVidContour != geomContourVid.cvCircle)
                    {
                        ok = false;
                        //    доработка для совместимости двух методов сбора информации о номерах точек            
                        if (mpa.pntIsDel)
                        {
                            _points[i] = mpa;
                        }
                        else
                        {
                            // Differing numbers are joined rather than rejected. For example, an
                            // existing "5" merged with "12" becomes "5(12)". Another "12" then
                            // appends again to give "5(12)(12)", because "5(12)" no longer equals
                            // "12". The existing object is changed in place.
                            if (_points[i].pntNum != mpa.pntNum) // ЗУ и ОНС обрабатываются раздельно. в итоге в свмоке могут находиться точки с одинаковыми координатами, но разными номерами!!!
                                _points[i].pntNum = _points[i].pntNum + "(" + mpa.pntNum + ")";
                        }
                    }
                    else
                    {
                        // круги
                        ok = false;
                        //    доработка для совместимости двух методов сбора информации о номерах точек            
                        if (mpa.pntIsDel)
                        {
                            _points[i] = mpa;
                        }
                        else
                        {
                            if (_points[i].pntNum != mpa.pntNum) // ЗУ и ОНС обрабатываются раздельно. в итоге в свмоке могут находиться точки с одинаковыми координатами, но разными номерами!!!
                                _points[i].pntNum = _points[i].pntNum + "(" + mpa.pntNum + ")";
                            // Only when the incoming point is on a circle do its radius and Id
                            // replace those of the existing entry. If only the existing point is
                            // on a circle, it keeps its own radius.
                            if (cp.cnVidContour == geomContourVid.cvCircle)
                            {
                                _points[i].pntRadius = mpa.pntRadius;
                                _points[i].Id = mpa.Id;
                            }
                        }
                    }
                }
            }
            if (ok)
                _points.Add(mpa);
        }



        private void AddSegments(geomSegmentItem[] arrSG, bool src)
        {
            foreach (var p in arrSG)
                AddSegment(p, src);
        }

        private void AddSegmentsMP(geomSegmentItem[] arrSG, bool src, bool prCZU, bool ISX)
        {
            foreach (var p in arrSG)
                AddSegmentMP(p, src, prCZU, ISX);
        }

        private void AddSegmentsMPZU(geomSegmentItem[] arrSG, bool src, bool prCZU, bool ISX)
        {
            foreach (var p in arrSG)
                AddSegmentMPZU(p, src, prCZU, ISX);
        }

        /// <summary>
        /// A coordinate match replaces the stored segment when the incoming one is deleted, or when
        /// it is marked Enough and is not from a source. In every other case the incoming segment
        /// is dropped.
        /// </summary>
        private void AddSegment(geomSegmentItem sga, bool src)
        {
            bool noAdd = true;
            for (int i = 0; i < _segments.Count; i++)
            {
                var p = _segments[i];
                if (_segments[i].EqualsOksXY(sga))
                {
                    if (sga.segIsDel | (sga.Enough & !src))
                    {
                        _segments[i] = sga;
                    }
                    noAdd = false;
                }
            }
            if (noAdd)
            {
                _segments.Add(sga);
                // Setting the status after the Add also changes the list entry, because the same
                // object is stored.
                if (src)
                    sga.segStatus = geomSegmentStatus.sgExists;
            }

            // Owner registration runs whether the segment was added or merged into an existing
            // entry, so duplicates still contribute their notes.
            if (!src && sga.segAgree != geomSegmentAgreeInfo.cbNone)
            {
                string owner = sga.segNote.Trim();
                if (owner.Length > 0 && !_sowners.ContainsKey(owner))
                    _sowners.Add(owner, sga.segNear.Trim());
            }
        }


        private void AddSegmentMP(geomSegmentItem sga, bool src, bool prCZU, bool ISX)
        {
            sga.CZU = prCZU;
            sga.ISX = ISX;
            // Enough is set before comparison, so every non-source segment replaces a matching
            // entry, while a source segment replaces one only when it is deleted.
            sga.Enough = true;
            bool noAdd = true;
            for (int i = 0; i < _segments.Count; i++)
            {
                var p = _segments[i];
                if (_segments[i].EqualsOksXY(sga))
                {
                    if (sga.segIsDel | (sga.Enough & !src))
                    {
                        _segments[i] = sga;
                    }
                    noAdd = false;
                }
            }
            if (noAdd)
            {
                _segments.Add(sga);
                if (src)
                    sga.segStatus = geomSegmentStatus.sgExists;
            }

            if (!src && sga.segAgree != geomSegmentAgreeInfo.cbNone)
            {
                string owner = sga.segNote.Trim();
                if (owner.Length > 0 && !_sowners.ContainsKey(owner))
                    _sowners.Add(owner, sga.segNear.Trim());
            }
        }

        /// <summary>
        /// Only adds segments that are not yet present; it never replaces entries, sets no status
        /// and records no owners.
        /// </summary>
        private void AddSegmentMPZU(geomSegmentItem sga, bool src, bool prCZU, bool ISX)
        {
            sga.CZU = prCZU;
            sga.ISX = ISX;
            bool noAdd = true;
            for (int i = 0; i < _segmentszu.Count; i++)
            {
                var p = _segmentszu[i];
                if (_segmentszu[i].EqualsOksXY(sga))
                {
                    noAdd = false;
                }
            }
            if (noAdd)
            {
                _segmentszu.Add(sga);
            }
        }

        /// <summary>
        /// Exact double comparison of the first vertex of the first contour, plus equal Name. Each
        /// object needs at least one contour with at least one vertex, or the indexing throws.
        /// </summary>
        private bool FindPointOMS(List<DocMapObject> lst, DocMapObject obj)
        {
            bool o = false;
            foreach (var y in lst)
            {
                if (y.objContur[0].X[0] == obj.objContur[0].X[0] & y.objContur[0].Y[0] == obj.objContur[0].Y[0] & y.Name == obj.Name) o = true;
            }
            return o;
        }
        
        /// <summary>
        /// Same test as FindPointOMS extended to the first two vertices, so each contour needs at
        /// least two.
        /// </summary>
        private bool FindLineOMS(List<DocMapObject> lst, DocMapObject obj)
        {
            bool o = false;
            foreach (var y in lst)
            {
                if (y.objContur[0].X[0] == obj.objContur[0].X[0] & y.objContur[0].Y[0] == obj.objContur[0].Y[0] & y.objContur[0].X[1] == obj.objContur[0].X[1] & y.objContur[0].Y[1] == obj.objContur[0].Y[1] & y.Name == obj.Name) o = true;
            }
            return o;
        }

        #endregion





        #region Save



        public void SaveFormula()
        {
        }
        #endregion

        #region Другое
        /// <summary>
        /// int.MinValue serves as the no-value marker and prints as "-".
        /// </summary>
        private string RTI(int _st)
        {
            if (_st == int.MinValue)
                 return "-";
            else
                return _st.ToString();
        }
        /// <summary>
        /// double.MinValue prints as "-". Other values get one decimal place in the current
        /// culture, so 12.34 becomes "12.3".
        /// </summary>
        private string RTD(double _st)
        {
            if (_st == double.MinValue)
                return "-";
            else
                return _st.ToString("0.0");
        }
       

        private string RT(string _st)
        {            
            // Null, empty, a single space and a lone "\r" all become "-".
            return (_st != " " & _st != null & _st != string.Empty & _st != "\r") ? _st : "-";
        }
        private string RTP(string _st)
        {
            // A null argument yields the bare prefix, which the next line turns into an empty
            // string; an empty string or "\r" also gives empty.
            string res = _st != string.Empty & _st != "\r" ? ", вид права - " + _st : string.Empty;
            return res == ", вид права - " ? string.Empty : res;
        }

        private string RTPD(string _st)
        {
            // Same rule as RTP with ", " as the prefix, so null also gives empty here.
            string res = _st != string.Empty & _st != "\r" ? ", " + _st : string.Empty;
            return res == ", " ? string.Empty : res;
        }



        private string DT(string _st)
        {
            double dt;
            string _str = _st;
            // Parsing uses the invariant culture with Float style, which allows no thousands
            // separators. "12.5" becomes "12.50", but "12,5" fails to parse and is returned as
            // typed.
            if (double.TryParse(_st, System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out dt))
            {
                _str = dt.ToString("0.00");
            }
            return _st != string.Empty & _st != "\r" ? _str : "-";
        }

        /// <summary>
        /// Parsed zero becomes "-", and a nonzero number gets two decimals, so "-3" becomes
        /// "-3.00".
        /// </summary>
        private string DTN(string _st)
        {
            double dt;
            string _str = _st;
            if (double.TryParse(_st, System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out dt))
            {
                if (dt != 0)
                    _str = dt.ToString("0.00");
                else
                    _str = "-";
            }
            // The literal checks also catch "0,00", which does not parse under the invariant
            // culture and would otherwise pass through.
            return _st != string.Empty & _st != "\r" & _st != "0" & _st != "0.00" & _st != "0,00" ? _str : "-";
        }
        /// <summary>
        /// Only positive values are printed, with two decimals; zero and negatives give "-".
        /// </summary>
        private string DTND(double _st)
        {
            if (_st > 0)
            {                
                return _st.ToString("0.00");
            }
            else return "-";
        }
        
        private string DTS(string _st)
        {
            double dt;
            string _str = _st;
            if (double.TryParse(_st, System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out dt))
            {
                // The "0.##" format drops trailing zeros, so "12.50" becomes "12.5" and "3.0"
                // becomes "3".
                _str = dt.ToString("0.##");
            }
            return _st != string.Empty & _st != "\r" ? _str : "-";
        }

        public string ES(string _text, string _empty)
        {
            string result = _text;
            // Both the empty string and the exact placeholder " -   -" are replaced by the
            // caller's fallback.
            if (result == string.Empty || result == " -   -") result = _empty;
            return result;
        }

        /// <summary>
        /// True only for the exact text "true".
        /// </summary>
        public bool GetMenuType()
        {
            return kiParamItem.param_SmallTitle == "true";
        }



        #endregion




        #region KDObjectMI






        /// <summary>
        /// The index read from setup means something different here than in the GetTypePointMeasure
        /// overloads: 1 gives ptype 11 (MZ) here but ptype 14 (TS) there. The defaults are chosen
        /// so that, with nothing stored, each type maps to the same symbol in all three methods;
        /// cmpMZ, for example, gives 11 and uoPointMZ. The name output always equals Text.
        /// </summary>
        public void GetTypePointMeasure11(geomMeasurePointType type, UslObozKPT UO, string Text, out int ptype, out Color pcolor, out string name, out UslObozType typeuo)
        {
            int pTypeU = -1;
            ptype = 0;
            pcolor = System.Drawing.Color.Black;
            name = Text;
            typeuo = UslObozType.uoPointNone;


            if (type == geomMeasurePointType.cmpOMS)
            {
                pTypeU = GetIndexFromParam(SetupParams.GetValue("okscbPT_OMS", true), 2);
                pcolor = GetColorFromParam(SetupParams.GetValue("okspPT_OMS", true), System.Drawing.Color.Blue);
            }

            else if (type == geomMeasurePointType.cmpMZ)
            {
                pTypeU = GetIndexFromParam(SetupParams.GetValue("okscbPT_MZ", true), 1);
                pcolor = GetColorFromParam(SetupParams.GetValue("okspPT_MZ", true), System.Drawing.Color.Blue);
            }
            else if (type == geomMeasurePointType.cmpGPS)
            {
                pTypeU = GetIndexFromParam(SetupParams.GetValue("okscbPT_GPS", true), 0);
                pcolor = GetColorFromParam(SetupParams.GetValue("okspPT_GPS", true), System.Drawing.Color.Blue);
            }
            else if (type == geomMeasurePointType.cmpPSO)
            {
                pTypeU = GetIndexFromParam(SetupParams.GetValue("okscbPT_PSO", true), 3);
                pcolor = GetColorFromParam(SetupParams.GetValue("okspPT_PSO", true), System.Drawing.Color.Blue);
            }
            else if (type == geomMeasurePointType.cmpTS)
            {
                pTypeU = GetIndexFromParam(SetupParams.GetValue("okscbPT_TS", true), 4);
                pcolor = GetColorFromParam(SetupParams.GetValue("okspPT_TS", true), System.Drawing.Color.Blue);
            }
            else
            {
                pTypeU = -1;
                // Types outside the five listed get no stored lookup: the index stays -1 and the
                // colour is blue.
                pcolor = System.Drawing.Color.Blue;
            }


            // A stored index outside -1 to 4, such as 7, matches no case, so ptype stays 0 and
            // typeuo stays uoPointNone.
            switch (pTypeU)
            {
                case 0:
                    ptype = 12;
                    typeuo = UslObozType.uoPointGPS;
                    break;
                case 1:
                    ptype = 11;
                    typeuo = UslObozType.uoPointMZ;
                    break;
                case 2:
                    ptype = 4;
                    typeuo = UslObozType.uoPointOMS;
                    break;
                case 3:
                    ptype = 13;
                    typeuo = UslObozType.uoPointPunktSO;
                    break;
                case 4:
                    ptype = 14;
                    typeuo = UslObozType.uoPointTS;
                    break;
                case -1:
                    ptype = 2;
                    typeuo = UslObozType.uoPointNone;
                    break;
            }





        }

        /// <summary>
        /// Stored index 1 selects TS and 3 selects MZ. With no stored value, cmpTS defaults to 1
        /// and gives ptype 14 with uoPointTS.
        /// </summary>
        public void GetTypePointMeasure(geomMeasurePointType type, UslOboz UO, string Text, out int ptype, out Color pcolor, out string name, out UslObozType typeuo)
        {
            int pTypeU = -1;
            ptype = 0;
            pcolor = System.Drawing.Color.Black;
            name = Text;
            typeuo = UslObozType.uoPointNone;


            if (type == geomMeasurePointType.cmpOMS)
            {
                pTypeU = GetIndexFromParam(SetupParams.GetValue("okscbPT_OMS", true), 2);
                pcolor = GetColorFromParam(SetupParams.GetValue("okspPT_OMS", true), System.Drawing.Color.Blue);
            }

            else if (type == geomMeasurePointType.cmpMZ)
            {
                pTypeU = GetIndexFromParam(SetupParams.GetValue("okscbPT_MZ", true), 3);
                pcolor = GetColorFromParam(SetupParams.GetValue("okspPT_MZ", true), System.Drawing.Color.Blue);
            }
            else if (type == geomMeasurePointType.cmpGPS)
            {
                pTypeU = GetIndexFromParam(SetupParams.GetValue("okscbPT_GPS", true), 0);
                pcolor = GetColorFromParam(SetupParams.GetValue("okspPT_GPS", true), System.Drawing.Color.Blue);
            }
            else if (type == geomMeasurePointType.cmpPSO)
            {
                pTypeU = GetIndexFromParam(SetupParams.GetValue("okscbPT_PSO", true), 4);
                pcolor = GetColorFromParam(SetupParams.GetValue("okspPT_PSO", true), System.Drawing.Color.Blue);
            }
            else if (type == geomMeasurePointType.cmpTS)
            {
                pTypeU = GetIndexFromParam(SetupParams.GetValue("okscbPT_TS", true), 1);
                pcolor = GetColorFromParam(SetupParams.GetValue("okspPT_TS", true), System.Drawing.Color.Blue);
            }
            else
            {
                pTypeU = -1;
                pcolor = System.Drawing.Color.Blue;
            }


            // An index outside -1 to 4 leaves ptype 0 and uoPointNone. The colour is set on every
            // path above, so it is never left black.
            switch (pTypeU)
            {
                case 0:
                    ptype = 12;
                    typeuo = UslObozType.uoPointGPS;
                    break;
                case 1:
                    ptype = 14;
                    typeuo = UslObozType.uoPointTS;
                    break;
                case 2:
                    ptype = 4;
                    typeuo = UslObozType.uoPointOMS;
                    break;
                case 3:
                    ptype = 11;
                    typeuo = UslObozType.uoPointMZ;
                    break;
                case 4:
                    ptype = 13;
                    typeuo = UslObozType.uoPointPunktSO;
                    break;
                case -1:
                    ptype = 2;
                    typeuo = UslObozType.uoPointNone;
                    break;
            }
        }

        /// <summary>
        /// Same body and index mapping as the UslOboz overload; only the type of the second
        /// parameter differs.
        /// </summary>
        public void GetTypePointMeasure(geomMeasurePointType type, UslObozKPT UO, string Text, out int ptype, out Color pcolor, out string name, out UslObozType typeuo)
        {
            int pTypeU = -1;
            ptype = 0;
            pcolor = System.Drawing.Color.Black;
            name = Text;
            typeuo = UslObozType.uoPointNone;


            if (type == geomMeasurePointType.cmpOMS)
            {
                pTypeU = GetIndexFromParam(SetupParams.GetValue("okscbPT_OMS", true), 2);
                pcolor = GetColorFromParam(SetupParams.GetValue("okspPT_OMS", true), System.Drawing.Color.Blue);
            }

            else if (type == geomMeasurePointType.cmpMZ)
            {
                pTypeU = GetIndexFromParam(SetupParams.GetValue("okscbPT_MZ", true), 3);
                pcolor = GetColorFromParam(SetupParams.GetValue("okspPT_MZ", true), System.Drawing.Color.Blue);
            }
            else if (type == geomMeasurePointType.cmpGPS)
            {
                pTypeU = GetIndexFromParam(SetupParams.GetValue("okscbPT_GPS", true), 0);
                pcolor = GetColorFromParam(SetupParams.GetValue("okspPT_GPS", true), System.Drawing.Color.Blue);
            }
            else if (type == geomMeasurePointType.cmpPSO)
            {
                pTypeU = GetIndexFromParam(SetupParams.GetValue("okscbPT_PSO", true), 4);
                pcolor = GetColorFromParam(SetupParams.GetValue("okspPT_PSO", true), System.Drawing.Color.Blue);
            }
            else if (type == geomMeasurePointType.cmpTS)
            {
                pTypeU = GetIndexFromParam(SetupParams.GetValue("okscbPT_TS", true), 1);
                pcolor = GetColorFromParam(SetupParams.GetValue("okspPT_TS", true), System.Drawing.Color.Blue);
            }
            else
            {
                pTypeU = -1;
                pcolor = System.Drawing.Color.Blue;
            }


            // Uses the same index-to-symbol table as the UslOboz overload, so stored values read
            // the same way in both methods.
            switch (pTypeU)
            {
                case 0:
                    ptype = 12;
                    typeuo = UslObozType.uoPointGPS;
                    break;
                case 1:
                    ptype = 14;
                    typeuo = UslObozType.uoPointTS;
                    break;
                case 2:
                    ptype = 4;
                    typeuo = UslObozType.uoPointOMS;
                    break;
                case 3:
                    ptype = 11;
                    typeuo = UslObozType.uoPointMZ;
                    break;
                case 4:
                    ptype = 13;
                    typeuo = UslObozType.uoPointPunktSO;
                    break;
                case -1:
                    ptype = 2;
                    typeuo = UslObozType.uoPointNone;
                    break;
            }
        }
        #endregion
    }

}
