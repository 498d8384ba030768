namespace velriTo
{
    partial class _frmEditContur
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
            this.button1 = new System.Windows.Forms.Button();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.pgDostupCad = new aldeLia.ZUDPropGrid();
            this.tabPage5 = new System.Windows.Forms.TabPage();
            this.pgDostupDef = new aldeLia.ZUDPropGrid();
            this.tabPage6 = new System.Windows.Forms.TabPage();
            this.pgDostupOther = new aldeLia.ZUDPropGrid();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.pgDostupDoc = new aldeLia.ZUDPropGrid();
            this.panel1 = new System.Windows.Forms.Panel();
            this.ucError = new alvaVel.ucTextCalc();
            this.ucSquare = new alvaVel.ucTextCalc();
            this.ucNum = new alvaVel.ucText();
            this.ucContourType = new alvaVel.ucTextSpr();
            this.ucContourVid = new alvaVel.ucTextSpr();
            this.ucNumZone = new alvaVel.ucText();
            this.ucSystemCoordinat = new alvaVel.ucText();
            this.ucFormula = new alvaVel.ucText();
            this.groupBox2.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.tabPage5.SuspendLayout();
            this.tabPage6.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // button1
            // 
            this.button1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.button1.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.button1.Location = new System.Drawing.Point(470, 3);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(75, 23);
            this.button1.TabIndex = 6;
            this.button1.Text = "Сохранить";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.tabControl1);
            this.groupBox2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.groupBox2.Location = new System.Drawing.Point(0, 192);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(548, 212);
            this.groupBox2.TabIndex = 50;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Доступ обеспечен через ЗУ";
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Controls.Add(this.tabPage5);
            this.tabControl1.Controls.Add(this.tabPage6);
            this.tabControl1.Controls.Add(this.tabPage2);
            this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.tabControl1.Location = new System.Drawing.Point(3, 16);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(542, 193);
            this.tabControl1.TabIndex = 10;
            // 
            // tabPage1
            // 
            this.tabPage1.BackColor = System.Drawing.SystemColors.Control;
            this.tabPage1.Controls.Add(this.pgDostupCad);
            this.tabPage1.Location = new System.Drawing.Point(4, 22);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(534, 167);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "Номера участков";
            // 
            // pgDostupCad
            // 
            this.pgDostupCad.AutoHeight = false;
            this.pgDostupCad.AutoSizeRow = true;
            this.pgDostupCad.DataRowsCount = 0;
            this.pgDostupCad.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pgDostupCad.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.pgDostupCad.Location = new System.Drawing.Point(3, 3);
            this.pgDostupCad.MinimumSize = new System.Drawing.Size(0, 85);
            this.pgDostupCad.MultiSelect = true;
            this.pgDostupCad.Name = "pgDostupCad";
            this.pgDostupCad.Size = new System.Drawing.Size(528, 161);
            this.pgDostupCad.TabIndex = 9;
            this.pgDostupCad.TitleColor = System.Drawing.SystemColors.ControlText;
            this.pgDostupCad.TitleFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.pgDostupCad.TitleHeight = 18;
            this.pgDostupCad.TitleText = "";
            this.pgDostupCad.PropEvent += new kiCommonType.ZUDPropControlEventHandler(this.pgDostupCad_PropEvent);
            // 
            // tabPage5
            // 
            this.tabPage5.BackColor = System.Drawing.SystemColors.Control;
            this.tabPage5.Controls.Add(this.pgDostupDef);
            this.tabPage5.Location = new System.Drawing.Point(4, 22);
            this.tabPage5.Name = "tabPage5";
            this.tabPage5.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage5.Size = new System.Drawing.Size(534, 167);
            this.tabPage5.TabIndex = 2;
            this.tabPage5.Text = "Обозначения участков";
            // 
            // pgDostupDef
            // 
            this.pgDostupDef.AutoHeight = false;
            this.pgDostupDef.AutoSizeRow = true;
            this.pgDostupDef.DataRowsCount = 0;
            this.pgDostupDef.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pgDostupDef.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.pgDostupDef.Location = new System.Drawing.Point(3, 3);
            this.pgDostupDef.MinimumSize = new System.Drawing.Size(0, 85);
            this.pgDostupDef.MultiSelect = true;
            this.pgDostupDef.Name = "pgDostupDef";
            this.pgDostupDef.Size = new System.Drawing.Size(528, 161);
            this.pgDostupDef.TabIndex = 10;
            this.pgDostupDef.TitleColor = System.Drawing.SystemColors.ControlText;
            this.pgDostupDef.TitleFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.pgDostupDef.TitleHeight = 18;
            this.pgDostupDef.TitleText = "";
            this.pgDostupDef.PropEvent += new kiCommonType.ZUDPropControlEventHandler(this.pgDostupDef_PropEvent);
            // 
            // tabPage6
            // 
            this.tabPage6.BackColor = System.Drawing.SystemColors.Control;
            this.tabPage6.Controls.Add(this.pgDostupOther);
            this.tabPage6.Location = new System.Drawing.Point(4, 22);
            this.tabPage6.Name = "tabPage6";
            this.tabPage6.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage6.Size = new System.Drawing.Size(534, 167);
            this.tabPage6.TabIndex = 3;
            this.tabPage6.Text = "Иное";
            // 
            // pgDostupOther
            // 
            this.pgDostupOther.AutoHeight = false;
            this.pgDostupOther.AutoSizeRow = true;
            this.pgDostupOther.DataRowsCount = 0;
            this.pgDostupOther.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pgDostupOther.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.pgDostupOther.Location = new System.Drawing.Point(3, 3);
            this.pgDostupOther.MinimumSize = new System.Drawing.Size(0, 85);
            this.pgDostupOther.MultiSelect = true;
            this.pgDostupOther.Name = "pgDostupOther";
            this.pgDostupOther.Size = new System.Drawing.Size(528, 161);
            this.pgDostupOther.TabIndex = 11;
            this.pgDostupOther.TitleColor = System.Drawing.SystemColors.ControlText;
            this.pgDostupOther.TitleFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.pgDostupOther.TitleHeight = 18;
            this.pgDostupOther.TitleText = "";
            this.pgDostupOther.PropEvent += new kiCommonType.ZUDPropControlEventHandler(this.pgDostupOther_PropEvent);
            // 
            // tabPage2
            // 
            this.tabPage2.BackColor = System.Drawing.SystemColors.Control;
            this.tabPage2.Controls.Add(this.pgDostupDoc);
            this.tabPage2.Location = new System.Drawing.Point(4, 22);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage2.Size = new System.Drawing.Size(534, 167);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "Документы";
            // 
            // pgDostupDoc
            // 
            this.pgDostupDoc.AutoHeight = false;
            this.pgDostupDoc.AutoSizeRow = true;
            this.pgDostupDoc.DataRowsCount = 0;
            this.pgDostupDoc.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pgDostupDoc.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.pgDostupDoc.Location = new System.Drawing.Point(3, 3);
            this.pgDostupDoc.MinimumSize = new System.Drawing.Size(0, 85);
            this.pgDostupDoc.MultiSelect = true;
            this.pgDostupDoc.Name = "pgDostupDoc";
            this.pgDostupDoc.Size = new System.Drawing.Size(528, 161);
            this.pgDostupDoc.TabIndex = 10;
            this.pgDostupDoc.TitleColor = System.Drawing.SystemColors.ControlText;
            this.pgDostupDoc.TitleFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.pgDostupDoc.TitleHeight = 18;
            this.pgDostupDoc.TitleText = "";
            this.pgDostupDoc.PropEvent += new kiCommonType.ZUDPropControlEventHandler(this.pgDostupDoc_PropEvent);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.button1);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(0, 404);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(548, 30);
            this.panel1.TabIndex = 80;
            // 
            // ucError
            // 
            this.ucError.Dock = System.Windows.Forms.DockStyle.Top;
            this.ucError.Location = new System.Drawing.Point(0, 48);
            this.ucError.MaximumSize = new System.Drawing.Size(2000, 24);
            this.ucError.MinimumSize = new System.Drawing.Size(150, 24);
            this.ucError.Name = "ucError";
            this.ucError.ParentControl = null;
            this.ucError.Size = new System.Drawing.Size(548, 24);
            this.ucError.TabIndex = 43;
            this.ucError.ucCalcButton = true;
            this.ucError.ucChanged = true;
            this.ucError.ucCheckOK = true;
            this.ucError.ucClearButton = false;
            this.ucError.ucDataType = xmlControl.euDataType.dtDouble;
            this.ucError.ucDateValue = new System.DateTime(1901, 1, 1, 0, 0, 0, 0);
            this.ucError.ucDoubleValue = 0D;
            this.ucError.ucDoubleValueNull = double.MinValue;
            this.ucError.ucIntValue = 0;
            this.ucError.ucLabelAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.ucError.ucMask = "";
            this.ucError.ucNullable = false;
            this.ucError.ucOK = true;
            this.ucError.ucPassMask = false;
            this.ucError.ucReadOnly = false;
            this.ucError.ucTextFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ucError.ucTextLabel = "Погрешность";
            this.ucError.ucTextValue = "";
            this.ucError.ucWidthLabel = 120;
            this.ucError.TextChangedEvent += new xmlControl.gkoTextChangedEvent(this.uc_TextChangedEvent);
            this.ucError.TextSprChangedEvent += new xmlControl.gkoTextSprChangedEvent(this.ucError_TextSprChangedEvent);
            // 
            // ucSquare
            // 
            this.ucSquare.Dock = System.Windows.Forms.DockStyle.Top;
            this.ucSquare.Location = new System.Drawing.Point(0, 24);
            this.ucSquare.MaximumSize = new System.Drawing.Size(2000, 24);
            this.ucSquare.MinimumSize = new System.Drawing.Size(150, 24);
            this.ucSquare.Name = "ucSquare";
            this.ucSquare.ParentControl = null;
            this.ucSquare.Size = new System.Drawing.Size(548, 24);
            this.ucSquare.TabIndex = 42;
            this.ucSquare.ucCalcButton = true;
            this.ucSquare.ucChanged = true;
            this.ucSquare.ucCheckOK = true;
            this.ucSquare.ucClearButton = false;
            this.ucSquare.ucDataType = xmlControl.euDataType.dtDouble;
            this.ucSquare.ucDateValue = new System.DateTime(1901, 1, 1, 0, 0, 0, 0);
            this.ucSquare.ucDoubleValue = 0D;
            this.ucSquare.ucDoubleValueNull = double.MinValue;
            this.ucSquare.ucIntValue = 0;
            this.ucSquare.ucLabelAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.ucSquare.ucMask = "";
            this.ucSquare.ucNullable = false;
            this.ucSquare.ucOK = true;
            this.ucSquare.ucPassMask = false;
            this.ucSquare.ucReadOnly = false;
            this.ucSquare.ucTextFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ucSquare.ucTextLabel = "Площадь";
            this.ucSquare.ucTextValue = "";
            this.ucSquare.ucWidthLabel = 120;
            this.ucSquare.TextChangedEvent += new xmlControl.gkoTextChangedEvent(this.uc_TextChangedEvent);
            this.ucSquare.TextSprChangedEvent += new xmlControl.gkoTextSprChangedEvent(this.ucSquare_TextSprChangedEvent);
            // 
            // ucNum
            // 
            this.ucNum.Dock = System.Windows.Forms.DockStyle.Top;
            this.ucNum.Location = new System.Drawing.Point(0, 0);
            this.ucNum.MaximumSize = new System.Drawing.Size(2000, 24);
            this.ucNum.MinimumSize = new System.Drawing.Size(150, 24);
            this.ucNum.Name = "ucNum";
            this.ucNum.ParentControl = null;
            this.ucNum.Size = new System.Drawing.Size(548, 24);
            this.ucNum.TabIndex = 41;
            this.ucNum.ucChanged = false;
            this.ucNum.ucCheckOK = true;
            this.ucNum.ucClearButton = false;
            this.ucNum.ucDataType = xmlControl.euDataType.dtText;
            this.ucNum.ucDateValue = new System.DateTime(1901, 1, 1, 0, 0, 0, 0);
            this.ucNum.ucDoubleValue = double.MinValue;
            this.ucNum.ucImageView = false;
            this.ucNum.ucIntValue = int.MinValue;
            this.ucNum.ucLabelAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.ucNum.ucLabelFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ucNum.ucMask = "";
            this.ucNum.ucNullable = false;
            this.ucNum.ucOK = false;
            this.ucNum.ucPassMask = false;
            this.ucNum.ucProcentValue = int.MinValue;
            this.ucNum.ucReadOnly = false;
            this.ucNum.ucTextFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ucNum.ucTextLabel = "Номер контура";
            this.ucNum.ucTextValue = "";
            this.ucNum.ucWidthLabel = 120;
            this.ucNum.TextChangedEvent += new xmlControl.gkoTextChangedEvent(this.uc_TextChangedEvent);
            // 
            // ucContourType
            // 
            this.ucContourType.Dock = System.Windows.Forms.DockStyle.Top;
            this.ucContourType.Location = new System.Drawing.Point(0, 96);
            this.ucContourType.MaximumSize = new System.Drawing.Size(2000, 24);
            this.ucContourType.MinimumSize = new System.Drawing.Size(150, 24);
            this.ucContourType.Name = "ucContourType";
            this.ucContourType.Size = new System.Drawing.Size(548, 24);
            this.ucContourType.TabIndex = 45;
            this.ucContourType.ucChanged = false;
            this.ucContourType.ucClearVisible = false;
            this.ucContourType.ucEnableEdit = false;
            this.ucContourType.ucNullable = false;
            this.ucContourType.ucOK = false;
            this.ucContourType.ucReadOnly = false;
            this.ucContourType.ucTextEmpty = true;
            this.ucContourType.ucTextLabel = "Тип контура";
            this.ucContourType.ucTextOnly = false;
            this.ucContourType.ucTextValue = "";
            this.ucContourType.ucValue = ((long)(-1));
            this.ucContourType.ucWidthLabel = 120;
            this.ucContourType.TextChangedEvent += new xmlControl.gkoTextChangedEvent(this.uc_TextChangedEvent);
            this.ucContourType.TextSprChangedEvent += new xmlControl.gkoTextSprChangedEvent(this.ucContourType_TextSprChangedEvent);
            // 
            // ucContourVid
            // 
            this.ucContourVid.Dock = System.Windows.Forms.DockStyle.Top;
            this.ucContourVid.Location = new System.Drawing.Point(0, 120);
            this.ucContourVid.MaximumSize = new System.Drawing.Size(2000, 24);
            this.ucContourVid.MinimumSize = new System.Drawing.Size(150, 24);
            this.ucContourVid.Name = "ucContourVid";
            this.ucContourVid.Size = new System.Drawing.Size(548, 24);
            this.ucContourVid.TabIndex = 46;
            this.ucContourVid.ucChanged = false;
            this.ucContourVid.ucClearVisible = false;
            this.ucContourVid.ucEnableEdit = false;
            this.ucContourVid.ucNullable = false;
            this.ucContourVid.ucOK = false;
            this.ucContourVid.ucReadOnly = false;
            this.ucContourVid.ucTextEmpty = true;
            this.ucContourVid.ucTextLabel = "Вид контура";
            this.ucContourVid.ucTextOnly = false;
            this.ucContourVid.ucTextValue = "";
            this.ucContourVid.ucValue = ((long)(-1));
            this.ucContourVid.ucWidthLabel = 120;
            this.ucContourVid.TextChangedEvent += new xmlControl.gkoTextChangedEvent(this.uc_TextChangedEvent);
            this.ucContourVid.TextSprChangedEvent += new xmlControl.gkoTextSprChangedEvent(this.ucContourVid_TextSprChangedEvent);
            // 
            // ucNumZone
            // 
            this.ucNumZone.Dock = System.Windows.Forms.DockStyle.Top;
            this.ucNumZone.Location = new System.Drawing.Point(0, 144);
            this.ucNumZone.MaximumSize = new System.Drawing.Size(2000, 24);
            this.ucNumZone.MinimumSize = new System.Drawing.Size(150, 24);
            this.ucNumZone.Name = "ucNumZone";
            this.ucNumZone.ParentControl = null;
            this.ucNumZone.Size = new System.Drawing.Size(548, 24);
            this.ucNumZone.TabIndex = 47;
            this.ucNumZone.ucChanged = false;
            this.ucNumZone.ucCheckOK = true;
            this.ucNumZone.ucClearButton = false;
            this.ucNumZone.ucDataType = xmlControl.euDataType.dtInt;
            this.ucNumZone.ucDateValue = new System.DateTime(1901, 1, 1, 0, 0, 0, 0);
            this.ucNumZone.ucDoubleValue = double.MinValue;
            this.ucNumZone.ucImageView = false;
            this.ucNumZone.ucIntValue = int.MinValue;
            this.ucNumZone.ucLabelAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.ucNumZone.ucLabelFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ucNumZone.ucMask = "";
            this.ucNumZone.ucNullable = true;
            this.ucNumZone.ucOK = false;
            this.ucNumZone.ucPassMask = false;
            this.ucNumZone.ucProcentValue = int.MinValue;
            this.ucNumZone.ucReadOnly = false;
            this.ucNumZone.ucTextFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ucNumZone.ucTextLabel = "Номер зоны";
            this.ucNumZone.ucTextValue = "";
            this.ucNumZone.ucWidthLabel = 120;
            this.ucNumZone.TextChangedEvent += new xmlControl.gkoTextChangedEvent(this.uc_TextChangedEvent);
            // 
            // ucSystemCoordinat
            // 
            this.ucSystemCoordinat.Dock = System.Windows.Forms.DockStyle.Top;
            this.ucSystemCoordinat.Location = new System.Drawing.Point(0, 168);
            this.ucSystemCoordinat.MaximumSize = new System.Drawing.Size(2000, 24);
            this.ucSystemCoordinat.MinimumSize = new System.Drawing.Size(150, 24);
            this.ucSystemCoordinat.Name = "ucSystemCoordinat";
            this.ucSystemCoordinat.ParentControl = null;
            this.ucSystemCoordinat.Size = new System.Drawing.Size(548, 24);
            this.ucSystemCoordinat.TabIndex = 48;
            this.ucSystemCoordinat.ucChanged = false;
            this.ucSystemCoordinat.ucCheckOK = true;
            this.ucSystemCoordinat.ucClearButton = false;
            this.ucSystemCoordinat.ucDataType = xmlControl.euDataType.dtText;
            this.ucSystemCoordinat.ucDateValue = new System.DateTime(1901, 1, 1, 0, 0, 0, 0);
            this.ucSystemCoordinat.ucDoubleValue = double.MinValue;
            this.ucSystemCoordinat.ucImageView = false;
            this.ucSystemCoordinat.ucIntValue = int.MinValue;
            this.ucSystemCoordinat.ucLabelAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.ucSystemCoordinat.ucLabelFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ucSystemCoordinat.ucMask = "";
            this.ucSystemCoordinat.ucNullable = true;
            this.ucSystemCoordinat.ucOK = false;
            this.ucSystemCoordinat.ucPassMask = false;
            this.ucSystemCoordinat.ucProcentValue = int.MinValue;
            this.ucSystemCoordinat.ucReadOnly = false;
            this.ucSystemCoordinat.ucTextFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ucSystemCoordinat.ucTextLabel = "Система координат";
            this.ucSystemCoordinat.ucTextValue = "";
            this.ucSystemCoordinat.ucWidthLabel = 120;
            this.ucSystemCoordinat.TextChangedEvent += new xmlControl.gkoTextChangedEvent(this.uc_TextChangedEvent);
            // 
            // ucFormula
            // 
            this.ucFormula.Dock = System.Windows.Forms.DockStyle.Top;
            this.ucFormula.Location = new System.Drawing.Point(0, 72);
            this.ucFormula.MaximumSize = new System.Drawing.Size(2000, 24);
            this.ucFormula.MinimumSize = new System.Drawing.Size(150, 24);
            this.ucFormula.Name = "ucFormula";
            this.ucFormula.ParentControl = null;
            this.ucFormula.Size = new System.Drawing.Size(548, 24);
            this.ucFormula.TabIndex = 44;
            this.ucFormula.ucChanged = false;
            this.ucFormula.ucCheckOK = true;
            this.ucFormula.ucClearButton = false;
            this.ucFormula.ucDataType = xmlControl.euDataType.dtText;
            this.ucFormula.ucDateValue = new System.DateTime(1901, 1, 1, 0, 0, 0, 0);
            this.ucFormula.ucDoubleValue = double.MinValue;
            this.ucFormula.ucImageView = false;
            this.ucFormula.ucIntValue = int.MinValue;
            this.ucFormula.ucLabelAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.ucFormula.ucLabelFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ucFormula.ucMask = "";
            this.ucFormula.ucNullable = true;
            this.ucFormula.ucOK = false;
            this.ucFormula.ucPassMask = false;
            this.ucFormula.ucProcentValue = int.MinValue;
            this.ucFormula.ucReadOnly = false;
            this.ucFormula.ucTextFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ucFormula.ucTextLabel = "Формула";
            this.ucFormula.ucTextValue = "";
            this.ucFormula.ucWidthLabel = 120;
            this.ucFormula.TextChangedEvent += new xmlControl.gkoTextChangedEvent(this.uc_TextChangedEvent);
            // 
            // _frmEditContur
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(548, 434);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.ucSystemCoordinat);
            this.Controls.Add(this.ucNumZone);
            this.Controls.Add(this.ucContourVid);
            this.Controls.Add(this.ucContourType);
            this.Controls.Add(this.ucFormula);
            this.Controls.Add(this.ucError);
            this.Controls.Add(this.ucSquare);
            this.Controls.Add(this.ucNum);
            this.Controls.Add(this.panel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "_frmEditContur";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Редактирование";
            this.groupBox2.ResumeLayout(false);
            this.tabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tabPage5.ResumeLayout(false);
            this.tabPage6.ResumeLayout(false);
            this.tabPage2.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabPage1;
        private aldeLia.ZUDPropGrid pgDostupCad;
        private System.Windows.Forms.TabPage tabPage5;
        private aldeLia.ZUDPropGrid pgDostupDef;
        private System.Windows.Forms.TabPage tabPage6;
        private aldeLia.ZUDPropGrid pgDostupOther;
        private System.Windows.Forms.TabPage tabPage2;
        private aldeLia.ZUDPropGrid pgDostupDoc;
        private System.Windows.Forms.Panel panel1;
        private alvaVel.ucText ucNum;
        private alvaVel.ucTextCalc ucSquare;
        private alvaVel.ucTextCalc ucError;
        private alvaVel.ucTextSpr ucContourType;
        private alvaVel.ucTextSpr ucContourVid;
        private alvaVel.ucText ucNumZone;
        private alvaVel.ucText ucSystemCoordinat;
        private alvaVel.ucText ucFormula;
    }
}
