/*
 * Dialog that edits one cultural-heritage record of an object: InitData loads the values and
 * clears prUserChange, and btnOk_Click checks the name and category, then writes them into
 * CurTerritorialZone, creating it when none was given, and closes with OK.
 */
using System;
using System.Windows.Forms;
using alvaVel;

namespace kiCommonType
{
    /// <summary>
    /// Запись об объекте культурного наследия объекта: наименование (Use), кадастровый номер
    /// (TypeUse) и категория (UseCode, dictCatKult). Сохраняет запись; prUserChange - сохранено.
    /// </summary>
    public partial class EditTerritorialKult : Form
    {
        /// <summary>
        /// Null means a new record; after a successful save it holds the created or updated zone
        /// for the caller to read.
        /// </summary>
        public ALLTerritorialZone CurTerritorialZone;
        public bool prUserChange;
        private ALLObjectInfoItem CurObject;
        private dictCatKult dictCat = new dictCatKult();

        public EditTerritorialKult()
        {
            InitializeComponent();
            // The combo holds only recRecordCODE items, which btnOk_Click relies on when it casts
            // the selection.
            foreach (recRecordCODE r in dictCat.Records) cbUseCode.Items.Add(r);
        }

        public void InitData(string use, string typeuse, string usecode, ALLTerritorialZone zone, ALLObjectInfoItem obj)
        {
            prUserChange = false;
            CurTerritorialZone = zone;
            CurObject = obj;
            tbUse.Text = use;
            tbTypeUse.Text = typeuse;
            cbUseCode.SelectedItem = dictCat.GetRecByCode(usecode);
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            if (tbUse.Text.Trim().Length == 0 || cbUseCode.SelectedItem == null)
            {
                MessageBox.Show("Укажите наименование и категорию объекта", "Внимание!", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            string code = ((recRecordCODE)cbUseCode.SelectedItem).Code;
            // The two Double.MinValue arguments are the empty-value marker that NullConvertorMS
            // writes as DBNull; the name is trimmed but the cadastral number is passed as typed.
            if (CurTerritorialZone == null)
                CurTerritorialZone = new ALLTerritorialZone(CurObject, tbTypeUse.Text, tbUse.Text.Trim(), code, Double.MinValue, Double.MinValue, string.Empty);
            else
                CurTerritorialZone.Update(tbTypeUse.Text, tbUse.Text.Trim(), code, Double.MinValue, Double.MinValue, string.Empty);
            prUserChange = true;
            DialogResult = DialogResult.OK;
        }
    }
}
