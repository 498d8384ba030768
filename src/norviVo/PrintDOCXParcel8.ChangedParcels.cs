/*
 * Builds the data for the report section on changed parcels and renders it either as HTML or into
 * a DocX document. First it gathers, without duplicates, the project parcels whose vellenixl
 * numbers appear in the previous numbers of the selected parcels. For each of them it fills a
 * ZU_NMP: lists of child parcels or contours that differ from the file copy, notes, and agreed
 * zones. It also fills a table of parts absent from the file copy together with all child parcels,
 * and one CZU_NMP boundary-point table per such part or child. Every entry goes into one
 * NewZuData_NMP, which HTML_ChangeZuData_NMP or DOCX_ChangeZuData_NMP receives at the end. The
 * method reads arrObjSel[0], so it needs at least one selected parcel, and it uses the shared
 * fields _project, _basepath and partkind.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using kiCommonType;
using aldeLia;
using Novacode;

namespace norviVo
{
    public partial class PrintDOCXParcel8
    {
        #region Methods
        /// <summary>
        /// Сведения об исходных земельных участках
        /// </summary>
        public T DOCX_PrintChangeZuDataMP<T>(DocX document, ALLObjectInfoItem[] arrObjSel, CheckedListBox _cb, ZUSostavMP _mp, string FistPageNum, bool markbeg, bool markend)
        {
            // список участков для которых нужно распечатать сведения об учтенных частях
            List<ALLObjectInfoItem> lstAdd = new List<ALLObjectInfoItem>();
            // сбор всех участков проекта, на которых есть ссылка
            ALLObjectInfoItem[] arr = arrObjSel[0].Project.GetObjectList(true);
            // сбор всех участков в файле, на которых есть ссылка
            ALLObjectInfoItem[] arr2 = arrObjSel[0].FileParent.GetObjectList(true);

            // цикл по всем выбранным участкам
            foreach (ALLObjectInfoItem arrObj1 in arrObjSel)
            {
                // провер. есть ли в предыдущих участках
                foreach (ALLObjectInfoItem item in arr)
                {
                    // A project parcel is kept when any selected parcel lists its vellenixl number
                    // among its previous numbers. The scan over lstAdd keeps each number once, so
                    // two selected parcels that name the same previous parcel produce one entry.
                    if (arrObj1.zuPrevNumbersOnly.Contains(item.zuVellenixlNumber))
                    {
                        bool IsSelect = false;
                        foreach (ALLObjectInfoItem item2 in lstAdd)
                        {
                            if (item2.zuVellenixlNumber == item.zuVellenixlNumber) IsSelect = true;
                        }
                        if (!IsSelect) lstAdd.Add(item);
                    }
                }
            }

            // zdht gets one ZU_NMP per lstAdd entry, in lstAdd order, plus the page number. It is
            // the single object passed to the renderer at the end.
            NewZuData_NMP zdht = new NewZuData_NMP();
            // цикл по всем участкам для которых нужно распечатать сведения об учтенных частях
            bool IsZU = false;
            foreach (ALLObjectInfoItem Obj1 in lstAdd)
            {
                // Finds the file copy of the same parcel. If several share the vellenixl number,
                // the last match wins. If none matches, Obj stays null, and the part comparisons
                // below treat it as having no parts.
                ALLObjectInfoItem Obj2 = null;
                foreach (ALLObjectInfoItem Obj3 in arr2)
                {
                    if (Obj3.zuVellenixlNumber == Obj1.zuVellenixlNumber)
                    {
                        Obj2 = Obj3;
                    }
                }
                ALLObjectInfoItem Obj = Obj2;
                // сведения о частях учтенного участка которые не соответствуют частям выбранного участка
                ALLObjPartInfoItem[] partList = Obj1.GetPartList();
                // сведения об обособленных участках
                ALLObjectInfoItem[] objChildList = Obj1.GetChildList(true);

                // данные для раздела ELZU_ZU
                ZU_NMP item = new ZU_NMP();
                // KN is the parcel's own vellenixl number, and Adres and KN_IN start as "-". They
                // stay "-" unless the branches below find a file copy to compare with.
                item.KN = Obj1.zuVellenixlNumber;
                item.Adres = "-";
                // For a multi-contour parcel, Adres lists the child parcels of the file copy whose
                // vellenixl numbers are absent among the selected parcel's children. It stays "-"
                // when there is no file copy.
                if (Obj1.zuName == ALLZUName.Многоконтурный)
                {
                    // Children of the selected parcel are looked up under the parent of the first
                    // selected parcel, by Obj1's Id. The file copy is found again by cadastral
                    // number, separately from Obj above.
                    ALLObjectInfoItem[] objSelChild = ALLObjectInfoItem.GetChildList(arrObjSel[0].Parent, Obj1.Id, true);
                    ALLObjectInfoItem objOld = arrObjSel[0].FileParent.GetObjectByCadNum(Obj1.zuVellenixlNumber, true);
                    if (objOld != null)
                    {
                        ALLObjectInfoItem[] objOldChild = ALLObjectInfoItem.GetChildList(objOld.Parent, objOld.Id, true);
                        string Adr = string.Empty;
                        foreach (ALLObjectInfoItem Chl in objOldChild)
                        {
                            bool IsSelect = false;
                            foreach (ALLObjectInfoItem Chl2 in objSelChild)
                            {
                                if (Chl2.zuVellenixlNumber == Chl.zuVellenixlNumber) IsSelect = true;
                            }
                            // Only the file copy's children with no same-numbered child on the
                            // selected side are collected. If every child matches, Adres becomes
                            // an empty string, not "-".
                            if (!IsSelect) Adr += Chl.zuVellenixlNumber + ", ";
                        }
                        // The trailing separator is removed by trimming spaces first and then
                        // commas, so "A, B, " becomes "A, B".
                        Adr = Adr.TrimEnd(' ');
                        Adr = Adr.TrimEnd(',');
                        item.Adres = Adr;
                    }
                }

                // KN_IN compares in the opposite direction from Adres: it lists the selected
                // parcel's children, not the file copy's.
                item.KN_IN = "-";
                if (Obj1.zuName == ALLZUName.Многоконтурный)
                {
                    ALLObjectInfoItem[] objSelChild = ALLObjectInfoItem.GetChildList(arrObjSel[0].Parent, Obj1.Id, true);
                    ALLObjectInfoItem objOld = arrObjSel[0].FileParent.GetObjectByCadNum(Obj1.zuVellenixlNumber, true);
                    if (objOld != null)
                    {
                        ALLObjectInfoItem[] objOldChild = ALLObjectInfoItem.GetChildList(objOld.Parent, objOld.Id, true);
                        string Adr = string.Empty;
                        foreach (ALLObjectInfoItem Chl in objSelChild)
                        {
                            bool IsSelect = false;
                            foreach (ALLObjectInfoItem Chl2 in objOldChild)
                            {
                                // A selected child counts as unchanged only if a file child has
                                // both the same number and the same zuSquare. For example, the
                                // same number with area 1200 against 1250 is listed.
                                if (Chl2.zuVellenixlNumber == Chl.zuVellenixlNumber && Chl2.zuSquare == Chl.zuSquare) IsSelect = true;
                            }
                            if (!IsSelect) Adr += Chl.zuVellenixlNumber + ", ";
                        }
                        Adr = Adr.TrimEnd(' ');
                        Adr = Adr.TrimEnd(',');
                        item.KN_IN = Adr;
                    }
                }
                else
                {
                    // For a parcel that is not multi-contour, its geometry contours are compared
                    // only when there is more than one. With a single contour, KN_IN stays "-".
                    geomContourItem[] geomContourList = geomContourItem.GetContourList(Obj1.Id, geomContourTypeObject.Объект, Obj1.zuVellenixlNumber);
                    if (geomContourList.Length > 1)
                    {
                        ALLObjectInfoItem objOld = arrObjSel[0].FileParent.GetObjectByCadNum(Obj1.zuVellenixlNumber, true);
                        if (objOld != null)
                        {
                            geomContourItem[] geomContourListOld = geomContourItem.GetContourList(objOld.Id, geomContourTypeObject.Объект, objOld.zuVellenixlNumber);
                            string Adr = string.Empty;
                            foreach (geomContourItem Chl in geomContourListOld)
                            {
                                bool IsSelect = false;
                                foreach (geomContourItem Chl2 in geomContourList)
                                {
                                    // An old contour counts as kept only when a current contour
                                    // has the same cnNumberViewParcel and an equal cnArea. Unlike
                                    // the branch above, the numbers listed here are the old
                                    // contours' cnNumberRecord values.
                                    if (Chl2.cnNumberViewParcel == Chl.cnNumberViewParcel)
                                    {
                                        if (Chl2.cnArea == Chl.cnArea)
                                        {
                                            IsSelect = true;
                                        }
                                    }
                                }
                                if (!IsSelect) Adr += Chl.cnNumberRecord + ", ";
                            }
                            Adr = Adr.TrimEnd(' ');
                            Adr = Adr.TrimEnd(',');
                            item.KN_IN = Adr;
                        }
                    }
                }

                string N_ON = string.Empty;
                // Picks the first matching entry in lstAdd. Since lstAdd holds unique vellenixl
                // numbers, that entry is Obj1 itself.
                foreach (ALLObjectInfoItem arrObj1 in lstAdd)
                {
                    if (arrObj1.zuVellenixlNumber == Obj1.zuVellenixlNumber)
                    {
                        // The text is built with OKSZuSTR, with line breaks between entries.
                        N_ON = arrObj1.OKSZuSTR(Environment.NewLine);
                    }
                }
                item.N_ON = RT(N_ON);
                item.Other = RT(Obj1.zuNoteTXT);
                // ZU_SMEG starts empty and is filled from sog below. With no zones it ends as ""
                // rather than "-".
                item.ZU_SMEG = "";
                // собер перечень всех согласованых зон
                List<string> sog = new List<string>();
                geomContourItem[] geomContourList2 = geomContourItem.GetContourList(Obj1.Id, geomContourTypeObject.Объект, Obj1.zuVellenixlNumber);
                // Zones from the parcel and from every one of its contours are merged when the
                // parcel is multi-contour by name or has more than one geometry contour. Otherwise
                // only the parcel's own GrZu is used. sog keeps the order of first appearance and
                // drops repeats.
                if (Obj1.zuName == ALLZUName.Многоконтурный || geomContourList2.Length > 1)
                {
                    string[] grZu = Obj1.GrZu;
                    if (grZu.Length > 0)
                    {
                        // The loop is 1-based and indexes with i - 1, so it visits each element
                        // once from first to last.
                        for (int i = 1; i <= grZu.Length; i++)
                        {
                            if (!sog.Contains(grZu[i - 1])) sog.Add(grZu[i - 1]);
                        }
                    }
                    foreach (geomContourItem geomContourItem in geomContourList2)
                    {
                        string[] grZu2 = geomContourItem.GrZu;
                        if (grZu2.Length > 0)
                        {
                            for (int i = 1; i <= grZu2.Length; i++)
                            {
                                if (!sog.Contains(grZu2[i - 1])) sog.Add(grZu2[i - 1]);
                            }
                        }
                    }
                }
                else
                {
                    string[] grZu = Obj1.GrZu;
                    if (grZu.Length > 0)
                    {
                        for (int i = 1; i <= grZu.Length; i++)
                        {
                            if (!sog.Contains(grZu[i - 1])) sog.Add(grZu[i - 1]);
                        }
                    }
                }

                foreach (string s in sog)
                {
                    item.ZU_SMEG += s + ", ";
                }
                // Joined with ", " and trimmed in the same way as Adres, so zones ["Z1", "Z2"]
                // give "Z1, Z2".
                item.ZU_SMEG = item.ZU_SMEG.TrimEnd(' ').TrimEnd(',');

                // сборка сведений об учтенных частях
                IsZU = false;
                // i1 numbers the rows continuously across both loops below. For example, two
                // unmatched parts and one child parcel give rows 1, 2 and 3.
                int i1 = 0;
                foreach (ALLObjPartInfoItem itemDel in partList)
                {
                    bool IsSelect = false;
                    // When no file copy was found, the empty array makes every part count as
                    // absent, so every part of Obj1 is listed.
                    ALLObjPartInfoItem[] PartObj = Obj != null ? Obj.GetPartList() : new ALLObjPartInfoItem[0];
                    foreach (ALLObjPartInfoItem Prt2 in PartObj)
                    {
                        if (Prt2.partNumberRecord == itemDel.partNumberRecord) IsSelect = true;
                    }
                    // Only parts whose partNumberRecord is missing from the file copy's parts get
                    // a row. The row's second column is the parcel number and the part number
                    // joined by "/".
                    if (!IsSelect)
                    {
                        i1++;
                        geomContourItem[] ContList = geomContourItem.GetContourList(itemDel.Id, geomContourTypeObject.Часть, itemDel.partNumberRecord);
                        string s1 = DTS(itemDel.dopSquareStr);
                        string s2 = DTS(itemDel.dopInaccuracyStr);
                        // For a part with several contours, the area column becomes "-". The
                        // accuracy column then holds the total area, "±", the accuracy, a blank
                        // line, and one "(record)area±inaccuracy" line per contour, with values
                        // formatted to two decimals.
                        if (ContList.Length > 1)
                        {
                            s2 = s1 + "±" + s2;
                            s2 += Environment.NewLine;
                            foreach (geomContourItem cnt in ContList)
                            {
                                s2 += Environment.NewLine + "(" + cnt.cnNumberRecord + ")" + RT(DTS(cnt.cnArea.ToString("0.00"))) + "±" + DTS(NI(cnt.cnInaccuracy.ToString("0.00")));
                            }
                            s1 = "-";
                        }
                        item.PartZuList.AddRow(new string[] {
                            i1.ToString(),
                            RT(Obj1.zuVellenixlNumber + "/" + itemDel.partNumberRecord),
                            s1,
                            s2,
                            RT(GetCharCZU(itemDel))
                        });
                        IsZU = true;
                    }
                }
                // Every child parcel is listed, whether or not the file copy has it. The last
                // column says "Условный участок" or "Обособленный участок" for those two kinds and
                // is empty otherwise.
                foreach (ALLObjectInfoItem itemDel in objChildList)
                {
                    i1++;
                    string s1 = "";
                    if (itemDel.zuName == ALLZUName.onConditional) s1 = "Условный участок";
                    if (itemDel.zuName == ALLZUName.onDetached) s1 = "Обособленный участок";
                    item.PartZuList.AddRow(new string[] {
                        i1.ToString(),
                        RT(itemDel.zuVellenixlNumber),
                        DTS(itemDel.zuSquareStr),
                        DTS(itemDel.zuErrorSquareStr),
                        RT(s1)
                    });
                    IsZU = true;
                }
                // A single row of five dashes is added only when neither loop added a row, so the
                // table is never empty.
                if (!IsZU) item.PartZuList.AddRow(new string[] {
                        "-",
                        "-",
                        "-",
                        "-",
                        "-"
                    });

                // данные для раздела CZU
                bool IsDel = false;
                // IsDel records whether any CZU entry was added for this parcel. If none was, a
                // dash entry is added further down.
                if (partList.Length > 0)
                {
                    foreach (ALLObjPartInfoItem partObj in partList)
                    {
                        // провер. есть ли часть в выбранном участке
                        ALLObjPartInfoItem[] PartObj = Obj != null ? Obj.GetPartList() : new ALLObjPartInfoItem[0];
                        IsZU = false;
                        bool IsSelect = false;
                        foreach (ALLObjPartInfoItem Prt2 in PartObj)
                        {
                            if (Prt2.partNumberRecord == partObj.partNumberRecord) IsSelect = true;
                        }
                        // This uses the same membership test as the parts table above, so each
                        // listed part also gets its own point table here.
                        if (!IsSelect)
                        {
                            IsDel = true;
                            IsZU = false;

                            CZU_NMP item2 = new CZU_NMP();
                            item2.KN = Obj1.zuVellenixlNumber + "/" + partObj.partNumberRecord;
                            // arrSt holds the row of the first point of the current ring. It is
                            // added again when a point flagged pntStart is reached, which closes
                            // the ring in the table; for points P1, P2, P3 with P3 flagged, the
                            // rows are P1, P2, P3, P1.
                            string[] arrSt = new string[5];
                            bool IsFst = true;
                            geomContourItem[] ContList = geomContourItem.GetContourList(partObj.Id, geomContourTypeObject.Часть, partObj.partNumberRecord);
                            foreach (geomContourItem cnt in ContList)
                            {
                                // When a part has several contours, each contour's points follow a
                                // header row holding the contour's cnNumberViewParcel and "$" in
                                // the second column.
                                if (ContList.Length > 1) item2.GrPartList.AddRow(new string[] { cnt.cnNumberViewParcel, "$", "", "", "" });
                                foreach (geomPointItem grpt in cnt.Points)
                                {
                                    if (IsFst)
                                    {
                                        // When _mp.XY is false the row order is X then Y; when it
                                        // is true, Y comes before X. The same switch applies to
                                        // every point row below.
                                        if (!_mp.XY)
                                        {
                                            arrSt = new string[] {
                                                GetNumIsx(grpt.pntNumView, grpt.pntUtPointId, _project.File.Id),
                                                grpt.pntX.ToString("0.00"),
                                                grpt.pntY.ToString("0.00"),
                                                DTN(grpt.pntError.ToString("0.00")),
                                                partkind
                                            };
                                        }
                                        else
                                        {
                                            arrSt = new string[] {
                                                GetNumIsx(grpt.pntNumView, grpt.pntUtPointId, _project.File.Id),
                                                grpt.pntY.ToString("0.00"),
                                                grpt.pntX.ToString("0.00"),
                                                DTN(grpt.pntError.ToString("0.00")),
                                                partkind
                                            };
                                        }
                                        IsFst = false;
                                    }
                                    if (!_mp.XY)
                                    {
                                        item2.GrPartList.AddRow(new string[] {
                                            GetNumIsx(grpt.pntNumView, grpt.pntUtPointId, _project.File.Id),
                                            grpt.pntX.ToString("0.00"),
                                            grpt.pntY.ToString("0.00"),
                                            DTN(grpt.pntError.ToString("0.00")),
                                            partkind
                                        });
                                    }
                                    else
                                    {
                                        item2.GrPartList.AddRow(new string[] {
                                            GetNumIsx(grpt.pntNumView, grpt.pntUtPointId, _project.File.Id),
                                            grpt.pntY.ToString("0.00"),
                                            grpt.pntX.ToString("0.00"),
                                            DTN(grpt.pntError.ToString("0.00")),
                                            partkind
                                        });
                                    }
                                    IsZU = true;
                                    // The flag is tested with a bitwise AND, so other status bits
                                    // on the point do not matter. After the closing row, IsFst is
                                    // reset so that the next point starts a new ring.
                                    if ((grpt.pntStatus & geomPointStatus.pntStart) == geomPointStatus.pntStart)
                                    {
                                        item2.GrPartList.AddRow(arrSt);
                                        IsFst = true;
                                    }
                                }
                            }
                            // IsZU was reset for this part before its points, so a part without
                            // any contour points gets a single dash row.
                            if (!IsZU) item2.GrPartList.AddRow(new string[] { "-", "-", "-", "-", "-" });
                            item.lstCZU.Add(item2);
                        }
                    }
                }

                // Child parcels take their points from GetObjectPoints and get no contour header
                // rows. Otherwise rings are closed by the same pntStart logic, and IsDel is set
                // even if a child has no points.
                if (objChildList.Length > 0)
                {
                    IsDel = true;
                    foreach (ALLObjectInfoItem ObjChl in objChildList)
                    {
                        IsZU = false;

                        CZU_NMP item2 = new CZU_NMP();
                        item2.KN = ObjChl.zuVellenixlNumber;
                        string[] arrSt = new string[5];
                        bool IsFst = true;
                        geomPointItem[] pts = geomPointItem.GetObjectPoints(ObjChl.Id, true);
                        foreach (geomPointItem grpt in pts)
                        {
                            if (IsFst)
                            {
                                if (!_mp.XY)
                                {
                                    arrSt = new string[] {
                                        GetNumIsx(grpt.pntNumView, grpt.pntUtPointId, _project.File.Id),
                                        grpt.pntX.ToString("0.00"),
                                        grpt.pntY.ToString("0.00"),
                                        DTN(grpt.pntError.ToString("0.00")),
                                        partkind
                                    };
                                }
                                else
                                {
                                    arrSt = new string[] {
                                        GetNumIsx(grpt.pntNumView, grpt.pntUtPointId, _project.File.Id),
                                        grpt.pntY.ToString("0.00"),
                                        grpt.pntX.ToString("0.00"),
                                        DTN(grpt.pntError.ToString("0.00")),
                                        partkind
                                    };
                                }
                                IsFst = false;
                            }
                            if (!_mp.XY)
                            {
                                item2.GrPartList.AddRow(new string[] {
                                    GetNumIsx(grpt.pntNumView, grpt.pntUtPointId, _project.File.Id),
                                    grpt.pntX.ToString("0.00"),
                                    grpt.pntY.ToString("0.00"),
                                    DTN(grpt.pntError.ToString("0.00")),
                                    partkind
                                });
                            }
                            else
                            {
                                item2.GrPartList.AddRow(new string[] {
                                    GetNumIsx(grpt.pntNumView, grpt.pntUtPointId, _project.File.Id),
                                    grpt.pntY.ToString("0.00"),
                                    grpt.pntX.ToString("0.00"),
                                    DTN(grpt.pntError.ToString("0.00")),
                                    partkind
                                });
                            }
                            IsZU = true;
                            if ((grpt.pntStatus & geomPointStatus.pntStart) == geomPointStatus.pntStart)
                            {
                                item2.GrPartList.AddRow(arrSt);
                                IsFst = true;
                            }
                        }
                        if (!IsZU) item2.GrPartList.AddRow(new string[] { "-", "-", "-", "-", "-" });
                        item.lstCZU.Add(item2);
                    }
                }

                // When neither unmatched parts nor child parcels produced an entry, one entry with
                // KN "-" and a dash row keeps the CZU section non-empty.
                if (!IsDel)
                {
                    CZU_NMP item2 = new CZU_NMP();
                    item2.KN = "-";
                    item2.GrPartList.AddRow(new string[] { "-", "-", "-", "-", "-" });
                    item.lstCZU.Add(item2);
                }

                zdht.lstZU.Add(item);
            }
            // FistPageNum is already a string, so ToString returns the same text.
            zdht.N_Page = FistPageNum.ToString();

            // The output form is chosen by the simple name of T. For "HTMLFile", the renderer's
            // result is cast through object to T; otherwise the method returns true boxed and cast
            // to T, which throws InvalidCastException unless T is bool or object.
            if (typeof(T).Name == "HTMLFile")
            {
                // The HTML template path is built from _basepath with a fixed subfolder and file
                // name.
                string file = _basepath + "\\HTML\\6.Сведения об изменяемых участках.html";
                return (T)(object)HTML_ChangeZuData_NMP(file, zdht);
            }
            else
            {
                // The data is written straight into the given DocX document, and markbeg and
                // markend are passed on unchanged.
                DOCX_ChangeZuData_NMP(document, zdht, markbeg, markend);
                return (T)(object)true;
            }
        }
        #endregion
    }
}
