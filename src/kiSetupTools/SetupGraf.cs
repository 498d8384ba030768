/*
 * Shows one grid row per display element and lets the user edit the colour, line type and
 * thickness stored for it. A derived control passes its element list to SetItems in its
 * constructor. Load then reads each applicable value from SetupParams under the key prefixes "p",
 * "cb" and "t", and locks the cells an element does not have. Colour clicks and cell edits enable
 * Save, which writes the applicable values back and disables itself again.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using kiCommonType;

namespace kiSetupTools
{
    /// <summary>
    /// Настройка графического отображения: для каждого элемента цвет (параметр "p" + ключ, ARGB),
    /// тип линии ("cb" + ключ: 0 - сплошная, 1 - пунктир) и толщина или размер ("t" + ключ).
    /// Те же параметры читают чертежи и карта.
    /// </summary>
    public partial class SetupGraf : UserControl
    {
        /// <summary>
        /// Элемент: подпись, ключ, какие параметры есть ("p", "c", "t")
        /// </summary>
        protected struct GrafItem
        {
            /// <summary>
            /// Kinds is tested with Contains, one letter per setting: "p" for colour, "c" for line
            /// type and "t" for thickness. "pct" gives all three and "t" gives thickness only.
            /// </summary>
            public string Caption, Key, Kinds;
            public GrafItem(string caption, string key, string kinds) { Caption = caption; Key = key; Kinds = kinds; }
        }

        /// <summary>
        /// The list is empty by default, so a grid with no SetItems call loads no rows. SetItems
        /// must run before Load fires, as the derived constructors do.
        /// </summary>
        GrafItem[] items = new GrafItem[0];

        public SetupGraf()
        {
            InitializeComponent();
        }

        protected void SetItems(GrafItem[] list)
        {
            items = list;
        }

        private void SetupGraf_Load(object sender, EventArgs e)
        {
            this.Dock = DockStyle.Fill;
            gridGraf.Rows.Clear();
            foreach (GrafItem it in items)
            {
                int r = gridGraf.Rows.Add(it.Caption, "", "", "");
                DataGridViewRow row = gridGraf.Rows[r];
                row.Tag = it;
                if (it.Kinds.Contains("p"))
                {
                    string c = SetupParams.GetValue("p" + it.Key, true);
                    // Colour is stored as the decimal text of Color.ToArgb and rebuilt with
                    // FromArgb, and an empty value shows black. Opaque red, for example, is stored
                    // as "-65536" and read back as red.
                    row.Cells[colColor.Index].Style.BackColor = c.Length > 0 ? Color.FromArgb(Convert.ToInt32(c)) : Color.Black;
                }
                else row.Cells[colColor.Index].ReadOnly = true;
                if (it.Kinds.Contains("c"))
                    row.Cells[colLine.Index].Value = SetupParams.GetValue("cb" + it.Key, true) == "1" ? colLine.Items[1] : colLine.Items[0];
                else row.Cells[colLine.Index].ReadOnly = true;
                if (it.Kinds.Contains("t"))
                {
                    string t = SetupParams.GetValue("t" + it.Key, true);
                    row.Cells[colWidth.Index].Value = t.Length > 0 ? t : "1";
                }
                else row.Cells[colWidth.Index].ReadOnly = true;
            }
            // Setting cell values above can raise CellValueChanged, which enables Save, so the
            // button is reset last.
            btnSave.Enabled = false;
        }

        private void gridGraf_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0 || e.ColumnIndex != colColor.Index) return;
            DataGridViewCell cell = gridGraf.Rows[e.RowIndex].Cells[e.ColumnIndex];
            if (cell.ReadOnly) return;
            dlgColor.Color = cell.Style.BackColor;
            if (dlgColor.ShowDialog() == DialogResult.OK)
            {
                // The colour lives only in the cell style and not in its Value, so
                // CellValueChanged does not fire and Save has to be enabled here.
                cell.Style.BackColor = dlgColor.Color;
                btnSave.Enabled = true;
            }
        }

        private void gridGraf_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            btnSave.Enabled = true;
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            foreach (DataGridViewRow row in gridGraf.Rows)
            {
                GrafItem it = (GrafItem)row.Tag;
                if (it.Kinds.Contains("p"))
                    SetupParams.AlterParam("p" + it.Key, row.Cells[colColor.Index].Style.BackColor.ToArgb().ToString());
                if (it.Kinds.Contains("c"))
                    SetupParams.AlterParam("cb" + it.Key, colLine.Items.IndexOf(row.Cells[colLine.Index].Value).ToString());
                if (it.Kinds.Contains("t"))
                {
                    int w;
                    // Only a positive whole number is saved. "0", "-2" or "abc" leave the stored
                    // thickness as it was.
                    if (int.TryParse(Convert.ToString(row.Cells[colWidth.Index].Value), out w) && w > 0)
                        SetupParams.AlterParam("t" + it.Key, w.ToString());
                }
            }
            btnSave.Enabled = false;
        }
    }
}
