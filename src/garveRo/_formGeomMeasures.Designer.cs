namespace garveRo
{
    partial class _formGeomMeasures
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.panel1 = new System.Windows.Forms.Panel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.btnAll = new System.Windows.Forms.Button();
            this.btnClear = new System.Windows.Forms.Button();
            this.btnBuild = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.pgPoints = new aldeLia.ZUDPropGrid();
            this.splitter1 = new System.Windows.Forms.Splitter();
            this.ctrlMapSmall = new _ctrlMapSmallNoMenu();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.pgPoints);
            this.panel1.Controls.Add(this.panel2);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(0, 353);
            this.panel1.MinimumSize = new System.Drawing.Size(0, 200);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(576, 200);
            this.panel1.TabIndex = 2;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.btnCancel);
            this.panel2.Controls.Add(this.btnBuild);
            this.panel2.Controls.Add(this.btnClear);
            this.panel2.Controls.Add(this.btnAll);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel2.Location = new System.Drawing.Point(0, 169);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(576, 31);
            this.panel2.TabIndex = 0;
            // 
            // btnAll
            // 
            this.btnAll.Location = new System.Drawing.Point(3, 3);
            this.btnAll.Name = "btnAll";
            this.btnAll.Size = new System.Drawing.Size(92, 23);
            this.btnAll.TabIndex = 0;
            this.btnAll.Text = "Выбрать все";
            this.btnAll.UseVisualStyleBackColor = true;
            this.btnAll.Click += new System.EventHandler(this.btnAll_Click);
            // 
            // btnClear
            // 
            this.btnClear.Location = new System.Drawing.Point(101, 3);
            this.btnClear.Name = "btnClear";
            this.btnClear.Size = new System.Drawing.Size(75, 23);
            this.btnClear.TabIndex = 1;
            this.btnClear.Text = "Очистить";
            this.btnClear.UseVisualStyleBackColor = true;
            this.btnClear.Click += new System.EventHandler(this.btnClear_Click);
            // 
            // btnBuild
            // 
            this.btnBuild.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnBuild.Location = new System.Drawing.Point(182, 3);
            this.btnBuild.Name = "btnBuild";
            this.btnBuild.Size = new System.Drawing.Size(104, 23);
            this.btnBuild.TabIndex = 2;
            this.btnBuild.Text = "Построить ходы";
            this.btnBuild.UseVisualStyleBackColor = true;
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(498, 3);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 3;
            this.btnCancel.Text = "Отмена";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // pgPoints
            // 
            this.pgPoints.AutoHeight = false;
            this.pgPoints.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
            this.pgPoints.DataRowsCount = 0;
            this.pgPoints.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pgPoints.Location = new System.Drawing.Point(0, 0);
            this.pgPoints.MultiSelect = true;
            this.pgPoints.Name = "pgPoints";
            this.pgPoints.Size = new System.Drawing.Size(576, 169);
            this.pgPoints.TabIndex = 21;
            this.pgPoints.TitleColor = System.Drawing.SystemColors.ControlText;
            this.pgPoints.TitleFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.pgPoints.TitleHeight = 24;
            this.pgPoints.TitleText = "Сведения о межевых точках";
            // 
            // splitter1
            // 
            this.splitter1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.splitter1.Location = new System.Drawing.Point(0, 350);
            this.splitter1.Name = "splitter1";
            this.splitter1.Size = new System.Drawing.Size(576, 3);
            this.splitter1.TabIndex = 23;
            this.splitter1.TabStop = false;
            // 
            // ctrlMapSmall
            // 
            this.ctrlMapSmall.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ctrlMapSmall.Location = new System.Drawing.Point(0, 0);
            this.ctrlMapSmall.Name = "ctrlMapSmall";
            this.ctrlMapSmall.Size = new System.Drawing.Size(576, 350);
            this.ctrlMapSmall.TabIndex = 0;
            this.ctrlMapSmall.Load += new System.EventHandler(this.ctrlMapSmall_Load);
            // 
            // Measures
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(576, 553);
            this.Controls.Add(this.ctrlMapSmall);
            this.Controls.Add(this.splitter1);
            this.Controls.Add(this.panel1);
            this.MinimizeBox = false;
            this.Name = "FormMeasures";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Построение ходов";
            this.panel1.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        #endregion

        private _ctrlMapSmallNoMenu ctrlMapSmall;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Button btnAll;
        private System.Windows.Forms.Button btnClear;
        private System.Windows.Forms.Button btnBuild;
        private System.Windows.Forms.Button btnCancel;
        private aldeLia.ZUDPropGrid pgPoints;
        private System.Windows.Forms.Splitter splitter1;
    }
}
