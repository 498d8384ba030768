/*
 * Drives the file-properties tab control from the currently selected file, extracts embedded Word
 * templates to a TMP folder and opens them, batch-imports MIF files into a TAB file, prints an
 * act, adds signatures to files that already have one, and clears and disposes the control.
 * SelectProjectObject and SelectProjectList both read SelectedFile, pick one of four tab pages by
 * flType, and call ChangeZUDControl before RefreshControl on that page. The five template handlers
 * share one TMP directory under the application's startup path, and each one overwrites its own
 * fixed file name on every click.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using kiCommonType;
using System.Security.Cryptography.X509Certificates;

using garveRo;
using System.IO;
using alvaVel;
using ellaLix;

namespace velriTo
{
    public partial class ucMain : UserControl
    {
        /// <summary>
        /// Shows the first project of the selected file when there is one, and otherwise shows the
        /// file itself. Does nothing when no file is selected. Example: a flKPT file whose
        /// GetProjectList returns two projects switches tpProjectKPT to "ProjectObjects" and
        /// refreshes it with projects[0], so the second project is not shown here.
        /// </summary>
        public void SelectProjectObject()
        {
            ALLFileInfoItem objFileItem = SelectedFile;
            if (objFileItem != null)
            { 
                 {
                    // The branches differ only in the tab page. Any flType other than flGeodesic,
                    // flKPT or flKPlakt goes to tpProjectBuild.
                    if (objFileItem.flType == ALLFileType.flGeodesic)
                    {   
                        tcFileProp.SelectedTab = tpProjectParcel;
                        // The mode string always matches the object passed next: "ProjectObjects"
                        // goes with a project item and "Default" with the file item. An array of
                        // length 0 takes the fallback branch.
                        ALLProjectInfoItem[] projects = objFileItem.GetProjectList();
                        if (projects.Length != 0)
                        {
                            tpProjectParcel.ChangeZUDControl(new string[] { "ProjectObjects" });
                            tpProjectParcel.RefreshControl(projects[0], null, false);
                        }
                        else
                        {
                            tpProjectParcel.ChangeZUDControl(new string[] { "Default" });
                            tpProjectParcel.RefreshControl(objFileItem, null, false);
                        }
                    }
                    else if (objFileItem.flType == ALLFileType.flKPT)
                    {
                        tcFileProp.SelectedTab = tpProjectKPT;
                        ALLProjectInfoItem[] projects = objFileItem.GetProjectList();
                        if (projects.Length != 0)
                        {
                            tpProjectKPT.ChangeZUDControl(new string[] { "ProjectObjects" });
                            tpProjectKPT.RefreshControl(projects[0], null, false);
                        }
                        else
                        {
                            tpProjectKPT.ChangeZUDControl(new string[] { "Default" });
                            tpProjectKPT.RefreshControl(objFileItem, null, false);
                        }
                    }
                    else if (objFileItem.flType == ALLFileType.flKPlakt)
                    {
                        tcFileProp.SelectedTab = tpProjectKartaPlan;
                        ALLProjectInfoItem[] projects = objFileItem.GetProjectList();
                        if (projects.Length != 0)
                        {
                            tpProjectKartaPlan.ChangeZUDControl(new string[] { "ProjectObjects" });
                            tpProjectKartaPlan.RefreshControl(projects[0], null, false);
                        }
                        else
                        {
                            tpProjectKartaPlan.ChangeZUDControl(new string[] { "Default" });
                            tpProjectKartaPlan.RefreshControl(objFileItem, null, false);
                        }
                    }
                    else
                    {
                        tcFileProp.SelectedTab = tpProjectBuild;
                        ALLProjectInfoItem[] projects = objFileItem.GetProjectList();
                        if (projects.Length != 0)
                        {
                            tpProjectBuild.ChangeZUDControl(new string[] { "ProjectObjects" });
                            tpProjectBuild.RefreshControl(projects[0], null, false);
                        }
                        else
                        {
                            tpProjectBuild.ChangeZUDControl(new string[] { "Default" });
                            tpProjectBuild.RefreshControl(objFileItem, null, false);
                        }
                    } 
                } 
            }
        }

        /// <summary>
        /// Like SelectProjectObject, but it never looks at the project list. It always puts the
        /// matching page into "Default" and refreshes it with the file item itself.
        /// </summary>
        public void SelectProjectList()
        {
            ALLFileInfoItem objFileItem = SelectedFile;
            if (objFileItem != null)
            {
                 {
                    if (objFileItem.flType == ALLFileType.flGeodesic)
                    {
                        tcFileProp.SelectedTab = tpProjectParcel;
                        tpProjectParcel.ChangeZUDControl(new string[] { "Default" });
                        tpProjectParcel.RefreshControl(objFileItem, null, false);
                    }
                    else if (objFileItem.flType == ALLFileType.flKPT)
                    {
                        tcFileProp.SelectedTab = tpProjectKPT;
                        tpProjectKPT.ChangeZUDControl(new string[] { "Default" });
                        tpProjectKPT.RefreshControl(objFileItem, null, false);
                    }
                    else if (objFileItem.flType == ALLFileType.flKPlakt)
                    {
                        tcFileProp.SelectedTab = tpProjectKartaPlan;
                        tpProjectKartaPlan.ChangeZUDControl(new string[] { "Default" });
                        tpProjectKartaPlan.RefreshControl(objFileItem, null, false);
                    }
                    else
                    {
                        // Fallback for every file type not tested above, matching the last branch
                        // of SelectProjectObject.
                        tcFileProp.SelectedTab = tpProjectBuild;
                        tpProjectBuild.ChangeZUDControl(new string[] { "Default" });
                        tpProjectBuild.RefreshControl(objFileItem, null, false);
                    } 
                }
            }
        }  
          
        /// <summary>
        /// Writes the embedded .docx resource bytes to TMP under a fixed name, then opens that
        /// file. CreateDirectory does nothing if TMP already exists. FileMode.Create truncates any
        /// previous copy. With FileShare.None, opening the stream throws an IOException while
        /// another process still holds that file open.
        /// </summary>
        private void toolStripMenuItem4_Click(object sender, EventArgs e)
        {
            Directory.CreateDirectory(Application.StartupPath + "\\TMP");
            string path = Application.StartupPath + "\\TMP\\Уведомление_о_планируемом_строительстве_или_реконструкции.docx";
            byte [] temp = Properties.Resources.Уведомление_о_планируемом_строительстве_или_реконструкции;
            using (BinaryWriter writer = new BinaryWriter(new FileStream(path, FileMode.Create, FileAccess.Write, FileShare.None)))
            {
                writer.Write(temp);
            }
            // This runs after the using block has closed the writer, so the file is complete and
            // unlocked before it is started.
            System.Diagnostics.Process.Start(path);
        }

        /// <summary>
        /// Same steps as toolStripMenuItem4_Click, using a different resource and target file name.
        /// </summary>
        private void toolStripMenuItem5_Click(object sender, EventArgs e)
        {
            Directory.CreateDirectory(Application.StartupPath + "\\TMP"); 
            string path = Application.StartupPath + "\\TMP\\Уведомление_об_изменении_параметров_планируемого_строительства.docx";
            byte[] temp = Properties.Resources.Уведомление_об_изменении_параметров_планируемого_строительства;
            using (BinaryWriter writer = new BinaryWriter(new FileStream(path, FileMode.Create, FileAccess.Write, FileShare.None)))
            {
                writer.Write(temp);
            }
            System.Diagnostics.Process.Start(path); 
        }

        /// <summary>
        /// Same extract-and-open steps, with its own template and fixed file name in TMP.
        /// </summary>
        private void toolStripMenuItem6_Click(object sender, EventArgs e)
        {
            Directory.CreateDirectory(Application.StartupPath + "\\TMP"); 
            string path = Application.StartupPath + "\\TMP\\Уведомление_об_окончании_строительства_или_реконструкции.docx";
            byte[] temp = Properties.Resources.Уведомление_об_окончании_строительства_или_реконструкции;
            using (BinaryWriter writer = new BinaryWriter(new FileStream(path, FileMode.Create, FileAccess.Write, FileShare.None)))
            {
                writer.Write(temp);
            }
            System.Diagnostics.Process.Start(path); 
        }

        /// <summary>
        /// Same extract-and-open steps. A second click overwrites the previous copy.
        /// </summary>
        private void toolStripMenuItem7_Click(object sender, EventArgs e)
        {
            Directory.CreateDirectory(Application.StartupPath + "\\TMP"); 
            string path = Application.StartupPath + "\\TMP\\Уведомление_о_планируемом_сносе_объекта_капитального_строительства.docx";
            byte[] temp = Properties.Resources.Уведомление_о_планируемом_сносе_объекта_капитального_строительства;
            using (BinaryWriter writer = new BinaryWriter(new FileStream(path, FileMode.Create, FileAccess.Write, FileShare.None)))
            {
                writer.Write(temp);
            }
            System.Diagnostics.Process.Start(path);
        }

        /// <summary>
        /// Same extract-and-open steps. The resource property name here differs from the file name
        /// written to disk.
        /// </summary>
        private void toolStripMenuItem8_Click(object sender, EventArgs e)
        {
            Directory.CreateDirectory(Application.StartupPath + "\\TMP"); 
            string path = Application.StartupPath + "\\TMP\\Уведомление_о_завершении_сноса_объекта_капитального_строительства.docx";
            byte[] temp = Properties.Resources.Уведомления_о_завершении_сноса_объекта_капитального_строительства;
            using (BinaryWriter writer = new BinaryWriter(new FileStream(path, FileMode.Create, FileAccess.Write, FileShare.None)))
            {                                          
                writer.Write(temp);
            }
            System.Diagnostics.Process.Start(path);
        }

        /// <summary>
        /// Asks first for a single .tab file and then for one or more .mif files, and calls
        /// RegConvert.ImportObjectToTab once per MIF file with the same tab path. Cancelling either
        /// dialog ends the handler without importing anything.
        /// </summary>
        private void toolStripMenuItem9_Click(object sender, EventArgs e)
        {
            OpenFileDialog ofdFileSource = new OpenFileDialog();
            OpenFileDialog ofdFilesTarget = new OpenFileDialog();

            ofdFileSource.Multiselect = false;
            ofdFilesTarget.Multiselect = true;

            ofdFilesTarget.Filter = @"*.mif|*.mif";
            ofdFileSource.Filter = @"*.tab|*.tab";
            
            if (ofdFileSource.ShowDialog() == DialogResult.OK)
            {
                var tabfile = ofdFileSource.FileName;
                if (ofdFilesTarget.ShowDialog() == DialogResult.OK)
                {
                    var mif = ofdFilesTarget.FileNames;
                    alvaVel.frmWait frmWaitMessage = new alvaVel.frmWait();
                    frmWaitMessage.ShowText("Обработка файлов", 0, 0);
                    // i counts files already processed, so the wait form is updated before each
                    // import. With three files it shows 0, 1 and 2 of 3. HideText runs only after
                    // the loop finishes without an exception.
                    int i = 0;
                    foreach (var file in mif)
                    {
                        frmWaitMessage.ShowText("Обработка файлов", mif.Length, i);
                        RegConvert.ImportObjectToTab(tabfile, file);
                        i++;
                    }
                    frmWaitMessage.HideText();
                }
            }
        }

        /// <summary>
        /// Fills the execution dialog with the selected file, the logged-in user and the file's end
        /// date. On OK it prints with the executor and date the user confirmed. The print call
        /// reads SelectedFile again rather than reusing objFileItem.
        /// </summary>
        private void tsActObsNewNew_Click(object sender, EventArgs e)
        {
            ALLFileInfoItem objFileItem = SelectedFile;
            _dlgFileExec dlgFileExec = new _dlgFileExec();
            dlgFileExec.File = objFileItem;
            dlgFileExec.Executor = MSSQLConnections.LoggedUser;
            dlgFileExec.DateEnd = objFileItem.flDateEnd;
            if (dlgFileExec.ShowDialog() == DialogResult.OK)
            {
                // The subject picked in the dialog is written into the executor's ParentSubject
                // before that executor is passed to the print call.
                dlgFileExec.Executor.ParentSubject = dlgFileExec.Subject;
                objPrintAct7.PrintActOslDOCXNew(SelectedFile, dlgFileExec.Executor, dlgFileExec.DateEnd);
            }
        } 

        /// <summary>
        /// The user picks files with openFileECP and then one certificate from the current user's
        /// personal store. For each picked file that already has a "&lt;full name&gt;.sig" file
        /// beside it, the handler calls csm.AddSigned with the file, that signature file and the
        /// certificate. Files without an existing .sig file are skipped.
        /// </summary>
        private void toolStripMenuItem14_Click(object sender, EventArgs e)
        {
            if (openFileECP.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                X509Store store = null;
                X509Certificate2 cert = null;
                // The store is opened read-only and closed as soon as the selection dialog
                // returns.
                store = new X509Store(StoreName.My, StoreLocation.CurrentUser);
                store.Open(OpenFlags.ReadOnly);
                X509Certificate2Collection collection =
                    X509Certificate2UI.SelectFromCollection(store.Certificates,
                    "ЭЦП",
                    "Выберите сертификат для подписи",
                    X509SelectionFlag.SingleSelection);
                store.Close();
                
                // SingleSelection allows at most one certificate, so Count is 0 when the user
                // cancels. In that case nothing is signed.
                if (collection.Count == 1)
                {
                    cert = collection[0];
                    SignedCmsMultipleSigners csm = new SignedCmsMultipleSigners();
                    foreach (string file in openFileECP.FileNames)
                    {
                        FileInfo fi = new FileInfo(file);
                        if (fi.Extension != "sig")
                        {
                            // The signature path is the full file name with ".sig" appended. For
                            // example, plan.pdf is paired with plan.pdf.sig.
                            string fileSigned = fi.FullName + ".sig";
                            if (System.IO.File.Exists(fileSigned))
                            {
                                csm.AddSigned(file, fileSigned, cert);
                            }
                        }
                    }
                }
            } 
        }

        /// <summary>
        /// Empties the file tree and arrfilter, then forces a full collection. It waits for pending
        /// finalizers and collects again, so objects released by those finalizers are reclaimed in
        /// the same call.
        /// </summary>
        public void DeleteAll()
        {
            tvFile.Nodes.Clear();
            arrfilter.Clear(); 
            GC.Collect();
            GC.WaitForPendingFinalizers();
            GC.Collect();
        }

        /// <summary>
        /// Owned components are disposed only on an explicit Dispose (disposing true), not from
        /// finalization. base.Dispose runs in both cases.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
          
    }
}
