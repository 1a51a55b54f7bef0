/*
 * Runs the converter's main window inside the test process and works it through its own controls,
 * while a WinForms timer answers each dialog the window opens. The constructor resets two static
 * values in the converter, shows the form and starts the timer; Dispose stops the timer and
 * disposes the form. Tests call ConnectSql, ConnectWindows or Pick, then Convert, and read what
 * was recorded in Messages and ConstraintDialogs. Static helpers open a fresh connection per call,
 * either to run a statement against SQL Server or to read MySQL data and information_schema. Tests
 * are not run in parallel, because Application.OpenForms is shared by the whole process and one
 * driver would otherwise answer another driver's dialogs.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using MySql.Data.MySqlClient;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace MsSqlToMySql.Tests
{
    // Drives the real window as a user does: types into its boxes, clicks its buttons, and answers the
    // dialogs it opens from a WinForms timer. The logins are those that stubs/start.sh sets up.
    public sealed class FormDriver : IDisposable
    {
        public const string SqlLogin = "sa", SqlPassword = "Sample_123", MySqlUser = "converter", MySqlPassword = "converter";

        public readonly Manual_Process Form = new Manual_Process();
        public readonly List<string> Messages = new List<string>();
        /// <summary>
        /// Counts the Constraint_limit dialogs that have been answered.
        /// </summary>
        public int ConstraintDialogs;
        /// <summary>
        /// Number appended to "radioButton" to pick the option in a Constraint_limit dialog, so the
        /// default 1 checks radioButton1.
        /// </summary>
        public int ConstraintChoice = 1;
        public bool DontAskAgain;
        /// <summary>
        /// Text of the message-box button to click; if no button has this text, the first button is
        /// clicked instead.
        /// </summary>
        public string YesNoAnswer = "Yes";
        /// <summary>
        /// Runs at the start of every tick, on the UI thread, before any dialogs are handled.
        /// </summary>
        public Action<FormDriver> OnTick;
        /// <summary>
        /// A WinForms Timer ticks on the UI thread whenever a message loop is pumping, including
        /// the loop of a dialog shown modally. That lets dialogs opened during a PerformClick be
        /// answered before the click returns.
        /// </summary>
        readonly Timer timer = new Timer { Interval = 10 };
        /// <summary>
        /// Stops a dialog that is still visible on the next tick from being clicked, counted or
        /// recorded a second time.
        /// </summary>
        readonly HashSet<Form> answered = new HashSet<Form>();

        public FormDriver()
        {
            // These values are static, so they would carry over from the previous test unless they
            // are reset to 0 before the form is shown.
            SetConnectionCheck("message_value", 0);
            SetConnectionCheck("constraint_value", 0);
            Form.Show();
            timer.Tick += delegate { Answer(); };
            timer.Start();
        }

        public void Dispose()
        {
            timer.Stop();
            Form.Dispose();
        }

        /// <summary>
        /// The type is found by name and the property is set with a null target, as a static
        /// member. If the type name is wrong, GetType returns null and the call throws.
        /// </summary>
        static void SetConnectionCheck(string property, int value) =>
            typeof(Manual_Process).Assembly.GetType("MsSqlToMySql.connection_check").GetProperty(property).SetValue(null, value);

        /// <summary>
        /// Searches all nested controls; Single throws when no control or more than one control has
        /// the name.
        /// </summary>
        public T Get<T>(string name) where T : Control => (T)Form.Controls.Find(name, true).Single();
        public void Type(string box, string text) => Get<TextBox>(box).Text = text;
        public void Click(string button) => Get<Button>(button).PerformClick();
        public void Check(string box, bool value = true) => Get<CheckBox>(box).Checked = value;

        // Signs in to the stand-in with SQL Server sign-in, picks the database and checks the tables.
        public void ConnectSql(string database, params string[] tables)
        {
            Type("sqlname", "localhost");
            Type("sqluser", SqlLogin);
            Type("sqlpass", SqlPassword);
            Click("btnconnect");
            Pick(database, tables);
        }

        // Signs in to the stand-in with Windows sign-in (the Kerberos ticket of stubs/start.sh), as ConnectSql does.
        public void ConnectWindows(string database, params string[] tables)
        {
            // Only the server box is filled, leaving the SQL login boxes empty, unlike ConnectSql.
            Type("MsServer", "localhost");
            Click("btnconnect");
            Pick(database, tables);
        }

        public void Pick(string database, params string[] tables)
        {
            // The tables are looked up in chktb right after this selection, so the list must
            // already hold them.
            Get<ListBox>("lstdb").SelectedItem = database;
            var list = Get<CheckedListBox>("chktb");
            foreach (var table in tables)
            {
                int at = list.Items.IndexOf(table);
                // The error message includes every dialog text gathered so far, so a failed load
                // shows its cause.
                if (at < 0) throw new InvalidOperationException(table + " is not listed; messages: " + string.Join(" / ", Messages));
                list.SetItemChecked(at, true);
            }
        }

        /// <summary>
        /// A wrong mysqlPassword can be passed to test a failed MySQL sign-in.
        /// </summary>
        public void Convert(string destination, string mysqlPassword = MySqlPassword)
        {
            Type("Mysql_servername", "localhost");
            Type("Mysql_username", MySqlUser);
            Type("Mysql_Password", mysqlPassword);
            Type("destdb_name", destination);
            Click("btnconvert");
        }

        void Answer()
        {
            OnTick?.Invoke(this);
            // ToList copies the open forms first, because clicking a button can close a form and
            // change Application.OpenForms while it is being enumerated.
            foreach (var dialog in Application.OpenForms.Cast<Form>().ToList())
            {
                if (!dialog.Visible || answered.Contains(dialog)) continue;
                if (dialog is Constraint_limit)
                {
                    answered.Add(dialog);
                    ConstraintDialogs++;
                    ((RadioButton)dialog.Controls.Find("radioButton" + ConstraintChoice, false)[0]).Checked = true;
                    ((CheckBox)dialog.Controls.Find("checkBox1", false)[0]).Checked = DontAskAgain;
                    ((Button)dialog.Controls.Find("btnok", false)[0]).PerformClick();
                }
                else if (dialog.GetType().Name == "MessageBoxForm")
                {
                    answered.Add(dialog);
                    // Reads the private msgbox_text field by reflection. GetField returns null if
                    // the field is renamed, and the cast line then throws.
                    Messages.Add((string)dialog.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(dialog));
                    var buttons = dialog.Controls.OfType<Button>().ToList();
                    (buttons.FirstOrDefault(b => b.Text == YesNoAnswer) ?? buttons.First()).PerformClick();
                }
            }
        }

        // The stand-in's sample database Shop, as the SQL Server login: one statement a call.
        public static void Source(string sql)
        {
            using (var con = new SqlConnection("Data Source=localhost;Initial Catalog=Shop;UID=" + SqlLogin + ";Password=" + SqlPassword))
            {
                con.Open();
                new SqlCommand(sql, con).ExecuteNonQuery();
            }
        }

        // MariaDB, read as the converter's login.
        public static List<object[]> Query(string sql)
        {
            // The connection string names no database, so every query must qualify its tables, as
            // Rows does with `db`.`table`.
            using (var con = new MySqlConnection("server=localhost;port=3306;uid=" + MySqlUser + ";pwd=" + MySqlPassword + ";"))
            {
                con.Open();
                var rows = new List<object[]>();
                using (var r = new MySqlCommand(sql, con).ExecuteReader())
                    while (r.Read())
                    {
                        var row = new object[r.FieldCount];
                        // GetValues fills the array column by column, with DBNull for SQL NULL.
                        r.GetValues(row);
                        rows.Add(row);
                    }
                return rows;
            }
        }

        /// <summary>
        /// Returns the first column of the first row, or null when the query returns no rows.
        /// </summary>
        public static object Scalar(string sql) => Query(sql).Select(r => r[0]).FirstOrDefault();

        /// <summary>
        /// Goes through Query; its reader simply returns no rows for DROP.
        /// </summary>
        public static void Drop(string database) => Query("DROP DATABASE IF EXISTS `" + database + "`");

        /// <summary>
        /// Only BASE TABLE rows are listed, so views are excluded, and names come back sorted, e.g.
        /// customers, orders, products.
        /// </summary>
        public static List<string> Tables(string database) =>
            Query("SELECT table_name FROM information_schema.tables WHERE table_schema = '" + database + "' AND table_type = 'BASE TABLE' ORDER BY table_name")
                .Select(r => r[0].ToString()).ToList();

        /// <summary>
        /// COUNT(*) is converted to Int64 so callers can compare it with plain numbers.
        /// </summary>
        public static long Rows(string database, string table) => System.Convert.ToInt64(Scalar("SELECT COUNT(*) FROM `" + database + "`.`" + table + "`"));

        /// <summary>
        /// information_schema.statistics has one row per column of each index, so DISTINCT
        /// collapses a multi-column index into one name.
        /// </summary>
        public static List<string> Keys(string database, string table) =>
            Query("SELECT DISTINCT index_name FROM information_schema.statistics WHERE table_schema = '" + database + "' AND table_name = '" + table + "' ORDER BY index_name")
                .Select(r => r[0].ToString()).ToList();

        /// <summary>
        /// Each foreign key appears as child-&gt;parent, e.g. "orders-&gt;customers", sorted by
        /// that text.
        /// </summary>
        public static List<string> ForeignKeys(string database) =>
            Query("SELECT CONCAT(table_name, '->', referenced_table_name) FROM information_schema.referential_constraints WHERE constraint_schema = '" + database + "' ORDER BY 1")
                .Select(r => r[0].ToString()).ToList();

        /// <summary>
        /// Returns null when no such column exists.
        /// </summary>
        public static string ColumnType(string database, string table, string column) =>
            (string)Scalar("SELECT column_type FROM information_schema.columns WHERE table_schema = '" + database + "' AND table_name = '" + table + "' AND column_name = '" + column + "'");
    }
}
