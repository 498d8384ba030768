/*
 * Two small modal text-entry dialogs, each built in its constructor. frmEditText wraps one ucText
 * and frmEditMemo one ucTextMemo, and each exposes ucTextValue as a pass-through to that control.
 * The caller sets the starting text, calls ShowDialog and reads the value back when the result is
 * OK. Both buttons close the dialog through their DialogResult, with no click handlers.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace alvaVel
{
    /// <summary>
    /// Modal dialog for entering one line of text; after OK the caller reads ucTextValue.
    /// </summary>
    public class frmEditText : Form
    {
        public ucText ucText1;
        private Button btnOK;
        private Button btnCancel;

        public string ucTextValue
        {
            get { return ucText1.ucTextValue; }
            set { ucText1.ucTextValue = value; }
        }

        public frmEditText()
        {
            ucText1 = new ucText();
            btnOK = new Button();
            btnCancel = new Button();
            SuspendLayout();
            ucText1.Location = new Point(8, 8);
            ucText1.Size = new Size(400, 24);
            ucText1.ucTextLabel = "Значение";
            ucText1.ucNullable = true;
            // A button with a DialogResult closes the modal form with that result when clicked.
            btnOK.DialogResult = DialogResult.OK;
            btnOK.Location = new Point(252, 40);
            btnOK.Text = "ОК";
            btnCancel.DialogResult = DialogResult.Cancel;
            btnCancel.Location = new Point(333, 40);
            btnCancel.Text = "Отмена";
            // Enter acts as OK and Escape as Cancel.
            AcceptButton = btnOK;
            CancelButton = btnCancel;
            ClientSize = new Size(416, 72);
            Controls.Add(ucText1);
            Controls.Add(btnOK);
            Controls.Add(btnCancel);
            FormBorderStyle = FormBorderStyle.FixedToolWindow;
            StartPosition = FormStartPosition.CenterScreen;
            Text = "Значение";
            ResumeLayout(false);
        }
    }

    /// <summary>
    /// Modal dialog for entering a long text; after OK the caller reads ucTextValue (or MEMO).
    /// </summary>
    public class frmEditMemo : Form
    {
        public ucTextMemo ucTextMemo1;
        private Panel panel1;
        private Button btnOK;
        private Button btnCancel;

        public string ucTextValue
        {
            get { return ucTextMemo1.ucTextValue; }
            set { ucTextMemo1.ucTextValue = value; }
        }

        /// <summary>
        /// Read-only alias of ucTextValue; both read the same control.
        /// </summary>
        public string MEMO
        {
            get { return ucTextMemo1.ucTextValue; }
        }

        /// <summary>
        /// Same as setting ucTextValue; call it before ShowDialog to prefill the text.
        /// </summary>
        public void InitData(string memo)
        {
            ucTextMemo1.ucTextValue = memo;
        }

        public frmEditMemo()
        {
            ucTextMemo1 = new ucTextMemo();
            panel1 = new Panel();
            btnOK = new Button();
            btnCancel = new Button();
            SuspendLayout();
            ucTextMemo1.Dock = DockStyle.Fill;
            ucTextMemo1.ucTextLabel = "Текст";
            ucTextMemo1.ucNullable = true;
            btnOK.DialogResult = DialogResult.OK;
            btnOK.Dock = DockStyle.Right;
            btnOK.Text = "ОК";
            btnCancel.DialogResult = DialogResult.Cancel;
            btnCancel.Dock = DockStyle.Right;
            btnCancel.Text = "Отмена";
            // Docking follows collection order from the end: btnCancel, added last, takes the
            // right edge first, and btnOK sits to its left.
            panel1.Controls.Add(btnOK);
            panel1.Controls.Add(btnCancel);
            panel1.Dock = DockStyle.Bottom;
            panel1.Height = 28;
            // No AcceptButton is set, so Enter does not close this dialog; only Escape is mapped,
            // to Cancel.
            CancelButton = btnCancel;
            ClientSize = new Size(460, 260);
            // panel1 is added after the memo, so it is docked first and takes the bottom 28
            // pixels, and the memo fills what is left.
            Controls.Add(ucTextMemo1);
            Controls.Add(panel1);
            StartPosition = FormStartPosition.CenterScreen;
            Text = "Текст";
            ResumeLayout(false);
        }
    }
}
