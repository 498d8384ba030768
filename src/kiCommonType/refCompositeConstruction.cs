/*
 * Shows the composite construction elements of one object in a grid and lets the user add, edit
 * and delete them through a dialog. InitData loads the elements for an object id and adds one row
 * per element, keeping the element as that row's tag. The grid's PropEvent then handles Add, Edit
 * and Del using that tag. A flag is cleared while loading so that DataChangedEvent reports only
 * user actions, and in this code only deletion raises it. Add uses the stored object id, so
 * InitData has to run first.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using aldeLia;

namespace kiCommonType
{
    public class refCompositeConstruction : UserControl
    {
        public event UserDataChangedEventHandler DataChangedEvent;
        /// <summary>
        /// Starts at Int32.MinValue, so nothing is loaded until InitData receives a positive id.
        /// </summary>
        long _objId = Int32.MinValue;
        private List<AllCompositeConstruction> _levels;
        bool _prEnable = false;
        private ALLFileInfoItem CurFile;
        private ZUDPropGrid ucLevels;
        private IContainer components = null;

        #region Инициализация
        public refCompositeConstruction()
        {
            InitializeComponent();
            // Runs after InitializeComponent, so its MultiSelect = false replaces the true set by
            // the designer code.
            SeturLevels();
            bDataChangedByUser = true;
            ucLevels.EnableEditOnActivate(true);
        }

        void SeturLevels()
        {
            // Headers and widths pair up by position, and GetPositionInObjectProp must return its
            // cells in this same five-column order.
            ucLevels.SetupHeader(new string[] { "Тип объекта", "Наименование", "Характеристика", "Значение", "Погрешность" }, new int[] { 110, -100, 110, 110, 110 }, -1, true);
            ucLevels.EnableFunctions(true, false);
            ucLevels.MultiSelect = false;
        }

        public bool refEnable
        {
            get { return _prEnable; }
            set
            {
                _prEnable = value;
                SetEnable(_prEnable);
            }
        }

        public void SetEnable(bool value)
        {
            ucLevels.EnableEditMode(value, false);
        }


        public void InitData(long ObjId, ALLFileInfoItem _file)
        {
            // Cleared while rows are filled so TextChanged stays silent, then set back at the end.
            bDataChangedByUser = false;
            _objId = ObjId;
            ucLevels.ClearProp();
            CurFile = _file;
            //Конструктивные элементы
            if (_objId > 0)
            {
                _levels = AllCompositeConstruction.Get(_objId);
                foreach (AllCompositeConstruction eii in _levels)
                {
                    // The element is kept as the row tag, and ucLevels_PropEvent casts it back
                    // from e.Tag.
                    ucLevels.AddRow(-1, GetPositionInObjectProp(eii), eii);
                }
            }
            bDataChangedByUser = true;
        }


        private void TextChanged()
        {
            // Fires only for user-driven changes that have a subscriber, and always passes true.
            if (bDataChangedByUser && DataChangedEvent != null) DataChangedEvent(this, true, new EventArgs());
        }
        #endregion

        #region Обработка параметров
        private bool bDataChangedByUser = false;

        /// <summary> выдаем параметры конструктивного элемента для строки таблицы
        /// </summary>
        public object[] GetPositionInObjectProp(AllCompositeConstruction eii)
        {
            // For a building the last two cells are Area and Inaccuracy; for any other type they
            // are Value and VInaccuracy.
            return new object[]{ 
                eii.objTypeStrKPT, 
                eii.Name, 
                eii.TypeParametr.ToString(),
                eii.ObjType == ALLObjectType.otBuilding ? NullConvertorMS.DoubleToString(eii.Area) : NullConvertorMS.DoubleToString(eii.Value),
                eii.ObjType == ALLObjectType.otBuilding ? NullConvertorMS.DoubleToString(eii.Inaccuracy) : NullConvertorMS.DoubleToString(eii.VInaccuracy)
            };
        }



        #endregion

        private void ucLevels_PropEvent(object sender, ZUDPropControlEventsArg e)
        {
            // Edit and Del use this element, while Add replaces it with the newly created one.
            AllCompositeConstruction eii = (AllCompositeConstruction)e.Tag;
            switch (e.Action)
            {
                case ZUDPropActions.Add:
                    {
                        FormCompositeConstruction fLev = new FormCompositeConstruction();
                        fLev.Init(null);
                        if (fLev.ShowDialog() == DialogResult.OK)
                        {
                            // Saves a new element for the current object id and appends its row,
                            // without raising DataChangedEvent.
                            eii = AllCompositeConstruction.Add(_objId,
                                    fLev.vObjType,
                                    fLev.vName,
                                    fLev.vArea,
                                    fLev.vInaccuracy,
                                    fLev.vTypeParam,
                                    fLev.vValue,
                                    fLev.vVInaccuracy);
                            ucLevels.AddRow(-1, GetPositionInObjectProp(eii), eii);
                        }
                    }
                    break;
                case ZUDPropActions.Edit:
                    {
                        //Edit
                        FormCompositeConstruction fLev = new FormCompositeConstruction();
                        fLev.Init(eii);
                        if (fLev.ShowDialog() == DialogResult.OK)
                        {
                            eii.Update(fLev.vObjType, fLev.vName, fLev.vArea, fLev.vInaccuracy, fLev.vTypeParam, fLev.vValue, fLev.vVInaccuracy);
                            // Refreshes the row text and sets the tag again to the updated
                            // element.
                            ucLevels.UpdateRow(e.Row, GetPositionInObjectProp(eii));
                            ucLevels.SetTag(e.Row, eii);
                        }
                    }
                    break;
                case ZUDPropActions.Del:
                    {
                        if (MessageBox.Show("Вы действительно хотите удалить запись?", "Выбор", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                        {
                            // The element is deleted before its row is removed and listeners are
                            // told; answering No changes nothing.
                            eii.Del();
                            ucLevels.RemRow(e.Row);
                            TextChanged();
                        }
                    }
                    break;

            }
        }

        private void ucLevels_DoubleClick(object sender, EventArgs e)
        {

        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.ucLevels = new ZUDPropGrid();
            this.SuspendLayout();
            // 
            // ucLevels
            // 
            this.ucLevels.AutoHeight = false;
            this.ucLevels.AutoSizeRow = true;
            this.ucLevels.DataRowsCount = 0;
            this.ucLevels.Dock = DockStyle.Fill;
            this.ucLevels.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(204)));
            this.ucLevels.Location = new Point(0, 0);
            this.ucLevels.MultiSelect = true;
            this.ucLevels.Name = "ucLevels";
            this.ucLevels.Size = new Size(870, 453);
            this.ucLevels.TabIndex = 0;
            this.ucLevels.TitleColor = SystemColors.ControlText;
            this.ucLevels.TitleFont = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Italic | FontStyle.Underline, GraphicsUnit.Point, ((byte)(204)));
            this.ucLevels.TitleHeight = 16;
            this.ucLevels.TitleText = "";
            this.ucLevels.PropEvent += new ZUDPropControlEventHandler(this.ucLevels_PropEvent);
            this.ucLevels.DoubleClick += new EventHandler(this.ucLevels_DoubleClick);
            // 
            // refCompositeConstruction
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.ucLevels);
            this.Name = "refCompositeConstruction";
            this.Size = new Size(870, 453);
            this.ResumeLayout(false);
        }
    }
}
