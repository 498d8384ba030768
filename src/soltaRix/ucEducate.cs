/*
 * Shows a subject's education records in a grid and lets the user edit, add and delete them,
 * writing each change to the education log. InitData stores the subject and loads its records.
 * SetEnable sets the bEdit flag, and every grid action is ignored while that flag is off or no
 * subject is loaded. For each edit, add or delete, the handler opens frmEditEducate or a
 * confirmation box, calls Log, saves the record and then updates the grid row through Row.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using alvaVel;
using xmlControl;

namespace soltaRix
{
    /// <summary>
    /// Образование члена СРО в карточке реестра: все записи, изменения пишутся в журнал
    /// </summary>
    public class ucEducate : UserControl
    {
        /// <summary>
        /// Each grid row's Tag holds its objSUBJECT_EDUCATE, and the edit and delete branches read
        /// the record back from that Tag.
        /// </summary>
        private alvaVel.ucTextGrid lstStrax;
        private objSUBJECT curSUBJECT = null;
        /// <summary>
        /// Only SetEnable sets this flag, so the grid stays read-only until SetEnable(true) is
        /// called.
        /// </summary>
        private bool bEdit = false;
        // записи, добавленные или измененные в личном кабинете (статус 0)
        private Color _colNew = Color.LightGreen;

        public ucEducate()
        {
            lstStrax = new alvaVel.ucTextGrid { Dock = DockStyle.Fill };
            lstStrax.SprActionEvent += new xmlControl.gkoSprActionEvent(lstStrax_SprActionEvent);
            Controls.Add(lstStrax);
            lstStrax.btnSave.Visible = false;
            lstStrax.btnUndo.Visible = false;
            lstStrax.btnView.Visible = false;
            lstStrax.btnSort.Visible = false;
            lstStrax.btnRefresh.Visible = false;
            lstStrax.ucDockMenu = DockStyle.Right;
            lstStrax.ucViewMenu = true;
            // This first FillData passes an empty array and defines the six column headers and
            // their keys. Later FillData calls in InitData pass only data.
            lstStrax.FillData(new recArray(), -1, new string[] { "Вид образования", "Учебное заведение", "Специальность", "Соответствие", "№ диплома", "Дата выдачи" }, new string[] { "name1", "name2", "name3", "name4", "name5", "name6" });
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

        private recRecord Row(objSUBJECT_EDUCATE c)
        {
            // The six cells come from the record's fields. The row is green when STATUS_EDUCATION
            // is 0 and white otherwise, so a green record that is edited here turns white, because
            // the edit saves status 1.
            return new recRecord(c.ID, new string[] { c.GetStatus(), c.NAME_UZ, c.SPEC, c.sPRYES, c.DIPLOM, NullConvertor.DTtoSTR(c.DATE_DIPLOM) }, c, c.STATUS_EDUCATION == 0 ? _colNew : Color.White);
        }

        public void InitData(objSUBJECT obj)
        {
            curSUBJECT = obj;
            recArray res = new recArray();
            if (obj != null)
                foreach (objSUBJECT_EDUCATE c in objSUBJECT_EDUCATE.GetList(obj.ID))
                {
                    recRecord r = Row(c);
                    res.Add(r.Id, r.Value, r.Tag, r.Color);
                }
            lstStrax.FillData(res, -1);
            // With a null subject the grid is emptied and its menu hidden.
            lstStrax.ucViewMenu = obj != null;
        }

        private void Log(objSUBJECT_EDUCATE obj, string action)
        {
            // Writes the record's current field values with a timestamp and an action label. A
            // call before the save and one after it give an old/new pair in the journal.
            objSUBJECT_EDUCATE_LOG.Add(obj.ID, obj.ID_SUBJECT, obj.NAME_UZ, obj.SPEC, obj.NUM_SPEC, obj.NUM_NEW_SPEC, obj.KVAL, obj.STATUS_EDUCATION, obj.DIPLOM, obj.DATE_DIPLOM, obj.TYPE_EDUCATION, DateTime.Now, "Реестр СРО", action, obj.USE_PP, obj.REG, obj.SER);
        }

        private void lstStrax_SprActionEvent(euActionType action)
        {
            // This guard covers all three actions.
            if (!bEdit || curSUBJECT == null) return;
            if (action == euActionType.atEdit && lstStrax.Current != null)
            {
                objSUBJECT_EDUCATE obj = lstStrax.Current.Tag as objSUBJECT_EDUCATE;
                frmEditEducate FE = new frmEditEducate();
                FE.InitData(obj.TYPE_EDUCATION, obj.NAME_UZ, obj.SPEC, obj.NUM_SPEC, obj.NUM_NEW_SPEC, obj.KVAL, obj.DIPLOM, obj.DATE_DIPLOM, false, obj.USE_PP, false, obj.REG, obj.SER, obj.VOLUMEHOUR, obj.PROGRAMM_PK);
                if (FE.ShowDialog() == DialogResult.OK)
                {
                    // This log call must come before Update so that the old values are recorded.
                    Log(obj, "Изменения - Старые значения");
                    // The status argument is always 1, whatever the record's status was before.
                    obj.Update(obj.ID_SUBJECT, FE.NAME_UZ, FE.SPEC, FE.NUM_SPEC, FE.NUM_NEW_SPEC, FE.KVAL, 1, FE.DIPLOM, FE.DATE_DIPLOM, FE.TYPE_EDUCATION, FE.USE_PP, FE.REG,
                        FE.SER, FE.VOLUMEHOUR, FE.PROGRAMM_PK);
                    Log(obj, "Изменения - Новые значения");
                    lstStrax.EditData(Row(obj));
                }
            }
            if (action == euActionType.atAdd)
            {
                frmEditEducate FE = new frmEditEducate();
                // A new record starts with the dictionary's default education type, empty text
                // fields, DateTime.MinValue as the date and 40 as the hour count.
                FE.InitData(AllDictionary.GetDictionary().dictTypeEducation.Default, "", "", "", "", "", "", DateTime.MinValue, false, false, false, "", "", 40, "");
                if (FE.ShowDialog() == DialogResult.OK)
                {
                    objSUBJECT_EDUCATE obj = objSUBJECT_EDUCATE.Add(curSUBJECT.ID, FE.NAME_UZ, FE.SPEC, FE.NUM_SPEC, FE.NUM_NEW_SPEC, FE.KVAL, 1, FE.DIPLOM, FE.DATE_DIPLOM, FE.TYPE_EDUCATION, FE.USE_PP, FE.REG, FE.SER,
                        FE.VOLUMEHOUR, FE.PROGRAMM_PK);
                    Log(obj, "Добавление - Новые значения");
                    lstStrax.AddData(Row(obj));
                }
            }
            if (action == euActionType.atDel && lstStrax.Current != null)
            {
                objSUBJECT_EDUCATE obj = lstStrax.Current.Tag as objSUBJECT_EDUCATE;
                if (MessageBox.Show("Вы действительно хотите удалить запись?", "Внимание", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == DialogResult.Yes)
                {
                    Log(obj, "Удаление - Старые значения");
                    // The record is logged before Delete, and the grid row is then removed by the
                    // record's ID.
                    obj.Delete();
                    lstStrax.DeleteData(obj.ID);
                }
            }
        }
    }
}
