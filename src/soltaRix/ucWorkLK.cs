/*
 * Shows one subject's work records in a grid, with the selected record's details in the labels
 * below it. InitData fills the grid from two lists: records from GetWorkList whose ADRES is "Y",
 * then records from GetWorkListTmp whose ADRES is "N". Selecting a row runs
 * lstStrax_SprChangedEvent, which fills the labels and turns the Edit and Delete buttons on only
 * for "N" records. The grid's add, edit and delete actions go through lstStrax_SprActionEvent,
 * which writes through objSUBJECT_WORK and then updates the grid row. Adding uses curSUBJECT.ID,
 * so InitData must first have been given a subject.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace soltaRix
{
  public partial class ucWorkLK : UserControl
  {
    /// <summary>
    /// Set by InitData. Passed to frmEditWork, and its ID becomes the owner of any record that is
    /// added.
    /// </summary>
    private objSUBJECT curSUBJECT = null;
    private objSUBJECT_WORK[] curStraxArr = null;
    private objSUBJECT_WORK[] curStraxArrTmp = null;
    /// <summary>
    /// Set by SetEnable. Only the edit action checks it; add and delete do not.
    /// </summary>
    private bool bEdit = false;
    /// <summary>
    /// Tint for "N" rows, which are the only rows that can be edited or deleted.
    /// </summary>
    private Color _colNew = System.Drawing.Color.LightGreen;
    
    public ucWorkLK()
    {
      InitializeComponent();

      lstStrax.btnSave.Visible = false;
      lstStrax.btnUndo.Visible = false;
      lstStrax.btnEdit.Visible = true;
      lstStrax.btnView.Visible = false;
      lstStrax.btnSort.Visible = false;
      lstStrax.btnRefresh.Visible = false;
      lstStrax.btnDel.Visible = true;
      lstStrax.btnAdd.Visible = true;

      lstStrax.ucDockMenu = DockStyle.Right;
      lstStrax.ucViewMenu = true;

      // Sets the column headers and the field names once, with no rows. Later FillData calls pass
      // only the data and -1.
      lstStrax.FillData(new xmlControl.recArray(), -1, new string[] { "Тип работы", "Компания", "Должность" },
                                                      new string[] { "name1", "name2", "name3" });
      lstStrax.SetWidth(120, 0);
    }

    /// <summary>
    /// Turns the grid's menu button on or off, and allows or blocks editing.
    /// </summary>
    public void SetEnable(bool bEnable) 
    {
      lstStrax.ucViewMenuButton = bEnable;
      bEdit = bEnable;
    }

    public void InitData(objSUBJECT obj, DateTime date_stop, int status)
    {
      curSUBJECT = obj;

      if (obj != null)
      {
        curStraxArr = objSUBJECT_WORK.GetWorkList(obj.ID, date_stop, status);
        curStraxArrTmp = objSUBJECT_WORK.GetWorkListTmp(obj.ID, date_stop, status);

        xmlControl.recArray recArr = new xmlControl.recArray();

        // Only "Y" rows pass this filter, so their colour test always gives White. A record here
        // with ADRES "N" is not shown.
        foreach (objSUBJECT_WORK stx in curStraxArr)
        {
          if(stx.ADRES=="Y") 
             recArr.Add(stx.ID, new string[] { objSUBJECT_WORK.GetStatus(stx.TYPE_WORK), stx.NAME_COMPANY, stx.DOLGNOST }, stx,
                        stx.ADRES=="Y" ? Color.White :  _colNew);
        }
        // Only "N" rows from the second list are shown, so each one gets _colNew.
        foreach (objSUBJECT_WORK stxObj in curStraxArrTmp)
        {
          if (stxObj.ADRES == "N") 
              recArr.Add(stxObj.ID, new string[] { objSUBJECT_WORK.GetStatus(stxObj.TYPE_WORK), stxObj.NAME_COMPANY, stxObj.DOLGNOST }, stxObj,
                         stxObj.ADRES == "Y" ? Color.White : _colNew);
        }
        lstStrax.FillData(recArr, -1);
        lstStrax.ucViewMenu = true;
      }
      else
      {
        // With no subject, the grid is emptied and its menu is hidden.
        curStraxArr = null;
        lstStrax.FillData(new xmlControl.recArray(), -1);
        lstStrax.ucViewMenu = false;
      }
    }

   private void lstStrax_SprActionEvent(xmlControl.euActionType action)
    {
      if (action == xmlControl.euActionType.atEdit && lstStrax.Current != null && bEdit == true)
      {
        objSUBJECT_WORK staxObj = lstStrax.Current.Tag as objSUBJECT_WORK;
        // Only "N" records open the editor. Update writes "N" back, so the row stays editable.
        if(staxObj.ADRES=="N") {
           frmEditWork frmA = new frmEditWork(true);

           frmA.InitData(staxObj.ID_COMPANY, staxObj.NAME_COMPANY, staxObj.DOLGNOST, staxObj.DOGOVOR, staxObj.TYPE_WORK, staxObj.DESC,
                          staxObj.DATE_START, staxObj.DATE_END,  staxObj.DATE_STOP_KI, false, curSUBJECT);
           if (frmA.ShowDialog() == DialogResult.OK)
           {
              staxObj.Update(staxObj.ID_SUBJECT, frmA.WORK_ID_COMPANY, frmA.WORK_NAME, frmA.WORK_DOLG, frmA.WORK_PAY,
                             frmA.WORK_DATE_START, frmA.WORK_DATE_STOP, "N",frmA.WORK_TELEFON,frmA.WORK_FAKS,
                             frmA.WORK_EMAIL, frmA.WORK_TYPE,frmA.WORK_DESC,frmA.WORK_DATE_STOP_KI);

              // EditData is given the same ID, so it changes the existing row and does not add a
              // new one.
              lstStrax.EditData(new alvaVel.recRecord(staxObj.ID, new string[] { objSUBJECT_WORK.GetStatus(staxObj.TYPE_WORK), staxObj.NAME_COMPANY, staxObj.DOLGNOST }, staxObj, _colNew));
           }
        }
      }

      if (action == xmlControl.euActionType.atAdd)
      {
        frmEditWork frmA = new frmEditWork(true);

        // -1, empty strings and DateTime.MinValue dates open the form blank, with the default work
        // type from the dictionary.
        frmA.InitData(-1, "", "", "", AllDictionary.GetDictionary().dictTypeWork.Default, "", DateTime.MinValue, DateTime.MinValue, DateTime.MinValue, false, curSUBJECT);
        if (frmA.ShowDialog() == DialogResult.OK)
        {
           objSUBJECT_WORK staxObj = objSUBJECT_WORK.Add(curSUBJECT.ID, frmA.WORK_ID_COMPANY, frmA.WORK_NAME, frmA.WORK_DOLG, frmA.WORK_PAY,
                              frmA.WORK_DATE_START, frmA.WORK_DATE_STOP, "N",frmA.WORK_TELEFON, frmA.WORK_FAKS, 
                              frmA.WORK_EMAIL, frmA.WORK_TYPE, frmA.WORK_DESC, frmA.WORK_DATE_STOP_KI);

           lstStrax.AddData(new alvaVel.recRecord(staxObj.ID, new string[] { objSUBJECT_WORK.GetStatus(staxObj.TYPE_WORK), staxObj.NAME_COMPANY, staxObj.DOLGNOST }, staxObj, _colNew));
           // Called by hand so the detail labels and button states match whatever row is current
           // after AddData.
           lstStrax_SprChangedEvent(lstStrax.Current);
        }
      }

      if (action == xmlControl.euActionType.atDel)
      {
        if (lstStrax.Current != null)
        {
           objSUBJECT_WORK staxObje = lstStrax.Current.Tag as objSUBJECT_WORK;
           // Only "N" records can be deleted, and only after the user answers Yes. The stored
           // record is deleted before its grid row is removed.
           if(staxObje.ADRES=="N") {
             if (MessageBox.Show("Вы действительно хотите удалить запись?", "Внимание",
                                 MessageBoxButtons.YesNo, MessageBoxIcon.Question,
                                 MessageBoxDefaultButton.Button1) == DialogResult.Yes)
             {
                 staxObje.Delete();
                 lstStrax.DeleteData(staxObje.ID);
             }
          }
        }
      }

    }

    /// <summary>
    /// A null row or a row with no Tag clears every label and disables Edit and Delete.
    /// </summary>
    private void lstStrax_SprChangedEvent(alvaVel.recRecord current)
    {
      bool bFl = false;

      if (current != null)
      {
        if(current.Tag!=null) {
          bFl = true;
        }
      }

      if (bFl)
      {
        objSUBJECT_WORK staxObj=current.Tag as objSUBJECT_WORK;

        ucType.ucTextValue = objSUBJECT_WORK.GetStatus(staxObj.TYPE_WORK);
        ucName.ucTextValue = staxObj.NAME_COMPANY;
        ucDolg.ucTextValue = staxObj.DOLGNOST;
        // A "Y" record reads its address, phone and fax from COMPANY. An "N" record reads them
        // from COMPANYTmp.
        if (staxObj.ADRES == "Y")
        {
           ucAdres.ucTextValue = staxObj.COMPANY.ADRES;
           ucTelefon.ucTextValue = staxObj.COMPANY.TELEFON;
           ucFaks.ucTextValue = staxObj.COMPANY.FAKS;
        }
        else
        {
           ucAdres.ucTextValue = staxObj.COMPANYTmp.ADRES;
           ucTelefon.ucTextValue = staxObj.COMPANYTmp.TELEFON;
           ucFaks.ucTextValue = staxObj.COMPANYTmp.FAKS;
        }
        ucDesc.ucTextValue = staxObj.DESC;
        // NullConvertor.DTtoSTR turns each date into the label's text.
        ucStartDate.ucTextValue = NullConvertor.DTtoSTR(staxObj.DATE_START);
        ucEndDate.ucTextValue = NullConvertor.DTtoSTR(staxObj.DATE_END);

        lstStrax.ucViewMenu = true;
        lstStrax.btnDel.Enabled = staxObj.ADRES == "N";
        lstStrax.btnEdit.Enabled= staxObj.ADRES == "N";
      }
      else
      {
        ucType.ucTextValue = string.Empty;
        ucName.ucTextValue = string.Empty;
        ucDolg.ucTextValue = string.Empty;
        ucAdres.ucTextValue = string.Empty;
        ucTelefon.ucTextValue = string.Empty;
        ucFaks.ucTextValue = string.Empty;
        ucDesc.ucTextValue = string.Empty;
        ucStartDate.ucTextValue = string.Empty;
        ucEndDate.ucTextValue = string.Empty;

        // The menu stays visible with nothing selected, but Delete and Edit are disabled.
        lstStrax.ucViewMenu = true;
        lstStrax.btnDel.Enabled = false;
        lstStrax.btnEdit.Enabled = false;
      }
    }
  }
}
