/*
 * Shows one _ctrlMapCheck filling a top-most, centred window titled as an intersection check.
 * ShowCheck sizes the control's map panel, shows the form, then passes two layers to InitMapBegin
 * and the offsets and coordinate bounds to InitMapEnd, in that order.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace garveRo
{
    public class _formCheckDlg : Form
    {
        private _ctrlMapCheck ctrlMapCheck;
        private IContainer components = null;

        public _formCheckDlg()
        {
            this.InitializeComponent();
        }

        public void ShowCheck(grLayer Layer1, grLayer Layer2, int _curdx, int _curdy, double xmin, double xmax, double ymin, double ymax, int width, int height)
        {
            // The panel takes the caller's pixel size before the form appears.
            this.ctrlMapCheck.panMap.Width = width;
            this.ctrlMapCheck.panMap.Height = height;
            this.Show();
            this.ctrlMapCheck.InitMapBegin(Layer1, Layer2);
            this.ctrlMapCheck.InitMapEnd(_curdx, _curdy, xmin, xmax, ymin, ymax);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
                this.components.Dispose();
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            var componentResourceManager = new ComponentResourceManager(typeof(_formCheckDlg));
            this.ctrlMapCheck = new _ctrlMapCheck();
            this.SuspendLayout();
            this.ctrlMapCheck.Dock = DockStyle.Fill;
            this.ctrlMapCheck.Location = new Point(0, 0);
            this.ctrlMapCheck.Name = "ctrlMapCheck";
            this.ctrlMapCheck.Size = new Size(792, 572);
            this.ctrlMapCheck.TabIndex = 0;
            this.AutoScaleDimensions = new SizeF(6f, 13f);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(792, 572);
            this.Controls.Add((Control)this.ctrlMapCheck);
            this.Icon = (Icon)componentResourceManager.GetObject("$this.Icon");
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormCheck";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Проверка на пересечения";
            this.TopMost = true;
            this.ResumeLayout(false);
        }
    }
}
