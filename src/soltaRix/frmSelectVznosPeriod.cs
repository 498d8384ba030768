/*
 * Shows a modal dialog for invoice parameters: a period and a basis, each picked from a filtered
 * list in frmDictionary2, plus an invoice date and two groups of checkboxes. Every pick or edit
 * calls CheckData, which enables the OK button only when all three input controls report OK. After
 * OK, the caller reads the choices through the VZ_ properties. prLK is set by the constructor and
 * decides whether the two pick lists are narrowed.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using xmlControl;

namespace soltaRix
{
  public partial class frmSelectVznosPeriod : Form
  {
    /// <summary>
    /// When false, both pick lists show every entry; when true, each list is narrowed by the other
    /// field's text or by the current year.
    /// </summary>
    private bool prLK = false;

    /// <summary>
    /// ДЛЯ ИНТЕРНЕТА
    /// </summary>
    /// <param name="_viewSchet"> На электронные или бумагу</param>
    /// <param name="_checkEMail"> - Организациям</param>
    /// <param name="_checkPaperMail"> - Физикам</param>
    public frmSelectVznosPeriod(bool _prLK, bool _viewSchet, bool _checkEMail, bool _checkPaperMail)
    {
      InitializeComponent();
      prLK = _prLK;
      panelDop.Visible = false;
      ucDateStart.ucDateValue = System.DateTime.Now;
      cbChechen.Checked = false;
      cbPiter.Checked = false;

      pnSchet.Visible = _viewSchet;
      cbEMail.Checked = _checkEMail;
      cbPaperMail.Checked = _checkPaperMail;
    }

    /// <summary>
    /// ДЛЯ ЭВЕСА
    /// --------------------------------------------
    /// Формирование главного счета
    /// --------------------------------------------
    /// </summary>
    public frmSelectVznosPeriod()
    {
      // The recipient panel is hidden but both boxes are checked, so VZ_PAPER and VZ_DIGITAL both
      // return true here.
      InitializeComponent();
      prLK = false;
      panelDop.Visible = true;
      ucDateStart.ucDateValue = System.DateTime.Now;
      cbChechen.Checked = false;
      cbPiter.Checked = false;
      pnSchet.Visible = false;
      cbEMail.Checked = true;
      cbPaperMail.Checked = true;

    }


    /// <summary>
    /// Иничиализация
    /// </summary>
    public void InitData()
    {
      // Clears both selections back to id -1 and disables OK until a later CheckData enables it
      // again.
      ucPeriodSpr.ucTextValue = string.Empty;
      ucPeriodSpr.ucValue = -1;
      this.ucOsnovanie.ucTextValue = string.Empty;
      this.ucOsnovanie.ucValue = -1;
      button1.Enabled = false;
    }

    /// <summary>
    /// Проверка формы на корректность
    /// </summary>
    public void CheckData()
    {
      // The non-short-circuit & calls all three GetOK methods even when an earlier one is false.
      bool prv1 = ucPeriodSpr.GetOK() &
                  ucOsnovanie.GetOK() &
                  ucDateStart.GetOK();

      button1.Enabled = prv1;
    }


    private void ucI_TextChangedEvent(object sender, bool chahged, bool ok)
    {
      CheckData();
    }

    public long VZ_ID_PERIOD
    {
      get { return ucPeriodSpr.ucValue; }
    }

    public long VZ_ID_OSNOVANIE
    {
      get { return ucOsnovanie.ucValue; }
    }

    public string VZ_OSNOVANIE
    {
      get { return ucOsnovanie.ucTextValue; }
    }

    public string VZ_PERIOD
    {
      get { return ucPeriodSpr.ucTextValue; }
    }

    public DateTime VZ_STARTDATE
    {
      get { return ucDateStart.ucDateValue; }
    }

    public bool VZ_NOT_CHECHEN
    {
      get { return cbChechen.Checked; }
    }
    public bool VZ_NOT_PITER
    {
      get { return cbPiter.Checked; }
    }


    public bool VZ_PAPER
    {
      get { return cbPaperMail.Checked; }
    }
    public bool VZ_DIGITAL
    {
      get { return cbEMail.Checked; }
    }

    private void ucPeriodSpr_TextSprChangedEvent(object sender, long id, string text)
    {
      recArray DICT_PR = new recArray();

      objPERIOD[] vz = objPERIOD.GetPeriod();
      // If the basis is empty, only periods equal to year Y or Y+1 are kept, where Y is the
      // current year. If a basis is chosen, a period is kept when its text appears inside the
      // basis text. When prLK is false, every period is kept.
      foreach (objPERIOD d in vz)
        if ((ucOsnovanie.ucTextValue == string.Empty && (d.PERIOD == DateTime.Now.Year.ToString() ||
                                                         d.PERIOD == (DateTime.Now.Year + 1).ToString())) ||
            ((ucOsnovanie.ucTextValue != string.Empty && ucOsnovanie.ucTextValue.Contains(d.PERIOD))) ||
            (!prLK))
          DICT_PR.Add(d.ID_PERIOD, new string[] { d.PERIOD }, d);


      frmDictionary2 frm = new frmDictionary2(false);
      // The current id is passed along with the list so the picker receives the existing
      // selection.
      frm.InitData(DICT_PR, id, new string[] { "Наименование" }, new string[] { "Name1" });
      if (frm.ShowDialog() == DialogResult.OK)
      {
        // Fields change only on OK; cancelling the picker leaves the previous selection as it was.
        ucPeriodSpr.ucTextValue = frm.Current.Value[0];
        ucPeriodSpr.ucValue = frm.Current.Id;

        CheckData();
      }
    }

    private void ucPeriodSpr_TextChangedEvent(object sender, bool chahged, bool ok)
    {
      CheckData();
    }

    private void ucOsnovanie_TextSprChangedEvent(object sender, long id, string text)
    {
      recArray DICT_PR = new recArray();
      objOSNOVANIE[] os = objOSNOVANIE.GetList();
      // This is the mirror of the period filter: a basis is kept when it contains the chosen
      // period's text, or, with no period chosen, when it contains Y or Y+1.
      foreach (objOSNOVANIE o in os)
        if ((ucPeriodSpr.ucTextValue != string.Empty && o.OSNOVANIE.Contains(ucPeriodSpr.ucTextValue)) ||
            (ucPeriodSpr.ucTextValue == string.Empty && (o.OSNOVANIE.Contains((DateTime.Now.Year + 1).ToString()) ||
                                                        o.OSNOVANIE.Contains(DateTime.Now.Year.ToString()))) ||
            !prLK)
          DICT_PR.Add(o.ID, new string[] { o.OSNOVANIE }, o);


      frmDictionary2 frm = new frmDictionary2(false);
      frm.InitData(DICT_PR, id, new string[] { "Наименование" }, new string[] { "Name1" });
      if (frm.ShowDialog() == DialogResult.OK)
      {
        ucOsnovanie.ucTextValue = frm.Current.Value[0];
        ucOsnovanie.ucValue = frm.Current.Id;

        CheckData();
      }
    }

    private void ucOsnovanie_TextChangedEvent(object sender, bool chahged, bool ok)
    {
      CheckData();
    }

    private void ucPayment_Load(object sender, EventArgs e)
    {

    }

    private void frmEditVznos_KeyDown(object sender, KeyEventArgs e)
    {
      // Escape closes the form without pressing a button, so a modal caller receives Cancel.
      if (e.KeyCode == Keys.Escape)
        Close();
    }
  }
}
