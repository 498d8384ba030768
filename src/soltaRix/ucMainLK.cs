/*
 * A personal-account screen for one subject. It shows a fixed info panel on the left, a contact
 * panel on the upper right, and below that a toolbar over a stack of detail panels that all fill
 * the same space. SetUser goes through InitData, which reads the subject's documents, sets edit
 * mode on the child controls and calls InitUser to fill the panels and pick the first page.
 * InitData then runs a series of prompts: consent, power of attorney, an open survey, SMS contact,
 * version notes and news. Toolbar handlers act as a radio group over the stacked panels, and each
 * one reads CurrentSubject and ECP as InitData left them, so SetUser must run before any toolbar
 * click.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Application = System.Windows.Forms.Application;
using DataTable = System.Data.DataTable;
using MessageBox = System.Windows.Forms.MessageBox;

namespace soltaRix
{
    public partial class ucMainLK : UserControl
    {
        alvaVel.frmWait fWait = null;
        /// <summary>
        /// Set by InitUser and passed to every panel a toolbar handler loads; it stays null until
        /// SetUser runs.
        /// </summary>
        public objSUBJECT CurrentSubject = null;
        /// <summary>
        /// Signer kept from InitData, passed to every objFILE.AddFile call here and handed on to
        /// the Sprav and Doc panels.
        /// </summary>
        private clsSigner ECP = null;

        /// <summary>
        /// Child controls must exist before they are touched, so InitializeComponent runs first.
        /// </summary>
        public ucMainLK()
        {
            InitializeComponent();
            fWait = new alvaVel.frmWait();
            ucContactPerson1.curMain = null;
        }

        /// <summary>
        ///     Установка текущего пользователя
        /// </summary>
        public void SetUser(objSUBJECT cur, bool edit, clsSigner _ECP)
        {
            // The edit flag goes to InitData as menuview, which turns editing on or off in each
            // child panel.
            InitData(edit, cur, _ECP);
        }

        /// <summary>
        /// The steps run in a fixed order: document scan, enabling panels, InitUser, then modal
        /// prompts, each of which can add records before the info panel is built again.
        /// </summary>
        public void InitData(bool menuview, objSUBJECT cur, clsSigner _ECP)
        {
            var sg = false;
            var vkl = false;
            var sms = false;
            // An empty SMS contact marks the subject for the SMS/Telegram prompt further down.
            sms = cur.SMS.SMS != string.Empty;
            // The subject's documents are read once here, and the flags set from them decide which
            // prompts appear later.
            var lDocs = objSUBJECT_DOC.GetDoc(cur.ID);
            var inst = false;
            inst = cur.SMS.INSTAGRAM!=string.Empty;
            var password_subject = cur.Password_Subject;
            var ndfl = false;
            if (password_subject.Length > 10)
                ndfl = password_subject[10] != '0';

            // A flag is set when any document has the matching type code; duplicates of a type
            // just set the same flag again.
            foreach (var uDoc in lDocs)
            {
                if (uDoc.TYPE_NAME == 28936) sg = true;

                if (uDoc.TYPE_NAME == 3736)
                    vkl = true;
            }

            // Stored before any prompt, because each prompt that attaches a file reads ECP.
            ECP = _ECP;
            ucAppraiserInfo1.SetEnable(menuview);
            ucContactPerson1.SetEnable(menuview);

            ucEducate1.SetEnable(menuview);
            ucStag1.SetEnable(menuview);
            ucWorkActual.SetEnable(menuview);
            ucVznos1.SetEnable(menuview);
            ucDoc1.SetEnable(menuview);

            ucSprav1.SetEnable(menuview);
            // InitUser sets CurrentSubject, so later code that reads CurrentSubject depends on
            // this call.
            InitUser(cur);
            // The prompt appears only when no document has that type; on Yes a sheet is generated,
            // a document record is created with today's date, and the sheet is attached to it.
            if (!sg)
                if (MessageBox.Show(
                        "Необходимо согласие на обработку персональных данных. Подтвердить согласие?",
                        "Внимание",
                        MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    // SoglasieSheet returns the path of the generated file, and AddFile then
                    // attaches it under the new document's ID.
                    var fName = clsReestrOtchet.SoglasieSheet(cur);
                    var doc = objSUBJECT_DOC.Add(cur.ID, 0, 0, 28936,
                        "", "",
                        DateTime.Now, DateTime.MinValue, "", "", "");
                    objFILE.AddFile(doc.ID, fName, ECP);
                }

            // When no document of type 3736 exists, the user may fill the form; nothing is saved
            // if they decline or the form is not closed with OK.
            if (!vkl)
                if (MessageBox.Show(
                        "Необходимо заполнить доверенность на общее собрание в случае отсутствия. Заполнить документ?",
                        "Внимание",
                        MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    var frm = new frmEditDov();
                    frm.InitData(cur, "", "", "");
                    if (frm.ShowDialog() == DialogResult.OK)
                    {
                        // The name, address and SNILS typed into the form go into the sheet, while
                        // the chosen subject's ID and its text form go into the document record.
                        var fName = clsReestrOtchet.DoverenostSheet(cur, frm.vFIO, frm.vADRES, frm.vSNILS);
                        var doc = objSUBJECT_DOC.Add(cur.ID, 0, 0, 3736,
                            frm.curSubject.ID.ToString(), "",
                            DateTime.Now, DateTime.MinValue, "Доверенность на " + frm.curSubject.ToString(true), "", "");
                        objFILE.AddFile(doc.ID, fName, ECP);
                    }
                }

            // Проводим опрос
            if (cur != null)
            {
                objGOLOS gl = null;
                var lOtvet = objOTVET.GetOTVETS(cur.ID);
                var lGolos = objGOLOS.GetGolos();
                // A vote is picked when it is marked actual and no answer from this subject shares
                // its ID_GOLOS; with several such votes the last one in the list wins.
                foreach (var item in lGolos)
                {
                    var good = false;
                    foreach (var item2 in lOtvet)
                        if (item.ID_GOLOS == item2.ID_GOLOS)
                            good = true;
                    if (!good & (item.ACTUAL_GOLOS))
                        gl = item;
                }

                // The survey dialog opens only when the loop picked a vote, so a subject who has
                // answered every actual vote sees nothing.
                if (gl != null)
                {
                    var frm = new frmEditOtvet();
                    frm.InitData(objVOPROS.GetVOPROSS(gl.ID_GOLOS), true,
                        "1#1#1#1#1#1#1#1#1#1#1#1#1#1#1#1#1#1#1#1#1");
                    if (frm.ShowDialog() == DialogResult.OK)
                    {
                        // The dialog's answer data is saved with the vote ID, the subject ID and
                        // the current time.
                        var Result = frm.GetData();
                        objOTVET.Add(gl.ID_GOLOS, cur.ID, DateTime.Now, Result);
                        // The answer is read back after saving, to get its ID_OTVET for the
                        // attached file.
                        var ot = objOTVET.GetOTVET(gl.ID_GOLOS, cur.ID);
                        var fn = clsReestrOtchet.GolosSheet(gl, objVOPROS.GetVOPROSS(ot.ID_GOLOS),
                            cur, ot);
                        // The file is attached under the answer ID plus 6000000 rather than under
                        // a document ID; answer 15, for example, gives 6000015.
                        objFILE.AddFile(ot.ID_OTVET + 6000000L, fn, ECP);
                    }
                }
            }

            // Shown only when the SMS contact was empty at the start of InitData.
            if (!sms)
            {
                var frm = new frmEditInstagram();
                frm.InitData(xmlControl.euDataType.dtText, cur.SMS.SMS, "СМС рассылка/Telegram");
                if (frm.ShowDialog() == DialogResult.OK)
                {
                    var ss = cur.SMS;
                    // Only the SMS field takes the new text; INSTAGRAM, LGOT_DATE and UD_DESC are
                    // passed back unchanged.
                    ss.Update(frm.ucData.ucTextValue,ss.INSTAGRAM,ss.LGOT_DATE,ss.UD_DESC);
                }
            }
            // Runs the info panel's InitData again after the prompts, so it is built from the
            // subject as it stands after them.
            ucAppraiserInfo1.InitData(CurrentSubject, ucContactPerson1);
            //Проверка версии
            var isnew = false;
            // The last version seen is kept in a setup value; an empty default means a first run
            // always counts as new.
            var old = clsBase.GetSetupValue("LKVersion", string.Empty);
            var ver = clsBase.LKVersion;
            // Any difference counts, not only a newer value: a stored "1.2" against a current
            // "1.3" shows the dialog.
            isnew = ver != old;
            if (isnew)
            {
                string v = string.Empty;
                var lVersion = objVersion.GetVersions();
                // The text of the last version whose number equals the current one is used; with
                // no match the dialog shows empty text.
                foreach (var uVersion in lVersion)
                    if (uVersion.NUM_VERSION == ver)
                    {
                        v = uVersion.TEXT_VERSION;
                    }

                var frm = new frmEditNewVersion();
                frm.InitData(v, ver);
                frm.ShowDialog();
            }

            // The current version is saved every time, so its notes are shown only once per
            // version.
            clsBase.SetSetupValue("LKVersion", ver);
            var newnews = false;
            var oldnews = clsBase.GetSetupValue("NewsVersion", string.Empty);
            // Starting from the stored ID means the dialog stays closed when no news item is
            // active today.
            var newsbd = oldnews;
            var v1 = string.Empty;
            var lNews = objNews.GetNews();
            foreach (var uNews in lNews)
            {
                // Date parts only, with both ends inclusive; when several items are active, the
                // last one in the list sets both the ID and the text.
                if (uNews.START_NEWS.Date <= DateTime.Now.Date && uNews.STOP_NEWS.Date >= DateTime.Now.Date)
                {
                    newsbd = uNews.ID_News.ToString();

                    v1 = uNews.TEXT_NEWS;
                }
            }

            // A stored "5" with item 7 active today opens the dialog and then saves "7"; on the
            // next start item 7 is still active, so the values match and nothing is shown.
            newnews = oldnews != newsbd;
            if (newnews)
            {
                var frm = new frmEditNewNews();
                frm.InitData(v1, "Новости");
                frm.ShowDialog();
            }

            clsBase.SetSetupValue("NewsVersion", newsbd);
        }

        /// <summary>
        ///     Инициализация пользователя
        /// </summary>
        private void InitUser(objSUBJECT current)
        {
            // Every panel load below and every toolbar handler reads this field.
            CurrentSubject = current;
            ucAppraiserInfo1.InitData(CurrentSubject, ucContactPerson1);
            ucContactPerson1.InitData(CurrentSubject);
            // The Stag button is hidden when the subject has no entries of that kind.
            var stag = objSUBJECT_STAG.GetList(current.ID);
            if (stag.Length == 0)
                tsStag.Visible = false;
            var active = false;
            // Any error while reading monitors is swallowed, which leaves active false, so the
            // work page is shown instead.
            try
            {
                var mons = webSUBJECTRegMonitor.GetMonitors(CurrentSubject.ID);
                foreach (var monitor in mons)
                    if (monitor.STATUSEND == webStatusEnd.Work)
                        active = true;
            }
            catch
            {
            }

            // With no monitor in Work status the work page opens first; otherwise the Golos
            // button, which shows ucOtvetLK1, takes the place of the default Work button.
            if (!active)
            {
                ucWorkActual.InitData(CurrentSubject, DateTime.Now, 0);
                ucWorkActual.BringToFront();
            }
            else
            {
                // Work is checked in the designer, so both flags are switched here to keep the
                // toolbar matching the panel in front.
                tsGolos.Checked = true;
                tsWork.Checked =  false ;
                ucOtvetLK1.InitData(CurrentSubject.ID);
                ucOtvetLK1.BringToFront();
            }
        }

        private void toolStripMenuItem4_Click(object sender, EventArgs e)
        {
            var frmList = new frmListCompany();

            frmList.InitData(-1);

            frmList.ShowDialog();
        }

        private void toolStripMenuItem1_Click(object sender, EventArgs e)
        {
            var frmList = new frmListOsnovanie();
            frmList.InitData(-1);
            frmList.ShowDialog();
        }

        private void toolStripMenuItem21_Click(object sender, EventArgs e)
        {
            var frmList = new frmListFilial();
            frmList.InitData(-1);
            frmList.ShowDialog();
        }

        /// <summary>
        /// Opens a PDF built from the current subject, so CurrentSubject must already be set.
        /// </summary>
        private void toolStripButton4_Click(object sender, EventArgs e)
        {
            var pdf = new clsPDF();
            pdf.OPENPDFSV(CurrentSubject);
        }

        private void midictTypeWork_Click(object sender, EventArgs e)
        {
            // Each dictionary handler opens the same editor with a different dictionary; the
            // header and field-name arrays go in side by side, one header for each field.
            var dict = new frmDictionary2(true);
            dict.InitData(AllDictionary.GetDictionary().dictTypeWork, -1, new[] { "Наименование" }, new[] { "Name1" },
                false);

            dict.ShowDialog();
        }

        private void midictTypeEducation_Click(object sender, EventArgs e)
        {
            var dict = new frmDictionary2(true);
            dict.InitData(AllDictionary.GetDictionary().dictTypeEducation, -1, new[] { "Наименование" }, new[] { "Name1" },
                false);

            dict.ShowDialog();
        }

        private void midictDocName_Click(object sender, EventArgs e)
        {
            var dict = new frmDictionary2(true);
            dict.InitData(AllDictionary.GetDictionary().dictDocName, -1, new[] { "Наименование" }, new[] { "Name1" },
                false);

            dict.ShowDialog();
        }

        private void midictVidExclude_Click(object sender, EventArgs e)
        {
            var dict = new frmDictionary2(true);
            // This is the one dictionary with two columns, Name1 and Name2, each with its own
            // header.
            dict.InitData(AllDictionary.GetDictionary().dictVidExcludeFull, -1, new[] { "Описание", "Печать" },
                new[] { "Name1", "Name2" },
                false);

            dict.ShowDialog();
        }

        private void midictDocCheck_Click(object sender, EventArgs e)
        {
            var dict = new frmDictionary2(true);
            dict.InitData(AllDictionary.GetDictionary().dictDocCheck, -1, new[] { "Наименование" }, new[] { "Name1" },
                false);

            dict.ShowDialog();
        }

        private void midictDocUse_Click(object sender, EventArgs e)
        {
            var dict = new frmDictionary2(true);
            dict.InitData(AllDictionary.GetDictionary().dictDocUse, -1, new[] { "Наименование" }, new[] { "Name1" },
                false);

            dict.ShowDialog();
        }

        /// <summary>
        /// Every toolbar handler uses the same pattern: clear every button, check its own, load its
        /// panel for CurrentSubject and bring it to the front of the stack in panel8.
        /// </summary>
        private void tsWork_Click(object sender, EventArgs e)
        {
            // Clicking a button that is already checked does nothing, so its panel is reloaded
            // only after switching away and back.
            if (!tsWork.Checked)
            {
                tsVznos.Checked = tsWork.Checked = false;
                // Each button has to be listed here; a new toolbar button missing from this chain
                // would stay checked next to the new one.
                tsStajer.Checked = tsRating.Checked = tsTag.Checked = tsVZ.Checked = tsCheck.Checked = tsJaloba.Checked = tsGolos.Checked = tsDoc.Checked = tsEducate.Checked = tsSprav.Checked = tsStag.Checked = false;
                tsWork.Checked = true;
                ucWorkActual.InitData(CurrentSubject, DateTime.Now, 0);
                ucWorkActual.BringToFront();
            }
        }

        private void tsEducate_Click(object sender, EventArgs e)
        {
            if (!tsEducate.Checked)
            {
                tsVznos.Checked = tsWork.Checked = false;
                tsStajer.Checked = tsRating.Checked = tsTag.Checked = tsVZ.Checked = tsCheck.Checked = tsJaloba.Checked = tsGolos.Checked = tsDoc.Checked = tsEducate.Checked = tsSprav.Checked = tsStag.Checked = false;
                tsEducate.Checked = true;
                ucEducate1.InitData(CurrentSubject);
                ucEducate1.BringToFront();
            }
        }

        private void tsVznos_Click(object sender, EventArgs e)
        {
            if (!tsVznos.Checked)
            {
                tsVznos.Checked = tsWork.Checked = false;
                tsStajer.Checked = tsRating.Checked = tsTag.Checked = tsVZ.Checked = tsCheck.Checked = tsJaloba.Checked = tsGolos.Checked = tsDoc.Checked = tsEducate.Checked = tsSprav.Checked = tsStag.Checked = false;
                tsVznos.Checked = true;
                ucVznos1.InitData(CurrentSubject);
                ucVznos1.BringToFront();
            }
        }

        private void tsStag_Click(object sender, EventArgs e)
        {
            if (!tsStag.Checked)
            {
                tsWork.Checked = false;
                tsVznos.Checked = false;
                tsStajer.Checked = tsRating.Checked = tsTag.Checked = tsVZ.Checked = tsCheck.Checked = tsJaloba.Checked = tsGolos.Checked = tsDoc.Checked = tsEducate.Checked = tsSprav.Checked = tsStag.Checked = false;
                tsStag.Checked = true;
                ucStag1.InitData(CurrentSubject);
                ucStag1.BringToFront();
            }
        }

        private void tsSprav_Click(object sender, EventArgs e)
        {
            if (!tsSprav.Checked)
            {
                tsWork.Checked = tsVznos.Checked = false;
                tsStajer.Checked = tsRating.Checked = tsTag.Checked = tsVZ.Checked = tsCheck.Checked = tsJaloba.Checked = tsGolos.Checked = tsDoc.Checked = tsEducate.Checked = tsSprav.Checked = tsStag.Checked = false;
                tsSprav.Checked = true;
                // This panel and the Doc panel also get the signer kept from InitData.
                ucSprav1.InitData(CurrentSubject, ECP);
                ucSprav1.BringToFront();
            }
        }

        private void tsDoc_Click(object sender, EventArgs e)
        {
            if (!tsDoc.Checked)
            {
                tsWork.Checked = tsVznos.Checked = false;
                tsStajer.Checked = tsRating.Checked = tsTag.Checked = tsVZ.Checked = tsCheck.Checked = tsJaloba.Checked = tsGolos.Checked = tsDoc.Checked = tsEducate.Checked = tsSprav.Checked = tsStag.Checked = false;
                tsDoc.Checked = true;
                // Unlike most panels, this one is loaded by subject ID rather than by the subject
                // object.
                ucDoc1.InitData(CurrentSubject.ID,ECP);
                ucDoc1.BringToFront();
            }

        }

        private void button1_Click(object sender, EventArgs e)
        {

        }

        private void toolStripButton1_Click(object sender, EventArgs e)
        {
            if (!tsGolos.Checked)
            {
                tsWork.Checked = tsVznos.Checked = false;
                tsStajer.Checked = tsRating.Checked = tsTag.Checked = tsVZ.Checked = tsCheck.Checked = tsJaloba.Checked = tsGolos.Checked = tsDoc.Checked = tsEducate.Checked = tsSprav.Checked = tsStag.Checked = false;
                tsGolos.Checked = true;
                // The Golos button shows the monitor panel, the same one InitUser can open first.
                ucOtvetLK1.InitData(CurrentSubject.ID);
                ucOtvetLK1.BringToFront();
            }
        }

        private void ucAppraiserInfo1_Load(object sender, EventArgs e)
        {

        }

        private void tsJaloba_Click(object sender, EventArgs e)
        {
            if (!tsJaloba.Checked)
            {
                tsWork.Checked = tsVznos.Checked = false;
                tsStajer.Checked = tsRating.Checked = tsTag.Checked = tsVZ.Checked = tsCheck.Checked = tsJaloba.Checked = tsGolos.Checked = tsDoc.Checked = tsEducate.Checked = tsSprav.Checked = tsStag.Checked = false;
                tsJaloba.Checked = true;
                ucJalobaLK1.InitData(CurrentSubject);
                ucJalobaLK1.BringToFront();
            }
        }

        private void tsCheck_Click(object sender, EventArgs e)
        {
            if (!tsCheck.Checked)
            {
                tsWork.Checked = tsVznos.Checked = false;
                tsStajer.Checked = tsRating.Checked = tsTag.Checked = tsVZ.Checked = tsCheck.Checked = tsJaloba.Checked = tsGolos.Checked = tsDoc.Checked = tsEducate.Checked = tsSprav.Checked = tsStag.Checked = false;
                tsCheck.Checked = true;
                ucCheckLK1.InitData(CurrentSubject);
                ucCheckLK1.BringToFront();
            }
        }

        private void tsVZ_Click(object sender, EventArgs e)
        {
            if (!tsVZ.Checked)
            {
                tsWork.Checked = tsVznos.Checked = false;
                tsStajer.Checked = tsRating.Checked = tsTag.Checked = tsVZ.Checked = tsCheck.Checked = tsJaloba.Checked = tsGolos.Checked = tsDoc.Checked = tsEducate.Checked = tsSprav.Checked = tsStag.Checked = false;
                tsVZ.Checked = true;
                ucVZLK1.InitData(CurrentSubject);
                ucVZLK1.BringToFront();
            }
        }

        private void toolStripButton1_Click_1(object sender, EventArgs e)
        {
            if (!tsTag.Checked)
            {
                tsWork.Checked = tsVznos.Checked = false;
                tsStajer.Checked = tsRating.Checked = tsTag.Checked = tsVZ.Checked = tsCheck.Checked = tsJaloba.Checked = tsGolos.Checked = tsDoc.Checked = tsEducate.Checked = tsSprav.Checked = tsStag.Checked = false;
                tsTag.Checked = true;
                // A null is passed as the second argument to the tag panel.
                ucTagListLK1.InitData(CurrentSubject,null);
                ucTagListLK1.BringToFront();
            }
        }

        private void toolStripButton1_Click_2(object sender, EventArgs e)
        {
            // The Rating button is hidden in the designer, so this runs only if something makes it
            // visible.
            if (!tsRating.Checked)
            {
                tsWork.Checked = tsVznos.Checked = false;
                tsStajer.Checked = tsRating.Checked = tsTag.Checked = tsVZ.Checked = tsCheck.Checked = tsJaloba.Checked = tsGolos.Checked = tsDoc.Checked = tsEducate.Checked = tsSprav.Checked = tsStag.Checked = false;
                tsRating.Checked = true;
                ucRatingLK1.InitData(CurrentSubject);
                ucRatingLK1.BringToFront();
            }
        }

        private void toolStripButton1_Click_3(object sender, EventArgs e)
        {
            if (!tsStajer.Checked)
            {
                tsWork.Checked = tsVznos.Checked = false;
                tsStajer.Checked = tsRating.Checked = tsTag.Checked = tsVZ.Checked = tsCheck.Checked = tsJaloba.Checked = tsGolos.Checked = tsDoc.Checked = tsEducate.Checked = tsSprav.Checked = tsStag.Checked = false;
                tsStajer.Checked = true;
                // The Stajer button is the last in the toolbar and loads its panel the same way as
                // the others.
                ucStajerLK1.InitData(CurrentSubject);
                ucStajerLK1.BringToFront();
            }
        }
    }
}
