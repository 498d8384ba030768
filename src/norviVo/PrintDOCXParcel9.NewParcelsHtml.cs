/*
 * Fills an HTML template with tables about newly formed land parcels. It opens the template, then
 * builds one string of table rows per numbered section from the row lists held by each parcel in
 * aNewZuData.lstZU. Each string is handed to the HTMLFile object under a bracketed key. Sections
 * are built in the order 6, 5, 4, 3 (with 3.1 appended), 2 and 1; each resets text and walks every
 * parcel from the first. While reading the boundary and point lists, the method rewrites some of
 * their "$" cells to "&nbsp;".
 */
using System;
using System.IO;
using System.Windows.Forms;

namespace norviVo
{
	public partial class PrintDOCXParcel9
	{
		/// <summary>
		/// Returns null only when aFileName does not exist. Otherwise it returns the opened
		/// HTMLFile. When aNewZuData is null, that object has had New and OpenHTML called on it and
		/// no ReplaceBookMark call at all, not even for "[Лист]". Callers must check for null
		/// before using the result.
		/// </summary>
		public HTMLFile HTML_NewZuData_NMP(string aFileName, NewZuData_NMP aNewZuData)
		{
			// The check runs before any HTMLFile is created. A missing template costs the user one
			// modal error box, with a message saying the file does not exist, and produces no
			// object.
			if (!File.Exists(aFileName)) {
				MessageBox.Show("Файл " + aFileName + " не существует.", "Проверка", MessageBoxButtons.OK, MessageBoxIcon.Hand);
				return null;
			}

			// New is called on the fresh object before OpenHTML receives the path. Every later
			// ReplaceBookMark call acts on this one object, so this order must hold before any
			// section is written.
			HTMLFile hTMLFile = new HTMLFile();
			hTMLFile.New();
			hTMLFile.OpenHTML(aFileName);
			// Without data the whole fill-in is skipped and the template is returned exactly as
			// OpenHTML left it.
			if (aNewZuData != null) {
				// The count is read once for the loop. The code below changes only cell values
				// inside the rows, never lstZU itself, so the count stays valid for the whole
				// loop.
				int num2 = aNewZuData.lstZU.Count;
				// Section 6 starts from an empty string with no section-wide heading row, unlike
				// sections 5 to 1. With an empty lstZU, "[6]" therefore receives an empty string.
				string text = string.Empty;
				// parcelNo counts parcels from 1, and every access uses parcelNo - 1. With 3 parcels it
				// takes 1, 2 and 3 and reads indexes 0, 1 and 2.
				int parcelNo = 1;
				// Each parcel gets its own block: a title row carrying its KN, a row of column
				// titles, a row numbering the columns 1 to 3, and then one row per SmegZuList
				// entry.
				while (parcelNo <= num2) {
					// The title row spans all 7 columns of the grid. Every other row in this
					// section is split 1 + 3 + 3, which also adds up to 7. Keep that sum if
					// columns change, or the rows will not line up under the title.
					text += "<tr><td colspan=\"7\" style='border-top:solid windowtext 1pt;border-left:solid windowtext 1pt;border-bottom:none;border-right:solid windowtext 1pt; text-align: center;'>";
					text += "<b>6. Сведения о земельных участках, смежных с образуемым земельным участком <br>";
					// The section title says this is information on parcels adjacent to the formed
					// parcel, with that parcel's KN shown in italics.
					text = text + "с обозначением </b><i>" + aNewZuData.lstZU[parcelNo - 1].KN + "</i>";
					text += "</td></tr>";
					// The three column titles are: the point or boundary-part designation, the
					// cadastral numbers of adjacent parcels, and information on their
					// rightholders.
					text += "<tr><td style='border-top:solid windowtext 1pt;border-left:solid windowtext 1pt;border-bottom:none;border-right:solid windowtext 1pt; text-align: center'>";
					text += "<b>Обозначение характерной точки или части границ</b></td>";
					text += "<td colspan=\"3\" style='border-top:solid windowtext 1pt;border-left:solid windowtext 1pt;border-bottom:none;border-right:solid windowtext 1pt; text-align: center'>";
					text += "<b>Кадастровые номера земельных участков, смежных с образуемым земельным участком</b></td>";
					text += "<td colspan=\"3\" style='border-top:solid windowtext 1pt;border-left:solid windowtext 1pt;border-bottom:none;border-right:solid windowtext 1pt; text-align: center'>";
					text += "<b>Сведения о правообладателях смежных земельных участков</b></td></tr>";
					// This row only prints the column numbers 1, 2 and 3 in bold under the titles.
					text += "<tr><td style='border-top:solid windowtext 1pt;border-left:solid windowtext 1pt;border-bottom:none;border-right:solid windowtext 1pt; text-align: center'>";
					text += "<b>1</b></td>";
					text += "<td colspan=\"3\" style='border-top:solid windowtext 1pt;border-left:solid windowtext 1pt;border-bottom:none;border-right:solid windowtext 1pt; text-align: center'>";
					text += "<b>2</b></td>";
					text += "<td colspan=\"3\" style='border-top:solid windowtext 1pt;border-left:solid windowtext 1pt;border-bottom:none;border-right:solid windowtext 1pt; text-align: center'>";
					text += "<b>3</b></td></tr>";
					// Row.Count is re-read through the whole chain on every pass. Each row must
					// hold at least three Col entries, because Col[0] to Col[2] are read without a
					// length check.
					for (int i = 0; i < aNewZuData.lstZU[parcelNo - 1].SmegZuList.Row.Count; i++) {
						// Only the last data row gets a solid bottom border, which closes the
						// block. With 3 rows, i = 0 and 1 keep "none" and i = 2 gets "solid
						// windowtext 1pt". An empty SmegZuList produces no data row at all.
						string bottomBorder = "none";
						if (i == aNewZuData.lstZU[parcelNo - 1].SmegZuList.Row.Count - 1)
							bottomBorder = "solid windowtext 1pt";

						// All three cells of a row share the same bottomBorder, so the closing
						// line runs across the full width.
						text = text + "<tr><td style='border-top:solid windowtext 1pt;border-left:solid windowtext 1pt;border-bottom:" + bottomBorder + ";border-right:solid windowtext 1pt; text-align: center'>";
						text = text + aNewZuData.lstZU[parcelNo - 1].SmegZuList.Row[i].Col[0] + "</td>";
						text = text + "<td colspan=\"3\" style='border-top:solid windowtext 1pt;border-left:solid windowtext 1pt;border-bottom:" + bottomBorder + ";border-right:solid windowtext 1pt; text-align: center'>";
						text = text + aNewZuData.lstZU[parcelNo - 1].SmegZuList.Row[i].Col[1] + "</td>";
						text = text + "<td colspan=\"3\" style='border-top:solid windowtext 1pt;border-left:solid windowtext 1pt;border-bottom:" + bottomBorder + ";border-right:solid windowtext 1pt; text-align: center'>";
						text = text + aNewZuData.lstZU[parcelNo - 1].SmegZuList.Row[i].Col[2] + "</td></tr>";
					}
					// The next parcel's title row starts directly under this parcel's last data
					// row.
					++parcelNo;
				}
				// Only section 6 goes through ReplaceBookMarkEx, with false as a third argument.
				// All the other sections use the two-argument ReplaceBookMark.
				hTMLFile.ReplaceBookMarkEx("[6]", text, false);
				// lstZU has not changed, so this reads the same count as before.
				num2 = aNewZuData.lstZU.Count;
				text = string.Empty;
				// The heading for section 5, general information on parts of the parcels being
				// formed, is written once before the parcel loop. With no parcels, this heading is
				// the only row.
				text += "<tr><td colspan=\"7\" style='border-top:solid windowtext 1pt;border-left:solid windowtext 1pt;border-bottom:none;border-right:solid windowtext 1pt; text-align: center;'>";
				text += "<b>5. Общие сведения о частях образуемых земельных участков</b>";
				text += "</td></tr>";
				parcelNo = 1;
				// For each parcel this writes a designation row with its KN underlined, two header
				// rows, and one row per PartZuList entry.
				while (parcelNo <= num2) {
					text += "<tr><td colspan=\"7\" style='border-top:solid windowtext 1pt;border-left:solid windowtext 1pt;border-bottom:none;border-right: solid windowtext 1pt; text-align: left;'>";
					text = text + "<b>Обозначение земельного участка</b>  <u>" + aNewZuData.lstZU[parcelNo - 1].KN + "</u>";
					text += "</td></tr>";
					// The header cells are split 1 + 2 + 1 + 1 + 2 = 7: item number, part number
					// or designation, area P, the ±ΔP tolerance, and a description of the part.
					text += "<tr><td style='border-top:solid windowtext 1pt;border-left:solid windowtext 1pt;border-bottom:none;border-right:solid windowtext 1pt; text-align: center'>";
					text += "<b>№п/п</b></td>";
					text += "<td colspan=\"2\" style='border-top:solid windowtext 1pt;border-left:solid windowtext 1pt;border-bottom:none;border-right:solid windowtext 1pt; text-align: center'>";
					text += "<b>Учетный номер или обозначение части</b></td>";
					text += "<td style='border-top:solid windowtext 1pt;border-left:solid windowtext 1pt;border-bottom:none;border-right:solid windowtext 1pt; text-align: center'>";
					text += "<b>Площадь (Р),м<sup>2</sup></b></td>";
					text += "<td style='border-top:solid windowtext 1pt;border-left:solid windowtext 1pt;border-bottom:none;border-right:solid windowtext 1pt; text-align: center'>";
					// In the Symbol font the letter D renders as a Greek capital delta, so this
					// header reads ±ΔP, m².
					text += "<b>±<span style='font-size:11.0pt;font-family:Symbol;'>D</span>Р, м<sup>2</sup></b></td>";
					text += "<td colspan=\"2\" style='border-top:solid windowtext 1pt;border-left:solid windowtext 1pt;border-bottom:none;border-right:solid windowtext 1pt; text-align: center'>";
					text += "<b>Характеристика части</b></td></tr>";
					// This row numbers the five columns 1 to 5, using the same spans as the titles
					// above.
					text += "<tr><td style='border-top:solid windowtext 1pt;border-left:solid windowtext 1pt;border-bottom:none;border-right:solid windowtext 1pt; text-align: center'>";
					text += "<b>1</b></td>";
					text += "<td colspan=\"2\" style='border-top:solid windowtext 1pt;border-left:solid windowtext 1pt;border-bottom:none;border-right:solid windowtext 1pt; text-align: center'>";
					text += "<b>2</b></td>";
					text += "<td style='border-top:solid windowtext 1pt;border-left:solid windowtext 1pt;border-bottom:none;border-right:solid windowtext 1pt; text-align: center'>";
					text += "<b>3</b></td>";
					text += "<td style='border-top:solid windowtext 1pt;border-left:solid windowtext 1pt;border-bottom:none;border-right:solid windowtext 1pt; text-align: center'>";
					text += "<b>4</b></td>";
					text += "<td colspan=\"2\" style='border-top:solid windowtext 1pt;border-left:solid windowtext 1pt;border-bottom:none;border-right:solid windowtext 1pt; text-align: center'>";
					text += "<b>5</b></td></tr>";
					// Each PartZuList row must hold at least five Col entries. They map in order
					// to the five columns just numbered.
					for (int i2 = 0; i2 < aNewZuData.lstZU[parcelNo - 1].PartZuList.Row.Count; i2++) {
						// The border rule is the same as in section 6: only the last part row of
						// the parcel is closed with a solid bottom line.
						string bottomBorder = "none";
						if (i2 == aNewZuData.lstZU[parcelNo - 1].PartZuList.Row.Count - 1)
							bottomBorder = "solid windowtext 1pt";

						text = text + "<tr><td style='border-top:solid windowtext 1pt;border-left:solid windowtext 1pt;border-bottom:" + bottomBorder + ";border-right:solid windowtext 1pt; text-align: center'>";
						text = text + aNewZuData.lstZU[parcelNo - 1].PartZuList.Row[i2].Col[0] + "</td>";
						text = text + "<td colspan=\"2\" style='border-top:solid windowtext 1pt;border-left:solid windowtext 1pt;border-bottom:" + bottomBorder + ";border-right:solid windowtext 1pt; text-align: center'>";
						text = text + aNewZuData.lstZU[parcelNo - 1].PartZuList.Row[i2].Col[1] + "</td>";
						text = text + "<td style='border-top:solid windowtext 1pt;border-left:solid windowtext 1pt;border-bottom:" + bottomBorder + ";border-right:solid windowtext 1pt; text-align: center'>";
						text = text + aNewZuData.lstZU[parcelNo - 1].PartZuList.Row[i2].Col[2] + "</td>";
						text = text + "<td style='border-top:solid windowtext 1pt;border-left:solid windowtext 1pt;border-bottom:" + bottomBorder + ";border-right:solid windowtext 1pt; text-align: center'>";
						text = text + aNewZuData.lstZU[parcelNo - 1].PartZuList.Row[i2].Col[3] + "</td>";
						text = text + "<td colspan=\"2\" style='border-top:solid windowtext 1pt;border-left:solid windowtext 1pt;border-bottom:" + bottomBorder + ";border-right:solid windowtext 1pt; text-align: center'>";
						text = text + aNewZuData.lstZU[parcelNo - 1].PartZuList.Row[i2].Col[4] + "</td></tr>";
					}
					++parcelNo;
				}
				// The whole section 5 string, heading plus every parcel block, goes to the "[5]"
				// key.
				hTMLFile.ReplaceBookMark("[5]", text);
				int num4 = aNewZuData.lstZU.Count;
				text = string.Empty;
				// The heading for section 4, general information on the parcels being formed, is
				// again written once, before any parcel.
				text += "<tr><td colspan=\"7\" style='border-top:solid windowtext 1pt;border-left:solid windowtext 1pt;border-bottom:none;border-right:solid windowtext 1pt; text-align: center;'>";
				text += "<b>4. Общие сведения об образуемых земельных участках</b></td></tr>";
				parcelNo = 1;
				// Each parcel gets a fixed list of characteristics numbered 1 to 7: address
				// (Adres), land category (Kat), permitted use (RI), area (SQ, possibly several
				// lines), size limits (Size), building numbers (N_ON) and other information
				// (Other).
				while (parcelNo <= num4) {
					text += "<tr><td colspan=\"7\" style='border-top:solid windowtext 1pt;border-left:solid windowtext 1pt;border-bottom:none;border-right:solid windowtext 1pt; text-align: left;'>";
					text = text + " <b>Обозначение земельного участка</b>  <u>" + aNewZuData.lstZU[parcelNo - 1].KN + "</u></td></tr>";
					// The rows in this section are split 1 + 4 + 2: item number, name of the
					// characteristic, and its value in italics.
					text += "<tr><td style='border-top:solid windowtext 1pt;border-left:solid windowtext 1pt;border-bottom:none;border-right:solid windowtext 1pt; text-align: center'>";
					text += "<b>№п/п</b></td>";
					text += "<td colspan=\"4\" style='border-top:solid windowtext 1pt;border-left:solid windowtext 1pt;border-bottom:none;border-right:solid windowtext 1pt; text-align: center'>";
					text += "<b>Наименование характеристик земельного участка</b></td>";
					text += "<td colspan=\"2\" style='border-top:solid windowtext 1pt;border-left:solid windowtext 1pt;border-bottom:none;border-right:solid windowtext 1pt; text-align: center'>";
					text += "<b>Значение характеристики</b></td></tr>";
					text += "<tr><td style='border-top:solid windowtext 1pt;border-left:solid windowtext 1pt;border-bottom:none;border-right:solid windowtext 1pt; text-align: center'>";
					text += "<b>1</b></td>";
					text += "<td colspan=\"4\" style='border-top:solid windowtext 1pt;border-left:solid windowtext 1pt;border-bottom:none;border-right:solid windowtext 1pt; text-align: center'>";
					text += "<b>2</b></td>";
					text += "<td colspan=\"2\" style='border-top:solid windowtext 1pt;border-left:solid windowtext 1pt;border-bottom:none;border-right:solid windowtext 1pt; text-align: center'>";
					text += "<b>3</b></td></tr>";
					// Item 1 holds the address or a description of where the parcel lies.
					text += "<tr><td style='border-top:solid windowtext 1pt;border-left:solid windowtext 1pt;border-bottom:none;border-right:solid windowtext 1pt; text-align: center'>";
					text += "1</td><td colspan=\"4\" style='border-top:solid windowtext 1pt;border-left:solid windowtext 1pt;border-bottom:none;border-right:solid windowtext 1pt; text-align: left'>";
					text += "Адрес земельного участка или описание его местоположения</td>";
					text += "<td colspan=\"2\" style='border-top:solid windowtext 1pt;border-left:solid windowtext 1pt;border-bottom:none;border-right:solid windowtext 1pt; text-align: center'><i>";
					text += aNewZuData.lstZU[parcelNo - 1].Adres;
					// This string closes the address row and already opens the next <tr>. The
					// following line starts directly with a <td>, so these fragments must be moved
					// together if rows are reordered.
					text += "</i></td></tr><tr>";
					text += "<td style='border-top:solid windowtext 1pt;border-left:solid windowtext 1pt;border-bottom:none;border-right:solid windowtext 1pt; text-align: center'>";
					text += "2</td><td colspan=\"4\" style='border-top:solid windowtext 1pt;border-left:solid windowtext 1pt;border-bottom:none;border-right:solid windowtext 1pt; text-align: left'>";
					text += "Категория земель</td><td colspan=\"2\" style='border-top:solid windowtext 1pt;border-left:solid windowtext 1pt;border-bottom:none;border-right:solid windowtext 1pt; text-align: center'><i>";
					// Item 2 holds the land category. Its row is closed and the next one opened in
					// the same way as the address row.
					text += aNewZuData.lstZU[parcelNo - 1].Kat;
					text += "</i></td></tr><tr>";
					text += "<td style='border-top:solid windowtext 1pt;border-left:solid windowtext 1pt;border-bottom:none;border-right:solid windowtext 1pt; text-align: center'>3</td>";
					text += "<td colspan=\"4\" style='border-top:solid windowtext 1pt;border-left:solid windowtext 1pt;border-bottom:none;border-right:solid windowtext 1pt; text-align: left'>Вид разрешенного использования</td>";
					text += "<td colspan=\"2\" style='border-top:solid windowtext 1pt;border-left:solid windowtext 1pt;border-bottom:none;border-right:solid windowtext 1pt; text-align: center'><i>";
					// Item 3 holds the permitted use. Its row is fully closed here, because the
					// area rows that follow open their own <tr>.
					text += aNewZuData.lstZU[parcelNo - 1].RI;
					text += "</i></td></tr>";
					// SQ may hold several values separated by "<br>". They are turned into "$" and
					// split. "100 ± 5<br>120 ± 6" becomes two parts, and an SQ with no separator
					// gives one part, so at least one area row is always written. A "$" already in
					// SQ also splits the text. A null SQ throws NullReferenceException here.
					string[] array = aNewZuData.lstZU[parcelNo - 1].SQ.Replace("<br>", "$").Split(new char[] { '$' });
					for (int j = 0; j < array.Length; j++) {
						// Only the first part gets the item number 4 and the area label, with ΔP
						// rendered through the Symbol font.
						if (j == 0) {
							text += "<tr><td style='border-top:solid windowtext 1pt;border-left:solid windowtext 1pt;border-bottom:none;border-right:solid windowtext 1pt; text-align: center'>4</td>";
							text += "<td colspan=\"4\" style='border-top:solid windowtext 1pt;border-left:solid windowtext 1pt;border-bottom:none;border-right:solid windowtext 1pt; text-align: left'>";
							text += " Площадь земельного участка ± величина погрешности определения площади (Р±<span style='font-size:11.0pt;font-family:Symbol;'>D</span>Р), м<sup>2</sup></td>";
							text += "<td colspan=\"2\" style='border-top:solid windowtext 1pt;border-left:solid windowtext 1pt;border-bottom:none;border-right:solid windowtext 1pt; text-align: center'><i>";
							text += array[j];
							text += "</i></td></tr>";
						}
						else {
							// Every later part gets an empty number cell and an empty label cell
							// with no top border. These rows read as more lines of item 4 rather
							// than as new items.
							text += "<tr><td style='border-top:none;border-left:solid windowtext 1pt;border-bottom:none;border-right:solid windowtext 1pt; text-align: center'></td>";
							text += "<td colspan=\"4\" style='border-top:none;border-left:solid windowtext 1pt;border-bottom:none;border-right:solid windowtext 1pt; text-align: left'>";
							text += "</td>";
							text += "<td colspan=\"2\" style='border-top:none;border-left:solid windowtext 1pt;border-bottom:none;border-right:solid windowtext 1pt; text-align: center'><i>";
							text += array[j];
							text += "</i></td></tr>";
						}
					}
					// Item 5 holds the limits on minimum and maximum parcel size. Like items 1 and
					// 2, its row ends by opening the next <tr>.
					text += "<tr><td style='border-top:solid windowtext 1pt;border-left:solid windowtext 1pt;border-bottom:none;border-right:solid windowtext 1pt; text-align: center'>5</td>";
					text += "<td colspan=\"4\" style='border-top:solid windowtext 1pt;border-left:solid windowtext 1pt;border-bottom:none;border-right:solid windowtext 1pt; text-align: left'>";
					text += "Предельный минимальный и максимальный размер земельного участка (Pмин) и (Pмакс), м<sup>2</sup></td>";
					text += "<td colspan=\"2\" style='border-top:solid windowtext 1pt;border-left:solid windowtext 1pt;border-bottom:none;border-right:solid windowtext 1pt; text-align: center'><i>";
					text += aNewZuData.lstZU[parcelNo - 1].Size;
					text += "</i></td></tr><tr>";
					text += "<td style='border-top:solid windowtext 1pt;border-left:solid windowtext 1pt;border-bottom:none;border-right:solid windowtext 1pt; text-align: center'>6</td>";
					text += "<td colspan=\"4\" style='border-top:solid windowtext 1pt;border-left:solid windowtext 1pt;border-bottom:none;border-right:solid windowtext 1pt; text-align: left'>";
					// Item 6 holds the cadastral or other numbers of buildings and structures on
					// the parcel, taken from N_ON.
					text += "Кадастровый или иной номер здания, сооружения, объекта незавершенного строительства, расположенного на земельном участке</td>";
					text += "<td colspan=\"2\" style='border-top:solid windowtext 1pt;border-left:solid windowtext 1pt;border-bottom:none;border-right:solid windowtext 1pt; text-align: center'><i>";
					text += aNewZuData.lstZU[parcelNo - 1].N_ON;
					text += "</i></td></tr><tr>";
					text += "<td style='border-top:solid windowtext 1pt;border-left:solid windowtext 1pt;border-bottom:none;border-right:solid windowtext 1pt; text-align: center'>7</td>";
					text += "<td colspan=\"4\" style='border-top:solid windowtext 1pt;border-left:solid windowtext 1pt;border-bottom:none;border-right:solid windowtext 1pt; text-align: left'>";
					// Item 7 holds the other information from Other. This row is the last row of
					// the parcel's block.
					text += "Иные сведения</td>";
					text += "<td colspan=\"2\" style='border-top:solid windowtext 1pt;border-left:solid windowtext 1pt;border-bottom:none;border-right:solid windowtext 1pt; text-align: center'><i>";
					text += aNewZuData.lstZU[parcelNo - 1].Other;
					text += "</i></td></tr>";
					++parcelNo;
				}
				// Section 4 is written to "[4]".
				hTMLFile.ReplaceBookMark("[4]", text);
				// One string carries both section 3 and section 3.1 and is written under the
				// single key "[3]".
				int num5 = aNewZuData.lstZU.Count;
				text = string.Empty;
				text += "<tr>";
				text += " <td colspan=\"7\" style='border-top:solid windowtext 1pt;border-left:solid windowtext 1pt;border-bottom:none;border-right:";
				text += "solid windowtext 1pt; text-align: center;'>";
				// The section 3 heading covers where the boundaries of the parts of the formed
				// parcels lie. It is written once.
				text += "<b>3. Сведения о местоположении границ частей образуемых земельных участков</b>";
				text += "</td>";
				text += "</tr>";
				parcelNo = 1;
				// For each parcel this writes a designation row, then a full point table for each
				// part listed in lstCZU.
				while (parcelNo <= num5) {
					text += "<tr>";
					text += "<td colspan=\"7\" style='border-top:solid windowtext 1pt;border-left:solid windowtext 1pt;border-bottom:none;border-right:";
					text += "solid windowtext 1pt; text-align: left;'>";
					text = text + "<b>Обозначение земельного участка</b>  <u>" + aNewZuData.lstZU[parcelNo - 1].KN + "</u>";
					text += "</td>";
					text += "</tr>";
					// partNo counts from 1 and reads lstCZU[partNo - 1]. A parcel with no parts
					// gets only its designation row.
					int partNo = 1;
					while (partNo <= aNewZuData.lstZU[parcelNo - 1].lstCZU.Count) {
						text += "<tr>";
						text += "<td colspan=\"7\" style='border-top:solid windowtext 1pt;border-left:solid windowtext 1pt;border-bottom:none;border-right:";
						text += "solid windowtext 1pt; text-align: left;'>";
						// Each part opens with a row showing its own KN as its record number or
						// designation.
						text = text + "<b>Учетный номер или обозначение части</b>  <u>" + aNewZuData.lstZU[parcelNo - 1].lstCZU[partNo - 1].KN + "</u>";
						text += "</td>";
						text += "</tr>";
						text += " <tr>";
						// The first header cell and the Mt column (mean square error of the point
						// position) each span two rows. The row below therefore fills only the X
						// and Y columns and the cell under the point-fixing description.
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
						// This second header row supplies X and Y under "Coordinates, m". The cell
						// with no top border continues the fixing-description header above it.
						text += "<tr>";
						text += "<td style='border-top:solid windowtext 1pt;border-left:solid windowtext 1pt;border-bottom:none;border-right:";
						text += "solid windowtext 1pt; text-align: center'>";
						text += "<b>X</b>";
						text += "</td>";
						text += " <td style='border-top:solid windowtext 1pt;border-left:solid windowtext 1pt;border-bottom:none;border-right:";
						text += "solid windowtext 1pt; text-align: center'>";
						text += "<b>Y</b>";
						text += "</td>";
						text += " <td colspan=\"2\" style='border-top:none;border-left:solid windowtext 1pt;border-bottom:none;border-right:";
						text += "solid windowtext 1pt; text-align: center'>";
						text += "<b> </b>";
						text += "</td>";
						text += "</tr>";
						// This row numbers the five point-table columns 1 to 5, split 1 + 1 + 1 +
						// 2 + 2 = 7.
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
						// Rows with Col[1] == "$" are markers. When Col[0] is not empty, the row
						// becomes a caption spanning all 7 columns, showing only Col[0] (for
						// example a contour name). When Col[0] is empty, it is printed as an
						// ordinary row, with "&nbsp;" in place of the "$".
						for (int k = 0; k < aNewZuData.lstZU[parcelNo - 1].lstCZU[partNo - 1].GrPartList.Row.Count; k++) {
							// Both sides of & are always evaluated. A null Col[0] is unequal to
							// string.Empty, so a "$" row whose Col[0] is null takes the caption
							// branch and prints an empty caption.
							if (!(aNewZuData.lstZU[parcelNo - 1].lstCZU[partNo - 1].GrPartList.Row[k].Col[1] == "$" &
								aNewZuData.lstZU[parcelNo - 1].lstCZU[partNo - 1].GrPartList.Row[k].Col[0] != string.Empty)) {
								// This writes back into the caller's GrPartList, so after the call
								// the marker cell holds "&nbsp;" instead of "$". Because the row
								// is then printed as an ordinary row either way, calling this
								// method again gives the same HTML for it.
								if (aNewZuData.lstZU[parcelNo - 1].lstCZU[partNo - 1].GrPartList.Row[k].Col[1] == "$")
									aNewZuData.lstZU[parcelNo - 1].lstCZU[partNo - 1].GrPartList.Row[k].Col[1] = "&nbsp;";

								// An ordinary row prints Col[0] to Col[4] as point name, X, Y, Mt
								// and fixing description. Every row that reaches here must
								// therefore hold five Col entries.
								text += "<tr>";
								text += "<td style='border-top:solid windowtext 1pt;border-left:solid windowtext 1pt;border-bottom:none;border-right:";
								text += "solid windowtext 1pt; text-align: center'>";
								text += aNewZuData.lstZU[parcelNo - 1].lstCZU[partNo - 1].GrPartList.Row[k].Col[0];
								text += "</td>";
								text += "<td style='border-top:solid windowtext 1pt;border-left:solid windowtext 1pt;border-bottom:none;border-right:";
								text += "solid windowtext 1pt; text-align: center'>";
								text += aNewZuData.lstZU[parcelNo - 1].lstCZU[partNo - 1].GrPartList.Row[k].Col[1];
								text += "</td>";
								text += "<td style='border-top:solid windowtext 1pt;border-left:solid windowtext 1pt;border-bottom:none;border-right:";
								text += "solid windowtext 1pt; text-align: center'>";
								text += aNewZuData.lstZU[parcelNo - 1].lstCZU[partNo - 1].GrPartList.Row[k].Col[2];
								text += "</td>";
								text += "<td colspan=\"2\" style='border-top:solid windowtext 1pt;border-left:solid windowtext 1pt;border-bottom:none;border-right:";
								text += "solid windowtext 1pt; text-align: center'>";
								text += aNewZuData.lstZU[parcelNo - 1].lstCZU[partNo - 1].GrPartList.Row[k].Col[3];
								text += "</td>";
								text += "<td colspan=\"2\" style='border-top:solid windowtext 1pt;border-left:solid windowtext 1pt;border-bottom:none;border-right:";
								text += "solid windowtext 1pt; text-align: center'>";
								text += aNewZuData.lstZU[parcelNo - 1].lstCZU[partNo - 1].GrPartList.Row[k].Col[4];
								text += "</td>";
								text += "</tr>";
							}
							else {
								// A caption row reads only Col[0] and spans the whole width. The
								// rest of that row's cells are never printed.
								text += "<tr>";
								text += "<td colspan=\"7\" style='border-top:solid windowtext 1pt;border-left:solid windowtext 1pt;border-bottom:none;border-right:";
								text += "solid windowtext 1pt; text-align: center'>";
								text += aNewZuData.lstZU[parcelNo - 1].lstCZU[partNo - 1].GrPartList.Row[k].Col[0];
								text += "</td>";
								text += "</tr>";
							}
						}
						++partNo;
					}
					++parcelNo;
				}
				// The 3.1 heading, on parcels formed by redistribution, is appended only once,
				// after the last parcel's part tables. It is therefore not repeated per parcel.
				text += "<tr>";
				text += " <td colspan=\"7\" style='border-top:solid windowtext 1pt;border-left:solid windowtext 1pt;border-bottom:none;border-right:";
				text += "solid windowtext 1pt; text-align: center;'>";
				text += "<b>3.1. Сведения об образовании земельных участков путем перераспределения</b>";
				text += "</td>";
				text += "</tr>";
				// num5 is reassigned from the same list and parcelNo is reset, so the 3.1 loop goes
				// over all the parcels again from the first one.
				num5 = aNewZuData.lstZU.Count;
				parcelNo = 1;
				while (parcelNo <= num5) {
					text += "<tr>";
					text += "<td colspan=\"7\" style='border-top:solid windowtext 1pt;border-left:solid windowtext 1pt;border-bottom:none;border-right:";
					text += "solid windowtext 1pt; text-align: left;'>";
					// This designation uses KNREAL, whereas every other section labels the parcel
					// with KN.
					text = text + "<b>Обозначение земельного участка</b>  <u>" + aNewZuData.lstZU[parcelNo - 1].KNREAL + "</u>";
					text += "</td>";
					text += "</tr>";
					// The first header cell is a blank that spans two rows. "Source of formation"
					// and "Parts of parcels (territories) included in the formed parcel" each span
					// 3 columns, giving 1 + 3 + 3 = 7.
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
					// The second header row splits each 3-column group into cadastral number (2)
					// plus area (1), and designation (2) plus area (1).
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
					// This row numbers the columns 1 to 5 with spans 1 + 2 + 1 + 2 + 1.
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
					// This k is a separate variable from the for-loop k used in section 3, whose
					// scope ended with that loop. It counts from 1 and reads Row[k - 1].
					int k = 1;
					while (k <= aNewZuData.lstZU[parcelNo - 1].RealList.Row.Count) {
						// RealList rows are printed as they are, with no "$" marker handling.
						// Col[0] to Col[4] fill the blank-headed column, the cadastral number, its
						// area, the part designation and the part area.
						text += "<tr>";
						text += "<td style='border-top:solid windowtext 1pt;border-left:solid windowtext 1pt;border-bottom:none;border-right:";
						text += "solid windowtext 1pt; text-align: center'>";
						text += aNewZuData.lstZU[parcelNo - 1].RealList.Row[k - 1].Col[0];
						text += "</td>";
						text += "<td colspan=\"2\" style='border-top:solid windowtext 1pt;border-left:solid windowtext 1pt;border-bottom:none;border-right:";
						text += "solid windowtext 1pt; text-align: center'>";
						text += aNewZuData.lstZU[parcelNo - 1].RealList.Row[k - 1].Col[1];
						text += "</td>";
						text += "<td style='border-top:solid windowtext 1pt;border-left:solid windowtext 1pt;border-bottom:none;border-right:";
						text += "solid windowtext 1pt; text-align: center'>";
						text += aNewZuData.lstZU[parcelNo - 1].RealList.Row[k - 1].Col[2];
						text += "</td>";
						text += "<td colspan=\"2\" style='border-top:solid windowtext 1pt;border-left:solid windowtext 1pt;border-bottom:none;border-right:";
						text += "solid windowtext 1pt; text-align: center'>";
						text += aNewZuData.lstZU[parcelNo - 1].RealList.Row[k - 1].Col[3];
						text += "</td>";
						text += "<td style='border-top:solid windowtext 1pt;border-left:solid windowtext 1pt;border-bottom:none;border-right:";
						text += "solid windowtext 1pt; text-align: center'>";
						text += aNewZuData.lstZU[parcelNo - 1].RealList.Row[k - 1].Col[4];
						text += "</td>";
						text += "</tr>";
						++k;
					}
					++parcelNo;
				}
				// The combined text for sections 3 and 3.1 goes to "[3]".
				hTMLFile.ReplaceBookMark("[3]", text);
				int num7 = aNewZuData.lstZU.Count;
				text = string.Empty;
				text += "<tr>";
				text += " <td colspan=\"7\" style='border-top:solid windowtext 1pt;border-left:solid windowtext 1pt;border-bottom:none;border-right:";
				text += "solid windowtext 1pt; text-align: center;'>";
				// The heading for section 2, on the boundary parts of the parcels being formed, is
				// written once before the parcel loop.
				text += "<b>2. Сведения о частях границ образуемых земельных участков</b>";
				text += "</td>";
				text += "</tr>";
				parcelNo = 1;
				while (parcelNo <= num7) {
					text += "<tr>";
					text += "<td colspan=\"7\" style='border-top:solid windowtext 1pt;border-left:solid windowtext 1pt;border-bottom:none;border-right:";
					text += "solid windowtext 1pt; text-align: left;'>";
					text = text + "<b>Обозначение земельного участка</b>  <u>" + aNewZuData.lstZU[parcelNo - 1].KN + "</u>";
					text += "</td>";
					text += "</tr>";
					text += "<tr>";
					// "Boundary part designation" spans the two point columns. The
					// horizontal-distance header S spans 3 columns and two rows, and the
					// description of how the boundary part runs spans 2, giving 2 + 3 + 2 = 7.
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
					// The second header row names the two point columns "from pt." and "to pt.".
					// The blank cell with no top border continues the description header above it.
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
					// This row numbers the four columns 1 to 4 with spans 1 + 1 + 3 + 2.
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
					// GrList rows are read at Col[0] to Col[3] only. Col[4], if present, is never
					// printed in this section.
					for (int k = 0; k < aNewZuData.lstZU[parcelNo - 1].GrList.Row.Count; k++) {
						// The marker test is the same as in section 3: "$" in the "to point" cell
						// with a non-empty Col[0] turns the row into a full-width caption.
						if (!(aNewZuData.lstZU[parcelNo - 1].GrList.Row[k].Col[1] == "$" & aNewZuData.lstZU[parcelNo - 1].GrList.Row[k].Col[0] != string.Empty)) {
							// This also writes "&nbsp;" back into the caller's GrList.
							if (aNewZuData.lstZU[parcelNo - 1].GrList.Row[k].Col[1] == "$")
								aNewZuData.lstZU[parcelNo - 1].GrList.Row[k].Col[1] = "&nbsp;";

							// An ordinary row prints the start point, the end point, the distance
							// across 3 columns and the description across 2.
							text += "<tr>";
							text += "<td style='border-top:solid windowtext 1pt;border-left:solid windowtext 1pt;border-bottom:none;border-right:";
							text += "solid windowtext 1pt; text-align: center'>";
							text += aNewZuData.lstZU[parcelNo - 1].GrList.Row[k].Col[0];
							text += "</td>";
							text += "<td style='border-top:solid windowtext 1pt;border-left:solid windowtext 1pt;border-bottom:none;border-right:";
							text += "solid windowtext 1pt; text-align: center'>";
							text += aNewZuData.lstZU[parcelNo - 1].GrList.Row[k].Col[1];
							text += "</td>";
							text += "<td colspan=\"3\" style='border-top:solid windowtext 1pt;border-left:solid windowtext 1pt;border-bottom:none;border-right:";
							text += "solid windowtext 1pt; text-align: center'>";
							text += aNewZuData.lstZU[parcelNo - 1].GrList.Row[k].Col[2];
							text += "</td>";
							text += "<td colspan=\"2\" style='border-top:solid windowtext 1pt;border-left:solid windowtext 1pt;border-bottom:none;border-right:";
							text += "solid windowtext 1pt; text-align: center'>";
							text += aNewZuData.lstZU[parcelNo - 1].GrList.Row[k].Col[3];
							text += "</td>";
							text += "</tr>";
						}
						else {
							// In a caption row only Col[0] is shown, centred across all 7 columns.
							text += "<tr>";
							text += "<td colspan=\"7\" style='border-top:solid windowtext 1pt;border-left:solid windowtext 1pt;border-bottom:none;border-right:";
							text += "solid windowtext 1pt; text-align: center'>";
							text += aNewZuData.lstZU[parcelNo - 1].GrList.Row[k].Col[0];
							text += "</td>";
							text += "</tr>";
						}
					}
					++parcelNo;
				}
				// Section 2 is written to "[2]".
				hTMLFile.ReplaceBookMark("[2]", text);
				int num8 = aNewZuData.lstZU.Count;
				text = string.Empty;
				text += "<tr>";
				text += " <td colspan=\"7\" style='border-top:solid windowtext 1pt;border-left:solid windowtext 1pt;border-bottom:none;border-right:";
				text += "solid windowtext 1pt; text-align: center;'>";
				// The heading for section 1, on the characteristic boundary points of the formed
				// parcels, is written once.
				text += "<b>1. Сведения о характерных точках границ образуемых земельных участков</b>";
				text += "</td>";
				text += "</tr>";
				parcelNo = 1;
				// The point table here has the same layout as in section 3, but it is built once
				// per parcel from PointList, with no part level in between.
				while (parcelNo <= num8) {
					text += "<tr>";
					text += " <td colspan=\"7\" style='border-top:solid windowtext 1pt;border-left:solid windowtext 1pt;border-bottom:none;border-right:";
					text += " solid windowtext 1pt; text-align: left;'>";
					text = text + " <b>Обозначение земельного участка</b>  <u>" + aNewZuData.lstZU[parcelNo - 1].KN + "</u>";
					text += " </td>";
					text += "</tr>";
					text += " <tr>";
					// As in section 3, the point-name header and the Mt header each span two rows,
					// so the next header row carries only X, Y and the blank cell under the fixing
					// description.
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
					// Each PointList row needs five Col entries unless it is a caption, which
					// reads Col[0] only.
					for (int k = 0; k < aNewZuData.lstZU[parcelNo - 1].PointList.Row.Count; k++) {
						if (!(aNewZuData.lstZU[parcelNo - 1].PointList.Row[k].Col[1] == "$" & aNewZuData.lstZU[parcelNo - 1].PointList.Row[k].Col[0] != string.Empty)) {
							// PointList is rewritten in the same way as GrPartList and GrList.
							// After the call, "$" survives in these three lists only in rows whose
							// Col[0] is not empty, that is, in caption rows.
							if (aNewZuData.lstZU[parcelNo - 1].PointList.Row[k].Col[1] == "$")
								aNewZuData.lstZU[parcelNo - 1].PointList.Row[k].Col[1] = "&nbsp;";

							// An ordinary row prints point name, X, Y, Mt and fixing description,
							// split 1 + 1 + 1 + 2 + 2.
							text += "<tr>";
							text += "<td style='border-top:solid windowtext 1pt;border-left:solid windowtext 1pt;border-bottom:none;border-right:";
							text += "solid windowtext 1pt; text-align: center'>";
							text += aNewZuData.lstZU[parcelNo - 1].PointList.Row[k].Col[0];
							text += "</td>";
							text += "<td style='border-top:solid windowtext 1pt;border-left:solid windowtext 1pt;border-bottom:none;border-right:";
							text += "solid windowtext 1pt; text-align: center'>";
							text += aNewZuData.lstZU[parcelNo - 1].PointList.Row[k].Col[1];
							text += "</td>";
							text += "<td style='border-top:solid windowtext 1pt;border-left:solid windowtext 1pt;border-bottom:none;border-right:";
							text += "solid windowtext 1pt; text-align: center'>";
							text += aNewZuData.lstZU[parcelNo - 1].PointList.Row[k].Col[2];
							text += "</td>";
							text += "<td colspan=\"2\" style='border-top:solid windowtext 1pt;border-left:solid windowtext 1pt;border-bottom:none;border-right:";
							text += "solid windowtext 1pt; text-align: center'>";
							text += aNewZuData.lstZU[parcelNo - 1].PointList.Row[k].Col[3];
							text += "</td>";
							text += "<td colspan=\"2\" style='border-top:solid windowtext 1pt;border-left:solid windowtext 1pt;border-bottom:none;border-right:";
							text += "solid windowtext 1pt; text-align: center'>";
							text += aNewZuData.lstZU[parcelNo - 1].PointList.Row[k].Col[4];
							text += " </td>";
							text += "</tr>";
						}
						else {
							// A caption row spans the full grid and shows Col[0] alone.
							text += "<tr>";
							text += "<td colspan=\"7\" style='border-top:solid windowtext 1pt;border-left:solid windowtext 1pt;border-bottom:none;border-right:";
							text += "solid windowtext 1pt; text-align: center'>";
							text += aNewZuData.lstZU[parcelNo - 1].PointList.Row[k].Col[0];
							text += "</td>";
							text += "</tr>";
						}
					}
					++parcelNo;
				}
				// Section 1 is the last table written, going to "[1]".
				hTMLFile.ReplaceBookMark("[1]", text);
				// After all tables, the "[Лист]" key gets N_Page from the data. This happens only
				// when aNewZuData is not null.
				hTMLFile.ReplaceBookMark("[Лист]", aNewZuData.N_Page);
			}
			// Reached both after a full fill-in and when aNewZuData is null. In the null case the
			// object comes back with no replacements made.
			return hTMLFile;
		}
	}
}
