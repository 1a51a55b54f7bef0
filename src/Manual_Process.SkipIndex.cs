/*
 * Copies the tables checked in chktb from the selected SQL Server database into the MySQL database
 * named in destdb_name, then recreates views and stored procedures when the form's flags ask for
 * them, by rewriting their SQL Server text. Connection details come from the form's text boxes. ms
 * (SQL Server) is opened and closed around individual queries, while con (MySQL) stays open for
 * the table work. For each table the method reads the column schema, builds and runs a CREATE
 * TABLE statement, then copies up to ten rows, one SELECT and one INSERT per row. The loops poll
 * shared fields such as stop, value_verify_stop, values_verify and fn_no after
 * Application.DoEvents lets pending UI events run; errors go to conversion_error and the work
 * moves on.
 */
using System;
using System.IO;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using System.Data.SqlClient;
using MySql.Data.MySqlClient;


namespace MsSqlToMySql
{
    public partial class Manual_Process : Form
    {

        public void skip_index()
        {           
            // Declared outside the try so the outer catch can close whichever connections were
            // created; the null-conditional closes there cover a failure that happens before
            // either one exists.
            SqlConnection ms = null;
            MySqlConnection con = null;
            try
            {
                // These three progress labels are hidden again by the stop branches and cleared by
                // the reset blocks at the end.
                Table_Count.Visible = true;
                lblProg.Visible = true;
                label4.Visible = true;

                string servername = Mysql_servername.Text;
                string userid = Mysql_username.Text;
                string password = Mysql_Password.Text;
                string msserver = MsServer.Text;
                string sqlservername = sqlname.Text;
                string sqlusername = sqluser.Text;
                string sqlpassword = sqlpass.Text;
                // Each check tests for either quote character but doubles only single quotes, so
                // O'Brien becomes O''Brien and still fits inside the single-quoted value of the
                // connection string built below.
                if (userid.Contains("'") || userid.Contains("\""))
                {
                    userid = userid.Replace("'", "''");
                }
                if (servername.Contains("'") || servername.Contains("\""))
                {
                    servername = servername.Replace("'", "''");
                }
                if (password.Contains("'") || password.Contains("\""))
                {
                    password = password.Replace("'", "''");
                }
                // These checks read the control's Text while editing the local copy; both hold the
                // same string at this point, so the result is the same.
                if (MsServer.Text.Contains("'") || MsServer.Text.Contains("\""))
                {
                    msserver = msserver.Replace("'", "''");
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

                // An empty SQL Server user box selects Windows authentication with the MsServer
                // name; otherwise the sqlname server is used with a SQL login. ms is only
                // constructed here and is opened later, query by query, whereas con is opened
                // immediately and carries the CREATE and INSERT statements.
                if (sqlname.Text != "")
                {
                    ms = new SqlConnection("Data Source='" + sqlservername.Trim() + "'; Initial Catalog='" + lstdb.SelectedItem.ToString() + "' ; UID='" + sqlusername + "' ; Password='" + sqlpassword + "'");
                    // Trailing spaces are trimmed from the destination database name, and the port
                    // comes from the shared connection_check.mysqlport setting.
                    con = new MySqlConnection(" server='" + servername + "'; database='" + destdb_name.Text.TrimEnd() + "';Port='" + connection_check.mysqlport + "'; uid='" + userid + "'; pwd='" + password + "';");
                    con.Open();
                }
                else
                {
                    ms = new SqlConnection("Data Source='" + msserver.Trim() + "'; Initial Catalog='" + lstdb.SelectedItem.ToString() + "' ;Integrated Security=True");
                    con = new MySqlConnection(" server='" + servername + "'; database='" + destdb_name.Text.TrimEnd() + "'; Port='" + connection_check.mysqlport + "'; uid='" + userid + "'; pwd='" + password + "';");
                    con.Open();
                }

                /// Convert Tables
                List<string> table_list = new List<string>();
                // The bar maximum is the number of checked tables, but each pass sets its value to
                // the zero-based index, so the bar reaches count minus one.
                progressBar1.Minimum = 0;
                progressBar1.Maximum = chktb.CheckedItems.Count;
                // Each pass handles the u-th checked table; a failure in one table is reported and
                // the loop continues with the next, unless a stop flag or a stopped server ends
                // it.
                for (int u = 0; u <= chktb.CheckedItems.Count - 1; u++)
                {
                    // counter counts the rows attempted for this table and is checked in the row
                    // loop below, so resetting it here gives every table the same ten-row limit.
                    counter = 0;
                    // DoEvents lets queued clicks run, so the stop flags checked next can change
                    // between tables.
                    System.Windows.Forms.Application.DoEvents();
                    // A value of 2 is set by the row loop when it sees value_verify_stop at 1. The
                    // request therefore takes effect here, before the next table, and the flag is
                    // put back to 0.
                    if (value_verify_stop == 2) //stoped other-wise it work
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
                    // Unlike value_verify_stop, the stop flag is not reset in this method, so it
                    // stays at 1 after the loop ends.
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
                        progressBar1.Show();
                        progressBar2.Show();
                        button4.Visible = true;
                        button5.Visible = true;
                        // For u = 2 with five checked tables the label reads "3 of 5 Table(s) are
                        // converted.", counting the table about to be processed.
                        Table_Count.Text = (u + 1) + " of " + chktb.CheckedItems.Count + " Table(s) are converted.";
                        progressBar1.Value = u;
                        // The name is added before anything can skip the table, so table_list[u]
                        // always belongs to the u-th checked item even after an earlier table was
                        // skipped.
                        table_list.Add(chktb.CheckedItems[u].ToString().ToLower());

                        // Only the part after the first dot is bracketed: "sales.orders" becomes
                        // "sales.[orders]" and "orders" becomes "[orders]". The schema part stays
                        // unbracketed, and dot is reused below to split schema and table.
                        int dot = table_list[u].IndexOf(".");
                        if (dot == -1)
                        {
                            table_list[u] = "[" + table_list[u] + "]";
                        }
                        else
                        {
                            table_list[u] = table_list[u].Remove(dot + 1) + "[" + table_list[u].Remove(0, dot + 1) + "]";
                        }

                        // SELECT * is used here only so FillSchema can read the column set and
                        // each column's AllowDBNull; no rows are fetched by this adapter.
                        SqlDataAdapter schemaAdapter = new SqlDataAdapter(new SqlCommand("select * from " + table_list[u], ms));
                        DataTable schemaTable = new DataTable();
                        DataSet schemaSet = new DataSet();
                        schemaSet.EnforceConstraints = true;
                        try
                        {
                            // FillSchema opens ms itself when it is closed and closes it
                            // afterwards; SchemaType.Mapped applies the adapter's (empty) table
                            // mappings.
                            schemaAdapter.FillSchema(schemaSet, SchemaType.Mapped);
                            schemaTable = schemaSet.Tables[0];
                        }
                        catch (Exception ex)
                        {
                            // A table whose schema cannot be read is reported and skipped before
                            // any MySQL statement is built for it.
                            conversion_error(chktb.CheckedItems[u].ToString(), ex);
                            continue;
                        }
                        schemaAdapter.Dispose();
                        if (ms.State == ConnectionState.Open)
                        {
                            ms.Close();
                        }

                        // Brackets are stripped for the MySQL name, so "sales.[orders]" becomes
                        // "sales.orders", and names of 63 or more characters keep only their first
                        // 63.
                        string tableName = table_list[u].Replace("[", string.Empty).Replace("]", string.Empty).Trim();
                        if (tableName.Length >= 63)
                        {
                            tableName = tableName.Remove(63);
                        }
                        // With radioButton1 unchecked the schema prefix is dropped ("sales.orders"
                        // becomes "orders"); with it checked the dotted name is kept inside one
                        // pair of backticks as a single identifier.
                        if (!radioButton1.Checked)
                        {
                            int schemaDot = tableName.IndexOf(".");
                            if (schemaDot != -1)
                            {
                                tableName = tableName.Remove(0, schemaDot + 1);
                            }
                        }
                        string createQuery = "Create Table  `" + tableName.TrimEnd() + "` (";

                        #region Column types
                        ArrayList dataTypes = new ArrayList();
                        ArrayList lengths = new ArrayList();
                        // Brackets become spaces instead of being removed, so character positions
                        // stay unchanged and the dot index found earlier still applies:
                        // "sales.[orders]" turns into "sales. orders ", Remove(0, 6) leaves "
                        // orders ", and Trim gives "orders".
                        string columnTable = table_list[u].Replace("[", " ").Replace("]", " ").Trim();
                        if (dot != -1)
                        {
                            columnTable = columnTable.Remove(0, dot + 1);
                        }
                        columnTable = columnTable.Trim();
                        // Column types and lengths come back in ordinal order, which is what lets
                        // them be paired by position with the schema columns below. The schema
                        // parameter defaults to "dbo" when the checked name has no schema part.
                        SqlCommand columnCmd = new SqlCommand("select data_type,character_maximum_length  from information_schema.columns where  table_name = @table_name and table_schema = @table_schema order by ordinal_position ;", ms);
                        columnCmd.Parameters.AddWithValue("@table_name", columnTable);
                        columnCmd.Parameters.AddWithValue("@table_schema", dot == -1 ? "dbo" : table_list[u].Remove(dot));
                        // ms must be opened here because ExecuteReader, unlike FillSchema, does
                        // not open the connection itself. The reader is left open until ms is
                        // closed below.
                        ms.Open();
                        SqlDataReader columnReader = columnCmd.ExecuteReader();
                        while (columnReader.Read())
                        {
                            dataTypes.Add(columnReader[0].ToString());
                            // character_maximum_length is NULL for non-character types, so those
                            // entries become empty strings here.
                            lengths.Add(columnReader[1].ToString());
                        }

                        // Each row maps a SQL Server type name to a MySQL type. Only whole list
                        // entries are matched, so "decimal" does not change "smalldecimal". Types
                        // missing from the table, such as varchar or int, pass through unchanged.
                        string[,] typeMap =
                        {
                            { "tinyint", "int" },
                            { "geography", "blob" },
                            { "bit", "tinyint" },
                            { "sysname", "varchar(160)" },
                            { "numeric", "double" },
                            { "image", "longblob" },
                            { "binary", "blob" },
                            { "ntext", "text" },
                            { "smalldecimal", "float" },
                            { "xml", "longtext" },
                            { "sql_variant", "blob" },
                            { "smallmoney", "double" },
                            { "money", "double" },
                            { "timestamp", "blob" },
                            { "hierarchyid", "varchar(255)" },
                            { "decimal", "float" },
                            { "datetime2", "datetime" },
                            { "smalldatetime", "datetime" },
                            { "datetimeoffset", "datetime" }
                        };
                        // The table is applied row by row in order. tinyint is turned into int
                        // before bit is turned into tinyint, so a bit column ends up as tinyint
                        // and not int. The inner while replaces every column of the current type.
                        for (int m = 0; m < typeMap.GetLength(0); m++)
                        {
                            int index;
                            while ((index = dataTypes.IndexOf(typeMap[m, 0])) != -1)
                            {
                                dataTypes[index] = typeMap[m, 1];
                            }
                        }
                        if (ms.State == ConnectionState.Open)
                        {
                            ms.Close();
                        }
                        #endregion

                        #region Column definitions
                        // Schema columns and information_schema rows are paired by position
                        // through columnIndex; schema columns beyond the number of rows read get
                        // no definition. size is not reset per column and changes only when a
                        // length is present.
                        int columnIndex = 0;
                        int size = 0;
                        foreach (DataColumn column in schemaTable.Columns)
                        {
                            if (columnIndex < dataTypes.Count)
                            {
                                try
                                {
                                    string lengthText = lengths[columnIndex].ToString();
                                    if (lengthText != "")
                                    {
                                        size = Convert.ToInt32(lengthText);
                                    }
                                    string dataType = dataTypes[columnIndex].ToString().ToLower();
                                    object columnType = null;
                                    object columnLength = lengths[columnIndex];
                                    // Character types longer than 255 trigger a choice, made
                                    // through the Constraint_limit dialog unless message_value is
                                    // 4 and read back from connection_check.constraint_value.
                                    // Lengths of -1 never reach this branch.
                                    if ((dataType == "varchar" || dataType == "nvarchar" || dataType == "char" || dataType == "nchar") && size >= 256)
                                    {
                                        if (connection_check.message_value != 4)
                                        {
                                            Constraint_limit limit = new Constraint_limit();
                                            limit.ShowDialog();
                                        }
                                        // Choice 1 keeps varchar and nvarchar at their original
                                        // length and turns char and nchar into text with that
                                        // length, e.g. char(300) becomes text(300).
                                        if (connection_check.constraint_value == 1)
                                        {
                                            if (dataType == "char" || dataType == "nchar")
                                            {
                                                columnType = "text";
                                            }
                                            else
                                            {
                                                columnType = dataTypes[columnIndex];
                                            }
                                        }
                                        else if (connection_check.constraint_value == 2)
                                        {
                                            size = 255;
                                            columnType = dataTypes[columnIndex];
                                            columnLength = size;
                                        }
                                        else if (connection_check.constraint_value == 3)
                                        {
                                            if (dataType == "char" || dataType == "nchar")
                                            {
                                                columnType = "text";
                                            }
                                            else
                                            {
                                                columnType = dataType.Replace("varchar", "text");
                                            }
                                        }
                                    }
                                    else
                                    {
                                        columnType = dataTypes[columnIndex];
                                    }
                                    if (columnType != null)
                                    {
                                        // This produces a fragment such as " `name` varchar(50) ".
                                        // An empty length gives "()", which the clean-up passes
                                        // below remove.
                                        createQuery = createQuery + " `" + column.ColumnName.ToLower().Trim() + "` " + columnType + "(" + columnLength + ") ";
                                    }
                                }
                                catch
                                { }
                                // AllowDBNull comes from FillSchema, so NOT NULL follows the
                                // source table's column definition.
                                if (!column.AllowDBNull)
                                {
                                    createQuery += " Not Null,";
                                }
                                else
                                {
                                    createQuery += "Null,";
                                }
                                columnIndex++;
                            }
                        }
                        #endregion

                        // These passes drop a few specific length suffixes. (-1) becomes (3999), a
                        // marker that later passes turn into the final type, so varchar(-1) ends
                        // up as longtext.
                        createQuery = createQuery.Replace("(2147483647)", "");
                        createQuery = createQuery.Replace("()", "");
                        createQuery = createQuery.Replace("(-1)", "(3999)");
                        createQuery = createQuery.Replace("(892)", "");
                        createQuery = createQuery.Replace("(1073741823)", "");
                        dataTypes.Clear();
                        // Together with the TrimEnd below, this replaces the final comma with the
                        // closing parenthesis: "... Null," becomes "... Null ,", then "... Null
                        // )".
                        createQuery = createQuery.TrimEnd(',', '\n') + " ,";
                        if (ms.State == ConnectionState.Open)
                        {
                            ms.Close();
                        }
                        createQuery = createQuery.TrimEnd(',') + ")";
                        // Lowercasing the whole statement makes the later Replace calls match
                        // regardless of how the types were spelled, and makes every MySQL column
                        // name lowercase.
                        createQuery = createQuery.ToLower();
                        createQuery = createQuery.Replace("()", "");
                        createQuery = createQuery.Replace("(0)", "");
                        createQuery = createQuery.Replace("blob(3999)", "blob");
                        createQuery = createQuery.Replace("ntext", "text");
                        createQuery = createQuery.Replace("uniqueidentifier", "varchar(64)");
                        createQuery = createQuery.Replace("varbinary(3999)", "longblob");
                        createQuery = createQuery.Replace("varbinary(-1)", "longblob");
                        createQuery = createQuery.Replace("longtext(3999)", "longtext");

                        // The server version is read again for every table. Only the major number
                        // is kept: "8.0.33" gives "8", and a version with no dot keeps its first
                        // character. If no row is read, Convert.ToInt32 on the empty string
                        // throws, and the per-table catch reports it.
                        string version = "";
                        MySqlCommand versionCmd = new MySqlCommand("Select Version();", con);
                        MySqlDataReader versionReader = versionCmd.ExecuteReader();
                        if (versionReader.Read())
                        {
                            version = versionReader[0].ToString();
                            int version_dot = version.IndexOf(".");
                            version = version_dot > 0 ? version.Remove(version_dot) : version.Remove(1);
                        }
                        // Closing con ends the open version reader, which would otherwise keep the
                        // connection busy for the CREATE TABLE command. Reopening makes con usable
                        // again.
                        con.Close();
                        con.Open();
                        // Servers older than major version 5 get text in place of geometry and
                        // varchar in place of nvarchar. Newer servers keep geometry, and both
                        // branches map the (3999) marker on the varchar types to longtext.
                        if (Convert.ToInt32(version) < 5)
                        {
                            createQuery = createQuery.Replace("geometry(3999)", "text");
                            createQuery = createQuery.Replace("nvarchar(3999)", "longtext");
                            createQuery = createQuery.Replace("varchar(3999)", "longtext");
                            createQuery = createQuery.Replace("nvarchar", "varchar");
                        }
                        else
                        {
                            createQuery = createQuery.Replace("geometry(3999)", "geometry");
                            createQuery = createQuery.Replace("nvarchar(3999)", "longtext");
                            createQuery = createQuery.Replace("varchar(3999)", "longtext");
                        }

                        lblProg.Refresh();
                        lblProg.Text = table_list[u].Replace("[", "").Replace("]", "") + ":Table Conversion in progress, Please wait. ";
                        MySqlCommand createCmd = new MySqlCommand(createQuery, con);
                        if (con.State == ConnectionState.Closed)
                        {
                            con.Open();
                        }
                        try
                        {
                            // If the CREATE TABLE fails, for example because the table already
                            // exists, the catch below reports it, and none of the table's rows are
                            // copied.
                            createCmd.ExecuteNonQuery();
                            schemaTable.Dispose();

                            #region Copy rows
                            int rowCount = 0;
                            if (ms.State == ConnectionState.Open)
                            {
                                ms.Close();
                            }
                            if (ms.State == ConnectionState.Closed)
                            {
                                ms.Open();
                            }
                            // The count uses the bracketed SQL Server name, e.g. "select count(*)
                            // from sales.[orders]". If no row comes back, rowCount stays 0 and the
                            // row loop does nothing.
                            SqlCommand countCmd = new SqlCommand("select count(*) from " + table_list[u].TrimEnd(), ms);
                            SqlDataReader countReader = countCmd.ExecuteReader();
                            if (countReader.HasRows && countReader.Read())
                            {
                                rowCount = Convert.ToInt32(countReader[0]);
                                countReader.Close();
                            }
                            if (ms.State == ConnectionState.Open)
                            {
                                ms.Close();
                            }

                            progressBar2.Minimum = 0;
                            progressBar2.Maximum = rowCount;
                            // Rows are fetched one by one by their position. Because counter
                            // passes 10 on the eleventh row, a table of 25 rows has rows 1 to 10
                            // inserted and stops at row 11.
                            for (int rowNumber = 1; rowNumber <= rowCount; rowNumber++)
                            {
                                counter++;
                                if (counter > 10)
                                {
                                    break;
                                }
                                System.Windows.Forms.Application.DoEvents();
                                // values_verify set to 1 ends only this table's row loop and is
                                // reset; the next table still runs.
                                if (values_verify == 1)
                                {
                                    values_verify = 0;
                                    break;
                                }
                                // A first stop request ends the current table's rows and is raised
                                // to 2, which the table loop acts on before its next table.
                                if (value_verify_stop == 1)
                                {
                                    value_verify_stop = 2;
                                    break;
                                }
                                progressBar2.Value = rowNumber;
                                label4.Text = "Table row conversion in progress:" + rowNumber;

                                // ROW_NUMBER numbers the rows, and the WHERE keeps only the one
                                // equal to rowNumber, so each query returns at most one row. The
                                // added RowNum column is dropped below so the remaining columns
                                // line up with the created table.
                                SqlCommand rowCmd = new SqlCommand("SELECT *FROM (SELECT *, ROW_NUMBER() OVER (ORDER BY @@rowcount) AS RowNum FROM " + table_list[u].TrimEnd() + ") AS MyDerivedTable WHERE MyDerivedTable.RowNum=" + rowNumber, ms);
                                DataSet rowSet = new DataSet();
                                rowSet.EnforceConstraints = true;
                                SqlDataAdapter rowAdapter = new SqlDataAdapter(rowCmd);
                                // FillSchema before Fill gives the columns their .NET types and
                                // AllowDBNull, which the type dispatch and the empty-value
                                // handling below depend on.
                                rowAdapter.FillSchema(rowSet, SchemaType.Mapped);
                                rowAdapter.Fill(rowSet);
                                DataTable rowTable = rowSet.Tables[0];
                                rowTable.Columns.Remove("RowNum");
                                rowAdapter.Dispose();
                                rowSet.Dispose();
                                // PostProcessData receives the table by reference, so it can
                                // change or replace it before the INSERT is built.
                                PostProcessData(ref rowTable);

                                // The break at the end of the body means only the first row is
                                // used, which matches the single row the query returns.
                                foreach (DataRow dataRow in rowTable.Rows)
                                {
                                    // VALUES is positional, with no column list, so the column
                                    // order must match the CREATE TABLE built above.
                                    string insertQuery = "Insert Into `" + tableName.TrimEnd() + "` Values (";
                                    foreach (DataColumn dataColumn in rowTable.Columns)
                                    {
                                        // DBNull turns into "", so an empty value stands for NULL
                                        // in every branch. Trailing spaces are trimmed, and single
                                        // quotes are doubled for the quoted literals.
                                        string value = dataRow[dataColumn].ToString().TrimEnd().Replace("'", "''");
                                        string typeName = dataColumn.DataType.Name;
                                        // Columns typed Object are written unquoted, so their text
                                        // must already be a valid MySQL literal.
                                        if (typeName == "Object")
                                        {
                                            if (value == "")
                                            {
                                                insertQuery += " Null ,";
                                            }
                                            else
                                            {
                                                insertQuery = insertQuery + " " + value + ",";
                                            }
                                        }
                                        else if (typeName == "Guid")
                                        {
                                            if (value == "")
                                            {
                                                insertQuery += " Null ,";
                                            }
                                            else
                                            {
                                                insertQuery = insertQuery + " '" + value + "' ,";
                                            }
                                        }
                                        else if (typeName == "Boolean")
                                        {
                                            if (value == "")
                                            {
                                                insertQuery += " Null ,";
                                            }
                                            else
                                            {
                                                insertQuery = insertQuery + " " + value + " ,";
                                            }
                                        }
                                        else if (typeName == "Byte")
                                        {
                                            if (value == "")
                                            {
                                                insertQuery += " Null ,";
                                            }
                                            else
                                            {
                                                insertQuery = insertQuery + " '" + value + "' , ";
                                            }
                                        }
                                        else if (typeName == "DateTime" && dataRow[dataColumn] is DateTime && ((DateTime)dataRow[dataColumn]).TimeOfDay == TimeSpan.Zero)
                                        {
                                            insertQuery = insertQuery + " '" + DateTime.Parse(value).ToString("yyyy-MM-dd") + "' ,";
                                        }
                                        else if (typeName == "DateTime" || typeName == "DateTimeOffset")
                                        {
                                            if (value == "")
                                            {
                                                insertQuery += " Null ,";
                                            }
                                            else
                                            {
                                                // The value is parsed back from its own
                                                // current-culture string and written in the
                                                // yyyy-MM-dd HH:mm:ss form that MySQL accepts.
                                                value = DateTime.Parse(value).ToString("yyyy-MM-dd HH:mm:ss");
                                                value = value.Replace("PM", "");
                                                value = value.Replace("AM", "");
                                                insertQuery = insertQuery + " '" + value + "' ,";
                                            }
                                        }
                                        else if (typeName == "TimeSpan")
                                        {
                                            if (value == "")
                                            {
                                                insertQuery += " Null ,";
                                            }
                                            else
                                            {
                                                // A TimeSpan string such as "13:45:00" parses as a
                                                // time on the current date and is written as
                                                // 13:45:00. A value that DateTime.Parse rejects
                                                // throws, and the table's catch ends its row
                                                // copying.
                                                value = DateTime.Parse(value).ToString("HH:mm:ss");
                                                value = value.Replace("PM", "");
                                                value = value.Replace("AM", "");
                                                insertQuery = insertQuery + " '" + value + "' ,";
                                            }
                                        }
                                        else if (typeName == "SqlGeometry")
                                        {
                                            // value still has its original case and is used for
                                            // the EMPTY and NULL checks; shape is lowercased and
                                            // drives the type checks, so the multi- forms are
                                            // tested before the plain forms whose names they
                                            // contain.
                                            string shape = dataRow[dataColumn].ToString().ToLower();
                                            if (value == "" || value.Contains("EMPTY") || value.Contains("NULL"))
                                            {
                                                insertQuery += " Null ,";
                                            }
                                            else if (shape.Contains("multipoint"))
                                            {
                                                // Text such as "multipoint ((1 2), (3 4))" loses its
                                                // parentheses, leaving "multipoint 1 2, 3 4". The
                                                // comma split counts the points minus one, and the
                                                // space split yields the name followed by
                                                // alternating x and y tokens.
                                                shape = shape.Replace("(", "");
                                                shape = shape.Replace(")", "");
                                                int pointCount = shape.Split(',').Length - 1;
                                                string[] parts = shape.Split(new string[] { " " }, StringSplitOptions.RemoveEmptyEntries);
                                                string geometry = "(multipoint(";
                                                // Each pass takes the next two tokens, trims the
                                                // trailing comma of y and emits " point(x,y),". For
                                                // the example this builds "(multipoint( point(1,2),
                                                // point(3,4)))" after the closing parentheses are
                                                // added.
                                                for (int k = 0, part = 0; k <= pointCount; k++, part += 2)
                                                {
                                                    geometry = geometry + " point(" + parts[part + 1] + "," + parts[part + 2];
                                                    geometry = geometry.TrimEnd(',').TrimEnd() + "),";
                                                    geometry = geometry.Replace("))", ")");
                                                }
                                                insertQuery += geometry.TrimEnd(',').TrimEnd() + ")),";
                                            }
                                            else if (shape.Contains("multilinestring"))
                                            {
                                                // Multilinestring, multipolygon and polygon values
                                                // keep their full text and are passed through
                                                // GeomFromText.
                                                insertQuery += "GeomFromText('" + dataRow[dataColumn].ToString() + "'),";
                                            }
                                            else if (shape.Contains("multipolygon"))
                                            {
                                                insertQuery += "GeomFromText( '" + dataRow[dataColumn].ToString() + "' ),";
                                            }
                                            else if (shape.Contains("linestring"))
                                            {
                                                // Without stripping parentheses, the first x token
                                                // keeps "(" and the last y keeps ")". For
                                                // "linestring (1 2, 3 4)" the "))" replace removes
                                                // the extra closing parenthesis, and the "(("
                                                // replace below removes the extra opening one,
                                                // giving "linestring( point(1,2), point(3,4))".
                                                int pointCount = shape.Split(',').Length - 1;
                                                string[] parts = shape.Split(new string[] { " " }, StringSplitOptions.RemoveEmptyEntries);
                                                string geometry = "linestring(";
                                                for (int k = 0, part = 0; k <= pointCount; k++, part += 2)
                                                {
                                                    geometry = geometry + " point(" + parts[part + 1] + "," + parts[part + 2];
                                                    geometry = geometry.TrimEnd(',').TrimEnd() + "),";
                                                    geometry = geometry.Replace("))", ")");
                                                }
                                                geometry = geometry.TrimEnd(',');
                                                geometry = geometry.Replace("((", "(");
                                                insertQuery = insertQuery + geometry.TrimEnd() + ")" + ",";
                                            }
                                            else if (shape.Contains("point"))
                                            {
                                                // "point (1 2)" splits into "point", "(1" and "2)",
                                                // so the joined literal is point(1,2).
                                                string[] parts = shape.Split(new string[] { " " }, StringSplitOptions.RemoveEmptyEntries);
                                                insertQuery = insertQuery + " " + parts[0] + parts[1] + "," + parts[2] + " ,";
                                            }
                                            else if (shape.Contains("polygon"))
                                            {
                                                insertQuery += "GeomFromText( '" + dataRow[dataColumn].ToString() + "'),";
                                            }
                                            else
                                            {
                                                insertQuery += " Null ,";
                                            }
                                        }
                                        else if (typeName == "SqlGeography")
                                        {
                                            insertQuery += " Null ,";
                                        }
                                        else if (typeName == "SqlHierarchy")
                                        {
                                            if (value == "")
                                            {
                                                insertQuery += " Null ,";
                                            }
                                            else
                                            {
                                                insertQuery += " 'Null' ,";
                                            }
                                        }
                                        else if (typeName == "Double" || typeName == "Single" || typeName == "Decimal" || typeName == "Xml")
                                        {
                                            if (value == "")
                                            {
                                                insertQuery += " Null ,";
                                            }
                                            else
                                            {
                                                insertQuery = insertQuery + "  '" + value + "' ,";
                                            }
                                        }
                                        else
                                        {
                                            // The fallback quotes the value. An empty value
                                            // becomes NULL when the column allows it and an empty
                                            // string '' when it does not.
                                            if (value == "")
                                            {
                                                insertQuery += dataColumn.AllowDBNull ? " Null ," : " '' ,";
                                            }
                                            else
                                            {
                                                insertQuery = insertQuery + " '" + value + "' , ";
                                            }
                                        }
                                    }
                                    // This applies to the whole statement, so any quoted 'True' or
                                    // 'False' loses its quotes, including a text column whose
                                    // value is exactly that word.
                                    insertQuery = insertQuery.Replace("'True'", "True");
                                    insertQuery = insertQuery.Replace("'False'", "False");
                                    string finalQuery = insertQuery.TrimEnd().TrimEnd(',') + ")";
                                    // MySQL treats backslash as an escape character inside string
                                    // literals, so every backslash is doubled to keep it literal.
                                    finalQuery = finalQuery.Replace("\\", "\\\\");

                                    MySqlCommand insertCmd = new MySqlCommand();
                                    insertCmd.CommandText = finalQuery;
                                    insertCmd.Connection = con;
                                    try
                                    {
                                        insertCmd.ExecuteNonQuery();
                                    }
                                    catch (MySqlException ex)
                                    {
                                        // MySQL error 1146 means the table does not exist. The
                                        // message is kept in msg and checked after this row, and
                                        // error_msg_delete_db records the case for other code.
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
                                            conversion_error(chktb.CheckedItems[u].ToString(), ex);
                                        }
                                    }
                                    rowTable.Dispose();
                                    break;
                                }

                                // The comparison rebuilds the MySQL message exactly: database
                                // "shop" and table "sales.[orders]" give "Table
                                // 'shop.sales.orders' doesn't exist". msg is not cleared in this
                                // method, so a value set here still holds for later rows and
                                // tables.
                                if (msg == "Table '" + destdb_name.Text.TrimEnd() + "." + table_list[u].Replace("[", "").Replace("]", "") + "' doesn't exist")
                                {
                                    break;
                                }
                                if (msg == "server_stop")
                                {
                                    server_stopped = 1;
                                    break;
                                }
                            }
                            #endregion
                            // Any exception in the row loop, a failed CREATE TABLE included, lands
                            // in the catch below and ends only this table.
                            label4.Text = "";
                        }
                        catch (Exception ex)
                        {
                            conversion_error(chktb.CheckedItems[u].ToString(), ex);
                        }
                    }
                    catch (Exception ex)
                    {
                        conversion_error(chktb.CheckedItems[u].ToString(), ex);
                    }
                    // The flag is cleared before breaking, so the next call starts clean. The view
                    // and procedure steps below still run after a stopped server.
                    if (server_stopped == 1)
                    {
                        server_stopped = 0;
                        break;
                    }
                }

                // Both connections are reopened because the view loop runs its readers on ms and
                // its CREATE statements on con without opening either one.
                if (ms.State == ConnectionState.Closed)
                {
                    ms.Open();
                }
                if (con.State == ConnectionState.Closed)
                {
                    con.Open();
                }

                /// Convert View 
                try
                {
                    // Views are converted only when label6 holds the text "true1"; the list of
                    // names and its count come from connection_check.
                    if (label6.Text == "true1")
                    {
                        for (int i1 = 0; i1 < connection_check.total_views; i1++)
                        {
                            // This repeats the table loop's stop handling, so a stop raised during
                            // row copying also prevents the views and resets the flag.
                            if (value_verify_stop == 2) //stoped other-wise it work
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

                            SqlCommand viewCmd = new SqlCommand("SELECT VIEW_DEFINITION FROM   INFORMATION_SCHEMA.VIEWS where TABLE_NAME=@view_name", ms);
                            viewCmd.Parameters.AddWithValue("@view_name", Convert.ToString(connection_check.View_ArrayList[i1]));
                            // Each view's reader is closed before the next command runs on ms,
                            // since the connection stays open for the whole loop.
                            SqlDataReader viewReader = viewCmd.ExecuteReader();
                            ArrayList definitions = new ArrayList();
                            if (viewReader.Read())
                            {
                                definitions.Add(viewReader[0]);
                            }
                            viewReader.Close();
                            string viewDefinition = "";
                            try
                            {
                                // The SQL Server definition, including its CREATE VIEW header, is
                                // reused as is, with dbo prefixes removed, brackets turned into
                                // backticks and everything lowercased. If no definition was found,
                                // the index throws, viewDefinition stays empty and the empty
                                // command fails below.
                                viewDefinition = definitions[0].ToString().Replace("dbo.", "").Replace("[", "`").Replace("]", "`").ToLower();
                                viewDefinition = viewDefinition.Replace("`dbo`.", string.Empty);
                            }
                            catch
                            { }
                            MySqlCommand createViewCmd = new MySqlCommand(viewDefinition, con);
                            try
                            {

                                createViewCmd.ExecuteNonQuery();
                            }
                            catch
                            {
                                System.Windows.Forms.Application.UseWaitCursor = false;
                            }

                            System.Windows.Forms.Application.DoEvents();
                            // fn_no set to 1 ends the view loop and is reset here.
                            if (fn_no == 1)
                            {
                                fn_no = 0;
                                break;
                            }
                        }
                    }

                }
                catch
                { }

                /// Convert Store Procedure
                try
                {
                    ///STORING PROCEDURE CODE
                    if (connection_check.st_properties == 1)
                    {
                        if (con.State == System.Data.ConnectionState.Open)
                        {
                            con.Close();
                        }
                        if (con.State == ConnectionState.Closed)
                        {
                            con.Open();
                        }
                        if (ms.State == System.Data.ConnectionState.Open)
                        {
                            ms.Close();
                        }
                        if (ms.State == ConnectionState.Closed)
                        {
                            ms.Open();
                        }


                        System.Collections.ArrayList procedures = new System.Collections.ArrayList();
                        // System procedures are excluded by the LIKE patterns, in which "_"
                        // matches any single character, so for example a name starting "spx" is
                        // excluded as well. The ORDER BY makes processing alphabetical.
                        SqlCommand procListCmd = new SqlCommand(" SELECT name FROM sys.procedures WHERE [type] = 'P' AND name NOT LIKE 'sp_%' AND name NOT LIKE 'dt_%' ORDER BY name ASC;", ms);
                        SqlDataReader procListReader = procListCmd.ExecuteReader();

                        while (procListReader.Read())
                        {
                            procedures.Add(procListReader[0].ToString());
                        }
                        // Closing ms also ends the reader that listed the procedure names.
                        if (ms.State == System.Data.ConnectionState.Open)
                        {
                            ms.Close();
                        }

                        for (int procIndex = 0; procIndex < procedures.Count; procIndex++)
                        {
                            // Any exception while converting one procedure is reported with its
                            // name by the catch at the end, and the loop goes on with the next
                            // procedure.
                            try
                            {
                            progressBar1.Minimum = window_auth_value;

                            progressBar1.Maximum = procedures.Count;


                            if (ms.State == System.Data.ConnectionState.Closed)
                            {
                                ms.Open();
                            }
                            string procName = procedures[procIndex].ToString();
                            // The lookup always adds the "dbo." prefix. For a name that does not
                            // resolve, OBJECT_ID gives NULL, no row comes back, procText stays
                            // empty, and the insert below throws; the catch reports this.
                            SqlCommand definitionCmd = new SqlCommand("SELECT definition FROM sys.sql_modules WHERE [object_id] = OBJECT_ID(@proc_name)", ms);
                            definitionCmd.Parameters.AddWithValue("@proc_name", "dbo." + procName);
                            SqlDataReader definitionReader = definitionCmd.ExecuteReader();
                            string procText = "";
                            if (definitionReader.Read())
                            {
                                procText += "\n";
                                procText += definitionReader[0].ToString();
                                definitionReader.Close();
                            }

                            // The whole definition is lowercased once, so every later match and
                            // replacement is written in lowercase.
                            string lowered = "";
                            foreach (char c in procText)
                            {
                                lowered += Char.ToLower(c);
                            }
                            procText = lowered;
                            string nocountOnText = "";
                            // A line containing "set nocount on;" is turned into a MySQL "#"
                            // comment instead of being removed, and every other line is kept.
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
                                nocountOnText += Environment.NewLine;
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
                                nocountOffText += Environment.NewLine;
                                procText = nocountOffText;
                            }


                            #region BEGIN PROCEDURE

                            // The text is split at the first "begin". Only the header before it
                            // loses dbo, @, dots, brackets, "with" and "caller", so "create
                            // procedure [dbo].[getorders] @id int as" becomes "create procedure
                            // getorders id int as" with extra spaces.
                            int beginIndex = procText.IndexOf("begin");
                            if (beginIndex == -1)
                            {
                                // Without a begin, the word is inserted three characters after the
                                // first "as", that is, after "as" and the character following it.
                                // The cleanup replacements then apply to the whole text, body
                                // included.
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

                            #endregion
                            #region CALL FUNCTION & PROCEDURE
                            // A line containing "execute" is rebuilt from its first three words,
                            // so "execute getcustomer @id" becomes "call getcustomer (@id )". Any
                            // further words are dropped, and a line with fewer than three words
                            // throws.
                            if (procText.Contains("execute"))
                            {
                                string line = "";
                                string calls = "";
                                StringReader reader = new StringReader(procText);

                                while ((line = reader.ReadLine()) != null)
                                {
                                    if (line.Contains("execute"))
                                    {
                                        char[] delimiters = new char[] { ' ' };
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
                            // Lines still containing "exec" anywhere get the same three-word
                            // rebuild. Lines already rewritten to call no longer match.
                            if (procText.Contains("exec"))
                            {
                                string line = "";
                                string calls = "";
                                StringReader reader = new StringReader(procText);

                                while ((line = reader.ReadLine()) != null)
                                {
                                    if (line.Contains("exec"))
                                    {
                                        char[] delimiters = new char[] { ' ' };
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
                            #endregion

                            // These replacements run in order, and later ones see the results of
                            // earlier ones. Removing every dot also changes qualified names and
                            // numbers that contain a decimal point.
                            procText = procText.Replace("@", " ");
                            procText = procText.Replace(".", "");
                            procText = procText.Replace("[", "`");
                            procText = procText.Replace("]", "`");
                            // bit becomes tinyint here, and the tinyint replacement below then
                            // makes it tinyint unsigned.
                            procText = procText.Replace("bit", "tinyint");
                            // Because smalldatetime contains datetime, it first becomes
                            // smalldatetime(3) and is then turned into datetime(3) by the
                            // smalldatetime replacement below.
                            procText = procText.Replace("datetime", "datetime(3)");
                            procText = procText.Replace("float", "double");
                            procText = procText.Replace("image", "longblob");
                            // money is replaced before smallmoney, so smallmoney already reads
                            // smalldecimal(15,4) and the smallmoney replacement finds nothing.
                            procText = procText.Replace("money", "decimal(15,4)");
                            procText = procText.Replace("ntext", "longtext");
                            procText = procText.Replace("nvarchar(max)", "longtext");
                            procText = procText.Replace("rowversion", "binary(8)");
                            procText = procText.Replace("smalldatetime", "datetime");
                            procText = procText.Replace("smallmoney", "decimal(6,4)");
                            // The word-boundary pattern converts a standalone "text" but leaves
                            // the longtext produced by the ntext line above unchanged.
                            procText = Regex.Replace(procText, @"\btext\b", "longtext");
                            // timestamp is replaced before datediff and getutcdate are rewritten,
                            // so the timestampdiff and utc_timestamp produced below keep their
                            // names.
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
                            // Only standalone "go" words are removed. The break, continue and
                            // return replacements that follow work on any substring, and return
                            // becomes a "#" comment for the rest of its line.
                            procText = Regex.Replace(procText, @"\bgo\b", string.Empty);
                            procText = procText.Replace("identity", "auto_increment");
                            procText = procText.Replace("break", "");
                            procText = procText.Replace("break;", "");
                            procText = procText.Replace("continue", "");
                            procText = procText.Replace("continue;", "");
                            procText = procText.Replace("return", "# return");
                            procText = procText.Replace("return;", "# return");

                            #region BEGIN TRY & END CATCH REMOVE
                            // The span from the last "begin try" up to the first "end catch" is
                            // deleted, try body included, and the leftover "end catch" words are
                            // cleared. If the last "begin try" comes after the first "end catch",
                            // the negative length throws and the procedure is reported and
                            // skipped.
                            if (procText.Contains("begin try") && procText.Contains("end catch"))
                            {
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
                            #endregion

                            // Procedures whose text still contains "@@error" or "rowcount" are
                            // skipped without any report.
                            if (procText.Contains("@@error") || procText.Contains("rowcount"))
                            {
                                continue;
                            }

                            #region Remove Transaction Line & replace prnt with select
                            // Inside this block print becomes select. Once a line appears that is
                            // non-blank and contains neither "create" nor "begin", the inner loop
                            // reads the rest of the text: blank lines are dropped, and transaction
                            // statements are rewritten to MySQL's start transaction;, commit; and
                            // rollback;.
                            if (procText.Contains("transaction"))//Begin Tran==> BEGIN TRANS==> START TRANS
                            {
                                procText = procText.Replace("print", " select");
                                StringReader reader = new StringReader(procText);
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

                                    if (!line.Contains("create") && count != 0 && !line.Contains("begin"))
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
                                                // Only the first line containing "begin" passes
                                                // through unchanged. A later "begin tran" line is
                                                // replaced entirely by "start transaction;", and any
                                                // line containing "commit" is replaced by "commit;".
                                                if (beginCount == 0 && line.Contains("begin"))
                                                {
                                                    beginCount += 1;//continue transaction
                                                }
                                                else if (line.Contains("begin transaction") || line.Contains("begin tran"))
                                                {
                                                    line = line.Remove(0);
                                                    line = line + "start transaction;";

                                                }
                                                else if (line.Contains("inserted") || line.Contains("deleted"))
                                                {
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
                                    transactionText = transactionText + line + Environment.NewLine;
                                }
                                transactionText += Environment.NewLine;
                                procText = transactionText;
                            }
                            #endregion

                            // This second round of renames runs after the transaction rewrite;
                            // uniqueidentifier and smalldatetime were already replaced by the
                            // first round.
                            procText = procText.Replace("small money", "decimal(10,4)");
                            procText = procText.Replace("uniqueidentifier", "binary(16)");
                            procText = procText.Replace("sysname", "char(256)");
                            procText = procText.Replace("money", "decimal(19,4)");//it will be work after smallmoney
                            procText = procText.Replace("smalldatetime", "datetime");

                            // The parameter direction words input, output and out are removed as
                            // whole words, leaving only each parameter's name and type.
                            procText = Regex.Replace(procText, @"\binput\b", "");
                            procText = Regex.Replace(procText, @"\boutput\b", "");
                            procText = Regex.Replace(procText, @"\bout\b", "");


                            StringReader deallocateReader = new StringReader(procText);

                            string deallocateText = "";
                            string deallocateLine;
                            // A non-blank line containing "deallocate" is emptied unless it also
                            // contains create, begin, end, if or else. Each test matches any
                            // substring, so a word like "end" inside a longer word also protects
                            // the line.
                            while ((deallocateLine = deallocateReader.ReadLine()) != null)
                            {
                                int count = 0;
                                foreach (char c in deallocateLine)
                                {
                                    if (!Char.IsWhiteSpace(c))
                                    {
                                        count++;
                                    }
                                }

                                if (!deallocateLine.Contains("create") && count != 0 && !deallocateLine.Contains("begin") && !deallocateLine.Contains("end") && !(deallocateLine.Contains("if")) && !(deallocateLine.Contains("else")) && !(deallocateLine.Contains("elseif")))
                                {
                                    if (deallocateLine.Contains("deallocate"))
                                    {
                                        deallocateLine = deallocateLine.Remove(0);
                                    }
                                }
                                deallocateText = deallocateText + deallocateLine + Environment.NewLine;
                            }

                            #region FETCH next

                            // When the text uses a cursor, "next from" is removed, so "fetch next
                            // from cur into x" becomes "fetch   cur into x".
                            if (deallocateText.Contains("cursor"))
                            {
                                deallocateText = deallocateText.Replace("next from", " ");
                            }

                            #endregion

                            procText = deallocateText;

                            procText = procText.Replace("print", "select ");

                            // This pass rewrites IF, ELSEIF, WHILE and ELSE blocks. sStack holds
                            // the closing words ("end if;" or "end while;") that a later "end"
                            // line writes when it pops them. nextBlock carries an if found inside
                            // a while loop over to the next outer line.
                            Stack sStack = new Stack();
                            StringReader procReader = new StringReader(procText);
                            string convert = "";
                            string nextBlock = "";
                            string procLine;
                            while ((procLine = procReader.ReadLine()) != null)
                            {
                                int count = 0;
                                foreach (char c in procLine)
                                {
                                    if (!Char.IsWhiteSpace(c))
                                    {
                                        count++;
                                    }
                                }

                                // Lines containing "create", and blank lines, skip the rewriting
                                // and are copied by the append at the end of the loop.
                                if (!procLine.Contains("create") && count != 0)
                                {
                                    if (procLine.Contains("if") && !(procLine.Contains("else")) || nextBlock == "if")
                                    {
                                        // The if line is added without a newline, so the "then"
                                        // made from its begin line lands on the same line: "if x >
                                        // 0" followed by "begin" gives "if x > 0 then". The push
                                        // records that this block closes with "end if;".
                                        convert = convert + procLine;
                                        while ((procLine = procReader.ReadLine()) != null)
                                        {
                                            if (procLine.Contains("begin"))
                                            {
                                                procLine = procLine.Replace("begin", "then");
                                                sStack.Push("end if;");
                                            }
                                            else if (procLine.Contains("end"))
                                            {
                                                procLine = procLine.Replace("end", "");
                                                break;
                                            }
                                            else if (procLine.Contains("else") || procLine.Contains("if") || procLine.Contains("elseif") || (!(procLine.Contains(";")) && procLine.Contains("while")))
                                            {
                                                break;
                                            }
                                            convert = convert + procLine + Environment.NewLine;
                                        }
                                    }
                                    else if (procLine.Contains("elseif"))
                                    {
                                        // An elseif (made from "else if" earlier) gets "then" in
                                        // place of its begin but pushes nothing, because the
                                        // enclosing if already pushed its closing words.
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
                                            if (count1 != 0)
                                            {

                                                if (procLine.Contains("begin"))
                                                {
                                                    procLine = procLine.Replace("begin", "then");
                                                }
                                                else if (procLine.Contains("end"))
                                                {
                                                    procLine = procLine.Replace("end", "");
                                                    break;
                                                }

                                                else if (!(procLine.Contains(";")) && procLine.Contains("if"))
                                                {
                                                    break;
                                                }

                                            }
                                            convert = convert + procLine + Environment.NewLine;
                                        }
                                    }
                                    if (procLine != null)
                                    {
                                        if (procLine.Contains("while"))
                                        {
                                            // A while's begin becomes "do" and pushes "end
                                            // while;", and the while's end pops it. For "while i <
                                            // 10", then "begin", body, "end", the result is "while
                                            // i < 10 do", the body, and "end while;".
                                            convert = convert + procLine;
                                            while ((procLine = procReader.ReadLine()) != null)
                                            {
                                                int count2 = 0;
                                                foreach (char c in procLine)
                                                {
                                                    if (!Char.IsWhiteSpace(c))
                                                    {
                                                        count2++;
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
                                                    else if (procLine.Contains("if"))
                                                    {
                                                        nextBlock = "if";
                                                        procLine += Environment.NewLine;
                                                        break;
                                                    }
                                                    convert = convert + procLine + Environment.NewLine;
                                                }
                                            }
                                        }
                                    }
                                    if (procLine != null)
                                    {
                                        // The else line is written as a bare "else". Its begin is
                                        // dropped, and its end writes the closing words popped
                                        // from sStack, which for an if/else pair is "end if;".
                                        if (procLine.Contains("else") && !(procLine.Contains("if")))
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
                                                if (count1 != 0)
                                                {
                                                    if (procLine.Contains("begin"))
                                                    {
                                                        procLine = procLine.Replace("begin", "");
                                                    }
                                                    else if (procLine.Contains("end"))
                                                    {
                                                        procLine = procLine.Replace("end", "");
                                                        procLine = procLine + sStack.Pop();
                                                        break;
                                                    }
                                                    else if (procLine.Contains("if"))
                                                    {
                                                        break;
                                                    }
                                                }
                                                convert = convert + procLine + Environment.NewLine;
                                            }
                                        }
                                    }
                                }

                                // procLine here is whichever line stopped the last branch, or the
                                // untouched line when no branch applied. A null line at end of
                                // text adds only a newline.
                                convert = convert + procLine + Environment.NewLine;
                            }


                            // convert is split again at the first "begin". The header keeps the
                            // procedure signature, loses its "as" and every semicolon, and is
                            // joined back to the body. Text with no "begin" makes Remove throw,
                            // and the procedure is reported.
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
                            convert = convert + Environment.NewLine + procBody;

                            // ms is closed after each procedure and reopened at the start of the
                            // next.
                            procReader.ReadToEnd();
                            ms.Close();



                            try
                            {
                                // Each procedure runs on its own new connection built from the
                                // same settings as con. The whole converted text is sent as a
                                // single command, and a MySQL error is reported under the
                                // procedure's name.
                                string connstr = " server='" + servername + "'; database='" + destdb_name.Text.TrimEnd() + "';Port='" + connection_check.mysqlport + "'; uid='" + userid + "'; pwd='" + password + "';";
                                using (MySqlConnection conn = new MySqlConnection(connstr))
                                {
                                    conn.Open();
                                    MySqlCommand cmd = new MySqlCommand()
                                    {
                                        Connection = conn,
                                        CommandText = convert
                                    };
                                    cmd.ExecuteNonQuery();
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

                }
                catch
                { }

                #region Enables & Disable controls
                // The reset runs after the table, view and procedure steps, whatever each step
                // did, and re-enables the navigation and convert buttons.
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
                if (ms.State == System.Data.ConnectionState.Open)
                {
                    ms.Close();
                }
                #endregion

                #region close connection
                if (con.State == ConnectionState.Open)
                {
                    con.Close();
                }
                #endregion
            }
            catch (Exception ex)
            {
                // Errors outside the per-item handlers are reported under the database name. Both
                // connections are closed and the same controls are reset as on the normal path,
                // although table_list is not cleared here.
                conversion_error(lstdb.SelectedItem.ToString(), ex);
                ms?.Close();
                con?.Close();
                #region   Enables & Disable controls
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
                #endregion
            }
        }
    }
}
