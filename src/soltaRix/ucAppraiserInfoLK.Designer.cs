namespace soltaRix
{
    partial class ucAppraiserInfoLK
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

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ucAppraiserInfoLK));
            this.panel6 = new System.Windows.Forms.Panel();
            this.ucNumSpravka = new alvaVel.ucLabel();
            this.ucDateSpravka = new alvaVel.ucLabel();
            this.panel3 = new System.Windows.Forms.Panel();
            this.panel20 = new System.Windows.Forms.Panel();
            this.cbUsePhoto = new System.Windows.Forms.CheckBox();
            this.panel17 = new System.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.Label();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripMenuItem3 = new System.Windows.Forms.ToolStripMenuItem();
            this.panel13 = new System.Windows.Forms.Panel();
            this.ucDateProtokol = new alvaVel.ucLabel();
            this.ucNumProtokol = new alvaVel.ucLabel();
            this.ucDateInput = new alvaVel.ucLabel();
            this.ucDateReestr = new alvaVel.ucLabel();
            this.ucNumReestr = new alvaVel.ucLabel();
            this.ucExz = new alvaVel.ucLabel();
            this.ucGosNomer = new alvaVel.ucLabel();
            this.ucFilial = new alvaVel.ucLabel();
            this.ucO = new alvaVel.ucLabel();
            this.ucI = new alvaVel.ucLabel();
            this.ucF = new alvaVel.ucLabel();
            this.panel7 = new System.Windows.Forms.Panel();
            this.panel11 = new System.Windows.Forms.Panel();
            this.panel21 = new System.Windows.Forms.Panel();
            this.button7 = new System.Windows.Forms.Button();
            this.panel24 = new System.Windows.Forms.Panel();
            this.panel23 = new System.Windows.Forms.Panel();
            this.ucLabel1 = new alvaVel.ucLabel();
            this.button8 = new System.Windows.Forms.Button();
            this.panel22 = new System.Windows.Forms.Panel();
            this.panel19 = new System.Windows.Forms.Panel();
            this.ucSMSTel = new alvaVel.ucLabel();
            this.button6 = new System.Windows.Forms.Button();
            this.panel18 = new System.Windows.Forms.Panel();
            this.panel16 = new System.Windows.Forms.Panel();
            this.button4 = new System.Windows.Forms.Button();
            this.cbPrintVznos = new System.Windows.Forms.CheckBox();
            this.button5 = new System.Windows.Forms.Button();
            this.panel14 = new System.Windows.Forms.Panel();
            this.panel15 = new System.Windows.Forms.Panel();
            this.button2 = new System.Windows.Forms.Button();
            this.button3 = new System.Windows.Forms.Button();
            this.panel12 = new System.Windows.Forms.Panel();
            this.button1 = new System.Windows.Forms.Button();
            this.panel10 = new System.Windows.Forms.Panel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.panel9 = new System.Windows.Forms.Panel();
            this.cbspravkadisk = new alvaVel.ucTextCheck();
            this.cbsnils = new alvaVel.ucTextCheck();
            this.panel8 = new System.Windows.Forms.Panel();
            this.cbzayavin = new alvaVel.ucTextCheck();
            this.cbdiplom = new alvaVel.ucTextCheck();
            this.panel5 = new System.Windows.Forms.Panel();
            this.cbspravkasud = new alvaVel.ucTextCheck();
            this.cbpassport = new alvaVel.ucTextCheck();
            this.panel4 = new System.Windows.Forms.Panel();
            this.cbzayavnot = new alvaVel.ucTextCheck();
            this.cbattestat = new alvaVel.ucTextCheck();
            this.panel1 = new System.Windows.Forms.Panel();
            this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
            this.contextMenuStrip2 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolStripMenuItem4 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripMenuItem5 = new System.Windows.Forms.ToolStripMenuItem();
            this.panel6.SuspendLayout();
            this.panel3.SuspendLayout();
            this.panel20.SuspendLayout();
            this.panel17.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.contextMenuStrip1.SuspendLayout();
            this.panel13.SuspendLayout();
            this.panel7.SuspendLayout();
            this.panel11.SuspendLayout();
            this.panel21.SuspendLayout();
            this.panel23.SuspendLayout();
            this.panel19.SuspendLayout();
            this.panel16.SuspendLayout();
            this.panel15.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panel9.SuspendLayout();
            this.panel8.SuspendLayout();
            this.panel5.SuspendLayout();
            this.panel4.SuspendLayout();
            this.contextMenuStrip2.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel6
            // 
            this.panel6.Controls.Add(this.ucNumSpravka);
            this.panel6.Controls.Add(this.ucDateSpravka);
            this.panel6.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel6.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 204);
            this.panel6.Location = new System.Drawing.Point(5, 122);
            this.panel6.Name = "panel6";
            this.panel6.Size = new System.Drawing.Size(382, 24);
            this.panel6.TabIndex = 6;
            // 
            // ucNumSpravka
            // 
            this.ucNumSpravka.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ucNumSpravka.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 204);
            this.ucNumSpravka.Location = new System.Drawing.Point(0, 0);
            this.ucNumSpravka.Margin = new System.Windows.Forms.Padding(0);
            this.ucNumSpravka.MaximumSize = new System.Drawing.Size(2333, 24);
            this.ucNumSpravka.MinimumSize = new System.Drawing.Size(150, 24);
            this.ucNumSpravka.Name = "ucNumSpravka";
            this.ucNumSpravka.Padding = new System.Windows.Forms.Padding(0, 1, 0, 1);
            this.ucNumSpravka.Size = new System.Drawing.Size(226, 24);
            this.ucNumSpravka.TabIndex = 1;
            this.ucNumSpravka.ucBorderLabel = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ucNumSpravka.ucLabelAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.ucNumSpravka.ucTextFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 204);
            this.ucNumSpravka.ucTextLabel = "Номер аттестата";
            this.ucNumSpravka.ucTextValue = "";
            this.ucNumSpravka.ucWidthLabel = 120;
            // 
            // ucDateSpravka
            // 
            this.ucDateSpravka.Dock = System.Windows.Forms.DockStyle.Right;
            this.ucDateSpravka.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 204);
            this.ucDateSpravka.Location = new System.Drawing.Point(226, 0);
            this.ucDateSpravka.Margin = new System.Windows.Forms.Padding(0);
            this.ucDateSpravka.MaximumSize = new System.Drawing.Size(2333, 24);
            this.ucDateSpravka.MinimumSize = new System.Drawing.Size(117, 24);
            this.ucDateSpravka.Name = "ucDateSpravka";
            this.ucDateSpravka.Padding = new System.Windows.Forms.Padding(0, 1, 0, 1);
            this.ucDateSpravka.Size = new System.Drawing.Size(156, 24);
            this.ucDateSpravka.TabIndex = 2;
            this.ucDateSpravka.ucBorderLabel = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ucDateSpravka.ucLabelAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.ucDateSpravka.ucTextFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 204);
            this.ucDateSpravka.ucTextLabel = "Дата";
            this.ucDateSpravka.ucTextValue = "";
            this.ucDateSpravka.ucWidthLabel = 40;
            // 
            // panel3
            // 
            this.panel3.AutoSize = true;
            this.panel3.BackColor = System.Drawing.Color.FromArgb(224, 234, 239);
            this.panel3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel3.Controls.Add(this.panel20);
            this.panel3.Controls.Add(this.panel17);
            this.panel3.Controls.Add(this.panel6);
            this.panel3.Controls.Add(this.ucGosNomer);
            this.panel3.Controls.Add(this.ucFilial);
            this.panel3.Controls.Add(this.ucO);
            this.panel3.Controls.Add(this.ucI);
            this.panel3.Controls.Add(this.ucF);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 204);
            this.panel3.Location = new System.Drawing.Point(0, 0);
            this.panel3.Name = "panel3";
            this.panel3.Padding = new System.Windows.Forms.Padding(5, 2, 5, 0);
            this.panel3.Size = new System.Drawing.Size(394, 310);
            this.panel3.TabIndex = 4;
            // 
            // panel20
            // 
            this.panel20.Controls.Add(this.cbUsePhoto);
            this.panel20.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel20.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 204);
            this.panel20.Location = new System.Drawing.Point(5, 290);
            this.panel20.Name = "panel20";
            this.panel20.Size = new System.Drawing.Size(382, 18);
            this.panel20.TabIndex = 11;
            // 
            // cbUsePhoto
            // 
            this.cbUsePhoto.AutoSize = true;
            this.cbUsePhoto.Dock = System.Windows.Forms.DockStyle.Right;
            this.cbUsePhoto.Location = new System.Drawing.Point(155, 0);
            this.cbUsePhoto.Name = "cbUsePhoto";
            this.cbUsePhoto.Size = new System.Drawing.Size(227, 18);
            this.cbUsePhoto.TabIndex = 0;
            this.cbUsePhoto.Text = "Использовать фото для удостоверения";
            this.cbUsePhoto.UseVisualStyleBackColor = true;
            this.cbUsePhoto.CheckedChanged += new System.EventHandler(this.cbUsePhoto_CheckedChanged);
            // 
            // panel17
            // 
            this.panel17.Controls.Add(this.label1);
            this.panel17.Controls.Add(this.pictureBox1);
            this.panel17.Controls.Add(this.panel13);
            this.panel17.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel17.Location = new System.Drawing.Point(5, 146);
            this.panel17.Name = "panel17";
            this.panel17.Size = new System.Drawing.Size(382, 144);
            this.panel17.TabIndex = 10;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Dock = System.Windows.Forms.DockStyle.Left;
            this.label1.Location = new System.Drawing.Point(226, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(35, 13);
            this.label1.TabIndex = 11;
            this.label1.Text = "Фото";
            // 
            // pictureBox1
            // 
            this.pictureBox1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pictureBox1.ContextMenuStrip = this.contextMenuStrip1;
            this.pictureBox1.Dock = System.Windows.Forms.DockStyle.Right;
            this.pictureBox1.Location = new System.Drawing.Point(266, 0);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(116, 144);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBox1.TabIndex = 10;
            this.pictureBox1.TabStop = false;
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem1,
            this.toolStripSeparator1,
            this.toolStripMenuItem2,
            this.toolStripSeparator2,
            this.toolStripMenuItem3});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(186, 82);
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new System.Drawing.Size(185, 22);
            this.toolStripMenuItem1.Text = "Добавить/Изменить";
            this.toolStripMenuItem1.Click += new System.EventHandler(this.toolStripMenuItem1_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(182, 6);
            // 
            // toolStripMenuItem2
            // 
            this.toolStripMenuItem2.Name = "toolStripMenuItem2";
            this.toolStripMenuItem2.Size = new System.Drawing.Size(185, 22);
            this.toolStripMenuItem2.Text = "Удалить";
            this.toolStripMenuItem2.Click += new System.EventHandler(this.toolStripMenuItem2_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(182, 6);
            // 
            // toolStripMenuItem3
            // 
            this.toolStripMenuItem3.Name = "toolStripMenuItem3";
            this.toolStripMenuItem3.Size = new System.Drawing.Size(185, 22);
            this.toolStripMenuItem3.Text = "Сохранить как...";
            this.toolStripMenuItem3.Click += new System.EventHandler(this.toolStripMenuItem3_Click);
            // 
            // panel13
            // 
            this.panel13.Controls.Add(this.ucDateProtokol);
            this.panel13.Controls.Add(this.ucNumProtokol);
            this.panel13.Controls.Add(this.ucDateInput);
            this.panel13.Controls.Add(this.ucDateReestr);
            this.panel13.Controls.Add(this.ucNumReestr);
            this.panel13.Controls.Add(this.ucExz);
            this.panel13.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel13.Location = new System.Drawing.Point(0, 0);
            this.panel13.Name = "panel13";
            this.panel13.Size = new System.Drawing.Size(226, 144);
            this.panel13.TabIndex = 9;
            // 
            // ucDateProtokol
            // 
            this.ucDateProtokol.Dock = System.Windows.Forms.DockStyle.Top;
            this.ucDateProtokol.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 204);
            this.ucDateProtokol.Location = new System.Drawing.Point(0, 120);
            this.ucDateProtokol.Margin = new System.Windows.Forms.Padding(0);
            this.ucDateProtokol.MaximumSize = new System.Drawing.Size(2333, 24);
            this.ucDateProtokol.MinimumSize = new System.Drawing.Size(175, 24);
            this.ucDateProtokol.Name = "ucDateProtokol";
            this.ucDateProtokol.Padding = new System.Windows.Forms.Padding(0, 1, 0, 1);
            this.ucDateProtokol.Size = new System.Drawing.Size(226, 24);
            this.ucDateProtokol.TabIndex = 8;
            this.ucDateProtokol.ucBorderLabel = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ucDateProtokol.ucLabelAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.ucDateProtokol.ucTextFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 204);
            this.ucDateProtokol.ucTextLabel = "Дата протокола";
            this.ucDateProtokol.ucTextValue = "";
            this.ucDateProtokol.ucWidthLabel = 120;
            // 
            // ucNumProtokol
            // 
            this.ucNumProtokol.Dock = System.Windows.Forms.DockStyle.Top;
            this.ucNumProtokol.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 204);
            this.ucNumProtokol.Location = new System.Drawing.Point(0, 96);
            this.ucNumProtokol.Margin = new System.Windows.Forms.Padding(0);
            this.ucNumProtokol.MaximumSize = new System.Drawing.Size(2333, 24);
            this.ucNumProtokol.MinimumSize = new System.Drawing.Size(175, 24);
            this.ucNumProtokol.Name = "ucNumProtokol";
            this.ucNumProtokol.Padding = new System.Windows.Forms.Padding(0, 1, 0, 1);
            this.ucNumProtokol.Size = new System.Drawing.Size(226, 24);
            this.ucNumProtokol.TabIndex = 7;
            this.ucNumProtokol.ucBorderLabel = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ucNumProtokol.ucLabelAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.ucNumProtokol.ucTextFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 204);
            this.ucNumProtokol.ucTextLabel = "Номер протокола";
            this.ucNumProtokol.ucTextValue = "";
            this.ucNumProtokol.ucWidthLabel = 120;
            // 
            // ucDateInput
            // 
            this.ucDateInput.Dock = System.Windows.Forms.DockStyle.Top;
            this.ucDateInput.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 204);
            this.ucDateInput.Location = new System.Drawing.Point(0, 72);
            this.ucDateInput.Margin = new System.Windows.Forms.Padding(0);
            this.ucDateInput.MaximumSize = new System.Drawing.Size(2333, 24);
            this.ucDateInput.MinimumSize = new System.Drawing.Size(175, 24);
            this.ucDateInput.Name = "ucDateInput";
            this.ucDateInput.Padding = new System.Windows.Forms.Padding(0, 1, 0, 1);
            this.ucDateInput.Size = new System.Drawing.Size(226, 24);
            this.ucDateInput.TabIndex = 3;
            this.ucDateInput.ucBorderLabel = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ucDateInput.ucLabelAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.ucDateInput.ucTextFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 204);
            this.ucDateInput.ucTextLabel = "Дата заявления";
            this.ucDateInput.ucTextValue = "";
            this.ucDateInput.ucWidthLabel = 120;
            // 
            // ucDateReestr
            // 
            this.ucDateReestr.Dock = System.Windows.Forms.DockStyle.Top;
            this.ucDateReestr.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 204);
            this.ucDateReestr.Location = new System.Drawing.Point(0, 48);
            this.ucDateReestr.Margin = new System.Windows.Forms.Padding(0);
            this.ucDateReestr.MaximumSize = new System.Drawing.Size(2333, 24);
            this.ucDateReestr.MinimumSize = new System.Drawing.Size(175, 24);
            this.ucDateReestr.Name = "ucDateReestr";
            this.ucDateReestr.Padding = new System.Windows.Forms.Padding(0, 1, 0, 1);
            this.ucDateReestr.Size = new System.Drawing.Size(226, 24);
            this.ucDateReestr.TabIndex = 2;
            this.ucDateReestr.ucBorderLabel = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ucDateReestr.ucLabelAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.ucDateReestr.ucTextFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 204);
            this.ucDateReestr.ucTextLabel = "Дата вступления";
            this.ucDateReestr.ucTextValue = "";
            this.ucDateReestr.ucWidthLabel = 120;
            // 
            // ucNumReestr
            // 
            this.ucNumReestr.Dock = System.Windows.Forms.DockStyle.Top;
            this.ucNumReestr.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 204);
            this.ucNumReestr.Location = new System.Drawing.Point(0, 24);
            this.ucNumReestr.Margin = new System.Windows.Forms.Padding(0);
            this.ucNumReestr.MaximumSize = new System.Drawing.Size(2333, 24);
            this.ucNumReestr.MinimumSize = new System.Drawing.Size(175, 24);
            this.ucNumReestr.Name = "ucNumReestr";
            this.ucNumReestr.Padding = new System.Windows.Forms.Padding(0, 1, 0, 1);
            this.ucNumReestr.Size = new System.Drawing.Size(226, 24);
            this.ucNumReestr.TabIndex = 1;
            this.ucNumReestr.ucBorderLabel = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ucNumReestr.ucLabelAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.ucNumReestr.ucTextFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 204);
            this.ucNumReestr.ucTextLabel = "Номер свидетельства";
            this.ucNumReestr.ucTextValue = "";
            this.ucNumReestr.ucWidthLabel = 120;
            // 
            // ucExz
            // 
            this.ucExz.Dock = System.Windows.Forms.DockStyle.Top;
            this.ucExz.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 204);
            this.ucExz.Location = new System.Drawing.Point(0, 0);
            this.ucExz.Margin = new System.Windows.Forms.Padding(0);
            this.ucExz.MaximumSize = new System.Drawing.Size(2333, 24);
            this.ucExz.MinimumSize = new System.Drawing.Size(117, 24);
            this.ucExz.Name = "ucExz";
            this.ucExz.Padding = new System.Windows.Forms.Padding(0, 1, 0, 1);
            this.ucExz.Size = new System.Drawing.Size(226, 24);
            this.ucExz.TabIndex = 5;
            this.ucExz.ucBorderLabel = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ucExz.ucLabelAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.ucExz.ucTextFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 204);
            this.ucExz.ucTextLabel = "Дата экзамена";
            this.ucExz.ucTextValue = "";
            this.ucExz.ucWidthLabel = 120;
            // 
            // ucGosNomer
            // 
            this.ucGosNomer.Dock = System.Windows.Forms.DockStyle.Top;
            this.ucGosNomer.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 204);
            this.ucGosNomer.Location = new System.Drawing.Point(5, 98);
            this.ucGosNomer.Margin = new System.Windows.Forms.Padding(0);
            this.ucGosNomer.MaximumSize = new System.Drawing.Size(2333, 24);
            this.ucGosNomer.MinimumSize = new System.Drawing.Size(117, 24);
            this.ucGosNomer.Name = "ucGosNomer";
            this.ucGosNomer.Padding = new System.Windows.Forms.Padding(0, 1, 0, 1);
            this.ucGosNomer.Size = new System.Drawing.Size(382, 24);
            this.ucGosNomer.TabIndex = 12;
            this.ucGosNomer.ucBorderLabel = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ucGosNomer.ucLabelAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.ucGosNomer.ucTextFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 204);
            this.ucGosNomer.ucTextLabel = "Номер в гос.реестре";
            this.ucGosNomer.ucTextValue = "";
            this.ucGosNomer.ucWidthLabel = 120;
            // 
            // ucFilial
            // 
            this.ucFilial.Dock = System.Windows.Forms.DockStyle.Top;
            this.ucFilial.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 204);
            this.ucFilial.Location = new System.Drawing.Point(5, 74);
            this.ucFilial.Margin = new System.Windows.Forms.Padding(0);
            this.ucFilial.MaximumSize = new System.Drawing.Size(2333, 24);
            this.ucFilial.MinimumSize = new System.Drawing.Size(117, 24);
            this.ucFilial.Name = "ucFilial";
            this.ucFilial.Padding = new System.Windows.Forms.Padding(0, 1, 0, 1);
            this.ucFilial.Size = new System.Drawing.Size(382, 24);
            this.ucFilial.TabIndex = 7;
            this.ucFilial.ucBorderLabel = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ucFilial.ucLabelAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.ucFilial.ucTextFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 204);
            this.ucFilial.ucTextLabel = "Филиал";
            this.ucFilial.ucTextValue = "";
            this.ucFilial.ucWidthLabel = 120;
            // 
            // ucO
            // 
            this.ucO.Dock = System.Windows.Forms.DockStyle.Top;
            this.ucO.Location = new System.Drawing.Point(5, 50);
            this.ucO.Margin = new System.Windows.Forms.Padding(0);
            this.ucO.MaximumSize = new System.Drawing.Size(2000, 24);
            this.ucO.MinimumSize = new System.Drawing.Size(150, 24);
            this.ucO.Name = "ucO";
            this.ucO.Padding = new System.Windows.Forms.Padding(0, 1, 0, 1);
            this.ucO.Size = new System.Drawing.Size(382, 24);
            this.ucO.TabIndex = 2;
            this.ucO.ucBorderLabel = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ucO.ucLabelAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.ucO.ucTextFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 204);
            this.ucO.ucTextLabel = "Отчество";
            this.ucO.ucTextValue = "";
            this.ucO.ucWidthLabel = 120;
            // 
            // ucI
            // 
            this.ucI.Dock = System.Windows.Forms.DockStyle.Top;
            this.ucI.Location = new System.Drawing.Point(5, 26);
            this.ucI.Margin = new System.Windows.Forms.Padding(0);
            this.ucI.MaximumSize = new System.Drawing.Size(2000, 24);
            this.ucI.MinimumSize = new System.Drawing.Size(150, 24);
            this.ucI.Name = "ucI";
            this.ucI.Padding = new System.Windows.Forms.Padding(0, 1, 0, 1);
            this.ucI.Size = new System.Drawing.Size(382, 24);
            this.ucI.TabIndex = 1;
            this.ucI.ucBorderLabel = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ucI.ucLabelAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.ucI.ucTextFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 204);
            this.ucI.ucTextLabel = "Имя";
            this.ucI.ucTextValue = "";
            this.ucI.ucWidthLabel = 120;
            // 
            // ucF
            // 
            this.ucF.Dock = System.Windows.Forms.DockStyle.Top;
            this.ucF.ForeColor = System.Drawing.SystemColors.WindowText;
            this.ucF.Location = new System.Drawing.Point(5, 2);
            this.ucF.Margin = new System.Windows.Forms.Padding(0);
            this.ucF.MaximumSize = new System.Drawing.Size(2000, 24);
            this.ucF.MinimumSize = new System.Drawing.Size(150, 24);
            this.ucF.Name = "ucF";
            this.ucF.Padding = new System.Windows.Forms.Padding(0, 1, 0, 1);
            this.ucF.Size = new System.Drawing.Size(382, 24);
            this.ucF.TabIndex = 0;
            this.ucF.ucBorderLabel = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ucF.ucLabelAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.ucF.ucTextFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 204);
            this.ucF.ucTextLabel = "Фамилия";
            this.ucF.ucTextValue = "";
            this.ucF.ucWidthLabel = 120;
            // 
            // panel7
            // 
            this.panel7.BackColor = System.Drawing.Color.White;
            this.panel7.Controls.Add(this.panel11);
            this.panel7.Controls.Add(this.panel10);
            this.panel7.Controls.Add(this.panel2);
            this.panel7.Controls.Add(this.panel1);
            this.panel7.Controls.Add(this.panel3);
            this.panel7.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel7.Location = new System.Drawing.Point(0, 0);
            this.panel7.Name = "panel7";
            this.panel7.Size = new System.Drawing.Size(394, 678);
            this.panel7.TabIndex = 10;
            // 
            // panel11
            // 
            this.panel11.BackColor = System.Drawing.Color.FromArgb(224, 234, 239);
            this.panel11.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel11.Controls.Add(this.panel21);
            this.panel11.Controls.Add(this.panel24);
            this.panel11.Controls.Add(this.panel23);
            this.panel11.Controls.Add(this.panel22);
            this.panel11.Controls.Add(this.panel19);
            this.panel11.Controls.Add(this.panel18);
            this.panel11.Controls.Add(this.panel16);
            this.panel11.Controls.Add(this.button5);
            this.panel11.Controls.Add(this.panel14);
            this.panel11.Controls.Add(this.panel15);
            this.panel11.Controls.Add(this.panel12);
            this.panel11.Controls.Add(this.button1);
            this.panel11.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel11.Location = new System.Drawing.Point(0, 425);
            this.panel11.Name = "panel11";
            this.panel11.Padding = new System.Windows.Forms.Padding(5);
            this.panel11.Size = new System.Drawing.Size(394, 253);
            this.panel11.TabIndex = 8;
            // 
            // panel21
            // 
            this.panel21.Controls.Add(this.button7);
            this.panel21.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel21.Location = new System.Drawing.Point(5, 135);
            this.panel21.Name = "panel21";
            this.panel21.Size = new System.Drawing.Size(382, 23);
            this.panel21.TabIndex = 15;
            // 
            // button7
            // 
            this.button7.Dock = System.Windows.Forms.DockStyle.Left;
            this.button7.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button7.Location = new System.Drawing.Point(0, 0);
            this.button7.Name = "button7";
            this.button7.Size = new System.Drawing.Size(166, 23);
            this.button7.TabIndex = 5;
            this.button7.Text = "Изменить пароль";
            this.button7.UseVisualStyleBackColor = true;
            this.button7.Click += new System.EventHandler(this.button7_Click);
            // 
            // panel24
            // 
            this.panel24.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel24.Location = new System.Drawing.Point(5, 132);
            this.panel24.Name = "panel24";
            this.panel24.Size = new System.Drawing.Size(382, 3);
            this.panel24.TabIndex = 18;
            // 
            // panel23
            // 
            this.panel23.Controls.Add(this.ucLabel1);
            this.panel23.Controls.Add(this.button8);
            this.panel23.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel23.Location = new System.Drawing.Point(5, 109);
            this.panel23.Name = "panel23";
            this.panel23.Size = new System.Drawing.Size(382, 23);
            this.panel23.TabIndex = 17;
            this.panel23.Visible = false;
            // 
            // ucLabel1
            // 
            this.ucLabel1.Dock = System.Windows.Forms.DockStyle.Right;
            this.ucLabel1.Location = new System.Drawing.Point(172, 0);
            this.ucLabel1.Margin = new System.Windows.Forms.Padding(0);
            this.ucLabel1.MaximumSize = new System.Drawing.Size(2000, 24);
            this.ucLabel1.MinimumSize = new System.Drawing.Size(100, 24);
            this.ucLabel1.Name = "ucLabel1";
            this.ucLabel1.Padding = new System.Windows.Forms.Padding(0, 1, 0, 1);
            this.ucLabel1.Size = new System.Drawing.Size(210, 24);
            this.ucLabel1.TabIndex = 6;
            this.ucLabel1.ucBorderLabel = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ucLabel1.ucLabelAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.ucLabel1.ucTextFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 204);
            this.ucLabel1.ucTextLabel = "";
            this.ucLabel1.ucTextValue = "Подпись";
            this.ucLabel1.ucWidthLabel = 0;
            // 
            // button8
            // 
            this.button8.Dock = System.Windows.Forms.DockStyle.Left;
            this.button8.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button8.Location = new System.Drawing.Point(0, 0);
            this.button8.Name = "button8";
            this.button8.Size = new System.Drawing.Size(166, 23);
            this.button8.TabIndex = 5;
            this.button8.Text = "Instagram";
            this.button8.UseVisualStyleBackColor = true;
            this.button8.Click += new System.EventHandler(this.button8_Click);
            // 
            // panel22
            // 
            this.panel22.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel22.Location = new System.Drawing.Point(5, 106);
            this.panel22.Name = "panel22";
            this.panel22.Size = new System.Drawing.Size(382, 3);
            this.panel22.TabIndex = 16;
            // 
            // panel19
            // 
            this.panel19.Controls.Add(this.ucSMSTel);
            this.panel19.Controls.Add(this.button6);
            this.panel19.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel19.Location = new System.Drawing.Point(5, 83);
            this.panel19.Name = "panel19";
            this.panel19.Size = new System.Drawing.Size(382, 23);
            this.panel19.TabIndex = 14;
            // 
            // ucSMSTel
            // 
            this.ucSMSTel.Dock = System.Windows.Forms.DockStyle.Right;
            this.ucSMSTel.Location = new System.Drawing.Point(172, 0);
            this.ucSMSTel.Margin = new System.Windows.Forms.Padding(0);
            this.ucSMSTel.MaximumSize = new System.Drawing.Size(2000, 24);
            this.ucSMSTel.MinimumSize = new System.Drawing.Size(100, 24);
            this.ucSMSTel.Name = "ucSMSTel";
            this.ucSMSTel.Padding = new System.Windows.Forms.Padding(0, 1, 0, 1);
            this.ucSMSTel.Size = new System.Drawing.Size(210, 24);
            this.ucSMSTel.TabIndex = 6;
            this.ucSMSTel.ucBorderLabel = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ucSMSTel.ucLabelAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.ucSMSTel.ucTextFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 204);
            this.ucSMSTel.ucTextLabel = "";
            this.ucSMSTel.ucTextValue = "Подпись";
            this.ucSMSTel.ucWidthLabel = 0;
            // 
            // button6
            // 
            this.button6.Dock = System.Windows.Forms.DockStyle.Left;
            this.button6.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button6.Location = new System.Drawing.Point(0, 0);
            this.button6.Name = "button6";
            this.button6.Size = new System.Drawing.Size(166, 23);
            this.button6.TabIndex = 5;
            this.button6.Text = "СМС рассылка/Telegram";
            this.button6.UseVisualStyleBackColor = true;
            this.button6.Click += new System.EventHandler(this.button6_Click);
            // 
            // panel18
            // 
            this.panel18.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel18.Location = new System.Drawing.Point(5, 80);
            this.panel18.Name = "panel18";
            this.panel18.Size = new System.Drawing.Size(382, 3);
            this.panel18.TabIndex = 13;
            // 
            // panel16
            // 
            this.panel16.Controls.Add(this.button4);
            this.panel16.Controls.Add(this.cbPrintVznos);
            this.panel16.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel16.Location = new System.Drawing.Point(5, 57);
            this.panel16.Name = "panel16";
            this.panel16.Size = new System.Drawing.Size(382, 23);
            this.panel16.TabIndex = 12;
            // 
            // button4
            // 
            this.button4.Dock = System.Windows.Forms.DockStyle.Right;
            this.button4.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button4.Location = new System.Drawing.Point(216, 0);
            this.button4.Name = "button4";
            this.button4.Size = new System.Drawing.Size(166, 23);
            this.button4.TabIndex = 5;
            this.button4.Text = "Сформировать счет";
            this.button4.UseVisualStyleBackColor = true;
            this.button4.Visible = false;
            this.button4.Click += new System.EventHandler(this.toolStripButton3_Click);
            // 
            // cbPrintVznos
            // 
            this.cbPrintVznos.AutoSize = true;
            this.cbPrintVznos.Location = new System.Drawing.Point(3, 3);
            this.cbPrintVznos.Name = "cbPrintVznos";
            this.cbPrintVznos.Size = new System.Drawing.Size(196, 17);
            this.cbPrintVznos.TabIndex = 10;
            this.cbPrintVznos.Text = "Требуется счет в бумажном виде";
            this.cbPrintVznos.UseVisualStyleBackColor = true;
            this.cbPrintVznos.CheckedChanged += new System.EventHandler(this.cbPrintVznos_CheckedChanged);
            // 
            // button5
            // 
            this.button5.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.button5.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button5.Location = new System.Drawing.Point(5, 223);
            this.button5.Name = "button5";
            this.button5.Size = new System.Drawing.Size(382, 23);
            this.button5.TabIndex = 9;
            this.button5.Text = "Открыть папку с документами";
            this.button5.UseVisualStyleBackColor = true;
            this.button5.Click += new System.EventHandler(this.button5_Click);
            // 
            // panel14
            // 
            this.panel14.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel14.Location = new System.Drawing.Point(5, 54);
            this.panel14.Name = "panel14";
            this.panel14.Size = new System.Drawing.Size(382, 3);
            this.panel14.TabIndex = 8;
            // 
            // panel15
            // 
            this.panel15.Controls.Add(this.button2);
            this.panel15.Controls.Add(this.button3);
            this.panel15.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel15.Location = new System.Drawing.Point(5, 31);
            this.panel15.Name = "panel15";
            this.panel15.Size = new System.Drawing.Size(382, 23);
            this.panel15.TabIndex = 11;
            // 
            // button2
            // 
            this.button2.Dock = System.Windows.Forms.DockStyle.Right;
            this.button2.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button2.Location = new System.Drawing.Point(172, 0);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(210, 23);
            this.button2.TabIndex = 3;
            this.button2.Text = "Сформировать свидетельство";
            this.button2.UseVisualStyleBackColor = true;
            this.button2.Click += new System.EventHandler(this.toolStripButton2_Click);
            // 
            // button3
            // 
            this.button3.Dock = System.Windows.Forms.DockStyle.Left;
            this.button3.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button3.Location = new System.Drawing.Point(0, 0);
            this.button3.Name = "button3";
            this.button3.Size = new System.Drawing.Size(166, 23);
            this.button3.TabIndex = 4;
            this.button3.Text = "Сформировать выписку";
            this.button3.UseVisualStyleBackColor = true;
            this.button3.Click += new System.EventHandler(this.toolStripButton4_Click);
            // 
            // panel12
            // 
            this.panel12.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel12.Location = new System.Drawing.Point(5, 28);
            this.panel12.Name = "panel12";
            this.panel12.Size = new System.Drawing.Size(382, 3);
            this.panel12.TabIndex = 6;
            // 
            // button1
            // 
            this.button1.Dock = System.Windows.Forms.DockStyle.Top;
            this.button1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button1.Location = new System.Drawing.Point(5, 5);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(382, 23);
            this.button1.TabIndex = 2;
            this.button1.Text = "Изменить сведения";
            this.button1.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.toolStripButton1_Click);
            // 
            // panel10
            // 
            this.panel10.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel10.Location = new System.Drawing.Point(0, 419);
            this.panel10.Name = "panel10";
            this.panel10.Size = new System.Drawing.Size(394, 6);
            this.panel10.TabIndex = 7;
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.Color.FromArgb(224, 234, 239);
            this.panel2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel2.Controls.Add(this.panel9);
            this.panel2.Controls.Add(this.panel8);
            this.panel2.Controls.Add(this.panel5);
            this.panel2.Controls.Add(this.panel4);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel2.Location = new System.Drawing.Point(0, 316);
            this.panel2.Name = "panel2";
            this.panel2.Padding = new System.Windows.Forms.Padding(5, 2, 5, 2);
            this.panel2.Size = new System.Drawing.Size(394, 103);
            this.panel2.TabIndex = 6;
            // 
            // panel9
            // 
            this.panel9.Controls.Add(this.cbspravkadisk);
            this.panel9.Controls.Add(this.cbsnils);
            this.panel9.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel9.Location = new System.Drawing.Point(5, 74);
            this.panel9.Name = "panel9";
            this.panel9.Size = new System.Drawing.Size(382, 24);
            this.panel9.TabIndex = 20;
            // 
            // cbspravkadisk
            // 
            this.cbspravkadisk.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cbspravkadisk.Location = new System.Drawing.Point(166, 0);
            this.cbspravkadisk.Margin = new System.Windows.Forms.Padding(0);
            this.cbspravkadisk.MaximumSize = new System.Drawing.Size(2000, 24);
            this.cbspravkadisk.MinimumSize = new System.Drawing.Size(100, 24);
            this.cbspravkadisk.Name = "cbspravkadisk";
            this.cbspravkadisk.Padding = new System.Windows.Forms.Padding(0, 1, 0, 1);
            this.cbspravkadisk.Size = new System.Drawing.Size(216, 24);
            this.cbspravkadisk.TabIndex = 16;
            this.cbspravkadisk.ucBorderLabel = System.Windows.Forms.BorderStyle.FixedSingle;
            this.cbspravkadisk.ucCheck = false;
            this.cbspravkadisk.ucImageCheck = ((System.Drawing.Image)(resources.GetObject("cbspravkadisk.ucImageCheck")));
            this.cbspravkadisk.ucLabelAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.cbspravkadisk.ucTextLabel = "Справка о дисквалификации";
            this.cbspravkadisk.ucWidthLabel = 193;
            // 
            // cbsnils
            // 
            this.cbsnils.Dock = System.Windows.Forms.DockStyle.Left;
            this.cbsnils.Location = new System.Drawing.Point(0, 0);
            this.cbsnils.Margin = new System.Windows.Forms.Padding(0);
            this.cbsnils.MaximumSize = new System.Drawing.Size(2000, 24);
            this.cbsnils.MinimumSize = new System.Drawing.Size(100, 24);
            this.cbsnils.Name = "cbsnils";
            this.cbsnils.Padding = new System.Windows.Forms.Padding(0, 1, 0, 1);
            this.cbsnils.Size = new System.Drawing.Size(166, 24);
            this.cbsnils.TabIndex = 11;
            this.cbsnils.ucBorderLabel = System.Windows.Forms.BorderStyle.FixedSingle;
            this.cbsnils.ucCheck = false;
            this.cbsnils.ucImageCheck = ((System.Drawing.Image)(resources.GetObject("cbsnils.ucImageCheck")));
            this.cbsnils.ucLabelAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.cbsnils.ucTextLabel = "СНИЛС";
            this.cbsnils.ucWidthLabel = 120;
            // 
            // panel8
            // 
            this.panel8.Controls.Add(this.cbzayavin);
            this.panel8.Controls.Add(this.cbdiplom);
            this.panel8.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel8.Location = new System.Drawing.Point(5, 50);
            this.panel8.Name = "panel8";
            this.panel8.Size = new System.Drawing.Size(382, 24);
            this.panel8.TabIndex = 19;
            // 
            // cbzayavin
            // 
            this.cbzayavin.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cbzayavin.Location = new System.Drawing.Point(166, 0);
            this.cbzayavin.Margin = new System.Windows.Forms.Padding(0);
            this.cbzayavin.MaximumSize = new System.Drawing.Size(2000, 24);
            this.cbzayavin.MinimumSize = new System.Drawing.Size(100, 24);
            this.cbzayavin.Name = "cbzayavin";
            this.cbzayavin.Padding = new System.Windows.Forms.Padding(0, 1, 0, 1);
            this.cbzayavin.Size = new System.Drawing.Size(216, 24);
            this.cbzayavin.TabIndex = 15;
            this.cbzayavin.ucBorderLabel = System.Windows.Forms.BorderStyle.FixedSingle;
            this.cbzayavin.ucCheck = false;
            this.cbzayavin.ucImageCheck = ((System.Drawing.Image)(resources.GetObject("cbzayavin.ucImageCheck")));
            this.cbzayavin.ucLabelAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.cbzayavin.ucTextLabel = "Заявление о вступлении";
            this.cbzayavin.ucWidthLabel = 193;
            // 
            // cbdiplom
            // 
            this.cbdiplom.Dock = System.Windows.Forms.DockStyle.Left;
            this.cbdiplom.Location = new System.Drawing.Point(0, 0);
            this.cbdiplom.Margin = new System.Windows.Forms.Padding(0);
            this.cbdiplom.MaximumSize = new System.Drawing.Size(2000, 24);
            this.cbdiplom.MinimumSize = new System.Drawing.Size(100, 24);
            this.cbdiplom.Name = "cbdiplom";
            this.cbdiplom.Padding = new System.Windows.Forms.Padding(0, 1, 0, 1);
            this.cbdiplom.Size = new System.Drawing.Size(166, 24);
            this.cbdiplom.TabIndex = 10;
            this.cbdiplom.ucBorderLabel = System.Windows.Forms.BorderStyle.FixedSingle;
            this.cbdiplom.ucCheck = false;
            this.cbdiplom.ucImageCheck = ((System.Drawing.Image)(resources.GetObject("cbdiplom.ucImageCheck")));
            this.cbdiplom.ucLabelAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.cbdiplom.ucTextLabel = "Диплом";
            this.cbdiplom.ucWidthLabel = 120;
            // 
            // panel5
            // 
            this.panel5.Controls.Add(this.cbspravkasud);
            this.panel5.Controls.Add(this.cbpassport);
            this.panel5.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel5.Location = new System.Drawing.Point(5, 26);
            this.panel5.Name = "panel5";
            this.panel5.Size = new System.Drawing.Size(382, 24);
            this.panel5.TabIndex = 18;
            // 
            // cbspravkasud
            // 
            this.cbspravkasud.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cbspravkasud.Location = new System.Drawing.Point(166, 0);
            this.cbspravkasud.Margin = new System.Windows.Forms.Padding(0);
            this.cbspravkasud.MaximumSize = new System.Drawing.Size(2000, 24);
            this.cbspravkasud.MinimumSize = new System.Drawing.Size(100, 24);
            this.cbspravkasud.Name = "cbspravkasud";
            this.cbspravkasud.Padding = new System.Windows.Forms.Padding(0, 1, 0, 1);
            this.cbspravkasud.Size = new System.Drawing.Size(216, 24);
            this.cbspravkasud.TabIndex = 14;
            this.cbspravkasud.ucBorderLabel = System.Windows.Forms.BorderStyle.FixedSingle;
            this.cbspravkasud.ucCheck = false;
            this.cbspravkasud.ucImageCheck = ((System.Drawing.Image)(resources.GetObject("cbspravkasud.ucImageCheck")));
            this.cbspravkasud.ucLabelAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.cbspravkasud.ucTextLabel = "Справка о судимости";
            this.cbspravkasud.ucWidthLabel = 193;
            // 
            // cbpassport
            // 
            this.cbpassport.Dock = System.Windows.Forms.DockStyle.Left;
            this.cbpassport.Location = new System.Drawing.Point(0, 0);
            this.cbpassport.Margin = new System.Windows.Forms.Padding(0);
            this.cbpassport.MaximumSize = new System.Drawing.Size(2000, 24);
            this.cbpassport.MinimumSize = new System.Drawing.Size(100, 24);
            this.cbpassport.Name = "cbpassport";
            this.cbpassport.Padding = new System.Windows.Forms.Padding(0, 1, 0, 1);
            this.cbpassport.Size = new System.Drawing.Size(166, 24);
            this.cbpassport.TabIndex = 9;
            this.cbpassport.ucBorderLabel = System.Windows.Forms.BorderStyle.FixedSingle;
            this.cbpassport.ucCheck = false;
            this.cbpassport.ucImageCheck = ((System.Drawing.Image)(resources.GetObject("cbpassport.ucImageCheck")));
            this.cbpassport.ucLabelAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.cbpassport.ucTextLabel = "Паспорт";
            this.cbpassport.ucWidthLabel = 120;
            // 
            // panel4
            // 
            this.panel4.Controls.Add(this.cbzayavnot);
            this.panel4.Controls.Add(this.cbattestat);
            this.panel4.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel4.Location = new System.Drawing.Point(5, 2);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(382, 24);
            this.panel4.TabIndex = 17;
            // 
            // cbzayavnot
            // 
            this.cbzayavnot.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cbzayavnot.Location = new System.Drawing.Point(166, 0);
            this.cbzayavnot.Margin = new System.Windows.Forms.Padding(0);
            this.cbzayavnot.MaximumSize = new System.Drawing.Size(2000, 24);
            this.cbzayavnot.MinimumSize = new System.Drawing.Size(100, 24);
            this.cbzayavnot.Name = "cbzayavnot";
            this.cbzayavnot.Padding = new System.Windows.Forms.Padding(0, 1, 0, 1);
            this.cbzayavnot.Size = new System.Drawing.Size(216, 24);
            this.cbzayavnot.TabIndex = 13;
            this.cbzayavnot.ucBorderLabel = System.Windows.Forms.BorderStyle.FixedSingle;
            this.cbzayavnot.ucCheck = false;
            this.cbzayavnot.ucImageCheck = ((System.Drawing.Image)(resources.GetObject("cbzayavnot.ucImageCheck")));
            this.cbzayavnot.ucLabelAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.cbzayavnot.ucTextLabel = "Заявление об отсутствии";
            this.cbzayavnot.ucWidthLabel = 193;
            // 
            // cbattestat
            // 
            this.cbattestat.Dock = System.Windows.Forms.DockStyle.Left;
            this.cbattestat.Location = new System.Drawing.Point(0, 0);
            this.cbattestat.Margin = new System.Windows.Forms.Padding(0);
            this.cbattestat.MaximumSize = new System.Drawing.Size(2000, 24);
            this.cbattestat.MinimumSize = new System.Drawing.Size(100, 24);
            this.cbattestat.Name = "cbattestat";
            this.cbattestat.Padding = new System.Windows.Forms.Padding(0, 1, 0, 1);
            this.cbattestat.Size = new System.Drawing.Size(166, 24);
            this.cbattestat.TabIndex = 12;
            this.cbattestat.ucBorderLabel = System.Windows.Forms.BorderStyle.FixedSingle;
            this.cbattestat.ucCheck = false;
            this.cbattestat.ucImageCheck = ((System.Drawing.Image)(resources.GetObject("cbattestat.ucImageCheck")));
            this.cbattestat.ucLabelAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.cbattestat.ucTextLabel = "Аттестат КИ";
            this.cbattestat.ucWidthLabel = 120;
            // 
            // panel1
            // 
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 310);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(394, 6);
            this.panel1.TabIndex = 5;
            // 
            // contextMenuStrip2
            // 
            this.contextMenuStrip2.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem4,
            this.toolStripSeparator3,
            this.toolStripMenuItem5});
            this.contextMenuStrip2.Name = "contextMenuStrip2";
            this.contextMenuStrip2.Size = new System.Drawing.Size(201, 54);
            // 
            // toolStripMenuItem4
            // 
            this.toolStripMenuItem4.Name = "toolStripMenuItem4";
            this.toolStripMenuItem4.Size = new System.Drawing.Size(200, 22);
            this.toolStripMenuItem4.Text = "Обычная выписка";
            this.toolStripMenuItem4.Click += new System.EventHandler(this.toolStripMenuItem4_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(197, 6);
            // 
            // toolStripMenuItem5
            // 
            this.toolStripMenuItem5.Name = "toolStripMenuItem5";
            this.toolStripMenuItem5.Size = new System.Drawing.Size(200, 22);
            this.toolStripMenuItem5.Text = "Расширенная выписка";
            this.toolStripMenuItem5.Click += new System.EventHandler(this.toolStripMenuItem5_Click);
            // 
            // ucAppraiserInfoLK
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panel7);
            this.Name = "ucAppraiserInfoLK";
            this.Size = new System.Drawing.Size(394, 678);
            this.panel6.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.panel20.ResumeLayout(false);
            this.panel20.PerformLayout();
            this.panel17.ResumeLayout(false);
            this.panel17.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.contextMenuStrip1.ResumeLayout(false);
            this.panel13.ResumeLayout(false);
            this.panel7.ResumeLayout(false);
            this.panel7.PerformLayout();
            this.panel11.ResumeLayout(false);
            this.panel21.ResumeLayout(false);
            this.panel23.ResumeLayout(false);
            this.panel19.ResumeLayout(false);
            this.panel16.ResumeLayout(false);
            this.panel16.PerformLayout();
            this.panel15.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.panel9.ResumeLayout(false);
            this.panel8.ResumeLayout(false);
            this.panel5.ResumeLayout(false);
            this.panel4.ResumeLayout(false);
            this.contextMenuStrip2.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private alvaVel.ucLabel ucF;
        private alvaVel.ucLabel ucI;
        private alvaVel.ucLabel ucO;
        private System.Windows.Forms.Panel panel3;
        private alvaVel.ucLabel ucDateReestr;
        private alvaVel.ucLabel ucNumReestr;
        private alvaVel.ucLabel ucDateInput;
        private alvaVel.ucLabel ucNumProtokol;
        private alvaVel.ucLabel ucDateSpravka;
        private alvaVel.ucLabel ucNumSpravka;
        private alvaVel.ucLabel ucDateProtokol;
        private alvaVel.ucLabel ucExz;
        private System.Windows.Forms.Panel panel6;
        private alvaVel.ucLabel ucFilial;
        private System.Windows.Forms.Panel panel7;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Panel panel1;
        private alvaVel.ucTextCheck cbpassport;
        private alvaVel.ucTextCheck cbdiplom;
        private alvaVel.ucTextCheck cbattestat;
        private alvaVel.ucTextCheck cbsnils;
        private alvaVel.ucTextCheck cbspravkadisk;
        private alvaVel.ucTextCheck cbzayavin;
        private alvaVel.ucTextCheck cbspravkasud;
        private alvaVel.ucTextCheck cbzayavnot;
        private System.Windows.Forms.Panel panel9;
        private System.Windows.Forms.Panel panel8;
        private System.Windows.Forms.Panel panel5;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.Panel panel11;
        private System.Windows.Forms.Panel panel10;
        private System.Windows.Forms.Button button4;
        private System.Windows.Forms.Button button3;
        private System.Windows.Forms.Button button2;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.Panel panel14;
        private System.Windows.Forms.Panel panel12;
        private System.Windows.Forms.Button button5;
        private System.Windows.Forms.CheckBox cbPrintVznos;
        private System.Windows.Forms.Panel panel16;
        private System.Windows.Forms.Panel panel15;
        private System.Windows.Forms.Panel panel17;
        private System.Windows.Forms.Panel panel13;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem1;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem2;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem3;
        private System.Windows.Forms.SaveFileDialog saveFileDialog1;
        private System.Windows.Forms.Panel panel19;
        private alvaVel.ucLabel ucSMSTel;
        private System.Windows.Forms.Button button6;
        private System.Windows.Forms.Panel panel18;
        private System.Windows.Forms.Panel panel20;
        private System.Windows.Forms.CheckBox cbUsePhoto;
        private System.Windows.Forms.Panel panel21;
        private System.Windows.Forms.Button button7;
        private System.Windows.Forms.Panel panel22;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip2;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem4;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem5;
        private System.Windows.Forms.Panel panel23;
        private alvaVel.ucLabel ucLabel1;
        private System.Windows.Forms.Button button8;
        private System.Windows.Forms.Panel panel24;
        private alvaVel.ucLabel ucGosNomer;
    }
}
