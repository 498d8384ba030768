namespace XMLRequest
{
    partial class ucStatement
    {
        /// <summary> 
        /// Обязательная переменная конструктора.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Освободить все используемые ресурсы.
        /// </summary>
        /// <param name="disposing">истинно, если управляемый ресурс должен быть удален; иначе ложно.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Код, созданный конструктором компонентов

        /// <summary> 
        /// Требуемый метод для поддержки конструктора — не изменяйте 
        /// содержимое этого метода с помощью редактора кода.
        /// </summary>
        private void InitializeComponent()
        {
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.panel3 = new System.Windows.Forms.Panel();
            this.ucCode_KLADR = new alvaVel.ucText();
            this.ucCode_OKATO = new alvaVel.ucText();
            this.panel4 = new System.Windows.Forms.Panel();
            this.ucRegion = new alvaVel.ucTextSprCODE();
            this.panel2 = new System.Windows.Forms.Panel();
            this.ucRecipientName = new alvaVel.ucText();
            this.ucRecipientType = new alvaVel.ucText();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.ucDelivery = new alvaVel.ucTextSpr();
            this.ucNumberRegFolder = new alvaVel.ucText();
            this.ucStatementGKUObject = new alvaVel.ucTextSpr();
            this.ucStatementGKU = new alvaVel.ucTextSpr();
            this.ucStatementType = new alvaVel.ucTextSpr();
            this.panel16 = new System.Windows.Forms.Panel();
            this.btnSave = new System.Windows.Forms.Button();
            this.panel17 = new System.Windows.Forms.Panel();
            this.btnCancel = new System.Windows.Forms.Button();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.ucListDeclarant1 = new ucListDeclarant();
            this.ucListAppliedDocument1 = new ucListAppliedDocument();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.groupBox1.SuspendLayout();
            this.panel3.SuspendLayout();
            this.panel2.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.panel1.SuspendLayout();
            this.panel16.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.panel3);
            this.groupBox1.Controls.Add(this.ucRegion);
            this.groupBox1.Controls.Add(this.panel2);
            this.groupBox1.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupBox1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.groupBox1.Location = new System.Drawing.Point(0, 0);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(851, 95);
            this.groupBox1.TabIndex = 1;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Получатель";
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.ucCode_KLADR);
            this.panel3.Controls.Add(this.ucCode_OKATO);
            this.panel3.Controls.Add(this.panel4);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.panel3.Location = new System.Drawing.Point(3, 64);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(845, 24);
            this.panel3.TabIndex = 9;
            // 
            // ucCode_KLADR
            // 
            this.ucCode_KLADR.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ucCode_KLADR.Enabled = false;
            this.ucCode_KLADR.Location = new System.Drawing.Point(303, 0);
            this.ucCode_KLADR.MaximumSize = new System.Drawing.Size(2000, 24);
            this.ucCode_KLADR.MinimumSize = new System.Drawing.Size(150, 24);
            this.ucCode_KLADR.Name = "ucCode_KLADR";
            this.ucCode_KLADR.ParentControl = null;
            this.ucCode_KLADR.Size = new System.Drawing.Size(233, 24);
            this.ucCode_KLADR.TabIndex = 2;
            this.ucCode_KLADR.ucChanged = false;
            this.ucCode_KLADR.ucCheckOK = true;
            this.ucCode_KLADR.ucClearButton = false;
            this.ucCode_KLADR.ucDataType = xmlControl.euDataType.dtDouble;
            this.ucCode_KLADR.ucDateValue = new System.DateTime(1901, 1, 1, 0, 0, 0, 0);
            this.ucCode_KLADR.ucDoubleValue = double.MinValue;
            this.ucCode_KLADR.ucHintValue = "";
            this.ucCode_KLADR.ucIntValue = int.MinValue;
            this.ucCode_KLADR.ucLabelAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.ucCode_KLADR.ucLabelFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ucCode_KLADR.ucMask = "";
            this.ucCode_KLADR.ucNullable = true;
            this.ucCode_KLADR.ucOK = false;
            this.ucCode_KLADR.ucPassMask = false;
            this.ucCode_KLADR.ucProcentValue = int.MinValue;
            this.ucCode_KLADR.ucReadOnly = false;
            this.ucCode_KLADR.ucTextFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ucCode_KLADR.ucTextLabel = "КЛАДР";
            this.ucCode_KLADR.ucTextValue = "";
            this.ucCode_KLADR.ucWidthLabel = 58;
            // 
            // ucCode_OKATO
            // 
            this.ucCode_OKATO.Dock = System.Windows.Forms.DockStyle.Left;
            this.ucCode_OKATO.Enabled = false;
            this.ucCode_OKATO.Location = new System.Drawing.Point(0, 0);
            this.ucCode_OKATO.MaximumSize = new System.Drawing.Size(2000, 24);
            this.ucCode_OKATO.MinimumSize = new System.Drawing.Size(150, 24);
            this.ucCode_OKATO.Name = "ucCode_OKATO";
            this.ucCode_OKATO.ParentControl = null;
            this.ucCode_OKATO.Size = new System.Drawing.Size(303, 24);
            this.ucCode_OKATO.TabIndex = 1;
            this.ucCode_OKATO.ucChanged = false;
            this.ucCode_OKATO.ucCheckOK = true;
            this.ucCode_OKATO.ucClearButton = false;
            this.ucCode_OKATO.ucDataType = xmlControl.euDataType.dtDouble;
            this.ucCode_OKATO.ucDateValue = new System.DateTime(1901, 1, 1, 0, 0, 0, 0);
            this.ucCode_OKATO.ucDoubleValue = double.MinValue;
            this.ucCode_OKATO.ucHintValue = "";
            this.ucCode_OKATO.ucIntValue = int.MinValue;
            this.ucCode_OKATO.ucLabelAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.ucCode_OKATO.ucLabelFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ucCode_OKATO.ucMask = "";
            this.ucCode_OKATO.ucNullable = true;
            this.ucCode_OKATO.ucOK = false;
            this.ucCode_OKATO.ucPassMask = false;
            this.ucCode_OKATO.ucProcentValue = int.MinValue;
            this.ucCode_OKATO.ucReadOnly = false;
            this.ucCode_OKATO.ucTextFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ucCode_OKATO.ucTextLabel = "ОКАТО";
            this.ucCode_OKATO.ucTextValue = "";
            this.ucCode_OKATO.ucWidthLabel = 160;
            // 
            // panel4
            // 
            this.panel4.Dock = System.Windows.Forms.DockStyle.Right;
            this.panel4.Location = new System.Drawing.Point(536, 0);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(309, 24);
            this.panel4.TabIndex = 4;
            // 
            // ucRegion
            // 
            this.ucRegion.Dock = System.Windows.Forms.DockStyle.Top;
            this.ucRegion.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ucRegion.Location = new System.Drawing.Point(3, 40);
            this.ucRegion.MaximumSize = new System.Drawing.Size(2333, 24);
            this.ucRegion.MinimumSize = new System.Drawing.Size(175, 24);
            this.ucRegion.Name = "ucRegion";
            this.ucRegion.Size = new System.Drawing.Size(845, 24);
            this.ucRegion.TabIndex = 8;
            this.ucRegion.ucChanged = false;
            this.ucRegion.ucClearVisible = true;
            this.ucRegion.ucLabelFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ucRegion.ucNullable = false;
            this.ucRegion.ucOK = false;
            this.ucRegion.ucTextLabel = "Субъект РФ";
            this.ucRegion.ucToolTipClear = "Очистить значение";
            this.ucRegion.ucToolTipSelect = "Выбор";
            this.ucRegion.ucWidthLabel = 160;
            this.ucRegion.TextSprCODEChangedEvent += new alvaVel.ucTextSprCODE.gkoTextSprCODEChangedEvent(this.ucRegion_TextSprCODEChangedEvent);
            this.ucRegion.TextSprClearEvent += new xmlControl.gkoTextSprClearEvent(this.ucRegion_TextSprClearEvent);
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.ucRecipientName);
            this.panel2.Controls.Add(this.ucRecipientType);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.panel2.Location = new System.Drawing.Point(3, 16);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(845, 24);
            this.panel2.TabIndex = 1;
            // 
            // ucRecipientName
            // 
            this.ucRecipientName.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ucRecipientName.Location = new System.Drawing.Point(0, 0);
            this.ucRecipientName.MaximumSize = new System.Drawing.Size(2000, 24);
            this.ucRecipientName.MinimumSize = new System.Drawing.Size(150, 24);
            this.ucRecipientName.Name = "ucRecipientName";
            this.ucRecipientName.ParentControl = null;
            this.ucRecipientName.Size = new System.Drawing.Size(536, 24);
            this.ucRecipientName.TabIndex = 0;
            this.ucRecipientName.ucChanged = false;
            this.ucRecipientName.ucCheckOK = true;
            this.ucRecipientName.ucClearButton = false;
            this.ucRecipientName.ucDataType = xmlControl.euDataType.dtText;
            this.ucRecipientName.ucDateValue = new System.DateTime(1901, 1, 1, 0, 0, 0, 0);
            this.ucRecipientName.ucDoubleValue = double.MinValue;
            this.ucRecipientName.ucHintValue = "";
            this.ucRecipientName.ucIntValue = int.MinValue;
            this.ucRecipientName.ucLabelAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.ucRecipientName.ucLabelFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ucRecipientName.ucMask = "";
            this.ucRecipientName.ucNullable = false;
            this.ucRecipientName.ucOK = false;
            this.ucRecipientName.ucPassMask = false;
            this.ucRecipientName.ucProcentValue = int.MinValue;
            this.ucRecipientName.ucReadOnly = false;
            this.ucRecipientName.ucTextFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ucRecipientName.ucTextLabel = "Полное наименование";
            this.ucRecipientName.ucTextValue = "";
            this.ucRecipientName.ucWidthLabel = 160;
            this.ucRecipientName.TextChangedEvent += new xmlControl.gkoTextChangedEvent(this.ucText3_TextChangedEvent);
            // 
            // ucRecipientType
            // 
            this.ucRecipientType.Dock = System.Windows.Forms.DockStyle.Right;
            this.ucRecipientType.Location = new System.Drawing.Point(536, 0);
            this.ucRecipientType.MaximumSize = new System.Drawing.Size(2000, 24);
            this.ucRecipientType.MinimumSize = new System.Drawing.Size(150, 24);
            this.ucRecipientType.Name = "ucRecipientType";
            this.ucRecipientType.ParentControl = null;
            this.ucRecipientType.Size = new System.Drawing.Size(309, 24);
            this.ucRecipientType.TabIndex = 1;
            this.ucRecipientType.ucChanged = true;
            this.ucRecipientType.ucCheckOK = true;
            this.ucRecipientType.ucClearButton = false;
            this.ucRecipientType.ucDataType = xmlControl.euDataType.dtText;
            this.ucRecipientType.ucDateValue = new System.DateTime(1901, 1, 1, 0, 0, 0, 0);
            this.ucRecipientType.ucDoubleValue = double.MinValue;
            this.ucRecipientType.ucHintValue = "";
            this.ucRecipientType.ucIntValue = int.MinValue;
            this.ucRecipientType.ucLabelAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.ucRecipientType.ucLabelFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ucRecipientType.ucMask = "";
            this.ucRecipientType.ucNullable = false;
            this.ucRecipientType.ucOK = true;
            this.ucRecipientType.ucPassMask = false;
            this.ucRecipientType.ucProcentValue = int.MinValue;
            this.ucRecipientType.ucReadOnly = true;
            this.ucRecipientType.ucTextFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ucRecipientType.ucTextLabel = "Вид адресата";
            this.ucRecipientType.ucTextValue = "Орган кадастрового учёта";
            this.ucRecipientType.ucWidthLabel = 90;
            this.ucRecipientType.TextChangedEvent += new xmlControl.gkoTextChangedEvent(this.ucText3_TextChangedEvent);
            // 
            // groupBox2
            // 
            this.groupBox2.AutoSize = true;
            this.groupBox2.Controls.Add(this.panel1);
            this.groupBox2.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupBox2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.groupBox2.Location = new System.Drawing.Point(0, 95);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(851, 139);
            this.groupBox2.TabIndex = 2;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Заявление";
            // 
            // panel1
            // 
            this.panel1.AutoSize = true;
            this.panel1.Controls.Add(this.ucDelivery);
            this.panel1.Controls.Add(this.ucNumberRegFolder);
            this.panel1.Controls.Add(this.ucStatementGKUObject);
            this.panel1.Controls.Add(this.ucStatementGKU);
            this.panel1.Controls.Add(this.ucStatementType);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.panel1.Location = new System.Drawing.Point(3, 16);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(845, 120);
            this.panel1.TabIndex = 0;
            // 
            // ucDelivery
            // 
            this.ucDelivery.Dock = System.Windows.Forms.DockStyle.Top;
            this.ucDelivery.Location = new System.Drawing.Point(0, 96);
            this.ucDelivery.MaximumSize = new System.Drawing.Size(2000, 24);
            this.ucDelivery.MinimumSize = new System.Drawing.Size(150, 24);
            this.ucDelivery.Name = "ucDelivery";
            this.ucDelivery.Size = new System.Drawing.Size(845, 24);
            this.ucDelivery.TabIndex = 14;
            this.ucDelivery.ucChanged = false;
            this.ucDelivery.ucClearVisible = true;
            this.ucDelivery.ucEnableEdit = false;
            this.ucDelivery.ucNullable = true;
            this.ucDelivery.ucOK = false;
            this.ucDelivery.ucReadOnly = false;
            this.ucDelivery.ucTextLabel = "Способ получения сведений";
            this.ucDelivery.ucTextOnly = false;
            this.ucDelivery.ucTextValue = "";
            this.ucDelivery.ucValue = ((long)(-1));
            this.ucDelivery.ucWidthLabel = 160;
            this.ucDelivery.TextChangedEvent += new xmlControl.gkoTextChangedEvent(this.ucText3_TextChangedEvent);
            this.ucDelivery.TextSprChangedEvent += new xmlControl.gkoTextSprChangedEvent(this.ucDelivery_TextSprChangedEvent);
            this.ucDelivery.TextSprClearEvent += new xmlControl.gkoTextSprClearEvent(this.ucDelivery_TextSprClearEvent);
            // 
            // ucNumberRegFolder
            // 
            this.ucNumberRegFolder.Dock = System.Windows.Forms.DockStyle.Top;
            this.ucNumberRegFolder.Location = new System.Drawing.Point(0, 72);
            this.ucNumberRegFolder.MaximumSize = new System.Drawing.Size(2000, 24);
            this.ucNumberRegFolder.MinimumSize = new System.Drawing.Size(150, 24);
            this.ucNumberRegFolder.Name = "ucNumberRegFolder";
            this.ucNumberRegFolder.ParentControl = null;
            this.ucNumberRegFolder.Size = new System.Drawing.Size(845, 24);
            this.ucNumberRegFolder.TabIndex = 13;
            this.ucNumberRegFolder.ucChanged = false;
            this.ucNumberRegFolder.ucCheckOK = true;
            this.ucNumberRegFolder.ucClearButton = false;
            this.ucNumberRegFolder.ucDataType = xmlControl.euDataType.dtText;
            this.ucNumberRegFolder.ucDateValue = new System.DateTime(1901, 1, 1, 0, 0, 0, 0);
            this.ucNumberRegFolder.ucDoubleValue = double.MinValue;
            this.ucNumberRegFolder.ucHintValue = "";
            this.ucNumberRegFolder.ucIntValue = int.MinValue;
            this.ucNumberRegFolder.ucLabelAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.ucNumberRegFolder.ucLabelFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ucNumberRegFolder.ucMask = "";
            this.ucNumberRegFolder.ucNullable = true;
            this.ucNumberRegFolder.ucOK = false;
            this.ucNumberRegFolder.ucPassMask = false;
            this.ucNumberRegFolder.ucProcentValue = int.MinValue;
            this.ucNumberRegFolder.ucReadOnly = false;
            this.ucNumberRegFolder.ucTextFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ucNumberRegFolder.ucTextLabel = "Номер основного заявления";
            this.ucNumberRegFolder.ucTextValue = "";
            this.ucNumberRegFolder.ucWidthLabel = 160;
            this.ucNumberRegFolder.TextChangedEvent += new xmlControl.gkoTextChangedEvent(this.ucText3_TextChangedEvent);
            // 
            // ucStatementGKUObject
            // 
            this.ucStatementGKUObject.Dock = System.Windows.Forms.DockStyle.Top;
            this.ucStatementGKUObject.Location = new System.Drawing.Point(0, 48);
            this.ucStatementGKUObject.MaximumSize = new System.Drawing.Size(2000, 24);
            this.ucStatementGKUObject.MinimumSize = new System.Drawing.Size(150, 24);
            this.ucStatementGKUObject.Name = "ucStatementGKUObject";
            this.ucStatementGKUObject.Size = new System.Drawing.Size(845, 24);
            this.ucStatementGKUObject.TabIndex = 12;
            this.ucStatementGKUObject.ucChanged = false;
            this.ucStatementGKUObject.ucClearVisible = false;
            this.ucStatementGKUObject.ucEnableEdit = false;
            this.ucStatementGKUObject.ucNullable = false;
            this.ucStatementGKUObject.ucOK = false;
            this.ucStatementGKUObject.ucReadOnly = false;
            this.ucStatementGKUObject.ucTextLabel = "Объекты";
            this.ucStatementGKUObject.ucTextOnly = false;
            this.ucStatementGKUObject.ucTextValue = "";
            this.ucStatementGKUObject.ucValue = ((long)(-1));
            this.ucStatementGKUObject.ucWidthLabel = 160;
            this.ucStatementGKUObject.TextSprChangedEvent += new xmlControl.gkoTextSprChangedEvent(this.ucStatementGKUObject_TextSprChangedEvent);
            // 
            // ucStatementGKU
            // 
            this.ucStatementGKU.Dock = System.Windows.Forms.DockStyle.Top;
            this.ucStatementGKU.Location = new System.Drawing.Point(0, 24);
            this.ucStatementGKU.MaximumSize = new System.Drawing.Size(2000, 24);
            this.ucStatementGKU.MinimumSize = new System.Drawing.Size(150, 24);
            this.ucStatementGKU.Name = "ucStatementGKU";
            this.ucStatementGKU.Size = new System.Drawing.Size(845, 24);
            this.ucStatementGKU.TabIndex = 11;
            this.ucStatementGKU.ucChanged = false;
            this.ucStatementGKU.ucClearVisible = false;
            this.ucStatementGKU.ucEnableEdit = false;
            this.ucStatementGKU.ucNullable = false;
            this.ucStatementGKU.ucOK = false;
            this.ucStatementGKU.ucReadOnly = false;
            this.ucStatementGKU.ucTextLabel = "Кадастровый учет";
            this.ucStatementGKU.ucTextOnly = false;
            this.ucStatementGKU.ucTextValue = "";
            this.ucStatementGKU.ucValue = ((long)(-1));
            this.ucStatementGKU.ucWidthLabel = 160;
            this.ucStatementGKU.TextChangedEvent += new xmlControl.gkoTextChangedEvent(this.ucText3_TextChangedEvent);
            this.ucStatementGKU.TextSprChangedEvent += new xmlControl.gkoTextSprChangedEvent(this.ucStatementGKU_TextSprChangedEvent);
            // 
            // ucStatementType
            // 
            this.ucStatementType.Dock = System.Windows.Forms.DockStyle.Top;
            this.ucStatementType.Location = new System.Drawing.Point(0, 0);
            this.ucStatementType.MaximumSize = new System.Drawing.Size(2000, 24);
            this.ucStatementType.MinimumSize = new System.Drawing.Size(150, 24);
            this.ucStatementType.Name = "ucStatementType";
            this.ucStatementType.Size = new System.Drawing.Size(845, 24);
            this.ucStatementType.TabIndex = 10;
            this.ucStatementType.ucChanged = false;
            this.ucStatementType.ucClearVisible = false;
            this.ucStatementType.ucEnableEdit = false;
            this.ucStatementType.ucNullable = false;
            this.ucStatementType.ucOK = false;
            this.ucStatementType.ucReadOnly = false;
            this.ucStatementType.ucTextLabel = "Вид заявления";
            this.ucStatementType.ucTextOnly = false;
            this.ucStatementType.ucTextValue = "";
            this.ucStatementType.ucValue = ((long)(-1));
            this.ucStatementType.ucWidthLabel = 160;
            this.ucStatementType.TextChangedEvent += new xmlControl.gkoTextChangedEvent(this.ucText3_TextChangedEvent);
            this.ucStatementType.TextSprChangedEvent += new xmlControl.gkoTextSprChangedEvent(this.ucStatementType_TextSprChangedEvent);
            // 
            // panel16
            // 
            this.panel16.Controls.Add(this.btnSave);
            this.panel16.Controls.Add(this.panel17);
            this.panel16.Controls.Add(this.btnCancel);
            this.panel16.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel16.Location = new System.Drawing.Point(0, 570);
            this.panel16.Name = "panel16";
            this.panel16.Size = new System.Drawing.Size(851, 24);
            this.panel16.TabIndex = 5;
            // 
            // btnSave
            // 
            this.btnSave.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnSave.Dock = System.Windows.Forms.DockStyle.Right;
            this.btnSave.Location = new System.Drawing.Point(696, 0);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(75, 24);
            this.btnSave.TabIndex = 1;
            this.btnSave.Text = "Сохранить";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // panel17
            // 
            this.panel17.Dock = System.Windows.Forms.DockStyle.Right;
            this.panel17.Location = new System.Drawing.Point(771, 0);
            this.panel17.Name = "panel17";
            this.panel17.Size = new System.Drawing.Size(5, 24);
            this.panel17.TabIndex = 2;
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Dock = System.Windows.Forms.DockStyle.Right;
            this.btnCancel.Location = new System.Drawing.Point(776, 0);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 24);
            this.btnCancel.TabIndex = 0;
            this.btnCancel.Text = "Отмена";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.ucListDeclarant1);
            this.groupBox3.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupBox3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.groupBox3.Location = new System.Drawing.Point(0, 234);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(851, 123);
            this.groupBox3.TabIndex = 6;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "Заявители";
            // 
            // ucListDeclarant1
            // 
            this.ucListDeclarant1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ucListDeclarant1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ucListDeclarant1.Location = new System.Drawing.Point(3, 16);
            this.ucListDeclarant1.Name = "ucListDeclarant1";
            this.ucListDeclarant1.Size = new System.Drawing.Size(845, 104);
            this.ucListDeclarant1.TabIndex = 1;
            // 
            // ucListAppliedDocument1
            // 
            this.ucListAppliedDocument1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ucListAppliedDocument1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ucListAppliedDocument1.Location = new System.Drawing.Point(3, 16);
            this.ucListAppliedDocument1.Name = "ucListAppliedDocument1";
            this.ucListAppliedDocument1.Size = new System.Drawing.Size(845, 194);
            this.ucListAppliedDocument1.TabIndex = 7;
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.ucListAppliedDocument1);
            this.groupBox4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.groupBox4.Location = new System.Drawing.Point(0, 357);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(851, 213);
            this.groupBox4.TabIndex = 8;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "Представленные документы";
            // 
            // ucStatement
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.groupBox4);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.panel16);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.Name = "ucStatement";
            this.Size = new System.Drawing.Size(851, 594);
            this.groupBox1.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel16.ResumeLayout(false);
            this.groupBox3.ResumeLayout(false);
            this.groupBox4.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion


        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Panel panel2;
        private alvaVel.ucText ucRecipientName;
        private alvaVel.ucText ucRecipientType;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.Panel panel1;
        private alvaVel.ucTextSpr ucStatementType;
        private alvaVel.ucText ucNumberRegFolder;
        private alvaVel.ucTextSpr ucDelivery;
        private System.Windows.Forms.Panel panel16;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.Panel panel17;
        private System.Windows.Forms.Button btnCancel;
        private alvaVel.ucTextSpr ucStatementGKUObject;
        private alvaVel.ucTextSpr ucStatementGKU;
        private System.Windows.Forms.GroupBox groupBox3;
        private ucListDeclarant ucListDeclarant1;
        private ucListAppliedDocument ucListAppliedDocument1;
        private System.Windows.Forms.GroupBox groupBox4;
        private alvaVel.ucTextSprCODE ucRegion;
        private System.Windows.Forms.Panel panel3;
        private alvaVel.ucText ucCode_KLADR;
        private alvaVel.ucText ucCode_OKATO;
        private System.Windows.Forms.Panel panel4;
    }
}
