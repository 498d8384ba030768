/*
 * Shows one project variant in a docked _ctrlProject, titled with the variant's text, and guards
 * closing: if the control reports changes, the user chooses to save, discard or stay. The window's
 * width and height are written as config parameters only when the close actually goes ahead.
 */
using System;
using System.Windows.Forms;
using kiCommonType;

namespace velriTo
{
    /// <summary>
    /// Window of a project variant's properties (_ctrlProject); it keeps its size between
    /// openings. Closing with unsaved changes asks first.
    /// </summary>
    public class _frmEditProject : Form
    {
        private _ctrlProject ctrlProject;

        public _frmEditProject(ALLProjectInfoItem pii)
        {
            InitializeComponent();
            Text = "Вариант проекта: " + pii.ToString();
            ctrlProject.RefreshProject(pii, null);
        }

        private void _frmEditProject_FormClosing(object sender, FormClosingEventArgs e)
        {
            IALLDataChange dc = ctrlProject;
            if (dc.IsDataChanged())
            {
                DialogResult dr = MessageBox.Show("Данные варианта проекта изменены. Сохранить изменения?", "Внимание!",
                    MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
                // The close is cancelled on Cancel, or on Yes when the data is incomplete or
                // SaveData returns false; SaveData runs only after IsDataComplete passes. No drops
                // the changes.
                if (dr == DialogResult.Cancel || (dr == DialogResult.Yes && !(dc.IsDataComplete() && dc.SaveData())))
                {
                    e.Cancel = true;
                    return;
                }
            }
            // Reached only when the form really closes, since every cancelled path returns above.
            AllParamXML.SetConfigParam("frmEditProjectW", Width.ToString());
            AllParamXML.SetConfigParam("frmEditProjectH", Height.ToString());
        }

        private void InitializeComponent()
        {
            this.ctrlProject = new velriTo._ctrlProject();
            this.SuspendLayout();
            // 
            // ctrlProject
            // 
            this.ctrlProject.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ctrlProject.Name = "ctrlProject";
            this.ctrlProject.TabIndex = 0;
            // 
            // _frmEditProject
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(700, 560);
            this.Controls.Add(this.ctrlProject);
            this.MinimizeBox = false;
            this.Name = "_frmEditProject";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this._frmEditProject_FormClosing);
            this.ResumeLayout(false);
        }
    }
}
