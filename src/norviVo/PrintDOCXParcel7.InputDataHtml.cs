/*
 * Fills an HTML template with input-data tables for a printed document. The template file is
 * loaded into an HTMLFile, and five row lists from the input data are each turned into a string of
 * table rows that replaces the placeholders "[1]" to "[5]". Three scalar placeholders are then
 * filled. If the file is missing, a message box is shown and null is returned. If the input data
 * is null, the loaded template is returned with its placeholders untouched. Every row uses inline
 * cell borders so it fits into the template's existing table markup.
 */
using System.Windows.Forms;
using System.Drawing.Imaging;

using System.IO;

namespace norviVo
{
    public partial class PrintDOCXParcel7
    {
    
        /// <summary>
        /// Returns the filled template, or null when aFileName does not exist, so callers must
        /// check for null before using the result.
        /// </summary>
        public HTMLFile HTML_InputData(string aFileName, InputData_NMP aInputData)
        {
            // The check runs before any HTMLFile is created, so nothing is opened on a missing
            // path.
            if (!File.Exists(aFileName))
            {
                MessageBox.Show("Файл " + aFileName + " не существует.",
                       "Проверка", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                return null;
            }
            // The template is created and loaded before the null check on aInputData, so a null
            // input still yields the raw template rather than null.
            HTMLFile wHTML1 = new HTMLFile();
            wHTML1.New();
            wHTML1.OpenHTML(aFileName);
            if (aInputData != null)
            {
                // wSTH collects the row markup for one placeholder at a time and is reset to empty
                // after each ReplaceBookMark call, so tables never leak into each other.
                string wSTH = string.Empty;
                wSTH = string.Empty;
                // wDashStyle is the value of each cell's bottom border. It is "none" for every row
                // except the last PartList row.
                string wDashStyle;
                // DocList rows have three cells with colspans 1, 4 and 3, which is eight columns
                // in total. That matches the eight single cells of a GeoList row, and each row
                // must supply at least three Col entries.
                for (int wI = 0; wI < aInputData.DocList.Row.Count; wI++)
                {
                    wDashStyle = "none";
                    // Each cell draws top, left and right borders but no bottom border. The next
                    // row's solid top border still draws the line between rows, so only the
                    // table's final edge needs an explicit bottom border.
                    wSTH = wSTH + "<tr><td style='border-top:solid windowtext 1pt;border-left:solid windowtext 1pt;border-bottom:" + wDashStyle;
                    wSTH = wSTH + ";border-right:solid windowtext 1pt; text-align: center'>";
                    wSTH = wSTH + aInputData.DocList.Row[wI].Col[0];
                    wSTH = wSTH + "</td><td colspan=\"4\" style='border-top:solid windowtext 1pt;border-left:solid windowtext 1pt;border-bottom:" + wDashStyle;
                    wSTH = wSTH + ";border-right:solid windowtext 1pt; text-align: left'>";
                    wSTH = wSTH + aInputData.DocList.Row[wI].Col[1];
                    wSTH = wSTH + "</td><td colspan=\"3\" style='border-top:solid windowtext 1pt;border-left:solid windowtext 1pt;border-bottom:" + wDashStyle;
                    wSTH = wSTH + ";border-right:solid windowtext 1pt; text-align: center'>";
                    wSTH = wSTH + aInputData.DocList.Row[wI].Col[2];
                    wSTH = wSTH + "</td> </tr>";
                }
                // When DocList is empty, wSTH is still empty here, so the placeholder is replaced
                // by nothing and no rows appear.
                wHTML1.ReplaceBookMark("[1]", wSTH);
                wSTH = string.Empty;
                // GeoList rows have eight cells of one column each, taken from Col[0] through
                // Col[7]. Every row needs at least eight entries.
                for (int wI = 0; wI < aInputData.GeoList.Row.Count; wI++)
                {
                    wDashStyle = "none";
                    wSTH = wSTH + "<tr><td style='border-top:solid windowtext 1pt;border-left:solid windowtext 1pt;border-bottom:" + wDashStyle;
                    wSTH = wSTH + ";border-right:solid windowtext 1pt; text-align: center'>";
                    wSTH = wSTH + aInputData.GeoList.Row[wI].Col[0];
                    wSTH = wSTH + "</td><td style='border-top:solid windowtext 1pt;border-left:solid windowtext 1pt;border-bottom:" + wDashStyle;
                    wSTH = wSTH + ";border-right:solid windowtext 1pt; text-align: center'>";
                    wSTH = wSTH + aInputData.GeoList.Row[wI].Col[1];
                    wSTH = wSTH + "</td><td style='border-top:solid windowtext 1pt;border-left:solid windowtext 1pt;border-bottom:" + wDashStyle;
                    wSTH = wSTH + ";border-right:solid windowtext 1pt; text-align: center'>";
                    wSTH = wSTH + aInputData.GeoList.Row[wI].Col[2];
                    wSTH = wSTH + "</td><td style='border-top:solid windowtext 1pt;border-left:solid windowtext 1pt;border-bottom:" + wDashStyle;
                    wSTH = wSTH + ";border-right:solid windowtext 1pt; text-align: center'>";
                    wSTH = wSTH + aInputData.GeoList.Row[wI].Col[3];
                    wSTH = wSTH + "</td><td style='border-top:solid windowtext 1pt;border-left:solid windowtext 1pt;border-bottom:" + wDashStyle;
                    wSTH = wSTH + ";border-right:solid windowtext 1pt; text-align: center'>";
                    wSTH = wSTH + aInputData.GeoList.Row[wI].Col[4];
                    wSTH = wSTH + "</td><td style='border-top:solid windowtext 1pt;border-left:solid windowtext 1pt;border-bottom:" + wDashStyle;
                    wSTH = wSTH + ";border-right:solid windowtext 1pt; text-align: center'>";
                    wSTH = wSTH + aInputData.GeoList.Row[wI].Col[5];
                    wSTH = wSTH + "</td><td style='border-top:solid windowtext 1pt;border-left:solid windowtext 1pt;border-bottom:" + wDashStyle;
                    wSTH = wSTH + ";border-right:solid windowtext 1pt; text-align: center'>";
                    wSTH = wSTH + aInputData.GeoList.Row[wI].Col[6];
                    wSTH = wSTH + "</td><td style='border-top:solid windowtext 1pt;border-left:solid windowtext 1pt;border-bottom:" + wDashStyle;
                    wSTH = wSTH + ";border-right:solid windowtext 1pt; text-align: center'>";
                    wSTH = wSTH + aInputData.GeoList.Row[wI].Col[7];
                    wSTH = wSTH + "</td> </tr>";
                }
                wHTML1.ReplaceBookMark("[2]", wSTH);
                wSTH = string.Empty;
                // IzmList rows use four cells with colspans 1, 2, 2 and 3, which again adds up to
                // eight columns.
                for (int wI = 0; wI < aInputData.IzmList.Row.Count; wI++)
                {
                    wDashStyle = "none";
                    wSTH = wSTH + "<tr><td style='border-top:solid windowtext 1pt;border-left:solid windowtext 1pt;border-bottom:" + wDashStyle;
                    wSTH = wSTH + ";border-right:solid windowtext 1pt; text-align: center'>";
                    wSTH = wSTH + aInputData.IzmList.Row[wI].Col[0];
                    wSTH = wSTH + "</td><td colspan=\"2\" style='border-top:solid windowtext 1pt;border-left:solid windowtext 1pt;border-bottom:" + wDashStyle;
                    wSTH = wSTH + ";border-right:solid windowtext 1pt; text-align: center'>";
                    wSTH = wSTH + aInputData.IzmList.Row[wI].Col[1];
                    wSTH = wSTH + "</td><td colspan=\"2\" style='border-top:solid windowtext 1pt;border-left:solid windowtext 1pt;border-bottom:" + wDashStyle;
                    wSTH = wSTH + ";border-right:solid windowtext 1pt; text-align: center'>";
                    wSTH = wSTH + aInputData.IzmList.Row[wI].Col[2];
                    wSTH = wSTH + "</td><td colspan=\"3\" style='border-top:solid windowtext 1pt;border-left:solid windowtext 1pt;border-bottom:" + wDashStyle;
                    wSTH = wSTH + ";border-right:solid windowtext 1pt; text-align: center'>";
                    wSTH = wSTH + aInputData.IzmList.Row[wI].Col[3];
                    wSTH = wSTH + "</td> </tr>";
                }
                wHTML1.ReplaceBookMark("[3]", wSTH);
                wSTH = string.Empty;
                // BuildList rows use three cells with colspans 1, 2 and 5, giving eight columns.
                for (int wI = 0; wI < aInputData.BuildList.Row.Count; wI++)
                {
                    wDashStyle = "none";
                    wSTH = wSTH + "<tr><td style='border-top:solid windowtext 1pt;border-left:solid windowtext 1pt;border-bottom:" + wDashStyle;
                    wSTH = wSTH + ";border-right:solid windowtext 1pt; text-align: center'>";
                    wSTH = wSTH + aInputData.BuildList.Row[wI].Col[0];
                    wSTH = wSTH + "</td><td colspan=\"2\" style='border-top:solid windowtext 1pt;border-left:solid windowtext 1pt;border-bottom:" + wDashStyle;
                    wSTH = wSTH + ";border-right:solid windowtext 1pt; text-align: center'>";
                    wSTH = wSTH + aInputData.BuildList.Row[wI].Col[1];
                    wSTH = wSTH + "</td><td colspan=\"5\" style='border-top:solid windowtext 1pt;border-left:solid windowtext 1pt;border-bottom:" + wDashStyle;
                    wSTH = wSTH + ";border-right:solid windowtext 1pt; text-align: center'>";
                    wSTH = wSTH + aInputData.BuildList.Row[wI].Col[2];
                    wSTH = wSTH + "</td> </tr>";
                }
                wHTML1.ReplaceBookMark("[4]", wSTH);
                wSTH = string.Empty;
                // PartList uses the same 1, 2, 5 layout as BuildList. It is the only list that
                // closes the table with a bottom border, on its last row.
                for (int wI = 0; wI < aInputData.PartList.Row.Count; wI++)
                {
                    wDashStyle = "none";
                    // Only the row with index Count - 1 gets a solid bottom border. For example,
                    // with three rows, wI 0 and 1 keep "none" and wI 2 gets the solid line. An
                    // empty PartList emits no rows, so no closing border is drawn.
                    if (wI == (aInputData.PartList.Row.Count -1)) wDashStyle = "solid windowtext 1pt";
                    wSTH = wSTH + "<tr><td style='border-top:solid windowtext 1pt;border-left:solid windowtext 1pt;border-bottom:" + wDashStyle;
                    wSTH = wSTH + ";border-right:solid windowtext 1pt; text-align: center'>";
                    wSTH = wSTH + aInputData.PartList.Row[wI].Col[0];
                    wSTH = wSTH + "</td><td colspan=\"2\" style='border-top:solid windowtext 1pt;border-left:solid windowtext 1pt;border-bottom:" + wDashStyle;
                    wSTH = wSTH + ";border-right:solid windowtext 1pt; text-align: center'>";
                    wSTH = wSTH + aInputData.PartList.Row[wI].Col[1];
                    wSTH = wSTH + "</td><td colspan=\"5\" style='border-top:solid windowtext 1pt;border-left:solid windowtext 1pt;border-bottom:" + wDashStyle;
                    wSTH = wSTH + ";border-right:solid windowtext 1pt; text-align: center'>";
                    wSTH = wSTH + aInputData.PartList.Row[wI].Col[2];
                    wSTH = wSTH + "</td> </tr>";
                }
                wHTML1.ReplaceBookMark("[5]", wSTH);
                // The remaining placeholders take single values directly instead of generated
                // rows. They are filled after the tables, and the order does not matter because
                // each one uses a distinct key.
                wHTML1.ReplaceBookMark("[Лист]", aInputData.N_Page);    
                wHTML1.ReplaceBookMark("[Система координат]", aInputData.Sys_Coor);
                // GeoDate is a date that is formatted to text by
                // kiCommonType.NullConvertorMS.DTtoSTR before substitution.
                wHTML1.ReplaceBookMark("[Дата ОМС]", kiCommonType.NullConvertorMS.DTtoSTR(aInputData.GeoDate));
            }
            // The filled HTMLFile is only returned; nothing in this method saves or writes it out.
            return wHTML1;
        }
    }
}
