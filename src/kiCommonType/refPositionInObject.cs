/*
 * Shows an object's positions as rows of the ucLevels grid, each row tagged with its
 * AllPositionInObject, and turns the grid's Add, Edit and Del actions into EditPositionInObject
 * dialogs or deletions. The owner calls InitData with an object id, position type and file, and
 * the Add and Edit dialogs reuse those three values. The bDataChangedByUser flag separates loading
 * by code from editing, and refEnable switches the grid's edit mode.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using aldeLia;

namespace kiCommonType
{
    /// <summary>
    /// Panel listing the positions of an object within a building (floor type, floor number,
    /// number on the plan) and editing them through EditPositionInObject. It raises
    /// DataChangedEvent only for user edits, never while InitData loads rows.
    /// </summary>
    public class refPositionInObject : UserControl
    {
        private ALLFileInfoItem CurFile;
        private long CurObjectId;
        private ALLTypePositionInObject CurType;
        /// <summary>
        /// Starts false, and InitData sets it false again, so rows added by code do not raise
        /// DataChangedEvent; the constructor and InitData set it back to true when they finish.
        /// </summary>
        private Boolean bDataChangedByUser = false;

        private bool _prEnable = false;
        public event UserDataChangedEventHandler DataChangedEvent;

        #region public

        public bool refEnable
        {
            get { return _prEnable; }
            set { _prEnable = value; this.SetEnable(_prEnable); }
        }
        public string refTitle
        {
            get { return gbAll.Text; }
            set { gbAll.Text = value; }
        }
        #endregion
        public refPositionInObject()
        {
            InitializeComponent();
            dictStorey = new dictTypeStorey();
            SeturLevels();

            // Turned on only after the grid is set up, so building the control never counts as a
            // user change.
            bDataChangedByUser = true;
        }
        /// <summary>
        /// Runs after InitializeComponent, so MultiSelect = false here overrides the designer's
        /// true; the minimum height is pinned to the grid's current height.
        /// </summary>
        private void SeturLevels()
        {
            ucLevels.MinimumSize = new Size(0, ucLevels.Height);
            ucLevels.SetupHeader(new string[] { "Тип этажа", "Номер этажа", "Номер на плане" }, new int[] { -50, 120, 120 }, -1, true);
            ucLevels.EnableFunctions(true, false);
            ucLevels.MultiSelect = false;
        }
        public void SetEnable(bool value)
        {
            ucLevels.EnableEditMode(value, false);
        }
        /// <summary>
        /// Инициализация данных, начало работы
        /// </summary>
        public void InitData(long _objId, ALLTypePositionInObject _type, ALLFileInfoItem _file)
        {
            bDataChangedByUser = false;

            CurObjectId = _objId;
            CurType = _type;
            CurFile = _file;

            ucLevels.ClearProp();
            // No rows are loaded for an id of zero or less, so the grid stays empty after
            // ClearProp.
            if (CurObjectId > 0)
                foreach (AllPositionInObject eii in AllPositionInObject.GetPositionInObject(CurObjectId, CurType))
                    ucLevels.AddRow(-1, GetPositionInObjectProp(eii), eii);

            bDataChangedByUser = true;
        }
        /// <summary>
        /// Notifies the owner only when the flag allows it and a handler is subscribed; the second
        /// argument is always true.
        /// </summary>
        void TextChanged()
        {
            if (bDataChangedByUser == true && DataChangedEvent != null)
                DataChangedEvent(this, true, new EventArgs());
        }


        /// <summary>
        /// Created in the constructor and used to turn a TypeLevelCode into the text of the first
        /// grid column.
        /// </summary>
        dictTypeStorey dictStorey = null;

        /// <summary>
        /// Returns the three cell values in header order: storey type text, level number, number on
        /// the plan.
        /// </summary>
        public object[] GetPositionInObjectProp(AllPositionInObject eii)
        {
            return new object[] { dictStorey.GetValueByCode(eii.TypeLevelCode), eii.NumberLevel, eii.NumberOnPlan };
        }


        /// <summary>
        /// e.Tag is the AllPositionInObject stored with the row by AddRow or SetTag, and e.Row is
        /// the grid row the action applies to.
        /// </summary>
        private void ucLevels_PropEvent(object sender, ZUDPropControlEventsArg e)
        {
            // For Add there is no selected record, so pos may be null. Only Edit and Del use it.
            AllPositionInObject pos = (AllPositionInObject)e.Tag;

            switch (e.Action)
            {
                case ZUDPropActions.Add:
                    using (EditPositionInObject dlg = new EditPositionInObject())
                    {
                        // Empty fields and a null position open the dialog for a new record; a row
                        // is added only if the dialog reports a user change.
                        dlg.InitData(String.Empty, String.Empty, String.Empty, true, null, CurFile, CurObjectId, CurType);
                        dlg.ShowDialog();
                        if (dlg.prUserChange == true)
                        {
                            ucLevels.AddRow(-1, GetPositionInObjectProp(dlg.CurPosition), dlg.CurPosition);
                            TextChanged();
                        }
                    }
                    break;
                case ZUDPropActions.Edit:
                    using (EditPositionInObject dlg = new EditPositionInObject())
                    {
                        dlg.InitData(pos.TypeLevelCode, pos.NumberLevel, pos.NumberOnPlan, true, pos, CurFile, CurObjectId, CurType);
                        dlg.ShowDialog();
                        if (dlg.prUserChange == true)
                        {
                            ucLevels.UpdateRow(e.Row, GetPositionInObjectProp(dlg.CurPosition));
                            // The tag is replaced with dlg.CurPosition so later edits and
                            // deletions act on the object the dialog returned.
                            ucLevels.SetTag(e.Row, dlg.CurPosition);
                            TextChanged();
                        }
                    }
                    break;
                case ZUDPropActions.Del:
                    if (MessageBox.Show("Вы действительно хотите удалить запись?", "Выбор", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                    {
                        // pos.Del() runs before the row is removed; answering No leaves both the
                        // record and the row untouched.
                        pos.Del();
                        ucLevels.RemRow(e.Row);
                        TextChanged();
                    }
                    break;
            }
        }

        #region Код, автоматически созданный конструктором компонентов

        /// <summary> 
        /// Освободить все используемые ресурсы.
        /// </summary>
        /// <param name="disposing">истинно, если управляемый ресурс должен быть удален; иначе ложно.</param>
        protected override void Dispose(bool disposing)
        {
            // Nothing shown assigns components, so it stays null and cleanup rests on
            // base.Dispose, which also disposes the child controls.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }


        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Обязательный метод для поддержки конструктора - не изменяйте 
        /// содержимое данного метода при помощи редактора кода.
        /// </summary>
        private void InitializeComponent()
        {
            this.gbAll = new System.Windows.Forms.GroupBox();
            this.pnAll = new System.Windows.Forms.Panel();
            this.ucLevels = new aldeLia.ZUDPropGrid();
            this.gbAll.SuspendLayout();
            this.pnAll.SuspendLayout();
            this.SuspendLayout();
            // 
            // gbAll
            // 
            this.gbAll.Controls.Add(this.pnAll);
            this.gbAll.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gbAll.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.gbAll.Location = new System.Drawing.Point(0, 0);
            this.gbAll.Name = "gbAll";
            this.gbAll.Size = new System.Drawing.Size(562, 240);
            this.gbAll.TabIndex = 3;
            this.gbAll.TabStop = false;
            this.gbAll.Text = "Расположение в пределах объекта недвижимости, имеющего или не имеющего этажи";
            // 
            // pnAll
            // 
            this.pnAll.Controls.Add(this.ucLevels);
            this.pnAll.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnAll.Location = new System.Drawing.Point(3, 16);
            this.pnAll.Name = "pnAll";
            this.pnAll.Size = new System.Drawing.Size(556, 221);
            this.pnAll.TabIndex = 3;
            // 
            // ucLevels
            // 
            this.ucLevels.AutoHeight = false;
            this.ucLevels.DataRowsCount = 0;
            this.ucLevels.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ucLevels.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ucLevels.Location = new System.Drawing.Point(0, 0);
            this.ucLevels.MultiSelect = true;
            this.ucLevels.Name = "ucLevels";
            this.ucLevels.Size = new System.Drawing.Size(556, 221);
            this.ucLevels.TabIndex = 0;
            this.ucLevels.TitleColor = System.Drawing.SystemColors.ControlText;
            this.ucLevels.TitleFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Italic | System.Drawing.FontStyle.Underline))), System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ucLevels.TitleHeight = 16;
            this.ucLevels.TitleText = "";
            this.ucLevels.PropEvent += new kiCommonType.ZUDPropControlEventHandler(this.ucLevels_PropEvent);
            // 
            // refPositionInObject
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.gbAll);
            this.Name = "refPositionInObject";
            this.Size = new System.Drawing.Size(562, 240);
            this.gbAll.ResumeLayout(false);
            this.pnAll.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox gbAll;
        private System.Windows.Forms.Panel pnAll;
        private ZUDPropGrid ucLevels;

    }
}
