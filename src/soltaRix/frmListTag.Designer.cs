namespace soltaRix
{
  partial class frmListTag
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
      this.ucCompanyStrax1 = new ucTagList();
      this.SuspendLayout();
      // 
      // ucCompanyStrax1
      // 
      this.ucCompanyStrax1.Dock = System.Windows.Forms.DockStyle.Fill;
      this.ucCompanyStrax1.Location = new System.Drawing.Point(0, 0);
      this.ucCompanyStrax1.Name = "ucCompanyStrax1";
      this.ucCompanyStrax1.Size = new System.Drawing.Size(804, 342);
      this.ucCompanyStrax1.TabIndex = 0;
      // 
      // frmListTag
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.ClientSize = new System.Drawing.Size(804, 342);
      this.Controls.Add(this.ucCompanyStrax1);
      this.KeyPreview = true;
      this.Name = "frmListTag";
      this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
      this.Text = "Список тэгов";
      this.Load += new System.EventHandler(this.frmListCompanyStrax_Load);
      this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmListOsnovanie_KeyDown);
      this.ResumeLayout(false);
    }

    public ucTagList ucCompanyStrax1;
  }
}
