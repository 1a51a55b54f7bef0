/*
 * Checks whether the destination MySQL database already exists, drops it after confirmation or
 * creates it, then starts the conversion path that matches the selected authentication mode. The
 * MySQL connection is built from the form's server, user and password boxes and the shared port in
 * connection_check.mysqlport. MySQL and SQL Server exceptions both reset the conversion controls,
 * so the form can be used again. The static helpers rewrite byte[] columns of a DataTable as "0x…"
 * hex text in place, keeping each column's name and position.
 */
using System;
using System.Windows.Forms;
using System.Data.SqlClient;
using MySql.Data;
using System.Data;
using MySql.Data.MySqlClient;
using System.Collections;
using System.Collections.Generic;
using System.Threading;

namespace MsSqlToMySql
{
    public partial class Manual_Process : Form
    {
        /// <summary>
        /// Shows wait_obj modally, so this call blocks the calling thread until the dialog closes;
        /// any exception from ShowDialog is swallowed.
        /// </summary>
        public void pls_wait()
        {
            try
            {
                wait_obj.ShowDialog();
            }
            catch
            {
            }
        }

        public void mysqlconnect()
        {
            String servername = Mysql_servername.Text;
            String username = Mysql_username.Text;
            String password = Mysql_Password.Text;

            // Each value is wrapped in single quotes inside the connection string, so embedded
            // single quotes are doubled; a double quote only triggers the check and is left as it
            // is.
            if (username.Contains("'") || username.Contains("\""))
            {
                username = username.Replace("'", "''");
            }
            if (servername.Contains("'") || servername.Contains("\""))
            {
                servername = servername.Replace("'", "''");
            }
            if (password.Contains("'") || password.Contains("\""))
            {
                password = password.Replace("'", "''");
            }
            try
            {
                // Filled with the first column of every row returned by "show databases", then
                // searched for the destination name.
                ArrayList database_list = new ArrayList();
                database_list.Clear();

            
                String conString = "server='" + servername + "';userid='" + username + "';password='" + password + "';Port='" + connection_check.mysqlport + "';Connection LifeTime=0;";

                MySqlConnection con = new MySqlConnection(conString);

                MySqlCommand command = new MySqlCommand();
                command.CommandText = "show databases";
                command.Connection = con;
                con.Open();

                MySqlDataReader read = command.ExecuteReader();

                while (read.Read())
                {
                    database_list.Add(read[0]);
                }

                read.Close();
                con.Close();
                
                // TrimEnd with an empty array strips trailing whitespace, so "shop " matches an
                // existing "shop".
                if (database_list.Contains(destdb_name.Text.TrimEnd(new Char[] { })))
                {
                    DialogResult result = MessageBox.Show("The Database with same name already exists at same location. Click ‘Yes’ to overwrite and replace the existing database or click ‘No’ to cancel.", "Message", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                    if (result == DialogResult.Yes)
                    {
                        // The drop runs on a separate thread while pls_wait blocks this one on the
                        // modal dialog; db_lock_exist is read only after that dialog returns.
                        Thread drop_t = new Thread(new ThreadStart(Drop_database));
                        drop_t.Start();

                        pls_wait();
                        // Zero means the drop went through, so conversion runs; each check is
                        // separate, so a mode is chosen only when its box text equals its stored
                        // value.
                        if (db_lock_exist == 0)
                        {
                            if (Window_Auth.Text == window_auth_value.ToString())
                            { Convert_WindowAuth_Database(); }
                            if (sqlvalue.Text == sql_auth_value.ToString())
                            { Convert_SQLAuth_Database(); }
                           
                        }
                        else
                        {
                            // Reset before reporting, so the next attempt starts with the flag
                            // clear.
                            db_lock_exist = 0;
                            MessageBox.Show("A connection with destination database has been denied. Please verify your connection credentials and make sure that the destination database is not locked or protected.", "Message", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        }

                    }
                }

                else
                {
                    MySqlCommand cmd = new MySqlCommand();
                    cmd.Connection = con;
                    // Backticks in the name are doubled so the whole name stays inside one quoted
                    // identifier.
                    cmd.CommandText = "CREATE DATABASE `" + destdb_name.Text.TrimEnd(new Char[] { }).Replace("`", "``") + "`" ;

                    // The connection was closed after the database listing above, so it is
                    // reopened here.
                    if (con.State == System.Data.ConnectionState.Closed)
                    {
                        con.Open();
                    }
                    cmd.ExecuteNonQuery();
                    con.Close();

                    if (Window_Auth.Text == window_auth_value.ToString())
                    { Convert_WindowAuth_Database(); }
                    if (sqlvalue.Text == sql_auth_value.ToString())
                    { Convert_SQLAuth_Database(); }

                }
                database_list.Clear();
            }
            catch (MySqlException ex)
            {
                System.Windows.Forms.Application.DoEvents(); Application.UseWaitCursor = false;

                // Error numbers are checked one by one, with the inner exception also checked for
                // the first; each listed number gets its own message, and any other shows the raw
                // exception text.
                if (ex.Number == 1045 || (ex.InnerException as MySqlException)?.Number == 1045)
                {
                    MessageBox.Show("Database Connection with destination technology has been interrupted or closed. Please check your connection details and try again.", "Message", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
                else if (ex.Number == 1010)
                {
                    MessageBox.Show("A connection with destination database has been denied. Please verify your connection credentials and make sure that the destination database is not locked or protected.", "Message", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
                else if(ex.Number == 1044)
                {
                    MessageBox.Show("A connection with destination database has been denied. Please verify your connection credentials and make sure that the destination database is not locked or protected.", "Message", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);                    
                }
                else if (ex.Number == 1049)
                {
                    MessageBox.Show("Conversion interrupted. Destination database has been moved or removed.", "Message", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
                else if (ex.Number == 1042)
                {
                    MessageBox.Show(ex.Message, "Message", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }

                else if (ex.Number == 0)
                {
                    MessageBox.Show("A connection with destination database has closed unexpectedly.", "Message", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
                else
                {
                    MessageBox.Show(ex.Message);
                }
                // Unchecks every table entry, hides the stop buttons and progress bars, re-enables
                // the inputs and clears the counters, so a new conversion can be started.
                for (int h = 0; h < chktb.Items.Count; h++)
                {
                    chktb.SetItemChecked(h, false);
                }
                button4.Visible = false;
                button5.Visible = false;
                progressBar1.Visible = false;
                progressBar2.Visible = false;
                groupBox1.Enabled = true;
                groupBox2.Enabled = true;
                btnconvert.Enabled = true;
                Back_btn.Enabled = true;
                Table_Count.ResetText();
                label4.ResetText();
                lblProg.ResetText();
                value_verify_stop = 0;
            }

            catch (SqlException ex)
            {
                // Same reset as the MySQL handler, but always shows the raw SQL Server message.
                System.Windows.Forms.Application.DoEvents(); Application.UseWaitCursor = false;
                MessageBox.Show(ex.Message);
                for (int h = 0; h < chktb.Items.Count; h++)
                {
                    chktb.SetItemChecked(h, false);
                }
                button4.Visible = false;
                button5.Visible = false;
                progressBar1.Visible = false;
                progressBar2.Visible = false;
                groupBox1.Enabled = true;
                groupBox2.Enabled = true;
                btnconvert.Enabled = true;
                Back_btn.Enabled = true;
                Table_Count.ResetText();
                label4.ResetText();
                lblProg.ResetText();
                value_verify_stop = 0;
            }
        }

        /// <summary>
        /// Converts byte arrays that have been read from a DataTable into a string representation of the original hex used to form their underlying data
        /// </summary>
        /// <param name="dataTable">Reference to the DataTable whose post-query hexadecimal operations are being compensated for</param>
        public static void PostProcessData(ref DataTable dataTable)
        {
            // Byte[] columns are collected first because the column collection is changed inside
            // the second loop, which cannot happen while enumerating it.
            List<DataColumn> hexColumns = new List<DataColumn>();
            List<DataColumn> newColumns = new List<DataColumn>();
            
            // grab columns of native type byte[]
            foreach (DataColumn column in dataTable.Columns)
            {
                if (column.DataType == typeof(byte[]))
                    hexColumns.Add(column);
            }

            // AFAIK there is no way to insert a new column at a given ordinal, so we have to be a little messy
            int origOrdinal;
            string hexColumnName;
            string strippedColumnName;
            DataColumn newColumn;

            foreach (DataColumn column in hexColumns)
            {
                // Captured before removal, because the replacement column is added at the end and
                // must be moved back here.
                origOrdinal = column.Ordinal;
                hexColumnName = String.Format("{0}(Hex)", column.ColumnName);
                newColumn = new DataColumn(hexColumnName, typeof(object));
                dataTable.Columns.Add(newColumn);
                newColumns.Add(newColumn);

                foreach (DataRow record in dataTable.Rows)
                {
                    // A DBNull cell gives an empty string from ToString, so null values become the
                    // literal text "NULL" rather than a hex string.
                    if (record[column].ToString() == "")
                    {
                        record[newColumn] = "NULL";
                    }
                    else
                    {
                        record[newColumn] = ByteArrayToHexString((byte[])record[column]);
                    }
                }

                // Example: [Id, Data, Name] becomes [Id, Data, Name, Data(Hex)], then [Id, Name,
                // Data(Hex)] after the removal; the rename and SetOrdinal(1) give back [Id, Data,
                // Name].
                dataTable.Columns.Remove(column);
                strippedColumnName = hexColumnName.Replace("(Hex)", String.Empty);
                dataTable.Columns[hexColumnName].ColumnName = strippedColumnName;
                dataTable.Columns[strippedColumnName].SetOrdinal(origOrdinal);
            }
        }

        /// <summary>
        /// Creates a string representation of the given byte array
        /// </summary>
        /// <param name="bytes">The byte array to be represented</param>
        /// <returns>A hexadecimal string representation of the byte array given</returns>
        public static string ByteArrayToHexString(byte[] bytes)
        {
            byte b;
            // Two characters per byte plus the "0x" prefix; an empty array returns just "0x".
            char[] c = new char[(bytes.Length * 2) + 2];
            c[0] = '0';
            c[1] = 'x';
            // cx advances once in the loop header and once in the second write, so each byte fills
            // two character slots.
            for (int bx = 0, cx = 2; bx < bytes.Length; ++bx, ++cx)
            {
                b = ((byte)(bytes[bx] >> 4));
                // Nibbles 0–9 get 0x30, giving ASCII '0'–'9'; nibbles 10–15 get 0x37, giving
                // 'A'–'F'. Example: byte 0xAF has high nibble 10, so 10+0x37 = 0x41 'A'; its low
                // nibble 15 gives 0x46 'F', producing "AF".
                c[cx] = (char)(b > 9 ? b + 0x37 : b + 0x30);
                b = ((byte)(bytes[bx] & 0x0F));
                c[++cx] = (char)(b > 9 ? b + 0x37 : b + 0x30);
            }
            return new string(c);
        }
    }
}
