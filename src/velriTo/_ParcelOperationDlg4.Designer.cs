namespace velriTo {
    partial class _ParcelOperationDlg4 {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(_ParcelOperationDlg4));
            this.btnFinish = new System.Windows.Forms.Button();
            this.panel1 = new System.Windows.Forms.Panel();
            this.ucVellenixlNumberRestriction = new alvaVel.ucText();
            this.ucAccountNumber = new alvaVel.ucText();
            this.ucFormula = new alvaVel.ucTextSprCODE();
            this.ucDoc = new alvaVel.ucTextSpr();
            this.ucDesc = new alvaVel.ucText();
            this.ucDescCode = new alvaVel.ucTextSprCODE();
            this.panel2 = new System.Windows.Forms.Panel();
            this.ucDelta = new alvaVel.ucText();
            this.ucSquare = new alvaVel.ucText();
            this.ucNum = new alvaVel.ucText();
            this.cbWhole = new System.Windows.Forms.CheckBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.ucNumON = new alvaVel.ucTextSprCODE();
            this.ucNameON = new alvaVel.ucText();
            this.cbON = new System.Windows.Forms.CheckBox();
            this.selObjProj = new _ctrlObjectProjectSelect();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnFinish
            // 
            this.btnFinish.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnFinish.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnFinish.Location = new System.Drawing.Point(340, 515);
            this.btnFinish.Name = "btnFinish";
            this.btnFinish.Size = new System.Drawing.Size(280, 23);
            this.btnFinish.TabIndex = 101;
            this.btnFinish.Text = "Закончить процедуру формирования части";
            this.btnFinish.UseVisualStyleBackColor = true;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.ucVellenixlNumberRestriction);
            this.panel1.Controls.Add(this.ucAccountNumber);
            this.panel1.Controls.Add(this.ucFormula);
            this.panel1.Controls.Add(this.ucDoc);
            this.panel1.Controls.Add(this.ucDesc);
            this.panel1.Controls.Add(this.ucDescCode);
            this.panel1.Controls.Add(this.panel2);
            this.panel1.Controls.Add(this.cbWhole);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(4, 4);
            this.panel1.Name = "panel1";
            this.panel1.Padding = new System.Windows.Forms.Padding(5);
            this.panel1.Size = new System.Drawing.Size(622, 195);
            this.panel1.TabIndex = 102;
            // 
            // ucVellenixlNumberRestriction
            // 
            this.ucVellenixlNumberRestriction.Dock = System.Windows.Forms.DockStyle.Top;
            this.ucVellenixlNumberRestriction.Location = new System.Drawing.Point(5, 166);
            this.ucVellenixlNumberRestriction.MaximumSize = new System.Drawing.Size(2000, 24);
            this.ucVellenixlNumberRestriction.MinimumSize = new System.Drawing.Size(150, 24);
            this.ucVellenixlNumberRestriction.Name = "ucVellenixlNumberRestriction";
            this.ucVellenixlNumberRestriction.ParentControl = null;
            this.ucVellenixlNumberRestriction.Size = new System.Drawing.Size(612, 24);
            this.ucVellenixlNumberRestriction.TabIndex = 47;
            this.ucVellenixlNumberRestriction.ucChanged = false;
            this.ucVellenixlNumberRestriction.ucCheckOK = true;
            this.ucVellenixlNumberRestriction.ucClearButton = false;
            this.ucVellenixlNumberRestriction.ucDataType = xmlControl.euDataType.dtVellenixlNumber;
            this.ucVellenixlNumberRestriction.ucDateValue = new System.DateTime(1901, 1, 1, 0, 0, 0, 0);
            this.ucVellenixlNumberRestriction.ucDoubleValue = double.MinValue;
            this.ucVellenixlNumberRestriction.ucIntValue = int.MinValue;
            this.ucVellenixlNumberRestriction.ucLabelAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.ucVellenixlNumberRestriction.ucLabelFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ucVellenixlNumberRestriction.ucMask = "";
            this.ucVellenixlNumberRestriction.ucNullable = true;
            this.ucVellenixlNumberRestriction.ucOK = false;
            this.ucVellenixlNumberRestriction.ucPassMask = false;
            this.ucVellenixlNumberRestriction.ucProcentValue = int.MinValue;
            this.ucVellenixlNumberRestriction.ucReadOnly = false;
            this.ucVellenixlNumberRestriction.ucTextFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ucVellenixlNumberRestriction.ucTextLabel = "Кадастровый номер ЗУ";
            this.ucVellenixlNumberRestriction.ucTextValue = "";
            this.ucVellenixlNumberRestriction.ucWidthLabel = 140;
            this.ucVellenixlNumberRestriction.TextChangedEvent += new xmlControl.gkoTextChangedEvent(this.ucNum_TextChangedEvent);
            // 
            // ucAccountNumber
            // 
            this.ucAccountNumber.Dock = System.Windows.Forms.DockStyle.Top;
            this.ucAccountNumber.Location = new System.Drawing.Point(5, 142);
            this.ucAccountNumber.MaximumSize = new System.Drawing.Size(2000, 24);
            this.ucAccountNumber.MinimumSize = new System.Drawing.Size(150, 24);
            this.ucAccountNumber.Name = "ucAccountNumber";
            this.ucAccountNumber.ParentControl = null;
            this.ucAccountNumber.Size = new System.Drawing.Size(612, 24);
            this.ucAccountNumber.TabIndex = 46;
            this.ucAccountNumber.ucChanged = false;
            this.ucAccountNumber.ucCheckOK = true;
            this.ucAccountNumber.ucClearButton = false;
            this.ucAccountNumber.ucDataType = xmlControl.euDataType.dtText;
            this.ucAccountNumber.ucDateValue = new System.DateTime(1901, 1, 1, 0, 0, 0, 0);
            this.ucAccountNumber.ucDoubleValue = double.MinValue;
            this.ucAccountNumber.ucIntValue = int.MinValue;
            this.ucAccountNumber.ucLabelAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.ucAccountNumber.ucLabelFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ucAccountNumber.ucMask = "";
            this.ucAccountNumber.ucNullable = true;
            this.ucAccountNumber.ucOK = false;
            this.ucAccountNumber.ucPassMask = false;
            this.ucAccountNumber.ucProcentValue = int.MinValue;
            this.ucAccountNumber.ucReadOnly = false;
            this.ucAccountNumber.ucTextFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ucAccountNumber.ucTextLabel = "Учётный номер зоны";
            this.ucAccountNumber.ucTextValue = "";
            this.ucAccountNumber.ucWidthLabel = 140;
            this.ucAccountNumber.TextChangedEvent += new xmlControl.gkoTextChangedEvent(this.ucNum_TextChangedEvent);
            // 
            // ucFormula
            // 
            this.ucFormula.Dock = System.Windows.Forms.DockStyle.Top;
            this.ucFormula.Location = new System.Drawing.Point(5, 118);
            this.ucFormula.MaximumSize = new System.Drawing.Size(2000, 24);
            this.ucFormula.MinimumSize = new System.Drawing.Size(150, 24);
            this.ucFormula.Name = "ucFormula";
            this.ucFormula.Size = new System.Drawing.Size(612, 24);
            this.ucFormula.TabIndex = 3;
            this.ucFormula.ucChanged = false;
            this.ucFormula.ucClearVisible = true;
            this.ucFormula.ucCODE = "";
            this.ucFormula.ucDOC = "";
            this.ucFormula.ucDOCId = -1;
            this.ucFormula.ucDocVisible = false;
            this.ucFormula.ucEnableEdit = true;
            this.ucFormula.ucLabelFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ucFormula.ucNullable = true;
            this.ucFormula.ucOK = false;
            this.ucFormula.ucReadOnly = false;
            this.ucFormula.ucTextLabel = "Формула";
            this.ucFormula.ucTextName = "";
            this.ucFormula.ucTextOnly = false;
            this.ucFormula.ucTextShort = "";
            this.ucFormula.ucTextValue = "";
            this.ucFormula.ucToolTipClear = "Очистить значение";
            this.ucFormula.ucToolTipDoc = "Документ";
            this.ucFormula.ucToolTipSelect = "Выбор из справочника";
            this.ucFormula.ucWidthLabel = 100;
            this.ucFormula.TextChangedEvent += new xmlControl.gkoTextChangedEvent(this.ucNum_TextChangedEvent);
            this.ucFormula.TextSprCODEChangedEvent += new alvaVel.ucTextSprCODE.gkoTextSprCODEChangedEvent(this.ucFormula_TextSprCODEChangedEvent);
            // 
            // ucDoc
            // 
            this.ucDoc.Dock = System.Windows.Forms.DockStyle.Top;
            this.ucDoc.Location = new System.Drawing.Point(5, 94);
            this.ucDoc.MaximumSize = new System.Drawing.Size(2000, 24);
            this.ucDoc.MinimumSize = new System.Drawing.Size(150, 24);
            this.ucDoc.Name = "ucDoc";
            this.ucDoc.Size = new System.Drawing.Size(612, 24);
            this.ucDoc.TabIndex = 43;
            this.ucDoc.ucChanged = false;
            this.ucDoc.ucClearVisible = true;
            this.ucDoc.ucEnableEdit = false;
            this.ucDoc.ucNullable = true;
            this.ucDoc.ucOK = false;
            this.ucDoc.ucReadOnly = false;
            this.ucDoc.ucTextLabel = "Документ";
            this.ucDoc.ucTextOnly = false;
            this.ucDoc.ucTextValue = "";
            this.ucDoc.ucValue = ((long)(-1));
            this.ucDoc.ucWidthLabel = 100;
            this.ucDoc.TextChangedEvent += new xmlControl.gkoTextChangedEvent(this.ucNum_TextChangedEvent);
            this.ucDoc.TextSprChangedEvent += new xmlControl.gkoTextSprChangedEvent(this.ucDoc_TextSprChangedEvent);
            // 
            // ucDesc
            // 
            this.ucDesc.Dock = System.Windows.Forms.DockStyle.Top;
            this.ucDesc.Location = new System.Drawing.Point(5, 70);
            this.ucDesc.MaximumSize = new System.Drawing.Size(2000, 24);
            this.ucDesc.MinimumSize = new System.Drawing.Size(150, 24);
            this.ucDesc.Name = "ucDesc";
            this.ucDesc.ParentControl = null;
            this.ucDesc.Size = new System.Drawing.Size(612, 24);
            this.ucDesc.TabIndex = 42;
            this.ucDesc.ucChanged = false;
            this.ucDesc.ucCheckOK = true;
            this.ucDesc.ucClearButton = false;
            this.ucDesc.ucDataType = xmlControl.euDataType.dtText;
            this.ucDesc.ucDateValue = new System.DateTime(1901, 1, 1, 0, 0, 0, 0);
            this.ucDesc.ucDoubleValue = double.MinValue;
            this.ucDesc.ucIntValue = int.MinValue;
            this.ucDesc.ucLabelAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.ucDesc.ucLabelFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ucDesc.ucMask = "";
            this.ucDesc.ucNullable = true;
            this.ucDesc.ucOK = false;
            this.ucDesc.ucPassMask = false;
            this.ucDesc.ucProcentValue = int.MinValue;
            this.ucDesc.ucReadOnly = false;
            this.ucDesc.ucTextFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ucDesc.ucTextLabel = "Обременение";
            this.ucDesc.ucTextValue = "";
            this.ucDesc.ucWidthLabel = 100;
            this.ucDesc.TextChangedEvent += new xmlControl.gkoTextChangedEvent(this.ucNum_TextChangedEvent);
            // 
            // ucDescCode
            // 
            this.ucDescCode.Dock = System.Windows.Forms.DockStyle.Top;
            this.ucDescCode.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ucDescCode.Location = new System.Drawing.Point(5, 46);
            this.ucDescCode.MaximumSize = new System.Drawing.Size(3176, 24);
            this.ucDescCode.MinimumSize = new System.Drawing.Size(238, 24);
            this.ucDescCode.Name = "ucDescCode";
            this.ucDescCode.Size = new System.Drawing.Size(612, 24);
            this.ucDescCode.TabIndex = 41;
            this.ucDescCode.ucChanged = false;
            this.ucDescCode.ucClearVisible = false;
            this.ucDescCode.ucCODE = "";
            this.ucDescCode.ucDOC = "";
            this.ucDescCode.ucDOCId = -1;
            this.ucDescCode.ucDocVisible = false;
            this.ucDescCode.ucEnableEdit = false;
            this.ucDescCode.ucLabelFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ucDescCode.ucNullable = true;
            this.ucDescCode.ucOK = false;
            this.ucDescCode.ucReadOnly = false;
            this.ucDescCode.ucTextLabel = "Код обременения";
            this.ucDescCode.ucTextName = "";
            this.ucDescCode.ucTextOnly = false;
            this.ucDescCode.ucTextShort = "";
            this.ucDescCode.ucTextValue = "";
            this.ucDescCode.ucToolTipClear = "Очистить значение";
            this.ucDescCode.ucToolTipDoc = "Документ";
            this.ucDescCode.ucToolTipSelect = "Выбор из справочника";
            this.ucDescCode.ucWidthLabel = 100;
            this.ucDescCode.TextChangedEvent += new xmlControl.gkoTextChangedEvent(this.ucNum_TextChangedEvent);
            this.ucDescCode.TextSprCODEChangedEvent += new alvaVel.ucTextSprCODE.gkoTextSprCODEChangedEvent(this.ucDescCode_TextSprCODEChangedEvent);
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.ucDelta);
            this.panel2.Controls.Add(this.ucSquare);
            this.panel2.Controls.Add(this.ucNum);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel2.Location = new System.Drawing.Point(5, 22);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(612, 24);
            this.panel2.TabIndex = 2;
            // 
            // ucDelta
            // 
            this.ucDelta.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ucDelta.Location = new System.Drawing.Point(397, 0);
            this.ucDelta.MaximumSize = new System.Drawing.Size(2000, 24);
            this.ucDelta.MinimumSize = new System.Drawing.Size(150, 24);
            this.ucDelta.Name = "ucDelta";
            this.ucDelta.ParentControl = null;
            this.ucDelta.Size = new System.Drawing.Size(215, 24);
            this.ucDelta.TabIndex = 6;
            this.ucDelta.ucChanged = false;
            this.ucDelta.ucCheckOK = true;
            this.ucDelta.ucClearButton = false;
            this.ucDelta.ucDataType = xmlControl.euDataType.dtDouble;
            this.ucDelta.ucDateValue = new System.DateTime(1901, 1, 1, 0, 0, 0, 0);
            this.ucDelta.ucDoubleValue = double.MinValue;
            this.ucDelta.ucIntValue = int.MinValue;
            this.ucDelta.ucLabelAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.ucDelta.ucLabelFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ucDelta.ucMask = "";
            this.ucDelta.ucNullable = true;
            this.ucDelta.ucOK = false;
            this.ucDelta.ucPassMask = false;
            this.ucDelta.ucProcentValue = int.MinValue;
            this.ucDelta.ucReadOnly = false;
            this.ucDelta.ucTextFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ucDelta.ucTextLabel = "Погрешность";
            this.ucDelta.ucTextValue = "";
            this.ucDelta.ucWidthLabel = 83;
            this.ucDelta.TextChangedEvent += new xmlControl.gkoTextChangedEvent(this.ucNum_TextChangedEvent);
            // 
            // ucSquare
            // 
            this.ucSquare.Dock = System.Windows.Forms.DockStyle.Left;
            this.ucSquare.Location = new System.Drawing.Point(205, 0);
            this.ucSquare.MaximumSize = new System.Drawing.Size(2000, 24);
            this.ucSquare.MinimumSize = new System.Drawing.Size(150, 24);
            this.ucSquare.Name = "ucSquare";
            this.ucSquare.ParentControl = null;
            this.ucSquare.Size = new System.Drawing.Size(192, 24);
            this.ucSquare.TabIndex = 5;
            this.ucSquare.ucChanged = false;
            this.ucSquare.ucCheckOK = true;
            this.ucSquare.ucClearButton = false;
            this.ucSquare.ucDataType = xmlControl.euDataType.dtDouble;
            this.ucSquare.ucDateValue = new System.DateTime(1901, 1, 1, 0, 0, 0, 0);
            this.ucSquare.ucDoubleValue = double.MinValue;
            this.ucSquare.ucIntValue = int.MinValue;
            this.ucSquare.ucLabelAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.ucSquare.ucLabelFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ucSquare.ucMask = "";
            this.ucSquare.ucNullable = true;
            this.ucSquare.ucOK = false;
            this.ucSquare.ucPassMask = false;
            this.ucSquare.ucProcentValue = int.MinValue;
            this.ucSquare.ucReadOnly = false;
            this.ucSquare.ucTextFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ucSquare.ucTextLabel = "Площадь";
            this.ucSquare.ucTextValue = "";
            this.ucSquare.ucWidthLabel = 83;
            this.ucSquare.TextChangedEvent += new xmlControl.gkoTextChangedEvent(this.ucNum_TextChangedEvent);
            // 
            // ucNum
            // 
            this.ucNum.Dock = System.Windows.Forms.DockStyle.Left;
            this.ucNum.Location = new System.Drawing.Point(0, 0);
            this.ucNum.MaximumSize = new System.Drawing.Size(2000, 24);
            this.ucNum.MinimumSize = new System.Drawing.Size(150, 24);
            this.ucNum.Name = "ucNum";
            this.ucNum.ParentControl = null;
            this.ucNum.Size = new System.Drawing.Size(205, 24);
            this.ucNum.TabIndex = 0;
            this.ucNum.ucChanged = false;
            this.ucNum.ucCheckOK = true;
            this.ucNum.ucClearButton = false;
            this.ucNum.ucDataType = xmlControl.euDataType.dtText;
            this.ucNum.ucDateValue = new System.DateTime(1901, 1, 1, 0, 0, 0, 0);
            this.ucNum.ucDoubleValue = double.MinValue;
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
            this.ucNum.ucTextLabel = "Номер части";
            this.ucNum.ucTextValue = "";
            this.ucNum.ucWidthLabel = 100;
            this.ucNum.TextChangedEvent += new xmlControl.gkoTextChangedEvent(this.ucNum_TextChangedEvent);
            // 
            // cbWhole
            // 
            this.cbWhole.AutoSize = true;
            this.cbWhole.Dock = System.Windows.Forms.DockStyle.Top;
            this.cbWhole.Location = new System.Drawing.Point(5, 5);
            this.cbWhole.Name = "cbWhole";
            this.cbWhole.Size = new System.Drawing.Size(612, 17);
            this.cbWhole.TabIndex = 1;
            this.cbWhole.Text = "Обременение распространяется на весь участок";
            this.cbWhole.UseVisualStyleBackColor = true;
            this.cbWhole.CheckedChanged += new System.EventHandler(this.cbWhole_CheckedChanged);
            this.cbWhole.Click += new System.EventHandler(this.cbWhole_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.ucNumON);
            this.groupBox1.Controls.Add(this.ucNameON);
            this.groupBox1.Controls.Add(this.cbON);
            this.groupBox1.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupBox1.Location = new System.Drawing.Point(4, 199);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(622, 86);
            this.groupBox1.TabIndex = 103;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Объект недвижимости";
            // 
            // ucNumON
            // 
            this.ucNumON.Dock = System.Windows.Forms.DockStyle.Top;
            this.ucNumON.Location = new System.Drawing.Point(3, 57);
            this.ucNumON.MaximumSize = new System.Drawing.Size(2000, 24);
            this.ucNumON.MinimumSize = new System.Drawing.Size(150, 24);
            this.ucNumON.Name = "ucNumON";
            this.ucNumON.Size = new System.Drawing.Size(616, 24);
            this.ucNumON.TabIndex = 44;
            this.ucNumON.ucChanged = false;
            this.ucNumON.ucClearVisible = true;
            this.ucNumON.ucCODE = "";
            this.ucNumON.ucDOC = "";
            this.ucNumON.ucDOCId = -1;
            this.ucNumON.ucDocVisible = false;
            this.ucNumON.ucEnableEdit = false;
            this.ucNumON.ucLabelFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ucNumON.ucNullable = true;
            this.ucNumON.ucOK = false;
            this.ucNumON.ucReadOnly = false;
            this.ucNumON.ucTextLabel = "Номер";
            this.ucNumON.ucTextName = "";
            this.ucNumON.ucTextOnly = false;
            this.ucNumON.ucTextShort = "";
            this.ucNumON.ucTextValue = "";
            this.ucNumON.ucToolTipClear = "Очистить значение";
            this.ucNumON.ucToolTipDoc = "Документ";
            this.ucNumON.ucToolTipSelect = "Выбор из справочника";
            this.ucNumON.ucWidthLabel = 100;
            this.ucNumON.TextChangedEvent += new xmlControl.gkoTextChangedEvent(this.ucNum_TextChangedEvent);
            this.ucNumON.TextSprCODEChangedEvent += new alvaVel.ucTextSprCODE.gkoTextSprCODEChangedEvent(this.ucNumON_TextSprCODEChangedEvent);
            // 
            // ucNameON
            // 
            this.ucNameON.Dock = System.Windows.Forms.DockStyle.Top;
            this.ucNameON.Location = new System.Drawing.Point(3, 33);
            this.ucNameON.MaximumSize = new System.Drawing.Size(2000, 24);
            this.ucNameON.MinimumSize = new System.Drawing.Size(150, 24);
            this.ucNameON.Name = "ucNameON";
            this.ucNameON.ParentControl = null;
            this.ucNameON.Size = new System.Drawing.Size(616, 24);
            this.ucNameON.TabIndex = 43;
            this.ucNameON.ucChanged = false;
            this.ucNameON.ucCheckOK = true;
            this.ucNameON.ucClearButton = false;
            this.ucNameON.ucDataType = xmlControl.euDataType.dtText;
            this.ucNameON.ucDateValue = new System.DateTime(1901, 1, 1, 0, 0, 0, 0);
            this.ucNameON.ucDoubleValue = double.MinValue;
            this.ucNameON.ucIntValue = int.MinValue;
            this.ucNameON.ucLabelAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.ucNameON.ucLabelFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ucNameON.ucMask = "";
            this.ucNameON.ucNullable = true;
            this.ucNameON.ucOK = false;
            this.ucNameON.ucPassMask = false;
            this.ucNameON.ucProcentValue = int.MinValue;
            this.ucNameON.ucReadOnly = false;
            this.ucNameON.ucTextFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ucNameON.ucTextLabel = "Наименование";
            this.ucNameON.ucTextValue = "";
            this.ucNameON.ucWidthLabel = 100;
            this.ucNameON.TextChangedEvent += new xmlControl.gkoTextChangedEvent(this.ucNum_TextChangedEvent);
            // 
            // cbON
            // 
            this.cbON.AutoSize = true;
            this.cbON.Dock = System.Windows.Forms.DockStyle.Top;
            this.cbON.Location = new System.Drawing.Point(3, 16);
            this.cbON.Name = "cbON";
            this.cbON.Size = new System.Drawing.Size(616, 17);
            this.cbON.TabIndex = 15;
            this.cbON.Text = "Занята объектом недвижимости";
            this.cbON.UseVisualStyleBackColor = true;
            this.cbON.Click += new System.EventHandler(this.cbON_Click);
            // 
            // selObjProj
            // 
            this.selObjProj.Dock = System.Windows.Forms.DockStyle.Top;
            this.selObjProj.ExistProjBtnText = "Перенести ЗУ, в котором формируется ЧЗУ в выбранный вариант проекта";
            this.selObjProj.Location = new System.Drawing.Point(4, 285);
            this.selObjProj.Name = "selObjProj";
            this.selObjProj.NewProjBtnText = "Добавить новый вариант проекта и перенести в него ЗУ с формируемым ЧЗУ";
            this.selObjProj.ProjectType = kiCommonType.ALLProjectType.Parcel;
            this.selObjProj.Size = new System.Drawing.Size(622, 206);
            this.selObjProj.TabIndex = 100;
            this.selObjProj.ObjectProjectEvent += new ObjectProjectEventHandler(this.selObjProj_ObjectProjectEvent);
            // 
            // _ParcelOperationDlg4
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(630, 543);
            this.Controls.Add(this.selObjProj);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.btnFinish);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "_ParcelOperationDlg4";
            this.Padding = new System.Windows.Forms.Padding(4);
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Load += new System.EventHandler(this.ObjectOperationDlg4_Load);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion

        private _ctrlObjectProjectSelect selObjProj;
        private System.Windows.Forms.Button btnFinish;
        private System.Windows.Forms.Panel panel1;
        private alvaVel.ucText ucVellenixlNumberRestriction;
        private alvaVel.ucText ucAccountNumber;
        private alvaVel.ucTextSprCODE ucFormula;
        private alvaVel.ucTextSpr ucDoc;
        private alvaVel.ucText ucDesc;
        private alvaVel.ucTextSprCODE ucDescCode;
        private System.Windows.Forms.Panel panel2;
        private alvaVel.ucText ucNum;
        private System.Windows.Forms.CheckBox cbWhole;
        private System.Windows.Forms.GroupBox groupBox1;
        private alvaVel.ucTextSprCODE ucNumON;
        private alvaVel.ucText ucNameON;
        private System.Windows.Forms.CheckBox cbON;
        private alvaVel.ucText ucSquare;
        private alvaVel.ucText ucDelta;
    }
}
