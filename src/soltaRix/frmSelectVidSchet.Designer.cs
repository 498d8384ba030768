namespace soltaRix
{
partial class frmSelectVidSchet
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
        this.panel3 = new System.Windows.Forms.Panel();
        this.button1 = new System.Windows.Forms.Button();
        this.rbDigital = new System.Windows.Forms.RadioButton();
        this.rbPaper = new System.Windows.Forms.RadioButton();
        this.panel3.SuspendLayout();
        this.SuspendLayout();
        // 
        // panel3
        // 
        this.panel3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
        this.panel3.Controls.Add(this.button1);
        this.panel3.Dock = System.Windows.Forms.DockStyle.Bottom;
        this.panel3.Location = new System.Drawing.Point(0, 96);
        this.panel3.Name = "panel3";
        this.panel3.Size = new System.Drawing.Size(184, 25);
        this.panel3.TabIndex = 3;
        // 
        // button1
        // 
        this.button1.DialogResult = System.Windows.Forms.DialogResult.OK;
        this.button1.Dock = System.Windows.Forms.DockStyle.Right;
        this.button1.Location = new System.Drawing.Point(107, 0);
        this.button1.Name = "button1";
        this.button1.Size = new System.Drawing.Size(75, 23);
        this.button1.TabIndex = 4;
        this.button1.Text = "Выбрать";
        this.button1.UseVisualStyleBackColor = true;
        // 
        // rbDigital
        // 
        this.rbDigital.AutoSize = true;
        this.rbDigital.Location = new System.Drawing.Point(48, 24);
        this.rbDigital.Name = "rbDigital";
        this.rbDigital.Size = new System.Drawing.Size(93, 17);
        this.rbDigital.TabIndex = 4;
        this.rbDigital.TabStop = true;
        this.rbDigital.Text = "Электронный";
        this.rbDigital.UseVisualStyleBackColor = true;
        this.rbDigital.CheckedChanged += new System.EventHandler(this.rbDigital_CheckedChanged);
        // 
        // rbPaper
        // 
        this.rbPaper.AutoSize = true;
        this.rbPaper.Location = new System.Drawing.Point(48, 56);
        this.rbPaper.Name = "rbPaper";
        this.rbPaper.Size = new System.Drawing.Size(79, 17);
        this.rbPaper.TabIndex = 5;
        this.rbPaper.TabStop = true;
        this.rbPaper.Text = "Бумажный";
        this.rbPaper.UseVisualStyleBackColor = true;
        this.rbPaper.CheckedChanged += new System.EventHandler(this.rbDigital_CheckedChanged);
        // 
        // frmSelectVidSchet
        // 
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.ClientSize = new System.Drawing.Size(184, 121);
        this.Controls.Add(this.rbPaper);
        this.Controls.Add(this.rbDigital);
        this.Controls.Add(this.panel3);
        this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
        this.KeyPreview = true;
        this.Name = "frmSelectVidSchet";
        this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
        this.Text = "Выбор типа счета";
        this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmSelectDatePeriod_FormClosing);
        this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmSelectDatePeriod_KeyDown);
        this.panel3.ResumeLayout(false);
        this.ResumeLayout(false);
        this.PerformLayout();

    }

    #endregion

    private System.Windows.Forms.Panel panel3;
    private System.Windows.Forms.Button button1;
    private System.Windows.Forms.RadioButton rbDigital;
    private System.Windows.Forms.RadioButton rbPaper;

}
}
