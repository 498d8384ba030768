/*
 * Lists a subject's education records in a grid and lets the user edit, add or delete them through
 * frmEditEducate. InitData loads the records for a subject and shows those with STATUS_EDUCATION 1
 * or 0, colouring status 1 white and status 0 with _colNew. The action handler saves each change
 * at once, writes log entries with old and/or new values around it, then updates the grid row in
 * place. The change handler enables Delete and Edit only while a row with a record tag is
 * selected. InitData with a non-null subject must run before an add, since the add reads
 * curSUBJECT.ID.
 */
using System;
using System.Windows.Forms;
using alvaVel;
using xmlControl;
using System.Xml.Serialization;
using System.Drawing;

namespace soltaRix
{
    public partial class ucEducateLK : UserControl
    {
        /// <summary>
        /// Subject from the last InitData; the add action reads its ID.
        /// </summary>
        private objSUBJECT curSUBJECT = null;
        private objSUBJECT_EDUCATE[] curStraxArr = null;
        /// <summary>
        /// Set by SetEnable; the edit action runs only while it is true, but add and delete do not
        /// check it.
        /// </summary>
        private bool bEdit = false;

        public ucEducateLK()
        {
            InitializeComponent();

            lstStrax.btnSave.Visible = false;
            lstStrax.btnUndo.Visible = false;
            lstStrax.btnEdit.Visible = false;
            lstStrax.btnView.Visible = false;
            lstStrax.btnSort.Visible = false;
            lstStrax.btnRefresh.Visible = false;

            lstStrax.btnDel.Visible = false;
            lstStrax.btnAdd.Visible = false;

            lstStrax.ucDockMenu = DockStyle.Right;
            lstStrax.ucViewMenu = true;

            // Six columns in the same order as the string arrays built for rows in InitData and
            // the action handler.
            lstStrax.FillData(new recArray(), -1, new string[] { "Вид образования", "Учебное заведение", "Специальность", "Соответствие", "№ диплома", "Дата выдачи" }, new string[] { "name1", "name2", "name3", "name4", "name5", "name6" });

            // Fixed widths for four of the six columns.
            lstStrax.SetWidth(150, 0);
            lstStrax.SetWidth(90, 3);
            lstStrax.SetWidth(100, 4);
            lstStrax.SetWidth(90, 5);
            
        }

        public void SetEnable(bool bEnable)
        {
            lstStrax.ucViewMenuButton = bEnable;
            bEdit = bEnable;
        }

        /// <summary>
        /// Row colour for status-0 records in InitData, and for every row added or edited here.
        /// </summary>
        private Color _colNew = Color.LightGreen;

        public void InitData(objSUBJECT obj)
        {
            curSUBJECT = obj;

            if (obj != null)
            {
                curStraxArr = objSUBJECT_EDUCATE.GetList(obj.ID);
                recArray res = new recArray();

                foreach (objSUBJECT_EDUCATE c in curStraxArr)
                {
                    // Records with any other status stay in curStraxArr but get no row; a status-1
                    // record gets a white row, a status-0 record a light green one.
                    if (c.STATUS_EDUCATION == 1 || c.STATUS_EDUCATION == 0)
                        res.Add(c.ID, new string[]{c.GetStatus(), c.NAME_UZ, c.SPEC, c.sPRYES, c.DIPLOM, NullConvertor.DTtoSTR(c.DATE_DIPLOM)}, c, c.STATUS_EDUCATION == 1 ? Color.White : _colNew);
                }

                lstStrax.FillData(res, -1);
                lstStrax.ucViewMenu = true;
            }
            else
            {
                curStraxArr = null;
                lstStrax.FillData(new recArray(), -1);
                // Unlike the non-null branch, the menu is hidden when there is no subject.
                lstStrax.ucViewMenu = false;
            }
        }

        private void lstStrax_SprActionEvent(xmlControl.euActionType action)
        {
            if (action == euActionType.atEdit)
            {
                // The non-short-circuit & evaluates both sides; the edit goes ahead only with a
                // selected row and editing enabled.
                if (lstStrax.Current != null & bEdit)
                {
                    objSUBJECT_EDUCATE obj = lstStrax.Current.Tag as objSUBJECT_EDUCATE;

                    frmEditEducate FE = new frmEditEducate();

                    // The form is prefilled from the selected record; the false literals fill
                    // slots not taken from the record.
                    FE.InitData(obj.TYPE_EDUCATION, obj.NAME_UZ, obj.SPEC, obj.NUM_SPEC, obj.NUM_NEW_SPEC, obj.KVAL, obj.DIPLOM, obj.DATE_DIPLOM, false, obj.USE_PP, false, obj.REG, obj.SER, obj.VOLUMEHOUR, obj.PROGRAMM_PK);

                    if (FE.ShowDialog() == DialogResult.OK)
                    {
                        // Logged before Update so the entry keeps the values held prior to the
                        // edit.
                        objSUBJECT_EDUCATE_LOG.Add(obj.ID, obj.ID_SUBJECT, obj.NAME_UZ, obj.SPEC, obj.NUM_SPEC, obj.NUM_NEW_SPEC, obj.KVAL, obj.STATUS_EDUCATION, obj.DIPLOM, obj.DATE_DIPLOM, obj.TYPE_EDUCATION, DateTime.Now, "Личный кабинет", "Изменения - Старые значения", obj.USE_PP, obj.REG, obj.SER);
                        // The status argument is 1 whatever the record's previous status.
                        obj.Update(obj.ID_SUBJECT, FE.NAME_UZ, FE.SPEC, FE.NUM_SPEC, FE.NUM_NEW_SPEC, FE.KVAL, 1, FE.DIPLOM, FE.DATE_DIPLOM, FE.TYPE_EDUCATION, FE.USE_PP, FE.REG,
                            FE.SER, FE.VOLUMEHOUR, FE.PROGRAMM_PK);
                        // Reads obj again after Update and logs it under the new-values label.
                        objSUBJECT_EDUCATE_LOG.Add(obj.ID, obj.ID_SUBJECT, obj.NAME_UZ, obj.SPEC, obj.NUM_SPEC, obj.NUM_NEW_SPEC, obj.KVAL, obj.STATUS_EDUCATION, obj.DIPLOM, obj.DATE_DIPLOM, obj.TYPE_EDUCATION, DateTime.Now, "Личный кабинет", "Изменения - Новые значения", obj.USE_PP, obj.REG, obj.SER);

                        // Replaces the grid row with the same ID, drawn in the _colNew colour.
                        lstStrax.EditData(new recRecord(obj.ID, new string[]{obj.GetStatus(), obj.NAME_UZ, obj.SPEC, obj.sPRYES, obj.DIPLOM, NullConvertor.DTtoSTR(obj.DATE_DIPLOM)}, obj, _colNew));
                    }
                }
            }
            if (action == euActionType.atAdd)
            {
                frmEditEducate FE = new frmEditEducate();

                // Blank form with the default education type; DateTime.MinValue goes in the
                // diploma date slot and 40 in the slot that edit fills from VOLUMEHOUR.
                FE.InitData(AllDictionary.GetDictionary().dictTypeEducation.Default, "", "", "", "", "", "", DateTime.MinValue, false, false, false, "", "", 40, "");

                if (FE.ShowDialog() == DialogResult.OK)
                {
                    // Creates the record with status 1 for curSUBJECT, which must be non-null
                    // here.
                    objSUBJECT_EDUCATE obj = objSUBJECT_EDUCATE.Add(curSUBJECT.ID, FE.NAME_UZ, FE.SPEC, FE.NUM_SPEC, FE.NUM_NEW_SPEC, FE.KVAL, 1, FE.DIPLOM, FE.DATE_DIPLOM, FE.TYPE_EDUCATION, FE.USE_PP, FE.REG, FE.SER,
                        FE.VOLUMEHOUR, FE.PROGRAMM_PK);
                    // Only new values are logged, as an added record has no prior ones.
                    objSUBJECT_EDUCATE_LOG.Add(obj.ID, obj.ID_SUBJECT, obj.NAME_UZ, obj.SPEC, obj.NUM_SPEC, obj.NUM_NEW_SPEC, obj.KVAL, obj.STATUS_EDUCATION, obj.DIPLOM, obj.DATE_DIPLOM, obj.TYPE_EDUCATION, DateTime.Now, "Личный кабинет", "Добавление - Новые значения", obj.USE_PP, obj.REG, obj.SER);

                    lstStrax.AddData(new recRecord(obj.ID, new string[] { obj.GetStatus(), obj.NAME_UZ, obj.SPEC, obj.sPRYES, obj.DIPLOM, NullConvertor.DTtoSTR(obj.DATE_DIPLOM) }, obj, _colNew));
                }
            }
            if (action == euActionType.atDel)
            {
                if (lstStrax.Current != null)
                {
                    objSUBJECT_EDUCATE obj = lstStrax.Current.Tag as objSUBJECT_EDUCATE;
                    // The default button is Yes; any other answer leaves the record untouched.
                    if (MessageBox.Show("Вы действительно хотите удалить запись?", "Внимание", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == DialogResult.Yes)
                    {
                        // Logged before Delete so the removed values survive in the log.
                        objSUBJECT_EDUCATE_LOG.Add(obj.ID, obj.ID_SUBJECT, obj.NAME_UZ, obj.SPEC, obj.NUM_SPEC, obj.NUM_NEW_SPEC, obj.KVAL, obj.STATUS_EDUCATION, obj.DIPLOM, obj.DATE_DIPLOM, obj.TYPE_EDUCATION, DateTime.Now, "Личный кабинет", "Удаление - Старые значения", obj.USE_PP, obj.REG, obj.SER);
                        obj.Delete();
                        // Removes the grid row by the same ID as the deleted record.
                        lstStrax.DeleteData(obj.ID);
                    }
                }
            }
        }

        private void lstStrax_SprSelectEvent(alvaVel.recRecord current)
        {
        }

        private void lstStrax_SprChangedEvent(alvaVel.recRecord current)
        {
            // With no current row, or a row without a tag, the menu stays visible but Delete and
            // Edit are disabled.
            if (current != null)
            {
                if (current.Tag != null)
                {
                    objSUBJECT_EDUCATE obj = current.Tag as objSUBJECT_EDUCATE;
                    
                    lstStrax.ucViewMenu = true;
                    lstStrax.btnDel.Enabled = true;
                    lstStrax.btnEdit.Enabled = true;
                }
                else
                {
                    lstStrax.ucViewMenu = true;
                    lstStrax.btnDel.Enabled = false;
                    lstStrax.btnEdit.Enabled = false;
                }
            }
            else
            {
                lstStrax.ucViewMenu = true;
                lstStrax.btnDel.Enabled = false;
                lstStrax.btnEdit.Enabled = false;
            }
        }
    }
}
