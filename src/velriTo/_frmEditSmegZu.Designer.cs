namespace velriTo
{
    partial class _frmEditSmegZu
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
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnOk = new System.Windows.Forms.Button();
            this.ttAgree = new System.Windows.Forms.ToolTip(this.components);
            this.panel1 = new System.Windows.Forms.Panel();
            this.refDocumentVSmeg1 = new velriTo.refDocumentVSmeg();
            this.ucVozr = new alvaVel.ucText();
            this.ucDateIzv = new alvaVel.ucText();
            this.ucSourceIzv = new alvaVel.ucTextSprCODE();
            this.ucSposob = new alvaVel.ucText();
            this.ucDate = new alvaVel.ucText();
            this.ucSud = new alvaVel.ucTextSpr();
            this.ucSposobIzv = new alvaVel.ucTextSprCODE();
            this.ucRigth = new alvaVel.ucTextSprCODE();
            this.ucDoc = new alvaVel.ucTextSpr();
            this.ucDov = new alvaVel.ucTextSpr();
            this.ucRezSoglas = new alvaVel.ucTextSprCODE();
            this.ucDateRezSoglas = new alvaVel.ucText();
            this.ucDolg = new alvaVel.ucText();
            this.ucAgent = new alvaVel.ucTextSpr();
            this.ucOwner = new alvaVel.ucTextSpr();
            this.ucKN = new alvaVel.ucText();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(414, 539);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(100, 23);
            this.btnCancel.TabIndex = 15;
            this.btnCancel.Text = "Отменить";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // btnOk
            // 
            this.btnOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOk.Location = new System.Drawing.Point(308, 539);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(100, 23);
            this.btnOk.TabIndex = 14;
            this.btnOk.Text = "Сохранить";
            this.btnOk.UseVisualStyleBackColor = true;
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // ttAgree
            // 
            this.ttAgree.IsBalloon = true;
            this.ttAgree.ToolTipIcon = System.Windows.Forms.ToolTipIcon.Info;
            this.ttAgree.ToolTipTitle = "Смежные участки";
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.refDocumentVSmeg1);
            this.panel1.Controls.Add(this.ucVozr);
            this.panel1.Controls.Add(this.ucDateIzv);
            this.panel1.Controls.Add(this.ucSourceIzv);
            this.panel1.Controls.Add(this.ucSposob);
            this.panel1.Controls.Add(this.ucDate);
            this.panel1.Controls.Add(this.ucSud);
            this.panel1.Controls.Add(this.ucSposobIzv);
            this.panel1.Controls.Add(this.ucRigth);
            this.panel1.Controls.Add(this.ucDoc);
            this.panel1.Controls.Add(this.ucDov);
            this.panel1.Controls.Add(this.ucRezSoglas);
            this.panel1.Controls.Add(this.ucDateRezSoglas);
            this.panel1.Controls.Add(this.ucDolg);
            this.panel1.Controls.Add(this.ucAgent);
            this.panel1.Controls.Add(this.ucOwner);
            this.panel1.Controls.Add(this.ucKN);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Padding = new System.Windows.Forms.Padding(3);
            this.panel1.Size = new System.Drawing.Size(518, 534);
            this.panel1.TabIndex = 25;
            // 
            // refDocumentVSmeg1
            // 
            this.refDocumentVSmeg1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.refDocumentVSmeg1.Location = new System.Drawing.Point(3, 267);
            this.refDocumentVSmeg1.Name = "refDocumentVSmeg1";
            this.refDocumentVSmeg1.refEnable = false;
            this.refDocumentVSmeg1.refTitle = "Реквизиты документов, приложенных к возражениям";
            this.refDocumentVSmeg1.Size = new System.Drawing.Size(512, 144);
            this.refDocumentVSmeg1.TabIndex = 11;
            this.refDocumentVSmeg1.DataChangedEvent += new kiCommonType.UserDataChangedEventHandler(this.refDocumentVSmeg1_DataChangedEvent);
            // 
            // ucVozr
            // 
            this.ucVozr.Dock = System.Windows.Forms.DockStyle.Top;
            this.ucVozr.Location = new System.Drawing.Point(3, 243);
            this.ucVozr.MaximumSize = new System.Drawing.Size(2000, 24);
            this.ucVozr.MinimumSize = new System.Drawing.Size(150, 24);
            this.ucVozr.Name = "ucVozr";
            this.ucVozr.ParentControl = null;
            this.ucVozr.Size = new System.Drawing.Size(512, 24);
            this.ucVozr.TabIndex = 10;
            this.ucVozr.ucChanged = false;
            this.ucVozr.ucCheckOK = true;
            this.ucVozr.ucClearButton = false;
            this.ucVozr.ucDataType = xmlControl.euDataType.dtText;
            this.ucVozr.ucDateValue = new System.DateTime(1901, 1, 1, 0, 0, 0, 0);
            this.ucVozr.ucDoubleValue = double.MinValue;
            this.ucVozr.ucImageView = false;
            this.ucVozr.ucIntValue = int.MinValue;
            this.ucVozr.ucLabelAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.ucVozr.ucLabelFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ucVozr.ucMask = "";
            this.ucVozr.ucNullable = true;
            this.ucVozr.ucOK = false;
            this.ucVozr.ucPassMask = false;
            this.ucVozr.ucProcentValue = int.MinValue;
            this.ucVozr.ucReadOnly = false;
            this.ucVozr.ucTextFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ucVozr.ucTextLabel = "Возражения";
            this.ucVozr.ucTextValue = "";
            this.ucVozr.ucWidthLabel = 140;
            this.ucVozr.TextChangedEvent += new xmlControl.gkoTextChangedEvent(this.uc_TextChangedEvent);
            // 
            // ucDateIzv
            // 
            this.ucDateIzv.Dock = System.Windows.Forms.DockStyle.Top;
            this.ucDateIzv.Location = new System.Drawing.Point(3, 219);
            this.ucDateIzv.MaximumSize = new System.Drawing.Size(2000, 24);
            this.ucDateIzv.MinimumSize = new System.Drawing.Size(150, 24);
            this.ucDateIzv.Name = "ucDateIzv";
            this.ucDateIzv.ParentControl = null;
            this.ucDateIzv.Size = new System.Drawing.Size(512, 24);
            this.ucDateIzv.TabIndex = 9;
            this.ucDateIzv.ucChanged = false;
            this.ucDateIzv.ucCheckOK = true;
            this.ucDateIzv.ucClearButton = false;
            this.ucDateIzv.ucDataType = xmlControl.euDataType.dtDate;
            this.ucDateIzv.ucDateValue = new System.DateTime(1901, 1, 1, 0, 0, 0, 0);
            this.ucDateIzv.ucDoubleValue = double.MinValue;
            this.ucDateIzv.ucImageView = false;
            this.ucDateIzv.ucIntValue = int.MinValue;
            this.ucDateIzv.ucLabelAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.ucDateIzv.ucLabelFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ucDateIzv.ucMask = "";
            this.ucDateIzv.ucNullable = true;
            this.ucDateIzv.ucOK = false;
            this.ucDateIzv.ucPassMask = false;
            this.ucDateIzv.ucProcentValue = int.MinValue;
            this.ucDateIzv.ucReadOnly = false;
            this.ucDateIzv.ucTextFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ucDateIzv.ucTextLabel = "Дата извещения";
            this.ucDateIzv.ucTextValue = "";
            this.ucDateIzv.ucWidthLabel = 140;
            this.ucDateIzv.TextChangedEvent += new xmlControl.gkoTextChangedEvent(this.uc_TextChangedEvent);
            // 
            // ucSourceIzv
            // 
            this.ucSourceIzv.Dock = System.Windows.Forms.DockStyle.Top;
            this.ucSourceIzv.Location = new System.Drawing.Point(3, 195);
            this.ucSourceIzv.MaximumSize = new System.Drawing.Size(2000, 24);
            this.ucSourceIzv.MinimumSize = new System.Drawing.Size(150, 24);
            this.ucSourceIzv.Name = "ucSourceIzv";
            this.ucSourceIzv.Size = new System.Drawing.Size(512, 24);
            this.ucSourceIzv.TabIndex = 19;
            this.ucSourceIzv.ucChanged = false;
            this.ucSourceIzv.ucClearVisible = true;
            this.ucSourceIzv.ucCODE = "";
            this.ucSourceIzv.ucDOC = "";
            this.ucSourceIzv.ucDOCId = -1;
            this.ucSourceIzv.ucDocVisible = false;
            this.ucSourceIzv.ucEnableEdit = true;
            this.ucSourceIzv.ucLabelFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ucSourceIzv.ucNullable = true;
            this.ucSourceIzv.ucOK = false;
            this.ucSourceIzv.ucReadOnly = false;
            this.ucSourceIzv.ucTextLabel = "Источник опубликования";
            this.ucSourceIzv.ucTextName = "";
            this.ucSourceIzv.ucTextOnly = false;
            this.ucSourceIzv.ucTextShort = "";
            this.ucSourceIzv.ucTextValue = "";
            this.ucSourceIzv.ucToolTipClear = "Очистить значение";
            this.ucSourceIzv.ucToolTipDoc = "Документ";
            this.ucSourceIzv.ucToolTipSelect = "Выбор";
            this.ucSourceIzv.ucWidthLabel = 140;
            this.ucSourceIzv.TextChangedEvent += new xmlControl.gkoTextChangedEvent(this.uc_TextChangedEvent);
            this.ucSourceIzv.TextSprCODEChangedEvent += new alvaVel.ucTextSprCODE.gkoTextSprCODEChangedEvent(this.ucSourceIzv_TextSprCODEChangedEvent);
            this.ucSourceIzv.TextSprClearEvent += new xmlControl.gkoTextSprClearEvent(this.ucSourceIzv_TextSprClearEvent);
            // 
            // ucSposob
            // 
            this.ucSposob.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.ucSposob.Location = new System.Drawing.Point(3, 411);
            this.ucSposob.MaximumSize = new System.Drawing.Size(2000, 24);
            this.ucSposob.MinimumSize = new System.Drawing.Size(150, 24);
            this.ucSposob.Name = "ucSposob";
            this.ucSposob.ParentControl = null;
            this.ucSposob.Size = new System.Drawing.Size(512, 24);
            this.ucSposob.TabIndex = 12;
            this.ucSposob.ucChanged = false;
            this.ucSposob.ucCheckOK = true;
            this.ucSposob.ucClearButton = false;
            this.ucSposob.ucDataType = xmlControl.euDataType.dtText;
            this.ucSposob.ucDateValue = new System.DateTime(1901, 1, 1, 0, 0, 0, 0);
            this.ucSposob.ucDoubleValue = double.MinValue;
            this.ucSposob.ucImageView = false;
            this.ucSposob.ucIntValue = int.MinValue;
            this.ucSposob.ucLabelAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.ucSposob.ucLabelFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ucSposob.ucMask = "";
            this.ucSposob.ucNullable = true;
            this.ucSposob.ucOK = false;
            this.ucSposob.ucPassMask = false;
            this.ucSposob.ucProcentValue = int.MinValue;
            this.ucSposob.ucReadOnly = false;
            this.ucSposob.ucTextFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ucSposob.ucTextLabel = "Способ снятия возражений";
            this.ucSposob.ucTextValue = "";
            this.ucSposob.ucWidthLabel = 150;
            this.ucSposob.TextChangedEvent += new xmlControl.gkoTextChangedEvent(this.uc_TextChangedEvent);
            // 
            // ucDate
            // 
            this.ucDate.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.ucDate.Location = new System.Drawing.Point(3, 435);
            this.ucDate.MaximumSize = new System.Drawing.Size(2000, 24);
            this.ucDate.MinimumSize = new System.Drawing.Size(150, 24);
            this.ucDate.Name = "ucDate";
            this.ucDate.ParentControl = null;
            this.ucDate.Size = new System.Drawing.Size(512, 24);
            this.ucDate.TabIndex = 13;
            this.ucDate.ucChanged = false;
            this.ucDate.ucCheckOK = true;
            this.ucDate.ucClearButton = false;
            this.ucDate.ucDataType = xmlControl.euDataType.dtDate;
            this.ucDate.ucDateValue = new System.DateTime(1901, 1, 1, 0, 0, 0, 0);
            this.ucDate.ucDoubleValue = double.MinValue;
            this.ucDate.ucImageView = false;
            this.ucDate.ucIntValue = int.MinValue;
            this.ucDate.ucLabelAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.ucDate.ucLabelFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ucDate.ucMask = "";
            this.ucDate.ucNullable = true;
            this.ucDate.ucOK = false;
            this.ucDate.ucPassMask = false;
            this.ucDate.ucProcentValue = int.MinValue;
            this.ucDate.ucReadOnly = false;
            this.ucDate.ucTextFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ucDate.ucTextLabel = "Дата снятия возражений";
            this.ucDate.ucTextValue = "";
            this.ucDate.ucWidthLabel = 150;
            this.ucDate.TextChangedEvent += new xmlControl.gkoTextChangedEvent(this.uc_TextChangedEvent);
            // 
            // ucSud
            // 
            this.ucSud.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.ucSud.Location = new System.Drawing.Point(3, 459);
            this.ucSud.MaximumSize = new System.Drawing.Size(2000, 24);
            this.ucSud.MinimumSize = new System.Drawing.Size(150, 24);
            this.ucSud.Name = "ucSud";
            this.ucSud.Size = new System.Drawing.Size(512, 24);
            this.ucSud.TabIndex = 15;
            this.ucSud.ucChanged = false;
            this.ucSud.ucClearVisible = true;
            this.ucSud.ucEnableEdit = false;
            this.ucSud.ucNullable = true;
            this.ucSud.ucOK = false;
            this.ucSud.ucReadOnly = false;
            this.ucSud.ucSelectVisible = true;
            this.ucSud.ucTextEmpty = true;
            this.ucSud.ucTextLabel = "Реквизиты  судебного акта";
            this.ucSud.ucTextOnly = false;
            this.ucSud.ucTextValue = "";
            this.ucSud.ucValue = -1L;
            this.ucSud.ucWidthLabel = 150;
            this.ucSud.TextChangedEvent += new xmlControl.gkoTextChangedEvent(this.uc_TextChangedEvent);
            this.ucSud.TextSprChangedEvent += new xmlControl.gkoTextSprChangedEvent(this.ucSud_TextSprChangedEvent);
            this.ucSud.TextSprClearEvent += new xmlControl.gkoTextSprClearEvent(this.uc_TextSprClearEvent);
            // 
            // ucSposobIzv
            // 
            this.ucSposobIzv.Dock = System.Windows.Forms.DockStyle.Top;
            this.ucSposobIzv.Location = new System.Drawing.Point(3, 171);
            this.ucSposobIzv.MaximumSize = new System.Drawing.Size(2000, 24);
            this.ucSposobIzv.MinimumSize = new System.Drawing.Size(150, 24);
            this.ucSposobIzv.Name = "ucSposobIzv";
            this.ucSposobIzv.Size = new System.Drawing.Size(512, 24);
            this.ucSposobIzv.TabIndex = 8;
            this.ucSposobIzv.ucChanged = false;
            this.ucSposobIzv.ucClearVisible = true;
            this.ucSposobIzv.ucCODE = "";
            this.ucSposobIzv.ucDOC = "";
            this.ucSposobIzv.ucDOCId = -1;
            this.ucSposobIzv.ucDocVisible = false;
            this.ucSposobIzv.ucEnableEdit = true;
            this.ucSposobIzv.ucLabelFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ucSposobIzv.ucNullable = true;
            this.ucSposobIzv.ucOK = false;
            this.ucSposobIzv.ucReadOnly = false;
            this.ucSposobIzv.ucTextLabel = "Способ извещения";
            this.ucSposobIzv.ucTextName = "";
            this.ucSposobIzv.ucTextOnly = false;
            this.ucSposobIzv.ucTextShort = "";
            this.ucSposobIzv.ucTextValue = "";
            this.ucSposobIzv.ucToolTipClear = "Очистить значение";
            this.ucSposobIzv.ucToolTipDoc = "Документ";
            this.ucSposobIzv.ucToolTipSelect = "Выбор";
            this.ucSposobIzv.ucWidthLabel = 140;
            this.ucSposobIzv.TextChangedEvent += new xmlControl.gkoTextChangedEvent(this.uc_TextChangedEvent);
            this.ucSposobIzv.TextSprCODEChangedEvent += new alvaVel.ucTextSprCODE.gkoTextSprCODEChangedEvent(this.ucSposobIzv_TextSprCODEChangedEvent);
            this.ucSposobIzv.TextSprClearEvent += new xmlControl.gkoTextSprClearEvent(this.uc_TextSprClearEvent);
            // 
            // ucRigth
            // 
            this.ucRigth.Dock = System.Windows.Forms.DockStyle.Top;
            this.ucRigth.Location = new System.Drawing.Point(3, 147);
            this.ucRigth.MaximumSize = new System.Drawing.Size(2000, 24);
            this.ucRigth.MinimumSize = new System.Drawing.Size(150, 24);
            this.ucRigth.Name = "ucRigth";
            this.ucRigth.Size = new System.Drawing.Size(512, 24);
            this.ucRigth.TabIndex = 7;
            this.ucRigth.ucChanged = false;
            this.ucRigth.ucClearVisible = true;
            this.ucRigth.ucCODE = "";
            this.ucRigth.ucDOC = "";
            this.ucRigth.ucDOCId = -1;
            this.ucRigth.ucDocVisible = false;
            this.ucRigth.ucEnableEdit = true;
            this.ucRigth.ucLabelFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ucRigth.ucNullable = false;
            this.ucRigth.ucOK = false;
            this.ucRigth.ucReadOnly = false;
            this.ucRigth.ucTextLabel = "Вид права";
            this.ucRigth.ucTextName = "";
            this.ucRigth.ucTextOnly = false;
            this.ucRigth.ucTextShort = "";
            this.ucRigth.ucTextValue = "";
            this.ucRigth.ucToolTipClear = "Очистить значение";
            this.ucRigth.ucToolTipDoc = "Документ";
            this.ucRigth.ucToolTipSelect = "Выбор";
            this.ucRigth.ucWidthLabel = 140;
            this.ucRigth.TextChangedEvent += new xmlControl.gkoTextChangedEvent(this.uc_TextChangedEvent);
            this.ucRigth.TextSprCODEChangedEvent += new alvaVel.ucTextSprCODE.gkoTextSprCODEChangedEvent(this.ucTextSprCODE1_TextSprCODEChangedEvent);
            this.ucRigth.TextSprClearEvent += new xmlControl.gkoTextSprClearEvent(this.uc_TextSprClearEvent);
            // 
            // ucDoc
            // 
            this.ucDoc.Dock = System.Windows.Forms.DockStyle.Top;
            this.ucDoc.Location = new System.Drawing.Point(3, 123);
            this.ucDoc.MaximumSize = new System.Drawing.Size(2000, 24);
            this.ucDoc.MinimumSize = new System.Drawing.Size(150, 24);
            this.ucDoc.Name = "ucDoc";
            this.ucDoc.Size = new System.Drawing.Size(512, 24);
            this.ucDoc.TabIndex = 6;
            this.ucDoc.ucChanged = false;
            this.ucDoc.ucClearVisible = true;
            this.ucDoc.ucEnableEdit = false;
            this.ucDoc.ucNullable = true;
            this.ucDoc.ucOK = false;
            this.ucDoc.ucReadOnly = false;
            this.ucDoc.ucSelectVisible = true;
            this.ucDoc.ucTextEmpty = true;
            this.ucDoc.ucTextLabel = "Правоуст-щий документ";
            this.ucDoc.ucTextOnly = false;
            this.ucDoc.ucTextValue = "";
            this.ucDoc.ucValue = -1L;
            this.ucDoc.ucWidthLabel = 140;
            this.ucDoc.TextChangedEvent += new xmlControl.gkoTextChangedEvent(this.uc_TextChangedEvent);
            this.ucDoc.TextSprChangedEvent += new xmlControl.gkoTextSprChangedEvent(this.ucDoc_TextSprChangedEvent);
            this.ucDoc.TextSprClearEvent += new xmlControl.gkoTextSprClearEvent(this.uc_TextSprClearEvent);
            // 
            // ucDov
            // 
            this.ucDov.Dock = System.Windows.Forms.DockStyle.Top;
            this.ucDov.Location = new System.Drawing.Point(3, 99);
            this.ucDov.MaximumSize = new System.Drawing.Size(2000, 24);
            this.ucDov.MinimumSize = new System.Drawing.Size(150, 24);
            this.ucDov.Name = "ucDov";
            this.ucDov.Size = new System.Drawing.Size(512, 24);
            this.ucDov.TabIndex = 5;
            this.ucDov.ucChanged = false;
            this.ucDov.ucClearVisible = true;
            this.ucDov.ucEnableEdit = false;
            this.ucDov.ucNullable = true;
            this.ucDov.ucOK = false;
            this.ucDov.ucReadOnly = false;
            this.ucDov.ucSelectVisible = true;
            this.ucDov.ucTextEmpty = true;
            this.ucDov.ucTextLabel = "Доверенность";
            this.ucDov.ucTextOnly = false;
            this.ucDov.ucTextValue = "";
            this.ucDov.ucValue = -1L;
            this.ucDov.ucWidthLabel = 140;
            this.ucDov.TextChangedEvent += new xmlControl.gkoTextChangedEvent(this.uc_TextChangedEvent);
            this.ucDov.TextSprChangedEvent += new xmlControl.gkoTextSprChangedEvent(this.ucDov_TextSprChangedEvent);
            this.ucDov.TextSprClearEvent += new xmlControl.gkoTextSprClearEvent(this.uc_TextSprClearEvent);
            // 
            // ucRezSoglas
            // 
            this.ucRezSoglas.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.ucRezSoglas.Location = new System.Drawing.Point(3, 483);
            this.ucRezSoglas.MaximumSize = new System.Drawing.Size(2000, 24);
            this.ucRezSoglas.MinimumSize = new System.Drawing.Size(150, 24);
            this.ucRezSoglas.Name = "ucRezSoglas";
            this.ucRezSoglas.Size = new System.Drawing.Size(512, 24);
            this.ucRezSoglas.TabIndex = 16;
            this.ucRezSoglas.ucChanged = false;
            this.ucRezSoglas.ucClearVisible = true;
            this.ucRezSoglas.ucCODE = "";
            this.ucRezSoglas.ucDOC = "";
            this.ucRezSoglas.ucDOCId = -1;
            this.ucRezSoglas.ucDocVisible = false;
            this.ucRezSoglas.ucEnableEdit = true;
            this.ucRezSoglas.ucLabelFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ucRezSoglas.ucNullable = true;
            this.ucRezSoglas.ucOK = false;
            this.ucRezSoglas.ucReadOnly = false;
            this.ucRezSoglas.ucTextLabel = "Результат согласования";
            this.ucRezSoglas.ucTextName = "";
            this.ucRezSoglas.ucTextOnly = false;
            this.ucRezSoglas.ucTextShort = "";
            this.ucRezSoglas.ucTextValue = "";
            this.ucRezSoglas.ucToolTipClear = "Очистить значение";
            this.ucRezSoglas.ucToolTipDoc = "Документ";
            this.ucRezSoglas.ucToolTipSelect = "Выбор";
            this.ucRezSoglas.ucWidthLabel = 150;
            this.ucRezSoglas.TextChangedEvent += new xmlControl.gkoTextChangedEvent(this.uc_TextChangedEvent);
            this.ucRezSoglas.TextSprCODEChangedEvent += new alvaVel.ucTextSprCODE.gkoTextSprCODEChangedEvent(this.ucTextSprCODE1_TextSprCODEChangedEvent_1);
            this.ucRezSoglas.TextSprClearEvent += new xmlControl.gkoTextSprClearEvent(this.uc_TextSprClearEvent);
            // 
            // ucDateRezSoglas
            // 
            this.ucDateRezSoglas.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.ucDateRezSoglas.Location = new System.Drawing.Point(3, 507);
            this.ucDateRezSoglas.MaximumSize = new System.Drawing.Size(2000, 24);
            this.ucDateRezSoglas.MinimumSize = new System.Drawing.Size(150, 24);
            this.ucDateRezSoglas.Name = "ucDateRezSoglas";
            this.ucDateRezSoglas.ParentControl = null;
            this.ucDateRezSoglas.Size = new System.Drawing.Size(512, 24);
            this.ucDateRezSoglas.TabIndex = 17;
            this.ucDateRezSoglas.ucChanged = false;
            this.ucDateRezSoglas.ucCheckOK = true;
            this.ucDateRezSoglas.ucClearButton = false;
            this.ucDateRezSoglas.ucDataType = xmlControl.euDataType.dtDate;
            this.ucDateRezSoglas.ucDateValue = new System.DateTime(1901, 1, 1, 0, 0, 0, 0);
            this.ucDateRezSoglas.ucDoubleValue = double.MinValue;
            this.ucDateRezSoglas.ucImageView = false;
            this.ucDateRezSoglas.ucIntValue = int.MinValue;
            this.ucDateRezSoglas.ucLabelAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.ucDateRezSoglas.ucLabelFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ucDateRezSoglas.ucMask = "";
            this.ucDateRezSoglas.ucNullable = true;
            this.ucDateRezSoglas.ucOK = false;
            this.ucDateRezSoglas.ucPassMask = false;
            this.ucDateRezSoglas.ucProcentValue = int.MinValue;
            this.ucDateRezSoglas.ucReadOnly = false;
            this.ucDateRezSoglas.ucTextFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ucDateRezSoglas.ucTextLabel = "Дата согласования";
            this.ucDateRezSoglas.ucTextValue = "";
            this.ucDateRezSoglas.ucWidthLabel = 150;
            this.ucDateRezSoglas.TextChangedEvent += new xmlControl.gkoTextChangedEvent(this.uc_TextChangedEvent);
            // 
            // ucDolg
            // 
            this.ucDolg.Dock = System.Windows.Forms.DockStyle.Top;
            this.ucDolg.Location = new System.Drawing.Point(3, 75);
            this.ucDolg.MaximumSize = new System.Drawing.Size(2000, 24);
            this.ucDolg.MinimumSize = new System.Drawing.Size(150, 24);
            this.ucDolg.Name = "ucDolg";
            this.ucDolg.ParentControl = null;
            this.ucDolg.Size = new System.Drawing.Size(512, 24);
            this.ucDolg.TabIndex = 4;
            this.ucDolg.ucChanged = false;
            this.ucDolg.ucCheckOK = true;
            this.ucDolg.ucClearButton = false;
            this.ucDolg.ucDataType = xmlControl.euDataType.dtText;
            this.ucDolg.ucDateValue = new System.DateTime(1901, 1, 1, 0, 0, 0, 0);
            this.ucDolg.ucDoubleValue = double.MinValue;
            this.ucDolg.ucImageView = false;
            this.ucDolg.ucIntValue = int.MinValue;
            this.ucDolg.ucLabelAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.ucDolg.ucLabelFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ucDolg.ucMask = "";
            this.ucDolg.ucNullable = true;
            this.ucDolg.ucOK = false;
            this.ucDolg.ucPassMask = false;
            this.ucDolg.ucProcentValue = int.MinValue;
            this.ucDolg.ucReadOnly = false;
            this.ucDolg.ucTextFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ucDolg.ucTextLabel = "Должность";
            this.ucDolg.ucTextValue = "";
            this.ucDolg.ucWidthLabel = 140;
            this.ucDolg.TextChangedEvent += new xmlControl.gkoTextChangedEvent(this.uc_TextChangedEvent);
            // 
            // ucAgent
            // 
            this.ucAgent.Dock = System.Windows.Forms.DockStyle.Top;
            this.ucAgent.Location = new System.Drawing.Point(3, 51);
            this.ucAgent.MaximumSize = new System.Drawing.Size(2000, 24);
            this.ucAgent.MinimumSize = new System.Drawing.Size(150, 24);
            this.ucAgent.Name = "ucAgent";
            this.ucAgent.Size = new System.Drawing.Size(512, 24);
            this.ucAgent.TabIndex = 3;
            this.ucAgent.ucChanged = false;
            this.ucAgent.ucClearVisible = true;
            this.ucAgent.ucEnableEdit = false;
            this.ucAgent.ucNullable = true;
            this.ucAgent.ucOK = false;
            this.ucAgent.ucReadOnly = false;
            this.ucAgent.ucSelectVisible = true;
            this.ucAgent.ucTextEmpty = true;
            this.ucAgent.ucTextLabel = "Доверенное лицо";
            this.ucAgent.ucTextOnly = false;
            this.ucAgent.ucTextValue = "";
            this.ucAgent.ucValue = -1L;
            this.ucAgent.ucWidthLabel = 140;
            this.ucAgent.TextChangedEvent += new xmlControl.gkoTextChangedEvent(this.uc_TextChangedEvent);
            this.ucAgent.TextSprChangedEvent += new xmlControl.gkoTextSprChangedEvent(this.ucAgent_TextSprChangedEvent);
            this.ucAgent.TextSprClearEvent += new xmlControl.gkoTextSprClearEvent(this.uc_TextSprClearEvent);
            // 
            // ucOwner
            // 
            this.ucOwner.Dock = System.Windows.Forms.DockStyle.Top;
            this.ucOwner.Location = new System.Drawing.Point(3, 27);
            this.ucOwner.MaximumSize = new System.Drawing.Size(2000, 24);
            this.ucOwner.MinimumSize = new System.Drawing.Size(150, 24);
            this.ucOwner.Name = "ucOwner";
            this.ucOwner.Size = new System.Drawing.Size(512, 24);
            this.ucOwner.TabIndex = 2;
            this.ucOwner.ucChanged = false;
            this.ucOwner.ucClearVisible = true;
            this.ucOwner.ucEnableEdit = false;
            this.ucOwner.ucNullable = false;
            this.ucOwner.ucOK = false;
            this.ucOwner.ucReadOnly = false;
            this.ucOwner.ucSelectVisible = true;
            this.ucOwner.ucTextEmpty = true;
            this.ucOwner.ucTextLabel = "Правообладатель";
            this.ucOwner.ucTextOnly = false;
            this.ucOwner.ucTextValue = "";
            this.ucOwner.ucValue = -1L;
            this.ucOwner.ucWidthLabel = 140;
            this.ucOwner.TextChangedEvent += new xmlControl.gkoTextChangedEvent(this.uc_TextChangedEvent);
            this.ucOwner.TextSprChangedEvent += new xmlControl.gkoTextSprChangedEvent(this.ucOwner_TextSprChangedEvent);
            this.ucOwner.TextSprClearEvent += new xmlControl.gkoTextSprClearEvent(this.uc_TextSprClearEvent);
            // 
            // ucKN
            // 
            this.ucKN.Dock = System.Windows.Forms.DockStyle.Top;
            this.ucKN.Location = new System.Drawing.Point(3, 3);
            this.ucKN.MaximumSize = new System.Drawing.Size(2333, 24);
            this.ucKN.MinimumSize = new System.Drawing.Size(175, 24);
            this.ucKN.Name = "ucKN";
            this.ucKN.ParentControl = null;
            this.ucKN.Size = new System.Drawing.Size(512, 24);
            this.ucKN.TabIndex = 1;
            this.ucKN.ucChanged = false;
            this.ucKN.ucCheckOK = true;
            this.ucKN.ucClearButton = false;
            this.ucKN.ucDataType = xmlControl.euDataType.dtVellenixlNumber;
            this.ucKN.ucDateValue = new System.DateTime(1901, 1, 1, 0, 0, 0, 0);
            this.ucKN.ucDoubleValue = double.MinValue;
            this.ucKN.ucImageView = false;
            this.ucKN.ucIntValue = int.MinValue;
            this.ucKN.ucLabelAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.ucKN.ucLabelFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ucKN.ucMask = "";
            this.ucKN.ucNullable = false;
            this.ucKN.ucOK = false;
            this.ucKN.ucPassMask = false;
            this.ucKN.ucProcentValue = int.MinValue;
            this.ucKN.ucReadOnly = false;
            this.ucKN.ucTextFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ucKN.ucTextLabel = "КН ЗУ";
            this.ucKN.ucTextValue = "";
            this.ucKN.ucWidthLabel = 140;
            this.ucKN.TextChangedEvent += new xmlControl.gkoTextChangedEvent(this.uc_TextChangedEvent);
            // 
            // _frmEditSmegZu
            // 
            this.AcceptButton = this.btnOk;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(518, 565);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "_frmEditSmegZu";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Сведения о смежных участках и правообладателях";
            this.Load += new System.EventHandler(this.EditAgreeDlg_Load);
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnOk;
        private System.Windows.Forms.ToolTip ttAgree;
        private System.Windows.Forms.Panel panel1;
        private alvaVel.ucText ucKN;
        private alvaVel.ucTextSpr ucOwner;
        private alvaVel.ucTextSpr ucAgent;
        private alvaVel.ucTextSpr ucDov;
        private alvaVel.ucTextSpr ucDoc;
        private alvaVel.ucText ucVozr;
        private alvaVel.ucText ucDateIzv;
        private alvaVel.ucText ucDate;
        private alvaVel.ucText ucSposob;
        private alvaVel.ucTextSprCODE ucRigth;
        private alvaVel.ucTextSprCODE ucSposobIzv;
        private alvaVel.ucTextSpr ucSud;
        private refDocumentVSmeg refDocumentVSmeg1;
        private alvaVel.ucText ucDateRezSoglas;
        private alvaVel.ucTextSprCODE ucRezSoglas;
        private alvaVel.ucText ucDolg;
        private alvaVel.ucTextSprCODE ucSourceIzv;
    }
}
