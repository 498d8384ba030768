using System.Drawing;
using System.Windows.Forms;

namespace alvaVel
{
    /// <summary>
    /// Small window that tells the user a long job is running: a text, a step line and a
    /// progress bar. It is shown by ShowText and hidden by HideText.
    /// </summary>
    public class frmWait : Form
    {
        private Label lbText;
        private Label lbStep;
        private ProgressBar pbWait;

        public frmWait()
        {
            lbText = new Label();
            lbStep = new Label();
            pbWait = new ProgressBar();
            SuspendLayout();
            lbText.Dock = DockStyle.Top;
            lbText.Height = 40;
            lbText.TextAlign = ContentAlignment.MiddleCenter;
            lbStep.Dock = DockStyle.Top;
            lbStep.Height = 20;
            lbStep.TextAlign = ContentAlignment.MiddleCenter;
            pbWait.Dock = DockStyle.Bottom;
            pbWait.Height = 16;
            pbWait.Visible = false;
            Controls.Add(pbWait);
            Controls.Add(lbStep);
            Controls.Add(lbText);
            ClientSize = new Size(360, 84);
            ControlBox = false;
            FormBorderStyle = FormBorderStyle.FixedToolWindow;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterScreen;
            TopMost = true;
            Text = "Подождите...";
            ResumeLayout(false);
        }

        public void ShowText(string text)
        {
            pbWait.Visible = false;
            SetText(text);
        }

        /// <summary>
        /// Shows the text with the progress bar at value of max.
        /// </summary>
        public void ShowText(string text, int max, int value)
        {
            pbWait.Maximum = max > 0 ? max : 1;
            pbWait.Value = value < 0 ? 0 : (value > pbWait.Maximum ? pbWait.Maximum : value);
            pbWait.Visible = true;
            SetText(text);
        }

        /// <summary>
        /// Second line under the text: the current step and its detail (e.g. the attempt number).
        /// </summary>
        public void ShowStep(string step, string detail)
        {
            lbStep.Text = string.IsNullOrEmpty(detail) ? step : step + " (" + detail + ")";
            Application.DoEvents();
        }

        public void HideText()
        {
            lbStep.Text = string.Empty;
            Hide();
        }

        private void SetText(string text)
        {
            lbText.Text = text;
            if (!Visible)
                Show();
            Refresh();
            Application.DoEvents();
        }
    }
}
