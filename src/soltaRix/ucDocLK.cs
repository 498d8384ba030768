/*
 * Shows a subject's documents in a grid and mirrors the selected row in the detail fields below
 * it. InitData loads the documents for a subject and keeps only those with TYPE_USE 0 as rows,
 * each row carrying its document object as its tag. When the selection changes, that tag feeds the
 * name, series/number, date, note and file-image controls.
 */
using System.Windows.Forms;
using xmlControl;
using System.Xml.Serialization;

namespace soltaRix
{
    public partial class ucDocLK : UserControl
    {

        /// <summary>
        /// Subject from the last InitData call; null until then or after InitData(null).
        /// </summary>
        private objSUBJECT curSUBJECT = null;
        /// <summary>
        /// Full array returned by GetDoc, including documents filtered out of the grid.
        /// </summary>
        private objSUBJECT_DOC[] curStraxArr = null;
        private bool bEdit = false;

        public ucDocLK()
        {
            InitializeComponent();

            lstStrax.btnSave.Visible = false;
            lstStrax.btnUndo.Visible = false;
            lstStrax.btnEdit.Visible = true;
            lstStrax.btnView.Visible = false;
            lstStrax.btnSort.Visible = false;
            lstStrax.btnRefresh.Visible = false;

            lstStrax.btnDel.Visible = true;
            lstStrax.btnAdd.Visible = true;

            lstStrax.ucDockMenu = DockStyle.Right;
            lstStrax.ucViewMenu = false;

            // Empty grid whose three columns match the three strings each row gets in InitData.
            lstStrax.FillData(new recArray(), -1, new string[] { "Наименование", "Серия/Номер", "Дата" }, new string[] { "name1", "name2", "dtDate1" });

            lstStrax.SetWidth(120, 1);
            lstStrax.SetWidth(120, 2);
        }

        public void SetEnable(bool bEnable)
        {
            lstStrax.ucViewMenuButton = bEnable;
            bEdit = bEnable;
        }

        public void InitData(objSUBJECT obj)
        {
            curSUBJECT = obj;

            if (obj != null)
            {
                curStraxArr = objSUBJECT_DOC.GetDoc(obj.ID);
                recArray res = new recArray();

                foreach (objSUBJECT_DOC c in curStraxArr)
                {
                    if (c.TYPE_USE == 0)
                    {
                        // The row key is the document ID; the strings follow the column order
                        // name, series/number, date, and the document object rides along as the
                        // tag.
                        res.Add(c.ID, new string[3] { c.VIEW_NAME_DOC, c.REK_IN, NullConvertor.DTtoSTR(c.DATE_IN) }, c);
                    }
                }

                lstStrax.FillData(res, -1);
                lstStrax.ucViewMenu = false;
            }
            else
            {
                // A null subject empties the grid so no rows from an earlier subject remain.
                curStraxArr = null;
                lstStrax.FillData(new recArray(), -1);
                lstStrax.ucViewMenu = false;
            }
        }

        private void lstStrax_SprActionEvent(xmlControl.euActionType action)
        {
        }

        private void lstStrax_SprChangedEvent(alvaVel.recRecord current)
        {
            if (current != null && current.Tag != null)
            {
                // The tag is the objSUBJECT_DOC attached in InitData.
                objSUBJECT_DOC obj = current.Tag as objSUBJECT_DOC;
                ucTypeName.ucTextValue = obj.VIEW_NAME_DOC;
                ucRekIn.ucTextValue = obj.REK_IN;
                ucDateIN.ucTextValue = NullConvertor.DTtoSTR(obj.DATE_IN);
                ucDescription.ucTextValue = obj.DESCRIPTION;
                ucFile1.SetFile(obj.ID);
            }
            else
            {
                // With no selection or an untagged row, every label is emptied.
                ucTypeName.ucTextValue = string.Empty;
                ucRekIn.ucTextValue = string.Empty;
                ucDateIN.ucTextValue = string.Empty;
                ucDescription.ucTextValue = string.Empty;
                // -1 is passed as the document ID when nothing is selected.
                ucFile1.SetFile(-1);
            }
        }
    }
}
