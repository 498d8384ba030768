namespace garveRo {
	partial class _ctrlMapSmall {
		/// <summary>
		/// Требуется переменная конструктора.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Освободить все используемые ресурсы.
		/// </summary>
		/// <param name="disposing">истинно, если управляемый ресурс должен быть удален; иначе ложно.</param>
		protected override void Dispose(bool disposing) {
			if (disposing && (components != null)) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Код, автоматически созданный конструктором компонентов

		/// <summary>
		/// Обязательный метод для поддержки конструктора - не изменяйте
		/// содержимое данного метода при помощи редактора кода.
		/// </summary>
		private void InitializeComponent() {
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(_ctrlMapSmall));
			this.toolStrip1 = new System.Windows.Forms.ToolStrip();
			this.tsLayer = new System.Windows.Forms.ToolStripDropDownButton();
			this.tsOpenTab = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
			this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
			this.tsSelect = new System.Windows.Forms.ToolStripButton();
			this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
			this.tsMove = new System.Windows.Forms.ToolStripButton();
			this.tsZoomIn = new System.Windows.Forms.ToolStripButton();
			this.tsZoomOut = new System.Windows.Forms.ToolStripButton();
			this.tsZoom = new System.Windows.Forms.ToolStripButton();
			this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
			this.tsDraw = new System.Windows.Forms.ToolStripButton();
			this.tsCalc = new System.Windows.Forms.ToolStripButton();
			this.tsAdd = new System.Windows.Forms.ToolStripButton();
			this.tssAdd = new System.Windows.Forms.ToolStripSeparator();
			this.tscbScale = new System.Windows.Forms.ToolStripComboBox();
			this.tsFormat = new System.Windows.Forms.ToolStripComboBox();
			this.tsVisibleR = new System.Windows.Forms.ToolStripButton();
			this.toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
			this.tsViewBack = new System.Windows.Forms.ToolStripButton();
			this.toolStripSeparator7 = new System.Windows.Forms.ToolStripSeparator();
			this.tsSelectPoint = new System.Windows.Forms.ToolStripButton();
			this.openFileDlg = new System.Windows.Forms.OpenFileDialog();
			this.panelParent = new System.Windows.Forms.Panel();
			this.panMap = new System.Windows.Forms.PictureBox();
			this.saveFileDlg = new System.Windows.Forms.SaveFileDialog();
			this.panel1 = new System.Windows.Forms.Panel();
			this.lbY = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.lbX = new System.Windows.Forms.Label();
			this.label1 = new System.Windows.Forms.Label();
			this.tsViewLabel = new System.Windows.Forms.ToolStripButton();
			this.toolStrip1.SuspendLayout();
			this.panelParent.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.panMap)).BeginInit();
			this.panel1.SuspendLayout();
			this.SuspendLayout();
			// 
			// toolStrip1
			// 
			this.toolStrip1.BackColor = System.Drawing.Color.Transparent;
			this.toolStrip1.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
			this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsLayer,
            this.toolStripSeparator5,
            this.tsSelect,
            this.toolStripSeparator1,
            this.tsMove,
            this.tsZoomIn,
            this.tsZoomOut,
            this.tsZoom,
            this.toolStripSeparator2,
            this.tsDraw,
            this.tsCalc,
            this.tsAdd,
            this.tssAdd,
            this.tscbScale,
            this.tsFormat,
            this.tsVisibleR,
            this.toolStripSeparator6,
            this.tsViewLabel,
            this.tsViewBack,
            this.toolStripSeparator7,
            this.tsSelectPoint});
			this.toolStrip1.Location = new System.Drawing.Point(0, 0);
			this.toolStrip1.Name = "toolStrip1";
			this.toolStrip1.Size = new System.Drawing.Size(624, 25);
			this.toolStrip1.TabIndex = 4;
			this.toolStrip1.Text = "ts";
			// 
			// tsLayer
			// 
			this.tsLayer.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.tsLayer.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsOpenTab,
            this.toolStripSeparator4});
			this.tsLayer.Image = ((System.Drawing.Image)(resources.GetObject("tsLayer.Image")));
			this.tsLayer.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.tsLayer.Name = "tsLayer";
			this.tsLayer.Size = new System.Drawing.Size(29, 22);
			this.tsLayer.Text = "Управление слоями";
			// 
			// tsOpenTab
			// 
			this.tsOpenTab.Name = "tsOpenTab";
			this.tsOpenTab.Size = new System.Drawing.Size(151, 22);
			this.tsOpenTab.Text = "Открыть слой";
			this.tsOpenTab.Click += new System.EventHandler(this.tsOpenTab_Click);
			// 
			// toolStripSeparator4
			// 
			this.toolStripSeparator4.Name = "toolStripSeparator4";
			this.toolStripSeparator4.Size = new System.Drawing.Size(148, 6);
			// 
			// toolStripSeparator5
			// 
			this.toolStripSeparator5.Name = "toolStripSeparator5";
			this.toolStripSeparator5.Size = new System.Drawing.Size(6, 25);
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
			// tsMove
			// 
			this.tsMove.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.tsMove.Image = ((System.Drawing.Image)(resources.GetObject("tsMove.Image")));
			this.tsMove.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.tsMove.Name = "tsMove";
			this.tsMove.Size = new System.Drawing.Size(23, 22);
			this.tsMove.Text = "Перемещение";
			this.tsMove.CheckedChanged += new System.EventHandler(this.tsMove_CheckedChanged);
			this.tsMove.Click += new System.EventHandler(this.tsMove_Click);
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
			// tsDraw
			// 
			this.tsDraw.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.tsDraw.Image = ((System.Drawing.Image)(resources.GetObject("tsDraw.Image")));
			this.tsDraw.ImageTransparentColor = System.Drawing.Color.Transparent;
			this.tsDraw.Name = "tsDraw";
			this.tsDraw.Size = new System.Drawing.Size(23, 22);
			this.tsDraw.Text = "Полилиния";
			this.tsDraw.Visible = false;
			this.tsDraw.CheckedChanged += new System.EventHandler(this.tsMove_CheckedChanged);
			this.tsDraw.Click += new System.EventHandler(this.tsDraw_Click);
			// 
			// tsCalc
			// 
			this.tsCalc.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.tsCalc.Image = ((System.Drawing.Image)(resources.GetObject("tsCalc.Image")));
			this.tsCalc.ImageTransparentColor = System.Drawing.Color.Transparent;
			this.tsCalc.Name = "tsCalc";
			this.tsCalc.Size = new System.Drawing.Size(23, 22);
			this.tsCalc.Text = "Линейка";
			this.tsCalc.Visible = false;
			this.tsCalc.CheckedChanged += new System.EventHandler(this.tsMove_CheckedChanged);
			this.tsCalc.Click += new System.EventHandler(this.tsCalc_Click);
			// 
			// tsAdd
			// 
			this.tsAdd.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.tsAdd.Image = ((System.Drawing.Image)(resources.GetObject("tsAdd.Image")));
			this.tsAdd.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.tsAdd.Name = "tsAdd";
			this.tsAdd.Size = new System.Drawing.Size(23, 22);
			this.tsAdd.Text = "Добавить надпись";
			this.tsAdd.Click += new System.EventHandler(this.tsAdd_Click);
			// 
			// tssAdd
			// 
			this.tssAdd.Name = "tssAdd";
			this.tssAdd.Size = new System.Drawing.Size(6, 25);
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
			// tsFormat
			// 
			this.tsFormat.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.tsFormat.Items.AddRange(new object[] {
            "A4 (Книжный)",
            "А4 (Альбомный)",
            "A3 (Книжный)",
            "А3 (Альбомный)"});
			this.tsFormat.Name = "tsFormat";
			this.tsFormat.Size = new System.Drawing.Size(121, 25);
			this.tsFormat.ToolTipText = "Выбор формата";
			this.tsFormat.SelectedIndexChanged += new System.EventHandler(this.tsFormat_SelectedIndexChanged);
			// 
			// tsVisibleR
			// 
			this.tsVisibleR.CheckOnClick = true;
			this.tsVisibleR.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.tsVisibleR.Image = ((System.Drawing.Image)(resources.GetObject("tsVisibleR.Image")));
			this.tsVisibleR.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.tsVisibleR.Name = "tsVisibleR";
			this.tsVisibleR.Size = new System.Drawing.Size(23, 22);
			this.tsVisibleR.Text = "Показывать рамку печати";
			this.tsVisibleR.CheckedChanged += new System.EventHandler(this.tsVisibleR_CheckedChanged);
			// 
			// toolStripSeparator6
			// 
			this.toolStripSeparator6.Name = "toolStripSeparator6";
			this.toolStripSeparator6.Size = new System.Drawing.Size(6, 25);
			// 
			// tsViewBack
			// 
			this.tsViewBack.CheckOnClick = true;
			this.tsViewBack.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.tsViewBack.Image = ((System.Drawing.Image)(resources.GetObject("tsViewBack.Image")));
			this.tsViewBack.ImageTransparentColor = System.Drawing.Color.White;
			this.tsViewBack.Name = "tsViewBack";
			this.tsViewBack.Size = new System.Drawing.Size(23, 22);
			this.tsViewBack.Text = "Отображать соседние участки";
			this.tsViewBack.CheckStateChanged += new System.EventHandler(this.tsViewBack_CheckStateChanged);
			// 
			// toolStripSeparator7
			// 
			this.toolStripSeparator7.Name = "toolStripSeparator7";
			this.toolStripSeparator7.Size = new System.Drawing.Size(6, 25);
			// 
			// tsSelectPoint
			// 
			this.tsSelectPoint.CheckOnClick = true;
			this.tsSelectPoint.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
			this.tsSelectPoint.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.tsSelectPoint.ForeColor = System.Drawing.Color.Blue;
			this.tsSelectPoint.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.tsSelectPoint.Name = "tsSelectPoint";
			this.tsSelectPoint.Size = new System.Drawing.Size(23, 22);
			this.tsSelectPoint.Text = "●";
			this.tsSelectPoint.ToolTipText = "Выделять выбранные точки";
			// 
			// openFileDlg
			// 
			this.openFileDlg.Filter = "MapInfo Tab|*.tab";
			this.openFileDlg.Title = "Открыть слой MapInfo";
			// 
			// panelParent
			// 
			this.panelParent.AutoScroll = true;
			this.panelParent.BackColor = System.Drawing.Color.White;
			this.panelParent.Controls.Add(this.panMap);
			this.panelParent.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panelParent.Location = new System.Drawing.Point(0, 25);
			this.panelParent.Name = "panelParent";
			this.panelParent.Size = new System.Drawing.Size(624, 199);
			this.panelParent.TabIndex = 7;
			this.panelParent.Resize += new System.EventHandler(this.panelParent_Resize);
			// 
			// panMap
			// 
			this.panMap.BackColor = System.Drawing.Color.White;
			this.panMap.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.panMap.Cursor = System.Windows.Forms.Cursors.Default;
			this.panMap.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panMap.Location = new System.Drawing.Point(0, 0);
			this.panMap.Name = "panMap";
			this.panMap.Size = new System.Drawing.Size(624, 199);
			this.panMap.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
			this.panMap.TabIndex = 7;
			this.panMap.TabStop = false;
			this.panMap.Paint += new System.Windows.Forms.PaintEventHandler(this.panMap_Paint);
			this.panMap.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.panMap_MouseDoubleClick);
			this.panMap.MouseDown += new System.Windows.Forms.MouseEventHandler(this.panMap_MouseDown);
			this.panMap.MouseLeave += new System.EventHandler(this.panMap_MouseLeave);
			this.panMap.MouseMove += new System.Windows.Forms.MouseEventHandler(this.panMap_MouseMove);
			this.panMap.MouseUp += new System.Windows.Forms.MouseEventHandler(this.panMap_MouseUp);
			this.panMap.Resize += new System.EventHandler(this.panMap_Resize);
			// 
			// saveFileDlg
			// 
			this.saveFileDlg.DefaultExt = "*.bmp";
			this.saveFileDlg.FileName = "ImageMap.bmp";
			this.saveFileDlg.Filter = "BMP|*.bmp";
			this.saveFileDlg.Title = "Сохранить файл";
			// 
			// panel1
			// 
			this.panel1.Controls.Add(this.lbY);
			this.panel1.Controls.Add(this.label2);
			this.panel1.Controls.Add(this.lbX);
			this.panel1.Controls.Add(this.label1);
			this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panel1.Location = new System.Drawing.Point(0, 224);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(624, 19);
			this.panel1.TabIndex = 8;
			// 
			// lbY
			// 
			this.lbY.Dock = System.Windows.Forms.DockStyle.Left;
			this.lbY.Location = new System.Drawing.Point(136, 0);
			this.lbY.Name = "lbY";
			this.lbY.Size = new System.Drawing.Size(100, 19);
			this.lbY.TabIndex = 1;
			this.lbY.Text = "0";
			this.lbY.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// label2
			// 
			this.label2.Dock = System.Windows.Forms.DockStyle.Left;
			this.label2.Location = new System.Drawing.Point(117, 0);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(19, 19);
			this.label2.TabIndex = 3;
			this.label2.Text = "Y:";
			this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lbX
			// 
			this.lbX.Dock = System.Windows.Forms.DockStyle.Left;
			this.lbX.Location = new System.Drawing.Point(17, 0);
			this.lbX.Name = "lbX";
			this.lbX.Size = new System.Drawing.Size(100, 19);
			this.lbX.TabIndex = 0;
			this.lbX.Text = "0";
			this.lbX.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// label1
			// 
			this.label1.Dock = System.Windows.Forms.DockStyle.Left;
			this.label1.Location = new System.Drawing.Point(0, 0);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(17, 19);
			this.label1.TabIndex = 2;
			this.label1.Text = "X:";
			this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// tsViewLabel
			// 
			this.tsViewLabel.CheckOnClick = true;
			this.tsViewLabel.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.tsViewLabel.Image = global::garveRo.Properties.Resources.ZoomFit1;
			this.tsViewLabel.ImageTransparentColor = System.Drawing.Color.White;
			this.tsViewLabel.Name = "tsViewLabel";
			this.tsViewLabel.Size = new System.Drawing.Size(23, 22);
			this.tsViewLabel.Text = "Отображать подписи для больших контуров";
			this.tsViewLabel.CheckStateChanged += new System.EventHandler(this.tsViewBack_CheckStateChanged);
			this.tsViewLabel.Click += new System.EventHandler(this.toolStripButton1_Click);
			// 
			// _ctrlMapSmall
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.panelParent);
			this.Controls.Add(this.toolStrip1);
			this.Controls.Add(this.panel1);
			this.Name = "_ctrlMapSmall";
			this.Size = new System.Drawing.Size(624, 243);
			this.Resize += new System.EventHandler(this.ctrlMapSmall_Resize);
			this.toolStrip1.ResumeLayout(false);
			this.toolStrip1.PerformLayout();
			this.panelParent.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.panMap)).EndInit();
			this.panel1.ResumeLayout(false);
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
		public System.Windows.Forms.ToolStripDropDownButton tsLayer;
		private System.Windows.Forms.ToolStripMenuItem tsOpenTab;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
		public System.Windows.Forms.ToolStripComboBox tsFormat;
		private System.Windows.Forms.ToolStripButton tsVisibleR;
		private System.Windows.Forms.ToolStripButton tsAdd;
		private System.Windows.Forms.ToolStripSeparator tssAdd;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator6;
		private System.Windows.Forms.ToolStripButton tsViewBack;
		private System.Windows.Forms.ToolStripButton tsMove;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator7;
		private System.Windows.Forms.ToolStripButton tsSelectPoint;
		public System.Windows.Forms.ToolStripButton tsDraw;
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.Label lbY;
		private System.Windows.Forms.Label lbX;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label1;
		public System.Windows.Forms.ToolStripButton tsCalc;
		private System.Windows.Forms.ToolStripButton tsViewLabel;
	}
}
