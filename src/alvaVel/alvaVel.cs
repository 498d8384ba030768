/*
 * Two WinForms input controls pair a captioned text box with buttons that ask the host to pick,
 * clear or attach a value. One holds a string code and a document id on a single 24-pixel line,
 * and the other holds a numeric id beside multiline text. Neither control looks a value up itself:
 * the pick and document buttons only raise events, and values the host assigns through the value
 * properties are counted when the control reruns its required check. Each CheckData paints the
 * caption red when a required field lacks a value and returns the result, which handlers store in
 * ucOK and, for text and clear changes, report through TextChangedEvent. In text-only mode,
 * assigning text drops the picked code or id, so free text and a picked value are not kept
 * together.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using System.Resources;
using System.ComponentModel;
using xmlControl;

namespace alvaVel
{
    /// <summary>
    /// Single-line field for a code picked by the host, with an optional attached document. The
    /// visible text is whatever tbText holds, which need not match the stored code.
    /// </summary>
    public class ucTextSprCODE : UserControl
    {
        #region Properties
        private bool _ucNullable = false;
        private bool _ucOK = false;
        private bool _ucChanged = false;
        private bool _ucTextOnly = false;
        private bool _ucReadOnly = false;
        /// <summary>
        /// Starts false to match tbText.ReadOnly = true in InitializeComponent, and the two change
        /// together only through ucEnableEdit.
        /// </summary>
        private bool _ucEnableEdit = false;
        private bool _ucClearVisible = true;
        private bool _ucDocVisible = false;
        /// <summary>
        /// The code starts empty, so a required field outside edit mode fails CheckData until the
        /// host assigns one.
        /// </summary>
        private string _sprCODE = "";
        private string _sprDOC = "";
        private int _sprDOCId = -1;

        public bool ucEnableEdit
        {
            get { return _ucEnableEdit; }
            // Only the text box's ReadOnly flag follows. The caption colour is not rechecked, so
            // it can show the old mode's result until the next CheckData.
            set { _ucEnableEdit = value; SetEnableEdit(); }
        }

        public int ucWidthLabel
        {
            get { return lbText.Width; }
            // The label is docked left and the text panel fills the rest, so widening the label
            // narrows the text box.
            set { lbText.Width = value; }
        }
        public string ucTextLabel
        {
            get { return lbText.Text; }
            set { lbText.Text = value; }
        }
        /// <summary>
        /// These two values are only stored, and nothing in this control reads them.
        /// </summary>
        public string ucTextShort { get { return _short; } set { _short = value; } }
        private string _short = "";
        public string ucTextName { get { return _name; } set { _name = value; } }
        private string _name = "";

        public string ucTextValue
        {
            get { return tbText.Text; }
            // When the text differs, assigning it runs tbText_TextChanged first. The
            // TextChangedEvent raised there carries a ucOK computed before SetNullId drops the
            // code.
            set { tbText.Text = value; SetNullId(); }
        }

        public int ucDOCId
        {
            // Any id of zero or less reads back as -1, including Int32.MinValue after a clear.
            get {if (_sprDOCId > 0) return _sprDOCId; else return -1; }
            set { _sprDOCId = value; CheckData(); }
        }

        public string ucCODE
        {
            // Both branches give the stored string. A null code comes back as null and, being
            // unequal to String.Empty, passes CheckData as a present code.
            get { if (_sprCODE != String.Empty) return _sprCODE; else return String.Empty; }
            set { _sprCODE = value; CheckData(); }
        }

        public string ucDOC
        {
            get { if (_sprDOC != String.Empty) return _sprDOC; else return String.Empty; }
            // The document string plays no part in CheckData, so setting it only repaints the
            // caption from the code and text state.
            set { _sprDOC = value; CheckData(); }
        }

        public bool ucNullable
        {
            get { return _ucNullable; }
            // Switching to nullable repaints the caption in the normal colour at once. Switching
            // back repaints it red if the required value is missing.
            set { _ucNullable = value; CheckData(); }
        }
        public bool ucOK
        {
            get { return _ucOK; }
            // Assigning stores the flag only. The caption colour is not touched, and the next
            // handler that runs CheckData overwrites it.
            set { _ucOK = value; }
        }
        public bool ucChanged
        {
            get { return _ucChanged; }
            set { _ucChanged = value; }
        }
        public bool ucTextOnly
        {
            get { return _ucTextOnly; }
            // Read only by SetNullId, which runs when ucTextValue is assigned. Text typed by the
            // user does not drop the code.
            set { _ucTextOnly = value; }
        }
        public bool ucReadOnly
        {
            get { return _ucReadOnly; }
            // This disables the whole button strip, including clear, pick and document. Text
            // editing is governed separately by ucEnableEdit.
            set { _ucReadOnly = value; tsPlan.Enabled = !_ucReadOnly; }
        }
        public bool ucClearVisible
        {
            get { return _ucClearVisible; }
            set { _ucClearVisible = value; btnClear.Visible = _ucClearVisible; }
        }
        public bool ucDocVisible
        {
            get { return _ucDocVisible; }
            // btnDoc starts hidden in InitializeComponent, matching the false default here.
            set { _ucDocVisible = value; btnDoc.Visible = _ucDocVisible; }
        }
        public bool ucSelectEnabled
        {
            get { return btnSelect.Enabled; }
            // Unlike ucReadOnly, this disables the pick button alone.
            set { btnSelect.Enabled = value; }
        }
        public bool ucDocEnabled
        {
            get { return btnDoc.Enabled; }
            set { btnDoc.Enabled = value; }
        }
        public System.Drawing.Font ucLabelFont
        {
            get { return lbText.Font; }
            set { lbText.Font = value; }
        }
        /// <summary>
        /// The buttons show only images, so their Text appears as the tooltip.
        /// </summary>
        public string ucToolTipSelect
        {
            get { return btnSelect.Text; }
            set { btnSelect.Text = value; }
        }
        public string ucToolTipDoc
        {
            get { return btnDoc.Text; }
            set { btnDoc.Text = value; }
        }
        public string ucToolTipClear
        {
            get { return btnClear.Text; }
            set { btnClear.Text = value; }
        }

        public event gkoTextChangedEvent TextChangedEvent;
        public event gkoTextKeyEnterEvent TextKeyEnterEvent;
        public event gkoTextSprCODEChangedEvent TextSprCODEChangedEvent;
        public event gkoTextSprClearEvent TextSprClearEvent;
        public event gkoTextSprSelectDocEvent TextSprSelectDocEvent;
        public event gkoTextSprClearDocEvent TextSprClearDocEvent;
        /// <summary>
        /// Each raiser fires its event only when a handler is attached. Handlers run synchronously,
        /// before the calling button handler goes on.
        /// </summary>
        protected virtual void OnTextChangedEvent(Object sender, bool chahged, bool ok)
        {
            if (TextChangedEvent != null)
                        TextChangedEvent(sender, chahged, ok);
        }
        /// <summary>
        /// Passes on the sender it is given, which for key events is the text box rather than this
        /// control.
        /// </summary>
        protected virtual void OnTextKeyEnterEvent(Object sender, KeyEventArgs e)
        {
            if (TextKeyEnterEvent != null)
                TextKeyEnterEvent(sender, e);
        }
        protected virtual void OnTextSprChangedEvent(Object sender, string code, string text)
        {
            if (TextSprCODEChangedEvent != null)
                TextSprCODEChangedEvent(sender, code, text);
        }
        protected virtual void OnTextSprClearEvent(Object sender)
        {
            if (TextSprClearEvent != null)
                TextSprClearEvent(sender);
        }
        protected virtual void OnTextSprSelectDocEvent(Object sender, int iddoc)
        {
            if (TextSprSelectDocEvent != null)
                TextSprSelectDocEvent(sender, iddoc);
        }
        protected virtual void OnTextSprClearDocEvent(Object sender)
        {
            if (TextSprClearDocEvent != null)
                TextSprClearDocEvent(sender);
        }

        #endregion

        #region InitializeComponent
        /// <summary>
        /// Declared inside the class, so outside code names it as
        /// ucTextSprCODE.gkoTextSprCODEChangedEvent. Its arguments are the current code and the
        /// visible text.
        /// </summary>
        public delegate void gkoTextSprCODEChangedEvent(Object sender, string code, string text);
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.TextBox tbText;
        private System.Windows.Forms.Label lbText;
        private System.Windows.Forms.ToolTip toolTip;
        private System.Windows.Forms.ToolStrip tsPlan;
        private System.Windows.Forms.ToolStripButton btnClear;
        private System.Windows.Forms.ToolStripButton btnSelect;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.ContextMenuStrip menuStrip;
        private System.Windows.Forms.ToolStripMenuItem miText;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem miAdd;
        private System.Windows.Forms.ToolStripMenuItem miClear;
        /// <summary>
        /// Public, so a host can reach the document button directly, beside the ucDocVisible and
        /// ucDocEnabled wrappers.
        /// </summary>
        public System.Windows.Forms.ToolStripButton btnDoc;

        public ucTextSprCODE()
        {
            InitializeComponent();
        }

        /// <summary>
        /// components owns the tool tip and the context menu created with it in
        /// InitializeComponent, so disposing it releases them.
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
        /// The text box starts read-only and btnDoc hidden, matching the field defaults. Minimum
        /// and maximum height are both 24, so the control is always one line tall. The panel is
        /// added before the strip and label, and docking lays out the last-added controls first.
        /// The label therefore takes the left edge, the strip the right, and the panel fills what
        /// is left.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.tbText = new System.Windows.Forms.TextBox();
            this.lbText = new System.Windows.Forms.Label();
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.tsPlan = new System.Windows.Forms.ToolStrip();
            this.btnClear = new System.Windows.Forms.ToolStripButton();
            this.btnSelect = new System.Windows.Forms.ToolStripButton();
            this.btnDoc = new System.Windows.Forms.ToolStripButton();
            this.panel1 = new System.Windows.Forms.Panel();
            this.menuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.miText = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.miAdd = new System.Windows.Forms.ToolStripMenuItem();
            this.miClear = new System.Windows.Forms.ToolStripMenuItem();
            this.tsPlan.SuspendLayout();
            this.panel1.SuspendLayout();
            this.menuStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // tbText
            // 
            this.tbText.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tbText.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tbText.Location = new System.Drawing.Point(2, 2);
            this.tbText.Margin = new System.Windows.Forms.Padding(0);
            this.tbText.Name = "tbText";
            this.tbText.ReadOnly = true;
            this.tbText.Size = new System.Drawing.Size(160, 20);
            this.tbText.TabIndex = 0;
            this.tbText.TextChanged += new System.EventHandler(this.tbText_TextChanged);
            this.tbText.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tbText_KeyDown);
            this.tbText.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbText_KeyPress);
            // 
            // lbText
            // 
            this.lbText.Dock = System.Windows.Forms.DockStyle.Left;
            this.lbText.Location = new System.Drawing.Point(0, 0);
            this.lbText.Name = "lbText";
            this.lbText.Size = new System.Drawing.Size(83, 24);
            this.lbText.TabIndex = 1;
            this.lbText.Text = "Подпись";
            this.lbText.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tsPlan
            // 
            this.tsPlan.Dock = System.Windows.Forms.DockStyle.Right;
            this.tsPlan.GripMargin = new System.Windows.Forms.Padding(0);
            this.tsPlan.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.tsPlan.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btnClear,
            this.btnSelect,
            this.btnDoc});
            this.tsPlan.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.HorizontalStackWithOverflow;
            this.tsPlan.Location = new System.Drawing.Point(247, 0);
            this.tsPlan.Name = "tsPlan";
            this.tsPlan.Size = new System.Drawing.Size(103, 24);
            this.tsPlan.TabIndex = 4;
            this.tsPlan.Text = "toolStrip1";
            // 
            // btnClear
            // 
            this.btnClear.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnClear.Image = Properties.Resources.DeleteBit;
            this.btnClear.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnClear.Name = "btnClear";
            this.btnClear.Size = new System.Drawing.Size(23, 21);
            this.btnClear.Text = "Очистить значение";
            this.btnClear.Click += new System.EventHandler(this.btnClear_Click);
            // 
            // btnSelect
            // 
            this.btnSelect.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnSelect.Image = Properties.Resources.RefSelBit;
            this.btnSelect.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnSelect.Name = "btnSelect";
            this.btnSelect.Size = new System.Drawing.Size(23, 21);
            this.btnSelect.Text = "Выбор";
            this.btnSelect.Click += new System.EventHandler(this.btnSelect_Click);
            // 
            // btnDoc
            // 
            this.btnDoc.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnDoc.Image = Properties.Resources.ImageBit;
            this.btnDoc.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnDoc.Name = "btnDoc";
            this.btnDoc.Size = new System.Drawing.Size(23, 21);
            this.btnDoc.Text = "Документ";
            this.btnDoc.Visible = false;
            this.btnDoc.Click += new System.EventHandler(this.btnDoc_Click);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.tbText);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(83, 0);
            this.panel1.Name = "panel1";
            this.panel1.Padding = new System.Windows.Forms.Padding(2);
            this.panel1.Size = new System.Drawing.Size(164, 24);
            this.panel1.TabIndex = 5;
            // 
            // menuStrip
            // 
            this.menuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.miText,
            this.toolStripSeparator1,
            this.miAdd,
            this.miClear});
            this.menuStrip.Name = "menuStrip";
            this.menuStrip.Size = new System.Drawing.Size(127, 76);
            // 
            // miText
            // 
            this.miText.Enabled = false;
            this.miText.Name = "miText";
            this.miText.Size = new System.Drawing.Size(126, 22);
            this.miText.Text = "...";
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(123, 6);
            // 
            // miAdd
            // 
            this.miAdd.Name = "miAdd";
            this.miAdd.Size = new System.Drawing.Size(126, 22);
            this.miAdd.Text = "Добавить";
            this.miAdd.Click += new System.EventHandler(this.miAdd_Click);
            // 
            // miClear
            // 
            this.miClear.Name = "miClear";
            this.miClear.Size = new System.Drawing.Size(126, 22);
            this.miClear.Text = "Очистить";
            this.miClear.Click += new System.EventHandler(this.miClear_Click);
            // 
            // ucTextSprCODE
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.tsPlan);
            this.Controls.Add(this.lbText);
            this.MaximumSize = new System.Drawing.Size(2000, 24);
            this.MinimumSize = new System.Drawing.Size(150, 24);
            this.Name = "ucTextSprCODE";
            this.Size = new System.Drawing.Size(350, 24);
            this.tsPlan.ResumeLayout(false);
            this.tsPlan.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.menuStrip.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        #region Code
        /// <summary>
        /// Required check: while editing, non-blank typed text satisfies it; otherwise only a code
        /// does. It repaints the caption red or normal but stores nothing, so callers that need
        /// ucOK kept must assign the result.
        /// </summary>
        private bool CheckData()
        {
            // The local shadows the ucOK property, and nothing here writes _ucOK.
            bool ucOK = true;
            if (ucEnableEdit)
            {
                if (!_ucNullable)
                {
                    // Whitespace-only text counts as blank: "  " trims to empty and fails, while "
                    // a " passes.
                    if (tbText.Text.Trim() != String.Empty)
                    {
                        lbText.ForeColor = SystemColors.ControlText;
                    }
                    else
                    {
                        lbText.ForeColor = Color.Red;
                        ucOK = false;
                    }
                }
                else
                {
                    lbText.ForeColor = SystemColors.ControlText;
                }
            }
            else
            {
                if (!_ucNullable)
                {
                    // Typed text is ignored here: with code "" and text "abc", the field is still
                    // red and false.
                    if (_sprCODE != String.Empty)
                    {
                        lbText.ForeColor = SystemColors.ControlText;
                    }
                    else
                    {
                        lbText.ForeColor = Color.Red;
                        ucOK = false;
                    }
                }
                else
                {
                    lbText.ForeColor = SystemColors.ControlText;
                }
            }
            return ucOK;
           
        }
        /// <summary>
        /// Recomputes and repaints without storing, so it can disagree with ucOK. After the host
        /// assigns ucCODE = "X" outside any handler, ucOK keeps its earlier false while GetOK
        /// returns true.
        /// </summary>
        public bool GetOK()
        {
            return CheckData();
        }
        //Отображает доступность редактирования элемента упраления
        private void SetEnableEdit()
        {
            tbText.ReadOnly = !_ucEnableEdit;
        }
        #endregion
        /// <summary>
        /// If the box held text, emptying it runs tbText_TextChanged. The host can then get
        /// TextChangedEvent twice, followed by TextSprClearEvent.
        /// </summary>
        private void btnClear_Click(object sender, EventArgs e)
        {
            _ucChanged = false;
            _sprDOC = String.Empty;
            _sprCODE = String.Empty;
            // After this, ucDOCId reads -1, but btnDoc and miAdd pass the raw Int32.MinValue to
            // the host.
            _sprDOCId = Int32.MinValue;
            tbText.Text = String.Empty;
            // After a clear, a required field always fails: outside edit mode the code is empty,
            // and inside it the text is. A nullable field passes.
            _ucOK = CheckData();
            _ucChanged = true;
            OnTextChangedEvent(this, _ucChanged, _ucOK);
            // The clear event comes after TextChangedEvent, so its handler sees the emptied code,
            // document and text along with the ucOK already computed.
            OnTextSprClearEvent(this);
        }
        /// <summary>
        /// The event goes out first so that values the host sets in its handler are counted when
        /// ucOK is recomputed.
        /// </summary>
        private void btnSelect_Click(object sender, EventArgs e)
        {
            //Меняем состояние
            OnTextSprChangedEvent(this, _sprCODE, tbText.Text);
            _ucOK = CheckData();
            // Changed is set without raising TextChangedEvent here. If the host assigned text in
            // its handler, tbText_TextChanged has already reported that change.
            _ucChanged = true;
        }
        //Отображает значения для Id
        private void SetNullId()
        {
            // In text-only mode, non-blank text drops the code so that it is not kept beside free
            // text. Blank text leaves the code alone.
            if (_ucTextOnly)
            {
                if (tbText.Text.Trim().Length > 0)
                {
                    // Going through ucCODE also repaints the caption. For a required field outside
                    // edit mode it turns red here, since the code is now empty.
                    ucCODE = String.Empty;
                }
            }
        }
        /// <summary>
        /// This passes the raw id: -1 before any value and Int32.MinValue after a clear, whereas
        /// ucDOCId maps both to -1.
        /// </summary>
        private void btnDoc_Click(object sender, EventArgs e)
        {
            //Меняем состояние
            OnTextSprSelectDocEvent(this, _sprDOCId);
            // CheckData ignores the document fields, so ucOK only moves if the host changed the
            // code or text in its handler.
            _ucOK = CheckData();
            _ucChanged = true;
        }
        private void miAdd_Click(object sender, EventArgs e)
        {
            // The context menu item raises the same select-document event, with the same raw id,
            // as btnDoc.
            OnTextSprSelectDocEvent(this, _sprDOCId);
            _ucOK = CheckData();
            _ucChanged = true;
        }
        /// <summary>
        /// Only the document is cleared. Code and text stay, and no TextChangedEvent is raised.
        /// </summary>
        private void miClear_Click(object sender, EventArgs e)
        {
            _ucChanged = false;
            _sprDOC = String.Empty;
            _sprDOCId = Int32.MinValue;
            // Because CheckData does not read the document, the result matches the one before the
            // clear unless the code or text changed in between.
            _ucOK = CheckData();
            _ucChanged = true;
            OnTextSprClearDocEvent(this);
        }
        /// <summary>
        /// Raised for every text change, including ones made in code, and changed is always
        /// reported as true.
        /// </summary>
        private void tbText_TextChanged(object sender, EventArgs e)
        {
            _ucChanged = false;
            // In edit mode this reads the new text. Outside it, the text is ignored and the stored
            // code decides.
            _ucOK = CheckData();
            _ucChanged = true;
            OnTextChangedEvent(this, _ucChanged, _ucOK);  
        }
        private void tbText_KeyDown(object sender, KeyEventArgs e)
        {
            // Every key down is forwarded, not only Enter, so a handler must test e.KeyCode
            // itself.
            OnTextKeyEnterEvent(sender, e);
        }
        private void tbText_KeyPress(object sender, KeyPressEventArgs e)
        {
        }
     }
    /// <summary>
    /// Multiline field holding a numeric id picked by the host beside free text. Unlike the code
    /// field, it reports text changes through ModifiedChanged, and its button panel can be hidden
    /// with ucVisibleMenu.
    /// </summary>
    public class ucMemoSpr : UserControl
    {
        #region Properties
        private bool _ucNullable = false;
        private bool _ucOK = false;
        private bool _ucChanged = false;
        private bool _ucTextOnly = false;
        private bool _ucReadOnly = false;
        private bool _ucEnableEdit = false;
        /// <summary>
        /// -1 marks no id, and it is what clearing, typing and text-only assignment all store.
        /// </summary>
        private long _sprID = -1;

        public int ucWidthLabel { get { return lbText.Width; } set { lbText.Width = value; } }
        public string ucTextLabel { get { return lbText.Text; } set { lbText.Text = value; } }
        public string ucTextValue
        {
            get { return tbText.Text; }
            // Assigning here does not make Modified true, so the main block of
            // tbText_ModifiedChanged does not run for it, and only SetNullId reacts.
            set { tbText.Text = value; SetNullId(); }
        }
        public long ucValue
        {
            // Only Int32.MinValue maps to -1. Any other value, negative ones included, is returned
            // as stored.
            get { if (_sprID != Int32.MinValue) return _sprID; else return -1; }
            // Setting an id repaints the caption but leaves _ucOK as it was.
            set { _sprID = value; CheckData(); }
        }
        public bool ucNullable
        {
            get { return _ucNullable; }
            // Unlike ucNullable on the code field, this does not repaint. The caption catches up
            // on the next CheckData.
            set { _ucNullable = value; }
        }
        public bool ucOK
        {
            get { return _ucOK; }
            set { _ucOK = value;}
        }
        public bool ucChanged
        {
            get { return _ucChanged; }
            set { _ucChanged = value;}
        }
        public bool ucTextOnly
        {
            get { return _ucTextOnly; }
            set { _ucTextOnly = value; }
        }
        public bool ucReadOnly
        {
            get { return _ucReadOnly; }
            set { _ucReadOnly = value; tsPlan.Enabled = !_ucReadOnly;}
        }

        public bool ucEnableEdit
        {
            get { return _ucEnableEdit; }
            // Only tbText.ReadOnly follows. panel2 stays as it was, since ucVisibleMenu controls
            // it.
            set { _ucEnableEdit = value; SetEnableEdit(); }
        }
        /// <summary>
        /// This reads and writes the same flag as ucEnableEdit. Setting it shows or hides the
        /// button panel and changes what CheckData sees, but it leaves tbText.ReadOnly as it was.
        /// </summary>
        public bool ucVisibleMenu
        {
            get { return _ucEnableEdit; }
            set { _ucEnableEdit = value;  panel2.Visible = _ucEnableEdit; }
        }
        #endregion
        #region Code
        /// <summary>
        /// Required check: an id of 0 or more satisfies it. Without one, non-blank text counts only
        /// while editing is enabled.
        /// </summary>
        private bool CheckData()
        {
            bool ucOK = true;
            if (!_ucNullable)
            {
                // Worked case: the field is required, the id is -1, editing is off and the text is
                // "abc". The text is not counted, so the caption turns red and the result is
                // false.
                if (_sprID > -1)
                {
                    lbText.ForeColor = SystemColors.ControlText;
                }
                else
                {
                    if (_ucEnableEdit)
                    {
                        if (tbText.Text.Trim().Length > 0)
                        {
                            lbText.ForeColor = SystemColors.ControlText;
                        }
                        else
                        {
                            lbText.ForeColor = Color.Red;
                            ucOK = false;
                        }
                    }
                    else
                    {
                        lbText.ForeColor = Color.Red;
                        ucOK = false;
                    }
                }
            }
            else
            {
                lbText.ForeColor = SystemColors.ControlText; 
            }
 
            return ucOK;
        }
        /// <summary>
        /// As on the code field, this repaints and returns without storing into ucOK.
        /// </summary>
        public bool GetOK()
        {
            return CheckData();
        }
        //Отображает доступность редактирования элемента упраления
        private void SetEnableEdit()
        {
            tbText.ReadOnly = !_ucEnableEdit;
        }
        #endregion
        #region InitializeComponent
        /// <summary>
        /// With Multiline on, the box can show the scroll bars set here.
        /// </summary>
        public System.Windows.Forms.ScrollBars ucScrollBars
        {
            get { return tbText.ScrollBars; }
            set { tbText.ScrollBars = value; }
        }
        public event gkoTextChangedEvent TextChangedEvent;
        public event gkoTextSprChangedEvent TextSprChangedEvent;
        public event gkoTextSprClearEvent TextSprClearEvent;
        protected virtual void OnTextChangedEvent(Object sender, bool chahged, bool ok)
        {
            if (TextChangedEvent != null)
                    TextChangedEvent(sender, chahged, ok);
        }
        protected virtual void OnTextSprChangedEvent(Object sender, long id, string text)
        {
            if (TextSprChangedEvent != null)
                        TextSprChangedEvent(sender, id, text);
        }
        protected virtual void OnTextSprClearEvent(Object sender)
        {
            if (TextSprClearEvent != null)
                        TextSprClearEvent(sender);
        }
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.TextBox tbText;
        private System.Windows.Forms.Label lbText;
        private System.Windows.Forms.ToolTip toolTip;
        private System.Windows.Forms.ToolStrip tsPlan;
        private System.Windows.Forms.ToolStripButton btnClear;
        private System.Windows.Forms.ToolStripButton btnSelect;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panel2;

        public ucMemoSpr()
        {
            InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The text box starts read-only and multiline, and MaxLength 0 lifts the default length
        /// limit. Height stays between 60 and 100. Only ModifiedChanged is wired on the text box,
        /// so there is no TextChanged path as on the code field. panel2 carries the strip docked
        /// right, and hiding it lets the text panel take its width.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.tbText = new System.Windows.Forms.TextBox();
            this.lbText = new System.Windows.Forms.Label();
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.tsPlan = new System.Windows.Forms.ToolStrip();
            this.btnClear = new System.Windows.Forms.ToolStripButton();
            this.btnSelect = new System.Windows.Forms.ToolStripButton();
            this.panel1 = new System.Windows.Forms.Panel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.tsPlan.SuspendLayout();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // tbText
            // 
            this.tbText.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tbText.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tbText.Location = new System.Drawing.Point(2, 2);
            this.tbText.Margin = new System.Windows.Forms.Padding(0);
            this.tbText.MaxLength = 0;
            this.tbText.Multiline = true;
            this.tbText.Name = "tbText";
            this.tbText.ReadOnly = true;
            this.tbText.Size = new System.Drawing.Size(229, 96);
            this.tbText.TabIndex = 0;
            this.tbText.ModifiedChanged += new System.EventHandler(this.tbText_ModifiedChanged);
            // 
            // lbText
            // 
            this.lbText.Dock = System.Windows.Forms.DockStyle.Left;
            this.lbText.Location = new System.Drawing.Point(0, 0);
            this.lbText.Name = "lbText";
            this.lbText.Size = new System.Drawing.Size(83, 100);
            this.lbText.TabIndex = 1;
            this.lbText.Text = "Подпись";
            // 
            // tsPlan
            // 
            this.tsPlan.GripMargin = new System.Windows.Forms.Padding(0);
            this.tsPlan.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.tsPlan.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btnClear,
            this.btnSelect});
            this.tsPlan.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.HorizontalStackWithOverflow;
            this.tsPlan.Location = new System.Drawing.Point(0, 0);
            this.tsPlan.Name = "tsPlan";
            this.tsPlan.Size = new System.Drawing.Size(49, 25);
            this.tsPlan.TabIndex = 4;
            this.tsPlan.Text = "toolStrip1";
            // 
            // btnClear
            // 
            this.btnClear.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnClear.Image = Properties.Resources.DeleteBit;
            this.btnClear.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnClear.Name = "btnClear";
            this.btnClear.Size = new System.Drawing.Size(23, 22);
            this.btnClear.Text = "Очистить значение";
            this.btnClear.Click += new System.EventHandler(this.btnClear_Click);
            // 
            // btnSelect
            // 
            this.btnSelect.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnSelect.Image = Properties.Resources.RefSelBit;
            this.btnSelect.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnSelect.Name = "btnSelect";
            this.btnSelect.Size = new System.Drawing.Size(23, 22);
            this.btnSelect.Text = "Выбор";
            this.btnSelect.Click += new System.EventHandler(this.btnSelect_Click);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.tbText);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(83, 0);
            this.panel1.Name = "panel1";
            this.panel1.Padding = new System.Windows.Forms.Padding(2);
            this.panel1.Size = new System.Drawing.Size(233, 100);
            this.panel1.TabIndex = 5;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.tsPlan);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Right;
            this.panel2.Location = new System.Drawing.Point(316, 0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(49, 100);
            this.panel2.TabIndex = 6;
            // 
            // ucMemoSpr
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.lbText);
            this.MaximumSize = new System.Drawing.Size(2000, 100);
            this.MinimumSize = new System.Drawing.Size(150, 60);
            this.Name = "ucMemoSpr";
            this.Size = new System.Drawing.Size(365, 100);
            this.tsPlan.ResumeLayout(false);
            this.tsPlan.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.ResumeLayout(false);
        }

        private void btnClear_Click(object sender, EventArgs e)
        {
            _ucChanged = false;
            // -1 is the unset id, which CheckData treats as missing when the field is required.
            _sprID = -1;
            tbText.Text = String.Empty;
            // With id -1 and empty text, a required field always fails here and a nullable one
            // passes.
            _ucOK = CheckData();
            _ucChanged = true;
            // Only this line reports the clear as a text change, since emptying the text from code
            // does not run the Modified block.
            OnTextChangedEvent(this, _ucChanged, _ucOK);
            OnTextSprClearEvent(this);
        }
        private void btnSelect_Click(object sender, EventArgs e)
        {
            // As on the code field, the event goes first so that values set by the host count in
            // ucOK. The id passed is the raw field.
            OnTextSprChangedEvent(this, _sprID, tbText.Text);
            _ucOK = CheckData();
            _ucChanged = true;
        }
        //Отображает значения для Id
        private void SetNullId()
        {
            // In text-only mode, non-blank text resets the id to -1 through ucValue, which also
            // repaints the caption.
            if (_ucTextOnly)
            {
                if (tbText.Text.Trim().Length > 0)
                {
                    // A picked id such as 42 is replaced by -1 as soon as non-blank text like
                    // "note" is assigned. Blank text keeps 42.
                    ucValue = -1;
                }
            }
        }
        /// <summary>
        /// The block runs only while Modified is true. The flag is cleared again so that the next
        /// edit raises ModifiedChanged afresh.
        /// </summary>
        private void tbText_ModifiedChanged(object sender, EventArgs e)
        {
            // The cast relies on the handler being attached only to tbText.
            TextBox t = (TextBox)sender;
            // When Modified is false, _ucChanged stays false and _ucOK keeps its last value, and
            // both are still reported below.
            _ucChanged = false;
            if (t.Modified)
            {
                // Typed text replaces any picked id, so from here the field counts only by its
                // text.
                ucValue = -1;
                _ucOK = CheckData();
                // Clearing Modified raises ModifiedChanged again. That nested pass skips this
                // block and reports changed=false before the outer pass reports true.
                t.Modified = false;
                _ucChanged = true;
                
            }
            OnTextChangedEvent(this, _ucChanged, _ucOK);
        }
        #endregion
    }
}
