namespace velriTo
{
    using kiCommonType;
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;
    using aldeLia;

    public class _ctrlBuildingBFlats : System.Windows.Forms.UserControl, IALLPropPage<ALLObjectInfoItem>
    {       
        private ALLObjectInfoItem curObject;
        private _frmEditBuildingFlat dlgEditEZP;        
        private dictAssignationCode dictAssignation;
                
        #region IALLPropPage

        ALLObjectInfoItem IALLPropPage<ALLObjectInfoItem>.CurZUDObject
        {
            get { return curObject; }
        }

        void IALLPropPage<ALLObjectInfoItem>.RefreshPage(ALLObjectInfoItem oii, object tag)
        {
            curObject = oii;
            FillEZPDB();
            RefreshControlMode();
        }

        #endregion IALLPropPage

        private void SetupEZP()
        {
            pgEZP.EnableFunctions(true, false);
            pgEZP.SetupHeader(new string[5] { "Номер", "Местоположение", "Назначение", "Номер этажа", "Площадь" },
                                new int[5] { 100, -100, 200, 100, 80 },
                                -1, false);
            pgEZP.MultiSelect = false;
            pgEZP.AddActionText = "Добавление помещения";
            pgEZP.EditActionText = "Свойства помещения";
            pgEZP.DelActionText = "Удаление помещения";            
        }

        private void FillEZPDB()
        {
            pgEZP.ClearProp();
            
            ALLObjectInfoItem[] flats = (ALLObjectInfoItem[])curObject.GetChildFlatList(true);
            if (flats != null)
            {
                foreach (ALLObjectInfoItem ezp in flats)
                    pgEZP.AddRow(-1, GetEZPRowValue(ezp), ezp);
            }
        }

        private object[] GetEZPRowValue(ALLObjectInfoItem oii)
        {
            AllPositionInObject[] pos = AllPositionInObject.GetPositionInObject(oii.Id, ALLTypePositionInObject.Flat);
            string level = string.Empty;
            foreach (var p in pos)
                level += p.NumberLevel + ",";

            level = level.TrimEnd(',');

            return new object[5] { oii.oksNumberFlat, oii.oksAddressView, dictAssignation.GetValueByCode(oii.oksAssignationCode), level, oii.oksSquareStr };
        }
        
        private void pgEZP_PropEvent(object sender, ZUDPropControlEventsArg e)
        {
            ALLObjectInfoItem oii = (ALLObjectInfoItem)e.Tag;
            switch (e.Action)
            {
                case ZUDPropActions.Add:
                    dlgEditEZP.Object = new ALLObjectInfoItem(curObject.Parent, curObject.Id, ALLObjectType.oksEZP);                    

                    dlgEditEZP.Object.Save(dlgEditEZP.Object.zuOperation, string.Empty, string.Empty, string.Empty, double.MinValue, double.MinValue, double.MinValue, 
                        false, string.Empty, string.Empty, string.Empty, string.Empty, curObject.zuAddress, int.MinValue, string.Empty, int.MinValue, string.Empty, 
                        string.Empty, 1, double.MinValue, double.MinValue, string.Empty, dlgEditEZP.Object.zuParentId, ALLObjectType.oksEZP, string.Empty, string.Empty, 
                        string.Empty);
                    
                    if (dlgEditEZP.ShowDialog() == DialogResult.OK)
                    {
                        pgEZP.AddRow(-1, GetEZPRowValue(dlgEditEZP.Object), dlgEditEZP.Object);
                    }
                    else
                    {
                        dlgEditEZP.Object.Del();
                    }
                    break;

                case ZUDPropActions.Edit:
                case ZUDPropActions.Click:
                    dlgEditEZP.Object = oii;

                    if (dlgEditEZP.ShowDialog() == DialogResult.OK)
                        pgEZP.UpdateRow(e.Row, GetEZPRowValue(dlgEditEZP.Object));

                    break;

                case ZUDPropActions.Del:
                    if (MessageBox.Show("Вы действительно хотите удалить помещение из многоквартирного дома?", "Выбор",
                                 MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                        if (oii.Del())
                            pgEZP.RemRow(e.Row);

                    break;

                default:
                    break;
            }            
        }

        public _ctrlBuildingBFlats()
        {
            InitializeComponent();

            this.Dock = DockStyle.Fill;
            this.AutoScroll = false;

            this.curObject = null;
            this.dlgEditEZP = new _frmEditBuildingFlat();

            this.dictAssignation = new dictAssignationCode(ALLObjectType.oksEZP);
            
            this.SetupEZP();
        }
        
        #region EditMode

        private void RefreshControlMode()
        {
            this.pgEZP.EnableEditMode(curObject.CanEdit(), false);
        }

        #endregion EditMode

        #region Component Designer generated code

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.pgEZP = new ZUDPropGrid();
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
            this.pgEZP.TitleText = "Сведения о помещениях многоквартирного дома";
            this.pgEZP.PropEvent += new kiCommonType.ZUDPropControlEventHandler(this.pgEZP_PropEvent);
            // 
            // _ctrlBuildingFlats
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.pgEZP);
            this.Name = "_ctrlBuildingFlats";
            this.Size = new System.Drawing.Size(500, 112);
            this.ResumeLayout(false);

        }
        
        ZUDPropGrid pgEZP;

        #endregion

    }
}
