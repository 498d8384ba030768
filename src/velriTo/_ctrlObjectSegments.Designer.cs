namespace velriTo
{
    partial class _ctrlObjectSegments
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
            this.gbPlan = new System.Windows.Forms.GroupBox();
            this.ctrlMapSmall = new garveRo._ctrlMapSmall();
            this.splitter = new System.Windows.Forms.Splitter();
            this.panel1 = new System.Windows.Forms.Panel();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.pgSegments = new aldeLia.ZUDPropGrid();
            this.splitter1 = new System.Windows.Forms.Splitter();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.panel2 = new System.Windows.Forms.Panel();
            this.pgContours = new aldeLia.ZUDPropGrid();
            this.gbPlan.SuspendLayout();
            this.panel1.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // gbPlan
            // 
            this.gbPlan.BackColor = System.Drawing.SystemColors.Control;
            this.gbPlan.Controls.Add(this.ctrlMapSmall);
            this.gbPlan.Dock = System.Windows.Forms.DockStyle.Top;
            this.gbPlan.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.gbPlan.Location = new System.Drawing.Point(0, 0);
            this.gbPlan.Name = "gbPlan";
            this.gbPlan.Size = new System.Drawing.Size(864, 150);
            this.gbPlan.TabIndex = 1;
            this.gbPlan.TabStop = false;
            this.gbPlan.Text = "Конфигурация земельного участка";
            // 
            // ctrlMapSmall
            // 
            this.ctrlMapSmall.CurDX = 0;
            this.ctrlMapSmall.CurDY = 0;
            this.ctrlMapSmall.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ctrlMapSmall.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ctrlMapSmall.Location = new System.Drawing.Point(3, 16);
            this.ctrlMapSmall.Name = "ctrlMapSmall";
            this.ctrlMapSmall.Size = new System.Drawing.Size(858, 131);
            this.ctrlMapSmall.TabIndex = 0;
            this.ctrlMapSmall.PropEvent += new garveRo._ctrlMapSmall.MyEventHandler(this.ctrlMapSmall_PropEvent);
            // 
            // splitter
            // 
            this.splitter.Dock = System.Windows.Forms.DockStyle.Top;
            this.splitter.Location = new System.Drawing.Point(0, 150);
            this.splitter.Name = "splitter";
            this.splitter.Size = new System.Drawing.Size(864, 3);
            this.splitter.TabIndex = 3;
            this.splitter.TabStop = false;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.groupBox1);
            this.panel1.Controls.Add(this.splitter1);
            this.panel1.Controls.Add(this.groupBox2);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 153);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(864, 235);
            this.panel1.TabIndex = 4;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.pgSegments);
            this.groupBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.groupBox1.Location = new System.Drawing.Point(235, 0);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(629, 235);
            this.groupBox1.TabIndex = 28;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Сведения об отрезках границ";
            // 
            // pgSegments
            // 
            this.pgSegments.AutoHeight = false;
            this.pgSegments.DataRowsCount = 0;
            this.pgSegments.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pgSegments.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.pgSegments.Location = new System.Drawing.Point(3, 16);
            this.pgSegments.MultiSelect = true;
            this.pgSegments.Name = "pgSegments";
            this.pgSegments.Size = new System.Drawing.Size(623, 216);
            this.pgSegments.TabIndex = 0;
            this.pgSegments.TitleColor = System.Drawing.SystemColors.ControlText;
            this.pgSegments.TitleFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.pgSegments.TitleHeight = 24;
            this.pgSegments.TitleText = "";
            this.pgSegments.PropEvent += new kiCommonType.ZUDPropControlEventHandler(this.pgSegments_PropEvent);
            // 
            // splitter1
            // 
            this.splitter1.Location = new System.Drawing.Point(232, 0);
            this.splitter1.Name = "splitter1";
            this.splitter1.Size = new System.Drawing.Size(3, 235);
            this.splitter1.TabIndex = 29;
            this.splitter1.TabStop = false;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.panel2);
            this.groupBox2.Dock = System.Windows.Forms.DockStyle.Left;
            this.groupBox2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.groupBox2.Location = new System.Drawing.Point(0, 0);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(232, 235);
            this.groupBox2.TabIndex = 27;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Сведения о контурах";
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.pgContours);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.panel2.Location = new System.Drawing.Point(3, 16);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(226, 216);
            this.panel2.TabIndex = 22;
            // 
            // pgContours
            // 
            this.pgContours.AutoHeight = false;
            this.pgContours.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
            this.pgContours.DataRowsCount = 0;
            this.pgContours.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pgContours.Location = new System.Drawing.Point(0, 0);
            this.pgContours.MultiSelect = true;
            this.pgContours.Name = "pgContours";
            this.pgContours.Size = new System.Drawing.Size(226, 216);
            this.pgContours.TabIndex = 21;
            this.pgContours.TitleColor = System.Drawing.SystemColors.ControlText;
            this.pgContours.TitleFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.pgContours.TitleHeight = 24;
            this.pgContours.TitleText = "";
            this.pgContours.PropEvent += new kiCommonType.ZUDPropControlEventHandler(this.pgContours_PropEvent);
            // 
            // _ctrlObjectSegments
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.splitter);
            this.Controls.Add(this.gbPlan);
            this.Name = "_ctrlObjectSegments";
            this.Size = new System.Drawing.Size(864, 388);
            this.Load += new System.EventHandler(this.ObjectSegments_Load);
            this.gbPlan.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private aldeLia.ZUDPropGrid pgSegments;
        private garveRo._ctrlMapSmall ctrlMapSmall;
        private System.Windows.Forms.GroupBox gbPlan;
        private System.Windows.Forms.Splitter splitter;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.Panel panel2;
        private aldeLia.ZUDPropGrid pgContours;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Splitter splitter1;
    }
}
