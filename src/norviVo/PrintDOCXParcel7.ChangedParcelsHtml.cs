/*
 * Opens an existing HTML template and fills it with table rows built from a NewZuData_NMP object,
 * then returns the open HTMLFile. Section 1 is built as one string and written into the "[1]"
 * bookmark in a single call. Sections 2 and 3 are written piece by piece: each piece ends with its
 * own bookmark again, so the next piece lands after it, and the bookmark is cleared with an empty
 * string at the end. All three sections walk the same lstZU list in order, and every generated row
 * spans seven table columns. The "[Лист]" bookmark receives N_Page last.
 */
using System;
using System.Windows.Forms;
using System.Data.OleDb;
using System.Data.Odbc;
using System.IO;
using Microsoft.VisualBasic;

namespace norviVo
{
    public partial class PrintDOCXParcel7
    {
        /// <summary>
        /// Замена для земельных участков на основании полученного NewZuData_NMP
        /// </summary>
        public HTMLFile HTML_ChangeZuData_NMP(string aFileName, NewZuData_NMP aNewZuData)
        {
            // A missing template is reported in a modal error box and yields null, so callers must
            // handle a null result; nothing is opened in that case.
            if (!System.IO.File.Exists(aFileName))
            {
                MessageBox.Show("Файл " + aFileName + " не существует.", "Проверка", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return null;
            }

            // New is called before OpenHTML. The same instance receives every bookmark replacement
            // below and is the return value.
            HTMLFile oHTMLFile = new HTMLFile();
            oHTMLFile.New();
            oHTMLFile.OpenHTML(aFileName);


            // With null data, no bookmark is replaced, "[Лист]" included, and the loaded template
            // is returned as it is.
            if (aNewZuData != null)
            {
                // --- раздел 1 ---
                int j, N_ZU;
                string sTemp = string.Empty;
                // Reading Count on a null lstZU throws, so lstZU must be set. With an empty list,
                // section 1 still gets its title row but no parcel blocks.
                N_ZU = aNewZuData.lstZU.Count;
                sTemp = string.Empty;
                // The title row spans all seven columns. The parcel blocks below split those seven
                // columns as 1 + 4 + 2: row number, characteristic name and value.
                sTemp += "<tr><td colspan=\"7\" style='border-top:solid windowtext 1pt;border-left:solid windowtext 1pt;border-bottom:none;border-right:solid windowtext 1pt; text-align: center;'>";
                sTemp += "<b>1. Общие сведения об измененных земельных участках</b></td></tr>";

                // j runs from 1 to N_ZU and every access uses j - 1, so for three parcels the
                // indexes read are 0, 1 and 2.
                for (j = 1; j <= N_ZU; j++)
                {
                    sTemp += "<tr><td colspan=\"7\" style='border-top:solid windowtext 1pt;border-left:solid windowtext 1pt;border-bottom:none;border-right:solid windowtext 1pt; text-align: left;'>";
                    // KN heads each parcel block, underlined. It is concatenated as is, without
                    // HTML encoding, so any markup in the value is rendered as markup.
                    sTemp += " <b>Кадастровый номер земельного участка</b>  <u>" + aNewZuData.lstZU[j - 1].KN + "</u></td></tr>";

                    // A column header row, followed by a row numbering the three columns 1, 2 and
                    // 3.
                    sTemp += "<tr><td style='border-top:solid windowtext 1pt;border-left:solid windowtext 1pt;border-bottom:none;border-right:solid windowtext 1pt; text-align: center'>";
                    sTemp += "<b>№п/п</b></td>";
                    sTemp += "<td colspan=\"4\" style='border-top:solid windowtext 1pt;border-left:solid windowtext 1pt;border-bottom:none;border-right:solid windowtext 1pt; text-align: center'>";
                    sTemp += "<b>Наименование характеристик земельного участка</b></td>";
                    sTemp += "<td colspan=\"2\" style='border-top:solid windowtext 1pt;border-left:solid windowtext 1pt;border-bottom:none;border-right:solid windowtext 1pt; text-align: center'>";
                    sTemp += "<b>Значение характеристики</b></td></tr>";

                    sTemp += "<tr><td style='border-top:solid windowtext 1pt;border-left:solid windowtext 1pt;border-bottom:none;border-right:solid windowtext 1pt; text-align: center'>";
                    sTemp += "<b>1</b></td>";
                    sTemp += "<td colspan=\"4\" style='border-top:solid windowtext 1pt;border-left:solid windowtext 1pt;border-bottom:none;border-right:solid windowtext 1pt; text-align: center'>";
                    sTemp += "<b>2</b></td>";
                    sTemp += "<td colspan=\"2\" style='border-top:solid windowtext 1pt;border-left:solid windowtext 1pt;border-bottom:none;border-right:solid windowtext 1pt; text-align: center'>";
                    sTemp += "<b>3</b></td></tr>";


                    // Four fixed characteristic rows follow, numbered 1 to 4. Each takes its
                    // italic value from a field of the current parcel, in the order Adres, KN_IN,
                    // N_ON, Other.
                    sTemp += "<tr><td style='border-top:solid windowtext 1pt;border-left:solid windowtext 1pt;border-bottom:none;border-right:solid windowtext 1pt; text-align: center'>";
                    sTemp += "1</td><td colspan=\"4\" style='border-top:solid windowtext 1pt;border-left:solid windowtext 1pt;border-bottom:none;border-right:solid windowtext 1pt; text-align: left'>";
                    sTemp += "Кадастровые номера земельных участков, исключаемых из состава измененного земельного участка, представляющего собой единое землепользование</td>";
                    sTemp += "<td colspan=\"2\" style='border-top:solid windowtext 1pt;border-left:solid windowtext 1pt;border-bottom:none;border-right:solid windowtext 1pt; text-align: center'><i>";
                    sTemp += aNewZuData.lstZU[j - 1].Adres;
                    sTemp += "</i></td></tr><tr>";
                    sTemp += "<td style='border-top:solid windowtext 1pt;border-left:solid windowtext 1pt;border-bottom:none;border-right:solid windowtext 1pt; text-align: center'>";
                    sTemp += "2</td><td colspan=\"4\" style='border-top:solid windowtext 1pt;border-left:solid windowtext 1pt;border-bottom:none;border-right:solid windowtext 1pt; text-align: left'>";
                    sTemp += "Кадастровый номер входящего в состав земельного участка, представляющего собой единое землепользование (номер контура многоконтурного земельного участка), преобразование которого осуществляется</td>";
                    sTemp += "<td colspan=\"2\" style='border-top:solid windowtext 1pt;border-left:solid windowtext 1pt;border-bottom:none;border-right:solid windowtext 1pt; text-align: center'><i>";
                    sTemp += aNewZuData.lstZU[j - 1].KN_IN;
                    sTemp += "</i></td></tr><tr>";
                    sTemp += "<td style='border-top:solid windowtext 1pt;border-left:solid windowtext 1pt;border-bottom:none;border-right:solid windowtext 1pt; text-align: center'>3</td>";
                    sTemp += "<td colspan=\"4\" style='border-top:solid windowtext 1pt;border-left:solid windowtext 1pt;border-bottom:none;border-right:solid windowtext 1pt; text-align: left'>";
                    sTemp += "Кадастровый или иной номер здания, сооружения, объекта незавершенного строительства, расположенного на измененном земельном участке</td>";
                    sTemp += "<td colspan=\"2\" style='border-top:solid windowtext 1pt;border-left:solid windowtext 1pt;border-bottom:none;border-right:solid windowtext 1pt; text-align: center'><i>";
                    sTemp += aNewZuData.lstZU[j - 1].N_ON;
                    sTemp += "</i></td></tr><tr>";
                    sTemp += "<td style='border-top:solid windowtext 1pt;border-left:solid windowtext 1pt;border-bottom:none;border-right:solid windowtext 1pt; text-align: center'>4</td>";
                    sTemp += "<td colspan=\"4\" style='border-top:solid windowtext 1pt;border-left:solid windowtext 1pt;border-bottom:none;border-right:solid windowtext 1pt; text-align: left'>";
                    sTemp += "Иные сведения</td>";
                    sTemp += "<td colspan=\"2\" style='border-top:solid windowtext 1pt;border-left:solid windowtext 1pt;border-bottom:none;border-right:solid windowtext 1pt; text-align: center'><i>";
                    sTemp += aNewZuData.lstZU[j - 1].Other;
                    sTemp += "</i></td></tr>";
                }

                // Section 1 is inserted in one call with no trailing marker, so "[1]" is consumed
                // here and nothing more is added to it later.
                oHTMLFile.ReplaceBookMark("[1]", sTemp);

                // --- раздел 2 ---
                N_ZU = aNewZuData.lstZU.Count;
                // Section 2 is flushed in pieces: the title row here, then each parcel's header
                // rows, then each part row on its own. sTemp is reset after every flush.
                sTemp = string.Empty;
                sTemp += "<tr><td colspan=\"7\" style='border-top:solid windowtext 1pt;border-left:solid windowtext 1pt;border-bottom:none;border-right:solid windowtext 1pt; text-align: center;'>";
                sTemp += "<b>2. Общие сведения о частях измененных земельных участков</b>";
                sTemp += "</td></tr>";
                // Appending "[2]" to the replacement puts the marker back after the inserted text.
                // The next call then writes below it, so rows keep the order in which they are
                // generated.
                oHTMLFile.ReplaceBookMark("[2]", sTemp + "[2]");
                sTemp = string.Empty;

                for (j = 1; j <= N_ZU; j++)
                {
                    sTemp += "<tr><td colspan=\"7\" style='border-top:solid windowtext 1pt;border-left:solid windowtext 1pt;border-bottom:none;border-right: solid windowtext 1pt; text-align: left;'>";
                    sTemp += "<b>Кадастровый номер земельного участка</b>  <u>" + aNewZuData.lstZU[j - 1].KN + "</u>";
                    sTemp += "</td></tr>";

                    // This header row splits the seven columns as 1 + 2 + 1 + 1 + 2: number, part
                    // designation, area P, tolerance ±ΔP and part characteristic. The letter D is
                    // set in the Symbol font, where it shows as Δ.
                    sTemp += "<tr><td style='border-top:solid windowtext 1pt;border-left:solid windowtext 1pt;border-bottom:none;border-right:solid windowtext 1pt; text-align: center'>";
                    sTemp += "<b>№п/п</b></td>";
                    sTemp += "<td colspan=\"2\" style='border-top:solid windowtext 1pt;border-left:solid windowtext 1pt;border-bottom:none;border-right:solid windowtext 1pt; text-align: center'>";
                    sTemp += "<b>Учетный номер или обозначение части</b></td>";
                    sTemp += "<td style='border-top:solid windowtext 1pt;border-left:solid windowtext 1pt;border-bottom:none;border-right:solid windowtext 1pt; text-align: center'>";
                    sTemp += "<b>Площадь (Р),м<sup>2</sup></b></td>";
                    sTemp += "<td style='border-top:solid windowtext 1pt;border-left:solid windowtext 1pt;border-bottom:none;border-right:solid windowtext 1pt; text-align: center'>";
                    sTemp += "<b>±<span style='font-size:11.0pt;font-family:Symbol;'>D</span>Р, м<sup>2</sup></b></td>";
                    sTemp += "<td colspan=\"2\" style='border-top:solid windowtext 1pt;border-left:solid windowtext 1pt;border-bottom:none;border-right:solid windowtext 1pt; text-align: center'>";
                    sTemp += "<b>Характеристика части</b></td></tr>";

                    sTemp += "<tr><td style='border-top:solid windowtext 1pt;border-left:solid windowtext 1pt;border-bottom:none;border-right:solid windowtext 1pt; text-align: center'>";
                    sTemp += "<b>1</b></td>";
                    sTemp += "<td colspan=\"2\" style='border-top:solid windowtext 1pt;border-left:solid windowtext 1pt;border-bottom:none;border-right:solid windowtext 1pt; text-align: center'>";
                    sTemp += "<b>2</b></td>";
                    sTemp += "<td style='border-top:solid windowtext 1pt;border-left:solid windowtext 1pt;border-bottom:none;border-right:solid windowtext 1pt; text-align: center'>";
                    sTemp += "<b>3</b></td>";
                    sTemp += "<td style='border-top:solid windowtext 1pt;border-left:solid windowtext 1pt;border-bottom:none;border-right:solid windowtext 1pt; text-align: center'>";
                    sTemp += "<b>4</b></td>";
                    sTemp += "<td colspan=\"2\" style='border-top:solid windowtext 1pt;border-left:solid windowtext 1pt;border-bottom:none;border-right:solid windowtext 1pt; text-align: center'>";
                    sTemp += "<b>5</b></td></tr>";


                    // The parcel's header and column-number rows are flushed before its part rows,
                    // so they sit above them in the template.
                    oHTMLFile.ReplaceBookMark("[2]", sTemp + "[2]");
                    sTemp = string.Empty;
                    // Each entry of PartZuList.Row becomes one table row. Each entry needs Col[0]
                    // to Col[4], which fill the five columns in order. A parcel with no entries
                    // gets only its header rows.
                    for (int jj = 0; jj < aNewZuData.lstZU[j - 1].PartZuList.Row.Count; jj++)
                    {
                        // s2 is the bottom-border style and stays "none" for every part row in
                        // this section. Section 3, by contrast, closes its last row with a solid
                        // line.
                        string s2 = "none";

                        sTemp += "<tr><td style='border-top:solid windowtext 1pt;border-left:solid windowtext 1pt;border-bottom:" + s2 + ";border-right:solid windowtext 1pt; text-align: center'>";
                        sTemp += aNewZuData.lstZU[j - 1].PartZuList.Row[jj].Col[0] + "</td>";
                        sTemp += "<td colspan=\"2\" style='border-top:solid windowtext 1pt;border-left:solid windowtext 1pt;border-bottom:" + s2 + ";border-right:solid windowtext 1pt; text-align: center'>";
                        sTemp += aNewZuData.lstZU[j - 1].PartZuList.Row[jj].Col[1] + "</td>";
                        sTemp += "<td style='border-top:solid windowtext 1pt;border-left:solid windowtext 1pt;border-bottom:" + s2 + ";border-right:solid windowtext 1pt; text-align: center'>";
                        sTemp += aNewZuData.lstZU[j - 1].PartZuList.Row[jj].Col[2] + "</td>";
                        sTemp += "<td style='border-top:solid windowtext 1pt;border-left:solid windowtext 1pt;border-bottom:" + s2 + ";border-right:solid windowtext 1pt; text-align: center'>";
                        sTemp += aNewZuData.lstZU[j - 1].PartZuList.Row[jj].Col[3] + "</td>";
                        sTemp += "<td colspan=\"2\" style='border-top:solid windowtext 1pt;border-left:solid windowtext 1pt;border-bottom:" + s2 + ";border-right:solid windowtext 1pt; text-align: center'>";
                        sTemp += aNewZuData.lstZU[j - 1].PartZuList.Row[jj].Col[4] + "</td></tr>";

                        // Each part row is written into the template as soon as it is built, so a
                        // parcel with 200 parts makes 200 replacement calls.
                        oHTMLFile.ReplaceBookMark("[2]", sTemp + "[2]");
                        sTemp = string.Empty;

                        // DoEvents lets the window handle pending messages during a long loop.
                        // This also means user input can be processed while this method is only
                        // partly done.
                        System.Windows.Forms.Application.DoEvents();
                        // Forces a garbage collection after every part row, so its cost is paid
                        // once per row.
                        GC.Collect();
                    }


                }




                // Replacing with an empty string removes the trailing marker left by the last
                // flush.
                oHTMLFile.ReplaceBookMark("[2]", "");


                // --- раздел 3 ---
                N_ZU = aNewZuData.lstZU.Count;
                // Section 3 uses the same insert-and-restore pattern on "[3]". It writes the
                // title, then for each parcel its number, then for each part a header block and
                // its point rows.
                sTemp = string.Empty;
                sTemp += "<tr>";
                sTemp += " <td colspan=\"7\" style='border-top:solid windowtext 1pt;border-left:solid windowtext 1pt;border-bottom:none;border-right:";
                sTemp += "solid windowtext 1pt; text-align: center;'>";
                sTemp += "<b>3. Сведения о местоположении границ частей измененных земельных участков</b>";
                sTemp += "</td>";
                sTemp += "</tr>";
                oHTMLFile.ReplaceBookMark("[3]", sTemp + "[3]");
                sTemp = string.Empty;

                for (j = 1; j <= N_ZU; j++)
                {
                    sTemp += "<tr>";
                    sTemp += "<td colspan=\"7\" style='border-top:solid windowtext 1pt;border-left:solid windowtext 1pt;border-bottom:none;border-right:";
                    sTemp += "solid windowtext 1pt; text-align: left;'>";
                    sTemp += "<b>Кадастровый номер земельного участка</b>  <u>" + aNewZuData.lstZU[j - 1].KN + "</u>";
                    sTemp += "</td>";
                    sTemp += "</tr>";
                    // The parcel heading row is flushed alone, so each part's table follows
                    // directly beneath it.
                    oHTMLFile.ReplaceBookMark("[3]", sTemp + "[3]");
                    sTemp = string.Empty;

                    // jc is 1-based like j. lstCZU holds the parts of the current parcel, each
                    // with its own KN and a GrPartList of point rows.
                    for (int jc = 1; jc <= aNewZuData.lstZU[j - 1].lstCZU.Count; jc++)
                    {

                        // A part heading row across seven columns, followed by a three-row header
                        // for the point table.
                        sTemp += "<tr>";
                        sTemp += "<td colspan=\"7\" style='border-top:solid windowtext 1pt;border-left:solid windowtext 1pt;border-bottom:none;border-right:";
                        sTemp += "solid windowtext 1pt; text-align: left;'>";
                        sTemp += "<b>Учетный номер или обозначение части</b>  <u>" + aNewZuData.lstZU[j - 1].lstCZU[jc - 1].KN + "</u>";
                        sTemp += "</td>";
                        sTemp += "</tr>";
                        sTemp += " <tr>";
                        // In the first header row, point designation spans two rows and
                        // coordinates spans the X and Y cells. The error column spans two columns
                        // and two rows. The fixing description spans two columns but only one row,
                        // giving 1 + 2 + 2 + 2 = 7.
                        sTemp += " <td rowspan=\"2\" style='border-top:solid windowtext 1pt;border-left:solid windowtext 1pt;border-bottom:none;border-right:";
                        sTemp += "solid windowtext 1pt; text-align: center'>";
                        sTemp += "<b>Обозначение характерных точек границ</b>";
                        sTemp += "</td>";
                        sTemp += "<td colspan=\"2\" style='border-top:solid windowtext 1pt;border-left:solid windowtext 1pt;border-bottom:none;border-right:";
                        sTemp += "solid windowtext 1pt; text-align: center'>";
                        sTemp += "<b>Координаты, м</b>";
                        sTemp += " </td>";
                        sTemp += " <td colspan=\"2\" rowspan=\"2\" style='border-top:solid windowtext 1pt;border-left:solid windowtext 1pt;border-bottom:none;border-right:";
                        sTemp += "solid windowtext 1pt; text-align: center'>";
                        sTemp += "<b>Средняя квадратическая погрешность положения характерной точки (Mt), м</b>";
                        sTemp += "</td>";
                        sTemp += " <td colspan=\"2\" rowspan=\"1\" style='border-top:solid windowtext 1pt;border-left:solid windowtext 1pt;border-bottom:none;border-right:";
                        sTemp += "solid windowtext 1pt; text-align: center'>";
                        sTemp += "<b>Описание закрепления точки</b>";
                        sTemp += "</td>";
                        sTemp += "</tr>";

                        // The second header row holds only X and Y, plus a filler under the
                        // description. Cells with rowspan 2 above take the remaining places.
                        sTemp += "<tr>";
                        sTemp += "<td style='border-top:solid windowtext 1pt;border-left:solid windowtext 1pt;border-bottom:none;border-right:";
                        sTemp += "solid windowtext 1pt; text-align: center'>";
                        sTemp += "<b>X</b>";
                        sTemp += "</td>";
                        sTemp += " <td style='border-top:solid windowtext 1pt;border-left:solid windowtext 1pt;border-bottom:none;border-right:";
                        sTemp += "solid windowtext 1pt; text-align: center'>";
                        sTemp += "<b>Y</b>";
                        sTemp += "</td>";
                        // This blank two-column cell fills the second row under the one-row
                        // description header. Its top border is none, so the two cells read as
                        // one.
                        sTemp += " <td colspan=\"2\" style='border-top:none;border-left:solid windowtext 1pt;border-bottom:none;border-right:";
                        sTemp += "solid windowtext 1pt; text-align: center'>";
                        sTemp += "<b> </b>";
                        sTemp += "</td>";
                        sTemp += "</tr>";

                        // Column numbers 1 to 5 are laid out as 1 + 1 + 1 + 2 + 2, matching the
                        // data rows below.
                        sTemp += "<tr>";
                        sTemp += "<td style='border-top:solid windowtext 1pt;border-left:solid windowtext 1pt;border-bottom:none;border-right:";
                        sTemp += "solid windowtext 1pt; text-align: center'>";
                        sTemp += "<b>1</b>";
                        sTemp += "</td>";
                        sTemp += "<td style='border-top:solid windowtext 1pt;border-left:solid windowtext 1pt;border-bottom:none;border-right:";
                        sTemp += "solid windowtext 1pt; text-align: center'>";
                        sTemp += "<b>2</b>";
                        sTemp += "</td>";
                        sTemp += "<td style='border-top:solid windowtext 1pt;border-left:solid windowtext 1pt;border-bottom:none;border-right:";
                        sTemp += "solid windowtext 1pt; text-align: center'>";
                        sTemp += "<b>3</b>";
                        sTemp += "</td>";
                        sTemp += "<td colspan=\"2\" style='border-top:solid windowtext 1pt;border-left:solid windowtext 1pt;border-bottom:none;border-right:";
                        sTemp += "solid windowtext 1pt; text-align: center'>";
                        sTemp += "<b>4</b>";
                        sTemp += "</td>";
                        sTemp += "<td colspan=\"2\" style='border-top:solid windowtext 1pt;border-left:solid windowtext 1pt;border-bottom:none;border-right:";
                        sTemp += "solid windowtext 1pt; text-align: center'>";
                        sTemp += "<b>5</b>";
                        sTemp += "</td>";
                        sTemp += "</tr>";


                        // The part's header block is flushed before its point rows are built.
                        oHTMLFile.ReplaceBookMark("[3]", sTemp + "[3]");
                        sTemp = string.Empty;

                        // Each row's Col[0] to Col[4] fill point designation, X, Y, error Mt and
                        // fixing description.
                        for (int jjj = 0; jjj < aNewZuData.lstZU[j - 1].lstCZU[jc - 1].GrPartList.Row.Count; jjj++)
                        {
                            // A row counts as a contour break only when Col[1] is "$" and Col[0]
                            // is not empty. The non-short-circuit & evaluates both sides; both are
                            // plain reads, so the result matches &&.
                            if (!(aNewZuData.lstZU[j - 1].lstCZU[jc - 1].GrPartList.Row[jjj].Col[1] == "$" &
                               aNewZuData.lstZU[j - 1].lstCZU[jc - 1].GrPartList.Row[jjj].Col[0] != string.Empty))
                            {
                                // A "$" in Col[1] with an empty Col[0] is not a break; the "$" is
                                // overwritten with "&nbsp;" so the cell renders blank. This
                                // changes the caller's data: a second run over the same object no
                                // longer sees "$" in these rows.
                                if (aNewZuData.lstZU[j - 1].lstCZU[jc - 1].GrPartList.Row[jjj].Col[1] == "$")
                                    aNewZuData.lstZU[j - 1].lstCZU[jc - 1].GrPartList.Row[jjj].Col[1] = "&nbsp;";

                                // The bottom border is solid only on the last row of GrPartList.
                                // With 5 rows, index 4 gets "solid windowtext 1pt" and indexes 0
                                // to 3 get "none". If that last row is a break row, it goes to the
                                // else branch, which always uses none.
                                string s2 = "none";
                                if (jjj == aNewZuData.lstZU[j - 1].lstCZU[jc - 1].GrPartList.Row.Count - 1) s2 = "solid windowtext 1pt";

                                // An ordinary point row has five cells, the last two spanning two
                                // columns each, to fit the seven-column layout.
                                sTemp += "<tr>";
                                sTemp += "<td style='border-top:solid windowtext 1pt;border-left:solid windowtext 1pt;border-bottom:" + s2 + ";border-right:";
                                sTemp += "solid windowtext 1pt; text-align: center'>";
                                sTemp += aNewZuData.lstZU[j - 1].lstCZU[jc - 1].GrPartList.Row[jjj].Col[0];
                                sTemp += "</td>";
                                sTemp += "<td style='border-top:solid windowtext 1pt;border-left:solid windowtext 1pt;border-bottom:" + s2 + ";border-right:";
                                sTemp += "solid windowtext 1pt; text-align: center'>";
                                
                                // Col[1] is written as is, so a value already replaced above
                                // renders as a non-breaking space.
                                sTemp += aNewZuData.lstZU[j - 1].lstCZU[jc - 1].GrPartList.Row[jjj].Col[1];
                                sTemp += "</td>";

                                sTemp += "<td style='border-top:solid windowtext 1pt;border-left:solid windowtext 1pt;border-bottom:" + s2 + ";border-right:";
                                sTemp += "solid windowtext 1pt; text-align: center'>";
                                sTemp += aNewZuData.lstZU[j - 1].lstCZU[jc - 1].GrPartList.Row[jjj].Col[2];
                                sTemp += "</td>";
                                sTemp += "<td colspan=\"2\" style='border-top:solid windowtext 1pt;border-left:solid windowtext 1pt;border-bottom:" + s2 + ";border-right:";
                                sTemp += "solid windowtext 1pt; text-align: center'>";
                                sTemp += aNewZuData.lstZU[j - 1].lstCZU[jc - 1].GrPartList.Row[jjj].Col[3];
                                sTemp += "</td>";
                                sTemp += "<td colspan=\"2\" style='border-top:solid windowtext 1pt;border-left:solid windowtext 1pt;border-bottom:" + s2 + ";border-right:";
                                sTemp += "solid windowtext 1pt; text-align: center'>";
                                sTemp += aNewZuData.lstZU[j - 1].lstCZU[jc - 1].GrPartList.Row[jjj].Col[4];
                                sTemp += "</td>";
                                sTemp += "</tr>";
                            }
                            else
                            {
                                //обрабокта замены Х на $ - конец контура 
                                sTemp += "<tr>";
                                // A break row is one cell across all seven columns showing Col[0].
                                // Its text separates contours inside the part's point list.
                                sTemp += "<td colspan=\"7\" style='border-top:solid windowtext 1pt;border-left:solid windowtext 1pt;border-bottom:none;border-right:";
                                sTemp += "solid windowtext 1pt; text-align: center'>";
                                sTemp += aNewZuData.lstZU[j - 1].lstCZU[jc - 1].GrPartList.Row[jjj].Col[0];
                                sTemp += "</td>";
                                sTemp += "</tr>";
                            }
                        }
                        // All point rows of one part are flushed in a single call, unlike section
                        // 2, which flushes each row separately.
                        oHTMLFile.ReplaceBookMark("[3]", sTemp + "[3]");
                        sTemp = string.Empty;

                        // Message pumping and garbage collection run once per part here, rather
                        // than once per row.
                        System.Windows.Forms.Application.DoEvents();
                        GC.Collect();
                        
                    }
                }


                // Removes the last "[3]" marker; after this, no more rows can be appended to
                // section 3.
                oHTMLFile.ReplaceBookMark("[3]", "");
                // N_Page is written into "[Лист]" only on this non-null path. With null data the
                // marker stays in the document.
                oHTMLFile.ReplaceBookMark("[Лист]", aNewZuData.N_Page);
            }

            // Returns the filled document without saving it. The null-data path returns the same
            // object with its bookmarks unchanged.
            return oHTMLFile;

        }


    }
}
