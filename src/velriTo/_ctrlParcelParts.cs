/*
 * A grid of an object's parts (encumbrances) that fills the available space. RefreshPage stores
 * the object, rebuilds the rows from GetPartList and sets edit mode from CanEdit. Add, edit and
 * delete actions from the grid go through one reused _frmEditObjPart dialog or a confirmation box.
 * Each row also has two "..." button cells that switch the parent ctrlTabPage to the points or
 * segments view for that row's part. The template button cells are built in the constructor,
 * before SetupParts, because GetPartRowValue copies them for every row.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using kiCommonType;
using alvaVel;
using SourceGrid.Cells.Controllers;
using SourceGrid.Cells;
using SourceGrid.Cells.Editors;

namespace velriTo
{
	public partial class _ctrlParcelParts : UserControl, IALLPropPage<ALLObjectInfoItem>
    {
		#region Свойства
		ALLObjectInfoItem curObject;

		ALLObjectInfoItem IALLPropPage<ALLObjectInfoItem>.CurZUDObject
		{
			get { return curObject; }
		}
		#endregion

        #region Конструктор и деструктор

        public _ctrlParcelParts()
		{
			InitializeComponent();
			// по умолчанию - вьюпорт заполняет всё свободное место
			this.Dock = DockStyle.Fill;
            this.AutoScroll = false;


        dlgEditObjPart = new _frmEditObjPart();
         
         
		
		// Every row gets Copy() of these template cells. The handlers find the part from the
		// clicked cell's row position, so one handler pair serves all rows.
		cbtnPoints = new SourceGrid.Cells.Controllers.Button();
		cbtnPoints.Executed += new EventHandler(this.cbtnPoints_Executed);
		cbtnSegments = new SourceGrid.Cells.Controllers.Button();
		cbtnSegments.Executed += new EventHandler(this.cbtnSegments_Executed);
		btnPoints = new SourceGrid.Cells.Button("...");
		btnPoints.AddController(cbtnPoints);
		btnSegments = new SourceGrid.Cells.Button("...");
		btnSegments.AddController(cbtnSegments);
			// Инициализация таблиц
			SetupParts();
		}

		void IALLPropPage<ALLObjectInfoItem>.RefreshPage(ALLObjectInfoItem oii, object tag)
		{
			curObject = oii;
			FillPartsDB();
			RefreshControlMode();
		}
		#endregion

		#region Обработчики событий
		private void FillPartsDB()
		{
			// The grid is fully cleared and refilled on each call. If GetPartList returns null,
			// the grid stays empty.
			pgParts.ClearProp();

			ALLObjPartInfoItem[] oii_objectParts = curObject.GetPartList();
			if (oii_objectParts != null)
			{
				foreach (ALLObjPartInfoItem opi in oii_objectParts)
					pgParts.AddRow(-1, GetPartRowValue(opi), opi);
			}
		}

		private Object[] GetPartRowValue(ALLObjPartInfoItem opi)
		{
			// The values must follow the seven header columns in SetupParts, in order. The fourth
			// column, "В чью пользу", is always an empty string.
			return new Object[]
			{
				opi.partNumberRecord,
				opi.dopSquareStr,
				opi.partEncumbranceName,
				"",
				opi.partObjectRealtyName,
				btnPoints.Copy(),
				btnSegments.Copy()
			};
		}

		private void SetupParts()
		{
			// Начальная настройка таблицы
			pgParts.EnableFunctions(true, false);
			pgParts.EnableEditOnActivate(true);

			pgParts.SetupHeader(new string[] { "№ ЧЗУ", "Площадь", "Характеристика", "В чью пользу", "Наименование ОН", "Точки", "Границы" },
				new int[] { 50, 60, -70, -30, 110, 60, 60 }, -1, false);
			pgParts.MultiSelect = true;

			pgParts.EnableMultiEditDel(true);
			pgParts.AddActionText = "Добавление ЧЗУ";
			pgParts.EditActionText = "Свойства ЧЗУ";
			pgParts.DelActionText = "Удаление ЧЗУ";
		}

		_frmEditObjPart dlgEditObjPart;

		// Таблица добавлений и обременений
		private void pgParts_PropEvent(object sender, ZUDPropControlEventsArg e)
		{
			// opi is used only by the Edit branch.
			ALLObjPartInfoItem opi = (ALLObjPartInfoItem)e.Tag;
			// The owning object is given to the dialog before each action.
			dlgEditObjPart.ObjectItem = curObject;

			if (e.Action == ZUDPropActions.Add) // Добавление обременения
			{
				dlgEditObjPart.Text = "Добавление обременения";
				// A null PartItem tells the dialog to create a new part. After OK, the dialog's
				// PartItem becomes both the new row's values and its tag.
				dlgEditObjPart.PartItem = null;

				if (dlgEditObjPart.ShowDialog() == DialogResult.OK)
					pgParts.AddRow(-1, GetPartRowValue(dlgEditObjPart.PartItem), dlgEditObjPart.PartItem);
			}
			else if (e.Action == ZUDPropActions.Edit) // Редактирование
			{
				dlgEditObjPart.Text = "Изменение обременения";
				// The existing part is passed in, so after OK the row is rebuilt from that same
				// object's fields.
				dlgEditObjPart.PartItem = opi;

				if (dlgEditObjPart.ShowDialog() == DialogResult.OK)
					pgParts.UpdateRow(e.Row, new Object[]{
				opi.partNumberRecord,
				opi.dopSquareStr,
				opi.partEncumbranceName,
				"",
				opi.partObjectRealtyName,
				null, null});

			}
			else if (e.Action == ZUDPropActions.Del) // Удаление
			{
				// The word is singular for exactly one selected row and plural otherwise; for
				// example, selecting 3 rows gives "обременения".
				string sWhat = pgParts.SelectedRows.Length == 1 ? "обременение" : "обременения";
				if (MessageBox.Show("Вы действительно хотите удалить " + sWhat + "?", "Выбор",
					MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
				{
					// The selected indexes are sorted and read from the highest down. No grid rows
					// are removed in the loop, so FillPartsDB rebuilds the list from GetPartList
					// afterwards.
					List<int> list = new List<int>(pgParts.SelectedRows);
					list.Sort();

					for (int i = list.Count - 1; i >= 0; i--)
					{
						ALLObjPartInfoItem opr = (ALLObjPartInfoItem)pgParts.GetTag(list[i]);
						opr.Del();
					}

					FillPartsDB();
				}
			}
		}

		private void cbtnPoints_Executed(object sender, EventArgs e)
		{
			// The sender is the cell context of the clicked button, and its row index gives back
			// the part stored as the row's tag.
			SourceGrid.CellContext con = (SourceGrid.CellContext)sender;
			ALLObjPartInfoItem opi = (ALLObjPartInfoItem)(pgParts.GetTag(con.Position.Row));

			// отображает точки
			ctrlTabPage ctp = (ctrlTabPage)Parent;
			ctp.ChangeZUDControl(new string[] { "ObjectPoints", "ObjectPartTopButtons" });
			ctp.RefreshControl(opi, null, "points");
		}

		private void cbtnSegments_Executed(object sender, EventArgs e)
		{
			SourceGrid.CellContext con = (SourceGrid.CellContext)sender;

			ALLObjPartInfoItem opi = (ALLObjPartInfoItem)(pgParts.GetTag(con.Position.Row));

			// отображает отрезки
			ctrlTabPage ctp = (ctrlTabPage)Parent;

			ctp.ChangeZUDControl(new string[] { "ObjectSegments", "ObjectPartTopButtons" });
			ctp.RefreshControl(opi, null, "segments");
		}
		#endregion
		#region Методы
		/// <summary>
		/// Add, edit and delete are allowed only while the current object reports CanEdit.
		/// </summary>
		private void RefreshControlMode()
		{
			// Вычисление статуса объекта для включения режима редактирования или просмотра
            pgParts.EnableEditMode(curObject.CanEdit(), false);
		}
		#endregion      
    }
}
