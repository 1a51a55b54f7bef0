/*
 * Drives the conversion form end to end through FormDriver and then checks the resulting MySQL
 * database: tables, row counts, keys, foreign keys, column types, stored routines and the messages
 * the user saw. Every test begins by dropping its own destination database, then connects to the
 * Shop source, checks tables and options, and converts. Most destination checks run after the
 * driver's using block has ended. Messages are compared either exactly against Done or by prefix,
 * because server error text follows the prefix.
 */
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace MsSqlToMySql.Tests
{
    public class ConversionTests
    {
        /// <summary>
        /// This is the exact text expected when nothing fails. Tests compare it with the only
        /// message or with the last one.
        /// </summary>
        const string Done = "MS SQL To MySQL Conversion completed Successfully.";
        // count_all becomes a procedure that MySQL refuses (no parameter list, no ";" after its call): the last message names it.
        internal const string CountAllFails = "MS SQL To MySQL Conversion completed with errors.\ncount_all: You have an error in your SQL syntax";

        [Fact]
        public void Sql_sign_in_converts_tables_keys_rows_views_and_procedures()
        {
            FormDriver.Drop("t_full");
            // ConstraintChoice 2 is the answer that, in the long-column theory below, turns both
            // long columns into varchar(255).
            using (var ui = new FormDriver { ConstraintChoice = 2 })
            {
                ui.ConnectSql("Shop", "dbo.Customers", "dbo.Orders", "dbo.Products");
                ui.Check("chkview");
                ui.Check("chkprocedure");
                ui.Convert("t_full");
                // Exactly one message is expected, and it must name count_all. The checks below
                // show that the tables, the view and the other procedures still arrive.
                Assert.StartsWith(CountAllFails, Assert.Single(ui.Messages));
            }
            Assert.Equal(new[] { "customers", "orders", "products" }, FormDriver.Tables("t_full"));
            Assert.Equal(4, FormDriver.Rows("t_full", "customers"));
            Assert.Equal(10, FormDriver.Rows("t_full", "orders"));
            // On orders the foreign key, the ordered_at index and the primary key all survive. On
            // products only the primary key does.
            Assert.Equal(new[] { "FK_Orders_Customers", "IX_Orders_ordered_at", "PRIMARY" }, FormDriver.Keys("t_full", "orders"));
            Assert.Equal(new[] { "PRIMARY" }, FormDriver.Keys("t_full", "products"));
            Assert.Equal(new[] { "orders->customers" }, FormDriver.ForeignKeys("t_full"));
            // HEX shows the stored bytes, so the binary thumbnail must arrive byte for byte.
            Assert.Equal("CAFEBABE00FF", FormDriver.Scalar("SELECT HEX(thumbnail) FROM t_full.products WHERE sku = 'A0000001'"));
            Assert.Equal("2024-01-15 12:00:00", FormDriver.Scalar("SELECT DATE_FORMAT(joined, '%Y-%m-%d %H:%i:%s') FROM t_full.customers WHERE id = 1"));
            // In C# this literal is back\slash with a single backslash, so a backslash in source
            // text must not be read as a MySQL escape.
            Assert.Equal("back\\slash", FormDriver.Scalar("SELECT note FROM t_full.orders WHERE id = 4"));
            // customerorders is the view. Selecting four distinct names from it shows that it was
            // created and works on the copied rows.
            Assert.Equal(4L, FormDriver.Scalar("SELECT COUNT(DISTINCT name) FROM t_full.customerorders"));
            var procedures = FormDriver.Query("SELECT routine_name, routine_definition FROM information_schema.routines WHERE routine_schema = 't_full' ORDER BY 1");
            Assert.Equal(new[] { "customer_total", "name_sizes" }, procedures.Select(p => p[0].ToString()));
            Assert.Contains("length(name)", procedures[1][1].ToString());
            // LEN must become length exactly once. Replacing "len" again inside an existing
            // "length" would give "length" + "gth", which is lengthgth.
            Assert.DoesNotContain("lengthgth", procedures[1][1].ToString());
        }

        [Fact]
        public void Existing_destination_is_kept_on_No_and_replaced_on_Yes()
        {
            FormDriver.Drop("t_exists");
            // The destination exists beforehand with one marker table, so the test can tell
            // whether it was kept or replaced.
            FormDriver.Query("CREATE DATABASE t_exists");
            FormDriver.Query("CREATE TABLE t_exists.marker (id int)");
            using (var ui = new FormDriver { YesNoAnswer = "No" })
            {
                ui.ConnectSql("Shop", "dbo.Customers");
                ui.Convert("t_exists");
                // Answering No gives only the existing-database warning, and the marker table is
                // still the only table afterwards.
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
            // Yes after a conversion refused for a wrong MySQL password: the wait dialog is still there to show.
            FormDriver.Query("CREATE TABLE t_exists.marker (id int)");
            using (var ui = new FormDriver { YesNoAnswer = "Yes" })
            {
                ui.ConnectSql("Shop", "dbo.Customers");
                // The first Convert uses a wrong MySQL password. The same table is then picked
                // again and converted with the right one, and that second run must finish with
                // Done.
                ui.Convert("t_exists", "wrong password");
                ui.Pick("Shop", "dbo.Customers");
                ui.Convert("t_exists");
                Assert.Equal(Done, ui.Messages.Last());
                Assert.True(ui.Get<Button>("Back_btn").Enabled);
            }
            // Yes replaced the database once more, so the marker created before this run is gone.
            Assert.Equal(new[] { "customers" }, FormDriver.Tables("t_exists"));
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
            // Of the two checked tables only customers is created. It has no rows but keeps its
            // primary key and UQ_Customers_email.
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
            // With chkskipindex every row is still copied, but neither table gets a key and no
            // foreign key exists.
            Assert.Equal(4, FormDriver.Rows("t_skip", "customers"));
            Assert.Equal(10, FormDriver.Rows("t_skip", "orders"));
            Assert.Empty(FormDriver.Keys("t_skip", "customers"));
            Assert.Empty(FormDriver.Keys("t_skip", "orders"));
            Assert.Empty(FormDriver.ForeignKeys("t_skip"));
        }

        /// <summary>
        /// Each row gives the constraint choice, whether the don't-ask-again box is ticked, the
        /// expected MySQL types of title and summary, and how many constraint dialogs appear.
        /// Choice 3 with don't-ask-again asks once and gives text for both columns. The other rows
        /// ask twice.
        /// </summary>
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
            // Both product rows are copied whatever types the two columns get.
            Assert.Equal(2, FormDriver.Rows("t_long", "products"));
        }

        [Fact]
        public void Stop_ends_the_conversion_within_the_current_table()
        {
            FormDriver.Drop("t_stop");
            using (var ui = new FormDriver())
            {
                // The handler clicks button5 the first time it sees button5 visible and label4 not
                // empty.
                ui.OnTick = d => { if (d.Get<Button>("button5").Visible && d.Get<Label>("label4").Text != "") d.Click("button5"); };
                ui.ConnectSql("Shop", "dbo.Orders", "dbo.Products");
                ui.Convert("t_stop");
            }
            // Stopping inside orders leaves only orders, with between 1 and 9 of its 10 rows, and
            // products is never created.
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
                // The skipped flag makes button4 get clicked only once, the first time label4 is
                // not empty.
                ui.OnTick = d => { if (!skipped && d.Get<Label>("label4").Text != "") { skipped = true; d.Click("button4"); } };
                ui.ConnectSql("Shop", "dbo.Orders", "dbo.Products");
                ui.Convert("t_skiptable");
                Assert.Equal(Done, ui.Messages.Last());
            }
            // Skipping cuts orders short, but the next table, products, is still copied in full
            // with its 2 rows.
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
                // Checking radioButton1 makes the destination table names and the foreign key's
                // parent and referenced names carry the dbo. prefix.
                ui.Get<RadioButton>("radioButton1").Checked = true;
                ui.Convert("t_schema");
                Assert.Equal(new[] { Done }, ui.Messages);
            }
            Assert.Equal(new[] { "dbo.customers", "dbo.orders" }, FormDriver.Tables("t_schema"));
            Assert.Equal(10, FormDriver.Rows("t_schema", "dbo.orders"));
            Assert.Equal(new[] { "dbo.orders->dbo.customers" }, FormDriver.ForeignKeys("t_schema"));
        }

        // What can't be converted is named in the last message and the rest is converted: a table dropped after it was
        // listed, a column name too long for MySQL, a review too long for varchar(255), and procedures that come before
        // the others: one with @@ROWCOUNT (skipped), two TRY blocks, an EXEC without arguments, and words holding
        // letters that the translation replaces (category, checkout, name_length, ntext).
        [Theory]
        [InlineData(false, "chkview")]
        [InlineData(false, "")]
        [InlineData(true, "chkview")]
        [InlineData(true, "")]
        [InlineData(false, "chkskipindex")]
        [InlineData(false, "chkdefination")]
        public void Failures_are_named_and_the_rest_is_converted(bool windows, string option)
        {
            FormDriver.Drop("t_failures");
            // These objects are added to the source before connecting. Reviews row 2 holds 300
            // characters, one more than fits... rather, 45 more than fit in varchar(255) under
            // ConstraintChoice 2, so that row fails and only row 1 arrives.
            string[] fixture =
            {
                "CREATE TABLE [dbo].[Absent] ([id] INT NOT NULL PRIMARY KEY)",
                "CREATE TABLE [dbo].[Address_book] ([id] INT NOT NULL PRIMARY KEY, [delivery_address_for_customers_who_live_outside_the_european_union] NVARCHAR(200) NULL)",
                "CREATE TABLE [dbo].[Reviews] ([id] INT NOT NULL PRIMARY KEY, [body] NVARCHAR(300) NULL)",
                "INSERT INTO [dbo].[Reviews] VALUES (1, N'Good lamp'), (2, N'" + new string('x', 300) + "')",
                "CREATE PROCEDURE [dbo].[archive_notes] (@min_id INT)\nAS\nBEGIN\n    UPDATE orders SET note = NULL WHERE id >= @min_id;\n    SELECT @@ROWCOUNT;\nEND",
                "CREATE PROCEDURE [dbo].[batch_retry]\nAS\nBEGIN\n    BEGIN TRY\n        UPDATE customers SET level = 1 WHERE level IS NULL;\n    END TRY\n    BEGIN CATCH\n        SELECT 1;\n    END CATCH\n" +
                    "    BEGIN TRY\n        UPDATE customers SET level = 2 WHERE level = 0;\n    END TRY\n    BEGIN CATCH\n        SELECT 2;\n    END CATCH\nEND",
                "CREATE PROCEDURE [dbo].[category_notes] (@category INT, @notes NTEXT, @checkout_date DATETIME, @name_length INT, @photo IMAGE)\nAS\nBEGIN\n" +
                    "    SELECT name FROM customers WHERE level = @category AND LEN(name) <= @name_length AND joined <= @checkout_date;\nEND",
                "CREATE PROCEDURE [dbo].[check_all]\nAS\nBEGIN\n    EXEC count_all\nEND"
            };
            // The finally block drops every fixture object except Absent, which the test drops
            // itself right after connecting.
            foreach (string sql in fixture) FormDriver.Source(sql);
            try
            {
                using (var ui = new FormDriver { ConstraintChoice = 2 })
                {
                    string[] tables = { "dbo.Absent", "dbo.Address_book", "dbo.Customers", "dbo.Reviews" };
                    if (windows) ui.ConnectWindows("Shop", tables);
                    else ui.ConnectSql("Shop", tables);
                    // Absent was listed when connecting but no longer exists when the conversion
                    // starts, so its conversion must fail.
                    FormDriver.Source("DROP TABLE [dbo].[Absent]");
                    if (option != "") ui.Check(option);
                    ui.Check("chkprocedure");
                    ui.Convert("t_failures");
                    Assert.Single(ui.Messages);
                    Assert.StartsWith("MS SQL To MySQL Conversion completed with errors.\n", ui.Messages[0]);
                    // Where keeps the order of this array, so the comparison below checks which
                    // names appear after a line break, not the order they have in the message.
                    var named = new[] { "dbo.Absent", "dbo.Address_book", "dbo.Customers", "dbo.Reviews", "archive_notes", "batch_retry", "category_notes", "check_all", "count_all", "customer_total", "name_sizes" }
                        .Where(n => ui.Messages[0].Contains("\n" + n + ": "));
                    // With chkdefination no rows are copied, so the 300-character review causes no
                    // failure and Reviews is not named.
                    var expected = option == "chkdefination" ? new[] { "dbo.Absent", "dbo.Address_book" } : new[] { "dbo.Absent", "dbo.Address_book", "dbo.Reviews" };
                    Assert.Equal(expected.Concat(new[] { "batch_retry", "check_all", "count_all" }), named);
                }
                // Tables and row counts are checked for every option except chkdefination.
                if (option != "chkdefination")
                {
                    // Absent and Address_book are not created. customers arrives with all 4 rows,
                    // and reviews keeps only the row that fit.
                    Assert.Equal(new[] { "customers", "reviews" }, FormDriver.Tables("t_failures"));
                    Assert.Equal(4, FormDriver.Rows("t_failures", "customers"));
                    Assert.Equal(1, FormDriver.Rows("t_failures", "reviews"));
                }
                var procedures = FormDriver.Query("SELECT routine_name, routine_definition FROM information_schema.routines WHERE routine_schema = 't_failures' ORDER BY 1");
                // archive_notes is skipped and batch_retry, check_all and count_all fail, which
                // leaves three routines, sorted by name through ORDER BY 1.
                Assert.Equal(new[] { "category_notes", "customer_total", "name_sizes" }, procedures.Select(p => p[0].ToString()));
                // Whitespace is collapsed to single spaces before comparing. The body must have
                // lost its @ signs and turned LEN into length, while leaving category,
                // checkout_date and name_length whole.
                Assert.Contains("select name from customers where level = category and length(name) <= name_length and joined <= checkout_date;",
                    string.Join(" ", procedures[0][1].ToString().Split((char[])null, System.StringSplitOptions.RemoveEmptyEntries)));
            }
            finally
            {
                // These drops run even when an assertion fails, so the source database keeps no
                // fixture objects for later tests.
                foreach (string drop in new[] { "TABLE [dbo].[Address_book]", "TABLE [dbo].[Reviews]", "PROCEDURE [dbo].[archive_notes]", "PROCEDURE [dbo].[batch_retry]", "PROCEDURE [dbo].[category_notes]", "PROCEDURE [dbo].[check_all]" })
                    FormDriver.Source("DROP " + drop);
            }
        }

        [Fact]
        public void Errors_are_shown_and_nothing_is_converted()
        {
            FormDriver.Drop("t_errors");
            using (var ui = new FormDriver())
            {
                // No table is picked here, so the first Convert can only give the "select at least
                // one table" message.
                ui.ConnectSql("Shop");
                ui.Convert("t_errors");
                ui.Pick("Shop", "dbo.Customers");
                ui.Convert("t_errors", "wrong password");
                ui.Type("sqlpass", "wrong password");
                ui.Click("btnconnect");
                // Each failed step gives one message: no table picked, wrong MySQL password, and a
                // rejected source login for user sa.
                Assert.Equal(3, ui.Messages.Count);
                Assert.Equal("Please select at least one table to convert.", ui.Messages[0]);
                Assert.Equal("Database Connection with destination technology has been interrupted or closed. Please check your connection details and try again.", ui.Messages[1]);
                Assert.StartsWith("Login failed for user 'sa'.", ui.Messages[2]);
            }
            // None of the three attempts may have created the destination database.
            Assert.Empty(FormDriver.Query("SHOW DATABASES LIKE 't_errors'"));
        }
    }
}
