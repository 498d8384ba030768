#region

using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using alvaVel;
using xmlControl;

#endregion

namespace soltaRix
{
    public class ucDocNPALK : UserControl
    {
        private ucLabel ucTypeName;
        private ucLabel ucTypeUse;
        private ucLabel ucDateIN;
        private ucLabel ucRekIn;
        private ucLabelMemo ucDescription;
        public ucTextGridLK lstStrax;

        long curSUBJECTid = 0;

        objSUBJECT_DOC[] curStraxArr = null;
        private Panel panel1;
        private Panel panel2;
        private Panel panel3;
        private Panel panel4;
        private Panel panel5;
        private Panel panel6;
        private ucLabel ucStatus;
        private ucLabel ucDateUse;
        bool bEdit = false;
        bool SRO = false;

        private IContainer components = null;

        public ucDocNPALK()
        {
            InitializeComponent();

            lstStrax.btnSave.Visible = false;
            lstStrax.btnUndo.Visible = false;
            lstStrax.btnEdit.Visible = true;
            lstStrax.btnView.Visible = false;
            lstStrax.btnSort.Visible = false;
            lstStrax.btnRefresh.Visible = false;
            lstStrax.btnDel.Visible = true;
            lstStrax.btnAdd.Visible = true;
            lstStrax.ucDockMenu = DockStyle.Right;
            lstStrax.ucViewMenu = false;

            lstStrax.FillDataSort(new recArray(), -1, new string[] { "Тип", "Наименование", "Номер", "Дата", 
                "Дата вступления", "Статус" },
                new string[] { "name1", "name2", "name3", "dtDate1", "dtDate2", "name4" });

            lstStrax.dataGrid.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            lstStrax.dataGrid.DefaultCellStyle.WrapMode = DataGridViewTriState.True;
            lstStrax.SetWidth(110, 2, true);
            lstStrax.SetWidth(80, 3, true);
            lstStrax.SetWidth(125, 4, true);
            lstStrax.SetWidth(90, 5, true);

            lstStrax.dataGrid.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.AllCells;
            lstStrax.dataGrid.RowsDefaultCellStyle.WrapMode = DataGridViewTriState.True;


        }

        public void SetEnable(bool bEnable)
        {
            lstStrax.ucViewMenuButton = bEnable;
            bEdit = bEnable;
        }

        public void InitData(bool sro)
        {
            SRO = sro;
            curStraxArr = objSUBJECT_DOC.GetDoc(curSUBJECTid);

            recArray Items = new recArray();

            foreach (objSUBJECT_DOC item in curStraxArr)
            {
                if ((sro && item.TYPE_USE == 4246) || (!sro && item.TYPE_USE != 4246))
                {
                    Color cl = Color.White;

                    if (item.TYPE_CHECK == 1)
                        cl = Color.LightGray;

                    Items.Add(item.ID,
                        new string[] { item.VIEW_TYPE_NPA, item.NAME_DOC, item.REK_IN, 
                            NullConvertor.DTtoSTR(item.DATE_IN), NullConvertor.DTtoSTR(item.DATE_USE), item.VIEW_STATUS_NPA },
                        item, cl);
                }
            }

            lstStrax.FillData(Items, -1);
            lstStrax.ucViewMenu = false;
        }

        public void FilterData()
        {
            recArray Items = new recArray();

            foreach (objSUBJECT_DOC item in curStraxArr)
            {
                if ((SRO && item.TYPE_USE == 4246) || (!SRO && item.TYPE_USE != 4246))
                {
                    Color cl = Color.White;

                    if (item.TYPE_CHECK == 1)
                        cl = Color.LightGray;

                    if (
                        item.NAME_DOC.ToUpper().Contains(ucFilter.ucTextValue.ToUpper()) ||
                        item.VIEW_TYPE_NPA.ToUpper().Contains(ucFilter.ucTextValue.ToUpper()) ||
                        item.REK_IN.ToUpper().Contains(ucFilter.ucTextValue.ToUpper()) ||
                        NullConvertor.DTtoSTR(item.DATE_IN).ToUpper().Contains(ucFilter.ucTextValue.ToUpper()) ||
                        NullConvertor.DTtoSTR(item.DATE_USE).ToUpper().Contains(ucFilter.ucTextValue.ToUpper()) ||
                        item.VIEW_STATUS_NPA.ToUpper().Contains(ucFilter.ucTextValue.ToUpper())
                        )
                        Items.Add(item.ID,
                        new string[] { item.VIEW_TYPE_NPA, item.NAME_DOC, item.REK_IN, 
                            NullConvertor.DTtoSTR(item.DATE_IN), NullConvertor.DTtoSTR(item.DATE_USE), item.VIEW_STATUS_NPA },
                        item, cl);
                }
            }

            lstStrax.FillData(Items, -1);
        }

        void lstStrax_SprActionEvent(euActionType action)
        {
            if (action == euActionType.Print)
            {
                if (ucFile1.Files != null)
                {
                    if (ucFile1.Files.Length == 1)
                    {
                        ucFile1.Files[0].OpenFile();
                    }
                    else if (ucFile1.Files.Length > 1)
                    {
                        recArray tmp = new recArray();

                        foreach (objFILE item in ucFile1.Files)
                        {
                            tmp.Add(item.ID_FILE, new string[] { item.FILE_DOC }, item);
                        }

                        frmSprGrid fSel = new frmSprGrid();
                        fSel.Width = 600;
                        fSel.InitData(tmp, -1, new string[] { "Наименование документа" }, new string[] { "Name" });
                        fSel.Text = "Список документов";

                        if (fSel.ShowDialog() == DialogResult.OK)
                            if (fSel.Current != null)
                                if (fSel.Current.Tag is objFILE)
                                    (fSel.Current.Tag as objFILE).OpenFile();
                    }
                }
            }
        }

        void lstStrax_SprChangedEvent(recRecord current)
        {
            Boolean BisClass = false;

            if (current != null)
            {
                if (current.Tag != null)
                {
                    BisClass = true;
                }
            }

            if (BisClass)
            {
                objSUBJECT_DOC owner = current.Tag as objSUBJECT_DOC;

                ucTypeName.ucTextValue = owner.NAME_DOC;
                ucTypeUse.ucTextValue = owner.VIEW_TYPE_NPA;
                ucRekIn.ucTextValue = owner.REK_IN;
                ucDateIN.ucTextValue = NullConvertor.DTtoSTR(owner.DATE_IN);
                ucDateUse.ucTextValue = NullConvertor.DTtoSTR(owner.DATE_USE);
                ucStatus.ucTextValue = owner.VIEW_STATUS_NPA;
                ucDescription.ucTextValue = owner.DESCRIPTION;

                ucFile1.SetFile(owner.ID);
            }
            else
            {
                ucTypeName.ucTextValue = String.Empty;
                ucTypeUse.ucTextValue = String.Empty;
                ucRekIn.ucTextValue = String.Empty;
                ucDateIN.ucTextValue = String.Empty;
                ucDateUse.ucTextValue = String.Empty;
                ucStatus.ucTextValue = String.Empty;
                ucDescription.ucTextValue = String.Empty;

                ucFile1.SetFile(-1);
            }
        }

        void lstStrax_SprSortedEvent(DataGridViewSortCompareEventArgs e)
        {
            // Float

            if (e.Column.Name.Contains("dtDouble"))
            {
                if (clsBase.GetSortDouble(e.CellValue1.ToString()) > clsBase.GetSortDouble(e.CellValue2.ToString()))
                    e.SortResult = 1;

                if (clsBase.GetSortDouble(e.CellValue1.ToString()) < clsBase.GetSortDouble(e.CellValue2.ToString()))
                    e.SortResult = -1;

                if (clsBase.GetSortDouble(e.CellValue1.ToString()) == clsBase.GetSortDouble(e.CellValue2.ToString()))
                    e.SortResult = 0;

                e.Handled = true;
            }

            // Date

            if (e.Column.Name.Contains("dtDate"))
            {
                if (clsBase.GetSortDate(e.CellValue1.ToString()) > clsBase.GetSortDate(e.CellValue2.ToString()))
                    e.SortResult = 1;

                if (clsBase.GetSortDate(e.CellValue1.ToString()) < clsBase.GetSortDate(e.CellValue2.ToString()))
                    e.SortResult = -1;

                if (clsBase.GetSortDate(e.CellValue1.ToString()) == clsBase.GetSortDate(e.CellValue2.ToString()))
                    e.SortResult = 0;

                e.Handled = true;
            }
        }

        #region Designer
        private ucFileLK ucFile1;
        private Panel panel7;
        private alvaVel.ucText ucFilter;
        private Button button1;

        private void ucFilter_TextChangedEvent(object sender, bool chahged, bool ok)
        {
        }



        private void ucFilter_TextKeyEnterEvent(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                FilterData();
            }
        }

        private void button1_Click(object sender, EventArgs e)
        {
            FilterData();
        }

        #region Component Designer generated code

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion

        private void InitializeComponent()
        {
            this.panel1 = new System.Windows.Forms.Panel();
            this.ucDescription = new alvaVel.ucLabelMemo();
            this.panel5 = new System.Windows.Forms.Panel();
            this.ucStatus = new alvaVel.ucLabel();
            this.ucDateUse = new alvaVel.ucLabel();
            this.panel4 = new System.Windows.Forms.Panel();
            this.ucRekIn = new alvaVel.ucLabel();
            this.ucDateIN = new alvaVel.ucLabel();
            this.ucFile1 = new soltaRix.ucFileLK();
            this.panel2 = new System.Windows.Forms.Panel();
            this.ucTypeName = new alvaVel.ucLabel();
            this.panel3 = new System.Windows.Forms.Panel();
            this.ucTypeUse = new alvaVel.ucLabel();
            this.lstStrax = new alvaVel.ucTextGridLK();
            this.panel6 = new System.Windows.Forms.Panel();
            this.ucFilter = new alvaVel.ucText();
            this.panel7 = new System.Windows.Forms.Panel();
            this.button1 = new System.Windows.Forms.Button();
            this.panel1.SuspendLayout();
            this.panel5.SuspendLayout();
            this.panel4.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panel3.SuspendLayout();
            this.panel7.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(234)))), ((int)(((byte)(239)))));
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel1.Controls.Add(this.ucDescription);
            this.panel1.Controls.Add(this.panel5);
            this.panel1.Controls.Add(this.panel4);
            this.panel1.Controls.Add(this.panel2);
            this.panel1.Controls.Add(this.panel3);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.panel1.Location = new System.Drawing.Point(5, 326);
            this.panel1.Name = "panel1";
            this.panel1.Padding = new System.Windows.Forms.Padding(5);
            this.panel1.Size = new System.Drawing.Size(632, 159);
            this.panel1.TabIndex = 1;
            // 
            // ucDescription
            // 
            this.ucDescription.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ucDescription.Location = new System.Drawing.Point(5, 101);
            this.ucDescription.Margin = new System.Windows.Forms.Padding(0);
            this.ucDescription.MinimumSize = new System.Drawing.Size(100, 24);
            this.ucDescription.Name = "ucDescription";
            this.ucDescription.Padding = new System.Windows.Forms.Padding(0, 1, 0, 1);
            this.ucDescription.Size = new System.Drawing.Size(620, 51);
            this.ucDescription.TabIndex = 4;
            this.ucDescription.ucBorderLabel = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ucDescription.ucTextLabel = "Примечание";
            this.ucDescription.ucTextValue = "Подпись";
            this.ucDescription.ucWidthLabel = 110;
            // 
            // panel5
            // 
            this.panel5.Controls.Add(this.ucStatus);
            this.panel5.Controls.Add(this.ucDateUse);
            this.panel5.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel5.Location = new System.Drawing.Point(5, 77);
            this.panel5.Name = "panel5";
            this.panel5.Size = new System.Drawing.Size(620, 24);
            this.panel5.TabIndex = 5;
            // 
            // ucStatus
            // 
            this.ucStatus.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ucStatus.Location = new System.Drawing.Point(0, 0);
            this.ucStatus.Margin = new System.Windows.Forms.Padding(0);
            this.ucStatus.MaximumSize = new System.Drawing.Size(2000, 24);
            this.ucStatus.MinimumSize = new System.Drawing.Size(100, 24);
            this.ucStatus.Name = "ucStatus";
            this.ucStatus.Padding = new System.Windows.Forms.Padding(0, 1, 0, 1);
            this.ucStatus.Size = new System.Drawing.Size(403, 24);
            this.ucStatus.TabIndex = 0;
            this.ucStatus.ucBorderLabel = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ucStatus.ucLabelAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.ucStatus.ucTextFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ucStatus.ucTextLabel = "Статус документа";
            this.ucStatus.ucTextValue = "Подпись";
            this.ucStatus.ucWidthLabel = 110;
            // 
            // ucDateUse
            // 
            this.ucDateUse.Dock = System.Windows.Forms.DockStyle.Right;
            this.ucDateUse.Location = new System.Drawing.Point(403, 0);
            this.ucDateUse.Margin = new System.Windows.Forms.Padding(0);
            this.ucDateUse.MaximumSize = new System.Drawing.Size(2000, 24);
            this.ucDateUse.MinimumSize = new System.Drawing.Size(100, 24);
            this.ucDateUse.Name = "ucDateUse";
            this.ucDateUse.Padding = new System.Windows.Forms.Padding(0, 1, 0, 1);
            this.ucDateUse.Size = new System.Drawing.Size(217, 24);
            this.ucDateUse.TabIndex = 1;
            this.ucDateUse.ucBorderLabel = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ucDateUse.ucLabelAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.ucDateUse.ucTextFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ucDateUse.ucTextLabel = "Дата вступления";
            this.ucDateUse.ucTextValue = "Подпись";
            this.ucDateUse.ucWidthLabel = 100;
            // 
            // panel4
            // 
            this.panel4.Controls.Add(this.ucRekIn);
            this.panel4.Controls.Add(this.ucDateIN);
            this.panel4.Controls.Add(this.ucFile1);
            this.panel4.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel4.Location = new System.Drawing.Point(5, 53);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(620, 24);
            this.panel4.TabIndex = 2;
            // 
            // ucRekIn
            // 
            this.ucRekIn.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ucRekIn.Location = new System.Drawing.Point(0, 0);
            this.ucRekIn.Margin = new System.Windows.Forms.Padding(0);
            this.ucRekIn.MaximumSize = new System.Drawing.Size(2000, 24);
            this.ucRekIn.MinimumSize = new System.Drawing.Size(100, 24);
            this.ucRekIn.Name = "ucRekIn";
            this.ucRekIn.Padding = new System.Windows.Forms.Padding(0, 1, 0, 1);
            this.ucRekIn.Size = new System.Drawing.Size(210, 24);
            this.ucRekIn.TabIndex = 0;
            this.ucRekIn.ucBorderLabel = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ucRekIn.ucLabelAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.ucRekIn.ucTextFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ucRekIn.ucTextLabel = "Номер";
            this.ucRekIn.ucTextValue = "Подпись";
            this.ucRekIn.ucWidthLabel = 110;
            // 
            // ucDateIN
            // 
            this.ucDateIN.Dock = System.Windows.Forms.DockStyle.Right;
            this.ucDateIN.Location = new System.Drawing.Point(210, 0);
            this.ucDateIN.Margin = new System.Windows.Forms.Padding(0);
            this.ucDateIN.MaximumSize = new System.Drawing.Size(2000, 24);
            this.ucDateIN.MinimumSize = new System.Drawing.Size(100, 24);
            this.ucDateIN.Name = "ucDateIN";
            this.ucDateIN.Padding = new System.Windows.Forms.Padding(0, 1, 0, 1);
            this.ucDateIN.Size = new System.Drawing.Size(193, 24);
            this.ucDateIN.TabIndex = 1;
            this.ucDateIN.ucBorderLabel = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ucDateIN.ucLabelAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.ucDateIN.ucTextFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ucDateIN.ucTextLabel = "Дата";
            this.ucDateIN.ucTextValue = "Подпись";
            this.ucDateIN.ucWidthLabel = 100;
            // 
            // ucFile1
            // 
            this.ucFile1.Dock = System.Windows.Forms.DockStyle.Right;
            this.ucFile1.Location = new System.Drawing.Point(403, 0);
            this.ucFile1.MaximumSize = new System.Drawing.Size(2000, 24);
            this.ucFile1.MinimumSize = new System.Drawing.Size(150, 24);
            this.ucFile1.Name = "ucFile1";
            this.ucFile1.Size = new System.Drawing.Size(217, 24);
            this.ucFile1.TabIndex = 5;
            this.ucFile1.ucTextLabel = "Файлы образа";
            this.ucFile1.ucWidthLabel = 83;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.ucTypeName);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel2.Location = new System.Drawing.Point(5, 29);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(620, 24);
            this.panel2.TabIndex = 0;
            // 
            // ucTypeName
            // 
            this.ucTypeName.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ucTypeName.Location = new System.Drawing.Point(0, 0);
            this.ucTypeName.Margin = new System.Windows.Forms.Padding(0);
            this.ucTypeName.MaximumSize = new System.Drawing.Size(2000, 24);
            this.ucTypeName.MinimumSize = new System.Drawing.Size(100, 24);
            this.ucTypeName.Name = "ucTypeName";
            this.ucTypeName.Padding = new System.Windows.Forms.Padding(0, 1, 0, 1);
            this.ucTypeName.Size = new System.Drawing.Size(620, 24);
            this.ucTypeName.TabIndex = 0;
            this.ucTypeName.ucBorderLabel = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ucTypeName.ucLabelAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.ucTypeName.ucTextFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ucTypeName.ucTextLabel = "Наименование";
            this.ucTypeName.ucTextValue = "Наименование";
            this.ucTypeName.ucWidthLabel = 110;
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.ucTypeUse);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel3.Location = new System.Drawing.Point(5, 5);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(620, 24);
            this.panel3.TabIndex = 1;
            // 
            // ucTypeUse
            // 
            this.ucTypeUse.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ucTypeUse.Location = new System.Drawing.Point(0, 0);
            this.ucTypeUse.Margin = new System.Windows.Forms.Padding(0);
            this.ucTypeUse.MaximumSize = new System.Drawing.Size(2000, 24);
            this.ucTypeUse.MinimumSize = new System.Drawing.Size(100, 24);
            this.ucTypeUse.Name = "ucTypeUse";
            this.ucTypeUse.Padding = new System.Windows.Forms.Padding(0, 1, 0, 1);
            this.ucTypeUse.Size = new System.Drawing.Size(620, 24);
            this.ucTypeUse.TabIndex = 0;
            this.ucTypeUse.ucBorderLabel = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ucTypeUse.ucLabelAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.ucTypeUse.ucTextFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ucTypeUse.ucTextLabel = "Тип НПА";
            this.ucTypeUse.ucTextValue = "Подпись";
            this.ucTypeUse.ucWidthLabel = 110;
            // 
            // lstStrax
            // 
            this.lstStrax.Current = null;
            this.lstStrax.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lstStrax.Location = new System.Drawing.Point(5, 31);
            this.lstStrax.Name = "lstStrax";
            this.lstStrax.Size = new System.Drawing.Size(632, 290);
            this.lstStrax.TabIndex = 0;
            this.lstStrax.ucDblClickSelect = false;
            this.lstStrax.ucDockMenu = System.Windows.Forms.DockStyle.Right;
            this.lstStrax.ucViewButton = false;
            this.lstStrax.ucViewHeader = true;
            this.lstStrax.ucViewMenu = true;
            this.lstStrax.SprChangedEvent += new xmlControl.gkoSprChangedEvent(this.lstStrax_SprChangedEvent);
            this.lstStrax.SprActionEvent += new xmlControl.gkoSprActionEvent(this.lstStrax_SprActionEvent);
            this.lstStrax.SprSortedEvent += new xmlControl.gkoSprSortedEvent(this.lstStrax_SprSortedEvent);
            // 
            // panel6
            // 
            this.panel6.BackColor = System.Drawing.Color.White;
            this.panel6.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel6.Location = new System.Drawing.Point(5, 321);
            this.panel6.Name = "panel6";
            this.panel6.Size = new System.Drawing.Size(632, 5);
            this.panel6.TabIndex = 4;
            // 
            // ucFilter
            // 
            this.ucFilter.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ucFilter.Location = new System.Drawing.Point(0, 0);
            this.ucFilter.MaximumSize = new System.Drawing.Size(2000, 24);
            this.ucFilter.MinimumSize = new System.Drawing.Size(150, 24);
            this.ucFilter.Name = "ucFilter";
            this.ucFilter.ParentControl = null;
            this.ucFilter.Size = new System.Drawing.Size(604, 24);
            this.ucFilter.TabIndex = 5;
            this.ucFilter.ucChanged = false;
            this.ucFilter.ucCheckOK = true;
            this.ucFilter.ucClearButton = false;
            this.ucFilter.ucDataType = xmlControl.euDataType.dtText;
            this.ucFilter.ucDateValue = new System.DateTime(1901, 1, 1, 0, 0, 0, 0);
            this.ucFilter.ucDoubleValue = -1.7976931348623157E+308;
            this.ucFilter.ucIntValue = -2147483648;
            this.ucFilter.ucLabelAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.ucFilter.ucLabelFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ucFilter.ucMask = "";
            this.ucFilter.ucNullable = true;
            this.ucFilter.ucOK = false;
            this.ucFilter.ucPassMask = false;
            this.ucFilter.ucProcentValue = -2147483648;
            this.ucFilter.ucReadOnly = false;
            this.ucFilter.ucTextFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ucFilter.ucTextLabel = "Фильтр";
            this.ucFilter.ucTextValue = "";
            this.ucFilter.ucWidthLabel = 83;
            this.ucFilter.TextChangedEvent += new xmlControl.gkoTextChangedEvent(this.ucFilter_TextChangedEvent);
            this.ucFilter.TextKeyEnterEvent += new xmlControl.gkoTextKeyEnterEvent(this.ucFilter_TextKeyEnterEvent);
            // 
            // panel7
            // 
            this.panel7.Controls.Add(this.ucFilter);
            this.panel7.Controls.Add(this.button1);
            this.panel7.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel7.Location = new System.Drawing.Point(5, 5);
            this.panel7.Name = "panel7";
            this.panel7.Size = new System.Drawing.Size(632, 26);
            this.panel7.TabIndex = 6;
            // 
            // button1
            // 
            this.button1.Dock = System.Windows.Forms.DockStyle.Right;
            this.button1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button1.Image = global::soltaRix.Properties.Resources.zoom;
            this.button1.Location = new System.Drawing.Point(604, 0);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(28, 26);
            this.button1.TabIndex = 6;
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // ucDocNPALK
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.lstStrax);
            this.Controls.Add(this.panel7);
            this.Controls.Add(this.panel6);
            this.Controls.Add(this.panel1);
            this.Name = "ucDocNPALK";
            this.Padding = new System.Windows.Forms.Padding(5);
            this.Size = new System.Drawing.Size(642, 490);
            this.panel1.ResumeLayout(false);
            this.panel5.ResumeLayout(false);
            this.panel4.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.panel7.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

    }
}
