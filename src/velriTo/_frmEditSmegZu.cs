/*
 * Dialog that adds or edits one ALLSmegZUInfoItem record belonging to a parent object. The caller
 * sets smeg (null to add), Object, CurrentID and typeObject before showing it. On Load the
 * controls are filled from the record or cleared, and control changes funnel into EnableOk, which
 * validates the fields and switches the publication-source field on or off. Picker handlers open
 * shared RegDialogs selectors or a code-dictionary form and write the chosen text and id back. OK
 * runs OnOk, which builds a new record or alters the existing one, packing six fields into one
 * pipe-joined string.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using kiCommonType;

namespace velriTo
{
    public partial class _frmEditSmegZu : Form
    {
        /// <summary>
        /// Record being edited; null means add mode, and OnOk replaces it with the newly built item
        /// so the caller can read it back through smeg.
        /// </summary>
        ALLSmegZUInfoItem ai;
        SelSubjectDlg dlgSelSubj;

        /// <summary>
        /// Passed to the record constructor only when a new item is created; Alter does not receive
        /// it.
        /// </summary>
        int curID = 0;
        
        /// <summary>
        /// Supplies FileParent for document pickers, attached-document init and record creation, so
        /// it must be set before the form loads or Load throws on the null dereference.
        /// </summary>
        ALLObjectInfoItem curObject;
		/// <summary>
		/// Like curID, used only when a new record is constructed.
		/// </summary>
		ALLSmegZUParentType nTypeObject;
        public _frmEditSmegZu()
        {
            InitializeComponent();
            dlgSelSubj = new SelSubjectDlg();
        }

		// грузим данные
		bool load = false;

        /// <summary>
        /// Both branches end the same way: load is cleared, EnableOk applies the source-field rule,
        /// and OK is then forced off so nothing can be saved until a change event re-runs
        /// validation.
        /// </summary>
        private void EditAgreeDlg_Load(object sender, EventArgs e)
        {

            refDocumentVSmeg1.refEnable = true;

            // Добавление
            if (ai == null)
            {
                // While load is true EnableOk skips the source-field toggle, so intermediate
                // values set here cannot clear or disable ucSourceIzv mid-fill.
                load = true;
                ucKN.ucTextValue = string.Empty;
                ucOwner.ucTextValue = string.Empty;
                // Empty reference fields use int.MinValue as their id; OnOk's Convert.ToInt32
                // passes it through unchanged, whereas a long outside int range would throw
                // OverflowException.
                ucOwner.ucValue = int.MinValue;
                ucAgent.ucTextValue = string.Empty;
                ucAgent.ucValue = int.MinValue;
                ucDov.ucTextValue = string.Empty;
                ucDov.ucValue = int.MinValue;
                ucDoc.ucTextValue = string.Empty;
                ucDoc.ucValue = int.MinValue;
                ucSud.ucTextValue = string.Empty;
                ucSud.ucValue = int.MinValue;
                ucRigth.ucTextValue = string.Empty;
           
                ucSposobIzv.ucTextValue = string.Empty;

                ucSourceIzv.ucTextValue = string.Empty;
                // The source field starts locked in add mode; EnableOk below re-applies the same
                // rule because the method text is empty.
                ucSourceIzv.ucReadOnly = true;
                ucSourceIzv.Enabled = false;
                ucDateIzv.ucDateValue = DateTime.MinValue;        
                ucVozr.ucTextValue = string.Empty;            
                ucSposob.ucTextValue = string.Empty;            
                ucDate.ucDateValue = DateTime.MinValue;
                // A new record starts with no attached documents.
                refDocumentVSmeg1.InitData(new List<long>(), this.Object.FileParent);
                ucRezSoglas.ucTextValue = string.Empty;
                ucDolg.ucTextValue = string.Empty;
                ucDateRezSoglas.ucDateValue = DateTime.MinValue;
                load = false;
                // Called after load is false so the source-field rule runs once against the final
                // loaded values.
                EnableOk(true);
                btnOk.Enabled = false;
            }
            else
            {
                // Редактирование
                load = true;

                ucKN.ucTextValue = ai.smegKn;

                ucOwner.ucTextValue = ai.dopOwner;
                ucOwner.ucValue = ai.smegIdOwner;
                ucAgent.ucTextValue = ai.dopAgent;
                ucAgent.ucValue = ai.smegIdAgent;
                ucDov.ucTextValue = ai.dopDoverennost;
                ucDov.ucValue = ai.smegIdDov;
                ucDoc.ucTextValue = ai.dopDocument;
                ucDoc.ucValue = ai.smegIdDoc;
                ucSud.ucTextValue = ai.smegSudDoc;
                ucSud.ucValue = ai.smegSudId;
                ucRigth.ucTextValue = ai.smegRigth;
                ucSposobIzv.ucTextValue = ai.smegIzvType;
                // If the loaded notification method is not the one exact text EnableOk checks for,
                // the EnableOk call below clears this value again, so saving then stores an empty
                // source.
                ucSourceIzv.ucTextValue = ai.smegIzvSource;

                ucDateIzv.ucDateValue = ai.smegIzvDate;
                ucVozr.ucTextValue = ai.smegVozrText;
                ucSposob.ucTextValue = ai.smegVozrSposob;
                ucDate.ucDateValue = ai.smegVozrDateEnd;
                // Attached document ids come straight from the record and are read back with
                // GetIds in OnOk.
                refDocumentVSmeg1.InitData(ai.Doc_Ids, this.Object.FileParent);

                ucRezSoglas.ucTextValue = ai.smegRezSoglas;
                ucDateRezSoglas.ucDateValue = ai.smegDateRezSoglas;
                ucDolg.ucTextValue = ai.smegDolgnost;
                load = false;
                EnableOk(true);
                btnOk.Enabled = false;
            }
        }
        /// <summary>
        /// Every GetOK is joined with the non-short-circuit &amp;, so each control's check is
        /// evaluated even after one fails; OK is enabled only if all pass.
        /// </summary>
        void EnableOk(bool first)
        {
            // Проверка корректности ввода

            bool ok = ucAgent.GetOK() &
            ucDate.GetOK() &
            ucDateIzv.GetOK() &
            ucDoc.GetOK() &
            ucDov.GetOK() &
            ucKN.GetOK() &
            ucSourceIzv.GetOK() &
            ucOwner.GetOK() &
            ucRigth.GetOK() &
            ucSposob.GetOK() &
            ucSposobIzv.GetOK() &
            ucVozr.GetOK()&
            ucSud.GetOK()&
            ucRezSoglas.GetOK()&
            ucDateRezSoglas.GetOK()&
            ucDolg.GetOK();

            if (!load)
            { 
            // Exact string equality: any other method text, including an empty one, clears the
            // source value and locks the field, so the source can only be kept for this one
            // method.
            if(ucSposobIzv.ucTextValue=="Извещение опубликовано в порядке, предусмотренном частью 8 статьи 39 Закона")
            {
                ucSourceIzv.ucReadOnly = false;
                ucSourceIzv.Enabled = true;
            }
            else
            {
                ucSourceIzv.ucTextValue = string.Empty;
                ucSourceIzv.ucReadOnly = true;
                ucSourceIzv.Enabled = false;
            }
            }
            // Set last, so the toggle above does not affect the OK state computed before it.
            btnOk.Enabled = ok;
        }

        /// <summary>
        /// The notification method, court act id, approval result, approval date text, position and
        /// source are concatenated with "|" in that order, e.g. method "X", court id 42, empty
        /// result, empty date, position "Y", empty source gives "X|42|||Y|"; any reader must split
        /// in the same order.
        /// </summary>
        void OnOk()
        {
            // A new item also takes the parent file, curID and typeObject; the edit path via Alter
            // keeps those from the existing item.
            if (ai == null)
                ai = new ALLSmegZUInfoItem(this.Object.FileParent,curID, typeObject, ucKN.ucTextValue,Convert.ToInt32(ucOwner.ucValue),Convert.ToInt32(ucAgent.ucValue),Convert.ToInt32(ucDov.ucValue),
                Convert.ToInt32(ucDoc.ucValue),ucRigth.ucTextValue,ucSposobIzv.ucTextValue +"|"+ ucSud.ucValue.ToString()+"|"+ucRezSoglas.ucTextValue + "|" + ucDateRezSoglas.ucTextValue + "|" + ucDolg.ucTextValue + "|" + ucSourceIzv.ucTextValue,
                ucDateIzv.ucDateValue,ucVozr.ucTextValue,ucSposob.ucTextValue,ucDate.ucDateValue, refDocumentVSmeg1.GetIds());
            else
                ai.Alter(ucKN.ucTextValue, Convert.ToInt32(ucOwner.ucValue), Convert.ToInt32(ucAgent.ucValue), Convert.ToInt32(ucDov.ucValue),
                Convert.ToInt32(ucDoc.ucValue), ucRigth.ucTextValue, ucSposobIzv.ucTextValue + "|" + ucSud.ucValue.ToString()+ "|" + ucRezSoglas.ucTextValue + "|" + ucDateRezSoglas.ucTextValue + "|" + ucDolg.ucTextValue + "|" + ucSourceIzv.ucTextValue,
                ucDateIzv.ucDateValue, ucVozr.ucTextValue, ucSposob.ucTextValue, ucDate.ucDateValue, refDocumentVSmeg1.GetIds());
        }
        /// <summary>
        /// Set before showing to edit an existing record, or leave null to add; after OK it holds
        /// the saved record.
        /// </summary>
        public ALLSmegZUInfoItem smeg
        {
            get { return ai; }
            set { ai = value; }
        }

        public int CurrentID
        {
            get { return curID; }
            set { curID = value; }
        }

        public ALLObjectInfoItem Object
        {
            get { return curObject; }
            set { curObject = value; }
        }

        public ALLSmegZUParentType typeObject
        {
            get { return nTypeObject; }
            set { nTypeObject = value; }
        }

        /// <summary>
        /// OnOk must run before DialogResult is set, since setting it closes the modal dialog and
        /// the caller then reads smeg.
        /// </summary>
        private void btnOk_Click(object sender, EventArgs e)
        {
            OnOk();
            this.DialogResult = DialogResult.OK;
        }
        private void tb_TextChanged(object sender, EventArgs e)
        {
            EnableOk(false);
        }

        private void tbKN_Enter(object sender, EventArgs e)
        {

        }
        /// <summary>
        /// Shared by every text control, so any keystroke or value change revalidates the whole
        /// form.
        /// </summary>
        private void uc_TextChangedEvent(object sender, bool chahged, bool ok)
        {
            EnableOk(false);
        }
        /// <summary>
        /// Clearing a lookup value also revalidates, since a cleared required field such as the
        /// owner must disable OK.
        /// </summary>
        private void uc_TextSprClearEvent(object sender)
        {
            EnableOk(false);
        }

        /// <summary>
        /// The shared subject selector is seeded with the current id and an owner subject type; on
        /// cancel the field keeps its previous value.
        /// </summary>
        private void ucOwner_TextSprChangedEvent(object sender, long id, string text)
        {

            RegDialogs.SelSubj.SubjId = Convert.ToInt32(id);
            RegDialogs.SelSubj.SubjType = (int)euTypeSubjectZU.Owner_usch;
            if (RegDialogs.SelSubj.ShowDialog() == DialogResult.OK)
            {
                ucOwner.ucTextValue = RegDialogs.SelSubj.SubjDesc;
                ucOwner.ucValue = RegDialogs.SelSubj.SubjId;
                EnableOk(false);
            }
        }

        /// <summary>
        /// Besides the agent's description and id, the selected subject's position is copied into
        /// ucDolg, overwriting any typed value.
        /// </summary>
        private void ucAgent_TextSprChangedEvent(object sender, long id, string text)
        {
            RegDialogs.SelSubj.SubjId = Convert.ToInt32(id);
            RegDialogs.SelSubj.SubjType = (int)euTypeSubjectZU.Agent_usch;
            if (RegDialogs.SelSubj.ShowDialog() == DialogResult.OK)
            {
                ucAgent.ucTextValue = RegDialogs.SelSubj.SubjDesc;
                ucAgent.ucValue = RegDialogs.SelSubj.SubjId;
                ucDolg.ucTextValue = RegDialogs.SelSubj.SubjDolg;
                EnableOk(false);
            }
        }

        /// <summary>
        /// The shared document selector is reset for each use: Project is cleared and File points
        /// at the parent's file so only that file's documents are offered.
        /// </summary>
        private void ucDov_TextSprChangedEvent(object sender, long id, string text)
        {
            RegDialogs.SelDocument.Text = "Выбор документа";
            RegDialogs.SelDocument.Project = null;
            RegDialogs.SelDocument.File = this.Object.FileParent;
            if (RegDialogs.SelDocument.ShowDialog() == DialogResult.OK)
            {
                ALLDocInfoItem doci = RegDialogs.SelDocument.Document;
                // The display text is rebuilt from the parent file and chosen id rather than taken
                // from the selector.
                ucDov.ucTextValue = ALLDocInfoItem.GetDocName(this.Object.FileParent, doci.Id);
                ucDov.ucValue = doci.Id;
                EnableOk(false);
            }
        }

        private void ucDoc_TextSprChangedEvent(object sender, long id, string text)
        {
            RegDialogs.SelDocument.Text = "Выбор документа";
            RegDialogs.SelDocument.Project = null;
            RegDialogs.SelDocument.File = this.Object.FileParent;
            if (RegDialogs.SelDocument.ShowDialog() == DialogResult.OK)
            {
                ALLDocInfoItem doci = RegDialogs.SelDocument.Document;
                ucDoc.ucTextValue = ALLDocInfoItem.GetDocName(this.Object.FileParent, doci.Id);
                ucDoc.ucValue = doci.Id;
                EnableOk(false);
            }
        }

        /// <summary>
        /// Opens the right-kind dictionary positioned at the current code; only the chosen entry's
        /// text is stored, not a code or id.
        /// </summary>
        private void ucTextSprCODE1_TextSprCODEChangedEvent(object sender, string code, string text)
        {
            dictRightCode dr = new kiCommonType.dictRightCode();
            alvaVel.frmSprCODE frm = new alvaVel.frmSprCODE();
            frm.InitData(dr, code,"Наименование", "name");
            if (frm.ShowDialog() == DialogResult.OK)
            {
                ucRigth.ucTextValue = frm.Current.Value;
                EnableOk(false);
            }
        }

        /// <summary>
        /// Changing the method text here triggers EnableOk, which may unlock or clear the
        /// publication source.
        /// </summary>
        private void ucSposobIzv_TextSprCODEChangedEvent(object sender, string code, string text)
        {
            dictSposobIzvCode dr = new kiCommonType.dictSposobIzvCode();
            alvaVel.frmSprCODE frm = new alvaVel.frmSprCODE();
            frm.InitData(dr, code, "Наименование", "name");
            if (frm.ShowDialog() == DialogResult.OK)
            {
                ucSposobIzv.ucTextValue = frm.Current.Value;
                EnableOk(false);
            }
        }
        /// <summary>
        /// Same document selection as the power-of-attorney and document fields, storing the court
        /// act's display name and id.
        /// </summary>
        private void ucSud_TextSprChangedEvent(object sender, long id, string text)
        {
            RegDialogs.SelDocument.Text = "Выбор документа";
            RegDialogs.SelDocument.Project = null;
            RegDialogs.SelDocument.File = this.Object.FileParent;
            if (RegDialogs.SelDocument.ShowDialog() == DialogResult.OK)
            {
                ALLDocInfoItem doci = RegDialogs.SelDocument.Document;
                ucSud.ucTextValue = ALLDocInfoItem.GetDocName(this.Object.FileParent, doci.Id);
                ucSud.ucValue = doci.Id;
                EnableOk(false);
            }
        }

        /// <summary>
        /// Adding or removing attached documents revalidates the form.
        /// </summary>
        private void refDocumentVSmeg1_DataChangedEvent(object sender, bool checkdata, EventArgs e)
        {
            EnableOk(false);
        }

        private void ucRezSoglas_TextSprChangedEvent(object sender, long id, string text)
        {
        }

        /// <summary>
        /// Wired to the approval-result field; stores only the chosen dictionary text.
        /// </summary>
        private void ucTextSprCODE1_TextSprCODEChangedEvent_1(object sender, string code, string text)
        {
            dictRezSoglasCode dr = new kiCommonType.dictRezSoglasCode();
            alvaVel.frmSprCODE frm = new alvaVel.frmSprCODE();
            frm.InitData(dr, code, "Наименование", "name");
            if (frm.ShowDialog() == DialogResult.OK)
            {
                ucRezSoglas.ucTextValue = frm.Current.Value;
                EnableOk(false);
            }
        }

        /// <summary>
        /// Uses the document selector but stores only the name-with-number text from
        /// GetDocNameNumber; no id is kept, so the value persists only as the last part of the
        /// packed string.
        /// </summary>
        private void ucSourceIzv_TextSprCODEChangedEvent(object sender, string code, string text)
        {

            RegDialogs.SelDocument.Text = "Выбор документа";
            RegDialogs.SelDocument.Project = null;
            RegDialogs.SelDocument.File = this.Object.FileParent;
            if (RegDialogs.SelDocument.ShowDialog() == DialogResult.OK)
            {
                ALLDocInfoItem doci = RegDialogs.SelDocument.Document;
                ucSourceIzv.ucTextValue = ALLDocInfoItem.GetDocNameNumber(this.Object.FileParent, doci.Id);
                EnableOk(false);
            }
            
        }


        /// <summary>
        /// Separate from the shared clear handler but with the same effect of revalidating the
        /// form.
        /// </summary>
        private void ucSourceIzv_TextSprClearEvent(object sender)
        {
            EnableOk(false);
        }
    }
}
