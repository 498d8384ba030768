/*
 * Shows one grid row per map layer with checkboxes for display, selection and editing, and keeps
 * them in step with KDMapInfo. KDMapInfo must be assigned before CreateSetLayerCheck runs.
 * CreateSetLayerCheck builds the rows from the layer IDs and then calls RefreshSetLayer to fill
 * the checkboxes. A checkbox click sends one command for that layer and then re-reads every row.
 * As a result, the grid always shows what KDMapInfo reports, not just what the user clicked. The
 * _refresh flag stops the click handler from reacting while the checkboxes are being written in
 * code.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace renvoBex
{
    /// <summary>
    /// Панель слоев карты: для каждого слоя - видимость, выбор и редактирование. Встраивается в
    /// окно карты (FormMap), состояние читает из MapInfo при каждом RefreshSetLayer.
    /// </summary>
    public class FormSetLayer : Form
    {
        public KDMapInfoClass KDMapInfo;
        public FormMap KDFormMap;
        private DataGridView dgLayer;
        private bool _refresh;
        private IContainer components = null;

        public FormSetLayer()
        {
            this.InitializeComponent();
        }

        // строки таблицы по слоям карты
        public void CreateSetLayerCheck()
        {
            // Clearing first means a repeated call rebuilds the grid instead of adding duplicate
            // rows.
            dgLayer.Rows.Clear();
            int count = KDMapInfo.GetCountLayer();
            // Layer IDs start at 1 and run up to the count. A map with zero layers gives an empty
            // grid.
            for (int i = 1; i <= count; i++)
                dgLayer.Rows.Add(KDMapInfo.GetNameLayerFromID(i), false, false, false);
            RefreshSetLayer();
        }

        public void SetLayerShow()
        {
            this.FormBorderStyle = FormBorderStyle.None;
            this.Show();
        }

        public void RefreshSetLayer()
        {
            // While this flag is set, dgLayer_CellContentClick returns at once, so writing the
            // cell values cannot trigger commands.
            _refresh = true;
            foreach (DataGridViewRow row in dgLayer.Rows)
            {
                string layer = Convert.ToString(row.Cells[0].Value);
                row.Cells[1].Value = KDMapInfo.CheckDisplayLayer(layer);
                row.Cells[2].Value = KDMapInfo.CheckSelectionLayer(layer);
                row.Cells[3].Value = KDMapInfo.CheckEditLayer(layer);
            }
            _refresh = false;
        }

        private void dgLayer_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            // A header click has RowIndex -1, and column 0 holds the read-only layer name, so both
            // are ignored.
            if (_refresh || e.RowIndex < 0 || e.ColumnIndex < 1) return;
            // Committing pushes the checkbox's new state into the cell. Without it, Value would
            // still hold the state from before the click, and the command would do the opposite.
            dgLayer.CommitEdit(DataGridViewDataErrorContexts.Commit);
            DataGridViewRow row = dgLayer.Rows[e.RowIndex];
            string layer = Convert.ToString(row.Cells[0].Value);
            bool on = Convert.ToBoolean(row.Cells[e.ColumnIndex].Value);
            // The commands address a layer by its numeric ID, which is looked up from the name in
            // column 0.
            string id = KDMapInfo.GetIdLayerFromName(layer).ToString();
            if (e.ColumnIndex == 1) KDMapInfo.DoMapInfoCommand("Set Map Layer " + id + (on ? " Display Graphic Label Auto On" : " Display Off Label Auto Off"));
            if (e.ColumnIndex == 2) KDMapInfo.DoMapInfoCommand("Set Map Layer " + id + " Selectable " + (on ? "On" : "Off"));
            if (e.ColumnIndex == 3)
            {
                if (on) KDMapInfo.SetLayerEditOn(layer); else KDMapInfo.SetLayerEditOff(layer);
            }
            // The re-read shows the state that KDMapInfo reports after the command, so a change
            // that did not take effect is shown unchecked again.
            RefreshSetLayer();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
                this.components.Dispose();
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.dgLayer = new DataGridView();
            ((ISupportInitialize)this.dgLayer).BeginInit();
            this.SuspendLayout();
            this.dgLayer.AllowUserToAddRows = false;
            this.dgLayer.AllowUserToDeleteRows = false;
            this.dgLayer.RowHeadersVisible = false;
            this.dgLayer.Dock = DockStyle.Fill;
            this.dgLayer.Name = "dgLayer";
            this.dgLayer.Columns.Add(new DataGridViewTextBoxColumn() { Name = "colLayer", HeaderText = "Слой", ReadOnly = true, Width = 120 });
            this.dgLayer.Columns.Add(new DataGridViewCheckBoxColumn() { Name = "colDisplay", HeaderText = "Вид", Width = 40 });
            this.dgLayer.Columns.Add(new DataGridViewCheckBoxColumn() { Name = "colSelect", HeaderText = "Выбор", Width = 45 });
            this.dgLayer.Columns.Add(new DataGridViewCheckBoxColumn() { Name = "colEdit", HeaderText = "Правка", Width = 45 });
            this.dgLayer.CellContentClick += new DataGridViewCellEventHandler(this.dgLayer_CellContentClick);
            this.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(254, 400);
            this.Controls.Add(this.dgLayer);
            this.FormBorderStyle = FormBorderStyle.None;
            this.Name = "FormSetLayer";
            this.ShowInTaskbar = false;
            this.Text = "Слои";
            ((ISupportInitialize)this.dgLayer).EndInit();
            this.ResumeLayout(false);
        }
    }
}
