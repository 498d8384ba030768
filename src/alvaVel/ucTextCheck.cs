/*
 * Caption label beside a bordered box that shows an image only while a flag is set. ucImageCheck
 * stores the image and ucCheck stores the flag. Both setters recompute the picture from the pair,
 * so they may be set in either order, and clearing ucCheck keeps the image for the next time the
 * flag is set.
 */
using System.Drawing;
using System.Windows.Forms;

namespace alvaVel
{
    /// <summary>
    /// Caption with a mark: ucImageCheck is shown while ucCheck is set.
    /// </summary>
    public class ucTextCheck : UserControl
    {
        private bool _ucCheck = false;
        private Image _image;

        private Label lbText;
        private Panel panel1;
        private PictureBox pbCheck;

        /// <summary>
        /// Width of the caption; the bordered box takes the rest of the control.
        /// </summary>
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
        public ContentAlignment ucLabelAlign
        {
            get { return lbText.TextAlign; }
            set { lbText.TextAlign = value; }
        }
        public BorderStyle ucBorderLabel
        {
            get { return panel1.BorderStyle; }
            set { panel1.BorderStyle = value; }
        }
        public Image ucImageCheck
        {
            get { return _image; }
            set { _image = value; pbCheck.Image = _ucCheck ? _image : null; }
        }
        public bool ucCheck
        {
            get { return _ucCheck; }
            set { _ucCheck = value; pbCheck.Image = _ucCheck ? _image : null; }
        }

        public ucTextCheck()
        {
            lbText = new Label();
            panel1 = new Panel();
            pbCheck = new PictureBox();
            SuspendLayout();
            lbText.Dock = DockStyle.Left;
            lbText.Size = new Size(114, 22);
            lbText.Text = "Подпись";
            lbText.TextAlign = ContentAlignment.MiddleLeft;
            pbCheck.Dock = DockStyle.Fill;
            pbCheck.SizeMode = PictureBoxSizeMode.CenterImage;
            panel1.Controls.Add(pbCheck);
            panel1.Dock = DockStyle.Fill;
            panel1.BorderStyle = BorderStyle.FixedSingle;
            // lbText is added last, so it is docked to the left first, and panel1 fills the
            // remaining width.
            Controls.Add(panel1);
            Controls.Add(lbText);
            // Equal minimum and maximum heights pin the control at 24 pixels high; only the width
            // can change, between 100 and 2000.
            MaximumSize = new Size(2000, 24);
            MinimumSize = new Size(100, 24);
            Size = new Size(314, 24);
            ResumeLayout(false);
        }
    }
}
