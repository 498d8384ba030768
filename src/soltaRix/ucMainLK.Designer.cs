namespace soltaRix
{
    partial class ucMainLK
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ucMainLK));
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.panel1 = new System.Windows.Forms.Panel();
            this.panel3 = new System.Windows.Forms.Panel();
            this.panel7 = new System.Windows.Forms.Panel();
            this.panel8 = new System.Windows.Forms.Panel();
            this.panel11 = new System.Windows.Forms.Panel();
            this.panel9 = new System.Windows.Forms.Panel();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.tsWork = new System.Windows.Forms.ToolStripButton();
            this.tsEducate = new System.Windows.Forms.ToolStripButton();
            this.tsVznos = new System.Windows.Forms.ToolStripButton();
            this.tsStag = new System.Windows.Forms.ToolStripButton();
            this.tsSprav = new System.Windows.Forms.ToolStripButton();
            this.tsDoc = new System.Windows.Forms.ToolStripButton();
            this.tsGolos = new System.Windows.Forms.ToolStripButton();
            this.tsJaloba = new System.Windows.Forms.ToolStripButton();
            this.tsCheck = new System.Windows.Forms.ToolStripButton();
            this.tsVZ = new System.Windows.Forms.ToolStripButton();
            this.tsTag = new System.Windows.Forms.ToolStripButton();
            this.tsRating = new System.Windows.Forms.ToolStripButton();
            this.panel6 = new System.Windows.Forms.Panel();
            this.panel4 = new System.Windows.Forms.Panel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.tsStajer = new System.Windows.Forms.ToolStripButton();
            this.ucRatingLK1 = new soltaRix.ucRatingLK();
            this.ucTagListLK1 = new soltaRix.ucTagListLK();
            this.ucVZLK1 = new soltaRix.ucVZLK();
            this.ucCheckLK1 = new soltaRix.ucCheckLK();
            this.ucJalobaLK1 = new soltaRix.ucJalobaLK();
            this.ucOtvetLK1 = new soltaRix.ucMonitorLK();
            this.ucWorkActual = new soltaRix.ucWorkLK();
            this.ucDoc1 = new soltaRix.ucDocLKEdit();
            this.ucSprav1 = new soltaRix.ucSpravLK();
            this.ucVznos1 = new soltaRix.ucVznosLK();
            this.ucStag1 = new soltaRix.ucStagLK();
            this.ucEducate1 = new soltaRix.ucEducateLK();
            this.ucContactPerson1 = new soltaRix.ucContactPersonLK();
            this.ucAppraiserInfo1 = new soltaRix.ucAppraiserInfoLK();
            this.ucStajerLK1 = new soltaRix.ucStajerLK();
            this.panel1.SuspendLayout();
            this.panel3.SuspendLayout();
            this.panel7.SuspendLayout();
            this.panel8.SuspendLayout();
            this.panel9.SuspendLayout();
            this.toolStrip1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.FileName = "openFileDialog1";
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.panel3);
            this.panel1.Controls.Add(this.panel4);
            this.panel1.Controls.Add(this.panel2);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Padding = new System.Windows.Forms.Padding(5);
            this.panel1.Size = new System.Drawing.Size(1214, 630);
            this.panel1.TabIndex = 9;
            // 
            // panel3
            // 
            this.panel3.BackColor = System.Drawing.Color.White;
            this.panel3.Controls.Add(this.panel7);
            this.panel3.Controls.Add(this.panel11);
            this.panel3.Controls.Add(this.panel9);
            this.panel3.Controls.Add(this.panel6);
            this.panel3.Controls.Add(this.ucContactPerson1);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel3.Location = new System.Drawing.Point(404, 5);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(805, 620);
            this.panel3.TabIndex = 8;
            // 
            // panel7
            // 
            this.panel7.BackColor = System.Drawing.Color.White;
            this.panel7.Controls.Add(this.panel8);
            this.panel7.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel7.Location = new System.Drawing.Point(0, 312);
            this.panel7.Name = "panel7";
            this.panel7.Size = new System.Drawing.Size(805, 308);
            this.panel7.TabIndex = 8;
            // 
            // panel8
            // 
            this.panel8.Controls.Add(this.ucStajerLK1);
            this.panel8.Controls.Add(this.ucRatingLK1);
            this.panel8.Controls.Add(this.ucTagListLK1);
            this.panel8.Controls.Add(this.ucVZLK1);
            this.panel8.Controls.Add(this.ucCheckLK1);
            this.panel8.Controls.Add(this.ucJalobaLK1);
            this.panel8.Controls.Add(this.ucOtvetLK1);
            this.panel8.Controls.Add(this.ucWorkActual);
            this.panel8.Controls.Add(this.ucDoc1);
            this.panel8.Controls.Add(this.ucSprav1);
            this.panel8.Controls.Add(this.ucVznos1);
            this.panel8.Controls.Add(this.ucStag1);
            this.panel8.Controls.Add(this.ucEducate1);
            this.panel8.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel8.Location = new System.Drawing.Point(0, 0);
            this.panel8.Name = "panel8";
            this.panel8.Size = new System.Drawing.Size(805, 308);
            this.panel8.TabIndex = 2;
            // 
            // panel11
            // 
            this.panel11.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel11.Location = new System.Drawing.Point(0, 302);
            this.panel11.Name = "panel11";
            this.panel11.Size = new System.Drawing.Size(805, 10);
            this.panel11.TabIndex = 9;
            // 
            // panel9
            // 
            this.panel9.BackColor = System.Drawing.Color.FromArgb(224, 234, 239);
            this.panel9.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel9.Controls.Add(this.toolStrip1);
            this.panel9.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel9.Location = new System.Drawing.Point(0, 275);
            this.panel9.Name = "panel9";
            this.panel9.Padding = new System.Windows.Forms.Padding(1, 0, 0, 0);
            this.panel9.Size = new System.Drawing.Size(805, 27);
            this.panel9.TabIndex = 0;
            // 
            // toolStrip1
            // 
            this.toolStrip1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("toolStrip1.BackgroundImage")));
            this.toolStrip1.GripMargin = new System.Windows.Forms.Padding(0);
            this.toolStrip1.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsWork,
            this.tsEducate,
            this.tsVznos,
            this.tsStag,
            this.tsSprav,
            this.tsDoc,
            this.tsGolos,
            this.tsJaloba,
            this.tsCheck,
            this.tsVZ,
            this.tsTag,
            this.tsRating,
            this.tsStajer});
            this.toolStrip1.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.HorizontalStackWithOverflow;
            this.toolStrip1.Location = new System.Drawing.Point(1, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(802, 25);
            this.toolStrip1.TabIndex = 0;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // tsWork
            // 
            this.tsWork.Checked = true;
            this.tsWork.CheckState = System.Windows.Forms.CheckState.Checked;
            this.tsWork.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsWork.Image = ((System.Drawing.Image)(resources.GetObject("tsWork.Image")));
            this.tsWork.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsWork.Name = "tsWork";
            this.tsWork.Size = new System.Drawing.Size(105, 22);
            this.tsWork.Text = "Трудоустройство";
            this.tsWork.ToolTipText = "Трудоустройство";
            this.tsWork.Click += new System.EventHandler(this.tsWork_Click);
            // 
            // tsEducate
            // 
            this.tsEducate.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsEducate.Image = ((System.Drawing.Image)(resources.GetObject("tsEducate.Image")));
            this.tsEducate.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsEducate.Name = "tsEducate";
            this.tsEducate.Size = new System.Drawing.Size(84, 22);
            this.tsEducate.Text = "Образование";
            this.tsEducate.Click += new System.EventHandler(this.tsEducate_Click);
            // 
            // tsVznos
            // 
            this.tsVznos.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsVznos.Image = ((System.Drawing.Image)(resources.GetObject("tsVznos.Image")));
            this.tsVznos.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsVznos.Name = "tsVznos";
            this.tsVznos.Size = new System.Drawing.Size(52, 22);
            this.tsVznos.Text = "Взносы";
            this.tsVznos.Click += new System.EventHandler(this.tsVznos_Click);
            // 
            // tsStag
            // 
            this.tsStag.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsStag.Image = ((System.Drawing.Image)(resources.GetObject("tsStag.Image")));
            this.tsStag.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsStag.Name = "tsStag";
            this.tsStag.Size = new System.Drawing.Size(78, 22);
            this.tsStag.Text = "Стажировка";
            this.tsStag.Click += new System.EventHandler(this.tsStag_Click);
            // 
            // tsSprav
            // 
            this.tsSprav.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsSprav.Image = ((System.Drawing.Image)(resources.GetObject("tsSprav.Image")));
            this.tsSprav.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsSprav.Name = "tsSprav";
            this.tsSprav.Size = new System.Drawing.Size(58, 22);
            this.tsSprav.Text = "Справки";
            this.tsSprav.Click += new System.EventHandler(this.tsSprav_Click);
            // 
            // tsDoc
            // 
            this.tsDoc.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsDoc.Image = ((System.Drawing.Image)(resources.GetObject("tsDoc.Image")));
            this.tsDoc.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsDoc.Name = "tsDoc";
            this.tsDoc.Size = new System.Drawing.Size(74, 22);
            this.tsDoc.Text = "Документы";
            this.tsDoc.Click += new System.EventHandler(this.tsDoc_Click);
            // 
            // tsGolos
            // 
            this.tsGolos.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsGolos.Image = ((System.Drawing.Image)(resources.GetObject("tsGolos.Image")));
            this.tsGolos.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsGolos.Name = "tsGolos";
            this.tsGolos.Size = new System.Drawing.Size(68, 22);
            this.tsGolos.Text = "Росреестр";
            this.tsGolos.Click += new System.EventHandler(this.toolStripButton1_Click);
            // 
            // tsJaloba
            // 
            this.tsJaloba.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsJaloba.Image = ((System.Drawing.Image)(resources.GetObject("tsJaloba.Image")));
            this.tsJaloba.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsJaloba.Name = "tsJaloba";
            this.tsJaloba.Size = new System.Drawing.Size(58, 22);
            this.tsJaloba.Text = "Жалобы";
            this.tsJaloba.Click += new System.EventHandler(this.tsJaloba_Click);
            // 
            // tsCheck
            // 
            this.tsCheck.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsCheck.Image = ((System.Drawing.Image)(resources.GetObject("tsCheck.Image")));
            this.tsCheck.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsCheck.Name = "tsCheck";
            this.tsCheck.Size = new System.Drawing.Size(66, 22);
            this.tsCheck.Text = "Проверки";
            this.tsCheck.Click += new System.EventHandler(this.tsCheck_Click);
            // 
            // tsVZ
            // 
            this.tsVZ.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsVZ.Image = ((System.Drawing.Image)(resources.GetObject("tsVZ.Image")));
            this.tsVZ.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsVZ.Name = "tsVZ";
            this.tsVZ.Size = new System.Drawing.Size(70, 22);
            this.tsVZ.Text = "Взыскания";
            this.tsVZ.Click += new System.EventHandler(this.tsVZ_Click);
            // 
            // tsTag
            // 
            this.tsTag.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsTag.Image = ((System.Drawing.Image)(resources.GetObject("tsTag.Image")));
            this.tsTag.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsTag.Name = "tsTag";
            this.tsTag.Size = new System.Drawing.Size(35, 22);
            this.tsTag.Text = "Тэги";
            this.tsTag.Click += new System.EventHandler(this.toolStripButton1_Click_1);
            // 
            // tsRating
            // 
            this.tsRating.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsRating.Image = ((System.Drawing.Image)(resources.GetObject("tsRating.Image")));
            this.tsRating.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsRating.Name = "tsRating";
            this.tsRating.Size = new System.Drawing.Size(54, 19);
            this.tsRating.Text = "Отзывы";
            this.tsRating.Visible = false;
            this.tsRating.Click += new System.EventHandler(this.toolStripButton1_Click_2);
            // 
            // panel6
            // 
            this.panel6.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel6.Location = new System.Drawing.Point(0, 270);
            this.panel6.Name = "panel6";
            this.panel6.Size = new System.Drawing.Size(805, 5);
            this.panel6.TabIndex = 7;
            // 
            // panel4
            // 
            this.panel4.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel4.Location = new System.Drawing.Point(399, 5);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(5, 620);
            this.panel4.TabIndex = 9;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.ucAppraiserInfo1);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel2.Location = new System.Drawing.Point(5, 5);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(394, 620);
            this.panel2.TabIndex = 7;
            // 
            // tsStajer
            // 
            this.tsStajer.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsStajer.Image = ((System.Drawing.Image)(resources.GetObject("tsStajer.Image")));
            this.tsStajer.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsStajer.Name = "tsStajer";
            this.tsStajer.Size = new System.Drawing.Size(61, 19);
            this.tsStajer.Text = "Стажеры";
            this.tsStajer.Click += new System.EventHandler(this.toolStripButton1_Click_3);
            // 
            // ucRatingLK1
            // 
            this.ucRatingLK1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ucRatingLK1.Location = new System.Drawing.Point(0, 0);
            this.ucRatingLK1.Name = "ucRatingLK1";
            this.ucRatingLK1.Size = new System.Drawing.Size(805, 308);
            this.ucRatingLK1.TabIndex = 7;
            // 
            // ucTagListLK1
            // 
            this.ucTagListLK1.BackColor = System.Drawing.Color.FromArgb(224, 234, 239);
            this.ucTagListLK1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ucTagListLK1.Location = new System.Drawing.Point(0, 0);
            this.ucTagListLK1.Name = "ucTagListLK1";
            this.ucTagListLK1.Size = new System.Drawing.Size(805, 308);
            this.ucTagListLK1.TabIndex = 6;
            // 
            // ucVZLK1
            // 
            this.ucVZLK1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ucVZLK1.Location = new System.Drawing.Point(0, 0);
            this.ucVZLK1.Name = "ucVZLK1";
            this.ucVZLK1.Size = new System.Drawing.Size(805, 308);
            this.ucVZLK1.TabIndex = 5;
            // 
            // ucCheckLK1
            // 
            this.ucCheckLK1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ucCheckLK1.Location = new System.Drawing.Point(0, 0);
            this.ucCheckLK1.Name = "ucCheckLK1";
            this.ucCheckLK1.Size = new System.Drawing.Size(805, 308);
            this.ucCheckLK1.TabIndex = 4;
            // 
            // ucJalobaLK1
            // 
            this.ucJalobaLK1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ucJalobaLK1.Location = new System.Drawing.Point(0, 0);
            this.ucJalobaLK1.Name = "ucJalobaLK1";
            this.ucJalobaLK1.Size = new System.Drawing.Size(805, 308);
            this.ucJalobaLK1.TabIndex = 3;
            // 
            // ucOtvetLK1
            // 
            this.ucOtvetLK1.BackColor = System.Drawing.Color.FromArgb(224, 234, 239);
            this.ucOtvetLK1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ucOtvetLK1.Location = new System.Drawing.Point(0, 0);
            this.ucOtvetLK1.Name = "ucOtvetLK1";
            this.ucOtvetLK1.Size = new System.Drawing.Size(805, 308);
            this.ucOtvetLK1.TabIndex = 2;
            // 
            // ucWorkActual
            // 
            this.ucWorkActual.BackColor = System.Drawing.Color.White;
            this.ucWorkActual.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ucWorkActual.Location = new System.Drawing.Point(0, 0);
            this.ucWorkActual.Name = "ucWorkActual";
            this.ucWorkActual.Size = new System.Drawing.Size(805, 308);
            this.ucWorkActual.TabIndex = 1;
            // 
            // ucDoc1
            // 
            this.ucDoc1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ucDoc1.Location = new System.Drawing.Point(0, 0);
            this.ucDoc1.Name = "ucDoc1";
            this.ucDoc1.Size = new System.Drawing.Size(805, 308);
            this.ucDoc1.TabIndex = 0;
            // 
            // ucSprav1
            // 
            this.ucSprav1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ucSprav1.Location = new System.Drawing.Point(0, 0);
            this.ucSprav1.Name = "ucSprav1";
            this.ucSprav1.Size = new System.Drawing.Size(805, 308);
            this.ucSprav1.TabIndex = 0;
            // 
            // ucVznos1
            // 
            this.ucVznos1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ucVznos1.Location = new System.Drawing.Point(0, 0);
            this.ucVznos1.Name = "ucVznos1";
            this.ucVznos1.Size = new System.Drawing.Size(805, 308);
            this.ucVznos1.TabIndex = 0;
            // 
            // ucStag1
            // 
            this.ucStag1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ucStag1.Location = new System.Drawing.Point(0, 0);
            this.ucStag1.Name = "ucStag1";
            this.ucStag1.Size = new System.Drawing.Size(805, 308);
            this.ucStag1.TabIndex = 0;
            // 
            // ucEducate1
            // 
            this.ucEducate1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ucEducate1.Location = new System.Drawing.Point(0, 0);
            this.ucEducate1.Name = "ucEducate1";
            this.ucEducate1.Size = new System.Drawing.Size(805, 308);
            this.ucEducate1.TabIndex = 0;
            // 
            // ucContactPerson1
            // 
            this.ucContactPerson1.Dock = System.Windows.Forms.DockStyle.Top;
            this.ucContactPerson1.Location = new System.Drawing.Point(0, 0);
            this.ucContactPerson1.Name = "ucContactPerson1";
            this.ucContactPerson1.Size = new System.Drawing.Size(805, 270);
            this.ucContactPerson1.TabIndex = 2;
            // 
            // ucAppraiserInfo1
            // 
            this.ucAppraiserInfo1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ucAppraiserInfo1.Location = new System.Drawing.Point(0, 0);
            this.ucAppraiserInfo1.Name = "ucAppraiserInfo1";
            this.ucAppraiserInfo1.Size = new System.Drawing.Size(394, 620);
            this.ucAppraiserInfo1.TabIndex = 0;
            this.ucAppraiserInfo1.Load += new System.EventHandler(this.ucAppraiserInfo1_Load);
            // 
            // ucStajerLK1
            // 
            this.ucStajerLK1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ucStajerLK1.Location = new System.Drawing.Point(0, 0);
            this.ucStajerLK1.Name = "ucStajerLK1";
            this.ucStajerLK1.Size = new System.Drawing.Size(805, 308);
            this.ucStajerLK1.TabIndex = 8;
            // 
            // ucMainLK
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.panel1);
            this.Name = "ucMainLK";
            this.Size = new System.Drawing.Size(1214, 630);
            this.panel1.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.panel7.ResumeLayout(false);
            this.panel8.ResumeLayout(false);
            this.panel9.ResumeLayout(false);
            this.panel9.PerformLayout();
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.OpenFileDialog openFileDialog1;
        private System.Windows.Forms.Panel panel1;
        private ucAppraiserInfoLK ucAppraiserInfo1;
        private ucEducateLK ucEducate1;
        private ucVznosLK ucVznos1;
        private ucDocLKEdit ucDoc1;
        private ucWorkLK ucWorkActual;
        private System.Windows.Forms.Panel panel2;
        private ucStagLK ucStag1;
        private ucSpravLK ucSprav1;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.Panel panel6;
        private ucContactPersonLK ucContactPerson1;
        private System.Windows.Forms.Panel panel7;
        private System.Windows.Forms.Panel panel8;
        private System.Windows.Forms.Panel panel11;
        private System.Windows.Forms.Panel panel9;
        private System.Windows.Forms.ToolStripButton tsWork;
        private System.Windows.Forms.ToolStripButton tsStag;
        private System.Windows.Forms.ToolStripButton tsEducate;
        private System.Windows.Forms.ToolStripButton tsVznos;
        private System.Windows.Forms.ToolStripButton tsSprav;
        private System.Windows.Forms.ToolStripButton tsDoc;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton tsGolos;
        private ucMonitorLK ucOtvetLK1;
        private System.Windows.Forms.ToolStripButton tsJaloba;
        private ucJalobaLK ucJalobaLK1;
        private ucCheckLK ucCheckLK1;
        private System.Windows.Forms.ToolStripButton tsCheck;
        private System.Windows.Forms.ToolStripButton tsVZ;
        private ucVZLK ucVZLK1;
        private ucTagListLK ucTagListLK1;
        private System.Windows.Forms.ToolStripButton tsTag;
        private System.Windows.Forms.ToolStripButton tsRating;
        private ucRatingLK ucRatingLK1;
        private System.Windows.Forms.ToolStripButton tsStajer;
        private ucStajerLK ucStajerLK1;
    }
}
