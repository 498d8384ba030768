/*
 * Modal picker that lays one ucListDocument over its whole client area. The caller calls InitData,
 * which only forwards to the control, then shows the form and reads Current, which is the grid's
 * current record. On Load the grid's selection is set, and because KeyPreview is on, Escape closes
 * the form from any child control.
 */
using System;
using System.Windows.Forms;
using alvaVel;
using xmlType;

namespace XMLRequest
{
  /// <summary>
  /// Выбор документа заявления; after OK the caller reads Current
  /// </summary>
  public class frmListDocument : Form
  {
    public ucListDocument ucListDocument1;
    private System.ComponentModel.IContainer components = null;

    public frmListDocument()
    {
      InitializeComponent();
    }

    public recRecord Current
    {
      get { return ucListDocument1.lstStrax.Current; }
    }

    public void InitData(long currentId, bool viewbutton, reqDocumentType doctype, long id_request)
    {
      ucListDocument1.InitData(currentId, viewbutton, doctype, id_request);
    }

    private void frmListDocument_Load(object sender, EventArgs e)
    {
      ucListDocument1.lstStrax.SetSelection();
    }

    private void frmListDocument_KeyDown(object sender, KeyEventArgs e)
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
      this.ucListDocument1 = new ucListDocument();
      this.SuspendLayout();
      // 
      // ucListDocument1
      // 
      this.ucListDocument1.Dock = DockStyle.Fill;
      this.ucListDocument1.Location = new System.Drawing.Point(0, 0);
      this.ucListDocument1.Name = "ucListDocument1";
      this.ucListDocument1.Size = new System.Drawing.Size(640, 400);
      this.ucListDocument1.TabIndex = 0;
      // 
      // frmListDocument
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = AutoScaleMode.Font;
      this.ClientSize = new System.Drawing.Size(640, 400);
      this.Controls.Add(this.ucListDocument1);
      this.KeyPreview = true;
      this.Name = "frmListDocument";
      this.StartPosition = FormStartPosition.CenterScreen;
      this.Text = "Документы";
      this.Load += new EventHandler(this.frmListDocument_Load);
      this.KeyDown += new KeyEventHandler(this.frmListDocument_KeyDown);
      this.ResumeLayout(false);
    }
  }
}
