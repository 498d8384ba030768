/*
 * Drives the SRO register's "accept changes from cabinets" command against the database and checks
 * that it takes only the kinds of cabinet records the staff tick. Register hosts a ucMain and logs
 * in the "sro" user; Accept opens the command, answers its frmSelectUpdate dialog with three check
 * boxes and confirms it. The test creates a member with one record of each kind, then runs Accept
 * twice with different boxes ticked.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using soltaRix;
using Xunit;

namespace Enterprise.Tests
{
    /// <summary>The SRO register's Операции that take in what members sent from their cabinets (soltaRix.ucMain) after a staff login.</summary>
    [Collection("db")]
    public class SroWebTests
    {
        /// <summary>
        /// Gives a hosted register with the "sro" staff user set; Db.Use runs first, so the form
        /// works on the test database.
        /// </summary>
        static ucMain Register()
        {
            Db.Use();
            var uc = new ucMain();
            Ui.Host(uc);
            uc.SetUser(objUserItem.GetUser("sro"), true);
            return uc;
        }

        /// <summary>
        /// Only the frmSelectUpdate window is answered; any other window the command shows is
        /// passed over untouched.
        /// </summary>
        static void Accept(ucMain uc, bool doc, bool edu, bool sprav)
        {
            Ui.Dialogs(() => Ui.Call(uc, "toolStripMenuItem44_Click", uc, EventArgs.Empty), w =>
            {
                if (!(w is frmSelectUpdate f)) return;
                f.cbLKDoc.Checked = doc;
                f.cbLKEdu.Checked = edu;
                f.cbLKSprav.Checked = sprav;
                w.DialogResult = DialogResult.OK;
            });
        }

        [Fact]
        public void AcceptAllChangesTakesOnlyTheChosenKindsOfCabinetRecords()
        {
            var uc = Register();
            // The eight-character suffix from a fresh GUID keeps this member's surname distinct
            // from earlier runs' leftovers.
            objSUBJECT m = objSUBJECT.Add(tpSubject.tsReal, "Пр" + Guid.NewGuid().ToString("N").Substring(0, 8), "Олег", "Ильич", "", "", "980001",
                DateTime.Today, "12", DateTime.Today, DateTime.Today, DateTime.MinValue, "", DateTime.MinValue, -1, 0, "", tpSex.Нет_данных);
            // As the cabinet sends them: a document to check (ucDocLKEdit), a certificate request (ucSpravLK),
            // and an education the staff changed and left open (ucEducateUpdate).
            objSUBJECT_DOC.Add(m.ID, 1, 1, 3736, "Диплом", "12 345", DateTime.Today, DateTime.MinValue, "", "", "");
            objSUBJECT_SPRAV.Add(m.ID, 1, "", DateTime.Today, DateTime.Today.AddYears(1), "N");
            objSUBJECT_EDUCATE.Add(m.ID, "ПГУ", "Кадастр", "", "", "", 0, "Д-1", DateTime.Today, 1, false, "", "", 40, "");

            // First pass, documents only: afterwards the document's TYPE_USE reads 0, while the
            // certificate request and the education still read N and 0.
            Accept(uc, true, false, false);
            Assert.Equal(new[] { 0 }, objSUBJECT_DOC.GetDoc(m.ID).Select(d => d.TYPE_USE));
            Assert.Equal(new[] { "N" }, objSUBJECT_SPRAV.GetList(m.ID).Select(s => s.REZ_STR));
            Assert.Equal(new[] { 0 }, objSUBJECT_EDUCATE.GetList(m.ID).Select(e => e.STATUS_EDUCATION));

            // Second pass, education and certificates: these then read 1 and Y, so each box acts
            // only on its own kind.
            Accept(uc, false, true, true);
            uc.FindForm().Close();
            Assert.Equal(new[] { "Y" }, objSUBJECT_SPRAV.GetList(m.ID).Select(s => s.REZ_STR));
            Assert.Equal(new[] { 1 }, objSUBJECT_EDUCATE.GetList(m.ID).Select(e => e.STATUS_EDUCATION));
            m.Delete();
        }
    }
}
