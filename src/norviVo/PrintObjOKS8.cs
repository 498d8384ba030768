/*
 * Supports a printing routine: it resolves the source objects linked to the objects being printed,
 * gathers their boundary points and segments into de-duplicated lists, turns raw field values into
 * printable text, and maps measurement point types to drawing symbols and legend entries.
 * InitLinksParcel fills _dictSrcParcel and _ParcelLinks. InitPointsSegmentsMP clears and rebuilds
 * _points, _segments and _segmentszu from each object, its parts and its parcels, so it must run
 * before anything reads those lists. The add helpers merge coincident items and change the
 * incoming items in place. The segment helpers also record notes of unagreed segments in _sowners.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Collections;
using System.Windows.Forms;
using System.IO;
using System.Globalization;
using kiCommonType;
using aldeLia;
using garveRo;
using allCommonTypeObmen;
using System.Drawing;

namespace norviVo
{
    // ДЛЯ КАДАСТРА 8
    public partial class PrintObjOKS8
    {
        /// <summary>
        /// Set by the constructor to the DOT folder beside the executable. _emptydot is a template
        /// path inside that folder.
        /// </summary>
        string _basepath = "";
        string _emptydot = "";
        LMProject _project = null;

        /// <summary>
        /// Keyed by object Id, so each source object is stored once and is listed in ascending Id
        /// order.
        /// </summary>
        SortedList<Int64, ALLObjectInfoItem> _dictSrcParcel = new SortedList<Int64, ALLObjectInfoItem>();
        /// <summary>
        /// Holds one entry per object passed to InitLinksParcel, at the same index as in that
        /// array.
        /// </summary>
        ParcelLinks[] _ParcelLinks;

        //Список точек участка
        List<aldeLia.geomPointItem> _points = new List<aldeLia.geomPointItem>();
        /// <summary>
        /// Holds the segments of objects and their parts, merged by EqualsOksXY. Parcel contours go
        /// to _segmentszu instead, so the two never mix.
        /// </summary>
        List<geomSegmentItem> _segments = new List<geomSegmentItem>();
        geomPointItem[] mpfile;
        //Список сторон участка
        List<geomSegmentItem> _segmentszu = new List<geomSegmentItem>();

        List<PointD> newnumpointPM = new List<PointD>();

        //Графическая форма
        _formGeom KDFormDocMapVG = null;

        _formGeomMI KDFormDocMapG = null;

        //граф файлы
        Dictionary<actCadNumBlock, List<LMObject>> _dictCBO = new Dictionary<actCadNumBlock, List<LMObject>>();

        ListTable _content = new ListTable(2);

        /// <summary>
        /// Maps a trimmed segment note to the trimmed segNear of the first segment that carried it.
        /// Later segments with the same note never overwrite it.
        /// </summary>
        Dictionary<string, string> _sowners = new Dictionary<string, string>();

        int[] _pagecount = new int[16];
        //====================================================

        public PrintObjOKS8()
        {
            // The path comes from the executable's location, so the DOT folder must sit next to
            // the program, whatever the working directory is.
            FileInfo fi = new FileInfo(Application.ExecutablePath);
            _basepath = fi.Directory.ToString() + "\\DOT";
            _emptydot = _basepath + "\\EmptyPortret.dot";
            _project = null;
        }
        //проверка поля на пустоту
        public string PB(string val)
        {
            // Only an exact empty string becomes "-". Null and whitespace come back unchanged.
            if (val == String.Empty) return "-"; else return val;
        }
        public string PBP(string val)
        {
            // Each pass turns pairs of spaces into one. A run of 16 spaces becomes a single space
            // after the four passes (16→8→4→2→1), while a run of 17 keeps two (17→9→5→3→2). A null
            // argument throws here.
            val = val.Replace("  ", " ").Replace("  ", " ").Replace("  ", " ").Replace("  ", " ");
            if (val == String.Empty | val == " ") return "-"; else return val;
        }
        //Отображать полный кад номер. Если true - да, false - нет (только номер в кварталом)
        public bool GetFullKNParam()
        {
            bool Result = false;
            // Only the exact lowercase text "true" turns this on. "True" or "1" give false.
            Result = kiCommonType.kiParamItem.param_FullKN == "true";
            return Result;
        }
        //Заменить кадастровый номер
        public string GetKN(string _kn)
        {
            string tmp_str = _kn;
            //Если  отображаем полный номер, заменять не требуется, при отсутствии - режем
            bool full = GetFullKNParam();
            if (!full)
            {
                //ищем полный кад номер
                string[] _kna = _kn.Split(":".ToCharArray()[0]);
                tmp_str = _kn;
                if (_kna.Length > 3)
                {
                    tmp_str = String.Empty;
                    for (int i = 3; i < _kna.Length; i++)
                    {
                        tmp_str += ":" + _kna[i];
                    }
                }
            }
            return tmp_str;
        }

        /// <summary>
        /// Returns the number unchanged, whatever the full-number setting is.
        /// </summary>
        public string GetKN1(string _kn)
        {
            return _kn;
        }


        /// <summary>
        /// Null or empty returns the default. Any other text goes to Convert.ToInt32, so
        /// non-numeric settings throw FormatException instead of falling back.
        /// </summary>
        int GetIndexFromParam(string _param, int _default)
        {
            if (_param != String.Empty & _param != null)
                return Convert.ToInt32(_param);
            else return _default;
        }
        /// <summary>
        /// The stored integer is read as a packed ARGB value, in the same form that Color.ToArgb
        /// produces.
        /// </summary>
        Color GetColorFromParam(string _color, Color _default)
        {
            if (_color != String.Empty & _color != null)
                return Color.FromArgb(Convert.ToInt32(_color));
            else return _default;
        }
        /// <summary>
        /// Only two outputs are possible for a stored value: 0 gives 1, and any other number gives
        /// 2.
        /// </summary>
        int GetTypeLineFromParam(string _param, int _default)
        {
            if (_param != String.Empty & _param != null)
            {
                if (Convert.ToInt32(_param) == 0)
                    return 1; else return 2;
            }
            else return _default;
        }
        /// <summary>
        /// A stored 0 gives 6 and any other number gives 9. Empty or null gives the caller's
        /// default.
        /// </summary>
        int GetTypePointFromParam(string _param, int _default)
        {
            if (_param != String.Empty & _param != null)
            {
                if (Convert.ToInt32(_param) == 0)
                    return 6; else return 9;
            }
            else return _default;
        }

        /// <summary>
        /// Compares obj with every item in arrObj by zuVellenixlNumber. It returns true when at
        /// least one matching item has points, and it fetches the points of each item up to twice.
        /// </summary>
        bool FindFromSource(ALLObjectInfoItem obj, IList<ALLObjectInfoItem> arrObj, out bool noPoint, out ALLObjectInfoItem parent)
        {
            bool _result = false;
            parent = null;
            noPoint = false;
            foreach (ALLObjectInfoItem item in arrObj)
            {
                // The loop does not stop at the first hit. parent ends as the last object with the
                // same vellenixl number that has points. noPoint is set if any match lacks points,
                // so both results can be true at once.
                if (obj.zuVellenixlNumber == item.zuVellenixlNumber & geomPointItem.GetObjectPoints(item.Id, true).Length != 0)
                {
                    _result = true;
                    parent = item;
                }
                if (obj.zuVellenixlNumber == item.zuVellenixlNumber & geomPointItem.GetObjectPoints(item.Id, true).Length == 0)
                    noPoint = true;
            }
            return _result;
        }

        /// <summary>
        /// Looks only at objects whose vellenixl number equals that of the part's own object.
        /// Whether those outer objects have points is not checked.
        /// </summary>
        bool FindPartFromSource(ALLObjPartInfoItem part, IList<ALLObjectInfoItem> arrObj, out bool noPoint)
        {
            bool _result = false;
            noPoint = false;
            foreach (ALLObjectInfoItem obj in arrObj)
            {
                if (part.Object.zuVellenixlNumber == obj.zuVellenixlNumber)
                {
                    foreach (ALLObjPartInfoItem item in obj.GetPartList())
                    {
                        // Matches parts by record number only inside objects that have the same
                        // vellenixl number. Any match without points sets noPoint, even when
                        // another match has points.
                        if (part.oksNumberRecord == item.oksNumberRecord & geomPointItem.GetObjectPartPoints(item.Id, true).Length != 0)
                            _result = true;
                        if (part.oksNumberRecord == item.oksNumberRecord & geomPointItem.GetObjectPartPoints(item.Id, true).Length == 0)
                            noPoint = true;

                    }
                }
            }
            return _result;
        }

        /// <summary>
        /// Builds one LMObject from each Id only, with the same length and order as the input. An
        /// empty array gives an empty result.
        /// </summary>
        LMObject[] ConvertObject(ALLObjectInfoItem[] arrObj)
        {
            LMObject[] _res = new LMObject[arrObj.Length];
            for (int i = 0; i < arrObj.Length; i++)
            {
                _res[i] = new LMObject(arrObj[i].Id);
            }
            return _res;
        }

        /// <summary>
        /// An empty string becomes "0.00" so that empty numeric cells print as zero. Null passes
        /// through.
        /// </summary>
        string NI(string _st)
        {
            return _st == String.Empty ? "0.00" : _st;
        }
        #region SERVICE
        //Все идентификаторы оригинальных объектов (ОКС и ЗУ) для обрабатываемых объектов
        void InitLinksParcel(ALLObjectInfoItem[] arrObj, bool allsrc)
        {
            // The dictionary is cleared and the link array replaced, so both reflect only the
            // objects of this call.
            _dictSrcParcel.Clear();

            _ParcelLinks = new ParcelLinks[arrObj.Length];
            for (int r = 0; r < arrObj.Length; r++)
            {
                _ParcelLinks[r] = new ParcelLinks(arrObj[r].FileParent, arrObj[r], allsrc);

                foreach (ALLObjectInfoItem item in _ParcelLinks[r].ObjSrc)
                {
                    // Null sources are skipped. When several objects share a source, the instance
                    // seen first is kept.
                    if (item != null)
                    {
                        if (!_dictSrcParcel.ContainsKey(item.Id))
                        {
                            _dictSrcParcel.Add(item.Id, item);
                        }
                    }
                }
            }
        }

        void InitPointsSegmentsMP(bool Part, ALLObjectInfoItem[] sobjs)
        {
            // All three lists start empty, so each call reflects only sobjs. Object points go in
            // before part points, so parts merge into the object's contour points rather than the
            // reverse.
            _points.Clear();
            _segments.Clear();
            _segmentszu.Clear();

            foreach (ALLObjectInfoItem obj in sobjs)
            {
                // Object points get CZU false and pntEnough forced true. Their segments go in as
                // non-source with CZU false.
                AddPointsMP(geomPointItem.GetObjectPoints(obj.Id, true), false, true);
                AddSegmentsMP(geomSegmentItem.GetObjectSegments(obj.Id, true), false, false, false);
                //Добавляем контуры частей
                if (Part)
                {
                    foreach (ALLObjPartInfoItem part in obj.GetPartList())
                    {
                        // Part points get CZU true and keep their own pntEnough. Part segments get
                        // CZU true.
                        AddPointsMP(geomPointItem.GetObjectPartPoints(part.Id, true), true, false);
                        AddSegmentsMP(geomSegmentItem.GetObjectPartSegments(part.Id, true), false, true, false);
                    }
                }
                //Добавляем контуры parcelов
                foreach (ALLParcelInfoItem parcel in obj.GetParcelList())
                {
                    // Only direct children of each parcel are added; deeper levels are not walked.
                    // These segments go to _segmentszu, so they never replace object segments or
                    // add owners.
                    AddSegmentsMPZU(geomSegmentItem.GetParcelSegments(parcel.Id, true), false, false, false);
                    foreach (ALLParcelInfoItem item1 in parcel.GetChildList())
                    {
                        AddSegmentsMPZU(geomSegmentItem.GetParcelSegments(item1.Id, true), false, false, false);
                    }
                }
            }
        }
        /// <summary>
        /// Uses the strict AddPoint, which rejects conflicting numbers instead of merging them.
        /// </summary>
        void AddPoints(geomPointItem[] arrMP)
        {
            foreach (geomPointItem mpa in arrMP)
                AddPoint(mpa);
        }
        void AddPointsMP(geomPointItem[] arrMP, bool prCZU, bool prAdjust)
        {
            foreach (geomPointItem mpa in arrMP)
                AddPointMP(mpa, prCZU, prAdjust);
        }

        /// <summary>
        /// Every stored point is checked, so each add costs time in line with the list size.
        /// Matching coordinates with a different number throw ArgumentException and stop the whole
        /// collection. A deleted incoming point replaces the stored one, so deletion wins.
        /// </summary>
        void AddPoint(geomPointItem mpa)
        {
            bool isNewP = true;
            for (int i = 0; i < _points.Count; i++)
            {
                geomPointItem p = _points[i];
                if (p.EqualsXY(mpa))
                {
                    if (p.pntNum != mpa.pntNum)
                    {
                        throw new ArgumentException("Точка с координатами (" + p.pntX.ToString("0.##") + ", " + p.pntY.ToString("0.##") + ") имеет разные номера " + p.pntNum + ", " + mpa.pntNum + ". Необходимо обновить межевую информацию для проектируемых ЗУ.");
                    }
                    if (mpa.pntIsDel)
                    {
                        _points[i] = mpa;
                    }
                    isNewP = false;
                }
            }
            if (isNewP)
                _points.Add(mpa);
        }

        void AddPointMP(geomPointItem mpa, bool prCZU, bool prAdjust)
        {
            // The flags are written onto the caller's point before the duplicate check, so even a
            // point that is merged away carries them.
            mpa.CZU = prCZU;
            mpa.pntEnough = mpa.pntEnough | prAdjust;
            bool isNewP = true;
            for (int i = 0; i < _points.Count; i++)
            {
                geomPointItem p = _points[i];
                if (p.EqualsXY(mpa))
                {
                    // Both points' contours are looked up, because the merge differs when either
                    // one lies on a ContSubPar contour.
                    geomContourItem c1 = geomContourItem.GetContourByPoint(mpa.Id, "");
                    geomContourItem c2 = geomContourItem.GetContourByPoint(p.Id, "");

                    if (!(c1.cnVidContour == geomContourVid.ContSubPar | c2.cnVidContour == geomContourVid.ContSubPar))
                    {
                        isNewP = false;
                        if (mpa.pntIsDel)
                        {
                            // Replacing with the deleted point also drops any numbers already
                            // appended to the stored one.
                            _points[i] = mpa;
                        }
                        else
                        {
                            // Numbers accumulate: stored "5" merged with "12" becomes "5(12)", and
                            // then with "17" becomes "5(12)(17)". The comparison uses the already
                            // extended text, so a later "5" still appends "(5)".
                            if (_points[i].pntNum != mpa.pntNum) _points[i].pntNum += "(" + mpa.pntNum + ")";

                        }

                    }
                    else
                    {
                        isNewP = false;
                        if (mpa.pntIsDel)
                        {
                            _points[i] = mpa;
                        }
                        else
                        {
                            if (_points[i].pntNum != mpa.pntNum) _points[i].pntNum += "(" + mpa.pntNum + ")";
                            // The stored point keeps its combined number but takes the radius and
                            // Id of the incoming point when that point lies on a ContSubPar
                            // contour. Later lookups by Id then reach the incoming record.
                            if (c1.cnVidContour == geomContourVid.ContSubPar)
                            {
                                _points[i].pntRadius = mpa.pntRadius;
                                _points[i].Id = mpa.Id;
                            } 
                        }
                    }
                }
            }
            if (isNewP)
                _points.Add(mpa);
        }

        void AddSegments(geomSegmentItem[] arrSG, bool src)
        {
            foreach (geomSegmentItem mpa in arrSG)
                AddSegment(mpa, src);
        }
        void AddSegmentsMP(geomSegmentItem[] arrSG, bool src, bool prCZU, bool ISX)
        {
            foreach (geomSegmentItem mpa in arrSG)
                   AddSegmentMP(mpa, src, prCZU, ISX);
        }
        void AddSegmentsMPZU(geomSegmentItem[] arrSG, bool src, bool prCZU, bool ISX)
        {
            foreach (geomSegmentItem mpa in arrSG)
                AddSegmentMPZU(mpa, src, prCZU, ISX);
        }
        /// <summary>
        /// A match replaces the stored segment when the incoming one is deleted, or is flagged
        /// Enough and is not from the source. A new source segment is marked Existing after it is
        /// added, on that same instance.
        /// </summary>
        void AddSegment(geomSegmentItem sga, bool src)
        {
            bool isNewP = true;
            for (int i = 0; i < _segments.Count; i++)
            {
                geomSegmentItem p = _segments[i];
                if (_segments[i].EqualsOksXY(sga))
                {
                    //если превращаем существующую в удаленную или в уточняемую
                    if (sga.segIsDel || (sga.Enough && !src))
                    {
                        _segments[i] = sga;
                    }
                    isNewP = false;
                }
            }
            if (isNewP)
            {
                _segments.Add(sga);
                if (src) sga.segStatus = geomSegmentStatus.Existing;
            }

            // This runs even when the segment was a duplicate and was dropped, so notes of merged
            // segments still reach _sowners. Empty notes are skipped.
            if (!src && sga.segAgree != geomSegmentAgreeInfo.Yes)
            {
                string notetemp = sga.segNote.Trim();
                if (notetemp.Length > 0 && !_sowners.ContainsKey(notetemp))
                    _sowners.Add(notetemp, sga.segNear.Trim());
            }
        }

        void AddSegmentMP(geomSegmentItem sga, bool src, bool prCZU, bool ISX)
        {
            // CZU and ISX are written onto the incoming segment itself, before the duplicate
            // check.
            sga.CZU = prCZU;
            sga.ISX = ISX;
            //добавил для классификации части границы
            sga.Enough = true;

            // Because Enough is forced true above, any match with src false replaces the stored
            // segment, so the last one added wins. With src true, only a deleted segment replaces.
            bool isNewP = true;
            for (int i = 0; i < _segments.Count; i++)
            {
                geomSegmentItem p = _segments[i];
                if (_segments[i].EqualsOksXY(sga))
                {
                    //если превращаем существующую в удаленную или в уточняемую
                    if (sga.segIsDel || (sga.Enough && !src))
                    {
                        _segments[i] = sga;
                    }
                    isNewP = false;
                }
            }
            if (isNewP)
            {
                _segments.Add(sga);
                if (src) sga.segStatus = geomSegmentStatus.Existing;
            }

            // As in AddSegment, owners are recorded for unagreed non-source segments whether or
            // not they were merged.
            if (!src && sga.segAgree != geomSegmentAgreeInfo.Yes)
            {
                string notetemp = sga.segNote.Trim();
                if (notetemp.Length > 0 && !_sowners.ContainsKey(notetemp))
                    _sowners.Add(notetemp, sga.segNear.Trim());
            }
        }

        /// <summary>
        /// The first segment seen wins: later matches are ignored without replacement, status
        /// change or owner record.
        /// </summary>
        void AddSegmentMPZU(geomSegmentItem sga, bool src, bool prCZU, bool ISX)
        {
            sga.CZU = prCZU;
            sga.ISX = ISX;

            bool isNewP = true;
            for (int i = 0; i < _segmentszu.Count; i++)
            {
                geomSegmentItem p = _segmentszu[i];
                if (_segmentszu[i].EqualsOksXY(sga))
                {
                    isNewP = false;
                }
            }
            if (isNewP)
            {
                _segmentszu.Add(sga);
            }
        }

        /// <summary>
        /// Compares only the first vertex of the first contour, with exact double equality, plus
        /// Name. Each object in the list needs at least one contour with one vertex.
        /// </summary>
        bool FindPointOMS(List<DocMapObject> lst, DocMapObject obj)
        {
            bool test = false;
            foreach (DocMapObject mo in lst)
            {
                if (mo.objContur[0].X[0] == obj.objContur[0].X[0] & mo.objContur[0].Y[0] == obj.objContur[0].Y[0] & mo.Name == obj.Name)
                    test = true;
            }
            return test;
        }

        /// <summary>
        /// Compares the first two vertices in order, so the same segment stored in reverse counts
        /// as a different line.
        /// </summary>
        bool FindLineOMS(List<DocMapObject> lst, DocMapObject obj)
        {
            bool test = false;
            foreach (DocMapObject mo in lst)
            {
                if (mo.objContur[0].X[0] == obj.objContur[0].X[0] & mo.objContur[0].Y[0] == obj.objContur[0].Y[0] 
                    & mo.objContur[0].X[1] == obj.objContur[0].X[1] & mo.objContur[0].Y[1] == obj.objContur[0].Y[1] & mo.Name == obj.Name)
                    test = true;
            }
            return test;
        }
      
        /// <summary>
        /// Writes the five embedded formula bitmaps into the DOT folder. Existing files are deleted
        /// first, and the folder itself is not created here.
        /// </summary>
        public void SaveFormula()
        {
            FileInfo fi = new FileInfo(Application.ExecutablePath);
            string path = fi.Directory.ToString() + "\\DOT\\";
            Bitmap vv1 = Properties.Resources.Формула1;
            Bitmap vv2 = Properties.Resources.Формула2;
            Bitmap vv3 = Properties.Resources.Формула3;
            Bitmap vv4 = Properties.Resources.Формула4;
            Bitmap vv5 = Properties.Resources.Формула5;
            if ((System.IO.File.Exists(path + "Формула1.bmp"))) System.IO.File.Delete(path + "Формула1.bmp");
            if ((System.IO.File.Exists(path + "Формула2.bmp"))) System.IO.File.Delete(path + "Формула2.bmp");
            if ((System.IO.File.Exists(path + "Формула3.bmp"))) System.IO.File.Delete(path + "Формула3.bmp");
            if ((System.IO.File.Exists(path + "Формула4.bmp"))) System.IO.File.Delete(path + "Формула4.bmp");
            if ((System.IO.File.Exists(path + "Формула5.bmp"))) System.IO.File.Delete(path + "Формула5.bmp");
            vv1.Save(path + "Формула1.bmp");
            vv2.Save(path + "Формула2.bmp");
            vv3.Save(path + "Формула3.bmp");
            vv4.Save(path + "Формула4.bmp");
            vv5.Save(path + "Формула5.bmp");
        }

        /// <summary>
        /// Int32.MinValue stands for "no value" and prints as "-".
        /// </summary>
        string RTI(int _st)
        {
            if (_st == Int32.MinValue) return "-"; else return _st.ToString();
        }
        /// <summary>
        /// double.MinValue stands for "no value". Other values get one decimal, formatted with the
        /// current culture.
        /// </summary>
        string RTD(double _st)
        {
            if (_st == double.MinValue) return "-"; else return _st.ToString("0.0");
        }
        string RT(string _st)
        {
            // Null, empty, a single space or a lone "\r" become "-". Other whitespace such as two
            // spaces passes through.
            return _st != " " & _st != null & _st != String.Empty & _st != "\r" ? _st : "-";
        }
        string RTP(string _st)
        {
            // A null input passes the first test and yields the bare label, which the second line
            // then turns into an empty string.
            string ret = (_st != String.Empty) & (_st != "\r") ? ", вид права - " + _st : String.Empty;
            return ret == ", вид права - " ? String.Empty : ret;
        }
        string RTPD(string _st)
        {
            // Null gives ", " on the first line, which the second line turns into an empty string.
            // Empty or "\r" give an empty string directly.
            string ret = (_st != String.Empty) & (_st != "\r") ? ", " + _st : String.Empty;
            return ret == ", "? String.Empty : ret;
        }
        string DT(string _st)
        {
            double top;
            string tos = _st;
            // Parsing uses the invariant culture, so "3.456" becomes "3.46", with the output
            // separator taken from the current culture. "3,456" does not parse and is returned as
            // given.
            if (double.TryParse(_st, NumberStyles.Float, CultureInfo.InvariantCulture, out top))
            {
                tos = top.ToString("0.00");
            }
            return _st != String.Empty & _st != "\r" ? tos : "-";
        }
        string DTN(string _st)
        {
            double top;
            string tos = _st;
            if (double.TryParse(_st, NumberStyles.Float, CultureInfo.InvariantCulture, out top))
            {
                // A zero in any form prints "-": "0.000" through the parse and "0,00" through the
                // final check, even when parsing fails. Negative values still print.
                if (top != 0)
                    tos = top.ToString("0.00");
                else
                    tos = "-";
            }
            return _st != String.Empty & _st != "\r" & _st != "0" & _st != "0.00" & _st != "0,00" ? tos : "-";
        }
        string DTND(double _st)
        {
            // Zero, negative numbers and NaN all print "-", since NaN > 0 is false.
            if (_st > 0)
            {
                return _st.ToString("0.00");
            }
            else return "-";
        }
        string DTS(string _st)
        {
            double top;
            string tos = _st;
            if (double.TryParse(_st, NumberStyles.Float, CultureInfo.InvariantCulture, out top))
            {
                // Trailing zeros are dropped: "2.50" gives "2.5" and "3" gives "3". Text that does
                // not parse is returned unchanged.
                tos = top.ToString("0.##");
            }
            return _st != String.Empty & _st != "\r" ? tos : "-";
        }
        public string ES(string _text, string _empty)
        {
            string _text_s = _text;
            //при невозможности отобразить картинкой
            if (_text_s == String.Empty | _text_s == " -   -")
                _text_s = _empty;
            return _text_s;
        }
        public bool GetMenuType()
        {
            //0 - большое,1 - малое
            return kiParamItem.param_SmallTitle == "true";
        }
        //совместный обозначения типа замера(точки на схеме) и ссылки
        //для КАДАСТР 11
        public void GetTypePointMeasure11(geomMeasurePointType type,UslOboz UO, string Text, out int ptype, out Color pcolor, out string name, out UslObozType typeuo)
        {
            //возвращает type здесь для дальнейшей работы через формы, а не библиотеки
            int _type;
            ptype = 0;
            pcolor = Color.Black;
            name = Text;
            typeuo = UslObozType.uoPointNone;

            // Every branch sets pcolor, so the initial black is never returned. An unknown type
            // gives index -1, which hits the default case and leaves ptype 0 and no legend type.
            if (type == geomMeasurePointType.ptOMS)
            {
                _type = GetIndexFromParam(SetupParams.GetValue("okscbPT_OMS", true), 2);
                pcolor = GetColorFromParam(SetupParams.GetValue("okspPT_OMS", true), Color.Blue);
            }
            else if (type == geomMeasurePointType.ptMZ)
            {
                _type = GetIndexFromParam(SetupParams.GetValue("okscbPT_MZ", true), 1);
                pcolor = GetColorFromParam(SetupParams.GetValue("okspPT_MZ", true), Color.Blue);
            }
            else if (type == geomMeasurePointType.ptGPS)
            {
                _type = GetIndexFromParam(SetupParams.GetValue("okscbPT_GPS", true), 0);
                pcolor = GetColorFromParam(SetupParams.GetValue("okspPT_GPS", true), Color.Blue);
            }
            else if (type == geomMeasurePointType.ptPSO)
            {
                _type = GetIndexFromParam(SetupParams.GetValue("okscbPT_PSO", true), 3);
                pcolor = GetColorFromParam(SetupParams.GetValue("okspPT_PSO", true), Color.Blue);
            }
            else if (type == geomMeasurePointType.ptTS)
            {
                _type = GetIndexFromParam(SetupParams.GetValue("okscbPT_TS", true), 4);
                pcolor = GetColorFromParam(SetupParams.GetValue("okspPT_TS", true), Color.Blue);
            }
            else
            {
                _type = -1;
                pcolor = Color.Blue;
            }

            // Stored indexes are compared with MsrPointType values, so the settings must hold
            // those enum numbers. An index with no case leaves ptype 0.
            switch (_type)
            {
                case (int)MsrPointType.mpGPS:
                    {
                        ptype = 12;
                        typeuo = UslObozType.uoPointGPS;
                        break;
                    }
                case (int)MsrPointType.mpMZ:
                    {
                        ptype = 11;
                        typeuo = UslObozType.uoPointMZ;
                        break;
                    }
                case (int)MsrPointType.mpOMS:
                    {
                        ptype = 4;
                        typeuo = UslObozType.uoPointOMS;
                        break;
                    }
                case (int)MsrPointType.mpPSO:
                    {
                        ptype = 13;
                        typeuo = UslObozType.uoPointPunktSO;
                        break;
                    }
                case (int)MsrPointType.mpTACHEO:
                    {
                        ptype = 14;
                        typeuo = UslObozType.uoPointTS;
                        break;
                    }
                case (int)MsrPointType.mpUNKNOW:
                    {
                        ptype = 2;
                        typeuo = UslObozType.uoPointNone;
                        break;
                    }
                default:
                    {
                        break;
                    }
            }

        }

        public void GetTypePointMeasure(geomMeasurePointType type, UslOboz UO, string Text, out int ptype, out Color pcolor, out string name, out UslObozType typeuo)
        {
            //возвращает type здесь для дальнейшей работы через формы, а не библиотеки
            int _type;
            ptype = 0;
            pcolor = Color.Black;
            name = Text;
            typeuo = UslObozType.uoPointNone;

            if (type == geomMeasurePointType.ptOMS)
            {
                _type = GetIndexFromParam(SetupParams.GetValue("okscbPT_OMS", true), 2);
                pcolor = GetColorFromParam(SetupParams.GetValue("okspPT_OMS", true), Color.Blue);
            }
            else if (type == geomMeasurePointType.ptMZ)
            {
                _type = GetIndexFromParam(SetupParams.GetValue("okscbPT_MZ", true), 3);
                pcolor = GetColorFromParam(SetupParams.GetValue("okspPT_MZ", true), Color.Blue);
            }
            else if (type == geomMeasurePointType.ptGPS)
            {
                _type = GetIndexFromParam(SetupParams.GetValue("okscbPT_GPS", true), 0);
                pcolor = GetColorFromParam(SetupParams.GetValue("okspPT_GPS", true), Color.Blue);
            }
            else if (type == geomMeasurePointType.ptPSO)
            {
                _type = GetIndexFromParam(SetupParams.GetValue("okscbPT_PSO", true), 4);
                pcolor = GetColorFromParam(SetupParams.GetValue("okspPT_PSO", true), Color.Blue);
            }
            else if (type == geomMeasurePointType.ptTS)
            {
                _type = GetIndexFromParam(SetupParams.GetValue("okscbPT_TS", true), 1);
                pcolor = GetColorFromParam(SetupParams.GetValue("okspPT_TS", true), Color.Blue);
            }
            else
            {
                _type = -1;
                pcolor = Color.Blue;
            }

            // The stored index picks the symbol, so the same setting draws differently here than
            // in GetTypePointMeasure11.
            switch (_type)
            {
                case (int)MsrPointType.mpGPS:
                    {
                        ptype = 12;
                        typeuo = UslObozType.uoPointGPS;
                        break;
                    }
                // In this variant the index for mpMZ gives symbol 14 with the TS legend, and mpPSO
                // and mpTACHEO are shifted as well; GetTypePointMeasure11 maps each index to its
                // own named symbol. The defaults above follow this order (MZ 3, PSO 4, TS 1).
                case (int)MsrPointType.mpMZ:
                    {
                        ptype = 14;
                        typeuo = UslObozType.uoPointTS;
                        break;
                    }
                case (int)MsrPointType.mpOMS:
                    {
                        ptype = 4;
                        typeuo = UslObozType.uoPointOMS;
                        break;
                    }
                
                case (int)MsrPointType.mpPSO:
                    {
                        ptype = 11;
                        typeuo = UslObozType.uoPointMZ;
                        break;
                    }
                
                case (int)MsrPointType.mpTACHEO:
                    {
                        ptype = 13;
                        typeuo = UslObozType.uoPointPunktSO;
                        break;
                    }
                case (int)MsrPointType.mpUNKNOW:
                    {
                        ptype = 2;
                        typeuo = UslObozType.uoPointNone;
                        break;
                    }
                default:
                    {
                        break;
                    }
            }

        }

        #endregion
    }
}
