/*
 * Shows and edits the measure paths of one object. A left grid lists path names from a sorted
 * dictionary, and choosing a row fills the right grid with that path's measure items. Each path
 * row is tagged with its dictionary list, and the handlers change a path through the list they
 * read back from that tag. RefreshPage must run first, since nearly every handler reads curObject
 * and dictPath. Measures are added or edited through one reused dialog, after which RecalcAngles
 * recomputes derived values along the path; paths can also be created from a map contour or from
 * points chosen in a build form.
 */
#region Using directives

using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;

using allCommonTypeObmen;

#endregion

namespace velriTo
{
	public class _ctrlParkingMeasures : UserControl, kiCommonType.IALLPropPage<kiCommonType.ALLObjectInfoItem>
	{

		/// <summary>
		/// Set only by RefreshPage. Other methods read its Project and Id directly, so they rely on
		/// RefreshPage having run.
		/// </summary>
		private kiCommonType.ALLObjectInfoItem curObject = null;
		/// <summary>
		/// Created once in the constructor and reused by AddMeasure and EditMeasure, which is why
		/// each of them sets the dialog's title, Cleared flag, DictPoints and reference points
		/// before showing it.
		/// </summary>
		private _frmEditMeasure dlgEditMeasure;
		private aldeLia.ZUDPropGrid pgPath;
		/// <summary>
		/// Written by RefreshControlMode from the project's CanEdit. It is read later when a path
		/// row is selected and when map results come back.
		/// </summary>
		private bool bCanEdit;
		private Panel panel1;
		/// <summary>
		/// Maps a path name to its ordered measure items. It is null until FillDB loads it, and
		/// null again when the load returns none. GetNextName treats the last key in sorted order
		/// as the current highest name.
		/// </summary>
		private System.Collections.Generic.SortedDictionary<string, System.Collections.Generic.List<aldeLia.geomMeasureItem>> dictPath;
		/// <summary>
		/// Maps a point name to the first item carrying that name, scanning paths in key order. It
		/// is handed to the edit dialog only when adding.
		/// </summary>
		private System.Collections.Generic.Dictionary<string, aldeLia.geomMeasureItem> dictPoints;

		private aldeLia.ZUDPropGrid pgMeasures;
		private System.Windows.Forms.Panel panelBtn;
		private System.Windows.Forms.ToolStripButton btnMap;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
		private System.Windows.Forms.ToolStripButton btnBuild;
		private System.Windows.Forms.ToolStrip toolStrip1;
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Конструктор
		/// </summary>
		public _ctrlParkingMeasures()
		{
			// Must come first, because SetupPath and SetupMeasures below configure the grids it
			// creates; their MultiSelect = false overrides the designer's true.
			this.InitializeComponent();
			this.Dock = DockStyle.Fill;
			this.AutoScroll = false;
			curObject = null;
			dlgEditMeasure = new _frmEditMeasure();
			dictPoints = new Dictionary<string, aldeLia.geomMeasureItem>();
			dictPath = null;
			SetupPath();
			SetupMeasures();
		}


		#region IALLPropPage Members

		kiCommonType.ALLObjectInfoItem kiCommonType.IALLPropPage<kiCommonType.ALLObjectInfoItem>.CurZUDObject
		{
			get { return this.curObject; }
		}

		/// <summary>
		/// Loads data before RefreshControlMode, since FillDB clears both grids and the measure
		/// grid's edit mode then depends on whether a path row is still selected.
		/// </summary>
		void kiCommonType.IALLPropPage<kiCommonType.ALLObjectInfoItem>.RefreshPage(kiCommonType.ALLObjectInfoItem oii, object tag)
		{
			this.curObject = oii;
			this.FillDB();
			this.RefreshControlMode();
		}

		#endregion

		#region PathProc

		private void SetupPath()
		{
			this.pgPath.EnableFunctions(false, false);
			this.pgPath.SetupHeader(
				new string[] { "Расстояние" },
				new int[] { -100 }, -1, false);
			this.pgPath.MultiSelect = false;
			this.pgPath.LeaveSelection = true;
			this.pgPath.AddActionText = "Добавление расстояния";
			this.pgPath.DelActionText = "Удаление расстояния";
		}

		private void SetupMeasures()
		{
			this.pgMeasures.EnableFunctions(true, false);
			this.pgMeasures.EnableEditOnActivate(true);
			this.pgMeasures.SetupHeader(
				new string[] { "Название", "Тип точки", "Координата X", "Координата Y", "Расстояние, м" },
				new int[] { -15, -25, -20, -20, -20 }, -1, false);
			this.pgMeasures.MultiSelect = false;
			this.pgMeasures.AddActionText = "Добавление промера";
			this.pgMeasures.EditActionText = "Свойства промера";
			this.pgMeasures.DelActionText = "Удаление промера";
		}

		private void FillDB()
		{
			this.pgMeasures.ClearProp();
			this.pgPath.ClearProp();
			this.pgMeasures.EnableEditMode(false,false);
			// Each call replaces dictPath and its lists with a fresh load. BuildMeasure calls this
			// inside its loop so that GetNextName on later passes reads the reloaded dictionary.
			this.dictPath = aldeLia.geomMeasureItem.GetMeasuresDict(curObject.Project.Id, curObject.Id);
			
			// With no data the path grid is disabled and the rest of the load is skipped.
			if (this.dictPath == null)
			{
				this.pgPath.Enabled = false;
				return;
			}
			this.pgPath.Enabled = true;
			aldeLia.geomMeasureComparer gmc = new aldeLia.geomMeasureComparer();
			foreach(KeyValuePair<string, List<aldeLia.geomMeasureItem>> kvp in this.dictPath)
			{
				// Each row's tag is given the dictionary's list kvp.Value, which the path and
				// measure handlers later read back from the tag.
				this.pgPath.AddRow(-1, new object[] { kvp.Key }, kvp.Value);
			}
			FillDictPoints();
		}

		private void FillDictPoints()
		{
			this.dictPoints.Clear();
			if (dictPath == null)
				return;
			foreach (KeyValuePair<string, List<aldeLia.geomMeasureItem>> kvp in dictPath)
			{
				foreach (aldeLia.geomMeasureItem gmi in kvp.Value)
				{
					// Only the first item found keeps a name. If paths "00001" and "00002" both
					// contain point "A", the entry refers to the item in "00001".
					if (!(this.dictPoints.ContainsKey(gmi.measPointName)))
						this.dictPoints[gmi.measPointName] = gmi;
				}
			}
		}

		/// <summary>
		/// Массив со значениями полей
		/// </summary>
		private object[] GetMeasureRowValue(aldeLia.geomMeasureItem mii)
		{
			// Numbers use "0.##", so 7.0 shows as "7", 12.3 as "12.3" and 1.256 as "1.26".
			return new Object[] {	
				mii.measPointName,
				mii.TypePointStrShortParking,
				mii.measX.ToString("0.##"),
				mii.measY.ToString("0.##"), 
				mii.measDistance.ToString("0.##")
			};
		}

		/// <summary>
		/// Derives the next path name from the last dictionary key; dictPath must be non-null. With
		/// New true the "н" prefix is kept if the last key contains it, and with New false it is
		/// always dropped.
		/// </summary>
		private string GetNextName(bool New)
		{
			string mask = "";
			string maxName = "";
			int iName = 0;
			foreach (KeyValuePair<string, List<aldeLia.geomMeasureItem>> kvp in dictPath)
			{
				maxName = kvp.Key;
			}
			// TrimStart removes leading "н" characters, and a failed parse leaves iName at 0.
			// Example: last key "н00012" parses to 12 and becomes 13, so New true returns "н00013"
			// and New false returns "00013"; an empty dictionary gives "00001".
			int.TryParse(maxName.TrimStart('н'), out iName);
			iName++;
			
			if(maxName.Contains("н")) 
				mask = "н";
			if(!New) 
				mask = "";
			return mask+iName.ToString("00000");
		}

		private void pgPath_PropEvent(object sender, kiCommonType.ZUDPropControlEventsArg e)
		{
			System.Collections.Generic.List<aldeLia.geomMeasureItem> pathtags = (System.Collections.Generic.List<aldeLia.geomMeasureItem>)e.Tag;
			switch (e.Action)
			{
				case kiCommonType.ZUDPropActions.Add:
					// Adds an empty path named by GetNextName(false). If that name already exists,
					// AddPath shows a warning and adds nothing.
					this.AddPath(GetNextName(false));
					break;
				case kiCommonType.ZUDPropActions.Del:
					// Confirmation is asked only for a non-empty path; an empty one is removed at
					// once.
					if (pathtags.Count > 0)
						if (MessageBox.Show("Вы действительно хотите удалить ход со всеми промерами?", "Выбор",
							MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
							return;
					this.DelPath(pathtags, (string)this.pgPath.GetValue(e.Row, 0), e.Row);
					break;
				// Selecting a path repopulates the measure grid and enables editing and the build
				// button only when the project allows edits. Losing the selection clears and locks
				// them.
				case kiCommonType.ZUDPropActions.CurrentChenge:
					if (this.pgPath.SelectedRows.Length > 0)
					{
						this.FillPathMeasures(pathtags);
						this.pgMeasures.EnableEditMode(bCanEdit, false);
						this.btnBuild.Enabled = bCanEdit;
					}
					else
					{
						this.pgMeasures.ClearProp();
						this.pgMeasures.EnableEditMode(false,false);
						this.btnBuild.Enabled = false;
					}
					break;
			}
		}

		/// <param name="pathname"></param>
		private List<aldeLia.geomMeasureItem> AddPath(string pathname)
		{
			// Returns null on a duplicate name, and GetMeasuresFromMap treats a null path as
			// nothing to fill.
			if (this.dictPath.ContainsKey(pathname))
			{
				MessageBox.Show("Ход с именем " + pathname + " уже присутствует в списке.", "Внимание!",
					MessageBoxButtons.OK, MessageBoxIcon.Hand);
				return null;
			}
			else
			{
				this.dictPath[pathname] = new List<aldeLia.geomMeasureItem>();
				// The row is tagged with the list just stored in the dictionary, the same list
				// this method returns.
				this.pgPath.AddRow(-1, new object[] { pathname }, this.dictPath[pathname]);
				return this.dictPath[pathname];
			}
		}

		/// <summary>
		/// Deletes each item with Del(false) and stops at the first failure, yet the row and the
		/// dictionary entry are removed either way. The return value reports whether every item was
		/// deleted.
		/// </summary>
		private bool DelPath(List<aldeLia.geomMeasureItem> listMeasure, string pathname, int row)
		{
			bool goodAll = true;
			foreach (aldeLia.geomMeasureItem gmi in listMeasure)
			{
				bool good = gmi.Del(false);
				if (!good)
				{
					goodAll = false;
					break;
				}
			}
			pgPath.RemRow(row);
			this.dictPath.Remove(pathname);
			// Rebuilt from the remaining paths, so names used only by the deleted path disappear.
			FillDictPoints();
			return goodAll;
		}

		/// <summary>
		/// A null list leaves the grid unchanged. Otherwise rows are added in list order, each
		/// tagged with its item.
		/// </summary>
		private void FillPathMeasures(List<aldeLia.geomMeasureItem> listMeasure)
		{
			if (listMeasure == null) return;
			this.pgMeasures.ClearProp();
			foreach (aldeLia.geomMeasureItem rowdata in listMeasure)
			{
				this.pgMeasures.AddRow(-1, GetMeasureRowValue(rowdata), rowdata);
			}
		}

		#endregion

		#region Measures

		/// <summary>
		/// Does nothing unless a path row is selected. The selected row supplies the path list from
		/// its tag and the path name from column 0.
		/// </summary>
		private void pgMeasures_PropEvent(object sender, kiCommonType.ZUDPropControlEventsArg e)
		{
			if (this.pgPath.SelectedRows.Length > 0)
			{
				System.Collections.Generic.List<aldeLia.geomMeasureItem> path = (System.Collections.Generic.List<aldeLia.geomMeasureItem>)this.pgPath.GetTag(this.pgPath.SelectedRows[0]);
				string pathname = (string)this.pgPath.GetValue(this.pgPath.SelectedRows[0], 0);
				aldeLia.geomMeasureItem miiSelected = (aldeLia.geomMeasureItem)e.Tag;
				switch (e.Action)
				{
					case kiCommonType.ZUDPropActions.Add:
						// RowsCount includes the head rows, as RecalcAngles loops from
						// HeadRowsCount to RowsCount. Adding is therefore allowed only while the
						// grid's total row count is 1; otherwise a message says only one special
						// mark may be added.
						if (this.pgMeasures.RowsCount == 1)
						this.AddMeasure(e.Row, path, pathname);
						else
							MessageBox.Show("Можно добавить только одну специальную метку");
						break;
					case kiCommonType.ZUDPropActions.Edit:
						// Only items of type spec open the edit dialog; any other type gets a
						// message instead.
						if (miiSelected.measTypePoint == kiCommonType.geomMeasurePointType.spec)
							this.EditMeasure(e.Row, miiSelected);
						else
							MessageBox.Show("Редактировать можно только специальную метку");
						break;
					case kiCommonType.ZUDPropActions.Del:
						if (MessageBox.Show("Вы действительно хотите удалить промер?", "Выбор",
							MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
							this.DelMeasure(e.Row, path);
						break;
				}
			}
		}

		/// <summary>
		/// Prepares the shared dialog with the base point, the neighbouring points and a sort
		/// order. On OK it inserts a new item into both the grid and the path list at the same
		/// position.
		/// </summary>
		private void AddMeasure(int row, System.Collections.Generic.List<aldeLia.geomMeasureItem> path, string pathname)
		{
			aldeLia.geomMeasureItem[] _lm;
			aldeLia.geomMeasureItem mmiPrev2 = null;
			aldeLia.geomMeasureItem mmiPrev = null;
			aldeLia.geomMeasureItem mmiNext = null;
			double order;
			// Searches all measures of the object, not just this path, for the base point.
			_lm = aldeLia.geomMeasureItem.GetMeasures(this.curObject.Project.Id, this.curObject.Id);

			String BaseName = string.Empty;
			double BaseX = 0;
			double BaseY = 0;
			DateTime BaseTime = DateTime.MinValue;
			string BaseSK = string.Empty;
			string BaseVid = string.Empty;

			foreach (aldeLia.geomMeasureItem _lmi in _lm)
			{
				// When several items have type ks the last one wins. With none, the base stays at
				// zero coordinates and empty strings, and BaseTime is always DateTime.MinValue.
				if (_lmi.measTypePoint == kiCommonType.geomMeasurePointType.ks)
				{
					BaseName = _lmi.measPointName;
					BaseX = _lmi.measX;
					BaseY = _lmi.measY;
					BaseSK = _lmi.measSK;
					BaseVid = _lmi.measVid;
				}
			}

			this.dlgEditMeasure.SetBase(BaseX, BaseY, BaseName, BaseSK, BaseVid, BaseTime);

			// A non-negative row is an insertion position: the item above it becomes mmiPrev, the
			// one above that mmiPrev2, and the item currently at that index mmiNext. A negative
			// row means append, so only the last two data rows are looked up.
			if (row >= 0)
			{
				if (row > pgMeasures.HeadRowsCount)
				{
					mmiPrev = (aldeLia.geomMeasureItem)pgMeasures.GetTag(row - 1);
					if (row - 1 > pgMeasures.HeadRowsCount)
						mmiPrev2 = (aldeLia.geomMeasureItem)pgMeasures.GetTag(row - 2);
				}
				if (row < pgMeasures.RowsCount)
					mmiNext = (aldeLia.geomMeasureItem)pgMeasures.GetTag(row);
			}
			else if (pgMeasures.DataRowsCount > 0)
			{
				mmiPrev = (aldeLia.geomMeasureItem)pgMeasures.GetTag(pgMeasures.RowsCount - 1);
				if (pgMeasures.DataRowsCount > 1)
					mmiPrev2 = (aldeLia.geomMeasureItem)pgMeasures.GetTag(pgMeasures.RowsCount - 2);
			}

			// The new order lies between its neighbours. Prev 2 and next 3 give 2.5, prev 4 alone
			// gives 5, next 1 alone gives 0.5, and no neighbours give 1.0.
			if (mmiPrev != null)
				order = (mmiNext != null) ? (mmiNext.measOrder + mmiPrev.measOrder) * 0.5 : mmiPrev.measOrder + 1.0;
			else
				order = (mmiNext != null) ? mmiNext.measOrder * 0.5 : 1.0;

			// The two preceding points become the dialog's reference points; with only one
			// predecessor, point 1 is cleared.
			if (mmiPrev2 != null)
			{
				this.dlgEditMeasure.SetPoint1(mmiPrev2.measX, mmiPrev2.measY);
				this.dlgEditMeasure.SetPoint2(mmiPrev.measX, mmiPrev.measY);
			}
			else if (mmiPrev != null)
			{
				this.dlgEditMeasure.ClearPoint1();
				this.dlgEditMeasure.SetPoint2(mmiPrev.measX, mmiPrev.measY);
			}

			this.dlgEditMeasure.ClearDistAngle();

			this.dlgEditMeasure.Cleared = true;
			// Adding hands the dialog the current name lookup, whereas EditMeasure passes null.
			this.dlgEditMeasure.DictPoints = dictPoints;
			this.dlgEditMeasure.Text = string.Format("Добавление {0}", "метки");
			if (this.dlgEditMeasure.ShowDialog() == DialogResult.OK)
			{
				aldeLia.geomMeasureItem mii = new aldeLia.geomMeasureItem(
						this.curObject.Project.Id, this.curObject.Id,
						pathname,
						this.dlgEditMeasure.PointType,
						this.dlgEditMeasure.PointName,
						this.dlgEditMeasure.PointVid,
						this.dlgEditMeasure.PointSK,
						order,
						dlgEditMeasure.X,
						dlgEditMeasure.Y
						, 0,0,0,0,false);
				// AddRow returns the row actually used, and subtracting HeadRowsCount maps it to
				// the list index. With one head row, grid row 3 becomes list index 2.
				row = this.pgMeasures.AddRow(row, GetMeasureRowValue(mii), mii);
				path.Insert(row - this.pgMeasures.HeadRowsCount, mii);

				// The new name is recorded only if no item already uses it.
				if (!(dictPoints.ContainsKey(mii.measPointName)))
				{
					this.dictPoints[mii.measPointName] = mii;
				}
				// Recomputed after insertion because the new item changes the segments on both
				// sides of it.
				this.RecalcAngles();
			}
		}

		/// <summary>
		/// Uses AddMeasure's neighbour lookup, but without a next item or a new order. The dialog
		/// is preloaded with the item's coordinates, angles, distance, name, measSK and measVid.
		/// </summary>
		private void EditMeasure(int row, aldeLia.geomMeasureItem miiCur)
		{
			aldeLia.geomMeasureItem mmiPrev2 = null;
			aldeLia.geomMeasureItem mmiPrev = null;

			if (row >= 0)
			{
				if (row > pgMeasures.HeadRowsCount)
				{
					mmiPrev = (aldeLia.geomMeasureItem)pgMeasures.GetTag(row - 1);
					if (row - 1 > pgMeasures.HeadRowsCount)
						mmiPrev2 = (aldeLia.geomMeasureItem)pgMeasures.GetTag(row - 2);
				}
			}
			else if (pgMeasures.DataRowsCount > 0)
			{
				mmiPrev = (aldeLia.geomMeasureItem)pgMeasures.GetTag(pgMeasures.RowsCount - 1);
				if (pgMeasures.DataRowsCount > 1)
					mmiPrev2 = (aldeLia.geomMeasureItem)pgMeasures.GetTag(pgMeasures.RowsCount - 2);
			}

			if (mmiPrev2 != null)
			{
				this.dlgEditMeasure.SetPoint1(mmiPrev2.measX, mmiPrev2.measY);
				this.dlgEditMeasure.SetPoint2(mmiPrev.measX, mmiPrev.measY);
			}
			else if (mmiPrev != null)
			{
				this.dlgEditMeasure.ClearPoint1();
				this.dlgEditMeasure.SetPoint2(mmiPrev.measX, mmiPrev.measY);
			}

			this.dlgEditMeasure.Cleared = false;
			this.dlgEditMeasure.DictPoints = null;
			this.dlgEditMeasure.Text = string.Format("Изменение {0}", "метки");
			this.dlgEditMeasure.SetPoint3(miiCur.measX,
									miiCur.measY);
			this.dlgEditMeasure.SetDistAngle(miiCur.measDirAngle, miiCur.measHorAngle, miiCur.measDistance);
			this.dlgEditMeasure.PointName = miiCur.measPointName;
			this.dlgEditMeasure.PointSK = miiCur.measSK;
			this.dlgEditMeasure.PointVid = miiCur.measVid;

			if (this.dlgEditMeasure.ShowDialog() == DialogResult.OK)
			{
				// Path and order stay unchanged. The derived values are zeroed here and then
				// rebuilt by RecalcAngles.
				miiCur.Alter(miiCur.measPath,
						this.dlgEditMeasure.PointType,
						this.dlgEditMeasure.PointName,
						this.dlgEditMeasure.PointVid,
						this.dlgEditMeasure.PointSK,
						miiCur.measOrder,
						dlgEditMeasure.X,
						dlgEditMeasure.Y,
						0, 0, 0, 0, false);

				this.RecalcAngles();

			}
		}

		/// <summary>
		/// The item is deleted first. The grid row, the list entry and the name lookup change only
		/// if Del(true) reports success, so a failed delete leaves the view as it was.
		/// </summary>
		private void DelMeasure(int row, System.Collections.Generic.List<aldeLia.geomMeasureItem> path)
		{
			aldeLia.geomMeasureItem miiSelected = (aldeLia.geomMeasureItem)this.pgMeasures.GetTag(row);
			if (miiSelected.Del(true))
			{
				this.pgMeasures.RemRow(row);
				// Uses the same mapping as AddMeasure: grid row minus HeadRowsCount gives the list
				// index.
				path.RemoveAt(row - this.pgMeasures.HeadRowsCount);
				if (this.dictPoints.ContainsKey(miiSelected.measPointName))
					this.dictPoints.Remove(miiSelected.measPointName);
				this.RecalcAngles();
			}
		}

		/// <summary>
		/// Walks the grid's data rows with a three-item window (mmi1, mmi2, mmib) and stores on
		/// each item the values computed toward its successor. Example with rows A, B, C: at B,
		/// GetDDAXY(A,B) is stored on A with horizontal angle 0; at C, GetDDAXY(B,C) and
		/// GetDHAXY(A,B,C) are stored on B; after the loop C is reset to zeros. An empty grid
		/// changes nothing.
		/// </summary>
		private void RecalcAngles()
		{
			aldeLia.geomMeasureItem mmi1 = null;
			aldeLia.geomMeasureItem mmi2 = null;
			aldeLia.geomMeasureItem mmib = null;
			for (int i = this.pgMeasures.HeadRowsCount; i < this.pgMeasures.RowsCount; i++)
			{
				mmib = (aldeLia.geomMeasureItem)this.pgMeasures.GetTag(i);
				double backpit = 0;
				double anglehor1 = 0;
				double angledir1 = 0;
				if (mmi2 != null)
				{
					kiCommonType.geomSegmentItem.GetDDAXY(mmi2.measX, mmi2.measY, mmib.measX, mmib.measY,
							out angledir1, out backpit);
					// The horizontal angle needs three points, so the first row keeps 0.
					if (mmi1 != null)
						kiCommonType.geomSegmentItem.GetDHAXY(mmi1.measX, mmi1.measY, mmi2.measX, mmi2.measY, mmib.measX, mmib.measY,
							out anglehor1, out double d3);
					mmi2.Alter(backpit, anglehor1, angledir1, false);
					// The row above the current one is refreshed, since its item was just altered.
					this.pgMeasures.UpdateRow(i - 1, GetMeasureRowValue(mmi2));
				}
				mmi1 = mmi2;
				mmi2 = mmib;
			}
			// The last item has no successor, so its values are zeroed.
			if (mmib != null)
			{
				mmib.Alter(0, 0, 0, false);
				this.pgMeasures.UpdateRow(this.pgMeasures.RowsCount - 1, GetMeasureRowValue(mmib));
			}
		}
		
		/// <summary>
		/// Runs the same sliding-window computation as RecalcAngles, but in place on an array that
		/// is not shown in the grid, so no rows are refreshed.
		/// </summary>
		private void RecalcAnglesImport(aldeLia.geomMeasureItem[] _measure)
		{
			aldeLia.geomMeasureItem mmi1 = null;
			aldeLia.geomMeasureItem mmi2 = null;
			aldeLia.geomMeasureItem mmib = null;
			for (int i = 0; i < _measure.Length; i++)
			{
				mmib = _measure[i];
				double backpit = 0;
				double anglehor1 = 0;
				double angledir1 = 0;
				if (mmi2 != null)
				{
					kiCommonType.geomSegmentItem.GetDDAXY(mmi2.measX, mmi2.measY, mmib.measX, mmib.measY,
							out angledir1, out backpit);
					if (mmi1 != null)
						kiCommonType.geomSegmentItem.GetDHAXY(mmi1.measX, mmi1.measY, mmi2.measX, mmi2.measY, mmib.measX, mmib.measY,
							out anglehor1, out double d3);
					mmi2.Alter(backpit, anglehor1, angledir1, false);
				}
				mmi1 = mmi2;
				mmi2 = mmib;
			}

			if (mmib != null)
			{
				mmib.Alter(0, 0, 0, false);
			}
		}

		/// <summary>
		/// Appends one item per contour point to path, in contour order with orders 1, 2, 3 and so
		/// on. It computes derived values as each point arrives, in the same way as
		/// RecalcAnglesImport.
		/// </summary>
		private void GetMeasuresFromMap(allCommonTypeObmen.actObjContur cont,
			System.Collections.Generic.List<aldeLia.geomMeasureItem> path, string pathname)
		{
			// A null path means AddPath rejected the name, so nothing is built.
			if (path == null) return;

			aldeLia.geomMeasureItem mii2_2 = null;
			aldeLia.geomMeasureItem mii2 = null;
			aldeLia.geomMeasureItem mii;
			kiCommonType.itOMSItem[] oms = kiCommonType.itOMSItem.GetList(false);
			for (int i = 0; i < cont.CountPoint; i++)
			{
				kiCommonType.itOMSItem omsCur = null;
				if (oms != null)
				{
					foreach (kiCommonType.itOMSItem omsi in oms)
					{
						// The first list item within 0.01 on both axes counts as the same point. A
						// match produces a kv item carrying that item's Num, Vid, SK and its own
						// coordinates.
						if ((Math.Abs(omsi.X - cont.X[i]) < 0.01) && (Math.Abs(omsi.Y - cont.Y[i]) < 0.01))
						{
							omsCur = omsi;
							break;
						}
					}
				}
				if (omsCur != null)
				{
					mii = new aldeLia.geomMeasureItem(
						this.curObject.Project.Id, this.curObject.Id,
						pathname,
						kiCommonType.geomMeasurePointType.kv,
						omsCur.Num,
						omsCur.Vid,
						omsCur.SK,
						i + 1,
						omsCur.X,
						omsCur.Y,
						0, 0, 0, 111, false);
				}
				else
				{
					// Unmatched points become obschiein items named by their 1-based position; for
					// example, the third point is named "3".
					mii = new aldeLia.geomMeasureItem(
						this.curObject.Project.Id, this.curObject.Id,
						pathname,
						kiCommonType.geomMeasurePointType.obschiein,
						(i + 1).ToString(), "", "",
						i + 1,
						cont.X[i], cont.Y[i], 0, 0, 0, 111, false);
				}
				path.Add(mii);

				double backpit2 = 0;
				double anglehor2 = 0;
				double angledir2 = 0;
				// The last point gets no values computed here, as it has no successor.
				if (mii2 != null)
				{
					kiCommonType.geomSegmentItem.GetDDAXY(mii2.measX, mii2.measY, mii.measX, mii.measY,
							out angledir2, out backpit2);
					if (mii2_2 != null)
						kiCommonType.geomSegmentItem.GetDHAXY(mii2_2.measX, mii2_2.measY, mii2.measX, mii2.measY, mii.measX, mii.measY,
							out anglehor2, out double dd3);
					mii2.Alter(backpit2, anglehor2, angledir2, false);
				}
				mii2_2 = mii2;
				mii2 = mii;
			}
		}

		#endregion

		#region Actions

		private void RefreshControlMode()
		{
			bCanEdit = this.curObject.Project.CanEdit();
			this.pgPath.EnableEditMode(bCanEdit, false);
			// The measure grid is editable only when the project allows edits and a path row is
			// selected.
			this.pgMeasures.EnableEditMode(bCanEdit && (this.pgPath.SelectedRows.Length > 0), false);
		}

		/// <summary>
		/// Sends the object's region, its parts' regions and the measure paths to a map as three
		/// layers. Changes come back as a new path only through the modal map, and only with edit
		/// rights.
		/// </summary>
		private void btnMap_Click(object sender, EventArgs e)
		{
			if (dictPath == null) return;
			allCommonTypeObmen.actObjRegion region;
			allCommonTypeObmen.actListRegion listRegmain = new allCommonTypeObmen.actListRegion();
			allCommonTypeObmen.actListRegion listRegpart = new allCommonTypeObmen.actListRegion();
            listRegmain.Visible = listRegpart.Visible = true;
			//основной регион
			aldeLia.geomPointItem[] gpi = aldeLia.geomPointItem.GetObjectPoints( this.curObject.Id, false);

			// Parts are collected only when the object itself has points.
			if (gpi != null)
			{
				region = kiCommonType.GeoMapWrapper.GetRegion(gpi, this.curObject.Id, this.curObject.zuVellenixlNumber);
				region.Selected = true;
				listRegmain.objRegion.Add(region);
				kiCommonType.ALLObjPartInfoItem[] opii = this.curObject.GetPartList();
				if (opii != null)
				{
					foreach (kiCommonType.ALLObjPartInfoItem oupii in opii)
					{
						gpi = aldeLia.geomPointItem.GetObjectPartPoints(oupii.Id, false);
						if (gpi != null)
						{
							// Parts with an empty point array are skipped.
							if (gpi.Length > 0)
							{
								listRegpart.objRegion.Add(kiCommonType.GeoMapWrapper.GetRegion(gpi, oupii.Id, oupii.partNumberRecord));
							}
						}
					}
				}
			}
			allCommonTypeObmen.actListRegion listReg = kiCommonType.ALLObjectInfoItem.GetMeasureRegions(this.dictPath);
			listReg.Visible = true;
			// When this check passes, the map wrapper is used and the paths layer is made
			// editable. Otherwise a geometry form shows the same layers and nothing is read back
			// from it.
			if (garveRo.MI.CheckMapInfo())
			{
				/////передаем регионы
				kiCommonType.GeoMapWrapper map = kiCommonType.GeoMapWrapper.Wrapper;
				if (map == null)
					return;
				map.SetObjectToLayer(listRegmain, "ЗУ_формируемые");
				map.SetObjectToLayer(listRegpart, "ЧЗУ_формируемые");
				map.SetObjectToLayer(listReg, "Построения");
				///редактируемые
				map.SetEditable("Построения");

				/////если все окей, то заполняем БД
				if (map.ShowModal(curObject.FileParent.flDir, true) == DialogResult.OK)
				{
					/////Проверяем редактирование
					if (this.bCanEdit)
					{
						// ConvertRegionsToMeasures uses only the first contour of the first
						// returned region.
						listReg = map.GetObject();
						this.ConvertRegionsToMeasures(listReg);
					}
				}
			}
			else//dll геометрии
			{
				garveRo._formGeom frmGeom = new garveRo._formGeom(null);
				if (frmGeom == null) return;
				//передаем регионы
				frmGeom.mapControl.SetRegionObjecttoLayer(listRegmain, "ЗУ_формируемые");
				frmGeom.mapControl.SetRegionObjecttoLayer(listRegpart, "ЧЗУ_формируемые");
				frmGeom.mapControl.SetRegionObjecttoLayer(listReg, "Построения");
				//обязательно путь на сервер для восстановления фоновых карт
				frmGeom.PathServer = curObject.FileParent.flDir;
				frmGeom.ShowDialog();
			}
		}

		/// <summary>
		/// Adds a path from the first contour of the first region, unless an existing path already
		/// holds the same points.
		/// </summary>
		private void ConvertRegionsToMeasures(allCommonTypeObmen.actListRegion listReg)
		{
			if (listReg.CountRegion == 0) return;
			allCommonTypeObmen.actObjRegion region = listReg.objRegion[0];
			if (region.objContur.Count == 0) return;
			allCommonTypeObmen.actObjContur cont = region.objContur[0];
			if (cont.CountPoint == 0) return;
			IEnumerator<KeyValuePair<string, List<aldeLia.geomMeasureItem>>> enm = this.dictPath.GetEnumerator();
			bool same = false;
			while (enm.MoveNext())
			{
				{
					// Only paths with the same number of items are compared.
					if (enm.Current.Value.Count != cont.CountPoint)
					{
						continue;
					}
					// The comparison ignores order: each contour point must lie within 0.01 on
					// both axes of some item in the path. A four-corner contour listed in a
					// different order than a four-item path still counts as the same, and the loop
					// stops at the first match.
					same = enm.Current.Value.Count > 0;
					for (int i = 0; i < cont.CountPoint; i++)
					{
						bool isamepoint = false;
						for (int j = 0; j < enm.Current.Value.Count; j++)
						{
							aldeLia.geomMeasureItem gmi = enm.Current.Value[j];
							if (Math.Abs(gmi.measX - cont.X[i]) < 0.01 &&
								Math.Abs(gmi.measY - cont.Y[i]) < 0.01)
							{
								isamepoint = true;
								break;
							}
						}
						same &= isamepoint;
					}
					if (same)
					{
						break;
					}
				}
			}
			// If no path matches, a new name from GetNextName(false) is added and filled from the
			// contour.
			if (!same)
			{
				string pathname = GetNextName(false);
				this.GetMeasuresFromMap(cont, this.AddPath(pathname), pathname);
			}
		}

		/// <summary>
		/// Handles each point chosen in the build form. The first point extends the selected path
		/// with a kz item, and every further point creates a new path that copies the current
		/// measures and adds its own kz item.
		/// </summary>
		private void BuildMeasure(aldeLia.geomPointItem[] arrPoint)
		{
			// The current path's items are read from the measure grid once, before the FillDB
			// calls in the loop clear it.
			aldeLia.geomMeasureItem[] mii = this.pgMeasures.GetTagsType<aldeLia.geomMeasureItem>();
			if (mii.Length != 0)
			{
				for (int n = 0; n < arrPoint.Length; n++)
				{
					////Первый
					if (n == 0)
					{
						// The path name is read from the selected row only for n == 0, before the
						// first FillDB clears the grids. The order is arrPoint.Length + 101, for
						// example 104 for three points.
						aldeLia.geomMeasureItem _miinew = new aldeLia.geomMeasureItem(
							this.curObject.Project.Id,
							this.curObject.Id,
							((string)this.pgPath.GetValue(this.pgPath.SelectedRows[0], 0)),
							kiCommonType.geomMeasurePointType.kz,
							arrPoint[n].pntNumView,
							"",
							"",
							arrPoint.Length + 100 + 1,
							arrPoint[n].pntX,
							arrPoint[n].pntY,
							0, 0, 0, 111, false);
						System.Collections.Generic.List<aldeLia.geomMeasureItem> _milist;
						_milist = new List<aldeLia.geomMeasureItem>();
						_milist.Clear();
						foreach (aldeLia.geomMeasureItem _mii in mii)
						{
							_milist.Add(_mii);
						}

						_milist.Add(_miinew);
						// Alters the grid's existing items in place, together with the new one.
						this.RecalcAnglesImport(_milist.ToArray());
					}//Первый
					else//Обычный
					{
						/////получаем имя следующего хода
						aldeLia.geomMeasureItem[] _ndmii = new aldeLia.geomMeasureItem[mii.Length + 1];
						// GetNextName reads dictPath, which FillDB reloads at the end of each
						// pass, so successive points receive successive names.
						string SelectKeyNew = this.GetNextName(true);
						for (int i = 0; i < mii.Length; i++)
						{
							// Copies get orders 1 to k in grid order and keep the type, name,
							// measVid, measSK, coordinates and measStatus.
							aldeLia.geomMeasureItem _miinew = new aldeLia.geomMeasureItem(
								this.curObject.Project.Id,
								this.curObject.Id,
								SelectKeyNew,
								mii[i].measTypePoint,
								mii[i].measPointName,
								mii[i].measVid,
								mii[i].measSK,
								i + 1,
								mii[i].measX,
								mii[i].measY,
								0, 0, 0, mii[i].measStatus, true);
							_ndmii[i] = _miinew;
						}
						int _indxlast = mii.Length;
						// The kz item goes last with order k + 1, so with four copied items it
						// gets 5.
						aldeLia.geomMeasureItem _mii1 = new aldeLia.geomMeasureItem(
							this.curObject.Project.Id,
							this.curObject.Id,
							SelectKeyNew,
							kiCommonType.geomMeasurePointType.kz,
							arrPoint[n].pntNumView,
							"",
							"",
							_indxlast + 1,
							arrPoint[n].pntX,
							arrPoint[n].pntY,
							0, 0, 0, 111, true);
						_ndmii[_indxlast] = _mii1;
						this.RecalcAnglesImport( _ndmii);
					}//Обычный
									
					this.FillDB();
				}
			}
			// Also runs when the grid had no items, leaving the page reloaded and its edit mode
			// reapplied.
			this.FillDB();
			this.RefreshControlMode();
		}

		private void btnBuild_Click(object sender, EventArgs e)
		{
			garveRo._formGeomMeasures frmGeom = new garveRo._formGeomMeasures();
			
			frmGeom.Object = this.curObject;
			if (frmGeom.ShowDialog() == DialogResult.OK)
			{
				aldeLia.geomPointItem[] _outpoint = frmGeom.GetSelectPoint();
				BuildMeasure(_outpoint);

			}
			// The form is disposed whether or not the user confirmed.
			frmGeom.Dispose();
		}

		#endregion

		#region Component Designer generated code

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Docking follows reverse add order. panelBtn is docked to the bottom first, then pgPath
		/// on the left, then the 10-pixel panel1 as a gap beside it, and pgMeasures fills the rest.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(_ctrlParkingMeasures));
			this.panel1 = new System.Windows.Forms.Panel();
			this.panelBtn = new System.Windows.Forms.Panel();
			this.toolStrip1 = new System.Windows.Forms.ToolStrip();
			this.btnMap = new System.Windows.Forms.ToolStripButton();
			this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
			this.btnBuild = new System.Windows.Forms.ToolStripButton();
			this.pgMeasures = new aldeLia.ZUDPropGrid();
			this.pgPath = new aldeLia.ZUDPropGrid();
			this.panelBtn.SuspendLayout();
			this.toolStrip1.SuspendLayout();
			this.SuspendLayout();
			// 
			// panel1
			// 
			this.panel1.Dock = System.Windows.Forms.DockStyle.Left;
			this.panel1.Location = new System.Drawing.Point(152, 0);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(10, 169);
			this.panel1.TabIndex = 42;
			// 
			// panelBtn
			// 
			this.panelBtn.Controls.Add(this.toolStrip1);
			this.panelBtn.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panelBtn.Location = new System.Drawing.Point(0, 169);
			this.panelBtn.Name = "panelBtn";
			this.panelBtn.Size = new System.Drawing.Size(656, 26);
			this.panelBtn.TabIndex = 44;
			// 
			// toolStrip1
			// 
			this.toolStrip1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.toolStrip1.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
			this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btnMap,
            this.toolStripSeparator4,
            this.btnBuild});
			this.toolStrip1.Location = new System.Drawing.Point(0, 0);
			this.toolStrip1.Name = "toolStrip1";
			this.toolStrip1.Size = new System.Drawing.Size(656, 26);
			this.toolStrip1.TabIndex = 45;
			this.toolStrip1.Text = "toolStrip1";
			// 
			// btnMap
			// 
			this.btnMap.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
			this.btnMap.Image = ((System.Drawing.Image)(resources.GetObject("btnMap.Image")));
			this.btnMap.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.btnMap.Name = "btnMap";
			this.btnMap.Size = new System.Drawing.Size(91, 23);
			this.btnMap.Text = "Открыть карту";
			this.btnMap.Click += new System.EventHandler(this.btnMap_Click);
			// 
			// toolStripSeparator4
			// 
			this.toolStripSeparator4.Name = "toolStripSeparator4";
			this.toolStripSeparator4.Size = new System.Drawing.Size(6, 26);
			// 
			// btnBuild
			// 
			this.btnBuild.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
			this.btnBuild.Image = ((System.Drawing.Image)(resources.GetObject("btnBuild.Image")));
			this.btnBuild.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.btnBuild.Name = "btnBuild";
			this.btnBuild.Size = new System.Drawing.Size(70, 23);
			this.btnBuild.Text = "Построить";
			this.btnBuild.Click += new System.EventHandler(this.btnBuild_Click);
			// 
			// pgMeasures
			// 
			this.pgMeasures.AutoHeight = false;
			this.pgMeasures.AutoSizeRow = true;
			this.pgMeasures.DataRowsCount = 0;
			this.pgMeasures.Dock = System.Windows.Forms.DockStyle.Fill;
			this.pgMeasures.Location = new System.Drawing.Point(162, 0);
			this.pgMeasures.MinimumSize = new System.Drawing.Size(0, 90);
			this.pgMeasures.MultiSelect = true;
			this.pgMeasures.Name = "pgMeasures";
			this.pgMeasures.Size = new System.Drawing.Size(494, 169);
			this.pgMeasures.TabIndex = 43;
			this.pgMeasures.TitleColor = System.Drawing.SystemColors.ControlText;
			this.pgMeasures.TitleFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.pgMeasures.TitleHeight = 20;
			this.pgMeasures.TitleText = "Специальные метки";
			this.pgMeasures.PropEvent += new kiCommonType.ZUDPropControlEventHandler(this.pgMeasures_PropEvent);
			// 
			// pgPath
			// 
			this.pgPath.AutoHeight = false;
			this.pgPath.AutoSizeRow = true;
			this.pgPath.DataRowsCount = 0;
			this.pgPath.Dock = System.Windows.Forms.DockStyle.Left;
			this.pgPath.Location = new System.Drawing.Point(0, 0);
			this.pgPath.MultiSelect = true;
			this.pgPath.Name = "pgPath";
			this.pgPath.Size = new System.Drawing.Size(152, 169);
			this.pgPath.TabIndex = 41;
			this.pgPath.TitleColor = System.Drawing.SystemColors.ControlText;
			this.pgPath.TitleFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.pgPath.TitleHeight = 16;
			this.pgPath.TitleText = "Расстояния";
			this.pgPath.PropEvent += new kiCommonType.ZUDPropControlEventHandler(this.pgPath_PropEvent);
			// 
			// _ctrlParkingMeasures
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.pgMeasures);
			this.Controls.Add(this.panel1);
			this.Controls.Add(this.pgPath);
			this.Controls.Add(this.panelBtn);
			this.Name = "_ctrlParkingMeasures";
			this.Size = new System.Drawing.Size(656, 195);
			this.panelBtn.ResumeLayout(false);
			this.panelBtn.PerformLayout();
			this.toolStrip1.ResumeLayout(false);
			this.toolStrip1.PerformLayout();
			this.ResumeLayout(false);

        }

        #endregion
    }
}
