/*
 * Gathers the boundary points and segments of land parcels into two shared lists, `_points` and
 * `_segments`, and supplies text-formatting and point-number helpers for document output.
 * `InitLinksParcel` must run before any `InitPointsSegmentsParcel*` method, because those methods
 * read `_dictSrcParcel` (the source objects) and `_ParcelLinks` (the project objects). Each Init
 * method clears both lists and then feeds items through the Add methods. Those methods merge items
 * that share coordinates, mark points and segments whose error fits the category threshold, and
 * record owner notes in `_sowners`. `GetNumSIsx` needs `mpfile` to be filled before it is called.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Collections;
using System.Xml.Linq;
using System.IO;
using System.Data.OleDb;

using kiCommonType;
using aldeLia;
using alvaVel;
using garveRo;

namespace norviVo
{
    public partial class PrintDOCXParcel8
    {
        /// <summary>
        /// Set by the constructor to the executable's directory followed by "\DOT".
        /// </summary>
        private string _basepath;

        private LMProject _project;
        /// <summary>
        /// Keyed by Int64; `InitPointsMP` walks its values in ascending key order.
        /// </summary>
        private SortedList<Int64, LMObject> _dictSrcObj;
        /// <summary>
        /// Source objects gathered by `InitLinksParcel`, keyed by object Id so that each object
        /// appears once even when several links share it.
        /// </summary>
        private SortedList<Int64, kiCommonType.ALLObjectInfoItem> _dictSrcParcel;
        /// <summary>
        /// One entry per object passed to `InitLinksParcel`, in the same order; it is replaced on
        /// every call rather than cleared.
        /// </summary>
        private ParcelLinks[] _ParcelLinks;
        /// <summary>
        /// Shared accumulator, cleared at the start of each Init method; items with equal
        /// coordinates (`EqualsXY`) are merged into one entry.
        /// </summary>
        private List<geomPointItem> _points;
        /// <summary>
        /// Shared accumulator like `_points`; a matching segment is either dropped or replaces the
        /// stored one, so no two stored segments come from the same add call.
        /// </summary>
        private List<geomSegmentItem> _segments;

        /// <summary>
        /// Array that `GetNumSIsx` searches by point Id; `foreach` over it throws if it is still
        /// null.
        /// </summary>
        private geomPointItem[] mpfile;
        private List<PointD> newnumpointPM = new List<PointD>();

        /// <summary>
        /// Set by `CheckObjectNames` from the first object's `Name`, with 4 folded into 3.
        /// </summary>
        private int _name;

        private _formGeom KDFormDocMapVG = null;
        private _formGeomMI KDFormDocMapG = null;

        private Dictionary<allCommonTypeObmen.actCadNumBlock, List<LMObject>> _dictCBO;
        private ListTable _content;

        int g1count = 0;
        int g2count = 0;
        int g3count = 0;
        private int[] _pagecount = new int[16];
        private string partkind = "-";

        /// <summary>
        /// Maps a trimmed segment note to the trimmed `segNear` text; the first value stored for a
        /// note is kept.
        /// </summary>
        private Dictionary<string, string> _sowners;

        /// <summary>
        /// Leaves `_project` null and creates empty collections, so the Add methods can run before
        /// any Init call.
        /// </summary>
        public PrintDOCXParcel8()
        {
            FileInfo info = new FileInfo(Application.ExecutablePath);
            _basepath = info.Directory + "\\DOT";
            _project = null;
            _points = new List<geomPointItem>();
            _segments = new List<geomSegmentItem>();
            _dictSrcObj = new SortedList<Int64, LMObject>();
            _dictSrcParcel = new SortedList<long, ALLObjectInfoItem>();
            _dictCBO = new Dictionary<allCommonTypeObmen.actCadNumBlock, List<LMObject>>();
            _sowners = new Dictionary<string, string>();
            _content = new ListTable(2);
        }
        #region Области, кварталы...

        /// <summary>
        /// Requires a non-empty array, because `arrObj[0]` is read first. `_name` is assigned
        /// before validation, so it keeps its value even when a later object throws. Example: names
        /// {4, 2} give `_name` = 3, while a name of -1 or 6 throws `ArgumentException` with that
        /// object's `CadNumStr`.
        /// </summary>
        void CheckObjectNames(LMObject[] arrObj)
        {
            _name = arrObj[0].Name;
            if (_name == 4) _name = 3;

            foreach (LMObject o in arrObj)
            {
                if (o.Name < 0) throw new System.ArgumentException("Участок " + o.CadNumStr + " не имеет наименования!");
                if (o.Name > 5) throw new System.ArgumentException("Участок " + o.CadNumStr + " имеет ошибочное наименование!");

                int name = o.Name;
                if (name == 4) name = 3;
            }
        }
        #endregion

        /// <summary>
        /// Returns true if some item with the same vellenixl number has points. noPoint is set if
        /// some item with that number has none, so both can be true at once.
        /// </summary>
        private bool FindFromSource(ALLObjectInfoItem obj, IList<ALLObjectInfoItem> arrObj, out bool noPoint)
        {
            bool el = false;
            noPoint = false;
            foreach (ALLObjectInfoItem o in arrObj)
            {
                // The loop never stops early, so every item with the same number is checked and
                // both flags can end up set; `&` evaluates both sides, so `Points` must not be
                // null.
                if (obj.zuVellenixlNumber == o.zuVellenixlNumber & o.Points.Length != 0)
                    el = true;
                if (obj.zuVellenixlNumber == o.zuVellenixlNumber & o.Points.Length == 0)
                    noPoint = true;
            }
            return el;
        }

        /// <summary>
        /// A part is matched by its record number, but only among the parts of objects with the
        /// same vellenixl number as the part's owner.
        /// </summary>
        private bool FindPartFromSource(ALLObjPartInfoItem part, IList <ALLObjectInfoItem> arrObj, out bool noPoint)
        {
            bool el = false;
            noPoint = false;
            foreach (ALLObjectInfoItem o in arrObj)
            {
                // Filters by the owner's vellenixl number first, then compares parts by
                // `partNumberRecord` only within those objects.
                if (part.Object.zuVellenixlNumber == o.zuVellenixlNumber)
                {
                    foreach (ALLObjPartInfoItem p in o.Parts)
                    {
                        if (part.partNumberRecord == p.partNumberRecord & p.Points.Length != 0)
                            el = true;
                        if (part.partNumberRecord == p.partNumberRecord & p.Points.Length == 0)
                            noPoint = true;
                    }
                }
            }
            return el;
        }

        /// <summary>
        /// Same matching rule as the `ALLObjectInfoItem` overload, but the key is the exact
        /// `CadNumStr` string.
        /// </summary>
        private bool FindFromSource(LMObject obj, IList<LMObject> arrObj, out bool noPoint)
        {
            bool el = false;
            noPoint = false;
            foreach (LMObject o in arrObj)
            {
                if (obj.CadNumStr == o.CadNumStr & o.Points.Length != 0)
                    el = true;
                if (obj.CadNumStr == o.CadNumStr & o.Points.Length == 0)
                    noPoint = true;
            }
            return el;
        }

        /// <summary>
        /// Part overload for `LMObject`: owners match by `CadNumStr`, parts by `Num`, and a part
        /// with no points sets `noPoint`.
        /// </summary>
        private bool FindPartFromSource(LMObjPart part, IList<LMObject> arrObj, out bool noPoint)
        {
            bool el = false;
            noPoint = false;
            foreach (LMObject o in arrObj)
            {
                if (part.Object.CadNumStr == o.CadNumStr)
                {
                    foreach (LMObjPart p in o.Parts)
                    {
                        if (part.Num == p.Num & p.Points.Length != 0)
                            el = true;
                        if (part.Num == p.Num & p.Points.Length == 0)
                            noPoint = true;
                    }
                }
            }
            return el;
        }
        /// <summary>
        /// Builds a new `LMObject` from each item's `Id` only; the result has the same length and
        /// order as the input.
        /// </summary>
        private LMObject[] ConvertObject(ALLObjectInfoItem[] arrObj)
        {
            LMObject[] mp = new LMObject[arrObj.Length];
            for (int c = 0; c < arrObj.Length; c++)
            {
                mp[c] = new LMObject(arrObj[c].Id);
            }
            return mp;
        }

        /// <summary>
        /// An empty string becomes "0.00"; any other value, null included, is returned unchanged.
        /// </summary>
        private string NI(string _st)
        {
            return _st == string.Empty ? "0.00" : _st;
        }

        #region Использование новой структуры
        /// <summary>
        /// `allsrc` is passed straight to each `ParcelLinks`. Null source objects are skipped, and
        /// an Id already present is not added again.
        /// </summary>
        private void InitLinksParcel(ALLObjectInfoItem[] arrObj, bool allsrc)
        {
            _dictSrcParcel.Clear();
            _ParcelLinks = new ParcelLinks[arrObj.Length];

            for (int c = 0; c < arrObj.Length; c++)
            {
                _ParcelLinks[c] = new ParcelLinks(arrObj[c].FileParent, arrObj[c],allsrc);

                foreach (ALLObjectInfoItem o in _ParcelLinks[c].ObjSrc)
                {
                    if (o != null)
                        if (!_dictSrcParcel.ContainsKey(o.Id))
                        {
                            _dictSrcParcel.Add(o.Id, o);
                        }
                }
            }
        }
        /// <summary>
        /// Rebuilds `_points` from every object in `_dictSrcObj`. The adjustment flag is true when
        /// the "nAdjustSquare" requisite is non-empty, and these points never get the CZU mark.
        /// </summary>
        private void InitPointsMP(bool Part)
        {
            _points.Clear();

            foreach (LMObject o in _dictSrcObj.Values)
            {
                AddPointsMP(o.Points, false, (o.Req["nAdjustSquare"].ToString().Length > 0));
            }
        }

        void AddPointsMP(geomPointItem[] arrMP, bool prCZU, bool prAdjust)
        {
            foreach (geomPointItem mp in arrMP)
                AddPointMP(mp, prCZU, prAdjust);
        }

        /// <summary>
        /// The incoming point is marked (`CZU`, and `pntEnough` ORed with `prAdjust`) even when it
        /// is not stored. A coordinate match blocks the add, and it replaces the stored point only
        /// when the incoming one is deleted (`pntIsDel`). The loop does not break, so every
        /// matching stored point is replaced.
        /// </summary>
        void AddPointMP(geomPointItem mpa, bool prCZU, bool prAdjust)
        {
            mpa.CZU = prCZU;
            mpa.pntEnough = mpa.pntEnough || prAdjust;

            bool add = true;

            for (int kol = 0; kol < _points.Count; kol++)
            {
                geomPointItem mpe = _points[kol];

                if (mpe.EqualsXY(mpa))
                {
                    add = false;
                    if (mpa.pntIsDel)
                    {
                        _points[kol] = mpa;
                    }
                }
            }
            if (add) _points.Add(mpa);
        }

        void AddSegmentsMP(geomSegmentItem[] arrSG, bool src, bool prCZU, bool ISX)
        {
            foreach (geomSegmentItem sg in arrSG)
                AddSegmentMP(sg, src, prCZU, ISX);
        }

        /// <summary>
        /// Replaces a stored segment with the same coordinates when the incoming one is deleted, or
        /// when it is `Enough` and not from the source side.
        /// </summary>
        void AddSegmentMP(geomSegmentItem sga, bool src, bool prCZU, bool ISX)
        {
            sga.CZU = prCZU;
            sga.ISX = ISX;

            bool add = true;

            for (int kol = 0; kol < _segments.Count; kol++)
            {
                geomSegmentItem sge = _segments[kol];

                if (_segments[kol].EqualsXY(sga))
                {
                    if (sga.segIsDel || (sga.Enough && !src))
                    {
                        _segments[kol] = sga;
                    }
                    add = false;
                }
            }
            if (add)
            {
                _segments.Add(sga);
                // Only source segments added here get `sgsOld`; a source segment that merged into
                // an existing one does not.
                if (src) sga.segStatus = geomSegmentStatus.sgsOld;
            }

            // Only non-source segments without agreement contribute owner notes, and empty notes
            // are ignored.
            if (!src)
                if (sga.segAgree != geomSegmentAgreeInfo.sgaWithAgree)
                {
                    string note = sga.segNote.Trim();
                    if (note.Length > 0 && !_sowners.ContainsKey(note))
                        _sowners.Add(note, sga.segNear.Trim());
                }
        }

        void AddSegmentsParcel(geomSegmentItem[] arrSG, bool src, bool prCZU, bool ISX, bool prAdjust, string categoryerror)
        {
            double groupse1 = 0.0;
            string curs = categoryerror;
            if (curs != null && curs != string.Empty)
                groupse1 = Convert.ToDouble(curs);
            foreach (geomSegmentItem sg in arrSG)
            {
                double groupseg = Math.Max(sg.EndError, sg.BegError);
                if (sg.EndError == 0 || sg.BegError == 0)
                    sg.Enough = false;
                else
                     sg.Enough = groupseg <= groupse1;
                AddSegmentParcel(sg, src, prCZU, ISX, prAdjust);
            }
        }

        /// <summary>
        /// Differs from `AddSegmentMP` only in `prAdjust`. It is ORed into `Enough` only for a
        /// segment that gets stored, and after the replacement test, so the adjustment alone never
        /// makes a source segment replace a stored one.
        /// </summary>
        void AddSegmentParcel(geomSegmentItem sga, bool src, bool prCZU, bool ISX, bool prAdjust)
        {
            sga.CZU = prCZU;
            sga.ISX = ISX;

            bool add = true;

            for (int kol = 0; kol < _segments.Count; kol++)
            {
                geomSegmentItem sge = _segments[kol];

                if (_segments[kol].EqualsXY(sga))
                {
                    if (sga.segIsDel || (sga.Enough && !src))
                    {
                        sga.Enough = sga.Enough || prAdjust;
                        _segments[kol] = sga;
                    }
                    add = false;
                }
            }
            if (add)
            {
                sga.Enough = sga.Enough || prAdjust;
                _segments.Add(sga);
                if (src) sga.segStatus = geomSegmentStatus.sgsOld;
            }

            if (!src)
                if (sga.segAgree != geomSegmentAgreeInfo.sgaWithAgree)
                {
                    string note = sga.segNote.Trim();
                    if (note.Length > 0 && !_sowners.ContainsKey(note))
                        _sowners.Add(note, sga.segNear.Trim());
                }
        }

        /// <summary>
        /// `pntEnough` is true only for a non-zero error at or below the threshold. Example: with
        /// threshold 0.10, error 0.07 gives true, and error 0 gives false. The threshold is parsed
        /// the same way as in `AddSegmentsParcel`.
        /// </summary>
        void AddPointsParcel(geomPointItem[] arrMP, bool prCZU, bool prAdjust, string categoryerror)
        {
            double groupse1 = 0.0;
            string curs = categoryerror;
            if (curs != null && curs != string.Empty)
                groupse1 = Convert.ToDouble(curs);

            foreach (geomPointItem mp in arrMP)
            {
                mp.pntEnough = (mp.pntError <= groupse1) & (mp.pntError != 0);
                AddPointParcel(mp, prCZU, prAdjust);
            }
        }

        /// <summary>
        /// Unlike `AddPointMP`, a matching point also replaces the stored one when it is `Enough`.
        /// Because `prAdjust` is ORed in first, points of adjusted-square objects always replace
        /// their matches.
        /// </summary>
        void AddPointParcel(geomPointItem mpa, bool prCZU, bool prAdjust)
        {
            mpa.CZU = prCZU;
            mpa.pntEnough = mpa.pntEnough || prAdjust;

            bool add = true;

            for (int kol = 0; kol < _points.Count; kol++)
            {
                geomPointItem mpe = _points[kol];

                if (mpe.EqualsXY(mpa))
                {
                    add = false;
                    if (mpa.pntIsDel || mpa.pntEnough)
                    {
                        _points[kol] = mpa;
                    }
                }
            }
            if (add) _points.Add(mpa);
        }

        /// <summary>
        /// Adds source objects first, then their parts, then the project objects from
        /// `_ParcelLinks` and their parts. A later item replaces an earlier one only when it is
        /// deleted or `Enough`, so this order decides which copy of a shared point or segment
        /// survives. Source segments pass `src` = true and `ISX` = true and add no owner notes.
        /// Each object's threshold comes from its `zuCategoryCode`.
        /// </summary>
        private void InitPointsSegmentsParcel(bool Part)
        {
            _points.Clear();
            _segments.Clear();
            // Формирование списка участвующих
            foreach (ALLObjectInfoItem o in _dictSrcParcel.Values)
            {
                geomPointItem[] arrP = geomPointItem.GetObjectPoints(o.Id, true);
                geomSegmentItem[] arrS = geomSegmentItem.GetObjectSegments(o.Id, true);
                
                // Whole-object points carry `CZU` = false; the adjustment flag comes from
                // `zuAdjustSquare > 0`.
                AddPointsParcel(arrP, false, (o.zuAdjustSquare > 0),new dictCategoryError().GetValueByCode(o.zuCategoryCode));
                AddSegmentsParcel(arrS, true, false, true, (o.zuAdjustSquare > 0),new dictCategoryError().GetValueByCode(o.zuCategoryCode));

                if (Part)
                {
                    ALLObjPartInfoItem[] partsrc = o.GetPartList();

                    foreach (ALLObjPartInfoItem p in partsrc)
                    {
                        geomPointItem[] arrPp = geomPointItem.GetObjectPartPoints(p.Id, true);
                        geomSegmentItem[] arrSp = geomSegmentItem.GetObjectPartSegments(p.Id, true);

                        // Part points and segments carry `CZU` = true and never get the adjustment
                        // flag.
                        AddPointsParcel(arrPp, true, false,new dictCategoryError().GetValueByCode(o.zuCategoryCode));
                        AddSegmentsParcel(arrSp, true, true, true, false,new dictCategoryError().GetValueByCode(o.zuCategoryCode));
                    }
                }
            }

            // Project objects pass `src` = false, so their matching segments can replace source
            // ones when `Enough`, and their notes can enter `_sowners`.
            foreach (ParcelLinks p in _ParcelLinks)
            {
                geomPointItem[] arrP = geomPointItem.GetObjectPoints(p.ObjPrj.Id, true);
                geomSegmentItem[] arrS = geomSegmentItem.GetObjectSegments(p.ObjPrj.Id, true);
              

                AddPointsParcel(arrP, false, (p.ObjPrj.zuAdjustSquare > 0),new dictCategoryError().GetValueByCode(p.ObjPrj.zuCategoryCode));
                AddSegmentsParcel(arrS, false, false, false, (p.ObjPrj.zuAdjustSquare > 0),new dictCategoryError().GetValueByCode(p.ObjPrj.zuCategoryCode));

                if (Part)
                {
                    ALLObjPartInfoItem[] partnew = p.ObjPrj.GetPartList();

                    foreach (ALLObjPartInfoItem c in partnew)
                    {
                        geomPointItem[] arrPp = geomPointItem.GetObjectPartPoints(c.Id, true);
                        geomSegmentItem[] arrSp = geomSegmentItem.GetObjectPartSegments(c.Id, true);

                        AddPointsParcel(arrPp, true, false,new dictCategoryError().GetValueByCode(p.ObjPrj.zuCategoryCode));
                        AddSegmentsParcel(arrSp, false, true, false, false,new dictCategoryError().GetValueByCode(p.ObjPrj.zuCategoryCode));
                    }
                }
            }
        }

        /// <summary>
        /// Same order as `InitPointsSegmentsParcel`, but source objects contribute only segments,
        /// and project parts contribute only segments; source parts and project objects still add
        /// points.
        /// </summary>
        private void InitPointsSegmentsParcelPM(bool Part)
        {
            _points.Clear();
            _segments.Clear();
            // Формирование списка участвующих
            foreach (ALLObjectInfoItem o in _dictSrcParcel.Values)
            {
                
                geomSegmentItem[] arrS = geomSegmentItem.GetObjectSegments(o.Id, true);

                AddSegmentsParcel(arrS, true, false, true, (o.zuAdjustSquare > 0),new dictCategoryError().GetValueByCode(o.zuCategoryCode));

                if (Part)
                {
                    ALLObjPartInfoItem[] partsrc = o.GetPartList();

                    foreach (ALLObjPartInfoItem p in partsrc)
                    {
                        geomPointItem[] arrPp = geomPointItem.GetObjectPartPoints(p.Id, true);
                        geomSegmentItem[] arrSp = geomSegmentItem.GetObjectPartSegments(p.Id, true);

                        AddPointsParcel(arrPp, true, false,new dictCategoryError().GetValueByCode(o.zuCategoryCode));
                        AddSegmentsParcel(arrSp, true, true, true, false,new dictCategoryError().GetValueByCode(o.zuCategoryCode));
                    }
                }
            }

            foreach (ParcelLinks p in _ParcelLinks)
            {
                geomPointItem[] arrP = geomPointItem.GetObjectPoints(p.ObjPrj.Id, true);
                geomSegmentItem[] arrS = geomSegmentItem.GetObjectSegments(p.ObjPrj.Id, true);

                AddPointsParcel(arrP, false, (p.ObjPrj.zuAdjustSquare > 0),new dictCategoryError().GetValueByCode(p.ObjPrj.zuCategoryCode));
                AddSegmentsParcel(arrS, false, false, false, (p.ObjPrj.zuAdjustSquare > 0),new dictCategoryError().GetValueByCode(p.ObjPrj.zuCategoryCode));

                if (Part)
                {
                    ALLObjPartInfoItem[] partnew = p.ObjPrj.GetPartList();

                    foreach (ALLObjPartInfoItem c in partnew)
                    {
                        geomSegmentItem[] arrSp = geomSegmentItem.GetObjectPartSegments(c.Id, true);
                        AddSegmentsParcel(arrSp, false, true, false, false,new dictCategoryError().GetValueByCode(p.ObjPrj.zuCategoryCode));
                    }
                }
            }
        }

        /// <summary>
        /// Same as `InitPointsSegmentsParcel`, except that source objects and their parts
        /// contribute segments only, so every point comes from the project side.
        /// </summary>
        private void InitPointsSegmentsParcelPMOLD(bool Part)
        {
            _points.Clear();
            _segments.Clear();
            // Формирование списка участвующих
            foreach (ALLObjectInfoItem o in _dictSrcParcel.Values)
            {
                geomSegmentItem[] arrS = geomSegmentItem.GetObjectSegments(o.Id, true);

                AddSegmentsParcel(arrS, true, false, true, (o.zuAdjustSquare > 0), new dictCategoryError().GetValueByCode(o.zuCategoryCode));

                if (Part)
                {
                    ALLObjPartInfoItem[] partsrc = o.GetPartList();

                    foreach (ALLObjPartInfoItem p in partsrc)
                    {
                        geomSegmentItem[] arrSp = geomSegmentItem.GetObjectPartSegments(p.Id, true);
                        AddSegmentsParcel(arrSp, true, true, true, false, new dictCategoryError().GetValueByCode(o.zuCategoryCode));
                    }
                }
            }

            foreach (ParcelLinks p in _ParcelLinks)
            {
                geomPointItem[] arrP = geomPointItem.GetObjectPoints(p.ObjPrj.Id, true);
                geomSegmentItem[] arrS = geomSegmentItem.GetObjectSegments(p.ObjPrj.Id, true);


                AddPointsParcel(arrP, false, (p.ObjPrj.zuAdjustSquare > 0), new dictCategoryError().GetValueByCode(p.ObjPrj.zuCategoryCode));
                AddSegmentsParcel(arrS, false, false, false, (p.ObjPrj.zuAdjustSquare > 0), new dictCategoryError().GetValueByCode(p.ObjPrj.zuCategoryCode));

                if (Part)
                {
                    ALLObjPartInfoItem[] partnew = p.ObjPrj.GetPartList();

                    foreach (ALLObjPartInfoItem c in partnew)
                    {
                        geomPointItem[] arrPp = geomPointItem.GetObjectPartPoints(c.Id, true);
                        geomSegmentItem[] arrSp = geomSegmentItem.GetObjectPartSegments(c.Id, true);

                        AddPointsParcel(arrPp, true, false, new dictCategoryError().GetValueByCode(p.ObjPrj.zuCategoryCode));
                        AddSegmentsParcel(arrSp, false, true, false, false, new dictCategoryError().GetValueByCode(p.ObjPrj.zuCategoryCode));
                    }
                }
            }
        }
        #endregion
        /// <summary>
        /// Matches on exact equality of the first vertex of the first contour plus `Name`. Every
        /// object must have at least one contour with one vertex.
        /// </summary>
        private bool FindPointOMS(List<DocMapObject> lst, DocMapObject obj)
        {
            bool res = false;

            foreach (DocMapObject p in lst)
            {
                if (p.objContur[0].X[0] == obj.objContur[0].X[0]
                    & p.objContur[0].Y[0] == obj.objContur[0].Y[0]
                    & p.Name == obj.Name)
                    res = true;
            }
            return res;
        }

        /// <summary>
        /// Compares the first two vertices in order, so the same line stored in reverse direction
        /// is not a match.
        /// </summary>
        private bool FindLineOMS(List<DocMapObject> lst, DocMapObject obj)
        {
            bool res = false;

            foreach (DocMapObject p in lst)
            {
                if (p.objContur[0].X[0] == obj.objContur[0].X[0]
                    & p.objContur[0].Y[0] == obj.objContur[0].Y[0]
                    & p.objContur[0].X[1] == obj.objContur[0].X[1]
                    & p.objContur[0].Y[1] == obj.objContur[0].Y[1]
                    & p.Name == obj.Name)
                    res = true;
            }
            return res;
        }
        /// <summary>
        /// Null, empty, a lone "\r" or `Environment.NewLine` become "-"; any other text is returned
        /// as is.
        /// </summary>
        private string RT(string _st)
        {
            return _st != null & _st != string.Empty & _st != "\r" & _st != Environment.NewLine ? _st : "-";
        }
        /// <summary>
        /// Empty or "\r" gives an empty result. For null, the concatenation yields the bare prefix,
        /// which the second check turns into an empty string.
        /// </summary>
        private string RTP(string _st)
        {
            string st = _st != string.Empty & _st != "\r" ? ", вид права - " + _st : string.Empty;
            return st == ", вид права - " ? string.Empty : st;
        }

        /// <summary>
        /// Same rule as `RTP` with a plain ", " prefix: null yields ", ", which is then returned as
        /// empty.
        /// </summary>
        private string RTPD(string _st)
        {
            string st = _st != string.Empty & _st != "\r" ? ", " + _st : string.Empty;
            return st == ", " ? string.Empty : st;
        }
        /// <summary>
        /// Parses with the invariant culture and formats with two decimals in the current culture.
        /// Example: "3.456" gives "3.46". Text that does not parse is returned unchanged, and empty
        /// or "\r" gives "-".
        /// </summary>
        private string DT(string _st)
        {
            double Val;
            string ZZZZ = _st;
            if (double.TryParse(_st, System.Globalization.NumberStyles.Float,
           System.Globalization.NumberFormatInfo.InvariantInfo, out Val))
            {
                ZZZZ = Val.ToString("0.00");
            }
            return (_st != string.Empty & _st != "\r" ? ZZZZ : "-");
        }

        /// <summary>
        /// Like `DT`, but zero is shown as "-". Example: "0.000" parses to 0 and gives "-", and
        /// "2.5" gives "2.50". The literal "0,00" is listed because `NumberStyles.Float` does not
        /// accept a comma, so that text does not parse.
        /// </summary>
        private string DTN(string _st)
        {
            double Val;
            string ZZZZ = _st;
            if (double.TryParse(_st, System.Globalization.NumberStyles.Float,
           System.Globalization.NumberFormatInfo.InvariantInfo, out Val))
            {
                if (Val != 0.00) ZZZZ = Val.ToString("0.00"); else ZZZZ = "-";
            }
            return (_st != string.Empty & _st != "\r" & _st != "0" & _st != "0.00" & _st != "0,00" ? ZZZZ : "-");
        }

        /// <summary>
        /// The "0.##" format drops trailing zeros. Example: "2.50" gives "2.5", and "3" gives "3".
        /// </summary>
        private string DTS(string _st)
        {
            double Val;
            string ZZZZ = _st;
            if (double.TryParse(_st, System.Globalization.NumberStyles.Float,
           System.Globalization.NumberFormatInfo.InvariantInfo, out Val))
            {
                ZZZZ = Val.ToString("0.##");
            }
            return (_st != string.Empty & _st != "\r" ? ZZZZ : "-");
        }
        /// <summary>
        /// Coordinates must match exactly. The given objects are searched first and `_points`
        /// second; since the last match wins, a number from `_points` overrides one from `arr`.
        /// Returns an empty string when nothing matches.
        /// </summary>
        public string GetNumPointIsxAndNew(ALLObjectInfoItem[] arr, double _x, double _y)
        {
            string result = string.Empty;
            
            foreach (ALLObjectInfoItem _o in arr)
            {
                foreach (geomPointItem _p in _o.Points)
                {
                    if (_p.pntX == _x & _p.pntY == _y)
                        result = _p.pntNumView;
                }
            }

            foreach (geomPointItem _n in _points)
            {
                if (_n.pntX == _x & _n.pntY == _y) result = _n.pntNumView;
            }
            return result;
        }
        /// <summary>
        /// A positive `PointUtId` takes the number from the point loaded by that Id; zero or
        /// negative returns `pNum`.
        /// </summary>
        public string GetNumIsx(string pNum, long PointUtId, long FileId)
        {
            string st = pNum;
            if (PointUtId > 0)
            {
                geomPointEasy gp = geomPointItem.GetPoint(PointUtId, true);
                st = gp.Num;
            }
            return st;
        }
        /// <summary>
        /// The last point with a matching `Id` supplies the number; with no match, `pNum` is
        /// returned.
        /// </summary>
        public string GetNumIsxP(string pNum, Int64 PointUtId, geomPointItem[] _arrPoint, Int64 FileId)
        {
            string st = pNum;
            foreach (geomPointItem o in _arrPoint)
            {
                if (o.Id == PointUtId) st = o.pntNumView;
            }
            return st;
        }
        /// <summary>
        /// Two-step lookup. First, the `pntUtPointId` of the point whose `Id` is `PointId` is found
        /// in `_pPoint`, with -1 when there is none. Then that Id is looked up in `mpfile`. With no
        /// match at either step, `pNum` is returned.
        /// </summary>
        public string GetNumSIsx(string pNum, geomPointItem[] _pPoint, Int64 PointId, Int64 FileId)
        {
            Int64 UTId = -1;
            foreach (geomPointItem o in _pPoint)
            {
                if (o.Id == PointId) UTId = o.pntUtPointId;
            }
            geomPointItem[] _pIsx = mpfile;
            string st = pNum;
            foreach (geomPointItem o in _pIsx)
            {
                if (o.Id == UTId) st = o.pntNumView;
            }
            return st;
        }
        public string GetOtherData(ALLObjectInfoItem _obj)
        {
            string st = string.Empty;

            st = _obj.zuNoteTXT.ToString();
            return st;
        }
        /// <summary>
        /// Joins the encumbrance character, the subject's nominative name and a sentence about the
        /// occupying real-estate object. A "\r" is placed after the first two pieces only when they
        /// are non-empty. Example: character "A", no subject and `bOn` = "1" give "A\r" followed by
        /// the sentence with `cNameOn` and `cNumOn`.
        /// </summary>
        public string GetCharCZU(LMObjPart p)
        {
            string st = string.Empty;

            string v_CCharacter = p.Req["cCharacter"].ToString();

            string v_CName = string.Empty;
            if (p.Subject != null)
                v_CName = p.Subject.Req["cNameNominative"].ToString();
            string v_Con = string.Empty;
            if (p.Req["bOn"].ToString() == "1")
            {
                v_Con = "Часть земельного участка занята объектом недвижимости " + p.Req["cNameOn"].ToString() + " " + p.Req["cNumOn"].ToString();
            }
            string pg1 = ""; string pg2 = "";
            if (v_CCharacter != string.Empty) pg1 = "\r";
            if (v_CName != string.Empty) pg2 = "\r";
            st = v_CCharacter + pg1 + v_CName + pg2 + v_Con;
            return st;
        }
        /// <summary>
        /// `v_CName` is always empty here, so at most one "\r" appears. A null encumbrance name
        /// adds no separator, and concatenation treats it as empty.
        /// </summary>
        public string GetCharCZU(ALLObjPartInfoItem p)
        {
            string st = string.Empty;

            string v_CCharacter = p.partEncumbranceName;

            string v_CName = "";
            string v_Con = string.Empty;
            if (p.partIsObjectRealty)
            {
                v_Con = "Часть земельного участка занята объектом недвижимости " + p.partObjectRealtyName + " " + p.partObjectRealtyNumber;
            }
            string pg1 = ""; string pg2 = "";
            if (v_CCharacter != string.Empty & v_CCharacter != null) pg1 = "\r";
            if (v_CName != string.Empty & v_CName != null) pg2 = "\r";
            st = v_CCharacter + pg1 + v_CName + pg2 + v_Con;
            return st;
        }
        /// <summary>
        /// An empty text, or the exact string " -   -", is replaced with `_empty`; anything else,
        /// null included, is returned unchanged.
        /// </summary>
        public string ES(string _text, string _empty)
        {
            string _stInsert = _text;
            if (_stInsert == string.Empty || _stInsert == " -   -") _stInsert = _empty;
            return _stInsert;
        }
        /// <summary>
        /// Writes the five formula bitmaps from the resources into the DOT folder under the
        /// executable's directory, deleting any existing file of the same name first.
        /// </summary>
        public void SaveFormula()
        {
            // Сохранение файлов в путь от DOT
            FileInfo info = new FileInfo(Application.ExecutablePath);
            string pathfordot = info.Directory + "\\DOT\\";
            System.Drawing.Bitmap _I1 = Properties.Resources.Формула1;
            System.Drawing.Bitmap _I2 = Properties.Resources.Формула2;
            System.Drawing.Bitmap _I3 = Properties.Resources.Формула3;
            System.Drawing.Bitmap _I4 = Properties.Resources.Формула4;
            System.Drawing.Bitmap _I5 = Properties.Resources.Формула5;
            if (System.IO.File.Exists(pathfordot + "Формула1.bmp")) System.IO.File.Delete(pathfordot + "Формула1.bmp");
            if (System.IO.File.Exists(pathfordot + "Формула2.bmp")) System.IO.File.Delete(pathfordot + "Формула2.bmp");
            if (System.IO.File.Exists(pathfordot + "Формула3.bmp")) System.IO.File.Delete(pathfordot + "Формула3.bmp");
            if (System.IO.File.Exists(pathfordot + "Формула4.bmp")) System.IO.File.Delete(pathfordot + "Формула4.bmp");
            if (System.IO.File.Exists(pathfordot + "Формула5.bmp")) System.IO.File.Delete(pathfordot + "Формула5.bmp");
            _I1.Save(pathfordot + "Формула1.bmp");
            _I2.Save(pathfordot + "Формула2.bmp");
            _I3.Save(pathfordot + "Формула3.bmp");
            _I4.Save(pathfordot + "Формула4.bmp");
            _I5.Save(pathfordot + "Формула5.bmp");
        }
        /// <summary>
        /// The comparison is case-sensitive, so only the exact lowercase "true" enables this; the
        /// same holds for the two methods below.
        /// </summary>
        public bool GetMenuType()
        {
             return kiCommonType.kiParamItem.param_SmallTitle == "true";
        }
        public bool GetNewZUParam()
        {
            return kiCommonType.kiParamItem.param_NewZUCurrent == "true";
        }
        public bool GetFullKNParam()
        {
            return kiCommonType.kiParamItem.param_FullKN == "true";
        }
        /// <summary>
        /// Always returns 2000 milliseconds; no setting is read.
        /// </summary>
        public static int GetDelayParam()
        {
            int  valdelay = 2000;
            
            return valdelay;
        }
        /// <summary>
        /// Each measure type reads its own cbPT_ index setting and pPT_ color setting. The index is
        /// then mapped to a drawing code and a legend type; `name` always returns `Text`. An
        /// unknown type gets index -1, which gives code 2, `uoPointNone` and blue. Example: `mptTS`
        /// with index 1 gives code 14 and `uoPointTS`. An index outside -1..4 matches no case, so
        /// `ptype` stays 0 and `typeuo` stays `uoPointNone`.
        /// </summary>
        public void GetTypePointMeasure(geomMeasurePointType type, UslOboz8 UO, string Text,
            out int ptype,
            out System.Drawing.Color pcolor,
            out string name,
            out UslObozType typeuo)
        {
            int indx = -1;
            ptype = 0;
            pcolor = System.Drawing.Color.Black;
            name = Text;
            typeuo = UslObozType.uoPointNone;
            if (type == geomMeasurePointType.mptOMS)
            {
                indx = GetIndexFromParam(SetupParams.GetValue("cbPT_OMS", true), 2);
                pcolor = GetColorFromParam(SetupParams.GetValue("pPT_OMS", true), System.Drawing.Color.Blue);
            }
            else
                if (type == geomMeasurePointType.mptMZ)
                {
                    indx = GetIndexFromParam(SetupParams.GetValue("cbPT_MZ", true), 3);
                    pcolor = GetColorFromParam(SetupParams.GetValue("pPT_MZ", true), System.Drawing.Color.Blue);
                }
                else
                    if (type == geomMeasurePointType.mptGPS)
                    {
                        indx = GetIndexFromParam(SetupParams.GetValue("cbPT_GPS", true), 0);
                        pcolor = GetColorFromParam(SetupParams.GetValue("pPT_GPS", true), System.Drawing.Color.Blue);
                    }
                    else
                        if (type == geomMeasurePointType.mptPSO)
                        {
                            indx = GetIndexFromParam(SetupParams.GetValue("cbPT_PSO", true), 4);
                            pcolor = GetColorFromParam(SetupParams.GetValue("pPT_PSO", true), System.Drawing.Color.Blue);
                        }
                        else
                            if (type == geomMeasurePointType.mptTS)
                            {
                                indx = GetIndexFromParam(SetupParams.GetValue("cbPT_TS", true), 1);
                                pcolor = GetColorFromParam(SetupParams.GetValue("pPT_TS", true), System.Drawing.Color.Blue);
                            }
                            else
                            {
                                indx = -1;
                                pcolor = System.Drawing.Color.Blue;
                            }
            //PointTypes { GPS=0,TS=1,Exist=2,Mastrky=3,Vynos=4};
            switch (indx)
            {
                case 0:
                    ptype = 12; typeuo = UslObozType.uoPointGPS;
                    break;
                case 1:
                    ptype = 14; typeuo = UslObozType.uoPointTS;
                    break;
                case 2:
                    ptype = 4; typeuo = UslObozType.uoPointOMS;
                    break;
                case 3:
                    ptype = 11; typeuo = UslObozType.uoPointMZ;
                    break;
                case 4:
                    ptype = 13; typeuo = UslObozType.uoPointPunktSO;
                    break;
                case -1:
                    ptype = 2; typeuo = UslObozType.uoPointNone;
                    break;
            }
        }
    }
}
