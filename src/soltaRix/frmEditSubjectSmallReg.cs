/*
 * Dialog for entering a subject's surname, name, patronymic, login, password and region. A caller
 * fills it through InitDataReg, shows it, and on DialogResult.OK reads the values back through the
 * read-only properties. Every field change runs CheckData, which enables save only while all six
 * inputs report OK. When saving a new record, the login is looked up first and a match blocks
 * closing.
 */
using alvaVel;
using xmlControl;
using System;
using System.Windows.Forms;

namespace soltaRix
{
  public partial class frmEditSubjectSmallReg : Form
  {
    /// <summary>
    /// Starts as true, so a form shown without InitDataReg still runs the login duplicate check on
    /// save.
    /// </summary>
    private bool _new = true;
    public frmEditSubjectSmallReg()
    {
      InitializeComponent();
    }
    public void InitDataReg(string f_subject, string i_subject, string o_subject, string login, string pass, bool prnew, int region)
    {
      ucF.ucTextValue = f_subject;
      ucI.ucTextValue = i_subject;
      ucO.ucTextValue = o_subject;
      ucSNILS.ucTextValue = login;
      ucPass.ucTextValue = pass;
      _new = prnew;
      ucRegion.ucValue = (long)region;
      ucRegion.ucTextValue = new dictSubjectRegion().GetRecById(region).Value[0];
      // Save stays off until a later edit or region pick runs CheckData.
      button1.Enabled = false;
    }

    public string F
    {
      get { return ucF.ucTextValue; }
    }
    public string I
    {
      get { return ucI.ucTextValue; }
    }
    public string O
    {
      get { return ucO.ucTextValue; }
    }
    public string Login
    {
      get { return ucSNILS.ucTextValue; }
    }
    public string Password
    {
      get { return ucPass.ucTextValue; }
    }
    public string Region
    {
      get { return ucRegion.ucTextValue; }
    }
    public long Id_Region
    {
      get { return ucRegion.ucValue; }
    }

    public void CheckData(bool login)
    {

      // Non-short-circuit & calls GetOK on every control even after one fails.
      bool ok = ucF.GetOK() & ucI.GetOK() & ucO.GetOK() & ucPass.GetOK() & ucRegion.GetOK() & ucSNILS.GetOK();
      button1.Enabled = ok;
    }

    private void ucI_TextChangedEvent(object sender,bool chahged, bool ok)
    {
      CheckData(false);
    }

    private void button1_Click(object sender, EventArgs e)
    {
      if (_new)
      {
        // A non-null lookup result means the login is taken, so the dialog stays open.
        webSUBJECTReg f = webSUBJECTReg.GetSUBJECTSmallSnils(Login);
        if (f == null)
        {
          DialogResult = DialogResult.OK;
        }
        else
        {
          MessageBox.Show("Такой логин уже зарегистрирован");
        }
      }
      else 
      DialogResult = DialogResult.OK;
    }

    private void frmEditSubject_KeyDown(object sender, KeyEventArgs e)
    {
      if (e.KeyCode == Keys.Escape) Close();
    }

    private void ucRegion_TextSprClearEvent(object sender)
    {
      CheckData(false);
    }

    /// <summary>
    /// Picker opens on the current id; cancelling leaves the previous region untouched.
    /// </summary>
    private void ucRegion_TextSprChangedEvent(object sender, long id, string text)
    {
      recArray r = new xmlControl.dictSubjectRegion();
      frmSprGrid frm = new frmSprGrid();
      frm.InitData(r, id, new string[] { "Субъект" }, new string[] { "dd1" });
      if (frm.ShowDialog() == DialogResult.OK)
      {
        this.ucRegion.ucValue = frm.Current.Id;
        this.ucRegion.ucTextValue = frm.Current.Value[0];
        CheckData(false);
      }
    }
  }
}
