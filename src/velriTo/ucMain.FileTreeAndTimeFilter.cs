/*
 * Drives a tree of file records, where each record node's Tag holds an ALLFileInfoItem, plus the
 * toolbar, context-menu and filter controls around it. Before the selection moves, unsaved edits
 * on the current property tab can cancel it, an unsaved new record's node is removed, and a record
 * checked out to this list is checked in. AfterSelect then hands off to OnChangeSelection, and
 * EnableControlsOnFileSelected sets the buttons from the record's status. Every sort, date, number
 * and text filter handler updates shared filter fields or sort flags, usually saves the choice
 * with SetConfigVal, and rebuilds the tree through FillFiles(GetCurrentFileType()).
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data.SqlClient;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

using alvaVel;
using kiCommonType;
using garveRo;
using velriTo.Properties;

namespace velriTo
{
	public partial class ucMain : UserControl
	{
		/// <summary>
		/// Sets the toolbar buttons and property pages for the chosen record. A record whose New
		/// flag is set gets delete, archive, unarchive and copy disabled, its property pages
		/// hidden, and the request tab forced. For any other record the status picks the buttons
		/// and the open tab is kept through iCASE.
		/// </summary>
		public void EnableControlsOnFileSelected(ALLFileInfoItem fii)
		{
			bool btmp;
			if (fii.New)
			{
				tsbDelFile.Enabled = tsbArchFile.Enabled = tsbUnarchFile.Enabled = tsCopy.Enabled = btmp = false;

				HidePropPages();
				tcFileProp.SelectedTab = tpFileReq;
			}
			else
			{
				// iCASE groups the open tab for ShowPropPages: 0 for the request tab, 1 for
				// documents, 2 for any InfoGZK tab, 3 for any Project tab. A tab matching none
				// stays 0. For example, with tpProjectKPT open only the tpProjectKPT test matches,
				// so iCASE is 3.
				int iCASE = 0;
				if (tcFileProp.SelectedTab == tpFileReq) iCASE = 0;
				if (tcFileProp.SelectedTab == tpFileDocs) iCASE = 1;
				if (tcFileProp.SelectedTab == tpInfoGZKParcel) iCASE = 2;
				if (tcFileProp.SelectedTab == tpProjectParcel) iCASE = 3;
				if (tcFileProp.SelectedTab == tpInfoGZKKPT) iCASE = 2;
				if (tcFileProp.SelectedTab == tpProjectKPT) iCASE = 3;
				if (tcFileProp.SelectedTab == tpInfoGZKBuild) iCASE = 2;
				if (tcFileProp.SelectedTab == tpProjectBuild) iCASE = 3;
				if (tcFileProp.SelectedTab == tpInfoGZKKartaPlan) iCASE = 2;
				if (tcFileProp.SelectedTab == tpProjectKartaPlan) iCASE = 3;


				// There is no default branch, so a status other than these five leaves the buttons
				// and property pages as the previous selection left them.
				switch (fii.flStatus)
				{
					// ALLStatusNone can be archived but not unarchived. The "ArchFile" toolbar
					// action moves a record from this status to ALLStatusNormal.
					case ALLFileStatus.ALLStatusNone:
						tsCopy.Enabled = tsbDelFile.Enabled = btmp = true;
						tsbArchFile.Enabled = true;
						tsbUnarchFile.Enabled = false;
						ShowPropPages(fii, iCASE);
						break;
					// ALLStatusNormal is what "ArchFile" sets and what paints the node gray. Here
					// it offers unarchive, which sets the status back to ALLStatusNone.
					case ALLFileStatus.ALLStatusNormal:
						tsCopy.Enabled = tsbDelFile.Enabled = btmp = true;
						tsbArchFile.Enabled = false;
						tsbUnarchFile.Enabled = true;
						ShowPropPages(fii, iCASE);
						break;
					// Records in this status can be deleted or archived, but copy and unarchive
					// are off. Their property pages are still shown.
					case ALLFileStatus.ALLStatusOnClose:
						tsbDelFile.Enabled = true;
						tsbUnarchFile.Enabled = tsCopy.Enabled = btmp = false;
						tsbArchFile.Enabled = true;
						ShowPropPages(fii, iCASE);
						break;
					// ALLStatusArchive is the only status here that hides the property pages. It
					// leaves only delete and unarchive enabled.
					case ALLFileStatus.ALLStatusArchive:
						tsbDelFile.Enabled = true;
						tsbArchFile.Enabled = tsCopy.Enabled = btmp = false;
						tsbUnarchFile.Enabled = true;
						HidePropPages();
						break;
					// This branch does not assign tsCopy, so copy keeps whatever state it had
					// before.
					case ALLFileStatus.ALLStatusArchiveORG:
						tsbDelFile.Enabled = true;
						tsbArchFile.Enabled = true;
						tsbUnarchFile.Enabled = false;
						ShowPropPages(fii, iCASE);
						break;
				}
			}
		}

		#region Handles

		/// <summary>
		/// Runs before the tree selection changes. The cast requires every page of tcFileProp to be
		/// a ctrlTabPage. When CheckDataChanged returns true, the move is cancelled and the user
		/// stays on the edited record.
		/// </summary>
		private void tvFile_BeforeSelect(object sender, TreeViewCancelEventArgs e)
		{
			ALLFileInfoItem fii = SelectedFile;
			if (fii == null)
				return;

			if (((ctrlTabPage)tcFileProp.SelectedTab).CheckDataChanged()) e.Cancel = true;
			else if (fii.New)
				tvFile.SelectedNode.Remove();
			else
			{
				// Only a record checked out to this list is checked in when the user leaves it.
				// Other check states are left alone.
				if (fii.dpCheckState == ALLFileCheckState.CheckSelfList)
					fii.CheckIn();
			}
		}

		/// <summary>
		/// Fires only when BeforeSelect did not cancel the move.
		/// </summary>
		private void tvFile_AfterSelect(object sender, TreeViewEventArgs e)
		{
			OnChangeSelection();
		}


		/// <summary>
		/// A right-click first moves the selection to the clicked node so the context menu acts on
		/// it. This passes through BeforeSelect, which can veto the move.
		/// </summary>
		private void tvFile_NodeMouseClick(object sender, TreeNodeMouseClickEventArgs e)
		{
			if ((e.Button & MouseButtons.Right) == MouseButtons.Right)
				tvFile.SelectedNode = e.Node;
		}

		/// <summary>
		/// Dispatches toolbar clicks on the item's Tag string. Items with a null Tag are ignored,
		/// and a Tag that matches no case does nothing.
		/// </summary>
		private void tsReg_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
		{
			if (e.ClickedItem.Tag == null) return;
			switch (e.ClickedItem.Tag.ToString())
			{
				case "AddFile":
					AddNewZUDFile(GetCurrentFileType());
					break;
				case "DelFile":
					DelZUDFile();
					break;
				// A refresh is dropped when the open property tab reports unsaved changes, so
				// FillFiles cannot throw those edits away.
				case "RefrFiles":
					// сохранение свойств файл
					{
						ALLFileInfoItem fii = SelectedFile;
						if (fii != null)
							if (((ctrlTabPage)tcFileProp.SelectedTab).CheckDataChanged()) return;
					}
					FillFiles(GetCurrentFileType());
					break;
				case "FindFile":
					{
						// The filter dialog opens with the current customer, contractor, target
						// and end-date filters. They are written back and the tree refilled only
						// when the user presses OK.
						frmFilterFile ff = new frmFilterFile();
						ff.Init(GetCurrentFileType(), filter_id_customer, filter_id_contractor, filter_code_target, filter_date_end);
						if (ff.ShowDialog() == DialogResult.OK)
						{
							filter_id_contractor = ff.ucContractor.ucValue;
							filter_date_end = ff.ucEndDate.ucDateValue;
							filter_id_customer = ff.ucCustomer.ucValue;
							filter_code_target = ff.ucTarget.ucCODE;
							FillFiles(GetCurrentFileType());
						}
					}
					break;
				case "XMLFile":
					// The save dialog's file name starts as the selected record's main name.
					saveXML.FileName = SelectedFile.dpMainName;
					if (saveXML.ShowDialog() == DialogResult.OK)
					{
						allWaitImport fWaitImport = new allWaitImport();
						// Any export failure is shown to the user in a message box. The
						// finally block always closes the wait window, whether the export succeeds
						// or throws.
						try
						{
							fWaitImport.ShowText("Выгрузка дела в XML");
							SelectedFile.CopyToXML(saveXML.FileName);
						}
						catch (Exception ex)
						{
							MessageBox.Show(ex.Message);
						}
						finally
						{
							fWaitImport.Hide();
							fWaitImport.Close();
						}
					}
					break;
				case "XMLImport":
					if (openXML.ShowDialog() == DialogResult.OK)
					{
						allWaitImport fWaitImport = new allWaitImport();

						try
						{
							fWaitImport.ShowText("Загрузка дела из XML");
							// The value passed to RestoreXML depends on the current file type:
							// lmMPPoint for MP files, lmKPPoint for KPT files, and lmTPPoint for
							// any other type.
							int pr = _ctrlObjectPoints.lmTPPoint;
							if (GetCurrentFileType() == ALLFileType.ALLMPFile) pr = _ctrlObjectPoints.lmMPPoint;
							if (GetCurrentFileType() == ALLFileType.ALLKPTFile) pr = _ctrlObjectPoints.lmKPPoint;

							// When RestoreXML returns a record, a node is built with the main name
							// as its text, the item as its Tag and its Id as its Name. Selecting
							// that node fires the usual selection events.
							ALLFileInfoItem resChild = Archiver.GetArchiver().RestoreXML(openXML.FileName, pr);
							if (resChild != null)
							{
								TreeNode res = new TreeNode(resChild.dpMainName);

								res.Tag = resChild;

								res.Name = resChild.Id.ToString();
								AddNodeByFileType(res);
								tvFile.SelectedNode = res;
							}
						}
						catch (Exception ex)
						{
							MessageBox.Show(ex.Message);
						}
						finally
						{
							fWaitImport.Hide(); fWaitImport.Close();
						}
					}
					break;
				case "ArchFile":
					// Archiving here sets the status to ALLStatusNormal and grays the node.
					// Unarchiving sets ALLStatusNone and paints it black. Neither call refills the
					// tree.
					SelectedFile.AlterStatusNoCheck(ALLFileStatus.ALLStatusNormal);
					SelectedFileNode(Color.Gray);
					break;
				case "UnarchFile":
					SelectedFile.AlterStatusNoCheck(ALLFileStatus.ALLStatusNone);
					SelectedFileNode(Color.Black);
					break;
			}
		}
		/// <summary>
		/// Sets up the context menu before it opens. By default Add is shown and Delete and Copy
		/// are hidden, and these defaults stay when nothing is selected.
		/// </summary>
		private void cmsFile_Opening(object sender, CancelEventArgs e)
		{
			TreeNode tn = tvFile.SelectedNode;
			tsmiAddFile.Visible = true; tsmiDelFile.Visible = false;
			tsCopyFile.Visible = false;

			if (tn == null) return;
			// A level-0 node shows Add and Copy but not Delete.
			if (tn.Level == 0)
			{
				tsmiAddFile.Visible = true;
				tsmiDelFile.Visible = false;
				tsCopyFile.Visible = true;
			}
			else
			{
				ALLFileInfoItem fii = (ALLFileInfoItem)tn.Tag;
				if (fii.New)
				{
					// For an unsaved new record the menu does not open at all.
					e.Cancel = true;
				}
				else
				{
					// Menu visibility copies the toolbar buttons' Enabled state, so it depends on
					// EnableControlsOnFileSelected having run for this node. Copy follows the
					// delete button, not tsCopy.
					tsmiAddFile.Visible = tsbAddFile.Enabled;
					tsmiDelFile.Visible = tsbDelFile.Enabled;
					tsCopyFile.Visible = tsbDelFile.Enabled;
				}
			}
		}


		/// <summary>
		/// Builds a label from the registry number and the record name. flName must not be null.
		/// Names longer than 20 characters are cut: a 26-character name becomes its first 20
		/// characters followed by "...".
		/// </summary>
		private string GetShortName(ALLFileInfoItem fii)
		{
			return "Реестровый номер " + fii.flNum + ", " + (fii.flName.Length > 20 ? fii.flName.Substring(0, 20) + "..." : fii.flName);
		}

		#region context

		private void tsmiAddFile_Click(object sender, EventArgs e)
		{
			AddNewZUDFile(GetCurrentFileType());
		}

		private void tsmiDelFile_Click(object sender, EventArgs e)
		{
			DelZUDFile();
		}

		/// <summary>
		/// Each sort handler saves the same four keys and fields, with exactly one of SortName,
		/// SortNum and SortDate set true. SortUp gives the direction, true for ascending. This one
		/// sorts by name, ascending.
		/// </summary>
		private void tsmiSortA_Click(object sender, EventArgs e)
		{
			SetConfigVal("SortUp", "true");
			SetConfigVal("SortName", "true");
			SetConfigVal("SortDate", "false");
			SetConfigVal("SortNum", "false");

			SortUp = true;
			SortName = true;
			SortNum = false;
			SortDate = false;
			FillFiles(GetCurrentFileType());
		}

		/// <summary>
		/// Sorts by name, descending.
		/// </summary>
		private void tsmiSortD_Click(object sender, EventArgs e)
		{
			SetConfigVal("SortUp", "false");
			SetConfigVal("SortName", "true");
			SetConfigVal("SortDate", "false");
			SetConfigVal("SortNum", "false");
			SortUp = false;
			SortName = true;
			SortNum = false;
			SortDate = false;
			FillFiles(GetCurrentFileType());
		}

		/// <summary>
		/// Sorts by number, ascending.
		/// </summary>
		private void tsmiSortNA_Click(object sender, EventArgs e)
		{
			SetConfigVal("SortUp", "true");
			SetConfigVal("SortName", "false");
			SetConfigVal("SortDate", "false");
			SetConfigVal("SortNum", "true");
			SortUp = true;
			SortName = false;
			SortNum = true;
			SortDate = false;
			FillFiles(GetCurrentFileType());
		}

		/// <summary>
		/// Sorts by number, descending.
		/// </summary>
		private void tsmiSortND_Click(object sender, EventArgs e)
		{
			SetConfigVal("SortUp", "false");
			SetConfigVal("SortName", "false");
			SetConfigVal("SortDate", "false");
			SetConfigVal("SortNum", "true");
			SortUp = false;
			SortName = false;
			SortNum = true;
			SortDate = false;
			FillFiles(GetCurrentFileType());
		}

		/// <summary>
		/// Sorts by date, ascending.
		/// </summary>
		private void tsmiSortDA_Click(object sender, EventArgs e)
		{
			SetConfigVal("SortUp", "true");
			SetConfigVal("SortDate", "true");
			SetConfigVal("SortName", "false");
			SetConfigVal("SortNum", "false");
			SortUp = true;
			SortName = false;
			SortNum = false;
			SortDate = true;
			FillFiles(GetCurrentFileType());
		}

		/// <summary>
		/// Sorts by date, descending.
		/// </summary>
		private void tsmiSortDD_Click(object sender, EventArgs e)
		{
			SetConfigVal("SortUp", "false");
			SetConfigVal("SortDate", "true");
			SetConfigVal("SortName", "false");
			SetConfigVal("SortNum", "false");
			SortUp = false;
			SortName = false;
			SortNum = false;
			SortDate = true;
			FillFiles(GetCurrentFileType());
		}


		#endregion
		/// <summary>
		/// The creation-date presets act like radio buttons. The clicked item is forced to
		/// ImageAndText, so the block below always runs: it sets the other items to Text and saves
		/// the choice under "tsTimeFilter".
		/// </summary>
		private void tsNow_Click(object sender, EventArgs e)
		{
			if (tsNow.DisplayStyle == ToolStripItemDisplayStyle.Text)
				tsNow.DisplayStyle = ToolStripItemDisplayStyle.ImageAndText;

			if (tsNow.DisplayStyle == ToolStripItemDisplayStyle.ImageAndText)
			{
				tsmiDateCreatePeriod.DisplayStyle = ToolStripItemDisplayStyle.Text;
				tsToDay.DisplayStyle = ToolStripItemDisplayStyle.Text;
				tsWeek.DisplayStyle = ToolStripItemDisplayStyle.Text;
				tsTimeAll.DisplayStyle = ToolStripItemDisplayStyle.Text;
				tsMount.DisplayStyle = ToolStripItemDisplayStyle.Text;
				SetConfigVal("tsTimeFilter", "tsNow");
			}

			// As written, this preset and the other four (tsToDay, tsWeek, tsTimeAll, tsMount) all
			// set the creation range to the full DateTime.MinValue to MaxValue. They differ only
			// in the highlighted item and the saved config value.
			filter_date_create_begin = DateTime.MinValue;
			filter_date_create_end = DateTime.MaxValue;

			FillFiles(GetCurrentFileType());
		}

		private void tsToDay_Click(object sender, EventArgs e)
		{
			if (tsToDay.DisplayStyle == ToolStripItemDisplayStyle.Text)
				tsToDay.DisplayStyle = ToolStripItemDisplayStyle.ImageAndText;

			if (tsToDay.DisplayStyle == ToolStripItemDisplayStyle.ImageAndText)
			{
				tsmiDateCreatePeriod.DisplayStyle = ToolStripItemDisplayStyle.Text;
				tsNow.DisplayStyle = ToolStripItemDisplayStyle.Text;
				tsWeek.DisplayStyle = ToolStripItemDisplayStyle.Text;
				tsTimeAll.DisplayStyle = ToolStripItemDisplayStyle.Text;
				tsMount.DisplayStyle = ToolStripItemDisplayStyle.Text;
				SetConfigVal("tsTimeFilter", "tsToDay");
			}

			filter_date_create_begin = DateTime.MinValue;
			filter_date_create_end = DateTime.MaxValue;
			FillFiles(GetCurrentFileType());
		}

		private void tsWeek_Click(object sender, EventArgs e)
		{
			if (tsWeek.DisplayStyle == ToolStripItemDisplayStyle.Text)
				tsWeek.DisplayStyle = ToolStripItemDisplayStyle.ImageAndText;

			if (tsWeek.DisplayStyle == ToolStripItemDisplayStyle.ImageAndText)
			{
				tsmiDateCreatePeriod.DisplayStyle = ToolStripItemDisplayStyle.Text;
				tsNow.DisplayStyle = ToolStripItemDisplayStyle.Text;
				tsToDay.DisplayStyle = ToolStripItemDisplayStyle.Text;
				tsTimeAll.DisplayStyle = ToolStripItemDisplayStyle.Text;
				tsMount.DisplayStyle = ToolStripItemDisplayStyle.Text;
				SetConfigVal("tsTimeFilter", "tsWeek");
			}

			filter_date_create_begin = DateTime.MinValue;
			filter_date_create_end = DateTime.MaxValue;
			FillFiles(GetCurrentFileType());
		}

		private void tsTimeAll_Click(object sender, EventArgs e)
		{
			if (tsTimeAll.DisplayStyle == ToolStripItemDisplayStyle.Text)
				tsTimeAll.DisplayStyle = ToolStripItemDisplayStyle.ImageAndText;

			if (tsTimeAll.DisplayStyle == ToolStripItemDisplayStyle.ImageAndText)
			{
				tsmiDateCreatePeriod.DisplayStyle = ToolStripItemDisplayStyle.Text;
				tsNow.DisplayStyle = ToolStripItemDisplayStyle.Text;
				tsToDay.DisplayStyle = ToolStripItemDisplayStyle.Text;
				tsWeek.DisplayStyle = ToolStripItemDisplayStyle.Text;
				tsMount.DisplayStyle = ToolStripItemDisplayStyle.Text;
				SetConfigVal("tsTimeFilter", "tsTimeAll");
			}

			filter_date_create_begin = DateTime.MinValue;
			filter_date_create_end = DateTime.MaxValue;
			FillFiles(GetCurrentFileType());
		}

		private void tsMount_Click(object sender, EventArgs e)
		{
			if (tsMount.DisplayStyle == ToolStripItemDisplayStyle.Text)
				tsMount.DisplayStyle = ToolStripItemDisplayStyle.ImageAndText;

			if (tsMount.DisplayStyle == ToolStripItemDisplayStyle.ImageAndText)
			{
				tsmiDateCreatePeriod.DisplayStyle = ToolStripItemDisplayStyle.Text;
				tsNow.DisplayStyle = ToolStripItemDisplayStyle.Text;
				tsToDay.DisplayStyle = ToolStripItemDisplayStyle.Text;
				tsWeek.DisplayStyle = ToolStripItemDisplayStyle.Text;
				tsTimeAll.DisplayStyle = ToolStripItemDisplayStyle.Text;
				SetConfigVal("tsTimeFilter", "tsMount");
			}

			filter_date_create_begin = DateTime.MinValue;
			filter_date_create_end = DateTime.MaxValue;
			FillFiles(GetCurrentFileType());
		}

		/// <summary>
		/// The highlight and the saved value "tsEndPeriod" change before the dialog opens.
		/// Cancelling the dialog keeps the new highlight but leaves the creation range and the tree
		/// as they were.
		/// </summary>
		private void tsTimeCreatePeriod_Click(object sender, EventArgs e)
		{
			if (tsmiDateCreatePeriod.DisplayStyle == ToolStripItemDisplayStyle.Text)
				tsmiDateCreatePeriod.DisplayStyle = ToolStripItemDisplayStyle.ImageAndText;

			if (tsmiDateCreatePeriod.DisplayStyle == ToolStripItemDisplayStyle.ImageAndText)
			{
				tsNow.DisplayStyle = ToolStripItemDisplayStyle.Text;
				tsToDay.DisplayStyle = ToolStripItemDisplayStyle.Text;
				tsWeek.DisplayStyle = ToolStripItemDisplayStyle.Text;
				tsTimeAll.DisplayStyle = ToolStripItemDisplayStyle.Text;
				tsMount.DisplayStyle = ToolStripItemDisplayStyle.Text;
				SetConfigVal("tsTimeFilter", "tsEndPeriod");
			}

			frmSelectTimePeriod f = new frmSelectTimePeriod(filter_date_create_begin, filter_date_create_end);
			if (f.ShowDialog() == DialogResult.OK)
			{
				filter_date_create_begin = f.dateBegin;
				filter_date_create_end = f.dateEnd;
				FillFiles(GetCurrentFileType());
			}
		}

		/// <summary>
		/// Does nothing unless the combo's Tag reads "0". Otherwise it highlights tsmiDateEnd,
		/// clears the other end-date items, and filters by the date typed or picked. This choice is
		/// not saved with SetConfigVal.
		/// </summary>
		private void tscbTimeEnd_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (tscbTimeEnd.Tag.ToString() == "0")
			{
				if (tsmiDateEnd.DisplayStyle == ToolStripItemDisplayStyle.Text)
					tsmiDateEnd.DisplayStyle = ToolStripItemDisplayStyle.ImageAndText;

				if (tsmiDateEnd.DisplayStyle == ToolStripItemDisplayStyle.ImageAndText)
				{
					tsmiDateEndPeriod.DisplayStyle = ToolStripItemDisplayStyle.Text;
					tsMountEnd.DisplayStyle = ToolStripItemDisplayStyle.Text;
					tsNowEnd.DisplayStyle = ToolStripItemDisplayStyle.Text;
					tsToDayEnd.DisplayStyle = ToolStripItemDisplayStyle.Text;
					tsWeekEnd.DisplayStyle = ToolStripItemDisplayStyle.Text;
					tsTimeAllEnd.DisplayStyle = ToolStripItemDisplayStyle.Text;
				}

				filter_date_end_begin = DateTime.MinValue;
				filter_date_end_end = DateTime.MaxValue;

				// Empty text leaves the range unbounded. Any other text is parsed by
				// Convert.ToDateTime with the current culture and becomes both bounds, which makes
				// a one-day range. Text that does not parse throws FormatException.
				string s = tscbTimeEnd.Text;
				if (!string.IsNullOrEmpty(s))
				{
					filter_date_end_begin = System.Convert.ToDateTime(s);
					filter_date_end_end = System.Convert.ToDateTime(s);
				}

				tsTimeFilterEnd.HideDropDown();
				FillFiles(GetCurrentFileType());
			}
		}

		/// <summary>
		/// The end-date presets follow the same radio pattern as the creation presets, with
		/// tsmiDateEnd included among the items cleared. Their choices are saved under
		/// "tsTimeFilterEnd".
		/// </summary>
		private void tsNowEnd_Click(object sender, EventArgs e)
		{
			if (tsNowEnd.DisplayStyle == ToolStripItemDisplayStyle.Text)
				tsNowEnd.DisplayStyle = ToolStripItemDisplayStyle.ImageAndText;

			if (tsNowEnd.DisplayStyle == ToolStripItemDisplayStyle.ImageAndText)
			{
				tsmiDateEndPeriod.DisplayStyle = ToolStripItemDisplayStyle.Text;
				tsToDayEnd.DisplayStyle = ToolStripItemDisplayStyle.Text;
				tsWeekEnd.DisplayStyle = ToolStripItemDisplayStyle.Text;
				tsTimeAllEnd.DisplayStyle = ToolStripItemDisplayStyle.Text;
				tsMountEnd.DisplayStyle = ToolStripItemDisplayStyle.Text;
				tsmiDateEnd.DisplayStyle = ToolStripItemDisplayStyle.Text;
				SetConfigVal("tsTimeFilterEnd", "tsNowEnd");
			}

			// Both bounds are today's date at midnight, so the range covers one day.
			filter_date_end_begin = DateTime.Now.Date;
			filter_date_end_end = DateTime.Now.Date;

			FillFiles(GetCurrentFileType());
		}

		private void tsToDayEnd_Click(object sender, EventArgs e)
		{
			if (tsToDayEnd.DisplayStyle == ToolStripItemDisplayStyle.Text)
				tsToDayEnd.DisplayStyle = ToolStripItemDisplayStyle.ImageAndText;

			if (tsToDayEnd.DisplayStyle == ToolStripItemDisplayStyle.ImageAndText)
			{
				tsmiDateEndPeriod.DisplayStyle = ToolStripItemDisplayStyle.Text;
				tsNowEnd.DisplayStyle = ToolStripItemDisplayStyle.Text;
				tsWeekEnd.DisplayStyle = ToolStripItemDisplayStyle.Text;
				tsTimeAllEnd.DisplayStyle = ToolStripItemDisplayStyle.Text;
				tsMountEnd.DisplayStyle = ToolStripItemDisplayStyle.Text;
				tsmiDateEnd.DisplayStyle = ToolStripItemDisplayStyle.Text;
				SetConfigVal("tsTimeFilterEnd", "tsToDayEnd");
			}

			// Both bounds are the day before today.
			filter_date_end_begin = DateTime.Now.Date.AddDays(-1).Date;
			filter_date_end_end = DateTime.Now.Date.AddDays(-1).Date;
			FillFiles(GetCurrentFileType());
		}

		private void tsWeekEnd_Click(object sender, EventArgs e)
		{
			if (tsWeekEnd.DisplayStyle == ToolStripItemDisplayStyle.Text)
				tsWeekEnd.DisplayStyle = ToolStripItemDisplayStyle.ImageAndText;

			if (tsWeekEnd.DisplayStyle == ToolStripItemDisplayStyle.ImageAndText)
			{
				tsmiDateEndPeriod.DisplayStyle = ToolStripItemDisplayStyle.Text;
				tsNowEnd.DisplayStyle = ToolStripItemDisplayStyle.Text;
				tsToDayEnd.DisplayStyle = ToolStripItemDisplayStyle.Text;
				tsTimeAllEnd.DisplayStyle = ToolStripItemDisplayStyle.Text;
				tsMountEnd.DisplayStyle = ToolStripItemDisplayStyle.Text;
				tsmiDateEnd.DisplayStyle = ToolStripItemDisplayStyle.Text;
				SetConfigVal("tsTimeFilterEnd", "tsWeekEnd");
			}

			// The range runs from seven days before today up to today.
			filter_date_end_begin = DateTime.Now.Date.AddDays(-7).Date;
			filter_date_end_end = DateTime.Now.Date;
			FillFiles(GetCurrentFileType());
		}

		private void tsTimeAllEnd_Click(object sender, EventArgs e)
		{
			if (tsTimeAllEnd.DisplayStyle == ToolStripItemDisplayStyle.Text)
				tsTimeAllEnd.DisplayStyle = ToolStripItemDisplayStyle.ImageAndText;

			if (tsTimeAllEnd.DisplayStyle == ToolStripItemDisplayStyle.ImageAndText)
			{
				tsmiDateEndPeriod.DisplayStyle = ToolStripItemDisplayStyle.Text;
				tsNowEnd.DisplayStyle = ToolStripItemDisplayStyle.Text;
				tsToDayEnd.DisplayStyle = ToolStripItemDisplayStyle.Text;
				tsWeekEnd.DisplayStyle = ToolStripItemDisplayStyle.Text;
				tsMountEnd.DisplayStyle = ToolStripItemDisplayStyle.Text;
				tsmiDateEnd.DisplayStyle = ToolStripItemDisplayStyle.Text;
				SetConfigVal("tsTimeFilterEnd", "tsTimeAllEnd");
			}

			// Clears the end-date filter to the full DateTime range.
			filter_date_end_begin = DateTime.MinValue;
			filter_date_end_end = DateTime.MaxValue;
			FillFiles(GetCurrentFileType());
		}

		private void tsMountEnd_Click(object sender, EventArgs e)
		{
			if (tsMountEnd.DisplayStyle == ToolStripItemDisplayStyle.Text)
				tsMountEnd.DisplayStyle = ToolStripItemDisplayStyle.ImageAndText;

			if (tsMountEnd.DisplayStyle == ToolStripItemDisplayStyle.ImageAndText)
			{
				tsmiDateEndPeriod.DisplayStyle = ToolStripItemDisplayStyle.Text;
				tsNowEnd.DisplayStyle = ToolStripItemDisplayStyle.Text;
				tsToDayEnd.DisplayStyle = ToolStripItemDisplayStyle.Text;
				tsWeekEnd.DisplayStyle = ToolStripItemDisplayStyle.Text;
				tsTimeAllEnd.DisplayStyle = ToolStripItemDisplayStyle.Text;
				tsmiDateEnd.DisplayStyle = ToolStripItemDisplayStyle.Text;
				SetConfigVal("tsTimeFilterEnd", "tsMountEnd");
			}

			// The range runs from 31 days before today up to today. Taking .Date after AddDays
			// still gives a midnight bound.
			filter_date_end_begin = DateTime.Now.AddDays(-31).Date;
			filter_date_end_end = DateTime.Now.Date;
			FillFiles(GetCurrentFileType());
		}

		private void tsTimeEndPeriod_Click(object sender, EventArgs e)
		{
			if (tsmiDateEndPeriod.DisplayStyle == ToolStripItemDisplayStyle.Text)
				tsmiDateEndPeriod.DisplayStyle = ToolStripItemDisplayStyle.ImageAndText;

			if (tsmiDateEndPeriod.DisplayStyle == ToolStripItemDisplayStyle.ImageAndText)
			{
				tsNowEnd.DisplayStyle = ToolStripItemDisplayStyle.Text;
				tsToDayEnd.DisplayStyle = ToolStripItemDisplayStyle.Text;
				tsWeekEnd.DisplayStyle = ToolStripItemDisplayStyle.Text;
				tsTimeAllEnd.DisplayStyle = ToolStripItemDisplayStyle.Text;
				tsMountEnd.DisplayStyle = ToolStripItemDisplayStyle.Text;
				tsmiDateEnd.DisplayStyle = ToolStripItemDisplayStyle.Text;
				SetConfigVal("tsTimeFilterEnd", "tsEndPeriodEnd");
			}


			// The dialog opens with the current end-date range. The range changes and the tree
			// refills only when the user presses OK.
			frmSelectTimePeriod f = new frmSelectTimePeriod(filter_date_end_begin, filter_date_end_end);
			if (f.ShowDialog() == DialogResult.OK)
			{
				filter_date_end_begin = f.dateBegin;
				filter_date_end_end = f.dateEnd;
				FillFiles(GetCurrentFileType());
			}

		}

		/// <summary>
		/// Refills the tree and then saves the current number and text filters, so they are
		/// restored later.
		/// </summary>
		private void SetNumFilter()
		{
			FillFiles(GetCurrentFileType());
			SetConfigVal("tsNumFilter", tsNumFilter.Text);
			SetConfigVal("tsTextFilter", tsTextFilter.Text);
		}

		/// <summary>
		/// The vellenixl filter is cleared together with the others, but only the number and text
		/// filters are persisted.
		/// </summary>
		private void tsDelTextFilter_Click(object sender, EventArgs e)
		{
			tsTextFilter.Text = string.Empty;
			tsNumFilter.Text = string.Empty;
			tsTextFilter.Text = tsVellenixlFilter.Text = string.Empty;
			// Only the two cleared values are saved here. The tree is refilled after saving, with
			// all three text boxes already empty.
			SetConfigVal("tsNumFilter", tsNumFilter.Text);
			SetConfigVal("tsTextFilter", tsTextFilter.Text);
			FillFiles(GetCurrentFileType());
		}
		#endregion


		/// <summary>
		/// Returns false, and deletes nothing, when the open property tab reports unsaved changes;
		/// the caller should stop closing in that case. A selected existing record that is checked
		/// out to this list is checked in first.
		/// </summary>
		public bool Close()
		{
			bool bres = true;
			ALLFileInfoItem fii = SelectedFile;
			if (fii != null)
				if (!fii.New)
				{
					if (((ctrlTabPage)tcFileProp.SelectedTab).CheckDataChanged())
					{
						bres = false;
						return bres;
					}
					if (fii.dpCheckState == ALLFileCheckState.CheckSelfList)
						fii.CheckIn();
				}

			// The "tmphtml" folder under the directory returned by MI.GetMapDirDefaultLocal is
			// deleted recursively. This happens even when no record is selected or the record is
			// new.
			string s = MI.GetMapDirDefaultLocal();
			if (Directory.Exists(s + "\\tmphtml"))
			{
				Directory.Delete(s + "\\tmphtml", true);
			}

			return bres;
		}


		/// <summary>
		/// Returns null when nothing is selected or the selected node's Tag is not an
		/// ALLFileInfoItem. Callers that check for null stay clear of level-0 nodes.
		/// </summary>
		ALLFileInfoItem SelectedFile
		{
			get
			{
				if (tvFile.SelectedNode != null)
					if (tvFile.SelectedNode.Tag is ALLFileInfoItem)
						return (ALLFileInfoItem)tvFile.SelectedNode.Tag;
				return null;
			}
		}

		/// <summary>
		/// Recolors only nodes that hold a record. Nothing happens when there is no selection.
		/// </summary>
		void SelectedFileNode(Color color)
		{
			if (tvFile.SelectedNode != null)
				if (tvFile.SelectedNode.Tag is ALLFileInfoItem)
					tvFile.SelectedNode.ForeColor = color;
		}
	}
}
