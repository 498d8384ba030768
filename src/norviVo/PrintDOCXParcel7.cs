/*
 * Builds the point and segment sets that describe parcels and their parts, and provides the text
 * helpers that fill document cells. InitLinksParcel pairs each project parcel with its source
 * parcels and collects the sources by Id. One of the InitPointsSegmentsParcel methods then clears
 * the shared _points and _segments lists and refills them from the sources and then the projects.
 * The Add methods merge items by coordinates, mark each one as accurate or not against the
 * category error limit, and record owners of segments that are not agreed. InitLinksParcel must
 * run before the InitPointsSegmentsParcel methods, because they iterate _ParcelLinks, which is
 * null until it runs. The lookup helpers resolve displayed point numbers, and the formatting
 * helpers turn empty or zero values into "-" and round numbers for output.
 */
using System;
using System.IO;
using System.Windows.Forms;
using System.Collections;
using System.Collections.Generic;
using Novacode;
using kiCommonType;
using aldeLia;
using alvaVel;
using norviVo.Properties;

using garveRo;

using SIO = System.IO;
using PVC = kiCommonType.kiParamItem;
using System.Drawing;
using System.Linq;
using System.Drawing.Imaging;

namespace norviVo
{
    public partial class PrintDOCXParcel7
    {
        /// <summary>
        /// Sets up empty working collections and a base folder named DOT next to the running
        /// executable; _ParcelLinks and mpfile are left unassigned here, so the methods that
        /// iterate them need them set first.
        /// </summary>
        public PrintDOCXParcel7()
        {
            System.IO.FileInfo fiApplication = new System.IO.FileInfo(Application.ExecutablePath);
            _basepath = fiApplication.Directory + "\\DOT";
			_project = null;
            _points = new List<geomPointItem>();
            _segments = new List<geomSegmentItem>();
            _dictSrcObj = new SortedList<Int64, LMObject>();
            _dictSrcParcel = new SortedList<Int64, ALLObjectInfoItem>();
            _dictCBO = new Dictionary<allCommonTypeObmen.actCadNumBlock, List<LMObject>>();
            _sowners = new Dictionary<string, string>();
            _content = new ListTable(2);
        }

        #region Свойства
        private string _basepath;
        private LMProject _project;
		/// <summary>
		/// Source objects keyed by Id; InitPointsMP walks them in ascending key order, as
		/// SortedList keeps them sorted.
		/// </summary>
		private SortedList<Int64, LMObject> _dictSrcObj;
        /// <summary>
        /// Source parcels keyed by Id, filled by InitLinksParcel with the first object seen for
        /// each Id; the InitPointsSegmentsParcel methods visit them in ascending Id order.
        /// </summary>
        private SortedList<Int64, ALLObjectInfoItem> _dictSrcParcel;
        /// <summary>
        /// One entry per project parcel, created by InitLinksParcel; each InitPointsSegmentsParcel
        /// method reads ObjPrj from every entry.
        /// </summary>
        private ParcelLinks[] _ParcelLinks;
        private List<garveRo.PointD> newnumpointPM = new List<garveRo.PointD>();
        /// <summary>
        /// Point array searched by Id in GetNumSIsx; it must be assigned before that method runs,
        /// or the foreach there fails on null.
        /// </summary>
        private aldeLia.geomPointItem[] mpfile;
        private int _name;
        /// <summary>
        /// Merged point set, at most one entry per coordinate pair as judged by EqualsXY, unless
        /// duplicates were already present.
        /// </summary>
        private List<geomPointItem> _points;
        /// <summary>
        /// Merged segment set, matched by EqualsXY in the same way as _points.
        /// </summary>
        private List<geomSegmentItem> _segments;
        private Dictionary<allCommonTypeObmen.actCadNumBlock, List<LMObject>> _dictCBO;
        private garveRo._formGeom KDFormDocMapVG = null;
        private garveRo._formGeomMI KDFormDocMapG = null;
        private int g1count = 0, g2count = 0, g3count = 0;
        private int[] _pagecount = new int[16];
        private ListTable _content;
        private string partkind = "-";
        /// <summary>
        /// Maps a trimmed owner note to the trimmed segNear text of the first non-agreed,
        /// non-source segment that carried that note; later segments with the same note are
        /// ignored.
        /// </summary>
        private Dictionary<string, string> _sowners;
        #endregion

		#region Контроль и расчет данных
		/// <summary>
		/// Stores the first object's Name in _name, with 4 stored as 3, then rejects any object
		/// whose Name is below 0 or above 5 by throwing ArgumentException. An empty array fails at
		/// arrObj[0] before any check.
		/// </summary>
		private void CheckObjectNames(LMObject[] arrObj)
        {
            _name = arrObj[0].Name;
            if (_name == 4)
                _name = 3;
            foreach (LMObject o in arrObj)
            {
                if (o.Name < 0)
                    throw new System.ArgumentException("Участок " + o.CadNumStr + " не имеет наименования!");
                if (o.Name > 5)
                    throw new System.ArgumentException("Участок " + o.CadNumStr + " имеет ошибочное наименование!");
                int __name = o.Name;
                if (__name == 4)
                    __name = 3;
            }
        }

        /// <summary>
        /// Sets noPoint when a parcel with the same vellenixl number has no points. Both flags can
        /// end up true if several entries share that number, one with points and one without.
        /// </summary>
        private bool FindFromSource(ALLObjectInfoItem obj, IList<ALLObjectInfoItem> arrObj, out bool noPoint)
        {
            bool fFind = false;
            noPoint = false;
            // The non-short-circuit & evaluates both sides, and the loop never stops early, so
            // every entry is examined and both flags may be set.
            foreach (ALLObjectInfoItem o in arrObj)
                if (obj.zuVellenixlNumber == o.zuVellenixlNumber & o.Points.Length != 0) fFind = true;
                else if (obj.zuVellenixlNumber == o.zuVellenixlNumber & o.Points.Length == 0) noPoint = true;
            return fFind;
        }
        /// <summary>
        /// Same check for a part: it must belong to a parcel with the same vellenixl number and
        /// have the same part record number.
        /// </summary>
        private bool FindPartFromSource(ALLObjPartInfoItem part, IList<ALLObjectInfoItem> arrObj, out bool noPoint)
        {
            bool fFind = false;
            noPoint = false;
            foreach (ALLObjectInfoItem o in arrObj)
                if (part.Object.zuVellenixlNumber == o.zuVellenixlNumber)
                    foreach (ALLObjPartInfoItem p in o.Parts)
                        if (part.partNumberRecord == p.partNumberRecord & p.Points.Length != 0) fFind = true;
                        else if (part.partNumberRecord == p.partNumberRecord & p.Points.Length == 0) noPoint = true;
            return fFind;
        }
        /// <summary>
        /// Overload for LMObject that matches on the CadNumStr string instead; its flag rules are
        /// the same as for the parcel overload.
        /// </summary>
        private bool FindFromSource(LMObject obj, IList<LMObject> arrObj, out bool noPoint)
        {
            bool fFind = false;
            noPoint = false;
            foreach (LMObject o in arrObj)
                if (obj.CadNumStr == o.CadNumStr & o.Points.Length != 0) fFind = true;
                else if (obj.CadNumStr == o.CadNumStr & o.Points.Length == 0) noPoint = true;
            return fFind;
        }

        /// <summary>
        /// Finds the parent by CadNumStr and then the part by Num among that parent's Parts; fFind
        /// needs a matching part with points, and noPoint a matching part without any.
        /// </summary>
        private bool FindPartFromSource(LMObjPart part, IList<LMObject> arrObj, out bool noPoint)
        {
            bool fFind = false;
            noPoint = false;
            foreach (LMObject o in arrObj)
                if (part.Object.CadNumStr == o.CadNumStr)
                    foreach (LMObjPart p in o.Parts)
                        if (part.Num == p.Num & p.Points.Length != 0) fFind = true;
                        else if (part.Num == p.Num & p.Points.Length == 0) noPoint = true;
            return fFind;
        }
        /// <summary>
        /// Creates a new LMObject from each item's Id, keeping the order and the length; no other
        /// fields are copied here.
        /// </summary>
        private LMObject[] ConvertObject(ALLObjectInfoItem[] arrObj)
        {
            LMObject[] arrLMO = new LMObject[arrObj.Length];
            for (int i = 0; i < arrObj.Length; i++)
            {
                arrLMO[i] = new LMObject(((ALLBaseInfoItem)arrObj[i]).Id);
            }
            return arrLMO;
        }
        /// <summary>
        /// Matches on exact double equality of both coordinates, and a later match overwrites an
        /// earlier one. _points is scanned after arr, so a match there wins. Returns an empty
        /// string when nothing matches.
        /// </summary>
        public string GetNumPointIsxAndNew(ALLObjectInfoItem[] arr, double _x, double _y)
        {
            string npcount = string.Empty;
            foreach (ALLObjectInfoItem pl in arr)
            {
                foreach (geomPointItem mp in pl.Points)
                {
                    if (mp.pntX == _x & mp.pntY == _y)
                        npcount = mp.pntNumView;
                }
            }
            foreach (geomPointItem mp in _points)
            {
                if (mp.pntX == _x & mp.pntY == _y)
                    npcount = mp.pntNumView;
            }
            return npcount;
        }
        /// <summary>
        /// When PointUtId is positive, the number comes from the point loaded by
        /// geomPointItem.GetPoint; for zero or a negative value, pNum is returned unchanged.
        /// </summary>
        public string GetNumIsx(string pNum, long PointUtId, long FileId)
        {
            string numconstpoint = pNum;
            if (PointUtId > 0)
            {
                kiCommonType.geomPointEasy pinPt = geomPointItem.GetPoint(PointUtId, true);
                numconstpoint = pinPt.Num;
            }
            return numconstpoint;
        }
        /// <summary>
        /// Returns the pntNumView of the last point in _arrPoint whose Id equals PointUtId, or pNum
        /// when none matches.
        /// </summary>
        public string GetNumIsxP(string pNum, long PointUtId, geomPointItem[] _arrPoint, long FileId)
        {
            string numconstpoint = pNum;
            foreach (geomPointItem pin in _arrPoint)
            {
                if (pin.Id == PointUtId)
                    numconstpoint = pin.pntNumView;
            }
            return numconstpoint;
        }

        /// <summary>
        /// Works in two steps: it reads pntUtPointId from the point in _pPoint with Id PointId,
        /// then looks up that Id in mpfile. When the first step finds nothing, idIsxPoint stays -1,
        /// so pNum is kept unless mpfile holds a point with Id -1.
        /// </summary>
        public string GetNumSIsx(string pNum, geomPointItem[] _pPoint, long PointId, long FileId)
        {
            long idIsxPoint = -1;
            foreach (geomPointItem pin in _pPoint)
            {
                if (pin.Id == PointId)
                    idIsxPoint = pin.pntUtPointId;
            }
            string numconstpoint = pNum;
            foreach (geomPointItem pin in mpfile)
            {
                if (pin.Id == idIsxPoint)
                    numconstpoint = pin.pntNumView;
            }
            return numconstpoint;
        }
        public string GetOtherData(kiCommonType.ALLObjectInfoItem _obj)
        {
            string sodoc = string.Empty;
            sodoc = _obj.zuNoteTXT.ToString();
            return sodoc;
        }
        /// <summary>
        /// Joins the part's character text, its subject's nominative name and, when bOn is "1", the
        /// sentence about the occupying realty object. A "\r" follows each of the first two only
        /// when it is non-empty. For example, character "X", no subject and bOn "1" give "X\r"
        /// followed by the realty sentence.
        /// </summary>
        public string GetCharCZU(LMObjPart p)
        {
            string textchard = string.Empty;
            string sodoc = p.Req["cCharacter"].ToString();
            string NameRus = string.Empty;
            if (p.Subject != null)
                NameRus = p.Subject.Req["cNameNominative"].ToString();
            string cNameOn = string.Empty;
            if (p.Req["bOn"].ToString() == "1")
            {
                cNameOn = "Часть земельного участка занята объектом недвижимости " + p.Req["cNameOn"].ToString() + " " + p.Req["cNumOn"].ToString();
            }
            string vbtvb = ""; string ttb = "";
            if (sodoc != string.Empty) vbtvb = "\r";
            if (NameRus != string.Empty) ttb = "\r";
            textchard = sodoc + vbtvb + NameRus + ttb + cNameOn;
            return textchard;
        }
        /// <summary>
        /// Same layout for ALLObjPartInfoItem, but NameRus is always empty here, so at most one
        /// "\r" is added. A null partEncumbranceName fails the null test, gets no separator and
        /// concatenates as empty text.
        /// </summary>
        public string GetCharCZU(kiCommonType.ALLObjPartInfoItem p)
        {
            string textchard = string.Empty;
            string sodoc = p.partEncumbranceName;
            string NameRus = "";
            string cNameOn = string.Empty;
            if (p.partIsObjectRealty)
            {
                cNameOn = "Часть земельного участка занята объектом недвижимости " + p.partObjectRealtyName + " " + p.partObjectRealtyNumber;
            }
            string vbtvb = ""; string ttb = "";
            // The non-short-circuit & still evaluates both comparisons on null, which is harmless
            // here because != on strings does not dereference.
            if (sodoc != string.Empty & sodoc != null) vbtvb = "\r";
            if (NameRus != string.Empty & NameRus != null) ttb = "\r";
            textchard = sodoc + vbtvb + NameRus + ttb + cNameOn;
            return textchard;
        }
        /// <summary>
        /// Writes the five formula bitmaps from the resources into the DOT folder, deleting any
        /// existing file of the same name first; a failure on one Save leaves the later files
        /// unwritten.
        /// </summary>
        public void SaveFormula()
        {
            //сохранение формул в папку DOT
            System.IO.FileInfo fiApplication = new System.IO.FileInfo(Application.ExecutablePath);
            string path = fiApplication.Directory + "\\DOT\\";
            Bitmap b_image1 = norviVo.Properties.Resources.Формула1;
            Bitmap b_image2 = norviVo.Properties.Resources.Формула2;
            Bitmap b_image3 = norviVo.Properties.Resources.Формула3;
            Bitmap b_image4 = norviVo.Properties.Resources.Формула4;
            Bitmap b_image5 = norviVo.Properties.Resources.Формула5;
            if (System.IO.File.Exists(path + "Формула1.bmp"))
                System.IO.File.Delete(path + "Формула1.bmp");
            if (System.IO.File.Exists(path + "Формула2.bmp"))
                System.IO.File.Delete(path + "Формула2.bmp");
            if (System.IO.File.Exists(path + "Формула3.bmp"))
                System.IO.File.Delete(path + "Формула3.bmp");
            if (System.IO.File.Exists(path + "Формула4.bmp"))
                System.IO.File.Delete(path + "Формула4.bmp");
            if (System.IO.File.Exists(path + "Формула5.bmp"))
                System.IO.File.Delete(path + "Формула5.bmp");
            //формулы
            b_image1.Save(path + "Формула1.bmp");
            b_image2.Save(path + "Формула2.bmp");
            b_image3.Save(path + "Формула3.bmp");
            b_image4.Save(path + "Формула4.bmp");
            b_image5.Save(path + "Формула5.bmp");
        }
		#endregion

		#region Методы для доступа к параметрам
		public bool GetMenuType()
        {
            // The comparison is exact and case-sensitive, so only the string "true" turns the flag
            // on; "True" or an empty value gives false.
            bool mt = (kiCommonType.kiParamItem.param_SmallTitle == "true" ? true : false);
            return mt;
        }
        public bool GetNewZUParam()
        {
            bool mt = (kiCommonType.kiParamItem.param_NewZUCurrent == "true" ? true : false);
            return mt;
        }
        public bool GetFullKNParam()
        {
            bool fkn = (kiCommonType.kiParamItem.param_FullKN == "true" ? true : false);
            return fkn;
        }
        public static int GetDelayParam()
        {
            // Fixed value; it does not read any setting.
            int d = 2000;
            return d;
        }
        /// <summary>
        /// Resolves symbol settings for a measured point. The configured style index comes from
        /// setup, with a per-type default: OMS 2, MZ 3, GNSS 0, PSO 4, TS 1.
        /// </summary>
        public void GetTypePointMeasure(geomMeasurePointType type, UslOboz UO, string Text,
            out int ptype, out Color pcolor, out string name, out UslObozType typeuo)
        {
            // The initial values apply when type is none of the five handled kinds, or when the
            // resolved index has no case below. The colour for unknown types is still set to Blue
            // at the final else.
            int psType = -1;
            ptype = 0; pcolor = Color.Black;
            name = Text; typeuo = UslObozType.uoPointNone;
            if (type == geomMeasurePointType.pmtOMS)
            {
                psType = GetIndexFromParam(kiCommonType.SetupParams.GetValue("cbPT_OMS", true), 2);
                pcolor = GetColorFromParam(kiCommonType.SetupParams.GetValue("pPT_OMS", true), Color.Blue);
            }
            else if (type == geomMeasurePointType.pmtMZ)
            {
                psType = GetIndexFromParam(kiCommonType.SetupParams.GetValue("cbPT_MZ", true), 3);
                pcolor = GetColorFromParam(kiCommonType.SetupParams.GetValue("pPT_MZ", true), Color.Blue);
            }
            else if (type == geomMeasurePointType.pmtGNSS)
            {
                psType = GetIndexFromParam(kiCommonType.SetupParams.GetValue("cbPT_GPS", true), 0);
                pcolor = GetColorFromParam(kiCommonType.SetupParams.GetValue("pPT_GPS", true), Color.Blue);
            }
            else if (type == geomMeasurePointType.pmtPSO)
            {
                psType = GetIndexFromParam(kiCommonType.SetupParams.GetValue("cbPT_PSO", true), 4);
                pcolor = GetColorFromParam(kiCommonType.SetupParams.GetValue("pPT_PSO", true), Color.Blue);
            }
            else if (type == geomMeasurePointType.pmtTS)
            {
                psType = GetIndexFromParam(kiCommonType.SetupParams.GetValue("cbPT_TS", true), 1);
                pcolor = GetColorFromParam(kiCommonType.SetupParams.GetValue("pPT_TS", true), Color.Blue);
            }
            else
            {
                psType = -1; pcolor = Color.Blue;
            }

            // Maps the style index to a symbol number: 0 to 12 (GPS), 1 to 14 (TS), 2 to 4 (OMS),
            // 3 to 11 (MZ), 4 to 13 (PSO), -1 to 2 (none). Any other index, such as 5, keeps ptype
            // 0 and uoPointNone from the defaults.
            switch (psType)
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
        #endregion

        #region Ячейки
        private void AddSegmentsMP(geomSegmentItem[] arrSG, bool src, bool prCZU, bool ISX)
        {
            foreach (geomSegmentItem sga in arrSG)
                AddSegmentMP(sga, src, prCZU, ISX);
        }
        /// <summary>
        /// Sets the CZU and ISX flags on the incoming segment before merging. A match by EqualsXY
        /// replaces the stored segment only when the incoming one is deleted, or is accurate and
        /// not from a source (&amp;&amp; binds tighter than ||). The loop does not break, so every
        /// matching entry is replaced. A segment with no match is appended, and only then marked as
        /// source when src is true.
        /// </summary>
        private void AddSegmentMP(geomSegmentItem sga, bool src, bool prCZU, bool ISX)
        {
            sga.CZU = prCZU; sga.ISX = ISX;
            bool noFind = true;
            for (int i = 0; i < _segments.Count; i++)
            {
                geomSegmentItem sg = _segments[i];
                if (_segments[i].EqualsXY(sga))
                {
                    if (sga.segIsDel || sga.Enough && !src)
                    {
                        _segments[i] = sga;
                    }
                    noFind = false;
                }
            }
            if (noFind)
            {
                _segments.Add(sga);
                if (src)
                    sga.segStatus = geomSegmentStatus.segIsSource;
            }
            // Collects owners only from non-source segments that are not agreed; an empty trimmed
            // note is skipped, and an owner already present keeps its first segNear.
            if (!src && sga.segAgree != geomSegmentAgreeInfo.saiAgree)
            {
                string owner = sga.segNote.Trim();
                if (owner.Length > 0 && !_sowners.ContainsKey(owner))
                    _sowners.Add(owner, sga.segNear.Trim());
            }
        }
        private void AddSegmentsParcel(geomSegmentItem[] arrSG, bool src, bool prCZU, bool ISX, bool prAdjust, string categoryerror)
        {
            double cat_error = 0.0;
            string strCatError = categoryerror;
            if (strCatError != null)
                if (strCatError != string.Empty)
                    cat_error = Convert.ToDouble(strCatError);
            foreach (geomSegmentItem sga in arrSG)
            {
                double error = Math.Max(sga.EndError, sga.BegError);
                if (sga.EndError == 0.0 || sga.BegError == 0.0) sga.Enough = false;
                else sga.Enough = error <= cat_error;
                AddSegmentParcel(sga, src, prCZU, ISX, prAdjust);
            }
        }
        /// <summary>
        /// Same merge as AddSegmentMP, except that the adjusted-area flag is ORed into Enough on
        /// the segment that gets stored. A stored segment that is not replaced keeps its own flags.
        /// </summary>
        private void AddSegmentParcel(geomSegmentItem sga, bool src, bool prCZU, bool ISX, bool prAdjust)
        {
            sga.CZU = prCZU; sga.ISX = ISX;
            bool noFind = true;
            for (int i = 0; i < _segments.Count; i++)
            {
                geomSegmentItem sg = _segments[i];
                if (_segments[i].EqualsXY(sga))
                {
                    if (sga.segIsDel || sga.Enough && !src)
                    {
                        sga.Enough = sga.Enough | prAdjust;
                        _segments[i] = sga;
                    }
                    noFind = false;
                }
            }
            if (noFind)
            {
                sga.Enough = sga.Enough | prAdjust;
                _segments.Add(sga);
                if (src)
                    sga.segStatus = geomSegmentStatus.segIsSource;
            }
            if (!src && sga.segAgree != geomSegmentAgreeInfo.saiAgree)
            {
                string owner = sga.segNote.Trim();
                if (owner.Length > 0 && !_sowners.ContainsKey(owner))
                    _sowners.Add(owner, sga.segNear.Trim());
            }
        }
        private void AddPointsMP(geomPointItem[] arrMP, bool prCZU, bool prAdjust)
        {
            foreach (geomPointItem mpa in arrMP)
                AddPointMP(mpa, prCZU, prAdjust);
        }
        /// <summary>
        /// The adjusted-area flag is ORed into pntEnough. A point already stored at the same
        /// coordinates is replaced only by a deleted point; otherwise the first stored point stays
        /// and the new one is dropped.
        /// </summary>
        private void AddPointMP(geomPointItem mpa, bool prCZU, bool prAdjust)
        {
            mpa.CZU = prCZU;
            mpa.pntEnough = mpa.pntEnough | prAdjust;
            bool noFind = true;
            for (int i = 0; i < _points.Count; i++)
            {
                geomPointItem p = _points[i];
                if (p.EqualsXY(mpa))
                {
                    noFind = false;
                    if (mpa.pntIsDel)
                    {
                        _points[i] = mpa;
                    }
                }
            }
            if (noFind) _points.Add(mpa);
        }
        /// <summary>
        /// Parses the limit the same way as AddSegmentsParcel. A point is accurate when its error
        /// is non-zero and within the limit; for example, 0.05 against a limit of 0.1 gives true,
        /// and an error of 0 always gives false.
        /// </summary>
        private void AddPointsParcel(geomPointItem[] arrMP, bool prCZU, bool prAdjust, string categoryerror)
        {
            double cat_error = 0.0;
            string strCatError = categoryerror;
            if (strCatError != null)
                if (strCatError != string.Empty)
                    cat_error = Convert.ToDouble(strCatError);
            foreach (geomPointItem mpa in arrMP)
            {
                mpa.pntEnough = mpa.pntError <= cat_error && mpa.pntError != 0.0;
                AddPointParcel(mpa, prCZU, prAdjust);
            }
        }
        /// <summary>
        /// Unlike AddPointMP, an accurate point also replaces a stored one at the same coordinates.
        /// Because pntEnough already includes prAdjust, every point from an adjusted-area parcel
        /// replaces what is stored there.
        /// </summary>
        private void AddPointParcel(geomPointItem mpa, bool prCZU, bool prAdjust)
        {
            mpa.CZU = prCZU;
            mpa.pntEnough = mpa.pntEnough | prAdjust;
            bool noFind = true;
            for (int i = 0; i < _points.Count; i++)
            {
                geomPointItem p = _points[i];
                if (p.EqualsXY(mpa))
                {
                    noFind = false;
                    if (mpa.pntIsDel || mpa.pntEnough)
                    {
                        _points[i] = mpa;
                    }
                }
            }
            if (noFind) _points.Add(mpa);
        }
        /// <summary>
        /// Rebuilds the links array, one entry per project parcel built from its FileParent, the
        /// parcel and allsrc. Each non-null source object is added to _dictSrcParcel under its Id,
        /// and a duplicate Id keeps the first object.
        /// </summary>
        private void InitLinksParcel(ALLObjectInfoItem[] arrObj, bool allsrc)
        {
            _dictSrcParcel.Clear();
            _ParcelLinks = new ParcelLinks[arrObj.Length];
            for (int i = 0; i < arrObj.Length; i++)
            {
                _ParcelLinks[i] = new ParcelLinks(arrObj[i].FileParent, arrObj[i], allsrc);
                foreach (ALLObjectInfoItem s in _ParcelLinks[i].ObjSrc)
                    if (s != null)
                        if (!_dictSrcParcel.ContainsKey(((ALLBaseInfoItem)s).Id))
                        {
                            _dictSrcParcel.Add(((ALLBaseInfoItem)s).Id, s);
                        }
            }
        }
        /// <summary>
        /// Clears only _points; _segments is left as it was. A source counts as an adjusted area
        /// when its nAdjustSquare request value is a non-empty string.
        /// </summary>
        private void InitPointsMP(bool Part)
        {
            _points.Clear();
            foreach (LMObject o in _dictSrcObj.Values)
            {
                AddPointsMP(o.Points, false, o.Req["nAdjustSquare"].ToString().Length > 0);
            }
        }
		/// <summary>
		/// Sources are merged first, with segments flagged as source and ISX. Project parcels
		/// follow with src and ISX false, so a project segment at the same place replaces a source
		/// one only when it is deleted or accurate. Part points are added with CZU true and no area
		/// adjustment; a new category error dictionary is built for each lookup.
		/// </summary>
		private void InitPointsSegmentsParcel(bool Part)
        {
            _points.Clear();
            _segments.Clear();
            foreach (ALLObjectInfoItem o in _dictSrcParcel.Values)
            {
                geomPointItem[] arrP = geomPointItem.GetObjectPoints(o.Id, true);
                geomSegmentItem[] arrS = geomSegmentItem.GetObjectSegments(o.Id, true);
                AddPointsParcel(arrP, false, o.zuAdjustSquare > 0, (new dictCategoryError()).GetValueByCode(o.zuCategoryCode));
                AddSegmentsParcel(arrS, true, false, true, o.zuAdjustSquare > 0, (new dictCategoryError()).GetValueByCode(o.zuCategoryCode));
                if (Part)
                {
                    ALLObjPartInfoItem[] aParts = o.GetPartList();
                    foreach (ALLObjPartInfoItem part in aParts)
                    {
                        geomPointItem[] arPts = geomPointItem.GetObjectPartPoints(((ALLBaseInfoItem)part).Id, true);
                        geomSegmentItem[] arSgs = geomSegmentItem.GetObjectPartSegments(((ALLBaseInfoItem)part).Id, true);
                        AddPointsParcel(arPts, true, false, (new dictCategoryError()).GetValueByCode(o.zuCategoryCode));
                        AddSegmentsParcel(arSgs, true, true, true, false, (new dictCategoryError()).GetValueByCode(o.zuCategoryCode));
                    }
                }
            }
            foreach (ParcelLinks pl in _ParcelLinks)
            {
                geomPointItem[] arrP = geomPointItem.GetObjectPoints(pl.ObjPrj.Id, true);
                geomSegmentItem[] arrS = geomSegmentItem.GetObjectSegments(pl.ObjPrj.Id, true);
                AddPointsParcel(arrP, false, pl.ObjPrj.zuAdjustSquare > 0, (new dictCategoryError()).GetValueByCode(pl.ObjPrj.zuCategoryCode));
                AddSegmentsParcel(arrS, false, false, false, pl.ObjPrj.zuAdjustSquare > 0, (new dictCategoryError()).GetValueByCode(pl.ObjPrj.zuCategoryCode));
                if (Part)
                {
                    ALLObjPartInfoItem[] aParts = pl.ObjPrj.GetPartList();
                    foreach (ALLObjPartInfoItem part in aParts)
                    {
                        geomPointItem[] arPts = geomPointItem.GetObjectPartPoints(((ALLBaseInfoItem)part).Id, true);
                        geomSegmentItem[] arSgs = geomSegmentItem.GetObjectPartSegments(((ALLBaseInfoItem)part).Id, true);
                        AddPointsParcel(arPts, true, false, (new dictCategoryError()).GetValueByCode(pl.ObjPrj.zuCategoryCode));
                        AddSegmentsParcel(arSgs, false, true, false, false, (new dictCategoryError()).GetValueByCode(pl.ObjPrj.zuCategoryCode));
                    }
                }
            }
        }
        /// <summary>
        /// Differs from InitPointsSegmentsParcel in two ways: source parcels add their segments but
        /// not their own points, and project parts add segments only, with no part points.
        /// </summary>
        private void InitPointsSegmentsParcelPM(bool Part)
        {
            _points.Clear();
            _segments.Clear();
            foreach (ALLObjectInfoItem o in _dictSrcParcel.Values)
            {
                geomSegmentItem[] arrS = geomSegmentItem.GetObjectSegments(o.Id, true);
                AddSegmentsParcel(arrS, true, false, true, o.zuAdjustSquare > 0, (new dictCategoryError()).GetValueByCode(o.zuCategoryCode));
                if (Part)
                {
                    ALLObjPartInfoItem[] aParts = o.GetPartList();
                    foreach (ALLObjPartInfoItem part in aParts)
                    {
                        geomPointItem[] arPts = geomPointItem.GetObjectPartPoints(((ALLBaseInfoItem)part).Id, true);
                        geomSegmentItem[] arSgs = geomSegmentItem.GetObjectPartSegments(((ALLBaseInfoItem)part).Id, true);
                        AddPointsParcel(arPts, true, false, (new dictCategoryError()).GetValueByCode(o.zuCategoryCode));
                        AddSegmentsParcel(arSgs, true, true, true, false, (new dictCategoryError()).GetValueByCode(o.zuCategoryCode));
                    }
                }
            }
            foreach (ParcelLinks pl in _ParcelLinks)
            {
                geomPointItem[] arrP = geomPointItem.GetObjectPoints(pl.ObjPrj.Id, true);
                geomSegmentItem[] arrS = geomSegmentItem.GetObjectSegments(pl.ObjPrj.Id, true);
                AddPointsParcel(arrP, false, pl.ObjPrj.zuAdjustSquare > 0, (new dictCategoryError()).GetValueByCode(pl.ObjPrj.zuCategoryCode));
                AddSegmentsParcel(arrS, false, false, false, pl.ObjPrj.zuAdjustSquare > 0, (new dictCategoryError()).GetValueByCode(pl.ObjPrj.zuCategoryCode));
                if (Part)
                {
                    ALLObjPartInfoItem[] aParts = pl.ObjPrj.GetPartList();
                    foreach (ALLObjPartInfoItem part in aParts)
                    {
                        geomSegmentItem[] arSgs = geomSegmentItem.GetObjectPartSegments(((ALLBaseInfoItem)part).Id, true);
                        AddSegmentsParcel(arSgs, false, true, false, false, (new dictCategoryError()).GetValueByCode(pl.ObjPrj.zuCategoryCode));
                    }
                }
            }
        }
        /// <summary>
        /// Here source parcels add only segments, for both the parcel and its parts. Project
        /// parcels add points and segments for the parcel and its parts, as in
        /// InitPointsSegmentsParcel.
        /// </summary>
        private void InitPointsSegmentsParcelPMOLD(bool Part)
        {
            _points.Clear();
            _segments.Clear();
            foreach (ALLObjectInfoItem o in _dictSrcParcel.Values)
            {
                geomSegmentItem[] arrS = geomSegmentItem.GetObjectSegments(o.Id, true);
                AddSegmentsParcel(arrS, true, false, true, o.zuAdjustSquare > 0, (new dictCategoryError()).GetValueByCode(o.zuCategoryCode));
                if (Part)
                {
                    ALLObjPartInfoItem[] aParts = o.GetPartList();
                    foreach (ALLObjPartInfoItem part in aParts)
                    {
                        geomSegmentItem[] arSgs = geomSegmentItem.GetObjectPartSegments(((ALLBaseInfoItem)part).Id, true);
                        AddSegmentsParcel(arSgs, true, true, true, false, (new dictCategoryError()).GetValueByCode(o.zuCategoryCode));
                    }
                }
            }
            foreach (ParcelLinks pl in _ParcelLinks)
            {
                geomPointItem[] arrP = geomPointItem.GetObjectPoints(pl.ObjPrj.Id, true);
                geomSegmentItem[] arrS = geomSegmentItem.GetObjectSegments(pl.ObjPrj.Id, true);
                AddPointsParcel(arrP, false, pl.ObjPrj.zuAdjustSquare > 0, (new dictCategoryError()).GetValueByCode(pl.ObjPrj.zuCategoryCode));
                AddSegmentsParcel(arrS, false, false, false, pl.ObjPrj.zuAdjustSquare > 0, (new dictCategoryError()).GetValueByCode(pl.ObjPrj.zuCategoryCode));
                if (Part)
                {
                    ALLObjPartInfoItem[] aParts = pl.ObjPrj.GetPartList();
                    foreach (ALLObjPartInfoItem part in aParts)
                    {
                        geomPointItem[] arPts = geomPointItem.GetObjectPartPoints(((ALLBaseInfoItem)part).Id, true);
                        geomSegmentItem[] arSgs = geomSegmentItem.GetObjectPartSegments(((ALLBaseInfoItem)part).Id, true);
                        AddPointsParcel(arPts, true, false, (new dictCategoryError()).GetValueByCode(pl.ObjPrj.zuCategoryCode));
                        AddSegmentsParcel(arSgs, false, true, false, false, (new dictCategoryError()).GetValueByCode(pl.ObjPrj.zuCategoryCode));
                    }
                }
            }
        }
        #endregion

        #region Форматирование выводимой информации
        /// <summary>
        /// Two objects count as equal when the first vertex of their first contour matches exactly
        /// and their Name is equal; an object with an empty contour fails on the [0] index.
        /// </summary>
        private bool FindPointOMS(List<garveRo.DocMapObject> lst, garveRo.DocMapObject obj)
        {
            bool FindF = false;
            foreach (garveRo.DocMapObject o in lst)
                if (o.objContur[0].X[0] == obj.objContur[0].X[0] & o.objContur[0].Y[0] == obj.objContur[0].Y[0] & o.Name == obj.Name)
                    FindF = true;
            return FindF;
        }
        /// <summary>
        /// Like FindPointOMS, but the first two vertices of the first contour must both match, so
        /// each contour needs at least two points.
        /// </summary>
        private bool FindLineOMS(List<garveRo.DocMapObject> lst, garveRo.DocMapObject obj)
        {
            bool FindF = false;
            foreach (garveRo.DocMapObject o in lst)
                if (o.objContur[0].X[0] == obj.objContur[0].X[0] & o.objContur[0].Y[0] == obj.objContur[0].Y[0] & o.objContur[0].X[1] == obj.objContur[0].X[1] & o.objContur[0].Y[1] == obj.objContur[0].Y[1] & o.Name == obj.Name)
                    FindF = true;
            return FindF;
        }
        private string RT(string _st)
        {
            // Null, empty, a lone "\r" or Environment.NewLine all become "-"; any other text is
            // returned as it is.
            return _st != null & _st != string.Empty & _st != "\r" & _st != System.Environment.NewLine ? _st : "-";
        }
        private string RTP(string _st)
        {
            // Null input yields the bare prefix ", вид права - ", because null concatenates as
            // empty; the second check turns that into an empty string. Empty or "\r" input also
            // gives an empty string.
            string rt = _st != string.Empty & _st != "\r" ? ", вид права - " + _st : string.Empty;
            return rt == ", вид права - " ? string.Empty : rt;
        }
        private string RTPD(string _st)
        {
            // Same rule as RTP, with a plain ", " prefix; null therefore gives an empty string
            // too.
            string rt = _st != string.Empty & _st != "\r" ? ", " + _st : string.Empty;
            return rt == ", " ? string.Empty : rt;
        }
        private string DT(string _st)
        {
            double qd;
            string bs = _st;
            // Parsing uses the invariant culture, so "12.5" is read as 12.5, while "12,5" fails
            // and is printed unchanged.
            if (double.TryParse(_st, System.Globalization.NumberStyles.Float,
                    System.Globalization.CultureInfo.InvariantCulture, out qd))
            {
                // Formatting uses the current culture, so 12.5 becomes "12.50", or "12,50" where
                // the comma is the decimal separator.
                bs = qd.ToString("0.00");
            }
            return _st != string.Empty & _st != "\r" ? bs : "-";
        }
        private string DTN(string _st)
        {
            double qd;
            string bs = _st;
            if (double.TryParse(_st, System.Globalization.NumberStyles.Float,
                    System.Globalization.CultureInfo.InvariantCulture, out qd))
            {
                // Any value that parses to zero, such as "0.0", becomes "-" here; a value like
                // "3.456" becomes "3.46".
                if (qd != 0.0)
                    bs = qd.ToString("0.00");
                else
                    bs = "-";
            }
            // These literal checks also catch "0,00", which the invariant parse cannot read, as
            // well as empty and "\r" input.
            return _st != string.Empty & _st != "\r" & _st != "0" & _st != "0.00" & _st != "0,00" ? bs : "-";
        }
        private string NI(string _st)
        {
            // Only an empty string becomes "0.00"; null and any other text pass through unchanged.
            return _st == string.Empty ? "0.00" : _st;
        }
        private string DTS(string _st)
        {
            double qd;
            string bs = _st;
            if (double.TryParse(_st, System.Globalization.NumberStyles.Float,
                    System.Globalization.CultureInfo.InvariantCulture, out qd))
            {
                // The "0.##" pattern drops trailing zeros: "12.50" prints as "12.5" and "7.00" as
                // "7".
                bs = qd.ToString("0.##");
            }
            return _st != string.Empty & _st != "\r" ? bs : "-";
        }
        public string ES(string _text, string _empty)
        {//заглушка для отсутствия текста в ячейке
            string _text1 = _text;
            // Besides the empty string, the literal " -   -" is also treated as missing and
            // replaced with _empty.
            if (_text1 == string.Empty || _text1 == " -   -") _text1 = _empty;
            return _text1;
        }
        #endregion

    }
}
