/*
 * Shows a caption beside a date picker and maps the picker's check state to the 01.01.1901
 * sentinel. ucDateValue reads the sentinel while the picker is unchecked, and it unchecks the
 * picker when given a date that is not after the sentinel. CheckData recolours the caption and
 * reports validity. Every picker change runs CheckData, marks the control changed and raises
 * TextChangedEvent with both flags.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using xmlControl;

namespace alvaVel
{
    /// <summary>
    /// Caption with a date picker. As in ucText, 01.01.1901 stands for "no date"; a nullable
    /// field shows a check box that turns the date off.
    /// </summary>
    public class ucTextDate : UserControl
    {
        private static readonly DateTime NoDate = new DateTime(1901, 1, 1);
        private bool _ucNullable = false;
        private bool _ucOK = false;
        private bool _ucChanged = false;

        private Label lbText;
        private DateTimePicker dtDate;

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
        public DateTime ucDateValue
        {
            // Only the date part is returned, so any time of day is dropped. An unchecked picker
            // reads NoDate whatever Value it still holds.
            get { return dtDate.Checked ? dtDate.Value.Date : NoDate; }
            set
            {
                // Any value on or before NoDate, such as DateTime.MinValue, unchecks the picker
                // and leaves its old Value in place, so the getter then returns NoDate.
                dtDate.Checked = value > NoDate;
                if (value > NoDate)
                    dtDate.Value = value;
                CheckData();
            }
        }
        public bool ucNullable
        {
            get { return _ucNullable; }
            // ShowCheckBox follows the flag, so only nullable fields offer the box that clears the
            // date. CheckData reruns because validity depends on this flag.
            set { _ucNullable = value; dtDate.ShowCheckBox = value; CheckData(); }
        }
        public bool ucOK
        {
            get { return _ucOK; }
            set { _ucOK = value; }
        }
        public bool ucChanged
        {
            get { return _ucChanged; }
            set { _ucChanged = value; }
        }

        public event gkoTextChangedEvent TextChangedEvent;
        protected virtual void OnTextChangedEvent(object sender, bool chahged, bool ok)
        {
            if (TextChangedEvent != null) TextChangedEvent(sender, chahged, ok);
        }

        public ucTextDate()
        {
            lbText = new Label();
            dtDate = new DateTimePicker();
            SuspendLayout();
            lbText.Dock = DockStyle.Left;
            lbText.Size = new Size(83, 24);
            lbText.Text = "Подпись";
            lbText.TextAlign = ContentAlignment.MiddleLeft;
            dtDate.Dock = DockStyle.Fill;
            dtDate.Format = DateTimePickerFormat.Short;
            dtDate.ValueChanged += new EventHandler(dtDate_ValueChanged);
            Controls.Add(dtDate);
            Controls.Add(lbText);
            MaximumSize = new Size(2000, 24);
            MinimumSize = new Size(150, 24);
            Size = new Size(250, 24);
            ResumeLayout(false);
        }

        private bool CheckData()
        {
            bool ok = _ucNullable || dtDate.Checked;
            lbText.ForeColor = ok ? SystemColors.ControlText : Color.Red;
            return ok;
        }

        public bool GetOK()
        {
            return CheckData();
        }

        private void dtDate_ValueChanged(object sender, EventArgs e)
        {
            // Picker changes made through ucDateValue also arrive here, so loading a different
            // date marks the control changed and raises the event.
            _ucOK = CheckData();
            _ucChanged = true;
            OnTextChangedEvent(this, _ucChanged, _ucOK);
        }
    }
}
