/*
 * Dialog listing the objects of one request through a ucListObj that fills the form. InitData
 * passes the request id, the current id and the view-button flag straight to the control. On Load
 * the grid's selection is set, and with KeyPreview on, Escape closes the form from any child
 * control.
 */
using System;
using System.Windows.Forms;

namespace XMLRequest
{
  /// <summary>
  /// Список объектов недвижимости заявления
  /// </summary>
  public class frmListObj : Form
  {
    public ucListObj ucListObj1;
    private System.ComponentModel.IContainer components = null;

    public frmListObj()
    {
      InitializeComponent();
    }

    public void InitData(long requestId, long currentId, bool viewbutton)
    {
      ucListObj1.InitData(requestId, currentId, viewbutton);
    }

    private void frmListObj_Load(object sender, EventArgs e)
    {
      ucListObj1.lstStrax.SetSelection();
    }

    private void frmListObj_KeyDown(object sender, KeyEventArgs e)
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
      this.ucListObj1 = new ucListObj();
      this.SuspendLayout();
      // 
      // ucListObj1
      // 
      this.ucListObj1.Dock = DockStyle.Fill;
      this.ucListObj1.Location = new System.Drawing.Point(0, 0);
      this.ucListObj1.Name = "ucListObj1";
      this.ucListObj1.Size = new System.Drawing.Size(640, 400);
      this.ucListObj1.TabIndex = 0;
      // 
      // frmListObj
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = AutoScaleMode.Font;
      this.ClientSize = new System.Drawing.Size(640, 400);
      this.Controls.Add(this.ucListObj1);
      this.KeyPreview = true;
      this.Name = "frmListObj";
      this.StartPosition = FormStartPosition.CenterScreen;
      this.Text = "Объекты недвижимости";
      this.Load += new EventHandler(this.frmListObj_Load);
      this.KeyDown += new KeyEventHandler(this.frmListObj_KeyDown);
      this.ResumeLayout(false);
    }
  }
}
