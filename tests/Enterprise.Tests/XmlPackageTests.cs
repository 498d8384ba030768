/*
 * Exercises the program's XML package writers, CMS signing, registry-extract importers and point
 * converters end to end, with every dialog they open answered in code. Test data comes from
 * CaseProject or NewCase, which create a case in the database and set MSSQLConnections.LoggedUser,
 * and from OutlinedObject, which gives an object its outline through a MIF import. Package runs a
 * writer's SavePackage under Ui.Dialogs, re-runs each frmCheckXML against the schemas beside the
 * test binaries and gathers the reports; Import does the same for XMLImportObject. Certificates
 * made per test are forgotten in finally blocks, and tests that switch the thread culture restore
 * it there too.
 */
using System;
using System.IO;
using System.Linq;
using System.Security.Cryptography.Pkcs;
using System.Security.Cryptography.X509Certificates;
using ellaLix;
using allCommonTypeObmen;
using garveRo;
using kiCommonType;
using Xunit;

namespace Enterprise.Tests
{
    /// <summary>ПК КИ: XML packages, their check against the XSD, signing and co-signing.</summary>
    [Collection("db")]
    public class XmlPackageTests
    {
        /// <summary>
        /// Builds an unsaved user whose certificate serial is the given one; clsSigner finds the
        /// signing certificate from it, as the first test's thumbprint check shows. The id is
        /// random in [1000000, int.MaxValue), because Random.Next excludes its upper bound. A fresh
        /// id lets the tests that read the engineer's monthly count by ki.Id expect exactly 1.
        /// </summary>
        static itUserItem Engineer(string serial)
        {
            return new itUserItem(new Random().Next(1000000, int.MaxValue), "ki", "", "Иван", "Иванов", "Иванович", "", false, true, false, false, "77-11-1", "+7 900 000-00-00", "Москва",
                "ki@example.org", "770000000000", "", "", "123-456-789 01", DateTime.Today, "", serial, "СРО", "1", DateTime.Today, "", "1", DateTime.Today, "", "");
        }

        /// <summary>The writers point frmCheckXML at StartupPath\XMLShemas (the test host's folder here):
        /// the schema is picked from the tests' own XMLShemas, as a user picks it with "...", and checked again.</summary>
        static bool Recheck(frmCheckXML check)
        {
            var schema = Ui.Get<System.Windows.Forms.TextBox>(check, "tbSchema");
            // Keeps the tail of the path from "XMLShemas" on: a text X\XMLShemas\Sub\a.xsd gives
            // XMLShemas\Sub\a.xsd. The text must contain "XMLShemas", or IndexOf returns -1 and
            // Substring throws ArgumentOutOfRangeException. The ordinal comparison keeps the match
            // independent of the thread culture, which some tests switch to ru-RU.
            string rel = schema.Text.Substring(schema.Text.IndexOf("XMLShemas", StringComparison.Ordinal));
            // Rooting the tail at the base directory makes the check use the schema files copied
            // next to the test binaries, whatever folder the writer assumed.
            schema.Text = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, rel);
            // The form's check handler runs again with the new schema path, and its prCheckOK is
            // then read as the outcome of this second run.
            check.button1_Click(null, null);
            return check.prCheckOK;
        }

        /// <summary>
        /// Each call makes a new, empty folder under the system temp path, named with a GUID in "N"
        /// format (32 hex digits, no hyphens). Tests and repeated runs therefore do not share
        /// packages, MIF files or certificates.
        /// </summary>
        static string NewDir()
        {
            string dir = Path.Combine(Path.GetTempPath(), "xmlpkg-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            return dir;
        }

        /// <summary>
        /// Signs a file with clsSigner, then co-signs it twice with SignedCmsMultipleSigners, and
        /// reads the detached .sig back with SignedCms after each step. The two certificates are
        /// made in separate folders. The second never passes through clsSigner and is only handed
        /// to AddSigned directly.
        /// </summary>
        [Fact]
        public void SignedFileVerifiesAndCoSignatureAddsSecondSigner()
        {
            string dir = NewDir();
            X509Certificate2 first = Certificates.Make(dir, "Engineer-" + Guid.NewGuid().ToString("N"));
            string dir2 = NewDir();
            X509Certificate2 second = Certificates.Make(dir2, "Customer-" + Guid.NewGuid().ToString("N"));
            try
            {
                string file = Path.Combine(dir, "plan.xml");
                // Only the bytes matter. The signature is detached and covers exactly this
                // content, and the tampering step at the end relies on that.
                File.WriteAllText(file, "<TP GUID=\"1\"/>");
                // The thumbprint assertion proves that the serial given to Engineer led clsSigner
                // to the certificate just made.
                var signer = new clsSigner(Engineer(first.SerialNumber));
                Assert.Equal(first.Thumbprint, signer.Signer.Thumbprint);
                // SetSign takes a list of paths. The next step reads its output from the same path
                // with ".sig" appended.
                Assert.True(signer.SetSign(new[] { file }));

                // The second SignedCms argument, true, marks the signature as detached. The
                // content comes from the file, and Decode reads only the signature blob. Decode
                // must run before CheckSignature.
                var cms = new SignedCms(new ContentInfo(File.ReadAllBytes(file)), true);
                cms.Decode(File.ReadAllBytes(file + ".sig"));
                // CheckSignature(true) verifies the signature values only, without building
                // certificate chains, so the self-made certificates need no trust. On a mismatch
                // it throws, which fails the test.
                cms.CheckSignature(true);
                Assert.Single(cms.SignerInfos);

                // AddSigned rewrites the .sig in place and keeps the previous signature as
                // .sig.old, which the next assertion checks.
                Assert.True(new SignedCmsMultipleSigners().AddSigned(file, file + ".sig", second));
                Assert.True(File.Exists(file + ".sig.old"));
                cms = new SignedCms(new ContentInfo(File.ReadAllBytes(file)), true);
                cms.Decode(File.ReadAllBytes(file + ".sig"));
                cms.CheckSignature(true);
                Assert.Equal(2, cms.SignerInfos.Count);
                // Matching on the thumbprint finds the added signer whatever order the signer
                // infos come back in.
                Assert.Contains(cms.SignerInfos.Cast<SignerInfo>(), i => i.Certificate.Thumbprint == second.Thumbprint);
                // Co-signed once more, with the backup .sig.old already there.
                Assert.True(new SignedCmsMultipleSigners().AddSigned(file, file + ".sig", first));
                // The first certificate signs again and the count goes from two to three, so a
                // repeated signer is added rather than merged. Only the count is checked here, not
                // the signatures.
                cms = new SignedCms(new ContentInfo(File.ReadAllBytes(file)), true);
                cms.Decode(File.ReadAllBytes(file + ".sig"));
                Assert.Equal(3, cms.SignerInfos.Count);

                // Appending one space changes the content bytes while the .sig stays the same.
                // VerifyMsg, given the signature and then the content, must return false; a throw
                // would also fail the test.
                File.AppendAllText(file, " ");
                Assert.False(SignedCmsMultipleSigners.VerifyMsg(File.ReadAllBytes(file + ".sig"), File.ReadAllBytes(file)));
            }
            finally { Certificates.Forget(first); Certificates.Forget(second); }
        }

        /// <summary>A writer's SavePackage as its menu item runs it: the rubric and other forms answered OK, each frmCheckXML
        /// checked again against the tests' schema (answer, when given, takes a form first: true when it answered it).
        /// Whether every check passed, and the checks' texts.</summary>
        static bool Package(Action save, out string report, Func<System.Windows.Forms.Form, bool> answer = null)
        {
            // ok stays null until the first frmCheckXML appears. A run that shows no check form at
            // all therefore returns false at the end.
            bool? ok = null; string text = "";
            // The callback receives each form the save opens, including the writer's rubric and
            // its prompts.
            Ui.Dialogs(save, f =>
            {
                // When a caller's answer returns true, it takes the form over entirely: the form
                // is neither reported nor pressed here.
                if (answer != null && answer(f)) return;
                var check = f as frmCheckXML;
                // Recheck is evaluated before (ok ?? true), so every check form is rechecked even
                // after an earlier failure, and ok becomes a running AND. Checks that pass, fail,
                // then pass give true, false, false. Each check's text goes into the report either
                // way.
                if (check != null) { ok = Recheck(check) && (ok ?? true); text += Ui.Text(f) + "\n"; }
                else if (Ui.IsMessageBox(f)) text += Ui.Text(f) + "\n";
                // Any modal form still open, including check forms and message boxes just
                // recorded, is closed with OK. The writer's ShowDialog can then return and the
                // save goes on.
                if (f.Modal) Ui.Press(f, System.Windows.Forms.DialogResult.OK);
            });
            // An out parameter cannot be captured by the lambda. The lambda fills the local text
            // instead, and report gets its value after Ui.Dialogs returns.
            report = text;
            // Comparing with true turns both null (no check seen) and false into a failed package.
            return ok == true;
        }

        /// <summary>ucMain's inspection act (xmlAct3.clsXMLACT.SavePackage) of a case with the given cadastral number:
        /// whether frmCheckXML found it valid, its report, and the package folder.</summary>
        static bool InspectionAct(string kn, bool checkonly, out string report, out string dir, bool v1 = false)
        {
            Db.Use();
            // One fresh folder holds both the certificate and the package, so the caller can
            // search the package there after the return through the out parameter.
            dir = NewDir();
            X509Certificate2 cert = Certificates.Make(dir, "Act-" + Guid.NewGuid().ToString("N"));
            try
            {
                // An 8-hex-digit tag keeps the customer and act names apart across tests that
                // share the database.
                string tag = Guid.NewGuid().ToString("N").Substring(0, 8);
                itSubjectItem org = itSubjectItem.Add(2, "", "", "", "", "", "", DateTime.MinValue, -1, "", "", "", "", "", "", "ООО Заказчик " + tag, "Заказчик " + tag,
                    "7700000000", "", "", "1027700000000", DateTime.MinValue, "", DateTime.MinValue, "", "", "", "", "", "", "", "Москва");
                itUserItem ki = Engineer(cert.SerialNumber);
                ki.ParentSubject = org;
                // The writer works with the logged-in user, and the SRO count test reads
                // MSSQLConnections.LoggedUser.Id after this method returns.
                MSSQLConnections.LoggedUser = ki;
                var act = new ALLFileInfoItem(ALLFileType.ftAct, "Акт " + tag);
                // kn fills the cadastral number slot. Passing an empty kn is how the failing-check
                // test gets its rejection report.
                Assert.True(act.Save("А-" + tag, "Акт " + tag, org.nSubjectID, -1, -1, "", -1, DateTime.Today.AddDays(30), "check",
                    "Объект прекратил существование", kn, "01", DateTime.Today, "Д-" + tag));

                // The package folder is passed with a trailing slash, as every writer call in
                // these tests passes it.
                string pkg = dir + "/";
                // v1 selects xmlAct's writer instead of xmlAct3's, with the same arguments.
                // Returning from inside try still runs the finally, so the certificate is
                // forgotten either way.
                if (v1) return Package(() => new xmlAct.clsXMLACT(act).SavePackage(pkg, ki, false, DateTime.Today.AddDays(30), checkonly), out report);
                return Package(() => new xmlAct3.clsXMLACT(act).SavePackage(pkg, ki, false, DateTime.Today.AddDays(30), checkonly), out report);
            }
            finally { Certificates.Forget(cert); }
        }

        /// <summary>Also the export count: the engineer's acts of this month in the SRO register (objSUBJECT_MELLETO.AddNowStatistic).</summary>
        [Fact]
        public void InspectionActPackageIsSignedZippedAndValid()
        {
            string report, dir;
            // The report serves as the assertion message, so a failed check prints the validator's
            // texts.
            Assert.True(InspectionAct("77:01:0001001:15", false, out report, out dir), report);
            // GetDateActual formatted as "MMyyyy" and parsed as a number loses a leading zero:
            // month 03 with year yyyy gives 3yyyy, and dividing by 10000 leaves 3. Month 11 gives
            // 11yyyy and then 11. The next assertion expects that month to be today's.
            long period = Convert.ToInt64(soltaRix.objSUBJECT.GetDateActual().ToString("MMyyyy"));
            Assert.Equal(DateTime.Today.Month, (int)(period / 10000));
            // AK in the engineer's row for that period must be 1, meaning this package was counted
            // once for a user id that had no earlier exports.
            Assert.Equal(1, soltaRix.objSUBJECT_MELLETO.GetDoc(MSSQLConnections.LoggedUser.Id, period).AK);
            // Single requires exactly one act_*.zip in XML_package and throws if the writer left
            // none or several.
            string zip = Directory.GetFiles(Path.Combine(dir, "XML_package"), "act_*.zip").Single();
            using (var z = Ionic.Zip.ZipFile.Read(zip))
            {
                // The act's XML must be in the zip together with its signature, which is named by
                // appending ".sig" to the XML entry name.
                string xml = z.EntryFileNames.Single(n => n.EndsWith(".xml"));
                Assert.Contains(xml + ".sig", z.EntryFileNames);
            }
        }

        /// <summary>ucMain's Формирование акта обследования (XML) → v 1.0 (xmlAct.clsXMLACT.SavePackage): act XML and .sig zipped, valid against InspectionAct_v01.xsd.</summary>
        [Fact]
        public void InspectionActV1PackageIsSignedZippedAndValid()
        {
            string report, dir;
            Assert.True(InspectionAct("77:01:0001001:17", false, out report, out dir, true), report);
            // The search covers all subfolders, because this test only fixes the zip's name
            // pattern and not its folder.
            using (var z = Ionic.Zip.ZipFile.Read(Directory.GetFiles(dir, "act_*.zip", SearchOption.AllDirectories).Single()))
                Assert.Contains(z.EntryFileNames.Single(n => n.EndsWith(".xml")) + ".sig", z.EntryFileNames);
        }

        /// <summary>"Check only": the act is written to a temporary folder and checked; nothing is signed, zipped or kept.</summary>
        [Fact]
        public void InspectionActCheckOnlyKeepsNoPackage()
        {
            string report, dir;
            Assert.True(InspectionAct("77:01:0001001:16", true, out report, out dir), report);
            // A check-only run must leave no XML_package folder and no .sig anywhere under dir,
            // even though the check itself passes.
            Assert.False(Directory.Exists(Path.Combine(dir, "XML_package")));
            Assert.Empty(Directory.GetFiles(dir, "*.sig", SearchOption.AllDirectories));
        }

        /// <summary>
        /// With an empty cadastral number the validator must reject the act. The report has to name
        /// the VellenixlNumber element and carry the check's failure text «не прошел проверку».
        /// </summary>
        [Fact]
        public void InspectionActWithoutCadastralNumberIsReportedByCheck()
        {
            string report, dir;
            Assert.False(InspectionAct("", false, out report, out dir));
            Assert.Contains("VellenixlNumber", report);
            Assert.Contains("не прошел проверку", report);
        }

        /// <summary>A case of a customer (a person or an organisation) with the reason of the works, with the engineer (holding the certificate) logged in, and a project variant.</summary>
        static ALLProjectInfoItem CaseProject(X509Certificate2 cert, ALLFileType type, string target, bool personal, out itUserItem ki)
        {
            Db.Use();
            new velriTo.ucMain().Dispose();
            string tag = Guid.NewGuid().ToString("N").Substring(0, 8);
            itSubjectItem org = itSubjectItem.Add(2, "", "", "", "", "", "", DateTime.MinValue, -1, "", "", "", "", "", "", "ООО Заказчик " + tag, "Заказчик " + tag,
                "7700000000", "", "", "1027700000000", DateTime.MinValue, "", DateTime.MinValue, "", "", "", "", "", "", "", "Москва");
            // Where the organisation passes -1, the person passes Int32.MinValue. personal chooses
            // which of the two subjects owns the case.
            itSubjectItem person = itSubjectItem.Add(itSubjectItem.cns_TYPESUBJECT_FIZPERSON, "Петров", "Пётр", "Петрович", "", "", "", DateTime.MinValue, Int32.MinValue,
                "", "", "", "", "", "", "", "", "", "", "", "", DateTime.MinValue, "", DateTime.MinValue, "", "", "", "", "", "", "", "");
            ki = Engineer(cert.SerialNumber);
            ki.ParentSubject = org;
            MSSQLConnections.LoggedUser = ki;
            var file = new ALLFileInfoItem(type, "Объект " + tag);
            // target goes into the case record, and tests choose writer branches through it, for
            // example "101" for the linear plan and "201" for a zone.
            Assert.True(file.Save("П-" + tag, "Объект " + tag, personal ? person.nSubjectID : org.nSubjectID, -1, -1, "", -1, DateTime.Today.AddDays(30), target, "", "", "", DateTime.MinValue, ""));
            // The reason-of-works text is added after Save and uses the saved case's Id.
            AllFileTarget.Add(file.Id, "Кадастровые работы в связи с созданием объекта");
            // The NEW project variant "Проект", number "1", is saved here so that OutlinedObject
            // receives a stored variant to attach objects to.
            var project = new ALLProjectInfoItem(file, ALLProjectType.NEW, "Проект", "1", "", "");
            Assert.True(project.Save("Проект", "1", "", "", "", "", ""));
            return project;
        }

        /// <summary>An object of the project with a 30 x 20 outline read from MIF, as the points page's import does.</summary>
        static ALLObjectInfoItem OutlinedObject(ALLProjectInfoItem project, aldeLia.ALLObjectType type, string num, string code = "", double area = double.MinValue, double error = double.MinValue,
            double depth = double.MinValue, double height = double.MinValue, ALLZUOperation operation = ALLZUOperation.ooNewObject)
        {
            var obj = new ALLObjectInfoItem(project, type);
            // double.MinValue fills the unused numeric slots (area, error, depth and height by
            // default) and -1 the unused ids. operation defaults to a new object.
            Assert.True(obj.Save(operation, num, "", code, area, double.MinValue, error, false, "", "",
                "", "", "", -1, "", -1, "", "", -1, depth, height, "", -1, type, "", "", ""));
            string mif = Path.Combine(NewDir(), "obj.mif");
            // One Region of four vertices whose last repeats the first, which gives three distinct
            // corners: (100,200), (100,230), (120,230).
            File.WriteAllText(mif, "Version 300\nDelimiter \",\"\nColumns 1\n  KN Char(40)\nData\n\nRegion 1\n  4\n100 200\n100 230\n120 230\n100 200\n");
            // The import goes through the points page's own static method, so the outline reaches
            // the object's points the way a user's import would.
            velriTo._ctrlObjectPoints.ImportMIFAll(obj, mif);
            return obj;
        }

        /// <summary>Technical plan v07 of a new building (_ctrlProjectBuildings → XML пакет → XML 7 версии: xmlTP7.XMLOKS7.SavePackage).</summary>
        [Fact]
        public void TechnicalPlanPackageIsSignedZippedAndValid()
        {
            string dir = NewDir();
            X509Certificate2 cert = Certificates.Make(dir, "TP-" + Guid.NewGuid().ToString("N"));
            try
            {
                itUserItem ki;
                ALLProjectInfoItem project = CaseProject(cert, ALLFileType.ftBuilding, "1", false, out ki);
                ALLObjectInfoItem building = OutlinedObject(project, aldeLia.ALLObjectType.otBuilding, ":ЗД1");
                string report;
                // XMLOKS7 writes one package for the array of objects it is given. The report is
                // printed if the assertion fails.
                Assert.True(Package(() => new xmlTP7.XMLOKS7(new[] { building }).SavePackage(dir + "/", ki, false, DateTime.Today.AddDays(30), false), out report), report);
                // PackageObject returns the local name of the root's first child, which is
                // expected to be "Building" for a new building.
                Assert.Equal("Building", PackageObject(Directory.GetFiles(Path.Combine(dir, "XML_package"), "*.zip", SearchOption.AllDirectories).Single()));
                // TP is this engineer's technical-plan count for the current statistics period. A
                // value of 1 means this package was counted exactly once.
                Assert.Equal(1, soltaRix.objSUBJECT_MELLETO.GetDoc(ki.Id, Convert.ToInt64(soltaRix.objSUBJECT.GetDateActual().ToString("MMyyyy"))).TP);
            }
            finally { Certificates.Forget(cert); }
        }

        /// <summary>XML 7 версии of a parking space with no single position but two level positions (eNewCarParking):
        /// each level reaches PositionInObject.</summary>
        [Fact]
        public void ParkingSpaceLevelsAllReachTechnicalPlan()
        {
            string dir = NewDir();
            X509Certificate2 cert = Certificates.Make(dir, "TP-" + Guid.NewGuid().ToString("N"));
            try
            {
                itUserItem ki;
                ALLProjectInfoItem project = CaseProject(cert, ALLFileType.ftFlat, "1", false, out ki);
                ALLObjectInfoItem place = OutlinedObject(project, aldeLia.ALLObjectType.otPark, ":ММ1");
                // The case's document folder, under PathToImage as ПК КИ's settings give it, where the plans are looked for.
                if (SetupParams.GetValue("PathToImage") == "")
                    SetupParams.AlterParam("PathToImage", Path.Combine(Path.GetTempPath(), "ki-cases"));
                // The case's document folder must exist, or be created, before the positions and
                // the package refer to it.
                Assert.True(ALLDocInfoItem.CheckDirectoryAuto(place.FileParent.GetDocDir(true)));
                // Two ObjectOnFloor positions with levels "1" and "2" share the value "01", and
                // the object has no single position. The writer has to turn them into two Level
                // elements.
                AllPositionInObject.Add(place.Id, ALLTypePositionInObject.ObjectOnFloor, "1", "01", "1");
                AllPositionInObject.Add(place.Id, ALLTypePositionInObject.ObjectOnFloor, "2", "01", "2");
                string report;
                Assert.True(Package(() => new xmlTP7.XMLOKS7(new[] { place }).SavePackage(dir + "/", ki, false, DateTime.Today.AddDays(30), false), out report), report);
                using (var z = Ionic.Zip.ZipFile.Read(Directory.GetFiles(dir, "*.zip", SearchOption.AllDirectories).Single()))
                {
                    var text = new MemoryStream();
                    // The main XML is the only .xml entry without a '/' in its name, because
                    // attached files sit in subfolders of the zip.
                    z[z.EntryFileNames.Single(n => n.EndsWith(".xml") && !n.Contains("/"))].Extract(text);
                    // Extract leaves the stream at its end, so it has to be rewound before
                    // XDocument.Load can read it.
                    text.Position = 0;
                    // Matching on LocalName ignores the namespace, so the search holds whatever
                    // namespace the schema declares.
                    var levels = System.Xml.Linq.XDocument.Load(text).Descendants().Where(e => e.Name.LocalName == "Level");
                    // Order matters here: the Number attributes must come out as 1 and then 2.
                    Assert.Equal(new[] { "1", "2" }, levels.Select(l => (string)l.Attribute("Number")));
                }
            }
            finally { Certificates.Forget(cert); }
        }

        /// <summary>XML 7 версии with two case documents, not signed by the program, whose files share a name in two folders:
        /// each Document's AppliedFile is its own file in the zip.</summary>
        [Fact]
        public void TechnicalPlanCarriesBothDocumentFilesThatShareAName()
        {
            string dir = NewDir();
            X509Certificate2 cert = Certificates.Make(dir, "TP-" + Guid.NewGuid().ToString("N"));
            try
            {
                itUserItem ki;
                ALLProjectInfoItem project = CaseProject(cert, ALLFileType.ftBuilding, "1", false, out ki);
                ALLObjectInfoItem building = OutlinedObject(project, aldeLia.ALLObjectType.otBuilding, ":ЗД1");
                // Two folders, 1 and 2, each get a scan.pdf whose content is the folder name. The
                // files share a name but can be told apart by content.
                foreach (string folder in new[] { "1", "2" })
                {
                    Directory.CreateDirectory(Path.Combine(dir, folder));
                    File.WriteAllText(Path.Combine(dir, folder, "scan.pdf"), folder);
                    // Each document's number equals its folder name. The final assertion pairs
                    // every Number with the content of its AppliedFile, so "1 1" and "2 2" appear
                    // only if each document carries its own file.
                    new ALLDocInfoItem(project.File, -1, "Решение " + folder, -1, "", folder, "", DateTime.Today, DateTime.MinValue, 1, Path.Combine(dir, folder) + "\\scan.pdf",
                        true, 10296, "", DateTime.MinValue, DateTime.MinValue, false, false, false, false, false, false, false, false, false, false);
                }
                string report;
                Assert.True(Package(() => new xmlTP7.XMLOKS7(new[] { building }).SavePackage(dir + "/", ki, false, DateTime.Today.AddDays(30), false), out report), report);
                using (var z = Ionic.Zip.ZipFile.Read(Directory.GetFiles(Path.Combine(dir, "XML_package"), "*.zip", SearchOption.AllDirectories).Single()))
                {
                    // read extracts a zip entry into a new stream rewound to its start. It serves
                    // both the main XML and each applied file.
                    Func<string, MemoryStream> read = n => { var m = new MemoryStream(); z[n].Extract(m); m.Position = 0; return m; };
                    // Only Document elements that have an AppliedFile are kept. The file's Name
                    // attribute may contain backslashes, which are turned into the '/' that zip
                    // entry names use before the entry is looked up.
                    var files = System.Xml.Linq.XDocument.Load(read(z.EntryFileNames.Single(n => n.EndsWith(".xml") && !n.Contains("/")))).Descendants()
                        .Where(e => e.Name.LocalName == "Document" && e.Elements().Any(c => c.Name.LocalName == "AppliedFile"))
                        .Select(e => e.Elements().Single(c => c.Name.LocalName == "Number").Value + " " + new StreamReader(read(e.Elements().Single(c => c.Name.LocalName == "AppliedFile")
                            .Attribute("Name").Value.Replace('\\', '/'))).ReadToEnd());
                    // Sorting makes the result independent of the order in which the writer emits
                    // the documents.
                    Assert.Equal(new[] { "1 1", "2 2" }, files.OrderBy(f => f));
                }
            }
            finally { Certificates.Forget(cert); }
        }

        /// <summary>XML 7 версии with two files picked at once for the rubric's geodesic scheme (its box ticked, «...»):
        /// SchemeGeodesicPlotting names each of them, and each is its own file in the zip.</summary>
        [Fact]
        public void TechnicalPlanNamesEveryGeodesicSchemeFilePicked()
        {
            string dir = NewDir();
            X509Certificate2 cert = Certificates.Make(dir, "TP-" + Guid.NewGuid().ToString("N"));
            try
            {
                itUserItem ki;
                ALLProjectInfoItem project = CaseProject(cert, ALLFileType.ftBuilding, "1", false, out ki);
                ALLObjectInfoItem building = OutlinedObject(project, aldeLia.ALLObjectType.otBuilding, ":ЗД1");
                if (SetupParams.GetValue("PathToImage") == "")
                    SetupParams.AlterParam("PathToImage", Path.Combine(Path.GetTempPath(), "ki-cases"));
                Assert.True(ALLDocInfoItem.CheckDirectoryAuto(project.File.GetDocDir(true)));
                // The contents "1" and "2" identify the two picked files once they are in the zip.
                string[] picked = { Path.Combine(dir, "geo1.pdf"), Path.Combine(dir, "geo2.pdf") };
                File.WriteAllText(picked[0], "1");
                File.WriteAllText(picked[1], "2");
                string report;
                // This answer callback runs before Package's own handling. The file dialog
                // receives both paths quoted and separated by a space, the form a multi-select
                // name box takes, and returns true so Package does not press it too. The rubric
                // gets its geodesic box ticked and its file button clicked, then returns false so
                // Package handles and closes it as usual.
                Assert.True(Package(() => new xmlTP7.XMLOKS7(new[] { building }).SavePackage(dir + "/", ki, false, DateTime.Today.AddDays(30), false), out report, f =>
                {
                    if (f.GetType().Name == "DialogForm") { PickFile(f, "\"" + picked[0] + "\" \"" + picked[1] + "\""); return true; }
                    var rubric = f as xmlTP7.frmRubric7;
                    if (rubric != null)
                    {
                        rubric.usListGrafGeo.cbUse.Checked = true;
                        // PerformClick opens the file dialog from inside this callback, and that
                        // dialog then reaches the DialogForm branch above.
                        Ui.Get<System.Windows.Forms.Button>(rubric.usListGrafGeo, "btnFile").PerformClick();
                    }
                    return false;
                }), report);
                using (var z = Ionic.Zip.ZipFile.Read(Directory.GetFiles(Path.Combine(dir, "XML_package"), "*.zip", SearchOption.AllDirectories).Single()))
                {
                    Func<string, MemoryStream> read = n => { var m = new MemoryStream(); z[n].Extract(m); m.Position = 0; return m; };
                    // Single requires exactly one SchemeGeodesicPlotting element. Each of its
                    // child elements names one file through its Name attribute.
                    var files = System.Xml.Linq.XDocument.Load(read(z.EntryFileNames.Single(n => n.EndsWith(".xml") && !n.Contains("/")))).Descendants()
                        .Single(e => e.Name.LocalName == "SchemeGeodesicPlotting").Elements()
                        .Select(e => new StreamReader(read(e.Attribute("Name").Value.Replace('\\', '/'))).ReadToEnd());
                    // Sorted, so the two files may be listed in any order.
                    Assert.Equal(new[] { "1", "2" }, files.OrderBy(f => f));
                }
            }
            finally { Certificates.Forget(cert); }
        }

        /// <summary>A building case's project with one outlined building (case target as given), its package made by the writer:
        /// the zip it leaves (each XML's .sig beside it) and the engineer's TP count of the month.</summary>
        static void TechnicalPlan(string target, Func<ALLObjectInfoItem, string, itUserItem, Action> writer)
        {
            string dir = NewDir();
            X509Certificate2 cert = Certificates.Make(dir, "TP-" + Guid.NewGuid().ToString("N"));
            try
            {
                itUserItem ki;
                ALLProjectInfoItem project = CaseProject(cert, ALLFileType.ftBuilding, target, false, out ki);
                ALLObjectInfoItem building = OutlinedObject(project, aldeLia.ALLObjectType.otBuilding, ":ЗД1");
                string report;
                // writer(...) runs before Package is entered, so any setup inside it, as in the
                // plan-position test, happens before the save. Only the Action it returns runs
                // under Ui.Dialogs.
                Assert.True(Package(writer(building, dir + "/", ki), out report), report);
                using (var z = Ionic.Zip.ZipFile.Read(Directory.GetFiles(dir, "*.zip", SearchOption.AllDirectories).Single()))
                {
                    // Every main XML must have its .sig. NotEmpty stops the All check from passing
                    // trivially on an empty list.
                    var xmls = z.EntryFileNames.Where(n => n.EndsWith(".xml") && !n.Contains("/")).ToList();
                    Assert.NotEmpty(xmls);
                    Assert.All(xmls, x => Assert.Contains(x + ".sig", z.EntryFileNames));
                }
                Assert.Equal(1, soltaRix.objSUBJECT_MELLETO.GetDoc(ki.Id, Convert.ToInt64(soltaRix.objSUBJECT.GetDateActual().ToString("MMyyyy"))).TP);
            }
            finally { Certificates.Forget(cert); }
        }

        /// <summary>_ctrlProjectBuildings → XML пакет → XML 3 версии (xmlTP.XMLOKS3.SavePackage), checked against TP_v03.xsd.</summary>
        [Fact]
        public void TechnicalPlanV03PackageIsSignedZippedAndValid()
        {
            // The lambda returns a closure, so the XMLOKS3 writer is built only when Package runs
            // it.
            TechnicalPlan("1", (b, dir, ki) => () => new xmlTP.XMLOKS3(new[] { b }).SavePackage(dir, ki, false, DateTime.Today.AddDays(30), false));
        }

        /// <summary>_ctrlProjectBuildings → XML пакет → XML 6 версии (xmlTP6.XMLOKS6.SavePackage), checked against TP_v06.xsd.</summary>
        [Fact]
        public void TechnicalPlanV06PackageIsSignedZippedAndValid()
        {
            TechnicalPlan("1", (b, dir, ki) => () => new xmlTP6.XMLOKS6(new[] { b }).SavePackage(dir, ki, false, DateTime.Today.AddDays(30), false));
        }

        /// <summary>The same v06 package of a building with its depth and height (ctrlBuilding's 3.25/3.26) under the program's ru-RU culture:
        /// MaximumDepthHeight is written with a decimal point (eNewBuilding).</summary>
        [Fact]
        public void TechnicalPlanV06WritesDepthAndHeightWithDecimalPoint()
        {
            // The thread culture is switched to ru-RU, whose decimal separator is a comma. It is
            // restored in finally even when an assertion fails.
            var culture = System.Threading.Thread.CurrentThread.CurrentCulture;
            System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("ru-RU");
            string dir = NewDir();
            X509Certificate2 cert = Certificates.Make(dir, "TP-" + Guid.NewGuid().ToString("N"));
            try
            {
                itUserItem ki;
                ALLProjectInfoItem project = CaseProject(cert, ALLFileType.ftBuilding, "1", false, out ki);
                // Named arguments skip code, area and error, which keep their defaults.
                ALLObjectInfoItem building = OutlinedObject(project, aldeLia.ALLObjectType.otBuilding, ":ЗД1", depth: 2.5, height: 12.4);
                string report;
                Assert.True(Package(() => new xmlTP6.XMLOKS6(new[] { building }).SavePackage(dir + "/", ki, false, DateTime.Today.AddDays(30), false), out report), report);
                using (var z = Ionic.Zip.ZipFile.Read(Directory.GetFiles(dir, "*.zip", SearchOption.AllDirectories).Single()))
                {
                    var text = new MemoryStream();
                    z[z.EntryFileNames.Single(n => n.EndsWith(".xml") && !n.Contains("/"))].Extract(text);
                    text.Position = 0;
                    var dh = System.Xml.Linq.XDocument.Load(text).Descendants().Single(e => e.Name.LocalName == "MaximumDepthHeight").Elements().Select(e => e.Value);
                    // Values are compared in element order, depth and then height. Each must use a
                    // dot, although ru-RU would format 2.5 as 2,5.
                    Assert.Equal(new[] { "2.5", "12.4" }, dh);
                }
            }
            finally { Certificates.Forget(cert); System.Threading.Thread.CurrentThread.CurrentCulture = culture; }
        }

        /// <summary>A linear object's case (target 101): XML 3 версии writes the linear technical plan (xmlTP_line.XMLOKS3L.SavePackage), checked against TPLinear_v03.xsd.</summary>
        [Fact]
        public void LinearTechnicalPlanPackageIsSignedZippedAndValid()
        {
            // Target "101" makes the building case a linear object's case for XMLOKS3L.
            TechnicalPlan("101", (b, dir, ki) => () => new xmlTP_line.XMLOKS3L(new[] { b }).SavePackage(dir, ki, false, DateTime.Today.AddDays(30), false));
        }

        /// <summary>XML 3 версии of a building whose plan position has its plan image in the case's documents, beside the image
        /// of the position whose id goes on with more digits (as EditPositionInObject names them): the zip carries only its own.</summary>
        [Fact]
        public void TechnicalPlanV03PackageCarriesOnlyThePositionsOwnPlan()
        {
            // pkg carries the package folder out of the writer lambda, because TechnicalPlan does
            // not return it.
            string pkg = null;
            TechnicalPlan("1", (b, dir, ki) =>
            {
                // A plan position is added and its id is kept for building the image file names.
                long id = AllPositionInObject.Add(b.Id, ALLTypePositionInObject.PlanPosition, "", "", "1").Id;
                string docs = b.Project.File.GetDocDir(true);
                Assert.True(ALLDocInfoItem.CheckDirectoryAuto(docs));
                // Two images go into the case's document folder, named PlanPosition + id + "#..."
                // and PlanPosition + id + "0#...". With id 12 they start PlanPosition12# and
                // PlanPosition120#. A match on the prefix PlanPosition12 alone would take both,
                // and the assertion below allows only one.
                File.WriteAllBytes(docs + "\\PlanPosition" + id + "#500#" + Guid.NewGuid() + ".jpg", new byte[] { 1 });
                File.WriteAllBytes(docs + "\\PlanPosition" + id + "0#500#" + Guid.NewGuid() + ".jpg", new byte[] { 2 });
                pkg = dir;
                // Only this returned Action runs under the dialog handler; everything above in the
                // lambda has already happened.
                return () => new xmlTP.XMLOKS3(new[] { b }).SavePackage(dir, ki, false, DateTime.Today.AddDays(30), false);
            });
            // Exactly one PlanPosition*.jpg entry may be in the zip.
            using (var z = Ionic.Zip.ZipFile.Read(Directory.GetFiles(pkg, "*.zip", SearchOption.AllDirectories).Single()))
                Assert.Single(z.EntryFileNames, n => n.StartsWith("PlanPosition") && n.EndsWith(".jpg"));
        }

        /// <summary>The registration request of the technical plan writers (eRequest4 of xmlTP, xmlTP6 and xmlTP7, which no menu
        /// builds): a building, a construction and a premises get their kind codes of the registry's list (dictObjKind).</summary>
        [Fact]
        public void TechnicalPlanRequestGivesEachObjectItsKindCode()
        {
            string dir = NewDir();
            X509Certificate2 cert = Certificates.Make(dir, "TP-" + Guid.NewGuid().ToString("N"));
            try
            {
                itUserItem ki;
                ALLProjectInfoItem project = CaseProject(cert, ALLFileType.ftBuilding, "1", true, out ki);
                // One object of each kind, all numbered ":1". Their order sets the order of the
                // expected codes.
                ALLObjectInfoItem[] objs = new[] { aldeLia.ALLObjectType.otBuilding, aldeLia.ALLObjectType.otConstruction, aldeLia.ALLObjectType.otFlat }
                    .Select(t => OutlinedObject(project, t, ":1")).ToArray();
                // The rubric form is built directly and given a document and a target, each chosen
                // from its dictionary by code; eRequest4 receives this form.
                var frm = new xmlTP7.frmRubric7(project.File);
                frm.InitDoc("Наименование документа", new dictRequestDocOKS(), "558103010000");
                frm.InitTarget("Цель обращения", new dictVisit_PurposeOKS(), "659009001000");
                // All three writers' eRequest4 take the same arguments and each builds into a new
                // XmlDocument. The relative .//Obj_Kind search from the node must give the same
                // three codes, in object order.
                foreach (Func<System.Xml.XmlDocument, System.Xml.XmlNode> request in new Func<System.Xml.XmlDocument, System.Xml.XmlNode>[] {
                    d => new xmlTP.eRequest4(d, ki, "g", objs, dir, "g", frm, true).Node,
                    d => new xmlTP6.eRequest4(d, ki, "g", objs, dir, "g", frm, true).Node,
                    d => new xmlTP7.eRequest4(d, ki, "g", objs, dir, "g", frm, true).Node })
                    Assert.Equal(new[] { "002001002000", "002001004000", "002001003000" },
                        request(new System.Xml.XmlDocument()).SelectNodes(".//Obj_Kind").Cast<System.Xml.XmlNode>().Select(n => n.InnerText));
            }
            finally { Certificates.Forget(cert); }
        }

        /// <summary>The root's first element of the package's XML (beside which its .sig lies in the zip).</summary>
        static string PackageObject(string zip)
        {
            using (var z = Ionic.Zip.ZipFile.Read(zip))
            {
                // The main XML is the single root-level .xml entry, and its .sig must also be in
                // the zip.
                string xml = z.EntryFileNames.Single(n => n.EndsWith(".xml") && !n.Contains("/"));
                Assert.Contains(xml + ".sig", z.EntryFileNames);
                var text = new MemoryStream();
                z[xml].Extract(text);
                text.Position = 0;
                // First throws if the root element has no children.
                return System.Xml.Linq.XDocument.Load(text).Root.Elements().First().Name.LocalName;
            }
        }

        /// <summary>Boundary plan v06 of a new parcel (_ctrlProjectKPT → XML пакет: xmlMP.XMLOut6.SavePackage).</summary>
        [Fact]
        public void BoundaryPlanPackageIsSignedZippedAndValid()
        {
            string dir = NewDir();
            X509Certificate2 cert = Certificates.Make(dir, "MP-" + Guid.NewGuid().ToString("N"));
            try
            {
                itUserItem ki;
                ALLProjectInfoItem project = CaseProject(cert, ALLFileType.ftKPT, "1", false, out ki);
                ALLObjectInfoItem parcel = OutlinedObject(project, aldeLia.ALLObjectType.otParcel, ":ЗУ1");
                string report;
                Assert.True(Package(() => new xmlMP.XMLOut6(new[] { parcel }).SavePackage(dir + "/", ki, false, DateTime.Today.AddDays(30), false), out report), report);
                // For the boundary plan, the root's first child is expected to be Package.
                Assert.Equal("Package", PackageObject(Directory.GetFiles(Path.Combine(dir, "XML_package"), "*.zip", SearchOption.AllDirectories).Single()));
                // MP is the engineer's boundary-plan count for the current period, and it must be
                // 1.
                Assert.Equal(1, soltaRix.objSUBJECT_MELLETO.GetDoc(ki.Id, Convert.ToInt64(soltaRix.objSUBJECT.GetDateActual().ToString("MMyyyy"))).MP);
            }
            finally { Certificates.Forget(cert); }
        }

        /// <summary>Boundary plan v06 of a parcel whose boundary is specified (case target 7: eSpecifyParcels6 → eExistParcel6)
        /// while the case holds no registry record of it.</summary>
        [Fact]
        public void SpecifiedParcelWithoutRegistryRecordIsPackaged()
        {
            string dir = NewDir();
            X509Certificate2 cert = Certificates.Make(dir, "MS-" + Guid.NewGuid().ToString("N"));
            try
            {
                itUserItem ki;
                ALLProjectInfoItem project = CaseProject(cert, ALLFileType.ftKPT, "7", false, out ki);
                // The parcel has a full cadastral number, area 300 and error 6. Nothing in the
                // case records this parcel from the registry.
                ALLObjectInfoItem parcel = OutlinedObject(project, aldeLia.ALLObjectType.otParcel, "77:01:0001001:55", "", 300, 6);
                string report;
                Assert.True(Package(() => new xmlMP.XMLOut6(new[] { parcel }).SavePackage(dir + "/", ki, false, DateTime.Today.AddDays(30), false), out report), report);
                // Success here means all checks passed and exactly one zip was left under
                // XML_package.
                Assert.Single(Directory.GetFiles(Path.Combine(dir, "XML_package"), "*.zip", SearchOption.AllDirectories));
            }
            finally { Certificates.Forget(cert); }
        }

        /// <summary>Boundary plan v06 of a new parcel beside the parcel whose boundary it changes, each with a source number and a case document
        /// linked to it (ctrlParcel's document button for the new one) that is not listed for the plan, so no rubric entry ticks it:
        /// the numbers are written, with no empty Documents beside them.</summary>
        [Fact]
        public void BoundaryPlanWritesNoEmptyDocumentsForLinkedDocumentsNotTicked()
        {
            string dir = NewDir();
            X509Certificate2 cert = Certificates.Make(dir, "MD-" + Guid.NewGuid().ToString("N"));
            try
            {
                itUserItem ki;
                ALLProjectInfoItem project = CaseProject(cert, ALLFileType.ftKPT, "1", false, out ki);
                ALLObjectInfoItem parcel = OutlinedObject(project, aldeLia.ALLObjectType.otParcel, ":ЗУ1");
                // Through its operation, the second parcel is marked as the one whose boundary the
                // new parcel changes.
                ALLObjectInfoItem changed = OutlinedObject(project, aldeLia.ALLObjectType.otParcel, "77:01:0001001:3", operation: ALLZUOperation.STATE_COADASTRAL_ERROR_CHANGEPARCELBORDER);
                // The document has number "5" and no file path, and it is not listed for the plan.
                var doc = new ALLDocInfoItem(project.File, -1, "Решение", -1, "", "5", "", DateTime.Today, DateTime.MinValue, 1, "",
                    false, 10296, "", DateTime.MinValue, DateTime.MinValue, false, false, false, false, false, false, false, false, false, false);
                // Four links are added: each parcel gets a number and a link to the same document,
                // the second parcel through a DocNumber row. int.MinValue fills the id slots a row
                // does not use.
                AllProvidingPassVellenixlNumber.Add(parcel.Id, int.MinValue, int.MinValue, "77:01:0001001:3", ALLICNumberType.VellenixlNumber);
                AllProvidingPassVellenixlNumber.Add(parcel.Id, int.MinValue, doc.Id, "", ALLICNumberType.Document);
                AllProvidingPassVellenixlNumber.Add(changed.Id, int.MinValue, int.MinValue, "77:01:0001001:2", ALLICNumberType.Base);
                AllProvidingPassVellenixlNumber.Add(changed.Id, int.MinValue, doc.Id, "", ALLICNumberType.DocNumber);
                string report;
                Assert.True(Package(() => new xmlMP.XMLOut6(new[] { parcel }).SavePackage(dir + "/", ki, false, DateTime.Today.AddDays(30), false), out report), report);
                using (var z = Ionic.Zip.ZipFile.Read(Directory.GetFiles(Path.Combine(dir, "XML_package"), "*.zip", SearchOption.AllDirectories).Single()))
                {
                    var text = new MemoryStream();
                    z[z.EntryFileNames.Single(n => n.EndsWith(".xml") && !n.Contains("/"))].Extract(text);
                    text.Position = 0;
                    // Each ProvidingPassVellenixlNumbers element is described by its parent's name
                    // and its children's names, so an empty Documents child would show up in the
                    // string.
                    var numbers = System.Xml.Linq.XDocument.Load(text).Descendants().Where(e => e.Name.LocalName == "ProvidingPassVellenixlNumbers")
                        .Select(e => e.Parent.Name.LocalName + ": " + string.Join(" ", e.Elements().Select(c => c.Name.LocalName)));
                    // NewParcel comes first, then ChangeParcel, and each may hold only
                    // VellenixlNumber.
                    Assert.Equal(new[] { "NewParcel: VellenixlNumber", "ChangeParcel: VellenixlNumber" }, numbers);
                }
            }
            finally { Certificates.Forget(cert); }
        }

        /// <summary>Boundary plan v06 of a new parcel whose outline, read from MIF on the points page, has two regions:
        /// each contour is written as a NewContour of the parcel's Contours.</summary>
        [Fact]
        public void BoundaryPlanWritesEachContourOfANewParcel()
        {
            string dir = NewDir();
            X509Certificate2 cert = Certificates.Make(dir, "MC-" + Guid.NewGuid().ToString("N"));
            try
            {
                itUserItem ki;
                ALLProjectInfoItem project = CaseProject(cert, ALLFileType.ftKPT, "1", false, out ki);
                ALLObjectInfoItem parcel = OutlinedObject(project, aldeLia.ALLObjectType.otParcel, ":ЗУ1");
                string mif = Path.Combine(NewDir(), "two.mif");
                // Two regions of four vertices each, the second shifted 100 along X, with corners
                // (200,200), (200,230), (220,230).
                File.WriteAllText(mif, "Version 300\nDelimiter \",\"\nColumns 1\n  KN Char(40)\nData\n\nRegion 1\n  4\n100 200\n100 230\n120 230\n100 200\n"
                    + "Region 1\n  4\n200 200\n200 230\n220 230\n200 200\n");
                // This import goes over the outline OutlinedObject already gave the parcel. The
                // expected count of two contours, not three, means it replaces that outline.
                velriTo._ctrlObjectPoints.ImportMIFAll(parcel, mif);
                string report;
                Assert.True(Package(() => new xmlMP.XMLOut6(new[] { parcel }).SavePackage(dir + "/", ki, false, DateTime.Today.AddDays(30), false), out report), report);
                using (var z = Ionic.Zip.ZipFile.Read(Directory.GetFiles(Path.Combine(dir, "XML_package"), "*.zip", SearchOption.AllDirectories).Single()))
                {
                    var text = new MemoryStream();
                    z[z.EntryFileNames.Single(n => n.EndsWith(".xml") && !n.Contains("/"))].Extract(text);
                    text.Position = 0;
                    var newParcel = System.Xml.Linq.XDocument.Load(text).Descendants().Single(e => e.Name.LocalName == "NewParcel");
                    // Counts the NewContour children of every Contours element directly under
                    // NewParcel.
                    Assert.Equal(2, newParcel.Elements().Where(e => e.Name.LocalName == "Contours").SelectMany(e => e.Elements()).Count(e => e.Name.LocalName == "NewContour"));
                }
            }
            finally { Certificates.Forget(cert); }
        }

        /// <summary>Map-plan v4 of a boundary (_ctrlProjectPlans → XML пакет (версия 5.0): xmlKP_v4.XMLOut.SavePackage): the map-plan and
        /// the statement on boundaries, both checked; the map-plan and the files beside it signed.</summary>
        [Fact]
        public void MapPlanPackageIsSignedAndValid()
        {
            string dir = NewDir();
            X509Certificate2 cert = Certificates.Make(dir, "KP-" + Guid.NewGuid().ToString("N"));
            try
            {
                itUserItem ki;
                ALLProjectInfoItem project = CaseProject(cert, ALLFileType.ftKartaPlan, "203", true, out ki);
                ALLObjectInfoItem bound = OutlinedObject(project, aldeLia.ALLObjectType.otParcel, "Граница 1");
                string report;
                Assert.True(Package(() => new xmlKP_v4.XMLOut(new[] { bound }).SavePackage(dir + "/", ki, false, DateTime.Today.AddDays(30), false), out report), report);
                // The v4 writer leaves a folder named BoundToGKN_*, and Single requires exactly
                // one.
                string pkg = Directory.GetDirectories(dir, "BoundToGKN_*").Single();
                string plan = Directory.GetFiles(pkg, "MapPlan_*.xml").Single();
                Assert.True(File.Exists(plan + ".sig"));
                // The contour's last point closes it: the first point is written again after it.
                Assert.Equal(new[] { "100 200", "100 230", "120 230", "100 200" }, System.Xml.Linq.XDocument.Load(plan).Descendants()
                    .Where(e => e.Name.LocalName == "Ordinate").Select(e => e.Attribute("X").Value + " " + e.Attribute("Y").Value));
                // The boundary statement XML must be the only BoundToGKN_*.xml in that folder.
                Assert.Single(Directory.GetFiles(pkg, "BoundToGKN_*.xml"));
                // KP is the engineer's map-plan count for the current period.
                Assert.Equal(1, soltaRix.objSUBJECT_MELLETO.GetDoc(ki.Id, Convert.ToInt64(soltaRix.objSUBJECT.GetDateActual().ToString("MMyyyy"))).KP);
            }
            finally { Certificates.Forget(cert); }
        }

        /// <summary>Map-plan v5 of a zone (target 201: _ctrlProjectPlans → XML пакет (версия 5.0): xmlKP_v5.XMLOut.SavePackage): the map-plan and
        /// the statement on the zone (ZoneToGKN_v05), both checked, the map-plan signed.</summary>
        [Fact]
        public void ZoneMapPlanV5PackageIsSignedAndValid()
        {
            string dir = NewDir();
            X509Certificate2 cert = Certificates.Make(dir, "KZ-" + Guid.NewGuid().ToString("N"));
            try
            {
                itUserItem ki;
                ALLProjectInfoItem project = CaseProject(cert, ALLFileType.ftKartaPlan, "201", true, out ki);
                ALLObjectInfoItem zone = OutlinedObject(project, aldeLia.ALLObjectType.otParcel, "Зона 1");
                string report;
                Assert.True(Package(() => new xmlKP_v5.XMLOut(new[] { zone }).SavePackage(dir + "/", ki, false, DateTime.Today.AddDays(30), false), out report), report);
                string pkg = Directory.GetDirectories(dir, "ZoneToGKN_*").Single();
                // The map-plan XML must be alone in the ZoneToGKN_* folder and have its .sig
                // beside it.
                Assert.True(File.Exists(Directory.GetFiles(pkg, "MapPlan_*.xml").Single() + ".sig"));
                Assert.Single(Directory.GetFiles(pkg, "ZoneToGKN_*.xml"));
            }
            finally { Certificates.Forget(cert); }
        }

        /// <summary>The same zone map-plan v5 of a zone over 100 ha under the program's ru-RU culture: the area in hectares is written with a decimal point.</summary>
        [Fact]
        public void ZoneMapPlanV5WritesHectaresWithDecimalPoint()
        {
            var culture = System.Threading.Thread.CurrentThread.CurrentCulture;
            System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("ru-RU");
            string dir = NewDir();
            X509Certificate2 cert = Certificates.Make(dir, "KZ-" + Guid.NewGuid().ToString("N"));
            try
            {
                itUserItem ki;
                ALLProjectInfoItem project = CaseProject(cert, ALLFileType.ftKartaPlan, "201", true, out ki);
                ALLObjectInfoItem zone = OutlinedObject(project, aldeLia.ALLObjectType.otParcel, "Зона 1", "", error: 500);
                // Declared area 2500000 in square metres is 250 hectares, the source of the
                // "250.00" expected below.
                Assert.True(zone.AlterSquares(zone.zuDeclaredSquare, 2500000, true));
                string report;
                Assert.True(Package(() => new xmlKP_v5.XMLOut(new[] { zone }).SavePackage(dir + "/", ki, false, DateTime.Today.AddDays(30), false), out report), report);
                var hectare = System.Xml.Linq.XDocument.Load(Directory.GetFiles(dir, "MapPlan_*.xml", SearchOption.AllDirectories).Single())
                    .Descendants().Single(e => e.Name.LocalName == "AreaHectare").Elements().Select(e => e.Value);
                // The three children of AreaHectare are compared in order. The first, 250.00, is
                // 2500000 / 10000 written with two decimals and a dot under ru-RU.
                Assert.Equal(new[] { "250.00", "059", "0.05" }, hectare);
            }
            finally { Certificates.Forget(cert); System.Threading.Thread.CurrentThread.CurrentCulture = culture; }
        }

        /// <summary>Map-plan case, Проекты → XML пакет → interact_entry_boundaries_v02 (сформировать) (_ctrlProjectPlans.SaveXML: xmlKP_v7.XMLOut.SavePackage)
        /// of a boundary section (type 01): the statement XML, checked against its schema.</summary>
        [Fact]
        public void EntryBoundariesV2IsValid()
        {
            string dir = NewDir();
            X509Certificate2 cert = Certificates.Make(dir, "KB-" + Guid.NewGuid().ToString("N"));
            try
            {
                itUserItem ki;
                ALLProjectInfoItem project = CaseProject(cert, ALLFileType.ftKartaPlan, "", true, out ki);
                // "01" is passed in the code slot and marks the object as a boundary section.
                ALLObjectInfoItem bound = OutlinedObject(project, aldeLia.ALLObjectType.otParcel, "Граница 1", "01");
                string report;
                Assert.True(Package(() => new xmlKP_v7.XMLOut(new[] { bound }).SavePackage(dir + "/", ki, false, DateTime.Today.AddDays(30), false), out report), report);
                // Only the statement XML is looked for; no zip and no .sig are checked.
                Assert.Single(Directory.GetFiles(dir, "interact_entry_boundaries_*.xml", SearchOption.AllDirectories));
            }
            finally { Certificates.Forget(cert); }
        }

        /// <summary>Map-plan case, Проекты → XML пакет → interact_map_plan_v02 (сформировать) (_ctrlProjectPlans.SaveXML: xmlKP_v7.XMLOut.SavePackageV2)
        /// of a boundary (type 02): the map-plan XML, signed and zipped, checked against its schema.</summary>
        [Fact]
        public void MapPlanV2PackageIsSignedZippedAndValid()
        {
            string dir = NewDir();
            X509Certificate2 cert = Certificates.Make(dir, "KM-" + Guid.NewGuid().ToString("N"));
            try
            {
                itUserItem ki;
                ALLProjectInfoItem project = CaseProject(cert, ALLFileType.ftKartaPlan, "", true, out ki);
                ALLObjectInfoItem bound = OutlinedObject(project, aldeLia.ALLObjectType.otParcel, "Граница 1", "02");
                string report;
                Assert.True(Package(() => new xmlKP_v7.XMLOut(new[] { bound }).SavePackageV2(dir + "/", ki, false, DateTime.Today.AddDays(30), false), out report), report);
                // The zip must lie directly in dir, because this GetFiles call does not search
                // subfolders.
                using (var z = Ionic.Zip.ZipFile.Read(Directory.GetFiles(dir, "interact_map_plan_*.zip").Single()))
                    Assert.Contains(z.EntryFileNames.Single(n => n.EndsWith(".xml") && !n.Contains("/")) + ".sig", z.EntryFileNames);
            }
            finally { Certificates.Forget(cert); }
        }

        /// <summary>The map-plan writers' plot numbers (xmlKP_v8, v5, v4; no menu compares them): one read from text equals
        /// the one built from its parts and a differently padded spelling.</summary>
        [Fact]
        public void MapPlanPlotNumberReadFromTextEqualsTheOneBuiltFromItsParts()
        {
            // Equal<object> compares the values as objects, so the types' own Equals decides. The
            // parts (77, 1, 5, 7) must equal the zero-padded text.
            Assert.Equal<object>(new xmlKP_v8.eCadNumPlot(77, 1, 5, 7), new xmlKP_v8.eCadNumPlot("77:01:0000005:7"));
            // The unpadded 77:1:5:0007 and the padded 77:01:0000005:7 must read as the same
            // number.
            Assert.Equal<object>(new xmlKP_v8.eCadNumPlot("77:1:5:0007"), new xmlKP_v8.eCadNumPlot("77:01:0000005:7"));
            Assert.Equal<object>(new xmlKP_v5.eCadNumPlot(77, 1, 5, 7), new xmlKP_v5.eCadNumPlot("77:1:5:0007"));
            Assert.Equal<object>(new xmlKP_v4.eCadNumPlot(77, 1, 5, 7), new xmlKP_v4.eCadNumPlot("77:1:5:0007"));
        }

        /// <summary>A case of the given tab type, as the register's "add" leaves it (the engineer logged in, the register's demo point limits set).</summary>
        static ALLFileInfoItem NewCase(ALLFileType type, string name)
        {
            Db.Use();
            // Imports need no certificate, so an existing user from the database is logged in
            // instead of a made engineer.
            MSSQLConnections.LoggedUser = itUserItem.GetUser("admin", "admin");
            new velriTo.ucMain().Dispose();
            var file = new ALLFileInfoItem(type, name);
            // The case name gets an 8-hex-digit suffix, -1 goes in the id slots, and empty values
            // go elsewhere.
            Assert.True(file.Save(name + "-" + Guid.NewGuid().ToString("N").Substring(0, 8), name, -1, -1, -1, "", -1, DateTime.MinValue, "", "", "", "", DateTime.MinValue, ""));
            return file;
        }

        /// <summary>The import button's path (ctrlFile*.btnImport_Click): XMLImport.XMLImportObject on the file, every listed number ticked
        /// in clsRegister._frmImportKPT, a new project variant added in the KPT import dialog, an object already in the case replaced, the summary confirmed;
        /// then the page's list filled again, as the button does.</summary>
        static ALLObjectInfoItem[] Import(ALLFileInfoItem file, string xml, System.Windows.Forms.Control page, int maxpoint,
            System.Windows.Forms.DialogResult replace = System.Windows.Forms.DialogResult.Yes)
        {
            string path = Path.Combine(NewDir(), "import.xml");
            File.WriteAllText(path, xml);
            // ok receives XMLImportObject's result from inside the lambda. shown collects the
            // texts of other modal forms for the failure message.
            bool ok = false;
            var shown = new System.Collections.Generic.List<string>();
            Ui.Dialogs(() => ok = velriTo.XMLImport._GetXMLImport().XMLImportObject(path, maxpoint, file.Id, file), f =>
            {
                // Every item of every ListView in the number list dialog is ticked before OK, so
                // all listed numbers are imported.
                if (f is clsRegister._frmImportKPT)
                {
                    foreach (var list in Ui.All(f).OfType<System.Windows.Forms.ListView>())
                        foreach (System.Windows.Forms.ListViewItem i in list.Items) i.Checked = true;
                    Ui.Press(f, System.Windows.Forms.DialogResult.OK);
                }
                else if (f is velriTo._KPTOperationImport)
                {
                    var sel = Ui.Get<velriTo._ctrlObjectProjectSelect>(f, "selObjProj");
                    // Imported again: into the variant the first import added.
                    var variants = Ui.Get<System.Windows.Forms.ComboBox>(sel, "cbExistProj");
                    // After a first import a variant already exists. The first one is chosen and
                    // its button pressed, which keeps a second import in the same variant.
                    if (variants.Items.Count > 0) { variants.SelectedIndex = 0; Ui.Get<System.Windows.Forms.Button>(sel, "btnExistProj").PerformClick(); return; }
                    Ui.Get<System.Windows.Forms.TextBox>(sel, "tbProjName").Text = "Проект КПТ";
                    Ui.Get<System.Windows.Forms.TextBox>(sel, "tbProjVarNum").Text = "1";
                    // When no variant exists, a new one named "Проект КПТ", number "1", is created
                    // by calling its click handler directly.
                    Ui.Call(sel, "btnNewProj_Click", null, EventArgs.Empty);
                }
                else if (f is velriTo._frmReplaceObjImport) Ui.Press(f, replace);
                else if (f.Modal) { shown.Add(Ui.Text(f)); Ui.Press(f, System.Windows.Forms.DialogResult.No, System.Windows.Forms.DialogResult.OK); }
            });
            Assert.True(ok, string.Join("\n", shown));
            // The page is pointed at the case and refilled the way the import button does it. The
            // tags of its property grid are the objects returned.
            Ui.Set(page, "curZUDFile", file);
            Ui.Call(page, "FillObjectsDB");
            // Cast throws if any tag is not an ALLObjectInfoItem.
            return Ui.Get<aldeLia.ZUDPropGrid>(page, "pgObjects").GetTags().Cast<ALLObjectInfoItem>().ToArray();
        }

        /// <summary>
        /// Formats the five vertices of a closed 20 x 30 square through fmt: {0} and {1} are the
        /// coordinates and {2} is the number i % 4 + 1. Indices 0 to 4 give the numbers 1, 2, 3, 4,
        /// 1, so the closing vertex repeats the first point and its number.
        /// </summary>
        static string Ordinates(string fmt)
        {
            double[,] p = { { 100, 200 }, { 100, 230 }, { 120, 230 }, { 120, 200 }, { 100, 200 } };
            // string.Format uses the current culture, but these whole-number doubles format
            // without a decimal separator, so the text is the same under ru-RU. A fmt of "{0}.25"
            // therefore gives "100.25".
            return string.Concat(Enumerable.Range(0, 5).Select(i => string.Format(fmt, p[i, 0], p[i, 1], i % 4 + 1)));
        }

        /// <summary>
        /// {0} is the only placeholder, and KptXml fills it with the SpelementUnit list. The block
        /// holds one parcel with area 600 and one building, in a coordinate system whose CsId
        /// matches the parcel's EntSys.
        /// </summary>
        const string Kpt = "<KPT><VellenixlBlocks><VellenixlBlock VellenixlNumber=\"77:01:0001001\"><Parcels>"
                + "<Parcel VellenixlNumber=\"77:01:0001001:5\"><Name>01</Name><Area><Area>600</Area><Inaccuracy>9</Inaccuracy></Area>"
                + "<EntitySpatial EntSys=\"ID1\"><SpatialElement>{0}</SpatialElement></EntitySpatial></Parcel></Parcels>"
                + "<ObjectsRealty><ObjectRealty><Building VellenixlNumber=\"77:01:0001001:40\"><Area>120</Area></Building></ObjectRealty></ObjectsRealty>"
                + "<CoordSystems><CoordSystem Name=\"МСК-77\" CsId=\"ID1\"/></CoordSystems></VellenixlBlock></VellenixlBlocks></KPT>";

        static string KptXml()
        {
            return string.Format(Kpt, Ordinates("<SpelementUnit TypeUnit=\"Точка\"><Ordinate X=\"{0}\" Y=\"{1}\" OrdNmb=\"{2}\"/></SpelementUnit>"));
        }

        /// <summary>The SXEMA export of parcels (XMLImport.SXEMAtoXML; no menu calls it) under a comma locale writes the points' coordinates with a dot.</summary>
        [Fact]
        public void SxemaExportWritesCoordinatesWithADotUnderACommaLocale()
        {
            ALLFileInfoItem file = NewCase(ALLFileType.ftKPT, "КПТ");
            ALLObjectInfoItem parcel;
            using (var page = new velriTo.ctrlFileKPT())
                parcel = Import(file, KptXml().Replace("X=\"100\"", "X=\"100.25\""), page, velriTo._ctrlObjectPoints.lmTPPoint).Single(o => o.zuVellenixlNumber == "77:01:0001001:5");
            // UrNameSokr is set only when absent, so an existing setting is left in place.
            if (!SetupParams.GetParamsDict().ContainsKey("UrNameSokr")) SetupParams.AlterParam("UrNameSokr", "ООО «Межевик»");
            string path = Path.Combine(NewDir(), "sxema.xml");
            var culture = System.Threading.Thread.CurrentThread.CurrentCulture;
            // The export runs under ru-RU, and the culture is restored in finally whether or not
            // it succeeds.
            System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("ru-RU");
            try { Assert.True(velriTo.XMLImport._GetXMLImport().SXEMAtoXML(new[] { parcel }, path)); }
            finally { System.Threading.Thread.CurrentThread.CurrentCulture = culture; }
            string xml = File.ReadAllText(path);
            // Both checks run on the whole file: the dot form must be present and the comma form
            // absent.
            Assert.Contains("=\"100.25\"", xml);
            Assert.DoesNotContain("=\"100,25\"", xml);
            // The case is removed afterwards, and Del must report success.
            Assert.True(file.Del());
        }

        /// <summary>A cadastral plan of territory (KPT v10) with a parcel and a building goes into the KPT case and a new project variant of it.</summary>
        [Fact]
        public void KptImportFillsCaseAndProject()
        {
            ALLFileInfoItem file = NewCase(ALLFileType.ftKPT, "КПТ");
            ALLObjectInfoItem[] listed;
            using (var page = new velriTo.ctrlFileKPT())
                listed = Import(file, KptXml(), page, velriTo._ctrlObjectPoints.lmTPPoint);
            // Sorted with string order, the building's :40 comes before the parcel's :5, because
            // '4' sorts before '5'.
            Assert.Equal(new[] { "77:01:0001001:40", "77:01:0001001:5" }, listed.Select(o => o.zuVellenixlNumber).OrderBy(n => n));
            ALLObjectInfoItem parcel = listed.Single(o => o.zuVellenixlNumber == "77:01:0001001:5");
            // The adjusted area 600 comes from the KPT's inner Area element.
            Assert.Equal(600, parcel.zuAdjustSquare);
            // Without a key the demo limit keeps the first three corners of the square.
            Assert.Equal(3, aldeLia.geomPointItem.GetObjectPoints(parcel.Id).Length);
            // The import must have made exactly one project variant.
            ALLProjectInfoItem project = file.GetProjectList().Single();
            Assert.Contains(project.GetObjectList(false), o => o.zuVellenixlNumber == "77:01:0001001:5");
            Assert.True(file.Del());
        }

        /// <summary>The same plan imported again: each object already in the case is replaced ("Заменить"), not doubled, and keeps one outline.</summary>
        [Fact]
        public void KptImportedAgainReplacesTheCaseObjects()
        {
            ALLFileInfoItem file = NewCase(ALLFileType.ftKPT, "КПТ");
            ALLObjectInfoItem[] listed;
            using (var page = new velriTo.ctrlFileKPT())
            {
                Import(file, KptXml(), page, velriTo._ctrlObjectPoints.lmTPPoint);
                // The second import finds the variant from the first, and the replace dialog gets
                // the default answer, Yes.
                listed = Import(file, KptXml(), page, velriTo._ctrlObjectPoints.lmTPPoint);
            }
            Assert.Equal(new[] { "77:01:0001001:40", "77:01:0001001:5" }, listed.Select(o => o.zuVellenixlNumber).OrderBy(n => n));
            // Three points again, so replacing did not double the outline.
            Assert.Equal(3, aldeLia.geomPointItem.GetObjectPoints(listed.Single(o => o.zuVellenixlNumber == "77:01:0001001:5").Id).Length);
            Assert.True(file.Del());
        }

        /// <summary>The same plan imported again into the same project variant, each object already in the case kept ("Оставить"):
        /// the case and the variant keep one of each, not a second beside it.</summary>
        [Fact]
        public void KptImportedAgainKeepsTheCaseObjectsWhenAnsweredKeep()
        {
            ALLFileInfoItem file = NewCase(ALLFileType.ftKPT, "КПТ");
            ALLObjectInfoItem[] listed;
            using (var page = new velriTo.ctrlFileKPT())
            {
                Import(file, KptXml(), page, velriTo._ctrlObjectPoints.lmTPPoint);
                // Answering No to the replace dialog keeps the objects already in the case.
                listed = Import(file, KptXml(), page, velriTo._ctrlObjectPoints.lmTPPoint, System.Windows.Forms.DialogResult.No);
            }
            Assert.Equal(new[] { "77:01:0001001:40", "77:01:0001001:5" }, listed.Select(o => o.zuVellenixlNumber).OrderBy(n => n));
            // The variant must still list one of each object after the second import.
            Assert.Equal(new[] { "77:01:0001001:40", "77:01:0001001:5" }, file.GetProjectList().Single().GetObjectList(false).Select(o => o.zuVellenixlNumber).OrderBy(n => n));
            Assert.True(file.Del());
        }

        /// <summary>An extract about a land parcel (2021 schema, extract_about_property_land) goes into a parcels case.</summary>
        [Fact]
        public void LandExtractImportFillsParcelsCase()
        {
            ALLFileInfoItem file = NewCase(ALLFileType.ftParcel, "Выписка");
            string xml = "<extract_about_property_land><land_record><object><common_data><cad_number>77:01:0001001:7</cad_number>"
                + "<quarter_cad_number>77:01:0001001</quarter_cad_number></common_data><subtype><code>01</code></subtype></object>"
                + "<params><area><value>800</value><inaccuracy>10</inaccuracy></area><category><type><code>003002000000</code></type></category></params>"
                + "<contours_location><contours><contour><number_pp>1</number_pp><entity_spatial><sk_id>МСК-77</sk_id><spatials_elements><spatial_element><ordinates>"
                + Ordinates("<ordinate><x>{0}</x><y>{1}</y><ord_nmb>{2}</ord_nmb></ordinate>")
                + "</ordinates></spatial_element></spatials_elements></entity_spatial></contour></contours></contours_location></land_record></extract_about_property_land>";
            ALLObjectInfoItem[] listed;
            using (var page = new velriTo.ctrlFileParcels())
                listed = Import(file, xml, page, velriTo._ctrlObjectPoints.lmMPPoint);
            ALLObjectInfoItem parcel = listed.Single();
            Assert.Equal("77:01:0001001:7", parcel.zuVellenixlNumber);
            // The adjusted area 800 comes from the extract's area value.
            Assert.Equal(800, parcel.zuAdjustSquare);
            // The demo limit again leaves three of the five vertices.
            Assert.Equal(3, aldeLia.geomPointItem.GetObjectPoints(parcel.Id).Length);
            Assert.True(file.Del());
        }

        /// <summary>The same land extract with a decimal area and decimal coordinates, imported under the program's ru-RU culture:
        /// the registry's decimal point is read, not refused.</summary>
        [Fact]
        public void LandExtractWithDecimalPointsImportsUnderRussianCulture()
        {
            var culture = System.Threading.Thread.CurrentThread.CurrentCulture;
            System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("ru-RU");
            try
            {
                ALLFileInfoItem file = NewCase(ALLFileType.ftParcel, "Выписка");
                string xml = "<extract_about_property_land><land_record><object><common_data><cad_number>77:01:0001001:8</cad_number>"
                    + "<quarter_cad_number>77:01:0001001</quarter_cad_number></common_data><subtype><code>01</code></subtype></object>"
                    + "<params><area><value>800.5</value><inaccuracy>9.9</inaccuracy></area><category><type><code>003002000000</code></type></category></params>"
                    + "<contours_location><contours><contour><number_pp>1</number_pp><entity_spatial><sk_id>МСК-77</sk_id><spatials_elements><spatial_element><ordinates>"
                    + Ordinates("<ordinate><x>{0}.25</x><y>{1}.75</y><ord_nmb>{2}</ord_nmb></ordinate>")
                    + "</ordinates></spatial_element></spatials_elements></entity_spatial></contour></contours></contours_location></land_record></extract_about_property_land>";
                ALLObjectInfoItem[] listed;
                using (var page = new velriTo.ctrlFileParcels())
                    listed = Import(file, xml, page, velriTo._ctrlObjectPoints.lmMPPoint);
                ALLObjectInfoItem parcel = listed.Single();
                Assert.Equal(800.5, parcel.zuAdjustSquare);
                // The smallest of all X and Y values is 100.25, the x of the first corner.
                // Precision 2 compares the values to two decimal places.
                Assert.Equal(100.25, aldeLia.geomPointItem.GetObjectPoints(parcel.Id).Min(p => Math.Min(p.pntX, p.pntY)), 2);
                Assert.True(file.Del());
            }
            finally { System.Threading.Thread.CurrentThread.CurrentCulture = culture; }
        }

        /// <summary>An extract about a building (2021 schema, extract_about_property_build) goes into a buildings case.</summary>
        [Fact]
        public void BuildingExtractImportFillsBuildingsCase()
        {
            ALLFileInfoItem file = NewCase(ALLFileType.ftBuilding, "Выписка ОКС");
            string xml = "<extract_about_property_build><build_record><object><common_data><cad_number>77:01:0001001:41</cad_number>"
                + "<quarter_cad_number>77:01:0001001</quarter_cad_number></common_data></object><params><area>150</area><floors>2</floors></params>"
                + "<contours><contour><number_pp>1</number_pp><entity_spatial><sk_id>МСК-77</sk_id><spatials_elements><spatial_element><ordinates>"
                + Ordinates("<ordinate><x>{0}</x><y>{1}</y><ord_nmb>{2}</ord_nmb></ordinate>")
                + "</ordinates></spatial_element></spatials_elements></entity_spatial></contour></contours></build_record></extract_about_property_build>";
            ALLObjectInfoItem[] listed;
            using (var page = new velriTo.ctrlFileBuildings())
                listed = Import(file, xml, page, velriTo._ctrlObjectPoints.lmTPPoint);
            ALLObjectInfoItem building = listed.Single();
            Assert.Equal("77:01:0001001:41", building.zuVellenixlNumber);
            Assert.Equal(150, building.zuAdjustSquare);
            // Only the presence of points is required here, not their count.
            Assert.NotEmpty(aldeLia.geomPointItem.GetObjectPoints(building.Id));
            Assert.True(file.Del());
        }

        /// <summary>An extract about a zone (2022 schema, extract_about_zone) goes into a map-plan case as a zone object of the plans page.</summary>
        [Fact]
        public void ZoneExtractImportFillsMapPlanCase()
        {
            ALLFileInfoItem file = NewCase(ALLFileType.ftKartaPlan, "Зона");
            string xml = "<extract_about_zone><zones_and_territories><reg_numb_border>77:01-6.15</reg_numb_border>"
                + "<object><type_zone><code>1</code></type_zone></object><contours_location><contours><contour><number_pp>1</number_pp>"
                + "<entity_spatial><sk_id>МСК-77</sk_id><spatials_elements><spatial_element><ordinates>"
                + Ordinates("<ordinate><x>{0}</x><y>{1}</y><ord_nmb>{2}</ord_nmb></ordinate>")
                + "</ordinates></spatial_element></spatials_elements></entity_spatial></contour></contours></contours_location>"
                + "</zones_and_territories></extract_about_zone>";
            ALLObjectInfoItem[] listed;
            using (var page = new velriTo.ctrlFilePlans())
                listed = Import(file, xml, page, velriTo._ctrlObjectPoints.lmKPPoint);
            ALLObjectInfoItem zone = listed.Single();
            // The zone's registry border number becomes the object's number, with " (зона)"
            // appended.
            Assert.Equal("77:01-6.15 (зона)", zone.zuVellenixlNumber);
            Assert.Equal(3, aldeLia.geomPointItem.GetObjectPoints(zone.Id).Length);
        }

        /// <summary>A plan of territory (2021, extract_vellenixl_plan_territory) with a zone goes into a map-plan case: the zone is kept as "&lt;number&gt; (ТЗ)".</summary>
        [Fact]
        public void Zone2021ImportFillsMapPlanCase()
        {
            ALLFileInfoItem file = NewCase(ALLFileType.ftKartaPlan, "Зона 2021");
            string xml = "<extract_vellenixl_plan_territory><zones_and_territories_record><b_object_zones_and_territories><b_object><reg_numb_border>77:01-6.16</reg_numb_border></b_object>"
                + "<type_zone><code>1</code></type_zone></b_object_zones_and_territories><b_contours_location><contours><contour><number_pp>1</number_pp>"
                + "<entity_spatial><sk_id>МСК-77</sk_id><spatials_elements><spatial_element><ordinates>"
                + Ordinates("<ordinate><x>{0}</x><y>{1}</y><ord_nmb>{2}</ord_nmb></ordinate>")
                + "</ordinates></spatial_element></spatials_elements></entity_spatial></contour></contours></b_contours_location>"
                + "</zones_and_territories_record></extract_vellenixl_plan_territory>";
            ALLObjectInfoItem[] listed;
            using (var page = new velriTo.ctrlFilePlans())
                listed = Import(file, xml, page, velriTo._ctrlObjectPoints.lmKPPoint);
            ALLObjectInfoItem zone = listed.Single();
            // A zone from the 2021 plan of territory gets " (ТЗ)" appended instead.
            Assert.Equal("77:01-6.16 (ТЗ)", zone.zuVellenixlNumber);
            Assert.NotEmpty(aldeLia.geomPointItem.GetObjectPoints(zone.Id));
        }

        /// <summary>Answers Mono's open/save dialog with the given file, as a user types it and presses Open/Save.</summary>
        internal static void PickFile(System.Windows.Forms.Form f, string file)
        {
            // The name box is the first ComboBox whose exact type is ComboBox, since GetType
            // equality excludes derived combo types, and whose style is DropDown. First throws if
            // the dialog has none.
            var name = Ui.All(f).OfType<System.Windows.Forms.ComboBox>()
                .First(c => c.GetType() == typeof(System.Windows.Forms.ComboBox) && c.DropDownStyle == System.Windows.Forms.ComboBoxStyle.DropDown);
            // AcceptButton is cast to Button, so the dialog's accept control must be a Button.
            name.Text = file;
            ((System.Windows.Forms.Button)f.AcceptButton).PerformClick();
        }

        /// <summary>The points pages' export and import (garveRo.RegConvert) of a contour: written to a file and read back.</summary>
        [Theory]
        [InlineData("csv"), InlineData("mif"), InlineData("shp"), InlineData("dxf")]
        public void PointsExportAndImportBack(string format)
        {
            // One region holding one contour of four points, numbered н1 to н4, with zero angles
            // and distances.
            var reg = new actListRegion();
            reg.objRegion.Add(new actObjRegion("", -1));
            var c = new actObjContur();
            // The corners carry the fractions .5, .25 and .75, so a round trip that loses decimals
            // fails the comparisons below.
            double[,] pts = { { 1000.5, 2000.25 }, { 1010.5, 2000.25 }, { 1010.5, 2020.75 }, { 1000.5, 2020.75 } };
            for (int i = 0; i < 4; i++) { c.X.Add(pts[i, 0]); c.Y.Add(pts[i, 1]); c.Num.Add("н" + (i + 1)); c.Angle.Add(0); c.Distance.Add(0); }
            reg.objRegion[0].objContur.Add(c);
            string file = Path.Combine(NewDir(), "points." + format);
            // The single (Action) cast gives the nested conditional operators a common delegate
            // type, which lets the lambdas in the other branches convert to it.
            Action export = format == "csv" ? () => RegConvert.ExportPointToCSV(reg) : format == "mif" ? () => RegConvert.ExportPointToMIF(reg)
                : format == "shp" ? (Action)(() => RegConvert.ExportPointToSHP(reg)) : () => RegConvert.ExportPointToDXF(reg);
            // The save dialog is answered with the target path.
            Ui.Dialogs(export, f => PickFile(f, file));
            Assert.True(File.Exists(file));

            // onlyThis starts as true, so the assertion below proves the import set it to false.
            bool onlyThis = true;
            actListRegion back = null;
            Ui.Dialogs(() =>
            {
                // The CSV import takes two flags and the other formats take one; all of them
                // report onlyThis.
                back = format == "csv" ? RegConvert.ImportPointFromCSV(true, false, out onlyThis) : format == "mif" ? RegConvert.ImportPointFromMIF(false, out onlyThis)
                    : format == "shp" ? RegConvert.ImportPointFromSHP(false, out onlyThis) : RegConvert.ImportPointFromDXF(false, out onlyThis);
            }, f => PickFile(f, file));
            Assert.False(onlyThis);
            // The first contour that has points is taken, so empty regions or contours produced by
            // the importer do not matter.
            actObjContur r = back.objRegion.SelectMany(x => x.objContur).First(x => x.CountPoint > 0);
            Assert.Equal(4, r.CountPoint);
            for (int i = 0; i < 4; i++)
            {
                // Each coordinate must match to two decimals at the same index, so the importer
                // has to keep the vertex order.
                Assert.Equal(pts[i, 0], r.X[i], 2);
                Assert.Equal(pts[i, 1], r.Y[i], 2);
            }
        }
    }
}
