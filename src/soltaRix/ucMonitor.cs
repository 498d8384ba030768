/*
 * Lists the monitoring remarks of one subject in a grid and shows the selected remark's details in
 * read-only fields below it. InitData loads the remarks by subject ID and builds one grid row per
 * remark, keeping the record itself in the row tag. The grid's selection event reads that tag to
 * fill the detail fields. Its action event reads the tag to edit the objection text through a memo
 * dialog, saves it with Update and replaces the row. SetEnable sets the flag that the edit handler
 * checks, and the status dictionary is shared by all three paths.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using alvaVel;
using xmlControl;

namespace soltaRix
{
    public class ucMonitor : UserControl
    {
        /// <summary>
        /// Created once in the constructor; the grid rows, the rebuilt row after an edit and the
        /// detail status field all cast STATUSEND to int and take Value[0] of the matching record.
        /// </summary>
        private webStatusEndDict dict;
        private objSUBJECT curSUBJECT = null;
        /// <summary>
        /// Holds the list from the last successful GetMonitors call in InitData, and is set to null
        /// when InitData gets no subject.
        /// </summary>
        private List<webSUBJECTRegMonitor> curStraxArr = null;

        /// <summary>
        /// The grid gets its column captions and field names here with an empty record set, so
        /// later FillData calls only pass rows.
        /// </summary>
        public ucMonitor()
        {
            InitializeComponent();

            dict = new webStatusEndDict();

            // The edit button is the only one left visible in the grid menu.
            lstStrax.btnSave.Visible = false;
            lstStrax.btnUndo.Visible = false;
            lstStrax.btnEdit.Visible = true;
            lstStrax.btnView.Visible = false;
            lstStrax.btnSort.Visible = false;
            lstStrax.btnRefresh.Visible = false;
            lstStrax.btnDel.Visible = false;
            lstStrax.btnAdd.Visible = false;
            lstStrax.ucDockMenu = DockStyle.Right;
            lstStrax.ucViewMenu = true;
            // Captions and field names are paired by position, and every row built in InitData and
            // after an edit must supply six values in this same order.
            lstStrax.FillData(new recArray(), -1, new string[] { "Дата замечания", "Номер КУВД", "Дата КУВД", "КН", "Проблема", "Статус" },
                new string[] { "dtDate1", "name1", "dtDate2", "name2", "name3", "name4" });
            // Only the first four columns get fixed widths.
            lstStrax.SetWidth(130, 0);
            lstStrax.SetWidth(150, 1);
            lstStrax.SetWidth(120, 2);
            lstStrax.SetWidth(120, 3);
        }
        /// <summary>
        /// Starts false, so editing stays off until SetEnable(true) is called.
        /// </summary>
        private bool bEdit = false;
        /// <summary>
        /// Turns the grid's menu button and the objection editing on or off together.
        /// </summary>
        public void SetEnable(bool bEnable)
        {
            lstStrax.ucViewMenuButton = bEnable;
            bEdit = bEnable;
        }
        List<webSUBJECTReg> regs = new List<webSUBJECTReg>();
        /// <summary>
        /// Reloads the grid for the given subject; passing null clears it instead.
        /// </summary>
        public void InitData(objSUBJECT obj)
        {
            // The registrar list is reloaded on every call and is used when a selected row is
            // shown.
            regs = new List<webSUBJECTReg>();
            regs.AddRange(webSUBJECTReg.GetSUBJECTSmalls());

            curSUBJECT = obj;
            if (obj != null)
            {
                recArray arrSTRAX = new recArray();
                try
                {
                    // Remarks are fetched by the subject's ID, one grid row per returned record.
                    curStraxArr = webSUBJECTRegMonitor.GetMonitors(obj.ID);
                    foreach (webSUBJECTRegMonitor work in curStraxArr)
                    {
                        // The status column shows the first value of the dictionary record for
                        // STATUSEND, and the record itself rides in the row tag for the selection
                        // and edit handlers.
                        arrSTRAX.Add(work.ID, new string[] { NullConvertor.DTtoSTR(work.DATEIN), work.NUM, NullConvertor.DTtoSTR(work.DATEKUVD), work.KN, work.PROBLEMA_ONLY, dict.GetRecById((int)work.STATUSEND).Value[0] }, work);
                    }
                }
                catch { }
                // This runs even after a failure, because the empty catch swallows it. If building
                // the third row throws, the grid shows only the first two rows.
                lstStrax.FillData(arrSTRAX, -1);
                lstStrax.ucViewMenu = true;
            }
            else
            {
                // With no subject the list is emptied and its menu hidden, so no edit action can
                // be raised.
                curStraxArr = null;
                lstStrax.FillData(new recArray(), -1);
                lstStrax.ucViewMenu = false;
            }
        }
        private void lstStrax_SprActionEvent(euActionType action)
        {
            if (action == euActionType.atEdit)
            {
                // Editing runs only when a row is selected and SetEnable(true) has been called.
                if ((lstStrax.Current != null) & bEdit)
                {
                    // The tag was set to the record in InitData or by the previous edit, so the
                    // cast yields the remark behind the selected row.
                    webSUBJECTRegMonitor work = lstStrax.Current.Tag as webSUBJECTRegMonitor;
                    frmEditMemo frm = new frmEditMemo();
                    // The dialog is prefilled with SRO_VOZR_TEXT, while the detail panel shows
                    // SRO_VOZR, a different property.
                    frm.InitData(work.SRO_VOZR_TEXT);
                    frm.Text = "Возражения СРО";
                    // Any result other than OK leaves the record and the row untouched.
                    if (frm.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                    {
                        // Text made only of whitespace is refused with a message and nothing is
                        // saved.
                        if (string.IsNullOrEmpty(frm.MEMO.Trim()))
                        {
                            MessageBox.Show("Необходимо добавить текст возражения");
                        }
                        else
                        {
                            // The untrimmed dialog text is saved, together with the current local
                            // time; the Trim above only decides whether to refuse it.
                            work.Update(frm.MEMO, DateTime.Now);
                            // The row is rebuilt in the constructor's column order after Update,
                            // so the grid shows the record's current values under the same ID and
                            // tag.
                            lstStrax.EditData(new recRecord(work.ID, new string[] { NullConvertor.DTtoSTR(work.DATEIN), work.NUM, NullConvertor.DTtoSTR(work.DATEKUVD), work.KN, work.PROBLEMA_ONLY, dict.GetRecById((int)work.STATUSEND).Value[0] }, work));
                        }
                    }
                }
            }
        }
        private void lstStrax_SprChangedEvent(recRecord current)
        {
            // Detail fields are filled only for a row that carries a record in its tag; otherwise
            // all are cleared.
            bool bView = false;
            if (current != null)
                if (current.Tag != null)
                    bView = true;
            if (bView)
            {
                webSUBJECTRegMonitor work = current.Tag as webSUBJECTRegMonitor;
                ucKn.ucTextValue = work.KN;
                ucRekIn.ucTextValue = work.NUM;
                ucDateIN.ucTextValue = NullConvertor.DTtoSTR(work.DATEIN);
                ucDateOUT.ucTextValue = NullConvertor.DTtoSTR(work.DATEOUT);
                ucDescription.ucTextValue = work.PROBLEMA_FULL;
                ucAdres.ucTextValue = work.ADDRESS;
                // The registrar is found by matching ID_REG against the list reloaded in InitData.
                ucReg.ucTextValue = regs.Find(x => x.ID == work.ID_REG).ToString(false);
                ucStatus.ucTextValue = dict.GetRecById((int)work.STATUSEND).Value[0];
                ucSroVozr.ucTextValue = work.SRO_VOZR;
                // The checkbox is disabled in the designer, so it only displays isBut.
                cbBN.Checked = work.isBut;
            }
            else
            {
                ucKn.ucTextValue = string.Empty;
                ucRekIn.ucTextValue = string.Empty;
                ucDateIN.ucTextValue = string.Empty;
                ucDateOUT.ucTextValue = string.Empty;
                ucDescription.ucTextValue = string.Empty;
                ucAdres.ucTextValue = string.Empty;
                ucReg.ucTextValue = string.Empty;
                ucStatus.ucTextValue = string.Empty;
                ucSroVozr.ucTextValue = string.Empty;
                cbBN.Checked = false;
            }
        }
        #region Component Designer generated code
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // The components container is disposed only on an explicit Dispose call and only if it
            // was created.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
        private alvaVel.ucTextGrid lstStrax;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panel2;
        private alvaVel.ucLabel ucKn;
        private System.Windows.Forms.Panel panel4;
        private alvaVel.ucLabel ucDateIN;
        private alvaVel.ucLabel ucRekIn;
        private GroupBox groupBox1;
        private ucMemoSpr ucDescription;
        private ucMemoSpr ucAdres;
        private ucLabel ucReg;
        private ucLabel ucDateOUT;
        private ucLabel ucStatus;
        private ucMemoSpr ucSroVozr;
        private CheckBox cbBN;
        #endregion

        /// <summary>
        /// Lays out the control with the grid filling the top area and a bottom group box holding
        /// two rows of labels followed by the address, description and objection memo fields. It
        /// also connects the grid's SprChangedEvent and SprActionEvent to the two handlers above,
        /// and the detail panel depends on that connection.
        /// </summary>
        private void InitializeComponent()
        {
            this.panel1 = new System.Windows.Forms.Panel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.panel4 = new System.Windows.Forms.Panel();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.cbBN = new System.Windows.Forms.CheckBox();
            this.lstStrax = new alvaVel.ucTextGrid();
            this.ucSroVozr = new alvaVel.ucMemoSpr();
            this.ucDescription = new alvaVel.ucMemoSpr();
            this.ucAdres = new alvaVel.ucMemoSpr();
            this.ucStatus = new alvaVel.ucLabel();
            this.ucKn = new alvaVel.ucLabel();
            this.ucDateOUT = new alvaVel.ucLabel();
            this.ucReg = new alvaVel.ucLabel();
            this.ucRekIn = new alvaVel.ucLabel();
            this.ucDateIN = new alvaVel.ucLabel();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panel4.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.ucSroVozr);
            this.panel1.Controls.Add(this.ucDescription);
            this.panel1.Controls.Add(this.ucAdres);
            this.panel1.Controls.Add(this.panel2);
            this.panel1.Controls.Add(this.panel4);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.panel1.Location = new System.Drawing.Point(3, 16);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(913, 251);
            this.panel1.TabIndex = 1;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.ucStatus);
            this.panel2.Controls.Add(this.cbBN);
            this.panel2.Controls.Add(this.ucKn);
            this.panel2.Controls.Add(this.ucDateOUT);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel2.Location = new System.Drawing.Point(0, 24);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(913, 24);
            this.panel2.TabIndex = 0;
            // 
            // panel4
            // 
            this.panel4.Controls.Add(this.ucReg);
            this.panel4.Controls.Add(this.ucRekIn);
            this.panel4.Controls.Add(this.ucDateIN);
            this.panel4.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel4.Location = new System.Drawing.Point(0, 0);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(913, 24);
            this.panel4.TabIndex = 2;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.panel1);
            this.groupBox1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.groupBox1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.groupBox1.Location = new System.Drawing.Point(0, 156);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(919, 270);
            this.groupBox1.TabIndex = 2;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Информация";
            // 
            // cbBN
            // 
            this.cbBN.AutoSize = true;
            this.cbBN.Dock = System.Windows.Forms.DockStyle.Left;
            this.cbBN.Enabled = false;
            this.cbBN.Location = new System.Drawing.Point(530, 0);
            this.cbBN.Name = "cbBN";
            this.cbBN.Padding = new System.Windows.Forms.Padding(5, 1, 0, 0);
            this.cbBN.Size = new System.Drawing.Size(153, 24);
            this.cbBN.TabIndex = 4;
            this.cbBN.Text = "Бытовая недвижимость";
            this.cbBN.UseVisualStyleBackColor = true;
            // 
            // lstStrax
            // 
            this.lstStrax.Current = null;
            this.lstStrax.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lstStrax.Location = new System.Drawing.Point(0, 0);
            this.lstStrax.Name = "lstStrax";
            this.lstStrax.Size = new System.Drawing.Size(919, 156);
            this.lstStrax.TabIndex = 0;
            this.lstStrax.ucDblClickSelect = false;
            this.lstStrax.ucDockMenu = System.Windows.Forms.DockStyle.Right;
            this.lstStrax.ucViewButton = false;
            this.lstStrax.ucViewHeader = true;
            this.lstStrax.ucViewMenu = true;
            this.lstStrax.SprChangedEvent += new xmlControl.gkoSprChangedEvent(this.lstStrax_SprChangedEvent);
            this.lstStrax.SprActionEvent += new xmlControl.gkoSprActionEvent(this.lstStrax_SprActionEvent);
            // 
            // ucSroVozr
            // 
            this.ucSroVozr.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ucSroVozr.Location = new System.Drawing.Point(0, 182);
            this.ucSroVozr.MaximumSize = new System.Drawing.Size(2000, 1000);
            this.ucSroVozr.MinimumSize = new System.Drawing.Size(150, 60);
            this.ucSroVozr.Name = "ucSroVozr";
            this.ucSroVozr.Size = new System.Drawing.Size(913, 69);
            this.ucSroVozr.TabIndex = 8;
            this.ucSroVozr.ucChanged = false;
            this.ucSroVozr.ucEnableEdit = false;
            this.ucSroVozr.ucNullable = true;
            this.ucSroVozr.ucOK = false;
            this.ucSroVozr.ucReadOnly = true;
            this.ucSroVozr.ucScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.ucSroVozr.ucTextLabel = "Возражения СРО";
            this.ucSroVozr.ucTextOnly = true;
            this.ucSroVozr.ucTextValue = "";
            this.ucSroVozr.ucValue = ((long)(2));
            this.ucSroVozr.ucVisibleMenu = false;
            this.ucSroVozr.ucWidthLabel = 138;
            // 
            // ucDescription
            // 
            this.ucDescription.Dock = System.Windows.Forms.DockStyle.Top;
            this.ucDescription.Location = new System.Drawing.Point(0, 108);
            this.ucDescription.MaximumSize = new System.Drawing.Size(2000, 1000);
            this.ucDescription.MinimumSize = new System.Drawing.Size(150, 60);
            this.ucDescription.Name = "ucDescription";
            this.ucDescription.Size = new System.Drawing.Size(913, 74);
            this.ucDescription.TabIndex = 6;
            this.ucDescription.ucChanged = false;
            this.ucDescription.ucEnableEdit = false;
            this.ucDescription.ucNullable = true;
            this.ucDescription.ucOK = false;
            this.ucDescription.ucReadOnly = true;
            this.ucDescription.ucScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.ucDescription.ucTextLabel = "Описание проблемы";
            this.ucDescription.ucTextOnly = true;
            this.ucDescription.ucTextValue = "";
            this.ucDescription.ucValue = ((long)(2));
            this.ucDescription.ucVisibleMenu = false;
            this.ucDescription.ucWidthLabel = 138;
            // 
            // ucAdres
            // 
            this.ucAdres.Dock = System.Windows.Forms.DockStyle.Top;
            this.ucAdres.Location = new System.Drawing.Point(0, 48);
            this.ucAdres.MaximumSize = new System.Drawing.Size(2000, 100);
            this.ucAdres.MinimumSize = new System.Drawing.Size(150, 60);
            this.ucAdres.Name = "ucAdres";
            this.ucAdres.Size = new System.Drawing.Size(913, 60);
            this.ucAdres.TabIndex = 7;
            this.ucAdres.ucChanged = false;
            this.ucAdres.ucEnableEdit = false;
            this.ucAdres.ucNullable = true;
            this.ucAdres.ucOK = false;
            this.ucAdres.ucReadOnly = true;
            this.ucAdres.ucScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.ucAdres.ucTextLabel = "Адрес/Местоположение";
            this.ucAdres.ucTextOnly = true;
            this.ucAdres.ucTextValue = "";
            this.ucAdres.ucValue = ((long)(2));
            this.ucAdres.ucVisibleMenu = false;
            this.ucAdres.ucWidthLabel = 138;
            // 
            // ucStatus
            // 
            this.ucStatus.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ucStatus.Location = new System.Drawing.Point(683, 0);
            this.ucStatus.Margin = new System.Windows.Forms.Padding(0);
            this.ucStatus.MaximumSize = new System.Drawing.Size(2000, 24);
            this.ucStatus.MinimumSize = new System.Drawing.Size(100, 24);
            this.ucStatus.Name = "ucStatus";
            this.ucStatus.Padding = new System.Windows.Forms.Padding(10, 1, 0, 1);
            this.ucStatus.Size = new System.Drawing.Size(230, 24);
            this.ucStatus.TabIndex = 3;
            this.ucStatus.ucBorderLabel = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ucStatus.ucLabelAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.ucStatus.ucTextFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ucStatus.ucTextLabel = "Статус";
            this.ucStatus.ucTextValue = "Подпись";
            this.ucStatus.ucWidthLabel = 50;
            // 
            // ucKn
            // 
            this.ucKn.Dock = System.Windows.Forms.DockStyle.Left;
            this.ucKn.Location = new System.Drawing.Point(230, 0);
            this.ucKn.Margin = new System.Windows.Forms.Padding(0);
            this.ucKn.MaximumSize = new System.Drawing.Size(2000, 24);
            this.ucKn.MinimumSize = new System.Drawing.Size(100, 24);
            this.ucKn.Name = "ucKn";
            this.ucKn.Padding = new System.Windows.Forms.Padding(0, 1, 0, 1);
            this.ucKn.Size = new System.Drawing.Size(300, 24);
            this.ucKn.TabIndex = 0;
            this.ucKn.ucBorderLabel = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ucKn.ucLabelAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.ucKn.ucTextFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ucKn.ucTextLabel = "Кадастровый номер";
            this.ucKn.ucTextValue = "Наименование";
            this.ucKn.ucWidthLabel = 120;
            // 
            // ucDateOUT
            // 
            this.ucDateOUT.Dock = System.Windows.Forms.DockStyle.Left;
            this.ucDateOUT.Location = new System.Drawing.Point(0, 0);
            this.ucDateOUT.Margin = new System.Windows.Forms.Padding(0);
            this.ucDateOUT.MaximumSize = new System.Drawing.Size(2000, 24);
            this.ucDateOUT.MinimumSize = new System.Drawing.Size(100, 24);
            this.ucDateOUT.Name = "ucDateOUT";
            this.ucDateOUT.Padding = new System.Windows.Forms.Padding(0, 1, 0, 1);
            this.ucDateOUT.Size = new System.Drawing.Size(230, 24);
            this.ucDateOUT.TabIndex = 2;
            this.ucDateOUT.ucBorderLabel = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ucDateOUT.ucLabelAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.ucDateOUT.ucTextFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ucDateOUT.ucTextLabel = "Дата принятия решения";
            this.ucDateOUT.ucTextValue = "Подпись";
            this.ucDateOUT.ucWidthLabel = 140;
            // 
            // ucReg
            // 
            this.ucReg.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ucReg.Location = new System.Drawing.Point(530, 0);
            this.ucReg.Margin = new System.Windows.Forms.Padding(0);
            this.ucReg.MaximumSize = new System.Drawing.Size(2000, 24);
            this.ucReg.MinimumSize = new System.Drawing.Size(100, 24);
            this.ucReg.Name = "ucReg";
            this.ucReg.Padding = new System.Windows.Forms.Padding(0, 1, 0, 1);
            this.ucReg.Size = new System.Drawing.Size(383, 24);
            this.ucReg.TabIndex = 2;
            this.ucReg.ucBorderLabel = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ucReg.ucLabelAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.ucReg.ucTextFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ucReg.ucTextLabel = "Регистратор";
            this.ucReg.ucTextValue = "Подпись";
            this.ucReg.ucWidthLabel = 80;
            // 
            // ucRekIn
            // 
            this.ucRekIn.Dock = System.Windows.Forms.DockStyle.Left;
            this.ucRekIn.Location = new System.Drawing.Point(230, 0);
            this.ucRekIn.Margin = new System.Windows.Forms.Padding(0);
            this.ucRekIn.MaximumSize = new System.Drawing.Size(2000, 24);
            this.ucRekIn.MinimumSize = new System.Drawing.Size(100, 24);
            this.ucRekIn.Name = "ucRekIn";
            this.ucRekIn.Padding = new System.Windows.Forms.Padding(0, 1, 0, 1);
            this.ucRekIn.Size = new System.Drawing.Size(300, 24);
            this.ucRekIn.TabIndex = 0;
            this.ucRekIn.ucBorderLabel = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ucRekIn.ucLabelAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.ucRekIn.ucTextFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ucRekIn.ucTextLabel = "Номер КУВД";
            this.ucRekIn.ucTextValue = "Подпись";
            this.ucRekIn.ucWidthLabel = 120;
            // 
            // ucDateIN
            // 
            this.ucDateIN.Dock = System.Windows.Forms.DockStyle.Left;
            this.ucDateIN.Location = new System.Drawing.Point(0, 0);
            this.ucDateIN.Margin = new System.Windows.Forms.Padding(0);
            this.ucDateIN.MaximumSize = new System.Drawing.Size(2000, 24);
            this.ucDateIN.MinimumSize = new System.Drawing.Size(100, 24);
            this.ucDateIN.Name = "ucDateIN";
            this.ucDateIN.Padding = new System.Windows.Forms.Padding(0, 1, 0, 1);
            this.ucDateIN.Size = new System.Drawing.Size(230, 24);
            this.ucDateIN.TabIndex = 1;
            this.ucDateIN.ucBorderLabel = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ucDateIN.ucLabelAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.ucDateIN.ucTextFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ucDateIN.ucTextLabel = "Дата замечания";
            this.ucDateIN.ucTextValue = "Подпись";
            this.ucDateIN.ucWidthLabel = 140;
            // 
            // ucMonitor
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.lstStrax);
            this.Controls.Add(this.groupBox1);
            this.Name = "ucMonitor";
            this.Size = new System.Drawing.Size(919, 426);
            this.panel1.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.panel4.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion
    }
}
