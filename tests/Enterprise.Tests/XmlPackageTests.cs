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
    /// <summary>ПК КИ: XML packages, their check against the XSD, signing and co-signing (issues 8, 12).</summary>
    [Collection("db")]
    public class XmlPackageTests
    {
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
            string rel = schema.Text.Substring(schema.Text.IndexOf("XMLShemas", StringComparison.Ordinal));
            schema.Text = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, rel);
            check.button1_Click(null, null);
            return check.prCheckOK;
        }

        static string NewDir()
        {
            string dir = Path.Combine(Path.GetTempPath(), "xmlpkg-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            return dir;
        }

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
                File.WriteAllText(file, "<TP GUID=\"1\"/>");
                var signer = new clsSigner(Engineer(first.SerialNumber));
                Assert.Equal(first.Thumbprint, signer.Signer.Thumbprint);
                Assert.True(signer.SetSign(new[] { file }));

                var cms = new SignedCms(new ContentInfo(File.ReadAllBytes(file)), true);
                cms.Decode(File.ReadAllBytes(file + ".sig"));
                cms.CheckSignature(true);
                Assert.Single(cms.SignerInfos);

                Assert.True(new SignedCmsMultipleSigners().AddSigned(file, file + ".sig", second));
                Assert.True(File.Exists(file + ".sig.old"));
                cms = new SignedCms(new ContentInfo(File.ReadAllBytes(file)), true);
                cms.Decode(File.ReadAllBytes(file + ".sig"));
                cms.CheckSignature(true);
                Assert.Equal(2, cms.SignerInfos.Count);
                Assert.Contains(cms.SignerInfos.Cast<SignerInfo>(), i => i.Certificate.Thumbprint == second.Thumbprint);

                File.AppendAllText(file, " ");
                Assert.False(SignedCmsMultipleSigners.VerifyMsg(File.ReadAllBytes(file + ".sig"), File.ReadAllBytes(file)));
            }
            finally { Certificates.Forget(first); Certificates.Forget(second); }
        }

        /// <summary>ucMain's inspection act (xmlAct3.clsXMLACT.SavePackage) of a case with the given cadastral number:
        /// whether frmCheckXML found it valid, its report, and the package folder.</summary>
        static bool InspectionAct(string kn, bool checkonly, out string report, out string dir)
        {
            Db.Use();
            dir = NewDir();
            X509Certificate2 cert = Certificates.Make(dir, "Act-" + Guid.NewGuid().ToString("N"));
            try
            {
                string tag = Guid.NewGuid().ToString("N").Substring(0, 8);
                itSubjectItem org = itSubjectItem.Add(2, "", "", "", "", "", "", DateTime.MinValue, -1, "", "", "", "", "", "", "ООО Заказчик " + tag, "Заказчик " + tag,
                    "7700000000", "", "", "1027700000000", DateTime.MinValue, "", DateTime.MinValue, "", "", "", "", "", "", "", "Москва");
                itUserItem ki = Engineer(cert.SerialNumber);
                ki.ParentSubject = org;
                MSSQLConnections.LoggedUser = ki;
                var act = new ALLFileInfoItem(ALLFileType.ftAct, "Акт " + tag);
                Assert.True(act.Save("А-" + tag, "Акт " + tag, org.nSubjectID, -1, -1, "", -1, DateTime.Today.AddDays(30), "check",
                    "Объект прекратил существование", kn, "01", DateTime.Today, "Д-" + tag));

                bool ok = false; string text = null;
                string pkg = dir + "/";
                Ui.Dialogs(() => new xmlAct3.clsXMLACT(act).SavePackage(pkg, ki, false, DateTime.Today.AddDays(30), checkonly), f =>
                {
                    var check = f as frmCheckXML;
                    if (check != null) { ok = Recheck(check); text = Ui.Text(f); }
                    if (f.Modal) Ui.Press(f, System.Windows.Forms.DialogResult.OK);
                });
                report = text;
                return ok;
            }
            finally { Certificates.Forget(cert); }
        }

        /// <summary>Also the export count: the engineer's acts of this month in the SRO register (objSUBJECT_MELLETO.AddNowStatistic).</summary>
        [Fact]
        public void InspectionActPackageIsSignedZippedAndValid()
        {
            string report, dir;
            Assert.True(InspectionAct("77:01:0001001:15", false, out report, out dir), report);
            long period = Convert.ToInt64(soltaRix.objSUBJECT.GetDateActual().ToString("MMyyyy"));
            Assert.Equal(DateTime.Today.Month, (int)(period / 10000));
            Assert.Equal(1, soltaRix.objSUBJECT_MELLETO.GetDoc(MSSQLConnections.LoggedUser.Id, period).AK);
            string zip = Directory.GetFiles(Path.Combine(dir, "XML_package"), "act_*.zip").Single();
            using (var z = Ionic.Zip.ZipFile.Read(zip))
            {
                string xml = z.EntryFileNames.Single(n => n.EndsWith(".xml"));
                Assert.Contains(xml + ".sig", z.EntryFileNames);
            }
        }

        /// <summary>"Check only": the act is written to a temporary folder and checked; nothing is signed, zipped or kept.</summary>
        [Fact]
        public void InspectionActCheckOnlyKeepsNoPackage()
        {
            string report, dir;
            Assert.True(InspectionAct("77:01:0001001:16", true, out report, out dir), report);
            Assert.False(Directory.Exists(Path.Combine(dir, "XML_package")));
            Assert.Empty(Directory.GetFiles(dir, "*.sig", SearchOption.AllDirectories));
        }

        [Fact]
        public void InspectionActWithoutCadastralNumberIsReportedByCheck()
        {
            string report, dir;
            Assert.False(InspectionAct("", false, out report, out dir));
            Assert.Contains("VellenixlNumber", report);
            Assert.Contains("не прошел проверку", report);
        }

        /// <summary>Answers Mono's open/save dialog with the given file, as a user types it and presses Open/Save.</summary>
        static void PickFile(System.Windows.Forms.Form f, string file)
        {
            var name = AllControls(f).OfType<System.Windows.Forms.ComboBox>()
                .First(c => c.GetType() == typeof(System.Windows.Forms.ComboBox) && c.DropDownStyle == System.Windows.Forms.ComboBoxStyle.DropDown);
            name.Text = file;
            ((System.Windows.Forms.Button)f.AcceptButton).PerformClick();
        }

        static System.Collections.Generic.IEnumerable<System.Windows.Forms.Control> AllControls(System.Windows.Forms.Control c)
        {
            foreach (System.Windows.Forms.Control x in c.Controls)
            {
                yield return x;
                foreach (var y in AllControls(x)) yield return y;
            }
        }

        /// <summary>The points pages' export and import (garveRo.RegConvert) of a contour: written to a file and read back.</summary>
        [Theory]
        [InlineData("csv"), InlineData("mif"), InlineData("shp"), InlineData("dxf")]
        public void PointsExportAndImportBack(string format)
        {
            var reg = new actListRegion();
            reg.objRegion.Add(new actObjRegion("", -1));
            var c = new actObjContur();
            double[,] pts = { { 1000.5, 2000.25 }, { 1010.5, 2000.25 }, { 1010.5, 2020.75 }, { 1000.5, 2020.75 } };
            for (int i = 0; i < 4; i++) { c.X.Add(pts[i, 0]); c.Y.Add(pts[i, 1]); c.Num.Add("н" + (i + 1)); c.Angle.Add(0); c.Distance.Add(0); }
            reg.objRegion[0].objContur.Add(c);
            string file = Path.Combine(NewDir(), "points." + format);
            Action export = format == "csv" ? () => RegConvert.ExportPointToCSV(reg) : format == "mif" ? () => RegConvert.ExportPointToMIF(reg)
                : format == "shp" ? (Action)(() => RegConvert.ExportPointToSHP(reg)) : () => RegConvert.ExportPointToDXF(reg);
            Ui.Dialogs(export, f => PickFile(f, file));
            Assert.True(File.Exists(file));

            bool onlyThis = true;
            actListRegion back = null;
            Ui.Dialogs(() =>
            {
                back = format == "csv" ? RegConvert.ImportPointFromCSV(true, false, out onlyThis) : format == "mif" ? RegConvert.ImportPointFromMIF(false, out onlyThis)
                    : format == "shp" ? RegConvert.ImportPointFromSHP(false, out onlyThis) : RegConvert.ImportPointFromDXF(false, out onlyThis);
            }, f => PickFile(f, file));
            Assert.False(onlyThis);
            actObjContur r = back.objRegion.SelectMany(x => x.objContur).First(x => x.CountPoint > 0);
            Assert.Equal(4, r.CountPoint);
            for (int i = 0; i < 4; i++)
            {
                Assert.Equal(pts[i, 0], r.X[i], 2);
                Assert.Equal(pts[i, 1], r.Y[i], 2);
            }
        }
    }
}
