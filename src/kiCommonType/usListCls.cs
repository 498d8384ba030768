using System.Windows.Forms;
using alvaVel;
using xmlControl;

namespace kiCommonType
{
    /// <summary>
    /// One row of a rubric dialog: a caption and a list of the dictionary's records.
    /// </summary>
    public class usListCls : UserControl
    {
        private Label lbTitle;
        private ComboBox cbList;

        public usListCls()
        {
            lbTitle = new Label();
            cbList = new ComboBox();
            lbTitle.Dock = DockStyle.Left;
            lbTitle.Width = 200;
            lbTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            cbList.Dock = DockStyle.Fill;
            cbList.DropDownStyle = ComboBoxStyle.DropDownList;
            Controls.Add(cbList);
            Controls.Add(lbTitle);
            Size = new System.Drawing.Size(464, 27);
        }

        /// <summary>
        /// Fills the list from the dictionary and selects the record with the default code.
        /// </summary>
        public void Init(string title, recArrayCODE dict, string _defaultcode)
        {
            lbTitle.Text = title;
            cbList.Items.Clear();
            foreach (recRecordCODE rec in dict.Records)
            {
                cbList.Items.Add(rec);
                if (rec.Code == _defaultcode) cbList.SelectedItem = rec;
            }
            if (cbList.SelectedIndex < 0 && cbList.Items.Count > 0) cbList.SelectedIndex = 0;
        }

        public recRecordCODE SelectItem
        {
            get { return cbList.SelectedItem as recRecordCODE; }
        }
    }
}
