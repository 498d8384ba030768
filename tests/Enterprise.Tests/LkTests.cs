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
    /// <summary>LK, the members' personal cabinets (012_LK, soltaRix.ucMainLK).</summary>
    [Collection("db")]
    public class LkTests
    {
        /// <summary>A member of the register with a cabinet login, as the SRO staff enters one.</summary>
        static long Member(string login, string password, string snils = "")
        {
            using (SqlConnection c = new SqlConnection(Db.Connection))
            {
                c.Open();
                SqlCommand cmd = new SqlCommand("INSERT INTO tbSUBJECT (TYPE_SUBJECT, F_SUBJECT, I_SUBJECT, O_SUBJECT, LOGIN_SUBJECT, PASSWORD_SUBJECT, NUM_REESTR, DATE_INPUT) " +
                    "VALUES (1, 'Петров', 'Пётр', 'Петрович', @l, '00000000000', @l, '2021-03-01'); SELECT LAST_INSERT_ID()", c);
                cmd.Parameters.AddWithValue("@l", login);
                long id = Convert.ToInt64(cmd.ExecuteScalar());
                foreach (string sql in new[] {
                    "INSERT INTO tbSUBJECT_PASSWORD (ID_SUBJECT, TEXT_PASSWORD) VALUES (@id, @p)",
                    "INSERT INTO tbSUBJECT_SMS (ID_SUBJECT, TEL_SMS, LOG_INS, UD_DESC) VALUES (@id, '-', '-', '')",
                    "INSERT INTO tbSUBJECT_CONT (ID_SUBJECT, CONT_STR, CONT_EMAIL) VALUES (@id, @s, 'p@sro.example')",
                    "INSERT INTO tbSUBJECT_PASSPORT (ID_SUBJECT, TYPE_PASS) VALUES (@id, 1)" })
                {
                    cmd = new SqlCommand(sql, c);
                    cmd.Parameters.AddWithValue("@id", id);
                    cmd.Parameters.AddWithValue("@p", password);
                    cmd.Parameters.AddWithValue("@s", snils);
                    cmd.ExecuteNonQuery();
                }
                return id;
            }
        }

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
                Ui.Get<alvaVel.ucText>(frm, "ucPassword").ucTextValue = "secret1";
                string said = null;
                Ui.Dialogs(() => Ui.Call(frm, "btnOK_Click", frm, EventArgs.Empty), f => { said = Ui.Text(f); Ui.Press(f, DialogResult.OK); });
                Assert.Contains("Неверный логин или пароль", said);
                Assert.Null(frm.curUser);

                Ui.Get<alvaVel.ucText>(frm, "ucPassword").ucTextValue = "Secret1";
                Ui.Call(frm, "btnOK_Click", frm, EventArgs.Empty);
                Assert.Equal(DialogResult.OK, frm.DialogResult);
                Assert.Equal(id, frm.curUser.ID);
                Assert.Equal("Петров", frm.curUser.F_Subject);
            }
        }

        [Fact]
        public void EmploymentSectionListsAddsChangesAndDeletesPendingRecords()
        {
            objSUBJECT m = objSUBJECT.GetSUBJECT(Member(Unique("lw"), "x"));
            objSUBJECT_WORK w = objSUBJECT_WORK.Add(m.ID, -1, "", "инженер", "д-1", new DateTime(2022, 1, 10), DateTime.MinValue, "N",
                "", "", "", 1, "", DateTime.MinValue);
            using (Form f = Ui.Host(new ucWorkLK()))
            {
                ucWorkLK uc = (ucWorkLK)f.Controls[0];
                uc.InitData(m, DateTime.Now, 0);
                objSUBJECT_WORK[] tmp = Ui.Get<objSUBJECT_WORK[]>(uc, "curStraxArrTmp");
                Assert.Equal("инженер", tmp.Single().DOLGNOST);
                w.Update(m.ID, -1, "", "главный инженер", "д-1", w.DATE_START, DateTime.MinValue, "N", "", "", "", 1, "", DateTime.MinValue);
                uc.InitData(m, DateTime.Now, 0);
                Assert.Equal("главный инженер", Ui.Get<objSUBJECT_WORK[]>(uc, "curStraxArrTmp").Single().DOLGNOST);
                w.Delete();
                uc.InitData(m, DateTime.Now, 0);
                Assert.Empty(Ui.Get<objSUBJECT_WORK[]>(uc, "curStraxArrTmp"));
            }
        }
        [Fact]
        public void CoordinatesFileIsWrittenPerObjectWithXAndYSwappedOnRequest()
        {
            string dir = Path.Combine(Path.GetTempPath(), Unique("lkconv"));
            Directory.CreateDirectory(dir);
            XmlDocument x = new XmlDocument();
            x.LoadXml("<Package><NewParcel Definition=\":ЗУ1\"><EntitySpatial CsCode=\"МСК-1\"><SpatialElement>" +
                "<SpelementUnit><Ordinate X=\"100.1\" Y=\"200.2\"/></SpelementUnit><SpelementUnit><NewOrdinate X=\"101\" Y=\"202\"/></SpelementUnit>" +
                "</SpatialElement></EntitySpatial><SubParcels><SpatialElement/></SubParcels></NewParcel></Package>");
            int n = 0;
            clsConvert.RunPackage(true, x, x.GetElementsByTagName("NewParcel"), dir, ref n);
            Assert.Equal(new[] { "200.2 100.1", "202 101", "" }, File.ReadAllLines(Path.Combine(dir, "_ЗУ1_(МСК-1).csv")));
            clsConvert.RunPackage(false, x, x.GetElementsByTagName("NewParcel"), dir, ref n);
            Assert.Equal("100.1 200.2", File.ReadAllLines(Path.Combine(dir, "_ЗУ1_(МСК-1).csv"))[0]);
            Assert.Equal(2, n);
        }

        /// <summary>Answers the file dialog that ShowDialog opens with the given file, as a user types it.</summary>
        static void Answer(FileDialog d, Form f, string file)
        {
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
                map.AddLine(new clsMapView.PointD(0, 0), new clsMapView.PointD(5, 0), clsMapView.grLineType.ltSolid, 2, Color.Red, "стена", true, false);
                map.AddLine(new clsMapView.PointD(5, 0), new clsMapView.PointD(5, 4), clsMapView.grLineType.ltDot, 1, Color.Blue, "", false, false);
                Ui.Dialogs(() => Ui.Call(map, "tsSave_Click_1", map, EventArgs.Empty), f => Answer(Ui.Get<SaveFileDialog>(map, "saveXML"), f, xml));
                Ui.Call(map, "tsDelAll_Click", map, EventArgs.Empty);
                Assert.Empty(map.arrLayer[3]._lstLine);

                Ui.Dialogs(() => Ui.Call(map, "tsOpen_Click", map, EventArgs.Empty), f => Answer(Ui.Get<OpenFileDialog>(map, "openXML"), f, xml));
                var lines = map.arrLayer[3]._lstLine;
                Assert.Equal(2, lines.Count);
                Assert.Equal(5, lines[0].bX2);
                Assert.Equal(Color.Red.ToArgb(), lines[0].Color.ToArgb());
                Assert.Equal(clsMapView.grLineType.ltDot, lines[1].LineType);

                Ui.Dialogs(() => Ui.Call(map, "tsSaveCurrentImage_Click", map, EventArgs.Empty), f => Answer(Ui.Get<SaveFileDialog>(map, "saveFileDlg"), f, jpg));
                byte[] b = File.ReadAllBytes(jpg);
                Assert.Equal(new byte[] { 0xFF, 0xD8 }, b.Take(2).ToArray());
            }
        }
        static void Sql(string sql, params object[] values)
        {
            using (SqlConnection c = new SqlConnection(Db.Connection))
            {
                c.Open();
                SqlCommand cmd = new SqlCommand(sql, c);
                for (int i = 0; i < values.Length; i++) cmd.Parameters.AddWithValue("@p" + i, values[i]);
                cmd.ExecuteNonQuery();
            }
        }

        /// <summary>Answers the start's windows: password login as the member; prompts No; other windows closed; their texts kept.</summary>
        static Action<Form> Start(string login, string password, System.Collections.Generic.List<string> seen)
        {
            return f =>
            {
                if (f is LK.frmMain) return;
                seen.Add(f.GetType().Name + ": " + Ui.Text(f));
                if (f is LK.frmSelectLogin) Ui.Press(f, DialogResult.No);
                else if (f is LK.frmLogin)
                {
                    Ui.Get<alvaVel.ucText>(f, "ucLogin").ucTextValue = login;
                    Ui.Get<alvaVel.ucText>(f, "ucPassword").ucTextValue = password;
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
            LK.frmMain.SetConfigVal("lwnormal", "0");
            LK.frmMain.SetConfigVal("lwnormalx", "910");
            LK.frmMain.SetConfigVal("lwnormaly", "640");
            var seen = new System.Collections.Generic.List<string>();
            using (LK.frmMain frm = new LK.frmMain())
            {
                // Closing the last window would end the process (Kill): here it goes to the tray.
                xmlType.AllParamItem.dbCloseLastWindow = false;
                Ui.Dialogs(() => Ui.Host(frm), Start(login, "pw", seen));
                Assert.StartsWith("frmSelectLogin", seen[0]);
                Assert.StartsWith("frmLogin", seen[1]);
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
            string ver = "9." + Unique("");
            Sql("INSERT INTO tbVersion (NUM_VERSION, TEXT_VERSION) VALUES (@p0, @p1)", ver, "Что нового " + ver);
            Sql("INSERT INTO tbNews (START_NEWS, STOP_NEWS, TEXT_NEWS) VALUES (@p0, @p0, @p1)", DateTime.Today, "Новость " + ver);
            clsBase.LKVersion = ver;
            // The shown news is kept by its ID, which a fresh database numbers from 1 again: start as a first run.
            clsBase.SetSetupValue("NewsVersion", "");
            using (Form f = Ui.Host(new ucMainLK()))
            {
                ucMainLK uc = (ucMainLK)f.Controls[0];
                var seen = new System.Collections.Generic.List<string>();
                Ui.Dialogs(() => uc.SetUser(m, true, null), Start("", "", seen));
                Assert.Contains(seen, t => t.StartsWith("frmEditNewVersion") && t.Contains("Что нового " + ver));
                Assert.Contains(seen, t => t.StartsWith("frmEditNewNews") && t.Contains("Новость " + ver));
                Assert.Equal(ver, clsBase.GetSetupValue("LKVersion", ""));

                seen.Clear();
                Ui.Dialogs(() => uc.SetUser(m, true, null), Start("", "", seen));
                Assert.DoesNotContain(seen, t => t.StartsWith("frmEditNew"));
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
                Ui.Dialogs(() => Ui.Call(uc, "lstStrax_SprActionEvent", xmlControl.euActionType.atAdd), d =>
                {
                    Ui.Get<alvaVel.ucText>(d, "ucNum").ucTextValue = "Горный университет";
                    Ui.Get<alvaVel.ucText>(d, "ucSpec").ucTextValue = "Землеустройство";
                    d.DialogResult = DialogResult.OK;
                });
                objSUBJECT_EDUCATE e = objSUBJECT_EDUCATE.GetList(m.ID).Single();
                Assert.Equal("Горный университет", e.NAME_UZ);
                Assert.Equal("Землеустройство", e.SPEC);

                Ui.Dialogs(() => Ui.Call(uc, "lstStrax_SprActionEvent", xmlControl.euActionType.atDel), d => Ui.Press(d, DialogResult.Yes));
                Assert.Empty(objSUBJECT_EDUCATE.GetList(m.ID));
            }
            using (SqlConnection c = new SqlConnection(Db.Connection))
            {
                c.Open();
                SqlCommand cmd = new SqlCommand("SELECT COUNT(*) FROM tbSUBJECT_EDUCATE_LOG WHERE id_subject = @id AND USER_LOG = 'Личный кабинет'", c);
                cmd.Parameters.AddWithValue("@id", m.ID);
                Assert.Equal(2, Convert.ToInt32(cmd.ExecuteScalar()));
            }
        }
        [Fact]
        public void DocumentFilesAreKeptListedReadAndDeletedThroughTheFileMenu()
        {
            long doc = 7000000 + DateTime.Now.Ticks % 1000000;
            string file = Path.Combine(Path.GetTempPath(), Unique("lkdoc") + ".txt");
            File.WriteAllText(file, "справка");
            objFILE.AddFile(doc, file);
            Assert.True(objFILE.GetCheckDOC(doc));
            using (Form f = Ui.Host(new ucFileLKEdit()))
            {
                ucFileLKEdit uc = (ucFileLKEdit)f.Controls[0];
                uc.SetFile(doc);
                ToolStripDropDownItem del = Ui.Get<ToolStripDropDownItem>(uc, "btnDel");
                ToolStripItem item = del.DropDownItems.Cast<ToolStripItem>().Single();
                Assert.Equal(Path.GetFileName(file), item.Text);
                Assert.Equal(File.ReadAllBytes(file), ((objFILE)item.Tag).GetFileByte());

                Ui.Dialogs(() => uc.OnClickDelete(item, EventArgs.Empty), d => Ui.Press(d, DialogResult.Yes));
                Assert.Empty(del.DropDownItems);
                Assert.False(objFILE.GetCheckDOC(doc));
            }
        }
        [Fact]
        public void OnlineVoteIsCountedOncePerMemberAndQuestion()
        {
            objSUBJECT m = objSUBJECT.GetSUBJECT(Member(Unique("lo"), "x"));
            string name = Unique("Собрание ");
            Sql("INSERT INTO tbVote (name_vote, num_vote, date_vote, status_vote) VALUES (@p0, '1', @p1, 3)", name, DateTime.Today);
            dgVote vote = dgVote.GetVotes(VoteStatus.Открыто).Last();
            Assert.Equal(name, vote.NAME_VOTE);
            Sql("INSERT INTO tbQuest (id_vote, num_quest, name_quest, status_quest, yes_short, no_short, v_short) VALUES (@p0, 1, 'Утвердить отчет', 1, 'За', 'Против', 'Возд.')", vote.ID_VOTE);
            dgQuest q = dgQuest.GetQuests(vote.ID_VOTE, QuestStatus.Открыт).Single();
            Assert.True(dgQuest.GetNewStatusQuest(m.ID, vote.ID_VOTE, q.ID_QUEST)._new);

            using (Form f = Ui.Host(new ucOnlineVote()))
            {
                ucOnlineVote uc = (ucOnlineVote)f.Controls[0];
                typeof(ucOnlineVote).GetField("curUser", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).SetValue(uc, m);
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
    }
}
