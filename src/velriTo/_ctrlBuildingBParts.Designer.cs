namespace velriTo
{
    using kiCommonType;
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;
    using aldeLia;

    public class _ctrlBuildingBParts : System.Windows.Forms.UserControl, IALLPropPage<ALLObjectInfoItem>
    {
        private ALLObjectInfoItem curObject;
        private _frmEditObjPart dlgEditObjPart;
        private SourceGrid.Cells.Button btnPoints;
        private SourceGrid.Cells.Controllers.Button cbtnPoints;        
        private dictKeyParametr dictKeyParam;

        #region IALLPropPage

        ALLObjectInfoItem IALLPropPage<ALLObjectInfoItem>.CurZUDObject
        {
            get { return curObject; }
        }


        void IALLPropPage<ALLObjectInfoItem>.RefreshPage(ALLObjectInfoItem oii, object tag)
        {
            curObject = oii;
            FillPartsDB();
            RefreshControlMode();
        }

        #endregion IALLPropPage
        
        private void FillPartsDB()
        {
            pgParts.ClearProp();
                        
            ALLObjPartInfoItem[] objParts = (ALLObjPartInfoItem[])curObject.GetPartList();
            if (objParts != null)
            {
                foreach (ALLObjPartInfoItem bp in objParts)
                    pgParts.AddRow(-1, GetPartRowValue(bp), bp);
            }
        }
        
        private object[] GetPartRowValue(ALLObjPartInfoItem opi)
        {
            if (opi.FileParent.flType == ALLFileType.okslogical) 
                return new object[5] { opi.oksNumberRecord,
                                    dictKeyParam.GetValueByCode(opi.oksKeyType),
                                    opi.oksKeyValueStr,
                                    opi.oksEncumbrance,
                                    string.Empty};
            else 
                return new object[5] { opi.oksNumberRecord,
                                    dictKeyParam.GetValueByCode(opi.oksKeyType),
                                    opi.oksKeyValueStr,
                                    opi.oksEncumbrance,
                                    btnPoints.Copy()};
        }
        
        private void SetupParts()
        {            
            pgParts.EnableFunctions(true, false);
            pgParts.EnableEditOnActivate(true);
            pgParts.SetupHeader(new string[5]           { "Номер/обозначение",  "Характеристика",                       "Значение",         "Содержание ограничения (обременения) прав",    "Точки" },
                                new int[5]              { 120,                  120,                                    80,                 -100,                                           60 },
                                -1, false);    

            pgParts.MultiSelect = true;
            pgParts.EnableMultiEditDel(true);

            pgParts.AddActionText = "Добавление части";
            pgParts.EditActionText = "Свойства части";
            pgParts.DelActionText = "Удаление части";
        }
        
        private void pgParts_PropEvent(object sender, ZUDPropControlEventsArg e)
        {
            ALLObjPartInfoItem objPart = (ALLObjPartInfoItem)e.Tag;
            dlgEditObjPart.ObjectItem = curObject;

            switch (e.Action)
            {
                case ZUDPropActions.Add:
                    dlgEditObjPart.Text = "Добавление части";
                    
                    ALLObjPartInfoItem newObjPart = new ALLObjPartInfoItem(curObject, string.Empty, double.MinValue,
                                                                        string.Empty, int.MinValue, double.MinValue, 
                                                                        string.Empty, string.Empty, string.Empty, false, 
                                                                        int.MinValue, 
                                                                        new dictKeyParametr().DefaultCode, 
                                                                        string.Empty, string.Empty, true, false);

                    dlgEditObjPart.PartItem = newObjPart;

                    if (dlgEditObjPart.ShowDialog() == DialogResult.OK)
                    {
                        pgParts.AddRow(-1, GetPartRowValue(dlgEditObjPart.PartItem), dlgEditObjPart.PartItem);
                    }
                    else
                    {
                        newObjPart.Del();
                    }

                    break;

                case ZUDPropActions.Edit:
                    dlgEditObjPart.Text = "Изменение части";

                    dlgEditObjPart.PartItem = objPart;

                    if (dlgEditObjPart.ShowDialog() == DialogResult.OK)
                        pgParts.UpdateRow(e.Row, new object[5]                        
                                {   objPart.oksNumberRecord,
                                    dictKeyParam.GetValueByCode(objPart.oksKeyType),
                                    objPart.oksKeyValueStr,
                                    objPart.oksEncumbrance, null});
                      
                    break;
                
                case ZUDPropActions.Del:
                    
                    string objectKey = (pgParts.SelectedRows.Length == 1) ? "часть" : "части";                        

                    if (MessageBox.Show("Вы действительно хотите удалить " + objectKey + "?", "Выбор",
                                            MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                    {
                        System.Collections.Generic.List<int> rows = new System.Collections.Generic.List<int>(pgParts.SelectedRows);
                        rows.Sort();

                        for (int i = rows.Count - 1; i >= 0; i--)
                        {
                            ALLObjPartInfoItem op = (ALLObjPartInfoItem)pgParts.GetTag(rows[i]);
                            op.Del();
                        }

                        FillPartsDB();
                    }

                    break;

                default:
                    break;
            }
        }
        
        public _ctrlBuildingBParts()
        {
            InitializeComponent();

            this.Dock = DockStyle.Fill;
            this.AutoScroll = false;
                        
            dlgEditObjPart = new _frmEditObjPart();

            this.cbtnPoints = new SourceGrid.Cells.Controllers.Button();
            this.cbtnPoints.Executed += new EventHandler(this.cbtnPoints_Executed);

            this.btnPoints = new SourceGrid.Cells.Button("...");
            this.btnPoints.AddController(this.cbtnPoints);

            this.dictKeyParam = new dictKeyParametr();

            this.SetupParts();
        }

        /// <summary>The tab's name for the part header that a part's points open with.</summary>
        protected virtual string PartTopButtons { get { return "ObjectBPartTopButtons"; } }

        private void cbtnPoints_Executed(object sender, EventArgs e)
        {
            SourceGrid.CellContext context = (SourceGrid.CellContext)sender;
            ALLObjPartInfoItem opi = (ALLObjPartInfoItem)this.pgParts.GetTag(context.Position.Row);

            ctrlTabPage ctrlCTP = (ctrlTabPage)this.Parent;
            ctrlCTP.ChangeZUDControl(new string[2] { "ObjectPoints", PartTopButtons }); ;
            ctrlCTP.RefreshControl<ALLObjPartInfoItem>(opi, null, "points");
        }

        #region EditMode

        private void RefreshControlMode()
        {
            this.pgParts.EnableEditMode(curObject.CanEdit(), false);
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

        ZUDPropGrid pgParts;

        private void InitializeComponent()
        {
            this.pgParts = new ZUDPropGrid();
            this.SuspendLayout();
            // 
            // pgParts
            // 
            this.pgParts.AutoHeight = false;
            this.pgParts.DataRowsCount = 0;
            this.pgParts.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pgParts.Location = new System.Drawing.Point(0, 0);
            this.pgParts.MultiSelect = true;
            this.pgParts.Name = "pgParts";
            this.pgParts.Size = new System.Drawing.Size(500, 205);
            this.pgParts.TabIndex = 0;
            this.pgParts.TitleColor = System.Drawing.SystemColors.ControlText;
            this.pgParts.TitleFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.pgParts.TitleHeight = 24;
            this.pgParts.TitleText = "Сведения о частях";
            this.pgParts.PropEvent += new kiCommonType.ZUDPropControlEventHandler(this.pgParts_PropEvent);
            // 
            // _ctrlBuildingParts
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.pgParts);
            this.Name = "_ctrlBuildingParts";
            this.Size = new System.Drawing.Size(500, 205);
            this.ResumeLayout(false);

        }

        #endregion

    }
}
