/*
 * Shows and edits one subject's contact-person data. An address control sits on top, a grid of
 * INN, SNILS, phone, SMS and e-mail rows sits on the left, and a grid of passport rows plus an
 * Instagram row sits on the right. InitData loads everything for a subject, or clears it for null,
 * and SetEnable turns editing on. After that, selecting a row opens frmEditAttribut; on OK the
 * in-memory object, the grid row and the database are updated in that order. Row ids set by the
 * fill methods are the keys the select handlers branch on, so both sides must change together.
 */
using System;
using alvaVel;
using xmlControl;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace soltaRix
{
    public class ucContactPerson : UserControl
    {
        private alvaVel.ucTextAdresView ucTextAdres1;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Panel panel4;
        private alvaVel.ucTextGrid lstPass;
        private alvaVel.ucTextGrid lstOther;

        /// <summary>
        /// Contact record loaded in InitData, or null when no subject is shown, in which case the
        /// address-change handler does nothing. The select handlers write edited values into it
        /// before saving.
        /// </summary>
        objSUBJECT_CONT curContact = null;
        /// <summary>
        /// Subject passed to InitData, possibly null. Its SMS and PassportReal members feed the
        /// grids and receive edits, and History uses its ID to re-query the stored records.
        /// </summary>
        objSUBJECT curSUBJECT = null;

        /// <summary>
        /// Set only by SetEnable. Both select handlers ignore clicks while it is false, so a
        /// freshly built control is read-only.
        /// </summary>
        bool bEdit = false;

        /// <summary>
        /// Optional owner view, assigned from outside. It is asked to RefreshNotBD only after the
        /// address subdivision (sb) changes.
        /// </summary>
        public ucMain curMain = null;

        private System.ComponentModel.IContainer components = null;

        public ucContactPerson()
        {
            InitializeComponent();

            // This runs after InitializeComponent, so settings here override the designer's; for
            // example, lstPass's menu ends up docked Right instead of Top. On lstOther only the
            // Edit button is left as the designer had it.
            lstOther.btnSave.Visible = false;
            lstOther.btnUndo.Visible = false;
            lstOther.btnView.Visible = false;
            lstOther.btnSort.Visible = false;
            lstOther.btnRefresh.Visible = false;
            lstOther.btnDel.Visible = false;
            lstOther.btnAdd.Visible = false;
            lstOther.ucViewMenu = false;

            // lstPass hides Edit as well but keeps Delete visible, with an archive tooltip.
            lstPass.btnSave.Visible = false;
            lstPass.btnUndo.Visible = false;
            lstPass.btnView.Visible = false;
            lstPass.btnSort.Visible = false;
            lstPass.btnEdit.Visible = false;
            lstPass.btnRefresh.Visible = false;
            lstPass.btnDel.Visible = true;
            lstPass.btnDel.ToolTipText = "Отправить в архив";
            lstPass.btnAdd.Visible = false;
            lstPass.ucDockMenu = DockStyle.Right;
            lstPass.ucViewMenu = false;

            // Для заполнения по контакт-персоне
            lstOther.copyIndex = 1;
            lstPass.copyIndex = 1;

            // Defines the two columns, caption and value, with an empty data set. Later refills in
            // InitData and InitPassport pass only the rows.
            lstOther.FillData(new recArray(), -1, new string[] { "Данные", "Значения" }, new string[] { "name1", "name2" });
            lstPass.FillData(new recArray(), -1, new string[] { "Данные", "Значения" }, new string[] { "name1", "name2" });

        }

        /// <summary>
        /// Fills the given grid with passport rows keyed 1 to 8, the keys lstPass_SprSelectEvent
        /// branches on. Dates are turned into display text with NullConvertor.DTtoSTR.
        /// </summary>
        public void InitPassport(objSUBJECT_PASSPORT passport, ucTextGrid grid)
        {
            recArray data = new recArray();

            data.Add(1, new string[] { "Серия, номер", passport.NUM_PASS });
            data.Add(2, new string[] { "Дата выдачи", NullConvertor.DTtoSTR(passport.DATE_PASS) });
            data.Add(3, new string[] { "Кем выдан", passport.ORG_PASS });
            data.Add(4, new string[] { "Код подразделения", passport.CODE_PASS });
            data.Add(5, new string[] { "Год рождения", NullConvertor.DTtoSTR(passport.BIRD_DAY) });
            data.Add(6, new string[] { "Место рождения", passport.ADRES_BIRD });
            data.Add(7, new string[] { "Прописка", passport.ADRES });
            // Row 8 is not a passport field: it reads curSUBJECT.SMS, so curSUBJECT must be set
            // before this runs, as InitData does. Editing this row saves through objSUBJECT_SMS
            // rather than the passport.
            data.Add(8, new string[] { "Instagram", curSUBJECT.SMS.INSTAGRAM });

            grid.FillData(data);
            grid.SetWidth(120);
        }

        // Установить возможность редактирования
        public void SetEnable(bool bEnable)
        {
            // Besides the address control and the grid menu buttons, this sets bEdit, the flag
            // that gates both select handlers.
            ucTextAdres1.SetEnable(bEnable);
            lstOther.ucViewMenuButton = bEnable;
            lstPass.ucViewMenuButton = bEnable;

            this.bEdit = bEnable;
        }

        public void InitData(objSUBJECT obj)
        {
            // The subject is stored first so that InitPassport, called at the end of the non-null
            // branch, can read curSUBJECT.
            curSUBJECT = obj;

            if (obj != null)
            {
                // Если компания выбрана, загружаем ее данные
                curContact = objSUBJECT_CONT.GetContBySub(obj.ID);


                ucTextAdres1.InitData(curContact.CONT_FO, curContact.CONT_SB, curContact.CONT_ADRHOME, curContact.CONT_ADRKORP);
                ucTextAdres1.tsPlan.Visible = true;

                recArray data = new recArray();

                // Ids 1 to 8 match the branches in lstOther_SprSelectEvent. Three rows share the
                // caption Телефон and two share E-Mail, so only the id tells which field a row
                // edits.
                data.Add(1, new string[] { "ИНН", curContact.CONT_INN });
                data.Add(2, new string[] { "СНИЛС", curContact.CONT_STR });
                data.Add(3, new string[] { "Телефон", curContact.CONT_TEL_M_O });
                data.Add(4, new string[] { "Телефон", curContact.CONT_TEL_M_D });
                data.Add(5, new string[] { "Телефон", curContact.CONT_TEL_D_O });
                // Row 6 comes from curSUBJECT.SMS, not from curContact.
                data.Add(6, new string[] { "СМС/Telegram", curSUBJECT.SMS.SMS });
                data.Add(7, new string[] { "E-Mail", curContact.CONT_EMAIL_O });
                data.Add(8, new string[] { "E-Mail", curContact.CONT_EMAIL_D1 });

                lstOther.FillData(data);
                lstOther.SetWidth(100);
                
                // The right-hand grid shows PassportReal, and its edits later call Update on this
                // same object.
                InitPassport(curSUBJECT.PassportReal, lstPass);
            }
            else
            {
                // With no subject, clearing curContact turns the address-change handler into a
                // no-op, and the address control is reset to -1, -1 and empty strings with tsPlan
                // hidden.
                curContact = null;
                lstOther.FillData(new recArray());
                lstPass.FillData(new recArray());
                ucTextAdres1.InitData(-1, -1, string.Empty, string.Empty);
                ucTextAdres1.tsPlan.Visible = false;
            }
        }

        // Изменен атрибут адреса
        private void ucTextAdres1_TextAdrChangedEvent(object sender, long fo, long sb, string home, string korp)
        {
            if (curContact != null)
            {
                // Compared before saving, against the value still held in curContact, so it is
                // true only when the subdivision itself changed. Changing only the house number,
                // for example, leaves it false and skips the owner refresh.
                bool bSaveView = (curContact.CONT_SB != sb);

                // The new fo, sb, home and korp values replace the stored ones; every other column
                // is passed back from curContact unchanged.
                History(() => curContact.Update(curContact.ID_SUBJECT, fo, sb, home, korp, curContact.CONT_INN,
                    curContact.CONT_STR, curContact.CONT_EMAIL, curContact.CONT_TEL, curContact.CONT_OPEN));

                if (curMain != null & bSaveView)
                    curMain.RefreshNotBD();
            }
        }

        // Сохранение контактов или паспорта с историей (objSUBJECT_TMP_CONT, objSUBJECT_TMP_PASSPORT): сведения до
        // изменения (10) и после него (12, сотрудник СРО) под одним ключом, как frmEditLK для ФИО
        private void History(Action save, bool passport = false)
        {
            // Month, day, hour, minute and second as one number: 5 March 14:07:09 gives
            // "0305140709", parsed to 305140709. It holds no year and has one-second resolution.
            // The same value goes to both snapshot rows so they can be paired.
            long key = long.Parse(DateTime.Now.ToString("MMddHHmmss"));
            // The before snapshot is read from the database, not from the in-memory object, so
            // field changes the caller has already made do not show in it. The after snapshot,
            // taken once save() returns, shows what the re-query then finds.
            History(10, key, passport);
            save();
            History(12, key, passport);
        }

        /// <summary>
        /// Writes one history row with the given status. With passport true it copies curSUBJECT's
        /// stored passport; otherwise it copies the stored contact record. Both reads use
        /// curSUBJECT.ID, so curSUBJECT must be non-null.
        /// </summary>
        private void History(long status, long key, bool passport)
        {
            if (passport)
            {
                objSUBJECT_PASSPORT p = objSUBJECT_PASSPORT.GetPassportBySub(curSUBJECT.ID);
                objSUBJECT_TMP_PASSPORT.Add(DateTime.Now, status, key, p.ID_SUBJECT, p.NUM_PASS, p.DATE_PASS, p.ORG_PASS, p.CODE_PASS,
                    p.BIRD_DAY, p.ADRES_BIRD, p.ADRES);
                return;
            }
            objSUBJECT_CONT c = objSUBJECT_CONT.GetContBySub(curSUBJECT.ID);
            objSUBJECT_TMP_CONT.Add(DateTime.Now, status, key, c.ID_SUBJECT, c.CONT_FO, c.CONT_SB, c.CONT_ADRHOME, c.CONT_ADRKORP,
                c.CONT_INN, c.CONT_STR, c.CONT_EMAIL, c.CONT_TEL, c.CONT_OPEN);
        }

        // Редактирование базы из таблицы
        private void lstOther_SprActionEvent(xmlControl.euActionType action)
        {
        }

        // Редактирование поля
        private void lstOther_SprSelectEvent(alvaVel.recRecord current)
        {
            // Each branch opens frmEditAttribut with a data type, the row's current value
            // (Value[1]) and its caption (Value[0]); Cancel leaves everything untouched. On OK the
            // field is written to curContact before History runs, so the lambda's Update sends the
            // new value while the before snapshot still reads the old stored one.
            if (current != null & bEdit)
            {
                if (current.Id == 1)
                {
                    frmEditAttribut frm = new frmEditAttribut();
                    frm.InitData(xmlControl.euDataType.dtText, current.Value[1], current.Value[0]);

                    if (frm.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                    {
                        curContact.CONT_INN = frm.ucData.ucTextValue;
                        lstOther.EditData(new recRecord(current.Id, new string[] { current.Value[0], frm.ucData.ucTextValue }));

                        History(() => curContact.Update(curContact.ID_SUBJECT, curContact.CONT_FO, curContact.CONT_SB, curContact.CONT_ADRHOME, curContact.CONT_ADRKORP, curContact.CONT_INN,
                            curContact.CONT_STR, curContact.CONT_EMAIL, curContact.CONT_TEL, curContact.CONT_OPEN));
                    }
                }

                if (current.Id == 2)
                {
                    frmEditAttribut frm = new frmEditAttribut();
                    // The SNILS row uses the dtSNILS data type instead of plain text; otherwise it
                    // follows the same steps as the INN row.
                    frm.InitData(xmlControl.euDataType.dtSNILS, current.Value[1], current.Value[0]);

                    if (frm.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                    {
                        curContact.CONT_STR = frm.ucData.ucTextValue;
                        lstOther.EditData(new recRecord(current.Id, new string[] { current.Value[0], frm.ucData.ucTextValue }));

                        History(() => curContact.Update(curContact.ID_SUBJECT, curContact.CONT_FO, curContact.CONT_SB, curContact.CONT_ADRHOME, curContact.CONT_ADRKORP, curContact.CONT_INN,
                            curContact.CONT_STR, curContact.CONT_EMAIL, curContact.CONT_TEL, curContact.CONT_OPEN));
                    }
                }

                // One dialog serves ids 3 to 5; the id picks which phone field receives the value.
                if (current.Id >= 3 & current.Id <= 5)
                {
                    frmEditAttribut frm = new frmEditAttribut();
                    frm.InitData(xmlControl.euDataType.dtText, current.Value[1], current.Value[0]);

                    if (frm.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                    {
                        if (current.Id == 3) curContact.CONT_TEL_M_O = frm.ucData.ucTextValue;
                        if (current.Id == 4) curContact.CONT_TEL_M_D = frm.ucData.ucTextValue;
                        if (current.Id == 5) curContact.CONT_TEL_D_O = frm.ucData.ucTextValue;

                        lstOther.EditData(new recRecord(current.Id, new string[] { current.Value[0], frm.ucData.ucTextValue }));

                        History(() => curContact.Update(curContact.ID_SUBJECT, curContact.CONT_FO, curContact.CONT_SB, curContact.CONT_ADRHOME, curContact.CONT_ADRKORP, curContact.CONT_INN,
                            curContact.CONT_STR, curContact.CONT_EMAIL, curContact.CONT_TEL, curContact.CONT_OPEN));
                    }
                }


                // The SMS row bypasses curContact and History. It updates the subject's
                // objSUBJECT_SMS record, replacing the first argument and passing back the
                // existing INSTAGRAM, LGOT_DATE and UD_DESC.
                if (current.Id >= 6 & current.Id <= 6)
                {
                    frmEditAttribut frm = new frmEditAttribut();
                    frm.InitData(xmlControl.euDataType.dtTelefon, current.Value[1], current.Value[0]);

                    if (frm.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                    {
                        lstOther.EditData(new recRecord(current.Id, new string[] { current.Value[0], frm.ucData.ucTextValue }));

                        objSUBJECT_SMS smmOLD = curSUBJECT.SMS;
                        smmOLD.Update(frm.ucData.ucTextValue, smmOLD.INSTAGRAM, smmOLD.LGOT_DATE, smmOLD.UD_DESC);
                    }
                }

                // Ids 7 and 8 share one text dialog; the id picks which e-mail field is written
                // before the contact record is saved with history.
                if (current.Id >= 7 & current.Id <= 8)
                {
                    frmEditAttribut frm = new frmEditAttribut();
                    frm.InitData(xmlControl.euDataType.dtText, current.Value[1], current.Value[0]);

                    if (frm.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                    {
                        if (current.Id == 7) curContact.CONT_EMAIL_O = frm.ucData.ucTextValue;
                        if (current.Id == 8) curContact.CONT_EMAIL_D1 = frm.ucData.ucTextValue;


                        lstOther.EditData(new recRecord(current.Id, new string[] { current.Value[0], frm.ucData.ucTextValue }));

                        History(() => curContact.Update(curContact.ID_SUBJECT, curContact.CONT_FO, curContact.CONT_SB, curContact.CONT_ADRHOME, curContact.CONT_ADRKORP, curContact.CONT_INN,
                            curContact.CONT_STR, curContact.CONT_EMAIL, curContact.CONT_TEL, curContact.CONT_OPEN));
                    }
                }
            }
        }

        private void lstPass_Load(object sender, EventArgs e)
        {

        }

        // Редактирование паспорта
        private void lstPass_SprSelectEvent(recRecord current)
        {
            // Same dialog pattern as the contact grid, but the value goes into
            // curSUBJECT.PassportReal. The save is its parameterless Update, passed to History as
            // a method group with passport true, so the snapshots come from objSUBJECT_PASSPORT.
            if (current != null & bEdit)
            {
                if (current.Id == 1)
                {
                    frmEditAttribut frm = new frmEditAttribut();
                    frm.InitData(xmlControl.euDataType.dtNumPassport, current.Value[1], current.Value[0]);

                    if (frm.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                    {
                        curSUBJECT.PassportReal.NUM_PASS = frm.ucData.ucTextValue;
                        lstPass.EditData(new recRecord(current.Id, new string[] { current.Value[0], frm.ucData.ucTextValue }));

                        History(curSUBJECT.PassportReal.Update, true);
                    }
                }

                if (current.Id == 2)
                {
                    frmEditAttribut frm = new frmEditAttribut();
                    frm.InitData(xmlControl.euDataType.dtDate, current.Value[1], current.Value[0]);

                    if (frm.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                    {
                        // Date rows store the dialog's ucDateValue in the object but show its
                        // ucTextValue in the grid.
                        curSUBJECT.PassportReal.DATE_PASS = frm.ucData.ucDateValue;

                        lstPass.EditData(new recRecord(current.Id, new string[] { current.Value[0], frm.ucData.ucTextValue }));
                        History(curSUBJECT.PassportReal.Update, true);
                    }
                }

                if (current.Id == 3)
                {
                    frmEditAttribut frm = new frmEditAttribut();
                    frm.InitData(xmlControl.euDataType.dtText, current.Value[1], current.Value[0]);

                    if (frm.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                    {
                        curSUBJECT.PassportReal.ORG_PASS = frm.ucData.ucTextValue;
                        lstPass.EditData(new recRecord(current.Id, new string[] { current.Value[0], frm.ucData.ucTextValue }));

                        History(curSUBJECT.PassportReal.Update, true);
                    }
                }

                if (current.Id == 4)
                {
                    frmEditAttribut frm = new frmEditAttribut();
                    // The subdivision-code row uses the dtCodePassport data type; the saved value
                    // is the dialog's text.
                    frm.InitData(xmlControl.euDataType.dtCodePassport, current.Value[1], current.Value[0]);

                    if (frm.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                    {
                        curSUBJECT.PassportReal.CODE_PASS = frm.ucData.ucTextValue;
                        lstPass.EditData(new recRecord(current.Id, new string[] { current.Value[0], frm.ucData.ucTextValue }));

                        History(curSUBJECT.PassportReal.Update, true);
                    }
                }

                if (current.Id == 5)
                {
                    frmEditAttribut frm = new frmEditAttribut();
                    frm.InitData(xmlControl.euDataType.dtDate, current.Value[1], current.Value[0]);

                    if (frm.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                    {
                        curSUBJECT.PassportReal.BIRD_DAY = frm.ucData.ucDateValue;
                        lstPass.EditData(new recRecord(current.Id, new string[] { current.Value[0], frm.ucData.ucTextValue }));

                        History(curSUBJECT.PassportReal.Update, true);
                    }
                }

                if (current.Id == 6)
                {
                    frmEditAttribut frm = new frmEditAttribut();
                    frm.InitData(xmlControl.euDataType.dtText, current.Value[1], current.Value[0]);

                    if (frm.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                    {
                        curSUBJECT.PassportReal.ADRES_BIRD = frm.ucData.ucTextValue;
                        lstPass.EditData(new recRecord(current.Id, new string[] { current.Value[0], frm.ucData.ucTextValue }));

                        History(curSUBJECT.PassportReal.Update, true);
                    }
                }
               

                if (current.Id == 7)
                {
                    frmEditAttribut frm = new frmEditAttribut();
                    frm.InitData(xmlControl.euDataType.dtText, current.Value[1], current.Value[0]);

                    if (frm.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                    {
                        curSUBJECT.PassportReal.ADRES = frm.ucData.ucTextValue;
                        lstPass.EditData(new recRecord(current.Id, new string[] { current.Value[0], frm.ucData.ucTextValue }));

                        History(curSUBJECT.PassportReal.Update, true);
                    }
                }

                // Instagram row: like the SMS row in the other grid, it skips History and updates
                // objSUBJECT_SMS, keeping the existing SMS and replacing only INSTAGRAM.
                if (current.Id >= 8 & current.Id <= 8)
                {
                    frmEditAttribut frm = new frmEditAttribut();
                    frm.InitData(xmlControl.euDataType.dtText, current.Value[1], current.Value[0]);

                    if (frm.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                    {
                        lstPass.EditData(new recRecord(current.Id, new string[] { current.Value[0], frm.ucData.ucTextValue }));

                        objSUBJECT_SMS smmOLD = curSUBJECT.SMS;
                        smmOLD.Update(smmOLD.SMS, frm.ucData.ucTextValue, smmOLD.LGOT_DATE, smmOLD.UD_DESC);
                    }
                }
                
            }
        }

        protected override void Dispose(bool disposing)
        {
            // Disposes the designer's components container, when one exists, before the base
            // UserControl releases its child controls.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout by docking: the address control at the top, a 5-pixel spacer (panel4),
        /// then panel1. Inside panel1, lstOther is docked left at 284 pixels, followed by a 5-pixel
        /// spacer (panel3), and lstPass fills the rest. WinForms docks controls in reverse order of
        /// addition, which is why each Controls.Add sequence adds the topmost or leftmost control
        /// last. It also wires both select handlers and the address-change handler.
        /// </summary>
        private void InitializeComponent()
        {
            this.panel1 = new System.Windows.Forms.Panel();
            this.lstPass = new alvaVel.ucTextGrid();
            this.panel3 = new System.Windows.Forms.Panel();
            this.lstOther = new alvaVel.ucTextGrid();
            this.panel4 = new System.Windows.Forms.Panel();
            this.ucTextAdres1 = new alvaVel.ucTextAdresView();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.lstPass);
            this.panel1.Controls.Add(this.panel3);
            this.panel1.Controls.Add(this.lstOther);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 53);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(690, 188);
            this.panel1.TabIndex = 2;
            // 
            // lstPass
            // 
            this.lstPass.Current = null;
            this.lstPass.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lstPass.Location = new System.Drawing.Point(289, 0);
            this.lstPass.Name = "lstPass";
            this.lstPass.Size = new System.Drawing.Size(401, 188);
            this.lstPass.TabIndex = 6;
            this.lstPass.ucDblClickSelect = true;
            this.lstPass.ucDockMenu = System.Windows.Forms.DockStyle.Top;
            this.lstPass.ucViewButton = false;
            this.lstPass.ucViewHeader = false;
            this.lstPass.ucViewMenu = false;
            this.lstPass.SprSelectEvent += new xmlControl.gkoSprSelectEvent(this.lstPass_SprSelectEvent);
            this.lstPass.Load += new System.EventHandler(this.lstPass_Load);
            // 
            // panel3
            // 
            this.panel3.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel3.Location = new System.Drawing.Point(284, 0);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(5, 188);
            this.panel3.TabIndex = 4;
            // 
            // lstOther
            // 
            this.lstOther.Current = null;
            this.lstOther.Dock = System.Windows.Forms.DockStyle.Left;
            this.lstOther.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lstOther.Location = new System.Drawing.Point(0, 0);
            this.lstOther.Name = "lstOther";
            this.lstOther.Size = new System.Drawing.Size(284, 188);
            this.lstOther.TabIndex = 6;
            this.lstOther.ucDblClickSelect = true;
            this.lstOther.ucDockMenu = System.Windows.Forms.DockStyle.Top;
            this.lstOther.ucViewButton = false;
            this.lstOther.ucViewHeader = false;
            this.lstOther.ucViewMenu = false;
            this.lstOther.SprSelectEvent += new xmlControl.gkoSprSelectEvent(this.lstOther_SprSelectEvent);
            // 
            // panel4
            // 
            this.panel4.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel4.Location = new System.Drawing.Point(0, 48);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(690, 5);
            this.panel4.TabIndex = 4;
            // 
            // ucTextAdres1
            // 
            this.ucTextAdres1.AutoSize = true;
            this.ucTextAdres1.Dock = System.Windows.Forms.DockStyle.Top;
            this.ucTextAdres1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ucTextAdres1.Location = new System.Drawing.Point(0, 0);
            this.ucTextAdres1.Name = "ucTextAdres1";
            this.ucTextAdres1.Size = new System.Drawing.Size(690, 48);
            this.ucTextAdres1.TabIndex = 0;
            this.ucTextAdres1.TextAdrChangedEvent += new xmlControl.gkoTextAdrChangedEvent(this.ucTextAdres1_TextAdrChangedEvent);
            // 
            // ucContactPerson
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.panel4);
            this.Controls.Add(this.ucTextAdres1);
            this.Name = "ucContactPerson";
            this.Size = new System.Drawing.Size(690, 434);
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
