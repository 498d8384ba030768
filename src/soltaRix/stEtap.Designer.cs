namespace soltaRix
{
    partial class stEtap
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
            this.panel1 = new System.Windows.Forms.Panel();
            this.panel5 = new System.Windows.Forms.Panel();
            this.gbBox = new System.Windows.Forms.GroupBox();
            this.panel8 = new System.Windows.Forms.Panel();
            this.cbEnd_otmetka = new System.Windows.Forms.CheckBox();
            this.panel2 = new System.Windows.Forms.Panel();
            this.cbE4_otchet = new System.Windows.Forms.CheckBox();
            this.cbE4_otmetka = new System.Windows.Forms.CheckBox();
            this.label1 = new System.Windows.Forms.Label();
            this.panel7 = new System.Windows.Forms.Panel();
            this.cbE3_otchet = new System.Windows.Forms.CheckBox();
            this.cbE3_otmetka = new System.Windows.Forms.CheckBox();
            this.label5 = new System.Windows.Forms.Label();
            this.panel4 = new System.Windows.Forms.Panel();
            this.cbE2_otchet = new System.Windows.Forms.CheckBox();
            this.cbE2_otmetka = new System.Windows.Forms.CheckBox();
            this.label3 = new System.Windows.Forms.Label();
            this.panel6 = new System.Windows.Forms.Panel();
            this.cbE1_otchet = new System.Windows.Forms.CheckBox();
            this.cbE1_otmetka = new System.Windows.Forms.CheckBox();
            this.label4 = new System.Windows.Forms.Label();
            this.panel3 = new System.Windows.Forms.Panel();
            this.cbE0_otchet = new System.Windows.Forms.CheckBox();
            this.cbE0_otmetka = new System.Windows.Forms.CheckBox();
            this.label2 = new System.Windows.Forms.Label();
            this.tsPlan = new System.Windows.Forms.ToolStrip();
            this.tsmiEditInfo = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator17 = new System.Windows.Forms.ToolStripSeparator();
            this.panel9 = new System.Windows.Forms.Panel();
            this.button2 = new System.Windows.Forms.Button();
            this.button1 = new System.Windows.Forms.Button();
            this.ucEnd_otchet = new alvaVel.ucTextMemo();
            this.ucEnd_zak = new alvaVel.ucTextMemo();
            this.ucE4_date_out = new alvaVel.ucText();
            this.ucE4_date_in = new alvaVel.ucText();
            this.ucE3_date_out = new alvaVel.ucText();
            this.ucE3_date_in = new alvaVel.ucText();
            this.ucE2_date_out = new alvaVel.ucText();
            this.ucE2_date_in = new alvaVel.ucText();
            this.ucE1_date_out = new alvaVel.ucText();
            this.ucE1_date_in = new alvaVel.ucText();
            this.ucE0_date_out = new alvaVel.ucText();
            this.ucE0_date_in = new alvaVel.ucText();
            this.panel1.SuspendLayout();
            this.panel5.SuspendLayout();
            this.gbBox.SuspendLayout();
            this.panel8.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panel7.SuspendLayout();
            this.panel4.SuspendLayout();
            this.panel6.SuspendLayout();
            this.panel3.SuspendLayout();
            this.tsPlan.SuspendLayout();
            this.panel9.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.panel5);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(948, 313);
            this.panel1.TabIndex = 3;
            // 
            // panel5
            // 
            this.panel5.Controls.Add(this.gbBox);
            this.panel5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel5.Location = new System.Drawing.Point(0, 0);
            this.panel5.Name = "panel5";
            this.panel5.Size = new System.Drawing.Size(948, 313);
            this.panel5.TabIndex = 0;
            // 
            // gbBox
            // 
            this.gbBox.AutoSize = true;
            this.gbBox.Controls.Add(this.panel8);
            this.gbBox.Controls.Add(this.panel2);
            this.gbBox.Controls.Add(this.panel7);
            this.gbBox.Controls.Add(this.panel4);
            this.gbBox.Controls.Add(this.panel6);
            this.gbBox.Controls.Add(this.panel3);
            this.gbBox.Controls.Add(this.tsPlan);
            this.gbBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gbBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.gbBox.Location = new System.Drawing.Point(0, 0);
            this.gbBox.Name = "gbBox";
            this.gbBox.Size = new System.Drawing.Size(948, 313);
            this.gbBox.TabIndex = 5;
            this.gbBox.TabStop = false;
            // 
            // panel8
            // 
            this.panel8.Controls.Add(this.ucEnd_otchet);
            this.panel8.Controls.Add(this.ucEnd_zak);
            this.panel8.Controls.Add(this.cbEnd_otmetka);
            this.panel8.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel8.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.panel8.Location = new System.Drawing.Point(3, 136);
            this.panel8.Name = "panel8";
            this.panel8.Size = new System.Drawing.Size(906, 174);
            this.panel8.TabIndex = 5;
            // 
            // cbEnd_otmetka
            // 
            this.cbEnd_otmetka.CheckAlign = System.Drawing.ContentAlignment.TopLeft;
            this.cbEnd_otmetka.Dock = System.Windows.Forms.DockStyle.Top;
            this.cbEnd_otmetka.Location = new System.Drawing.Point(0, 0);
            this.cbEnd_otmetka.Name = "cbEnd_otmetka";
            this.cbEnd_otmetka.Size = new System.Drawing.Size(906, 17);
            this.cbEnd_otmetka.TabIndex = 2;
            this.cbEnd_otmetka.Text = "Отметка о прохождении стажировки";
            this.cbEnd_otmetka.TextAlign = System.Drawing.ContentAlignment.TopLeft;
            this.cbEnd_otmetka.UseVisualStyleBackColor = true;
            this.cbEnd_otmetka.CheckedChanged += new System.EventHandler(this.cbEnd_otmetka_CheckedChanged);
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.cbE4_otchet);
            this.panel2.Controls.Add(this.cbE4_otmetka);
            this.panel2.Controls.Add(this.ucE4_date_out);
            this.panel2.Controls.Add(this.ucE4_date_in);
            this.panel2.Controls.Add(this.label1);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.panel2.Location = new System.Drawing.Point(3, 112);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(906, 24);
            this.panel2.TabIndex = 0;
            // 
            // cbE4_otchet
            // 
            this.cbE4_otchet.AutoSize = true;
            this.cbE4_otchet.Dock = System.Windows.Forms.DockStyle.Left;
            this.cbE4_otchet.Location = new System.Drawing.Point(494, 0);
            this.cbE4_otchet.Name = "cbE4_otchet";
            this.cbE4_otchet.Padding = new System.Windows.Forms.Padding(10, 0, 0, 0);
            this.cbE4_otchet.Size = new System.Drawing.Size(192, 24);
            this.cbE4_otchet.TabIndex = 3;
            this.cbE4_otchet.Text = "Наличие отчетных материалов";
            this.cbE4_otchet.UseVisualStyleBackColor = true;
            this.cbE4_otchet.CheckedChanged += new System.EventHandler(this.cbEnd_otmetka_CheckedChanged);
            // 
            // cbE4_otmetka
            // 
            this.cbE4_otmetka.AutoSize = true;
            this.cbE4_otmetka.Dock = System.Windows.Forms.DockStyle.Left;
            this.cbE4_otmetka.Location = new System.Drawing.Point(414, 0);
            this.cbE4_otmetka.Name = "cbE4_otmetka";
            this.cbE4_otmetka.Padding = new System.Windows.Forms.Padding(10, 0, 0, 0);
            this.cbE4_otmetka.Size = new System.Drawing.Size(80, 24);
            this.cbE4_otmetka.TabIndex = 2;
            this.cbE4_otmetka.Text = "Пройден";
            this.cbE4_otmetka.UseVisualStyleBackColor = true;
            this.cbE4_otmetka.CheckedChanged += new System.EventHandler(this.cbEnd_otmetka_CheckedChanged);
            // 
            // label1
            // 
            this.label1.Dock = System.Windows.Forms.DockStyle.Left;
            this.label1.Location = new System.Drawing.Point(0, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(134, 24);
            this.label1.TabIndex = 4;
            this.label1.Text = "Заключительный этап";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // panel7
            // 
            this.panel7.Controls.Add(this.cbE3_otchet);
            this.panel7.Controls.Add(this.cbE3_otmetka);
            this.panel7.Controls.Add(this.ucE3_date_out);
            this.panel7.Controls.Add(this.ucE3_date_in);
            this.panel7.Controls.Add(this.label5);
            this.panel7.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel7.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.panel7.Location = new System.Drawing.Point(3, 88);
            this.panel7.Name = "panel7";
            this.panel7.Size = new System.Drawing.Size(906, 24);
            this.panel7.TabIndex = 4;
            // 
            // cbE3_otchet
            // 
            this.cbE3_otchet.AutoSize = true;
            this.cbE3_otchet.Dock = System.Windows.Forms.DockStyle.Left;
            this.cbE3_otchet.Location = new System.Drawing.Point(494, 0);
            this.cbE3_otchet.Name = "cbE3_otchet";
            this.cbE3_otchet.Padding = new System.Windows.Forms.Padding(10, 0, 0, 0);
            this.cbE3_otchet.Size = new System.Drawing.Size(192, 24);
            this.cbE3_otchet.TabIndex = 3;
            this.cbE3_otchet.Text = "Наличие отчетных материалов";
            this.cbE3_otchet.UseVisualStyleBackColor = true;
            this.cbE3_otchet.CheckedChanged += new System.EventHandler(this.cbEnd_otmetka_CheckedChanged);
            // 
            // cbE3_otmetka
            // 
            this.cbE3_otmetka.AutoSize = true;
            this.cbE3_otmetka.Dock = System.Windows.Forms.DockStyle.Left;
            this.cbE3_otmetka.Location = new System.Drawing.Point(414, 0);
            this.cbE3_otmetka.Name = "cbE3_otmetka";
            this.cbE3_otmetka.Padding = new System.Windows.Forms.Padding(10, 0, 0, 0);
            this.cbE3_otmetka.Size = new System.Drawing.Size(80, 24);
            this.cbE3_otmetka.TabIndex = 2;
            this.cbE3_otmetka.Text = "Пройден";
            this.cbE3_otmetka.UseVisualStyleBackColor = true;
            this.cbE3_otmetka.CheckedChanged += new System.EventHandler(this.cbEnd_otmetka_CheckedChanged);
            // 
            // label5
            // 
            this.label5.Dock = System.Windows.Forms.DockStyle.Left;
            this.label5.Location = new System.Drawing.Point(0, 0);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(134, 24);
            this.label5.TabIndex = 4;
            this.label5.Text = "III этап";
            this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // panel4
            // 
            this.panel4.Controls.Add(this.cbE2_otchet);
            this.panel4.Controls.Add(this.cbE2_otmetka);
            this.panel4.Controls.Add(this.ucE2_date_out);
            this.panel4.Controls.Add(this.ucE2_date_in);
            this.panel4.Controls.Add(this.label3);
            this.panel4.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.panel4.Location = new System.Drawing.Point(3, 64);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(906, 24);
            this.panel4.TabIndex = 2;
            // 
            // cbE2_otchet
            // 
            this.cbE2_otchet.AutoSize = true;
            this.cbE2_otchet.Dock = System.Windows.Forms.DockStyle.Left;
            this.cbE2_otchet.Location = new System.Drawing.Point(494, 0);
            this.cbE2_otchet.Name = "cbE2_otchet";
            this.cbE2_otchet.Padding = new System.Windows.Forms.Padding(10, 0, 0, 0);
            this.cbE2_otchet.Size = new System.Drawing.Size(192, 24);
            this.cbE2_otchet.TabIndex = 3;
            this.cbE2_otchet.Text = "Наличие отчетных материалов";
            this.cbE2_otchet.UseVisualStyleBackColor = true;
            this.cbE2_otchet.CheckedChanged += new System.EventHandler(this.cbEnd_otmetka_CheckedChanged);
            // 
            // cbE2_otmetka
            // 
            this.cbE2_otmetka.AutoSize = true;
            this.cbE2_otmetka.Dock = System.Windows.Forms.DockStyle.Left;
            this.cbE2_otmetka.Location = new System.Drawing.Point(414, 0);
            this.cbE2_otmetka.Name = "cbE2_otmetka";
            this.cbE2_otmetka.Padding = new System.Windows.Forms.Padding(10, 0, 0, 0);
            this.cbE2_otmetka.Size = new System.Drawing.Size(80, 24);
            this.cbE2_otmetka.TabIndex = 2;
            this.cbE2_otmetka.Text = "Пройден";
            this.cbE2_otmetka.UseVisualStyleBackColor = true;
            this.cbE2_otmetka.CheckedChanged += new System.EventHandler(this.cbEnd_otmetka_CheckedChanged);
            // 
            // label3
            // 
            this.label3.Dock = System.Windows.Forms.DockStyle.Left;
            this.label3.Location = new System.Drawing.Point(0, 0);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(134, 24);
            this.label3.TabIndex = 4;
            this.label3.Text = "II этап";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // panel6
            // 
            this.panel6.Controls.Add(this.cbE1_otchet);
            this.panel6.Controls.Add(this.cbE1_otmetka);
            this.panel6.Controls.Add(this.ucE1_date_out);
            this.panel6.Controls.Add(this.ucE1_date_in);
            this.panel6.Controls.Add(this.label4);
            this.panel6.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel6.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.panel6.Location = new System.Drawing.Point(3, 40);
            this.panel6.Name = "panel6";
            this.panel6.Size = new System.Drawing.Size(906, 24);
            this.panel6.TabIndex = 3;
            // 
            // cbE1_otchet
            // 
            this.cbE1_otchet.AutoSize = true;
            this.cbE1_otchet.Dock = System.Windows.Forms.DockStyle.Left;
            this.cbE1_otchet.Location = new System.Drawing.Point(494, 0);
            this.cbE1_otchet.Name = "cbE1_otchet";
            this.cbE1_otchet.Padding = new System.Windows.Forms.Padding(10, 0, 0, 0);
            this.cbE1_otchet.Size = new System.Drawing.Size(192, 24);
            this.cbE1_otchet.TabIndex = 3;
            this.cbE1_otchet.Text = "Наличие отчетных материалов";
            this.cbE1_otchet.UseVisualStyleBackColor = true;
            this.cbE1_otchet.CheckedChanged += new System.EventHandler(this.cbEnd_otmetka_CheckedChanged);
            // 
            // cbE1_otmetka
            // 
            this.cbE1_otmetka.AutoSize = true;
            this.cbE1_otmetka.Dock = System.Windows.Forms.DockStyle.Left;
            this.cbE1_otmetka.Location = new System.Drawing.Point(414, 0);
            this.cbE1_otmetka.Name = "cbE1_otmetka";
            this.cbE1_otmetka.Padding = new System.Windows.Forms.Padding(10, 0, 0, 0);
            this.cbE1_otmetka.Size = new System.Drawing.Size(80, 24);
            this.cbE1_otmetka.TabIndex = 2;
            this.cbE1_otmetka.Text = "Пройден";
            this.cbE1_otmetka.UseVisualStyleBackColor = true;
            this.cbE1_otmetka.CheckedChanged += new System.EventHandler(this.cbEnd_otmetka_CheckedChanged);
            // 
            // label4
            // 
            this.label4.Dock = System.Windows.Forms.DockStyle.Left;
            this.label4.Location = new System.Drawing.Point(0, 0);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(134, 24);
            this.label4.TabIndex = 4;
            this.label4.Text = "I этап";
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.cbE0_otchet);
            this.panel3.Controls.Add(this.cbE0_otmetka);
            this.panel3.Controls.Add(this.ucE0_date_out);
            this.panel3.Controls.Add(this.ucE0_date_in);
            this.panel3.Controls.Add(this.label2);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.panel3.Location = new System.Drawing.Point(3, 16);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(906, 24);
            this.panel3.TabIndex = 1;
            // 
            // cbE0_otchet
            // 
            this.cbE0_otchet.AutoSize = true;
            this.cbE0_otchet.Dock = System.Windows.Forms.DockStyle.Left;
            this.cbE0_otchet.Location = new System.Drawing.Point(494, 0);
            this.cbE0_otchet.Name = "cbE0_otchet";
            this.cbE0_otchet.Padding = new System.Windows.Forms.Padding(10, 0, 0, 0);
            this.cbE0_otchet.Size = new System.Drawing.Size(192, 24);
            this.cbE0_otchet.TabIndex = 3;
            this.cbE0_otchet.Text = "Наличие отчетных материалов";
            this.cbE0_otchet.UseVisualStyleBackColor = true;
            this.cbE0_otchet.CheckedChanged += new System.EventHandler(this.cbEnd_otmetka_CheckedChanged);
            // 
            // cbE0_otmetka
            // 
            this.cbE0_otmetka.AutoSize = true;
            this.cbE0_otmetka.Dock = System.Windows.Forms.DockStyle.Left;
            this.cbE0_otmetka.Location = new System.Drawing.Point(414, 0);
            this.cbE0_otmetka.Name = "cbE0_otmetka";
            this.cbE0_otmetka.Padding = new System.Windows.Forms.Padding(10, 0, 0, 0);
            this.cbE0_otmetka.Size = new System.Drawing.Size(80, 24);
            this.cbE0_otmetka.TabIndex = 2;
            this.cbE0_otmetka.Text = "Пройден";
            this.cbE0_otmetka.UseVisualStyleBackColor = true;
            this.cbE0_otmetka.CheckedChanged += new System.EventHandler(this.cbEnd_otmetka_CheckedChanged);
            // 
            // label2
            // 
            this.label2.Dock = System.Windows.Forms.DockStyle.Left;
            this.label2.Location = new System.Drawing.Point(0, 0);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(134, 24);
            this.label2.TabIndex = 4;
            this.label2.Text = "Вводный этап";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tsPlan
            // 
            this.tsPlan.AutoSize = false;
            this.tsPlan.Dock = System.Windows.Forms.DockStyle.Right;
            this.tsPlan.GripMargin = new System.Windows.Forms.Padding(0);
            this.tsPlan.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.tsPlan.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiEditInfo,
            this.toolStripSeparator17});
            this.tsPlan.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.VerticalStackWithOverflow;
            this.tsPlan.Location = new System.Drawing.Point(909, 16);
            this.tsPlan.Name = "tsPlan";
            this.tsPlan.Size = new System.Drawing.Size(36, 294);
            this.tsPlan.TabIndex = 7;
            this.tsPlan.Text = "toolStrip1";
            // 
            // tsmiEditInfo
            // 
            this.tsmiEditInfo.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsmiEditInfo.Image = global::soltaRix.Properties.Resources.edit;
            this.tsmiEditInfo.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.tsmiEditInfo.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsmiEditInfo.Name = "tsmiEditInfo";
            this.tsmiEditInfo.Size = new System.Drawing.Size(34, 20);
            this.tsmiEditInfo.Text = "Редактировать";
            this.tsmiEditInfo.Click += new System.EventHandler(this.tsmiEditInfo_Click);
            // 
            // toolStripSeparator17
            // 
            this.toolStripSeparator17.Name = "toolStripSeparator17";
            this.toolStripSeparator17.Size = new System.Drawing.Size(34, 6);
            // 
            // panel9
            // 
            this.panel9.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel9.Controls.Add(this.button2);
            this.panel9.Controls.Add(this.button1);
            this.panel9.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel9.Location = new System.Drawing.Point(0, 313);
            this.panel9.Name = "panel9";
            this.panel9.Size = new System.Drawing.Size(948, 32);
            this.panel9.TabIndex = 7;
            // 
            // button2
            // 
            this.button2.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.button2.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.button2.Location = new System.Drawing.Point(787, 4);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(75, 23);
            this.button2.TabIndex = 8;
            this.button2.Text = "Отмена";
            this.button2.UseVisualStyleBackColor = true;
            // 
            // button1
            // 
            this.button1.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.button1.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.button1.Enabled = false;
            this.button1.Location = new System.Drawing.Point(868, 4);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(75, 23);
            this.button1.TabIndex = 7;
            this.button1.Text = "Сохранить";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // ucEnd_otchet
            // 
            this.ucEnd_otchet.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ucEnd_otchet.Location = new System.Drawing.Point(0, 17);
            this.ucEnd_otchet.Margin = new System.Windows.Forms.Padding(0);
            this.ucEnd_otchet.MaximumSize = new System.Drawing.Size(2000, 1500);
            this.ucEnd_otchet.MinimumSize = new System.Drawing.Size(100, 24);
            this.ucEnd_otchet.Name = "ucEnd_otchet";
            this.ucEnd_otchet.Padding = new System.Windows.Forms.Padding(0, 1, 0, 1);
            this.ucEnd_otchet.ParentControl = null;
            this.ucEnd_otchet.Size = new System.Drawing.Size(906, 84);
            this.ucEnd_otchet.TabIndex = 3;
            this.ucEnd_otchet.ucChanged = true;
            this.ucEnd_otchet.ucCheckOK = true;
            this.ucEnd_otchet.ucDataType = xmlControl.euDataType.dtText;
            this.ucEnd_otchet.ucDateValue = new System.DateTime(1901, 1, 1, 0, 0, 0, 0);
            this.ucEnd_otchet.ucDoubleValue = 0;
            this.ucEnd_otchet.ucIntValue = 0;
            this.ucEnd_otchet.ucLabelAlign = System.Drawing.ContentAlignment.TopLeft;
            this.ucEnd_otchet.ucNullable = true;
            this.ucEnd_otchet.ucOK = true;
            this.ucEnd_otchet.ucPassMask = false;
            this.ucEnd_otchet.ucReadOnly = false;
            this.ucEnd_otchet.ucTextFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ucEnd_otchet.ucTextLabel = "Отчетные материалы";
            this.ucEnd_otchet.ucTextValue = "Подпись";
            this.ucEnd_otchet.ucWidthLabel = 134;
            this.ucEnd_otchet.TextChangedEvent += new xmlControl.gkoTextChangedEvent(this.ucE0_date_in_TextChangedEvent);
            // 
            // ucEnd_zak
            // 
            this.ucEnd_zak.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.ucEnd_zak.Location = new System.Drawing.Point(0, 101);
            this.ucEnd_zak.Margin = new System.Windows.Forms.Padding(0);
            this.ucEnd_zak.MaximumSize = new System.Drawing.Size(2000, 1500);
            this.ucEnd_zak.MinimumSize = new System.Drawing.Size(100, 24);
            this.ucEnd_zak.Name = "ucEnd_zak";
            this.ucEnd_zak.Padding = new System.Windows.Forms.Padding(0, 1, 0, 1);
            this.ucEnd_zak.ParentControl = null;
            this.ucEnd_zak.Size = new System.Drawing.Size(906, 73);
            this.ucEnd_zak.TabIndex = 4;
            this.ucEnd_zak.ucChanged = true;
            this.ucEnd_zak.ucCheckOK = true;
            this.ucEnd_zak.ucDataType = xmlControl.euDataType.dtText;
            this.ucEnd_zak.ucDateValue = new System.DateTime(1901, 1, 1, 0, 0, 0, 0);
            this.ucEnd_zak.ucDoubleValue = 0;
            this.ucEnd_zak.ucIntValue = 0;
            this.ucEnd_zak.ucLabelAlign = System.Drawing.ContentAlignment.TopLeft;
            this.ucEnd_zak.ucNullable = true;
            this.ucEnd_zak.ucOK = true;
            this.ucEnd_zak.ucPassMask = false;
            this.ucEnd_zak.ucReadOnly = false;
            this.ucEnd_zak.ucTextFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ucEnd_zak.ucTextLabel = "Заключение";
            this.ucEnd_zak.ucTextValue = "Подпись";
            this.ucEnd_zak.ucWidthLabel = 134;
            this.ucEnd_zak.TextChangedEvent += new xmlControl.gkoTextChangedEvent(this.ucE0_date_in_TextChangedEvent);
            // 
            // ucE4_date_out
            // 
            this.ucE4_date_out.Dock = System.Windows.Forms.DockStyle.Left;
            this.ucE4_date_out.Location = new System.Drawing.Point(264, 0);
            this.ucE4_date_out.Margin = new System.Windows.Forms.Padding(0);
            this.ucE4_date_out.MaximumSize = new System.Drawing.Size(2333, 24);
            this.ucE4_date_out.MinimumSize = new System.Drawing.Size(117, 24);
            this.ucE4_date_out.Name = "ucE4_date_out";
            this.ucE4_date_out.Padding = new System.Windows.Forms.Padding(0, 1, 0, 1);
            this.ucE4_date_out.ParentControl = null;
            this.ucE4_date_out.Size = new System.Drawing.Size(150, 24);
            this.ucE4_date_out.TabIndex = 1;
            this.ucE4_date_out.ucChanged = true;
            this.ucE4_date_out.ucCheckOK = true;
            this.ucE4_date_out.ucClearButton = false;
            this.ucE4_date_out.ucDataType = xmlControl.euDataType.dtDate;
            this.ucE4_date_out.ucDateValue = new System.DateTime(1901, 1, 1, 0, 0, 0, 0);
            this.ucE4_date_out.ucDoubleValue = 0;
            this.ucE4_date_out.ucIntValue = 0;
            this.ucE4_date_out.ucLabelAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.ucE4_date_out.ucMask = "";
            this.ucE4_date_out.ucNullable = true;
            this.ucE4_date_out.ucOK = false;
            this.ucE4_date_out.ucPassMask = false;
            this.ucE4_date_out.ucReadOnly = false;
            this.ucE4_date_out.ucTextFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ucE4_date_out.ucTextLabel = "Окончание";
            this.ucE4_date_out.ucTextValue = "По.дп.ись";
            this.ucE4_date_out.ucWidthLabel = 70;
            this.ucE4_date_out.TextChangedEvent += new xmlControl.gkoTextChangedEvent(this.ucE0_date_in_TextChangedEvent);
            // 
            // ucE4_date_in
            // 
            this.ucE4_date_in.Dock = System.Windows.Forms.DockStyle.Left;
            this.ucE4_date_in.Location = new System.Drawing.Point(134, 0);
            this.ucE4_date_in.Margin = new System.Windows.Forms.Padding(0);
            this.ucE4_date_in.MaximumSize = new System.Drawing.Size(2333, 24);
            this.ucE4_date_in.MinimumSize = new System.Drawing.Size(117, 24);
            this.ucE4_date_in.Name = "ucE4_date_in";
            this.ucE4_date_in.Padding = new System.Windows.Forms.Padding(0, 1, 0, 1);
            this.ucE4_date_in.ParentControl = null;
            this.ucE4_date_in.Size = new System.Drawing.Size(130, 24);
            this.ucE4_date_in.TabIndex = 0;
            this.ucE4_date_in.ucChanged = true;
            this.ucE4_date_in.ucCheckOK = true;
            this.ucE4_date_in.ucClearButton = false;
            this.ucE4_date_in.ucDataType = xmlControl.euDataType.dtDate;
            this.ucE4_date_in.ucDateValue = new System.DateTime(1901, 1, 1, 0, 0, 0, 0);
            this.ucE4_date_in.ucDoubleValue = 0;
            this.ucE4_date_in.ucIntValue = 0;
            this.ucE4_date_in.ucLabelAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.ucE4_date_in.ucMask = "";
            this.ucE4_date_in.ucNullable = true;
            this.ucE4_date_in.ucOK = false;
            this.ucE4_date_in.ucPassMask = false;
            this.ucE4_date_in.ucReadOnly = false;
            this.ucE4_date_in.ucTextFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ucE4_date_in.ucTextLabel = "Начало";
            this.ucE4_date_in.ucTextValue = "По.дп.ись";
            this.ucE4_date_in.ucWidthLabel = 50;
            this.ucE4_date_in.TextChangedEvent += new xmlControl.gkoTextChangedEvent(this.ucE0_date_in_TextChangedEvent);
            // 
            // ucE3_date_out
            // 
            this.ucE3_date_out.Dock = System.Windows.Forms.DockStyle.Left;
            this.ucE3_date_out.Location = new System.Drawing.Point(264, 0);
            this.ucE3_date_out.Margin = new System.Windows.Forms.Padding(0);
            this.ucE3_date_out.MaximumSize = new System.Drawing.Size(2333, 24);
            this.ucE3_date_out.MinimumSize = new System.Drawing.Size(117, 24);
            this.ucE3_date_out.Name = "ucE3_date_out";
            this.ucE3_date_out.Padding = new System.Windows.Forms.Padding(0, 1, 0, 1);
            this.ucE3_date_out.ParentControl = null;
            this.ucE3_date_out.Size = new System.Drawing.Size(150, 24);
            this.ucE3_date_out.TabIndex = 1;
            this.ucE3_date_out.ucChanged = true;
            this.ucE3_date_out.ucCheckOK = true;
            this.ucE3_date_out.ucClearButton = false;
            this.ucE3_date_out.ucDataType = xmlControl.euDataType.dtDate;
            this.ucE3_date_out.ucDateValue = new System.DateTime(1901, 1, 1, 0, 0, 0, 0);
            this.ucE3_date_out.ucDoubleValue = 0;
            this.ucE3_date_out.ucIntValue = 0;
            this.ucE3_date_out.ucLabelAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.ucE3_date_out.ucMask = "";
            this.ucE3_date_out.ucNullable = true;
            this.ucE3_date_out.ucOK = false;
            this.ucE3_date_out.ucPassMask = false;
            this.ucE3_date_out.ucReadOnly = false;
            this.ucE3_date_out.ucTextFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ucE3_date_out.ucTextLabel = "Окончание";
            this.ucE3_date_out.ucTextValue = "По.дп.ись";
            this.ucE3_date_out.ucWidthLabel = 70;
            this.ucE3_date_out.TextChangedEvent += new xmlControl.gkoTextChangedEvent(this.ucE0_date_in_TextChangedEvent);
            // 
            // ucE3_date_in
            // 
            this.ucE3_date_in.Dock = System.Windows.Forms.DockStyle.Left;
            this.ucE3_date_in.Location = new System.Drawing.Point(134, 0);
            this.ucE3_date_in.Margin = new System.Windows.Forms.Padding(0);
            this.ucE3_date_in.MaximumSize = new System.Drawing.Size(2333, 24);
            this.ucE3_date_in.MinimumSize = new System.Drawing.Size(117, 24);
            this.ucE3_date_in.Name = "ucE3_date_in";
            this.ucE3_date_in.Padding = new System.Windows.Forms.Padding(0, 1, 0, 1);
            this.ucE3_date_in.ParentControl = null;
            this.ucE3_date_in.Size = new System.Drawing.Size(130, 24);
            this.ucE3_date_in.TabIndex = 0;
            this.ucE3_date_in.ucChanged = true;
            this.ucE3_date_in.ucCheckOK = true;
            this.ucE3_date_in.ucClearButton = false;
            this.ucE3_date_in.ucDataType = xmlControl.euDataType.dtDate;
            this.ucE3_date_in.ucDateValue = new System.DateTime(1901, 1, 1, 0, 0, 0, 0);
            this.ucE3_date_in.ucDoubleValue = 0;
            this.ucE3_date_in.ucIntValue = 0;
            this.ucE3_date_in.ucLabelAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.ucE3_date_in.ucMask = "";
            this.ucE3_date_in.ucNullable = true;
            this.ucE3_date_in.ucOK = false;
            this.ucE3_date_in.ucPassMask = false;
            this.ucE3_date_in.ucReadOnly = false;
            this.ucE3_date_in.ucTextFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ucE3_date_in.ucTextLabel = "Начало";
            this.ucE3_date_in.ucTextValue = "По.дп.ись";
            this.ucE3_date_in.ucWidthLabel = 50;
            this.ucE3_date_in.TextChangedEvent += new xmlControl.gkoTextChangedEvent(this.ucE0_date_in_TextChangedEvent);
            // 
            // ucE2_date_out
            // 
            this.ucE2_date_out.Dock = System.Windows.Forms.DockStyle.Left;
            this.ucE2_date_out.Location = new System.Drawing.Point(264, 0);
            this.ucE2_date_out.Margin = new System.Windows.Forms.Padding(0);
            this.ucE2_date_out.MaximumSize = new System.Drawing.Size(2333, 24);
            this.ucE2_date_out.MinimumSize = new System.Drawing.Size(117, 24);
            this.ucE2_date_out.Name = "ucE2_date_out";
            this.ucE2_date_out.Padding = new System.Windows.Forms.Padding(0, 1, 0, 1);
            this.ucE2_date_out.ParentControl = null;
            this.ucE2_date_out.Size = new System.Drawing.Size(150, 24);
            this.ucE2_date_out.TabIndex = 1;
            this.ucE2_date_out.ucChanged = true;
            this.ucE2_date_out.ucCheckOK = true;
            this.ucE2_date_out.ucClearButton = false;
            this.ucE2_date_out.ucDataType = xmlControl.euDataType.dtDate;
            this.ucE2_date_out.ucDateValue = new System.DateTime(1901, 1, 1, 0, 0, 0, 0);
            this.ucE2_date_out.ucDoubleValue = 0;
            this.ucE2_date_out.ucIntValue = 0;
            this.ucE2_date_out.ucLabelAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.ucE2_date_out.ucMask = "";
            this.ucE2_date_out.ucNullable = true;
            this.ucE2_date_out.ucOK = false;
            this.ucE2_date_out.ucPassMask = false;
            this.ucE2_date_out.ucReadOnly = false;
            this.ucE2_date_out.ucTextFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ucE2_date_out.ucTextLabel = "Окончание";
            this.ucE2_date_out.ucTextValue = "По.дп.ись";
            this.ucE2_date_out.ucWidthLabel = 70;
            this.ucE2_date_out.TextChangedEvent += new xmlControl.gkoTextChangedEvent(this.ucE0_date_in_TextChangedEvent);
            // 
            // ucE2_date_in
            // 
            this.ucE2_date_in.Dock = System.Windows.Forms.DockStyle.Left;
            this.ucE2_date_in.Location = new System.Drawing.Point(134, 0);
            this.ucE2_date_in.Margin = new System.Windows.Forms.Padding(0);
            this.ucE2_date_in.MaximumSize = new System.Drawing.Size(2333, 24);
            this.ucE2_date_in.MinimumSize = new System.Drawing.Size(117, 24);
            this.ucE2_date_in.Name = "ucE2_date_in";
            this.ucE2_date_in.Padding = new System.Windows.Forms.Padding(0, 1, 0, 1);
            this.ucE2_date_in.ParentControl = null;
            this.ucE2_date_in.Size = new System.Drawing.Size(130, 24);
            this.ucE2_date_in.TabIndex = 0;
            this.ucE2_date_in.ucChanged = true;
            this.ucE2_date_in.ucCheckOK = true;
            this.ucE2_date_in.ucClearButton = false;
            this.ucE2_date_in.ucDataType = xmlControl.euDataType.dtDate;
            this.ucE2_date_in.ucDateValue = new System.DateTime(1901, 1, 1, 0, 0, 0, 0);
            this.ucE2_date_in.ucDoubleValue = 0;
            this.ucE2_date_in.ucIntValue = 0;
            this.ucE2_date_in.ucLabelAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.ucE2_date_in.ucMask = "";
            this.ucE2_date_in.ucNullable = true;
            this.ucE2_date_in.ucOK = false;
            this.ucE2_date_in.ucPassMask = false;
            this.ucE2_date_in.ucReadOnly = false;
            this.ucE2_date_in.ucTextFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ucE2_date_in.ucTextLabel = "Начало";
            this.ucE2_date_in.ucTextValue = "По.дп.ись";
            this.ucE2_date_in.ucWidthLabel = 50;
            this.ucE2_date_in.TextChangedEvent += new xmlControl.gkoTextChangedEvent(this.ucE0_date_in_TextChangedEvent);
            // 
            // ucE1_date_out
            // 
            this.ucE1_date_out.Dock = System.Windows.Forms.DockStyle.Left;
            this.ucE1_date_out.Location = new System.Drawing.Point(264, 0);
            this.ucE1_date_out.Margin = new System.Windows.Forms.Padding(0);
            this.ucE1_date_out.MaximumSize = new System.Drawing.Size(2333, 24);
            this.ucE1_date_out.MinimumSize = new System.Drawing.Size(117, 24);
            this.ucE1_date_out.Name = "ucE1_date_out";
            this.ucE1_date_out.Padding = new System.Windows.Forms.Padding(0, 1, 0, 1);
            this.ucE1_date_out.ParentControl = null;
            this.ucE1_date_out.Size = new System.Drawing.Size(150, 24);
            this.ucE1_date_out.TabIndex = 1;
            this.ucE1_date_out.ucChanged = true;
            this.ucE1_date_out.ucCheckOK = true;
            this.ucE1_date_out.ucClearButton = false;
            this.ucE1_date_out.ucDataType = xmlControl.euDataType.dtDate;
            this.ucE1_date_out.ucDateValue = new System.DateTime(1901, 1, 1, 0, 0, 0, 0);
            this.ucE1_date_out.ucDoubleValue = 0;
            this.ucE1_date_out.ucIntValue = 0;
            this.ucE1_date_out.ucLabelAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.ucE1_date_out.ucMask = "";
            this.ucE1_date_out.ucNullable = true;
            this.ucE1_date_out.ucOK = false;
            this.ucE1_date_out.ucPassMask = false;
            this.ucE1_date_out.ucReadOnly = false;
            this.ucE1_date_out.ucTextFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ucE1_date_out.ucTextLabel = "Окончание";
            this.ucE1_date_out.ucTextValue = "По.дп.ись";
            this.ucE1_date_out.ucWidthLabel = 70;
            this.ucE1_date_out.TextChangedEvent += new xmlControl.gkoTextChangedEvent(this.ucE0_date_in_TextChangedEvent);
            // 
            // ucE1_date_in
            // 
            this.ucE1_date_in.Dock = System.Windows.Forms.DockStyle.Left;
            this.ucE1_date_in.Location = new System.Drawing.Point(134, 0);
            this.ucE1_date_in.Margin = new System.Windows.Forms.Padding(0);
            this.ucE1_date_in.MaximumSize = new System.Drawing.Size(2333, 24);
            this.ucE1_date_in.MinimumSize = new System.Drawing.Size(117, 24);
            this.ucE1_date_in.Name = "ucE1_date_in";
            this.ucE1_date_in.Padding = new System.Windows.Forms.Padding(0, 1, 0, 1);
            this.ucE1_date_in.ParentControl = null;
            this.ucE1_date_in.Size = new System.Drawing.Size(130, 24);
            this.ucE1_date_in.TabIndex = 0;
            this.ucE1_date_in.ucChanged = true;
            this.ucE1_date_in.ucCheckOK = true;
            this.ucE1_date_in.ucClearButton = false;
            this.ucE1_date_in.ucDataType = xmlControl.euDataType.dtDate;
            this.ucE1_date_in.ucDateValue = new System.DateTime(1901, 1, 1, 0, 0, 0, 0);
            this.ucE1_date_in.ucDoubleValue = 0;
            this.ucE1_date_in.ucIntValue = 0;
            this.ucE1_date_in.ucLabelAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.ucE1_date_in.ucMask = "";
            this.ucE1_date_in.ucNullable = true;
            this.ucE1_date_in.ucOK = false;
            this.ucE1_date_in.ucPassMask = false;
            this.ucE1_date_in.ucReadOnly = false;
            this.ucE1_date_in.ucTextFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ucE1_date_in.ucTextLabel = "Начало";
            this.ucE1_date_in.ucTextValue = "По.дп.ись";
            this.ucE1_date_in.ucWidthLabel = 50;
            this.ucE1_date_in.TextChangedEvent += new xmlControl.gkoTextChangedEvent(this.ucE0_date_in_TextChangedEvent);
            // 
            // ucE0_date_out
            // 
            this.ucE0_date_out.Dock = System.Windows.Forms.DockStyle.Left;
            this.ucE0_date_out.Location = new System.Drawing.Point(264, 0);
            this.ucE0_date_out.Margin = new System.Windows.Forms.Padding(0);
            this.ucE0_date_out.MaximumSize = new System.Drawing.Size(2333, 24);
            this.ucE0_date_out.MinimumSize = new System.Drawing.Size(117, 24);
            this.ucE0_date_out.Name = "ucE0_date_out";
            this.ucE0_date_out.Padding = new System.Windows.Forms.Padding(0, 1, 0, 1);
            this.ucE0_date_out.ParentControl = null;
            this.ucE0_date_out.Size = new System.Drawing.Size(150, 24);
            this.ucE0_date_out.TabIndex = 1;
            this.ucE0_date_out.ucChanged = true;
            this.ucE0_date_out.ucCheckOK = true;
            this.ucE0_date_out.ucClearButton = false;
            this.ucE0_date_out.ucDataType = xmlControl.euDataType.dtDate;
            this.ucE0_date_out.ucDateValue = new System.DateTime(1901, 1, 1, 0, 0, 0, 0);
            this.ucE0_date_out.ucDoubleValue = 0;
            this.ucE0_date_out.ucIntValue = 0;
            this.ucE0_date_out.ucLabelAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.ucE0_date_out.ucMask = "";
            this.ucE0_date_out.ucNullable = true;
            this.ucE0_date_out.ucOK = false;
            this.ucE0_date_out.ucPassMask = false;
            this.ucE0_date_out.ucReadOnly = false;
            this.ucE0_date_out.ucTextFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ucE0_date_out.ucTextLabel = "Окончание";
            this.ucE0_date_out.ucTextValue = "По.дп.ись";
            this.ucE0_date_out.ucWidthLabel = 70;
            this.ucE0_date_out.TextChangedEvent += new xmlControl.gkoTextChangedEvent(this.ucE0_date_in_TextChangedEvent);
            // 
            // ucE0_date_in
            // 
            this.ucE0_date_in.Dock = System.Windows.Forms.DockStyle.Left;
            this.ucE0_date_in.Location = new System.Drawing.Point(134, 0);
            this.ucE0_date_in.Margin = new System.Windows.Forms.Padding(0);
            this.ucE0_date_in.MaximumSize = new System.Drawing.Size(2333, 24);
            this.ucE0_date_in.MinimumSize = new System.Drawing.Size(117, 24);
            this.ucE0_date_in.Name = "ucE0_date_in";
            this.ucE0_date_in.Padding = new System.Windows.Forms.Padding(0, 1, 0, 1);
            this.ucE0_date_in.ParentControl = null;
            this.ucE0_date_in.Size = new System.Drawing.Size(130, 24);
            this.ucE0_date_in.TabIndex = 0;
            this.ucE0_date_in.ucChanged = true;
            this.ucE0_date_in.ucCheckOK = true;
            this.ucE0_date_in.ucClearButton = false;
            this.ucE0_date_in.ucDataType = xmlControl.euDataType.dtDate;
            this.ucE0_date_in.ucDateValue = new System.DateTime(1901, 1, 1, 0, 0, 0, 0);
            this.ucE0_date_in.ucDoubleValue = 0;
            this.ucE0_date_in.ucIntValue = 0;
            this.ucE0_date_in.ucLabelAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.ucE0_date_in.ucMask = "";
            this.ucE0_date_in.ucNullable = true;
            this.ucE0_date_in.ucOK = false;
            this.ucE0_date_in.ucPassMask = false;
            this.ucE0_date_in.ucReadOnly = false;
            this.ucE0_date_in.ucTextFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ucE0_date_in.ucTextLabel = "Начало";
            this.ucE0_date_in.ucTextValue = "По.дп.ись";
            this.ucE0_date_in.ucWidthLabel = 50;
            this.ucE0_date_in.TextChangedEvent += new xmlControl.gkoTextChangedEvent(this.ucE0_date_in_TextChangedEvent);
            // 
            // stEtap
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.panel9);
            this.Name = "stEtap";
            this.Size = new System.Drawing.Size(948, 345);
            this.panel1.ResumeLayout(false);
            this.panel5.ResumeLayout(false);
            this.panel5.PerformLayout();
            this.gbBox.ResumeLayout(false);
            this.panel8.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.panel7.ResumeLayout(false);
            this.panel7.PerformLayout();
            this.panel4.ResumeLayout(false);
            this.panel4.PerformLayout();
            this.panel6.ResumeLayout(false);
            this.panel6.PerformLayout();
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            this.tsPlan.ResumeLayout(false);
            this.tsPlan.PerformLayout();
            this.panel9.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panel5;
        private System.Windows.Forms.GroupBox gbBox;
        private System.Windows.Forms.Panel panel8;
        private alvaVel.ucTextMemo ucEnd_otchet;
        private alvaVel.ucTextMemo ucEnd_zak;
        private System.Windows.Forms.CheckBox cbEnd_otmetka;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.CheckBox cbE4_otchet;
        private System.Windows.Forms.CheckBox cbE4_otmetka;
        private alvaVel.ucText ucE4_date_out;
        private alvaVel.ucText ucE4_date_in;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Panel panel7;
        private System.Windows.Forms.CheckBox cbE3_otchet;
        private System.Windows.Forms.CheckBox cbE3_otmetka;
        private alvaVel.ucText ucE3_date_out;
        private alvaVel.ucText ucE3_date_in;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.CheckBox cbE2_otchet;
        private System.Windows.Forms.CheckBox cbE2_otmetka;
        private alvaVel.ucText ucE2_date_out;
        private alvaVel.ucText ucE2_date_in;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Panel panel6;
        private System.Windows.Forms.CheckBox cbE1_otchet;
        private System.Windows.Forms.CheckBox cbE1_otmetka;
        private alvaVel.ucText ucE1_date_out;
        private alvaVel.ucText ucE1_date_in;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.CheckBox cbE0_otchet;
        private System.Windows.Forms.CheckBox cbE0_otmetka;
        private alvaVel.ucText ucE0_date_out;
        private alvaVel.ucText ucE0_date_in;
        private System.Windows.Forms.Label label2;
        public System.Windows.Forms.ToolStrip tsPlan;
        private System.Windows.Forms.ToolStripButton tsmiEditInfo;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator17;
        private System.Windows.Forms.Panel panel9;
        private System.Windows.Forms.Button button2;
        private System.Windows.Forms.Button button1;
    }
}
