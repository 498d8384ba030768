using kiCommonType;
using aldeLia;
using System;
using System.Collections.Generic;
using System.Data.OleDb;
using System.IO;
using System.Windows.Forms;
using System.Drawing;
using System.Globalization;
using allCommonTypeObmen;

namespace norviVo
{
    public partial class PrintObjOKS9 : PrintObjOKSTemplate
    {
        /// <summary>
        /// Set in the constructor to the "DOT" folder beside the executable; _emptydot is built
        /// from it.
        /// </summary>
        private string _basepath;
        private string _emptydot;
        private LMProject _project;
        /// <summary>
        /// Points merged by coordinates (EqualsXY); cleared at the start of InitPointsSegmentsMP.
        /// </summary>
        private List<geomPointItem> _points;
        /// <summary>
        /// Object and part segments merged by EqualsOksXY; a later entry can replace an earlier
        /// one.
        /// </summary>
        private List<geomSegmentItem> _segments;
        /// <summary>
        /// Parcel segments, kept apart from _segments; the first segment with given coordinates
        /// stays.
        /// </summary>
        private List<geomSegmentItem> _segmentszu;
        /// <summary>
        /// Source objects keyed by Id, filled by InitLinksParcel; the first object seen for an Id
        /// is kept.
        /// </summary>
        private SortedList<long, ALLObjectInfoItem> _dictSrcParcel;
        private int[] _pagecount = new int[16];
        /// <summary>
        /// One entry per object passed to InitLinksParcel, in the same order.
        /// </summary>
        private ParcelLinks[] _ParcelLinks;
        private List<garveRo.PointD> newnumpointPM = new List<garveRo.PointD>();

        geomPointItem[] mpfile;
        private Dictionary<actCadNumBlock, List<LMObject>> _dictCBO;
        private ListTable _content;
        /// <summary>
        /// Trimmed segNote mapped to trimmed segNear for segments that are not agreed; only the
        /// first value for a note is stored.
        /// </summary>
        private Dictionary<string, string> _sowners;
        garveRo._formGeom KDFormDocMapVG = null;
        garveRo._formGeomMI KDFormDocMapG = null;

        /// <summary>
        /// If the executable's Directory is null, the ?. gives null and the concatenation yields
        /// just "\DOT", so both paths become relative.
        /// </summary>
        public PrintObjOKS9()
        {
            var fi = new FileInfo(Application.ExecutablePath);
            _basepath = fi.Directory?.ToString() + "\\DOT";
            _emptydot = _basepath + "\\EmptyPortret.dot";
            _project = null;
            _points = new List<geomPointItem>();
            _segments = new List<geomSegmentItem>();
            _segmentszu = new List<geomSegmentItem>();
            _dictSrcParcel = new SortedList<long, ALLObjectInfoItem>();
            _dictCBO = new Dictionary<actCadNumBlock, List<LMObject>>();
            _sowners = new Dictionary<string, string>();
            _content = new ListTable(2);
        }

        /// <summary>
        /// Only the exact empty string becomes "-"; null and whitespace come back unchanged.
        /// </summary>
        public string PB(string val)
        {
            if (val == string.Empty) return "-";
            else return val;
        }

        /// <summary>
        /// Each Replace pass turns a run of n spaces into ceil(n/2), so four passes collapse runs
        /// of up to 16 spaces (16→8→4→2→1). Example: "  " becomes " ", which then returns "-". A
        /// null input throws on the first Replace.
        /// </summary>
        public string PBP(string val)
        {
            val = val.Replace("  ", " ").Replace("  ", " ").Replace("  ", " ").Replace("  ", " ");
            if (val == string.Empty || val == " ") return "-";
            else return val;
        }

        public bool GetFullKNParam()
        {
            bool param_FullKN = false;
            param_FullKN = kiParamItem.param_FullKN == "true";
            return param_FullKN;
        }

        /// <summary>
        /// When the FullKN setting is not exactly "true", the first three colon-separated fields
        /// are dropped and a leading colon is kept. Example: "11:22:333:44" splits into 4 fields
        /// and gives ":44". A value with three or fewer fields comes back unchanged.
        /// </summary>
        public string GetKN(string _kn)
        {
            string result = _kn;
            bool p_FullKN = GetFullKNParam();
            if (!p_FullKN)
            {
                string[] arrKN = _kn.Split(':');
                result = _kn;
                if (arrKN.Length > 3)
                {
                    result = string.Empty;
                    for (int i = 3; i < arrKN.Length; i++)
                    {
                        result = result + ":" + arrKN[i];
                    }
                }
            }
            return result;
        }

        public string GetKN1(string _kn)
        {
            return _kn;
        }

        /// <summary>
        /// Empty or null gives the default; any other non-numeric text makes Convert.ToInt32 throw
        /// FormatException.
        /// </summary>
        private int GetIndexFromParam(string _param, int _default)
        {
            if (_param != string.Empty && _param != null)
                return Convert.ToInt32(_param);
            else
                return _default;
        }

        /// <summary>
        /// The parameter holds a packed 32-bit ARGB integer, such as the value Color.ToArgb
        /// produces.
        /// </summary>
        private Color GetColorFromParam(string _color, Color _default)
        {
            if (_color != string.Empty && _color != null)
                return System.Drawing.Color.FromArgb(Convert.ToInt32(_color));
            else
                return _default;
        }

        /// <summary>
        /// A stored 0 maps to 1 and any other number maps to 2.
        /// </summary>
        private int GetTypeLineFromParam(string _param, int _default)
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
        /// A stored 0 maps to 6 and any other number maps to 9.
        /// </summary>
        private int GetTypePointFromParam(string _param, int _default)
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
        /// Matching is by zuVellenixlNumber across the whole list. parent ends up as the last match
        /// that has points. noPoint can be true while the result is also true, when some matches
        /// have points and others do not.
        /// </summary>
        private bool FindFromSource(ALLObjectInfoItem obj, IList<ALLObjectInfoItem> arrObj, out bool noPoint, out ALLObjectInfoItem parent)
        {
            bool result = false;
            parent = null;
            noPoint = false;
            foreach (ALLObjectInfoItem fobj in arrObj)
            {
                if (obj.zuVellenixlNumber == fobj.zuVellenixlNumber && geomPointItem.GetObjectPoints(fobj.Id, true).Length != 0)
                {
                    result = true;
                    parent = fobj;
                }
                if (obj.zuVellenixlNumber == fobj.zuVellenixlNumber && geomPointItem.GetObjectPoints(fobj.Id, true).Length == 0)
                    noPoint = true;
            }
            return result;
        }

        /// <summary>
        /// A part matches when its object's vellenixl number and its oksNumberRecord both match. As
        /// in FindFromSource, both outputs can be true together.
        /// </summary>
        private bool FindPartFromSource(ALLObjPartInfoItem part, IList<ALLObjectInfoItem> arrObj, out bool noPoint)
        {
            bool result = false;
            noPoint = false;

            foreach (ALLObjectInfoItem fobj in arrObj)
            {
                // Parts of every object with a matching number are scanned, not just the first
                // such object.
                if (part.Object.zuVellenixlNumber == fobj.zuVellenixlNumber)
                {
                    foreach (ALLObjPartInfoItem fpart in fobj.GetPartList())
                    {
                        if (part.oksNumberRecord == fpart.oksNumberRecord && geomPointItem.GetObjectPartPoints(fpart.Id, true).Length != 0)
                            result = true;
                        if (part.oksNumberRecord == fpart.oksNumberRecord && geomPointItem.GetObjectPartPoints(fpart.Id, true).Length == 0)
                            noPoint = true;
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// The result has the same length and order as the input, with a new LMObject for each Id.
        /// </summary>
        private LMObject[] ConvertObject(ALLObjectInfoItem[] arrObj)
        {
            LMObject[] result = new LMObject[arrObj.Length];
            for (int i = 0; i < arrObj.Length; i++)
            {
                result[i] = new LMObject(arrObj[i].Id);
            }
            return result;
        }

        /// <summary>
        /// Only the exact empty string becomes "0.00"; null passes through.
        /// </summary>
        private string NI(string _st)
        {
            return _st == string.Empty ? "0.00" : _st;
        }

        /// <summary>
        /// Rebuilds _ParcelLinks and _dictSrcParcel from scratch on each call. Null source entries
        /// are skipped, and a duplicate Id keeps the object from the earlier ParcelLinks.
        /// </summary>
        private void InitLinksParcel(ALLObjectInfoItem[] arrObj, bool allsrc = false)
        {
            _dictSrcParcel.Clear();
            _ParcelLinks = new ParcelLinks[arrObj.Length];
            for (int i = 0; i < arrObj.Length; i++)
            {
                _ParcelLinks[i] = new ParcelLinks(arrObj[i].FileParent, arrObj[i], allsrc);
                foreach (ALLObjectInfoItem obj in _ParcelLinks[i].ObjSrc)
                {
                    if (obj != null)
                    {
                        if (!_dictSrcParcel.ContainsKey(obj.Id))
                        {
                            _dictSrcParcel.Add(obj.Id, obj);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// The call order matters because the merge rules depend on it. Object points go first with
        /// pntEnough forced true, then object segments, then part points and segments flagged CZU
        /// (only when Part is true). Parcel segments and those of their children go only to
        /// _segmentszu. _sowners is not cleared here.
        /// </summary>
        private void InitPointsSegmentsMP(bool Part, ALLObjectInfoItem[] sobjs)
        {
            _points.Clear();
            _segments.Clear();
            _segmentszu.Clear();

            foreach (ALLObjectInfoItem obj in sobjs)
            {
                AddPointsMP(geomPointItem.GetObjectPoints(obj.Id, true), false, true);
                AddSegmentsMP(geomSegmentItem.GetObjectSegments(obj.Id, true), false, false, false);
                if (Part)
                {
                    foreach (ALLObjPartInfoItem part in obj.GetPartList())
                    {
                        AddPointsMP(geomPointItem.GetObjectPartPoints(part.Id, true), true, false);
                        AddSegmentsMP(geomSegmentItem.GetObjectPartSegments(part.Id, true), false, true, false);
                    }
                }
                foreach (ALLParcelInfoItem parcel in obj.GetParcelList())
                {
                    AddSegmentsMPZU(geomSegmentItem.GetParcelSegments(parcel.Id, true), false, false, false);

                    foreach (ALLParcelInfoItem child in parcel.GetChildList())
                    {
                        AddSegmentsMPZU(geomSegmentItem.GetParcelSegments(child.Id, true), false, false, false);

                    }
                }
            }

        }

        private void AddPoints(geomPointItem[] arrMP)
        {
            foreach (geomPointItem mpa in arrMP)
                AddPoint(mpa);
        }

        private void AddPointsMP(geomPointItem[] arrMP, bool prCZU, bool prAdjust)
        {
            foreach (geomPointItem mpa in arrMP)
                AddPointMP(mpa, prCZU, prAdjust);
        }

        /// <summary>
        /// Every stored entry is scanned even after a match. The same coordinates with a different
        /// pntNum throw ArgumentException; the message gives both numbers and the coordinates to
        /// two decimals. Example: stored (10.5, 20) "1" plus incoming "2" throws. A deleted
        /// incoming point replaces the stored one.
        /// </summary>
        private void AddPoint(geomPointItem mpa)
        {
            bool firstStep = true;
            for (int i = 0; i < _points.Count; i++)
            {
                geomPointItem irec = _points[i];
                if (irec.EqualsXY(mpa))
                {
                    if (irec.pntNum != mpa.pntNum)
                    {
                        throw new ArgumentException("Точка с координатами (" +
                            irec.pntX.ToString("0.##") + ", " + irec.pntY.ToString("0.##") +
                            ") имеет разные номера " + irec.pntNum + ", " + mpa.pntNum +
                            ". Необходимо обновить межевую информацию для проектируемых ЗУ.");
                    }

                    if (mpa.pntIsDel)
                    {
                        _points[i] = mpa;
                    }

                    firstStep = false;
                }
            }
            if (firstStep) _points.Add(mpa);
        }

        /// <summary>
        /// CZU and pntEnough are set on the incoming point even when it is merged into an existing
        /// entry. On a coordinate match, a deleted point replaces the stored one. Otherwise a
        /// differing number is appended: stored "5" plus incoming "7" gives "5(7)", and a further
        /// "8" gives "5(7)(8)". A replacement by a deleted point drops any numbers appended so far.
        /// </summary>
        private void AddPointMP(geomPointItem mpa, bool prCZU, bool prAdjust)
        {
            mpa.CZU = prCZU;
            mpa.pntEnough = mpa.pntEnough || prAdjust;
            bool firstStep = true;
            for (int i = 0; i < _points.Count; i++)
            {
                geomPointItem irec = _points[i];
                if (irec.EqualsXY(mpa))
                {
                    // The contour kinds matter only in the else branch, where a meliorative
                    // incoming point also passes its radius and Id to the stored point.
                    geomContourItem cause = geomContourItem.GetContourByPoint(mpa.Id, "");
                    geomContourItem consource = geomContourItem.GetContourByPoint(irec.Id, "");
                    if (cause.cnVidContour != geomContourVid.cnvMeliorative &&
                        consource.cnVidContour != geomContourVid.cnvMeliorative)
                    {
                        firstStep = false;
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
                        firstStep = false;
                        if (mpa.pntIsDel)
                        {
                            _points[i] = mpa;

                        }
                        else
                        {
                            if (_points[i].pntNum != mpa.pntNum)
                                _points[i].pntNum = _points[i].pntNum + "(" + mpa.pntNum + ")";
                            if (cause.cnVidContour == geomContourVid.cnvMeliorative)
                            {
                                _points[i].pntRadius = mpa.pntRadius;
                                _points[i].Id = mpa.Id;
                            }
                        }
                    }
                }
            }
            if (firstStep) _points.Add(mpa);
        }

        private void AddSegments(geomSegmentItem[] arrSG, bool src)
        {
            foreach (geomSegmentItem mpa in arrSG)
                AddSegment(mpa, src);
        }

        private void AddSegmentsMP(geomSegmentItem[] arrSG, bool src, bool prCZU, bool ISX)
        {
            foreach (geomSegmentItem mpa in arrSG)
                AddSegmentMP(mpa, src, prCZU, ISX);
        }

        private void AddSegmentsMPZU(geomSegmentItem[] arrSG, bool src, bool prCZU, bool ISX)
        {
            foreach (geomSegmentItem mpa in arrSG)
                AddSegmentMPZU(mpa, src, prCZU, ISX);
        }

        /// <summary>
        /// A match is replaced when the incoming segment is deleted, or has Enough set and is not a
        /// source segment. A source segment that is new gets the status segsStable. Owner capture
        /// runs for every non-source segment that is not agreed, even one that was merged away.
        /// </summary>
        private void AddSegment(geomSegmentItem sga, bool src)
        {
            bool firstStep = true;
            for (int i = 0; i < _segments.Count; i++)
            {
                geomSegmentItem irec = _segments[i];
                if ((_segments[i]).EqualsOksXY(sga))
                {
                    if (sga.segIsDel || (sga.Enough && !src))
                    {
                        _segments[i] = sga;
                    }
                    firstStep = false;
                }
            }
            if (firstStep)
            {
                _segments.Add(sga);
                if (src)
                    sga.segStatus = geomSegmentStatus.segsStable;
            }
            if (!src && sga.segAgree != geomSegmentAgreeInfo.segaAgreeTrue)
            {
                // Blank notes are skipped, and an existing key is not overwritten.
                string owner = sga.segNote.Trim();
                if (owner.Length > 0 && !_sowners.ContainsKey(owner))
                    _sowners.Add(owner, sga.segNear.Trim());
            }
        }

        /// <summary>
        /// Unlike AddSegment, Enough is forced true first, so with src false every incoming segment
        /// replaces its match and the last one added wins. With src true, only a deleted segment
        /// replaces a match.
        /// </summary>
        private void AddSegmentMP(geomSegmentItem sga, bool src, bool prCZU, bool ISX)
        {
            sga.CZU = prCZU;
            sga.ISX = ISX;
            sga.Enough = true;
            bool firstStep = true;
            for (int i = 0; i < _segments.Count; i++)
            {
                geomSegmentItem irec = _segments[i];
                if ((_segments[i]).EqualsOksXY(sga))
                {
                    if (sga.segIsDel || (sga.Enough && !src))
                    {
                        _segments[i] = sga;
                    }
                    firstStep = false;
                }
            }
            if (firstStep)
            {
                _segments.Add(sga);
                if (src)
                    sga.segStatus = geomSegmentStatus.segsStable;
            }
            if (!src && sga.segAgree != geomSegmentAgreeInfo.segaAgreeTrue)
            {
                string owner = sga.segNote.Trim();
                if (owner.Length > 0 && !_sowners.ContainsKey(owner))
                    _sowners.Add(owner, sga.segNear.Trim());
            }
        }


        /// <summary>
        /// The first segment with given coordinates stays. Later duplicates only have CZU and ISX
        /// set and are not stored, and no owner is recorded.
        /// </summary>
        private void AddSegmentMPZU(geomSegmentItem sga, bool src, bool prCZU, bool ISX)
        {
            sga.CZU = prCZU;
            sga.ISX = ISX;
            bool firstStep = true;
            for (int i = 0; i < _segmentszu.Count; i++)
            {
                geomSegmentItem irec = _segmentszu[i];
                if ((_segmentszu[i]).EqualsOksXY(sga))
                {
                    firstStep = false;
                }
            }
            if (firstStep)
            {
                _segmentszu.Add(sga);
            }
        }


        /// <summary>
        /// Compares the first vertex of the first contour and the Name, with exact double equality.
        /// Each object needs at least one contour with one vertex, or indexing throws.
        /// </summary>
        private bool FindPointOMS(List<garveRo.DocMapObject> lst, garveRo.DocMapObject obj)
        {
            bool result = false;
            foreach (garveRo.DocMapObject item in lst)
            {
                if (item.objContur[0].X[0] == obj.objContur[0].X[0] &&
                item.objContur[0].Y[0] == obj.objContur[0].Y[0] &&
                item.Name == obj.Name) result = true;
            }
            return result;
        }
        /// <summary>
        /// Like FindPointOMS but also compares the second vertex, so each contour needs at least
        /// two.
        /// </summary>
        private bool FindLineOMS(List<garveRo.DocMapObject> lst, garveRo.DocMapObject obj)
        {
            bool result = false;
            foreach (garveRo.DocMapObject item in lst)
            {
                if (item.objContur[0].X[0] == obj.objContur[0].X[0] &&
                item.objContur[0].Y[0] == obj.objContur[0].Y[0] &&
                item.objContur[0].X[1] == obj.objContur[0].X[1] &&
                item.objContur[0].Y[1] == obj.objContur[0].Y[1] &&
                item.Name == obj.Name) result = true;
            }
            return result;
        }

        /// <summary>
        /// Writes the five formula bitmaps from resources into the DOT folder, deleting old copies
        /// first. The folder must already exist for Save to succeed.
        /// </summary>
        public void SaveFormula()
        {
            var fi = new FileInfo(Application.ExecutablePath);
            string st = fi.Directory?.ToString() + @"\DOT\";
            Bitmap bm = Properties.Resources.Формула1;
            Bitmap bm2 = Properties.Resources.Формула2;
            Bitmap bm3 = Properties.Resources.Формула3;
            Bitmap bm4 = Properties.Resources.Формула4;
            Bitmap bm5 = Properties.Resources.Формула5;
            if (File.Exists(st + "Формула1.bmp")) File.Delete(st + "Формула1.bmp");
            if (File.Exists(st + "Формула2.bmp")) File.Delete(st + "Формула2.bmp");
            if (File.Exists(st + "Формула3.bmp")) File.Delete(st + "Формула3.bmp");
            if (File.Exists(st + "Формула4.bmp")) File.Delete(st + "Формула4.bmp");
            if (File.Exists(st + "Формула5.bmp")) File.Delete(st + "Формула5.bmp");
            bm.Save(st + "Формула1.bmp");
            bm2.Save(st + "Формула2.bmp");
            bm3.Save(st + "Формула3.bmp");
            bm4.Save(st + "Формула4.bmp");
            bm5.Save(st + "Формула5.bmp");
        }

        /// <summary>
        /// int.MinValue serves as the "no value" marker and is printed as "-".
        /// </summary>
        private string RTI(int _st)
        {
            if (_st == int.MinValue) return "-";
            else return _st.ToString();
        }

        /// <summary>
        /// double.MinValue prints as "-". Other values get one decimal in the current culture: 3.14
        /// gives "3.1", or "3,1" under a comma culture.
        /// </summary>
        private string RTD(double _st)
        {
            if (_st == double.MinValue) return "-";
            else return _st.ToString("0.0");
        }

        /// <summary>
        /// A single space, null, empty or a lone carriage return all become "-".
        /// </summary>
        private string RT(string _st)
        {
            return (_st != " " && _st != null && _st != string.Empty && _st != "\r") ? _st : "-";
        }

        /// <summary>
        /// The check after the ternary catches null. null passes both comparisons, concatenates to
        /// the bare label, and then returns empty. Empty input is already handled by the ternary.
        /// </summary>
        private string RTP(string _st)
        {
            string rt = ((_st != string.Empty && _st != "\r") ? ", вид права - " + _st : string.Empty);
            if (rt == ", вид права - ")
                return string.Empty;
            return rt;
        }

        /// <summary>
        /// As in RTP, a null input gives ", " and then returns empty.
        /// </summary>
        private string RTPD(string _st)
        {
            string rt = ((_st != string.Empty && _st != "\r") ? ", " + _st : string.Empty);
            if (rt == ", ")
                return string.Empty;
            return rt;
        }

        /// <summary>
        /// Parsing uses the invariant culture, so "12.345" prints as "12.35", with the current
        /// culture's separator. Unparseable text such as "1,5" comes back unchanged. Empty or "\r"
        /// gives "-".
        /// </summary>
        private string DT(string _st)
        {
            double dres100;
            string st = _st;
            if (double.TryParse(_st, System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out dres100))
            {
                st = dres100.ToString("0.00");
            }
            return (_st != string.Empty && _st != "\r") ? st : "-";
        }

        /// <summary>
        /// Zero prints as "-" whether it is parsed (e.g. "0.000") or given as a literal. "0,00"
        /// fails invariant parsing but is caught by the literal check.
        /// </summary>
        private string DTN(string _st)
        {
            double dres100;
            string st = _st;
            if (double.TryParse(_st, System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out dres100))
            {
                if (dres100 != 0)
                    st = dres100.ToString("0.00");
                else
                    st = "-";
            }
            return (_st != string.Empty && _st != "\r" && _st != "0" && _st != "0.00" && _st != "0,00") ? st : "-";
        }

        /// <summary>
        /// Only positive values print. Zero, negatives and NaN (since NaN &gt; 0 is false) give
        /// "-".
        /// </summary>
        private string DTND(double _st)
        {
            if (_st > 0)
            {
                return _st.ToString("0.00");
            }
            else return "-";

        }

        /// <summary>
        /// Up to two decimals with trailing zeros dropped: "12.50" gives "12.5", "3" gives "3".
        /// </summary>
        private string DTS(string _st)
        {
            double dres100;
            string st = _st;
            if (double.TryParse(_st, System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out dres100))
            {
                st = dres100.ToString("0.##");
            }
            return (_st != string.Empty && _st != "\r") ? st : "-";
        }

        /// <summary>
        /// Empty text or the exact placeholder " -   -" is replaced by _empty.
        /// </summary>
        public string ES(string _text, string _empty)
        {
            string sres = _text;
            if (sres == string.Empty || sres == " -   -")
                sres = _empty;
            return sres;
        }

        public bool GetMenuType()
        {
            return kiParamItem.param_SmallTitle == "true";
        }

        /// <summary>
        /// Each known type reads an index and a colour from setup, falling back to its own default
        /// index and Blue. The index then picks ptype and the legend type. Unknown types use -1,
        /// giving ptype 2 and Blue. An index outside -1..4 (e.g. 7) leaves ptype 0 and uoPointNone
        /// but keeps the colour it read. name is always Text.
        /// </summary>
        public void GetTypePointMeasure11(geomMeasurePointType type, UslOboz UO, string Text, out int ptype, out Color pcolor, out string name, out UslObozType typeuo)
        {
            int param = -1;
            ptype = 0;
            pcolor = Color.Black;
            name = Text;
            typeuo = UslObozType.uoPointNone;
            if (type == geomMeasurePointType.pntmOpornayMetkaOMS)
            {
                param = GetIndexFromParam(SetupParams.GetValue("okscbPT_OMS", true), 2);
                pcolor = GetColorFromParam(SetupParams.GetValue("okspPT_OMS", true), Color.Blue);
            }
            else
            if (type == geomMeasurePointType.pntmProektnayaMetkaMZ)
            {
                param = GetIndexFromParam(SetupParams.GetValue("okscbPT_MZ", true), 1);
                pcolor = GetColorFromParam(SetupParams.GetValue("okspPT_MZ", true), Color.Blue);
            }
            else
            if (type == geomMeasurePointType.pntmGeodezicheskijPunkt)
            {
                param = GetIndexFromParam(SetupParams.GetValue("okscbPT_GPS", true), 0);
                pcolor = GetColorFromParam(SetupParams.GetValue("okspPT_GPS", true), Color.Blue);
            }
            else
            if (type == geomMeasurePointType.pntmPlaniruemjObjectGeodez)
            {
                param = GetIndexFromParam(SetupParams.GetValue("okscbPT_PSO", true), 3);
                pcolor = GetColorFromParam(SetupParams.GetValue("okspPT_PSO", true), Color.Blue);
            }
            else
            if (type == geomMeasurePointType.pntmTochkaPoverostn)
            {
                param = GetIndexFromParam(SetupParams.GetValue("okscbPT_TS", true), 4);
                pcolor = GetColorFromParam(SetupParams.GetValue("okspPT_TS", true), Color.Blue);
            }
            else
            {
                param = -1;
                pcolor = Color.Blue;
            }
            // The index-to-type table differs from GetTypePointMeasure's: here 1→MZ, 3→PunktSO,
            // 4→TS. The defaults agree, but a stored okscbPT_MZ of "1" gives ptype 11 here and 14
            // there.
            switch (param)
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
        /// Same flow as GetTypePointMeasure11 but with its own defaults (MZ 3, PSO 4, TS 1) and
        /// index table. With no stored setting, each type still maps to its own legend type in both
        /// methods.
        /// </summary>
        public void GetTypePointMeasure(geomMeasurePointType type, UslOboz UO, string Text, out int ptype, out Color pcolor, out string name, out UslObozType typeuo)
        {
            int param = -1;
            ptype = 0;
            pcolor = Color.Black;
            name = Text;
            typeuo = UslObozType.uoPointNone;
            if (type == geomMeasurePointType.pntmOpornayMetkaOMS)
            {
                param = GetIndexFromParam(SetupParams.GetValue("okscbPT_OMS", true), 2);
                pcolor = GetColorFromParam(SetupParams.GetValue("okspPT_OMS", true), Color.Blue);
            }
            else
            if (type == geomMeasurePointType.pntmProektnayaMetkaMZ)
            {
                param = GetIndexFromParam(SetupParams.GetValue("okscbPT_MZ", true), 3);
                pcolor = GetColorFromParam(SetupParams.GetValue("okspPT_MZ", true), Color.Blue);
            }
            else
            if (type == geomMeasurePointType.pntmGeodezicheskijPunkt)
            {
                param = GetIndexFromParam(SetupParams.GetValue("okscbPT_GPS", true), 0);
                pcolor = GetColorFromParam(SetupParams.GetValue("okspPT_GPS", true), Color.Blue);
            }
            else
            if (type == geomMeasurePointType.pntmPlaniruemjObjectGeodez)
            {
                param = GetIndexFromParam(SetupParams.GetValue("okscbPT_PSO", true), 4);
                pcolor = GetColorFromParam(SetupParams.GetValue("okspPT_PSO", true), Color.Blue);
            }
            else
            if (type == geomMeasurePointType.pntmTochkaPoverostn)
            {
                param = GetIndexFromParam(SetupParams.GetValue("okscbPT_TS", true), 1);
                pcolor = GetColorFromParam(SetupParams.GetValue("okspPT_TS", true), Color.Blue);
            }
            else
            {
                param = -1;
                pcolor = Color.Blue;
            }
            switch (param)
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
    }
}
