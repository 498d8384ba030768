namespace velriTo
{
    partial class _frmEditPoints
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

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(_frmEditPoints));
            this.lbNum = new System.Windows.Forms.Label();
            this.tbNum = new System.Windows.Forms.TextBox();
            this.lbError = new System.Windows.Forms.Label();
            this.tbError = new System.Windows.Forms.TextBox();
            this.lbX = new System.Windows.Forms.Label();
            this.lbY = new System.Windows.Forms.Label();
            this.tbX = new System.Windows.Forms.TextBox();
            this.tbY = new System.Windows.Forms.TextBox();
            this.lbKind = new System.Windows.Forms.Label();
            this.lbMethod = new System.Windows.Forms.Label();
            this.cbIsDel = new System.Windows.Forms.CheckBox();
            this.btnOk = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnAdd = new System.Windows.Forms.Button();
            this.lbNew = new System.Windows.Forms.Label();
            this.tbFormula1 = new System.Windows.Forms.TextBox();
            this.lbFormula = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.tsPlan = new System.Windows.Forms.ToolStrip();
            this.btnClearFormula = new System.Windows.Forms.ToolStripButton();
            this.btnAddFormula = new System.Windows.Forms.ToolStripButton();
            this.panel3 = new System.Windows.Forms.Panel();
            this.panel4 = new System.Windows.Forms.Panel();
            this.panel5 = new System.Windows.Forms.Panel();
            this.panel10 = new System.Windows.Forms.Panel();
            this.tbKind = new System.Windows.Forms.TextBox();
            this.toolStrip2 = new System.Windows.Forms.ToolStrip();
            this.btnClearZacrep = new System.Windows.Forms.ToolStripButton();
            this.btnSelectZacrep = new System.Windows.Forms.ToolStripButton();
            this.panel6 = new System.Windows.Forms.Panel();
            this.panel9 = new System.Windows.Forms.Panel();
            this.tbMetod = new System.Windows.Forms.TextBox();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.btnClearMetod = new System.Windows.Forms.ToolStripButton();
            this.btnSelectMetod = new System.Windows.Forms.ToolStripButton();
            this.panel8 = new System.Windows.Forms.Panel();
            this.cbUtPointIsx = new alvaVel.ucTextSpr();
            this.panel7 = new System.Windows.Forms.Panel();
            this.pgSmegZU = new aldeLia.ZUDPropGrid();
            this.panel11 = new System.Windows.Forms.Panel();
            this.tbH1 = new System.Windows.Forms.TextBox();
            this.lbH1 = new System.Windows.Forms.Label();
            this.tbH2 = new System.Windows.Forms.TextBox();
            this.lbH2 = new System.Windows.Forms.Label();
            this.ucRadius = new alvaVel.ucText();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.tsPlan.SuspendLayout();
            this.panel3.SuspendLayout();
            this.panel4.SuspendLayout();
            this.panel5.SuspendLayout();
            this.panel10.SuspendLayout();
            this.toolStrip2.SuspendLayout();
            this.panel6.SuspendLayout();
            this.panel9.SuspendLayout();
            this.toolStrip1.SuspendLayout();
            this.panel8.SuspendLayout();
            this.panel7.SuspendLayout();
            this.panel11.SuspendLayout();
            this.SuspendLayout();
            // 
            // lbNum
            // 
            this.lbNum.AutoSize = true;
            this.lbNum.Location = new System.Drawing.Point(20, 4);
            this.lbNum.Name = "lbNum";
            this.lbNum.Size = new System.Drawing.Size(72, 13);
            this.lbNum.TabIndex = 0;
            this.lbNum.Text = "Номер точки";
            // 
            // tbNum
            // 
            this.tbNum.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tbNum.Location = new System.Drawing.Point(157, 2);
            this.tbNum.MaxLength = 100;
            this.tbNum.Name = "tbNum";
            this.tbNum.Size = new System.Drawing.Size(129, 20);
            this.tbNum.TabIndex = 2;
            this.tbNum.ModifiedChanged += new System.EventHandler(this.tbNum_ModifiedChanged);
            this.tbNum.TextChanged += new System.EventHandler(this.tbNum_TextChanged);
            this.tbNum.Enter += new System.EventHandler(this.tbNum_Enter);
            // 
            // lbError
            // 
            this.lbError.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lbError.AutoSize = true;
            this.lbError.Location = new System.Drawing.Point(345, 4);
            this.lbError.Name = "lbError";
            this.lbError.Size = new System.Drawing.Size(75, 13);
            this.lbError.TabIndex = 0;
            this.lbError.Text = "Погрешность";
            // 
            // tbError
            // 
            this.tbError.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.tbError.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tbError.Location = new System.Drawing.Point(445, 2);
            this.tbError.MaxLength = 100;
            this.tbError.Name = "tbError";
            this.tbError.Size = new System.Drawing.Size(117, 20);
            this.tbError.TabIndex = 3;
            this.tbError.ModifiedChanged += new System.EventHandler(this.tbError_ModifiedChanged);
            this.tbError.TextChanged += new System.EventHandler(this.tbError_TextChanged);
            // 
            // lbX
            // 
            this.lbX.AutoSize = true;
            this.lbX.Location = new System.Drawing.Point(20, 5);
            this.lbX.Name = "lbX";
            this.lbX.Size = new System.Drawing.Size(77, 13);
            this.lbX.TabIndex = 0;
            this.lbX.Text = "Координата X";
            // 
            // lbY
            // 
            this.lbY.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lbY.AutoSize = true;
            this.lbY.Location = new System.Drawing.Point(345, 5);
            this.lbY.Name = "lbY";
            this.lbY.Size = new System.Drawing.Size(77, 13);
            this.lbY.TabIndex = 0;
            this.lbY.Text = "Координата Y";
            // 
            // tbX
            // 
            this.tbX.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tbX.Location = new System.Drawing.Point(157, 2);
            this.tbX.MaxLength = 100;
            this.tbX.Name = "tbX";
            this.tbX.Size = new System.Drawing.Size(129, 20);
            this.tbX.TabIndex = 4;
            this.tbX.ModifiedChanged += new System.EventHandler(this.tbNotNull_ModifiedChanged);
            this.tbX.Enter += new System.EventHandler(this.tbX_Enter);
            // 
            // tbY
            // 
            this.tbY.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.tbY.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tbY.Location = new System.Drawing.Point(445, 2);
            this.tbY.MaxLength = 100;
            this.tbY.Name = "tbY";
            this.tbY.Size = new System.Drawing.Size(117, 20);
            this.tbY.TabIndex = 5;
            this.tbY.ModifiedChanged += new System.EventHandler(this.tbNotNull_ModifiedChanged);
            this.tbY.Enter += new System.EventHandler(this.tbY_Enter);
            // 
            // lbKind
            // 
            this.lbKind.Dock = System.Windows.Forms.DockStyle.Left;
            this.lbKind.Location = new System.Drawing.Point(0, 0);
            this.lbKind.Name = "lbKind";
            this.lbKind.Size = new System.Drawing.Size(156, 24);
            this.lbKind.TabIndex = 0;
            this.lbKind.Text = "Описание закрепления";
            this.lbKind.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbMethod
            // 
            this.lbMethod.Dock = System.Windows.Forms.DockStyle.Left;
            this.lbMethod.Location = new System.Drawing.Point(0, 0);
            this.lbMethod.Name = "lbMethod";
            this.lbMethod.Size = new System.Drawing.Size(156, 24);
            this.lbMethod.TabIndex = 0;
            this.lbMethod.Text = "Метод определения";
            this.lbMethod.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cbIsDel
            // 
            this.cbIsDel.AutoSize = true;
            this.cbIsDel.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.cbIsDel.Location = new System.Drawing.Point(0, 338);
            this.cbIsDel.Name = "cbIsDel";
            this.cbIsDel.Size = new System.Drawing.Size(570, 17);
            this.cbIsDel.TabIndex = 27;
            this.cbIsDel.Text = "Прекращает существование";
            this.cbIsDel.UseVisualStyleBackColor = true;
            this.cbIsDel.Click += new System.EventHandler(this.tbMulti_Modified);
            // 
            // btnOk
            // 
            this.btnOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOk.Location = new System.Drawing.Point(363, 8);
            this.btnOk.Margin = new System.Windows.Forms.Padding(0, 3, 3, 3);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(100, 23);
            this.btnOk.TabIndex = 29;
            this.btnOk.Text = "Сохранить";
            this.btnOk.UseVisualStyleBackColor = true;
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(466, 8);
            this.btnCancel.Margin = new System.Windows.Forms.Padding(0, 3, 0, 3);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(100, 23);
            this.btnCancel.TabIndex = 30;
            this.btnCancel.Text = "Отменить";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // btnAdd
            // 
            this.btnAdd.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnAdd.Location = new System.Drawing.Point(260, 8);
            this.btnAdd.Margin = new System.Windows.Forms.Padding(0, 3, 3, 3);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new System.Drawing.Size(100, 23);
            this.btnAdd.TabIndex = 28;
            this.btnAdd.Text = "Добавить";
            this.btnAdd.UseVisualStyleBackColor = true;
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            // 
            // lbNew
            // 
            this.lbNew.AutoSize = true;
            this.lbNew.BackColor = System.Drawing.SystemColors.Window;
            this.lbNew.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lbNew.Location = new System.Drawing.Point(140, 4);
            this.lbNew.Name = "lbNew";
            this.lbNew.Size = new System.Drawing.Size(2, 15);
            this.lbNew.TabIndex = 12;
            // 
            // tbFormula1
            // 
            this.tbFormula1.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.tbFormula1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tbFormula1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tbFormula1.Location = new System.Drawing.Point(2, 2);
            this.tbFormula1.Name = "tbFormula1";
            this.tbFormula1.Size = new System.Drawing.Size(361, 20);
            this.tbFormula1.TabIndex = 9;
            this.tbFormula1.ModifiedChanged += new System.EventHandler(this.tbMulti_Modified);
            this.tbFormula1.TextChanged += new System.EventHandler(this.tbMulti_Modified);
            // 
            // lbFormula
            // 
            this.lbFormula.Dock = System.Windows.Forms.DockStyle.Left;
            this.lbFormula.Location = new System.Drawing.Point(0, 0);
            this.lbFormula.Name = "lbFormula";
            this.lbFormula.Size = new System.Drawing.Size(156, 24);
            this.lbFormula.TabIndex = 0;
            this.lbFormula.Text = "Формула";
            this.lbFormula.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.panel2);
            this.panel1.Controls.Add(this.tsPlan);
            this.panel1.Controls.Add(this.lbFormula);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 120);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(570, 24);
            this.panel1.TabIndex = 31;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.tbFormula1);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Location = new System.Drawing.Point(156, 0);
            this.panel2.Name = "panel2";
            this.panel2.Padding = new System.Windows.Forms.Padding(2);
            this.panel2.Size = new System.Drawing.Size(365, 24);
            this.panel2.TabIndex = 11;
            // 
            // tsPlan
            // 
            this.tsPlan.Dock = System.Windows.Forms.DockStyle.Right;
            this.tsPlan.GripMargin = new System.Windows.Forms.Padding(0);
            this.tsPlan.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.tsPlan.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btnClearFormula,
            this.btnAddFormula});
            this.tsPlan.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.HorizontalStackWithOverflow;
            this.tsPlan.Location = new System.Drawing.Point(521, 0);
            this.tsPlan.Name = "tsPlan";
            this.tsPlan.Size = new System.Drawing.Size(49, 24);
            this.tsPlan.TabIndex = 10;
            this.tsPlan.Text = "toolStrip1";
            // 
            // btnClearFormula
            // 
            this.btnClearFormula.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnClearFormula.Image = global::velriTo.Properties.Resources.Delete;
            this.btnClearFormula.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnClearFormula.Name = "btnClearFormula";
            this.btnClearFormula.Size = new System.Drawing.Size(23, 21);
            this.btnClearFormula.Text = "Очистить значение";
            this.btnClearFormula.Click += new System.EventHandler(this.btnDelFormula_Click);
            // 
            // btnAddFormula
            // 
            this.btnAddFormula.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnAddFormula.Image = global::velriTo.Properties.Resources.RefSel;
            this.btnAddFormula.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnAddFormula.Name = "btnAddFormula";
            this.btnAddFormula.Size = new System.Drawing.Size(23, 21);
            this.btnAddFormula.Text = "Вставить";
            this.btnAddFormula.Click += new System.EventHandler(this.btAddFormula_Click);
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.lbNum);
            this.panel3.Controls.Add(this.tbNum);
            this.panel3.Controls.Add(this.lbNew);
            this.panel3.Controls.Add(this.tbError);
            this.panel3.Controls.Add(this.lbError);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel3.Location = new System.Drawing.Point(0, 0);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(570, 24);
            this.panel3.TabIndex = 32;
            // 
            // panel4
            // 
            this.panel4.Controls.Add(this.tbX);
            this.panel4.Controls.Add(this.lbX);
            this.panel4.Controls.Add(this.tbY);
            this.panel4.Controls.Add(this.lbY);
            this.panel4.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel4.Location = new System.Drawing.Point(0, 24);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(570, 24);
            this.panel4.TabIndex = 33;
            // 
            // panel5
            // 
            this.panel5.Controls.Add(this.panel10);
            this.panel5.Controls.Add(this.toolStrip2);
            this.panel5.Controls.Add(this.lbKind);
            this.panel5.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel5.Location = new System.Drawing.Point(0, 72);
            this.panel5.Name = "panel5";
            this.panel5.Size = new System.Drawing.Size(570, 24);
            this.panel5.TabIndex = 34;
            // 
            // panel10
            // 
            this.panel10.Controls.Add(this.tbKind);
            this.panel10.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel10.Location = new System.Drawing.Point(156, 0);
            this.panel10.Name = "panel10";
            this.panel10.Padding = new System.Windows.Forms.Padding(2);
            this.panel10.Size = new System.Drawing.Size(365, 24);
            this.panel10.TabIndex = 13;
            // 
            // tbKind
            // 
            this.tbKind.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.tbKind.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tbKind.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tbKind.Enabled = false;
            this.tbKind.Location = new System.Drawing.Point(2, 2);
            this.tbKind.Name = "tbKind";
            this.tbKind.ReadOnly = true;
            this.tbKind.Size = new System.Drawing.Size(361, 20);
            this.tbKind.TabIndex = 9;
            // 
            // toolStrip2
            // 
            this.toolStrip2.Dock = System.Windows.Forms.DockStyle.Right;
            this.toolStrip2.GripMargin = new System.Windows.Forms.Padding(0);
            this.toolStrip2.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStrip2.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btnClearZacrep,
            this.btnSelectZacrep});
            this.toolStrip2.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.HorizontalStackWithOverflow;
            this.toolStrip2.Location = new System.Drawing.Point(521, 0);
            this.toolStrip2.Name = "toolStrip2";
            this.toolStrip2.Size = new System.Drawing.Size(49, 24);
            this.toolStrip2.TabIndex = 12;
            this.toolStrip2.Text = "toolStrip2";
            // 
            // btnClearZacrep
            // 
            this.btnClearZacrep.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnClearZacrep.Image = global::velriTo.Properties.Resources.Delete;
            this.btnClearZacrep.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnClearZacrep.Name = "btnClearZacrep";
            this.btnClearZacrep.Size = new System.Drawing.Size(23, 21);
            this.btnClearZacrep.Text = "Очистить значение";
            this.btnClearZacrep.Click += new System.EventHandler(this.btnClearZacrep_Click);
            // 
            // btnSelectZacrep
            // 
            this.btnSelectZacrep.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnSelectZacrep.Image = global::velriTo.Properties.Resources.RefSel;
            this.btnSelectZacrep.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnSelectZacrep.Name = "btnSelectZacrep";
            this.btnSelectZacrep.Size = new System.Drawing.Size(23, 21);
            this.btnSelectZacrep.Text = "Вставить";
            this.btnSelectZacrep.Click += new System.EventHandler(this.btnSelectZacrep_Click);
            // 
            // panel6
            // 
            this.panel6.Controls.Add(this.panel9);
            this.panel6.Controls.Add(this.toolStrip1);
            this.panel6.Controls.Add(this.lbMethod);
            this.panel6.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel6.Location = new System.Drawing.Point(0, 96);
            this.panel6.Name = "panel6";
            this.panel6.Size = new System.Drawing.Size(570, 24);
            this.panel6.TabIndex = 35;
            // 
            // panel9
            // 
            this.panel9.Controls.Add(this.tbMetod);
            this.panel9.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel9.Location = new System.Drawing.Point(156, 0);
            this.panel9.Name = "panel9";
            this.panel9.Padding = new System.Windows.Forms.Padding(2);
            this.panel9.Size = new System.Drawing.Size(365, 24);
            this.panel9.TabIndex = 12;
            // 
            // tbMetod
            // 
            this.tbMetod.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.tbMetod.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tbMetod.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tbMetod.Enabled = false;
            this.tbMetod.Location = new System.Drawing.Point(2, 2);
            this.tbMetod.Name = "tbMetod";
            this.tbMetod.ReadOnly = true;
            this.tbMetod.Size = new System.Drawing.Size(361, 20);
            this.tbMetod.TabIndex = 9;
            // 
            // toolStrip1
            // 
            this.toolStrip1.Dock = System.Windows.Forms.DockStyle.Right;
            this.toolStrip1.GripMargin = new System.Windows.Forms.Padding(0);
            this.toolStrip1.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btnClearMetod,
            this.btnSelectMetod});
            this.toolStrip1.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.HorizontalStackWithOverflow;
            this.toolStrip1.Location = new System.Drawing.Point(521, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(49, 24);
            this.toolStrip1.TabIndex = 11;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // btnClearMetod
            // 
            this.btnClearMetod.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnClearMetod.Image = global::velriTo.Properties.Resources.Delete;
            this.btnClearMetod.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnClearMetod.Name = "btnClearMetod";
            this.btnClearMetod.Size = new System.Drawing.Size(23, 21);
            this.btnClearMetod.Text = "Очистить значение";
            this.btnClearMetod.Click += new System.EventHandler(this.btnClearMetod_Click);
            // 
            // btnSelectMetod
            // 
            this.btnSelectMetod.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnSelectMetod.Image = global::velriTo.Properties.Resources.RefSel;
            this.btnSelectMetod.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnSelectMetod.Name = "btnSelectMetod";
            this.btnSelectMetod.Size = new System.Drawing.Size(23, 21);
            this.btnSelectMetod.Text = "Вставить";
            this.btnSelectMetod.Click += new System.EventHandler(this.btnSelectMetod_Click);
            // 
            // panel8
            // 
            this.panel8.Controls.Add(this.cbUtPointIsx);
            this.panel8.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel8.Location = new System.Drawing.Point(0, 168);
            this.panel8.Name = "panel8";
            this.panel8.Size = new System.Drawing.Size(570, 24);
            this.panel8.TabIndex = 37;
            // 
            // cbUtPointIsx
            // 
            this.cbUtPointIsx.ucChanged = false;
            this.cbUtPointIsx.ucClearVisible = true;
            this.cbUtPointIsx.ucEnableEdit = false;
            this.cbUtPointIsx.ucNullable = true;
            this.cbUtPointIsx.ucOK = false;
            this.cbUtPointIsx.ucReadOnly = false;
            this.cbUtPointIsx.ucSelectVisible = true;
            this.cbUtPointIsx.ucTextEmpty = true;
            this.cbUtPointIsx.ucTextLabel = "Номер уточненной точки";
            this.cbUtPointIsx.ucTextOnly = false;
            this.cbUtPointIsx.ucTextValue = "";
            this.cbUtPointIsx.ucValue = ((long)(-1));
            this.cbUtPointIsx.ucWidthLabel = 156;
            this.cbUtPointIsx.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cbUtPointIsx.Location = new System.Drawing.Point(0, 0);
            this.cbUtPointIsx.MaximumSize = new System.Drawing.Size(2000, 24);
            this.cbUtPointIsx.MinimumSize = new System.Drawing.Size(150, 24);
            this.cbUtPointIsx.Name = "cbUtPointIsx";
            this.cbUtPointIsx.Size = new System.Drawing.Size(570, 24);
            this.cbUtPointIsx.TabIndex = 13;
            this.cbUtPointIsx.TextSprChangedEvent += new xmlControl.gkoTextSprChangedEvent(this.cbUtPointIsx_TextSprChangedEvent);
            this.cbUtPointIsx.TextSprClearEvent += new xmlControl.gkoTextSprClearEvent(this.cbUtPointIsx_TextSprClearEvent);
            // 
            // panel7
            // 
            this.panel7.Controls.Add(this.btnCancel);
            this.panel7.Controls.Add(this.btnOk);
            this.panel7.Controls.Add(this.btnAdd);
            this.panel7.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel7.Location = new System.Drawing.Point(0, 355);
            this.panel7.Name = "panel7";
            this.panel7.Size = new System.Drawing.Size(570, 40);
            this.panel7.TabIndex = 38;
            // 
            // pgSmegZU
            // 
            this.pgSmegZU.AutoHeight = false;
            this.pgSmegZU.AutoSizeRow = true;
            this.pgSmegZU.DataRowsCount = 0;
            this.pgSmegZU.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pgSmegZU.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.pgSmegZU.Location = new System.Drawing.Point(0, 192);
            this.pgSmegZU.MinimumSize = new System.Drawing.Size(0, 85);
            this.pgSmegZU.MultiSelect = true;
            this.pgSmegZU.Name = "pgSmegZU";
            this.pgSmegZU.Size = new System.Drawing.Size(570, 146);
            this.pgSmegZU.TabIndex = 26;
            this.pgSmegZU.TitleColor = System.Drawing.SystemColors.ControlText;
            this.pgSmegZU.TitleFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.pgSmegZU.TitleHeight = 18;
            this.pgSmegZU.TitleText = "Данные о смежных участках";
            this.pgSmegZU.PropEvent += new kiCommonType.ZUDPropControlEventHandler(this.pgFileSredIzm_PropEvent);
            // 
            // panel11
            // 
            this.panel11.Controls.Add(this.tbH1);
            this.panel11.Controls.Add(this.lbH1);
            this.panel11.Controls.Add(this.tbH2);
            this.panel11.Controls.Add(this.lbH2);
            this.panel11.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel11.Location = new System.Drawing.Point(0, 48);
            this.panel11.Name = "panel11";
            this.panel11.Size = new System.Drawing.Size(570, 24);
            this.panel11.TabIndex = 40;
            // 
            // tbH1
            // 
            this.tbH1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tbH1.Location = new System.Drawing.Point(157, 2);
            this.tbH1.MaxLength = 100;
            this.tbH1.Name = "tbH1";
            this.tbH1.Size = new System.Drawing.Size(129, 20);
            this.tbH1.TabIndex = 4;
            this.tbH1.ModifiedChanged += new System.EventHandler(this.tbH1_ModifiedChanged);
            // 
            // lbH1
            // 
            this.lbH1.AutoSize = true;
            this.lbH1.Location = new System.Drawing.Point(20, 5);
            this.lbH1.Name = "lbH1";
            this.lbH1.Size = new System.Drawing.Size(21, 13);
            this.lbH1.TabIndex = 0;
            this.lbH1.Text = "H1";
            // 
            // tbH2
            // 
            this.tbH2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.tbH2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tbH2.Location = new System.Drawing.Point(445, 2);
            this.tbH2.MaxLength = 100;
            this.tbH2.Name = "tbH2";
            this.tbH2.Size = new System.Drawing.Size(117, 20);
            this.tbH2.TabIndex = 5;
            this.tbH2.ModifiedChanged += new System.EventHandler(this.tbH2_ModifiedChanged);
            // 
            // lbH2
            // 
            this.lbH2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lbH2.AutoSize = true;
            this.lbH2.Location = new System.Drawing.Point(345, 4);
            this.lbH2.Name = "lbH2";
            this.lbH2.Size = new System.Drawing.Size(21, 13);
            this.lbH2.TabIndex = 0;
            this.lbH2.Text = "H2";
            // 
            // ucRadius
            // 
            this.ucRadius.ucChanged = false;
            this.ucRadius.ucCheckOK = true;
            this.ucRadius.ucClearButton = false;
            this.ucRadius.ucDataType = xmlControl.euDataType.dtDouble;
            this.ucRadius.ucDateValue = new System.DateTime(1901, 1, 1, 0, 0, 0, 0);
            this.ucRadius.ucDoubleValue = double.MinValue;
            this.ucRadius.ucImageView = false;
            this.ucRadius.ucIntValue = int.MinValue;
            this.ucRadius.ucLabelAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.ucRadius.ucLabelFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ucRadius.ucMask = "";
            this.ucRadius.ucNullable = false;
            this.ucRadius.ucOK = false;
            this.ucRadius.ucPassMask = false;
            this.ucRadius.ucProcentValue = int.MinValue;
            this.ucRadius.ucReadOnly = false;
            this.ucRadius.ucTextFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ucRadius.ucTextLabel = "Радиус";
            this.ucRadius.ucTextValue = "";
            this.ucRadius.ucWidthLabel = 156;
            this.ucRadius.Dock = System.Windows.Forms.DockStyle.Top;
            this.ucRadius.Location = new System.Drawing.Point(0, 144);
            this.ucRadius.MaximumSize = new System.Drawing.Size(2000, 24);
            this.ucRadius.MinimumSize = new System.Drawing.Size(150, 24);
            this.ucRadius.Name = "ucRadius";
            this.ucRadius.ParentControl = null;
            this.ucRadius.Size = new System.Drawing.Size(570, 24);
            this.ucRadius.TabIndex = 39;
            this.ucRadius.TextChangedEvent += new xmlControl.gkoTextChangedEvent(this.ucRadius_TextChangedEvent);
            // 
            // _frmEditPoints
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(570, 395);
            this.Controls.Add(this.pgSmegZU);
            this.Controls.Add(this.cbIsDel);
            this.Controls.Add(this.panel8);
            this.Controls.Add(this.ucRadius);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.panel6);
            this.Controls.Add(this.panel5);
            this.Controls.Add(this.panel7);
            this.Controls.Add(this.panel11);
            this.Controls.Add(this.panel4);
            this.Controls.Add(this.panel3);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "_frmEditPoints";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Load += new System.EventHandler(this.EditPointsDlg_Load);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.tsPlan.ResumeLayout(false);
            this.tsPlan.PerformLayout();
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            this.panel4.ResumeLayout(false);
            this.panel4.PerformLayout();
            this.panel5.ResumeLayout(false);
            this.panel5.PerformLayout();
            this.panel10.ResumeLayout(false);
            this.panel10.PerformLayout();
            this.toolStrip2.ResumeLayout(false);
            this.toolStrip2.PerformLayout();
            this.panel6.ResumeLayout(false);
            this.panel6.PerformLayout();
            this.panel9.ResumeLayout(false);
            this.panel9.PerformLayout();
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.panel8.ResumeLayout(false);
            this.panel7.ResumeLayout(false);
            this.panel11.ResumeLayout(false);
            this.panel11.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label lbNum;
        private System.Windows.Forms.TextBox tbNum;
        private System.Windows.Forms.Label lbError;
        private System.Windows.Forms.TextBox tbError;
        private System.Windows.Forms.Label lbX;
        private System.Windows.Forms.Label lbY;
        private System.Windows.Forms.TextBox tbX;
        private System.Windows.Forms.TextBox tbY;
        private System.Windows.Forms.Label lbKind;
        private System.Windows.Forms.Label lbMethod;
        private System.Windows.Forms.CheckBox cbIsDel;
        private System.Windows.Forms.Button btnOk;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnAdd;
        private System.Windows.Forms.Label lbNew;
        private System.Windows.Forms.TextBox tbFormula1;
        private System.Windows.Forms.Label lbFormula;
        private aldeLia.ZUDPropGrid pgSmegZU;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.ToolStrip tsPlan;
        private System.Windows.Forms.ToolStripButton btnClearFormula;
        private System.Windows.Forms.ToolStripButton btnAddFormula;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.Panel panel5;
        private System.Windows.Forms.Panel panel6;
        private System.Windows.Forms.Panel panel8;
        private alvaVel.ucTextSpr cbUtPointIsx;
        private System.Windows.Forms.Panel panel9;
        private System.Windows.Forms.TextBox tbMetod;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton btnClearMetod;
        private System.Windows.Forms.ToolStripButton btnSelectMetod;
        private System.Windows.Forms.Panel panel10;
        private System.Windows.Forms.TextBox tbKind;
        private System.Windows.Forms.ToolStrip toolStrip2;
        private System.Windows.Forms.ToolStripButton btnClearZacrep;
        private System.Windows.Forms.ToolStripButton btnSelectZacrep;
        private System.Windows.Forms.Panel panel7;
        private alvaVel.ucText ucRadius;
        private System.Windows.Forms.Panel panel11;
        private System.Windows.Forms.TextBox tbH1;
        private System.Windows.Forms.Label lbH1;
        private System.Windows.Forms.TextBox tbH2;
        private System.Windows.Forms.Label lbH2;
    }
}
