/*
 * Copies a SQL Server database, reached with Windows integrated security, into an existing MySQL
 * database one checked table at a time. For each table it reads the column metadata, maps SQL
 * Server type names to MySQL ones, builds and runs a CREATE TABLE, recreates secondary indexes
 * from sp_helpindex, and inserts up to ten rows, one literal INSERT per row. After the tables it
 * adds foreign keys, then views (label6 variant only), then, when enabled, stored procedures
 * rewritten by text replacement. Two near-identical variants, chosen by label6's text, do this
 * work, while two other modes hand off to defination_only and skip_index. The loops call
 * Application.DoEvents and poll the shared flags value_verify_stop, stop, values_verify and fn_no.
 * Every mode ends with a summary dialog chosen from the error flags and a reset of those flags and
 * the table checklist.
 */
using System;
using System.IO;
using System.Windows.Forms;
using System.Data;
using System.Data.Sql;
using System.Data.SqlClient;
using MySql.Data.MySqlClient;
using System.Collections;
using System.Collections.Generic;
using System.Text.RegularExpressions;

namespace MsSqlToMySql
{
    public partial class   Manual_Process : Form 
    {

        /// <summary>
        /// Runs one conversion pass over the tables checked in chktb. Label texts act as mode
        /// flags: label7 "true2" calls defination_only, label8 "true3" calls skip_index, and
        /// anything else runs the full copy in one of two variants depending on label6. Failures of
        /// single tables, keys, views or procedures go to conversion_error and the run continues.
        /// The summary dialog and the flag reset at the end run whichever mode was taken.
        /// </summary>
        public void Convert_WindowAuth_Database()
        {
            // Table_Count shows the table counter, lblProg the table being converted and label4
            // the row number. A stop flag seen by the table loop hides all three again.
            Table_Count.Visible = true;
            lblProg.Visible = true;
            label4.Visible = true;
            
            // The input groups, the convert button and Back stay disabled for the whole run, so
            // the selection cannot change while the loops read it. The group boxes are enabled
            // again in the reset at the end of the method. The two buttons are enabled again at
            // the end of each full-copy variant.
            groupBox1.Enabled = false ;   
            groupBox2.Enabled = false ;   
            btnconvert.Enabled = false ;
            Back_btn.Enabled = false;


                // The mode tests run in this order, so label7 wins over label8 and label8 wins
                // over the full copy. Only the full copy runs the code in the last else.
                if (label7.Text == "true2")
                {
                    //Defination Only
                    defination_only();
                } 
                else if (label8.Text == "true3")
                {
                    // After skip_index returns, control goes straight to the summary dialog and
                    // the flag reset at the end of this method, as it does after defination_only.
                    skip_index();
                }
                else
                { 
               // table Definition
    

            if (label6.Text == "true1")
            {
                // ms and my start as null so that the catch at the bottom of this variant can
                // close, with ?.Close(), whichever connections existed before a failure.
                SqlConnection ms = null;
                MySqlConnection my = null;
                try
                {
                    // These are the raw connection settings typed on the form. Each one is placed
                    // between single quotes in the connection strings below.
                    string host = Mysql_servername.Text;
                    string user = Mysql_username.Text;
                    string pwd = Mysql_Password.Text;
                    string msserver = MsServer.Text;
                    // A single quote would end its quoted connection-string value early, so each
                    // quote is doubled; '' inside a quoted value reads back as one quote. For
                    // example, a password ab'c is written as ab''c. Double quotes are tested for,
                    // but only single quotes are rewritten.
                    if (user.Contains("'") || user.Contains("\""))
                    {
                        user = user.Replace("'", "''");
                    }

                    if (host.Contains("'") || host.Contains("\""))
                    {
                        host = host.Replace("'", "''");
                    }
                    if (pwd.Contains("'") || pwd.Contains("\""))
                    {
                        pwd = pwd.Replace("'", "''");
                    }
                    // The test reads MsServer.Text while the replacement works on the msserver
                    // copy; both hold the same text at this point.
                    if (MsServer.Text.Contains("'") || MsServer.Text.Contains("\""))
                    {
                        msserver = msserver.Replace("'", "''");
                    }
                    listtable = new ArrayList();

                    // Integrated Security=True makes SQL Server authenticate as the Windows
                    // account running the program, with no user name or password. The catalog is
                    // the database selected in lstdb; a null selection throws here and is caught
                    // by this variant's outer catch.
                    ms = new SqlConnection("Data Source='" + msserver + "'; Initial Catalog='" + lstdb.SelectedItem.ToString() + "' ;Integrated Security=True");

                    // The MySQL target uses the typed host, the port in
                    // connection_check.mysqlport, the user and password, and destdb_name with
                    // trailing spaces trimmed. The database must already exist, since this method
                    // creates only tables, indexes, keys, views and procedures inside it.
                    my = new MySqlConnection(
                        " server='" + host + "'; database='" + destdb_name.Text.TrimEnd() +  "';Port='" + connection_check.mysqlport + "'; uid='" + user +
                        "'; pwd='" + pwd + "';");

                    // Only my is opened up front. ms is opened and closed around each SQL Server
                    // step, because SqlConnection.Open throws on a connection that is already
                    // open. Closing it also releases any reader still attached, so the next
                    // command can run.
                    my.Open();
                    // table_list grows by one entry per table pass, added before anything that can
                    // skip the pass. So table_list[xtable] holds the current table in its
                    // bracketed, lowercased form.
                    List<string> table_list = new List<string>();

                    // progressBar1 counts tables. Its maximum is the number of checked items and
                    // its value is the zero-based index of the current table, so it shows tables
                    // finished rather than tables started.
                    progressBar1.Minimum = 0;
                    progressBar1.Maximum = chktb.CheckedItems.Count;
                 
                    // Tables are handled in checklist order. Each pass creates the table, copies
                    // its indexes and copies its rows before the next table starts. Foreign keys
                    // wait until every table has been tried.
                    for (int xtable = 0; xtable <= chktb.CheckedItems.Count - 1; xtable++)
                    
                    {
                        // counter caps the rows copied per table. It restarts at zero here, and
                        // the row loop breaks once it passes 10, so at most ten rows of each table
                        // are inserted.
                        counter = 0;
                        // DoEvents runs the UI messages queued during the previous table, so a
                        // click is handled before the stop flags below are tested.
                        Application.DoEvents();
                      // value_verify_stop reaches 2 when the previous table's row loop found it at
                      // 1. Here the progress controls are hidden, the flag returns to 0 and the
                      // table loop ends. The remaining tables are skipped, but the foreign-key,
                      // view and procedure steps below still run.
                      if (value_verify_stop == 2)
                        {

                            progressBar1.Visible=false;
                            progressBar2.Visible=false;
                            button4.Visible = false;
                            button5.Visible = false;
                            Table_Count.Visible = false;
                            lblProg.Visible = false;
                            label4.Visible = false;
                            value_verify_stop = 0;
                            break;
                        }
                      else if (stop == 1)
                        {

                            // stop == 1 ends the table loop the same way but leaves stop set. It
                            // is cleared only in the reset at the end of the method.
                            progressBar1.Visible = false;
                            progressBar2.Visible = false;
                            button4.Visible = false;
                            button5.Visible = false;
                            Table_Count.Visible = false;
                            lblProg.Visible = false;
                            label4.Visible = false;
                            break;
                        }

                        // Everything for one table sits inside this try. An exception before the
                        // CREATE TABLE runs is reported under the checked item's name by the catch
                        // at the end of the pass, and the loop moves on to the next table.
                        try
                        {                      
                      
                            // The progress bars and button4/button5 are made visible on every
                            // pass, because a stop in an earlier run may have hidden them.
                            progressBar1.Visible = true;
                            progressBar2.Visible = true;
                            progressBar1.Show(); 
                            progressBar2.Show();
                            button4.Visible = true;
                            button5.Visible = true;
                           
                              // With three tables checked, the first pass shows "1 of 3 Table(s)
                              // are converted." while progressBar1 still shows zero tables done.
                              Table_Count.Text = "" + (xtable + 1) + " of " + chktb.CheckedItems.Count + " Table(s) are converted.";
                            
                            
                            progressBar1.Value = xtable;
                            

                            // The whole list is lowercased again on every pass. Earlier entries
                            // are already bracketed and lowercase, so only the new entry changes.
                            // From here on table names stay lowercase in the SQL Server queries
                            // and in the MySQL names.
                            table_list.Add(chktb.CheckedItems[xtable].ToString());
                            table_list = table_list.ConvertAll(new Converter<string, string>(delegate(string x) { return x.ToLower(); }));

                      
                            // The first dot separates schema from table. 'Sales.Orders' becomes
                            // 'sales.[orders]': dotindex is 5, the schema part keeps 'sales.'
                            // including the dot, and the table part is 'orders'. 'Orders' becomes
                            // '[orders]'. A name with more dots splits at the first one, so
                            // 'a.b.c' gives 'a.[b.c]'.
                            int dotindex = table_list[xtable].IndexOf(".");

                            if (dotindex == -1)
                            {
                                table_list[xtable] = "[" + table_list[xtable] + "]";
                            }
                            else if (table_list[xtable].Contains("."))
                            {
                                string schemaPart = table_list[xtable].Remove((dotindex + 1));
                                string tablePart = table_list[xtable].Remove(0, (dotindex + 1));
                                table_list[xtable] = schemaPart + "[" + tablePart + "]";

                            }
                            else
                            {
                                table_list[xtable] = "[" + table_list[xtable] + "]";
                            }



                            // The query uses the bracketed name. FillSchema only runs it for
                            // metadata, so no rows are read: column names, CLR types, AllowDBNull
                            // and the primary key.
                            SqlCommand schemaCmd = new SqlCommand("select * from " + table_list[xtable], ms);
                            SqlDataAdapter schemaAdapter = new SqlDataAdapter(schemaCmd);
                            DataTable dt = new DataTable();
                            DataSet schemaSet = new DataSet();
                            schemaSet.EnforceConstraints = true;

                            try
                            {
                                // FillSchema opens ms when it is closed and closes it again
                                // afterwards. If it fails, for example on a table missing from the
                                // source, the table is reported and skipped before anything is
                                // created in MySQL.
                                schemaAdapter.FillSchema(schemaSet, SchemaType.Mapped);
                                dt = schemaSet.Tables[0];

                            }
                            catch (Exception ex)
                            {
                                conversion_error(chktb.CheckedItems[xtable].ToString(), ex);
                                continue;
                            }
                            // Closing here ensures that the explicit ms.Open before the column
                            // query does not throw.
                            if (ms.State == ConnectionState.Open)
                                ms.Close();


                            // schematable is the MySQL table name: the lowercased name without
                            // brackets, such as 'sales.orders', trimmed. Every INSERT for this
                            // table uses the same value, so the rows go into the table created
                            // here.
                            string schematable = "";
                            schematable = table_list[xtable].Replace("[", string.Empty).Replace("]", string.Empty);
                            if (dotindex == -1)
                            {
                                schematable = schematable + "";
                            }
                            else
                            {
                                schematable = schematable + "";
                            }
                            schematable = schematable.Trim();
                            // Names of 63 characters or more keep their first 63. A 70-character
                            // name keeps characters 0 to 62, and a 63-character name is left as it
                            // is.
                            if (schematable.Length >= 63)
                            {
                                schematable = schematable.Remove(63);
                            }
                            string createQuery;
                            createQuery = "";
                            // With radioButton1 checked, the schema stays inside the name:
                            // `sales.orders` sits in one pair of backticks, which MySQL reads as a
                            // single table name containing a dot. Without it, only the part after
                            // the first dot is kept, so 'sales.orders' creates `orders`.
                            if (radioButton1.Checked == true)
                            {
                                createQuery = "Create Table  `" + schematable.TrimEnd() + "` (";
                            }
                            else
                            {
                                int schemaDot = schematable.IndexOf(".");
                                if (schemaDot == -1)
                                {

                                    createQuery = "Create Table  `" + schematable.TrimEnd() + "` (";
                                }
                                else
                                {
                                    schematable = schematable.Remove(0, schemaDot + 1);
                                    createQuery = "Create Table  `" + schematable.TrimEnd() + "` (";
                                }

                            }

                           

                            // dataTypes and lengths are parallel lists with one entry per column
                            // in ordinal order. They hold the SQL Server type name and its
                            // character_maximum_length as text.
                            ArrayList dataTypes = new ArrayList();
                            ArrayList lengths = new ArrayList();

                            // table is the bare name used for the information_schema lookup.
                            // 'sales.[orders]' becomes 'sales. orders ', is trimmed, and Remove(0,
                            // 6) plus a trim leave 'orders'. dotindex was measured on the
                            // bracketed name, but its only bracket before the table part comes
                            // after the dot, so the index still lands on the dot.
                            string table = table_list[xtable].Replace("[", " ").Replace("]", " ");
                            table = table.Trim();
                            if (dotindex == -1)
                            {
                                table = table + "";
                    
                            }
                            else
                            {
                                table = table.Remove(0, dotindex + 1);
                            }
                            table = table.Trim();
                            // The names are passed as parameters, so the lookup needs no quoting.
                            // Rows come back in ordinal_position order, the same order in which
                            // FillSchema lists the columns, and types are paired with columns by
                            // that position.
                            SqlCommand columnCmd = new SqlCommand("select data_type,character_maximum_length  from information_schema.columns where  table_name = @tableName and table_schema = @tableSchema order by ordinal_position ;");
                            columnCmd.Parameters.AddWithValue("@tableName", table);
                            // Without a dot the schema defaults to dbo. With a dot it is the text
                            // before the dot, so 'sales.[orders]' gives 'sales'.
                            columnCmd.Parameters.AddWithValue("@tableSchema", dotindex == -1 ? "dbo" : table_list[xtable].Remove(dotindex));
                            columnCmd.Connection = ms;

                            // This explicit Open serves the column reader. The reader is released
                            // when ms is closed after the type mapping.
                            ms.Open();
                            SqlDataReader columnReader = columnCmd.ExecuteReader();
                            while (columnReader.Read())
                            {

                                // A NULL character_maximum_length, as for int or datetime, becomes
                                // "" through DBNull's ToString. That later produces an empty "()"
                                // suffix, which is stripped.
                                dataTypes.Add(columnReader[0].ToString());
                                lengths.Add(columnReader[1].ToString());
                            }
                            // Each loop replaces every entry equal to the SQL Server name, one per
                            // pass, until none is left. Matching is on the whole entry, so
                            // 'varbinary' is untouched by the 'binary' rule and 'nvarchar' by
                            // every rule here. Order matters: tinyint becomes int before bit
                            // becomes tinyint, so a bit column ends as tinyint, not int.
                            while (dataTypes.Contains("tinyint"))
                            {
                                int i = dataTypes.IndexOf("tinyint");
                                dataTypes.RemoveAt(i);
                                dataTypes.Insert(i, "int");
                            }
                            // geography becomes blob, and the row copy writes every geography
                            // value as NULL, so this column receives no data.
                            while (dataTypes.Contains("geography"))
                            {
                                int i = dataTypes.IndexOf("geography");
                                dataTypes.RemoveAt(i);
                                dataTypes.Insert(i, "blob");
                            }
                            while (dataTypes.Contains("bit"))
                            {
                                int i = dataTypes.IndexOf("bit");
                                dataTypes.RemoveAt(i);
                                dataTypes.Insert(i, "tinyint");
                            }
                            while (dataTypes.Contains("sysname"))
                            {
                                int i = dataTypes.IndexOf("sysname");
                                dataTypes.RemoveAt(i);
                                dataTypes.Insert(i, "varchar(160)");
                            }
                            // numeric becomes double here, while decimal becomes float further
                            // down, so the two SQL Server types end as different MySQL types.
                            while (dataTypes.Contains("numeric"))
                            {
                                int i = dataTypes.IndexOf("numeric");
                                dataTypes.RemoveAt(i);
                                dataTypes.Insert(i, "double");
                            }
                            // image becomes longblob. Any length text that follows is dealt with
                            // by the suffix cleanup after the column list is built.
                            while (dataTypes.Contains("image"))
                            {
                                int i = dataTypes.IndexOf("image");
                                dataTypes.RemoveAt(i);
                                dataTypes.Insert(i, "longblob");
                            }

                            while (dataTypes.Contains("binary"))
                            {
                                int i = dataTypes.IndexOf("binary");
                                dataTypes.RemoveAt(i);
                                dataTypes.Insert(i, "blob");
                            }
                            // ntext becomes text here. The statement-wide ntext-to-text rewrite
                            // after lowercasing also catches the ntext that choice 3 of the
                            // long-string option produces from nvarchar.
                            while (dataTypes.Contains("ntext"))
                            {
                                int i = dataTypes.IndexOf("ntext");
                                dataTypes.RemoveAt(i);
                                dataTypes.Insert(i, "text");
                            }
                            while (dataTypes.Contains("smalldecimal"))
                            {
                                int i = dataTypes.IndexOf("smalldecimal");
                                dataTypes.RemoveAt(i);
                                dataTypes.Insert(i, "float");
                            }
                            while (dataTypes.Contains("xml"))
                            {
                                int i = dataTypes.IndexOf("xml");
                                dataTypes.RemoveAt(i);
                                dataTypes.Insert(i, "longtext");
                            }
                            while (dataTypes.Contains("sql_variant"))
                            {
                                int i = dataTypes.IndexOf("sql_variant");
                                dataTypes.RemoveAt(i);
                                dataTypes.Insert(i, "blob");
                            }
                            // The list entries match whole, so smallmoney and money both end as
                            // double whichever loop runs first.
                            while (dataTypes.Contains("smallmoney"))
                            {
                                int i = dataTypes.IndexOf("smallmoney");
                                dataTypes.RemoveAt(i);
                                dataTypes.Insert(i, "double");
                            }
                            while (dataTypes.Contains("money"))
                            {
                                int i = dataTypes.IndexOf("money");
                                dataTypes.RemoveAt(i);
                                dataTypes.Insert(i, "double");
                            }
                            // SQL Server timestamp holds a binary row version, not a date, so it
                            // maps to blob rather than to a MySQL date type.
                            while (dataTypes.Contains("timestamp"))
                            {
                                int i = dataTypes.IndexOf("timestamp");
                                dataTypes.RemoveAt(i);
                                dataTypes.Insert(i, "blob");
                            }
                            while (dataTypes.Contains("hierarchyid"))
                            {
                                int i = dataTypes.IndexOf("hierarchyid");
                                dataTypes.RemoveAt(i);
                                dataTypes.Insert(i, "varchar(255)");
                            }
                            while (dataTypes.Contains("numeric"))
                            {
                                int i = dataTypes.IndexOf("numeric");
                                dataTypes.RemoveAt(i);
                                dataTypes.Insert(i, "float");

                            }
                            // decimal becomes float. Its precision and scale are not carried: its
                            // length is NULL, the suffix ends as "()", and "()" is removed,
                            // leaving plain float.
                            while (dataTypes.Contains("decimal"))
                            {
                                int i = dataTypes.IndexOf("decimal");
                                dataTypes.RemoveAt(i);
                                dataTypes.Insert(i, "float");
                            }
                            // The three extended date types collapse to datetime. The row copy
                            // writes their values to whole seconds, and for datetimeoffset no
                            // offset is kept.
                            while (dataTypes.Contains("datetime2"))
                            {
                                int i = dataTypes.IndexOf("datetime2");
                                dataTypes.RemoveAt(i);
                                dataTypes.Insert(i, "datetime");

                            }
                            while (dataTypes.Contains("smalldatetime"))
                            {
                                int i = dataTypes.IndexOf("smalldatetime");
                                dataTypes.RemoveAt(i);
                                dataTypes.Insert(i, "datetime");

                            }
                            while (dataTypes.Contains("datetimeoffset"))
                            {
                                int i = dataTypes.IndexOf("datetimeoffset");
                                dataTypes.RemoveAt(i);
                                dataTypes.Insert(i, "datetime");
                            }

                            // columnCount bounds the pairing below. ms is closed now that the
                            // reader's rows are in the two lists.
                            int columnCount = dataTypes.Count;
                            ms.Close();
                            int columnIndex = 0;
                            int size = 0;
                            int conv = 0;
                            string lengthText = "";

                            // Columns from FillSchema are paired with type entries by position.
                            // The inner while always ends in break, so it runs at most once per
                            // column and acts as "if columnIndex < columnCount", moving
                            // columnIndex on by one. Columns past the end of the type list add
                            // nothing to the statement.
                            foreach (System.Data.DataColumn dc in dt.Columns)
                            {
                                while (columnIndex < columnCount)
                                {
                                    try
                                    {
                                        // size is parsed only from a non-empty length, so '300'
                                        // gives 300. Text that is not a number throws, and the
                                        // catch below swallows it.
                                        lengthText = lengths[columnIndex].ToString();

                                        if (lengthText != "")
                                        {
                                            size = Convert.ToInt32(lengthText);
                                        }

                                        // Long character types take the option path: varchar,
                                        // nvarchar, char or nchar with a length of 256 or more.
                                        // Shorter ones and every other type go to the plain
                                        // "type(length)" form in the else.
                                        if ((dataTypes[columnIndex].ToString().ToLower() == "varchar" && size >= 256) || (dataTypes[columnIndex].ToString().ToLower() == "nvarchar" && size >= 256) || (dataTypes[columnIndex].ToString().ToLower() == "char" && size >= 256) | (dataTypes[columnIndex].ToString().ToLower() == "nchar" && size >= 256))
                                        {
                                            // When message_value is 4, the choice already stored
                                            // in constraint_value is used for each long column
                                            // without asking. Otherwise the Constraint_limit
                                            // dialog opens for this column and the choice is read
                                            // back from connection_check.constraint_value.
                                            if (connection_check.message_value == 4)
                                            {
                                                // Choice 1 keeps the length. char(300) and
                                                // nchar(300) become text(300), while varchar(300)
                                                // and nvarchar(300) keep their type and length. conv
                                                // is set, which later leaves the primary key out of
                                                // this table's CREATE TABLE.
                                                if (connection_check.constraint_value == 1)
                                                {

                                                    if (dataTypes[columnIndex].ToString().ToLower() == "char" && size >= 256)
                                                    {
                                                        string columnType = dataTypes[columnIndex].ToString().ToLower();
                                                        columnType = columnType.Replace("char", "text");
                                                        createQuery = createQuery + " `" + dc.ColumnName.ToLower().Trim() + "` " + columnType + "(" + lengths[columnIndex] + ") ";
                                                        conv = 1;


                                                    }
                                                    else if (dataTypes[columnIndex].ToString().ToLower() == "nchar" && size >= 256)
                                                    {
                                                        string columnType = dataTypes[columnIndex].ToString().ToLower();
                                                        columnType = columnType.Replace("nchar", "text");
                                                        createQuery = createQuery + " `" + dc.ColumnName.ToLower().Trim() + "` " + columnType + "(" + lengths[columnIndex] + ") ";
                                                        conv = 1;
                                                    }
                                                    else
                                                    {
                                                        createQuery = createQuery + " `" + dc.ColumnName.ToLower().Trim() + "` " + dataTypes[columnIndex] + "(" + lengths[columnIndex] + ") ";
                                                        conv = 1;

                                                    }
                                                }
                                                // Choice 2 caps the length at 255: varchar(1000)
                                                // becomes varchar(255) and the column keeps its
                                                // type. conv is not set, so the primary key can
                                                // still be added.
                                                if (connection_check.constraint_value == 2)
                                                {
                                                    size = 255;
                                                    createQuery = createQuery + " `" + dc.ColumnName.ToLower().Trim() + "` " + dataTypes[columnIndex] + "(" + size + ") ";
                                                }
                                                // Choice 3 makes a text type with the original
                                                // length. char(300) and varchar(300) become
                                                // text(300), and nvarchar(300) becomes ntext(300),
                                                // which the later ntext-to-text rewrite turns into
                                                // text(300).
                                                if (connection_check.constraint_value == 3)
                                                {
                                                    if (dataTypes[columnIndex].ToString().ToLower() == "char")
                                                    {
                                                        string columnType = dataTypes[columnIndex].ToString().ToLower();
                                                        columnType = columnType.Replace("char", "text");
                                                        createQuery = createQuery + " `" + dc.ColumnName.ToLower().Trim() + "` " + columnType + "(" + lengths[columnIndex] + ") ";
                                                        conv = 1;

                                                    }
                                                    else if (dataTypes[columnIndex].ToString().ToLower() == "nchar" && size >= 256)
                                                    {
                                                        string columnType = dataTypes[columnIndex].ToString().ToLower();
                                                        columnType = columnType.Replace("nchar", "text");
                                                        createQuery = createQuery + " `" + dc.ColumnName.ToLower().Trim() + "` " + columnType + "(" + lengths[columnIndex] + ") ";
                                                        conv = 1;
                                                    }
                                                    else
                                                    {
                                                        string columnType = dataTypes[columnIndex].ToString().ToLower();
                                                        columnType = columnType.Replace("varchar", "text");
                                                        createQuery = createQuery + " `" + dc.ColumnName.ToLower().Trim() + "` " + columnType + "(" + lengths[columnIndex] + ") ";
                                                        conv = 1;

                                                    }
                                                }
                                              }
                                            else
                                            {
                                                // ShowDialog blocks this method until the dialog
                                                // closes. It opens for every qualifying column for
                                                // as long as message_value is not 4.
                                                Constraint_limit limitForm = new Constraint_limit();

                                                limitForm.ShowDialog();
                                            

                                                // The same three choices as above, now read after
                                                // the dialog has closed. A value other than 1, 2 or
                                                // 3 adds no name or type for the column, only its
                                                // null clause.
                                                if (connection_check.constraint_value == 1)
                                                {

                                                    if (dataTypes[columnIndex].ToString().ToLower() == "char" && size >= 256)
                                                    {
                                                        string columnType = dataTypes[columnIndex].ToString().ToLower();
                                                        columnType = columnType.Replace("char", "text");
                                                        createQuery = createQuery + " `" + dc.ColumnName.ToLower().Trim() + "` " + columnType + "(" + lengths[columnIndex] + ") ";
                                                        conv = 1;

                                                      
                                                    }
                                                    else if (dataTypes[columnIndex].ToString().ToLower() == "nchar" && size >= 256)
                                                    {
                                                        string columnType = dataTypes[columnIndex].ToString().ToLower();
                                                        columnType = columnType.Replace("nchar", "text");
                                                        createQuery = createQuery + " `" + dc.ColumnName.ToLower().Trim() + "` " + columnType + "(" + lengths[columnIndex] + ") ";
                                                        conv = 1;
                                                    }
                                                    else
                                                    {
                                                        createQuery = createQuery + " `" + dc.ColumnName.ToLower().Trim() + "` " + dataTypes[columnIndex] + "(" + lengths[columnIndex] + ") ";
                                                        conv = 1;

                                                    }
                                                }
                                                if (connection_check.constraint_value == 2)
                                                {
                                                    size = 255;
                                                    createQuery = createQuery + " `" + dc.ColumnName.ToLower().Trim() + "` " + dataTypes[columnIndex] + "(" + size + ") ";
                                                }
                                                if (connection_check.constraint_value == 3)
                                                {
                                                    if (dataTypes[columnIndex].ToString().ToLower() == "char")
                                                    {
                                                        string columnType = dataTypes[columnIndex].ToString().ToLower();
                                                        columnType = columnType.Replace("char", "text");
                                                        createQuery = createQuery + " `" + dc.ColumnName.ToLower().Trim() + "` " + columnType + "(" + lengths[columnIndex] + ") ";
                                                        conv = 1;

                                                    }
                                                    else if (dataTypes[columnIndex].ToString().ToLower() == "nchar" && size >= 256)
                                                    {
                                                        string columnType = dataTypes[columnIndex].ToString().ToLower();
                                                        columnType = columnType.Replace("nchar", "text");
                                                        createQuery = createQuery + " `" + dc.ColumnName.ToLower().Trim() + "` " + columnType + "(" + lengths[columnIndex] + ") ";
                                                        conv = 1;
                                                    }
                                                    else
                                                    {
                                                        string columnType = dataTypes[columnIndex].ToString().ToLower();
                                                        columnType = columnType.Replace("varchar", "text");
                                                        createQuery = createQuery + " `" + dc.ColumnName.ToLower().Trim() + "` " + columnType + "(" + lengths[columnIndex] + ") ";
                                                        conv = 1;

                                                    }
                                                }
                                            }
                                           
                                            }
                                        
                                        else
                                        {
                                            // The plain case appends " `name` type(length) ". For
                                            // example, an int with no length gives " `qty` int() "
                                            // and a short string gives " `code` varchar(10) ";
                                            // empty and special lengths are cleaned up after the
                                            // loop.
                                            createQuery = createQuery + " `" + dc.ColumnName.ToLower().Trim() + "` " + dataTypes[columnIndex] + "(" + lengths[columnIndex] + ") ";
                                        }

                                    }
                                    catch
                                    {


                                    }

                                    // Nullability comes from FillSchema's AllowDBNull, as " Not
                                    // Null," or "Null,". The comma separates columns, and the one
                                    // after the last column is trimmed later.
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
                                    // columnIndex advances even when the type step threw, so the
                                    // next column still pairs with the next type.
                                    columnIndex = columnIndex + 1;

                                    break;
                                }


                            }

                            // These are length cleanups on the whole statement: "(2147483647)",
                            // "()", "(892)" and "(1073741823)" are dropped, and "(-1)" becomes
                            // "(3999)". For example, " `notes` nvarchar(-1) " turns into
                            // "nvarchar(3999)", which the rewrites after the version check make
                            // longtext.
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
                            // Removes the comma after the last column's null clause, so "`b` int()
                            // Null," (by now "`b` int Null,") ends "`b` int Null".
                            createQuery = createQuery.TrimEnd(',', '\n');

                            // ms is closed and reopened, so it is open with no reader attached
                            // when sp_helpindex runs.
                            if (ms.State == ConnectionState.Open)
                                ms.Close();

                            if (ms.State == ConnectionState.Closed)
                                ms.Open();
                            // A table in which choice 1 or 3 widened any column gets no primary
                            // key clause. Otherwise the key comes from sp_helpindex, provided
                            // FillSchema found key columns.
                            if (conv == 1)
                            {
                                conv = 0;
                            }
                            else
                            {
                                // FillSchema fills dt.PrimaryKey from the source key metadata. An
                                // empty array skips the sp_helpindex lookup entirely.
                                if (dt.PrimaryKey.Length > 0)
                                {

                                    // sp_helpindex returns one row per index: the index name, a
                                    // description such as "clustered, unique, primary key located
                                    // on PRIMARY", and the key columns as a comma list. The
                                    // argument is the bracketed name, such as 'sales.[orders]'.
                                    SqlCommand primaryKeyCmd = new SqlCommand(" EXEC sys.sp_helpindex @objname = @objectName ", ms);
                                    primaryKeyCmd.Parameters.AddWithValue("@objectName", table_list[xtable]);

                                    SqlDataReader primaryKeyReader = primaryKeyCmd.ExecuteReader();

                                    ArrayList indexRow = new ArrayList();
                                    while (primaryKeyReader.Read())
                                    {

                                        // indexRow holds the current result row at positions 0 to
                                        // 2. It is cleared after each row, so the next row lands
                                        // at the same positions.
                                        indexRow.Add(primaryKeyReader[0]);
                                        indexRow.Add(primaryKeyReader[1]);
                                        indexRow.Add(primaryKeyReader[2]);
                                        string keyColumns = "";
                                        keyColumns = indexRow[2].ToString();
                                        try
                                        {
                                            // Key columns are wrapped in backticks. 'id, name'
                                            // splits into 'id' and ' name', and TrimStart with an
                                            // empty array strips leading whitespace. After the
                                            // final comma is trimmed the list reads " `id`,
                                            // `name`".
                                            string[] delimiterChars = { "," };

                                            string[] words = keyColumns.Split(delimiterChars, System.StringSplitOptions.RemoveEmptyEntries);


                                            string quotedColumns = string.Empty;

                                            for (int i = 0; i < words .Length; i++)
                                            {

                                                quotedColumns = quotedColumns + " `" + words[i].Replace(",", string.Empty).TrimStart(new Char[] { }) + "`,";

                                            }



                                        

                                            indexRow[2] = quotedColumns.TrimEnd(',');
                                        }
                                        catch
                                        {

                                        }

                                        // Two descriptions produce the key clause: one mentioning
                                        // nonclustered, unique and primary key together, or one
                                        // containing "clustered, unique, primary key located on
                                        // primary". The test uses the lowercased description. A
                                        // clustered key placed on another filegroup matches
                                        // neither test.
                                        if (indexRow[1].ToString().ToLower().Contains("nonclustered") == true && indexRow[1].ToString().ToLower().Contains("unique") == true && indexRow[1].ToString().ToLower().Contains("primary key") == true)
                                        {

                                            createQuery = createQuery + " , Primary key (" + indexRow[2] + ")";

                                        }
                                        else if (indexRow[1].ToString().ToLower().Contains("clustered, unique, primary key located on primary".ToLower()) == true)
                                        {

                                            createQuery = createQuery + " , Primary key (" + indexRow[2] + ")";

                                        }

                                        indexRow.Clear();



                                    }

                                    
                                }
                            }
                            // sp_helpindex marks a descending key column with (-), giving
                            // `created(-)` here. Dropping the marker leaves a plain `created` in
                            // the key clause.
                            if(createQuery.Contains("(-)" ))
                            {
                                createQuery = createQuery.Replace("(-)", "");
                            }



                            // A comma is appended and trimmed again before the closing
                            // parenthesis. Either shape then ends with one ")" after the last null
                            // clause or key clause.
                            createQuery = createQuery + " ,";

                            if (ms.State == ConnectionState.Open)
                                ms.Close();
                            createQuery = createQuery.TrimEnd(',') + ")";


                            // The whole statement is lowercased character by character, names and
                            // keywords alike. The replacements that follow can therefore match
                            // lowercase text only; " Not Null" becomes " not null".
                            string lowered = "";
                            foreach (char ch in createQuery)

                            {
                                lowered = lowered + char.ToLower(ch);

                            }
                            createQuery = lowered;
                            // Empty and zero lengths are dropped again, and blob, longtext and
                            // varbinary lose a (3999) length. For example, xml became longtext
                            // above and its -1 length became (3999), so "longtext(3999)" ends as
                            // "longtext".
                            if (createQuery.Contains("()"))
                            {
                                createQuery = createQuery.Replace("()", "");
                            }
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
                            // uniqueidentifier has no length, so "`id` uniqueidentifier not null"
                            // becomes "`id` varchar(64) not null". The row copy then writes the
                            // GUID as quoted text.
                            createQuery = createQuery.Replace("uniqueidentifier", "varchar(64)");
                            createQuery = createQuery.Replace("varbinary(3999)", "longblob");
                            createQuery = createQuery.Replace("varbinary(-1)", "longblob");
                            if (createQuery.Contains("longtext(3999)"))
                            {
                                createQuery = createQuery.Replace("longtext(3999)", "longtext");
                            }
                            // The MySQL major version picks how the remaining 3999-length types
                            // are rewritten. Only the text before the first dot of VERSION() is
                            // kept and converted to a number.
                            int version = 0;
                            string versionText = "";
                            MySqlCommand versionCmd = new MySqlCommand("Select Version();", my);
                            MySqlDataReader versionReader = versionCmd.ExecuteReader();

                            // If the version text has no dot, or starts with one, only its first
                            // character is kept.
                            if ((versionReader.Read() == true))
                            {
                                versionText = versionReader[0].ToString();
                                int version_dot = versionText.IndexOf(".");
                                versionText = version_dot > 0 ? versionText.Remove(version_dot) : versionText.Remove(1);
                            }

                            // The reader from SELECT VERSION() is still open, and a
                            // MySqlConnection serves one open reader at a time. Closing and
                            // reopening my releases it before the CREATE TABLE runs.
                            my.Close();
                            my.Open();
                            version = Convert.ToInt32(versionText);

                            // Below 5, geometry(3999) becomes text and every nvarchar becomes
                            // varchar. For 5 and above the two branches make the same replacements
                            // and keep geometry. In each branch nvarchar(3999) is replaced before
                            // varchar(3999), because the shorter pattern also matches inside
                            // "nvarchar(3999)" and would leave "nlongtext".
                            if (version < 5)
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
                                // Only on servers below 5 do the remaining nvarchar columns
                                // change, such as "nvarchar(50)" to "varchar(50)".
                                if (createQuery.Contains("nvarchar"))
                                {
                                    createQuery = createQuery.Replace("nvarchar", "varchar");
                                }

                               
                            }
                            else if (version > 5)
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
                            version = 0;

                            // Shows the current table without brackets, e.g. "sales.orders:-Table
                            // Conversion in progress, Please wait.".
                            lblProg.Text = (table_list[xtable].Replace("[", "").Replace("]", "")) + ":-Table Conversion in progress, Please wait.";
                          
                            MySqlCommand createCmd = new MySqlCommand(createQuery, my);

                            if (my.State == ConnectionState.Closed)
                                my.Open();
                            // Everything from the CREATE TABLE on is inside this try. If MySQL
                            // rejects the statement, for instance because the table already
                            // exists, the table is reported and its indexes and rows are not
                            // copied.
                            try
                            {

                                createCmd.ExecuteNonQuery();
                                dt.Dispose();
                                dataTypes.Remove(0);
                                lengths.Remove(0);
                                // indexTable names the MySQL table for CREATE INDEX. Brackets are
                                // removed, and unless radioButton1 is checked the schema part goes
                                // too, so 'sales.orders' becomes 'orders' to match the CREATE
                                // TABLE name in that mode.
                                string indexTable = table_list[xtable].Replace("[", "").Replace("]", "");
                                if (radioButton1.Checked != true)
                                {
                                    int schemaDot = indexTable.IndexOf(".");
                                    if (schemaDot != -1)
                                    {
                                        indexTable = indexTable.Remove(0, schemaDot + 1);

                                    }
                                }






                                //Create Index
                                if (ms.State == ConnectionState.Closed)
                                    ms.Open();

                                // Index copying is best effort. A failure in sp_helpindex or in
                                // reading its rows ends index copying for this table without a
                                // report, and the row copy still runs.
                                try
                                {


                                    // The same sp_helpindex call as for the primary key, now made
                                    // after the table exists in MySQL. Each index, the primary key
                                    // included, comes back as one row.
                                    SqlCommand indexCmd = new SqlCommand(" EXEC sys.sp_helpindex @objname = @objectName ", ms);
                                    indexCmd.Parameters.AddWithValue("@objectName", table_list[xtable]);

                                    SqlDataReader indexReader = indexCmd.ExecuteReader();

                                    ArrayList indexRow = new ArrayList();
                                    string createIndexQuery = "";
                                    while (indexReader.Read())
                                    {

                                        indexRow.Add(indexReader[0]);
                                        indexRow.Add(indexReader[1]);
                                        indexRow.Add(indexReader[2]);
                                        // Index names longer than 64 characters keep their first
                                        // 63. A name of exactly 64 characters is kept whole.
                                        if (indexReader[0].ToString().Length > 64)
                                        {
                                            indexRow[0] = indexRow[0].ToString().Remove(63);

                                        }




                                        // Indexes whose names contain "pk" in any case are
                                        // skipped; the primary key was already written into the
                                        // CREATE TABLE. 'PK_Orders' is skipped and
                                        // 'IX_Orders_Date' is created.
                                        if (indexRow[0].ToString().ToLower().Contains("pk") != true)
                                        {
                                            // A description containing "clustered, unique located
                                            // on primary" (which "nonclustered, unique located on
                                            // primary" also contains) or "nonclustered, unique,
                                            // unique key located on primary" gives CREATE UNIQUE
                                            // INDEX. Anything else gives a plain CREATE INDEX.
                                            // Names lose their brackets but are not backticked,
                                            // e.g. "CREATE  INDEX ix_orders_date ON `orders`
                                            // (OrderDate);".
                                            if (indexRow[1].ToString().ToLower().Contains("clustered, unique located on primary"))
                                            {
                                                createIndexQuery = "CREATE  unique INDEX " + indexRow[0] + " ON `" + indexTable.Trim() + "` (" + (indexRow[2]) + ");";
                                                createIndexQuery = createIndexQuery.Replace("[", "").Replace("]", "");

                                            }
                                            else if (indexRow[1].ToString().ToLower().Contains("nonclustered, unique, unique key located on primary"))
                                            {

                                                createIndexQuery = "CREATE  unique INDEX " + indexRow[0] + " ON `" + indexTable.Trim() + "` (" + (indexRow[2]) + ");";
                                                createIndexQuery = createIndexQuery.Replace("[", "").Replace("]", "");
                                            }
                                            else
                                            {
                                                createIndexQuery = "CREATE  INDEX " + indexRow[0] + " ON `" + indexTable.Trim() + "` (" + (indexRow[2]) + ");";
                                                createIndexQuery = createIndexQuery.Replace("[", "").Replace("]", "");
                                            }


                                            // Each index statement runs on its own. A rejected
                                            // CREATE INDEX is ignored, so later indexes are still
                                            // tried.
                                            MySqlCommand createIndexCmd = new MySqlCommand(createIndexQuery, my);
                                            try
                                            {

                                                createIndexCmd.ExecuteNonQuery();

                                                indexRow.Clear();
                                            }
                                            catch
                                            {
                                                indexRow.Clear();
                                            }

                                        }
                                        // indexRow is cleared after every row, whether the index
                                        // was created or skipped, so the next row's values sit at
                                        // positions 0 to 2.
                                        indexRow.Clear();
                                    }
                                }
                                catch
                                {

                                }
                                // ms is closed and reopened so that the count query starts without
                                // the sp_helpindex reader on it.
                                if (ms.State == ConnectionState.Open)
                                    ms.Close();
                                //Populating Rows


                                int rowCount = 0;
                                if (ms.State == ConnectionState.Open)
                                    ms.Close();
                              
                                if (ms.State == ConnectionState.Closed)
                                    ms.Open();
                                // count(*) gives the row loop's bound and progressBar2's maximum.
                                // A table with no rows gives 0, so the loop body never runs and
                                // only an empty table is left in MySQL.
                                SqlCommand countCmd = new SqlCommand("select count(*) from " + table_list[xtable].TrimEnd(), ms);
                                SqlDataReader countReader = countCmd.ExecuteReader();
                                if (countReader.HasRows)
                                {
                                    if (countReader.Read())
                                    {
                                        rowCount = Convert.ToInt32(countReader[0]);
                                        countReader.Close();
                                    }
                                }


                                if (ms.State == ConnectionState.Open)
                                    ms.Close();
                              
                                if (ms.State == ConnectionState.Closed)
                                    ms.Open();

                                // progressBar2 follows the current table's rows from 1 to
                                // rowCount. Because of counter, it never passes 10.
                                progressBar2.Minimum = 0;
                                progressBar2.Maximum = rowCount;

                  
                                // Rows are fetched by 1-based row number, one SQL Server query per
                                // row, matching ROW_NUMBER's numbering.
                                for (int rowNumber = 1; rowNumber <= rowCount; rowNumber++)
                                {
                                    // Three tests run before each row. Past ten rows the table
                                    // ends. values_verify == 1 ends only this table and resets the
                                    // flag. value_verify_stop == 1 ends this table and is raised
                                    // to 2, which stops the table loop at its next pass.
                                    counter++;
                                    if (counter > 10)
                                    {
                                        break;
                                    }

                                    else if (values_verify == 1)
                                    {
                                        values_verify = 0;
                                        break;
                                    }
                                    else if (value_verify_stop == 1)
                                    {
                                        value_verify_stop = 2;
                                        break;
                                    }

                                    // DoEvents lets queued UI events run between rows, so the
                                    // progress display repaints and flag changes are seen before
                                    // the next row.
                                    Application.DoEvents();

                                    progressBar2.Value = rowNumber;
                                    label4.Text = "Table row conversion in progress:" + rowNumber;

                               


                                    // Row n is fetched by numbering the table's rows in a derived
                                    // table and filtering on RowNum = n. ORDER BY @@rowcount gives
                                    // ROW_NUMBER the ORDER BY it requires without naming a column,
                                    // so the same text works for any table.
                                    SqlCommand rowCmd = new SqlCommand("SELECT *FROM (SELECT *, ROW_NUMBER() OVER (ORDER BY @@rowcount) AS RowNum FROM " + table_list[xtable].TrimEnd() + ") AS MyDerivedTable WHERE MyDerivedTable.RowNum=" + rowNumber, ms);
                                    
                                    
                                    DataSet rowSet = new DataSet();
                                  rowSet.EnforceConstraints = true;
                                    DataTable rowTable = new DataTable();
                                    SqlDataAdapter rowAdapter = new SqlDataAdapter(rowCmd);
                                    


                                    // FillSchema before Fill gives the row table the column types
                                    // and AllowDBNull values of the source table, which the value
                                    // formatting below relies on.
                                    rowAdapter.FillSchema(rowSet, SchemaType.Mapped);
                                    rowAdapter.Fill(rowSet);
                                    rowTable = rowSet.Tables[0];
                                    // RowNum is removed so that the remaining columns match the
                                    // created table one to one. The INSERT lists values without
                                    // column names, in this order.
                                    rowTable.Columns.Remove("RowNum");
                                    rowAdapter.Dispose();
                                    rowSet.Dispose();
                                    // PostProcessData receives the row table by reference before
                                    // any value is read from it.
                                    PostProcessData(ref rowTable);
                                    // The filtered query returns at most one row, and the break at
                                    // the end of this body means only the first row is used.
                                    foreach (DataRow dataRow in rowTable.Rows)
                                    {

                                        // The INSERT has no column list, so values must come in
                                        // the same order and number as the created table's
                                        // columns.
                                        string insertQuery = "Insert Into `" + schematable.TrimEnd() + "` Values (";


                                        foreach (DataColumn dc in rowTable.Columns)
                                        {

                                            string value;




                                            // DBNull becomes an empty string here, so an SQL NULL
                                            // and empty text look the same from this point on.
                                            // Trailing spaces are trimmed, turning a char(10)
                                            // value 'abc       ' into 'abc'. Single quotes are
                                            // doubled so the value fits inside a quoted literal:
                                            // it's becomes it''s.
                                            value = dataRow[dc].ToString().TrimEnd();
                                            if (value.Contains("\'"))
                                            {
                                                value = value.Replace("'", "''");
                                            }



                                            // Strings: in a nullable column an empty value becomes
                                            // NULL, and in a non-null column it becomes ''.
                                            // Anything else is quoted. A value of spaces only in a
                                            // nullable column is therefore stored as NULL after
                                            // trimming.
                                            if (dc.DataType.Name == "String")
                                                if (dc.AllowDBNull == true)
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
                                                else
                                                {
                                                    if (value == "")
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

                                            else if (dc.DataType.Name == "Object")
                                                if (value == "")
                                                {

                                                    // Object columns, such as sql_variant (created as
                                                    // blob above), are written without quotes, so the
                                                    // value's text goes into the statement as it is. An
                                                    // empty one becomes NULL.
                                                    value = "Null";
                                                    insertQuery = insertQuery + " " + value + " ,";
                                                    value = "";
                                                }
                                                else
                                                {

                                                    insertQuery = insertQuery + " " + value + ",";

                                                }
                                            else if (dc.DataType.Name == "Guid")
                                                if (value == "")
                                                {
                                                    value = "Null";

                                                    insertQuery = insertQuery + " " + value + " ,";
                                                    value = "";
                                                }
                                                else
                                                {
                                                    // GUIDs go in quoted, in their hyphenated text form,
                                                    // which fits the varchar(64) column.
                                                    insertQuery = insertQuery + " '" + value + "' ,";

                                                }
                                            else if (dc.DataType.Name == "Boolean")
                                                if (value == "")
                                                {
                                                    value = "Null";

                                                    insertQuery = insertQuery + " " + value + " ,";
                                                    value = "";
                                                }
                                                else
                                                {
                                                    // Booleans are written unquoted as True or False,
                                                    // which MySQL accepts as 1 and 0 for the tinyint
                                                    // column made from bit.
                                                    insertQuery = insertQuery + " " + value + " ,";

                                                }
                                            else if (dc.DataType.Name == "Byte")
                                                if (value == "")
                                                {
                                                    value = "Null";

                                                    insertQuery = insertQuery + " " + value + " ,";
                                                    value = "";
                                                }
                                                else
                                                {
                                                    // Byte values come from tinyint, which was created
                                                    // as int. They are quoted, and MySQL converts the
                                                    // quoted number when storing it.
                                                    insertQuery = insertQuery + " '" + value + "' , ";
                                                }
                                            //SByte,UInt16,UInt32,UInt64,Converted as String                 

                                            else
                                            {
                                                // Dates at exactly midnight are written date-only as
                                                // yyyy-MM-dd, which a MySQL datetime column stores
                                                // with a zero time. The value's text is parsed back
                                                // with DateTime.Parse under the current culture, the
                                                // same culture that produced it.
                                                if (dc.DataType.Name == "DateTime" && dataRow[dc] is DateTime && ((DateTime)dataRow[dc]).TimeOfDay == TimeSpan.Zero)
                                                {
                                                    if (value == "")
                                                    {
                                                        value = "Null";

                                                        insertQuery = insertQuery + " " + value + " ,";
                                                        value = "";
                                                    }
                                                    else if (dataRow[dc] is DateTime && ((DateTime)dataRow[dc]).TimeOfDay == TimeSpan.Zero)
                                                    {


                                                        DateTime dtm = DateTime.Parse(value);

                                                        value = dtm.ToString("yyyy-MM-dd");


                                                        insertQuery = insertQuery + " '" + value + "' ,";
                                                        value = "";

                                                    }

                                                }

                                                else
                                                {
                                                    // Other DateTime values are written as yyyy-MM-dd
                                                    // HH:mm:ss, which drops fractional seconds. HH is
                                                    // the 24-hour clock, so the result carries no AM or
                                                    // PM.
                                                    if (dc.DataType.Name == "DateTime")
                                                    {
                                                        if (value == "")
                                                        {
                                                            value = "Null";

                                                            insertQuery = insertQuery + " " + value + " ,";
                                                            value = "";

                                                        }

                                                        else
                                                        {
                                                            DateTime dtm = DateTime.Parse(value);
                                                            value = dtm.ToString("yyyy-MM-dd HH:mm:ss");
                                                            value = value.Replace("PM", "");
                                                            value = value.Replace("AM", "");

                                                            insertQuery = insertQuery + " '" + value + "' ,";
                                                        }

     
                                                    }
                                                    else
                                                    {
                                                        // DateTimeOffset values are parsed into a DateTime
                                                        // and written like other datetimes, so no offset is
                                                        // stored.
                                                        if (dc.DataType.Name == "DateTimeOffset")
                                                        {
                                                            if (value == "")
                                                            {
                                                                value = "Null";

                                                                insertQuery = insertQuery + " " + value + " ,";
                                                                value = "";
                                                            }
                                                            else
                                                            {
                                                                DateTime dtm = DateTime.Parse(value);
                                                                value = dtm.ToString("yyyy-MM-dd HH:mm:ss");
                                                                value = value.Replace("PM", "");
                                                                value = value.Replace("AM", "");


                                                                insertQuery = insertQuery + " '" + value + "' ,";
                                                            }
                                                        }
                                                        else
                                                        {
                                                            // TimeSpan values, from SQL Server time columns, are
                                                            // parsed as a time of day and written as HH:mm:ss.
                                                            // 09:30:15 stays '09:30:15' and any fraction is
                                                            // dropped.
                                                            if (dc.DataType.Name == "TimeSpan")
                                                            {
                                                                if (value == "")
                                                                {
                                                                    value = "Null";

                                                                    insertQuery = insertQuery + " " + value + " ,";
                                                                    value = "";
                                                                }
                                                                else
                                                                {
                                                                    DateTime dtm = DateTime.Parse(value);
                                                                    value = dtm.ToString("HH:mm:ss");
                                                                    value = value.Replace("PM", "");
                                                                    value = value.Replace("AM", "");


                                                                    insertQuery = insertQuery + " '" + value + "' ,";

                                                                }
                                                            }
                                                            else
                                                            {
                                                                // Geometry values are classified by their lowercased
                                                                // text. The tests run in an order in which a longer
                                                                // name comes before the shorter name it contains:
                                                                // multipoint before point, multilinestring before
                                                                // linestring, and multipolygon before polygon.
                                                                if (dc.DataType.Name == "SqlGeometry")
                                                                {
                                                                    if (value == "")
                                                                    {

                                                                        value = "Null";

                                                                        insertQuery = insertQuery + " " + value + " ,";

                                                                        value = "";
                                                                    }
                                                                    else
                                                                    {

                                                                        // shape is the lowercased text used for
                                                                        // classification. value keeps the original case with
                                                                        // quotes doubled, and the EMPTY and NULL tests read
                                                                        // value.
                                                                        string shape = dataRow[dc].ToString().ToLower();
                                                                        if (shape.Contains("multipoint") == true)
                                                                        {
                                                                            // Uppercase EMPTY or NULL in the original text, as
                                                                            // in 'MULTIPOINT EMPTY', stores an SQL NULL.
                                                                            if (value.Contains("EMPTY") || value.Contains("NULL"))
                                                                            {
                                                                                value = "Null";

                                                                                insertQuery = insertQuery + " " + value + " ,";

                                                                                value = "";
                                                                            }

                                                                            else if (value == "")
                                                                            {
                                                                                value = "Null";

                                                                                insertQuery = insertQuery + " " + value + " ,";

                                                                                value = "";
                                                                            }
                                                                            else
                                                                            {


                                                                                // The parentheses are stripped and the text is split
                                                                                // on spaces. The first token is the type name,
                                                                                // followed by coordinate tokens two per point.
                                                                                shape = shape.Replace("(", "");
                                                                                shape = shape.Replace(")", "");

                                                                                // pointCount is the number of commas, so a value
                                                                                // with three points has two commas and the loop runs
                                                                                // for pointIndex 0, 1 and 2.
                                                                                int pointCount = shape.Split(',').Length - 1;


                                                                                string[] parts = shape.Split(new string[] { " " }, StringSplitOptions.RemoveEmptyEntries);

                                                                                int part = 0;
                                                                                int pointIndex = 0;
                                                                                string geometry = "(multipoint(";
                                                                                pointIndex = 0;
                                                                                while (pointIndex <= pointCount)
                                                                                {

                                                                                    // part moves two tokens per point, so point k reads
                                                                                    // tokens 2k+1 and 2k+2 as x and y. Each pass appends
                                                                                    // " point(x,y)" plus "),", then folds any "))" into
                                                                                    // ")", so each point contributes one closing
                                                                                    // parenthesis and a separating comma.
                                                                                    geometry = geometry + " point(" + parts[part + 1] + "," + parts[part + 2] + ")";
                                                                                    geometry = geometry.TrimEnd(',');
                                                                                    geometry = geometry.TrimEnd() + "),";
                                                                                    geometry = geometry.Replace("))", ")");
                                                                                    part++;
                                                                                    pointIndex++;
                                                                                    part++;
                                                                                }
                                                                                // The last separating comma goes, and "))" closes
                                                                                // the point list and the outer parenthesis the text
                                                                                // began with.
                                                                                geometry = geometry.TrimEnd(',');
                                                                                geometry = geometry.TrimEnd() + "))";
                                                                                insertQuery = insertQuery + geometry + ",";
                                                                            }
                                                                        }
                                                                        else if (shape.Contains("multilinestring") == true)
                                                                        {
                                                                            if (value.Contains("EMPTY") || value.Contains("NULL"))
                                                                            {
                                                                                value = "Null";

                                                                                insertQuery = insertQuery + " " + value + " ,";

                                                                                value = "";
                                                                            }
                                                                            else if (value == "")
                                                                            {
                                                                                value = "Null";

                                                                                insertQuery = insertQuery + " " + value + " ,";

                                                                                value = "";
                                                                            }
                                                                            else
                                                                            {


                                                                                // Multilinestrings are passed whole, as WKT text in
                                                                                // their original case, to MySQL's GeomFromText,
                                                                                // which parses them into a geometry value.
                                                                                string geometry = "GeomFromText('";

                                                                                geometry = geometry + dataRow[dc].ToString() + "')";
                                                                                insertQuery = insertQuery + geometry + ",";
                                                                            }
                                                                        }
                                                                        else if (shape.Contains("multipolygon") == true)
                                                                        {
                                                                            if (value.Contains("EMPTY") || value.Contains("NULL"))
                                                                            {
                                                                                value = "Null";

                                                                                insertQuery = insertQuery + " " + value + " ,";

                                                                                value = "";
                                                                            }
                                                                            else if (value == "")
                                                                            {
                                                                                value = "Null";

                                                                                insertQuery = insertQuery + " " + value + " ,";

                                                                                value = "";
                                                                            }
                                                                            else
                                                                            {


                                                                                // Multipolygons are passed to GeomFromText the same
                                                                                // way, with their original text inside the quotes.
                                                                                string geometry = "GeomFromText( '";



                                                                                geometry = geometry + dataRow[dc].ToString() + "' )";
                                                                                insertQuery = insertQuery + geometry + ",";
                                                                            }
                                                                        }
                                                                        else if (shape.Contains("linestring") == true)
                                                                        {
                                                                            if (value.Contains("EMPTY") || value.Contains("NULL"))
                                                                            {
                                                                                value = "Null";

                                                                                insertQuery = insertQuery + " " + value + " ,";

                                                                                value = "";
                                                                            }
                                                                            else
                                                                            {
                                                                                // Linestrings are rebuilt from space-separated
                                                                                // tokens into "linestring( point(x,y), ...)",
                                                                                // MySQL's LineString constructor applied to Point
                                                                                // values. The commas between points set how many
                                                                                // passes the loop makes.
                                                                                int pointCount = shape.Split(',').Length - 1;


                                                                                string[] parts = shape.Split(new string[] { " " }, StringSplitOptions.RemoveEmptyEntries);

                                                                                int part = 0;
                                                                                int pointIndex = 0;
                                                                                string geometry = "linestring(";
                                                                                pointIndex = 0;
                                                                                while (pointIndex <= pointCount)
                                                                                {

                                                                                    geometry = geometry + " point(" + parts[part + 1] + "," + parts[part + 2] + ")";
                                                                                    geometry = geometry.TrimEnd(',');
                                                                                    geometry = geometry.TrimEnd() + "),";
                                                                                    geometry = geometry.Replace("))", ")");
                                                                                    part++;
                                                                                    pointIndex++;
                                                                                    part++;
                                                                                }
                                                                                geometry = geometry.TrimEnd(',');
                                                                                // "((" is folded into "(" before the final
                                                                                // parenthesis closes the constructor.
                                                                                geometry = geometry.Replace("((", "(");



                                                                                geometry = geometry.TrimEnd() + ")";
                                                                                insertQuery = insertQuery + geometry + ",";
                                                                            }
                                                                        }
                                                                        else if (shape.Contains("point") == true)
                                                                        {
                                                                            if (value.Contains("EMPTY") || value.Contains("NULL"))
                                                                            {
                                                                                value = "Null";

                                                                                insertQuery = insertQuery + " " + value + " ,";

                                                                                value = "";
                                                                            }
                                                                            else if (value == "")
                                                                            {
                                                                                value = "Null";

                                                                                insertQuery = insertQuery + " " + value + " ,";

                                                                                value = "";
                                                                            }
                                                                            else
                                                                            {

                                                                                // A point is rebuilt from three tokens: 'point (1
                                                                                // 2)' splits into 'point', '(1' and '2)', which are
                                                                                // joined as 'point(1,2)', MySQL's Point constructor.
                                                                                string[] parts = shape.Split(new string[] { " " }, StringSplitOptions.RemoveEmptyEntries);

                                                                                string point = parts[0] + parts[1] + "," + parts[2];

                                                                                
                                                                                insertQuery = insertQuery + " " + point + " ,";
                                                                            }
                                                                        }

                                                                        else if (shape.Contains("polygon") == true)
                                                                        {
                                                                            if (value.Contains("EMPTY") || value.Contains("NULL"))
                                                                            {
                                                                                value = "Null";

                                                                                insertQuery = insertQuery + " " + value + " ,";

                                                                                value = "";
                                                                            }
                                                                            else if (value == "")
                                                                            {
                                                                                value = "Null";

                                                                                insertQuery = insertQuery + " " + value + " ,";

                                                                                value = "";
                                                                            }
                                                                            else
                                                                            {


                                                                                // Polygons, tested only after multipolygon, are
                                                                                // passed to GeomFromText with their original text,
                                                                                // like the multi types above.
                                                                                string geometry = "GeomFromText( '";


                                                                                geometry = geometry + dataRow[dc].ToString() + "')";
                                                                                insertQuery = insertQuery + geometry + ",";
                                                                            }
                                                                        }
                                                                        else if (shape.Contains("compoundcurve") == true)
                                                                        {
                                                                            if (value.Contains("EMPTY") || value.Contains("NULL"))
                                                                            {
                                                                                value = "Null";

                                                                                insertQuery = insertQuery + " " + value + " ,";
                                                                                value = "";
                                                                            }
                                                                            else
                                                                            {
                                                                                // Compound curves are stored as NULL whether or not
                                                                                // they are empty.
                                                                                value = "Null";

                                                                                insertQuery = insertQuery + " " + value + " ,";
                                                                                value = "";
                                                                            }
                                                                        }

                                                                        else if (shape.Contains("curvepolygon") == true)
                                                                        {
                                                                            if (value.Contains("EMPTY") || value.Contains("NULL"))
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
                                                                            if (value.Contains("EMPTY") || value.Contains("NULL"))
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
                                                                            // Geometry text that matches none of the tests above
                                                                            // is stored as NULL.
                                                                            value = "Null";

                                                                            insertQuery = insertQuery + " " + value + " ,";

                                                                            value = "";

                                                                        }

                                                                    }
                                                                }

                                                                else if (dc.DataType.Name == "SqlGeography")
                                                                {

                                                                    if (value == "")
                                                                    {

                                                                        value = "Null";

                                                                        insertQuery = insertQuery + " " + value + " ,";

                                                                        value = "";
                                                                    }
                                                                    else
                                                                    {
                                                                        // Geography values are stored as NULL whether or not
                                                                        // they are empty, so the blob column created for
                                                                        // geography stays empty.
                                                                        value = "Null";

                                                                        insertQuery = insertQuery + " " + value + " ,";
                                                                        value = "";
                                                                    }


                                                                }
                                                                else if (dc.DataType.Name == "SqlHierarchy")
                                                                {
                                                                    if (value == "")
                                                                    {

                                                                        value = "Null";

                                                                        insertQuery = insertQuery + " " + value + " ,";

                                                                        value = "";
                                                                    }
                                                                    else
                                                                    {
                                                                        // For a column whose type name is SqlHierarchy, a
                                                                        // non-empty value is written as the quoted text
                                                                        // 'Null', not an SQL NULL. An empty one becomes
                                                                        // NULL.
                                                                        value = "Null";
                                                                        insertQuery = insertQuery + " '" + value + "' ,";
                                                                        value = "";

                                                                    }

                                                                }
                                                                else
                                                                {
                                                                    // Double, Single and Decimal values are quoted, and
                                                                    // MySQL converts the quoted number into the double
                                                                    // or float column. Empty values become NULL.
                                                                    if (dc.DataType.Name == "Double")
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
                                                                    else if (dc.DataType.Name == "Single")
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
                                                                    else if (dc.DataType.Name == "Decimal")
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
                                                                    else if (dc.DataType.Name == "Xml")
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
                                                                    else
                                                                    {
                                                                        // Every remaining type, such as the integer types,
                                                                        // follows the string rule: the value is quoted, and
                                                                        // an empty value becomes NULL only in a nullable
                                                                        // column.
                                                                        if (dc.AllowDBNull == true)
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
                                                                        else
                                                                        {
                                                                            if (value == "")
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
                                                                }
                                                            }

                                                        }
                                                    }



                                                }

                                            }

                                        }


                                        // Entries end either " ," or " , ", so whitespace and a
                                        // comma are trimmed twice, and TrimEnd with an empty array
                                        // trims whitespace. "'abc' , " becomes "'abc' ," then
                                        // "'abc' " then "'abc'" before ")" closes the list.
                                        insertQuery = insertQuery.TrimEnd(new Char[] { });
                                        insertQuery = insertQuery.TrimEnd(',');
                                        insertQuery = insertQuery.TrimEnd(new Char[] { });
                                        insertQuery = insertQuery.TrimEnd(',');
                                        insertQuery = insertQuery + ")";
                                        // Any value quoted as exactly 'True' or 'False', from a
                                        // Boolean or from a string column, loses its quotes and
                                        // becomes a MySQL boolean literal.
                                        insertQuery = insertQuery.Replace("'True'", "True");
                                        insertQuery = insertQuery.Replace("'False'", "False");
                                        // MySQL treats a backslash in a string literal as an
                                        // escape character by default, so every backslash in the
                                        // statement is doubled; a path with one backslash reaches
                                        // MySQL with two and is stored with one.
                                        if (insertQuery.Contains("\\"))
                                        {
                                            insertQuery = insertQuery.Replace("\\", "\\\\");
                                        }



                                        MySqlCommand insertCmd = new MySqlCommand(insertQuery, my);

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
                                            // 1146 is MySQL's "table doesn't exist" error. Its
                                            // message is kept in msg, and error_msg_delete_db
                                            // picks the final dialog. Error number 0 is handled as
                                            // a lost connection: msg becomes "server_stop" and
                                            // error_msg_intrrupt is set. Any other MySQL error is
                                            // reported for the table, and the next row is still
                                            // tried.
                                            if (ex.Number == 1146)
                                            {
                                                msg = ex.Message;
                                                error_msg_delete_db = 1;
                                            } 
                                            else if (ex.Number == 0)
                                            {
                                                msg = "server_stop";
                                                error_msg_intrrupt = 1;
                                            }
                                            else
                                            {
                                                conversion_error(chktb.CheckedItems[xtable].ToString(), ex);
                                            }
                                        
                                        }
                                        // After the first row's INSERT the row table is released,
                                        // and the break ends the foreach.
                                        insertQuery = "";
                                       rowTable.Clear();
                                        rowTable.Dispose();


                                        break;


                                    }
                                       


                                    // A missing destination table or the "server_stop" marker ends
                                    // this table's row loop. msg is cleared only at the end of the
                                    // method, so once it is set, each later table also stops after
                                    // its first row attempt.
                                    if (msg=="Table '"+ destdb_name.Text.TrimEnd()+"."+(table_list[xtable].Replace("[", "").Replace("]", "")) + "' doesn't exist" || msg =="server_stop" )
                                    {
                                     

                                        break;
                                    }
                                   



                                }

                                //closing brace for for loop of table row

                                label4.Text = "";

}
                            catch (Exception ex)
                            {
                                // A failure from the CREATE TABLE onward turns the wait cursor off
                                // and reports the table, then the table loop goes on.
                                Application.UseWaitCursor = false;
                                conversion_error(chktb.CheckedItems[xtable].ToString(), ex);

                            }

                     
                       
                        }//end try wala
                       
                 
                        catch (Exception ex)
                        {
                            // Failures before the CREATE TABLE, such as the information_schema
                            // query, are reported here under the checked item's name.
                            conversion_error(chktb.CheckedItems[xtable].ToString(), ex);

                        }

                    }//for table defination loop
               






                    //foreign keys
                    try
                    {

                        // Foreign keys are added after every table has been tried, so a key can
                        // reference a table that came later in the list. With radioButton1
                        // checked, the schema-qualified names are kept, as in the CREATE TABLE
                        // statements.
                        if (radioButton1.Checked == true)
                        {
                            if (ms.State == ConnectionState.Open)
                                ms.Close();
                            if (ms.State == ConnectionState.Closed)
                                ms.Open();

                            // The query returns one row per foreign key column in the whole source
                            // database, not only the checked tables. QUOTENAME wraps each part in
                            // brackets, e.g. '[sales].[orders]' and '[customerid]'.
                            string foreignKeyQuery = "SELECT FK = OBJECT_NAME(pt.constraint_object_id),Referencing_table = QUOTENAME(OBJECT_SCHEMA_NAME(pt.parent_object_id)) + '.' + QUOTENAME(OBJECT_NAME(pt.parent_object_id)),Referencing_col = QUOTENAME(pc.name), Referenced_table = QUOTENAME(OBJECT_SCHEMA_NAME(pt.referenced_object_id)) + '.' + QUOTENAME(OBJECT_NAME(pt.referenced_object_id)),Referenced_col = QUOTENAME(rc.name) FROM sys.foreign_key_columns AS pt INNER JOIN sys.columns AS pc ON pt.parent_object_id = pc.[object_id] AND pt.parent_column_id = pc.column_id INNER JOIN sys.columns AS rc ON pt.referenced_column_id = rc.column_id AND pt.referenced_object_id = rc.[object_id]";
                            SqlCommand foreignKeyCmd = new SqlCommand(foreignKeyQuery, ms);
                            
                            SqlDataReader foreignKeyReader = foreignKeyCmd.ExecuteReader();

                            ArrayList foreignKey = new ArrayList();
                            string alterQuery = "";
                            while (foreignKeyReader.Read())
                            {

                                // foreignKey holds one result row at positions 0 to 4: key name,
                                // referencing table, referencing column, referenced table and
                                // referenced column. It is cleared after each row.
                                foreignKey.Add(foreignKeyReader[0]);
                                foreignKey.Add(foreignKeyReader[1]);
                                foreignKey.Add(foreignKeyReader[2]);
                                foreignKey.Add(foreignKeyReader[3]);
                                foreignKey.Add(foreignKeyReader[4]);

                                // Key names longer than 64 characters keep their first 63.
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

                              



                                // With schemas kept, a row becomes "Alter table `sales.orders` ADD
                                // FOREIGN KEY fk_orders_customers(`customerid`) REFERENCES
                                // `sales.customers`(`id`) ON DELETE CASCADE ON UPDATE CASCADE;". A
                                // key over several columns gives one row, and so one single-column
                                // statement, per column. Cascade rules are added whatever rules
                                // the source key has.
                                alterQuery = "Alter table `" + foreignKey[1].ToString().Replace("[", "").Replace("]", "")+ "` ADD FOREIGN KEY " + foreignKey[0] + "(`" + foreignKey[2].ToString().Replace("[", "").Replace("]", "") + "`) REFERENCES `" + foreignKey[3].ToString().Replace("[", "").Replace("]", "") + "`(`" + foreignKey[4].ToString().Replace("[", "").Replace("]", "") + "`) ON DELETE CASCADE ON UPDATE CASCADE;";

                                MySqlCommand alterCmd = new MySqlCommand(alterQuery, my);
                            try
                            {

                                // A rejected statement, for example one naming a table that was
                                // not converted, only resets the wait cursor, and the next key is
                                // tried.
                                alterCmd.ExecuteNonQuery();
                            }
                            catch
                            {
                                Application.UseWaitCursor = false;
                            }
                                alterQuery = "";
                                foreignKey.Clear();
                                Application.DoEvents();



                                // fn_no == 1 stops the foreign-key loop and is reset to 0, so it
                                // does not stop the view step as well.
                                if (fn_no == 1)
                                {
                                    fn_no = 0;
                                    break;
                                }


                               }
                    
                            // my is reopened and ms is closed, which drops its unread foreign-key
                            // reader, before the view step.
                            if (my.State == ConnectionState.Open)
                                my.Close();
                            if (my.State == ConnectionState.Closed)
                                my.Open();
                            if (ms.State == ConnectionState.Open)
                                ms.Close();
                           
                            
                            
                        }//schema true
                        else
                        {
                            // Without radioButton1 the schema prefix is removed from both table
                            // names: '[sales].[orders]' becomes '[orders]' and then `orders`,
                            // matching the names the CREATE TABLE used in this mode.
                            if (ms.State == ConnectionState.Open)
                                ms.Close();
                            if (ms.State == ConnectionState.Closed)
                                ms.Open();
                            
                           
                            string foreignKeyQuery = "SELECT FK = OBJECT_NAME(pt.constraint_object_id),Referencing_table = QUOTENAME(OBJECT_SCHEMA_NAME(pt.parent_object_id)) + '.' + QUOTENAME(OBJECT_NAME(pt.parent_object_id)),Referencing_col = QUOTENAME(pc.name), Referenced_table = QUOTENAME(OBJECT_SCHEMA_NAME(pt.referenced_object_id)) + '.' + QUOTENAME(OBJECT_NAME(pt.referenced_object_id)),Referenced_col = QUOTENAME(rc.name) FROM sys.foreign_key_columns AS pt INNER JOIN sys.columns AS pc ON pt.parent_object_id = pc.[object_id] AND pt.parent_column_id = pc.column_id INNER JOIN sys.columns AS rc ON pt.referenced_column_id = rc.column_id AND pt.referenced_object_id = rc.[object_id]";
                            SqlCommand foreignKeyCmd = new SqlCommand(foreignKeyQuery, ms);
                            SqlDataReader foreignKeyReader = foreignKeyCmd.ExecuteReader();

                            ArrayList foreignKey = new ArrayList();
                            string alterQuery = "";
                            while (foreignKeyReader.Read())
                            {

                                foreignKey.Add(foreignKeyReader[0]);
                                foreignKey.Add(foreignKeyReader[1]);
                                foreignKey.Add(foreignKeyReader[2]);
                                foreignKey.Add(foreignKeyReader[3]);
                                foreignKey.Add(foreignKeyReader[4]);


                                // The text up to and including the first dot is dropped from the
                                // referencing table.
                                if (foreignKey[1].ToString().Contains(".") == true)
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
                                // The referenced table loses its schema prefix the same way.
                                if (foreignKey[3].ToString().Contains(".") == true)
                                {

                                    int posRefTable =  foreignKey[3].ToString().IndexOf(".");
                                    if (posRefTable == -1)
                                    {

                                        foreignKey[3] = foreignKey[3];

                                    }
                                    else
                                    {

                                        foreignKey[3] = foreignKey[3].ToString().Remove(0, posRefTable + 1);
                                    }
                                
                                
                                }
                                // Long key names are cut to 63 characters here too.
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
                                // A row becomes "Alter table `orders` ADD FOREIGN KEY
                                // fk_orders_customers(`customerid`) REFERENCES `customers`(`id`)
                                // ON DELETE CASCADE ON UPDATE CASCADE;". Both table names have
                                // already lost their schema and brackets.
                                alterQuery = "Alter table `" + foreignKey[1].ToString().Replace("[", "").Replace("]", "").Replace("dbo.", "") + "` ADD FOREIGN KEY " + foreignKey[0] + "(`" + foreignKey[2].ToString().Replace("[", "").Replace("]", "") + "`) REFERENCES `" + foreignKey[3].ToString().Replace("[", "").Replace("]", "").Replace("dbo.", "") + "`(`" + foreignKey[4].ToString().Replace("[", "").Replace("]", "") + "`) ON DELETE CASCADE ON UPDATE CASCADE;";
                                MySqlCommand alterCmd = new MySqlCommand(alterQuery, my);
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
                                    //for all foreign keys loop
                                
                            }

                            if (my.State == ConnectionState.Open)
                                my.Close();
                            if (my.State == ConnectionState.Closed)
                                my.Open();
                            if (ms.State == ConnectionState.Open)
                                ms.Close();
                            
                        }

                    }//try wala
                    catch
                    {


                    }

                    //view part


                    try
                    {
                 
                        // Views are handled only in this variant. Each name in
                        // connection_check.View_ArrayList, up to total_views entries, has its SQL
                        // Server definition read and run on MySQL after light rewriting, with both
                        // connections opened first if they are closed.
                        if (ms.State == ConnectionState.Closed)
                            ms.Open();
                        if (my.State == ConnectionState.Closed)
                            my.Open();
                        for (int p1 = 0; p1 < connection_check.total_views ; p1++)
                        {
                            // When the row loop raised value_verify_stop to 2 on the last table,
                            // the table loop ended before seeing it. The view loop then stops here
                            // instead, with the same hide-and-reset steps.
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
                            // The view name is passed as a parameter. Only the first matching row
                            // is read, and a missing view leaves definitions empty.
                            SqlCommand viewCmd = new SqlCommand("SELECT VIEW_DEFINITION FROM   INFORMATION_SCHEMA.VIEWS where TABLE_NAME=@viewName", ms);
                            viewCmd.Parameters.AddWithValue("@viewName", Convert.ToString(connection_check.View_ArrayList[p1]));
                            SqlDataReader viewReader = viewCmd.ExecuteReader();

                            ArrayList definitions = new ArrayList();
                            if (viewReader.Read() == true)
                            {
                                definitions.Add(viewReader[0]);
                            }
                            // The reader is closed right away because ms runs the next view's
                            // query.
                            viewReader.Close();
                            string viewDefinition = "";
                            try
                            {
                                // Converts T-SQL quoting for MySQL: "dbo." is dropped, brackets
                                // become backticks, everything is lowercased, and the "`dbo`."
                                // left from "[dbo]." is removed. "CREATE VIEW [dbo].[v] AS SELECT
                                // [a] FROM [dbo].[t]" becomes "create view `v` as select `a` from
                                // `t`". With no definition row, definitions[0] throws and
                                // viewDefinition stays empty.
                                viewDefinition = definitions[0].ToString().Replace("dbo.", "").Replace("[", "`").Replace("]", "`").ToLower();
                                viewDefinition = viewDefinition.Replace("`dbo`.", string.Empty);

                            }
                            catch
                            {

                            }



                            // The rewritten definition runs as a single statement. A view that
                            // MySQL rejects, or an empty text, only resets the wait cursor and the
                            // loop goes on.
                            MySqlCommand createViewCmd = new MySqlCommand(viewDefinition, my);
                            try
                            {

                                createViewCmd.ExecuteNonQuery();
                            }
                            catch
                            {
                                Application.UseWaitCursor = false;
                            }

                            Application.DoEvents();

                            // fn_no == 1 ends the view loop as well, and the flag is reset here.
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







                    // Procedures are converted only when connection_check.st_properties is 1. Each
                    // procedure's T-SQL text is lowercased, rewritten by text replacement into
                    // MySQL procedure syntax, and run on a new MySQL connection. Failures are
                    // reported per procedure.
                    if (connection_check.st_properties == 1)
                    {

                        //proc part

                        try
                        {
                            if (my.State == ConnectionState.Open)
                                my.Close();
                            if (my.State == ConnectionState.Closed)
                                my.Open();
                            if (ms.State == ConnectionState.Open)
                                ms.Close();
                            if (ms.State == ConnectionState.Closed)
                                ms.Open();

                            ArrayList procedures = new ArrayList();

                            // Only user procedures are listed: type 'P', excluding names that
                            // match 'sp_%' or 'dt_%' under LIKE, in name order.
                            SqlCommand procListCmd = new SqlCommand("  SELECT name FROM sys.procedures WHERE [type] = 'P' AND name NOT LIKE 'sp_%' AND name NOT LIKE 'dt_%' ORDER BY name ASC;");
                            procListCmd.Connection = ms;

                            SqlDataReader procListReader = procListCmd.ExecuteReader();
                            while (procListReader.Read())
                            {

                                procedures.Add(procListReader[0].ToString());
                            }

                            // ms is closed after the names are read, which also releases the
                            // reader, and it is opened again for each procedure.
                            if (ms.State == ConnectionState.Open)
                                ms.Close();
                            for (int procIndex = 0; procIndex < procedures.Count; procIndex++)
                            {
                                try
                                {
                                // progressBar1 is rescaled to the procedure count with
                                // window_auth_value as its minimum. Its value is not moved in this
                                // loop.
                                progressBar1.Minimum = window_auth_value;
                                progressBar1.Maximum = procedures.Count;

                                if (ms.State == ConnectionState.Closed)
                                    ms.Open();

                                string procName = procedures[procIndex].ToString();

                                // The definition is looked up under the dbo schema only, as
                                // OBJECT_ID('dbo.' + name). Without a row, procText stays empty,
                                // and inserting "begin" into the empty text throws, so the catch
                                // below reports the procedure.
                                SqlCommand definitionCmd = new SqlCommand("SELECT definition FROM sys.sql_modules WHERE [object_id] = OBJECT_ID(@procName)");
                                definitionCmd.Parameters.AddWithValue("@procName", "dbo." + procName);
                                definitionCmd.Connection = ms;

                                SqlDataReader definitionReader = definitionCmd.ExecuteReader();
                                string procText = "";
                                if (definitionReader.Read())
                                {
                                    // The definition gets a leading newline before its text.
                                    procText = procText + "\n";
                                    procText = procText + definitionReader[0].ToString();
                                    definitionReader.Close();
                                }







                                //avoid keywords of mysql and mssql.
                                char[] chars = procText.ToCharArray();
                                // Lowercasing the whole text lets every later pattern be written
                                // in lowercase. It also lowercases string literals inside the
                                // procedure.
                                procText = "";
                                foreach (char ch in chars)

                                {
                                    procText = procText + char.ToLower(ch);

                                }



                                string nocountOnText = "";
                                // "set nocount on;" has no MySQL form, so a line holding it is
                                // turned into a # comment, which MySQL ignores to the end of the
                                // line. The other lines are copied unchanged, each followed by a
                                // newline.
                                if (procText.Contains("set nocount on;") == true)
                                {
                                    string line = "";
                                    System.IO.StringReader reader = new System.IO.StringReader(procText);
                                    while ((line = reader.ReadLine()) != null)
                                    {
                                        if (line.Contains("set nocount on;") == true)
                                        {
                                            line = "# " + line + "\n";

                                        }
                                        nocountOnText = nocountOnText + line + Environment.NewLine;

                                    }
                                    nocountOnText = nocountOnText + Environment.NewLine;

                                    procText = nocountOnText;

                                }

                                string nocountOffText = "";
                                // "set nocount off;" lines are commented out the same way.
                                if (procText.Contains("set nocount off;") == true)
                                {
                                    string line = "";
                                    System.IO.StringReader reader = new System.IO.StringReader(procText);
                                    while ((line = reader.ReadLine()) != null)
                                    {
                                        if (line.Contains("set nocount off;") == true)
                                        {
                                            line = "# " + line + "\n";

                                        }
                                        nocountOffText = nocountOffText + line + Environment.NewLine;

                                    }
                                    nocountOffText = nocountOffText + Environment.NewLine;

                                    procText = nocountOffText;

                                }






                                //Chekcing begin present in not.

                                int beginIndex = procText.IndexOf("begin");
                                // The header is everything before the first "begin". When there is
                                // no begin, one is inserted after the first "as" and the rewrites
                                // below apply to the whole text. When there is one, they apply
                                // only to the header and the body is appended after them.
                                if (beginIndex == -1)
                                {
                              
                                    // IndexOf("as") finds the first "as" anywhere in the text. The
                                    // +3 steps over those two letters and the character after
                                    // them, so "as\n    select" becomes "as\nbegin    select".
                                    int asIndex = procText.IndexOf("as");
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
                                    // With a begin present, only the header is rewritten: "create
                                    // procedure [dbo].[getorders] @id int as" has its dbo, dot,
                                    // brackets and @ turned into spaces, and the words with and
                                    // caller removed. The body follows unchanged on a new line.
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

                               
                             






                                // Each line containing execute is rebuilt from its first three
                                // space-separated words as "call <name> (<argument> )". "execute
                                // updatestock @qty" becomes "call updatestock (@qty )", and
                                // further words are dropped. A line with fewer than three words
                                // throws, and the procedure is reported and not created.
                                if (procText.Contains("execute") == true)
                                {
                                    string line = "";
                                    string calls = "";
                                    System.IO.StringReader reader = new System.IO.StringReader(procText);
                                    while ((line = reader.ReadLine()) != null)
                                    {
                                        if (line.Contains("execute") == true)
                                        {
                                            string[] words;
                                            string[] delimiters = { " " };


                                            words = line.Split(delimiters, System.StringSplitOptions.RemoveEmptyEntries);

                                            line = words[0].Replace("execute", "call");
                                            line = line + " " + words[1] + " ";
                                            line = line + "(" + words[2] + " ";
                                            line = line + ")";

                                        }



                                        calls = calls + line + Environment.NewLine;
                                    }

                                    procText = calls;



                                }
                                // The exec pass runs second. Lines already rewritten now say call,
                                // so only the short form is left: "exec updatestock @qty" becomes
                                // "call updatestock (@qty )". The @ is blanked by the next step.
                                if (procText.Contains("exec") == true)
                                {
                                    string line = "";
                                    string calls = "";
                                    System.IO.StringReader reader = new System.IO.StringReader(procText);
                                    while ((line = reader.ReadLine()) != null)
                                    {
                                        if (line.Contains("exec") == true)
                                        {
                                            string[] words;
                                            string[] delimiters = { " " };


                                            words = line.Split(delimiters, System.StringSplitOptions.RemoveEmptyEntries);

                                            line = words[0].Replace("exec", "call");
                                            line = line + " " + words[1] + " ";
                                            line = line + "(" + words[2] + " ";
                                            line = line + ")";

                                        }



                                        calls = calls + line + Environment.NewLine;
                                    }

                                    procText = calls;



                                }





                                //Change from MSSQL to mysql syntax like @,datetime

                                procText = procText.Replace("@", " ");
                                // With @ blanked, dots are deleted from the whole text, and square
                                // brackets become MySQL's backtick quotes.
                                procText = procText.Replace(".", "");


                                procText = procText.Replace("[", "`");
                                procText = procText.Replace("]", "`");

                                // Type names are rewritten by plain substring replacement, so
                                // order matters. bit becomes tinyint here and every tinyint later
                                // becomes "tinyint unsigned". datetime becomes datetime(3) before
                                // the smalldatetime rule, so smalldatetime ends as datetime(3).
                                // nvarchar(max) is replaced before varchar(max), so it does not
                                // end as "nlongtext".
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
                                // Word boundaries keep the longtext made from ntext from matching
                                // again, so only the standalone word text becomes longtext.
                                procText = Regex.Replace(procText, @"\btext\b", "longtext");
                                // timestamp becomes binary(8) before datediff becomes
                                // timestampdiff and getutcdate() becomes utc_timestamp(), so the
                                // text those later rules produce keeps its timestamp.
                                procText = procText.Replace("timestamp", "binary(8)");
                                procText = procText.Replace("tinyint", "tinyint unsigned");
                                procText = procText.Replace("uniqueidentifier", "char(16)");
                                procText = procText.Replace("varbinary(max)", "longblob");
                                procText = procText.Replace("varchar(max)", "longtext");
                                procText = procText.Replace("xml", "longtext");
                                procText = procText.Replace("datediff", "timestampdiff");
                                procText = procText.Replace("getutcdate()", "utc_timestamp()");
                                procText = procText.Replace("isnull", "ifnull");
                                // len and stuff are matched as whole words, so 'length' is not
                                // touched by the len rule.
                                procText = Regex.Replace(procText, @"\blen\b", "length");
                                procText = Regex.Replace(procText, @"\bstuff\b", "insert");

                                procText = procText.Replace("indentity", "auto_increment");

                                procText = procText.Replace("primary key clustered", "primary key");

                                // MySQL spells the branch keyword ELSEIF, so "else if" is joined.
                                // The block pass below relies on this spelling to tell an elseif
                                // from an else.
                                if (procText.Contains("else if") == true)
                                {
                                    procText = procText.Replace("else if", "elseif");
                                }

                                // Batch separators go, where go is matched as a whole word.
                                // identity, matched as a substring, becomes auto_increment.
                                procText = Regex.Replace(procText, @"\bgo\b", string.Empty);
                                procText = procText.Replace("identity", "auto_increment");

                                // break and continue are deleted. return is commented out with #,
                                // which hides the rest of its line, so "return 0" becomes "#
                                // return 0".
                                procText = procText.Replace("break", "");

                                procText = procText.Replace("break;", "");
                                procText = procText.Replace("continue", "");
                                procText = procText.Replace("continue;", "");
                                procText = procText.Replace("return", "# return");
                                procText = procText.Replace("return;", "# return");

                                //### End Try

                                if (procText.Contains("begin try") && procText.Contains("end catch"))
                                {

                                    // Try/catch blocks are dropped: everything from the last
                                    // "begin try" up to the first "end catch" is cut, try body
                                    // included, and then the leftover "end catch" text is removed.
                                    // If the last begin try comes after the first end catch, the
                                    // length is negative, Remove throws, and the procedure is
                                    // reported and skipped.
                                    int tryIndex = procText.LastIndexOf("begin try");
                                    int catchIndex = procText.IndexOf("end catch");
                                    try
                                    {
                                        procText = procText.Remove(tryIndex, catchIndex - tryIndex);
                                    }
                                    catch (Exception ex)
                                    {
                                        conversion_error(procName, ex);
                                        continue;
                                    }
                                    procText = procText.Replace("end catch", string.Empty);
                                }


                                // check for @@error atttribute


                                if (procText.Contains("@@error") || procText.Contains("rowcount"))
                                {
                                    // A procedure whose text at this point contains @@error or
                                    // rowcount is skipped without being created or reported.
                                    continue;
                                }








                                // The transaction pass runs only when the text mentions
                                // transaction. print becomes select first. The outer loop copies
                                // lines until the first non-blank line containing neither create
                                // nor begin, and from there the inner loop takes the rest of the
                                // text.
                                if (procText.Contains("transaction") == true)
                                {
                                   

                                    procText = procText.Replace("print", " select");

                                    System.IO.StringReader reader = new System.IO.StringReader(procText);
                                    int beginCount = 0;
                                    string transactionText = "";
                                    string line;

                                    while ((line = reader.ReadLine()) != null)
                                    {
                                        int count = 0;
                                        foreach (char c in line)
                                        {
                                            if (!Char.IsWhiteSpace(c))
                                            {
                                                count++;
                                            }
                                        }

                                        // count is the number of non-whitespace characters in the
                                        // line, and 0 marks a blank line.
                                        if (line.Contains("create") == false && count != 0)
                                        {
                                            if (line.Contains("begin") == false)
                                            {
                                                while ((line = reader.ReadLine()) != null)
                                                {
                                                    int count1 = 0;
                                                    foreach (char c in line)
                                                    {
                                                        if (!Char.IsWhiteSpace(c))
                                                        {
                                                            count1++;
                                                        }


                                                    }
                                                    if (count1 != 0)
                                                    {

                                                        // The inner loop drops blank lines. The first line
                                                        // containing begin is counted and kept as it is,
                                                        // even when it is "begin tran". Later "begin tran"
                                                        // or "begin transaction" lines become "start
                                                        // transaction;".
                                                        if (beginCount == 0 && line.Contains("begin") == true)
                                                        {
                                                            beginCount = beginCount + 1;
                                                        }

                                                        else if (line.Contains("begin transaction") || line.Contains("begin tran"))
                                                        {
                                                            // Remove(0) empties the line, so the MySQL statement
                                                            // stands alone on it.
                                                            line = line.Remove(0);
                                                            line = line + "start transaction;";
                                                        }
                                                        else if (line.Contains("inserted") || line.Contains("deleted"))
                                                        {

                                                            // Lines mentioning inserted or deleted are commented
                                                            // out with #. Any line containing commit becomes
                                                            // "commit;", and any containing rollback becomes
                                                            // "rollback;".
                                                            line = "#" + line;
                                                        }
                                                        else if (line.Contains("commit transaction") || line.Contains("commit tran") || line.Contains("commit"))
                                                        {
                                                            line = line.Remove(0);
                                                            line = line + "commit;";
                                                        }
                                                        else if (line.Contains("rollback"))
                                                        {
                                                            line = line.Remove(0);
                                                            line = line + "rollback;";
                                                        }
                                                        transactionText = transactionText + line + Environment.NewLine;

                                                    }
                                                }


                                            }


                                        }
                                    // Once the inner loop has read to the end, line is null. The
                                    // concatenation treats null as empty, so only a line break is
                                    // added and the outer loop ends.
                                    transactionText = transactionText + line + Environment.NewLine;

                                }


                                    transactionText = transactionText + "" + Environment.NewLine;


                                    procText = transactionText;

                                }//transaction end
                                procText = procText.Replace("small money", "decimal(10,4)");
                                procText = procText.Replace("uniqueidentifier", "binary(16)");

                                // sysname becomes char(256) and smalldatetime becomes datetime.
                                // These run whether or not the transaction pass ran.
                                procText = procText.Replace("sysname", "char(256)");
                                procText = procText.Replace("money", "decimal(19,4)");


                                procText = procText.Replace("smalldatetime", "datetime");



                                // The parameter direction words input, output and out are removed
                                // as whole words.
                                procText = Regex.Replace(procText, @"\binput\b", "");


                                procText = Regex.Replace(procText, @"\boutput\b", "");
                                procText = Regex.Replace(procText, @"\bout\b", "");



                                // The text is rebuilt line by line with Environment.NewLine, so
                                // every line ends the same way before the block pass reads it.
                                System.IO.StringReader conditionReader = new System.IO.StringReader(procText);
                                string condition_result = "";
                                string conditionLine;

                                while ((conditionLine = conditionReader.ReadLine()) != null)
                                {
                                    condition_result = condition_result + conditionLine + Environment.NewLine;

                                }

                                // In procedures using a cursor, "next from" is removed: "fetch
                                // next from c into v" becomes "fetch   c into v", a form MySQL's
                                // FETCH accepts.
                                if (condition_result.Contains("cursor") == true)
                                {
                                    condition_result = condition_result.Replace("next from", " ");
                                }
                                procText = condition_result;


                                // Remaining print statements become select, so their messages come
                                // back as result sets.
                                procText = procText.Replace("print", "select ");






                                //check math with begin while and end while




                                Stack sStack = new Stack();


                                // The block pass rewrites T-SQL begin/end blocks after if, elseif,
                                // while and else into MySQL's then, do, end if; and end while;
                                // forms. sStack holds the closing text of each opened block: a
                                // begin rewritten to then or do pushes its closer, and an end met
                                // inside a while or else block pops the latest closer.
                                System.IO.StringReader procReader = new System.IO.StringReader(procText);
                                string convert = "";
                                string procLine;
                                string nextBlock = "";
                                while ((procLine = procReader.ReadLine()) != null)
                                {
                                    // count is the non-whitespace length of the line. A blank line
                                    // skips the block handling and is copied by the append at the
                                    // bottom of the pass.
                                    int count = 0;
                                    foreach (char c in procLine)
                                    {
                                        if (!Char.IsWhiteSpace(c))
                                        {
                                            count++;
                                        }
                                    }

                                    
                                         // Lines containing create, such as the procedure header,
                                         // bypass the block handling and are copied unchanged by
                                         // the same append.
                                         if (procLine.Contains("create") == false && count != 0)
                                    {

                                        //checking if block
                                        if (((procLine.Contains("if") == true) && (procLine.Contains("else") == false)) || nextBlock == "if")
                                        {
                                            // The if line is appended without a line break, so a
                                            // following begin rewritten to then lands on the same
                                            // line: "if x > 0" plus "    then" gives "if x > 0
                                            // then". Copying goes on until a line with end (its
                                            // end text removed), a line with else, if or elseif,
                                            // or a while line without ";". The checks below and
                                            // the final append then handle that stopping line.
                                            convert = convert + procLine;
                                            while ((procLine = procReader.ReadLine()) != null)
                                            {
                                                if (procLine.Contains("begin") == true)
                                                {
                                                    procLine = procLine.Replace("begin", "then");
                                                    // "end if;" stays on the stack until an end inside
                                                    // an else or while block pops it.
                                                    sStack.Push("end if;");
                                                }
                                                else if (procLine.Contains("end") == true)
                                                {
                                                    procLine = procLine.Replace("end", "");

                                                    break;
                                                }
                                                else if (procLine.Contains("else") == true || procLine.Contains("if") == true || procLine.Contains("elseif") == true)
                                                {

                                                    break;
                                                }
                                                else if ((procLine.Contains(";") == false))
                                                {
                                                    if (procLine.Contains("while") == true)
                                                    {
                                                        break;
                                                    }
                                                }

                                                convert = convert + procLine + Environment.NewLine;
                                            }


                                        }
                                        else if (procLine.Contains("elseif") == true)
                                        {

                                            // An elseif is handled like an if but pushes nothing.
                                            // begin becomes then, and the scan stops at the next
                                            // line with end or at a non-blank line without ";"
                                            // that contains if.
                                            convert = convert + procLine;
                                            while ((procLine = procReader.ReadLine()) != null)
                                            {
                                                int count1 = 0;
                                                foreach (char c in procLine)
                                                {
                                                    if (!Char.IsWhiteSpace(c))
                                                    {
                                                        count1++;
                                                    }
                                                }

                                                if (count1 != 0 && procLine.Contains("begin") == true)
                                                {

                                                    procLine = procLine.Replace("begin", "then");

                                                }
                                                else if (count1 != 0 && procLine.Contains("end") == true)
                                                {
                                                    procLine = procLine.Replace("end", "");
                                                    break;
                                                }
                                                else if (count1 != 0 && ((procLine.Contains(";") == false)))
                                                {
                                                    if (procLine.Contains("if") == true)
                                                    {
                                                        break;
                                                    }
                                                }
                                                convert = convert + procLine + Environment.NewLine;
                                            }


                                        }



                                        //checking while block
                                        if (procLine != null && procLine.Contains("while") == true)
                                        {
                                            // procLine can be null here when the if or elseif scan
                                            // read to the end of the text. In a while block, the
                                            // matching end has its text removed and the popped
                                            // closer appended, so a lone "end" becomes "end
                                            // while;". Blank lines inside the loop are dropped.
                                            convert = convert + procLine;
                                            while ((procLine = procReader.ReadLine()) != null)
                                            {

                                                int count1 = 0;
                                                foreach (char c in procLine)
                                                {
                                                    if (!Char.IsWhiteSpace(c))
                                                    {
                                                        count1++;
                                                    }
                                                }

                                                if (count1 != 0 && procLine.Contains("begin") == true)
                                                {
                                                    // begin becomes do, keeping its indentation, and
                                                    // "end while;" is pushed for the matching end.
                                                    procLine = procLine.Replace("begin", "do");
                                                    sStack.Push("end while;");
                                                }
                                                if (count1 != 0 && procLine.Contains("end") == true)
                                                {
                                                    procLine = procLine.Replace("end", "");
                                                    procLine = procLine + sStack.Pop();
                                                    break;
                                                }
                                                else if (count1 != 0 && procLine.Contains("if") == true)
                                                {
                                                    // A nested if stops the while scan. nextBlock = "if"
                                                    // then sends the following lines through the if
                                                    // branch, and the if line itself is appended at the
                                                    // bottom of the pass.
                                                    nextBlock = "if";
                                                    procLine = procLine + Environment.NewLine;
                                                    break;
                                                }
                                                if (count1 != 0)
                                                {
                                                    convert = convert + procLine + Environment.NewLine;
                                                }
                                            }
                                            


                                        }
                                        //checking else block

                                        if (procLine != null && ((procLine.Contains("else") == true)) && (procLine.Contains("if") == false))
                                        {
                                            // An else writes "else", drops the begin word, and at
                                            // its end appends the popped closer. So "if x > 0 /
                                            // begin / a; / end / else / begin / b; / end" ends
                                            // with "end if;" after b;.
                                            convert = convert + "else";
                                            while ((procLine = procReader.ReadLine()) != null)
                                            {
                                                int count1 = 0;
                                                foreach (char c in procLine)
                                                {
                                                    if (!Char.IsWhiteSpace(c))
                                                    {
                                                        count1++;
                                                    }
                                                }

                                                if (count1 != 0 && procLine.Contains("begin") == true)
                                                {
                                                    procLine = procLine.Replace("begin", "");

                                                }
                                                else if (count1 != 0 && procLine.Contains("end") == true)
                                                {
                                                    procLine = procLine.Replace("end", "");
                                                    procLine = procLine + sStack.Pop();
                                                    break;
                                                }
                                                else if (count1 != 0 && procLine.Contains("if") == true)
                                                {
                                                    break;
                                                }
                                                convert = convert + procLine + Environment.NewLine;
                                            }


                                        }

                                    }
                                        // Each outer pass ends by appending the current line. That
                                        // is the untouched line for header and blank lines, or the
                                        // line that stopped a block scan, which is empty once the
                                        // text has run out.
                                        convert = convert + procLine + Environment.NewLine;
                                }

                                // Header and body are split at the first begin in the converted
                                // text, and return is commented out again in the body. If no begin
                                // is left, Remove(0, -1) throws and the procedure is reported
                                // through the per-procedure catch.
                                int bodyIndex = convert.IndexOf("begin");
                                string procBody = convert;
                                procBody = procBody.Remove(0, bodyIndex);

                                if (procBody.Contains("return") == true)
                                {
                                    procBody = procBody.Replace("return", "# return");
                                }
                                if (procBody.Contains("return;") == true)
                                {
                                    procBody = procBody.Replace("return;", "# return;");

                                }
                                // In the header, "as;" is deleted if present, otherwise every
                                // "as", and then every semicolon. The header and body are joined
                                // with a line break, and the body keeps its semicolons.
                                convert = convert.Remove(bodyIndex);
                                if (convert.Contains("as;") == true)
                                {
                                    convert = convert.Replace("as;", "");

                                }
                                else
                                {
                                    convert = convert.Replace("as", "");
                                }
                                convert = convert.Replace(";", "");


                                convert = convert + Environment.NewLine + procBody;



                                procReader.ReadToEnd();

                                if (ms.State == ConnectionState.Open)
                                    ms.Close();

                                try
                                {

                                    // Each procedure is created on its own MySQL connection, built
                                    // from the same quoted settings as my and disposed by the
                                    // using block once the statement has run.
                                    string connstr = " server='" + host + "'; database='" + destdb_name.Text.TrimEnd() + "';Port='" + connection_check.mysqlport + "'; uid='" + user +"'; pwd='" + pwd + "';";
                                    using (MySqlConnection procConn = new MySqlConnection(connstr))
                                    {
                                        procConn.Open();
                                        MySqlCommand createProcCmd = new MySqlCommand();
                                        createProcCmd.Connection = procConn;
                                        createProcCmd.CommandText = convert;
                                        createProcCmd.ExecuteNonQuery();
                                        procConn.Close();
                                    }

                                }
                                catch (MySql.Data.MySqlClient.MySqlException ex)
                                {
                                    // A MySQL rejection is reported under the procedure name and
                                    // the next procedure is tried. Other exceptions reach the
                                    // catch below, which reports the same name.
                                    conversion_error(procName, ex);
                                }


                                convert = "";
                       



                                }
                                catch (Exception ex)
                                {
                                    conversion_error(procedures[procIndex].ToString(), ex);
                                }
                            }

                            //procend
                        }
                        catch
                        {

                        }





                    }


                        // Normal end of this variant: the progress controls are hidden, the
                        // convert and Back buttons are enabled again, the labels and table_list
                        // are cleared, and both connections are closed if they are open.
                        progressBar1.Hide();
                        progressBar2.Hide();
                        Back_btn.Enabled = true;
                        btnconvert.Enabled = true;
                        button4.Visible = false;
                        button5.Visible = false;
                            value_verify_stop = 0;

                            lblProg.Text = "";
                            Table_Count.Text = "";
                            label4.Text = "";
                            table_list.Clear();


                        if (ms.State == ConnectionState.Open)
                            ms.Close();

                        if (my.State == ConnectionState.Open)
                            my.Close();

                }//end try
                catch (Exception err)
                {
                    // A failure outside the per-table and per-step catches, such as my.Open, is
                    // reported under the source database name, and the UI is restored as at the
                    // normal end.
                    Application.UseWaitCursor = false;
                    conversion_error(lstdb.SelectedItem.ToString(), err);
                    // ?. closes only the connections that were created before the failure; a null
                    // one is skipped.
                    ms?.Close();
                    my?.Close();

                    // exception here
                    progressBar1.Hide();
                    progressBar2.Hide();
                    Back_btn.Enabled = true;
                    btnconvert.Enabled = true;
                    button4.Visible = false;
                    button5.Visible = false;
                    value_verify_stop = 0;
                    lblProg.Text = "";
                    Table_Count.Text = "";
                    label4.Text = "";
                }




            }






            else
            {
                // This second full-copy variant is taken when label6 is not "true1". It repeats
                // the steps above with these differences: no try surrounds it, so a failure to
                // open my leaves this method before the summary dialog and reset; views are not
                // copied; foreign keys get no cascade rules; and it enables the group boxes itself
                // at its end.
                string host = Mysql_servername.Text;
                string user = Mysql_username.Text;
                string pwd = Mysql_Password.Text;
                string msserver = MsServer.Text;

                // Single quotes are doubled as in the other variant: a user name o'k becomes o''k,
                // which the connection-string parser reads back inside the quoted uid value as
                // o'k.
                if (user.Contains("'") || user.Contains("\""))
                {
                    user = user.Replace("'", "''");
                }

                if (host.Contains("'") || host.Contains("\""))
                {
                    host = host.Replace("'", "''");
                }
                if (pwd.Contains("'") || pwd.Contains("\""))
                {
                    pwd = pwd.Replace("'", "''");
                }
                if (MsServer.Text.Contains("'") || MsServer.Text.Contains("\""))
                {
                    msserver = msserver.Replace("'", "''");
                }


                listtable = new ArrayList();
         
                // This is the same Windows-authenticated SQL Server connection. A null lstdb
                // selection throws here with nothing in this method to catch it.
                SqlConnection ms = new SqlConnection("Data Source='" + msserver + "'; Initial Catalog='" + lstdb.SelectedItem.ToString() + "'; Integrated Security=true");


                MySqlConnection my = new MySqlConnection(
                    " server='" + host + "'; database='" + destdb_name.Text.TrimEnd() + "';Port='" + connection_check.mysqlport + "'; uid='" + user +   "'; pwd='" + pwd + "';");

                // my is opened once for the whole run. ms is opened and closed around each SQL
                // Server step, as in the other variant.
                my.Open();
                List<string> table_list = new List<string>();

                progressBar1.Minimum = 0;
                progressBar1.Maximum = chktb.CheckedItems.Count;
                // Checked tables are processed in order. Each pass creates the table, copies its
                // indexes and then up to ten rows.
                for (int xtable = 0; xtable <= chktb.CheckedItems.Count - 1; xtable++)
                
                
                
                {
                    // counter restarts for each table, so the ten-row limit applies per table
                    // rather than per run.
                    counter = 0;
                    Application.DoEvents();
                    // A value of 2 means the previous table's row loop saw a stop request. The
                    // remaining tables are skipped and the flag goes back to 0, while foreign keys
                    // and procedures still run after the loop.
                    if (value_verify_stop == 2)
                    {

                        progressBar1.Visible = false;
                        progressBar2.Visible = false;
                        button4.Visible = false;
                        button5.Visible = false;
                        Table_Count.Visible = false;
                        lblProg.Visible = false;
                        label4.Visible = false;
                        
                       value_verify_stop  = 0;
                        break;
                    }
                    else if (stop == 1)
                    {

                        // stop == 1 also ends the table loop and stays set until the reset at the
                        // end of the method.
                        progressBar1.Visible = false;
                        progressBar2.Visible = false;
                        button4.Visible = false;
                        button5.Visible = false;
                        Table_Count.Visible = false;
                        lblProg.Visible = false;
                        label4.Visible = false;
                        break;
                    }



                    // Errors before the CREATE TABLE are reported for this table by the catch at
                    // the end of the pass, and the loop moves on.
                    try
                    {


                        progressBar1.Visible = true;
                        progressBar2.Visible = true;
                        progressBar1.Show();
                        progressBar2.Show();
                        button4.Visible = true;
                        button5.Visible = true;

                      // For the second of five checked tables this reads "2 of 5 Table(s) are
                      // converted." while progressBar1 shows 1 table done.
                      Table_Count.Text = "" + (xtable + 1) + " of " + chktb.CheckedItems.Count + " Table(s) are converted.";
                        progressBar1.Value = xtable;

                        table_list.Add(chktb.CheckedItems[xtable].ToString());
                        // The list is lowercased again each pass. Only the entry just added
                        // changes, because the earlier ones are already lowercase.
                        table_list = table_list.ConvertAll(new Converter<string, string>(delegate(string x) { return x.ToLower(); }));


                        // 'HR.Employee Data' becomes 'hr.[employee data]'. The brackets let the
                        // SELECT below accept a name containing a space.
                        int dotindex = table_list[xtable].IndexOf(".");
              
                        if (dotindex == -1)
                        {
                            table_list[xtable] = "[" + table_list[xtable] + "]";

                        }
                        else if (table_list[xtable].Contains(".") == true)
                        {
                            string schemaPart = table_list[xtable].Remove((dotindex + 1));
                            string tablePart = table_list[xtable].Remove(0, (dotindex + 1));
                            table_list[xtable] = schemaPart + "[" + tablePart + "]";
                        
                        }
                        else
                        {
                            table_list[xtable] = "[" + table_list[xtable] + "]";

                        }
                        // Column metadata comes from FillSchema on a SELECT of the bracketed name,
                        // without reading rows.
                        SqlCommand schemaCmd = new SqlCommand("select * from " + table_list[xtable], ms);
                        SqlDataAdapter schemaAdapter = new SqlDataAdapter(schemaCmd);
                        DataTable dt = new DataTable();
                        DataSet schemaSet = new DataSet();
                        schemaSet.EnforceConstraints =true         ;

                        try
                        {
                            // On failure the table is reported and skipped, so nothing is created
                            // for it in MySQL.
                            schemaAdapter.FillSchema(schemaSet, SchemaType.Mapped);
                            dt = schemaSet.Tables[0];
                        }
                        catch (Exception ex)
                        {
                            conversion_error(chktb.CheckedItems[xtable].ToString(), ex);
                            continue;
                        }
                        if (ms.State == ConnectionState.Open)
                            ms.Close();


                        // schematable is the bracket-free MySQL name, such as 'hr.employee data'.
                        // It is used both for CREATE TABLE and for every INSERT.
                        string schematable = table_list[xtable].Replace("[", string.Empty).Replace("]", string.Empty);
                        if ((dotindex == -1))
                        {
                            schematable = schematable + "";

                        }
                        else
                        {
                            schematable = schematable + "";
                        }
                        schematable = schematable.Trim();
                        // Names of 63 or more characters keep their first 63.
                        if (schematable.Length >= 63)
                        {
                            schematable = schematable.Remove(63);
                        }
                        string createQuery = "";

                        // With radioButton1 checked, the MySQL name keeps the schema inside one
                        // pair of backticks, e.g. `hr.employee data`. Otherwise only the part
                        // after the first dot is used, giving `employee data`.
                        if (radioButton1.Checked == true)
                        {
                            createQuery = "Create Table  `" + schematable.TrimEnd() + "` (";
                        }
                        else
                        {
                            int schemaDot = schematable.IndexOf(".");
                            if (schemaDot == -1)
                            {

                                createQuery = "Create Table  `" + schematable.TrimEnd() + "` (";
                            }
                            else
                            {
                                schematable = schematable.Remove(0, schemaDot + 1);
                                createQuery = "Create Table  `" + schematable.TrimEnd() + "` (";

                            }

                        }

                       

                        // One entry per column in ordinal order: the type name in dataTypes and
                        // the length text in lengths.
                        ArrayList dataTypes = new ArrayList();
                        ArrayList lengths = new ArrayList();

                        // Here the dot is searched again in the text without brackets.
                        // 'hr.[employee data]' becomes 'hr. employee data', the dot at index 2 is
                        // cut with what precedes it, and trimming leaves 'employee data'.
                        string table = table_list[xtable].Replace("[", " ").Replace("]", " ");
                        table = table.Trim();
                        int index = table.IndexOf(".");
                        if ((index == -1))
                        {
                            table = table + "";

                        }
                        else
                        {
                            table = table.Remove(0, index + 1);
                        }
                        table = table.Trim();
                        SqlCommand columnCmd = new SqlCommand("select data_type,character_maximum_length  from information_schema.columns where  table_name = @tableName and table_schema = @tableSchema order by ordinal_position ;");
                        columnCmd.Parameters.AddWithValue("@tableName", table);
                        // The schema is 'hr' from 'hr.[employee data]', or dbo when the name has
                        // no dot.
                        columnCmd.Parameters.AddWithValue("@tableSchema", dotindex == -1 ? "dbo" : table_list[xtable].Remove(dotindex));
                        columnCmd.Connection = ms;

                        // ms was closed after FillSchema, so this explicit Open does not throw.
                        ms.Open();
                        SqlDataReader columnReader = columnCmd.ExecuteReader();
                        while (columnReader.Read())
                        {

                            // A NULL length becomes "" through ToString and leads to an empty "()"
                            // suffix, which is stripped later.
                            dataTypes.Add(columnReader[0].ToString());
                            lengths.Add(columnReader[1].ToString());



                        }

                        // The whole-entry replacements run in a fixed order. Because tinyint
                        // becomes int before bit becomes tinyint, a tinyint column ends as int and
                        // a bit column as tinyint.
                        while (dataTypes.Contains("tinyint"))
                        {
                            int i = dataTypes.IndexOf("tinyint");
                            dataTypes.RemoveAt(i);
                            dataTypes.Insert(i, "int");
                        }
                        // geography becomes blob, and its values are stored as NULL by the row
                        // copy.
                        while (dataTypes.Contains("geography"))
                        {
                            int i = dataTypes.IndexOf("geography");
                            dataTypes.RemoveAt(i);
                            dataTypes.Insert(i, "blob");
                        }
                        // bit becomes tinyint, and its Boolean values are inserted as True or
                        // False.
                        while (dataTypes.Contains("bit"))
                        {
                            int i = dataTypes.IndexOf("bit");
                            dataTypes.RemoveAt(i);
                            dataTypes.Insert(i, "tinyint");
                        }
                        while (dataTypes.Contains("sysname"))
                        {
                            int i = dataTypes.IndexOf("sysname");
                            dataTypes.RemoveAt(i);
                            dataTypes.Insert(i, "varchar(160)");
                        }
                        // numeric becomes double, while decimal becomes float below.
                        while (dataTypes.Contains("numeric"))
                        {
                            int i = dataTypes.IndexOf("numeric");
                            dataTypes.RemoveAt(i);
                            dataTypes.Insert(i, "double");
                        }
                        while (dataTypes.Contains("image"))
                        {
                            int i = dataTypes.IndexOf("image");
                            dataTypes.RemoveAt(i);
                            dataTypes.Insert(i, "longblob");
                        }

                        // Only entries equal to binary are replaced; varbinary keeps its name and
                        // is rewritten by the longblob rules after lowercasing.
                        while (dataTypes.Contains("binary"))
                        {
                            int i = dataTypes.IndexOf("binary");
                            dataTypes.RemoveAt(i);
                            dataTypes.Insert(i, "blob");

                        }
                        while (dataTypes.Contains("ntext"))
                        {
                            int i = dataTypes.IndexOf("ntext");
                            dataTypes.RemoveAt(i);
                            dataTypes.Insert(i, "text");
                        }
                        while (dataTypes.Contains("smalldecimal"))
                        {
                            int i = dataTypes.IndexOf("smalldecimal");
                            dataTypes.RemoveAt(i);
                            dataTypes.Insert(i, "float");
                        }
                        // xml becomes longtext, and its length suffix is cleaned up later.
                        while (dataTypes.Contains("xml"))
                        {
                            int i = dataTypes.IndexOf("xml");
                            dataTypes.RemoveAt(i);
                            dataTypes.Insert(i, "longtext");
                        }
                        // sql_variant becomes blob. Its values are written unquoted by the Object
                        // rule in the row copy.
                        while (dataTypes.Contains("sql_variant"))
                        {
                            int i = dataTypes.IndexOf("sql_variant");
                            dataTypes.RemoveAt(i);
                            dataTypes.Insert(i, "blob");
                        }
                        while (dataTypes.Contains("smallmoney"))
                        {
                            int i = dataTypes.IndexOf("smallmoney");
                            dataTypes.RemoveAt(i);
                            dataTypes.Insert(i, "double");
                        }
                        while (dataTypes.Contains("money"))
                        {
                            int i = dataTypes.IndexOf("money");
                            dataTypes.RemoveAt(i);
                            dataTypes.Insert(i, "double");
                        }
                        // SQL Server timestamp is a binary row version, and it becomes blob.
                        while (dataTypes.Contains("timestamp"))
                        {
                            int i = dataTypes.IndexOf("timestamp");
                            dataTypes.RemoveAt(i);
                            dataTypes.Insert(i, "blob");
                        }
                        while (dataTypes.Contains("hierarchyid"))
                        {
                            int i = dataTypes.IndexOf("hierarchyid");
                            dataTypes.RemoveAt(i);
                            dataTypes.Insert(i, "varchar(255)");
                        }
                        while (dataTypes.Contains("numeric"))
                        {
                            int i = dataTypes.IndexOf("numeric");
                            dataTypes.RemoveAt(i);
                            dataTypes.Insert(i, "float");

                        }
                        // decimal becomes float. Its NULL length leaves "()", which is removed, so
                        // precision and scale are not kept.
                        while (dataTypes.Contains("decimal"))
                        {
                            int i = dataTypes.IndexOf("decimal");
                            dataTypes.RemoveAt(i);
                            dataTypes.Insert(i, "float");
                        }
                        // datetime2, smalldatetime and datetimeoffset all become datetime.
                        while (dataTypes.Contains("datetime2"))
                        {
                            int i = dataTypes.IndexOf("datetime2");
                            dataTypes.RemoveAt(i);
                            dataTypes.Insert(i, "datetime");

                        }
                        while (dataTypes.Contains("smalldatetime"))
                        {
                            int i = dataTypes.IndexOf("smalldatetime");
                            dataTypes.RemoveAt(i);
                            dataTypes.Insert(i, "datetime");

                        }
                        while (dataTypes.Contains("datetimeoffset"))
                        {
                            int i = dataTypes.IndexOf("datetimeoffset");
                            dataTypes.RemoveAt(i);
                            dataTypes.Insert(i, "datetime");
                        }

                        if (ms.State == ConnectionState.Open)
                            ms.Close();

                        // The type lists are complete, and ms was closed just above before the
                        // pairing loop.
                        int columnCount = dataTypes.Count;
                        int columnIndex = 0;
                        int size = 0;
                        int conv = 0;
                        string lengthText = "";

                        // Each FillSchema column takes the next type entry. The inner while ends
                        // in break, so it runs at most once per column and adds nothing once the
                        // type list is used up.
                        foreach (System.Data.DataColumn dc in dt.Columns)
                        {
                            while (columnIndex < columnCount)
                            {
                                try
                                {
                                    // size is updated only when the length text is non-empty.
                                    // '400' gives 400.
                                    lengthText = lengths[columnIndex].ToString();
                                    if (lengthText != "")
                                    {
                                        size = Convert.ToInt32(lengthText);
                                    }

                                    // nchar(400) takes the option path; varchar(255) does not and
                                    // goes straight to " `col` varchar(255) ".
                                    if ((dataTypes[columnIndex].ToString().ToLower() == "varchar" && size >= 256) || (dataTypes[columnIndex].ToString().ToLower() == "nvarchar" && size >= 256) || (dataTypes[columnIndex].ToString().ToLower() == "char" && size >= 256) | (dataTypes[columnIndex].ToString().ToLower() == "nchar" && size >= 256))
                                    {
                                        // message_value 4 reuses the stored constraint_value for
                                        // every long column. Any other value shows the
                                        // Constraint_limit dialog for this column.
                                        if (connection_check.message_value == 4)
                                        {
                                            if (connection_check.constraint_value == 1)
                                            {

                                                // Choice 1: char(400) and nchar(400) become
                                                // text(400), varchar and nvarchar keep type and
                                                // length, and conv removes the primary key clause
                                                // for this table.
                                                if (dataTypes[columnIndex].ToString().ToLower() == "char" && size >= 256)
                                                {
                                                    string columnType = dataTypes[columnIndex].ToString().ToLower();
                                                    columnType = columnType.Replace("char", "text");
                                                    createQuery = createQuery + " `" + dc.ColumnName.ToLower().Trim() + "` " + columnType + "(" + lengths[columnIndex] + ") ";
                                                    conv = 1;


                                                }
                                                else if (dataTypes[columnIndex].ToString().ToLower() == "nchar" && size >= 256)
                                                {
                                                    string columnType = dataTypes[columnIndex].ToString().ToLower();
                                                    columnType = columnType.Replace("nchar", "text");
                                                    createQuery = createQuery + " `" + dc.ColumnName.ToLower().Trim() + "` " + columnType + "(" + lengths[columnIndex] + ") ";
                                                    conv = 1;
                                                }
                                                else
                                                {
                                                    createQuery = createQuery + " `" + dc.ColumnName.ToLower().Trim() + "` " + dataTypes[columnIndex] + "(" + lengths[columnIndex] + ") ";
                                                    conv = 1;

                                                }
                                            }
                                            // Choice 2: the length becomes 255 and the type stays,
                                            // so nvarchar(400) becomes nvarchar(255) and conv is
                                            // left as it is.
                                            if (connection_check.constraint_value == 2)
                                            {
                                                size = 255;
                                                createQuery = createQuery + " `" + dc.ColumnName.ToLower().Trim() + "` " + dataTypes[columnIndex] + "(" + size + ") ";
                                            }
                                            // Choice 3: char and varchar become text, and nvarchar
                                            // becomes ntext, later rewritten to text, all keeping
                                            // their original length.
                                            if (connection_check.constraint_value == 3)
                                            {
                                                if (dataTypes[columnIndex].ToString().ToLower() == "char")
                                                {
                                                    string columnType = dataTypes[columnIndex].ToString().ToLower();
                                                    columnType = columnType.Replace("char", "text");
                                                    createQuery = createQuery + " `" + dc.ColumnName.ToLower().Trim() + "` " + columnType + "(" + lengths[columnIndex] + ") ";
                                                    conv = 1;

                                                }
                                                else if (dataTypes[columnIndex].ToString().ToLower() == "nchar" && size >= 256)
                                                {
                                                    string columnType = dataTypes[columnIndex].ToString().ToLower();
                                                    columnType = columnType.Replace("nchar", "text");
                                                    createQuery = createQuery + " `" + dc.ColumnName.ToLower().Trim() + "` " + columnType + "(" + lengths[columnIndex] + ") ";
                                                    conv = 1;
                                                }
                                                else
                                                {
                                                    string columnType = dataTypes[columnIndex].ToString().ToLower();
                                                    columnType = columnType.Replace("varchar", "text");
                                                    createQuery = createQuery + " `" + dc.ColumnName.ToLower().Trim() + "` " + columnType + "(" + lengths[columnIndex] + ") ";
                                                    conv = 1;

                                                }
                                            }
                                              }
                                        else
                                        {
                                            // The modal dialog sets
                                            // connection_check.constraint_value, which is read
                                            // right after it closes.
                                            Constraint_limit limitForm = new Constraint_limit();
                                            limitForm.ShowDialog();
                                            
                                            // After the dialog the same three choices apply. Any
                                            // other value leaves the column with only its null
                                            // clause.
                                            if (connection_check.constraint_value == 1)
                                            {

                                                if (dataTypes[columnIndex].ToString().ToLower() == "char" && size >= 256)
                                                {
                                                    string columnType = dataTypes[columnIndex].ToString().ToLower();
                                                    columnType = columnType.Replace("char", "text");
                                                    createQuery = createQuery + " `" + dc.ColumnName.ToLower().Trim() + "` " + columnType + "(" + lengths[columnIndex] + ") ";
                                                    conv = 1;


                                                }
                                                else if (dataTypes[columnIndex].ToString().ToLower() == "nchar" && size >= 256)
                                                {
                                                    string columnType = dataTypes[columnIndex].ToString().ToLower();
                                                    columnType = columnType.Replace("nchar", "text");
                                                    createQuery = createQuery + " `" + dc.ColumnName.ToLower().Trim() + "` " + columnType + "(" + lengths[columnIndex] + ") ";
                                                    conv = 1;
                                                }
                                                else
                                                {
                                                    createQuery = createQuery + " `" + dc.ColumnName.ToLower().Trim() + "` " + dataTypes[columnIndex] + "(" + lengths[columnIndex] + ") ";
                                                    conv = 1;

                                                }
                                            }
                                            if (connection_check.constraint_value == 2)
                                            {
                                                size = 255;
                                                createQuery = createQuery + " `" + dc.ColumnName.ToLower().Trim() + "` " + dataTypes[columnIndex] + "(" + size + ") ";
                                            }
                                            if (connection_check.constraint_value == 3)
                                            {
                                                if (dataTypes[columnIndex].ToString().ToLower() == "char")
                                                {
                                                    string columnType = dataTypes[columnIndex].ToString().ToLower();
                                                    columnType = columnType.Replace("char", "text");
                                                    createQuery = createQuery + " `" + dc.ColumnName.ToLower().Trim() + "` " + columnType + "(" + lengths[columnIndex] + ") ";
                                                    conv = 1;

                                                }
                                                else if (dataTypes[columnIndex].ToString().ToLower() == "nchar" && size >= 256)
                                                {
                                                    string columnType = dataTypes[columnIndex].ToString().ToLower();
                                                    columnType = columnType.Replace("nchar", "text");
                                                    createQuery = createQuery + " `" + dc.ColumnName.ToLower().Trim() + "` " + columnType + "(" + lengths[columnIndex] + ") ";
                                                    conv = 1;
                                                }
                                                else
                                                {
                                                    string columnType = dataTypes[columnIndex].ToString().ToLower();
                                                    columnType = columnType.Replace("varchar", "text");
                                                    createQuery = createQuery + " `" + dc.ColumnName.ToLower().Trim() + "` " + columnType + "(" + lengths[columnIndex] + ") ";
                                                    conv = 1;

                                                }
                                            }
                                        
                                        }
                                       
                                    }
                                    else
                                    {
                                        // Types outside the option path are written as " `name`
                                        // type(length) ", e.g. " `price` double() ", which loses
                                        // its "()" later.
                                        createQuery = createQuery + " `" + dc.ColumnName.ToLower().Trim() + "` " + dataTypes[columnIndex] + "(" + lengths[columnIndex] + ") ";
                                    }

                                }
                                catch
                                {


                                }

                                // " Not Null," or "Null," follows the type according to
                                // FillSchema's AllowDBNull.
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
                                // columnIndex advances even when the type step failed, keeping
                                // columns and types paired.
                                columnIndex = columnIndex + 1;

                                break;
                            }


                        }

                        // The same suffix cleanup as the other variant. Here "(1073741823)" is
                        // removed before "(-1)" is rewritten; the patterns do not overlap, so the
                        // text comes out the same.
                        if (createQuery.Contains("(2147483647)"))
                        {
                            createQuery = createQuery.Replace("(2147483647)", "");
                        }
                        if (createQuery.Contains("()"))
                        {
                            createQuery = createQuery.Replace("()", "");
                        }
                        if (createQuery.Contains("(1073741823)"))
                        {
                            createQuery = createQuery.Replace("(1073741823)", "");
                        }

                        // nvarchar with length -1 becomes nvarchar(3999) here and longtext after
                        // the version check.
                        if (createQuery.Contains("(-1)"))
                        {
                            createQuery = createQuery.Replace("(-1)", "(3999)");
                        }
                        if (createQuery.Contains("(892)"))
                        {
                            createQuery = createQuery.Replace("(892)", "");
                        }

                        dataTypes.Clear();
                        // The comma after the last column's null clause is removed.
                        createQuery = createQuery.TrimEnd(',', '\n');

                        if (ms.State == ConnectionState.Open)
                            ms.Close();
                        if (ms.State == ConnectionState.Closed)
                            ms.Open();
                        // A widened column (conv == 1) leaves out the primary key. Otherwise the
                        // key is read from sp_helpindex when FillSchema reported one.
                        if (conv == 1)
                        {
                            conv = 0;
                        }
                        else
                        {
                            // An empty PrimaryKey array means no key lookup is made.
                            if (dt.PrimaryKey.Length > 0)
                            
                            {
                                // sp_helpindex is passed the bracketed name, such as 'hr.[employee
                                // data]'.
                                SqlCommand primaryKeyCmd = new SqlCommand(" EXEC sys.sp_helpindex @objname = @objectName ", ms);
                                primaryKeyCmd.Parameters.AddWithValue("@objectName", table_list[xtable]);

                                SqlDataReader primaryKeyReader = primaryKeyCmd.ExecuteReader();

                                ArrayList indexRow = new ArrayList();
                                while (primaryKeyReader.Read())
                                {

                                    // indexRow is filled with name, description and key list, and
                                    // cleared again after each row.
                                    indexRow.Add(primaryKeyReader[0]);
                                    indexRow.Add(primaryKeyReader[1]);
                                    indexRow.Add(primaryKeyReader[2]);
                                    string keyColumns = "";
                                    keyColumns = indexRow[2].ToString();
                                    try
                                    {
                                        // 'orderid, lineno' splits into 'orderid' and ' lineno',
                                        // and the result is " `orderid`, `lineno`" once leading
                                        // whitespace and the last comma are trimmed.
                                        string[] delimiterChars = { "," };

                                        string[] words = keyColumns.Split(delimiterChars, System.StringSplitOptions.RemoveEmptyEntries);


                                        string quotedColumns = string.Empty;

                                        for (int i = 0; i < words.Length; i++)
                                        {

                                            quotedColumns = quotedColumns + " `" + words[i].Replace(",", string.Empty).TrimStart(new Char[] { }) + "`,";

                                        }





                                        indexRow[2] = quotedColumns.TrimEnd(',');
                                    }
                                    catch
                                    {

                                    }

                                    // Only a nonclustered unique primary key, or a description
                                    // containing "clustered, unique, primary key located on
                                    // primary", adds the " , Primary key (...)" clause.
                                    if (indexRow[1].ToString().ToLower().Contains("nonclustered") == true && indexRow[1].ToString().ToLower().Contains("unique") == true && indexRow[1].ToString().ToLower().Contains("primary key") == true)
                                    {
                                        createQuery = createQuery + " , Primary key (" + indexRow[2] + ")";

                                    }
                                    else if (indexRow[1].ToString().ToLower().Contains("clustered, unique, primary key located on primary".ToLower()) == true)
                                    {


                                        createQuery = createQuery + " , Primary key (" + indexRow[2] + ")";

                                    }

                                    indexRow.Clear();



                                }
                            }
                        }
                        // A descending marker (-) from sp_helpindex is removed from the key
                        // columns.
                        if (createQuery.Contains("(-)" ))
                        {
                            createQuery = createQuery.Replace("(-)", "");
                        }

                        // The comma is appended and trimmed again, so the statement always gets
                        // exactly one closing parenthesis.
                        createQuery = createQuery + " ,";

                        if (ms.State == ConnectionState.Open)
                            ms.Close();

                        createQuery = createQuery.TrimEnd(',') + ")";



                        // The statement is lowercased character by character, so later patterns
                        // match whatever case the names and keywords had.
                        string lowered = "";
                        foreach (char ch in createQuery)

                        {
                            lowered = lowered + char.ToLower(ch);

                        }
                        createQuery = lowered;
                        if (createQuery.Contains("()"))
                        {
                            createQuery = createQuery.Replace("()", "");
                        }
                        // Zero lengths go, and blob, varbinary and longtext with a (3999) length
                        // become the bare blob, longblob and longtext types.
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
                        // uniqueidentifier columns become varchar(64).
                        createQuery = createQuery.Replace("uniqueidentifier", "varchar(64)");
                        createQuery = createQuery.Replace("varbinary(3999)", "longblob");
                        createQuery = createQuery.Replace("varbinary(-1)", "longblob");
                        if (createQuery.Contains("longtext(3999)"))
                        {
                            createQuery = createQuery.Replace("longtext(3999)", "longtext");
                        }
                        // The MySQL major version steers the last replacements.
                        int version = 0;
                        string versionText = "";
                        MySqlCommand versionCmd = new MySqlCommand("Select Version();", my);
                       MySqlDataReader versionReader = versionCmd.ExecuteReader();

                        if ((versionReader.Read() == true))
                        {
                            versionText = versionReader[0].ToString();
                            int version_dot = versionText.IndexOf(".");
                            // "10" is kept from text starting "10.", while text without a dot
                            // keeps only its first character.
                            versionText = version_dot > 0 ? versionText.Remove(version_dot) : versionText.Remove(1);
                        }

                        // The VERSION() reader is still open on my, so my is closed and reopened
                        // before the CREATE TABLE uses it.
                        my.Close();
                        my.Open();
                        version = Convert.ToInt32(versionText);

                        // Below 5: geometry(3999) becomes text, nvarchar(3999) and varchar(3999)
                        // become longtext, and nvarchar becomes varchar. nvarchar(3999) is
                        // replaced first so that it does not become "nlongtext".
                        if (version < 5)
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
                            // Only on pre-5 servers are all remaining nvarchar columns renamed to
                            // varchar.
                            if (createQuery.Contains("nvarchar"))
                            {
                                createQuery = createQuery.Replace("nvarchar", "varchar");
                            }
                        }
                        else if (version > 5)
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
                        version = 0;
                        // Refresh repaints the label before its text changes. The new text appears
                        // at the next repaint, such as during the DoEvents in the row loop.
                        lblProg.Refresh();

                        lblProg.Text = (table_list[xtable].Replace("[", "").Replace("]", "")) + ":-Table Conversion in progress, Please wait.";
                        MySqlCommand createCmd = new MySqlCommand(createQuery, my);

                        if (my.State == ConnectionState.Closed)
                            my.Open();
                        // If the CREATE TABLE fails, the catch at the end of this try reports the
                        // table, and its indexes and rows are skipped.
                        try
                        {

                            createCmd.ExecuteNonQuery();
                            dt.Dispose();
                            dataTypes.Remove(0);
                            lengths.Remove(0);
                            // The index target name loses its brackets and, unless radioButton1 is
                            // checked, its schema, to match the created table.
                            string indexTable = table_list[xtable].Replace("[", "").Replace("]", "");
                            if (radioButton1.Checked != true)
                            {
                                int schemaDot = indexTable.IndexOf(".");
                                if (schemaDot != -1)
                                {
                                    indexTable = indexTable.Remove(0, schemaDot + 1);

                                }
                            }


                            //Create Index
                            if (ms.State == ConnectionState.Closed)
                                ms.Open();

                            // Index creation ignores every error, so the row copy runs even when
                            // indexes fail.
                            try
                            {


                                SqlCommand indexCmd = new SqlCommand(" EXEC sys.sp_helpindex @objname = @objectName ", ms);
                                indexCmd.Parameters.AddWithValue("@objectName", table_list[xtable]);

                                SqlDataReader indexReader = indexCmd.ExecuteReader();

                                ArrayList indexRow = new ArrayList();
                                string createIndexQuery = "";
                                while (indexReader.Read())
                                {

                                    indexRow.Add(indexReader[0]);
                                    indexRow.Add(indexReader[1]);
                                    indexRow.Add(indexReader[2]);
                                        // Index names over 64 characters are cut to 63.
                                        if (indexReader[0].ToString().Length > 64)
                                        {
                                            indexRow[0] = indexRow[0].ToString().Remove(63);

                                        }





                                    // Indexes whose names contain "pk" are not recreated.
                                    if (indexRow[0].ToString().ToLower().Contains("pk") != true)
                                    {
                                        // A unique description, including the nonclustered one
                                        // that contains the clustered text, gives CREATE UNIQUE
                                        // INDEX, and all others give CREATE INDEX on the key
                                        // columns with brackets removed.
                                        if (indexRow[1].ToString().ToLower().Contains("clustered, unique located on primary"))
                                        {
                                            createIndexQuery = "CREATE  unique INDEX " + indexRow[0] + " ON `" + indexTable.Trim() + "` (" + (indexRow[2]) + ");";
                                            createIndexQuery = createIndexQuery.Replace("[", "").Replace("]", "");

                                        }
                                        else if (indexRow[1].ToString().ToLower().Contains("nonclustered, unique, unique key located on primary"))
                                        {

                                            createIndexQuery = "CREATE  unique INDEX " + indexRow[0] + " ON `" + indexTable.Trim() + "` (" + (indexRow[2]) + ");";
                                            createIndexQuery = createIndexQuery.Replace("[", "").Replace("]", "");
                                        }
                                        else
                                        {
                                            createIndexQuery = "CREATE  INDEX " + indexRow[0] + " ON `" + indexTable.Trim() + "` (" + (indexRow[2]) + ");";
                                            createIndexQuery = createIndexQuery.Replace("[", "").Replace("]", "");
                                        }


                                 // Each CREATE INDEX runs separately, and a failed one is ignored.
                                 MySqlCommand createIndexCmd = new MySqlCommand(createIndexQuery,my);
                                        try
                                        {

                                            createIndexCmd.ExecuteNonQuery();
                                            indexRow.Clear();
                                        }
                                            catch
                                        {
                                            indexRow.Clear();
                                        }
                                      
                                    }
                                    // Clearing per row keeps indexRow's positions 0 to 2 for the
                                    // next row.
                                    indexRow.Clear();
                                }
                            }
                            catch
                            {

                            }
                            if (ms.State == ConnectionState.Open)
                                ms.Close();
                            //Populating Rows


                            int rowCount = 0;
                            if (ms.State == ConnectionState.Open)
                                ms.Close();
                          
                            if (ms.State == ConnectionState.Closed)
                                ms.Open();
                            // The row count bounds the loop below. 0 rows means only the empty
                            // table is created.
                            SqlCommand countCmd = new SqlCommand("select count(*) from " + table_list[xtable].TrimEnd(), ms);
                            SqlDataReader countReader = countCmd.ExecuteReader();
                            if (countReader.HasRows)
                            {
                                if (countReader.Read())
                                {
                                    rowCount = Convert.ToInt32(countReader[0]);
                                    countReader.Close();
                                }
                            }



                            if (ms.State == ConnectionState.Open)
                                ms.Close();
                            if (ms.State == ConnectionState.Closed)
                                ms.Open();


                            // progressBar2 is scaled to the table's row count, but the ten-row
                            // limit stops it at 10.
                            progressBar2.Minimum = 0;
                            progressBar2.Maximum = rowCount;



                            // Each pass fetches row rowNumber by itself, counting from 1.
                            for (int rowNumber = 1; rowNumber <= rowCount; rowNumber++)
                                
                            {

                                // The row limit and the two stop flags are checked before each
                                // row. value_verify_stop is raised from 1 to 2 so the table loop
                                // stops at its next pass.
                                counter++;
                                if (counter > 10)
                                {
                                    break;
                                }
                                else if (values_verify == 1)
                                {
                                    values_verify = 0;
                                    break;
                                }
                                else if (value_verify_stop == 1)
                                {
                                    value_verify_stop = 2;
                                    break;
                                }

                                // Queued UI events run between rows.
                                Application.DoEvents();
                                progressBar2.Value = rowNumber;
                                label4.Text = "Table row conversion in progress:" + rowNumber;

                                // The derived table numbers the rows, and the WHERE picks row
                                // rowNumber, whose number is built into the SQL text.
                                SqlCommand rowCmd = new SqlCommand("SELECT *FROM (SELECT *, ROW_NUMBER() OVER (ORDER BY @@rowcount) AS RowNum FROM " + table_list[xtable].TrimEnd() + ") AS MyDerivedTable WHERE MyDerivedTable.RowNum=" + rowNumber, ms);

                                DataSet rowSet = new DataSet();
                                rowSet.EnforceConstraints = true;
                                DataTable rowTable = new DataTable();
                                SqlDataAdapter rowAdapter = new SqlDataAdapter(rowCmd);

                                // FillSchema then Fill loads one row with the source column types
                                // and nullability.
                                rowAdapter.FillSchema(rowSet, SchemaType.Mapped);
                                rowAdapter.Fill(rowSet);
                                rowTable = rowSet.Tables[0];
                                // RowNum is removed so the values line up with the created
                                // columns.
                                rowTable.Columns.Remove("RowNum");
                                rowAdapter.Dispose();
                                rowSet.Dispose();

                                // PostProcessData gets the row table by reference before the
                                // values are read.
                                PostProcessData(ref rowTable);
                                foreach (DataRow dataRow in rowTable.Rows)
                                {

                                    // The values go into schematable, the same name the CREATE
                                    // TABLE used, with no column list.
                                    string insertQuery = "Insert Into `" + schematable.TrimEnd() + "` Values (";


                                    foreach (DataColumn dc in rowTable.Columns)
                                    {

                                        string value;




                                        // NULL reads as "", trailing spaces are trimmed, and
                                        // single quotes are doubled so the value fits in a quoted
                                        // literal.
                                        value = dataRow[dc].ToString().TrimEnd();
                                        if (value.Contains("\'"))
                                        {
                                            value = value.Replace("'", "''");
                                        }



                                        // Strings: an empty value becomes NULL in a nullable
                                        // column and '' otherwise, and non-empty values are
                                        // quoted.
                                        if (dc.DataType.Name == "String")
                                            if (dc.AllowDBNull == true)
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
                                            else
                                            {
                                                if (value == "")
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

                                        else if (dc.DataType.Name == "Object")
                                            if (value == "")
                                            {
                                                // An empty Object value becomes NULL, and a
                                                // non-empty one is written unquoted.
                                                value = "Null";


                                                insertQuery = insertQuery + " " + value + " ,";
                                                value = "";
                                            }
                                            else
                                            {

                                                insertQuery = insertQuery + " " + value + ",";

                                            }
                                        else if (dc.DataType.Name == "Guid")
                                            if (value == "")
                                            {
                                                value = "Null";

                                                insertQuery = insertQuery + " " + value + " ,";
                                                value = "";
                                            }
                                            else
                                            {
                                                // GUID text is quoted.
                                                insertQuery = insertQuery + " '" + value + "' ,";

                                            }
                                        else if (dc.DataType.Name == "Boolean")
                                            if (value == "")
                                            {
                                                value = "Null";

                                                insertQuery = insertQuery + " " + value + " ,";
                                                value = "";
                                            }
                                            else
                                            {
                                                // True and False go in unquoted.
                                                insertQuery = insertQuery + " " + value + " ,";

                                            }
                                        else if (dc.DataType.Name == "Byte")
                                            if (value == "")
                                            {
                                                value = "Null";

                                                insertQuery = insertQuery + " " + value + " ,";
                                                value = "";
                                            }
                                            else
                                            {
                                                // Byte values are quoted numbers.
                                                insertQuery = insertQuery + " '" + value + "' , ";
                                            }
                                        //SByte,UInt16,UInt32,UInt64,Converted as String                 

                                        else
                                        {
                                            // A DateTime with a zero time of day is written as a
                                            // date only, yyyy-MM-dd.
                                            if (dc.DataType.Name == "DateTime" && dataRow[dc] is DateTime && ((DateTime)dataRow[dc]).TimeOfDay == TimeSpan.Zero)
                                            {
                                                if (value == "")
                                                {
                                                    value = "Null";

                                                    insertQuery = insertQuery + " " + value + " ,";
                                                    value = "";
                                                }
                                                else if (dataRow[dc] is DateTime && ((DateTime)dataRow[dc]).TimeOfDay == TimeSpan.Zero)
                                                {


                                                    DateTime dtm = DateTime.Parse(value);

                                                    value = dtm.ToString("yyyy-MM-dd");


                                                    insertQuery = insertQuery + " '" + value + "' ,";
                                                    value = "";

                                                }

                                            }

                                            else
                                            {
                                                // Other DateTime values are written with 24-hour
                                                // time to the second.
                                                if (dc.DataType.Name == "DateTime")
                                                {
                                                    if (value == "")
                                                    {
                                                        value = "Null";

                                                        insertQuery = insertQuery + " " + value + " ,";
                                                        value = "";

                                                    }

                                                    else
                                                    {
                                                        DateTime dtm = DateTime.Parse(value);
                                                        value = dtm.ToString("yyyy-MM-dd HH:mm:ss");
                                                        value = value.Replace("PM", "");
                                                        value = value.Replace("AM", "");

                                                        insertQuery = insertQuery + " '" + value + "' ,";
                                                    }


                                                }
                                                else
                                                {
                                                    // DateTimeOffset values lose their offset and are
                                                    // written as yyyy-MM-dd HH:mm:ss.
                                                    if (dc.DataType.Name == "DateTimeOffset")
                                                    {
                                                        if (value == "")
                                                        {
                                                            value = "Null";

                                                            insertQuery = insertQuery + " " + value + " ,";
                                                            value = "";
                                                        }
                                                        else
                                                        {
                                                            DateTime dtm = DateTime.Parse(value);
                                                            value = dtm.ToString("yyyy-MM-dd HH:mm:ss");
                                                            value = value.Replace("PM", "");
                                                            value = value.Replace("AM", "");


                                                            insertQuery = insertQuery + " '" + value + "' ,";
                                                        }
                                                    }
                                                    else
                                                    {
                                                        // Time-of-day values are parsed and written as
                                                        // HH:mm:ss.
                                                        if (dc.DataType.Name == "TimeSpan")
                                                        {
                                                            if (value == "")
                                                            {
                                                                value = "Null";

                                                                insertQuery = insertQuery + " " + value + " ,";
                                                                value = "";
                                                            }
                                                            else
                                                            {
                                                                DateTime dtm = DateTime.Parse(value);
                                                                value = dtm.ToString("HH:mm:ss");
                                                                value = value.Replace("PM", "");
                                                                value = value.Replace("AM", "");


                                                                insertQuery = insertQuery + " '" + value + "' ,";

                                                            }
                                                        }
                                                        else
                                                        {
                                                            // Geometry values are classified by their lowercased
                                                            // text, with longer type names tested before the
                                                            // names they contain.
                                                            if (dc.DataType.Name == "SqlGeometry")
                                                            {
                                                                if (value == "")
                                                                {

                                                                    value = "Null";

                                                                    insertQuery = insertQuery + " " + value + " ,";

                                                                    value = "";
                                                                }
                                                                else
                                                                {

                                                                    // shape is the lowercased text. value keeps the
                                                                    // original case, which the EMPTY and NULL tests
                                                                    // read.
                                                                    string shape = dataRow[dc].ToString().ToLower();
                                                                    if (shape.Contains("multipoint") == true)
                                                                    {
                                                                        // An empty multipoint, or text containing NULL,
                                                                        // stores an SQL NULL.
                                                                        if (value.Contains("EMPTY") || value.Contains("NULL"))
                                                                        {
                                                                            value = "Null";

                                                                            insertQuery = insertQuery + " " + value + " ,";

                                                                            value = "";
                                                                        }

                                                                        else if (value == "")
                                                                        {
                                                                            value = "Null";

                                                                            insertQuery = insertQuery + " " + value + " ,";

                                                                            value = "";
                                                                        }
                                                                        else
                                                                        {


                                                                            // Without parentheses the text reads as the type
                                                                            // name followed by coordinate tokens, split on
                                                                            // spaces below.
                                                                            shape = shape.Replace("(", "");
                                                                            shape = shape.Replace(")", "");

                                                                            int pointCount = shape.Split(',').Length - 1;


                                                                            string[] parts = shape.Split(new string[] { " " }, StringSplitOptions.RemoveEmptyEntries);

                                                                            int part = 0;
                                                                            int pointIndex = 0;
                                                                            string geometry = "(multipoint(";
                                                                            pointIndex = 0;
                                                                            // The loop runs once per point (commas + 1), taking
                                                                            // tokens part+1 and part+2 as x and y and moving
                                                                            // part on by two.
                                                                            while (pointIndex <= pointCount)
                                                                            {

                                                                                geometry = geometry + " point(" + parts[part + 1] + "," + parts[part + 2] + ")";
                                                                                geometry = geometry.TrimEnd(',');
                                                                                geometry = geometry.TrimEnd() + "),";
                                                                                geometry = geometry.Replace("))", ")");
                                                                                part++;
                                                                                pointIndex++;
                                                                                part++;
                                                                            }
                                                                            geometry = geometry.TrimEnd(',');
                                                                            geometry = geometry.TrimEnd() + "))";
                                                                            insertQuery = insertQuery + geometry + ",";
                                                                        }
                                                                    }
                                                                    else if (shape.Contains("multilinestring") == true)
                                                                    {
                                                                        if (value.Contains("EMPTY") || value.Contains("NULL"))
                                                                        {
                                                                            value = "Null";

                                                                            insertQuery = insertQuery + " " + value + " ,";

                                                                            value = "";
                                                                        }
                                                                        else if (value == "")
                                                                        {
                                                                            value = "Null";

                                                                            insertQuery = insertQuery + " " + value + " ,";

                                                                            value = "";
                                                                        }
                                                                        else
                                                                        {


                                                                            // Multilinestrings go to GeomFromText with their
                                                                            // original WKT text.
                                                                            string geometry = "GeomFromText('";

                                                                            geometry = geometry + dataRow[dc].ToString() + "')";
                                                                            insertQuery = insertQuery + geometry + ",";
                                                                        }
                                                                    }
                                                                    else if (shape.Contains("multipolygon") == true)
                                                                    {
                                                                        if (value.Contains("EMPTY") || value.Contains("NULL"))
                                                                        {
                                                                            value = "Null";

                                                                            insertQuery = insertQuery + " " + value + " ,";

                                                                            value = "";
                                                                        }
                                                                        else if (value == "")
                                                                        {
                                                                            value = "Null";

                                                                            insertQuery = insertQuery + " " + value + " ,";

                                                                            value = "";
                                                                        }
                                                                        else
                                                                        {


                                                                            // Multipolygons go to GeomFromText with their
                                                                            // original WKT text, in quotes.
                                                                            string geometry = "GeomFromText( '";

                                                                            geometry = geometry + dataRow[dc].ToString() + "' )";
                                                                            insertQuery = insertQuery + geometry + ",";
                                                                        }
                                                                    }
                                                                    else if (shape.Contains("linestring") == true)
                                                                    {
                                                                        if (value.Contains("EMPTY") || value.Contains("NULL"))
                                                                        {
                                                                            value = "Null";

                                                                            insertQuery = insertQuery + " " + value + " ,";

                                                                            value = "";
                                                                        }
                                                                        else
                                                                        {
                                                                            // A linestring is rebuilt as a LineString of Point
                                                                            // values, with one loop pass per comma + 1.
                                                                            int pointCount = shape.Split(',').Length - 1;


                                                                            string[] parts = shape.Split(new string[] { " " }, StringSplitOptions.RemoveEmptyEntries);

                                                                            int part = 0;
                                                                            int pointIndex = 0;
                                                                            string geometry = "linestring(";
                                                                            pointIndex = 0;
                                                                            while (pointIndex <= pointCount)
                                                                            {

                                                                                geometry = geometry + " point(" + parts[part + 1] + "," + parts[part + 2] + ")";
                                                                                geometry = geometry.TrimEnd(',');
                                                                                geometry = geometry.TrimEnd() + "),";
                                                                                geometry = geometry.Replace("))", ")");
                                                                                part++;
                                                                                pointIndex++;
                                                                                part++;
                                                                            }
                                                                            geometry = geometry.TrimEnd(',');
                                                                            // "((" is folded to "(" before the constructor is
                                                                            // closed.
                                                                            geometry = geometry.Replace("((", "(");



                                                                            geometry = geometry.TrimEnd() + ")";
                                                                            insertQuery = insertQuery + geometry + ",";
                                                                        }
                                                                    }
                                                                    else if (shape.Contains("point") == true)
                                                                    {
                                                                        if (value.Contains("EMPTY") || value.Contains("NULL"))
                                                                        {
                                                                            value = "Null";

                                                                            insertQuery = insertQuery + " " + value + " ,";

                                                                            value = "";
                                                                        }
                                                                        else if (value == "")
                                                                        {
                                                                            value = "Null";

                                                                            insertQuery = insertQuery + " " + value + " ,";

                                                                            value = "";
                                                                        }
                                                                        else
                                                                        {

                                                                            // A point's three tokens are joined: 'point (-3.5
                                                                            // 7)' gives 'point', '(-3.5' and '7)', which become
                                                                            // 'point(-3.5,7)'.
                                                                            string[] parts = shape.Split(new string[] { " " }, StringSplitOptions.RemoveEmptyEntries);

                                                                            string point = parts[0] + parts[1] + "," + parts[2];

                                                                            insertQuery = insertQuery + " " + point + " ,";
                                                                        }
                                                                    }

                                                                    else if (shape.Contains("polygon") == true)
                                                                    {
                                                                        if (value.Contains("EMPTY") || value.Contains("NULL"))
                                                                        {
                                                                            value = "Null";

                                                                            insertQuery = insertQuery + " " + value + " ,";

                                                                            value = "";
                                                                        }
                                                                        else if (value == "")
                                                                        {
                                                                            value = "Null";

                                                                            insertQuery = insertQuery + " " + value + " ,";

                                                                            value = "";
                                                                        }
                                                                        else
                                                                        {


                                                                            // Polygons go to GeomFromText with their original
                                                                            // text.
                                                                            string geometry = "GeomFromText( '";

                                                                            geometry = geometry + dataRow[dc].ToString() + "')";
                                                                            insertQuery = insertQuery + geometry + ",";
                                                                        }
                                                                    }
                                                                    else if (shape.Contains("compoundcurve") == true)
                                                                    {
                                                                        if (value.Contains("EMPTY") || value.Contains("NULL"))
                                                                        {
                                                                            value = "Null";

                                                                            insertQuery = insertQuery + " " + value + " ,";
                                                                            value = "";
                                                                        }
                                                                        else
                                                                        {
                                                                            // A non-empty compound curve is stored as NULL.
                                                                            value = "Null";

                                                                            insertQuery = insertQuery + " " + value + " ,";
                                                                            value = "";
                                                                        }
                                                                    }

                                                                    else if (shape.Contains("curvepolygon") == true)
                                                                    {
                                                                        if (value.Contains("EMPTY") || value.Contains("NULL"))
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
                                                                        if (value.Contains("EMPTY") || value.Contains("NULL"))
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
                                                                        // Geometry text matching no test is stored as NULL.
                                                                        value = "Null";

                                                                        insertQuery = insertQuery + " " + value + " ,";

                                                                        value = "";

                                                                    }

                                                                }
                                                            }

                                                            else if (dc.DataType.Name == "SqlGeography")
                                                            {

                                                                if (value == "")
                                                                {

                                                                    value = "Null";

                                                                    insertQuery = insertQuery + " " + value + " ,";

                                                                    value = "";
                                                                }
                                                                else
                                                                {
                                                                    // Geography values are written as NULL even when
                                                                    // they are non-empty.
                                                                    value = "Null";

                                                                    insertQuery = insertQuery + " " + value + " ,";
                                                                    value = "";
                                                                }


                                                            }
                                                            else if (dc.DataType.Name == "SqlHierarchy")
                                                            {
                                                                if (value == "")
                                                                {

                                                                    value = "Null";

                                                                    insertQuery = insertQuery + " " + value + " ,";

                                                                    value = "";
                                                                }
                                                                else
                                                                {
                                                                    // A non-empty value in a column whose type name is
                                                                    // SqlHierarchy becomes the quoted text 'Null'.
                                                                    value = "Null";
                                                                    insertQuery = insertQuery + " '" + value + "' ,";
                                                                    value = "";

                                                                }

                                                            }
                                                            else
                                                            {
                                                                // Floating and decimal values are quoted for MySQL
                                                                // to convert, and empty ones become NULL.
                                                                if (dc.DataType.Name == "Double")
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
                                                                else if (dc.DataType.Name == "Single")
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
                                                                else if (dc.DataType.Name == "Decimal")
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
                                                                else if (dc.DataType.Name == "Xml")
                                                                {
                                                                    if (value == "")
                                                                    {

                                                                        value = "Null";

                                                                        insertQuery = insertQuery + " " + value + " ,";

                                                                        value = "";
                                                                    }
                                                                    else
                                                                    {
                                                                        // Non-empty XML text goes in quoted, with its single
                                                                        // quotes already doubled.
                                                                        insertQuery = insertQuery + "  '" + value + "' ,";
                                                                    }
                                                                }
                                                                else
                                                                {
                                                                    // All remaining types are quoted, and an empty value
                                                                    // becomes NULL only when the column allows it.
                                                                    if (dc.AllowDBNull == true)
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
                                                                    else
                                                                    {
                                                                        if (value == "")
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
                                                            }
                                                        }

                                                    }
                                                }



                                            }

                                        }

                                    }

                                    // Two rounds of whitespace-then-comma trimming remove the
                                    // separator after the last value, whether it ended " ," or " ,
                                    // ".
                                    insertQuery = insertQuery.TrimEnd(new Char[] { });
                                    insertQuery = insertQuery.TrimEnd(',');
                                    insertQuery = insertQuery.TrimEnd(new Char[] { });
                                    insertQuery = insertQuery.TrimEnd(',');
                                    insertQuery = insertQuery + ")";
                                    // Exact 'True' or 'False' values lose their quotes and become
                                    // MySQL boolean literals.
                                    insertQuery = insertQuery.Replace("'True'", "True");
                                    insertQuery = insertQuery.Replace("'False'", "False");
                                    // Backslashes are doubled so MySQL stores them literally
                                    // instead of reading them as escapes.
                                    if (insertQuery.Contains("\\"))
                                    {
                                        insertQuery = insertQuery.Replace("\\","\\\\");
                                    }


                                    MySqlCommand insertCmd = new MySqlCommand(insertQuery, my);

                                    try
                                    {

                                        // The INSERT runs on my, the connection kept open for the
                                        // whole run.
                                        insertCmd.ExecuteNonQuery();
                                    }
                                    catch (System.Data.SqlClient.SqlException ex)
                                    {
                                            msg = ex.Message;
                                    }
                                    catch (MySql.Data.MySqlClient.MySqlException ex)
                                    {
                                        // 1146, MySQL's missing-table error, sets
                                        // error_msg_delete_db, and error number 0 marks a lost
                                        // connection. Both keep a message in msg for the check
                                        // after this row. Other MySQL errors are reported and the
                                        // next row is tried.
                                        if (ex.Number == 1146)
                                        {
                                            msg = ex.Message;
                                            error_msg_delete_db = 1;
                                        }
                                        else if (ex.Number == 0)
                                        {
                                            msg = "server_stop";
                                            error_msg_intrrupt = 1;
                                        }
                                        else
                                        {
                                            conversion_error(chktb.CheckedItems[xtable].ToString(), ex);
                                        }
                                    }

                                    insertQuery = "";
                                    rowTable.Clear();
                                    rowTable.Dispose();


                                    // Only the first row of the fetched table is used before the
                                    // foreach ends.
                                    break;


                                }

                                // A missing table or "server_stop" ends this table's rows. msg
                                // stays set until the method's final reset, so later tables stop
                                // after their first row attempt too.
                                if (msg == "Table '" + destdb_name.Text.TrimEnd() + "." + (table_list[xtable].Replace("[", "").Replace("]", "")) + "' doesn't exist" || msg =="server_stop")
                                {

                                    break;
                                }


                            }

                            // The row label is cleared once the table's rows are done.
                            label4.Text = "";

                        }
                        catch (Exception ex)
                        {
                            // Errors from the CREATE TABLE onward are reported here under the
                            // checked item's name.
                            conversion_error(chktb.CheckedItems[xtable].ToString(), ex);

                        }

                 
                        
                    
                    }
                    catch (Exception ex)
                    {
                        // Errors before the CREATE TABLE are reported here, and the loop continues
                        // with the next table.
                        conversion_error(chktb.CheckedItems[xtable].ToString(), ex);
                    }


                }//for table defination loop











              
                //foreign keys
                try
                {

                    // Foreign keys are added after all tables have been tried. With radioButton1
                    // checked, the table names keep their schema.
                    if (radioButton1.Checked == true)
                    {
                        if (ms.State == ConnectionState.Open)
                            ms.Close();
                        if (ms.State == ConnectionState.Closed)
                            ms.Open();

                        // The query lists every foreign key column in the source database with
                        // QUOTENAME-bracketed names.
                        string foreignKeyQuery = "SELECT FK = OBJECT_NAME(pt.constraint_object_id),Referencing_table = QUOTENAME(OBJECT_SCHEMA_NAME(pt.parent_object_id)) + '.' + QUOTENAME(OBJECT_NAME(pt.parent_object_id)),Referencing_col = QUOTENAME(pc.name), Referenced_table = QUOTENAME(OBJECT_SCHEMA_NAME(pt.referenced_object_id)) + '.' + QUOTENAME(OBJECT_NAME(pt.referenced_object_id)),Referenced_col = QUOTENAME(rc.name) FROM sys.foreign_key_columns AS pt INNER JOIN sys.columns AS pc ON pt.parent_object_id = pc.[object_id] AND pt.parent_column_id = pc.column_id INNER JOIN sys.columns AS rc ON pt.referenced_column_id = rc.column_id AND pt.referenced_object_id = rc.[object_id]";
                        SqlCommand foreignKeyCmd = new SqlCommand(foreignKeyQuery, ms);
                        
                        SqlDataReader foreignKeyReader = foreignKeyCmd.ExecuteReader();

                        ArrayList foreignKey = new ArrayList();
                        string alterQuery = "";
                        while (foreignKeyReader.Read())
                        {

                            // foreignKey holds key name, referencing table, referencing column,
                            // referenced table and referenced column at positions 0 to 4.
                            foreignKey.Add(foreignKeyReader[0]);
                            foreignKey.Add(foreignKeyReader[1]);
                            foreignKey.Add(foreignKeyReader[2]);
                            foreignKey.Add(foreignKeyReader[3]);
                            foreignKey.Add(foreignKeyReader[4]);

                                // Key names over 64 characters keep their first 63.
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

                            // In this variant the statement ends after REFERENCES with no ON
                            // DELETE or ON UPDATE clause, so MySQL's default referential actions
                            // apply. For example: "Alter table `hr.staff` ADD FOREIGN KEY
                            // fk_staff_dept(`deptid`) REFERENCES `hr.dept`(`id`)".
                            alterQuery = "Alter table `" + foreignKey[1].ToString().Replace("[", "").Replace("]", "")+ "` ADD FOREIGN KEY " + foreignKey[0] + "(`" + foreignKey[2].ToString().Replace("[", "").Replace("]", "") + "`) REFERENCES `" + foreignKey[3].ToString().Replace("[", "").Replace("]", "") + "`(`" + foreignKey[4].ToString().Replace("[", "").Replace("]", "") + "`) ";
                            MySqlCommand alterCmd = new MySqlCommand(alterQuery, my);
                        try
                        {

                            // A rejected key only resets the wait cursor, and the next key is
                            // tried.
                            alterCmd.ExecuteNonQuery();
                        }
                        catch
                        {
                            Application.UseWaitCursor = false;
                        }
                            alterQuery = "";
                            foreignKey.Clear();
                            Application.DoEvents();



                            // fn_no == 1 ends the key loop and is reset.
                            if (fn_no == 1)
                            {
                                fn_no = 0;
                                break;
                            }


                           }
                    
                        // my is reopened and ms is closed before the procedure step.
                        if (my.State == ConnectionState.Open)
                            my.Close();
                        if (my.State == ConnectionState.Closed)
                            my.Open();
                        if (ms.State == ConnectionState.Open)
                            ms.Close();
                      
                        
                    }//schema true
                    else
                    {
                        // Without radioButton1, table names lose their schema so that they match
                        // the tables created in that mode.
                        if (ms.State == ConnectionState.Open)
                            ms.Close();
                        if (ms.State == ConnectionState.Closed)
                            ms.Open();
                       
                        string foreignKeyQuery = "SELECT FK = OBJECT_NAME(pt.constraint_object_id),Referencing_table = QUOTENAME(OBJECT_SCHEMA_NAME(pt.parent_object_id)) + '.' + QUOTENAME(OBJECT_NAME(pt.parent_object_id)),Referencing_col = QUOTENAME(pc.name), Referenced_table = QUOTENAME(OBJECT_SCHEMA_NAME(pt.referenced_object_id)) + '.' + QUOTENAME(OBJECT_NAME(pt.referenced_object_id)),Referenced_col = QUOTENAME(rc.name) FROM sys.foreign_key_columns AS pt INNER JOIN sys.columns AS pc ON pt.parent_object_id = pc.[object_id] AND pt.parent_column_id = pc.column_id INNER JOIN sys.columns AS rc ON pt.referenced_column_id = rc.column_id AND pt.referenced_object_id = rc.[object_id]";
                        SqlCommand foreignKeyCmd = new SqlCommand(foreignKeyQuery, ms);
                        SqlDataReader foreignKeyReader = foreignKeyCmd.ExecuteReader();

                        ArrayList foreignKey = new ArrayList();
                        string alterQuery = "";
                        while (foreignKeyReader.Read())
                        {

                            foreignKey.Add(foreignKeyReader[0]);
                            foreignKey.Add(foreignKeyReader[1]);
                            foreignKey.Add(foreignKeyReader[2]);
                            foreignKey.Add(foreignKeyReader[3]);
                            foreignKey.Add(foreignKeyReader[4]);


                            // The text up to and including the first dot goes, so '[hr].[staff]'
                            // becomes '[staff]'.
                            if (foreignKey[1].ToString().Contains(".") == true)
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
                            // The referenced table loses its schema the same way.
                            if (foreignKey[3].ToString().Contains(".") == true)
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
                            // For example, "Alter table `staff` ADD FOREIGN KEY
                            // fk_staff_dept(`deptid`) REFERENCES `dept`(`id`)", with no cascade
                            // clause.
                            alterQuery = "Alter table `" + foreignKey[1].ToString().Replace("[", "").Replace("]", "").Replace("dbo.", "") + "` ADD FOREIGN KEY " + foreignKey[0] + "(`" + foreignKey[2].ToString().Replace("[", "").Replace("]", "") + "`) REFERENCES `" + foreignKey[3].ToString().Replace("[", "").Replace("]", "").Replace("dbo.", "") + "`(`" + foreignKey[4].ToString().Replace("[", "").Replace("]", "") + "`) ";
                            MySqlCommand alterCmd = new MySqlCommand(alterQuery, my);
                        try
                        {

                            // A failure only resets the wait cursor.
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
                                //for all foreign keys loop
                            
                        }

                        // Both connections are reset before the procedure step.
                        if (my.State == ConnectionState.Open)
                            my.Close();
                        if (my.State == ConnectionState.Closed)
                            my.Open();
                        if (ms.State == ConnectionState.Open)
                            ms.Close();
                        
                    }

                }//try wala
                catch
                {
                }



                // When connection_check.st_properties is 1, dbo procedures are converted the same
                // way as in the other variant.
                if (connection_check.st_properties == 1)
                {

                    //proc part

                    try
                    {
                        // my is closed and opened again, and ms is opened, so that the listing
                        // query starts on a fresh connection.
                        if (my.State == ConnectionState.Open)
                            my.Close();
                        if (my.State == ConnectionState.Closed)
                            my.Open();
                        if (ms.State == ConnectionState.Open)
                            ms.Close();
                        if (ms.State == ConnectionState.Closed)
                            ms.Open();

       

                        ArrayList procedures = new ArrayList();

                        // User procedures only: type 'P', with names not matching 'sp_%' or
                        // 'dt_%', in name order.
                        SqlCommand procListCmd = new SqlCommand("  SELECT name FROM sys.procedures WHERE [type] = 'P' AND name NOT LIKE 'sp_%' AND name NOT LIKE 'dt_%' ORDER BY name ASC;");
                        procListCmd.Connection = ms;

                    
                        SqlDataReader procListReader = procListCmd.ExecuteReader();
                        while (procListReader.Read())
                        {

                            procedures.Add(procListReader[0].ToString());
                        }

                        // Closing ms after the listing releases its reader before each procedure's
                        // own query.
                        if (ms.State == ConnectionState.Open)
                            ms.Close();
                        for (int procIndex = 0; procIndex < procedures.Count; procIndex++)

                        {
                            try
                            {




                            // progressBar1's range is reset to window_auth_value through the
                            // procedure count, and its value is left unchanged.
                            progressBar1.Minimum = window_auth_value;
                            progressBar1.Maximum = procedures.Count;




                            if (ms.State == ConnectionState.Closed)
                                ms.Open();

                            string procName = procedures[procIndex].ToString();

                            // The definition is read under dbo, as OBJECT_ID('dbo.' + name). A
                            // missing row leaves procText empty, which makes a later step throw
                            // and report the procedure.
                            SqlCommand definitionCmd = new SqlCommand("SELECT definition FROM sys.sql_modules WHERE [object_id] = OBJECT_ID(@procName)");
                            definitionCmd.Parameters.AddWithValue("@procName", "dbo." + procName);
                            definitionCmd.Connection = ms;

                            SqlDataReader definitionReader = definitionCmd.ExecuteReader();
                            string procText = "";
                            // A read definition gets a leading newline and its reader is closed,
                            // freeing ms.
                            if (definitionReader.Read())
                            {
                                procText = procText + "\n";
                                procText = procText + definitionReader[0].ToString();
                                definitionReader.Close();
                            }

                            //avoid keywords of mysql and mssql.
                            char[] chars = procText.ToCharArray();
                            // The text is lowercased so the patterns below can be lowercase.
                            procText = "";
                            foreach (char ch in chars)

                            {
                                procText = procText + char.ToLower(ch);

                            }



                            string nocountOnText = "";
                            // Lines with "set nocount on;" become # comments.
                            if (procText.Contains("set nocount on;") == true)
                            {
                                string line = "";
                                System.IO.StringReader reader = new System.IO.StringReader(procText);
                                while ((line = reader.ReadLine()) != null)
                                {
                                    if (line.Contains("set nocount on;") == true)
                                    {
                                        line = "# " + line + "\n";

                                    }
                                    nocountOnText = nocountOnText + line + Environment.NewLine;

                                }
                                nocountOnText = nocountOnText + Environment.NewLine;

                                procText = nocountOnText;

                            }

                            string nocountOffText = "";
                            // Lines with "set nocount off;" become # comments too.
                            if (procText.Contains("set nocount off;") == true)
                            {
                                string line = "";
                                System.IO.StringReader reader = new System.IO.StringReader(procText);
                                while ((line = reader.ReadLine()) != null)
                                {
                                    if (line.Contains("set nocount off;") == true)
                                    {
                                        line = "# " + line + "\n";

                                    }
                                    nocountOffText = nocountOffText + line + Environment.NewLine;

                                }
                                nocountOffText = nocountOffText + Environment.NewLine;

                                procText = nocountOffText;

                            }






                            //Chekcing begin present in not.

                            int beginIndex = procText.IndexOf("begin");
                            // Without a begin, "begin" is inserted three characters after the
                            // first "as" and the header rewrites cover the whole text.
                            if (beginIndex == -1)
                            {

                                int asIndex = procText.IndexOf("as");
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
                                // With a begin, only the header before it loses dbo, @, dots,
                                // brackets, with and caller, and the body is reattached after a
                                // newline.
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








                            //For EXEC command

                            if (procText.Contains("execute") == true)
                            {
                                // Each execute line becomes "call <name> (<arg> )" from its first
                                // three words.
                                string line = "";
                                string calls = "";
                                System.IO.StringReader reader = new System.IO.StringReader(procText);
                                while ((line = reader.ReadLine()) != null)
                                {
                                    if (line.Contains("execute") == true)
                                    {
                                        string[] words;
                                        string[] delimiters = { " " };


                                        words = line.Split(delimiters, System.StringSplitOptions.RemoveEmptyEntries);

                                        // "execute logevent @msg" becomes "call logevent (@msg )".
                                        // With fewer than three words, indexing throws and the
                                        // procedure is reported.
                                        line = words[0].Replace("execute", "call");
                                        line = line + " " + words[1] + " ";
                                        line = line + "(" + words[2] + " ";
                                        line = line + ")";

                                    }


                                    calls = calls + line + Environment.NewLine;
                                }

                                procText = calls;


                            }
                            if (procText.Contains("exec") == true)
                            {
                                // Lines still containing exec, now only the short form, are
                                // rewritten the same way.
                                string line = "";
                                string calls = "";
                                System.IO.StringReader reader = new System.IO.StringReader(procText);
                                while ((line = reader.ReadLine()) != null)
                                {
                                    if (line.Contains("exec") == true)
                                    {
                                        string[] words;
                                        string[] delimiters = { " " };


                                        words = line.Split(delimiters, System.StringSplitOptions.RemoveEmptyEntries);

                                        line = words[0].Replace("exec", "call");
                                        line = line + " " + words[1] + " ";
                                        line = line + "(" + words[2] + " ";
                                        line = line + ")";

                                    }


                                    calls = calls + line + Environment.NewLine;
                                }

                                procText = calls;


                            }





                            //Change from MSSQL to mysql syntax like @,datetime

                            procText = procText.Replace("@", " ");
                            // The remaining dots are deleted after @ has been blanked.
                            procText = procText.Replace(".", "");


                            // Brackets become backticks.
                            procText = procText.Replace("[", "`");
                            procText = procText.Replace("]", "`");

                            // The type and function replacements run in the same order as in the
                            // other variant, which decides results such as bit ending as "tinyint
                            // unsigned".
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
                            // Only the standalone word text becomes longtext; longtext made from
                            // ntext is not matched again.
                            procText = Regex.Replace(procText, @"\btext\b", "longtext");
                            // timestamp is replaced before utc_timestamp() and timestampdiff
                            // appear, so those survive.
                            procText = procText.Replace("timestamp", "binary(8)");
                            procText = procText.Replace("tinyint", "tinyint unsigned");
                            procText = procText.Replace("uniqueidentifier", "char(16)");
                            procText = procText.Replace("varbinary(max)", "longblob");
                            procText = procText.Replace("varchar(max)", "longtext");
                            procText = procText.Replace("xml", "longtext");
                            procText = procText.Replace("datediff", "timestampdiff");
                            procText = procText.Replace("getutcdate()", "utc_timestamp()");
                            procText = procText.Replace("isnull", "ifnull");
                            // len and stuff are replaced only as whole words.
                            procText = Regex.Replace(procText, @"\blen\b", "length");
                            procText = Regex.Replace(procText, @"\bstuff\b", "insert");

                            procText = procText.Replace("indentity", "auto_increment");

                            procText = procText.Replace("primary key clustered", "primary key");

                            // "else if" becomes ELSEIF, which the block pass uses to tell the
                            // branches apart.
                            if (procText.Contains("else if") == true)
                            {
                                procText = procText.Replace("else if", "elseif");
                            }

                            // Whole-word go separators are removed.
                            procText = Regex.Replace(procText, @"\bgo\b", string.Empty);
                            procText = procText.Replace("identity", "auto_increment");

                            // break and continue are deleted.
                            procText = procText.Replace("break", "");

                            procText = procText.Replace("break;", "");
                            procText = procText.Replace("continue", "");
                            procText = procText.Replace("continue;", "");
                            // return is commented out with #.
                            procText = procText.Replace("return", "# return");
                            procText = procText.Replace("return;", "# return");

                            //### End Try

                            if (procText.Contains("begin try") && procText.Contains("end catch"))
                            {

                                // The span from the last "begin try" to the first "end catch" is
                                // cut. A negative span throws, and the procedure is reported and
                                // skipped.
                                int tryIndex = procText.LastIndexOf("begin try");
                                int catchIndex = procText.IndexOf("end catch");
                                try
                                {
                                    procText = procText.Remove(tryIndex, catchIndex - tryIndex);
                                }
                                catch (Exception ex)
                                {
                                    conversion_error(procName, ex);
                                    continue;
                                }
                                procText = procText.Replace("end catch", string.Empty);
                            }


                            // check for @@error atttribute


                            if (procText.Contains("@@error") || procText.Contains("rowcount"))
                            {
                                // Procedures whose text contains @@error or rowcount are skipped
                                // silently.
                                continue;
                            }








                            // Procedures mentioning transaction get the transaction pass: print
                            // becomes select, and the lines are rewritten one by one.
                            if (procText.Contains("transaction") == true)
                            {

                                procText = procText.Replace("print", " select");

                                System.IO.StringReader reader = new System.IO.StringReader(procText);
                                int beginCount = 0;
                                string transactionText = "";
                                string line;

                                // Lines are copied until the first non-blank line with neither
                                // create nor begin, and the inner loop then handles the rest of
                                // the text.
                                while ((line = reader.ReadLine()) != null)
                                {
                                    int count = 0;
                                    foreach (char c in line)
                                    {
                                        if (!Char.IsWhiteSpace(c))
                                        {
                                            count++;
                                        }
                                    }

                                    if (line.Contains("create") == false && count != 0)
                                    {
                                        if (line.Contains("begin") == false)
                                        {
                                            while ((line = reader.ReadLine()) != null)
                                            {
                                                int count1 = 0;
                                                foreach (char c in line)
                                                {
                                                    if (!Char.IsWhiteSpace(c))
                                                    {
                                                        count1++;
                                                    }


                                                }
                                                if (count1 != 0)
                                                {

                                                    // The first begin line is counted and left
                                                    // unchanged.
                                                    if (beginCount == 0 && line.Contains("begin") == true)
                                                    {
                                                        beginCount = beginCount + 1;
                                                    }

                                                    else if (line.Contains("begin transaction") || line.Contains("begin tran"))
                                                    {
                                                        // Later "begin tran" or "begin transaction" lines
                                                        // become "start transaction;".
                                                        line = line.Remove(0);
                                                        line = line + "start transaction;";
                                                    }
                                                    else if (line.Contains("inserted") || line.Contains("deleted"))
                                                    {

                                                        // Lines naming inserted or deleted are commented
                                                        // out.
                                                        line = "#" + line;
                                                    }
                                                    else if (line.Contains("commit transaction") || line.Contains("commit tran") || line.Contains("commit"))
                                                    {
                                                        // Commit lines become "commit;", and rollback lines
                                                        // then become "rollback;".
                                                        line = line.Remove(0);
                                                        line = line + "commit;";
                                                    }
                                                    else if (line.Contains("rollback"))
                                                    {
                                                        line = line.Remove(0);
                                                        line = line + "rollback;";
                                                    }
                                                    transactionText = transactionText + line + Environment.NewLine;


                                                   
                                                }
                                            }


                                        }


                                    }
                                    // After the inner loop has read to the end, line is null and
                                    // only a line break is added.
                                    transactionText = transactionText + line + Environment.NewLine;

                                }
                                    transactionText = transactionText + "" + Environment.NewLine;


                                    procText = transactionText;

                                }//transaction end
                                // sysname becomes char(256) and smalldatetime becomes datetime,
                                // whether or not the transaction pass ran.
                                procText = procText.Replace("small money", "decimal(10,4)");
                                procText = procText.Replace("uniqueidentifier", "binary(16)");

                                procText = procText.Replace("sysname", "char(256)");
                                procText = procText.Replace("money", "decimal(19,4)");


                                procText = procText.Replace("smalldatetime", "datetime");



                                // The direction words input, output and out are removed as whole
                                // words.
                                procText = Regex.Replace(procText, @"\binput\b", "");


                                procText = Regex.Replace(procText, @"\boutput\b", "");
                                procText = Regex.Replace(procText, @"\bout\b", "");



                                // The text is rebuilt line by line with uniform line breaks.
                                System.IO.StringReader conditionReader = new System.IO.StringReader(procText);
                                string condition_result = "";
                                string conditionLine;
                                while ((conditionLine = conditionReader.ReadLine()) != null)
                                {
                                    condition_result = condition_result + conditionLine + Environment.NewLine;

                                }

                                // With a cursor present, "next from" is removed, leaving "fetch
                                // c into v".
                                if (condition_result.Contains("cursor") == true)
                                {
                                    condition_result = condition_result.Replace("next from", " ");
                                }
                                procText = condition_result;


                                // print becomes select.
                                procText = procText.Replace("print", "select ");






                                //check math with begin while and end while




                                Stack sStack = new Stack();


                                // The block pass converts begin/end after if, elseif, while and
                                // else, using sStack for the closing text.
                                System.IO.StringReader procReader = new System.IO.StringReader(procText);
                                string convert = "";
                                string procLine;
                                string nextBlock = "";
                                while ((procLine = procReader.ReadLine()) != null)
                                {
                                    // count tells blank lines, with 0 non-whitespace characters,
                                    // from the rest.
                                    int count = 0;
                                    foreach (char c in procLine)
                                    {
                                        if (!Char.IsWhiteSpace(c))
                                        {
                                            count++;
                                        }
                                    }

                                    
                                        // Create lines and blank lines are copied unchanged by the
                                        // append at the bottom of each pass.
                                        if (procLine.Contains("create") == false && count != 0)
                                    {

                                    //checking if block
                                    if (((procLine.Contains("if") == true) && (procLine.Contains("else") == false)) || nextBlock == "if")
                                    {
                                        // The if line stays on the same output line as the then
                                        // that replaces the next begin.
                                        convert = convert + procLine;
                                        while ((procLine = procReader.ReadLine()) != null)
                                        {
                                            if (procLine.Contains("begin") == true)
                                            {
                                                procLine = procLine.Replace("begin", "then");
                                                // "end if;" is pushed for the else or while end that
                                                // will pop it.
                                                sStack.Push("end if;");
                                            }
                                            else if (procLine.Contains("end") == true)
                                            {
                                                procLine = procLine.Replace("end", "");

                                                break;
                                            }
                                            else if (procLine.Contains("else") == true || procLine.Contains("if") == true || procLine.Contains("elseif") == true)
                                            {

                                                break;
                                            }
                                            else if ((procLine.Contains(";") == false))
                                            {
                                                if (procLine.Contains("while") == true)
                                                {
                                                    break;
                                                }
                                            }

                                            convert = convert + procLine + Environment.NewLine;
                                        }


                                    }
                                    else if (procLine.Contains("elseif") == true)
                                    {

                                        // An elseif turns begin into then without pushing a
                                        // closer.
                                        convert = convert + procLine;
                                        while ((procLine = procReader.ReadLine()) != null)
                                        {
                                            int count1 = 0;
                                            foreach (char c in procLine)
                                            {
                                                if (!Char.IsWhiteSpace(c))
                                                {
                                                    count1++;
                                                }
                                            }

                                            if (count1 != 0 && procLine.Contains("begin") == true)
                                            {

                                                procLine = procLine.Replace("begin", "then");

                                            }
                                            else if (count1 != 0 && procLine.Contains("end") == true)
                                            {
                                                procLine = procLine.Replace("end", "");
                                                break;
                                            }
                                            else if (count1 != 0 && ((procLine.Contains(";") == false)))
                                            {
                                                if (procLine.Contains("if") == true)
                                                {
                                                    break;
                                                }
                                            }
                                            convert = convert + procLine + Environment.NewLine;
                                        }


                                    }





                                    //checking while block
                                    if (procLine != null && procLine.Contains("while") == true)
                                    {
                                        // In a while block begin becomes do, and the matching end
                                        // becomes "end while;" from the stack.
                                        convert = convert + procLine;
                                        while ((procLine = procReader.ReadLine()) != null)
                                        {

                                            int count1 = 0;
                                            foreach (char c in procLine)
                                            {
                                                if (!Char.IsWhiteSpace(c))
                                                {
                                                    count1++;
                                                }
                                            }

                                            if (count1 != 0 && procLine.Contains("begin") == true)
                                            {
                                                // "end while;" is pushed for the end that closes
                                                // this loop body.
                                                procLine = procLine.Replace("begin", "do");
                                                sStack.Push("end while;");
                                            }
                                            if (count1 != 0 && procLine.Contains("end") == true)
                                            {
                                                procLine = procLine.Replace("end", "");
                                                procLine = procLine + sStack.Pop();
                                                break;
                                            }
                                            else if (count1 != 0 && procLine.Contains("if") == true)
                                            {
                                                // An if inside the while hands the following lines
                                                // to the if branch by setting nextBlock.
                                                nextBlock = "if";
                                                procLine = procLine + Environment.NewLine;
                                                break;
                                            }
                                            if (count1 != 0)
                                            {
                                                convert = convert + procLine + Environment.NewLine;
                                            }
                                        }
                                       


                                    }






                                    //checking else block

                                    if (procLine != null && ((procLine.Contains("else") == true)) && (procLine.Contains("if") == false))
                                    {
                                        convert = convert + "else";
                                        while ((procLine = procReader.ReadLine()) != null)
                                        {
                                            int count1 = 0;
                                            foreach (char c in procLine)
                                            {
                                                if (!Char.IsWhiteSpace(c))
                                                {
                                                    count1++;
                                                }
                                            }

                                            if (count1 != 0 && procLine.Contains("begin") == true)
                                            {
                                                procLine = procLine.Replace("begin", "");

                                            }
                                            else if (count1 != 0 && procLine.Contains("end") == true)
                                            {
                                                procLine = procLine.Replace("end", "");
                                                procLine = procLine + sStack.Pop();
                                                break;
                                            }
                                            else if (count1 != 0 && procLine.Contains("if") == true)
                                            {
                                                break;
                                            }
                                            convert = convert + procLine + Environment.NewLine;
                                        }


                                    }









                                }
                                      convert = convert + procLine + Environment.NewLine;
                                }
                                int bodyIndex = convert.IndexOf("begin");
                                string procBody = convert;
                                procBody = procBody.Remove(0, bodyIndex);

                                if (procBody.Contains("return") == true)
                                {
                                    procBody = procBody.Replace("return", "# return");
                                }
                                if (procBody.Contains("return;") == true)
                                {
                                    procBody = procBody.Replace("return;", "# return;");

                                }
                                convert = convert.Remove(bodyIndex);
                                if (convert.Contains("as;") == true)
                                {
                                    convert = convert.Replace("as;", "");

                                }
                                else
                                {
                                    convert = convert.Replace("as", "");
                                }
                                convert = convert.Replace(";", "");


                                convert = convert + Environment.NewLine + procBody;



                                procReader.ReadToEnd();

                                if (ms.State == ConnectionState.Open)
                                    ms.Close();

                                try
                                {

                                    string connstr = " server='" + host + "'; database='" + destdb_name.Text.TrimEnd() + "';Port='" + connection_check.mysqlport + "'; uid='" + user +
                                                 "'; pwd='" + pwd + "';";
                                    using (MySqlConnection procConn = new MySqlConnection(connstr))
                                    {
                                        procConn.Open();
                                        MySqlCommand createProcCmd = new MySqlCommand();
                                        createProcCmd.Connection = procConn;
                                        createProcCmd.CommandText = convert;
                                        createProcCmd.ExecuteNonQuery();
                                        procConn.Close();
                                    }

                                }
                                catch (MySql.Data.MySqlClient.MySqlException ex)
                                {
                                    conversion_error(procName, ex);
                                }

                                convert = "";
                            





                            }
                            catch (Exception ex)
                            {
                                conversion_error(procedures[procIndex].ToString(), ex);
                            }
                        }
                        
 
                        //procend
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
                            value_verify_stop = 0;
                            lblProg.Text = "";
                            Table_Count.Text = "";
                            label4.Text = "";
                            table_list.Clear();


                        if (ms.State == ConnectionState.Open)
                            ms.Close();

                        if (my.State == ConnectionState.Open)
                            my.Close();

                }
                }

                if (error_msg_delete_db == 1)
                {
                    MessageBox.Show("Conversion interrupted. Destination database has been moved or removed.", "Message", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    error_msg_delete_db = 0;
                }
               else if(error_msg_intrrupt == 1)
                {

                    MessageBox.Show("Database Connection with destination technology has been interrupted or closed. Please check your connection details and try again.", "Message", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    error_msg_intrrupt = 0;
                }
               else if (error_msg_failed != "")
                {
                    MessageBox.Show("MS SQL To MySQL Conversion completed with errors." + error_msg_failed, "Message", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
               else
                {
                    MessageBox.Show("MS SQL To MySQL Conversion completed Successfully.", "Message", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }



            msg = "";
                    value_verify_stop = 0;
                    stop = 0;
                    fn_no = 0;
                    values_verify = 0;
                    counter = 0;

                    groupBox1.Enabled = true;
                    groupBox2.Enabled = true;
                    


                    //Clear Check List
                    for (int i = 0; i < chktb.Items.Count; i++)
                    {
                        chktb.SetItemChecked(i, false);
                    }


                    
                }
    }
}
