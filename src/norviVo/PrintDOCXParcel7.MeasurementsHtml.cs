/*
 * Fills an HTML template with the rows of a calculation object for form 7 and returns it as an
 * HTMLFile. If the template path does not exist, it shows an error box and returns null. Otherwise
 * it calls New, then OpenHTML on the template, and builds five strings of table rows from the five
 * row lists, handing them to ReplaceBookMark under the markers [1] to [5], and finally the page
 * value under [Лист]. Any row text that exactly matches one of five fixed formula strings becomes
 * an image tag. The matching bitmap is copied from the DOT folder beside the executable into
 * docdir. If aCalcData is null, the opened template is returned with no marker filled.
 */
using System;
using System.Windows.Forms;
using alvaVel;
using kiCommonType;
using garveRo;

namespace norviVo
{
    /// <summary>
    /// печать рассчета по форме 7
    /// </summary>
    public partial class PrintDOCXParcel7
    {
        /// <summary>
        /// Помещает данные в HTMLFile
        /// </summary>
        public HTMLFile HTML_CalcData(string aFileName, CalcData_NMP aCalcData, string docdir)
        {
            // The template must already exist on disk. A missing file is reported to the user with
            // a message box rather than an exception, so callers have to expect a null result.
            if (!System.IO.File.Exists(aFileName))
            {
                MessageBox.Show("Файл " + aFileName + " не существует.",
                                    "Проверка", MessageBoxButtons.OK,
                                         MessageBoxIcon.Error);
                return null;
            }
            else
            {
                // New is called before OpenHTML, and the order is kept. All later ReplaceBookMark
                // calls act on the template loaded here.
                HTMLFile m = new HTMLFile();
                m.New();

                m.OpenHTML(aFileName);
                // With null calculation data the method still returns m, but none of the markers
                // [1] to [5] or [Лист] is passed a value.
                if (aCalcData != null)
                {
                    String str = String.Empty;
                    str = String.Empty;
                    // Each method-list row has three cells. The last has colspan 5, so a row spans
                    // 1+1+5 = 7 columns, the same total as every other table built below.
                    for (int i = 0; i < aCalcData.MetodList.Row.Count; i++) {
                        // The bottom border is "none" for every row of this table. The line
                        // between rows comes only from each row's own top border.
                        String brdStyle = "none";
                        str += "<tr><td style='border-top:solid windowtext 1pt;border-left:solid windowtext 1pt;border-bottom:" + brdStyle + ";border-right:solid windowtext 1pt; text-align: center'>";
                        // The first two columns, and Col[2] here, are inserted as they are. Only
                        // the text columns of the later tables go through
                        // StringDecoding.ToUnicode.
                        str += aCalcData.MetodList.Row[i].Col[0];
                        str += "</td><td style='border-top:solid windowtext 1pt;border-left:solid windowtext 1pt;border-bottom:" + brdStyle + ";border-right:solid windowtext 1pt; text-align: center'>";
                        str += aCalcData.MetodList.Row[i].Col[1];
                        str += "</td><td colspan=\"5\" style='border-top:solid windowtext 1pt;border-left:solid windowtext 1pt;border-bottom:" + brdStyle + ";border-right:solid windowtext 1pt; text-align: left'>";
                        str += aCalcData.MetodList.Row[i].Col[2];
                        str += "</td> </tr>";
                    }

                    // An empty MetodList gives an empty string, so the marker [1] is passed "" and
                    // no rows are produced.
                    m.ReplaceBookMark("[1]", str);

                    str = String.Empty;
                    for (int i = 0; i < aCalcData.TochList.Row.Count; i++) {
                        String brdStyle = "none";
                        str += "<tr><td style='border-top:solid windowtext 1pt;border-left:solid windowtext 1pt;border-bottom:" + brdStyle + ";border-right:solid windowtext 1pt; text-align: center'>";
                        str += aCalcData.TochList.Row[i].Col[0];
                        str += "</td><td style='border-top:solid windowtext 1pt;border-left:solid windowtext 1pt;border-bottom:" + brdStyle + ";border-right:solid windowtext 1pt; text-align: center'>";
                        str += aCalcData.TochList.Row[i].Col[1];
                        str += "</td><td colspan=\"5\" style='border-top:solid windowtext 1pt;border-left:solid windowtext 1pt;border-bottom:" + brdStyle + ";border-right:solid windowtext 1pt; text-align: left'>";
                        // This text column is matched against five fixed formula strings before
                        // anything else is done with it.
                        String s = aCalcData.TochList.Row[i].Col[2];

                        // The executable's own location is used to find the DOT folder next to it.
                        // This is recomputed on every row.
                        System.IO.FileInfo dir = new System.IO.FileInfo(Application.ExecutablePath);

                        // The comparison is exact and ordinal. Any difference in spacing or digits
                        // sends the text to the final else branch instead of an image.
                        if (s == "Mt =√m0^2+m1^2=√1.4^2+4.8^2")
                        {
                            String fileFrom = dir.Directory.ToString() + "\\DOT\\Формула5.bmp";
                            // Overwrite is true, so the same formula in several rows, or a second
                            // run into the same docdir, replaces the earlier copy rather than
                            // failing. File.Copy still throws if the source bitmap is missing from
                            // DOT.
                            System.IO.File.Copy(fileFrom, docdir + "\\Формула5.bmp", true);

                            // The src is a bare file name. The image resolves only relative to the
                            // HTML document's own location, which is why the bitmap is placed in
                            // docdir.
                            str += "<img src=\"Формула5.bmp\">";
                        }
                        else if (s == "Mt =√m0^2+m1^2=√0.88^2+2.34^2")
                        {
                            String fileFrom = dir.Directory.ToString() + "\\DOT\\Формула4.bmp";
                            System.IO.File.Copy(fileFrom, docdir + "\\Формула4.bmp", true);

                            str += "<img src=\"Формула4.bmp\">";
                        }
                        else if (s == "Mt =√m0^2+m1^2=√0.14^2+0.48^2")
                        {
                            String fileFrom = dir.Directory.ToString() + "\\DOT\\Формула3.bmp";
                            System.IO.File.Copy(fileFrom, docdir + "\\Формула3.bmp", true);

                            str += "<img src=\"Формула3.bmp\">";
                        }
                        else  if (s == "Mt =√m0^2+m1^2=√0.12^2+0.16^2")
                        {
                            String fileFrom = dir.Directory.ToString() + "\\DOT\\Формула2.bmp";
                            System.IO.File.Copy(fileFrom, docdir + "\\Формула2.bmp", true);

                            str += "<img src=\"Формула2.bmp\">";
                        }
                        else if (s == "Mt =√m0^2+m1^2=√0.06^2+0.08^2")
                        {
                            String fileFrom = dir.Directory.ToString() + "\\DOT\\Формула1.bmp";
                            System.IO.File.Copy(fileFrom, docdir + "\\Формула1.bmp", true);

                            str += "<img src=\"Формула1.bmp\">";
                        }
                        else
                        {
                            // Text that is not one of the five formulas is passed through
                            // StringDecoding.ToUnicode before it goes into the cell.
                            str += garveRo.StringDecoding.ToUnicode(s);
                        }

                        str += "</td> </tr>";
                    }

                    // The second table's rows, including any image tags, are passed under [2].
                    m.ReplaceBookMark("[2]", str);

                    str = String.Empty;
                    // Part-point rows have four cells. The last has colspan 4, giving 1+1+1+4 = 7
                    // columns.
                    for (int i = 0; i < aCalcData.TochPartList.Row.Count; i++) {
                        String brdStyle = "none";
                        str += "<tr><td style='border-top:solid windowtext 1pt;border-left:solid windowtext 1pt;border-bottom:" + brdStyle + ";border-right:solid windowtext 1pt; text-align: center'>";
                        str += aCalcData.TochPartList.Row[i].Col[0];
                        str += "</td><td style='border-top:solid windowtext 1pt;border-left:solid windowtext 1pt;border-bottom:" + brdStyle + ";border-right:solid windowtext 1pt; text-align: center'>";
                        str += aCalcData.TochPartList.Row[i].Col[1];
                        str += "</td><td style='border-top:solid windowtext 1pt;border-left:solid windowtext 1pt;border-bottom:" + brdStyle + ";border-right:solid windowtext 1pt; text-align: center'>";
                        str += aCalcData.TochPartList.Row[i].Col[2];
                        str += "</td><td colspan=\"4\" style='border-top:solid windowtext 1pt;border-left:solid windowtext 1pt;border-bottom:" + brdStyle + ";border-right:solid windowtext 1pt; text-align: left'>";
                        // The text sits in Col[3] here, not Col[2] as in the table above.
                        String s = aCalcData.TochPartList.Row[i].Col[3];

                        System.IO.FileInfo dir = new System.IO.FileInfo(Application.ExecutablePath);

                        // The same five formula strings and the same five bitmaps are used as in
                        // the loop for [2]. Adding or changing a formula means editing both loops
                        // in the same way.
                        if (s == "Mt =√m0^2+m1^2=√1.4^2+4.8^2")
                        {
                            String fileFrom = dir.Directory.ToString() + "\\DOT\\Формула5.bmp";
                            System.IO.File.Copy(fileFrom, docdir + "\\Формула5.bmp", true);

                            str += "<img src=\"Формула5.bmp\">";
                        }
                        else if (s == "Mt =√m0^2+m1^2=√0.88^2+2.34^2")
                        {
                            String fileFrom = dir.Directory.ToString() + "\\DOT\\Формула4.bmp";
                            System.IO.File.Copy(fileFrom, docdir + "\\Формула4.bmp", true);

                            str += "<img src=\"Формула4.bmp\">";
                        }
                        else if (s == "Mt =√m0^2+m1^2=√0.14^2+0.48^2")
                        {
                            String fileFrom = dir.Directory.ToString() + "\\DOT\\Формула3.bmp";
                            System.IO.File.Copy(fileFrom, docdir + "\\Формула3.bmp", true);

                            str += "<img src=\"Формула3.bmp\">";
                        }
                        else if (s == "Mt =√m0^2+m1^2=√0.12^2+0.16^2")
                        {
                            String fileFrom = dir.Directory.ToString() + "\\DOT\\Формула2.bmp";
                            System.IO.File.Copy(fileFrom, docdir + "\\Формула2.bmp", true);

                            str += "<img src=\"Формула2.bmp\">";
                        }
                        else if (s == "Mt =√m0^2+m1^2=√0.06^2+0.08^2")
                        {
                            String fileFrom = dir.Directory.ToString() + "\\DOT\\Формула1.bmp";
                            System.IO.File.Copy(fileFrom, docdir + "\\Формула1.bmp", true);

                            str += "<img src=\"Формула1.bmp\">";
                        }
                        else
                        {
                            str += garveRo.StringDecoding.ToUnicode(s);
                        }

                        str += "</td> </tr>";
                    }

                    // Rows for the third table go to marker [3].
                    m.ReplaceBookMark("[3]", str);

                    str = String.Empty;
                    // This table has no formula check. Col[3] always goes through ToUnicode, so a
                    // formula string here is written as text, never as an image.
                    for (int i = 0; i < aCalcData.TochSQList.Row.Count; i++)
                    {
                        String brdStyle = "none";
                        str += "<tr><td style='border-top:solid windowtext 1pt;border-left:solid windowtext 1pt;border-bottom:" + brdStyle + ";border-right:solid windowtext 1pt; text-align: center'>";
                        str += aCalcData.TochSQList.Row[i].Col[0];
                        str += "</td><td style='border-top:solid windowtext 1pt;border-left:solid windowtext 1pt;border-bottom:" + brdStyle + ";border-right:solid windowtext 1pt; text-align: center'>";
                        str += aCalcData.TochSQList.Row[i].Col[1];
                        str += "</td><td style='border-top:solid windowtext 1pt;border-left:solid windowtext 1pt;border-bottom:" + brdStyle + ";border-right:solid windowtext 1pt; text-align: center'>";
                        str += aCalcData.TochSQList.Row[i].Col[2];
                        // The cell has colspan 4, so this table is also 1+1+1+4 = 7 columns wide.
                        str += "</td><td colspan=\"4\" style='border-top:solid windowtext 1pt;border-left:solid windowtext 1pt;border-bottom:" + brdStyle + ";border-right:solid windowtext 1pt; text-align: left'>";
                        str += garveRo.StringDecoding.ToUnicode(aCalcData.TochSQList.Row[i].Col[3]);
                        str += "</td> </tr>";
                    }
                    
                    // Rows for the fourth table go to marker [4].
                    m.ReplaceBookMark("[4]", str);

                    str = String.Empty;
                    for (int i = 0; i < aCalcData.TochSQPartList.Row.Count; i++)
                    {
                        String brdStyle = "none";
                        // Only the final row of this last table gets a solid bottom border. For
                        // example, with 3 rows only i = 2 gets the border. An empty list adds no
                        // row and no closing border.
                        if (i == aCalcData.TochSQPartList.Row.Count - 1) brdStyle = "solid windowtext 1pt";
                                                
                        str += "<tr><td style='border-top:solid windowtext 1pt;border-left:solid windowtext 1pt;border-bottom:" + brdStyle + ";border-right:solid windowtext 1pt; text-align: center'>";
                        str += aCalcData.TochSQPartList.Row[i].Col[0];
                        str += "</td><td style='border-top:solid windowtext 1pt;border-left:solid windowtext 1pt;border-bottom:" + brdStyle + ";border-right:solid windowtext 1pt; text-align: center'>";
                        str += aCalcData.TochSQPartList.Row[i].Col[1];
                        str += "</td><td style='border-top:solid windowtext 1pt;border-left:solid windowtext 1pt;border-bottom:" + brdStyle + ";border-right:solid windowtext 1pt; text-align: center'>";
                        str += aCalcData.TochSQPartList.Row[i].Col[2];
                        str += "</td><td style='border-top:solid windowtext 1pt;border-left:solid windowtext 1pt;border-bottom:" + brdStyle + ";border-right:solid windowtext 1pt; text-align: center'>";
                        str += aCalcData.TochSQPartList.Row[i].Col[3];
                        // The four single cells plus colspan 3 keep this table at 7 columns. The
                        // text column is Col[4] here.
                        str += "</td><td colspan=\"3\" style='border-top:solid windowtext 1pt;border-left:solid windowtext 1pt;border-bottom:" + brdStyle + ";border-right:solid windowtext 1pt; text-align: left'>";
                        str += garveRo.StringDecoding.ToUnicode(aCalcData.TochSQPartList.Row[i].Col[4]);
                        str += "</td> </tr>";
                    }

                    // Rows for the fifth table go to marker [5].
                    m.ReplaceBookMark("[5]", str);
                    
                    // N_Page is passed directly as the value for the [Лист] marker. It is not
                    // converted with ToUnicode.
                    m.ReplaceBookMark("[Лист]", aCalcData.N_Page);
                }
                // The HTMLFile is returned without being written out. Apart from the copied
                // bitmaps, nothing is saved into docdir by this method.
                return m;
            }
        }
    }
}
