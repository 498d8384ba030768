/*
 * Wraps a docked ucTagList in a form. Both init methods forward their arguments to the control,
 * Load applies the list's selection, and Current returns its selected record.
 */
using System;
using System.Windows.Forms;


namespace soltaRix
{
  public partial class frmListTag : Form
  {
    public alvaVel.recRecord Current
    {
      get { return ucCompanyStrax1.lstStrax.Current; }
    }
    public frmListTag()
    {
      InitializeComponent();
    }
    public void InitData(long id,bool select, bool edit)
    {
      ucCompanyStrax1.InitData(id, select,edit);
    }
    public void InitDataRuk(long id, bool select, bool edit)
    {
      ucCompanyStrax1.InitData(id, select, edit);
    }
    private void frmListCompanyStrax_Load(object sender, EventArgs e)
    {
      ucCompanyStrax1.lstStrax.SetSelection();
    }
    private void frmListOsnovanie_KeyDown(object sender, KeyEventArgs e)
    {
      // The designer sets KeyPreview, so Escape reaches this handler even while the embedded list
      // has focus.
      if (e.KeyCode == Keys.Escape)
        Close();
    }

    private void ucFIO_TextChangedEvent(object sender, bool chahged, bool ok)
    {
    }

    private void ucText2_TextChangedEvent(object sender, bool chahged, bool ok)
    {
    }
  }
}
