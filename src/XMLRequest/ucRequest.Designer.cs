namespace XMLRequest
{
    partial class ucRequest
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ucRequest));
            this.lstStrax = new alvaVel.ucTextGrid();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.toolStripButton1 = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
            this.tsCopy = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.tsArxive = new System.Windows.Forms.ToolStripButton();
            this.tsRestore = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.tsSetupView = new System.Windows.Forms.ToolStripDropDownButton();
            this.tsFilterArxive = new System.Windows.Forms.ToolStripMenuItem();
            this.tsFilterActual = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.tsFilterAll = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.tsRefreshStatus = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator7 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem3 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem4 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem5 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator8 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripMenuItem6 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStrip1.SuspendLayout();
            this.contextMenuStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // lstStrax
            // 
            this.lstStrax.Current = null;
            this.lstStrax.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lstStrax.Location = new System.Drawing.Point(0, 31);
            this.lstStrax.Name = "lstStrax";
            this.lstStrax.Size = new System.Drawing.Size(683, 336);
            this.lstStrax.TabIndex = 0;
            this.lstStrax.ucDblClickSelect = true;
            this.lstStrax.ucDockMenu = System.Windows.Forms.DockStyle.Right;
            this.lstStrax.ucViewButton = true;
            this.lstStrax.ucViewHeader = true;
            this.lstStrax.ucViewMenu = true;
            this.lstStrax.SprChangedEvent += new xmlControl.gkoSprChangedEvent(this.lstStrax_SprChangedEvent);
            this.lstStrax.SprActionEvent += new xmlControl.gkoSprActionEvent(this.lstStrax_SprActionEvent);
            this.lstStrax.SprSortedEvent += new xmlControl.gkoSprSortedEvent(this.lstStrax_SprSortedEvent);
            this.lstStrax.SprSelectEvent += new xmlControl.gkoSprSelectEvent(this.lstStrax_SprSelectEvent);
            // 
            // toolStrip1
            // 
            this.toolStrip1.ImageScalingSize = new System.Drawing.Size(24, 24);
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripButton1,
            this.toolStripSeparator6,
            this.tsCopy,
            this.toolStripSeparator4,
            this.tsArxive,
            this.tsRestore,
            this.toolStripSeparator1,
            this.tsSetupView,
            this.toolStripSeparator3,
            this.tsRefreshStatus,
            this.toolStripSeparator5});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(683, 31);
            this.toolStrip1.TabIndex = 1;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // toolStripButton1
            // 
            this.toolStripButton1.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton1.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton1.Image")));
            this.toolStripButton1.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton1.Name = "toolStripButton1";
            this.toolStripButton1.Size = new System.Drawing.Size(28, 28);
            this.toolStripButton1.Text = "Импорт из ПК КИ";
            this.toolStripButton1.Click += new System.EventHandler(this.toolStripButton1_Click);
            // 
            // toolStripSeparator6
            // 
            this.toolStripSeparator6.Name = "toolStripSeparator6";
            this.toolStripSeparator6.Size = new System.Drawing.Size(6, 31);
            // 
            // tsCopy
            // 
            this.tsCopy.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsCopy.Image = ((System.Drawing.Image)(resources.GetObject("tsCopy.Image")));
            this.tsCopy.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsCopy.Name = "tsCopy";
            this.tsCopy.Size = new System.Drawing.Size(28, 28);
            this.tsCopy.Text = "Копировать заявление";
            this.tsCopy.Click += new System.EventHandler(this.tsCopy_Click);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(6, 31);
            // 
            // tsArxive
            // 
            this.tsArxive.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsArxive.Image = ((System.Drawing.Image)(resources.GetObject("tsArxive.Image")));
            this.tsArxive.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsArxive.Name = "tsArxive";
            this.tsArxive.Size = new System.Drawing.Size(28, 28);
            this.tsArxive.Text = "Отправить в архив";
            this.tsArxive.Click += new System.EventHandler(this.tsArxive_Click);
            // 
            // tsRestore
            // 
            this.tsRestore.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsRestore.Image = ((System.Drawing.Image)(resources.GetObject("tsRestore.Image")));
            this.tsRestore.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsRestore.Name = "tsRestore";
            this.tsRestore.Size = new System.Drawing.Size(28, 28);
            this.tsRestore.Text = "Восстановить из архива";
            this.tsRestore.Click += new System.EventHandler(this.tsRestore_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 31);
            // 
            // tsSetupView
            // 
            this.tsSetupView.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsSetupView.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsFilterArxive,
            this.tsFilterActual,
            this.toolStripSeparator2,
            this.tsFilterAll});
            this.tsSetupView.Image = ((System.Drawing.Image)(resources.GetObject("tsSetupView.Image")));
            this.tsSetupView.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.tsSetupView.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsSetupView.Name = "tsSetupView";
            this.tsSetupView.Size = new System.Drawing.Size(121, 28);
            this.tsSetupView.Text = "Фильтр заявлений";
            // 
            // tsFilterArxive
            // 
            this.tsFilterArxive.Name = "tsFilterArxive";
            this.tsFilterArxive.Size = new System.Drawing.Size(140, 22);
            this.tsFilterArxive.Text = "Архивные";
            this.tsFilterArxive.Click += new System.EventHandler(this.tsFilterArxive_Click);
            // 
            // tsFilterActual
            // 
            this.tsFilterActual.Name = "tsFilterActual";
            this.tsFilterActual.Size = new System.Drawing.Size(140, 22);
            this.tsFilterActual.Text = "Актуальные";
            this.tsFilterActual.Click += new System.EventHandler(this.tsFilterActual_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(137, 6);
            // 
            // tsFilterAll
            // 
            this.tsFilterAll.Image = global::XMLRequest.Properties.Resources.Check;
            this.tsFilterAll.Name = "tsFilterAll";
            this.tsFilterAll.Size = new System.Drawing.Size(140, 22);
            this.tsFilterAll.Text = "Все";
            this.tsFilterAll.Click += new System.EventHandler(this.tsFilterAll_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(6, 31);
            // 
            // tsRefreshStatus
            // 
            this.tsRefreshStatus.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsRefreshStatus.Image = ((System.Drawing.Image)(resources.GetObject("tsRefreshStatus.Image")));
            this.tsRefreshStatus.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsRefreshStatus.Name = "tsRefreshStatus";
            this.tsRefreshStatus.Size = new System.Drawing.Size(28, 28);
            this.tsRefreshStatus.Text = "Обновить статусы заявлений";
            this.tsRefreshStatus.Click += new System.EventHandler(this.tsRefreshStatus_Click);
            // 
            // toolStripSeparator5
            // 
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            this.toolStripSeparator5.Size = new System.Drawing.Size(6, 31);
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem1,
            this.toolStripSeparator7,
            this.toolStripMenuItem2,
            this.toolStripMenuItem3,
            this.toolStripMenuItem4,
            this.toolStripMenuItem5,
            this.toolStripSeparator8,
            this.toolStripMenuItem6});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(247, 170);
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new System.Drawing.Size(246, 22);
            this.toolStripMenuItem1.Text = "Межевой план";
            this.toolStripMenuItem1.Click += new System.EventHandler(this.toolStripMenuItem1_Click);
            // 
            // toolStripSeparator7
            // 
            this.toolStripSeparator7.Name = "toolStripSeparator7";
            this.toolStripSeparator7.Size = new System.Drawing.Size(243, 6);
            // 
            // toolStripMenuItem2
            // 
            this.toolStripMenuItem2.Name = "toolStripMenuItem2";
            this.toolStripMenuItem2.Size = new System.Drawing.Size(246, 22);
            this.toolStripMenuItem2.Text = "Технический план здания";
            this.toolStripMenuItem2.Click += new System.EventHandler(this.toolStripMenuItem2_Click);
            // 
            // toolStripMenuItem3
            // 
            this.toolStripMenuItem3.Name = "toolStripMenuItem3";
            this.toolStripMenuItem3.ShowShortcutKeys = false;
            this.toolStripMenuItem3.Size = new System.Drawing.Size(246, 22);
            this.toolStripMenuItem3.Text = "Технический план помещения";
            this.toolStripMenuItem3.Click += new System.EventHandler(this.toolStripMenuItem3_Click);
            // 
            // toolStripMenuItem4
            // 
            this.toolStripMenuItem4.Name = "toolStripMenuItem4";
            this.toolStripMenuItem4.Size = new System.Drawing.Size(246, 22);
            this.toolStripMenuItem4.Text = "Технический план сооружения";
            this.toolStripMenuItem4.Click += new System.EventHandler(this.toolStripMenuItem4_Click);
            // 
            // toolStripMenuItem5
            // 
            this.toolStripMenuItem5.Name = "toolStripMenuItem5";
            this.toolStripMenuItem5.Size = new System.Drawing.Size(246, 22);
            this.toolStripMenuItem5.Text = "Технический план ОНС";
            this.toolStripMenuItem5.Click += new System.EventHandler(this.toolStripMenuItem5_Click);
            // 
            // toolStripSeparator8
            // 
            this.toolStripSeparator8.Name = "toolStripSeparator8";
            this.toolStripSeparator8.Size = new System.Drawing.Size(243, 6);
            // 
            // toolStripMenuItem6
            // 
            this.toolStripMenuItem6.Name = "toolStripMenuItem6";
            this.toolStripMenuItem6.Size = new System.Drawing.Size(246, 22);
            this.toolStripMenuItem6.Text = "Акт обследования";
            this.toolStripMenuItem6.Click += new System.EventHandler(this.toolStripMenuItem6_Click);
            // 
            // ucRequest
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.lstStrax);
            this.Controls.Add(this.toolStrip1);
            this.Name = "ucRequest";
            this.Size = new System.Drawing.Size(683, 367);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.contextMenuStrip1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        private alvaVel.ucTextGrid lstStrax;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton tsArxive;
        private System.Windows.Forms.ToolStripButton tsRestore;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripDropDownButton tsSetupView;
        private System.Windows.Forms.ToolStripMenuItem tsFilterArxive;
        private System.Windows.Forms.ToolStripMenuItem tsFilterActual;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripMenuItem tsFilterAll;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripButton tsRefreshStatus;
        private System.Windows.Forms.ToolStripButton tsCopy;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        private System.Windows.Forms.ToolStripButton toolStripButton1;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator6;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem1;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator7;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem2;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem3;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem4;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem5;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator8;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem6;
    }
}
