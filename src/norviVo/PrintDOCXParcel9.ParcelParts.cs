/*
 * Collects the parts of land parcels, with their boundary points and areas, into NewZuData_NMP
 * blocks and renders them into a DocX document or an HTML template. DOCX_PrintNewCZuDataMP walks
 * every selected parcel and fills up to three blocks per parcel: point rows, rows with two
 * coordinate pairs, and area rows. It then passes the whole list to DOCX_NewCZuData_NMP.
 * DOCX_PrintNewCZuDataMPEZP handles only the first selected parcel, keeps points and areas in one
 * block, and can hand that block to HTML_NewCZuData_NMP instead. Rows are string arrays whose
 * coordinate order follows _mp.XY, and tables that would stay empty get a row of "-" so the output
 * always has them.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime;
using System.Xml.Serialization;
using System.Windows.Forms;


using kiCommonType;
using aldeLia;
using alvaVel;
using Novacode;


namespace norviVo
{
    /// <summary>
    /// класс для формирования сведений об образуемых частях земельных участков по формату НМП
    /// </summary>
    public partial class PrintDOCXParcel9
    {
        /// <summary>
        /// Builds one NewZuData_NMP per selected parcel, then renders the whole list in a single
        /// DOCX_NewCZuData_NMP call.
        /// </summary>
        public T DOCX_PrintNewCZuDataMP<T>(DocX document, ALLObjectInfoItem[] arrObjSel, CheckedListBox _cb, ZUSostavMP _mp, string FistPageNum, Boolean markbeg, Boolean markend)
        {
            // Holds the data kept per parcel; a parcel is kept only when its third part list is
            // not empty (see the check at the end of the loop).
            List<NewZuData_NMP> _lstZUData = new List<NewZuData_NMP>();

            foreach (ALLObjectInfoItem _parcel in arrObjSel)
            {
                // mark is reset for each part and records whether that part wrote at least one
                // point row; a part with no points is left out of its block.
                Boolean mark = false;

                NewZuData_NMP _zudata = new NewZuData_NMP();
                List<ALLObjPartInfoItem> _lstALLPartENP = new List<ALLObjPartInfoItem>();
                List<ALLObjPartInfoItem> _lstUALLPartENP = new List<ALLObjPartInfoItem>();
                List<ALLObjPartInfoItem> _lstAALLPartENP = new List<ALLObjPartInfoItem>();
                // Each of the three lists, drawn from GetPart with a different flag set, feeds its
                // own table: one coordinate pair, two coordinate pairs, and areas.
                _lstALLPartENP.AddRange(GetPart(_parcel, true, false, false));
                _lstUALLPartENP.AddRange(GetPart(_parcel, false, true, false));
                _lstAALLPartENP.AddRange(GetPart(_parcel, true, true, true));

                // All three blocks carry the parcel's vellenixl number as KN; the second and third
                // start with empty zone and coordinate system values.
                ZU_NMP _zu = new ZU_NMP();
                ZU_NMP _uzu = new ZU_NMP();
                ZU_NMP _azu = new ZU_NMP();

                _zu.KN = _parcel.zuVellenixlNumber;
                _uzu.KN = _parcel.zuVellenixlNumber;
                _azu.KN = _parcel.zuVellenixlNumber;
                _uzu.KN_ZON = string.Empty;
                _uzu.KN_SK = string.Empty;
                _azu.KN_ZON = string.Empty;
                _azu.KN_SK = string.Empty;
                // mark1 tells whether any part in the current list wrote a point; only then is the
                // block added, otherwise the placeholder further down takes its place.
                Boolean mark1 = false;
                if (_lstALLPartENP.Count > 0)
                {
                    foreach (ALLObjPartInfoItem _partENP in _lstALLPartENP)
                    {
                        mark = false;
                        CZU_NMP _czu = new CZU_NMP();
                        // The part designation is the parcel number, a slash and the part's record
                        // number; parcel N with record 3 gives "N/3".
                        _czu.KN = _parcel.zuVellenixlNumber + "/" + _partENP.partNumberRecord;
                        _czu.KN_SK = "";
                        _czu.KN_ZON = "";

                        // mas keeps the first point row of the current ring so it can be written
                        // again when the ring closes; markMas starts true, so it is filled before
                        // any use.
                        string[] mas = new string[6];
                        Boolean markMas = true;
                        // A part with no contours writes nothing, so mark stays false and the part
                        // is skipped.
                        geomContourItem[] _contours = geomContourItem.GetContourList(
                                         _partENP.Id,
                                         geomContourTypeObject.Part,
                                         _partENP.partNumberRecord);
                        foreach (geomContourItem _c in _contours)
                        {
                            // Zone and coordinate system are overwritten for each contour, so the
                            // part ends up with the values of its last contour.
                            _czu.KN_SK = _c.cnSystemCoordinat;
                            _czu.KN_ZON = _c.cnNumZone;
                            // With two or more contours, each contour is headed by a row holding
                            // its view number and "$" in the second cell; HTML_NewCZuData_NMP
                            // prints such a row as a full-width caption. A single-contour part
                            // gets no header row.
                            if (_contours.Length > 1) _czu.GrPartList6.AddRow(new string[] { _c.cnNumberViewParcel, "$", "", "","","" });
                            foreach (geomPointItem p in _c.Points)
                            {
                                // The first point at the start, or after a Break, is saved in mas.
                                // Trace: points A, B, C(Break), D, E(Break) give rows A, B, C, A,
                                // D, E, D, so each ring ends with its starting point again.
                                if (markMas == true)
                                {
                                    // With _mp.XY false the cells are number, X, Y; with true, X
                                    // and Y swap. Every row has six cells: number, two
                                    // coordinates, method text, formula and partkind.
                                    if (_mp.XY == false) { mas = new string[] { GetNumIsx(p.pntNumView, p.pntUtPointId, _project.File.Id), p.pntX.ToString("0.00"), p.pntY.ToString("0.00"), RT(p.pntMethodText), RT(p.pntFormula), partkind }; }
                                    else { mas = new string[] { GetNumIsx(p.pntNumView, p.pntUtPointId, _project.File.Id), p.pntY.ToString("0.00"), p.pntX.ToString("0.00"), RT(p.pntMethodText), RT(p.pntFormula), partkind }; }
                                    markMas = false;
                                }
                                if (_mp.XY == false)
                                {
                                    _czu.GrPartList6.AddRow(new string[] { GetNumIsx(p.pntNumView, p.pntUtPointId, _project.File.Id), p.pntX.ToString("0.00"), p.pntY.ToString("0.00"), RT(p.pntMethodText), RT(p.pntFormula), partkind });
                                }
                                else
                                {
                                    _czu.GrPartList6.AddRow(new string[] { GetNumIsx(p.pntNumView, p.pntUtPointId, _project.File.Id), p.pntY.ToString("0.00"), p.pntX.ToString("0.00"), RT(p.pntMethodText), RT(p.pntFormula), partkind }); 
                                }
                                mark = true;
                                mark1 = true;
                                // A Break point closes its ring: the saved first row is appended
                                // and markMas is set, so the next point starts a new ring. The
                                // bitmask test ignores any other flags on the point.
                                if ((p.pntStatus & geomPointStatus.Break) == geomPointStatus.Break) { _czu.GrPartList6.AddRow(mas); markMas = true; }
                            }
                        }

                        // Only a part that wrote at least one point joins the block.
                        if (mark) _zu.lstCZU.Add(_czu);
                    }
                    if (mark1) _zudata.lstZU.Add(_zu);
                }
                // mark1 must be cleared here, or a point from the first list would make the second
                // block count as filled.
                mark1 = false;
                if (_lstUALLPartENP.Count > 0)
                {
                    foreach (ALLObjPartInfoItem _partUENP in _lstUALLPartENP)
                    {
                        mark = false;
                        CZU_NMP _uczu = new CZU_NMP();
                        _uczu.KN = _parcel.zuVellenixlNumber + "/" + _partUENP.partNumberRecord;
                        _uczu.KN_SK = "";
                        _uczu.KN_ZON = "";

                        // uMas plays the same role as mas, but for the eight-cell rows of
                        // PointListU8.
                        string[] uMas = new string[8];
                        Boolean uMasMark = true;


                        geomContourItem[] _uContours = geomContourItem.GetContourList(
                                         _partUENP.Id,
                                         geomContourTypeObject.Part,
                                         _partUENP.partNumberRecord);

                        foreach (geomContourItem _uC in _uContours)
                        {
                            _uczu.KN_SK = _uC.cnSystemCoordinat;
                            _uczu.KN_ZON = _uC.cnNumZone;
                            // The contour header row is eight cells wide here, to match
                            // PointListU8.
                            if (_uContours.Length > 1) _uczu.PointListU8.AddRow(new string[] { _uC.cnNumberViewParcel, "$", "", "", "", "", "", "" });
                            foreach (geomPointItem _up in _uC.Points)
                            {
                                string l1, b1, x, y;
                                l1 = string.Empty;
                                b1 = string.Empty;
                                x = string.Empty;
                                y = string.Empty;

                                // Each row carries two coordinate pairs, l1/b1 and x/y. When the
                                // point has a linked id above zero, l1/b1 come from the point
                                // fetched by GetPoint and x/y from the point itself.
                                if (_up.pntUtPointId > 0)
                                {
                                    geomPointEasy _ep = geomPointItem.GetPoint(_up.pntUtPointId, true);
                                    x = _up.pntX.ToString("0.00");
                                    y = _up.pntY.ToString("0.00");
                                    l1 = _ep.X.ToString("0.00");
                                    b1 = _ep.Y.ToString("0.00");
                                }
                                else
                                {
                                    // Without a linked point, a point flagged For2LB repeats its
                                    // own coordinates in both pairs; any other point gets "-" in
                                    // l1 and b1.
                                    if ((_up.pntStatus & geomPointStatus.For2LB) == geomPointStatus.For2LB)
                                    {
                                        x = _up.pntX.ToString("0.00");
                                        y = _up.pntY.ToString("0.00");
                                        l1 = _up.pntX.ToString("0.00");
                                        b1 = _up.pntY.ToString("0.00");
                                    }
                                    else
                                    {
                                        l1 = "-"; b1 = "-";
                                        x = _up.pntX.ToString("0.00");
                                        y = _up.pntY.ToString("0.00");
                                    }
                                }

                                if (uMasMark == true)
                                {
                                    // With _mp.XY true, both pairs swap their order. For example,
                                    // l1=10.00, b1=20.00, x=11.00, y=21.00 give the cells 20.00,
                                    // 10.00, 21.00, 11.00 after the number.
                                    if (_mp.XY == false) { uMas = new string[] { GetNumIsx(_up.pntNumView, _up.pntUtPointId, _project.File.Id), l1, b1, x, y, RT(_up.pntMethodText), RT(_up.pntFormula), partkind }; }
                                    else { uMas = new string[] { GetNumIsx(_up.pntNumView, _up.pntUtPointId, _project.File.Id), b1, l1, y, x, RT(_up.pntMethodText), RT(_up.pntFormula), partkind }; }
                                    uMasMark = false;
                                }
                                if (_mp.XY == false) { _uczu.PointListU8.AddRow(new string[] { GetNumIsx(_up.pntNumView, _up.pntUtPointId, _project.File.Id), l1, b1, x, y, RT(_up.pntMethodText), RT(_up.pntFormula), partkind }); }
                                else { _uczu.PointListU8.AddRow(new string[] { GetNumIsx(_up.pntNumView, _up.pntUtPointId, _project.File.Id), b1, l1, y, x, RT(_up.pntMethodText), RT(_up.pntFormula), partkind }); }
                                mark = true;
                                mark1 = true;

                                // Rings close the same way as in the first table: on a Break point
                                // the ring's first row is appended, and the next point starts a
                                // new ring.
                                if ((_up.pntStatus & geomPointStatus.Break) == geomPointStatus.Break)
                                {
                                    _uczu.PointListU8.AddRow(uMas);
                                    uMasMark = true;
                                }
                            }
                        }
                        if (mark) _uzu.lstCZU.Add(_uczu);
                    }
                    // The second block joins the parcel's data only when some part here wrote a
                    // point.
                    if (mark1) _zudata.lstUZU.Add(_uzu);
                }
                mark = false;
                // k is the row ordinal in the area table, counted from 1 across all parts of this
                // parcel.
                Int32 k = 0;
                foreach (ALLObjPartInfoItem _partENP in _lstAALLPartENP)
                {
                    k++;
                    string s1, s2;
                    geomContourItem[] _contours = geomContourItem.GetContourList(
                       _partENP.Id,
                       geomContourTypeObject.Part,
                       _partENP.partNumberRecord);
                    // By default the area goes to the third cell and the inaccuracy to the fourth.
                    s1 = DTS(_partENP.dopSquareStr);
                    s2 = DTS(_partENP.dopInaccuracyStr);
                    // For a multi-contour part both values move into the fourth cell: first the
                    // total as area±inaccuracy, then a blank line, then one line per contour as
                    // (record)area±inaccuracy. The third cell becomes "-". Two contours give four
                    // lines, the second of them empty.
                    if (_contours.Length > 1)
                    {
                        s2 = s1 + "±" + s2;
                        s2 = s2 + System.Environment.NewLine;
                        foreach (geomContourItem _c in _contours)
                        {
                            s2 = s2 + System.Environment.NewLine + "(" + _c.cnNumberRecord + ")" + RT(DTS(_c.cnArea.ToString("0.00"))) + "±" + DTS(NI(_c.cnInaccuracy.ToString("0.00")));
                        }
                        s1 = "-";
                    }
                    // Row cells are the ordinal, the parcel/record designation, the area, the
                    // inaccuracy text and the characteristic from GetCharCZU.
                    _azu.PartZuList.AddRow(new string[] { k.ToString(), RT(_parcel.zuVellenixlNumber + "/" + _partENP.partNumberRecord), s1, s2, RT(GetCharCZU(_partENP)) });
                    mark = true;
                }
                // The area block joins only when at least one part produced a row.
                if (mark) _zudata.lstAZU.Add(_azu);


                // An empty block gets one placeholder filled with "-", so the document still shows
                // the table; the two checks below do the same for the other blocks.
                if (_zudata.lstZU.Count == 0)
                {
                    ZU_NMP _ezu = new ZU_NMP();
                    _ezu.KN = "-";
                    _ezu.KN_ZON = "-";
                    _ezu.KN_SK = "-";
                    CZU_NMP _eczu = new CZU_NMP();
                    _eczu.KN = "-";
                    _eczu.KN_SK = "-";
                    _eczu.KN_ZON = "-";
                    _eczu.GrPartList6.AddRow(new string[] { "-", "-", "-", "-", "-", "-" });
                    _ezu.lstCZU.Add(_eczu);
                    _zudata.lstZU.Add(_ezu);
                }

                if (_zudata.lstUZU.Count == 0)
                {
                    ZU_NMP _euzu = new ZU_NMP();
                    _euzu.KN = "-";
                    _euzu.KN_ZON = "-";
                    _euzu.KN_SK = "-";
                    CZU_NMP _euczu = new CZU_NMP();
                    _euczu.KN = "-";
                    _euczu.KN_SK = "-";
                    _euczu.KN_ZON = "-";
                    _euczu.PointListU8.AddRow(new string[] { "-", "-", "-", "-", "-", "-", "-", "-" });
                    _euzu.lstCZU.Add(_euczu);
                    _zudata.lstUZU.Add(_euzu);
                }

                // The area placeholder row has five cells, to match the PartZuList rows built
                // above.
                if (_zudata.lstAZU.Count == 0)
                {
                    ZU_NMP _eazu = new ZU_NMP();
                    _eazu.KN = "-";
                    _eazu.KN_ZON = "-";
                    _eazu.PartZuList.AddRow(new string[] { "-", "-", "-", "-","-" });
                    _zudata.lstAZU.Add(_eazu);
                }

                // Every parcel gets the same page text, FistPageNum.
                _zudata.N_Page = FistPageNum.ToString();
                // A parcel without parts in the third list is dropped entirely, even when its
                // first two blocks hold point rows.
                if (_lstAALLPartENP.Count > 0) _lstZUData.Add(_zudata);
            }

            // When no parcel was kept, one all-placeholder data set is added, so
            // DOCX_NewCZuData_NMP still receives one entry. The three checks below always pass
            // because the data set is new.
            if (_lstZUData.Count == 0)
            {
                NewZuData_NMP _zudata = new NewZuData_NMP();
                ZU_NMP _zu = new ZU_NMP();
                ZU_NMP _uzu = new ZU_NMP();
                ZU_NMP _azu = new ZU_NMP();

                _zu.KN = string.Empty;
                _uzu.KN = string.Empty;
                _azu.KN = string.Empty;
                _uzu.KN_ZON = string.Empty;
                _uzu.KN_SK = string.Empty;
                _azu.KN_ZON = string.Empty;
                _azu.KN_SK = string.Empty;

                if (_zudata.lstZU.Count == 0)
                {
                    ZU_NMP _ezu = new ZU_NMP();
                    _ezu.KN = "-";
                    _ezu.KN_ZON = "-";
                    _ezu.KN_SK = "-";
                    CZU_NMP _eczu = new CZU_NMP();
                    _eczu.KN = "-";
                    _eczu.KN_SK = "-";
                    _eczu.KN_ZON = "-";
                    _eczu.GrPartList6.AddRow(new string[] { "-", "-", "-", "-", "-", "-" });
                    _ezu.lstCZU.Add(_eczu);
                    _zudata.lstZU.Add(_ezu);
                }

                if (_zudata.lstUZU.Count == 0)
                {
                    ZU_NMP _euzu = new ZU_NMP();
                    _euzu.KN = "-";
                    _euzu.KN_ZON = "-";
                    _euzu.KN_SK = "-";
                    CZU_NMP _euczu = new CZU_NMP();
                    _euczu.KN = "-";
                    _euczu.KN_SK = "-";
                    _euczu.KN_ZON = "-";
                    _euczu.PointListU8.AddRow(new string[] { "-", "-", "-", "-", "-", "-", "-", "-" });
                    _euzu.lstCZU.Add(_euczu);
                    _zudata.lstUZU.Add(_euzu);
                }

                if (_zudata.lstAZU.Count == 0)
                {
                    ZU_NMP _eazu = new ZU_NMP();
                    _eazu.KN = "-";
                    _eazu.KN_ZON = "-";
                    _eazu.PartZuList.AddRow(new string[] { "-", "-", "-", "-", "-" });
                    _zudata.lstAZU.Add(_eazu);
                }

                _lstZUData.Add(_zudata);
            }
            // The whole list is rendered in one call, with markbeg and markend passed through
            // unchanged.
            DOCX_NewCZuData_NMP(document, _lstZUData,markbeg,markend);

            // The boxed true is cast to T, which works only for a T such as bool or object; any
            // other T throws InvalidCastException.
            return (T)(Object)true;
        }

        /// <summary>
        /// Builds a single block for the first selected parcel, with points and area rows in the
        /// same ZU_NMP. It renders that block either into the DocX document or into an HTML
        /// template, depending on T.
        /// </summary>
        public T DOCX_PrintNewCZuDataMPEZP<T>(DocX document, ALLObjectInfoItem[] arrObjSel, CheckedListBox _cb, ZUSostavMP _mp, string FistPageNum, Boolean markbeg, Boolean markend)
        {
            NewZuData_NMP _zudata = new NewZuData_NMP();
            Boolean mark = false;
            // Only the first element is read, so arrObjSel must hold at least one parcel; an empty
            // array throws IndexOutOfRangeException.
            ALLObjectInfoItem _parcel = arrObjSel[0];
            // Every part of the parcel is taken here, not the filtered sets GetPart returns in the
            // method above.
            ALLObjPartInfoItem[] _partENPList = _parcel.GetPartList();


            ZU_NMP _zu = new ZU_NMP();

            _zu.KN = _parcel.zuVellenixlNumber;

            mark = false;
            // A parcel with no parts gets a single placeholder part of "-" values instead.
            if (_partENPList.Length != 0)
            {
                foreach (ALLObjPartInfoItem _partENP in _partENPList)
                {
                    mark = false;
                    CZU_NMP _czu = new CZU_NMP();
                    // Here a part is labelled by its record number alone, without the parcel's
                    // vellenixl number in front.
                    _czu.KN = _partENP.partNumberRecord;

                    string[] mas = new string[6];
                    Boolean markMas = true;
                    // Points come as one flat list per part, without contours, so this table has
                    // no "$" header rows; rings are still closed at Break points as above.
                    geomPointItem[] points = geomPointItem.GetObjectPartPoints(_partENP.Id, true);

                    foreach (geomPointItem p in points)
                    {
                        if (markMas == true)
                        {
                            if (_mp.XY == false) { mas = new string[] { GetNumIsx(p.pntNumView, p.pntUtPointId, _project.File.Id), p.pntX.ToString("0.00"), p.pntY.ToString("0.00"), RT(p.pntMethodText), RT(p.pntFormula), partkind }; }
                            else { mas = new string[] { GetNumIsx(p.pntNumView, p.pntUtPointId, _project.File.Id), p.pntY.ToString("0.00"), p.pntX.ToString("0.00"), RT(p.pntMethodText), RT(p.pntFormula), partkind }; }
                            markMas = false;
                        }
                        if (_mp.XY == false) { _czu.GrPartList6.AddRow(new string[] { GetNumIsx(p.pntNumView, p.pntUtPointId, _project.File.Id), p.pntX.ToString("0.00"), p.pntY.ToString("0.00"), RT(p.pntMethodText), RT(p.pntFormula), partkind }); }
                        else { _czu.GrPartList6.AddRow(new string[] { GetNumIsx(p.pntNumView, p.pntUtPointId, _project.File.Id), p.pntY.ToString("0.00"), p.pntX.ToString("0.00"), RT(p.pntMethodText), RT(p.pntFormula), partkind }); }
                        mark = true;

                        if ((p.pntStatus & geomPointStatus.Break) == geomPointStatus.Break) { _czu.GrPartList6.AddRow(mas); markMas = true; }
                    }
                    // Unlike the first method, a part with no points stays in the block, with a
                    // single "-" row.
                    if (mark == false) _czu.GrPartList6.AddRow(new string[] { "-", "-", "-", "-", "-", "-" });
                    _zu.lstCZU.Add(_czu);
                }
            }
            else
            {
                CZU_NMP _czu = new CZU_NMP();
                _czu.KN = "-";
                _czu.KN_SK = "-";
                _czu.KN_ZON = "-";
                _czu.GrPartList6.AddRow(new string[] { "-", "-", "-", "-", "-", "-" });
                _zu.lstCZU.Add(_czu);
            }

            mark = false;
            Int32 k = 0;
            // Area rows are built as in DOCX_PrintNewCZuDataMP. The designation is the record
            // number alone, and the rows go into the same block as the points.
            foreach (ALLObjPartInfoItem _partENP in _partENPList)
            {
                k++;
                string s1, s2;
                geomContourItem[] _contours = geomContourItem.GetContourList(
                   _partENP.Id,
                   geomContourTypeObject.Part,
                   _partENP.partNumberRecord);
                s1 = DTS(_partENP.dopSquareStr);
                s2 = DTS(_partENP.dopInaccuracyStr);
                if (_contours.Length > 1)
                {
                    s2 = s1 + "±" + s2;
                    s2 = s2 + System.Environment.NewLine;
                    foreach (geomContourItem _c in _contours)
                    {
                        s2 = s2 + System.Environment.NewLine + "(" + _c.cnNumberRecord + ")" + RT(DTS(_c.cnArea.ToString("0.00"))) + "±" + DTS(NI(_c.cnInaccuracy.ToString("0.00")));
                    }
                    s1 = "-";
                }
                _zu.PartZuList.AddRow(new string[] { k.ToString(), RT(_partENP.partNumberRecord), s1, s2, RT(GetCharCZU(_partENP)) });
                mark = true;
            }
            // With no parts, the area table gets one "-" row.
            if (mark == false) _zu.PartZuList.AddRow(new string[] { "-", "-", "-", "-", "-" });
            _zudata.lstZU.Add(_zu);
            _zudata.N_Page = FistPageNum.ToString();
            // The output is chosen by the simple name of T. A type named HTMLFile gets the filled
            // template; any other T writes to the DocX document and receives the boxed true, which
            // must cast to T.
            if (typeof(T).Name == "HTMLFile")
            {
                // The template path is built from _basepath; if the file is missing,
                // HTML_NewCZuData_NMP returns null after showing a message box.
                return (T)(Object)HTML_NewCZuData_NMP(_basepath + @"\HTML\9.Сведения об образуемых частях.html", _zudata);
            }
            else
            {
                // This call passes a single NewZuData_NMP instead of the list used by the first
                // method.
                DOCX_NewCZuData_NMP(document, _zudata, markbeg, markend);
                return (T)(Object)true;
            }

        }

        /// <summary>
        /// Fills an HTML template with the part tables: [KN], [1] for the point table, [2] for the
        /// area table and [Лист] for the page. Only lstZU is read, so lstUZU and lstAZU are not
        /// rendered here.
        /// </summary>
        public HTMLFile HTML_NewCZuData_NMP(String aFileName, NewZuData_NMP aNewZuData) 
        {
            // A missing template is reported in a modal message box and null is returned, so
            // callers must expect null.
            if (!File.Exists(aFileName))
            {
                MessageBox.Show("Файл " + aFileName + " не существует.", "Проверка", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                return null;
            }


            HTMLFile TextHTMLFile = new HTMLFile();


            //Creat new document
            TextHTMLFile.New();
            // The template is loaded before any bookmark is replaced.
            TextHTMLFile.OpenHTML(aFileName);

            // With null data, the loaded template is returned with its bookmarks still in place.
            if (aNewZuData != null)
            {
                // [KN] takes the vellenixl number of the first block only, so lstZU must hold at
                // least one entry.
                TextHTMLFile.ReplaceBookMark("[KN]", aNewZuData.lstZU[0].KN);
                int i;
                Int32 n;
                String Replacer = String.Empty;

                // n is the number of blocks; the loops below count from 1 and index with i - 1 and
                // j - 1.
                n = aNewZuData.lstZU.Count;
                Replacer = String.Empty;

                // Section 1 opens with one caption row spanning all seven columns.
                Replacer += "<tr>";
                Replacer += " <td colspan=\"7\" style='border-top:solid windowtext 1pt;border-left:solid windowtext 1pt;border-bottom:none;border-right:";
                Replacer += "solid windowtext 1pt; text-align: center;'>";
                Replacer += "<b>1. Сведения о местоположении границ образуемой части земельного участка</b>";
                Replacer += "</td>";
                Replacer += "</tr>";
                for (i = 1; i <= n; i++)
                {
                    for (int j = 1; j <= aNewZuData.lstZU[i - 1].lstCZU.Count; j++) 
                    {
                        // Each part gets a caption row with its designation, then a two-row column
                        // header, then a row numbering the columns 1 to 5.
                        Replacer += "<tr>";
                        Replacer += "<td colspan=\"7\" style='border-top:solid windowtext 1pt;border-left:solid windowtext 1pt;border-bottom:none;border-right:";
                        Replacer += "solid windowtext 1pt; text-align: center;'>";
                        Replacer += "<b>Обозначение части</b>  <u>"+aNewZuData.lstZU[i - 1].lstCZU[j - 1].KN+"</u>";
                        Replacer += "</td>";
                        Replacer += "</tr>";
                        // Column spans add up to seven in every row: 1 + 2 + 2 + 2 here, with the
                        // first cell and the error cell spanning both header rows.
                        Replacer += " <tr>";
                        Replacer += " <td rowspan=\"2\" style='border-top:solid windowtext 1pt;border-left:solid windowtext 1pt;border-bottom:none;border-right:";
                        Replacer += "solid windowtext 1pt; text-align: center'>";
                        Replacer += "<b>Обозначение характерных точек границ</b>";
                        Replacer += "</td>";
                        Replacer += "<td colspan=\"2\" style='border-top:solid windowtext 1pt;border-left:solid windowtext 1pt;border-bottom:none;border-right:";
                        Replacer += "solid windowtext 1pt; text-align: center'>";
                        Replacer += "<b>Координаты, м</b>";
                        Replacer += " </td>";
                        Replacer += " <td colspan=\"2\" rowspan=\"2\" style='border-top:solid windowtext 1pt;border-left:solid windowtext 1pt;border-bottom:none;border-right:";
                        Replacer += "solid windowtext 1pt; text-align: center'>";
                        Replacer += "<b>Средняя квадратическая погрешность положения характерной точки (Mt), м</b>";
                        Replacer += "</td>";
                        Replacer += " <td colspan=\"2\" rowspan=\"1\" style='border-top:solid windowtext 1pt;border-left:solid windowtext 1pt;border-bottom:none;border-right:";
                        Replacer += "solid windowtext 1pt; text-align: center'>";
                        Replacer += "<b>Описание закрепления точки</b>";
                        Replacer += "</td>";
                        Replacer += "</tr>";

                        // The second header row holds X, Y and an empty two-column cell under the
                        // last heading.
                        Replacer += "<tr>";
                        Replacer += "<td style='border-top:solid windowtext 1pt;border-left:solid windowtext 1pt;border-bottom:none;border-right:";
                        Replacer += "solid windowtext 1pt; text-align: center'>";
                        Replacer += "<b>X</b>";
                        Replacer += "</td>";
                        Replacer += " <td style='border-top:solid windowtext 1pt;border-left:solid windowtext 1pt;border-bottom:none;border-right:";
                        Replacer += "solid windowtext 1pt; text-align: center'>";
                        Replacer += "<b>Y</b>";
                        Replacer += "</td>";
                        Replacer += " <td  colspan=\"2\" style='border-top:none;border-left:solid windowtext 1pt;border-bottom:none;border-right:";
                        Replacer += "solid windowtext 1pt; text-align: center'>";
                        Replacer += "<b> </b>";
                        Replacer += "</td>";
                        Replacer += "</tr>";

                        Replacer += "<tr>";
                        Replacer += "<td style='border-top:solid windowtext 1pt;border-left:solid windowtext 1pt;border-bottom:none;border-right:";
                        Replacer += "solid windowtext 1pt; text-align: center'>";
                        Replacer += "<b>1</b>";
                        Replacer += "</td>";
                        Replacer += "<td style='border-top:solid windowtext 1pt;border-left:solid windowtext 1pt;border-bottom:none;border-right:";
                        Replacer += "solid windowtext 1pt; text-align: center'>";
                        Replacer += "<b>2</b>";
                        Replacer += "</td>";
                        Replacer += "<td style='border-top:solid windowtext 1pt;border-left:solid windowtext 1pt;border-bottom:none;border-right:";
                        Replacer += "solid windowtext 1pt; text-align: center'>";
                        Replacer += "<b>3</b>";
                        Replacer += "</td>";
                        Replacer += "<td colspan=\"2\" style='border-top:solid windowtext 1pt;border-left:solid windowtext 1pt;border-bottom:none;border-right:";
                        Replacer += "solid windowtext 1pt; text-align: center'>";
                        Replacer += "<b>4</b>";
                        Replacer += "</td>";
                        Replacer += "<td colspan=\"2\" style='border-top:solid windowtext 1pt;border-left:solid windowtext 1pt;border-bottom:none;border-right:";
                        Replacer += "solid windowtext 1pt; text-align: center'>";
                        Replacer += "<b>5</b>";
                        Replacer += "</td>";
                        Replacer += "</tr>";

                        // Only the first five cells of each row are printed; the sixth cell,
                        // partkind, is not shown in this table.
                        for (int k = 0; k < aNewZuData.lstZU[i - 1].lstCZU[j-1].GrPartList6.Row.Count; k++)
                        {
                            // A row with "$" in the second cell and a non-empty first cell is a
                            // contour header and becomes one seven-column row with its label; any
                            // other row becomes five cells.
                            if (!(aNewZuData.lstZU[i - 1].lstCZU[j - 1].GrPartList6.Row[k].Col[1] == "$" & aNewZuData.lstZU[i - 1].lstCZU[j - 1].GrPartList6.Row[k].Col[0] != string.Empty))
                            {
                                // A "$" row with an empty first cell is printed as a normal row,
                                // with "$" replaced by a non-breaking space. The replacement is
                                // written back into the row, so the data passed in is changed.
                                if (aNewZuData.lstZU[i - 1].lstCZU[j - 1].GrPartList6.Row[k].Col[1] == "$") aNewZuData.lstZU[i - 1].lstCZU[j - 1].GrPartList6.Row[k].Col[1] = "&nbsp;";
                                Replacer += "<tr>";
                                Replacer += "<td style='border-top:solid windowtext 1pt;border-left:solid windowtext 1pt;border-bottom:none;border-right:";
                                Replacer += "solid windowtext 1pt; text-align: center'>";
                                Replacer += aNewZuData.lstZU[i - 1].lstCZU[j - 1].GrPartList6.Row[k].Col[0];
                                Replacer += "</td>";
                                Replacer += "<td style='border-top:solid windowtext 1pt;border-left:solid windowtext 1pt;border-bottom:none;border-right:";
                                Replacer += "solid windowtext 1pt; text-align: center'>";
                                Replacer += aNewZuData.lstZU[i - 1].lstCZU[j - 1].GrPartList6.Row[k].Col[1];
                                Replacer += "</td>";
                                Replacer += "<td style='border-top:solid windowtext 1pt;border-left:solid windowtext 1pt;border-bottom:none;border-right:";
                                Replacer += "solid windowtext 1pt; text-align: center'>";
                                Replacer += aNewZuData.lstZU[i - 1].lstCZU[j - 1].GrPartList6.Row[k].Col[2];
                                Replacer += "</td>";
                                Replacer += "<td colspan=\"2\" style='border-top:solid windowtext 1pt;border-left:solid windowtext 1pt;border-bottom:none;border-right:";
                                Replacer += "solid windowtext 1pt; text-align: center'>";
                                Replacer += aNewZuData.lstZU[i - 1].lstCZU[j - 1].GrPartList6.Row[k].Col[3];
                                Replacer += "</td>";
                                Replacer += "<td colspan=\"2\" style='border-top:solid windowtext 1pt;border-left:solid windowtext 1pt;border-bottom:none;border-right:";
                                Replacer += "solid windowtext 1pt; text-align: center'>";
                                Replacer += aNewZuData.lstZU[i - 1].lstCZU[j - 1].GrPartList6.Row[k].Col[4];
                                Replacer += "</td>";
                                Replacer += "</tr>";

                            }
                            else 
                            {
                                Replacer += "<tr>";
                                Replacer += "<td colspan=\"7\" style='border-top:solid windowtext 1pt;border-left:solid windowtext 1pt;border-bottom:none;border-right:";
                                Replacer += "solid windowtext 1pt; text-align: center'>";
                                Replacer += aNewZuData.lstZU[i - 1].lstCZU[j - 1].GrPartList6.Row[k].Col[0];
                                Replacer += "</td>";
                                Replacer += "</tr>";
                            }                        
                        }
                    }        
                }
                // The rows for all parts of all blocks replace the single [1] bookmark.
                TextHTMLFile.ReplaceBookMark("[1]", Replacer);
                n = aNewZuData.lstZU.Count;

                Replacer = string.Empty;
                Replacer += "<tr><td colspan=\"7\" style='border-top:solid windowtext 1pt;border-left:solid windowtext 1pt;border-bottom:none;border-right:solid windowtext 1pt; text-align: center;'>";
                Replacer += "<b>2. Общие сведения о частях земельного участка</b>";
                Replacer += "</td></tr>";
                // Each block gets its own header and numbering rows, followed by its area rows.
                for (i = 1; i <= n; i++)
                {
                    Replacer += "<tr><td style='border-top:solid windowtext 1pt;border-left:solid windowtext 1pt;border-bottom:none;border-right:solid windowtext 1pt; text-align: center'>";
                    Replacer += "<b>№п/п</b></td>";
                    Replacer += "<td colspan=\"2\" style='border-top:solid windowtext 1pt;border-left:solid windowtext 1pt;border-bottom:none;border-right:solid windowtext 1pt; text-align: center'>";
                    Replacer += "<b>Обозначение части</b></td>";
                    Replacer += "<td style='border-top:solid windowtext 1pt;border-left:solid windowtext 1pt;border-bottom:none;border-right:solid windowtext 1pt; text-align: center'>";
                    Replacer += "<b>Площадь (Р),м<sup>2</sup></b></td>";
                    Replacer += "<td style='border-top:solid windowtext 1pt;border-left:solid windowtext 1pt;border-bottom:none;border-right:solid windowtext 1pt; text-align: center'>";
                    Replacer += "<b>±<span style='font-size:11.0pt;font-family:Symbol;'>D</span>Р, м<sup>2</sup></b></td>";
                    Replacer += "<td colspan=\"2\" style='border-top:solid windowtext 1pt;border-left:solid windowtext 1pt;border-bottom:none;border-right:solid windowtext 1pt; text-align: center'>";
                    Replacer += "<b>Характеристика части</b></td></tr>";

                    Replacer += "<tr><td style='border-top:solid windowtext 1pt;border-left:solid windowtext 1pt;border-bottom:none;border-right:solid windowtext 1pt; text-align: center'>";
                    Replacer += "<b>1</b></td>";
                    Replacer += "<td colspan=\"2\" style='border-top:solid windowtext 1pt;border-left:solid windowtext 1pt;border-bottom:none;border-right:solid windowtext 1pt; text-align: center'>";
                    Replacer += "<b>2</b></td>";
                    Replacer += "<td style='border-top:solid windowtext 1pt;border-left:solid windowtext 1pt;border-bottom:none;border-right:solid windowtext 1pt; text-align: center'>";
                    Replacer += "<b>3</b></td>";
                    Replacer += "<td style='border-top:solid windowtext 1pt;border-left:solid windowtext 1pt;border-bottom:none;border-right:solid windowtext 1pt; text-align: center'>";
                    Replacer += "<b>4</b></td>";
                    Replacer += "<td colspan=\"2\" style='border-top:solid windowtext 1pt;border-left:solid windowtext 1pt;border-bottom:none;border-right:solid windowtext 1pt; text-align: center'>";
                    Replacer += "<b>5</b></td></tr>";

                    for (int k = 0; k < aNewZuData.lstZU[i - 1].PartZuList.Row.Count; k++)
                    {
                        String bottom = "none";
                        // Only the last row of each block gets a bottom border. With three rows,
                        // only k = 2 gets it.
                        if (k == aNewZuData.lstZU[i - 1].PartZuList.Row.Count - 1) bottom = "solid windowtext 1pt";
                        Replacer += "<tr><td style='border-top:solid windowtext 1pt;border-left:solid windowtext 1pt;border-bottom:" + bottom + ";border-right:solid windowtext 1pt; text-align: center'>";
                        Replacer += aNewZuData.lstZU[i - 1].PartZuList.Row[k].Col[0] + "</td>";
                        Replacer += "<td colspan=\"2\" style='border-top:solid windowtext 1pt;border-left:solid windowtext 1pt;border-bottom:" + bottom + ";border-right:solid windowtext 1pt; text-align: center'>";
                        Replacer += aNewZuData.lstZU[i - 1].PartZuList.Row[k].Col[1] + "</td>";
                        Replacer += "<td style='border-top:solid windowtext 1pt;border-left:solid windowtext 1pt;border-bottom:" + bottom + ";border-right:solid windowtext 1pt; text-align: center'>";
                        Replacer += aNewZuData.lstZU[i - 1].PartZuList.Row[k].Col[2] + "</td>";
                        Replacer += "<td style='border-top:solid windowtext 1pt;border-left:solid windowtext 1pt;border-bottom:" + bottom + ";border-right:solid windowtext 1pt; text-align: center'>";
                        Replacer += aNewZuData.lstZU[i - 1].PartZuList.Row[k].Col[3] + "</td>";
                        Replacer += "<td colspan=\"2\" style='border-top:solid windowtext 1pt;border-left:solid windowtext 1pt;border-bottom:" + bottom + ";border-right:solid windowtext 1pt; text-align: center'>";
                        Replacer += aNewZuData.lstZU[i - 1].PartZuList.Row[k].Col[4] +  "</td></tr>";
                    }
                }
                TextHTMLFile.ReplaceBookMark("[2]", Replacer);

                // The page text goes into [Лист] last, after both tables are in place.
                TextHTMLFile.ReplaceBookMark("[Лист]", aNewZuData.N_Page);
            }
            return TextHTMLFile;
        }
    }
}
