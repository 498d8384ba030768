namespace XMLRequest
{
  partial class frmEditAppliedDocument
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
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmEditAppliedDocument));
      this.panel1 = new System.Windows.Forms.Panel();
      this.ucDocument = new alvaVel.ucTextSpr();
      this.panel16 = new System.Windows.Forms.Panel();
      this.btnSave = new System.Windows.Forms.Button();
      this.panel17 = new System.Windows.Forms.Panel();
      this.btnCancel = new System.Windows.Forms.Button();
      this.panel2 = new System.Windows.Forms.Panel();
      this.ucQuantity_Original_Sheet = new alvaVel.ucText();
      this.ucQuantity_Original = new alvaVel.ucText();
      this.panel3 = new System.Windows.Forms.Panel();
      this.ucQuantity_Copy_Sheet = new alvaVel.ucText();
      this.ucQuantity_Copy = new alvaVel.ucText();
      this.gbOriginal = new System.Windows.Forms.GroupBox();
      this.gbCopy = new System.Windows.Forms.GroupBox();
      this.panel4 = new System.Windows.Forms.Panel();
      this.panel5 = new System.Windows.Forms.Panel();
      this.groupBox3 = new System.Windows.Forms.GroupBox();
      this.rbElectron = new System.Windows.Forms.RadioButton();
      this.rbOriginalAndCopy = new System.Windows.Forms.RadioButton();
      this.rbCopy = new System.Windows.Forms.RadioButton();
      this.rbOriginal = new System.Windows.Forms.RadioButton();
      this.ucFile_Name = new alvaVel.ucTextSprCODE();
      this.ucFile_Type = new alvaVel.ucTextSprCODE();
      this.panel1.SuspendLayout();
      this.panel16.SuspendLayout();
      this.panel2.SuspendLayout();
      this.panel3.SuspendLayout();
      this.gbOriginal.SuspendLayout();
      this.gbCopy.SuspendLayout();
      this.panel4.SuspendLayout();
      this.panel5.SuspendLayout();
      this.groupBox3.SuspendLayout();
      this.SuspendLayout();
      // 
      // panel1
      // 
      this.panel1.AutoSize = true;
      this.panel1.Controls.Add(this.ucDocument);
      this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
      this.panel1.Location = new System.Drawing.Point(5, 5);
      this.panel1.Name = "panel1";
      this.panel1.Size = new System.Drawing.Size(754, 24);
      this.panel1.TabIndex = 0;
      // 
      // ucDocument
      // 
      this.ucDocument.Dock = System.Windows.Forms.DockStyle.Top;
      this.ucDocument.Location = new System.Drawing.Point(0, 0);
      this.ucDocument.MaximumSize = new System.Drawing.Size(2000, 24);
      this.ucDocument.MinimumSize = new System.Drawing.Size(150, 24);
      this.ucDocument.Name = "ucDocument";
      this.ucDocument.Size = new System.Drawing.Size(754, 24);
      this.ucDocument.TabIndex = 1;
      this.ucDocument.ucChanged = false;
      this.ucDocument.ucClearVisible = true;
      this.ucDocument.ucEnableEdit = false;
      this.ucDocument.ucNullable = false;
      this.ucDocument.ucOK = false;
      this.ucDocument.ucReadOnly = false;
      this.ucDocument.ucTextLabel = "Документ";
      this.ucDocument.ucTextOnly = false;
      this.ucDocument.ucTextValue = "";
      this.ucDocument.ucValue = ((long)(-1));
      this.ucDocument.ucWidthLabel = 140;
      this.ucDocument.TextChangedEvent += new xmlControl.gkoTextChangedEvent(this.uc_TextChangedEvent);
      this.ucDocument.TextSprChangedEvent += new xmlControl.gkoTextSprChangedEvent(this.ucDeclarant_TextSprChangedEvent);
      this.ucDocument.TextSprClearEvent += new xmlControl.gkoTextSprClearEvent(this.uc_TextSprClearEvent);
      // 
      // panel16
      // 
      this.panel16.Controls.Add(this.btnSave);
      this.panel16.Controls.Add(this.panel17);
      this.panel16.Controls.Add(this.btnCancel);
      this.panel16.Dock = System.Windows.Forms.DockStyle.Bottom;
      this.panel16.Location = new System.Drawing.Point(5, 383);
      this.panel16.Name = "panel16";
      this.panel16.Size = new System.Drawing.Size(754, 24);
      this.panel16.TabIndex = 19;
      // 
      // btnSave
      // 
      this.btnSave.DialogResult = System.Windows.Forms.DialogResult.OK;
      this.btnSave.Dock = System.Windows.Forms.DockStyle.Right;
      this.btnSave.Location = new System.Drawing.Point(594, 0);
      this.btnSave.Name = "btnSave";
      this.btnSave.Size = new System.Drawing.Size(75, 24);
      this.btnSave.TabIndex = 21;
      this.btnSave.Text = "Сохранить";
      this.btnSave.UseVisualStyleBackColor = true;
      this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
      // 
      // panel17
      // 
      this.panel17.Dock = System.Windows.Forms.DockStyle.Right;
      this.panel17.Location = new System.Drawing.Point(669, 0);
      this.panel17.Name = "panel17";
      this.panel17.Size = new System.Drawing.Size(10, 24);
      this.panel17.TabIndex = 20;
      // 
      // btnCancel
      // 
      this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
      this.btnCancel.Dock = System.Windows.Forms.DockStyle.Right;
      this.btnCancel.Location = new System.Drawing.Point(679, 0);
      this.btnCancel.Name = "btnCancel";
      this.btnCancel.Size = new System.Drawing.Size(75, 24);
      this.btnCancel.TabIndex = 22;
      this.btnCancel.Text = "Отмена";
      this.btnCancel.UseVisualStyleBackColor = true;
      // 
      // panel2
      // 
      this.panel2.Controls.Add(this.ucQuantity_Original_Sheet);
      this.panel2.Controls.Add(this.ucQuantity_Original);
      this.panel2.Dock = System.Windows.Forms.DockStyle.Top;
      this.panel2.Location = new System.Drawing.Point(3, 16);
      this.panel2.Name = "panel2";
      this.panel2.Size = new System.Drawing.Size(601, 24);
      this.panel2.TabIndex = 10;
      // 
      // ucQuantity_Original_Sheet
      // 
      this.ucQuantity_Original_Sheet.Dock = System.Windows.Forms.DockStyle.Top;
      this.ucQuantity_Original_Sheet.Location = new System.Drawing.Point(276, 0);
      this.ucQuantity_Original_Sheet.MaximumSize = new System.Drawing.Size(2000, 24);
      this.ucQuantity_Original_Sheet.MinimumSize = new System.Drawing.Size(150, 24);
      this.ucQuantity_Original_Sheet.Name = "ucQuantity_Original_Sheet";
      this.ucQuantity_Original_Sheet.ParentControl = null;
      this.ucQuantity_Original_Sheet.Size = new System.Drawing.Size(325, 24);
      this.ucQuantity_Original_Sheet.TabIndex = 12;
      this.ucQuantity_Original_Sheet.ucChanged = true;
      this.ucQuantity_Original_Sheet.ucCheckOK = true;
      this.ucQuantity_Original_Sheet.ucClearButton = false;
      this.ucQuantity_Original_Sheet.ucDataType = xmlControl.euDataType.dtInt;
      this.ucQuantity_Original_Sheet.ucDateValue = new System.DateTime(1901, 1, 1, 0, 0, 0, 0);
      this.ucQuantity_Original_Sheet.ucDoubleValue = -1.7976931348623157E+308;
      this.ucQuantity_Original_Sheet.ucHintValue = "";
      this.ucQuantity_Original_Sheet.ucIntValue = -2147483648;
      this.ucQuantity_Original_Sheet.ucLabelAlign = System.Drawing.ContentAlignment.MiddleLeft;
      this.ucQuantity_Original_Sheet.ucLabelFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
      this.ucQuantity_Original_Sheet.ucMask = "";
      this.ucQuantity_Original_Sheet.ucNullable = false;
      this.ucQuantity_Original_Sheet.ucOK = false;
      this.ucQuantity_Original_Sheet.ucPassMask = false;
      this.ucQuantity_Original_Sheet.ucProcentValue = int.MinValue;
      this.ucQuantity_Original_Sheet.ucReadOnly = false;
      this.ucQuantity_Original_Sheet.ucTextFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
      this.ucQuantity_Original_Sheet.ucTextLabel = "Количество листов";
      this.ucQuantity_Original_Sheet.ucTextValue = "";
      this.ucQuantity_Original_Sheet.ucWidthLabel = 140;
      this.ucQuantity_Original_Sheet.TextChangedEvent += new xmlControl.gkoTextChangedEvent(this.uc_TextChangedEvent);
      // 
      // ucQuantity_Original
      // 
      this.ucQuantity_Original.Dock = System.Windows.Forms.DockStyle.Left;
      this.ucQuantity_Original.Location = new System.Drawing.Point(0, 0);
      this.ucQuantity_Original.MaximumSize = new System.Drawing.Size(2000, 24);
      this.ucQuantity_Original.MinimumSize = new System.Drawing.Size(150, 24);
      this.ucQuantity_Original.Name = "ucQuantity_Original";
      this.ucQuantity_Original.ParentControl = null;
      this.ucQuantity_Original.Size = new System.Drawing.Size(276, 24);
      this.ucQuantity_Original.TabIndex = 11;
      this.ucQuantity_Original.ucChanged = true;
      this.ucQuantity_Original.ucCheckOK = true;
      this.ucQuantity_Original.ucClearButton = false;
      this.ucQuantity_Original.ucDataType = xmlControl.euDataType.dtInt;
      this.ucQuantity_Original.ucDateValue = new System.DateTime(1901, 1, 1, 0, 0, 0, 0);
      this.ucQuantity_Original.ucDoubleValue = -1.7976931348623157E+308;
      this.ucQuantity_Original.ucHintValue = "";
      this.ucQuantity_Original.ucIntValue = -2147483648;
      this.ucQuantity_Original.ucLabelAlign = System.Drawing.ContentAlignment.MiddleLeft;
      this.ucQuantity_Original.ucLabelFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
      this.ucQuantity_Original.ucMask = "";
      this.ucQuantity_Original.ucNullable = false;
      this.ucQuantity_Original.ucOK = false;
      this.ucQuantity_Original.ucPassMask = false;
      this.ucQuantity_Original.ucProcentValue = int.MinValue;
      this.ucQuantity_Original.ucReadOnly = false;
      this.ucQuantity_Original.ucTextFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
      this.ucQuantity_Original.ucTextLabel = "Кол-во экземпляров";
      this.ucQuantity_Original.ucTextValue = "";
      this.ucQuantity_Original.ucWidthLabel = 140;
      this.ucQuantity_Original.TextChangedEvent += new xmlControl.gkoTextChangedEvent(this.uc_TextChangedEvent);
      // 
      // panel3
      // 
      this.panel3.Controls.Add(this.ucQuantity_Copy_Sheet);
      this.panel3.Controls.Add(this.ucQuantity_Copy);
      this.panel3.Dock = System.Windows.Forms.DockStyle.Top;
      this.panel3.Location = new System.Drawing.Point(3, 16);
      this.panel3.Name = "panel3";
      this.panel3.Size = new System.Drawing.Size(601, 24);
      this.panel3.TabIndex = 14;
      // 
      // ucQuantity_Copy_Sheet
      // 
      this.ucQuantity_Copy_Sheet.Dock = System.Windows.Forms.DockStyle.Top;
      this.ucQuantity_Copy_Sheet.Location = new System.Drawing.Point(276, 0);
      this.ucQuantity_Copy_Sheet.MaximumSize = new System.Drawing.Size(2000, 24);
      this.ucQuantity_Copy_Sheet.MinimumSize = new System.Drawing.Size(150, 24);
      this.ucQuantity_Copy_Sheet.Name = "ucQuantity_Copy_Sheet";
      this.ucQuantity_Copy_Sheet.ParentControl = null;
      this.ucQuantity_Copy_Sheet.Size = new System.Drawing.Size(325, 24);
      this.ucQuantity_Copy_Sheet.TabIndex = 16;
      this.ucQuantity_Copy_Sheet.ucChanged = true;
      this.ucQuantity_Copy_Sheet.ucCheckOK = true;
      this.ucQuantity_Copy_Sheet.ucClearButton = false;
      this.ucQuantity_Copy_Sheet.ucDataType = xmlControl.euDataType.dtInt;
      this.ucQuantity_Copy_Sheet.ucDateValue = new System.DateTime(1901, 1, 1, 0, 0, 0, 0);
      this.ucQuantity_Copy_Sheet.ucDoubleValue = -1.7976931348623157E+308;
      this.ucQuantity_Copy_Sheet.ucHintValue = "";
      this.ucQuantity_Copy_Sheet.ucIntValue = -2147483648;
      this.ucQuantity_Copy_Sheet.ucLabelAlign = System.Drawing.ContentAlignment.MiddleLeft;
      this.ucQuantity_Copy_Sheet.ucLabelFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
      this.ucQuantity_Copy_Sheet.ucMask = "";
      this.ucQuantity_Copy_Sheet.ucNullable = false;
      this.ucQuantity_Copy_Sheet.ucOK = false;
      this.ucQuantity_Copy_Sheet.ucPassMask = false;
      this.ucQuantity_Copy_Sheet.ucProcentValue = int.MinValue;
      this.ucQuantity_Copy_Sheet.ucReadOnly = false;
      this.ucQuantity_Copy_Sheet.ucTextFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
      this.ucQuantity_Copy_Sheet.ucTextLabel = "Количество листов";
      this.ucQuantity_Copy_Sheet.ucTextValue = "";
      this.ucQuantity_Copy_Sheet.ucWidthLabel = 140;
      this.ucQuantity_Copy_Sheet.TextChangedEvent += new xmlControl.gkoTextChangedEvent(this.uc_TextChangedEvent);
      // 
      // ucQuantity_Copy
      // 
      this.ucQuantity_Copy.Dock = System.Windows.Forms.DockStyle.Left;
      this.ucQuantity_Copy.Location = new System.Drawing.Point(0, 0);
      this.ucQuantity_Copy.MaximumSize = new System.Drawing.Size(2000, 24);
      this.ucQuantity_Copy.MinimumSize = new System.Drawing.Size(150, 24);
      this.ucQuantity_Copy.Name = "ucQuantity_Copy";
      this.ucQuantity_Copy.ParentControl = null;
      this.ucQuantity_Copy.Size = new System.Drawing.Size(276, 24);
      this.ucQuantity_Copy.TabIndex = 15;
      this.ucQuantity_Copy.ucChanged = true;
      this.ucQuantity_Copy.ucCheckOK = true;
      this.ucQuantity_Copy.ucClearButton = false;
      this.ucQuantity_Copy.ucDataType = xmlControl.euDataType.dtInt;
      this.ucQuantity_Copy.ucDateValue = new System.DateTime(1901, 1, 1, 0, 0, 0, 0);
      this.ucQuantity_Copy.ucDoubleValue = -1.7976931348623157E+308;
      this.ucQuantity_Copy.ucHintValue = "";
      this.ucQuantity_Copy.ucIntValue = -2147483648;
      this.ucQuantity_Copy.ucLabelAlign = System.Drawing.ContentAlignment.MiddleLeft;
      this.ucQuantity_Copy.ucLabelFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
      this.ucQuantity_Copy.ucMask = "";
      this.ucQuantity_Copy.ucNullable = false;
      this.ucQuantity_Copy.ucOK = false;
      this.ucQuantity_Copy.ucPassMask = false;
      this.ucQuantity_Copy.ucProcentValue = int.MinValue;
      this.ucQuantity_Copy.ucReadOnly = false;
      this.ucQuantity_Copy.ucTextFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
      this.ucQuantity_Copy.ucTextLabel = "Кол-во экземпляров";
      this.ucQuantity_Copy.ucTextValue = "";
      this.ucQuantity_Copy.ucWidthLabel = 140;
      this.ucQuantity_Copy.TextChangedEvent += new xmlControl.gkoTextChangedEvent(this.uc_TextChangedEvent);
      // 
      // gbOriginal
      // 
      this.gbOriginal.Controls.Add(this.panel2);
      this.gbOriginal.Dock = System.Windows.Forms.DockStyle.Top;
      this.gbOriginal.Location = new System.Drawing.Point(147, 0);
      this.gbOriginal.Name = "gbOriginal";
      this.gbOriginal.Size = new System.Drawing.Size(607, 49);
      this.gbOriginal.TabIndex = 9;
      this.gbOriginal.TabStop = false;
      this.gbOriginal.Text = "Подлинник";
      // 
      // gbCopy
      // 
      this.gbCopy.Controls.Add(this.panel3);
      this.gbCopy.Dock = System.Windows.Forms.DockStyle.Top;
      this.gbCopy.Location = new System.Drawing.Point(147, 49);
      this.gbCopy.Name = "gbCopy";
      this.gbCopy.Size = new System.Drawing.Size(607, 52);
      this.gbCopy.TabIndex = 13;
      this.gbCopy.TabStop = false;
      this.gbCopy.Text = "Копия";
      // 
      // panel4
      // 
      this.panel4.Controls.Add(this.gbCopy);
      this.panel4.Controls.Add(this.gbOriginal);
      this.panel4.Controls.Add(this.panel5);
      this.panel4.Dock = System.Windows.Forms.DockStyle.Top;
      this.panel4.Location = new System.Drawing.Point(5, 29);
      this.panel4.Name = "panel4";
      this.panel4.Size = new System.Drawing.Size(754, 106);
      this.panel4.TabIndex = 2;
      // 
      // panel5
      // 
      this.panel5.Controls.Add(this.groupBox3);
      this.panel5.Dock = System.Windows.Forms.DockStyle.Left;
      this.panel5.Location = new System.Drawing.Point(0, 0);
      this.panel5.Name = "panel5";
      this.panel5.Size = new System.Drawing.Size(147, 106);
      this.panel5.TabIndex = 3;
      // 
      // groupBox3
      // 
      this.groupBox3.Controls.Add(this.rbElectron);
      this.groupBox3.Controls.Add(this.rbOriginalAndCopy);
      this.groupBox3.Controls.Add(this.rbCopy);
      this.groupBox3.Controls.Add(this.rbOriginal);
      this.groupBox3.Dock = System.Windows.Forms.DockStyle.Fill;
      this.groupBox3.Location = new System.Drawing.Point(0, 0);
      this.groupBox3.Name = "groupBox3";
      this.groupBox3.Size = new System.Drawing.Size(147, 106);
      this.groupBox3.TabIndex = 4;
      this.groupBox3.TabStop = false;
      this.groupBox3.Text = "Количество документов";
      // 
      // rbElectron
      // 
      this.rbElectron.AutoSize = true;
      this.rbElectron.Dock = System.Windows.Forms.DockStyle.Top;
      this.rbElectron.Location = new System.Drawing.Point(3, 67);
      this.rbElectron.Name = "rbElectron";
      this.rbElectron.Size = new System.Drawing.Size(141, 17);
      this.rbElectron.TabIndex = 8;
      this.rbElectron.Text = "В электронном виде";
      this.rbElectron.UseVisualStyleBackColor = true;
      this.rbElectron.CheckedChanged += new System.EventHandler(this.cbElectron_CheckedChanged);
      // 
      // rbOriginalAndCopy
      // 
      this.rbOriginalAndCopy.AutoSize = true;
      this.rbOriginalAndCopy.Dock = System.Windows.Forms.DockStyle.Top;
      this.rbOriginalAndCopy.Location = new System.Drawing.Point(3, 50);
      this.rbOriginalAndCopy.Name = "rbOriginalAndCopy";
      this.rbOriginalAndCopy.Size = new System.Drawing.Size(141, 17);
      this.rbOriginalAndCopy.TabIndex = 7;
      this.rbOriginalAndCopy.Text = "Подлинники и копии";
      this.rbOriginalAndCopy.UseVisualStyleBackColor = true;
      this.rbOriginalAndCopy.CheckedChanged += new System.EventHandler(this.rbOriginal_CheckedChanged);
      // 
      // rbCopy
      // 
      this.rbCopy.AutoSize = true;
      this.rbCopy.Dock = System.Windows.Forms.DockStyle.Top;
      this.rbCopy.Location = new System.Drawing.Point(3, 33);
      this.rbCopy.Name = "rbCopy";
      this.rbCopy.Size = new System.Drawing.Size(141, 17);
      this.rbCopy.TabIndex = 6;
      this.rbCopy.Text = "Копия";
      this.rbCopy.UseVisualStyleBackColor = true;
      this.rbCopy.CheckedChanged += new System.EventHandler(this.rbOriginal_CheckedChanged);
      // 
      // rbOriginal
      // 
      this.rbOriginal.AutoSize = true;
      this.rbOriginal.Checked = true;
      this.rbOriginal.Dock = System.Windows.Forms.DockStyle.Top;
      this.rbOriginal.Location = new System.Drawing.Point(3, 16);
      this.rbOriginal.Name = "rbOriginal";
      this.rbOriginal.Size = new System.Drawing.Size(141, 17);
      this.rbOriginal.TabIndex = 5;
      this.rbOriginal.TabStop = true;
      this.rbOriginal.Text = "Подлинник";
      this.rbOriginal.UseVisualStyleBackColor = true;
      this.rbOriginal.CheckedChanged += new System.EventHandler(this.rbOriginal_CheckedChanged);
      // 
      // ucFile_Name
      // 
      this.ucFile_Name.Dock = System.Windows.Forms.DockStyle.Top;
      this.ucFile_Name.Location = new System.Drawing.Point(5, 159);
      this.ucFile_Name.MaximumSize = new System.Drawing.Size(2000, 24);
      this.ucFile_Name.MinimumSize = new System.Drawing.Size(150, 24);
      this.ucFile_Name.Name = "ucFile_Name";
      this.ucFile_Name.Size = new System.Drawing.Size(754, 24);
      this.ucFile_Name.TabIndex = 18;
      this.ucFile_Name.ucChanged = false;
      this.ucFile_Name.ucClearVisible = true;
      this.ucFile_Name.ucCODE = "";
      this.ucFile_Name.ucDOC = "";
      this.ucFile_Name.ucDocEnabled = true;
      this.ucFile_Name.ucDOCId = -1;
      this.ucFile_Name.ucDocVisible = false;
      this.ucFile_Name.ucEnableEdit = false;
      this.ucFile_Name.ucLabelFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
      this.ucFile_Name.ucNullable = false;
      this.ucFile_Name.ucOK = false;
      this.ucFile_Name.ucReadOnly = false;
      this.ucFile_Name.ucSelectEnabled = true;
      this.ucFile_Name.ucTextLabel = "Имя файла";
      this.ucFile_Name.ucTextName = "";
      this.ucFile_Name.ucTextOnly = false;
      this.ucFile_Name.ucTextShort = "";
      this.ucFile_Name.ucTextValue = "";
      this.ucFile_Name.ucToolTipClear = "Очистить значение";
      this.ucFile_Name.ucToolTipDoc = "Документ";
      this.ucFile_Name.ucToolTipSelect = "Выбор";
      this.ucFile_Name.ucWidthLabel = 140;
      this.ucFile_Name.TextChangedEvent += new xmlControl.gkoTextChangedEvent(this.uc_TextChangedEvent);
      this.ucFile_Name.TextSprCODEChangedEvent += new alvaVel.ucTextSprCODE.gkoTextSprCODEChangedEvent(this.ucFile_Name_TextSprCODEChangedEvent);
      this.ucFile_Name.TextSprClearEvent += new xmlControl.gkoTextSprClearEvent(this.uc_TextSprClearEvent);
      // 
      // ucFile_Type
      // 
      this.ucFile_Type.Dock = System.Windows.Forms.DockStyle.Top;
      this.ucFile_Type.Location = new System.Drawing.Point(5, 135);
      this.ucFile_Type.MaximumSize = new System.Drawing.Size(2000, 24);
      this.ucFile_Type.MinimumSize = new System.Drawing.Size(150, 24);
      this.ucFile_Type.Name = "ucFile_Type";
      this.ucFile_Type.Size = new System.Drawing.Size(754, 24);
      this.ucFile_Type.TabIndex = 17;
      this.ucFile_Type.ucChanged = false;
      this.ucFile_Type.ucClearVisible = true;
      this.ucFile_Type.ucCODE = "";
      this.ucFile_Type.ucDOC = "";
      this.ucFile_Type.ucDocEnabled = true;
      this.ucFile_Type.ucDOCId = -1;
      this.ucFile_Type.ucDocVisible = false;
      this.ucFile_Type.ucEnableEdit = false;
      this.ucFile_Type.ucLabelFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
      this.ucFile_Type.ucNullable = false;
      this.ucFile_Type.ucOK = false;
      this.ucFile_Type.ucReadOnly = false;
      this.ucFile_Type.ucSelectEnabled = true;
      this.ucFile_Type.ucTextLabel = "Тип файла";
      this.ucFile_Type.ucTextName = "";
      this.ucFile_Type.ucTextOnly = false;
      this.ucFile_Type.ucTextShort = "";
      this.ucFile_Type.ucTextValue = "";
      this.ucFile_Type.ucToolTipClear = "Очистить значение";
      this.ucFile_Type.ucToolTipDoc = "Документ";
      this.ucFile_Type.ucToolTipSelect = "Выбор";
      this.ucFile_Type.ucWidthLabel = 140;
      this.ucFile_Type.TextChangedEvent += new xmlControl.gkoTextChangedEvent(this.uc_TextChangedEvent);
      this.ucFile_Type.TextSprCODEChangedEvent += new alvaVel.ucTextSprCODE.gkoTextSprCODEChangedEvent(this.ucFile_Type_TextSprCODEChangedEvent);
      this.ucFile_Type.TextSprClearEvent += new xmlControl.gkoTextSprClearEvent(this.uc_TextSprClearEvent);
      // 
      // frmEditAppliedDocument
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.ClientSize = new System.Drawing.Size(764, 412);
      this.Controls.Add(this.ucFile_Name);
      this.Controls.Add(this.ucFile_Type);
      this.Controls.Add(this.panel16);
      this.Controls.Add(this.panel4);
      this.Controls.Add(this.panel1);
      this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
      this.Name = "frmEditAppliedDocument";
      this.Padding = new System.Windows.Forms.Padding(5);
      this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
      this.Text = "Редактировать представленный документ";
      this.panel1.ResumeLayout(false);
      this.panel16.ResumeLayout(false);
      this.panel2.ResumeLayout(false);
      this.panel3.ResumeLayout(false);
      this.gbOriginal.ResumeLayout(false);
      this.gbCopy.ResumeLayout(false);
      this.panel4.ResumeLayout(false);
      this.panel5.ResumeLayout(false);
      this.groupBox3.ResumeLayout(false);
      this.groupBox3.PerformLayout();
      this.ResumeLayout(false);
      this.PerformLayout();

    }

    #endregion

    private System.Windows.Forms.Panel panel1;
    private alvaVel.ucTextSpr ucDocument;
    private System.Windows.Forms.Panel panel16;
    private System.Windows.Forms.Button btnSave;
    private System.Windows.Forms.Panel panel17;
    private System.Windows.Forms.Button btnCancel;
    private System.Windows.Forms.Panel panel2;
    private alvaVel.ucText ucQuantity_Original_Sheet;
    private alvaVel.ucText ucQuantity_Original;
    private System.Windows.Forms.Panel panel3;
    private alvaVel.ucText ucQuantity_Copy_Sheet;
    private alvaVel.ucText ucQuantity_Copy;
    private alvaVel.ucTextSprCODE ucFile_Name;
    private alvaVel.ucTextSprCODE ucFile_Type;
    private System.Windows.Forms.GroupBox gbOriginal;
    private System.Windows.Forms.GroupBox gbCopy;
    private System.Windows.Forms.Panel panel4;
    private System.Windows.Forms.Panel panel5;
    private System.Windows.Forms.RadioButton rbOriginal;
    private System.Windows.Forms.GroupBox groupBox3;
    private System.Windows.Forms.RadioButton rbElectron;
    private System.Windows.Forms.RadioButton rbOriginalAndCopy;
    private System.Windows.Forms.RadioButton rbCopy;
  }
}
