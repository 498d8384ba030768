namespace kiSetupTools
{
    partial class MainForm
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
            this.menuMain = new System.Windows.Forms.MenuStrip();
            this.tmiSetup = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmReferences = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmDocNames = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmOrgNames = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmSubjects = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmOMS = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmIzmSred = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmFormula = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiRI = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiKIEnd = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem4 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem5 = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiSK = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmAssignation = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.tsmiSetupZU = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiSetupOKS = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiSetupKP = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripMenuItem3 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.tsmiOperation = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.ddddd = new System.Windows.Forms.ToolStripMenuItem();
            this.tmiTemplates = new System.Windows.Forms.ToolStripMenuItem();
            this.statusMain = new System.Windows.Forms.StatusStrip();
            this.tslInfo = new System.Windows.Forms.ToolStripStatusLabel();
            this.tsUser = new System.Windows.Forms.ToolStripStatusLabel();
            this.panMain = new System.Windows.Forms.Panel();
            this.menuMain.SuspendLayout();
            this.statusMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuMain
            // 
            this.menuMain.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tmiSetup,
            this.tsmReferences,
            this.tsmiOperation,
            this.tmiTemplates});
            this.menuMain.Location = new System.Drawing.Point(0, 0);
            this.menuMain.Name = "menuMain";
            this.menuMain.Size = new System.Drawing.Size(812, 24);
            this.menuMain.TabIndex = 0;
            this.menuMain.Text = "menuStrip1";
            // 
            // tmiSetup
            // 
            this.tmiSetup.Name = "tmiSetup";
            this.tmiSetup.Size = new System.Drawing.Size(79, 20);
            this.tmiSetup.Text = "Настройки";
            this.tmiSetup.Click += new System.EventHandler(this.tmiSetup_Click);
            // 
            // tsmReferences
            // 
            this.tsmReferences.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmDocNames,
            this.tsmOrgNames,
            this.tsmSubjects,
            this.tsmOMS,
            this.tsmIzmSred,
            this.tsmFormula,
            this.tsmiRI,
            this.tsmiKIEnd,
            this.toolStripMenuItem4,
            this.toolStripMenuItem5,
            this.tsmiSK,
            this.tsmAssignation,
            this.toolStripSeparator1,
            this.tsmiSetupZU,
            this.tsmiSetupOKS,
            this.tsmiSetupKP,
            this.toolStripSeparator4,
            this.toolStripMenuItem3,
            this.toolStripSeparator5});
            this.tsmReferences.Name = "tsmReferences";
            this.tsmReferences.Size = new System.Drawing.Size(94, 20);
            this.tsmReferences.Text = "Справочники";
            // 
            // tsmDocNames
            // 
            this.tsmDocNames.Name = "tsmDocNames";
            this.tsmDocNames.Size = new System.Drawing.Size(428, 22);
            this.tsmDocNames.Tag = "";
            this.tsmDocNames.Text = "Названия документов";
            this.tsmDocNames.Click += new System.EventHandler(this.tsmDocNames_Click);
            // 
            // tsmOrgNames
            // 
            this.tsmOrgNames.Name = "tsmOrgNames";
            this.tsmOrgNames.Size = new System.Drawing.Size(428, 22);
            this.tsmOrgNames.Text = "Названия организаций";
            this.tsmOrgNames.Click += new System.EventHandler(this.tsmOrgNames_Click);
            // 
            // tsmSubjects
            // 
            this.tsmSubjects.Name = "tsmSubjects";
            this.tsmSubjects.Size = new System.Drawing.Size(428, 22);
            this.tsmSubjects.Text = "Субъекты права";
            this.tsmSubjects.Click += new System.EventHandler(this.tsmSubjects_Click);
            // 
            // tsmOMS
            // 
            this.tsmOMS.Name = "tsmOMS";
            this.tsmOMS.Size = new System.Drawing.Size(428, 22);
            this.tsmOMS.Text = "Пункты ОМС";
            this.tsmOMS.Click += new System.EventHandler(this.tsmOMS_Click);
            // 
            // tsmIzmSred
            // 
            this.tsmIzmSred.Name = "tsmIzmSred";
            this.tsmIzmSred.Size = new System.Drawing.Size(428, 22);
            this.tsmIzmSred.Text = "Средства измерения";
            this.tsmIzmSred.Click += new System.EventHandler(this.tsmIzmSred_Click);
            // 
            // tsmFormula
            // 
            this.tsmFormula.Name = "tsmFormula";
            this.tsmFormula.Size = new System.Drawing.Size(428, 22);
            this.tsmFormula.Text = "Формулы";
            this.tsmFormula.Click += new System.EventHandler(this.tsmFormula_Click);
            // 
            // tsmiRI
            // 
            this.tsmiRI.Name = "tsmiRI";
            this.tsmiRI.Size = new System.Drawing.Size(428, 22);
            this.tsmiRI.Text = "Разрешенное использование";
            this.tsmiRI.Click += new System.EventHandler(this.tsmiRI_Click);
            // 
            // tsmiKIEnd
            // 
            this.tsmiKIEnd.Name = "tsmiKIEnd";
            this.tsmiKIEnd.Size = new System.Drawing.Size(428, 22);
            this.tsmiKIEnd.Text = "Заключение кадастрового инженера";
            this.tsmiKIEnd.Click += new System.EventHandler(this.tsmiKIEnd_Click);
            // 
            // toolStripMenuItem4
            // 
            this.toolStripMenuItem4.Name = "toolStripMenuItem4";
            this.toolStripMenuItem4.Size = new System.Drawing.Size(428, 22);
            this.toolStripMenuItem4.Text = "Заключение кадастрового инженера об отсутствии возражений";
            this.toolStripMenuItem4.Click += new System.EventHandler(this.toolStripMenuItem4_Click);
            // 
            // toolStripMenuItem5
            // 
            this.toolStripMenuItem5.Name = "toolStripMenuItem5";
            this.toolStripMenuItem5.Size = new System.Drawing.Size(428, 22);
            this.toolStripMenuItem5.Text = "Заключение кадастрового инженера о снятии возражений";
            this.toolStripMenuItem5.Click += new System.EventHandler(this.toolStripMenuItem5_Click);
            // 
            // tsmiSK
            // 
            this.tsmiSK.Name = "tsmiSK";
            this.tsmiSK.Size = new System.Drawing.Size(428, 22);
            this.tsmiSK.Text = "Система координат";
            this.tsmiSK.Click += new System.EventHandler(this.tsmiSK_Click);
            // 
            // tsmAssignation
            // 
            this.tsmAssignation.Name = "tsmAssignation";
            this.tsmAssignation.Size = new System.Drawing.Size(428, 22);
            this.tsmAssignation.Text = "Назначение сооружений";
            this.tsmAssignation.Click += new System.EventHandler(this.tsmAssignation_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(425, 6);
            // 
            // tsmiSetupZU
            // 
            this.tsmiSetupZU.Name = "tsmiSetupZU";
            this.tsmiSetupZU.Size = new System.Drawing.Size(428, 22);
            this.tsmiSetupZU.Text = "Настройка графического отображения ЗУ";
            this.tsmiSetupZU.Click += new System.EventHandler(this.tsmiSetupG_Click);
            // 
            // tsmiSetupOKS
            // 
            this.tsmiSetupOKS.Name = "tsmiSetupOKS";
            this.tsmiSetupOKS.Size = new System.Drawing.Size(428, 22);
            this.tsmiSetupOKS.Text = "Настройка графического отображения ОКС";
            this.tsmiSetupOKS.Click += new System.EventHandler(this.tsmiSetupOKS_Click);
            // 
            // tsmiSetupKP
            // 
            this.tsmiSetupKP.Name = "tsmiSetupKP";
            this.tsmiSetupKP.Size = new System.Drawing.Size(428, 22);
            this.tsmiSetupKP.Text = "Настройка графического отображения КП";
            this.tsmiSetupKP.Click += new System.EventHandler(this.tsmiSetupKP_Click);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(425, 6);
            // 
            // toolStripMenuItem3
            // 
            this.toolStripMenuItem3.Name = "toolStripMenuItem3";
            this.toolStripMenuItem3.Size = new System.Drawing.Size(428, 22);
            this.toolStripMenuItem3.Text = "Организации-работодатели";
            this.toolStripMenuItem3.Click += new System.EventHandler(this.toolStripMenuItem3_Click_1);
            // 
            // toolStripSeparator5
            // 
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            this.toolStripSeparator5.Size = new System.Drawing.Size(425, 6);
            // 
            // tsmiOperation
            // 
            this.tsmiOperation.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem1,
            this.toolStripSeparator2,
            this.toolStripMenuItem2,
            this.toolStripSeparator3,
            this.ddddd});
            this.tsmiOperation.Name = "tsmiOperation";
            this.tsmiOperation.Size = new System.Drawing.Size(75, 20);
            this.tsmiOperation.Text = "Операции";
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new System.Drawing.Size(234, 22);
            this.toolStripMenuItem1.Text = "Замена пути к картам";
            this.toolStripMenuItem1.Click += new System.EventHandler(this.toolStripMenuItem1_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(231, 6);
            this.toolStripSeparator2.Visible = false;
            // 
            // toolStripMenuItem2
            // 
            this.toolStripMenuItem2.Name = "toolStripMenuItem2";
            this.toolStripMenuItem2.Size = new System.Drawing.Size(234, 22);
            this.toolStripMenuItem2.Text = "Очистка базы (удаление дел)";
            this.toolStripMenuItem2.Visible = false;
            this.toolStripMenuItem2.Click += new System.EventHandler(this.toolStripMenuItem2_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(231, 6);
            // 
            // ddddd
            // 
            this.ddddd.Name = "ddddd";
            this.ddddd.Size = new System.Drawing.Size(234, 22);
            this.ddddd.Text = "Импорт КЛАДР";
            this.ddddd.Click += new System.EventHandler(this.ddddd_Click);
            // 
            // tmiTemplates
            // 
            this.tmiTemplates.Name = "tmiTemplates";
            this.tmiTemplates.Size = new System.Drawing.Size(141, 20);
            this.tmiTemplates.Text = "Шаблоны документов";
            this.tmiTemplates.Visible = false;
            // 
            // statusMain
            // 
            this.statusMain.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tslInfo,
            this.tsUser});
            this.statusMain.Location = new System.Drawing.Point(0, 644);
            this.statusMain.Name = "statusMain";
            this.statusMain.Size = new System.Drawing.Size(812, 22);
            this.statusMain.TabIndex = 1;
            // 
            // tslInfo
            // 
            this.tslInfo.Name = "tslInfo";
            this.tslInfo.Size = new System.Drawing.Size(152, 17);
            this.tslInfo.Text = "Нет открытых документов";
            // 
            // tsUser
            // 
            this.tsUser.Name = "tsUser";
            this.tsUser.Size = new System.Drawing.Size(0, 17);
            // 
            // panMain
            // 
            this.panMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panMain.Location = new System.Drawing.Point(0, 24);
            this.panMain.Name = "panMain";
            this.panMain.Size = new System.Drawing.Size(812, 620);
            this.panMain.TabIndex = 2;
            // 
            // MainForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.ClientSize = new System.Drawing.Size(812, 666);
            this.Controls.Add(this.panMain);
            this.Controls.Add(this.statusMain);
            this.Controls.Add(this.menuMain);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MainMenuStrip = this.menuMain;
            this.MinimumSize = new System.Drawing.Size(820, 700);
            this.Name = "MainForm";
            this.Text = "Администратор";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.MainForm_FormClosed);
            this.Load += new System.EventHandler(this.MainForm_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.MainForm_KeyDown);
            this.menuMain.ResumeLayout(false);
            this.menuMain.PerformLayout();
            this.statusMain.ResumeLayout(false);
            this.statusMain.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.MenuStrip menuMain;
        private System.Windows.Forms.ToolStripMenuItem tmiSetup;
        private System.Windows.Forms.ToolStripMenuItem tsmReferences;
        private System.Windows.Forms.ToolStripMenuItem tmiTemplates;
        private System.Windows.Forms.StatusStrip statusMain;
        private System.Windows.Forms.Panel panMain;
        private System.Windows.Forms.ToolStripMenuItem tsmDocNames;
        private System.Windows.Forms.ToolStripMenuItem tsmOrgNames;
        private System.Windows.Forms.ToolStripStatusLabel tslInfo;
        private System.Windows.Forms.ToolStripMenuItem tsmSubjects;
        private System.Windows.Forms.ToolStripMenuItem tsmOMS;
        private System.Windows.Forms.ToolStripStatusLabel tsUser;
        private System.Windows.Forms.ToolStripMenuItem tsmIzmSred;
        private System.Windows.Forms.ToolStripMenuItem tsmFormula;
        private System.Windows.Forms.ToolStripMenuItem tsmiRI;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem tsmiSetupZU;
        private System.Windows.Forms.ToolStripMenuItem tsmiKIEnd;
        private System.Windows.Forms.ToolStripMenuItem tsmiOperation;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem tsmiSK;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem2;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripMenuItem tsmiSetupOKS;
        private System.Windows.Forms.ToolStripMenuItem tsmiSetupKP;
        private System.Windows.Forms.ToolStripMenuItem ddddd;
        private System.Windows.Forms.ToolStripMenuItem tsmAssignation;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem3;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem4;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem5;
    }
}
