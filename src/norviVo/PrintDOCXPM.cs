/*
 * Collects the source objects linked to project land objects and merges their boundary points and
 * segments into two shared lists, `_points` and `_segments`, with duplicates removed by
 * coordinates. It also provides helpers that format values for document text. There are two paths:
 * one uses LMObject and LMObjectLinks, the other uses ALLObjectInfoItem and ParcelLinks. On each
 * path a link-building method (InitLinks or InitLinksParcel) must run before one of the
 * Init…Points/Segments methods, because those read the dictionaries and link arrays it fills.
 * Every Init… method clears the lists and rebuilds them from scratch. Along the way, the owner
 * notes of segments that are not agreed are gathered into `_sowners`. SaveFormula writes embedded
 * formula images to a DOT folder next to the executable.
 */
namespace norviVo
{
    using allCommonTypeObmen;
    using alvaVel;
    using kiCommonType;
    using aldeLia;
    using garveRo;
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Drawing;
    using System.Globalization;
    using System.IO;
    using System.Windows.Forms;

    public partial class PrintDOCXPM
    {
        /// <summary>
        /// Folder named DOT next to the executable, set in the constructor; SaveFormula builds the
        /// same path on its own with a trailing backslash.
        /// </summary>
        protected string _basepath;
        /// <summary>
        /// Takes the NumBlock of the first source object that InitLinks adds while the field is
        /// null; InitLinks does not reset it, so a value from an earlier call is kept.
        /// </summary>
        private actCadNumBlock _cnb;
        private Dictionary<actCadNumBlock, List<LMObject>> _dictCBO;
        /// <summary>
        /// Source objects gathered by InitLinks, keyed by Id; because it is a SortedList,
        /// InitPointsSegmentsPM and InitPointsMP visit sources in ascending Id order, and that
        /// order decides which of two coinciding points or segments is met first.
        /// </summary>
        private SortedList<long, LMObject> _dictSrcObj;
        /// <summary>
        /// Parcel-path counterpart of `_dictSrcObj`, filled by InitLinksParcel and read by the
        /// InitPointsSegmentsParcel… methods.
        /// </summary>
        private SortedList<long, ALLObjectInfoItem> _dictSrcParcel;
        /// <summary>
        /// One ParcelLinks per parcel given to InitLinksParcel, in the same order as that array.
        /// </summary>
        private ParcelLinks[] _ParcelLinks;
        private ListTable _content;
        /// <summary>
        /// One LMObjectLinks per object given to InitLinks; it stays null until then, and
        /// InitPointsSegmentsPM's foreach over it throws NullReferenceException if InitLinks has
        /// not run.
        /// </summary>
        private LMObjectLinks[] _links;
        private int _name;
        protected LMProject _project;
        protected List<geomPointItem> _points;
        protected List<geomSegmentItem> _segments;
        /// <summary>
        /// Maps a trimmed segNote to the trimmed segNear of the first non-source, non-agreed
        /// segment that carries that note; later segments with the same note do not overwrite it,
        /// and this class never clears it.
        /// </summary>
        private Dictionary<string, string> _sowners;
        /// <summary>
        /// Point table searched by Id in GetNumIsx and GetNumSIsx; it must be assigned before
        /// either is called, because both iterate it directly.
        /// </summary>
        protected geomPointItem[] mpfile;
        /// <summary>
        /// Sixteen integer counters, all starting at zero.
        /// </summary>
        private int[] _pagecount = new int[0x10];
        private List<PointD> newnumpointPM = new List<PointD>();
        private int actcount = 0;
        protected _formGeom KDFormDocMapVG = null;
        protected _formGeomMI KDFormDocMapG = null;
        private int g3count = 0;
        public WordTemlate _template;

        /// <summary>
        /// Creates empty collections and a two-column ListTable; `_project` and `_links` start
        /// null, so `_project` must be set before InitLinks reads `_project.File`.
        /// </summary>
        public PrintDOCXPM()
        {
            FileInfo info = new FileInfo(Application.ExecutablePath);
            // If Directory is null, the null-conditional yields null and the path becomes just
            // "\DOT".
            this._basepath = info.Directory?.ToString() + @"\DOT";
            this._links = null;
            this._project = null;
            this._points = new List<geomPointItem>();
            this._segments = new List<geomSegmentItem>();
            this._dictSrcObj = new SortedList<long, LMObject>();
            this._dictSrcParcel = new SortedList<long, ALLObjectInfoItem>();
            this._dictCBO = new Dictionary<actCadNumBlock, List<LMObject>>();
            this._sowners = new Dictionary<string, string>();
            this._content = new ListTable(2);
            this._template = new WordTemlate();
        }

        /// <summary>
        /// Sets `_name` from the first element, with 4 folded into 3, and then requires every
        /// element's Name to lie in 0..5, throwing ArgumentException with the object's CadNumStr
        /// otherwise. For example, names [4, 2] give `_name` = 3 and no error, while [1, 6] throws
        /// on the second element. An empty array throws IndexOutOfRangeException at arrObj[0]
        /// before the loop runs.
        /// </summary>
        private void CheckObjectNames(LMObject[] arrObj)
        {
            this._name = arrObj[0].Name;
            if (this._name == 4)
            {
                this._name = 3;
            }
            foreach (LMObject item in arrObj)
            {
                if (item.Name < 0)
                {
                    throw new ArgumentException("Участок " + item.CadNumStr + " не имеет наименования!");
                }
                if (item.Name > 5)
                {
                    throw new ArgumentException("Участок " + item.CadNumStr + " имеет ошибочное наименование!");
                }
                int name = item.Name;
                if (name == 4)
                {
                    name = 3;
                }
            }
        }

        /// <summary>
        /// Returns true when a source with the same vellenixl number has points; noPoint reports a
        /// match without points. Both can be true when duplicates exist.
        /// </summary>
        private bool FindFromSource(ALLObjectInfoItem obj, IList<ALLObjectInfoItem> arrObj, out bool noPoint)
        {
            bool hasPoints = false;
            noPoint = false;
            foreach (ALLObjectInfoItem item in arrObj)
            {
                // The loop never breaks, so matches anywhere in the list set the flags; if obj
                // itself is in arrObj, it counts as its own match.
                if ((obj.zuVellenixlNumber == item.zuVellenixlNumber) && (item.Points.Length != 0))
                {
                    hasPoints = true;
                }
                if ((obj.zuVellenixlNumber == item.zuVellenixlNumber) && (item.Points.Length == 0))
                {
                    noPoint = true;
                }
            }
            return hasPoints;
        }

        /// <summary>
        /// Parts match by parent vellenixl number and then record number; the same true and noPoint
        /// rules apply.
        /// </summary>
        private bool FindPartFromSource(ALLObjPartInfoItem part, IList<ALLObjectInfoItem> arrObj, out bool noPoint)
        {
            bool hasPoints = false;
            noPoint = false;
            foreach (ALLObjectInfoItem item in arrObj)
            {
                // Only parts of objects with the same vellenixl number are searched, so equal
                // partNumberRecord values under other objects are ignored.
                if (part.Object.zuVellenixlNumber == item.zuVellenixlNumber)
                {
                    foreach (ALLObjPartInfoItem item2 in item.Parts)
                    {
                        if ((part.partNumberRecord == item2.partNumberRecord) && (item2.Points.Length != 0))
                        {
                            hasPoints = true;
                        }
                        if ((part.partNumberRecord == item2.partNumberRecord) && (item2.Points.Length == 0))
                        {
                            noPoint = true;
                        }
                    }
                }
            }
            return hasPoints;
        }

        /// <summary>
        /// Same rules as the ALLObjectInfoItem overload, keyed on CadNumStr with ordinal,
        /// case-sensitive string equality. With no match, both the result and noPoint stay false;
        /// if one source with that CadNumStr has points and another has none, both are true.
        /// </summary>
        private bool FindFromSource(LMObject obj, IList<LMObject> arrObj, out bool noPoint)
        {
            bool hasPoints = false;
            noPoint = false;
            foreach (LMObject source in arrObj)
            {
                if ((obj.CadNumStr == source.CadNumStr) && (source.Points.Length != 0))
                {
                    hasPoints = true;
                }
                if ((obj.CadNumStr == source.CadNumStr) && (source.Points.Length == 0))
                {
                    noPoint = true;
                }
            }
            return hasPoints;
        }

        /// <summary>
        /// A part matches only when its owner's CadNumStr equals the source's and its Num equals a
        /// source part's Num; parts of other sources are never examined.
        /// </summary>
        private bool FindPartFromSource(LMObjPart part, IList<LMObject> arrObj, out bool noPoint)
        {
            bool hasPoints = false;
            noPoint = false;
            foreach (LMObject source in arrObj)
            {
                if (part.Object.CadNumStr == source.CadNumStr)
                {
                    foreach (LMObjPart sourcePart in source.Parts)
                    {
                        if ((part.Num == sourcePart.Num) && (sourcePart.Points.Length != 0))
                        {
                            hasPoints = true;
                        }
                        if ((part.Num == sourcePart.Num) && (sourcePart.Points.Length == 0))
                        {
                            noPoint = true;
                        }
                    }
                }
            }
            return hasPoints;
        }

        /// <summary>
        /// Produces an array of the same length and order in which each LMObject is built from the
        /// element's Id alone.
        /// </summary>
        protected LMObject[] ConvertObject(ALLObjectInfoItem[] arrObj)
        {
            LMObject[] objArray = new LMObject[arrObj.Length];
            for (int i = 0; i < arrObj.Length; i++)
            {
                objArray[i] = new LMObject(arrObj[i].Id);
            }
            return objArray;
        }

        /// <summary>
        /// Only an exact empty string becomes "0.00"; null and any other text, including
        /// whitespace, are returned as given.
        /// </summary>
        private string NI(string _st) => 
            (!(_st == string.Empty) ? _st : "0.00");

        /// <summary>
        /// Rebuilds `_links` with one LMObjectLinks per input object, all opened on
        /// `_project.File`. It then collects each non-null source into `_dictSrcObj` once by Id, so
        /// a source shared by several objects is stored only the first time it is met.
        /// </summary>
        private void InitLinks(LMObject[] arrObj, bool allsrc)
        {
            this._dictSrcObj.Clear();
            this._links = new LMObjectLinks[arrObj.Length];
            for (int i = 0; i < arrObj.Length; i++)
            {
                // allsrc is passed straight to LMObjectLinks, which decides which sources appear
                // in ObjSrc.
                this._links[i] = new LMObjectLinks(this._project.File, arrObj[i].Id, allsrc);
                foreach (LMObject source in this._links[i].ObjSrc)
                {
                    if (source != null)
                    {
                        if (!this._dictSrcObj.ContainsKey(source.Id))
                        {
                            if (this._cnb == null)
                            {
                                this._cnb = source.CadNum.NumBlock;
                            }
                            this._dictSrcObj.Add(source.Id, source);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Parcel-path version of InitLinks; each link is opened on its parcel's own FileParent
        /// instead of `_project`, and `_cnb` is not touched.
        /// </summary>
        protected void InitLinksParcel(ALLObjectInfoItem[] arrObj, bool allsrc)
        {
            this._dictSrcParcel.Clear();
            this._ParcelLinks = new ParcelLinks[arrObj.Length];
            for (int i = 0; i < arrObj.Length; i++)
            {
                this._ParcelLinks[i] = new ParcelLinks(arrObj[i].FileParent, arrObj[i], allsrc);
                foreach (ALLObjectInfoItem item in this._ParcelLinks[i].ObjSrc)
                {
                    if (item != null)
                    {
                        if (!this._dictSrcParcel.ContainsKey(item.Id))
                        {
                            this._dictSrcParcel.Add(item.Id, item);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Sources contribute segments only, marked as source (src) and ISX; linked project objects
        /// then contribute both points and segments. Source segments go in first, so a project
        /// segment at the same coordinates replaces one only when AddSegmentMP's rule allows it
        /// (deleted, or Enough with src false). Part geometry is added only when Part is true.
        /// </summary>
        private void InitPointsSegmentsPM(bool Part)
        {
            this._points.Clear();
            this._segments.Clear();
            foreach (LMObject source in this._dictSrcObj.Values)
            {
                this.AddSegmentsMP(source.Segments, true, false, true);
                if (Part)
                {
                    foreach (LMObjPart part in source.PartsLoc)
                    {
                        this.AddSegmentsMP(part.Segments, true, true, true);
                    }
                }
            }
            foreach (LMObjectLinks links in this._links)
            {
                // A non-empty nAdjustSquare value on the project object sets pntEnough on all of
                // its whole-object points; part points (next loop) never receive this flag.
                this.AddPointsMP(links.ObjPrj.Points, false, links.ObjPrj.Req["nAdjustSquare"].ToString().Length > 0);
                this.AddSegmentsMP(links.ObjPrj.Segments, false, false, false);
                if (Part)
                {
                    foreach (LMObjPart part2 in links.ObjPrj.PartsLoc)
                    {
                        this.AddPointsMP(part2.Points, true, false);
                        this.AddSegmentsMP(part2.Segments, false, true, false);
                    }
                }
            }
        }

        /// <summary>
        /// Rebuilds only `_points`, from whole-object source points; `_segments` is left as it was.
        /// </summary>
        private void InitPointsMP(bool Part)
        {
            this._points.Clear();
            foreach (LMObject source in this._dictSrcObj.Values)
            {
                this.AddPointsMP(source.Points, false, source.Req["nAdjustSquare"].ToString().Length > 0);
            }
        }

        private void AddPointsMP(geomPointItem[] arrMP, bool prCZU, bool prAdjust)
        {
            foreach (geomPointItem item in arrMP)
            {
                this.AddPointMP(item, prCZU, prAdjust);
            }
        }

        /// <summary>
        /// Sets CZU and ORs prAdjust into pntEnough on the passed point itself, so even a duplicate
        /// that is then dropped keeps these flags. Points are compared with EqualsXY. A duplicate
        /// replaces the stored point only when it is marked deleted, and every matching slot is
        /// replaced, not just the first. For example, with A(1,1) stored and a deleted B(1,1)
        /// arriving, B takes A's slot; a non-deleted B is dropped.
        /// </summary>
        private void AddPointMP(geomPointItem mpa, bool prCZU, bool prAdjust)
        {
            mpa.CZU = prCZU;
            mpa.pntEnough |= prAdjust;
            bool isNew = true;
            for (int i = 0; i < this._points.Count; i++)
            {
                geomPointItem item = this._points[i];
                if (item.EqualsXY(mpa))
                {
                    isNew = false;
                    if (mpa.pntIsDel)
                    {
                        this._points[i] = mpa;
                    }
                }
            }
            if (isNew)
            {
                this._points.Add(mpa);
            }
        }

        private void AddSegmentsMP(geomSegmentItem[] arrSG, bool src, bool prCZU, bool ISX)
        {
            foreach (geomSegmentItem item in arrSG)
            {
                this.AddSegmentMP(item, src, prCZU, ISX);
            }
        }

        /// <summary>
        /// A segment at the same place as a stored one replaces it when it is deleted, or when it
        /// is Enough and not a source segment. Otherwise the first segment stored wins. Only a
        /// newly added source segment gets segsSourceRights status; a replacing segment keeps its
        /// own status.
        /// </summary>
        private void AddSegmentMP(geomSegmentItem sga, bool src, bool prCZU, bool ISX)
        {
            sga.CZU = prCZU;
            sga.ISX = ISX;
            bool isNew = true;
            for (int i = 0; i < this._segments.Count; i++)
            {
                geomSegmentItem item = this._segments[i];
                if (this._segments[i].EqualsXY(sga))
                {
                    if (sga.segIsDel || (sga.Enough && !src))
                    {
                        this._segments[i] = sga;
                    }
                    isNew = false;
                }
            }
            if (isNew)
            {
                this._segments.Add(sga);
                if (src)
                {
                    // Status is set after Add; the list holds this same object, so the stored
                    // entry gets the status too.
                    sga.segStatus = geomSegmentStatus.segsSourceRights;
                }
            }
            // Owners are recorded for every non-source segment whose agreement is not segaAgree,
            // whether or not the segment was kept above; a blank note is skipped.
            if (!(src || (sga.segAgree == geomSegmentAgreeInfo.segaAgree)))
            {
                string str = sga.segNote.Trim();
                if ((str.Length > 0) && !this._sowners.ContainsKey(str))
                {
                    this._sowners.Add(str, sga.segNear.Trim());
                }
            }
        }

        private void AddSegmentsParcel(geomSegmentItem[] arrSG, bool src, bool prCZU, bool ISX, bool prAdjust, string categoryerror)
        {
            double limit = 0.0;
            string str = categoryerror;
            if (str != null)
            {
                if (str != string.Empty)
                {
                    limit = Convert.ToDouble(str);
                }
            }
            foreach (geomSegmentItem item in arrSG)
            {
                double maxError = Math.Max(item.EndError, item.BegError);
                // Enough is recomputed, overwriting any earlier value. With limit 0.1 and errors
                // 0.05 and 0.08, the max is 0.08, giving true; with both errors 0, or with limit
                // 0, it is false.
                item.Enough = ((maxError != 0.0) && (maxError <= limit)) ? true : false;
                this.AddSegmentParcel(item, src, prCZU, ISX, prAdjust);
            }
        }

        /// <summary>
        /// Same matching, status and owner rules as AddSegmentMP, plus prAdjust is ORed into Enough
        /// whenever the segment is stored. The replacement test reads Enough before that OR, so
        /// prAdjust alone never makes a duplicate replace the stored segment, and a dropped
        /// duplicate does not get the flag.
        /// </summary>
        private void AddSegmentParcel(geomSegmentItem sga, bool src, bool prCZU, bool ISX, bool prAdjust)
        {
            sga.CZU = prCZU;
            sga.ISX = ISX;
            bool isNew = true;
            for (int i = 0; i < this._segments.Count; i++)
            {
                geomSegmentItem item = this._segments[i];
                if (this._segments[i].EqualsXY(sga))
                {
                    if (sga.segIsDel || (sga.Enough && !src))
                    {
                        sga.Enough |= prAdjust;
                        this._segments[i] = sga;
                    }
                    isNew = false;
                }
            }
            if (isNew)
            {
                sga.Enough |= prAdjust;
                this._segments.Add(sga);
                if (src)
                {
                    sga.segStatus = geomSegmentStatus.segsSourceRights;
                }
            }
            if (!(src || (sga.segAgree == geomSegmentAgreeInfo.segaAgree)))
            {
                string str = sga.segNote.Trim();
                if ((str.Length > 0) && !this._sowners.ContainsKey(str))
                {
                    this._sowners.Add(str, sga.segNear.Trim());
                }
            }
        }

        /// <summary>
        /// pntEnough is recomputed as nonzero error within the limit; for example, limit 0.2 with
        /// error 0.1 gives true and error 0 gives false. The limit follows the same null, empty and
        /// parse rules as AddSegmentsParcel.
        /// </summary>
        private void AddPointsParcel(geomPointItem[] arrMP, bool prCZU, bool prAdjust, string categoryerror)
        {
            double limit = 0.0;
            string str = categoryerror;
            if (str != null)
            {
                if (str != string.Empty)
                {
                    limit = Convert.ToDouble(str);
                }
            }
            foreach (geomPointItem item in arrMP)
            {
                item.pntEnough = (item.pntError <= limit) && (item.pntError != 0.0);
                this.AddPointParcel(item, prCZU, prAdjust);
            }
        }

        /// <summary>
        /// Unlike AddPointMP, a duplicate here also replaces the stored point when pntEnough is
        /// set, counting the prAdjust just ORed in. So a point from a parcel with pmSquare &gt; 0
        /// displaces an earlier point at the same coordinates.
        /// </summary>
        private void AddPointParcel(geomPointItem mpa, bool prCZU, bool prAdjust)
        {
            mpa.CZU = prCZU;
            mpa.pntEnough |= prAdjust;
            bool isNew = true;
            for (int i = 0; i < this._points.Count; i++)
            {
                geomPointItem item = this._points[i];
                if (item.EqualsXY(mpa))
                {
                    isNew = false;
                    if (mpa.pntIsDel || mpa.pntEnough)
                    {
                        this._points[i] = mpa;
                    }
                }
            }
            if (isNew)
            {
                this._points.Add(mpa);
            }
        }

        /// <summary>
        /// Loads geometry fresh for each source parcel and then for each linked project parcel, so
        /// the source geometry is stored first and the project geometry can replace it under the
        /// Add…Parcel rules. For whole objects, the adjust flag is pmSquare &gt; 0; part geometry
        /// never gets it. Every part uses the error limit of its owning parcel's zuCategoryCode,
        /// and a new dictCategoryError is built for each lookup.
        /// </summary>
        protected void InitPointsSegmentsParcel(bool Part)
        {
            this._points.Clear();
            this._segments.Clear();
            foreach (ALLObjectInfoItem item in this._dictSrcParcel.Values)
            {
                // The second argument true is passed to both loaders for every object and part;
                // the same holds throughout the Init…Parcel methods.
                geomPointItem[] arrMP = geomPointItem.GetObjectPoints(item.Id, true);
                geomSegmentItem[] arrSG = geomSegmentItem.GetObjectSegments(item.Id, true);
                this.AddPointsParcel(arrMP, false, item.pmSquare > 0.0, new dictCategoryError().GetValueByCode(item.zuCategoryCode));
                this.AddSegmentsParcel(arrSG, true, false, true, item.pmSquare > 0.0, new dictCategoryError().GetValueByCode(item.zuCategoryCode));
                if (Part)
                {
                    foreach (ALLObjPartInfoItem item2 in item.GetPartList())
                    {
                        geomPointItem[] pointsArr = geomPointItem.GetObjectPartPoints(item2.Id, true);
                        geomSegmentItem[] segmentsArr = geomSegmentItem.GetObjectPartSegments(item2.Id, true);
                        this.AddPointsParcel(pointsArr, true, false, new dictCategoryError().GetValueByCode(item.zuCategoryCode));
                        this.AddSegmentsParcel(segmentsArr, true, true, true, false, new dictCategoryError().GetValueByCode(item.zuCategoryCode));
                    }
                }
            }
            foreach (ParcelLinks links in this._ParcelLinks)
            {
                geomPointItem[] itemArray3 = geomPointItem.GetObjectPoints(links.ObjPrj.Id, true);
                geomSegmentItem[] itemArray4 = geomSegmentItem.GetObjectSegments(links.ObjPrj.Id, true);
                this.AddPointsParcel(itemArray3, false, links.ObjPrj.pmSquare > 0.0, new dictCategoryError().GetValueByCode(links.ObjPrj.zuCategoryCode));
                this.AddSegmentsParcel(itemArray4, false, false, false, links.ObjPrj.pmSquare > 0.0, new dictCategoryError().GetValueByCode(links.ObjPrj.zuCategoryCode));
                if (Part)
                {
                    foreach (ALLObjPartInfoItem item5 in links.ObjPrj.GetPartList())
                    {
                        geomPointItem[] itemArray5 = geomPointItem.GetObjectPartPoints(item5.Id, true);
                        geomSegmentItem[] itemArray6 = geomSegmentItem.GetObjectPartSegments(item5.Id, true);
                        this.AddPointsParcel(itemArray5, true, false, new dictCategoryError().GetValueByCode(links.ObjPrj.zuCategoryCode));
                        this.AddSegmentsParcel(itemArray6, false, true, false, false, new dictCategoryError().GetValueByCode(links.ObjPrj.zuCategoryCode));
                    }
                }
            }
        }

        /// <summary>
        /// Differs from InitPointsSegmentsParcel in two ways: source parcels add no whole-object
        /// points, only segments and part geometry, and project parts add segments only.
        /// Whole-object points therefore come only from the project parcels.
        /// </summary>
        private void InitPointsSegmentsParcelPM(bool Part)
        {
            this._points.Clear();
            this._segments.Clear();
            foreach (ALLObjectInfoItem item in this._dictSrcParcel.Values)
            {
                geomSegmentItem[] arrSG = geomSegmentItem.GetObjectSegments(item.Id, true);
                this.AddSegmentsParcel(arrSG, true, false, true, item.pmSquare > 0.0, new dictCategoryError().GetValueByCode(item.zuCategoryCode));
                if (Part)
                {
                    foreach (ALLObjPartInfoItem item2 in item.GetPartList())
                    {
                        geomPointItem[] pointsArr = geomPointItem.GetObjectPartPoints(item2.Id, true);
                        geomSegmentItem[] segmentsArr = geomSegmentItem.GetObjectPartSegments(item2.Id, true);
                        this.AddPointsParcel(pointsArr, true, false, new dictCategoryError().GetValueByCode(item.zuCategoryCode));
                        this.AddSegmentsParcel(segmentsArr, true, true, true, false, new dictCategoryError().GetValueByCode(item.zuCategoryCode));
                    }
                }
            }
            foreach (ParcelLinks links in this._ParcelLinks)
            {
                geomPointItem[] itemArray3 = geomPointItem.GetObjectPoints(links.ObjPrj.Id, true);
                geomSegmentItem[] itemArray4 = geomSegmentItem.GetObjectSegments(links.ObjPrj.Id, true);
                this.AddPointsParcel(itemArray3, false, links.ObjPrj.pmSquare > 0.0, new dictCategoryError().GetValueByCode(links.ObjPrj.zuCategoryCode));
                this.AddSegmentsParcel(itemArray4, false, false, false, links.ObjPrj.pmSquare > 0.0, new dictCategoryError().GetValueByCode(links.ObjPrj.zuCategoryCode));
                if (Part)
                {
                    foreach (ALLObjPartInfoItem item5 in links.ObjPrj.GetPartList())
                    {
                        geomSegmentItem[] segmentsArr = geomSegmentItem.GetObjectPartSegments(item5.Id, true);
                        this.AddSegmentsParcel(segmentsArr, false, true, false, false, new dictCategoryError().GetValueByCode(links.ObjPrj.zuCategoryCode));
                    }
                }
            }
        }

        /// <summary>
        /// Here source parcels add only segments (whole and part) and no points; project parcels
        /// add points and segments for the whole object and for their parts.
        /// </summary>
        private void InitPointsSegmentsParcelPMOLD(bool Part)
        {
            this._points.Clear();
            this._segments.Clear();
            foreach (ALLObjectInfoItem item in this._dictSrcParcel.Values)
            {
                geomSegmentItem[] arrSG = geomSegmentItem.GetObjectSegments(item.Id, true);
                this.AddSegmentsParcel(arrSG, true, false, true, item.pmSquare > 0.0, new dictCategoryError().GetValueByCode(item.zuCategoryCode));
                if (Part)
                {
                    foreach (ALLObjPartInfoItem item2 in item.GetPartList())
                    {
                        geomSegmentItem[] segmentsArr = geomSegmentItem.GetObjectPartSegments(item2.Id, true);
                        this.AddSegmentsParcel(segmentsArr, true, true, true, false, new dictCategoryError().GetValueByCode(item.zuCategoryCode));
                    }
                }
            }
            foreach (ParcelLinks links in this._ParcelLinks)
            {
                geomPointItem[] itemArray3 = geomPointItem.GetObjectPoints(links.ObjPrj.Id, true);
                geomSegmentItem[] itemArray4 = geomSegmentItem.GetObjectSegments(links.ObjPrj.Id, true);
                this.AddPointsParcel(itemArray3, false, links.ObjPrj.pmSquare > 0.0, new dictCategoryError().GetValueByCode(links.ObjPrj.zuCategoryCode));
                this.AddSegmentsParcel(itemArray4, false, false, false, links.ObjPrj.pmSquare > 0.0, new dictCategoryError().GetValueByCode(links.ObjPrj.zuCategoryCode));
                if (Part)
                {
                    foreach (ALLObjPartInfoItem item4 in links.ObjPrj.GetPartList())
                    {
                        geomPointItem[] pointsArr = geomPointItem.GetObjectPartPoints(item4.Id, true);
                        geomSegmentItem[] segmentsArr = geomSegmentItem.GetObjectPartSegments(item4.Id, true);
                        this.AddPointsParcel(pointsArr, true, false, new dictCategoryError().GetValueByCode(links.ObjPrj.zuCategoryCode));
                        this.AddSegmentsParcel(segmentsArr, false, true, false, false, new dictCategoryError().GetValueByCode(links.ObjPrj.zuCategoryCode));
                    }
                }
            }
        }

        /// <summary>
        /// Matches on the first vertex of the first contour, using exact double equality, together
        /// with an equal Name. It scans the whole list, returns false for an empty list, and throws
        /// if either object's first contour has no vertices.
        /// </summary>
        protected bool FindPointOMS(List<DocMapObject> lst, DocMapObject obj)
        {
            bool found = false;
            foreach (DocMapObject item in lst)
            {
                if (((((item.objContur[0].X[0] == obj.objContur[0].X[0]) && (item.objContur[0].Y[0] == obj.objContur[0].Y[0])) && true) && (item.Name == obj.Name)) && true)
                {
                    found = true;
                }
            }
            return found;
        }

        /// <summary>
        /// Same as FindPointOMS, but the first two vertices of the first contour must both match,
        /// so a contour with fewer than two vertices throws.
        /// </summary>
        protected bool FindLineOMS(List<DocMapObject> lst, DocMapObject obj)
        {
            bool found = false;
            foreach (DocMapObject item in lst)
            {
                if (((((((item.objContur[0].X[0] == obj.objContur[0].X[0]) && (item.objContur[0].Y[0] == obj.objContur[0].Y[0])) && ((item.objContur[0].X[1] == obj.objContur[0].X[1]) && (item.objContur[0].Y[1] == obj.objContur[0].Y[1]))) && true) && (item.Name == obj.Name)) && true) && true)
                {
                    found = true;
                }
            }
            return found;
        }

        /// <summary>
        /// Null, empty, a lone "\r" and Environment.NewLine all become "-"; a single space or "\n"
        /// passes through unchanged.
        /// </summary>
        protected string RT(string _st) => 
            ((((_st == null) || (_st == string.Empty)) || ((_st == "\r") || (_st == Environment.NewLine))) ? "-" : _st);

        private string RTP(string _st)
        {
            // A null argument passes both inequality tests, and concatenating null adds nothing,
            // so the result is the bare prefix. The next line turns that into an empty string, so
            // null, "" and "\r" all give "".
            string str = ((_st != string.Empty) && (_st != "\r")) ? (", вид права - " + _st) : string.Empty;
            return ((str == ", вид права - ") ? string.Empty : str);
        }

        private string RTPD(string _st)
        {
            // As in RTP, null yields the bare ", ", which then collapses to an empty string.
            string str = ((_st != string.Empty) && (_st != "\r")) ? ", " + _st : string.Empty;
            return ((str == ", ") ? string.Empty : str);
        }

        /// <summary>
        /// Parses with the invariant culture and formats to two decimals with the current culture's
        /// separator; for example, "12.5" gives "12.50". Text that does not parse, such as "12,5"
        /// (NumberStyles.Float has no thousands or comma handling), is returned unchanged. "" and
        /// "\r" give "-", and null is returned as null.
        /// </summary>
        private string DT(string _st)
        {
            double num;
            string str = _st;
            if (double.TryParse(_st, NumberStyles.Float, CultureInfo.InvariantCulture, out num))
            {
                str = num.ToString("0.00");
            }
            return (((_st != string.Empty) && (_st != "\r")) ? str : "-");
        }

        /// <summary>
        /// Like DT, but any value equal to zero becomes "-"; for example, "0.0" parses to 0 and
        /// gives "-", while "3" gives "3.00". The literal checks also turn "0", "0.00" and "0,00"
        /// into "-"; "0,00" is needed because it fails the invariant parse.
        /// </summary>
        protected string DTN(string _st)
        {
            double num;
            string str = _st;
            if (double.TryParse(_st, NumberStyles.Float, CultureInfo.InvariantCulture, out num))
            {
                str = (num != 0.0) ? num.ToString("0.00") : "-";
            }
            return (((((_st != string.Empty) && (_st != "\r")) && ((_st != "0") && (_st != "0.00"))) && (_st != "0,00")) ? str : "-");
        }

        /// <summary>
        /// Like DT, but "0.##" drops trailing zeros; for example, "2.50" gives "2.5" and "3.00"
        /// gives "3".
        /// </summary>
        private string DTS(string _st)
        {
            double num;
            string str = _st;
            if (double.TryParse(_st, NumberStyles.Float, CultureInfo.InvariantCulture, out num))
            {
                str = num.ToString("0.##");
            }
            return (((_st != string.Empty) && (_st != "\r")) ? str : "-");
        }

        /// <summary>
        /// Compares exact doubles, first against every point of the given objects and then against
        /// `_points`. Each later match overwrites the earlier one, so a number from `_points` wins
        /// over one from arr, and an empty string means no point sits at these coordinates.
        /// </summary>
        public string GetNumPointIsxAndNew(ALLObjectInfoItem[] arr, double _x, double _y)
        {
            string pntNumView = string.Empty;
            foreach (ALLObjectInfoItem item in arr)
            {
                foreach (geomPointItem item2 in item.Points)
                {
                    if (((item2.pntX == _x) && (item2.pntY == _y)) && true)
                    {
                        pntNumView = item2.pntNumView;
                    }
                }
            }
            foreach (geomPointItem item3 in this._points)
            {
                if (((item3.pntX == _x) && (item3.pntY == _y)) && true)
                {
                    pntNumView = item3.pntNumView;
                }
            }
            return pntNumView;
        }

        /// <summary>
        /// Returns the pntNumView of the last mpfile point whose Id equals PointUtId; if none
        /// matches, pNum comes back unchanged.
        /// </summary>
        public string GetNumIsx(string pNum, long PointUtId, long FileId)
        {
            string pntNumView = pNum;
            foreach (geomPointItem item in this.mpfile)
            {
                if (item.Id == PointUtId)
                {
                    pntNumView = item.pntNumView;
                }
            }
            return pntNumView;
        }

        /// <summary>
        /// Same lookup as GetNumIsx, but over the array passed in instead of mpfile.
        /// </summary>
        public string GetNumIsxP(string pNum, long PointUtId, geomPointItem[] _arrPoint, long FileId)
        {
            string pntNumView = pNum;
            foreach (geomPointItem item in _arrPoint)
            {
                if (item.Id == PointUtId)
                {
                    pntNumView = item.pntNumView;
                }
            }
            return pntNumView;
        }

        /// <summary>
        /// Works in two steps: it finds PointId in `_pPoint` to get its pntUtPointId, then looks
        /// that Id up in mpfile. If no point in `_pPoint` matches, the Id stays -1 and pNum is
        /// returned, unless an mpfile point has Id -1.
        /// </summary>
        public string GetNumSIsx(string pNum, geomPointItem[] _pPoint, long PointId, long FileId)
        {
            long pntUtPointId = -1L;
            foreach (geomPointItem item in _pPoint)
            {
                if (item.Id == PointId)
                {
                    pntUtPointId = item.pntUtPointId;
                }
            }
            string pntNumView = pNum;
            foreach (geomPointItem item2 in this.mpfile)
            {
                if (item2.Id == pntUtPointId)
                {
                    pntNumView = item2.pntNumView;
                }
            }
            return pntNumView;
        }

        /// <summary>
        /// Returns the note text as it is; a null zuNoteTXT throws NullReferenceException from
        /// ToString.
        /// </summary>
        public string GetOtherData(ALLObjectInfoItem _obj)
        {
            string str = string.Empty;
            return _obj.zuNoteTXT.ToString();
        }

        /// <summary>
        /// Joins the encumbrance character, the subject's nominative name and an occupying-realty
        /// sentence (present only when bOn is "1"). A "\r" follows a part only if that part is
        /// non-empty, so character "A" alone gives "A\r", with a trailing break. The Req lookups
        /// assume that cCharacter, bOn, cNameOn and cNumOn are present.
        /// </summary>
        public string GetCharCZU(LMObjPart p)
        {
            string str = string.Empty;
            string character = p.Req["cCharacter"].ToString();
            string subjectName = string.Empty;
            if (p.Subject != null)
            {
                subjectName = p.Subject.Req["cNameNominative"].ToString();
            }
            string realtyText = string.Empty;
            if (p.Req["bOn"].ToString() == "1")
            {
                realtyText = "Часть земельного участка занята объектом недвижимости " + p.Req["cNameOn"].ToString() + " " + p.Req["cNumOn"].ToString();
            }
            string characterBreak = "";
            string subjectBreak = "";
            if (character != string.Empty)
            {
                characterBreak = "\r";
            }
            if (subjectName != string.Empty)
            {
                subjectBreak = "\r";
            }
            return (character + characterBreak + subjectName + subjectBreak + realtyText);
        }

        /// <summary>
        /// This variant has no subject, so subjectName is always empty and its break is never
        /// added. A null partEncumbranceName adds no break, and concatenation treats it as empty.
        /// </summary>
        public string GetCharCZU(ALLObjPartInfoItem p)
        {
            string str = string.Empty;
            string character = p.partEncumbranceName;
            string subjectName = "";
            string realtyText = string.Empty;
            if (p.partIsObjectRealty)
            {
                realtyText = "Часть земельного участка занята объектом недвижимости " + p.partObjectRealtyName + " " + p.partObjectRealtyNumber;
            }
            string characterBreak = "";
            string subjectBreak = "";
            if (((character != string.Empty) && (character != null)))
            {
                characterBreak = "\r";
            }
            if (((subjectName != string.Empty) && (subjectName != null)))
            {
                subjectBreak = "\r";
            }
            return (character + characterBreak + subjectName + subjectBreak + realtyText);
        }

        /// <summary>
        /// Swaps in `_empty` for an empty string or the exact text " -   -"; any other text,
        /// including null, is returned unchanged.
        /// </summary>
        public string ES(string _text, string _empty)
        {
            string str = _text;
            if ((str == string.Empty) || (str == " -   -"))
            {
                str = _empty;
            }
            return str;
        }

        /// <summary>
        /// Deletes each of the five formula images if present and rewrites them from the embedded
        /// resources. The DOT folder must already exist for Bitmap.Save to succeed. If a Delete or
        /// Save throws, the files after it in this sequence are not written.
        /// </summary>
        public void SaveFormula()
        {
            FileInfo info = new FileInfo(Application.ExecutablePath);
            string str = info.Directory?.ToString() + @"\DOT\";
            Bitmap image = Properties.Resources.Формула1;
            Bitmap bitmap2 = Properties.Resources.Формула2;
            Bitmap bitmap3 = Properties.Resources.Формула3;
            Bitmap bitmap4 = Properties.Resources.Формула4;
            Bitmap bitmap5 = Properties.Resources.Формула5;
            if (File.Exists(str + "Формула1.bmp"))
            {
                File.Delete(str + "Формула1.bmp");
            }
            if (File.Exists(str + "Формула2.bmp"))
            {
                File.Delete(str + "Формула2.bmp");
            }
            if (File.Exists(str + "Формула3.bmp"))
            {
                File.Delete(str + "Формула3.bmp");
            }
            if (File.Exists(str + "Формула4.bmp"))
            {
                File.Delete(str + "Формула4.bmp");
            }
            if (File.Exists(str + "Формула5.bmp"))
            {
                File.Delete(str + "Формула5.bmp");
            }
            image.Save(str + "Формула1.bmp");
            bitmap2.Save(str + "Формула2.bmp");
            bitmap3.Save(str + "Формула3.bmp");
            bitmap4.Save(str + "Формула4.bmp");
            bitmap5.Save(str + "Формула5.bmp");
        }

        /// <summary>
        /// These three getters compare the stored setting text with exactly "true"
        /// (case-sensitive), so "True" or "1" reads as false.
        /// </summary>
        public bool GetMenuType() => 
            (kiParamItem.param_SmallTitle == "true");

        public bool GetNewZUParam() => 
            (kiParamItem.param_NewZUCurrent == "true");

        public bool GetFullKNParam() => 
            (kiParamItem.param_FullKN == "true");

        /// <summary>
        /// Returns the same fixed value on every call and reads no setting, unlike the kiParamItem
        /// getters above.
        /// </summary>
        public static int GetDelayParam()
        {
            int num = 0x7d0;
            return num;
        }
    }
}
