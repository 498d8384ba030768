/*
 * Fills an HTML template describing changed land parcels by replacing text markers with generated
 * table rows. It first checks that the template file exists and opens it through HTMLFile. It then
 * writes three sections: general characteristics per parcel at "[1]", the list of parcel parts at
 * "[2]", and the boundary points of each part at "[3]". Finally it puts the page value at
 * "[Лист]". Sections 2 and 3 are written piece by piece: each chunk is inserted with its marker
 * re-appended after it, and a final replacement with an empty string removes the leftover marker.
 * All rows are built to span seven columns through their colspans and rowspans.
 */
using System;
using System.Windows.Forms;
using System.IO;

namespace norviVo
{
    /// <summary>
    /// Печать сведений об измененных земельных участках
    /// </summary>
    public partial class PrintDOCXParcel9
    {
        /// <summary>
        /// Заполнить страницы данными
        /// </summary>
        public HTMLFile HTML_ChangeZuData_NMP(string aFileName, NewZuData_NMP aNewZuData)
        {
            // The check runs before any HTMLFile is created, so a missing template costs only a
            // message box. The method then returns null, and callers must handle that result
            // instead of an HTMLFile.
            if (!System.IO.File.Exists(aFileName))
            {
                MessageBox.Show("Файл " + aFileName + " не существует.", "Проверка", MessageBoxButtons.OK,
                        MessageBoxIcon.Error);
                return null;
            }

            // New is called before OpenHTML on the same instance. The text loaded from aFileName
            // is where the rest of the method looks for the markers "[1]", "[2]", "[3]" and
            // "[Лист]".
            HTMLFile theHTMLFile = new HTMLFile();
            theHTMLFile.New();
            theHTMLFile.OpenHTML(aFileName);

            // When aNewZuData is null, no marker is replaced and the HTMLFile is returned exactly
            // as opened.
            if (aNewZuData != null)
            {
                int i, n;
                string sData = string.Empty;
                // №п/п	Наименование характеристик земельного участка	Значение характеристики	
                //1	2	3
                //1	Кадастровые номера земельных участков, исключаемых из состава измененного земельного участка, представляющего собой единое землепользование		
                //2	Кадастровый номер входящего в состав земельного участка, представляющего собой единое землепользование (номер контура многоконтурного земельного участка), преобразование которого осуществляется		
                //3	Кадастровый или иной номер здания, сооружения, объекта незавершенного строительства, расположенного на измененном земельном участке		
                //4	Иные сведения
                n = aNewZuData.lstZU.Count;
                // Section 1 is built entirely in one string and written with a single replacement
                // of "[1]", unlike sections 2 and 3, which are flushed in pieces. With an empty
                // lstZU, only the section heading row is written.
                sData = string.Empty;
                sData += "<tr><td colspan=\"7\" style='border-top:solid windowtext 1pt;border-left:solid windowtext 1pt;border-bottom:none;border-right:solid windowtext 1pt; text-align: center;'>";
                sData += "<b>1. Общие сведения об измененных земельных участках</b></td></tr>";
                // i runs from 1 to n and every access uses lstZU[i - 1]; for n = 2 that reads
                // lstZU[0] and then lstZU[1]. Each parcel gets a caption row with its KN, a column
                // heading row (colspans 1 + 4 + 2 = 7), a column number row and four
                // characteristic rows.
                for (i = 1; i <= n; i++)
                {
                    sData += "<tr><td colspan=\"7\" style='border-top:solid windowtext 1pt;border-left:solid windowtext 1pt;border-bottom:none;border-right:solid windowtext 1pt; text-align: left;'>";
                    sData += " <b>Кадастровый номер земельного участка</b>  <u>" +  aNewZuData.lstZU[i-1].KN + "</u></td></tr>";
                    sData += "<tr><td style='border-top:solid windowtext 1pt;border-left:solid windowtext 1pt;border-bottom:none;border-right:solid windowtext 1pt; text-align: center'>";
                    sData += "<b>№п/п</b></td>";
                    sData += "<td colspan=\"4\" style='border-top:solid windowtext 1pt;border-left:solid windowtext 1pt;border-bottom:none;border-right:solid windowtext 1pt; text-align: center'>";
                    sData += "<b>Наименование характеристик земельного участка</b></td>";
                    sData += "<td colspan=\"2\" style='border-top:solid windowtext 1pt;border-left:solid windowtext 1pt;border-bottom:none;border-right:solid windowtext 1pt; text-align: center'>";
                    sData += "<b>Значение характеристики</b></td></tr>";
                    sData += "<tr><td style='border-top:solid windowtext 1pt;border-left:solid windowtext 1pt;border-bottom:none;border-right:solid windowtext 1pt; text-align: center'>";
                    sData += "<b>1</b></td>";
                    sData += "<td colspan=\"4\" style='border-top:solid windowtext 1pt;border-left:solid windowtext 1pt;border-bottom:none;border-right:solid windowtext 1pt; text-align: center'>";
                    sData += "<b>2</b></td>";
                    sData += "<td colspan=\"2\" style='border-top:solid windowtext 1pt;border-left:solid windowtext 1pt;border-bottom:none;border-right:solid windowtext 1pt; text-align: center'>";
                    sData += "<b>3</b></td></tr>";
                    sData += "<tr><td style='border-top:solid windowtext 1pt;border-left:solid windowtext 1pt;border-bottom:none;border-right:solid windowtext 1pt; text-align: center'>";
                    sData += "1</td><td colspan=\"4\" style='border-top:solid windowtext 1pt;border-left:solid windowtext 1pt;border-bottom:none;border-right:solid windowtext 1pt; text-align: left'>";
                    sData += "Кадастровые номера земельных участков, исключаемых из состава измененного земельного участка, представляющего собой единое землепользование</td>";
                    sData += "<td colspan=\"2\" style='border-top:solid windowtext 1pt;border-left:solid windowtext 1pt;border-bottom:none;border-right:solid windowtext 1pt; text-align: center'><i>";
                    // The value cells of rows 1 to 4 take Adres, KN_IN, N_ON and Other in that
                    // order. Each value is concatenated as it stands, inside an italic tag.
                    sData += aNewZuData.lstZU[i - 1].Adres;
                    sData += "</i></td></tr>";
                    sData += "<tr><td style='border-top:solid windowtext 1pt;border-left:solid windowtext 1pt;border-bottom:none;border-right:solid windowtext 1pt; text-align: center'>";
                    sData += "2</td><td colspan=\"4\" style='border-top:solid windowtext 1pt;border-left:solid windowtext 1pt;border-bottom:none;border-right:solid windowtext 1pt; text-align: left'>";
                    sData += "Кадастровый номер входящего в состав земельного участка, представляющего собой единое землепользование (номер контура многоконтурного земельного участка), преобразование которого осуществляется</td>";
                    sData += "<td colspan=\"2\" style='border-top:solid windowtext 1pt;border-left:solid windowtext 1pt;border-bottom:none;border-right:solid windowtext 1pt; text-align: center'><i>";
                    sData += aNewZuData.lstZU[i - 1].KN_IN;
                    sData += "</i></td></tr><tr>";
                    sData += "<td style='border-top:solid windowtext 1pt;border-left:solid windowtext 1pt;border-bottom:none;border-right:solid windowtext 1pt; text-align: center'>3</td>";
                    sData += "<td colspan=\"4\" style='border-top:solid windowtext 1pt;border-left:solid windowtext 1pt;border-bottom:none;border-right:solid windowtext 1pt; text-align: left'>";
                    sData += "Кадастровый или иной номер здания, сооружения, объекта незавершенного строительства, расположенного на измененном земельном участке</td>";
                    sData += "<td colspan=\"2\" style='border-top:solid windowtext 1pt;border-left:solid windowtext 1pt;border-bottom:none;border-right:solid windowtext 1pt; text-align: center'><i>";
                    sData += aNewZuData.lstZU[i - 1].N_ON;
                    sData += "</i></td></tr><tr>";
                    sData += "<td style='border-top:solid windowtext 1pt;border-left:solid windowtext 1pt;border-bottom:none;border-right:solid windowtext 1pt; text-align: center'>4</td>";
                    sData += "<td colspan=\"4\" style='border-top:solid windowtext 1pt;border-left:solid windowtext 1pt;border-bottom:none;border-right:solid windowtext 1pt; text-align: left'>";
                    sData += "Иные сведения</td>";
                    sData += "<td colspan=\"2\" style='border-top:solid windowtext 1pt;border-left:solid windowtext 1pt;border-bottom:none;border-right:solid windowtext 1pt; text-align: center'><i>";
                    sData += aNewZuData.lstZU[i - 1].Other;
                    sData += "</i></td></tr>";
                }
                // "[1]" is replaced without re-appending the marker, so section 1 can be written
                // only once into a given template.
                theHTMLFile.ReplaceBookMark("[1]", sData);

                //№п/п	Учетный номер или обозначение части	Площадь (Р),м2	±DР, м2	Характеристика части
                //1	2	3	4	5
                n = aNewZuData.lstZU.Count;
                sData = string.Empty;
                sData += "<tr><td colspan=\"7\" style='border-top:solid windowtext 1pt;border-left:solid windowtext 1pt;border-bottom:none;border-right:solid windowtext 1pt; text-align: center;'>";
                sData += "<b>2. Общие сведения о частях измененных земельных участков</b>";
                sData += "</td></tr>";
                // Passing sData + "[2]" puts the chunk where the marker was and leaves a fresh
                // "[2]" right after it, so the next call lands below this chunk. sData is cleared
                // after every such call so that no chunk is written twice.
                theHTMLFile.ReplaceBookMark("[2]", sData + "[2]");
                sData = string.Empty;
                // For each parcel, the caption and both header rows go in as one chunk; after
                // that, each part row is written as a chunk of its own.
                for (i = 1; i <= n; i++)
                {
                    sData += "<tr><td colspan=\"7\" style='border-top:solid windowtext 1pt;border-left:solid windowtext 1pt;border-bottom:none;border-right: solid windowtext 1pt; text-align: left;'>";
                    sData += "<b>Кадастровый номер земельного участка</b>  <u>" + aNewZuData.lstZU[i - 1].KN + "</u>";
                    sData += "</td></tr>";
                    sData += "<tr><td style='border-top:solid windowtext 1pt;border-left:solid windowtext 1pt;border-bottom:none;border-right:solid windowtext 1pt; text-align: center'>";
                    sData += "<b>№п/п</b></td>";
                    sData += "<td colspan=\"2\" style='border-top:solid windowtext 1pt;border-left:solid windowtext 1pt;border-bottom:none;border-right:solid windowtext 1pt; text-align: center'>";
                    sData += "<b>Учетный номер или обозначение части</b></td>";
                    sData += "<td style='border-top:solid windowtext 1pt;border-left:solid windowtext 1pt;border-bottom:none;border-right:solid windowtext 1pt; text-align: center'>";
                    sData += "<b>Площадь (Р),м<sup>2</sup></b></td>";
                    sData += "<td style='border-top:solid windowtext 1pt;border-left:solid windowtext 1pt;border-bottom:none;border-right:solid windowtext 1pt; text-align: center'>";
                    sData += "<b>±<span style='font-size:11.0pt;font-family:Symbol;'>D</span>Р, м<sup>2</sup></b></td>";
                    sData += "<td colspan=\"2\" style='border-top:solid windowtext 1pt;border-left:solid windowtext 1pt;border-bottom:none;border-right:solid windowtext 1pt; text-align: center'>";
                    sData += "<b>Характеристика части</b></td></tr>";
                    sData += "<tr><td style='border-top:solid windowtext 1pt;border-left:solid windowtext 1pt;border-bottom:none;border-right:solid windowtext 1pt; text-align: center'>";
                    sData += "<b>1</b></td>";
                    sData += "<td colspan=\"2\" style='border-top:solid windowtext 1pt;border-left:solid windowtext 1pt;border-bottom:none;border-right:solid windowtext 1pt; text-align: center'>";
                    sData += "<b>2</b></td>";
                    sData += "<td style='border-top:solid windowtext 1pt;border-left:solid windowtext 1pt;border-bottom:none;border-right:solid windowtext 1pt; text-align: center'>";
                    sData += "<b>3</b></td>";
                    sData += "<td style='border-top:solid windowtext 1pt;border-left:solid windowtext 1pt;border-bottom:none;border-right:solid windowtext 1pt; text-align: center'>";
                    sData += "<b>4</b></td>";
                    sData += "<td colspan=\"2\" style='border-top:solid windowtext 1pt;border-left:solid windowtext 1pt;border-bottom:none;border-right:solid windowtext 1pt; text-align: center'>";
                    sData += "<b>5</b></td></tr>";

                    // The header columns here use colspans 1 + 2 + 1 + 1 + 2 = 7, and the part
                    // rows below follow the same layout.
                    theHTMLFile.ReplaceBookMark("[2]", sData + "[2]");
                    sData = string.Empty;
                    // PartZuList.Row holds the part rows of one parcel. Each row needs at least
                    // five Col values, because indexes 0 to 4 are read. A parcel with no rows
                    // keeps only its caption and header rows.
                    for (int j = 0; j < aNewZuData.lstZU[i-1].PartZuList.Row.Count; j++)
                    {
                        // border_bt stays "none" for every part row in this loop, so none of these
                        // rows gets a closing bottom border.
                        string border_bt = "none";

                        sData += "<tr><td style='border-top:solid windowtext 1pt;border-left:solid windowtext 1pt;border-bottom:" + border_bt + ";border-right:solid windowtext 1pt; text-align: center'>";
                        sData += aNewZuData.lstZU[i - 1].PartZuList.Row[j].Col[0] + "</td>";
                        sData += "<td colspan=\"2\" style='border-top:solid windowtext 1pt;border-left:solid windowtext 1pt;border-bottom:" + border_bt + ";border-right:solid windowtext 1pt; text-align: center'>";
                        sData += aNewZuData.lstZU[i - 1].PartZuList.Row[j].Col[1] + "</td>";
                        sData += "<td style='border-top:solid windowtext 1pt;border-left:solid windowtext 1pt;border-bottom:" + border_bt + ";border-right:solid windowtext 1pt; text-align: center'>";
                        sData += aNewZuData.lstZU[i - 1].PartZuList.Row[j].Col[2] + "</td>";
                        sData += "<td style='border-top:solid windowtext 1pt;border-left:solid windowtext 1pt;border-bottom:" + border_bt + ";border-right:solid windowtext 1pt; text-align: center'>";
                        sData += aNewZuData.lstZU[i - 1].PartZuList.Row[j].Col[3] + "</td>";
                        sData += "<td colspan=\"2\" style='border-top:solid windowtext 1pt;border-left:solid windowtext 1pt;border-bottom:" + border_bt + ";border-right:solid windowtext 1pt; text-align: center'>";
                        sData += aNewZuData.lstZU[i - 1].PartZuList.Row[j].Col[4] + "</td></tr>";

                        // Each part row is flushed as soon as it is built, so sData never holds
                        // more than one row here.
                        theHTMLFile.ReplaceBookMark("[2]", sData + "[2]");
                        sData = string.Empty;
                        // DoEvents lets the Windows Forms message loop process pending messages
                        // between rows, which means other UI handlers can run while this method is
                        // still partway through. GC.Collect forces a full collection once per part
                        // row.
                        Application.DoEvents();
                        GC.Collect();
                    }
                }
                // Replacing the last "[2]" with an empty string ends section 2. Without this step,
                // the marker text would stay in the output.
                theHTMLFile.ReplaceBookMark("[2]", "");

                //Учетный номер или обозначение части	
                //Обозначение характерных точек границ	Координаты, м	Средняя квадратическая погрешность положения характерной точки (Mt), м	Описание закрепления точки
                //1	2	3	4	5
                n = aNewZuData.lstZU.Count;
                // Section 3 repeats the marker pattern with "[3]": first a heading, then a caption
                // chunk for each parcel, then for each part a header chunk and one chunk holding
                // all of its point rows.
                sData = string.Empty;
                sData += "<tr>";
                sData += " <td colspan=\"7\" style='border-top:solid windowtext 1pt;border-left:solid windowtext 1pt;border-bottom:none;border-right:";
                sData += "solid windowtext 1pt; text-align: center;'>";
                sData += "<b>3. Сведения о местоположении границ частей измененных земельных участков</b>";
                sData += "</td>";
                sData += "</tr>";
                theHTMLFile.ReplaceBookMark("[3]", sData + "[3]");
                sData = string.Empty;
                for (i = 1; i <= n; i++)
                {
                    sData += "<tr>";
                    sData += "<td colspan=\"7\" style='border-top:solid windowtext 1pt;border-left:solid windowtext 1pt;border-bottom:none;border-right:";
                    sData += "solid windowtext 1pt; text-align: left;'>";
                    sData += "<b>Кадастровый номер земельного участка</b>  <u>" + aNewZuData.lstZU[i - 1].KN + "</u>";
                    sData += "</td>";
                    sData += "</tr>";
                    // The parcel caption is flushed on its own before any of that parcel's parts
                    // are processed.
                    theHTMLFile.ReplaceBookMark("[3]", sData + "[3]");
                    sData = string.Empty;
                    // l is 1-based like i, and each part is read as lstCZU[l - 1]. A parcel
                    // without parts gets only its vellenixl number row.
                    for (int l = 1; l <= aNewZuData.lstZU[i-1].lstCZU.Count; l++)
                    {


                        // Each part starts with a full-width caption carrying lstCZU[l - 1].KN,
                        // followed by a two-row column header and a column number row.
                        sData += "<tr>";
                        sData += "<td colspan=\"7\" style='border-top:solid windowtext 1pt;border-left:solid windowtext 1pt;border-bottom:none;border-right:";
                        sData += "solid windowtext 1pt; text-align: left;'>";
                        sData += "<b>Учетный номер или обозначение части</b>  <u>" + aNewZuData.lstZU[i - 1].lstCZU[l - 1].KN + "</u>";
                        sData += "</td>";
                        sData += "</tr>";
                        sData += " <tr>";
                        // In the first header row, the point designation cell spans two rows,
                        // "Координаты" spans the two coordinate columns, the Mt cell spans two
                        // columns and two rows, and the description cell spans two columns but
                        // only one row, giving 1 + 2 + 2 + 2 = 7.
                        sData += " <td rowspan=\"2\" style='border-top:solid windowtext 1pt;border-left:solid windowtext 1pt;border-bottom:none;border-right:";
                        sData += "solid windowtext 1pt; text-align: center'>";
                        sData += "<b>Обозначение характерных точек границ</b>";
                        sData += "</td>";
                        sData += "<td colspan=\"2\" style='border-top:solid windowtext 1pt;border-left:solid windowtext 1pt;border-bottom:none;border-right:";
                        sData += "solid windowtext 1pt; text-align: center'>";
                        sData += "<b>Координаты, м</b>";
                        sData += " </td>";
                        sData += " <td colspan=\"2\" rowspan=\"2\" style='border-top:solid windowtext 1pt;border-left:solid windowtext 1pt;border-bottom:none;border-right:";
                        sData += "solid windowtext 1pt; text-align: center'>";
                        sData += "<b>Средняя квадратическая погрешность положения характерной точки (Mt), м</b>";
                        sData += "</td>";
                        sData += " <td colspan=\"2\" rowspan=\"1\" style='border-top:solid windowtext 1pt;border-left:solid windowtext 1pt;border-bottom:none;border-right:";
                        sData += "solid windowtext 1pt; text-align: center'>";
                        sData += "<b>Описание закрепления точки</b>";
                        sData += "</td>";
                        sData += "</tr>";
                        sData += "<tr>";
                        sData += "<td style='border-top:solid windowtext 1pt;border-left:solid windowtext 1pt;border-bottom:none;border-right:";
                        sData += "solid windowtext 1pt; text-align: center'>";
                        sData += "<b>X</b>";
                        sData += "</td>";
                        sData += " <td style='border-top:solid windowtext 1pt;border-left:solid windowtext 1pt;border-bottom:none;border-right:";
                        sData += "solid windowtext 1pt; text-align: center'>";
                        sData += "<b>Y</b>";
                        sData += "</td>";
                        // In the second header row, X and Y fill the coordinate columns, the Mt
                        // cell still occupies its two columns, and this blank two-column cell sits
                        // under the description heading. Its border-top of none makes it read as
                        // one cell with the heading above it.
                        sData += " <td colspan=\"2\" style='border-top:none;border-left:solid windowtext 1pt;border-bottom:none;border-right:";
                        sData += "solid windowtext 1pt; text-align: center'>";
                        sData += "<b> </b>";
                        sData += "</td>";
                        sData += "</tr>";
                        // The column number row uses colspans 1, 1, 1, 2 and 2, matching the point
                        // rows written below.
                        sData += "<tr>";
                        sData += "<td style='border-top:solid windowtext 1pt;border-left:solid windowtext 1pt;border-bottom:none;border-right:";
                        sData += "solid windowtext 1pt; text-align: center'>";
                        sData += "<b>1</b>";
                        sData += "</td>";
                        sData += "<td style='border-top:solid windowtext 1pt;border-left:solid windowtext 1pt;border-bottom:none;border-right:";
                        sData += "solid windowtext 1pt; text-align: center'>";
                        sData += "<b>2</b>";
                        sData += "</td>";
                        sData += "<td style='border-top:solid windowtext 1pt;border-left:solid windowtext 1pt;border-bottom:none;border-right:";
                        sData += "solid windowtext 1pt; text-align: center'>";
                        sData += "<b>3</b>";
                        sData += "</td>";
                        sData += "<td colspan=\"2\" style='border-top:solid windowtext 1pt;border-left:solid windowtext 1pt;border-bottom:none;border-right:";
                        sData += "solid windowtext 1pt; text-align: center'>";
                        sData += "<b>4</b>";
                        sData += "</td>";
                        sData += "<td colspan=\"2\" style='border-top:solid windowtext 1pt;border-left:solid windowtext 1pt;border-bottom:none;border-right:";
                        sData += "solid windowtext 1pt; text-align: center'>";
                        sData += "<b>5</b>";
                        sData += "</td>";
                        sData += "</tr>";

                        // The part caption and its headers are flushed together before the point
                        // rows are collected.
                        theHTMLFile.ReplaceBookMark("[3]", sData + "[3]");
                        sData = string.Empty;
                        // Unlike section 2, all point rows of one part accumulate in sData and are
                        // written with a single replacement after the loop. Each row of GrPartList
                        // needs at least five Col values.
                        for (int j = 0; j < aNewZuData.lstZU[i - 1].lstCZU[l-1].GrPartList.Row.Count; j++)
                        {
                            // A row whose Col[1] is "$" and whose Col[0] is non-empty is written
                            // as a single seven-column row showing only Col[0]. Every other row is
                            // written as a five-cell point row, including one with "$" and an
                            // empty Col[0]. The & operator evaluates both comparisons.
                            if (!(aNewZuData.lstZU[i - 1].lstCZU[l - 1].GrPartList.Row[j].Col[1] == "$" & aNewZuData.lstZU[i - 1].lstCZU[l - 1].GrPartList.Row[j].Col[0] != string.Empty))
                            {
                                // This writes "&nbsp;" back into Col[1], which changes aNewZuData
                                // itself, so any later reader of the same data no longer sees "$"
                                // there. The cell renders blank instead of showing "$".
                                if (aNewZuData.lstZU[i - 1].lstCZU[l - 1].GrPartList.Row[j].Col[1] == "$") aNewZuData.lstZU[i - 1].lstCZU[l - 1].GrPartList.Row[j].Col[1] = "&nbsp;";
                                string border_bt = "none";
                                // Only the last row of GrPartList gets a solid bottom border,
                                // which closes the part's table. With 4 rows, j = 3 gets it and j
                                // = 0 to 2 keep "none". If that last row takes the else branch, no
                                // row of the part gets the closing border.
                                if (j == aNewZuData.lstZU[i - 1].lstCZU[l - 1].GrPartList.Row.Count - 1) border_bt = "solid windowtext 1pt";

                                sData += "<tr>";
                                sData += "<td style='border-top:solid windowtext 1pt;border-left:solid windowtext 1pt;border-bottom:" + border_bt + ";border-right:";
                                sData += "solid windowtext 1pt; text-align: center'>";
                                sData += aNewZuData.lstZU[i - 1].lstCZU[l - 1].GrPartList.Row[j].Col[0];
                                sData += "</td>";
                                sData += "<td style='border-top:solid windowtext 1pt;border-left:solid windowtext 1pt;border-bottom:" + border_bt + ";border-right:";
                                sData += "solid windowtext 1pt; text-align: center'>";
                                sData += aNewZuData.lstZU[i - 1].lstCZU[l - 1].GrPartList.Row[j].Col[1];
                                sData += "</td>";
                                sData += "<td style='border-top:solid windowtext 1pt;border-left:solid windowtext 1pt;border-bottom:" + border_bt + ";border-right:";
                                sData += "solid windowtext 1pt; text-align: center'>";
                                sData += aNewZuData.lstZU[i - 1].lstCZU[l - 1].GrPartList.Row[j].Col[2];
                                sData += "</td>";
                                sData += "<td colspan=\"2\" style='border-top:solid windowtext 1pt;border-left:solid windowtext 1pt;border-bottom:" + border_bt + ";border-right:";
                                sData += "solid windowtext 1pt; text-align: center'>";
                                sData += aNewZuData.lstZU[i - 1].lstCZU[l - 1].GrPartList.Row[j].Col[3];
                                sData += "</td>";
                                sData += "<td colspan=\"2\" style='border-top:solid windowtext 1pt;border-left:solid windowtext 1pt;border-bottom:" + border_bt + ";border-right:";
                                sData += "solid windowtext 1pt; text-align: center'>";
                                sData += aNewZuData.lstZU[i - 1].lstCZU[l - 1].GrPartList.Row[j].Col[4];
                                sData += "</td>";
                                sData += "</tr>";
                            }
                            else
                            {
                                // The caption row keeps a bottom border of none and centres Col[0]
                                // across all seven columns; the remaining four Col values of that
                                // row are not shown.
                                sData += "<tr>";
                                sData += "<td colspan=\"7\" style='border-top:solid windowtext 1pt;border-left:solid windowtext 1pt;border-bottom:none;border-right:";
                                sData += "solid windowtext 1pt; text-align: center'>";
                                sData += aNewZuData.lstZU[i - 1].lstCZU[l - 1].GrPartList.Row[j].Col[0];
                                sData += "</td>";
                                sData += "</tr>";
                            }
                        }
                        // All point rows of the part are written at once, with "[3]" re-appended
                        // so the next part lands below them.
                        theHTMLFile.ReplaceBookMark("[3]", sData + "[3]");
                        sData = string.Empty;
                        // Here DoEvents and GC.Collect run once per part, not once per point row
                        // as in section 2.
                        Application.DoEvents();
                        GC.Collect();
                    }
                }
                // Removing the trailing "[3]" ends section 3 in the same way that "[2]" was
                // removed.
                theHTMLFile.ReplaceBookMark("[3]", "");
                // N_Page is inserted as it stands, and only after all three sections are written.
                theHTMLFile.ReplaceBookMark("[Лист]", aNewZuData.N_Page);
            }
            // The method calls no save or close on the HTMLFile; the caller receives the instance
            // with all replacements applied.
            return theHTMLFile;
        }
    }
}
