/*
 * A WinForms panel that lists the point records of one object and one type point in a grid,
 * showing X, Y and DELTA for each. The records come from ALLCarPositionPoint.GetList. InitDataDB
 * must run before any grid action, because it stores curObject and curTp, which the add, edit and
 * delete handlers read. Add and edit go through frmEditCarPositionPoint and then touch only one
 * row. Delete calls Del on every selected record and then reloads the whole list.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace velriTo
{
	public class _ctrlCarPositionPoint : UserControl
	{

        #region Переменные
        /// <summary>
        /// Object whose point records are listed. It is null until InitDataDB runs, and the Add
        /// action reads its Id.
        /// </summary>
        kiCommonType.ALLObjectInfoItem curObject;
        /// <summary>
        /// Type point used for loading, for the edit form and for new records.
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
		/// SetupFlat runs here so the grid has headers before data arrives, and InitDataDB repeats
		/// it on every load.
		/// </summary>
		public _ctrlCarPositionPoint()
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
            // Four column captions, filled in order by the four values from GetFlatsRowValue.
            pgFlats.SetupHeader(new string[] { "Номер метки", "X", "Y", "Погрешность" }, new int[] { 120, 150, 150, -100 }, -1, false);
            pgFlats.MultiSelect = true;

            pgFlats.AddActionText = "Добавление";
            pgFlats.EditActionText = "Свойства";
            pgFlats.DelActionText = "Удаление";
		}

		/// <summary>
		/// Reapplies the grid setup, stores the context, clears the grid and adds one row per
		/// record, tagged with that record.
		/// </summary>
		public void InitDataDB(kiCommonType.ALLObjectInfoItem obj, kiCommonType.CarPositionTypePoint tp)
		{
			SetupFlat();
            curObject = obj;
            curTp = tp;

            pgFlats.ClearProp();
            List<kiCommonType.ALLCarPositionPoint> cpcs = kiCommonType.ALLCarPositionPoint.GetList(obj, tp);
            // With a null list the grid stays empty.
            if (cpcs != null)
            {
                foreach (kiCommonType.ALLCarPositionPoint cpc in cpcs)
                    pgFlats.AddRow(-1, GetFlatsRowValue(cpc), cpc);
            }
            // Editing depends on obj.CanEdit(), so obj must not be null.
            pgFlats.EnableEditMode(obj.CanEdit(), false);
            // Multi-edit is off because the edit handler uses one record from e.Tag. Multi-delete
            // is on because deletion iterates over all selected rows.
            pgFlats.EnableMultiEdit(false);
            pgFlats.EnableMultiDel(true);
		}


		/// <summary>
		/// Builds four cells: the point number, then X, Y and DELTA, each converted with
		/// DoubleToString.
		/// </summary>
		private object[] GetFlatsRowValue(kiCommonType.ALLCarPositionPoint oii)
		{
            return new object[]{
            oii.NUM_POINT, 
            kiCommonType.NullConvertorMS.DoubleToString(oii.X),
            kiCommonType.NullConvertorMS.DoubleToString(oii.Y),
            kiCommonType.NullConvertorMS.DoubleToString(oii.DELTA) 
            };
		}


        private void pgFlats_PropEvent(object sender, kiCommonType.ZUDPropControlEventsArg e)
        {
            // For the Add action this cast value is not used.
            kiCommonType.ALLCarPositionPoint cpc = ((kiCommonType.ALLCarPositionPoint)(e.Tag));
            switch (e.Action)
            {
                case kiCommonType.ZUDPropActions.AddAction:
                    {
                        
                        frmEditCarPositionPoint frm = new frmEditCarPositionPoint();
                        // A null record tells the form to start a new entry.
                        frm.Init(null, curTp);
                        if (frm.ShowDialog() == DialogResult.OK)
                        {
                            // The new record combines the current object's Id, the type point and
                            // the form's point number, X, Y and error value. It is added as a row
                            // without reloading the grid.
                            kiCommonType.ALLCarPositionPoint flt = new kiCommonType.ALLCarPositionPoint(((kiCommonType.ALLBaseInfoItem)curObject).Id,
                            curTp, 
                            frm.vNum_Point,
                            frm.vX,
                            frm.vY,
                            frm.vDelta);
                            pgFlats.AddRow(-1, GetFlatsRowValue(flt), flt);
                        }
                        break;
                    }
                case kiCommonType.ZUDPropActions.EditAction:
                // Choose follows the same path as Edit.
                case kiCommonType.ZUDPropActions.ChooseAction:
                    {
                        frmEditCarPositionPoint frm = new frmEditCarPositionPoint();
                        frm.Init(cpc, curTp);
                        if (frm.ShowDialog() == DialogResult.OK)
                        {
                            cpc.Update(frm.vNum_Point,
                                frm.vX,
                                 frm.vY,
                                frm.vDelta);
                            // Only the row at e.Row is refreshed with the updated values.
                            pgFlats.UpdateRow(e.Row, GetFlatsRowValue(cpc));
                        }
                        break;
                    }
                case kiCommonType.ZUDPropActions.DelAction:
                    {
                        // Exactly one selected row gives the singular word in the prompt, and any
                        // other count gives the plural.
                        string sDel = pgFlats.SelectedRows.Length == 1 ? "запись" : "записи";
                        if (MessageBox.Show(
                                    "Вы действительно хотите удалить " + sDel + "?", "Выбор",
                                    MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                        {
                            // The selected indexes are copied so that each record can be read from
                            // its tag before the grid is rebuilt.
                            List<int> lst = new List<int>(pgFlats.SelectedRows);
                            for (int i = lst.Count - 1; i >= 0; i--)
                            {
                                kiCommonType.ALLCarPositionPoint fa = (kiCommonType.ALLCarPositionPoint)(pgFlats.GetTag(lst[i]));
                                fa.Del();
                            }
                            // Reloading rebuilds all rows from the data source, so the deleted
                            // records disappear without removing rows one by one.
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
            // _ctrlCarPositionPoint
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
