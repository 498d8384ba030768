/*
 * Fills tables in a Novacode DocX document with data about selected objects and their parts.
 * AddRowHar writes one block into a table that already has its rows. The block starts with a
 * header row holding a number, a name and column labels, followed by one row per key/value pair,
 * and the number and name cells are merged down the whole block. AddRowHar moves the caller's row
 * cursor forward through its ref argument. DOCX_PrintEnableDataMP goes through every part of every
 * selected object and turns each part's points into eight-column rows that carry the contour
 * level, coordinate system and zone. It gathers these into a NewZuData_NMP and passes that to
 * DOCX_NewCZuData_NMP for output.
 */
using System;
using System.Collections.Generic;
using System.Linq;


using System.Windows.Forms;

using System.Drawing;
using Novacode;

namespace norviVo
{
    public partial class PrintObjOKS8
    {
        /// <summary>
        /// Rows are only filled, never inserted, so the table must already have rows from curLine
        /// through curLine plus value.Count. On return, curLine is one past the last row written.
        /// Example: curLine 5 with three pairs fills header row 5 and data rows 6 to 8, merges
        /// columns 0 and 1 over rows 5 to 8, and returns curLine 9. Text is appended to each cell's
        /// first paragraph, so it follows any text already there.
        /// </summary>
        public void AddRowHar(ref int curLine, Novacode.Table t1, int type, Dictionary<string, string> value, string num, string name)
        {
            // Start row of the block, kept so columns 0 and 1 can be merged from here once the
            // data rows are written.
            int str = curLine;
            // Type 1 labels the columns for characteristics with units; any other type labels them
            // for a list of objects by kind and vellenixl number.
            t1.Rows[curLine].Cells[2].Paragraphs.First().Append(type == 1 ? "Тип" : "№ п/п").Font(new FontFamily("Times New Roman")).FontSize(10).Alignment = Alignment.center; t1.Rows[curLine].Cells[2].SetBorder(TableCellBorderType.Left, new Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, Color.Black));
            // Every cell in the block, in both header and data rows, gets a single black border of
            // size one on all four sides. This keeps a full outline around the merged number and
            // name cells.
            t1.Rows[curLine].Cells[2].SetBorder(TableCellBorderType.Right, new Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, Color.Black));
            t1.Rows[curLine].Cells[2].SetBorder(TableCellBorderType.Top, new Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, Color.Black));
            t1.Rows[curLine].Cells[2].SetBorder(TableCellBorderType.Bottom, new Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, Color.Black));
            t1.Rows[curLine].Cells[2].VerticalAlignment = Novacode.VerticalAlignment.Center;
            t1.Rows[curLine].Cells[3].Paragraphs.First().Append(type == 1 ? "Значение" : "Вид объекта недвижимости").Font(new FontFamily("Times New Roman")).FontSize(10).Alignment = Alignment.center; t1.Rows[curLine].Cells[3].SetBorder(TableCellBorderType.Left, new Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, Color.Black));
            t1.Rows[curLine].Cells[3].SetBorder(TableCellBorderType.Right, new Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, Color.Black));
            t1.Rows[curLine].Cells[3].SetBorder(TableCellBorderType.Top, new Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, Color.Black));
            t1.Rows[curLine].Cells[3].SetBorder(TableCellBorderType.Bottom, new Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, Color.Black));
            t1.Rows[curLine].Cells[3].VerticalAlignment = Novacode.VerticalAlignment.Center;
            t1.Rows[curLine].Cells[4].Paragraphs.First().Append(type == 1 ? "Единицы измерения" : "Кадастровый номер").Font(new FontFamily("Times New Roman")).FontSize(10).Alignment = Alignment.center; t1.Rows[curLine].Cells[4].SetBorder(TableCellBorderType.Left, new Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, Color.Black));
            t1.Rows[curLine].Cells[4].SetBorder(TableCellBorderType.Right, new Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, Color.Black));
            t1.Rows[curLine].Cells[4].SetBorder(TableCellBorderType.Top, new Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, Color.Black));
            t1.Rows[curLine].Cells[4].SetBorder(TableCellBorderType.Bottom, new Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, Color.Black));
            t1.Rows[curLine].Cells[4].VerticalAlignment = Novacode.VerticalAlignment.Center;

            // The name goes into column 1 of the header row only and is left-aligned. The merge at
            // the end stretches this cell over the data rows.
            t1.Rows[curLine].Cells[1].Paragraphs.First().Append(name).Font(new FontFamily("Times New Roman")).FontSize(10).Alignment = Alignment.left; t1.Rows[curLine].Cells[1].SetBorder(TableCellBorderType.Left, new Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, Color.Black));
            t1.Rows[curLine].Cells[1].SetBorder(TableCellBorderType.Right, new Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, Color.Black));
            t1.Rows[curLine].Cells[1].SetBorder(TableCellBorderType.Top, new Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, Color.Black));
            t1.Rows[curLine].Cells[1].SetBorder(TableCellBorderType.Bottom, new Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, Color.Black));
            t1.Rows[curLine].Cells[1].VerticalAlignment = Novacode.VerticalAlignment.Center;


            // The number in column 0 is centred, unlike the name beside it.
            t1.Rows[curLine].Cells[0].Paragraphs.First().Append(num).Font(new FontFamily("Times New Roman")).FontSize(10).Alignment = Alignment.center; t1.Rows[curLine].Cells[0].SetBorder(TableCellBorderType.Left, new Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, Color.Black));
            t1.Rows[curLine].Cells[0].SetBorder(TableCellBorderType.Right, new Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, Color.Black));
            t1.Rows[curLine].Cells[0].SetBorder(TableCellBorderType.Top, new Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, Color.Black));
            t1.Rows[curLine].Cells[0].SetBorder(TableCellBorderType.Bottom, new Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, Color.Black));
            t1.Rows[curLine].Cells[0].VerticalAlignment = Novacode.VerticalAlignment.Center;
            // Moves past the header row so the first pair lands on the row below it.
            curLine++;

            // Writes one row per pair in the dictionary's enumeration order. An empty dictionary
            // adds no rows, so the block is just the header row.
            foreach (KeyValuePair<string, string> rr in value)
            {
                string k = rr.Key;
                string v = rr.Value;

                // The key goes into column 2 and the value into column 3, each passed through PB
                // before it is appended.
                t1.Rows[curLine].Cells[2].Paragraphs.First().Append(PB(k)).Font(new FontFamily("Times New Roman")).FontSize(10).Alignment = Alignment.left; t1.Rows[curLine].Cells[2].SetBorder(TableCellBorderType.Left, new Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, Color.Black));
                t1.Rows[curLine].Cells[2].SetBorder(TableCellBorderType.Right, new Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, Color.Black));
                t1.Rows[curLine].Cells[2].SetBorder(TableCellBorderType.Top, new Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, Color.Black));
                t1.Rows[curLine].Cells[2].SetBorder(TableCellBorderType.Bottom, new Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, Color.Black));
                t1.Rows[curLine].Cells[2].VerticalAlignment = Novacode.VerticalAlignment.Center;
                t1.Rows[curLine].Cells[3].Paragraphs.First().Append(PB(v)).Font(new FontFamily("Times New Roman")).FontSize(10).Alignment = Alignment.left; t1.Rows[curLine].Cells[3].SetBorder(TableCellBorderType.Left, new Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, Color.Black));
                t1.Rows[curLine].Cells[3].SetBorder(TableCellBorderType.Right, new Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, Color.Black));
                t1.Rows[curLine].Cells[3].SetBorder(TableCellBorderType.Top, new Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, Color.Black));
                t1.Rows[curLine].Cells[3].SetBorder(TableCellBorderType.Bottom, new Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, Color.Black));
                t1.Rows[curLine].Cells[3].VerticalAlignment = Novacode.VerticalAlignment.Center;
                // The units column is looked up from the key through
                // kiCommonType.Archiver.GetTypeIzm only for type 1. Other types append an empty
                // string through PB instead.
                t1.Rows[curLine].Cells[4].Paragraphs.First().Append(PB(type == 1 ? kiCommonType.Archiver.GetTypeIzm(k) : "")).Font(new FontFamily("Times New Roman")).FontSize(10).Alignment = Alignment.left; t1.Rows[curLine].Cells[4].SetBorder(TableCellBorderType.Left, new Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, Color.Black));
                t1.Rows[curLine].Cells[4].SetBorder(TableCellBorderType.Right, new Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, Color.Black));
                t1.Rows[curLine].Cells[4].SetBorder(TableCellBorderType.Top, new Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, Color.Black));
                t1.Rows[curLine].Cells[4].SetBorder(TableCellBorderType.Bottom, new Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, Color.Black));
                t1.Rows[curLine].Cells[4].VerticalAlignment = Novacode.VerticalAlignment.Center;
                // Columns 0 and 1 get borders but no text in data rows, because they are merged
                // into the header row's cells afterwards.
                t1.Rows[curLine].Cells[0].SetBorder(TableCellBorderType.Left, new Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, Color.Black));
                t1.Rows[curLine].Cells[0].SetBorder(TableCellBorderType.Right, new Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, Color.Black));
                t1.Rows[curLine].Cells[0].SetBorder(TableCellBorderType.Top, new Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, Color.Black));
                t1.Rows[curLine].Cells[0].SetBorder(TableCellBorderType.Bottom, new Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, Color.Black));

                t1.Rows[curLine].Cells[1].SetBorder(TableCellBorderType.Left, new Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, Color.Black));
                t1.Rows[curLine].Cells[1].SetBorder(TableCellBorderType.Right, new Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, Color.Black));
                t1.Rows[curLine].Cells[1].SetBorder(TableCellBorderType.Top, new Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, Color.Black));
                t1.Rows[curLine].Cells[1].SetBorder(TableCellBorderType.Bottom, new Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, Color.Black));

                curLine++;
            }
            // Last row written. With no pairs this equals str, so each merge covers the header row
            // alone.
            int en = curLine - 1;
            // The merges must follow the loop, because the end row is known only after every pair
            // has been written.
            t1.MergeCellsInColumn(0, str, en);
            t1.MergeCellsInColumn(1, str, en);
        }

        /// <summary>
        /// The result is returned as (T)(object)true, so T must be bool or a type a boxed bool can
        /// be cast to, such as object; any other T throws InvalidCastException. This method only
        /// assembles the data, and DOCX_NewCZuData_NMP writes it into the document at the end.
        /// </summary>
        public T DOCX_PrintEnableDataMP<T>(DocX document, kiCommonType.ALLObjectInfoItem[] arrObjSel, CheckedListBox _cb, kiCommonType.OKSSostavTP _mp, int FistPageNum, String eonnum)
        {
                NewZuData_NMP appendText = new NewZuData_NMP();

                // bl records whether the current part produced any point row. ret records whether
                // any part was found across all selected objects.
                bool bl = false;
                bool ret = false;
                // With several objects selected, part numbers alone could repeat across objects,
                // so they are prefixed with the object's vellenixl number.
                bool propMulti = arrObjSel.Length > 1;

                foreach (var um in arrObjSel)
                {
                    // Each selected object's parts are fetched and processed in list order,
                    // producing one ZU_NMP record per part.
                    kiCommonType.ALLObjPartInfoItem[] Owner = um.GetPartList();
                    foreach (var owner in Owner)
                    {
                        // Set for every part found. The placeholder block below is therefore added
                        // only when no selected object has a part, including when arrObjSel is
                        // empty.
                        ret = true;
                        ZU_NMP oks = new ZU_NMP();

                        // Example: with two objects selected, KN reads as the object's number, a
                        // backslash, then the part's record number.
                        if (propMulti)
                            oks.KN = um.oksVellenixlNumber + "\\" + owner.oksNumberRecord;
                        else
                            oks.KN = owner.oksNumberRecord;

                        // Coordinate system and zone start empty and are overwritten from every
                        // point's contour, so the last point's contour decides them. A part
                        // without points keeps them empty.
                        oks.KN_ZON = String.Empty;
                        oks.KN_SK = String.Empty;
                        oks.Other = RT(owner.oksDescription);

                        // i_x holds the first row of the current ring so it can be repeated when a
                        // Base point closes the ring. first is true whenever the next point starts
                        // a new ring, so i_x is always filled before the Base check reads it.
                        string[] i_x = new string[8];
                        bool first = true;
                        // Reset for each part so the dash row below depends only on this part's
                        // points.
                        bl = false;

                        foreach (var item in aldeLia.geomPointItem.GetObjectPartPoints(owner.Id, true))
                        {
                            // The contour is looked up separately for each point, and its type
                            // chooses the level text.
                            var cont = kiCommonType.geomContourItem.GetContourByPoint(item.Id, "-");
                            oks.KN_SK = cont.cnSystemCoordinat;
                            oks.KN_ZON = cont.cnNumZone;
                            // Undergro gives Подземный, Overhead gives Надземный, and any other
                            // contour type keeps Наземный.
                            string cn = "Наземный";
                            if (cont.cnTypeContour == kiCommonType.geomContourType.Undergro)
                                cn = "Подземный";
                              if (cont.cnTypeContour == kiCommonType.geomContourType.Overhead)
                                  cn = "Надземный";
                            bl = true;
                            if (first)
                            {                                
                                // When _mp.XY is set, Y is placed before X. The saved ring start
                                // uses the same column order as the rows it is repeated among.
                                if (_mp.XY==false)
                                {
                                    i_x = new string[] { 
                                item.pntNum,
                                 item.pntMethodText,
                                 item.pntX.ToString("0.00"),
                                 item.pntY.ToString("0.00"),
                                  RT(item.pntFormula),
                                    DTN(item.pntError.ToString("0.00")),
                                     cn,
                                    "-" };
                                }
                                else
                                {
                                     i_x = new string[] { 
                                item.pntNum,
                                item.pntMethodText,
                                item.pntY.ToString("0.00"),
                                item.pntX.ToString("0.00"),
                                 RT(item.pntFormula),
                                 DTN(item.pntError.ToString("0.00")),
                                 cn,
                                    "-" };
                                }
                                first = false;
                            }
                            // Every point becomes one eight-column row: number, method text, the
                            // two coordinates with two decimals, formula, error, level text and a
                            // trailing dash.
                            if (_mp.XY==false)
                            {

                                oks.PartZuList8.AddRow(new string[] { 
                                item.pntNum,item.pntMethodText,item.pntX.ToString("0.00"),item.pntY.ToString("0.00"), RT(item.pntFormula), DTN(item.pntError.ToString("0.00")), cn,
                                    "-" });
                            }
                            else
                            {
                                oks.PartZuList8.AddRow(new string[] { 
                                item.pntNum,item.pntMethodText,item.pntY.ToString("0.00"),item.pntX.ToString("0.00"), RT(item.pntFormula), DTN(item.pntError.ToString("0.00")), cn,
                                    "-" });
                           
                            }
                            bl = true;
                            // A point whose status includes the Base flag ends the ring. The saved
                            // start row is added again after it, and the next point starts a new
                            // ring. Example: points 1, 2, 3 with 3 flagged give rows 1, 2, 3, 1. A
                            // flagged first point gives its own row twice.
                            if ((item.pntStatus & kiCommonType.geomPointStatus.Base) == kiCommonType.geomPointStatus.Base)
                            {
                                oks.PartZuList8.AddRow(i_x);
                                first = true;
                            }
                        }
                        // A part with no points still gets one row of eight dashes, so its record
                        // is never empty.
                        if (bl == false)
                            oks.PartZuList8.AddRow(new string[] { "-", "-", "-", "-", "-", "-", "-", "-" });

                        // The part's key value string goes to SQ, KN_IN is fixed at "1" for every
                        // real part, and the encumbrance passes through RT into Kat.
                        oks.SQ = owner.oksKeyValueStr;
                        oks.KN_IN = "1";
                        oks.Kat = RT(owner.oksEncumbrance);

                        // Records are queued by selected object first, then by that object's part
                        // order.
                        appendText.lstZU.Add(oks);

                    }
                }

                // With no parts at all, one dash-filled record is added, together with dash rows
                // in ZUOther and ZUListOLD. Those two lists receive rows only in this case.
                if (ret == false)
                {
                    ZU_NMP oks = new ZU_NMP();
                    oks.KN_IN = "-";
                    oks.KN = "-";
                    oks.SQ = "-";
                    oks.Kat = "-";
                    oks.Other = "-";
                    oks.PartZuList8.AddRow(new string[] { "-", "-", "-", "-", "-", "-", "-", "-" });
                    appendText.ZUOther.AddRow(new string[] { "-" });
                    appendText.lstZU.Add(oks);
                    appendText.ZUListOLD.AddRow(new string[] { "-", "-", "-", "-" });
                }

                // N_Page is left empty before the assembled data and eonnum are handed to
                // DOCX_NewCZuData_NMP.
                appendText.N_Page = "";
                DOCX_NewCZuData_NMP(document, appendText, true, true, eonnum);

            
            // Reached after output in every case, so the caller always receives true.
            return (T)(object)true;
        }
   
    }
}
