/*
 * Helpers for building documents about parcels: they turn raw field strings and numbers into
 * display text, with "-" for absent values, and find a parcel's matches among source objects by
 * vellenixl number. They also gather map points and boundary segments into shared lists, merging
 * entries that share coordinates. InitLinksParcel and InitPointsSegmentsMP clear their shared
 * collections first, so each call starts a new fill; the Add* methods then merge into _points,
 * _segments and _segmentszu. Segment additions also record notes of non-coordinated segments in
 * _sowners. The GetTypePointMeasure methods turn a measure point type and the user's settings into
 * a drawing symbol code, a colour and a legend kind.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using garveRo;
using kiCommonType;
using aldeLia;
using System.Drawing;


namespace norviVo
{
  public partial class PrintObjKPT
  {
    /// <summary>
    /// _basepath is the DOT folder beside the running executable, and _emptydot is the
    /// EmptyPortret.dot template inside it; the constructor sets both.
    /// </summary>
    private string _basepath, _emptydot;    

    private LMProject _project;    
    /// <summary>
    /// Source objects gathered by InitLinksParcel, keyed by object Id so each Id is held once and
    /// read in ascending Id order.
    /// </summary>
    private SortedList<long, ALLObjectInfoItem> _dictSrcParcel;
    private ParcelLinks[] _ParcelLinks;

    /// <summary>
    /// Points merged by coordinates through AddPoint and AddPointMP; no two stored entries share XY
    /// unless they entered the list before any match was checked.
    /// </summary>
    private List<geomPointItem> _points;
    /// <summary>
    /// Segments merged by EqualsOksXY through AddSegment and AddSegmentMP.
    /// </summary>
    private List<geomSegmentItem> _segments;
    /// <summary>
    /// Segment list filled only by AddSegmentMPZU, where the first segment with given coordinates
    /// stays and later matches are dropped.
    /// </summary>
    private List<geomSegmentItem> _segmentszu;
    geomPointItem[] mpfile;
    private Dictionary<allCommonTypeObmen.actCadNumBlock, List<LMObject>> _dictCBO;
    private ListTable _content;
    private int[] _pagecount = new int[16];

    private List<PointD> newnumpointPM = new List<PointD>();

    private _formGeom KDFormDocMapVG = null;
    private _formGeomMI KDFormDocMapG = null;

    /// <summary>
    /// Maps a trimmed segment note to the trimmed segNear text of the first non-coordinated segment
    /// that carried that note; later segments with the same note do not overwrite it.
    /// </summary>
    private Dictionary<string, string> _sowners;

    public PrintObjKPT()
    {
        FileInfo t = new FileInfo(Application.ExecutablePath);
        _basepath = t.Directory + "\\DOT";
        _emptydot = _basepath + "\\EmptyPortret.dot";

        _project = null;

        _points = new List<geomPointItem>();
        _segments = new List<geomSegmentItem>();
        _segmentszu = new List<geomSegmentItem>();

        _dictSrcParcel = new SortedList<long, ALLObjectInfoItem>();
        _dictCBO = new Dictionary<allCommonTypeObmen.actCadNumBlock, List<LMObject>>();
        _sowners = new Dictionary<string, string>();
        _content = new ListTable(2);
    }

    public string PB(string val)
    {
      // Only an empty string or exactly "\r\n" counts as blank here; a lone space or "\r" is
      // returned unchanged.
      if (val == string.Empty || val == "\r\n") return "-";
      else return val;
    }

    public string PBP(string val)
    {
      // Each Replace halves a run of spaces, rounding up, so four passes shrink runs of up to 16
      // spaces to one (16→8→4→2→1); a run of 17 ends as two spaces.
      val = val.Replace("  ", " ").Replace("  ", " ").Replace("  ", " ").Replace("  ", " ");
       
      if (val == string.Empty || val == " ") return "-";
      else return val;
    }
        public bool GetFullKNParam()
        {
            bool stbool = false;
            // The comparison is exact and case-sensitive, so only the string "true" turns the full
            // number on.
            stbool = kiParamItem.param_FullKN == "true";
            return stbool;
        }
        public string GetKN(string _kn)
        {
            string kn = _kn;
            bool stbool = GetFullKNParam();
            if (!stbool)
            {
                // With the full-number setting off, a number with more than three ':'-separated
                // parts keeps only the parts after the third, each prefixed by ':', e.g.
                // "A:B:C:D:E" gives ":D:E"; numbers with three parts or fewer are returned whole.
                string[] massKN = _kn.Split(":".ToCharArray()[0]);
                kn = _kn;
                if (massKN.Length > 3)
                {
                    kn = string.Empty;
                    for (int i = 3; i < massKN.Length; i ++)
                    {
                        kn += ":" + massKN[i];
                    }
                }
            }
            return kn;
        }
        public string GetKN1(string _kn)
        {
            return _kn;
        }
        private int GetIndexFromParam(string _param, int _default)
        {
            // A null or empty setting gives the default; any other text goes through
            // Convert.ToInt32, which throws FormatException when it is not an integer.
            if (_param != string.Empty && _param != null) return Convert.ToInt32(_param);
            else return _default;
        }

        private Color GetColorFromParam(string _color, Color _default)
        {
            // The stored integer is read as a packed ARGB value, so the alpha byte comes from the
            // setting as well.
            if (_color != string.Empty && _color != null) return Color.FromArgb(Convert.ToInt32(_color));
            else return _default;
        }
        private int GetTypeLineFromParam(string _param, int _default)
        {
            if (_param != string.Empty && _param != null)
            {
                // A stored 0 selects line type 1 and any other number selects 2.
                if (Convert.ToInt32(_param) == 0) return 1;
                else return 2;
            }
            else return _default;
        }
        private int GetTypePointFromParam(string _param, int _default)
        {
            if (_param != string.Empty && _param != null)
            {
                // A stored 0 selects point type 6 and any other number selects 9.
                if (Convert.ToInt32(_param) == 0) return 6;
                else return 9;
            }
            else return _default;
        }
        /// <summary>
        /// Matches by vellenixl number only. fl means some match has points, parent is the last
        /// match with points, noPoint means some match has none, and ut means any match exists.
        /// Both fl and noPoint can be true when duplicates disagree.
        /// </summary>
        private bool FindFromSource(ALLObjectInfoItem obj, IList<ALLObjectInfoItem> arrObj, out bool noPoint,out ALLObjectInfoItem parent, out bool ut)
        {
            bool fl = false;
            parent = null;
            noPoint = false;
            ut = false;
            foreach (ALLObjectInfoItem o in arrObj)
            {
                // Each match queries the geometry store by object Id rather than reading o.Points,
                // and the loop runs over the whole list, so parent ends as the last matching
                // object with points.
                if (obj.zuVellenixlNumber == o.zuVellenixlNumber && geomPointItem.GetObjectPoints(o.Id, true).Length > 0) { fl = true; parent = o; }
                if (obj.zuVellenixlNumber == o.zuVellenixlNumber && geomPointItem.GetObjectPoints(o.Id, true).Length == 0) noPoint = true;
                if (obj.zuVellenixlNumber == o.zuVellenixlNumber) ut = true;
            }
            return fl;
        }
        /// <summary>
        /// Works like the overload above without the ut flag: fl tells whether any match by
        /// vellenixl number has points, parent is the last such match, and noPoint tells whether
        /// any match has none.
        /// </summary>
        private bool FindFromSource(ALLObjectInfoItem obj, IList<ALLObjectInfoItem> arrObj, out bool noPoint, out ALLObjectInfoItem parent)
        {
            bool fl = false;
            parent = null;
            noPoint = false;
            foreach (ALLObjectInfoItem o in arrObj)
            {
                if (obj.zuVellenixlNumber == o.zuVellenixlNumber && geomPointItem.GetObjectPoints(o.Id, true).Length > 0) { fl = true; parent = o; }
                if (obj.zuVellenixlNumber == o.zuVellenixlNumber && geomPointItem.GetObjectPoints(o.Id, true).Length == 0) noPoint = true;
            }
            return fl;
        }

        /// <summary>
        /// Unlike the overloads above, this one reads each candidate's own Points array instead of
        /// asking the geometry store, and it returns no parent.
        /// </summary>
        private bool FindFromSource(ALLObjectInfoItem obj, IList<ALLObjectInfoItem> arrObj, out bool noPoint)
        {
            bool fl = false;
            noPoint = false;
            foreach (ALLObjectInfoItem o in arrObj)
            {
                if (obj.zuVellenixlNumber == o.zuVellenixlNumber && o.Points.Length > 0) fl = true;
                if (obj.zuVellenixlNumber == o.zuVellenixlNumber && o.Points.Length == 0) noPoint = true;
            }
            return fl;
        }
        /// <summary>
        /// Same as the overload above, plus ut, which is set when any candidate has the same
        /// vellenixl number, whether it has points or not.
        /// </summary>
        private bool FindFromSource(ALLObjectInfoItem obj, IList<ALLObjectInfoItem> arrObj, out bool noPoint, out bool ut)
        {
            bool fl = false;
            noPoint = false;
            ut = false;
            foreach (ALLObjectInfoItem o in arrObj)
            {
                if (obj.zuVellenixlNumber == o.zuVellenixlNumber && o.Points.Length > 0) fl = true;
                if (obj.zuVellenixlNumber == o.zuVellenixlNumber && o.Points.Length == 0) noPoint = true;
                if (obj.zuVellenixlNumber == o.zuVellenixlNumber) ut = true;
            }
            return fl;
        }

        /// <summary>
        /// A part matches only inside parcels with the same vellenixl number and with the same
        /// oksNumberRecord; otherwise both outputs stay false.
        /// </summary>
        private bool FindPartFromSource(ALLObjPartInfoItem part, IList<ALLObjectInfoItem> arrObj, out bool noPoint)
        {
            bool fl = false;
            noPoint = false;
            foreach (ALLObjectInfoItem o in arrObj)
            {
                if (part.Object.zuVellenixlNumber == o.zuVellenixlNumber)
                {
                    foreach (ALLObjPartInfoItem pr in o.GetPartList())
                    {
                        // Part points are fetched by the candidate part's Id, so a match depends
                        // on the geometry stored for that part, not for the whole parcel.
                        if (part.oksNumberRecord == pr.oksNumberRecord && geomPointItem.GetObjectPartPoints(pr.Id, true).Length > 0) fl = true;
                        if (part.oksNumberRecord == pr.oksNumberRecord && geomPointItem.GetObjectPartPoints(pr.Id, true).Length == 0) noPoint = true;
                    }
                }
            }
            return fl;
        }
 
        private LMObject[] ConvertObject(ALLObjectInfoItem[] arrObj)
        {
            // The result has the same length and order as the input, and each entry wraps only the
            // source object's Id.
            LMObject[] obj = new LMObject[arrObj.Length];
            for (int i = 0; i < arrObj.Length; i++)
            {
                obj[i] = new LMObject(arrObj[i].Id);
            }
            return obj;
        }

        private string NI(string _st)
        {
            // Only the empty string becomes "0.00"; null and whitespace pass through unchanged.
            return _st == string.Empty ? "0.00" : _st;
        }

        private void InitLinksParcel(ALLObjectInfoItem[] arrObj, bool allsrc)
        {
            // Both collections are rebuilt on each call, so links from a previous call do not
            // carry over.
            _dictSrcParcel.Clear();
            _ParcelLinks = new ParcelLinks[arrObj.Length];
            for (int i = 0; i < arrObj.Length; i++)
            {
               
                // One link per input object, at the same index as in arrObj.
                _ParcelLinks[i] = new ParcelLinks(arrObj[i].FileParent, arrObj[i], allsrc);
                foreach (ALLObjectInfoItem o in _ParcelLinks[i].ObjSrc)
                {
                    // Null entries in a link's source list are skipped, and an Id already present
                    // is not replaced, so the first object seen for an Id wins.
                    if (o != null)
                    {
                        if (!_dictSrcParcel.ContainsKey(o.Id))
                        {
                            _dictSrcParcel.Add(o.Id, o);
                        }
                    }
                }
            }
        }

        private void InitPointsSegmentsMP(bool Part, ALLObjectInfoItem[] sobjs)        
        {
            // All three shared lists are emptied first, so the merge below compares only against
            // objects from this call.
            _points.Clear();
            _segments.Clear();
            _segmentszu.Clear();
            foreach (ALLObjectInfoItem o in sobjs)
            {
                // Points are added only for objects whose type casts to -1, but segments are added
                // for every object.
                if ((int)o.objType == -1)
                    AddPointsMP(geomPointItem.GetObjectPoints(o.Id, true),false,true);
                AddSegmentsMP(geomSegmentItem.GetObjectSegments(o.Id, true), false, false,false);
            }
        }

        private void AddPoints(geomPointItem[] arrMP)
        {
            foreach (geomPointItem p in arrMP)
                AddPoint(p);
        }
        private void AddPointsMP(geomPointItem[] arrMP, bool prCZU, bool prAdjust)
        {
            foreach (geomPointItem p in arrMP)
                AddPointMP(p,prCZU,prAdjust);
        }
       
        private void AddPoint(geomPointItem mpa)
        {
            // Scans the whole list, so every stored point with the same XY is checked, not just
            // the first.
            bool find = true;
            for (int i = 0; i < _points.Count; i++)
            {
                geomPointItem mp = _points[i];
                if (mp.EqualsXY(mpa))
                {
                    // The same coordinates with two different point numbers stop the whole fill
                    // with an ArgumentException, whose message asks the user to refresh the
                    // boundary data for the projected parcels.
                    if (mp.pntNum != mpa.pntNum)
                    {
                        throw new ArgumentException("Точка с координатами (" + mp.pntX.ToString("0.##") + ", " + mp.pntY.ToString("0.##") + ") имеет разные номера " + mp.pntNum + ", " + mpa.pntNum
                                                      + ". Необходимо обновить межевую информацию для проектируемых ЗУ.");
                    }

                    // A deleted incoming point replaces the stored one, so the deleted flag wins
                    // over an active duplicate.
                    if (mpa.pntIsDel)
                    {
                        _points[i] = mpa;
                    }
                    find = false;
                }
            }
            if (find) _points.Add(mpa);
        }
     
        private void AddPointMP(geomPointItem mpa, bool prCZU, bool prAdjust)
        {
            // The incoming point is changed before the search: CZU is overwritten, and pntEnough
            // can only be switched on, never off.
            mpa.CZU = prCZU;
            mpa.pntEnough = mpa.pntEnough || prAdjust;
            bool find = true;
            for (int i = 0; i < _points.Count; i++)
            {
                geomPointItem mp = _points[i];
                if (mp.EqualsXY(mpa))
                {
                    // The contours of both points are looked up, because a point on a spoOrdinate
                    // contour is handled differently below.
                    geomContourItem c1 = geomContourItem.GetContourByPoint(mpa.Id, "");
                    geomContourItem c2 = geomContourItem.GetContourByPoint(mp.Id, "");
                    if ((c1.cnVidContour != geomContourVid.spoOrdinate) && (c2.cnVidContour != geomContourVid.spoOrdinate))
                    {


                        // With neither point on a spoOrdinate contour, a duplicate never adds a
                        // new entry; a differing number is appended in brackets instead, e.g.
                        // stored "5" plus incoming "7" gives "5(7)".
                        find = false;
                        if (mpa.pntIsDel)
                        {
                            _points[i] = mpa;
                        }
                        else
                        {
                            if (_points[i].pntNum != mpa.pntNum)
                                _points[i].pntNum = _points[i].pntNum + "(" + mpa.pntNum + ")";
                        }
                    }
                    else
                    {
                        // With at least one point on a spoOrdinate contour, the number is merged
                        // the same way, and when the incoming point is the spoOrdinate one, the
                        // stored entry also takes its radius and Id.
                        find = false;
                        if (mpa.pntIsDel)
                        {
                            _points[i] = mpa;
                        }
                        else
                        {
                            if (_points[i].pntNum != mpa.pntNum)
                                _points[i].pntNum = _points[i].pntNum + "(" + mpa.pntNum + ")";
                            if (c1.cnVidContour == geomContourVid.spoOrdinate)
                            {

                                _points[i].pntRadius = mpa.pntRadius;
                                _points[i].Id = mpa.Id;
                            }
                        }
                    }
                }
            }
            // A point is appended only when no stored point has the same XY.
            if (find) _points.Add(mpa);
        }

        private void AddSegments(geomSegmentItem[] arrSG, bool src)
        {
            foreach (geomSegmentItem sg in arrSG)
                AddSegment(sg, src);
        }
        private void AddSegmentsMP(geomSegmentItem[] arrSG, bool src, bool prCZU, bool ISX)
        {
            foreach (geomSegmentItem sg in arrSG)
                AddSegmentMP(sg, src, prCZU,ISX);
        }
        private void AddSegmentsMPZU(geomSegmentItem[] arrSG, bool src, bool prCZU, bool ISX)
        {
            foreach (geomSegmentItem sg in arrSG)
                AddSegmentMPZU(sg, src, prCZU, ISX);
        }

        /// <summary>
        /// Adds one segment to _segments, replacing a stored match only under the rule below, and
        /// records an owner note when the segment is not from the source.
        /// </summary>
        private void AddSegment(geomSegmentItem sga, bool src)
        {
            bool find = true;
            for (int i = 0; i < _segments.Count; i++)
            {
                geomSegmentItem sg = _segments[i];
                if ((_segments[i].EqualsOksXY(sga)))
                {
                    // A matching segment is replaced when the new one is deleted, or when it is
                    // marked Enough and does not come from the source; otherwise the stored one
                    // stays.
                    if (sga.segIsDel || (sga.Enough && !src))
                    {
                        _segments[i] = sga;
                    }
                    find = false;
                }
            }
            if (find)
            {
                _segments.Add(sga);
                // Only segments added here for the first time get the Existing status; a source
                // segment that matches a stored one is left as it is.
                if (src) sga.segStatus = geomSegmentStatus.Existing;
            }
            // The owner note is recorded even when the segment was a duplicate and was not stored,
            // as long as it is not from the source and is not coordinated.
            if (!src)
            {
                if (sga.segAgree != geomSegmentAgreeInfo.coordinated)
                {
                    string note = sga.segNote.Trim();
                    if (note.Length > 0 && !_sowners.ContainsKey(note))
                        _sowners.Add(note, sga.segNear.Trim());
                }
            }
        }
        private void AddSegmentMP(geomSegmentItem sga, bool src, bool prCZU, bool ISX)
        {
            // Enough is forced to true, so the replace test below reduces to "deleted or not from
            // the source".
            sga.CZU = prCZU;
            sga.ISX = ISX;
            sga.Enough = true;
            bool find = true;
            for (int i = 0; i < _segments.Count; i++)
            {
                geomSegmentItem sg = _segments[i];
                if ((_segments[i].EqualsOksXY(sga)))
                {
                    if (sga.segIsDel || (sga.Enough && !src))
                    {
                        _segments[i] = sga;
                    }
                    find = false;
                 
                }
            }
            if (find)
            {
                _segments.Add(sga);
                if (src) sga.segStatus = geomSegmentStatus.Existing;
            }
            if (!src)
            {
                if (sga.segAgree != geomSegmentAgreeInfo.coordinated)
                {
                    string note = sga.segNote.Trim();
                    if (note.Length > 0 && !_sowners.ContainsKey(note))
                        _sowners.Add(note, sga.segNear.Trim());
                }
            }
        }

        private void AddSegmentMPZU(geomSegmentItem sga, bool src, bool prCZU, bool ISX)
        {


            // No replacement and no owner note here: the first segment with given coordinates is
            // kept and the flags set on later duplicates go nowhere.
            sga.CZU = prCZU;
            sga.ISX = ISX;
            bool find = true;
            for (int i = 0; i < _segmentszu.Count; i++)
            {
                {
                    geomSegmentItem sg = _segmentszu[i];
                    if ((_segmentszu[i].EqualsOksXY(sga)))
                    {


                        find = false;

                    }
                }
            }
            if (find)
            {
                _segmentszu.Add(sga);
            }
        }

        private bool FindPointOMS(List<DocMapObject> lst, DocMapObject obj)
        {
            bool fl = false;
            foreach (DocMapObject o in lst)
            {
                // Objects count as the same point when the first vertex of their first contour
                // matches exactly and the names are equal; each object needs at least one contour
                // with one vertex, or the indexing throws.
                if (o.objContur[0].X[0] == obj.objContur[0].X[0] && o.objContur[0].Y[0] == obj.objContur[0].Y[0]&&o.Name==obj.Name) fl = true;
            }
            return fl;
        }

        private bool FindLineOMS(List<DocMapObject> lst, DocMapObject obj)
        {
            bool fl = false;                    
            foreach (DocMapObject o in lst)
            {
                // Same test as for points but over the first two vertices in the stored order, so
                // a segment stored the other way round does not match; each contour needs at least
                // two vertices.
                if (o.objContur[0].X[0] == obj.objContur[0].X[0] && o.objContur[0].Y[0] == obj.objContur[0].Y[0]
                    && o.objContur[0].X[1] == obj.objContur[0].X[1] && o.objContur[0].Y[1] == obj.objContur[0].Y[1]&&o.Name==obj.Name) fl = true;
            }
            return fl;
        }

        public void SaveFormula() 
        {

        }

        private string RTI(int _st)
        {
            // int.MinValue stands for "no value" and prints as "-".
            if (_st == int.MinValue) return "-";
            else return _st.ToString();
        }

        private string RTD(double _st)
        {
            // double.MinValue stands for "no value"; other values keep one decimal, e.g. 12.34
            // becomes "12.3".
            if (_st == double.MinValue) return "-";
            else return _st.ToString("0.0");
        }

        private string RT(string _st)
        {
            // Null, empty, a single space and "\r" all print as "-".
            return (_st != " " && _st != null && _st != string.Empty && _st != "\r" ? _st : "-");
        }

        private string RTP(string _st)
        {
            // Adds the ", вид права - " prefix to a non-empty value; a null value yields the bare
            // prefix, which the next line turns into an empty string.
            string sttx = _st != string.Empty && _st != "\r" ? ", вид права - " + _st : string.Empty;
            return (sttx == ", вид права - " ? string.Empty : sttx);
        }

        private string RTPD(string _st)
        {
            // Same as RTP with a plain ", " prefix, so null or empty input adds nothing.
            string sttx = _st != string.Empty && _st != "\r" ? ", " + _st : string.Empty;
            return (sttx == ", " ? string.Empty : sttx);
        }

        private string DT(string _st)
        {
            double res;
            string text = _st;
            // Input is parsed with the invariant culture but printed with the current one, e.g.
            // "3.14159" becomes "3.14" with the local decimal separator; text that does not parse
            // is returned as it is.
            if (double.TryParse(_st, System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out res))
            {
                text = res.ToString("0.00");
            }
            return (_st != string.Empty && _st != "\r" ? text : "-");
        }
        private string DTN(string _st)
        {
            double res;
            string text = _st;
            if (double.TryParse(_st, System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out res))
            {
                // A parsed zero prints as "-", and the literal strings "0", "0.00" and "0,00" also
                // give "-" even when parsing fails, as "0,00" does under the invariant culture.
                if (res != 0) text = res.ToString("0.00");
                else text = "-";
            }
            return (_st != string.Empty && _st != "\r" && _st != "0" && _st != "0.00" && _st != "0,00" ? text : "-");
        }
        private string DTND(double _st)
        {
            
           // Zero, any negative value (including double.MinValue) and NaN print as "-".
           if (_st > 0)
            {
                return _st.ToString("0.00");
            }
            else return "-";
        }
        private string DTS(string _st)
        {
            double res;
            string text = _st;
            if (double.TryParse(_st, System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out res))
            {
                // The "0.##" format drops trailing zeros, e.g. "2.50" becomes "2.5" and "3.00"
                // becomes "3".
                text = res.ToString("0.##");
            }
            return (_st != string.Empty && _st != "\r" ? text : "-");
        }
       
        public string ES(string _text, string _empty)
        {
            string str0 = _text;
            // Replaces either an empty string or the exact placeholder " -   -" with the caller's
            // text.
            if (str0 == string.Empty || str0 == " -   -") str0 = _empty;
            return (str0);
        }
        public bool GetMenuType()
        {
            return (kiParamItem.param_SmallTitle == "true");
        }

        public void GetTypePointMeasure11(geomMeasurePointType type, UslObozKPT UO, string Text, out int ptype, out Color pcolor, out string name, out UslObozType typeuo)
        {
            // pmc holds the symbol index from the settings; -1 means the type has no setting and
            // gets the plain symbol.
            int pmc = -1;
            ptype = 0;
            pcolor = Color.Black;
            name = Text;
            typeuo = UslObozType.uoPointNone;

            // With no stored settings, each type falls back to the index that selects its own
            // symbol below, and the colour falls back to blue; the starting black is always
            // overwritten.
            if (type == geomMeasurePointType.Omc)
            {
                pmc = GetIndexFromParam(SetupParams.GetValue("okscbPT_OMS", true), 2);
                pcolor = GetColorFromParam(SetupParams.GetValue("okspPT_OMS", true), Color.Blue);
            }
            else if (type == geomMeasurePointType.Mz)
            {
                pmc = GetIndexFromParam(SetupParams.GetValue("okscbPT_MZ", true), 1);
                pcolor = GetColorFromParam(SetupParams.GetValue("okspPT_MZ", true), Color.Blue);
            }
            else if (type == geomMeasurePointType.Egknmc)
            {
                pmc = GetIndexFromParam(SetupParams.GetValue("okscbPT_GPS", true), 0);
                pcolor = GetColorFromParam(SetupParams.GetValue("okspPT_GPS", true), Color.Blue);
            }
            else if (type == geomMeasurePointType.Pso)
            {
                pmc = GetIndexFromParam(SetupParams.GetValue("okscbPT_PSO", true), 3);
                pcolor = GetColorFromParam(SetupParams.GetValue("okspPT_PSO", true), Color.Blue);
            }
            else if (type==geomMeasurePointType.Ts)
            {
                pmc = GetIndexFromParam(SetupParams.GetValue("okscbPT_TS", true), 4);
                pcolor = GetColorFromParam(SetupParams.GetValue("okspPT_TS", true), Color.Blue);
            }
            else
            {
                pmc = -1;
                pcolor = Color.Blue;
            }

            // An index outside 0–4 and -1 matches no case, so ptype stays 0 and typeuo stays
            // uoPointNone.
            switch (pmc)
            {
                case 0:
                    // In this method the stored index means 0 GPS, 1 MZ, 2 OMS, 3 PunktSO, 4 TS;
                    // the other two GetTypePointMeasure methods read the same stored value
                    // differently.
                    ptype = 12; typeuo = UslObozType.uoPointGPS; break;
                case 1:
                    ptype = 11; typeuo = UslObozType.uoPointMZ; break;
                case 2:
                    ptype = 4; typeuo = UslObozType.uoPointOMS; break;
                case 3:
                    ptype = 13; typeuo = UslObozType.uoPointPunktSO; break;
                case 4:
                    ptype = 14; typeuo = UslObozType.uoPointTS; break;
                case -1:
                    ptype = 2; typeuo = UslObozType.uoPointNone;  break;
            }
        }
                        
        public void GetTypePointMeasure(geomMeasurePointType type, UslOboz UO, string Text, out int ptype, out Color pcolor, out string name, out UslObozType typeuo)
        {
            int pmc = -1;
            ptype = 0;
            pcolor = Color.Black;
            name = Text;
            typeuo = UslObozType.uoPointNone;

            if (type == geomMeasurePointType.Omc)
            {
                pmc = GetIndexFromParam(SetupParams.GetValue("okscbPT_OMS", true), 2);
                pcolor = GetColorFromParam(SetupParams.GetValue("okspPT_OMS", true), Color.Blue);
            }
            else if (type == geomMeasurePointType.Mz)
            {
                // Defaults differ from GetTypePointMeasure11 (MZ 3, PSO 4, TS 1) because the index
                // mapping below is also different.
                pmc = GetIndexFromParam(SetupParams.GetValue("okscbPT_MZ", true), 3);
                pcolor = GetColorFromParam(SetupParams.GetValue("okspPT_MZ", true), Color.Blue);
            }
            else if (type == geomMeasurePointType.Egknmc)
            {
                pmc = GetIndexFromParam(SetupParams.GetValue("okscbPT_GPS", true), 0);
                pcolor = GetColorFromParam(SetupParams.GetValue("okspPT_GPS", true), Color.Blue);
            }
            else if (type == geomMeasurePointType.Pso)
            {
                pmc = GetIndexFromParam(SetupParams.GetValue("okscbPT_PSO", true), 4);
                pcolor = GetColorFromParam(SetupParams.GetValue("okspPT_PSO", true), Color.Blue);
            }
            else if (type==geomMeasurePointType.Ts)
            {
                pmc = GetIndexFromParam(SetupParams.GetValue("okscbPT_TS", true), 1);
                pcolor = GetColorFromParam(SetupParams.GetValue("okspPT_TS", true), Color.Blue);
            }
            else
            {
                pmc = -1;
                pcolor = Color.Blue;
            }

            // Here 1 selects TS (14) and 3 selects MZ (11), while in GetTypePointMeasure11 the
            // same stored 1 gives MZ, so one setting can draw differently in the two.
            switch (pmc)
            {
                case 0:
                    ptype = 12; typeuo = UslObozType.uoPointGPS; break;
                case 1:
                    ptype = 14; typeuo = UslObozType.uoPointTS; break;
                case 2:
                    ptype = 4; typeuo = UslObozType.uoPointOMS; break;
                case 3:
                    ptype = 11; typeuo = UslObozType.uoPointMZ; break;
                case 4:
                    ptype = 13; typeuo = UslObozType.uoPointPunktSO; break;
                case -1:
                    ptype = 2; typeuo = UslObozType.uoPointNone;  break;
            }
        }

        /// <summary>
        /// Uses the same defaults and the same index-to-symbol mapping as the UslOboz overload
        /// above; only the type of the UO argument differs.
        /// </summary>
        public void GetTypePointMeasure(geomMeasurePointType type, UslObozKPT UO, string Text, out int ptype, out Color pcolor, out string name, out UslObozType typeuo)
        {
            int pmc = -1;
            ptype = 0;
            pcolor = Color.Black;
            name = Text;
            typeuo = UslObozType.uoPointNone;

            if (type == geomMeasurePointType.Omc)
            {
                pmc = GetIndexFromParam(SetupParams.GetValue("okscbPT_OMS", true), 2);
                pcolor = GetColorFromParam(SetupParams.GetValue("okspPT_OMS", true), Color.Blue);
            }
            else if (type == geomMeasurePointType.Mz)
            {
                pmc = GetIndexFromParam(SetupParams.GetValue("okscbPT_MZ", true), 3);
                pcolor = GetColorFromParam(SetupParams.GetValue("okspPT_MZ", true), Color.Blue);
            }
            else if (type == geomMeasurePointType.Egknmc)
            {
                pmc = GetIndexFromParam(SetupParams.GetValue("okscbPT_GPS", true), 0);
                pcolor = GetColorFromParam(SetupParams.GetValue("okspPT_GPS", true), Color.Blue);
            }
            else if (type == geomMeasurePointType.Pso)
            {
                pmc = GetIndexFromParam(SetupParams.GetValue("okscbPT_PSO", true), 4);
                pcolor = GetColorFromParam(SetupParams.GetValue("okspPT_PSO", true), Color.Blue);
            }
            else if (type == geomMeasurePointType.Ts)
            {
                pmc = GetIndexFromParam(SetupParams.GetValue("okscbPT_TS", true), 1);
                pcolor = GetColorFromParam(SetupParams.GetValue("okspPT_TS", true), Color.Blue);
            }
            else
            {
                pmc = -1;
                pcolor = Color.Blue;
            }

            // As above, an index outside 0–4 and -1 leaves ptype at 0 and typeuo at uoPointNone.
            switch (pmc)
            {
                case 0:
                    ptype = 12; typeuo = UslObozType.uoPointGPS; break;
                case 1:
                    ptype = 14; typeuo = UslObozType.uoPointTS; break;
                case 2:
                    ptype = 4; typeuo = UslObozType.uoPointOMS; break;
                case 3:
                    ptype = 11; typeuo = UslObozType.uoPointMZ; break;
                case 4:
                    ptype = 13; typeuo = UslObozType.uoPointPunktSO; break;
                case -1:
                    ptype = 2; typeuo = UslObozType.uoPointNone; break;
            }
        }
    }
}
