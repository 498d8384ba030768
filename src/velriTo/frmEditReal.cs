/*
 * Edits one reallocation record through four fields and a grid of parts. Init fills the fields and
 * grid from Rel, or blanks them for a new record. Grid Add, Edit and Delete open frmEditRealPart
 * dialogs, and each row's tag keeps its "number$area" text. Every field or grid change calls
 * CheckData, which switches the Save button on or off. Save writes the fields and a parts string
 * rebuilt from the grid cells into Rel, and the calculation button fills the area and label
 * coordinates from clsGeodezy. Init must run before Save or the calculation, because only Init
 * sets Obj.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using alvaVel;
using kiCommonType;
using garveRo;

namespace velriTo
{
    /// <summary>
    /// Edits one reallocation record. Rel is null for a new record, and after Save it holds the
    /// created or updated record.
    /// </summary>
    public class frmEditReal : System.Windows.Forms.Form
    {
        public ALLReallocation Rel;
        /// <summary>
        /// Set only by Init. Init reads its FileParent for the target code, button1_Click uses it
        /// for the number lookup, and Save passes it to the ALLReallocation constructor when
        /// creating a record.
        /// </summary>
        public ALLObjectInfoItem Obj;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Button button2;
        private System.Windows.Forms.Button btSave;
        private alvaVel.ucText ucZUNumber;
        private alvaVel.ucText ucSquareCorrected;
        private System.Windows.Forms.Panel panel2;
        private aldeLia.ZUDPropGrid pgDostupZu;
        private Button button1;
        private ucText ucCenterY;
        private ucText ucCenterX;
        private IContainer components = null;
        public frmEditReal()
            :
            base()
        {
            this.InitializeComponent();
            // Keeps the grid from being laid out smaller than its designed height.
            this.pgDostupZu.MinimumSize = new System.Drawing.Size(0, this.pgDostupZu.Height);
            // Column 0 is the part designation and column 1 the area, matching the order of
            // GetGrZuVisProp and the column indices GetGrZuString reads.
            this.pgDostupZu.SetupHeader(new string[] {
            "Обозначение части",
            "Площадь"}, 
            new int[] {-100, 150}, -1, true);
                this.pgDostupZu.EnableFunctions(true, false);
                // Overrides the designer's multi-select, because Edit and Delete act on the single
                // row in e.Row.
                this.pgDostupZu.MultiSelect = false;
        }
        /// <summary>
        /// obj must not be null, because its FileParent is read below even when rel is null.
        /// </summary>
        public void Init(ALLReallocation rel, ALLObjectInfoItem obj)
        {
            Rel = rel;
            Obj = obj;
            pgDostupZu.ClearProp();
            if (Rel != null)
            {
                ucZUNumber.ucTextValue = rel.Number;
                ucSquareCorrected.ucDoubleValue = rel.SQ;
                ucCenterX.ucDoubleValue = rel.X;
                ucCenterY.ucDoubleValue = rel.Y;

                // Parts is stored as "number$area" pairs joined by '|'; for example, "1$250|2$300"
                // gives two rows.
                FillGrZu(Rel.Parts);
            }
            else
            {
                // A new record opens with an empty number, zero area and zero coordinates.
                ucZUNumber.ucTextValue = string.Empty;
                ucSquareCorrected.ucDoubleValue = 0;
                ucCenterX.ucDoubleValue = 0;
                ucCenterY.ucDoubleValue = 0;
                FillGrZu(string.Empty);
            }

            // For target code "13", only the number and area stay editable. Parts, label
            // coordinates and their calculation are locked.
            if (obj.FileParent.flTargetCode == "13")
            {
                pgDostupZu.Enabled = false;
                ucCenterX.Enabled = false;
                ucCenterY.Enabled = false;
                button1.Enabled = false;
            }
            // Set last, after the fields are filled, so the form opens with Save off until an edit
            // re-runs CheckData.
            btSave.Enabled = false;
        }
        /// <summary>
        /// bChanged is not read. ok starts true, so the result is just the four GetOK results. The
        /// non-short-circuit &amp; calls GetOK on every field even after one fails.
        /// </summary>
        void CheckData(bool bChanged)
        {
            bool ok = true;
            // Parts are not validated; grid changes only re-run this test on the four fields.
            ok &= ucZUNumber.GetOK() & ucSquareCorrected.GetOK()&ucCenterX.GetOK()&ucCenterY.GetOK();
            this.btSave.Enabled = ok;
        }

        /// <summary>
        /// e.Tag is the "number$area" text stored with the row by AddRow or SetTag. It is read for
        /// every action but used only by Edit.
        /// </summary>
        private void pgDostupZu_PropEvent(object sender, kiCommonType.ZUDPropControlEventsArg e)
        {
            string key;

            key = (string)e.Tag;
            switch (e.Action)
            {

                case ZUDPropActions.Add:
                    {
                        // The dialog opens blank. Cancel leaves the grid and the Save state as
                        // they were.
                        frmEditRealPart frm = new frmEditRealPart();

                        frm.Init(string.Empty, string.Empty);
                        if (frm.ShowDialog() == DialogResult.OK)
                        {
                            // The row tag uses the same "number$area" form that Edit later splits.
                            pgDostupZu.AddRow(-1, GetGrZuVisProp(frm.ucZUNumber.ucTextValue, frm.ucSquareCorrected.ucTextValue), frm.ucZUNumber.ucTextValue + "$" + frm.ucSquareCorrected.ucTextValue);
                            CheckData(true);
                        }
                        break;
                    }
                case ZUDPropActions.Edit:
                    {
                        // Only the first two pieces are used, so "1$25$0" opens as number "1" and
                        // area "25".
                        string[] strs = key.Split(new char[] { '$' });
                        string ss1=strs[0];
                        string ss2=string.Empty;
                        // A tag without '$' leaves the area empty.
                        if (strs.Length > 1) ss2 = strs[1];
                        frmEditRealPart frm = new frmEditRealPart();
                        frm.Init(ss1, ss2);
                        if (frm.ShowDialog() == DialogResult.OK)
                        {
                            // The cells and the tag are updated separately and must stay in step,
                            // because Edit reads the tag while GetGrZuString reads the cells.
                            pgDostupZu.UpdateRow(e.Row, GetGrZuVisProp(frm.ucZUNumber.ucTextValue,frm.ucSquareCorrected.ucTextValue));
                            pgDostupZu.SetTag(e.Row, frm.ucZUNumber.ucTextValue + "$" + frm.ucSquareCorrected.ucTextValue);
                            CheckData(true);
                        }
                        break;
                    }
                case ZUDPropActions.Delete:
                    {
                        if (MessageBox.Show("Вы действительно хотите удалить часть?", "Выбор", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                        {
                            pgDostupZu.RemRow(e.Row);
                            CheckData(true);
                        }
                        break;
                    }
            }

        }


        /// <summary>
        /// Returns cell values in grid column order, number then area, both as the strings given.
        /// Add, Edit and FillGrZu all use it.
        /// </summary>
        public object[] GetGrZuVisProp(string num,string sq)
        {
            return new object[] { num, sq };

        }
        /// <summary>
        /// Rows are added in the order they appear in the string. A piece with no '$', such as "7",
        /// gives number "7", an empty area and the tag "7$".
        /// </summary>
        private void FillGrZu(string eii)
        {
            string[] strs = eii.Split(new char[] { '|' });
            object[] obj;
            foreach (string str in strs)
            {
                // Empty pieces are skipped, so an empty string gives an empty grid and a trailing
                // '|' adds no row.
                if (str != string.Empty)
                {
                    string[] luis = str.Split(new char[] { '$' });
                    string ss1=luis[0];
                    string ss2=string.Empty;
                    if (luis.Length > 1) ss2 = luis[1];
                    obj = GetGrZuVisProp(ss1,ss2); ;
                    pgDostupZu.AddRow(-1, obj, ss1+"$"+ss2);
                }

            }
        }

        /// <summary>
        /// The form closes with OK through the button's DialogResult; this handler only writes the
        /// values into Rel.
        /// </summary>
        private void btSave_Click(object sender, EventArgs e)
        {
            if (Rel != null)
            {
                // Update and the constructor take the same argument order: number, area, parts
                // string, X, Y.
                Rel.Update(ucZUNumber.ucTextValue, ucSquareCorrected.ucDoubleValue, GetGrZuString(),ucCenterX.ucDoubleValue,ucCenterY.ucDoubleValue);
            }
            else
            {
                Rel = new ALLReallocation(Obj, ucZUNumber.ucTextValue, ucSquareCorrected.ucDoubleValue, GetGrZuString(),ucCenterX.ucDoubleValue,ucCenterY.ucDoubleValue);
            }


        }
        /// <summary>
        /// Builds the Parts string from displayed cells, not tags, and never reads row 0. With
        /// RowsCount 3, rows 1 and 2 give "1$250|2$300" with no trailing '|'. With no data rows the
        /// result is empty.
        /// </summary>
        private string GetGrZuString()
        {
            string blanst = string.Empty;
            for (int i = 1; i <= pgDostupZu.RowsCount - 1; i++)
            {
                if (i == (pgDostupZu.RowsCount-1))
                {
                    // The cells hold the strings supplied through GetGrZuVisProp, so ToString
                    // returns them as entered.
                    blanst += pgDostupZu.GetValue(i, 0).ToString() + "$" + pgDostupZu.GetValue(i, 1).ToString();
                }
                else
                {
                    blanst += pgDostupZu.GetValue(i, 0).ToString() + "$" + pgDostupZu.GetValue(i, 1).ToString() + "|";
                }
            }
            return blanst;
        }

        /// <summary>
        /// All four field controls send TextChangedEvent here, and the sender and flags are
        /// ignored.
        /// </summary>
        private void ucZUNumber_TextChangedEvent(object sender, bool chahged, bool ok)
        {
            CheckData(true);
        }

        private void button1_Click(object sender, EventArgs e)
        {
            // With no Obj or no FileParent the button does nothing and shows no message.
            if (Obj != null)
            {
                if (Obj.FileParent != null)
                {
                    // The number is looked up as typed, then with the "KK " prefix. The
                    // calculation runs only if either lookup finds an object.
                    ALLObjectInfoItem objs = Obj.FileParent.GetObjectByCadNum(ucZUNumber.ucTextValue, true);
                    if (objs == null)
                    {
                        objs = Obj.FileParent.GetObjectByCadNum("KK " + ucZUNumber.ucTextValue, true);
                    }
                    if (objs!=null)
                    {
                        double sq;
                        // Rel is null here when the record is new.
                        PointD p = clsGeodezy.GetCenterIntersect(Obj, Rel, ucZUNumber.ucTextValue, out sq);
                        // A zero or negative area leaves all fields unchanged and shows no
                        // message.
                        if (sq > 0)
                        {
                            // Convert.ToInt32 rounds half to even: 1234.5 becomes 1234, and 1235.5
                            // becomes 1236.
                            ucSquareCorrected.ucDoubleValue = (double)Convert.ToInt32(sq);
                            // Coordinates keep two decimals; for example, 412345.678 becomes
                            // 412345.68.
                            ucCenterX.ucDoubleValue = Math.Round(p.X, 2);
                            ucCenterY.ucDoubleValue = Math.Round(p.Y, 2);
                        }
                    }
                    else
                    {
                        // Shown only when both lookups fail. The fields stay unchanged.
                        MessageBox.Show("Объект "+ucZUNumber.ucTextValue+" отсутствует в сведениях ГКН");
                    }

                }
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #region Windows Form Designer generated code
        /// <summary>
        /// The four Top-docked fields are added to panel2 in reverse order, so the number ends up
        /// at the top, followed by area, X and Y. The Fill-docked grid is added first and takes the
        /// remaining height. btSave has DialogResult OK, so clicking it runs btSave_Click and then
        /// closes the form with OK, while button2 closes with Cancel.
        /// </summary>
        private void InitializeComponent()
        {
            this.panel1 = new System.Windows.Forms.Panel();
            this.button1 = new System.Windows.Forms.Button();
            this.button2 = new System.Windows.Forms.Button();
            this.btSave = new System.Windows.Forms.Button();
            this.panel2 = new System.Windows.Forms.Panel();
            this.pgDostupZu = new aldeLia.ZUDPropGrid();
            this.ucCenterY = new ucText();
            this.ucCenterX = new ucText();
            this.ucSquareCorrected = new alvaVel.ucText();
            this.ucZUNumber = new alvaVel.ucText();

            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.button1);
            this.panel1.Controls.Add(this.button2);
            this.panel1.Controls.Add(this.btSave);
            this.panel1.Dock = DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(0, 260);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(442, 29);
            this.panel1.TabIndex = 1;
            // 
            // button1
            // 
            this.button1.Dock = DockStyle.Left;
            this.button1.Location = new System.Drawing.Point(0, 0);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(182, 29);
            this.button1.TabIndex = 2;
            this.button1.Text = "Расчет координат подписи";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new EventHandler(this.button1_Click);
            // 
            // button2
            // 
            this.button2.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.button2.Dock = DockStyle.Right;
            this.button2.Location = new System.Drawing.Point(292, 0);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(75, 29);
            this.button2.TabIndex = 1;
            this.button2.Text = "Отмена";
            this.button2.UseVisualStyleBackColor = true;
            // 
            // btSave
            // 
            this.btSave.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btSave.Dock = DockStyle.Right;
            this.btSave.Enabled = false;
            this.btSave.Location = new System.Drawing.Point(367, 0);
            this.btSave.Name = "btSave";
            this.btSave.Size = new System.Drawing.Size(75, 29);
            this.btSave.TabIndex = 0;
            this.btSave.Text = "Сохранить";
            this.btSave.UseVisualStyleBackColor = true;
            this.btSave.Click += new EventHandler(this.btSave_Click);
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.pgDostupZu);
            this.panel2.Controls.Add(this.ucCenterY);
            this.panel2.Controls.Add(this.ucCenterX);
            this.panel2.Controls.Add(this.ucSquareCorrected);
            this.panel2.Controls.Add(this.ucZUNumber);
            this.panel2.Dock = DockStyle.Fill;
            this.panel2.Location = new System.Drawing.Point(0, 0);
            this.panel2.Name = "panel2";
            this.panel2.Padding = new System.Windows.Forms.Padding(5);
            this.panel2.Size = new System.Drawing.Size(442, 260);
            this.panel2.TabIndex = 0;
            // 
            // pgDostupZu
            // 
            this.pgDostupZu.AutoHeight = false;
            this.pgDostupZu.AutoSizeRow = true;
            this.pgDostupZu.DataRowsCount = 0;
            this.pgDostupZu.Dock =DockStyle.Fill;
            this.pgDostupZu.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(204)));
            this.pgDostupZu.Location = new System.Drawing.Point(5, 101);
            this.pgDostupZu.MinimumSize = new System.Drawing.Size(0, 85);
            this.pgDostupZu.MultiSelect = true;
            this.pgDostupZu.Name = "pgDostupZu";
            this.pgDostupZu.Size = new System.Drawing.Size(432, 154);
            this.pgDostupZu.TabIndex = 15;
            this.pgDostupZu.TitleColor = System.Drawing.SystemColors.ControlText;
            this.pgDostupZu.TitleFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(204)));
            this.pgDostupZu.TitleHeight = 18;
            this.pgDostupZu.TitleText = "";
            this.pgDostupZu.PropEvent += new kiCommonType.ZUDPropControlEventHandler(pgDostupZu_PropEvent);
            // 
            // ucCenterY
            // 
            this.ucCenterY.Dock = DockStyle.Top;
            this.ucCenterY.Location = new System.Drawing.Point(5, 77);
            this.ucCenterY.MaximumSize = new System.Drawing.Size(2000, 24);
            this.ucCenterY.MinimumSize = new System.Drawing.Size(150, 24);
            this.ucCenterY.Name = "ucCenterY";
            this.ucCenterY.ParentControl = null;
            this.ucCenterY.Size = new System.Drawing.Size(432, 24);
            this.ucCenterY.TabIndex = 13;
            this.ucCenterY.ucChanged = false;
            this.ucCenterY.ucCheckOK = true;
            this.ucCenterY.ucClearButton = false;
            this.ucCenterY.ucDataType = xmlControl.euDataType.dtDouble;
            this.ucCenterY.ucDateValue = new System.DateTime(1901, 1, 1, 0, 0, 0, 0);
            this.ucCenterY.ucDoubleValue = double.MinValue;
            this.ucCenterY.ucIntValue = int.MinValue;
            this.ucCenterY.ucLabelAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.ucCenterY.ucLabelFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(204)));
            this.ucCenterY.ucMask = "";
            this.ucCenterY.ucNullable = false;
            this.ucCenterY.ucOK = false;
            this.ucCenterY.ucPassMask = false;
            this.ucCenterY.ucProcentValue = int.MinValue;
            this.ucCenterY.ucReadOnly = false;
            this.ucCenterY.ucTextFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(204)));
            this.ucCenterY.ucTextLabel = "Y координата подписи";
            this.ucCenterY.ucTextValue = "";
            this.ucCenterY.ucWidthLabel = 150;
            this.ucCenterY.TextChangedEvent += new xmlControl.gkoTextChangedEvent(this.ucZUNumber_TextChangedEvent);
            // 
            // ucCenterX
            // 
            this.ucCenterX.Dock = DockStyle.Top;
            this.ucCenterX.Location = new System.Drawing.Point(5, 53);
            this.ucCenterX.MaximumSize = new System.Drawing.Size(2000, 24);
            this.ucCenterX.MinimumSize = new System.Drawing.Size(150, 24);
            this.ucCenterX.Name = "ucCenterX";
            this.ucCenterX.ParentControl = null;
            this.ucCenterX.Size = new System.Drawing.Size(432, 24);
            this.ucCenterX.TabIndex = 12;
            this.ucCenterX.ucChanged = false;
            this.ucCenterX.ucCheckOK = true;
            this.ucCenterX.ucClearButton = false;
            this.ucCenterX.ucDataType = xmlControl.euDataType.dtDouble;
            this.ucCenterX.ucDateValue = new System.DateTime(1901, 1, 1, 0, 0, 0, 0);
            this.ucCenterX.ucDoubleValue = double.MinValue;
            this.ucCenterX.ucIntValue = int.MinValue;
            this.ucCenterX.ucLabelAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.ucCenterX.ucLabelFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(204)));
            this.ucCenterX.ucMask = "";
            this.ucCenterX.ucNullable = false;
            this.ucCenterX.ucOK = false;
            this.ucCenterX.ucPassMask = false;
            this.ucCenterX.ucProcentValue = int.MinValue;
            this.ucCenterX.ucReadOnly = false;
            this.ucCenterX.ucTextFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(204)));
            this.ucCenterX.ucTextLabel = "X координата подписи";
            this.ucCenterX.ucTextValue = "";
            this.ucCenterX.ucWidthLabel = 150;
            this.ucCenterX.TextChangedEvent += new xmlControl.gkoTextChangedEvent(this.ucZUNumber_TextChangedEvent);
            // 
            // ucSquareCorrected
            // 
            this.ucSquareCorrected.Dock =DockStyle.Top;
            this.ucSquareCorrected.Location = new System.Drawing.Point(5, 29);
            this.ucSquareCorrected.MaximumSize = new System.Drawing.Size(2000, 24);
            this.ucSquareCorrected.MinimumSize = new System.Drawing.Size(150, 24);
            this.ucSquareCorrected.Name = "ucSquareCorrected";
            this.ucSquareCorrected.ParentControl = null;
            this.ucSquareCorrected.Size = new System.Drawing.Size(432, 24);
            this.ucSquareCorrected.TabIndex = 3;
            this.ucSquareCorrected.ucChanged = false;
            this.ucSquareCorrected.ucCheckOK = true;
            this.ucSquareCorrected.ucClearButton = false;
            this.ucSquareCorrected.ucDataType = xmlControl.euDataType.dtDouble;
            this.ucSquareCorrected.ucDateValue = new System.DateTime(1901, 1, 1, 0, 0, 0, 0);
            this.ucSquareCorrected.ucDoubleValue = double.MinValue;
            this.ucSquareCorrected.ucIntValue = int.MinValue;
            this.ucSquareCorrected.ucLabelAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.ucSquareCorrected.ucLabelFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(204)));
            this.ucSquareCorrected.ucMask = "";
            this.ucSquareCorrected.ucNullable = false;
            this.ucSquareCorrected.ucOK = false;
            this.ucSquareCorrected.ucPassMask = false;
            this.ucSquareCorrected.ucProcentValue = int.MinValue;
            this.ucSquareCorrected.ucReadOnly = false;
            this.ucSquareCorrected.ucTextFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(204)));
            this.ucSquareCorrected.ucTextLabel = "Площадь";
            this.ucSquareCorrected.ucTextValue = "";
            this.ucSquareCorrected.ucWidthLabel = 150;
            this.ucSquareCorrected.TextChangedEvent += new xmlControl.gkoTextChangedEvent(this.ucZUNumber_TextChangedEvent);
            // 
            // ucZUNumber
            // 
            this.ucZUNumber.Dock = DockStyle.Top;
            this.ucZUNumber.Location = new System.Drawing.Point(5, 5);
            this.ucZUNumber.MaximumSize = new System.Drawing.Size(2000, 24);
            this.ucZUNumber.MinimumSize = new System.Drawing.Size(150, 24);
            this.ucZUNumber.Name = "ucZUNumber";
            this.ucZUNumber.ParentControl = null;
            this.ucZUNumber.Size = new System.Drawing.Size(432, 24);
            this.ucZUNumber.TabIndex = 2;
            this.ucZUNumber.ucChanged = false;
            this.ucZUNumber.ucCheckOK = true;
            this.ucZUNumber.ucClearButton = false;
            this.ucZUNumber.ucDataType = xmlControl.euDataType.dtText;
            this.ucZUNumber.ucDateValue = new System.DateTime(1901, 1, 1, 0, 0, 0, 0);
            this.ucZUNumber.ucDoubleValue = double.MinValue;
            this.ucZUNumber.ucIntValue = int.MinValue;
            this.ucZUNumber.ucLabelAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.ucZUNumber.ucLabelFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(204)));
            this.ucZUNumber.ucMask = "";
            this.ucZUNumber.ucNullable = false;
            this.ucZUNumber.ucOK = false;
            this.ucZUNumber.ucPassMask = false;
            this.ucZUNumber.ucProcentValue = int.MinValue;
            this.ucZUNumber.ucReadOnly = false;
            this.ucZUNumber.ucTextFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(204)));
            this.ucZUNumber.ucTextLabel = "Номер участка (квартала)";
            this.ucZUNumber.ucTextValue = "";
            this.ucZUNumber.ucWidthLabel = 150;
            this.ucZUNumber.TextChangedEvent += new xmlControl.gkoTextChangedEvent(this.ucZUNumber_TextChangedEvent);
            // 
            // frmEditReal
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(442, 289);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.FormBorderStyle = FormBorderStyle.FixedToolWindow;
            this.Name = "frmEditReal";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Редактирование";

            this.panel1.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
