/*
 * A modal WinForms dialog for editing one territorial zone record: a type-of-use code, a
 * permitted-use text, plan and application classifier codes, minimum and maximum plot sizes, and a
 * grid of auxiliary uses. InitData fills the controls from flat strings and numbers. It splits the
 * combined classifier code, and it turns the '#'-separated auxiliary list into grid rows whose
 * tags keep the raw entries. Every edit path calls CheckData, which enables Save only when all
 * field controls report OK. Save rebuilds the "plan*application" code and the auxiliary string
 * from the row tags, then creates or updates the zone and closes with OK.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using alvaVel;
using kiCommonType;
using xmlControl;


namespace aldeLia
{
    public class EditTerritorialZone : Form
    {
        /// <summary>
        /// These three dictionaries serve two purposes: they turn stored codes into display names,
        /// and they supply the entries for the frmSprCODE pickers. They are type of use, plan
        /// classifier and application classifier, in that order.
        /// </summary>
        dictTypeUse dictUseZone;
        dictUseZoneOld dictUseTerritorialOld;
        dictUseZoneNew dictUseTerritorialNew;

        public ALLTerritorialZone CurTerritorialZone;    // Редактируемый объект
        ALLObjectInfoItem CurObject;                 // Текущий участок
        /// <summary>
        /// InitData resets this to false and Save sets it to true. It is public, so it can be read
        /// after the dialog closes.
        /// </summary>
        public bool prUserChange;                // Была ли корректировка

        private Panel panel1;
        private Button Отменить;
        private Button button1;
        public ucTextSprCODE ucTypeUse;
        public ucText ucUse;
        public ucText ucMin;
        public ucTextSprCODE ucUseCodeOld;
        public ucText ucMax;
        private ZUDPropGrid ucLevels;
        public ucTextSprCODE ucUseCodeNew;
        private GroupBox groupBox1;
        private IContainer components = null;

        /// <summary>
        /// The dictionaries are created here, before InitData can run, because InitData looks up
        /// names in them.
        /// </summary>
        public EditTerritorialZone()
        {
            InitializeComponent();
            dictUseZone = new dictTypeUse();
            dictUseTerritorialOld = new dictUseZoneOld();
            dictUseTerritorialNew = new dictUseZoneNew();

            // Stays null until InitData supplies an existing zone. Save then creates a new one.
            CurTerritorialZone = null;    // Создание нового
            CurObject = null;

            SeturLevels();
        }

        /// <summary>
        /// Sets up two columns that match the two values GetPositionInObjectProp returns. It also
        /// turns multi-select off, overriding the designer's true, so that Edit and Del act on one
        /// row.
        /// </summary>
        private void SeturLevels()
        {
            // Keeps the grid from shrinking below its designer height.
            ucLevels.MinimumSize = new Size(0, ucLevels.Height);

            ucLevels.SetupHeader(new string[] { "Разрешенное использование", "По классификатору" }, new int[] { -50, -50 }, -1, true);
            ucLevels.EnableFunctions(true, false);
            ucLevels.MultiSelect = false;
        }

        /// <summary>
        /// Only the six field controls are checked. Adding, editing or removing grid rows re-runs
        /// the check but never changes its outcome.
        /// </summary>
        private void CheckData(bool bChanged)
        {
            // The non-short-circuit & runs every GetOK call, even after one has returned false.
            bool vok = ucTypeUse.GetOK() & ucMin.GetOK() & ucMax.GetOK() & ucUse.GetOK()
                & ucUseCodeOld.GetOK() & ucUseCodeNew.GetOK();
            button1.Enabled = (vok);
        }

        /// <summary>
        /// InitializeComponent wires this to ucTypeUse. It opens the picker over the type-of-use
        /// dictionary at the current code. If the picker is cancelled, both the text and the code
        /// stay as they were.
        /// </summary>
        private void ucTypeStorey_TextSprCODEChangedEvent(object sender, string code, string text)
        {
            frmSprCODE f = new frmSprCODE();
            f.InitData(dictUseZone, code, "Наименование", "name");
            if (f.ShowDialog() == DialogResult.OK)
            {
                // The display text and the code are both taken from the chosen dictionary entry,
                // so they stay paired.
                ucTypeUse.ucTextValue = f.Current.Value;
                ucTypeUse.ucCODE = f.Current.Code;
                CheckData(true);
            }

        }

        /// <summary>
        /// All six field controls share this handler. It ignores its arguments and only re-runs the
        /// validity check.
        /// </summary>
        private void uc_TextChangedEvent(object sender, bool chahged, bool ok)
        {
            CheckData(true);
        }

        /// <summary>
        /// This is the picker for ucUseCodeOld, over the plan-classifier dictionary.
        /// </summary>
        private void ucUseCode_TextSprCODEChangedEvent(object sender, string code, string text)
        {
            frmSprCODE f = new frmSprCODE();
            f.InitData(dictUseTerritorialOld, code, "Наименование", "name");
            if (f.ShowDialog() == DialogResult.OK)
            {
                ucUseCodeOld.ucTextValue = f.Current.Value;
                ucUseCodeOld.ucCODE = f.Current.Code;
                CheckData(true);
            }
        }

        /// <summary>
        /// Called before ShowDialog. A null zone makes Save create a new record for obj. usecode
        /// and usedop are used without null checks, so they must be non-null.
        /// </summary>
        public void InitData(string typeuse, string usezone, string usecode, double usemin, 
            double usemax, string usedop, ALLTerritorialZone zone, ALLObjectInfoItem obj)
        {
            prUserChange = false;
            CurTerritorialZone = zone;
            CurObject = obj;

            // The displayed text is looked up in the dictionary, while the code is stored exactly
            // as passed in.
            ucTypeUse.ucTextValue = dictUseZone.GetValueByCode(typeuse);
            ucTypeUse.ucCODE = typeuse;
            ucUse.ucTextValue = usezone;
            string planCode = string.Empty;
            string applicationCode = string.Empty;

            // The classifier codes arrive as "plan*application", for example "A*B" gives "A" and
            // "B". Without a '*' the whole string is the plan code and the application code stays
            // empty.
            string[] mS = (usecode).Split('*');
            planCode = mS[0];
            if (mS.Length > 1)
                applicationCode = mS[1];

            ucUseCodeOld.ucTextValue = dictUseTerritorialOld.GetValueByCode(planCode);
            ucUseCodeOld.ucCODE = planCode;
            ucUseCodeNew.ucTextValue =  dictUseTerritorialNew.GetValueByCode(applicationCode);
            ucUseCodeNew.ucCODE = applicationCode;

            ucMin.ucDoubleValue = usemin;
            ucMax.ucDoubleValue = usemax;
            CheckData(true);

            // The grid is cleared first so that calling InitData again replaces the rows instead
            // of appending to them.
            ucLevels.ClearProp();
            if (usedop != string.Empty)
            {
                // Auxiliary uses are '#'-separated entries of the form "code|name". Empty entries,
                // such as one left by a trailing '#', are skipped.
                string[] mv = usedop.Split('#');
                foreach (string s in mv)
                {
                    if (s != string.Empty)
                    {
                        // Each non-empty entry must contain '|', because l[1] is read
                        // unconditionally. For example, "P*A|Name" shows "Name" in the first
                        // column and the plan-dictionary name for "P" in the second.
                        string[] l = s.Split('|');
                        string name = l[1];
                        string code = string.Empty;
                        if (l[0] != string.Empty)
                        {
                            code = l[0];
                        }
                        string s3 = string.Empty;
                        // The code part may itself hold "plan*application". Only the part before
                        // '*' is looked up for the second column.
                        string[] mS1 = (code).Split('*');
                        s3 = mS1[0];
                        s3 = dictUseTerritorialOld.GetValueByCode(s3);
                        // The whole entry is kept as the row tag, so GetDopString writes it back
                        // unchanged.
                        ucLevels.AddRow(-1, GetPositionInObjectProp(name, s3),s);
                    }
                }
            }
            // This comes after CheckData on purpose: loading the data must not count as an edit,
            // so Save stays off until the user changes something.
            button1.Enabled = false;
        }

        /// <summary>
        /// Returns the row cells in column order: the use name, then the classifier name. AddRow
        /// and UpdateRow both take this shape.
        /// </summary>
        public object[] GetPositionInObjectProp(string nameuse, string bycode)
        {
            return new object[] { nameuse, bycode };
        }


        /// <summary>
        /// Save handler. Beyond the validity check done by CheckData, nothing else is validated
        /// here.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            // A null zone means the dialog was opened to create a record, so it is built for
            // CurObject. Otherwise the existing one is updated in place.
            if (CurTerritorialZone == null)
            {
                // The two classifier codes are always joined with '*', even when one is empty. For
                // example, "A" and "" give "A*", which InitData later splits back into "A" and "".
                CurTerritorialZone = new ALLTerritorialZone(CurObject, ucTypeUse.ucCODE, ucUse.ucTextValue, ucUseCodeOld.ucCODE +"*"+ ucUseCodeNew.ucCODE,
                    ucMin.ucDoubleValue, ucMax.ucDoubleValue, GetDopString());
            }
            else
                CurTerritorialZone.Update(ucTypeUse.ucCODE, ucUse.ucTextValue, ucUseCodeOld.ucCODE + "*" + ucUseCodeNew.ucCODE,
                    ucMin.ucDoubleValue, ucMax.ucDoubleValue, GetDopString());
            // Tells the caller that a save happened.
            prUserChange = true;
            // Save ends up disabled even if the check passes, so a second click cannot save twice.
            CheckData(true);
            button1.Enabled = false;
            // Setting DialogResult closes the modal dialog with OK.
            DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// Joins the row tags with '#' and trims the trailing '#'. For example, tags "a|x" and
        /// "b|y" give "a|x#b|y". The loop starts at row 1.
        /// </summary>
        public string GetDopString()
        {
            string s = string.Empty;
            for (int i = 1; i < ucLevels.RowsCount; i++)
            {
                // Every tag comes from InitData or the Add and Edit handlers, so each one is
                // already a "code|name" string.
                s += ucLevels.GetTag(i).ToString() + "#";
            }
            return s.TrimEnd('#');
        }

        /// <summary>
        /// e.Tag is cast to string for every action, but only the Edit branch uses it.
        /// </summary>
        private void ucLevels_PropEvent(object sender, ZUDPropControlEventsArg e)
        {
            string curstr = (string)e.Tag;
            switch (e.Action)
            {
                case ZUDPropActions.Add:
                    // The using block disposes the sub-dialog once it has been shown and closed.
                    using (EditUseDop frm = new EditUseDop())
                    {
                        frm.InitData(string.Empty, string.Empty);
                        if (frm.ShowDialog() == DialogResult.OK)
                        {
                            // The second column shows the plan-classifier name for the chosen
                            // code. The tag keeps the full code and the name.
                            ucLevels.AddRow(-1, GetPositionInObjectProp(frm.Use, dictUseTerritorialOld.GetValueByCode(frm.UseCodeOld)), frm.UseCode + "|" + frm.Use);
                            CheckData(true);
                        }
                    }
                    break;
                case ZUDPropActions.Edit:
                    using (EditUseDop frm = new EditUseDop())
                    {
                        // The tag is "code|name". EditUseDop takes the name first, then the code.
                        string[] mS = (curstr).Split('|');
                        string name = mS[1];
                        string code = mS[0];
                        frm.InitData(name, code);
                        if (frm.ShowDialog() == DialogResult.OK)
                        {
                            // UpdateRow replaces only the displayed cells, so the tag must be
                            // rewritten separately afterwards.
                            ucLevels.UpdateRow(e.Row, GetPositionInObjectProp(frm.Use, dictUseTerritorialOld.GetValueByCode(frm.UseCodeOld)));


                            // The tag is rebuilt in the same "code|name" order that InitData
                            // parses.
                            ucLevels.SetTag(e.Row, frm.UseCode + "|" + frm.Use);
                            CheckData(true);
                        }
                    }
                    break;
                case ZUDPropActions.Del:
                    // The row is removed and the check re-run only when the user answers Yes.
                    if (MessageBox.Show("Вы действительно хотите удалить запись?", "Выбор", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                    {
                        ucLevels.RemRow(e.Row);
                        CheckData(true);
                    }
                    break;
            }
        }

        private void ucUseCodeNew_TextSprCODEChangedEvent(object sender, string code, string text)
        {
            frmSprCODE f = new frmSprCODE();
            f.InitData(dictUseTerritorialNew, code, "Наименование", "name");
            if (f.ShowDialog() == DialogResult.OK)
            {
                ucUseCodeNew.ucTextValue = f.Current.Value;
                ucUseCodeNew.ucCODE = f.Current.Code;
                CheckData(true);
            }
        }

        /// <summary>
        /// Disposes the designer's component container, if there is one, before the base form
        /// cleans up.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Top-docked controls are added in reverse visual order because WinForms docks the
        /// last-added control first. This puts ucTypeUse at the top, ucMax just above the Fill
        /// group box, and the button panel at the bottom. The Close button's DialogResult of Cancel
        /// closes the dialog without saving.
        /// </summary>
        private void InitializeComponent()
        {
            this.panel1 = new Panel();
            this.button1 = new Button();
            this.Отменить = new Button();
            this.ucMax = new ucText();
            this.ucMin = new ucText();
            this.ucUseCodeOld = new ucTextSprCODE();
            this.ucUse = new ucText();
            this.ucTypeUse = new ucTextSprCODE();
            this.ucLevels = new ZUDPropGrid();
            this.ucUseCodeNew = new ucTextSprCODE();
            this.groupBox1 = new GroupBox();
            this.panel1.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.button1);
            this.panel1.Controls.Add(this.Отменить);
            this.panel1.Dock = DockStyle.Bottom;
            this.panel1.Location = new Point(0, 348);
            this.panel1.Name = "panel1";
            this.panel1.Size = new Size(956, 27);
            this.panel1.TabIndex = 3;
            // 
            // button1
            // 
            this.button1.Dock = DockStyle.Right;
            this.button1.Location = new Point(806, 0);
            this.button1.Name = "button1";
            this.button1.Size = new Size(75, 27);
            this.button1.TabIndex = 0;
            this.button1.Text = "Сохранить";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new EventHandler(this.button1_Click);
            // 
            // Отменить
            // 
            this.Отменить.DialogResult = DialogResult.Cancel;
            this.Отменить.Dock = DockStyle.Right;
            this.Отменить.Location = new Point(881, 0);
            this.Отменить.Name = "Отменить";
            this.Отменить.Size = new Size(75, 27);
            this.Отменить.TabIndex = 1;
            this.Отменить.Text = "Закрыть";
            this.Отменить.UseVisualStyleBackColor = true;
            // 
            // ucMax
            // 
            this.ucMax.Dock = DockStyle.Top;
            this.ucMax.Location = new Point(0, 120);
            this.ucMax.MaximumSize = new Size(2000, 24);
            this.ucMax.MinimumSize = new Size(150, 24);
            this.ucMax.Name = "ucMax";
            this.ucMax.ParentControl = null;
            this.ucMax.Size = new Size(956, 24);
            this.ucMax.TabIndex = 7;
            this.ucMax.ucChanged = false;
            this.ucMax.ucCheckOK = true;
            this.ucMax.ucClearButton = false;
            this.ucMax.ucDataType = euDataType.dtDouble;
            this.ucMax.ucDateValue = new DateTime(1901, 1, 1, 0, 0, 0, 0);
            this.ucMax.ucDoubleValue = double.MinValue;
            this.ucMax.ucIntValue = int.MinValue;
            this.ucMax.ucLabelAlign = ContentAlignment.MiddleLeft;
            this.ucMax.ucLabelFont = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(204)));
            this.ucMax.ucMask = "";
            this.ucMax.ucNullable = true;
            this.ucMax.ucOK = false;
            this.ucMax.ucPassMask = false;
            this.ucMax.ucProcentValue = int.MinValue;
            this.ucMax.ucReadOnly = false;
            this.ucMax.ucTextFont = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(204)));
            this.ucMax.ucTextLabel = "Предельный размер участка (максимум)";
            this.ucMax.ucTextValue = "";
            this.ucMax.ucWidthLabel = 220;
            this.ucMax.TextChangedEvent += new gkoTextChangedEvent(this.uc_TextChangedEvent);
            // 
            // ucMin
            // 
            this.ucMin.Dock = DockStyle.Top;
            this.ucMin.Location = new Point(0, 96);
            this.ucMin.MaximumSize = new Size(2000, 24);
            this.ucMin.MinimumSize = new Size(150, 24);
            this.ucMin.Name = "ucMin";
            this.ucMin.ParentControl = null;
            this.ucMin.Size = new Size(956, 24);
            this.ucMin.TabIndex = 2;
            this.ucMin.ucChanged = false;
            this.ucMin.ucCheckOK = true;
            this.ucMin.ucClearButton = false;
            this.ucMin.ucDataType = euDataType.dtDouble;
            this.ucMin.ucDateValue = new DateTime(1901, 1, 1, 0, 0, 0, 0);
            this.ucMin.ucDoubleValue = double.MinValue;
            this.ucMin.ucIntValue = int.MinValue;
            this.ucMin.ucLabelAlign = ContentAlignment.MiddleLeft;
            this.ucMin.ucLabelFont = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(204)));
            this.ucMin.ucMask = "";
            this.ucMin.ucNullable = true;
            this.ucMin.ucOK = false;
            this.ucMin.ucPassMask = false;
            this.ucMin.ucProcentValue = int.MinValue;
            this.ucMin.ucReadOnly = false;
            this.ucMin.ucTextFont = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(204)));
            this.ucMin.ucTextLabel = "Предельный размер участка (минимум)";
            this.ucMin.ucTextValue = "";
            this.ucMin.ucWidthLabel = 220;
            this.ucMin.TextChangedEvent += new gkoTextChangedEvent(this.uc_TextChangedEvent);
            // 
            // ucUseCodeOld
            // 
            this.ucUseCodeOld.Dock = DockStyle.Top;
            this.ucUseCodeOld.Location = new Point(0, 48);
            this.ucUseCodeOld.MaximumSize = new Size(2000, 24);
            this.ucUseCodeOld.MinimumSize = new Size(150, 24);
            this.ucUseCodeOld.Name = "ucUseCodeOld";
            this.ucUseCodeOld.Size = new Size(956, 24);
            this.ucUseCodeOld.TabIndex = 6;
            this.ucUseCodeOld.ucChanged = false;
            this.ucUseCodeOld.ucClearVisible = false;
            this.ucUseCodeOld.ucCODE = "";
            this.ucUseCodeOld.ucDOC = "";
            this.ucUseCodeOld.ucDOCId = -1;
            this.ucUseCodeOld.ucDocVisible = false;
            this.ucUseCodeOld.ucEnableEdit = false;
            this.ucUseCodeOld.ucLabelFont = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(204)));
            this.ucUseCodeOld.ucNullable = true;
            this.ucUseCodeOld.ucOK = false;
            this.ucUseCodeOld.ucReadOnly = false;
            this.ucUseCodeOld.ucTextLabel = "Использование по классификатору (для плана)";
            this.ucUseCodeOld.ucTextName = "";
            this.ucUseCodeOld.ucTextOnly = false;
            this.ucUseCodeOld.ucTextShort = "";
            this.ucUseCodeOld.ucTextValue = "";
            this.ucUseCodeOld.ucToolTipClear = "Очистить значение";
            this.ucUseCodeOld.ucToolTipDoc = "Документ";
            this.ucUseCodeOld.ucToolTipSelect = "Выбор из справочника";
            this.ucUseCodeOld.ucWidthLabel = 280;
            this.ucUseCodeOld.TextChangedEvent += new gkoTextChangedEvent(this.uc_TextChangedEvent);
            this.ucUseCodeOld.TextSprCODEChangedEvent += new ucTextSprCODE.gkoTextSprCODEChangedEvent(this.ucUseCode_TextSprCODEChangedEvent);
            // 
            // ucUse
            // 
            this.ucUse.Dock = DockStyle.Top;
            this.ucUse.Location = new Point(0, 24);
            this.ucUse.MaximumSize = new Size(2000, 24);
            this.ucUse.MinimumSize = new Size(150, 24);
            this.ucUse.Name = "ucUse";
            this.ucUse.ParentControl = null;
            this.ucUse.Size = new Size(956, 24);
            this.ucUse.TabIndex = 1;
            this.ucUse.ucChanged = false;
            this.ucUse.ucCheckOK = true;
            this.ucUse.ucClearButton = false;
            this.ucUse.ucDataType = euDataType.dtText;
            this.ucUse.ucDateValue = new DateTime(1901, 1, 1, 0, 0, 0, 0);
            this.ucUse.ucDoubleValue = double.MinValue;
            this.ucUse.ucIntValue = int.MinValue;
            this.ucUse.ucLabelAlign = ContentAlignment.MiddleLeft;
            this.ucUse.ucLabelFont = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(204)));
            this.ucUse.ucMask = "";
            this.ucUse.ucNullable = false;
            this.ucUse.ucOK = false;
            this.ucUse.ucPassMask = false;
            this.ucUse.ucProcentValue = int.MinValue;
            this.ucUse.ucReadOnly = false;
            this.ucUse.ucTextFont = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(204)));
            this.ucUse.ucTextLabel = "Разрешенное использование";
            this.ucUse.ucTextValue = "";
            this.ucUse.ucWidthLabel = 200;
            this.ucUse.TextChangedEvent += new gkoTextChangedEvent(this.uc_TextChangedEvent);
            // 
            // ucTypeUse
            // 
            this.ucTypeUse.Dock = DockStyle.Top;
            this.ucTypeUse.Location = new Point(0, 0);
            this.ucTypeUse.MaximumSize = new Size(2000, 24);
            this.ucTypeUse.MinimumSize = new Size(150, 24);
            this.ucTypeUse.Name = "ucTypeUse";
            this.ucTypeUse.Size = new Size(956, 24);
            this.ucTypeUse.TabIndex = 0;
            this.ucTypeUse.ucChanged = false;
            this.ucTypeUse.ucClearVisible = false;
            this.ucTypeUse.ucCODE = "";
            this.ucTypeUse.ucDOC = "";
            this.ucTypeUse.ucDOCId = -1;
            this.ucTypeUse.ucDocVisible = false;
            this.ucTypeUse.ucEnableEdit = false;
            this.ucTypeUse.ucLabelFont = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(204)));
            this.ucTypeUse.ucNullable = false;
            this.ucTypeUse.ucOK = false;
            this.ucTypeUse.ucReadOnly = false;
            this.ucTypeUse.ucTextLabel = "Тип использования";
            this.ucTypeUse.ucTextName = "";
            this.ucTypeUse.ucTextOnly = false;
            this.ucTypeUse.ucTextShort = "";
            this.ucTypeUse.ucTextValue = "";
            this.ucTypeUse.ucToolTipClear = "Очистить значение";
            this.ucTypeUse.ucToolTipDoc = "Документ";
            this.ucTypeUse.ucToolTipSelect = "Выбор из справочника";
            this.ucTypeUse.ucWidthLabel = 200;
            this.ucTypeUse.TextChangedEvent += new gkoTextChangedEvent(this.uc_TextChangedEvent);
            this.ucTypeUse.TextSprCODEChangedEvent += new ucTextSprCODE.gkoTextSprCODEChangedEvent(this.ucTypeStorey_TextSprCODEChangedEvent);
            // 
            // ucLevels
            // 
            this.ucLevels.AutoHeight = false;
            this.ucLevels.AutoSizeRow = true;
            this.ucLevels.DataRowsCount = 0;
            this.ucLevels.Dock = DockStyle.Fill;
            this.ucLevels.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(204)));
            this.ucLevels.Location = new Point(3, 16);
            this.ucLevels.MultiSelect = true;
            this.ucLevels.Name = "ucLevels";
            this.ucLevels.Size = new Size(950, 185);
            this.ucLevels.TabIndex = 8;
            this.ucLevels.TitleColor = SystemColors.ControlText;
            this.ucLevels.TitleFont = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(204)));
            this.ucLevels.TitleHeight = 16;
            this.ucLevels.TitleText = "";
            this.ucLevels.PropEvent += new ZUDPropControlEventHandler(this.ucLevels_PropEvent);
            // 
            // ucUseCodeNew
            // 
            this.ucUseCodeNew.Dock = DockStyle.Top;
            this.ucUseCodeNew.Location = new Point(0, 72);
            this.ucUseCodeNew.MaximumSize = new Size(2000, 24);
            this.ucUseCodeNew.MinimumSize = new Size(150, 24);
            this.ucUseCodeNew.Name = "ucUseCodeNew";
            this.ucUseCodeNew.Size = new Size(956, 24);
            this.ucUseCodeNew.TabIndex = 9;
            this.ucUseCodeNew.ucChanged = false;
            this.ucUseCodeNew.ucClearVisible = false;
            this.ucUseCodeNew.ucCODE = "";
            this.ucUseCodeNew.ucDOC = "";
            this.ucUseCodeNew.ucDOCId = -1;
            this.ucUseCodeNew.ucDocVisible = false;
            this.ucUseCodeNew.ucEnableEdit = false;
            this.ucUseCodeNew.ucLabelFont = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(204)));
            this.ucUseCodeNew.ucNullable = false;
            this.ucUseCodeNew.ucOK = false;
            this.ucUseCodeNew.ucReadOnly = false;
            this.ucUseCodeNew.ucTextLabel = "Использование по классификатору (для заявления)";
            this.ucUseCodeNew.ucTextName = "";
            this.ucUseCodeNew.ucTextOnly = false;
            this.ucUseCodeNew.ucTextShort = "";
            this.ucUseCodeNew.ucTextValue = "";
            this.ucUseCodeNew.ucToolTipClear = "Очистить значение";
            this.ucUseCodeNew.ucToolTipDoc = "Документ";
            this.ucUseCodeNew.ucToolTipSelect = "Выбор из справочника";
            this.ucUseCodeNew.ucWidthLabel = 280;
            this.ucUseCodeNew.TextChangedEvent += new gkoTextChangedEvent(this.uc_TextChangedEvent);
            this.ucUseCodeNew.TextSprCODEChangedEvent += new ucTextSprCODE.gkoTextSprCODEChangedEvent(this.ucUseCodeNew_TextSprCODEChangedEvent);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.ucLevels);
            this.groupBox1.Dock = DockStyle.Fill;
            this.groupBox1.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(204)));
            this.groupBox1.Location = new Point(0, 144);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new Size(956, 204);
            this.groupBox1.TabIndex = 10;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Вспомогательные виды разрешенного использования";
            // 
            // EditTerritorialZone
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(956, 375);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.ucMax);
            this.Controls.Add(this.ucMin);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.ucUseCodeNew);
            this.Controls.Add(this.ucUseCodeOld);
            this.Controls.Add(this.ucUse);
            this.Controls.Add(this.ucTypeUse);
            this.FormBorderStyle = FormBorderStyle.FixedToolWindow;
            this.Name = "EditTerritorialZone";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Редактирование";
            this.panel1.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
