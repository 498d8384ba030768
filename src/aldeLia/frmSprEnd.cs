/*
 * Shows a code dictionary in a ucTextGridCODE grid, with a read-only text box below that mirrors
 * the Value of the current row, and lets the user add, edit and delete entries of one reference
 * kind. A caller creates the form and calls Init_End_01, Init_End_02 or InitData to fill the grid,
 * set the title from the dictionary and store the kind in _vid. The grid's action event drives the
 * edits: a frmEditMemo dialog or a Yes/No box, then the ALLReference record and the grid row are
 * kept in step.
 */
using System;
using System.Windows.Forms;
using alvaVel;
using xmlControl;
using kiCommonType;



namespace aldeLia
{
    public partial class frmSprEnd : Form
    {
        /// <summary>
        /// Reference kind set by InitData; in this form it is read only when a new ALLReference is
        /// built on add.
        /// </summary>
        private string _vid;

        public frmSprEnd()
        {
            InitializeComponent();
        }

        public recRecordCODE Current
        {
            get { return ucSpr.Current; }
        }

        /// <summary>
        /// Binds dictEnd_01 to kind End_01; select sets both ucDblClickSelect and ucViewButton.
        /// </summary>
        public void Init_End_01(string code, bool select)
        {
            InitData(new dictEnd_01(),code,"Наименование","name","End_01",select);
        }

        public void Init_End_02(string code, bool select)
        {
            InitData(new dictEnd_02(),code,"Наименование","name","End_02",select);
        }

        public void InitData(recArrayCODE dictionary, string code, string caption, string name,string vid,bool select)
        {
            ucSpr.FillData(dictionary, code, caption, name);
            this.Text = dictionary.NameDictionary;
            _vid = vid;

            // Turns the grid menu on but hides six of its buttons.
            ucSpr.ucViewMenu = true;
            ucSpr.btnFilter.Visible = false;
            ucSpr.btnRefresh.Visible = false;
            ucSpr.btnSave.Visible = false;
            ucSpr.btnSort.Visible = false;
            ucSpr.btnUndo.Visible = false;
            ucSpr.btnView.Visible = false;
            ucSpr.ucDblClickSelect = select;
            ucSpr.ucViewButton = select;

        }

        private void frmSprGrid_Load(object sender, EventArgs e)
        {
            // Runs on Load, so the selection is set on whatever rows InitData put in before the
            // form was shown.
            ucSpr.SetSelection();
        }

        private void ucSpr_SprActionEvent(euActionType action)
        {
            if (action == euActionType.atAdd)
            {
                frmEditMemo frm = new frmEditMemo();
                frm.ucTextValue = string.Empty;
                if (frm.ShowDialog() == DialogResult.OK)
                {
                    // The new row's code is rec.Id as text, which delete and edit later parse back
                    // with Convert.ToInt64.
                    ALLReference rec = new ALLReference(_vid, frm.ucTextValue);
                    ucSpr.AddData(new recRecordCODE(rec.Id.ToString(), rec.refName));
                }
            }
            if (action == euActionType.atDel)
            {
                if (Current != null && Current.Code != null)
                {
                    // A code that is not integer text makes Convert.ToInt64 throw; a null record
                    // skips the action.
                    ALLReference rec = ALLReference.GetReference(Convert.ToInt64(Current.Code));
                    if (rec != null)
                        if (MessageBox.Show("Вы действительно хотите удалить запись?", "Выбор", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                        {
                            // Only after Yes: the grid row is removed first, then rec.Del() runs.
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
                        frmEditMemo frm = new frmEditMemo();
                        frm.ucTextValue = rec.refName;
                        if (frm.ShowDialog() == DialogResult.OK)
                        {
                            // The row is rebuilt from rec after Update, so the grid shows refName
                            // as the record then holds it.
                            rec.Update(frm.ucTextValue);
                            ucSpr.EditData(new recRecordCODE(rec.Id.ToString(), rec.refName, rec));
                        }
                    }
                }
            }
        }

        private void ucSpr_SprChangedEvent(recRecordCODE current)
        {
            // A null current row clears the box.
            if (current != null)
                textBox1.Text = current.Value;
            else
                textBox1.Text = string.Empty;
        }
    }
}
