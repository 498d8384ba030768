/*
 * Tests the login form and a stored-procedure round trip against the shared database. Login fills
 * the form's private text boxes by reflection and calls its private OK handler directly, while a
 * timer closes any other open form the handler shows. The test then checks the form's DialogResult
 * and the static user and connection state.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Reflection;
using System.Windows.Forms;
using kiCommonType;
using Xunit;

namespace Enterprise.Tests
{
    [Collection("db")]
    public class LoginTests
    {
        static DialogResult Login(string login, string password)
        {
            using (var frm = new frmLogin())
            {
                Set(frm, "tbLogin", login);
                Set(frm, "tbPassword", password);
                // The wrong-password message box is closed as a user would close it.
                var timer = new Timer { Interval = 300 };
                // The open forms are copied into a list first, because closing a form removes it
                // from Application.OpenForms during the loop.
                timer.Tick += (s, e) => { foreach (Form f in new System.Collections.ArrayList(Application.OpenForms)) if (f != frm) f.Close(); };
                timer.Start();
                typeof(frmLogin).GetMethod("btnOk_Click", BindingFlags.Instance | BindingFlags.NonPublic)
                    .Invoke(frm, new object[] { frm, EventArgs.Empty });
                timer.Stop();
                return frm.DialogResult;
            }
        }

        static void Set(Form frm, string name, string text)
        {
            ((TextBox)typeof(frmLogin).GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(frm)).Text = text;
        }

        [Fact]
        public void GoodLoginSetsTheUserAndWrongPasswordIsRefused()
        {
            // LoggedUser is cleared so the null check after the refused login shows the wrong
            // password set nothing.
            MSSQLConnections.LoggedUser = null;
            Assert.Equal(DialogResult.Retry, Login("admin", "wrong"));
            Assert.Null(MSSQLConnections.LoggedUser);
            Assert.Null(MSSQLConnections.MSSQL_DATA);

            // The name is given in upper case here, so a successful login shows name matching
            // ignores case.
            Assert.Equal(DialogResult.OK, Login("ADMIN", "admin"));
            Assert.Equal("Администратор", MSSQLConnections.LoggedUser.Name);
            Assert.Equal(ConnectionState.Open, MSSQLConnections.MSSQL_DATA.State);
        }

        [Fact]
        public void StoredProcedureWithOutputParameterAndResultSet()
        {
            using (var con = new SqlConnection(Db.Connection))
            {
                con.Open();
                var add = new SqlCommand("sprFormulaAdd", con) { CommandType = CommandType.StoredProcedure };
                add.Parameters.AddWithValue("@cName", "Площадь участка");
                add.Parameters.AddWithValue("@cFormula", "S = a * b");
                var id = add.Parameters.Add("@nID", SqlDbType.BigInt);
                id.Direction = ParameterDirection.Output;
                add.ExecuteNonQuery();
                // The cast to long relies on the parameter's BigInt type.
                Assert.True((long)id.Value > 0);

                var sel = new SqlCommand("sprFormulaSelect", con) { CommandType = CommandType.StoredProcedure };
                bool found = false;
                using (var r = sel.ExecuteReader())
                    while (r.Read())
                        if (Convert.ToInt64(r["NID"]) == (long)id.Value)
                        {
                            found = true;
                            Assert.Equal("Площадь участка", r.GetString(1));
                            Assert.Equal("S = a * b", r["CFORMULA"]);
                        }
                // Without this check, a missing row would pass with no assertions run.
                Assert.True(found);
            }
        }
    }
}
