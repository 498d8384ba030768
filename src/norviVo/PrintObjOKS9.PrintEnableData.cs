/*
 * Fills Word tables for an OKS printout through the Novacode DocX library. AddRowHar writes a
 * bordered header row and then one row per dictionary entry into an existing table. It moves the
 * caller's row cursor forward and merges the first two columns over the block.
 * DOCX_PrintEnableDataMP walks every selected object, each of its parts and each part's points,
 * and packs them into NewZuData_NMP records made of eight-column point rows. It then passes these
 * records, with the document, to DOCX_NewCZuData_NMP. When no part is found in any object, dash
 * placeholders take the place of the data.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Novacode;
using BorderStyle = Novacode.BorderStyle;
using kiCommonType;
using aldeLia;


namespace norviVo
{
    public partial class PrintObjOKS9
    {

        /// <summary>
        /// Writes into rows that already exist, since Rows is only indexed and no row is inserted,
        /// so the table needs rows curLine through curLine plus value.Count. Type 1 selects the
        /// characteristic headers and fills column 4 from Archiver.GetTypeIzm of each key. Any
        /// other type selects the numbered-object headers and leaves column 4 empty. curLine is
        /// passed by ref and comes back pointing at the first row after the block.
        /// </summary>
        public void AddRowHar(ref int curLine, Table t1, int type, Dictionary<string, string> value,string num,string name)
        {
            // The header row index has to be kept here because curLine moves on with every row
            // written, and the final merge starts from this row.
            var c = curLine; //необходимо для обединения ячеек А и Б столбцов
            // Header cells get centred Times New Roman size 10 text, single black borders on all
            // four sides and vertical centring. The same formatting block repeats for every cell
            // written below.
            t1.Rows[curLine].Cells[2].Paragraphs.First().Append(type==1?"Тип":"№ п/п").Font(new FontFamily("Times New Roman")).FontSize(10).Alignment = Alignment.center;
            t1.Rows[curLine].Cells[2].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t1.Rows[curLine].Cells[2].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t1.Rows[curLine].Cells[2].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t1.Rows[curLine].Cells[2].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t1.Rows[curLine].Cells[2].VerticalAlignment = VerticalAlignment.Center;
            t1.Rows[curLine].Cells[3].Paragraphs.First().Append(type == 1 ? "Значение" : "Вид объекта недвижимости").Font(new FontFamily("Times New Roman")).FontSize(10).Alignment = Alignment.center;
            t1.Rows[curLine].Cells[3].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t1.Rows[curLine].Cells[3].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t1.Rows[curLine].Cells[3].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t1.Rows[curLine].Cells[3].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t1.Rows[curLine].Cells[3].VerticalAlignment = VerticalAlignment.Center;

            t1.Rows[curLine].Cells[4].Paragraphs.First().Append(type == 1 ? "Единицы измерения" : "Кадастровый номер").Font(new FontFamily("Times New Roman")).FontSize(10).Alignment = Alignment.center;
            t1.Rows[curLine].Cells[4].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t1.Rows[curLine].Cells[4].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t1.Rows[curLine].Cells[4].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t1.Rows[curLine].Cells[4].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t1.Rows[curLine].Cells[4].VerticalAlignment = VerticalAlignment.Center;
            
            // Name and num are written only on the header row, and the data rows leave columns 0
            // and 1 blank. After the merge at the end, one label therefore covers the whole block.
            t1.Rows[curLine].Cells[1].Paragraphs.First().Append(name).Font(new FontFamily("Times New Roman")).FontSize(10).Alignment = Alignment.left;
            t1.Rows[curLine].Cells[1].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t1.Rows[curLine].Cells[1].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t1.Rows[curLine].Cells[1].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t1.Rows[curLine].Cells[1].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t1.Rows[curLine].Cells[1].VerticalAlignment = VerticalAlignment.Center;
            
            t1.Rows[curLine].Cells[0].Paragraphs.First().Append(num).Font(new FontFamily("Times New Roman")).FontSize(10).Alignment = Alignment.center;
            t1.Rows[curLine].Cells[0].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t1.Rows[curLine].Cells[0].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t1.Rows[curLine].Cells[0].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t1.Rows[curLine].Cells[0].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t1.Rows[curLine].Cells[0].VerticalAlignment = VerticalAlignment.Center;
            // Moves the cursor to the first data row.
            curLine++;
            // One row is written per entry, in the dictionary's enumeration order. With an empty
            // dictionary only the header row is written.
            foreach (KeyValuePair<string,string> r in value)
            {
                //parce ke
                string ke = r.Key;
                //parce value
                string val = r.Value;
                //тело таблице
                t1.Rows[curLine].Cells[2].Paragraphs.First().Append(PB(ke)).Font(new FontFamily("Times New Roman")).FontSize(10).Alignment = Alignment.left;
                t1.Rows[curLine].Cells[2].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t1.Rows[curLine].Cells[2].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t1.Rows[curLine].Cells[2].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t1.Rows[curLine].Cells[2].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t1.Rows[curLine].Cells[2].VerticalAlignment = VerticalAlignment.Center;
                // The key goes to column 2 and its value to column 3, both passed through PB and
                // left-aligned, unlike the centred header text.
                t1.Rows[curLine].Cells[3].Paragraphs.First().Append(PB(val)).Font(new FontFamily("Times New Roman")).FontSize(10).Alignment = Alignment.left;
                t1.Rows[curLine].Cells[3].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t1.Rows[curLine].Cells[3].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t1.Rows[curLine].Cells[3].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t1.Rows[curLine].Cells[3].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t1.Rows[curLine].Cells[3].VerticalAlignment = VerticalAlignment.Center;
                // For type 1 the unit column is looked up from the key. Otherwise an empty string
                // is still passed through PB, so the cell is written and bordered like the others.
                t1.Rows[curLine].Cells[4].Paragraphs.First().Append(PB(type==1?Archiver.GetTypeIzm(ke):"")).Font(new FontFamily("Times New Roman")).FontSize(10).Alignment = Alignment.left;
                t1.Rows[curLine].Cells[4].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t1.Rows[curLine].Cells[4].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t1.Rows[curLine].Cells[4].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t1.Rows[curLine].Cells[4].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t1.Rows[curLine].Cells[4].VerticalAlignment = VerticalAlignment.Center;
                //обрамление строки с значениями харак-к
                
                t1.Rows[curLine].Cells[0].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                // On data rows, columns 0 and 1 get borders only, so that the merged cells keep a
                // full frame.
                t1.Rows[curLine].Cells[0].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t1.Rows[curLine].Cells[0].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t1.Rows[curLine].Cells[0].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t1.Rows[curLine].Cells[1].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t1.Rows[curLine].Cells[1].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t1.Rows[curLine].Cells[1].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t1.Rows[curLine].Cells[1].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                // After the last entry, curLine points one past the block, which is where the
                // caller continues.
                curLine++;
            }
            //обединяем ячейки
            var r1 = curLine - 1;

            // Example: curLine 5 with three entries writes the header on row 5 and data on rows 6
            // to 8, returns curLine 9, and merges rows 5 to 8 in columns 0 and 1. With no entries
            // r1 equals c, so the merge covers the header row alone.
            t1.MergeCellsInColumn(0, c, r1);
            t1.MergeCellsInColumn(1, c, r1);

        }



        /// <summary>
        /// Builds one ZU_NMP record per part of every selected object. It then returns the boxed
        /// value true cast to T, so T must be bool, bool? or object; any other T throws
        /// InvalidCastException at the cast.
        /// </summary>
        public T DOCX_PrintEnableDataMP<T>(DocX document, ALLObjectInfoItem[] arrObjSel, CheckedListBox _cb, OKSSostavTP _mp, int FistPageNum, string eonnum)
        {

            NewZuData_NMP dataNewZusData_NMP = new NewZuData_NMP();
            // Set to true once the current part yields at least one point. If it stays false, the
            // part gets a row of dashes after the point loop.
            Boolean isFirstRow;          
            // Becomes true at the first part of any object. If it stays false, for example when
            // arrObjSel is empty or no object has parts, the placeholder record below is built.
            Boolean isSearchPart = false;
            // With more than one selected object, part numbers are prefixed by the object's
            // vellenixl number so that parts from different objects stay distinguishable.
            Boolean sootSost = arrObjSel.Length > 1;
            foreach (ALLObjectInfoItem objSel in arrObjSel)
            {
                ALLObjPartInfoItem[] objList = objSel.GetPartList();
                foreach (ALLObjPartInfoItem partItem in objList)
                {
                    isSearchPart = true;
                    ZU_NMP zu = new ZU_NMP();

                    // The single-object case uses the bare record number. The multi-object case
                    // gives "vellenixlNumber\record".
                    if (sootSost) zu.KN = objSel.oksVellenixlNumber + @"\" + partItem.oksNumberRecord; else zu.KN = partItem.oksNumberRecord;
                    // Zone and coordinate system start empty and stay empty for a part without
                    // points. Otherwise each point overwrites them from its contour, so the last
                    // point's contour wins.
                    zu.KN_ZON = string.Empty;
                    zu.KN_SK = string.Empty;

                    zu.Other = RT(partItem.oksDescription);
                    
                    // currPartRow holds the row of the point that opened the current run of
                    // points, and currRowAdd marks that the next point should open a new run.
                    string[] currPartRow = new string[8];
                    Boolean currRowAdd = true;
                    isFirstRow = false;
                    // Rows follow the order in which GetObjectPartPoints returns the part's
                    // points.
                    foreach (geomPointItem item in geomPointItem.GetObjectPartPoints(partItem.Id, true))
                    {
                        geomContourItem contItem = geomContourItem.GetContourByPoint(item.Id, "-");
                        zu.KN_SK = contItem.cnSystemCoordinat;
                        zu.KN_ZON = contItem.cnNumZone;
                        // The type label defaults to the ground-level text and is replaced for
                        // underground or above-ground contours.
                        string title = "Наземный";
                        if (contItem.cnTypeContour == kiCommonType.geomContourType.geomContourUnderground) title = "Подземный";
                        if (contItem.cnTypeContour == kiCommonType.geomContourType.geomContourAbove) title = "Надземный";
                        isFirstRow = true;
                        // Captures the row of the point that opens a run. The XY flag swaps which
                        // coordinate lands in column 2 and which in column 3, and both are
                        // formatted to two decimals.
                        if (currRowAdd)
                        {
                            if (!_mp.XY) /*x*/
                            {
                                currPartRow = new string[]{item.pntNum, item.pntMethodText, item.pntX.ToString("0.00"),
                                                                        item.pntY.ToString("0.00"),RT(item.pntFormula),
                                                                        DTN(item.pntError.ToString("0.00")),title,
                                                                        "-"};
                            }
                            else /*y*/
                            {
                                currPartRow = new string[]{item.pntNum, item.pntMethodText, item.pntY.ToString("0.00"),
                                                                         item.pntX.ToString("0.00"),RT(item.pntFormula),
                                                                         DTN(item.pntError.ToString("0.00")),title,
                                                                         "-"};
                            }
                            currRowAdd = false;
                        }
                       
                        // Every point adds its own row, using the same eight columns and
                        // coordinate order as the captured row.
                        if (!_mp.XY) /*x*/
                        {
                            zu.PartZuList8.AddRow(new string[]{item.pntNum,item.pntMethodText, item.pntX.ToString("0.00"),
                                                                        item.pntY.ToString("0.00"),RT(item.pntFormula),
                                                                        DTN(item.pntError.ToString("0.00")),title,
                                                                        "-"});
                        }
                        else /*y*/
                        {
                            zu.PartZuList8.AddRow(new string[]{item.pntNum,item.pntMethodText, item.pntY.ToString("0.00"),
                                                                        item.pntX.ToString("0.00"),RT(item.pntFormula),
                                                                        DTN(item.pntError.ToString("0.00")),title,
                                                                        "-"});
                        }
                        isFirstRow = true;
                        // When the point's status has the pntPublishedLocalization bit set, the
                        // row captured at the start of the run is added again, and the next point
                        // opens a new run. Example: points A, B, C with only C flagged give rows
                        // A, B, C, A; then D, E with E flagged give rows D, E, D.
                        if (((int)item.pntStatus & (int)geomPointStatus.pntPublishedLocalization) == (int)geomPointStatus.pntPublishedLocalization)
                        {
                            zu.PartZuList8.AddRow(currPartRow);
                            currRowAdd = true;
                        }
                    }

                    // A part without points still gets one row of eight dashes, so its table is
                    // never empty.
                    if (!isFirstRow)
                    {
                        zu.PartZuList8.AddRow(new string[]{"-","-","-","-","-","-","-","-"});
                    }
                    // KN_IN is fixed to "1" for every real part, while the placeholder record
                    // below uses a dash instead.
                    zu.SQ = partItem.oksKeyValueStr;
                    zu.KN_IN = "1";
                    zu.Kat = RT(partItem.oksEncumbrance);
                    // Records are added to lstZU in object order and then part order, one per
                    // part.
                    dataNewZusData_NMP.lstZU.Add(zu);
                }               
            }

            // Runs only when no part was found. A single dash record fills lstZU, and ZUOther and
            // ZUListOLD each get one dash row, which the path for real parts never adds to.
            if (!isSearchPart){ 
                ZU_NMP zu = new ZU_NMP();
                zu.KN_IN = "-";
                zu.KN = "-";
                zu.SQ = "-";
                zu.Kat = "-";
                zu.Other = "-";
                zu.PartZuList8.AddRow(new string[]{"-","-","-","-","-","-","-","-"});
                dataNewZusData_NMP.ZUOther.AddRow(new string[] { "-" });
                dataNewZusData_NMP.lstZU.Add(zu);

                dataNewZusData_NMP.ZUListOLD.AddRow(new string[] { "-", "-", "-", "-" });
            }
            // N_Page is cleared before the data is handed on. The two true flags and eonnum go to
            // DOCX_NewCZuData_NMP unchanged.
            dataNewZusData_NMP.N_Page = "";
            DOCX_NewCZuData_NMP(document, dataNewZusData_NMP, true, true, eonnum);
            // The result is always true. It is boxed first because a bool cannot be cast straight
            // to the generic T.
            object r = true;
            return (T)r;
        }
    }
}
