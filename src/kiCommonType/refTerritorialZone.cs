/*
 * Shows and edits the territorial zones of one object in a four-column ZUDPropGrid, each row
 * tagged with its ALLTerritorialZone. InitData loads the object's zones and fills the grid. Grid
 * actions arrive in ucLevels_PropEvent, which opens EditTerritorialZone for add and edit, or
 * deletes after confirmation. It then updates the row and raises DataChangedEvent, which
 * bDataChangedByUser keeps silent while the grid is being filled. GetPositionInObjectProp turns a
 * zone into row text, looking up its type through dictTypeUse and formatting the bounds as text.
 */
using System;
using System.Linq;
using System.Data.SqlClient;
using System.Windows.Forms;
using System.Drawing;

using DevAge.Drawing;
using SourceGrid;
using aldeLia;

namespace kiCommonType
{
    public class refTerritorialZone : UserControl
    {
        /// <summary>
        /// Zones from the last InitData; user changes afterwards touch only grid rows and their
        /// tags, not this array.
        /// </summary>
        private ALLTerritorialZone[] _zones;
        private ALLFileInfoItem CurFile;
        private ALLObjectInfoItem CurObject;
        /// <summary>
        /// False while the constructor or InitData fills the grid, so only user actions raise
        /// DataChangedEvent.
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
        public refTerritorialZone()
        {
            InitializeComponent();
            // Created before any row is built, since every call to GetPositionInObjectProp reads
            // it.
            dictStorey = new dictTypeUse();
            SeturLevels();

            bDataChangedByUser = true;
        }
        private void SeturLevels()
        {
            ucLevels.MinimumSize = new Size(0, ucLevels.Height);
            // The four headers must stay in the same order as the array built by
            // GetPositionInObjectProp.
            ucLevels.SetupHeader(new string[] { "Тип вида использования", "Разрешенное использование", "Мин.", "Макс." }, new int[] { 170, -100, 100, 100 }, -1, true);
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
        public void InitData(ALLObjectInfoItem _obj, ALLFileInfoItem _file)
        {
            // Cleared so that filling the grid raises no DataChangedEvent; if GetList throws, it
            // stays false and later user edits stay silent too.
            bDataChangedByUser = false;

            CurObject = _obj;
            CurFile = _file;

            ucLevels.ClearProp();
            // An object with Id 0 or less gets an empty grid and no database read.
            if (CurObject.Id > 0)
            {
                _zones = ALLTerritorialZone.GetList(CurObject);

                foreach (ALLTerritorialZone eii in _zones)
                {
                    ucLevels.AddRow(-1, GetPositionInObjectProp(eii), eii);
                }
            }

            bDataChangedByUser = true;
        }
        /// <summary>
        /// Raises DataChangedEvent with true only for user changes and only when a handler is
        /// attached.
        /// </summary>
        void OnTextChanged()
        {
            if (bDataChangedByUser == true && DataChangedEvent != null)
                DataChangedEvent(this, true, new EventArgs());
        }


        dictTypeUse dictStorey = null;

        /// <summary>
        /// The array order follows the headers: type text, permitted use, then Min and Max
        /// converted to text.
        /// </summary>
        public object[] GetPositionInObjectProp(ALLTerritorialZone eii)
        {
            return new object[] {
                dictStorey.GetValueByCode(eii.TypeUse),
                eii.Use,
                NullConvertorMS.DoubleToString(eii.Min),
                NullConvertorMS.DoubleToString(eii.Max)
            };
        }


        private void ucLevels_PropEvent(object sender, ZUDPropControlEventsArg e)
        {
            // Read only by Edit and Del; Add ignores the tag.
            ALLTerritorialZone tz = (ALLTerritorialZone)e.Tag;

            switch (e.Action)
            {
                case ZUDPropActions.Add:
                    using (EditTerritorialZone dlg = new EditTerritorialZone())
                    {
                        // A new zone starts with type code "01", empty texts, double.MinValue for
                        // both bounds and no existing zone.
                        dlg.InitData("01", String.Empty, String.Empty, double.MinValue, double.MinValue, String.Empty, null, CurObject);
                        dlg.ShowDialog();
                        if (dlg.prUserChange == true)
                        {
                            ucLevels.AddRow(-1, GetPositionInObjectProp(dlg.CurTerritorialZone), dlg.CurTerritorialZone);
                            OnTextChanged();
                        }
                    }
                    break;
                case ZUDPropActions.Edit:
                    using (EditTerritorialZone dlg = new EditTerritorialZone())
                    {
                        // Prefilled with every stored field of tz, including Dop, which has no
                        // column in the grid.
                        dlg.InitData(tz.TypeUse, tz.Use, tz.UseCode, tz.Min, tz.Max, tz.Dop, tz, CurObject);
                        dlg.ShowDialog();
                        if (dlg.prUserChange == true)
                        {
                            ucLevels.UpdateRow(e.Row, GetPositionInObjectProp(dlg.CurTerritorialZone));
                            // The tag is replaced with the dialog's zone, which need not be the
                            // same instance as tz, so later actions on this row use the new
                            // object.
                            ucLevels.SetTag(e.Row, dlg.CurTerritorialZone);
                            OnTextChanged();
                        }
                    }
                    break;
                case ZUDPropActions.Del:
                    if (MessageBox.Show("Вы действительно хотите удалить запись?", "Выбор", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                    {
                        // The zone is deleted before its row is removed; if Del throws, the row
                        // stays in the grid and no event fires.
                        tz.Del();
                        ucLevels.RemRow(e.Row);
                        OnTextChanged();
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
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // Designer-created components are released only on an explicit Dispose, not from the
            // finalizer path.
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
