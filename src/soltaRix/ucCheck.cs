/*
 * Shows a subject's inspections in a ucTextGrid, with the selected inspection's details
 * underneath. InitData loads the rows from objSUBJECT_CHECK.GetDoc. The grid's action event opens
 * frmEditCheck to add or edit a row, or asks before deleting one, and its change event fills the
 * detail labels and points three ucFile boxes at keys derived from the inspection ID. Rights
 * arrive first through SetEnable(bool, bool) and are then narrowed for each subject, so a deleted
 * subject also needs the extra delete right. Attaching a file to the result box may mail it to the
 * subject, depending on the inspection type.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;


using alvaVel;
using xmlControl;

namespace soltaRix
{
    /// <summary>
    /// Lists the inspections of one subject with their details and three file boxes per inspection.
    /// </summary>
    public class ucCheck : UserControl
    {
        private ucTextGrid lstStrax;
        private Panel panel1;
        private Panel panel2;
        private ucLabel ucCheckRes;
        private Panel panel5;
        private Panel panel4;
        private ucLabel ucCheckDate;
        private ucLabel ucCheckUser;
        private ucLabelMemo ucDescription;
        private GroupBox groupBox1;
        private ucFile ucFileRes;
        private Panel panel6;
        private Panel panel7;
        private ucLabel ucOtherCheck;
        private ucFile ucFileOsnov;
        private ucLabel ucTypeCheck;
        private ucFile ucFileCheck;

        /// <summary>
        /// The subject last passed to InitData. The add action reads its ID and the mail handler
        /// sends to it.
        /// </summary>
        private objSUBJECT curSUBJECT = null;
        private objSUBJECT_CHECK[] curStraxArr = null;
        /// <summary>
        /// The edit right and the extra right for deleted subjects. Both are set by SetEnable(bool,
        /// bool) and read by SetEnable(objSUBJECT) and the edit action.
        /// </summary>
        private bool bEdit = false;
        private bool bEditDel = false;

        private IContainer components = null;

        public ucCheck()
        {
            InitializeComponent();
            // One result file per add, so each add event carries a single file and sends a single
            // attachment.
            ucFileRes.MultiSelect = false;

            // Only edit, delete and add are offered on the grid toolbar.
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

            // Header and field-name arrays must match in length and order the five-value rows
            // built in InitData and both add and edit actions.
            lstStrax.FillData(new recArray(), -1, 
                new string[] { "Тип проверки", "Основание", "Проверяющий", "Дата окон. проверки", "Результат" },
                new string[] { "name1", "name2", "name3", "name4", "name5" });
        }

        /// <summary>
        /// Stores the rights consulted later by SetEnable(objSUBJECT) and the edit action; InitData
        /// then narrows them for deleted subjects.
        /// </summary>
        public void SetEnable(bool bEnable, bool bEnableDel)
        {
            // Applies the raw right to the menu and file boxes; InitData narrows it later once the
            // subject is known.
            lstStrax.ucViewMenuButton = bEnable;

            bEdit = bEnable;
            bEditDel = bEnableDel;

            ucFileCheck.ucEdit = bEnable;
            ucFileOsnov.ucEdit = bEnable;
            ucFileRes.ucEdit = bEnable;
        }

        public void SetEnable(objSUBJECT obj)
        {
            // A null subject counts as deleted, so editing then needs both bEdit and bEditDel.
            tpSubject typSubject = (obj == null ? tpSubject.tsDel : obj.TypeSubject);
            // For example, with bEdit true and bEditDel false, a deleted subject gets read-only
            // controls, while any other subject stays editable.
            lstStrax.ucViewMenuButton = bEdit && (typSubject != tpSubject.tsDel || bEditDel);
            ucFileCheck.ucEdit = bEdit && (typSubject != tpSubject.tsDel || bEditDel);
            ucFileOsnov.ucEdit = bEdit && (typSubject != tpSubject.tsDel || bEditDel);
            ucFileRes.ucEdit = bEdit && (typSubject != tpSubject.tsDel || bEditDel);
        }

        /// <summary>
        /// заполнение списка проверок субъекта
        /// </summary>
        /// <param name="obj"></param>
        public void InitData(objSUBJECT obj)
        {
            // Runs before curSUBJECT is replaced, so it works from the argument rather than from
            // the field.
            SetEnable(obj);
            curSUBJECT = obj;

            if (obj != null)
            {
                curStraxArr = objSUBJECT_CHECK.GetDoc(obj.ID);
                recArray lst = new recArray();

                foreach (objSUBJECT_CHECK olst in curStraxArr)
                {
                    // Each row is keyed by the inspection ID and carries the object as its Tag.
                    // The change handler, the edit action and the delete action all read the
                    // record back from that Tag.
                    lst.Add(olst.ID, new string[] { olst.VIEW_TYPE_CHECK, olst.VIEW_NAME_DOC, olst.REK_IN, NullConvertor.DTtoSTR(olst.DATE_IN), olst.VIEW_TYPE_USE }, olst);
                }

                lstStrax.FillData(lst, -1);
                lstStrax.ucViewMenu = true;
            }
            else
            {
                // With no subject, the grid is emptied and the menu turned off.
                curStraxArr = null;
                lstStrax.FillData(new recArray(), -1);
                lstStrax.ucViewMenu = false;
            }
        }

        /// <summary>
        /// Handles the grid's edit, add and delete actions; edit and delete act on the current row.
        /// </summary>
        private void lstStrax_SprActionEvent(euActionType action)
        {
            if (action == euActionType.atEdit)
            {
                // Same rule as SetEnable(objSUBJECT): edit needs bEdit, and bEditDel too when the
                // subject is deleted or missing.
                tpSubject typSubject = (curSUBJECT == null ? tpSubject.tsDel : curSUBJECT.TypeSubject);
                if (lstStrax.Current != null && (bEdit && (typSubject != tpSubject.tsDel || bEditDel)))
                {
                    // The record comes from the row's Tag, so it is the same object that InitData
                    // or the add action stored.
                    objSUBJECT_CHECK obj = lstStrax.Current.Tag as objSUBJECT_CHECK;

                    frmEditCheck frm = new frmEditCheck();
                    // Prefills the form with every stored value of the record.
                    frm.InitData(obj.ID_SUBJECT,
                        obj.ID_JALOB,
                        obj.TYPE_USE,
                        obj.TYPE_CHECK,
                        obj.NAME_DOC,
                        obj.REK_IN,
                        obj.DATE_IN,
                        obj.DATE_BEGIN,
                        obj.DATE_DOC,
                        obj.DESCRIPTION,
                        obj.MERA);

                    if (frm.ShowDialog() == DialogResult.OK)
                    {
                        // The subject ID is kept, and 0 is passed in the fifth position, just as
                        // the add action does.
                        obj.Update(obj.ID_SUBJECT,
                            frm.ID_JALOB,
                            frm.DOC_TYPE_USE,
                            frm.DOC_TYPE_CHECK,
                            0,
                            frm.DOC_NAME,
                            frm.DOC_REC_IN,
                            frm.DOC_DATE_IN,
                            frm.DOC_DATE_BEGIN,
                            frm.DOC_DATE_DOC,
                            frm.DOC_DESC,
                            frm.DOC_MERA);

                        // Column order must stay as in InitData and the add action.
                        lstStrax.EditData(new recRecord(obj.ID,
                            new string[] {
                                obj.VIEW_TYPE_CHECK, 
                                obj.VIEW_NAME_DOC, 
                                obj.REK_IN, 
                                NullConvertor.DTtoSTR(obj.DATE_IN), 
                                obj.VIEW_TYPE_USE }, obj));
                    }
                }
            }

            // The add action reads curSUBJECT.ID, so it needs InitData to have run with a subject.
            if (action == euActionType.atAdd)
            {
                frmEditCheck frm = new frmEditCheck();
                // New-record defaults: int.MinValue for ID_JALOB, 1 for both type codes, empty
                // text and DateTime.MinValue for each date.
                frm.InitData(curSUBJECT.ID, int.MinValue, 1, 1, "", "", DateTime.MinValue, DateTime.MinValue, DateTime.MinValue, "", "");

                if (frm.ShowDialog() == DialogResult.OK)
                {
                    // The returned object supplies the key and Tag of the new grid row.
                    objSUBJECT_CHECK obj = objSUBJECT_CHECK.Add(curSUBJECT.ID,
                        frm.ID_JALOB,
                        frm.DOC_TYPE_USE,
                        frm.DOC_TYPE_CHECK,
                        0,
                        frm.DOC_NAME,
                        frm.DOC_REC_IN,
                        frm.DOC_DATE_IN,
                        frm.DOC_DATE_BEGIN,
                        frm.DOC_DATE_DOC,
                        frm.DOC_DESC,
                        frm.DOC_MERA);

                    lstStrax.AddData(new recRecord(obj.ID,
                        new string[] {
                            obj.VIEW_TYPE_CHECK, 
                            obj.VIEW_NAME_DOC, 
                            obj.REK_IN, 
                            NullConvertor.DTtoSTR(obj.DATE_IN), 
                            obj.VIEW_TYPE_USE }, obj));
                    // Refreshes the detail panel and file boxes from whichever row is current
                    // after the add.
                    lstStrax_SprChangedEvent(lstStrax.Current);
                }
            }

            if (action == euActionType.atDel)
            {
                // Only the current row is deleted, and only after the user confirms; Yes is the
                // default button.
                if (lstStrax.Current != null)
                {
                    objSUBJECT_CHECK obj = lstStrax.Current.Tag as objSUBJECT_CHECK;
                    if (MessageBox.Show("Вы действительно хотите удалить запись?", "Внимание",
                            MessageBoxButtons.YesNo, MessageBoxIcon.Question,
                            MessageBoxDefaultButton.Button1) == DialogResult.Yes)
                    {
                        // The record is deleted before its row is removed, so if Delete throws the
                        // row stays in the list.
                        obj.Delete();
                        lstStrax.DeleteData(obj.ID);
                    }
                }
            }
        }

        /// <summary>
        /// Called by the grid when the current row changes, and directly by the add action.
        /// </summary>
        private void lstStrax_SprChangedEvent(recRecord current)
        {
            // Details are shown only for a current row that carries a record; otherwise the fields
            // are cleared.
            bool bView = false;
            if (current != null)
                if (current.Tag != null)
                    bView = true;

            if (bView)
            {
                // The record is read back from the Tag, so the details always match the selected
                // row.
                objSUBJECT_CHECK obj = current.Tag as objSUBJECT_CHECK;

                ucTypeCheck.ucTextValue = obj.VIEW_TYPE_CHECK;
                ucOtherCheck.ucTextValue = obj.VIEW_NAME_DOC;
                ucCheckRes.ucTextValue = obj.VIEW_TYPE_USE;
                ucCheckUser.ucTextValue = obj.REK_IN;
                ucCheckDate.ucTextValue = NullConvertor.DTtoSTR(obj.DATE_IN);
                ucDescription.ucTextValue = obj.DESCRIPTION;

                // Each inspection keeps three file sets under keys offset from its ID so they stay
                // apart, e.g. ID 42 gives 1000042 for the result, 11000042 for the basis and
                // 3000042 for the check documents.
                ucFileRes.SetFile(obj.ID + 1000000L);
                ucFileOsnov.SetFile(obj.ID + 11000000L);
                ucFileCheck.SetFile(obj.ID + 3000000L);
            }
            else
            {
                ucTypeCheck.ucTextValue = String.Empty;
                ucOtherCheck.ucTextValue = String.Empty;
                ucCheckRes.ucTextValue = String.Empty;
                ucCheckUser.ucTextValue = String.Empty;
                ucCheckDate.ucTextValue = String.Empty;
                ucDescription.ucTextValue = String.Empty;

                // -1 leaves the file boxes with no record.
                ucFileRes.SetFile(-1L);
                ucFileOsnov.SetFile(-1L);
                ucFileCheck.SetFile(-1L);
            }
        }

        /// <summary>
        /// Runs when a file is attached to the result box; mails it to the subject of the current
        /// inspection as a report to sign or object to.
        /// </summary>
        private void ucFileRes_FileAddEvent(object sender, string filename, string filepath)
        {
            // An empty file name means nothing was attached, so no mail is sent.
            if (!String.IsNullOrEmpty(filename))
            {
                // With no current row, or a row without a record, obj stays null and nothing is
                // sent.
                objSUBJECT_CHECK obj = null;
                if (lstStrax.Current != null)
                    if (lstStrax.Current.Tag != null)
                        obj = lstStrax.Current.Tag as objSUBJECT_CHECK;

                if (obj != null)
                {
                    // A planned check (1) mails every attached result file; an unplanned check (2)
                    // mails only files whose name starts with "АКТ"; any other type mails nothing.
                    if (obj.TYPE_CHECK == 1) //Плановая
                    {
                        // The reply deadline is noon on the day before DATE_IN, e.g. DATE_IN
                        // 15.03.2024 gives "до 12-00 14.03.2024".
                        DateTime datePlan = obj.DATE_IN.AddDays(-1);
                        string body = "Добрый день!" + Environment.NewLine +
                            "Акт по плановой проверке во вложении. Просим вас ознакомится с актом проверки в срок до 12-00 "
                            + datePlan.ToString("dd.MM.yyyy") +
                            ", направить ответным письмом в СРО \"Образцовое партнёрство\" акт проверки, подписанный подписью кадастрового инженера, либо свои возражения." +
                            Environment.NewLine;
                        // The HTML copy is the same text with each line break turned into <br/>.
                        string bodyhtml = body.Replace(Environment.NewLine, "<br/>");
                        // Planned checks go out through SendMailFromPlan, with the single path as
                        // the only attachment.
                        MailSendControl.SendMailFromPlan(curSUBJECT, "Акт по плановой проверке", body, bodyhtml, new string[] { filepath }, true);
                    }
                    else if (obj.TYPE_CHECK == 2) //Внеплановая
                    {
                        // Guards Substring(0, 3), which throws on names shorter than three
                        // characters.
                        if (filename.Length > 2)
                        {
                            // Upper-casing both sides makes the prefix match case-insensitive, so
                            // "акт_1.pdf" and "Акт.pdf" both match.
                            if (filename.Substring(0, 3).ToUpper() == "АКТ".ToUpper())
                            {
                                DateTime datePlan = obj.DATE_IN.AddDays(-1);
                                string body = "Добрый день!" + Environment.NewLine +
                                    "Акт по внеплановой проверке во вложении. Просим вас ознакомится с актом проверки в срок до 12-00 "
                                    + datePlan.ToString("dd.MM.yyyy") +
                                    ", направить ответным письмом в СРО \"Образцовое партнёрство\" акт проверки, подписанный подписью кадастрового инженера, либо свои возражения." +
                                    Environment.NewLine;
                                string bodyhtml = body.Replace(Environment.NewLine, "<br/>");
                                // Unplanned checks go out through SendMailFromProverka instead,
                                // with the same body text apart from the check type.
                                MailSendControl.SendMailFromProverka(curSUBJECT, "Акт по внеплановой проверке", body, bodyhtml, new string[] { filepath }, true);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Disposes the designer container if there is one, then lets the base class dispose the
        /// control and its children.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout. The group box docks at the bottom and the grid fills the space above
        /// it. Inside panel1, the Top-docked panels are added in reverse, so they stack as type,
        /// basis with its file box, check files, result with its file box, and then inspector with
        /// date. The description fills what remains. The grid's change and action events and the
        /// result box's file-add event are connected to the handlers above.
        /// </summary>
        private void InitializeComponent()
        {
            this.panel1 = new Panel();
            this.panel4 = new Panel();
            this.panel2 = new Panel();
            this.panel5 = new Panel();
            this.panel7 = new Panel();
            this.panel6 = new Panel();
            this.groupBox1 = new GroupBox();
            this.lstStrax = new ucTextGrid();
            this.ucDescription = new ucLabelMemo();
            this.ucCheckUser = new ucLabel();
            this.ucCheckDate = new ucLabel();
            this.ucCheckRes = new ucLabel();
            this.ucFileRes = new ucFile();
            this.ucFileCheck = new ucFile();
            this.ucOtherCheck = new ucLabel();
            this.ucFileOsnov = new ucFile();
            this.ucTypeCheck = new ucLabel();
            this.panel1.SuspendLayout();
            this.panel4.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panel5.SuspendLayout();
            this.panel7.SuspendLayout();
            this.panel6.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.ucDescription);
            this.panel1.Controls.Add(this.panel4);
            this.panel1.Controls.Add(this.panel2);
            this.panel1.Controls.Add(this.panel5);
            this.panel1.Controls.Add(this.panel7);
            this.panel1.Controls.Add(this.panel6);
            this.panel1.Dock = DockStyle.Fill;
            this.panel1.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(204)));
            this.panel1.Location = new Point(3, 16);
            this.panel1.Name = "panel1";
            this.panel1.Size = new Size(636, 209);
            this.panel1.TabIndex = 1;
            // 
            // panel4
            // 
            this.panel4.Controls.Add(this.ucCheckUser);
            this.panel4.Controls.Add(this.ucCheckDate);
            this.panel4.Dock = DockStyle.Top;
            this.panel4.Location = new Point(0, 96);
            this.panel4.Name = "panel4";
            this.panel4.Size = new Size(636, 24);
            this.panel4.TabIndex = 2;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.ucCheckRes);
            this.panel2.Controls.Add(this.ucFileRes);
            this.panel2.Dock = DockStyle.Top;
            this.panel2.Location = new Point(0, 72);
            this.panel2.Name = "panel2";
            this.panel2.Size = new Size(636, 24);
            this.panel2.TabIndex = 0;
            // 
            // panel5
            // 
            this.panel5.Controls.Add(this.ucFileCheck);
            this.panel5.Dock = DockStyle.Top;
            this.panel5.Location = new Point(0, 48);
            this.panel5.Name = "panel5";
            this.panel5.Size = new Size(636, 24);
            this.panel5.TabIndex = 3;
            // 
            // panel7
            // 
            this.panel7.Controls.Add(this.ucOtherCheck);
            this.panel7.Controls.Add(this.ucFileOsnov);
            this.panel7.Dock = DockStyle.Top;
            this.panel7.Location = new Point(0, 24);
            this.panel7.Name = "panel7";
            this.panel7.Size = new Size(636, 24);
            this.panel7.TabIndex = 6;
            // 
            // panel6
            // 
            this.panel6.Controls.Add(this.ucTypeCheck);
            this.panel6.Dock = DockStyle.Top;
            this.panel6.Location = new Point(0, 0);
            this.panel6.Name = "panel6";
            this.panel6.Size = new Size(636, 24);
            this.panel6.TabIndex = 5;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.panel1);
            this.groupBox1.Dock = DockStyle.Bottom;
            this.groupBox1.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(204)));
            this.groupBox1.Location = new Point(0, 126);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new Size(642, 228);
            this.groupBox1.TabIndex = 2;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Информация о документе";
            // 
            // lstStrax
            // 
            this.lstStrax.Current = null;
            this.lstStrax.Dock = DockStyle.Fill;
            this.lstStrax.Location = new Point(0, 0);
            this.lstStrax.Name = "lstStrax";
            this.lstStrax.Size = new Size(642, 126);
            this.lstStrax.TabIndex = 0;
            this.lstStrax.ucDblClickSelect = false;
            this.lstStrax.ucDockMenu = DockStyle.Right;
            this.lstStrax.ucViewButton = false;
            this.lstStrax.ucViewHeader = true;
            this.lstStrax.ucViewMenu = true;
            this.lstStrax.SprChangedEvent += new gkoSprChangedEvent(this.lstStrax_SprChangedEvent);
            this.lstStrax.SprActionEvent += new gkoSprActionEvent(this.lstStrax_SprActionEvent);
            // 
            // ucDescription
            // 
            this.ucDescription.Dock = DockStyle.Fill;
            this.ucDescription.Location = new Point(0, 120);
            this.ucDescription.Margin = new Padding(0);
            this.ucDescription.MinimumSize = new Size(100, 24);
            this.ucDescription.Name = "ucDescription";
            this.ucDescription.Padding = new Padding(0, 1, 0, 1);
            this.ucDescription.Size = new Size(636, 89);
            this.ucDescription.TabIndex = 4;
            this.ucDescription.ucBorderLabel = BorderStyle.FixedSingle;
            this.ucDescription.ucTextLabel = "Примечание";
            this.ucDescription.ucTextValue = "Подпись";
            this.ucDescription.ucWidthLabel = 110;
            // 
            // ucCheckUser
            // 
            this.ucCheckUser.Dock = DockStyle.Fill;
            this.ucCheckUser.Location = new Point(0, 0);
            this.ucCheckUser.Margin = new Padding(0);
            this.ucCheckUser.MaximumSize = new Size(2000, 24);
            this.ucCheckUser.MinimumSize = new Size(100, 24);
            this.ucCheckUser.Name = "ucCheckUser";
            this.ucCheckUser.Padding = new Padding(0, 1, 0, 1);
            this.ucCheckUser.Size = new Size(443, 24);
            this.ucCheckUser.TabIndex = 0;
            this.ucCheckUser.ucBorderLabel = BorderStyle.FixedSingle;
            this.ucCheckUser.ucLabelAlign = ContentAlignment.MiddleLeft;
            this.ucCheckUser.ucTextFont = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(204)));
            this.ucCheckUser.ucTextLabel = "Проверяющий";
            this.ucCheckUser.ucTextValue = "Подпись";
            this.ucCheckUser.ucWidthLabel = 110;
            // 
            // ucCheckDate
            // 
            this.ucCheckDate.Dock = DockStyle.Right;
            this.ucCheckDate.Location = new Point(443, 0);
            this.ucCheckDate.Margin = new Padding(0);
            this.ucCheckDate.MaximumSize = new Size(2000, 24);
            this.ucCheckDate.MinimumSize = new Size(100, 24);
            this.ucCheckDate.Name = "ucCheckDate";
            this.ucCheckDate.Padding = new Padding(0, 1, 0, 1);
            this.ucCheckDate.Size = new Size(193, 24);
            this.ucCheckDate.TabIndex = 1;
            this.ucCheckDate.ucBorderLabel = BorderStyle.FixedSingle;
            this.ucCheckDate.ucLabelAlign = ContentAlignment.MiddleLeft;
            this.ucCheckDate.ucTextFont = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(204)));
            this.ucCheckDate.ucTextLabel = "Дата проверки";
            this.ucCheckDate.ucTextValue = "Подпись";
            this.ucCheckDate.ucWidthLabel = 100;
            // 
            // ucCheckRes
            // 
            this.ucCheckRes.Dock = DockStyle.Fill;
            this.ucCheckRes.Location = new Point(0, 0);
            this.ucCheckRes.Margin = new Padding(0);
            this.ucCheckRes.MaximumSize = new Size(2000, 24);
            this.ucCheckRes.MinimumSize = new Size(100, 24);
            this.ucCheckRes.Name = "ucCheckRes";
            this.ucCheckRes.Padding = new Padding(0, 1, 0, 1);
            this.ucCheckRes.Size = new Size(443, 24);
            this.ucCheckRes.TabIndex = 0;
            this.ucCheckRes.ucBorderLabel = BorderStyle.FixedSingle;
            this.ucCheckRes.ucLabelAlign = ContentAlignment.MiddleLeft;
            this.ucCheckRes.ucTextFont = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(204)));
            this.ucCheckRes.ucTextLabel = "Результат проверки";
            this.ucCheckRes.ucTextValue = "";
            this.ucCheckRes.ucWidthLabel = 110;
            // 
            // ucFileRes
            // 
            this.ucFileRes.Dock = DockStyle.Right;
            this.ucFileRes.Location = new Point(443, 0);
            this.ucFileRes.MaximumSize = new Size(2000, 24);
            this.ucFileRes.MinimumSize = new Size(150, 24);
            this.ucFileRes.Name = "ucFileRes";
            this.ucFileRes.Size = new Size(193, 24);
            this.ucFileRes.TabIndex = 5;
            this.ucFileRes.ucTextLabel = "Фалы образа";
            this.ucFileRes.ucWidthLabel = 83;
            this.ucFileRes.FileAddEvent += new gkoFileAddEvent(this.ucFileRes_FileAddEvent);
            // 
            // ucFileCheck
            // 
            this.ucFileCheck.Dock = DockStyle.Left;
            this.ucFileCheck.Location = new Point(0, 0);
            this.ucFileCheck.MaximumSize = new Size(2000, 24);
            this.ucFileCheck.MinimumSize = new Size(150, 24);
            this.ucFileCheck.Name = "ucFileCheck";
            this.ucFileCheck.Size = new Size(443, 24);
            this.ucFileCheck.TabIndex = 7;
            this.ucFileCheck.ucTextLabel = "Образы документов для проверки";
            this.ucFileCheck.ucWidthLabel = 250;
            // 
            // ucOtherCheck
            // 
            this.ucOtherCheck.Dock = DockStyle.Fill;
            this.ucOtherCheck.Location = new Point(0, 0);
            this.ucOtherCheck.Margin = new Padding(0);
            this.ucOtherCheck.MaximumSize = new Size(2000, 24);
            this.ucOtherCheck.MinimumSize = new Size(100, 24);
            this.ucOtherCheck.Name = "ucOtherCheck";
            this.ucOtherCheck.Padding = new Padding(0, 1, 0, 1);
            this.ucOtherCheck.Size = new Size(443, 24);
            this.ucOtherCheck.TabIndex = 2;
            this.ucOtherCheck.ucBorderLabel = BorderStyle.FixedSingle;
            this.ucOtherCheck.ucLabelAlign = ContentAlignment.MiddleLeft;
            this.ucOtherCheck.ucTextFont = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(204)));
            this.ucOtherCheck.ucTextLabel = "Основание";
            this.ucOtherCheck.ucTextValue = "";
            this.ucOtherCheck.ucWidthLabel = 110;
            // 
            // ucFileOsnov
            // 
            this.ucFileOsnov.Dock = DockStyle.Right;
            this.ucFileOsnov.Location = new Point(443, 0);
            this.ucFileOsnov.MaximumSize = new Size(2000, 24);
            this.ucFileOsnov.MinimumSize = new Size(150, 24);
            this.ucFileOsnov.Name = "ucFileOsnov";
            this.ucFileOsnov.Size = new Size(193, 24);
            this.ucFileOsnov.TabIndex = 6;
            this.ucFileOsnov.ucTextLabel = "Фалы образа";
            this.ucFileOsnov.ucWidthLabel = 83;
            // 
            // ucTypeCheck
            // 
            this.ucTypeCheck.Dock = DockStyle.Fill;
            this.ucTypeCheck.Location = new Point(0, 0);
            this.ucTypeCheck.Margin = new Padding(0);
            this.ucTypeCheck.MaximumSize = new Size(2000, 24);
            this.ucTypeCheck.MinimumSize = new Size(100, 24);
            this.ucTypeCheck.Name = "ucTypeCheck";
            this.ucTypeCheck.Padding = new Padding(0, 1, 0, 1);
            this.ucTypeCheck.Size = new Size(636, 24);
            this.ucTypeCheck.TabIndex = 1;
            this.ucTypeCheck.ucBorderLabel = BorderStyle.FixedSingle;
            this.ucTypeCheck.ucLabelAlign = ContentAlignment.MiddleLeft;
            this.ucTypeCheck.ucTextFont = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(204)));
            this.ucTypeCheck.ucTextLabel = "Тип проверки";
            this.ucTypeCheck.ucTextValue = "";
            this.ucTypeCheck.ucWidthLabel = 110;
            // 
            // ucCheck
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.lstStrax);
            this.Controls.Add(this.groupBox1);
            this.Name = "ucCheck";
            this.Size = new Size(642, 354);
            this.panel1.ResumeLayout(false);
            this.panel4.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.panel5.ResumeLayout(false);
            this.panel7.ResumeLayout(false);
            this.panel6.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
