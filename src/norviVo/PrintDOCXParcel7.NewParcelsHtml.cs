/*
 * Builds HTML table rows from a NewZuData_NMP object and writes them into a loaded HTML file in
 * place of the markers "[6]", "[5]", "[4]", "[3]", "[2]", "[1]" and "[Лист]", then returns that
 * HTMLFile. Each section reuses one local string. The string is cleared and, for every entry of
 * lstZU, gets a label row, column header rows and one row per entry of that parcel's row list; it
 * is then put into its marker. Sections are written from 6 down to 1, and subsection 3.1 rides in
 * the same string as section 3. Every generated row covers exactly seven grid columns through
 * colspan and rowspan. In sections 1, 2 and 3 a "$" in Col[1] picks a normal, spacer or full-width
 * text row, and spacer rows are rewritten in the caller's data.
 */
using System;

namespace norviVo
{
    /// <summary>
    /// Класс для работы с документом, заполняемого на основании НП - XML схемы
    /// </summary>
    public partial class PrintDOCXParcel7
    {

        /// <summary>
        /// Внесение сведений из XML схемы (Новое преобразование ЗУ- схема 7)
        /// </summary>
        public HTMLFile HTML_NewZuData_NMP(string aFileName, NewZuData_NMP aNewZuData)
        {

            // The template path is checked first, so a missing file never reaches HTMLFile; when
            // it exists, the same HTMLFile object receives every replacement below and is
            // returned. If aNewZuData is null, the file is opened but no marker is replaced. Any
            // missing inner list, such as a null SmegZuList or a row with too few Col entries,
            // surfaces as an exception from the indexing below rather than as a message.
            if (!System.IO.File.Exists(aFileName))
            {
                // A missing file is reported only through a modal WinForms message box with a hand
                // icon, and the method returns null, so every caller has to check the result for
                // null before using it.
                System.Windows.Forms.MessageBox.Show("Файл " + aFileName + " не существует.", "Проверка", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
                return null;
            }

            // The document is set up with New before OpenHTML loads aFileName. All later
            // ReplaceBookMark calls act on this one object, so the markers must be present in that
            // file for the sections to land anywhere.
            HTMLFile HTMLDocument = new HTMLFile();
            HTMLDocument.New();
            HTMLDocument.OpenHTML(aFileName);

            // With null data the method skips every section and returns the opened document with
            // its markers left as they were in the file.
            if (aNewZuData != null)
            {

                // i, N and text are shared by all six sections. N is re-read from lstZU.Count at
                // each section start but never changes here. The parcel loops run i from 1 to N
                // and index lstZU with i - 1, so an empty lstZU gives only the title rows of
                // sections 1 to 5 and nothing at all for section 6.
                int i;
                int N = aNewZuData.lstZU.Count;
                string text = string.Empty;

                // Section 6 starts from an empty string. Unlike the other sections, its bold title
                // row is emitted inside the parcel loop, once per parcel, and carries that
                // parcel's KN in italics; with three parcels the title therefore appears three
                // times.
                text = string.Empty;
                //вносим 6 раздел
                for (i = 1; i <= N; i++)
                {
                    // Title row: one cell with colspan 7 spans the full seven-column grid, with a
                    // top border but no bottom border, so the next row's top border closes it.
                    text += "<tr><td colspan=\"7\" "
                                + "style='border-top:solid windowtext 1pt;border-left:solid windowtext 1pt;border-bottom:none;border-right:solid windowtext 1pt; text-align: center;'>";
                    text += "<b>6. Сведения о земельных участках, смежных с образуемым земельным участком <br>";
                    text += "с обозначением </b><i>" + aNewZuData.lstZU[i - 1].KN + "</i>";
                    text += "</td></tr>";
                    // Header of the neighbour table: a 1-column cell for the point or boundary
                    // designation and two 3-column cells for neighbour cadastral numbers and
                    // holder details, giving 1 + 3 + 3 = 7 columns.
                    text += "<tr>"
                          + "<td style='border-top:solid windowtext 1pt;border-left:solid windowtext 1pt;border-bottom:none;border-right:solid windowtext 1pt; text-align: center'>"
                          + "<b>Обозначение характерной точки или части границ</b></td>"
                          + "<td colspan=\"3\" style='border-top:solid windowtext 1pt;border-left:solid windowtext 1pt;border-bottom:none;border-right:solid windowtext 1pt; text-align: center'>"
                          + "<b>Кадастровые номера земельных участков, смежных с образуемым земельным участком</b></td>"
                          + "<td colspan=\"3\" style='border-top:solid windowtext 1pt;border-left:solid windowtext 1pt;border-bottom:none;border-right:solid windowtext 1pt; text-align: center'>"
                          + "<b>Сведения о правообладателях смежных земельных участков</b></td></tr>";
                    // Column numbering row 1, 2, 3 with the same 1 + 3 + 3 spans as the header
                    // above, so numbers sit under their headings.
                    text += "<tr><td style='border-top:solid windowtext 1pt;border-left:solid windowtext 1pt;border-bottom:none;border-right:solid windowtext 1pt; text-align: center'>"
                          + "<b>1</b></td>"
                          + "<td colspan=\"3\" style='border-top:solid windowtext 1pt;border-left:solid windowtext 1pt;border-bottom:none;border-right:solid windowtext 1pt; text-align: center'>"
                          + "<b>2</b></td>"
                          + "<td colspan=\"3\" style='border-top:solid windowtext 1pt;border-left:solid windowtext 1pt;border-bottom:none;border-right:solid windowtext 1pt; text-align: center'>"
                          + "<b>3</b></td></tr>";


                    // One table row per entry of SmegZuList.Row; each entry must hold at least
                    // three Col values, read as designation, adjacent cadastral number and holder
                    // details. Values are concatenated into the markup without encoding, so any
                    // HTML they contain is rendered as markup.
                    for (int j = 0; j < aNewZuData.lstZU[i - 1].SmegZuList.Row.Count; j++)
                    {

                       // Only the last data row gets a solid bottom border; the rest use "none" so
                       // the block reads as one bordered table. With Row.Count = 3, j = 0 and 1
                       // get "none" and j = 2 gets "solid windowtext 1pt". With Row.Count = 0 no
                       // data row is written, and since header rows have no bottom border, the
                       // block is left without a closing line.
                       string lastLine = "none";
                       if (j == aNewZuData.lstZU[i - 1].SmegZuList.Row.Count-1) lastLine= "solid windowtext 1pt";
                            // The lastLine value is spliced into the border-bottom of all three
                            // cells of the row, keeping the bottom edge uniform across the full
                            // width.
                            text += "<tr><td style='border-top:solid windowtext 1pt;border-left:solid windowtext 1pt;border-bottom:"+lastLine+";border-right:solid windowtext 1pt; text-align: center'>";
                            text += aNewZuData.lstZU[i - 1].SmegZuList.Row[j].Col[0] + "</td>";

                            text += "<td colspan=\"3\" style='border-top:solid windowtext 1pt;border-left:solid windowtext 1pt;border-bottom:" + lastLine + ";border-right:solid windowtext 1pt; text-align: center'>";
                            text += aNewZuData.lstZU[i - 1].SmegZuList.Row[j].Col[1] + "</td>";

                            text += "<td colspan=\"3\" style='border-top:solid windowtext 1pt;border-left:solid windowtext 1pt;border-bottom:" + lastLine + ";border-right:solid windowtext 1pt; text-align: center'>";
                            text += aNewZuData.lstZU[i - 1].SmegZuList.Row[j].Col[2] + "</td></tr>";
                    }
                }


                // вносим 6 раздел
                HTMLDocument.ReplaceBookMarkEx("[6]", text, false);

                // Section 6 has already been placed (with ReplaceBookMarkEx and false as the third
                // argument), so text can be reused. Section 5 starts from an empty string and,
                // unlike section 6, gets its title row once before the parcel loop.
                N = aNewZuData.lstZU.Count;
                text = string.Empty;
                // Section 5 title row, full width through colspan 7, emitted a single time
                // regardless of the number of parcels.
                text += "<tr><td colspan=\"7\" "
                            + "style='border-top:solid windowtext 1pt;border-left:solid windowtext 1pt;border-bottom:none;border-right:solid windowtext 1pt; text-align: center;'>";
                text += "<b>5. Общие сведения о частях образуемых земельных участков</b>";
                text += "</td></tr>";
                // For each parcel: a label row with its KN underlined, a five-column header, a
                // numbering row, and then one row per entry of PartZuList.Row.
                for (i = 1; i <= N; i++)
                {
                    // Parcel label row, left-aligned and spanning all seven columns; KN is
                    // inserted unencoded inside <u>.
                    text += "<tr><td colspan=\"7\" style='border-top:solid windowtext 1pt;border-left:solid windowtext 1pt;border-bottom:none;border-right: solid windowtext 1pt; text-align: left;'>";
                    text += "<b>Обозначение земельного участка</b>  <u>" + aNewZuData.lstZU[i - 1].KN + "</u>";
                    text += "</td></tr>";
                    // Header of the parts table with spans 1 + 2 + 1 + 1 + 2 = 7: row number, part
                    // designation, area, area tolerance, part description. The tolerance heading
                    // uses a character rendered in the Symbol font before the Р.
                    text += "<tr>"
                          + "<td style='border-top:solid windowtext 1pt;border-left:solid windowtext 1pt;border-bottom:none;border-right:solid windowtext 1pt; text-align: center'>"
                          + "<b>№п/п</b></td>"
                          + "<td colspan=\"2\" style='border-top:solid windowtext 1pt;border-left:solid windowtext 1pt;border-bottom:none;border-right:solid windowtext 1pt; text-align: center'>"
                          + "<b>Учетный номер или обозначение части</b></td>"
                          + "<td style='border-top:solid windowtext 1pt;border-left:solid windowtext 1pt;border-bottom:none;border-right:solid windowtext 1pt; text-align: center'>"
                          + "<b>Площадь (Р),м<sup>2</sup></b></td>"
                          + "<td style='border-top:solid windowtext 1pt;border-left:solid windowtext 1pt;border-bottom:none;border-right:solid windowtext 1pt; text-align: center'>"
                          + "<b>±<span style='font-size:11.0pt;font-family:Symbol;'>\x0044</span>Р, м<sup>2</sup></b></td>"
                          + "<td colspan=\"2\" style='border-top:solid windowtext 1pt;border-left:solid windowtext 1pt;border-bottom:none;border-right:solid windowtext 1pt; text-align: center'>"
                          + "<b>Характеристика части</b></td></tr>";
                    // Numbering row 1 to 5 repeating the 1 + 2 + 1 + 1 + 2 spans of the header row
                    // so each number stays under its column.
                    text += "<tr><td style='border-top:solid windowtext 1pt;border-left:solid windowtext 1pt;border-bottom:none;border-right:solid windowtext 1pt; text-align: center'>"
                         + "<b>1</b></td>"
                         + "<td colspan=\"2\" style='border-top:solid windowtext 1pt;border-left:solid windowtext 1pt;border-bottom:none;border-right:solid windowtext 1pt; text-align: center'>"
                         + "<b>2</b></td>"
                         + "<td style='border-top:solid windowtext 1pt;border-left:solid windowtext 1pt;border-bottom:none;border-right:solid windowtext 1pt; text-align: center'>"
                         + "<b>3</b></td>"
                         + "<td style='border-top:solid windowtext 1pt;border-left:solid windowtext 1pt;border-bottom:none;border-right:solid windowtext 1pt; text-align: center'>"
                         + "<b>4</b></td>"
                         + "<td colspan=\"2\" style='border-top:solid windowtext 1pt;border-left:solid windowtext 1pt;border-bottom:none;border-right:solid windowtext 1pt; text-align: center'>"
                         + "<b>5</b></td></tr>";


                    // Each PartZuList entry needs at least five Col values, mapped in order to the
                    // five columns; the same last-row rule applies, so only the final part row of
                    // a parcel is closed with a solid bottom border.
                    for (int j = 0; j < aNewZuData.lstZU[i - 1].PartZuList.Row.Count; j++)
                    {

                        // For a parcel with a single part, j = 0 is also Row.Count - 1, so that
                        // one row gets the solid bottom border.
                        string lastLine = "none";
                        if (j == aNewZuData.lstZU[i - 1].PartZuList.Row.Count - 1) lastLine = "solid windowtext 1pt";
                        text += "<tr><td style='border-top:solid windowtext 1pt;border-left:solid windowtext 1pt;border-bottom:" + lastLine + ";border-right:solid windowtext 1pt; text-align: center'>";
                        text += aNewZuData.lstZU[i - 1].PartZuList.Row[j].Col[0] + "</td>";

                        text += "<td colspan=\"2\" style='border-top:solid windowtext 1pt;border-left:solid windowtext 1pt;border-bottom:" + lastLine + ";border-right:solid windowtext 1pt; text-align: center'>";
                        text += aNewZuData.lstZU[i - 1].PartZuList.Row[j].Col[1] + "</td>";

                        text += "<td style='border-top:solid windowtext 1pt;border-left:solid windowtext 1pt;border-bottom:" + lastLine + ";border-right:solid windowtext 1pt; text-align: center'>";
                        text += aNewZuData.lstZU[i - 1].PartZuList.Row[j].Col[2] + "</td>";

                        text += "<td style='border-top:solid windowtext 1pt;border-left:solid windowtext 1pt;border-bottom:" + lastLine + ";border-right:solid windowtext 1pt; text-align: center'>";
                        text += aNewZuData.lstZU[i - 1].PartZuList.Row[j].Col[3] + "</td>";

                        text += "<td colspan=\"2\" style='border-top:solid windowtext 1pt;border-left:solid windowtext 1pt;border-bottom:" + lastLine + ";border-right:solid windowtext 1pt; text-align: center'>";
                        text += aNewZuData.lstZU[i - 1].PartZuList.Row[j].Col[4] + "</td></tr>";
                    }
                }


                // вносим 5 раздел
                HTMLDocument.ReplaceBookMark("[5]", text);




                // Section 4 starts from an empty string; its title row is written once and then
                // each parcel gets a fixed set of characteristic rows numbered 1 to 7.
                N = aNewZuData.lstZU.Count;
                text = string.Empty;
                // Full-width bold title row for section 4.
                text += "<tr><td colspan=\"7\" "
                            + "style='border-top:solid windowtext 1pt;border-left:solid windowtext 1pt;border-bottom:none;border-right:solid windowtext 1pt; text-align: center;'>"
                            + "<b>4. Общие сведения об образуемых земельных участках</b></td></tr>";
                // Per parcel the rows are: label, header, numbering, then rows 1 to 3 from Adres,
                // Kat and RI, row 4 from SQ (one or more lines), and rows 5 to 7 from Size, N_ON
                // and Other.
                for (i = 1; i <= N; i++)
                {
                    text += "<tr><td colspan=\"7\" "
                                + "style='border-top:solid windowtext 1pt;border-left:solid windowtext 1pt;border-bottom:none;border-right:solid windowtext 1pt; text-align: left;'>";
                    text += " <b>Обозначение земельного участка</b>  <u>" + aNewZuData.lstZU[i - 1].KN + "</u></td></tr>";
                    // Header of the characteristics table with spans 1 + 4 + 2 = 7: row number,
                    // characteristic name, value.
                    text += "<tr><td style='border-top:solid windowtext 1pt;border-left:solid windowtext 1pt;border-bottom:none;border-right:solid windowtext 1pt; text-align: center'>"
                    + "<b>№п/п</b></td>"
                    + "<td colspan=\"4\" style='border-top:solid windowtext 1pt;border-left:solid windowtext 1pt;border-bottom:none;border-right:solid windowtext 1pt; text-align: center'>"
                    + "<b>Наименование характеристик земельного участка</b></td>"
                    + "<td colspan=\"2\" style='border-top:solid windowtext 1pt;border-left:solid windowtext 1pt;border-bottom:none;border-right:solid windowtext 1pt; text-align: center'>"
                    + "<b>Значение характеристики</b></td></tr>";
                    // Numbering row 1, 2, 3 with the same 1 + 4 + 2 spans as the header.
                    text += "<tr><td style='border-top:solid windowtext 1pt;border-left:solid windowtext 1pt;border-bottom:none;border-right:solid windowtext 1pt; text-align: center'>"
                     + "<b>1</b></td>"
                     + "<td colspan=\"4\" style='border-top:solid windowtext 1pt;border-left:solid windowtext 1pt;border-bottom:none;border-right:solid windowtext 1pt; text-align: center'>"
                     + "<b>2</b></td>"
                     + "<td colspan=\"2\" style='border-top:solid windowtext 1pt;border-left:solid windowtext 1pt;border-bottom:none;border-right:solid windowtext 1pt; text-align: center'>"
                     + "<b>3</b></td></tr>";

                    // Row 1 holds the address. The value cell opens an <i> element that the next
                    // statement closes, so the closing markup for each value is always appended
                    // right after the value itself.
                    text += "<tr><td style='border-top:solid windowtext 1pt;border-left:solid windowtext 1pt;border-bottom:none;border-right:solid windowtext 1pt; text-align: center'>"
                     + "1</td><td colspan=\"4\" style='border-top:solid windowtext 1pt;border-left:solid windowtext 1pt;border-bottom:none;border-right:solid windowtext 1pt; text-align: left'>"
                     + "Адрес земельного участка или описание его местоположения</td>"
                     + "<td colspan=\"2\" style='border-top:solid windowtext 1pt;border-left:solid windowtext 1pt;border-bottom:none;border-right:solid windowtext 1pt; text-align: center'><i>"
                     + aNewZuData.lstZU[i - 1].Adres;
                    // Closes row 1 and opens row 2 with the land category from Kat, again leaving
                    // <i> open for the following statement.
                    text += "</i></td></tr><tr>"
                     + "<td style='border-top:solid windowtext 1pt;border-left:solid windowtext 1pt;border-bottom:none;border-right:solid windowtext 1pt; text-align: center'>"
                     + "2</td><td colspan=\"4\" style='border-top:solid windowtext 1pt;border-left:solid windowtext 1pt;border-bottom:none;border-right:solid windowtext 1pt; text-align: left'>"
                     + "Категория земель</td><td colspan=\"2\" style='border-top:solid windowtext 1pt;border-left:solid windowtext 1pt;border-bottom:none;border-right:solid windowtext 1pt; text-align: center'><i>"
                     + aNewZuData.lstZU[i - 1].Kat;
                    // Closes row 2 and writes row 3 with the permitted use from RI; the value
                    // cells are centred while the name cells are left-aligned.
                    text += "</i></td></tr><tr>"
                     + "<td style='border-top:solid windowtext 1pt;border-left:solid windowtext 1pt;border-bottom:none;border-right:solid windowtext 1pt; text-align: center'>3</td>"
                     + "<td colspan=\"4\" style='border-top:solid windowtext 1pt;border-left:solid windowtext 1pt;border-bottom:none;border-right:solid windowtext 1pt; text-align: left'>Вид разрешенного использования</td>"
                     + "<td colspan=\"2\" style='border-top:solid windowtext 1pt;border-left:solid windowtext 1pt;border-bottom:none;border-right:solid windowtext 1pt; text-align: center'><i>"
                     + aNewZuData.lstZU[i - 1].RI;
                    // Closes the italic value of row 3; row 4 is written separately because its
                    // value may span several table rows.
                    text += "</i></td></tr>";
                    // SQ is split into lines at each "<br>" by first turning it into "$" and
                    // splitting on that character, so a "$" already in SQ splits too. Example:
                    // "1500±14<br>300±6" gives ["1500±14", "300±6"]. An empty SQ still yields one
                    // empty element, so row 4 is always written. A null SQ throws here.
                    string[] sq = aNewZuData.lstZU[i - 1].SQ.Replace("<br>", "$").Split('$');
                    // Each piece of SQ becomes its own table row, so multi-line areas do not
                    // depend on <br> inside a single cell.
                    for (int j = 0; j < sq.Length; j++)
                    {
                        // The first piece goes into the numbered row 4 together with the area
                        // label, which includes a character rendered in the Symbol font.
                        if (j == 0)
                        {
                            text += "<tr><td style='border-top:solid windowtext 1pt;border-left:solid windowtext 1pt;border-bottom:none;border-right:solid windowtext 1pt; text-align: center'>4</td>"
                     + "<td colspan=\"4\" style='border-top:solid windowtext 1pt;border-left:solid windowtext 1pt;border-bottom:none;border-right:solid windowtext 1pt; text-align: left'>"
                     + " Площадь земельного участка ± величина погрешности определения площади (Р±<span style='font-size:11.0pt;font-family:Symbol;'>\x0044</span>Р), м<sup>2</sup></td>"
                     + "<td colspan=\"2\" style='border-top:solid windowtext 1pt;border-left:solid windowtext 1pt;border-bottom:none;border-right:solid windowtext 1pt; text-align: center'><i>"
                     + sq[j];

                            text += "</i></td></tr>";
                        }
                        else
                        {
                            // Continuation rows for further SQ pieces leave the number and label
                            // cells empty and set border-top to none, so they read as one tall row
                            // 4. With the two-piece example, "300±6" lands here.
                            text += "<tr><td style='border-top:none;border-left:solid windowtext 1pt;border-bottom:none;border-right:solid windowtext 1pt; text-align: center'></td>"
                     + "<td colspan=\"4\" style='border-top:none;border-left:solid windowtext 1pt;border-bottom:none;border-right:solid windowtext 1pt; text-align: left'>"
                     + "</td>"
                     + "<td colspan=\"2\" style='border-top:none;border-left:solid windowtext 1pt;border-bottom:none;border-right:solid windowtext 1pt; text-align: center'><i>"
                     + sq[j];

                            text += "</i></td></tr>";
                        }
                    }
                        // Row 5 holds the limits from Size; it carries a solid top border again,
                        // closing the borderless run of SQ continuation rows above.
                        text += "<tr><td style='border-top:solid windowtext 1pt;border-left:solid windowtext 1pt;border-bottom:none;border-right:solid windowtext 1pt; text-align: center'>5</td>"
                     + "<td colspan=\"4\" style='border-top:solid windowtext 1pt;border-left:solid windowtext 1pt;border-bottom:none;border-right:solid windowtext 1pt; text-align: left'>"
                     + "Предельный минимальный и максимальный размер земельного участка (Pмин) и (Pмакс), м<sup>2</sup></td>"
                     + "<td colspan=\"2\" style='border-top:solid windowtext 1pt;border-left:solid windowtext 1pt;border-bottom:none;border-right:solid windowtext 1pt; text-align: center'><i>"
                     + aNewZuData.lstZU[i - 1].Size;
                        // Row 6 holds N_ON, the number of a building or structure on the parcel,
                        // per the Russian label.
                        text += "</i></td></tr><tr>"
                     + "<td style='border-top:solid windowtext 1pt;border-left:solid windowtext 1pt;border-bottom:none;border-right:solid windowtext 1pt; text-align: center'>6</td>"
                     + "<td colspan=\"4\" style='border-top:solid windowtext 1pt;border-left:solid windowtext 1pt;border-bottom:none;border-right:solid windowtext 1pt; text-align: left'>"
                     + "Кадастровый или иной номер здания, сооружения, объекта незавершенного строительства, расположенного на земельном участке</td>"
                     + "<td colspan=\"2\" style='border-top:solid windowtext 1pt;border-left:solid windowtext 1pt;border-bottom:none;border-right:solid windowtext 1pt; text-align: center'><i>"
                     + aNewZuData.lstZU[i - 1].N_ON;
                        // Row 7 holds Other, the free "other information" value.
                        text += "</i></td></tr><tr>"
                     + "<td style='border-top:solid windowtext 1pt;border-left:solid windowtext 1pt;border-bottom:none;border-right:solid windowtext 1pt; text-align: center'>7</td>"
                     + "<td colspan=\"4\" style='border-top:solid windowtext 1pt;border-left:solid windowtext 1pt;border-bottom:none;border-right:solid windowtext 1pt; text-align: left'>"
                     + "Иные сведения</td>"
                     + "<td colspan=\"2\" style='border-top:solid windowtext 1pt;border-left:solid windowtext 1pt;border-bottom:none;border-right:solid windowtext 1pt; text-align: center'><i>"
                     + aNewZuData.lstZU[i - 1].Other;
                        // Closes the last value cell of this parcel; the next parcel continues
                        // directly in the same string with its own label row.
                        text += "</i></td></tr>";

                }



                // вносим 4 раздел
                HTMLDocument.ReplaceBookMark("[4]", text);



                // пишем в 3 раздел
                N = aNewZuData.lstZU.Count;
                // Section 3 starts from an empty string. The string is not cleared again before
                // subsection 3.1, so both parts end up together in the "[3]" marker.
                text = string.Empty;
                // Full-width bold title row for section 3.
                text += "<tr>";
                text += " <td colspan=\"7\" style='border-top:solid windowtext 1pt;border-left:solid windowtext 1pt;border-bottom:none;border-right:";
                text += "solid windowtext 1pt; text-align: center;'>";
                text += "<b>3. Сведения о местоположении границ частей образуемых земельных участков</b>";
                text += "</td>";
                text += "</tr>";

                // Section 3 has three nesting levels: parcels in lstZU, their parts in lstCZU, and
                // the point rows of each part in GrPartList.Row.
                for (i = 1; i <= N; i++)
                {
                    // Parcel label row with KN underlined; a parcel with an empty lstCZU gets only
                    // this row in section 3.
                    text += "<tr>";
                    text += "<td colspan=\"7\" style='border-top:solid windowtext 1pt;border-left:solid windowtext 1pt;border-bottom:none;border-right:";
                    text += "solid windowtext 1pt; text-align: left;'>";
                    text += "<b>Обозначение земельного участка</b>  <u>" + aNewZuData.lstZU[i - 1].KN + "</u>";
                    text += "</td>";
                    text += "</tr>";

                    // k runs from 1 and indexes lstCZU with k - 1. Each part gets its own label,
                    // two-row header and numbering row before its points.
                    for (int k = 1; k <= aNewZuData.lstZU[i - 1].lstCZU.Count; k++)
                    {
                        // Part label row showing the part's KN, full width and left-aligned.
                        text += "<tr>";
                        text += "<td colspan=\"7\" style='border-top:solid windowtext 1pt;border-left:solid windowtext 1pt;border-bottom:none;border-right:";
                        text += "solid windowtext 1pt; text-align: left;'>";
                        text += "<b>Учетный номер или обозначение части</b>  <u>" + aNewZuData.lstZU[i - 1].lstCZU[k - 1].KN + "</u>";
                        text += "</td>";
                        text += "</tr>";
                        // First header row. The designation cell and the Mt cell use rowspan 2 so
                        // they also fill the second header row; spans 1 + 2 + 2 + 2 = 7.
                        text += " <tr>";
                        text += " <td rowspan=\"2\" style='border-top:solid windowtext 1pt;border-left:solid windowtext 1pt;border-bottom:none;border-right:";
                        text += "solid windowtext 1pt; text-align: center'>";
                        text += "<b>Обозначение характерных точек границ</b>";
                        text += "</td>";
                        text += "<td colspan=\"2\" style='border-top:solid windowtext 1pt;border-left:solid windowtext 1pt;border-bottom:none;border-right:";
                        text += "solid windowtext 1pt; text-align: center'>";
                        text += "<b>Координаты, м</b>";
                        text += " </td>";
                        text += " <td colspan=\"2\" rowspan=\"2\" style='border-top:solid windowtext 1pt;border-left:solid windowtext 1pt;border-bottom:none;border-right:";
                        text += "solid windowtext 1pt; text-align: center'>";
                        text += "<b>Средняя квадратическая погрешность положения характерной точки (Mt), м</b>";
                        text += "</td>";
                        text += " <td colspan=\"2\" rowspan=\"1\" style='border-top:solid windowtext 1pt;border-left:solid windowtext 1pt;border-bottom:none;border-right:";
                        text += "solid windowtext 1pt; text-align: center'>";
                        text += "<b>Описание закрепления точки</b>";
                        text += "</td>";
                        text += "</tr>";
                        // Second header row: X and Y under the "Координаты" cell plus a 2-column
                        // blank under the fixing description. With the two rowspan cells above, it
                        // totals 1 + 1 + 1 + 2 + 2 = 7.
                        text += "<tr>";
                        text += "<td style='border-top:solid windowtext 1pt;border-left:solid windowtext 1pt;border-bottom:none;border-right:";
                        text += "solid windowtext 1pt; text-align: center'>";
                        text += "<b>X</b>";
                        text += "</td>";
                        text += " <td style='border-top:solid windowtext 1pt;border-left:solid windowtext 1pt;border-bottom:none;border-right:";
                        text += "solid windowtext 1pt; text-align: center'>";
                        text += "<b>Y</b>";
                        text += "</td>";
                        // The blank cell has border-top none so it visually merges with the
                        // description heading above it, which uses only rowspan 1.
                        text += " <td colspan=\"2\" style='border-top:none;border-left:solid windowtext 1pt;border-bottom:none;border-right:";
                        text += "solid windowtext 1pt; text-align: center'>";
                        text += "<b> </b>";
                        text += "</td>";
                        text += "</tr>";

                        // Numbering row with spans 1 + 1 + 1 + 2 + 2, matching the point rows
                        // written below.
                        text += "<tr>";
                        text += "<td style='border-top:solid windowtext 1pt;border-left:solid windowtext 1pt;border-bottom:none;border-right:";
                        text += "solid windowtext 1pt; text-align: center'>";
                        text += "<b>1</b>";
                        text += "</td>";
                        text += "<td style='border-top:solid windowtext 1pt;border-left:solid windowtext 1pt;border-bottom:none;border-right:";
                        text += "solid windowtext 1pt; text-align: center'>";
                        text += "<b>2</b>";
                        text += "</td>";
                        text += "<td style='border-top:solid windowtext 1pt;border-left:solid windowtext 1pt;border-bottom:none;border-right:";
                        text += "solid windowtext 1pt; text-align: center'>";
                        text += "<b>3</b>";
                        text += "</td>";
                        text += "<td colspan=\"2\" style='border-top:solid windowtext 1pt;border-left:solid windowtext 1pt;border-bottom:none;border-right:";
                        text += "solid windowtext 1pt; text-align: center'>";
                        text += "<b>4</b>";
                        text += "</td>";
                        text += "<td colspan=\"2\" style='border-top:solid windowtext 1pt;border-left:solid windowtext 1pt;border-bottom:none;border-right:";
                        text += "solid windowtext 1pt; text-align: center'>";
                        text += "<b>5</b>";
                        text += "</td>";
                        text += "</tr>";


                        // Each GrPartList entry must have at least five Col values for a normal
                        // row; a full-width text row only reads Col[0] and Col[1].
                        for (int l = 0; l < aNewZuData.lstZU[i - 1].lstCZU[k - 1].GrPartList.Row.Count; l++)
                        {
                            // When Col[1] is "$" and Col[0] is empty, the row becomes a blank
                            // spacer between groups of coordinates. To produce it, Col[1] is
                            // overwritten with "&nbsp;" in the passed-in data itself. After this
                            // call, that row no longer holds "$", so printing the same object
                            // again would treat it differently.
                            if(!(aNewZuData.lstZU[i - 1].lstCZU[k - 1].GrPartList.Row[l].Col[1] == "$" & aNewZuData.lstZU[i - 1].lstCZU[k - 1].GrPartList.Row[l].Col[0] != string.Empty))
                            {

                                //пустые строки между координатами
                                if (aNewZuData.lstZU[i - 1].lstCZU[k - 1].GrPartList.Row[l].Col[1] == "$") aNewZuData.lstZU[i - 1].lstCZU[k - 1].GrPartList.Row[l].Col[1] = "&nbsp;";

                                // Normal point row with five cells in the 1 + 1 + 1 + 2 + 2
                                // layout: designation, X, Y, Mt and description, taken from Col[0]
                                // to Col[4]. For a spacer row Col[1] now holds "&nbsp;", which
                                // renders as a space.
                                text += "<tr>";
                                text += "<td style='border-top:solid windowtext 1pt;border-left:solid windowtext 1pt;border-bottom:none;border-right:";
                                text += "solid windowtext 1pt; text-align: center'>";
                                text += aNewZuData.lstZU[i - 1].lstCZU[k - 1].GrPartList.Row[l].Col[0];
                                text += "</td>";
                                text += "<td style='border-top:solid windowtext 1pt;border-left:solid windowtext 1pt;border-bottom:none;border-right:";
                                text += "solid windowtext 1pt; text-align: center'>";
                                text += aNewZuData.lstZU[i - 1].lstCZU[k - 1].GrPartList.Row[l].Col[1];
                                text += "</td>";
                                text += "<td style='border-top:solid windowtext 1pt;border-left:solid windowtext 1pt;border-bottom:none;border-right:";
                                text += "solid windowtext 1pt; text-align: center'>";
                                text += aNewZuData.lstZU[i - 1].lstCZU[k - 1].GrPartList.Row[l].Col[2];
                                text += "</td>";
                                text += "<td colspan=\"2\" style='border-top:solid windowtext 1pt;border-left:solid windowtext 1pt;border-bottom:none;border-right:";
                                text += "solid windowtext 1pt; text-align: center'>";
                                text += aNewZuData.lstZU[i - 1].lstCZU[k - 1].GrPartList.Row[l].Col[3];
                                text += "</td>";
                                text += "<td colspan=\"2\" style='border-top:solid windowtext 1pt;border-left:solid windowtext 1pt;border-bottom:none;border-right:";
                                text += "solid windowtext 1pt; text-align: center'>";
                                text += aNewZuData.lstZU[i - 1].lstCZU[k - 1].GrPartList.Row[l].Col[4];
                                text += "</td>";
                                text += "</tr>";

                            }
                            else
                            {
                                //строка текста
                                text += "<tr>";
                                // Text row: Col[1] is "$" and Col[0] is not empty, so Col[0] alone
                                // is written across all seven columns and the other Col values are
                                // not shown.
                                text += "<td colspan=\"7\" style='border-top:solid windowtext 1pt;border-left:solid windowtext 1pt;border-bottom:none;border-right:";
                                text += "solid windowtext 1pt; text-align: center'>";
                                text += aNewZuData.lstZU[i - 1].lstCZU[k - 1].GrPartList.Row[l].Col[0];
                                text += "</td>";
                                text += "</tr>";
                            }
                        }

                    }

                }


                //пишем таблицу 3.1
                text += "<tr>";
                // Subsection 3.1 appends its title straight after the section 3 rows, in the same
                // string, so it sits in the same table at the "[3]" marker.
                text += " <td colspan=\"7\" style='border-top:solid windowtext 1pt;border-left:solid windowtext 1pt;border-bottom:none;border-right:";
                text += "solid windowtext 1pt; text-align: center;'>";
                text += "<b>3.1. Сведения об образовании земельных участков путем перераспределения</b>";
                text += "</td>";
                text += "</tr>";
               
                // 3.1 walks lstZU again; for each parcel it writes a label, a three-row header and
                // one row per RealList entry.
                N = aNewZuData.lstZU.Count;
                for (i = 1; i <= N; i++)
                {
                    // The label here shows KNREAL, not KN as the other sections do, so both fields
                    // must be filled for the labels to show.
                    text += "<tr>";
                    text += "<td colspan=\"7\" style='border-top:solid windowtext 1pt;border-left:solid windowtext 1pt;border-bottom:none;border-right:";
                    text += "solid windowtext 1pt; text-align: left;'>";
                    text += "<b>Обозначение земельного участка</b>  <u>" + aNewZuData.lstZU[i - 1].KNREAL + "</u>";
                    text += "</td>";
                    text += "</tr>";


                    // First header row: an empty rowspan-2 cell, then two 3-column groups for the
                    // source parcel and the included parts, giving 1 + 3 + 3 = 7.
                    text += " <tr>";
                    text += " <td rowspan=\"2\" style='border-top:solid windowtext 1pt;border-left:solid windowtext 1pt;border-bottom:none;border-right:";
                    text += "solid windowtext 1pt; text-align: center'>";
                    text += "&nbsp;";
                    text += "</td>";
                    text += "<td colspan=\"3\" style='border-top:solid windowtext 1pt;border-left:solid windowtext 1pt;border-bottom:none;border-right:";
                    text += "solid windowtext 1pt; text-align: center'>";
                    text += "<b>Источник образования</b>";
                    text += " </td>";
                    text += " <td colspan=\"3\" style='border-top:solid windowtext 1pt;border-left:solid windowtext 1pt;border-bottom:none;border-right:";
                    text += "solid windowtext 1pt; text-align: center'>";
                    text += "<b>Сведения о частях земельных участков (территориях) включаемых в состав образуемого земельного участка</b>";
                    text += "</td>";
                    text += "</tr>";
                    // Second header row splits each group: cadastral number (2) and area (1), then
                    // designation (2) and area (1). With the rowspan cell above, that is 1 + 2 + 1
                    // + 2 + 1 = 7.
                    text += "<tr>";
                    text += "<td colspan=\"2\" style='border-top:solid windowtext 1pt;border-left:solid windowtext 1pt;border-bottom:none;border-right:";
                    text += "solid windowtext 1pt; text-align: center'>";
                    text += "<b>Кадастровый номер земельного участка (учетный номер кадастрового квартала)</b>";
                    text += "</td>";
                    text += " <td style='border-top:solid windowtext 1pt;border-left:solid windowtext 1pt;border-bottom:none;border-right:";
                    text += "solid windowtext 1pt; text-align: center'>";
                    text += "<b>Площадь (P), м2</b>";
                    text += "</td>";
                    text += " <td colspan=\"2\" style='border-top:solid windowtext 1pt;border-left:solid windowtext 1pt;border-bottom:none;border-right:";
                    text += "solid windowtext 1pt; text-align: center'>";
                    text += "<b>Обозначение</b>";
                    text += "</td>";
                    text += " <td style='border-top:solid windowtext 1pt;border-left:solid windowtext 1pt;border-bottom:none;border-right:";
                    text += "solid windowtext 1pt; text-align: center'>";
                    text += "<b>Площадь (P), м2</b>";
                    text += "</td>";
                    text += "</tr>";

                    // Numbering row 1 to 5 using the same 1 + 2 + 1 + 2 + 1 spans as the data
                    // rows.
                    text += "<tr>";
                    text += "<td style='border-top:solid windowtext 1pt;border-left:solid windowtext 1pt;border-bottom:none;border-right:";
                    text += "solid windowtext 1pt; text-align: center'>";
                    text += "<b>1</b>";
                    text += "</td>";
                    text += "<td colspan=\"2\" style='border-top:solid windowtext 1pt;border-left:solid windowtext 1pt;border-bottom:none;border-right:";
                    text += "solid windowtext 1pt; text-align: center'>";
                    text += "<b>2</b>";
                    text += "</td>";
                    text += "<td style='border-top:solid windowtext 1pt;border-left:solid windowtext 1pt;border-bottom:none;border-right:";
                    text += "solid windowtext 1pt; text-align: center'>";
                    text += "<b>3</b>";
                    text += "</td>";
                    text += "<td colspan=\"2\" style='border-top:solid windowtext 1pt;border-left:solid windowtext 1pt;border-bottom:none;border-right:";
                    text += "solid windowtext 1pt; text-align: center'>";
                    text += "<b>4</b>";
                    text += "</td>";
                    text += "<td style='border-top:solid windowtext 1pt;border-left:solid windowtext 1pt;border-bottom:none;border-right:";
                    text += "solid windowtext 1pt; text-align: center'>";
                    text += "<b>5</b>";
                    text += "</td>";
                    text += "</tr>";

                    // One row per RealList entry, which must hold at least five Col values. No "$"
                    // handling applies here, so every entry becomes a plain five-cell row.
                    for (int k = 1; k <= aNewZuData.lstZU[i - 1].RealList.Row.Count; k++)
                    {
                        // Data row in the 1 + 2 + 1 + 2 + 1 layout; values are inserted unencoded.
                        text += "<tr>";
                        text += "<td style='border-top:solid windowtext 1pt;border-left:solid windowtext 1pt;border-bottom:none;border-right:";
                        text += "solid windowtext 1pt; text-align: center'>";
                        text += aNewZuData.lstZU[i - 1].RealList.Row[k - 1].Col[0];
                        text += "</td>";
                        text += "<td colspan=\"2\" style='border-top:solid windowtext 1pt;border-left:solid windowtext 1pt;border-bottom:none;border-right:";
                        text += "solid windowtext 1pt; text-align: center'>";
                        text += aNewZuData.lstZU[i - 1].RealList.Row[k - 1].Col[1];
                        text += "</td>";
                        text += "<td style='border-top:solid windowtext 1pt;border-left:solid windowtext 1pt;border-bottom:none;border-right:";
                        text += "solid windowtext 1pt; text-align: center'>";
                        text += aNewZuData.lstZU[i - 1].RealList.Row[k - 1].Col[2];
                        text += "</td>";
                        text += "<td colspan=\"2\" style='border-top:solid windowtext 1pt;border-left:solid windowtext 1pt;border-bottom:none;border-right:";
                        text += "solid windowtext 1pt; text-align: center'>";
                        text += aNewZuData.lstZU[i - 1].RealList.Row[k - 1].Col[3];
                        text += "</td>";
                        text += "<td style='border-top:solid windowtext 1pt;border-left:solid windowtext 1pt;border-bottom:none;border-right:";
                        text += "solid windowtext 1pt; text-align: center'>";
                        text += aNewZuData.lstZU[i - 1].RealList.Row[k - 1].Col[4];
                        text += "</td>";
                        text += "</tr>";
                    }
                }



                // вносим 3 раздел
                HTMLDocument.ReplaceBookMark("[3]", text);




                // пишем в 2 раздел
                N = aNewZuData.lstZU.Count;
                // Section 2 starts from an empty string; its rows describe boundary segments from
                // GrList, each with from-point, to-point, horizontal length and description.
                text = string.Empty;
                text += "<tr>";
                text += " <td colspan=\"7\" style='border-top:solid windowtext 1pt;border-left:solid windowtext 1pt;border-bottom:none;border-right:";
                text += "solid windowtext 1pt; text-align: center;'>";
                text += "<b>2. Сведения о частях границ образуемых земельных участков</b>";
                text += "</td>";
                text += "</tr>";

                // Per parcel: label row, two-row header, numbering row, then the GrList rows.
                for (i = 1; i <= N; i++)
                {
                    text += "<tr>";
                    text += "<td colspan=\"7\" style='border-top:solid windowtext 1pt;border-left:solid windowtext 1pt;border-bottom:none;border-right:";
                    text += "solid windowtext 1pt; text-align: left;'>";
                    text += "<b>Обозначение земельного участка</b>  <u>" + aNewZuData.lstZU[i - 1].KN + "</u>";
                    text += "</td>";
                    text += "</tr>";
                    // First header row: the 2-column "Обозначение части границ" heading, the
                    // 3-column S heading with rowspan 2 and the 2-column description heading,
                    // totalling 2 + 3 + 2 = 7.
                    text += "<tr>";
                    text += " <td colspan=\"2\" style='border-top:solid windowtext 1pt;border-left:solid windowtext 1pt;border-bottom:none;border-right:";
                    text += "solid windowtext 1pt; text-align: center'>";
                    text += "<b>Обозначение части границ</b>";
                    text += "</td>";
                    text += " <td colspan=\"3\" rowspan=\"2\" style='border-top:solid windowtext 1pt;border-left:solid windowtext 1pt;border-bottom:none;border-right:";
                    text += "solid windowtext 1pt; text-align: center'>";
                    text += "<b>Горизонтальное проложение (S), м</b>";
                    text += "</td>";
                    text += " <td colspan=\"2\" rowspan=\"1\" style='border-top:solid windowtext 1pt;border-left:solid windowtext 1pt;border-bottom:none;border-right:";
                    text += "solid windowtext 1pt; text-align: center'>";
                    text += "<b>Описание прохождения части границ</b>";
                    text += "</td>";
                    text += "</tr>";
                    text += "<tr>";
                    text += "<td style='border-top:solid windowtext 1pt;border-left:solid windowtext 1pt;border-bottom:none;border-right:";
                    text += "solid windowtext 1pt; text-align: center'>";
                    text += "<b>от т.</b>";
                    text += "</td>";
                    text += "<td style='border-top:solid windowtext 1pt;border-left:solid windowtext 1pt;border-bottom:none;border-right:";
                    text += "solid windowtext 1pt; text-align: center'>";
                    text += "<b>до т.</b>";
                    text += "</td>";
                    text += "<td colspan=\"2\" style='border-top:none;border-left:solid windowtext 1pt;border-bottom:none;border-right:";
                    text += "solid windowtext 1pt; text-align: center'>";
                    text += "<b> </b>";
                    text += "</td>";
                    text += "</tr>";
                    // Numbering row with spans 1 + 1 + 3 + 2 = 7, matching the four-cell data
                    // rows.
                    text += "<tr>";
                    text += "<td style='border-top:solid windowtext 1pt;border-left:solid windowtext 1pt;border-bottom:none;border-right:";
                    text += "solid windowtext 1pt; text-align: center'>";
                    text += "<b>1</b>";
                    text += "</td>";
                    text += "<td style='border-top:solid windowtext 1pt;border-left:solid windowtext 1pt;border-bottom:none;border-right:";
                    text += "solid windowtext 1pt; text-align: center'>";
                    text += "<b>2</b>";
                    text += "</td>";
                    text += "<td colspan=\"3\" style='border-top:solid windowtext 1pt;border-left:solid windowtext 1pt;border-bottom:none;border-right:";
                    text += "solid windowtext 1pt; text-align: center'>";
                    text += "<b>3</b>";
                    text += "</td>";
                    text += "<td colspan=\"2\" style='border-top:solid windowtext 1pt;border-left:solid windowtext 1pt;border-bottom:none;border-right:";
                    text += "solid windowtext 1pt; text-align: center'>";
                    text += "<b>4</b>";
                    text += "</td>";
                    text += "</tr>";

                    // A normal GrList row needs four Col values (from point, to point, length,
                    // description); a text row needs only Col[0] and Col[1].
                    for (int l = 0; l < aNewZuData.lstZU[i - 1].GrList.Row.Count; l++)
                    {
                        // The same row rule applies as in section 3. Col[1] == "$" with a
                        // non-empty Col[0] gives a full-width text row. Col[1] == "$" with an
                        // empty Col[0] becomes a spacer, and the passed-in GrList is changed to
                        // "&nbsp;".
                        if (!(aNewZuData.lstZU[i - 1].GrList.Row[l].Col[1] == "$" & aNewZuData.lstZU[i - 1].GrList.Row[l].Col[0] != string.Empty))
                        {

                            //пустые строки между координатами
                            if (aNewZuData.lstZU[i - 1].GrList.Row[l].Col[1] == "$") aNewZuData.lstZU[i - 1].GrList.Row[l].Col[1] = "&nbsp;";

                            // Four-cell segment row in the 1 + 1 + 3 + 2 layout; for a spacer row
                            // Col[1] was just replaced with "&nbsp;".
                            text += "<tr>";
                            text += "<td style='border-top:solid windowtext 1pt;border-left:solid windowtext 1pt;border-bottom:none;border-right:";
                            text += "solid windowtext 1pt; text-align: center'>";
                            text += aNewZuData.lstZU[i - 1].GrList.Row[l].Col[0];
                            text += "</td>";
                            text += "<td style='border-top:solid windowtext 1pt;border-left:solid windowtext 1pt;border-bottom:none;border-right:";
                            text += "solid windowtext 1pt; text-align: center'>";
                            text += aNewZuData.lstZU[i - 1].GrList.Row[l].Col[1];
                            text += "</td>";
                            text += "<td colspan=\"3\" style='border-top:solid windowtext 1pt;border-left:solid windowtext 1pt;border-bottom:none;border-right:";
                            text += "solid windowtext 1pt; text-align: center'>";
                            text += aNewZuData.lstZU[i - 1].GrList.Row[l].Col[2];
                            text += "</td>";
                            text += "<td colspan=\"2\" style='border-top:solid windowtext 1pt;border-left:solid windowtext 1pt;border-bottom:none;border-right:";
                            text += "solid windowtext 1pt; text-align: center'>";
                            text += aNewZuData.lstZU[i - 1].GrList.Row[l].Col[3];
                            text += "</td>";
                            text += "</tr>";

                        }
                        else
                        {
                            //строка текста
                            text += "<tr>";
                            // Full-width text row showing only Col[0].
                            text += "<td colspan=\"7\" style='border-top:solid windowtext 1pt;border-left:solid windowtext 1pt;border-bottom:none;border-right:";
                            text += "solid windowtext 1pt; text-align: center'>";
                            text += aNewZuData.lstZU[i - 1].GrList.Row[l].Col[0];
                            text += "</td>";
                            text += "</tr>";
                        }
                    }
                }



                // вносим 2 раздел
                HTMLDocument.ReplaceBookMark("[2]", text);

                // пишем в 1 раздел
                N = aNewZuData.lstZU.Count;
                // Section 1 starts from an empty string; its rows list the boundary points of each
                // parcel from PointList with the same five-column layout as the part points in
                // section 3.
                text = string.Empty;
                text += "<tr>";
                text += " <td colspan=\"7\" style='border-top:solid windowtext 1pt;border-left:solid windowtext 1pt;border-bottom:none;border-right:";
                text += "solid windowtext 1pt; text-align: center;'>";
                text += "<b>1. Сведения о характерных точках границ образуемых земельных участков</b>";
                text += "</td>";
                text += "</tr>";

                // Per parcel: label row, two-row header, numbering row and the PointList rows;
                // unlike section 3 there is no level for parts.
                for (i = 1; i <= N; i++)
                {
                    text += "<tr>";
                    text += " <td colspan=\"7\" style='border-top:solid windowtext 1pt;border-left:solid windowtext 1pt;border-bottom:none;border-right:";
                    text += " solid windowtext 1pt; text-align: left;'>";
                    text += " <b>Обозначение земельного участка</b>  <u>" + aNewZuData.lstZU[i - 1].KN + "</u>";
                    text += " </td>";
                    text += "</tr>";
                    // Two-row header identical in layout to section 3: rowspan cells for
                    // designation and Mt, "Координаты" over X and Y, and a description heading
                    // over a borderless blank cell.
                    text += " <tr>";
                    text += "   <td rowspan=\"2\" style='border-top:solid windowtext 1pt;border-left:solid windowtext 1pt;border-bottom:none;border-right:";
                    text += " solid windowtext 1pt; text-align: center'>";
                    text += "  <b>Обозначение характерных точек границ</b>";
                    text += "</td>";
                    text += "<td colspan=\"2\" style='border-top:solid windowtext 1pt;border-left:solid windowtext 1pt;border-bottom:none;border-right:";
                    text += "solid windowtext 1pt; text-align: center'>";
                    text += "<b>Координаты, м</b>";
                    text += "</td>";
                    text += "<td colspan=\"2\" rowspan=\"2\" style='border-top:solid windowtext 1pt;border-left:solid windowtext 1pt;border-bottom:none;border-right:";
                    text += "solid windowtext 1pt; text-align: center'>";
                    text += "<b>Средняя квадратическая погрешность положения характерной точки (Mt), м</b>";
                    text += "</td>";
                    text += " <td colspan=\"2\" rowspan=\"1\" style='border-top:solid windowtext 1pt;border-left:solid windowtext 1pt;border-bottom:none;border-right:";
                    text += "solid windowtext 1pt; text-align: center'>";
                    text += "<b>Описание закрепления точки</b>";
                    text += "</td>";
                    text += "</tr>";
                    text += "<tr>";
                    text += "<td style='border-top:solid windowtext 1pt;border-left:solid windowtext 1pt;border-bottom:none;border-right:";
                    text += "solid windowtext 1pt; text-align: center'>";
                    text += "<b>X</b>";
                    text += "</td>";
                    text += "<td style='border-top:solid windowtext 1pt;border-left:solid windowtext 1pt;border-bottom:none;border-right:";
                    text += "solid windowtext 1pt; text-align: center'>";
                    text += "<b>Y</b>";
                    text += "</td>";
                    text += "<td colspan=\"2\"  style='border-top:none;border-left:solid windowtext 1pt;border-bottom:none;border-right:";
                    text += "solid windowtext 1pt; text-align: center'>";
                    text += "<b></b>";
                    text += "</td>";
                    text += "</tr>";

                    // Numbering row 1 to 5 with spans 1 + 1 + 1 + 2 + 2.
                    text += "<tr>";
                    text += "<td style='border-top:solid windowtext 1pt;border-left:solid windowtext 1pt;border-bottom:none;border-right:";
                    text += "solid windowtext 1pt; text-align: center'>";
                    text += "<b>1</b>";
                    text += "</td>";
                    text += "<td style='border-top:solid windowtext 1pt;border-left:solid windowtext 1pt;border-bottom:none;border-right:";
                    text += "solid windowtext 1pt; text-align: center'>";
                    text += "<b>2</b>";
                    text += "</td>";
                    text += "<td style='border-top:solid windowtext 1pt;border-left:solid windowtext 1pt;border-bottom:none;border-right:";
                    text += "solid windowtext 1pt; text-align: center'>";
                    text += "<b>3</b>";
                    text += "</td>";
                    text += "<td colspan=\"2\" style='border-top:solid windowtext 1pt;border-left:solid windowtext 1pt;border-bottom:none;border-right:";
                    text += "solid windowtext 1pt; text-align: center'>";
                    text += "<b>4</b>";
                    text += "</td>";
                    text += "<td colspan=\"2\" style='border-top:solid windowtext 1pt;border-left:solid windowtext 1pt;border-bottom:none;border-right:";
                    text += "solid windowtext 1pt; text-align: center'>";
                    text += "<b>5</b>";
                    text += " </td>";
                    text += "</tr>";

                    // Each PointList entry is read by the same three-way rule as the other point
                    // lists, and spacer entries are changed in the passed-in data.
                    for (int l = 0; l < aNewZuData.lstZU[i - 1].PointList.Row.Count; l++)
                    {
                        // Example: Col = ["н1", "12.34", ...] gives a normal row; Col = ["", "$",
                        // ...] gives a spacer row with Col[1] set to "&nbsp;"; Col = ["Контур 1",
                        // "$", ...] gives a full-width text row. The & evaluates both comparisons,
                        // so Col[0] is always read.
                        if (!(aNewZuData.lstZU[i - 1].PointList.Row[l].Col[1] == "$" & aNewZuData.lstZU[i - 1].PointList.Row[l].Col[0] != string.Empty))
                        {


                            //пустые строки между координатами
                            if (aNewZuData.lstZU[i - 1].PointList.Row[l].Col[1] == "$") aNewZuData.lstZU[i - 1].PointList.Row[l].Col[1] = "&nbsp;";


                            // Five-cell point row: designation, X, Y, Mt and fixing description
                            // from Col[0] to Col[4].
                            text += "<tr>";
                            text += "<td style='border-top:solid windowtext 1pt;border-left:solid windowtext 1pt;border-bottom:none;border-right:";
                            text += "solid windowtext 1pt; text-align: center'>";
                            text += aNewZuData.lstZU[i - 1].PointList.Row[l].Col[0];
                            text += "</td>";
                            text += "<td style='border-top:solid windowtext 1pt;border-left:solid windowtext 1pt;border-bottom:none;border-right:";
                            text += "solid windowtext 1pt; text-align: center'>";
                            text += aNewZuData.lstZU[i - 1].PointList.Row[l].Col[1];
                            text += "</td>";
                            text += "<td style='border-top:solid windowtext 1pt;border-left:solid windowtext 1pt;border-bottom:none;border-right:";
                            text += "solid windowtext 1pt; text-align: center'>";
                            text += aNewZuData.lstZU[i - 1].PointList.Row[l].Col[2];
                            text += "</td>";
                            text += "<td colspan=\"2\" style='border-top:solid windowtext 1pt;border-left:solid windowtext 1pt;border-bottom:none;border-right:";
                            text += "solid windowtext 1pt; text-align: center'>";
                            text += aNewZuData.lstZU[i - 1].PointList.Row[l].Col[3];
                            text += "</td>";
                            text += "<td colspan=\"2\" style='border-top:solid windowtext 1pt;border-left:solid windowtext 1pt;border-bottom:none;border-right:";
                            text += "solid windowtext 1pt; text-align: center'>";
                            text += aNewZuData.lstZU[i - 1].PointList.Row[l].Col[4];
                            text += " </td>";
                            text += "</tr>";

                        }
                        else
                        {
                            //строка текста
                            text += "<tr>";
                            // Full-width text row carrying Col[0] only.
                            text += "<td colspan=\"7\" style='border-top:solid windowtext 1pt;border-left:solid windowtext 1pt;border-bottom:none;border-right:";
                            text += "solid windowtext 1pt; text-align: center'>";
                            text += aNewZuData.lstZU[i - 1].PointList.Row[l].Col[0];
                            text += "</td>";
                            text += "</tr>";
                        }
                    }
                }


                //вносим 1 раздел
                HTMLDocument.ReplaceBookMark("[1]", text);


                //вносим номер листа
                HTMLDocument.ReplaceBookMark("[Лист]", aNewZuData.N_Page);
            }

            // The returned document holds all six sections plus the page number from N_Page in
            // "[Лист]" when data was given; null is returned only when the template file is
            // missing.
            return HTMLDocument;
        }
    }
}
