/*
 * Dialog listing the portal answers of one request through a ucListPortal that fills the form.
 * InitData hands the whole reqRequest, the current id and the view-button flag straight to the
 * control. On Load the grid's selection is set, and with KeyPreview on, Escape closes the form
 * from any child control.
 */
using System;
using System.Windows.Forms;
using xmlType;

namespace XMLRequest
{
  /// <summary>
  /// Ответы портала по заявлению
  /// </summary>
  public class frmListPortal : Form
  {
    public ucListPortal ucListPortal1;
    private System.ComponentModel.IContainer components = null;

    public frmListPortal()
    {
      InitializeComponent();
    }

    public void InitData(reqRequest request, long currentId, bool viewbutton)
    {
      ucListPortal1.InitData(request, currentId, viewbutton);
    }

    private void frmListPortal_Load(object sender, EventArgs e)
    {
      ucListPortal1.lstStrax.SetSelection();
    }

    private void frmListPortal_KeyDown(object sender, KeyEventArgs e)
    {
      if (e.KeyCode == Keys.Escape) Close();
    }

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
      this.ucListPortal1 = new ucListPortal();
      this.SuspendLayout();
      // 
      // ucListPortal1
      // 
      this.ucListPortal1.Dock = DockStyle.Fill;
      this.ucListPortal1.Location = new System.Drawing.Point(0, 0);
      this.ucListPortal1.Name = "ucListPortal1";
      this.ucListPortal1.Size = new System.Drawing.Size(640, 400);
      this.ucListPortal1.TabIndex = 0;
      // 
      // frmListPortal
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = AutoScaleMode.Font;
      this.ClientSize = new System.Drawing.Size(640, 400);
      this.Controls.Add(this.ucListPortal1);
      this.KeyPreview = true;
      this.Name = "frmListPortal";
      this.StartPosition = FormStartPosition.CenterScreen;
      this.Text = "Ответы портала";
      this.Load += new EventHandler(this.frmListPortal_Load);
      this.KeyDown += new KeyEventHandler(this.frmListPortal_KeyDown);
      this.ResumeLayout(false);
    }
  }
}
