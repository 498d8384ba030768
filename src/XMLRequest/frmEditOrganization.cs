/*
 * Lets the user edit an existing organization item or create a new one. InitData fills the fields
 * from the given item, or clears them when passed null. Each field's change or clear event reruns
 * CheckData, which enables Save only when all seven inputs report OK. Save calls
 * OrganizationUpdate on the current item, or calls OrganizationAdd when there is none and stores
 * the returned item in Current.
 */
using System;
using System.Windows.Forms;

using xmlType;
using xmlControl;

namespace XMLRequest
{
  public partial class frmEditOrganization : Form
  {
    public frmEditOrganization()
    {
      InitializeComponent();
    }

    public reqOrganizationItem Current = null;


    // *****  Инициализация параметров 
    public void InitData(reqOrganizationItem doc)
    {
      Current = doc;
      
      if (Current != null)
      {
        ucOrg_Name.ucTextValue = doc.Org_Name;
        ucOrg_RegDate.ucDateValue = doc.Org_RegDate;
        ucOrg_CodeOGRN.ucTextValue = doc.Org_CodeOGRN;
        ucOrg_INN.ucTextValue = doc.Org_INN;

        ucPhone.ucTextValue = doc.Org_Telephone;
        ucE_mail.ucTextValue = doc.Org_Email;

        ucLocation.ucCODE = doc.Org_Location.DB_CODE;

        // Concatenating with an empty string shows the location object in its string form.
        ucLocation.ucTextValue = @"" + doc.Org_Location;

        // For an existing item, Save starts disabled until an edit fires a change event that
        // reruns CheckData.
        btnSave.Enabled = false;
      }
      else
      {
        ucOrg_Name.ucTextValue = string.Empty;
        ucOrg_RegDate.ucDateValue = DateTime.MinValue;
        ucOrg_CodeOGRN.ucTextValue = string.Empty;
        ucOrg_INN.ucTextValue = string.Empty;
        ucPhone.ucTextValue = string.Empty;
        ucE_mail.ucTextValue = string.Empty;
        ucLocation.ucCODE = string.Empty;
        ucLocation.ucTextValue = string.Empty;
        // Runs the checks on the cleared fields, so Save starts enabled only if they all pass.
        CheckData();
      }
    }

    public void CheckData()
    {
      // The && chain stops at the first control whose GetOK returns false.
      bool b = ucOrg_Name.GetOK() &&
               ucOrg_RegDate.GetOK() &&
               ucOrg_CodeOGRN.GetOK() &&
               ucOrg_INN.GetOK() &&
               ucPhone.GetOK() &&
               ucE_mail.GetOK() &&
               ucLocation.GetOK();


      btnSave.Enabled = b;
    }

    private void ucCode_Document_TextSprClearEvent(object sender)
    {
      CheckData();
    }

    private void ucF_person_TextChangedEvent(object sender, bool chahged, bool ok)
    {
      CheckData();
    }

    private void ucSexM_CheckedChanged(object sender, EventArgs e)
    {
      CheckData();
    }

    private void btnSave_Click(object sender, EventArgs e)
    {
      if (Current != null)
      {
        Current.OrganizationUpdate(AllParamItem.UserId,
          ucOrg_Name.ucTextValue,
          ucOrg_RegDate.ucDateValue,
          ucOrg_INN.ucTextValue,
          ucOrg_CodeOGRN.ucTextValue,
          ucLocation.ucCODE,
          ucE_mail.ucTextValue,
          ucPhone.ucTextValue);
      }
      else
      {
        // The new item is kept in Current so the caller can read it after the dialog closes with
        // OK, which btnSave sets as its result.
        Current = reqOrganizationItem.OrganizationAdd(AllParamItem.UserId,
          ucOrg_Name.ucTextValue,
          ucOrg_RegDate.ucDateValue,
          ucOrg_INN.ucTextValue,
          ucOrg_CodeOGRN.ucTextValue,
          ucLocation.ucCODE,
          ucE_mail.ucTextValue,
          ucPhone.ucTextValue);
      }
    }

    private void ucLocation_TextSprCODEChangedEvent(object sender, string code, string text)
    {
      frmEditLocation frm = new frmEditLocation();
      
      frm.InitData(code);

      // If the location dialog is cancelled, the field keeps its previous code and text, and no
      // recheck runs.
      if (frm.ShowDialog() == DialogResult.OK)
      {
        ucLocation.ucCODE = frm.GetCodeLocation();
        // The display text is rebuilt from a new reqLocationItem for the chosen code rather than
        // taken from the dialog.
        ucLocation.ucTextValue = @"" + new reqLocationItem(ucLocation.ucCODE);

        CheckData();
      }
      
    }


  }
}
