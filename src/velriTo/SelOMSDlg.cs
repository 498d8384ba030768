using System;
using kiCommonType;

namespace velriTo
{
    /// <summary>
    /// Picks a point of the survey network (ОМС) from the catalogue; CurrentOMS holds it after OK.
    /// </summary>
    public class SelOMSDlg : SelListDlg
    {
        private itOMSItem current;

        public SelOMSDlg()
        {
            Text = "Выбор пункта ОМС";
            SetColumns(new string[] { "Номер", "Описание", "X", "Y" }, new int[] { 90, 220, 100, 100 });
            btnOk.Click += new EventHandler(btnOk_Click);
        }

        public itOMSItem CurrentOMS { get { return current; } }

        protected override void FillList()
        {
            foreach (itOMSItem oms in itOMSItem.GetList(false))
                AddRow(oms, current != null && oms.Id == current.Id, oms.Num, oms.Descr, oms.X.ToString("0.00"), oms.Y.ToString("0.00"));
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            current = (itOMSItem)SelectedTag;
        }
    }
}
