/*
 * Collects the data for the section on formed land plots from the selected objects and renders it
 * either into the given DOCX document or as an HTML file. Both methods fill one NewZuData_NMP. For
 * each plot they build a ZU_NMP with tables of boundary points, boundary segments, parts,
 * reallocations, part areas and adjacent holders. They then set the page number and pass the whole
 * set to DOCX_NewZuData_NMP or HTML_NewZuData_NMP. The first method handles every selected object
 * and its contours; the second reads only the first selected object and, when it is EZP, builds
 * one entry from that object's children. A table that receives no data gets a single row of "-"
 * instead.
 */
using System;
using System.IO;
using System.Windows.Forms;

using Novacode;
using kiCommonType;
using aldeLia;
using garveRo;
using alvaVel;

namespace norviVo
{
    public partial class PrintDOCXParcel7
    {

	/// <summary>
	/// Builds one ZU_NMP for each element of arrObjSel, in order, and then returns either the HTML
	/// renderer's result or true after writing into document. The type argument chooses the output:
	/// a type named HTMLFile selects HTML, and any other selects DOCX. Because the result is cast
	/// through object, a T that cannot hold what the chosen branch returns throws
	/// InvalidCastException. _mp.XY sets the order of the coordinate columns, FistPageNum becomes
	/// the page number, and markbeg and markend go only to the DOCX renderer.
	/// </summary>
	public T DOCX_PrintNewZuDataMP<T>(Novacode.DocX document, ALLObjectInfoItem[] arrObjSel, System.Windows.Forms.CheckedListBox _cb, ZUSostavMP _mp, string FistPageNum, bool markbeg, bool markend)
        {
           
           
            // Accumulates every ZU_NMP built below; nothing is rendered until all selected objects
            // have been processed.
            NewZuData_NMP d = new NewZuData_NMP();

            // pr records whether the current table got any data row. It is reset before each table
            // and decides whether a "-" placeholder row is added afterwards.
            bool pr = false;

            foreach (ALLObjectInfoItem _Obj in arrObjSel)
            {
                // All points and segments of the object across its contours. arr also serves as
                // the lookup set for GetNumSIsx when segment ends and adjacent-holder rows are
                // numbered.
                geomPointItem[] arr = geomPointItem.GetObjectPoints(_Obj.Id, true);

                geomSegmentItem[] arrp = geomSegmentItem.GetObjectSegments(_Obj.Id, true);

                // The object's parts are used twice: for the per-part coordinate tables and for
                // the part-area table further down.
                ALLObjPartInfoItem[] arrpr = _Obj.GetPartList();
               

                ZU_NMP z = new ZU_NMP();
                z.KN_ZON = RT(_Obj.zuNoteZON);

                pr = false;

                int i = 0;
                // o holds the first point of the ring being written so the ring can be closed by
                // repeating it, and fp is true while that first point has yet to be captured.
                string[] o = new string[] { "", "", "", "", "" };
                bool fp = true;

                // The object's ParcelIn contours, keyed by its vellenixl number. The same list
                // drives the points table, the segments table and the per-contour area lines in
                // z.SQ.
                geomContourItem[] contour_list = geomContourItem.GetContourList(_Obj.Id, geomContourTypeObject.ParcelIn, _Obj.zuVellenixlNumber);

                foreach (geomContourItem contour in contour_list)
                {
                    // With more than one contour, each contour starts with a header row holding
                    // its view number and "$" in the second column. A single contour gets no
                    // header row.
                    if (contour_list.Length > 1) z.PointList.AddRow(new string[] { contour.cnNumberViewParcel, "$", "", "", "" });
                    
                    // i counts points within the current contour so that the "$" separator can be
                    // left out after the contour's last point.
                    i = 0;

                    foreach (geomPointItem g in contour.Points)
                    {
                        // The ring's first point is stored in o before its own row is written,
                        // with exactly the same column layout as that row.
                        if (fp)
                        {
                            // если система координат Y|X

                            if (_mp.XY == false)
                            {
                                // pntX goes into the second column and pntY into the third, both
                                // with two decimals; the error goes through DTN and the kind text
                                // through RT.
                                o = new string[] { GetNumIsx(g.pntNumView, g.pntUtPointId, _project.File.Id), g.pntX.ToString("0.00"), g.pntY.ToString("0.00"), DTN(g.pntError.ToString("0.00")), RT(g.pntKindText) };

                            }

                            // если система координат X|Y

                            else
                            {
                                // Same row with the coordinates swapped: pntY comes before pntX.
                                o = new string[] { GetNumIsx(g.pntNumView, g.pntUtPointId, _project.File.Id), g.pntY.ToString("0.00"), g.pntX.ToString("0.00"), DTN(g.pntError.ToString("0.00")), RT(g.pntKindText) };

                            }

                            fp = false;
                        }

                        i++;

                        // если система координат Y|X
                        if (_mp.XY == false)
                        {
                            // Every point gets its own row, including the first point already
                            // stored in o.
                            z.PointList.AddRow(new string[] { GetNumIsx(g.pntNumView, g.pntUtPointId, _project.File.Id), g.pntX.ToString("0.00"), g.pntY.ToString("0.00"), DTN(g.pntError.ToString("0.00")), RT(g.pntKindText) });

                        }

                        // если система координат X|Y

                        else
                        {
                            z.PointList.AddRow(new string[] { GetNumIsx(g.pntNumView, g.pntUtPointId, _project.File.Id), g.pntY.ToString("0.00"), g.pntX.ToString("0.00"), DTN(g.pntError.ToString("0.00")), RT(g.pntKindText) });

                        }

                        pr = true;

                        // Bit 1 of pntStatus marks the point that ends a ring. The stored first
                        // point is then repeated to close the ring, and a "$" row follows unless
                        // this is the contour's last point. fp makes the next point the new ring
                        // start. Example: a contour with points 1,2,3,4,5,6,7 and the bit set on 4
                        // and 7 gives rows 1,2,3,4,1,$,5,6,7,5.
                        if ((Convert.ToUInt32(g.pntStatus) & 1) == 1)
                        {
                            z.PointList.AddRow(o);
                            if (i < contour.Points.Length) z.PointList.AddRow(new string[] { "", "$", "", "", "" });
                            fp = true;
                        }

                    }
    
                }


                // When no contour had any point, the table gets one row with "-" in all five
                // columns.
                if (!pr) z.PointList.AddRow(new string[] { "-", "-", "-", "-", "-" });

                pr = false;

                // Second pass over the same contours for the segments table. It uses the same rule
                // for header rows and four columns.
                foreach (geomContourItem contour in contour_list)
                {
                    if (contour_list.Length > 1) z.GrList.AddRow(new string[] { contour.cnNumberViewParcel, "$", "", "" });

                    i = 0;
                
                    foreach (geomSegmentItem r in contour.Segments)
                    {
                        i++;
                        // Both segment ends are printed as point numbers that GetNumSIsx resolves
                        // against the whole point array arr. The third column is segHzProlozh with
                        // two decimals, and the fourth is segDescr through RT.
                        z.GrList.AddRow(new string[] { GetNumSIsx(r.BegNum, arr, r.segBegPointId, _project.File.Id), GetNumSIsx(r.EndNum, arr, r.segEndPointId, _project.File.Id), r.segHzProlozh.ToString("0.00"), RT(r.segDescr) });

                        pr = true;

                        // A segment with bit 1 set in BegStatus is followed by a "$" row unless it
                        // is the contour's last segment. Unlike the points table, no closing row
                        // is repeated.
                        if ((Convert.ToUInt32(r.BegStatus) & 1) == 1)
                        {
                            if (i < contour.Segments.Length) z.GrList.AddRow(new string[] { "", "$", "", "" });
                        }

                    }
                }
                if (!pr) z.GrList.AddRow(new string[] { "-", "-", "-", "-" });


                // ЧЗУ
                if (arrpr.Length != 0)
                {
                    // One CZU_NMP per part, each with a coordinate table built like the object's
                    // points table.
                    foreach (ALLObjPartInfoItem r in arrpr)
                    {
                        pr = false;

                        CZU_NMP czu = new CZU_NMP();
                        // A part number is the plot's vellenixl number and the part record joined
                        // by "/".
                        czu.KN = _Obj.zuVellenixlNumber + "/" + r.partNumberRecord;

                        // o and fp are reset for each part, so a ring start never carries over
                        // from the object's table or from the previous part.
                        o = new string[] { "", "", "", "", "" };
                        fp = true;
                    
                        i = 0;

                        // The part's contours are requested as AreaEx and keyed by
                        // partNumberRecord. i is not advanced in this loop.
                        geomContourItem[] contour_list_ = geomContourItem.GetContourList(r.Id, geomContourTypeObject.AreaEx, r.partNumberRecord);
                        foreach (geomContourItem contour in contour_list_)
                        {
                            // Header row per contour only when the part has several contours, as
                            // in the object's points table.
                            if (contour_list_.Length > 1) czu.GrPartList.AddRow(new string[] { contour.cnNumberViewParcel, "$", "", "", "" });

                            foreach (geomPointItem g in contour.Points)
                            {
                                if (fp)
                                {
                                    // если система координат Y|X

                                    if (_mp.XY == false)
                                    {
                                        // The fifth column is partkind for every row of a part,
                                        // not the point's own kind text.
                                        o = new string[] { GetNumIsx(g.pntNumView, g.pntUtPointId, _project.File.Id), g.pntX.ToString("0.00"), g.pntY.ToString("0.00"), DTN(g.pntError.ToString("0.00")), partkind};

                                    }

                                    // если система координат X|Y

                                    else
                                    {
                                        o = new string[] { GetNumIsx(g.pntNumView, g.pntUtPointId, _project.File.Id), g.pntY.ToString("0.00"), g.pntX.ToString("0.00"), DTN(g.pntError.ToString("0.00")), partkind};

                                    }

                                    fp = false;
                                }

                                // если система координат Y|X
                                if (_mp.XY == false)
                                {
                                    czu.GrPartList.AddRow(new string[] { GetNumIsx(g.pntNumView, g.pntUtPointId, _project.File.Id), g.pntX.ToString("0.00"), g.pntY.ToString("0.00"), DTN(g.pntError.ToString("0.00")), partkind });

                                }

                                // если система координат X|Y

                                else
                                {
                                    czu.GrPartList.AddRow(new string[] { GetNumIsx(g.pntNumView, g.pntUtPointId, _project.File.Id), g.pntY.ToString("0.00"), g.pntX.ToString("0.00"), DTN(g.pntError.ToString("0.00")), partkind});

                                }

                                pr = true;

                                // A closing point repeats the ring's first point as in the
                                // object's table, but no "$" separator row is inserted before the
                                // next ring.
                                if ((Convert.ToUInt32(g.pntStatus) & 1) == 1)
                                {
                                    czu.GrPartList.AddRow(o);
                                    fp = true;
                                }

                            }

                        }

                        // A part whose contours contain no point gets a single "-" row.
                        if (!pr) czu.GrPartList.AddRow(new string[] { "-", "-", "-", "-", "-" });

                        z.lstCZU.Add(czu);
                    }
                }
                else
                {
                    // Without parts the object still gets one CZU_NMP, with KN "-" and one "-"
                    // row, so the parts section always has an entry.
                    CZU_NMP czu = new CZU_NMP();
                    czu.KN = "-";
                    
                    czu.GrPartList.AddRow(new string[] { "-", "-", "-", "-", "-" });

                    z.lstCZU.Add(czu);
                }


                // сведения о реорганизуемых ЗУ
                ALLReallocation[] real = ALLReallocation.GetList(_Obj);
                // Only target codes "12" and "60" fill KNREAL, and it is taken from the current
                // object.
                if (_Obj.FileParent.flTargetCode == "12" || _Obj.FileParent.flTargetCode == "60") z.KNREAL = _Obj.zuVellenixlNumber;



                // xReal numbers the reallocation rows from 1 across all reallocations of this
                // object, not separately for each reallocation.
                int xReal = 0;
                // A null list and a list with no elements both end with a single "-" row.
                if (real != null)
                {
                    bool pr1 = false;
                    foreach (ALLReallocation r in real)
                    {
                        pr1 = true;
                        string x1 = r.Number;
                        string x2 = r.SQ.ToString();
                        // Parts is a '|'-separated list whose entries are a first value,
                        // optionally followed by '$' and a second value. Example: "A$B||C" yields
                        // rows (1, Number, SQ, A, B) and (2, Number, SQ, C, ""), and the empty
                        // middle piece is skipped.
                        string[] arrp1 = r.Parts.Split('|');

                        bool pr3 = false;
                        foreach (string r01 in arrp1)
                        {
                            if (r01 != string.Empty)
                            {
                                pr3 = true;
                                string[] arrp2 = r01.Split('$');
                                string x3 = arrp2[0];
                                string x4 = string.Empty;
                                if (arrp2.Length > 1) x4 = arrp2[1];
                                xReal++;
                                z.RealList.AddRow(new string[] { xReal.ToString(), x1, x2, x3, x4 });
                            }
                        }
                        // A reallocation whose Parts has no non-empty entry still gets one
                        // numbered row, with "-" in the last two columns.
                        if (!pr3)
                        {
                            xReal++;
                            z.RealList.AddRow(new string[] { xReal.ToString(), x1, x2, "-", "-" });

                        }

                    }
                    if (!pr1) z.RealList.AddRow(new string[] { "-", "-", "-", "-", "-" });
                }
                else z.RealList.AddRow(new string[] { "-", "-", "-", "-", "-" });


                // Earlier numbers of the object for the FileIn file type; Type_Number decides
                // which KNUS field each one fills.
                AllOldNumber[] oldkk = AllOldNumber.GetOldNumber(_Obj.Id, kiCommonType.ALLICFileType.FileIn);


                z.KNUS1 = "-";
                z.KNUS2 = "-";
                z.KNUS3 = "-";
                string z54 = "-";

                foreach (AllOldNumber r1 in oldkk)
                {
                    // Codes 51, 52 and 53 fill KNUS1, KNUS2 and KNUS3, and when a code repeats,
                    // the last record wins. Code 54 is kept aside and used for KNUS3 only if no 53
                    // record was found.
                    if (r1.Type_Number == "51") z.KNUS1 = r1.Number;
                    if (r1.Type_Number == "52") z.KNUS2 = r1.Number;
                    if (r1.Type_Number == "53") z.KNUS3 = r1.Number;
                    if (r1.Type_Number == "54") z54 = r1.Number;
                }
                if (z.KNUS3 == "-") z.KNUS3 = z54;


                z.KN = RT(_Obj.zuVellenixlNumber);

                // The three location texts are all set, and then zuOrient decides which of address
                // and place is overwritten with "-".
                z.Adres = RT(_Obj.zuAddressViewOnly);
                z.Place = RT(_Obj.zuPlaceViewOnly);
                z.OtherPlace = RT(_Obj.zuAddressViewOther);

                // When zuOrient is true, the place text stays and the address becomes "-";
                // otherwise the address stays and the place becomes "-".
                if (_Obj.zuOrient) z.Adres = "-";
                else z.Place = "-";
                
                // The category text is looked up by zuCategoryCode in a new dictCategoryCodeFull.
                z.Kat = RT(new dictCategoryCodeFull().GetValueByCode(_Obj.zuCategoryCode));
                z.RI = RT(_Obj.zuUtilizationByDoc);

                // When zuAdjustSquareStr is empty, the declared area is used alone. Otherwise the
                // text is the adjusted area, then "±", then the error passed through NI and DTS.
                z.SQ = RT(_Obj.zuAdjustSquareStr == string.Empty ? DTS(_Obj.zuDeclaredSquareStr) : DTS(_Obj.zuAdjustSquareStr) + "±" + DTS(NI(_Obj.zuErrorSquareStr)));
                // With several contours, one extra line per contour follows: its record number in
                // parentheses, then its area and inaccuracy, each formatted with two decimals
                // before DTS.
                if (contour_list.Length > 1)
                {
                    foreach (geomContourItem contour in contour_list)
                    {
                        z.SQ += Environment.NewLine + "(" + contour.cnNumberRecord + ")" + RT(DTS(contour.cnArea.ToString("0.00"))) + "±" + DTS(NI(contour.cnInaccuracy.ToString("0.00")));
                    }
                }

                // The minimum and maximum sizes appear only when not negative. A negative value
                // leaves its part empty, but the line break between the two parts is always
                // written.
                z.Size = RT((_Obj.zuMinSize < 0 ? string.Empty : "Pмин = " + DTS(_Obj.zuMinSize.ToString())) + Environment.NewLine +
                    (_Obj.zuMaxSize < 0 ? string.Empty : "Pмакс = " + DTS(_Obj.zuMaxSize.ToString())));
                
                string N_ON = string.Empty;
                
                // N_ON comes from OKSZuSTR(",") of a selected object with the same vellenixl
                // number. The scan includes _Obj itself, so at least one object always matches.
                foreach (ALLObjectInfoItem r in arrObjSel)
                {
                    // When several selected objects share this vellenixl number, the last one's
                    // value is kept.
                    if (r.zuVellenixlNumber == _Obj.zuVellenixlNumber)
                    {
                        N_ON = r.OKSZuSTR(",");
                    }
                }

                z.N_ON = RT(N_ON);

                z.Other = RT(_Obj.zuNoteTXT);

                pr = false;

                i = 0;
                // Part-area table: one row per part, numbered from 1, with the part number written
                // as vellenixl number "/" part record, as in the CZU entries above.
                foreach (ALLObjPartInfoItem r in arrpr)
                {
                    i++;
                    geomContourItem[] plist = geomContourItem.GetContourList(r.Id, geomContourTypeObject.AreaEx, r.partNumberRecord);

                    string loc_sq = DTS(r.dopSquareStr);
                    string loc_er = DTS(r.dopInaccuracyStr);

                    // With several contours, the part's total moves into the fourth column as
                    // area±error, followed by an empty line and one "(record)area±inaccuracy" line
                    // per contour. The area column then shows "-".
                    if (plist.Length > 1)
                    {
                       loc_er = loc_sq + "±" + loc_er;
                        
                        loc_er += Environment.NewLine;

                        foreach (geomContourItem cont in plist)
                        {
                            loc_er += Environment.NewLine + "(" + cont.cnNumberRecord.ToString() + ")" + RT(DTS(cont.cnArea.ToString("0.00"))) + "±" + DTS(NI(cont.cnInaccuracy.ToString("0.00")));
                        }

                        loc_sq = "-";
                    }

                    // The fifth column is the part's description from GetCharCZU, passed through
                    // RT.
                    z.PartZuList.AddRow(new string[] { i.ToString(), RT(_Obj.zuVellenixlNumber + "/" + r.partNumberRecord), loc_sq, loc_er, RT(GetCharCZU(r)) });
                    pr = true;
                }

                if (!pr) z.PartZuList.AddRow(new string[] { "-", "-", "-", "-", "-" });

                pr = false;

           
                // Adjacent-holder table: for each point and then each segment, the holders
                // attached to it are joined into two texts. Points and segments with identical
                // texts share one row.
                string sSmegUch = string.Empty;
                string sNameSmeg = string.Empty;
                string s = string.Empty;
                bool zpr = false;




                // обходим все точки
                foreach (geomPointItem geo in arr)
                {
                    sSmegUch = string.Empty;
                    sNameSmeg = string.Empty;
                    s = string.Empty;
                    // Holders are looked up in the file of the first selected object, not of _Obj,
                    // by the point id converted to int.
                    ALLSmegZUInfoItem[] arrs = ALLSmegZUInfoItem.GetList(arrObjSel[0].FileParent, Convert.ToInt32(geo.Id), ALLSmegZUParentType.Point);
                    zpr = false;
                    foreach (ALLSmegZUInfoItem r in arrs)
                    {
                        // A holder entry counts when it has either a vellenixl number or an owner.
                        // Values made only of blanks are ignored because of Trim.
                        if (r.smegKn.Trim() != string.Empty || r.dopOwner.Trim() != string.Empty)
                        {
                            // s is empty before the first counted holder and a line break after
                            // it, so entries are separated but not prefixed. The name text joins
                            // OwnerName, smegRigth and Doc through RT, RTP and RTPD, then ", " and
                            // OwnerAdres. The trailing spaces and then trailing commas are
                            // trimmed, so an empty address leaves no dangling ", ".
                            sSmegUch += s + RT(r.smegKn);
                            sNameSmeg += (s + RT(r.OwnerName) + RTP(r.smegRigth) + RTPD(r.Doc) + ", " + r.OwnerAdres).TrimEnd(' ').TrimEnd(',');
                            s = Environment.NewLine;
                            zpr = true;
                        }
                    }

                    // A point with no counted holder adds no row and leaves pr unchanged.
                    if (zpr == false) continue;

                    bool subZpr = false;
                    // Linear search over the existing rows: a row whose second and third columns
                    // equal RT of these texts gets this point's number appended after ", ".
                    // Example: points 3 and 7 with the same holder give one row whose first column
                    // is "3, 7".
                    for (int j = 0; j < z.SmegZuList.Row.Count ; j++)
                    {
                        if (z.SmegZuList.Row[j].Col[1] == RT(sSmegUch) & z.SmegZuList.Row[j].Col[2] == RT(sNameSmeg))
                        {
                            z.SmegZuList.Row[j].Col[0] = z.SmegZuList.Row[j].Col[0] + ", " + RT(geo.pntNumView);
                            subZpr = true;
                        }
                    }

                    if (!subZpr) z.SmegZuList.AddRow(new string[] {RT(geo.pntNumView) , RT(sSmegUch) , RT(sNameSmeg) });
                    pr = true;
                }


                // обходим все контуры
                foreach (geomSegmentItem geo in arrp)
                {
                    sSmegUch = string.Empty;
                    sNameSmeg = string.Empty;
                    s = string.Empty;
                    ALLSmegZUInfoItem[] arrs = ALLSmegZUInfoItem.GetList(arrObjSel[0].FileParent, geo.segId, ALLSmegZUParentType.Segment);
                    zpr = false;
                    foreach (ALLSmegZUInfoItem r in arrs)
                    {
                        if (r.smegKn.Trim() != string.Empty || r.dopOwner.Trim() != string.Empty)
                        {
                            sSmegUch += s + RT(r.smegKn);
                            sNameSmeg += (s + RT(r.OwnerName) + RTP(r.smegRigth) + RTPD(r.Doc) + ", " + r.OwnerAdres).TrimEnd(' ').TrimEnd(',');
                            s = Environment.NewLine;
                            zpr = true;
                        }
                    }

                    if (zpr == false) continue;

                    bool subZpr = false;
                    for (int j = 0; j < z.SmegZuList.Row.Count; j++)
                    {
                        if (z.SmegZuList.Row[j].Col[1] == RT(sSmegUch) & z.SmegZuList.Row[j].Col[2] == RT(sNameSmeg))
                        {
                            z.SmegZuList.Row[j].Col[0] = z.SmegZuList.Row[j].Col[0] + ", " + RT(GetNumSIsx(geo.BegNum, arr, geo.segBegPointId, _project.File.Id) + "-" + GetNumSIsx(geo.EndNum, arr, geo.segEndPointId, _project.File.Id));
                            subZpr = true;
                        }
                    }

                    if (!subZpr) z.SmegZuList.AddRow(new string[] { RT(GetNumSIsx(geo.BegNum, arr, geo.segBegPointId, _project.File.Id) + "-" + GetNumSIsx(geo.EndNum, arr, geo.segEndPointId, _project.File.Id)), RT(sSmegUch), RT(sNameSmeg) });
                    pr = true;
                }

                // When no point or segment had a counted holder, the table gets one "-" row.
                if (!pr) z.SmegZuList.AddRow(new string[] { "-", "-", "-" });

                // z is added only after all of its tables and fields are filled.
                d.lstZU.Add(z);
            }





            // The page number is set once for the whole set, after all objects are processed.
            d.N_Page = FistPageNum.ToString();

            // The output is chosen by T's simple name, so any type named HTMLFile takes this
            // branch. The HTML renderer gets a path in the HTML folder under _basepath, and its
            // result is returned cast to T.
            if (typeof(T).Name == "HTMLFile")
            {
                return (T)(object)HTML_NewZuData_NMP(_basepath + "\\HTML\\5.Сведения об образуемых участках.html", d);
            }
            else
            {
                // The DOCX branch writes into document and returns a boxed true, so T must be a
                // type that a boxed bool can be cast to, such as bool or object.
                DOCX_NewZuData_NMP(document, d, markbeg, markend);
                return (T)(object)true;
            }
        }


	

	/// <summary>
	/// Variant for one object made of child objects. Only arrObjSel[0] is read, and a ZU_NMP is
	/// built only when its zuName is EZP; otherwise the renderer gets d with no entries. The
	/// children from GetChildList(true) supply points, segments, per-child area lines and adjacent
	/// holders. Parts, address, category and notes come from the main object. The output choice and
	/// the other parameters work as in DOCX_PrintNewZuDataMP.
	/// </summary>
	public T DOCX_PrintNewZuDataMPEZP<T>(Novacode.DocX document, ALLObjectInfoItem[] arrObjSel, System.Windows.Forms.CheckedListBox _cb, ZUSostavMP _mp, string FistPageNum, bool markbeg, bool markend)
        {                    
            NewZuData_NMP d = new NewZuData_NMP();

            bool pr = false;
               
                

                // arrObjSel must not be empty: index 0 is read without a check, and an empty array
                // throws IndexOutOfRangeException.
                ALLObjectInfoItem _mainObj = arrObjSel[0];

                ALLObjectInfoItem[] arrCont = _mainObj.GetChildList(true);
                ALLObjPartInfoItem[] arrpr = _mainObj.GetPartList();
                

                if (_mainObj.zuName == ALLZUName.EZP)
                {
                    ZU_NMP z = new ZU_NMP();
                    z.KN_ZON = RT(_mainObj.zuNoteZON);

                    pr = false;
                    string[] o = new string[]{ "", "", "", "", "" }; 
                    bool fp = true;
                    
                    int j = 0;
                    int subj = 0;

                    // Points table: each child adds its points in turn, and its block starts with
                    // a row holding the child's vellenixl number and "$".
                    foreach (ALLObjectInfoItem outobj in arrCont)
                    {

                        geomPointItem[] arr = geomPointItem.GetObjectPoints(outobj.Id, true);

                        // fp and j restart for each child, so its first point is captured again
                        // and its header row is written exactly once.
                        fp = true;

                        j = 0;

                        subj++;

                        foreach (geomPointItem g in arr)
                        {
                            if (fp)
                            {
                                // если система координат Y|X

                                if (_mp.XY == false)
                                {
                                    o = new string[] { GetNumIsx(g.pntNumView, g.pntUtPointId, _project.File.Id), g.pntX.ToString("0.00"), g.pntY.ToString("0.00"), DTN(g.pntError.ToString("0.00")), RT(g.pntKindText) };

                                }

                                // если система координат X|Y

                                else
                                {
                                    o = new string[] { GetNumIsx(g.pntNumView, g.pntUtPointId, _project.File.Id), g.pntY.ToString("0.00"), g.pntX.ToString("0.00"), DTN(g.pntError.ToString("0.00")), RT(g.pntKindText) };

                                }

                                fp = false;

                                // j is 0 only before the first point of the child. The child's
                                // vellenixl number is therefore written once as a header, with
                                // "$".
                                if (j == 0) z.PointList.AddRow(new string[] { outobj.zuVellenixlNumber, "$", "", "", "" });
                            }

                            // если система координат Y|X

                            j++;

                            if (_mp.XY == false)
                            {
                                z.PointList.AddRow(new string[] { GetNumIsx(g.pntNumView, g.pntUtPointId, _project.File.Id), g.pntX.ToString("0.00"), g.pntY.ToString("0.00"), DTN(g.pntError.ToString("0.00")), RT(g.pntKindText) });

                            }

                            // если система координат X|Y

                            else
                            {
                                z.PointList.AddRow(new string[] { GetNumIsx(g.pntNumView, g.pntUtPointId, _project.File.Id), g.pntY.ToString("0.00"), g.pntX.ToString("0.00"), DTN(g.pntError.ToString("0.00")), RT(g.pntKindText) });

                            }

                            pr = true;

                            // Bit 1 of pntStatus closes a ring by repeating the stored first
                            // point. The next statement then adds an all-empty row, not a "$" row,
                            // unless this was the child's last point. Example: child points 1 to 6
                            // with the bit on 3 and 6 give header, 1,2,3,1, empty row, 4,5,6,4.
                            if ((Convert.ToUInt32(g.pntStatus) & 1) == 1) {
                                z.PointList.AddRow(o);
                                fp = true;
                            }

                                if ((Convert.ToUInt32(g.pntStatus) & 1) == 1 & j != arr.Length)  z.PointList.AddRow(new string[] { "","","","","" });

                        }


                    }

                    if (!pr) z.PointList.AddRow(new string[] { "-", "-", "-", "-", "-" });

                    pr = false;
                    subj = 0;
                    // Segments table: segments and points are fetched again for each child, and
                    // GetNumSIsx resolves end numbers against that child's own points.
                    foreach (ALLObjectInfoItem outobj in arrCont)
                    {
                        geomSegmentItem[] arrp = geomSegmentItem.GetObjectSegments(outobj.Id, true);
                        geomPointItem[] arrppr= geomPointItem.GetObjectPoints(outobj.Id, true);

                        j = 0;
                        subj++;

                    
                        // j was just set to 0, so this header row is written for every child, even
                        // one without segments.
                        if (j == 0) z.GrList.AddRow(new string[] { outobj.zuVellenixlNumber, "$", "", "" });
                    
                        foreach (geomSegmentItem r in arrp)
                        {
                            j++;
                            z.GrList.AddRow(new string[] { GetNumSIsx(r.BegNum, arrppr, r.segBegPointId, _project.File.Id), GetNumSIsx(r.EndNum, arrppr, r.segEndPointId, _project.File.Id), r.segHzProlozh.ToString("0.00"), RT(r.segDescr) });

                            pr = true;

                            // After a segment with bit 1 in BegStatus, an all-empty row is added
                            // unless the running segment count j equals arrppr.Length, the child's
                            // point count.
                            if ((Convert.ToUInt32(r.BegStatus) & 1) == 1 & j != arrppr.Length)
                            {
                               z.GrList.AddRow(new string[] { "", "", "", "" });
                            }

                        }
                    }
                    if (!pr) z.GrList.AddRow(new string[] { "-", "-", "-", "-" });


                    // ЧЗУ
                     if (arrpr.Length != 0)
                     {
                        // The parts belong to the main object. KN is only the part record here,
                        // without the vellenixl prefix used in the other method.
                        foreach (ALLObjPartInfoItem r in arrpr)
                        {
                            pr = false;
                            CZU_NMP czu = new CZU_NMP();
                            czu.KN = r.partNumberRecord;

                            o = new string[] { "", "", "", "", "" };
                            fp = true;
                            
                            // Points come directly from GetObjectPartPoints rather than from
                            // contours, so there are no contour header rows in a part's table.
                            geomPointItem[] arrczu = geomPointItem.GetObjectPartPoints(r.Id, true);


                            foreach (geomPointItem g in arrczu)
                            {
                                if (fp)
                                {
                                    // если система координат Y|X

                                    if (_mp.XY == false)
                                    {
                                        o = new string[] { GetNumIsx(g.pntNumView, g.pntUtPointId, _project.File.Id), g.pntX.ToString("0.00"), g.pntY.ToString("0.00"), DTN(g.pntError.ToString("0.00")), partkind};

                                    }

                                    // если система координат X|Y

                                    else
                                    {
                                        o = new string[] { GetNumIsx(g.pntNumView, g.pntUtPointId, _project.File.Id), g.pntY.ToString("0.00"), g.pntX.ToString("0.00"), DTN(g.pntError.ToString("0.00")), partkind};

                                    }

                                    fp = false;
                                }

                                // если система координат Y|X
                                if (_mp.XY == false)
                                {
                                    czu.GrPartList.AddRow(new string[] { GetNumIsx(g.pntNumView, g.pntUtPointId, _project.File.Id), g.pntX.ToString("0.00"), g.pntY.ToString("0.00"), DTN(g.pntError.ToString("0.00")), partkind });

                                }

                                // если система координат X|Y

                                else
                                {
                                    czu.GrPartList.AddRow(new string[] { GetNumIsx(g.pntNumView, g.pntUtPointId, _project.File.Id), g.pntY.ToString("0.00"), g.pntX.ToString("0.00"), DTN(g.pntError.ToString("0.00")), partkind });

                                }

                                pr = true;

                                // A closing point repeats the ring's first point, and no separator
                                // row is added before the next ring.
                                if ((Convert.ToUInt32(g.pntStatus) & 1) == 1)  {
                                    czu.GrPartList.AddRow(o);
                                    fp = true;
                                }

                            }

                            // A part without points gets a single "-" row.
                            if (!pr) czu.GrPartList.AddRow(new string[] { "-", "-", "-", "-", "-" });

                            z.lstCZU.Add(czu);
                        }
                     }
                     else
                     {
                         // Without parts, one CZU_NMP with KN "-" and one "-" row keeps the parts
                         // section non-empty.
                         CZU_NMP czu = new CZU_NMP();
                         czu.KN = "-";
                         
                         czu.GrPartList.AddRow(new string[] { "-", "-", "-", "-", "-" });

                         z.lstCZU.Add(czu);
                     }

                     // No reallocation data is read in this variant, so the table always holds
                     // exactly one "-" row.
                     z.RealList.AddRow(new string[] { "-", "-", "-", "-", "-" });

                    z.KN = RT(_mainObj.zuVellenixlNumber);
                    // The address comes from zuAddressView. Place, OtherPlace, the KNUS fields and
                    // KNREAL are not set in this variant.
                    z.Adres = RT(_mainObj.zuAddressView);
                    z.Kat = RT(new dictCategoryCodeFull().GetValueByCode(_mainObj.zuCategoryCode));
                    z.RI = RT(_mainObj.zuUtilizationByDoc);

                    // The main object's area is formatted as in the other method. Then one line
                    // per child follows, numbered from 1 in order, such as "(1) " and "(2) ", with
                    // that child's adjusted area ± error, or its declared area when no adjusted
                    // value exists.
                    z.SQ = RT(_mainObj.zuAdjustSquareStr == string.Empty ? DTS(_mainObj.zuDeclaredSquareStr) : DTS(_mainObj.zuAdjustSquareStr) + "±" + DTS(NI(_mainObj.zuErrorSquareStr)));
                
                    int qi = 1;
                    foreach (ALLObjectInfoItem sd in arrCont)
                    {
                        z.SQ += Environment.NewLine  +  "("+ qi++ + ") " + RT(sd.zuAdjustSquareStr == string.Empty ? DTS(sd.zuDeclaredSquareStr) : DTS(sd.zuAdjustSquareStr) + "±" + DTS(NI(sd.zuErrorSquareStr)));
                    }


                    // The sizes are formatted as in the other method, but the two parts are joined
                    // by "\r" instead of Environment.NewLine.
                    z.Size = RT((_mainObj.zuMinSize < 0 ? string.Empty : "Pмин = " + DTS(_mainObj.zuMinSize.ToString())) + "\r" +
                        (_mainObj.zuMaxSize < 0 ? string.Empty : "Pмакс = " + DTS(_mainObj.zuMaxSize.ToString())));
               
                    string N_ON = string.Empty;
                    // N_ON lists the non-empty realty numbers of the parts. ds becomes a line
                    // break after the first part whether or not that part had a number. So parts
                    // "" and "A" give a line break followed by A, while "A" and "B" give A, a line
                    // break, then B.
                    if (arrpr.Length != 0)
                    {
                        string ds =  string.Empty;
                        foreach (ALLObjPartInfoItem mr in arrpr)
                        {
                            if (mr.partObjectRealtyNumber != string.Empty) N_ON += ds +mr.partObjectRealtyNumber;
                            ds = System.Environment.NewLine;
                        }
                    }
                    z.N_ON = RT(N_ON);

                    z.Other = RT(_mainObj.zuNoteTXT);

                    pr = false;

                    int i = 0;

                    // Same part-area table as the other method, except that the second column
                    // holds only partNumberRecord.
                    foreach (ALLObjPartInfoItem qr in arrpr)
                    {
                        i++;

                        geomContourItem[] plist = geomContourItem.GetContourList(qr.Id, geomContourTypeObject.AreaEx, qr.partNumberRecord);

                        string loc_sq = DTS(qr.dopSquareStr);
                        string loc_er = DTS(qr.dopInaccuracyStr);

                        if (plist.Length > 1)
                        {
                            loc_er = loc_sq + "±" + loc_er;
                            
                            loc_er += Environment.NewLine;

                            foreach (geomContourItem cont in plist)
                            {
                                loc_er += Environment.NewLine + "(" + cont.cnNumberRecord.ToString() + ")" + RT(DTS(cont.cnArea.ToString("0.00"))) + "±" + DTS(NI(cont.cnInaccuracy.ToString("0.00")));
                            }

                            loc_sq = "-";

                        }

                        z.PartZuList.AddRow(new string[] { i.ToString(), RT(qr.partNumberRecord), loc_sq, loc_er, RT(GetCharCZU(qr)) });
                        pr = true;
                    }

                    if (!pr) z.PartZuList.AddRow(new string[] { "-", "-", "-", "-", "-" });

                    pr = false;

               
                    string sSmegUch = string.Empty;
                    string sNameSmeg = string.Empty;
                    string s = string.Empty;
                    bool zpr = false;

                    // обходим все контур всех объектов
                    foreach (ALLObjectInfoItem outobj in arrCont)
                    {
                        geomPointItem[] arrpp = geomPointItem.GetObjectPoints(outobj.Id, true);

                        // обходим все точки
                        foreach (geomPointItem geo in arrpp)
                        {
                            sSmegUch = string.Empty;
                            sNameSmeg = string.Empty;
                            s = string.Empty;
                            // The lookup uses the file of arrObjSel[0], which here is the main
                            // object.
                            ALLSmegZUInfoItem[] arrs = ALLSmegZUInfoItem.GetList(arrObjSel[0].FileParent, Convert.ToInt32(geo.Id), ALLSmegZUParentType.Point);
                            zpr = false;
                            foreach (ALLSmegZUInfoItem r in arrs)
                            {
                                // Unlike the other method, the values are not trimmed, so a value
                                // made only of spaces counts as present, and entries are joined
                                // with "\r".
                                if (r.smegKn != string.Empty || r.dopOwner != string.Empty)
                                {
                                    sSmegUch += s + RT(r.smegKn);
                                    sNameSmeg += (s + RT(r.OwnerName) + RTP(r.smegRigth) + RTPD(r.Doc) + ", " + r.OwnerAdres).TrimEnd(' ').TrimEnd(',');
                                    s = "\r";
                                    zpr = true;
                                }
                            }

                            if (zpr == false) continue;

                            bool subZpr = false;
                            for (int k = 0; k < z.SmegZuList.Row.Count; k++)
                            {
                                if (z.SmegZuList.Row[k].Col[1] == RT(sSmegUch) & z.SmegZuList.Row[k].Col[2] == RT(sNameSmeg))
                                {
                                    z.SmegZuList.Row[k].Col[0] = z.SmegZuList.Row[k].Col[0] + ", " + RT(geo.pntNumView);
                                    subZpr = true;
                                }
                            }

                            if (!subZpr) z.SmegZuList.AddRow(new string[] { RT(geo.pntNumView) , RT(sSmegUch) , RT(sNameSmeg) });
                            pr = true;
                        }


                        // обходим все контуры
                        foreach (geomSegmentItem geo in geomSegmentItem.GetObjectSegments(outobj.Id, true))
                        {
                            sSmegUch = string.Empty;
                            sNameSmeg = string.Empty;
                            s = string.Empty;
                            ALLSmegZUInfoItem[] arrs = ALLSmegZUInfoItem.GetList(arrObjSel[0].FileParent, geo.segId, ALLSmegZUParentType.Segment);
                            zpr = false;
                            foreach (ALLSmegZUInfoItem r in arrs)
                            {
                                if (r.smegKn != string.Empty || r.dopOwner != string.Empty)
                                {
                                    sSmegUch += s + RT(r.smegKn);
                                    sNameSmeg += (s + RT(r.OwnerName) + RTP(r.smegRigth) + RTPD(r.Doc) + ", " + r.OwnerAdres).TrimEnd(' ').TrimEnd(',');
                                    s = "\r";
                                    zpr = true;
                                }
                            }

                            if (zpr == false) continue;

                            bool subZpr = false;
                            for (int k = 0; k < z.SmegZuList.Row.Count; k++)
                            {
                                if (z.SmegZuList.Row[k].Col[1] == RT(sSmegUch) & z.SmegZuList.Row[k].Col[2] == RT(sNameSmeg))
                                {
                                    z.SmegZuList.Row[k].Col[0] = z.SmegZuList.Row[k].Col[0] + ", " + RT(GetNumSIsx(geo.BegNum, arrpp, geo.segBegPointId, _project.File.Id) + "-" + GetNumSIsx(geo.EndNum, arrpp, geo.segEndPointId, _project.File.Id));
                                    subZpr = true;
                                }
                            }

                            if (!subZpr) z.SmegZuList.AddRow(new string[] { RT(GetNumSIsx(geo.BegNum, arrpp, geo.segBegPointId, _project.File.Id) + "-" + GetNumSIsx(geo.EndNum, arrpp, geo.segEndPointId, _project.File.Id)), RT(sSmegUch), RT(sNameSmeg) });
                            pr = true;
                        }
                    }

                    // When no child point or segment had a holder, the table gets one "-" row.
                    if (!pr) z.SmegZuList.AddRow(new string[] { "-", "-", "-" });

                    // Reached only for an EZP main object; otherwise lstZU stays empty when
                    // rendered.
                    d.lstZU.Add(z);
                }


            d.N_Page = FistPageNum.ToString();

            // Rendering and the cast to T work exactly as in DOCX_PrintNewZuDataMP.
            if (typeof(T).Name == "HTMLFile")
            {
                return (T)(object)HTML_NewZuData_NMP(_basepath + "\\HTML\\5.Сведения об образуемых участках.html", d);
            }
            else
            {
                DOCX_NewZuData_NMP(document, d, markbeg, markend);
                return (T)(object)true;
            }
        } 

    }
}
