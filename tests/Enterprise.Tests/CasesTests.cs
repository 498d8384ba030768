using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using kiCommonType;
using Xunit;

namespace Enterprise.Tests
{
    /// <summary>ПК КИ: the register of cases and their objects, through velriTo's and kiCommonType's classes.</summary>
    [Collection("db")]
    public class CasesTests
    {
        public CasesTests()
        {
            Db.Use();
            // The engineer logged in, as frmLogin leaves it: new cases are locked by that user.
            MSSQLConnections.LoggedUser = itUserItem.GetUser("admin", "admin");
            System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("ru-RU");
        }

        static string Unique(string s) { return s + Guid.NewGuid().ToString("N").Substring(0, 8); }

        static ALLFileInfoItem[] ListOf(ALLFileType type, string num, int view)
        {
            return ALLFileInfoItem.GetList("%" + num + "%", "%", view, DateTime.MinValue, DateTime.Now.AddDays(1), DateTime.MinValue, 0, type);
        }

        [Fact]
        public void RegisterAddsListsArchivesCopiesThroughXmlAndDeletes()
        {
            // The Участки tab of the register lists the type its tag names.
            ALLFileType parcels;
            using (var uc = new velriTo.ucMain())
                parcels = (ALLFileType)Ui.Get<TabPage>(uc, "tpmParsel").Tag;
            string num = Unique("К-");
            var file = new ALLFileInfoItem(parcels, "Участок у реки");
            Assert.True(file.Save(num, "Участок у реки", -1, -1, -1, "", -1, DateTime.MinValue, "", "", "", "", DateTime.MinValue, ""));
            new ALLDocInfoItem(file, -1, "Договор подряда", -1, "", "15/2", "", DateTime.Today, DateTime.MinValue, 3, "",
                true, 1, "", DateTime.Today, DateTime.Today, false, false, false, false, false, false, false, false, false, false);

            Assert.Equal(ALLFileType.ftParcel, ListOf(parcels, num, -1).Single().flType);
            Assert.Empty(ListOf(ALLFileType.ftBuilding, num, -1));

            // Archive: the filter that hides archived cases drops it; restore brings it back.
            file.AlterStatusNoCheck(ALLFileStatus.ALLStatusNormal);
            Assert.Empty(ListOf(parcels, num, (int)ALLFileStatus.fsArchive));
            file.AlterStatusNoCheck(ALLFileStatus.ALLStatusNone);
            Assert.Single(ListOf(parcels, num, (int)ALLFileStatus.fsArchive));

            // Copy, as the register's Копировать does: to XML and back as a new case.
            string xml = Path.Combine(Path.GetTempPath(), Unique("case") + ".xml");
            Assert.True(file.CopyToXML(xml));
            ALLFileInfoItem copy = Archiver.GetArchiver().RestoreXML(xml, 1000);
            File.Delete(xml);
            Assert.Equal(num + "(1)", copy.flNum);
            Assert.Equal("Участок у реки", copy.flName);
            Assert.Equal("15/2", copy.GetDocList().Single().doDocNum);
            Assert.Equal(2, ListOf(parcels, num, -1).Length);

            Assert.True(copy.Del());
            Assert.True(file.Del());
            Assert.Null(ALLFileInfoItem.GetFile(file.Id));
            Assert.Empty(ListOf(parcels, num, -1));
        }
    }
}
