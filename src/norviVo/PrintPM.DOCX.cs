/*
 * Builds the land-plot section of a DOCX report as one eight-column table. PrintNewZuDataPM first
 * walks the selected objects twice to gather text into a NewZuData_NMP: one summary row per plot
 * with its holders and rights, then a ZU_NMP per plot holding boundary-segment rows and part rows.
 * From those row counts it sizes the table, inserts it into the document and fills it from top to
 * bottom with a single row cursor. The rows it writes are titles, section 1 (list of plots),
 * section 2 (boundary parts per plot) and section 3 (parts per plot). The row count computed
 * before insertion must cover every row the fill code visits, so the gathering loops and the
 * filling loops have to stay in step.
 */
using System;
using System.IO;
using System.Windows.Forms;

using alvaVel;
using kiCommonType;
using Microsoft.VisualBasic;


using Novacode;
using System.Drawing;

namespace norviVo
{
    public partial class PrintDOCXPM
    {


        /// <summary>
        /// Appends one table at the current end of document. The order of arrObjSel sets the
        /// 1-based numbering in section 1 and the order in which plots appear in sections 2 and 3.
        /// </summary>
        public void PrintNewZuDataPM(Novacode.DocX document, kiCommonType.ALLObjectInfoItem[] arrObjSel, CheckedListBox _cb,
                        kiCommonType.ZUSostavPM _mp, int FistPageNum)

        {
            

            // ZUList collects the section 1 rows; lstZU collects one ZU_NMP per plot for sections
            // 2 and 3.
            NewZuData_NMP ZuData = new NewZuData_NMP();
            // Reused for each plot, first for its segment list and then for its part list; it is
            // reset before each use.
            bool b_IsSkip = false;

            int iZUCntr = 0;
            // A single rights dictionary serves the lookups for every subject of every plot.
            kiCommonType.dictRightType oRType = new kiCommonType.dictRightType();

            foreach (kiCommonType.ALLObjectInfoItem item in arrObjSel)
            {
                // Incremented before use, so the first plot is numbered 1.
                iZUCntr = iZUCntr + 1;
                string s_RightlList = string.Empty;
                string s_PersonList = string.Empty;

                kiCommonType.ALLObjectSubject[] arrSubjB = kiCommonType.ALLObjectSubject.GetListFull(item);
                foreach (kiCommonType.ALLObjectSubject objSubjB in arrSubjB)
                {
                    // Only subjects with RightType above 1 are listed. A plot with none gets empty
                    // holder and rights cells. Names and rights are appended together, so line n
                    // of the holder text belongs with line n of the rights text.
                    if (objSubjB.RightType > 1)
                    {
                        s_PersonList += objSubjB.SubjectName + System.Environment.NewLine;
                        string s_Doli = "";

                        // A share is shown only when it is not 1/1. For example, 1/2 appends ",
                        // 1/2", 1/1 appends nothing, and 2/2 still appends ", 2/2".
                        if ((objSubjB.RightChisl != 1) || (objSubjB.RightZnam != 1))
                            s_Doli = ", " + objSubjB.RightChisl.ToString() + "/" + objSubjB.RightZnam.ToString();
                        // If the code has no record, ?. yields null, which concatenates as an
                        // empty string, so only the share (if any) and the line break are added.
                        s_RightlList += oRType.GetRecByCode(objSubjB.RightType.ToString())?.ToString() + s_Doli + System.Environment.NewLine;

                    }
                }
                // Removes only trailing CR and LF characters, which drops the separator left after
                // the last line; empty text stays empty.
                s_PersonList = s_PersonList.TrimEnd(System.Environment.NewLine.ToCharArray());
                s_RightlList = s_RightlList.TrimEnd(System.Environment.NewLine.ToCharArray());

                // Column order here is number, vellenixl number, area, holders, rights. The output
                // loop reads Col[0]..Col[4] in this order.
                ZuData.ZUList.AddRow(new string[] {  iZUCntr.ToString(), item.zuVellenixlNumber,
                                                     item.pmSquareStr,  RT(s_PersonList), RT(s_RightlList) });
                            
            }


            #region   Часть таблицы № 2

            //Цикл по земельным участкам
            foreach (kiCommonType.ALLObjectInfoItem item in arrObjSel)
            {
                int iN = 0;

               //Названия и очередность столбцов
               //раздел- свойство                              Название Колонки
               //02.01 - Обозначение Части границ - Обозначение характерной точки начала    1
               //02.01 - Обозначение Части границ - Обозначение характерной точки конца     2
               //03.01 - Сведения о местоположении/Горизонтальное проложение - Проложение    3
               //07.01 - Сведения об местоположении Части/Описание прохождения части границ 4

                kiCommonType.geomContourItem[] arrCONT =
                       kiCommonType.geomContourItem.GetContourList(item.Id, kiCommonType.geomContourTypeObject.ZU, item.zuVellenixlNumber);

                // KN is later printed as "Обозначение земельного участка ..." above this plot's
                // blocks in sections 2 and 3.
                ZU_NMP ZUitem = new ZU_NMP();
                ZUitem.KN = item.zuVellenixlNumber;

                //есть ли хоть 1 граница
                b_IsSkip = false;
                iN = 0;
                //В контуре
                foreach (kiCommonType.geomContourItem itemCont in arrCONT)
                {
                    // A marker row is added only when the plot has more than one contour. Section
                    // 2's output loop recognises it by "$" in column 1 and a non-empty column 0,
                    // and writes the contour number across the full row.
                    if (arrCONT.Length > 1)
                    {
                        ZUitem.GrList.AddRow(new string[] { itemCont.cnNumberViewParcel, "$", "", "" });
                    }
                    
                    //заполняем массив, массив расположен по порядку номеров столбцов
                    foreach (kiCommonType.geomSegmentItem objSeg in itemCont.Segments)
                    {                                                                                      
                        iN = iN + 1;
                        // Cells follow section 2's columns 1 to 4: start point, end point,
                        // horizontal length and description. ToString("0.00") uses the current
                        // culture, so the decimal separator follows the thread's culture.
                        ZUitem.GrList.AddRow(new string[] { GetNumIsx(objSeg.BegNum, -1, _project.File.Id),
                                                      GetNumIsx(objSeg.EndNum, -1, _project.File.Id),
                                                      objSeg.segHzProlozh.ToString("0.00"),
                                                      RT(objSeg.segDescr)
                                                    });
                        // Set only by segment rows. A plot whose contours have no segments
                        // therefore still gets the dash row, even after any contour marker rows.
                        b_IsSkip = true;

                    }
                }
                // A single dash row keeps the plot's section 2 block from being empty.
                if (false == b_IsSkip)
                {
                    ZUitem.GrList.AddRow(new string[] { "-", "-", "-", "-" });
                }
                


                #region   Часть треьтей таблицы
                //  таблица - Сведения об частях образуемых земельных участков

                //есть ли хоть 1 часть                                                       
                b_IsSkip = false;
                int nCountPart = 0;


                //Цикл по частям
                kiCommonType.ALLObjPartInfoItem[] arrPart = item.GetPartList();
                // nCountPart restarts at 1 for each plot, so part numbering is per plot.
                foreach (kiCommonType.ALLObjPartInfoItem itemPart in arrPart)
                {
                    nCountPart++;

                    // A part is designated as the plot's vellenixl number, a slash and the part's
                    // record number.
                    ZUitem.PartZuListp.AddRow(new string[]
                    { 
                       nCountPart.ToString(), RT(item.zuVellenixlNumber+"/"+itemPart.partNumberRecord),
                       DTS(itemPart.partSquare.ToString()), RT(GetCharCZU(itemPart))
                    });
 
                    b_IsSkip = true;

                }
                // As with segments, a plot without parts gets one row of dashes.
                if (false == b_IsSkip)
                {
                    ZUitem.PartZuListp.AddRow(new string[] { "-", "-", "-", "-" });
                }

                #endregion

                // Added only after both lists are complete, because the row count below reads
                // their final sizes.
                ZuData.lstZU.Add(ZUitem);
            
            }
            #endregion
            //Запись всех данных в файл



            ZuData.N_Page = "";

            //Определяем доп. эл-ты по k в таблицу:
            int k = 0;
            // Each plot's share matches what the fill code writes: 4 heading rows plus its GrList
            // rows in section 2, and 3 heading rows plus its PartZuListp rows in section 3. For
            // example, 5 segments and 2 parts give 5+4+2+3 = 14.
            foreach (ZU_NMP item in ZuData.lstZU)
            {
                //Добавлю в список k сумму  кол-ва строк grlist+кол-ва строк PartZuListp
                //k+4(заголовок)+3(Колонки)
                k = k + item.GrList.Row.Count+4 + item.PartZuListp.Row.Count+3;
            }

            Paragraph oP = null;

            // Rows are addressed directly through Rows[i] later on, so this count must be at least
            // the number of rows written. With one plot contributing k = 14, the table gets 1 + 8
            // + 14 = 23 rows.
            Novacode.Table t = document.AddTable(
                                                  //строк всего = номер строки
                                                  ZuData.ZUList.Row.Count + 8 + k
                                                 ,
                                                 //столбцов всего
                                                 8);

            t.Alignment = Alignment.right;
            t.Design = TableDesign.TableNormal;

            t.AutoFit = AutoFit.ColumnWidth;

            // AddTable only builds the table; InsertTable appends it to the document, and the
            // widths are then set on the returned instance.
            Table table = document.InsertTable(t);

            // Widths are set on every cell of every row for all eight columns, using the same row
            // count passed to AddTable.
            for (int i = 0; i < ZuData.ZUList.Row.Count + 8 + k; i++)
            {
                table.Rows[i].Cells[0].Width = 75.5905532836914;
                table.Rows[i].Cells[1].Width = 37.7952766418457;
                table.Rows[i].Cells[2].Width = 113.38583374023438;
                table.Rows[i].Cells[3].Width = 18.89763832092285;
                table.Rows[i].Cells[4].Width = 113.38583374023438;
                table.Rows[i].Cells[5].Width = 37.7952766418457;
                table.Rows[i].Cells[6].Width = 132.28346252441406;
                table.Rows[i].Cells[7].Width = 151.18110656738281;
            }

            // c is the row cursor shared by every block below. Each block advances it before
            // writing, so after the numbering rows it points at the last row that was filled.
            int c = 0;


            // Both title rows span columns 0 to 7.
            SetDataCell(table, c, 0, 7, 0, true, false, true, true, 0, VerticalAlignment.Center, Alignment.center, 14, true, false, false, "ПРОЕКТ МЕЖЕВАНИЯ ЗЕМЕЛЬНЫХ УЧАСТКОВ", true); ////Заголовок 1
            c++;
            SetDataCell(table, c, 0, 7, 0, true, false, true, true, 0, VerticalAlignment.Center, Alignment.center, 14, true, false, false, "Сведения об образуемых земельных участках и их частях", true); //Заголовок 2
            c++;



            #region общее
            SetDataCell(table, c, 0, 7, 0, true, false, true, true, 0, VerticalAlignment.Center, Alignment.left, 11, true, false, false, "1. Список образуемых земельных участков"); //Заголовок Общие
            c++;

            // Each logical column is passed as a span of the eight physical columns: 0, 1–2, 3–4,
            // 5–6 and 7. The data rows below use the same spans.
            SetDataCell(table, c, 7, 7, 7, true, false, true, true, 0, VerticalAlignment.Center, Alignment.center, 11, true, false, false, "Сведения о правах");
            SetDataCell(table, c, 5, 6, 5, true, false, true, true, 0, VerticalAlignment.Center, Alignment.center, 11, true, false, false, "Сведения о правообладателях");
            SetDataCell(table, c, 3, 4, 3, true, false, true, true, 0, VerticalAlignment.Center, Alignment.center, 11, true, false, false, "Площадь (Р), м2");
            SetDataCell(table, c, 1, 2, 1, true, false, true, true, 0, VerticalAlignment.Center, Alignment.center, 11, true, false, false, "Обозначение земельного участка");
            SetDataCell(table, c, 0, 0, 0, true, false, true, true, 0, VerticalAlignment.Center, Alignment.center, 11, true, false, false, "№ п/п");
            c = c + 1;
            #endregion

            #region №
            // The numbering row leaves c unchanged afterwards because the data loop increments
            // before writing each row.
            SetDataCell(table, c, 7, 7, 7, true, false, true, true, 0, VerticalAlignment.Center, Alignment.center, 11, false, false, false, "5");
            SetDataCell(table, c, 5, 6, 5, true, false, true, true, 0, VerticalAlignment.Center, Alignment.center, 11, false, false, false, "4");
            SetDataCell(table, c, 3, 4, 3, true, false, true, true, 0, VerticalAlignment.Center, Alignment.center, 11, false, false, false, "3");
            SetDataCell(table, c, 1, 2, 1, true, false, true, true, 0, VerticalAlignment.Center, Alignment.center, 11, false, false, false, "2");
            SetDataCell(table, c, 0, 0, 0, true, false, true, true, 0, VerticalAlignment.Center, Alignment.center, 11, false, false, false, "1");
            #endregion

            #region данные
            foreach (ColTable script in ZuData.ZUList.Row)
            {
                c++;
                
                // Col[4] down to Col[0] hold rights, holders, area, vellenixl number and counter,
                // matching the order in which the rows were built.
                SetDataCell(table, c, 7, 7, 7, true, true, true, true, 0, VerticalAlignment.Center, Alignment.center, 11, false, false, false, script.Col[4]);
                SetDataCell(table, c, 5, 6, 5, true, true, true, true, 0, VerticalAlignment.Center, Alignment.center, 11, false, false, false, script.Col[3]);
                SetDataCell(table, c, 3, 4, 3, true, true, true, true, 0, VerticalAlignment.Center, Alignment.center, 11, false, false, false, script.Col[2]);
                SetDataCell(table, c, 1, 2, 1, true, true, true, true, 0, VerticalAlignment.Center, Alignment.center, 11, false, false, false, script.Col[1]);
                SetDataCell(table, c, 0, 0, 0, true, true, true, true, 0, VerticalAlignment.Center, Alignment.center, 11, false, false, false, script.Col[0]);
            }

            #endregion

            #region   Описание новейтэ

            c++;
            // Section 2 heading, placed on the row after the last plot in section 1.
            SetDataCell(table, c, 0, 8 - 1, 0, true, false, true, true, 0, VerticalAlignment.Center, Alignment.left, 11, true, false, false, "2. Сведения о частях границ образуемых земельных участков"); ////Заголовок Части границы

            foreach (ZU_NMP ZUitem in ZuData.lstZU)
            {
                c++;

                // Per-plot label row. It is followed by a header row, a from/to subheader row and
                // a numbering row, which are the 4 fixed rows counted in k.
                SetDataCell(table, c, 0, 8 - 1, 0, true, false, true, true, 0, VerticalAlignment.Center, Alignment.left, 11, false, false, false, "Обозначение земельного участка " + ZUitem.KN);  
                c += 1;

                /////Строки заголовка таблицы для Подзаголовок Части границ/////
                SetDataCell(table, c, 6, 7, 6, true, false, true, true, 0, VerticalAlignment.Center, Alignment.center, 11, true, false, false, "Описание прохождения части границы");
                // The length column spans 3–5 and the description spans 6–7, a different split
                // from section 1's.
                SetDataCell(table, c, 3, 5, 3, true, false, true, true, 0, VerticalAlignment.Center, Alignment.center, 11, true, false, false, "Горизонтальное проложение (S), м");
                SetDataCell(table, c, 0, 2, 0, true, false, true, true, 0, VerticalAlignment.Center, Alignment.center, 11, true, false, false, "Обозначение части границы");
                c++;
                SetDataCell(table, c, 6, 7, 6, true, false, true, true, 0, VerticalAlignment.Center, Alignment.center, 11, true, false, false, "");
                SetDataCell(table, c, 3, 5, 3, true, false, true, true, 0, VerticalAlignment.Center, Alignment.center, 11, true, false, false, "");
                // The second header row splits the part designation into "от т." (columns 0–1) and
                // "до т." (column 2); the cells under the other two headings stay empty.
                SetDataCell(table, c, 2, 2, 2, true, false, true, true, 0, VerticalAlignment.Center, Alignment.center, 11, true, false, false, "до т.");
                SetDataCell(table, c, 0, 1, 0, true, false, true, true, 0, VerticalAlignment.Center, Alignment.center, 11, true, false, false, "от т.");
                c += 1;

                SetDataCell(table, c, 6, 7, 6, true, false, true, true, 0, VerticalAlignment.Center, Alignment.center, 11, false, false, false, "4");
                SetDataCell(table, c, 3, 5, 3, true, false, true, true, 0, VerticalAlignment.Center, Alignment.center, 11, false, false, false, "3");
                SetDataCell(table, c, 2, 2, 2, true, false, true, true, 0, VerticalAlignment.Center, Alignment.center, 11, false, false, false, "2");
                SetDataCell(table, c, 0, 1, 0, true, false, true, true, 0, VerticalAlignment.Center, Alignment.center, 11, false, false, false, "1");
                //имена колонок согласно списку колонок




                /////Заполнение таблицы с данными новый алгоритм/////
                foreach (ColTable script in ZUitem.GrList.Row)
                {
                    c++;

                    // A marker row is printed as a single full-width cell holding the contour
                    // number.
                    if (script.Col[1] == "$" && script.Col[0] != string.Empty)
                    {
                        SetDataCell(table, c, 0, 8 - 1, 0, true, false, true, true, 0, VerticalAlignment.Center, Alignment.center, 11, false, false, false, script.Col[0]);
                    }
                    else
                    {
                        // Segment rows and dash rows go through this branch. A marker row whose
                        // contour number is empty also ends up here.
                        SetDataCell(table, c, 6, 7, 6, true, false, true, true, 0, VerticalAlignment.Center, Alignment.center, 11, false, false, false, script.Col[3]);
                        SetDataCell(table, c, 3, 5, 3, true, false, true, true, 0, VerticalAlignment.Center, Alignment.center, 11, false, false, false, script.Col[2]);
                        SetDataCell(table, c, 2, 2, 2, true, false, true, true, 0, VerticalAlignment.Center, Alignment.center, 11, false, false, false, script.Col[1]);
                        SetDataCell(table, c, 0, 1, 0, true, false, true, true, 0, VerticalAlignment.Center, Alignment.center, 11, false, false, false, script.Col[0]);
                    }
                }

            }
            #endregion


            c++;
            // Section 3 heading, written after every plot's section 2 block.
            SetDataCell(table, c, 0, 8 - 1, 0, true, false, true, true, 0, VerticalAlignment.Center, Alignment.left, 11, true, false, false, "3. Сведения об образуемых частях образуемых земельных участков"); ////Заголовок Обр


            foreach (ZU_NMP ZUitem in ZuData.lstZU)
            {
                c++;

                // Per-plot label row, followed by a header row and a numbering row, which are the
                // 3 fixed rows counted in k.
                SetDataCell(table, c, 0, 8 - 1, 0, true, false, true, true, 0, VerticalAlignment.Center, Alignment.left, 11, false, false, false, "Обозначение земельного участка " + ZUitem.KN);


                /////Строки заголовка таблицы Обр части/////
                c += 1;


                // Section 3 splits the columns as 0, 1–3, 4–5 and 6–7, unlike both earlier
                // sections.
                SetDataCell(table, c, 6, 7, 6, true, false, true, true, 0, VerticalAlignment.Center, Alignment.center, 11, true, false, false, "Характеристика части (в том числе содержание ограничения (обременения) прав)");
                SetDataCell(table, c, 4, 5, 4, true, false, true, true, 0, VerticalAlignment.Center, Alignment.center, 11, true, false, false, "Площадь (Р), м2");
                SetDataCell(table, c, 1, 3, 1, true, false, true, true, 0, VerticalAlignment.Center, Alignment.center, 11, true, false, false, "Обозначение части");
                SetDataCell(table, c, 0, 0, 0, true, false, true, true, 0, VerticalAlignment.Center, Alignment.center, 11, true, false, false, "№ п/п");
                c += 1;

                SetDataCell(table, c, 6, 7, 6, true, false, true, true, 0, VerticalAlignment.Center, Alignment.center, 11, false, false, false, "4");
                SetDataCell(table, c, 4, 5, 4, true, false, true, true, 0, VerticalAlignment.Center, Alignment.center, 11, false, false, false, "3");
                SetDataCell(table, c, 1, 3, 1, true, false, true, true, 0, VerticalAlignment.Center, Alignment.center, 11, false, false, false, "2");
                SetDataCell(table, c, 0, 0, 0, true, false, true, true, 0, VerticalAlignment.Center, Alignment.center, 11, false, false, false,  "1");
                //имена колонок согласно списку колонок


                /////Заполнение таблицы с данными части/////
                foreach (ColTable script in ZUitem.PartZuListp.Row)
                {
                    c++;

                    // Col[3] down to Col[0] hold characteristic, area, part designation and
                    // per-plot counter.
                    SetDataCell(table, c, 6, 7, 6, true, true, true, true, 0, VerticalAlignment.Center, Alignment.center, 11, false, false, false, script.Col[3]);
                    SetDataCell(table, c, 4, 5, 4, true, true, true, true, 0, VerticalAlignment.Center, Alignment.center, 11, false, false, false, script.Col[2]);
                    SetDataCell(table, c, 1, 3, 1, true, true, true, true, 0, VerticalAlignment.Center, Alignment.center, 11, false, false, false, script.Col[1]);
                    SetDataCell(table, c, 0, 0, 0, true, true, true, true, 0, VerticalAlignment.Center, Alignment.center, 11, false, false, false, script.Col[0]);
                }

            }

            // Adds a paragraph after the table at font size 1 with zero spacing, so it takes up
            // almost no vertical space.
            oP = document.InsertParagraph(" ");
            oP.Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(1).Spacing(0).SpacingAfter(0).SpacingBefore(0);
            oP.LineSpacing = 0;
            oP.SetLineSpacing(LineSpacingType.Line, 0);




            
        }
    }
}
