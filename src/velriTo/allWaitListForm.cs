/*
 * A non-modal progress window for a long loop running on the UI thread. WaitRun shows or closes
 * it, and Add moves the bar and appends one line per finished item.
 */
using System;
using System.Windows.Forms;

namespace velriTo
{
    /// <summary>
    /// Progress window of a long update that lists each item done. WaitRun true shows it, false
    /// closes it; Add moves the bar and adds the item's line.
    /// </summary>
    public class allWaitListForm : Form
    {
        private Label lbInfo;
        private ProgressBar pbWait;
        private ListBox lbItems;

        public allWaitListForm()
        {
            InitializeComponent();
        }

        public bool WaitRun
        {
            get { return Visible; }
            set
            {
                if (value) Show();
                else Close();
                // Lets the window paint while the caller keeps the UI thread busy.
                Application.DoEvents();
            }
        }

        public int WaitValue
        {
            get { return pbWait.Value; }
            // ProgressBar throws outside Minimum..Maximum, so the value is clamped first.
            set { pbWait.Value = Math.Min(Math.Max(value, pbWait.Minimum), pbWait.Maximum); }
        }

        public void Add(int max, int counter, string caption, string text)
        {
            // Maximum is set before the value so the clamp uses the new range. A max of 0 still
            // gives 1, and counter 5 with max 3 shows a full bar.
            pbWait.Maximum = Math.Max(max, 1);
            WaitValue = counter;
            lbInfo.Text = caption + " (" + counter + " из " + max + ")";
            lbItems.Items.Add(text);
            lbItems.TopIndex = lbItems.Items.Count - 1;
            Application.DoEvents();
        }

        private void InitializeComponent()
        {
            this.lbInfo = new System.Windows.Forms.Label();
            this.pbWait = new System.Windows.Forms.ProgressBar();
            this.lbItems = new System.Windows.Forms.ListBox();
            this.SuspendLayout();
            // 
            // lbInfo
            // 
            this.lbInfo.Dock = System.Windows.Forms.DockStyle.Top;
            this.lbInfo.Name = "lbInfo";
            this.lbInfo.Size = new System.Drawing.Size(484, 22);
            this.lbInfo.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // pbWait
            // 
            this.pbWait.Dock = System.Windows.Forms.DockStyle.Top;
            this.pbWait.Name = "pbWait";
            this.pbWait.Size = new System.Drawing.Size(484, 18);
            // 
            // lbItems
            // 
            this.lbItems.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbItems.Name = "lbItems";
            // 
            // allWaitListForm
            // 
            this.ClientSize = new System.Drawing.Size(484, 260);
            this.ControlBox = false;
            this.Controls.Add(this.lbItems);
            this.Controls.Add(this.pbWait);
            this.Controls.Add(this.lbInfo);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "allWaitListForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Выполнение операции";
            this.ResumeLayout(false);
        }
    }
}
