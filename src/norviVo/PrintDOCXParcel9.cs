/*
 * Collects the points and boundary segments of source parcels, newly formed parcels and main
 * objects into the shared _points and _segments lists, and supplies the text helpers used when
 * filling a document template. Entries are matched with EqualsXY, and a later entry replaces an
 * earlier one only under flag rules: it is marked deleted, it is within tolerance, or it comes
 * from a main object. InitLinksParcel must run before the parcel loaders, because they read
 * _dictSrcParcel and _ParcelLinks. While non-source segments are added, _sowners collects owner
 * notes. The remaining members format values, with empty input shown as "-" or "0.00", and look up
 * point numbers.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Windows.Forms;
using allCommonTypeObmen;
using alvaVel;
using kiCommonType;
using aldeLia;
using garveRo;

namespace norviVo
{
    public partial class PrintDOCXParcel9
    {
        /// <summary>
        /// Folder of the executable plus "\DOT", set in the constructor; SaveFormula writes its
        /// images to the same folder.
        /// </summary>
        private string _basepath;
        private LMProject _project;
        /// <summary>
        /// Source objects keyed by a long; InitPointsMP adds the points of every value held here.
        /// </summary>
        private SortedList<long, LMObject> _dictSrcObj;
        /// <summary>
        /// Source parcels gathered from every ParcelLinks by InitLinksParcel, one entry per Id.
        /// </summary>
        private SortedList<long, ALLObjectInfoItem> _dictSrcParcel;
        /// <summary>
        /// One link per parcel passed to InitLinksParcel, kept in the same order; the parcel
        /// loaders read ObjPrj from each link.
        /// </summary>
        private ParcelLinks[] _ParcelLinks;
        /// <summary>
        /// Shared point list: the Init methods clear it and rebuild it, and GetNumPointIsxAndNew
        /// searches it after its own input array, so a match here takes precedence.
        /// </summary>
        private List<geomPointItem> _points;
        /// <summary>
        /// Shared segment list, cleared and rebuilt by the parcel loaders together with _points.
        /// </summary>
        private List<geomSegmentItem> _segments;
        private List<PointD> newnumpointPM=new List<PointD>();
        private _formGeom KDFormDocMapVG = null;
        private _formGeomMI KDFormDocMapG = null;
        //переменные и массивы для чертежа
        private geomPointItem[] mpfile;
        private int _name;
        private int g1count = 0;
        private int g2count = 0;
        private int g3count = 0;
        /// <summary>
        /// Sixteen counters, all starting at zero.
        /// </summary>
        private int[] _pagecount = new int[16];
        private Dictionary<actCadNumBlock, List<LMObject>> _dictCBO;
        private ListTable _content;
        private string partkind = "-";
        /// <summary>
        /// Maps an owner note to the neighbour text of the first non-agreed, non-source segment
        /// that carried that note; a repeated note keeps its first value.
        /// </summary>
        private Dictionary<string, string> _sowners;
        #region Общие методы инйциализации и работы с текстом
        /// <summary>
        /// Sets every collection to empty and the project to null, so the Init methods can run on a
        /// new instance without a null check.
        /// </summary>
        public PrintDOCXParcel9()
        {
            FileInfo FI2 = new FileInfo(Application.ExecutablePath);
            _basepath = FI2.Directory + @"\DOT";
            _project = null;
            _points = new List<geomPointItem>();
            _segments = new List<geomSegmentItem>();
            _dictSrcObj = new SortedList<long, LMObject>();
            _dictSrcParcel = new SortedList<long, ALLObjectInfoItem>();
            _dictCBO = new Dictionary<actCadNumBlock, List<LMObject>>();
            _sowners = new Dictionary<string, string>();
            _content = new ListTable(2);
        }
        /// <summary>
        /// Reads _name from the first element, with 4 stored as 3, so an empty array throws on that
        /// first read. Each element's Name is then checked: below 0 or above 5 throws an
        /// ArgumentException that includes the parcel's CadNumStr.
        /// </summary>
        private void CheckObjectNames(LMObject[] arrObj)
        {
            _name = arrObj[0].Name;
            if (_name == 4) _name = 3;
            foreach (LMObject r in arrObj)
            {
                if (r.Name < 0) throw new ArgumentException("Участок " + r.CadNumStr + " не имеет наименования!");
                if (r.Name > 5) throw new ArgumentException("Участок " + r.CadNumStr + " имеет ошибочное наименование!");
                int nm = r.Name;
                if (nm == 4) nm = 3;
            }
        }
        /// <summary>
        /// Returns true when some item with the same zuVellenixlNumber has points, and sets noPoint
        /// when some such item has none. If there are duplicates, both can be true. The &amp;
        /// operator does not short-circuit, so Points is read for every item, including items that
        /// do not match.
        /// </summary>
        private bool FindFromSource(ALLObjectInfoItem obj, IList<ALLObjectInfoItem> arrObj, out bool noPoint)
        {
            bool actC = false;
            noPoint = false;
            foreach (ALLObjectInfoItem r in arrObj)
            {
                if (obj.zuVellenixlNumber == r.zuVellenixlNumber & r.Points.Length != 0)
                    actC = true;
                if (obj.zuVellenixlNumber == r.zuVellenixlNumber & r.Points.Length == 0)
                    noPoint = true;
            }
            return actC;
        }
        /// <summary>
        /// Finds the parts of items with the same zuVellenixlNumber as part.Object and compares
        /// partNumberRecord. Like FindFromSource, it returns true if a matching part has points and
        /// sets noPoint if a matching part has none.
        /// </summary>
        private bool FindPartFromSource(ALLObjPartInfoItem part, IList<ALLObjectInfoItem> arrObj, out bool noPoint)
        {
            bool actC = false;
            noPoint = false;
            foreach (ALLObjectInfoItem r in arrObj)
            {
                if (part.Object.zuVellenixlNumber == r.zuVellenixlNumber)
                {
                    foreach (ALLObjPartInfoItem r2 in r.Parts)
                    {
                        if (part.partNumberRecord == r2.partNumberRecord & r2.Points.Length != 0)
                            actC = true;
                        if (part.partNumberRecord == r2.partNumberRecord & r2.Points.Length == 0)
                            noPoint = true;
                    }
                }
            }
            return actC;
        }
        /// <summary>
        /// The same test as the ALLObjectInfoItem overload, but objects match on CadNumStr.
        /// </summary>
        private bool FindFromSource(LMObject obj, IList<LMObject> arrObj, out bool noPoint)
        {
            bool actC = false;
            noPoint = false;
            foreach (LMObject r in arrObj)
            {
                if (obj.CadNumStr == r.CadNumStr & r.Points.Length != 0)
                    actC = true;
                if (obj.CadNumStr == r.CadNumStr & r.Points.Length == 0)
                    noPoint = true;
            }
            return actC;
        }
        /// <summary>
        /// Matches objects on CadNumStr, then parts on Num, and reports found-with-points and
        /// found-without-points in the same way.
        /// </summary>
        private bool FindPartFromSource(LMObjPart part, IList<LMObject> arrObj, out bool noPoint)
        {
            bool actC = false;
            noPoint = false;
            foreach (LMObject r in arrObj)
            {
                if (part.Object.CadNumStr == r.CadNumStr)
                {
                    foreach (LMObjPart r2 in r.Parts)
                    {
                        if (part.Num == r2.Num & r2.Points.Length != 0)
                            actC = true;
                        if (part.Num == r2.Num & r2.Points.Length == 0)
                            noPoint = true;
                    }
                }
            }
            return actC;
        }
        /// <summary>
        /// Builds one LMObject per input from its Id alone, keeping the same length and order.
        /// </summary>
        private LMObject[] ConvertObject(ALLObjectInfoItem[] arrObj)
        {
            LMObject[] arrResult = new LMObject[arrObj.Length];
            for (int i = 0; i < arrObj.Length; i++)
            {
                arrResult[i] = new LMObject(arrObj[i].Id);
            }
            return arrResult;
        }
        /// <summary>
        /// An empty string becomes "0.00"; any other value, null included, is returned as it is.
        /// </summary>
        private string NI(string _st)
        {
            if (_st == string.Empty)
                return "0.00"; 
            else 
                return _st;
        }
        /// <summary>
        /// Clears _dictSrcParcel and makes one ParcelLinks per parcel. Each non-null source object
        /// is then added under its Id; when two links share a source, the first one seen is kept.
        /// </summary>
        private void InitLinksParcel(ALLObjectInfoItem[] arrObj, bool allsrc)
        {
            _dictSrcParcel.Clear();
            _ParcelLinks = new ParcelLinks[arrObj.Length];
            for (int i = 0; i < arrObj.Length; i++)
            {
                _ParcelLinks[i] = new ParcelLinks(arrObj[i].FileParent, arrObj[i], allsrc);
                foreach (ALLObjectInfoItem r in _ParcelLinks[i].ObjSrc)
                {
                    if (r != null)
                        if (!_dictSrcParcel.ContainsKey(r.Id))
                            _dictSrcParcel.Add(r.Id, r);
                }
            }
        }
        /// <summary>
        /// Rebuilds _points from the source objects. Each object's points are flagged as adjusted
        /// when the text of its nAdjustSquare field is not empty.
        /// </summary>
        private void InitPointsMP(bool Part)
        {
            _points.Clear();
            foreach (LMObject obj in _dictSrcObj.Values)
            {
                
                // prCZU is false here because these are whole-object points, not part points.
                AddPointsMP(obj.Points, false,(obj.Req["nAdjustSquare"].ToString().Length>0));
            }
        }
        private void AddPointsMP(geomPointItem[] arrMP, bool prCZU, bool prAdjust)
        {
            foreach (geomPointItem mpa in arrMP)
            {
                AddPointMP(mpa, prCZU, prAdjust);
            }
        }
        /// <summary>
        /// The adjust flag can only set pntEnough, never clear it. A point that matches an existing
        /// one is not added; it replaces that entry only if it is marked deleted. Every matching
        /// entry is checked, so duplicates already in the list are all replaced.
        /// </summary>
        private void AddPointMP(geomPointItem mpa, bool prCZU, bool prAdjust)
        {
            mpa.CZU = prCZU;
            mpa.pntEnough = mpa.pntEnough | prAdjust;
            bool actC = true;

            for (int i = 0; i < _points.Count; i++)
            {
                geomPointItem mpf = _points[i];
                if (mpf.EqualsXY(mpa))
                {
                    actC = false;
                    if (mpa.pntIsDel)
                    {
                        _points[i] = mpa;
                    }
                }
            }
            if (actC) _points.Add(mpa);
        }

        private void AddSegmentsMP(geomSegmentItem[] arrSG, bool src, bool prCZU, bool ISX)
        {
            foreach (geomSegmentItem facSg in arrSG)
            {
                AddSegmentMP(facSg, src, prCZU, ISX);
            }
        }
        /// <summary>
        /// An existing segment is replaced when the new one is deleted, or when it is within
        /// tolerance and not from a source. A segment with no match is appended, and if it is from
        /// a source it is marked gsSource. A segment that replaces another keeps its own status.
        /// </summary>
        private void AddSegmentMP(geomSegmentItem sga, bool src, bool prCZU, bool ISX)
        {
            sga.CZU = prCZU;
            sga.ISX = ISX;
            bool actC = true;
            for (int i = 0; i < _segments.Count; i++)
            {
                geomSegmentItem sgf = _segments[i];
                if (_segments[i].EqualsXY(sga))
                {
                    if (sga.segIsDel || (sga.Enough & !src))
                    {
                        _segments[i] = sga;
                    }
                    actC = false;
                }
            }
            if (actC)
            {
                _segments.Add(sga);
                if (src) sga.segStatus = geomSegmentStatus.gsSource;
            }
            // Owners are recorded for every non-source segment that is not agreed, whether or not
            // it was added, so a segment that was a duplicate still registers its owner.
            if (!src)
            {
                if (sga.segAgree != geomSegmentAgreeInfo.gsaAgree)
                {
                    string owner = sga.segNote.Trim();
                    if (owner.Length > 0)
                        if (!_sowners.ContainsKey(owner))
                            _sowners.Add(owner, sga.segNear.Trim());
                }
            }
        }
        private void AddSegmentsParcel(geomSegmentItem[] arrSG, bool src, bool prCZU,bool ISX,bool prAdjust,string categoryerror,bool prj=false)
        {
            double maxerr = 0;
            string err = categoryerror;
            if (err != null)
                if (err != String.Empty) maxerr = Convert.ToDouble(err);
            foreach (geomSegmentItem facSg in arrSG)
            {
                double d = Math.Max(facSg.EndError, facSg.BegError);
                if (facSg.EndError == 0 || facSg.BegError == 0) facSg.Enough = false;
                else
                    facSg.Enough = (d <= maxerr);
                AddSegmentParcel(facSg, src, prCZU, ISX,prAdjust,prj);
            }
        }
        /// <summary>
        /// Follows AddSegmentMP, but prj forces a matched segment to be replaced. The adjust flag
        /// is applied to Enough only when the segment is stored; a duplicate that is not stored
        /// keeps its own value.
        /// </summary>
        private void AddSegmentParcel(geomSegmentItem sga, bool src, bool prCZU, bool ISX, bool prAdjust, bool prj = false)
        {
            sga.CZU = prCZU;
            sga.ISX = ISX;
            bool actC = true;
            for (int i = 0; i < _segments.Count; i++)
            {
                geomSegmentItem sgf = _segments[i];
                if (_segments[i].EqualsXY(sga))
                {
                    if ((sga.segIsDel || (sga.Enough & !src)) | prj)
                    {
                        sga.Enough = sga.Enough | prAdjust;
                        _segments[i] = sga;
                    }
                    actC = false;
                }
            }
            if (actC)
            {
                sga.Enough = sga.Enough | prAdjust;
                _segments.Add(sga);
                if (src) sga.segStatus = geomSegmentStatus.gsSource;
            }
            if (!src)
            {
                if (sga.segAgree != geomSegmentAgreeInfo.gsaAgree)
                {
                    string owner = sga.segNote.Trim();
                    if (owner.Length > 0)
                        if (!_sowners.ContainsKey(owner))
                            _sowners.Add(owner, sga.segNear.Trim());
                }
            }
        }
        /// <summary>
        /// A point is within tolerance when its error is nonzero and at most the tolerance.
        /// Example: error 0.07 with tolerance 0.1 is true, and error 0 is always false. Null or
        /// empty categoryerror gives a tolerance of 0.
        /// </summary>
        private void AddPointsParcel(geomPointItem[] arrMP, bool prCZU, bool prAdjust, string categoryerror, bool prj = false)
        {
            double maxerr = 0;
            string err = categoryerror;
            if (err != null)
                if (err != String.Empty) maxerr = Convert.ToDouble(err);
            foreach (geomPointItem mpa in arrMP)
            {
                mpa.pntEnough = (mpa.pntError <= maxerr) & (mpa.pntError != 0);
                AddPointParcel(mpa, prCZU, prAdjust,prj);
            }
        }
        /// <summary>
        /// A matched point is replaced when the new one is deleted, within tolerance (the adjust
        /// flag included), or prj is set. Otherwise the point already stored is kept.
        /// </summary>
        private void AddPointParcel(geomPointItem mpa, bool prCZU,bool prAdjust, bool prj=false)
        {
            mpa.CZU = prCZU;
            mpa.pntEnough = mpa.pntEnough | prAdjust;
            bool actC = true;

            for (int i = 0; i < _points.Count; i++)
            {
                geomPointItem mpf = _points[i];
                if (mpf.EqualsXY(mpa))
                {
                    actC = false;
                    if ((mpa.pntIsDel || mpa.pntEnough) | prj)
                    {
                        _points[i] = mpa;
                    }
                }
            }
            if (actC) _points.Add(mpa);
        }

        /// <summary>
        /// Loads in three passes, and the order decides which duplicates survive. The source
        /// parcels from _dictSrcParcel come first, with their segments flagged as source and ISX.
        /// The newly formed objects from _ParcelLinks come next. The objs_main objects come last
        /// with prj set, so they replace any matching entry. When Part is true, each object's part
        /// points and segments are also added, with prCZU set.
        /// </summary>
        private void InitPointsSegmentsParcel(ALLObjectInfoItem[] objs_main, bool Part)
        {
            _points.Clear();
            _segments.Clear();
            foreach (ALLObjectInfoItem obj in _dictSrcParcel.Values)
            { 
                geomPointItem[] lm_p = aldeLia.geomPointItem.GetObjectPoints(obj.Id, true);
                geomSegmentItem[] lm_s = kiCommonType.geomSegmentItem.GetObjectSegments(obj.Id, true);
                AddPointsParcel(lm_p, false, (obj.zuAdjustSquare>0),(new kiCommonType.dictCategoryError().GetValueByCode(obj.zuCategoryCode)),false);
                // Source segments are passed with src true, so they can fill gaps but cannot
                // replace an entry unless they are deleted.
                AddSegmentsParcel(lm_s, true, false,true,(obj.zuAdjustSquare > 0),(new kiCommonType.dictCategoryError().GetValueByCode(obj.zuCategoryCode)),false);

                if (Part)
                {
                    kiCommonType.ALLObjPartInfoItem[] parts = obj.GetPartList();
                    foreach (kiCommonType.ALLObjPartInfoItem p in parts)
                    {
                        geomPointItem[] part_p = aldeLia.geomPointItem.GetObjectPartPoints(p.Id, true);
                        geomSegmentItem[] part_s = kiCommonType.geomSegmentItem.GetObjectPartSegments(p.Id, true);
                        AddPointsParcel(part_p, true, false, (new kiCommonType.dictCategoryError().GetValueByCode(obj.zuCategoryCode)), false);
                        AddSegmentsParcel(part_s, true, true,true,false,(new kiCommonType.dictCategoryError().GetValueByCode(obj.zuCategoryCode)),false);
                    }
                }
            }
            //Загрузка НОВЫХ образованных объектов
            
            foreach (ParcelLinks obj in _ParcelLinks)
            {
                geomPointItem[] lm_new_p = aldeLia.geomPointItem.GetObjectPoints(obj.ObjPrj.Id, true);
                geomSegmentItem[] lm_new_s = kiCommonType.geomSegmentItem.GetObjectSegments(obj.ObjPrj.Id, true);

                AddPointsParcel(lm_new_p, false, (obj.ObjPrj.zuAdjustSquare > 0), (new kiCommonType.dictCategoryError().GetValueByCode(obj.ObjPrj.zuCategoryCode)), false);
                AddSegmentsParcel(lm_new_s, false, false, false, (obj.ObjPrj.zuAdjustSquare > 0), (new kiCommonType.dictCategoryError().GetValueByCode(obj.ObjPrj.zuCategoryCode)), false);

                if (Part)
                {
                    kiCommonType.ALLObjPartInfoItem[] parts1 = obj.ObjPrj.GetPartList();
                    foreach (kiCommonType.ALLObjPartInfoItem p in parts1)
                    {
                        geomPointItem[] part_pp = aldeLia.geomPointItem.GetObjectPartPoints(p.Id, true);
                        geomSegmentItem[] part_ss = kiCommonType.geomSegmentItem.GetObjectPartSegments(p.Id, true);
                        AddPointsParcel(part_pp, true, false, (new kiCommonType.dictCategoryError().GetValueByCode(obj.ObjPrj.zuCategoryCode)), false);
                        AddSegmentsParcel(part_ss, false, true, false, false, (new kiCommonType.dictCategoryError().GetValueByCode(obj.ObjPrj.zuCategoryCode)), false);
                    }    
                }
            }

            foreach (ALLObjectInfoItem obj in objs_main)
            {
                aldeLia.geomPointItem[] lm_p = aldeLia.geomPointItem.GetObjectPoints(obj.Id, true);
                kiCommonType.geomSegmentItem[] lm_s = kiCommonType.geomSegmentItem.GetObjectSegments(obj.Id, true);
                AddPointsParcel(lm_p, false, (obj.zuAdjustSquare > 0), (new kiCommonType.dictCategoryError().GetValueByCode(obj.zuCategoryCode)), true);
                AddSegmentsParcel(lm_s, false, false, false,(obj.zuAdjustSquare > 0), (new kiCommonType.dictCategoryError().GetValueByCode(obj.zuCategoryCode)), true);
                if (Part)
                {
                    kiCommonType.ALLObjPartInfoItem[] parts = obj.GetPartList();
                    foreach (kiCommonType.ALLObjPartInfoItem p in parts)
                    {
                        geomPointItem[] part_p = aldeLia.geomPointItem.GetObjectPartPoints(p.Id, true);
                        geomSegmentItem[] part_s = kiCommonType.geomSegmentItem.GetObjectPartSegments(p.Id, true);
                        AddPointsParcel(part_p, true, false, (new kiCommonType.dictCategoryError().GetValueByCode(obj.zuCategoryCode)), true);
                        AddSegmentsParcel(part_s, false, true, false, false, (new kiCommonType.dictCategoryError().GetValueByCode(obj.zuCategoryCode)), true);
                    }

                }
            }
        }
        /// <summary>
        /// A variant of InitPointsSegmentsParcel. Whole source parcels add only segments, but their
        /// parts add points and segments. Parts of the new objects add segments only, and there is
        /// no objs_main pass, so prj is false everywhere.
        /// </summary>
        private void InitPointsSegmentsParcelPM(bool Part)
        {
            _points.Clear();
            _segments.Clear();
            foreach (ALLObjectInfoItem obj in _dictSrcParcel.Values)
            {
                geomSegmentItem[] lm_s = kiCommonType.geomSegmentItem.GetObjectSegments(obj.Id, true);
                AddSegmentsParcel(lm_s, true, false, true, (obj.zuAdjustSquare > 0), (new kiCommonType.dictCategoryError().GetValueByCode(obj.zuCategoryCode)), false);

                if (Part)
                {
                    kiCommonType.ALLObjPartInfoItem[] parts = obj.GetPartList();
                    foreach (kiCommonType.ALLObjPartInfoItem p in parts)
                    {
                        geomPointItem[] part_p = aldeLia.geomPointItem.GetObjectPartPoints(p.Id, true);
                        geomSegmentItem[] part_s = kiCommonType.geomSegmentItem.GetObjectPartSegments(p.Id, true);
                        AddPointsParcel(part_p, true, false,(new kiCommonType.dictCategoryError().GetValueByCode(obj.zuCategoryCode)), false);
                        AddSegmentsParcel(part_s, true, true,true,false,(new kiCommonType.dictCategoryError().GetValueByCode(obj.zuCategoryCode)), false);
                    }
                }
            }

            //Загрузка НОВЫХ образованных объектов
            foreach (ParcelLinks obj in _ParcelLinks)
            {
                geomPointItem[] lm_new_p = aldeLia.geomPointItem.GetObjectPoints(obj.ObjPrj.Id, true);
                geomSegmentItem[] lm_new_s = kiCommonType.geomSegmentItem.GetObjectSegments(obj.ObjPrj.Id, true);

                AddPointsParcel(lm_new_p, false, (obj.ObjPrj.zuAdjustSquare > 0), (new kiCommonType.dictCategoryError().GetValueByCode(obj.ObjPrj.zuCategoryCode)), false);
                AddSegmentsParcel(lm_new_s, false, false, false, (obj.ObjPrj.zuAdjustSquare > 0), (new kiCommonType.dictCategoryError().GetValueByCode(obj.ObjPrj.zuCategoryCode)), false);

                if (Part)
                {
                    kiCommonType.ALLObjPartInfoItem[] parts1 = obj.ObjPrj.GetPartList();
                    foreach (kiCommonType.ALLObjPartInfoItem p in parts1)
                    {
                        geomSegmentItem[] part_ss = kiCommonType.geomSegmentItem.GetObjectPartSegments(p.Id, true);
                        AddSegmentsParcel(part_ss, false, true, false, false, (new kiCommonType.dictCategoryError().GetValueByCode(obj.ObjPrj.zuCategoryCode)), false);
                    }
                }
            }
        }
        /// <summary>
        /// Another variant, in which source parcels and their parts add segments only. The new
        /// objects add points and segments for both the whole object and its parts.
        /// </summary>
        private void InitPointsSegmentsParcelPMOLD(bool Part)
        {
            _points.Clear();
            _segments.Clear();
            foreach (ALLObjectInfoItem obj in _dictSrcParcel.Values)
            {
                geomSegmentItem[] lm_s = kiCommonType.geomSegmentItem.GetObjectSegments(obj.Id, true);
                AddSegmentsParcel(lm_s, true, false,true,(obj.zuAdjustSquare > 0),(new kiCommonType.dictCategoryError().GetValueByCode(obj.zuCategoryCode)),false);

                if (Part)
                {
                    kiCommonType.ALLObjPartInfoItem[] parts = obj.GetPartList();
                    foreach (kiCommonType.ALLObjPartInfoItem p in parts)
                    {
                        geomSegmentItem[] part_s = kiCommonType.geomSegmentItem.GetObjectPartSegments(p.Id, true);
                        AddSegmentsParcel(part_s, true, true, true, false,(new kiCommonType.dictCategoryError().GetValueByCode(obj.zuCategoryCode)), false);
                    }
                }
            }

            //Загрузка НОВЫХ образованных объектов
            foreach (ParcelLinks obj in _ParcelLinks)
            {
                geomPointItem[] lm_new_p = aldeLia.geomPointItem.GetObjectPoints(obj.ObjPrj.Id, true);
                geomSegmentItem[] lm_new_s = kiCommonType.geomSegmentItem.GetObjectSegments(obj.ObjPrj.Id, true);

                AddPointsParcel(lm_new_p, false, (obj.ObjPrj.zuAdjustSquare > 0), (new kiCommonType.dictCategoryError().GetValueByCode(obj.ObjPrj.zuCategoryCode)), false);
                AddSegmentsParcel(lm_new_s, false, false, false, (obj.ObjPrj.zuAdjustSquare > 0), (new kiCommonType.dictCategoryError().GetValueByCode(obj.ObjPrj.zuCategoryCode)), false);

                if (Part)
                {
                    kiCommonType.ALLObjPartInfoItem[] parts1 = obj.ObjPrj.GetPartList();
                    foreach (kiCommonType.ALLObjPartInfoItem p in parts1)
                    {
                        geomPointItem[] part_pp = aldeLia.geomPointItem.GetObjectPartPoints(p.Id, true);
                        geomSegmentItem[] part_ss = kiCommonType.geomSegmentItem.GetObjectPartSegments(p.Id, true);
                        AddPointsParcel(part_pp, true, false, (new kiCommonType.dictCategoryError().GetValueByCode(obj.ObjPrj.zuCategoryCode)), false);
                        AddSegmentsParcel(part_ss, false, true,false,false,(new kiCommonType.dictCategoryError().GetValueByCode(obj.ObjPrj.zuCategoryCode)), false);
                    }
                }
            }
        }
        /// <summary>
        /// Two objects are the same if they have the same Name and the first vertex of their first
        /// contour is exactly equal; a contour with no vertices throws.
        /// </summary>
        private bool FindPointOMS(List<DocMapObject> lst, DocMapObject obj)
        {
            bool Find = false;
            foreach (DocMapObject o in lst)
            {
                if (o.objContur[0].X[0] == obj.objContur[0].X[0] & o.objContur[0].Y[0] == obj.objContur[0].Y[0] & o.Name==obj.Name) Find = true;
            }
            return Find;
        }
        /// <summary>
        /// Like FindPointOMS, but the first two vertices of the first contour must both match
        /// exactly, so each contour needs at least two coordinates.
        /// </summary>
        private bool FindLineOMS(List<DocMapObject> lst, DocMapObject obj)
        {
            bool Find = false;
            foreach (DocMapObject o in lst)
            {
                if (o.objContur[0].X[0] == obj.objContur[0].X[0] & o.objContur[0].Y[0] == obj.objContur[0].Y[0]
                    & o.objContur[0].X[1] == obj.objContur[0].X[1] & o.objContur[0].Y[1] == obj.objContur[0].Y[1] & o.Name == obj.Name) Find = true;
            }
            return Find;
        }
        #endregion
        #region Методы для работы с заменой ключей
        /// <summary>
        /// Null, empty, "\r" and the platform newline all become "-"; any other value is returned
        /// as it is.
        /// </summary>
        private string RT(string _st)
        {
            if (_st != null && _st != string.Empty && _st != "\r"&&_st!=Environment.NewLine)
                return _st;
            else
                return "-";
        }
        /// <summary>
        /// Adds the ", вид права - " prefix to the value. Null input produces the bare prefix, and
        /// the second check turns that into an empty string. Empty and "\r" give an empty string
        /// directly.
        /// </summary>
        private string RTP(string _st)
        {
            string _ss = (_st != string.Empty && _st != "\r") ? ", вид права - " + _st : string.Empty;
            return _ss == ", вид права - " ? string.Empty : _ss;
        }
        /// <summary>
        /// Same pattern with a ", " prefix: null, empty and "\r" all give an empty string.
        /// </summary>
        private string RTPD(string _st)
        {
            string _ss = (_st != string.Empty && _st != "\r") ? ", " + _st : string.Empty;
            return _ss == ", " ? string.Empty : _ss;
        }
        /// <summary>
        /// Parses with the invariant culture and formats with two decimals in the current culture,
        /// so "12.3" becomes "12.30". Text that does not parse is returned as it is. Empty or "\r"
        /// gives "-", and null is returned as null.
        /// </summary>
        private string DT(string _st)
        {
            double d;
            string _ss = _st;
            if (double.TryParse(_st, NumberStyles.Float, CultureInfo.InvariantCulture, out d))
            {
                _ss = d.ToString("0.00");
            }
            return (_st != string.Empty && _st != "\r") ? _ss : "-";
        }
        /// <summary>
        /// Like DT, but zero is also shown as "-". That covers the literal strings "0", "0.00" and
        /// "0,00", and anything that parses to 0, such as "0.000". Example: "5" gives "5.00".
        /// </summary>
        private string DTN(string _st)
        {
            double d;
            string _ss = _st;
            if (double.TryParse(_st, NumberStyles.Float, CultureInfo.InvariantCulture, out d))
            {
                if (d != 0)
                    _ss = d.ToString("0.00");
                else
                    _ss = "-";
            }
            return (_st != string.Empty && _st != "\r" && _st != "0" && _st != "0.00" && _st != "0,00") ? _ss : "-";
        }
        /// <summary>
        /// Like DT, but up to two decimals with trailing zeros dropped: "3" stays "3" and "12.50"
        /// gives "12.5".
        /// </summary>
        private string DTS(string _st)
        {
            double d;
            string _ss = _st;
            if (double.TryParse(_st, NumberStyles.Float, CultureInfo.InvariantCulture, out d))
            {
                _ss = d.ToString("0.##");
            }
            return (_st != string.Empty && _st != "\r") ? _ss : "-";
        }
        //Получение независимого номера
        public string GetNumPointIsxAndNew(ALLObjectInfoItem[] arr, double _x, double _y)
        {
            string str = string.Empty;

            foreach (ALLObjectInfoItem obj in arr)
            {
                foreach (geomPointItem point in obj.Points)
                {
                    if (point.pntX == _x & point.pntY == _y)
                        str = point.pntNumView;
                }
            }
            foreach (geomPointItem point in _points)
            {
                if (point.pntX == _x & point.pntY == _y)
                    str = point.pntNumView;
            }
            return str;
        }
        //Получение независимого номера
        public string GetNumIsx(string pNum, long PointUtId, long FileId)
        {
            string str = pNum;

            if (PointUtId > 0)
            {
                geomPointEasy pnt = aldeLia.geomPointItem.GetPoint(PointUtId, true);
                str = pnt.Num;
            }
            return str;
        }
        //Получение независимого номера из массива мои данные 
        public string GetNumIsxP(string pNum, long PointUtId, geomPointItem[] _arrPoint, long FileId)
        {
            string str = pNum;
            foreach (geomPointItem point_ in _arrPoint)
            {
                if (point_.Id == PointUtId) str = point_.pntNumView;
            }
            return str;
        }
        //Получение независимого номера из массива OLDPOINTS
        public string GetNumSIsx(string pNum, geomPointItem[] _pPoint, long PointId, long FileId)
        {
            long oldid = -1;
            foreach (geomPointItem point_ in _pPoint)
            {
                if (point_.Id == PointId) oldid = point_.pntUtPointId;
            }
            string str = pNum;
            foreach (geomPointItem point_ in mpfile)
            {
                if (point_.Id == oldid) str = point_.pntNumView;
            }
            return str;
        }
        //Дополнительные сведения по категориям объекта и характеристикам объекта
        public string GetOtherData(ALLObjectInfoItem _obj)
        {
            string sOD = string.Empty;
            sOD = _obj.zuNoteTXT.ToString();
            return sOD;
        }
        //Характеристика ЧЗУ
        public string GetCharCZU(LMObjPart p)
        {
            string _st = string.Empty;
            string schar = p.Req["cCharacter"].ToString();
            string snameg = string.Empty;
            if (p.Subject != null) snameg = p.Subject.Req["cNameNominative"].ToString();
            string _on = string.Empty;
            if (p.Req["bOn"].ToString() == "1")
            {
                _on = "Часть земельного участка занята объектом недвижимости " + p.Req["cNameOn"].ToString() + " " + p.Req["cNumOn"].ToString();
            }
            string cc = "";
            string gg = "";
            if (schar != string.Empty)
                cc = "\r";
            if (snameg != string.Empty)
                gg = "\r";
            _st = schar + cc + snameg + gg + _on;
            return _st;
        }
        //Характеристика ЧЗУ из ALLObjPartInfoItem[] 
        public string GetCharCZU(ALLObjPartInfoItem p)
        {
            string _st = string.Empty;
            string schar = p.partEncumbranceName;
            string snameg = "";
            string _on = string.Empty;
            if (p.partIsObjectRealty)
            {
                _on = "Часть земельного участка занята объектом недвижимости " + p.partObjectRealtyName + " " + p.partObjectRealtyNumber;
            }
            string cc = "";
            string gg = "";
            if (schar != string.Empty & schar!=null)
                cc = "\r";
            if (snameg != string.Empty & snameg != null)
                gg = "\r";
            _st = schar + cc + snameg + gg + _on;
            return _st;
        }
        /// <summary>
        /// Substitutes _empty for an empty string or for exactly " -   -". Null is returned
        /// unchanged.
        /// </summary>
        public string ES(string _text, string _empty)
        {
            string strresult = _text;
            if (strresult == string.Empty || strresult == " -   -") strresult = _empty;
            return strresult;
        }
        /// <summary>
        /// Writes the five embedded formula bitmaps into the DOT folder, deleting any existing copy
        /// of each file first. The folder must already exist.
        /// </summary>
        public void SaveFormula()
        {
            FileInfo FI2 = new FileInfo(Application.ExecutablePath);
            string _newfilename = FI2.Directory + @"\DOT\";
            Bitmap m = norviVo.Properties.Resources.Формула1;
            Bitmap m2 = norviVo.Properties.Resources.Формула2;
            Bitmap m3 = norviVo.Properties.Resources.Формула3;
            Bitmap m4 = norviVo.Properties.Resources.Формула4;
            Bitmap m5 = norviVo.Properties.Resources.Формула5;
            if (System.IO.File.Exists(_newfilename + "Формула1.bmp"))
                System.IO.File.Delete(_newfilename + "Формула1.bmp");
            if (System.IO.File.Exists(_newfilename + "Формула2.bmp"))
                System.IO.File.Delete(_newfilename + "Формула2.bmp");
            if (System.IO.File.Exists(_newfilename + "Формула3.bmp"))
                System.IO.File.Delete(_newfilename + "Формула3.bmp");
            if (System.IO.File.Exists(_newfilename + "Формула4.bmp"))
                System.IO.File.Delete(_newfilename + "Формула4.bmp");
            if (System.IO.File.Exists(_newfilename + "Формула5.bmp"))
                System.IO.File.Delete(_newfilename + "Формула5.bmp");
            m.Save(_newfilename + "Формула1.bmp");
            m2.Save(_newfilename + "Формула2.bmp");
            m3.Save(_newfilename + "Формула3.bmp");
            m4.Save(_newfilename + "Формула4.bmp");
            m5.Save(_newfilename + "Формула5.bmp");
        }

        /// <summary>
        /// True only when the setting is exactly the lowercase string "true"; "True" gives false.
        /// The next two flag methods compare the same way.
        /// </summary>
        public bool GetMenuType()
        {
            bool fNT = kiParamItem.param_SmallTitle == "true";
            return fNT;
        }

        public bool GetNewZUParam()
        {
            bool mNT = kiParamItem.param_NewZUCurrent=="true";
            return mNT;
        }

        public bool GetFullKNParam()
        {
            return kiCommonType.kiParamItem.param_FullKN == "true";
        }

        /// <summary>
        /// Returns the fixed value 2000 whatever the settings are.
        /// </summary>
        public static int GetDelayParam()
        {
            int del = 2000;
            return del;
        }
        #endregion
    }
}
