/*
 * Fills an HTML template with the rows of a calculation record and returns the loaded HTMLFile.
 * HTML_CalcData checks that the template exists, opens it, then builds five blocks of table-row
 * markup from the MetodList, TochList, TochPartList, TochSQList and TochSQPartList row
 * collections. Each block is handed to ReplaceBookMark under the keys "[1]" to "[5]", and N_Page
 * goes under "[Лист]". Some description cells that match fixed formula texts are not written as
 * text: a bitmap is copied from the DOT folder next to the executable into docdir and referenced
 * with an img tag.
 */
using Novacode;
using alvaVel;
using garveRo;
using System.IO;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using System.Windows.Forms;

namespace norviVo
{
    public partial class PrintDOCXParcel8
    {
        /// <summary>
        /// Returns null when aFileName is missing, and the opened template without any replacements
        /// when aCalcData is null. Otherwise each row collection is turned into a run of &lt;tr&gt;
        /// elements. An empty collection gives an empty string for its placeholder.
        /// </summary>
        public HTMLFile HTML_CalcData(string aFileName, CalcData_NMP aCalcData, string docdir)
        {
            // The existence check comes first so that a missing template shows a modal error box
            // and the method returns null. Callers must handle a null result.
            if (!File.Exists(aFileName))
            {
                _ = MessageBox.Show("Файл " + aFileName + " не существует.", "Проверка", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return null;
            }
            else
            {
                HTMLFile hTMLFile  = new HTMLFile();
                HTMLFile result;
                // New and then OpenHTML are called on the same instance before any ReplaceBookMark
                // call. Every substitution below works on the content loaded here.
                hTMLFile.New();
                hTMLFile.OpenHTML(aFileName);
                // With no calculation data, none of the placeholders are touched, and the template
                // is returned as it was opened.
                if (aCalcData != null)
                {
                    // One string builder is reused for all five tables. It is reset to empty after
                    // each ReplaceBookMark so rows from one table never leak into the next
                    // placeholder.
                    string asDimension = string.Empty;
                    asDimension = string.Empty;
                    for (int i = 0; i < aCalcData.MetodList.Row.Count; i++)
                    {
                        // The bottom border is "none" for every row of this table. Adjacent rows
                        // still look ruled because each cell draws its own top border.
                        string asDimension2 = "none";
                        asDimension = asDimension + "<tr><td style='border-top:solid windowtext 1pt;border-left:solid windowtext 1pt;border-bottom:" + asDimension2 + ";border-right:solid windowtext 1pt; text-align: center'>";
                        asDimension += aCalcData.MetodList.Row[i].Col[0];
                        asDimension = asDimension + "</td><td style='border-top:solid windowtext 1pt;border-left:solid windowtext 1pt;border-bottom:" + asDimension2 + ";border-right:solid windowtext 1pt; text-align: center'>";
                        asDimension += aCalcData.MetodList.Row[i].Col[1];
                        // Two single cells plus a colspan of 5 give 7 columns. Tables [2], [3] and
                        // [5] also add up to 7 (2+5, 3+4, 4+3), so all blocks line up in one grid.
                        // Changing a colspan here without changing the cell count breaks that
                        // alignment.
                        asDimension = asDimension + "</td><td colspan=\"5\" style='border-top:solid windowtext 1pt;border-left:solid windowtext 1pt;border-bottom:" + asDimension2 + ";border-right:solid windowtext 1pt; text-align: left'>";
                        asDimension += aCalcData.MetodList.Row[i].Col[2];
                        asDimension += "</td> </tr>";
                    }
                    // In the method list, all three columns are inserted raw, so markup characters
                    // in the data end up in the HTML unchanged.
                    hTMLFile.ReplaceBookMark("[1]", asDimension);
                    asDimension = string.Empty;
                    for (int j = 0; j < aCalcData.TochList.Row.Count; j++)
                    {
                        string asDimension3 = "none";
                        asDimension = asDimension + "<tr><td style='border-top:solid windowtext 1pt;border-left:solid windowtext 1pt;border-bottom:" + asDimension3 + ";border-right:solid windowtext 1pt; text-align: center'>";
                        asDimension += aCalcData.TochList.Row[j].Col[0];
                        asDimension = asDimension + "</td><td style='border-top:solid windowtext 1pt;border-left:solid windowtext 1pt;border-bottom:" + asDimension3 + ";border-right:solid windowtext 1pt; text-align: center'>";
                        asDimension += aCalcData.TochList.Row[j].Col[1];
                        asDimension = asDimension + "</td><td colspan=\"5\" style='border-top:solid windowtext 1pt;border-left:solid windowtext 1pt;border-bottom:" + asDimension3 + ";border-right:solid windowtext 1pt; text-align: left'>";
                        // The third column is compared against fixed formula texts before anything
                        // is written. The comparison uses ==, so it is an exact, case-sensitive
                        // match, and a single differing character falls through to the text
                        // branch.
                        string s = aCalcData.TochList.Row[j].Col[2];
                        // The DOT folder is found from the directory of the running executable. If
                        // Directory were null, the ?. operator would give an empty prefix and the
                        // path would start with a backslash.
                        FileInfo fileInfo = new FileInfo(Application.ExecutablePath);
                        if (s == "Mt =√m0^2+m1^2=√1.4^2+4.8^2")
                        {
                            string sourceFileName = fileInfo.Directory?.ToString() + "\\DOT\\Формула5.bmp";
                            // The copy overwrites any image of the same name already in docdir.
                            // Copying the same image for several rows is harmless, but File.Copy
                            // throws if the source bitmap is missing or docdir does not exist.
                            File.Copy(sourceFileName, docdir + "\\Формула5.bmp", overwrite: true);
                            // The src is a bare file name, so it is relative. It points at the
                            // copy just placed in docdir only when the HTML is read from that same
                            // folder.
                            asDimension += "<img src=\"Формула5.bmp\">";
                        }
                        else if (s == "Mt =√m0^2+m1^2=√0.88^2+2.34^2")
                        {
                            string sourceFileName2 = fileInfo.Directory?.ToString() + "\\DOT\\Формула4.bmp";
                            File.Copy(sourceFileName2, docdir + "\\Формула4.bmp", overwrite: true);
                            asDimension += "<img src=\"Формула4.bmp\">";
                        }
                        else if (s == "Mt =√m0^2+m1^2=√0.14^2+0.48^2")
                        {
                            string sourceFileName3 = fileInfo.Directory?.ToString() + "\\DOT\\Формула3.bmp";
                            File.Copy(sourceFileName3, docdir + "\\Формула3.bmp", overwrite: true);
                            asDimension += "<img src=\"Формула3.bmp\">";
                        }
                        else if (s == "Mt =√m0^2+m1^2=√0.12^2+0.16^2")
                        {
                            string sourceFileName4 = fileInfo.Directory?.ToString() + "\\DOT\\Формула2.bmp";
                            File.Copy(sourceFileName4, docdir + "\\Формула2.bmp", overwrite: true);
                            asDimension += "<img src=\"Формула2.bmp\">";
                        }
                        else if (s == "Mt =√m0^2+m1^2=√0.06^2+0.08^2")
                        {
                            string sourceFileName5 = fileInfo.Directory?.ToString() + "\\DOT\\Формула1.bmp";
                            File.Copy(sourceFileName5, docdir + "\\Формула1.bmp", overwrite: true);
                            asDimension += "<img src=\"Формула1.bmp\">";
                        }
                        else
                        {
                            // Only non-formula descriptions pass through StringDecoding.ToUnicode.
                            // The first two columns are concatenated without it.
                            asDimension += StringDecoding.ToUnicode(aCalcData.TochList.Row[j].Col[2]);
                        }
                        asDimension += "</td> </tr>";
                    }
                    // Rows for the point list go into "[2]" after the whole loop finishes, so all
                    // image copies for this table have already happened.
                    hTMLFile.ReplaceBookMark("[2]", asDimension);
                    asDimension = string.Empty;
                    // This table has one more leading cell than table [2], so the description
                    // moves to column index 3.
                    for (int k = 0; k < aCalcData.TochPartList.Row.Count; k++)
                    {
                        string asDimension4 = "none";
                        asDimension = asDimension + "<tr><td style='border-top:solid windowtext 1pt;border-left:solid windowtext 1pt;border-bottom:" + asDimension4 + ";border-right:solid windowtext 1pt; text-align: center'>";
                        asDimension += aCalcData.TochPartList.Row[k].Col[0];
                        asDimension = asDimension + "</td><td style='border-top:solid windowtext 1pt;border-left:solid windowtext 1pt;border-bottom:" + asDimension4 + ";border-right:solid windowtext 1pt; text-align: center'>";
                        asDimension += aCalcData.TochPartList.Row[k].Col[1];
                        asDimension = asDimension + "</td><td style='border-top:solid windowtext 1pt;border-left:solid windowtext 1pt;border-bottom:" + asDimension4 + ";border-right:solid windowtext 1pt; text-align: center'>";
                        asDimension += aCalcData.TochPartList.Row[k].Col[2];
                        // Three cells plus a colspan of 4 keep the total at 7 columns.
                        asDimension = asDimension + "</td><td colspan=\"4\" style='border-top:solid windowtext 1pt;border-left:solid windowtext 1pt;border-bottom:" + asDimension4 + ";border-right:solid windowtext 1pt; text-align: left'>";
                        // The formula check repeats here on Col[3], with the same five exact
                        // strings and the same target image names as the table above.
                        string s2 = aCalcData.TochPartList.Row[k].Col[3];
                        FileInfo fileInfo2 = new FileInfo(Application.ExecutablePath);
                        if (s2 == "Mt =√m0^2+m1^2=√1.4^2+4.8^2")
                        {
                            string sourceFileName6 = fileInfo2.Directory?.ToString() + "\\DOT\\Формула5.bmp";
                            File.Copy(sourceFileName6, docdir + "\\Формула5.bmp", overwrite: true);
                            asDimension += "<img src=\"Формула5.bmp\">";
                        }
                        else if (s2 == "Mt =√m0^2+m1^2=√0.88^2+2.34^2")
                        {
                            string sourceFileName7 = fileInfo2.Directory?.ToString() + "\\DOT\\Формула4.bmp";
                            File.Copy(sourceFileName7, docdir + "\\Формула4.bmp", overwrite: true);
                            asDimension += "<img src=\"Формула4.bmp\">";
                        }
                        else if (s2 == "Mt =√m0^2+m1^2=√0.14^2+0.48^2")
                        {
                            string sourceFileName8 = fileInfo2.Directory?.ToString() + "\\DOT\\Формула3.bmp";
                            File.Copy(sourceFileName8, docdir + "\\Формула3.bmp", overwrite: true);
                            asDimension += "<img src=\"Формула3.bmp\">";
                        }
                        else if (s2 == "Mt =√m0^2+m1^2=√0.12^2+0.16^2")
                        {
                            string sourceFileName9 = fileInfo2.Directory?.ToString() + "\\DOT\\Формула2.bmp";
                            File.Copy(sourceFileName9, docdir + "\\Формула2.bmp", overwrite: true);
                            asDimension += "<img src=\"Формула2.bmp\">";
                        }
                        else if (s2 == "Mt =√m0^2+m1^2=√0.06^2+0.08^2")
                        {
                            string sourceFileName10 = fileInfo2.Directory?.ToString() + "\\DOT\\Формула1.bmp";
                            File.Copy(sourceFileName10, docdir + "\\Формула1.bmp", overwrite: true);
                            asDimension += "<img src=\"Формула1.bmp\">";
                        }
                        else
                        {
                            asDimension += StringDecoding.ToUnicode(aCalcData.TochPartList.Row[k].Col[3]);
                        }
                        asDimension += "</td> </tr>";
                    }
                    // The point-part rows replace "[3]" and the builder is cleared again.
                    hTMLFile.ReplaceBookMark("[3]", asDimension);
                    asDimension = string.Empty;
                    // This table has no formula check. Col[3] always goes through ToUnicode, even
                    // if it holds one of the formula texts matched above.
                    for (int l = 0; l < aCalcData.TochSQList.Row.Count; l++)
                    {
                        string asDimension5 = "none";
                        asDimension = asDimension + "<tr><td style='border-top:solid windowtext 1pt;border-left:solid windowtext 1pt;border-bottom:" + asDimension5 + ";border-right:solid windowtext 1pt; text-align: center'>";
                        asDimension += aCalcData.TochSQList.Row[l].Col[0];
                        asDimension = asDimension + "</td><td style='border-top:solid windowtext 1pt;border-left:solid windowtext 1pt;border-bottom:" + asDimension5 + ";border-right:solid windowtext 1pt; text-align: center'>";
                        asDimension += aCalcData.TochSQList.Row[l].Col[1];
                        asDimension = asDimension + "</td><td style='border-top:solid windowtext 1pt;border-left:solid windowtext 1pt;border-bottom:" + asDimension5 + ";border-right:solid windowtext 1pt; text-align: center'>";
                        asDimension += aCalcData.TochSQList.Row[l].Col[2];
                        // As in table [3]: three centered cells plus colspan 4, giving 7 columns.
                        asDimension = asDimension + "</td><td colspan=\"4\" style='border-top:solid windowtext 1pt;border-left:solid windowtext 1pt;border-bottom:" + asDimension5 + ";border-right:solid windowtext 1pt; text-align: left'>";
                        asDimension += StringDecoding.ToUnicode(aCalcData.TochSQList.Row[l].Col[3]);
                        asDimension += "</td> </tr>";
                    }
                    // Rows for "[4]" are substituted before the last table is built.
                    hTMLFile.ReplaceBookMark("[4]", asDimension);
                    asDimension = string.Empty;
                    // Four centered cells plus colspan 3 keep the 7-column grid, with the
                    // description taken from Col[4].
                    for (int m = 0; m < aCalcData.TochSQPartList.Row.Count; m++)
                    {
                        string asDimension6 = "none";
                        // Only the last row of this table gets a solid bottom border. For example,
                        // with 3 rows, m takes 0, 1 and 2, and only m == 2 equals Count - 1.
                        // Because every other table uses "none", this is the only row in the
                        // document that closes the grid at the bottom. With 0 rows, the loop body
                        // never runs and no closing border is drawn.
                        if (m == aCalcData.TochSQPartList.Row.Count - 1)
                        {
                            asDimension6 = "solid windowtext 1pt";
                        }
                        asDimension = asDimension + "<tr><td style='border-top:solid windowtext 1pt;border-left:solid windowtext 1pt;border-bottom:" + asDimension6 + ";border-right:solid windowtext 1pt; text-align: center'>";
                        asDimension += aCalcData.TochSQPartList.Row[m].Col[0];
                        asDimension = asDimension + "</td><td style='border-top:solid windowtext 1pt;border-left:solid windowtext 1pt;border-bottom:" + asDimension6 + ";border-right:solid windowtext 1pt; text-align: center'>";
                        asDimension += aCalcData.TochSQPartList.Row[m].Col[1];
                        asDimension = asDimension + "</td><td style='border-top:solid windowtext 1pt;border-left:solid windowtext 1pt;border-bottom:" + asDimension6 + ";border-right:solid windowtext 1pt; text-align: center'>";
                        asDimension += aCalcData.TochSQPartList.Row[m].Col[2];
                        asDimension = asDimension + "</td><td style='border-top:solid windowtext 1pt;border-left:solid windowtext 1pt;border-bottom:" + asDimension6 + ";border-right:solid windowtext 1pt; text-align: center'>";
                        asDimension += aCalcData.TochSQPartList.Row[m].Col[3];
                        // The description cell uses colspan 3 here, matching the extra fourth data
                        // cell.
                        asDimension = asDimension + "</td><td colspan=\"3\" style='border-top:solid windowtext 1pt;border-left:solid windowtext 1pt;border-bottom:" + asDimension6 + ";border-right:solid windowtext 1pt; text-align: left'>";
                        asDimension += StringDecoding.ToUnicode(aCalcData.TochSQPartList.Row[m].Col[4]);
                        asDimension += "</td> </tr>";
                    }
                    // The "[5]" block is the last row substitution. Its final row carries the
                    // closing border described above.
                    hTMLFile.ReplaceBookMark("[5]", asDimension);
                    // N_Page is inserted as is under "[Лист]". This happens only when aCalcData is
                    // non-null, like all the substitutions above.
                    hTMLFile.ReplaceBookMark("[Лист]", aCalcData.N_Page);
                }
                // The same instance that was opened and modified is returned. Saving it is left to
                // the caller.
                result = hTMLFile;
                return result;
            }
        }


    }
    

}
