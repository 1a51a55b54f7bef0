using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.IO;
using System.Resources;
using System.Windows.Forms;
using MySql.Data.MySqlClient;
using System.Globalization;
using System.Text.RegularExpressions;

namespace MsSqlToMySql
{
    public partial class Manual_Process : System.Windows.Forms.Form
    {
        /// <summary>
        ///  Created to convert Defination of Sql Server View(s),stored procedure(s) and Function(s) into MySql
        /// </summary>
        public void defination_only()
        {
            // Shows the progress labels before any connection work, so the user sees the count and
            // status text during the long conversion; they are hidden again when the view stage is
            // cancelled, and their text is cleared at the end.
            Table_Count.Visible = true;
            lblProg.Visible = true;
            label4.Visible = true;
            // Connection values are read straight from the form text boxes; the MySQL values feed
            // conn here and again the per-procedure connection string near the end, so the
            // escaping done below applies to both uses.
            string servername = this.Mysql_servername.Text;
            string username = this.Mysql_username.Text;
            string password = this.Mysql_Password.Text;
            string msserver = this.MsServer.Text;
            string sqlservername = this.sqlname.Text;
            string sqlusername = this.sqluser.Text;
            string sqlpassword = this.sqlpass.Text;
            // Each field is escaped by doubling single quotes, because every value is later
            // wrapped in single quotes inside a connection string; for example a password ab'c
            // becomes ab''c. The test also fires on a double quote, but only single quotes are
            // changed.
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
            // For the SQL Server fields the test reads the text box itself while the replacement
            // works on the local copy; both hold the same text at this point, so the result
            // matches the MySQL fields above.
            if ((this.MsServer.Text).Contains("'") || (this.MsServer.Text).Contains("\""))
            {
                msserver = msserver.Replace("'", "''");
            }
            if ((this.sqlname.Text).Contains("'") || (this.sqlname.Text).Contains("\""))
            {
                sqlservername = sqlservername.Replace("'", "''");
            }
            if ((this.sqluser.Text).Contains("'") || (this.sqluser.Text).Contains("\""))
            {
                sqlusername = sqlusername.Replace("'", "''");
            }
            if ((this.sqlpass.Text).Contains("'") || (this.sqlpass.Text).Contains("\""))
            {
                sqlpassword = sqlpassword.Replace("'", "''");
            }
            // table_list is the local list of lower-cased, bracket-quoted table names for this
            // run; an entry is added at the top of each pass, so table_list[i] lines up with
            // chktb.CheckedItems[i] for the rest of that pass.
            listtable = new ArrayList();
            SqlConnection ms;
            MySqlConnection conn;
            System.Collections.Generic.List<string> table_list = new System.Collections.Generic.List<string>();
            // for automatically login sql server
            if (this.sqlname.Text != "")
            {
                // With a SQL Server login name filled in, ms uses SQL authentication with the
                // escaped user and password. The database is the item selected in lstdb, so with
                // nothing selected SelectedItem.ToString() throws before any connection exists.
                // conn is opened right away, so a bad MySQL login ends the method here.
                ms = new SqlConnection(@"Data Source='" + sqlservername.Trim() + "'; Initial Catalog='" +
                                          this.lstdb.SelectedItem.ToString() + "' ; UID='" + sqlusername +
                                          "' ; Password='" + sqlpassword + "'");
                // The MySQL target database comes from destdb_name with trailing spaces trimmed
                // and the port from connection_check.mysqlport; the same connection string shape
                // is rebuilt for each stored procedure further down.
                conn = new MySqlConnection(" server='" + servername + "'; database='" + this.destdb_name.Text.TrimEnd() +
                                           "';Port='" + connection_check.mysqlport + "'; uid='" + username +
                                           "'; pwd='" + password + "';");
                conn.Open();
            }
            else // for login manually login sql server
            {
                // Without a SQL Server login name, ms uses Windows integrated security against the
                // server typed in MsServer. ms is left closed here; FillSchema opens and closes it
                // on demand in the table loop.
                ms = new SqlConnection(@"Data Source='" + msserver.Trim() + "'; Initial Catalog='" +
                                          this.lstdb.SelectedItem.ToString() + "' ;Integrated Security=True");
                conn = new MySqlConnection(" server='" + servername + "'; database='" + this.destdb_name.Text.TrimEnd() +
                                           "';Port='" + connection_check.mysqlport + "'; uid='" + username +
                                           "'; pwd='" + password + "';");
                conn.Open();
            }

            progressBar1.Minimum = 0; //Sets the minimum value of the progress bar
            progressBar1.Maximum = chktb.CheckedItems.Count; // Set the progress bar maximum value
            // values_tb limits how many checked tables this call processes: with more than one
            // checked item it is half the count, by integer division. Example: 5 checked tables
            // gives 5 / 2 = 2, so with Defination_counter starting at 0 the loop handles items 0
            // and 1 and breaks when the counter reaches 3.
            values_tb = chktb.CheckedItems.Count;
            if (values_tb != 1)
            {
                values_tb = values_tb/2;
            }
            // Walks the checked tables by index. Every early exit (the half-count limit, a stop
            // request, or a skipped item) uses break or continue, so the foreign key, view and
            // procedure stages still run afterwards.
            for (int i = 0; i <= (chktb.CheckedItems.Count - 1); i++)
            {
                // Defination_counter is a form field, so its value carries over between calls; it
                // is zeroed here when the limit is hit and again in the clean-up at the end of the
                // method.
                Defination_counter = Defination_counter + 1;
                if (Defination_counter > values_tb)
                {
                    values_tb = 0;
                    Defination_counter = 0;
                    break;
                }
                // Lets pending UI events run, which is when an event handler elsewhere on the form
                // can set value_verify_stop; a value of 1 ends the table loop and is reset so the
                // next run does not stop at once.
                Application.DoEvents();
                if (value_verify_stop == 1)
                {
                    value_verify_stop = 0;
                    break;
                }
                // Any exception for one table that is not caught deeper is passed to
                // conversion_error with the checked item's text, and the loop moves on to the next
                // table.
                try
                {
                    progressBar1.Visible = true;
                    progressBar1.Show();
                    this.button5.Visible = true;
                    // The status text counts from 1 and is set before the table is converted, so
                    // it reads 1 of N while the first table is still in progress.
                    this.Table_Count.Text = ((i + 1).ToString(CultureInfo.InvariantCulture) + " of " + chktb.CheckedItems.Count + " Table(s) are converted.");
                    // Update the value of the progress bar
                    progressBar1.Value = i;
                    // The whole list is lower-cased after each Add, so the new name is lower case
                    // before bracketing; earlier entries are already bracketed lower-case text and
                    // lower-casing them again leaves them unchanged.
                    table_list.Add(chktb.CheckedItems[i].ToString());
                    table_list = table_list.ConvertAll(x => x.ToLower());
                    // Quotes only the table part in brackets for the SQL Server queries:
                    // sales.orders becomes sales.[orders], and orders becomes [orders]. dot is
                    // reused below to cut the schema from other copies of the name, which works
                    // because every bracket is placed after the dot.
                    int dot = table_list[i].IndexOf(".");
                    if (dot == -1)
                    {
                        table_list[i] = "[" + table_list[i] + "]";
                    }
                    else if (table_list[i].Contains("."))
                    {
                        // Remove(dot + 1) keeps the schema with its dot and Remove(0, dot + 1)
                        // keeps the table part; for sales.orders that gives sales. and orders.
                        String schemaPart = table_list[i].Remove(dot + 1);
                        String tablePart = table_list[i].Remove(0, dot + 1);
                        table_list[i] = schemaPart + "[" + tablePart + "]";
                    }
                    else
                    {
                        table_list[i] = "[" + table_list[i] + "]";
                    }
                    // The SELECT * is never executed for rows: FillSchema with SchemaType.Mapped
                    // fills schemaSet with the columns, their AllowDBNull flags and the primary
                    // key only. If the table cannot be read, the error is reported and the item is
                    // skipped with continue.
                    SqlCommand schemaCmd = new SqlCommand("select * from " + table_list[i], ms);
                    SqlDataAdapter schemaAdapter = new SqlDataAdapter(schemaCmd);
                    DataTable dt = new DataTable();
                    DataSet schemaSet = new DataSet();
                    schemaSet.EnforceConstraints = true;
                    try
                    {
                        schemaAdapter.FillSchema(schemaSet, SchemaType.Mapped);
                        dt = schemaSet.Tables[0];
                    }
                    catch (Exception ex)
                    {
                        conversion_error(chktb.CheckedItems[i].ToString(), ex);
                        continue;
                    }
                    // FillSchema leaves ms in the state it found it; ms is still closed explicitly
                    // so the ms.Open further down always starts from a closed connection.
                    if (ms.State == ConnectionState.Open)
                    {
                        ms.Close();
                    }
                    // tableName is the MySQL name: brackets removed and trimmed, then cut to its
                    // first 63 characters, so a 70-character name keeps characters 0 to 62 and a
                    // 63-character name is unchanged.
                    string tableName = table_list[i].Replace("[", string.Empty);
                    tableName = tableName.Replace("]", string.Empty);

                    tableName = tableName.Trim();
                    if (tableName.Length >= 63)
                    {
                        tableName = tableName.Remove(63);
                    }
                    string createQuery = "";

                    // With radioButton1 checked the schema stays in the MySQL table name, so
                    // sales.orders is created as the single identifier `sales.orders`; otherwise
                    // only the text after the first dot is used, giving `orders`. The index and
                    // foreign key stages below make the same choice so their table names match.
                    if (this.radioButton1.Checked)
                    {
                        createQuery = "Create Table  `" + tableName.TrimEnd() + "` (";
                    }
                    else
                    {
                        int schemaDot = tableName.IndexOf(".");
                        if (schemaDot == -1)
                        {
                            createQuery = "Create Table  `" + tableName.TrimEnd() + "` (";
                        }
                        else
                        {
                            tableName = tableName.Remove(0, schemaDot + 1);
                            createQuery = "Create Table  `" + tableName.TrimEnd() + "` (";
                        }
                    }

                    // dataTypes and lengths are parallel lists with one entry per column in
                    // ordinal order; entry k of each describes the same column.
                    ArrayList dataTypes = new ArrayList();
                    ArrayList lengths = new ArrayList();
                    // Builds the plain table name for the information_schema filter. Trace for
                    // sales.[orders]: brackets become spaces giving sales. orders with a trailing
                    // space, Trim, then Remove(0, dot + 1) leaves a leading space before orders,
                    // and the final Trim gives orders.
                    string selectsqltable = (table_list[i].Replace("[", " ").Replace("]", " "));
                    selectsqltable = selectsqltable.Trim();
                    if (dot == -1)
                    {
                        selectsqltable = selectsqltable ?? "";
                    }
                    else
                    {
                        selectsqltable = selectsqltable.Remove(0, dot + 1);
                    }

                    selectsqltable = selectsqltable.Trim();

                    // Reads each column's type name and character length ordered by ordinal
                    // position, filtered by table name and schema; the schema is the text before
                    // the dot, or dbo when the checked name has no schema.
                    SqlCommand columnCmd =
                        new SqlCommand(
                            "select data_type,character_maximum_length  from information_schema.columns where " +
                            " table_name = @table_name and table_schema = @table_schema order by ordinal_position ;");
                    columnCmd.Parameters.AddWithValue("@table_name", selectsqltable);
                    columnCmd.Parameters.AddWithValue("@table_schema", dot == -1 ? "dbo" : table_list[i].Remove(dot));
                    columnCmd.Connection = ms;
                    // ms was closed above, so it is opened here for the reader; the reader is not
                    // closed on its own and stays open until ms is closed further down.
                    ms.Open();
                    SqlDataReader columnReader = columnCmd.ExecuteReader();
                    while (columnReader.Read())
                    {
                        // A NULL character_maximum_length, as for int columns, becomes an empty
                        // string through ToString, which the size parsing below reads as 0.
                        dataTypes.Add(columnReader[0].ToString());
                        lengths.Add(columnReader[1].ToString());
                    }
                    {
                        // Each block below swaps every exact, case-sensitive match of one SQL
                        // Server type name for a MySQL name at the same position, so the column
                        // order is kept. The blocks run in sequence and their order matters:
                        // tinyint becomes int before bit becomes tinyint, so bit columns end up as
                        // tinyint and original tinyint columns as int.
                        while (dataTypes.Contains("tinyint"))
                        {
                            int position = dataTypes.IndexOf("tinyint");
                            dataTypes.RemoveAt(position);
                            dataTypes.Insert(position, "int");
                        }
                    }
                    {
                        // geography, binary, sql_variant and timestamp all become blob; image
                        // becomes longblob. Their lengths from information_schema are still
                        // appended later, and the clean-up passes decide which length suffixes
                        // survive.
                        while (dataTypes.Contains("geography"))
                        {
                            int position = dataTypes.IndexOf("geography");
                            dataTypes.RemoveAt(position);
                            dataTypes.Insert(position, "blob");
                        }
                    }
                    {
                        while (dataTypes.Contains("bit"))
                        {
                            int position = dataTypes.IndexOf("bit");
                            dataTypes.RemoveAt(position);
                            dataTypes.Insert(position, "tinyint");
                        }
                    }
                    {
                        // sysname and hierarchyid become varchar types whose size is already part
                        // of the name, while ntext becomes text and xml becomes longtext.
                        while (dataTypes.Contains("sysname"))
                        {
                            int position = dataTypes.IndexOf("sysname");
                            dataTypes.RemoveAt(position);
                            dataTypes.Insert(position, "varchar(160)");
                        }
                    }
                    {
                        while (dataTypes.Contains("numeric"))
                        {
                            int position = dataTypes.IndexOf("numeric");
                            dataTypes.RemoveAt(position);
                            dataTypes.Insert(position, "double");
                        }
                    }
                    {
                        while (dataTypes.Contains("image"))
                        {
                            int position = dataTypes.IndexOf("image");
                            dataTypes.RemoveAt(position);
                            dataTypes.Insert(position, "longblob");
                        }
                    }
                    {
                        while (dataTypes.Contains("binary"))
                        {
                            int position = dataTypes.IndexOf("binary");
                            dataTypes.RemoveAt(position);
                            dataTypes.Insert(position, "blob");
                        }
                    }
                    {
                        while (dataTypes.Contains("ntext"))
                        {
                            int position = dataTypes.IndexOf("ntext");
                            dataTypes.RemoveAt(position);
                            dataTypes.Insert(position, "text");
                        }
                    }
                    {
                        while (dataTypes.Contains("smalldecimal"))
                        {
                            int position = dataTypes.IndexOf("smalldecimal");
                            dataTypes.RemoveAt(position);
                            dataTypes.Insert(position, "float");
                        }
                    }
                    {
                        while (dataTypes.Contains("xml"))
                        {
                            int position = dataTypes.IndexOf("xml");
                            dataTypes.RemoveAt(position);
                            dataTypes.Insert(position, "longtext");
                        }
                    }
                    {
                        while (dataTypes.Contains("sql_variant"))
                        {
                            int position = dataTypes.IndexOf("sql_variant");
                            dataTypes.RemoveAt(position);
                            dataTypes.Insert(position, "blob");
                        }
                    }
                    {
                        // smallmoney is replaced before money; because ArrayList matching is by
                        // whole string, not substring, the order of these two blocks does not
                        // change either result.
                        while (dataTypes.Contains("smallmoney"))
                        {
                            int position = dataTypes.IndexOf("smallmoney");
                            dataTypes.RemoveAt(position);
                            dataTypes.Insert(position, "double");
                        }
                    }
                    {
                        while (dataTypes.Contains("money"))
                        {
                            int position = dataTypes.IndexOf("money");
                            dataTypes.RemoveAt(position);
                            dataTypes.Insert(position, "double");
                        }
                    }
                    {
                        while (dataTypes.Contains("timestamp"))
                        {
                            int position = dataTypes.IndexOf("timestamp");
                            dataTypes.RemoveAt(position);
                            dataTypes.Insert(position, "blob");
                        }
                    }
                    {
                        while (dataTypes.Contains("hierarchyid"))
                        {
                            int position = dataTypes.IndexOf("hierarchyid");
                            dataTypes.RemoveAt(position);
                            dataTypes.Insert(position, "varchar(255)");
                        }
                    }
                    {
                        while (dataTypes.Contains("numeric"))
                        {
                            int position = dataTypes.IndexOf("numeric");
                            dataTypes.RemoveAt(position);
                            dataTypes.Insert(position, "float");
                        }
                    }
                    {
                        // decimal becomes float; information_schema reports no character length
                        // for decimal, so no size from that column is appended.
                        while (dataTypes.Contains("decimal"))
                        {
                            int position = dataTypes.IndexOf("decimal");
                            dataTypes.RemoveAt(position);
                            dataTypes.Insert(position, "float");
                        }
                    }
                    {
                        // datetime2, smalldatetime and datetimeoffset all fall back to plain
                        // datetime, so the MySQL column keeps neither the datetime2 precision nor
                        // the datetimeoffset offset.
                        while (dataTypes.Contains("datetime2"))
                        {
                            int position = dataTypes.IndexOf("datetime2");
                            dataTypes.RemoveAt(position);
                            dataTypes.Insert(position, "datetime");
                        }
                    }
                    {
                        while (dataTypes.Contains("smalldatetime"))
                        {
                            int position = dataTypes.IndexOf("smalldatetime");
                            dataTypes.RemoveAt(position);
                            dataTypes.Insert(position, "datetime");
                        }
                    }
                    {
                        while (dataTypes.Contains("datetimeoffset"))
                        {
                            int position = dataTypes.IndexOf("datetimeoffset");
                            dataTypes.RemoveAt(position);
                            dataTypes.Insert(position, "datetime");
                        }
                    }

                    // Closes ms now that dataTypes and lengths are filled; the open column reader
                    // goes with it.
                    if (ms.State == ConnectionState.Open)
                    {
                        ms.Close();
                    }
                    // Pairs each DataTable column from FillSchema with the entry at the same index
                    // in dataTypes and lengths; both follow the table's column order. The inner
                    // while runs at most once per column because of the break at its end, and adds
                    // nothing once columnIndex reaches the number of type rows.
                    int count = dataTypes.Count;
                    int columnIndex = 0;
                    int size;
                    // conv is set to 1 whenever a long character column is written with its full
                    // length or as a text type; it tells the primary key section to leave the
                    // primary key out for this table.
                    int conv = 0;
                    string columnType = "";
                    foreach (DataColumn dc in dt.Columns)
                    {
                        while (columnIndex < count)
                        {
                            #region check column length MySql accept value =255

                            try
                            {
                                // size is the parsed length, or 0 when the length was NULL. A
                                // non-numeric length makes Convert.ToInt32 throw, and the empty
                                // catch below then drops this column's type text, leaving only its
                                // null clause.
                                string lengthText = lengths[columnIndex].ToString();

                                if (lengthText != "")
                                {
                                    size = Convert.ToInt32(lengthText);
                                }
                                else
                                {
                                    size = 0;
                                }

                                // Only char, nchar, varchar and nvarchar columns of 256 or more
                                // characters take the special path; every other column, including
                                // one with a length of -1, falls to the plain type(length) form.
                                if ((dataTypes[columnIndex].ToString().ToLower() == "varchar" && size >= 256) ||
                                    (dataTypes[columnIndex].ToString().ToLower() == "nvarchar" && size >= 256) ||
                                    (dataTypes[columnIndex].ToString().ToLower() == "char" && size >= 256) ||
                                    (dataTypes[columnIndex].ToString().ToLower() == "nchar" && size >= 256))
                                {
                                    // connection_check.message_value and constraint_value carry
                                    // the choice for long columns. With message_value 4 the stored
                                    // constraint_value is applied with no prompt; otherwise a
                                    // Constraint_limit dialog is shown and constraint_value is
                                    // read after it closes.
                                    if (connection_check.message_value == 4) // No message (Cancel)
                                    {
                                        // Option 1 keeps the full length: char and nchar become
                                        // text with their length, so char(300) becomes text(300),
                                        // while varchar and nvarchar keep their own name, as in
                                        // varchar(1000).
                                        if (connection_check.constraint_value == 1) // Increase Column With Size
                                        {
                                            if (dataTypes[columnIndex].ToString().ToLower() == "char" && size >= 256)
                                            {
                                                columnType = dataTypes[columnIndex].ToString().ToLower();
                                                columnType = columnType.Replace("char", "text");
                                                createQuery = createQuery + " `" + dc.ColumnName.ToLower().Trim() + "` " + columnType +
                                                       "(" +
                                                       lengths[columnIndex] + ") ";
                                                conv = 1;
                                            }
                                            else if (dataTypes[columnIndex].ToString().ToLower() == "nchar" && size >= 256)
                                            {
                                                columnType = dataTypes[columnIndex].ToString().ToLower();
                                                columnType = columnType.Replace("nchar", "text");
                                                createQuery = createQuery + " `" + dc.ColumnName.ToLower().Trim() + "` " + columnType +
                                                       "(" +
                                                       lengths[columnIndex] + ") ";
                                                conv = 1;
                                            }
                                            else
                                            {
                                                createQuery = createQuery + " `" + dc.ColumnName.ToLower().Trim() + "` " +
                                                       dataTypes[columnIndex] +
                                                       "(" + lengths[columnIndex] + ") ";
                                                conv = 1;
                                            }
                                        }
                                        // Option 2 keeps the type but fixes the length at 255, so
                                        // nvarchar(1000) becomes nvarchar(255); conv is not set,
                                        // so the primary key can still be added for this table.
                                        if (connection_check.constraint_value == 2) // Fix Column
                                        {
                                            size = 255;
                                            createQuery = createQuery + " `" + dc.ColumnName.ToLower().Trim() + "` " +
                                                   dataTypes[columnIndex] + "(" +
                                                   size + ") ";
                                        }
                                        // Option 3 turns every long character type into a text
                                        // type with its length: char and nchar become text, and
                                        // the Replace on varchar turns varchar into text and
                                        // nvarchar into ntext, which the pass after lower-casing
                                        // changes to text.
                                        if (connection_check.constraint_value == 3) // truncate The Data
                                        {
                                            if (dataTypes[columnIndex].ToString().ToLower() == "char")
                                            {
                                                columnType = dataTypes[columnIndex].ToString().ToLower();
                                                columnType = columnType.Replace("char", "text");
                                                createQuery = createQuery + " `" + dc.ColumnName.ToLower().Trim() + "` " + columnType +
                                                       "(" +
                                                       lengths[columnIndex] + ") ";
                                                conv = 1;
                                            }
                                            else if (dataTypes[columnIndex].ToString().ToLower() == "nchar" && size >= 256)
                                            {
                                                columnType = dataTypes[columnIndex].ToString().ToLower();
                                                columnType = columnType.Replace("nchar", "text");
                                                createQuery = createQuery + " `" + dc.ColumnName.ToLower().Trim() + "` " + columnType +
                                                       "(" +
                                                       lengths[columnIndex] + ") ";
                                                conv = 1;
                                            }
                                            else
                                            {
                                                columnType = dataTypes[columnIndex].ToString().ToLower();
                                                columnType = columnType.Replace("varchar", "text");
                                                createQuery = createQuery + " `" + dc.ColumnName.ToLower().Trim() + "` " + columnType +
                                                       "(" +
                                                       lengths[columnIndex] + ") ";
                                                conv = 1;
                                            }
                                        }
                                    }
                                    else
                                    {
                                        // ShowDialog is modal, so the loop waits until the dialog
                                        // closes; with prompting on, the dialog appears once for
                                        // every long column of every table, and the three branches
                                        // after it apply the same rules as above to the value
                                        // chosen.
                                        Constraint_limit c_limit = new Constraint_limit();
                                        c_limit.ShowDialog();
                                        if (connection_check.constraint_value == 1) // Increase Column With Size
                                        {
                                            if (dataTypes[columnIndex].ToString().ToLower() == "char" && size >= 256)
                                            {
                                                columnType = dataTypes[columnIndex].ToString().ToLower();
                                                columnType = columnType.Replace("char", "text");
                                                createQuery = createQuery + " `" + dc.ColumnName.ToLower().Trim() + "` " + columnType +
                                                       "(" +
                                                       lengths[columnIndex] + ") ";
                                                conv = 1;
                                            }
                                            else if (dataTypes[columnIndex].ToString().ToLower() == "nchar" && size >= 256)
                                            {
                                                columnType = dataTypes[columnIndex].ToString().ToLower();
                                                columnType = columnType.Replace("nchar", "text");
                                                createQuery = createQuery + " `" + dc.ColumnName.ToLower().Trim() + "` " + columnType +
                                                       "(" +
                                                       lengths[columnIndex] + ") ";
                                                conv = 1;
                                            }
                                            else
                                            {
                                                createQuery = createQuery + " `" + dc.ColumnName.ToLower().Trim() + "` " +
                                                       dataTypes[columnIndex] +
                                                       "(" + lengths[columnIndex] + ") ";
                                                conv = 1;
                                            }
                                        }
                                        if (connection_check.constraint_value == 2) // Fix Column
                                        {
                                            size = 255;
                                            createQuery = createQuery + " `" + dc.ColumnName.ToLower().Trim() + "` " +
                                                   dataTypes[columnIndex] + "(" +
                                                   size + ") ";
                                        }
                                        if (connection_check.constraint_value == 3) // truncate The Data
                                        {
                                            if ((dataTypes[columnIndex].ToString().ToLower()) == "char")
                                            {
                                                columnType = dataTypes[columnIndex].ToString().ToLower();
                                                columnType = columnType.Replace("char", "text");
                                                createQuery = createQuery + " `" + dc.ColumnName.ToLower().Trim() + "` " + columnType +
                                                       "(" +
                                                       lengths[columnIndex] + ") ";
                                                conv = 1;
                                            }
                                            else if (dataTypes[columnIndex].ToString().ToLower() == "nchar" && size >= 256)
                                            {
                                                columnType = dataTypes[columnIndex].ToString().ToLower();
                                                columnType = columnType.Replace("nchar", "text");
                                                createQuery = createQuery + " `" + dc.ColumnName.ToLower().Trim() + "` " + columnType +
                                                       "(" +
                                                       lengths[columnIndex] + ") ";
                                                conv = 1;
                                            }
                                            else
                                            {
                                                columnType = dataTypes[columnIndex].ToString().ToLower();
                                                columnType = columnType.Replace("varchar", "text");
                                                createQuery = createQuery + " `" + dc.ColumnName.ToLower().Trim() + "` " + columnType +
                                                       "(" +
                                                       lengths[columnIndex] + ") ";
                                                conv = 1;
                                            }
                                        }
                                    }
                                }
                                else
                                {
                                    // Every other column is written as name type(length), with the
                                    // name lower-cased, trimmed and backtick-quoted. A NULL length
                                    // yields an empty pair, for example `id` int(), which the
                                    // clean-up after the loop strips to int.
                                    createQuery = createQuery + " `" + dc.ColumnName.ToLower().Trim() + "` " + dataTypes[columnIndex] + "(" +
                                           lengths[columnIndex] + ") ";
                                }
                                columnType = "";
                            }
                            catch
                            {
                            }
                            #endregion

                            #region "MySQLAllowNull"
                            // Nullability comes from the FillSchema column, not from
                            // information_schema; each column definition ends with a comma, and
                            // the last one is trimmed after the loop.
                            if (dc.AllowDBNull == false)
                            {
                                createQuery = createQuery + " Not Null,";
                            }
                            else if (dc.AllowDBNull == true)
                            {
                                createQuery = createQuery + "Null,";
                            }
                            else
                            {
                                createQuery = createQuery + " ,";
                            }
                            #endregion

                            // The break makes the while act as a single if, so each DataTable
                            // column consumes exactly one type entry.
                            columnIndex = columnIndex + 1;
                            break;
                        }
                    }

                    // Strips length suffixes that these MySQL types take without a size;
                    // 2147483647 equals int.MaxValue. A length of -1 is instead rewritten to
                    // (3999), a marker that the replacements after lower-casing turn into
                    // longblob, longtext, blob, geometry or text.
                    if (createQuery.Contains("(2147483647)"))
                    {
                        createQuery = createQuery.Replace("(2147483647)", "");
                    }
                    if (createQuery.Contains("()"))
                    {
                        createQuery = createQuery.Replace("()", "");
                    }
                    if (createQuery.Contains("(-1)"))
                    {
                        createQuery = createQuery.Replace("(-1)", "(3999)");
                    }
                    if (createQuery.Contains("(892)"))
                    {
                        createQuery = createQuery.Replace("(892)", "");
                    }
                    if (createQuery.Contains("(1073741823)"))
                    {
                        createQuery = createQuery.Replace("(1073741823)", "");
                    }
                    dataTypes.Clear();
                    // Removes trailing commas and newlines so the column list ends cleanly before
                    // the primary key or the closing parenthesis is added.
                    createQuery = createQuery.TrimEnd(',', '\n');
                    #region "PRIMARY KEY"

                    // When label8 holds true3 both the primary key section and the index stage are
                    // skipped, and the table is created with columns only.
                    if (!(label8.Text == "true3"))
                    {
                        // ms is closed and then reopened, so the sp_helpindex call below starts on
                        // a connection that is known to be open.
                        if (ms.State == ConnectionState.Open)
                        {
                            ms.Close();
                        }
                        if (ms.State == ConnectionState.Closed)
                        {
                            ms.Open();
                        }
                        // A table with any column rewritten under option 1 or 3 gets no primary
                        // key at all; conv is reset here for the next table.
                        if (conv == 1)
                        {
                            conv = 0;
                        }
                        else
                        {
                            // sp_helpindex is called only when FillSchema found a primary key; it
                            // returns one row per index with its name, description and key column
                            // list, and the loop keeps the rows that describe the primary key.
                            if (dt.PrimaryKey.Length > 0)
                            {
                                SqlCommand primaryKeyCmd = new SqlCommand(" EXEC sys.sp_helpindex @objname = @objname ", ms);
                                primaryKeyCmd.Parameters.AddWithValue("@objname", table_list[i]);
                                SqlDataReader primaryKeyReader = primaryKeyCmd.ExecuteReader();
                                ArrayList indexRow = new ArrayList();
                                while (primaryKeyReader.Read())
                                {
                                    indexRow.Add(primaryKeyReader[0]);
                                    indexRow.Add(primaryKeyReader[1]);
                                    indexRow.Add(primaryKeyReader[2]);
                                    string keyColumns = "";
                                    // Turns the key list into backtick-quoted names: id, code
                                    // splits on commas into id and a space-led code, and after
                                    // TrimStart and the final TrimEnd the result is `id`, `code`
                                    // with a leading space.
                                    keyColumns = indexRow[2].ToString();
                                    try
                                    {
                                        string[] separatingChars = { "," };
                                        string[] words = keyColumns.Split(separatingChars,
                                                                     StringSplitOptions.RemoveEmptyEntries);
                                        string quotedColumns = string.Empty;
                                        int wordIndex;
                                        for (wordIndex = 0; wordIndex < words.Length; wordIndex++)
                                        {
                                            quotedColumns = quotedColumns + " `" + words[wordIndex].Replace(",", string.Empty).TrimStart() +
                                                   "`,";
                                        }
                                        quotedColumns = quotedColumns.TrimEnd(',');
                                        indexRow[2] = quotedColumns;
                                    }
                                    catch
                                    {
                                    }
                                    // A nonclustered primary key matches on the three words
                                    // anywhere in the description; a clustered one matches only
                                    // the exact phrase ending in located on primary, so a
                                    // clustered primary key on another filegroup adds no key.
                                    if ((indexRow[1].ToString().ToLower()).Contains("nonclustered") &&
                                        (indexRow[1].ToString().ToLower()).Contains("unique") &&
                                        (indexRow[1].ToString().ToLower()).Contains("primary key"))
                                    {
                                        createQuery = createQuery + " , Primary key (" + indexRow[2] + ")";
                                    }
                                    else if ((indexRow[1].ToString().ToLower()).Contains(
                                        "clustered, unique, primary key located on primary"))
                                    {
                                        createQuery = createQuery + " , Primary key (" + indexRow[2] + ")";
                                    }
                                    indexRow.Clear();
                                }
                            }
                        }

                        // Removes any (-) that sp_helpindex attached to a key column name, so the
                        // key list contains only quoted names.
                        if (createQuery.Contains("(-)"))
                        {
                            createQuery = createQuery.Replace("(-)", "");
                        }
                        createQuery = createQuery + " ,";
                    }
                    #endregion
                    if (ms.State == ConnectionState.Open)
                    {
                        ms.Close();
                    }
                    // Closes the column list; if no column text was written the statement ends in
                    // (), which the pass below strips, and the resulting CREATE TABLE fails in
                    // MySQL and is reported for this table.
                    createQuery = createQuery.TrimEnd(',');
                    createQuery = createQuery + ")";

                    // Lower-cases the whole statement one character at a time, so table, column
                    // and key names reach MySQL in lower case and the replacements below can match
                    // lower-case type names.
                    string lowered = "";
                    foreach (char ch in createQuery)
                    {
                        lowered = lowered + (char.ToLower(ch));
                    }
                    createQuery = lowered;

                    if (createQuery.Contains("()"))
                    {
                        createQuery = createQuery.Replace("()", "");
                    }
                    // Removes any zero length suffix and turns the (3999) marker on blob and
                    // longtext into the bare type.
                    if (createQuery.Contains("(0)"))
                    {
                        createQuery = createQuery.Replace("(0)", "");
                    }
                    if (createQuery.Contains("blob(3999)"))
                    {
                        createQuery = createQuery.Replace("blob(3999)", "blob");
                    }
                    if (createQuery.Contains("ntext"))
                    {
                        createQuery = createQuery.Replace("ntext", "text");
                    }
                    // uniqueidentifier is stored as varchar(64), and varbinary with the (3999)
                    // marker becomes longblob.
                    createQuery = createQuery.Replace("uniqueidentifier", "varchar(64)");
                    createQuery = createQuery.Replace("varbinary(3999)", "longblob");
                    createQuery = createQuery.Replace("varbinary(-1)", "longblob");
                    if (createQuery.Contains("longtext(3999)"))
                    {
                        createQuery = createQuery.Replace("longtext(3999)", "longtext");
                    }

                    // check whether the MySql major version is 5 or later

                    int verify_version = 0;

                    string versionText = "";

                    // Reads the server version to choose type fallbacks; the text before the first
                    // dot is the major version, so 8.0.33 gives 8 and 10.11.2 gives 10. A version
                    // string with no dot keeps only its first character.
                    MySqlCommand versionCmd = new MySqlCommand("Select Version();", conn);

                    MySqlDataReader versionReader = versionCmd.ExecuteReader();
                    if (versionReader.Read())
                    {
                        versionText = versionReader[0].ToString();
                        int version_dot = versionText.IndexOf(".");
                        versionText = version_dot > 0 ? versionText.Remove(version_dot) : versionText.Remove(1);
                    }

                    // The version reader is left open, and conn is closed and reopened before the
                    // CREATE TABLE runs on it; this happens once per table.
                    conn.Close();
                    conn.Open();

                    // If no version row came back, versionText is empty and Convert.ToInt32
                    // throws, which ends this table through the catch around the table body.
                    verify_version = Convert.ToInt32(versionText);

                    // Below major version 5, geometry(3999) becomes text and every nvarchar
                    // becomes varchar; from version 5 on geometry keeps its own name.
                    // nvarchar(3999) is replaced before varchar(3999) because the shorter text
                    // also occurs inside the longer one.
                    if (verify_version < 5)
                    {
                        if (createQuery.Contains("geometry(3999)"))
                        {
                            createQuery = createQuery.Replace("geometry(3999)", "text");
                        }

                        if (createQuery.Contains("nvarchar(3999)"))
                        {
                            createQuery = createQuery.Replace("nvarchar(3999)", "longtext");
                        }
                        if (createQuery.Contains("varchar(3999)"))
                        {
                            createQuery = createQuery.Replace("varchar(3999)", "longtext");
                        }
                        if (createQuery.Contains("nvarchar"))
                        {
                            createQuery = createQuery.Replace("nvarchar", "varchar");
                        }
                    }
                    else
                    {
                        if (createQuery.Contains("geometry(3999)"))
                        {
                            createQuery = createQuery.Replace("geometry(3999)", "geometry");
                        }

                        if (createQuery.Contains("nvarchar(3999)"))
                        {
                            createQuery = createQuery.Replace("nvarchar(3999)", "longtext");
                        }
                        if (createQuery.Contains("varchar(3999)"))
                        {
                            createQuery = createQuery.Replace("varchar(3999)", "longtext");
                        }
                    }

                    versionText = "";
                    verify_version = 0;

                    // The CREATE TABLE runs inside its own try, so a MySQL failure is reported for
                    // this table and its index stage is skipped.
                    MySqlCommand createCmd = new MySqlCommand(createQuery, conn);
                    if (conn.State == System.Data.ConnectionState.Closed)
                    {
                        conn.Open();
                    }
                    lblProg.Text = (table_list[i].Replace("[", "").Replace("]", "") +
                                    ":-Table Conversion in progress, Please wait.");

                    try
                    {
                        // Executing my query
                        createCmd.ExecuteNonQuery();
                        dt.Dispose();
                        dataTypes.Remove(0);
                        lengths.Remove(0);
                        // indexTable repeats the table-name choice made for CREATE TABLE, dropping
                        // the schema unless radioButton1 is checked; unlike tableName it is not
                        // cut to 63 characters.
                        string indexTable = table_list[i].Replace("[", "").Replace("]", "");
                        if (!this.radioButton1.Checked)
                        {
                            int schemaDot = indexTable.IndexOf(".");
                            if (schemaDot != -1)
                            {
                                indexTable = indexTable.Remove(0, schemaDot + 1);
                            }
                        }

                        #region "Create Index"

                        if (ms.State == ConnectionState.Closed)
                        {
                            ms.Open();
                        }
                        // The index stage shares the label8 switch with the primary key section,
                        // and any failure inside it is swallowed so the table still counts as
                        // converted.
                        if (!(label8.Text == "true3"))
                        {
                            try
                            {
                                // Reads the indexes again with sp_helpindex and recreates each one
                                // on conn; the whole key list from the description row is used as
                                // the MySQL column list after brackets are removed.
                                SqlCommand indexCmd = new SqlCommand(" EXEC sys.sp_helpindex @objname = @objname ", ms);
                                indexCmd.Parameters.AddWithValue("@objname", table_list[i]);
                                SqlDataReader indexReader = indexCmd.ExecuteReader();
                                ArrayList indexRow = new ArrayList();
                                string createIndexQuery = "";
                                MySqlCommand createIndexCmd = new MySqlCommand();
                                while (indexReader.Read())
                                {
                                    indexRow.Add(indexReader[0]);
                                    indexRow.Add(indexReader[1]);
                                    indexRow.Add(indexReader[2]);

                                    // Index names longer than 64 characters are cut to their first
                                    // 63; a name of exactly 64 characters is kept as it is.
                                    if (indexRow[0].ToString().Length > 64)
                                    {
                                        indexRow[0] = indexRow[0].ToString().Remove(63);
                                    }

                                    // Rows whose lower-cased name contains pk are skipped, since
                                    // the primary key already went into CREATE TABLE; any other
                                    // index whose name contains those two letters is skipped as
                                    // well.
                                    if ((!(indexRow[0].ToString().ToLower()).Contains("pk")))
                                    {
                                        // The two exact description phrases mark unique indexes
                                        // and produce CREATE UNIQUE INDEX; every other description
                                        // produces a plain CREATE INDEX.
                                        if ((indexRow[1].ToString().ToLower())
                                            .Contains("clustered, unique located on primary"))
                                        {
                                            createIndexQuery = "CREATE  unique INDEX " + indexRow[0] + " ON `" +
                                                             indexTable.Trim() + "` (" +
                                                             indexRow[2] + ");";
                                            createIndexQuery = createIndexQuery.Replace("[", "").Replace("]", "");
                                        }
                                        else if ((indexRow[1].ToString().ToLower()).Contains(
                                            "nonclustered, unique, unique key located on primary"))
                                        {
                                            createIndexQuery = "CREATE  unique INDEX " + indexRow[0] + " ON `" +
                                                             indexTable.Trim() + "` (" +
                                                             indexRow[2] + ");";
                                            createIndexQuery = createIndexQuery.Replace("[", "").Replace("]", "");
                                        }
                                        else
                                        {
                                            createIndexQuery = "CREATE  INDEX " + indexRow[0] + " ON `" +
                                                             indexTable.Trim() + "` (" +
                                                             indexRow[2] + ");";
                                            createIndexQuery = createIndexQuery.Replace("[", "").Replace("]", "");
                                        }
                                        // Each CREATE INDEX runs on conn and a failure is
                                        // swallowed, so one bad index does not stop the rest.
                                        createIndexCmd.Connection = conn;
                                        createIndexCmd.CommandText = createIndexQuery;
                                        try
                                        {
                                            createIndexCmd.ExecuteNonQuery();
                                            indexRow.Clear();
                                        }
                                        catch
                                        {
                                            indexRow.Clear();
                                        }
                                        createIndexQuery = "";
                                    }
                                    indexRow.Clear();
                                }

                            }
                            catch
                            {
                            }

                        }
                        #endregion

                        if (ms.State == ConnectionState.Open)
                        {
                            ms.Close();
                        }
                    }
                    catch (Exception ex)
                    {
                        conversion_error(chktb.CheckedItems[i].ToString(), ex);
                    }
                }
                catch (Exception ex)
                {
                    conversion_error(chktb.CheckedItems[i].ToString(), ex);
                }
            }
            try
            {
                // With radioButton1 checked, table names keep their schema: [sales].[orders] loses
                // its brackets and becomes the single identifier `sales.orders`, matching the
                // names used in CREATE TABLE.
                if (radioButton1.Checked)
                {
                    #region Dependent Table

                    {
                        if (ms.State == ConnectionState.Open)
                        {
                            ms.Close();
                        }
                        if (ms.State == ConnectionState.Closed)
                        {
                            ms.Open();
                        }
                        try
                        {
                            // Lists every foreign key column pair in the SQL Server database, not
                            // only the converted tables, with bracket-quoted schema.table names
                            // and bracket-quoted column names, ordered by referencing table; each
                            // row becomes one ALTER TABLE ADD FOREIGN KEY on conn.
                            string fkey =
                                "SELECT " +
                                "FK      = OBJECT_NAME(pt.constraint_object_id),Referencing_table = QUOTENAME(OBJECT_SCHEMA_NAME(pt.parent_object_id)) + '.' +  QUOTENAME(OBJECT_NAME(pt.parent_object_id)),Referencing_col = QUOTENAME(pc.name),Referenced_table = QUOTENAME(OBJECT_SCHEMA_NAME(pt.referenced_object_id)) + '.' + QUOTENAME(OBJECT_NAME(pt.referenced_object_id)),Referenced_col = QUOTENAME(rc.name) " +
                                "FROM" + " sys.foreign_key_columns AS pt" +
                                " INNER JOIN sys.columns AS pc ON pt.parent_object_id = pc.[object_id] AND pt.parent_column_id = pc.column_id " +
                                " INNER JOIN sys.columns AS rc ON pt.referenced_column_id = rc.column_id AND pt.referenced_object_id = rc.[object_id] order by Referencing_table";

                            SqlCommand foreignKeyCmd = new SqlCommand(fkey, ms);
                            SqlDataReader foreignKeyReader = foreignKeyCmd.ExecuteReader();
                            ArrayList foreignKey = new ArrayList();
                            string alterQuery = "";
                            MySqlCommand alterCmd = new MySqlCommand();
                            while (foreignKeyReader.Read())
                            {
                                foreignKey.Add(foreignKeyReader[0]);
                                foreignKey.Add(foreignKeyReader[1]);
                                foreignKey.Add(foreignKeyReader[2]);
                                foreignKey.Add(foreignKeyReader[3]);
                                foreignKey.Add(foreignKeyReader[4]);
                                // Foreign key names longer than 64 characters are cut to 63; the
                                // name is written without backticks in the ALTER statement.
                                if (foreignKey[0].ToString().Length > 64)
                                {
                                    foreignKey[0] = foreignKey[0].ToString().Remove(63);
                                }
                                alterQuery = "Alter table `" + foreignKey[1].ToString().Replace("[", "").Replace("]", "") + "` ADD FOREIGN KEY " + foreignKey[0] + "(`" + foreignKey[2].ToString().Replace("[", "").Replace("]", "") + "`) REFERENCES `" + foreignKey[3].ToString().Replace("[", "").Replace("]", "") + "`(`" + foreignKey[4].ToString().Replace("[", "").Replace("]", "") + "`) ";
                                // An ALTER that fails, for example because the referenced table
                                // was not converted, is swallowed; only the wait cursor is
                                // switched off.
                                try
                                {
                                    if ((conn.State) == System.Data.ConnectionState.Closed)
                                    {
                                        conn.Open();
                                    }
                                    alterCmd.Connection = conn;
                                    alterCmd.CommandText = alterQuery;
                                    alterCmd.ExecuteNonQuery();
                                }

                                catch
                                {
                                    Application.UseWaitCursor = false;
                                }

                                alterQuery = "";
                                foreignKey.Clear();
                                Application.DoEvents();
                                // fn_no is a form flag checked after each foreign key row, after
                                // DoEvents has let UI events run; a value of 1 stops the stage and
                                // is reset.
                                if (fn_no == 1)
                                {
                                    fn_no = 0;
                                    break;
                                }
                            }
                            // Leaves ms closed and conn freshly reopened, which is the state the
                            // view stage expects.
                            if (ms.State == System.Data.ConnectionState.Open)
                            {
                                ms.Close();
                            }
                            if (conn.State == System.Data.ConnectionState.Open)
                            {
                                conn.Close();
                            }
                            if ((conn.State) == System.Data.ConnectionState.Closed)
                            {
                                conn.Open();
                            }
                        }

                        catch
                        {
                        }

                    }
                    #endregion
                }
                else
                {
                    #region Dependent Table
                    // Without radioButton1, schemas are dropped from table names so they match the
                    // unqualified MySQL tables, and each key is added with ON DELETE CASCADE ON
                    // UPDATE CASCADE.
                    if (ms.State == ConnectionState.Open)
                    {
                        ms.Close();
                    }
                    if (ms.State == ConnectionState.Closed)
                    {
                        ms.Open();
                    }
                    try
                    {
                        string fkey =
                            "SELECT " +
                            "FK      = OBJECT_NAME(pt.constraint_object_id),Referencing_table = QUOTENAME(OBJECT_SCHEMA_NAME(pt.parent_object_id)) + '.' +  QUOTENAME(OBJECT_NAME(pt.parent_object_id)),Referencing_col = QUOTENAME(pc.name),Referenced_table = QUOTENAME(OBJECT_SCHEMA_NAME(pt.referenced_object_id)) + '.' + QUOTENAME(OBJECT_NAME(pt.referenced_object_id)),Referenced_col = QUOTENAME(rc.name) " +
                            "FROM" + " sys.foreign_key_columns AS pt" +
                            " INNER JOIN sys.columns AS pc ON pt.parent_object_id = pc.[object_id] AND pt.parent_column_id = pc.column_id " +
                            " INNER JOIN sys.columns AS rc ON pt.referenced_column_id = rc.column_id AND pt.referenced_object_id = rc.[object_id] order by Referencing_table";
                        SqlCommand foreignKeyCmd = new SqlCommand(fkey, ms);
                        SqlDataReader foreignKeyReader = foreignKeyCmd.ExecuteReader();
                        ArrayList foreignKey = new ArrayList();
                        string alterQuery = "";
                        MySqlCommand alterCmd = new MySqlCommand();
                        while (foreignKeyReader.Read())
                        {
                            foreignKey.Add(foreignKeyReader[0]);
                            foreignKey.Add(foreignKeyReader[1]);
                            foreignKey.Add(foreignKeyReader[2]);
                            foreignKey.Add(foreignKeyReader[3]);
                            foreignKey.Add(foreignKeyReader[4]);

                            // Keeps the text after the first dot, so [sales].[orders] becomes
                            // [orders]; the referenced table is shortened the same way just below.
                            if (foreignKey[1].ToString().Contains("."))
                            {
                                int posTable = foreignKey[1].ToString().IndexOf(".");
                                if (posTable == -1)
                                {
                                    foreignKey[1] = foreignKey[1];
                                }
                                else
                                {
                                    foreignKey[1] = foreignKey[1].ToString().Remove(0, posTable + 1);
                                }
                            }
                            if (foreignKey[3].ToString().Contains("."))
                            {
                                int posRefTable = foreignKey[3].ToString().IndexOf(".");
                                if (posRefTable == -1)
                                {
                                    foreignKey[3] = foreignKey[3];
                                }
                                else
                                {
                                    foreignKey[3] = foreignKey[3].ToString().Remove(0, posRefTable + 1);
                                }
                            }
                            if (foreignKey[0].ToString().Length > 64)
                            {
                                try
                                {
                                    foreignKey[0] = foreignKey[0].ToString().Remove(63);
                                }
                                catch
                                {
                                }
                            }
                            // Brackets are removed and any leftover dbo. prefix is dropped before
                            // the names are backtick-quoted; the statement ends with a semicolon,
                            // unlike the schema-keeping variant.
                            alterQuery = "Alter table `" + foreignKey[1].ToString().Replace("[", "").Replace("]", "").Replace("dbo.", "") + "` ADD FOREIGN KEY " + foreignKey[0] + "(`" + foreignKey[2].ToString().Replace("[", "").Replace("]", "") + "`) REFERENCES `" + foreignKey[3].ToString().Replace("[", "").Replace("]", "").Replace("dbo.", "") + "`(`" + foreignKey[4].ToString().Replace("[", "").Replace("]", "") + "`) ON DELETE CASCADE ON UPDATE CASCADE;";
                            {
                                // Failures are swallowed per key, and the fn_no check after each
                                // row gives the user a way to stop the stage.
                                alterCmd.Connection = conn;
                                alterCmd.CommandText = alterQuery;
                                try
                                {
                                    alterCmd.ExecuteNonQuery();
                                }

                                catch
                                {
                                    Application.UseWaitCursor = false;
                                }

                                alterQuery = "";
                                foreignKey.Clear();
                                Application.DoEvents();
                                if (fn_no == 1)
                                {
                                    fn_no = 0;
                                    break;
                                }
                            }
                        }
                        if (ms.State == System.Data.ConnectionState.Open)
                        {
                            ms.Close();
                        }
                        if (conn.State == System.Data.ConnectionState.Open)
                        {
                            conn.Close();
                        }
                        if ((conn.State) == System.Data.ConnectionState.Closed)
                        {
                            conn.Open();
                        }
                    }
                    catch
                    {
                    }
                    #endregion
                }
            }
            catch
            {
            }
            // ms is reopened for the view stage and stays open across all view queries.
            if (ms.State == ConnectionState.Closed)
            {
                ms.Open();
            }
            #region View,SP & function
            try
            {
                // Views are converted only when label6 holds true1; the names come from
                // connection_check.View_ArrayList and the count from connection_check.total_views.
                if (label6.Text == "true1")
                {
                    for (int j2 = 0; j2 < connection_check.total_views; j2++)
                    {
                        // value_verify_stop 2 cancels the view stage, hides the progress controls
                        // and buttons, and resets the flag.
                        if (value_verify_stop == 2)
                        {
                            progressBar1.Visible = false;
                            progressBar2.Visible = false;
                            button4.Visible = false;
                            button5.Visible = false;
                            Table_Count.Visible = false;
                            lblProg.Visible = false;
                            label4.Visible = false;
                            value_verify_stop = 0;
                            break;
                        }
                        // VIEW_DEFINITION holds the view's CREATE VIEW text, which is sent to
                        // MySQL after light edits. Only TABLE_NAME is filtered, so when two
                        // schemas have a view of that name, the first row read is used.
                        SqlCommand viewCmd = new SqlCommand(
                            "SELECT VIEW_DEFINITION FROM   INFORMATION_SCHEMA.VIEWS where TABLE_NAME=@view_name", ms);
                        viewCmd.Parameters.AddWithValue("@view_name", Convert.ToString(connection_check.View_ArrayList[j2]));
                        SqlDataReader viewReader = viewCmd.ExecuteReader();
                        ArrayList definitions = new ArrayList();
                        if (viewReader.Read())
                        {
                            definitions.Add(viewReader[0]);
                        }
                        // The reader is closed before the next view's query, because ms stays open
                        // through the whole loop.
                        viewReader.Close();
                        string viewDefinition = "";

                        // Trace: CREATE VIEW [dbo].[V1] AS SELECT * FROM dbo.T. The case-sensitive
                        // dbo. removal changes only dbo.T to T, brackets become backticks,
                        // everything is lower-cased, and removing `dbo`. leaves create view `v1`
                        // as select * from t. When no row was read, definitions[0] throws and
                        // viewDefinition stays empty.
                        try
                        {
                            viewDefinition = definitions[0].ToString().Replace("dbo.", "").Replace("[", "`").Replace("]",
                                                                                                             "`")
                                .ToLower();
                            viewDefinition = viewDefinition.Replace("`dbo`.", string.Empty);
                        }
                        catch
                        {
                        }
                        // The edited text runs on conn; a MySQL failure is swallowed per view, and
                        // only the wait cursor is turned off.
                        MySqlCommand createViewCmd = new MySqlCommand(viewDefinition, conn);
                        try
                        {
                            createViewCmd.ExecuteNonQuery();
                        }

                        catch
                        {
                            Application.UseWaitCursor = false;
                        }

                        System.Windows.Forms.Application.DoEvents();
                        if (fn_no == 1)
                        {
                            fn_no = 0;
                            break;
                        }
                    }
                }
            }
            catch
            {
            }
            #endregion
            #region "stored procedure"

            // Stored procedures are converted only when connection_check.st_properties is 1; the
            // whole stage sits in one try, so an error outside the per-procedure try ends it
            // without a report.
            if (connection_check.st_properties == 1)
            {
                try
                {
                    // Both connections are cycled so the stage starts with conn and ms open.
                    if (conn.State == System.Data.ConnectionState.Open)
                    {
                        conn.Close();
                    }
                    if (conn.State == System.Data.ConnectionState.Closed)
                    {
                        conn.Open();
                    }
                    if (ms.State == System.Data.ConnectionState.Open)
                    {
                        ms.Close();
                    }
                    if (ms.State == System.Data.ConnectionState.Closed)
                    {
                        ms.Open();
                    }
                    ArrayList procedures = new ArrayList();
                    // Lists procedure names in name order, leaving out names matching sp_% and
                    // dt_%; in LIKE the underscore matches any single character, so these patterns
                    // exclude every name that starts with sp or dt and has at least three
                    // characters.
                    string procListQuery =
                        "SELECT name FROM sys.procedures WHERE [type] = 'P' AND name NOT LIKE 'sp_%' AND name NOT LIKE 'dt_%' ORDER BY name ASC;";
                    SqlDataReader dr = new SqlCommand(procListQuery, ms).ExecuteReader();
                    while (dr.Read())
                    {
                        procedures.Add(dr[0].ToString());
                    }
                    if (ms.State == System.Data.ConnectionState.Open)
                    {
                        ms.Close();
                    }
                    // Each procedure is converted on its own: its definition is read, rewritten by
                    // a long series of text passes, and executed on a new MySQL connection; an
                    // exception for one procedure is reported and the next one starts.
                    for (int k = 0; k < procedures.Count; k++)
                    {
                        try
                        {
                        progressBar1.Minimum = this.window_auth_value; //Sets the minimum value of the progress bar
                        progressBar1.Maximum = procedures.Count;
                        // ms is closed at the end of every pass, so it is reopened here for each
                        // procedure's definition query.
                        if ((ms.State) == System.Data.ConnectionState.Closed)
                        {
                            ms.Open();
                        }
                        string procName = procedures[k].ToString();
                        // The definition is looked up as dbo.<name>, so a procedure in another
                        // schema returns no row; procText then stays empty and the Insert further
                        // down throws, which is reported for that procedure.
                        SqlCommand definitionCmd =
                            new SqlCommand(
                                "SELECT definition FROM sys.sql_modules WHERE [object_id] = OBJECT_ID(@procedure_name)", ms);
                        definitionCmd.Parameters.AddWithValue("@procedure_name", "dbo." + procName);
                        SqlDataReader definitionReader = definitionCmd.ExecuteReader();
                        string procText = "";
                        if (definitionReader.Read())
                        {
                            procText = procText + "\n";
                            procText = procText + definitionReader[0].ToString();
                            definitionReader.Close();
                        }

                        // Lower-cases the definition so every later match can use lower-case
                        // keywords; identifiers are lower-cased as well.
                        string lowered = "";
                        {
                            foreach (char ch in procText)
                            {
                                lowered = lowered + (char.ToLower(ch));
                            }
                        }
                        procText = lowered;
                        string nocountOnText = "";
                        // Lines containing set nocount on; are commented out with a leading # so
                        // MySQL ignores them; the extra newline adds a blank line after each such
                        // line. set nocount off; is handled the same way below.
                        if (procText.Contains("set nocount on;"))
                        {
                            string line = "";
                            StringReader reader = new StringReader(procText);
                            while ((line = reader.ReadLine()) != null)
                            {
                                if (line.Contains("set nocount on;"))
                                {
                                    line = "# " + line + "\n";
                                }
                                nocountOnText = nocountOnText + line + System.Environment.NewLine;
                            }
                            nocountOnText = nocountOnText + System.Environment.NewLine;
                            procText = nocountOnText;
                        }

                        string nocountOffText = "";

                        if (procText.Contains("set nocount off;"))
                        {
                            string line = "";
                            StringReader reader = new StringReader(procText);
                            while ((line = reader.ReadLine()) != null)
                            {
                                if (line.Contains("set nocount off;"))
                                {
                                    line = "# " + line + "\n";
                                }
                                nocountOffText = nocountOffText + line + System.Environment.NewLine;
                            }
                            nocountOffText = nocountOffText + System.Environment.NewLine;
                            procText = nocountOffText;
                        }

                        // Splits the text at the first begin into a header, the CREATE line with
                        // its parameters, and a body. Only the header is cleaned: dbo, @, dots and
                        // brackets become spaces, and with and caller are removed, so @id int in
                        // the parameter list becomes id int.
                        int beginIndex;
                        beginIndex = procText.IndexOf("begin");
                        // With no begin, IndexOf finds the first two-letter match of as anywhere,
                        // even inside a word, and begin is inserted three characters past it, that
                        // is after as and one following character; the clean-up then runs over the
                        // whole text, body included.
                        if (beginIndex == -1)
                        {
                            int asIndex;
                            asIndex = procText.IndexOf("as");
                            procText = procText.Insert(asIndex + 3, "begin");
                            procText = procText.Replace("dbo", " ");
                            procText = procText.Replace("@", " ");
                            procText = procText.Replace(".", " ");
                            procText = procText.Replace("[", " ");
                            procText = procText.Replace("]", " ");
                            procText = procText.Replace("with", "");
                            procText = procText.Replace("caller", "");
                        }
                        else
                        {
                            string body;
                            body = procText;
                            // body keeps everything from the first begin onward, and procText
                            // keeps only the header before it; the two are joined again with a
                            // newline once the header is cleaned.
                            body = body.Remove(0, beginIndex);
                            procText = procText.Remove(beginIndex);
                            procText = procText.Replace("dbo", " ");
                            procText = procText.Replace("@", " ");
                            procText = procText.Replace(".", " ");
                            procText = procText.Replace("[", " ");
                            procText = procText.Replace("]", " ");
                            procText = procText.Replace("with", "");
                            procText = procText.Replace("caller", "");
                            procText = procText + System.Environment.NewLine +
                                                 body;
                        }

                        // Rewrites each line containing execute into a MySQL call: words[0]
                        // becomes call, words[1] is the procedure and words[2] the argument in
                        // parentheses, so execute p1 @x becomes call p1 (@x ). Later words on the
                        // line are dropped, and a line with fewer than three words makes words[2]
                        // throw, ending this procedure through the outer catch.
                        if (procText.Contains("execute"))
                        {
                            string line = "";
                            string calls = "";
                            StringReader reader = new StringReader(procText);
                            while ((line = reader.ReadLine()) != null)
                            {
                                if (line.Contains("execute"))
                                {
                                    string[] delimiters = { " " };
                                    string[] words = line.Split(delimiters,
                                                                           StringSplitOptions.
                                                                               RemoveEmptyEntries);
                                    line = words[0].Replace("execute", "call");
                                    line = line + " " + words[1] + " ";
                                    line = line + "(" + words[2] + " ";
                                    line = line + ")";
                                }
                                calls = calls + line + Environment.NewLine;
                            }
                            procText = calls;
                        }

                        // The same rewrite for exec runs afterwards; lines already turned into
                        // call no longer contain exec. Example: exec p1 @x becomes call p1 (@x ),
                        // and the @ removal below makes it call p1 ( x ).
                        if (procText.Contains("exec"))
                        {
                            string line = "";
                            string calls = "";
                            StringReader reader = new StringReader(procText);
                            while ((line = reader.ReadLine()) != null)
                            {
                                if (line.Contains("exec"))
                                {
                                    string[] delimiters = { " " };
                                    string[] words = line.Split(delimiters,
                                                                   StringSplitOptions.
                                                                       RemoveEmptyEntries);
                                    line = words[0].Replace("exec", "call");
                                    line = line + " " + words[1] + " ";
                                    line = line + "(" + words[2] + " ";
                                    line = line + ")";
                                }
                                calls = calls + line + Environment.NewLine;
                            }
                            procText = calls;
                        }

                        // From here the whole text is cleaned: @ becomes a space, dots are
                        // removed, brackets become backticks, and type and function names are
                        // swapped by plain substring replacement, except text, len, stuff and go,
                        // which use word-boundary regexes.
                        procText = procText.Replace("@", " ");
                        procText = procText.Replace(".", "");
                        procText = procText.Replace("[", "`");
                        procText = procText.Replace("]", "`");
                        // Order matters: bit becomes tinyint and the tinyint pass below turns both
                        // into tinyint unsigned, and datetime becomes datetime(3) first, so
                        // smalldatetime passes through smalldatetime(3) and ends as datetime(3).
                        procText = procText.Replace("bit", "tinyint");
                        procText = procText.Replace("datetime", "datetime(3)");
                        procText = procText.Replace("float", "double");
                        procText = procText.Replace("image", "longblob");
                        procText = procText.Replace("money", "decimal(15,4)");
                        procText = procText.Replace("ntext", "longtext");
                        procText = procText.Replace("nvarchar(max)", "longtext");
                        procText = procText.Replace("rowversion", "binary(8)");
                        procText = procText.Replace("smalldatetime", "datetime");
                        procText = procText.Replace("smallmoney", "decimal(6,4)");
                        // The word-boundary pattern leaves the longtext produced by the ntext pass
                        // alone, because there is no boundary between long and text.
                        procText = Regex.Replace(procText, @"\btext\b", "longtext");
                        procText = procText.Replace("timestamp", "binary(8)");
                        procText = procText.Replace("tinyint", "tinyint unsigned");
                        procText = procText.Replace("uniqueidentifier", "char(16)");
                        procText = procText.Replace("varbinary(max)", "longblob");
                        procText = procText.Replace("varchar(max)", "longtext");
                        procText = procText.Replace("xml", "longtext");
                        // datediff and getutcdate are rewritten after the timestamp replacement,
                        // so their new names timestampdiff and utc_timestamp are not turned into
                        // binary(8).
                        procText = procText.Replace("datediff", "timestampdiff");
                        procText = procText.Replace("getutcdate()", "utc_timestamp()");
                        procText = procText.Replace("isnull", "ifnull");
                        procText = Regex.Replace(procText, @"\blen\b", "length");
                        procText = Regex.Replace(procText, @"\bstuff\b", "insert");
                        procText = procText.Replace("indentity", "auto_increment");
                        procText = procText.Replace("primary key clustered",
                                                                        "primary key");
                        // else if becomes elseif before the block rewriter below, which handles
                        // elseif lines in their own branch, apart from if lines.
                        if (procText.Contains("else if"))
                        {
                            procText = procText.Replace("else if", "elseif");
                        }
                        // go is removed only as a whole word, so names that merely contain those
                        // letters are kept; identity becomes auto_increment.
                        procText = Regex.Replace(procText, @"\bgo\b", string.Empty);
                        procText = procText.Replace("identity", "auto_increment");

                        // To handle break statement
                        procText = procText.Replace("break", "");
                        procText = procText.Replace("break;", "");
                        // To handle continue statement
                        procText = procText.Replace("continue", "");
                        procText = procText.Replace("continue;", "");
                        // To handle return statement
                        procText = procText.Replace("return", "# return");
                        procText = procText.Replace("return;", "# return");
                        // To handle try catch statement
                        if (procText.Contains("begin try") &&
                            procText.Contains("end catch"))
                        {
                            // Cuts from the last begin try up to the first end catch, then removes
                            // the leftover end catch text, so begin try ... end try begin catch
                            // ... end catch collapses to nothing. If the last begin try lies after
                            // the first end catch, the count is negative, Remove throws, and the
                            // procedure is reported and skipped.
                            int tryIndex = procText.LastIndexOf("begin try");
                            int catchIndex = procText.IndexOf("end catch");
                            try
                            {
                                procText = procText.Remove(tryIndex,
                                                                               catchIndex - tryIndex);
                            }
                            catch (Exception ex)
                            {
                                conversion_error(procName, ex);
                                continue;
                            }
                            procText = procText.Replace("end catch", string.Empty);
                        }

                        // To handle @@ERROR
                        if (procText.Contains("@@error") ||
                            procText.Contains("rowcount"))
                        {
                            // A procedure whose text still contains @@error or rowcount at this
                            // point is skipped without being created or reported.
                            continue;
                        }

                        // To handle Transaction
                        if (procText.Contains("transaction"))
                        {
                            // For transaction handling print becomes select, and procText doubles
                            // as the current line. After the first non-blank line that contains
                            // neither create nor begin, the inner loop consumes all remaining
                            // lines and rewrites transaction statements.
                            procText = procText.Replace("print", " select");
                            StringReader reader = new StringReader(procText);
                            int beginCount = 0;
                            string transactionText = "";

                            while ((procText = reader.ReadLine()) != null)
                            {
                                int count = 0;

                                foreach (char c in procText)
                                {
                                    if (!(char.IsWhiteSpace(c)))
                                    {
                                        count++;
                                    }
                                }

                                // count holds the line's non-whitespace characters, so blank lines
                                // never start the inner loop.
                                if ((!(procText.Contains("create"))) && count != 0 &&
                                    !(procText.Contains("begin")))
                                {
                                    while ((procText = reader.ReadLine()) != null)
                                    {
                                        int count1 = 0;
                                        foreach (char c in procText)
                                        {
                                            if (!(char.IsWhiteSpace(c)))
                                            {
                                                count1++;
                                            }
                                        }

                                        if (count1 != 0)
                                        {
                                            // The first non-blank line containing begin is kept
                                            // unchanged and only counted, so the procedure's own
                                            // begin is not taken for a transaction start.
                                            if (beginCount == 0 && procText.Contains("begin"))
                                            {
                                                beginCount++;
                                            }
                                            else if ((procText.Contains("begin transaction")) ||
                                                     (procText.Contains("begin tran")))
                                            {
                                                // Remove(0) empties the line, so a begin tran line
                                                // is replaced whole by start transaction; and any
                                                // other text on it is lost.
                                                procText = procText.Remove(0);
                                                procText = procText + "start transaction;";
                                            }
                                            else if ((procText.Contains("inserted")) ||
                                                     (procText.Contains("deleted")))
                                            {
                                                // Lines that mention inserted or deleted are turned
                                                // into MySQL comments with a leading #.
                                                procText = "#" + procText;
                                            }
                                            else if ((procText.Contains("commit transaction")) ||
                                                     (procText.Contains("commit tran")) ||
                                                     (procText.Contains("commit")))
                                            {
                                                // Any line containing commit, with or without
                                                // transaction or tran, becomes just commit;, and any
                                                // line with rollback becomes rollback;.
                                                procText = procText.Remove(0);
                                                procText = procText + "commit;";
                                            }
                                            else if (procText.Contains("rollback"))
                                            {
                                                procText = procText.Remove(0);
                                                procText = procText + "rollback;";
                                            }
                                            transactionText = transactionText + procText +
                                                                 System.Environment.NewLine;
                                        }
                                    }
                                }
                                // Once the inner loop has read to the end, procText is null here
                                // and only a newline is added, so the outer loop ends on its next
                                // read.
                                transactionText = transactionText + procText +
                                                     System.Environment.NewLine;
                            }
                            transactionText = transactionText + System.Environment.NewLine;
                            procText = transactionText;
                        }

                        // A second round of renames maps sysname, uniqueidentifier and money again
                        // on the current text, and the direction words input, output and out are
                        // removed as whole words.
                        procText = procText.Replace("small money", "decimal(10,4)");
                        procText = procText.Replace("uniqueidentifier", "binary(16)");
                        procText = procText.Replace("sysname", "char(256)");
                        procText = procText.Replace("money", "decimal(19,4)");
                        procText = procText.Replace("smalldatetime", "datetime");
                        procText = Regex.Replace(procText, @"\binput\b", "");
                        procText = Regex.Replace(procText, @"\boutput\b", "");
                        procText = Regex.Replace(procText, @"\bout\b", "");
                        // Copying line by line normalises line endings to Environment.NewLine;
                        // when a cursor is used, next from is removed, so fetch next from c reads
                        // fetch c.
                        StringReader conditionReader = new StringReader(procText);
                        string conditionLine = "";
                        string condition_result = "";
                        while ((conditionLine = conditionReader.ReadLine()) != null)
                        {
                            condition_result = condition_result + conditionLine + System.Environment.NewLine;
                        }
                        if (condition_result.Contains("cursor"))
                        {
                            condition_result = condition_result.Replace("next from", " ");
                        }
                        procText = condition_result;
                        procText = procText.Replace("print", "select ");
                        // Rewrites T-SQL blocks line by line: begin after if or elseif becomes
                        // then, begin after while becomes do, and the closers end if; and end
                        // while; are pushed on stack and popped when an end is met inside a while
                        // or else block. convert collects the result, and nextBlock set to if
                        // makes the next line open an if block.
                        Stack<string> stack = new Stack<string>();
                        StringReader procReader = new StringReader(procText);
                        string convert = "";
                        string nextBlock = "";
                        while ((procText = procReader.ReadLine()) != null)
                        {
                            int count = 0;
                            foreach (char c in procText)
                            {
                                if (!(char.IsWhiteSpace(c)))
                                {
                                    count++;
                                }
                            }

                            // Blank lines and lines containing create skip the block rewriter and
                            // are copied by the append at the bottom of the loop.
                            if ((!(procText.Contains("create"))) && count != 0)
                            {
                                // The condition line is appended without a newline, so the then
                                // from the following begin line lands right after it. The inner
                                // loop stops at an end line, which is blanked, or at a line that
                                // starts another else, if or while block.
                                if (((procText.Contains("if")) &&
                                     (!(procText.Contains("else")))) || nextBlock == "if")
                                {
                                    convert += procText;
                                    while ((procText = procReader.ReadLine()) != null)
                                    {
                                        if (procText.Contains("begin"))
                                        {
                                            procText = procText.Replace("begin", "then");
                                            stack.Push("end if;");
                                        }
                                        else if (procText.Contains("end"))
                                        {
                                            // An end closing an if is blanked but nothing is
                                            // popped here; the end if; pushed above is written
                                            // only when a later while or else end pops it.
                                            procText = procText.Replace("end", "");
                                            break;
                                        }
                                        else if ((procText.Contains("else")) ||
                                                 (procText.Contains("if") ||
                                                  procText.Contains("elseif")) ||
                                                 (!(procText.Contains(";")) &&
                                                  procText.Contains("while")))
                                        {
                                            break;
                                        }
                                        convert = convert + procText + System.Environment.NewLine;
                                    }
                                }
                                else if (procText.Contains("elseif"))
                                {
                                    // An elseif line is appended without a newline and its block
                                    // is read the same way as an if block, except that no closer
                                    // is pushed, since the closer of the surrounding if still
                                    // covers it.
                                    convert += procText;
                                    while ((procText = procReader.ReadLine()) != null)
                                    {
                                        int count1 = 0;
                                        foreach (char c in procText)
                                        {
                                            if (!(char.IsWhiteSpace(c)))
                                            {
                                                count1++;
                                            }
                                        }

                                        if (count1 != 0)
                                        {
                                            if (procText.Contains("begin"))
                                            {
                                                procText = procText.Replace("begin",
                                                                                                "then");
                                            }
                                            else if (procText.Contains("end"))
                                            {
                                                procText = procText.Replace("end", "");
                                                break;
                                            }
                                            else if (!(procText.Contains(";")) &&
                                                     procText.Contains("if"))
                                            {
                                                break;
                                            }
                                        }
                                        convert = convert + procText + System.Environment.NewLine;
                                    }
                                }

                                // A while line opens a loop: its begin becomes do and end while;
                                // is pushed, and the matching end pops the top closer onto that
                                // line. An if met inside the loop sets nextBlock and ends the
                                // inner loop so the if branch takes over on the next pass.
                                if ((procText != null && procText.Contains("while")))
                                {
                                    convert += procText;

                                    while ((procText = procReader.ReadLine()) != null)
                                    {
                                        int count2 = 0;
                                        foreach (char c in procText)
                                        {
                                            if (!(char.IsWhiteSpace(c)))
                                            {
                                                count2++;
                                            }
                                        }

                                        if (count2 != 0)
                                        {
                                            if (procText.Contains("begin"))
                                            {
                                                procText = procText.Replace("begin",
                                                                                                "do");
                                                stack.Push("end while;");
                                            }
                                            if (procText.Contains("end"))
                                            {
                                                procText = procText.Replace("end", "");
                                                // Stack.Pop on an empty stack throws
                                                // InvalidOperationException, which ends this
                                                // procedure through the outer catch and reports it.
                                                procText = procText + stack.Pop();
                                                break;
                                            }
                                            else if (procText.Contains("if"))
                                            {
                                                nextBlock = "if";
                                                procText += System.Environment.NewLine;
                                                break;
                                            }
                                            convert = convert + procText + System.Environment.NewLine;
                                        }
                                    }
                                }

                                // A bare else line becomes the word else, its begin is dropped,
                                // and its end pops the top closer, which is the end if; pushed by
                                // the preceding if block when nothing else was pushed after it.
                                if ((procText != null && (procText.Contains("else")) &&
                                     (!(procText.Contains("if")))))
                                {
                                    convert += ("else");
                                    while ((procText = procReader.ReadLine()) != null)
                                    {
                                        int count1 = 0;
                                        foreach (char c in procText)
                                        {
                                            if (!(char.IsWhiteSpace(c)))
                                            {
                                                count1++;
                                            }
                                        }

                                        if (count1 != 0)
                                        {
                                            if (procText.Contains("begin"))
                                            {
                                                procText = procText.Replace("begin", "");
                                            }
                                            else if (procText.Contains("end"))
                                            {
                                                procText = procText.Replace("end", "");
                                                procText = procText + stack.Pop();
                                                break;
                                            }
                                            else if (procText.Contains("if"))
                                            {
                                                break;
                                            }
                                        }
                                        convert = convert + procText + System.Environment.NewLine;
                                    }
                                }
                            }
                            // Appends the current line, whether a plain line or the one that ended
                            // an inner loop; after a loop that read to the end, procText is null
                            // and only a newline is added.
                            convert = convert + procText + System.Environment.NewLine;
                        }
                        // Splits the rebuilt text at its first begin: the header loses every
                        // semicolon and either as; or each as substring, while the body gets its
                        // return lines commented out. With no begin in convert, IndexOf returns -1
                        // and Remove throws, so the procedure is reported.
                        int bodyIndex = convert.IndexOf("begin");
                        string procBody = convert;
                        procBody = procBody.Remove(0, bodyIndex);
                        if (procBody.Contains("return"))
                        {
                            procBody = procBody.Replace("return", "# return");
                        }
                        if (procBody.Contains("return;"))
                        {
                            procBody = procBody.Replace("return;", "# return;");
                        }
                        convert = convert.Remove(bodyIndex);
                        if (convert.Contains("as;"))
                        {
                            convert = convert.Replace("as;", "");
                        }
                        else
                        {
                            convert = convert.Replace("as", "");
                        }
                        convert = convert.Replace(";", "");
                        convert = convert + System.Environment.NewLine + procBody;
                        procReader.ReadToEnd();
                        // ms is closed after each procedure and reopened at the top of the next
                        // pass.
                        ms.Close();
                        try
                        {
                            // Each procedure is created on its own short-lived MySQL connection
                            // built from the same escaped values as conn; the using block disposes
                            // it even when ExecuteNonQuery throws.
                            string connstr
                                = " server='" + servername + "'; database='" +
                                  this.destdb_name.Text.TrimEnd() + "';Port='" +
                                  connection_check.mysqlport + "'; uid='" + username + "'; pwd='" +
                                  password + "';";
                            // Declare a MySqlConnection using the connection string.
                            using (MySqlConnection procConn = new MySqlConnection(connstr))
                            {
                                procConn.Open();
                                MySqlCommand createProcCmd = new MySqlCommand
                                                           {Connection = procConn, CommandText = convert};
                                createProcCmd.ExecuteNonQuery();
                                procConn.Close();
                            }
                        }
                        catch (MySqlException ex)
                        {
                            // MySQL errors are reported with the procedure name and the loop goes
                            // on; any other exception reaches the outer catch, which reports it
                            // under the same name.
                            conversion_error(procName, ex);
                        }
                        }
                        catch (Exception ex)
                        {
                            conversion_error(procedures[k].ToString(), ex);
                        }
                    }
                }
                catch
                {
                }
            }
            // Restores the form for another run: hides progress, re-enables the back and convert
            // buttons, clears status text, zeroes Defination_counter and values_tb so the next
            // call starts counting from zero, and empties table_list.
            progressBar1.Hide();
            button5.Visible = false;
            this.Back_btn.Enabled = true;
            this.btnconvert.Enabled = true;
            Table_Count.Text = "";
            lblProg.Text = "";
            label4.Text = "";
            Defination_counter = 0;
            values_tb = 0;
            table_list.Clear();
            // ms can already be closed after the procedure stage, so each connection is closed
            // only if it is still open.
            if (ms.State == ConnectionState.Open)
            {
                ms.Close();
            }
            if (conn.State == ConnectionState.Open)
            {
                conn.Close();
            }
            #endregion
        }
    }
}
