/*
 * Builds the section of a Word document (through the Novacode DocX library) that lists changed
 * land parcels and the new parts formed on them, plus helpers that format areas, split addresses
 * and cadastral numbers, and parse setting strings. PrintChangeZuDataPM does the work in three
 * phases. First, each selected object is matched to the project parcel named in its
 * previous-numbers list, and rows are gathered into an in-memory NewZuData_NMP. Second, a
 * post-pass adds map children that are missing from the project. Third, one table is sized from
 * the gathered counts and filled row by row with a running cursor. The area and address helpers
 * are plain string transforms; the Get*FromParam helpers turn stored text settings into colors or
 * integer codes.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Drawing;
using Novacode;
using kiCommonType;
using aldeLia;
using System.Windows.Forms;
using System.Data.OleDb;
using System.Data.SqlClient;

namespace norviVo
{
    public partial class PrintDOCXPM
    {
        /// <summary>
        /// Fills two in-memory lists before touching the document, so the table can be sized once
        /// up front. ZUList has one row per source parcel. lstZU has one entry per source parcel,
        /// holding its new parts. Only arrObjSel[0] is used to reach the project and the map, so
        /// the array must hold at least one element. Any selected object whose previous numbers
        /// match no project object adds nothing to either list.
        /// </summary>
        public void PrintChangeZuDataPM(DocX document, ALLObjectInfoItem[] arrObjSel, CheckedListBox _cb, ZUSostavPM _mp, int FistPageNum)
        {
            // _NMP.ZUList rows carry five strings in a fixed layout: [0] ordinal, [1] source
            // parcel number, [2] reallocation numbers, [3] areas, [4] the selected object's number
            // passed through RT. Everything after the loop reads these positions.
            NewZuData_NMP _NMP = new NewZuData_NMP();
            // fl tracks whether the current parcel got any new part row. It is reset each time a
            // new lstZU entry is started.
            bool fl = false;
            // n is incremented once per selected object that has a matching project parcel, even
            // when that object merges into an existing row. The row numbers can therefore skip.
            // For example, A and B come from source S and C from source T: A adds row "1", B
            // merges into it with n=2, and C adds row "3".
            int n = 0;
            ALLObjectInfoItem[] _mInProjectObjects = arrObjSel[0].Project.GetObjectList(true); // вернули данные о всем объектах проекте
            ALLObjectInfoItem[] _mInMapObjects = arrObjSel[0].FileParent.GetObjectList(true); // вернули данные о всем объектах карте
            foreach (ALLObjectInfoItem _OBJ in arrObjSel)
            {
                string tsr=string.Empty;
                 ALLObjectInfoItem tobj=null;
                ALLObjectInfoItem cobj = null;
                geomPointItem[] _Points = geomPointItem.GetObjectPoints(_OBJ.Id, true);
                // The scan does not stop at the first hit, so when several project objects appear
                // in the previous-numbers list, the last one in project order becomes tobj.
                foreach (ALLObjectInfoItem item in _mInProjectObjects)
                {
                    if (_OBJ.zuPrevNumbersOnly.Contains(item.zuVellenixlNumber))
                        tobj = item;
                }

                // cobj is the same lookup against the map. It is used only to tell which of tobj's
                // parts already exist; a null cobj makes every part count as new.
                foreach (ALLObjectInfoItem item in _mInMapObjects)
                {
                    if (_OBJ.zuPrevNumbersOnly.Contains(item.zuVellenixlNumber))
                        cobj = item;
                }


                if (tobj != null)
                {
                    n++;
                    ALLReallocation _rere = null;
                    string reu = "-";
                    List<ALLReallocation> _lstREREALLOC = new List<ALLReallocation>();
                    // The reallocation records of the selected object. They are matched to the
                    // source by their Number string in each branch below, and Find returns the
                    // first match or null.
                    _lstREREALLOC.AddRange(ALLReallocation.GetList(_OBJ));

                    // What a "source" number is depends on the kind of parcel. For a spatial entry
                    // it is each child's vellenixl number. For a sub-parcel entry it is each
                    // contour's full view number. Otherwise it is the parcel's own number.
                    if (tobj.zuName == ALLZUName.EntrySpatial)
                    {
                        ALLObjectInfoItem[] childrenInMap = tobj.GetChildList(true);
                        foreach (var ci in childrenInMap)
                        {
                            // Only children that have a reallocation record contribute. Each match
                            // either opens the source's row or is merged into it with the cell
                            // rules described below.
                            _rere = _lstREREALLOC.Find(x => x.Number == ci.zuVellenixlNumber);
                            if (_rere != null)
                            {
                                reu = _rere.Number;
                                tsr = GetPMSquare(_rere.SQ);
                                bool exsit = false;
                                // Rows are keyed by the source parcel's vellenixl number in
                                // Col[1], so several selected objects from the same source merge
                                // into one row. A cell holding "-" or "" counts as empty and is
                                // replaced. Any other value gets the new value appended on a new
                                // line, unless the new value is itself "-" or "".
                                for (int i = 0; i < _NMP.ZUList.Row.Count; i++)
                                {
                                    if (_NMP.ZUList.Row[i].Col[1] == tobj.zuVellenixlNumber)
                                    {
                                        exsit = true;
                                        if (_NMP.ZUList.Row[i].Col[2] != "-" && _NMP.ZUList.Row[i].Col[2] != "")
                                        {
                                            if (reu != "-" && reu != "")
                                                _NMP.ZUList.Row[i].Col[2] = _NMP.ZUList.Row[i].Col[2] + Environment.NewLine + reu;
                                        }
                                        else
                                        {
                                            _NMP.ZUList.Row[i].Col[2] = reu;
                                        }

                                        if (_NMP.ZUList.Row[i].Col[3] != "-" && _NMP.ZUList.Row[i].Col[3] != "")
                                        {
                                            if (tsr != "-" && tsr != "")
                                                _NMP.ZUList.Row[i].Col[3] = _NMP.ZUList.Row[i].Col[3] + Environment.NewLine + tsr;
                                        }
                                        else
                                        {
                                            _NMP.ZUList.Row[i].Col[3] = tsr;
                                        }

                                        if (_NMP.ZUList.Row[i].Col[4] != "-" && _NMP.ZUList.Row[i].Col[4] != "")
                                        {
                                            // RT is called up to three times with the same
                                            // argument here. The value appended is the selected
                                            // object's own number, so column 4 gathers every
                                            // selected object that came from this source.
                                            if (RT(_OBJ.zuVellenixlNumber) != "-" && RT(_OBJ.zuVellenixlNumber) != "")
                                                _NMP.ZUList.Row[i].Col[4] = _NMP.ZUList.Row[i].Col[4] + Environment.NewLine + RT(_OBJ.zuVellenixlNumber);
                                        }
                                        else
                                        {
                                            _NMP.ZUList.Row[i].Col[4] = RT(_OBJ.zuVellenixlNumber);
                                        }
                                    }
                                }

                                // No row for this source exists yet, so a new one is created with
                                // the current n as its ordinal.
                                if (exsit == false)
                                    _NMP.ZUList.AddRow(new string[] { (n).ToString(), tobj.zuVellenixlNumber, reu, tsr, RT(_OBJ.zuVellenixlNumber) });
                            }
                        }
                        // The placeholder row is added only when the whole ZUList is still empty,
                        // not when just this source found nothing. Once any earlier object has
                        // added a row, a spatial source with no matching child adds no row here.
                        if (_NMP.ZUList.Row.Count == 0)
                        {
                            _NMP.ZUList.AddRow(new string[] { (n).ToString(), tobj.zuVellenixlNumber, "-", "-", RT(_OBJ.zuVellenixlNumber) });
                        }
                    }
                    else if (tobj.zuName == ALLZUName.EntrySubParcel)
                    {
                        // Contours of the source parcel are fetched by its Id and number. Each
                        // contour's full view number is then looked up among the reallocation
                        // records.
                        geomContourItem[] arrC = geomContourItem.GetContourList(tobj.Id, geomContourTypeObject.ALLObjectInfoItem, tobj.zuVellenixlNumber);
                        foreach (geomContourItem contour in arrC)
                        {
                            _rere = _lstREREALLOC.Find(x => x.Number == contour.cnNumberViewParcelFull);
                            if (_rere != null)
                            {
                                reu = _rere.Number;
                                tsr = GetPMSquare(_rere.SQ);
                                bool exsit = false;
                                for (int i = 0; i < _NMP.ZUList.Row.Count; i++)
                                {
                                    if (_NMP.ZUList.Row[i].Col[1] == tobj.zuVellenixlNumber)
                                    {
                                        exsit = true;
                                        if (_NMP.ZUList.Row[i].Col[2] != "-" && _NMP.ZUList.Row[i].Col[2] != "")
                                        {
                                            if (reu != "-" && reu != "")
                                                _NMP.ZUList.Row[i].Col[2] = _NMP.ZUList.Row[i].Col[2] + Environment.NewLine + reu;
                                        }
                                        else
                                        {
                                            _NMP.ZUList.Row[i].Col[2] = reu;
                                        }

                                        if (_NMP.ZUList.Row[i].Col[3] != "-" && _NMP.ZUList.Row[i].Col[3] != "")
                                        {
                                            if (tsr != "-" && tsr != "")
                                                _NMP.ZUList.Row[i].Col[3] = _NMP.ZUList.Row[i].Col[3] + Environment.NewLine + tsr;
                                        }
                                        else
                                        {
                                            _NMP.ZUList.Row[i].Col[3] = tsr;
                                        }

                                        if (_NMP.ZUList.Row[i].Col[4] != "-" && _NMP.ZUList.Row[i].Col[4] != "")
                                        {
                                            if (RT(_OBJ.zuVellenixlNumber) != "-" && RT(_OBJ.zuVellenixlNumber) != "")
                                                _NMP.ZUList.Row[i].Col[4] = _NMP.ZUList.Row[i].Col[4] + Environment.NewLine + RT(_OBJ.zuVellenixlNumber);
                                        }
                                        else
                                        {
                                            _NMP.ZUList.Row[i].Col[4] = RT(_OBJ.zuVellenixlNumber);
                                        }
                                    }
                                }

                                if (exsit == false)
                                    _NMP.ZUList.AddRow(new string[] { (n).ToString(), tobj.zuVellenixlNumber, reu, tsr, RT(_OBJ.zuVellenixlNumber) });


                            }

                        }
                        // Same whole-list emptiness test as in the spatial branch, so it only
                        // fires for the first object processed.
                        if (_NMP.ZUList.Row.Count == 0)
                        {
                            _NMP.ZUList.AddRow(new string[] { (n).ToString(), tobj.zuVellenixlNumber, "-", "-", RT(_OBJ.zuVellenixlNumber) });
                        }
                    }
                    else
                    {
                        // A plain parcel matches a reallocation record numbered exactly like the
                        // source itself. When there is no match, no row is written for this
                        // object.
                        _rere = _lstREREALLOC.Find(x => x.Number == tobj.zuVellenixlNumber);
                        if (_rere != null)
                        {
                            // Three spaces is neither "-" nor "", so the merge rules treat it as a
                            // real value. A new row shows blanks in column 2, and merging into a
                            // filled cell appends a new line of spaces.
                            reu = "   ";
                            tsr = GetPMSquare(_rere.SQ);
                            bool exsit = false;
                            for (int i = 0; i < _NMP.ZUList.Row.Count; i++)
                            {
                                if (_NMP.ZUList.Row[i].Col[1] == tobj.zuVellenixlNumber)
                                {
                                    exsit = true;
                                    if (_NMP.ZUList.Row[i].Col[2] != "-" && _NMP.ZUList.Row[i].Col[2] != "")
                                    {
                                        if (reu != "-" && reu != "")
                                            _NMP.ZUList.Row[i].Col[2] = _NMP.ZUList.Row[i].Col[2] + Environment.NewLine + reu;
                                    }
                                    else
                                    {
                                        _NMP.ZUList.Row[i].Col[2] = reu;
                                    }

                                    if (_NMP.ZUList.Row[i].Col[3] != "-" && _NMP.ZUList.Row[i].Col[3] != "")
                                    {
                                        if (tsr != "-" && tsr != "")
                                            _NMP.ZUList.Row[i].Col[3] = _NMP.ZUList.Row[i].Col[3] + Environment.NewLine + tsr;
                                    }
                                    else
                                    {
                                        _NMP.ZUList.Row[i].Col[3] = tsr;
                                    }

                                    if (_NMP.ZUList.Row[i].Col[4] != "-" && _NMP.ZUList.Row[i].Col[4] != "")
                                    {
                                        if (RT(_OBJ.zuVellenixlNumber) != "-" && RT(_OBJ.zuVellenixlNumber) != "")
                                            _NMP.ZUList.Row[i].Col[4] = _NMP.ZUList.Row[i].Col[4] + Environment.NewLine + RT(_OBJ.zuVellenixlNumber);
                                    }
                                    else
                                    {
                                        _NMP.ZUList.Row[i].Col[4] = RT(_OBJ.zuVellenixlNumber);
                                    }
                                }
                            }

                            if (exsit == false)
                                _NMP.ZUList.AddRow(new string[] { (n).ToString(), tobj.zuVellenixlNumber, reu, tsr, RT(_OBJ.zuVellenixlNumber) });

                        }
                    }


                }


                // Builds the part table for the source parcel, at most once per source number. The
                // source's own number becomes KN.
                if (tobj != null)
                {
                    bool _nZU = false;
                    // Scans the whole list without breaking; the flag only records whether any
                    // entry already carries this number.
                    foreach (ZU_NMP vz in _NMP.lstZU)
                    {
                        if (vz.KN == tobj.zuVellenixlNumber)
                        {
                            _nZU = true;

                        }
                    }

                    if (_nZU == false)
                    {
                        fl = false;
                        ZU_NMP _ZU = new ZU_NMP();
                        _ZU.KN = tobj.zuVellenixlNumber;
                        int k5 = 0;
                        ALLObjPartInfoItem[] _PartList = tobj.GetPartList();
                        // Without a map counterpart the old part list is empty, so every part of
                        // tobj is listed as new.
                        ALLObjPartInfoItem[] _PartListOld = cobj != null ? cobj.GetPartList() : new ALLObjPartInfoItem[0];

                        foreach (var part in _PartList)
                        {
                            bool exist = false;
                            foreach (var partOld in _PartListOld)
                            {
                                // Parts are matched only by partNumberRecord; any part whose
                                // record number also appears in the map version is skipped.
                                if (part.partNumberRecord == partOld.partNumberRecord)
                                    exist = true;
                            }

                            if (!exist)
                            {
                                k5++;
                                // Part rows hold ordinal, "number/partRecord" through RT, the area
                                // string through DTS, and the characteristic from GetCharCZU
                                // through RT. k5 numbers only the parts that are kept.
                                _ZU.PartZuListp.AddRow(new string[] {(k5).ToString(),
                                                    RT(tobj.zuVellenixlNumber+"/"+ part.partNumberRecord),
                                                    DTS(part.dopSquareStr),
                                                    RT(GetCharCZU(part))});
                                fl = true;
                            }

                        }
                        // A parcel with no new parts still gets one row of four dashes, so its
                        // sub-table is never empty.
                        if (fl == false)
                            _ZU.PartZuListp.AddRow(new string[]{"-",
                                                    "-",
                                                    "-",
                                                    "-"});
                        _NMP.lstZU.Add(_ZU);
                    }
                }

            }

            // Post-pass over the finished rows. Each source number in Col[1] is resolved again in
            // the project, and for spatial entries in the map too. Rows for other parcel kinds are
            // left unchanged.
            for (int i = 0; i < _NMP.ZUList.Row.Count; i++)
            {
                ALLObjectInfoItem oB = arrObjSel[0].Project.GetObjectByCadNum(_NMP.ZUList.Row[i].Col[1], true);
                if (oB != null)
                {
                    if (oB.zuName == ALLZUName.EntrySpatial)
                    {
                        ALLObjectInfoItem oBMAP = arrObjSel[0].FileParent.GetObjectByCadNum(_NMP.ZUList.Row[i].Col[1], true);
                        if (oBMAP != null)
                        {
                            ALLObjectInfoItem[] _mInProjectChildren = oB.GetChildList(true);
                            ALLObjectInfoItem[] _mInMapChildren = oBMAP.GetChildList(true);
                            string _ChildNum = string.Empty;
                            string _ChildSq = string.Empty;

                            // Collects map children whose number is absent among the project
                            // children. Each number gets its own new line in column 2, with "0" as
                            // its area in column 3.
                            foreach (var sq in _mInMapChildren)
                            {
                                bool exchild = false;
                                foreach (var sp in _mInProjectChildren)
                                {
                                    if (sp.zuVellenixlNumber == sq.zuVellenixlNumber)
                                        exchild = true;
                                }
                                if (!exchild)
                                {
                                    // Each entry starts with Environment.NewLine. Appending to a
                                    // filled cell therefore puts every child on its own line. When
                                    // there are no such children, both strings stay empty and the
                                    // appends below change nothing.
                                    _ChildNum = _ChildNum + Environment.NewLine + sq.zuVellenixlNumber;
                                    _ChildSq = _ChildSq + Environment.NewLine + "0";
                                }

                            }

                            // Same empty-cell rule as the merge above: "-" or "" is replaced, and
                            // anything else is extended.
                            if (_NMP.ZUList.Row[i].Col[2] != "-" && _NMP.ZUList.Row[i].Col[2] != "")
                            {
                                _NMP.ZUList.Row[i].Col[2] = _NMP.ZUList.Row[i].Col[2] + _ChildNum;
                            }
                            else
                            {
                                _NMP.ZUList.Row[i].Col[2] = PBP(_ChildNum);
                            }

                            if (_NMP.ZUList.Row[i].Col[3] != "-" && _NMP.ZUList.Row[i].Col[3] != "")
                            {
                                _NMP.ZUList.Row[i].Col[3] = _NMP.ZUList.Row[i].Col[3] + _ChildSq;
                            }
                            else
                            {
                                _NMP.ZUList.Row[i].Col[3] = PBP(_ChildSq);
                            }

                        }
                    }
                }
            }

            _NMP.N_Page = "";
            // These placeholders guarantee that each sub-table has at least one body row, so the
            // row count below is never short of the writes.
            if (_NMP.lstZU.Count == 0)
            {
                ZU_NMP _ZU = new ZU_NMP();
                _ZU.KN = "-";
                _ZU.PartZuListp.AddRow(new string[]{"-",
                                                    "-",
                                                    "-",
                                                    "-"});
                _NMP.lstZU.Add(_ZU);
            }

            if (_NMP.ZUList.Row.Count == 0)
            {
                _NMP.ZUList.AddRow(new string[]{"-",
                                                    "-",
                                                    "-",
                                                    "-",
                                                    "-"});
            }
            // Each parcel uses three fixed rows (caption, column titles, column numbers) plus its
            // part rows. For example, two parcels with 1 and 4 part rows give k = 4 + 7 = 11.
            int k = 0;
            foreach (ZU_NMP vz in _NMP.lstZU)
            {
                k = k + vz.PartZuListp.Row.Count + 3;
            }

            
            // Six columns hold five values per row, because the third value (Col[2]) is written
            // with column arguments 2 and 3. The row count is the ZUList rows, the fixed rows of
            // section 1 and the section-2 heading, plus k.
            Table tablex1 = document.AddTable(_NMP.ZUList.Row.Count + 7 + k, 6);
            tablex1.Alignment = Alignment.right;
            tablex1.Design = TableDesign.TableNormal;
            tablex1.AutoFit = AutoFit.ColumnWidth;

            Table inserted1 = document.InsertTable(tablex1);
            int k2 = 0;

            // Widths are set cell by cell on every row of the inserted table, using the same six
            // values on each row.
            for (int i = 0; i < _NMP.ZUList.Row.Count+7+k; i++)
            {
                inserted1.Rows[i].Cells[0].Width = 56.692916870117187;
                inserted1.Rows[i].Cells[1].Width = 151.181106567382812;
                inserted1.Rows[i].Cells[2].Width = 141.732284545898437;
                inserted1.Rows[i].Cells[3].Width = 66.141731262207031;
                inserted1.Rows[i].Cells[4].Width = 94.488189697265625;
                inserted1.Rows[i].Cells[5].Width = 170.078750610351563;
            }

            // k2 is the row cursor. Every SetDataCell in a block writes row k2, and k2 is advanced
            // only between blocks, so the order of the increments fixes the row layout.
            SetDataCell(inserted1, k2, 0, 5, 0, true, false, true, true, 0d, VerticalAlignment.Center,
                            Alignment.center, 14d, true, false, false, "ПРОЕКТ МЕЖЕВАНИЯ ЗЕМЕЛЬНЫХ УЧАСТКОВ", true);
            k2++;

            SetDataCell(inserted1, k2, 0, 5, 0, true, false, true, true, 0d, VerticalAlignment.Center,
                            Alignment.center, 14d, true, false, false, "Сведения об измененных земельных участках и их частях", true);
            k2++;


            SetDataCell(inserted1, k2, 0, 5, 0, true, false, true, true, 0d, VerticalAlignment.Center,
                            Alignment.left, 11d, true, false, false, "1. Список измененных земельных участков");
            k2++;

            // Column titles are written from column 5 down to 0. The 2, 3 pair is the span that
            // later receives Col[2].
            SetDataCell(inserted1, k2, 5, 5, 5, true, false, true, true, 0d, VerticalAlignment.Center,
                Alignment.center, 11d, true, false, false, "Обозначение образуемого земельного участка");
            SetDataCell(inserted1, k2, 4, 4, 4, true, false, true, true, 0d, VerticalAlignment.Center,
                Alignment.center, 11d, true, false, false, "Площадь (Р), м2");
            SetDataCell(inserted1, k2, 2, 3, 2, true, false, true, true, 0d, VerticalAlignment.Center,
                Alignment.center, 11d, true, false, false, "Кадастровые номера земельных участков, входящих в состав измененного земельного участка, из которых образованы земельные участки");
            SetDataCell(inserted1, k2, 1, 1, 1, true, false, true, true, 0d, VerticalAlignment.Center,
                Alignment.center, 11d, true, false, false, "Кадастровый номер измененного земельного участка");
            SetDataCell(inserted1, k2, 0, 0, 0, true, false, true, true, 0d, VerticalAlignment.Center,
                Alignment.center, 11d, true, false, false, "№ п/п");

            k2++;

            SetDataCell(inserted1, k2, 5, 5, 5, true, false, true, true, 0d, VerticalAlignment.Center,
                Alignment.center, 11d, false, false, false, "5");
            SetDataCell(inserted1, k2, 4, 4, 4, true, false, true, true, 0d, VerticalAlignment.Center,
                Alignment.center, 11d, false, false, false, "4");
            SetDataCell(inserted1, k2, 2, 3, 2, true, false, true, true, 0d, VerticalAlignment.Center,
                Alignment.center, 11d, false, false, false, "3");
            SetDataCell(inserted1, k2, 1, 1, 1, true, false, true, true, 0d, VerticalAlignment.Center,
                Alignment.center, 11d, false, false, false, "2");
            SetDataCell(inserted1, k2, 0, 0, 0, true, false, true, true, 0d, VerticalAlignment.Center,
                Alignment.center, 11d, false, false, false, "1");

            // Body rows map the stored values onto table columns: Col[4] to 5, Col[3] to 4, Col[2]
            // to 2–3, Col[1] to 1, and Col[0] to 0.
            foreach (ColTable item in _NMP.ZUList.Row)
            {
                k2++;
                SetDataCell(inserted1, k2, 5, 5, 5, true, true, true, true, 0d, VerticalAlignment.Center,
                    Alignment.center, 11d, false, false, false, item.Col[4]);
                SetDataCell(inserted1, k2, 4, 4, 4, true, true, true, true, 0d, VerticalAlignment.Center,
                    Alignment.center, 11d, false, false, false, item.Col[3]);
                SetDataCell(inserted1, k2, 2, 3, 2, true, true, true, true, 0d, VerticalAlignment.Center,
                    Alignment.center, 11d, false, false, false, item.Col[2]);
                SetDataCell(inserted1, k2, 1, 1, 1, true, true, true, true, 0d, VerticalAlignment.Center,
                    Alignment.center, 11d, false, false, false, item.Col[1]);
                SetDataCell(inserted1, k2, 0, 0, 0, true, true, true, true, 0d, VerticalAlignment.Center,
                    Alignment.center, 11d, false, false, false, item.Col[0]);
            }
            
            // Moves past the last body row to the section-2 heading.
            k2++;

       

            SetDataCell(inserted1, k2, 0, 5, 0, true, false, true, true, 0d, VerticalAlignment.Center,
                           Alignment.left, 11d, true, false, false, "2. Сведения об образуемых частях измененных земельных участков");



            // Per parcel this writes a caption with KN, a title row, a number row, and one row per
            // part. That matches the "+ 3" counted into k.
            foreach (ZU_NMP vzu in _NMP.lstZU)
            {
                k2++;

                SetDataCell(inserted1, k2, 0, 5, 0, true, false, true, true, 0d, VerticalAlignment.Center,
                Alignment.left, 11d, false, false, false, "Кадастровый номер земельного участка  " + vzu.KN);
                k2++;
                // In the part sub-table the characteristic spans columns 3–5, so the four part
                // values fill all six columns.
                SetDataCell(inserted1, k2, 3, 5, 3, true, false, true, true, 0d, VerticalAlignment.Center,
                Alignment.center, 11d, true, false, false, "Характеристика части (в том числе содержание ограничения (обременения) прав)");
                SetDataCell(inserted1, k2, 2, 2, 2, true, false, true, true, 0d, VerticalAlignment.Center,
                Alignment.center, 11d, true, false, false, "Площадь (Р), м2");
                SetDataCell(inserted1, k2, 1, 1, 1, true, false, true, true, 0d, VerticalAlignment.Center,
                Alignment.center, 11d, true, false, false, "Обозначение части");
                SetDataCell(inserted1, k2, 0, 0, 0, true, false, true, true, 0d, VerticalAlignment.Center,
                Alignment.center, 11d, true, false, false, "№ п/п");

                k2++;
                SetDataCell(inserted1, k2, 3, 5, 3, true, false, true, true, 0d, VerticalAlignment.Center,
                Alignment.center, 11d, false, false, false, "4");
                SetDataCell(inserted1, k2, 2, 2, 2, true, false, true, true, 0d, VerticalAlignment.Center,
                Alignment.center, 11d, false, false, false, "3");
                SetDataCell(inserted1, k2, 1, 1, 1, true, false, true, true, 0d, VerticalAlignment.Center,
                Alignment.center, 11d, false, false, false, "2");
                SetDataCell(inserted1, k2, 0, 0, 0, true, false, true, true, 0d, VerticalAlignment.Center,
                Alignment.center, 11d, false, false, false, "1");


                foreach (ColTable item in vzu.PartZuListp.Row)
                {
                    k2++;

                    SetDataCell(inserted1, k2, 3, 5, 3, true, true, true, true, 0d, VerticalAlignment.Center,
                        Alignment.center, 11d, false, false, false, item.Col[3]);
                    SetDataCell(inserted1, k2, 2, 2, 2, true, true, true, true, 0d, VerticalAlignment.Center,
                        Alignment.center, 11d, false, false, false, item.Col[2]);
                    SetDataCell(inserted1, k2, 1, 1, 1, true, true, true, true, 0d, VerticalAlignment.Center,
                        Alignment.center, 11d, false, false, false, item.Col[1]);
                    SetDataCell(inserted1, k2, 0, 0, 0, true, true, true, true, 0d, VerticalAlignment.Center,
                        Alignment.center, 11d, false, false, false, item.Col[0]);
                    
                }
            }


            // A one-point, zero-spacing paragraph follows the table, so it takes almost no
            // vertical space in the document.
            Paragraph p20 = document.InsertParagraph(" ");
            p20.Font(new FontFamily("Times New Roman"));
            p20.FontSize(1d);
            p20.Spacing(0d);
            p20.SpacingAfter(0d);
            p20.SpacingBefore(0d);
            p20.LineSpacing = (float)0.0;
            p20.SetLineSpacing(LineSpacingType.Line, 0f);

        }

        /// <summary>
        /// Areas below 1 (including negatives) keep two decimals using the default Math.Round mode.
        /// Larger areas are rounded to whole numbers with midpoints going up, e.g. 2.5 becomes "3"
        /// and 0.456 becomes "0.46". ToString uses the current culture, so the decimal separator
        /// follows it.
        /// </summary>
        public static string GetPMSquare(double ts)
        {
            string s = string.Empty;
            if (ts < 1)
                s = Math.Round(ts, 2).ToString();
            else
                s = Math.Round(ts, 0, MidpointRounding.AwayFromZero).ToString();

            return s;
        }

        public string GetPMSquareS(string s, double ts)
        {
            string s5 = string.Empty;
            if (s == "-" || s == "весь")
            {
                s5 = GetPMSquare(ts);
            }
            else
            {
                s5 = GetPMSquare(Convert.ToDouble(s));
            }

            return s5;
        }

        /// <summary>
        /// The address is '\r'-separated pairs: the value at even index i and its type at i+1.
        /// Pairs at 0 and 2 print as "value type.", and later pairs as "type. value". Blank values
        /// are skipped, and ", " goes before every piece after the first. For example,
        /// ["A","obl","","","B","g"] gives "A obl., g. B".
        /// </summary>
        public string GetAddressView(string address)
        {
            if (address == null)
                return string.Empty;
            else
            {
                char _Point = '.';
                string result = string.Empty;
                string _zapat = string.Empty;
                char[] _CharsEnt = new char[] { '\r' };
                string[] _arrAdres = address.Split(_CharsEnt);
                // Stepping by two while i < Length-1 keeps i+1 in range. With an odd element
                // count, the last element is never read.
                for (int i = 0; i < _arrAdres.Length - 1; i += 2)
                {
                    // The else binds to the inner "if (i <= 2)", so blank values are skipped in
                    // both branches, just as in the braced copies below.
                    if (_arrAdres[i].Trim().Length > 0)
                        if (i <= 2)
                        {
                            result += _zapat + _arrAdres[i] + " " + (_arrAdres[i + 1].Trim().Length > 0 ? _arrAdres[i + 1] + _Point : string.Empty);
                            _zapat = ", ";
                        }
                        else
                        {
                            result += _zapat + (_arrAdres[i + 1].Trim().Length > 0 ? _arrAdres[i + 1] + _Point : string.Empty) + " " + _arrAdres[i];
                            _zapat = ", ";
                        }
                }
                return result;
            }
        }

        /// <summary>
        /// Same formatting as GetAddressView, except that the pair starting at index 18 is left
        /// out.
        /// </summary>
        public string GetAddressViewNotOther(string address)
        {
            if (address == null)
                return string.Empty;
            else
            {
                char _Point = '.';
                string result = string.Empty;
                string _zapat = string.Empty;
                char[] _CharsEnt = new char[] { '\r' };
                string[] _arrAdres = address.Split(_CharsEnt);
                for (int i = 0; i < _arrAdres.Length - 1; i += 2)
                {
                    if (_arrAdres[i].Trim().Length > 0)
                    {
                        if (i <= 2)
                        {
                            result += _zapat + _arrAdres[i] + " " + (_arrAdres[i + 1].Trim().Length > 0 ? _arrAdres[i + 1] + _Point : string.Empty);
                            _zapat = ", ";
                        }
                        else
                        {
                            if (i != 18)
                            {
                                result += _zapat + (_arrAdres[i + 1].Trim().Length > 0 ? _arrAdres[i + 1] + _Point : string.Empty) + " " + _arrAdres[i];
                                _zapat = ", ";
                            }
                        }
                    }
                }
                return result;
            }
        }


        /// <summary>
        /// Emits only the pair starting at index 18, in "type. value." form. The result is empty
        /// when that value is blank or the array has fewer than 20 elements.
        /// </summary>
        public string GetAddressViewOther(string address)
        {
            if (address == null)
                return string.Empty;
            else
            {
                char _Point = '.';
                string result = string.Empty;
                string _zapat = string.Empty;
                char[] _CharsEnt = new char[] { '\r' };
                string[] _arrAdres = address.Split(_CharsEnt);
                for (int i = 0; i < _arrAdres.Length - 1; i += 2)
                {
                    if (_arrAdres[i].Trim().Length > 0)
                    {
                        if (i == 18)
                        {
                            result += _zapat + (_arrAdres[i + 1].Trim().Length > 0 ? _arrAdres[i + 1] + _Point : string.Empty) + " " + _arrAdres[i];
                            _zapat = ", ";
                        }
                    }
                }
                return result;
            }
        }


        /// <summary>
        /// Same formatting as the one-argument GetAddressView, except that the pair starting at
        /// index 16 is left out.
        /// </summary>
        public string GetAddressView(string address, bool kv)
        {
            if (address == null)
                return string.Empty;
            else
            {
                char _Point = '.';
                string result = string.Empty;
                string _zapat = string.Empty;
                char[] _CharsEnt = new char[] { '\r' };
                string[] _arrAdres = address.Split(_CharsEnt);
                for (int i = 0; i < _arrAdres.Length - 1; i += 2)
                {
                    if (_arrAdres[i].Trim().Length > 0)
                    {
                        if (i <= 2)
                        {
                            result += _zapat + _arrAdres[i] + " " + (_arrAdres[i + 1].Trim().Length > 0 ? _arrAdres[i + 1] + _Point : string.Empty);
                            _zapat = ", ";
                        }
                        else
                        {
                            if (i != 16)
                            {
                                result += _zapat + (_arrAdres[i + 1].Trim().Length > 0 ? _arrAdres[i + 1] + _Point : string.Empty) + " " + _arrAdres[i];
                                _zapat = ", ";
                            }
                        }
                    }
                }
                return result;
            }
        }

        /// <summary>
        /// Splits the same '\r' layout into fixed slots: 0 subject, 2 district, 4 city, 6
        /// settlement, 8 street, 10 house, 12 building, 14 structure, 16 flat, each paired with its
        /// type at the next index. Subject and district read "value type.", and the rest read
        /// "type. value". A non-null address must split into at least 19 elements, or the fixed
        /// indexing throws IndexOutOfRangeException.
        /// </summary>
        public void GetAddressView(string address, out string subject, out string raion, out string gorod, out string np, out string street, out string dom, out string korp, out string stroen, out string kv, out string inoe)
        {
            // Every out value starts empty, so a null address returns all empty strings. _sep
            // below is always empty, so each slot is just its formatted pair.
            inoe = kv = stroen = korp = dom = street = np = gorod = raion = subject = string.Empty;
            if (address == null)
            {
                inoe = kv = stroen = korp = dom = np = gorod = raion = subject = string.Empty;
            }
            else
            {
                char _Point = '.';
                string _sep = string.Empty;
                
                char[] _CharsEnt = new char[] { '\r' };
                string[] _arrAdres = address.Split(_CharsEnt);
                int i = 0;

                if (_arrAdres[i].Trim().Length > 0)
                    subject = subject + _sep + (_arrAdres[i] + " " + (_arrAdres[i + 1].Trim().Length > 0 ? _arrAdres[i + 1] + _Point : string.Empty));

                i = 2;
                if (_arrAdres[i].Trim().Length > 0)
                    raion = raion + _sep + (_arrAdres[i] + " " + (_arrAdres[i + 1].Trim().Length > 0 ? _arrAdres[i + 1] + _Point : string.Empty));


                i = 4;
                if (_arrAdres[i].Trim().Length > 0)
                    gorod = gorod + _sep + ((_arrAdres[i + 1].Trim().Length > 0 ? _arrAdres[i + 1] + _Point : string.Empty) + " " + _arrAdres[i]);


                i = 6;
                    if (_arrAdres[i].Trim().Length > 0)
                        np = np + _sep + ((_arrAdres[i + 1].Trim().Length > 0 ? _arrAdres[i + 1] + _Point : string.Empty) + " " + _arrAdres[i]);
                

                i = 8;
                    if (_arrAdres[i].Trim().Length > 0)
                        street = street + _sep + ((_arrAdres[i + 1].Trim().Length > 0 ? _arrAdres[i + 1] + _Point : string.Empty) + " " + _arrAdres[i]);
                

                i = 10;
                    if (_arrAdres[i].Trim().Length > 0)
                        dom = dom + _sep + ((_arrAdres[i + 1].Trim().Length > 0 ? _arrAdres[i + 1] + _Point : string.Empty) + " " + _arrAdres[i]);
                
                i = 12;
                    if (_arrAdres[i].Trim().Length > 0)
                        korp = korp + _sep + ((_arrAdres[i + 1].Trim().Length > 0 ? _arrAdres[i + 1] + _Point : string.Empty) + " " + _arrAdres[i]);
                

                i = 14;
                    if (_arrAdres[i].Trim().Length > 0)
                        stroen = stroen + _sep + ((_arrAdres[i + 1].Trim().Length > 0 ? _arrAdres[i + 1] + _Point : string.Empty) + " " + _arrAdres[i]);
                
                i = 16;
                    if (_arrAdres[i].Trim().Length > 0)
                        kv = kv + _sep + ((_arrAdres[i + 1].Trim().Length > 0 ? _arrAdres[i + 1] + _Point : string.Empty) + " " + _arrAdres[i]);
                
                   // The "other" slot takes element 18 as it is, without trimming and without a
                   // type.
                   inoe = _arrAdres[18];
            }
        }


        /// <summary>
        /// When GetFullKNParam reports a short export and the number has more than three ':'
        /// blocks, the first three blocks are dropped and the leading colon is kept. For example,
        /// "11:22:333:44" gives ":44". Numbers with three or fewer blocks come back unchanged.
        /// </summary>
        public string GetKN(string _kn)
        {
            string result = _kn;
            // Проверяем тип выгрузки кадастрового номера
            bool fullkn = GetFullKNParam();
            // Если выгрузка неполная, то сокращаем кадастровый номер
            if (!fullkn)
            {

                string[] SplitKN = _kn.Split(":".ToCharArray()[0]);
                // если кол-во блоков в кадастровом номере больше 3
                if (SplitKN.Length > 3)
                {
                    result = string.Empty;
                    // то начинаем добавлять блоки кадастрового номера в итоговую строку
                    for (int i = 3; i < SplitKN.Length; i++)
                    {
                        result += ":" + SplitKN[i];
                    }
                }
            }

            return result;
        }
        /// <summary>
        /// Определяет параметр
        /// </summary>
        /// <param name="_color">Значение параметра</param>
        /// <param name="_default">Значение параметра по умолчанию</param>
        protected Color GetColorFromParam(string _color, Color _default)
        {
            // The non-short-circuit & is harmless here, because comparing a null string with !=
            // does not throw. The text is read as a packed 32-bit ARGB integer, e.g. "-16777216"
            // is opaque black. Non-numeric text makes Convert.ToInt32 throw FormatException.
            if (_color != string.Empty & _color != null)
                return Color.FromArgb(Convert.ToInt32(_color));
            else
                return _default;
        }

        /// <summary>
        /// Null or empty text yields the default. Otherwise the text is parsed as an integer, and
        /// non-numeric text throws FormatException.
        /// </summary>
        private int GetIndexFromParam(string _param, int _default)
        {
            if (_param != string.Empty & _param != null)
                return Convert.ToInt32(_param);
            else
                return _default;
        }
        /// <summary>
        /// A parsed 0 maps to 1, and every other integer maps to 2. Null or empty text returns the
        /// default unchanged.
        /// </summary>
        protected int GetTypeLineFromParam(string _param, int _default)
        {
            if (_param != string.Empty & _param != null)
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
        /// A parsed 0 maps to 6, and every other integer maps to 9. Null or empty text returns the
        /// default unchanged.
        /// </summary>
        protected int GetTypePointFromParam(string _param, int _default)
        {
            if (_param != string.Empty & _param != null)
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
        /// True when cadnum appears in any object's zuPrevNumbers. Every object is scanned even
        /// after a hit, and an empty array gives false.
        /// </summary>
        private bool IsParentObj(string cadnum, ALLObjectInfoItem[] arrObj)
        {
            bool e = false;
            foreach (ALLObjectInfoItem item in arrObj)
            {
                string[] pre = item.zuPrevNumbers.ToArray();
                foreach (var r in pre)
                {
                    if (r == cadnum)
                        e = true;
                }
            }
            return e;
        }

        /// <summary>
        /// Starts from true and becomes false as soon as any point of any object has a method code
        /// other than the two listed. An empty array, or objects with no points, yield true.
        /// </summary>
        public bool UseAnalitik(ALLObjectInfoItem[] objs)
        {
            bool isCKProject = true;
            foreach (ALLObjectInfoItem item in objs)
            {
                geomPointItem[] arrP = geomPointItem.GetObjectPoints(item.Id, true);
                foreach (geomPointItem g in arrP)
                {
                    if (g.pntMethod != "692006000000" & g.pntMethod != "692003000000")
                    {
                        isCKProject = false;
                    }
                }
            }
            return isCKProject;
        }
    }
}
