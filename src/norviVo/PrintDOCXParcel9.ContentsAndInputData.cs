/*
 * Builds parts of a DOCX document with the Novacode DocX library: an extra title sheet listing
 * customers, a contents table and the rows of an input-data table. The Print methods read the
 * first selected object's parent file and the checked list items, fill Titul_NMP, Header_NMP or
 * InputData_NMP, and pass them to a rendering method. DOCX_Header draws a bordered table whose
 * page column refers to bookmarks named "_TOREF$BEG$" or "_TOREF$END$" plus a five-digit key. Each
 * Print method reads arrObjSel[0], so the array must not be empty.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Novacode;
using kiCommonType;
using alvaVel;
using garveRo;
using System.Drawing;

namespace norviVo
{
	public partial class PrintDOCXParcel9
	{
		/// <summary>
		/// Joins the linked subjects of the parent file into one string, one subject per line, each
		/// followed by a newline, then renders it and returns true.
		/// </summary>
		public bool DOCX_PrintTitulDOP(Novacode.DocX document, kiCommonType.ALLObjectInfoItem[] arrObjSel, kiCommonType.ZUSostavMP _mp, int counts)
		{
			Titul_NMP crTitul = new Titul_NMP();
			ALLLinkFileSubject[] lParts = ALLLinkFileSubject.GetList(arrObjSel[0].FileParent);
			string strFIO_KI = string.Empty;
			foreach (ALLLinkFileSubject linklist in lParts)
			{
				strFIO_KI = strFIO_KI + linklist.Subject.ToString() + Environment.NewLine;
			}
			crTitul.FIO_KI = strFIO_KI;
			DOCX_TitulDOP(document, crTitul);
			
			return true;
		}
		public void DOCX_TitulDOP(Novacode.DocX document, Titul_NMP aTitul)
		{
			// Appends three paragraphs at the end of the document: a bold centred heading, a
			// left-aligned label, and the customer text passed through PB at 10 pt.
			Paragraph paragraph1 = document.InsertParagraph("Дополнительный лист к титульному листу");
			paragraph1.Font(new FontFamily("Times New Roman")).FontSize(12);
			paragraph1.Bold();
			paragraph1.Alignment = Alignment.center;
			Paragraph paragraph2 = document.InsertParagraph("Сведения о заказчиках:");
			paragraph2.Font(new FontFamily("Times New Roman")).FontSize(12);
			paragraph2.Alignment = Alignment.left;
			Paragraph paragraph3 = document.InsertParagraph(PB(aTitul.FIO_KI));
			paragraph3.Font(new FontFamily("Times New Roman")).FontSize(10);
			paragraph3.Alignment = Alignment.left;
		}

		public bool DOCX_PrintOgl(Novacode.DocX document, kiCommonType.ALLObjectInfoItem[] arrObjSel, System.Windows.Forms.CheckedListBox _cb, kiCommonType.ZUSostavMP _mp)
		{
			Header_NMP crHeader = new Header_NMP();
			int i;

			i = 0;
			// Numbers the checked items consecutively. The third column is the item index plus
			// one, padded to five digits, so index 12 gives "00013". DOCX_Header uses that value
			// as a bookmark key.
			if ((_cb.CheckedIndices.Count > 0))
			{
				int X9 = default(int);
				int loopTo = _cb.CheckedIndices.Count;
				// The loop counter is 1-based, so every lookup uses X9 - 1.
				for (X9 = 1; X9 <= loopTo; X9++)
				{
					i = i + 1;
					if (!GetMenuType())
					{
						crHeader.HeaderList.AddRow(new string[] { i.ToString(), _cb.Items[_cb.CheckedIndices[X9 - 1]].ToString(), (_cb.CheckedIndices[X9 - 1] + 1).ToString().PadLeft(5, '0')});

					}

					else
					{
						// When GetMenuType() is true, checked indices 0 and 1 are skipped, and i
						// is decremented to undo the increment above. For example, checked indices
						// 0, 3 and 5 give rows numbered 1 (index 3) and 2 (index 5).
						if (_cb.CheckedIndices[X9 - 1] == 0)
						{
							i = i - 1;
						}
						else if (_cb.CheckedIndices[X9 - 1] == 1)
						{
							i = i - 1;
						}

						if (_cb.CheckedIndices[X9 - 1] != 0 & _cb.CheckedIndices[X9 - 1] != 1)
						{
							crHeader.HeaderList.AddRow(new string[] { i.ToString(), _cb.Items[_cb.CheckedIndices[X9 - 1]].ToString(), (_cb.CheckedIndices[X9 - 1] + 1).ToString().PadLeft(5, '0')});

						}
					}
				}
			}

			ALLDocInfoItem[] DOCS = arrObjSel[0].FileParent.GetDocList();
			// The separator row has a one-character key, so DOCX_Header leaves its page cell
			// blank.
			crHeader.HeaderList.AddRow(new string[] { " ", "Приложения:", " " });

			// Documents are listed only when _mp.Other is set and doInMPlan is true. Their
			// numbering continues from the sections, and the "-" key leaves their page cell blank.
			foreach (ALLDocInfoItem n in DOCS)
			{
				if (_mp.Other)
				{
					if (n.doInMPlan)
					{
						i = i + 1;
						crHeader.HeaderList.AddRow(new string[] { i.ToString(), n.GetDocInfoOgl(), "-" });

					}
				}
			}

			crHeader.N_Page = "2";
			DOCX_Header(document, crHeader);

			return true;
		}

		public void DOCX_Header(Novacode.DocX document, Header_NMP aHeader)
		{
			double widthNum = 75.5905532836914;
			double widthSection = 491.3385925292969;
			double widthPages = 113.38583374023438;
			double titleHeight = 35.52756118774414;

			// Four fixed rows hold the title, the "Содержание" line, the column captions and the
			// column numbers. They are followed by one row per HeaderList entry.
			int rowCount = 4 + aHeader.HeaderList.Row.Count;
			// Five columns are created, and columns 1–3 are merged in each row from index 2 on, so
			// three columns show.
			Novacode.Table tableTemplate = document.AddTable(rowCount, 5);
			tableTemplate.Alignment = Alignment.right;
			tableTemplate.Design = TableDesign.TableNormal;
			tableTemplate.AutoFit = AutoFit.ColumnWidth;
			Novacode.Table table = document.InsertTable(tableTemplate);
			int r;
			bool sectionSplit;
			for (int w = 0; w < rowCount; w++)
			{
				// Keeps each row whole rather than split over a page break.
				table.Rows[w].BreakAcrossPages = false;
			}

			// заголовок документа
			table.Rows[0].MergeCellsEmpty(0, 4);
			table.Rows[0].Cells[0].Paragraphs.First().Append("МЕЖЕВОЙ ПЛАН").Font(new FontFamily("Times New Roman")).FontSize(12).Bold().Alignment = Alignment.center;
			// Opens the page range of the contents under key 00002. The matching END bookmark is
			// added to the page cell of the last data row.
			table.Rows[0].Cells[0].Paragraphs.First().AppendBookmark("_TOREF$BEG$00002");
			DOCX_HeaderBorders(table.Rows[0].Cells[0], false);
			table.Rows[0].Height = titleHeight;
			table.Rows[0].Cells[0].VerticalAlignment = VerticalAlignment.Center;

			table.Rows[1].MergeCellsEmpty(0, 4);
			table.Rows[1].Cells[0].Paragraphs.First().Append("Содержание").Font(new FontFamily("Times New Roman")).FontSize(12).Bold().Alignment = Alignment.center;
			DOCX_HeaderBorders(table.Rows[1].Cells[0], false);
			table.Rows[1].Height = titleHeight;
			table.Rows[1].Cells[0].VerticalAlignment = VerticalAlignment.Center;

			// шапка таблицы
			r = 2;
			// In both caption rows the page cell is filled first, then columns 1–3 are merged and
			// the section and number cells are filled. Data rows follow the same order.
			DOCX_HeaderCaption(table.Rows[r].Cells[4], "Номера листов", widthPages);
			table.Rows[r].MergeCellsEmpty(1, 3);
			DOCX_HeaderCaption(table.Rows[r].Cells[1], "Разделы межевого плана", widthSection);
			DOCX_HeaderCaption(table.Rows[r].Cells[0], "№п/п", widthNum);
			r++;
			DOCX_HeaderCaption(table.Rows[r].Cells[4], "3", widthPages);
			table.Rows[r].MergeCellsEmpty(1, 3);
			DOCX_HeaderCaption(table.Rows[r].Cells[1], "2", widthSection);
			DOCX_HeaderCaption(table.Rows[r].Cells[0], "1", widthNum);

			// строки содержания
			sectionSplit = false;
			for (int y = 0; y < aHeader.HeaderList.Row.Count; y++)
			{
				r++;
				string pageKey = aHeader.HeaderList.Row[y].Col[2];
				Novacode.Cell pageCell = table.Rows[r].Cells[4];
				// Keys of five or more characters produce page references. Shorter values such as
				// "-" or " " give an empty cell.
				if (pageKey.Length > 4)
				{
					// Key "00001" is printed as the literal page 1.
					if (pageKey == "00001")
					{
						pageCell.Paragraphs.First().Append("1");
					}
					else if (pageKey == "00013")
					{
						// Key "00013" shows its BEG–END page range and records that it appeared,
						// for the "00014" row.
						sectionSplit = true;
						pageCell.Paragraphs.First().AppendPageNumberBookmark("_TOREF$BEG$" + pageKey);
						pageCell.Paragraphs.First().Append("-");
						pageCell.Paragraphs.First().AppendPageNumberBookmark("_TOREF$END$" + pageKey);
					}
					else if (pageKey == "00014")
					{
						// Key "00014" shows the start page of 00013 before ", стр.2", but only if
						// a 00013 row came earlier. Otherwise it shows just ", стр.2".
						if (sectionSplit)
						{
							pageCell.Paragraphs.First().AppendPageNumberBookmark("_TOREF$BEG$00013");
						}
						pageCell.Paragraphs.First().Append(", стр.2");
					}
					else
					{
						// Any other key shows a range, e.g. "00005" shows the page of
						// _TOREF$BEG$00005, a dash, then the page of _TOREF$END$00005.
						pageCell.Paragraphs.First().AppendPageNumberBookmark("_TOREF$BEG$" + pageKey);
						pageCell.Paragraphs.First().Append("-");
						pageCell.Paragraphs.First().AppendPageNumberBookmark("_TOREF$END$" + pageKey);
					}
				}
				else
				{
					pageCell.Paragraphs.First().Append(" ");
				}
				pageCell.Paragraphs.First().Font(new FontFamily("Times New Roman")).FontSize(10).Italic().Alignment = Alignment.left;
				DOCX_HeaderBorders(pageCell, true);
				// Closes the 00002 range opened in the title row. DOCX_PrintOgl always adds the
				// "Приложения:" row, so the table it builds has a last row.
				if (y == aHeader.HeaderList.Row.Count - 1)
				{
					pageCell.Paragraphs.First().AppendBookmark("_TOREF$END$00002");
				}
				pageCell.VerticalAlignment = VerticalAlignment.Center;
				pageCell.Width = widthPages;

				table.Rows[r].MergeCellsEmpty(1, 3);
				DOCX_HeaderRowCell(table.Rows[r].Cells[1], aHeader.HeaderList.Row[y].Col[1], widthSection);
				DOCX_HeaderRowCell(table.Rows[r].Cells[0], aHeader.HeaderList.Row[y].Col[0], widthNum);
			}
		}

		/// <summary>
		/// Caption cells are bold and centred, with no bottom border set.
		/// </summary>
		private void DOCX_HeaderCaption(Novacode.Cell cell, string text, double width)
		{
			cell.Paragraphs.First().Append(text).Font(new FontFamily("Times New Roman")).FontSize(10).Bold().Alignment = Alignment.center;
			DOCX_HeaderBorders(cell, false);
			cell.VerticalAlignment = VerticalAlignment.Center;
			cell.Width = width;
		}

		private void DOCX_HeaderRowCell(Novacode.Cell cell, string text, double width)
		{
			// Body cells pass their text through PB and are italic and left-aligned.
			cell.Paragraphs.First().Append(PB(text)).Font(new FontFamily("Times New Roman")).FontSize(10).Italic().Alignment = Alignment.left;
			DOCX_HeaderBorders(cell, true);
			cell.VerticalAlignment = VerticalAlignment.Center;
			cell.Width = width;
		}

		private void DOCX_HeaderBorders(Novacode.Cell cell, bool withBottom)
		{
			// One single black line is used for every side set. The bottom edge is set only when
			// withBottom is true.
			Novacode.Border line = new Novacode.Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black);
			cell.SetBorder(TableCellBorderType.Right, line);
			cell.SetBorder(TableCellBorderType.Left, line);
			cell.SetBorder(TableCellBorderType.Top, line);
			if (withBottom)
			{
				cell.SetBorder(TableCellBorderType.Bottom, line);
			}
		}

		/// <summary>
		/// The result is true boxed and cast to T, so T must be bool or object; any other T makes
		/// the cast throw InvalidCastException.
		/// </summary>
		public T DOCX_PrintInputData<T>(Novacode.DocX document, kiCommonType.ALLObjectInfoItem[] arrObjSel, System.Windows.Forms.CheckedListBox _cb, kiCommonType.ZUSostavMP _mp, string FistPageNum, bool markbeg, bool markend, DateTime dateend)
		{
			InputData_NMP crInputData = new InputData_NMP();

			ALLDocInfoItem[] DOCS = arrObjSel[0].FileParent.GetDocList();

			int X33 = 0;

			kiCommonType.dictVidDoc dictVid = new kiCommonType.dictVidDoc();

			foreach (ALLDocInfoItem doc in DOCS)
			{
				// Only documents with doInclude set become rows, numbered from 1. The kind column
				// takes the first value of the dictionary record for doDocId, or "-" if none is
				// found, and every cell goes through RT.
				if (doc.doInclude == true)
				{
					X33 = X33 + 1;
					string s = "-";
					var myvid = dictVid.GetRecById(doc.doDocId);
					if (myvid != null)
						s = myvid.Value[0];

					string[] cRECORDROW = new string[]{RT(X33.ToString()), RT(s), RT(doc.GetDocFullDate()), RT(doc.GetDocFullNum()), RT(doc.doDocName), RT(doc.GetDocInfoDop())};
					crInputData.DocList8.AddRow(cRECORDROW);
				}
			}
			// With no included documents, one row of dashes is added so the table always has a
			// data row.
			if (crInputData.DocList8.Row.Count == 0)
			{
				string[] cRECORDROW = new string[]{"-", "-", "-", "-", "-", "-"};
				crInputData.DocList8.AddRow(cRECORDROW);

			}

			crInputData.N_Page = FistPageNum.ToString();

			// markbeg, markend and dateend are passed on unchanged to the renderer.
			DOCX_InputData(document, crInputData, markbeg, markend, dateend);

			object result = true;
			return (T)result;
		}
	}

} // namespace norviVo
