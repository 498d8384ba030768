/*
 * Lists periods in a grid with name, start and end columns. The constructor sets which toolbar
 * buttons show and loads an empty record set so the columns exist. InitData must then be called to
 * fetch the periods and refill the grid. Grid toolbar actions come back through
 * lstStrax_SprActionEvent.
 */
using System;
using System.Windows.Forms;
using xmlControl;


namespace soltaRix
{
    public partial class ucPeriod : UserControl
    {
        /// <summary>
        /// Holds the periods from the last InitData call and stays null until then.
        /// </summary>
        private objPERIOD[] curStraxArr = null;

        public ucPeriod()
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

            // Passing an empty recArray with -1 defines the headers and field keys up front; the
            // later FillData call in InitData supplies only records and an id.
            lstStrax.FillData(new recArray(),
                 -1,
                 new string[] { "Наименование", "Начало", "Окончание" },
                 new string[] { "name1", "name2", "name3" });
            this.lstStrax.ucDblClickSelect = true;
        }

        public void InitData(long currentId)
        {
            curStraxArr = objPERIOD.GetPeriod();
            recArray recs = new recArray();
            foreach (objPERIOD k in curStraxArr)
            {
                // Each row is keyed by ID_PERIOD and carries its objPERIOD object, with both dates
                // turned into text by NullConvertor.DTtoSTR.
                recs.Add(k.ID_PERIOD,
                    new string[] { k.PERIOD, NullConvertor.DTtoSTR(k.BEGIN_DATE), NullConvertor.DTtoSTR(k.END_DATE) },
                    k);
            }
            lstStrax.FillData(recs, currentId);
        }

        private void lstStrax_SprActionEvent(xmlControl.euActionType action)
        {
            if (action == euActionType.atEdit)
            {
                if (lstStrax.Current != null)
                {
                }
            }

            if (action == euActionType.atAdd)
            {
                frmEditCompany frm = new frmEditCompany();
                frm.InitData("", "", "", "", "", "", "", "", "",
                    DateTime.MinValue, "", false, false);
                if (frm.ShowDialog() == DialogResult.OK)
                {
                }
            }

            if (action == euActionType.atDel)
            {
                if (lstStrax.Current != null)
                {
                }
            }
        }

        
    }
}
