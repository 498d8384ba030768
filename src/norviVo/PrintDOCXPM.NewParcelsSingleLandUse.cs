/*
 * Writes the projected land-parcel section of a Word document with the Novacode DocX library,
 * drawn from the first selected object and the parcels returned by its GetChildList call. The
 * method works in two phases. First it collects rows into a ZU_NMP item, but only when the object
 * is a Land parcel: point rows, boundary-segment rows, part records, area and size text and part
 * rows. Then it sizes one eight-column table from the row lists it will print and fills it top to
 * bottom through SetDataCell, using a running row cursor. Point labels are built through GetNumIsx
 * and GetNumSIsx, which take the shared _project file id.
 */
using System.Drawing;
using System.Windows.Forms;
using Novacode;

namespace norviVo
{
    public partial class PrintDOCXPM
    {
        /// <summary>
        /// The parcel comes from arrObjSel[0] alone, so an empty array throws
        /// IndexOutOfRangeException. The whole array is still passed on to GetNumPointIsxAndNew for
        /// part points. _mp.XY swaps the order of the X and Y columns in every point row. When the
        /// object is not a Land parcel, nothing is collected, and only the headings and whatever
        /// _NewZu.ZUList already holds are printed.
        /// </summary>
        public void PrintNewZuDataPMEZP(DocX document, kiCommonType.ALLObjectInfoItem[] arrObjSel, CheckedListBox _cb, kiCommonType.ZUSostavPM _mp, int FistPageNum)
        {
            //Собираем информацию
            NewZuData_NMP _NewZu = new NewZuData_NMP();
            // b is reused as an "any row added" flag for each list in turn. When a list stays
            // empty, it gets a single row of dashes instead.
            bool b = false;
            kiCommonType.ALLObjectInfoItem objZU = arrObjSel[0];
            //Список образуемых ЗУ
            kiCommonType.ALLObjectInfoItem[] Childs = objZU.GetChildList(true);

            // The whole collection phase, including adding the item to _NewZu.lstZU, happens only
            // inside this branch.
            if (objZU.zuName == kiCommonType.ALLZUName.Land)
            {
                 ZU_NMP item = new ZU_NMP();
                b = false;
                // s1 holds the row of the first point of the ring being walked, so it can be
                // written again to close that ring.
                string[] s1 = new string[5];

                //Заполнение списка ОЗУ
                bool cib = true;
                int cic = 0;
                int cikk = 0;
                foreach (kiCommonType.ALLObjectInfoItem ch in Childs)
                {
                    // cib marks the start of a ring, and cic counts the points of the current
                    // child.
                    cib = true;
                    cic = 0;
                    cikk++;
                    foreach (aldeLia.geomPointItem bgi in ch.Points)
                    {
                        // Points are walked in order. A point whose status carries the isNew flag
                        // ends a ring. For example, with points A, B, C(isNew), D, E(isNew), the
                        // rows are: header, A, B, C, A, blank, D, E, D.
                        if (cib)
                        {
                            if (!_mp.XY)
                                s1 = new string[] { GetNumIsx(bgi.pntNumView, bgi.pntUtPointId, _project.File.Id),  bgi.pntX.ToString("0.00"), bgi.pntY.ToString("0.00"), DTN(bgi.pntError.ToString("0.00")), RT(bgi.pntKindText) };
                            else
                                s1 = new string[] { GetNumIsx(bgi.pntNumView, bgi.pntUtPointId, _project.File.Id),  bgi.pntY.ToString("0.00"),bgi.pntX.ToString("0.00"), DTN(bgi.pntError.ToString("0.00")), RT(bgi.pntKindText)};

                            cib = false;

                            // The header row is added only before a child's first point (cic still
                            // 0). Its "$" in the second column is the same marker that the drawing
                            // loop below uses to spot name rows in GrList.
                            if (cic == 0) item.PointList.AddRow(new string[] { ch.zuVellenixlNumber, "$", "", "", "" });
                        }

                        cic++;
                        if (!_mp.XY)
                            item.PointList.AddRow(new string[] { GetNumIsx(bgi.pntNumView, bgi.pntUtPointId, _project.File.Id), bgi.pntX.ToString("0.00"), bgi.pntY.ToString("0.00"), DTN(bgi.pntError.ToString("0.00")), RT(bgi.pntKindText) });
                        else
                            item.PointList.AddRow(new string[] { GetNumIsx(bgi.pntNumView, bgi.pntUtPointId, _project.File.Id), bgi.pntY.ToString("0.00"), bgi.pntX.ToString("0.00"), DTN(bgi.pntError.ToString("0.00")), RT(bgi.pntKindText) });
                        b = true;

                        // The ring-ending point repeats the saved first row, and cib is reset so
                        // that the next point saves a fresh s1.
                        if ((bgi.pntStatus & kiCommonType.geomPointStatus.isNew) == kiCommonType.geomPointStatus.isNew)
                        {
                            item.PointList.AddRow(s1);
                            cib = true;
                        }

                        // The single & evaluates both bool operands as a logical AND. A blank
                        // separator row goes between rings but not after the child's last point,
                        // where cic equals Points.Length.
                        if ((bgi.pntStatus & kiCommonType.geomPointStatus.isNew) == kiCommonType.geomPointStatus.isNew & cic != ch.Points.Length)
                            item.PointList.AddRow(new string[] { "", "", "", "", "" });
                    }

                }
                // The dash row appears only when no child had any point.
                if (!b) item.PointList.AddRow(new string[] { "-", "-", "-", "-", "-" });
                
                 
                //Заполнение списка ЗУ
               b = false;
                cikk = 0;
                foreach (kiCommonType.ALLObjectInfoItem ch in Childs)
                {
                    cikk++;
                    // Each child's segments start with a four-column name row whose second column
                    // is "$". The drawing loop turns that row into one full-width cell.
                    item.GrList.AddRow(new string[] { ch.zuVellenixlNumber, "$", "", "" });
                    cic = 0;
                    foreach (kiCommonType.geomSegmentItem bgi in ch.Segments)
                    {
                        cic++;

                        item.GrList.AddRow(new string[] { GetNumSIsx(bgi.BegNum, ch.Points, bgi.segBegPointId, _project.File.Id), GetNumSIsx(bgi.EndNum, ch.Points, bgi.segEndPointId, _project.File.Id),  bgi.segHzProlozh.ToString("0.00"), RT(bgi.segDescr) });
                        b = true;

                        // A blank row follows a segment whose start point has the isNew flag,
                        // unless it is the child's last segment. This mirrors the ring breaks in
                        // the point list.
                        if ((bgi.BegStatus & kiCommonType.geomPointStatus.isNew) == kiCommonType.geomPointStatus.isNew & cic != ch.Segments.Length)
                            item.GrList.AddRow(new string[] { "", "", "", "" });
                    }
                    
                }
                // The dash row has no "$", so it is drawn as an ordinary four-cell row.
                if (!b) item.GrList.AddRow(new string[] { "-", "-", "-", "-" });
                
              // The parts of the parent object become CZU_NMP entries, one per part, each with its
              // own point list.
              kiCommonType.ALLObjPartInfoItem[] cPart = objZU.GetPartList();
                if (cPart.Length > 0)
                {
                    foreach (kiCommonType.ALLObjPartInfoItem CZU_P in cPart)
                    {
                        b = false;
                        CZU_NMP CZU = new CZU_NMP();
                        CZU.KN = CZU_P.partNumberRecord;
                        // s1 is reset for each part so that a ring start from an earlier part is
                        // never reused.
                        s1 = new string[5];

                        //Заполнение списка ОЗУ
                        cib = true;
                        foreach (aldeLia.geomPointItem bgi in CZU_P.Points)
                        {
                            if (cib)
                            {
                                // Unlike the parcel point list, the last column here comes from
                                // GetNumPointIsxAndNew, given the whole selection and this point's
                                // coordinates, instead of the point's kind text.
                                if (!_mp.XY)
                                    s1 = new string[] { GetNumIsx(bgi.pntNumView, bgi.pntUtPointId, _project.File.Id), bgi.pntX.ToString("0.00"), bgi.pntY.ToString("0.00"), DTN(bgi.pntError.ToString("0.00")), RT(GetNumPointIsxAndNew(arrObjSel, bgi.pntX, bgi.pntY)) };
                                else
                                    s1 = new string[] { GetNumIsx(bgi.pntNumView, bgi.pntUtPointId, _project.File.Id), bgi.pntY.ToString("0.00"), bgi.pntX.ToString("0.00"), DTN(bgi.pntError.ToString("0.00")), RT(GetNumPointIsxAndNew(arrObjSel, bgi.pntX,bgi.pntY)) };
                                cib = false;
                            }

                            if (!_mp.XY)
                                CZU.GrPartList.AddRow(new string[] { GetNumIsx(bgi.pntNumView, bgi.pntUtPointId, _project.File.Id), bgi.pntX.ToString("0.00"), bgi.pntY.ToString("0.00"), DTN(bgi.pntError.ToString("0.00")), RT(GetNumPointIsxAndNew(arrObjSel, bgi.pntX, bgi.pntY)) });
                            else
                                CZU.GrPartList.AddRow(new string[] { GetNumIsx(bgi.pntNumView, bgi.pntUtPointId, _project.File.Id), bgi.pntY.ToString("0.00"), bgi.pntX.ToString("0.00"), DTN(bgi.pntError.ToString("0.00")), RT(GetNumPointIsxAndNew(arrObjSel, bgi.pntX, bgi.pntY)) });
                            b = true;

                            // Rings inside a part are closed the same way as above, but no blank
                            // separator row is added between them.
                            if ((bgi.pntStatus & kiCommonType.geomPointStatus.isNew) == kiCommonType.geomPointStatus.isNew)
                            {
                                CZU.GrPartList.AddRow(s1);
                                cib = true;
                            }
                        }


                        // A part with no points gets a single dash row.
                        if (!b) CZU.GrPartList.AddRow(new string[] { "-", "-", "-", "-","-" });
                        
                        item.lstCZU.Add(CZU);
                    }
                }
                else
                {
                    
                    // With no parts at all, one placeholder part with "-" as its number and a dash
                    // row is added, so lstCZU is never empty for a Land parcel.
                    CZU_NMP CZU = new CZU_NMP();
                    CZU.KN = "-";
                    CZU.GrPartList.AddRow(new string[] { "-", "-", "-", "-", "-" });
                    item.lstCZU.Add(CZU);
                }

                //Заполнение ЗУ
                item.KN = RT(objZU.zuVellenixlNumber);
                item.Adres = RT(objZU.zuAddressView);
                // The category text is looked up by code in a new dictCategoryCodeFull instance,
                // cast to xmlControl.recArrayCODE.
                item.Kat = RT(((xmlControl.recArrayCODE)(new kiCommonType.dictCategoryCodeFull())).GetValueByCode(objZU.zuCategoryCode));
                item.RI = RT(objZU.zuUtilizationByDoc);
                item.SQ = RT(objZU.pmSquareStr + "±" + DTS(NI(objZU.zuErrorSquareStr)));
                // SQ starts with the parent area and error, followed by one "\r(n) area±error"
                // line per child, with n counting from 1. With two children it holds three lines:
                // the parent, then (1) and (2).
                int j = 1;
                foreach (kiCommonType.ALLObjectInfoItem ch in Childs)
                {
                    item.SQ = item.SQ + "\r(" + j++ + ") " + RT(ch.pmSquareStr + "±" + DTS(NI(ch.zuErrorSquareStr)));
                }
                // double.MinValue means the bound is not set, and that side is left empty. The
                // "\r" between the two sides is always present, so with no bounds Size is just a
                // line break passed through RT.
                item.Size = RT((objZU.zuMinSize == double.MinValue ? string.Empty : "Pмин = " + DTS(objZU.zuMinSize.ToString())) + "\r" + (objZU.zuMaxSize == double.MinValue ? string.Empty : "Pмакс = " + DTS(objZU.zuMaxSize.ToString())));



                // KN collects the realty numbers of the parts, joined by "\r". Parts whose number
                // converts to an empty string are left out.
                string KN = string.Empty;
                if (cPart.Length > 0)
                {
                    string s = string.Empty;
                    foreach (kiCommonType.ALLObjPartInfoItem CZU_ObjectRealtyNumber in cPart)
                    {
                        if (CZU_ObjectRealtyNumber.partObjectRealtyNumber.ToString() != string.Empty)
                            KN = KN + s + CZU_ObjectRealtyNumber.partObjectRealtyNumber;
                        s = "\r";
                    }
                }

                item.N_ON =  RT(KN);
                    
                // GetOtherData supplies the remaining parcel details for the Other field.
                item.Other = RT(GetOtherData(objZU));

                b = false;
                int ci = 0;
                // PartZuList gets one row per part, numbered from 1, with the record number,
                // square, inaccuracy and the text from GetCharCZU. With no parts it gets one row
                // of dashes.
                foreach (kiCommonType.ALLObjPartInfoItem mi in cPart)
                {
                    ci++;
                    item.PartZuList.AddRow(new string[] { ci.ToString(), RT(mi.partNumberRecord), DTS(mi.partSquare.ToString()), DTS(mi.partInaccuracy.ToString()), RT(GetCharCZU(mi)) }); b = true;
                }
                if (!b) item.PartZuList.AddRow(new string[] { "-", "-", "-", "-", "-" });
                
                // The item is stored only here, at the end of the Land branch, so every printed ZU
                // block comes from a fully filled item.
                _NewZu.lstZU.Add(item);
           }
            
            _NewZu.N_Page = "";
            // cj counts the rows of the ZU blocks drawn below. Each block takes 4 heading rows
            // plus its GrList rows in section 2, and 3 heading rows plus its PartZuListp rows in
            // section 3. Example: GrList with 6 rows and PartZuListp with 2 give cj = 6+4+2+3 =
            // 15. With 2 ZUList rows, the table then has 2+8+15 = 25 rows. Changing any heading
            // rows below means changing these constants too, or Rows[cl] goes out of range.
            int cj = 0;
            foreach (ZU_NMP news in _NewZu.lstZU)
            {
                cj = cj + news.GrList.Row.Count + 4 + news.PartZuListp.Row.Count + 3;
            }
            
            
            //Таблица
            Table ResultsTable = document.AddTable(_NewZu.ZUList.Row.Count + 8 + cj, 8);
            ResultsTable.Alignment = Alignment.right;
            ResultsTable.Design = TableDesign.TableNormal;
            ResultsTable.AutoFit = AutoFit.ColumnWidth;
            // All later cell writes go through ck, the table returned by InsertTable, not through
            // ResultsTable.
            Table ck = document.InsertTable(ResultsTable);
            
            // Widths are set cell by cell on every row. The bound repeats the row count given to
            // AddTable, so the two must change together.
            for (int ch = 0; ch < _NewZu.ZUList.Row.Count + 8 + cj; ch++)
            {
                ck.Rows[ch].Cells[0].Width = 75.5905532836914;
                ck.Rows[ch].Cells[1].Width = 37.7952766418457;
                ck.Rows[ch].Cells[2].Width = 113.38583374023438;
                ck.Rows[ch].Cells[3].Width = 18.89763832092285;
                ck.Rows[ch].Cells[4].Width = 113.38583374023438;
                ck.Rows[ch].Cells[5].Width = 37.7952766418457;
                ck.Rows[ch].Cells[6].Width = 132.28346252441406;
                ck.Rows[ch].Cells[7].Width = 151.1811065673828;
            }
            // cl is the row cursor. Each cl++ moves to the next table row, and the order of the
            // blocks below must match the count used to size the table.
            int cl = 0;
            // Only the two title rows pass font size 14 and the extra final true argument. Every
            // other row uses size 11.
            SetDataCell(ck, cl, 0, 7, 0, true, false, true, true, 0, VerticalAlignment.Center, Alignment.center, 14, true, false, false, "ПРОЕКТ МЕЖЕВАНИЯ ЗЕМЕЛЬНЫХ УЧАСТКОВ", true);
            cl++;
            SetDataCell(ck, cl, 0, 7, 0, true, false, true, true, 0, VerticalAlignment.Center, Alignment.center, 14, true, false, false, "Сведения об образуемых земельных участках и их частях", true);
            cl++;
            SetDataCell(ck, cl, 0, 7, 0, true, false, true, true, 0, VerticalAlignment.Center, Alignment.left, 11, true, false, false, "1. Список образуемых земельных участков");
            cl++;
            // Every row's cells are written from the highest column down to 0. The column pairs in
            // these calls (7–7, 5–6, 3–4, 1–2, 0–0) together cover all eight columns.
            SetDataCell(ck, cl, 7, 7, 7, true, false, true, true, 0, VerticalAlignment.Center, Alignment.center, 11, true, false, false, "Сведения о правах");
            SetDataCell(ck, cl, 5, 6, 5, true, false, true, true, 0, VerticalAlignment.Center, Alignment.center, 11, true, false, false, "Сведения о правообладателях");
            SetDataCell(ck, cl, 3, 4, 3, true, false, true, true, 0, VerticalAlignment.Center, Alignment.center, 11, true, false, false, "Площадь (Р), м2");
            SetDataCell(ck, cl, 1, 2, 1, true, false, true, true, 0, VerticalAlignment.Center, Alignment.center, 11, true, false, false, "Обозначение земельного участка");
            SetDataCell(ck, cl, 0, 0, 0, true, false, true, true, 0, VerticalAlignment.Center, Alignment.center, 11, true, false, false, "№ п/п");
            cl++;
            // This row holds the column numbers 1 to 5 under the headers above.
            SetDataCell(ck, cl, 7, 7, 7, true, false, true, true, 0, VerticalAlignment.Center, Alignment.center, 11, false, false, false, "5");
            SetDataCell(ck, cl, 5, 6, 5, true, false, true, true, 0, VerticalAlignment.Center, Alignment.center, 11, false, false, false, "4");
            SetDataCell(ck, cl, 3, 4, 3, true, false, true, true, 0, VerticalAlignment.Center, Alignment.center, 11, false, false, false, "3");
            SetDataCell(ck, cl, 1, 2, 1, true, false, true, true, 0, VerticalAlignment.Center, Alignment.center, 11, false, false, false, "2");
            SetDataCell(ck, cl, 0, 0, 0, true, false, true, true, 0, VerticalAlignment.Center, Alignment.center, 11, false, false, false, "1");
            // Each ZUList row maps Col[0] to Col[4] onto the same five column spans as the header.
            foreach (ColTable ct in _NewZu.ZUList.Row)
            {
                cl++;
                SetDataCell(ck, cl, 7, 7, 7, true, true, true, true, 0, VerticalAlignment.Center, Alignment.center, 11, false, false, false, ct.Col[4]);
                SetDataCell(ck, cl, 5, 6, 5, true, true, true, true, 0, VerticalAlignment.Center, Alignment.center, 11, false, false, false, ct.Col[3]);
                SetDataCell(ck, cl, 3, 4, 3, true, true, true, true, 0, VerticalAlignment.Center, Alignment.center, 11, false, false, false, ct.Col[2]);
                SetDataCell(ck, cl, 1, 2, 1, true, true, true, true, 0, VerticalAlignment.Center, Alignment.center, 11, false, false, false, ct.Col[1]);
                SetDataCell(ck, cl, 0, 0, 0, true, true, true, true, 0, VerticalAlignment.Center, Alignment.center, 11, false, false, false, ct.Col[0]);
            }
            cl++;
            // Section 2 writes one block per item in lstZU: a name row, two header rows, a
            // numbering row, then the GrList rows.
            SetDataCell(ck, cl, 0, 7, 0, true, false, true, true, 0, VerticalAlignment.Center, Alignment.left, 11, true, false, false, "2. Сведения о частях границ образуемых земельных участков");
            foreach (ZU_NMP gr in _NewZu.lstZU)
            {
                cl++;
                SetDataCell(ck, cl, 0, 7, 0, true, false, true, true, 0, VerticalAlignment.Center, Alignment.left, 11, false, false, false, "Обозначение земельного участка " + gr.KN);
                cl++;
                SetDataCell(ck, cl, 6, 7, 6, true, false, true, true, 0, VerticalAlignment.Center, Alignment.center, 11, true, false, false, "Описание прохождения части границы");
                SetDataCell(ck, cl, 3, 5, 3, true, false, true, true, 0, VerticalAlignment.Center, Alignment.center, 11, true, false, false, "Горизонтальное проложение (S), м");
                SetDataCell(ck, cl, 0, 2, 0, true, false, true, true, 0, VerticalAlignment.Center, Alignment.center, 11, true, false, false, "Обозначение части границы");
                cl++;
                SetDataCell(ck, cl, 6, 7, 6, true, false, true, true, 0, VerticalAlignment.Center, Alignment.center, 11, true, false, false, "");
                SetDataCell(ck, cl, 3, 5, 3, true, false, true, true, 0, VerticalAlignment.Center, Alignment.center, 11, true, false, false, "");
                // The second header row splits the first column group into "from point" over
                // columns 0–1 and "to point" in column 2. The other two spans stay empty.
                SetDataCell(ck, cl, 2, 2, 2, true, false, true, true, 0, VerticalAlignment.Center, Alignment.center, 11, true, false, false, "до т.");
                SetDataCell(ck, cl, 0, 1, 0, true, false, true, true, 0, VerticalAlignment.Center, Alignment.center, 11, true, false, false, "от т.");
                cl++;
                SetDataCell(ck, cl, 6, 7, 6, true, false, true, true, 0, VerticalAlignment.Center, Alignment.center, 11, false, false, false, "4");
                SetDataCell(ck, cl, 3, 5, 3, true, false, true, true, 0, VerticalAlignment.Center, Alignment.center, 11, false, false, false, "3");
                SetDataCell(ck, cl, 2, 2, 2, true, false, true, true, 0, VerticalAlignment.Center, Alignment.center, 11, false, false, false, "2");
                SetDataCell(ck, cl, 0, 1, 0, true, false, true, true, 0, VerticalAlignment.Center, Alignment.center, 11, false, false, false, "1");
                foreach (ColTable ct in gr.GrList.Row)
                {
                    cl++;
                    // A row with "$" in its second column and a non-empty first column is a
                    // child's name row, written across columns 0–7. Every other row, including
                    // blank separators and dashes, is written as four cells.
                    if (ct.Col[1] == "$" && ct.Col[0] != string.Empty)
                    {
                        SetDataCell(ck, cl, 0, 7, 0, true, false, true, true, 0, VerticalAlignment.Center, Alignment.center, 11, false, false, false, ct.Col[0]);
                    }
                    else
                    {
                        SetDataCell(ck, cl, 6, 7, 6, true, false, true, true, 0, VerticalAlignment.Center, Alignment.center, 11, false, false, false, ct.Col[3]);
                        SetDataCell(ck, cl, 3, 5, 3, true, false, true, true, 0, VerticalAlignment.Center, Alignment.center, 11, false, false, false, ct.Col[2]);
                        SetDataCell(ck, cl, 2, 2, 2, true, false, true, true, 0, VerticalAlignment.Center, Alignment.center, 11, false, false, false, ct.Col[1]);
                        SetDataCell(ck, cl, 0, 1, 0, true, false, true, true, 0, VerticalAlignment.Center, Alignment.center, 11, false, false, false, ct.Col[0]);
                    }
                }
            }
            cl++;
            // Section 3 writes one block per item: a name row, a header row, a numbering row, then
            // the PartZuListp rows.
            SetDataCell(ck, cl, 0, 7, 0, true, false, true, true, 0, VerticalAlignment.Center, Alignment.left, 11, true, false, false, "3. Сведения об образуемых частях образуемых земельных участков");
            foreach (ZU_NMP pmd in _NewZu.lstZU)
            {
                cl++;
                SetDataCell(ck, cl, 0, 7, 0, true, false, true, true, 0, VerticalAlignment.Center, Alignment.left, 11, false, false, false, "Обозначение земельного участка " + pmd.KN);
                cl++;
                SetDataCell(ck, cl, 6, 7, 6, true, false, true, true, 0, VerticalAlignment.Center, Alignment.center, 11, true, false, false, "Характеристика части (в том числе содержание ограничения (обременения) прав)");
                SetDataCell(ck, cl, 4, 5, 4, true, false, true, true, 0, VerticalAlignment.Center, Alignment.center, 11, true, false, false, "Площадь (Р), м2");
                SetDataCell(ck, cl, 1, 3, 1, true, false, true, true, 0, VerticalAlignment.Center, Alignment.center, 11, true, false, false, "Обозначение части");
                SetDataCell(ck, cl, 0, 0, 0, true, false, true, true, 0, VerticalAlignment.Center, Alignment.center, 11, true, false, false, "№ п/п");
                cl++;
                SetDataCell(ck, cl, 6, 7, 6, true, false, true, true, 0, VerticalAlignment.Center, Alignment.center, 11, false, false, false, "4");
                SetDataCell(ck, cl, 4, 5, 4, true, false, true, true, 0, VerticalAlignment.Center, Alignment.center, 11, false, false, false, "3");
                SetDataCell(ck, cl, 1, 3, 1, true, false, true, true, 0, VerticalAlignment.Center, Alignment.center, 11, false, false, false, "2");
                SetDataCell(ck, cl, 0, 0, 0, true, false, true, true, 0, VerticalAlignment.Center, Alignment.center, 11, false, false, false, "1");
                // Only Col[0] to Col[3] of each PartZuListp row are printed, into four spans.
                foreach (ColTable ct in pmd.PartZuListp.Row)
                {
                    cl++;
                    SetDataCell(ck, cl, 6, 7, 6, true, true, true, true, 0, VerticalAlignment.Center, Alignment.center, 11, false, false, false, ct.Col[3]);
                    SetDataCell(ck, cl, 4, 5, 4, true, true, true, true, 0, VerticalAlignment.Center, Alignment.center, 11, false, false, false, ct.Col[2]);
                    SetDataCell(ck, cl, 1, 3, 1, true, true, true, true, 0, VerticalAlignment.Center, Alignment.center, 11, false, false, false, ct.Col[1]);
                    SetDataCell(ck, cl, 0, 0, 0, true, true, true, true, 0, VerticalAlignment.Center, Alignment.center, 11, false, false, false, ct.Col[0]);
                }
            }
            
            
            
            
            // After the table, a one-space paragraph in 1-point Times New Roman is added, with
            // zero spacing before and after and zero line spacing, so it takes almost no height.
            Paragraph p = document.InsertParagraph(" ").Font(new FontFamily("Times New Roman")).FontSize(1).Spacing(0).SpacingAfter(0).SpacingBefore(0);
            p.LineSpacing = 0;
            p.SetLineSpacing(LineSpacingType.Line, 0);
        }
    }
}
