using System;

namespace velriTo {
    partial class _ctrlObjectProjectSelect {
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
            if (disposing && (components != null)) {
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
            this.gbExistProj = new System.Windows.Forms.GroupBox();
            this.btnExistProj = new System.Windows.Forms.Button();
            this.cbExistProj = new System.Windows.Forms.ComboBox();
            this.gbNewProj = new System.Windows.Forms.GroupBox();
            this.btnNewProj = new System.Windows.Forms.Button();
            this.tbProjNote = new System.Windows.Forms.TextBox();
            this.tbProjVarNum = new System.Windows.Forms.TextBox();
            this.tbProjName = new System.Windows.Forms.TextBox();
            this.lbProjNote = new System.Windows.Forms.Label();
            this.lbProjVarNum = new System.Windows.Forms.Label();
            this.lbProjName = new System.Windows.Forms.Label();
            this.gbExistProj.SuspendLayout();
            this.gbNewProj.SuspendLayout();
            this.SuspendLayout();
            // 
            // gbExistProj
            // 
            this.gbExistProj.Controls.Add(this.btnExistProj);
            this.gbExistProj.Controls.Add(this.cbExistProj);
            this.gbExistProj.Dock = System.Windows.Forms.DockStyle.Top;
            this.gbExistProj.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.gbExistProj.Location = new System.Drawing.Point(0, 0);
            this.gbExistProj.Name = "gbExistProj";
            this.gbExistProj.Size = new System.Drawing.Size(500, 72);
            this.gbExistProj.TabIndex = 0;
            this.gbExistProj.TabStop = false;
            // 
            // btnExistProj
            // 
            this.btnExistProj.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.btnExistProj.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.btnExistProj.Location = new System.Drawing.Point(6, 45);
            this.btnExistProj.Name = "btnExistProj";
            this.btnExistProj.Size = new System.Drawing.Size(488, 23);
            this.btnExistProj.TabIndex = 2;
            this.btnExistProj.Text = "...";
            this.btnExistProj.UseVisualStyleBackColor = true;
            this.btnExistProj.Click += new System.EventHandler(this.btnExistProj_Click);
            // 
            // cbExistProj
            // 
            this.cbExistProj.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cbExistProj.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbExistProj.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.cbExistProj.FormattingEnabled = true;
            this.cbExistProj.Location = new System.Drawing.Point(6, 19);
            this.cbExistProj.Name = "cbExistProj";
            this.cbExistProj.Size = new System.Drawing.Size(488, 21);
            this.cbExistProj.TabIndex = 1;
            this.cbExistProj.SelectedIndexChanged += new System.EventHandler(this.cbExistProj_SelectedIndexChanged);
            // 
            // gbNewProj
            // 
            this.gbNewProj.Controls.Add(this.btnNewProj);
            this.gbNewProj.Controls.Add(this.tbProjNote);
            this.gbNewProj.Controls.Add(this.tbProjVarNum);
            this.gbNewProj.Controls.Add(this.tbProjName);
            this.gbNewProj.Controls.Add(this.lbProjNote);
            this.gbNewProj.Controls.Add(this.lbProjVarNum);
            this.gbNewProj.Controls.Add(this.lbProjName);
            this.gbNewProj.Dock = System.Windows.Forms.DockStyle.Top;
            this.gbNewProj.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.gbNewProj.Location = new System.Drawing.Point(0, 72);
            this.gbNewProj.Name = "gbNewProj";
            this.gbNewProj.Size = new System.Drawing.Size(500, 134);
            this.gbNewProj.TabIndex = 1;
            this.gbNewProj.TabStop = false;
            // 
            // btnNewProj
            // 
            this.btnNewProj.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.btnNewProj.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.btnNewProj.Location = new System.Drawing.Point(6, 107);
            this.btnNewProj.Name = "btnNewProj";
            this.btnNewProj.Size = new System.Drawing.Size(488, 23);
            this.btnNewProj.TabIndex = 6;
            this.btnNewProj.Text = "...";
            this.btnNewProj.UseVisualStyleBackColor = true;
            this.btnNewProj.Click += new System.EventHandler(this.btnNewProj_Click);
            // 
            // tbProjNote
            // 
            this.tbProjNote.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tbProjNote.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.tbProjNote.Location = new System.Drawing.Point(155, 81);
            this.tbProjNote.MaxLength = 150;
            this.tbProjNote.Name = "tbProjNote";
            this.tbProjNote.Size = new System.Drawing.Size(339, 20);
            this.tbProjNote.TabIndex = 5;
            this.tbProjNote.ModifiedChanged += new System.EventHandler(this.tb_ModifiedChanged);
            // 
            // tbProjVarNum
            // 
            this.tbProjVarNum.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.tbProjVarNum.Location = new System.Drawing.Point(155, 55);
            this.tbProjVarNum.MaxLength = 15;
            this.tbProjVarNum.Name = "tbProjVarNum";
            this.tbProjVarNum.Size = new System.Drawing.Size(59, 20);
            this.tbProjVarNum.TabIndex = 4;
            this.tbProjVarNum.ModifiedChanged += new System.EventHandler(this.tb_ModifiedChanged);
            // 
            // tbProjName
            // 
            this.tbProjName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tbProjName.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.tbProjName.Location = new System.Drawing.Point(155, 15);
            this.tbProjName.MaxLength = 150;
            this.tbProjName.Multiline = true;
            this.tbProjName.Name = "tbProjName";
            this.tbProjName.Size = new System.Drawing.Size(339, 34);
            this.tbProjName.TabIndex = 3;
            this.tbProjName.ModifiedChanged += new System.EventHandler(this.tb_ModifiedChanged);
            // 
            // lbProjNote
            // 
            this.lbProjNote.AutoSize = true;
            this.lbProjNote.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lbProjNote.Location = new System.Drawing.Point(6, 84);
            this.lbProjNote.Name = "lbProjNote";
            this.lbProjNote.Size = new System.Drawing.Size(70, 13);
            this.lbProjNote.TabIndex = 0;
            this.lbProjNote.Text = "Примечание";
            // 
            // lbProjVarNum
            // 
            this.lbProjVarNum.AutoSize = true;
            this.lbProjVarNum.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lbProjVarNum.Location = new System.Drawing.Point(6, 58);
            this.lbProjVarNum.Name = "lbProjVarNum";
            this.lbProjVarNum.Size = new System.Drawing.Size(91, 13);
            this.lbProjVarNum.TabIndex = 0;
            this.lbProjVarNum.Text = "Номер варианта";
            // 
            // lbProjName
            // 
            this.lbProjName.AutoSize = true;
            this.lbProjName.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lbProjName.Location = new System.Drawing.Point(6, 27);
            this.lbProjName.Name = "lbProjName";
            this.lbProjName.Size = new System.Drawing.Size(127, 13);
            this.lbProjName.TabIndex = 0;
            this.lbProjName.Text = "Наименование проекта";
            // 
            // _ctrlObjectProjectSelect
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.gbNewProj);
            this.Controls.Add(this.gbExistProj);
            this.Name = "ObjectProjectSel";
            this.Size = new System.Drawing.Size(500, 206);
            this.gbExistProj.ResumeLayout(false);
            this.gbNewProj.ResumeLayout(false);
            this.gbNewProj.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.GroupBox gbExistProj;
        private System.Windows.Forms.Button btnExistProj;
        private System.Windows.Forms.ComboBox cbExistProj;
        private System.Windows.Forms.GroupBox gbNewProj;
        private System.Windows.Forms.Button btnNewProj;
        private System.Windows.Forms.TextBox tbProjNote;
        private System.Windows.Forms.TextBox tbProjVarNum;
        private System.Windows.Forms.TextBox tbProjName;
        private System.Windows.Forms.Label lbProjNote;
        private System.Windows.Forms.Label lbProjVarNum;
        private System.Windows.Forms.Label lbProjName;
    }
}
