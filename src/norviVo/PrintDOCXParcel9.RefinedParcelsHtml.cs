/*
 * Fills an HTML template file with the data held in a RenewZuData_NMP object and returns the
 * filled HTMLFile. The method opens the template and then replaces bookmarks in it. Some bookmarks
 * take plain strings. Others take table rows built from the row and column lists, with one
 * ReplaceBookMarkEx call for each generated row or block. Every generated row adds up to seven
 * columns through its colspan values, so the rows line up in a seven-column table. Rows whose
 * second column holds "$" are treated as markers, and some of those cells are rewritten in the
 * passed-in data.
 */
using System;
using System.IO;
using Novacode;
using System.Drawing;
using System.IO.Packaging;
using System.Windows.Forms;

namespace norviVo
{
  public partial class PrintDOCXParcel9
  {
    /// <summary>
    /// Returns null when the template file is missing. Otherwise it returns the opened template,
    /// filled only when aReNewZuData is non-null.
    /// </summary>
    public HTMLFile HTML_RenewZuData_NMP(string aFileName, RenewZuData_NMP aReNewZuData)
    {
      // When the file is missing, the user sees an error box and gets null back, so every caller
      // has to check for null before using the result.
      if (!File.Exists(aFileName))
      {
        MessageBox.Show("Файл " + aFileName + " не существует.", "Проверка", MessageBoxButtons.OK, MessageBoxIcon.Error);
        return null;
      }
      HTMLFile aHTML = new HTMLFile();
      aHTML.New();
      aHTML.OpenHTML(aFileName);
      string RESULT = string.Empty;
      // With null data, the template comes back opened but with every bookmark left unreplaced.
      if (aReNewZuData != null)
      {
        aHTML.ReplaceBookMark("[KN]", aReNewZuData.Zu);

        // Each SmegZuList row becomes one row of three cells spanning 1+3+3 = 7 columns. RESULT is
        // reset per row, so each call receives only that row.
        for (int i = 0; i < aReNewZuData.SmegZuList.Row.Count; i++)
        {

          RESULT = string.Empty;
          string borderBottom = "none";
          // Only the final row gets a bottom border, and the lines between rows come from each
          // row's top border. For example, with 3 rows, i = 2 gets "solid windowtext 1pt" and rows
          // 0 and 1 get "none".
          if (i == aReNewZuData.SmegZuList.Row.Count - 1) borderBottom = "solid windowtext 1pt";
          RESULT += "<tr><td style='border-top:solid windowtext 1pt;border-left:solid windowtext 1pt;border-bottom:" + borderBottom + ";border-right:";
          RESULT += "solid windowtext 1pt; text-align: center'>";
          RESULT += aReNewZuData.SmegZuList.Row[i].Col[0];
          RESULT += "</td>";
          RESULT += "<td colspan=\"3\" style='border-top:solid windowtext 1pt;border-left:solid windowtext 1pt;border-bottom:" + borderBottom + ";border-right:";
          RESULT += "solid windowtext 1pt; text-align: center'>";
          RESULT += aReNewZuData.SmegZuList.Row[i].Col[1];
          RESULT += "</td>";
          RESULT += "<td colspan=\"3\" style='border-top:solid windowtext 1pt;border-left:solid windowtext 1pt;border-bottom:" + borderBottom + ";border-right:";
          RESULT += "solid windowtext 1pt; text-align: center'>";
          RESULT += aReNewZuData.SmegZuList.Row[i].Col[2];
          RESULT += "</td></tr>";
          // Every row targets the same bookmark "[6]". The flag is true for each row except the
          // last, so 3 rows pass true, true, false.
          aHTML.ReplaceBookMarkEx("[6]", RESULT, i != aReNewZuData.SmegZuList.Row.Count - 1);
        }
        // Each PartZuList row has five cells with colspans 1, 2, 1, 1 and 2, which add up to 7
        // columns. Unlike the previous loop, the last row here also gets no bottom border.
        for (int i = 0; i < aReNewZuData.PartZuList.Row.Count; i++)
        {
          RESULT = string.Empty;
          RESULT += "<tr><td style='border-top:solid windowtext 1pt;border-left:solid windowtext 1pt;border-bottom:none;border-right:";
          RESULT += "solid windowtext 1pt; text-align: center'>";
          RESULT += aReNewZuData.PartZuList.Row[i].Col[0];
          RESULT += "</td>";
          RESULT += "<td colspan=\"2\" style='border-top:solid windowtext 1pt;border-left:solid windowtext 1pt;border-bottom:none;border-right:";
          RESULT += "solid windowtext 1pt; text-align: center'>";
          RESULT += aReNewZuData.PartZuList.Row[i].Col[1];
          RESULT += "</td>";
          RESULT += "<td style='border-top:solid windowtext 1pt;border-left:solid windowtext 1pt;border-bottom:none;border-right:";
          RESULT += "solid windowtext 1pt; text-align: center'>";
          RESULT += aReNewZuData.PartZuList.Row[i].Col[2];
          RESULT += "</td>";
          RESULT += "<td style='border-top:solid windowtext 1pt;border-left:solid windowtext 1pt;border-bottom:none;border-right:";
          RESULT += "solid windowtext 1pt; text-align: center'>";
          RESULT += aReNewZuData.PartZuList.Row[i].Col[3];
          RESULT += "</td>";
          RESULT += "<td colspan=\"2\" style='border-top:solid windowtext 1pt;border-left:solid windowtext 1pt;border-bottom:none;border-right:";
          RESULT += "solid windowtext 1pt; text-align: center'>";
          RESULT += aReNewZuData.PartZuList.Row[i].Col[4];
          RESULT += "</td></tr>";
          // This follows the same per-row pattern on "[5]", with the flag false only for the final
          // row.
          aHTML.ReplaceBookMarkEx("[5]", RESULT, i != aReNewZuData.PartZuList.Row.Count - 1);
        }
        // Line breaks written as "<br>" are turned into "$" and then split. For example,
        // "120<br>±4" gives {"120", "±4"}. A literal "$" already inside SQ also splits the text.
        string[] listSQ = aReNewZuData.SQ.Replace("<br>", "$").Split('$');
        string strSQ = string.Empty;
        // Split always returns at least one element, so listSQ[0] exists even when SQ has no
        // "<br>" at all.
        aHTML.ReplaceBookMark("[SQ]", listSQ[0]);
        // Each piece after the first becomes an extra row. Its first two cells (1 + 4 columns) are
        // empty, and the piece is shown in italics in the last two columns. These rows have no top
        // or bottom borders, so they read as a continuation of the row above.
        for (int i = 1; i < listSQ.Length; i++)
        {
          strSQ += "<tr><td style='border-top:none;border-left:solid windowtext 1pt;border-bottom:none;border-right:";
          strSQ += "solid windowtext 1pt; text-align: center'></td><td colspan=\"4\" style='border-top:none;border-left:solid windowtext 1pt;border-bottom:none;border-right:";
          strSQ += "solid windowtext 1pt; text-align: left'></td><td colspan=\"2\" style='border-top:none;border-left:solid windowtext 1pt;border-bottom:none;border-right:";
          strSQ += "solid windowtext 1pt; text-align: center'><i>" + listSQ[i] + "</i></td></tr>";
        }
        // When SQ had no "<br>", strSQ stays empty and "[SQADD]" is replaced by an empty string.
        aHTML.ReplaceBookMark("[SQADD]", strSQ);
        aHTML.ReplaceBookMark("[SQ_GKU]", aReNewZuData.SQ_GKU);
        aHTML.ReplaceBookMark("[DELTA]", aReNewZuData.Delta);
        aHTML.ReplaceBookMark("[SIZE]", aReNewZuData.Size);
        aHTML.ReplaceBookMark("[N_ON]", aReNewZuData.N_ON);
        aHTML.ReplaceBookMark("[OTHER]", aReNewZuData.Other);
        // This loop counts from 1, so each list access uses i - 1. For the same reason, the
        // last-part test further down compares i with Count instead of Count - 1.
        for (int i = 1; i <= aReNewZuData.lstCZU.Count; i++)
        {
          // For each part, RESULT collects a whole block: a heading row with the part's KN, three
          // header rows, and then all of that part's boundary rows. The block is passed in a
          // single call.
          RESULT = string.Empty;
          RESULT += "<tr>";
          RESULT += "<td colspan=\"7\" style='border-top:solid windowtext 1pt;border-left:solid windowtext 1pt;border-bottom:none;border-right:";
          RESULT += "solid windowtext 1pt; text-align: center;'>";
          RESULT += "<b>Учетный номер или обозначение части</b>  <u>" + aReNewZuData.lstCZU[i - 1].KN + "</u>";
          RESULT += "</td>";
          RESULT += "</tr>";
          // The first header row gives the point-name cell and the Mt cell rowspan="2", so the
          // next row only supplies X, Y and one blank two-column cell. 1+1+1+2+2 = 7 columns once
          // the spanned cells are counted.
          RESULT += " <tr>";
          RESULT += " <td rowspan=\"2\" style='border-top:solid windowtext 1pt;border-left:solid windowtext 1pt;border-bottom:none;border-right:";
          RESULT += "solid windowtext 1pt; text-align: center'>";
          RESULT += "<b>Обозначение характерных точек границ</b>";
          RESULT += "</td>";
          RESULT += "<td colspan=\"2\" style='border-top:solid windowtext 1pt;border-left:solid windowtext 1pt;border-bottom:none;border-right:";
          RESULT += "solid windowtext 1pt; text-align: center'>";
          RESULT += "<b>Координаты, м</b>";
          RESULT += " </td>";
          RESULT += " <td colspan=\"2\" rowspan=\"2\" style='border-top:solid windowtext 1pt;border-left:solid windowtext 1pt;border-bottom:none;border-right:";
          RESULT += "solid windowtext 1pt; text-align: center'>";
          RESULT += "<b>Средняя квадратическая погрешность положения характерной точки (Mt), м</b>";
          RESULT += "</td>";
          RESULT += " <td colspan=\"2\" rowspan=\"1\" style='border-top:solid windowtext 1pt;border-left:solid windowtext 1pt;border-bottom:none;border-right:";
          RESULT += "solid windowtext 1pt; text-align: center'>";
          RESULT += "<b>Описание закрепления точки</b>";
          RESULT += "</td>";
          RESULT += "</tr>";
          RESULT += "<tr>";
          RESULT += "<td style='border-top:solid windowtext 1pt;border-left:solid windowtext 1pt;border-bottom:none;border-right:";
          RESULT += "solid windowtext 1pt; text-align: center'>";
          RESULT += "<b>X</b>";
          RESULT += "</td>";
          RESULT += " <td style='border-top:solid windowtext 1pt;border-left:solid windowtext 1pt;border-bottom:none;border-right:";
          RESULT += "solid windowtext 1pt; text-align: center'>";
          RESULT += "<b>Y</b>";
          RESULT += "</td>";
          RESULT += " <td colspan=\"2\"  style='border-top:none;border-left:solid windowtext 1pt;border-bottom:none;border-right:";
          RESULT += "solid windowtext 1pt; text-align: center'>";
          RESULT += "<b> </b>";
          RESULT += "</td>";
          RESULT += "</tr>";
          // The column-number row uses colspans 1, 1, 1, 2 and 2, which match the data rows built
          // below.
          RESULT += "<tr>";
          RESULT += "<td style='border-top:solid windowtext 1pt;border-left:solid windowtext 1pt;border-bottom:none;border-right:";
          RESULT += "solid windowtext 1pt; text-align: center'>";
          RESULT += "<b>1</b>";
          RESULT += "</td>";
          RESULT += "<td style='border-top:solid windowtext 1pt;border-left:solid windowtext 1pt;border-bottom:none;border-right:";
          RESULT += "solid windowtext 1pt; text-align: center'>";
          RESULT += "<b>2</b>";
          RESULT += "</td>";
          RESULT += "<td style='border-top:solid windowtext 1pt;border-left:solid windowtext 1pt;border-bottom:none;border-right:";
          RESULT += "solid windowtext 1pt; text-align: center'>";
          RESULT += "<b>3</b>";
          RESULT += "</td>";
          RESULT += "<td colspan=\"2\" style='border-top:solid windowtext 1pt;border-left:solid windowtext 1pt;border-bottom:none;border-right:";
          RESULT += "solid windowtext 1pt; text-align: center'>";
          RESULT += "<b>4</b>";
          RESULT += "</td>";
          RESULT += "<td colspan=\"2\" style='border-top:solid windowtext 1pt;border-left:solid windowtext 1pt;border-bottom:none;border-right:";
          RESULT += "solid windowtext 1pt; text-align: center'>";
          RESULT += "<b>5</b>";
          RESULT += "</td>";
          RESULT += "</tr>";
          // The inner loop appends to the same RESULT instead of resetting it, so all rows of the
          // part join the block that has the headers.
          for (int j = 0; j < aReNewZuData.lstCZU[i - 1].GrPartList.Row.Count; j++)
          {
            // A row is a marker when Col[1] is "$" and Col[0] is non-empty. The single "&"
            // evaluates both comparisons, which has no side effects here. For example, {"A", "$",
            // ...} gives a full-width row, and {"", "$", ...} gives a normal row.
            if (!(aReNewZuData.lstCZU[i - 1].GrPartList.Row[j].Col[1] == "$" & aReNewZuData.lstCZU[i - 1].GrPartList.Row[j].Col[0] != string.Empty))
            {
              // This writes back into the caller's data. After the call, that row holds "&nbsp;"
              // instead of "$", and the change persists for any later use of the same object.
              if (aReNewZuData.lstCZU[i - 1].GrPartList.Row[j].Col[1] == "$")
                aReNewZuData.lstCZU[i - 1].GrPartList.Row[j].Col[1] = "&nbsp;";
              string borderBottom = "none";
              // Only the last row of this part's list gets a bottom border. If that last row is a
              // marker row, it goes to the else branch, which always uses border-bottom:none.
              if (j == aReNewZuData.lstCZU[i - 1].GrPartList.Row.Count - 1) borderBottom = "solid windowtext 1pt";
              RESULT += "<tr>";
              RESULT += "<td style='border-top:solid windowtext 1pt;border-left:solid windowtext 1pt;border-bottom:" + borderBottom + ";border-right:";
              RESULT += "solid windowtext 1pt; text-align: center'>";
              RESULT += aReNewZuData.lstCZU[i - 1].GrPartList.Row[j].Col[0];
              RESULT += "</td>";
              RESULT += "<td style='border-top:solid windowtext 1pt;border-left:solid windowtext 1pt;border-bottom:" + borderBottom + ";border-right:";
              RESULT += "solid windowtext 1pt; text-align: center'>";
              RESULT += aReNewZuData.lstCZU[i - 1].GrPartList.Row[j].Col[1];
              RESULT += "</td>";
              RESULT += "<td style='border-top:solid windowtext 1pt;border-left:solid windowtext 1pt;border-bottom:" + borderBottom + ";border-right:";
              RESULT += "solid windowtext 1pt; text-align: center'>";
              RESULT += aReNewZuData.lstCZU[i - 1].GrPartList.Row[j].Col[2];
              RESULT += "</td>";
              RESULT += "<td colspan=\"2\" style='border-top:solid windowtext 1pt;border-left:solid windowtext 1pt;border-bottom:" + borderBottom + ";border-right:";
              RESULT += "solid windowtext 1pt; text-align: center'>";
              RESULT += aReNewZuData.lstCZU[i - 1].GrPartList.Row[j].Col[3];
              RESULT += "</td>";
              RESULT += "<td colspan=\"2\" style='border-top:solid windowtext 1pt;border-left:solid windowtext 1pt;border-bottom:" + borderBottom + ";border-right:";
              RESULT += "solid windowtext 1pt; text-align: center'>";
              RESULT += aReNewZuData.lstCZU[i - 1].GrPartList.Row[j].Col[4];
              RESULT += "</td>";
              RESULT += "</tr>";
            }
            else
            {
              // A marker row shows Col[0] across all 7 columns, and the row's other columns are
              // not read.
              RESULT += "<tr>";
              RESULT += "<td colspan=\"7\" style='border-top:solid windowtext 1pt;border-left:solid windowtext 1pt;border-bottom:none;border-right:";
              RESULT += "solid windowtext 1pt; text-align: center'>";
              RESULT += aReNewZuData.lstCZU[i - 1].GrPartList.Row[j].Col[0];
              RESULT += "</td>";
              RESULT += "</tr>";
            }
          }
          // Because i is 1-based, the flag is false only for the last part, where i equals Count.
          aHTML.ReplaceBookMarkEx("[3]", RESULT, i != aReNewZuData.lstCZU.Count);
        }
        // Each GrList row has four cells with colspans 1, 1, 3 and 2, which add up to 7 columns.
        // It uses the same "$" marker rule, and no row gets a bottom border.
        for (int i = 0; i < aReNewZuData.GrList.Row.Count; i++)
        {
          RESULT = string.Empty;
          if (!(aReNewZuData.GrList.Row[i].Col[1] == "$" & aReNewZuData.GrList.Row[i].Col[0] != string.Empty))
          {
            if (aReNewZuData.GrList.Row[i].Col[1] == "$")
              aReNewZuData.GrList.Row[i].Col[1] = "&nbsp;";
            RESULT += "<tr>";
            RESULT += "<td style='border-top:solid windowtext 1pt;border-left:solid windowtext 1pt;border-bottom:none;border-right:";
            RESULT += "solid windowtext 1pt; text-align: center'>";
            RESULT += aReNewZuData.GrList.Row[i].Col[0];
            RESULT += "</td>";
            RESULT += "<td style='border-top:solid windowtext 1pt;border-left:solid windowtext 1pt;border-bottom:none;border-right:";
            RESULT += "solid windowtext 1pt; text-align: center'>";
            RESULT += aReNewZuData.GrList.Row[i].Col[1];
            RESULT += "</td>";
            RESULT += "<td colspan=\"3\" style='border-top:solid windowtext 1pt;border-left:solid windowtext 1pt;border-bottom:none;border-right:";
            RESULT += "solid windowtext 1pt; text-align: center'>";
            RESULT += aReNewZuData.GrList.Row[i].Col[2];
            RESULT += "</td>";
            RESULT += "<td colspan=\"2\" style='border-top:solid windowtext 1pt;border-left:solid windowtext 1pt;border-bottom:none;border-right:";
            RESULT += "solid windowtext 1pt; text-align: center'>";
            RESULT += aReNewZuData.GrList.Row[i].Col[3];
            RESULT += " </td>";
            RESULT += " </tr>";
          }
          else
          {
            RESULT += "<tr>";
            RESULT += "<td colspan=\"7\" style='border-top:solid windowtext 1pt;border-left:solid windowtext 1pt;border-bottom:none;border-right:";
            RESULT += "solid windowtext 1pt; text-align: center'>";
            RESULT += aReNewZuData.GrList.Row[i].Col[0];
            RESULT += "</td>";
            RESULT += "</tr>";
          }
          // Each row or marker row goes to "[2]", with the flag false only for the final row.
          aHTML.ReplaceBookMarkEx("[2]", RESULT, i != aReNewZuData.GrList.Row.Count - 1);
        }
        // Each PointList row has seven single cells. A non-marker row therefore reads Col[0]
        // through Col[6] and needs at least seven columns.
        for (int i = 0; i < aReNewZuData.PointList.Row.Count; i++)
        {
          RESULT = string.Empty;
          if (!(aReNewZuData.PointList.Row[i].Col[1] == "$" & aReNewZuData.PointList.Row[i].Col[0] != string.Empty))
          {
            if (aReNewZuData.PointList.Row[i].Col[1] == "$")
              aReNewZuData.PointList.Row[i].Col[1] = "&nbsp;";
            RESULT += "<tr>";
            RESULT += "<td style='border-top:solid windowtext 1pt;border-left:solid windowtext 1pt;border-bottom:none;border-right:";
            RESULT += "solid windowtext 1pt; text-align: center'>";
            RESULT += aReNewZuData.PointList.Row[i].Col[0];
            RESULT += "</td>";
            RESULT += "<td style='border-top:solid windowtext 1pt;border-left:solid windowtext 1pt;border-bottom:none;border-right:";
            RESULT += "solid windowtext 1pt; text-align: center'>";
            RESULT += aReNewZuData.PointList.Row[i].Col[1];
            RESULT += "</td>";
            RESULT += "<td style='border-top:solid windowtext 1pt;border-left:solid windowtext 1pt;border-bottom:none;border-right:";
            RESULT += "solid windowtext 1pt; text-align: center'>";
            RESULT += aReNewZuData.PointList.Row[i].Col[2];
            RESULT += "</td>";
            RESULT += "<td style='border-top:solid windowtext 1pt;border-left:solid windowtext 1pt;border-bottom:none;border-right:";
            RESULT += "solid windowtext 1pt; text-align: center'>";
            RESULT += aReNewZuData.PointList.Row[i].Col[3];
            RESULT += "</td>";
            RESULT += "<td style='border-top:solid windowtext 1pt;border-left:solid windowtext 1pt;border-bottom:none;border-right:";
            RESULT += "solid windowtext 1pt; text-align: center'>";
            RESULT += aReNewZuData.PointList.Row[i].Col[4];
            RESULT += "</td>";
            RESULT += "<td style='border-top:solid windowtext 1pt;border-left:solid windowtext 1pt;border-bottom:none;border-right:";
            RESULT += "solid windowtext 1pt; text-align: center'>";
            RESULT += aReNewZuData.PointList.Row[i].Col[5];
            RESULT += "</td>";
            RESULT += "<td style='border-top:solid windowtext 1pt;border-left:solid windowtext 1pt;border-bottom:none;border-right:";
            RESULT += "solid windowtext 1pt; text-align: center'>";
            RESULT += aReNewZuData.PointList.Row[i].Col[6];
            RESULT += "</td>";
            RESULT += "</tr>";
          }
          else
          {
            RESULT += "<tr>";
            RESULT += "<td colspan=\"7\" style='border-top:solid windowtext 1pt;border-left:solid windowtext 1pt;border-bottom:none;border-right:";
            RESULT += "solid windowtext 1pt; text-align: center'>";
            RESULT += aReNewZuData.PointList.Row[i].Col[0];
            RESULT += "</td>";
            RESULT += "</tr>";
          }
          // Each row goes to "[1]" with the same last-row flag pattern used by the other row
          // loops.
          aHTML.ReplaceBookMarkEx("[1]", RESULT, i != aReNewZuData.PointList.Row.Count - 1);
        }
        // The sheet value comes from N_Page and is replaced once, after all the table bookmarks.
        aHTML.ReplaceBookMark("[Лист]", aReNewZuData.N_Page);
      }
      return aHTML;
    }
  }
}
