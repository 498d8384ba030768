/*
 * Turns a NewZuData_NMP object into the filled HTML page of a land-plot approval protocol. The
 * template page is opened first. Each numbered section is then built as a string of 7-column table
 * rows from the plots in lstZU and handed to the page to replace its placeholder. Sections are
 * written in the order 6, 5, 4, 3 with 3.1, 2, 1, and the sheet number from N_Page goes into
 * [Лист] last. One local buffer, Str, carries each section's rows, and CodeS carries the
 * bottom-border style of the current data row. Point and segment rows marked with "$" are
 * rewritten in the caller's own objects while the rows are built, so the input does not come back
 * exactly as it went in.
 */
using System;
using System.IO;

using System.Windows.Forms;
using System.Drawing;

using Novacode;
using Microsoft.VisualBasic;


namespace norviVo
{   //класс вывода документа на печать
    //DOCX8
    public partial class PrintDOCXParcel8
    {   //Новый Протокол согласования ЗУ 
        /// <summary>
        /// Builds the approval protocol page from the HTML template at aFileName and returns it
        /// with every table placeholder filled. The method returns null only when the template file
        /// does not exist. If aNewZuData is null, the opened page is returned with all placeholders
        /// left as they are. Callers must check for null before using the result.
        /// </summary>
        public HTMLFile HTML_NewZuData_NMP(string aFileName, NewZuData_NMP aNewZuData)
        {
            // The existence check comes first so that OpenHTML is never called on a missing file.
            // The user gets an error box instead, and the caller gets null.
            if (!File.Exists(aFileName))
            {
                // The message box is modal, so null reaches the caller only after the user has
                // closed it. The path is joined into the text exactly as passed in, with no check
                // on its form.
                MessageBox.Show("Файл " + aFileName + " не существует.", "Проверка",
                   MessageBoxButtons.OK, MessageBoxIcon.Error);
                return null;
            }
            else
            {
                // New() runs before OpenHTML so the page starts empty and then takes the template
                // contents.
                HTMLFile HTML_PAGE = new HTMLFile();
                HTML_PAGE.New();
                // File.Exists and this open are separate steps, so the check above does not cover
                // a file that becomes unreadable between them; what happens then is up to
                // OpenHTML. Every placeholder replacement below works on the page loaded here, so
                // this call must come before any of them.
                HTML_PAGE.OpenHTML(aFileName);

                // Without data, nothing below runs and the placeholders [1]..[6] and [Лист] stay
                // in the returned page.
                if (aNewZuData != null)
                {
                    int I;
                    int J;
                    // Str collects one section's rows and is cleared at the start of each block.
                    // Section 3.1 is the exception: it is appended to section 3's Str and both go
                    // into [3] together.
                    string Str;
                    // Every block below clears Str again before its first append, so this starting
                    // value never reaches the page on its own.
                    Str = string.Empty;
                    // CodeS holds the bottom-border style of a data row. It is "none" for every
                    // row except the last row of a list, which is closed with a solid line.
                    string CodeS;


                    //1. Перебираем новые земельные участки по одному.
                    // Все схемы типа С2
                    {
                        //6. Сведения о смежных землях
                        J = aNewZuData.lstZU.Count;
                        // If lstZU is empty, [6] is replaced with an empty string. Every other
                        // section still writes its numbered title row.
                        Str = string.Empty;

                        // Section 6 repeats its title and header once per plot rather than once
                        // for the whole section. Each plot therefore gets its own titled block of
                        // neighbour rows.
                        for (I = 1; I <= J; I++)
                        {
                            // The title row has a top border but no bottom border, so the line
                            // under it comes from the header row that follows. Here the plot's KN
                            // is set in italics inside the bold heading cell, while the other
                            // sections underline it in a separate designation row.
                            Str += @"<tr><td colspan=""7"" style='border-top:solid windowtext 1pt;border-left:solid "; 
                            Str += "windowtext 1pt;border-bottom:none;border-right:solid windowtext 1pt; "; 
                            Str += @"text-align: center;'>";
                            Str += @"<b>6. Сведения о земельных участках, смежных с образуемым земельным участком <br>";
                            // All data values are concatenated into the HTML as they are. Any
                            // markup inside KN or a column value is rendered, not shown as text.
                            Str += @"с обозначением </b><i>" + aNewZuData.lstZU[I - 1].KN + "</i>";
                            Str += "</td></tr>";

                            // The header cells span 1, 3 and 3 grid cells, matching the data rows
                            // below, so the vertical lines of header and data meet. Each header
                            // cell has a top border and no bottom border, so the numbering row
                            // below draws the next line.
                            Str += @"<tr><td style='border-top:solid windowtext 1pt;border-left:solid ";
                            Str += "windowtext 1pt;border-bottom:none;border-right:solid windowtext 1pt; ";
                            Str += @"text-align: center'>";
                            Str += @"<b>Обозначение характерной точки или части границ</b></td>";
                            Str += @"<td colspan=""3"" style='border-top:solid windowtext 1pt;border-left:solid ";
                            Str += @"windowtext 1pt;border-bottom:none;border-right:solid windowtext 1pt; text-align: center'>";
                            Str += @"<b>Кадастровые номера земельных участков, смежных с образуемым земельным участком</b></td>";
                            Str += @"<td colspan=""3"" style='border-top:solid windowtext 1pt;border-left:solid ";
                            Str += @"windowtext 1pt;border-bottom:none;border-right:solid windowtext 1pt; text-align: center'>";
                            Str += @"<b>Сведения о правообладателях смежных земельных участков</b></td></tr>";

                            // The numbering row labels the three columns 1 to 3, the same order in
                            // which Col[0], Col[1] and Col[2] are printed in each neighbour row.
                            Str += @"<tr><td style='border-top:solid windowtext 1pt;border-left:solid windowtext 1pt;border-bottom:none;border-right:solid windowtext 1pt; text-align: center'>";
                            Str += @"<b>1</b></td>";
                            Str += @"<td colspan=""3"" style='border-top:solid windowtext 1pt;border-left:solid windowtext 1pt;border-bottom:none;border-right:solid windowtext 1pt; text-align: center'>";
                            Str += @"<b>2</b></td>";
                            Str += @"<td colspan=""3"" style='border-top:solid windowtext 1pt;border-left:solid windowtext 1pt;border-bottom:none;border-right:solid windowtext 1pt; text-align: center'>";
                            Str += @"<b>3</b></td></tr>";

                            // Each SmegZuList row must have at least three columns. Col[0], Col[1]
                            // and Col[2] map to header columns 1, 2 and 3, spanning 1, 3 and 3
                            // cells of the 7-cell grid.
                            for (int K = 0; K < aNewZuData.lstZU[I - 1].SmegZuList.Row.Count; K++)
                            {
                                // => Последние table td делаются с подчеркиваниями
                                CodeS = "none";
                                // Only the last row gets a bottom border, so the closing line
                                // appears once under the plot's block. When SmegZuList is empty,
                                // no data row is written and the block ends on the header rows,
                                // whose bottom border is none.
                                if (K == aNewZuData.lstZU[I - 1].SmegZuList.Row.Count - 1) CodeS = "solid windowtext 1pt";
                                // With three neighbour rows, K takes 0, 1 and 2. CodeS is none for
                                // K = 0 and K = 1, and the solid line applies only for K = 2. The
                                // same CodeS goes into all three cells, so the closing line runs
                                // across the whole width of the row rather than under one column.
                                Str += @"<tr><td style='border-top:solid windowtext 1pt;border-left:solid windowtext 1pt;";
                                Str += @"border-bottom:" + CodeS + ";border-right:solid windowtext 1pt; ";
                                Str += @"text-align: center'>";
                                Str += aNewZuData.lstZU[I - 1].SmegZuList.Row[K].Col[0] + "</td>";
                                Str += @"<td colspan=""3"" style='border-top:solid windowtext 1pt;border-left:solid windowtext 1pt;";
                                Str += @"border-bottom:" + CodeS + ";border-right:solid windowtext 1pt; ";
                                Str += @"text-align: center'>";
                                Str += aNewZuData.lstZU[I - 1].SmegZuList.Row[K].Col[1] + "</td>";
                                Str += @"<td colspan=""3"" style='border-top:solid windowtext 1pt;border-left:solid windowtext 1pt;";
                                Str += @"border-bottom:" + CodeS + ";border-right:solid windowtext 1pt; ";
                                Str += @"text-align: center'>";
                                // Col[2] closes the row. Any columns a SmegZuList row has beyond
                                // Col[2] are not read here.
                                Str += aNewZuData.lstZU[I - 1].SmegZuList.Row[K].Col[2] + "</td></tr>";
                            }
                        }
                        // Section 6 is the only one written through ReplaceBookMarkEx with a false
                        // flag. The other sections use ReplaceBookMark.
                        HTML_PAGE.ReplaceBookMarkEx("[6]", Str, false);
                    }

                    {
                        //5. Общие сведения о частях
                        J = aNewZuData.lstZU.Count;
                        // Section 5 writes its section title once, before the per-plot loop. Each
                        // plot then gets its own designation row and header.
                        Str = string.Empty;
                        //3. Общие сведения о частях, перебираем
                        //по всем образованным участкам

                        Str += @"<tr><td colspan=""7"" style='border-top:solid windowtext 1pt;border-left:solid ";
                        // Unlike section 6, this title sits outside the per-plot loop. An empty
                        // lstZU therefore still gives [5] a one-row fragment holding only this
                        // title instead of an empty string.
                        Str += @"windowtext 1pt;border-bottom:none;border-right:solid windowtext 1pt; text-align: center;'>";
                        Str += @"<b>5. Общие сведения о частях образуемых земельных участков</b>";
                        Str += @"</td></tr>";

                        // Every table row must add up to 7 grid cells so that the sections line up
                        // in the template. In section 5 the widths are 1, 2, 1, 1 and 2.
                        for (I = 1; I <= J; I++)
                        {
                            // Each plot's block opens with a left-aligned full-width row naming
                            // the plot, with KN underlined, and the two header rows follow it for
                            // every plot. With three plots the section holds one title row, three
                            // designation rows and six header rows before any part data.
                            Str += @"<tr><td colspan=""7"" style='border-top:solid windowtext 1pt;border-left:solid ";
                            Str += @"windowtext 1pt;border-bottom:none;border-right: solid windowtext 1pt; ";
                            Str += @"text-align: left;'>";
                            Str += @"<b>Обозначение земельного участка</b>" + "  <u>" + aNewZuData.lstZU[I - 1].KN + "</u>";
                            Str += @"</td></tr>";
                            //header
                            Str += @"<tr><td style='border-top:solid windowtext 1pt;border-left:solid windowtext 1pt;";
                            // The header cells span 1, 2, 1, 1 and 2 grid cells. The data cells
                            // below use the same spans in the same order, so Col[1] and Col[4] sit
                            // under the two two-cell headings and Col[2] and Col[3] under the
                            // one-cell area headings.
                            Str += @"border-bottom:none;border-right:solid windowtext 1pt; ";
                            Str += @"text-align: center'>";
                            Str += @"<b>№п/п</b></td>";
                            Str += @"<td colspan=""2"" style='border-top:solid windowtext 1pt;border-left:solid windowtext 1pt;";
                            Str += @"border-bottom:none;border-right:solid windowtext 1pt; ";
                            Str += @"text-align: center'>";
                            Str += @"<b>Учетный номер или обозначение части</b></td>";
                            Str += @"<td style='border-top:solid windowtext 1pt;border-left:solid windowtext 1pt;";
                            Str += @"border-bottom:none;border-right:solid windowtext 1pt; ";
                            Str += @"text-align: center'>";
                            Str += @"<b>Площадь (Р),м<sup>2</sup></b></td>";
                            Str += @"<td style='border-top:solid windowtext 1pt;border-left:solid windowtext 1pt;";
                            Str += @"border-bottom:none;border-right:solid windowtext 1pt; ";
                            Str += @"text-align: center'>";
                            // The Symbol font draws the letter D as the Greek capital delta, so
                            // the header reads as ±ΔР. Changing the font or the letter changes the
                            // printed symbol.
                            Str += @"<b>±<span";
                            Str += @" style='font-size:11.0pt;";
                            Str += @"font-family:Symbol;'>D</span>Р, м<sup>2</sup></b></td>";
                            Str += @"<td colspan=""2"" style='border-top:solid windowtext 1pt;border-left:solid windowtext 1pt;";
                            Str += @"border-bottom:none;border-right:solid windowtext 1pt; ";
                            Str += @"text-align: center'>";
                            Str += @"<b>Характеристика части</b></td></tr>";
                            // The numbering row gives the five columns the labels 1 to 5, in the
                            // same order as Col[0] to Col[4] in the part rows.
                            Str += @"<tr><td style='border-top:solid windowtext 1pt;border-left:solid windowtext 1pt;";
                            Str += @"border-bottom:none;border-right:solid windowtext 1pt; ";
                            Str += @"text-align: center'>";
                            Str += @"<b>1</b></td>";
                            Str += @"<td colspan=""2"" style='border-top:solid windowtext 1pt;border-left:solid windowtext 1pt;";
                            Str += @"border-bottom:none;border-right:solid windowtext 1pt; ";
                            Str += @"text-align: center'>";
                            Str += @"<b>2</b></td>";
                            Str += @"<td style='border-top:solid windowtext 1pt;border-left:solid windowtext 1pt;";
                            Str += @"border-bottom:none;border-right:solid windowtext 1pt; ";
                            Str += @"text-align: center'>";
                            Str += @"<b>3</b></td>";
                            Str += @"<td style='border-top:solid windowtext 1pt;border-left:solid windowtext 1pt;";
                            Str += @"border-bottom:none;border-right:solid windowtext 1pt; ";
                            Str += @"text-align: center'>";
                            Str += @"<b>4</b></td>";
                            Str += @"<td colspan=""2"" style='border-top:solid windowtext 1pt;border-left:solid windowtext 1pt;";
                            Str += @"border-bottom:none;border-right:solid windowtext 1pt; ";
                            Str += @"text-align: center'>";
                            Str += @"<b>5</b></td></tr>";

                            // Each PartZuList row must have at least five columns, Col[0]..Col[4],
                            // in the order of header columns 1 to 5.
                            for (int Row = 0; Row < aNewZuData.lstZU[I - 1].PartZuList.Row.Count; Row++)
                            {
                                // => Последние table td делаются с подчеркиваниями
                                CodeS = "none";
                                // The same last-row rule as in section 6 applies: the bottom
                                // border is closed only under the plot's final part row.
                                if (Row == aNewZuData.lstZU[I - 1].PartZuList.Row.Count - 1) CodeS = "solid windowtext 1pt";
                                // With a single part, Row is 0, which is also Count - 1, so that
                                // row is both first and last and gets the solid bottom line at
                                // once. With no parts the loop body never runs, and the plot's
                                // block ends on the numbering row with no closing line.
                                Str += @"<tr><td style='border-top:solid windowtext 1pt;border-left:solid windowtext 1pt;";
                                Str += @"border-bottom:" + CodeS + ";border-right:solid windowtext 1pt; ";
                                Str += @"text-align: center'>";
                                Str += aNewZuData.lstZU[I - 1].PartZuList.Row[Row].Col[0] + "</td>";
                                Str += @"<td colspan=""2"" style='border-top:solid windowtext 1pt;border-left:solid windowtext 1pt;";
                                Str += @"border-bottom:" + CodeS + ";border-right:solid windowtext 1pt; ";
                                Str += @"text-align: center'>";
                                Str += aNewZuData.lstZU[I - 1].PartZuList.Row[Row].Col[1] + "</td>";
                                Str += @"<td style='border-top:solid windowtext 1pt;border-left:solid windowtext 1pt;";
                                Str += @"border-bottom:" + CodeS + ";border-right:solid windowtext 1pt; ";
                                Str += @"text-align: center'>";
                                Str += aNewZuData.lstZU[I - 1].PartZuList.Row[Row].Col[2] + "</td>";
                                Str += @"<td style='border-top:solid windowtext 1pt;border-left:solid windowtext 1pt;";
                                Str += @"border-bottom:" + CodeS + ";border-right:solid windowtext 1pt; ";
                                Str += @"text-align: center'>";
                                Str += aNewZuData.lstZU[I - 1].PartZuList.Row[Row].Col[3] + "</td>";
                                Str += @"<td colspan=""2"" style='border-top:solid windowtext 1pt;border-left:solid windowtext 1pt;";
                                Str += @"border-bottom:" + CodeS + ";border-right:solid windowtext 1pt; ";
                                Str += @"text-align: center'>";
                                Str += aNewZuData.lstZU[I - 1].PartZuList.Row[Row].Col[4] + "</td></tr>";
                            }
                        }
                        // The text is placed at [5] while the existing comment below notes the
                        // placeholder is kept.
                        HTML_PAGE.ReplaceBookMark("[5]", Str);
                        //Закладка не удаляется

                    }

                    {
                        //4. Общие сведения о новых участках
                        J = aNewZuData.lstZU.Count;
                        // Section 4 is a fixed list of seven characteristics per plot, numbered 1
                        // to 7 in the first column. Only row 4, the area, can take up more than
                        // one table row.
                        Str = string.Empty;

                        // The section 4 title is written before the loop. [4] therefore holds at
                        // least this one row even when lstZU is empty.
                        Str += @"<tr><td colspan=""7"" style='border-top:solid windowtext 1pt;border-left:solid ";
                        Str += @"windowtext 1pt;border-bottom:none;border-right:solid windowtext 1pt; text-align: center;'>";
                        Str += @"<b>4. Общие сведения об образуемых земельных участках</b></td></tr>";

                        //3. Общие сведения о новых земельных участках
                        for (I = 1; I <= J; I++)
                        {
                            //Обозначение
                            Str += @"<tr><td colspan=""7"" style='border-top:solid windowtext 1pt;border-left:solid ";
                            Str += @"windowtext 1pt;border-bottom:none;border-right:solid windowtext 1pt; text-align: left;'>";
                            // The plot designation comes from KN here and in sections 1, 2, 3, 5
                            // and 6. Only section 3.1 uses KNREAL instead.
                            Str += @" <b>Обозначение земельного участка</b>" + "  <u>" + aNewZuData.lstZU[I - 1].KN + "</u></td></tr>";
                            //header
                            Str += @"<tr><td style='border-top:solid windowtext 1pt;border-left:solid windowtext 1pt;";
                            // The header row, the numbering row and all seven characteristic rows
                            // of section 4 split the 7 cells as 1, 4 and 2: number, label and
                            // value. That keeps the value column straight from characteristic 1
                            // down to characteristic 7.
                            Str += @"border-bottom:none;border-right:solid windowtext 1pt; ";
                            Str += @"text-align: center'>";
                            Str += @"<b>№п/п</b></td>";
                            Str += @"<td colspan=""4"" style='border-top:solid windowtext 1pt;border-left:solid ";
                            Str += @"windowtext 1pt;border-bottom:none;border-right:solid windowtext 1pt; text-align: center'>";
                            Str += @"<b>Наименование характеристик земельного участка</b></td>";
                            Str += @"<td colspan=""2"" style='border-top:solid windowtext 1pt;border-left:solid ";
                            Str += @"windowtext 1pt;border-bottom:none;border-right:solid windowtext 1pt; text-align: center'>";
                            Str += @"<b>Значение характеристики</b></td></tr>";
                            Str += @"<tr><td style='border-top:solid windowtext 1pt;border-left:solid windowtext 1pt;";
                            Str += @"border-bottom:none;border-right:solid windowtext 1pt; text-align: center'>";
                            Str += @"<b>1</b></td>";
                            Str += @"<td colspan=""4"" style='border-top:solid windowtext 1pt;border-left:solid";
                            Str += @" windowtext 1pt;border-bottom:none;border-right:solid windowtext 1pt; text-align: center'>";
                            Str += @"<b>2</b></td>";
                            Str += @"<td colspan=""2"" style='border-top:solid windowtext 1pt;border-left:solid ";
                            Str += @"windowtext 1pt;border-bottom:none;border-right:solid windowtext 1pt; text-align: center'>";
                            Str += @"<b>3</b></td></tr>";
                            // Characteristic 1 starts here with a fixed number cell, a fixed label
                            // and the Adres value in italics. Rows 1 to 3 are written as one chain
                            // of strings, and each row closes with the opening tag of the next
                            // row.
                            Str += @"<tr><td style='border-top:solid windowtext 1pt;border-left:solid windowtext 1pt;";
                            Str += @"border-bottom:none;border-right:solid windowtext 1pt; text-align: center'>";
                            Str += @"1</td><td colspan=""4"" style='border-top:solid windowtext 1pt;border-left:solid ";
                            Str += @"windowtext 1pt;border-bottom:none;border-right:solid windowtext 1pt; text-align: left'>";
                            Str += @"Адрес земельного участка или описание его местоположения</td>";
                            Str += @"<td colspan=""2"" style='border-top:solid windowtext 1pt;border-left:solid ";
                            Str += @"windowtext 1pt;border-bottom:none;border-right:solid windowtext 1pt; text-align: center'><i>";
                            // Adres, Kat and RI go into the value column without any check. A null
                            // value makes string concatenation add nothing, so the cell stays
                            // empty.
                            Str += aNewZuData.lstZU[I - 1].Adres;
                            // This line closes characteristic 1 and opens the row of
                            // characteristic 2 in the same string, so the cell that follows
                            // belongs to that new row. Without the trailing <tr>, those cells
                            // would stand outside any row.
                            Str += @"</i></td></tr><tr>";
                            Str += @"<td style='border-top:solid windowtext 1pt;border-left:solid windowtext 1pt;";
                            Str += @"border-bottom:none;border-right:solid windowtext 1pt; text-align: center'>";
                            Str += @"2</td><td colspan=""4"" style='border-top:solid windowtext 1pt;border-left:solid ";
                            Str += @"windowtext 1pt;border-bottom:none;border-right:solid windowtext 1pt; text-align: left'>";
                            Str += @"Категория земель</td><td colspan=""2"" style='border-top:solid ";
                            Str += @"windowtext 1pt;border-left:solid windowtext 1pt;border-bottom:none;";
                            Str += @"border-right:solid windowtext 1pt; text-align: center'><i>";
                            // Kat fills the value cell of characteristic 2. The line after it
                            // closes that row and opens the row of characteristic 3 in the same
                            // way.
                            Str += aNewZuData.lstZU[I - 1].Kat;
                            Str += @"</i></td></tr><tr>";
                            Str += @"<td style='border-top:solid windowtext 1pt;border-left:solid windowtext 1pt;";
                            Str += @"border-bottom:none;border-right:solid windowtext 1pt; text-align: center'>";
                            Str += @"3</td>";
                            Str += @"<td colspan=""4"" style='border-top:solid windowtext 1pt;border-left:solid windowtext 1pt;";
                            Str += @"border-bottom:none;border-right:solid windowtext 1pt; text-align: left'>";
                            Str += @"Вид разрешенного использования</td>";
                            Str += @"<td colspan=""2"" style='border-top:solid windowtext 1pt;border-left:solid ";
                            Str += @"windowtext 1pt;border-bottom:none;border-right:solid windowtext 1pt; text-align: center'><i>";
                            Str += aNewZuData.lstZU[I - 1].RI;
                            // Row 3 is closed without opening a new row, because each area line
                            // below opens its own. The split that follows first turns every <br>
                            // in SQ into a $ and then splits on $, so "A<br>B" gives two entries
                            // and two table rows. A $ already present in SQ also splits the text.
                            // SQ must not be null, because Replace is called on it directly.
                            Str += @"</i></td></tr>";

                            //  SQ => строки

                            string[] Arr_SQ = aNewZuData.lstZU[I - 1].SQ.Replace("<br>", "$").Split('$');
                            // St_SQ is assigned here and not read anywhere in the method.
                            string St_SQ = string.Empty;
                            // An empty SQ still splits into one empty entry. Row 4 is therefore
                            // always written at least once, with an empty value cell.
                            for (int K = 0; K < Arr_SQ.Length; K++)
                            {
                                // Only the first area value carries the row number 4, the label
                                // and a top border.
                                if (K == 0)
                                {
                                    // For K = 0 the row carries the number 4, the label, and a
                                    // solid top border on all three cells. With SQ "A<br>B", this
                                    // row shows A, and the else branch then writes a second row
                                    // showing B.
                                    Str += @"<tr><td style='border-top:solid windowtext 1pt;border-left:solid ";
                                    Str += @"windowtext 1pt;border-bottom:none;border-right:solid windowtext 1pt; ";
                                    Str += @"text-align: center'>";
                                    Str += @"4</td>";
                                    Str += @"<td colspan=""4"" style='border-top:solid windowtext 1pt;border-left:solid ";
                                    Str += @"windowtext 1pt;border-bottom:none;border-right:solid windowtext 1pt; text-align: left'>";
                                    Str += @" Площадь земельного участка ± величина погрешности определения площади " +
                                                    @"(Р±<span";
                                    // The row 4 label uses the same Symbol-font span as the
                                    // section 5 header, so its D prints as the delta in the Р±ΔР
                                    // notation.
                                    Str += @" style='font-size:11.0pt;";
                                    Str += @"font-family:Symbol;'>D</span>Р), м<sup>2</sup></td>";
                                    Str += @"<td colspan=""2"" style='border-top:solid windowtext 1pt;border-left:solid ";
                                    Str += @"windowtext 1pt;border-bottom:none;border-right:solid windowtext 1pt; ";
                                    Str += @"text-align: center'><i>";
                                    Str += Arr_SQ[K];
                                    Str += @"</i></td></tr>";
                                }
                                else
                                {
                                    // Later area values get blank number and label cells with no
                                    // top border. They read as continuation lines of row 4 rather
                                    // than as new characteristics.
                                    Str += @"<tr><td style='border-top:none;border-left:solid windowtext 1pt;";
                                    Str += @"border-bottom:none;border-right:solid windowtext 1pt; ";
                                    Str += @"text-align: center'>";
                                    Str += @"</td>";
                                    // In continuation rows the label cell also spans 4 grid cells.
                                    // The value cell therefore lines up under the first area value
                                    // even though both cells to its left are blank.
                                    Str += @"<td colspan=""4"" style='border-top:none;";
                                    Str += @"border-left:solid windowtext 1pt;border-bottom:none;border-right:solid windowtext 1pt; ";
                                    Str += @"text-align: left'>";
                                    Str += @"</td>";
                                    Str += @"<td colspan=""2"" style='border-top:none;border-left:solid windowtext 1pt;";
                                    Str += @"border-bottom:none;border-right:solid windowtext 1pt; ";
                                    Str += @"text-align: center'><i>";
                                    // Every continuation value is set in italics like the first
                                    // one. Empty entries still produce a row: "A<br><br>B" splits
                                    // into A, an empty entry and B, and so writes three area rows,
                                    // the middle one with an empty value cell.
                                    Str += Arr_SQ[K];
                                    Str += @"</i></td></tr>";
                                }
                            }
                            //Размер всегда один
                            Str += @"<tr><td style='border-top:solid windowtext 1pt;border-left:solid windowtext 1pt;";
                            Str += @"border-bottom:none;border-right:solid windowtext 1pt; ";
                            Str += @"text-align: center'>";
                            Str += @"5</td>";
                            Str += @"<td colspan=""4"" style='border-top:solid windowtext 1pt;border-left:solid windowtext 1pt;";
                            Str += @"border-bottom:none;border-right:solid windowtext 1pt; ";
                            Str += @"text-align: left'>";
                            Str += @"Предельный минимальный и максимальный размер земельного участка (Pмин) и ";
                            Str += @"(Pмакс), м<sup>2</sup></td>";
                            Str += @"<td colspan=""2"" style='border-top:solid windowtext 1pt;border-left:solid ";
                            Str += @"windowtext 1pt;border-bottom:none;border-right:solid windowtext 1pt; ";
                            Str += @"text-align: center'><i>";
                            Str += aNewZuData.lstZU[I - 1].Size;
                            // Row 5 ends by opening row 6's <tr>, the same chaining used for rows
                            // 1 to 3.
                            Str += @"</i></td></tr><tr>";
                            Str += @"<td style='border-top:solid windowtext 1pt;border-left:solid windowtext 1pt;";
                            Str += @"border-bottom:none;border-right:solid windowtext 1pt; ";
                            Str += @"text-align: center'>";
                            Str += @"6</td>";
                            Str += @"<td colspan=""4"" style='border-top:solid windowtext 1pt;border-left:solid ";
                            Str += @"windowtext 1pt;border-bottom:none;border-right:solid windowtext 1pt; text-align: left'>";
                            Str += @"Кадастровый или иной номер здания, сооружения, объекта незавершенного " +
                                @"строительства, расположенного на земельном участке</td>";
                            Str += @"<td colspan=""2"" style='border-top:solid windowtext 1pt;border-left:solid ";
                            Str += @"windowtext 1pt;border-bottom:none;border-right:solid windowtext 1pt; ";
                            Str += @"text-align: center'><i>";
                            // N_ON and Other are placed in the value column as they are, the same
                            // way as the earlier characteristics.
                            Str += aNewZuData.lstZU[I - 1].N_ON;
                            // N_ON closes row 6, and the same string opens row 7, so the cells
                            // that follow belong to the "Иные сведения" row.
                            Str += @"</i></td></tr><tr>";
                            Str += @"<td style='border-top:solid windowtext 1pt;border-left:solid windowtext 1pt;";
                            Str += @"border-bottom:none;border-right:solid windowtext 1pt; ";
                            Str += @"text-align: center'>";
                            Str += @"7</td>";
                            Str += @"<td colspan=""4"" style='border-top:solid windowtext 1pt;border-left:solid windowtext 1pt;";
                            Str += @"border-bottom:none;border-right:solid windowtext 1pt; ";
                            Str += @"text-align: left'>";
                            Str += @"Иные сведения</td>";
                            Str += @"<td colspan=""2"" style='border-top:solid windowtext 1pt;border-left:solid ";
                            Str += @"windowtext 1pt;border-bottom:none;border-right:solid windowtext 1pt; ";
                            Str += @"text-align: center'><i>";
                            // Other is the plot's last value, and its row closes without opening
                            // another, so the next plot starts with its own designation row. Row 7
                            // sets no bottom border. The line under it comes from the top border
                            // of whatever row follows, which for a further plot is its designation
                            // row.
                            Str += aNewZuData.lstZU[I - 1].Other;
                            Str += @"</i></td></tr>";
                        }
                        // Section 4 is placed at [4]. The comment below notes the placeholder is
                        // kept.
                        HTML_PAGE.ReplaceBookMark("[4]", Str);
                        //Закладка не удаляется 

                    }

                    {
                        //-------------------------------------------------
                        //---- 3 _С_3                common 
                        //-------------------------------------------------
                        J = aNewZuData.lstZU.Count;
                        // This block fills [3] with two headings in sequence. Section 3 lists the
                        // boundary points of each plot's parts. Section 3.1 lists the
                        // redistribution sources. Both are sent in one replacement call at the end
                        // of the block.
                        Str = string.Empty;

                        //3. Сведения о местоположении границ частей образуемых земельных участков
                        Str += @"<tr>";
                        // The section 3 title is written once, before any plot. [3] therefore
                        // always begins with this row, and the 3.1 title follows it later even
                        // when lstZU is empty.
                        Str += @" <td colspan=""7"" style='border-top:solid windowtext 1pt;border-left:solid windowtext 1pt;";
                        Str += @"border-bottom:none;border-right:";
                        Str += @"solid windowtext 1pt; text-align: center;'>";
                        Str += @"<b>3. Сведения о местоположении границ частей образуемых земельных участков</b>";
                        Str += @"</td>";
                        Str += @"</tr>";

                        // Each plot writes its designation row even when lstCZU is empty. A plot
                        // with no parts appears as a designation line with no table under it.
                        for (I = 1; I <= J; I++)
                        {
                            // The plot row is followed directly by its parts. The plot has no
                            // table header of its own here, because the point header is repeated
                            // under each part instead.
                            Str += @"<tr>";
                            Str += @"<td colspan=""7"" style='border-top:solid windowtext 1pt;border-left:solid windowtext 1pt;";
                            Str += @"border-bottom:none;border-right:";
                            Str += @"solid windowtext 1pt; text-align: left;'>";
                            Str += @"<b>Обозначение земельного участка</b>" + "  <u>" + aNewZuData.lstZU[I - 1].KN + "</u>";
                            Str += @"</td>";
                            Str += @"</tr>";
                            //перебираем части участка

                            for (int N_CZU = 1; N_CZU <= aNewZuData.lstZU[I - 1].lstCZU.Count; N_CZU++)
                            {
                                // Each part gets its own designation row, using the part's KN from
                                // lstCZU rather than the plot's, and then its own three-row
                                // header. A plot with two parts shows its designation row followed
                                // by two such blocks, each with its own point rows.
                                Str += @"<tr>";
                                Str += @"<td colspan=""7"" style='border-top:solid windowtext 1pt;border-left:solid windowtext 1pt;";
                                Str += @"border-bottom:none;border-right:";
                                Str += @"solid windowtext 1pt; text-align: left;'>";
                                Str += @"<b>Учетный номер или обозначение части</b>" + "  <u>" +
                                                 aNewZuData.lstZU[I - 1].lstCZU[N_CZU - 1].KN + "</u>";
                                Str += @"</td>";
                                Str += @"</tr>";
                                //header
                                Str += @" <tr>";
                                // The first header cell and the error column span two rows, and
                                // the coordinates heading spans the X and Y cells below it. The
                                // "Описание закрепления точки" heading spans one row and is
                                // followed by an empty cell with no top border. Together these
                                // keep each header row at 7 grid cells.
                                Str += @" <td rowspan=""2"" style='border-top:solid windowtext 1pt;border-left:solid windowtext 1pt;";
                                Str += @"border-bottom:none;border-right:";
                                Str += @"solid windowtext 1pt; text-align: center'>";
                                Str += @"<b>Обозначение характерных точек границ</b>";
                                Str += @"</td>";
                                Str += @"<td colspan=""2"" style='border-top:solid windowtext 1pt;border-left:solid windowtext 1pt;";
                                Str += @"border-bottom:none;border-right:";
                                Str += @"solid windowtext 1pt; text-align: center'>";
                                Str += @"<b>Координаты, м</b>";
                                Str += @" </td>";
                                Str += @" <td colspan=""2"" rowspan=""2"" style='border-top:solid windowtext 1pt;border-left:solid windowtext 1pt;";
                                Str += @"border-bottom:none;border-right:";
                                Str += @"solid windowtext 1pt; text-align: center'>";
                                Str += @"<b>Средняя квадратическая погрешность положения " +
                                @"характерной точки (Mt), м</b>";
                                Str += @"</td>";
                                Str += @" <td colspan=""2"" rowspan=""1"" style='border-top:solid windowtext 1pt;border-left:solid windowtext 1pt;";
                                Str += @"border-bottom:none;border-right:";
                                Str += @"solid windowtext 1pt; text-align: center'>";
                                Str += @"<b>Описание закрепления точки</b>";
                                Str += @"</td>";
                                Str += @"</tr>";
                                // The second header row writes only X, Y and the empty two-cell
                                // filler. X and Y take 2 cells and the filler takes 2, and the
                                // first cell and the error cell, carried down by their row spans,
                                // supply the remaining 1 and 2, for a total of 7.
                                Str += @"<tr>";
                                Str += @"<td style='border-top:solid windowtext 1pt;border-left:solid windowtext 1pt;";
                                Str += @"border-bottom:none;border-right:";
                                Str += @"solid windowtext 1pt; text-align: center'>";
                                Str += @"<b>X</b>";
                                Str += @"</td>";
                                Str += @" <td style='border-top:solid windowtext 1pt;border-left:solid windowtext 1pt;";
                                Str += @"border-bottom:none;border-right:";
                                Str += @"solid windowtext 1pt; text-align: center'>";
                                Str += @"<b>Y</b>";
                                Str += @"</td>";
                                Str += @" <td colspan=""2"" style='border-top:none;border-left:solid windowtext 1pt;";
                                Str += @"border-bottom:none;border-right:";
                                Str += @"solid windowtext 1pt; text-align: center'>";
                                Str += @"<b> </b>";
                                Str += @"</td>";
                                Str += @"</tr>";
                                // The numbering row labels columns 1 to 5 in the order in which
                                // Col[0] to Col[4] are printed in each point row, with spans 1, 1,
                                // 1, 2 and 2.
                                Str += @"<tr>";
                                Str += @"<td style='border-top:solid windowtext 1pt;border-left:solid windowtext 1pt;";
                                Str += @"border-bottom:none;border-right:";
                                Str += @"solid windowtext 1pt; text-align: center'>";
                                Str += @"<b>1</b>";
                                Str += @"</td>";
                                Str += @"<td style='border-top:solid windowtext 1pt;border-left:solid windowtext 1pt;";
                                Str += @"border-bottom:none;border-right:";
                                Str += @"solid windowtext 1pt; text-align: center'>";
                                Str += @"<b>2</b>";
                                Str += @"</td>";
                                Str += @"<td style='border-top:solid windowtext 1pt;border-left:solid windowtext 1pt;";
                                Str += @"border-bottom:none;border-right:";
                                Str += @"solid windowtext 1pt; text-align: center'>";
                                Str += @"<b>3</b>";
                                Str += @"</td>";
                                Str += @"<td colspan=""2"" style='border-top:solid windowtext 1pt;border-left:solid windowtext 1pt;";
                                Str += @"border-bottom:none;border-right:";
                                Str += @"solid windowtext 1pt; text-align: center'>";
                                Str += @"<b>4</b>";
                                Str += @"</td>";
                                Str += @"<td colspan=""2"" style='border-top:solid windowtext 1pt;border-left:solid windowtext 1pt;";
                                Str += @"border-bottom:none;border-right:";
                                Str += @"solid windowtext 1pt; text-align: center'>";
                                Str += @"<b>5</b>";
                                Str += @"</td>";
                                Str += @"</tr>";

                                // GrPartList rows use columns Col[0]..Col[4]. A row that is not a
                                // separator must have all five.
                                for (int K = 0; K < aNewZuData.lstZU[I - 1].lstCZU[N_CZU - 1].GrPartList.Row.Count; K++)
                                {
                                    // A row whose Col[1] is "$" and whose Col[0] is not empty is a
                                    // separator. Its Col[0] text is printed across all 7 cells
                                    // instead of as point data. The single & evaluates both
                                    // comparisons every time. With string operands the result is
                                    // the same as with &&.
                                    if (!((aNewZuData.lstZU[I - 1].lstCZU[N_CZU - 1].GrPartList.Row[K].Col[1] == "$") &
                                          (aNewZuData.lstZU[I - 1].lstCZU[N_CZU - 1].GrPartList.Row[K].Col[0] != string.Empty)))
                                    {
                                        //прозрачная область
                                        if (aNewZuData.lstZU[I - 1].lstCZU[N_CZU - 1].GrPartList.Row[K].Col[1] == "$")
                                            aNewZuData.lstZU[I - 1].lstCZU[N_CZU - 1].GrPartList.Row[K].Col[1] = "&nbsp;";

                                        // The test above sorts rows three ways. For {"A", "$",
                                        // ...} the condition is true, so the row goes to the else
                                        // branch and prints A across the full width. For {"", "$",
                                        // ...} it is false, so Col[1] becomes &nbsp; and the row
                                        // is printed as point data with an empty first cell. A row
                                        // without "$" in Col[1] is printed as it stands.
                                        Str += @"<tr>";
                                        Str += @"<td style='border-top:solid windowtext 1pt;border-left:solid windowtext 1pt;";
                                        Str += @"border-bottom:none;border-right:";
                                        Str += @"solid windowtext 1pt; text-align: center'>";
                                        // The &nbsp; written above stays in the caller's
                                        // GrPartList row after the method returns. A second call
                                        // over the same data no longer finds "$" there, but it
                                        // prints the same &nbsp; cell, so the page comes out the
                                        // same.
                                        Str += aNewZuData.lstZU[I - 1].lstCZU[N_CZU - 1].GrPartList.Row[K].Col[0];
                                        Str += @"</td>";
                                        Str += @"<td style='border-top:solid windowtext 1pt;border-left:solid windowtext 1pt;";
                                        Str += @"border-bottom:none;border-right:";
                                        Str += @"solid windowtext 1pt; text-align: center'>";
                                        // Col[1] falls in the X column. For rows that arrived with
                                        // "$" it now holds a non-breaking space rather than a bare
                                        // $ sign.
                                        Str += aNewZuData.lstZU[I - 1].lstCZU[N_CZU - 1].GrPartList.Row[K].Col[1];
                                        Str += @"</td>";
                                        Str += @"<td style='border-top:solid windowtext 1pt;border-left:solid windowtext 1pt;";
                                        Str += @"border-bottom:none;border-right:";
                                        Str += @"solid windowtext 1pt; text-align: center'>";
                                        Str += aNewZuData.lstZU[I - 1].lstCZU[N_CZU - 1].GrPartList.Row[K].Col[2];
                                        Str += @"</td>";
                                        Str += @"<td colspan=""2"" style='border-top:solid windowtext 1pt;border-left:solid windowtext 1pt;";
                                        Str += @"border-bottom:none;border-right:";
                                        Str += @"solid windowtext 1pt; text-align: center'>";
                                        Str += aNewZuData.lstZU[I - 1].lstCZU[N_CZU - 1].GrPartList.Row[K].Col[3];
                                        Str += @"</td>";
                                        Str += @"<td colspan=""2"" style='border-top:solid windowtext 1pt;border-left:solid windowtext 1pt;";
                                        Str += @"border-bottom:none;border-right:";
                                        Str += @"solid windowtext 1pt; text-align: center'>";
                                        Str += aNewZuData.lstZU[I - 1].lstCZU[N_CZU - 1].GrPartList.Row[K].Col[4];
                                        Str += @"</td>";
                                        Str += @"</tr>";
                                    }
                                    else
                                    {
                                        // Separator rows use one cell spanning all 7 grid cells.
                                        // Only Col[0] is read, so the other columns of such a row
                                        // are ignored.
                                        Str += @"<tr>";
                                        // A null Col[0] also counts as not equal to string.Empty
                                        // in the test above. A row with "$" and a null Col[0]
                                        // therefore becomes a full-width separator with no text.
                                        Str += @"<td colspan=""7"" style='border-top:solid windowtext 1pt;border-left:solid windowtext 1pt;";
                                        Str += @"border-bottom:none;border-right:";
                                        Str += @"solid windowtext 1pt; text-align: center'>";
                                        Str += aNewZuData.lstZU[I - 1].lstCZU[N_CZU - 1].GrPartList.Row[K].Col[0];
                                        Str += @"</td>";
                                        Str += @"</tr>";
                                    }
                                }
                            }
                        }

                        //------------------------------------------------------------------
                        //3.1. Сведения об образовании земельных участков путем перераспределения
                        Str += @"<tr>";
                        // The 3.1 heading is appended to the same Str as section 3, so both
                        // headings and their tables end up in [3]. It is written even when no plot
                        // has RealList rows.
                        Str += @" <td colspan=""7"" style='border-top:solid windowtext 1pt;border-left:solid windowtext 1pt;";
                        Str += @"border-bottom:none;border-right:";
                        Str += @"solid windowtext 1pt; text-align: center;'>";
                        Str += @"<b>3.1. Сведения об образовании земельных участков путем перераспределения</b>";
                        Str += @"</td>";
                        Str += @"</tr>";

                        // J is read again from lstZU.Count. Nothing in section 3 adds or removes
                        // plots, so 3.1 lists the same plots in the same order.
                        J = aNewZuData.lstZU.Count;
                        //==По каждому участку
                        for (I = 1; I <= J; I++)
                        {
                            // Each plot in 3.1 gets a designation row and a three-row header even
                            // when its RealList is empty. A plot with no rows here still shows the
                            // head of an empty table.
                            Str += @"<tr>";
                            Str += @"<td colspan=""7"" style='border-top:solid windowtext 1pt;border-left:solid windowtext 1pt;";
                            Str += @"border-bottom:none;border-right:";
                            Str += @"solid windowtext 1pt; text-align: left;'>";
                            // Section 3.1 uses KNREAL for the plot designation, not KN as every
                            // other section does.
                            Str += @"<b>Обозначение земельного участка</b>" + "  <u>" + aNewZuData.lstZU[I - 1].KNREAL + "</u>";
                            Str += @"</td>";
                            Str += @"</tr>";
                            // The first header row splits as 1 + 3 + 3: a blank cell over the
                            // numbering column, the source heading, and the included-parts
                            // heading.
                            Str += @" <tr>";
                            // The first header cell is an empty cell spanning two rows, above the
                            // numbering column. The two three-cell groups are split below it into
                            // 2+1 and 2+1 so that each row totals 7.
                            Str += @" <td rowspan=""2"" style='border-top:solid windowtext 1pt;border-left:solid windowtext 1pt;";
                            Str += @"border-bottom:none;border-right:";
                            Str += @"solid windowtext 1pt; text-align: center'>";
                            Str += @"&nbsp;";
                            Str += @"</td>";
                            Str += @"<td colspan=""3"" style='border-top:solid windowtext 1pt;border-left:solid windowtext 1pt;";
                            Str += @"border-bottom:none;border-right:";
                            Str += @"solid windowtext 1pt; text-align: center'>";
                            Str += @"<b>Источник образования</b>";
                            Str += @" </td>";
                            Str += @" <td colspan=""3"" style='border-top:solid windowtext 1pt;border-left:solid windowtext 1pt;";
                            Str += @"border-bottom:none;border-right:";
                            Str += @"solid windowtext 1pt; text-align: center'>";
                            Str += @"<b>Сведения о частях земельных участков (территориях) включаемых в " +
                                    @"состав образуемого земельного участка</b>";
                            Str += @"</td>";
                            Str += @"</tr>";
                            // The second header row puts 2 + 1 cells under the source heading, for
                            // cadastral number and area, and 2 + 1 under the included-parts
                            // heading, for designation and area. Together with the carried first
                            // cell this row also totals 7.
                            Str += @"<tr>";
                            Str += @"<td colspan=""2"" style='border-top:solid windowtext 1pt;border-left:solid windowtext 1pt;";
                            Str += @"border-bottom:none;border-right:";
                            Str += @"solid windowtext 1pt; text-align: center'>";
                            Str += @"<b>Кадастровый номер земельного участка (учетный номер кадастрового квартала)</b>";
                            Str += @"</td>";
                            Str += @" <td style='border-top:solid windowtext 1pt;border-left:solid windowtext 1pt;";
                            Str += @"border-bottom:none;border-right:";
                            Str += @"solid windowtext 1pt; text-align: center'>";
                            // Both area headings in 3.1 write the unit as plain м2, not with the
                            // superscript used in sections 4 and 5.
                            Str += @"<b>Площадь (P), м2</b>";
                            Str += @"</td>";
                            Str += @" <td colspan=""2"" style='border-top:solid windowtext 1pt;border-left:solid windowtext 1pt;";
                            Str += @"border-bottom:none;border-right:";
                            Str += @"solid windowtext 1pt; text-align: center'>";
                            Str += @"<b>Обозначение</b>";
                            Str += @"</td>";
                            Str += @" <td style='border-top:solid windowtext 1pt;border-left:solid windowtext 1pt;";
                            Str += @"border-bottom:none;border-right:";
                            Str += @"solid windowtext 1pt; text-align: center'>";
                            Str += @"<b>Площадь (P), м2</b>";
                            Str += @"</td>";
                            Str += @"</tr>";
                            // The numbering row labels the five data columns 1 to 5 with spans 1,
                            // 2, 1, 2 and 1, the same spans that each RealList row uses.
                            Str += @"<tr>";
                            Str += @"<td style='border-top:solid windowtext 1pt;border-left:solid windowtext 1pt;";
                            Str += @"border-bottom:none;border-right:";
                            Str += @"solid windowtext 1pt; text-align: center'>";
                            Str += @"<b>1</b>";
                            Str += @"</td>";
                            Str += @"<td colspan=""2"" style='border-top:solid windowtext 1pt;border-left:solid windowtext 1pt;";
                            Str += @"border-bottom:none;border-right:";
                            Str += @"solid windowtext 1pt; text-align: center'>";
                            Str += @"<b>2</b>";
                            Str += @"</td>";
                            Str += @"<td style='border-top:solid windowtext 1pt;border-left:solid windowtext 1pt;";
                            Str += @"border-bottom:none;border-right:";
                            Str += @"solid windowtext 1pt; text-align: center'>";
                            Str += @"<b>3</b>";
                            Str += @"</td>";
                            Str += @"<td colspan=""2"" style='border-top:solid windowtext 1pt;border-left:solid windowtext 1pt;";
                            Str += @"border-bottom:none;border-right:";
                            Str += @"solid windowtext 1pt; text-align: center'>";
                            Str += @"<b>4</b>";
                            Str += @"</td>";
                            Str += @"<td style='border-top:solid windowtext 1pt;border-left:solid windowtext 1pt;";
                            Str += @"border-bottom:none;border-right:";
                            Str += @"solid windowtext 1pt; text-align: center'>";
                            Str += @"<b>5</b>";
                            Str += @"</td>";
                            Str += @"</tr>";

                            // The index runs from 1, so rows are read at Row - 1. Each RealList
                            // row must have five columns, Col[0]..Col[4], in the order of header
                            // columns 1 to 5. This table has no separator rows and no closing
                            // bottom border.
                            for (int Row = 1; Row <= aNewZuData.lstZU[I - 1].RealList.Row.Count; Row++)
                            {
                                // With three RealList rows, Row takes 1, 2 and 3 and reads Row[0],
                                // Row[1] and Row[2]. Unlike the point tables, a "$" in any column
                                // here is printed as it stands.
                                Str += @"<tr>";
                                Str += @"<td style='border-top:solid windowtext 1pt;border-left:solid windowtext 1pt;";
                                Str += @"border-bottom:none;border-right:";
                                Str += @"solid windowtext 1pt; text-align: center'>";
                                Str += aNewZuData.lstZU[I - 1].RealList.Row[Row - 1].Col[0];
                                Str += @"</td>";
                                Str += @"<td colspan=""2"" style='border-top:solid windowtext 1pt;border-left:solid windowtext 1pt;";
                                Str += @"border-bottom:none;border-right:";
                                Str += @"solid windowtext 1pt; text-align: center'>";
                                Str += aNewZuData.lstZU[I - 1].RealList.Row[Row - 1].Col[1];
                                Str += @"</td>";
                                Str += @"<td style='border-top:solid windowtext 1pt;border-left:solid windowtext 1pt;";
                                Str += @"border-bottom:none;border-right:";
                                Str += @"solid windowtext 1pt; text-align: center'>";
                                Str += aNewZuData.lstZU[I - 1].RealList.Row[Row - 1].Col[2];
                                Str += @"</td>";
                                Str += @"<td colspan=""2"" style='border-top:solid windowtext 1pt;border-left:solid windowtext 1pt;";
                                Str += @"border-bottom:none;border-right:";
                                Str += @"solid windowtext 1pt; text-align: center'>";
                                Str += aNewZuData.lstZU[I - 1].RealList.Row[Row - 1].Col[3];
                                Str += @"</td>";
                                Str += @"<td style='border-top:solid windowtext 1pt;border-left:solid windowtext 1pt;";
                                Str += @"border-bottom:none;border-right:";
                                Str += @"solid windowtext 1pt; text-align: center'>";
                                Str += aNewZuData.lstZU[I - 1].RealList.Row[Row - 1].Col[4];
                                Str += @"</td>";
                                Str += @"</tr>";
                            }

                        }
                        // Sections 3 and 3.1 together replace the single [3] placeholder.
                        HTML_PAGE.ReplaceBookMark("[3]", Str);
                    }

                    //1. сведения об образованиии земельных участков. Перебираем по всем участкам
                    {
                        //2. Сведения об образовании - _С_2
                        {
                            //2.1 Площадь изменяется
                            J = aNewZuData.lstZU.Count;
                            // Section 2 lists boundary segments. It uses a four-column layout,
                            // with widths 1, 1, 3 and 2, instead of the five-column point layout.
                            Str = string.Empty;

                            //2. чертеж ЗУ
                            Str += @"<tr>";
                            // The section 2 title is written before the loop, so with an empty
                            // lstZU, [2] receives only this row.
                            Str += @" <td colspan=""7"" style='border-top:solid windowtext 1pt;border-left:solid windowtext 1pt;";
                            Str += @"border-bottom:none;border-right:";
                            Str += @"solid windowtext 1pt; text-align: center;'>";
                            Str += @"<b>2. Сведения о частях границ образуемых земельных участков</b>";
                            Str += @"</td>";
                            Str += @"</tr>";

                            //2. Перебираем образуемые участки
                            for (I = 1; I <= J; I++)
                            {
                                //header
                                Str += @"<tr>";
                                // Section 2 writes the plot designation first and the header after
                                // it, the same per-plot order as sections 1, 4 and 5.
                                Str += @"<td colspan=""7"" style='border-top:solid windowtext 1pt;border-left:solid windowtext 1pt;";
                                Str += @"border-bottom:none;border-right:";
                                Str += @"solid windowtext 1pt; text-align: left;'>";
                                Str += @"<b>Обозначение земельного участка</b>" + "  <u>" + aNewZuData.lstZU[I - 1].KN + "</u>";
                                Str += @"</td>";
                                Str += @"</tr>";

                                // The first header row spans 2 + 3 + 2 cells, and the 3-cell
                                // length heading is carried into the second row by its row span.
                                Str += @"<tr>";
                                // The "Обозначение части границ" heading spans the "от т." and "до
                                // т." cells below it. The length heading spans two rows. The
                                // description heading spans one row and is followed by an empty
                                // cell with no top border, so the second header row also totals 7.
                                Str += @" <td colspan=""2"" style='border-top:solid windowtext 1pt;border-left:solid windowtext 1pt;";
                                Str += @"border-bottom:none;border-right:";
                                Str += @"solid windowtext 1pt; text-align: center'>";
                                Str += @"<b>Обозначение части границ</b>";
                                Str += @"</td>";
                                Str += @" <td colspan=""3"" rowspan=""2"" style='border-top:solid windowtext 1pt;border-left:solid windowtext 1pt;";
                                Str += @"border-bottom:none;border-right:";
                                Str += @"solid windowtext 1pt; text-align: center'>";
                                Str += @"<b>Горизонтальное проложение (S), м</b>";
                                Str += @"</td>";
                                Str += @" <td colspan=""2"" rowspan=""1"" style='border-top:solid windowtext 1pt;border-left:solid windowtext 1pt;";
                                Str += @"border-bottom:none;border-right:";
                                Str += @"solid windowtext 1pt; text-align: center'>";
                                Str += @"<b>Описание прохождения части границ</b>";
                                Str += @"</td>";
                                Str += @"</tr>";
                                Str += @"<tr>";
                                Str += @"<td style='border-top:solid windowtext 1pt;border-left:solid windowtext 1pt;";
                                Str += @"border-bottom:none;border-right:";
                                Str += @"solid windowtext 1pt; text-align: center'>";
                                Str += @"<b>от т.</b>";
                                Str += @"</td>";
                                Str += @"<td style='border-top:solid windowtext 1pt;border-left:solid windowtext 1pt;";
                                Str += @"border-bottom:none;border-right:";
                                Str += @"solid windowtext 1pt; text-align: center'>";
                                Str += @"<b>до т.</b>";
                                Str += @"</td>";
                                Str += @"<td colspan=""2"" style='border-top:none;border-left:solid windowtext 1pt;";
                                Str += @"border-bottom:none;border-right:";
                                Str += @"solid windowtext 1pt; text-align: center'>";
                                Str += @"<b> </b>";
                                Str += @"</td>";
                                Str += @"</tr>";

                                //Номер колонок

                                Str += @"<tr>";
                                // The numbering row labels four columns with spans 1, 1, 3 and 2,
                                // the same spans as the segment rows that print Col[0] to Col[3].
                                Str += @"<td style='border-top:solid windowtext 1pt;border-left:solid windowtext 1pt;";
                                Str += @"border-bottom:none;border-right:";
                                Str += @"solid windowtext 1pt; text-align: center'>";
                                Str += @"<b>1</b>";
                                Str += @"</td>";
                                Str += @"<td style='border-top:solid windowtext 1pt;border-left:solid windowtext 1pt;";
                                Str += @"border-bottom:none;border-right:";
                                Str += @"solid windowtext 1pt; text-align: center'>";
                                Str += @"<b>2</b>";
                                Str += @"</td>";
                                Str += @"<td colspan=""3"" style='border-top:solid windowtext 1pt;border-left:solid windowtext 1pt;";
                                Str += @"border-bottom:none;border-right:";
                                Str += @"solid windowtext 1pt; text-align: center'>";
                                Str += @"<b>3</b>";
                                Str += @"</td>";
                                Str += @"<td colspan=""2"" style='border-top:solid windowtext 1pt;border-left:solid windowtext 1pt;";
                                Str += @"border-bottom:none;border-right:";
                                Str += @"solid windowtext 1pt; text-align: center'>";
                                Str += @"<b>4</b>";
                                Str += @"</td>";
                                Str += @"</tr>";



                                // перебираем части границ
                                for (int K = 0; K < aNewZuData.lstZU[I - 1].GrList.Row.Count; K++)
                                {
                                    // Because of the single &, both comparisons always run. For
                                    // string operands the outcome matches &&.
                                    if (!((aNewZuData.lstZU[I - 1].GrList.Row[K].Col[1] == "$") &
                                          (aNewZuData.lstZU[I - 1].GrList.Row[K].Col[0] != string.Empty)))
                                    {
                                        //прозрачная область
                                        if (aNewZuData.lstZU[I - 1].GrList.Row[K].Col[1] == "$")
                                            aNewZuData.lstZU[I - 1].GrList.Row[K].Col[1] = "&nbsp;";
                                        // A segment row prints Col[0] and Col[1] as the from and
                                        // to points, Col[2] in the 3-cell length column and Col[3]
                                        // in the 2-cell description column; Col[4] is never read
                                        // from GrList. The "$" test and the &nbsp; rewrite work as
                                        // in section 3, so the "$" marker sits in the to-point
                                        // column, and the rewritten Col[1] stays in the caller's
                                        // GrList.
                                        Str += @"<tr>";
                                        Str += @"<td style='border-top:solid windowtext 1pt;border-left:solid windowtext 1pt;";
                                        Str += @"border-bottom:none;border-right:";
                                        Str += @"solid windowtext 1pt; text-align: center'>";
                                        Str += aNewZuData.lstZU[I - 1].GrList.Row[K].Col[0];
                                        Str += @"</td>";
                                        Str += @"<td style='border-top:solid windowtext 1pt;border-left:solid windowtext 1pt;";
                                        Str += @"border-bottom:none;border-right:";
                                        Str += @"solid windowtext 1pt; text-align: center'>";
                                        Str += aNewZuData.lstZU[I - 1].GrList.Row[K].Col[1];
                                        Str += @"</td>";
                                        Str += @"<td colspan=""3"" style='border-top:solid windowtext 1pt;border-left:solid windowtext 1pt;";
                                        Str += @"border-bottom:none;border-right:";
                                        Str += @"solid windowtext 1pt; text-align: center'>";
                                        Str += aNewZuData.lstZU[I - 1].GrList.Row[K].Col[2];
                                        Str += @"</td>";
                                        Str += @"<td colspan=""2"" style='border-top:solid windowtext 1pt;border-left:solid windowtext 1pt;";
                                        Str += @"border-bottom:none;border-right:";
                                        Str += @"solid windowtext 1pt; text-align: center'>";
                                        Str += aNewZuData.lstZU[I - 1].GrList.Row[K].Col[3];
                                        Str += @"</td>";
                                        Str += @"</tr>";
                                    }
                                    else
                                    {
                                        // A GrList separator prints its Col[0] across the full
                                        // 7-cell width. The segment header is not repeated after
                                        // it, so the following segment rows continue under the
                                        // header written for the plot.
                                        Str += @"<tr>";
                                        Str += @"<td colspan=""7"" style='border-top:solid windowtext 1pt;border-left:solid windowtext 1pt;";
                                        Str += @"border-bottom:none;border-right:";
                                        Str += @"solid windowtext 1pt; text-align: center'>";
                                        Str += aNewZuData.lstZU[I - 1].GrList.Row[K].Col[0];
                                        Str += @"</td>";
                                        Str += @"</tr>";
                                    }
                                }
                            }
                        }

                        // Section 2 is placed at [2]. In this file [2] is replaced after [3] and
                        // before [1].
                        HTML_PAGE.ReplaceBookMark("[2]", Str);
                    }

                    {
                        //-------------------------------------------------
                        //---- 1. 
                        //-------------------------------------------------
                        J = aNewZuData.lstZU.Count;
                        // Section 1 is the point table for the plots themselves. It has the same
                        // layout and separator rule as section 3, but reads PointList instead of
                        // each part's GrPartList.
                        Str = string.Empty;

                        //1. Сведения о характерных точках границ образуемых земельных участков
                        Str += @"<tr>";
                        // As in sections 2 to 5, the section 1 title comes once before the loop.
                        // When data is given, [1] therefore always receives at least this row.
                        Str += @" <td colspan=""7"" style='border-top:solid windowtext 1pt;border-left:solid windowtext 1pt;";
                        Str += @"border-bottom:none;border-right:";
                        Str += @"solid windowtext 1pt; text-align: center;'>";
                        Str += @"<b>1. Сведения о характерных точках границ образуемых земельных участков</b>";
                        Str += @"</td>";
                        Str += @"</tr>";

                        // One designation row and one three-row header are written per plot,
                        // followed by that plot's point rows.
                        for (I = 1; I <= J; I++)
                        {
                            //header
                            Str += @"<tr>";
                            // The plot row uses KN and is followed at once by the point header.
                            // Section 1 has no part level, so all of a plot's points follow one
                            // header, unlike section 3 where each part has its own.
                            Str += @" <td colspan=""7"" style='border-top:solid windowtext 1pt;border-left:solid windowtext 1pt;";
                            Str += @"border-bottom:none;border-right:";
                            Str += @" solid windowtext 1pt; text-align: left;'>";
                            Str += @" <b>Обозначение земельного участка</b>" + "  <u>" + aNewZuData.lstZU[I - 1].KN + "</u>";
                            Str += @" </td>";
                            Str += @"</tr>";
                            // The header layout matches the part header of section 3 cell for
                            // cell. The point designation cell and the error cell span two rows,
                            // and the coordinates heading spans the X and Y cells below it.
                            Str += @" <tr>";
                            Str += @"   <td rowspan=""2"" style='border-top:solid windowtext 1pt;border-left:solid windowtext 1pt;";
                            Str += @"border-bottom:none;border-right:";
                            Str += @" solid windowtext 1pt; text-align: center'>";
                            Str += @"  <b>Обозначение характерных точек границ</b>";
                            Str += @"</td>";
                            Str += @"<td colspan=""2"" style='border-top:solid windowtext 1pt;border-left:solid windowtext 1pt;";
                            Str += @"border-bottom:none;border-right:";
                            Str += @"solid windowtext 1pt; text-align: center'>";
                            Str += @"<b>Координаты, м</b>";
                            Str += @"</td>";
                            Str += @"<td colspan=""2"" rowspan=""2"" style='border-top:solid windowtext 1pt;border-left:solid windowtext 1pt;";
                            Str += @"border-bottom:none;border-right:";
                            Str += @"solid windowtext 1pt; text-align: center'>";
                            Str += @"<b>Средняя квадратическая погрешность положения " +
                            @"характерной точки (Mt), м</b>";
                            Str += @"</td>";
                            Str += @" <td colspan=""2"" rowspan=""1"" style='border-top:solid windowtext 1pt;border-left:solid windowtext 1pt;";
                            Str += @"border-bottom:none;border-right:";
                            Str += @"solid windowtext 1pt; text-align: center'>";
                            Str += @"<b>Описание закрепления точки</b>";
                            Str += @"</td>";
                            Str += @"</tr>";
                            Str += @"<tr>";
                            Str += @"<td style='border-top:solid windowtext 1pt;border-left:solid windowtext 1pt;";
                            Str += @"border-bottom:none;border-right:";
                            Str += @"solid windowtext 1pt; text-align: center'>";
                            Str += @"<b>X</b>";
                            Str += @"</td>";
                            Str += @"<td style='border-top:solid windowtext 1pt;border-left:solid windowtext 1pt;";
                            Str += @"border-bottom:none;border-right:";
                            Str += @"solid windowtext 1pt; text-align: center'>";
                            Str += @"<b>Y</b>";
                            Str += @"</td>";
                            Str += @"<td colspan=""2""  style='border-top:none;border-left:solid windowtext 1pt;";
                            Str += @"border-bottom:none;border-right:";
                            Str += @"solid windowtext 1pt; text-align: center'>";
                            Str += @"<b></b>";
                            Str += @"</td>";
                            Str += @"</tr>";
                            // The numbering row labels columns 1 to 5. Point rows print Col[0] to
                            // Col[4] under these labels with spans 1, 1, 1, 2 and 2.
                            Str += @"<tr>";
                            Str += @"<td style='border-top:solid windowtext 1pt;border-left:solid windowtext 1pt;";
                            Str += @"border-bottom:none;border-right:";
                            Str += @"solid windowtext 1pt; text-align: center'>";
                            Str += @"<b>1</b>";
                            Str += @"</td>";
                            Str += @"<td style='border-top:solid windowtext 1pt;border-left:solid windowtext 1pt;";
                            Str += @"border-bottom:none;border-right:";
                            Str += @"solid windowtext 1pt; text-align: center'>";
                            Str += @"<b>2</b>";
                            Str += @"</td>";
                            Str += @"<td style='border-top:solid windowtext 1pt;border-left:solid windowtext 1pt;";
                            Str += @"border-bottom:none;border-right:";
                            Str += @"solid windowtext 1pt; text-align: center'>";
                            Str += @"<b>3</b>";
                            Str += @"</td>";
                            Str += @"<td colspan=""2"" style='border-top:solid windowtext 1pt;border-left:solid windowtext 1pt;";
                            Str += @"border-bottom:none;border-right:";
                            Str += @"solid windowtext 1pt; text-align: center'>";
                            Str += @"<b>4</b>";
                            Str += @"</td>";
                            Str += @"<td colspan=""2"" style='border-top:solid windowtext 1pt;border-left:solid windowtext 1pt;";
                            Str += @"border-bottom:none;border-right:";
                            Str += @"solid windowtext 1pt; text-align: center'>";
                            Str += @"<b>5</b>";
                            Str += @" </td>";
                            Str += @"</tr>";

                            // PointList rows that are not separators must have five columns,
                            // Col[0]..Col[4]: point designation, X, Y, error and fixing
                            // description.
                            for (int K = 0; K < aNewZuData.lstZU[I - 1].PointList.Row.Count; K++)
                            {
                                // A row with "$" in Col[1] and a non-empty Col[0] becomes a
                                // full-width caption row. Every other row is printed as point
                                // data.
                                if (!((aNewZuData.lstZU[I - 1].PointList.Row[K].Col[1] == "$") &
                                      (aNewZuData.lstZU[I - 1].PointList.Row[K].Col[0] != string.Empty)))
                                {
                                    //прозрачная область
                                    if (aNewZuData.lstZU[I - 1].PointList.Row[K].Col[1] == "$")
                                        aNewZuData.lstZU[I - 1].PointList.Row[K].Col[1] = "&nbsp;";

                                    // For a PointList with rows {"A", "$"}, {"1", x, y, m, d} and
                                    // {"", "$", ...}, this section writes three rows. The first is
                                    // a full-width row showing A. The second is a point row for 1.
                                    // The third is a point row with an empty designation cell and
                                    // a non-breaking space in the X column.
                                    Str += @"<tr>";
                                    Str += @"<td style='border-top:solid windowtext 1pt;border-left:solid windowtext 1pt;";
                                    Str += @"border-bottom:none;border-right:";
                                    Str += @"solid windowtext 1pt; text-align: center'>";
                                    // As in sections 2 and 3, the &nbsp; set just above is written
                                    // back into the caller's PointList row. After the method
                                    // returns, that Col[1] no longer holds "$".
                                    Str += aNewZuData.lstZU[I - 1].PointList.Row[K].Col[0];
                                    Str += @"</td>";
                                    Str += @"<td style='border-top:solid windowtext 1pt;border-left:solid windowtext 1pt;";
                                    Str += @"border-bottom:none;border-right:";
                                    Str += @"solid windowtext 1pt; text-align: center'>";
                                    Str += aNewZuData.lstZU[I - 1].PointList.Row[K].Col[1];
                                    Str += @"</td>";
                                    Str += @"<td style='border-top:solid windowtext 1pt;border-left:solid windowtext 1pt;";
                                    Str += @"border-bottom:none;border-right:";
                                    Str += @"solid windowtext 1pt; text-align: center'>";
                                    Str += aNewZuData.lstZU[I - 1].PointList.Row[K].Col[2];
                                    Str += @"</td>";
                                    Str += @"<td colspan=""2"" style='border-top:solid windowtext 1pt;border-left:solid windowtext 1pt;";
                                    Str += @"border-bottom:none;border-right:";
                                    Str += @"solid windowtext 1pt; text-align: center'>";
                                    Str += aNewZuData.lstZU[I - 1].PointList.Row[K].Col[3];
                                    Str += @"</td>";
                                    Str += @"<td colspan=""2"" style='border-top:solid windowtext 1pt;border-left:solid windowtext 1pt;";
                                    Str += @"border-bottom:none;border-right:";
                                    Str += @"solid windowtext 1pt; text-align: center'>";
                                    // Col[4] closes the point row. Point rows set no bottom
                                    // border, so the line under a plot's last point comes from the
                                    // top border of the next plot's designation row, or from
                                    // whatever follows [1] in the template.
                                    Str += aNewZuData.lstZU[I - 1].PointList.Row[K].Col[4];
                                    Str += @" </td>";
                                    Str += @"</tr>";
                                }
                                else
                                {
                                    // Only Col[0] of a separator row reaches the page.
                                    Str += @"<tr>";
                                    Str += @"<td colspan=""7"" style='border-top:solid windowtext 1pt;border-left:solid windowtext 1pt;";
                                    Str += @"border-bottom:none;border-right:";
                                    Str += @"solid windowtext 1pt; text-align: center'>";
                                    // A PointList separator prints Col[0] alone, and the loop then
                                    // moves to the next row without repeating the header. Once
                                    // every plot is done, the whole string goes to [1].
                                    Str += aNewZuData.lstZU[I - 1].PointList.Row[K].Col[0];
                                    Str += @"</td>";
                                    Str += @"</tr>";
                                }
                            }
                        }
                        // Section 1 is placed at [1]. It is the last table section written.
                        HTML_PAGE.ReplaceBookMark("[1]", Str);

                    }

                    // Лист
                    HTML_PAGE.ReplaceBookMark("[Лист]", aNewZuData.N_Page);
                }
                // The page is returned with the placeholders that were reached now filled. This
                // includes the sheet number from N_Page, which is inserted as it is.
                return HTML_PAGE;
            }
        }

    }
}
