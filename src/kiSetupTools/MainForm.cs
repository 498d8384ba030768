/*
 * Hosts the administrator shell. A single panel swaps between reference and setup pages, each
 * built once when the form is constructed, and the status bar describes the page on show. On load
 * the form asks for a login only when no data connection exists yet, then opens the settings page.
 * Menu commands either switch the panel through ChangeDocument, open modal dialogs, rewrite stored
 * map directories for several file types, or import address data from dbf files in a chosen
 * folder. F1 opens the help file from the program folder.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace kiSetupTools
{
    public partial class MainForm : Form
    {
        /// <summary>
        /// Each page field below is created once in InitZUDComponents and reused on every menu
        /// switch, so a page is the same instance each time it is shown.
        /// </summary>
        kiCommonType.refSystemCoord refSKClass;

        // справочники
        kiCommonType.refDocName            refDocClass;
        kiCommonType.refAssignation        refAssignationClass;
        kiCommonType.refVellenixlEnd       refKIEnd;
        kiCommonType.refOrganization       refOrg;
        kiCommonType.refSubjects           subjects;
        aldeLia.refMainOrganization   mainsubjects;
        kiCommonType.refOMS                oms;
        kiCommonType.refSredIzm            refSredIzm;
        kiCommonType.refFormula            refFormula;
        kiCommonType.refLandUse            refRI;
        // настройка
        Setup       setup;
        SetupGrafZU setupZU;
        SetupGrafOKS setupOKS;
        SetupGrafKP setupKP;

        public MainForm()
        {
            InitializeComponent();
            // Pages are built after InitializeComponent and before Load, which relies on setup
            // being non-null when it shows the first page.
            InitZUDComponents();
        }

        void InitZUDComponents()
        {
            // настройка
            setup = new Setup();

            setupZU = new SetupGrafZU();
            setupOKS = new SetupGrafOKS();
            setupKP = new SetupGrafKP();

            refOrg = new kiCommonType.refOrganization();

            refAssignationClass = new kiCommonType.refAssignation();

            refDocClass = new kiCommonType.refDocName();

            refKIEnd = new kiCommonType.refVellenixlEnd();
            subjects = new kiCommonType.refSubjects();
            mainsubjects = new aldeLia.refMainOrganization();
            oms = new kiCommonType.refOMS();
            refSredIzm = new kiCommonType.refSredIzm();
            refFormula = new kiCommonType.refFormula();
            refRI = new kiCommonType.refLandUse();
            refSKClass = new kiCommonType.refSystemCoord();
        }

        private void MainForm_Load(object sender, EventArgs e)
        {
            // проверим есть ли подключение к базам
            bool needLogin = true;

            // When a data connection is already set, the login dialog is skipped entirely.
            if (kiCommonType.MSSQLConnections.MSSQL_DATA != null)
                needLogin = false;

            if (needLogin)
            {
                kiCommonType.frmLogin frm = new kiCommonType.frmLogin();
                frm.ModName = "Модуль \"Администратор\"";
    
                // The dialog is shown again for as long as it closes with Retry; any other result
                // ends the loop.
                while (frm.ShowDialog() == System.Windows.Forms.DialogResult.Retry)
                {
                }

                // With no logged user after the dialog the form is asked to close, but the rest of
                // Load still runs, which is why the user label below checks LoggedUser again.
                if (kiCommonType.MSSQLConnections.LoggedUser == null) Close();
            }

            if (kiCommonType.MSSQLConnections.LoggedUser != null)
                tsUser.Text = String.Format("   Пользователь: {0} {1}", kiCommonType.MSSQLConnections.LoggedUser.Name, 
                    kiCommonType.MSSQLConnections.LoggedUser.LastName);

            // The settings page is the first one shown, the same page the top settings menu opens.
            ChangeDocument(setup);
        }
        
        /// <summary>
        /// Replaces the panel content with one page. Controls.Clear only detaches the previous page
        /// without disposing it, which lets the held fields be shown again later. Passing null
        /// leaves the panel empty and resets the status text; callers that pass a page set their
        /// own text afterwards.
        /// </summary>
        void ChangeDocument(Control newDoc)
        {
            panMain.Controls.Clear();

            if (newDoc != null)
                panMain.Controls.Add(newDoc);
            else
                statusMain.Items["tslInfo"].Text = "Нет открытых документов";
        }

        /// <summary>
        /// Every page handler follows this pattern: swap the page first, then set the status text
        /// that describes it.
        /// </summary>
        private void tsmDocNames_Click(object sender, EventArgs e)
        {
            ChangeDocument(refDocClass);
            statusMain.Items["tslInfo"].Text = "Добавление, изменение и удаление названий документов";
        }

        private void tsmAssignation_Click(object sender, EventArgs e)
        {
            ChangeDocument(refAssignationClass);
            statusMain.Items["tslInfo"].Text = "Добавление, изменение и удаление назначений";
        }

        private void tsmOrgNames_Click(object sender, EventArgs e)
        {
            ChangeDocument(refOrg);
            statusMain.Items["tslInfo"].Text = "Добавление, изменение и удаление названий организаций";
        }

        private void tmiUsers_Click(object sender, EventArgs e)
        {

        }

        private void tsmSubjects_Click(object sender, EventArgs e)
        {
            ChangeDocument(subjects);
            statusMain.Items["tslInfo"].Text = "Добавление, удаление и изменение субъектов права";
        }

        private void tmiSetup_Click(object sender, EventArgs e)
        {
            ChangeDocument(setup);
            statusMain.Items["tslInfo"].Text = "Изменение настроек системы";
        }

        private void tsmOMS_Click(object sender, EventArgs e)
        {
            ChangeDocument(oms);
            statusMain.Items["tslInfo"].Text = "Импорт и просмотр информации о пунктах ГГС и БС";
        }

        private void tsmIzmSred_Click(object sender, EventArgs e)
        {
            ChangeDocument(refSredIzm);
            statusMain.Items["tslInfo"].Text = "Добавление, удаление и изменение информации о средствах измерения";
        }

        private void tsmFormula_Click(object sender, EventArgs e)
        {
            ChangeDocument(refFormula);
            statusMain.Items["tslInfo"].Text = "Добавление, удаление и изменение информации о формулах";
        }

        private void MainForm_FormClosed(object sender, FormClosedEventArgs e)
        {
        }

        private void tsmiRI_Click(object sender, EventArgs e)
        {
            ChangeDocument(refRI);
            statusMain.Items["tslInfo"].Text = "Добавление, удаление и изменение информации о разрешенном использовании";
        }

        private void tsmiKIEnd_Click(object sender, EventArgs e)
        {
            ChangeDocument(refKIEnd);
            statusMain.Items["tslInfo"].Text = "Добавление, удаление и изменение заключений кадастрового инженера";
        }

        /// <summary>
        /// Rewrites the stored directory of every registered map file, one file type after another,
        /// once the user confirms the old and new text in the dialog; any other dialog result
        /// leaves everything untouched.
        /// </summary>
        private void toolStripMenuItem1_Click(object sender, EventArgs e)
        {
            kiCommonType.allChangeMapDir chg = new kiCommonType.allChangeMapDir ();

            if (chg.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                // приступаем к изменениям
                alvaVel.frmWait wForm = new alvaVel.frmWait();
                wForm.ShowText("Замена пути к картам", 8, 1);

                string OldValue = chg.OldText;
                string NewValue = chg.NewText;

                // ЗУ
                kiCommonType.ALLFileInfoItem[] fileItem = kiCommonType.ALLFileInfoItem.GetList(kiCommonType.ALLFileType.ZU);
                foreach (kiCommonType.ALLFileInfoItem fit in fileItem)
                {
                    string s = fit.flDir;
                    // Both sides are upper-cased so the match ignores case, and the stored path
                    // comes back upper-case as a whole: C:\Maps\Zu with old c:\maps and new
                    // D:\Data becomes D:\DATA\ZU. Paths without a match are still passed to
                    // AlterFileDir, only upper-cased. An empty old text makes String.Replace throw
                    // ArgumentException.
                    fit.AlterFileDir(s.ToUpper().Replace(OldValue.ToUpper(), NewValue.ToUpper()));
                }

                wForm.ShowText("Замена пути к картам", 8, 2);
                
                // ЗУ оригинал
                fileItem = kiCommonType.ALLFileInfoItem.GetList(kiCommonType.ALLFileType.ZU_original);
                foreach (kiCommonType.ALLFileInfoItem fit in fileItem)
                {
                    string s = fit.flDir;
                    fit.AlterFileDir(s.ToUpper().Replace(OldValue.ToUpper(), NewValue.ToUpper()));
                }

                wForm.ShowText("Замена пути к картам", 8, 3);
                // ОКС
                fileItem = kiCommonType.ALLFileInfoItem.GetList(kiCommonType.ALLFileType.OKS);
                foreach (kiCommonType.ALLFileInfoItem fit in fileItem)
                {
                    string s = fit.flDir;
                    fit.AlterFileDir(s.ToUpper().Replace(OldValue.ToUpper(), NewValue.ToUpper()));
                }

                wForm.ShowText("Замена пути к картам", 8, 4);
                // ОКС оригинал
                fileItem = kiCommonType.ALLFileInfoItem.GetList(kiCommonType.ALLFileType.OKS_original);
                foreach (kiCommonType.ALLFileInfoItem fit in fileItem)
                {
                    string s = fit.flDir;
                    fit.AlterFileDir(s.ToUpper().Replace(OldValue.ToUpper(), NewValue.ToUpper()));
                }
                
                wForm.ShowText("Замена пути к картам", 8, 5);
                // КВАРТАЛ
                fileItem = kiCommonType.ALLFileInfoItem.GetList(kiCommonType.ALLFileType.Kvartal);
                foreach (kiCommonType.ALLFileInfoItem fit in fileItem)
                {
                    string s = fit.flDir;
                    fit.AlterFileDir(s.ToUpper().Replace(OldValue.ToUpper(), NewValue.ToUpper()));
                }

                wForm.ShowText("Замена пути к картам", 8, 6);
                // КВАРТАЛ оригинал
                fileItem = kiCommonType.ALLFileInfoItem.GetList(kiCommonType.ALLFileType.Kvartal_original);
                foreach (kiCommonType.ALLFileInfoItem fit in fileItem)
                {
                    string s = fit.flDir;
                    fit.AlterFileDir(s.ToUpper().Replace(OldValue.ToUpper(), NewValue.ToUpper()));
                }

                wForm.ShowText("Замена пути к картам", 8, 7);
                // ОБЪЕКТЫ РАЙОНА
                fileItem = kiCommonType.ALLFileInfoItem.GetList(kiCommonType.ALLFileType.Region);
                foreach (kiCommonType.ALLFileInfoItem fit in fileItem)
                {
                    string s = fit.flDir;
                    fit.AlterFileDir(s.ToUpper().Replace(OldValue.ToUpper(), NewValue.ToUpper()));
                }

                wForm.ShowText("Замена пути к картам", 8, 8);
                // КП
                fileItem = kiCommonType.ALLFileInfoItem.GetList(kiCommonType.ALLFileType.KP);
                foreach (kiCommonType.ALLFileInfoItem fit in fileItem)
                {
                    string s = fit.flDir;
                    fit.AlterFileDir(s.ToUpper().Replace(OldValue.ToUpper(), NewValue.ToUpper()));
                }

                wForm.ShowText("Замена пути к картам", 8, 8);
                // АКТ МЕЖЕВАНИЯ ЧАСТИ
                fileItem = kiCommonType.ALLFileInfoItem.GetList(kiCommonType.ALLFileType.ActPart);
                foreach (kiCommonType.ALLFileInfoItem fit in fileItem)
                {
                    string s = fit.flDir;
                    fit.AlterFileDir(s.ToUpper().Replace(OldValue.ToUpper(), NewValue.ToUpper()));
                }

                // закрываем форму ожидания
                wForm.Hide();
            }
        }

        private void tsmiSK_Click(object sender, EventArgs e)
        {
            ChangeDocument(refSKClass);
            statusMain.Items["tslInfo"].Text = "Добавление, изменение и удаление систем координат";
        }

  

        private void toolStripMenuItem2_Click(object sender, EventArgs e)
        {
        }

        private void toolStripMenuItem3_Click(object sender, EventArgs e)
        {

        }

        private void tsmiSetupG_Click(object sender, EventArgs e)
        {
            ChangeDocument(setupZU);
            statusMain.Items["tslInfo"].Text = "Настройка графического отображения ЗУ";
        }

        private void tsmiSetupOKS_Click(object sender, EventArgs e)
        {
            ChangeDocument(setupOKS);
            statusMain.Items["tslInfo"].Text = "Настройка графического отображения ОКС";
        }

        private void tsmiSetupKP_Click(object sender, EventArgs e)
        {
            ChangeDocument(setupKP);
            statusMain.Items["tslInfo"].Text = "Настройка графического отображения КП";
        }

        /// <summary>
        /// Appends a new attribute created by xmlFile to node xn and then sets its value; xn must
        /// belong to xmlFile, since XmlDocument rejects attributes created by another document.
        /// </summary>
        protected void AddAttribute(System.Xml.XmlDocument xmlFile, System.Xml.XmlNode xn, String name, String value)
        {
            System.Xml.XmlAttribute attr = xn.Attributes.Append(xmlFile.CreateAttribute(name));
            attr.Value = value;
        }

        /// <summary>
        /// Imports address data from a chosen folder: KLADR.dbf first, then STREET.dbf, each only
        /// when the file exists. A missing file only shows a message, the other file is still
        /// imported, and the completion message appears in every case.
        /// </summary>
        private void ddddd_Click(object sender, EventArgs e)
        {
            FolderBrowserDialog folderBrowserDialog1 = new FolderBrowserDialog();
            if (folderBrowserDialog1.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                // The importer is given the folder, and each import call gets the table name
                // without its extension.
                clsImportKLADR ik = new clsImportKLADR(folderBrowserDialog1.SelectedPath);
                if (System.IO.File.Exists(folderBrowserDialog1.SelectedPath + @"\" + "KLADR.dbf"))
                    ik.ImportKLADR("KLADR");
                else
                    MessageBox.Show("Отсутствует файл KLADR.dbf");
                if (System.IO.File.Exists(folderBrowserDialog1.SelectedPath + @"\" + "STREET.dbf"))
                    ik.ImportStreet("STREET");
                else
                    MessageBox.Show("Отсутствует файл STREET.dbf");
                MessageBox.Show("Импорт КЛАДР завершен.");
            }
        }

        private void MainForm_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.F1)
            {
                // This works whatever control has focus because the form has KeyPreview set. The
                // path is passed to Process.Start, which opens the .chm with its associated
                // viewer; a missing file makes it throw, and that exception reaches the
                // ThreadException handler in Program.
                System.Diagnostics.Process.Start(Application.StartupPath + "\\Справка\\" + "Руководство администратора.chm");
            }
        }

    

        private void toolStripMenuItem3_Click_1(object sender, EventArgs e)
        {
            // The employer-organizations page comes from aldeLia rather than kiCommonType, but it
            // is switched in the same way as the other pages.
            ChangeDocument(mainsubjects);
            statusMain.Items["tslInfo"].Text = "Добавление, удаление и изменение организаций-работодателей";
        }

        private void toolStripMenuItem4_Click(object sender, EventArgs e)
        {
            // Unlike the page items, this opens a modal window over the current page and leaves
            // the panel untouched.
            aldeLia.frmSprEnd frm = new aldeLia.frmSprEnd();
            frm.Init_End_01("", false);
            frm.ShowDialog();
        }

        private void toolStripMenuItem5_Click(object sender, EventArgs e)
        {
            // Differs from the item above only in calling Init_End_02 instead of Init_End_01.
            aldeLia.frmSprEnd frm = new aldeLia.frmSprEnd();
            frm.Init_End_02("", false);
            frm.ShowDialog();
        }

    }
}
