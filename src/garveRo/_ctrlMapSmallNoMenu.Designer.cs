namespace garveRo
{
    partial class _ctrlMapSmallNoMenu
    {
        /// <summary> 
        /// Обязательная переменная конструктора.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Освободить все используемые ресурсы.
        /// </summary>
        /// <param name="disposing">истинно, если управляемый ресурс должен быть удален; иначе ложно.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Код, автоматически созданный Конструктором компонентов

        /// <summary> 
        /// Требуемый метод для поддержки конструктора — не изменяйте 
        /// содержимое этого метода с помощью редактора кода.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(_ctrlMapSmallNoMenu));
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.tsSelect = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.tsZoomIn = new System.Windows.Forms.ToolStripButton();
            this.tsZoomOut = new System.Windows.Forms.ToolStripButton();
            this.tsZoom = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.tscbScale = new System.Windows.Forms.ToolStripComboBox();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.openFileDlg = new System.Windows.Forms.OpenFileDialog();
            this.panelParent = new System.Windows.Forms.Panel();
            this.panMap = new System.Windows.Forms.PictureBox();
            this.saveFileDlg = new System.Windows.Forms.SaveFileDialog();
            this.toolStrip1.SuspendLayout();
            this.panelParent.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panMap)).BeginInit();
            this.SuspendLayout();
            // 
            // toolStrip1
            // 
            this.toolStrip1.BackColor = System.Drawing.Color.Transparent;
            this.toolStrip1.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsSelect,
            this.toolStripSeparator1,
            this.tsZoomIn,
            this.tsZoomOut,
            this.tsZoom,
            this.toolStripSeparator2,
            this.tscbScale,
            this.toolStripSeparator3});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(624, 25);
            this.toolStrip1.TabIndex = 4;
            this.toolStrip1.Text = "ts";
            // 
            // tsSelect
            // 
            this.tsSelect.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsSelect.Image = ((System.Drawing.Image)(resources.GetObject("tsSelect.Image")));
            this.tsSelect.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsSelect.Name = "tsSelect";
            this.tsSelect.Size = new System.Drawing.Size(23, 22);
            this.tsSelect.Text = "Выбор";
            this.tsSelect.Click += new System.EventHandler(this.tsSelect_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 25);
            // 
            // tsZoomIn
            // 
            this.tsZoomIn.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsZoomIn.Image = global::garveRo.Properties.Resources.ZoomIn;
            this.tsZoomIn.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsZoomIn.Name = "tsZoomIn";
            this.tsZoomIn.Size = new System.Drawing.Size(23, 22);
            this.tsZoomIn.Tag = "ZoomIn";
            this.tsZoomIn.Text = "Увеличить";
            this.tsZoomIn.CheckedChanged += new System.EventHandler(this.tsMove_CheckedChanged);
            this.tsZoomIn.Click += new System.EventHandler(this.tsZoomIn_Click);
            // 
            // tsZoomOut
            // 
            this.tsZoomOut.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsZoomOut.Image = global::garveRo.Properties.Resources.ZoomOut;
            this.tsZoomOut.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsZoomOut.Name = "tsZoomOut";
            this.tsZoomOut.Size = new System.Drawing.Size(23, 22);
            this.tsZoomOut.Tag = "ZoomOut";
            this.tsZoomOut.Text = "Уменьшить";
            this.tsZoomOut.CheckedChanged += new System.EventHandler(this.tsMove_CheckedChanged);
            this.tsZoomOut.Click += new System.EventHandler(this.tsZoomOut_Click);
            // 
            // tsZoom
            // 
            this.tsZoom.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsZoom.Image = global::garveRo.Properties.Resources.ZoomFit;
            this.tsZoom.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsZoom.Name = "tsZoom";
            this.tsZoom.Size = new System.Drawing.Size(23, 22);
            this.tsZoom.Tag = "ZoomFit";
            this.tsZoom.Text = "Показать полностью";
            this.tsZoom.Click += new System.EventHandler(this.tsZoom_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(6, 25);
            // 
            // tscbScale
            // 
            this.tscbScale.BackColor = System.Drawing.SystemColors.Control;
            this.tscbScale.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.tscbScale.Items.AddRange(new object[] {
            "1:500",
            "1:1000",
            "1:1500",
            "1:2000",
            "1:2500",
            "1:3000",
            "1:3500",
            "1:4000",
            "1:5000",
            "1:10000",
            "1:25000",
            "1:50000"});
            this.tscbScale.Name = "tscbScale";
            this.tscbScale.Size = new System.Drawing.Size(75, 25);
            this.tscbScale.ToolTipText = "Текущий масштаб";
            this.tscbScale.SelectedIndexChanged += new System.EventHandler(this.tscbScale_SelectedIndexChanged);
            this.tscbScale.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tscbScale_KeyDown);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(6, 25);
            // 
            // openFileDlg
            // 
            this.openFileDlg.Filter = "MapInfo Tab|*.tab";
            this.openFileDlg.Title = "Открыть слой MapInfo";
            // 
            // panelParent
            // 
            this.panelParent.AutoScroll = true;
            this.panelParent.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.panelParent.Controls.Add(this.panMap);
            this.panelParent.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelParent.Location = new System.Drawing.Point(0, 25);
            this.panelParent.Name = "panelParent";
            this.panelParent.Size = new System.Drawing.Size(624, 218);
            this.panelParent.TabIndex = 7;
            // 
            // panMap
            // 
            this.panMap.BackColor = System.Drawing.Color.White;
            this.panMap.Cursor = System.Windows.Forms.Cursors.Default;
            this.panMap.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panMap.Location = new System.Drawing.Point(0, 0);
            this.panMap.Name = "panMap";
            this.panMap.Size = new System.Drawing.Size(624, 218);
            this.panMap.TabIndex = 7;
            this.panMap.TabStop = false;
            this.panMap.Paint += new System.Windows.Forms.PaintEventHandler(this.panMap_Paint);
            this.panMap.MouseDown += new System.Windows.Forms.MouseEventHandler(this.panMap_MouseDown);
            this.panMap.MouseMove += new System.Windows.Forms.MouseEventHandler(this.panMap_MouseMove);
            this.panMap.MouseUp += new System.Windows.Forms.MouseEventHandler(this.panMap_MouseUp);
            this.panMap.Resize += new System.EventHandler(this.panMap_Resize);
            this.panMap.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.panMap_MouseDoubleClick);
            // 
            // saveFileDlg
            // 
            this.saveFileDlg.DefaultExt = "*.bmp";
            this.saveFileDlg.FileName = "ImageMap.bmp";
            this.saveFileDlg.Filter = "BMP|*.bmp";
            this.saveFileDlg.Title = "Сохранить файл";
            // 
            // ctrlMapSmallNoMenu
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panelParent);
            this.Controls.Add(this.toolStrip1);
            this.Name = "ctrlMapSmallNoMenu";
            this.Size = new System.Drawing.Size(624, 243);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.panelParent.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.panMap)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton tsZoomIn;
        private System.Windows.Forms.ToolStripButton tsZoomOut;
        private System.Windows.Forms.ToolStripButton tsZoom;
        private System.Windows.Forms.ToolStripButton tsSelect;
        private System.Windows.Forms.OpenFileDialog openFileDlg;
        private System.Windows.Forms.Panel panelParent;
        public System.Windows.Forms.PictureBox panMap;
        private System.Windows.Forms.SaveFileDialog saveFileDlg;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripComboBox tscbScale;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
    }
}
