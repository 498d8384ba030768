/*
 * Builds the menus, filter toolbar, status strip, case tree and property tabs, and wires their
 * event handlers.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace velriTo
{
    public partial class ucMain : UserControl
    {
        #region Разметка
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ucMain));
            this.msReg = new System.Windows.Forms.MenuStrip();
            this.файлToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiExit = new System.Windows.Forms.ToolStripMenuItem();
            this.модулиToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiModAdmin = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiModMap = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiCheckXML = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiECP = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem14 = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiDelFiles = new System.Windows.Forms.ToolStripMenuItem();
            this.видToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiHideArch = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiHideRest = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiHideReady = new System.Windows.Forms.ToolStripMenuItem();
            this.tsHideHiden = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiShowAll = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiPrint = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiPM = new System.Windows.Forms.ToolStripMenuItem();
            this.tsActObsNew = new System.Windows.Forms.ToolStripMenuItem();
            this.tsActObsNewNew = new System.Windows.Forms.ToolStripMenuItem();
            this.tsActObsXML = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem10 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem11 = new System.Windows.Forms.ToolStripMenuItem();
            this.tsActObsXMLCheck = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem12 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem13 = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiUved = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem4 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem5 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem6 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem7 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem8 = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiHelp = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiGetHelp = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator9 = new System.Windows.Forms.ToolStripSeparator();
            this.tsHelp1 = new System.Windows.Forms.ToolStripMenuItem();
            this.tsHelp2 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator10 = new System.Windows.Forms.ToolStripSeparator();
            this.tsmiAbout = new System.Windows.Forms.ToolStripMenuItem();
            this.tsBackUpRun = new System.Windows.Forms.ToolStripMenuItem();
            this.tsBackup = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem9 = new System.Windows.Forms.ToolStripMenuItem();
            this.tsReg = new System.Windows.Forms.ToolStrip();
            this.tsbRefrFile = new System.Windows.Forms.ToolStripButton();
            this.tsbAddFile = new System.Windows.Forms.ToolStripButton();
            this.tsbDelFile = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.tsbArchFile = new System.Windows.Forms.ToolStripButton();
            this.tsbUnarchFile = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.tsCopy = new System.Windows.Forms.ToolStripButton();
            this.tsXMLImport = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator8 = new System.Windows.Forms.ToolStripSeparator();
            this.tsbFindFile = new System.Windows.Forms.ToolStripButton();
            this.tsTimeFilter = new System.Windows.Forms.ToolStripDropDownButton();
            this.tsNow = new System.Windows.Forms.ToolStripMenuItem();
            this.tsToDay = new System.Windows.Forms.ToolStripMenuItem();
            this.tsWeek = new System.Windows.Forms.ToolStripMenuItem();
            this.tsMount = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiDateCreatePeriod = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.tsTimeAll = new System.Windows.Forms.ToolStripMenuItem();
            this.tsTimeFilterEnd = new System.Windows.Forms.ToolStripDropDownButton();
            this.tsmiDateEnd = new System.Windows.Forms.ToolStripMenuItem();
            this.tscbTimeEnd = new System.Windows.Forms.ToolStripComboBox();
            this.tsNowEnd = new System.Windows.Forms.ToolStripMenuItem();
            this.tsToDayEnd = new System.Windows.Forms.ToolStripMenuItem();
            this.tsWeekEnd = new System.Windows.Forms.ToolStripMenuItem();
            this.tsMountEnd = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiDateEndPeriod = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator12 = new System.Windows.Forms.ToolStripSeparator();
            this.tsTimeAllEnd = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripLabel1 = new System.Windows.Forms.ToolStripLabel();
            this.tsNumFilter = new System.Windows.Forms.ToolStripTextBox();
            this.tsTextFilter = new System.Windows.Forms.ToolStripTextBox();
            this.tsVellenixlFilter = new System.Windows.Forms.ToolStripTextBox();
            this.tsSetFilter = new System.Windows.Forms.ToolStripButton();
            this.tsDelTextFilter = new System.Windows.Forms.ToolStripButton();
            this.TopTip = new System.Windows.Forms.ToolStripLabel();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.ssReg = new System.Windows.Forms.StatusStrip();
            this.tsUser = new System.Windows.Forms.ToolStripStatusLabel();
            this.BotTip = new System.Windows.Forms.ToolStripStatusLabel();
            this.tvFile = new System.Windows.Forms.TreeView();
            this.cmsFile = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tsmiAddFile = new System.Windows.Forms.ToolStripMenuItem();
            this.tsCopyFile = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiDelFile = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
            this.tsmiSortA = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiSortD = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator7 = new System.Windows.Forms.ToolStripSeparator();
            this.tsmiSortNA = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiSortND = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator11 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem3 = new System.Windows.Forms.ToolStripMenuItem();
            this.splitter = new System.Windows.Forms.Splitter();
            this.tcFileProp = new System.Windows.Forms.TabControl();
            this.saveXML = new System.Windows.Forms.SaveFileDialog();
            this.openXML = new System.Windows.Forms.OpenFileDialog();
            this.ilFileStates = new System.Windows.Forms.ImageList(this.components);
            this.openFileECP = new System.Windows.Forms.OpenFileDialog();
            this.panFile = new System.Windows.Forms.Panel();
            this.lbFileType = new System.Windows.Forms.Label();
            this.tcFileType = new System.Windows.Forms.TabControl();
            this.tpmParsel = new System.Windows.Forms.TabPage();
            this.tpmBuild = new System.Windows.Forms.TabPage();
            this.tpmFlat = new System.Windows.Forms.TabPage();
            this.tpmConstruction = new System.Windows.Forms.TabPage();
            this.tpmUnderConstruction = new System.Windows.Forms.TabPage();
            this.tpmENK = new System.Windows.Forms.TabPage();
            this.tpmAct = new System.Windows.Forms.TabPage();
            this.tpmKartaPlan = new System.Windows.Forms.TabPage();
            this.tpmKPT = new System.Windows.Forms.TabPage();
            this.panel1 = new System.Windows.Forms.Panel();
            this.folderdlg = new System.Windows.Forms.FolderBrowserDialog();
            this.msReg.SuspendLayout();
            this.tsReg.SuspendLayout();
            this.ssReg.SuspendLayout();
            this.cmsFile.SuspendLayout();
            this.panFile.SuspendLayout();
            this.tcFileType.SuspendLayout();
            this.SuspendLayout();
            // 
            // msReg
            // 
            this.msReg.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.файлToolStripMenuItem,
            this.модулиToolStripMenuItem,
            this.видToolStripMenuItem,
            this.tsmiPrint,
            this.tsmiUved,
            this.tsmiHelp,
            this.tsBackUpRun,
            this.toolStripMenuItem9});
            this.msReg.Location = new System.Drawing.Point(0, 0);
            this.msReg.Name = "msReg";
            this.msReg.Padding = new System.Windows.Forms.Padding(4, 2, 0, 2);
            this.msReg.Size = new System.Drawing.Size(990, 24);
            this.msReg.TabIndex = 2;
            this.msReg.Text = "menuStrip1";
            // 
            // файлToolStripMenuItem
            // 
            this.файлToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiExit});
            this.файлToolStripMenuItem.Name = "файлToolStripMenuItem";
            this.файлToolStripMenuItem.Size = new System.Drawing.Size(48, 20);
            this.файлToolStripMenuItem.Text = "Файл";
            // 
            // tsmiExit
            // 
            this.tsmiExit.Name = "tsmiExit";
            this.tsmiExit.Size = new System.Drawing.Size(109, 22);
            this.tsmiExit.Text = "Выход";
            this.tsmiExit.Click += new System.EventHandler(this.tsmiExit_Click);
            // 
            // модулиToolStripMenuItem
            // 
            this.модулиToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiModAdmin,
            this.tsmiModMap,
            this.tsmiCheckXML,
            this.tsmiECP,
            this.toolStripMenuItem14,
            this.tsmiDelFiles});
            this.модулиToolStripMenuItem.Name = "модулиToolStripMenuItem";
            this.модулиToolStripMenuItem.Size = new System.Drawing.Size(124, 20);
            this.модулиToolStripMenuItem.Text = "Модули/Операции";
            // 
            // tsmiModAdmin
            // 
            this.tsmiModAdmin.Name = "tsmiModAdmin";
            this.tsmiModAdmin.Size = new System.Drawing.Size(245, 22);
            this.tsmiModAdmin.Text = "Администратор";
            this.tsmiModAdmin.Click += new System.EventHandler(this.tsmiModAdmin_Click);
            // 
            // tsmiModMap
            // 
            this.tsmiModMap.Name = "tsmiModMap";
            this.tsmiModMap.Size = new System.Drawing.Size(245, 22);
            this.tsmiModMap.Text = "Карта";
            this.tsmiModMap.Click += new System.EventHandler(this.tsmiModMap_Click);
            // 
            // tsmiCheckXML
            // 
            this.tsmiCheckXML.Name = "tsmiCheckXML";
            this.tsmiCheckXML.Size = new System.Drawing.Size(245, 22);
            this.tsmiCheckXML.Text = "Проверка XML";
            this.tsmiCheckXML.Click += new System.EventHandler(this.tsmiCheckXML_Click);
            // 
            // tsmiECP
            // 
            this.tsmiECP.Name = "tsmiECP";
            this.tsmiECP.Size = new System.Drawing.Size(245, 22);
            this.tsmiECP.Text = "Подпись файлов ЭЦП";
            this.tsmiECP.Click += new System.EventHandler(this.tsmiECP_Click);
            // 
            // toolStripMenuItem14
            // 
            this.toolStripMenuItem14.Name = "toolStripMenuItem14";
            this.toolStripMenuItem14.Size = new System.Drawing.Size(245, 22);
            this.toolStripMenuItem14.Text = "Подпись подписанных файлов";
            this.toolStripMenuItem14.Click += new System.EventHandler(this.toolStripMenuItem14_Click);
            // 
            // tsmiDelFiles
            // 
            this.tsmiDelFiles.Name = "tsmiDelFiles";
            this.tsmiDelFiles.Size = new System.Drawing.Size(245, 22);
            this.tsmiDelFiles.Text = "Выборочное удаление дел";
            this.tsmiDelFiles.Click += new System.EventHandler(this.tsmiDelFiles_Click);
            // 
            // видToolStripMenuItem
            // 
            this.видToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiHideArch,
            this.tsmiHideRest,
            this.tsmiHideReady,
            this.tsHideHiden,
            this.tsmiShowAll});
            this.видToolStripMenuItem.Name = "видToolStripMenuItem";
            this.видToolStripMenuItem.Size = new System.Drawing.Size(39, 20);
            this.видToolStripMenuItem.Text = "Вид";
            // 
            // tsmiHideArch
            // 
            this.tsmiHideArch.CheckOnClick = true;
            this.tsmiHideArch.Name = "tsmiHideArch";
            this.tsmiHideArch.Size = new System.Drawing.Size(218, 22);
            this.tsmiHideArch.Text = "Скрыть архивные";
            this.tsmiHideArch.Visible = false;
            this.tsmiHideArch.Click += new System.EventHandler(this.tsmiHideArch_Click);
            // 
            // tsmiHideRest
            // 
            this.tsmiHideRest.CheckOnClick = true;
            this.tsmiHideRest.Name = "tsmiHideRest";
            this.tsmiHideRest.Size = new System.Drawing.Size(218, 22);
            this.tsmiHideRest.Text = "Скрыть восстановленные";
            this.tsmiHideRest.Visible = false;
            this.tsmiHideRest.Click += new System.EventHandler(this.tsmiHideRest_Click);
            // 
            // tsmiHideReady
            // 
            this.tsmiHideReady.CheckOnClick = true;
            this.tsmiHideReady.Name = "tsmiHideReady";
            this.tsmiHideReady.Size = new System.Drawing.Size(218, 22);
            this.tsmiHideReady.Text = "Скрыть сформированные";
            this.tsmiHideReady.Visible = false;
            this.tsmiHideReady.Click += new System.EventHandler(this.tsmiHideReady_Click);
            // 
            // tsHideHiden
            // 
            this.tsHideHiden.CheckOnClick = true;
            this.tsHideHiden.Name = "tsHideHiden";
            this.tsHideHiden.Size = new System.Drawing.Size(218, 22);
            this.tsHideHiden.Text = "Не показывать скрытые";
            this.tsHideHiden.Click += new System.EventHandler(this.tsHideHiden_Click);
            // 
            // tsmiShowAll
            // 
            this.tsmiShowAll.Name = "tsmiShowAll";
            this.tsmiShowAll.Size = new System.Drawing.Size(218, 22);
            this.tsmiShowAll.Text = "Показать все";
            this.tsmiShowAll.Click += new System.EventHandler(this.tsmiShowAll_Click);
            // 
            // tsmiPrint
            // 
            this.tsmiPrint.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiPM,
            this.tsActObsNew,
            this.tsActObsNewNew,
            this.tsActObsXML,
            this.tsActObsXMLCheck});
            this.tsmiPrint.Name = "tsmiPrint";
            this.tsmiPrint.Size = new System.Drawing.Size(58, 20);
            this.tsmiPrint.Tag = "Print";
            this.tsmiPrint.Text = "Печать";
            this.tsmiPrint.DropDownOpening += new System.EventHandler(this.tsmiPrint_DropDownOpening);
            // 
            // tsmiPM
            // 
            this.tsmiPM.Name = "tsmiPM";
            this.tsmiPM.Size = new System.Drawing.Size(464, 22);
            this.tsmiPM.Text = "Проект межевания земельных участков";
            this.tsmiPM.Visible = false;
            this.tsmiPM.Click += new System.EventHandler(this.tsmiPM_Click);
            // 
            // tsActObsNew
            // 
            this.tsActObsNew.Name = "tsActObsNew";
            this.tsActObsNew.Size = new System.Drawing.Size(464, 22);
            this.tsActObsNew.Text = "Акт обследования (старый вариант)";
            this.tsActObsNew.Visible = false;
            this.tsActObsNew.Click += new System.EventHandler(this.tsActObsNew_Click);
            // 
            // tsActObsNewNew
            // 
            this.tsActObsNewNew.Name = "tsActObsNewNew";
            this.tsActObsNewNew.Size = new System.Drawing.Size(464, 22);
            this.tsActObsNewNew.Text = "Акт обследования";
            this.tsActObsNewNew.Click += new System.EventHandler(this.tsActObsNewNew_Click);
            // 
            // tsActObsXML
            // 
            this.tsActObsXML.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem10,
            this.toolStripMenuItem11});
            this.tsActObsXML.Name = "tsActObsXML";
            this.tsActObsXML.Size = new System.Drawing.Size(464, 22);
            this.tsActObsXML.Text = "Формирование акта обследования (XML) (сформировать и подписать)";
            // 
            // toolStripMenuItem10
            // 
            this.toolStripMenuItem10.Name = "toolStripMenuItem10";
            this.toolStripMenuItem10.Size = new System.Drawing.Size(98, 22);
            this.toolStripMenuItem10.Text = "v 1.0";
            this.toolStripMenuItem10.Visible = false;
            this.toolStripMenuItem10.Click += new System.EventHandler(this.tsActObsXML_Click);
            // 
            // toolStripMenuItem11
            // 
            this.toolStripMenuItem11.Name = "toolStripMenuItem11";
            this.toolStripMenuItem11.Size = new System.Drawing.Size(98, 22);
            this.toolStripMenuItem11.Text = "v 3.0";
            this.toolStripMenuItem11.Click += new System.EventHandler(this.tsActObsXML_Click3);
            // 
            // tsActObsXMLCheck
            // 
            this.tsActObsXMLCheck.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem12,
            this.toolStripMenuItem13});
            this.tsActObsXMLCheck.Name = "tsActObsXMLCheck";
            this.tsActObsXMLCheck.Size = new System.Drawing.Size(464, 22);
            this.tsActObsXMLCheck.Text = "Формирование акта обследования (XML) (проверить)";
            // 
            // toolStripMenuItem12
            // 
            this.toolStripMenuItem12.Name = "toolStripMenuItem12";
            this.toolStripMenuItem12.Size = new System.Drawing.Size(98, 22);
            this.toolStripMenuItem12.Text = "v 1.0";
            this.toolStripMenuItem12.Visible = false;
            this.toolStripMenuItem12.Click += new System.EventHandler(this.tsActObsXMLCheck_Click);
            // 
            // toolStripMenuItem13
            // 
            this.toolStripMenuItem13.Name = "toolStripMenuItem13";
            this.toolStripMenuItem13.Size = new System.Drawing.Size(98, 22);
            this.toolStripMenuItem13.Text = "v 3.0";
            this.toolStripMenuItem13.Click += new System.EventHandler(this.tsActObsXMLCheck_Click3);
            // 
            // tsmiUved
            // 
            this.tsmiUved.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem4,
            this.toolStripMenuItem5,
            this.toolStripMenuItem6,
            this.toolStripMenuItem7,
            this.toolStripMenuItem8});
            this.tsmiUved.Name = "tsmiUved";
            this.tsmiUved.Size = new System.Drawing.Size(93, 20);
            this.tsmiUved.Text = "Уведомления";
            // 
            // toolStripMenuItem4
            // 
            this.toolStripMenuItem4.Name = "toolStripMenuItem4";
            this.toolStripMenuItem4.Size = new System.Drawing.Size(305, 22);
            this.toolStripMenuItem4.Text = "О планируемом строительстве";
            this.toolStripMenuItem4.Click += new System.EventHandler(this.toolStripMenuItem4_Click);
            // 
            // toolStripMenuItem5
            // 
            this.toolStripMenuItem5.Name = "toolStripMenuItem5";
            this.toolStripMenuItem5.Size = new System.Drawing.Size(305, 22);
            this.toolStripMenuItem5.Text = "Об изменении параметров строительства";
            this.toolStripMenuItem5.Click += new System.EventHandler(this.toolStripMenuItem5_Click);
            // 
            // toolStripMenuItem6
            // 
            this.toolStripMenuItem6.Name = "toolStripMenuItem6";
            this.toolStripMenuItem6.Size = new System.Drawing.Size(305, 22);
            this.toolStripMenuItem6.Text = "Об окончании строительства";
            this.toolStripMenuItem6.Click += new System.EventHandler(this.toolStripMenuItem6_Click);
            // 
            // toolStripMenuItem7
            // 
            this.toolStripMenuItem7.Name = "toolStripMenuItem7";
            this.toolStripMenuItem7.Size = new System.Drawing.Size(305, 22);
            this.toolStripMenuItem7.Text = "О планируемом сносе ОКС";
            this.toolStripMenuItem7.Click += new System.EventHandler(this.toolStripMenuItem7_Click);
            // 
            // toolStripMenuItem8
            // 
            this.toolStripMenuItem8.Name = "toolStripMenuItem8";
            this.toolStripMenuItem8.Size = new System.Drawing.Size(305, 22);
            this.toolStripMenuItem8.Text = "О завершении сноса ОКС";
            this.toolStripMenuItem8.Click += new System.EventHandler(this.toolStripMenuItem8_Click);
            // 
            // tsmiHelp
            // 
            this.tsmiHelp.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiGetHelp,
            this.toolStripSeparator9,
            this.tsHelp1,
            this.tsHelp2,
            this.toolStripMenuItem2,
            this.toolStripSeparator10,
            this.tsmiAbout});
            this.tsmiHelp.Name = "tsmiHelp";
            this.tsmiHelp.Size = new System.Drawing.Size(68, 20);
            this.tsmiHelp.Text = "Помощь";
            // 
            // tsmiGetHelp
            // 
            this.tsmiGetHelp.Name = "tsmiGetHelp";
            this.tsmiGetHelp.Size = new System.Drawing.Size(229, 22);
            this.tsmiGetHelp.Text = "Обращение в техподдержку";
            this.tsmiGetHelp.Click += new System.EventHandler(this.tsmiGetHelp_Click);
            // 
            // toolStripSeparator9
            // 
            this.toolStripSeparator9.Name = "toolStripSeparator9";
            this.toolStripSeparator9.Size = new System.Drawing.Size(226, 6);
            // 
            // tsHelp1
            // 
            this.tsHelp1.Name = "tsHelp1";
            this.tsHelp1.Size = new System.Drawing.Size(229, 22);
            this.tsHelp1.Text = "Центр поддержки";
            this.tsHelp1.Visible = false;
            this.tsHelp1.Click += new System.EventHandler(this.tsHelp1_Click);
            // 
            // tsHelp2
            // 
            this.tsHelp2.Name = "tsHelp2";
            this.tsHelp2.Size = new System.Drawing.Size(229, 22);
            this.tsHelp2.Text = "База знаний";
            this.tsHelp2.Click += new System.EventHandler(this.tsHelp2_Click);
            // 
            // toolStripMenuItem2
            // 
            this.toolStripMenuItem2.Name = "toolStripMenuItem2";
            this.toolStripMenuItem2.Size = new System.Drawing.Size(229, 22);
            this.toolStripMenuItem2.Text = "История изменений";
            this.toolStripMenuItem2.Click += new System.EventHandler(this.toolStripMenuItem2_Click);
            // 
            // toolStripSeparator10
            // 
            this.toolStripSeparator10.Name = "toolStripSeparator10";
            this.toolStripSeparator10.Size = new System.Drawing.Size(226, 6);
            // 
            // tsmiAbout
            // 
            this.tsmiAbout.Name = "tsmiAbout";
            this.tsmiAbout.Size = new System.Drawing.Size(229, 22);
            this.tsmiAbout.Text = "О программе";
            this.tsmiAbout.Click += new System.EventHandler(this.tsmiAbout_Click);
            // 
            // tsBackUpRun
            // 
            this.tsBackUpRun.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.tsBackUpRun.BackColor = System.Drawing.Color.Red;
            this.tsBackUpRun.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsBackup});
            this.tsBackUpRun.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.tsBackUpRun.Name = "tsBackUpRun";
            this.tsBackUpRun.Size = new System.Drawing.Size(103, 20);
            this.tsBackUpRun.Text = "Архив БД  - нет";
            this.tsBackUpRun.Click += new System.EventHandler(this.tsBackUpRun_Click);
            // 
            // tsBackup
            // 
            this.tsBackup.Name = "tsBackup";
            this.tsBackup.Size = new System.Drawing.Size(152, 22);
            this.tsBackup.Text = "Архивация БД";
            this.tsBackup.Click += new System.EventHandler(this.tsBackUp_Click);
            // 
            // toolStripMenuItem9
            // 
            this.toolStripMenuItem9.Name = "toolStripMenuItem9";
            this.toolStripMenuItem9.Size = new System.Drawing.Size(125, 20);
            this.toolStripMenuItem9.Text = "toolStripMenuItem9";
            this.toolStripMenuItem9.Visible = false;
            this.toolStripMenuItem9.Click += new System.EventHandler(this.toolStripMenuItem9_Click);
            // 
            // tsReg
            // 
            this.tsReg.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.tsReg.ImageScalingSize = new System.Drawing.Size(24, 24);
            this.tsReg.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbRefrFile,
            this.tsbAddFile,
            this.tsbDelFile,
            this.toolStripSeparator3,
            this.tsbArchFile,
            this.tsbUnarchFile,
            this.toolStripSeparator4,
            this.tsCopy,
            this.tsXMLImport,
            this.toolStripSeparator8,
            this.tsbFindFile,
            this.tsTimeFilter,
            this.tsTimeFilterEnd,
            this.toolStripSeparator2,
            this.toolStripLabel1,
            this.tsNumFilter,
            this.tsTextFilter,
            this.tsVellenixlFilter,
            this.tsSetFilter,
            this.tsDelTextFilter,
            this.TopTip,
            this.toolStripSeparator5});
            this.tsReg.Location = new System.Drawing.Point(0, 24);
            this.tsReg.Name = "tsReg";
            this.tsReg.Size = new System.Drawing.Size(990, 31);
            this.tsReg.TabIndex = 3;
            this.tsReg.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.tsReg_ItemClicked);
            // 
            // tsbRefrFile
            // 
            this.tsbRefrFile.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbRefrFile.Image = global::velriTo.Properties.Resources.RefrFile;
            this.tsbRefrFile.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbRefrFile.Name = "tsbRefrFile";
            this.tsbRefrFile.Size = new System.Drawing.Size(28, 28);
            this.tsbRefrFile.Tag = "RefrFiles";
            this.tsbRefrFile.Text = "Обновить список дел";
            // 
            // tsbAddFile
            // 
            this.tsbAddFile.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbAddFile.Image = global::velriTo.Properties.Resources.AddFile;
            this.tsbAddFile.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbAddFile.Name = "tsbAddFile";
            this.tsbAddFile.Size = new System.Drawing.Size(28, 28);
            this.tsbAddFile.Tag = "AddFile";
            this.tsbAddFile.Text = "Добавить дело";
            this.tsbAddFile.ToolTipText = "Добавить дело";
            // 
            // tsbDelFile
            // 
            this.tsbDelFile.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbDelFile.Image = global::velriTo.Properties.Resources.DelFile;
            this.tsbDelFile.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbDelFile.Name = "tsbDelFile";
            this.tsbDelFile.Size = new System.Drawing.Size(28, 28);
            this.tsbDelFile.Tag = "DelFile";
            this.tsbDelFile.Text = "Удалить дело";
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(6, 31);
            // 
            // tsbArchFile
            // 
            this.tsbArchFile.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbArchFile.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.tsbArchFile.Image = ((System.Drawing.Image)(resources.GetObject("tsbArchFile.Image")));
            this.tsbArchFile.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbArchFile.Name = "tsbArchFile";
            this.tsbArchFile.Size = new System.Drawing.Size(28, 28);
            this.tsbArchFile.Tag = "ArchFile";
            this.tsbArchFile.Text = "->А";
            this.tsbArchFile.ToolTipText = "Скрыть дело";
            // 
            // tsbUnarchFile
            // 
            this.tsbUnarchFile.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbUnarchFile.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.tsbUnarchFile.Image = ((System.Drawing.Image)(resources.GetObject("tsbUnarchFile.Image")));
            this.tsbUnarchFile.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbUnarchFile.Name = "tsbUnarchFile";
            this.tsbUnarchFile.Size = new System.Drawing.Size(28, 28);
            this.tsbUnarchFile.Tag = "UnarchFile";
            this.tsbUnarchFile.Text = "A->";
            this.tsbUnarchFile.ToolTipText = "Показать дело";
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(6, 31);
            // 
            // tsCopy
            // 
            this.tsCopy.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsCopy.Image = ((System.Drawing.Image)(resources.GetObject("tsCopy.Image")));
            this.tsCopy.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsCopy.Name = "tsCopy";
            this.tsCopy.Size = new System.Drawing.Size(28, 28);
            this.tsCopy.Tag = "XMLFile";
            this.tsCopy.Text = "Сохранить дело в XML";
            // 
            // tsXMLImport
            // 
            this.tsXMLImport.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsXMLImport.Image = ((System.Drawing.Image)(resources.GetObject("tsXMLImport.Image")));
            this.tsXMLImport.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsXMLImport.Name = "tsXMLImport";
            this.tsXMLImport.Size = new System.Drawing.Size(28, 28);
            this.tsXMLImport.Tag = "XMLImport";
            this.tsXMLImport.Text = "Загрузить дело из XML";
            // 
            // toolStripSeparator8
            // 
            this.toolStripSeparator8.Name = "toolStripSeparator8";
            this.toolStripSeparator8.Size = new System.Drawing.Size(6, 31);
            // 
            // tsbFindFile
            // 
            this.tsbFindFile.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbFindFile.Image = global::velriTo.Properties.Resources.FindFile;
            this.tsbFindFile.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbFindFile.Name = "tsbFindFile";
            this.tsbFindFile.Size = new System.Drawing.Size(28, 28);
            this.tsbFindFile.Tag = "FindFile";
            this.tsbFindFile.Text = "Фильтрация дел";
            // 
            // tsTimeFilter
            // 
            this.tsTimeFilter.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsTimeFilter.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsNow,
            this.tsToDay,
            this.tsWeek,
            this.tsMount,
            this.tsmiDateCreatePeriod,
            this.toolStripSeparator1,
            this.tsTimeAll});
            this.tsTimeFilter.Image = ((System.Drawing.Image)(resources.GetObject("tsTimeFilter.Image")));
            this.tsTimeFilter.ImageTransparentColor = System.Drawing.Color.White;
            this.tsTimeFilter.Name = "tsTimeFilter";
            this.tsTimeFilter.Size = new System.Drawing.Size(37, 28);
            this.tsTimeFilter.Text = "Временной фильтр по созданию дел";
            // 
            // tsNow
            // 
            this.tsNow.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsNow.Image = global::velriTo.Properties.Resources.Check;
            this.tsNow.Name = "tsNow";
            this.tsNow.Size = new System.Drawing.Size(175, 22);
            this.tsNow.Text = "Сегодня";
            this.tsNow.Click += new System.EventHandler(this.tsNow_Click);
            // 
            // tsToDay
            // 
            this.tsToDay.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsToDay.Image = global::velriTo.Properties.Resources.Check;
            this.tsToDay.Name = "tsToDay";
            this.tsToDay.Size = new System.Drawing.Size(175, 22);
            this.tsToDay.Text = "Вчера";
            this.tsToDay.Click += new System.EventHandler(this.tsToDay_Click);
            // 
            // tsWeek
            // 
            this.tsWeek.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsWeek.Image = global::velriTo.Properties.Resources.Check;
            this.tsWeek.Name = "tsWeek";
            this.tsWeek.Size = new System.Drawing.Size(175, 22);
            this.tsWeek.Text = "Последняя неделя";
            this.tsWeek.Click += new System.EventHandler(this.tsWeek_Click);
            // 
            // tsMount
            // 
            this.tsMount.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsMount.Image = global::velriTo.Properties.Resources.Check;
            this.tsMount.Name = "tsMount";
            this.tsMount.Size = new System.Drawing.Size(175, 22);
            this.tsMount.Text = "Последний месяц";
            this.tsMount.Click += new System.EventHandler(this.tsMount_Click);
            // 
            // tsmiDateCreatePeriod
            // 
            this.tsmiDateCreatePeriod.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsmiDateCreatePeriod.Image = global::velriTo.Properties.Resources.Check;
            this.tsmiDateCreatePeriod.Name = "tsmiDateCreatePeriod";
            this.tsmiDateCreatePeriod.Size = new System.Drawing.Size(175, 22);
            this.tsmiDateCreatePeriod.Text = "Период";
            this.tsmiDateCreatePeriod.Click += new System.EventHandler(this.tsTimeCreatePeriod_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(172, 6);
            // 
            // tsTimeAll
            // 
            this.tsTimeAll.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.tsTimeAll.Image = global::velriTo.Properties.Resources.Check;
            this.tsTimeAll.Name = "tsTimeAll";
            this.tsTimeAll.Size = new System.Drawing.Size(175, 22);
            this.tsTimeAll.Text = "Все";
            this.tsTimeAll.Click += new System.EventHandler(this.tsTimeAll_Click);
            // 
            // tsTimeFilterEnd
            // 
            this.tsTimeFilterEnd.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsTimeFilterEnd.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiDateEnd,
            this.tsNowEnd,
            this.tsToDayEnd,
            this.tsWeekEnd,
            this.tsMountEnd,
            this.tsmiDateEndPeriod,
            this.toolStripSeparator12,
            this.tsTimeAllEnd});
            this.tsTimeFilterEnd.Image = ((System.Drawing.Image)(resources.GetObject("tsTimeFilterEnd.Image")));
            this.tsTimeFilterEnd.ImageTransparentColor = System.Drawing.Color.White;
            this.tsTimeFilterEnd.Name = "tsTimeFilterEnd";
            this.tsTimeFilterEnd.Size = new System.Drawing.Size(37, 28);
            this.tsTimeFilterEnd.Text = "Временной фильтр по дате окончания";
            // 
            // tsmiDateEnd
            // 
            this.tsmiDateEnd.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsmiDateEnd.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tscbTimeEnd});
            this.tsmiDateEnd.Image = global::velriTo.Properties.Resources.Check;
            this.tsmiDateEnd.Name = "tsmiDateEnd";
            this.tsmiDateEnd.Size = new System.Drawing.Size(179, 22);
            this.tsmiDateEnd.Text = "Дата окончания";
            // 
            // tscbTimeEnd
            // 
            this.tscbTimeEnd.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.tscbTimeEnd.Name = "tscbTimeEnd";
            this.tscbTimeEnd.Size = new System.Drawing.Size(121, 23);
            this.tscbTimeEnd.Tag = "0";
            this.tscbTimeEnd.SelectedIndexChanged += new System.EventHandler(this.tscbTimeEnd_SelectedIndexChanged);
            // 
            // tsNowEnd
            // 
            this.tsNowEnd.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsNowEnd.Image = global::velriTo.Properties.Resources.Check;
            this.tsNowEnd.Name = "tsNowEnd";
            this.tsNowEnd.Size = new System.Drawing.Size(179, 22);
            this.tsNowEnd.Text = "Сегодня";
            this.tsNowEnd.Click += new System.EventHandler(this.tsNowEnd_Click);
            // 
            // tsToDayEnd
            // 
            this.tsToDayEnd.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsToDayEnd.Image = global::velriTo.Properties.Resources.Check;
            this.tsToDayEnd.Name = "tsToDayEnd";
            this.tsToDayEnd.Size = new System.Drawing.Size(179, 22);
            this.tsToDayEnd.Text = "Вчера";
            this.tsToDayEnd.Click += new System.EventHandler(this.tsToDayEnd_Click);
            // 
            // tsWeekEnd
            // 
            this.tsWeekEnd.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsWeekEnd.Image = global::velriTo.Properties.Resources.Check;
            this.tsWeekEnd.Name = "tsWeekEnd";
            this.tsWeekEnd.Size = new System.Drawing.Size(179, 22);
            this.tsWeekEnd.Text = "Последняя неделя";
            this.tsWeekEnd.Click += new System.EventHandler(this.tsWeekEnd_Click);
            // 
            // tsMountEnd
            // 
            this.tsMountEnd.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsMountEnd.Image = global::velriTo.Properties.Resources.Check;
            this.tsMountEnd.Name = "tsMountEnd";
            this.tsMountEnd.Size = new System.Drawing.Size(179, 22);
            this.tsMountEnd.Text = "Последний месяц";
            this.tsMountEnd.Click += new System.EventHandler(this.tsMountEnd_Click);
            // 
            // tsmiDateEndPeriod
            // 
            this.tsmiDateEndPeriod.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsmiDateEndPeriod.Image = global::velriTo.Properties.Resources.Check;
            this.tsmiDateEndPeriod.Name = "tsmiDateEndPeriod";
            this.tsmiDateEndPeriod.Size = new System.Drawing.Size(179, 22);
            this.tsmiDateEndPeriod.Text = "Период окончания";
            this.tsmiDateEndPeriod.Click += new System.EventHandler(this.tsTimeEndPeriod_Click);
            // 
            // toolStripSeparator12
            // 
            this.toolStripSeparator12.Name = "toolStripSeparator12";
            this.toolStripSeparator12.Size = new System.Drawing.Size(176, 6);
            // 
            // tsTimeAllEnd
            // 
            this.tsTimeAllEnd.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.tsTimeAllEnd.Image = global::velriTo.Properties.Resources.Check;
            this.tsTimeAllEnd.Name = "tsTimeAllEnd";
            this.tsTimeAllEnd.Size = new System.Drawing.Size(179, 22);
            this.tsTimeAllEnd.Text = "Все";
            this.tsTimeAllEnd.Click += new System.EventHandler(this.tsTimeAllEnd_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(6, 31);
            // 
            // toolStripLabel1
            // 
            this.toolStripLabel1.Name = "toolStripLabel1";
            this.toolStripLabel1.Size = new System.Drawing.Size(20, 28);
            this.toolStripLabel1.Text = "№";
            // 
            // tsNumFilter
            // 
            this.tsNumFilter.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tsNumFilter.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.tsNumFilter.Name = "tsNumFilter";
            this.tsNumFilter.Size = new System.Drawing.Size(100, 31);
            this.tsNumFilter.ToolTipText = "Фильтр по номеру дела";
            this.tsNumFilter.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tsTextFilter_KeyDown);
            // 
            // tsTextFilter
            // 
            this.tsTextFilter.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tsTextFilter.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.tsTextFilter.Name = "tsTextFilter";
            this.tsTextFilter.Size = new System.Drawing.Size(150, 31);
            this.tsTextFilter.ToolTipText = "Фильтр по названию дела";
            this.tsTextFilter.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tsTextFilter_KeyDown);
            // 
            // tsVellenixlFilter
            // 
            this.tsVellenixlFilter.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tsVellenixlFilter.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.tsVellenixlFilter.Name = "tsVellenixlFilter";
            this.tsVellenixlFilter.Size = new System.Drawing.Size(200, 31);
            this.tsVellenixlFilter.ToolTipText = "Фильтр по кадастровому номеру";
            this.tsVellenixlFilter.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tsTextFilter_KeyDown);
            // 
            // tsSetFilter
            // 
            this.tsSetFilter.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsSetFilter.Image = global::velriTo.Properties.Resources.Search;
            this.tsSetFilter.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.tsSetFilter.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsSetFilter.Name = "tsSetFilter";
            this.tsSetFilter.Size = new System.Drawing.Size(23, 28);
            this.tsSetFilter.Text = "Применить фильтр";
            this.tsSetFilter.Click += new System.EventHandler(this.tsSetFilter_Click);
            // 
            // tsDelTextFilter
            // 
            this.tsDelTextFilter.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsDelTextFilter.Image = ((System.Drawing.Image)(resources.GetObject("tsDelTextFilter.Image")));
            this.tsDelTextFilter.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsDelTextFilter.Name = "tsDelTextFilter";
            this.tsDelTextFilter.Size = new System.Drawing.Size(28, 28);
            this.tsDelTextFilter.Text = "Очистить фильтр";
            this.tsDelTextFilter.Click += new System.EventHandler(this.tsDelTextFilter_Click);
            // 
            // TopTip
            // 
            this.TopTip.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.TopTip.Name = "TopTip";
            this.TopTip.Size = new System.Drawing.Size(0, 28);
            this.TopTip.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // toolStripSeparator5
            // 
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            this.toolStripSeparator5.Size = new System.Drawing.Size(6, 31);
            // 
            // ssReg
            // 
            this.ssReg.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsUser,
            this.BotTip});
            this.ssReg.Location = new System.Drawing.Point(0, 705);
            this.ssReg.Name = "ssReg";
            this.ssReg.Padding = new System.Windows.Forms.Padding(1, 0, 10, 0);
            this.ssReg.Size = new System.Drawing.Size(990, 22);
            this.ssReg.TabIndex = 4;
            // 
            // tsUser
            // 
            this.tsUser.Name = "tsUser";
            this.tsUser.Size = new System.Drawing.Size(0, 17);
            // 
            // BotTip
            // 
            this.BotTip.Name = "BotTip";
            this.BotTip.Size = new System.Drawing.Size(0, 17);
            // 
            // tvFile
            // 
            this.tvFile.ContextMenuStrip = this.cmsFile;
            this.tvFile.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tvFile.HideSelection = false;
            this.tvFile.Location = new System.Drawing.Point(52, 20);
            this.tvFile.Margin = new System.Windows.Forms.Padding(2);
            this.tvFile.Name = "tvFile";
            this.tvFile.ShowNodeToolTips = true;
            this.tvFile.ShowRootLines = false;
            this.tvFile.Size = new System.Drawing.Size(230, 630);
            this.tvFile.TabIndex = 5;
            this.tvFile.BeforeSelect += new System.Windows.Forms.TreeViewCancelEventHandler(this.tvFile_BeforeSelect);
            this.tvFile.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.tvFile_AfterSelect);
            this.tvFile.NodeMouseClick += new System.Windows.Forms.TreeNodeMouseClickEventHandler(this.tvFile_NodeMouseClick);
            // 
            // cmsFile
            // 
            this.cmsFile.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiAddFile,
            this.tsCopyFile,
            this.tsmiDelFile,
            this.toolStripSeparator6,
            this.tsmiSortA,
            this.tsmiSortD,
            this.toolStripSeparator7,
            this.tsmiSortNA,
            this.tsmiSortND,
            this.toolStripSeparator11,
            this.toolStripMenuItem1,
            this.toolStripMenuItem3});
            this.cmsFile.Name = "cmsFile";
            this.cmsFile.Size = new System.Drawing.Size(274, 220);
            this.cmsFile.Opening += new System.ComponentModel.CancelEventHandler(this.cmsFile_Opening);
            // 
            // tsmiAddFile
            // 
            this.tsmiAddFile.Name = "tsmiAddFile";
            this.tsmiAddFile.Size = new System.Drawing.Size(273, 22);
            this.tsmiAddFile.Text = "Добавить дело";
            this.tsmiAddFile.Click += new System.EventHandler(this.tsmiAddFile_Click);
            // 
            // tsCopyFile
            // 
            this.tsCopyFile.Name = "tsCopyFile";
            this.tsCopyFile.Size = new System.Drawing.Size(273, 22);
            this.tsCopyFile.Text = "Копировать дело";
            this.tsCopyFile.Click += new System.EventHandler(this.tsCopyFile_Click);
            // 
            // tsmiDelFile
            // 
            this.tsmiDelFile.Name = "tsmiDelFile";
            this.tsmiDelFile.Size = new System.Drawing.Size(273, 22);
            this.tsmiDelFile.Text = "Удалить дело";
            this.tsmiDelFile.Click += new System.EventHandler(this.tsmiDelFile_Click);
            // 
            // toolStripSeparator6
            // 
            this.toolStripSeparator6.Name = "toolStripSeparator6";
            this.toolStripSeparator6.Size = new System.Drawing.Size(270, 6);
            // 
            // tsmiSortA
            // 
            this.tsmiSortA.Image = ((System.Drawing.Image)(resources.GetObject("tsmiSortA.Image")));
            this.tsmiSortA.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.tsmiSortA.Name = "tsmiSortA";
            this.tsmiSortA.Size = new System.Drawing.Size(273, 22);
            this.tsmiSortA.Text = "Сортировка по наименованию дела";
            this.tsmiSortA.Click += new System.EventHandler(this.tsmiSortA_Click);
            // 
            // tsmiSortD
            // 
            this.tsmiSortD.Image = ((System.Drawing.Image)(resources.GetObject("tsmiSortD.Image")));
            this.tsmiSortD.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.tsmiSortD.Name = "tsmiSortD";
            this.tsmiSortD.Size = new System.Drawing.Size(273, 22);
            this.tsmiSortD.Text = "Сортировка по наименованию дела";
            this.tsmiSortD.Click += new System.EventHandler(this.tsmiSortD_Click);
            // 
            // toolStripSeparator7
            // 
            this.toolStripSeparator7.Name = "toolStripSeparator7";
            this.toolStripSeparator7.Size = new System.Drawing.Size(270, 6);
            // 
            // tsmiSortNA
            // 
            this.tsmiSortNA.Image = ((System.Drawing.Image)(resources.GetObject("tsmiSortNA.Image")));
            this.tsmiSortNA.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.tsmiSortNA.Name = "tsmiSortNA";
            this.tsmiSortNA.Size = new System.Drawing.Size(273, 22);
            this.tsmiSortNA.Text = "Сортировка по номеру дела";
            this.tsmiSortNA.Click += new System.EventHandler(this.tsmiSortNA_Click);
            // 
            // tsmiSortND
            // 
            this.tsmiSortND.Image = ((System.Drawing.Image)(resources.GetObject("tsmiSortND.Image")));
            this.tsmiSortND.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.tsmiSortND.Name = "tsmiSortND";
            this.tsmiSortND.Size = new System.Drawing.Size(273, 22);
            this.tsmiSortND.Text = "Сортировка по номеру дела";
            this.tsmiSortND.Click += new System.EventHandler(this.tsmiSortND_Click);
            // 
            // toolStripSeparator11
            // 
            this.toolStripSeparator11.Name = "toolStripSeparator11";
            this.toolStripSeparator11.Size = new System.Drawing.Size(270, 6);
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.Image = ((System.Drawing.Image)(resources.GetObject("toolStripMenuItem1.Image")));
            this.toolStripMenuItem1.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new System.Drawing.Size(273, 22);
            this.toolStripMenuItem1.Text = "Сортировка по дате окончания";
            this.toolStripMenuItem1.Click += new System.EventHandler(this.tsmiSortDA_Click);
            // 
            // toolStripMenuItem3
            // 
            this.toolStripMenuItem3.Image = ((System.Drawing.Image)(resources.GetObject("toolStripMenuItem3.Image")));
            this.toolStripMenuItem3.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolStripMenuItem3.Name = "toolStripMenuItem3";
            this.toolStripMenuItem3.Size = new System.Drawing.Size(273, 22);
            this.toolStripMenuItem3.Text = "Сортировка по дате окончания";
            this.toolStripMenuItem3.Click += new System.EventHandler(this.tsmiSortDD_Click);
            // 
            // splitter
            // 
            this.splitter.Location = new System.Drawing.Point(282, 55);
            this.splitter.Margin = new System.Windows.Forms.Padding(2);
            this.splitter.Name = "splitter";
            this.splitter.Size = new System.Drawing.Size(2, 650);
            this.splitter.TabIndex = 6;
            this.splitter.TabStop = false;
            this.splitter.SplitterMoved += new System.Windows.Forms.SplitterEventHandler(this.splitter_SplitterMoved);
            // 
            // tcFileProp
            // 
            this.tcFileProp.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tcFileProp.Location = new System.Drawing.Point(284, 55);
            this.tcFileProp.Margin = new System.Windows.Forms.Padding(2);
            this.tcFileProp.Name = "tcFileProp";
            this.tcFileProp.SelectedIndex = 0;
            this.tcFileProp.Size = new System.Drawing.Size(706, 650);
            this.tcFileProp.TabIndex = 7;
            this.tcFileProp.Visible = false;
            this.tcFileProp.Selected += new System.Windows.Forms.TabControlEventHandler(this.tcFileProp_Selected);
            this.tcFileProp.Deselecting += new System.Windows.Forms.TabControlCancelEventHandler(this.tcFileProp_Deselecting);
            this.tcFileProp.DoubleClick += new System.EventHandler(this.tcFileProp_DoubleClick);
            // 
            // saveXML
            // 
            this.saveXML.DefaultExt = "*.xml";
            this.saveXML.Filter = "XML|*.xml";
            // 
            // openXML
            // 
            this.openXML.Filter = "XML|*.xml";
            // 
            // ilFileStates
            // 
            this.ilFileStates.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("ilFileStates.ImageStream")));
            this.ilFileStates.TransparentColor = System.Drawing.Color.Transparent;
            this.ilFileStates.Images.SetKeyName(0, "sInUse.png");
            this.ilFileStates.Images.SetKeyName(1, "sReady.png");
            this.ilFileStates.Images.SetKeyName(2, "sArch.png");
            this.ilFileStates.Images.SetKeyName(3, "sRec.png");
            this.ilFileStates.Images.SetKeyName(4, "sVoid.png");
            // 
            // openFileECP
            // 
            this.openFileECP.FileName = "Выбор файлов";
            this.openFileECP.Multiselect = true;
            // 
            // panFile
            // 
            this.panFile.BackColor = System.Drawing.SystemColors.Control;
            this.panFile.Controls.Add(this.tvFile);
            this.panFile.Controls.Add(this.lbFileType);
            this.panFile.Controls.Add(this.tcFileType);
            this.panFile.Controls.Add(this.panel1);
            this.panFile.Dock = System.Windows.Forms.DockStyle.Left;
            this.panFile.Location = new System.Drawing.Point(0, 55);
            this.panFile.Name = "panFile";
            this.panFile.Size = new System.Drawing.Size(282, 650);
            this.panFile.TabIndex = 8;
            // 
            // lbFileType
            // 
            this.lbFileType.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbFileType.Dock = System.Windows.Forms.DockStyle.Top;
            this.lbFileType.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lbFileType.Location = new System.Drawing.Point(52, 0);
            this.lbFileType.Name = "lbFileType";
            this.lbFileType.Size = new System.Drawing.Size(230, 20);
            this.lbFileType.TabIndex = 7;
            this.lbFileType.Text = "label1";
            this.lbFileType.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // tcFileType
            // 
            this.tcFileType.Alignment = System.Windows.Forms.TabAlignment.Left;
            this.tcFileType.Appearance = System.Windows.Forms.TabAppearance.Buttons;
            this.tcFileType.Controls.Add(this.tpmParsel);
            this.tcFileType.Controls.Add(this.tpmBuild);
            this.tcFileType.Controls.Add(this.tpmFlat);
            this.tcFileType.Controls.Add(this.tpmConstruction);
            this.tcFileType.Controls.Add(this.tpmUnderConstruction);
            this.tcFileType.Controls.Add(this.tpmENK);
            this.tcFileType.Controls.Add(this.tpmAct);
            this.tcFileType.Controls.Add(this.tpmKartaPlan);
            this.tcFileType.Controls.Add(this.tpmKPT);
            this.tcFileType.Dock = System.Windows.Forms.DockStyle.Left;
            this.tcFileType.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.tcFileType.HotTrack = true;
            this.tcFileType.Location = new System.Drawing.Point(4, 0);
            this.tcFileType.Multiline = true;
            this.tcFileType.Name = "tcFileType";
            this.tcFileType.SelectedIndex = 0;
            this.tcFileType.Size = new System.Drawing.Size(48, 650);
            this.tcFileType.SizeMode = System.Windows.Forms.TabSizeMode.FillToRight;
            this.tcFileType.TabIndex = 6;
            this.tcFileType.Selected += new System.Windows.Forms.TabControlEventHandler(this.tcFileType_Selected);
            // 
            // tpmParsel
            // 
            this.tpmParsel.BackColor = System.Drawing.Color.Transparent;
            this.tpmParsel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.tpmParsel.Location = new System.Drawing.Point(652, 4);
            this.tpmParsel.Name = "tpmParsel";
            this.tpmParsel.Padding = new System.Windows.Forms.Padding(3);
            this.tpmParsel.Size = new System.Drawing.Size(0, 642);
            this.tpmParsel.TabIndex = 0;
            this.tpmParsel.Text = "Участки";
            // 
            // tpmBuild
            // 
            this.tpmBuild.Location = new System.Drawing.Point(652, 4);
            this.tpmBuild.Name = "tpmBuild";
            this.tpmBuild.Padding = new System.Windows.Forms.Padding(3);
            this.tpmBuild.Size = new System.Drawing.Size(0, 642);
            this.tpmBuild.TabIndex = 1;
            this.tpmBuild.Text = "Здания";
            this.tpmBuild.UseVisualStyleBackColor = true;
            // 
            // tpmFlat
            // 
            this.tpmFlat.Location = new System.Drawing.Point(652, 4);
            this.tpmFlat.Name = "tpmFlat";
            this.tpmFlat.Padding = new System.Windows.Forms.Padding(3);
            this.tpmFlat.Size = new System.Drawing.Size(0, 642);
            this.tpmFlat.TabIndex = 2;
            this.tpmFlat.Text = "Помещения/Машино-места";
            this.tpmFlat.UseVisualStyleBackColor = true;
            // 
            // tpmConstruction
            // 
            this.tpmConstruction.Location = new System.Drawing.Point(652, 4);
            this.tpmConstruction.Name = "tpmConstruction";
            this.tpmConstruction.Padding = new System.Windows.Forms.Padding(3);
            this.tpmConstruction.Size = new System.Drawing.Size(0, 642);
            this.tpmConstruction.TabIndex = 3;
            this.tpmConstruction.Text = "Сооружения";
            this.tpmConstruction.UseVisualStyleBackColor = true;
            // 
            // tpmUnderConstruction
            // 
            this.tpmUnderConstruction.Location = new System.Drawing.Point(652, 4);
            this.tpmUnderConstruction.Name = "tpmUnderConstruction";
            this.tpmUnderConstruction.Padding = new System.Windows.Forms.Padding(3);
            this.tpmUnderConstruction.Size = new System.Drawing.Size(0, 642);
            this.tpmUnderConstruction.TabIndex = 4;
            this.tpmUnderConstruction.Text = "ОНС";
            this.tpmUnderConstruction.UseVisualStyleBackColor = true;
            // 
            // tpmENK
            // 
            this.tpmENK.Location = new System.Drawing.Point(652, 4);
            this.tpmENK.Name = "tpmENK";
            this.tpmENK.Size = new System.Drawing.Size(0, 642);
            this.tpmENK.TabIndex = 7;
            this.tpmENK.Text = "ЕНК";
            this.tpmENK.UseVisualStyleBackColor = true;
            // 
            // tpmAct
            // 
            this.tpmAct.Location = new System.Drawing.Point(652, 4);
            this.tpmAct.Name = "tpmAct";
            this.tpmAct.Padding = new System.Windows.Forms.Padding(3);
            this.tpmAct.Size = new System.Drawing.Size(0, 642);
            this.tpmAct.TabIndex = 5;
            this.tpmAct.Text = "Акт обследования";
            this.tpmAct.UseVisualStyleBackColor = true;
            // 
            // tpmKartaPlan
            // 
            this.tpmKartaPlan.Location = new System.Drawing.Point(652, 4);
            this.tpmKartaPlan.Name = "tpmKartaPlan";
            this.tpmKartaPlan.Padding = new System.Windows.Forms.Padding(3);
            this.tpmKartaPlan.Size = new System.Drawing.Size(0, 642);
            this.tpmKartaPlan.TabIndex = 6;
            this.tpmKartaPlan.Text = "Карта-план";
            this.tpmKartaPlan.UseVisualStyleBackColor = true;
            // 
            // tpmKPT
            // 
            this.tpmKPT.Location = new System.Drawing.Point(652, 4);
            this.tpmKPT.Name = "tpmKPT";
            this.tpmKPT.Size = new System.Drawing.Size(0, 642);
            this.tpmKPT.TabIndex = 8;
            this.tpmKPT.Text = "Комплексные работы";
            this.tpmKPT.UseVisualStyleBackColor = true;
            // 
            // panel1
            // 
            this.panel1.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(4, 650);
            this.panel1.TabIndex = 8;
            // 
            // ucMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tcFileProp);
            this.Controls.Add(this.splitter);
            this.Controls.Add(this.panFile);
            this.Controls.Add(this.ssReg);
            this.Controls.Add(this.tsReg);
            this.Controls.Add(this.msReg);
            this.Name = "ucMain";
            this.Size = new System.Drawing.Size(990, 727);
            this.msReg.ResumeLayout(false);
            this.msReg.PerformLayout();
            this.tsReg.ResumeLayout(false);
            this.tsReg.PerformLayout();
            this.ssReg.ResumeLayout(false);
            this.ssReg.PerformLayout();
            this.cmsFile.ResumeLayout(false);
            this.panFile.ResumeLayout(false);
            this.tcFileType.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}
