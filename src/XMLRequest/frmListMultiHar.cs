/*
 * Modal list of the values of one multiple characteristic, held in a ucListMultiHar that fills the
 * form. InitData forwards all its arguments to the control, and Data reads the values back from
 * the same control through GetData, so Data is meant to be read after InitData has filled it. On
 * Load the grid's selection is set, and with KeyPreview on, Escape closes the form from any child
 * control.
 */
using System;
using System.Windows.Forms;
using xmlControl;

namespace XMLRequest
{
  /// <summary>
  /// Значения множественной характеристики; after the dialog the caller reads Data
  /// </summary>
  public class frmListMultiHar : Form
  {
    public ucListMultiHar ucListMultiHar1;
    private System.ComponentModel.IContainer components = null;

    public frmListMultiHar()
    {
      InitializeComponent();
    }

    public void InitData(string data, string code, bool viewbutton, euDataType datatype, string typeobject)
    {
      ucListMultiHar1.InitData(data, code, viewbutton, datatype, typeobject);
    }

    /// <summary>
    /// The values joined with '|', converted for datatype.
    /// </summary>
    public string Data(euDataType datatype)
    {
      return ucListMultiHar1.GetData(datatype);
    }

    private void frmListMultiHar_Load(object sender, EventArgs e)
    {
      ucListMultiHar1.lstStrax.SetSelection();
    }

    private void frmListMultiHar_KeyDown(object sender, KeyEventArgs e)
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
      this.ucListMultiHar1 = new ucListMultiHar();
      this.SuspendLayout();
      // 
      // ucListMultiHar1
      // 
      this.ucListMultiHar1.Dock = DockStyle.Fill;
      this.ucListMultiHar1.Location = new System.Drawing.Point(0, 0);
      this.ucListMultiHar1.Name = "ucListMultiHar1";
      this.ucListMultiHar1.Size = new System.Drawing.Size(480, 360);
      this.ucListMultiHar1.TabIndex = 0;
      // 
      // frmListMultiHar
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = AutoScaleMode.Font;
      this.ClientSize = new System.Drawing.Size(480, 360);
      this.Controls.Add(this.ucListMultiHar1);
      this.KeyPreview = true;
      this.Name = "frmListMultiHar";
      this.StartPosition = FormStartPosition.CenterScreen;
      this.Text = "Значения";
      this.Load += new EventHandler(this.frmListMultiHar_Load);
      this.KeyDown += new KeyEventHandler(this.frmListMultiHar_KeyDown);
      this.ResumeLayout(false);
    }
  }
}
