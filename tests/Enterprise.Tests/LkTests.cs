/*
 * Drives the members' cabinet end to end against the test database. Each test seeds rows through
 * the Member and Sql helpers or through the domain objects, hosts a form or section control with
 * Ui.Host, and steers it by calling private handlers and setting private fields by name. It then
 * checks what the controls show and what the database holds afterwards. Modal windows are answered
 * by callbacks passed to Ui.Dialogs, which receive every window opened during the action, nested
 * ones included; Start is the shared callback for the cabinet's startup windows. Unique suffixes
 * keep rows of different tests apart in the shared "db" database, and grid helpers read rows as
 * '|'-joined text and select them so a section's detail fields can be read.
 */
using System;
using System.Data.SqlClient;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml;
using soltaRix;
using Xunit;

namespace Enterprise.Tests
{
    /// <summary>LK, the members' personal cabinets (LK, soltaRix.ucMainLK).</summary>
    [Collection("db")]
    public class LkTests
    {
        /// <summary>A member of the register with a cabinet login, as the SRO staff enters one.</summary>
        static long Member(string login, string password, string snils = "")
        {
            // All statements run on this one open connection, so the SELECT appended to the first
            // insert returns the ID of the tbSUBJECT row just written, and the inserts below
            // attach to it.
            using (SqlConnection c = new SqlConnection(Db.Connection))
            {
                c.Open();
                // NUM_REESTR is set to the login, so a member's register number equals its login;
                // for example, login "lb4567" later gives the PDF name "Свидетельство_lb4567.pdf"
                // through m.Num_reestr.
                SqlCommand cmd = new SqlCommand("INSERT INTO tbSUBJECT (TYPE_SUBJECT, F_SUBJECT, I_SUBJECT, O_SUBJECT, LOGIN_SUBJECT, PASSWORD_SUBJECT, NUM_REESTR, DATE_INPUT) " +
                    "VALUES (1, 'Петров', 'Пётр', 'Петрович', @l, '00000000000', @l, '2021-03-01'); SELECT LAST_INSERT_ID()", c);
                cmd.Parameters.AddWithValue("@l", login);
                long id = Convert.ToInt64(cmd.ExecuteScalar());
                // One row goes into each of four linked tables. The tbSUBJECT_SMS row holds "-"
                // values, which the change letters later report as the old SMS and Instagram
                // values. The contacts row carries the SNILS string used by certificate login.
                foreach (string sql in new[] {
                    "INSERT INTO tbSUBJECT_PASSWORD (ID_SUBJECT, TEXT_PASSWORD) VALUES (@id, @p)",
                    "INSERT INTO tbSUBJECT_SMS (ID_SUBJECT, TEL_SMS, LOG_INS, UD_DESC) VALUES (@id, '-', '-', '')",
                    "INSERT INTO tbSUBJECT_CONT (ID_SUBJECT, CONT_STR, CONT_EMAIL) VALUES (@id, @s, 'p@sro.example')",
                    "INSERT INTO tbSUBJECT_PASSPORT (ID_SUBJECT, TYPE_PASS) VALUES (@id, 1)" })
                {
                    // A fresh command is made per statement and given all three parameters;
                    // statements that do not mention @p or @s simply leave them unused.
                    cmd = new SqlCommand(sql, c);
                    cmd.Parameters.AddWithValue("@id", id);
                    cmd.Parameters.AddWithValue("@p", password);
                    cmd.Parameters.AddWithValue("@s", snils);
                    cmd.ExecuteNonQuery();
                }
                return id;
            }
        }

        /// <summary>
        /// Appends the clock ticks modulo 10^8 without padding, so the suffix has up to eight
        /// digits; for example, ticks ending in ...00004567 turn "lk" into "lk4567".
        /// </summary>
        static string Unique(string p) { return p + DateTime.Now.Ticks % 100000000; }

        [Fact]
        public void MemberLogsInWithPasswordAndAWrongOneIsRefused()
        {
            string login = Unique("lk");
            long id = Member(login, "Secret1");
            using (LK.frmLogin frm = new LK.frmLogin())
            {
                frm.Init(false, false);
                Ui.Get<alvaVel.ucText>(frm, "ucLogin").ucTextValue = login;
                // Only the first letter's case differs from the stored "Secret1", and the login is
                // refused, so the password comparison is case-sensitive.
                Ui.Get<alvaVel.ucText>(frm, "ucPassword").ucTextValue = "secret1";
                string said = null;
                // Ui.Dialogs runs the click and hands each window it opens to the callback; here
                // that is the refusal box, whose text is kept before it is closed.
                Ui.Dialogs(() => Ui.Call(frm, "btnOK_Click", frm, EventArgs.Empty), f => { said = Ui.Text(f); Ui.Press(f, DialogResult.OK); });
                Assert.Contains("Неверный логин или пароль", said);
                Assert.Null(frm.curUser);

                Ui.Get<alvaVel.ucText>(frm, "ucPassword").ucTextValue = "Secret1";
                Ui.Call(frm, "btnOK_Click", frm, EventArgs.Empty);
                // The retry on the same form instance succeeds, setting DialogResult to OK and
                // loading the member with the surname Member wrote into curUser.
                Assert.Equal(DialogResult.OK, frm.DialogResult);
                Assert.Equal(id, frm.curUser.ID);
                Assert.Equal("Петров", frm.curUser.F_Subject);
            }
        }

        [Fact]
        public void CertificateLoginFindsTheMemberByTheSnilsOfTheChosenCertificate()
        {
            // Under Mono the picker (X509Certificate2UI) is missing, so the test starts where the chosen
            // certificate has given its SNILS and name (clsSigner.GetSertData).
            string snils = (DateTime.Now.Ticks % 100000000000L).ToString("00000000000");
            // Contacts hold the SNILS in grouped form; for example, digits 12345678901 become
            // "123-456-789 01". The form's snils field holds the bare 11 digits, and the member is
            // still found, so the lookup matches across the two forms.
            long id = Member(Unique("lx"), "x", snils.Substring(0, 3) + "-" + snils.Substring(3, 3) + "-" + snils.Substring(6, 3) + " " + snils.Substring(9));
            using (LK.frmLogin frm = new LK.frmLogin())
            {
                frm.Init(false, true);
                string said = null;
                // One answer serves both refusals: it records the message box text and closes it,
                // so said always holds the latest message.
                Action<Form> answer = f => { said = Ui.Text(f); Ui.Press(f, DialogResult.OK); };
                Ui.Dialogs(() => Ui.Call(frm, "btnOK_Click", frm, EventArgs.Empty), answer);
                Assert.Contains("Выберите сертификат", said);

                // Setting the private snils field puts the form where it is after a certificate
                // was chosen. A SNILS that belongs to no member is refused, with the number quoted
                // in the message.
                var field = typeof(LK.frmLogin).GetField("snils", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic);
                field.SetValue(frm, "99999999999");
                Ui.Dialogs(() => Ui.Call(frm, "btnOK_Click", frm, EventArgs.Empty), answer);
                Assert.Contains("СНИЛС 99999999999 не найден", said);
                Assert.Null(frm.curUser);

                // With the member's own bare SNILS, the same handler closes with OK and curUser is
                // that member.
                field.SetValue(frm, snils);
                Ui.Call(frm, "btnOK_Click", frm, EventArgs.Empty);
                Assert.Equal(DialogResult.OK, frm.DialogResult);
                Assert.Equal(id, frm.curUser.ID);
            }
        }
        [Fact]
        public void EmploymentSectionListsAddsChangesAndDeletesPendingRecords()
        {
            // The work records are read through the control's private array curStraxArrTmp.
            // InitData re-reads the member's records each time it is called, so the array reflects
            // the Update and the Delete made outside the control.
            objSUBJECT m = objSUBJECT.GetSUBJECT(Member(Unique("lw"), "x"));
            objSUBJECT_WORK w = objSUBJECT_WORK.Add(m.ID, -1, "", "инженер", "д-1", new DateTime(2022, 1, 10), DateTime.MinValue, "N",
                "", "", "", 1, "", DateTime.MinValue);
            using (Form f = Ui.Host(new ucWorkLK()))
            {
                ucWorkLK uc = (ucWorkLK)f.Controls[0];
                uc.InitData(m, DateTime.Now, 0);
                objSUBJECT_WORK[] tmp = Ui.Get<objSUBJECT_WORK[]>(uc, "curStraxArrTmp");
                Assert.Equal("инженер", tmp.Single().DOLGNOST);
                // Update is given w's own start date back, so only the position text changes
                // between the two reads.
                w.Update(m.ID, -1, "", "главный инженер", "д-1", w.DATE_START, DateTime.MinValue, "N", "", "", "", 1, "", DateTime.MinValue);
                uc.InitData(m, DateTime.Now, 0);
                Assert.Equal("главный инженер", Ui.Get<objSUBJECT_WORK[]>(uc, "curStraxArrTmp").Single().DOLGNOST);
                w.Delete();
                uc.InitData(m, DateTime.Now, 0);
                Assert.Empty(Ui.Get<objSUBJECT_WORK[]>(uc, "curStraxArrTmp"));
            }
        }
        [Fact]
        public void EmployerOfAPendingJobIsAddedChangedAndDeletedInTheMembersOwnListAndShownWithTheJob()
        {
            objSUBJECT m = objSUBJECT.GetSUBJECT(Member(Unique("lc"), "x"));
            string firm = Unique("ООО Геодезист ");
            int added = 0;
            using (Form f = Ui.Host(new ucWorkLK()))
            {
                ucWorkLK uc = (ucWorkLK)f.Controls[0];
                uc.SetEnable(true);
                uc.InitData(m, DateTime.Now, 0);
                // One callback answers every window the add action opens, however deeply nested.
                // These are frmEditWork, the employer list frmListCompanyLK opened from its
                // company field, frmEditCompany for each add or edit in that list, and the delete
                // confirmation, which falls to the last branch and is answered Yes.
                Ui.Dialogs(() => Ui.Call(uc, "lstStrax_SprActionEvent", xmlControl.euActionType.atAdd), w =>
                {
                    if (w is frmEditWork)
                    {
                        // PressSelect on ucSprCompany opens the employer list, which this same
                        // callback handles; after that the position is filled and the dialog
                        // accepted.
                        Ui.PressSelect(w, "ucSprCompany");
                        Ui.Get<alvaVel.ucText>(w, "ucDolg").ucTextValue = "инженер";
                        w.DialogResult = DialogResult.OK;
                    }
                    else if (w is frmListCompanyLK)
                    {
                        ucCompanyLK list = ((frmListCompanyLK)w).ucCompanyStrax1;
                        // Trace of the four actions: Add creates firm+"1" with the city only. Edit
                        // reopens it with its name, so only the street address is set. Add creates
                        // firm+"2", and Delete, confirmed Yes, removes that second row. The one
                        // row left is firm1 with the full address and three zero columns.
                        Ui.Call(list, "lstStrax_SprActionEvent", xmlControl.euActionType.atAdd);
                        Ui.Call(list, "lstStrax_SprActionEvent", xmlControl.euActionType.atEdit);
                        Ui.Call(list, "lstStrax_SprActionEvent", xmlControl.euActionType.atAdd);
                        Ui.Call(list, "lstStrax_SprActionEvent", xmlControl.euActionType.atDel);
                        Assert.Equal(new[] { firm + "1|г. Пермь, ул. Ленина, 1|0|0|0" }, Rows(list));
                        // Choosing row 0 before OK makes firm1 the employer handed back to
                        // frmEditWork.
                        Choose(list, 0);
                        Ui.Press(w, DialogResult.OK);
                    }
                    else if (w is frmEditCompany)
                    {
                        // Добавить opens it empty: a new employer; Изменить with the employer's name: a new address.
                        alvaVel.ucText name = Ui.Get<alvaVel.ucText>(w, "ucName");
                        // An empty name tells an add from an edit, and added numbers the new
                        // employers 1, 2 and so on in the order they are created.
                        bool isNew = name.ucTextValue == "";
                        if (isNew) name.ucTextValue = firm + ++added;
                        Ui.Get<alvaVel.ucText>(w, "ucAdres").ucTextValue = isNew ? "г. Пермь" : "г. Пермь, ул. Ленина, 1";
                        w.DialogResult = DialogResult.OK;
                    }
                    else Ui.Press(w, DialogResult.Yes);
                });
                // After reloading, the job row ends with the employer's name and the position.
                // Selecting it shows the address set through Edit.
                uc.InitData(m, DateTime.Now, 0);
                Assert.EndsWith("|" + firm + "1|инженер", Rows(uc).Single());
                Choose(uc, 0);
                Assert.Equal("г. Пермь, ул. Ленина, 1", Shown(uc, "ucAdres"));
            }
            // Once the form is disposed, the employer is still in objCOMPANYTEMP, with the
            // member's ID stored as text in KOL_VO_APPR.
            Assert.Equal(m.ID.ToString(), objCOMPANYTEMP.GetCOMPANY().Single(c => c.NAME.StartsWith(firm)).KOL_VO_APPR);
        }
        [Fact]
        public void CoordinatesFileIsWrittenPerObjectWithXAndYSwappedOnRequest()
        {
            // A fresh temp folder per run keeps the written coordinate files from earlier runs out
            // of the checks.
            string dir = Path.Combine(Path.GetTempPath(), Unique("lkconv"));
            Directory.CreateDirectory(dir);
            XmlDocument x = new XmlDocument();
            // One parcel whose spatial element has an Ordinate point and a NewOrdinate point, plus
            // an empty SpatialElement under SubParcels.
            x.LoadXml("<Package><NewParcel Definition=\":ЗУ1\"><EntitySpatial CsCode=\"МСК-1\"><SpatialElement>" +
                "<SpelementUnit><Ordinate X=\"100.1\" Y=\"200.2\"/></SpelementUnit><SpelementUnit><NewOrdinate X=\"101\" Y=\"202\"/></SpelementUnit>" +
                "</SpatialElement></EntitySpatial><SubParcels><SpatialElement/></SubParcels></NewParcel></Package>");
            int n = 0;
            // With true, each line is written Y first: X 100.1, Y 200.2 becomes "200.2 100.1".
            // Both Ordinate and NewOrdinate points are written, and an empty line follows. The
            // name is the Definition with ':' as '_' plus the CsCode in parentheses, so ":ЗУ1"
            // with "МСК-1" gives "_ЗУ1_(МСК-1).csv".
            clsConvert.RunPackage(true, x, x.GetElementsByTagName("NewParcel"), dir, ref n);
            Assert.Equal(new[] { "200.2 100.1", "202 101", "" }, File.ReadAllLines(Path.Combine(dir, "_ЗУ1_(МСК-1).csv")));
            // The second run writes the same file name again, this time X first. n is passed by
            // ref and grows by one per run here, so it ends at 2.
            clsConvert.RunPackage(false, x, x.GetElementsByTagName("NewParcel"), dir, ref n);
            Assert.Equal("100.1 200.2", File.ReadAllLines(Path.Combine(dir, "_ЗУ1_(МСК-1).csv"))[0]);
            Assert.Equal(2, n);
        }

        /// <summary>Answers the file dialog that ShowDialog opens with the given file, as a user types it.</summary>
        static void Answer(FileDialog d, Form f, string file)
        {
            // Any message box raised by the dialog is answered Yes. Otherwise the path is typed
            // into the dialog's private file-name box, and its open/save button handler is invoked
            // as a click would.
            if (Ui.IsMessageBox(f)) { Ui.Press(f, DialogResult.Yes); return; }
            Ui.Get<ComboBox>(d, "fileNameComboBox").Text = file;
            Ui.Call(d, "OnClickOpenSaveButton", f, EventArgs.Empty);
        }

        [Fact]
        public void PlanEditorSavesAndLoadsThePlanAsXmlAndExportsJpg()
        {
            string dir = Path.Combine(Path.GetTempPath(), Unique("lkplan"));
            Directory.CreateDirectory(dir);
            string xml = Path.Combine(dir, "plan.xml"), jpg = Path.Combine(dir, "plan.jpg");
            using (WindowsFormsApplication1.Form1 frm = new WindowsFormsApplication1.Form1())
            {
                Ui.Host(frm);
                clsMapView.ctrlMap map = frm.ctrlMap1;
                // Two lines are added to the map: a solid red line of width 2 with a caption, and
                // a dotted blue line. Both land in layer 3, which the checks below read.
                map.AddLine(new clsMapView.PointD(0, 0), new clsMapView.PointD(5, 0), clsMapView.grLineType.ltSolid, 2, Color.Red, "стена", true, false);
                map.AddLine(new clsMapView.PointD(5, 0), new clsMapView.PointD(5, 4), clsMapView.grLineType.ltDot, 1, Color.Blue, "", false, false);
                // tsSave_Click_1 shows the map's private saveXML dialog, which is answered with
                // the plan.xml path.
                Ui.Dialogs(() => Ui.Call(map, "tsSave_Click_1", map, EventArgs.Empty), f => Answer(Ui.Get<SaveFileDialog>(map, "saveXML"), f, xml));
                // Clearing all lines before loading proves that the lines seen afterwards come
                // from the file.
                Ui.Call(map, "tsDelAll_Click", map, EventArgs.Empty);
                Assert.Empty(map.arrLayer[3]._lstLine);

                // Loading restores both lines in order, with end X, colour and line type. The
                // colour is compared by ARGB, since Color equality also compares how the colour
                // was named.
                Ui.Dialogs(() => Ui.Call(map, "tsOpen_Click", map, EventArgs.Empty), f => Answer(Ui.Get<OpenFileDialog>(map, "openXML"), f, xml));
                var lines = map.arrLayer[3]._lstLine;
                Assert.Equal(2, lines.Count);
                Assert.Equal(5, lines[0].bX2);
                Assert.Equal(Color.Red.ToArgb(), lines[0].Color.ToArgb());
                Assert.Equal(clsMapView.grLineType.ltDot, lines[1].LineType);

                // The image export uses a separate save dialog. A JPEG file starts with the bytes
                // FF D8, and that is all the check relies on.
                Ui.Dialogs(() => Ui.Call(map, "tsSaveCurrentImage_Click", map, EventArgs.Empty), f => Answer(Ui.Get<SaveFileDialog>(map, "saveFileDlg"), f, jpg));
                byte[] b = File.ReadAllBytes(jpg);
                Assert.Equal(new byte[] { 0xFF, 0xD8 }, b.Take(2).ToArray());
            }
        }
        /// <summary>Runs a statement with values @p0.. and answers the ID it inserted.</summary>
        internal static long Sql(string sql, params object[] values)
        {
            using (SqlConnection c = new SqlConnection(Db.Connection))
            {
                c.Open();
                // The appended SELECT runs in the same command, so the scalar is the ID of the
                // last insert; for the UPDATE used elsewhere the caller ignores it.
                SqlCommand cmd = new SqlCommand(sql + "; SELECT LAST_INSERT_ID()", c);
                // Values bind by position, the first as @p0 and the second as @p1, and one name
                // may appear twice in the statement, as the news insert does with @p0.
                for (int i = 0; i < values.Length; i++) cmd.Parameters.AddWithValue("@p" + i, values[i]);
                return Convert.ToInt64(cmd.ExecuteScalar());
            }
        }

        /// <summary>Answers the start's windows: password login as the member; prompts No; other windows closed; their texts kept.</summary>
        static Action<Form> Start(string login, string password, System.Collections.Generic.List<string> seen)
        {
            // Before it is answered, each window is recorded as its type name, a colon and its
            // text, for example "frmLogin: …", so tests can check order and content by prefix.
            return f =>
            {
                // frmMain is skipped: it is neither recorded nor answered.
                if (f is LK.frmMain) return;
                seen.Add(f.GetType().Name + ": " + Ui.Text(f));
                // Answering No on frmSelectLogin leads to the password window, which the startup
                // test checks through the order of entries in seen.
                if (f is LK.frmSelectLogin) Ui.Press(f, DialogResult.No);
                else if (f is LK.frmLogin)
                {
                    Ui.Get<alvaVel.ucText>(f, "ucLogin").ucTextValue = login;
                    Ui.Get<alvaVel.ucText>(f, "ucPassword").ucTextValue = password;
                    // The login form is filled and confirmed by calling its OK handler directly,
                    // as in the login tests.
                    Ui.Call(f, "btnOK_Click", f, EventArgs.Empty);
                }
                else if (f is frmEditNewVersion) Ui.Press(f, DialogResult.OK);
                else Ui.Press(f, DialogResult.No, DialogResult.Cancel, DialogResult.OK);
            };
        }

        [Fact]
        public void CabinetStartsAfterThePasswordLoginWithTheWindowSizeKeptInAppConfig()
        {
            string login = Unique("ls");
            long id = Member(login, "pw");
            // The window settings are written before frmMain is created, and hosting it is
            // expected to restore the saved 910×640 size in the Normal state.
            LK.frmMain.SetConfigVal("lwnormal", "0");
            LK.frmMain.SetConfigVal("lwnormalx", "910");
            LK.frmMain.SetConfigVal("lwnormaly", "640");
            var seen = new System.Collections.Generic.List<string>();
            using (LK.frmMain frm = new LK.frmMain())
            {
                // Closing the last window would end the process (Kill): here it goes to the tray.
                xmlType.AllParamItem.dbCloseLastWindow = false;
                // Hosting shows the form, and every startup window is answered by Start, which
                // collects their texts into seen.
                Ui.Dialogs(() => Ui.Host(frm), Start(login, "pw", seen));
                Assert.StartsWith("frmSelectLogin", seen[0]);
                Assert.StartsWith("frmLogin", seen[1]);
                // The logged-in member reaches ucMain1.CurrentSubject, and the window title
                // carries the surname.
                Assert.Equal(id, Ui.Get<ucMainLK>(frm, "ucMain1").CurrentSubject.ID);
                Assert.Contains("Петров", frm.Text);
                Assert.Equal(new Size(910, 640), frm.Size);
                Assert.Equal(FormWindowState.Normal, frm.WindowState);
                Assert.True(Ui.Get<Control>(frm, "plMELLETO").Visible);
            }
        }

        [Fact]
        public void ReleaseNotesAndNewsAreShownOnceWhenTheirVersionsChange()
        {
            objSUBJECT m = objSUBJECT.GetSUBJECT(Member(Unique("lv"), "x"));
            // The version is unique to this run, for example "9.4567", so it differs from whatever
            // LKVersion an earlier run stored.
            string ver = "9." + Unique("");
            Sql("INSERT INTO tbVersion (NUM_VERSION, TEXT_VERSION) VALUES (@p0, @p1)", ver, "Что нового " + ver);
            // Both START_NEWS and STOP_NEWS bind to @p0, so the news starts and stops today and is
            // current when the test runs.
            Sql("INSERT INTO tbNews (START_NEWS, STOP_NEWS, TEXT_NEWS) VALUES (@p0, @p0, @p1)", DateTime.Today, "Новость " + ver);
            // clsBase.LKVersion is the running version, and after the first SetUser the stored
            // LKVersion setting equals it.
            clsBase.LKVersion = ver;
            // The shown news is kept by its ID, which a fresh database numbers from 1 again: start as a first run.
            clsBase.SetSetupValue("NewsVersion", "");
            using (Form f = Ui.Host(new ucMainLK()))
            {
                ucMainLK uc = (ucMainLK)f.Controls[0];
                var seen = new System.Collections.Generic.List<string>();
                // SetUser(m, true, null) opens the cabinet for the member directly, without the
                // login window; the windows it raises go to Start.
                Ui.Dialogs(() => uc.SetUser(m, true, null), Start("", "", seen));
                Assert.Contains(seen, t => t.StartsWith("frmEditNewVersion") && t.Contains("Что нового " + ver));
                Assert.Contains(seen, t => t.StartsWith("frmEditNewNews") && t.Contains("Новость " + ver));
                Assert.Equal(ver, clsBase.GetSetupValue("LKVersion", ""));

                seen.Clear();
                // The second call, for the same member and versions, must show neither the release
                // notes nor the news.
                Ui.Dialogs(() => uc.SetUser(m, true, null), Start("", "", seen));
                Assert.DoesNotContain(seen, t => t.StartsWith("frmEditNew"));
            }
        }
        [Fact]
        public void ConsentIsAskedOnOpeningUntilGivenAndThenKeptWithItsFile()
        {
            objSUBJECT m = objSUBJECT.GetSUBJECT(Member(Unique("lg"), "x"));
            var seen = new System.Collections.Generic.List<string>();
            using (Form f = Ui.Host(new ucMainLK()))
            {
                ucMainLK uc = (ucMainLK)f.Controls[0];
                Ui.Dialogs(() => uc.SetUser(m, true, null), w =>
                {
                    // The consent question is answered Yes directly. Every other window goes to
                    // Start, which shares its seen list with the second opening.
                    if (Ui.Text(w).Contains("Подтвердить согласие")) Ui.Press(w, DialogResult.Yes); else Start("", "", seen)(w);
                });
                // Consent is kept as a member document of type 28936 with exactly one file
                // attached; Single fails if none or several such documents exist.
                objSUBJECT_DOC doc = objSUBJECT_DOC.GetDoc(m.ID).Single(d => d.TYPE_NAME == 28936);
                Assert.Single(objFILE.GetFileDOC(doc.ID));
                // In the first opening the consent window was answered directly and never added to
                // seen, so any match in seen could only come from this second opening.
                Ui.Dialogs(() => uc.SetUser(m, true, null), Start("", "", seen));
                Assert.DoesNotContain(seen, t => t.Contains("Подтвердить согласие"));
            }
        }

        [Fact]
        public void EducationSectionAddsAndDeletesARecordThroughItsDialogAndLogsBoth()
        {
            objSUBJECT m = objSUBJECT.GetSUBJECT(Member(Unique("le"), "x"));
            using (Form f = Ui.Host(new ucEducateLK()))
            {
                ucEducateLK uc = (ucEducateLK)f.Controls[0];
                uc.SetEnable(true);
                uc.InitData(m);
                // The add action opens the education dialog. Its institution and speciality fields
                // are filled, and setting DialogResult to OK closes it without pressing a button.
                Ui.Dialogs(() => Ui.Call(uc, "lstStrax_SprActionEvent", xmlControl.euActionType.atAdd), d =>
                {
                    Ui.Get<alvaVel.ucText>(d, "ucNum").ucTextValue = "Горный университет";
                    Ui.Get<alvaVel.ucText>(d, "ucSpec").ucTextValue = "Землеустройство";
                    d.DialogResult = DialogResult.OK;
                });
                objSUBJECT_EDUCATE e = objSUBJECT_EDUCATE.GetList(m.ID).Single();
                Assert.Equal("Горный университет", e.NAME_UZ);
                Assert.Equal("Землеустройство", e.SPEC);

                // The delete asks for confirmation, which is answered Yes.
                Ui.Dialogs(() => Ui.Call(uc, "lstStrax_SprActionEvent", xmlControl.euActionType.atDel), d => Ui.Press(d, DialogResult.Yes));
                Assert.Empty(objSUBJECT_EDUCATE.GetList(m.ID));
            }
            using (SqlConnection c = new SqlConnection(Db.Connection))
            {
                c.Open();
                // The add and the delete each write one log row attributed to 'Личный кабинет', so
                // exactly two rows are expected for this member.
                SqlCommand cmd = new SqlCommand("SELECT COUNT(*) FROM tbSUBJECT_EDUCATE_LOG WHERE id_subject = @id AND USER_LOG = 'Личный кабинет'", c);
                cmd.Parameters.AddWithValue("@id", m.ID);
                Assert.Equal(2, Convert.ToInt32(cmd.ExecuteScalar()));
            }
        }
        [Fact]
        public void DocumentFilesAreKeptListedReadAndDeletedThroughTheFileMenu()
        {
            // The document ID lies between 7000000 and 7999999 and comes from the clock, so
            // separate runs use different IDs.
            long doc = 7000000 + DateTime.Now.Ticks % 1000000;
            string file = Path.Combine(Path.GetTempPath(), Unique("lkdoc") + ".txt");
            File.WriteAllText(file, "справка");
            // AddFile stores the file's content under the document ID, after which GetCheckDOC
            // reports that the document has a file.
            objFILE.AddFile(doc, file);
            Assert.True(objFILE.GetCheckDOC(doc));
            using (Form f = Ui.Host(new ucFileLKEdit()))
            {
                ucFileLKEdit uc = (ucFileLKEdit)f.Controls[0];
                // SetFile lists the document's files as drop-down items of btnDel, each showing
                // the file name and holding its objFILE in Tag.
                uc.SetFile(doc);
                ToolStripDropDownItem del = Ui.Get<ToolStripDropDownItem>(uc, "btnDel");
                ToolStripItem item = del.DropDownItems.Cast<ToolStripItem>().Single();
                Assert.Equal(Path.GetFileName(file), item.Text);
                Assert.Equal(File.ReadAllBytes(file), ((objFILE)item.Tag).GetFileByte());

                // OnClickDelete is given the item itself as sender. After the Yes confirmation it
                // deletes that file and removes it from the menu.
                Ui.Dialogs(() => uc.OnClickDelete(item, EventArgs.Empty), d => Ui.Press(d, DialogResult.Yes));
                Assert.Empty(del.DropDownItems);
                Assert.False(objFILE.GetCheckDOC(doc));
            }
        }
        [Fact]
        public void AFileTheBaseRefusesIsReportedAndNotListed()
        {
            long doc = 7000000 + DateTime.Now.Ticks % 1000000;
            string file = Path.Combine(Path.GetTempPath(), Unique("lkscan") + ".pdf");
            File.WriteAllBytes(file, new byte[17 * 1024 * 1024]); // past the base's 16 MB packet
            string said = null;
            using (Form f = Ui.Host(new ucFile()))
            {
                ucFile uc = (ucFile)f.Controls[0];
                uc.SetFile(doc);
                // The menu item opens a file picker, which is answered with the oversized file.
                // frmWait windows are ignored, and the text of the refusal message box is
                // recorded.
                Ui.Dialogs(() => Ui.Get<ToolStripMenuItem>(uc, "toolStripMenuItem1").PerformClick(), w =>
                {
                    if (Ui.IsMessageBox(w)) { said = Ui.Text(w); Ui.Press(w, DialogResult.OK); }
                    else if (!(w is alvaVel.frmWait)) XmlPackageTests.PickFile(w, file);
                });
                // After the refusal, nothing is listed under btnOpen.
                Assert.Empty(Ui.Get<ToolStripDropDownItem>(uc, "btnOpen").DropDownItems);
            }
            // The 17 MB file is deleted before the final assertion, so it is not left behind even
            // if that check fails.
            File.Delete(file);
            Assert.NotNull(said);
        }
        [Fact]
        public void OnlineVoteIsCountedOncePerMemberAndQuestion()
        {
            objSUBJECT m = objSUBJECT.GetSUBJECT(Member(Unique("lo"), "x"));
            string name = Unique("Собрание ");
            // The check relies on the new status-3 vote being the last one
            // GetVotes(VoteStatus.Открыто) returns.
            Sql("INSERT INTO tbVote (name_vote, num_vote, date_vote, status_vote) VALUES (@p0, '1', @p1, 3)", name, DateTime.Today);
            dgVote vote = dgVote.GetVotes(VoteStatus.Открыто).Last();
            Assert.Equal(name, vote.NAME_VOTE);
            // Adds one question with status 1 and the three short answer labels.
            Sql("INSERT INTO tbQuest (id_vote, num_quest, name_quest, status_quest, yes_short, no_short, v_short) VALUES (@p0, 1, 'Утвердить отчет', 1, 'За', 'Против', 'Возд.')", vote.ID_VOTE);
            dgQuest q = dgQuest.GetQuests(vote.ID_VOTE, QuestStatus.Открыт).Single();
            // _new is true while the member has not yet voted on the question.
            Assert.True(dgQuest.GetNewStatusQuest(m.ID, vote.ID_VOTE, q.ID_QUEST)._new);

            using (Form f = Ui.Host(new ucOnlineVote()))
            {
                ucOnlineVote uc = (ucOnlineVote)f.Controls[0];
                // The private curUser field is set by reflection instead of going through a login,
                // so the buttons vote as m.
                typeof(ucOnlineVote).GetField("curUser", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).SetValue(uc, m);
                // Voting Yes disables btnYes. Voting No afterwards leaves a single tbClientVote
                // row for the question with the answer No, so a second answer changes the member's
                // vote rather than adding one.
                Ui.Call(uc, "btnYes_Click", uc, EventArgs.Empty);
                Assert.False(Ui.Get<Button>(uc, "btnYes").Enabled);
                Ui.Call(uc, "btnNo_Click", uc, EventArgs.Empty);
            }
            questresult r = dgQuest.GetNewStatusQuest(m.ID, vote.ID_VOTE, q.ID_QUEST);
            Assert.True(r._no && !r._yes && r._user);
            using (SqlConnection c = new SqlConnection(Db.Connection))
            {
                c.Open();
                SqlCommand cmd = new SqlCommand("SELECT COUNT(*) FROM tbClientVote WHERE id_quest = @q", c);
                cmd.Parameters.AddWithValue("@q", q.ID_QUEST);
                Assert.Equal(1, Convert.ToInt32(cmd.ExecuteScalar()));
            }
            Sql("UPDATE tbVote SET status_vote = 0 WHERE id_vote = @p0", vote.ID_VOTE);
        }
        [Fact]
        public void CertificateRequestIsAddedPendingAndDeletedInItsSection()
        {
            objSUBJECT m = objSUBJECT.GetSUBJECT(Member(Unique("lp"), "x"));
            using (Form f = Ui.Host(new ucSpravLK()))
            {
                ucSpravLK uc = (ucSpravLK)f.Controls[0];
                uc.SetEnable(true);
                uc.InitData(m, null);
                // Accepting the add dialog untouched is enough to create a request, and it is
                // stored pending.
                Ui.Dialogs(() => Ui.Call(uc, "lstStrax_SprActionEvent", xmlControl.euActionType.atAdd), d => d.DialogResult = DialogResult.OK);
                objSUBJECT_SPRAV p = objSUBJECT_SPRAV.GetList(m.ID).Single();
                Assert.Equal("N", p.REZ_STR);

                Ui.Dialogs(() => Ui.Call(uc, "lstStrax_SprActionEvent", xmlControl.euActionType.atDel), d => Ui.Press(d, DialogResult.Yes));
                Assert.Empty(objSUBJECT_SPRAV.GetList(m.ID));
            }
        }
        [Fact]
        public void InternshipIsAddedThroughItsDialogAndDeleted()
        {
            objSUBJECT m = objSUBJECT.GetSUBJECT(Member(Unique("lt"), "x"));
            using (Form f = Ui.Host(new ucStagLK()))
            {
                ucStagLK uc = (ucStagLK)f.Controls[0];
                uc.SetEnable(true);
                uc.InitData(m);
                // The internship dialog needs only the SRO name to be saved.
                Ui.Dialogs(() => Ui.Call(uc, "lstStrax_SprActionEvent", xmlControl.euActionType.atAdd), d =>
                {
                    Ui.Get<alvaVel.ucText>(d, "ucName").ucTextValue = "СРО Кадастровые инженеры";
                    d.DialogResult = DialogResult.OK;
                });
                Assert.Equal("СРО Кадастровые инженеры", objSUBJECT_STAG.GetList(m.ID).Single().NAME_SRO);

                Ui.Dialogs(() => Ui.Call(uc, "lstStrax_SprActionEvent", xmlControl.euActionType.atDel), d => Ui.Press(d, DialogResult.Yes));
                Assert.Empty(objSUBJECT_STAG.GetList(m.ID));
            }
        }

        /// <summary>Opens the cabinet section through its tab button, as the member clicks it, and answers the section.</summary>
        static T Section<T>(Form host, objSUBJECT m, string click, string field) where T : Control
        {
            // CurrentSubject is set first, so the tab handler finds the member. The section
            // control is then taken from ucMainLK by its field name.
            ucMainLK main = (ucMainLK)host.Controls[0];
            main.CurrentSubject = m;
            Ui.Call(main, click, main, EventArgs.Empty);
            return Ui.Get<T>(main, field);
        }

        static DataGridView Grid(Control uc, string name = "lstStrax") { return Ui.Get<alvaVel.ucTextGrid>(uc, name).dataGrid; }

        /// <summary>The texts of a grid's rows, cells joined with '|'.</summary>
        static string[] Rows(Control uc, string name = "lstStrax")
        {
            // Null cell values become empty strings through Convert.ToString; for example, cells
            // "a", null and 5 give "a||5".
            return Grid(uc, name).Rows.Cast<DataGridViewRow>().Select(r => string.Join("|", r.Cells.Cast<DataGridViewCell>().Select(c => Convert.ToString(c.Value)))).ToArray();
        }

        static void Choose(Control uc, int row, string name = "lstStrax")
        {
            DataGridView g = Grid(uc, name);
            // Only the chosen row stays selected. Tests read detail fields right after this,
            // relying on the section updating them when the selection changes.
            g.ClearSelection();
            g.Rows[row].Selected = true;
        }

        /// <summary>What a detail field of the section shows.</summary>
        static string Shown(Control uc, string field)
        {
            object c = Ui.Get<object>(uc, field);
            // Detail fields are controls of different types, so ucTextValue is looked up by
            // reflection as a string property on whatever type the field holds.
            return (string)c.GetType().GetProperty("ucTextValue", typeof(string)).GetValue(c);
        }

        /// <summary>The member page (ucAppraiserInfoLK) of the cabinet opened for the member.</summary>
        internal static ucAppraiserInfoLK MemberPage(Form host, objSUBJECT m)
        {
            ucMainLK main = (ucMainLK)host.Controls[0];
            // Startup windows raised by SetUser are answered by Start with empty credentials and a
            // throwaway list.
            Ui.Dialogs(() => main.SetUser(m, true, null), Start("", "", new System.Collections.Generic.List<string>()));
            return Ui.Get<ucAppraiserInfoLK>(main, "ucAppraiserInfo1");
        }

        /// <summary>The text of a PDF the program wrote into its Отчеты folder.</summary>
        static string Pdf(string name)
        {
            // Reports are written under Отчеты next to the application's startup path, and their
            // text is read with "-layout " passed to Ui.PdfText.
            return Ui.PdfText(Path.Combine(Application.StartupPath, "Отчеты", name), "-layout ");
        }

        [Fact]
        public void CertificateOfMembershipIsWrittenAsPdfForTheMember()
        {
            objSUBJECT m = objSUBJECT.GetSUBJECT(Member(Unique("lb"), "x"));
            using (Form f = Ui.Host(new ucMainLK()))
                Ui.Call(MemberPage(f, m), "toolStripButton2_Click", f, EventArgs.Empty);
            string text = Pdf("Свидетельство_" + m.Num_reestr + ".pdf");
            Assert.Contains("СВИДЕТЕЛЬСТВО", text);
            Assert.Contains("Петров Пётр Петрович", text);
            Assert.Contains("в реестре: " + m.Num_reestr, text);
        }

        [Fact]
        public void RegisterExtractIsWrittenAsPdfPlainOrExtendedFromItsMenu()
        {
            objSUBJECT m = objSUBJECT.GetSUBJECT(Member(Unique("ly"), "x"));
            using (Form f = Ui.Host(new ucMainLK()))
            {
                ucAppraiserInfoLK page = MemberPage(f, m);
                // toolStripButton4_Click only shows contextMenuStrip2; each of its two items
                // writes one extract.
                Ui.Call(page, "toolStripButton4_Click", f, EventArgs.Empty);
                ContextMenuStrip menu = Ui.Get<ContextMenuStrip>(page, "contextMenuStrip2");
                Assert.True(menu.Visible);
                menu.Items.Cast<ToolStripItem>().Single(i => i.Text == "Обычная выписка").PerformClick();
                menu.Items.Cast<ToolStripItem>().Single(i => i.Text == "Расширенная выписка").PerformClick();
            }
            // Both file names carry the register number and today's date in dd_MM_yyyy form. The
            // extended extract adds the contact e-mail and the qualification section that the
            // plain one lacks.
            string day = "_" + DateTime.Now.ToString("dd_MM_yyyy") + ".pdf", plain = Pdf("Выписка_" + m.Num_reestr + day), wide = Pdf("Расширенная_выписка_" + m.Num_reestr + day);
            Assert.Contains("Петров Пётр Петрович", plain);
            Assert.DoesNotContain("Квалификационный аттестат", plain);
            Assert.Contains("p@sro.example", wide);
            Assert.Contains("Квалификационный аттестат", wide);
        }

        [Fact]
        public void InvoiceForTheChosenPeriodIsAddedAsAFeeAndWrittenOnceAsPdf()
        {
            objSUBJECT m = objSUBJECT.GetSUBJECT(Member(Unique("lh"), "x"));
            // A period covering the current calendar year and a fee basis of 9000, both with
            // unique names, which the invoice dialog picks by ID.
            objPERIOD year = objPERIOD.Add(Unique("П"), new DateTime(DateTime.Today.Year, 1, 1), new DateTime(DateTime.Today.Year, 12, 31));
            objOSNOVANIE basis = objOSNOVANIE.Add(Unique("Взнос "), "ЧВ", 9000, false, 0, "");
            string said = null;
            // Message boxes are recorded and closed. Any other window is the invoice dialog, which
            // gets the period and basis and is accepted.
            Action<Form> answer = w =>
            {
                if (Ui.IsMessageBox(w)) { said = Ui.Text(w); Ui.Press(w, DialogResult.OK); return; }
                Ui.Get<alvaVel.ucTextSpr>(w, "ucPeriodSpr").ucValue = year.ID_PERIOD;
                Ui.Get<alvaVel.ucTextSpr>(w, "ucOsnovanie").ucValue = basis.ID;
                w.DialogResult = DialogResult.OK;
            };
            using (Form f = Ui.Host(new ucMainLK()))
            {
                ucAppraiserInfoLK page = MemberPage(f, m);
                // The written invoice is then opened with Process.Start: under Mono "Access denied" (no shell association).
                Assert.Throws<System.ComponentModel.Win32Exception>(() => Ui.Dialogs(() => Ui.Call(page, "toolStripButton3_Click", f, EventArgs.Empty), answer));
                // The fee is already stored, as the member's only one and for 9000, even though
                // the call threw.
                objSUBJECT_VZNOS fee = objSUBJECT_VZNOS.GetVznos(m.ID).Single();
                Assert.Equal(9000, fee.SUM_PP);
                // The PDF name is built from the fee's number, its date in dd_MM_yyyy form, the
                // basis and the year.
                string text = Pdf("Счет_" + fee.NUM_PP + " от " + fee.DATE_PP.ToString("dd_MM_yyyy") + " " + fee.OSNOVANIE + " " + fee.YEAR + ".pdf");
                // The sum is formatted with the current culture, as in "9000.00" or "9000,00", to
                // match the PDF. It is followed by the amount in words.
                Assert.Contains("Итого к оплате: " + 9000.ToString("0.00") + " руб. (Девять тысяч рублей", text);
                Assert.Contains(basis.OSNOVANIE + " за " + year.PERIOD + " год", text);
                // A second invoice for the same period and basis is refused with a message and
                // adds no fee; the dialog is answered the same way.
                Ui.Dialogs(() => Ui.Call(page, "toolStripButton3_Click", f, EventArgs.Empty), answer);
                Assert.Contains("Счет за указанный период уже выставлен!", said);
                Assert.Single(objSUBJECT_VZNOS.GetVznos(m.ID));
                // The fee, basis and period made here are deleted so they do not remain in the
                // database.
                fee.Delete(); basis.Delete(); year.Delete();
            }
        }

        [Fact]
        public void MemberChangesHisPasswordAndLogsInWithTheNewOne()
        {
            string login = Unique("lk");
            objSUBJECT m = objSUBJECT.GetSUBJECT(Member(login, "old"));
            var said = new System.Collections.Generic.List<string>();
            using (Form f = Ui.Host(new ucMainLK()))
            {
                ucAppraiserInfoLK page = MemberPage(f, m);
                // There are two rounds. The first confirms "Новый-1" with "Новый-2" and is
                // refused. The second confirms with "Новый-1" and succeeds, so said holds the two
                // messages in that order.
                foreach (string again in new[] { "Новый-2", "Новый-1" })
                    Ui.Dialogs(() => Ui.Call(page, "button7_Click", f, EventArgs.Empty), w =>
                    {
                        if (Ui.IsMessageBox(w)) { said.Add(Ui.Text(w)); Ui.Press(w, DialogResult.OK); return; }
                        ((frmEditPassword)w).ucData1.ucTextValue = "Новый-1";
                        ((frmEditPassword)w).ucData2.ucTextValue = again;
                        w.DialogResult = DialogResult.OK;
                    });
            }
            Assert.Contains("Пароли не совпадают", said[0]);
            Assert.Contains("Пароль успешно изменен", said[1]);
            // The real login form then accepts the new password for the same login.
            Assert.Equal(m.ID, LogIn(login, "Новый-1").ID);
        }

        /// <summary>The member the cabinet's login window lets in with the login and password.</summary>
        internal static objSUBJECT LogIn(string login, string password)
        {
            using (LK.frmLogin frm = new LK.frmLogin())
            {
                frm.Init(false, false);
                Ui.Get<alvaVel.ucText>(frm, "ucLogin").ucTextValue = login;
                Ui.Get<alvaVel.ucText>(frm, "ucPassword").ucTextValue = password;
                Ui.Call(frm, "btnOK_Click", frm, EventArgs.Empty);
                // curUser is null when the login is refused, as the first test shows.
                return frm.curUser;
            }
        }

        /// <summary>Enters a value in the page's one-value dialog (frmEditAttribut) opened by the button.</summary>
        static void Enter(objSUBJECT m, string button, string value)
        {
            using (Form f = Ui.Host(new ucMainLK()))
            {
                ucAppraiserInfoLK page = MemberPage(f, m);
                // The button opens frmEditAttribut; its single field gets the value and the dialog
                // is accepted.
                Ui.Dialogs(() => Ui.Call(page, button, f, EventArgs.Empty), w =>
                {
                    ((frmEditAttribut)w).ucData.ucTextValue = value;
                    w.DialogResult = DialogResult.OK;
                });
            }
        }

        [Fact]
        public void SmsNumberIsKeptAndTheSroIsToldOfTheChangeByMail()
        {
            objSUBJECT m = objSUBJECT.GetSUBJECT(Member(Unique("la"), "x"));
            // A unique number, so the letter and the stored SMS value can only come from this run.
            string phone = "+7900" + Unique("");
            Enter(m, "button6_Click", phone);
            Assert.Equal(phone, objSUBJECT.GetSUBJECT(m.ID).SMS.SMS);
            // SroTests.Letters yields the mails sent, and exactly one must name this member's
            // register number. It reports the change from the "-" that Member stored to the new
            // number.
            string letter = SroTests.Letters().Single(l => l.Contains(m.Num_reestr));
            Assert.Contains("To: notify@mail.example", letter);
            Assert.Contains("СМС рассылка/Telegram: - -> " + phone, letter);
        }

        [Fact]
        public void InstagramNameIsKeptAndTheSroIsToldOfTheChangeByMail()
        {
            objSUBJECT m = objSUBJECT.GetSUBJECT(Member(Unique("li"), "x"));
            string name = Unique("kadastr_");
            Enter(m, "button8_Click", name);
            Assert.Equal(name, objSUBJECT.GetSUBJECT(m.ID).SMS.INSTAGRAM);
            // The Instagram letter uses the same form, reporting the change from the "-" value
            // Member stored.
            Assert.Contains("Instagram: - -> " + name, SroTests.Letters().Single(l => l.Contains(m.Num_reestr)));
        }

        [Fact]
        public void CabinetOpensOnTheRosreestrTabWhileAReportIsInWorkAndHidesInternshipWithoutRecords()
        {
            objSUBJECT m = objSUBJECT.GetSUBJECT(Member(Unique("lq"), "x"));
            using (Form f = Ui.Host(new ucMainLK()))
            {
                ucMainLK uc = (ucMainLK)f.Controls[0];
                // With no Rosreestr report in work and no internship records, the cabinet opens on
                // tsWork and tsStag is hidden.
                Ui.Dialogs(() => uc.SetUser(m, true, null), Start("", "", new System.Collections.Generic.List<string>()));
                Assert.True(Ui.Get<ToolStripButton>(uc, "tsWork").Checked);
                Assert.False(Ui.Get<ToolStripButton>(uc, "tsStag").Visible);
            }
            // Adds an open report (STATUS_END 0) and one internship row. A new cabinet then opens
            // on tsGolos, shows the report number in the second column of the monitoring grid, and
            // shows tsStag.
            Sql("INSERT INTO tbSUBJECT_REGMONITOR (ID_SUBJECT, NUM, DATEIN, STATUS_END) VALUES (@p0, 'КУВД-9', '2024-05-06', 0)", m.ID);
            Sql("INSERT INTO tbSUBJECT_STAG (ID_SUBJECT, NAME_SRO) VALUES (@p0, 'СРО')", m.ID);
            using (Form f = Ui.Host(new ucMainLK()))
            {
                ucMainLK uc = (ucMainLK)f.Controls[0];
                Ui.Dialogs(() => uc.SetUser(m, true, null), Start("", "", new System.Collections.Generic.List<string>()));
                Assert.True(Ui.Get<ToolStripButton>(uc, "tsGolos").Checked);
                Assert.False(Ui.Get<ToolStripButton>(uc, "tsWork").Checked);
                Assert.Equal("КУВД-9", Rows(Ui.Get<ucMonitorLK>(uc, "ucOtvetLK1")).Single().Split('|')[1]);
                Assert.True(Ui.Get<ToolStripButton>(uc, "tsStag").Visible);
            }
        }
        [Fact]
        public void ComplaintsSectionListsTheMembersComplaintsAndShowsOne()
        {
            objSUBJECT m = objSUBJECT.GetSUBJECT(Member(Unique("lj"), "x"));
            // One complaint is added. Its row shows number, date, complainant and result, and its
            // description and complainant fill the detail fields once it is selected.
            Sql("INSERT INTO tbSUBJECT_JALOB (ID_SUBJECT, NUM_IN, DATE_IN, OWNER_IN, DESC_IN, REZ_STR) VALUES (@p0, 'Ж-7', '2024-02-01', 'Иванов И.И.', 'Ошибки в межевом плане', 'Назначена проверка')", m.ID);
            using (Form f = Ui.Host(new ucMainLK()))
            {
                ucJalobaLK uc = Section<ucJalobaLK>(f, m, "tsJaloba_Click", "ucJalobaLK1");
                Assert.Equal(new[] { "Ж-7|01.02.2024|Иванов И.И.|Назначена проверка" }, Rows(uc));
                Choose(uc, 0);
                Assert.Equal("Ошибки в межевом плане", Shown(uc, "ucDescIn"));
                Assert.Equal("Иванов И.И.", Shown(uc, "ucOwnerIn"));
            }
        }

        [Fact]
        public void InspectionsSectionListsTheMembersInspectionsAndShowsOne()
        {
            objSUBJECT m = objSUBJECT.GetSUBJECT(Member(Unique("lc"), "x"));
            // One inspection is added. Its row contains the inspector and the date, and its
            // description and date fill the detail fields once it is selected.
            Sql("INSERT INTO tbSUBJECT_CHECK (ID_SUBJECT, REK_IN, DATE_IN, DESCRIPTION) VALUES (@p0, 'Сидорова А.А.', '2024-03-05', 'Плановая проверка 2024 года')", m.ID);
            using (Form f = Ui.Host(new ucMainLK()))
            {
                ucCheckLK uc = Section<ucCheckLK>(f, m, "tsCheck_Click", "ucCheckLK1");
                Assert.Contains("|Сидорова А.А.|05.03.2024|", Rows(uc).Single());
                Choose(uc, 0);
                Assert.Equal("Плановая проверка 2024 года", Shown(uc, "ucDescription"));
                Assert.Equal("05.03.2024", Shown(uc, "ucCheckDate"));
            }
        }

        [Fact]
        public void PenaltiesSectionListsTheMeasuresInForceWithTheViolationsFound()
        {
            objSUBJECT m = objSUBJECT.GetSUBJECT(Member(Unique("lz"), "x"));
            // Of the four measures, ДК-3, which ends a month from today, and ДК-4, which has no
            // lifting date, are expected in the list. ДК-1 ended long ago and ДК-2 has DATA_UST_VZ
            // set, so neither is listed.
            long vz = Sql("INSERT INTO tbSUBJECT_VZ (ID_SUBJECT, NUM_VZ, DATA_VZ, DATA_END_VZ, MERA_VZ, DESC_VZ) VALUES (@p0, 'ДК-3', '2024-04-01', @p1, 28630, 'Предупреждение')", m.ID, DateTime.Today.AddMonths(1));
            Sql("INSERT INTO tbSUBJECT_VZ (ID_SUBJECT, NUM_VZ, DATA_VZ, DATA_END_VZ, MERA_VZ, DESC_VZ) VALUES (@p0, 'ДК-1', '2020-04-01', '2020-10-01', 28630, 'Истекла')", m.ID);
            // Suspension (9591) is in force until it is lifted.
            Sql("INSERT INTO tbSUBJECT_VZ (ID_SUBJECT, NUM_VZ, DATA_VZ, MERA_VZ) VALUES (@p0, 'ДК-4', '2024-05-01', 9591)", m.ID);
            Sql("INSERT INTO tbSUBJECT_VZ (ID_SUBJECT, NUM_VZ, DATA_VZ, MERA_VZ, DATA_UST_VZ) VALUES (@p0, 'ДК-2', '2023-05-01', 9591, '2023-08-01')", m.ID);
            // Three found violations are linked to ДК-3 through ID_CHECK; its detail field is
            // expected to list two of them, one per line and numbered from 1.
            Sql("INSERT INTO tbCHECK_MONITOR (ID_CHECK, ID_CLS) VALUES (@p0, 3), (@p0, 99), (@p0, 7)", vz);
            using (Form f = Ui.Host(new ucMainLK()))
            {
                ucVZLK uc = Section<ucVZLK>(f, m, "tsVZ_Click", "ucVZLK1");
                Assert.Equal(new[] { "ДК-3", "ДК-4" }, Rows(uc).Select(r => r.Split('|')[0]));
                Choose(uc, 0);
                Assert.Equal("Предупреждение", Shown(uc, "ucDesccription"));
                // Splitting on newlines with empty entries removed counts only the filled lines.
                string[] errors = Shown(uc, "ucError").Split(new[] { Environment.NewLine }, StringSplitOptions.RemoveEmptyEntries);
                Assert.Equal(2, errors.Length);
                Assert.StartsWith("1. Пересечение границ земельных участков", errors[0]);
                Assert.StartsWith("2. Земельный участок не обеспечен доступом", errors[1]);
            }
        }

        [Fact]
        public void ReviewsSectionListsTheReviewsTheSroTookIntoAccountOrRejected()
        {
            objSUBJECT m = objSUBJECT.GetSUBJECT(Member(Unique("lr"), "x"));
            // A rating with status 1 is listed as "Учтен", while the status-0 one is not listed.
            // The listed row ends with an empty column, and its CHECK_NAME file appears in the
            // file list.
            Sql("INSERT INTO tbSUBJECT_RATING (ID_SUBJECT, NUM_DOG, DATE_DOG, KN_OBJ, VALUE_RATING, DATE_RATING, STATUS_RATING, SENDER, CHECK_NAME) VALUES (@p0, 'Д-15', '2024-01-10', '59:01:0000001:15', 5, '2024-02-01', 1, 'Заказчик Смирнов', 'отзыв.pdf')", m.ID);
            Sql("INSERT INTO tbSUBJECT_RATING (ID_SUBJECT, NUM_DOG, VALUE_RATING, DATE_RATING, STATUS_RATING, SENDER) VALUES (@p0, 'Д-16', 1, '2024-02-02', 0, 'Не рассмотрен')", m.ID);
            using (Form f = Ui.Host(new ucMainLK()))
            {
                ucRatingLK uc = Section<ucRatingLK>(f, m, "toolStripButton1_Click_2", "ucRatingLK1");
                Assert.Equal(new[] { "01.02.2024|5|Учтен|Д-15|10.01.2024|59:01:0000001:15|" }, Rows(uc));
                Choose(uc, 0);
                Assert.Equal("Заказчик Смирнов", Shown(uc, "ucSender"));
                ToolStripDropDownItem open = Ui.Get<ToolStripDropDownItem>(Ui.Get<ucFile>(uc, "ucFileRes"), "btnOpen");
                Assert.Equal("отзыв.pdf", open.DropDownItems.Cast<ToolStripItem>().Single().Text);
            }
        }

        [Fact]
        public void FeesSectionListsThisYearsInvoicesWithThePayer()
        {
            objSUBJECT m = objSUBJECT.GetSUBJECT(Member(Unique("lf"), "x"));
            // Two periods named by year, the current one and one three years back; only the
            // invoice of the current period is expected in the section.
            long now = Sql("INSERT INTO tbPERIOD (PERIOD) VALUES (@p0)", DateTime.Today.Year.ToString());
            long old = Sql("INSERT INTO tbPERIOD (PERIOD) VALUES (@p0)", (DateTime.Today.Year - 3).ToString());
            long osn = Sql("INSERT INTO tbOSNOVANIE (NAME_OSNOVANIE) VALUES ('Членский взнос')");
            long org = Sql("INSERT INTO tbCOMPANY (NAME_COMPANY) VALUES ('ООО Кадастр-Плюс')");
            // A paid invoice with a payer company and a payment date. Its row ends with the
            // payment date and "Оплачено", and the payer shows in ucPayment.
            Sql("INSERT INTO tbSUBJECT_VZNOS (ID_SUBJECT, ID_PERIOD, ID_OSNOVANIE, ID_ORG, NUM_PP, DATE_PP, SUM_PP, REAL_PP, DATE_PAY) VALUES (@p0, @p1, @p2, @p3, 'С-101', '2024-01-15', 12000, 12000, '2024-01-20')", m.ID, now, osn, org);
            Sql("INSERT INTO tbSUBJECT_VZNOS (ID_SUBJECT, ID_PERIOD, ID_OSNOVANIE, NUM_PP, DATE_PP, SUM_PP) VALUES (@p0, @p1, @p2, 'С-1', '2020-01-15', 10000)", m.ID, old, osn);
            using (Form f = Ui.Host(new ucMainLK()))
            {
                ucVznosLK uc = Section<ucVznosLK>(f, m, "tsVznos_Click", "ucVznos1");
                Assert.StartsWith("Членский взнос|" + DateTime.Today.Year + "|С-101|15.01.2024|", Rows(uc).Single());
                Assert.EndsWith("|20.01.2024|Оплачено", Rows(uc).Single());
                Choose(uc, 0);
                Assert.Equal("ООО Кадастр-Плюс", Shown(uc, "ucPayment"));
            }
        }

        [Fact]
        public void MonitoringSectionListsRosreestrReportsAndKeepsThatTheMemberHasReadOne()
        {
            objSUBJECT m = objSUBJECT.GetSUBJECT(Member(Unique("lm"), "x"));
            // A report with a child notice: the child's ID_PARENT points at the report and its
            // ID_SUBJECT is 0, so only the report is listed for the member.
            long mon = Sql("INSERT INTO tbSUBJECT_REGMONITOR (ID_SUBJECT, NUM, DATEIN, KN, ADDRESS, PROBLEMA, STATUS_END) VALUES (@p0, 'КУВД-001', '2024-05-06', '59:01:0000001:20', 'г. Пермь', 'Приостановление', 0)", m.ID);
            Sql("INSERT INTO tbSUBJECT_REGMONITOR (ID_SUBJECT, ID_PARENT, NUM, DATEIN, PROBLEMA, STATUS_END) VALUES (0, @p0, 'КУВД-001', '2024-04-01', 'Первое уведомление', 0)", mon);
            using (Form f = Ui.Host(new ucMainLK()))
            {
                ucMonitorLK uc = Section<ucMonitorLK>(f, m, "toolStripButton1_Click", "ucOtvetLK1");
                Assert.StartsWith("06.05.2024|КУВД-001|", Rows(uc).Single());
                Choose(uc, 0);
                Assert.Equal("59:01:0000001:20", Shown(uc, "ucKn"));
                string said = Shown(uc, "ucDescription");
                // The description begins with the child notice's date and places its text before
                // the report's own problem text.
                Assert.True(said.IndexOf("Первое уведомление") < said.IndexOf("Приостановление") && said.StartsWith("01.04.2024"), said);
                CheckBox read = Ui.Get<CheckBox>(uc, "cbKICheck");
                Assert.True(read.Enabled);
                read.Checked = true;
                // Checking the box and running its click handler marks the report as read. The box
                // is then disabled, and KI_CHECK_STATUS is stored as true.
                Ui.Call(uc, "cbKICheck_Click", read, EventArgs.Empty);
                Assert.False(read.Enabled);
            }
            webSUBJECTRegMonitor r = webSUBJECTRegMonitor.GetMonitors(m.ID).Single();
            Assert.Equal(mon, r.ID);
            Assert.True(r.KI_CHECK_STATUS);
        }

        [Fact]
        public void TagsSectionListsTheTagsAndTheMemberSwitchesOneOn()
        {
            objSUBJECT m = objSUBJECT.GetSUBJECT(Member(Unique("lg"), "x"));
            string tag = Unique("Межевание ");
            long id = Sql("INSERT INTO tbWORKKI (TAG_NAME, TAG_DESC) VALUES (@p0, 'Межевые планы')", tag);
            using (Form f = Ui.Host(new ucMainLK()))
            {
                ucTagListLK uc = Section<ucTagListLK>(f, m, "toolStripButton1_Click_1", "ucTagListLK1");
                // The tag is located by its row text, because other tags from the shared database
                // are listed as well.
                int row = Array.IndexOf(Rows(uc), tag + "|Межевые планы|Неактивно");
                Assert.True(row >= 0);
                Choose(uc, row);
                // The context-menu item whose Tag is the string "1" switches the chosen tag on;
                // its handler is called with that item as sender.
                ToolStripItem on = Ui.Get<ContextMenuStrip>(uc, "contextMenuStrip1").Items.Cast<ToolStripItem>().Single(i => "1".Equals(i.Tag));
                Ui.Call(uc, "tsNoactive_Click", on, EventArgs.Empty);
                Assert.Equal(tag + "|Межевые планы|Активно", Rows(uc)[row]);
            }
            Assert.Equal(WorkKIStatus.Активно, objWorkKIsub.GetList(m.ID).Single(t => t.ID == id).STATUS_WORKKI);
        }

        [Fact]
        public void TraineesSectionListsTheMembersTraineesAndSavesTheirDocuments()
        {
            objSUBJECT m = objSUBJECT.GetSUBJECT(Member(Unique("ls"), "x"));
            // The trainee is linked to m as supervisor through tbSTSUBJECT_RUK, so it appears in
            // m's trainee section.
            long st = Sql("INSERT INTO tbSTSUBJECT (F_SUBJECT, I_SUBJECT, O_SUBJECT, NUM_REESTR, DATE_INPUT, HOUR_SEM) VALUES ('Стажёров', 'Иван', 'Иванович', 'С-12', '2024-01-09', 0)");
            Sql("INSERT INTO tbSTSUBJECT_RUK (ID_SUBJECT, ID_SUBJECT_RUK) VALUES (@p0, @p1)", st, m.ID);
            using (Form f = Ui.Host(new ucMainLK()))
            {
                ucStajerLK uc = Section<ucStajerLK>(f, m, "toolStripButton1_Click_3", "ucStajerLK1");
                Assert.StartsWith("С-12|Стажёров Иван Иванович|09.01.2024|", Rows(uc).Single());
                Choose(uc, 0);
                // With the trainee selected, eight documents are listed, and eight are stored for
                // it afterwards.
                Assert.Equal(8, Rows(uc, "lstDoc").Length);
                Choose(uc, 0, "lstDoc");
                // Editing the first document sets REK_IN in the dialog, and both the grid and the
                // stored documents show the new value.
                Ui.Dialogs(() => Ui.Call(uc, "lstDoc_SprActionEvent", xmlControl.euActionType.atEdit), d =>
                {
                    Ui.Get<alvaVel.ucText>(d, "ucRekIn").ucTextValue = "АБ 123456";
                    d.DialogResult = DialogResult.OK;
                });
                Assert.Contains("АБ 123456", Rows(uc, "lstDoc")[0]);
            }
            Assert.Equal(8, stSUBJECT_DOC.GetDoc(st).Length);
            Assert.Contains(stSUBJECT_DOC.GetDoc(st), d => d.REK_IN == "АБ 123456");
        }

        [Fact]
        public void TraineesPowerOfAttorneyNamesAPersonAddedInItsPickerOrAMemberAndShowsThemWhenOpenedAgain()
        {
            objSUBJECT m = objSUBJECT.GetSUBJECT(Member(Unique("ld"), "x"));
            long st = Sql("INSERT INTO tbSTSUBJECT (F_SUBJECT, I_SUBJECT, O_SUBJECT, NUM_REESTR, DATE_INPUT, HOUR_SEM) VALUES ('Стажёров', 'Иван', 'Иванович', 'С-13', '2024-01-09', 0)");
            Sql("INSERT INTO tbSTSUBJECT_RUK (ID_SUBJECT, ID_SUBJECT_RUK) VALUES (@p0, @p1)", st, m.ID);
            // A unique surname and an 11-digit SNILS from the clock, so this run's person is the
            // only match.
            string person = Unique("Поверенная"), snils = (DateTime.Now.Ticks % 100000000000L).ToString("00000000000");
            string refused = null, shown = null;
            using (Form f = Ui.Host(new ucMainLK()))
            {
                ucStajerLK uc = Section<ucStajerLK>(f, m, "toolStripButton1_Click_3", "ucStajerLK1");
                Choose(uc, 0);
                Choose(uc, 0, "lstDoc");
                // Изменить: the document is named Доверенность and its subject chosen in the picker («…»), which first
                // adds the person; a second person of the same SNILS is refused. Opened again, the dialog shows the subject.
                Action<string> edit = pick => Ui.Dialogs(() => Ui.Call(uc, "lstDoc_SprActionEvent", xmlControl.euActionType.atEdit), w =>
                {
                    if (w is frmEditDocLK)
                    {
                        shown = Ui.Get<alvaVel.ucTextSpr>(w, "ucSubject").ucTextValue;
                        if (pick == null) { w.Close(); return; }
                        Ui.PressSelect(w, "ucDocName");
                        Ui.PressSelect(w, "ucSubject");
                        w.DialogResult = DialogResult.OK;
                    }
                    else if (w is frmDictionary2) SroTests.Choose(w, 3736);
                    else if (w is frmListSubjectSmall)
                    {
                        ucSubjectSmall list = Ui.Get<ucSubjectSmall>(w, "ucCompanyStrax1");
                        if (pick == person)
                        {
                            Ui.Call(list, "lstStrax_SprActionEvent", xmlControl.euActionType.atAdd);
                            Ui.Call(list, "lstStrax_SprActionEvent", xmlControl.euActionType.atAdd);
                        }
                        // Rows carry recRecord tags whose first value is the surname. For the
                        // member the ID must match as well, so another row with the same surname
                        // is not picked.
                        Choose(list, Grid(list).Rows.Cast<DataGridViewRow>().Select(r => (alvaVel.recRecord)r.Tag)
                            .ToList().FindIndex(r => r.Value[0] == pick && (pick == person || r.Id == m.ID)));
                        Ui.Press(w, DialogResult.OK);
                    }
                    else if (w is frmEditSubjectSmall)
                    {
                        Ui.Get<alvaVel.ucText>(w, "ucF").ucTextValue = person;
                        Ui.Get<alvaVel.ucText>(w, "ucI").ucTextValue = "Анна";
                        Ui.Get<alvaVel.ucText>(w, "ucO").ucTextValue = "Петровна";
                        Ui.Get<alvaVel.ucText>(w, "ucSNILS").ucTextValue = snils;
                        // button1_Click saves the person. On the second add, with the same SNILS,
                        // it refuses: the dialog is not set to OK and is closed here, while the
                        // refusal message reaches the last branch.
                        Ui.Call(w, "button1_Click", w, EventArgs.Empty);
                        if (w.DialogResult != DialogResult.OK) w.Close();
                    }
                    else { refused = Ui.Text(w); Ui.Press(w, DialogResult.OK); }
                });
                edit(person);
                Assert.Contains("Такой СНИЛС уже зарегистрирован", refused);
                stSUBJECT_DOC doc = stSUBJECT_DOC.GetDoc(st).Single(d => d.TYPE_NAME == 3736);
                // With the person chosen, the description names them with their SNILS, and
                // reopening the dialog shows their name in ucSubject.
                Assert.Equal("Доверенность на " + person + " Анна Петровна (СНИЛС " + snils + ")", doc.DESCRIPTION);
                edit(null);
                Assert.StartsWith(person + " Анна Петровна", shown);
                edit(m.F_Subject);
                edit(null);
                // Choosing the member stores m's ID as text in NAME_DOC, and reopening the dialog
                // shows the member's full name.
                Assert.Equal(m.ID.ToString(), stSUBJECT_DOC.GetDoc(st).Single(d => d.TYPE_NAME == 3736).NAME_DOC);
                Assert.StartsWith("Петров Пётр Петрович", shown);
            }
        }

        [Fact]
        public void RegisterDocumentsAreListedFilteredAndShowTheirFiles()
        {
            string name = Unique("Вебинар о межевании ");
            // The type-3 document is listed with "Вебинар" in its first column, and the type-1
            // document gives the filter something to leave out.
            long doc = Sql("INSERT INTO tbREESTR_DOC (TYPE_DOC, NAME_DOC, DATE_DOC, SPEEKER, DESCRIPTION) VALUES (3, @p0, '2024-06-01', 'Орлов О.О.', 'Запись вебинара')", name);
            Sql("INSERT INTO tbREESTR_DOC (TYPE_DOC, NAME_DOC, DATE_DOC, SPEEKER) VALUES (1, 'Аудиолекция', '2024-06-02', 'Другой')");
            // The web file attached to the document is listed by its FILE_DOC name in the
            // section's file control.
            Sql("INSERT INTO tbFILEWEB (id_doc, FILE_DOC, LINK_FILE) VALUES (@p0, 'запись.mp4', 'http://127.0.0.1/запись.mp4')", doc);
            using (Form f = Ui.Host(new ucDocReestrLK()))
            {
                ucDocReestrLK uc = (ucDocReestrLK)f.Controls[0];
                uc.InitData();
                Assert.Contains("Вебинар|" + name + "|01.06.2024|Орлов О.О.", Rows(uc));
                Ui.Get<alvaVel.ucText>(uc, "ucFilter").ucTextValue = name;
                // FilterData applies the text of ucFilter, and the unique name leaves a single
                // row.
                uc.FilterData();
                Assert.Single(Rows(uc));
                Choose(uc, 0);
                Assert.Equal("Запись вебинара", Shown(uc, "ucDescription"));
                ToolStripDropDownItem open = Ui.Get<ToolStripDropDownItem>(Ui.Get<ucFileWeb>(uc, "ucFile1"), "btnOpen");
                Assert.Equal("запись.mp4", open.DropDownItems.Cast<ToolStripItem>().Single().Text);
            }
        }

        [Fact]
        public void NormativeDocumentsListTheSrosActsApartFromItsOwnDocuments()
        {
            string name = Unique("Положение о контроле ");
            // Two documents share the name prefix, but only the one with ID_USE 1 is listed, not
            // the one with 4246. Rows are matched by the recRecord ID in their Tag, so other
            // documents in the database do not affect the check.
            long npa = Sql("INSERT INTO tbSUBJECT_DOC (ID_SUBJECT, ID_USE, NAME_DOC, REK_IN, DATE_IN, DESCRIPTION) VALUES (0, 1, @p0, '№ 5', '2023-12-01', 'Утверждено собранием')", name);
            long own = Sql("INSERT INTO tbSUBJECT_DOC (ID_SUBJECT, ID_USE, NAME_DOC) VALUES (0, 4246, @p0)", name + " (СРО)");
            using (Form f = Ui.Host(new ucDocNPALK()))
            {
                ucDocNPALK uc = (ucDocNPALK)f.Controls[0];
                uc.InitData(false);
                DataGridView g = Grid(uc);
                int row = g.Rows.Cast<DataGridViewRow>().Single(r => ((alvaVel.recRecord)r.Tag).Id == npa).Index;
                Assert.DoesNotContain(g.Rows.Cast<DataGridViewRow>(), r => ((alvaVel.recRecord)r.Tag).Id == own);
                Choose(uc, row);
                Assert.Equal(name, Shown(uc, "ucTypeName"));
                Assert.Equal("Утверждено собранием", Shown(uc, "ucDescription"));
            }
        }
    }
}
