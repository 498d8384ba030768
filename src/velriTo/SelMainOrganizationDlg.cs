/*
 * Hosts the refMainOrganization control in a dialog and turns its SubjectEvent into the dialog's
 * result, looking up the subject behind the control's selected id when OK is pressed.
 */
using System;
using System.Windows.Forms;
using aldeLia;
using kiCommonType;

namespace velriTo
{
    /// <summary>
    /// Picks the organization the engineer works for from the list of organizations (which can
    /// be edited here); Subject holds it after OK.
    /// </summary>
    public class SelMainOrganizationDlg : Form
    {
        private itSubjectItem subject;
        private refMainOrganization refOrg;

        public SelMainOrganizationDlg()
        {
            InitializeComponent();
            refOrg.EnableButtons(true);
        }

        public itSubjectItem Subject { get { return subject; } }

        private void refOrg_SubjectEvent(object sender, ZUDRefControlEventsArg e)
        {
            switch (e.Action)
            {
                case ZUDRefActions.BtnOk:
                    subject = itSubjectItem.GetSubject(refOrg.SelectedId);
                    // If no subject is found for the selected id, the dialog closes as Cancel, so
                    // Subject is meaningful only after an OK result.
                    DialogResult = subject != null ? DialogResult.OK : DialogResult.Cancel;
                    break;
                case ZUDRefActions.BtnCancel:
                    DialogResult = DialogResult.Cancel;
                    break;
            }
        }

        private void InitializeComponent()
        {
            this.refOrg = new aldeLia.refMainOrganization();
            this.SuspendLayout();
            // 
            // refOrg
            // 
            this.refOrg.Dock = System.Windows.Forms.DockStyle.Fill;
            this.refOrg.Location = new System.Drawing.Point(0, 0);
            this.refOrg.Name = "refOrg";
            this.refOrg.Size = new System.Drawing.Size(760, 480);
            this.refOrg.TabIndex = 0;
            this.refOrg.SubjectEvent += new aldeLia.ZUDRefControlEventHandler(this.refOrg_SubjectEvent);
            // 
            // SelMainOrganizationDlg
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(760, 480);
            this.Controls.Add(this.refOrg);
            this.MinimizeBox = false;
            this.Name = "SelMainOrganizationDlg";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Выбор организации";
            this.ResumeLayout(false);
        }
    }
}
