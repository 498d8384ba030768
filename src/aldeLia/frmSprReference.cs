/*
 * A grid editor for one reference kind, like frmSprEnd but with no detail text box and with
 * frmEditText as the entry dialog. InitData must run before the form is used: it fills the grid,
 * titles the form from the dictionary and stores the kind in _vid, which add uses to build
 * records. Edit and delete look up the ALLReference by the current row's numeric code and keep the
 * grid row in step with it.
 */
using System;
using System.Windows.Forms;
using alvaVel;
using xmlControl;
using kiCommonType;



namespace aldeLia
{
    public partial class frmSprReference : Form
    {
        private string _vid;

        public frmSprReference()
        {
            InitializeComponent();
        }

        public recRecordCODE Current
        {
            get { return ucSpr.Current; }
        }

        /// <summary>
        /// Leaves ucDblClickSelect and ucViewButton at their designer values, both true.
        /// </summary>
        public void InitData(recArrayCODE dictionary, string code, string caption, string name,string vid)
        {
            ucSpr.FillData(dictionary, code, caption, name);
            this.Text = dictionary.NameDictionary;
            _vid = vid;            
            
            ucSpr.ucViewMenu = true;
            ucSpr.btnFilter.Visible = false;
            ucSpr.btnRefresh.Visible = false;
            ucSpr.btnSave.Visible = false;
            ucSpr.btnSort.Visible = false;
            ucSpr.btnUndo.Visible = false;
            ucSpr.btnView.Visible = false;


        }

        private void frmSprGrid_Load(object sender, EventArgs e)
        {
            ucSpr.SetSelection();

        }

        private void ucSpr_SprActionEvent(euActionType action)
        {
            if (action == euActionType.atAdd)
            {
                frmEditText frm = new frmEditText();
                frm.ucTextValue = string.Empty;
                if (frm.ShowDialog() == DialogResult.OK)
                {
                    // The row code comes from rec.Id, so edit and delete can parse it with
                    // Convert.ToInt64.
                    ALLReference rec = new ALLReference(_vid, frm.ucTextValue);
                    ucSpr.AddData(new recRecordCODE(rec.Id.ToString(), rec.refName));
                }
            }
            if (action == euActionType.atDel)
            {
                if (Current != null && Current.Code != null)
                {
                    // Non-integer code text makes Convert.ToInt64 throw; a null record does
                    // nothing.
                    ALLReference rec = ALLReference.GetReference(Convert.ToInt64(Current.Code));
                        if (rec !=null)
                            if (MessageBox.Show("Вы действительно хотите удалить запись?", "Выбор", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                            {
                                // Only after Yes: the grid row goes first, then rec.Del() runs.
                                ucSpr.DeleteData(rec.Id.ToString());
                                rec.Del();
                            }
                }
            }
            if (action == euActionType.atEdit)
            {
                if (Current != null && Current.Code != null)
                {
                    ALLReference rec = ALLReference.GetReference(Convert.ToInt64(Current.Code));
                    if (rec != null)
                    {
                        frmEditText frm = new frmEditText();
                        frm.ucTextValue = rec.refName;
                        if (frm.ShowDialog() == DialogResult.OK)
                        {
                            rec.Update(frm.ucTextValue);
                            // After Update the row is rebuilt from rec, carrying rec itself as a
                            // third argument.
                            ucSpr.EditData(new recRecordCODE(rec.Id.ToString(), rec.refName,rec));
                        }
                    }
                }
            }
        }
    }
}
