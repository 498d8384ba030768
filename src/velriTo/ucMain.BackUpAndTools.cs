/*
 * Adds backup, update-check and toolbar handlers to the main control. The database is backed up in
 * one of two ways: a BACKUP DATABASE command on the application's data connection, or an external
 * osql process for a remote server. The date of the last successful backup is stored as yyyyMMdd
 * in the setup parameters, and BackUp turns it into the colour and text of the tsBackUpRun status
 * item. UpdateSearch gets a version-information assembly from a folder or over HTTP and compares
 * its versions with the loaded libraries. If an update is accepted, it runs database scripts, then
 * starts a container program and ends the UI thread. The other handlers work on the file selected
 * in tvFile: import, deletion, signing, and building or printing act packages.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;
using System.Security.Cryptography;
using System.Net;
using System.IO;
using kiCommonType;
using velriTo;
using alvaVel;
using System.Collections.Generic;
using System.Reflection;
using kiSetupTools;
using System.Configuration;
using System.Data.SqlClient;
using System.Linq;
using xmlMP;
using xmlType;

namespace velriTo
{
    /// <summary>
    /// главный элемент управления
    /// </summary>
    public partial class ucMain : UserControl
    {        

        #region базовые функции
        //возврат значения из App.config
        public static string GetSetupValue(string _param, string _default)
        {
            // Returned unchanged when the key is absent from appSettings.
            string _result = _default;

            // The executable's configuration is opened again on every call, so the value reflects
            // the configuration file as it is now rather than a value cached at startup.
            System.Configuration.Configuration _conf = System.Configuration.ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None);
            // Only a missing key falls back to the default. A key that is present with an empty
            // value returns the empty string.
            if (_conf.AppSettings.Settings[_param] != null)
                _result = _conf.AppSettings.Settings[_param].Value;

            return _result;
        }                                                         
        #endregion

        //резервное копирование локальной БД
        public void BackUpLocalDB()
        {
            // Every failure is shown in a message box and not rethrown. This includes a failed
            // connection and a failed BACKUP statement.
            try
            {
                FolderBrowserDialog _dlg = new FolderBrowserDialog();
                // The user chooses the folder for the .bak file. Cancel returns before any
                // connection is opened.
                DialogResult _dr = _dlg.ShowDialog();
                if (_dr == System.Windows.Forms.DialogResult.OK)
                {
                    // The BACKUP statement names the database by the full path of the .mdf file in
                    // the DB folder next to the executable, not by a logical name.
                    string mdfPath = Application.StartupPath + @"\DB\MELLETO_LOCAL_2014.mdf";
                    string pathDB = @"" + mdfPath;
                    // The backup name gets day, month, year, hour, minute and second, joined by
                    // underscores, so several backups can sit in one folder.
                    string bakPath = Path.Combine(_dlg.SelectedPath, "MELLETO_LOCAL_2014_" + DateTime.Now.ToString("dd_MM_yyyy_hh_mm_ss") + ".bak");
                    // The connection string is the same one the rest of the program uses for data.
                    SqlConnection sqlComn = new SqlConnection { ConnectionString = MSSQLConnections.ParamConnectionDATA };
                    sqlComn.Open();
                    // The database identifier is placed in double quotes inside the statement
                    // text. The target path goes in as the @disk parameter, because T-SQL BACKUP
                    // accepts a variable for DISK but not for the database name.
                    string strg = "BACKUP DATABASE \"" + pathDB + "\" TO " + "DISK=@disk";
                    SqlCommand sqlcomm = new SqlCommand(strg, sqlComn);
                    sqlcomm.Parameters.AddWithValue("@disk", bakPath);

                    // The backup file is written by the SQL Server process, not by this program.
                    // The chosen folder must therefore be writable by the server's service
                    // account. If it is not, the server reports an operating system error, which
                    // is handled below.
                    sqlcomm.ExecuteNonQuery();
                    sqlComn.Close();
                    // The confirmation shows the full path of the written .bak file.
                    MessageBox.Show("Database backup has successfully stored in " + bakPath, "Confirmation");
                }
                else
                {
                    return;
                }

            }
            catch (Exception ea)
            {
                // Server-side file access errors are recognised by the "Operating system error"
                // text in the message. They are replaced with a hint to choose a folder the server
                // can reach; any other message is shown as is.
                if ((ea.Message.Contains("Operating system error")))
                {
                    MessageBox.Show("Please chose a public folder.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                else
                {
                    MessageBox.Show(ea.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }

            }
        }

        //резервное копирование
        private void tsBackUp_Click(object sender, EventArgs e)
        {
            // The outer finally block is empty. The inner catch handles only what the two branch
            // handlers do not, such as a failure reading settings or showing the dialog.
            try
            {
                try
                {
                    // The folder dialog opens at the folder used last time, which is kept under
                    // the arxpath key.
                    string arxpath = GetSetupValue("arxpath", "");
                    folderdlg.SelectedPath = arxpath;
                    if (folderdlg.ShowDialog() == DialogResult.OK)
                    {
                        // The chosen folder is saved before the backup runs, so it is remembered
                        // even when the backup then fails.
                        SetConfigVal("arxpath", folderdlg.SelectedPath);

                        //Get connection params
                        string DBSERVER = string.Empty;
                        string DBASE = string.Empty;
                        string DBUSER = string.Empty;
                        string DBPASS = string.Empty;

                        // Server, database, user and password for the remote backup come from
                        // App.config. A missing key yields an empty string, which is passed to
                        // osql as is.
                        DBSERVER = Convert.ToString(GetSetupValue("dbserver", ""));
                        DBASE = Convert.ToString(GetSetupValue("dbase", ""));
                        DBUSER = Convert.ToString(GetSetupValue("dbuser", ""));
                        DBPASS = Convert.ToString(GetSetupValue("dbpass", ""));
                        // A remote connection is backed up through osql on the command line. A
                        // local connection uses a BACKUP command on the data connection, as
                        // BackUpLocalDB does.
                        if (!AllParamItem.dbLocalConnect)
                        {
                            //Create backup
                            try
                            {
                                // osql's -b makes an SQL error end the process with a non-zero
                                // exit code. -S, -U and -P give the server and credentials, -Q
                                // runs the single BACKUP query, and -o writes osql's output to a
                                // .log file next to the .bak. Single quotes in the folder path are
                                // doubled so the path stays a valid T-SQL string literal.
                                using (Process _osql = Process.Start("osql.exe", "-b -S \"" + DBSERVER + "\"" + " -U " + "\"" + DBUSER + "\"" + " -P \"" + DBPASS + @""" -Q ""BACKUP DATABASE " + DBASE + " TO DISK = '" + folderdlg.SelectedPath.Replace("'", "''") + @"\melleto_" + DateTime.Now.ToString("dd_MM_yyyy_hh_mm_ss") + ".bak'" + @""" -o """ + folderdlg.SelectedPath + @"\melleto_" + DateTime.Now.ToString("dd_MM_yyyy_hh_mm_ss") + ".log" + @""""))
                                {
                                    // Waits until osql ends so that its exit code can be read. The
                                    // UI thread is blocked for the whole backup.
                                    _osql.WaitForExit();
                                    // With -b, a failed BACKUP gives a non-zero code. It becomes
                                    // an exception that the catch just below shows, and the backup
                                    // date is then not saved.
                                    if (_osql.ExitCode != 0)
                                        throw new Exception("Ошибка при архивации. Код завершения osql: " + _osql.ExitCode);
                                }

                                //сохранить в настройках дату создания бекапа
                                SetupParams.AlterParam("dateBackup", DateTime.Now.ToString("yyyyMMdd"));
                                // Reached only after osql succeeds. The date has just been stored
                                // in the yyyyMMdd form that BackUp parses, and the status item
                                // goes from its warning colour back to the normal control colour
                                // with today's date.
                                tsBackUpRun.BackColor = System.Drawing.SystemColors.Control;
                                tsBackUpRun.Text = "Архив " + AllParamItem.dbBase + " - " + DateTime.Now.ToString("dd.MM.yyyy");
                                tsBackUpRun.ToolTipText = "Архивация БД проведена " + DateTime.Now.ToString("dd.MM.yyyy");
                                MessageBox.Show("Архивация БД проведена успешно");
                            }
                            catch (Exception ex)
                            {
                                MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            }
                        }
                        else
                        {
                            //Create backup
                            try
                            {
                                // Here the local database is named by its logical name, while
                                // BackUpLocalDB names it by the .mdf path.
                                string pathDB = @"MELLETO_LOCAL_2014";
                                SqlConnection sqlComn = new SqlConnection { ConnectionString = MSSQLConnections.ParamConnectionDATA };
                                sqlComn.Open();
                                string strg = "BACKUP DATABASE \"" + pathDB + "\" TO " + "DISK=@disk";
                                SqlCommand sqlcomm = new SqlCommand(strg, sqlComn);
                                // The .bak name is built the same way as in BackUpLocalDB: the
                                // chosen folder plus a timestamped file name.
                                sqlcomm.Parameters.AddWithValue("@disk", Path.Combine(folderdlg.SelectedPath, "MELLETO_LOCAL_2014_" + DateTime.Now.ToString("dd_MM_yyyy_hh_mm_ss") + ".bak"));

                                sqlcomm.ExecuteNonQuery();
                                sqlComn.Close();

                                //сохранить в настройках дату создания бекапа
                                SetupParams.AlterParam("dateBackup", DateTime.Now.ToString("yyyyMMdd"));
                                // Unlike the osql branch, the local branch shows no success
                                // message. Only the status item and the stored date change.
                                tsBackUpRun.BackColor = System.Drawing.SystemColors.Control;
                                tsBackUpRun.Text = "Архив БД - " + DateTime.Now.ToString("dd.MM.yyyy");
                                tsBackUpRun.ToolTipText = "Архивация БД проведена " + DateTime.Now.ToString("dd.MM.yyyy");
                            }
                            catch (Exception ex)
                            {
                                // Same server-side folder hint as in BackUpLocalDB.
                                if ((ex.Message.Contains("Operating system error")))
                                {
                                    MessageBox.Show("Please chose a public folder.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                }
                                else {
                                    MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                }
                            }
                        }
                    }
                }
                catch
                {
                    // Reached only for errors outside the two branch handlers, because each branch
                    // catches its own exceptions.
                    MessageBox.Show("Ошибка при архивации.", "Внимание", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            finally
            { 
            }

            
        }

        /// <summary>
        /// проверка даты последнего резервного копирования
        /// </summary>
        public void BackUp()
        {
            // Errors are swallowed and the status item keeps its previous look. An example is a
            // stored date shorter than eight characters, where Substring throws, or one that is
            // not numeric, where Convert.ToInt32 throws.
            try
            {
                // The value is expected in the yyyyMMdd form written by tsBackUp_Click.
                string dateBackUp = SetupParams.GetValue("dateBackup", true);//обязательно свежее значение
                string yearBackUp = "";
                string monthBackUp = "";
                string dayBackUp = "";
                string yearUp = DateTime.Now.ToString("yyyy");
                string monthUp = DateTime.Now.ToString("MM");
                string dayUp = DateTime.Now.ToString("dd");
                // Label text used when no backup date is stored.
                string BackUp = "нет";



                // A null value passes the first test and fails the second. Null and empty values
                // both go to the no-date branch.
                if ((dateBackUp != string.Empty)
                    && ((object)dateBackUp != null))//дата есть
                {
                    // The fixed positions split yyyyMMdd into four digits of year, two of month
                    // and two of day, and rebuild them as dd.MM.yyyy for display.
                    yearBackUp = dateBackUp.Substring(0, 4);
                    monthBackUp = dateBackUp.Substring(4, 2);
                    dayBackUp = dateBackUp.Substring(6, 2);
                    BackUp = dayBackUp + "." + monthBackUp + "." + yearBackUp;
                }
                else//даты нет
                {
                    // With year 0001 and month 01, the comparison below gives 101, which is
                    // smaller than any current yyyyMM. A missing date therefore always shows the
                    // backup as overdue.
                    yearBackUp = "0001";
                    monthBackUp = "01";
                    dayBackUp = "01";
                }

                // Year and month are joined into one number, yyyyMM, so the day is ignored. For
                // example, a backup stored in month 03 of a year gives yyyy03. Throughout month 03
                // that counts as current, and from month 04 on it is overdue; a backup on the last
                // day of the previous month is already overdue on the first of this one.
                if (Convert.ToInt32(yearBackUp + monthBackUp) < Convert.ToInt32(yearUp + monthUp))
                {
                    tsBackUpRun.BackColor = Color.Red;
                    // A local connection gets a generic label. A remote one shows the database
                    // name from AllParamItem.
                    if (AllParamItem.dbLocalConnect)
                        tsBackUpRun.Text = "Архив БД - " + BackUp;
                    else
                        tsBackUpRun.Text = "Архив " + AllParamItem.dbBase + " - " + BackUp;
                    tsBackUpRun.ToolTipText = "Архивация БД в этом месяце не проводилась. Необходимо выполнить архивацию на сервере.";
                    // This modal warning appears every time the check runs while the backup is
                    // overdue.
                    MessageBox.Show("Архивация БД в этом месяце не проводилась." + Environment.NewLine
                        + "Необходимо выполнить архивацию на сервере.");
                }
                else
                {
                    tsBackUpRun.BackColor = System.Drawing.SystemColors.Control;
                    // This branch always uses the label with the database name, even for a local
                    // connection.
                    tsBackUpRun.Text = "Архив " + AllParamItem.dbBase + " - " + BackUp;
                    tsBackUpRun.ToolTipText = "Архивация БД проведена " + BackUp;
                }
            }
            catch
            {
            }
        }

        //импорт файла
        private void tsCopyFile_Click(object sender, EventArgs e)
        {
            // The selected file is exported to a fixed tmpXML.xml in the temp folder, overwriting
            // any earlier export. It is then restored from that XML as a new file, which gives a
            // copy of the case.
            string _impFile = System.IO.Path.GetTempPath() + "tmpXML.xml";

            // The wait form is hidden and closed in the finally block, whether the copy succeeds
            // or throws. A failure is swallowed without a message.
            allWaitImport _wait = new allWaitImport();
            //форма очень полезна при длительном импорте
            //поэтому соблюдаем инструкции по отображению
            try
            {
                _wait.ShowText("Копирование дела");

                SelectedFile.CopyToXML(_impFile);
                // The point setting defaults to the TP one. MP and MK file types switch to their
                // own, and the chosen value is passed to RestoreXML together with the XML path.
                int _part = _ctrlObjectPoints.lmTPPoint;
                if (GetCurrentFileType() == ALLFileType.fiMP)
                    _part = _ctrlObjectPoints.lmMPPoint;
                if (GetCurrentFileType() == ALLFileType.fiMK)
                    _part = _ctrlObjectPoints.lmKPPoint;
                //импорт из выбранного файла
                ALLFileInfoItem _newFile = Archiver.GetArchiver().RestoreXML(_impFile, _part);

                //при значении не равном null
                if (_newFile != null)
                {
                    //добавляем в дерево файлов
                    TreeNode _tn = new TreeNode(_newFile.dpMainName);
                    // The node keeps the restored file in Tag and its Id as Name.
                    // tsmiDelFiles_Click reads files back from Tag in this form.
                    _tn.Tag = _newFile;
                    _tn.Name = _newFile.Id.ToString();
                    // AddNodeByFileType inserts the node into the tree, and the new node is then
                    // selected.
                    AddNodeByFileType(_tn);

                    //делаем ноду как выделенную
                    tvFile.SelectedNode = _tn;
                }
            }
            catch
            {
            }
            finally
            {
                // Runs on both success and failure, so the wait form never stays open.
                _wait.Hide();
                _wait.Close();
            }
        }

        //скрыть скрытое
        private void tsHideHiden_Click(object sender, EventArgs e)
        {
            // The check state is saved as the text True or False under tsmiHideArch. The file list
            // for the current tab is then refilled.
            SetConfigVal("tsmiHideArch", tsHideHiden.Checked.ToString());
            FillFiles(GetCurrentFileType());
        }

        //фильтрация
        private void tsTextFilter_KeyDown(object sender, KeyEventArgs e)
        {
            // Only Enter applies the filter. Other keys just edit the filter text.
            if (e.KeyCode == Keys.Return)
            {
                SetNumFilter();
            }
        }
        //установить фильтр
        private void tsSetFilter_Click(object sender, EventArgs e)
        {
            // Same action as pressing Enter in the filter box.
            SetNumFilter();
        }

        //проверка XML-ки
        private void tsmiCheckXML_Click(object sender, EventArgs e)
        {
            // The XML check form is modal, so the main control waits until it is closed.
            frmCheckXML _f = new frmCheckXML();
            _f.ShowDialog();
        }

        //подписание ЭЦП
        private void tsmiECP_Click(object sender, EventArgs e)
        {
            // FileNames holds every selected path, so several files can be signed in one call.
            if (this.openFileECP.ShowDialog() == DialogResult.OK)
            {
                // The signer is created with a null argument and receives all selected paths at
                // once.
                ellaLix.clsSigner _signer = new ellaLix.clsSigner(null);
                _signer.SetSign(this.openFileECP.FileNames);
            }
        }

        //при выборе вкладки
        private void tcFileType_Selected(object sender, TabControlEventArgs e)
        {
            //вытаскиваем текущий тип файла
            ALLFileType _type = GetCurrentFileType();
            // The label copies the caption of the newly selected tab.
            lbFileType.Text = e.TabPage.Text;

            //заполняем каталог представленными файлами
            FillFiles(_type);

            //перемещаем фокус на дерево
            tvFile.Focus();

            // For each file type, the point setting belonging to that type is compared with
            // ftSost. That is the MP setting for MP, the KP setting for MK, and the TP setting for
            // every TP_ kind. On a match the demo dialog is shown after the list is filled. The &
            // inside each pair is not short-circuit, but both sides are plain comparisons, so the
            // result is the same.
            if ((_type == ALLFileType.fiMP & _ctrlObjectPoints.lmMPPoint == (int)_ObjectPoint.ftSost)
                || (_type == ALLFileType.fiMK & _ctrlObjectPoints.lmKPPoint == (int)_ObjectPoint.ftSost)
                || (_type == ALLFileType.fiTP_BOUND_ZU & _ctrlObjectPoints.lmTPPoint == (int)_ObjectPoint.ftSost)
                || (_type == ALLFileType.fiTP_OMS_GEORES & _ctrlObjectPoints.lmTPPoint == (int)_ObjectPoint.ftSost)
                || (_type == ALLFileType.fiTP_OMS_ZU & _ctrlObjectPoints.lmTPPoint == (int)_ObjectPoint.ftSost)
                || (_type == ALLFileType.fiTP_REESTR_ZU & _ctrlObjectPoints.lmTPPoint == (int)_ObjectPoint.ftSost)
                || (_type == ALLFileType.fiTP_SCHEME & _ctrlObjectPoints.lmTPPoint == (int)_ObjectPoint.ftSost)
                || (_type == ALLFileType.fiTP_ZONES & _ctrlObjectPoints.lmTPPoint == (int)_ObjectPoint.ftSost)
                || (_type == ALLFileType.fiTP_TERRITORY & _ctrlObjectPoints.lmTPPoint == (int)_ObjectPoint.ftSost)
                    )
            {
                // Modal, so the user must close it before working with the freshly filled tree.
                _dlgDemo _dlg = new _dlgDemo();
                _dlg.ShowDialog();
            }

        }

        //удалить дела
        private void tsmiDelFiles_Click(object sender, EventArgs e)
        {
            // The dialog gets the file from each top-level node only. Nested nodes are not
            // included, and a node whose Tag is not an ALLFileInfoItem adds null.
            _frmDelFile _f = new _frmDelFile();

            List<ALLFileInfoItem> _files = new List<ALLFileInfoItem>();
            foreach (TreeNode tn in tvFile.Nodes)
            {
                _files.Add(tn.Tag as ALLFileInfoItem);
            }


            _f.InitData(_files.ToArray());
            if (_f.ShowDialog() == DialogResult.OK)
            {

                // Only the files the user marks in the dialog are deleted.
                ALLFileInfoItem[] _deleteFiles = _f.GetFiles();

                allWaitForm _wait = new allWaitForm();
                // The progress maximum is the number of files to delete. WaitValue advances once
                // per deleted file.
                _wait.WaitMax = _deleteFiles.Length;
                _wait.WaitInfo = @"Удаление дел";
                _wait.WaitValue = 0;

                _wait.Show();
                try
                {
                    // WaitRun is set before the loop and checked after each deletion. Clearing it
                    // stops the loop after the current file, and files already deleted stay
                    // deleted.
                    _wait.WaitRun = true;
                    foreach (ALLFileInfoItem file in _deleteFiles)
                    {
                        // An exception from Del ends the loop at that file and is swallowed. The
                        // list is still refreshed below.
                        file.Del();
                        _wait.WaitValue++;
                        if (!_wait.WaitRun)
                            break;
                    }
                }
                catch
                {
                }
                finally
                {
                    _wait.Hide();
                    _wait.Dispose();
                }


                // The tree is refilled for the current tab, so deleted files disappear even when
                // the loop stopped early.
                ALLFileType _type = GetCurrentFileType();

                //заполняем каталог представленными файлами
                FillFiles(_type);
            }
        }

        private void tsActObsXML_Click(object sender, EventArgs e)
        {
            // The dialog is filled with the selected file, the logged-in user as executor and the
            // file's end date. The user can change the subject and the date before confirming.
            ALLFileInfoItem _fi = SelectedFile;

            _dlgFileExec _f = new _dlgFileExec();
            _f.File = _fi;
            _f.Executor = MSSQLConnections.LoggedUser;
            _f.DateEnd = _fi.flDateEnd;
            if (_f.ShowDialog() == DialogResult.OK)
            {
                // The subject picked in the dialog is attached to the executor before the package
                // is built.
                _f.Executor.ParentSubject = _f.Subject;
                try
                {
                    // The package is built by the xmlAct generator and written into the file's
                    // document folder. The last argument is false here; the checking handler,
                    // tsActObsXMLCheck_Click, passes true.
                    xmlAct.clsXMLACT _xml = new xmlAct.clsXMLACT(_fi);
                    _xml.SavePackage(_fi.GetDocDir(true) + @"\", _f.Executor, false, _f.DateEnd, false);
                    MessageBox.Show("Формирование пакета завершено.", "Внимание", MessageBoxButtons.OK);
                }
                catch (Exception ex)
                {
                    // Any error during generation is shown with its message and not rethrown.
                    MessageBox.Show("При формировании пакета произошли ошибки. " + Environment.NewLine
                        + ex.Message, "Внимание", MessageBoxButtons.OK);
                }
            }


        }

        /// <summary>
        /// Identical to tsActObsXML_Click except that the xmlAct3 generator builds the package.
        /// </summary>
        private void tsActObsXML_Click3(object sender, EventArgs e)
        {
            ALLFileInfoItem _fi = SelectedFile;

            _dlgFileExec _f = new _dlgFileExec();
            _f.File = _fi;
            _f.Executor = MSSQLConnections.LoggedUser;
            _f.DateEnd = _fi.flDateEnd;
            if (_f.ShowDialog() == DialogResult.OK)
            {
                _f.Executor.ParentSubject = _f.Subject;
                try
                {
                    // Same arguments as the xmlAct call, with false as the last one.
                    xmlAct3.clsXMLACT _xml = new xmlAct3.clsXMLACT(_fi);
                    _xml.SavePackage(_fi.GetDocDir(true) + @"\", _f.Executor, false, _f.DateEnd, false);
                    MessageBox.Show("Формирование пакета завершено.", "Внимание", MessageBoxButtons.OK);
                }
                catch (Exception ex)
                {
                    MessageBox.Show("При формировании пакета произошли ошибки. " + Environment.NewLine
                        + ex.Message, "Внимание", MessageBoxButtons.OK);
                }
            }


        }

        //просто акт
        private void tsActObs_Click(object sender, EventArgs e)
        {
        }

        //помощь1
        private void tsHelp1_Click(object sender, EventArgs e)
        {
            // Opens the help page through the shell, which uses the default browser.
            System.Diagnostics.Process.Start("https://vendor.example/2-novosti/uncategorised/149-chavo-po-lichnym-kabinetam");
        }

        //помощь2
        private void tsHelp2_Click(object sender, EventArgs e)
        {
            // Opens the second help address the same way.
            System.Diagnostics.Process.Start("http://vendor.example/2-uncategorised/149-chavo-po-lichnym-kabinetam");
        }     

        //проверка на обновления
        public bool CheckUpdate(string _old, string _new)
        {
            // Returns true when _new is to be treated as newer than _old.
            bool _result = false;

            // Both versions are split on dots.
            string[] _role_old = _old.Split(new char[] { '.' });
            string[] _role_new = _new.Split(new char[] { '.' });

            // A numeric comparison happens only when both versions have exactly four parts. Any
            // other shape, including different part counts, reports an update as available.
            if (_role_old.Length == _role_new.Length && _role_new.Length == 4)
            {
                int _num_old = Convert.ToInt32(_role_old[0].PadLeft(2, '0') + _role_old[1].PadLeft(2, '0') + _role_old[2].PadLeft(2, '0') + _role_old[3].PadLeft(2, '0'));
                int _num_new = Convert.ToInt32(_role_new[0].PadLeft(2, '0') + _role_new[1].PadLeft(2, '0') + _role_new[2].PadLeft(2, '0') + _role_new[3].PadLeft(2, '0'));

                // The comparison is strict, so equal versions give false.
                _result = _num_old < _num_new;
            }
            else
                _result = true;

            return _result;
        }

        /// <summary>
        /// Picks an update source from three setup flags and copies or downloads the information
        /// assembly next to the executable. It reads the offered versions by reflection and
        /// compares them with the running ones. If the user accepts, it runs the database scripts
        /// first and then replaces the libraries through the container program.
        /// </summary>
        public void UpdateSearch()
        {
            // If no flag selects a source, the path keeps this default value but the two source
            // paths stay empty. File.Exists then fails, and the method only shows and hides the
            // wait form.
            string _path = @"D:\UPDATE";
            string _FILEName_dllInformation = "dllInformation.dll";
            string _FILEName_CONTAINER = "dllContainer.exe";
            string _HTTP_dllInformation = string.Empty;
            string _HTTP_dllContainer = string.Empty;

            // When nothing is stored, the defaults make the global HTTP source active and the
            // other two inactive.
            bool _useWORK = SetupParams.GetValue("rbUpdateNo", "0") == "1";
            bool _useRANC = SetupParams.GetValue("rbUpdateLocal", "0") == "1";
            bool _useMOIN = SetupParams.GetValue("rbUpdateGlobal", "1") == "1";

            //путь к каталогу обновлений
            if (_useRANC)
            {
                // Local source: a folder path, joined to the two file names with backslashes.
                _path = SetupParams.GetValue("tbPathToUpdate", true);
                _HTTP_dllInformation = _path + @"\" + _FILEName_dllInformation;
                _HTTP_dllContainer = _path + @"\" + _FILEName_CONTAINER;
            }
            // Tested after the local flag, so when both flags are 1 the HTTP source wins.
            if (_useMOIN)
            {
                _path = SetupParams.GetValue("ucHTTP", "http://updates.example/upload/pkkinew/upd");
                _HTTP_dllInformation = _path + "/" + _FILEName_dllInformation;
                _HTTP_dllContainer = _path + "/" + _FILEName_CONTAINER;
            }

            // When updates are switched off, the path is emptied and the whole check below is
            // skipped.
            if (_useWORK)
                _path = string.Empty;

            if (_path != string.Empty)
            {
                string _old_BD = string.Empty;
                string _old_Control = string.Empty;
                string _old_Crypto = string.Empty;
                string _old_EXE = string.Empty;
                string _old_GeoMap = string.Empty;
                string _old_GeomControl = string.Empty;
                string _old_Order = string.Empty;
                string _old_Print = string.Empty;
                string _old_Register = string.Empty;
                string _old_Type = string.Empty;

                // The wait form shows progress text throughout the check. It is disposed at the
                // end, or before returning on a failed script.
                frmWait _wait = new frmWait();
                _wait.ShowText("Проверка обновления...", 0, 0);

                // The versions of the installed components are read from each library's version
                // class. The GeoMap and GeomControl fields both read the garveRo version.
                _old_BD = ALLFileInfoItem.GetVersion();
                _old_EXE = kiSetupTools.clsVersion.strVersion;
                _old_Type = kiCommonType.clsVersion.strVersion;
                _old_Control = alvaVel.clsVersion.strVersion;
                _old_Crypto = ellaLix.clsVersion.strVersion;
                _old_GeoMap = garveRo.clsVersion.strVersion;
                _old_GeomControl = garveRo.clsVersion.strVersion;
                _old_Order = exeZU.clsVersion.strVersion;
                _old_Print = norviVo.clsVersion.strVersion;
                _old_Register = xmlMP.clsVersion.strVersion;

                _wait.ShowText("Проверка номера последней версии...", 0, 0);
                //проверка существования файла с HTTP
                bool _file_dll_parser = false;

                // HTTP source: a failed download is swallowed, which simply leaves no update
                // check.
                if (_useMOIN)
                {
                    try
                    {
                        WebClient _wc = new WebClient();
                        // The information assembly is always written next to the executable,
                        // overwriting the previous copy, and is loaded from there.
                        _wc.DownloadFile(_HTTP_dllInformation, Application.StartupPath + @"\" + _FILEName_dllInformation);

                        _file_dll_parser = true;
                    }
                    catch
                    {
                    }
                }
                else
                {
                    // Local source: if the file is missing, nothing further happens. Otherwise it
                    // is read whole and written next to the executable.
                    if (System.IO.File.Exists(_HTTP_dllInformation))
                    {
                        byte[] _buffer = null;

                        using (BinaryReader reader = new BinaryReader(new FileStream(_HTTP_dllInformation, FileMode.Open, FileAccess.Read, FileShare.Read)))
                        {
                            _buffer = new byte[reader.BaseStream.Length];

                            // The buffer is sized to the full stream length, so the whole file is
                            // read in one call.
                            reader.Read(_buffer, 0, _buffer.Length);

                            reader.Close();

                            reader.Dispose();
                        }

                        // FileMode.Create replaces any earlier copy in the executable folder.
                        using (BinaryWriter writer = new BinaryWriter(new FileStream(Application.StartupPath + @"\" + _FILEName_dllInformation, FileMode.Create, FileAccess.Write, FileShare.None)))
                        {
                            writer.Write(_buffer);
                            writer.Close();
                            writer.Dispose();
                        }

                        _file_dll_parser = true;
                    }
                }

                if (_file_dll_parser)
                {
                    //библиотека детектико
                    System.Reflection.Assembly _ass_dllParser = System.Reflection.Assembly.LoadFile(Application.StartupPath + @"\" + _FILEName_dllInformation);

                    //создание типа
                    System.Type objType = _ass_dllParser.GetType("dllInformation.dllInfo");

                    // The type is fetched by its full name and an instance is made through its
                    // parameterless constructor. If the name is absent, objType is null and
                    // GetMethod throws; nothing in this method catches that.
                    Object objTest = _ass_dllParser.CreateInstance("dllInformation.dllInfo");

                    //создние функций
                    MethodInfo methodBD = objType.GetMethod("GetVersionBD");
                    // Each version method is looked up by name and later invoked with no arguments
                    // on the created instance.
                    MethodInfo methodGeoMap = objType.GetMethod("GetVersion_allGeoMap");
                    MethodInfo methodEXE = objType.GetMethod("GetVersion_exeAdministrator");
                    MethodInfo methodType = objType.GetMethod("GetVersion_allCommonType");
                    MethodInfo methodControl = objType.GetMethod("GetVersion_allControl");
                    MethodInfo methodCrypto = objType.GetMethod("GetVersion_allCrypto");
                    MethodInfo methodGeomControl = objType.GetMethod("GetVersion_allGeomControl");
                    MethodInfo methodRegister = objType.GetMethod("GetVersion_zuRegister");
                    MethodInfo methodWordObmen = objType.GetMethod("GetVersion_zuWordObmen");
                    MethodInfo methodXMLOut = objType.GetMethod("GetVersion_zuXMLOut");
                    MethodInfo methodUpdate = objType.GetMethod("GetUpdate");

                    //получаем значения
                    string _new_BD = methodBD.Invoke(objTest, null).ToString();
                    // GetUpdate returns the database update script text, which is split into
                    // batches below.
                    string _new_Update = methodUpdate.Invoke(objTest, null).ToString();

                    // The variable names here do not match the method names; only the pairing in
                    // the checks below counts. For example, _new_Crypto holds the result of
                    // GetVersion_exeAdministrator and is compared with _old_EXE.
                    string _new_Crypto = methodEXE.Invoke(objTest, null).ToString();
                    string _new_Control = methodType.Invoke(objTest, null).ToString();
                    string _new_Print = methodControl.Invoke(objTest, null).ToString();
                    string _new_OldMeta = methodCrypto.Invoke(objTest, null).ToString();

                    string _new_GeoMap = methodGeoMap.Invoke(objTest, null).ToString();
                    string _new_GeomControl = methodGeomControl.Invoke(objTest, null).ToString();

                    string _new_Informotion = methodRegister.Invoke(objTest, null).ToString();
                    string _new_Order = methodWordObmen.Invoke(objTest, null).ToString();
                    string _new_Type = methodXMLOut.Invoke(objTest, null).ToString();

                    // An update is offered if any pair reports a newer or differently shaped
                    // version. The default button is No.
                    bool _resultDLL = false;
                    if (
                        CheckUpdate(_old_BD, _new_BD) ||
                        CheckUpdate(_old_EXE, _new_Crypto) ||
                        CheckUpdate(_old_Type, _new_Control) ||
                        CheckUpdate(_old_Control, _new_Print) ||
                        CheckUpdate(_old_Crypto, _new_OldMeta) ||
                        CheckUpdate(_old_GeoMap, _new_GeoMap) ||
                        CheckUpdate(_old_GeomControl, _new_GeomControl) ||
                        CheckUpdate(_old_Order, _new_Informotion) ||
                        CheckUpdate(_old_Print, _new_Order) ||
                        CheckUpdate(_old_Register, _new_Type) ||
                        CheckUpdate(_old_Print, _new_Order)
                        )
                    {
                        if (MessageBox.Show("Доступно обновление программного комплекса. Выполнить обновление сейчас?", "Информация", MessageBoxButtons.YesNo, MessageBoxIcon.Information, MessageBoxDefaultButton.Button2) == System.Windows.Forms.DialogResult.Yes)
                        {
                            _resultDLL = true;
                        }
                    }

                    if (_resultDLL)
                    {
                        // Database scripts run before any library update, and only when the
                        // database version is newer.
                        if (CheckUpdate(_old_BD, _new_BD))
                        {
                            // Batches are split on GO followed by CRLF, and empty pieces are
                            // dropped. A GO followed only by LF, or at the very end without a line
                            // break, stays inside its batch.
                            string[] _up = _new_Update.Split(new string[] { "GO\r\n" }, StringSplitOptions.RemoveEmptyEntries);

                            int _i_end = _up.Length;
                            int _i = 0;

                            // The progress maximum is the number of batches. The counter advances
                            // before each one runs.
                            _wait.ShowText("Обновление базы данных до версии " + _new_BD, _i_end, 0);

                            foreach (string item in _up)
                            {
                                _i++;
                                _wait.ShowText("Обновление базы данных до версии " + _new_BD, _i_end, _i);
                                try
                                {
                                    // Each batch runs separately and in order.
                                    ALLUpdateItem.Update(item);
                                }
                                catch (Exception ex)
                                {
                                    // A failed script stops the update with its error: the later scripts and
                                    // the libraries are not installed, and nothing is reported as updated.
                                    _wait.HideText();
                                    _wait.Dispose();
                                    MessageBox.Show("Ошибка при обновлении базы данных до версии " + _new_BD + "." + Environment.NewLine + ex.Message, "Внимание!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                    return;
                                }
                            }

                            // Shown even when no library update follows, in which case the message
                            // below replaces it.
                            _wait.ShowText("Обновление базы данных завершено", 0, 0);
                        }



                        // The library check repeats the earlier test without the database pair. If
                        // only the database was newer, the wait form reports that no library
                        // update was found and the program keeps running.
                        if (CheckUpdate(_old_EXE, _new_Crypto) ||
                        CheckUpdate(_old_Type, _new_Control) ||
                        CheckUpdate(_old_Control, _new_Print) ||
                        CheckUpdate(_old_Crypto, _new_OldMeta) ||
                        CheckUpdate(_old_GeoMap, _new_GeoMap) ||
                        CheckUpdate(_old_GeomControl, _new_GeomControl) ||
                        CheckUpdate(_old_Order, _new_Informotion) ||
                        CheckUpdate(_old_Print, _new_Order) ||
                        CheckUpdate(_old_Register, _new_Type) ||
                         CheckUpdate(_old_Print, _new_Order))
                        {
                            _wait.ShowText("Скачивание библиотек версии " + _new_Control, 0, 0);

                            // The container program comes over HTTP or from the local folder.
                            // Either way it lands in the executable folder and overwrites any
                            // previous copy.
                            if (_useMOIN)
                            {
                                if (!Directory.Exists(Application.StartupPath))
                                    Directory.CreateDirectory(Application.StartupPath);
                                WebClient _wc = new WebClient();
                                // Neither this download nor the local copy below is caught. A
                                // failure leaves UpdateSearch with an exception, after any
                                // database scripts have already run.
                                _wc.DownloadFile(_HTTP_dllContainer, Application.StartupPath + @"\" + _FILEName_CONTAINER);
                            }
                            else
                            {
                                byte[] _buffer = null;

                                using (BinaryReader reader = new BinaryReader(new FileStream(_HTTP_dllContainer, FileMode.Open, FileAccess.Read, FileShare.Read)))
                                {
                                    _buffer = new byte[reader.BaseStream.Length];

                                    reader.Read(_buffer, 0, _buffer.Length);

                                    reader.Close();

                                    reader.Dispose();
                                }

                                if (!Directory.Exists(Application.StartupPath))
                                    Directory.CreateDirectory(Application.StartupPath);
                                using (BinaryWriter writer = new BinaryWriter(new FileStream(Application.StartupPath + @"\" + _FILEName_CONTAINER, FileMode.Create, FileAccess.Write, FileShare.None)))
                                {
                                    writer.Write(_buffer);
                                    writer.Close();
                                    writer.Dispose();
                                }
                            }

                            // After the container starts, ExitThread ends this thread's message
                            // loop, so the program closes while the container runs. The wait form
                            // is not disposed on this path.
                            System.Diagnostics.Process.Start(Application.StartupPath + @"\" + _FILEName_CONTAINER);
                            Application.ExitThread();
                        }
                        else
                        {
                            _wait.ShowText("Обновлений библиотек не найдено", 0, 0);
                        }
                    }
                }

                // Reached on every path except the failed script, which returns early, and the
                // container launch.
                _wait.HideText();
                _wait.Dispose();
            }
        }

        /// <summary>
        /// Empty handler; clicking this item does nothing.
        /// </summary>
        private void toolStripMenuItem1_Click(object sender, EventArgs e)
        {
            
        }

        //список изменений
        private void toolStripMenuItem2_Click(object sender, EventArgs e)
        {
            // Downloads the change-list document into the executable folder and opens it with the
            // application associated with .docx. Any failure is ignored silently.
            try
            {
                WebClient _wc = new WebClient();
                _wc.DownloadFile(@"http://vendor.example/upload/progs/_%D0%A1%D0%BF%D0%B8%D1%81%D0%BE%D0%BA%20%D0%B8%D0%B7%D0%BC%D0%B5%D0%BD%D0%B5%D0%BD%D0%B8%D0%B9%20%D0%9B%D0%9A.docx", Application.StartupPath + @"\_Список изменений ЛК.docx");
                // The document is opened only if the file exists after the download.
                if (System.IO.File.Exists(Application.StartupPath + @"\_Список изменений ЛК.docx"))
                    System.Diagnostics.Process.Start(Application.StartupPath + @"\_Список изменений ЛК.docx");
            }
            catch
            {
            }
        }

        //печать акта освидетельствования
        private void tsActObsNew_Click(object sender, EventArgs e)
        {
            // Uses the same dialog as the package handlers, but prints the act as DOCX instead of
            // building an XML package.
            ALLFileInfoItem _fi = SelectedFile;

            _dlgFileExec _f = new _dlgFileExec();
            _f.File = _fi;
            _f.Executor = MSSQLConnections.LoggedUser;
            _f.DateEnd = _fi.flDateEnd;
            if (_f.ShowDialog() == DialogResult.OK)
            {
                _f.Executor.ParentSubject = _f.Subject;
                // SelectedFile is read again here rather than passing _fi. The executor and date
                // are the ones confirmed in the dialog.
                objPrintAct7.PrintActOslDOCX(SelectedFile, _f.Executor, _f.DateEnd);
            }
        }

        /// <summary>
        /// Empty handler. The status item's look is set by BackUp and tsBackUp_Click.
        /// </summary>
        private void tsBackUpRun_Click(object sender, EventArgs e)
        {
        }

        //формирование пакета акта с проверкой
        private void tsActObsXMLCheck_Click(object sender, EventArgs e)
        {
            // Same as tsActObsXML_Click, except that it returns early on cancel and passes true as
            // the last SavePackage argument.
            ALLFileInfoItem _fi = SelectedFile;

            _dlgFileExec _f = new _dlgFileExec();
            _f.File = _fi;
            _f.Executor = MSSQLConnections.LoggedUser;
            _f.DateEnd = _fi.flDateEnd;
            if (_f.ShowDialog() != DialogResult.OK)
                return;

            _f.Executor.ParentSubject = _f.Subject;
            try
            {
                xmlAct.clsXMLACT _xml = new xmlAct.clsXMLACT(_fi);
                // The final true is the only difference from the SavePackage call in
                // tsActObsXML_Click.
                _xml.SavePackage(_fi.GetDocDir(true) + @"\", _f.Executor, false, _f.DateEnd, true);
                MessageBox.Show("Формирование пакета завершено.", "Внимание", MessageBoxButtons.OK);
            }
            catch (Exception ex)
            {
                // Errors are reported the same way as in the handler without the check.
                MessageBox.Show("При формировании пакета произошли ошибки. " + Environment.NewLine
                    + ex.Message, "Внимание", MessageBoxButtons.OK);
            }
        }

        //формирование пакета акта с проверкой (версия 3)
        private void tsActObsXMLCheck_Click3(object sender, EventArgs e)
        {
            // Same as tsActObsXMLCheck_Click, but the package is built by the xmlAct3 generator.
            ALLFileInfoItem _fi = SelectedFile;

            _dlgFileExec _f = new _dlgFileExec();
            _f.File = _fi;
            _f.Executor = MSSQLConnections.LoggedUser;
            _f.DateEnd = _fi.flDateEnd;
            if (_f.ShowDialog() != DialogResult.OK)
                return;

            _f.Executor.ParentSubject = _f.Subject;
            try
            {
                xmlAct3.clsXMLACT _xml = new xmlAct3.clsXMLACT(_fi);
                // Passes true as the last argument, like the xmlAct checking handler.
                _xml.SavePackage(_fi.GetDocDir(true) + @"\", _f.Executor, false, _f.DateEnd, true);
                MessageBox.Show("Формирование пакета завершено.", "Внимание", MessageBoxButtons.OK);
            }
            catch (Exception ex)
            {
                // Generation errors are shown with their message and not rethrown.
                MessageBox.Show("При формировании пакета произошли ошибки. " + Environment.NewLine
                    + ex.Message, "Внимание", MessageBoxButtons.OK);
            }
        }
    }
}
