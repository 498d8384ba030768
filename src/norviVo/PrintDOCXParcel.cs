/*
 * Merges the geometry of source objects and of project objects into one shared list of points
 * (`_points`) and one of segments (`_segments`), and turns raw field values into display strings.
 * It also looks up point numbers by coordinates or by Id. `InitLinks` or `InitLinksParcel` must
 * run first: they fill the source dictionaries and link arrays that the matching `InitPoints*`
 * method then reads. Each `InitPoints*` method clears the lists and then feeds sources before
 * project objects through the `Add*` helpers. Those helpers drop duplicates by `EqualsXY` and
 * decide whether a later item replaces an earlier one. Non-source segments whose `segAgree` is not
 * `segYes` also add entries to `_sowners`, which none of the `Init` methods clear.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using kiCommonType;
using aldeLia;
using alvaVel;
using System.Windows.Forms;
using garveRo;
using allCommonTypeObmen;
using norviVo.Properties;

namespace norviVo
{
    public partial class PrintDOCXParcel
    {
        string _basepath;
        /// <summary>
        /// `InitLinks` reads `_project.File`, so this must be assigned before that call; the
        /// constructor leaves it null.
        /// </summary>
        LMProject _project;
        /// <summary>
        /// One entry per object passed to `InitLinks`, in the same order; `InitPointsSegmentsPM`
        /// walks it after the sources.
        /// </summary>
        LMObjectLinks[] _links;

        /// <summary>
        /// Source objects keyed by Id, each stored once. A `SortedList` iterates in ascending Id
        /// order, which fixes the order in which sources are merged into `_points` and `_segments`.
        /// </summary>
        SortedList<Int64, LMObject> _dictSrcObj;
        /// <summary>
        /// Parcel counterpart of `_dictSrcObj`, filled by `InitLinksParcel` and read by the
        /// `InitPointsSegmentsParcel*` methods in ascending Id order.
        /// </summary>
        SortedList<Int64, kiCommonType.ALLObjectInfoItem> _dictSrcParcel;

        ParcelLinks[] _ParcelLinks;

        /// <summary>
        /// Merged points; no two entries are `EqualsXY`-equal unless they were already equal when
        /// added, because every add first scans for a coordinate match.
        /// </summary>
        List<geomPointItem> _points;
        /// <summary>
        /// Merged segments, kept unique by `EqualsXY` in the same way as `_points`.
        /// </summary>
        List<geomSegmentItem> _segments;
        /// <summary>
        /// Point array searched by Id in `GetNumIsx` and `GetNumSIsx`; the constructor does not set
        /// it, so it must be assigned before either call.
        /// </summary>
        geomPointItem[] mpfile;
        /// <summary>
        /// Set by `InitLinks` only while still null, so it keeps the block of the first source seen
        /// across later calls.
        /// </summary>
        actCadNumBlock _cnb;
        /// <summary>
        /// Holds the first object's `Name` as set by `CheckObjectNames`, with 4 folded into 3.
        /// </summary>
        int _name;
        Dictionary<actCadNumBlock, List<LMObject>> _dictCBO;
        ListTable _content;
        /// <summary>
        /// Maps trimmed `segNote` text to trimmed `segNear` text; only the first value seen for a
        /// key is kept.
        /// </summary>
        Dictionary<string, string> _sowners;

        /// <summary>
        /// All collections start empty, and `_project` and `_links` start null; `mpfile` and `_cnb`
        /// are left at their defaults.
        /// </summary>
        public PrintDOCXParcel()
        {
            FileInfo fn = new FileInfo(Application.ExecutablePath);
            // For an executable in folder X this gives "X\DOT"; if `Directory` is null, the
            // null-conditional yields null and the result is just "\DOT".
            _basepath = fn.Directory?.ToString() + "\\DOT";
            _links = null;
            _project = null;
            _points = new List<geomPointItem>();
            _segments = new List<geomSegmentItem>();
            _dictSrcObj = new SortedList<long, LMObject>();
            _dictSrcParcel = new SortedList<long, kiCommonType.ALLObjectInfoItem>();
            _dictCBO = new Dictionary<actCadNumBlock, List<LMObject>>();
            _sowners = new Dictionary<string, string>();
            _content = new ListTable(2);
            _template = new WordTemlate();
        }

        /// <summary>
        /// Throws `IndexOutOfRangeException` on an empty array because element 0 is read first.
        /// Otherwise every `Name` must lie in 0..5, or an `ArgumentException` naming that object's
        /// `CadNumStr` is thrown.
        /// </summary>
        void CheckObjectNames(LMObject[] arrObj)
        {
            _name = arrObj[0].Name;
            // A first `Name` of 4 is stored as 3, so `_name` never holds 4.
            if (_name == 4) _name = 3;
            foreach (LMObject p in arrObj)
            {
                // The negative check comes first, so a `Name` of -1 reports the missing-name
                // message rather than the wrong-name one.
                if (p.Name < 0) throw new ArgumentException("Участок " + p.CadNumStr + " не имеет наименования!");
                if (p.Name > 5) throw new ArgumentException("Участок " + p.CadNumStr + " имеет ошибочное наименование!");
                int i = p.Name;
                if (i == 4) i = 3;
            }
        }

        #region Сверка объектов и их частей
        /// <summary>
        /// Returns true when any source with the same vellenixl number has points. noPoint is set
        /// when any such source has none, so both can be true if the number repeats.
        /// </summary>
        bool FindFromSource(kiCommonType.ALLObjectInfoItem obj, IList<kiCommonType.ALLObjectInfoItem> arrObj, out bool noPoint)
        {
            bool newobj = false;
            noPoint = false;
            foreach (kiCommonType.ALLObjectInfoItem p in arrObj)
            {
                // The non-short-circuit `&` evaluates both sides, so `Points.Length` is read for
                // every item, including those whose number differs.
                if (obj.zuVellenixlNumber == p.zuVellenixlNumber & p.Points.Length != 0) newobj = true;
                if (obj.zuVellenixlNumber == p.zuVellenixlNumber & p.Points.Length == 0) noPoint = true;
            }
            // The loop never breaks early: both flags reflect every item in the list, not just the
            // first match.
            return newobj;
        }

        /// <summary>
        /// Parts are matched first by the parent's vellenixl number, then by part record number;
        /// the flags have the same meaning as in the object version.
        /// </summary>
        bool FindPartFromSource(kiCommonType.ALLObjPartInfoItem part, IList<kiCommonType.ALLObjectInfoItem> arrObj, out bool noPoint)
        {
            bool newobj = false;
            noPoint = false;
            foreach (kiCommonType.ALLObjectInfoItem p in arrObj)
            {
                if (part.Object.zuVellenixlNumber == p.zuVellenixlNumber)
                {
                    foreach (ALLObjPartInfoItem x in p.Parts)
                    {
                        if (part.partNumberRecord == x.partNumberRecord & x.Points.Length != 0) newobj = true;
                        if (part.partNumberRecord == x.partNumberRecord & x.Points.Length == 0) noPoint = true;
                    }
                }
            }
            return newobj;
        }

        /// <summary>
        /// Same flag logic as the `ALLObjectInfoItem` overload, but objects match when their
        /// `CadNumStr` strings are equal.
        /// </summary>
        bool FindFromSource(LMObject obj, IList<LMObject> arrObj, out bool noPoint)
        {
            bool newobj = false;
            noPoint = false;
            foreach (LMObject p in arrObj)
            {
                if (obj.CadNumStr == p.CadNumStr & p.Points.Length != 0) newobj = true;
                if (obj.CadNumStr == p.CadNumStr & p.Points.Length == 0) noPoint = true;
            }
            return newobj;
        }

        /// <summary>
        /// Parent objects are matched by `CadNumStr`, then parts within them by `Num`; flags are
        /// set as in the object overload.
        /// </summary>
        bool FindPartFromSource(LMObjPart part, IList<LMObject> arrObj, out bool noPoint)
        {
            bool newobj = false;
            noPoint = false;
            foreach (LMObject p in arrObj)
            {
                if (part.Object.CadNumStr == p.CadNumStr)
                {
                    foreach (LMObjPart x in p.Parts)
                    {
                        if (part.Num == x.Num & x.Points.Length != 0) newobj = true;
                        if (part.Num == x.Num & x.Points.Length == 0) noPoint = true;
                    }
                }
            }
            return newobj;
        }
#endregion

        /// <summary>
        /// Produces an array of the same length and order in which each new `LMObject` is built
        /// from the Id alone; an empty input gives an empty array.
        /// </summary>
        LMObject[] ConvertObject(kiCommonType.ALLObjectInfoItem[] arrObj)
        {
            LMObject[] arrNewObj = new LMObject[arrObj.Length];

            for (int i = 0; i < arrObj.Length; i++)
            {
                arrNewObj[i] = new LMObject(arrObj[i].Id);
            }
            return arrNewObj;
        }

        //Нормализация поля значения категории земель
        string NI(string _st)
        {
            // Only the exact empty string becomes "0.00"; null and whitespace are returned
            // unchanged.
            if (_st == string.Empty) return "0.00";
            return _st;
        }
        /// <summary>
        /// Rebuilds `_links` and `_dictSrcObj` from scratch for the given objects. A source
        /// reachable from several objects is added once, under its Id, from the first link that
        /// yields it; null sources are skipped.
        /// </summary>
        void InitLinks(LMObject[] arrObj, Boolean allsrc)
        {
            _dictSrcObj.Clear();
            _links = new LMObjectLinks[arrObj.Length];
            for (int i = 0; i < arrObj.Length; i++)
            {

                _links[i] = new LMObjectLinks(_project.File, arrObj[i].Id, allsrc);
                foreach (LMObject p in _links[i].ObjSrc)
                {
                    if (p != null)
                    {
                        if (!_dictSrcObj.ContainsKey(p.Id))
                        {
                            // Not reset here, so a second call keeps the block captured by the
                            // first.
                            if (_cnb == null) _cnb = p.CadNum.NumBlock;
                            _dictSrcObj.Add(p.Id, p);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Like `InitLinks`, but each link is built from the object's own `FileParent` instead of
        /// `_project.File`, and no block is recorded.
        /// </summary>
        void InitLinksParcel(kiCommonType.ALLObjectInfoItem[] arrObj, Boolean allsrc)
        {
            _dictSrcParcel.Clear();
            _ParcelLinks = new ParcelLinks[arrObj.Length];

            //Ищем исходные
            for (int i = 0; i < arrObj.Length; i++)
            {
                _ParcelLinks[i] = new ParcelLinks(arrObj[i].FileParent,arrObj[i], allsrc);
                foreach (kiCommonType.ALLObjectInfoItem p in _ParcelLinks[i].ObjSrc)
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
        /// Sources are merged before project objects because the segment merge replaces an existing
        /// entry only for incoming items that are deleted, or that are `Enough` and not from a
        /// source. Sources contribute segments only; project objects contribute points and
        /// segments.
        /// </summary>
        void InitPointsSegmentsPM(Boolean Part)
        {
            _points.Clear();
            _segments.Clear();

            foreach (LMObject p in _dictSrcObj.Values)
            {
                // Source contours are passed with src and `ISX` true and `prCZU` false; their
                // parts are passed with `prCZU` true.
                AddSegmentsMP(p.Segments, true, false, true);
                if (Part)
                {
                    foreach (LMObjPart _part in p.PartsLoc)
                    {
                        AddSegmentsMP(_part.Segments, true, true, true);
                    }
                }
            }

            foreach (LMObjectLinks p in _links)
            {
                // Any non-empty text in `nAdjustSquare` counts, so "0" also marks the points as
                // adjusted.
                AddPointsMP(p.ObjPrj.Points, false, (p.ObjPrj.Req["nAdjustSquare"].ToString().Length > 0));
                AddSegmentsMP(p.ObjPrj.Segments, false, false, false);
                if (Part)
                {
                    foreach (LMObjPart p1 in p.ObjPrj.PartsLoc)
                    {
                        AddPointsMP(p1.Points, true, false);
                        AddSegmentsMP(p1.Segments, false, true, false);
                    }
                }
            }
        }

        /// <summary>
        /// Rebuilds only `_points`, from source objects alone; `_segments` is left as it was.
        /// </summary>
        void InitPointsMP(Boolean Part)
        {
            _points.Clear();

            foreach (LMObject p in _dictSrcObj.Values)
            {
                AddPointsMP(p.Points, false, (p.Req["nAdjustSquare"].ToString().Length > 0));
            }
        }

        void AddPointsMP(geomPointItem[] arrMP, Boolean prCZU, Boolean prAdjust)
        {
            foreach (geomPointItem p in arrMP) AddPointMP(p, prCZU, prAdjust);
        }

        /// <summary>
        /// The incoming point is modified before the duplicate check, so even a point that is not
        /// stored has `CZU` and `pntEnough` changed. A duplicate replaces the stored point only
        /// when it is marked deleted; otherwise the first one stays.
        /// </summary>
        void AddPointMP(geomPointItem mpa, Boolean prCZU, Boolean prAdjust)
        {
            mpa.CZU = prCZU;
            // Adjustment can only raise `pntEnough`, never clear it: `false | true` gives true,
            // `true | false` stays true.
            mpa.pntEnough = mpa.pntEnough | prAdjust;
            Boolean newmp = true;
            // The scan runs over the whole list, so if several stored points match, each is
            // replaced by a deleted incoming point.
            for (int j = 0; j < _points.Count; j++)
            {
                geomPointItem p = _points[j];
                if (p.EqualsXY(mpa))
                {
                    newmp = false;
                    if (mpa.pntIsDel)
                    {
                        _points[j] = mpa;
                    }
                }
            }
            if (newmp)
                _points.Add(mpa);
        }

        void AddSegmentsMP(geomSegmentItem[] arrSG, Boolean src, Boolean prCZU, Boolean ISX)
        {
            foreach (geomSegmentItem p in arrSG) AddSegmentMP(p, src, prCZU, ISX);
        }

        /// <summary>
        /// A matching stored segment is replaced when the incoming one is deleted, or is `Enough`
        /// and not from a source. A new segment is appended, and source segments get `segSourse`
        /// status.
        /// </summary>
        void AddSegmentMP(geomSegmentItem sga, Boolean src, Boolean prCZU, Boolean ISX)
        {
            sga.CZU = prCZU;
            sga.ISX = ISX;
            Boolean newsg = true;

            for (int j = 0; j < _segments.Count; j++)
            {
                geomSegmentItem p = _segments[j];

                if (_segments[j].EqualsXY(sga))
                {
                    if (sga.segIsDel || (sga.Enough && !src))
                    {
                        _segments[j] = sga;
                    }
                    newsg = false;
                }
            }
            if (newsg)
            {
                _segments.Add(sga);
                // Only newly added source segments get `segSourse`; a source segment matching an
                // existing entry leaves statuses unchanged.
                if (src) sga.segStatus = geomSegmentStatus.segSourse;
            }

            // Owner recording runs whether or not the segment was stored, and only for non-source
            // segments not agreed as `segYes`; an empty trimmed note is skipped.
            if (!src && sga.segAgree != geomSegmentAgreeInfo.segYes)
            {
                String segownr = sga.segNote.Trim();
                if (segownr.Length > 0 && !_sowners.ContainsKey(segownr)) _sowners.Add(segownr, sga.segNear.Trim());
            }
        }

        void AddSegmentsParcel(geomSegmentItem[] arrSG, Boolean src, Boolean prCZU, Boolean ISX, Boolean prAdjust, string categoryerror)
        {
            Double ce = 0;
            string c = categoryerror;
            if (c != null)
                if (c != string.Empty)
                    ce = Convert.ToDouble(c);
            foreach (geomSegmentItem p in arrSG)
            {
                Double maxerror = Math.Max(p.EndError, p.BegError);
                if (maxerror == 0)
                    p.Enough = false;
                else
                    p.Enough = (maxerror <= ce);
                AddSegmentParcel(p, src, prCZU, ISX, prAdjust);
            }
        }

        /// <summary>
        /// Works like `AddSegmentMP`, except that `prAdjust` is ORed into `Enough` only when the
        /// segment is actually stored. The replace test uses `Enough` before that OR, so adjustment
        /// alone never causes a replacement.
        /// </summary>
        void AddSegmentParcel(geomSegmentItem sga, Boolean src, Boolean prCZU, Boolean ISX, Boolean prAdjust)
        {
            sga.CZU = prCZU;
            sga.ISX = ISX;
            Boolean newsg = true;
            for (int j = 0; j < _segments.Count; j++)
            {
                geomSegmentItem p = _segments[j];

                if (_segments[j].EqualsXY(sga))
                {
                    if (sga.segIsDel || (sga.Enough && !src))
                    {
                        sga.Enough = sga.Enough | prAdjust;
                        _segments[j] = sga;
                    }
                    newsg = false;
                }
            }
            if (newsg)
            {
                sga.Enough = sga.Enough | prAdjust;
                _segments.Add(sga);
                if (src) sga.segStatus = geomSegmentStatus.segSourse;
            }

            if (!src && sga.segAgree != geomSegmentAgreeInfo.segYes)
            {
                String segownr = sga.segNote.Trim();
                if (segownr.Length > 0 && !_sowners.ContainsKey(segownr)) _sowners.Add(segownr, sga.segNear.Trim());
            }

        }

        /// <summary>
        /// A point is `Enough` only when its error is non-zero and within the tolerance: with 0.2,
        /// an error of 0.1 gives true, 0.25 gives false and 0 gives false. The tolerance parsing is
        /// the same as in `AddSegmentsParcel`.
        /// </summary>
        void AddPointsParcel(geomPointItem[] arrMP, Boolean prCZU, Boolean prAdjust, string categoryerror)
        {
            Double ce = 0;
            string c = categoryerror;
            if (c != null)
                if (c != string.Empty)
                    ce = Convert.ToDouble(c);
            foreach (geomPointItem p in arrMP)
            {
                p.pntEnough = p.pntError <= ce & p.pntError != 0;
                AddPointParcel(p, prCZU, prAdjust);
            }
        }

        /// <summary>
        /// Unlike `AddPointMP`, a duplicate also replaces the stored point when it is `Enough`
        /// after `prAdjust` is applied. A later in-tolerance or adjusted point therefore overrides
        /// an earlier one at the same coordinates.
        /// </summary>
        void AddPointParcel(geomPointItem mpa, Boolean prCZU, Boolean prAdjust)
        {
            mpa.CZU = prCZU;
            mpa.pntEnough = mpa.pntEnough | prAdjust;
            Boolean newmp = true;
            for (int j = 0; j < _points.Count; j++)
            {
                geomPointItem p = _points[j];
                if (p.EqualsXY(mpa))
                {
                    newmp = false;
                    if (mpa.pntIsDel || mpa.pntEnough)
                    {
                        _points[j] = mpa;
                    }
                }
            }
            if (newmp)
                _points.Add(mpa);
        }

        /// <summary>
        /// Every source parcel and every project object in `_ParcelLinks` contributes points and
        /// segments for the contour and, when `Part` is set, for each part. Geometry is loaded by
        /// Id, and the tolerance is looked up from `zuCategoryCode`. Sources go first with src and
        /// `ISX` true, so project items arriving later can replace them under the merge rules.
        /// </summary>
        void InitPointsSegmentsParcel(Boolean Part)
        {
            _points.Clear();
            _segments.Clear();

            foreach (kiCommonType.ALLObjectInfoItem p in _dictSrcParcel.Values)
            {
                aldeLia.geomPointItem[] arrMP = aldeLia.geomPointItem.GetObjectPoints(p.Id,true);
                kiCommonType.geomSegmentItem[] arrMSG = kiCommonType.geomSegmentItem.GetObjectSegments(p.Id, true);
                // The source contour's points carry `prCZU` false and adjustment when
                // `zuAdjustSquare` is above 0. Part points below always pass `prCZU` true and no
                // adjustment.
                AddPointsParcel(arrMP, false, (p.zuAdjustSquare > 0), (new kiCommonType.dictCategoryError()).GetValueByCode(p.zuCategoryCode));
                AddSegmentsParcel(arrMSG, true, false, true, (p.zuAdjustSquare > 0), (new kiCommonType.dictCategoryError()).GetValueByCode(p.zuCategoryCode));
                if (Part)
                {
                    ALLObjPartInfoItem[] parts = p.GetPartList();
                    foreach (ALLObjPartInfoItem _part in parts)
                    {
                        aldeLia.geomPointItem[] arrMPpart = aldeLia.geomPointItem.GetObjectPartPoints(_part.Id, true);
                        kiCommonType.geomSegmentItem[] arrMSGpart = kiCommonType.geomSegmentItem.GetObjectPartSegments(_part.Id, true);
                        AddPointsParcel(arrMPpart, true, false, (new kiCommonType.dictCategoryError()).GetValueByCode(p.zuCategoryCode));
                        AddSegmentsParcel(arrMSGpart, true, true, true, false, (new kiCommonType.dictCategoryError()).GetValueByCode(p.zuCategoryCode));
                    }
                }
            }

            // Project contours are passed with src and `ISX` false, so their in-tolerance segments
            // can replace source segments at the same coordinates.
            foreach (ParcelLinks p in _ParcelLinks)
            {
                aldeLia.geomPointItem[] arrMP = aldeLia.geomPointItem.GetObjectPoints(p.ObjPrj.Id,true);
                kiCommonType.geomSegmentItem[] arrMSG = kiCommonType.geomSegmentItem.GetObjectSegments(p.ObjPrj.Id, true);
                AddPointsParcel(arrMP, false, (p.ObjPrj.zuAdjustSquare > 0), (new kiCommonType.dictCategoryError()).GetValueByCode(p.ObjPrj.zuCategoryCode));
                AddSegmentsParcel(arrMSG, false, false, false, (p.ObjPrj.zuAdjustSquare > 0), (new kiCommonType.dictCategoryError()).GetValueByCode(p.ObjPrj.zuCategoryCode));
                if (Part)
                {
                    ALLObjPartInfoItem[] parts = p.ObjPrj.GetPartList();
                    foreach (ALLObjPartInfoItem _part in parts)
                    {
                        aldeLia.geomPointItem[] arrMPpart = aldeLia.geomPointItem.GetObjectPartPoints(_part.Id, true);
                        kiCommonType.geomSegmentItem[] arrMSGpart = kiCommonType.geomSegmentItem.GetObjectPartSegments(_part.Id, true);
                        AddPointsParcel(arrMPpart, true, false, (new kiCommonType.dictCategoryError()).GetValueByCode(p.ObjPrj.zuCategoryCode));
                        AddSegmentsParcel(arrMSGpart, false, true, false,false, (new kiCommonType.dictCategoryError()).GetValueByCode(p.ObjPrj.zuCategoryCode));
                    }
                }
            }
        }
        
        /// <summary>
        /// Source parcels contribute contour segments only, though their parts still contribute
        /// points and segments. Project objects contribute contour points and segments, and their
        /// parts contribute segments only.
        /// </summary>
        void InitPointsSegmentsParcelPM(Boolean Part)
        {
            _points.Clear();
            _segments.Clear();

            foreach (kiCommonType.ALLObjectInfoItem p in _dictSrcParcel.Values)
            {
                kiCommonType.geomSegmentItem[] arrMSG = kiCommonType.geomSegmentItem.GetObjectSegments(p.Id, true);
                AddSegmentsParcel(arrMSG, true, false, true, (p.zuAdjustSquare > 0), (new kiCommonType.dictCategoryError()).GetValueByCode(p.zuCategoryCode));
                if (Part)
                {
                    ALLObjPartInfoItem[] parts = p.GetPartList();
                    foreach (ALLObjPartInfoItem _part in parts)
                    {
                        aldeLia.geomPointItem[] arrMPpart = aldeLia.geomPointItem.GetObjectPartPoints(_part.Id, true);
                        kiCommonType.geomSegmentItem[] arrMSGpart = kiCommonType.geomSegmentItem.GetObjectPartSegments(_part.Id, true);
                        AddPointsParcel(arrMPpart, true, false, (new kiCommonType.dictCategoryError()).GetValueByCode(p.zuCategoryCode));
                        AddSegmentsParcel(arrMSGpart, true, true, true, false, (new kiCommonType.dictCategoryError()).GetValueByCode(p.zuCategoryCode));
                    }
                }
            }

            foreach (ParcelLinks p in _ParcelLinks)
            {
                aldeLia.geomPointItem[] arrMP = aldeLia.geomPointItem.GetObjectPoints(p.ObjPrj.Id,true);
                kiCommonType.geomSegmentItem[] arrMSG = kiCommonType.geomSegmentItem.GetObjectSegments(p.ObjPrj.Id, true);
                AddPointsParcel(arrMP, false, (p.ObjPrj.zuAdjustSquare > 0), (new kiCommonType.dictCategoryError()).GetValueByCode(p.ObjPrj.zuCategoryCode));
                AddSegmentsParcel(arrMSG, false, false, false, (p.ObjPrj.zuAdjustSquare > 0), (new kiCommonType.dictCategoryError()).GetValueByCode(p.ObjPrj.zuCategoryCode));
                if (Part)
                {
                    ALLObjPartInfoItem[] parts = p.ObjPrj.GetPartList();
                    foreach (ALLObjPartInfoItem _part in parts)
                    {
                        kiCommonType.geomSegmentItem[] arrMSGpart = kiCommonType.geomSegmentItem.GetObjectPartSegments(_part.Id, true);
                        AddSegmentsParcel(arrMSGpart, false, true, false, false, (new kiCommonType.dictCategoryError()).GetValueByCode(p.ObjPrj.zuCategoryCode));
                    }
                }
            }
        }
        /// <summary>
        /// Source parcels contribute segments only, for both contour and parts. Project objects
        /// contribute points and segments for both contour and parts; ordering and flags otherwise
        /// match `InitPointsSegmentsParcelPM`.
        /// </summary>
        void InitPointsSegmentsParcelPMOLD(Boolean Part)
        {
            _points.Clear();
            _segments.Clear();

            foreach (kiCommonType.ALLObjectInfoItem p in _dictSrcParcel.Values)
            {
                kiCommonType.geomSegmentItem[] arrMSG = kiCommonType.geomSegmentItem.GetObjectSegments(p.Id, true);
                AddSegmentsParcel(arrMSG, true, false, true, (p.zuAdjustSquare > 0), (new kiCommonType.dictCategoryError()).GetValueByCode(p.zuCategoryCode));
                if (Part)
                {
                    ALLObjPartInfoItem[] parts = p.GetPartList();
                    foreach (ALLObjPartInfoItem _part in parts)
                    {
                        kiCommonType.geomSegmentItem[] arrMSGpart = kiCommonType.geomSegmentItem.GetObjectPartSegments(_part.Id, true);
                        AddSegmentsParcel(arrMSGpart, true, true, true, false, (new kiCommonType.dictCategoryError()).GetValueByCode(p.zuCategoryCode));
                    }
                }
            }

            foreach (ParcelLinks p in _ParcelLinks)
            {
                aldeLia.geomPointItem[] arrMP = aldeLia.geomPointItem.GetObjectPoints(p.ObjPrj.Id, true);
                kiCommonType.geomSegmentItem[] arrMSG = kiCommonType.geomSegmentItem.GetObjectSegments(p.ObjPrj.Id, true);
                AddPointsParcel(arrMP, false, (p.ObjPrj.zuAdjustSquare > 0), (new kiCommonType.dictCategoryError()).GetValueByCode(p.ObjPrj.zuCategoryCode));
                AddSegmentsParcel(arrMSG, false, false, false, (p.ObjPrj.zuAdjustSquare > 0), (new kiCommonType.dictCategoryError()).GetValueByCode(p.ObjPrj.zuCategoryCode));
                if (Part)
                {
                    ALLObjPartInfoItem[] parts = p.ObjPrj.GetPartList();
                    foreach (ALLObjPartInfoItem _part in parts)
                    {
                        aldeLia.geomPointItem[] arrMPpart = aldeLia.geomPointItem.GetObjectPartPoints(_part.Id, true);
                        kiCommonType.geomSegmentItem[] arrMSGpart = kiCommonType.geomSegmentItem.GetObjectPartSegments(_part.Id, true);
                        AddPointsParcel(arrMPpart, true, false, (new kiCommonType.dictCategoryError()).GetValueByCode(p.ObjPrj.zuCategoryCode));
                        AddSegmentsParcel(arrMSGpart, false, true, false, false, (new kiCommonType.dictCategoryError()).GetValueByCode(p.ObjPrj.zuCategoryCode));
                    }
                }
            }
        }

        //Для ОМС проверка на наличие дубликата на месте
        bool FindPointOMS(List<DocMapObject> lst, DocMapObject obj)
        {
            bool f = false;
            foreach (DocMapObject p in lst)
            {
                if (p.objContur[0].X[0] == obj.objContur[0].X[0] & p.objContur[0].Y[0] == obj.objContur[0].Y[0] & p.Name == obj.Name) f = true;
            }
            return f;
        }
        /// <summary>
        /// Same as `FindPointOMS`, but the first two vertices of the first contour must both match,
        /// so each contour needs at least two points.
        /// </summary>
        bool FindLineOMS(List<DocMapObject> lst, DocMapObject obj)
        {
            bool f = false;
            foreach (DocMapObject p in lst)
            {
                if (p.objContur[0].X[0] == obj.objContur[0].X[0] & p.objContur[0].Y[0] == obj.objContur[0].Y[0]
                    & p.objContur[0].X[1] == obj.objContur[0].X[1] & p.objContur[0].Y[1] == obj.objContur[0].Y[1] & p.Name == obj.Name) f = true;
            }
            return f;
        }
        #region Реквизиты

        //Нормализация строковых полей
        string RT(string _st)
        {
            // Null, "", "\r" and `Environment.NewLine` become "-"; the string operators accept
            // null, and other whitespace such as " " is returned as is.
            if (_st != null & _st != string.Empty &_st != "\r" & _st != Environment.NewLine) return _st;
            return "-";
        }
        /// <summary>
        /// For "X" the result is ", вид права - X". For null the concatenation leaves the bare
        /// prefix, which the second line turns into an empty string, as it does for "" and "\r".
        /// </summary>
        string RTP(string _st)
        {
            string r = (_st != string.Empty & _st != "\r") ? ", вид права - " + _st  : string.Empty;
            return r == ", вид права - " ? string.Empty: r;
        }
        string RTPD(string _st)
        {
            // Same as `RTP` with only ", " as prefix: null, "" and "\r" all give an empty string.
            string r = (_st != string.Empty & _st != "\r") ? ", " + _st : string.Empty;
            return r == ", " ? string.Empty : r;
        }

        //Нормализация числовых полей
        string DT(string _st)
        {
            Double _dd;
            string _d = _st;
            // Parsed with the invariant culture, so "12.5" gives "12.50" (printed with the current
            // culture's decimal separator); "12,5" does not parse and is kept as is.
            if (Double.TryParse(_st, System.Globalization.NumberStyles.Float,
                                    System.Globalization.CultureInfo.InvariantCulture, out _dd))
            {
                _d = _dd.ToString("0.00");
            }
            // Null passes this test and is returned as null; only "" and "\r" become "-".
            if (_st != string.Empty & _st != "\r") return _d;
            return "-";
        }
        //Нормализация числовых полей
        string DTN(string _st)
        {
            Double _dd;
            string _d = _st;
            if (Double.TryParse(_st, System.Globalization.NumberStyles.Float,
                                    System.Globalization.CultureInfo.InvariantCulture, out _dd))
            {
                // Any value that parses to zero, such as "0.000", becomes "-"; "3" becomes "3.00".
                if (_dd != 0)
                    _d = _dd.ToString("0.00");
                else
                    _d = "-";
            }
            // "0,00" does not parse with the invariant culture, so this literal list is what turns
            // it, "0" and "0.00" into "-".
            if (_st != string.Empty & _st != "\r" & _st != "0" & _st != "0.00" & _st != "0,00") return _d;
            return "-";
        }
        string DTS(string _st)
        {
            Double _dd;
            string _d = _st;
            if (Double.TryParse(_st, System.Globalization.NumberStyles.Float,
                                    System.Globalization.CultureInfo.InvariantCulture, out _dd))
            {
                // The "0.##" format drops trailing zeros: "12.50" gives "12.5" and "7.0" gives
                // "7".
                _d = _dd.ToString("0.##");
            }
            if (_st != string.Empty & _st != "\r") return _d;
            return "-";
        }
        #endregion
        #region Сpравочники


        //Определение номера точек по координатам на входе
        public string GetNumPointIsxAndNew(kiCommonType.ALLObjectInfoItem[] arr, Double _x, Double _y)
        {
            // Coordinates must match exactly. The last match wins, and `_points` is searched after
            // the given objects, so a merged point's number overrides a source number. No match
            // gives an empty string.
            string _ptnum = string.Empty;
            foreach (kiCommonType.ALLObjectInfoItem p in arr)
            {
                foreach (aldeLia.geomPointItem pnt in p.Points)
                {
                    if (pnt.pntX == _x & pnt.pntY == _y) _ptnum = pnt.pntNumView;
                }
            }
            foreach (geomPointItem p in _points)
            {
                if (p.pntX == _x & p.pntY == _y) _ptnum = p.pntNumView;
            }
            return _ptnum;
        }

        //Определение номера точек по исходной
        public string GetNumIsx(string pNum, Int64 PointUtId, Int64 FileId)
        {
            // Looks for a point in `mpfile` whose Id equals `PointUtId` and returns its
            // `pntNumView`, the last such match winning; otherwise `pNum` is returned unchanged.
            geomPointItem[] _pntarr = mpfile;
            string _ptnum = pNum;
            foreach (geomPointItem p in _pntarr)
            {
                if (p.Id == PointUtId) _ptnum = p.pntNumView;
            }
            return _ptnum;
        }

        public string GetNumIsxP(string pNum, Int64 PointUtId, geomPointItem[] _arrPoint, Int64 FileId)
        {
            // Same lookup as `GetNumIsx`, over the supplied array instead of `mpfile`.
            string _ptnum = pNum;
            foreach (geomPointItem p in _arrPoint)
            {
                if (p.Id == PointUtId) _ptnum = p.pntNumView;
            }
            return _ptnum;
        }

        //Определение номера точек по исходной из исходников
        public string GetNumSIsx(string pNum, geomPointItem[] _pPoint, Int64 PointId, Int64 FileId)
        {
            // First finds the `pntUtPointId` of the point whose Id is `PointId`, then looks that
            // value up by Id in `mpfile`. If the first step finds nothing, -1 is searched for, and
            // `pNum` is returned unless an `mpfile` point has Id -1.
            Int64 t_id = -1;
            foreach (geomPointItem p in _pPoint)
            {
                if (p.Id == PointId) t_id = p.pntUtPointId;
            }
            geomPointItem[] _pntarr = mpfile;
            string _ptnum = pNum;
            foreach (geomPointItem p in _pntarr)
            {
                if (p.Id == t_id) _ptnum = p.pntNumView;
            }

            return _ptnum;
        }




        //Формирует строку с другими данными из Справочника для обычного участка
        public string GetOtherData(kiCommonType.ALLObjectInfoItem _obj)
        {
            string _res = string.Empty;
            // `_res` is overwritten immediately, so the result is just the note text.
            _res = _obj.zuNoteTXT.ToString();
            return _res;
        }

        /// <summary>
        /// Joins the character text, the subject's nominative name and the occupied-by text,
        /// putting "\r" after each of the first two only when that piece is non-empty. Character
        /// "A", no subject and `bOn` not "1" give "A\r"; with `bOn` "1" the occupied text follows
        /// that "\r".
        /// </summary>
        public string GetCharCZU(LMObjPart p)
        {
            string _res = string.Empty;
            string _st = p.Req["cCharacter"].ToString();
            string _owner = string.Empty;
            if (p.Subject != null)
                _owner = p.Subject.Req["cNameNominative"].ToString();
            string _on = string.Empty;
            if (p.Req["bOn"].ToString() == "1")
            {
                _on = "Часть земельного участка занята объектом недвижимости " + p.Req["cNameOn"].ToString() + " " + p.Req["cNumOn"].ToString();
            }
            string n1 = "";
            string n2 = "";
            if (_st != string.Empty)
                n1 = "\r";
            if (_owner != string.Empty)
                n2 = "\r";
            _res = _st + n1 + _owner + n2 + _on;
            return _res;
        }

        public string GetCharCZU(ALLObjPartInfoItem p)
        {
            string _res = string.Empty;
            // The owner piece is always empty in this overload, so `n2` stays empty and the result
            // is the encumbrance name, "\r" if that name is non-empty, then the realty text.
            string _st = p.partEncumbranceName;
            string _owner = "";
            string _on = string.Empty;
            if (p.partIsObjectRealty)
            {
                _on = "Часть земельного участка занята объектом недвижимости " + p.partObjectRealtyName + " " + p.partObjectRealtyNumber;
            }
            string n1 = "";
            string n2 = "";
            if (_st != string.Empty & _st != null)
                n1 = "\r";
            if (_owner != string.Empty & _owner != null)
                n2 = "\r";
            _res = _st + n1 + _owner + n2 + _on;
            return _res;
        }

        public string ES(string _text, string _empty)
        {
            string strTemp = _text;
            // Only "" and the exact text " -   -" are replaced by the fallback; null and other
            // spacings pass through.
            if (strTemp == string.Empty | strTemp == " -   -")
                strTemp = _empty;
            return strTemp;
        }


        #endregion
        /// <summary>
        /// Writes five bitmap resources into the DOT folder next to the executable, deleting any
        /// file of the same name first. The folder must already exist, since nothing here creates
        /// it.
        /// </summary>
        public void SaveFormula()
        {
            FileInfo fn = new FileInfo(Application.ExecutablePath);
            string p = fn.Directory?.ToString() + "\\DOT\\";

            System.Drawing.Bitmap _f1 = Resources.Формула1;
            System.Drawing.Bitmap _f2 = Resources.Формула2;
            System.Drawing.Bitmap _f3 = Resources.Формула3;
            System.Drawing.Bitmap _f4 = Resources.Формула4;
            System.Drawing.Bitmap _f5 = Resources.Формула5;

            if (File.Exists(p + "Формула1.bmp"))
                File.Delete(p + "Формула1.bmp");
            if (File.Exists(p + "Формула2.bmp"))
                File.Delete(p + "Формула2.bmp");
            if (File.Exists(p + "Формула3.bmp"))
                File.Delete(p + "Формула3.bmp");
            if (File.Exists(p + "Формула4.bmp"))
                File.Delete(p + "Формула4.bmp");
            if (File.Exists(p + "Формула5.bmp"))
                File.Delete(p + "Формула5.bmp");
            _f1.Save(p + "Формула1.bmp");
            _f2.Save(p + "Формула2.bmp");
            _f3.Save(p + "Формула3.bmp");
            _f4.Save(p + "Формула4.bmp");
            _f5.Save(p + "Формула5.bmp");


        }
        public bool GetMenuType()
        {
            // True only for the exact lowercase text "true"; "True" gives false. The two methods
            // below compare the same way.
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
        /// Returns the fixed value 2000; no parameter is read.
        /// </summary>
        public static int GetDelayParam()
        {
            int _delay = 2000;
            return _delay;

        }
        garveRo._formGeom KDFormDocMapVG = null;
        garveRo._formGeomMI KDFormDocMapG = null;
        List<PointD> newnumpointPM = new List<PointD>(); int actcount = 0;int g3count = 0;
        /// <summary>
        /// Created in the constructor, so it is never null after construction.
        /// </summary>
        public WordTemlate _template;
        int[] _pagecount = new int[16];

    }
}
