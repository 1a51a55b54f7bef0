/*
 * End-to-end xUnit tests of Windows sign-in to SQL Server through the Kerberos ticket cache named
 * by KRB5CCNAME. Two tests convert tables from Shop into a fresh MySQL database, then check table
 * names, row counts, indexes, foreign keys, stored values, a view and the procedures. The third
 * points KRB5CCNAME at an empty cache and checks that sign-in fails and that no database is
 * created. Each test drops its target database first, and reads MySQL only after the FormDriver is
 * disposed.
 */
using System;
using System.Data.SqlClient;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace MsSqlToMySql.Tests
{
    // Windows sign-in runs through the Kerberos realm of stubs/start.sh: KRB5_CONFIG and KRB5CCNAME are set by the test command.
    public class WindowsSignInTests
    {
        [Fact]
        public void Windows_sign_in_converts_tables_keys_rows_views_and_procedures()
        {
            FormDriver.Drop("t_windows");
            // Any Constraint_limit dialog is answered with radioButton2.
            using (var ui = new FormDriver { ConstraintChoice = 2 })
            {
                ui.ConnectWindows("Shop", "dbo.Customers", "dbo.Orders", "dbo.Products");
                ui.Check("chkview");
                ui.Check("chkprocedure");
                ui.Convert("t_windows");
                // Exactly one dialog is expected, and its text must start with
                // ConversionTests.CountAllFails.
                Assert.StartsWith(ConversionTests.CountAllFails, Assert.Single(ui.Messages));
            }
            // The names are lower-case without the dbo. prefix; the second test expects that
            // prefix kept.
            Assert.Equal(new[] { "customers", "orders", "products" }, FormDriver.Tables("t_windows"));
            Assert.Equal(4, FormDriver.Rows("t_windows", "customers"));
            Assert.Equal(10, FormDriver.Rows("t_windows", "orders"));
            Assert.Equal(new[] { "PRIMARY", "UQ_Customers_email" }, FormDriver.Keys("t_windows", "customers"));
            Assert.Equal(new[] { "FK_Orders_Customers", "IX_Orders_ordered_at", "PRIMARY" }, FormDriver.Keys("t_windows", "orders"));
            Assert.Equal(new[] { "orders->customers" }, FormDriver.ForeignKeys("t_windows"));
            Assert.Equal("CAFEBABE00FF", FormDriver.Scalar("SELECT HEX(thumbnail) FROM t_windows.products WHERE sku = 'A0000001'"));
            Assert.Equal("2024-01-15 12:00:00", FormDriver.Scalar("SELECT DATE_FORMAT(joined, '%Y-%m-%d %H:%i:%s') FROM t_windows.customers WHERE id = 1"));
            // customerorders is missing from the Tables list above because it is a view, yet it
            // can be queried here.
            Assert.Equal(4L, FormDriver.Scalar("SELECT COUNT(DISTINCT name) FROM t_windows.customerorders"));
            // ORDER BY 1 fixes the row order, so procedures[1] below is name_sizes.
            var procedures = FormDriver.Query("SELECT routine_name, routine_definition FROM information_schema.routines WHERE routine_schema = 't_windows' ORDER BY 1");
            Assert.Equal(new[] { "customer_total", "name_sizes" }, procedures.Select(p => p[0].ToString()));
            Assert.Contains("length(name)", procedures[1][1].ToString());
            // Checks the body holds length(name) and not a doubled form of it.
            Assert.DoesNotContain("lengthgth", procedures[1][1].ToString());
        }

        [Fact]
        public void Windows_sign_in_without_views_keeps_schema_names_keys_times_and_procedures()
        {
            FormDriver.Drop("t_windows_schema");
            using (var ui = new FormDriver())
            {
                ui.ConnectWindows("Shop", "dbo.Customers", "dbo.Orders");
                // With radioButton1 on the main window checked, the asserts below expect table
                // names to keep the dbo. prefix.
                ui.Get<RadioButton>("radioButton1").Checked = true;
                ui.Check("chkprocedure");
                ui.Convert("t_windows_schema");
                Assert.StartsWith(ConversionTests.CountAllFails, Assert.Single(ui.Messages));
            }
            Assert.Equal(new[] { "dbo.customers", "dbo.orders" }, FormDriver.Tables("t_windows_schema"));
            Assert.Equal(new[] { "PRIMARY", "UQ_Customers_email" }, FormDriver.Keys("t_windows_schema", "dbo.customers"));
            Assert.Equal(new[] { "dbo.orders->dbo.customers" }, FormDriver.ForeignKeys("t_windows_schema"));
            // Backticks are needed because the table name contains a dot.
            Assert.Equal("2024-04-01 12:00:00", FormDriver.Scalar("SELECT DATE_FORMAT(ordered_at, '%Y-%m-%d %H:%i:%s') FROM t_windows_schema.`dbo.orders` WHERE id = 1"));
            Assert.Equal(new[] { "customer_total", "name_sizes" }, FormDriver.Query("SELECT routine_name FROM information_schema.routines WHERE routine_schema = 't_windows_schema' ORDER BY 1").Select(p => p[0].ToString()));
            Assert.Contains("length(name)", (string)FormDriver.Scalar("SELECT routine_definition FROM information_schema.routines WHERE routine_schema = 't_windows_schema' AND routine_name = 'name_sizes'"));
        }

        [Fact]
        public void Without_a_ticket_the_sign_in_fails_and_nothing_is_converted()
        {
            FormDriver.Drop("t_noticket");
            string ticket = Environment.GetEnvironmentVariable("KRB5CCNAME");
            // A cache file path under the temp folder that holds no ticket, so Kerberos has
            // nothing to present.
            Environment.SetEnvironmentVariable("KRB5CCNAME", "FILE:" + Path.GetTempPath() + "empty-ccache");
            // Clearing the pools stops a connection opened earlier with a valid ticket from being
            // reused, which would let sign-in succeed.
            SqlConnection.ClearAllPools();
            try
            {
                using (var ui = new FormDriver())
                {
                    ui.Type("MsServer", "localhost");
                    // No database is picked, so Convert is expected to raise a second prompt after
                    // the sign-in error.
                    ui.Click("btnconnect");
                    ui.Convert("t_noticket");
                    Assert.Equal(2, ui.Messages.Count);
                    Assert.StartsWith("Cannot authenticate using Kerberos.", ui.Messages[0]);
                    Assert.Equal("Please select the source database.", ui.Messages[1]);
                    Assert.Empty(ui.Get<ListBox>("lstdb").Items);
                }
            }
            finally
            {
                // Restores the ticket and clears the pools again so later tests sign in with the
                // original cache.
                Environment.SetEnvironmentVariable("KRB5CCNAME", ticket);
                SqlConnection.ClearAllPools();
            }
            // Checked after the form is disposed: the target database must not exist.
            Assert.Empty(FormDriver.Query("SHOW DATABASES LIKE 't_noticket'"));
        }
    }
}
