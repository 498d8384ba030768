namespace velriTo
{
    partial class _ctrlENKFile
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
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.miSchemeGeodesicPlotting = new System.Windows.Forms.ToolStripMenuItem();
            this.miGeodesicAdd = new System.Windows.Forms.ToolStripMenuItem();
            this.miGeodesicOpen = new System.Windows.Forms.ToolStripMenuItem();
            this.miGeodesicDel = new System.Windows.Forms.ToolStripMenuItem();
            this.miSchemeDisposition = new System.Windows.Forms.ToolStripMenuItem();
            this.miDispositionAdd = new System.Windows.Forms.ToolStripMenuItem();
            this.miDispositionOpen = new System.Windows.Forms.ToolStripMenuItem();
            this.miDispositionDel = new System.Windows.Forms.ToolStripMenuItem();
            this.miDiagramContour = new System.Windows.Forms.ToolStripMenuItem();
            this.miDiagramAdd = new System.Windows.Forms.ToolStripMenuItem();
            this.miDiagramOpen = new System.Windows.Forms.ToolStripMenuItem();
            this.miDiagramDel = new System.Windows.Forms.ToolStripMenuItem();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.menuStrip1.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuStrip1
            // 
            this.menuStrip1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.miSchemeGeodesicPlotting,
            this.miSchemeDisposition,
            this.miDiagramContour});
            this.menuStrip1.Location = new System.Drawing.Point(3, 16);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(600, 26);
            this.menuStrip1.TabIndex = 1;
            this.menuStrip1.Text = "menuStrip1";
            // 
            // miSchemeGeodesicPlotting
            // 
            this.miSchemeGeodesicPlotting.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.miGeodesicAdd,
            this.miGeodesicOpen,
            this.miGeodesicDel});
            this.miSchemeGeodesicPlotting.Name = "miSchemeGeodesicPlotting";
            this.miSchemeGeodesicPlotting.Size = new System.Drawing.Size(141, 37);
            this.miSchemeGeodesicPlotting.Text = "Схема геопостроений";
            this.miSchemeGeodesicPlotting.DropDownOpening += new System.EventHandler(this.miSchemeGeodesicPlotting_DropDownOpening);
            // 
            // miGeodesicAdd
            // 
            this.miGeodesicAdd.Name = "miGeodesicAdd";
            this.miGeodesicAdd.Size = new System.Drawing.Size(185, 22);
            this.miGeodesicAdd.Text = "Добавить/Изменить";
            this.miGeodesicAdd.Click += new System.EventHandler(this.toolStripMenuItem4_Click);
            // 
            // miGeodesicOpen
            // 
            this.miGeodesicOpen.Name = "miGeodesicOpen";
            this.miGeodesicOpen.Size = new System.Drawing.Size(185, 22);
            this.miGeodesicOpen.Text = "Открыть";
            this.miGeodesicOpen.Click += new System.EventHandler(this.toolStripMenuItem5_Click);
            // 
            // miGeodesicDel
            // 
            this.miGeodesicDel.Name = "miGeodesicDel";
            this.miGeodesicDel.Size = new System.Drawing.Size(185, 22);
            this.miGeodesicDel.Text = "Удалить";
            this.miGeodesicDel.Click += new System.EventHandler(this.toolStripMenuItem6_Click);
            // 
            // miSchemeDisposition
            // 
            this.miSchemeDisposition.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.miDispositionAdd,
            this.miDispositionOpen,
            this.miDispositionDel});
            this.miSchemeDisposition.Name = "miSchemeDisposition";
            this.miSchemeDisposition.Size = new System.Drawing.Size(139, 37);
            this.miSchemeDisposition.Text = "Схема расположения";
            this.miSchemeDisposition.DropDownOpening += new System.EventHandler(this.miSchemeDisposition_DropDownOpening);
            // 
            // miDispositionAdd
            // 
            this.miDispositionAdd.Name = "miDispositionAdd";
            this.miDispositionAdd.Size = new System.Drawing.Size(185, 22);
            this.miDispositionAdd.Text = "Добавить/Изменить";
            this.miDispositionAdd.Click += new System.EventHandler(this.toolStripMenuItem7_Click);
            // 
            // miDispositionOpen
            // 
            this.miDispositionOpen.Name = "miDispositionOpen";
            this.miDispositionOpen.Size = new System.Drawing.Size(185, 22);
            this.miDispositionOpen.Text = "Открыть";
            this.miDispositionOpen.Click += new System.EventHandler(this.toolStripMenuItem8_Click);
            // 
            // miDispositionDel
            // 
            this.miDispositionDel.Name = "miDispositionDel";
            this.miDispositionDel.Size = new System.Drawing.Size(185, 22);
            this.miDispositionDel.Text = "Удалить";
            this.miDispositionDel.Click += new System.EventHandler(this.toolStripMenuItem9_Click);
            // 
            // miDiagramContour
            // 
            this.miDiagramContour.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.miDiagramAdd,
            this.miDiagramOpen,
            this.miDiagramDel});
            this.miDiagramContour.Name = "miDiagramContour";
            this.miDiagramContour.Size = new System.Drawing.Size(107, 37);
            this.miDiagramContour.Text = "Чертеж контура";
            this.miDiagramContour.DropDownOpening += new System.EventHandler(this.miDiagramContour_DropDownOpening);
            // 
            // miDiagramAdd
            // 
            this.miDiagramAdd.Name = "miDiagramAdd";
            this.miDiagramAdd.Size = new System.Drawing.Size(185, 22);
            this.miDiagramAdd.Text = "Добавить/Изменить";
            this.miDiagramAdd.Click += new System.EventHandler(this.toolStripMenuItem10_Click);
            // 
            // miDiagramOpen
            // 
            this.miDiagramOpen.Name = "miDiagramOpen";
            this.miDiagramOpen.Size = new System.Drawing.Size(185, 22);
            this.miDiagramOpen.Text = "Открыть";
            this.miDiagramOpen.Click += new System.EventHandler(this.toolStripMenuItem11_Click);
            // 
            // miDiagramDel
            // 
            this.miDiagramDel.Name = "miDiagramDel";
            this.miDiagramDel.Size = new System.Drawing.Size(185, 22);
            this.miDiagramDel.Text = "Удалить";
            this.miDiagramDel.Click += new System.EventHandler(this.toolStripMenuItem12_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.menuStrip1);
            this.groupBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.groupBox1.Location = new System.Drawing.Point(0, 0);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(606, 45);
            this.groupBox1.TabIndex = 2;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Картографический материал";
            // 
            // _ctrlENKFile
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.groupBox1);
            this.MaximumSize = new System.Drawing.Size(3000, 60);
            this.MinimumSize = new System.Drawing.Size(0, 30);
            this.Name = "_ctrlENKFile";
            this.Size = new System.Drawing.Size(606, 45);
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStripMenuItem miSchemeGeodesicPlotting;
        private System.Windows.Forms.ToolStripMenuItem miGeodesicAdd;
        private System.Windows.Forms.ToolStripMenuItem miGeodesicOpen;
        private System.Windows.Forms.ToolStripMenuItem miGeodesicDel;
        private System.Windows.Forms.ToolStripMenuItem miSchemeDisposition;
        private System.Windows.Forms.ToolStripMenuItem miDispositionAdd;
        private System.Windows.Forms.ToolStripMenuItem miDispositionOpen;
        private System.Windows.Forms.ToolStripMenuItem miDispositionDel;
        private System.Windows.Forms.ToolStripMenuItem miDiagramContour;
        private System.Windows.Forms.ToolStripMenuItem miDiagramAdd;
        private System.Windows.Forms.ToolStripMenuItem miDiagramOpen;
        private System.Windows.Forms.ToolStripMenuItem miDiagramDel;
        private System.Windows.Forms.GroupBox groupBox1;
    }
}
