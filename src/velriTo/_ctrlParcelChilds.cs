/*
 * Shows the child land parcels of the current object in a property grid and lets the user add,
 * edit, view or delete them through a shared dialog. The host passes an object to RefreshPage,
 * which stores it, refills the grid from its child list and sets edit mode from its CanEdit
 * result. Grid actions arrive in pgEZP_PropEvent, which changes grid rows only after the dialog
 * returns OK or a delete succeeds.
 */
using System;
using System.Windows.Forms;
using SourceGrid;

namespace velriTo
{
    public class _ctrlParcelChilds : UserControl, kiCommonType.IALLPropPage<kiCommonType.ALLObjectInfoItem>
    {
        /// <summary>
        /// Null until RefreshPage runs; FillEZPDB and RefreshControlMode dereference it, so they
        /// must not be called before a page refresh.
        /// </summary>
        private kiCommonType.ALLObjectInfoItem curObject;

        #region Стандартные процедуры

        public _ctrlParcelChilds()
        {
            InitializeComponent();
            Dock = DockStyle.Fill;
            AutoScroll = false;

            curObject = null;

            // One dialog instance is reused for every add, edit and view action.
            dlgEditEZP = new _frmEditEZP();

            // Must follow InitializeComponent, because pgEZP is created there.
            SetupEZP();
        }

        #endregion

        #region IParcelPropPage Members

        kiCommonType.ALLObjectInfoItem kiCommonType.IALLPropPage<kiCommonType.ALLObjectInfoItem>.CurZUDObject
        {
            get
            {
                return curObject;
            }
        }

        void kiCommonType.IALLPropPage<kiCommonType.ALLObjectInfoItem>.RefreshPage(kiCommonType.ALLObjectInfoItem oii, object tag)
        {
            curObject = oii;

            FillEZPDB();

            RefreshControlMode();
        }

        #endregion

        #region Сведения о составе ЕЗП

        /// <summary>
        /// Инициализация ХП
        /// </summary>
        private void SetupEZP()
        {
            // Кнопочки в шапочке
            pgEZP.EnableFunctions(true, true);

            pgEZP.SetupHeader(new string[] { "Кад. номер", "Наименование", "Площадь", null, "Погрешность" },
                              new string[] { null, null, "Декл.", "Уточн.", null },
                              new int[] { -25, -29, -14, -14, -18 },
                              -1);

            // Запрет множественного выделения
            pgEZP.MultiSelect = false;

            // Заголовки действий
            pgEZP.AddActionText = "Добавление ЗУ единного землепользователя";
            pgEZP.EditActionText = "Свойства ЗУ единного землепользователя";
            pgEZP.DelActionText = "Удаление ЗУ единного землепользователя";
        }

        /// <summary>
        /// Обновление информации ХП
        /// </summary>
        private void FillEZPDB()
        {
            // Clearing first keeps a repeated refresh from duplicating rows.
            pgEZP.ClearProp();

            // Сл-я информация
            kiCommonType.ALLObjectInfoItem[] oii = curObject.GetChildList(true);
            // A null child list leaves the grid empty.
            if (oii != null)
                foreach (kiCommonType.ALLObjectInfoItem o in oii)
                    pgEZP.AddRow(-1, GetEZPRowValue(o), o);
        }

        private object[] GetEZPRowValue(kiCommonType.ALLObjectInfoItem oii)
        {
            // Value order must match the five header columns set in SetupEZP.
            return new object[] { oii.zuVellenixlNumber, oii.zuNameString, oii.zuDeclaredSquareStr,
                                    oii.zuAdjustSquareStr, oii.zuErrorSquareStr};
        }

        private _frmEditEZP dlgEditEZP;

        private void pgEZP_PropEvent(object sender, kiCommonType.ZUDPropControlEventsArg e)
        {
            kiCommonType.ALLObjectInfoItem o = (kiCommonType.ALLObjectInfoItem)e.Tag;

            switch (e.Action)
            {
                // The new item gets the current object's Parent and Id with UNKNOWN type, and a
                // row is added only when the dialog returns OK.
                case kiCommonType.ZUDPropActions.acAdd:
                    // Добавление наследника ЕЗП
                    dlgEditEZP.Object = new kiCommonType.ALLObjectInfoItem(curObject.Parent, curObject.Id, aldeLia.ALLObjectType.UNKNOWN);
                    if (dlgEditEZP.ShowDialog() == DialogResult.OK)
                        pgEZP.AddRow(-1, GetEZPRowValue(dlgEditEZP.Object),
                                     dlgEditEZP.Object);
                    break;

                case kiCommonType.ZUDPropActions.acEdit:
                // View shares the edit path, so OK in view mode also rewrites the row from the
                // dialog's object.
                case kiCommonType.ZUDPropActions.acView:
                    dlgEditEZP.Object = o;
                    if (dlgEditEZP.ShowDialog() == DialogResult.OK)
                        pgEZP.UpdateRow(e.Row, GetEZPRowValue(dlgEditEZP.Object));
                    break;

                case kiCommonType.ZUDPropActions.acDelete:
                    // The row is removed only when the user answers Yes and Del returns true,
                    // keeping the grid in line with the stored children.
                    if (MessageBox.Show("Вы действительно хотите удалить объект из ЕЗП?", "Выбор",
                                        MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                        if (o.Del())
                            pgEZP.RemRow(e.Row);
                    break;
            }
        }

        private void RefreshControlMode()
        {
            // Editing is enabled only when the current object reports it can be edited.
            pgEZP.EnableEditMode(curObject.CanEdit(), false);
        }

        #endregion

        #region Component Designer generated code

        private aldeLia.ZUDPropGrid pgEZP;

        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The designer sets MultiSelect to true, and SetupEZP later turns it off.
        /// </summary>
        private void InitializeComponent()
        {
            this.pgEZP = new aldeLia.ZUDPropGrid();
            this.SuspendLayout();
            // 
            // pgEZP
            // 
            this.pgEZP.AutoHeight = false;
            this.pgEZP.DataRowsCount = 0;
            this.pgEZP.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pgEZP.Location = new System.Drawing.Point(0, 0);
            this.pgEZP.MultiSelect = true;
            this.pgEZP.Name = "pgEZP";
            this.pgEZP.Size = new System.Drawing.Size(500, 112);
            this.pgEZP.TabIndex = 0;
            this.pgEZP.TitleColor = System.Drawing.SystemColors.ControlText;
            this.pgEZP.TitleFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.pgEZP.TitleHeight = 16;
            this.pgEZP.TitleText = "Сведения о составе единного земелопользования";
            this.pgEZP.PropEvent += new kiCommonType.ZUDPropControlEventHandler(this.pgEZP_PropEvent);
            // 
            // _ctrlParcelChilds
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.pgEZP);
            this.Name = "ObjectEZP";
            this.Size = new System.Drawing.Size(500, 112);
            this.ResumeLayout(false);
        }

        #endregion

    }
}
