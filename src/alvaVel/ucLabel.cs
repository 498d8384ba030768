/*
 * Shows a caption beside a bordered, read-only value, both held in labels. Every property except
 * the border reads and writes the inner controls directly, so a setter changes the display at once
 * and a getter returns the control's current state.
 */
using System.Drawing;
using System.Windows.Forms;

namespace alvaVel
{
    public partial class ucLabel : UserControl
    {
        /// <summary>
        /// Only a value set through ucBorderLabel is kept here. Until that setter runs, the getter
        /// returns the enum default (None), whatever border panel1 actually shows.
        /// </summary>
        private BorderStyle _ucBorder;
        public BorderStyle ucBorderLabel
        {
            get
            {
                return _ucBorder;
            }
            set
            {
                _ucBorder = value;
                panel1.BorderStyle = _ucBorder;
            }
        }

        /// <summary>
        /// The caption docks left and the value panel fills the rest, so widening the caption
        /// narrows the value area.
        /// </summary>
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

        public string ucTextValue
        {
            get
            {
                return tbText.Text;
            }
            set
            {
                tbText.Text = value;
            }
        }

        public ContentAlignment ucLabelAlign
        {
            get
            {
                return lbText.TextAlign;
            }
            set
            {
                lbText.TextAlign = value;
            }
        }

        /// <summary>
        /// Applies only to the value label; the caption keeps the control's own font.
        /// </summary>
        public Font ucTextFont
        {
            get
            {
                return tbText.Font;
            }
            set
            {
                tbText.Font = value;
            }
        }

        public ucLabel()
        {
            InitializeComponent();
        }
    }
}
