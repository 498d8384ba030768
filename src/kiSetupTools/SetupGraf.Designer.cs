namespace kiSetupTools
{
    partial class SetupGraf
    {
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
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.gridGraf = new System.Windows.Forms.DataGridView();
            this.colName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colColor = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colLine = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.colWidth = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.btnSave = new System.Windows.Forms.Button();
            this.dlgColor = new System.Windows.Forms.ColorDialog();
            ((System.ComponentModel.ISupportInitialize)(this.gridGraf)).BeginInit();
            this.SuspendLayout();
            // 
            // gridGraf
            // 
            this.gridGraf.AllowUserToAddRows = false;
            this.gridGraf.AllowUserToDeleteRows = false;
            this.gridGraf.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gridGraf.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colName,
            this.colColor,
            this.colLine,
            this.colWidth});
            this.gridGraf.Location = new System.Drawing.Point(3, 3);
            this.gridGraf.Name = "gridGraf";
            this.gridGraf.RowHeadersVisible = false;
            this.gridGraf.Size = new System.Drawing.Size(685, 442);
            this.gridGraf.TabIndex = 0;
            this.gridGraf.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.gridGraf_CellClick);
            this.gridGraf.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.gridGraf_CellValueChanged);
            // 
            // colName
            // 
            this.colName.HeaderText = "Элемент";
            this.colName.Name = "colName";
            this.colName.ReadOnly = true;
            this.colName.Width = 330;
            // 
            // colColor
            // 
            this.colColor.HeaderText = "Цвет";
            this.colColor.Name = "colColor";
            this.colColor.ReadOnly = true;
            this.colColor.Width = 80;
            // 
            // colLine
            // 
            this.colLine.HeaderText = "Тип линии";
            this.colLine.Items.AddRange(new object[] {
            "Сплошная",
            "Пунктир"});
            this.colLine.Name = "colLine";
            this.colLine.Width = 130;
            // 
            // colWidth
            // 
            this.colWidth.HeaderText = "Толщина (размер)";
            this.colWidth.Name = "colWidth";
            this.colWidth.Width = 120;
            // 
            // btnSave
            // 
            this.btnSave.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSave.Location = new System.Drawing.Point(577, 451);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(111, 23);
            this.btnSave.TabIndex = 1;
            this.btnSave.Text = "Сохранить";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // SetupGraf
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.gridGraf);
            this.Name = "SetupGraf";
            this.Size = new System.Drawing.Size(691, 477);
            this.Load += new System.EventHandler(this.SetupGraf_Load);
            ((System.ComponentModel.ISupportInitialize)(this.gridGraf)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.DataGridView gridGraf;
        private System.Windows.Forms.DataGridViewTextBoxColumn colName;
        private System.Windows.Forms.DataGridViewTextBoxColumn colColor;
        private System.Windows.Forms.DataGridViewComboBoxColumn colLine;
        private System.Windows.Forms.DataGridViewTextBoxColumn colWidth;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.ColorDialog dlgColor;
    }
}
