using System;
using System.Windows.Forms;

namespace soltaRix
{
    /// <summary>
    /// Стажеры и руководители стажировки
    /// </summary>
    public class frmListSubjectSmallSt : Form
    {
        private ucSubjectSmallSt ucList;

        public alvaVel.recRecord Current
        {
            get { return ucList.lstStrax.Current; }
        }

        public frmListSubjectSmallSt()
        {
            ucList = new ucSubjectSmallSt { Dock = DockStyle.Fill };
            Controls.Add(ucList);
            Size = new System.Drawing.Size(700, 500);
            StartPosition = FormStartPosition.CenterParent;
            Text = "Руководители стажировки";
            KeyPreview = true;
            KeyDown += (s, e) => { if (e.KeyCode == Keys.Escape) Close(); };
        }

        public void InitDataRuk(long id, bool select, bool edit)
        {
            ucList.InitDataRuk(id, select, edit);
        }
    }

    /// <summary>
    /// Фото из личных кабинетов; выбор строки выделяет члена СРО в основном списке
    /// </summary>
    public class frmListLogPhoto : Form
    {
        private ucLogPhoto ucList;
        private alvaVel.ucTextGrid mainList = null;

        public frmListLogPhoto()
        {
            ucList = new ucLogPhoto { Dock = DockStyle.Fill };
            ucList.ObjSelectEvent += ucList_ObjSelectEvent;
            Controls.Add(ucList);
            Size = new System.Drawing.Size(800, 500);
            StartPosition = FormStartPosition.CenterParent;
            Text = "Фото";
        }

        public void InitData(long id, bool select, bool edit, alvaVel.ucTextGrid list)
        {
            mainList = list;
            ucList.InitData(id, select, edit, true, DateTime.MinValue);
        }

        private void ucList_ObjSelectEvent(object sender)
        {
            objLogItem lg = ucList.lstStrax.Current == null ? null : ucList.lstStrax.Current.Tag as objLogItem;
            // столбец 0 основного списка - номер в реестре: выделяется строка с этим номером
            if (lg != null && mainList != null)
                foreach (DataGridViewRow r in mainList.dataGrid.Rows)
                    if (r.Cells[0].Value as string == lg.NUM_REESTR) mainList.dataGrid.CurrentCell = r.Cells[0];
        }
    }

    /// <summary>
    /// Версии личных кабинетов
    /// </summary>
    public class frmListVersion : Form
    {
        private ucVersion ucList;

        public frmListVersion()
        {
            ucList = new ucVersion { Dock = DockStyle.Fill };
            Controls.Add(ucList);
            Size = new System.Drawing.Size(700, 500);
            StartPosition = FormStartPosition.CenterParent;
            Text = "Версии личных кабинетов";
        }

        public void InitData(long id)
        {
            ucList.InitData(id, false, true);
        }
    }

    /// <summary>
    /// Физические лица, зарегистрированные в ФИС
    /// </summary>
    public class frmListSubjectReg : Form
    {
        private ucSubjectRegList ucList;

        public frmListSubjectReg()
        {
            ucList = new ucSubjectRegList { Dock = DockStyle.Fill };
            Controls.Add(ucList);
            Size = new System.Drawing.Size(800, 500);
            StartPosition = FormStartPosition.CenterParent;
            Text = "Зарегистрированные";
        }

        public void InitData(long id, bool select, bool edit)
        {
            ucList.InitData(id, select, edit);
        }
    }
}
