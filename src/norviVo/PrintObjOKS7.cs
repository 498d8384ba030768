/*
 * Supports a report printer: formatting helpers, symbol settings for measured points, and a
 * geometry collector. The formatting helpers turn raw values into report text and use "-" (or an
 * empty string) when a value is missing or a sentinel. The GetTypePointMeasure pair reads symbol
 * index and colour settings from SetupParams for each measurement method. InitPointsSegmentsMP
 * clears and refills the shared _points, _segments and _segmentszu lists, merging coincident
 * items; it also sets flags on the geometry items it is given. InitLinksParcel rebuilds
 * _ParcelLinks and _dictSrcParcel, so the Init calls must run before anything reads those fields.
 */
using allCommonTypeObmen;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Windows.Forms;
using alvaVel;
using kiCommonType;
using aldeLia;
using garveRo;
using norviVo;

namespace norviVo
{
    #region PrintObjOKS7
    
    public partial class PrintObjOKS7
    {
        /// <summary>
        /// Template paths come from the folder that holds the running executable, so the DOT folder
        /// has to sit next to it. The collections start empty, and the Init methods clear them
        /// before each refill, so one instance can be reused across runs.
        /// </summary>
        public PrintObjOKS7() {
            FileInfo fileInfo = new FileInfo(Application.ExecutablePath);
            this._basepath = fileInfo.Directory + "\\DOT";
            this._emptydot = this._basepath + "\\EmptyPortret.dot";
            this._project = null;
            this._points = new List<geomPointItem>();
            this._segments = new List<geomSegmentItem>();
            this._segmentszu = new List<geomSegmentItem>();
            this._dictSrcParcel = new SortedList<long, ALLObjectInfoItem>();
            this._dictCBO = new Dictionary<actCadNumBlock, List<LMObject>>();
            this._sowners = new Dictionary<string, string>();
            this._content = new ListTable(2);
        }

        /// <summary>
        /// Only an exact empty string becomes "-". Null and whitespace are returned unchanged.
        /// </summary>
        public string PB(string val) {
            if (val == string.Empty)
                return "-";
            else
                return val;
        }

        /// <summary>
        /// Each Replace pass turns a run of n spaces into ceil(n/2), so four passes collapse runs
        /// of up to 16 spaces. For example, 16 becomes 8, then 4, then 2, then 1, while 17 ends as
        /// 2 spaces.
        /// </summary>
        public string PBP(string val) {
            val = val.Replace("  ", " ");
            val = val.Replace("  ", " ");
            val = val.Replace("  ", " ");
            val = val.Replace("  ", " ");
            // After collapsing, a single remaining space counts as empty and gives "-".
            if (val == string.Empty | val == " ")
                return "-";
            else
                return val;
        }

        public bool GetFullKNParam() {
            return kiCommonType.kiParamItem.param_FullKN == "true";
        }

        /// <summary>
        /// Unless the full-number setting is "true", the text is split on ':' and the first three
        /// fields are dropped. The result keeps a leading colon: "50:01:0010101:123" becomes
        /// ":123". Input with three or fewer fields is returned unchanged.
        /// </summary>
        public string GetKN(string _kn) {
            string str = _kn;
            if (!this.GetFullKNParam()) {
                char[] chArray = new char[1] { ":".ToCharArray()[0] };
                string[] strArray = _kn.Split(chArray);
                str = _kn;
                if (strArray.Length > 3) {
                    str = string.Empty;
                    int index = 3;
                    do
                    {
                        str += ":" + strArray[index];
                        ++index;
                    }
                    while (index <= strArray.Length - 1);
                }
            }
            return str;
        }

        public string GetKN1(string _kn) {
            return _kn;
        }

        /// <summary>
        /// An empty or null setting gives the default. Any other text goes through Convert.ToInt32,
        /// which throws on non-numeric input.
        /// </summary>
        private int GetIndexFromParam(string _param, int _default) {
            if (_param != string.Empty && _param != null)
                return Convert.ToInt32(_param);
            return _default;
        }

        /// <summary>
        /// The stored setting is read as a packed 32-bit ARGB integer. Empty or null gives the
        /// default colour.
        /// </summary>
        private Color GetColorFromParam(string _color, Color _default) {
            if (_color != string.Empty && _color != null)
                return Color.FromArgb(Convert.ToInt32(_color));
            return _default;
        }

        /// <summary>
        /// Any stored value collapses to two outcomes: 0 gives 1, and every other number gives 2.
        /// </summary>
        private int GetTypeLineFromParam(string _param, int _default) {
            if (_param != string.Empty && _param != null) {
                if (Convert.ToInt32(_param) == 0)
                    return 1;
                else
                    return 2;
            }
            return _default;
        }

        /// <summary>
        /// Like GetTypeLineFromParam, this is two-way: 0 gives 6, and every other number gives 9.
        /// </summary>
        private int GetTypePointFromParam(string _param, int _default) {
            if (_param != string.Empty && _param != null) {
                if (Convert.ToInt32(_param) == 0)
                    return 6;
                else
                    return 9;
            }
            return _default;
        }

        /// <summary>
        /// Returns true if some source object with the same zuVellenixlNumber has points, and
        /// parent becomes the last such match. noPoint is set independently when any same-numbered
        /// source has none, so both can be true.
        /// </summary>
        private bool FindFromSource(ALLObjectInfoItem obj, IList<ALLObjectInfoItem> arrObj, out bool noPoint, out ALLObjectInfoItem parent) {
            bool hasPoints = false;
            parent = null;
            noPoint = false;
            foreach (ALLObjectInfoItem
            objectInfoItem in arrObj)
            {
                // The & operator does not short-circuit, so the point lookup runs for every source
                // item, including items whose number does not match.
                if (obj.zuVellenixlNumber == objectInfoItem.zuVellenixlNumber & geomPointItem.GetObjectPoints(objectInfoItem.Id, true).Length != 0) {
                    hasPoints = true;
                    parent = objectInfoItem;
                }
                if (obj.zuVellenixlNumber == objectInfoItem.zuVellenixlNumber & geomPointItem.GetObjectPoints(objectInfoItem.Id, true).Length == 0)
                    noPoint = true;
            }
            return hasPoints;
        }

        /// <summary>
        /// Same rule as FindFromSource, applied to parts matched by oksNumberRecord inside source
        /// objects that share the vellenixl number.
        /// </summary>
        private bool FindPartFromSource(ALLObjPartInfoItem part, IList<ALLObjectInfoItem> arrObj, out bool noPoint) {
            bool hasPoints = false;
            noPoint = false;
            foreach (ALLObjectInfoItem
            objectInfoItem in arrObj) {
                if (part.Object.zuVellenixlNumber == objectInfoItem.zuVellenixlNumber) {
                    foreach (ALLObjPartInfoItem
                    objPartInfoItem in objectInfoItem.GetPartList()) {
                        // Only parts of source objects with the same vellenixl number are
                        // compared. Each part is matched on oksNumberRecord, and its points are
                        // looked up twice, once for each flag.
                        if (part.oksNumberRecord == objPartInfoItem.oksNumberRecord & geomPointItem.GetObjectPartPoints(objPartInfoItem.Id, true).Length != 0)
                            hasPoints = true;
                        if (part.oksNumberRecord == objPartInfoItem.oksNumberRecord & geomPointItem.GetObjectPartPoints(objPartInfoItem.Id, true).Length == 0)
                            noPoint = true;
                    }
                }
            }
            return hasPoints;
        }

        /// <summary>
        /// The result has the same length and order as the input, with one LMObject built from each
        /// item's Id.
        /// </summary>
        private LMObject[] ConvertObject(ALLObjectInfoItem[] arrObj) {
            LMObject[] lmObjectArray = new LMObject[arrObj.Length];
            for (int index = 0; index < arrObj.Length; index++)
            {
                lmObjectArray[index] = new LMObject(arrObj[index].Id);
            }
            return lmObjectArray;
        }

        /// <summary>
        /// An empty string becomes "0.00". Null and other text pass through unchanged.
        /// </summary>
        private string NI(string _st) {
            if (_st == string.Empty)
                return "0.00";
            else
                return _st;
        }

        /// <summary>
        /// _dictSrcParcel is cleared and rebuilt from every link's ObjSrc. Null sources are
        /// skipped, and when an Id repeats, the first object seen is kept. Because it is a
        /// SortedList, later reads come out in ascending Id order.
        /// </summary>
        private void InitLinksParcel(ALLObjectInfoItem[] arrObj, bool allsrc) {
            this._dictSrcParcel.Clear();
            this._ParcelLinks = new ParcelLinks[arrObj.Length];
            for (int index1 = 0; index1 < arrObj.Length; index1++)
            {
                this._ParcelLinks[index1] = new ParcelLinks(arrObj[index1].FileParent, arrObj[index1], allsrc);
                foreach (ALLObjectInfoItem objSrc in this._ParcelLinks[index1].ObjSrc)
                {
                    if (objSrc != null) {
                        if (!this._dictSrcParcel.ContainsKey(objSrc.Id))
                            this._dictSrcParcel.Add(objSrc.Id, objSrc);
                    }
                }
            }
        }

        /// <summary>
        /// The order of the Add calls below matters because AddPointMP and AddSegmentMP merge with
        /// whatever is already in the lists. Object-level geometry goes in before its parts, and
        /// parcel segments go to the separate _segmentszu list.
        /// </summary>
        private void InitPointsSegmentsMP(bool Part, ALLObjectInfoItem[] sobjs) {
            this._points.Clear();
            this._segments.Clear();
            this._segmentszu.Clear();
            foreach (ALLObjectInfoItem
            objectInfoItem in sobjs) {
                // Object points are added with CZU cleared and pntEnough forced on.
                this.AddPointsMP(geomPointItem.GetObjectPoints(objectInfoItem.Id, true), false, true);
                this.AddSegmentsMP(geomSegmentItem.GetObjectSegments(objectInfoItem.Id, true), false, false, false);
                if (Part) {
                    foreach (ALLObjPartInfoItem
                    objPartInfoItem in objectInfoItem.GetPartList()) {
                        // Part points are flagged CZU without forcing pntEnough. A part point on
                        // an object point's coordinates merges into that entry rather than adding
                        // a new one.
                        this.AddPointsMP(geomPointItem.GetObjectPartPoints(objPartInfoItem.Id, true), true, false);
                        this.AddSegmentsMP(geomSegmentItem.GetObjectPartSegments(objPartInfoItem.Id, true), false, true, false);
                    }
                }
                // Only parcels and their direct children are walked; deeper descendants are not
                // visited.
                foreach (ALLParcelInfoItem alParcelInfoItem in objectInfoItem.GetParcelList()) {
                    this.AddSegmentsMPZU(geomSegmentItem.GetParcelSegments(alParcelInfoItem.Id, true), false, false, false);
                    foreach (ALLParcelInfoItem alParcelInfoItem1 in alParcelInfoItem.GetChildList()) {
                        this.AddSegmentsMPZU(geomSegmentItem.GetParcelSegments(alParcelInfoItem1.Id, true), false, false, false);
                    }
                }
            }
        }

        private void AddPoints(geomPointItem[] arrMP) {
            foreach (geomPointItem pointItem in arrMP)
                this.AddPoint(pointItem);
        }

        private void AddPointsMP(geomPointItem[] arrMP, bool prCZU, bool prAdjust) {
            foreach (geomPointItem mpa in arrMP)
                this.AddPointMP(mpa, prCZU, prAdjust);
        }

        /// <summary>
        /// Every existing point is checked, not only the first match, so several equal-coordinate
        /// entries can all be affected by one call.
        /// </summary>
        private void AddPoint(geomPointItem mpa) {
            bool isNew = true;
            int index = 0;
            while (index <= this._points.Count - 1) {
                geomPointItem mp = this._points[index];
                if (mp.EqualsXY(mpa)) {
                    // Two points at the same XY with different numbers stop the whole build with
                    // an ArgumentException. The message names the coordinates and both numbers.
                    if (mp.pntNum != mpa.pntNum)
                        throw new ArgumentException("Точка с координатами (" + mp.pntX.ToString("0.##") + ", " + mp.pntY.ToString("0.##") + ") имеет разные номера " + mp.pntNum + ", " + mpa.pntNum + ". Необходимо обновить межевую информацию для проектируемых ЗУ.");
                    // A deleted incoming point replaces the stored entry, so the deletion state
                    // wins over the earlier copy.
                    if (mpa.pntIsDel)
                        this._points[index] = mpa;
                    isNew = false;
                }
                ++index;
            }
            if (!isNew)
                return;

            this._points.Add(mpa);
        }

        /// <summary>
        /// The incoming item is changed before the search: CZU is overwritten, and pntEnough can
        /// only be switched on here, never off. These flags stick even when the point is merged
        /// away and not added.
        /// </summary>
        private void AddPointMP(geomPointItem mpa, bool prCZU, bool prAdjust)
        {
            mpa.CZU = prCZU;
            mpa.pntEnough = mpa.pntEnough | prAdjust;
            bool isNew = true;
            for (int index = 0; index < this._points.Count; index++)
            {
                geomPointItem point = this._points[index];
                if (point.EqualsXY(mpa))
                {
                    geomContourItem contourByPoint1 = geomContourItem.GetContourByPoint(mpa.Id, "");
                    geomContourItem contourByPoint2 = geomContourItem.GetContourByPoint(point.Id, "");
                    // Neither point lies on an OMS marker contour, so only the number and the
                    // deletion state are merged.
                    if (contourByPoint1.cnVidContour != geomContourVid.covOMSMarker & contourByPoint2.cnVidContour != geomContourVid.covOMSMarker)
                    {
                        isNew = false;
                        if (mpa.pntIsDel)
                        {
                            this._points[index] = mpa;
                        }
                        else
                        {
                            // Differing numbers are combined on the stored point rather than
                            // rejected. For example, "5" merged with "12" becomes "5(12)", and a
                            // third match would append again.
                            if (this._points[index].pntNum != mpa.pntNum)
                            {
                                this._points[index].pntNum = this._points[index].pntNum + "(" + mpa.pntNum + ")";
                            }
                        }
                    }
                    else
                    {
                        isNew = false;
                        if (mpa.pntIsDel)
                        {
                            this._points[index] = mpa;
                        }
                        else
                        {
                            if (this._points[index].pntNum != mpa.pntNum)
                                this._points[index].pntNum = this._points[index].pntNum + "(" + mpa.pntNum + ")";
                            // When the incoming point belongs to an OMS marker contour, the stored
                            // entry also takes its radius and Id. Later lookups by Id then reach
                            // the marker point.
                            if (contourByPoint1.cnVidContour == geomContourVid.covOMSMarker)
                            {
                                this._points[index].pntRadius = mpa.pntRadius;
                                this._points[index].Id = mpa.Id;
                            }
                        }
                    }
                }
            }
            // A point is appended only when no stored point shares its XY.
            if (isNew)
                this._points.Add(mpa);
        }

        private void AddSegments(geomSegmentItem[] arrSG, bool src) {
            foreach (geomSegmentItem geomSegmentItem in arrSG)
                this.AddSegment(geomSegmentItem, src);
        }

        private void AddSegmentsMP(geomSegmentItem[] arrSG, bool src, bool prCZU, bool ISX) {
            foreach (geomSegmentItem mpa in arrSG)
                this.AddSegmentMP(mpa, src, prCZU, ISX);
        }

        private void AddSegmentsMPZU(geomSegmentItem[] arrSG, bool src, bool prCZU, bool ISX) {
            foreach (geomSegmentItem mpa in arrSG)
                this.AddSegmentMPZU(mpa, src, prCZU, ISX);
        }

        /// <summary>
        /// Equality is decided by EqualsOksXY. A match is replaced when the new segment is deleted,
        /// or when it is marked Enough and is not a source segment; otherwise the first stored copy
        /// stays.
        /// </summary>
        private void AddSegment(geomSegmentItem sga, bool src) {
            bool isNew = true;
            for (int index = 0; index < this._segments.Count; index++)
            {
                geomSegmentItem segment = this._segments[index];
                if (this._segments[index].EqualsOksXY(sga))
                {
                    // && binds tighter than ||, so this reads as segIsDel || (Enough && !src).
                    if (sga.segIsDel || sga.Enough && !src)
                    {
                        this._segments[index] = sga;
                    }
                    isNew = false;
                }
            }
            if (isNew)
            {
                this._segments.Add(sga);
                if (src)
                    sga.segStatus = geomSegmentStatus.gsSrc;
            }
            // Owner bookkeeping skips source segments and agreed segments. Others add segNote to
            // segNear in _sowners, keyed by the trimmed note.
            if (src || sga.segAgree == geomSegmentAgreeInfo.segaiAgree)
                return;
            string key = sga.segNote.Trim();
            // An empty note is ignored, and when a note repeats, the first neighbour text recorded
            // is kept.
            if (key.Length <= 0 || this._sowners.ContainsKey(key))
                return;
            this._sowners.Add(key, sga.segNear.Trim());
        }

        /// <summary>
        /// Same merge rule as AddSegment, except that Enough is forced true first. With src false,
        /// every matching stored segment is therefore replaced by the new one.
        /// </summary>
        private void AddSegmentMP(geomSegmentItem sga, bool src, bool prCZU, bool ISX)
        {
            sga.CZU = prCZU;
            sga.ISX = ISX;
            sga.Enough = true;
            bool isNew = true;
            for (int index = 0; index < this._segments.Count; index++)
            {
                geomSegmentItem segment = this._segments[index];
                if (this._segments[index].EqualsOksXY(sga))
                {
                    if (sga.segIsDel || sga.Enough & !src)
                    {
                        this._segments[index] = sga;
                    }
                    isNew = false;
                }
            }
            if (isNew)
            {
                this._segments.Add(sga);
                if (src)
                    sga.segStatus = geomSegmentStatus.gsSrc;
            }
            if (src || sga.segAgree == geomSegmentAgreeInfo.segaiAgree)
                return;
            string key = sga.segNote.Trim();
            if (key.Length <= 0 || this._sowners.ContainsKey(key))
                return;
            this._sowners.Add(key, sga.segNear.Trim());
        }

        /// <summary>
        /// Parcel segments go into _segmentszu with de-duplication only. The first copy at given
        /// coordinates is kept, Enough is not touched, and no owner is recorded.
        /// </summary>
        private void AddSegmentMPZU(geomSegmentItem sga, bool src, bool prCZU, bool ISX)
        {
            sga.CZU = prCZU;
            sga.ISX = ISX;
            bool isNew = true;
            for (int index = 0; index < this._segmentszu.Count; index++)
            {
                geomSegmentItem segment = this._segmentszu[index];
                if (this._segmentszu[index].EqualsOksXY(sga))
                    isNew = false;
            }
            if (!isNew)
                return;
            this._segmentszu.Add(sga);
        }

        /// <summary>
        /// A match needs an exact double comparison of the first vertex of the first contour, plus
        /// an equal Name. The loop keeps going after a hit but cannot reset the flag.
        /// </summary>
        private bool FindPointOMS(List<DocMapObject> lst, DocMapObject obj) {
            bool found = false;
            foreach (DocMapObject docMapObject in lst) {
                if (docMapObject.objContur[0].X[0] == obj.objContur[0].X[0] & docMapObject.objContur[0].Y[0] == obj.objContur[0].Y[0] & docMapObject.Name == obj.Name)
                    found = true;
            }
            return found;
        }

        /// <summary>
        /// Works like FindPointOMS but compares the first two vertices of the first contour.
        /// Segments with the same ends in reverse order do not match.
        /// </summary>
        private bool FindLineOMS(List<DocMapObject> lst, DocMapObject obj) {
            bool found = false;
            foreach (DocMapObject docMapObject in lst) {
                if (docMapObject.objContur[0].X[0] == obj.objContur[0].X[0] & docMapObject.objContur[0].Y[0] == obj.objContur[0].Y[0] & docMapObject.objContur[0].X[1] == obj.objContur[0].X[1] & docMapObject.objContur[0].Y[1] == obj.objContur[0].Y[1] & docMapObject.Name == obj.Name)
                    found = true;
            }
            return found;
        }
        
        /// <summary>
        /// The five formula images are written from embedded resources into the DOT folder next to
        /// the executable. That folder is the same as _basepath but is rebuilt here from the
        /// executable path.
        /// </summary>
        public void SaveFormula() {
            FileInfo fileInfo = new FileInfo(Application.ExecutablePath);
            string str = fileInfo.Directory + "\\DOT\\";
            Bitmap bitmap1 = global::norviVo.Properties.Resources.Формула1;
            Bitmap bitmap2 = global::norviVo.Properties.Resources.Формула2;
            Bitmap bitmap3 = global::norviVo.Properties.Resources.Формула3;
            Bitmap bitmap4 = global::norviVo.Properties.Resources.Формула4;
            Bitmap bitmap5 = global::norviVo.Properties.Resources.Формула5;
            // Any existing copy is deleted before the fresh image is saved under the same name.
            if (File.Exists(str + "Формула1.bmp"))
                File.Delete(str + "Формула1.bmp");
            if (File.Exists(str + "Формула2.bmp"))
                File.Delete(str + "Формула2.bmp");
            if (File.Exists(str + "Формула3.bmp"))
                File.Delete(str + "Формула3.bmp");
            if (File.Exists(str + "Формула4.bmp"))
                File.Delete(str + "Формула4.bmp");
            if (File.Exists(str + "Формула5.bmp"))
                File.Delete(str + "Формула5.bmp");
            bitmap1.Save(str + "Формула1.bmp");
            bitmap2.Save(str + "Формула2.bmp");
            bitmap3.Save(str + "Формула3.bmp");
            bitmap4.Save(str + "Формула4.bmp");
            bitmap5.Save(str + "Формула5.bmp");
        }

        /// <summary>
        /// int.MinValue acts as the "no value" marker and prints as "-".
        /// </summary>
        private string RTI(int _st)
        {
            if (_st == int.MinValue)
                return "-";
            else
                return _st.ToString();
        }

        /// <summary>
        /// double.MinValue is the "no value" marker. Other values get one decimal place in the
        /// current culture, so 12.345 prints as 12.3.
        /// </summary>
        private string RTD(double _st) {
            if (_st == double.MinValue)
                return "-";
            else
                return _st.ToString("0.0");
        }

        /// <summary>
        /// A single space, null, empty and a lone carriage return all give "-". The &amp; operator
        /// evaluates every comparison, which is harmless for null.
        /// </summary>
        private string RT(string _st) {
            if (_st != " " & _st != null & _st != string.Empty & _st != "\r")
                return _st;
            else
                return "-";
        }

        /// <summary>
        /// Empty or "\r" gives an empty string. Other text is prefixed with the right-type label.
        /// </summary>
        private string RTP(string _st)
        {
            string str = !(_st != string.Empty & _st != "\r") ? string.Empty : ", вид права - " + _st;
            // Null takes the prefix branch, and concatenating null leaves just the label. This
            // check turns that case back into an empty string.
            if (str == ", вид права - ")
                return string.Empty;
            return str;
        }

        /// <summary>
        /// Same as RTP but with a bare ", " prefix. Null also ends as an empty string through the
        /// second check.
        /// </summary>
        private string RTPD(string _st)
        {
            string str = !(_st != string.Empty & _st != "\r") ? string.Empty : ", " + _st;
            if (str == ", ")
                return string.Empty;
            else
                return str;
        }

        /// <summary>
        /// Text is parsed with the invariant culture, so "3.456" becomes "3.46" in the current
        /// culture's format. Text that does not parse, such as "3,5", is returned unchanged, and
        /// only empty or "\r" gives "-".
        /// </summary>
        private string DT(string _st)
        {
            double result = 0.0;
            string str = _st;
            if (double.TryParse(_st, NumberStyles.Float, CultureInfo.InvariantCulture, out result))
                str = result.ToString("0.00");
            if (!(_st != string.Empty & _st != "\r"))
                return "-";
            else
                return str;
        }

        /// <summary>
        /// Zero becomes "-" both when it parses and when it matches one of the listed literal
        /// spellings. "0.000" parses to zero and so also gives "-", while unparsable text other
        /// than those spellings is returned as-is.
        /// </summary>
        private string DTN(string _st)
        {
            double result = 0.0;
            string str = _st;
            if (double.TryParse(_st, NumberStyles.Float, CultureInfo.InvariantCulture, out result))
                str = result != 0.0 ? result.ToString("0.00") : "-";
            if (!(_st != string.Empty & _st != "\r" & _st != "0" & _st != "0.00" & _st != "0,00"))
                return "-";
            else
                return str;
        }

        /// <summary>
        /// Only positive values are printed. Zero, negatives, NaN and the double.MinValue marker
        /// all give "-".
        /// </summary>
        private string DTND(double _st) {
            if (_st > 0.0)
                return _st.ToString("0.00");
            else
                return "-";
        }

        /// <summary>
        /// "0.##" drops trailing zeros, so "2.50" becomes "2.5" and "3.00" becomes "3". Otherwise
        /// this behaves like DT.
        /// </summary>
        private string DTS(string _st) {
            double result = 0.0;
            string str = _st;
            if (double.TryParse(_st, NumberStyles.Float, CultureInfo.InvariantCulture, out result))
                str = result.ToString("0.##");
            if (!(_st != string.Empty & _st != "\r"))
                return "-";
            else
                return str;
        }

        /// <summary>
        /// Besides the empty string, one exact placeholder pattern of spaces and dashes is treated
        /// as empty and replaced by the fallback. Other spacings are not.
        /// </summary>
        public string ES(string _text, string _empty) {
            if (_text == string.Empty || _text == " -   -")
                _text = _empty;
            return _text;
        }

        public bool GetMenuType() {
            return kiCommonType.kiParamItem.param_SmallTitle == "true";
        }

        /// <summary>
        /// Each measurement type reads its own symbol-index and colour settings. A missing index
        /// falls back to that type's default, and a missing colour falls back to blue; any other
        /// type gets index -1. The name is always the passed Text.
        /// </summary>
        public void GetTypePointMeasure11(geomMeasurePointType type, UslOboz UO, string Text, out int ptype, out Color pcolor, out string name, out UslObozType typeuo) {
            int num = -1;
            ptype = 0;
            pcolor = Color.Black;
            name = Text;
            typeuo = UslObozType.uoPointNone;
            if (type == geomMeasurePointType.geomGPS) {
                num = this.GetIndexFromParam(SetupParams.GetValue("okscbPT_OMS", true), 2);
                pcolor = this.GetColorFromParam(SetupParams.GetValue("okspPT_OMS", true), System.Drawing.Color.Blue);
            }
            else if (type == geomMeasurePointType.geomMz) {
                num = this.GetIndexFromParam(SetupParams.GetValue("okscbPT_MZ", true), 1);
                pcolor = this.GetColorFromParam(SetupParams.GetValue("okspPT_MZ", true), System.Drawing.Color.Blue);
            }
            else if (type == geomMeasurePointType.geomGPSRTK) {
                num = this.GetIndexFromParam(SetupParams.GetValue("okscbPT_GPS", true), 0);
                pcolor = this.GetColorFromParam(SetupParams.GetValue("okspPT_GPS", true), System.Drawing.Color.Blue);
            }
            else if (type == geomMeasurePointType.geomPSO) {
                num = this.GetIndexFromParam(SetupParams.GetValue("okscbPT_PSO", true), 3);
                pcolor = this.GetColorFromParam(SetupParams.GetValue("okspPT_PSO", true), System.Drawing.Color.Blue);
            }
            else if (type == geomMeasurePointType.geomTacheo) {
                num = this.GetIndexFromParam(SetupParams.GetValue("okscbPT_TS", true), 4);
                pcolor = this.GetColorFromParam(SetupParams.GetValue("okspPT_TS", true), System.Drawing.Color.Blue);
            }
            else {
                num = -1;
                pcolor = System.Drawing.Color.Blue;
            }
            // A stored index outside 0..4 that is not -1 matches no case. ptype then stays 0 and
            // typeuo stays uoPointNone. For example, geomMz with nothing stored uses 1, giving
            // ptype 11 and uoPointMZ.
            switch (num) {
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
        /// Same setting keys and flow as GetTypePointMeasure11. The swapped defaults mean that with
        /// nothing stored, every type resolves to the same symbol in both methods: geomMz defaults
        /// to 3 here and to 1 there, and both give ptype 11. They differ only once a value is
        /// saved.
        /// </summary>
        public void GetTypePointMeasure(geomMeasurePointType type, UslOboz UO, string Text, out int ptype, out Color pcolor, out string name, out UslObozType typeuo) {
            int num = -1;
            ptype = 0;
            pcolor = System.Drawing.Color.Black;
            name = Text;
            typeuo = UslObozType.uoPointNone;
            if (type == geomMeasurePointType.geomGPS) {
                num = this.GetIndexFromParam(SetupParams.GetValue("okscbPT_OMS", true), 2);
                pcolor = this.GetColorFromParam(SetupParams.GetValue("okspPT_OMS", true), System.Drawing.Color.Blue);
            }
            else if (type == geomMeasurePointType.geomMz) {
                num = this.GetIndexFromParam(SetupParams.GetValue("okscbPT_MZ", true), 3);
                pcolor = this.GetColorFromParam(SetupParams.GetValue("okspPT_MZ", true), System.Drawing.Color.Blue);
            }
            else if (type == geomMeasurePointType.geomGPSRTK) {
                num = this.GetIndexFromParam(SetupParams.GetValue("okscbPT_GPS", true), 0);
                pcolor = this.GetColorFromParam(SetupParams.GetValue("okspPT_GPS", true), System.Drawing.Color.Blue);
            }
            else if (type == geomMeasurePointType.geomPSO) {
                num = this.GetIndexFromParam(SetupParams.GetValue("okscbPT_PSO", true), 4);
                pcolor = this.GetColorFromParam(SetupParams.GetValue("okspPT_PSO", true), System.Drawing.Color.Blue);
            }
            else if (type == geomMeasurePointType.geomTacheo) {
                num = this.GetIndexFromParam(SetupParams.GetValue("okscbPT_TS", true), 1);
                pcolor = this.GetColorFromParam(SetupParams.GetValue("okspPT_TS", true), System.Drawing.Color.Blue);
            }
            else {
                num = -1;
                pcolor = System.Drawing.Color.Blue;
            }
            // Here indices 1, 3 and 4 map to different symbols than in GetTypePointMeasure11 (TS,
            // MZ and PunktSO instead of MZ, PunktSO and TS), so the two methods draw the same
            // setting differently. The defaults above follow this order.
            switch (num) {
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

        #region Fileds
        /// <summary>
        /// Fixed-size counter array of 16 entries. It starts at all zeros for each instance.
        /// </summary>
        private List<PointD> newnumpointPM = new List<PointD>();
        private string _basepath;
        private string _emptydot;
        private int[] _pagecount = new int[16];
        private _formGeom KDFormDocMapVG = null;
        private _formGeomMI KDFormDocMapG = null;
        private LMProject _project;
        /// <summary>
        /// Distinct source objects keyed by Id, refilled by InitLinksParcel.
        /// </summary>
        private SortedList<long, ALLObjectInfoItem> _dictSrcParcel;
        /// <summary>
        /// One link per object passed to InitLinksParcel, in the same order; it is replaced on
        /// every call.
        /// </summary>
        private ParcelLinks[] _ParcelLinks;
        /// <summary>
        /// Merged points from InitPointsSegmentsMP. Entries can be replaced by deleted points or
        /// have their numbers extended as "a(b)".
        /// </summary>
        private List<geomPointItem> _points;
        /// <summary>
        /// Merged object and part segments. A matching segment is replaced by the newer one when it
        /// is deleted or, if not a source segment, marked Enough.
        /// </summary>
        private List<geomSegmentItem> _segments;
        /// <summary>
        /// Parcel segments, kept separate from _segments and de-duplicated by first occurrence.
        /// </summary>
        private List<geomSegmentItem> _segmentszu;
        private geomPointItem[] mpfile;
        private Dictionary<actCadNumBlock, List<LMObject>> _dictCBO;
        private ListTable _content;
        /// <summary>
        /// Maps a trimmed segNote to the trimmed segNear for segments that are neither source nor
        /// agreed. The first note wins, and the map is never cleared by InitPointsSegmentsMP.
        /// </summary>
        private Dictionary<string, string> _sowners;
        #endregion

    }
    #endregion
}
