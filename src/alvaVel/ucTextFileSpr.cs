/*
 * Shows a read-only value beside a caption, with Clear, Select and Open buttons. It tracks an Id
 * (_sprID) plus OK and changed flags. The control picks and opens nothing itself: Select and Open
 * raise TextSprChangedEvent and TextSprOpenEvent with the current Id and text for the host to
 * handle, then recheck validity and raise TextChangedEvent with changed=true. Clear resets the Id
 * to -1 and empties the text, then raises TextChangedEvent followed by TextSprClearEvent.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using xmlControl;

namespace alvaVel
{
    public partial class ucTextFileSpr : UserControl
    {
        public int ucWidthLabel
        {
            get
            {
                return lbText.Width;
            }
            set
            {
                lbText.Width = value;
            }
        }

        public string ucTextLabel
        {
            get
            {
                return lbText.Text;
            }
            set
            {
                lbText.Text = value;
            }
        }

        /// <summary>
        /// Raises no events. Through SetNullId, in text-only mode a non-blank text also sets the Id
        /// to 0.
        /// </summary>
        public string ucTextValue
        {
            get
            {
                return tbText.Text;
            }
            set
            {
                tbText.Text = value;
                SetNullId();
            }
        }

        /// <summary>
        /// Int32.MinValue reads back as -1, and every other stored value is returned as is. The
        /// setter recolors the caption through CheckData but does not update ucOK.
        /// </summary>
        public long ucValue
        {
            get
            {
                if (_sprID != Int32.MinValue) return _sprID; else return -1;
            }
            set
            {
                _sprID = value;
                CheckData();
            }
        }

        public bool ucNullable
        {
            get
            {
                return _ucNullable;
            }
            set
            {
                _ucNullable = value;
            }
        }

        public bool ucOK
        {
            get
            {
                return _ucOK;
            }
            set
            {
                _ucOK = value;
            }
        }

        public bool ucChanged
        {
            get
            {
                return _ucChanged;
            }
            set
            {
                _ucChanged = value;
            }
        }

        public bool ucTextOnly
        {
            get
            {
                return _ucTextOnly;
            }
            set
            {
                _ucTextOnly = value;
            }
        }

        public event gkoTextChangedEvent TextChangedEvent;
        public event gkoTextSprChangedEvent TextSprChangedEvent;
        public event gkoTextSprOpenEvent TextSprOpenEvent;
        public event gkoTextSprClearEvent TextSprClearEvent;

        protected virtual void OnTextChangedEvent(object sender, bool chahged, bool ok)
        {
            if (TextChangedEvent != null) TextChangedEvent(sender, chahged, ok);
        }

        protected virtual void OnTextSprChangedEvent(object sender, long id, string text)
        {
            if (TextSprChangedEvent != null) TextSprChangedEvent(sender, id, text);
        }

        protected virtual void OnTextSprOpenEvent(object sender, long id, string text)
        {
            if (TextSprOpenEvent != null) TextSprOpenEvent(sender, id, text);
        }

        protected virtual void OnTextSprClearEvent(object sender)
        {
            if( TextSprClearEvent != null) TextSprClearEvent(sender);
        }

        private bool _ucNullable = false;
        private bool _ucOK = false;
        private bool _ucChanged = false;
        private bool _ucTextOnly = false;
        /// <summary>
        /// -1 means nothing selected. CheckData treats any value of 0 or more as filled, so the 0
        /// set by SetNullId counts as valid.
        /// </summary>
        private long _sprID = -1;

        public ucTextFileSpr()
        {
            InitializeComponent();
        }

        #region функции
        /// <summary>
        /// When not nullable, the result is valid only if _sprID &gt; -1, and the caption turns red
        /// otherwise. For example, _sprID=-1 gives a red caption and false. When nullable, the
        /// result is always true and the caption color is reset.
        /// </summary>
        private bool CheckData()
        {
            bool ok = true;
            if (!_ucNullable)
            {
                if (_sprID > -1)
                {
                    lbText.ForeColor = SystemColors.ControlText;
                }
                else
                {
                    lbText.ForeColor = Color.Red;
                    ok = false;
                }
            }
            else
            {
                lbText.ForeColor = SystemColors.ControlText;
                ok = true;
            }
            return ok;
        }

        public bool GetOK()
        {
            return CheckData();
        }
        #endregion

        /// <summary>
        /// Очищаем данные
        /// </summary>
        private void btnClear_Click(object sender, EventArgs e)
        {
            // Validity is checked after the reset, so a non-nullable control turns red and reports
            // ok=false to both events.
            _ucChanged = false;
            _sprID = -1;
            tbText.Text = string.Empty;
            _ucOK = CheckData();
            _ucChanged = true;
            OnTextChangedEvent(this, _ucChanged, _ucOK);
            OnTextSprClearEvent(this);
        }

        private void btnSelect_Click(object sender, EventArgs e)
        {
            // Raised first, with the Id and text as they were before, so a handler can assign
            // ucValue or ucTextValue before validity is recomputed below.
            OnTextSprChangedEvent(this, _sprID, tbText.Text);
            _ucOK = CheckData();
            _ucChanged = true;
            OnTextChangedEvent(this, _ucChanged, _ucOK);
        }

        /// <summary>
        /// Acts only in text-only mode. Empty or whitespace-only text leaves the Id unchanged, and
        /// a non-blank text goes through ucValue, so CheckData also runs.
        /// </summary>
        private void SetNullId()
        {
            if (_ucTextOnly)
            {
                if (tbText.Text.Trim().Length > 0)
                {
                    ucValue = 0;
                }
            }
        }

        private void btnOpen_Click(object sender, EventArgs e)
        {
            // Same order as Select: the host handles the request first, then validity and the
            // changed flag are refreshed and reported.
            OnTextSprOpenEvent(this, _sprID, tbText.Text);
            _ucOK = CheckData();
            _ucChanged = true;
            OnTextChangedEvent(this, _ucChanged, _ucOK);
        }
    }
}
