/*
 * Form wrapping a docked ucNews control, whose list's selected record is exposed through Current.
 */
using System;
using System.Windows.Forms;


namespace soltaRix
{
  public partial class frmListNews : Form
  {
    public alvaVel.recRecord Current
    {
      get { return ucCompanyStrax1.lstStrax.Current; }
    }
    public frmListNews()
    {
      InitializeComponent();
    }
    public void InitData(long id)
    {
      // The select and edit flags are fixed here as false and true; only the id varies.
      ucCompanyStrax1.InitData(id, false,true);
    }
    private void frmListCompanyStrax_Load(object sender, EventArgs e)
    {
      ucCompanyStrax1.lstStrax.SetSelection();
    }
    private void frmListCompany_KeyDown(object sender, KeyEventArgs e)
    {
      // KeyPreview lets Escape arrive here while a child control has focus.
      if (e.KeyCode == Keys.Escape)
        Close();
    }
  }
}
