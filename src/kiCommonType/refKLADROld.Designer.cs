namespace kiCommonType
{
    partial class refKLADROld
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
            this.gbAddr = new System.Windows.Forms.GroupBox();
            this.tbNote = new alvaVel.ucText();
            this.tbOther = new alvaVel.ucText();
            this.panel6 = new System.Windows.Forms.Panel();
            this.tbApartment = new alvaVel.ucTextComboBox();
            this.tbLevel3 = new alvaVel.ucTextComboBox();
            this.tbIndex = new alvaVel.ucText();
            this.panel5 = new System.Windows.Forms.Panel();
            this.tbLevel2 = new alvaVel.ucTextComboBox();
            this.tbLevel1 = new alvaVel.ucTextComboBox();
            this.tbSoviet = new alvaVel.ucText();
            this.panel4 = new System.Windows.Forms.Panel();
            this.tbStreet = new alvaVel.ucTextSprCODE();
            this.tbUrbanDistrict = new alvaVel.ucText();
            this.panel3 = new System.Windows.Forms.Panel();
            this.tbCity = new alvaVel.ucTextSprCODE();
            this.tbLocation = new alvaVel.ucTextSprCODE();
            this.panel2 = new System.Windows.Forms.Panel();
            this.tbRegion = new alvaVel.ucTextSprCODE();
            this.tbDistrict = new alvaVel.ucTextSprCODE();
            this.panel1 = new System.Windows.Forms.Panel();
            this.tbKLADR = new alvaVel.ucLabel();
            this.tbOKATO = new alvaVel.ucLabel();
            this.ucFIAS = new alvaVel.ucTextSprCODE();
            this.ttKLADR = new System.Windows.Forms.ToolTip(this.components);
            this.gbAddr.SuspendLayout();
            this.panel6.SuspendLayout();
            this.panel5.SuspendLayout();
            this.panel4.SuspendLayout();
            this.panel3.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // gbAddr
            // 
            this.gbAddr.AutoSize = true;
            this.gbAddr.Controls.Add(this.tbNote);
            this.gbAddr.Controls.Add(this.tbOther);
            this.gbAddr.Controls.Add(this.panel6);
            this.gbAddr.Controls.Add(this.panel5);
            this.gbAddr.Controls.Add(this.panel4);
            this.gbAddr.Controls.Add(this.panel3);
            this.gbAddr.Controls.Add(this.panel2);
            this.gbAddr.Controls.Add(this.panel1);
            this.gbAddr.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gbAddr.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.gbAddr.Location = new System.Drawing.Point(0, 0);
            this.gbAddr.Name = "gbAddr";
            this.gbAddr.Size = new System.Drawing.Size(560, 231);
            this.gbAddr.TabIndex = 0;
            this.gbAddr.TabStop = false;
            this.gbAddr.Text = "Контактный адрес";
            // 
            // tbNote
            // 
            this.tbNote.Dock = System.Windows.Forms.DockStyle.Top;
            this.tbNote.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.tbNote.Location = new System.Drawing.Point(3, 201);
            this.tbNote.MaximumSize = new System.Drawing.Size(2333, 24);
            this.tbNote.MinimumSize = new System.Drawing.Size(175, 24);
            this.tbNote.Name = "tbNote";
            this.tbNote.ParentControl = null;
            this.tbNote.Size = new System.Drawing.Size(554, 24);
            this.tbNote.TabIndex = 57;
            this.tbNote.ucChanged = false;
            this.tbNote.ucCheckOK = true;
            this.tbNote.ucClearButton = false;
            this.tbNote.ucDataType = xmlControl.euDataType.dtText;
            this.tbNote.ucDateValue = new System.DateTime(1901, 1, 1, 0, 0, 0, 0);
            this.tbNote.ucDoubleValue = double.MinValue;
            this.tbNote.ucImageView = false;
            this.tbNote.ucIntValue = int.MinValue;
            this.tbNote.ucLabelAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.tbNote.ucLabelFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.tbNote.ucMask = "";
            this.tbNote.ucNullable = true;
            this.tbNote.ucOK = false;
            this.tbNote.ucPassMask = false;
            this.tbNote.ucProcentValue = int.MinValue;
            this.tbNote.ucReadOnly = false;
            this.tbNote.ucTextFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.tbNote.ucTextLabel = "По документам";
            this.tbNote.ucTextValue = "";
            this.tbNote.ucWidthLabel = 126;
            this.tbNote.TextChangedEvent += new xmlControl.gkoTextChangedEvent(this.tb_TextChangedEvent);
            // 
            // tbOther
            // 
            this.tbOther.Dock = System.Windows.Forms.DockStyle.Top;
            this.tbOther.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.tbOther.Location = new System.Drawing.Point(3, 177);
            this.tbOther.MaximumSize = new System.Drawing.Size(2333, 24);
            this.tbOther.MinimumSize = new System.Drawing.Size(175, 24);
            this.tbOther.Name = "tbOther";
            this.tbOther.ParentControl = null;
            this.tbOther.Size = new System.Drawing.Size(554, 24);
            this.tbOther.TabIndex = 56;
            this.tbOther.ucChanged = false;
            this.tbOther.ucCheckOK = true;
            this.tbOther.ucClearButton = false;
            this.tbOther.ucDataType = xmlControl.euDataType.dtText;
            this.tbOther.ucDateValue = new System.DateTime(1901, 1, 1, 0, 0, 0, 0);
            this.tbOther.ucDoubleValue = double.MinValue;
            this.tbOther.ucImageView = false;
            this.tbOther.ucIntValue = int.MinValue;
            this.tbOther.ucLabelAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.tbOther.ucLabelFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.tbOther.ucMask = "";
            this.tbOther.ucNullable = true;
            this.tbOther.ucOK = false;
            this.tbOther.ucPassMask = false;
            this.tbOther.ucProcentValue = int.MinValue;
            this.tbOther.ucReadOnly = false;
            this.tbOther.ucTextFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.tbOther.ucTextLabel = "Описание места";
            this.tbOther.ucTextValue = "";
            this.tbOther.ucWidthLabel = 126;
            this.tbOther.TextChangedEvent += new xmlControl.gkoTextChangedEvent(this.tb_TextChangedEvent);
            // 
            // panel6
            // 
            this.panel6.BackColor = System.Drawing.SystemColors.Control;
            this.panel6.Controls.Add(this.tbApartment);
            this.panel6.Controls.Add(this.tbLevel3);
            this.panel6.Controls.Add(this.tbIndex);
            this.panel6.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel6.Location = new System.Drawing.Point(3, 154);
            this.panel6.Name = "panel6";
            this.panel6.Size = new System.Drawing.Size(554, 23);
            this.panel6.TabIndex = 55;
            // 
            // tbApartment
            // 
            this.tbApartment.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tbApartment.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.tbApartment.Items = new string[] {
        "кв",
        "бокс",
        "к",
        "пом",
        "машино-место"};
            this.tbApartment.Location = new System.Drawing.Point(140, 0);
            this.tbApartment.MaximumSize = new System.Drawing.Size(3705, 24);
            this.tbApartment.MinimumSize = new System.Drawing.Size(100, 24);
            this.tbApartment.Name = "tbApartment";
            this.tbApartment.Size = new System.Drawing.Size(140, 24);
            this.tbApartment.TabIndex = 104;
            this.tbApartment.ucChanged = false;
            this.tbApartment.ucNullable = true;
            this.tbApartment.ucOK = false;
            this.tbApartment.ucTextLabel = "";
            this.tbApartment.ucTextValue = "";
            this.tbApartment.ucWidthLabel = 85;
            this.tbApartment.TextChangedEvent += new xmlControl.gkoTextChangedEvent(this.tb_TextChangedEvent);
            // 
            // tbLevel3
            // 
            this.tbLevel3.Dock = System.Windows.Forms.DockStyle.Left;
            this.tbLevel3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.tbLevel3.Items = new string[] {
        "строен",
        "корп",
        "блок",
        "литера"};
            this.tbLevel3.Location = new System.Drawing.Point(0, 0);
            this.tbLevel3.MaximumSize = new System.Drawing.Size(3176, 24);
            this.tbLevel3.MinimumSize = new System.Drawing.Size(100, 24);
            this.tbLevel3.Name = "tbLevel3";
            this.tbLevel3.Size = new System.Drawing.Size(140, 24);
            this.tbLevel3.TabIndex = 103;
            this.tbLevel3.ucChanged = false;
            this.tbLevel3.ucNullable = true;
            this.tbLevel3.ucOK = false;
            this.tbLevel3.ucTextLabel = "";
            this.tbLevel3.ucTextValue = "";
            this.tbLevel3.ucWidthLabel = 85;
            this.tbLevel3.TextChangedEvent += new xmlControl.gkoTextChangedEvent(this.tb_TextChangedEvent);
            // 
            // tbIndex
            // 
            this.tbIndex.Dock = System.Windows.Forms.DockStyle.Right;
            this.tbIndex.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.tbIndex.Location = new System.Drawing.Point(280, 0);
            this.tbIndex.MaximumSize = new System.Drawing.Size(2333, 24);
            this.tbIndex.MinimumSize = new System.Drawing.Size(175, 24);
            this.tbIndex.Name = "tbIndex";
            this.tbIndex.ParentControl = null;
            this.tbIndex.Size = new System.Drawing.Size(274, 24);
            this.tbIndex.TabIndex = 105;
            this.tbIndex.ucChanged = false;
            this.tbIndex.ucCheckOK = true;
            this.tbIndex.ucClearButton = false;
            this.tbIndex.ucDataType = xmlControl.euDataType.dtText;
            this.tbIndex.ucDateValue = new System.DateTime(1901, 1, 1, 0, 0, 0, 0);
            this.tbIndex.ucDoubleValue = double.MinValue;
            this.tbIndex.ucImageView = false;
            this.tbIndex.ucIntValue = int.MinValue;
            this.tbIndex.ucLabelAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.tbIndex.ucLabelFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.tbIndex.ucMask = "";
            this.tbIndex.ucNullable = true;
            this.tbIndex.ucOK = false;
            this.tbIndex.ucPassMask = false;
            this.tbIndex.ucProcentValue = int.MinValue;
            this.tbIndex.ucReadOnly = false;
            this.tbIndex.ucTextFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.tbIndex.ucTextLabel = "Индекс";
            this.tbIndex.ucTextValue = "";
            this.tbIndex.ucWidthLabel = 62;
            this.tbIndex.TextChangedEvent += new xmlControl.gkoTextChangedEvent(this.tb_TextChangedEvent);
            // 
            // panel5
            // 
            this.panel5.BackColor = System.Drawing.SystemColors.Control;
            this.panel5.Controls.Add(this.tbLevel2);
            this.panel5.Controls.Add(this.tbLevel1);
            this.panel5.Controls.Add(this.tbSoviet);
            this.panel5.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel5.Location = new System.Drawing.Point(3, 131);
            this.panel5.Name = "panel5";
            this.panel5.Size = new System.Drawing.Size(554, 23);
            this.panel5.TabIndex = 54;
            // 
            // tbLevel2
            // 
            this.tbLevel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tbLevel2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.tbLevel2.Items = new string[] {
        "корп",
        "д",
        "уч",
        "вл",
        "гараж",
        "бокс",
        "строение",
        "сооружение"};
            this.tbLevel2.Location = new System.Drawing.Point(140, 0);
            this.tbLevel2.MaximumSize = new System.Drawing.Size(3176, 24);
            this.tbLevel2.MinimumSize = new System.Drawing.Size(100, 24);
            this.tbLevel2.Name = "tbLevel2";
            this.tbLevel2.Size = new System.Drawing.Size(140, 24);
            this.tbLevel2.TabIndex = 101;
            this.tbLevel2.ucChanged = false;
            this.tbLevel2.ucNullable = true;
            this.tbLevel2.ucOK = false;
            this.tbLevel2.ucTextLabel = "";
            this.tbLevel2.ucTextValue = "";
            this.tbLevel2.ucWidthLabel = 85;
            this.tbLevel2.TextChangedEvent += new xmlControl.gkoTextChangedEvent(this.tb_TextChangedEvent);
            // 
            // tbLevel1
            // 
            this.tbLevel1.Dock = System.Windows.Forms.DockStyle.Left;
            this.tbLevel1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.tbLevel1.Items = new string[] {
        "д",
        "ГСК",
        "казарма",
        "уч",
        "вл",
        "бокс",
        "в/ч",
        "сооружение"};
            this.tbLevel1.Location = new System.Drawing.Point(0, 0);
            this.tbLevel1.MaximumSize = new System.Drawing.Size(2722, 24);
            this.tbLevel1.MinimumSize = new System.Drawing.Size(117, 24);
            this.tbLevel1.Name = "tbLevel1";
            this.tbLevel1.Size = new System.Drawing.Size(140, 24);
            this.tbLevel1.TabIndex = 100;
            this.tbLevel1.ucChanged = false;
            this.tbLevel1.ucNullable = true;
            this.tbLevel1.ucOK = false;
            this.tbLevel1.ucTextLabel = "";
            this.tbLevel1.ucTextValue = "";
            this.tbLevel1.ucWidthLabel = 85;
            this.tbLevel1.TextChangedEvent += new xmlControl.gkoTextChangedEvent(this.tb_TextChangedEvent);
            // 
            // tbSoviet
            // 
            this.tbSoviet.Dock = System.Windows.Forms.DockStyle.Right;
            this.tbSoviet.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.tbSoviet.Location = new System.Drawing.Point(280, 0);
            this.tbSoviet.MaximumSize = new System.Drawing.Size(2333, 24);
            this.tbSoviet.MinimumSize = new System.Drawing.Size(175, 24);
            this.tbSoviet.Name = "tbSoviet";
            this.tbSoviet.ParentControl = null;
            this.tbSoviet.Size = new System.Drawing.Size(274, 24);
            this.tbSoviet.TabIndex = 102;
            this.tbSoviet.ucChanged = false;
            this.tbSoviet.ucCheckOK = true;
            this.tbSoviet.ucClearButton = false;
            this.tbSoviet.ucDataType = xmlControl.euDataType.dtText;
            this.tbSoviet.ucDateValue = new System.DateTime(1901, 1, 1, 0, 0, 0, 0);
            this.tbSoviet.ucDoubleValue = double.MinValue;
            this.tbSoviet.ucImageView = false;
            this.tbSoviet.ucIntValue = int.MinValue;
            this.tbSoviet.ucLabelAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.tbSoviet.ucLabelFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.tbSoviet.ucMask = "";
            this.tbSoviet.ucNullable = true;
            this.tbSoviet.ucOK = false;
            this.tbSoviet.ucPassMask = false;
            this.tbSoviet.ucProcentValue = int.MinValue;
            this.tbSoviet.ucReadOnly = false;
            this.tbSoviet.ucTextFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.tbSoviet.ucTextLabel = "Сельсовет";
            this.tbSoviet.ucTextValue = "";
            this.tbSoviet.ucWidthLabel = 62;
            this.tbSoviet.TextChangedEvent += new xmlControl.gkoTextChangedEvent(this.tb_TextChangedEvent);
            // 
            // panel4
            // 
            this.panel4.Controls.Add(this.tbStreet);
            this.panel4.Controls.Add(this.tbUrbanDistrict);
            this.panel4.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel4.Location = new System.Drawing.Point(3, 108);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(554, 23);
            this.panel4.TabIndex = 53;
            // 
            // tbStreet
            // 
            this.tbStreet.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tbStreet.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.tbStreet.Location = new System.Drawing.Point(0, 0);
            this.tbStreet.MaximumSize = new System.Drawing.Size(2333, 24);
            this.tbStreet.MinimumSize = new System.Drawing.Size(175, 24);
            this.tbStreet.Name = "tbStreet";
            this.tbStreet.Size = new System.Drawing.Size(280, 24);
            this.tbStreet.TabIndex = 43;
            this.tbStreet.ucChanged = false;
            this.tbStreet.ucClearVisible = true;
            this.tbStreet.ucCODE = "";
            this.tbStreet.ucDOC = "";
            this.tbStreet.ucDOCId = -1;
            this.tbStreet.ucDocVisible = false;
            this.tbStreet.ucEnableEdit = false;
            this.tbStreet.ucLabelFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.tbStreet.ucNullable = true;
            this.tbStreet.ucOK = false;
            this.tbStreet.ucReadOnly = false;
            this.tbStreet.ucTextLabel = "Улица";
            this.tbStreet.ucTextName = "";
            this.tbStreet.ucTextOnly = false;
            this.tbStreet.ucTextShort = "";
            this.tbStreet.ucTextValue = "";
            this.tbStreet.ucToolTipClear = "Очистить значение";
            this.tbStreet.ucToolTipDoc = "Документ";
            this.tbStreet.ucToolTipSelect = "Выбор из справочника";
            this.tbStreet.ucWidthLabel = 60;
            this.tbStreet.TextChangedEvent += new xmlControl.gkoTextChangedEvent(this.tb_TextChangedEvent);
            this.tbStreet.TextSprCODEChangedEvent += new alvaVel.ucTextSprCODE.gkoTextSprCODEChangedEvent(this.tbStreet_TextSprCODEChangedEvent);
            this.tbStreet.TextSprClearEvent += new xmlControl.gkoTextSprClearEvent(this.tbStreet_TextSprClearEvent);
            // 
            // tbUrbanDistrict
            // 
            this.tbUrbanDistrict.Dock = System.Windows.Forms.DockStyle.Right;
            this.tbUrbanDistrict.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.tbUrbanDistrict.Location = new System.Drawing.Point(280, 0);
            this.tbUrbanDistrict.MaximumSize = new System.Drawing.Size(2333, 24);
            this.tbUrbanDistrict.MinimumSize = new System.Drawing.Size(175, 24);
            this.tbUrbanDistrict.Name = "tbUrbanDistrict";
            this.tbUrbanDistrict.ParentControl = null;
            this.tbUrbanDistrict.Size = new System.Drawing.Size(274, 24);
            this.tbUrbanDistrict.TabIndex = 44;
            this.tbUrbanDistrict.ucChanged = false;
            this.tbUrbanDistrict.ucCheckOK = true;
            this.tbUrbanDistrict.ucClearButton = false;
            this.tbUrbanDistrict.ucDataType = xmlControl.euDataType.dtText;
            this.tbUrbanDistrict.ucDateValue = new System.DateTime(1901, 1, 1, 0, 0, 0, 0);
            this.tbUrbanDistrict.ucDoubleValue = double.MinValue;
            this.tbUrbanDistrict.ucImageView = false;
            this.tbUrbanDistrict.ucIntValue = int.MinValue;
            this.tbUrbanDistrict.ucLabelAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.tbUrbanDistrict.ucLabelFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.tbUrbanDistrict.ucMask = "";
            this.tbUrbanDistrict.ucNullable = true;
            this.tbUrbanDistrict.ucOK = false;
            this.tbUrbanDistrict.ucPassMask = false;
            this.tbUrbanDistrict.ucProcentValue = int.MinValue;
            this.tbUrbanDistrict.ucReadOnly = false;
            this.tbUrbanDistrict.ucTextFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.tbUrbanDistrict.ucTextLabel = "Гор.район";
            this.tbUrbanDistrict.ucTextValue = "";
            this.tbUrbanDistrict.ucWidthLabel = 62;
            this.tbUrbanDistrict.TextChangedEvent += new xmlControl.gkoTextChangedEvent(this.tb_TextChangedEvent);
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.tbCity);
            this.panel3.Controls.Add(this.tbLocation);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel3.Location = new System.Drawing.Point(3, 85);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(554, 23);
            this.panel3.TabIndex = 52;
            // 
            // tbCity
            // 
            this.tbCity.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tbCity.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.tbCity.Location = new System.Drawing.Point(0, 0);
            this.tbCity.MaximumSize = new System.Drawing.Size(2333, 24);
            this.tbCity.MinimumSize = new System.Drawing.Size(175, 24);
            this.tbCity.Name = "tbCity";
            this.tbCity.Size = new System.Drawing.Size(280, 24);
            this.tbCity.TabIndex = 43;
            this.tbCity.ucChanged = false;
            this.tbCity.ucClearVisible = true;
            this.tbCity.ucCODE = "";
            this.tbCity.ucDOC = "";
            this.tbCity.ucDOCId = -1;
            this.tbCity.ucDocVisible = false;
            this.tbCity.ucEnableEdit = false;
            this.tbCity.ucLabelFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.tbCity.ucNullable = true;
            this.tbCity.ucOK = false;
            this.tbCity.ucReadOnly = false;
            this.tbCity.ucTextLabel = "Город";
            this.tbCity.ucTextName = "";
            this.tbCity.ucTextOnly = false;
            this.tbCity.ucTextShort = "";
            this.tbCity.ucTextValue = "";
            this.tbCity.ucToolTipClear = "Очистить значение";
            this.tbCity.ucToolTipDoc = "Документ";
            this.tbCity.ucToolTipSelect = "Выбор из справочника";
            this.tbCity.ucWidthLabel = 60;
            this.tbCity.TextChangedEvent += new xmlControl.gkoTextChangedEvent(this.tb_TextChangedEvent);
            this.tbCity.TextSprCODEChangedEvent += new alvaVel.ucTextSprCODE.gkoTextSprCODEChangedEvent(this.tbCity_TextSprCODEChangedEvent);
            this.tbCity.TextSprClearEvent += new xmlControl.gkoTextSprClearEvent(this.tbCity_TextSprClearEvent);
            // 
            // tbLocation
            // 
            this.tbLocation.Dock = System.Windows.Forms.DockStyle.Right;
            this.tbLocation.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.tbLocation.Location = new System.Drawing.Point(280, 0);
            this.tbLocation.MaximumSize = new System.Drawing.Size(2333, 24);
            this.tbLocation.MinimumSize = new System.Drawing.Size(175, 24);
            this.tbLocation.Name = "tbLocation";
            this.tbLocation.Size = new System.Drawing.Size(274, 24);
            this.tbLocation.TabIndex = 45;
            this.tbLocation.ucChanged = false;
            this.tbLocation.ucClearVisible = true;
            this.tbLocation.ucCODE = "";
            this.tbLocation.ucDOC = "";
            this.tbLocation.ucDOCId = -1;
            this.tbLocation.ucDocVisible = false;
            this.tbLocation.ucEnableEdit = false;
            this.tbLocation.ucLabelFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.tbLocation.ucNullable = true;
            this.tbLocation.ucOK = false;
            this.tbLocation.ucReadOnly = false;
            this.tbLocation.ucTextLabel = "НП";
            this.tbLocation.ucTextName = "";
            this.tbLocation.ucTextOnly = false;
            this.tbLocation.ucTextShort = "";
            this.tbLocation.ucTextValue = "";
            this.tbLocation.ucToolTipClear = "Очистить значение";
            this.tbLocation.ucToolTipDoc = "Документ";
            this.tbLocation.ucToolTipSelect = "Выбор из справочника";
            this.tbLocation.ucWidthLabel = 62;
            this.tbLocation.TextChangedEvent += new xmlControl.gkoTextChangedEvent(this.tb_TextChangedEvent);
            this.tbLocation.TextSprCODEChangedEvent += new alvaVel.ucTextSprCODE.gkoTextSprCODEChangedEvent(this.tbLocation_TextSprCODEChangedEvent);
            this.tbLocation.TextSprClearEvent += new xmlControl.gkoTextSprClearEvent(this.tbLocation_TextSprClearEvent);
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.tbRegion);
            this.panel2.Controls.Add(this.tbDistrict);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel2.Location = new System.Drawing.Point(3, 62);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(554, 23);
            this.panel2.TabIndex = 51;
            // 
            // tbRegion
            // 
            this.tbRegion.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tbRegion.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.tbRegion.Location = new System.Drawing.Point(0, 0);
            this.tbRegion.MaximumSize = new System.Drawing.Size(2333, 24);
            this.tbRegion.MinimumSize = new System.Drawing.Size(175, 24);
            this.tbRegion.Name = "tbRegion";
            this.tbRegion.Size = new System.Drawing.Size(280, 24);
            this.tbRegion.TabIndex = 43;
            this.tbRegion.ucChanged = false;
            this.tbRegion.ucClearVisible = true;
            this.tbRegion.ucCODE = "";
            this.tbRegion.ucDOC = "";
            this.tbRegion.ucDOCId = -1;
            this.tbRegion.ucDocVisible = false;
            this.tbRegion.ucEnableEdit = false;
            this.tbRegion.ucLabelFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.tbRegion.ucNullable = true;
            this.tbRegion.ucOK = false;
            this.tbRegion.ucReadOnly = false;
            this.tbRegion.ucTextLabel = "Регион";
            this.tbRegion.ucTextName = "";
            this.tbRegion.ucTextOnly = false;
            this.tbRegion.ucTextShort = "";
            this.tbRegion.ucTextValue = "";
            this.tbRegion.ucToolTipClear = "Очистить значение";
            this.tbRegion.ucToolTipDoc = "Документ";
            this.tbRegion.ucToolTipSelect = "Выбор из справочника";
            this.tbRegion.ucWidthLabel = 60;
            this.tbRegion.TextChangedEvent += new xmlControl.gkoTextChangedEvent(this.tb_TextChangedEvent);
            this.tbRegion.TextSprCODEChangedEvent += new alvaVel.ucTextSprCODE.gkoTextSprCODEChangedEvent(this.tbRegion_TextSprCODEChangedEvent);
            this.tbRegion.TextSprClearEvent += new xmlControl.gkoTextSprClearEvent(this.tbRegion_TextSprClearEvent);
            // 
            // tbDistrict
            // 
            this.tbDistrict.Dock = System.Windows.Forms.DockStyle.Right;
            this.tbDistrict.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.tbDistrict.Location = new System.Drawing.Point(280, 0);
            this.tbDistrict.MaximumSize = new System.Drawing.Size(2333, 24);
            this.tbDistrict.MinimumSize = new System.Drawing.Size(175, 24);
            this.tbDistrict.Name = "tbDistrict";
            this.tbDistrict.Size = new System.Drawing.Size(274, 24);
            this.tbDistrict.TabIndex = 45;
            this.tbDistrict.ucChanged = false;
            this.tbDistrict.ucClearVisible = true;
            this.tbDistrict.ucCODE = "";
            this.tbDistrict.ucDOC = "";
            this.tbDistrict.ucDOCId = -1;
            this.tbDistrict.ucDocVisible = false;
            this.tbDistrict.ucEnableEdit = false;
            this.tbDistrict.ucLabelFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.tbDistrict.ucNullable = true;
            this.tbDistrict.ucOK = false;
            this.tbDistrict.ucReadOnly = false;
            this.tbDistrict.ucTextLabel = "Район";
            this.tbDistrict.ucTextName = "";
            this.tbDistrict.ucTextOnly = false;
            this.tbDistrict.ucTextShort = "";
            this.tbDistrict.ucTextValue = "";
            this.tbDistrict.ucToolTipClear = "Очистить значение";
            this.tbDistrict.ucToolTipDoc = "Документ";
            this.tbDistrict.ucToolTipSelect = "Выбор из справочника";
            this.tbDistrict.ucWidthLabel = 62;
            this.tbDistrict.TextChangedEvent += new xmlControl.gkoTextChangedEvent(this.tb_TextChangedEvent);
            this.tbDistrict.TextSprCODEChangedEvent += new alvaVel.ucTextSprCODE.gkoTextSprCODEChangedEvent(this.tbDistrict_TextSprCODEChangedEvent);
            this.tbDistrict.TextSprClearEvent += new xmlControl.gkoTextSprClearEvent(this.tbDistrict_TextSprClearEvent);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.tbKLADR);
            this.panel1.Controls.Add(this.tbOKATO);
            this.panel1.Controls.Add(this.ucFIAS);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(3, 16);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(554, 46);
            this.panel1.TabIndex = 50;
            // 
            // tbKLADR
            // 
            this.tbKLADR.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tbKLADR.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.tbKLADR.Location = new System.Drawing.Point(0, 0);
            this.tbKLADR.Margin = new System.Windows.Forms.Padding(0);
            this.tbKLADR.MaximumSize = new System.Drawing.Size(2333, 24);
            this.tbKLADR.MinimumSize = new System.Drawing.Size(117, 24);
            this.tbKLADR.Name = "tbKLADR";
            this.tbKLADR.Padding = new System.Windows.Forms.Padding(0, 1, 0, 1);
            this.tbKLADR.Size = new System.Drawing.Size(280, 24);
            this.tbKLADR.TabIndex = 48;
            this.tbKLADR.ucBorderLabel = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tbKLADR.ucLabelAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.tbKLADR.ucTextFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.tbKLADR.ucTextLabel = "КЛАДР";
            this.tbKLADR.ucTextValue = "1234567898765432";
            this.tbKLADR.ucWidthLabel = 62;
            // 
            // tbOKATO
            // 
            this.tbOKATO.Dock = System.Windows.Forms.DockStyle.Right;
            this.tbOKATO.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.tbOKATO.Location = new System.Drawing.Point(280, 0);
            this.tbOKATO.Margin = new System.Windows.Forms.Padding(0);
            this.tbOKATO.MaximumSize = new System.Drawing.Size(2333, 24);
            this.tbOKATO.MinimumSize = new System.Drawing.Size(117, 24);
            this.tbOKATO.Name = "tbOKATO";
            this.tbOKATO.Padding = new System.Windows.Forms.Padding(0, 1, 0, 1);
            this.tbOKATO.Size = new System.Drawing.Size(274, 24);
            this.tbOKATO.TabIndex = 49;
            this.tbOKATO.ucBorderLabel = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tbOKATO.ucLabelAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.tbOKATO.ucTextFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.tbOKATO.ucTextLabel = "ОКАТО";
            this.tbOKATO.ucTextValue = "";
            this.tbOKATO.ucWidthLabel = 62;
            // 
            // ucFIAS
            // 
            this.ucFIAS.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.ucFIAS.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ucFIAS.Location = new System.Drawing.Point(0, 22);
            this.ucFIAS.MaximumSize = new System.Drawing.Size(2333, 24);
            this.ucFIAS.MinimumSize = new System.Drawing.Size(175, 24);
            this.ucFIAS.Name = "ucFIAS";
            this.ucFIAS.Size = new System.Drawing.Size(554, 24);
            this.ucFIAS.TabIndex = 51;
            this.ucFIAS.ucChanged = false;
            this.ucFIAS.ucClearVisible = false;
            this.ucFIAS.ucCODE = "";
            this.ucFIAS.ucDOC = "";
            this.ucFIAS.ucDOCId = -1;
            this.ucFIAS.ucDocVisible = false;
            this.ucFIAS.ucEnableEdit = true;
            this.ucFIAS.ucLabelFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ucFIAS.ucNullable = true;
            this.ucFIAS.ucOK = false;
            this.ucFIAS.ucReadOnly = false;
            this.ucFIAS.ucTextLabel = "ФИАС";
            this.ucFIAS.ucTextName = "";
            this.ucFIAS.ucTextOnly = false;
            this.ucFIAS.ucTextShort = "";
            this.ucFIAS.ucTextValue = "";
            this.ucFIAS.ucToolTipClear = "Очистить значение";
            this.ucFIAS.ucToolTipDoc = "Документ";
            this.ucFIAS.ucToolTipSelect = "Выбор из справочника";
            this.ucFIAS.ucWidthLabel = 60;
            this.ucFIAS.TextChangedEvent += new xmlControl.gkoTextChangedEvent(this.tb_TextChangedEvent);
            this.ucFIAS.TextSprCODEChangedEvent += new alvaVel.ucTextSprCODE.gkoTextSprCODEChangedEvent(this.ucFIAS_TextSprCODEChangedEvent);
            // 
            // ttKLADR
            // 
            this.ttKLADR.AutoPopDelay = 3000;
            this.ttKLADR.InitialDelay = 500;
            this.ttKLADR.IsBalloon = true;
            this.ttKLADR.ReshowDelay = 100;
            this.ttKLADR.ToolTipIcon = System.Windows.Forms.ToolTipIcon.Info;
            this.ttKLADR.ToolTipTitle = "КЛАДР";
            // 
            // refKLADROld
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.gbAddr);
            this.Name = "refKLADROld";
            this.Size = new System.Drawing.Size(560, 231);
            this.gbAddr.ResumeLayout(false);
            this.panel6.ResumeLayout(false);
            this.panel5.ResumeLayout(false);
            this.panel4.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.GroupBox gbAddr;
        private System.Windows.Forms.ToolTip ttKLADR;
        private alvaVel.ucTextSprCODE tbDistrict;
        private System.Windows.Forms.Panel panel1;
        private alvaVel.ucLabel tbKLADR;
        private alvaVel.ucLabel tbOKATO;
        private System.Windows.Forms.Panel panel4;
        private alvaVel.ucTextSprCODE tbStreet;
        private System.Windows.Forms.Panel panel3;
        private alvaVel.ucTextSprCODE tbCity;
        private alvaVel.ucTextSprCODE tbLocation;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Panel panel6;
        private alvaVel.ucText tbIndex;
        private System.Windows.Forms.Panel panel5;
        private alvaVel.ucText tbSoviet;
        private alvaVel.ucText tbUrbanDistrict;
        private alvaVel.ucTextComboBox tbLevel2;
        private alvaVel.ucTextComboBox tbLevel1;
        private alvaVel.ucTextComboBox tbApartment;
        private alvaVel.ucTextComboBox tbLevel3;
        private alvaVel.ucText tbOther;
        private alvaVel.ucText tbNote;
        public alvaVel.ucTextSprCODE tbRegion;
        private alvaVel.ucTextSprCODE ucFIAS;
    }
}
