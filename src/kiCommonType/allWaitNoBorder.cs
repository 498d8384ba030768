/*
 * Borderless, always-on-top wait window. Both ShowText overloads fill its labels, show it, and
 * return at once, so the caller keeps running while the window stays up.
 */
using System;
using System.Windows.Forms;

namespace kiCommonType
{
  public partial class allWaitNoBorder : Form
  {
    public allWaitNoBorder()
    {
      InitializeComponent();
    }

    private void button1_Click(object sender, EventArgs e)
    {
      this.Close();
    }

    public void ShowText(string text)
    {
      
      this.lbText.Text = text;
      this.Text = text;
      this.Show();
      // Pending messages are processed here, so the window paints now even if the caller keeps the
      // UI thread busy afterwards.
      Application.DoEvents();
    }
    public void ShowText(string text, string caption)
    {

      this.Text = text;
      this.lbText.Text = text;
      this.lbCaption.Text = caption;
      this.Show();
      Application.DoEvents();
    }
  }
}
