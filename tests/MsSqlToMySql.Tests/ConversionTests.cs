using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace MsSqlToMySql.Tests
{
    public class ConversionTests
    {
        const string Done = "MS SQL To MySQL Conversion completed Successfully.";

        [Fact]
        public void Sql_sign_in_converts_tables_keys_rows_views_and_procedures()
        {
            FormDriver.Drop("t_full");
            using (var ui = new FormDriver { ConstraintChoice = 2 })
            {
                ui.ConnectSql("Shop", "dbo.Customers", "dbo.Orders", "dbo.Products");
                ui.Check("chkview");
                ui.Check("chkprocedure");
                ui.Convert("t_full");
                Assert.Equal(new[] { Done }, ui.Messages);
            }
            Assert.Equal(new[] { "customers", "orders", "products" }, FormDriver.Tables("t_full"));
            Assert.Equal(4, FormDriver.Rows("t_full", "customers"));
            Assert.Equal(10, FormDriver.Rows("t_full", "orders"));
            Assert.Equal(new[] { "FK_Orders_Customers", "IX_Orders_ordered_at", "PRIMARY" }, FormDriver.Keys("t_full", "orders"));
            Assert.Equal(new[] { "PRIMARY" }, FormDriver.Keys("t_full", "products"));
            Assert.Equal(new[] { "orders->customers" }, FormDriver.ForeignKeys("t_full"));
            Assert.Equal("CAFEBABE00FF", FormDriver.Scalar("SELECT HEX(thumbnail) FROM t_full.products WHERE sku = 'A0000001'"));
            Assert.Equal("2024-01-15 12:00:00", FormDriver.Scalar("SELECT DATE_FORMAT(joined, '%Y-%m-%d %H:%i:%s') FROM t_full.customers WHERE id = 1"));
            Assert.Equal("back\\slash", FormDriver.Scalar("SELECT note FROM t_full.orders WHERE id = 4"));
            Assert.Equal(4L, FormDriver.Scalar("SELECT COUNT(DISTINCT name) FROM t_full.customerorders"));
            var procedures = FormDriver.Query("SELECT routine_name, routine_definition FROM information_schema.routines WHERE routine_schema = 't_full' ORDER BY 1");
            Assert.Equal(new[] { "customer_total", "name_sizes" }, procedures.Select(p => p[0].ToString()));
            Assert.Contains("length(name)", procedures[1][1].ToString());
            Assert.DoesNotContain("lengthgth", procedures[1][1].ToString());
        }

        [Fact]
        public void Existing_destination_is_kept_on_No_and_replaced_on_Yes()
        {
            FormDriver.Drop("t_exists");
            FormDriver.Query("CREATE DATABASE t_exists");
            FormDriver.Query("CREATE TABLE t_exists.marker (id int)");
            using (var ui = new FormDriver { YesNoAnswer = "No" })
            {
                ui.ConnectSql("Shop", "dbo.Customers");
                ui.Convert("t_exists");
                Assert.Single(ui.Messages);
                Assert.StartsWith("The Database with same name already exists", ui.Messages[0]);
            }
            Assert.Equal(new[] { "marker" }, FormDriver.Tables("t_exists"));
            using (var ui = new FormDriver { YesNoAnswer = "Yes" })
            {
                ui.ConnectSql("Shop", "dbo.Customers");
                ui.Convert("t_exists");
                Assert.Equal(Done, ui.Messages.Last());
            }
            Assert.Equal(new[] { "customers" }, FormDriver.Tables("t_exists"));
            Assert.Equal(4, FormDriver.Rows("t_exists", "customers"));
        }

        [Fact]
        public void Definition_only_creates_half_of_the_checked_tables_without_rows()
        {
            FormDriver.Drop("t_definition");
            using (var ui = new FormDriver())
            {
                ui.ConnectSql("Shop", "dbo.Customers", "dbo.Orders");
                ui.Check("chkdefination");
                ui.Convert("t_definition");
                Assert.Equal(new[] { Done }, ui.Messages);
            }
            Assert.Equal(new[] { "customers" }, FormDriver.Tables("t_definition"));
            Assert.Equal(0, FormDriver.Rows("t_definition", "customers"));
            Assert.Equal(new[] { "PRIMARY", "UQ_Customers_email" }, FormDriver.Keys("t_definition", "customers"));
        }

        [Fact]
        public void Skip_index_copies_rows_without_keys_indexes_or_foreign_keys()
        {
            FormDriver.Drop("t_skip");
            using (var ui = new FormDriver())
            {
                ui.ConnectSql("Shop", "dbo.Customers", "dbo.Orders");
                ui.Check("chkskipindex");
                ui.Convert("t_skip");
                Assert.Equal(new[] { Done }, ui.Messages);
            }
            Assert.Equal(4, FormDriver.Rows("t_skip", "customers"));
            Assert.Equal(10, FormDriver.Rows("t_skip", "orders"));
            Assert.Empty(FormDriver.Keys("t_skip", "customers"));
            Assert.Empty(FormDriver.Keys("t_skip", "orders"));
            Assert.Empty(FormDriver.ForeignKeys("t_skip"));
        }

        [Theory]
        [InlineData(1, false, "varchar(300)", "varchar(1000)", 2)]
        [InlineData(2, false, "varchar(255)", "varchar(255)", 2)]
        [InlineData(3, true, "text", "text", 1)]
        public void Long_character_columns_follow_the_constraint_choice(int choice, bool dontAsk, string title, string summary, int asked)
        {
            FormDriver.Drop("t_long");
            using (var ui = new FormDriver { ConstraintChoice = choice, DontAskAgain = dontAsk })
            {
                ui.ConnectSql("Shop", "dbo.Products");
                ui.Convert("t_long");
                Assert.Equal(asked, ui.ConstraintDialogs);
            }
            Assert.Equal(title, FormDriver.ColumnType("t_long", "products", "title"));
            Assert.Equal(summary, FormDriver.ColumnType("t_long", "products", "summary"));
            Assert.Equal(2, FormDriver.Rows("t_long", "products"));
        }

        [Fact]
        public void Stop_ends_the_conversion_within_the_current_table()
        {
            FormDriver.Drop("t_stop");
            using (var ui = new FormDriver())
            {
                ui.OnTick = d => { if (d.Get<Button>("button5").Visible && d.Get<Label>("label4").Text != "") d.Click("button5"); };
                ui.ConnectSql("Shop", "dbo.Orders", "dbo.Products");
                ui.Convert("t_stop");
            }
            Assert.Equal(new[] { "orders" }, FormDriver.Tables("t_stop"));
            Assert.InRange(FormDriver.Rows("t_stop", "orders"), 1, 9);
        }

        [Fact]
        public void Skip_table_moves_on_to_the_next_table()
        {
            FormDriver.Drop("t_skiptable");
            using (var ui = new FormDriver())
            {
                bool skipped = false;
                ui.OnTick = d => { if (!skipped && d.Get<Label>("label4").Text != "") { skipped = true; d.Click("button4"); } };
                ui.ConnectSql("Shop", "dbo.Orders", "dbo.Products");
                ui.Convert("t_skiptable");
                Assert.Equal(Done, ui.Messages.Last());
            }
            Assert.InRange(FormDriver.Rows("t_skiptable", "orders"), 1, 9);
            Assert.Equal(2, FormDriver.Rows("t_skiptable", "products"));
        }

        [Fact]
        public void Schema_name_option_keeps_dbo_in_table_names_and_foreign_keys()
        {
            FormDriver.Drop("t_schema");
            using (var ui = new FormDriver())
            {
                ui.ConnectSql("Shop", "dbo.Customers", "dbo.Orders");
                ui.Get<RadioButton>("radioButton1").Checked = true;
                ui.Convert("t_schema");
                Assert.Equal(new[] { Done }, ui.Messages);
            }
            Assert.Equal(new[] { "dbo.customers", "dbo.orders" }, FormDriver.Tables("t_schema"));
            Assert.Equal(10, FormDriver.Rows("t_schema", "dbo.orders"));
            Assert.Equal(new[] { "dbo.orders->dbo.customers" }, FormDriver.ForeignKeys("t_schema"));
        }

        [Fact]
        public void Errors_are_shown_and_nothing_is_converted()
        {
            FormDriver.Drop("t_errors");
            using (var ui = new FormDriver())
            {
                ui.ConnectSql("Shop");
                ui.Convert("t_errors");
                ui.Pick("Shop", "dbo.Customers");
                ui.Convert("t_errors", "wrong password");
                ui.Type("sqlpass", "wrong password");
                ui.Click("btnconnect");
                Assert.Equal(3, ui.Messages.Count);
                Assert.Equal("Please select at least one table to convert.", ui.Messages[0]);
                Assert.Equal("Database Connection with destination technology has been interrupted or closed. Please check your connection details and try again.", ui.Messages[1]);
                Assert.StartsWith("Login failed for user 'sa'.", ui.Messages[2]);
            }
            Assert.Empty(FormDriver.Query("SHOW DATABASES LIKE 't_errors'"));
        }
    }
}
