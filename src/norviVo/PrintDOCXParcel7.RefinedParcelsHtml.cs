/*
 * Fills an HTML template from a RenewZuData_NMP object by replacing bracketed bookmarks with
 * either single values or generated table rows. An HTMLFile is created, New and OpenHTML are
 * called on it, and then each list in the data is walked in turn. Every row of markup goes
 * separately into its list's bookmark through ReplaceBookMarkEx, with the third argument false
 * only for that list's last item. Every generated row spans seven table columns. A row whose
 * second column is "$" and whose first column is non-empty becomes one caption cell. The filled
 * HTMLFile is returned, or null when the template file is missing.
 */
using kiCommonType;
using System;
using System.Windows.Forms;
using System.IO;
using Novacode;

namespace norviVo
{
	public partial class PrintDOCXParcel7
	{

		/// <summary>
		/// Callers must check for null: a missing template yields a message box and null. A null
		/// aReNewZuData yields the opened template with no bookmark replaced.
		/// </summary>
		public HTMLFile HTML_RenewZuData_NMP(string aFileName, RenewZuData_NMP aReNewZuData)
		{
			// The existence check runs before any HTMLFile is created, so a missing path never
			// reaches OpenHTML.
			if (!File.Exists(aFileName))
			{
				MessageBox.Show("Файл " + aFileName + " не существует.", "Проверка",
					MessageBoxButtons.OK, MessageBoxIcon.Hand);
				return null;
			}
			HTMLFile aHTML = new HTMLFile();

			// New is called before OpenHTML on the same instance, and every bookmark call below
			// works on the content loaded here.
			aHTML.New();
			aHTML.OpenHTML(aFileName);

			// newRow is reused by every list loop below. Each loop clears it before building its
			// own markup.
			string newRow = String.Empty;

			if (aReNewZuData != null)
			{
				aHTML.ReplaceBookMark("[KN]", aReNewZuData.Zu);

				// Each SmegZuList row must carry at least three Col entries. Its cells span 1 + 3
				// + 3 = 7 columns.
				for (int i = 0; i < aReNewZuData.SmegZuList.Row.Count; i++)
				{
					newRow = String.Empty;
					string sl = "none";
					// Only the final row gets a solid bottom border, which closes the table. With
					// three rows, rows 0 and 1 get "none" and row 2 gets "solid windowtext 1pt".
					if (i == (aReNewZuData.SmegZuList.Row.Count - 1)) sl = "solid windowtext 1pt";

					newRow += "<tr>";
					newRow += "<td style='";
					newRow += "border-top:solid windowtext 1pt;border-left:solid windowtext 1pt;";
					newRow += "border-bottom:" + sl + ";";
					newRow += "border-right:solid windowtext 1pt; text-align: center";
					newRow += "'>";
					// Col values are concatenated as raw markup with no escaping, so any tags or
					// entities in the data render as HTML.
					newRow += aReNewZuData.SmegZuList.Row[i].Col[0];
					newRow += "</td>";
					newRow += "<td colspan=\"3\" style='";
					newRow += "border-top:solid windowtext 1pt;border-left:solid windowtext 1pt;";
					newRow += "border-bottom:" + sl + ";";
					newRow += "border-right:solid windowtext 1pt; text-align: center";
					newRow += "'>";
					newRow += aReNewZuData.SmegZuList.Row[i].Col[1];
					newRow += "</td>";
					newRow += "<td colspan=\"3\" style='";
					newRow += "border-top:solid windowtext 1pt;border-left:solid windowtext 1pt;";
					newRow += "border-bottom:" + sl + ";";
					newRow += "border-right:solid windowtext 1pt; text-align: center";
					newRow += "'>";
					newRow += aReNewZuData.SmegZuList.Row[i].Col[2];
					newRow += "</td>";
					newRow += "</tr>";

					// One call is made per row on the same bookmark "[6]". The flag is true for
					// rows 0..Count-2 and false for the last one; with an empty list no call is
					// made at all.
					aHTML.ReplaceBookMarkEx("[6]", newRow, (!(i == (aReNewZuData.SmegZuList.Row.Count - 1))));
				}

				// Each PartZuList row must carry at least five Col entries. Its cells span 1 + 2 +
				// 1 + 1 + 2 = 7 columns. Unlike the SmegZuList rows, no row here gets a bottom
				// border.
				for (int i = 0; i < aReNewZuData.PartZuList.Row.Count; i++)
				{
					newRow = String.Empty;

					newRow += "<tr>";
					newRow += "<td style='";
					newRow += "border-top:solid windowtext 1pt;border-left:solid windowtext 1pt;";
					newRow += "border-bottom:none;";
					newRow += "border-right:solid windowtext 1pt; text-align: center";
					newRow += "'>";
					newRow += aReNewZuData.PartZuList.Row[i].Col[0];
					newRow += "</td>";
					newRow += "<td colspan=\"2\" style='";
					newRow += "border-top:solid windowtext 1pt;border-left:solid windowtext 1pt;";
					newRow += "border-bottom:none;";
					newRow += "border-right:solid windowtext 1pt; text-align: center";
					newRow += "'>";
					newRow += aReNewZuData.PartZuList.Row[i].Col[1];
					newRow += "</td>";
					newRow += "<td style='";
					newRow += "border-top:solid windowtext 1pt;border-left:solid windowtext 1pt;";
					newRow += "border-bottom:none;";
					newRow += "border-right:solid windowtext 1pt; text-align: center";
					newRow += "'>";
					newRow += aReNewZuData.PartZuList.Row[i].Col[2];
					newRow += "</td>";
					newRow += "<td style='";
					newRow += "border-top:solid windowtext 1pt;border-left:solid windowtext 1pt;";
					newRow += "border-bottom:none;";
					newRow += "border-right:solid windowtext 1pt; text-align: center";
					newRow += "'>";
					newRow += aReNewZuData.PartZuList.Row[i].Col[3];
					newRow += "</td>";

					newRow += "<td colspan=\"2\" style='";
					newRow += "border-top:solid windowtext 1pt;border-left:solid windowtext 1pt;";
					newRow += "border-bottom:none;";
					newRow += "border-right:solid windowtext 1pt; text-align: center";
					newRow += "'>";
					newRow += aReNewZuData.PartZuList.Row[i].Col[4];
					newRow += "</td>";
					newRow += "</tr>";

					// Same per-row pattern as "[6]": false is passed only on the final PartZuList
					// row.
					aHTML.ReplaceBookMarkEx("[5]", newRow, (!(i == (aReNewZuData.PartZuList.Row.Count - 1))));
				}

				// SQ must not be null, because Replace is called on it directly. Both "<br>" and
				// any literal "$" act as separators. For example, "120<br>±4" splits into {"120",
				// "±4"}, and "120" with no separator gives a one-element array.
				string[] sq = aReNewZuData.SQ.Replace("<br>", "$").Split('$');
				string sqadd = string.Empty;

				// The first piece always goes into [SQ]. Split returns at least one element, so
				// sq[0] exists even for an empty SQ.
				aHTML.ReplaceBookMark("[SQ]", sq[0]);
				// Each further piece becomes its own italic row in the last two columns. The cells
				// span 1 + 4 + 2 = 7 columns and have no top or bottom border, so the pieces read
				// as a continuation of the [SQ] line.
				for (int i = 1; i < sq.Length; i++)
				{
					sqadd += "<tr>";
					sqadd += "<td style='border-top:none;border-left:solid windowtext 1pt;border-bottom:none;";
					sqadd += "border-right:solid windowtext 1pt; text-align: center'></td>";
					sqadd += "<td colspan=\"4\" style='border-top:none;border-left:solid windowtext 1pt;border-bottom:none;";
					sqadd += "border-right:solid windowtext 1pt; text-align: left'></td>";
					sqadd += "<td colspan=\"2\" style='border-top:none;border-left:solid windowtext 1pt;border-bottom:none;";
					sqadd += "border-right:solid windowtext 1pt; text-align: center'><i>" + sq[i] + "</i></td>";
					sqadd += "</tr>";
				}
				// [SQADD] is always replaced, with an empty string when SQ held no separator. As a
				// result the bookmark text never stays in the output.
				aHTML.ReplaceBookMark("[SQADD]", sqadd);

				aHTML.ReplaceBookMark("[SQ_GKU]", aReNewZuData.SQ_GKU); //уточненная площадь из GKU
				aHTML.ReplaceBookMark("[DELTA]", aReNewZuData.Delta); //расхождение
				aHTML.ReplaceBookMark("[SIZE]", aReNewZuData.Size); //предельный минимальный размер 
				aHTML.ReplaceBookMark("[N_ON]", aReNewZuData.N_ON); //округление
				aHTML.ReplaceBookMark("[OTHER]", aReNewZuData.Other); //способ округления и при необходимости обоснование изменений

				#region Части
				// j runs from 1 to Count, so every element is read as lstCZU[j - 1]. The test j ==
				// Count further down marks the last part.
				for (int j = 1; j <= aReNewZuData.lstCZU.Count; j++)
				{
					// newRow is cleared once per part, not per row. All header and data rows of
					// one part accumulate here and are sent in a single call.
					newRow = String.Empty;

					// Caption row with the part's KN, spanning all seven columns.
					newRow += "<tr>";
					newRow += "<td colspan=\"7\" style='border-top:solid windowtext 1pt;border-left:solid windowtext 1pt;border-bottom:none;border-right:";
					newRow += "solid windowtext 1pt; text-align: center;'>";
					newRow += "<b>Учетный номер или обозначение части</b>  <u>" + aReNewZuData.lstCZU[j - 1].KN + "</u>";
					newRow += "</td>";
					newRow += "</tr>";

					// Two-row header. The first cell and the error cell use rowspan 2, so the next
					// row only fills X, Y and the two description columns. Counted together, each
					// header row still covers 7 columns.
					newRow += " <tr>";
					newRow += " <td rowspan=\"2\" style='";
					newRow += "border-top:solid windowtext 1pt;border-left:solid windowtext 1pt;";
					newRow += "border-bottom:none;";
					newRow += "border-right:";
					newRow += "solid windowtext 1pt; text-align: center'>";
					newRow += "<b>Обозначение характерных точек границ</b>";
					newRow += "</td>";

					newRow += "<td colspan=\"2\" style='";
					newRow += "border-top:solid windowtext 1pt;border-left:solid windowtext 1pt;";
					newRow += "border-bottom:none;";
					newRow += "border-right:";
					newRow += "solid windowtext 1pt; text-align: center'>";
					newRow += "<b>Координаты, м</b>";
					newRow += " </td>";

					newRow += " <td colspan=\"2\" rowspan=\"2\" style='";
					newRow += "border-top:solid windowtext 1pt;border-left:solid windowtext 1pt;";
					newRow += "border-bottom:none;";
					newRow += "border-right:";
					newRow += "solid windowtext 1pt; text-align: center'>";
					newRow += "<b>Средняя квадратическая погрешность положения характерной точки (Mt), м</b>";
					newRow += "</td>";

					newRow += " <td colspan=\"2\" rowspan=\"1\" style='";
					newRow += "border-top:solid windowtext 1pt;border-left:solid windowtext 1pt;";
					newRow += "border-bottom:none;";
					newRow += "border-right:";
					newRow += "solid windowtext 1pt; text-align: center'>";
					newRow += "<b>Описание закрепления точки</b>";
					newRow += "</td>";
					newRow += "</tr>";


					newRow += "<tr>";
					newRow += "<td style='";
					newRow += "border-top:solid windowtext 1pt;border-left:solid windowtext 1pt;";
					newRow += "border-bottom:none;";
					newRow += "border-right:";
					newRow += "solid windowtext 1pt; text-align: center'>";
					newRow += "<b>X</b>";
					newRow += "</td>";

					newRow += " <td style='";
					newRow += "border-top:solid windowtext 1pt;border-left:solid windowtext 1pt;";
					newRow += "border-bottom:none;";
					newRow += "border-right:";
					newRow += "solid windowtext 1pt; text-align: center'>";
					newRow += "<b>Y</b>";
					newRow += "</td>";

					newRow += " <td colspan=\"2\"  style='";
					newRow += "border-top:none;border-left:solid windowtext 1pt;";
					newRow += "border-bottom:none;";
					newRow += "border-right:";
					newRow += "solid windowtext 1pt; text-align: center'>";
					newRow += "<b> </b>";
					newRow += "</td>";
					newRow += "</tr>";

					// Column-number row 1 to 5, using the same 1 + 1 + 1 + 2 + 2 column split as
					// the data rows below.
					newRow += "<tr>";
					newRow += "<td style='";
					newRow += "border-top:solid windowtext 1pt;border-left:solid windowtext 1pt;";
					newRow += "border-bottom:none;";
					newRow += "border-right:";
					newRow += "solid windowtext 1pt; text-align: center'>";
					newRow += "<b>1</b>";
					newRow += "</td>";
					newRow += "<td style='";
					newRow += "border-top:solid windowtext 1pt;border-left:solid windowtext 1pt;";
					newRow += "border-bottom:none;";
					newRow += "border-right:";
					newRow += "solid windowtext 1pt; text-align: center'>";
					newRow += "<b>2</b>";
					newRow += "</td>";
					newRow += "<td style='";
					newRow += "border-top:solid windowtext 1pt;border-left:solid windowtext 1pt;";
					newRow += "border-bottom:none;";
					newRow += "border-right:";
					newRow += "solid windowtext 1pt; text-align: center'>";
					newRow += "<b>3</b>";
					newRow += "</td>";
					newRow += "<td colspan=\"2\" style='";
					newRow += "border-top:solid windowtext 1pt;border-left:solid windowtext 1pt;";
					newRow += "border-bottom:none;";
					newRow += "border-right:";
					newRow += "solid windowtext 1pt; text-align: center'>";
					newRow += "<b>4</b>";
					newRow += "</td>";
					newRow += "<td colspan=\"2\" style='";
					newRow += "border-top:solid windowtext 1pt;border-left:solid windowtext 1pt;";
					newRow += "border-bottom:none;";
					newRow += "border-right:";
					newRow += "solid windowtext 1pt; text-align: center'>";
					newRow += "<b>5</b>";
					newRow += "</td>";
					newRow += "</tr>";

					// Each GrPartList row must carry at least five Col entries, and the rows are
					// appended to the part's markup in order.
					for (int i = 0; i < aReNewZuData.lstCZU[j - 1].GrPartList.Row.Count; i++)
					{
						#region Multi-contour
						// The non-short-circuit & evaluates both tests. The else branch runs only
						// when Col[1] is "$" and Col[0] is non-empty. For example, Col[0] = "A"
						// with Col[1] = "$" gives a caption row, while Col[0] = "" with Col[1] =
						// "$" gives a normal row showing a non-breaking space.
						if (!((aReNewZuData.lstCZU[j - 1].GrPartList.Row[i].Col[1] == "$") &
							(aReNewZuData.lstCZU[j - 1].GrPartList.Row[i].Col[0] != string.Empty)))
						{
							// This writes "&nbsp;" back into the caller's row, so the "$" marker
							// is gone if the same data is printed again.
							if (aReNewZuData.lstCZU[j - 1].GrPartList.Row[i].Col[1] == "$")
								aReNewZuData.lstCZU[j - 1].GrPartList.Row[i].Col[1] = "&nbsp;";

							// Only the part's last row gets a solid bottom border. If that last
							// row is a caption row, it keeps "none".
							string slw = "none";
							if (i == (aReNewZuData.lstCZU[j - 1].GrPartList.Row.Count - 1)) slw = "solid windowtext 1pt";

							newRow += "<tr>";
							newRow += "<td style='";
							newRow += "border-top:solid windowtext 1pt;border-left:solid windowtext 1pt;";
							newRow += "border-bottom:" + slw + ";";
							newRow += "border-right:";
							newRow += "solid windowtext 1pt; text-align: center'>";
							newRow += aReNewZuData.lstCZU[j - 1].GrPartList.Row[i].Col[0];
							newRow += "</td>";

							newRow += "<td style='";
							newRow += "border-top:solid windowtext 1pt;border-left:solid windowtext 1pt;";
							newRow += "border-bottom:" + slw + ";";
							newRow += "border-right:";
							newRow += "solid windowtext 1pt; text-align: center'>";
							newRow += aReNewZuData.lstCZU[j - 1].GrPartList.Row[i].Col[1];
							newRow += "</td>";

							newRow += "<td style='";
							newRow += "border-top:solid windowtext 1pt;border-left:solid windowtext 1pt;";
							newRow += "border-bottom:" + slw + ";";
							newRow += "border-right:";
							newRow += "solid windowtext 1pt; text-align: center'>";
							newRow += aReNewZuData.lstCZU[j - 1].GrPartList.Row[i].Col[2];
							newRow += "</td>";

							newRow += "<td colspan=\"2\" style='";
							newRow += "border-top:solid windowtext 1pt;border-left:solid windowtext 1pt;";
							newRow += "border-bottom:" + slw + ";";
							newRow += "border-right:";
							newRow += "solid windowtext 1pt; text-align: center'>";
							newRow += aReNewZuData.lstCZU[j - 1].GrPartList.Row[i].Col[3];
							newRow += "</td>";

							newRow += "<td colspan=\"2\" style='";
							newRow += "border-top:solid windowtext 1pt;border-left:solid windowtext 1pt;";
							newRow += "border-bottom:" + slw + ";";
							newRow += "border-right:";
							newRow += "solid windowtext 1pt; text-align: center'>";
							newRow += aReNewZuData.lstCZU[j - 1].GrPartList.Row[i].Col[4];
							newRow += "</td>";
							newRow += "</tr>";
						}
						else // Подпись контура
						{
							// Caption row: only Col[0] is printed, across all seven columns. Any
							// other columns of that row are ignored.
							newRow += "<tr>";
							newRow += "<td colspan=\"7\" style='";
							newRow += "border-top:solid windowtext 1pt;border-left:solid windowtext 1pt;";
							newRow += "border-bottom:none;";
							newRow += "border-right:";
							newRow += "solid windowtext 1pt; text-align: center'>";
							newRow += aReNewZuData.lstCZU[j - 1].GrPartList.Row[i].Col[0];
							newRow += "</td>";
							newRow += "</tr>";
						}
						#endregion
					}
					// One call per part rather than per point. False is passed only for the final
					// part, and an empty lstCZU makes no call on "[3]".
					aHTML.ReplaceBookMarkEx("[3]", newRow, (!(j == aReNewZuData.lstCZU.Count)));
				}
				#endregion

				#region Контура
				// Each GrList row must carry at least four Col entries, laid out as 1 + 1 + 3 + 2
				// = 7 columns. The "$" caption rule matches the one used for the parts.
				for (int i = 0; i < aReNewZuData.GrList.Row.Count; i++)
				{
					newRow = string.Empty;


					#region Multi-contour
					if (!((aReNewZuData.GrList.Row[i].Col[1] == "$") &
						(aReNewZuData.GrList.Row[i].Col[0] != string.Empty)))
					{
						// As in the parts loop, the "$" is overwritten in the caller's data when
						// the row is printed as a normal row.
						if (aReNewZuData.GrList.Row[i].Col[1] == "$")
							aReNewZuData.GrList.Row[i].Col[1] = "&nbsp;";
						newRow += "<tr>";
						newRow += "<td style='";
						newRow += "border-top:solid windowtext 1pt;border-left:solid windowtext 1pt;";
						newRow += "border-bottom:none;";
						newRow += "border-right:";
						newRow += "solid windowtext 1pt; text-align: center'>";
						newRow += aReNewZuData.GrList.Row[i].Col[0];
						newRow += "</td>";
						newRow += "<td style='";
						newRow += "border-top:solid windowtext 1pt;border-left:solid windowtext 1pt;";
						newRow += "border-bottom:none;";
						newRow += "border-right:";
						newRow += "solid windowtext 1pt; text-align: center'>";
						newRow += aReNewZuData.GrList.Row[i].Col[1];
						newRow += "</td>";
						newRow += "<td colspan=\"3\" style='";
						newRow += "border-top:solid windowtext 1pt;border-left:solid windowtext 1pt;";
						newRow += "border-bottom:none;";
						newRow += "border-right:";
						newRow += "solid windowtext 1pt; text-align: center'>";
						newRow += aReNewZuData.GrList.Row[i].Col[2];
						newRow += "</td>";

						newRow += "<td colspan=\"2\" style='";
						newRow += "border-top:solid windowtext 1pt;border-left:solid windowtext 1pt;";
						newRow += "border-bottom:none;";
						newRow += "border-right:";
						newRow += "solid windowtext 1pt; text-align: center'>";
						newRow += aReNewZuData.GrList.Row[i].Col[3];
						newRow += " </td>";
						newRow += " </tr>";
					}
					else
					{
						// Caption row for GrList: Col[0] alone across seven columns.
						newRow += "<tr>";
						newRow += "<td colspan=\"7\" style='";
						newRow += "border-top:solid windowtext 1pt;border-left:solid windowtext 1pt;";
						newRow += "border-bottom:none;";
						newRow += "border-right:";
						newRow += "solid windowtext 1pt; text-align: center'>";
						newRow += aReNewZuData.GrList.Row[i].Col[0];
						newRow += "</td>";
						newRow += "</tr>";
					}
					#endregion
					// Same last-row flag pattern on "[2]", with false only for the final GrList
					// row.
					aHTML.ReplaceBookMarkEx("[2]", newRow, (!(i == (aReNewZuData.GrList.Row.Count - 1))));
				}
				#endregion

				#region Точки
				// Each PointList row needs seven Col entries, one per single-width cell. Unlike
				// the other lists, it has no colspan in its data rows.
				for (int i = 0; i < aReNewZuData.PointList.Row.Count; i++)
				{
					newRow = String.Empty;

					// The same caption test as above. A point row with "$" in Col[1] and text in
					// Col[0] becomes a seven-column caption row.
					if (!((aReNewZuData.PointList.Row[i].Col[1] == "$") &
						(aReNewZuData.PointList.Row[i].Col[0] != string.Empty)))
					{
						// This also changes the caller's PointList when the row is printed as a
						// normal row.
						if (aReNewZuData.PointList.Row[i].Col[1] == "$")
							aReNewZuData.PointList.Row[i].Col[1] = "&nbsp;";

						newRow += "<tr>";
						newRow += "<td style='";
						newRow += "border-top:solid windowtext 1pt;border-left:solid windowtext 1pt;";
						newRow += "border-bottom:none;";
						newRow += "border-right:";
						newRow += "solid windowtext 1pt; text-align: center'>";
						newRow += aReNewZuData.PointList.Row[i].Col[0];
						newRow += "</td>";

						newRow += "<td style='";
						newRow += "border-top:solid windowtext 1pt;border-left:solid windowtext 1pt;";
						newRow += "border-bottom:none;";
						newRow += "border-right:";
						newRow += "solid windowtext 1pt; text-align: center'>";
						newRow += aReNewZuData.PointList.Row[i].Col[1];
						newRow += "</td>";

						newRow += "<td style='";
						newRow += "border-top:solid windowtext 1pt;border-left:solid windowtext 1pt;";
						newRow += "border-bottom:none;";
						newRow += "border-right:";
						newRow += "solid windowtext 1pt; text-align: center'>";
						newRow += aReNewZuData.PointList.Row[i].Col[2];
						newRow += "</td>";

						newRow += "<td style='";
						newRow += "border-top:solid windowtext 1pt;border-left:solid windowtext 1pt;";
						newRow += "border-bottom:none;";
						newRow += "border-right:";
						newRow += "solid windowtext 1pt; text-align: center'>";
						newRow += aReNewZuData.PointList.Row[i].Col[3];
						newRow += "</td>";

						newRow += "<td style='";
						newRow += "border-top:solid windowtext 1pt;border-left:solid windowtext 1pt;";
						newRow += "border-bottom:none;";
						newRow += "border-right:";
						newRow += "solid windowtext 1pt; text-align: center'>";
						newRow += aReNewZuData.PointList.Row[i].Col[4];
						newRow += "</td>";

						newRow += "<td style='";
						newRow += "border-top:solid windowtext 1pt;border-left:solid windowtext 1pt;";
						newRow += "border-bottom:none;";
						newRow += "border-right:";
						newRow += "solid windowtext 1pt; text-align: center'>";
						newRow += aReNewZuData.PointList.Row[i].Col[5];
						newRow += "</td>";

						newRow += "<td style='";
						newRow += "border-top:solid windowtext 1pt;border-left:solid windowtext 1pt;";
						newRow += "border-bottom:none;";
						newRow += "border-right:";
						newRow += "solid windowtext 1pt; text-align: center'>";
						newRow += aReNewZuData.PointList.Row[i].Col[6];
						newRow += "</td>";
						newRow += "</tr>";
					}
					else
					{

						newRow += "<tr>";
						newRow += "<td colspan=\"7\" style='";
						newRow += "border-top:solid windowtext 1pt;border-left:solid windowtext 1pt;";
						newRow += "border-bottom:none;";
						newRow += "border-right:";
						newRow += "solid windowtext 1pt; text-align: center'>";
						newRow += aReNewZuData.PointList.Row[i].Col[0];
						newRow += "</td>";
						newRow += "</tr>";
					}
					// Same last-row flag pattern on "[1]", with false only for the final PointList
					// row.
					aHTML.ReplaceBookMarkEx("[1]", newRow, (!(i == (aReNewZuData.PointList.Row.Count - 1))));
				}
				#endregion

				// The page value is replaced last, and only when aReNewZuData is non-null.
				aHTML.ReplaceBookMark("[Лист]", aReNewZuData.N_Page);
			}
			// On the null-data path the template comes back opened but unfilled.
			return aHTML;
		}

	}
}
