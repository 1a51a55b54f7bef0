/*
 * Event handlers of the conversion form. Connecting to SQL Server fills the database list, and
 * choosing a database fills the table list and the stored view list. Convert checks the inputs,
 * passes the options on through hidden labels and connection_check, then calls mysqlconnect.
 * Drop_database empties the target MySQL database and closes the wait form, and conversion_error
 * gathers failures into error_msg_failed.
 */
using System;
using System.Collections;
using System.Data.SqlClient;
using System.Windows.Forms;
using MySql.Data.MySqlClient;

namespace MsSqlToMySql
{
    public partial class Manual_Process
    {
        /// <summary>
        /// Runs DROP then CREATE on one connection. If either throws, for example DROP on a
        /// database that does not exist, CREATE does not run and db_lock_exist is set to 1.
        /// </summary>
        public void Drop_database()
        {
            // Single quotes are doubled so each value stays inside its quotes; the port comes from
            // connection_check.mysqlport, which btnconvert_Click fills.
            String conString = "server='" + Mysql_servername.Text.Replace("'", "''") + "';userid='" + Mysql_username.Text.Replace("'", "''") + "';password='" + Mysql_Password.Text.Replace("'", "''") + "';Port='" + connection_check.mysqlport + "';Connection LifeTime=0;";
            // TrimEnd with an empty array strips trailing white space, then backticks are doubled
            // inside the backtick quotes: "my`db " becomes `my``db`.
            String database = "`" + destdb_name.Text.TrimEnd(new Char[] { }).Replace("`", "``") + "`";
            try
            {
                using (MySqlConnection con = new MySqlConnection(conString))
                {
                    con.Open();
                    new MySqlCommand("DROP DATABASE " + database, con).ExecuteNonQuery();
                    new MySqlCommand("CREATE DATABASE " + database, con).ExecuteNonQuery();
                    con.Close();
                }
            }
            catch (MySqlException)
            {
                db_lock_exist = 1;
            }
            // Invoke needs the wait form's handle, so this polls every 50 ms until the form exists
            // and is shown, then closes it on its own thread.
            while (!(wait_obj.IsHandleCreated && wait_obj.Visible))
            {
                System.Threading.Thread.Sleep(50);
            }
            wait_obj.Invoke((MethodInvoker)delegate { wait_obj.Close(); });
        }

        private SqlConnection sql_connection(string database)
        {
            string catalog = database == null ? "" : " Initial Catalog='" + database.Replace("'", "''") + "' ;";
            // A filled SQL-login server box wins over the Windows box; only when it is empty is
            // Integrated Security used with MsServer. A null database leaves out Initial Catalog.
            if (sqlname.Text != "")
            {
                return new SqlConnection("Data Source='" + sqlname.Text.Trim().Replace("'", "''") + "';" + catalog + " UID='" + sqluser.Text.Replace("'", "''") + "' ; Password='" + sqlpass.Text.Replace("'", "''") + "'");
            }
            return new SqlConnection("Data Source='" + MsServer.Text.Trim().Replace("'", "''") + "';" + catalog + "Integrated Security=True");
        }

        private void btnconnect_Click(object sender, EventArgs e)
        {
            try
            {
                using (SqlConnection con = sql_connection(null))
                {
                    con.Open();
                    SqlDataReader read = new SqlCommand("SELECT name FROM sys.databases WHERE database_id > 4 ORDER BY name", con).ExecuteReader();
                    // Both lists are cleared only after the query succeeds, so a failed connection
                    // leaves the old lists in place.
                    lstdb.Items.Clear();
                    chktb.Items.Clear();
                    while (read.Read())
                    {
                        lstdb.Items.Add(read[0].ToString());
                    }
                    con.Close();
                }
                // Exactly one hidden label ends up non-empty: sqlvalue holds "2" for a SQL login,
                // or Window_Auth holds "1" for Windows sign-in.
                if (sqlname.Text != "")
                {
                    sqlvalue.Text = sql_auth_value.ToString();
                    Window_Auth.Text = "";
                }
                else
                {
                    Window_Auth.Text = window_auth_value.ToString();
                    sqlvalue.Text = "";
                }
            }
            catch (SqlException ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        private void lstdb_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (lstdb.SelectedItem == null)
            {
                return;
            }
            try
            {
                using (SqlConnection con = sql_connection(lstdb.SelectedItem.ToString()))
                {
                    con.Open();
                    chktb.Items.Clear();
                    SqlDataReader read = new SqlCommand("SELECT TABLE_SCHEMA, TABLE_NAME FROM INFORMATION_SCHEMA.TABLES WHERE TABLE_TYPE = 'BASE TABLE' ORDER BY TABLE_NAME", con).ExecuteReader();
                    while (read.Read())
                    {
                        // Items read schema.table, for example dbo.Orders.
                        chktb.Items.Add(read[0] + "." + read[1]);
                    }
                    // Closed before the second query because a connection allows only one open
                    // reader at a time unless MARS is on.
                    read.Close();
                    ArrayList views = new ArrayList();
                    read = new SqlCommand("SELECT TABLE_NAME FROM INFORMATION_SCHEMA.VIEWS ORDER BY TABLE_NAME", con).ExecuteReader();
                    while (read.Read())
                    {
                        views.Add(read[0].ToString());
                    }
                    read.Close();
                    con.Close();
                    connection_check.View_ArrayList = views;
                    connection_check.total_views = views.Count;
                }
            }
            catch (SqlException ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        private void btnconvert_Click(object sender, EventArgs e)
        {
            // Checks run in order, and the first failure shows its message and returns before
            // anything is stored.
            if (lstdb.SelectedItem == null)
            {
                MessageBox.Show("Please select the source database.", "Message", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            if (chktb.CheckedItems.Count == 0)
            {
                MessageBox.Show("Please select at least one table to convert.", "Message", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            if (destdb_name.Text.Trim() == "")
            {
                MessageBox.Show("Please enter the name of the destination database.", "Message", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            // Options travel as marker text in hidden labels: a ticked box gives its marker, an
            // unticked box an empty string.
            label6.Text = chkview.Checked ? "true1" : "";
            label7.Text = chkdefination.Checked ? "true2" : "";
            label8.Text = chkskipindex.Checked ? "true3" : "";
            connection_check.st_properties = chkprocedure.Checked ? 1 : 0;
            // Drop_database reads this value for its connection string.
            connection_check.mysqlport = Mysql_port.Text.Trim();
            // Cleared so that failures from an earlier run are not reported again.
            error_msg_failed = "";
            mysqlconnect();
        }

        // A table, row or procedure that could not be converted: kept for the message at the end of the conversion.
        private void conversion_error(string name, Exception ex)
        {
            string line = Environment.NewLine + name + ": " + ex.Message;
            // The check is a substring match, so the same name with the same message is kept once;
            // two timeouts on dbo.Orders give one line.
            if (!error_msg_failed.Contains(line))
            {
                error_msg_failed += line;
            }
        }

        private void button5_Click(object sender, EventArgs e)
        {
            // This only raises flags; nothing in this handler halts work that is already running.
            value_verify_stop = 1;
            stop = 1;
            fn_no = 1;
        }

        private void button4_Click(object sender, EventArgs e)
        {
            values_verify = 1;
        }

        private void Back_btn_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
