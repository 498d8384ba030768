/*
 * Fills an HTML template with land-plot data and returns the filled document, or null when the
 * template path does not exist. HTML_RenewZuData_NMP opens the template through HTMLFile and
 * replaces bracketed placeholders with either plain values from RenewZuData_NMP or table rows
 * built as HTML strings. Each table section is a loop that builds one row (or one block of rows)
 * into the shared string ltr and passes it to ReplaceBookMarkEx together with a flag that is true
 * for every row except the last. Every row is built to span seven columns in total, so the
 * template tables are expected to be seven columns wide.
 */
using kiCommonType;
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using norviVo;


namespace norviVo
{
    public partial class PrintDOCXParcel8
    {
        /// <summary>
        /// Returns null after showing an error box if the template file is missing, so callers must
        /// check for null before using the result. When aReNewZuData is null, the opened template
        /// is returned with no placeholders replaced. Otherwise sections are filled in a fixed
        /// order: the header cadastral number, adjacent plots [6], plot parts [5], area
        /// [SQ]/[SQADD] and the scalar fields, per-part boundary blocks [3], boundary rows [2],
        /// point rows [1], and finally the sheet number [Лист].
        /// </summary>
        public HTMLFile HTML_RenewZuData_NMP(string aFileName, RenewZuData_NMP aReNewZuData)
        {
            // Checks only that the template path exists; nothing else about the file is validated
            // before it is opened.
            if (!File.Exists(aFileName))
            {
                // The message reads "File ... does not exist." with the caption "Check"; execution
                // then stops with a null result.
                MessageBox.Show("Файл " + aFileName + " не существует.", "Проверка", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return null;
            }
            
            //Шаблон HTML
            HTMLFile lHTMLFile = new HTMLFile();
            //Создаем HTML-файл.
            lHTMLFile.New();
            //Открываем шаблон HTML-документа и подставляем данные
            lHTMLFile.OpenHTML(aFileName);
            // Shared buffer for every section. Each table loop resets it per row or per block,
            // except the area section, which accumulates all extra rows into one string.
            string ltr = string.Empty;

            // Without data, none of the placeholders in the template are touched.
            if (aReNewZuData!=null)
            {
                //Подставляем значение кадастрового номера в колонтитул
                lHTMLFile.ReplaceBookMark("[KN]", aReNewZuData.Zu);
                ////Данные о СМЕЖЕСТВУЮЩИХ ЗЕМЕЛЬНЫХ УЧАСТКАХ
                for (int i = 0; i < aReNewZuData.SmegZuList.Row.Count; i++)
                {
                    // Adjacent-plot rows are built one at a time, so the buffer is cleared on each
                    // pass.
                    ltr = string.Empty;
                    // Only the final row gets a bottom border, which closes the table. With 3
                    // rows, i = 0 and 1 keep "none" and i = 2 gets "solid windowtext 1pt".
                    string b = "none";
                    if (i==aReNewZuData.SmegZuList.Row.Count-1)
                    {
                        b = "solid windowtext 1pt";
                    }

                    // Column widths here are 1 + 3 + 3 = 7, matching the seven-column layout used
                    // by every table in this method.
                    ltr += "<tr><td style='border-top:solid windowtext 1pt;border-left:solid windowtext 1pt;";
                    ltr += "border-bottom:"+b+";border-right:solid windowtext 1pt; text-align: center'>";
                    ltr +=aReNewZuData.SmegZuList.Row[i].Col[0]+"</td>";

                    ltr += "<td colspan=\"3\" style='border-top:solid windowtext 1pt;border-left:solid windowtext 1pt;";
                    ltr += "border-bottom:"+b+";border-right:";
                    ltr += "solid windowtext 1pt; text-align: center'>";
                    ltr += aReNewZuData.SmegZuList.Row[i].Col[1]+"</td>";

                    ltr += "<td colspan=\"3\" style='border-top:solid windowtext 1pt;border-left:solid windowtext 1pt;";
                    ltr += "border-bottom:"+b+";border-right:solid windowtext 1pt; text-align: center'>";
                    ltr += aReNewZuData.SmegZuList.Row[i].Col[2]+"</td></tr>";
                    // The third argument is true while more rows follow and false for the last row
                    // (i == Count - 1). If the list is empty, [6] is never passed to
                    // ReplaceBookMarkEx by this method.
                    lHTMLFile.ReplaceBookMarkEx("[6]", ltr, i != aReNewZuData.SmegZuList.Row.Count - 1);

                }
                ////Данные о частях земельного учаcтка
                for (int i = 0; i < aReNewZuData.PartZuList.Row.Count; i++)
                {
                    // Part rows all use border-bottom:none, unlike the adjacent-plot rows, so no
                    // row here closes the table with a bottom border.
                    ltr = string.Empty;
                    // Five values fill seven columns: 1 + 2 + 1 + 1 + 2.
                    ltr += "<tr><td style='border-top:solid windowtext 1pt;border-left:solid windowtext 1pt;";
                    ltr += "border-bottom:none;border-right:solid windowtext 1pt; text-align: center'>";
                    ltr += aReNewZuData.PartZuList.Row[i].Col[0] + "</td>";

                    ltr += "<td colspan=\"2\" style='border-top:solid windowtext 1pt;border-left:solid windowtext 1pt;";
                    ltr += "border-bottom:none;border-right:";
                    ltr += "solid windowtext 1pt; text-align: center'>";
                    ltr += aReNewZuData.PartZuList.Row[i].Col[1] + "</td>";

                    ltr += "<td style='border-top:solid windowtext 1pt;border-left:solid windowtext 1pt;";
                    ltr += "border-bottom:none;border-right:";
                    ltr += "solid windowtext 1pt; text-align: center'>";
                    ltr += aReNewZuData.PartZuList.Row[i].Col[2] + "</td>";

                    ltr += "<td style='border-top:solid windowtext 1pt;border-left:solid windowtext 1pt;";
                    ltr += "border-bottom:none;border-right:";
                    ltr += "solid windowtext 1pt; text-align: center'>";
                    ltr += aReNewZuData.PartZuList.Row[i].Col[3] + "</td>";

                    ltr += "<td colspan=\"2\" style='border-top:solid windowtext 1pt;border-left:solid windowtext 1pt;";
                    ltr += "border-bottom:none;border-right:";
                    ltr += "solid windowtext 1pt; text-align: center'>";
                    ltr += aReNewZuData.PartZuList.Row[i].Col[4] + "</td></tr>";

                    // Same row-by-row pattern as [6]: the flag is false only for the last part
                    // row.
                    lHTMLFile.ReplaceBookMarkEx("[5]", ltr, i != aReNewZuData.PartZuList.Row.Count - 1);
                }

                // Splits the area text on "<br>" by first turning each "<br>" into "$". For
                // example, "1200<br>±12" gives ["1200", "±12"]: "1200" goes into [SQ] and "±12"
                // becomes one extra italic row. Text without "<br>" gives a single element, and
                // [SQADD] is then replaced with an empty string.
                string[] dims = aReNewZuData.SQ.Replace("<br>", "$").Split('$');//структура
                ltr = string.Empty;
                //первая строчка
                lHTMLFile.ReplaceBookMark("[SQ]", dims[0]);
                // Starts at 1 because dims[0] has already been placed in [SQ].
                for (int i = 1; i < dims.Length; i++)
                {
                    // The first two cells (1 + 4 columns) are left empty with no top or bottom
                    // border, so only the last two columns show the extra area line under the main
                    // value.
                    ltr += "<tr><td style='border-top:none;border-left:solid windowtext 1pt;border-bottom:";
                    ltr += "none;border-right:solid windowtext 1pt; text-align: center'></td>";
                    ltr += "<td colspan=\"4\" style='border-top:none;border-left:solid windowtext 1pt;border-bottom:";
                    ltr += "none;border-right:solid windowtext 1pt; text-align: left'></td>";

                    ltr += "<td colspan=\"2\" style='border-top:none;border-left:solid windowtext 1pt;border-bottom:";
                    ltr += "none;border-right:solid windowtext 1pt; text-align: center'><i>";
                    ltr += dims[i] + "</i></td></tr>";
                }
                // All extra area lines are inserted in one replacement, unlike the table sections,
                // which insert row by row.
                lHTMLFile.ReplaceBookMark("[SQADD]", ltr);

                // Scalar fields are substituted as-is, in any order, because each one has its own
                // placeholder.
                lHTMLFile.ReplaceBookMark("[SQ_GKU]", aReNewZuData.SQ_GKU);

                lHTMLFile.ReplaceBookMark("[DELTA]", aReNewZuData.Delta);
                lHTMLFile.ReplaceBookMark("[SIZE]", aReNewZuData.Size);
                lHTMLFile.ReplaceBookMark("[N_ON]", aReNewZuData.N_ON);
                lHTMLFile.ReplaceBookMark("[OTHER]", aReNewZuData.Other);
                ////координаты
                for (int j = 1; j <= aReNewZuData.lstCZU.Count; j++)
                {
                    ltr = string.Empty;
                    ltr += "<tr>";
                    // The title row spans all seven columns. The label means "Account number or
                    // designation of the part", and the part's KN follows it underlined.
                    ltr += "<td colspan=\"7\" style='border-top:solid windowtext 1pt;border-left:solid windowtext 1pt;";
                    ltr += "border-bottom:none;border-right:";
                    ltr += "solid windowtext 1pt; text-align: center;'>";
                    ltr += "<b>Учетный номер или обозначение части</b>"+ "  <u>" + aReNewZuData.lstCZU[j - 1].KN + "</u>";
                    ltr += "</td>";
                    ltr +="</tr>";
                    
                    ltr += " <tr>";
                    // First header row: the point-designation cell spans two rows, "Coordinates,
                    // m" spans two columns, the Mt error cell spans two columns and two rows, and
                    // the description cell spans two columns but only one row. Together they cover
                    // 1 + 2 + 2 + 2 = 7 columns.
                    ltr += " <td rowspan=\"2\" style='border-top:solid windowtext 1pt;border-left:solid windowtext 1pt;";
                    ltr += "border-bottom:none;border-right:";
                    ltr += "solid windowtext 1pt; text-align: center'>";
                    ltr += "<b>Обозначение характерных точек границ</b>";
                    ltr += "</td>";

                    ltr += "<td colspan=\"2\" style='border-top:solid windowtext 1pt;border-left:solid windowtext 1pt;";
                    ltr += "border-bottom:none;border-right:";
                    ltr += "solid windowtext 1pt; text-align: center'>";
                    ltr += "<b>Координаты, м</b>";
                    ltr += " </td>";

                    ltr +=" <td colspan=\"2\" rowspan=\"2\" style='border-top:solid windowtext 1pt;border-left:solid windowtext 1pt;";
                    ltr += "border-bottom:none;border-right:";
                    ltr += "solid windowtext 1pt; text-align: center'>";
                    ltr += "<b>Средняя квадратическая погрешность положения характерной точки (Mt), м</b>";
                    ltr += "</td>";

                    ltr += " <td colspan=\"2\" rowspan=\"1\" style='border-top:solid windowtext 1pt;border-left:solid windowtext 1pt;";
                    ltr += "border-bottom:none;border-right:";
                    ltr += "solid windowtext 1pt; text-align: center'>";
                    ltr += "<b>Описание закрепления точки</b>";
                    ltr += "</td>";
                    ltr +="</tr>";
                    
                    // The second header row fills only the gaps left by the first: X and Y under
                    // "Coordinates", plus an empty two-column cell under the description header,
                    // which had rowspan 1. The columns under the rowspan cells are skipped here.
                    ltr += "<tr>";
                    ltr += "<td style='border-top:solid windowtext 1pt;border-left:solid windowtext 1pt;";
                    ltr += "border-bottom:none;border-right:";
                    ltr += "solid windowtext 1pt; text-align: center'>";
                    ltr += "<b>X</b>";
                    ltr += "</td>";

                    ltr += " <td style='border-top:solid windowtext 1pt;border-left:solid windowtext 1pt;";
                    ltr += "border-bottom:none;border-right:";
                    ltr += "solid windowtext 1pt; text-align: center'>";
                    ltr += "<b>Y</b>";
                    ltr += "</td>";

                    // This cell has no top border, so it visually merges with the description
                    // header above it.
                    ltr += " <td colspan=\"2\"  style='border-top:none;border-left:solid windowtext 1pt;";
                    ltr += "border-bottom:none;border-right:";
                    ltr += "solid windowtext 1pt; text-align: center'>";
                    ltr += "<b> </b>";
                    ltr += "</td>";
                    ltr += "</tr>";

                    // The numbering row labels the five logical columns 1 to 5, with widths 1 + 1
                    // + 1 + 2 + 2 = 7.
                    ltr += "<tr>";
                    ltr += "<td style='border-top:solid windowtext 1pt;border-left:solid windowtext 1pt;";
                    ltr += "border-bottom:none;border-right:";
                    ltr += "solid windowtext 1pt; text-align: center'>";
                    ltr += "<b>1</b>";
                    ltr += "</td>";

                    ltr += "<td style='border-top:solid windowtext 1pt;border-left:solid windowtext 1pt;";
                    ltr += "border-bottom:none;border-right:";
                    ltr += "solid windowtext 1pt; text-align: center'>";
                    ltr += "<b>2</b>";
                    ltr += "</td>";

                    ltr += "<td style='border-top:solid windowtext 1pt;border-left:solid windowtext 1pt;";
                    ltr += "border-bottom:none;border-right:";
                    ltr += "solid windowtext 1pt; text-align: center'>";
                    ltr += "<b>3</b>";
                    ltr += "</td>";

                    ltr += "<td colspan=\"2\" style='border-top:solid windowtext 1pt;border-left:solid windowtext 1pt;";
                    ltr += "border-bottom:none;border-right:";
                    ltr += "solid windowtext 1pt; text-align: center'>";
                    ltr += "<b>4</b>";
                    ltr += "</td>";

                    ltr += "<td colspan=\"2\" style='border-top:solid windowtext 1pt;border-left:solid windowtext 1pt;";
                    ltr += "border-bottom:none;border-right:";
                    ltr += "solid windowtext 1pt; text-align: center'>";
                    ltr += "<b>5</b>";
                    ltr += "</td>";

                    ltr +="</tr>";
                    // Boundary rows of the current part are appended to the same block string; ltr
                    // is not reset inside this loop.
                    for (int y = 0; y < aReNewZuData.lstCZU[j - 1].GrPartList.Row.Count; y++)
                    {
                        // A row whose Col[1] is "$" and whose Col[0] is not empty is treated as a
                        // caption and goes to the else branch as a single seven-column cell
                        // holding Col[0]. Every other row gets the full five-cell layout. The
                        // non-short-circuit & evaluates both comparisons.
                        if (!((aReNewZuData.lstCZU[j - 1].GrPartList.Row[y].Col[1] == "$") &
                            (aReNewZuData.lstCZU[j - 1].GrPartList.Row[y].Col[0] != string.Empty)))
                        {

                            // A "$" left in Col[1] with an empty Col[0] is rendered as a normal
                            // row showing a non-breaking space instead of "$". This assignment
                            // writes back into the caller's aReNewZuData, so the "$" marker is
                            // gone if the same data is rendered again.
                            if (aReNewZuData.lstCZU[j - 1].GrPartList.Row[y].Col[1] == "$") aReNewZuData.lstCZU[j - 1].GrPartList.Row[y].Col[1] = "&nbsp;";
                            
                            string b = "none";
                            // Only the part's last boundary row gets a bottom border. If that last
                            // row is a caption row, the else branch still uses border-bottom:none.
                            if (y == aReNewZuData.lstCZU[j - 1].GrPartList.Row.Count-1) b = "solid windowtext 1pt";

                            ltr +="<tr>";
                            ltr+="<td style='border-top:solid windowtext 1pt;border-left:solid windowtext 1pt;";
                            ltr += "border-bottom:"+b+";border-right:";
                            ltr += "solid windowtext 1pt; text-align: center'>";
                            // Cell widths 1 + 1 + 1 + 2 + 2 line up with the numbering row above.
                            ltr += aReNewZuData.lstCZU[j - 1].GrPartList.Row[y].Col[0];
                            ltr += "</td>";

                            ltr += "<td style='border-top:solid windowtext 1pt;border-left:solid windowtext 1pt;";
                            ltr += "border-bottom:" + b + ";border-right:";
                            ltr += "solid windowtext 1pt; text-align: center'>";
                            ltr += aReNewZuData.lstCZU[j - 1].GrPartList.Row[y].Col[1];
                            ltr += "</td>";

                            ltr += "<td style='border-top:solid windowtext 1pt;border-left:solid windowtext 1pt;";
                            ltr += "border-bottom:" + b + ";border-right:";
                            ltr += "solid windowtext 1pt; text-align: center'>";
                            ltr += aReNewZuData.lstCZU[j - 1].GrPartList.Row[y].Col[2];
                            ltr += "</td>";

                            ltr += "<td colspan=\"2\" style='border-top:solid windowtext 1pt;border-left:solid windowtext 1pt;";
                            ltr += "border-bottom:" + b + ";border-right:";
                            ltr += "solid windowtext 1pt; text-align: center'>";
                            ltr += aReNewZuData.lstCZU[j - 1].GrPartList.Row[y].Col[3];
                            ltr += "</td>";
                            ltr += "<td colspan=\"2\" style='border-top:solid windowtext 1pt;border-left:solid windowtext 1pt;";
                            ltr += "border-bottom:" + b + ";border-right:";
                            ltr += "solid windowtext 1pt; text-align: center'>";
                            ltr += aReNewZuData.lstCZU[j - 1].GrPartList.Row[y].Col[4];
                            ltr += "</td>";

                            ltr +="</tr>";
                        }
                        else
                        {
                            // Caption rows span the whole table width and carry only Col[0].
                            ltr += "<tr>";
                            ltr += "<td colspan=\"7\" style='border-top:solid windowtext 1pt;border-left:solid windowtext 1pt;";
                            ltr += "border-bottom:none;border-right:";
                            ltr += "solid windowtext 1pt; text-align: center'>";
                            ltr += aReNewZuData.lstCZU[j - 1].GrPartList.Row[y].Col[0];
                            ltr += "</td>";
                            ltr +="</tr>";
                        }
                    }
                    // The flag is false only for the last part (j == Count). With no parts, [3] is
                    // not passed to ReplaceBookMarkEx.
                    lHTMLFile.ReplaceBookMarkEx("[3]", ltr, j != aReNewZuData.lstCZU.Count);
                }
                ////координаты
                for (int i = 0; i < aReNewZuData.GrList.Row.Count; i++)
                {
                    // Each boundary row is inserted on its own, so the buffer is reset on every
                    // pass.
                    ltr = string.Empty;
                    // Same caption rule as the per-part rows: Col[1] == "$" together with a
                    // non-empty Col[0] makes a full-width caption row.
                    if (!((aReNewZuData.GrList.Row[i].Col[1] == "$") & (aReNewZuData.GrList.Row[i].Col[0] != string.Empty)))
                    {
                        // Also modifies the caller's GrList row in place.
                        if (aReNewZuData.GrList.Row[i].Col[1] == "$") aReNewZuData.GrList.Row[i].Col[1] = "&nbsp;";
                        // Four values fill seven columns: 1 + 1 + 3 + 2. No row in this section
                        // gets a bottom border.
                        ltr += "<tr>";
                        ltr += "<td style='border-top:solid windowtext 1pt;border-left:solid windowtext 1pt;";
                        ltr += "border-bottom:none;border-right:";
                        ltr += "solid windowtext 1pt; text-align: center'>";
                        ltr += aReNewZuData.GrList.Row[i].Col[0];
                        ltr += "</td>";

                        ltr += "<td style='border-top:solid windowtext 1pt;border-left:solid windowtext 1pt;";
                        ltr += "border-bottom:none;border-right:";
                        ltr += "solid windowtext 1pt; text-align: center'>";
                        ltr += aReNewZuData.GrList.Row[i].Col[1];
                        ltr += "</td>";

                        ltr += "<td colspan=\"3\" style='border-top:solid windowtext 1pt;border-left:solid windowtext 1pt;";
                        ltr += "border-bottom:none;border-right:";
                        ltr += "solid windowtext 1pt; text-align: center'>";
                        ltr += aReNewZuData.GrList.Row[i].Col[2];
                        ltr += "</td>";

                        ltr += "<td colspan=\"2\" style='border-top:solid windowtext 1pt;border-left:solid windowtext 1pt;";
                        ltr += "border-bottom:none;border-right:";
                        ltr += "solid windowtext 1pt; text-align: center'>";
                        ltr += aReNewZuData.GrList.Row[i].Col[3]+" </td>";

                        ltr +=" </tr>";
                    }
                    else
                    {
                        ltr += "<tr>";
                        ltr += "<td colspan=\"7\" style='border-top:solid windowtext 1pt;border-left:solid windowtext 1pt;";
                        ltr += "border-bottom:none;border-right:";
                        ltr += "solid windowtext 1pt; text-align: center'>";
                        ltr += aReNewZuData.GrList.Row[i].Col[0];
                        ltr += "</td>";
                        ltr +="</tr>";
                    }
                    // The flag is false only for the last boundary row.
                    lHTMLFile.ReplaceBookMarkEx("[2]", ltr, i != aReNewZuData.GrList.Row.Count - 1);
                }
                // Point rows use seven single-column cells, one per value Col[0] to Col[6], so
                // each non-caption row must carry at least seven values.
                for (int i = 0; i < aReNewZuData.PointList.Row.Count; i++)
                {
                    ltr=string.Empty;
                    // The caption test is the same as for the boundary tables.
                    if (!((aReNewZuData.PointList.Row[i].Col[1] == "$") & (aReNewZuData.PointList.Row[i].Col[0] != string.Empty)))
                    {
                        // In-place replacement of the "$" marker, as in the other tables.
                        if (aReNewZuData.PointList.Row[i].Col[1] == "$") aReNewZuData.PointList.Row[i].Col[1] = "&nbsp;";

                        ltr += "<tr>";

                        ltr += "<td style='border-top:solid windowtext 1pt;border-left:solid windowtext 1pt;";
                        ltr += "border-bottom:none;border-right:";
                        ltr += "solid windowtext 1pt; text-align: center'>";
                        ltr += aReNewZuData.PointList.Row[i].Col[0];
                        ltr += "</td>";

                        ltr += "<td style='border-top:solid windowtext 1pt;border-left:solid windowtext 1pt;";
                        ltr += "border-bottom:none;border-right:";
                        ltr += "solid windowtext 1pt; text-align: center'>";
                        ltr += aReNewZuData.PointList.Row[i].Col[1];
                        ltr += "</td>";

                        ltr += "<td style='border-top:solid windowtext 1pt;border-left:solid windowtext 1pt;";
                        ltr += "border-bottom:none;border-right:";
                        ltr += "solid windowtext 1pt; text-align: center'>";
                        ltr += aReNewZuData.PointList.Row[i].Col[2];
                        ltr += "</td>";
                        ltr += "<td style='border-top:solid windowtext 1pt;border-left:solid windowtext 1pt;";
                        ltr += "border-bottom:none;border-right:";
                        ltr += "solid windowtext 1pt; text-align: center'>";
                        ltr += aReNewZuData.PointList.Row[i].Col[3];
                        ltr += "</td>";
                        ltr += "<td style='border-top:solid windowtext 1pt;border-left:solid windowtext 1pt;";
                        ltr += "border-bottom:none;border-right:";
                        ltr += "solid windowtext 1pt; text-align: center'>";
                        ltr += aReNewZuData.PointList.Row[i].Col[4];
                        ltr += "</td>";

                        ltr += "<td style='border-top:solid windowtext 1pt;border-left:solid windowtext 1pt;";
                        ltr += "border-bottom:none;border-right:";
                        ltr += "solid windowtext 1pt; text-align: center'>";
                        ltr += aReNewZuData.PointList.Row[i].Col[5];
                        ltr += "</td>";
                        ltr += "<td style='border-top:solid windowtext 1pt;border-left:solid windowtext 1pt;";
                        ltr += "border-bottom:none;border-right:";
                        ltr += "solid windowtext 1pt; text-align: center'>";
                        ltr += aReNewZuData.PointList.Row[i].Col[6];
                        ltr += "</td>";

                        ltr +="</tr>";
                    }
                    else
                    {
                        // Caption rows use one cell spanning all seven columns, with Col[0] as the
                        // text.
                        ltr += "<tr>";

                        ltr += "<td colspan=\"7\" style='border-top:solid windowtext 1pt;border-left:solid windowtext 1pt;";
                        ltr += "border-bottom:none;border-right:";
                        ltr += "solid windowtext 1pt; text-align: center'>";
                        ltr += aReNewZuData.PointList.Row[i].Col[0];
                        ltr += "</td>";
                        ltr +="</tr>";

                    }
                    // The flag is false only for the last point row. With no points, [1] is not
                    // passed to ReplaceBookMarkEx.
                    lHTMLFile.ReplaceBookMarkEx("[1]", ltr, i != aReNewZuData.PointList.Row.Count - 1);
                }
                ////номер страниц

                lHTMLFile.ReplaceBookMark("[Лист]", aReNewZuData.N_Page);
            }

            // The returned object holds the filled template. The path is only read through
            // OpenHTML, and nothing here writes the result back to disk.
            return lHTMLFile;
            }
        }
    }
