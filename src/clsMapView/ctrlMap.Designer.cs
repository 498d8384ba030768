namespace clsMapView
{
	partial class ctrlMap
	{
		/// <summary> 
		/// Требуется переменная конструктора.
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

		#region Код, автоматически созданный конструктором компонентов

		/// <summary> 
		/// Требуемый метод для поддержки конструктора — не изменяйте 
		/// содержимое этого метода с помощью редактора кода.
		/// </summary>
		private void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ctrlMap));
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.tsOpen = new System.Windows.Forms.ToolStripButton();
            this.tsSave = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.tsAdd = new System.Windows.Forms.ToolStripButton();
            this.tsDelObject = new System.Windows.Forms.ToolStripButton();
            this.tsDelAll = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.tsSelect = new System.Windows.Forms.ToolStripButton();
            this.tsZoomIn = new System.Windows.Forms.ToolStripButton();
            this.tsZoomOut = new System.Windows.Forms.ToolStripButton();
            this.tsZoom = new System.Windows.Forms.ToolStripButton();
            this.tsMove = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.tsSaveCurrentImage = new System.Windows.Forms.ToolStripButton();
            this.openXML = new System.Windows.Forms.OpenFileDialog();
            this.panelParent = new System.Windows.Forms.Panel();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.panMap = new System.Windows.Forms.PictureBox();
            this.saveFileDlg = new System.Windows.Forms.SaveFileDialog();
            this.panel1 = new System.Windows.Forms.Panel();
            this.ucLine = new clsMapView.ucLine();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.label1 = new System.Windows.Forms.Label();
            this.nuWidth = new System.Windows.Forms.NumericUpDown();
            this.label7 = new System.Windows.Forms.Label();
            this.nuHeight = new System.Windows.Forms.NumericUpDown();
            this.cbDrawBound = new System.Windows.Forms.CheckBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.tsGRID100 = new System.Windows.Forms.CheckBox();
            this.tsGRID10 = new System.Windows.Forms.CheckBox();
            this.tsGRID1 = new System.Windows.Forms.CheckBox();
            this.panel2 = new System.Windows.Forms.Panel();
            this.label2 = new System.Windows.Forms.Label();
            this.tscbScale = new System.Windows.Forms.ComboBox();
            this.saveXML = new System.Windows.Forms.SaveFileDialog();
            this.toolStrip1.SuspendLayout();
            this.panelParent.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panMap)).BeginInit();
            this.panel1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nuWidth)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nuHeight)).BeginInit();
            this.groupBox1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolStrip1
            // 
            this.toolStrip1.BackColor = System.Drawing.Color.Transparent;
            this.toolStrip1.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsOpen,
            this.tsSave,
            this.toolStripSeparator1,
            this.tsAdd,
            this.tsDelObject,
            this.tsDelAll,
            this.toolStripSeparator2,
            this.tsSelect,
            this.tsZoomIn,
            this.tsZoomOut,
            this.tsZoom,
            this.tsMove,
            this.toolStripSeparator3,
            this.tsSaveCurrentImage});
            this.toolStrip1.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.HorizontalStackWithOverflow;
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(839, 25);
            this.toolStrip1.TabIndex = 4;
            this.toolStrip1.Text = "ts";
            // 
            // tsOpen
            // 
            this.tsOpen.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsOpen.Image = ((System.Drawing.Image)(resources.GetObject("tsOpen.Image")));
            this.tsOpen.ImageTransparentColor = System.Drawing.Color.White;
            this.tsOpen.Name = "tsOpen";
            this.tsOpen.Size = new System.Drawing.Size(23, 22);
            this.tsOpen.Text = "Открыть план";
            this.tsOpen.Click += new System.EventHandler(this.tsOpen_Click);
            // 
            // tsSave
            // 
            this.tsSave.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsSave.Image = ((System.Drawing.Image)(resources.GetObject("tsSave.Image")));
            this.tsSave.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsSave.Name = "tsSave";
            this.tsSave.Size = new System.Drawing.Size(23, 22);
            this.tsSave.Text = "Сохранить план";
            this.tsSave.Click += new System.EventHandler(this.tsSave_Click_1);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 25);
            // 
            // tsAdd
            // 
            this.tsAdd.CheckOnClick = true;
            this.tsAdd.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsAdd.Image = ((System.Drawing.Image)(resources.GetObject("tsAdd.Image")));
            this.tsAdd.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsAdd.Name = "tsAdd";
            this.tsAdd.Size = new System.Drawing.Size(23, 22);
            this.tsAdd.Text = "Добавить объект";
            this.tsAdd.CheckedChanged += new System.EventHandler(this.tsAdd_CheckedChanged);
            this.tsAdd.Click += new System.EventHandler(this.tsAdd_Click);
            // 
            // tsDelObject
            // 
            this.tsDelObject.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsDelObject.Enabled = false;
            this.tsDelObject.Image = ((System.Drawing.Image)(resources.GetObject("tsDelObject.Image")));
            this.tsDelObject.ImageTransparentColor = System.Drawing.Color.White;
            this.tsDelObject.Name = "tsDelObject";
            this.tsDelObject.Size = new System.Drawing.Size(23, 22);
            this.tsDelObject.Text = "Удалить";
            this.tsDelObject.Click += new System.EventHandler(this.tsDelObject_Click);
            // 
            // tsDelAll
            // 
            this.tsDelAll.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsDelAll.Image = ((System.Drawing.Image)(resources.GetObject("tsDelAll.Image")));
            this.tsDelAll.ImageTransparentColor = System.Drawing.Color.Transparent;
            this.tsDelAll.Name = "tsDelAll";
            this.tsDelAll.Size = new System.Drawing.Size(23, 22);
            this.tsDelAll.Text = "Удалить все";
            this.tsDelAll.Click += new System.EventHandler(this.tsDelAll_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(6, 25);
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
            // tsZoomIn
            // 
            this.tsZoomIn.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsZoomIn.Image = global::WindowsFormsApplication1.Properties.Resources.ZoomIn;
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
            this.tsZoomOut.Image = global::WindowsFormsApplication1.Properties.Resources.ZoomOut;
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
            this.tsZoom.Image = global::WindowsFormsApplication1.Properties.Resources.ZoomFit;
            this.tsZoom.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsZoom.Name = "tsZoom";
            this.tsZoom.Size = new System.Drawing.Size(23, 22);
            this.tsZoom.Tag = "ZoomFit";
            this.tsZoom.Text = "Показать полностью";
            this.tsZoom.Click += new System.EventHandler(this.tsZoomAll_Click);
            // 
            // tsMove
            // 
            this.tsMove.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsMove.Image = ((System.Drawing.Image)(resources.GetObject("tsMove.Image")));
            this.tsMove.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsMove.Name = "tsMove";
            this.tsMove.Size = new System.Drawing.Size(23, 22);
            this.tsMove.Text = "Переместить";
            this.tsMove.CheckedChanged += new System.EventHandler(this.tsMove_CheckedChanged);
            this.tsMove.Click += new System.EventHandler(this.tsMove_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(6, 25);
            // 
            // tsSaveCurrentImage
            // 
            this.tsSaveCurrentImage.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsSaveCurrentImage.Image = ((System.Drawing.Image)(resources.GetObject("tsSaveCurrentImage.Image")));
            this.tsSaveCurrentImage.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsSaveCurrentImage.Name = "tsSaveCurrentImage";
            this.tsSaveCurrentImage.Size = new System.Drawing.Size(23, 22);
            this.tsSaveCurrentImage.Text = "Сохранить картинку";
            this.tsSaveCurrentImage.Click += new System.EventHandler(this.tsSaveCurrentImage_Click);
            // 
            // openXML
            // 
            this.openXML.Filter = "XML|*.xml";
            this.openXML.Title = "Открыть слой MapInfo";
            // 
            // panelParent
            // 
            this.panelParent.AutoScroll = true;
            this.panelParent.BackColor = System.Drawing.Color.White;
            this.panelParent.Controls.Add(this.pictureBox1);
            this.panelParent.Controls.Add(this.panMap);
            this.panelParent.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelParent.Location = new System.Drawing.Point(0, 25);
            this.panelParent.Name = "panelParent";
            this.panelParent.Size = new System.Drawing.Size(613, 419);
            this.panelParent.TabIndex = 7;
            this.panelParent.Resize += new System.EventHandler(this.cbDrawBound_CheckedChanged);
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = global::WindowsFormsApplication1.Properties.Resources.logo;
            this.pictureBox1.Location = new System.Drawing.Point(295, 29);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(97, 96);
            this.pictureBox1.TabIndex = 9;
            this.pictureBox1.TabStop = false;
            this.pictureBox1.Visible = false;
            // 
            // panMap
            // 
            this.panMap.BackColor = System.Drawing.Color.White;
            this.panMap.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panMap.Cursor = System.Windows.Forms.Cursors.Hand;
            this.panMap.Location = new System.Drawing.Point(0, 0);
            this.panMap.Name = "panMap";
            this.panMap.Size = new System.Drawing.Size(398, 318);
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
            this.saveFileDlg.DefaultExt = "*.jpg";
            this.saveFileDlg.FileName = "ImageMap";
            this.saveFileDlg.Filter = "JPG|*.jpg";
            this.saveFileDlg.Title = "Сохранить файл";
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.ucLine);
            this.panel1.Controls.Add(this.groupBox2);
            this.panel1.Controls.Add(this.groupBox1);
            this.panel1.Controls.Add(this.panel2);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Right;
            this.panel1.Location = new System.Drawing.Point(613, 25);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(226, 419);
            this.panel1.TabIndex = 8;
            // 
            // ucLine
            // 
            this.ucLine.AutoSize = true;
            this.ucLine.Dock = System.Windows.Forms.DockStyle.Top;
            this.ucLine.Location = new System.Drawing.Point(0, 147);
            this.ucLine.Name = "ucLine";
            this.ucLine.Size = new System.Drawing.Size(226, 73);
            this.ucLine.TabIndex = 7;
            this.ucLine.ChangedEvent += new clsMapView.ucLine.StyleChangedEvent(this.ucLine_ChangedEvent);
            this.ucLine.StyleChanged += new System.EventHandler(this.ucLine_StyleChanged);
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.label1);
            this.groupBox2.Controls.Add(this.nuWidth);
            this.groupBox2.Controls.Add(this.label7);
            this.groupBox2.Controls.Add(this.nuHeight);
            this.groupBox2.Controls.Add(this.cbDrawBound);
            this.groupBox2.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupBox2.Location = new System.Drawing.Point(0, 70);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(226, 77);
            this.groupBox2.TabIndex = 9;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Рамка";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(3, 49);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(72, 13);
            this.label1.TabIndex = 10;
            this.label1.Text = "Ширина  (см)";
            // 
            // nuWidth
            // 
            this.nuWidth.Location = new System.Drawing.Point(86, 47);
            this.nuWidth.Minimum = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.nuWidth.Name = "nuWidth";
            this.nuWidth.Size = new System.Drawing.Size(133, 20);
            this.nuWidth.TabIndex = 9;
            this.nuWidth.Value = new decimal(new int[] {
            18,
            0,
            0,
            0});
            this.nuWidth.ValueChanged += new System.EventHandler(this.cbDrawBound_CheckedChanged);
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(3, 23);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(68, 13);
            this.label7.TabIndex = 8;
            this.label7.Text = "Высота (см)";
            // 
            // nuHeight
            // 
            this.nuHeight.Location = new System.Drawing.Point(86, 21);
            this.nuHeight.Minimum = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.nuHeight.Name = "nuHeight";
            this.nuHeight.Size = new System.Drawing.Size(133, 20);
            this.nuHeight.TabIndex = 7;
            this.nuHeight.Value = new decimal(new int[] {
            17,
            0,
            0,
            0});
            this.nuHeight.ValueChanged += new System.EventHandler(this.cbDrawBound_CheckedChanged);
            // 
            // cbDrawBound
            // 
            this.cbDrawBound.AutoSize = true;
            this.cbDrawBound.Checked = true;
            this.cbDrawBound.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbDrawBound.Location = new System.Drawing.Point(78, 100);
            this.cbDrawBound.Name = "cbDrawBound";
            this.cbDrawBound.Size = new System.Drawing.Size(122, 17);
            this.cbDrawBound.TabIndex = 0;
            this.cbDrawBound.Text = "Отображать рамку";
            this.cbDrawBound.UseVisualStyleBackColor = true;
            this.cbDrawBound.CheckedChanged += new System.EventHandler(this.cbDrawBound_CheckedChanged);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.tsGRID100);
            this.groupBox1.Controls.Add(this.tsGRID10);
            this.groupBox1.Controls.Add(this.tsGRID1);
            this.groupBox1.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupBox1.Location = new System.Drawing.Point(0, 28);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(226, 42);
            this.groupBox1.TabIndex = 5;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Сетка";
            // 
            // tsGRID100
            // 
            this.tsGRID100.AutoSize = true;
            this.tsGRID100.Checked = true;
            this.tsGRID100.CheckState = System.Windows.Forms.CheckState.Checked;
            this.tsGRID100.Location = new System.Drawing.Point(158, 19);
            this.tsGRID100.Name = "tsGRID100";
            this.tsGRID100.Size = new System.Drawing.Size(61, 17);
            this.tsGRID100.TabIndex = 2;
            this.tsGRID100.Text = "100 см";
            this.tsGRID100.UseVisualStyleBackColor = true;
            this.tsGRID100.Click += new System.EventHandler(this.tsGRID100_Click);
            // 
            // tsGRID10
            // 
            this.tsGRID10.AutoSize = true;
            this.tsGRID10.Location = new System.Drawing.Point(86, 19);
            this.tsGRID10.Name = "tsGRID10";
            this.tsGRID10.Size = new System.Drawing.Size(55, 17);
            this.tsGRID10.TabIndex = 1;
            this.tsGRID10.Text = "10 см";
            this.tsGRID10.UseVisualStyleBackColor = true;
            this.tsGRID10.Click += new System.EventHandler(this.tsGRID10_Click);
            // 
            // tsGRID1
            // 
            this.tsGRID1.AutoSize = true;
            this.tsGRID1.Location = new System.Drawing.Point(12, 19);
            this.tsGRID1.Name = "tsGRID1";
            this.tsGRID1.Size = new System.Drawing.Size(49, 17);
            this.tsGRID1.TabIndex = 0;
            this.tsGRID1.Text = "1 см";
            this.tsGRID1.UseVisualStyleBackColor = true;
            this.tsGRID1.Click += new System.EventHandler(this.tsGRID1_Click);
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.label2);
            this.panel2.Controls.Add(this.tscbScale);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel2.Location = new System.Drawing.Point(0, 0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(226, 28);
            this.panel2.TabIndex = 10;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(7, 7);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(53, 13);
            this.label2.TabIndex = 9;
            this.label2.Text = "Масштаб";
            // 
            // tscbScale
            // 
            this.tscbScale.FormattingEnabled = true;
            this.tscbScale.Items.AddRange(new object[] {
            "1:100",
            "1:200"});
            this.tscbScale.Location = new System.Drawing.Point(86, 4);
            this.tscbScale.Name = "tscbScale";
            this.tscbScale.Size = new System.Drawing.Size(133, 21);
            this.tscbScale.TabIndex = 8;
            this.tscbScale.SelectedIndexChanged += new System.EventHandler(this.tscbScale_SelectedIndexChanged);
            this.tscbScale.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tscbScale_KeyDown);
            // 
            // saveXML
            // 
            this.saveXML.DefaultExt = "*.xml";
            this.saveXML.Filter = "XML|*.xml";
            this.saveXML.Title = "Сохранить файл";
            // 
            // ctrlMap
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panelParent);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.toolStrip1);
            this.Name = "ctrlMap";
            this.Size = new System.Drawing.Size(839, 444);
            this.Load += new System.EventHandler(this.ctrlMap_Load);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.panelParent.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panMap)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nuWidth)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nuHeight)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

		}

		#endregion

        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton tsZoomIn;
        private System.Windows.Forms.ToolStripButton tsZoomOut;
        private System.Windows.Forms.ToolStripButton tsSelect;
        private System.Windows.Forms.ToolStripButton tsMove;
        private System.Windows.Forms.OpenFileDialog openXML;
        private System.Windows.Forms.Panel panelParent;
        public System.Windows.Forms.PictureBox panMap;
        private System.Windows.Forms.SaveFileDialog saveFileDlg;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
		private System.Windows.Forms.ToolStripButton tsZoom;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.CheckBox tsGRID100;
        private System.Windows.Forms.CheckBox tsGRID10;
        private System.Windows.Forms.CheckBox tsGRID1;
        private ucLine ucLine;
        private System.Windows.Forms.ToolStripButton tsAdd;
        private System.Windows.Forms.ToolStripButton tsOpen;
        private System.Windows.Forms.ToolStripButton tsDelAll;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.SaveFileDialog saveXML;
        private System.Windows.Forms.ToolStripButton tsSave;
        private System.Windows.Forms.ComboBox tscbScale;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.CheckBox cbDrawBound;
        private System.Windows.Forms.ToolStripButton tsSaveCurrentImage;
        private System.Windows.Forms.ToolStripButton tsDelObject;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.NumericUpDown nuWidth;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.NumericUpDown nuHeight;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Label label2;

	}
}
