/*
 * Fills an HTML template with three tables about changed land plots and their parts, taken from a
 * NewZuData_NMP object, and returns the filled HTMLFile. The template is opened through HTMLFile,
 * each table is written in place of its text marker ([1], [2], [3]), and the page marker [Лист]
 * receives N_Page. Table 1 is built as one string and inserted with one call. Tables 2 and 3 are
 * inserted piece by piece: each piece is followed by its marker again, and the marker is removed
 * once every piece is in.
 */
using System;
using System.IO;
using System.Windows.Forms;

namespace norviVo
{
    public partial class PrintDOCXParcel8
    {

        /// <summary>
        /// Создание HTML-текста по данным класса VB.NET
        /// </summary>
        /// <param name="aFileName">Файл шаблон HTML</param>
        /// <param name="aNewZuData">Класс VB.NET</param>
        /// <returns></returns>
        public HTMLFile HTML_ChangeZuData_NMP(string aFileName, NewZuData_NMP aNewZuData)
        {

            // A missing template stops the method before any HTMLFile is created. The user sees an
            // error box and the caller gets null, so callers must check for null before using the
            // result.
            if (!File.Exists(aFileName))
            {

                MessageBox.Show("Файл " + aFileName + " не существует.", "Проверка", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return null;
            }

            // New() runs before OpenHTML, and the template's content comes from aFileName.
            HTMLFile aHTMLFile = new HTMLFile();

            aHTMLFile.New();
            aHTMLFile.OpenHTML(aFileName);


            //---------------------------   таблица [1]       ----------------

            if (aNewZuData != null)
            {

                
                // i counts plots from 1 to n, so each list access uses i - 1. For n = 3 the
                // indices read are 0, 1 and 2.
                int i, n;
                string s = string.Empty;
                

                // With an empty lstZU, n is 0 and no plot loop runs. Table 1 then gets only its
                // title row, table 2 its title, and table 3 its title, before the markers are
                // cleared.
                n = aNewZuData.lstZU.Count;

                s = string.Empty;

                // Every table row spans 7 columns in total. Here one cell has colspan 7, and the
                // rows below split the width as 1 + 4 + 2.
                s += "<tr><td colspan=\"7\" style='border-top:solid windowtext 1pt;border-left:solid windowtext 1pt;border-bottom:none;border-right:solid windowtext 1pt; text-align: center;'>";
                s += "<b>1. Общие сведения об измененных земельных участках</b></td></tr>";


                // Per plot, table 1 gets a header row with KN, a column-heading row, a row of
                // column numbers 1 to 3, and four value rows.
                for (i = 1; i <= n; i++)
                {
                        s += "<tr><td colspan=\"7\" style='border-top:solid windowtext 1pt;border-left:solid windowtext 1pt;border-bottom:none;border-right:solid windowtext 1pt; text-align: left;'>";
                        s += " <b>Кадастровый номер земельного участка</b>  <u>" + aNewZuData.lstZU[i-1].KN + "</u></td></tr>";

                        // The number column is 1 wide, the characteristic name is 4 wide and the
                        // value is 2 wide, which adds up to the 7 columns of the title row.
                        s += "<tr><td style='border-top:solid windowtext 1pt;border-left:solid windowtext 1pt;border-bottom:none;border-right:solid windowtext 1pt; text-align: center'>";
                        s += "<b>№п/п</b></td>";

                        s += "<td colspan=\"4\" style='border-top:solid windowtext 1pt;border-left:solid windowtext 1pt;border-bottom:none;border-right:solid windowtext 1pt; text-align: center'>";
                        s += "<b>Наименование характеристик земельного участка</b></td>";

                        s += "<td colspan=\"2\" style='border-top:solid windowtext 1pt;border-left:solid windowtext 1pt;border-bottom:none;border-right:solid windowtext 1pt; text-align: center'>";
                        s += "<b>Значение характеристики</b></td></tr>";


                        s += "<tr><td style='border-top:solid windowtext 1pt;border-left:solid windowtext 1pt;border-bottom:none;border-right:solid windowtext 1pt; text-align: center'>";
                        s += "<b>1</b></td>";

                        s += "<td colspan=\"4\" style='border-top:solid windowtext 1pt;border-left:solid windowtext 1pt;border-bottom:none;border-right:solid windowtext 1pt; text-align: center'>";
                        s += "<b>2</b></td>";
                        s += "<td colspan=\"2\" style='border-top:solid windowtext 1pt;border-left:solid windowtext 1pt;border-bottom:none;border-right:solid windowtext 1pt; text-align: center'>";
                        s += "<b>3</b></td></tr>";

                        s += "<tr><td style='border-top:solid windowtext 1pt;border-left:solid windowtext 1pt;border-bottom:none;border-right:solid windowtext 1pt; text-align: center'>";
                        s += "1</td><td colspan=\"4\" style='border-top:solid windowtext 1pt;border-left:solid windowtext 1pt;border-bottom:none;border-right:solid windowtext 1pt; text-align: left'>";
                        s += "Кадастровые номера земельных участков, исключаемых из состава измененного земельного участка, представляющего собой единое землепользование</td>";
                        s += "<td colspan=\"2\" style='border-top:solid windowtext 1pt;border-left:solid windowtext 1pt;border-bottom:none;border-right:solid windowtext 1pt; text-align: center'><i>";
                        // The value cell of item 1 is filled from Adres. Values are inserted as
                        // they are, without HTML encoding, so markup inside a value is rendered.
                        s += aNewZuData.lstZU[i - 1].Adres;
                        s += "</i></td></tr><tr>";

                        s += "<tr><td style='border-top:solid windowtext 1pt;border-left:solid windowtext 1pt;border-bottom:none;border-right:solid windowtext 1pt; text-align: center'>";
                        s += "2</td><td colspan=\"4\" style='border-top:solid windowtext 1pt;border-left:solid windowtext 1pt;border-bottom:none;border-right:solid windowtext 1pt; text-align: left'>";
                        s += "Кадастровый номер входящего в состав земельного участка, представляющего собой единое землепользование (номер контура многоконтурного земельного участка), преобразование которого осуществляется</td>";
                        s += "<td colspan=\"2\" style='border-top:solid windowtext 1pt;border-left:solid windowtext 1pt;border-bottom:none;border-right:solid windowtext 1pt; text-align: center'><i>";
                        // Item 2 takes KN_IN, item 3 takes N_ON and item 4 takes Other, each shown
                        // in italics in the 2-column value cell.
                        s += aNewZuData.lstZU[i - 1].KN_IN;
                        s += "</i></td></tr><tr>";

                        s += "<td style='border-top:solid windowtext 1pt;border-left:solid windowtext 1pt;border-bottom:none;border-right:solid windowtext 1pt; text-align: center'>3</td>";
                        s += "<td colspan=\"4\" style='border-top:solid windowtext 1pt;border-left:solid windowtext 1pt;border-bottom:none;border-right:solid windowtext 1pt; text-align: left'>";
                        s += "Кадастровый или иной номер здания, сооружения, объекта незавершенного строительства, расположенного на измененном земельном участке</td>";
                        s += "<td colspan=\"2\" style='border-top:solid windowtext 1pt;border-left:solid windowtext 1pt;border-bottom:none;border-right:solid windowtext 1pt; text-align: center'><i>";
                        s += aNewZuData.lstZU[i - 1].N_ON;
                        s += "</i></td></tr><tr>";

                        s += "<td style='border-top:solid windowtext 1pt;border-left:solid windowtext 1pt;border-bottom:none;border-right:solid windowtext 1pt; text-align: center'>4</td>";
                        s += "<td colspan=\"4\" style='border-top:solid windowtext 1pt;border-left:solid windowtext 1pt;border-bottom:none;border-right:solid windowtext 1pt; text-align: left'>";
                        s += "Иные сведения</td>";
                        s += "<td colspan=\"2\" style='border-top:solid windowtext 1pt;border-left:solid windowtext 1pt;border-bottom:none;border-right:solid windowtext 1pt; text-align: center'><i>";
                        s += aNewZuData.lstZU[i - 1].Other;
                        s += "</i></td></tr>";


                }

                // The whole of table 1 for all plots replaces [1] in one call. Nothing is appended
                // after it, so this marker is not re-created.
                aHTMLFile.ReplaceBookMark("[1]", s);

                //---------------------------  таблица [2]       ----------------

                n = aNewZuData.lstZU.Count;

                // For table 2 the string is reset, and only the section title is inserted before
                // the per-plot loop.
                s = string.Empty;

                s += "<tr><td colspan=\"7\" style='border-top:solid windowtext 1pt;border-left:solid windowtext 1pt;border-bottom:none;border-right:solid windowtext 1pt; text-align: center;'>";
                s += "<b>2. Общие сведения о частях измененных земельных участков</b>";
                s += "</td></tr>";

                // Passing the chunk followed by "[2]" puts the marker back after the inserted
                // text. The next chunk then lands after this one, and the rows keep their order.
                aHTMLFile.ReplaceBookMark("[2]", s + "[2]");
                s = string.Empty;

                // Per plot, table 2 gets a KN header row, a heading row, a numbering row 1 to 5,
                // and then one row per entry of PartZuList.Row.
                for (i = 1; i <= n; i++)
                {
                    s += "<tr><td colspan=\"7\" style='border-top:solid windowtext 1pt;border-left:solid windowtext 1pt;border-bottom:none;border-right: solid windowtext 1pt; text-align: left;'>";
                    s += "<b>Кадастровый номер земельного участка</b>  <u>" + aNewZuData.lstZU[i - 1].KN + "</u>";
                    s += "</td></tr>";

                    s += "<tr><td style='border-top:solid windowtext 1pt;border-left:solid windowtext 1pt;border-bottom:none;border-right:solid windowtext 1pt; text-align: center'>";
                    s += "<b>№п/п</b></td>";

                    // The five heading cells have widths 1, 2, 1, 1 and 2, which sum to 7. Data
                    // rows below use the same widths, so Col[0] to Col[4] line up under headings 1
                    // to 5.
                    s += "<td colspan=\"2\" style='border-top:solid windowtext 1pt;border-left:solid windowtext 1pt;border-bottom:none;border-right:solid windowtext 1pt; text-align: center'>";
                    s += "<b>Учетный номер или обозначение части</b></td>";
                    s += "<td style='border-top:solid windowtext 1pt;border-left:solid windowtext 1pt;border-bottom:none;border-right:solid windowtext 1pt; text-align: center'>";
                    s += "<b>Площадь (Р),м<sup>2</sup></b></td>";

                    s += "<td style='border-top:solid windowtext 1pt;border-left:solid windowtext 1pt;border-bottom:none;border-right:solid windowtext 1pt; text-align: center'>";
                    s += "<b>±<span style='font-size:11.0pt;font-family:Symbol;'>D</span>Р, м<sup>2</sup></b></td>";

                    s += "<td colspan=\"2\" style='border-top:solid windowtext 1pt;border-left:solid windowtext 1pt;border-bottom:none;border-right:solid windowtext 1pt; text-align: center'>";
                    s += "<b>Характеристика части</b></td></tr>";

                    s += "<tr><td style='border-top:solid windowtext 1pt;border-left:solid windowtext 1pt;border-bottom:none;border-right:solid windowtext 1pt; text-align: center'>";
                    s += "<b>1</b></td>";

                    s += "<td colspan=\"2\" style='border-top:solid windowtext 1pt;border-left:solid windowtext 1pt;border-bottom:none;border-right:solid windowtext 1pt; text-align: center'>";
                    s += "<b>2</b></td>";
                    s += "<td style='border-top:solid windowtext 1pt;border-left:solid windowtext 1pt;border-bottom:none;border-right:solid windowtext 1pt; text-align: center'>";
                    s += "<b>3</b></td>";
                    s += "<td style='border-top:solid windowtext 1pt;border-left:solid windowtext 1pt;border-bottom:none;border-right:solid windowtext 1pt; text-align: center'>";
                    s += "<b>4</b></td>";
                    s += "<td colspan=\"2\" style='border-top:solid windowtext 1pt;border-left:solid windowtext 1pt;border-bottom:none;border-right:solid windowtext 1pt; text-align: center'>";
                    s += "<b>5</b></td></tr>";

                    // The header block for this plot is flushed to the document before its part
                    // rows. This keeps s short while a plot has many parts.
                    aHTMLFile.ReplaceBookMark("[2]", s + "[2]");
                    s = string.Empty;

                    // PartZuList.Row may be empty. In that case the plot shows only its headings
                    // in table 2.
                    for (int j = 0; j < aNewZuData.lstZU[i - 1].PartZuList.Row.Count; j++)
                    {
                        // sBorder is set to "none" on every row here, so no data row of table 2
                        // draws a bottom border of its own.
                        string sBorder = "none";

                        s += "<tr><td style='border-top:solid windowtext 1pt;border-left:solid windowtext 1pt;border-bottom:" + sBorder + ";border-right:solid windowtext 1pt; text-align: center'>";
                        // Each row must have at least five entries in Col, because indices 0 to 4
                        // are read without a check.
                        s += aNewZuData.lstZU[i - 1].PartZuList.Row[j].Col[0] + "</td>";

                        s += "<td colspan=\"2\" style='border-top:solid windowtext 1pt;border-left:solid windowtext 1pt;border-bottom:" + sBorder + ";border-right:solid windowtext 1pt; text-align: center'>";
                        s += aNewZuData.lstZU[i - 1].PartZuList.Row[j].Col[1] + "</td>";

                        s += "<td style='border-top:solid windowtext 1pt;border-left:solid windowtext 1pt;border-bottom:" + sBorder + ";border-right:solid windowtext 1pt; text-align: center'>";
                        s += aNewZuData.lstZU[i - 1].PartZuList.Row[j].Col[2] + "</td>";

                        s += "<td style='border-top:solid windowtext 1pt;border-left:solid windowtext 1pt;border-bottom:" + sBorder + ";border-right:solid windowtext 1pt; text-align: center'>";
                        s += aNewZuData.lstZU[i - 1].PartZuList.Row[j].Col[3] + "</td>";

                        s += "<td colspan=\"2\" style='border-top:solid windowtext 1pt;border-left:solid windowtext 1pt;border-bottom:" + sBorder + ";border-right:solid windowtext 1pt; text-align: center'>";
                        s += aNewZuData.lstZU[i - 1].PartZuList.Row[j].Col[4] + "</td></tr>";

                        // Every part row is inserted on its own with the marker re-appended,
                        // rather than gathered for the whole plot.
                        aHTMLFile.ReplaceBookMark("[2]", s + "[2]");
                        s = string.Empty;

                        // After each inserted row, pending window messages are processed and a
                        // full garbage collection is forced. On long lists this keeps the form
                        // responsive between rows and frees the discarded strings.
                        Application.DoEvents();
                        GC.Collect();
                    }

                }

                // Replacing the marker with an empty string removes the last "[2]". Only the
                // appended rows stay in the document.
                aHTMLFile.ReplaceBookMark("[2]", "");

                //--------------------------- таблица [3]       ----------------

                n = aNewZuData.lstZU.Count;

                s = string.Empty;

                // Table 3 lists the boundary points of each part of each plot, under one section
                // title that spans all 7 columns.
                s += "<tr> <td colspan=\"7\" style='border-top:solid windowtext 1pt;border-left:solid windowtext 1pt;border-bottom:none;border-right:solid windowtext 1pt; text-align: center;'>";
                s += "<b>3. Сведения о местоположении границ частей измененных земельных участков</b>";
                s += "</td></tr>";

                // The same append-and-keep-marker pattern as table 2 is used here, with marker
                // "[3]".
                aHTMLFile.ReplaceBookMark("[3]", s + "[3]");
                s = string.Empty;

                for (i = 1; i <= n; i++)
                {
                    s += "<tr><td colspan=\"7\" style='border-top:solid windowtext 1pt;border-left:solid windowtext 1pt;border-bottom:none;border-right:solid windowtext 1pt; text-align: left;'>";
                    s += "<b>Кадастровый номер земельного участка</b>  <u>" + aNewZuData.lstZU[i - 1].KN + "</u>";
                    s += "</td></tr>";

                    aHTMLFile.ReplaceBookMark("[3]", s + "[3]");
                    s = string.Empty;

                    // l runs from 1 to the number of parts in lstCZU, and each part is read at l -
                    // 1. A plot with no parts gets only its KN header row.
                    for (int l = 1; l <= aNewZuData.lstZU[i - 1].lstCZU.Count; l++)
                    {
                        s += "<tr><td colspan=\"7\" style='border-top:solid windowtext 1pt;border-left:solid windowtext 1pt;border-bottom:none;border-right:solid windowtext 1pt; text-align: left;'>";
                        s += "<b>Учетный номер или обозначение части</b>  <u>" + aNewZuData.lstZU[i - 1].lstCZU[l - 1].KN + "</u>";
                        s += "</td></tr>";

                        // The column heading takes two rows. The point designation and the Mt cell
                        // have rowspan 2, while "Координаты" spans X and Y on the second row.
                        s += " <tr> <td rowspan=\"2\" style='border-top:solid windowtext 1pt;border-left:solid windowtext 1pt;border-bottom:none;border-right:solid windowtext 1pt; text-align: center'>";
                        s += "<b>Обозначение характерных точек границ</b></td>";

                        s += "<td colspan=\"2\" style='border-top:solid windowtext 1pt;border-left:solid windowtext 1pt;border-bottom:none;border-right:solid windowtext 1pt; text-align: center'>";
                        s += "<b>Координаты, м</b> </td>";

                        // This cell has colspan 2 and rowspan 2. In the second heading row it
                        // fills columns 4 and 5, so that row needs only X, Y and one blank 2-wide
                        // cell to reach 7 columns.
                        s += " <td colspan=\"2\" rowspan=\"2\" style='border-top:solid windowtext 1pt;border-left:solid windowtext 1pt;border-bottom:none;border-right:solid windowtext 1pt; text-align: center'>";
                        s += "<b>Средняя квадратическая погрешность положения характерной точки (Mt), м</b></td>";

                        s += " <td colspan=\"2\" rowspan=\"1\" style='border-top:solid windowtext 1pt;border-left:solid windowtext 1pt;border-bottom:none;border-right:solid windowtext 1pt; text-align: center'>";
                        s += "<b>Описание закрепления точки</b></td></tr>";

                        s += "<tr><td style='border-top:solid windowtext 1pt;border-left:solid windowtext 1pt;border-bottom:none;border-right:solid windowtext 1pt; text-align: center'>";
                        s += "<b>X</b></td>";
                        s += " <td style='border-top:solid windowtext 1pt;border-left:solid windowtext 1pt;border-bottom:none;border-right:solid windowtext 1pt; text-align: center'>";
                        s += "<b>Y</b></td>";
                        // The blank cell under "Описание закрепления точки" has no top border, so
                        // the two heading rows look like one merged cell.
                        s += " <td colspan=\"2\" style='border-top:none;border-left:solid windowtext 1pt;border-bottom:none;border-right:solid windowtext 1pt; text-align: center'>";
                        s += "<b> </b></td></tr>";

                        // The numbering row splits the width as 1, 1, 1, 2 and 2. The point rows
                        // below use the same widths for Col[0] to Col[4].
                        s += "<tr><td style='border-top:solid windowtext 1pt;border-left:solid windowtext 1pt;border-bottom:none;border-right:solid windowtext 1pt; text-align: center'>";
                        s += "<b>1</b></td>";
                        s += "<td style='border-top:solid windowtext 1pt;border-left:solid windowtext 1pt;border-bottom:none;border-right:solid windowtext 1pt; text-align: center'>";
                        s += "<b>2</b></td>";
                        s += "<td style='border-top:solid windowtext 1pt;border-left:solid windowtext 1pt;border-bottom:none;border-right:solid windowtext 1pt; text-align: center'>";
                        s += "<b>3</b></td>";
                        s += "<td colspan=\"2\" style='border-top:solid windowtext 1pt;border-left:solid windowtext 1pt;border-bottom:none;border-right:solid windowtext 1pt; text-align: center'>";
                        s += "<b>4</b></td>";
                        s += "<td colspan=\"2\" style='border-top:solid windowtext 1pt;border-left:solid windowtext 1pt;border-bottom:none;border-right:solid windowtext 1pt; text-align: center'>";
                        s += "<b>5</b></td></tr>";

                        // The headings of each part are flushed before its point rows, so the
                        // point rows are appended directly under them.
                        aHTMLFile.ReplaceBookMark("[3]", s + "[3]");
                        s = string.Empty;

                        // Every row of GrPartList becomes either an ordinary five-cell point row
                        // or a single 7-column text row, depending on the test below.
                        for (int j = 0; j < aNewZuData.lstZU[i - 1].lstCZU[l - 1].GrPartList.Row.Count; j++)
                        {
                            // A row becomes a full-width text row only when Col[1] is "$" and
                            // Col[0] is not empty. For example, {"Контур 1", "$", ...} becomes one
                            // spanning cell with the text "Контур 1". A row {"", "$", ...} fails
                            // the test and goes into the ordinary branch instead.
                            if (!(aNewZuData.lstZU[i - 1].lstCZU[l - 1].GrPartList.Row[j].Col[1] == "$" & aNewZuData.lstZU[i - 1].lstCZU[l - 1].GrPartList.Row[j].Col[0] != string.Empty))
                            {
                                // This overwrites the caller's data. After one call, the "$"
                                // marker in that row is gone and has become "&nbsp;", so a second
                                // call on the same object treats the row as an ordinary row again.
                                // The value is inserted as is, so the entity shows as an empty
                                // cell.
                                if (aNewZuData.lstZU[i - 1].lstCZU[l - 1].GrPartList.Row[j].Col[1] == "$") aNewZuData.lstZU[i - 1].lstCZU[l - 1].GrPartList.Row[j].Col[1] = "&nbsp;";

                                string sBorder = "none";
                                // Only the last row of the part's list gets a solid bottom border,
                                // which closes the table. With 4 rows, j = 3 is that row. If the
                                // last row is a spanning text row, it takes the else branch, and
                                // its bottom border stays "none".
                                if (j == aNewZuData.lstZU[i - 1].lstCZU[l - 1].GrPartList.Row.Count - 1) sBorder = "solid windowtext 1pt";

                                // Col[0] goes into the designation column, Col[1] and Col[2] into
                                // X and Y, Col[3] into Mt and Col[4] into the description. Indices
                                // 0 to 4 are read without a check.
                                s += "<tr><td style='border-top:solid windowtext 1pt;border-left:solid windowtext 1pt;border-bottom:" + sBorder + ";border-right:solid windowtext 1pt; text-align: center'>";
                                s += aNewZuData.lstZU[i - 1].lstCZU[l - 1].GrPartList.Row[j].Col[0] + "</td>";

                                s += "<td style='border-top:solid windowtext 1pt;border-left:solid windowtext 1pt;border-bottom:" + sBorder + ";border-right:solid windowtext 1pt; text-align: center'>";
                                s += aNewZuData.lstZU[i - 1].lstCZU[l - 1].GrPartList.Row[j].Col[1] + "</td>";

                                s += "<td style='border-top:solid windowtext 1pt;border-left:solid windowtext 1pt;border-bottom:" + sBorder + ";border-right:solid windowtext 1pt; text-align: center'>";
                                s += aNewZuData.lstZU[i - 1].lstCZU[l - 1].GrPartList.Row[j].Col[2] + "</td>";

                                s += "<td colspan=\"2\" style='border-top:solid windowtext 1pt;border-left:solid windowtext 1pt;border-bottom:" + sBorder + ";border-right:solid windowtext 1pt; text-align: center'>";
                                s += aNewZuData.lstZU[i - 1].lstCZU[l - 1].GrPartList.Row[j].Col[3] + "</td>";

                                s += "<td colspan=\"2\" style='border-top:solid windowtext 1pt;border-left:solid windowtext 1pt;border-bottom:" + sBorder + ";border-right:solid windowtext 1pt; text-align: center'>";
                                s += aNewZuData.lstZU[i - 1].lstCZU[l - 1].GrPartList.Row[j].Col[4] + "</td></tr>";
                            }
                            else
                            {
                                // A text row shows only Col[0] across all 7 columns, and its other
                                // entries are not printed.
                                s += "<tr><td colspan=\"7\" style='border-top:solid windowtext 1pt;border-left:solid windowtext 1pt;border-bottom:none;border-right:solid windowtext 1pt; text-align: center'>";
                                s += aNewZuData.lstZU[i - 1].lstCZU[l - 1].GrPartList.Row[j].Col[0] + "</td></tr>";
                            }
                        }

                        // All point rows of one part are inserted in one call, then s is reset for
                        // the next part.
                        aHTMLFile.ReplaceBookMark("[3]", s + "[3]");
                        s = string.Empty;

                        // Processing window messages and forcing a collection happens once per
                        // part in table 3, rather than once per row as in table 2.
                        Application.DoEvents();
                        GC.Collect();
                    }

                }

                // Removing the last "[3]" leaves only the generated rows.
                aHTMLFile.ReplaceBookMark("[3]", "");
                // The sheet marker is filled only when data is given. With null data, [Лист] and
                // the table markers stay in the returned file as they are in the template.
                aHTMLFile.ReplaceBookMark("[Лист]", aNewZuData.N_Page);

            }

            // When aNewZuData is null, the template is returned opened but not filled.
            return aHTMLFile;
        }


    }




}
