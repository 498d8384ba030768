/*
 * Address picking in two parts: frmEditRegion hosts a ucTextAdres with OK and Cancel, and
 * ucTextAdresView shows the current address as one line of a label with an edit button. The view
 * keeps the district id, region id, home and building in fields. Its button seeds the dialog from
 * those fields; on OK it stores the dialog's values through InitData and then raises
 * TextAdrChangedEvent with them.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using xmlControl;

namespace alvaVel
{
    /// <summary>
    /// Dialog for choosing an address region (federal district, region, home, building) with
    /// ucTextAdres; after OK the caller reads ucTextAdres1.
    /// </summary>
    public class frmEditRegion : Form
    {
        public ucTextAdres ucTextAdres1;
        public Button button1;
        private Button button2;

        public frmEditRegion()
        {
            ucTextAdres1 = new ucTextAdres();
            button1 = new Button();
            button2 = new Button();
            SuspendLayout();
            ucTextAdres1.Dock = DockStyle.Top;
            button1.DialogResult = DialogResult.OK;
            button1.Location = new Point(460, 64);
            button1.Text = "ОК";
            button2.DialogResult = DialogResult.Cancel;
            button2.Location = new Point(541, 64);
            button2.Text = "Отмена";
            AcceptButton = button1;
            CancelButton = button2;
            ClientSize = new Size(624, 96);
            Controls.Add(button1);
            Controls.Add(button2);
            // Added last, so ucTextAdres1 is docked to the top first, and the buttons keep their
            // fixed positions below it.
            Controls.Add(ucTextAdres1);
            FormBorderStyle = FormBorderStyle.FixedToolWindow;
            StartPosition = FormStartPosition.CenterScreen;
            Text = "Адрес";
            ResumeLayout(false);
        }
    }

    /// <summary>
    /// Address shown as one line; the edit button of tsPlan opens frmEditRegion and reports the
    /// chosen address by TextAdrChangedEvent.
    /// </summary>
    public class ucTextAdresView : UserControl
    {
        /// <summary>
        /// Current address parts. Ids of -1 and empty strings mean nothing is chosen until InitData
        /// runs.
        /// </summary>
        private long _fo = -1;
        private long _sb = -1;
        private string _home = string.Empty;
        private string _korp = string.Empty;
        private Label lbText;
        public ToolStrip tsPlan;
        private ToolStripButton btnEdit;

        public event gkoTextAdrChangedEvent TextAdrChangedEvent;
        protected virtual void OnTextAdrChangedEvent(object sender, long fo, long sb, string home, string korp)
        {
            if (TextAdrChangedEvent != null) TextAdrChangedEvent(sender, fo, sb, home, korp);
        }

        public ucTextAdresView()
        {
            lbText = new Label();
            tsPlan = new ToolStrip();
            btnEdit = new ToolStripButton("Изменить адрес", Properties.Resources.edit);
            SuspendLayout();
            lbText.Dock = DockStyle.Fill;
            lbText.TextAlign = ContentAlignment.MiddleLeft;
            btnEdit.DisplayStyle = ToolStripItemDisplayStyle.Image;
            btnEdit.Click += new EventHandler(btnEdit_Click);
            tsPlan.Dock = DockStyle.Right;
            tsPlan.GripStyle = ToolStripGripStyle.Hidden;
            tsPlan.Items.Add(btnEdit);
            Controls.Add(lbText);
            Controls.Add(tsPlan);
            Size = new Size(450, 24);
            ResumeLayout(false);
        }

        /// <summary>
        /// Shows the address; -1 stands for no district or region.
        /// </summary>
        public void InitData(long fo, long sb, string home, string korp)
        {
            _fo = fo;
            _sb = sb;
            _home = home;
            _korp = korp;
            string text = string.Empty;
            if (fo > -1)
                text = new dictFederalOkrug().GetRecById(fo).Value[0];
            if (sb > -1)
                text += ", " + new dictSubjectRF().GetRecById(sb).Value[1];
            // Null home or korp joins as empty text, and Trim strips separators only at the ends.
            // With fo and sb at -1, home "12" and korp "", the string ", 12, " becomes "12". An
            // empty home between filled parts still leaves ", ," inside the text.
            lbText.Text = (text + ", " + home + ", " + korp).Trim(',', ' ');
        }

        public void SetEnable(bool enable)
        {
            // Disabling the tool strip blocks only the edit button; the label is left unchanged.
            tsPlan.Enabled = enable;
        }

        private void btnEdit_Click(object sender, EventArgs e)
        {
            frmEditRegion frm = new frmEditRegion();
            frm.ucTextAdres1.InitData(_fo, _sb, _home, _korp);
            if (frm.ShowDialog() == DialogResult.OK)
            {
                // InitData runs before the event, so the fields and the label already hold the new
                // address when handlers run. Cancel changes nothing and raises nothing.
                InitData(frm.ucTextAdres1.ID_FO, frm.ucTextAdres1.ID_SB, frm.ucTextAdres1.ADRHOME, frm.ucTextAdres1.ADRKORP);
                OnTextAdrChangedEvent(this, _fo, _sb, _home, _korp);
            }
        }
    }

    /// <summary>
    /// ucTextAdresView of the personal cabinets.
    /// </summary>
    public class ucTextAdresViewLK : ucTextAdresView
    {
    }
}
