/*
 * A user control that shows a list of documents, one per row with name, number and date, in a
 * property grid whose row tags hold the document items. InitData loads rows from ids looked up in
 * a file, and GetIds reads the ids back from the row tags in row order. The search button adds a
 * document picked in a shared selection dialog, and the delete button removes a row after
 * confirmation; both raise DataChangedEvent. A flag keeps programmatic loading from raising that
 * event.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using kiCommonType;
using velriTo;

namespace velriTo
{
    public partial class refDocumentVSmeg : UserControl
    {
        private List<long> Ids;

        ALLFileInfoItem CurFile;

        /// <summary>
        /// False while InitData fills the grid, so rows added by code raise no DataChangedEvent.
        /// The constructor sets it to true after setup.
        /// </summary>
        private bool bDataChangedByUser = false;

        public bool refEnable
        {
            get { return _prEnable; }
            // Setting the property also switches the grid's edit mode at once.
            set { _prEnable = value; SetEnable(_prEnable); }
        }

        public string refTitle
        {
            get { return gbAll.Text; }
            set { gbAll.Text = value; }
        }

        public event UserDataChangedEventHandler DataChangedEvent;

        public refDocumentVSmeg()
        {
            InitializeComponent();
            SeturLevels();
            bDataChangedByUser = true;
            ucLevels.EnableEditOnActivate(true);
        }

        private bool _prEnable = false;
        private void SeturLevels()
        {
            ucLevels.SetupHeader(new string[] { "Наименование", "Номер", "Дата" }, new int[] { -60, -20, -20 }, -1, true);
            ucLevels.EnableFunctions(true, false);
            ucLevels.MultiSelect = false;
        }

        public void SetEnable(bool value)
        {
            ucLevels.EnableEditMode(value, false);
        }

        /// <summary>
        /// Clears the grid and rebuilds it from docIds; ids for which GetDoc returns null get no
        /// row. The file is kept for the search dialog.
        /// </summary>
        public void InitData(List<long> docIds, ALLFileInfoItem _file)
        {
            bDataChangedByUser = false;

            Ids = docIds;

            ucLevels.ClearProp();
            CurFile = _file;

            foreach (long id in Ids)
            {
                ALLDocInfoItem doc = ALLDocInfoItem.GetDoc(_file, id);
                if (doc != null)
                {
                    ucLevels.AddRow(-1, GetPositionInObjectProp(doc), doc);

                }
            }
            ucLevels.SetVisible(true, false, true);
            bDataChangedByUser = true;
        }

        private void TextChanged()
        {
            // Raised only for changes made by the user, and only if someone subscribed.
            if (bDataChangedByUser && DataChangedEvent != null) DataChangedEvent(this, true, new EventArgs());
        }

        public List<long> GetIds()
        {
            List<long> ids = new List<long>();
            object[] tags = ucLevels.GetTags();
            foreach (object tg in tags)
            {
                // The cast relies on every row tag being a document item, which holds because both
                // AddRow calls pass one.
                ids.Add(((ALLDocInfoItem)tg).Id);
            }
            return ids;
        }

        public object[] GetPositionInObjectProp(ALLDocInfoItem eii)
        {
            // Column order must match the header set in SeturLevels: name, number, then date as
            // text.
            return new object[] {   
                                        eii.doDocName,
                                        eii.doDocNum,
                                        NullConvertorMS.DTtoSTR(eii.doDocDate)};


        }
        private void ucLevels_PropEvent(object sender, ZUDPropControlEventsArg e)
        {
            ALLDocInfoItem doc = (ALLDocInfoItem)e.Tag;
            switch (e.Action)
            {
                case ZUDPropActions.btnSearchClick:
                    {
                        RegDialogs.SelDocument.Text = "Выбор документа";
                        // The selection dialog is shared through RegDialogs, so its title, project
                        // and file are set again before every showing.
                        RegDialogs.SelDocument.Project = null;
                        RegDialogs.SelDocument.File = CurFile;
                        if (RegDialogs.SelDocument.ShowDialog() == DialogResult.OK)
                        {
                            ALLDocInfoItem _doc = RegDialogs.SelDocument.Document;
                            // The picked document is appended as a new row and becomes its tag, so
                            // GetIds includes it.
                            ucLevels.AddRow(-1, GetPositionInObjectProp(_doc), _doc);
                            TextChanged();
                        }
                        break;
                    }
                // Edits to cell values raise no change event.
                case ZUDPropActions.btnValueChanged:
                    break;

                case ZUDPropActions.btnDeleteValueClick:
                    {
                        if (MessageBox.Show("Вы действительно хотите удалить запись?", "Выбор", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                        {
                            // The row is removed only after the user answers Yes; otherwise
                            // nothing changes and no event is raised.
                            ucLevels.RemRow(e.Row);

                            TextChanged();
                        }
                        break;
                    }
            }
        }

        private void ucLevels_DoubleClick(object sender, EventArgs e)
        {
        }
    }
}
