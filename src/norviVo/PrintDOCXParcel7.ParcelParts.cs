/*
 * Builds the data for the report on land-plot parts and renders it either into an HTML template or
 * into a DOCX document. DOCX_PrintNewCZuDataMP walks every selected object and fills three lists
 * of NewZuData_NMP: boundary points of parts, points with existing and new coordinates, and
 * summary rows of parts. Each list gets a dash placeholder when no object filled it.
 * DOCX_PrintNewCZuDataMPEZP fills only lstZU, from the first selected object. Both builders hand
 * the result to HTML_NewCZuData_NMP, which turns lstZU and lstAZU into table markup for the
 * template's bookmarks, or to DOCX_NewCZuData_NMP, chosen by the type argument T.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using System.Collections.Generic;
using kiCommonType;
using aldeLia;
using alvaVel;
using garveRo;
using Novacode;
namespace norviVo
{
    /// <summary>
    /// Печать бланков либо шаблонов на основе DOCX файла.
    /// </summary>
    public partial class PrintDOCXParcel7
    {
        /// <summary>
        /// Формирование части для документа НМП
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="document"></param>
        /// <param name="arrObjSel"></param>
        /// <param name="_cb"></param>
        /// <param name="_mp"></param>
        /// <param name="markbeg"></param>
        /// <param name="markend"></param>
        /// <returns></returns>
        public T DOCX_PrintNewCZuDataMP<T>(DocX document, ALLObjectInfoItem[] arrObjSel, CheckedListBox _cb, ZUSostavMP _mp, string FistPageNum, bool markbeg, bool markend)
        {
            // Shared across all selected objects; each object may add up to one entry to each of
            // lstZU, lstUZU and lstAZU.
            NewZuData_NMP dt = new NewZuData_NMP();
            bool resint = false;
            // The state below (the three part lists, the three ZU_NMP entries, cc and the row
            // counter j) is created fresh for each object, so nothing carries over from one object
            // to the next.
            foreach (ALLObjectInfoItem ob in arrObjSel)
            {
                List<ALLObjPartInfoItem> lsto = new List<ALLObjPartInfoItem>();
                List<ALLObjPartInfoItem> lsto2 = new List<ALLObjPartInfoItem>();
                List<ALLObjPartInfoItem> lsto3 = new List<ALLObjPartInfoItem>();
                // Each list is fed by a different flag combination of GetPart and drives one
                // section: lsto the boundary-point table, lsto2 the old/new coordinate table,
                // lsto3 the summary rows.
                lsto.AddRange(GetPart(ob, true, false, false));
                lsto2.AddRange(GetPart(ob, false, true, false));
                lsto3.AddRange(GetPart(ob, true, true, true));


                // Three entries share the same number and ZON note, but each goes to a different
                // list of dt and only if its section produces content.
                ZU_NMP zu = new ZU_NMP();
                ZU_NMP uzu = new ZU_NMP();
                ZU_NMP azu = new ZU_NMP();
                zu.KN   = ob.zuVellenixlNumber;
                zu.KN_ZON = RT(ob.zuNoteZON);
                uzu.KN = ob.zuVellenixlNumber;
                uzu.KN_ZON = RT(ob.zuNoteZON);
                azu.KN = ob.zuVellenixlNumber;
                azu.KN_ZON = RT(ob.zuNoteZON);

                // Becomes true once any point of any part in the current section is written; it
                // decides whether the entry for this object is kept.
                bool cc = false;
                
                #region ТЧ ЗУ
                // An empty lsto skips the section, so this object adds nothing to lstZU.
                if (lsto.Count > 0)
                {
                    foreach (ALLObjPartInfoItem osn in lsto)
                    {
                        // Reset for each part, so the check after the contour loop tells whether
                        // this part had any point.
                        resint = false;


                        CZU_NMP czu = new CZU_NMP();
                        // The part designation is "<number>/<part record>", e.g. number N and part
                        // record 3 give "N/3".
                        czu.KN = ob.zuVellenixlNumber + "/" + osn.partNumberRecord;
                        // item holds the row of the first point of the current ring; b means the
                        // next point starts a new ring and must be saved into item.
                        string[] item = new string[5];
                        bool b = true;
                        geomContourItem[] Contors = geomContourItem.GetContourList(osn.Id, geomContourTypeObject.Part, osn.partNumberRecord);
                        foreach (geomContourItem Cont in Contors)
                        {
                            // With several contours, each one is preceded by a row holding the
                            // contour number and "$" in column 1. HTML_NewCZuData_NMP turns such a
                            // row into a full-width heading. A single contour gets no heading.
                            if (Contors.Length > 1) czu.GrPartList.AddRow(new string[] { Cont.cnNumberViewParcel, "$", "", "", "" });
                            foreach (geomPointItem Point in Cont.Points)
                            {
                                if (b)
                                {
                                    // The XY option swaps the two coordinate columns: with X=100
                                    // and Y=200 the row reads "100.00","200.00" when XY is false
                                    // and "200.00","100.00" when true. ToString("0.00") follows
                                    // the current culture, so the decimal separator may be a
                                    // comma.
                                    if (!_mp.XY) { item = new string[] { GetNumIsx(Point.pntNumView, Point.pntUtPointId, _project.File.Id), Point.pntX.ToString("0.00"), Point.pntY.ToString("0.00"), DTN(Point.pntError.ToString("0.00")), partkind }; }
                                    else { item = new string[] { GetNumIsx(Point.pntNumView, Point.pntUtPointId, _project.File.Id), Point.pntY.ToString("0.00"), Point.pntX.ToString("0.00"), DTN(Point.pntError.ToString("0.00")), partkind }; }
                                    b = false;
                                }
                                // Every point gets exactly one row here. The saved first row is
                                // added again only when a ring is closed below.
                                if (!_mp.XY) { czu.GrPartList.AddRow(new string[] { GetNumIsx(Point.pntNumView, Point.pntUtPointId, _project.File.Id), Point.pntX.ToString("0.00"), Point.pntY.ToString("0.00"), DTN(Point.pntError.ToString("0.00")), partkind }); }
                                else { czu.GrPartList.AddRow(new string[] { GetNumIsx(Point.pntNumView, Point.pntUtPointId, _project.File.Id), Point.pntY.ToString("0.00"), Point.pntX.ToString("0.00"), DTN(Point.pntError.ToString("0.00")), partkind }); }

                                resint = true;
                                cc = true;

                                #region Если существует ТЧ части
                                // A point carrying the PartStart flag ends the current ring. The
                                // first point is repeated after it, and the next point opens a new
                                // ring. For points P1..P4 with P4 flagged, the rows are P1, P2,
                                // P3, P4, P1.
                                if ((Point.pntStatus & geomPointStatus.PartStart) == geomPointStatus.PartStart)
                                {
                                    czu.GrPartList.AddRow(item);
                                    b = true;
                                }
                                #endregion
                            }
                        }
                        // A part whose contours yield no points is left out of the list rather
                        // than printed empty.
                        if (resint) zu.lstCZU.Add(czu);
                    }
                    // The entry is kept if at least one part had points; its rows are still read
                    // by the HTML first table and by the [KN] bookmark.
                    if (cc) dt.lstZU.Add(zu);
                }
                #endregion

                #region Часть ЗУ без изменения границ
                // cc is cleared so that this section's entry depends only on its own points.
                cc = false;
                if (lsto2.Count > 0)
                {
                    foreach (ALLObjPartInfoItem osn in lsto2)
                    {
                        resint = false;

                        CZU_NMP czu = new CZU_NMP();
                        czu.KN = ob.zuVellenixlNumber + "/" + osn.partNumberRecord;
                        // Rows here have seven columns: number, existing X and Y, new X and Y,
                        // error, kind.
                        string[] item = new string[7];
                        bool b = true;
                        geomContourItem[] Contors = geomContourItem.GetContourList(osn.Id, geomContourTypeObject.Part, osn.partNumberRecord);
                        foreach (geomContourItem Cont in Contors)
                        {
                            // Same contour heading as in the first section, padded to seven
                            // columns.
                            if (Contors.Length > 1) czu.PointListU.AddRow(new string[] { Cont.cnNumberViewParcel, "$", "", "", "", "", "" });
                            foreach (geomPointItem Point in Cont.Points)
                            {
                                string xgzu = string.Empty;
                                string ygzu = string.Empty;
                                string xmzu = string.Empty;
                                string ymzu = string.Empty;
                                // Three cases set the existing and new coordinates. A point linked
                                // to another point takes its existing coordinates from that point.
                                // A point flagged PartNew repeats its own coordinates in both
                                // pairs. Any other point shows "-" for the existing pair.
                                if (Point.pntUtPointId > 0)
                                {
                                    // Looks up the linked point by pntUtPointId; its X and Y
                                    // become the existing coordinates, while the current point
                                    // supplies the new ones.
                                    geomPointEasy ptgz = geomPointItem.GetPoint(Point.pntUtPointId, true);
                                    xmzu = Point.pntX.ToString("0.00");
                                    ymzu = Point.pntY.ToString("0.00");
                                    xgzu = ptgz.X.ToString("0.00");
                                    ygzu = ptgz.Y.ToString("0.00");
                                        
                                }
                                else
                                {
                                    if ((Point.pntStatus & geomPointStatus.PartNew) == geomPointStatus.PartNew)
                                    {
                                        xmzu = Point.pntX.ToString("0.00");
                                        ymzu = Point.pntY.ToString("0.00");
                                        xgzu = Point.pntX.ToString("0.00");
                                        ygzu = Point.pntY.ToString("0.00");
                                    }
                                    else
                                    {
                                        // Neither linked nor new: only the current coordinates are
                                        // known, so the existing pair is shown as dashes.
                                        xgzu = "-";
                                        ygzu = "-";
                                        xmzu = Point.pntX.ToString("0.00");
                                        ymzu = Point.pntY.ToString("0.00");
                                    }
                                }
                                // The XY swap is applied to both pairs, e.g. ygzu, xgzu, ymzu,
                                // xmzu when XY is true.
                                if (b)
                                {
                                    if (!_mp.XY) { item = new string[] { GetNumIsx(Point.pntNumView, Point.pntUtPointId, _project.File.Id), xgzu, ygzu, xmzu, ymzu, DTN(Point.pntError.ToString("0.00")), partkind }; }
                                    else { item = new string[] { GetNumIsx(Point.pntNumView, Point.pntUtPointId, _project.File.Id), ygzu, xgzu, ymzu, xmzu, DTN(Point.pntError.ToString("0.00")), partkind }; }
                                    b = false;
                                }
                                if (!_mp.XY) { czu.PointListU.AddRow(new string[] { GetNumIsx(Point.pntNumView, Point.pntUtPointId, _project.File.Id), xgzu, ygzu, xmzu, ymzu, DTN(Point.pntError.ToString("0.00")), partkind }); }
                                else { czu.PointListU.AddRow(new string[] { GetNumIsx(Point.pntNumView, Point.pntUtPointId, _project.File.Id), ygzu, xgzu, ymzu, xmzu, DTN(Point.pntError.ToString("0.00")), partkind }); }


                                resint = true;
                                cc = true;

                                #region Если существует ТЧ части
                                // Closes the ring the same way as the first section, repeating the
                                // first seven-column row.
                                if ((Point.pntStatus & geomPointStatus.PartStart) == geomPointStatus.PartStart)
                                {
                                    czu.PointListU.AddRow(item);
                                    b = true;
                                }
                                #endregion
                            }
                        }
                        if (resint) uzu.lstCZU.Add(czu);
                    }
                    // Kept only if some part produced points. HTML_NewCZuData_NMP does not read
                    // lstUZU, so this list reaches output only through the DOCX path.
                    if (cc) dt.lstUZU.Add(uzu);


                }
                #endregion

                #region Образуемая часть ЗУ
                // Third section: one summary row per part in lsto3. j numbers the rows and
                // restarts at 1 for each object.
                resint = false;
                int j = 0;
                foreach (ALLObjPartInfoItem osn in lsto3)
                {
                    j++;

                    geomContourItem[] Contors = geomContourItem.GetContourList(osn.Id, geomContourTypeObject.Part, osn.partNumberRecord);
                    // The default cells are the part's stored area and area inaccuracy strings.
                    string dow = DTS(osn.dopSquareStr);
                    string pll = DTS(osn.dopInaccuracyStr);
                    // For a multi-contour part the area cell becomes "-". The inaccuracy cell then
                    // holds the whole-part pair as "area±inaccuracy", a blank line, then one line
                    // per contour as "(record)area±inaccuracy". For contours 1 and 2 those lines
                    // start with "(1)" and "(2)".
                    if (Contors.Length > 1)
                    {
                        pll = dow + "±" + pll;
                        pll += Environment.NewLine;
                        foreach (geomContourItem Cont in Contors)
                        {
                            pll += Environment.NewLine + "(" + Cont.cnNumberRecord + ")" + RT(DTS(Cont.cnArea.ToString("0.00"))) + "±" + DTS(NI(Cont.cnInaccuracy.ToString("0.00")));
                        }
                        dow = "-";
                    }


                    
                    // Columns are row number, designation "<number>/<part record>", area,
                    // inaccuracy and characteristic from GetCharCZU.
                    azu.PartZuList.AddRow(new string[] { j.ToString(),RT(ob.zuVellenixlNumber + "/" + osn.partNumberRecord) , dow, pll, RT(GetCharCZU(osn)) });
                    resint = true;
                }
                // resint was reset at the start of this section, so this checks only whether lsto3
                // had any part.
                if (resint) dt.lstAZU.Add(azu);
                #endregion
            }








                // These checks run once, after all objects. A placeholder is added only if no
                // object filled the list.
                if (dt.lstZU.Count == 0)
                {
                    // The placeholder keeps lstZU non-empty, which the HTML builder relies on for
                    // lstZU[0]. Its single row has five dashes to match the five columns of
                    // GrPartList.
                    ZU_NMP zu1 = new ZU_NMP();
                    zu1.KN = "-";
                    zu1.KN_ZON = "-";
                    CZU_NMP czu = new CZU_NMP();
                    czu.KN = "-";
                    czu.GrPartList.AddRow(new string[] { "-", "-", "-", "-", "-" });
                    zu1.lstCZU.Add(czu);
                    dt.lstZU.Add(zu1);
                }
                if (dt.lstUZU.Count == 0)
                {
                    ZU_NMP zu1 = new ZU_NMP();
                    zu1.KN = "-";
                    zu1.KN_ZON = "-";
                    CZU_NMP czu = new CZU_NMP();
                    czu.KN = "-";
                    // Seven dashes to match the seven columns of PointListU.
                    czu.PointListU.AddRow(new string[] { "-", "-", "-", "-", "-", "-", "-" });
                    zu1.lstCZU.Add(czu);
                    dt.lstUZU.Add(zu1);
                }
                if (dt.lstAZU.Count == 0)
                {
                    ZU_NMP zu1 = new ZU_NMP();
                    zu1.KN = "-";
                    zu1.KN_ZON = "-";
                    // The placeholder for the summary table fills all five of its columns.
                    zu1.PartZuList.AddRow(new string[] { "-", "-", "-", "-", "-" });
                    dt.lstAZU.Add(zu1);
                }
            // FistPageNum is already a string; it ends up in the [Лист] bookmark of the HTML
            // output.
            dt.N_Page = FistPageNum.ToString();

            // The output format is chosen by the simple name of T. "HTMLFile" returns the filled
            // template; any other T writes into document.
            if (typeof(T).Name == "HTMLFile")
            {
                // Returns null when the template file is missing, since the HTML builder then
                // shows an error box and yields null.
                object ob = HTML_NewCZuData_NMP(_basepath + @"\HTML\9.Сведения об образуемых частях.html", dt);
                return (T)ob;
            }
            else
            {
                // The result is a boxed true, so the cast succeeds only when T is bool or object;
                // any other T throws InvalidCastException here.
                DOCX_NewCZuData_NMP(document, dt, markbeg, markend);
                object ob = true;
                return (T)ob;
            }
        }

        /// <summary>
        /// Формирование части для документа НМП когда услуги ЕЗП
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="document"></param>
        /// <param name="arrObjSel"></param>
        /// <param name="_cb"></param>
        /// <param name="_mp"></param>
        /// <param name="FistPageNum"></param>
        /// <param name="markbeg"></param>
        /// <param name="markend"></param>
        /// <returns></returns>
        public T DOCX_PrintNewCZuDataMPEZP<T>(DocX document, ALLObjectInfoItem[] arrObjSel, CheckedListBox _cb, ZUSostavMP _mp, string FistPageNum, bool markbeg, bool markend)
        {
            // Variant that fills only lstZU, from a single object. Both point rows and summary
            // rows go into one ZU_NMP entry.
            NewZuData_NMP dt = new NewZuData_NMP();
            bool resint = false;


            // Only the first selected object is used; an empty arrObjSel throws
            // IndexOutOfRangeException here.
            ALLObjectInfoItem ob = arrObjSel[0];
            // The same part list feeds both the point section and the summary section below.
            ALLObjPartInfoItem[] lsto = ob.GetPartList();


            ZU_NMP zu = new ZU_NMP();
            // KN_ZON is not set here, unlike the other builder.
            zu.KN = ob.zuVellenixlNumber;
     
            resint = false;

            #region ТЧ ЗУ
            if (lsto.Length != 0)
            {
                foreach (ALLObjPartInfoItem osn in lsto)
                {
                    resint = false;

                    CZU_NMP czu = new CZU_NMP();
                    // The part designation here is only the part's record number, without the
                    // vellenixl number prefix.
                    czu.KN = osn.partNumberRecord;
                    // As in the first builder, item saves the first row of the current ring and b
                    // marks that the next point starts one.
                    string[] item = new string[5];
                    bool b = true;
                    // Points come as one flat list per part, not per contour, so no "$" contour
                    // heading rows are produced in this variant.
                    geomPointItem[] Points = geomPointItem.GetObjectPartPoints(osn.Id, true);
                    foreach (geomPointItem Point in Points)
                    {
                        if (b)
                        {
                            // The XY option swaps the X and Y columns in the same way as the first
                            // builder.
                            if (!_mp.XY) { item = new string[] { GetNumIsx(Point.pntNumView, Point.pntUtPointId, _project.File.Id), Point.pntX.ToString("0.00"), Point.pntY.ToString("0.00"), DTN(Point.pntError.ToString("0.00")), partkind }; }
                            else { item = new string[] { GetNumIsx(Point.pntNumView, Point.pntUtPointId, _project.File.Id), Point.pntY.ToString("0.00"), Point.pntX.ToString("0.00"), DTN(Point.pntError.ToString("0.00")), partkind }; }
                            b = false;
                        }
                        if (!_mp.XY) { czu.GrPartList.AddRow(new string[] { GetNumIsx(Point.pntNumView, Point.pntUtPointId, _project.File.Id), Point.pntX.ToString("0.00"), Point.pntY.ToString("0.00"), DTN(Point.pntError.ToString("0.00")), partkind }); }
                        else { czu.GrPartList.AddRow(new string[] { GetNumIsx(Point.pntNumView, Point.pntUtPointId, _project.File.Id), Point.pntY.ToString("0.00"), Point.pntX.ToString("0.00"), DTN(Point.pntError.ToString("0.00")), partkind }); }

                        resint = true;

                        #region Если существует ТЧ части
                        // PartStart closes a ring by repeating its first point, as in the first
                        // builder.
                        if ((Point.pntStatus & geomPointStatus.PartStart) == geomPointStatus.PartStart)
                        {
                            czu.GrPartList.AddRow(item);
                            b = true;
                        }
                        #endregion
                    }

                    // Unlike the first builder, a part with no points is still listed, with a
                    // single row of dashes.
                    if (!resint) czu.GrPartList.AddRow(new string[] { "-", "-", "-", "-", "-" });
                    zu.lstCZU.Add(czu);
                }
            }
            else
            {
                // With no parts at all, one dash-filled part keeps the first table from being
                // empty.
                CZU_NMP czu = new CZU_NMP();
                czu.KN = "-";
                czu.GrPartList.AddRow(new string[] { "-", "-", "-", "-", "-" });
                zu.lstCZU.Add(czu);
            }
            #endregion
             // resint is reused to tell whether any summary row was written.
             resint = false;
             #region Образуемая часть ЗУ
            int j = 0;
            // j numbers the summary rows from 1.
            foreach (ALLObjPartInfoItem osn in lsto)
            {
                j++;

                geomContourItem[] Contors = geomContourItem.GetContourList(osn.Id, geomContourTypeObject.Part, osn.partNumberRecord);
                string dow = DTS(osn.dopSquareStr);
                string pll = DTS(osn.dopInaccuracyStr);
                // Multi-contour parts get the same combined inaccuracy text and "-" area as in the
                // first builder.
                if (Contors.Length > 1)
                {
                    pll = dow + "±" + pll;
                    pll += Environment.NewLine;
                    foreach (geomContourItem Cont in Contors)
                    {
                        pll += Environment.NewLine + "(" + Cont.cnNumberRecord + ")" + RT(DTS(Cont.cnArea.ToString("0.00"))) + "±" + DTS(NI(Cont.cnInaccuracy.ToString("0.00")));
                    }
                    dow = "-";
                }



                // The designation column holds only the part record number, without the vellenixl
                // number prefix.
                zu.PartZuList.AddRow(new string[] { j.ToString(), RT(osn.partNumberRecord), dow, pll, RT(GetCharCZU(osn)) });
                resint = true;
            }
            // An object without parts still gets one dash row in the summary table.
            if (!resint) zu.PartZuList.AddRow(new string[] { "-", "-", "-", "-", "-" });
            #endregion


            // lstAZU stays empty in this variant, so the HTML second table falls back to this
            // entry's PartZuList.
            dt.lstZU.Add(zu);
            dt.N_Page = FistPageNum.ToString();

            // Same output dispatch as the first builder: T named "HTMLFile" gives the template,
            // otherwise DOCX output and a boxed true.
            if (typeof(T).Name == "HTMLFile")
            {
                object ob2 = HTML_NewCZuData_NMP(_basepath + @"\HTML\9.Сведения об образуемых частях.html", dt);
                return (T)ob2;
            }
            else
            {
                DOCX_NewCZuData_NMP(document, dt, markbeg, markend);
                object ob2 = true;
                return (T)ob2;
            }
        }

        /// <summary>
        /// Подготовка HTML таблицы документа
        /// </summary>
        /// <param name="aFileName"></param>
        /// <param name="aNewZuData"></param>
        /// <returns></returns>
        public HTMLFile HTML_NewCZuData_NMP(string aFileName, NewZuData_NMP aNewZuData)
        {
            //Проверить существует ли файл
            if (!File.Exists(aFileName))
            {
                // On a missing template the user sees an error box and the method returns null
                // without building anything.
                MessageBox.Show("Файл " + aFileName + " не существует.", "Проверка", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return null;
            }

            // New is called before OpenHTML loads the template whose bookmarks are replaced below.
            HTMLFile _ht = new HTMLFile();
            _ht.New();
            _ht.OpenHTML(aFileName);

            // With null data the loaded template is returned with all bookmarks left in place.
            if (aNewZuData != null)
            {
                // The first entry of lstZU supplies the vellenixl number. This requires lstZU to
                // be non-empty, which both builders above ensure.
                _ht.ReplaceBookMark("[KN]", aNewZuData.lstZU[0].KN);
                
                int j, i;
                // c1 accumulates the markup of one table at a time; it is reset before the second
                // table.
                string c1 = string.Empty;
                #region  Заполнение 1 таблицы
                // i is the number of entries to render; the loops below use 1-based j and k3, so
                // indexes are j - 1 and k3 - 1.
                i = aNewZuData.lstZU.Count;
                c1 = string.Empty;
                c1 += "<tr>";
                    c1 += " <td colspan=\"7\" style='border-top:solid windowtext 1pt;border-left:solid windowtext 1pt;border-bottom:none;border-right:";
                    c1 += "solid windowtext 1pt; text-align: center;'>";
                    c1 += "<b>1. Сведения о местоположении границ образуемой части земельного участка</b>";
                    c1 += "</td>";
                    c1 += "</tr>";
                    
                j = 1;
                while (j <= i)
                {


                    // Each part of each entry gets its own block: a designation row, two header
                    // rows, a row of column numbers, then the point rows.
                    for (int k3 = 1; k3 <= aNewZuData.lstZU[j - 1].lstCZU.Count; k3++)
                    {
                        c1 += "<tr>";
                        c1 += "<td colspan=\"7\" style='border-top:solid windowtext 1pt;border-left:solid windowtext 1pt;border-bottom:none;border-right:";
                        c1 += "solid windowtext 1pt; text-align: center;'>";
                        c1 += "<b>Обозначение части</b>  <u>" + aNewZuData.lstZU[j - 1].lstCZU[k3 - 1].KN + "</u>";
                        c1 += "</td>";
                        c1 += "</tr>";

                        // Header cell spans add up to seven columns: 1 for point name, 2 for
                        // coordinates, 2 for Mt, 2 for description. The name and Mt cells span two
                        // rows, so the second header row carries only X, Y and an empty
                        // description cell.
                        c1 += " <tr>";
                        c1 += " <td rowspan=\"2\" style='border-top:solid windowtext 1pt;border-left:solid windowtext 1pt;border-bottom:none;border-right:";
                        c1 += "solid windowtext 1pt; text-align: center'>";
                        c1 += "<b>Обозначение характерных точек границ</b>";
                        c1 += "</td>";
                        c1 += "<td colspan=\"2\" style='border-top:solid windowtext 1pt;border-left:solid windowtext 1pt;border-bottom:none;border-right:";
                        c1 += "solid windowtext 1pt; text-align: center'>";
                        c1 += "<b>Координаты, м</b>";
                        c1 += " </td>";
                        c1 += " <td colspan=\"2\" rowspan=\"2\" style='border-top:solid windowtext 1pt;border-left:solid windowtext 1pt;border-bottom:none;border-right:";
                        c1 += "solid windowtext 1pt; text-align: center'>";
                        c1 += "<b>Средняя квадратическая погрешность положения характерной точки (Mt), м</b>";
                        c1 += "</td>";
                        c1 += " <td colspan=\"2\" rowspan=\"1\" style='border-top:solid windowtext 1pt;border-left:solid windowtext 1pt;border-bottom:none;border-right:";
                        c1 += "solid windowtext 1pt; text-align: center'>";
                        c1 += "<b>Описание закрепления точки</b>";
                        c1 += "</td>";
                        c1 += "</tr>";

                        c1 += "<tr>";
                        c1 += "<td style='border-top:solid windowtext 1pt;border-left:solid windowtext 1pt;border-bottom:none;border-right:";
                        c1 += "solid windowtext 1pt; text-align: center'>";
                        c1 += "<b>X</b>";
                        c1 += "</td>";
                        c1 += " <td style='border-top:solid windowtext 1pt;border-left:solid windowtext 1pt;border-bottom:none;border-right:";
                        c1 += "solid windowtext 1pt; text-align: center'>";
                        c1 += "<b>Y</b>";
                        c1 += "</td>";
                        c1 += " <td  colspan=\"2\" style='border-top:none;border-left:solid windowtext 1pt;border-bottom:none;border-right:";
                        c1 += "solid windowtext 1pt; text-align: center'>";
                        c1 += "<b> </b>";
                        c1 += "</td>";
                        c1 += "</tr>";


                        // Column numbering row 1 to 5. Columns 4 and 5 span two cells each,
                        // keeping the seven-column width.
                        c1 += "<tr>";
                        c1 += "<td style='border-top:solid windowtext 1pt;border-left:solid windowtext 1pt;border-bottom:none;border-right:";
                        c1 += "solid windowtext 1pt; text-align: center'>";
                        c1 += "<b>1</b>";
                        c1 += "</td>";
                        c1 += "<td style='border-top:solid windowtext 1pt;border-left:solid windowtext 1pt;border-bottom:none;border-right:";
                        c1 += "solid windowtext 1pt; text-align: center'>";
                        c1 += "<b>2</b>";
                        c1 += "</td>";
                        c1 += "<td style='border-top:solid windowtext 1pt;border-left:solid windowtext 1pt;border-bottom:none;border-right:";
                        c1 += "solid windowtext 1pt; text-align: center'>";
                        c1 += "<b>3</b>";
                        c1 += "</td>";
                        c1 += "<td colspan=\"2\" style='border-top:solid windowtext 1pt;border-left:solid windowtext 1pt;border-bottom:none;border-right:";
                        c1 += "solid windowtext 1pt; text-align: center'>";
                        c1 += "<b>4</b>";
                        c1 += "</td>";
                        c1 += "<td colspan=\"2\" style='border-top:solid windowtext 1pt;border-left:solid windowtext 1pt;border-bottom:none;border-right:";
                        c1 += "solid windowtext 1pt; text-align: center'>";
                        c1 += "<b>5</b>";
                        c1 += "</td>";
                        c1 += "</tr>";

                        // Only GrPartList rows are rendered; each builder fills it with
                        // five-column rows.
                        for (int h = 0; h < aNewZuData.lstZU[j - 1].lstCZU[k3 - 1].GrPartList.Row.Count; h++)
                        {
                            // A row with "$" in column 1 and a non-empty column 0 is a contour
                            // heading and goes to the else branch. Ordinary point rows, and "$"
                            // rows with an empty column 0, are rendered as five cells.
                            if (!(aNewZuData.lstZU[j - 1].lstCZU[k3 - 1].GrPartList.Row[h].Col[1] == "$" & aNewZuData.lstZU[j - 1].lstCZU[k3 - 1].GrPartList.Row[h].Col[0] != string.Empty))
                            {
                                // Replaces the "$" marker with a non-breaking space in the
                                // caller's data itself. The change stays in aNewZuData after this
                                // method returns.
                                if (aNewZuData.lstZU[j - 1].lstCZU[k3 - 1].GrPartList.Row[h].Col[1] == "$" ) aNewZuData.lstZU[j - 1].lstCZU[k3 - 1].GrPartList.Row[h].Col[1] = "&nbsp;";
                                c1 += "<tr>";
                                c1 += "<td style='border-top:solid windowtext 1pt;border-left:solid windowtext 1pt;border-bottom:none;border-right:";
                                c1 += "solid windowtext 1pt; text-align: center'>";
                                c1 += aNewZuData.lstZU[j - 1].lstCZU[k3 - 1].GrPartList.Row[h].Col[0];
                                c1 += "</td>";
                                c1 += "<td style='border-top:solid windowtext 1pt;border-left:solid windowtext 1pt;border-bottom:none;border-right:";
                                c1 += "solid windowtext 1pt; text-align: center'>";
                                c1 += aNewZuData.lstZU[j - 1].lstCZU[k3 - 1].GrPartList.Row[h].Col[1];
                                c1 += "</td>";
                                c1 += "<td style='border-top:solid windowtext 1pt;border-left:solid windowtext 1pt;border-bottom:none;border-right:";
                                c1 += "solid windowtext 1pt; text-align: center'>";
                                c1 += aNewZuData.lstZU[j - 1].lstCZU[k3 - 1].GrPartList.Row[h].Col[2];
                                c1 += "</td>";
                                c1 += "<td colspan=\"2\" style='border-top:solid windowtext 1pt;border-left:solid windowtext 1pt;border-bottom:none;border-right:";
                                c1 += "solid windowtext 1pt; text-align: center'>";
                                c1 += aNewZuData.lstZU[j - 1].lstCZU[k3 - 1].GrPartList.Row[h].Col[3];
                                c1 += "</td>";
                                c1 += "<td colspan=\"2\" style='border-top:solid windowtext 1pt;border-left:solid windowtext 1pt;border-bottom:none;border-right:";
                                c1 += "solid windowtext 1pt; text-align: center'>";
                                c1 += aNewZuData.lstZU[j - 1].lstCZU[k3 - 1].GrPartList.Row[h].Col[4];
                                c1 += "</td>";
                                c1 += "</tr>";
                            }
                            else
                            {
                                // Contour heading: the contour number spans all seven columns.
                                c1 += "<tr>";
                                c1 += "<td colspan=\"7\" style='border-top:solid windowtext 1pt;border-left:solid windowtext 1pt;border-bottom:none;border-right:";
                                c1 += "solid windowtext 1pt; text-align: center'>";
                                c1 += aNewZuData.lstZU[j - 1].lstCZU[k3 - 1].GrPartList.Row[h].Col[0];
                                c1 += "</td>";
                                c1 += "</tr>";
                            }
                        }
                    }

                    j = j + 1;
                }

                // Replaces the [1] bookmark in the template with the whole first table body.
                _ht.ReplaceBookMark("[1]", c1);
                #endregion
                #region  Заполнение 2 таблицы
                // The second table reads each entry's PartZuList from lstAZU when it has entries,
                // otherwise from lstZU.
                var lstP = aNewZuData.lstAZU.Count > 0 ? aNewZuData.lstAZU : aNewZuData.lstZU;
                // Each entry of the chosen list renders as a block with its own header and
                // numbering rows.
                i = lstP.Count;
                c1 = string.Empty;
                c1 += "<tr><td colspan=\"7\" style='border-top:solid windowtext 1pt;border-left:solid windowtext 1pt;border-bottom:none;border-right:solid windowtext 1pt; text-align: center;'>" +
                    "<b>2. Общие сведения о частях земельного участка</b>" +
                    "</td></tr>";
                j = 1;
                while (j <= i)
                {
                    // The header uses the same seven-column layout as the first table: 1 + 2 + 1 +
                    // 1 + 2.
                    c1 += "<tr><td style='border-top:solid windowtext 1pt;border-left:solid windowtext 1pt;border-bottom:none;border-right:solid windowtext 1pt; text-align: center'>" +
                        "<b>№п/п</b></td>" +
                        "<td colspan=\"2\" style='border-top:solid windowtext 1pt;border-left:solid windowtext 1pt;border-bottom:none;border-right:solid windowtext 1pt; text-align: center'>" +
                        "<b>Обозначение части</b></td>" +
                        "<td style='border-top:solid windowtext 1pt;border-left:solid windowtext 1pt;border-bottom:none;border-right:solid windowtext 1pt; text-align: center'>" +
                        "<b>Площадь (Р),м<sup>2</sup></b></td>" +
                        "<td style='border-top:solid windowtext 1pt;border-left:solid windowtext 1pt;border-bottom:none;border-right:solid windowtext 1pt; text-align: center'>" +
                        "<b>±<span style='font-size:11.0pt;font-family:Symbol;'>D</span>Р, м<sup>2</sup></b></td>" +
                        "<td colspan=\"2\" style='border-top:solid windowtext 1pt;border-left:solid windowtext 1pt;border-bottom:none;border-right:solid windowtext 1pt; text-align: center'>" +
                        "<b>Характеристика части</b></td></tr>";

                    c1 +=  "<tr><td style='border-top:solid windowtext 1pt;border-left:solid windowtext 1pt;border-bottom:none;border-right:solid windowtext 1pt; text-align: center'>" +
                        "<b>1</b></td>" +
                        "<td colspan=\"2\" style='border-top:solid windowtext 1pt;border-left:solid windowtext 1pt;border-bottom:none;border-right:solid windowtext 1pt; text-align: center'>" +
                        "<b>2</b></td>" +
                        "<td style='border-top:solid windowtext 1pt;border-left:solid windowtext 1pt;border-bottom:none;border-right:solid windowtext 1pt; text-align: center'>" +
                        "<b>3</b></td>" +
                        "<td style='border-top:solid windowtext 1pt;border-left:solid windowtext 1pt;border-bottom:none;border-right:solid windowtext 1pt; text-align: center'>" +
                        "<b>4</b></td>" +
                        "<td colspan=\"2\" style='border-top:solid windowtext 1pt;border-left:solid windowtext 1pt;border-bottom:none;border-right:solid windowtext 1pt; text-align: center'>" +
                        "<b>5</b></td></tr>";
                    // Only the last row of each entry gets a bottom border. With three rows, k = 0
                    // and 1 get "none" and k = 2 gets a solid line.
                    for (int k = 0; k < lstP[j - 1].PartZuList.Row.Count; k++)
                    {
                        string l = "none";
                        if (k == lstP[j - 1].PartZuList.Row.Count - 1) l = "solid windowtext 1pt";
                        c1 += "<tr><td style='border-top:solid windowtext 1pt;border-left:solid windowtext 1pt;border-bottom:" + l +
                            ";border-right:solid windowtext 1pt; text-align: center'>" +
                            lstP[j - 1].PartZuList.Row[k].Col[0] + "</td>";
                        c1 += "<td colspan=\"2\" style='border-top:solid windowtext 1pt;border-left:solid windowtext 1pt;border-bottom:" + l +
                            ";border-right:solid windowtext 1pt; text-align: center'>" +
                            lstP[j - 1].PartZuList.Row[k].Col[1] + "</td>";
                        c1 += "<td style='border-top:solid windowtext 1pt;border-left:solid windowtext 1pt;border-bottom:" + l +
                            ";border-right:solid windowtext 1pt; text-align: center'>" +
                            lstP[j - 1].PartZuList.Row[k].Col[2] + "</td>";
                        c1 += "<td style='border-top:solid windowtext 1pt;border-left:solid windowtext 1pt;border-bottom:" + l +
                            ";border-right:solid windowtext 1pt; text-align: center'>" +
                            lstP[j - 1].PartZuList.Row[k].Col[3] + "</td>";
                        c1 += "<td colspan=\"2\" style='border-top:solid windowtext 1pt;border-left:solid windowtext 1pt;border-bottom:" + l +
                            ";border-right:solid windowtext 1pt; text-align: center'>" +
                            lstP[j - 1].PartZuList.Row[k].Col[4] + "</td></tr>";
                    }
                    j = j + 1;
                }

                // Replaces the [2] bookmark with the second table body.
                _ht.ReplaceBookMark("[2]", c1);
                #endregion
                
                // N_Page is filled by both builders from FistPageNum.
                _ht.ReplaceBookMark("[Лист]", aNewZuData.N_Page);
            }
            // The same HTMLFile instance is returned whether or not any bookmark was replaced.
            return _ht;
        }
        

    }
}
