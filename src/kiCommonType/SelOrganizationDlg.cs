/*
 * Shows a modal picker for an organization. The embedded refOrganization list raises RefEvent, and
 * the handler stores the chosen item's id and name and closes the form via DialogResult. The
 * caller then reads OrgId and OrgName.
 */
using System;
using System.Data.SqlClient;
using System.Windows.Forms;
using aldeLia;

namespace kiCommonType
{
    public partial class SelOrganizationDlg : Form
    {
        /// <summary>
        /// OrgId's setter can preset this value, but an OK choice overwrites it. Cancel leaves it
        /// and strName as they were, so strName stays null without OK.
        /// </summary>
        int nId = 0; // id organization
        string strName; // имя организации
        
        public SelOrganizationDlg()
        {
            InitializeComponent();
            refOrg.EnableButtons(true);
        }
        
        private void refOrg_RefEvent(object sender, ZUDRefEditEventsArg e)
        {
            switch (e.Action)
            {
                case ZUDRefActions.BtnOk:
                    itIdNameItem ino = (itIdNameItem)e.Tag;
                    nId = ino.Id;
                    strName = ino.Name;
                    this.DialogResult = DialogResult.OK;
                    break;

                case ZUDRefActions.BtnCancel:
                    this.DialogResult = DialogResult.Cancel;
                    break;
            }
        }

        public int OrgId
        {
            get
            {
                return nId;
            }
            set
            {
                nId = value;
            }
        }

        public string OrgName
        {
            get
            {
                return strName;
            }
        }
    }
}
