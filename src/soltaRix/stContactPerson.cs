/*
 * Shows and edits one subject's contact data: an address control on top, a left grid of tax
 * number, СНИЛС, phone and e-mail rows, and a right grid of passport rows. InitData loads the
 * contact record by the subject's ID and fills all three views. SetEnable turns editing on, and
 * from then on selecting a grid row opens frmEditAttribut for that row's value. Each row's Id
 * picks the field it edits, so the Ids built in InitData and InitPassport must match the select
 * handlers. An accepted edit changes the in-memory object, redraws that one row and calls Update.
 */
using System;
using System.Windows.Forms;

using alvaVel;
using soltaRix;
using xmlControl;

namespace soltaRix
{
    public partial class stContactPerson : UserControl
    {
        /// <summary>
        /// Contact record loaded by InitData for curSUBJECT. It is null until a subject is shown or
        /// after InitData(null), and the address handler does nothing while it is null.
        /// </summary>
        private stSUBJECT_CONT curContact = null;
        /// <summary>
        /// Subject whose PassportReal both fills the passport grid and receives its edits.
        /// </summary>
        private stSUBJECT curSUBJECT = null;

        /// <summary>
        /// Set only by SetEnable. While false, both grid select handlers ignore selections, so the
        /// grids are read-only.
        /// </summary>
        private bool bEdit = false;

        /// <summary>
        /// Owner set from outside. When non-null it is told to refresh after the street in the
        /// address control changes.
        /// </summary>
        public stMain curMain = null;

        public stContactPerson()
        {
            InitializeComponent();

            // btnEdit is the one button of the contact grid not hidden here, so edits come through
            // row selection.
            lstOther.btnSave.Visible = false;
            lstOther.btnUndo.Visible = false;
            lstOther.btnView.Visible = false;
            lstOther.btnSort.Visible = false;
            lstOther.btnRefresh.Visible = false;
            lstOther.btnDel.Visible = false;
            lstOther.btnAdd.Visible = false;
            lstOther.ucViewMenu = false;

            lstPass.btnSave.Visible = false;
            lstPass.btnUndo.Visible = false;
            lstPass.btnView.Visible = false;
            lstPass.btnSort.Visible = false;
            lstPass.btnEdit.Visible = false;
            lstPass.btnRefresh.Visible = false;
            // On the passport grid the delete button is the only one of these left visible, and it
            // gets its own tooltip.
            lstPass.btnDel.Visible =  true;
            lstPass.btnDel.ToolTipText = "Отправить в архив";
            lstPass.btnAdd.Visible = false;

            lstPass.ucDockMenu = DockStyle.Right;
            lstPass.ucViewMenu = false;

            // These calls set each grid's two column headers and names once, with no rows. Later
            // FillData calls pass only rows.
            lstOther.FillData(new recArray(), -1, new string[]{"Данные", "Значения"}, new string[]{"name1", "name2"});
            lstPass.FillData(new recArray(), -1, new string[] { "Данные", "Значения" }, new string[] { "name1", "name2" });
        }

        /// <summary>
        /// Builds seven passport rows with Ids 1 to 7, which lstPass_SprSelectEvent maps back to
        /// NUM_PASS through ADRES. Dates are shown through NullConvertor.DTtoSTR. The grid is a
        /// parameter, so it must already have the two-column layout.
        /// </summary>
        public void InitPassport(stSUBJECT_PASSPORT passport, ucTextGrid grid)
        {
            recArray arr = new recArray();
            arr.Add(1, new string[] { "Серия, номер", passport.NUM_PASS }, null);
            arr.Add(2, new string[] { "Дата выдачи", NullConvertor.DTtoSTR(passport.DATE_PASS) }, null);
            arr.Add(3, new string[] { "Кем выдан", passport.ORG_PASS }, null);
            arr.Add(4, new string[] { "Код подразделения", passport.CODE_PASS }, null);
            arr.Add(5, new string[] { "Год рождения", NullConvertor.DTtoSTR(passport.BIRD_DAY) }, null);
            arr.Add(6, new string[] { "Место рождения", passport.ADRES_BIRD }, null);
            arr.Add(7, new string[] { "Прописка", passport.ADRES }, null);
            grid.FillData(arr, -1);
            grid.SetWidth(120);
        }

        /// <summary>
        /// Switches the address control, both grids' menu buttons and the bEdit gate together, so
        /// all views become editable or read-only at once.
        /// </summary>
        public void SetEnable(bool bEnable)
        {
            this.ucTextAdres1.SetEnable(bEnable);
            this.lstOther.ucViewMenuButton = bEnable;
            this.lstPass.ucViewMenuButton = bEnable;
        
            bEdit = bEnable;
        }

        /// <summary>
        /// Rebinds the control to a subject. Pass null to blank every view.
        /// </summary>
        public void InitData(stSUBJECT obj)
        {
            curSUBJECT = obj;

            if(obj!=null)
            {
                // The contact is fetched again on each call, replacing any contact object held
                // before.
                curContact = stSUBJECT_CONT.GetContBySub(obj.ID);
                ucTextAdres1.InitData(curContact.CONT_FO, curContact.CONT_SB, curContact.CONT_ADRHOME, curContact.CONT_ADRKORP);
                ucTextAdres1.tsPlan.Visible = true;
                // Row Ids 1 to 9 are the keys lstOther_SprSelectEvent switches on: 1 is ИНН, 2 is
                // СНИЛС, 3 to 6 are the four phones and 7 to 9 the three e-mails. The phone and
                // e-mail labels repeat, so only the Id tells those rows apart.
                recArray arr = new recArray();
                arr.Add(1, new string[] { "ИНН", curContact.CONT_INN }, null);
                arr.Add(2, new string[] { "СНИЛС", curContact.CONT_STR }, null);
                arr.Add(3, new string[] { "Телефон", curContact.CONT_TEL_M_O }, null);
                arr.Add(4, new string[] { "Телефон", curContact.CONT_TEL_M_D }, null);
                arr.Add(5, new string[] { "Телефон", curContact.CONT_TEL_D_O }, null);
                arr.Add(6, new string[] { "Телефон", curContact.CONT_TEL_D_D }, null);
                arr.Add(7, new string[] { "E-Mail", curContact.CONT_EMAIL_O }, null);
                arr.Add(8, new string[] { "E-Mail", curContact.CONT_EMAIL_D1 }, null);
                arr.Add(9, new string[] { "E-Mail", curContact.CONT_EMAIL_D2 }, null);
                lstOther.FillData(arr, -1);
                lstOther.SetWidth(80);
                // Passport rows come from the same subject's PassportReal, and edits are written
                // back to that object.
                InitPassport(curSUBJECT.PassportReal, lstPass);
            }
            else
            {
                // Clearing curContact makes the address handler a no-op. Address IDs of -1 with
                // empty strings blank the address control, and its plan strip is hidden.
                curContact = null;
                lstOther.FillData(new recArray(), -1);
                lstPass.FillData(new recArray(), -1);
                ucTextAdres1.InitData(-1, -1, string.Empty, string.Empty);
                ucTextAdres1.tsPlan.Visible = false;
            }
        }

        /// <summary>
        /// Writes the new address from the address control into the contact record and passes every
        /// other field to Update unchanged.
        /// </summary>
        private void ucTextAdres1_TextAdrChangedEvent(object sender, long fo, long sb, string home, string korp)
        {
            if (curContact != null)
            {
                // Compared before Update runs, so it checks against the street held before this
                // change.
                bool bRefresh = (curContact.CONT_SB == sb) ? false : true;//Замена улиц - отобразится другое значение для ФОИВ
                   
                curContact.Update(curContact.ID_SUBJECT, fo, sb, home, korp, curContact.CONT_INN, curContact.CONT_STR, curContact.CONT_EMAIL, curContact.CONT_TEL, curContact.CONT_OPEN);
                // Only a street change triggers the owner's refresh. A change to home or korp
                // alone is stored without it.
                if(curMain!=null)
                    if(bRefresh)
                        curMain.RefreshNotBD();
            }
        }

        private void lstOther_SprActionEvent(euActionType action)
        {
            
        }

        /// <summary>
        /// Opens an editor for the selected contact row when editing is on. For example, selecting
        /// the row with Id 5 opens a text editor captioned with its label. On OK it writes the
        /// value to CONT_TEL_D_O, replaces that grid row with the same label and the new value,
        /// then calls Update with the record's fields. Cancel changes nothing.
        /// </summary>
        private void lstOther_SprSelectEvent(recRecord current)
        {
            if (current != null & bEdit)
            {
                if (current.Id == 1) // Редактирование ИНН
                {
                    frmEditAttribut frm = new frmEditAttribut();
                    frm.InitData(euDataType.dtText, current.Value[1], current.Value[0]);
                    if (frm.ShowDialog() == DialogResult.OK)
                    {
                        curContact.CONT_INN = frm.ucData.ucTextValue;
                        lstOther.EditData(new recRecord(current.Id, new string[] { current.Value[0], frm.ucData.ucTextValue }, null));
                        curContact.Update(curContact.ID_SUBJECT, curContact.CONT_FO, curContact.CONT_SB, curContact.CONT_ADRHOME, curContact.CONT_ADRKORP, curContact.CONT_INN, curContact.CONT_STR, curContact.CONT_EMAIL, curContact.CONT_TEL, curContact.CONT_OPEN);
                    }
                }
                if (current.Id == 2) // Редактирование СНИЛС
                {
                    frmEditAttribut frm = new frmEditAttribut();
                    // СНИЛС uses the dtSNILS editor type, while every other contact row uses plain
                    // text.
                    frm.InitData(euDataType.dtSNILS, current.Value[1], current.Value[0]);
                    if (frm.ShowDialog() == DialogResult.OK)
                    {
                        curContact.CONT_STR = frm.ucData.ucTextValue;
                        lstOther.EditData(new recRecord(current.Id, new string[] { current.Value[0], frm.ucData.ucTextValue }, null));
                        curContact.Update(curContact.ID_SUBJECT, curContact.CONT_FO, curContact.CONT_SB, curContact.CONT_ADRHOME, curContact.CONT_ADRKORP, curContact.CONT_INN, curContact.CONT_STR, curContact.CONT_EMAIL, curContact.CONT_TEL, curContact.CONT_OPEN);
                    }
                }
                // The four phone rows share one editor, and only the Id chooses which field gets
                // the value.
                if (current.Id >= 3 & current.Id <= 6) // Редактирование Телефонов
                {
                    frmEditAttribut frm = new frmEditAttribut();
                    frm.InitData(euDataType.dtText, current.Value[1], current.Value[0]);
                    if (frm.ShowDialog() == DialogResult.OK)
                    {
                        if (current.Id == 3) curContact.CONT_TEL_M_O = frm.ucData.ucTextValue;
                        if (current.Id == 4) curContact.CONT_TEL_M_D = frm.ucData.ucTextValue;
                        if (current.Id == 5) curContact.CONT_TEL_D_O = frm.ucData.ucTextValue;
                        if (current.Id == 6) curContact.CONT_TEL_D_D = frm.ucData.ucTextValue;
                        lstOther.EditData(new recRecord(current.Id, new string[] { current.Value[0], frm.ucData.ucTextValue }, null));
                        curContact.Update(curContact.ID_SUBJECT, curContact.CONT_FO, curContact.CONT_SB, curContact.CONT_ADRHOME, curContact.CONT_ADRKORP, curContact.CONT_INN, curContact.CONT_STR, curContact.CONT_EMAIL, curContact.CONT_TEL, curContact.CONT_OPEN);
                    }
                }
                // Same pattern as the phones, for the three e-mail rows with Ids 7 to 9.
                if (current.Id >= 7 & current.Id <= 9) // Редактирование EMAIL
                {
                    frmEditAttribut frm = new frmEditAttribut();
                    frm.InitData(euDataType.dtText, current.Value[1], current.Value[0]);
                    if (frm.ShowDialog() == DialogResult.OK)
                    {
                        if (current.Id == 7) curContact.CONT_EMAIL_O = frm.ucData.ucTextValue;
                        if (current.Id == 8) curContact.CONT_EMAIL_D1 = frm.ucData.ucTextValue;
                        if (current.Id == 9) curContact.CONT_EMAIL_D2 = frm.ucData.ucTextValue;
                        lstOther.EditData(new recRecord(current.Id, new string[] { current.Value[0], frm.ucData.ucTextValue }, null));
                        curContact.Update(curContact.ID_SUBJECT, curContact.CONT_FO, curContact.CONT_SB, curContact.CONT_ADRHOME, curContact.CONT_ADRKORP, curContact.CONT_INN, curContact.CONT_STR, curContact.CONT_EMAIL, curContact.CONT_TEL, curContact.CONT_OPEN);
                    }
                }
            }
        }

        private void lstPass_Load(object sender, EventArgs e)
        {
            
        }

        /// <summary>
        /// Passport counterpart of the contact handler. Each accepted edit sets one PassportReal
        /// field, redraws that row and calls PassportReal.Update().
        /// </summary>
        private void lstPass_SprSelectEvent(recRecord current)
        {
            if (current != null & bEdit)
            {
                if (current.Id == 1) // Редактирование PASS_NUM
                {
                    frmEditAttribut frm = new frmEditAttribut();
                    // The series-number row and the division-code row use their own editor types,
                    // dtNumPassport and dtCodePassport.
                    frm.InitData(euDataType.dtNumPassport, current.Value[1], current.Value[0]);
                    if (frm.ShowDialog() == DialogResult.OK)
                    {
                        curSUBJECT.PassportReal.NUM_PASS = frm.ucData.ucTextValue;
                        lstPass.EditData(new recRecord(current.Id, new string[] { current.Value[0], frm.ucData.ucTextValue }, null));
                        curSUBJECT.PassportReal.Update();
                    }
                }
                if (current.Id == 2) // Редактирование PASS_DATE
                {
                    frmEditAttribut frm = new frmEditAttribut();
                    frm.InitData(euDataType.dtDate, current.Value[1], current.Value[0]);
                    if (frm.ShowDialog() == DialogResult.OK)
                    {
                        // Date rows store ucDateValue in the passport, while the grid row shows
                        // the editor's ucTextValue.
                        curSUBJECT.PassportReal.DATE_PASS = frm.ucData.ucDateValue;
                        lstPass.EditData(new recRecord(current.Id, new string[] { current.Value[0], frm.ucData.ucTextValue }, null));
                        curSUBJECT.PassportReal.Update();
                    }
                }
                if (current.Id == 3) // Редактирование PASS_ORG
                {
                    frmEditAttribut frm = new frmEditAttribut();
                    frm.InitData(euDataType.dtText, current.Value[1], current.Value[0]);
                    if (frm.ShowDialog() == DialogResult.OK)
                    {
                        curSUBJECT.PassportReal.ORG_PASS = frm.ucData.ucTextValue;
                        lstPass.EditData(new recRecord(current.Id, new string[] { current.Value[0], frm.ucData.ucTextValue }, null));
                        curSUBJECT.PassportReal.Update();
                    }
                }
                if (current.Id == 4) // Редактирование PASS_CODE
                {
                    frmEditAttribut frm = new frmEditAttribut();
                    frm.InitData(euDataType.dtCodePassport, current.Value[1], current.Value[0]);
                    if (frm.ShowDialog() == DialogResult.OK)
                    {
                        curSUBJECT.PassportReal.CODE_PASS = frm.ucData.ucTextValue;
                        lstPass.EditData(new recRecord(current.Id, new string[] { current.Value[0], frm.ucData.ucTextValue }, null));
                        curSUBJECT.PassportReal.Update();
                    }
                }
                if (current.Id == 5) // Редактирование PASS_BD
                {
                    frmEditAttribut frm = new frmEditAttribut();
                    frm.InitData(euDataType.dtDate, current.Value[1], current.Value[0]);
                    if (frm.ShowDialog() == DialogResult.OK)
                    {
                        // Same date handling as row 2.
                        curSUBJECT.PassportReal.BIRD_DAY = frm.ucData.ucDateValue;
                        lstPass.EditData(new recRecord(current.Id, new string[] { current.Value[0], frm.ucData.ucTextValue }, null));
                        curSUBJECT.PassportReal.Update();
                    }
                }
                if (current.Id == 6) // Редактирование PASS_BIRD
                {
                    frmEditAttribut frm = new frmEditAttribut();
                    frm.InitData(euDataType.dtText, current.Value[1], current.Value[0]);
                    if (frm.ShowDialog() == DialogResult.OK)
                    {
                        curSUBJECT.PassportReal.ADRES_BIRD = frm.ucData.ucTextValue;
                        lstPass.EditData(new recRecord(current.Id, new string[] { current.Value[0], frm.ucData.ucTextValue }, null));
                        curSUBJECT.PassportReal.Update();
                    }
                }
                if (current.Id == 7) // Редактирование PASS_ADR
                {
                    frmEditAttribut frm = new frmEditAttribut();
                    frm.InitData(euDataType.dtText, current.Value[1], current.Value[0]);
                    if (frm.ShowDialog() == DialogResult.OK)
                    {
                        curSUBJECT.PassportReal.ADRES = frm.ucData.ucTextValue;
                        lstPass.EditData(new recRecord(current.Id, new string[] { current.Value[0], frm.ucData.ucTextValue }, null));
                        curSUBJECT.PassportReal.Update();
                    }
                }
            }
        }
    }
}
