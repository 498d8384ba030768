/*
 * The main window of a desktop client. On load it shows a login-choice dialog and a login dialog,
 * then decides which sections to show from the login mode and connection state, and restores the
 * window size saved in the executable's configuration file. The top strip of panels either swaps
 * which of four docked user controls is visible and in front, or opens a separate window that is
 * reused until it is disposed. The static flags in xmlType.AllParamItem record which windows were
 * opened, and they decide whether closing this window ends the process or hides it to the tray.
 */
using System;
using System.Windows.Forms;
using WindowsFormsApplication1;

namespace LK
{
    public partial class frmMain : Form
    {
        /// <summary>
        /// Passed to two other static version holders in the constructor and shown in the title
        /// after login.
        /// </summary>
        public static string curVersion = "1.1.0.4";
        /// <summary>
        /// Set only after a successful login, then used for the title and handed to ucMain1.
        /// </summary>
        soltaRix.objSUBJECT CurrentUser = null;
        /// <summary>
        /// Held so that repeated clicks reuse one instance; a new one is created only when this is
        /// null or disposed.
        /// </summary>
        exeZU.MainForm frmMELLETO = null;
        Form1 frmReq = null;
        /// <summary>
        /// The state the window had before it was hidden to the tray, restored by
        /// toolStripMenuItem1_Click; starts as Normal.
        /// </summary>
        FormWindowState curWindowState = FormWindowState.Normal;

        public frmMain()
        {
            InitializeComponent();

            soltaRix.clsBase.LKVersion = curVersion;
            xmlMP.clsVersion.strVersion = curVersion;

            // The two settings are parsed differently: CloseLastWindow is true only if it reads
            // TRUE in any case, so any other text gives false, while UseAgentMapPlan is false only
            // if it reads FALSE, so any other text gives true.
            string param = soltaRix.clsBase.GetSetupValue("CloseLastWindow", "true");
            xmlType.AllParamItem.dbCloseLastWindow = param.ToUpper() == "TRUE";
            string param2 = soltaRix.clsBase.GetSetupValue("UseAgentMapPlan", "true");
            xmlType.AllParamItem.dbUseAgentKartaPlan = param2.ToUpper() == "FALSE" ? false : true;
        }

        /// <summary>
        /// Opens the configuration on every call and returns the stored text unchanged, or _default
        /// when the key is absent.
        /// </summary>
        public static string GetSetupValue(string _param, string _default)
        {
            string res = _default;

            System.Configuration.Configuration config = System.Configuration.ConfigurationManager.OpenExeConfiguration(System.Configuration.ConfigurationUserLevel.None);

            if (config.AppSettings.Settings[_param] != null)
                res = config.AppSettings.Settings[_param].Value;

            return res;
        }
        /// <summary>
        /// Updates the key if it exists and adds it otherwise, then saves only the modified
        /// sections; any exception is swallowed, so a failed save goes unnoticed.
        /// </summary>
        public static void SetConfigVal(string name, string val)
        {
            try
            {
                System.Configuration.Configuration config = System.Configuration.ConfigurationManager.OpenExeConfiguration(System.Configuration.ConfigurationUserLevel.None);

                if (config.AppSettings.Settings[name] != null)
                    config.AppSettings.Settings[name].Value = val;
                else
                    config.AppSettings.Settings.Add(name, val);

                config.Save(System.Configuration.ConfigurationSaveMode.Modified);
            }
            catch
            {
            }

        }

        private void Form1_Load(object sender, EventArgs e)
        {
            frmSelectLogin slog = new frmSelectLogin();

            DialogResult res = slog.ShowDialog();

            // Yes and No both lead to login and pick the variant passed to Init; any other result
            // ends the process.
            if (res == DialogResult.Yes || res == DialogResult.No)
            {
                frmLogin frm = new frmLogin();

                frm.Init(true, res == DialogResult.Yes);

                if (frm.ShowDialog() == DialogResult.OK)
                {
                    CurrentUser = frm.curUser;

                    this.Text = CurrentUser.ToString(false) + " - Личные кабинеты СРО (v." + curVersion + ")";

                    // The plMELLETO button is shown only when the connection flag is set.
                    plMELLETO.Visible = xmlType.AllParamItem.dbOkConnect;

                    // "1" means the window was maximized last time; otherwise the saved width and
                    // height are applied.
                    string param = GetSetupValue("lwnormal", "0");

                    if (param == "1")
                    {
                        WindowState = FormWindowState.Maximized;
                    }
                    else
                    {
                        WindowState = FormWindowState.Normal;

                        // The defaults are the current size, so missing keys leave the size
                        // unchanged. If either value fails to parse (for example "1200" and
                        // "abc"), both are ignored and the designer size stays.
                        string cw = GetSetupValue("lwnormalx", this.Width.ToString());
                        string ch = GetSetupValue("lwnormaly", this.Height.ToString());

                        int tx, ty;

                        if (int.TryParse(cw, out tx) && int.TryParse(ch, out ty))
                        {
                            this.Width = tx;
                            this.Height = ty;
                        }
                    }

                    // Demo login or a reserved connection gives a limited mode. When connected,
                    // only the document list is shown; when not connected, every content control
                    // and most navigation buttons are hidden.
                    if (xmlType.AllParamItem.dbLoginDemo || soltaRix.Connections.ConnectingReserved)
                    {
                        if (!soltaRix.Connections.NotConnecting)
                        {
                            ucDocNPALK1.InitData(false);
                            ucDocNPALK1.BringToFront();

                            plVote.Visible = false;
                            plLK.Visible = false;
                            tsmiOnline.Visible = false;
                        }
                        else
                        {
                            ucDocNPALK1.Visible = false;

                            ucMain1.Visible = false;
                            ucOnlineVote1.Visible = false;
                            ucDocReestrLK1.Visible = false;

                            plVote.Visible = false;
                            plLK.Visible = false;
                            tsmiOnline.Visible = false;
                            plNPA.Visible = false;
                        }
                    }
                    else
                    {
                        // A normal login passes the user and the login form's curECP to the main
                        // control.
                        ucMain1.SetUser(CurrentUser, true, frm.curECP);
                    }

                    // The tray icon appears only after a successful login; its double-click and
                    // menu items restore or reopen windows.
                    TrayIcon.Visible = true;
                }
                else
                {
                    WindowState = FormWindowState.Minimized;
                    // Killing the process ends it at once without FormClosing, so no window size
                    // is saved on this path.
                    System.Diagnostics.Process.GetCurrentProcess().Kill();
                }
            }
            else
            {
                WindowState = FormWindowState.Minimized;
                System.Diagnostics.Process.GetCurrentProcess().Kill();
            }
        }

        /// <summary>
        /// Each navigation handler hides the other content controls and calls Stop on the vote
        /// control before showing its own, even when the vote control was not visible.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            ucDocNPALK1.Visible = false;
            ucDocReestrLK1.Visible = false;

            ucOnlineVote1.Visible = false;
            ucOnlineVote1.Stop();

            ucMain1.Visible = true;
            ucMain1.BringToFront();
        }

        private void button2_Click(object sender, EventArgs e)
        {
            ucOnlineVote1.Visible = false;
            ucOnlineVote1.Stop();

            ucMain1.Visible = false;
            ucDocReestrLK1.Visible = false;

            ucDocNPALK1.Visible = true;
            // InitData runs on every click, so the list reloads each time.
            ucDocNPALK1.InitData(false);
            ucDocNPALK1.BringToFront();
        }

        private void panel9_Click(object sender, EventArgs e)
        {
            // Opens a web page through the shell's default handler.
            System.Diagnostics.Process.Start("http://feedback.example/obratnaya-svyaz/pozitsiya-sro");

        }

        private void panel1_Click(object sender, EventArgs e)
        {
            alvaVel.frmWait frmW = new alvaVel.frmWait();
            try
            {
                // The wait text is hidden on both the success path and the error path.
                frmW.ShowText("Загрузка данных...", 2, 1);

                if (frmReq == null || frmReq.IsDisposed)
                    frmReq = new Form1();

                frmReq.Show();
                if (frmReq.WindowState == FormWindowState.Minimized)
                    frmReq.WindowState = FormWindowState.Normal;

                frmReq.Activate();

                frmW.HideText();

                // Once set, this flag makes FormClosing hide the main window instead of ending the
                // process; nothing here resets it.
                xmlType.AllParamItem.dbWindowOnline = true;
            }
            catch (Exception ex)
            {
                frmW.HideText();

                MessageBox.Show(ex.Message);
            }

        }

        private void panel3_Click(object sender, EventArgs e)
        {
            alvaVel.frmWait frmW = new alvaVel.frmWait();
            try
            {
                frmW.ShowText("Загрузка данных...", 2, 1);

                if (frmMELLETO == null || frmMELLETO.IsDisposed)
                {
                    // A disposed old instance is disposed again and released, and a full
                    // collection with finalizers is forced before the new window is built.
                    if (frmMELLETO != null)
                    {
                        frmMELLETO.Dispose();
                        frmMELLETO = null;
                        GC.Collect();
                        GC.WaitForPendingFinalizers();
                        GC.Collect();
                    }

                    frmMELLETO = new exeZU.MainForm();
                }

                // Here the wait text is hidden before Show, whereas panel1_Click hides it after
                // Activate.
                frmW.HideText();

                frmMELLETO.Show();

                if (frmMELLETO.WindowState == FormWindowState.Minimized)
                    frmMELLETO.WindowState = FormWindowState.Normal;

                frmMELLETO.Activate();


                xmlType.AllParamItem.dbWindowMELLETO = true;
            }
            catch (Exception ex)
            {
                frmW.HideText();
                
                MessageBox.Show(ex.Message);
            }
        }

        private void Form1_FormClosing(object sender, FormClosingEventArgs e)
        {
            // On a Windows shutdown or a close from Task Manager, the close goes ahead without
            // saving the window size.
            if (e.CloseReason == CloseReason.TaskManagerClosing || e.CloseReason == CloseReason.WindowsShutDown)
            {
                e.Cancel = false;
            }
            else
            {
                // The process ends only when neither child window was opened and CloseLastWindow
                // is on; in every other case the close is cancelled and the window goes to the
                // tray.
                if (!xmlType.AllParamItem.dbWindowOnline && !xmlType.AllParamItem.dbWindowMELLETO && xmlType.AllParamItem.dbCloseLastWindow)
                {
                    // The size is saved before the kill because the kill skips any later shutdown
                    // code.
                    SetConfigVal("lwnormal", this.WindowState == FormWindowState.Maximized ? "1" : "0");
                    SetConfigVal("lwnormalx", this.Width.ToString());
                    SetConfigVal("lwnormaly", this.Height.ToString());

                    System.Diagnostics.Process.GetCurrentProcess().Kill();
                }
                else
                {
                    e.Cancel = true;
                    // Saved so that a restore from the tray returns to Normal or Maximized rather
                    // than Minimized.
                    curWindowState = this.WindowState;
                    this.WindowState = FormWindowState.Minimized;
                    this.ShowInTaskbar = false;

                    xmlType.AllParamItem.dbWindowLK = false;
                }
            }
        }

        private void toolStripMenuItem4_Click(object sender, EventArgs e)
        {
            // Exit ends the process immediately without saving the window size.
            System.Diagnostics.Process.GetCurrentProcess().Kill();
        }

        private void toolStripMenuItem1_Click(object sender, EventArgs e)
        {
            // In demo login the document list is reloaded before the window is shown again.
            if (xmlType.AllParamItem.dbLoginDemo)
            {
                ucDocNPALK1.InitData(false);
                ucDocNPALK1.BringToFront();
            }

            this.ShowInTaskbar = true;
            this.Show();
            if (this.WindowState == FormWindowState.Minimized)
                this.WindowState = curWindowState;
            this.Activate();

            xmlType.AllParamItem.dbWindowLK = true;
        }

        private void Form1_Activated(object sender, EventArgs e)
        {
            // Undoes the taskbar hiding from FormClosing when the window is activated by some
            // other route.
            if (!this.ShowInTaskbar)
                this.ShowInTaskbar = true;
        }

        private void plVote_Click(object sender, EventArgs e)
        {
            ucDocNPALK1.Visible = false;
            ucMain1.Visible = false;
            ucOnlineVote1.Visible = false;
            ucOnlineVote1.Stop();
            // plVote shows the registry control and reloads its data on every click.
            ucDocReestrLK1.Visible = true;

            ucDocReestrLK1.InitData();

            ucDocReestrLK1.BringToFront();
        }

        private void plSRO_Paint(object sender, PaintEventArgs e)
        {

        }

        private void ucMain1_Load(object sender, EventArgs e)
        {

        }

        private void plNPA_Paint(object sender, PaintEventArgs e)
        {

        }

        private void panel1_Click_1(object sender, EventArgs e)
        {
            // Runs the conversion directly, with no wait text and no separate window.
            soltaRix.clsConvert.RunConvert();
        }
    }
}
