namespace soltaRix
{
partial class frmEditWorkSt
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
        this.ucSprCompany = new euControl.ucTextSpr();
        this.ucDolg = new alvaVel.ucText();
        this.panel3 = new System.Windows.Forms.Panel();
        this.button2 = new System.Windows.Forms.Button();
        this.button1 = new System.Windows.Forms.Button();
        this.ucDesc = new alvaVel.ucText();
        this.ucWorkType = new euControl.ucTextSpr();
        this.ucStartDate = new alvaVel.ucText();
        this.ucEndDate = new alvaVel.ucText();
        this.panel3.SuspendLayout();
        this.SuspendLayout();
        // 
        // ucSprCompany
        // 
        this.ucSprCompany.Dock = System.Windows.Forms.DockStyle.Top;
        this.ucSprCompany.Location = new System.Drawing.Point(0, 24);
        this.ucSprCompany.MaximumSize = new System.Drawing.Size(2000, 24);
        this.ucSprCompany.MinimumSize = new System.Drawing.Size(150, 24);
        this.ucSprCompany.Name = "ucSprCompany";
        this.ucSprCompany.Size = new System.Drawing.Size(695, 24);
        this.ucSprCompany.TabIndex = 1;
        this.ucSprCompany.ucChanged = false;
        this.ucSprCompany.ucNullable = false;
        this.ucSprCompany.ucOK = false;
        this.ucSprCompany.ucReadOnly = true;
        this.ucSprCompany.ucTextLabel = "Компания";
        this.ucSprCompany.ucTextOnly = false;
        this.ucSprCompany.ucTextValue = "";
        this.ucSprCompany.ucValue = ((long)(-1));
        this.ucSprCompany.ucWidthLabel = 120;
        this.ucSprCompany.TextChangedEvent += new xmlControl.gkoTextChangedEvent(this.ucI_TextChangedEvent);
        this.ucSprCompany.TextSprChangedEvent += new xmlControl.gkoTextSprChangedEvent(this.ucSprCompany_TextSprChangedEvent);
        // 
        // ucDolg
        // 
        this.ucDolg.Dock = System.Windows.Forms.DockStyle.Top;
        this.ucDolg.Location = new System.Drawing.Point(0, 48);
        this.ucDolg.MaximumSize = new System.Drawing.Size(2000, 24);
        this.ucDolg.MinimumSize = new System.Drawing.Size(150, 24);
        this.ucDolg.Name = "ucDolg";
        this.ucDolg.ParentControl = null;
        this.ucDolg.Size = new System.Drawing.Size(695, 24);
        this.ucDolg.TabIndex = 2;
        this.ucDolg.ucChanged = false;
        this.ucDolg.ucCheckOK = true;
        this.ucDolg.ucClearButton = false;
        this.ucDolg.ucDataType = xmlControl.euDataType.dtText;
        this.ucDolg.ucDateValue = new System.DateTime(1901, 1, 1, 0, 0, 0, 0);
        this.ucDolg.ucDoubleValue = 0D;
        this.ucDolg.ucIntValue = 0;
        this.ucDolg.ucLabelAlign = System.Drawing.ContentAlignment.MiddleLeft;
        this.ucDolg.ucMask = "";
        this.ucDolg.ucNullable = true;
        this.ucDolg.ucOK = false;
        this.ucDolg.ucPassMask = false;
        this.ucDolg.ucReadOnly = false;
        this.ucDolg.ucTextFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
        this.ucDolg.ucTextLabel = "Должность";
        this.ucDolg.ucTextValue = "";
        this.ucDolg.ucWidthLabel = 120;
        this.ucDolg.TextChangedEvent += new xmlControl.gkoTextChangedEvent(this.ucI_TextChangedEvent);
        // 
        // panel3
        // 
        this.panel3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
        this.panel3.Controls.Add(this.button2);
        this.panel3.Controls.Add(this.button1);
        this.panel3.Dock = System.Windows.Forms.DockStyle.Bottom;
        this.panel3.Location = new System.Drawing.Point(0, 239);
        this.panel3.Name = "panel3";
        this.panel3.Size = new System.Drawing.Size(695, 32);
        this.panel3.TabIndex = 7;
        // 
        // button2
        // 
        this.button2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
        this.button2.DialogResult = System.Windows.Forms.DialogResult.Cancel;
        this.button2.Location = new System.Drawing.Point(534, 4);
        this.button2.Name = "button2";
        this.button2.Size = new System.Drawing.Size(75, 23);
        this.button2.TabIndex = 9;
        this.button2.Text = "Отмена";
        this.button2.UseVisualStyleBackColor = true;
        // 
        // button1
        // 
        this.button1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
        this.button1.DialogResult = System.Windows.Forms.DialogResult.OK;
        this.button1.Enabled = false;
        this.button1.Location = new System.Drawing.Point(615, 4);
        this.button1.Name = "button1";
        this.button1.Size = new System.Drawing.Size(75, 23);
        this.button1.TabIndex = 8;
        this.button1.Text = "Сохранить";
        this.button1.UseVisualStyleBackColor = true;
        this.button1.Click += new System.EventHandler(this.button1_Click);
        // 
        // ucDesc
        // 
        this.ucDesc.Dock = System.Windows.Forms.DockStyle.Top;
        this.ucDesc.Location = new System.Drawing.Point(0, 120);
        this.ucDesc.MaximumSize = new System.Drawing.Size(2000, 24);
        this.ucDesc.MinimumSize = new System.Drawing.Size(150, 24);
        this.ucDesc.Name = "ucDesc";
        this.ucDesc.ParentControl = null;
        this.ucDesc.Size = new System.Drawing.Size(695, 24);
        this.ucDesc.TabIndex = 5;
        this.ucDesc.ucChanged = false;
        this.ucDesc.ucCheckOK = true;
        this.ucDesc.ucClearButton = false;
        this.ucDesc.ucDataType = xmlControl.euDataType.dtText;
        this.ucDesc.ucDateValue = new System.DateTime(1901, 1, 1, 0, 0, 0, 0);
        this.ucDesc.ucDoubleValue = 0D;
        this.ucDesc.ucIntValue = 0;
        this.ucDesc.ucLabelAlign = System.Drawing.ContentAlignment.MiddleLeft;
        this.ucDesc.ucMask = "";
        this.ucDesc.ucNullable = true;
        this.ucDesc.ucOK = false;
        this.ucDesc.ucPassMask = false;
        this.ucDesc.ucReadOnly = false;
        this.ucDesc.ucTextFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
        this.ucDesc.ucTextLabel = "Примечание";
        this.ucDesc.ucTextValue = "";
        this.ucDesc.ucWidthLabel = 120;
        this.ucDesc.TextChangedEvent += new xmlControl.gkoTextChangedEvent(this.ucI_TextChangedEvent);
        // 
        // ucWorkType
        // 
        this.ucWorkType.Dock = System.Windows.Forms.DockStyle.Top;
        this.ucWorkType.Location = new System.Drawing.Point(0, 0);
        this.ucWorkType.MaximumSize = new System.Drawing.Size(2000, 24);
        this.ucWorkType.MinimumSize = new System.Drawing.Size(150, 24);
        this.ucWorkType.Name = "ucWorkType";
        this.ucWorkType.Size = new System.Drawing.Size(695, 24);
        this.ucWorkType.TabIndex = 0;
        this.ucWorkType.ucChanged = false;
        this.ucWorkType.ucNullable = false;
        this.ucWorkType.ucOK = false;
        this.ucWorkType.ucReadOnly = true;
        this.ucWorkType.ucTextLabel = "Тип работы";
        this.ucWorkType.ucTextOnly = false;
        this.ucWorkType.ucTextValue = "";
        this.ucWorkType.ucValue = ((long)(-1));
        this.ucWorkType.ucWidthLabel = 120;
        this.ucWorkType.TextChangedEvent += new xmlControl.gkoTextChangedEvent(this.ucWorkType_TextChangedEvent);
        this.ucWorkType.TextSprChangedEvent += new xmlControl.gkoTextSprChangedEvent(this.ucWorkType_TextSprChangedEvent);
        // 
        // ucStartDate
        // 
        this.ucStartDate.Dock = System.Windows.Forms.DockStyle.Top;
        this.ucStartDate.Location = new System.Drawing.Point(0, 72);
        this.ucStartDate.MaximumSize = new System.Drawing.Size(2000, 24);
        this.ucStartDate.MinimumSize = new System.Drawing.Size(150, 24);
        this.ucStartDate.Name = "ucStartDate";
        this.ucStartDate.ParentControl = null;
        this.ucStartDate.Size = new System.Drawing.Size(695, 24);
        this.ucStartDate.TabIndex = 3;
        this.ucStartDate.ucChanged = false;
        this.ucStartDate.ucCheckOK = true;
        this.ucStartDate.ucClearButton = false;
        this.ucStartDate.ucDataType = xmlControl.euDataType.dtDate;
        this.ucStartDate.ucDateValue = new System.DateTime(1901, 1, 1, 0, 0, 0, 0);
        this.ucStartDate.ucDoubleValue = 0D;
        this.ucStartDate.ucIntValue = 0;
        this.ucStartDate.ucLabelAlign = System.Drawing.ContentAlignment.MiddleLeft;
        this.ucStartDate.ucMask = "";
        this.ucStartDate.ucNullable = true;
        this.ucStartDate.ucOK = false;
        this.ucStartDate.ucPassMask = false;
        this.ucStartDate.ucReadOnly = false;
        this.ucStartDate.ucTextFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
        this.ucStartDate.ucTextLabel = "Дата заключения ТД";
        this.ucStartDate.ucTextValue = "";
        this.ucStartDate.ucWidthLabel = 120;
        this.ucStartDate.TextChangedEvent += new xmlControl.gkoTextChangedEvent(this.ucI_TextChangedEvent);
        // 
        // ucEndDate
        // 
        this.ucEndDate.Dock = System.Windows.Forms.DockStyle.Top;
        this.ucEndDate.Location = new System.Drawing.Point(0, 96);
        this.ucEndDate.MaximumSize = new System.Drawing.Size(2000, 24);
        this.ucEndDate.MinimumSize = new System.Drawing.Size(150, 24);
        this.ucEndDate.Name = "ucEndDate";
        this.ucEndDate.ParentControl = null;
        this.ucEndDate.Size = new System.Drawing.Size(695, 24);
        this.ucEndDate.TabIndex = 4;
        this.ucEndDate.ucChanged = false;
        this.ucEndDate.ucCheckOK = true;
        this.ucEndDate.ucClearButton = false;
        this.ucEndDate.ucDataType = xmlControl.euDataType.dtDate;
        this.ucEndDate.ucDateValue = new System.DateTime(1901, 1, 1, 0, 0, 0, 0);
        this.ucEndDate.ucDoubleValue = 0D;
        this.ucEndDate.ucIntValue = 0;
        this.ucEndDate.ucLabelAlign = System.Drawing.ContentAlignment.MiddleLeft;
        this.ucEndDate.ucMask = "";
        this.ucEndDate.ucNullable = true;
        this.ucEndDate.ucOK = false;
        this.ucEndDate.ucPassMask = false;
        this.ucEndDate.ucReadOnly = false;
        this.ucEndDate.ucTextFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
        this.ucEndDate.ucTextLabel = "Дата окончания ТД";
        this.ucEndDate.ucTextValue = "";
        this.ucEndDate.ucWidthLabel = 120;
        this.ucEndDate.TextChangedEvent += new xmlControl.gkoTextChangedEvent(this.ucI_TextChangedEvent);
        // 
        // frmEditWorkSt
        // 
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.ClientSize = new System.Drawing.Size(695, 271);
        this.Controls.Add(this.ucDesc);
        this.Controls.Add(this.ucEndDate);
        this.Controls.Add(this.ucStartDate);
        this.Controls.Add(this.panel3);
        this.Controls.Add(this.ucDolg);
        this.Controls.Add(this.ucSprCompany);
        this.Controls.Add(this.ucWorkType);
        this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
        this.KeyPreview = true;
        this.Name = "frmEditWorkSt";
        this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
        this.Text = "Сведения о работе";
        this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmEditWork_KeyDown);
        this.panel3.ResumeLayout(false);
        this.ResumeLayout(false);

    }

    #endregion

    private euControl.ucTextSpr ucSprCompany;
    private alvaVel.ucText ucDolg;
    private System.Windows.Forms.Panel panel3;
    private System.Windows.Forms.Button button2;
    private System.Windows.Forms.Button button1;
    private alvaVel.ucText ucDesc;
    private euControl.ucTextSpr ucWorkType;
    private alvaVel.ucText ucStartDate;
    private alvaVel.ucText ucEndDate;
}
}
