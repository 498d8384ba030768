/*
 * Shows a modal picker for permitted land use. The embedded refLandUse list raises RefEvent, and
 * the handler copies the chosen item's id and name into fields and closes the form through
 * DialogResult. The caller then reads RIId and RIName.
 */
using System;
using System.Data.SqlClient;
using System.Windows.Forms;
using aldeLia;

namespace kiCommonType
{
    public partial class SelLandUseDlg : Form
    {
        /// <summary>
        /// Stays 0, and strTypeName stays null, unless OK fires, so read both only after
        /// DialogResult.OK.
        /// </summary>
        int nId = 0; // id
        string strTypeName;
        
        public SelLandUseDlg()
        {
            InitializeComponent();
            refRIClass.EnableButtons(true);
        }
        
        private void refDocTypeClass_RefEvent(object sender, ZUDRefEditEventsArg e)
        {
            switch (e.Action)
            {
                case ZUDRefActions.BtnOk:
                    // e.Tag must hold an itIdNameItem, or this cast throws InvalidCastException.
                    itIdNameItem rsi = (itIdNameItem)e.Tag;
                    nId = rsi.Id;
                    strTypeName = rsi.Name;
                    this.DialogResult = DialogResult.OK;
                    break;

                case ZUDRefActions.BtnCancel:
                    this.DialogResult = DialogResult.Cancel;
                    break;
            }
        }

        public int RIId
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

        public string RIName
        {
            get
            {
                return strTypeName;
            }
        }
    }
}
