/*
 * Shows the objWorkKIsub records of one objSUBJECT as tag, description and status in a grid.
 * InitData reloads the list for a subject or empties it for null. SetEnable switches the menu
 * button and the flag the edit handler checks.
 */
using System.Collections.Generic;
using System.Windows.Forms;

namespace soltaRix
{
    public partial class ucWorkKIsub : UserControl
    {
        #region *** private ***
        private alvaVel.ucTextGrid lstStrax;

        private objSUBJECT curSUBJECT = null;
        private List<objWorkKIsub> curStraxArr = null;

        /// <summary>
        /// Set only by SetEnable. The edit handler requires it to be true.
        /// </summary>
        bool bEdit = false;
        #endregion
        #region *** public ***
        public ucWorkKIsub()
        {
            InitializeComponent();
            lstStrax.btnSave.Visible = false;
            lstStrax.btnUndo.Visible = false;
            lstStrax.btnEdit.Visible = true;
            lstStrax.btnView.Visible = false;
            lstStrax.btnSort.Visible = false;
            lstStrax.btnRefresh.Visible = false;
            lstStrax.btnDel.Visible = false;
            lstStrax.btnAdd.Visible = false;
            lstStrax.ucDockMenu = DockStyle.Right;
            lstStrax.ucViewMenu = true;
            lstStrax.FillData(new xmlControl.recArray(), -1, new string[] { "Тэг", "Описание", "Статус" }, new string[] { "name1", "name2", "name3" });
            lstStrax.SetWidth(120, 0);
            lstStrax.SetWidth(120, 2);
        }
        public void SetEnable(bool bEnable)
        {
            lstStrax.ucViewMenuButton = bEnable;
            bEdit = bEnable;
        }

        /// <summary>
        /// A null obj empties the grid and hides the menu. Otherwise the records come from
        /// objWorkKIsub.GetList(obj.ID), and each row's tag is the record itself.
        /// </summary>
        public void InitData(objSUBJECT obj)
        {
            curSUBJECT = obj;

            if (obj != null)
            {
                curStraxArr = objWorkKIsub.GetList(obj.ID);
                xmlControl.recArray tara = new xmlControl.recArray();
                foreach (objWorkKIsub c in curStraxArr)
                {
                    tara.Add(c.ID, new string[] { c.TAG_NAME, c.TAG_DESC, c.STATUS_WORKKI.ToString() }, c);
                }
                lstStrax.FillData(tara, -1);
                lstStrax.ucViewMenu = true;
            }
            else
            {
                curStraxArr = null;
                lstStrax.FillData(new xmlControl.recArray(), -1);
                lstStrax.ucViewMenu = false;
            }
        }
        #endregion
        #region *** События ***
        /// <summary>
        /// The edit action is considered only when a row is selected, SetEnable(true) has been
        /// called, and the row's tag is an objWorkKIsub.
        /// </summary>
        private void lstStrax_SprActionEvent(xmlControl.euActionType action)
        {
            if (action == xmlControl.euActionType.atEdit)
            {
                if ((lstStrax.Current != null)&&(bEdit == true))
                {
                    if (lstStrax.Current.Tag is objWorkKIsub)
                    {
                    }
                }
            }
        }

        private void lstStrax_SprChangedEvent(alvaVel.recRecord current)
        {

        }
        #endregion
    }
}
