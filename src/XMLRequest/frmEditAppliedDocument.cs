/*
 * Edits one applied document of a request, or creates one when none is passed. InitData fills the
 * controls from an existing reqAppliedDocumentItem, or sets defaults for a new one, and records
 * the request id. The radio buttons set the document type, which decides which quantity group is
 * enabled and which quantity fields may be empty. Every control event ends in CheckData, which
 * enables Save only while all seven input controls report OK. Choosing a file copies it, and any
 * ".sig" file beside it, into a per-request folder under the startup path; Save then updates
 * Current or creates it.
 */
using System;
using System.Windows.Forms;
using xmlType;
using xmlControl;
using alvaVel;
using System.IO;
using System.Web.Services.Protocols;

namespace XMLRequest
{
  public partial class frmEditAppliedDocument : Form
  {
    /// <summary>
    /// One dictionary instance serves both the type lookup in InitData and the picker dialog, so
    /// both use the same set of file types.
    /// </summary>
    private dictFileType dict = new dictFileType();


    public frmEditAppliedDocument()
    {
      InitializeComponent();
    }


    // RequestID - запрос при редактировании (добавлении) представленных документов
    // Current - редактируемый представленный документ
    private Int64 RequestId = -1;
    /// <summary>
    /// Null means a new record; btnSave_Click replaces it with the created item, so the caller can
    /// read it once the dialog returns OK.
    /// </summary>
    public reqAppliedDocumentItem Current;
    /// <summary>
    /// RequestId must be set here before any picker runs, since the document list and the file
    /// folder both depend on it; without this call it stays -1.
    /// </summary>
    public void InitData(reqAppliedDocumentItem doc, Int64 requestId)
    {
      RequestId = requestId;
      Current = doc;
      if (Current != null)
      {
        // Документ
        ucDocument.ucValue = doc.Id_Document; ucDocument.ucTextValue = String.Empty;
        // The text falls back to empty when the linked document cannot be fetched, and the id is
        // kept either way.
        reqDocumentItem document = doc.GetDocument();
        if (document != null)
          ucDocument.ucTextValue = document.ToString();


        ucQuantity_Copy.ucIntValue = doc.Quantity_Copy;
        ucQuantity_Copy_Sheet.ucIntValue = doc.Quantity_Copy_Sheet;
        ucQuantity_Original.ucIntValue = doc.Quantity_Original;
        ucQuantity_Original_Sheet.ucIntValue = doc.Quantity_Original_Sheet;

        ucFile_Type.ucCODE = this.Current.AppliedFileKind;
        // Only the code is stored on the item; the label shown to the user is looked up in the
        // dictionary by that code.
        ucFile_Type.ucTextValue = dict.GetRecByCode(Current.AppliedFileKind).Value;

        ucFile_Name.ucCODE = this.Current.AppliedFileName;
        ucFile_Name.ucTextValue = this.Current.AppliedFileName;


        // When the wanted radio button is already checked, as rbOriginal is by default, no
        // CheckedChanged fires, so each block applies the type layout itself, matching
        // rbOriginal_CheckedChanged: fields of a disabled group get Int32.MinValue and become
        // nullable, and fields in use are not nullable.
        if (this.Current.DocType == reqAppliedDocumentType.eDocElectron)
        {
          rbElectron.Checked = true;
          gbCopy.Enabled = gbOriginal.Enabled = false;

          this.ucQuantity_Copy.ucIntValue = Int32.MinValue;
          this.ucQuantity_Copy_Sheet.ucIntValue = Int32.MinValue;
          this.ucQuantity_Original.ucIntValue = Int32.MinValue;
          this.ucQuantity_Original_Sheet.ucIntValue = Int32.MinValue;

          this.ucQuantity_Copy.ucNullable = true;
          this.ucQuantity_Copy_Sheet.ucNullable = true;
          this.ucQuantity_Original.ucNullable = true;
          this.ucQuantity_Original_Sheet.ucNullable = true;
        }
        if (this.Current.DocType == reqAppliedDocumentType.eDocOriginal)
        {
          rbOriginal.Checked = true;
          gbCopy.Enabled = false;
          gbOriginal.Enabled = true;

          this.ucQuantity_Copy.ucIntValue = Int32.MinValue;
          this.ucQuantity_Copy_Sheet.ucIntValue = Int32.MinValue;

          this.ucQuantity_Copy.ucNullable = true;
          this.ucQuantity_Copy_Sheet.ucNullable = true;
          this.ucQuantity_Original.ucNullable = false;
          this.ucQuantity_Original_Sheet.ucNullable = false;
        }
        if (this.Current.DocType == reqAppliedDocumentType.eDocCopy)
        {
          rbCopy.Checked = true;
          gbCopy.Enabled = true;
          gbOriginal.Enabled = false;
          this.ucQuantity_Original.ucIntValue = Int32.MinValue;
          this.ucQuantity_Original_Sheet.ucIntValue = Int32.MinValue;

          this.ucQuantity_Copy.ucNullable = false;
          this.ucQuantity_Copy_Sheet.ucNullable = false;
          this.ucQuantity_Original.ucNullable = true;
          this.ucQuantity_Original_Sheet.ucNullable = true;
        }
        if (this.Current.DocType == reqAppliedDocumentType.eDocOriginalAndCopy)
        {
          rbOriginalAndCopy.Checked = true;
          gbCopy.Enabled = true;
          gbOriginal.Enabled = true;

          this.ucQuantity_Copy.ucNullable = false;
          this.ucQuantity_Copy_Sheet.ucNullable = false;
          this.ucQuantity_Original.ucNullable = false;
          this.ucQuantity_Original_Sheet.ucNullable = false;
        }

        // Save is disabled after the check, so an unchanged existing record cannot be saved until
        // some control raises a change event.
        CheckData();
        this.btnSave.Enabled = false;
      }
      else
      {
        // Данные документа
        ucDocument.ucValue = -1; ucDocument.ucTextValue = String.Empty;

        ucQuantity_Copy.ucIntValue = 0;
        ucQuantity_Copy_Sheet.ucIntValue = 0;
        ucQuantity_Original.ucIntValue = 0;
        ucQuantity_Original_Sheet.ucIntValue = 0;

        ucFile_Type.ucCODE = String.Empty;
        ucFile_Type.ucTextValue = String.Empty;

        ucFile_Name.ucCODE = String.Empty;
        ucFile_Name.ucTextValue = String.Empty;

        rbOriginal.Checked = true;
        gbCopy.Enabled = false;
        gbOriginal.Enabled = true;

        // A new record starts as an original, so the copy fields just set to 0 are reset to
        // Int32.MinValue while the original fields keep 0.
        this.ucQuantity_Copy.ucIntValue = Int32.MinValue;
        this.ucQuantity_Copy_Sheet.ucIntValue = Int32.MinValue;

        this.ucQuantity_Copy.ucNullable = true;
        this.ucQuantity_Copy_Sheet.ucNullable = true;
        this.ucQuantity_Original.ucNullable = false;
        this.ucQuantity_Original_Sheet.ucNullable = false;
        CheckData();
      }
    }

    // Проверка данных
    public void CheckData()
    {
      // All seven controls must report OK; the && chain stops calling GetOK at the first control
      // that fails.
      Boolean ok = ucDocument.GetOK() &&
                   ucQuantity_Copy.GetOK() && ucQuantity_Copy_Sheet.GetOK() &&
                   ucQuantity_Original.GetOK() && ucQuantity_Original_Sheet.GetOK() &&
                   ucFile_Name.GetOK() && ucFile_Type.GetOK();
      btnSave.Enabled = ok;
    }




    /// <summary>
    /// Opens the document list at the current id for this request; only an OK result changes the id
    /// and the text, which is taken from the first entry of Value.
    /// </summary>
    private void ucDeclarant_TextSprChangedEvent(object sender, Int64 id, String text)
    {
      frmListDocument frm = new frmListDocument();
      frm.InitData(id, true, reqDocumentType.All, RequestId);
      if (frm.ShowDialog() == System.Windows.Forms.DialogResult.OK)
      {
        ucDocument.ucValue = frm.Current.Id;
        ucDocument.ucTextValue = frm.Current.Value[0];
        CheckData();
      }
    }
    /// <summary>
    /// The changed and ok flags are ignored; every edit recomputes the state of all fields through
    /// CheckData.
    /// </summary>
    private void uc_TextChangedEvent(object sender, bool chahged, bool ok)
    {
      CheckData();
    }
    private void uc_TextSprClearEvent(object sender)
    {
      CheckData();
    }

    /// <summary>
    /// Nothing changes unless the picker returns OK; then both the code and its label come from the
    /// selected record.
    /// </summary>
    private void ucFile_Type_TextSprCODEChangedEvent(object sender, string code, string text)
    {
      frmSprCODE frm = new frmSprCODE();
      frm.InitData(this.dict, code, "Тип файла", "docname");
      if (frm.ShowDialog() == System.Windows.Forms.DialogResult.OK)
      {
        this.ucFile_Type.ucCODE = frm.Current.Code;
        this.ucFile_Type.ucTextValue = frm.Current.Value;
        CheckData();
      }
    }
    /// <summary>
    /// The stored file name seeds the dialog. The chosen file is copied, with overwrite, to
    /// StartupPath\AppliedDocuments\ followed by RequestId padded to ten digits, so RequestId 42
    /// gives folder "0000000042". Only the bare name is stored, so the folder must be rebuilt from
    /// RequestId to find the file again.
    /// </summary>
    private void ucFile_Name_TextSprCODEChangedEvent(object sender, string code, string text)
    {
      OpenFileDialog dlg = new OpenFileDialog();
      dlg.FileName = code;
      if (dlg.ShowDialog() == System.Windows.Forms.DialogResult.OK)
      {
        System.IO.FileInfo fiSource = new System.IO.FileInfo(dlg.FileName);
        String strPath = Application.StartupPath;
        strPath += "\\" + "AppliedDocuments";
        if (!System.IO.Directory.Exists(strPath))
          System.IO.Directory.CreateDirectory(strPath);

        strPath += "\\" + RequestId.ToString().PadLeft(10, '0');
        if (!System.IO.Directory.Exists(strPath))
          System.IO.Directory.CreateDirectory(strPath);
        System.IO.File.Copy(fiSource.FullName, strPath + "\\" + fiSource.Name, true);
        if (System.IO.File.Exists(fiSource.FullName + ".sig"))
        {
          System.IO.File.Copy(fiSource.FullName + ".sig", strPath + "\\" + fiSource.Name + ".sig", true);
        }

        this.ucFile_Name.ucCODE = fiSource.Name;
        this.ucFile_Name.ucTextValue = fiSource.Name;
        CheckData();
      }
    }

    /// <summary>
    /// btnSave has DialogResult OK, so the form closes after this handler; the quantities passed
    /// for a disabled group are the Int32.MinValue values placed there when the type was chosen.
    /// </summary>
    private void btnSave_Click(object sender, EventArgs e)
    {
      if (this.Current != null)
      {
        this.Current.
          AppliedDocumentUpdate(this.ucDocument.ucValue,
                                this.ucQuantity_Original.ucIntValue, this.ucQuantity_Original_Sheet.ucIntValue,
                                this.ucQuantity_Copy.ucIntValue, this.ucQuantity_Copy_Sheet.ucIntValue,
                                DocType, ucFile_Type.ucCODE, ucFile_Name.ucCODE);
      }
      else
      {
        this.Current = reqAppliedDocumentItem.
          AppliedDocumentAdd(RequestId, this.ucDocument.ucValue,
                               this.ucQuantity_Original.ucIntValue, this.ucQuantity_Original_Sheet.ucIntValue,
                               this.ucQuantity_Copy.ucIntValue, this.ucQuantity_Copy_Sheet.ucIntValue,
                               DocType, ucFile_Type.ucCODE, ucFile_Name.ucCODE);
      }
    }

    /// <summary>
    /// Only revalidates; the switch to electronic layout happens in rbOriginal_CheckedChanged,
    /// which runs when the previously checked button in the group is unchecked.
    /// </summary>
    private void cbElectron_CheckedChanged(object sender, EventArgs e)
    {
      CheckData();
    }

    /// <summary>
    /// The checks run in a fixed order, and electronic is returned whenever none of the other three
    /// buttons is checked.
    /// </summary>
    public reqAppliedDocumentType DocType
    {
      get
      {
        if (rbOriginal.Checked)
          return reqAppliedDocumentType.eDocOriginal;
        if (rbCopy.Checked)
          return reqAppliedDocumentType.eDocCopy;
        if (rbOriginalAndCopy.Checked)
          return reqAppliedDocumentType.eDocOriginalAndCopy;
        return reqAppliedDocumentType.eDocElectron;
      }
    }

    /// <summary>
    /// Shared by three radio buttons and raised both for the button being unchecked and for the one
    /// being checked, so one switch can run it twice. It reads the current radio state instead of
    /// sender, so each run gives the same layout. Setting Checked to true on a button that is
    /// already checked raises no further event.
    /// </summary>
    private void rbOriginal_CheckedChanged(object sender, EventArgs e)
    {
      if (rbElectron.Checked)
      {
        rbElectron.Checked = true;
        gbCopy.Enabled = gbOriginal.Enabled = false;

        this.ucQuantity_Copy.ucIntValue = Int32.MinValue;
        this.ucQuantity_Copy_Sheet.ucIntValue = Int32.MinValue;
        this.ucQuantity_Original.ucIntValue = Int32.MinValue;
        this.ucQuantity_Original_Sheet.ucIntValue = Int32.MinValue;

        this.ucQuantity_Copy.ucNullable = true;
        this.ucQuantity_Copy_Sheet.ucNullable = true;
        this.ucQuantity_Original.ucNullable = true;
        this.ucQuantity_Original_Sheet.ucNullable = true;
      }
      if (rbOriginal.Checked)
      {
        rbOriginal.Checked = true;
        gbCopy.Enabled = false;
        gbOriginal.Enabled = true;

        this.ucQuantity_Copy.ucIntValue = Int32.MinValue;
        this.ucQuantity_Copy_Sheet.ucIntValue = Int32.MinValue;

        this.ucQuantity_Copy.ucNullable = true;
        this.ucQuantity_Copy_Sheet.ucNullable = true;
        this.ucQuantity_Original.ucNullable = false;
        this.ucQuantity_Original_Sheet.ucNullable = false;
      }
      if (rbCopy.Checked)
      {
        rbCopy.Checked = true;
        gbCopy.Enabled = true;
        gbOriginal.Enabled = false;
        this.ucQuantity_Original.ucIntValue = Int32.MinValue;
        this.ucQuantity_Original_Sheet.ucIntValue = Int32.MinValue;

        this.ucQuantity_Copy.ucNullable = false;
        this.ucQuantity_Copy_Sheet.ucNullable = false;
        this.ucQuantity_Original.ucNullable = true;
        this.ucQuantity_Original_Sheet.ucNullable = true;
      }
      if (rbOriginalAndCopy.Checked)
      {
        rbOriginalAndCopy.Checked = true;
        gbCopy.Enabled = true;
        gbOriginal.Enabled = true;

        this.ucQuantity_Copy.ucNullable = false;
        this.ucQuantity_Copy_Sheet.ucNullable = false;
        this.ucQuantity_Original.ucNullable = false;
        this.ucQuantity_Original_Sheet.ucNullable = false;
      }
      CheckData();
    }

 
  }
}
