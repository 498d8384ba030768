/*
 * Dialog for editing one register document: its type, name, date, speaker and note. The
 * constructor builds an in-memory list of document types, which InitData uses to show the type's
 * name and the type picker uses as its list. Callers call InitData before showing the form, then
 * read the DOC_* properties after an OK result. Every field change calls CheckData, which enables
 * Save only when all five controls report OK.
 */
using System;
using System.Windows.Forms;
using System.Windows.Forms.VisualStyles;
using soltaRix;
using xmlControl;

namespace soltaRix
{
    /// <summary>
    /// Редактирование documents
    /// </summary>

    public partial class frmEditDocReestr : Form
    {
        /// <summary>
        /// Type list with ids 1 to 3 and default 1; objReestrTypeDoc values are cast to long and
        /// looked up here by id.
        /// </summary>
        private recArray dictTypeER;
        public frmEditDocReestr()
        {
            InitializeComponent();
            dictTypeER = new recArray();
            dictTypeER.NameDictionary = "Статус документов";
            dictTypeER.IdDictionary = 333L;
            dictTypeER.Default = 1;
            dictTypeER.Add(1L, new string[] { "Аудиолекция" });
            dictTypeER.Add(2L, new string[] { "Прямой эфир" });
            dictTypeER.Add(3L, new string[] { "Вебинар" });

        }
        /// <summary>
        /// Инициализация полей документов
        /// </summary>
        /// <param name="type_doc">тип документа</param>
        /// <param name="name_doc">наименование документа</param>
        /// <param name="date_doc">дата создания документа</param>
        /// <param name="speek">спикер</param>
        /// <param name="description">описание документа</param>
        public void InitData(objReestrTypeDoc type_doc, string name_doc, DateTime date_doc, string speek, string description)
        {
            ucSpeek.ucTextValue = speek;
            ucDate.ucDateValue = date_doc;
            ucDesc.ucTextValue = description;
            ucName.ucTextValue = name_doc;
            ucType.ucTextValue = dictTypeER.GetNameById((long)type_doc);
            ucType.ucValue = (long)type_doc;
            // Save starts disabled after loading and stays off until a field change runs
            // CheckData.
            button1.Enabled = false;
        }


        // -------------------------------------------------
        public void CheckData()
        {
            // Non-short-circuit & evaluates GetOK on every control, even after an earlier one
            // returns false.
            bool OK = ucName.GetOK() & ucSpeek.GetOK() & ucDesc.GetOK() & ucDate.GetOK() & ucType.GetOK();
            this.button1.Enabled = OK;
        }
        // -------------------------------------------------
        private void ucI_TextChangedEvent(object sender, bool chahged, bool ok)
        {
            CheckData();
        }

        public string DOC_NAME
        {
            get { return ucName.ucTextValue; }
        }
        public string DOC_SPEEK
        {
            get { return ucSpeek.ucTextValue; }
        }
        public DateTime DOC_DATE
        {
            get { return ucDate.ucDateValue; }
        }

        public string DOC_DESC
        {
            get { return ucDesc.ucTextValue; }
        }
        public objReestrTypeDoc DOC_TYPE
        {
            // ucValue starts at -1 in the designer, so before a type is set this returns -1 cast
            // to the enum.
            get { return (objReestrTypeDoc)ucType.ucValue; }
        }




        private void ucDocUse_TextSprChangedEvent(object sender, long id, string text)
        {
            frmDictionary2 frm = new frmDictionary2(false);
            // The picker opens on the current id; the text and id are copied back only on OK, so
            // Cancel keeps the previous type and skips CheckData.
            frm.InitData(dictTypeER, id,
                new string[] { "Тип" }, new string[] { "Name1" });
            if (frm.ShowDialog() == DialogResult.OK)
            {
                ucType.ucTextValue = frm.Current.Value[0];
                ucType.ucValue = frm.Current.Id;
                CheckData();
            }

        }

        private void ucDocUse_TextSprClearEvent(object sender)
        {

            CheckData();
        }

        private void frmEditDoc_KeyDown(object sender, KeyEventArgs e)
        {
            // KeyPreview is enabled on the form, so Escape closes it even while a child control
            // has focus.
            if (e.KeyCode == Keys.Escape) Close();
        }

        private void ucDesc_TextChangedEvent(object sender, bool chahged, bool ok)
        {
            CheckData();
        }

        private void ucCheckStatus_TextSprChangedEvent(object sender, long id, string text)
        {

        }
    }

}
