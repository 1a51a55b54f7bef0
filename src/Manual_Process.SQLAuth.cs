using System;
using System.Collections.Generic;
using System.Collections;
using System.Text.RegularExpressions;
using System.Data;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.IO;
using MySql.Data.MySqlClient;


namespace MsSqlToMySql
{
    public partial class Manual_Process : Form
    {

        /// <summary>
        /// Converts the checked tables of the selected SQL Server database into the MySQL database
        /// named in destdb_name. After the tables come foreign keys, views (label6 branch only)
        /// and, when st_properties is 1, stored procedures. label7 "true2" and label8 "true3" hand
        /// off to defination_only or skip_index instead. Every route ends with the summary message
        /// and the flag reset at the bottom. All of this runs on the UI thread, and the form
        /// responds only through Application.DoEvents.
        /// </summary>
        public void Convert_SQLAuth_Database()
        {
            // The input controls stay disabled until the end, so the selection cannot change while
            // chktb.CheckedItems is being indexed.
            Table_Count.Visible = true;
            lblProg.Visible = true;
            label4.Visible = true;
            groupBox1.Enabled = false;
            groupBox2.Enabled = false;
            btnconvert.Enabled = false;
            Back_btn.Enabled = false;

            // These are exact string tests. The branches are exclusive, and label7 is checked
            // before label8.
            if (label7.Text == "true2")
            {
                defination_only();

            }

            else if (label8.Text == "true3")
            {
                skip_index();
            }

            else
            {

            // Both branches below repeat the same table, key and procedure steps. This one wraps
            // everything in a try that reports the failure, closes both connections and restores
            // the buttons, and it is the only one that copies views.
            if (label6.Text == "true1")
            {
                    // Declared outside the try so the outer catch can close whichever connection
                    // was created.
                    SqlConnection ms = null;
                    MySqlConnection myconnection = null;
                    try
                    {
                     
                        string mysqlservername = Mysql_servername.Text;
                        string mysqlusername = Mysql_username.Text;
                        string mysqlpassword = Mysql_Password.Text;
                        string sqlservername = sqlname.Text;
                        string sqlusername = sqluser.Text;
                        string sqlpassword = sqlpass.Text;
                        // These values are placed inside single-quoted connection-string fields,
                        // where a literal quote must be doubled: it's becomes 'it''s'. Only single
                        // quotes are doubled; the double-quote test just triggers the same
                        // replacement.
                        if (mysqlusername.Contains("'") || mysqlusername.Contains("\""))
                        {
                            mysqlusername = mysqlusername.Replace("'", "''");
                        }
                        if (mysqlservername.Contains("'") || mysqlservername.Contains("\""))
                        {
                            mysqlservername = mysqlservername.Replace("'", "''");
                        }
                        if (mysqlpassword.Contains("'") || mysqlpassword.Contains("\""))
                        {
                            mysqlpassword = mysqlpassword.Replace("'", "''");
                        }
                        if (sqlname.Text.Contains("'") || sqlname.Text.Contains("\""))
                        {
                            sqlservername = sqlservername.Replace("'", "''");
                        }

                        if (sqluser.Text.Contains("'") || sqluser.Text.Contains("\""))
                        {
                            sqlusername = sqlusername.Replace("'", "''");
                        }
                        if (sqlpass.Text.Contains("'") || sqlpass.Text.Contains("\""))
                        {
                            sqlpassword = sqlpassword.Replace("'", "''");
                        }
                        listtable = new ArrayList();

                        // Connection Timeout=0 makes the SQL Server open wait without a limit. ms
                        // is opened and closed many times below. myconnection stays open and must
                        // be open for every MySQL command.
                        ms = new SqlConnection("Data Source='" + sqlservername + "'; Initial Catalog='" + lstdb.SelectedItem.ToString() + "' ; UID='" + sqlusername + "' ; Password='" + sqlpassword + "';Connection Timeout=0;");
                        myconnection = new MySqlConnection(" server='" + mysqlservername + "'; database='" + destdb_name.Text.TrimEnd() + "';" + "Port='" + connection_check.mysqlport + "'; uid='" + mysqlusername + "'; pwd='" + mysqlpassword + "';");
                        myconnection.Open();

                        // table_list[i] must stay aligned with chktb.CheckedItems[i]. Exactly one
                        // entry is added per pass, before anything can fail or continue.
                        List<string> table_list = new List<string>();

                        progressBar1.Minimum = 0;
                        progressBar1.Maximum = chktb.CheckedItems.Count;

                        // One table per pass. progressBar1 runs from 0 to CheckedItems.Count and
                        // shows the tables finished before this one.
                        for (int i = 0; i <= chktb.CheckedItems.Count - 1; i++)
                        {
                            counter = 0;
                            // Lets pending UI events run, so flag changes they make are seen by
                            // the checks below.
                            Application.DoEvents();
                            
                            // value_verify_stop is a two-step stop. The row loop turns 1 into 2
                            // and leaves the current table; this check then ends the whole table
                            // loop and resets the flag to 0.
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
                            // stop is not reset here. It is cleared to 0 only after the summary
                            // message.
                            if (stop == 1)
                            {
                                progressBar1.Visible = false;
                                progressBar2.Visible = false;
                                button4.Visible = false;
                                button5.Visible = false;
                                Table_Count.Visible = false;
                                lblProg.Visible = false;
                                label4.Visible = false;
                                break;
                            }
                           
                            

                            try
                            {
                                progressBar1.Visible = true;
                                progressBar2.Visible = true;
                                progressBar1.Show(); ;
                                progressBar2.Show();
                                button4.Visible = true;
                                button5.Visible = true;
                                // Set before the table is converted, so it counts the table in
                                // progress.
                                Table_Count.Text = (i + 1) + " of " + chktb.CheckedItems.Count + " Table(s) are converted.";
                                progressBar1.Value = i;
                                // Added before any step that can fail or continue, which keeps the
                                // indexes aligned.
                                table_list.Add(chktb.CheckedItems[i].ToString());

                                // Lowercases the whole list on every pass. Every later name
                                // derives from this lowercase form: the MySQL table, the index
                                // target and the missing-table message compare.
                                table_list = table_list.ConvertAll(x => x.ToLower());
                                // Only the table part gets brackets: "dbo.orders" →
                                // "dbo.[orders]", "orders" → "[orders]". Only the first dot
                                // splits, so "a.b.c" becomes "a.[b.c]".
                                int dotindex = table_list[i].IndexOf(".");
                                if (dotindex == -1)
                                {
                                    table_list[i] = "[" + table_list[i] + "]";
                                }
                                
                                else if (table_list[i].Contains(".") == true)
                                {
                                    string schemaPart, tablePart;
                                    schemaPart = table_list[i].Remove((dotindex + 1));
                                    tablePart = table_list[i].Remove(0, (dotindex + 1));
                                    table_list[i] = schemaPart + "[" + tablePart + "]";
                                }
                                
                                else
                                {
                                    table_list[i] = "[" + table_list[i] + "]";
                                }


                                // FillSchema reads only metadata, including key columns, so
                                // schemaTable.PrimaryKey is available below. The adapter opens the
                                // closed connection itself and restores its state afterwards.
                                SqlCommand schemaCmd = new SqlCommand(@"select * from " + table_list[i], ms);
                                SqlDataAdapter schemaAdapter = new SqlDataAdapter(schemaCmd);
                                DataTable schemaTable = new DataTable();
                                DataSet schemaSet = new DataSet();
                                schemaSet.EnforceConstraints = true;
                                try
                                {
                                    // A table whose schema cannot be read is reported through
                                    // conversion_error and skipped. Its table_list entry stays, so
                                    // the indexes remain aligned.
                                    schemaAdapter.FillSchema(schemaSet, SchemaType.Mapped);
                                    schemaTable = schemaSet.Tables[0];
                                }
                                catch (Exception ex) { conversion_error(chktb.CheckedItems[i].ToString(), ex); continue; }


                                if (ms.State == ConnectionState.Open)
                                {
                                    ms.Close();
                                }

                                // The MySQL table name has its brackets removed and is cut to 63
                                // characters, under MySQL's 64-character identifier limit. The cut
                                // happens before any schema prefix is dropped, so a prefix counts
                                // toward the 63.
                                string mysqltable = "";
                                mysqltable = table_list[i].Replace("[", String.Empty).Replace("]", String.Empty);
                                mysqltable = mysqltable.Trim();
                                if (mysqltable.Length >= 63)
                                {
                                    mysqltable = mysqltable.Remove(63);
                                }

                                string strCreateTable = "";
                                // With radioButton1 checked, the schema stays part of a single
                                // backticked name, such as `dbo.orders`. Otherwise only the part
                                // after the first dot is used. The index and foreign-key steps
                                // follow the same choice so their table names match.
                                if (radioButton1.Checked)//contains db prefix
                                {
                                    strCreateTable = "Create Table  `" + mysqltable.TrimEnd() + "` (";
                                }
                                else
                                {
                                    int schemaDot = mysqltable.IndexOf(".");

                                    if (schemaDot == -1)
                                    {
                                        strCreateTable = "Create Table  `" + mysqltable.TrimEnd() + "` (";

                                    }
                                    else
                                    {
                                        mysqltable = mysqltable.Remove(0, schemaDot + 1);

                                        strCreateTable = "Create Table  `" + mysqltable.TrimEnd() + "` (";
                                    }
                                }

                                ArrayList dataTypes = new ArrayList();
                                ArrayList lengths = new ArrayList();

                                // sqltable is the bare table name used for information_schema. dot
                                // is found in the text without brackets but cut from
                                // table_list[i]. This works because brackets only appear after the
                                // dot: "dbo.[orders]" → "dbo. orders", dot = 3, and
                                // table_list[i].Remove(3) = "dbo". With no dot the schema defaults
                                // to dbo.
                                string sqltable = table_list[i].Replace("[", " ").Replace("]", " ");
                                sqltable = sqltable.Trim();
                                int dot = sqltable.IndexOf(".");
                                if (dot != -1)
                                {
                                    sqltable = sqltable.Remove(0, dot + 1);
                                }

                                sqltable = sqltable.Trim();

                                

                                // Returns one row per column in ordinal order. The column loop
                                // below pairs these rows with schemaTable.Columns by position, so
                                // both must list the same columns in the same order.
                                // character_maximum_length is empty for types that are not
                                // character types.
                                SqlCommand columnCmd = new SqlCommand("select data_type,character_maximum_length  from information_schema.columns where  table_name = @table_name and table_schema = @table_schema order by ordinal_position ;");
                                columnCmd.Parameters.AddWithValue("@table_name", sqltable);
                                columnCmd.Parameters.AddWithValue("@table_schema", dot == -1 ? "dbo" : table_list[i].Remove(dot));
                                columnCmd.Connection = ms;
                                ms.Open();
                                SqlDataReader columnReader = columnCmd.ExecuteReader();

                                while (columnReader.Read())
                                {
                                    // NULL lengths become "" here. That later leaves "type()",
                                    // which is stripped.
                                    dataTypes.Add(columnReader[0].ToString());
                                    lengths.Add(columnReader[1].ToString());
                                }

                                // Each loop swaps every element that matches a whole string, since
                                // ArrayList.Contains compares whole values, so "money" does not
                                // match "smallmoney". Order matters: tinyint becomes int before
                                // bit becomes tinyint, so bit columns end as tinyint and are not
                                // turned into int as well. SQL Server tinyint holds 0 to 255,
                                // which fits in int.
                                while (dataTypes.Contains("tinyint"))
                                {
                                    int position = dataTypes.IndexOf("tinyint");
                                    dataTypes.RemoveAt(position);
                                    dataTypes.Insert(position, "int");
                                }
                                while (dataTypes.Contains("geography"))
                                {
                                    int position = dataTypes.IndexOf("geography");
                                    dataTypes.RemoveAt(position);
                                    dataTypes.Insert(position, "blob");
                                }
                                while (dataTypes.Contains("bit"))
                                {
                                    int position = dataTypes.IndexOf("bit");
                                    dataTypes.RemoveAt(position);
                                    dataTypes.Insert(position, "tinyint");
                                }
                                while (dataTypes.Contains("sysname"))
                                {
                                    int position = dataTypes.IndexOf("sysname");
                                    dataTypes.RemoveAt(position);
                                    dataTypes.Insert(position, "varchar(160)");
                                }
                                while (dataTypes.Contains("numeric"))
                                {
                                    int position = dataTypes.IndexOf("numeric");
                                    dataTypes.RemoveAt(position);
                                    dataTypes.Insert(position, "double");
                                }
                                while (dataTypes.Contains("image"))
                                {
                                    int position = dataTypes.IndexOf("image");
                                    dataTypes.RemoveAt(position);
                                    dataTypes.Insert(position, "longblob");
                                }
                                while (dataTypes.Contains("binary"))
                                {
                                    int position = dataTypes.IndexOf("binary");
                                    dataTypes.RemoveAt(position);
                                    dataTypes.Insert(position, "blob");
                                }
                                while (dataTypes.Contains("ntext"))
                                {
                                    int position = dataTypes.IndexOf("ntext");
                                    dataTypes.RemoveAt(position);
                                    dataTypes.Insert(position, "text");
                                }
                                while (dataTypes.Contains("smalldecimal"))
                                {
                                    int position = dataTypes.IndexOf("smalldecimal");
                                    dataTypes.RemoveAt(position);
                                    dataTypes.Insert(position, "float");
                                }
                                while (dataTypes.Contains("xml"))
                                {
                                    int position = dataTypes.IndexOf("xml");
                                    dataTypes.RemoveAt(position);
                                    dataTypes.Insert(position, "longtext");
                                }
                                while (dataTypes.Contains("sql_variant"))
                                {
                                    int position = dataTypes.IndexOf("sql_variant");
                                    dataTypes.RemoveAt(position);
                                    dataTypes.Insert(position, "blob");
                                }
                                while (dataTypes.Contains("smallmoney"))
                                {
                                    int position = dataTypes.IndexOf("smallmoney");
                                    dataTypes.RemoveAt(position);
                                    dataTypes.Insert(position, "double");
                                }
                                while (dataTypes.Contains("money"))
                                {
                                    int position = dataTypes.IndexOf("money");
                                    dataTypes.RemoveAt(position);
                                    dataTypes.Insert(position, "double");
                                }
                                // SQL Server timestamp is a row-version binary value, not a date,
                                // so it maps to blob.
                                while (dataTypes.Contains("timestamp"))
                                {
                                    int position = dataTypes.IndexOf("timestamp");
                                    dataTypes.RemoveAt(position);
                                    dataTypes.Insert(position, "blob");
                                }
                                while (dataTypes.Contains("hierarchyid"))
                                {
                                    int position = dataTypes.IndexOf("hierarchyid");
                                    dataTypes.RemoveAt(position);
                                    dataTypes.Insert(position, "varchar(255)");
                                }
                                while (dataTypes.Contains("numeric"))
                                {
                                    int position = dataTypes.IndexOf("numeric");
                                    dataTypes.RemoveAt(position);
                                    dataTypes.Insert(position, "float");
                                }
                                while (dataTypes.Contains("decimal"))
                                {
                                    int position = dataTypes.IndexOf("decimal");
                                    dataTypes.RemoveAt(position);
                                    dataTypes.Insert(position, "float");
                                }
                                while (dataTypes.Contains("datetime2"))
                                {
                                    int position = dataTypes.IndexOf("datetime2");
                                    dataTypes.RemoveAt(position);
                                    dataTypes.Insert(position, "datetime");
                                }
                                while (dataTypes.Contains("smalldatetime"))
                                {
                                    int position = dataTypes.IndexOf("smalldatetime");
                                    dataTypes.RemoveAt(position);
                                    dataTypes.Insert(position, "datetime");
                                }
                                while (dataTypes.Contains("datetimeoffset"))
                                {
                                    int position = dataTypes.IndexOf("datetimeoffset");
                                    dataTypes.RemoveAt(position);
                                    dataTypes.Insert(position, "datetime");
                                }


                                // columnCount limits the pairing below. schemaTable columns beyond
                                // it get no definition.
                                int columnCount = dataTypes.Count;
                                // Closing here releases columnReader, which is never closed
                                // itself. SqlConnection allows one open reader, so the next
                                // command on ms would otherwise fail.
                                ms.Close();
                             
                                int columnIndex = 0;
                                int size = 0;
                                int conv=0;
                                string columnType = "";
                                // The inner while always breaks, so it acts as an if, with
                                // columnIndex as the shared position into dataTypes and lengths.
                                // Each column adds "`name` type(length) " followed by "Not Null,"
                                // or "Null,".
                                foreach (DataColumn column in schemaTable.Columns)
                                {
                                    while (columnIndex < columnCount)
                                    {

                                        try
                                        {
                                            string lengthText = lengths[columnIndex].ToString();
                                            if (lengthText != "")
                                            {
                                                size = Convert.ToInt32(lengths[columnIndex].ToString());
                                            }

                                            // Character columns with a length of 256 or more need
                                            // a choice, taken from constraint_value. 1 keeps the
                                            // full length, with char and nchar renamed to text. 2
                                            // caps the length at 255. 3 turns the column into
                                            // text. Options 1 and 3 set conv, which later
                                            // suppresses the primary key clause; option 2 does
                                            // not.
                                            if (((dataTypes[columnIndex].ToString().ToLower() == "varchar") && (size >= 256)) || ((dataTypes[columnIndex].ToString().ToLower() == "nvarchar") && (size >= 256)) || ((dataTypes[columnIndex].ToString().ToLower() == "char") && (size >= 256)) || ((dataTypes[columnIndex].ToString().ToLower() == "nchar") && (size >= 256)))
                                            {
                                                // When message_value is 4, the constraint_value
                                                // already chosen is reused. Otherwise the
                                                // Constraint_limit dialog is shown for this column,
                                                // and constraint_value is read after it closes.
                                                if (connection_check.message_value == 4)
                                                {
                                                    if (connection_check.constraint_value == 1)
                                                    {
                                                        if ((dataTypes[columnIndex].ToString().ToLower() == "char") && (size >= 256))
                                                        {

                                                            // char(300) becomes text(300). nchar has its own
                                                            // branch because "nchar".Replace("char", "text")
                                                            // would give "ntext".
                                                            columnType = dataTypes[columnIndex].ToString().ToLower();
                                                            columnType = columnType.Replace("char", "text");
                                                            strCreateTable = strCreateTable + " `" + column.ColumnName.ToLower().Trim() + "` " + columnType + "(" + lengths[columnIndex] + ") ";
                                                            conv = 1;
                                                        }
                                                        else if ((dataTypes[columnIndex].ToString().ToLower() == "nchar") && (size >= 256))
                                                        {

                                                            columnType = dataTypes[columnIndex].ToString().ToLower();
                                                            columnType = columnType.Replace("nchar", "text");
                                                            strCreateTable = strCreateTable + " `" + column.ColumnName.ToLower().Trim() + "` " + columnType + "(" + lengths[columnIndex] + ") ";
                                                            conv = 1;
                                                        }
                                                        else
                                                        {
                                                            strCreateTable = strCreateTable + " `" + column.ColumnName.ToLower().Trim() + "` " + dataTypes[columnIndex] + "(" + lengths[columnIndex] + ") ";
                                                            conv = 1;
                                                        }
                                                    }
                                                    if (connection_check.constraint_value == 2)
                                                    {
                                                        // The length is forced to 255 whatever the source
                                                        // length was. conv stays unset, so a primary key
                                                        // clause can still be added.
                                                        size = 255;
                                                        strCreateTable = strCreateTable + " `" + column.ColumnName.ToLower().Trim() + "` " + dataTypes[columnIndex] + "(" + size + ") ";
                                                    }
                                                    if (connection_check.constraint_value == 3)
                                                    {
                                                        if ((dataTypes[columnIndex].ToString().ToLower() == "char"))
                                                        {
                                                            columnType = dataTypes[columnIndex].ToString().ToLower();
                                                            columnType = columnType.Replace("char", "text");
                                                            strCreateTable = strCreateTable + " `" + column.ColumnName.ToLower().Trim() + "` " + columnType + "(" + lengths[columnIndex] + ") ";
                                                            conv = 1;
                                                        }
                                                        else if ((dataTypes[columnIndex].ToString().ToLower() == "nchar") && (size >= 256))
                                                        {

                                                            columnType = dataTypes[columnIndex].ToString().ToLower();
                                                            columnType = columnType.Replace("nchar", "text");
                                                            strCreateTable = strCreateTable + " `" + column.ColumnName.ToLower().Trim() + "` " + columnType + "(" + lengths[columnIndex] + ") ";
                                                            conv = 1;
                                                        }
                                                        else
                                                        {
                                                            // Only "varchar" is replaced here. varchar(500)
                                                            // becomes text(500), while nvarchar becomes ntext,
                                                            // which the later ntext pass turns into text.
                                                            columnType = dataTypes[columnIndex].ToString().ToLower();
                                                            columnType = columnType.Replace("varchar", "text");
                                                            strCreateTable = strCreateTable + " `" + column.ColumnName.ToLower().Trim() + "` " + columnType + "(" + lengths[columnIndex] + ") ";

                                                            conv = 1;

                                                        }

                                                    }
                                                }
                                                else
                                                {

                                                    // Modal: while message_value is not 4, the
                                                    // conversion pauses on this dialog for each long
                                                    // character column.
                                                    Constraint_limit limitForm = new Constraint_limit();

                                                    limitForm.ShowDialog();
                                                    if (connection_check.constraint_value == 1)
                                                    {
                                                        if ((dataTypes[columnIndex].ToString().ToLower() == "char") && (size >= 256))
                                                        {

                                                            columnType = dataTypes[columnIndex].ToString().ToLower();
                                                            columnType = columnType.Replace("char", "text");
                                                            strCreateTable = strCreateTable + " `" + column.ColumnName.ToLower().Trim() + "` " + columnType + "(" + lengths[columnIndex] + ") ";
                                                            conv = 1;
                                                        }
                                                        else if ((dataTypes[columnIndex].ToString().ToLower() == "nchar") && (size >= 256))
                                                        {

                                                            columnType = dataTypes[columnIndex].ToString().ToLower();
                                                            columnType = columnType.Replace("nchar", "text");
                                                            strCreateTable = strCreateTable + " `" + column.ColumnName.ToLower().Trim() + "` " + columnType + "(" + lengths[columnIndex] + ") ";
                                                            conv = 1;
                                                        }

                                                        else
                                                        {
                                                            strCreateTable = strCreateTable + " `" + column.ColumnName.ToLower().Trim() + "` " + dataTypes[columnIndex] + "(" + lengths[columnIndex] + ") ";
                                                            conv = 1;
                                                        }
                                                    }
                                                    if (connection_check.constraint_value == 2)
                                                    {
                                                        size = 255;
                                                        strCreateTable = strCreateTable + " `" + column.ColumnName.ToLower().Trim() + "` " + dataTypes[columnIndex] + "(" + size + ") ";
                                                    }
                                                    if (connection_check.constraint_value == 3)
                                                    {
                                                        if ((dataTypes[columnIndex].ToString().ToLower() == "char"))
                                                        {

                                                            columnType = dataTypes[columnIndex].ToString().ToLower();
                                                            columnType = columnType.Replace("char", "text");
                                                            strCreateTable = strCreateTable + " `" + column.ColumnName.ToLower().Trim() + "` " + columnType + "(" + lengths[columnIndex] + ") ";
                                                            conv = 1;
                                                        }
                                                        else if ((dataTypes[columnIndex].ToString().ToLower() == "nchar") && (size >= 256))
                                                        {

                                                            columnType = dataTypes[columnIndex].ToString().ToLower();
                                                            columnType = columnType.Replace("nchar", "text");
                                                            strCreateTable = strCreateTable + " `" + column.ColumnName.ToLower().Trim() + "` " + columnType + "(" + lengths[columnIndex] + ") ";
                                                            conv = 1;
                                                        }
                                                        else
                                                        {
                                                            columnType = dataTypes[columnIndex].ToString().ToLower();
                                                            columnType = columnType.Replace("varchar", "text");
                                                            strCreateTable = strCreateTable + " `" + column.ColumnName.ToLower().Trim() + "` " + columnType + "(" + lengths[columnIndex] + ") ";
                                                            conv = 1;
                                                        }
                                                    }




                                                }
                                            }
                                            else
                                            {
                                                // All other columns keep the mapped type with the
                                                // raw length, for example "int()" or "varchar(50)".
                                                // Empty and marker lengths are cleaned after the
                                                // loop.
                                                strCreateTable = strCreateTable + " `" + column.ColumnName.ToLower().Trim() + "` " + dataTypes[columnIndex] + "(" + lengths[columnIndex] + ") ";
                                            }
                                            columnType = "";
                                        }
                                        catch
                                        {
                                        }


                                        // AllowDBNull is a bool, so one of the first two branches
                                        // always applies.
                                        if (column.AllowDBNull == false)
                                        {

                                            strCreateTable = strCreateTable + " Not Null,";
                                        }
                                        else if (column.AllowDBNull == true)
                                        {

                                            strCreateTable = strCreateTable + "Null,";
                                        }
                                        else
                                        {
                                            strCreateTable = strCreateTable + " ,";
                                        }
                                        columnIndex++;

                                        break;
                                    }

                                }


                                // These replacements clean length suffixes across the whole
                                // statement. 2147483647 is int.MaxValue. "()" comes from empty
                                // lengths: "`id` int() Not Null," → "`id` int Not Null,". "(-1)"
                                // becomes "(3999)", a marker the later passes turn into longtext,
                                // longblob, blob or geometry.
                                if (strCreateTable.Contains("(2147483647)"))
                                {
                                    strCreateTable = strCreateTable.Replace("(2147483647)", "");
                                }
                                if (strCreateTable.Contains("()"))
                                {
                                    strCreateTable = strCreateTable.Replace("()", "");

                                }
                                if (strCreateTable.Contains("(-1)"))
                                {
                                    strCreateTable = strCreateTable.Replace("(-1)", "(3999)");

                                }
                                if (strCreateTable.Contains("(892)"))
                                {
                                    strCreateTable = strCreateTable.Replace("(892)", "");

                                }
                                if (strCreateTable.Contains("(1073741823)"))
                                {
                                    strCreateTable = strCreateTable.Replace("(1073741823)", "");

                                }
                                dataTypes.Clear();


                                // Drops the comma after the last column, so a key clause or the
                                // closing parenthesis can follow.
                                strCreateTable = strCreateTable.TrimEnd(',', '\n') + "";

                                // Close and reopen gives sp_helpindex a connection with no reader
                                // left open.
                                if (ms.State == ConnectionState.Open)
                                {
                                    ms.Close();
                                }

                                if (ms.State == ConnectionState.Closed)
                                {
                                    ms.Open();
                                }

                                // conv is 1 when a long character column was kept at full length
                                // or turned into text. In that case no primary key clause is
                                // written.
                                if (conv == 1)
                                {
                                    conv = 0;

                                }
                                else
                                {

                                    // Only tables whose FillSchema key info has a primary key are
                                    // looked up.
                                    if (schemaTable.PrimaryKey.Length > 0)
                                    {



                                        // Getting Primary Key Constraints



                                        SqlCommand primaryKeyCmd = new SqlCommand(" EXEC sys.sp_helpindex @objname = @objname ", ms);
                                        // sp_helpindex returns the index name, the description and
                                        // the comma-separated key columns. The bracketed,
                                        // schema-qualified name is passed as @objname.
                                        primaryKeyCmd.Parameters.AddWithValue("@objname", table_list[i]);

                                        SqlDataReader primaryKeyReader = primaryKeyCmd.ExecuteReader();
                                        ArrayList indexRow = new ArrayList();
                                        while (primaryKeyReader.Read())
                                        {
                                            // indexRow is cleared at the end of each row, so it
                                            // holds exactly these three values.
                                            indexRow.Add(primaryKeyReader[0]);
                                            indexRow.Add(primaryKeyReader[1]);
                                            indexRow.Add(primaryKeyReader[2]);
                                            string keyColumns = "";
                                            keyColumns = indexRow[2].ToString();


                                            try
                                            {
                                                string[] delimiters = new string[] { ",", };
                                                // Backticks each key column: "id, code" → " `id`,
                                                // `code`". If the split throws, the raw key list is
                                                // used.
                                                string[] words = keyColumns.Split(delimiters, StringSplitOptions.RemoveEmptyEntries);
                                                string quotedColumns = string.Empty;
                                                int wordIndex = 0;
                                                for (wordIndex = 0; wordIndex < words.Length; wordIndex++)
                                                {
                                                    quotedColumns = quotedColumns + " `" + words[wordIndex].Replace(",", string.Empty).TrimStart() + "`,";
                                                }
                                                quotedColumns = quotedColumns.TrimEnd(',');
                                                indexRow[2] = quotedColumns;
                                            }

                                            catch { }







                                            // Primary-key rows are recognised only by their
                                            // description text. A description must contain
                                            // nonclustered, unique and primary key, or contain the
                                            // clustered primary-key wording on PRIMARY. Any other
                                            // wording adds no key clause.
                                            if (((indexRow[1].ToString().ToLower()).Contains("nonclustered") == true) && ((indexRow[1].ToString().ToLower()).Contains("unique") == true) && ((indexRow[1].ToString().ToLower()).Contains("primary key") == true))
                                            {
                                                strCreateTable = strCreateTable + " , Primary key (" + indexRow[2] + ")";
                                            }


                                            else if (((indexRow[1].ToString().ToLower()).Contains("clustered, unique, primary key located on primary") == true))
                                            {
                                                strCreateTable = strCreateTable + " , Primary key (" + indexRow[2] + ")";
                                            }
                                            indexRow.Clear();

                                        }

                                    }
                                }


                                    // sp_helpindex marks descending key columns with "(-)". The
                                    // marker is dropped, so the key is created ascending.
                                    if (strCreateTable.Contains("(-)"))
                                    {
                                        strCreateTable = strCreateTable.Replace("(-)", "");
                                    }



                                    // Appending " ," and then trimming commas leaves one space
                                    // before the closing parenthesis. Example: "… Null , Primary
                                    // key ( `id`)" + " ," → "… ( `id`) " + ")".
                                    strCreateTable = strCreateTable + " ,";

                                    // Releases primaryKeyReader, which is never closed itself.
                                    if (ms.State == ConnectionState.Open)
                                    {
                                        ms.Close();
                                    }
                                    strCreateTable = strCreateTable.TrimEnd(',') + ")";

                                    string lowered = "";

                                    // The whole statement, column names included, is lowercased.
                                    // The replacements below match lowercase text only.
                                    foreach (char c in strCreateTable)
                                    {
                                        lowered = lowered + char.ToLower(c);
                                    }

                                    strCreateTable = lowered;
                                    lowered = "";

                                    if (strCreateTable.Contains("()"))
                                    {
                                        strCreateTable = strCreateTable.Replace("()", "");

                                    }
                                    if (strCreateTable.Contains("(0)"))
                                    {
                                        strCreateTable = strCreateTable.Replace("(0)", "");

                                    }
                                    // These passes consume the "(3999)" marker. An xml column with
                                    // length -1 goes "longtext(-1)" → "longtext(3999)" →
                                    // "longtext".
                                    if (strCreateTable.Contains("blob(3999)"))
                                    {
                                        strCreateTable = strCreateTable.Replace("blob(3999)", "blob");
                                    }
                                    // Catches the "ntext" produced by the option-3 rewrite of
                                    // nvarchar. Source ntext columns were already mapped to text.
                                    if (strCreateTable.Contains("ntext"))
                                    {
                                        strCreateTable = strCreateTable.Replace("ntext", "text");
                                    }
                                    // By now "uniqueidentifier()" has lost its "()", so the bare
                                    // name is replaced.
                                    strCreateTable = strCreateTable.Replace("uniqueidentifier", "varchar(64)");

                                    strCreateTable = strCreateTable.Replace("varbinary(3999)", "longblob"); strCreateTable = strCreateTable.Replace("varbinary(-1)", "longblob");


                                    if (strCreateTable.Contains("longtext(3999)"))
                                    {
                                        strCreateTable = strCreateTable.Replace("longtext(3999)", "longtext");
                                    }

                                    // Only the major version is kept: "8.0.36" → "8". A version
                                    // text without a dot keeps only its first character.
                                    int version = 0;
                                    string versionText = "";

                                    MySqlCommand versionCmd = new MySqlCommand("Select Version();", myconnection);
                                    MySqlDataReader versionReader = versionCmd.ExecuteReader();
                                    if (versionReader.Read())
                                    {
                                        versionText = versionReader[0].ToString();
                                        int version_dot = versionText.IndexOf(".");
                                        versionText = version_dot > 0 ? versionText.Remove(version_dot) : versionText.Remove(1);
                                    }
                                    // Closing and reopening releases versionReader. While a reader
                                    // is still open on myconnection, MySQL commands on it fail,
                                    // including the CREATE TABLE below.
                                    myconnection.Close();
                                    myconnection.Open();
                                    version = Convert.ToInt32(versionText);

                                    // Below major version 5, geometry becomes text and nvarchar
                                    // becomes varchar. From 5 on, nvarchar stays and geometry
                                    // keeps its name.
                                    if (version < 5)
                                    {
                                        if (strCreateTable.Contains("geometry(3999)"))
                                        {
                                            strCreateTable = strCreateTable.Replace("geometry(3999)", "text");

                                        }

                                        // nvarchar(3999) has to be replaced before varchar(3999).
                                        // In the other order "nvarchar(3999)" would become
                                        // "nlongtext".
                                        if (strCreateTable.Contains("nvarchar(3999)") == true)
                                        {
                                            strCreateTable = strCreateTable.Replace("nvarchar(3999)", "longtext");

                                        }
                                        if (strCreateTable.Contains("varchar(3999)") == true)
                                        {
                                            strCreateTable = strCreateTable.Replace("varchar(3999)", "longtext");
                                        }
                                        if (strCreateTable.Contains("nvarchar") == true)
                                        {
                                            strCreateTable = strCreateTable.Replace("nvarchar", "varchar");
                                        }



                                    }
                                    else
                                    {
                                        if (strCreateTable.Contains("geometry(3999)"))
                                        {
                                           strCreateTable = strCreateTable.Replace("geometry(3999)", "geometry");
                                        }

                                        // nvarchar(3999) is again replaced before varchar(3999),
                                        // for the same reason as above.
                                        if (strCreateTable.Contains("nvarchar(3999)") == true)
                                        {
                                            strCreateTable = strCreateTable.Replace("nvarchar(3999)", "longtext");


                                        }
                                        if (strCreateTable.Contains("varchar(3999)") == true)
                                        {
                                            strCreateTable = strCreateTable.Replace("varchar(3999)", "longtext");
                                        }

                                    }
                                    versionText = "";
                                    version = 0;
                                    lblProg.Refresh();
                                    lblProg.Text = table_list[i].Replace("[", "").Replace("]", "") + ":-Table Conversion in progress, Please wait.";
                                    // From here on, a failure in CREATE TABLE or any later step
                                    // for this table goes to the catch that reports this table.
                                    MySqlCommand createCmd = new MySqlCommand(strCreateTable, myconnection);
                                    if (myconnection.State == ConnectionState.Closed)
                                    {
                                        myconnection.Open();
                                    }
                                    try
                                    {
                                        // If CREATE TABLE fails, indexes and rows for this table
                                        // are skipped.
                                        createCmd.ExecuteNonQuery();
                                        schemaTable.Dispose();
                                        dataTypes.Remove(0);
                                        lengths.Remove(0);

                                        strCreateTable = "";

                                        // Follows the same prefix rule as the CREATE TABLE name.
                                        string indexTable = table_list[i].Replace("[", "").Replace("]", "");

                                        if (radioButton1.Checked)
                                        {
                                            indexTable = indexTable.ToString();
                                        }
                                        else
                                        {
                                            int schemaDot = indexTable.IndexOf(".");

                                            if (schemaDot == -1)
                                            {
                                                indexTable = indexTable.ToString();
                                            }
                                            else
                                            {
                                                indexTable = indexTable.Remove(0, schemaDot + 1);
                                            }
                                        }



                                        if (ms.State == ConnectionState.Closed)
                                        {
                                            ms.Open();
                                        }

                                        // Index failures are ignored, and the table's rows are
                                        // still copied.
                                        try
                                        {
                                            SqlCommand indexCmd = new SqlCommand(" EXEC sys.sp_helpindex @objname = @objname ", ms);
                                            indexCmd.Parameters.AddWithValue("@objname", table_list[i]);
                                            SqlDataReader indexReader = indexCmd.ExecuteReader();
                                            ArrayList indexRow = new ArrayList();







                                            string createIndexQuery = "";
                                            while (indexReader.Read())
                                            {
                                                indexRow.Clear();
                                                indexRow.Add(indexReader[0]);
                                                indexRow.Add(indexReader[1]);
                                                indexRow.Add(indexReader[2]);

                                                // Index names longer than 64 characters are cut to
                                                // 63.
                                                if (indexRow[0].ToString().Length > 64)
                                                {

                                                    indexRow[0] = indexRow[0].ToString().Remove(63);
                                                }


                                                // Any index whose name contains "pk" is skipped.
                                                // Primary keys come only from the CREATE TABLE
                                                // clause.
                                                if ((indexRow[0].ToString().ToLower().Contains("pk")) != true)
                                                {

                                                    // Unique and non-unique indexes are told apart by
                                                    // description text. The key list is used raw from
                                                    // sp_helpindex, with only brackets removed.
                                                    if (((indexRow[1].ToString().ToLower()).Contains("clustered, unique located on primary") == true))
                                                    {
                                                        createIndexQuery = "CREATE  unique INDEX " + indexRow[0] + " ON `" + indexTable.Trim() + "` (" + indexRow[2] + ");";
                                                        createIndexQuery = createIndexQuery.Replace("[", "").Replace("]", "");
                                                    }


                                                    else if (((indexRow[1].ToString().ToLower()).Contains("nonclustered, unique, unique key located on primary") == true))
                                                    {
                                                        createIndexQuery = "CREATE  unique INDEX " + indexRow[0] + " ON `" + indexTable.Trim() + "` (" + indexRow[2] + ");";
                                                        createIndexQuery = createIndexQuery.Replace("[", "").Replace("]", "");
                                                    }
                                                    else
                                                    {
                                                        createIndexQuery = "CREATE  INDEX " + indexRow[0] + " ON `" + indexTable.Trim() + "` (" + indexRow[2] + ");";
                                                        createIndexQuery = createIndexQuery.Replace("[", "").Replace("]", "");
                                                    }


                                                    MySqlCommand createIndexCmd = new MySqlCommand(createIndexQuery, myconnection);


                                                    // A failing index is ignored.
                                                    try
                                                    {
                                                        createIndexCmd.ExecuteNonQuery();
                                                        indexRow.Clear();
                                                    }
                                                    catch { indexRow.Clear(); }

                                                }


                                            }
                                        }
                                        catch
                                        {
                                        }

                                        indexTable = "";

                                        // Releases indexReader before the count query.
                                        if (ms.State == ConnectionState.Open)
                                        {
                                            ms.Close();
                                        }

                                        int rowCount = 0;
                                        if (ms.State == ConnectionState.Open)
                                        {
                                            ms.Close();
                                        }

                                        if (ms.State == ConnectionState.Closed)
                                        {
                                            ms.Open();
                                        }

                                        SqlCommand countCmd = new SqlCommand("select count(*) from " + table_list[i].TrimEnd(), ms);
                                        SqlDataReader countReader = countCmd.ExecuteReader();
                                        // With no rows, rowCount stays 0 and the copy loop below
                                        // does not run.
                                        if (countReader.HasRows == true)
                                        {
                                            while (countReader.Read())
                                            {
                                                rowCount = Convert.ToInt32(countReader[0]);
                                            }
                                            countReader.Close();
                                        }


                                        if (ms.State == ConnectionState.Open)
                                        {
                                            ms.Close();
                                        }

                                        if (ms.State == ConnectionState.Closed)
                                        {
                                            ms.Open();
                                        }

                                        // progressBar2 runs from 0 to rowCount, and rowNumber
                                        // never exceeds rowCount, so Value stays in range.
                                        progressBar2.Minimum = 0;

                                        progressBar2.Maximum = rowCount;

                                        // Rows are fetched one per query by position, starting at
                                        // 1 to match ROW_NUMBER.
                                        for (int rowNumber = 1; rowNumber <= rowCount; rowNumber++)
                                        {
                                            // counter is reset to 0 for each table, so at most ten
                                            // rows of each table are copied.
                                            counter++;
                                            if (counter > 10)
                                                break;

                                            Application.DoEvents();
                                            // values_verify set to 1 ends only this table's rows;
                                            // the table loop carries on.
                                            if (values_verify == 1)
                                            {
                                                values_verify = 0;
                                                break;
                                            }

                                            // Turns a stop request into 2, and the table loop ends
                                            // at its next check.
                                            if (value_verify_stop == 1)
                                            {
                                                value_verify_stop = 2;
                                                break;
                                            }
                                          
                                                
                                            
                                             progressBar2.Value = rowNumber;
                                            
                                            label4.Text = "Table row conversion in progress:" + rowNumber;

                                            // Selects the single row whose RowNum equals
                                            // rowNumber.
                                            SqlCommand rowCmd = new SqlCommand("SELECT *" + "FROM (SELECT *, ROW_NUMBER() OVER (ORDER BY @@rowcount) AS RowNum" + " FROM " + table_list[i].TrimEnd() + ") AS MyDerivedTable" + " WHERE MyDerivedTable.RowNum=" + rowNumber, ms);
                                            
                                            DataSet rowSet = new DataSet();
                                            rowSet.EnforceConstraints = true;
                                            DataTable rowTable = new DataTable();
                                            SqlDataAdapter rowAdapter = new SqlDataAdapter(rowCmd);
                                            // CommandTimeout 0 means no time limit.
                                            rowAdapter.SelectCommand.CommandTimeout = 0;
                                            
                                            rowAdapter.FillSchema(rowSet, SchemaType.Mapped);
                                            rowAdapter.Fill(rowSet);
                                            rowTable = rowSet.Tables[0];
                                            

                                            // RowNum exists only in the query. Removing it makes
                                            // the columns match the MySQL table one for one.
                                            rowTable.Columns.Remove("RowNum");
                                            rowAdapter.Dispose();
                                            rowSet.Dispose();
                                            // PostProcessData runs on the one-row table before any
                                            // value is read.
                                            PostProcessData(ref rowTable);




                                            // The table holds at most one row, and the break at
                                            // the end leaves after it.
                                            foreach (DataRow myDataRow in rowTable.Rows)
                                            {

                                                // There is no column list, so values are positional
                                                // and must follow the CREATE TABLE column order.
                                                string insertQuery = "Insert Into `" + mysqltable.TrimEnd() + "` Values (";

                                                foreach (DataColumn myDataColumn in rowTable.Columns)
                                                {

                                                    // DBNull gives "" here, so after TrimEnd a NULL, an
                                                    // empty value and a whitespace-only value are
                                                    // treated alike.
                                                    string value = myDataRow[myDataColumn].ToString();


                                                    value = value.TrimEnd();
                                                    // Quotes are doubled for every type before the value
                                                    // is quoted: O'Neil becomes 'O''Neil'.
                                                    value = value.Replace("'", "''");

                                                    if (myDataColumn.DataType.Name == "String")
                                                    {

                                                        // Nullable text columns turn "" into NULL. NOT NULL
                                                        // ones keep ''.
                                                        if ((myDataColumn.AllowDBNull == true))
                                                        {

                                                            if ((value == ""))
                                                            {
                                                                value = "Null";
                                                                insertQuery = insertQuery + " " + value + " ,";
                                                                value = "";
                                                            }
                                                            else
                                                            {
                                                                insertQuery = insertQuery + " '" + value + "' , ";
                                                            }

                                                        }
                                                        else
                                                        {
                                                            if ((value == ""))
                                                            {
                                                                value = "";
                                                                insertQuery = insertQuery + " '" + value + "' ,";
                                                                value = "";
                                                            }
                                                            else
                                                            {
                                                                insertQuery = insertQuery + " '" + value + "' , ";
                                                            }
                                                        }

                                                    }


                                                    else if (myDataColumn.DataType.Name == "Object")
                                                    {

                                                        if (value == "")
                                                        {
                                                            value = "Null";
                                                            insertQuery = insertQuery + " " + value + " ,";
                                                            value = "";
                                                        }
                                                        else
                                                        {
                                                            // Object columns are written without quotes.
                                                            insertQuery = insertQuery + " " + value + ",";
                                                        }



                                                    }


                                                    else if (myDataColumn.DataType.Name == "Guid")
                                                    {

                                                        if (value == "")
                                                        {
                                                            value = "Null";
                                                            insertQuery = insertQuery + " " + value + " ,";
                                                            value = "";
                                                        }
                                                        else
                                                        {
                                                            insertQuery = insertQuery + " '" + value + "' ,";
                                                        }

                                                    }


                                                    else if (myDataColumn.DataType.Name == "Boolean")
                                                    {
                                                        if (value == "")
                                                        {
                                                            value = "Null";
                                                            insertQuery = insertQuery + " " + value + " ,";
                                                            value = "";
                                                        }
                                                        else
                                                        {
                                                            // Boolean text, True or False, is written without
                                                            // quotes.
                                                            insertQuery = insertQuery + " " + value + " ,";
                                                        }


                                                    }


                                                    else if (myDataColumn.DataType.Name == "Byte")
                                                    {
                                                        if (value == "")
                                                        {
                                                            value = "Null";
                                                            insertQuery = insertQuery + " " + value + " ,";
                                                            value = "";
                                                        }
                                                        else
                                                        {
                                                            insertQuery = insertQuery + " '" + value + "' , ";
                                                        }

                                                    }
                                                    //Date Formats
                                                    else if (((myDataColumn.DataType.Name == "DateTime")) && (myDataRow[myDataColumn] is DateTime && ((DateTime)myDataRow[myDataColumn]).TimeOfDay == TimeSpan.Zero))
                                                    {

                                                        // Reached only for DateTime values whose time of day
                                                        // is zero. They are written as a date alone,
                                                        // yyyy-MM-dd.
                                                        if (value == "")
                                                        {
                                                            value = "Null";
                                                            insertQuery = insertQuery + " " + value + " ,";
                                                            value = "";
                                                        }
                                                        else
                                                        {
                                                            if (myDataRow[myDataColumn] is DateTime && ((DateTime)myDataRow[myDataColumn]).TimeOfDay == TimeSpan.Zero)
                                                            {
                                                                // value came from DateTime.ToString in the current
                                                                // culture and is parsed back with the same culture.
                                                                DateTime dattim = DateTime.Parse(value);
                                                                value = dattim.ToString("yyyy-MM-dd");
                                                                insertQuery = insertQuery + " '" + value + "' ,";
                                                                value = "";
                                                            }
                                                        }

                                                    }
                                                    else if (myDataColumn.DataType.Name == "DateTime")
                                                    {
                                                        if (value == "")
                                                        {
                                                            value = "Null";
                                                            insertQuery = insertQuery + " " + value + " ,";
                                                            value = "";
                                                        }
                                                        else
                                                        {
                                                            // Other DateTime values use the 24-hour form
                                                            // yyyy-MM-dd HH:mm:ss, and fractional seconds are
                                                            // dropped.
                                                            DateTime dattim = DateTime.Parse(value);
                                                            value = dattim.ToString("yyyy-MM-dd HH:mm:ss");
                                                            value = value.Replace("PM", "");
                                                            value = value.Replace("AM", "");
                                                            insertQuery = insertQuery + " '" + value + "' ,";
                                                        }

                                                    }

                                                    else if (myDataColumn.DataType.Name == "DateTimeOffset")
                                                    {

                                                        if (value == "")
                                                        {
                                                            value = "Null";
                                                            insertQuery = insertQuery + " " + value + " ,";
                                                            value = "";
                                                        }
                                                        else
                                                        {
                                                            // DateTime.Parse converts a string that carries an
                                                            // offset to local time, so the offset is not kept.
                                                            DateTime dattim = DateTime.Parse(value);
                                                            value = dattim.ToString("yyyy-MM-dd HH:mm:ss");
                                                            value = value.Replace("PM", "");
                                                            value = value.Replace("AM", "");
                                                            insertQuery = insertQuery + " '" + value + "' ,";
                                                        }

                                                    }

                                                    else if (myDataColumn.DataType.Name == "TimeSpan")
                                                    {
                                                        if (value == "")
                                                        {
                                                            value = "Null";
                                                            insertQuery = insertQuery + " " + value + " ,";
                                                            value = "";
                                                        }
                                                        else
                                                        {
                                                            // TimeSpan text such as "13:45:00" parses as that
                                                            // time on the current day and is written back as
                                                            // 13:45:00.
                                                            DateTime dattim = DateTime.Parse(value);
                                                            value = dattim.ToString("HH:mm:ss");
                                                            value = value.Replace("PM", "");
                                                            value = value.Replace("AM", "");
                                                            insertQuery = insertQuery + " '" + value + "' ,";
                                                        }

                                                    }

                                                    else if (myDataColumn.DataType.Name == "SqlGeometry")
                                                    {

                                                        if (value == "")
                                                        {
                                                            value = "Null";
                                                            insertQuery = insertQuery + " " + value + " ,";
                                                            value = "";
                                                        }
                                                        else
                                                        {

                                                          
                                                            string[] delimiters = new string[] { " " };

                                                            string shape = "";
                                                            // shape is the lowercased WKT text. Contains is a
                                                            // substring test, so the multi- forms must be
                                                            // checked before linestring, point and polygon.
                                                            shape = myDataRow[myDataColumn].ToString().ToLower();
                                                           


                                                            if (shape.Contains("multipoint") == true)
                                                            {
                                                                if ((value.Contains("EMPTY")) || (value.Contains("NULL")))
                                                                {
                                                                    value = "Null";
                                                                    insertQuery = insertQuery + " " + value + " ,";
                                                                    value = "";
                                                                }
                                                                else
                                                                {
                                                                    if (value == "")
                                                                    {
                                                                        value = "Null";
                                                                        insertQuery = insertQuery + " " + value + " ,";
                                                                        value = "";
                                                                    }
                                                                    else
                                                                    {
                                                                        shape = shape.Replace("(", "");
                                                                        shape = shape.Replace(")", "");
                                                                        // pointCount counts commas, which is one less than
                                                                        // the number of points. parts[0] is the type word,
                                                                        // and each point reads the next two tokens.
                                                                        int pointCount = shape.Split(',').Length - 1;
                                                                        int part = 0;
                                                                        int pointIndex = 0;


                                                                        string[] parts = shape.Split(delimiters, StringSplitOptions.RemoveEmptyEntries);

                                                                        string geometry = "(multipoint(";



                                                                        for (pointIndex = 0; pointIndex <= pointCount; pointIndex++)
                                                                        {
                                                                            geometry = geometry + " point(" + parts[part + 1] + "," + parts[part + 2] + "),";
                                                                            geometry = geometry.TrimEnd(',');
                                                                            geometry = geometry.TrimEnd() + "),";
                                                                            geometry = geometry.Replace("))", ")");

                                                                            part = part + 2;
                                                                        }
                                                                        geometry = geometry.TrimEnd(',');
                                                                        geometry = geometry.TrimEnd() + "))";
                                                                        insertQuery = insertQuery + geometry + ",";
                                                                    }
                                                                }

                                                            }

                                                            else if (shape.Contains("multilinestring") == true)
                                                            {
                                                                if ((value.Contains("EMPTY")) || (value.Contains("NULL")))
                                                                {
                                                                    value = "Null";
                                                                    insertQuery = insertQuery + " " + value + " ,";
                                                                    value = "";
                                                                }
                                                                else
                                                                {

                                                                    if (value == "")
                                                                    {
                                                                        value = "Null";
                                                                        insertQuery = insertQuery + " " + value + " ,";
                                                                        value = "";
                                                                    }
                                                                    else
                                                                    {
                                                                        // These shapes are passed through as WKT inside
                                                                        // GeomFromText, keeping the original case.
                                                                        string geometry = "GeomFromText(" + "'";
                                                                        geometry = geometry + myDataRow[myDataColumn].ToString() + "')";
                                                                        insertQuery = insertQuery + geometry + ",";
                                                                    }

                                                                }
                                                            }

                                                            else if (shape.Contains("multipolygon") == true)
                                                            {
                                                                if ((value.Contains("EMPTY")) || (value.Contains("NULL")))
                                                                {
                                                                    value = "Null";
                                                                    insertQuery = insertQuery + " " + value + " ,";
                                                                    value = "";
                                                                }
                                                                else
                                                                {

                                                                    if (value == "")
                                                                    {
                                                                        value = "Null";
                                                                        insertQuery = insertQuery + " " + value + " ,";
                                                                        value = "";
                                                                    }
                                                                    else
                                                                    {
                                                                        string geometry = "GeomFromText( " + "'";
                                                                        geometry = geometry + myDataRow[myDataColumn].ToString() + "' )";
                                                                        insertQuery = insertQuery + geometry + ",";
                                                                    }

                                                                }
                                                            }

                                                            else if (shape.Contains("linestring") == true)
                                                            {
                                                                if ((value.Contains("EMPTY")) || (value.Contains("NULL")))
                                                                {
                                                                    value = "Null";
                                                                    insertQuery = insertQuery + " " + value + " ,";
                                                                    value = "";
                                                                }
                                                                else
                                                                {
                                                                    int pointCount = shape.Split(',').Length - 1;
                                                                    int part = 0;
                                                                    int pointIndex = 0;

                                                                    string[] parts = shape.Split(delimiters, StringSplitOptions.RemoveEmptyEntries);

                                                                    string geometry = "linestring(";



                                                                    for (pointIndex = 0; pointIndex <= pointCount; pointIndex++)
                                                                    {
                                                                        geometry = geometry + " point(" + parts[part + 1] + "," + parts[part + 2] + "),";
                                                                        geometry = geometry.TrimEnd(',');
                                                                        geometry = geometry.TrimEnd() + "),";
                                                                        geometry = geometry.Replace("))", ")");

                                                                        part = part + 2;
                                                                    }
                                                                    geometry = geometry.TrimEnd(',');
                                                                    geometry = geometry.Replace("((", "(");
                                                                    geometry = geometry.TrimEnd() + ")";
                                                                    insertQuery = insertQuery + geometry + ",";
                                                                }
                                                            }

                                                            else if (shape.Contains("point") == true)
                                                            {
                                                                if ((value.Contains("EMPTY")) || (value.Contains("NULL")))
                                                                {
                                                                    value = "Null";
                                                                    insertQuery = insertQuery + " " + value + " ,";
                                                                    value = "";
                                                                }
                                                                else
                                                                {

                                                                    if (value == "")
                                                                    {
                                                                        value = "Null";
                                                                        insertQuery = insertQuery + " " + value + " ,";
                                                                        value = "";
                                                                    }
                                                                    else
                                                                    {
                                                                        string[] parts = shape.Split(delimiters, StringSplitOptions.RemoveEmptyEntries);
                                                                        // "point (1 2)" splits into "point", "(1" and "2)"
                                                                        // and becomes point(1,2). It is written unquoted so
                                                                        // MySQL evaluates it.
                                                                        string point = parts[0] + parts[1] + "," + parts[2];
                                                                        insertQuery = insertQuery + " " + point + " ,";
                                                                    }

                                                                }
                                                            }

                                                            else if (shape.Contains("polygon") == true)
                                                            {
                                                                 if ((value.Contains("EMPTY")) || (value.Contains("NULL")))
                                                                {
                                                                    value = "Null";
                                                                    insertQuery = insertQuery + " " + value + " ,";
                                                                    value = "";
                                                                }
                                                                else
                                                                {

                                                                    if (value == "")
                                                                    {
                                                                        value = "Null";
                                                                        insertQuery = insertQuery + " " + value + " ,";
                                                                        value = "";
                                                                    }
                                                                    else
                                                                    {
                                                                        string geometry = "GeomFromText( " + "'";
                                                                        geometry = geometry + myDataRow[myDataColumn].ToString() + "')";
                                                                        insertQuery = insertQuery + geometry + ",";
                                                                    }
                                                                }

                                                            }
                                                            else if (shape.Contains("compoundcurve") == true)
                                                            {
                                                                if ((value.Contains("EMPTY")) || (value.Contains("NULL")))
                                                                {
                                                                    value = "Null";
                                                                    insertQuery = insertQuery + " " + value + " ,";
                                                                    value = "";
                                                                }


                                                                else
                                                                {
                                                                    // Curve shapes are not converted; both branches
                                                                    // write NULL.
                                                                    value = "Null";
                                                                    insertQuery = insertQuery + " " + value + " ,";
                                                                    value = "";
                                                                }

                                                            }
                                                            else if (shape.Contains("curvepolygon") == true)
                                                            {
                                                                 if ((value.Contains("EMPTY")) || (value.Contains("NULL")))
                                                                {
                                                                    value = "Null";
                                                                    insertQuery = insertQuery + " " + value + " ,";
                                                                    value = "";
                                                                }
                                                                else
                                                                {
                                                                    value = "Null";
                                                                    insertQuery = insertQuery + " " + value + " ,";
                                                                    value = "";
                                                                }

                                                            }

                                                            else if (shape.Contains("SqlGeometryCollection") == true)
                                                            {
                                                                if ((value.Contains("EMPTY")) || (value.Contains("NULL")))
                                                                {
                                                                    value = "Null";
                                                                    insertQuery = insertQuery + " " + value + " ,";
                                                                    value = "";
                                                                }
                                                                else
                                                                {
                                                                    value = "Null";
                                                                    insertQuery = insertQuery + " " + value + " ,";
                                                                    value = "";
                                                                }
                                                            }
                                                            else
                                                            {
                                                                value = "Null";
                                                                insertQuery = insertQuery + " " + value + " ,";
                                                                value = "";
                                                            }
                                                        }
                                                    }


                                                    //Geography Types

                                                    else if (myDataColumn.DataType.Name == "SqlGeography")
                                                    {

                                                        // Geography values are never copied; every row gets
                                                        // NULL.
                                                        if (value == "")
                                                        {
                                                            value = "Null";
                                                            insertQuery = insertQuery + " " + value + " ,";
                                                            value = "";
                                                        }
                                                        else
                                                        {
                                                            value = "Null";
                                                            insertQuery = insertQuery + " " + value + " ,";
                                                            value = "";
                                                        }

                                                    }


                                                    else if (myDataColumn.DataType.Name == "SqlHierarchy")
                                                    {

                                                        if (value == "")
                                                        {
                                                            value = "Null";
                                                            insertQuery = insertQuery + " " + value + " ,";
                                                            value = "";
                                                        }
                                                        else
                                                        {
                                                            value = "Null";
                                                            insertQuery = insertQuery + " '" + value + "' ,";
                                                            value = "";
                                                        }

                                                    }
                                                    else if ((myDataColumn.DataType.Name == "Double"))
                                                    {

                                                        if (value == "")
                                                        {
                                                            value = "Null";
                                                            insertQuery = insertQuery + " " + value + " ,";
                                                            value = "";
                                                        }
                                                        else
                                                        {
                                                            // Numbers are sent as quoted strings, and MySQL
                                                            // converts them to the column type.
                                                            insertQuery = insertQuery + "  '" + value + "' ,";
                                                        }
                                                    }

                                                    else if ((myDataColumn.DataType.Name == "Single"))
                                                    {

                                                        if (value == "")
                                                        {
                                                            value = "Null";
                                                            insertQuery = insertQuery + " " + value + " ,";
                                                            value = "";
                                                        }
                                                        else
                                                        {
                                                            insertQuery = insertQuery + "  '" + value + "' ,";
                                                        }
                                                    }


                                                    else if ((myDataColumn.DataType.Name == "Decimal"))
                                                    {

                                                        if (value == "")
                                                        {
                                                            value = "Null";
                                                            insertQuery = insertQuery + " " + value + " ,";
                                                            value = "";
                                                        }
                                                        else
                                                        {
                                                            insertQuery = insertQuery + "  '" + value + "' ,";
                                                        }
                                                    }

                                                    else if ((myDataColumn.DataType.Name == "Xml"))
                                                    {

                                                        if (value == "")
                                                        {
                                                            value = "Null";
                                                            insertQuery = insertQuery + " " + value + " ,";
                                                            value = "";
                                                        }
                                                        else
                                                        {
                                                            insertQuery = insertQuery + "  '" + value + "' ,";
                                                        }
                                                    }

                                                    else if (myDataColumn.AllowDBNull == true)
                                                    {

                                                        if ((value == ""))
                                                        {
                                                            value = "Null";
                                                            insertQuery = insertQuery + " " + value + " ,";
                                                            value = "";
                                                        }
                                                        else
                                                        {
                                                            insertQuery = insertQuery + " '" + value + "' , ";
                                                        }

                                                    }
                                                    else
                                                    {
                                                        if ((value == ""))
                                                        {
                                                            value = "";
                                                            insertQuery = insertQuery + " '" + value + "' ,";
                                                            value = "";
                                                        }
                                                        else
                                                        {
                                                            insertQuery = insertQuery + " '" + value + "' , ";
                                                        }
                                                    }
                                                    value = "";

                                                }

                                                // Removes the separator after the last value:
                                                // "values ( 1 , 'a' , " → "values ( 1 , 'a' " →
                                                // "values ( 1 , 'a' )".
                                                insertQuery = insertQuery.TrimEnd();

                                                insertQuery = insertQuery.TrimEnd(',');

                                                insertQuery = insertQuery.TrimEnd(',') + ")";

                                                insertQuery = insertQuery.Replace("'True'", "True");

                                                insertQuery = insertQuery.Replace("'False'", "False");

                                                // This runs last, on the whole statement, because
                                                // MySQL reads a backslash inside a string literal as
                                                // an escape: C:\dir is sent as 'C:\\dir'.
                                                if (insertQuery.Contains(@"\"))
                                                {
                                                    insertQuery = insertQuery.Replace(@"\", @"\\");
                                                }
                                                MySqlCommand insertCmd = new MySqlCommand(insertQuery, myconnection);

                                                try
                                                {
                                                    // A failed insert skips only this row.
                                                    insertCmd.ExecuteNonQuery();
                                                }

                                                catch (System.Data.SqlClient.SqlException ex)
                                                {
                                                    msg = ex.Message;
                                                }
                                                catch (MySql.Data.MySqlClient.MySqlException ex)
                                                {
                                                    // 1146 is MySQL's missing-table error. It sets msg
                                                    // and flags the destination-removed message. Number
                                                    // 0 is treated as a lost connection and ends the
                                                    // rows through "server_stop". Any other error is
                                                    // reported for this table, and copying goes on.
                                                    if (ex.Number == 1146)
                                                        {
                                                        msg = ex.Message;
                                                        error_msg_delete_db = 1;
                                                        }
                                                    if (ex.Number == 0)
                                                        {
                                                        msg = "server_stop";

                                                        error_msg_intrrupt = 1;
                                                        }
                                                    if (ex.Number != 1146 && ex.Number != 0)
                                                        {
                                                        conversion_error(chktb.CheckedItems[i].ToString(), ex);
                                                        }
                                                }
                                                insertQuery = "";
                                                rowTable.Clear();
                                                rowTable.Dispose();

                                                // Leaves after the single fetched row.
                                                break;

                                            }
                                            // This is an exact match against MySQL's missing-table
                                            // text, built from the destination name and the
                                            // lowercased source name without brackets. Any other
                                            // wording lets the row loop go on.
                                            if (msg == "Table '" + destdb_name.Text.TrimEnd() + "." + table_list[i].Replace("[", "").Replace("]", "") + "' doesn't exist")
                                            {
                                                msg = "";
                                                break;
                                            }
                                            // server_stop ends this table's rows. msg is cleared
                                            // only after the summary message at the end.
                                            if (msg == "server_stop")
                                            {
                                                break;
                                            }
                                        }

                                        label4.Text = "";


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
                        // Foreign keys are added after all tables exist, so a key can reference
                        // any converted table. Failures are ignored.
                        try
                        {
                            // With the prefix option, MySQL tables are named "schema.table", so
                            // the schema-qualified names are kept with brackets removed:
                            // "[dbo].[orders]" → `dbo.orders`.
                            if (radioButton1.Checked)//contains db prefix
                            {

                                if (ms.State == ConnectionState.Open)
                                {
                                    ms.Close();
                                }

                                if (ms.State == ConnectionState.Closed)
                                {
                                    ms.Open();
                                }

                                // Returns one row per key column across the whole database,
                                // including tables that were not selected. A composite key
                                // therefore produces one single-column ALTER per column, and keys
                                // on tables that were not created fail without a report.
                                string foreign_query = " SELECT " +
"FK = OBJECT_NAME(pt.constraint_object_id) " +
",Referencing_table = QUOTENAME(OBJECT_SCHEMA_NAME(pt.parent_object_id)) + '.' + QUOTENAME(OBJECT_NAME(pt.parent_object_id)) " +
",Referencing_col = QUOTENAME(pc.name) " +
", Referenced_table = QUOTENAME(OBJECT_SCHEMA_NAME(pt.referenced_object_id)) + '.' + QUOTENAME(OBJECT_NAME(pt.referenced_object_id)) " +
",Referenced_col = QUOTENAME(rc.name) " +
"FROM sys.foreign_key_columns AS pt " +
"INNER JOIN sys.columns AS pc " +
"ON pt.parent_object_id = pc.[object_id] " +
"AND pt.parent_column_id = pc.column_id " +
"INNER JOIN sys.columns AS rc " +
"ON pt.referenced_column_id = rc.column_id " +
"AND pt.referenced_object_id = rc.[object_id]";

                                SqlCommand cmd_foreign_query = new SqlCommand(foreign_query, ms);
                                SqlDataReader reader_foreign_query = cmd_foreign_query.ExecuteReader();
                                ArrayList arr_foreign_query = new ArrayList();


                                string alterQuery = "";

                                while (reader_foreign_query.Read())
                                {
                                    
                                    arr_foreign_query.Add(reader_foreign_query[0]);
                                    arr_foreign_query.Add(reader_foreign_query[1]);
                                    arr_foreign_query.Add(reader_foreign_query[2]);
                                    arr_foreign_query.Add(reader_foreign_query[3]);
                                    arr_foreign_query.Add(reader_foreign_query[4]);

                                    // Constraint names longer than 64 characters are cut to 63.
                                    // The constraint name is not backticked.
                                    if (arr_foreign_query[0].ToString().Length > 64)
                                    {
                                        try
                                        {
                                            arr_foreign_query[0] = arr_foreign_query[0].ToString().Remove(63);

                                        }
                                        catch
                                        {
                                        }
                                    }



                                    alterQuery = "Alter table `" + arr_foreign_query[1].ToString().Replace("[", "").Replace("]", "") + "` ADD FOREIGN KEY " + arr_foreign_query[0] + "(`" + arr_foreign_query[2].ToString().Replace("[", "").Replace("]", "") + "`) REFERENCES `" + arr_foreign_query[3].ToString().Replace("[", "").Replace("]", "") + "`(`" + arr_foreign_query[4].ToString().Replace("[", "").Replace("]", "") + "`) ON DELETE CASCADE ON UPDATE CASCADE;";
                                    MySqlCommand alterCmd = new MySqlCommand(alterQuery, myconnection);
                                    try
                                    {
                                        alterCmd.ExecuteNonQuery();
                                    }
                                    catch
                                    {
                                        Application.UseWaitCursor = false;
                                    }
                                    alterQuery = "";
                                    arr_foreign_query.Clear();
                                    Application.DoEvents();
                                    // A UI event run during DoEvents can set fn_no to 1. That ends
                                    // this loop and clears the flag.
                                    if (fn_no == 1)
                                    {
                                        fn_no = 0;
                                        break;
                                    }

                                }
                                // Closing ms releases reader_foreign_query.
                                ms.Close();
                                if (myconnection.State == ConnectionState.Open)
                                {
                                    myconnection.Close();
                                }
                                if (myconnection.State == ConnectionState.Closed)
                                {
                                    myconnection.Open();
                                }

                                if (ms.State == ConnectionState.Open)
                                {
                                    ms.Close();
                                }




                            }




                            else
                            {

                                if (ms.State == ConnectionState.Open)
                                {
                                    ms.Close();
                                }

                                if (ms.State == ConnectionState.Closed)
                                {
                                    ms.Open();
                                }

                                string foreign_query = " SELECT " +
"FK = OBJECT_NAME(pt.constraint_object_id) " +
",Referencing_table = QUOTENAME(OBJECT_SCHEMA_NAME(pt.parent_object_id)) + '.' + QUOTENAME(OBJECT_NAME(pt.parent_object_id)) " +
",Referencing_col = QUOTENAME(pc.name) " +
", Referenced_table = QUOTENAME(OBJECT_SCHEMA_NAME(pt.referenced_object_id)) + '.' + QUOTENAME(OBJECT_NAME(pt.referenced_object_id)) " +
",Referenced_col = QUOTENAME(rc.name) " +
"FROM sys.foreign_key_columns AS pt " +
"INNER JOIN sys.columns AS pc " +
"ON pt.parent_object_id = pc.[object_id] " +
"AND pt.parent_column_id = pc.column_id " +
"INNER JOIN sys.columns AS rc " +
"ON pt.referenced_column_id = rc.column_id " +
"AND pt.referenced_object_id = rc.[object_id]";

                                SqlCommand cmd_foreign_query = new SqlCommand(foreign_query, ms);
                                SqlDataReader reader_foreign_query = cmd_foreign_query.ExecuteReader();
                                ArrayList arr_foreign_query = new ArrayList();
                                string alterQuery = "";
                                while (reader_foreign_query.Read())
                                {
                                    arr_foreign_query.Add(reader_foreign_query[0]);
                                    arr_foreign_query.Add(reader_foreign_query[1]);
                                    arr_foreign_query.Add(reader_foreign_query[2]);
                                    arr_foreign_query.Add(reader_foreign_query[3]);
                                    arr_foreign_query.Add(reader_foreign_query[4]);
                                    // Without the prefix option, only the part after the first dot
                                    // is kept: "[dbo].[orders]" → "[orders]".
                                    if (arr_foreign_query[1].ToString().Contains(".") == true)
                                    {
                                        int posTable = arr_foreign_query[1].ToString().IndexOf(".");
                                        if (posTable != -1)
                                        {
                                            arr_foreign_query[1] = arr_foreign_query[1].ToString().Remove(0, posTable + 1);
                                        }

                                    }

                                    if (arr_foreign_query[3].ToString().Contains(".") == true)
                                    {
                                        int posRefTable = arr_foreign_query[3].ToString().IndexOf(".");
                                        if (posRefTable != -1)
                                        {
                                            arr_foreign_query[3] = arr_foreign_query[3].ToString().Remove(0, posRefTable + 1);
                                        }
                                    }
                                    if (arr_foreign_query[0].ToString().Length > 64)
                                    {
                                        try
                                        {
                                            arr_foreign_query[0] = arr_foreign_query[0].ToString().Remove(63);

                                        }
                                        catch
                                        {
                                        }
                                    }



                                    alterQuery = "Alter table `" + arr_foreign_query[1].ToString().Replace("[", "").Replace("]", "").Replace("dbo.", "") + "` ADD FOREIGN KEY " + arr_foreign_query[0] + "(`" + arr_foreign_query[2].ToString().Replace("[", "").Replace("]", "") + "`) REFERENCES `" + arr_foreign_query[3].ToString().Replace("[", "").Replace("]", "").Replace("dbo.", "") + "`(`" + arr_foreign_query[4].ToString().Replace("[", "").Replace("]", "") + "`) ON DELETE CASCADE ON UPDATE CASCADE;";
                                    MySqlCommand alterCmd = new MySqlCommand(alterQuery, myconnection);
                                    try
                                    {
                                        alterCmd.ExecuteNonQuery();
                                    }
                                    catch
                                    {
                                        Application.UseWaitCursor = false;
                                    }
                                    alterQuery = "";
                                    arr_foreign_query.Clear();
                                    Application.DoEvents();
                                    if (fn_no == 1)
                                    {
                                        fn_no = 0;
                                        break;
                                    }

                                }
                                if (myconnection.State == ConnectionState.Open)
                                {
                                    myconnection.Close();
                                }
                                if (myconnection.State == ConnectionState.Closed)
                                {
                                    myconnection.Open();
                                }
                                ms.Close();

                            }

                        }
                        catch
                        {

                        }
                        // Views are copied only in this branch. Each definition is run as returned
                        // by INFORMATION_SCHEMA.VIEWS, and a failure is ignored.
                        try
                        {
                            if (ms.State == ConnectionState.Closed)
                            {
                                ms.Open();
                            }
                            if (myconnection.State == ConnectionState.Closed)
                            {
                                myconnection.Open();
                            }

                            // total_views and View_ArrayList come from connection_check, and j
                            // must stay below both.
                            for (int j = 0; j < connection_check.total_views; j++)
                            {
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
                                SqlCommand viewCmd = new SqlCommand(@"SELECT VIEW_DEFINITION FROM   INFORMATION_SCHEMA.VIEWS where TABLE_NAME=@view_name", ms);
                                viewCmd.Parameters.AddWithValue("@view_name", Convert.ToString(connection_check.View_ArrayList[j]));
                                SqlDataReader viewReader = viewCmd.ExecuteReader();
                                ArrayList definitions = new ArrayList();
                                if (viewReader.Read())
                                {
                                    definitions.Add(viewReader[0]);
                                }
                                // Closed explicitly, so the next view lookup can run on ms.
                                viewReader.Close();

                                string viewDefinition = "";
                                try
                                {
                                    // Both forms of the schema prefix are removed: "dbo.t" before
                                    // the brackets change, and "[dbo].[t]" once it has become
                                    // "`dbo`.`t`". If a view has no definition row, viewDefinition
                                    // stays empty, and that execute then fails and is ignored.
                                    viewDefinition = definitions[0].ToString().Replace("dbo.", "").Replace("[", "`").Replace("]", "`").ToLower();

                                    viewDefinition = viewDefinition.Replace("`dbo`.", string.Empty);
                                }
                                catch { }


                                MySqlCommand createViewCmd = new MySqlCommand(viewDefinition, myconnection);
                                try { createViewCmd.ExecuteNonQuery(); }
                                catch 
                                {
                                    Application.UseWaitCursor = false;
                                }
                                
                                Application.DoEvents();
                                if (fn_no == 1)
                                {
                                    fn_no = 0;
                                    break;
                                }
                            }
                        }
                        catch
                        {
                           
                        }
                        //Copy Procedure

                        if (connection_check.st_properties == 1)
                        {
                            // Each procedure is read from sys.sql_modules, rewritten by text
                            // substitution and created on its own MySQL connection. A failure is
                            // reported for that procedure, and the next one is tried.
                            try
                            {
                                if (myconnection.State == ConnectionState.Open)
                                {
                                    myconnection.Close();
                                }
                                if (myconnection.State == ConnectionState.Closed)
                                {
                                    myconnection.Open();
                                }


                                if (ms.State == ConnectionState.Open)
                                {
                                    ms.Close();
                                }
                                if (ms.State == ConnectionState.Closed)
                                {
                                    ms.Open();
                                }



                                ArrayList procedures = new ArrayList();
                                // Names matching sp_% or dt_% are excluded. In LIKE, an underscore
                                // matches any single character.
                                SqlCommand procListCmd = new SqlCommand("  SELECT name  FROM sys.procedures WHERE [type] = 'P' AND name NOT LIKE 'sp_%' AND name NOT LIKE 'dt_%' ORDER BY name ASC;", ms);
                                SqlDataReader procListReader = procListCmd.ExecuteReader();
                                while (procListReader.Read())
                                {
                                    procedures.Add(procListReader[0].ToString());
                                }
                                // Releases procListReader before the per-procedure queries.
                                if (ms.State == ConnectionState.Open)
                                {
                                    ms.Close();
                                }

                                for (int procIndex = 0; procIndex < procedures.Count; procIndex++)
                                {
                                    try
                                    {
                                    progressBar1.Minimum = window_auth_value;

                                    progressBar1.Maximum = procedures.Count;

                                    if (ms.State == ConnectionState.Closed)
                                    {
                                        ms.Open();
                                    }



                                    string procName = procedures[procIndex].ToString();
                                    SqlCommand definitionCmd = new SqlCommand("SELECT definition  FROM sys.sql_modules   WHERE [object_id] = OBJECT_ID(@proc_name)", ms);
                                    // The lookup uses dbo.name, so only procedures in the dbo
                                    // schema return a definition. Others leave procText empty.
                                    definitionCmd.Parameters.AddWithValue("@proc_name", "dbo." + procName);
                                    SqlDataReader definitionReader = definitionCmd.ExecuteReader();
                                    string procText = "";
                                    if (definitionReader.Read())
                                    {

                                        procText = procText + "\n";
                                        procText = procText + definitionReader[0].ToString();
                                        definitionReader.Close();
                                    }
                                    string lowered = "";
                                    // Everything below matches lowercase text only, so each rule
                                    // needs just one spelling.
                                    foreach (char c in procText)
                                    {
                                        lowered = lowered + char.ToLower(c);
                                    }
                                    procText = lowered;
                                    string nocountOnText = "";
                                    // "# " starts a comment in MySQL, which disables the line.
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
                                            nocountOnText = nocountOnText + line + Environment.NewLine;
                                        }
                                        nocountOnText = nocountOnText + Environment.NewLine;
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
                                            nocountOffText = nocountOffText + line + Environment.NewLine;
                                        }
                                        nocountOffText = nocountOffText + Environment.NewLine;
                                        procText = nocountOffText;
                                    }

                                    // Splits at the first "begin". The header before it loses dbo,
                                    // @, dots, brackets, "with" and "caller", so parameter names
                                    // lose their @. The body after it is kept unchanged. These are
                                    // substring removals.
                                    int beginIndex = procText.IndexOf("begin");

                                    if (beginIndex == -1)
                                    {
                                        // When there is no begin, "begin" is inserted three
                                        // characters after the first "as".
                                        int asIndex = procText.IndexOf("as");

                                        procText = procText.Insert((asIndex + 3), "begin");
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

                                        string body = procText;
                                        body = body.Remove(0, beginIndex);
                                        procText = procText.Remove(beginIndex);
                                        procText = procText.Replace("dbo", " ");
                                        procText = procText.Replace("@", " ");
                                        procText = procText.Replace(".", " ");
                                        procText = procText.Replace("[", " ");
                                        procText = procText.Replace("]", " ");
                                        procText = procText.Replace("with", "");
                                        procText = procText.Replace("caller", "");
                                        procText = procText + Environment.NewLine + body;
                                    }
                                    // exec and execute lines become "call name (arg )", keeping
                                    // only the keyword, the name and the first argument word:
                                    // "exec p @a" → "call p (@a )". A matching line with fewer
                                    // than three words throws, and the procedure is reported as
                                    // failed.
                                    if (procText.Contains("execute"))
                                    {
                                        string line = "";
                                        string calls = "";
                                        StringReader reader = new StringReader(procText);
                                        while ((line = reader.ReadLine()) != null)
                                        {
                                            if (line.Contains("execute"))
                                            {
                                                string[] delimiters = new string[] { " " };
                                                string[] words = line.Split(delimiters, StringSplitOptions.RemoveEmptyEntries);
                                                line = words[0].Replace("execute", "call");
                                                line = line + " " + words[1] + " ";
                                                line = line + "(" + words[2] + " ";
                                                line = line + ")";
                                            }
                                            calls = calls + line + Environment.NewLine;
                                        }
                                        procText = calls;
                                    }
                                    if (procText.Contains("exec"))
                                    {
                                        string line = "";
                                        string calls = "";
                                        StringReader reader = new StringReader(procText);
                                        while ((line = reader.ReadLine()) != null)
                                        {


                                            if (line.Contains("exec"))
                                            {
                                                string[] delimiters = new string[] { " " };
                                                string[] words = line.Split(delimiters, StringSplitOptions.RemoveEmptyEntries);
                                                line = words[0].Replace("exec", "call");
                                                line = line + " " + words[1] + " ";
                                                line = line + "(" + words[2] + " ";
                                                line = line + ")";
                                            }
                                            calls = calls + line + Environment.NewLine;
                                        }
                                        procText = calls;
                                    }

                                    // Variable markers disappear: "@total" → " total".
                                    procText = procText.Replace("@", " ");

                                    procText = procText.Replace(".", "");
                                    procText = procText.Replace("[", "`");
                                    procText = procText.Replace("]", "`");
                                    // These are plain substring replacements applied in order, and
                                    // each one sees the result of the earlier ones. bit → tinyint
                                    // → tinyint unsigned. datetime → datetime(3) runs first, so
                                    // smalldatetime becomes smalldatetime(3) and then datetime(3).
                                    // Only text, len, stuff and go use whole-word regexes.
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
                                    procText = Regex.Replace(procText, @"\btext\b", "longtext");
                                    procText = procText.Replace("timestamp", "binary(8)");
                                    procText = procText.Replace("tinyint", "tinyint unsigned");
                                    procText = procText.Replace("uniqueidentifier", "char(16)");
                                    procText = procText.Replace("varbinary(max)", "longblob");
                                    procText = procText.Replace("varchar(max)", "longtext");
                                    procText = procText.Replace("xml", "longtext");
                                    procText = procText.Replace("datediff", "timestampdiff");
                                    procText = procText.Replace("getutcdate()", "utc_timestamp()");
                                    procText = procText.Replace("isnull", "ifnull");
                                    procText = Regex.Replace(procText, @"\blen\b", "length");
                                    procText = Regex.Replace(procText, @"\bstuff\b", "insert");
                                    procText = procText.Replace("indentity", "auto_increment");
                                    procText = procText.Replace("primary key clustered", "primary key");
                                    // T-SQL "else if" becomes MySQL "elseif", which the block
                                    // conversion below looks for.
                                    if (procText.Contains("else if"))
                                    {
                                        procText = procText.Replace("else if", "elseif");
                                    }
                                    procText = Regex.Replace(procText, @"\bgo\b", string.Empty);
                                    procText = procText.Replace("identity", "auto_increment");
                                    procText = procText.Replace("break", "");
                                    procText = procText.Replace("break;", "");
                                    procText = procText.Replace("continue", "");
                                    procText = procText.Replace("continue;", "");
                                    procText = procText.Replace("return", "# return");
                                    procText = procText.Replace("return;", "# return");
                                    // Removes the text from the last "begin try" up to the first
                                    // "end catch", then deletes the remaining "end catch" text. If
                                    // the last begin try lies after the first end catch, the count
                                    // is negative and Remove throws. The procedure is then
                                    // reported and skipped.
                                    if (procText.Contains("begin try") && procText.Contains("end catch"))
                                    {
                                        int tryIndex = procText.LastIndexOf("begin try");


                                        int catchIndex = procText.IndexOf("end catch");

                                        try
                                        {
                                            procText = procText.Remove(tryIndex, ((catchIndex - tryIndex)));
                                        }
                                        catch (Exception ex)
                                        {
                                            conversion_error(procName, ex);
                                            continue;
                                        }

                                        procText = procText.Replace("end catch", string.Empty);

                                    }


                                    // A procedure matching either test is skipped without a
                                    // conversion_error entry.
                                    if ((procText.Contains("@@error")) || (procText.Contains("rowcount")))
                                    {
                                        continue;
                                    }
                                    else if (procText.Contains("transaction"))
                                    {

                                        // In transaction code, print becomes select. Each line is
                                        // then rewritten: begin tran or begin transaction → start
                                        // transaction;, commit → commit;, rollback → rollback;.
                                        // Lines that mention inserted or deleted are commented out
                                        // with #.
                                        procText = procText.Replace("print", " select");


                                        StringReader reader = new StringReader(procText);
                                        int beginCount = 0;

                                        string line = "";
                                        string transactionText = "";
                                        while ((line = reader.ReadLine()) != null)
                                        {
                                            int count = 0;
                                            foreach (char ch in line)
                                            {
                                                if (Char.IsWhiteSpace(ch) != true)
                                                {
                                                    count = count + 1;
                                                }
                                            }

                                            // Once a non-blank line that is neither create nor
                                            // begin is met, the inner loop reads the rest of the
                                            // text, so the outer loop ends after it.
                                            if ((!line.Contains("create")) && (count != 0) && (!line.Contains("begin")))
                                            {
                                                while ((line = reader.ReadLine()) != null)
                                                {
                                                    int count1 = 0;
                                                    foreach (char ch in line)
                                                    {
                                                        if (Char.IsWhiteSpace(ch) != true)
                                                        {
                                                            count1 = count1 + 1;
                                                        }
                                                    }
                                                    if (count1 != 0)
                                                    {
                                                        // The first begin line found here is only counted
                                                        // and kept as it is, even when it is a begin
                                                        // transaction.
                                                        if ((beginCount == 0) && (line.Contains("begin")))
                                                        {
                                                            beginCount = beginCount + 1;
                                                        }
                                                        else if ((line.Contains("begin transaction")) || (line.Contains("begin tran")))
                                                        {
                                                            // Remove(0) empties the line, so the whole line is
                                                            // replaced, not just the keyword.
                                                            line = line.Remove(0);
                                                            line = line + "start transaction;";
                                                        }
                                                        else if ((line.Contains("inserted")) || (line.Contains("deleted")))
                                                        {
                                                            line = "#" + line;
                                                        }

                                                        else if ((line.Contains("commit transaction")) || (line.Contains("commit tran")) || (line.Contains("commit")))
                                                        {
                                                            line = line.Remove(0);
                                                            line = line + "commit;";
                                                        }
                                                        else if ((line.Contains("rollback")))
                                                        {
                                                            line = line.Remove(0);
                                                            line = line + "rollback;";
                                                        }
                                                        transactionText = transactionText + line + Environment.NewLine;
                                                    }
                                                }
                                            }
                                            transactionText = transactionText + line + Environment.NewLine;

                                        }
                                        transactionText = transactionText + Environment.NewLine;
                                        procText = transactionText;

                                    }


                                    procText = procText.Replace("small money", "decimal(10,4)");
                                    procText = procText.Replace("uniqueidentifier", "binary(16)");
                                    procText = procText.Replace("sysname", "char(256)");
                                    procText = procText.Replace("money", "decimal(19,4)");
                                    procText = procText.Replace("smalldatetime", "datetime");
                                    // Parameter direction words are removed as whole words
                                    // wherever they appear.
                                    procText = Regex.Replace(procText, @"\binput\b", "");
                                    procText = Regex.Replace(procText, @"\boutput\b", "");
                                    procText = Regex.Replace(procText, @"\bout\b", "");

                                    StringReader conditionReader = new StringReader(procText);

                                    string conditionLine = "";
                                    string condition_result = "";
                                    while ((conditionLine = conditionReader.ReadLine()) != null)
                                    {
                                        condition_result = condition_result + conditionLine + Environment.NewLine;
                                    }




                                    // In cursor code, "fetch next from c" loses "next from".
                                    if (condition_result.Contains("cursor"))
                                    {
                                        condition_result = condition_result.Replace("next from", " ");
                                    }
                                    procText = condition_result;
                                    procText = procText.Replace("print", "select ");
                                    // sStack holds closing keywords. An if body that opens with
                                    // begin pushes "end if;", and a while body pushes "end
                                    // while;". Pops happen only at the end of a while body and at
                                    // the end of an else body.
                                    Stack sStack = new Stack();


                                    StringReader procReader = new StringReader(procText);
                                    string procLine = "";

                                    string nextBlock = "";
                                    string convert = "";
                                    while ((procLine = procReader.ReadLine()) != null)
                                    {
                                        int count = 0;
                                        foreach (char ch in procLine)
                                        {
                                            if (Char.IsWhiteSpace(ch) != true)
                                            {
                                                count = count + 1;
                                            }
                                        }

                                        // Lines containing create, and blank lines, skip the block
                                        // conversion and are appended as they are.
                                        if ((!procLine.Contains("create")) && (count != 0))
                                        {
                                            // An if line starts a block, as does the line after a
                                            // while body that stopped on an if. Its begin becomes
                                            // then. The block ends on a line with end, which is
                                            // removed, or on a line that starts another branch or
                                            // a while header.
                                            if (((procLine.Contains("if")) && (!procLine.Contains("else"))) || (nextBlock == "if"))
                                            {
                                                convert += procLine;

                                                while ((procLine = procReader.ReadLine()) != null)
                                                {



                                                    if (procLine.Contains("begin"))
                                                    {
                                                        procLine = procLine.Replace("begin", "then");
                                                        sStack.Push("end if;");
                                                    }
                                                    else
                                                    {
                                                        if (procLine.Contains("end"))
                                                        {
                                                            procLine = procLine.Replace("end", "");

                                                            // After any inner loop breaks, procLine still holds
                                                            // the line that stopped it. That line is tested for
                                                            // while and else below and then appended at the end
                                                            // of the outer pass.
                                                            break;
                                                        }
                                                        else
                                                        {
                                                            if ((procLine.Contains("else")) || (procLine.Contains("if")) || (procLine.Contains("elseif")) || (procLine.Contains(";") != true && procLine.Contains("while")))
                                                            {

                                                                break;
                                                            }
                                                        }
                                                    }


                                                    convert = convert + procLine + Environment.NewLine;



                                                }




                                            }
                                            else if (procLine.Contains("elseif"))
                                            {
                                                convert += procLine;

                                                while ((procLine = procReader.ReadLine()) != null)
                                                {
                                                    int count1 = 0;
                                                    foreach (char ch in procLine)
                                                    {
                                                        if (Char.IsWhiteSpace(ch) != true)
                                                        {
                                                            count1 = count1 + 1;
                                                        }
                                                    }
                                                    if (count1 != 0)
                                                    {
                                                        if (procLine.Contains("begin"))
                                                        {
                                                            procLine = procLine.Replace("begin", "then");
                                                        }

                                                        else
                                                        {
                                                            if (procLine.Contains("end"))
                                                            {
                                                                procLine = procLine.Replace("end", "");
                                                                break;

                                                            }
                                                            else
                                                            {
                                                                if ((procLine.Contains(";") != true) && (procLine.Contains("if")))
                                                                {
                                                                    break;

                                                                }
                                                            }
                                                        }
                                                    }
                                                    convert = convert + procLine + Environment.NewLine;
                                                }
                                            }

                                            // procLine is null when an inner loop ran to the end
                                            // of the text.
                                            if ((procLine != null) && (procLine.Contains("while")))
                                            {
                                                convert += procLine;

                                                while ((procLine = procReader.ReadLine()) != null)
                                                {
                                                    int count2 = 0;
                                                    foreach (char ch in procLine)
                                                    {
                                                        if (Char.IsWhiteSpace(ch) != true)
                                                        {
                                                            count2 = count2 + 1;
                                                        }
                                                    }

                                                    if (count2 != 0)
                                                    {
                                                        if (procLine.Contains("begin"))
                                                        {
                                                            procLine = procLine.Replace("begin", "do");
                                                            sStack.Push("end while;");
                                                        }


                                                        // Tested even right after a begin line, so "begin …
                                                        // end" on one line both pushes and pops.
                                                        if (procLine.Contains("end"))
                                                        {
                                                            procLine = procLine.Replace("end", "");

                                                            procLine = procLine + sStack.Pop();
                                                            break;
                                                        }

                                                        else
                                                        {
                                                            if (procLine.Contains("if"))
                                                            {
                                                                // Makes the next outer pass treat its line as the
                                                                // start of an if block.
                                                                nextBlock = "if";
                                                                procLine = procLine + Environment.NewLine;
                                                                break;
                                                            }
                                                        }
                                                        convert = convert + procLine + Environment.NewLine;


                                                    }
                                                }
                                            }
                                            if (procLine != null)
                                            {
                                                // In an else branch, begin is dropped, and the end
                                                // line gets the closing keyword popped from sStack,
                                                // for example "end if;".
                                                if (procLine.Contains("else") && (!procLine.Contains("if")))
                                                {
                                                    convert += "else";


                                                    while ((procLine = procReader.ReadLine()) != null)
                                                    {
                                                        int count1 = 0;
                                                        foreach (char ch in procLine)
                                                        {
                                                            if (Char.IsWhiteSpace(ch) != true)
                                                            {
                                                                count1 = count1 + 1;
                                                            }
                                                        }
                                                        if (count1 != 0)
                                                        {
                                                            if (procLine.Contains("begin"))
                                                            {
                                                                procLine = procLine.Replace("begin", "");

                                                            }

                                                            else
                                                            {
                                                                if (procLine.Contains("end"))
                                                                {
                                                                    procLine = procLine.Replace("end", "");

                                                                    procLine = procLine + sStack.Pop();
                                                                    break;
                                                                }
                                                                else
                                                                {
                                                                    if (procLine.Contains("if"))
                                                                    {
                                                                        break;
                                                                    }

                                                                }


                                                            }
                                                        }

                                                        convert = convert + procLine + Environment.NewLine;
                                                    }
                                                }

                                            }
                                        }

                                        convert = convert + procLine + Environment.NewLine;
                                    }
                                    // convert must contain "begin". Otherwise IndexOf gives -1,
                                    // Remove throws and the procedure is reported as failed.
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



                                    // In the header, "as;" (or, failing that, every "as"
                                    // substring) is removed and all semicolons are dropped. The
                                    // body from the first begin keeps them.
                                    if (convert.Contains("as;"))
                                    {
                                        convert = convert.Replace("as;", "");
                                    }
                                    else
                                    {
                                        convert = convert.Replace("as", "");
                                    }

                                    convert = convert.Replace(";", "");
                                    convert = convert + Environment.NewLine + procBody;

                                    // Releases definitionReader, which is closed only when a
                                    // definition row was read.
                                    ms.Close();





                                    // Mysql Write Procedure
                                    try
                                    {
                                        // Uses the same connection string as myconnection. A
                                        // separate connection is used per procedure, and the using
                                        // block closes it even when CREATE fails.
                                        string connstr = " server='" + mysqlservername + "'; database='" + destdb_name.Text.TrimEnd() + "';" + "Port='" + connection_check.mysqlport + "'; uid='" + mysqlusername + "'; pwd='" + mysqlpassword + "';";


                                        using (MySqlConnection conn = new MySqlConnection(connstr))
                                        {
                                            conn.Open();
                                            MySqlCommand createProcCmd = new MySqlCommand();
                                            createProcCmd.Connection = conn;
                                            createProcCmd.CommandText = convert;
                                            createProcCmd.ExecuteNonQuery();


                                            conn.Close();
                                        }



                                    }
                                    catch (MySqlException ex)
                                    {
                                        conversion_error(procName, ex);
                                    }




                                    }
                                    catch (Exception ex)
                                    {
                                        conversion_error(procedures[procIndex].ToString(), ex);
                                    }
                                }
                            }
                            catch
                            {
                            }
                        }

                        // groupBox1 and groupBox2 are re-enabled after the summary message below.
                        progressBar1.Hide();
                        progressBar2.Hide();
                        Back_btn.Enabled = true;
                        btnconvert.Enabled = true;
                        button4.Visible = false;
                        button5.Visible = false;
                        value_verify_stop=0;
                lblProg.Text = "";
                Table_Count.Text = "";
                label4.Text = "";
                        table_list.Clear();
                        if (ms.State == ConnectionState.Open)
                        {
                            ms.Close();
                        }

                        if (myconnection.State == ConnectionState.Open)
                        {
                            myconnection.Close();
                        }
                        
                    }
                    catch (Exception ex)
                    {
                        // Any error outside the per-table and per-step handlers lands here and is
                        // reported against the database name. The ?. guards only against a
                        // connection that was never created.
                        Application.UseWaitCursor = false;
                        conversion_error(lstdb.SelectedItem.ToString(), ex);
                        ms?.Close();
                        myconnection?.Close();
                        progressBar1.Hide();
                        progressBar2.Hide();
                        Back_btn.Enabled = true;
                        btnconvert.Enabled = true;
                        button4.Visible = false;
                        button5.Visible = false;
                        value_verify_stop=0;
                lblProg.Text = "";
                Table_Count.Text = "";
                label4.Text = "";
                    }


                }
                else
                {
                    {
                        // This branch follows the same steps as the label6 branch, with these
                        // differences: there is no outer try and no view copying, the foreign-key
                        // loops do not check fn_no, and prefixed foreign keys get no ON DELETE or
                        // ON UPDATE CASCADE.
                        string mysqlservername = Mysql_servername.Text;
                        string mysqlusername = Mysql_username.Text;
                        string mysqlpassword = Mysql_Password.Text;
                        string sqlservername = sqlname.Text;
                        string sqlusername = sqluser.Text;
                        string sqlpassword = sqlpass.Text;
                        if (mysqlusername.Contains("'") || mysqlusername.Contains("\""))
                        {
                            mysqlusername = mysqlusername.Replace("'", "''");
                        }
                        if (mysqlservername.Contains("'") || mysqlservername.Contains("\""))
                        {
                            mysqlservername = mysqlservername.Replace("'", "''");
                        }
                        if (mysqlpassword.Contains("'") || mysqlpassword.Contains("\""))
                        {
                            mysqlpassword = mysqlpassword.Replace("'", "''");
                        }
                        if (sqlname.Text.Contains("'") || sqlname.Text.Contains("\""))
                        {
                            sqlservername = sqlservername.Replace("'", "''");
                        }

                        if (sqluser.Text.Contains("'") || sqluser.Text.Contains("\""))
                        {
                            sqlusername = sqlusername.Replace("'", "''");
                        }
                        if (sqlpass.Text.Contains("'") || sqlpass.Text.Contains("\""))
                        {
                            sqlpassword = sqlpassword.Replace("'", "''");
                        }
                        listtable = new ArrayList();

                        // Opening here has no surrounding try, so a connection failure leaves the
                        // method before the reset at the end runs.
                        SqlConnection ms = new SqlConnection("Data Source='" + sqlservername + "'; Initial Catalog='" + lstdb.SelectedItem.ToString() + "' ; UID='" + sqlusername + "' ; Password='" + sqlpassword + "';Connection Timeout=0;");
                        MySqlConnection myconnection = new MySqlConnection(" server='" + mysqlservername + "'; database='" + destdb_name.Text.TrimEnd() + "';" + "Port='" + connection_check.mysqlport + "'; uid='" + mysqlusername + "'; pwd='" + mysqlpassword + "';");
                        myconnection.Open();

                        List<string> table_list = new List<string>();

                        progressBar1.Minimum = 0;
                        progressBar1.Maximum = chktb.CheckedItems.Count;

                        // One table per pass; table_list[i] stays aligned with
                        // chktb.CheckedItems[i] as in the label6 branch.
                        for (int i = 0; i <= chktb.CheckedItems.Count - 1; i++)
                        {
                            // counter is reset per table, so at most ten rows of each table are
                            // copied.
                            counter = 0;

                            Application.DoEvents();
                            // This is the second step of the two-step stop that the row loop
                            // starts by turning 1 into 2.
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
                            if (stop == 1)
                            {
                                progressBar1.Visible = false;
                                progressBar2.Visible = false;
                                button4.Visible = false;
                                button5.Visible = false;
                                Table_Count.Visible = false;
                                lblProg.Visible = false;
                                label4.Visible = false;
                                break;
                            }

                            try
                            {

                                progressBar1.Visible = true;
                                progressBar2.Visible = true;
                                progressBar1.Show(); ;
                                progressBar2.Show();
                                button4.Visible = true;
                                button5.Visible = true;
                                Table_Count.Text = (i + 1) + " of " + chktb.CheckedItems.Count + " Table(s) are converted.";
                                progressBar1.Value = i;

                                // Added before any step that can fail or continue, which keeps the
                                // indexes aligned.
                                table_list.Add(chktb.CheckedItems[i].ToString());

                                table_list = table_list.ConvertAll(x => x.ToLower());
                                // "dbo.orders" → "dbo.[orders]", "orders" → "[orders]". Only the
                                // first dot splits.
                                int dotindex = table_list[i].IndexOf(".");
                                if (dotindex == -1)
                                {
                                    table_list[i] = "[" + table_list[i] + "]";
                                }
                                
                                else if (table_list[i].Contains(".") == true)
                                {
                                    string schemaPart, tablePart;
                                    schemaPart = table_list[i].Remove((dotindex + 1));
                                    tablePart = table_list[i].Remove(0, (dotindex + 1));
                                    table_list[i] = schemaPart + "[" + tablePart + "]";
                                }
                                
                                else
                                {
                                    table_list[i] = "[" + table_list[i] + "]";
                                }


                                SqlCommand schemaCmd = new SqlCommand(@"select * from " + table_list[i], ms);
                                SqlDataAdapter schemaAdapter = new SqlDataAdapter(schemaCmd);
                                DataTable schemaTable = new DataTable();
                                DataSet schemaSet = new DataSet();
                                schemaSet.EnforceConstraints = true;


                                // A table whose schema cannot be read is reported and skipped; its
                                // table_list entry stays.
                                try { schemaAdapter.FillSchema(schemaSet, SchemaType.Mapped); schemaTable = schemaSet.Tables[0]; }
                                catch (Exception ex) { conversion_error(chktb.CheckedItems[i].ToString(), ex); continue; }


                                if (ms.State == ConnectionState.Open)
                                {
                                    ms.Close();
                                }

                                // The name is cut to 63 characters, under MySQL's 64-character
                                // identifier limit, before any schema prefix is dropped.
                                string mysqltable = "";
                                mysqltable = table_list[i].Replace("[", String.Empty).Replace("]", String.Empty);
                                mysqltable = mysqltable.Trim();
                                if (mysqltable.Length >= 63)
                                {
                                    mysqltable = mysqltable.Remove(63);
                                }

                                string strCreateTable = "";
                                if (radioButton1.Checked)//contains db prefix
                                {
                                    strCreateTable = "Create Table  `" + mysqltable.TrimEnd() + "` (";
                                }
                                else
                                {
                                    int schemaDot = mysqltable.IndexOf(".");

                                    if (schemaDot == -1)
                                    {
                                        strCreateTable = "Create Table  `" + mysqltable.TrimEnd() + "` (";

                                    }
                                    else
                                    {
                                        mysqltable = mysqltable.Remove(0, schemaDot + 1);

                                        strCreateTable = "Create Table  `" + mysqltable.TrimEnd() + "` (";
                                    }
                                }

                                ArrayList dataTypes = new ArrayList();
                                ArrayList lengths = new ArrayList();

                                // "dbo.[orders]" → "dbo. orders", dot = 3, table_list[i].Remove(3)
                                // = "dbo". With no dot the schema defaults to dbo.
                                string sqltable = table_list[i].Replace("[", " ").Replace("]", " ");
                                sqltable = sqltable.Trim();
                                int dot = sqltable.IndexOf(".");
                                if (dot != -1)
                                {
                                    sqltable = sqltable.Remove(0, dot + 1);
                                }

                                sqltable = sqltable.Trim();


                                // The rows pair by position with schemaTable.Columns, so both must
                                // follow ordinal order.
                                SqlCommand columnCmd = new SqlCommand("select data_type,character_maximum_length  from information_schema.columns where  table_name = @table_name and table_schema = @table_schema order by ordinal_position ;");
                                columnCmd.Parameters.AddWithValue("@table_name", sqltable);
                                columnCmd.Parameters.AddWithValue("@table_schema", dot == -1 ? "dbo" : table_list[i].Remove(dot));
                                columnCmd.Connection = ms;
                                ms.Open();
                                SqlDataReader columnReader = columnCmd.ExecuteReader();

                                while (columnReader.Read())
                                {
                                    dataTypes.Add(columnReader[0].ToString());
                                    lengths.Add(columnReader[1].ToString());
                                }

                                // Whole-element matches only. tinyint → int runs before bit →
                                // tinyint, so bit columns end as tinyint.
                                while (dataTypes.Contains("tinyint"))
                                {
                                    int position = dataTypes.IndexOf("tinyint");
                                    dataTypes.RemoveAt(position);
                                    dataTypes.Insert(position, "int");
                                }
                                while (dataTypes.Contains("geography"))
                                {
                                    int position = dataTypes.IndexOf("geography");
                                    dataTypes.RemoveAt(position);
                                    dataTypes.Insert(position, "blob");
                                }
                                while (dataTypes.Contains("bit"))
                                {
                                    int position = dataTypes.IndexOf("bit");
                                    dataTypes.RemoveAt(position);
                                    dataTypes.Insert(position, "tinyint");
                                }
                                while (dataTypes.Contains("sysname"))
                                {
                                    int position = dataTypes.IndexOf("sysname");
                                    dataTypes.RemoveAt(position);
                                    dataTypes.Insert(position, "varchar(160)");
                                }
                                while (dataTypes.Contains("numeric"))
                                {
                                    int position = dataTypes.IndexOf("numeric");
                                    dataTypes.RemoveAt(position);
                                    dataTypes.Insert(position, "double");
                                }
                                while (dataTypes.Contains("image"))
                                {
                                    int position = dataTypes.IndexOf("image");
                                    dataTypes.RemoveAt(position);
                                    dataTypes.Insert(position, "longblob");
                                }
                                while (dataTypes.Contains("binary"))
                                {
                                    int position = dataTypes.IndexOf("binary");
                                    dataTypes.RemoveAt(position);
                                    dataTypes.Insert(position, "blob");
                                }
                                while (dataTypes.Contains("ntext"))
                                {
                                    int position = dataTypes.IndexOf("ntext");
                                    dataTypes.RemoveAt(position);
                                    dataTypes.Insert(position, "text");
                                }
                                while (dataTypes.Contains("smalldecimal"))
                                {
                                    int position = dataTypes.IndexOf("smalldecimal");
                                    dataTypes.RemoveAt(position);
                                    dataTypes.Insert(position, "float");
                                }
                                while (dataTypes.Contains("xml"))
                                {
                                    int position = dataTypes.IndexOf("xml");
                                    dataTypes.RemoveAt(position);
                                    dataTypes.Insert(position, "longtext");
                                }
                                while (dataTypes.Contains("sql_variant"))
                                {
                                    int position = dataTypes.IndexOf("sql_variant");
                                    dataTypes.RemoveAt(position);
                                    dataTypes.Insert(position, "blob");
                                }
                                while (dataTypes.Contains("smallmoney"))
                                {
                                    int position = dataTypes.IndexOf("smallmoney");
                                    dataTypes.RemoveAt(position);
                                    dataTypes.Insert(position, "double");
                                }
                                while (dataTypes.Contains("money"))
                                {
                                    int position = dataTypes.IndexOf("money");
                                    dataTypes.RemoveAt(position);
                                    dataTypes.Insert(position, "double");
                                }
                                while (dataTypes.Contains("timestamp"))
                                {
                                    int position = dataTypes.IndexOf("timestamp");
                                    dataTypes.RemoveAt(position);
                                    dataTypes.Insert(position, "blob");
                                }
                                while (dataTypes.Contains("hierarchyid"))
                                {
                                    int position = dataTypes.IndexOf("hierarchyid");
                                    dataTypes.RemoveAt(position);
                                    dataTypes.Insert(position, "varchar(255)");
                                }
                                while (dataTypes.Contains("numeric"))
                                {
                                    int position = dataTypes.IndexOf("numeric");
                                    dataTypes.RemoveAt(position);
                                    dataTypes.Insert(position, "float");
                                }
                                while (dataTypes.Contains("decimal"))
                                {
                                    int position = dataTypes.IndexOf("decimal");
                                    dataTypes.RemoveAt(position);
                                    dataTypes.Insert(position, "float");
                                }
                                while (dataTypes.Contains("datetime2"))
                                {
                                    int position = dataTypes.IndexOf("datetime2");
                                    dataTypes.RemoveAt(position);
                                    dataTypes.Insert(position, "datetime");
                                }
                                while (dataTypes.Contains("smalldatetime"))
                                {
                                    int position = dataTypes.IndexOf("smalldatetime");
                                    dataTypes.RemoveAt(position);
                                    dataTypes.Insert(position, "datetime");
                                }
                                while (dataTypes.Contains("datetimeoffset"))
                                {
                                    int position = dataTypes.IndexOf("datetimeoffset");
                                    dataTypes.RemoveAt(position);
                                    dataTypes.Insert(position, "datetime");
                                }

                                // Releases columnReader; SqlConnection allows one open reader.
                                if (ms.State == ConnectionState.Open)
                                {
                                    ms.Close();
                                }

                                int columnCount = dataTypes.Count;
                               
                                int columnIndex = 0;
                                int size = 0;
                                int conv = 0;
                                string columnType = "";
                                // The inner while always breaks, so each column adds one
                                // definition, using columnIndex as its position.
                                foreach (DataColumn column in schemaTable.Columns)
                                {
                                    while (columnIndex < columnCount)
                                    {
                                        try
                                        {
                                            string lengthText = lengths[columnIndex].ToString();
                                            if (lengthText != "")
                                            {
                                                size = Convert.ToInt32(lengths[columnIndex].ToString());
                                            }

                                            // Long character columns follow constraint_value: 1
                                            // keeps the full length, 2 caps it at 255, 3 turns the
                                            // column into text. Options 1 and 3 set conv.
                                            if (((dataTypes[columnIndex].ToString().ToLower() == "varchar") && (size >= 256)) || ((dataTypes[columnIndex].ToString().ToLower() == "nvarchar") && (size >= 256)) || ((dataTypes[columnIndex].ToString().ToLower() == "char") && (size >= 256)) || ((dataTypes[columnIndex].ToString().ToLower() == "nchar") && (size >= 256)))
                                            {
                                                // When message_value is 4, the earlier choice is
                                                // reused. Otherwise the dialog is shown and
                                                // constraint_value is read after it closes.
                                                if (connection_check.message_value == 4)
                                                {
                                                    if (connection_check.constraint_value == 1)
                                                    {
                                                        if ((dataTypes[columnIndex].ToString().ToLower() == "char") && (size >= 256))
                                                        {

                                                            columnType = dataTypes[columnIndex].ToString().ToLower();
                                                            columnType = columnType.Replace("char", "text");
                                                            strCreateTable = strCreateTable + " `" + column.ColumnName.ToLower().Trim() + "` " + columnType + "(" + lengths[columnIndex] + ") ";
                                                            conv = 1;
                                                        }
                                                        else if ((dataTypes[columnIndex].ToString().ToLower() == "nchar") && (size >= 256))
                                                        {

                                                            columnType = dataTypes[columnIndex].ToString().ToLower();
                                                            columnType = columnType.Replace("nchar", "text");
                                                            strCreateTable = strCreateTable + " `" + column.ColumnName.ToLower().Trim() + "` " + columnType + "(" + lengths[columnIndex] + ") ";
                                                            conv = 1;
                                                        }
                                                        else
                                                        {
                                                            strCreateTable = strCreateTable + " `" + column.ColumnName.ToLower().Trim() + "` " + dataTypes[columnIndex] + "(" + lengths[columnIndex] + ") ";
                                                            conv = 1;
                                                        }
                                                    }
                                                    if (connection_check.constraint_value == 2)
                                                    {
                                                        size = 255;
                                                        strCreateTable = strCreateTable + " `" + column.ColumnName.ToLower().Trim() + "` " + dataTypes[columnIndex] + "(" + size + ") ";
                                                    }
                                                    if (connection_check.constraint_value == 3)
                                                    {
                                                        if ((dataTypes[columnIndex].ToString().ToLower() == "char"))
                                                        {
                                                            columnType = dataTypes[columnIndex].ToString().ToLower();
                                                            columnType = columnType.Replace("char", "text");
                                                            strCreateTable = strCreateTable + " `" + column.ColumnName.ToLower().Trim() + "` " + columnType + "(" + lengths[columnIndex] + ") ";
                                                            conv = 1;
                                                        }
                                                        else if ((dataTypes[columnIndex].ToString().ToLower() == "nchar") && (size >= 256))
                                                        {

                                                            columnType = dataTypes[columnIndex].ToString().ToLower();
                                                            columnType = columnType.Replace("nchar", "text");
                                                            strCreateTable = strCreateTable + " `" + column.ColumnName.ToLower().Trim() + "` " + columnType + "(" + lengths[columnIndex] + ") ";
                                                            conv = 1;
                                                        }
                                                        else
                                                        {
                                                            // nvarchar becomes ntext here, and the later ntext
                                                            // pass turns it into text.
                                                            columnType = dataTypes[columnIndex].ToString().ToLower();
                                                            columnType = columnType.Replace("varchar", "text");
                                                            strCreateTable = strCreateTable + " `" + column.ColumnName.ToLower().Trim() + "` " + columnType + "(" + lengths[columnIndex] + ") ";
                                                            conv = 1;
                                                        }
                                                    }
                                                }
                                                else
                                                {

                                                    Constraint_limit limitForm = new Constraint_limit();
                                                    limitForm.ShowDialog();
                                                    if (connection_check.constraint_value == 1)
                                                    {
                                                        if ((dataTypes[columnIndex].ToString().ToLower() == "char") && (size >= 256))
                                                        {

                                                            columnType = dataTypes[columnIndex].ToString().ToLower();
                                                            columnType = columnType.Replace("char", "text");
                                                            strCreateTable = strCreateTable + " `" + column.ColumnName.ToLower().Trim() + "` " + columnType + "(" + lengths[columnIndex] + ") ";
                                                            conv = 1;
                                                        }
                                                        else if ((dataTypes[columnIndex].ToString().ToLower() == "nchar") && (size >= 256))
                                                        {

                                                            columnType = dataTypes[columnIndex].ToString().ToLower();
                                                            columnType = columnType.Replace("nchar", "text");
                                                            strCreateTable = strCreateTable + " `" + column.ColumnName.ToLower().Trim() + "` " + columnType + "(" + lengths[columnIndex] + ") ";
                                                            conv = 1;
                                                        }

                                                        else
                                                        {
                                                            strCreateTable = strCreateTable + " `" + column.ColumnName.ToLower().Trim() + "` " + dataTypes[columnIndex] + "(" + lengths[columnIndex] + ") ";
                                                            conv = 1;
                                                        }
                                                    }
                                                    if (connection_check.constraint_value == 2)
                                                    {
                                                        size = 255;
                                                        strCreateTable = strCreateTable + " `" + column.ColumnName.ToLower().Trim() + "` " + dataTypes[columnIndex] + "(" + size + ") ";
                                                    }
                                                    if (connection_check.constraint_value == 3)
                                                    {
                                                        if ((dataTypes[columnIndex].ToString().ToLower() == "char"))
                                                        {

                                                            columnType = dataTypes[columnIndex].ToString().ToLower();
                                                            columnType = columnType.Replace("char", "text");
                                                            strCreateTable = strCreateTable + " `" + column.ColumnName.ToLower().Trim() + "` " + columnType + "(" + lengths[columnIndex] + ") ";
                                                            conv = 1;
                                                        }
                                                        else if ((dataTypes[columnIndex].ToString().ToLower() == "nchar") && (size >= 256))
                                                        {

                                                            columnType = dataTypes[columnIndex].ToString().ToLower();
                                                            columnType = columnType.Replace("nchar", "text");
                                                            strCreateTable = strCreateTable + " `" + column.ColumnName.ToLower().Trim() + "` " + columnType + "(" + lengths[columnIndex] + ") ";
                                                            conv = 1;
                                                        }
                                                        else
                                                        {
                                                            columnType = dataTypes[columnIndex].ToString().ToLower();
                                                            columnType = columnType.Replace("varchar", "text");
                                                            strCreateTable = strCreateTable + " `" + column.ColumnName.ToLower().Trim() + "` " + columnType + "(" + lengths[columnIndex] + ") ";
                                                            conv = 1;
                                                        }
                                                    }

                                                }
                                            }
                                            else
                                            {
                                                strCreateTable = strCreateTable + " `" + column.ColumnName.ToLower().Trim() + "` " + dataTypes[columnIndex] + "(" + lengths[columnIndex] + ") ";
                                            }
                                            columnType = "";
                                        }
                                        catch { }

                                        if (column.AllowDBNull == false)
                                        {

                                            strCreateTable = strCreateTable + " Not Null,";
                                        }
                                        else if (column.AllowDBNull == true)
                                        {

                                            strCreateTable = strCreateTable + "Null,";
                                        }
                                        else
                                        {
                                            strCreateTable = strCreateTable + " ,";
                                        }


                                        columnIndex++;

                                        break;
                                    }

                                }

                                {
                                    // 2147483647 is int.MaxValue. "()" comes from empty lengths.
                                    // "(-1)" becomes the "(3999)" marker handled further down.
                                    if (strCreateTable.Contains("(2147483647)"))
                                    {
                                        strCreateTable = strCreateTable.Replace("(2147483647)", "");
                                    }
                                    if (strCreateTable.Contains("()"))
                                    {
                                        strCreateTable = strCreateTable.Replace("()", "");

                                    }
                                    if (strCreateTable.Contains("(-1)"))
                                    {
                                        strCreateTable = strCreateTable.Replace("(-1)", "(3999)");

                                    }
                                    if (strCreateTable.Contains("(892)"))
                                    {
                                        strCreateTable = strCreateTable.Replace("(892)", "");

                                    }
                                    if (strCreateTable.Contains("(1073741823)"))
                                    {
                                        strCreateTable = strCreateTable.Replace("(1073741823)", "");

                                    }
                                    dataTypes.Clear();

                                }


                                // Drops the comma after the last column.
                                strCreateTable = strCreateTable.TrimEnd(',', '\n') + "";


                                if (ms.State == ConnectionState.Open)
                                {
                                    ms.Close();
                                }

                                if (ms.State == ConnectionState.Closed)
                                {
                                    ms.Open();
                                }
                                // When conv is 1, no primary key clause is written.
                                if (conv == 1)
                                {
                                    conv = 0;
                                }
                                else
                                {
                                    if (schemaTable.PrimaryKey.Length > 0)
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
                                            keyColumns = indexRow[2].ToString();
                                            try
                                            {
                                                // Backticks each key column: "id, code" → " `id`,
                                                // `code`".
                                                string[] delimiters = new string[] { ",", };
                                                string[] words = keyColumns.Split(delimiters, StringSplitOptions.RemoveEmptyEntries);
                                                string quotedColumns = string.Empty;
                                                int wordIndex = 0;
                                                for (wordIndex = 0; wordIndex < words.Length; wordIndex++)
                                                {
                                                    quotedColumns = quotedColumns + " `" + words[wordIndex].Replace(",", string.Empty).TrimStart() + "`,";
                                                }
                                                quotedColumns = quotedColumns.TrimEnd(',');
                                                indexRow[2] = quotedColumns;
                                            }

                                            catch { }

                                            // Primary-key rows are recognised only by their
                                            // description text.
                                            if (((indexRow[1].ToString().ToLower()).Contains("nonclustered") == true) && ((indexRow[1].ToString().ToLower()).Contains("unique") == true) && ((indexRow[1].ToString().ToLower()).Contains("primary key") == true))
                                            {
                                                strCreateTable = strCreateTable + " , Primary key (" + indexRow[2] + ")";
                                            }


                                            else if (((indexRow[1].ToString().ToLower()).Contains("clustered, unique, primary key located on primary") == true))
                                            {
                                                strCreateTable = strCreateTable + " , Primary key (" + indexRow[2] + ")";
                                            }
                                            indexRow.Clear();

                                        }

                                    }
                                }


                                    // Drops the descending marker "(-)" that sp_helpindex adds to
                                    // key columns.
                                    if (strCreateTable.Contains("(-)"))
                                    {
                                        strCreateTable = strCreateTable.Replace("(-)", "");
                                    }
                                    // Appending " ," and trimming commas leaves one space before
                                    // the closing parenthesis.
                                    strCreateTable = strCreateTable + " ,";

                                    if (ms.State == ConnectionState.Open)
                                    {
                                        ms.Close();
                                    }
                                    strCreateTable = strCreateTable.TrimEnd(',') + ")";

                                    string lowered = "";

                                    // The whole statement is lowercased, and the replacements
                                    // below match lowercase text only.
                                    foreach (char c in strCreateTable)
                                    {
                                        lowered = lowered + char.ToLower(c);
                                    }

                                    strCreateTable = lowered;
                                    lowered = "";

                                    if (strCreateTable.Contains("()"))
                                    {
                                        strCreateTable = strCreateTable.Replace("()", "");

                                    }
                                    if (strCreateTable.Contains("(0)"))
                                    {
                                        strCreateTable = strCreateTable.Replace("(0)", "");

                                    }
                                    // These passes consume the "(3999)" marker. "longtext(-1)" →
                                    // "longtext(3999)" → "longtext".
                                    if (strCreateTable.Contains("blob(3999)"))
                                    {
                                        strCreateTable = strCreateTable.Replace("blob(3999)", "blob");
                                    }
                                    if (strCreateTable.Contains("ntext"))
                                    {
                                        strCreateTable = strCreateTable.Replace("ntext", "text");
                                    }
                                    strCreateTable = strCreateTable.Replace("uniqueidentifier", "varchar(64)");

                                    strCreateTable = strCreateTable.Replace("varbinary(3999)", "longblob"); strCreateTable = strCreateTable.Replace("varbinary(-1)", "longblob");


                                    if (strCreateTable.Contains("longtext(3999)"))
                                    {
                                        strCreateTable = strCreateTable.Replace("longtext(3999)", "longtext");
                                    }

                                    // Only the major version is kept: "8.0.36" → "8".
                                    int version = 0;
                                    string versionText = "";

                                    MySqlCommand versionCmd = new MySqlCommand("Select Version();", myconnection);
                                    MySqlDataReader versionReader = versionCmd.ExecuteReader();
                                    if (versionReader.Read())
                                    {
                                        versionText = versionReader[0].ToString();
                                        int version_dot = versionText.IndexOf(".");
                                        versionText = version_dot > 0 ? versionText.Remove(version_dot) : versionText.Remove(1);
                                    }
                                    // Reopening releases versionReader before CREATE TABLE runs on
                                    // myconnection.
                                    myconnection.Close();
                                    myconnection.Open();
                                    version = Convert.ToInt32(versionText);

                                    if (version < 5)
                                    {
                                        if (strCreateTable.Contains("geometry(3999)"))
                                        {
                                            strCreateTable = strCreateTable.Replace("geometry(3999)", "text");

                                        }

                                        // nvarchar(3999) goes before varchar(3999); the other
                                        // order would leave "nlongtext".
                                        if (strCreateTable.Contains("nvarchar(3999)") == true)
                                        {
                                            strCreateTable = strCreateTable.Replace("nvarchar(3999)", "longtext");

                                        }
                                        if (strCreateTable.Contains("varchar(3999)") == true)
                                        {
                                            strCreateTable = strCreateTable.Replace("varchar(3999)", "longtext");
                                        }
                                        if (strCreateTable.Contains("nvarchar") == true)
                                        {
                                            strCreateTable = strCreateTable.Replace("nvarchar", "varchar");
                                        }



                                    }
                                    else
                                    {
                                        if (strCreateTable.Contains("geometry(3999)"))
                                        {
                                            strCreateTable = strCreateTable.Replace("geometry(3999)", "geometry");
                                        }

                                        // Same order as above: nvarchar(3999) before
                                        // varchar(3999).
                                        if (strCreateTable.Contains("nvarchar(3999)") == true)
                                        {
                                            strCreateTable = strCreateTable.Replace("nvarchar(3999)", "longtext");


                                        }
                                        if (strCreateTable.Contains("varchar(3999)") == true)
                                        {
                                            strCreateTable = strCreateTable.Replace("varchar(3999)", "longtext");
                                        }


                                    }
                                    versionText = "";
                                    version = 0;
                                    lblProg.Refresh();
                                    lblProg.Text = table_list[i].Replace("[", "").Replace("]", "") + ":-Table Conversion in progress, Please wait.";
                                    
                                    
                                    MySqlCommand createCmd = new MySqlCommand(strCreateTable, myconnection);
                                    if (myconnection.State == ConnectionState.Closed)
                                    {
                                        myconnection.Open();
                                    }
                                    try
                                    {
                                        // If CREATE TABLE fails, indexes and rows for this table
                                        // are skipped.
                                        createCmd.ExecuteNonQuery();
                                        schemaTable.Dispose();
                                        dataTypes.Remove(0);
                                        lengths.Remove(0);

                                        string indexTable = table_list[i].Replace("[", "").Replace("]", "");

                                        if (radioButton1.Checked)
                                        {
                                            indexTable = indexTable.ToString();
                                        }
                                        else
                                        {
                                            int schemaDot = indexTable.IndexOf(".");

                                            if (schemaDot == -1)
                                            {
                                                indexTable = indexTable.ToString();
                                            }
                                            else
                                            {
                                                indexTable = indexTable.Remove(0, schemaDot + 1);
                                            }
                                        }

                                        if (ms.State == ConnectionState.Closed)
                                        {
                                            ms.Open();
                                        }

                                        try
                                        {
                                            SqlCommand indexCmd = new SqlCommand(" EXEC sys.sp_helpindex @objname = @objname ", ms);
                                            indexCmd.Parameters.AddWithValue("@objname", table_list[i]);
                                            SqlDataReader indexReader = indexCmd.ExecuteReader();
                                            ArrayList indexRow = new ArrayList();

                                            string createIndexQuery = "";
                                            while (indexReader.Read())
                                            {
                                                indexRow.Clear();
                                                indexRow.Add(indexReader[0]);
                                                indexRow.Add(indexReader[1]);
                                                indexRow.Add(indexReader[2]);
                                                // Index names longer than 64 characters are cut to
                                                // 63.
                                                if (indexRow[0].ToString().ToLower().Length > 64)
                                                {

                                                    indexRow[0] = indexRow[0].ToString().Remove(63);
                                                }

                                                // Indexes whose name contains "pk" are skipped;
                                                // primary keys come only from CREATE TABLE.
                                                if ((indexRow[0].ToString().ToLower().Contains("pk")) != true)
                                                {

                                                    if (((indexRow[1].ToString().ToLower()).Contains("clustered, unique located on primary") == true))
                                                    {
                                                        createIndexQuery = "CREATE  unique INDEX " + indexRow[0] + " ON `" + indexTable.Trim() + "` (" + indexRow[2] + ");";
                                                        createIndexQuery = createIndexQuery.Replace("[", "").Replace("]", "");
                                                    }


                                                    else if (((indexRow[1].ToString().ToLower()).Contains("nonclustered, unique, unique key located on primary") == true))
                                                    {
                                                        createIndexQuery = "CREATE  unique INDEX " + indexRow[0] + " ON `" + indexTable.Trim() + "` (" + indexRow[2] + ");";
                                                        createIndexQuery = createIndexQuery.Replace("[", "").Replace("]", "");
                                                    }
                                                    else
                                                    {
                                                        createIndexQuery = "CREATE  INDEX " + indexRow[0] + " ON `" + indexTable.Trim() + "` (" + indexRow[2] + ");";
                                                        createIndexQuery = createIndexQuery.Replace("[", "").Replace("]", "");
                                                    }


                                                    MySqlCommand createIndexCmd = new MySqlCommand(createIndexQuery, myconnection);


                                                    try
                                                    {
                                                        createIndexCmd.ExecuteNonQuery();
                                                        indexRow.Clear();
                                                    }
                                                    catch { indexRow.Clear(); }

                                                }

                                            }
                                        }
                                        catch
                                        {
                                        }

                                        // Releases indexReader before the count query.
                                        if (ms.State == ConnectionState.Open)
                                        {
                                            ms.Close();
                                        }

                                        int rowCount = 0;
                                        if (ms.State == ConnectionState.Open)
                                        {
                                            ms.Close();
                                        }

                                        if (ms.State == ConnectionState.Closed)
                                        {
                                            ms.Open();
                                        }

                                        SqlCommand countCmd = new SqlCommand("select count(*) from " + table_list[i].TrimEnd(), ms);
                                        SqlDataReader countReader = countCmd.ExecuteReader();

                                        // With no rows, rowCount stays 0 and no row is copied.
                                        if (countReader.HasRows == true)
                                        {
                                            while (countReader.Read())
                                            {
                                                rowCount = Convert.ToInt32(countReader[0]);


                                            }
                                            countReader.Close();



                                        }


                                        if (ms.State == ConnectionState.Open)
                                        {
                                            ms.Close();
                                        }

                                        if (ms.State == ConnectionState.Closed)
                                        {
                                            ms.Open();
                                        }



                                        progressBar2.Minimum = 0;

                                        progressBar2.Maximum = rowCount;


                                        // Rows are fetched one per query by position, starting at
                                        // 1 to match ROW_NUMBER.
                                        for (int rowNumber = 1; rowNumber <= rowCount; rowNumber++)
                                        {

                                            counter++;
                                            if (counter > 10)
                                                break;

                                            Application.DoEvents();

                                            // values_verify set to 1 ends only this table's rows.
                                            if (values_verify == 1)
                                            {
                                                values_verify = 0;
                                                break;
                                            }

                                            // Turns a stop request into 2, and the table loop ends
                                            // at its next check.
                                            if (value_verify_stop == 1)
                                            {
                                                value_verify_stop = 2;
                                                break;
                                            }
                                                
                                            progressBar2.Value = rowNumber;

                                            label4.Text = "Table row conversion in progress:" + rowNumber;
                                            
                                            // Selects the single row whose RowNum equals
                                            // rowNumber.
                                            SqlCommand rowCmd = new SqlCommand("SELECT *" + "FROM (SELECT *, ROW_NUMBER() OVER (ORDER BY @@rowcount) AS RowNum" + " FROM " + table_list[i].TrimEnd() + ") AS MyDerivedTable" + " WHERE MyDerivedTable.RowNum=" + rowNumber, ms);

                                            SqlDataAdapter rowAdapter = new SqlDataAdapter(rowCmd);
                                            rowAdapter.SelectCommand.CommandTimeout = 0;
                                            DataSet rowSet = new DataSet();
                                            rowSet.EnforceConstraints = true;
                                            DataTable rowTable = new DataTable();
                                            rowAdapter.FillSchema(rowSet, SchemaType.Mapped);
                                            rowAdapter.Fill(rowSet);
                                            rowTable = rowSet.Tables[0];
                                            // RowNum exists only in the query. Removing it makes
                                            // the columns match the MySQL table.
                                            rowTable.Columns.Remove("RowNum");
                                            rowAdapter.Dispose();
                                            rowSet.Dispose();
                                            rowAdapter.Dispose();
                                            rowSet.Dispose();

                                            

                                            PostProcessData(ref rowTable);

                                            // The table holds at most one row, and the break at
                                            // the end leaves after it.
                                            foreach (DataRow myDataRow in rowTable.Rows)
                                            {
                                                // There is no column list, so values must follow the
                                                // CREATE TABLE column order.
                                                string insertQuery = "Insert Into `" + mysqltable.TrimEnd() + "` Values (";
                                                foreach (DataColumn myDataColumn in rowTable.Columns)
                                                {
                                                    // DBNull gives "" here, so NULL, empty and
                                                    // whitespace-only values are treated alike.
                                                    string value = myDataRow[myDataColumn].ToString();
                                                    value = value.TrimEnd();

                                                    if (value.Contains("'"))
                                                    {
                                                        // O'Neil becomes 'O''Neil'.
                                                        value = value.Replace("'", "''");
                                                    }

                                                    if (myDataColumn.DataType.Name == "String")
                                                    {
                                                        // Nullable text columns turn "" into NULL. NOT NULL
                                                        // ones keep ''.
                                                        if ((myDataColumn.AllowDBNull == true))
                                                        {

                                                            if ((value == ""))
                                                            {
                                                                value = "Null";
                                                                insertQuery = insertQuery + " " + value + " ,";
                                                                value = "";
                                                            }
                                                            else
                                                            {
                                                                insertQuery = insertQuery + " '" + value + "' , ";
                                                            }

                                                        }
                                                        else
                                                        {
                                                            if ((value == ""))
                                                            {
                                                                value = "";
                                                                insertQuery = insertQuery + " '" + value + "' ,";
                                                                value = "";
                                                            }
                                                            else
                                                            {
                                                                insertQuery = insertQuery + " '" + value + "' , ";
                                                            }
                                                        }
                                                        value = "";
                                                    }


                                                    else if (myDataColumn.DataType.Name == "Object")
                                                    {

                                                        if (value == "")
                                                        {
                                                            value = "Null";
                                                            insertQuery = insertQuery + " " + value + " ,";
                                                            value = "";
                                                        }
                                                        else
                                                        {
                                                            insertQuery = insertQuery + " " + value + ",";
                                                        }

                                                        value = "";

                                                    }


                                                    else if (myDataColumn.DataType.Name == "Guid")
                                                    {

                                                        if (value == "")
                                                        {
                                                            value = "Null";
                                                            insertQuery = insertQuery + " " + value + " ,";
                                                            value = "";
                                                        }
                                                        else
                                                        {
                                                            insertQuery = insertQuery + " '" + value + "' ,";
                                                        }
                                                        value = "";

                                                    }


                                                    else if (myDataColumn.DataType.Name == "Boolean")
                                                    {
                                                        if (value == "")
                                                        {
                                                            value = "Null";
                                                            insertQuery = insertQuery + " " + value + " ,";
                                                            value = "";
                                                        }
                                                        else
                                                        {
                                                            insertQuery = insertQuery + " " + value + " ,";
                                                        }

                                                        value = "";
                                                    }


                                                    else if (myDataColumn.DataType.Name == "Byte")
                                                    {
                                                        if (value == "")
                                                        {
                                                            value = "Null";
                                                            insertQuery = insertQuery + " " + value + " ,";
                                                            value = "";
                                                        }
                                                        else
                                                        {
                                                            insertQuery = insertQuery + " '" + value + "' , ";
                                                        }

                                                        value = "";

                                                    }
                                                    //Date Formats
                                                    else if (((myDataColumn.DataType.Name == "DateTime")) && (myDataRow[myDataColumn] is DateTime && ((DateTime)myDataRow[myDataColumn]).TimeOfDay == TimeSpan.Zero))
                                                    {

                                                        // Reached only for DateTime values whose time of day
                                                        // is zero. They are written as yyyy-MM-dd.
                                                        if (value == "")
                                                        {
                                                            value = "Null";
                                                            insertQuery = insertQuery + " " + value + " ,";
                                                            value = "";
                                                        }
                                                        else
                                                        {
                                                            if (myDataRow[myDataColumn] is DateTime && ((DateTime)myDataRow[myDataColumn]).TimeOfDay == TimeSpan.Zero)
                                                            {
                                                                DateTime dattim = DateTime.Parse(value);
                                                                value = dattim.ToString("yyyy-MM-dd");
                                                                insertQuery = insertQuery + " '" + value + "' ,";
                                                                value = "";
                                                            }
                                                        }

                                                        value = "";

                                                    }
                                                    else if (myDataColumn.DataType.Name == "DateTime")
                                                    {
                                                        if (value == "")
                                                        {
                                                            value = "Null";
                                                            insertQuery = insertQuery + " " + value + " ,";
                                                            value = "";
                                                        }
                                                        else
                                                        {
                                                            // Other DateTime values use yyyy-MM-dd HH:mm:ss, and
                                                            // fractional seconds are dropped.
                                                            DateTime dattim = DateTime.Parse(value);
                                                            value = dattim.ToString("yyyy-MM-dd HH:mm:ss");
                                                            value = value.Replace("PM", "");
                                                            value = value.Replace("AM", "");
                                                            insertQuery = insertQuery + " '" + value + "' ,";
                                                        }

                                                        value = "";
                                                    }

                                                    else if (myDataColumn.DataType.Name == "DateTimeOffset")
                                                    {

                                                        if (value == "")
                                                        {
                                                            value = "Null";
                                                            insertQuery = insertQuery + " " + value + " ,";
                                                            value = "";
                                                        }
                                                        else
                                                        {
                                                            // DateTime.Parse converts a string with an offset to
                                                            // local time, so the offset is not kept.
                                                            DateTime dattim = DateTime.Parse(value);
                                                            value = dattim.ToString("yyyy-MM-dd HH:mm:ss");
                                                            value = value.Replace("PM", "");
                                                            value = value.Replace("AM", "");
                                                            insertQuery = insertQuery + " '" + value + "' ,";
                                                        }

                                                        value = "";
                                                    }

                                                    else if (myDataColumn.DataType.Name == "TimeSpan")
                                                    {
                                                        if (value == "")
                                                        {
                                                            value = "Null";
                                                            insertQuery = insertQuery + " " + value + " ,";
                                                            value = "";
                                                        }
                                                        else
                                                        {
                                                            // "13:45:00" parses as that time on the current day
                                                            // and is written back as 13:45:00.
                                                            DateTime dattim = DateTime.Parse(value);
                                                            value = dattim.ToString("HH:mm:ss");
                                                            value = value.Replace("PM", "");
                                                            value = value.Replace("AM", "");
                                                            insertQuery = insertQuery + " '" + value + "' ,";
                                                        }

                                                        value = "";
                                                    }

                                                    else if (myDataColumn.DataType.Name == "SqlGeometry")
                                                    {

                                                        if (value == "")
                                                        {
                                                            value = "Null";
                                                            insertQuery = insertQuery + " " + value + " ,";
                                                            value = "";
                                                        }
                                                        else
                                                        {

                                                            string[] delimiters = new string[] { " " };

                                                            string shape = "";
                                                            // The multi- forms are checked before linestring,
                                                            // point and polygon because Contains is a substring
                                                            // test.
                                                            shape = myDataRow[myDataColumn].ToString().ToLower();


                                                            if (shape.Contains("multipoint") == true)
                                                            {
                                                                if ((value.Contains("EMPTY")) || (value.Contains("NULL")))
                                                                {
                                                                    value = "Null";
                                                                    insertQuery = insertQuery + " " + value + " ,";
                                                                    value = "";
                                                                }
                                                                else
                                                                {
                                                                    if (value == "")
                                                                    {
                                                                        value = "Null";
                                                                        insertQuery = insertQuery + " " + value + " ,";
                                                                        value = "";
                                                                    }
                                                                    else
                                                                    {
                                                                        shape = shape.Replace("(", "");
                                                                        shape = shape.Replace(")", "");
                                                                        int pointCount = shape.Split(',').Length - 1;
                                                                        int part = 0;
                                                                        int pointIndex = 0;


                                                                        string[] parts = shape.Split(delimiters, StringSplitOptions.RemoveEmptyEntries);

                                                                        string geometry = "(multipoint(";



                                                                        for (pointIndex = 0; pointIndex <= pointCount; pointIndex++)
                                                                        {
                                                                            geometry = geometry + " point(" + parts[part + 1] + "," + parts[part + 2] + "),";
                                                                            geometry = geometry.TrimEnd(',');
                                                                            geometry = geometry.TrimEnd() + "),";
                                                                            geometry = geometry.Replace("))", ")");

                                                                            part = part + 2;
                                                                        }
                                                                        geometry = geometry.TrimEnd(',');
                                                                        geometry = geometry.TrimEnd() + "))";
                                                                        insertQuery = insertQuery + geometry + ",";
                                                                    }
                                                                }

                                                                value = "";
                                                            }

                                                            else if (shape.Contains("multilinestring") == true)
                                                            {
                                                                if ((value.Contains("EMPTY")) || (value.Contains("NULL")))
                                                                {
                                                                    value = "Null";
                                                                    insertQuery = insertQuery + " " + value + " ,";
                                                                    value = "";
                                                                }
                                                                else
                                                                {

                                                                    if (value == "")
                                                                    {
                                                                        value = "Null";
                                                                        insertQuery = insertQuery + " " + value + " ,";
                                                                        value = "";
                                                                    }
                                                                    else
                                                                    {
                                                                        string geometry = "GeomFromText(" + "'";
                                                                        geometry = geometry + myDataRow[myDataColumn].ToString() + "')";
                                                                        insertQuery = insertQuery + geometry + ",";
                                                                    }
                                                                    value = "";
                                                                }
                                                            }

                                                            else if (shape.Contains("multipolygon") == true)
                                                            {
                                                                if ((value.Contains("EMPTY")) || (value.Contains("NULL")))
                                                                {
                                                                    value = "Null";
                                                                    insertQuery = insertQuery + " " + value + " ,";
                                                                    value = "";
                                                                }
                                                                else
                                                                {

                                                                    if (value == "")
                                                                    {
                                                                        value = "Null";
                                                                        insertQuery = insertQuery + " " + value + " ,";
                                                                        value = "";
                                                                    }
                                                                    else
                                                                    {
                                                                        string geometry = "GeomFromText( " + "'";
                                                                        geometry = geometry + myDataRow[myDataColumn].ToString() + "' )";
                                                                        insertQuery = insertQuery + geometry + ",";
                                                                    }
                                                                    value = "";
                                                                }
                                                            }

                                                            else if (shape.Contains("linestring") == true)
                                                            {
                                                                if ((value.Contains("EMPTY")) || (value.Contains("NULL")))
                                                                {
                                                                    value = "Null";
                                                                    insertQuery = insertQuery + " " + value + " ,";
                                                                    value = "";
                                                                }
                                                                else
                                                                {
                                                                    int pointCount = shape.Split(',').Length - 1;
                                                                    int part = 0;
                                                                    int pointIndex = 0;

                                                                    string[] parts = shape.Split(delimiters, StringSplitOptions.RemoveEmptyEntries);

                                                                    string geometry = "linestring(";



                                                                    for (pointIndex = 0; pointIndex <= pointCount; pointIndex++)
                                                                    {
                                                                        geometry = geometry + " point(" + parts[part + 1] + "," + parts[part + 2] + "),";
                                                                        geometry = geometry.TrimEnd(',');
                                                                        geometry = geometry.TrimEnd() + "),";
                                                                        geometry = geometry.Replace("))", ")");

                                                                        part = part + 2;
                                                                    }
                                                                    geometry = geometry.TrimEnd(',');
                                                                    geometry = geometry.Replace("((", "(");
                                                                    geometry = geometry.TrimEnd() + ")";
                                                                    insertQuery = insertQuery + geometry + ",";
                                                                }

                                                                value = "";
                                                            }

                                                            else if (shape.Contains("point") == true)
                                                            {
                                                                if ((value.Contains("EMPTY")) || (value.Contains("NULL")))
                                                                {
                                                                    value = "Null";
                                                                    insertQuery = insertQuery + " " + value + " ,";
                                                                    value = "";
                                                                }
                                                                else
                                                                {

                                                                    if (value == "")
                                                                    {
                                                                        value = "Null";
                                                                        insertQuery = insertQuery + " " + value + " ,";
                                                                        value = "";
                                                                    }
                                                                    else
                                                                    {
                                                                        string[] parts = shape.Split(delimiters, StringSplitOptions.RemoveEmptyEntries);
                                                                        // "point (1 2)" becomes point(1,2), written unquoted
                                                                        // so MySQL evaluates it.
                                                                        string point = parts[0] + parts[1] + "," + parts[2];
                                                                        insertQuery = insertQuery + " " + point + " ,";
                                                                    }
                                                                    value = "";
                                                                }
                                                            }

                                                            else if (shape.Contains("polygon") == true)
                                                            {
                                                                if ((value.Contains("EMPTY")) || (value.Contains("NULL")))
                                                                {
                                                                    value = "Null";
                                                                    insertQuery = insertQuery + " " + value + " ,";
                                                                    value = "";
                                                                }
                                                                else
                                                                {

                                                                    if (value == "")
                                                                    {
                                                                        value = "Null";
                                                                        insertQuery = insertQuery + " " + value + " ,";
                                                                        value = "";
                                                                    }
                                                                    else
                                                                    {
                                                                        string geometry = "GeomFromText( " + "'";
                                                                        geometry = geometry + myDataRow[myDataColumn].ToString() + "')";
                                                                        insertQuery = insertQuery + geometry + ",";
                                                                    }
                                                                    value = "";
                                                                }
                                                            }
                                                            else if (shape.Contains("compoundcurve") == true)
                                                            {
                                                                if ((value.Contains("EMPTY")) || (value.Contains("NULL")))
                                                                {
                                                                    value = "Null";
                                                                    insertQuery = insertQuery + " " + value + " ,";
                                                                    value = "";
                                                                }
                                                                else
                                                                {
                                                                    value = "Null";
                                                                    insertQuery = insertQuery + " " + value + " ,";
                                                                    value = "";
                                                                }

                                                            }
                                                            else if (shape.Contains("curvepolygon") == true)
                                                            {
                                                                if ((value.Contains("EMPTY")) || (value.Contains("NULL")))
                                                                {
                                                                    value = "Null";
                                                                    insertQuery = insertQuery + " " + value + " ,";
                                                                    value = "";
                                                                }
                                                                else
                                                                {
                                                                    value = "Null";
                                                                    insertQuery = insertQuery + " " + value + " ,";
                                                                    value = "";
                                                                }

                                                            }

                                                            else if (shape.Contains("SqlGeometryCollection") == true)
                                                            {
                                                                if ((value.Contains("EMPTY")) || (value.Contains("NULL")))
                                                                {
                                                                    value = "Null";
                                                                    insertQuery = insertQuery + " " + value + " ,";
                                                                    value = "";
                                                                }
                                                                else
                                                                {
                                                                    value = "Null";
                                                                    insertQuery = insertQuery + " " + value + " ,";
                                                                    value = "";
                                                                }
                                                            }
                                                            else
                                                            {
                                                                value = "Null";
                                                                insertQuery = insertQuery + " " + value + " ,";
                                                                value = "";
                                                            }
                                                        }
                                                    }


                                                    //Geography Types

                                                    else if (myDataColumn.DataType.Name == "SqlGeography")
                                                    {

                                                        // Geography values are never copied; every row gets
                                                        // NULL.
                                                        if (value == "")
                                                        {
                                                            value = "Null";
                                                            insertQuery = insertQuery + " " + value + " ,";
                                                            value = "";
                                                        }
                                                        else
                                                        {
                                                            value = "Null";
                                                            insertQuery = insertQuery + " " + value + " ,";
                                                            value = "";
                                                        }

                                                    }

                                                    else if (myDataColumn.DataType.Name == "SqlHierarchy")
                                                    {

                                                        if (value == "")
                                                        {
                                                            value = "Null";
                                                            insertQuery = insertQuery + " " + value + " ,";
                                                            value = "";
                                                        }
                                                        else
                                                        {
                                                            value = "Null";
                                                            insertQuery = insertQuery + " '" + value + "' ,";
                                                            value = "";
                                                        }

                                                    }
                                                    else if ((myDataColumn.DataType.Name == "Double"))
                                                    {

                                                        if (value == "")
                                                        {
                                                            value = "Null";
                                                            insertQuery = insertQuery + " " + value + " ,";
                                                            value = "";
                                                        }
                                                        else
                                                        {
                                                            // Numbers are sent as quoted strings, and MySQL
                                                            // converts them to the column type.
                                                            insertQuery = insertQuery + "  '" + value + "' ,";
                                                        }
                                                        value = "";
                                                    }

                                                    else if ((myDataColumn.DataType.Name == "Single"))
                                                    {

                                                        if (value == "")
                                                        {
                                                            value = "Null";
                                                            insertQuery = insertQuery + " " + value + " ,";
                                                            value = "";
                                                        }
                                                        else
                                                        {
                                                            insertQuery = insertQuery + "  '" + value + "' ,";
                                                        }
                                                        value = "";
                                                    }


                                                    else if ((myDataColumn.DataType.Name == "Decimal"))
                                                    {

                                                        if (value == "")
                                                        {
                                                            value = "Null";
                                                            insertQuery = insertQuery + " " + value + " ,";
                                                            value = "";
                                                        }
                                                        else
                                                        {
                                                            insertQuery = insertQuery + "  '" + value + "' ,";
                                                        }
                                                        value = "";
                                                    }

                                                    else if ((myDataColumn.DataType.Name == "Xml"))
                                                    {

                                                        if (value == "")
                                                        {
                                                            value = "Null";
                                                            insertQuery = insertQuery + " " + value + " ,";
                                                            value = "";
                                                        }
                                                        else
                                                        {
                                                            insertQuery = insertQuery + "  '" + value + "' ,";
                                                        }
                                                        value = "";
                                                    }

                                                    else if (myDataColumn.AllowDBNull == true)
                                                    {

                                                        if ((value == ""))
                                                        {
                                                            value = "Null";
                                                            insertQuery = insertQuery + " " + value + " ,";
                                                            value = "";
                                                        }
                                                        else
                                                        {

                                                            insertQuery = insertQuery + " '" + value + "' , ";
                                                        }

                                                        value = "";
                                                    }
                                                    else
                                                    {
                                                        if ((value == ""))
                                                        {
                                                            value = "";
                                                            insertQuery = insertQuery + " '" + value + "' ,";
                                                            value = "";
                                                        }
                                                        else
                                                        {

                                                            insertQuery = insertQuery + " '" + value + "' , ";
                                                        }

                                                        value = "";
                                                    }

                                                }

                                                // Removes the separator after the last value: "( 1 ,
                                                // 'a' , " → "( 1 , 'a' )".
                                                insertQuery = insertQuery.TrimEnd();
                                                insertQuery = insertQuery.TrimEnd(',');

                                                insertQuery = insertQuery.TrimEnd(',') + ")";

                                                insertQuery = insertQuery.Replace("'True'", "True");

                                                insertQuery = insertQuery.Replace("'False'", "False");

                                                // Done last, because MySQL reads a backslash inside
                                                // a string literal as an escape.
                                                if (insertQuery.Contains(@"\"))
                                                {
                                                    insertQuery = insertQuery.Replace(@"\", @"\\");
                                                }

                                                MySqlCommand insertCmd = new MySqlCommand(insertQuery, myconnection);

                                                try
                                                {
                                                    insertCmd.ExecuteNonQuery();
                                                }

                                                catch (System.Data.SqlClient.SqlException ex)
                                                {
                                                    msg = ex.Message;
                                                }
                                                catch (MySql.Data.MySqlClient.MySqlException ex)
                                                {
                                                    // 1146 is MySQL's missing-table error, and Number 0
                                                    // is treated as a lost connection. Any other error
                                                    // is reported for this table.
                                                    if (ex.Number == 1146)
                                                    {
                                                        msg = ex.Message;
                                                        error_msg_delete_db = 1;
                                                    }
                                                    if (ex.Number == 0)
                                                    {
                                                        msg = "server_stop";

                                                        error_msg_intrrupt = 1;
                                                    }
                                                    if (ex.Number != 1146 && ex.Number != 0)
                                                    {
                                                        conversion_error(chktb.CheckedItems[i].ToString(), ex);
                                                    }
                                                }

                                                insertQuery = "";


                                                rowTable.Dispose();
                                                rowSet.Dispose();

                                                break;


                                            }
                                            // This exact-text match against MySQL's missing-table
                                            // message ends this table's rows.
                                            if (msg == "Table '" + destdb_name.Text.TrimEnd() + "." + table_list[i].Replace("[", "").Replace("]", "") + "' doesn't exist")
                                            {
                                                break;
                                            }
                                            if (msg == "server_stop")
                                            {
                                                break;
                                            }
                                        }

                                        label4.Text = "";

                                    }
                                    catch (Exception ex) { conversion_error(chktb.CheckedItems[i].ToString(), ex); }
                            }
                            catch (Exception ex)
                            {
                                conversion_error(chktb.CheckedItems[i].ToString(), ex);

                            }

                        }

                        // Add Foreign Key

                        try
                        {
                            // Foreign keys are added after all tables exist. Failures are ignored.
                            if (radioButton1.Checked)//contains db prefix
                            {

                                if (ms.State == ConnectionState.Open)
                                {
                                    ms.Close();
                                }

                                if (ms.State == ConnectionState.Closed)
                                {
                                    ms.Open();
                                }


                                // Returns one row per key column across the whole database, so a
                                // composite key produces several single-column ALTERs.
                                string foreign_query = " SELECT " +
"FK = OBJECT_NAME(pt.constraint_object_id) " +
",Referencing_table = QUOTENAME(OBJECT_SCHEMA_NAME(pt.parent_object_id)) + '.' + QUOTENAME(OBJECT_NAME(pt.parent_object_id)) " +
",Referencing_col = QUOTENAME(pc.name) " +
", Referenced_table = QUOTENAME(OBJECT_SCHEMA_NAME(pt.referenced_object_id)) + '.' + QUOTENAME(OBJECT_NAME(pt.referenced_object_id)) " +
",Referenced_col = QUOTENAME(rc.name) " +
"FROM sys.foreign_key_columns AS pt " +
"INNER JOIN sys.columns AS pc " +
"ON pt.parent_object_id = pc.[object_id] " +
"AND pt.parent_column_id = pc.column_id " +
"INNER JOIN sys.columns AS rc " +
"ON pt.referenced_column_id = rc.column_id " +
"AND pt.referenced_object_id = rc.[object_id]";

                                SqlCommand cmd_foreign_query = new SqlCommand(foreign_query, ms);
                                SqlDataReader reader_foreign_query = cmd_foreign_query.ExecuteReader();
                                ArrayList arr_foreign_query = new ArrayList();


                                string alterQuery = "";

                                while (reader_foreign_query.Read())
                                {
                                    arr_foreign_query.Add(reader_foreign_query[0]);
                                    arr_foreign_query.Add(reader_foreign_query[1]);
                                    arr_foreign_query.Add(reader_foreign_query[2]);
                                    arr_foreign_query.Add(reader_foreign_query[3]);
                                    arr_foreign_query.Add(reader_foreign_query[4]);

                                    if (arr_foreign_query[0].ToString().Length > 64)
                                    {
                                        try
                                        {
                                            arr_foreign_query[0] = arr_foreign_query[0].ToString().Remove(63);

                                        }
                                        catch
                                        {
                                        }
                                    }



                                    // With the prefix option, "[dbo].[orders]" → `dbo.orders`,
                                    // matching the prefixed table names.
                                    alterQuery = "Alter table `" + arr_foreign_query[1].ToString().Replace("[", "").Replace("]", "") + "` ADD FOREIGN KEY " + arr_foreign_query[0] + "(`" + arr_foreign_query[2].ToString().Replace("[", "").Replace("]", "") + "`) REFERENCES `" + arr_foreign_query[3].ToString().Replace("[", "").Replace("]", "") + "`(`" + arr_foreign_query[4].ToString().Replace("[", "").Replace("]", "") + "`) ";
                                    MySqlCommand alterCmd = new MySqlCommand(alterQuery, myconnection);
                                    try
                                    {
                                        alterCmd.ExecuteNonQuery();
                                    }
                                    catch
                                    {
                                    }
                                    alterQuery = "";

                                    arr_foreign_query.Clear();

                                }
                                // Closing ms releases reader_foreign_query.
                                ms.Close();
                                if (myconnection.State == ConnectionState.Open)
                                {
                                    myconnection.Close();
                                }
                                if (myconnection.State == ConnectionState.Closed)
                                {
                                    myconnection.Open();
                                }
                                if (ms.State == ConnectionState.Open)
                                {
                                    ms.Close();
                                }
                            }




                            else
                            {

                                if (ms.State == ConnectionState.Open)
                                {
                                    ms.Close();
                                }

                                if (ms.State == ConnectionState.Closed)
                                {
                                    ms.Open();
                                }


                                string foreign_query = " SELECT " +
"FK = OBJECT_NAME(pt.constraint_object_id) " +
",Referencing_table = QUOTENAME(OBJECT_SCHEMA_NAME(pt.parent_object_id)) + '.' + QUOTENAME(OBJECT_NAME(pt.parent_object_id)) " +
",Referencing_col = QUOTENAME(pc.name) " +
", Referenced_table = QUOTENAME(OBJECT_SCHEMA_NAME(pt.referenced_object_id)) + '.' + QUOTENAME(OBJECT_NAME(pt.referenced_object_id)) " +
",Referenced_col = QUOTENAME(rc.name) " +
"FROM sys.foreign_key_columns AS pt " +
"INNER JOIN sys.columns AS pc " +
"ON pt.parent_object_id = pc.[object_id] " +
"AND pt.parent_column_id = pc.column_id " +
"INNER JOIN sys.columns AS rc " +
"ON pt.referenced_column_id = rc.column_id " +
"AND pt.referenced_object_id = rc.[object_id]";

                                SqlCommand cmd_foreign_query = new SqlCommand(foreign_query, ms);
                                SqlDataReader reader_foreign_query = cmd_foreign_query.ExecuteReader();
                                ArrayList arr_foreign_query = new ArrayList();
                                string alterQuery = "";

                                while (reader_foreign_query.Read())
                                {
                                    arr_foreign_query.Add(reader_foreign_query[0]);
                                    arr_foreign_query.Add(reader_foreign_query[1]);
                                    arr_foreign_query.Add(reader_foreign_query[2]);
                                    arr_foreign_query.Add(reader_foreign_query[3]);
                                    arr_foreign_query.Add(reader_foreign_query[4]);


                                    // Without the prefix option, only the part after the first dot
                                    // is kept.
                                    if (arr_foreign_query[1].ToString().Contains(".") == true)
                                    {
                                        int posTable = arr_foreign_query[1].ToString().IndexOf(".");

                                        if (posTable != -1)
                                        {
                                            arr_foreign_query[1] = arr_foreign_query[1].ToString().Remove(0, posTable + 1);
                                        }

                                    }

                                    if (arr_foreign_query[3].ToString().Contains(".") == true)
                                    {
                                        int posRefTable = arr_foreign_query[3].ToString().IndexOf(".");
                                        if (posRefTable != -1)
                                        {
                                            arr_foreign_query[3] = arr_foreign_query[3].ToString().Remove(0, posRefTable + 1);
                                        }
                                    }



                                    alterQuery = "Alter table `" + arr_foreign_query[1].ToString().Replace("[", "").Replace("]", "").Replace("dbo.", "") + "` ADD FOREIGN KEY " + arr_foreign_query[0] + "(`" + arr_foreign_query[2].ToString().Replace("[", "").Replace("]", "") + "`) REFERENCES `" + arr_foreign_query[3].ToString().Replace("[", "").Replace("]", "").Replace("dbo.", "") + "`(`" + arr_foreign_query[4].ToString().Replace("[", "").Replace("]", "") + "`) ON DELETE CASCADE ON UPDATE CASCADE;";
                                    MySqlCommand alterCmd = new MySqlCommand(alterQuery, myconnection);
                                    
                                    try
                                    {
                                        alterCmd.ExecuteNonQuery();
                                    }
                                    catch
                                    {
                                    }
                                    alterQuery = "";

                                    arr_foreign_query.Clear();

                                }
                                if (myconnection.State == ConnectionState.Open)
                                {
                                    myconnection.Close();
                                }
                                if (myconnection.State == ConnectionState.Closed)
                                {
                                    myconnection.Open();
                                }
                                if (ms.State == ConnectionState.Open)
                                {
                                    ms.Close();
                                }


                            }
                        }
                        catch
                        {

                        }
                        // Each procedure is converted by text substitution and created on its own
                        // MySQL connection. A failure is reported for that procedure.
                        if (connection_check.st_properties == 1)
                        {
                            try
                            {
                                if (myconnection.State == ConnectionState.Open)
                                {
                                    myconnection.Close();
                                }
                                if (myconnection.State == ConnectionState.Closed)
                                {
                                    myconnection.Open();
                                }


                                if (ms.State == ConnectionState.Open)
                                {
                                    ms.Close();
                                }
                                if (ms.State == ConnectionState.Closed)
                                {
                                    ms.Open();
                                }






                                ArrayList procedures = new ArrayList();
                                // Names matching sp_% or dt_% are excluded. In LIKE, an underscore
                                // matches any single character.
                                SqlCommand procListCmd = new SqlCommand("  SELECT name  FROM sys.procedures WHERE [type] = 'P' AND name NOT LIKE 'sp_%' AND name NOT LIKE 'dt_%' ORDER BY name ASC;", ms);

                                SqlDataReader procListReader = procListCmd.ExecuteReader();

                                while (procListReader.Read())
                                {
                                    procedures.Add(procListReader[0].ToString());
                                }
                                // Releases procListReader before the per-procedure queries.
                                if (ms.State == ConnectionState.Open)
                                {
                                    ms.Close();
                                }

                                for (int procIndex = 0; procIndex < procedures.Count; procIndex++)
                                {
                                    try
                                    {
                                    progressBar1.Minimum = window_auth_value;

                                    progressBar1.Maximum = procedures.Count;

                                    if (ms.State == ConnectionState.Closed)
                                    {
                                        ms.Open();
                                    }



                                    string procName = procedures[procIndex].ToString();
                                    SqlCommand definitionCmd = new SqlCommand("SELECT definition  FROM sys.sql_modules   WHERE [object_id] = OBJECT_ID(@proc_name)", ms);
                                    // The lookup uses dbo.name, so only procedures in the dbo
                                    // schema return a definition.
                                    definitionCmd.Parameters.AddWithValue("@proc_name", "dbo." + procName);
                                    SqlDataReader definitionReader = definitionCmd.ExecuteReader();
                                    string procText = "";
                                    if (definitionReader.Read())
                                    {

                                        procText = procText + "\n";
                                        procText = procText + definitionReader[0].ToString();
                                        definitionReader.Close();
                                    }
                                    string lowered = "";
                                    // Everything below matches lowercase text only.
                                    foreach (char c in procText)
                                    {
                                        lowered = lowered + char.ToLower(c);
                                    }
                                    procText = lowered;
                                    string nocountOnText = "";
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
                                            nocountOnText = nocountOnText + line + Environment.NewLine;
                                        }
                                        nocountOnText = nocountOnText + Environment.NewLine;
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
                                            nocountOffText = nocountOffText + line + Environment.NewLine;
                                        }
                                        nocountOffText = nocountOffText + Environment.NewLine;
                                        procText = nocountOffText;
                                    }

                                    // Splits at the first "begin". Only the header loses dbo, @,
                                    // dots, brackets, "with" and "caller".
                                    int beginIndex = procText.IndexOf("begin");

                                    if (beginIndex == -1)
                                    {
                                        int asIndex = procText.IndexOf("as");

                                        procText = procText.Insert((asIndex + 3), "begin");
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

                                        string body = procText;
                                        body = body.Remove(0, beginIndex);
                                        procText = procText.Remove(beginIndex);
                                        procText = procText.Replace("dbo", " ");
                                        procText = procText.Replace("@", " ");
                                        procText = procText.Replace(".", " ");
                                        procText = procText.Replace("[", " ");
                                        procText = procText.Replace("]", " ");
                                        procText = procText.Replace("with", "");
                                        procText = procText.Replace("caller", "");
                                        procText = procText + Environment.NewLine + body;
                                    }
                                    // "exec p @a" → "call p (@a )". A matching line with fewer
                                    // than three words throws, and the procedure is reported.
                                    if (procText.Contains("execute"))
                                    {
                                        string line = "";
                                        string calls = "";
                                        StringReader reader = new StringReader(procText);
                                        while ((line = reader.ReadLine()) != null)
                                        {
                                            if (line.Contains("execute"))
                                            {
                                                string[] delimiters = new string[] { " " };
                                                string[] words = line.Split(delimiters, StringSplitOptions.RemoveEmptyEntries);
                                                line = words[0].Replace("execute", "call");
                                                line = line + " " + words[1] + " ";
                                                line = line + "(" + words[2] + " ";
                                                line = line + ")";
                                            }
                                            calls = calls + line + Environment.NewLine;
                                        }
                                        procText = calls;
                                    }
                                    if (procText.Contains("exec"))
                                    {
                                        string line = "";
                                        string calls = "";
                                        StringReader reader = new StringReader(procText);
                                        while ((line = reader.ReadLine()) != null)
                                        {
                                            

                                            if (line.Contains("exec"))
                                            {
                                                string[] delimiters = new string[] { " " };
                                                string[] words = line.Split(delimiters, StringSplitOptions.RemoveEmptyEntries);
                                                line = words[0].Replace("exec", "call");
                                                line = line + " " + words[1] + " ";
                                                line = line + "(" + words[2] + " ";
                                                line = line + ")";
                                            }
                                            calls = calls + line + Environment.NewLine;
                                        }
                                        procText = calls;
                                    }

                                    procText = procText.Replace("@", " ");

                                    procText = procText.Replace(".", "");
                                    procText = procText.Replace("[", "`");
                                    procText = procText.Replace("]", "`");
                                    // Substring replacements applied in order: bit → tinyint →
                                    // tinyint unsigned, and smalldatetime → smalldatetime(3) →
                                    // datetime(3).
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
                                    procText = Regex.Replace(procText, @"\btext\b", "longtext");
                                    procText = procText.Replace("timestamp", "binary(8)");
                                    procText = procText.Replace("tinyint", "tinyint unsigned");
                                    procText = procText.Replace("uniqueidentifier", "char(16)");
                                    procText = procText.Replace("varbinary(max)", "longblob");
                                    procText = procText.Replace("varchar(max)", "longtext");
                                    procText = procText.Replace("xml", "longtext");
                                    procText = procText.Replace("datediff", "timestampdiff");
                                    procText = procText.Replace("getutcdate()", "utc_timestamp()");
                                    procText = procText.Replace("isnull", "ifnull");
                                    procText = Regex.Replace(procText, @"\blen\b", "length");
                                    procText = Regex.Replace(procText, @"\bstuff\b", "insert");
                                    procText = procText.Replace("indentity", "auto_increment");
                                    procText = procText.Replace("primary key clustered", "primary key");
                                    if (procText.Contains("else if"))
                                    {
                                        procText = procText.Replace("else if", "elseif");
                                    }
                                    procText = Regex.Replace(procText, @"\bgo\b", string.Empty);
                                    procText = procText.Replace("identity", "auto_increment");
                                    procText = procText.Replace("break", "");
                                    procText = procText.Replace("break;", "");
                                    procText = procText.Replace("continue", "");
                                    procText = procText.Replace("continue;", "");
                                    procText = procText.Replace("return", "# return");
                                    procText = procText.Replace("return;", "# return");
                                    // If the last begin try lies after the first end catch, Remove
                                    // throws, and the procedure is reported and skipped.
                                    if (procText.Contains("begin try") && procText.Contains("end catch"))
                                    {
                                        int tryIndex = procText.LastIndexOf("begin try");


                                        int catchIndex = procText.IndexOf("end catch");

                                        try
                                        {
                                            procText = procText.Remove(tryIndex, ((catchIndex - tryIndex)));
                                        }
                                        catch (Exception ex)
                                        {
                                            conversion_error(procName, ex);
                                            continue;
                                        }

                                        procText = procText.Replace("end catch", string.Empty);

                                    }


                                    // A procedure matching either test is skipped without a
                                    // conversion_error entry.
                                    if ((procText.Contains("@@error")) || (procText.Contains("rowcount")))
                                    {
                                        continue;
                                    }
                                    else if (procText.Contains("transaction"))
                                    {

                                        procText = procText.Replace("print", " select");


                                        StringReader reader = new StringReader(procText);
                                        int beginCount = 0;

                                        string line = "";
                                        string transactionText = "";
                                        while ((line = reader.ReadLine()) != null)
                                        {
                                            int count = 0;
                                            foreach (char ch in line)
                                            {
                                                if (Char.IsWhiteSpace(ch) != true)
                                                {
                                                    count = count + 1;
                                                }
                                            }

                                            if ((!line.Contains("create")) && (count != 0) && (!line.Contains("begin")))
                                            {
                                                while ((line = reader.ReadLine()) != null)
                                                {
                                                    int count1 = 0;
                                                    foreach (char ch in line)
                                                    {
                                                        if (Char.IsWhiteSpace(ch) != true)
                                                        {
                                                            count1 = count1 + 1;
                                                        }
                                                    }
                                                    if (count1 != 0)
                                                    {
                                                        if ((beginCount == 0) && (line.Contains("begin")))
                                                        {
                                                            beginCount = beginCount + 1;
                                                        }
                                                        else if ((line.Contains("begin transaction")) || (line.Contains("begin tran")))
                                                        {
                                                            // Remove(0) empties the line, so the whole line is
                                                            // replaced.
                                                            line = line.Remove(0);
                                                            line = line + "start transaction;";
                                                        }
                                                        else if ((line.Contains("inserted")) || (line.Contains("deleted")))
                                                        {
                                                            line = "#" + line;
                                                        }

                                                        else if ((line.Contains("commit transaction")) || (line.Contains("commit tran")) || (line.Contains("commit")))
                                                        {
                                                            line = line.Remove(0);
                                                            line = line + "commit;";
                                                        }
                                                        else if ((line.Contains("rollback")))
                                                        {
                                                            line = line.Remove(0);
                                                            line = line + "rollback;";
                                                        }
                                                        transactionText = transactionText + line + Environment.NewLine;
                                                    }
                                                }
                                            }
                                            transactionText = transactionText + line + Environment.NewLine;

                                        }
                                        transactionText = transactionText + Environment.NewLine;
                                        procText = transactionText;

                                    }


                                    procText = procText.Replace("small money", "decimal(10,4)");
                                    procText = procText.Replace("uniqueidentifier", "binary(16)");
                                    procText = procText.Replace("sysname", "char(256)");
                                    procText = procText.Replace("money", "decimal(19,4)");
                                    procText = procText.Replace("smalldatetime", "datetime");
                                    procText = Regex.Replace(procText, @"\binput\b", "");
                                    procText = Regex.Replace(procText, @"\boutput\b", "");
                                    procText = Regex.Replace(procText, @"\bout\b", "");

                                    StringReader conditionReader = new StringReader(procText);

                                    string conditionLine = "";
                                    string condition_result = "";
                                    while ((conditionLine = conditionReader.ReadLine()) != null)
                                    {
                                        condition_result = condition_result + conditionLine + Environment.NewLine;
                                    }




                                    if (condition_result.Contains("cursor"))
                                    {
                                        condition_result = condition_result.Replace("next from", " ");
                                    }
                                    procText = condition_result;
                                    procText = procText.Replace("print", "select ");
                                    // An if body pushes "end if;" and a while body pushes "end
                                    // while;". Pops happen at the end of while and else bodies.
                                    Stack sStack = new Stack();


                                    StringReader procReader = new StringReader(procText);
                                    string procLine = "";

                                    string nextBlock = "";
                                    string convert = "";
                                    while ((procLine = procReader.ReadLine()) != null)
                                    {
                                        int count = 0;
                                        foreach (char ch in procLine)
                                        {
                                            if (Char.IsWhiteSpace(ch) != true)
                                            {
                                                count = count + 1;
                                            }
                                        }

                                        if ((!procLine.Contains("create")) && (count != 0))
                                        {
                                            if (((procLine.Contains("if")) && (!procLine.Contains("else"))) || (nextBlock == "if"))
                                            {
                                                convert += procLine;

                                                while ((procLine = procReader.ReadLine()) != null)
                                                {



                                                    if (procLine.Contains("begin"))
                                                    {
                                                        procLine = procLine.Replace("begin", "then");
                                                        sStack.Push("end if;");
                                                    }
                                                    else
                                                    {
                                                        if (procLine.Contains("end"))
                                                        {
                                                            procLine = procLine.Replace("end", "");

                                                            break;
                                                        }
                                                        else
                                                        {
                                                            if ((procLine.Contains("else")) || (procLine.Contains("if")) || (procLine.Contains("elseif")) || (procLine.Contains(";") != true && procLine.Contains("while")))
                                                            {

                                                                break;
                                                            }
                                                        }
                                                    }


                                                    convert = convert + procLine + Environment.NewLine;



                                                }




                                            }
                                            else if (procLine.Contains("elseif"))
                                            {
                                                convert += procLine;

                                                while ((procLine = procReader.ReadLine()) != null)
                                                {
                                                    int count1 = 0;
                                                    foreach (char ch in procLine)
                                                    {
                                                        if (Char.IsWhiteSpace(ch) != true)
                                                        {
                                                            count1 = count1 + 1;
                                                        }
                                                    }
                                                    if (count1 != 0)
                                                    {
                                                        if (procLine.Contains("begin"))
                                                        {
                                                            procLine = procLine.Replace("begin", "then");
                                                        }

                                                        else
                                                        {
                                                            if (procLine.Contains("end"))
                                                            {
                                                                procLine = procLine.Replace("end", "");
                                                                break;

                                                            }
                                                            else
                                                            {
                                                                if ((procLine.Contains(";") != true) && (procLine.Contains("if")))
                                                                {
                                                                    break;

                                                                }
                                                            }
                                                        }
                                                    }
                                                    convert = convert + procLine + Environment.NewLine;
                                                }
                                            }

                                            if ((procLine!=null) && (procLine.Contains("while")))
                                            {
                                                convert += procLine;

                                                while ((procLine = procReader.ReadLine()) != null)
                                                {
                                                    int count2 = 0;
                                                    foreach (char ch in procLine)
                                                    {
                                                        if (Char.IsWhiteSpace(ch) != true)
                                                        {
                                                            count2 = count2 + 1;
                                                        }
                                                    }

                                                    if (count2 != 0)
                                                    {
                                                        if (procLine.Contains("begin"))
                                                        {
                                                            procLine = procLine.Replace("begin", "do");
                                                            sStack.Push("end while;");
                                                        }


                                                        if (procLine.Contains("end"))
                                                        {
                                                            procLine = procLine.Replace("end", "");

                                                            procLine = procLine + sStack.Pop();
                                                            break;
                                                        }

                                                        else
                                                        {
                                                            if (procLine.Contains("if"))
                                                            {
                                                                nextBlock = "if";
                                                                procLine = procLine + Environment.NewLine;
                                                                break;
                                                            }
                                                        }
                                                        convert = convert + procLine + Environment.NewLine;


                                                    }
                                                }
                                            }
                                            if (procLine != null)
                                            {
                                                if (procLine.Contains("else") && (!procLine.Contains("if")))
                                                {
                                                    convert += "else";


                                                    while ((procLine = procReader.ReadLine()) != null)
                                                    {
                                                        int count1 = 0;
                                                        foreach (char ch in procLine)
                                                        {
                                                            if (Char.IsWhiteSpace(ch) != true)
                                                            {
                                                                count1 = count1 + 1;
                                                            }
                                                        }
                                                        if (count1 != 0)
                                                        {
                                                            if (procLine.Contains("begin"))
                                                            {
                                                                procLine = procLine.Replace("begin", "");

                                                            }

                                                            else
                                                            {
                                                                if (procLine.Contains("end"))
                                                                {
                                                                    procLine = procLine.Replace("end", "");

                                                                    procLine = procLine + sStack.Pop();
                                                                    break;
                                                                }
                                                                else
                                                                {
                                                                    if (procLine.Contains("if"))
                                                                    {
                                                                        break;
                                                                    }

                                                                }


                                                            }
                                                        }

                                                        convert = convert + procLine + Environment.NewLine;
                                                    }
                                                }

                                            }
                                        }

                                        convert = convert + procLine + Environment.NewLine;
                                    }
                                    // convert must contain "begin"; otherwise Remove throws and
                                    // the procedure is reported.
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



                                    // Header only: "as;" (or every "as" substring) is removed and
                                    // all semicolons are dropped.
                                    if (convert.Contains("as;"))
                                    {
                                        convert = convert.Replace("as;", "");
                                    }
                                    else
                                    {
                                        convert = convert.Replace("as", "");
                                    }

                                    convert = convert.Replace(";", "");
                                    convert = convert + Environment.NewLine + procBody;

                                    // Releases definitionReader, which is closed only when a
                                    // definition row was read.
                                    ms.Close();





                                    // Mysql Write Procedure
                                    try
                                    {
                                        // A separate connection per procedure, which the using
                                        // block closes even when CREATE fails.
                                        string connstr = " server='" + mysqlservername + "'; database='" + destdb_name.Text.TrimEnd() + "';" + "Port='" + connection_check.mysqlport + "'; uid='" + mysqlusername + "'; pwd='" + mysqlpassword + "';";


                                        using (MySqlConnection conn = new MySqlConnection(connstr))
                                        {
                                            conn.Open();
                                            MySqlCommand createProcCmd = new MySqlCommand();
                                            createProcCmd.Connection = conn;
                                            createProcCmd.CommandText = convert;
                                    
                                            createProcCmd.ExecuteNonQuery();


                                            conn.Close();
                                        }



                                    }
                                    catch (MySqlException ex)
                                    {
                                        conversion_error(procName, ex);
                                    }
                                    }
                                    catch (Exception ex)
                                    {
                                        conversion_error(procedures[procIndex].ToString(), ex);
                                    }
                                }






                            }
                            catch
                            {
                            }
                        }

                        progressBar1.Hide();
                        progressBar2.Hide();
                        groupBox1.Enabled = true;
                        groupBox2.Enabled = true;
                        Back_btn.Enabled = true;
                        btnconvert.Enabled = true;
                        button4.Visible = false;
                        button5.Visible = false;
                value_verify_stop=0;
                lblProg.Text = "";
                Table_Count.Text = "";
                label4.Text = "";
                        table_list.Clear();
                        if (ms.State == ConnectionState.Open)
                        {
                            ms.Close();
                        }

                        if (myconnection.State == ConnectionState.Open)
                        {
                            myconnection.Close();
                        }
                       
                    }
                }
            }
          
                // Runs after every branch, including defination_only and skip_index. The flags are
                // checked in order, so a removed destination comes before a lost connection, which
                // comes before collected errors.
                if (error_msg_delete_db == 1)
                {
                    MessageBox.Show("Conversion interrupted. Destination database has been moved or removed.", "Message", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    error_msg_delete_db = 0;
                }
                else if(error_msg_intrrupt==1)
                {
                    MessageBox.Show("Database Connection with destination technology has been interrupted or closed. Please check your connection details and try again.", "Message", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    error_msg_intrrupt = 0;
                }
                else if (error_msg_failed != "")
                {
                    // error_msg_failed is appended to the message and is not cleared here.
                    MessageBox.Show("MS SQL To MySQL Conversion completed with errors." + error_msg_failed, "Message", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
                else
                {
                    MessageBox.Show("MS SQL To MySQL Conversion completed Successfully.", "Message", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
            
                // Resets the stop and progress flags so the next run starts with no stop or cancel
                // pending.
                msg = "";
                value_verify_stop = 0;
                stop = 0;
                fn_no = 0;
                values_verify = 0;
                counter = 0;
                groupBox1.Enabled = true;
                groupBox2.Enabled = true;
               
            
        
            // Unchecks every table, so the next run starts from an empty selection.
            int itemCnt = chktb.Items.Count;
            for (int index = 0; index < itemCnt; index++)
                chktb.SetItemChecked(index, false);

        }




 // Convert_SQLAuth_Database end


}
}
