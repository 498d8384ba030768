/*
 * Shows one subject's documents of a single kind as a list and fills the detail fields below it
 * from the selected row. InitData loads every document of the subject but keeps only some of them
 * as rows. Each row carries its document object as its Tag. The change handler reads that Tag back
 * to fill the labels and the file box. SetEnable only switches the menu button and the file box's
 * edit mode; the action handler does nothing.
 */
using System.Windows;
using System.Windows.Forms;

namespace soltaRix
{
    public partial class ucDocExzam : UserControl
    {
        objSUBJECT curSUBJECT = null;
        /// <summary>
        /// Holds the full unfiltered result of GetDoc, not only the rows shown in the grid.
        /// </summary>
        objSUBJECT_DOC[] curStraxArr = null;
        bool bEdit = false;

        public ucDocExzam()
        {
            InitializeComponent();

            // Only Edit, Del and Add stay visible, but the menu itself is switched off below, and
            // InitData keeps it off.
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
            // Each row added later must give its cells in this header order: name, protocol
            // number, date.
            lstStrax.FillData(new xmlControl.recArray(), -1, 
                new string[] { "Наименование документа", "Номер протокола", "Дата экзамена" }, 
                new string[] { "name1", "name2", "dtDate1"});
            // Column indexes start at zero, so this widens the protocol number and date columns
            // and leaves the name column at its default width.
            lstStrax.SetWidth(150, 1);
            lstStrax.SetWidth(150, 2);

            // The file box keeps only viewing; SetEnable turns its ucEdit on and off.
            ucFile1.btnAdd.Visible = false;
            ucFile1.btnDel.Visible = false;
        }


        public void SetEnable(bool bEnable)
        {
            lstStrax.ucViewMenuButton = bEnable;
            bEdit = bEnable;

            ucFile1.ucEdit = bEnable;
        }

        public void InitData(objSUBJECT obj)
        {
            curSUBJECT = obj;
            if (obj != null)
            {
                curStraxArr = objSUBJECT_DOC.GetDoc(obj.ID);

                xmlControl.recArray arr = new xmlControl.recArray();
                foreach (objSUBJECT_DOC prt in curStraxArr)
                {
                    // The first cell is fixed text rather than a field of the record. The record
                    // itself goes in as Tag so that lstStrax_SprChangedEvent can read REK_IN,
                    // DATE_IN and DESCRIPTION back.
                    if (prt.TYPE_USE == 0 && prt.TYPE_NAME == 20120)//выписка из протокола
                        arr.Add(prt.ID,
                            new string[] { "Выписка из протокола", prt.REK_IN, NullConvertor.DTtoSTR(prt.DATE_IN) }, prt);
                }
                lstStrax.FillData(arr, -1);

                lstStrax.ucViewMenu = false;
            }
            else
            {
                // A null subject empties both the cached array and the grid.
                curStraxArr = null;
                lstStrax.FillData(new xmlControl.recArray(), -1);
                lstStrax.ucViewMenu = false;
            }
        }

        private void lstStrax_SprActionEvent(xmlControl.euActionType action)
        {
        }

        private void lstStrax_SprChangedEvent(alvaVel.recRecord current)
        {
            bool bFill = false;
            // A row counts as filled only when it exists and has a Tag. A null current or a row
            // without a Tag falls to the else branch.
            if (current != null)
                if (current.Tag != null)
                    bFill = true;

            if (bFill)
            {
                objSUBJECT_DOC prt = current.Tag as objSUBJECT_DOC;
                ucTypeName.ucTextValue = "Выписка из протокола";
                ucRekIn.ucTextValue = prt.REK_IN;
                ucDateIN.ucTextValue = NullConvertor.DTtoSTR(prt.DATE_IN);
                ucDescription.ucTextValue = prt.DESCRIPTION;
                // The file box is pointed at the selected document's ID. The else branch passes -1
                // with the cleared labels.
                ucFile1.SetFile(prt.ID);
            }
            else
            {
                ucTypeName.ucTextValue = string.Empty;
                ucRekIn.ucTextValue = string.Empty;
                ucDateIN.ucTextValue = string.Empty;
                ucDescription.ucTextValue = string.Empty;
                ucFile1.SetFile(-1);
            }
        }         
    }
}
