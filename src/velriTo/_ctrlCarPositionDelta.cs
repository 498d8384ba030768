/*
 * A WinForms panel that lists the distance records of one object and one type point in a grid. The
 * records come from ALLCarPositionDelta.GetList and are edited through the grid's add, edit and
 * delete actions. InitDataDB must run first, because it sets curObject and curTp, which every
 * later action reads. Add and edit open frmEditCarPositionDelta and then refresh only the affected
 * row. Delete removes the selected records and then reloads the whole grid through InitDataDB.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace velriTo
{
	public class _ctrlCarPositionDelta : UserControl
	{

        #region Переменные
        /// <summary>
        /// Object whose records are shown. It stays null until InitDataDB runs, and the Add action
        /// reads its Id, so the grid must not raise Add before then.
        /// </summary>
        kiCommonType.ALLObjectInfoItem curObject;
        /// <summary>
        /// Type point passed to GetList, to the edit form and to each newly created record.
        /// </summary>
        kiCommonType.CarPositionTypePoint curTp;
        aldeLia.ZUDPropGrid pgFlats;
        #endregion

        #region Свойства

        /// <summary>
        /// Reads and writes the grid's title line. The designer sets its starting text.
        /// </summary>
        public string TextCaption
        {
            get
            {
                return pgFlats.TitleText;
            }

            set
            {
                pgFlats.TitleText = value;
            }
        }

        #endregion

        private System.Windows.Forms.Splitter splitter1;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// SetupFlat runs here so the grid has its headers and action captions before any data is
		/// loaded.
		/// </summary>
		public _ctrlCarPositionDelta()
		{
			InitializeComponent();
			this.Dock = DockStyle.Fill;
			this.AutoScroll = false;
            curObject = null;
            SetupFlat();
		}


		private void SetupFlat()
		{

            pgFlats.EnableFunctions(true, false);
            // The three column captions match, in order, the three values built by
            // GetFlatsRowValue.
            pgFlats.SetupHeader(new string[] { "Номер метки", "Номер точки", "Расстояние" }, new int[] { 120, 120, -100 }, -1, false);
            pgFlats.MultiSelect = true;

            pgFlats.AddActionText = "Добавление";
            pgFlats.EditActionText = "Свойства";
            pgFlats.DelActionText = "Удаление";
            // Multi-edit is off because the edit handler works on the single record in e.Tag.
            // Multi-delete is on because the delete handler loops over every selected row.
            pgFlats.EnableMultiEdit(false);
            pgFlats.EnableMultiDel(true);
		}

		/// <summary>
		/// Reapplies the grid setup, stores the object and type point, then rebuilds every row from
		/// the data source. Each row's tag holds its record so that handlers can retrieve it.
		/// </summary>
		public void InitDataDB(kiCommonType.ALLObjectInfoItem obj, kiCommonType.CarPositionTypePoint tp)
		{
			SetupFlat();
            curObject = obj;
            curTp = tp;

            pgFlats.ClearProp();
            List<kiCommonType.ALLCarPositionDelta> cpcs = kiCommonType.ALLCarPositionDelta.GetList(obj, tp);
            // A null list leaves the grid empty rather than failing.
            if (cpcs != null)
            {
                foreach (kiCommonType.ALLCarPositionDelta cpc in cpcs)
                    pgFlats.AddRow(-1, GetFlatsRowValue(cpc), cpc);
            }
            // Editing is enabled only when the object allows it. obj must not be null here.
            pgFlats.EnableEditMode(obj.CanEdit(), false);
		}


		/// <summary>
		/// Builds the row cells in column order: mark number, point number and DELTA as text via
		/// DoubleToString.
		/// </summary>
		private object[] GetFlatsRowValue(kiCommonType.ALLCarPositionDelta oii)
		{
            return new object[]{
            oii.NUM_METKA, 
            oii.NUM_POINT, 
            kiCommonType.NullConvertorMS.DoubleToString(oii.DELTA) };
		}


        private void pgFlats_PropEvent(object sender, kiCommonType.ZUDPropControlEventsArg e)
        {
            // For the Add action this cast value is not used.
            kiCommonType.ALLCarPositionDelta cpc = ((kiCommonType.ALLCarPositionDelta)(e.Tag));
            switch (e.Action)
            {
                case kiCommonType.ZUDPropActions.AddAction:
                    {
                        
                        frmEditCarPositionDelta frm = new frmEditCarPositionDelta();
                        // Passing null instead of a record opens the form for a new entry.
                        frm.Init(null, curTp);
                        if (frm.ShowDialog() == DialogResult.OK)
                        {
                            // The new record takes the current object's Id, the type point and the
                            // form's two point numbers and distance. It is appended as a row
                            // without reloading the grid.
                            kiCommonType.ALLCarPositionDelta flt = new kiCommonType.ALLCarPositionDelta(((kiCommonType.ALLBaseInfoItem)curObject).Id,
                            curTp, 
                            frm.vNum_Point1,
                            frm.vNum_Point2,
                             frm.vDelta);
                            pgFlats.AddRow(-1, GetFlatsRowValue(flt), flt);
                        }
                        break;
                    }
                case kiCommonType.ZUDPropActions.EditAction:
                // Choose is handled the same way as Edit.
                case kiCommonType.ZUDPropActions.ChooseAction:
                    {
                        frmEditCarPositionDelta frm = new frmEditCarPositionDelta();
                        frm.Init(cpc, curTp);
                        if (frm.ShowDialog() == DialogResult.OK)
                        {
                            cpc.Update(frm.vNum_Point1,
                                 frm.vNum_Point2,
                                 frm.vDelta);
                            // Only the edited row is redrawn, at the index reported by the event.
                            pgFlats.UpdateRow(e.Row, GetFlatsRowValue(cpc));
                        }
                        break;
                    }
                case kiCommonType.ZUDPropActions.DelAction:
                    {
                        // Uses the singular word when exactly one row is selected and the plural
                        // otherwise.
                        string sDel = pgFlats.SelectedRows.Length == 1 ? "запись" : "записи";
                        if (MessageBox.Show(
                                    "Вы действительно хотите удалить " + sDel + "?", "Выбор",
                                    MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                        {
                            // Each selected row's record is read from its tag before the grid is
                            // rebuilt.
                            List<int> lst = new List<int>(pgFlats.SelectedRows);
                            for (int i = lst.Count - 1; i >= 0; i--)
                            {
                                kiCommonType.ALLCarPositionDelta fa = (kiCommonType.ALLCarPositionDelta)(pgFlats.GetTag(lst[i]));
                                fa.Del();
                            }
                            // Rebuilding from the data source replaces all rows, so the grid
                            // reflects the deletions without removing rows one by one.
                            InitDataDB(curObject, curTp);
                        }
                        break;
                    }
            }
        }

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.splitter1 = new System.Windows.Forms.Splitter();
            pgFlats = new aldeLia.ZUDPropGrid();
            this.SuspendLayout();
            // 
            // splitter1
            // 
            this.splitter1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.splitter1.Location = new System.Drawing.Point(0, 484);
            this.splitter1.Name = "splitter1";
            this.splitter1.Size = new System.Drawing.Size(500, 3);
            this.splitter1.TabIndex = 17;
            this.splitter1.TabStop = false;
            // 
            // pgFlats
            // 
            pgFlats.AutoHeight = false;
            pgFlats.AutoSizeRow = true;
            pgFlats.DataRowsCount = 0;
            pgFlats.Dock = System.Windows.Forms.DockStyle.Fill;
            pgFlats.Location = new System.Drawing.Point(0, 0);
            pgFlats.MultiSelect = true;
            pgFlats.Name = "pgFlats";
            pgFlats.Size = new System.Drawing.Size(500, 484);
            pgFlats.TabIndex = 0;
            pgFlats.TitleColor = System.Drawing.SystemColors.ControlText;
            pgFlats.TitleFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            pgFlats.TitleHeight = 16;
            pgFlats.TitleText = "Сведения о расстояниях";
            pgFlats.PropEvent += new kiCommonType.ZUDPropControlEventHandler(pgFlats_PropEvent);
          
            // 
            // _ctrlCarPositionDelta
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(pgFlats);
            this.Controls.Add(this.splitter1);
            this.Name = "_ctrlCarPositionDelta";
            this.Size = new System.Drawing.Size(500, 487);
            this.ResumeLayout(false);

		}
		#endregion
	}
}
