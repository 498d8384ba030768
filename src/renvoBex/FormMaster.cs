/*
 * Lets the user edit the point coordinates of the first region in KDRegionObject, one contour at a
 * time. lbRegion lists the contours and dgPoints shows the X/Y points of the contour at index
 * _contur. Each change of selection first copies the grid back into the contour it came from, then
 * loads the newly selected contour. On OK, every contour with enough points is written as its own
 * polygon or polyline into myTempAddObject. The map inside panMap is created each time the form is
 * shown and destroyed when it is hidden.
 */
using System;
using System.ComponentModel;
using System.Globalization;
using System.Windows.Forms;
using allCommonTypeObmen;

namespace renvoBex
{
    /// <summary>
    /// Ввод объекта по координатам: контуры первого региона KDRegionObject правятся в таблице,
    /// по ОК объект записывается в таблицу myTempAddObject локальной папки карт, которую затем
    /// открывает окно карты. statusOperation: 0 - новый объект, 1 - правка выделенного.
    /// </summary>
    public class FormMaster : Form
    {
        public KDMapInfoClass KDMapInfoAdd = new KDMapInfoClass(string.Empty);
        public string _servermap = string.Empty;
        public int statusOperation = 0;
        public actListRegion KDRegionObject = new actListRegion();
        public bool ShowBackObject = false;
        public ListBox lbRegion;
        public RadioButton rbPolygon;
        public RadioButton rbPLine;
        private DataGridView dgPoints;
        private Button btnAddContur;
        private Button btnOk;
        private Button btnCancel;
        private Panel panelLeft;
        private Panel panMap;
        /// <summary>
        /// Index of the contour currently shown in the grid, or -1 for none. SaveContur writes into
        /// this index, so it must change only after a save.
        /// </summary>
        private int _contur = -1;
        private IContainer components = null;

        public FormMaster()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Adds an empty first region on demand, so objRegion[0] always exists. Only this region is
        /// edited, and any others are left untouched.
        /// </summary>
        private actObjRegion Region
        {
            get
            {
                if (KDRegionObject.objRegion.Count == 0) KDRegionObject.objRegion.Add(new actObjRegion("", -1));
                return KDRegionObject.objRegion[0];
            }
        }

        // при каждом показе окна - своя карта MapInfo, при закрытии - освобождается
        private void FormMaster_VisibleChanged(object sender, EventArgs e)
        {
            // Hiding the form, whether by OK or Cancel, frees the map, so the next show starts
            // from a new one.
            if (!this.Visible)
            {
                KDMapInfoAdd.DestroyMapInfo();
                return;
            }
            this.Text = statusOperation == 0 ? "Новый объект" : "Правка объекта";
            KDMapInfoAdd.CreateMapInfo(panMap.Handle, this, null);
            if (ShowBackObject) KDMapInfoAdd.OpenMapSecond("myTempTableDiv", true, false);
            // Resetting to -1 stops the next selection change from saving the grid left from the
            // previous show into a contour.
            _contur = -1;
            if (lbRegion.Items.Count == 0) AddContur();
            // Going to -1 and then 0 raises SelectedIndexChanged even when 0 was already selected,
            // so the grid always reloads contour 0.
            lbRegion.SelectedIndex = -1;
            lbRegion.SelectedIndex = 0;
        }

        /// <summary>
        /// List index i matches objContur[i] only because both grow together here. For example, a
        /// third contour gets the label "Контур 3".
        /// </summary>
        private void AddContur()
        {
            Region.objContur.Add(new actObjContur());
            lbRegion.Items.Add("Контур " + Region.CountContur.ToString());
        }

        // точки выбранного контура в таблицу
        private void lbRegion_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Saving has to come before _contur changes and the grid is cleared, or the edits to
            // the contour that was shown are lost.
            SaveContur();
            _contur = lbRegion.SelectedIndex;
            dgPoints.Rows.Clear();
            if (_contur < 0 || _contur >= Region.CountContur) return;
            actObjContur c = Region.objContur[_contur];
            // Points are shown with two decimals, so a contour that is shown and then saved is
            // rounded: 10.456 appears as "10.46" and is stored back as 10.46.
            for (int i = 0; i < c.CountPoint; i++)
                dgPoints.Rows.Add(c.X[i].ToString("0.00", CultureInfo.InvariantCulture), c.Y[i].ToString("0.00", CultureInfo.InvariantCulture));
        }

        // таблица в точки контура
        private void SaveContur()
        {
            if (_contur < 0 || _contur >= Region.CountContur) return;
            actObjContur c = Region.objContur[_contur];
            // The contour is rebuilt only from grid rows that parse; a row where either cell fails
            // to parse, including an empty cell, is dropped.
            c.X.Clear();
            c.Y.Clear();
            foreach (DataGridViewRow row in dgPoints.Rows)
            {
                double x, y;
                if (row.IsNewRow) continue;
                // Both comma and point work as the decimal separator: "12,5" becomes "12.5" and
                // parses invariantly as 12.5.
                if (double.TryParse(Convert.ToString(row.Cells[0].Value).Replace(',', '.'), NumberStyles.Float, CultureInfo.InvariantCulture, out x)
                    && double.TryParse(Convert.ToString(row.Cells[1].Value).Replace(',', '.'), NumberStyles.Float, CultureInfo.InvariantCulture, out y))
                {
                    c.X.Add(x);
                    c.Y.Add(y);
                }
            }
        }

        private void btnAddContur_Click(object sender, EventArgs e)
        {
            AddContur();
            // Selecting the new last item saves the current contour and shows an empty grid for
            // the new one.
            lbRegion.SelectedIndex = lbRegion.Items.Count - 1;
        }

        // объект в таблицу myTempAddObject
        private void btnOk_Click(object sender, EventArgs e)
        {
            // Saving first moves edits still sitting in the grid into the current contour before
            // anything is written.
            SaveContur();
            KDMapInfoAdd.CreateMapSecond("myTempAddObject", false);
            foreach (actObjContur c in Region.objContur)
            {
                // Contours that are too short are skipped: a polyline needs 2 points and a polygon
                // needs 3, so a 2-point contour is written only when rbPLine is checked.
                if (c.CountPoint < (rbPLine.Checked ? 2 : 3)) continue;
                if (rbPLine.Checked) KDMapInfoAdd.CreateEmptyPLine(); else KDMapInfoAdd.CreateEmptyRegion();
                for (int i = 0; i < c.CountPoint; i++) KDMapInfoAdd.AddNodeEmptyRegion(c.X[i], c.Y[i]);
                KDMapInfoAdd.InsertEmptyRegiontoLayer("myTempAddObject");
            }
            // The commit is sent once, after all the inserts, and the table is then closed.
            KDMapInfoAdd.DoMapInfoCommand("Commit Table myTempAddObject");
            KDMapInfoAdd.CloseTable("myTempAddObject");
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
                this.components.Dispose();
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.panelLeft = new Panel();
            this.lbRegion = new ListBox();
            this.btnAddContur = new Button();
            this.rbPolygon = new RadioButton();
            this.rbPLine = new RadioButton();
            this.dgPoints = new DataGridView();
            this.btnOk = new Button();
            this.btnCancel = new Button();
            this.panMap = new Panel();
            ((ISupportInitialize)this.dgPoints).BeginInit();
            this.panelLeft.SuspendLayout();
            this.SuspendLayout();
            this.panelLeft.Dock = DockStyle.Left;
            this.panelLeft.Name = "panelLeft";
            this.panelLeft.Size = new System.Drawing.Size(260, 460);
            this.rbPolygon.Location = new System.Drawing.Point(8, 6);
            this.rbPolygon.Size = new System.Drawing.Size(110, 18);
            this.rbPolygon.Name = "rbPolygon";
            this.rbPolygon.Text = "Полигон";
            this.rbPolygon.Checked = true;
            this.rbPLine.Location = new System.Drawing.Point(124, 6);
            this.rbPLine.Size = new System.Drawing.Size(110, 18);
            this.rbPLine.Name = "rbPLine";
            this.rbPLine.Text = "Полилиния";
            this.lbRegion.Location = new System.Drawing.Point(8, 30);
            this.lbRegion.Size = new System.Drawing.Size(160, 82);
            this.lbRegion.Name = "lbRegion";
            this.lbRegion.SelectedIndexChanged += new EventHandler(this.lbRegion_SelectedIndexChanged);
            this.btnAddContur.Location = new System.Drawing.Point(174, 30);
            this.btnAddContur.Size = new System.Drawing.Size(80, 23);
            this.btnAddContur.Name = "btnAddContur";
            this.btnAddContur.Text = "Контур +";
            this.btnAddContur.Click += new EventHandler(this.btnAddContur_Click);
            this.dgPoints.Location = new System.Drawing.Point(8, 118);
            this.dgPoints.Size = new System.Drawing.Size(246, 300);
            this.dgPoints.Name = "dgPoints";
            this.dgPoints.RowHeadersWidth = 24;
            this.dgPoints.Columns.Add(new DataGridViewTextBoxColumn() { Name = "colX", HeaderText = "X", Width = 105 });
            this.dgPoints.Columns.Add(new DataGridViewTextBoxColumn() { Name = "colY", HeaderText = "Y", Width = 105 });
            this.btnOk.DialogResult = DialogResult.OK;
            this.btnOk.Location = new System.Drawing.Point(98, 428);
            this.btnOk.Size = new System.Drawing.Size(75, 23);
            this.btnOk.Name = "btnOk";
            this.btnOk.Text = "ОК";
            this.btnOk.Click += new EventHandler(this.btnOk_Click);
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(179, 428);
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Text = "Отмена";
            this.panelLeft.Controls.AddRange(new Control[] { this.rbPolygon, this.rbPLine, this.lbRegion, this.btnAddContur, this.dgPoints, this.btnOk, this.btnCancel });
            this.panMap.Dock = DockStyle.Fill;
            this.panMap.Name = "panMap";
            this.CancelButton = this.btnCancel;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(700, 460);
            this.Controls.Add(this.panMap);
            this.Controls.Add(this.panelLeft);
            this.Name = "FormMaster";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Новый объект";
            this.VisibleChanged += new EventHandler(this.FormMaster_VisibleChanged);
            ((ISupportInitialize)this.dgPoints).EndInit();
            this.panelLeft.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
