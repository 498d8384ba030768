/*
 * Pairs a short-type text box with a masked name box under one caption and tracks whether the pair
 * is filled and edited. Edits in either box go through tb_TextChanged, which reruns CheckData,
 * marks the control changed, raises TextChangedEvent and then notifies the IDataParent set in
 * ParentControl. Only the name box decides validity. The explicit IDataChange members let a parent
 * poll the changed flag and validity, and recognise its own children by reference.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using xmlControl;

namespace alvaVel
{
    /// <summary>
    /// Caption with two boxes: the short type (e.g. "ул") and the name of an address part.
    /// </summary>
    public class ucTextDouble : UserControl, IDataChange
    {
        private bool _ucNullable = false;
        private bool _ucOK = false;
        /// <summary>
        /// Turning _checkOK off disables validation entirely: CheckData then always reports valid
        /// and keeps the caption in the normal colour.
        /// </summary>
        private bool _checkOK = true;
        private bool _ucChanged = false;
        private IDataParent _parentControl = null;

        private Label lbText;
        private TextBox tbShort;
        private MaskedTextBox tbName;

        public int ucWidthLabel
        {
            get { return lbText.Width; }
            set { lbText.Width = value; }
        }
        public string ucTextLabel
        {
            get { return lbText.Text; }
            set { lbText.Text = value; }
        }
        public string ucTextName
        {
            get { return tbName.Text; }
            // Setting a different text already reruns CheckData through tb_TextChanged. The
            // explicit call also recolours when the text is unchanged, but it does not update
            // ucOK.
            set { tbName.Text = value; CheckData(); }
        }
        public string ucTextShort
        {
            get { return tbShort.Text; }
            set { tbShort.Text = value; }
        }
        public string ucMask
        {
            get { return tbName.Mask; }
            set { tbName.Mask = value; }
        }
        public bool ucReadOnly
        {
            get { return tbName.ReadOnly; }
            // Both boxes are made read-only together, while the caption is unaffected.
            set { tbName.ReadOnly = tbShort.ReadOnly = value; }
        }
        public bool ucNullable
        {
            get { return _ucNullable; }
            set { _ucNullable = value; CheckData(); }
        }
        public bool ucOK
        {
            get { return _ucOK; }
            set { _ucOK = value; }
        }
        public bool ucCheckOK
        {
            get { return _checkOK; }
            set { _checkOK = value; CheckData(); }
        }
        public bool ucChanged
        {
            get { return _ucChanged; }
            set { _ucChanged = value; }
        }
        public ContentAlignment ucLabelAlign
        {
            get { return lbText.TextAlign; }
            set { lbText.TextAlign = value; }
        }
        public Font ucTextFont
        {
            get { return tbName.Font; }
            set { tbName.Font = tbShort.Font = value; }
        }
        public Font ucLabelFont
        {
            get { return lbText.Font; }
            set { lbText.Font = value; }
        }
        public IDataParent ParentControl
        {
            get { return _parentControl; }
            set { _parentControl = value; }
        }

        public event gkoTextChangedEvent TextChangedEvent;
        protected virtual void OnTextChangedEvent(object sender, bool chahged, bool ok)
        {
            if (TextChangedEvent != null) TextChangedEvent(sender, chahged, ok);
        }

        public ucTextDouble()
        {
            lbText = new Label();
            tbShort = new TextBox();
            tbName = new MaskedTextBox();
            SuspendLayout();
            lbText.Dock = DockStyle.Left;
            lbText.Size = new Size(83, 24);
            lbText.Text = "Подпись";
            lbText.TextAlign = ContentAlignment.MiddleLeft;
            tbShort.Dock = DockStyle.Left;
            tbShort.Width = 50;
            // Both boxes share one handler, so editing the short type marks the control changed
            // and raises the event even though validity ignores that box.
            tbShort.TextChanged += new EventHandler(tb_TextChanged);
            tbName.Dock = DockStyle.Fill;
            tbName.TextChanged += new EventHandler(tb_TextChanged);
            Controls.Add(tbName);
            Controls.Add(tbShort);
            Controls.Add(lbText);
            MaximumSize = new Size(2000, 24);
            MinimumSize = new Size(150, 24);
            Size = new Size(350, 24);
            ResumeLayout(false);
        }

        private bool CheckData()
        {
            // Trim makes a name of only spaces, such as "   ", count as empty. Such a name fails
            // only when checking is on and the field is not nullable.
            bool ok = !_checkOK || _ucNullable || tbName.Text.Trim().Length > 0;
            lbText.ForeColor = ok ? SystemColors.ControlText : Color.Red;
            return ok;
        }

        public bool GetOK()
        {
            return CheckData();
        }

        private void tb_TextChanged(object sender, EventArgs e)
        {
            _ucOK = CheckData();
            _ucChanged = true;
            OnTextChangedEvent(this, _ucChanged, _ucOK);
            // The parent is notified after the event, so subscribers see the new flags first. The
            // result of the parent's call is not used here.
            if (_parentControl != null)
                _parentControl.IsDataChanged();
        }

        bool IDataChange.IsDataChanged()
        {
            return _ucChanged;
        }
        bool IDataChange.IsDataValid()
        {
            return CheckData();
        }
        /// <summary>
        /// Reference comparison lets a parent tell its own controls apart from those registered
        /// with another parent.
        /// </summary>
        bool IDataChange.isParent(IDataParent parent)
        {
            return _parentControl == parent;
        }
    }
}
