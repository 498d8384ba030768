/*
 * A modal dialog that edits one cultural-heritage record, given through Heritage, and resolves
 * documents from the parent file of the object given through Object. Both properties must be set
 * before the form loads, because the Load handler reads them to fill the fields and the document
 * grid. Document additions and removals collect in two pending id lists and reach the record only
 * when Save is clicked, so cancelling leaves the record unchanged. Each field edit reruns
 * CheckData, which enables Save only when all four input controls report OK.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using alvaVel;
using kiCommonType;

namespace velriTo
{
  public partial class _frmEditHeritage : Form
  {
    /// <summary>
    /// Created on load and used only there, to turn the stored object-kind code into its display
    /// name.
    /// </summary>
    private dictCulturaleHeritage dictHeritage;
    private AllCulturalHeritage oii;
    private ALLObjectInfoItem bii;

    /// <summary>
    /// Ids picked in the grid during this session that are not yet in the record's Documents;
    /// listSubjectDel holds ids of documents the record already had that were deleted.
    /// </summary>
    private List<long> listSubjectAdd = new List<long>();
    private List<long> listSubjectDel = new List<long>();

    public _frmEditHeritage()
    {
      this.InitializeComponent();
      // Must follow InitializeComponent, because it configures pgDostupZu, which exists only after
      // that call.
      this.SetupZakazchik();
    }



    #region Загрузка и заполнение данных
    private void EditEZPDlg_Load(object sender, EventArgs e)
    {
      this.pgDostupZu.ClearProp();

      dictHeritage = new dictCulturaleHeritage();

      this.rbEGROKN.Checked = this.oii.isEGROKN;
      this.rbNotEGROKN.Checked = !this.oii.isEGROKN;

      this.ucRegNum.ucTextValue = this.oii.RegNum;
      this.ucNameCultural.ucTextValue = this.oii.NameCultural;

      this.ucDetailsDocument.ucTextValue = string.Empty;
      // Only a positive id is looked up; otherwise the text stays empty, yet ucValue below still
      // receives the stored id.
      if(this.oii.DetailsDocument > 0)
      {
        ALLDocInfoItem doc = ALLDocInfoItem.GetDoc(this.bii.FileParent, this.oii.DetailsDocument);
        if (doc != null)
        {
          // Example: name "Act", number "12" and a set date give "Act, № 12 от " plus the date
          // string; a null number drops the number part and DateTime.MinValue drops the date part.
          this.ucDetailsDocument.ucTextValue = doc.doDocName + (doc.doDocNum != null ? ", № " + doc.doDocNum : string.Empty) + (doc.doDocDate != DateTime.MinValue ? " от " + doc.dpDocDateStr : string.Empty);
        }
      }
      this.ucDetailsDocument.ucValue = this.oii.DetailsDocument;

      // "Вид объекта"
      this.ucObjCultural.ucTextValue = this.dictHeritage.GetValueByCode(this.oii.ObjCultural);  // запишет "Наименование"
      // The code is kept apart from the display text because Save reads ucCODE, not the text.
      this.ucObjCultural.ucCODE = this.oii.ObjCultural; 


      this.FillZakazchik();
      // Runs last so Save's enabled state matches the values just loaded.
      this.CheckData();
    }


    private void CheckData()
    {
      // The & operator, unlike &&, calls all four GetOK methods even after one returns false.
      bool ok =
        ucDetailsDocument.GetOK() &
        ucRegNum.GetOK() &
        ucNameCultural.GetOK() &
        ucObjCultural.GetOK();
        
      this.btnSave.Enabled = ok;
    }
    #endregion


    #region Высвобождаемые значения полей
    public AllCulturalHeritage Heritage
    {
      set
      {
        this.oii = value;
      }
      get { return this.oii; }
    }

    public ALLObjectInfoItem Object
    {
      set
      {
        this.bii = value;
      }
      get { return this.bii; }
    }
    #endregion


    #region Действия
    private void btnSave_Click(object sender, EventArgs e)
    {
      // Only rbEGROKN is read; isEGROKN is false whenever it is unchecked.
      this.oii.isEGROKN = rbEGROKN.Checked;

      this.oii.RegNum = this.ucRegNum.ucTextValue;
      this.oii.ObjCultural = this.ucObjCultural.ucCODE;
      this.oii.NameCultural = this.ucNameCultural.ucTextValue;
      this.oii.DetailsDocument = this.ucDetailsDocument.ucValue;

      this.oii.isEmpty = false;

      // Pending additions are applied first, then pending removals.
      foreach (long id in this.listSubjectAdd)
      {
        this.oii.Documents.Add(id);
      }
      foreach (long id in this.listSubjectDel)
      {
        this.oii.Documents.Remove(id);
      }

      // Closes the modal dialog with OK; the caller then reads the edited record through Heritage.
      this.DialogResult = DialogResult.OK;
    }
    #endregion


    #region Обработчики событий
    private void rbVellenixl_CheckedChanged(object sender, EventArgs e)
    {
    }

    private void uc_TextChangedEvent(object sender, bool chahged, bool ok)
    {
      this.CheckData();
    }

    private void ucOldNumber_TextSprChangedEvent(object sender, long id, string text)
    {
    }

    private void ucAddr_TextSprClearEvent(object sender)
    {
    }

    private void ucAddr_TextSprCODEChangedEvent(object sender, string code, string text)
    {
    }

    private void refPositionInObject1_DataChangedEvent(object sender, EventArgs e)
    {
    }

    private void ucParentNumber_TextSprChangedEvent(object sender, long id, string text)
    {
    }

    /// <summary>
    /// Opens the shared document picker, limited to the parent object's file; on OK both the shown
    /// text and the stored id are replaced, and on cancel nothing changes.
    /// </summary>
    private void ucDetailsDocument_TextSprChangedEvent(object sender, long id, string text)
    {
      RegDialogs.SelDocument.Text = "Выбор документа";
      RegDialogs.SelDocument.Project = null;
      RegDialogs.SelDocument.File = this.bii.FileParent;
      if (RegDialogs.SelDocument.ShowDialog() == DialogResult.OK)
      {
        ALLDocInfoItem doc = RegDialogs.SelDocument.Document;
        this.ucDetailsDocument.ucTextValue = doc.doDocName + (doc.doDocNum != null ? ", № " + doc.doDocNum : string.Empty) + (doc.doDocDate != DateTime.MinValue ? " от " + doc.dpDocDateStr : string.Empty);
        this.ucDetailsDocument.ucValue = doc.Id;
        this.CheckData();
      }
    }

    private void ucDetailsDocument_TextSprClearEvent(object sender)
    {
      this.CheckData();
    }

    private void ucDetailsDocument_TextChangedEvent(object sender, bool chahged, bool ok)
    {
      this.CheckData();
    }

    private void ucObjCultural_TextSprCODEChangedEvent(object sender, string code, string text)
    {
      // выбор вида
      frmSprCODE f = new frmSprCODE();
      // The picker gets the current code; on OK both the name and the code are written back.
      f.InitData(new dictCulturaleHeritage(), code, "Наименование", "name");
      if (f.ShowDialog() == DialogResult.OK)
      {
        this.ucObjCultural.ucTextValue = f.Current.Value;
        this.ucObjCultural.ucCODE = f.Current.Code;
        this.CheckData();
      }
    }

    private void ucObjCultural_TextSprClearEvent(object sender)
    {
      this.CheckData();
    }

    private void ucObjCultural_TextChangedEvent(object sender, bool chahged, bool ok)
    {
      this.CheckData();
    }
    #endregion


    #region Субьект

    private void pgDostupZu_PropEvent(object sender, ZUDPropControlEventsArg e)
    {
      switch (e.Action)
      {
        case ZUDPropActions.AddEmpty:
          RegDialogs.SelDocument.Text = "Выбор документа";
          RegDialogs.SelDocument.Project = null;
          RegDialogs.SelDocument.File = this.bii.FileParent;
          if (RegDialogs.SelDocument.ShowDialog() == DialogResult.OK)
          {
            ALLDocInfoItem doc = RegDialogs.SelDocument.Document;

            // The row's tag is the document id, which DelRow later reads back from e.Tag.
            this.listSubjectAdd.Add(doc.Id);
            this.pgDostupZu.AddRow(-1, this.GetZakazchikVisProp(doc.Id), doc.Id);
            this.CheckData();
          }
          break;
        case ZUDPropActions.DelRow:
          if (e.Tag != null)
          {
            if (MessageBox.Show("Вы действительно хотите удалить документ?", "Выбор", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
              long subject = (long)e.Tag;
              // Example: deleting an existing document 7 queues 7 in listSubjectDel; adding 9 and
              // then deleting it just drops 9 from listSubjectAdd, so nothing reaches the record.
              if (this.listSubjectAdd.Contains(subject)) this.listSubjectAdd.Remove(subject);
              else this.listSubjectDel.Add(subject);
              this.pgDostupZu.RemRow(e.Row);
              this.CheckData();
            }
          }
          break;
      }
    }

    public object[] GetZakazchikVisProp(long eii)
    {
      ALLDocInfoItem doc = ALLDocInfoItem.GetDoc(this.bii.FileParent, eii);
      string s = string.Empty;
      if (doc != null)
        s = doc.doDocName + (doc.doDocNum != null ? ", № " + doc.doDocNum : string.Empty) + (doc.doDocDate != DateTime.MinValue ? " от " + doc.dpDocDateStr : string.Empty);
      // A single cell, to match the single grid column; an empty string when the document is not
      // found.
      return new object[] { s };
    }

    private void FillZakazchik()
    {
      foreach (long d in this.oii.Documents)
      {
        this.pgDostupZu.AddRow(-1, this.GetZakazchikVisProp(d), d);
      }
    }

    private void SetupZakazchik()
    {
      listSubjectAdd = new List<long>();
      listSubjectDel = new List<long>();
      // Keeps the grid at least as tall as its designer height.
      pgDostupZu.MinimumSize = new Size(0, pgDostupZu.Height);

      pgDostupZu.SetupHeader(new string[]{ "Документ" }, new int[]{ -100 }, -1, true);
      pgDostupZu.EnableFunctions(false, false);
      pgDostupZu.MultiSelect = false;
    }
    #endregion
  }
}
