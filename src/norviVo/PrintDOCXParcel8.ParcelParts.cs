/*
 * Builds the "parts of land parcels" report from the selected parcels and their parts, and hands
 * it to the DOCX writer or to an HTML template. DOCX_PrintNewCZuDataMP walks every selected object
 * and fills a NewZuData_NMP per object with three tables: six-column boundary point rows,
 * eight-column point rows with existing and new coordinates, and a numbered list of parts with
 * area and inaccuracy. DOCX_PrintNewCZuDataMPEZP does the same for the first selected object only,
 * filling just the point table and part list. It then sends the result either to the DOCX writer
 * or to HTML_NewCZuData_NMP. HTML_NewCZuData_NMP loads a template and replaces its bookmarks with
 * table rows built as HTML strings. It reads only lstZU, its first KN and N_Page.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.IO;
using Novacode;
using kiCommonType;
using aldeLia;

namespace norviVo
{
    /// <summary>
    /// Печать сведений о частях земельных участков
    /// </summary>
    public partial class PrintDOCXParcel8
    {
        /// <summary>
        /// Список земельных участков
        /// </summary>
        /// <typeparam name="T">Тип шаблона</typeparam>
        /// <param name="document">Документ</param>
        /// <param name="arrObjSel">Массив объектов для обработки</param>
        /// <param name="_cb">Состав</param>
        /// <param name="_mp">Состав и порядок</param>
        /// <param name="markbeg">Определяет начало страницы</param>
        /// <returns></returns>
        public T DOCX_PrintNewCZuDataMP<T>(DocX document, kiCommonType.ALLObjectInfoItem[] arrObjSel, CheckedListBox _cb, kiCommonType.ZUSostavMP _mp, string FistPageNum,bool markbeg, bool markend)
        {
            // Collects one NewZuData_NMP per object that has parts in the summary list; the whole
            // list goes to the DOCX writer in a single call at the end.
            List<NewZuData_NMP> zudata = new List<NewZuData_NMP>();

            // Each object is handled independently: all per-object containers and flags are
            // created fresh inside this loop.
            foreach (kiCommonType.ALLObjectInfoItem obj in arrObjSel)
            {
                // bd records whether the current part produced at least one point row; it is reset
                // for every part before its contours are read.
                bool bd = false;

                NewZuData_NMP ZD = new NewZuData_NMP();

                List<kiCommonType.ALLObjPartInfoItem> tmpCZU = new List<ALLObjPartInfoItem>();
                List<kiCommonType.ALLObjPartInfoItem> tmpUZU = new List<ALLObjPartInfoItem>();
                List<kiCommonType.ALLObjPartInfoItem> tmpZU = new List<ALLObjPartInfoItem>();

                // The three lists come from the same GetPart call with different flag
                // combinations. The first feeds the six-column tables in lstZU, the second the
                // eight-column tables in lstUZU, and the third the numbered part summary in
                // lstAZU.
                tmpCZU.AddRange(GetPart(obj, true, false, false));
                tmpUZU.AddRange(GetPart(obj, false, true, false));
                tmpZU.AddRange(GetPart(obj, true, true, true));

                // One container per list, all labelled with the parcel's vellenixl number: zu
                // collects six-column parts, uzu the eight-column parts, and zuTemp the summary
                // rows.
                ZU_NMP zu = new ZU_NMP();
                ZU_NMP uzu = new ZU_NMP();
                ZU_NMP zuTemp = new ZU_NMP();

                zu.KN = obj.zuVellenixlNumber;
                uzu.KN = obj.zuVellenixlNumber;
                zuTemp.KN = obj.zuVellenixlNumber;

                // Zone and coordinate-system labels are cleared only on uzu and zuTemp; zu keeps
                // whatever ZU_NMP sets when constructed.
                uzu.KN_ZON = string.Empty;
                uzu.KN_SK = string.Empty;

                zuTemp.KN_ZON = string.Empty;
                zuTemp.KN_SK = string.Empty;

                // is_have_cz is per object and per list: it turns true on the first point of any
                // part and decides whether the container is attached to ZD at all.
                bool is_have_cz = false;

                if (tmpCZU.Count > 0)
                {
                    foreach (kiCommonType.ALLObjPartInfoItem item in tmpCZU)
                    {
                        bd = false;

                        // One CZU_NMP per part; its rows go into GrPartList6, whose six columns
                        // are point label, two coordinates, method text, formula and partkind.
                        CZU_NMP czu = new CZU_NMP();

                        // Joins the vellenixl number and the part record number with a slash, the
                        // same label the summary table uses further down.
                        czu.KN = obj.zuVellenixlNumber + "/" + item.partNumberRecord;
                        czu.KN_SK = "";
                        czu.KN_ZON = "";

                        // temp keeps a copy of the first point row of the current run so it can be
                        // written again when that run is closed.
                        string[] temp = new string[6];

                        // is_first is true at the start of every part and again after each closing
                        // row, so the next point begins a new run.
                        bool is_first = true;

                        // Points are read contour by contour; a part with several contours yields
                        // several runs, each preceded by a contour header row.
                        geomContourItem[] lstCn = geomContourItem.GetContourList(item.Id, geomContourTypeObject.ContPart, item.partNumberRecord);

                        foreach (geomContourItem itemCn in lstCn)
                        {
                            // Zone and coordinate system are overwritten for every contour, so a
                            // part with several contours ends up with the values of its last one.
                            czu.KN_SK = itemCn.cnSystemCoordinat;
                            czu.KN_ZON = itemCn.cnNumZone;

                            // Only multi-contour parts get a header row: the contour's view number
                            // in column 0 and "$" in column 1. The HTML builder recognises this
                            // pair and renders it as a full-width caption.
                            if (lstCn.Length > 1) czu.GrPartList6.AddRow(new string[] { itemCn.cnNumberViewParcel, "$", "", "", "", "" });

                            foreach (geomPointItem pnt1 in itemCn.Points)
                            {
                                // The first point of a run is stored in temp before its own row is
                                // written, so the stored copy matches that row exactly.
                                if (is_first)
                                {
                                    // _mp.XY chooses the column order: when false X is written
                                    // before Y, when true Y comes first. The same choice is made
                                    // for temp and for the regular row so a closing row lines up
                                    // with the run it closes.
                                    if (!_mp.XY)
                                    {
                                        temp = new string[] { GetNumIsx(pnt1.pntNumView, pnt1.pntUtPointId, _project.File.Id),
                                        pnt1.pntX.ToString("0.00"),
                                        pnt1.pntY.ToString("0.00"),
                                        RT(pnt1.pntMethodText),
                                        RT(pnt1.pntFormula),partkind };

                                    }
                                    else
                                    {

                                        temp = new string[] { GetNumIsx(pnt1.pntNumView, pnt1.pntUtPointId, _project.File.Id),
                                            pnt1.pntY.ToString("0.00"),
                                            pnt1.pntX.ToString("0.00"),
                                            RT(pnt1.pntMethodText),
                                            RT(pnt1.pntFormula),partkind };
                                    }
                                    is_first = false;
                                }

                                // Every point gets its own row regardless of position in the run;
                                // the closing row below is an extra copy, not a replacement.
                                if (!_mp.XY)
                                {
                                    czu.GrPartList6.AddRow(new string[] { GetNumIsx(pnt1.pntNumView, pnt1.pntUtPointId, _project.File.Id), 
                                                pnt1.pntX.ToString("0.00"),
                                                pnt1.pntY.ToString("0.00"),
                                                RT(pnt1.pntMethodText),
                                                RT(pnt1.pntFormula),partkind });
                                }
                                else
                                {

                                    czu.GrPartList6.AddRow(new string[] { GetNumIsx(pnt1.pntNumView, pnt1.pntUtPointId, _project.File.Id), 
                                                    pnt1.pntY.ToString("0.00"),
                                                    pnt1.pntX.ToString("0.00"),
                                                    RT(pnt1.pntMethodText),
                                                    RT(pnt1.pntFormula),partkind});
                                }

                                // Reaching here means at least one row was written, so the part
                                // and its container are kept.
                                bd = true;
                                is_have_cz = true;

                                // A point carrying the Opred flag ends the run: the run's first
                                // row is appended again and is_first resets. Example: points 1, 2,
                                // 3 with 3 flagged give rows 1, 2, 3, 1, and point 4 starts a new
                                // run. A flagged first point gives rows 1, 1.
                                if ((pnt1.pntStatus & kiCommonType.geomPointStatus.Opred) == kiCommonType.geomPointStatus.Opred)
                                {

                                    czu.GrPartList6.AddRow(temp);
                                    is_first = true;
                                }

                            }
                        }

                        // Parts whose contours yielded no points are dropped here rather than
                        // printed empty.
                        if (bd) zu.lstCZU.Add(czu);
                    }

                    // zu is attached once per object, after all its parts, and only if some part
                    // produced a row; otherwise a dash placeholder is added further down.
                    if (is_have_cz) ZD.lstZU.Add(zu);
                }


                // The flag is reset so the eight-column list is judged only by its own parts.
                is_have_cz = false;
                if (tmpUZU.Count > 0)
                {
                    foreach (kiCommonType.ALLObjPartInfoItem item in tmpUZU)
                    {
                        bd = false;

                        // ocz fills PointListU8, eight columns: label, existing X and Y, new X and
                        // Y, method text, formula and partkind.
                        CZU_NMP ocz = new CZU_NMP();

                        ocz.KN = obj.zuVellenixlNumber + "/" + item.partNumberRecord;
                        ocz.KN_SK = "";
                        ocz.KN_ZON = "";

                        // Sized for eight columns so it matches the rows written to PointListU8.
                        string[] temp = new string[8];

                        bool is_first = true;

                        geomContourItem[] lstCn = geomContourItem.GetContourList(item.Id, geomContourTypeObject.ContPart, item.partNumberRecord);

                        foreach (geomContourItem itemCn in lstCn)
                        {
                            ocz.KN_SK = itemCn.cnSystemCoordinat;
                            ocz.KN_ZON = itemCn.cnNumZone;

                            // Contour header row for multi-contour parts, using the same "$"
                            // marker as the six-column table, padded to eight columns.
                            if (lstCn.Length > 1) ocz.PointListU8.AddRow(new string[] { itemCn.cnNumberViewParcel, "$", "", "", "", "", "", "" });

                            foreach (geomPointItem pnt1 in itemCn.Points)
                            {


                                // tmpX/tmpY hold the existing coordinates and Ny/Nx the new ones;
                                // each point fills all four before any row is built.
                                string tmpX = string.Empty;
                                string tmpY = string.Empty;

                                string Ny = string.Empty;
                                string Nx = string.Empty;

                                // A positive pntUtPointId points to a stored point: its X and Y
                                // become the existing coordinates, while Ny takes the current
                                // point's pntX and Nx its pntY.
                                if (pnt1.pntUtPointId > 0)
                                {
                                    geomPointEasy pnt = geomPointItem.GetPoint(pnt1.pntUtPointId, true);

                                    Ny = pnt1.pntX.ToString("0.00");
                                    Nx = pnt1.pntY.ToString("0.00");

                                    tmpX = pnt.X.ToString("0.00");
                                    tmpY = pnt.Y.ToString("0.00");
                                }
                                else
                                {
                                    // Without a stored point, a point carrying the Create flag
                                    // shows its own coordinates in both the existing and new
                                    // columns.
                                    if ((pnt1.pntStatus & kiCommonType.geomPointStatus.Create) == kiCommonType.geomPointStatus.Create)
                                    {

                                        Ny = pnt1.pntX.ToString("0.00");
                                        Nx = pnt1.pntY.ToString("0.00");

                                        tmpX = pnt1.pntX.ToString("0.00");
                                        tmpY = pnt1.pntY.ToString("0.00");
                                    }
                                    else
                                    {

                                        // Any other point has no existing position: "-" fills both
                                        // existing coordinate cells and only the new ones carry
                                        // numbers.
                                        tmpX = "-";
                                        tmpY = "-";

                                        Ny = pnt1.pntX.ToString("0.00");
                                        Nx = pnt1.pntY.ToString("0.00");
                                    }
                                }


                                // Same run bookkeeping as the six-column table, but temp now
                                // captures all eight cells of the run's first point.
                                if (is_first)
                                {
                                    if (!_mp.XY)
                                    {


                                        temp = new string[] { GetNumIsx(pnt1.pntNumView, pnt1.pntUtPointId, _project.File.Id),
                                        tmpX,                      
                                        tmpY,   
                                        Ny,
                                        Nx,
                                        RT(pnt1.pntMethodText),
                                        RT(pnt1.pntFormula),partkind };

                                    }
                                    else
                                    {
                                        // With _mp.XY true both pairs are swapped: existing Y
                                        // before existing X, and Nx before Ny.
                                        temp = new string[] { GetNumIsx(pnt1.pntNumView, pnt1.pntUtPointId, _project.File.Id),
                                            tmpY,
                                            tmpX,
                                            Nx,
                                            Ny,
                                            RT(pnt1.pntMethodText),
                                            RT(pnt1.pntFormula),partkind };

                                    }
                                    is_first = false;
                                }

                                // The regular row uses the same column order as temp so the
                                // closing copy matches it.
                                if (!_mp.XY)
                                {
                                    ocz.PointListU8.AddRow(new string[] { GetNumIsx(pnt1.pntNumView, pnt1.pntUtPointId, _project.File.Id),
                                                tmpX,
                                                tmpY,
                                                Ny,
                                                Nx,
                                                RT(pnt1.pntMethodText),
                                                RT(pnt1.pntFormula),partkind });

                                }
                                else
                                {

                                    ocz.PointListU8.AddRow(new string[] { GetNumIsx(pnt1.pntNumView, pnt1.pntUtPointId, _project.File.Id), 
                                                tmpY,
                                                tmpX,
                                                Nx,
                                                Ny,
                                                RT(pnt1.pntMethodText),
                                                RT(pnt1.pntFormula),partkind});
                                }

                                bd = true;
                                is_have_cz = true;

                                // Opred closes the run exactly as in the six-column table: the
                                // first row is repeated and a new run begins with the next point.
                                if ((pnt1.pntStatus & kiCommonType.geomPointStatus.Opred) == kiCommonType.geomPointStatus.Opred)
                                {

                                    ocz.PointListU8.AddRow(temp);
                                    is_first = true;
                                }

                            }
                        }

                        // Only parts that produced at least one point row reach uzu.
                        if (bd) uzu.lstCZU.Add(ocz);
                    }

                    // uzu joins ZD only when one of its parts had a point; otherwise the dash
                    // placeholder below takes its place.
                    if (is_have_cz) ZD.lstUZU.Add(uzu);
                }


                // The summary list is built from tmpZU regardless of whether the two point lists
                // found anything.
                is_have_cz = false;
                // tmpNumParcel is the running number in the first column, counting 1, 2, 3… for
                // this object's parts.
                int tmpNumParcel = 0;
                foreach (kiCommonType.ALLObjPartInfoItem item in tmpZU)
                {
                    tmpNumParcel++;
                    // Contours are read only to decide whether the area is reported as a single
                    // value or broken down per contour.
                    geomContourItem[] lstCn = geomContourItem.GetContourList(item.Id, geomContourTypeObject.ContPart, item.partNumberRecord);

                    // A is the part's area and i its inaccuracy, both passed through DTS before
                    // use.
                    string A = DTS(item.dopSquareStr);
                    string i = DTS(item.dopInaccuracyStr);

                    // With more than one contour the total area moves into the inaccuracy cell and
                    // the area cell becomes "-". Example with two contours: i becomes "A±i", a
                    // blank line, then "(1)a1±e1" and "(2)a2±e2", each on its own line.
                    if (lstCn.Length > 1)
                    {
                        i = A + "±" + i;

                        i += Environment.NewLine;

                        foreach (geomContourItem itemc in lstCn)
                        {
                            // Each contour line shows its record number in parentheses, its area
                            // and its inaccuracy, both formatted to two decimals before DTS is
                            // applied.
                            i += Environment.NewLine + "(" + itemc.cnNumberRecord + ")" + RT(DTS(itemc.cnArea.ToString("0.00"))) + "±" + DTS(NI(itemc.cnInaccuracy.ToString("0.00")));
                        }

                        A = "-";

                    }


                    // The part label is the parcel's vellenixl number, a slash, and the part's
                    // record number. For example, a parcel with part record 3 gives "<vellenixl
                    // number>/3".
                    zuTemp.PartZuList.AddRow(new string[] { tmpNumParcel.ToString(), 
                                                            RT(obj.zuVellenixlNumber + "/" + item.partNumberRecord),
                                                            A,
                                                            i,
                                                            RT(GetCharCZU(item))
                    });
                    // Any part in tmpZU yields a row, so zuTemp is attached whenever tmpZU is not
                    // empty.
                    is_have_cz = true;
                }

                // zuTemp is attached at most once per object, holding all summary rows.
                if (is_have_cz) ZD.lstAZU.Add(zuTemp);

                // Each of the three lists gets a placeholder when empty so the writer always finds
                // at least one entry: a "-" container with one "-" part and one six-cell dash row.
                if (ZD.lstZU.Count == 0)
                {

                    ZU_NMP t1 = new ZU_NMP();

                    t1.KN = "-"; t1.KN_ZON = "-"; t1.KN_SK = "-";

                    CZU_NMP t1_1 = new CZU_NMP();

                    t1_1.KN = "-"; t1_1.KN_SK = "-"; t1_1.KN_ZON = "-";
                    t1_1.GrPartList6.AddRow(new string[] { "-", "-", "-", "-", "-", "-" });

                    t1.lstCZU.Add(t1_1);

                    ZD.lstZU.Add(t1);
                }

                // Placeholder for the eight-column list: one "-" part with an eight-cell dash row.
                if (ZD.lstUZU.Count == 0)
                {

                    ZU_NMP t1 = new ZU_NMP();

                    t1.KN = "-"; t1.KN_ZON = "-"; t1.KN_SK = "-";

                    CZU_NMP t1_1 = new CZU_NMP();

                    t1_1.KN = "-"; t1_1.KN_SK = "-"; t1_1.KN_ZON = "-";
                    t1_1.PointListU8.AddRow(new string[] { "-", "-", "-", "-", "-", "-", "-", "-" });

                    t1.lstCZU.Add(t1_1);

                    ZD.lstUZU.Add(t1);
                }

                // Placeholder for the summary list: a five-cell dash row, without any part
                // entries.
                if (ZD.lstAZU.Count == 0)
                {
                    ZU_NMP t1 = new ZU_NMP();

                    t1.KN = "-"; t1.KN_ZON = "-";
                    t1.PartZuList.AddRow(new string[] { "-", "-", "-", "-", "-" });
                    ZD.lstAZU.Add(t1);
                }


                // Every object gets the same page label, FistPageNum.
                ZD.N_Page = FistPageNum.ToString();

                // An object is kept only when it has entries in the summary list. With an empty
                // tmpZU it is dropped even if the first two lists found points.
                if (tmpZU.Count > 0) zudata.Add(ZD);
            }

            // When no object qualified, a single all-placeholder entry is sent instead, so the
            // writer still gets one element.
            if (zudata.Count == 0)
            {
                NewZuData_NMP ZD = new NewZuData_NMP();

                ZU_NMP zu = new ZU_NMP();
                ZU_NMP uzu = new ZU_NMP();
                ZU_NMP zuTemp = new ZU_NMP();

                zu.KN = string.Empty;
                uzu.KN = string.Empty;
                zuTemp.KN = string.Empty;

                uzu.KN_ZON = string.Empty;
                uzu.KN_SK = string.Empty;

                zuTemp.KN_ZON = string.Empty;
                zuTemp.KN_SK = string.Empty;

                // The fallback fills ZD with the same placeholders as an empty object would get.
                if (ZD.lstZU.Count == 0)
                {

                    ZU_NMP t1 = new ZU_NMP();

                    t1.KN = "-"; t1.KN_ZON = "-"; t1.KN_SK = "-";

                    CZU_NMP t1_1 = new CZU_NMP();

                    t1_1.KN = "-"; t1_1.KN_SK = "-"; t1_1.KN_ZON = "-";
                    t1_1.GrPartList6.AddRow(new string[] { "-", "-", "-", "-", "-", "-" });

                    t1.lstCZU.Add(t1_1);

                    ZD.lstZU.Add(t1);
                }

                if (ZD.lstUZU.Count == 0)
                {

                    ZU_NMP t1 = new ZU_NMP();

                    t1.KN = "-"; t1.KN_ZON = "-"; t1.KN_SK = "-";

                    CZU_NMP t1_1 = new CZU_NMP();

                    t1_1.KN = "-"; t1_1.KN_SK = "-"; t1_1.KN_ZON = "-";
                    t1_1.PointListU8.AddRow(new string[] { "-", "-", "-", "-", "-", "-", "-", "-" });

                    t1.lstCZU.Add(t1_1);

                    ZD.lstUZU.Add(t1);
                }

                if (ZD.lstAZU.Count == 0)
                {
                    ZU_NMP t1 = new ZU_NMP();

                    t1.KN = "-"; t1.KN_ZON = "-";
                    t1.PartZuList.AddRow(new string[] { "-", "-", "-", "-", "-" });
                    ZD.lstAZU.Add(t1);
                }

                // The fallback entry is the only element of zudata at this point.
                zudata.Add(ZD);


            }

            // All objects go to the DOCX writer in one call; markbeg and markend are passed
            // through unchanged.
            new PrintDOCXParcel9().DOCX_NewCZuData_NMP(document, zudata,markbeg, markend);

            // The cast succeeds only when T can hold a boxed bool, such as bool or object; other
            // type arguments throw InvalidCastException here.
            return (T)(object)true;
        }


        /// <summary>
        /// Формирует документ Сведения о частях обрабатываемых участков
        /// </summary>
        /// <param name="document">Документ</param>
        /// <param name="arrObjSel">Массив выбранных пользователем объектов</param>
        /// <param name="_cb">Выбранные пользователем сведения из состава дела</param>
        /// <param name="markbeg">Определяет начало страницы</param>
        /// <returns></returns>
        public T DOCX_PrintNewCZuDataMPEZP<T>(DocX document, kiCommonType.ALLObjectInfoItem[] arrObjSel, CheckedListBox _cb, kiCommonType.ZUSostavMP _mp, string FistPageNum,bool markbeg, bool markend)
        {
            // AZ collects one parcel with its parts; unlike the method above, only its lstZU,
            // N_Page and KN are filled.
            NewZuData_NMP AZ = new NewZuData_NMP();

            bool bd = false;

            // Only the first selected object is used; an empty array throws
            // IndexOutOfRangeException here.
            kiCommonType.ALLObjectInfoItem obj = arrObjSel[0];

            // Parts come from the object's full part list, not filtered through GetPart.
            kiCommonType.ALLObjPartInfoItem[] objectpartinfo = obj.GetPartList(); ;

            ZU_NMP zu = new ZU_NMP();

            // Only KN is set on zu; zone and coordinate system are left as ZU_NMP constructs them.
            zu.KN = obj.zuVellenixlNumber;
            bd = false;
            // With no parts the else branch adds a single dash part, so lstCZU is never empty.
            if (objectpartinfo.Length > 0)
            {
                foreach (kiCommonType.ALLObjPartInfoItem item in objectpartinfo)
                {
                    // bd is reset per part and later decides whether a dash row is added for that
                    // part.
                    bd = false;

                    CZU_NMP czu = new CZU_NMP();

                    // Here the part label is the part's record number alone, without the parcel's
                    // vellenixl number in front.
                    czu.KN = item.partNumberRecord;

                    string[] temp = new string[6];


                    bool is_first = true;

                    // Points come as one flat list per part, so no contour header rows are
                    // written.
                    aldeLia.geomPointItem[] lstPnt = geomPointItem.GetObjectPartPoints(item.Id, true);

                    foreach (geomPointItem pnt1 in lstPnt)
                    {
                        // The run logic matches the six-column table: the first point of a run is
                        // remembered in temp before its row is written.
                        if (is_first)
                        {
                            // Column order follows _mp.XY as in the other method: X before Y when
                            // false, Y before X when true.
                            if (!_mp.XY)
                            {
                                temp = new string[] { GetNumIsx(pnt1.pntNumView, pnt1.pntUtPointId, _project.File.Id),
                                        pnt1.pntX.ToString("0.00"),
                                        pnt1.pntY.ToString("0.00"),
                                            RT(pnt1.pntMethodText),                                    
                                        RT(pnt1.pntFormula),partkind };

                            }
                            else
                            {
                                temp = new string[] { GetNumIsx(pnt1.pntNumView, pnt1.pntUtPointId, _project.File.Id),
                                            pnt1.pntY.ToString("0.00"),
                                            pnt1.pntX.ToString("0.00"),
                                            RT(pnt1.pntMethodText),
                                        RT(pnt1.pntFormula),partkind};
                            }

                            is_first = false;
                        }

                        // Every point gets its own row, written in the same column order as temp.
                        if (!_mp.XY)
                        {
                            czu.GrPartList6.AddRow(new string[] { GetNumIsx(pnt1.pntNumView, pnt1.pntUtPointId, _project.File.Id), 
                                                pnt1.pntX.ToString("0.00"),
                                                pnt1.pntY.ToString("0.00"),
                                            RT(pnt1.pntMethodText),                                    
                                                RT(pnt1.pntFormula),partkind });

                        }
                        else
                        {

                            czu.GrPartList6.AddRow(new string[] { GetNumIsx(pnt1.pntNumView, pnt1.pntUtPointId, _project.File.Id), 
                                                pnt1.pntY.ToString("0.00"),
                                                pnt1.pntX.ToString("0.00"),
                                            RT(pnt1.pntMethodText),   
                                                RT(pnt1.pntFormula),partkind});

                        }

                        bd = true;

                        // The Opred flag closes a run by repeating its first row. Example: points
                        // 1, 2, 3 with 3 flagged give rows 1, 2, 3, 1.
                        if ((pnt1.pntStatus & kiCommonType.geomPointStatus.Opred) == kiCommonType.geomPointStatus.Opred)
                        {

                            czu.GrPartList6.AddRow(temp);
                            is_first = true;
                        }


                    }

                    // Unlike the multi-object method, a part without points is still listed, with
                    // a single dash row.
                    if (!bd) czu.GrPartList6.AddRow(new string[] { "-", "-", "-", "-", "-", "-" });

                    // Every part is added, whether or not it had points.
                    zu.lstCZU.Add(czu);
                }
            }
            else
            {
                // Placeholder part for an object without parts: all labels "-" and one six-cell
                // dash row.
                CZU_NMP czu = new CZU_NMP();

                czu.KN = "-"; czu.KN_SK = "-"; czu.KN_ZON = "-";

                czu.GrPartList6.AddRow(new string[] { "-", "-", "-", "-", "-", "-" });

                zu.lstCZU.Add(czu);
            }


            // bd is reused to tell whether the summary loop produced any row.
            bd = false;
            int tmpNumParcel = 0;
            // Summary rows are numbered from 1 per part, with the area and inaccuracy rules of the
            // multi-object method.
            foreach (kiCommonType.ALLObjPartInfoItem item in objectpartinfo)
            {
                tmpNumParcel++;

                geomContourItem[] lstCn = geomContourItem.GetContourList(item.Id, geomContourTypeObject.ContPart, item.partNumberRecord);

                string A = DTS(item.dopSquareStr);
                string i = DTS(item.dopInaccuracyStr);

                // Multi-contour parts report the total in the inaccuracy cell followed by one
                // "(record)area±inaccuracy" line per contour, and the area cell becomes "-".
                if (lstCn.Length > 1)
                {
                    i = A + "±" + i;

                    i += Environment.NewLine;

                    foreach (geomContourItem itemc in lstCn)
                    {
                        i += Environment.NewLine + "(" + itemc.cnNumberRecord + ")" + RT(DTS(itemc.cnArea.ToString("0.00"))) + "±" + DTS(NI(itemc.cnInaccuracy.ToString("0.00")));
                    }

                    A = "-";
                }

                zu.PartZuList.AddRow(new string[] { tmpNumParcel.ToString(), RT(item.partNumberRecord), A, i, RT(GetCharCZU(item)) });

                bd = true;
            }

            // With no parts the summary gets a single five-cell dash row.
            if (!bd) zu.PartZuList.AddRow(new string[] { "-", "-", "-", "-", "-" });

            // AZ holds exactly one zu, so the HTML builder's lstZU[0] is always present on this
            // path.
            AZ.lstZU.Add(zu);


            // N_Page receives FistPageNum; the HTML builder writes it into the [Лист] bookmark.
            AZ.N_Page = FistPageNum.ToString();
            // The branch compares only the simple type name, so any type named HTMLFile selects
            // the HTML path.
            if (typeof(T).Name == "HTMLFile")
            {
                // The template path is _basepath followed by an HTML subfolder and a fixed file
                // name. A missing template makes the builder return null, which reaches the caller
                // as a null T.
                return (T)(object)HTML_NewCZuData_NMP(_basepath + "\\HTML\\9.Сведения об образуемых частях.html", AZ);
            }
            else
            {
                // Any other T writes the single parcel through the DOCX writer and returns true,
                // with the same cast rule as the method above.
                new PrintDOCXParcel9().DOCX_NewCZuData_NMP(document, AZ, markbeg, markend);

                return (T)(object)true;
            }
        }

        /// <summary>
        /// Генерирует HTML-документ
        /// </summary>
        /// <param name="aFileName">входящий параметр - имя HTML-документа</param>
        /// <param name="aNewZuData">входящий параметр - данные по заменяемым тегам</param>
        /// <returns></returns>
        public HTMLFile HTML_NewCZuData_NMP(string aFileName, NewZuData_NMP aNewZuData)
        {
            // проверка существования файла
            if (!File.Exists(aFileName))
            {
                // A missing template is reported in a message box, and the caller gets null
                // instead of a document.
                MessageBox.Show("Файл " + aFileName + " не существует.", "Проверка", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return null;
            }

            // The document is created, reset with New and then loaded from the template before any
            // bookmark is replaced.
            HTMLFile document = new HTMLFile();
            document.New();
            document.OpenHTML(aFileName);


            //1.Сведения о местоположении границ образуемой части земельного участка
            if (aNewZuData != null)
            {

                // The header takes the vellenixl number of the first entry only, so lstZU must
                // have at least one element.
                document.ReplaceBookMark("[KN]", aNewZuData.lstZU[0].KN);

                //Сведения о местоположении границ образуемой части земельного участка
                int i, cnt;

                // TableNewCZU accumulates the HTML rows of one table; it is replaced into a
                // bookmark and then reused for the next table.
                string TableNewCZU = string.Empty;

                cnt = aNewZuData.lstZU.Count;

                TableNewCZU = string.Empty;


                // The first row is the section caption spanning all seven columns of the template
                // table.
                TableNewCZU += "<tr>";
                TableNewCZU += " <td colspan=\"7\" style='border-top:solid windowtext 1pt;border-left:solid windowtext 1pt;border-bottom:none;border-right:";
                TableNewCZU += "solid windowtext 1pt; text-align: center;'>";
                TableNewCZU += "<b>1. Сведения о местоположении границ образуемой части земельного участка</b>";
                TableNewCZU += "</td>";
                TableNewCZU += "</tr>";


                // Indices run from 1 and are read with i - 1 and j - 1; each part of each zu gets
                // its own caption, header block and point rows.
                for (i = 1; i <= cnt; i++)
                {



                    for (int j = 1; j <= aNewZuData.lstZU[i - 1].lstCZU.Count; j++)
                    {
                        // The part caption shows the part's KN underlined.
                        TableNewCZU += "<tr>";
                        TableNewCZU += "<td colspan=\"7\" style='border-top:solid windowtext 1pt;border-left:solid windowtext 1pt;border-bottom:none;border-right:";
                        TableNewCZU += "solid windowtext 1pt; text-align: center;'>";
                        TableNewCZU += "<b>Обозначение части</b>  <u>" + aNewZuData.lstZU[i - 1].lstCZU[j - 1].KN + "</u>";
                        TableNewCZU += "</td>";
                        TableNewCZU += "</tr>";
                        // The header block spans two rows: the label and error columns have
                        // rowspan 2, and "Координаты, м" has colspan 2 over the X and Y cells of
                        // the next row.
                        TableNewCZU += " <tr>";
                        TableNewCZU += " <td rowspan=\"2\" style='border-top:solid windowtext 1pt;border-left:solid windowtext 1pt;border-bottom:none;border-right:";
                        TableNewCZU += "solid windowtext 1pt; text-align: center'>";
                        TableNewCZU += "<b>Обозначение характерных точек границ</b>";
                        TableNewCZU += "</td>";

                        TableNewCZU += "<td colspan=\"2\" style='border-top:solid windowtext 1pt;border-left:solid windowtext 1pt;border-bottom:none;border-right:";
                        TableNewCZU += "solid windowtext 1pt; text-align: center'>";
                        TableNewCZU += "<b>Координаты, м</b>";
                        TableNewCZU += " </td>";

                        TableNewCZU += " <td colspan=\"2\" rowspan=\"2\" style='border-top:solid windowtext 1pt;border-left:solid windowtext 1pt;border-bottom:none;border-right:";
                        TableNewCZU += "solid windowtext 1pt; text-align: center'>";
                        TableNewCZU += "<b>Средняя квадратическая погрешность положения характерной точки (Mt), м</b>";
                        TableNewCZU += "</td>";

                        TableNewCZU += " <td colspan=\"2\" rowspan=\"1\" style='border-top:solid windowtext 1pt;border-left:solid windowtext 1pt;border-bottom:none;border-right:";
                        TableNewCZU += "solid windowtext 1pt; text-align: center'>";
                        TableNewCZU += "<b>Описание закрепления точки</b>";
                        TableNewCZU += "</td>";
                        TableNewCZU += "</tr>";
                        TableNewCZU += "<tr>";

                        TableNewCZU += "<td style='border-top:solid windowtext 1pt;border-left:solid windowtext 1pt;border-bottom:none;border-right:";
                        TableNewCZU += "solid windowtext 1pt; text-align: center'>";
                        TableNewCZU += "<b>X</b>";
                        TableNewCZU += "</td>";
                        TableNewCZU += " <td style='border-top:solid windowtext 1pt;border-left:solid windowtext 1pt;border-bottom:none;border-right:";
                        TableNewCZU += "solid windowtext 1pt; text-align: center'>";
                        TableNewCZU += "<b>Y</b>";
                        TableNewCZU += "</td>";
                        TableNewCZU += " <td  colspan=\"2\" style='border-top:none;border-left:solid windowtext 1pt;border-bottom:none;border-right:";
                        TableNewCZU += "solid windowtext 1pt; text-align: center'>";
                        TableNewCZU += "<b> </b>";
                        TableNewCZU += "</td>";
                        TableNewCZU += "</tr>";
                        // Column-number row 1–5 under the header; its cells add up to seven
                        // columns like the data rows.
                        TableNewCZU += "<tr>";
                        TableNewCZU += "<td style='border-top:solid windowtext 1pt;border-left:solid windowtext 1pt;border-bottom:none;border-right:";
                        TableNewCZU += "solid windowtext 1pt; text-align: center'>";
                        TableNewCZU += "<b>1</b>";
                        TableNewCZU += "</td>";
                        TableNewCZU += "<td style='border-top:solid windowtext 1pt;border-left:solid windowtext 1pt;border-bottom:none;border-right:";
                        TableNewCZU += "solid windowtext 1pt; text-align: center'>";
                        TableNewCZU += "<b>2</b>";
                        TableNewCZU += "</td>";
                        TableNewCZU += "<td style='border-top:solid windowtext 1pt;border-left:solid windowtext 1pt;border-bottom:none;border-right:";
                        TableNewCZU += "solid windowtext 1pt; text-align: center'>";
                        TableNewCZU += "<b>3</b>";
                        TableNewCZU += "</td>";
                        TableNewCZU += "<td colspan=\"2\" style='border-top:solid windowtext 1pt;border-left:solid windowtext 1pt;border-bottom:none;border-right:";
                        TableNewCZU += "solid windowtext 1pt; text-align: center'>";
                        TableNewCZU += "<b>4</b>";
                        TableNewCZU += "</td>";
                        TableNewCZU += "<td colspan=\"2\" style='border-top:solid windowtext 1pt;border-left:solid windowtext 1pt;border-bottom:none;border-right:";
                        TableNewCZU += "solid windowtext 1pt; text-align: center'>";
                        TableNewCZU += "<b>5</b>";
                        TableNewCZU += "</td>";
                        TableNewCZU += "</tr>";

                        // Point rows are read from GrPartList6. Columns 0–4 fill five cells, and
                        // the last two of them span two columns each, making up the seven-column
                        // layout.
                        for (int l = 0; l < aNewZuData.lstZU[i - 1].lstCZU[j - 1].GrPartList6.Row.Count; l++)
                        {
                            // A row whose column 1 is "$" and column 0 is non-empty is a contour
                            // caption; every other row, including dash placeholders, is printed as
                            // a point row.
                            if ((aNewZuData.lstZU[i - 1].lstCZU[j - 1].GrPartList6.Row[l].Col[1] == "$" & aNewZuData.lstZU[i - 1].lstCZU[j - 1].GrPartList6.Row[l].Col[0] != string.Empty) == false)
                            {
                                // A "$" with an empty column 0 is not a caption; it is replaced
                                // with a non-breaking space in the source row itself, so the data
                                // changes as a side effect.
                                if (aNewZuData.lstZU[i - 1].lstCZU[j - 1].GrPartList6.Row[l].Col[1] == "$") aNewZuData.lstZU[i - 1].lstCZU[j - 1].GrPartList6.Row[l].Col[1] = "&nbsp;";
                                TableNewCZU += "<tr>";
                                TableNewCZU += "<td style='border-top:solid windowtext 1pt;border-left:solid windowtext 1pt;border-bottom:none;border-right:";
                                TableNewCZU += "solid windowtext 1pt; text-align: center'>";
                                TableNewCZU += aNewZuData.lstZU[i - 1].lstCZU[j - 1].GrPartList6.Row[l].Col[0];
                                TableNewCZU += "</td>";
                                TableNewCZU += "<td style='border-top:solid windowtext 1pt;border-left:solid windowtext 1pt;border-bottom:none;border-right:";
                                TableNewCZU += "solid windowtext 1pt; text-align: center'>";
                                TableNewCZU += aNewZuData.lstZU[i - 1].lstCZU[j - 1].GrPartList6.Row[l].Col[1];
                                TableNewCZU += "</td>";
                                TableNewCZU += "<td style='border-top:solid windowtext 1pt;border-left:solid windowtext 1pt;border-bottom:none;border-right:";
                                TableNewCZU += "solid windowtext 1pt; text-align: center'>";
                                TableNewCZU += aNewZuData.lstZU[i - 1].lstCZU[j - 1].GrPartList6.Row[l].Col[2];
                                TableNewCZU += "</td>";
                                TableNewCZU += "<td colspan=\"2\" style='border-top:solid windowtext 1pt;border-left:solid windowtext 1pt;border-bottom:none;border-right:";
                                TableNewCZU += "solid windowtext 1pt; text-align: center'>";
                                TableNewCZU += aNewZuData.lstZU[i - 1].lstCZU[j - 1].GrPartList6.Row[l].Col[3];
                                TableNewCZU += "</td>";

                                TableNewCZU += "<td colspan=\"2\" style='border-top:solid windowtext 1pt;border-left:solid windowtext 1pt;border-bottom:none;border-right:";
                                TableNewCZU += "solid windowtext 1pt; text-align: center'>";
                                TableNewCZU += aNewZuData.lstZU[i - 1].lstCZU[j - 1].GrPartList6.Row[l].Col[4];
                                TableNewCZU += "</td>";
                                TableNewCZU += "</tr>";

                            }
                            else
                            {

                                // A contour caption prints only column 0 across all seven columns.
                                TableNewCZU += "<tr>";
                                TableNewCZU += "<td colspan=\"7\" style='border-top:solid windowtext 1pt;border-left:solid windowtext 1pt;border-bottom:none;border-right:";
                                TableNewCZU += "solid windowtext 1pt; text-align: center'>";
                                TableNewCZU += aNewZuData.lstZU[i - 1].lstCZU[j - 1].GrPartList6.Row[l].Col[0];
                                TableNewCZU += "</td>";

                                TableNewCZU += "</tr>";

                            }
                        }
                    }
                }



                // The whole point section replaces the [1] bookmark in one call.
                document.ReplaceBookMark("[1]", TableNewCZU);

                //Общие сведения об образуемых частях
                cnt = aNewZuData.lstZU.Count;

                // The string is cleared so the summary table starts fresh.
                TableNewCZU = string.Empty;

                TableNewCZU += "<tr><td colspan=\"7\" style='border-top:solid windowtext 1pt;border-left:solid windowtext 1pt;border-bottom:none;border-right:solid windowtext 1pt; text-align: center;'>";
                TableNewCZU += "<b>2. Общие сведения о частях земельного участка</b>";
                TableNewCZU += "</td></tr>";

                // Each zu repeats the column header and numbering rows before its own part rows.
                for (i = 1; i <= cnt; i++)
                {

                    // Summary header: number, part label and characteristic; label and
                    // characteristic span two columns so the row fills seven.
                    TableNewCZU += "<tr><td style='border-top:solid windowtext 1pt;border-left:solid windowtext 1pt;border-bottom:none;border-right:solid windowtext 1pt; text-align: center'>";
                    TableNewCZU += "<b>№п/п</b></td>";
                    TableNewCZU += "<td colspan=\"2\" style='border-top:solid windowtext 1pt;border-left:solid windowtext 1pt;border-bottom:none;border-right:solid windowtext 1pt; text-align: center'>";
                    TableNewCZU += "<b>Обозначение части</b></td>";

                    TableNewCZU += "<td style='border-top:solid windowtext 1pt;border-left:solid windowtext 1pt;border-bottom:none;border-right:solid windowtext 1pt; text-align: center'>";
                    TableNewCZU += "<b>Площадь (Р),м<sup>2</sup></b></td>";
                    TableNewCZU += "<td style='border-top:solid windowtext 1pt;border-left:solid windowtext 1pt;border-bottom:none;border-right:solid windowtext 1pt; text-align: center'>";
                    TableNewCZU += "<b>±<span style='font-size:11.0pt;font-family:Symbol;'>D</span>Р, м<sup>2</sup></b></td>";
                    TableNewCZU += "<td colspan=\"2\" style='border-top:solid windowtext 1pt;border-left:solid windowtext 1pt;border-bottom:none;border-right:solid windowtext 1pt; text-align: center'>";
                    TableNewCZU += "<b>Характеристика части</b></td></tr>";

                    TableNewCZU += "<tr><td style='border-top:solid windowtext 1pt;border-left:solid windowtext 1pt;border-bottom:none;border-right:solid windowtext 1pt; text-align: center'>";
                    TableNewCZU += "<b>1</b></td>";
                    TableNewCZU += "<td colspan=\"2\" style='border-top:solid windowtext 1pt;border-left:solid windowtext 1pt;border-bottom:none;border-right:solid windowtext 1pt; text-align: center'>";
                    TableNewCZU += "<b>2</b></td>";
                    TableNewCZU += "<td style='border-top:solid windowtext 1pt;border-left:solid windowtext 1pt;border-bottom:none;border-right:solid windowtext 1pt; text-align: center'>";
                    TableNewCZU += "<b>3</b></td>";
                    TableNewCZU += "<td style='border-top:solid windowtext 1pt;border-left:solid windowtext 1pt;border-bottom:none;border-right:solid windowtext 1pt; text-align: center'>";
                    TableNewCZU += "<b>4</b></td>";
                    TableNewCZU += "<td colspan=\"2\" style='border-top:solid windowtext 1pt;border-left:solid windowtext 1pt;border-bottom:none;border-right:solid windowtext 1pt; text-align: center'>";
                    TableNewCZU += "<b>5</b></td></tr>";

                    // Rows come from PartZuList; all five columns are printed.
                    for (int k = 0; k < aNewZuData.lstZU[i - 1].PartZuList.Row.Count; k++)
                    {
                        // Only the last row of each zu's list gets a solid bottom border, closing
                        // the table. Example: with three rows, k = 2 gets the border and rows 0
                        // and 1 get none.
                        string s = "none";
                        if (k == aNewZuData.lstZU[i - 1].PartZuList.Row.Count - 1)
                            s = "solid windowtext 1pt";
                        TableNewCZU += "<tr><td style='border-top:solid windowtext 1pt;border-left:solid windowtext 1pt;border-bottom:" + s + ";border-right:solid windowtext 1pt; text-align: center'>";
                        TableNewCZU += aNewZuData.lstZU[i - 1].PartZuList.Row[k].Col[0] + "</td>";
                        TableNewCZU += "<td colspan=\"2\" style='border-top:solid windowtext 1pt;border-left:solid windowtext 1pt;border-bottom:" + s + ";border-right:solid windowtext 1pt; text-align: center'>";
                        TableNewCZU += aNewZuData.lstZU[i - 1].PartZuList.Row[k].Col[1] + "</td>";
                        TableNewCZU += "<td style='border-top:solid windowtext 1pt;border-left:solid windowtext 1pt;border-bottom:" + s + ";border-right:solid windowtext 1pt; text-align: center'>";
                        TableNewCZU += aNewZuData.lstZU[i - 1].PartZuList.Row[k].Col[2] + "</td>";
                        TableNewCZU += "<td style='border-top:solid windowtext 1pt;border-left:solid windowtext 1pt;border-bottom:" + s + ";border-right:solid windowtext 1pt; text-align: center'>";
                        TableNewCZU += aNewZuData.lstZU[i - 1].PartZuList.Row[k].Col[3] + "</td>";
                        TableNewCZU += "<td colspan=\"2\" style='border-top:solid windowtext 1pt;border-left:solid windowtext 1pt;border-bottom:" + s + ";border-right:solid windowtext 1pt; text-align: center'>";
                        TableNewCZU += aNewZuData.lstZU[i - 1].PartZuList.Row[k].Col[4] + "</td></tr>";
                    }
                }



                // The summary section replaces the [2] bookmark.
                document.ReplaceBookMark("[2]", TableNewCZU);

                //Лист
                document.ReplaceBookMark("[Лист]", aNewZuData.N_Page);
            }


            // With aNewZuData null no bookmark is replaced and the template is returned as loaded.
            return document;
        }
    }
}
