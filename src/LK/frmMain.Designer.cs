namespace LK
{
    partial class frmMain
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmMain));
            this.panel5 = new System.Windows.Forms.Panel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.plLK = new System.Windows.Forms.Panel();
            this.plNPA = new System.Windows.Forms.Panel();
            this.plSRO = new System.Windows.Forms.Panel();
            this.plVote = new System.Windows.Forms.Panel();
            this.panel4 = new System.Windows.Forms.Panel();
            this.plZayav = new System.Windows.Forms.Panel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.plMELLETO = new System.Windows.Forms.Panel();
            this.panel10 = new System.Windows.Forms.Panel();
            this.TrayIcon = new System.Windows.Forms.NotifyIcon(this.components);
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiOnline = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiMELLETO = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripMenuItem4 = new System.Windows.Forms.ToolStripMenuItem();
            this.ucMain1 = new soltaRix.ucMainLK();
            this.ucOnlineVote1 = new soltaRix.ucOnlineVote();
            this.ucDocNPALK1 = new soltaRix.ucDocNPALK();
            this.ucDocReestrLK1 = new soltaRix.ucDocReestrLK();
            this.panel5.SuspendLayout();
            this.panel2.SuspendLayout();
            this.contextMenuStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel5
            // 
            this.panel5.Controls.Add(this.panel2);
            this.panel5.Controls.Add(this.panel10);
            this.panel5.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel5.Location = new System.Drawing.Point(0, 0);
            this.panel5.Name = "panel5";
            this.panel5.Size = new System.Drawing.Size(1413, 54);
            this.panel5.TabIndex = 11;
            // 
            // panel2
            // 
            this.panel2.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.panel2.Controls.Add(this.plLK);
            this.panel2.Controls.Add(this.plNPA);
            this.panel2.Controls.Add(this.plSRO);
            this.panel2.Controls.Add(this.plVote);
            this.panel2.Controls.Add(this.panel4);
            this.panel2.Controls.Add(this.plZayav);
            this.panel2.Controls.Add(this.panel1);
            this.panel2.Controls.Add(this.plMELLETO);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Location = new System.Drawing.Point(144, 0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(1269, 54);
            this.panel2.TabIndex = 13;
            // 
            // plLK
            // 
            this.plLK.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("plLK.BackgroundImage")));
            this.plLK.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.plLK.Cursor = System.Windows.Forms.Cursors.Hand;
            this.plLK.Dock = System.Windows.Forms.DockStyle.Right;
            this.plLK.Location = new System.Drawing.Point(115, 0);
            this.plLK.Name = "plLK";
            this.plLK.Size = new System.Drawing.Size(164, 54);
            this.plLK.TabIndex = 15;
            this.plLK.Click += new System.EventHandler(this.button1_Click);
            // 
            // plNPA
            // 
            this.plNPA.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("plNPA.BackgroundImage")));
            this.plNPA.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.plNPA.Cursor = System.Windows.Forms.Cursors.Hand;
            this.plNPA.Dock = System.Windows.Forms.DockStyle.Right;
            this.plNPA.Location = new System.Drawing.Point(279, 0);
            this.plNPA.Name = "plNPA";
            this.plNPA.Size = new System.Drawing.Size(164, 54);
            this.plNPA.TabIndex = 16;
            this.plNPA.Click += new System.EventHandler(this.button2_Click);
            this.plNPA.Paint += new System.Windows.Forms.PaintEventHandler(this.plNPA_Paint);
            // 
            // plSRO
            // 
            this.plSRO.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("plSRO.BackgroundImage")));
            this.plSRO.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.plSRO.Cursor = System.Windows.Forms.Cursors.Hand;
            this.plSRO.Dock = System.Windows.Forms.DockStyle.Right;
            this.plSRO.Location = new System.Drawing.Point(443, 0);
            this.plSRO.Name = "plSRO";
            this.plSRO.Size = new System.Drawing.Size(164, 54);
            this.plSRO.TabIndex = 19;
            this.plSRO.Click += new System.EventHandler(this.panel9_Click);
            this.plSRO.Paint += new System.Windows.Forms.PaintEventHandler(this.plSRO_Paint);
            // 
            // plVote
            // 
            this.plVote.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("plVote.BackgroundImage")));
            this.plVote.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.plVote.Cursor = System.Windows.Forms.Cursors.Hand;
            this.plVote.Dock = System.Windows.Forms.DockStyle.Right;
            this.plVote.Location = new System.Drawing.Point(607, 0);
            this.plVote.Name = "plVote";
            this.plVote.Size = new System.Drawing.Size(165, 54);
            this.plVote.TabIndex = 21;
            this.plVote.Click += new System.EventHandler(this.plVote_Click);
            // 
            // panel4
            // 
            this.panel4.Dock = System.Windows.Forms.DockStyle.Right;
            this.panel4.Location = new System.Drawing.Point(772, 0);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(5, 54);
            this.panel4.TabIndex = 18;
            // 
            // plZayav
            // 
            this.plZayav.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("plZayav.BackgroundImage")));
            this.plZayav.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.plZayav.Cursor = System.Windows.Forms.Cursors.Hand;
            this.plZayav.Dock = System.Windows.Forms.DockStyle.Right;
            this.plZayav.Location = new System.Drawing.Point(777, 0);
            this.plZayav.Name = "plZayav";
            this.plZayav.Padding = new System.Windows.Forms.Padding(5, 5, 0, 1);
            this.plZayav.Size = new System.Drawing.Size(164, 54);
            this.plZayav.TabIndex = 12;
            this.plZayav.Click += new System.EventHandler(this.panel1_Click);
            // 
            // panel1
            // 
            this.panel1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("panel1.BackgroundImage")));
            this.panel1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.panel1.Cursor = System.Windows.Forms.Cursors.Hand;
            this.panel1.Dock = System.Windows.Forms.DockStyle.Right;
            this.panel1.Location = new System.Drawing.Point(941, 0);
            this.panel1.Name = "panel1";
            this.panel1.Padding = new System.Windows.Forms.Padding(5, 5, 0, 1);
            this.panel1.Size = new System.Drawing.Size(164, 54);
            this.panel1.TabIndex = 22;
            this.panel1.Click += new System.EventHandler(this.panel1_Click_1);
            // 
            // plMELLETO
            // 
            this.plMELLETO.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("plMELLETO.BackgroundImage")));
            this.plMELLETO.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.plMELLETO.Cursor = System.Windows.Forms.Cursors.Hand;
            this.plMELLETO.Dock = System.Windows.Forms.DockStyle.Right;
            this.plMELLETO.Location = new System.Drawing.Point(1105, 0);
            this.plMELLETO.Name = "plMELLETO";
            this.plMELLETO.Padding = new System.Windows.Forms.Padding(5, 5, 0, 1);
            this.plMELLETO.Size = new System.Drawing.Size(164, 54);
            this.plMELLETO.TabIndex = 20;
            this.plMELLETO.Click += new System.EventHandler(this.panel3_Click);
            this.plMELLETO.Paint += new System.Windows.Forms.PaintEventHandler(this.plSRO_Paint);
            // 
            // panel10
            // 
            this.panel10.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("panel10.BackgroundImage")));
            this.panel10.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.panel10.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel10.Location = new System.Drawing.Point(0, 0);
            this.panel10.Name = "panel10";
            this.panel10.Size = new System.Drawing.Size(144, 54);
            this.panel10.TabIndex = 1;
            // 
            // TrayIcon
            // 
            this.TrayIcon.BalloonTipIcon = System.Windows.Forms.ToolTipIcon.Info;
            this.TrayIcon.BalloonTipText = "Лиичный кабинет кадастрового инженера";
            this.TrayIcon.BalloonTipTitle = "Лиичный кабинет кадастрового инженера";
            this.TrayIcon.ContextMenuStrip = this.contextMenuStrip1;
            this.TrayIcon.Icon = ((System.Drawing.Icon)(resources.GetObject("TrayIcon.Icon")));
            this.TrayIcon.Text = "ЛК КИ";
            this.TrayIcon.DoubleClick += new System.EventHandler(this.toolStripMenuItem1_Click);
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem1,
            this.tsmiOnline,
            this.tsmiMELLETO,
            this.toolStripSeparator1,
            this.toolStripMenuItem4});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(168, 98);
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new System.Drawing.Size(167, 22);
            this.toolStripMenuItem1.Text = "Личный кабинет";
            this.toolStripMenuItem1.Click += new System.EventHandler(this.toolStripMenuItem1_Click);
            // 
            // tsmiOnline
            // 
            this.tsmiOnline.Name = "tsmiOnline";
            this.tsmiOnline.Size = new System.Drawing.Size(167, 22);
            this.tsmiOnline.Text = "Редактор планов";
            this.tsmiOnline.Click += new System.EventHandler(this.panel1_Click);
            // 
            // tsmiMELLETO
            // 
            this.tsmiMELLETO.Name = "tsmiMELLETO";
            this.tsmiMELLETO.Size = new System.Drawing.Size(167, 22);
            this.tsmiMELLETO.Text = "ПК КИ";
            this.tsmiMELLETO.Click += new System.EventHandler(this.panel3_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(164, 6);
            // 
            // toolStripMenuItem4
            // 
            this.toolStripMenuItem4.Name = "toolStripMenuItem4";
            this.toolStripMenuItem4.Size = new System.Drawing.Size(167, 22);
            this.toolStripMenuItem4.Text = "Выход";
            this.toolStripMenuItem4.Click += new System.EventHandler(this.toolStripMenuItem4_Click);
            // 
            // ucMain1
            // 
            this.ucMain1.BackColor = System.Drawing.Color.White;
            this.ucMain1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ucMain1.Location = new System.Drawing.Point(0, 54);
            this.ucMain1.Name = "ucMain1";
            this.ucMain1.Size = new System.Drawing.Size(1413, 601);
            this.ucMain1.TabIndex = 0;
            // 
            // ucOnlineVote1
            // 
            this.ucOnlineVote1.BackColor = System.Drawing.Color.White;
            this.ucOnlineVote1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ucOnlineVote1.Location = new System.Drawing.Point(0, 54);
            this.ucOnlineVote1.Name = "ucOnlineVote1";
            this.ucOnlineVote1.Padding = new System.Windows.Forms.Padding(5);
            this.ucOnlineVote1.Size = new System.Drawing.Size(1413, 601);
            this.ucOnlineVote1.TabIndex = 13;
            // 
            // ucDocNPALK1
            // 
            this.ucDocNPALK1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ucDocNPALK1.Location = new System.Drawing.Point(0, 54);
            this.ucDocNPALK1.Name = "ucDocNPALK1";
            this.ucDocNPALK1.Padding = new System.Windows.Forms.Padding(5);
            this.ucDocNPALK1.Size = new System.Drawing.Size(1413, 601);
            this.ucDocNPALK1.TabIndex = 12;
            // 
            // ucDocReestrLK1
            // 
            this.ucDocReestrLK1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ucDocReestrLK1.Location = new System.Drawing.Point(0, 0);
            this.ucDocReestrLK1.Name = "ucDocReestrLK1";
            this.ucDocReestrLK1.Padding = new System.Windows.Forms.Padding(5);
            this.ucDocReestrLK1.Size = new System.Drawing.Size(1413, 655);
            this.ucDocReestrLK1.TabIndex = 14;
            // 
            // frmMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(1413, 655);
            this.Controls.Add(this.ucMain1);
            this.Controls.Add(this.ucOnlineVote1);
            this.Controls.Add(this.ucDocNPALK1);
            this.Controls.Add(this.panel5);
            this.Controls.Add(this.ucDocReestrLK1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MinimumSize = new System.Drawing.Size(1143, 670);
            this.Name = "frmMain";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Личный кабинет";
            this.Activated += new System.EventHandler(this.Form1_Activated);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Form1_FormClosing);
            this.Load += new System.EventHandler(this.Form1_Load);
            this.panel5.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.contextMenuStrip1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        private soltaRix.ucMainLK ucMain1;
        private System.Windows.Forms.Panel panel5;
        private System.Windows.Forms.Panel panel10;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Panel plZayav;
        private soltaRix.ucDocNPALK ucDocNPALK1;
        private System.Windows.Forms.Panel plNPA;
        private System.Windows.Forms.Panel plLK;
        private System.Windows.Forms.Panel plSRO;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.Panel plMELLETO;
        private System.Windows.Forms.NotifyIcon TrayIcon;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem tsmiOnline;
        private System.Windows.Forms.ToolStripMenuItem tsmiMELLETO;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem4;
        private soltaRix.ucOnlineVote ucOnlineVote1;
        private System.Windows.Forms.Panel plVote;
        private soltaRix.ucDocReestrLK ucDocReestrLK1;
        private System.Windows.Forms.Panel panel1;
    }
}
