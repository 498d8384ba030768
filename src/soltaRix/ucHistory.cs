/*
 * Lists the stored record versions of one subject in a grid and opens a selected one for editing.
 * InitData loads the records for the subject, keeps them in curSubjTmps and builds rows grouped by
 * login. The grid's edit action opens frmEditLK on the object held in the row's Tag.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using xmlControl;
namespace soltaRix
{
    public partial class ucHistory : UserControl
    {
        private objSUBJECT_TMP[] curSubjTmps = null;

        public ucHistory ( )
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


            lstStrax.ucDockMenu = System.Windows.Forms.DockStyle.Right;


            lstStrax.ucViewMenu = false;
            lstStrax.ucViewMenuButton = false;


            // Starts with an empty grid whose columns are ID, date and type; InitData puts the
            // padded login in the first column.
            lstStrax.FillData(new recArray(), -1, new string[] { "ID", "Дата", "Тип" }, new string[] { "name1", "dtDate1", "name4" });

            lstStrax.SetWidth(150, 0);
            lstStrax.SetWidth(150, 1);
        }
        public void InitData(objSUBJECT cur)
        {
            curSubjTmps = objSUBJECT_TMP.GetSUBJECTList(cur.ID);
            recArray recs = new recArray();
            // Each status 10 record gets a row, followed by rows for every status 11 record and
            // then every status 12 record with the same Login_Subject. For example, A(10), B(12)
            // and C(11) on one login give rows A, C, B. Records of other statuses, and 11/12
            // records without a matching 10, get no row.
            foreach (objSUBJECT_TMP sb in curSubjTmps)
            {
                    System.Drawing.Color _color = System.Drawing.Color.White;
                    // PadLeft gives logins a fixed width, so "123" becomes "0000000123".
                    if (sb.STATUS_PRAV == 10) recs.Add(sb.ID, new string[] {
                        sb.Login_Subject.PadLeft(10,'0'),
                        NullConvertor.DTtoSTRTime((DateTime)sb.DATE_PRAV),
                        "Исходные сведения"}, sb, _color);
                    if (sb.STATUS_PRAV == 10)
                    {
                        foreach (objSUBJECT_TMP sb1 in curSubjTmps)
                        {
                            if (sb1.STATUS_PRAV == 11 & sb1.Login_Subject == sb.Login_Subject)
                                recs.Add(sb1.ID, new string[] {
                                sb1.Login_Subject.PadLeft(10,'0'),
                                NullConvertor.DTtoSTRTime((DateTime)sb1.DATE_PRAV),
                                "Пользовательские сведения"}, sb1, _color);
                        }
                        foreach (objSUBJECT_TMP sb1 in curSubjTmps)
                        {
                            if (sb1.STATUS_PRAV == 12 & sb1.Login_Subject == sb.Login_Subject)
                                recs.Add(sb1.ID, new string[] {
                                sb1.Login_Subject.PadLeft(10,'0'),
                                NullConvertor.DTtoSTRTime((DateTime)sb1.DATE_PRAV),
                                "Измененные сведения"}, sb1, _color);
                        }
                    }
            }

            lstStrax.FillData(recs, -1);
            lstStrax.ucViewMenu = false;
        }


        #region Button
        private void lstStrax_SprActionEvent(euActionType action)
        {
            if (action == euActionType.atEdit)
            {
                // Only the edit action is handled here; the dialog's result is ignored and the
                // rows are not rebuilt.
                if (lstStrax.Current.Tag != null)
                {
                    frmEditLK frm = new frmEditLK(lstStrax.Current.Tag as objSUBJECT_TMP);
                    frm.ShowDialog();

                }

            }
        }
        #endregion


    }
}
