/*
 * Lists additional addresses or locations of one object in a single-column grid. FillReqDB stores
 * the object, sets up the grid and loads ALLObjectAdressDop.GetList(curObject.Id), tagging each
 * row with its item. Grid add, edit and delete actions open an address dialog or a confirmation
 * and update only the affected row. Each row's text is built by GetDostupVisProp from the item's
 * prAdress flag and its formatted address.
 */
using System;
using System.Windows.Forms;
using kiCommonType;

namespace velriTo
{
    public partial class _ctrlObjectAdress : UserControl
    {
        /// <summary>
        /// Set by FillReqDB; Add uses its Id as the owner of new address records.
        /// </summary>
        private ALLObjectInfoItem curObject;

        public _ctrlObjectAdress()
        {
            InitializeComponent();
            this.Dock = DockStyle.Fill;
        }

        private void CheckData(Boolean bChanged)
        {
        }

        private void tb_ModifiedChanged(object sender, EventArgs e)
        {
            TextBox tb = (TextBox)sender;
            if (tb.Modified)
            {
                CheckData(true);
                tb.Modified = false;
            }
        }

        public void FillReqDB(ALLObjectInfoItem _curObject)
        {
            curObject = _curObject;
            
            // The column and grid options are set only here, so FillReqDB must run before the grid
            // is used.
            pgDostupCad.SetupHeader(new string[] { "Адрес/Местоположение"
            }, new int[] { -100 }, -1, true);
            pgDostupCad.EnableFunctions(true, false);
            pgDostupCad.MultiSelect = false;
            ALLObjectAdressDop[] items = ALLObjectAdressDop.GetList(curObject.Id);
            if (items != null)
            {
                foreach (ALLObjectAdressDop eii in items)
                    pgDostupCad.AddRow(-1, GetDostupVisProp(eii), eii);
            }
            
            CheckData(false);
        }
        private void pgDostupCad_PropEvent(object sender, ZUDPropControlEventsArg e)
        {
            ALLObjectAdressDop eii = (ALLObjectAdressDop)e.Tag;
            switch (e.Action)
            {
                case ZUDPropActions.Add:
                    _EditObjectPlaceDlg frm2Add = new _EditObjectPlaceDlg();
                    frm2Add.Text = "Редактирование адреса ориентира";
                    // Add prefills the address picker from the setup value "cAddress", while Edit
                    // starts from the row's own address.
                    frm2Add.refKLADR1.Init(SetupParams.GetValue("cAddress", true));
                    if (frm2Add.ShowDialog() == DialogResult.OK)
                    {
                        // The new item becomes the row's tag, so later Edit and Delete on this row
                        // act on it.
                        ALLObjectAdressDop addr = new ALLObjectAdressDop(curObject.Id, frm2Add.refKLADR1.GetAddress(), false);
                        pgDostupCad.AddRow(-1, GetDostupVisProp(addr), addr);
                    }
                    break;
                case ZUDPropActions.Edit:
                    _EditObjectPlaceDlg frmEdit = new _EditObjectPlaceDlg();
                    frmEdit.Text = "Редактирование адреса ориентира";
                    frmEdit.refKLADR1.Init(eii.refAdress);
                    if (frmEdit.ShowDialog() == DialogResult.OK)
                    {
                        eii.Update(frmEdit.refKLADR1.GetAddress(), false);
                        // Only the text of the edited row is rebuilt; its tag is already the
                        // updated item.
                        pgDostupCad.UpdateRow(e.Row, GetDostupVisProp(eii));
                    }
                    break;
                case ZUDPropActions.Del:
                    if (MessageBox.Show("Вы действительно хотите удалить запись?", "Выбор", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                    {
                        // On Yes the record is deleted and its row removed; on No nothing changes.
                        eii.Del();
                        pgDostupCad.RemRow(e.Row);
                    }
                    break;
            }
        }
        public object[] GetDostupVisProp(ALLObjectAdressDop eii)
        {
            // When prAdress is true the text is "Адрес: " followed by the refKLADR.GetAdressView
            // text; otherwise the prefix is "Местоположение: ".
            return new object[] { (eii.prAdress ? "Адрес: " : "Местоположение: ") +
                        kiCommonType.refKLADR.GetAdressView(eii.refAdress)
                        };            
        }


    }
}
