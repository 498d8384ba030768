/*
 * A modal dialog that collects a file path and format-specific options for importing or exporting
 * graphic data. The caller sets TypeOperation (1 opens an existing file for import, 0 picks a save
 * target for export), EnableRename and Format, then shows the form. After an OK result it reads
 * DescFile, Div and the checkbox properties. Format must be assigned after TypeOperation and
 * EnableRename, because only its setter recomputes rename and numbering checkbox visibility from
 * them. EnableOk runs on load and on each text change, keeping OK disabled until both the path and
 * delimiter boxes are non-empty.
 */
using System;
using System.Drawing;
using System.ComponentModel;

using System.Windows.Forms;
using System.IO;

namespace kiCommonType
{
	/// <summary>
	/// Dialog for choosing an import/export file and its options.
	/// </summary>
	public class frmImport : System.Windows.Forms.Form
    {
        private System.Windows.Forms.Button btnOMSDesc;
        private System.Windows.Forms.TextBox tbOMSDesc;
        private System.Windows.Forms.Label lbOMSDesc;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnOk;
        private System.Windows.Forms.OpenFileDialog dlgOpenFile;
        private System.Windows.Forms.TextBox tbDiv;
        private System.Windows.Forms.Label lbDiv;
        private System.Windows.Forms.SaveFileDialog dlgSaveFile;
        private System.Windows.Forms.CheckBox cbXY;
        private System.Windows.Forms.CheckBox cbTab;
        public System.Windows.Forms.CheckBox cbOnlyThis;
        public System.Windows.Forms.CheckBox cbReName;
        public System.Windows.Forms.CheckBox cbNum;

        /// <summary>
        /// Operation mode: 1 means import and 0 means export. Any other value leaves the designer
        /// title and makes the browse button do nothing.
        /// </summary>
        private int _typeoperation = 0;
        private FormatGraphic _mifformat = FormatGraphic.CSV;
        /// <summary>
        /// Stored by EnableRename and read only by the Format setter, so a change takes effect on
        /// the next Format assignment.
        /// </summary>
        private bool cbReNameVisible = true;

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		public frmImport()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}
        #region свойства Control'ов

        /// <summary>
        /// Marks each empty required field with a red label and enables OK only when both pass. The
        /// delimiter box is checked even when Format has hidden it; its default ';' satisfies the
        /// check.
        /// </summary>
        void EnableOk()
        {
            bool fcanOk = true;

            // Trim makes a whitespace-only path count as empty, whereas the delimiter check
            // accepts a single space.
            if( tbOMSDesc.Text.Trim().Length > 0 ) lbOMSDesc.ForeColor = System.Drawing.SystemColors.ControlText;
            else
            {
                lbOMSDesc.ForeColor = System.Drawing.Color.Red;
                fcanOk = false;
            }

            if (tbDiv.Text.Length > 0)
				lbDiv.ForeColor = System.Drawing.SystemColors.ControlText;
			else
			{
				lbDiv.ForeColor = System.Drawing.Color.Red;
				fcanOk = false;
			}

            btnOk.Enabled = fcanOk;
        }
        #endregion
        #region для open/save трубуется

        private void btnOk_Click(object sender, System.EventArgs e)
        {
            if (TypeOperation == 1)
            {
                // Only imports require the file to exist. Returning without setting DialogResult
                // keeps the dialog open, because btnOk has no DialogResult of its own.
                if (!File.Exists(tbOMSDesc.Text))
                {
                    MessageBox.Show("Файл " + tbOMSDesc.Text + " не сущесвует. Выберите другой файл.",
                        "Проверка", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                    return;
                }
            }
            
			this.DialogResult = DialogResult.OK;
		}
        /// <summary>
        /// Both dialogs start with an empty file name, so nothing is prefilled. The chosen path
        /// goes into tbOMSDesc, whose TextChanged reruns EnableOk.
        /// </summary>
        private void btnOMSDesc_Click(object sender, System.EventArgs e)
        {
            if (TypeOperation == 1)
            {
                dlgOpenFile.Title = "Файл с описанием объекта";
                dlgOpenFile.FileName = string.Empty;
                if (dlgOpenFile.ShowDialog() == DialogResult.OK)
                    tbOMSDesc.Text = dlgOpenFile.FileName;
            }
            if (TypeOperation == 0)
            {
                dlgSaveFile.Title = "Файл с описанием объекта";
                dlgSaveFile.FileName = string.Empty;
                if (dlgSaveFile.ShowDialog() == DialogResult.OK)
                    tbOMSDesc.Text = dlgSaveFile.FileName;
            }
        }

        #endregion
        #region загрузка dlg
        private void ImportOMSDlg_Load(object sender, System.EventArgs e)
        {
            if (TypeOperation == 1)
            {
                this.Text = "Импорт";
            }
            if (TypeOperation == 0)
            {
                this.Text = "Экспорт";
            }
            cbReName.Checked = false;
            // Validation runs once up front because the designer sets tbDiv's text before hooking
            // TextChanged. The path starts empty, so OK begins disabled with a red path label.
            EnableOk();
        }
        #endregion

        private void tb_TextChanged(object sender, System.EventArgs e)
        {
            EnableOk();
        }
        #region public свойства

        public string DescFile { get { return tbOMSDesc.Text; } }

		public char Div
        {
            get
            {
                // MaxLength 1 means index 0 is the whole delimiter. An empty box with Tab
                // unchecked would throw here, but EnableOk keeps OK disabled in that state. With
                // cbTab checked the result is '\t' whatever tbDiv holds.
                return cbTab.Checked ? '\t' : tbDiv.Text[0];
            }
        } 

        public FormatGraphic Format 
        { 
            get 
            { 
                return _mifformat; 
            }
            set
            {
                _mifformat = value;
                if (_mifformat == FormatGraphic.MID)
                {
                    dlgOpenFile.Filter = "MID/MIF|*.mif|Tab|*.tab";
                    dlgSaveFile.Filter = "MID/MIF|*.mif";
                    lbDiv.Visible = false;
                    tbDiv.Visible = false;
                    cbTab.Visible = false;
                }
                else if (_mifformat == FormatGraphic.CSV)
                {
                    dlgOpenFile.Filter = "CSV files|*.csv|TXT files|*.txt";
                    dlgSaveFile.Filter = "CSV files|*.csv|TXT files|*.txt";
                    lbDiv.Visible = true;
                    tbDiv.Visible = true;
                    cbTab.Visible = true;
                }
                else if (_mifformat == FormatGraphic.DXF)
                {
                    dlgOpenFile.Filter = "DXF|*.dxf";
                    dlgSaveFile.Filter = "DXF|*.dxf";
                    lbDiv.Visible = false;
                    tbDiv.Visible = false;
                    cbTab.Visible = false;
                }
                else if (_mifformat == FormatGraphic.SHP)
                {
                    dlgOpenFile.Filter = "SHP|*.shp";
                    dlgSaveFile.Filter = "SHP|*.shp";
                    lbDiv.Visible = false;
                    tbDiv.Visible = false;
                    cbTab.Visible = false;
                }
                // cbXY and cbTab share one position. Once Format is set, cbXY shows only for
                // non-CSV imports and cbTab only for CSV, so at most one is visible. An SHP
                // import, for example, shows cbXY and cbReName (if enabled) but not cbNum.
                cbXY.Visible = _typeoperation == 1 & !(_mifformat == FormatGraphic.CSV);
                cbReName.Visible = _typeoperation == 1 & cbReNameVisible;
                cbNum.Visible = _typeoperation == 1 & _mifformat == FormatGraphic.CSV;
            }
        }

        public int TypeOperation 
        {
            get
            {
                return _typeoperation;
            }
            set
            {
                _typeoperation = value;
                // Only cbXY is updated here; cbReName and cbNum stay as the last Format assignment
                // left them.
                cbXY.Visible = _typeoperation == 1 & !(_mifformat == FormatGraphic.CSV);
            }
        }

        public bool ChangeXY { get { return cbXY.Checked; } }
        public bool ReNameXY { get { return cbReName.Checked; } }
        public bool ReNumXY { get { return cbNum.Checked; } }

        public bool EnableRename
        {
            set
            {
                cbReNameVisible = value;
            }
        }

        #endregion
        #region cb...

        /// <summary>
        /// Div ignores the typed delimiter while Tab is chosen, so the box is disabled rather than
        /// cleared, and unchecking restores its text.
        /// </summary>
        private void cbTab_CheckedChanged(object sender, EventArgs e)
        {
            tbDiv.Enabled = !cbTab.Checked;
        }
        #endregion
        #region Windows Form Designer generated code
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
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

        private void InitializeComponent()
        {
            this.btnOMSDesc = new System.Windows.Forms.Button();
            this.tbOMSDesc = new System.Windows.Forms.TextBox();
            this.lbOMSDesc = new System.Windows.Forms.Label();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnOk = new System.Windows.Forms.Button();
            this.dlgOpenFile = new System.Windows.Forms.OpenFileDialog();
            this.tbDiv = new System.Windows.Forms.TextBox();
            this.lbDiv = new System.Windows.Forms.Label();
            this.dlgSaveFile = new System.Windows.Forms.SaveFileDialog();
            this.cbXY = new System.Windows.Forms.CheckBox();
            this.cbReName = new System.Windows.Forms.CheckBox();
            this.cbTab = new System.Windows.Forms.CheckBox();
            this.cbNum = new System.Windows.Forms.CheckBox();
            this.cbOnlyThis = new System.Windows.Forms.CheckBox();
            this.SuspendLayout();
            // 
            // btnOMSDesc
            // 
            this.btnOMSDesc.Location = new System.Drawing.Point(744, 38);
            this.btnOMSDesc.Margin = new System.Windows.Forms.Padding(6, 6, 6, 6);
            this.btnOMSDesc.Name = "btnOMSDesc";
            this.btnOMSDesc.Size = new System.Drawing.Size(150, 44);
            this.btnOMSDesc.TabIndex = 3;
            this.btnOMSDesc.Text = "...";
            this.btnOMSDesc.UseVisualStyleBackColor = true;
            this.btnOMSDesc.Click += new System.EventHandler(this.btnOMSDesc_Click);
            // 
            // tbOMSDesc
            // 
            this.tbOMSDesc.Location = new System.Drawing.Point(16, 46);
            this.tbOMSDesc.Margin = new System.Windows.Forms.Padding(6, 6, 6, 6);
            this.tbOMSDesc.Name = "tbOMSDesc";
            this.tbOMSDesc.Size = new System.Drawing.Size(700, 31);
            this.tbOMSDesc.TabIndex = 2;
            this.tbOMSDesc.TextChanged += new System.EventHandler(this.tb_TextChanged);
            // 
            // lbOMSDesc
            // 
            this.lbOMSDesc.AutoSize = true;
            this.lbOMSDesc.Location = new System.Drawing.Point(16, 15);
            this.lbOMSDesc.Margin = new System.Windows.Forms.Padding(6, 0, 6, 0);
            this.lbOMSDesc.Name = "lbOMSDesc";
            this.lbOMSDesc.Size = new System.Drawing.Size(172, 25);
            this.lbOMSDesc.TabIndex = 1;
            this.lbOMSDesc.Text = "Файл описания ";
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(744, 248);
            this.btnCancel.Margin = new System.Windows.Forms.Padding(6, 6, 6, 6);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(150, 44);
            this.btnCancel.TabIndex = 7;
            this.btnCancel.Text = "Отмена";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // btnOk
            // 
            this.btnOk.Location = new System.Drawing.Point(582, 248);
            this.btnOk.Margin = new System.Windows.Forms.Padding(6, 6, 6, 6);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(150, 44);
            this.btnOk.TabIndex = 6;
            this.btnOk.Text = "OK";
            this.btnOk.UseVisualStyleBackColor = true;
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // dlgOpenFile
            // 
            this.dlgOpenFile.Filter = "txt files|*.txt|All files|*.*";
            // 
            // tbDiv
            // 
            this.tbDiv.Location = new System.Drawing.Point(188, 121);
            this.tbDiv.Margin = new System.Windows.Forms.Padding(6, 6, 6, 6);
            this.tbDiv.MaxLength = 1;
            this.tbDiv.Name = "tbDiv";
            this.tbDiv.Size = new System.Drawing.Size(98, 31);
            this.tbDiv.TabIndex = 5;
            this.tbDiv.Text = ";";
            this.tbDiv.TextChanged += new System.EventHandler(this.tb_TextChanged);
            // 
            // lbDiv
            // 
            this.lbDiv.AutoSize = true;
            this.lbDiv.Location = new System.Drawing.Point(16, 90);
            this.lbDiv.Margin = new System.Windows.Forms.Padding(6, 0, 6, 0);
            this.lbDiv.Name = "lbDiv";
            this.lbDiv.Size = new System.Drawing.Size(268, 25);
            this.lbDiv.TabIndex = 4;
            this.lbDiv.Text = "Разделитель параметров";
            // 
            // dlgSaveFile
            // 
            this.dlgSaveFile.Filter = "txt files|*.txt|All files|*.*";
            // 
            // cbXY
            // 
            this.cbXY.AutoSize = true;
            this.cbXY.Location = new System.Drawing.Point(16, 121);
            this.cbXY.Margin = new System.Windows.Forms.Padding(6, 6, 6, 6);
            this.cbXY.Name = "cbXY";
            this.cbXY.Size = new System.Drawing.Size(207, 29);
            this.cbXY.TabIndex = 8;
            this.cbXY.Text = "Поменять Х <-> Y";
            this.cbXY.UseVisualStyleBackColor = true;
            // 
            // cbReName
            // 
            this.cbReName.AutoSize = true;
            this.cbReName.Location = new System.Drawing.Point(16, 171);
            this.cbReName.Margin = new System.Windows.Forms.Padding(6, 6, 6, 6);
            this.cbReName.Name = "cbReName";
            this.cbReName.Size = new System.Drawing.Size(262, 29);
            this.cbReName.TabIndex = 9;
            this.cbReName.Text = "Перенумеровать точки";
            this.cbReName.UseVisualStyleBackColor = true;
            // 
            // cbTab
            // 
            this.cbTab.AutoSize = true;
            this.cbTab.Location = new System.Drawing.Point(16, 121);
            this.cbTab.Margin = new System.Windows.Forms.Padding(6, 6, 6, 6);
            this.cbTab.Name = "cbTab";
            this.cbTab.Size = new System.Drawing.Size(137, 29);
            this.cbTab.TabIndex = 10;
            this.cbTab.Text = "Табуляция";
            this.cbTab.UseVisualStyleBackColor = true;
            this.cbTab.CheckedChanged += new System.EventHandler(this.cbTab_CheckedChanged);
            // 
            // cbNum
            // 
            this.cbNum.AutoSize = true;
            this.cbNum.Location = new System.Drawing.Point(16, 215);
            this.cbNum.Margin = new System.Windows.Forms.Padding(6, 6, 6, 6);
            this.cbNum.Name = "cbNum";
            this.cbNum.Size = new System.Drawing.Size(256, 29);
            this.cbNum.TabIndex = 11;
            this.cbNum.Text = "Точки пронумерованы";
            this.cbNum.UseVisualStyleBackColor = true;
            // 
            // cbOnlyThis
            // 
            this.cbOnlyThis.AutoSize = true;
            this.cbOnlyThis.Location = new System.Drawing.Point(344, 125);
            this.cbOnlyThis.Margin = new System.Windows.Forms.Padding(6, 6, 6, 6);
            this.cbOnlyThis.Name = "cbOnlyThis";
            this.cbOnlyThis.Size = new System.Drawing.Size(351, 29);
            this.cbOnlyThis.TabIndex = 12;
            this.cbOnlyThis.Text = "Не учитывать соседние участки";
            this.cbOnlyThis.UseVisualStyleBackColor = true;
            // 
            // frmImport
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(12F, 25F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(902, 301);
            this.Controls.Add(this.cbOnlyThis);
            this.Controls.Add(this.cbNum);
            this.Controls.Add(this.cbTab);
            this.Controls.Add(this.cbReName);
            this.Controls.Add(this.cbXY);
            this.Controls.Add(this.tbDiv);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.btnOMSDesc);
            this.Controls.Add(this.tbOMSDesc);
            this.Controls.Add(this.lbDiv);
            this.Controls.Add(this.lbOMSDesc);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Margin = new System.Windows.Forms.Padding(6, 6, 6, 6);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmImport";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Импорт пунктов ОМС";
            this.TopMost = true;
            this.Load += new System.EventHandler(this.ImportOMSDlg_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
