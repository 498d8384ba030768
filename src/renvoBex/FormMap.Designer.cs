namespace renvoBex
{
    partial class FormMap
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

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormMap));
            this.tsMainContainer = new System.Windows.Forms.ToolStripContainer();
            this.statusMapInfo = new System.Windows.Forms.StatusStrip();
            this.tssMapInfo = new System.Windows.Forms.ToolStripSplitButton();
            this.tssPosition = new System.Windows.Forms.ToolStripMenuItem();
            this.tssScale = new System.Windows.Forms.ToolStripMenuItem();
            this.tssZoom = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripStatusLabel1 = new System.Windows.Forms.ToolStripStatusLabel();
            this.tssEdit = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabel2 = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabel3 = new System.Windows.Forms.ToolStripStatusLabel();
            this.PanelMap = new System.Windows.Forms.Panel();
            this.MainMenu = new System.Windows.Forms.MenuStrip();
            this.miMain = new System.Windows.Forms.ToolStripMenuItem();
            this.miOpen = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator13 = new System.Windows.Forms.ToolStripSeparator();
            this.miExport = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator17 = new System.Windows.Forms.ToolStripSeparator();
            this.miImport = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator16 = new System.Windows.Forms.ToolStripSeparator();
            this.miExit = new System.Windows.Forms.ToolStripMenuItem();
            this.miEdit = new System.Windows.Forms.ToolStripMenuItem();
            this.miUndo = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator14 = new System.Windows.Forms.ToolStripSeparator();
            this.miRollBack = new System.Windows.Forms.ToolStripMenuItem();
            this.miCommit = new System.Windows.Forms.ToolStripMenuItem();
            this.miView = new System.Windows.Forms.ToolStripMenuItem();
            this.miSelect = new System.Windows.Forms.ToolStripMenuItem();
            this.miSelectObject = new System.Windows.Forms.ToolStripMenuItem();
            this.miSelectRect = new System.Windows.Forms.ToolStripMenuItem();
            this.miSelectCircle = new System.Windows.Forms.ToolStripMenuItem();
            this.miSelectLine = new System.Windows.Forms.ToolStripMenuItem();
            this.miSelectRegion = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.miZoomIn = new System.Windows.Forms.ToolStripMenuItem();
            this.miZoomOut = new System.Windows.Forms.ToolStripMenuItem();
            this.miZoom = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.miMove = new System.Windows.Forms.ToolStripMenuItem();
            this.miOperation = new System.Windows.Forms.ToolStripMenuItem();
            this.mi_1610 = new System.Windows.Forms.ToolStripMenuItem();
            this.mi_1611 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.mi_1605 = new System.Windows.Forms.ToolStripMenuItem();
            this.mi_1621 = new System.Windows.Forms.ToolStripMenuItem();
            this.mi_1606 = new System.Windows.Forms.ToolStripMenuItem();
            this.mi_1616 = new System.Windows.Forms.ToolStripMenuItem();
            this.mi_1617 = new System.Windows.Forms.ToolStripMenuItem();
            this.mi_1622 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
            this.mi_1612 = new System.Windows.Forms.ToolStripMenuItem();
            this.mi_1613 = new System.Windows.Forms.ToolStripMenuItem();
            this.mi_1614 = new System.Windows.Forms.ToolStripMenuItem();
            this.mi_1623 = new System.Windows.Forms.ToolStripMenuItem();
            this.mi_1626 = new System.Windows.Forms.ToolStripMenuItem();
            this.mi_1615 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator7 = new System.Windows.Forms.ToolStripSeparator();
            this.mi_1618 = new System.Windows.Forms.ToolStripMenuItem();
            this.mi_1619 = new System.Windows.Forms.ToolStripMenuItem();
            this.mi_1620 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator8 = new System.Windows.Forms.ToolStripSeparator();
            this.mi_1624 = new System.Windows.Forms.ToolStripMenuItem();
            this.mi_1625 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator9 = new System.Windows.Forms.ToolStripSeparator();
            this.mi_1602 = new System.Windows.Forms.ToolStripMenuItem();
            this.mi_1603 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator10 = new System.Windows.Forms.ToolStripSeparator();
            this.mi_1607 = new System.Windows.Forms.ToolStripMenuItem();
            this.mi_1604 = new System.Windows.Forms.ToolStripMenuItem();
            this.miPenal = new System.Windows.Forms.ToolStripMenuItem();
            this.mi_1601 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator11 = new System.Windows.Forms.ToolStripSeparator();
            this.mi_1711 = new System.Windows.Forms.ToolStripMenuItem();
            this.mi_1712 = new System.Windows.Forms.ToolStripMenuItem();
            this.mi_1713 = new System.Windows.Forms.ToolStripMenuItem();
            this.mi_1716 = new System.Windows.Forms.ToolStripMenuItem();
            this.mi_1714 = new System.Windows.Forms.ToolStripMenuItem();
            this.mi_1715 = new System.Windows.Forms.ToolStripMenuItem();
            this.mi_1717 = new System.Windows.Forms.ToolStripMenuItem();
            this.mi_1718 = new System.Windows.Forms.ToolStripMenuItem();
            this.mi_1709 = new System.Windows.Forms.ToolStripMenuItem();
            this.mi_1719 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator12 = new System.Windows.Forms.ToolStripSeparator();
            this.mi_1723 = new System.Windows.Forms.ToolStripMenuItem();
            this.miMap = new System.Windows.Forms.ToolStripMenuItem();
            this.miLayer = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.miChangeView = new System.Windows.Forms.ToolStripMenuItem();
            this.miLayerView = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator19 = new System.Windows.Forms.ToolStripSeparator();
            this.miDisplayLayer = new System.Windows.Forms.ToolStripMenuItem();
            this.miSelectLayer = new System.Windows.Forms.ToolStripMenuItem();
            this.miEditLayer = new System.Windows.Forms.ToolStripMenuItem();
            this.tsMain = new System.Windows.Forms.ToolStrip();
            this.tbSelect = new System.Windows.Forms.ToolStripButton();
            this.tbZoomIn = new System.Windows.Forms.ToolStripButton();
            this.tbZoomOut = new System.Windows.Forms.ToolStripButton();
            this.tbZoom = new System.Windows.Forms.ToolStripButton();
            this.tbMove = new System.Windows.Forms.ToolStripButton();
            this.tsRulet = new System.Windows.Forms.ToolStripButton();
            this.toolStripComboBox1 = new System.Windows.Forms.ToolStripSeparator();
            this.tbLayer = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator21 = new System.Windows.Forms.ToolStripSeparator();
            this.usTools = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator15 = new System.Windows.Forms.ToolStripSeparator();
            this.usAddObject = new System.Windows.Forms.ToolStripSplitButton();
            this.usAddObjectInteraktiv = new System.Windows.Forms.ToolStripMenuItem();
            this.usAddObjectCoordinat = new System.Windows.Forms.ToolStripMenuItem();
            this.usAddObjectImport = new System.Windows.Forms.ToolStripMenuItem();
            this.usEdit = new System.Windows.Forms.ToolStripButton();
            this.usCombine = new System.Windows.Forms.ToolStripButton();
            this.usMove = new System.Windows.Forms.ToolStripButton();
            this.usDiv = new System.Windows.Forms.ToolStripSplitButton();
            this.usDivPolygon = new System.Windows.Forms.ToolStripMenuItem();
            this.usDivPLine = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator18 = new System.Windows.Forms.ToolStripSeparator();
            this.usDivInteractive = new System.Windows.Forms.ToolStripMenuItem();
            this.usDivSetTarget = new System.Windows.Forms.ToolStripMenuItem();
            this.usDivSetDivider = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator20 = new System.Windows.Forms.ToolStripSeparator();
            this.usRunDiv = new System.Windows.Forms.ToolStripMenuItem();
            this.usTZ = new System.Windows.Forms.ToolStripButton();
            this.usDecomposition = new System.Windows.Forms.ToolStripButton();
            this.usCopyObject = new System.Windows.Forms.ToolStripButton();
            this.usCopyStat = new System.Windows.Forms.ToolStripButton();
            this.openFileDlg = new System.Windows.Forms.OpenFileDialog();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.miGetObject = new System.Windows.Forms.ToolStripButton();
            this.openFileMIF = new System.Windows.Forms.OpenFileDialog();
            this.tsMainContainer.BottomToolStripPanel.SuspendLayout();
            this.tsMainContainer.ContentPanel.SuspendLayout();
            this.tsMainContainer.TopToolStripPanel.SuspendLayout();
            this.tsMainContainer.SuspendLayout();
            this.statusMapInfo.SuspendLayout();
            this.MainMenu.SuspendLayout();
            this.tsMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // tsMainContainer
            // 
            // 
            // tsMainContainer.BottomToolStripPanel
            // 
            this.tsMainContainer.BottomToolStripPanel.Controls.Add(this.statusMapInfo);
            // 
            // tsMainContainer.ContentPanel
            // 
            this.tsMainContainer.ContentPanel.AutoScroll = true;
            this.tsMainContainer.ContentPanel.Controls.Add(this.PanelMap);
            this.tsMainContainer.ContentPanel.Size = new System.Drawing.Size(589, 306);
            this.tsMainContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tsMainContainer.Location = new System.Drawing.Point(0, 0);
            this.tsMainContainer.Name = "tsMainContainer";
            this.tsMainContainer.Size = new System.Drawing.Size(589, 373);
            this.tsMainContainer.TabIndex = 4;
            this.tsMainContainer.Text = "toolStripContainer1";
            // 
            // tsMainContainer.TopToolStripPanel
            // 
            this.tsMainContainer.TopToolStripPanel.Controls.Add(this.MainMenu);
            this.tsMainContainer.TopToolStripPanel.Controls.Add(this.tsMain);
            // 
            // statusMapInfo
            // 
            this.statusMapInfo.AutoSize = false;
            this.statusMapInfo.BackColor = System.Drawing.SystemColors.ControlLight;
            this.statusMapInfo.Dock = System.Windows.Forms.DockStyle.None;
            this.statusMapInfo.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tssMapInfo,
            this.toolStripStatusLabel1,
            this.tssEdit,
            this.toolStripStatusLabel2,
            this.toolStripStatusLabel3});
            this.statusMapInfo.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.Flow;
            this.statusMapInfo.Location = new System.Drawing.Point(0, 0);
            this.statusMapInfo.Name = "statusMapInfo";
            this.statusMapInfo.Size = new System.Drawing.Size(589, 20);
            this.statusMapInfo.TabIndex = 4;
            this.statusMapInfo.Text = "Status";
            // 
            // tssMapInfo
            // 
            this.tssMapInfo.AutoSize = false;
            this.tssMapInfo.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tssMapInfo.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tssPosition,
            this.tssScale,
            this.tssZoom});
            this.tssMapInfo.Font = new System.Drawing.Font("Segoe UI", 8F);
            this.tssMapInfo.Image = ((System.Drawing.Image)(resources.GetObject("tssMapInfo.Image")));
            this.tssMapInfo.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.tssMapInfo.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tssMapInfo.Margin = new System.Windows.Forms.Padding(0);
            this.tssMapInfo.Name = "tssMapInfo";
            this.tssMapInfo.Size = new System.Drawing.Size(200, 20);
            this.tssMapInfo.Text = "Статус";
            this.tssMapInfo.TextImageRelation = System.Windows.Forms.TextImageRelation.TextAboveImage;
            // 
            // tssPosition
            // 
            this.tssPosition.Name = "tssPosition";
            this.tssPosition.Size = new System.Drawing.Size(195, 22);
            this.tssPosition.Text = "Координаты курсора";
            this.tssPosition.Click += new System.EventHandler(this.tssPosition_Click);
            // 
            // tssScale
            // 
            this.tssScale.Name = "tssScale";
            this.tssScale.Size = new System.Drawing.Size(195, 22);
            this.tssScale.Text = "Масштаб";
            this.tssScale.Click += new System.EventHandler(this.tssScale_Click);
            // 
            // tssZoom
            // 
            this.tssZoom.Name = "tssZoom";
            this.tssZoom.Size = new System.Drawing.Size(195, 22);
            this.tssZoom.Text = "Размер (Ширина окна)";
            this.tssZoom.Click += new System.EventHandler(this.tssZoom_Click);
            // 
            // toolStripStatusLabel1
            // 
            this.toolStripStatusLabel1.Name = "toolStripStatusLabel1";
            this.toolStripStatusLabel1.Size = new System.Drawing.Size(10, 15);
            this.toolStripStatusLabel1.Text = "|";
            // 
            // tssEdit
            // 
            this.tssEdit.Font = new System.Drawing.Font("Segoe UI", 8F);
            this.tssEdit.Name = "tssEdit";
            this.tssEdit.Size = new System.Drawing.Size(34, 13);
            this.tssEdit.Text = "Слои";
            // 
            // toolStripStatusLabel2
            // 
            this.toolStripStatusLabel2.Name = "toolStripStatusLabel2";
            this.toolStripStatusLabel2.Size = new System.Drawing.Size(10, 15);
            this.toolStripStatusLabel2.Text = "|";
            // 
            // toolStripStatusLabel3
            // 
            this.toolStripStatusLabel3.Name = "toolStripStatusLabel3";
            this.toolStripStatusLabel3.Size = new System.Drawing.Size(10, 15);
            this.toolStripStatusLabel3.Text = " ";
            // 
            // PanelMap
            // 
            this.PanelMap.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.PanelMap.Dock = System.Windows.Forms.DockStyle.Fill;
            this.PanelMap.Location = new System.Drawing.Point(0, 0);
            this.PanelMap.Name = "PanelMap";
            this.PanelMap.Size = new System.Drawing.Size(589, 306);
            this.PanelMap.TabIndex = 3;
            this.PanelMap.Resize += new System.EventHandler(this.PanelMap_Resize);
            // 
            // MainMenu
            // 
            this.MainMenu.Dock = System.Windows.Forms.DockStyle.None;
            this.MainMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.miMain,
            this.miEdit,
            this.miView,
            this.miOperation,
            this.miPenal,
            this.miMap});
            this.MainMenu.Location = new System.Drawing.Point(0, 0);
            this.MainMenu.Name = "MainMenu";
            this.MainMenu.Size = new System.Drawing.Size(589, 24);
            this.MainMenu.TabIndex = 1;
            this.MainMenu.Text = "menuStrip1";
            // 
            // miMain
            // 
            this.miMain.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.miOpen,
            this.toolStripSeparator13,
            this.miExport,
            this.toolStripSeparator17,
            this.miImport,
            this.toolStripMenuItem1,
            this.toolStripSeparator16,
            this.miExit});
            this.miMain.Name = "miMain";
            this.miMain.Size = new System.Drawing.Size(48, 20);
            this.miMain.Text = "Файл";
            // 
            // miOpen
            // 
            this.miOpen.Name = "miOpen";
            this.miOpen.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.O | System.Windows.Forms.Keys.Control)));
            this.miOpen.Size = new System.Drawing.Size(197, 22);
            this.miOpen.Text = "Открыть карту";
            this.miOpen.Click += new System.EventHandler(this.miOpen_Click);
            // 
            // toolStripSeparator13
            // 
            this.toolStripSeparator13.Name = "toolStripSeparator13";
            this.toolStripSeparator13.Size = new System.Drawing.Size(194, 6);
            // 
            // miExport
            // 
            this.miExport.Name = "miExport";
            this.miExport.Size = new System.Drawing.Size(197, 22);
            this.miExport.Text = "Экспорт";
            this.miExport.Click += new System.EventHandler(this.miExport_Click);
            // 
            // toolStripSeparator17
            // 
            this.toolStripSeparator17.Name = "toolStripSeparator17";
            this.toolStripSeparator17.Size = new System.Drawing.Size(194, 6);
            // 
            // miImport
            // 
            this.miImport.Name = "miImport";
            this.miImport.Size = new System.Drawing.Size(197, 22);
            this.miImport.Text = "Импорт";
            this.miImport.Click += new System.EventHandler(this.miImport_Click);
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new System.Drawing.Size(197, 22);
            this.toolStripMenuItem1.Text = "Импорт MID/MIF";
            this.toolStripMenuItem1.Click += new System.EventHandler(this.toolStripMenuItem1_Click);
            // 
            // toolStripSeparator16
            // 
            this.toolStripSeparator16.Name = "toolStripSeparator16";
            this.toolStripSeparator16.Size = new System.Drawing.Size(194, 6);
            // 
            // miExit
            // 
            this.miExit.Name = "miExit";
            this.miExit.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.X | System.Windows.Forms.Keys.Alt)));
            this.miExit.Size = new System.Drawing.Size(197, 22);
            this.miExit.Text = "Выход";
            this.miExit.Click += new System.EventHandler(this.miExit_Click);
            // 
            // miEdit
            // 
            this.miEdit.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.miUndo,
            this.toolStripSeparator14,
            this.miRollBack,
            this.miCommit});
            this.miEdit.Name = "miEdit";
            this.miEdit.Size = new System.Drawing.Size(59, 20);
            this.miEdit.Text = "Правка";
            // 
            // miUndo
            // 
            this.miUndo.Name = "miUndo";
            this.miUndo.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Z | System.Windows.Forms.Keys.Control)));
            this.miUndo.Size = new System.Drawing.Size(212, 22);
            this.miUndo.Text = "Отменить";
            this.miUndo.Click += new System.EventHandler(this.tbUndo_Click);
            // 
            // toolStripSeparator14
            // 
            this.toolStripSeparator14.Name = "toolStripSeparator14";
            this.toolStripSeparator14.Size = new System.Drawing.Size(209, 6);
            // 
            // miRollBack
            // 
            this.miRollBack.Name = "miRollBack";
            this.miRollBack.Size = new System.Drawing.Size(212, 22);
            this.miRollBack.Text = "Отменить все изменения";
            this.miRollBack.Click += new System.EventHandler(this.tbRollback_Click);
            // 
            // miCommit
            // 
            this.miCommit.Name = "miCommit";
            this.miCommit.Size = new System.Drawing.Size(212, 22);
            this.miCommit.Text = "Принять все изменения";
            this.miCommit.Click += new System.EventHandler(this.tbCommit_Click);
            // 
            // miView
            // 
            this.miView.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.miSelect,
            this.toolStripSeparator1,
            this.miZoomIn,
            this.miZoomOut,
            this.miZoom,
            this.toolStripSeparator3,
            this.miMove});
            this.miView.Name = "miView";
            this.miView.Size = new System.Drawing.Size(56, 20);
            this.miView.Text = "Выбор";
            // 
            // miSelect
            // 
            this.miSelect.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.miSelectObject,
            this.miSelectRect,
            this.miSelectCircle,
            this.miSelectLine,
            this.miSelectRegion});
            this.miSelect.Image = ((System.Drawing.Image)(resources.GetObject("miSelect.Image")));
            this.miSelect.ImageTransparentColor = System.Drawing.Color.Fuchsia;
            this.miSelect.Name = "miSelect";
            this.miSelect.Size = new System.Drawing.Size(154, 22);
            this.miSelect.Text = "Выбор";
            // 
            // miSelectObject
            // 
            this.miSelectObject.Image = ((System.Drawing.Image)(resources.GetObject("miSelectObject.Image")));
            this.miSelectObject.ImageTransparentColor = System.Drawing.Color.Fuchsia;
            this.miSelectObject.Name = "miSelectObject";
            this.miSelectObject.Size = new System.Drawing.Size(186, 22);
            this.miSelectObject.Text = "Выбор";
            this.miSelectObject.Click += new System.EventHandler(this.tbSelect_Click);
            // 
            // miSelectRect
            // 
            this.miSelectRect.Image = ((System.Drawing.Image)(resources.GetObject("miSelectRect.Image")));
            this.miSelectRect.ImageTransparentColor = System.Drawing.Color.Fuchsia;
            this.miSelectRect.Name = "miSelectRect";
            this.miSelectRect.Size = new System.Drawing.Size(186, 22);
            this.miSelectRect.Text = "Выбор в рамке";
            this.miSelectRect.Click += new System.EventHandler(this.tbSelectRect_Click);
            // 
            // miSelectCircle
            // 
            this.miSelectCircle.Image = ((System.Drawing.Image)(resources.GetObject("miSelectCircle.Image")));
            this.miSelectCircle.ImageTransparentColor = System.Drawing.Color.Fuchsia;
            this.miSelectCircle.Name = "miSelectCircle";
            this.miSelectCircle.Size = new System.Drawing.Size(186, 22);
            this.miSelectCircle.Text = "Выбор в круге";
            this.miSelectCircle.Click += new System.EventHandler(this.tbSelectCircle_Click);
            // 
            // miSelectLine
            // 
            this.miSelectLine.Image = ((System.Drawing.Image)(resources.GetObject("miSelectLine.Image")));
            this.miSelectLine.ImageTransparentColor = System.Drawing.Color.Fuchsia;
            this.miSelectLine.Name = "miSelectLine";
            this.miSelectLine.Size = new System.Drawing.Size(186, 22);
            this.miSelectLine.Text = "Выбор в полилинии";
            this.miSelectLine.Click += new System.EventHandler(this.tbSelectLine_Click);
            // 
            // miSelectRegion
            // 
            this.miSelectRegion.Image = ((System.Drawing.Image)(resources.GetObject("miSelectRegion.Image")));
            this.miSelectRegion.ImageTransparentColor = System.Drawing.Color.Fuchsia;
            this.miSelectRegion.Name = "miSelectRegion";
            this.miSelectRegion.Size = new System.Drawing.Size(186, 22);
            this.miSelectRegion.Text = "Выбор в области";
            this.miSelectRegion.Click += new System.EventHandler(this.tbSelectRegion_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(151, 6);
            // 
            // miZoomIn
            // 
            this.miZoomIn.Image = ((System.Drawing.Image)(resources.GetObject("miZoomIn.Image")));
            this.miZoomIn.ImageTransparentColor = System.Drawing.Color.Fuchsia;
            this.miZoomIn.Name = "miZoomIn";
            this.miZoomIn.Size = new System.Drawing.Size(154, 22);
            this.miZoomIn.Text = "Увеличить";
            this.miZoomIn.Click += new System.EventHandler(this.tbZoomIn_Click);
            // 
            // miZoomOut
            // 
            this.miZoomOut.Image = ((System.Drawing.Image)(resources.GetObject("miZoomOut.Image")));
            this.miZoomOut.ImageTransparentColor = System.Drawing.Color.Fuchsia;
            this.miZoomOut.Name = "miZoomOut";
            this.miZoomOut.Size = new System.Drawing.Size(154, 22);
            this.miZoomOut.Text = "Уменьшить";
            this.miZoomOut.Click += new System.EventHandler(this.tbZoomOut_Click);
            // 
            // miZoom
            // 
            this.miZoom.Image = ((System.Drawing.Image)(resources.GetObject("miZoom.Image")));
            this.miZoom.ImageTransparentColor = System.Drawing.Color.Fuchsia;
            this.miZoom.Name = "miZoom";
            this.miZoom.Size = new System.Drawing.Size(154, 22);
            this.miZoom.Text = "1:1";
            this.miZoom.Click += new System.EventHandler(this.tbZoom_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(151, 6);
            // 
            // miMove
            // 
            this.miMove.Image = ((System.Drawing.Image)(resources.GetObject("miMove.Image")));
            this.miMove.ImageTransparentColor = System.Drawing.Color.Fuchsia;
            this.miMove.Name = "miMove";
            this.miMove.Size = new System.Drawing.Size(154, 22);
            this.miMove.Text = "Перемещение";
            this.miMove.Click += new System.EventHandler(this.tbMove_Click);
            // 
            // miOperation
            // 
            this.miOperation.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mi_1610,
            this.mi_1611,
            this.toolStripSeparator4,
            this.mi_1605,
            this.mi_1621,
            this.mi_1606,
            this.mi_1616,
            this.mi_1617,
            this.mi_1622,
            this.toolStripSeparator6,
            this.mi_1612,
            this.mi_1613,
            this.mi_1614,
            this.mi_1623,
            this.mi_1626,
            this.mi_1615,
            this.toolStripSeparator7,
            this.mi_1618,
            this.mi_1619,
            this.mi_1620,
            this.toolStripSeparator8,
            this.mi_1624,
            this.mi_1625,
            this.toolStripSeparator9,
            this.mi_1602,
            this.mi_1603,
            this.toolStripSeparator10,
            this.mi_1607,
            this.mi_1604});
            this.miOperation.Name = "miOperation";
            this.miOperation.Size = new System.Drawing.Size(75, 20);
            this.miOperation.Text = "Операции";
            this.miOperation.DropDownOpening += new System.EventHandler(this.miOperation_DropDownOpening);
            // 
            // mi_1610
            // 
            this.mi_1610.Name = "mi_1610";
            this.mi_1610.Size = new System.Drawing.Size(255, 22);
            this.mi_1610.Text = "Выбрать изменяемый объект";
            this.mi_1610.Click += new System.EventHandler(this.mi_1610_Click);
            // 
            // mi_1611
            // 
            this.mi_1611.Name = "mi_1611";
            this.mi_1611.Size = new System.Drawing.Size(255, 22);
            this.mi_1611.Text = "Освободить изменяемый объект";
            this.mi_1611.Click += new System.EventHandler(this.mi_1611_Click);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(252, 6);
            // 
            // mi_1605
            // 
            this.mi_1605.Name = "mi_1605";
            this.mi_1605.Size = new System.Drawing.Size(255, 22);
            this.mi_1605.Text = "Объединить";
            this.mi_1605.Click += new System.EventHandler(this.mi_1605_Click);
            // 
            // mi_1621
            // 
            this.mi_1621.Name = "mi_1621";
            this.mi_1621.Size = new System.Drawing.Size(255, 22);
            this.mi_1621.Text = "Разъединить";
            this.mi_1621.Click += new System.EventHandler(this.mi_1621_Click);
            // 
            // mi_1606
            // 
            this.mi_1606.Name = "mi_1606";
            this.mi_1606.Size = new System.Drawing.Size(255, 22);
            this.mi_1606.Text = "Буферные зоны";
            this.mi_1606.Click += new System.EventHandler(this.mi_1606_Click);
            // 
            // mi_1616
            // 
            this.mi_1616.Name = "mi_1616";
            this.mi_1616.Size = new System.Drawing.Size(255, 22);
            this.mi_1616.Text = "Оконтурить объекты";
            this.mi_1616.Click += new System.EventHandler(this.mi_1616_Click);
            // 
            // mi_1617
            // 
            this.mi_1617.Name = "mi_1617";
            this.mi_1617.Size = new System.Drawing.Size(255, 22);
            this.mi_1617.Text = "Замкнуть";
            this.mi_1617.Click += new System.EventHandler(this.mi_1617_Click);
            // 
            // mi_1622
            // 
            this.mi_1622.Name = "mi_1622";
            this.mi_1622.Size = new System.Drawing.Size(255, 22);
            this.mi_1622.Text = "Полигоны Вороного";
            this.mi_1622.Click += new System.EventHandler(this.mi_1622_Click);
            // 
            // toolStripSeparator6
            // 
            this.toolStripSeparator6.Name = "toolStripSeparator6";
            this.toolStripSeparator6.Size = new System.Drawing.Size(252, 6);
            // 
            // mi_1612
            // 
            this.mi_1612.Name = "mi_1612";
            this.mi_1612.Size = new System.Drawing.Size(255, 22);
            this.mi_1612.Text = "Разрезать";
            this.mi_1612.Click += new System.EventHandler(this.mi_1612_Click);
            // 
            // mi_1613
            // 
            this.mi_1613.Name = "mi_1613";
            this.mi_1613.Size = new System.Drawing.Size(255, 22);
            this.mi_1613.Text = "Удалить часть";
            this.mi_1613.Click += new System.EventHandler(this.mi_1613_Click);
            // 
            // mi_1614
            // 
            this.mi_1614.Name = "mi_1614";
            this.mi_1614.Size = new System.Drawing.Size(255, 22);
            this.mi_1614.Text = "Удалить внешнюю часть";
            this.mi_1614.Click += new System.EventHandler(this.mi_1614_Click);
            // 
            // mi_1623
            // 
            this.mi_1623.Name = "mi_1623";
            this.mi_1623.Size = new System.Drawing.Size(255, 22);
            this.mi_1623.Text = "Разрезать полилинией";
            this.mi_1623.Click += new System.EventHandler(this.mi_1623_Click);
            // 
            // mi_1626
            // 
            this.mi_1626.Name = "mi_1626";
            this.mi_1626.Size = new System.Drawing.Size(255, 22);
            this.mi_1626.Text = "Разделить полилинию в узле";
            this.mi_1626.Click += new System.EventHandler(this.mi_1626_Click);
            // 
            // mi_1615
            // 
            this.mi_1615.Name = "mi_1615";
            this.mi_1615.Size = new System.Drawing.Size(255, 22);
            this.mi_1615.Text = "Добавить узлы";
            this.mi_1615.Click += new System.EventHandler(this.mi_1615_Click);
            // 
            // toolStripSeparator7
            // 
            this.toolStripSeparator7.Name = "toolStripSeparator7";
            this.toolStripSeparator7.Size = new System.Drawing.Size(252, 6);
            // 
            // mi_1618
            // 
            this.mi_1618.Name = "mi_1618";
            this.mi_1618.Size = new System.Drawing.Size(255, 22);
            this.mi_1618.Text = "Проверка полигонов";
            this.mi_1618.Click += new System.EventHandler(this.mi_1618_Click);
            // 
            // mi_1619
            // 
            this.mi_1619.Name = "mi_1619";
            this.mi_1619.Size = new System.Drawing.Size(255, 22);
            this.mi_1619.Text = "Коррекция топологии";
            this.mi_1619.Click += new System.EventHandler(this.mi_1619_Click);
            // 
            // mi_1620
            // 
            this.mi_1620.Name = "mi_1620";
            this.mi_1620.Size = new System.Drawing.Size(255, 22);
            this.mi_1620.Text = "Совмещение и генерализация";
            this.mi_1620.Click += new System.EventHandler(this.mi_1620_Click);
            // 
            // toolStripSeparator8
            // 
            this.toolStripSeparator8.Name = "toolStripSeparator8";
            this.toolStripSeparator8.Size = new System.Drawing.Size(252, 6);
            // 
            // mi_1624
            // 
            this.mi_1624.Name = "mi_1624";
            this.mi_1624.Size = new System.Drawing.Size(255, 22);
            this.mi_1624.Text = "Сдвиг";
            this.mi_1624.Click += new System.EventHandler(this.mi_1624_Click);
            // 
            // mi_1625
            // 
            this.mi_1625.Name = "mi_1625";
            this.mi_1625.Size = new System.Drawing.Size(255, 22);
            this.mi_1625.Text = "Поворот";
            this.mi_1625.Click += new System.EventHandler(this.mi_1625_Click);
            // 
            // toolStripSeparator9
            // 
            this.toolStripSeparator9.Name = "toolStripSeparator9";
            this.toolStripSeparator9.Size = new System.Drawing.Size(252, 6);
            // 
            // mi_1602
            // 
            this.mi_1602.Name = "mi_1602";
            this.mi_1602.Size = new System.Drawing.Size(255, 22);
            this.mi_1602.Text = "Сгладить углы";
            this.mi_1602.Click += new System.EventHandler(this.mi_1602_Click);
            // 
            // mi_1603
            // 
            this.mi_1603.Name = "mi_1603";
            this.mi_1603.Size = new System.Drawing.Size(255, 22);
            this.mi_1603.Text = "Обнажить углы";
            this.mi_1603.Click += new System.EventHandler(this.mi_1603_Click);
            // 
            // toolStripSeparator10
            // 
            this.toolStripSeparator10.Name = "toolStripSeparator10";
            this.toolStripSeparator10.Size = new System.Drawing.Size(252, 6);
            // 
            // mi_1607
            // 
            this.mi_1607.Name = "mi_1607";
            this.mi_1607.Size = new System.Drawing.Size(255, 22);
            this.mi_1607.Text = "Превратить в области";
            this.mi_1607.Click += new System.EventHandler(this.mi_1607_Click);
            // 
            // mi_1604
            // 
            this.mi_1604.Name = "mi_1604";
            this.mi_1604.Size = new System.Drawing.Size(255, 22);
            this.mi_1604.Text = "Превратить в полилинии";
            this.mi_1604.Click += new System.EventHandler(this.mi_1604_Click);
            // 
            // miPenal
            // 
            this.miPenal.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mi_1601,
            this.toolStripSeparator11,
            this.mi_1711,
            this.mi_1712,
            this.mi_1713,
            this.mi_1716,
            this.mi_1714,
            this.mi_1715,
            this.mi_1717,
            this.mi_1718,
            this.mi_1709,
            this.mi_1719,
            this.toolStripSeparator12,
            this.mi_1723});
            this.miPenal.Name = "miPenal";
            this.miPenal.Size = new System.Drawing.Size(54, 20);
            this.miPenal.Text = "Пенал";
            this.miPenal.DropDownOpening += new System.EventHandler(this.miPenal_DropDownOpening);
            // 
            // mi_1601
            // 
            this.mi_1601.Name = "mi_1601";
            this.mi_1601.Size = new System.Drawing.Size(239, 22);
            this.mi_1601.Text = "Изменить форму";
            this.mi_1601.Click += new System.EventHandler(this.mi_1601_Click);
            // 
            // toolStripSeparator11
            // 
            this.toolStripSeparator11.Name = "toolStripSeparator11";
            this.toolStripSeparator11.Size = new System.Drawing.Size(236, 6);
            // 
            // mi_1711
            // 
            this.mi_1711.Name = "mi_1711";
            this.mi_1711.Size = new System.Drawing.Size(239, 22);
            this.mi_1711.Text = "Точка";
            this.mi_1711.Click += new System.EventHandler(this.mi_1711_Click);
            // 
            // mi_1712
            // 
            this.mi_1712.Name = "mi_1712";
            this.mi_1712.Size = new System.Drawing.Size(239, 22);
            this.mi_1712.Text = "Линия";
            this.mi_1712.Visible = false;
            this.mi_1712.Click += new System.EventHandler(this.mi_1712_Click);
            // 
            // mi_1713
            // 
            this.mi_1713.Name = "mi_1713";
            this.mi_1713.Size = new System.Drawing.Size(239, 22);
            this.mi_1713.Text = "Полилиния";
            this.mi_1713.Click += new System.EventHandler(this.mi_1713_Click);
            // 
            // mi_1716
            // 
            this.mi_1716.Name = "mi_1716";
            this.mi_1716.Size = new System.Drawing.Size(239, 22);
            this.mi_1716.Text = "Дуга";
            this.mi_1716.Click += new System.EventHandler(this.mi_1716_Click);
            // 
            // mi_1714
            // 
            this.mi_1714.Name = "mi_1714";
            this.mi_1714.Size = new System.Drawing.Size(239, 22);
            this.mi_1714.Text = "Полигон";
            this.mi_1714.Click += new System.EventHandler(this.mi_1714_Click);
            // 
            // mi_1715
            // 
            this.mi_1715.Name = "mi_1715";
            this.mi_1715.Size = new System.Drawing.Size(239, 22);
            this.mi_1715.Text = "Эллипс";
            this.mi_1715.Click += new System.EventHandler(this.mi_1715_Click);
            // 
            // mi_1717
            // 
            this.mi_1717.Name = "mi_1717";
            this.mi_1717.Size = new System.Drawing.Size(239, 22);
            this.mi_1717.Text = "Прямоугольник";
            this.mi_1717.Click += new System.EventHandler(this.mi_1717_Click);
            // 
            // mi_1718
            // 
            this.mi_1718.Name = "mi_1718";
            this.mi_1718.Size = new System.Drawing.Size(239, 22);
            this.mi_1718.Text = "Скругленный прямоугольник";
            this.mi_1718.Click += new System.EventHandler(this.mi_1718_Click);
            // 
            // mi_1709
            // 
            this.mi_1709.Name = "mi_1709";
            this.mi_1709.Size = new System.Drawing.Size(239, 22);
            this.mi_1709.Text = "Текст";
            this.mi_1709.Click += new System.EventHandler(this.mi_1709_Click);
            // 
            // mi_1719
            // 
            this.mi_1719.Name = "mi_1719";
            this.mi_1719.Size = new System.Drawing.Size(239, 22);
            this.mi_1719.Text = "Рамка";
            this.mi_1719.Click += new System.EventHandler(this.mi_1719_Click);
            // 
            // toolStripSeparator12
            // 
            this.toolStripSeparator12.Name = "toolStripSeparator12";
            this.toolStripSeparator12.Size = new System.Drawing.Size(236, 6);
            // 
            // mi_1723
            // 
            this.mi_1723.Name = "mi_1723";
            this.mi_1723.Size = new System.Drawing.Size(239, 22);
            this.mi_1723.Text = "Добавить узел";
            this.mi_1723.Click += new System.EventHandler(this.mi_1723_Click);
            // 
            // miMap
            // 
            this.miMap.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.miLayer,
            this.toolStripSeparator5,
            this.miChangeView,
            this.miLayerView,
            this.toolStripSeparator19,
            this.miDisplayLayer,
            this.miSelectLayer,
            this.miEditLayer});
            this.miMap.Name = "miMap";
            this.miMap.Size = new System.Drawing.Size(50, 20);
            this.miMap.Text = "Карта";
            this.miMap.DropDownOpening += new System.EventHandler(this.miMap_DropDownOpening);
            // 
            // miLayer
            // 
            this.miLayer.Image = ((System.Drawing.Image)(resources.GetObject("miLayer.Image")));
            this.miLayer.ImageTransparentColor = System.Drawing.Color.Fuchsia;
            this.miLayer.Name = "miLayer";
            this.miLayer.Size = new System.Drawing.Size(219, 22);
            this.miLayer.Text = "Управление слоями";
            this.miLayer.Click += new System.EventHandler(this.tbLayer_Click);
            // 
            // toolStripSeparator5
            // 
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            this.toolStripSeparator5.Size = new System.Drawing.Size(216, 6);
            // 
            // miChangeView
            // 
            this.miChangeView.Name = "miChangeView";
            this.miChangeView.Size = new System.Drawing.Size(219, 22);
            this.miChangeView.Text = "Показать по-другому";
            this.miChangeView.Click += new System.EventHandler(this.miChangeView_Click);
            // 
            // miLayerView
            // 
            this.miLayerView.Name = "miLayerView";
            this.miLayerView.Size = new System.Drawing.Size(219, 22);
            this.miLayerView.Text = "Показать слой полностью";
            this.miLayerView.Click += new System.EventHandler(this.miLayerView_Click);
            // 
            // toolStripSeparator19
            // 
            this.toolStripSeparator19.Name = "toolStripSeparator19";
            this.toolStripSeparator19.Size = new System.Drawing.Size(216, 6);
            // 
            // miDisplayLayer
            // 
            this.miDisplayLayer.Name = "miDisplayLayer";
            this.miDisplayLayer.Size = new System.Drawing.Size(219, 22);
            this.miDisplayLayer.Text = "Видимость слоев";
            // 
            // miSelectLayer
            // 
            this.miSelectLayer.Name = "miSelectLayer";
            this.miSelectLayer.Size = new System.Drawing.Size(219, 22);
            this.miSelectLayer.Text = "Селекция слоев";
            // 
            // miEditLayer
            // 
            this.miEditLayer.Name = "miEditLayer";
            this.miEditLayer.Size = new System.Drawing.Size(219, 22);
            this.miEditLayer.Text = "Редактируемый слой";
            // 
            // tsMain
            // 
            this.tsMain.AutoSize = false;
            this.tsMain.Dock = System.Windows.Forms.DockStyle.None;
            this.tsMain.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.tsMain.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tbSelect,
            this.tbZoomIn,
            this.tbZoomOut,
            this.tbZoom,
            this.tbMove,
            this.tsRulet,
            this.toolStripComboBox1,
            this.tbLayer,
            this.toolStripSeparator21,
            this.usTools,
            this.toolStripSeparator15,
            this.usAddObject,
            this.usEdit,
            this.usCombine,
            this.usMove,
            this.usDiv,
            this.usTZ,
            this.usDecomposition,
            this.usCopyObject,
            this.usCopyStat,
            this.toolStripSeparator2,
            this.miGetObject});
            this.tsMain.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.Flow;
            this.tsMain.Location = new System.Drawing.Point(0, 24);
            this.tsMain.Name = "tsMain";
            this.tsMain.RenderMode = System.Windows.Forms.ToolStripRenderMode.Professional;
            this.tsMain.Size = new System.Drawing.Size(589, 23);
            this.tsMain.Stretch = true;
            this.tsMain.TabIndex = 0;
            // 
            // tbSelect
            // 
            this.tbSelect.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tbSelect.Image = ((System.Drawing.Image)(resources.GetObject("tbSelect.Image")));
            this.tbSelect.ImageTransparentColor = System.Drawing.Color.White;
            this.tbSelect.Name = "tbSelect";
            this.tbSelect.Size = new System.Drawing.Size(23, 20);
            this.tbSelect.Text = "Выбор";
            this.tbSelect.Click += new System.EventHandler(this.tbSelect_Click);
            // 
            // tbZoomIn
            // 
            this.tbZoomIn.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tbZoomIn.Image = ((System.Drawing.Image)(resources.GetObject("tbZoomIn.Image")));
            this.tbZoomIn.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tbZoomIn.Name = "tbZoomIn";
            this.tbZoomIn.Size = new System.Drawing.Size(23, 20);
            this.tbZoomIn.Text = "Увеличить";
            this.tbZoomIn.Click += new System.EventHandler(this.tbZoomIn_Click);
            // 
            // tbZoomOut
            // 
            this.tbZoomOut.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tbZoomOut.Image = ((System.Drawing.Image)(resources.GetObject("tbZoomOut.Image")));
            this.tbZoomOut.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tbZoomOut.Name = "tbZoomOut";
            this.tbZoomOut.Size = new System.Drawing.Size(23, 20);
            this.tbZoomOut.Text = "Уменьшить";
            this.tbZoomOut.Click += new System.EventHandler(this.tbZoomOut_Click);
            // 
            // tbZoom
            // 
            this.tbZoom.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tbZoom.Image = ((System.Drawing.Image)(resources.GetObject("tbZoom.Image")));
            this.tbZoom.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tbZoom.Name = "tbZoom";
            this.tbZoom.Size = new System.Drawing.Size(23, 20);
            this.tbZoom.Text = "Показать все";
            this.tbZoom.Click += new System.EventHandler(this.tbZoom_Click);
            // 
            // tbMove
            // 
            this.tbMove.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tbMove.Image = ((System.Drawing.Image)(resources.GetObject("tbMove.Image")));
            this.tbMove.ImageTransparentColor = System.Drawing.Color.White;
            this.tbMove.Name = "tbMove";
            this.tbMove.Size = new System.Drawing.Size(23, 20);
            this.tbMove.Text = "Перемещение";
            this.tbMove.Click += new System.EventHandler(this.tbMove_Click);
            // 
            // tsRulet
            // 
            this.tsRulet.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsRulet.Image = ((System.Drawing.Image)(resources.GetObject("tsRulet.Image")));
            this.tsRulet.ImageTransparentColor = System.Drawing.Color.White;
            this.tsRulet.Name = "tsRulet";
            this.tsRulet.Size = new System.Drawing.Size(23, 20);
            this.tsRulet.Text = "Линейка";
            this.tsRulet.Click += new System.EventHandler(this.tsRulet_Click);
            // 
            // toolStripComboBox1
            // 
            this.toolStripComboBox1.Name = "toolStripComboBox1";
            this.toolStripComboBox1.Size = new System.Drawing.Size(6, 23);
            // 
            // tbLayer
            // 
            this.tbLayer.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tbLayer.Image = ((System.Drawing.Image)(resources.GetObject("tbLayer.Image")));
            this.tbLayer.ImageTransparentColor = System.Drawing.Color.White;
            this.tbLayer.Name = "tbLayer";
            this.tbLayer.Size = new System.Drawing.Size(23, 20);
            this.tbLayer.Text = "Управление слоями";
            this.tbLayer.Click += new System.EventHandler(this.tbLayer_Click);
            // 
            // toolStripSeparator21
            // 
            this.toolStripSeparator21.Name = "toolStripSeparator21";
            this.toolStripSeparator21.Size = new System.Drawing.Size(6, 23);
            // 
            // usTools
            // 
            this.usTools.CheckOnClick = true;
            this.usTools.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.usTools.Image = ((System.Drawing.Image)(resources.GetObject("usTools.Image")));
            this.usTools.ImageTransparentColor = System.Drawing.Color.White;
            this.usTools.Name = "usTools";
            this.usTools.Size = new System.Drawing.Size(23, 20);
            this.usTools.Text = "Настройка слоев";
            this.usTools.CheckedChanged += new System.EventHandler(this.usTools_CheckedChanged);
            // 
            // toolStripSeparator15
            // 
            this.toolStripSeparator15.Name = "toolStripSeparator15";
            this.toolStripSeparator15.Size = new System.Drawing.Size(6, 23);
            // 
            // usAddObject
            // 
            this.usAddObject.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.usAddObject.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.usAddObjectInteraktiv,
            this.usAddObjectCoordinat,
            this.usAddObjectImport});
            this.usAddObject.Image = ((System.Drawing.Image)(resources.GetObject("usAddObject.Image")));
            this.usAddObject.ImageTransparentColor = System.Drawing.Color.Fuchsia;
            this.usAddObject.Name = "usAddObject";
            this.usAddObject.Size = new System.Drawing.Size(32, 20);
            this.usAddObject.Text = "Добавить объект";
            // 
            // usAddObjectInteraktiv
            // 
            this.usAddObjectInteraktiv.Name = "usAddObjectInteraktiv";
            this.usAddObjectInteraktiv.Size = new System.Drawing.Size(293, 22);
            this.usAddObjectInteraktiv.Text = "Добавить объект интерактивно";
            this.usAddObjectInteraktiv.Click += new System.EventHandler(this.miAddObjectInteraktiv_Click);
            // 
            // usAddObjectCoordinat
            // 
            this.usAddObjectCoordinat.Name = "usAddObjectCoordinat";
            this.usAddObjectCoordinat.Size = new System.Drawing.Size(293, 22);
            this.usAddObjectCoordinat.Text = "Добавить объект по координатам";
            this.usAddObjectCoordinat.Click += new System.EventHandler(this.miAddObjectCoordinat_Click);
            // 
            // usAddObjectImport
            // 
            this.usAddObjectImport.Name = "usAddObjectImport";
            this.usAddObjectImport.Size = new System.Drawing.Size(293, 22);
            this.usAddObjectImport.Text = "Добавить объект при помощи импорта";
            this.usAddObjectImport.Click += new System.EventHandler(this.miImport_Click);
            // 
            // usEdit
            // 
            this.usEdit.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.usEdit.Image = ((System.Drawing.Image)(resources.GetObject("usEdit.Image")));
            this.usEdit.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.usEdit.Name = "usEdit";
            this.usEdit.Size = new System.Drawing.Size(23, 20);
            this.usEdit.Text = "Редактирование объекта";
            this.usEdit.Click += new System.EventHandler(this.usEdit_Click);
            // 
            // usCombine
            // 
            this.usCombine.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.usCombine.Image = ((System.Drawing.Image)(resources.GetObject("usCombine.Image")));
            this.usCombine.ImageTransparentColor = System.Drawing.Color.White;
            this.usCombine.Name = "usCombine";
            this.usCombine.Size = new System.Drawing.Size(23, 20);
            this.usCombine.Text = "Объединение";
            this.usCombine.Click += new System.EventHandler(this.usCombine_Click);
            // 
            // usMove
            // 
            this.usMove.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.usMove.Image = ((System.Drawing.Image)(resources.GetObject("usMove.Image")));
            this.usMove.ImageTransparentColor = System.Drawing.Color.White;
            this.usMove.Name = "usMove";
            this.usMove.Size = new System.Drawing.Size(23, 20);
            this.usMove.Text = "Сдвиг";
            this.usMove.Click += new System.EventHandler(this.usMove_Click);
            // 
            // usDiv
            // 
            this.usDiv.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.usDiv.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.usDivPolygon,
            this.usDivPLine,
            this.toolStripSeparator18,
            this.usDivInteractive});
            this.usDiv.Image = ((System.Drawing.Image)(resources.GetObject("usDiv.Image")));
            this.usDiv.ImageTransparentColor = System.Drawing.Color.White;
            this.usDiv.Name = "usDiv";
            this.usDiv.Size = new System.Drawing.Size(32, 20);
            this.usDiv.Text = "Разделение объектов";
            // 
            // usDivPolygon
            // 
            this.usDivPolygon.Name = "usDivPolygon";
            this.usDivPolygon.Size = new System.Drawing.Size(224, 22);
            this.usDivPolygon.Text = "Разделение полигоном";
            this.usDivPolygon.Click += new System.EventHandler(this.usDivPolygon_Click);
            // 
            // usDivPLine
            // 
            this.usDivPLine.Name = "usDivPLine";
            this.usDivPLine.Size = new System.Drawing.Size(224, 22);
            this.usDivPLine.Text = "Разделение полилинией";
            this.usDivPLine.Click += new System.EventHandler(this.usDivPLine_Click);
            // 
            // toolStripSeparator18
            // 
            this.toolStripSeparator18.Name = "toolStripSeparator18";
            this.toolStripSeparator18.Size = new System.Drawing.Size(221, 6);
            // 
            // usDivInteractive
            // 
            this.usDivInteractive.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.usDivSetTarget,
            this.usDivSetDivider,
            this.toolStripSeparator20,
            this.usRunDiv});
            this.usDivInteractive.Name = "usDivInteractive";
            this.usDivInteractive.Size = new System.Drawing.Size(224, 22);
            this.usDivInteractive.Text = "Интерактивное разделение";
            // 
            // usDivSetTarget
            // 
            this.usDivSetTarget.Name = "usDivSetTarget";
            this.usDivSetTarget.Size = new System.Drawing.Size(243, 22);
            this.usDivSetTarget.Text = "Выбрать разделяемый объект";
            this.usDivSetTarget.Click += new System.EventHandler(this.usDivSetTarget_Click);
            // 
            // usDivSetDivider
            // 
            this.usDivSetDivider.Name = "usDivSetDivider";
            this.usDivSetDivider.Size = new System.Drawing.Size(243, 22);
            this.usDivSetDivider.Text = "Выбрать разделяющий объект";
            this.usDivSetDivider.Click += new System.EventHandler(this.usDivSetDivider_Click);
            // 
            // toolStripSeparator20
            // 
            this.toolStripSeparator20.Name = "toolStripSeparator20";
            this.toolStripSeparator20.Size = new System.Drawing.Size(240, 6);
            // 
            // usRunDiv
            // 
            this.usRunDiv.Name = "usRunDiv";
            this.usRunDiv.Size = new System.Drawing.Size(243, 22);
            this.usRunDiv.Text = "Выполнить разделение";
            this.usRunDiv.Click += new System.EventHandler(this.usRunDiv_Click);
            // 
            // usTZ
            // 
            this.usTZ.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.usTZ.Image = ((System.Drawing.Image)(resources.GetObject("usTZ.Image")));
            this.usTZ.ImageTransparentColor = System.Drawing.Color.White;
            this.usTZ.Name = "usTZ";
            this.usTZ.Size = new System.Drawing.Size(23, 20);
            this.usTZ.Text = "Формирование ТЗ";
            this.usTZ.Click += new System.EventHandler(this.usTZ_Click);
            // 
            // usDecomposition
            // 
            this.usDecomposition.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.usDecomposition.Image = ((System.Drawing.Image)(resources.GetObject("usDecomposition.Image")));
            this.usDecomposition.ImageTransparentColor = System.Drawing.Color.White;
            this.usDecomposition.Name = "usDecomposition";
            this.usDecomposition.Size = new System.Drawing.Size(23, 20);
            this.usDecomposition.Text = "Декомпозиция";
            this.usDecomposition.Click += new System.EventHandler(this.usDecomposition_Click);
            // 
            // usCopyObject
            // 
            this.usCopyObject.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.usCopyObject.Image = ((System.Drawing.Image)(resources.GetObject("usCopyObject.Image")));
            this.usCopyObject.ImageTransparentColor = System.Drawing.Color.White;
            this.usCopyObject.Name = "usCopyObject";
            this.usCopyObject.Size = new System.Drawing.Size(23, 20);
            this.usCopyObject.Text = "Скопировать в слой";
            this.usCopyObject.Click += new System.EventHandler(this.usCopyObject_Click);
            // 
            // usCopyStat
            // 
            this.usCopyStat.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.usCopyStat.Image = ((System.Drawing.Image)(resources.GetObject("usCopyStat.Image")));
            this.usCopyStat.ImageTransparentColor = System.Drawing.Color.White;
            this.usCopyStat.Name = "usCopyStat";
            this.usCopyStat.Size = new System.Drawing.Size(23, 20);
            this.usCopyStat.Text = "Скопировать в статический слой";
            this.usCopyStat.Click += new System.EventHandler(this.usCopyUchObject_Click);
            // 
            // openFileDlg
            // 
            this.openFileDlg.Filter = "MapInfo files|*.tab";
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(6, 23);
            // 
            // miGetObject
            // 
            this.miGetObject.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.miGetObject.Image = ((System.Drawing.Image)(resources.GetObject("miGetObject.Image")));
            this.miGetObject.ImageTransparentColor = System.Drawing.Color.White;
            this.miGetObject.Name = "miGetObject";
            this.miGetObject.Size = new System.Drawing.Size(23, 20);
            this.miGetObject.Text = "Передать выбранный объект";
            this.miGetObject.Visible = false;
            this.miGetObject.Click += new System.EventHandler(this.miGetObject_Click);
            // 
            // openFileMIF
            // 
            this.openFileMIF.Filter = "MapInfo files|*.mif";
            // 
            // FormMap
            // 
            this.AccessibleDescription = "f";
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(589, 373);
            this.Controls.Add(this.tsMainContainer);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MainMenuStrip = this.MainMenu;
            this.Name = "FormMap";
            this.Text = "Графика";
            this.TopMost = true;
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FormMap_FormClosed);
            this.Load += new System.EventHandler(this.FormMap_Load);
            this.Resize += new System.EventHandler(this.FormMap_Resize);
            this.tsMainContainer.BottomToolStripPanel.ResumeLayout(false);
            this.tsMainContainer.ContentPanel.ResumeLayout(false);
            this.tsMainContainer.TopToolStripPanel.ResumeLayout(false);
            this.tsMainContainer.TopToolStripPanel.PerformLayout();
            this.tsMainContainer.ResumeLayout(false);
            this.tsMainContainer.PerformLayout();
            this.statusMapInfo.ResumeLayout(false);
            this.statusMapInfo.PerformLayout();
            this.MainMenu.ResumeLayout(false);
            this.MainMenu.PerformLayout();
            this.tsMain.ResumeLayout(false);
            this.tsMain.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.ToolStripContainer tsMainContainer;
        private System.Windows.Forms.ToolStrip tsMain;
        private System.Windows.Forms.ToolStripButton tbSelect;
        private System.Windows.Forms.ToolStripButton tbMove;
        private System.Windows.Forms.ToolStripButton tbZoomIn;
        private System.Windows.Forms.ToolStripButton tbZoomOut;
        private System.Windows.Forms.ToolStripButton tbZoom;
        private System.Windows.Forms.ToolStripSeparator toolStripComboBox1;
        private System.Windows.Forms.Panel PanelMap;
        private System.Windows.Forms.ToolStripButton tbLayer;
        private System.Windows.Forms.MenuStrip MainMenu;
        private System.Windows.Forms.ToolStripMenuItem miView;
        private System.Windows.Forms.ToolStripMenuItem miSelect;
        private System.Windows.Forms.ToolStripMenuItem miZoomIn;
        private System.Windows.Forms.ToolStripMenuItem miZoomOut;
        private System.Windows.Forms.ToolStripMenuItem miZoom;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripMenuItem miMove;
        private System.Windows.Forms.ToolStripMenuItem miSelectRect;
        private System.Windows.Forms.ToolStripMenuItem miSelectCircle;
        private System.Windows.Forms.ToolStripMenuItem miSelectLine;
        private System.Windows.Forms.ToolStripMenuItem miSelectRegion;
        private System.Windows.Forms.ToolStripMenuItem miSelectObject;
        private System.Windows.Forms.ToolStripMenuItem miOperation;
        private System.Windows.Forms.ToolStripMenuItem miMap;
        private System.Windows.Forms.ToolStripMenuItem miLayer;
        private System.Windows.Forms.ToolStripMenuItem mi_1610;
        private System.Windows.Forms.ToolStripMenuItem mi_1611;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        private System.Windows.Forms.ToolStripMenuItem mi_1605;
        private System.Windows.Forms.ToolStripMenuItem mi_1621;
        private System.Windows.Forms.ToolStripMenuItem mi_1606;
        private System.Windows.Forms.ToolStripMenuItem mi_1616;
        private System.Windows.Forms.ToolStripMenuItem mi_1617;
        private System.Windows.Forms.ToolStripMenuItem mi_1622;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator6;
        private System.Windows.Forms.ToolStripMenuItem mi_1612;
        private System.Windows.Forms.ToolStripMenuItem mi_1613;
        private System.Windows.Forms.ToolStripMenuItem mi_1614;
        private System.Windows.Forms.ToolStripMenuItem mi_1623;
        private System.Windows.Forms.ToolStripMenuItem mi_1626;
        private System.Windows.Forms.ToolStripMenuItem mi_1615;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator7;
        private System.Windows.Forms.ToolStripMenuItem mi_1618;
        private System.Windows.Forms.ToolStripMenuItem mi_1619;
        private System.Windows.Forms.ToolStripMenuItem mi_1620;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator8;
        private System.Windows.Forms.ToolStripMenuItem mi_1624;
        private System.Windows.Forms.ToolStripMenuItem mi_1625;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator9;
        private System.Windows.Forms.ToolStripMenuItem mi_1602;
        private System.Windows.Forms.ToolStripMenuItem mi_1603;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator10;
        private System.Windows.Forms.ToolStripMenuItem mi_1607;
        private System.Windows.Forms.ToolStripMenuItem mi_1604;
        private System.Windows.Forms.ToolStripMenuItem miPenal;
        private System.Windows.Forms.ToolStripMenuItem mi_1601;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator11;
        private System.Windows.Forms.ToolStripMenuItem mi_1711;
        private System.Windows.Forms.ToolStripMenuItem mi_1712;
        private System.Windows.Forms.ToolStripMenuItem mi_1713;
        private System.Windows.Forms.ToolStripMenuItem mi_1716;
        private System.Windows.Forms.ToolStripMenuItem mi_1714;
        private System.Windows.Forms.ToolStripMenuItem mi_1715;
        private System.Windows.Forms.ToolStripMenuItem mi_1717;
        private System.Windows.Forms.ToolStripMenuItem mi_1718;
        private System.Windows.Forms.ToolStripMenuItem mi_1709;
        private System.Windows.Forms.ToolStripMenuItem mi_1719;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator12;
        private System.Windows.Forms.ToolStripMenuItem mi_1723;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
        private System.Windows.Forms.ToolStripMenuItem miChangeView;
        private System.Windows.Forms.ToolStripMenuItem miLayerView;
        private System.Windows.Forms.ToolStripMenuItem miMain;
        private System.Windows.Forms.ToolStripMenuItem miOpen;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator13;
        private System.Windows.Forms.ToolStripMenuItem miExit;
        private System.Windows.Forms.OpenFileDialog openFileDlg;
        private System.Windows.Forms.ToolStripMenuItem miEdit;
        private System.Windows.Forms.ToolStripMenuItem miUndo;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator14;
        private System.Windows.Forms.ToolStripMenuItem miRollBack;
        private System.Windows.Forms.ToolStripMenuItem miCommit;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator15;
        private System.Windows.Forms.ToolStripMenuItem miExport;
        private System.Windows.Forms.ToolStripMenuItem miImport;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator16;
        private System.Windows.Forms.ToolStripSplitButton usAddObject;
        private System.Windows.Forms.ToolStripMenuItem usAddObjectInteraktiv;
        private System.Windows.Forms.ToolStripMenuItem usAddObjectCoordinat;
        private System.Windows.Forms.ToolStripMenuItem usAddObjectImport;
        private System.Windows.Forms.ToolStripButton usCombine;
        private System.Windows.Forms.ToolStripButton usMove;
        private System.Windows.Forms.ToolStripButton usTZ;
        private System.Windows.Forms.ToolStripSplitButton usDiv;
        private System.Windows.Forms.ToolStripMenuItem usDivPolygon;
        private System.Windows.Forms.ToolStripMenuItem usDivPLine;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator19;
        private System.Windows.Forms.ToolStripMenuItem miDisplayLayer;
        private System.Windows.Forms.ToolStripMenuItem miSelectLayer;
        private System.Windows.Forms.ToolStripMenuItem miEditLayer;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator18;
        private System.Windows.Forms.ToolStripMenuItem usDivInteractive;
        private System.Windows.Forms.ToolStripMenuItem usDivSetTarget;
        private System.Windows.Forms.ToolStripMenuItem usDivSetDivider;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator20;
        private System.Windows.Forms.ToolStripMenuItem usRunDiv;
        private System.Windows.Forms.ToolStripButton usCopyObject;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator21;
        public System.Windows.Forms.ToolStripButton usTools;
        private System.Windows.Forms.ToolStripButton usDecomposition;
        private System.Windows.Forms.ToolStripButton usEdit;
        private System.Windows.Forms.StatusStrip statusMapInfo;
        private System.Windows.Forms.ToolStripStatusLabel tssEdit;
        private System.Windows.Forms.ToolStripSplitButton tssMapInfo;
        private System.Windows.Forms.ToolStripMenuItem tssPosition;
        private System.Windows.Forms.ToolStripMenuItem tssScale;
        private System.Windows.Forms.ToolStripMenuItem tssZoom;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel1;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel2;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel3;
        private System.Windows.Forms.ToolStripButton usCopyStat;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator17;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem1;
        private System.Windows.Forms.OpenFileDialog openFileMIF;
        public System.Windows.Forms.ToolStripButton miGetObject;
        private System.Windows.Forms.ToolStripButton tsRulet;
    }
}
