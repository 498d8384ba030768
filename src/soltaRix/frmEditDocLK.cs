/*
 * A dialog for editing one document record. InitData fills the fields from the values passed in,
 * and every field change runs CheckData, which enables the Save button only when all fields report
 * OK. After the dialog closes, the caller reads the results back through the DOC_* properties.
 * Document type 3736 swaps the description field for a subject picker. Choosing type 3736 while
 * Type_Use is 1 instead opens a separate dialog, creates a new document record with an attached
 * file, and ends this form with DialogResult.Yes.
 */
using System;
using System.Windows.Forms;
using System.Collections.Generic;

namespace soltaRix
{
    public partial class frmEditDocLK : Form
    {
        public frmEditDocLK()
        {
            InitializeComponent();
        }
        /// <summary>
        /// This constructor stores the flag and signer before building the controls. The
        /// parameterless constructor leaves ECP null.
        /// </summary>
        public frmEditDocLK(bool _lk, clsSigner _ECP)
        {
            lk = _lk;
            ECP = _ECP;
            InitializeComponent();
        }
        public void InitData(long doc_ID, long id_subject, int type_use, int type_check, int type_name, string name_doc, string rek_in, DateTime date_in, DateTime date_use, string description, string ser, string reg, bool _edit)
        {
            ucFile1.UseECP = false;
            // The file control is keyed by the document id plus a fixed offset.
            ucFile1.SetFile(doc_ID+16000000);

            Id_Subject = id_subject;
            Type_Use = type_use;
            edit = _edit;

            ucRekIn.ucTextValue = rek_in;
            ucDateIn.ucDateValue = date_in;

            ucNull.ucDateValue = date_use;

            ucDesc.ucTextValue = description;
            ucSer.ucTextValue = ser;
            ucReg.ucTextValue = reg;
            ucDocName.ucTextValue = AllDictionary.GetDictionary().dictDocName.GetNameById(type_name);
            ucDocName.ucValue = type_name;

            // Type 3736 replaces the description with a subject lookup. name_doc must hold a
            // numeric subject id, because Convert.ToInt64 throws otherwise. If the first lookup
            // returns null, a second lookup method is tried.
            if (ucDocName.ucValue == 3736)
            {
                    ucSubject.Visible = true;
                    ucSubject.ucNullable = false;
                    ucDesc.Visible = false;
                    curSubject = objSUBJECTSmall.GetSUBJECTSmall(Convert.ToInt64(name_doc));
                    if (curSubject == null) curSubject = objSUBJECTSmall.GetSUBJECTSmallP(Convert.ToInt64(name_doc));
                    ucSubject.ucValue = curSubject.ID;
                    ucSubject.ucTextValue = curSubject.ToString();
            }
            else
            {
                    ucSubject.Visible = false;
                    ucDesc.ucTextValue = description;
                    ucSubject.ucNullable = true;
                    ucDesc.Visible = true;
            }

            // The cancellation date field is shown only when type_use is 0.
            ucNull.Visible=(type_use == 0);
            
            // Save starts disabled whatever the earlier assignments triggered. It stays disabled
            // until a later change runs CheckData.
            button1.Enabled = false;
        }
        public void CheckData()
        {
            // The single & evaluates every GetOK call instead of stopping at the first false one.
            bool OK=ucDocName.GetOK()
                &ucRekIn.GetOK()
                &ucNull.GetOK()
                &ucSer.GetOK()
                &ucReg.GetOK()
                &ucDesc.GetOK()
                &ucDateIn.GetOK()
                &ucSubject.GetOK()
                ;
            button1.Enabled = OK;
        }

        private void ucI_TextChangedEvent(object sender, bool chahged, bool ok)
        {
            CheckData();
        }
        public string DOC_NAME_DOC
        {
            get
            {
                // For type 3736 this returns the chosen subject's id as text; for every other type
                // it returns an empty string.
                if (DOC_TYPE_NAME == 3736)
                    return ucSubject.ucValue.ToString();
                else
                    return string.Empty;
            }
        }
        public string DOC_REC_IN { get { return ucRekIn.ucTextValue; } }
        public string DOC_SER_IN { get { return ucSer.ucTextValue; } }
        public string DOC_REG_IN { get { return ucReg.ucTextValue; } }
        public DateTime DOC_DATE_IN { get { return ucDateIn.ucDateValue; } }
        public DateTime DOC_DATE_USE { get { return ucNull.ucDateValue; } }
        public string DOC_DESC
        {
            get
            {
                // For type 3736 the text is built from curSubject, so curSubject must be set
                // before this is read.
                if (DOC_TYPE_NAME == 3736)
                    return "Доверенность на " + curSubject.ToString(true);
                else
                    return ucDesc.ucTextValue;
            }
        }
        /// <summary>
        /// The id is narrowed from long to int.
        /// </summary>
        public int DOC_TYPE_NAME { get { return (int)ucDocName.ucValue; } }


        private void ucDocName_TextSprChangedEvent(object sender, long id, string text)
        {
            List<objSUBJECT_DOC> dd = new List<objSUBJECT_DOC>();
            // This collects the subject's existing documents and looks for one of type 3736.
            dd.AddRange(objSUBJECT_DOC.GetDoc(Id_Subject));
            objSUBJECT_DOC d = dd.Find(x => x.TYPE_NAME == 3736);
            objSUBJECT s = objSUBJECT.GetSUBJECT(Id_Subject);
                long check_id = d == null ? 0 : 3736;
                frmDictionary2 l = new frmDictionary2(edit);

                // The picker gets an empty id array when Type_Use is 0, and a fixed list of five
                // ids otherwise.
                l.InitData(AllDictionary.GetDictionary().dictDocName, id, new string[] { "Наименование" }, new string[] { "Name1" }, Type_Use == 0 ? new long[] { } : new long[] { 1959,317, 28475,3737,24690 });
                if (l.ShowDialog() == DialogResult.OK)
                {
                    ucDocName.ucTextValue = l.Current.Value[0];
                    ucDocName.ucValue = l.Current.Id;
                    if (ucDocName.ucValue == 3736)
                    {
                        // With Type_Use 1 this branch does not fill in the current form. It
                        // collects details in frmEditDov, generates a sheet from them, and adds a
                        // new type 3736 document record with that sheet as its file. The form then
                        // closes with DialogResult.Yes even if the inner dialog was cancelled.
                        if (Type_Use == 1)
                        {
                            frmEditDov f = new frmEditDov();
                            f.InitData(s, "", "", "");
                            if (f.ShowDialog() == DialogResult.OK)
                            {
                                string path_doc = clsReestrOtchet.DoverenostSheet(s, f.vFIO, f.vADRES, f.vSNILS);
                                objSUBJECT_DOC sd = objSUBJECT_DOC.Add(s.ID, 0, 0, 3736, f.curSubject.ID.ToString(),
                                    string.Empty, DateTime.Now, DateTime.MinValue, "Доверенность на " + f.curSubject.ToString(true),string.Empty,string.Empty);
                                objFILE.AddFile(sd.ID, path_doc, ECP);
                            }
                            this.DialogResult = DialogResult.Yes;
                        }
                        else
                        {
                            ucSubject.Visible = true;
                            ucSubject.ucNullable = false;
                            ucDesc.Visible = false;
                        }
                    }
                    else
                    {
                        ucSubject.Visible = false;
                        // Switching away from type 3736 clears the description that was shown
                        // before.
                        ucDesc.ucTextValue = string.Empty;
                        ucSubject.ucNullable = true;
                        ucDesc.Visible = true;
                    }
                    CheckData();
                }
        }

        private void ucDocName_TextChangedEvent(object sender, bool chahged, bool ok)
        {
            CheckData();
        }

        bool edit=false;
        bool lk=false;
        private void frmEditDoc_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
                Close();
        }

        /// <summary>
        /// Id_Subject and Type_Use stay at -1 until InitData runs.
        /// </summary>
        long Id_Subject=-1;
        int Type_Use = -1;
        public objSUBJECTSmall curSubject = null;
        clsSigner ECP = null;

        private void ucSubject_TextSprChangedEvent(object sender, long id, string text)
        {
            frmListSubjectSmall f = new frmListSubjectSmall();
            f.InitData(-1, true,true);
            if (f.ShowDialog() == DialogResult.OK)
            {
                // The selected row's Tag supplies the full subject object that DOC_DESC uses
                // later.
                curSubject = f.Current.Tag as objSUBJECTSmall;
                ucSubject.ucValue = f.Current.Id;
                ucSubject.ucTextValue = curSubject.ToString();
                CheckData();
            }
        }

        private void ucSubject_TextSprClearEvent(object sender)
        {
            // Clearing the picker drops the subject, and CheckData then recomputes whether Save is
            // enabled.
            curSubject = null;
            CheckData();
        }
    }
}
