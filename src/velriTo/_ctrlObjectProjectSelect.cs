/*
 * A user control for getting a project in one of two ways: picking an existing one of the assigned
 * File from a drop-down list, or typing a name, variant number and note to create and save a new
 * one. Both paths end by raising ObjectProjectEvent with the project and a flag that is true for
 * an existing project and false for a new one. A button can only be enabled while ButtonsEnabled
 * is true and its input is valid. FillExistProjects must be called after File is set to load the
 * list, and it disables both buttons.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

using kiCommonType;

namespace velriTo
{
    /// <summary>
    /// The bool is true when the project was picked from the list and false when it was just
    /// created and saved.
    /// </summary>
    public delegate void ObjectProjectEventHandler(ALLProjectInfoItem pii, bool exist);

    public partial class _ctrlObjectProjectSelect : UserControl
    {
        /// <summary>
        /// An outer gate for both buttons: while it is false, neither button can become enabled,
        /// whatever the inputs hold.
        /// </summary>
        bool bBtn;
        ALLFileInfoItem fii;
        public ALLProjectType projtype;

        public event ObjectProjectEventHandler ObjectProjectEvent;

        public _ctrlObjectProjectSelect()
        {
            InitializeComponent();
            gbNewProj.Text = "Новый " ;
            gbExistProj.Text = "Существующий ";
            bBtn = false;
            fii = null;
        }

        /// <summary>
        /// Setting Modified back to false lets the next edit flip it to true again, so each later
        /// edit rechecks the new-project button; the ModifiedChanged raised by that reset is
        /// ignored because Modified is then false.
        /// </summary>
        private void tb_ModifiedChanged(object sender, EventArgs e)
        {
            TextBox tb = (TextBox)sender;
            if ( tb.Modified )
            {
                EnableNewProj();
                tb.Modified = false;
            }
        }

        private void cbExistProj_SelectedIndexChanged(object sender, EventArgs e)
        {
            EnableExistProj();
        }

        private void EnableNewProj()
        {
            // The non-short-circuit & makes both CheckTextBox calls run even when the first one
            // fails. The note field is not checked, so it may be left empty.
            btnNewProj.Enabled =    clsUsefunc.CheckTextBox(tbProjName, lbProjName) &
                                    clsUsefunc.CheckTextBox(tbProjVarNum, lbProjVarNum) &
                                    bBtn;
        }

        private void EnableExistProj()
        {
            // SelectedIndex is -1 when nothing is selected, which keeps the button disabled.
            btnExistProj.Enabled = cbExistProj.SelectedIndex >= 0 && bBtn;
        }
        
        public void FillExistProjects()
        {
            tbProjName.Text = tbProjNote.Text = tbProjVarNum.Text = string.Empty;
            cbExistProj.Items.Clear();
            // With no File assigned, or a null project list, the drop-down stays empty.
            if ( fii != null )
            {
                ALLProjectInfoItem[] prlistfii = fii.GetProjectList();
                if (prlistfii != null)
                    cbExistProj.Items.AddRange(prlistfii);
            }
            btnNewProj.Enabled = btnExistProj.Enabled = false;
        }

        private void btnExistProj_Click(object sender, EventArgs e)
        {
            ALLProjectInfoItem pi = (ALLProjectInfoItem)cbExistProj.SelectedItem;
            if (ObjectProjectEvent != null) ObjectProjectEvent(pi, true);
        }

        private void btnNewProj_Click(object sender, EventArgs e)
        {
            ALLProjectInfoItem pi = new ALLProjectInfoItem(fii, projtype, tbProjName.Text, tbProjVarNum.Text, tbProjNote.Text, string.Empty);
            // The project is added to the list and the event is raised only if Save returns true.
            // Selecting the new item fires SelectedIndexChanged, which rechecks the
            // existing-project button.
            if (pi.Save(tbProjName.Text, tbProjVarNum.Text, tbProjNote.Text, string.Empty, string.Empty, string.Empty, string.Empty))
            {
                cbExistProj.SelectedIndex = cbExistProj.Items.Add(pi);
                if (ObjectProjectEvent != null) ObjectProjectEvent(pi, false);
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
        public bool ButtonsEnabled
        {
            get { return bBtn; }
            // Re-evaluates both buttons at once, so a change of the gate takes effect immediately.
            set
            {
                bBtn = value;
                EnableNewProj();
                EnableExistProj();
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
        public ALLFileInfoItem File
        {
            get { return fii; }
            // Assigning a file does not reload the list; FillExistProjects has to be called for
            // that.
            set { fii = value; }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible), Browsable(true)]
        public ALLProjectType ProjectType
        {
            get { return projtype; }
            // The type is stored, but the group captions are reset to the same fixed texts the
            // constructor sets.
            set
            {
                projtype = value;
                gbNewProj.Text = "Новый " ;
                gbExistProj.Text = "Существующий ";
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible), Browsable(true)]
        public string NewProjBtnText 
        {
            get { return btnNewProj.Text; }
            set { btnNewProj.Text = value; }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible), Browsable(true)]
        public string ExistProjBtnText 
        {
            get { return btnExistProj.Text; }
            set { btnExistProj.Text = value; }
        }

        

    }
}
