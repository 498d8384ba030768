namespace soltaRix
{
    partial class ucNumOtvet
    {
        private System.ComponentModel.IContainer components = null;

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
            this.components = new System.ComponentModel.Container();
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.lbNum = new System.Windows.Forms.Label();
            this.lbVopros = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.lbOtvet = new System.Windows.Forms.TextBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.rbM = new System.Windows.Forms.RadioButton();
            this.rbNo = new System.Windows.Forms.RadioButton();
            this.rbYes = new System.Windows.Forms.RadioButton();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // lbNum
            // 
            this.lbNum.Dock = System.Windows.Forms.DockStyle.Top;
            this.lbNum.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lbNum.Location = new System.Drawing.Point(3, 3);
            this.lbNum.Name = "lbNum";
            this.lbNum.Size = new System.Drawing.Size(560, 13);
            this.lbNum.TabIndex = 0;
            this.lbNum.Text = "label1";
            this.lbNum.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbVopros
            // 
            this.lbVopros.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbVopros.Dock = System.Windows.Forms.DockStyle.Top;
            this.lbVopros.Location = new System.Drawing.Point(3, 16);
            this.lbVopros.Multiline = true;
            this.lbVopros.Name = "lbVopros";
            this.lbVopros.ReadOnly = true;
            this.lbVopros.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.lbVopros.Size = new System.Drawing.Size(560, 37);
            this.lbVopros.TabIndex = 1;
            // 
            // label1
            // 
            this.label1.Dock = System.Windows.Forms.DockStyle.Top;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.label1.Location = new System.Drawing.Point(3, 53);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(560, 13);
            this.label1.TabIndex = 2;
            this.label1.Text = "Решение";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbOtvet
            // 
            this.lbOtvet.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbOtvet.Dock = System.Windows.Forms.DockStyle.Top;
            this.lbOtvet.Location = new System.Drawing.Point(3, 66);
            this.lbOtvet.Multiline = true;
            this.lbOtvet.Name = "lbOtvet";
            this.lbOtvet.ReadOnly = true;
            this.lbOtvet.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.lbOtvet.Size = new System.Drawing.Size(560, 78);
            this.lbOtvet.TabIndex = 3;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.rbNo);
            this.panel1.Controls.Add(this.rbM);
            this.panel1.Controls.Add(this.rbYes);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(3, 144);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(560, 23);
            this.panel1.TabIndex = 4;
            this.panel1.Resize += new System.EventHandler(this.panel1_Resize);
            // 
            // rbM
            // 
            this.rbM.AutoSize = true;
            this.rbM.Dock = System.Windows.Forms.DockStyle.Right;
            this.rbM.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.rbM.ForeColor = System.Drawing.Color.Brown;
            this.rbM.Location = new System.Drawing.Point(455, 0);
            this.rbM.Name = "rbM";
            this.rbM.Size = new System.Drawing.Size(105, 23);
            this.rbM.TabIndex = 2;
            this.rbM.Text = "Воздержался";
            this.rbM.UseVisualStyleBackColor = true;
            // 
            // rbNo
            // 
            this.rbNo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rbNo.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.rbNo.ForeColor = System.Drawing.Color.Brown;
            this.rbNo.Location = new System.Drawing.Point(226, 0);
            this.rbNo.Name = "rbNo";
            this.rbNo.Size = new System.Drawing.Size(229, 23);
            this.rbNo.TabIndex = 1;
            this.rbNo.Text = "Против";
            this.rbNo.UseVisualStyleBackColor = true;
            // 
            // rbYes
            // 
            this.rbYes.Checked = true;
            this.rbYes.Dock = System.Windows.Forms.DockStyle.Left;
            this.rbYes.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.rbYes.ForeColor = System.Drawing.Color.Brown;
            this.rbYes.Location = new System.Drawing.Point(0, 0);
            this.rbYes.Name = "rbYes";
            this.rbYes.Size = new System.Drawing.Size(226, 23);
            this.rbYes.TabIndex = 0;
            this.rbYes.TabStop = true;
            this.rbYes.Text = "За";
            this.rbYes.UseVisualStyleBackColor = true;
            // 
            // ucNumOtvet
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.lbOtvet);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.lbVopros);
            this.Controls.Add(this.lbNum);
            this.Name = "ucNumOtvet";
            this.Padding = new System.Windows.Forms.Padding(3);
            this.Size = new System.Drawing.Size(566, 170);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.ToolTip toolTip;
        private System.Windows.Forms.Label lbNum;
        private System.Windows.Forms.TextBox lbVopros;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox lbOtvet;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.RadioButton rbM;
        private System.Windows.Forms.RadioButton rbNo;
        private System.Windows.Forms.RadioButton rbYes;
    }
}
