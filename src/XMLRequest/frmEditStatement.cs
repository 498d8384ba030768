/*
 * Lets the user edit a request in the embedded ucStatement control and turn it into a package on
 * disk, which can then be signed and sent to a portal. InitData must run first, because it stores
 * the request that every menu handler reads. The three build items all call CheckRequest with
 * different flags. CheckRequest checks the request, writes its XML into a per-request folder under
 * the application's AppliedDocuments directory, then signs, zips and may upload it. The other
 * items open that folder, show the event history, send a zip the user picks, or poll a web service
 * for events, while the control's CheckedEvent decides whether the build items can be used.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;

namespace XMLRequest
{
    public partial class frmEditStatement : Form
    {
        /// <summary>
        /// Holds the request passed to InitData and stays null until then. Every menu handler
        /// dereferences Request.Title or Request.Statement, so InitData must be called before the
        /// menu is used.
        /// </summary>
        private xmlType.reqRequest Request = null;

        /// <summary>
        /// Starts true so the build items are usable until the control reports otherwise. The
        /// two-argument CheckedEvent handler clears it when its button flag is true, and
        /// miRequest_DropDownOpened reads it to lock the three build items.
        /// </summary>
        private bool dropdownenabled = true;

        public frmEditStatement()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Stores the request for the menu handlers and hands the same object to the embedded
        /// control, so the control's edits and the packages built here work on one instance.
        /// </summary>
        public void InitData(xmlType.reqRequest request)
        {
             Request = request; ucStatement1.InitData(request);
        }

        private void tabControl1_SelectedIndexChanged(object sender, EventArgs e)
        {
            
        }

        /// <summary>
        /// Shared body of the three build items: signed asks for signatures, ziped for a zip of the
        /// package folder and sended for upload after signing. The callers pass (false,true,false),
        /// (true,true,false) and (true,true,true), so ziped is always true and sended only comes
        /// with signed. Every outcome is reported to the user through message boxes, not through a
        /// return value.
        /// </summary>
        private void CheckRequest(bool signed, bool ziped, bool sended)
        {
            // Builds StartupPath\AppliedDocuments\<Id_Request padded to ten digits>\req_<GUID> and
            // creates each missing level along the way; for example, Id_Request 42 gives the
            // folder 0000000042.
            string catalogpath = System.Windows.Forms.Application.StartupPath;
            catalogpath += "\\AppliedDocuments"; if (!System.IO.Directory.Exists(catalogpath)) System.IO.Directory.CreateDirectory(catalogpath);
            catalogpath += @"\" + Request.Title.Id_Request.ToString().PadLeft(10, '0'); if (!System.IO.Directory.Exists(catalogpath)) System.IO.Directory.CreateDirectory(catalogpath);
            // An existing req_ folder is deleted with all its contents and then recreated. Each
            // build therefore starts from an empty folder, and files or signatures left by an
            // earlier build are not signed or zipped again.
            catalogpath += @"\req_" + Request.Title.GUID; if (System.IO.Directory.Exists(catalogpath)) System.IO.Directory.Delete(catalogpath, true);
            if (!System.IO.Directory.Exists(catalogpath)) System.IO.Directory.CreateDirectory(catalogpath);
            // Called before x is built, so x and the zip name further down read the REQGUID value
            // present after this call; the folder name uses GUID, not REQGUID.
            Request.Title.CreateReqGuid();
            xmlType.xmlStatementGKN_v1 x = new xmlType.xmlStatementGKN_v1(Request.Title.Id_Request, Request.Title.REQGUID);
            // Declarants and applied documents are looked up by Request.Statement.Id_Request,
            // while the folder path above uses Request.Title.Id_Request.
            xmlType.reqDeclarantItem[] Declarants = xmlType.reqDeclarantItem.DeclarantGetItems(Request.Statement.Id_Request);
            xmlType.reqAppliedDocumentItem[] Docs = xmlType.reqAppliedDocumentItem.AppliedDocumentGetItems(Request.Statement.Id_Request);
            string error = string.Empty;
            {
                // Checks run in order: there must be at least one declarant, and then, for a KP
                // statement only, at least one applied document. Each failure shows its own
                // warning and stops before anything is written.
                if (Declarants.Length > 0)
                {
                    bool ok = true;
                    if (ok)
                    {
                        if ((Request.Statement.StatementType != xmlType.reqStatementType.KP) || (Docs.Length > 0))
                        {
                            // When SaveToXML returns false, nothing further happens and no message
                            // is shown.
                            if (x.SaveToXML())
                            {
                                // One signer object serves both steps: the send branch checks
                                // sc.Signer on this same object after SetSign has run on it.
                                CryptoPro.clsSigner sc = new CryptoPro.clsSigner("0000-0000-0000-0000");
                                bool okxml = true;
                                if (signed)
                                {
                                    // Collects the top-level files that need a signature. A file
                                    // is skipped when a sibling with .sig appended exists, or when
                                    // its own extension is .sig, compared case-insensitively. For
                                    // example, with a.xml and a.xml.sig neither file is added,
                                    // while b.xml on its own is added.
                                    List<string> File = new List<string>();
                                    string[] Files = System.IO.Directory.GetFiles(catalogpath, "*.*", System.IO.SearchOption.TopDirectoryOnly);
                                    foreach (string filename in Files)
                                    {
                                        System.IO.FileInfo info = new System.IO.FileInfo(filename);
                                        if (!System.IO.File.Exists(filename + ".sig"))
                                        {
                                            // Определим для SIG
                                            System.IO.FileInfo n = new System.IO.FileInfo(filename);
                                            if (n.Extension.ToUpper() != ".SIG") File.Add(filename);
                                        }
                                    }
                                    // okxml stays true when signing is not requested, so an
                                    // unsigned build counts as successful for the checks below.
                                    okxml = sc.SetSign(File.ToArray());
                                }
                                if (ziped)
                                {
                                    // Zips every top-level file of the folder, including any .sig
                                    // files just written. The file list is taken before Save, so
                                    // the new req_<REQGUID>.zip, also placed in this folder, is
                                    // not packed into itself.
                                    ZipFile.clsZIPfile zip = new ZipFile.clsZIPfile();
                                    zip.AddFiles(System.IO.Directory.GetFiles(catalogpath, "*.*", System.IO.SearchOption.TopDirectoryOnly));
                                    zip.Save(catalogpath + @"\req_" + Request.Title.REQGUID + ".zip");
                                }
                                // Without sending, only the signing outcome is reported; the plain
                                // build shows no message here.
                                if ((!sended) && (signed) && (okxml)) System.Windows.Forms.MessageBox.Show("Пакет заявления успешно подписан");
                                if ((!sended) && (signed) && (!okxml)) System.Windows.Forms.MessageBox.Show("Пакет заявления не подписан");
                                // Sending needs both a successful signature and a non-null
                                // sc.Signer. The zip written above is the file that gets uploaded.
                                if (sended)
                                {
                                    if (okxml)
                                    {
                                        if (sc.Signer != null)
                                        {
                                            {
                                                PortalRequest.clsPortalRequest portal = new PortalRequest.clsPortalRequest();
                                                alvaVel.frmWait wt = new alvaVel.frmWait();
                                                wt.ShowText("Отправка пакета", 2, 1);
                                                string errormessage = string.Empty;
                                                bool ResultRequest = false;
                                                // A false return from SendData means the upload
                                                // failed, and errormessage is shown. When it returns
                                                // true, ResultRequest separates a positive answer
                                                // from a negative one, and only a positive answer
                                                // leads to GetData under the second wait step.
                                                if (portal.SendData(Request, catalogpath + @"\req_" + Request.Title.REQGUID + ".zip", sc, wt, 10, out errormessage, out ResultRequest))
                                                {

                                                    if (ResultRequest)
                                                    {
                                                        wt.ShowText("Получение ответа", 2, 2);
                                                        string coderequest = string.Empty;
                                                        portal.GetData(false, wt, 1, out coderequest);
                                                        // Every branch hides the wait window before showing
                                                        // its message box, so the window does not stay over
                                                        // the dialog.
                                                        wt.HideText();
                                                        System.Windows.Forms.MessageBox.Show("Отправка пакета данных успешно завершена");
                                                    }
                                                    else
                                                    {
                                                        wt.HideText();
                                                        System.Windows.Forms.MessageBox.Show("Пакет данных отправлен. Результат отрицательный.");
                                                    }
                                                }
                                                else
                                                {
                                                    wt.HideText();
                                                    System.Windows.Forms.MessageBox.Show("Ошибка отправки пакета данных" + System.Environment.NewLine + errormessage);
                                                }
                                            }
                                        }
                                        else System.Windows.Forms.MessageBox.Show("Сертификат не выбран");
                                    }
                                    else
                                    {
                                        System.Windows.Forms.MessageBox.Show("Пакет заявления не подписан");
                                    }
                                }
                            }
                        }
                        else
                        {
                            System.Windows.Forms.MessageBox.Show("В заявлении отсутствуют дополнительные документы." + System.Environment.NewLine + "Необходимо добавить представленный документ.",
                              "Внимание", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
                        }
                    }
                    else
                    {
                        System.Windows.Forms.MessageBox.Show("Заявитель не соответствует приложенным документам." + System.Environment.NewLine + error,
                             "Внимание", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
                    }
                }
                else
                {
                    System.Windows.Forms.MessageBox.Show("В заявлении отсутствует заявитель." + System.Environment.NewLine + "Необходимо добавить заявителя.",
                           "Внимание", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
                }
            }
        }

        private void toolStripMenuItem2_Click(object sender, EventArgs e)
        {
            // Build only: the package is zipped without signing or sending.
            CheckRequest(false, true, false);
        }

        private void toolStripMenuItem3_Click(object sender, EventArgs e)
        {
            // Build, sign and zip, without uploading.
            CheckRequest(true, true, false);
        }

        private void toolStripMenuItem4_Click(object sender, EventArgs e)
        {
            // Full path: build, sign, zip and upload.
            CheckRequest(true, true, true);
        }

        /// <summary>
        /// Opens the package folder in the shell and creates the same path CheckRequest uses if it
        /// is missing. Unlike CheckRequest, it keeps an existing req_ folder, so the files of the
        /// last build stay visible.
        /// </summary>
        private void toolStripMenuItem5_Click(object sender, EventArgs e)
        {
            string catalogpath = System.Windows.Forms.Application.StartupPath;
            catalogpath += "\\AppliedDocuments"; if (!System.IO.Directory.Exists(catalogpath)) System.IO.Directory.CreateDirectory(catalogpath);
            catalogpath = catalogpath + "\\" + Request.Title.Id_Request.ToString().PadLeft(10, '0'); if (!System.IO.Directory.Exists(catalogpath)) System.IO.Directory.CreateDirectory(catalogpath);
            catalogpath = catalogpath + "\\req_" + Request.Title.GUID; if (!System.IO.Directory.Exists(catalogpath)) System.IO.Directory.CreateDirectory(catalogpath);
            System.Diagnostics.Process.Start(catalogpath);
        }

        private void toolStripMenuItem6_Click(object sender, EventArgs e)
        {
            // Shows the event history for this request as a modal dialog.
            frmListPortal frm = new frmListPortal();
            frm.InitData(Request, -1, false);
            frm.ShowDialog();
        }

        /// <summary>
        /// Uploads a zip the user chooses instead of one built by CheckRequest. AddSigner is called
        /// here before sc.Signer is checked, because no signing step has run on this signer. The
        /// send and result handling then follow the send branch of CheckRequest.
        /// </summary>
        private void toolStripMenuItem7_Click(object sender, EventArgs e)
        {
            OpenFileDialog ofd = new OpenFileDialog();
            ofd.Filter = "*.zip|*.zip";
            if (ofd.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                PortalRequest.clsPortalRequest portal = new PortalRequest.clsPortalRequest();
                CryptoPro.clsSigner sc = new CryptoPro.clsSigner("0000-0000-0000-0000");
                sc.AddSigner();
                if (sc.Signer != null)
                {
                    alvaVel.frmWait wt = new alvaVel.frmWait();
                    wt.ShowText("Отправка пакета", 2, 1);
                    string errormessage = string.Empty;
                    bool ResultRequest = false;
                    if (portal.SendData(Request, ofd.FileName, sc, wt, 10, out errormessage, out ResultRequest))
                    {
                        if (ResultRequest)
                        {
                            wt.ShowText("Получение ответа", 2, 2);
                            string coderequest = string.Empty;
                            portal.GetData(false, wt, 1, out coderequest);
                            wt.HideText();
                            System.Windows.Forms.MessageBox.Show("Отправка пакета данных успешно завершена");
                        }
                        else
                        {
                            wt.HideText();
                            System.Windows.Forms.MessageBox.Show("Пакет данных отправлен. Результат отрицательный.");
                        }
                    }
                    else
                    {
                        wt.HideText();
                        System.Windows.Forms.MessageBox.Show("Ошибка отправки пакета данных" + System.Environment.NewLine + errormessage);
                    }
                }
                else System.Windows.Forms.MessageBox.Show("Сертификат не выбран");

            }
        }

        /// <summary>
        /// Handler of the menu item the designer marks invisible. It asks the web service for
        /// events with the selected certificate attached, then loads the details of each returned
        /// event. Only events whose detail call reports success are parsed, and eventType is
        /// matched case-insensitively against STATUS, RECEIPT and OUTDOC.
        /// </summary>
        private void toolStripMenuItem8_Click(object sender, EventArgs e)
        {

            CryptoPro.clsSigner sc = new CryptoPro.clsSigner("0000-0000-0000-0000");
            sc.AddSigner();
            ellaLix.ExternalWS es = new ellaLix.ExternalWS();
            es.PreAuthenticate = true;
            es.ClientCertificates.Add(sc.Signer);
            // 5 * 60 * 1000 = 300000, which is five minutes when read as milliseconds.
            es.Timeout = 5 * 60 * 1000;
            // The wait window is shown before the first service call and hidden at the end of the
            // method.
            alvaVel.frmWait wt = new alvaVel.frmWait(); wt.ShowText("Получение ответа", 2, 2);
            ellaLix.getEventsIn ein = new ellaLix.getEventsIn();
            ellaLix.getEventsOut eout = es.getEvents(ein);
            // When getEvents reports failure, no details are requested and only the wait window is
            // hidden.
            if (eout.status.result)
            {
                foreach (ellaLix.eventStruct ev in eout.events)
                {
                    ellaLix.loadEventDetailsIn lin = new ellaLix.loadEventDetailsIn();
                    lin.eventID = ev.eventID;
                    ellaLix.loadEventDetailsOut lout = es.loadEventDetails(lin);
                    if (lout.status.result)
                    {
                        string ok = lout.detailsXML;
                        string eventinformation = string.Empty;
                        if (ev.eventType.ToUpper() == "STATUS")
                        {
                            eventinformation = string.Format("Заявление:");
                            // With XmlResolver set to null before loading, the details XML cannot
                            // pull in external entities or DTDs.
                            System.Xml.XmlDocument doc = new System.Xml.XmlDocument(); doc.XmlResolver = null; doc.LoadXml(ok);
                            System.Xml.XmlNodeList ndstatusIn = doc.GetElementsByTagName("requestNumber");
                            if (ndstatusIn.Count > 0)
                            {
                                foreach (System.Xml.XmlNode n in ndstatusIn[0].ChildNodes)
                                {
                                    //             сстатус информация о регистрационном номере заявки
                                }
                            }
                            System.Xml.XmlNodeList ndstatusDate = doc.GetElementsByTagName("date");
                            if (ndstatusDate.Count > 0)
                            {
                                foreach (System.Xml.XmlNode n in ndstatusDate[0].ChildNodes)
                                {
                                    //  дата регистрации
                                }
                            }
                            // Only the first element with each tag name is read, and the InnerText
                            // of each of its child nodes is appended. For example, a code element
                            // holding the text 200 adds " код - 200" to the string.
                            System.Xml.XmlNodeList ndstatusCode = doc.GetElementsByTagName("code");
                            if (ndstatusCode.Count > 0)
                            {
                                foreach (System.Xml.XmlNode n in ndstatusCode[0].ChildNodes)
                                {
                                    eventinformation += " код - " + n.InnerText;
                                    //    код статуса
                                }
                            }
                            System.Xml.XmlNodeList ndstatusMessage = doc.GetElementsByTagName("message");
                            if (ndstatusMessage.Count > 0)
                            {
                                foreach (System.Xml.XmlNode n in ndstatusMessage[0].ChildNodes)
                                {
                                    eventinformation += " статус - " + n.InnerText;
                                    //    текст статуса
                                }
                            }
                        }
                        // These are separate if blocks, but one eventType can match at most one of
                        // them, so eventinformation is reset once per event.
                        if (ev.eventType.ToUpper() == "RECEIPT")
                        {
                            eventinformation = string.Format("Заявка:");
                            System.Xml.XmlDocument doc = new System.Xml.XmlDocument(); doc.XmlResolver = null; doc.LoadXml(ok);
                            System.Xml.XmlNodeList ndreceiptIn = doc.GetElementsByTagName("requestNumber");
                            if (ndreceiptIn.Count > 0)
                            {
                                foreach (System.Xml.XmlNode n in ndreceiptIn[0].ChildNodes)
                                {
                                    eventinformation += " номер - " + n.InnerText;
                                    //      информация о регистрационном номере заявки
                                }
                            }
                            System.Xml.XmlNodeList ndreceiptDate = doc.GetElementsByTagName("date");
                            if (ndreceiptDate.Count > 0)
                            {
                                foreach (System.Xml.XmlNode n in ndreceiptDate[0].ChildNodes)
                                {
                                    //      дата регистрации заявки
                                }
                            }
                        }
                        if (ev.eventType.ToUpper() == "OUTDOC")
                        {
                            // For OUTDOC events, the first num, type and name elements are
                            // appended in that order.
                            eventinformation = string.Format("Документы:");
                            System.Xml.XmlDocument doc = new System.Xml.XmlDocument(); doc.XmlResolver = null; doc.LoadXml(ok);
                            System.Xml.XmlNodeList ndoutdocNum = doc.GetElementsByTagName("num");
                            if (ndoutdocNum.Count > 0)
                            {
                                foreach (System.Xml.XmlNode n in ndoutdocNum[0].ChildNodes)
                                {
                                    eventinformation += " номер - " + n.InnerText;
                                    //     указывает номер ДИО
                                }
                            }
                            System.Xml.XmlNodeList ndoutdocType = doc.GetElementsByTagName("type");
                            if (ndoutdocType.Count > 0)
                            {
                                foreach (System.Xml.XmlNode n in ndoutdocType[0].ChildNodes)
                                {
                                    eventinformation += " тип - " + n.InnerText;
                                    //     указывает тип ДИО (в соответствии со справочником)
                                }
                            }
                            System.Xml.XmlNodeList ndoutdocName = doc.GetElementsByTagName("name");
                            if (ndoutdocName.Count > 0)
                            {
                                foreach (System.Xml.XmlNode n in ndoutdocName[0].ChildNodes)
                                {
                                    eventinformation += " имя - " + n.InnerText;
                                    //      указывает название ДИО
                                }
                            }
                        }
                    }
                }
            }
            wt.HideText();
        }

        /// <summary>
        /// The designer subscribes CheckedEvent through an xmlControl.gkoCheckedEvent delegate, and
        /// that delegate's parameter list decides which method named ucStatement1_CheckedEvent is
        /// bound. This overload only switches the whole build menu on or off.
        /// </summary>
        private void ucStatement1_CheckedEvent(bool ok)
        {
            miRequest.Enabled = ok;
        }

        private void ucStatement1_CheckedEvent_1(bool ok)
        {
        }

        /// <summary>
        /// Disables the whole build menu when ok is false. When button is true there are unsaved
        /// changes, so dropdownenabled becomes false and the next opening of the menu warns and
        /// locks the three build items. With ok and button both true the menu still opens, but only
        /// the ready-package item stays enabled.
        /// </summary>
        private void ucStatement1_CheckedEvent(bool ok, bool button)
        {
            miRequest.Enabled = ok;
            dropdownenabled = !button;
        }

        private void miRequest_DropDownOpening(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Re-evaluated on every opening, so the build items are turned back on once the control
        /// reports button as false. The warning appears after the drop-down has already opened.
        /// </summary>
        private void miRequest_DropDownOpened(object sender, EventArgs e)
        {
            if (!dropdownenabled)
            {
                System.Windows.Forms.MessageBox.Show("Необходимо сохранить изменения");
                toolStripMenuItem2.Enabled = toolStripMenuItem3.Enabled = toolStripMenuItem4.Enabled = false;
            }
            else
            {
                toolStripMenuItem2.Enabled = toolStripMenuItem3.Enabled = toolStripMenuItem4.Enabled = true;
            }
        }

        /// <summary>
        /// Works in the request's folder, one level above the req_ package folder, and looks at
        /// applied documents whose type code is one of two fixed values. Each such document's
        /// AppliedFileName is used as a GetFiles search pattern. Every matching archive is
        /// extracted into a Tmp subfolder, and inside each Client element the Person children are
        /// read for family name, first name, patronymic and SNILS.
        /// </summary>
        private bool CheckDeclarantXML(out string error)
        {
            string catalogpath = System.Windows.Forms.Application.StartupPath;
            catalogpath += "\\AppliedDocuments"; if (!System.IO.Directory.Exists(catalogpath)) System.IO.Directory.CreateDirectory(catalogpath);
            catalogpath = catalogpath + "\\" + Request.Title.Id_Request.ToString().PadLeft(10, '0'); if (!System.IO.Directory.Exists(catalogpath)) System.IO.Directory.CreateDirectory(catalogpath);
            bool ok = true; error = string.Empty;
            xmlType.reqDeclarantItem[] Declarants = xmlType.reqDeclarantItem.DeclarantGetItems(Request.Statement.Id_Request);
            xmlType.reqAppliedDocumentItem[] Docs = xmlType.reqAppliedDocumentItem.AppliedDocumentGetItems(Request.Statement.Id_Request);
            foreach (xmlType.reqAppliedDocumentItem Doc in Docs)
            {
                xmlType.reqDocumentItem DocType = xmlType.reqDocumentItem.DocumentGetItem(Doc.Id_Document);
                if ((DocType.Code_Document == "558203000000") || (DocType.Code_Document == "558211010000"))
                {
                    string[] Files = System.IO.Directory.GetFiles(catalogpath, Doc.AppliedFileName, System.IO.SearchOption.TopDirectoryOnly);
                    foreach (string filename in Files)
                    {
                        ZipFile.clsZIPfile zip = new ZipFile.clsZIPfile(filename);
                        zip.Extract(catalogpath + "\\Tmp");

                        // Replace acts on every occurrence of .zip in the name, so doc.zip yields
                        // Tmp\doc.xml. XmlDocument.Load throws if that file was not in the
                        // extracted archive.
                        System.Xml.XmlDocument doc = new System.Xml.XmlDocument(); doc.XmlResolver = null; doc.Load(catalogpath + "\\Tmp\\" + Doc.AppliedFileName.Replace(".zip", ".xml"));
                        System.Xml.XmlNodeList ndclients = doc.GetElementsByTagName("Client");
                        foreach (System.Xml.XmlNode n in ndclients)
                        {
                            foreach (System.Xml.XmlNode nd in n.ChildNodes)
                            {
                                if (nd.Name == "Person")
                                {
                                    string fam = string.Empty;
                                    string n1 = string.Empty;
                                    string n2 = string.Empty;
                                    string s = string.Empty;
                                    foreach (System.Xml.XmlNode nds in nd.ChildNodes)
                                    {
                                        if (nds.Name == "FamilyName") fam = nds.InnerText;
                                        if (nds.Name == "FirstName") n1 = nds.InnerText;
                                        if (nds.Name == "Patronymic") n2 = nds.InnerText;
                                        if (nds.Name == "SNILS") s = nds.InnerText;
                                    }

                                }
                            }
                        }
                    }
                }


            }

            return ok;
        }
    }
}
