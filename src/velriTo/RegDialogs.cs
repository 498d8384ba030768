/*
 * Holds one shared instance of each selection and editing dialog, created lazily on first access
 * through a static property. Every later access returns that same form object rather than a new
 * one. Only the document edit dialog can be replaced or reset from outside.
 */
namespace velriTo
{
    using kiCommonType;
    using System.Windows.Forms;

    public class RegDialogs
    {
        /// <summary>
        /// These fields stay null until the matching property is first read.
        /// </summary>
        private static _EditDocDlg dlgDocEdit;
        private static SelSubjectDlg dlgSelSubj;
        private static _SelDocumentDlg dlgSelDoc;
        private static SelDocNameDlg dlgSelDocName;
        private static SelAssignationDlg dlgAssignationName;
        private static SelDocTypeDlg dlgSelDocTypeName;
        private static SelLandUseDlg dlgSelRIName;
        private static SelSredIzmDlg dlgSelSredIzm;
        private static SelFormulaDlg dlgSelFormulaName;

        public static _EditDocDlg EditDoc
        {
            get
            {
                // The edit dialog is built for the OPENJOB_XML file type.
                if (dlgDocEdit == null) dlgDocEdit = new _EditDocDlg(ALLFileType.OPENJOB_XML);
                return dlgDocEdit;
            }
            // Assigning null makes the next read build a fresh OPENJOB_XML dialog.
            set { dlgDocEdit = value; }
        }

        /// <summary>
        /// Each getter below checks its field for null, builds the dialog once and caches it; with
        /// no setter, these instances cannot be swapped or reset from outside this class.
        /// </summary>
        public static SelSubjectDlg SelSubj
        {
            get
            {
                if (dlgSelSubj == null) dlgSelSubj = new SelSubjectDlg();
                return dlgSelSubj;
            }
        }

        public static _SelDocumentDlg SelDocument
        {
            get
            {
                if (dlgSelDoc == null) dlgSelDoc = new _SelDocumentDlg();
                return dlgSelDoc;
            }
        }

        public static SelDocNameDlg SelDocName
        {
            get
            {
                if (dlgSelDocName == null) dlgSelDocName = new SelDocNameDlg();
                return dlgSelDocName;
            }
        }

        public static SelAssignationDlg SelAssignation
        {
            get
            {
                if (dlgAssignationName == null) dlgAssignationName = new SelAssignationDlg();
                return dlgAssignationName;
            }
        }

        public static SelDocTypeDlg SelDocTypeName
        {
            get
            {
                if (dlgSelDocTypeName == null) dlgSelDocTypeName = new SelDocTypeDlg();
                return dlgSelDocTypeName;
            }
        }

        public static SelLandUseDlg SelRIName
        {
            get
            {
                if (dlgSelRIName == null) dlgSelRIName = new SelLandUseDlg();
                return dlgSelRIName;
            }
        }

        public static SelFormulaDlg SelFormulaName
        {
            get
            {
                if (dlgSelFormulaName == null) dlgSelFormulaName = new SelFormulaDlg();
                return dlgSelFormulaName;
            }
        }

        public static SelSredIzmDlg SelSredIzm
        {
            get
            {
                if (dlgSelSredIzm == null) dlgSelSredIzm = new SelSredIzmDlg();
                return dlgSelSredIzm;
            }
        }

        /// <summary>
        /// Declared apart from the other fields but follows the same lazy pattern.
        /// </summary>
        private static SelOrganizationDlg dlgSelOrg;

        public static SelOrganizationDlg SelOrg
        {
            get
            {
                if (dlgSelOrg == null) dlgSelOrg = new SelOrganizationDlg();
                return dlgSelOrg;
            }
        }
    }
}
