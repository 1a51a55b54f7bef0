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
            try
            {
                Table_Count.Visible = true;
                lblProg.Visible = true;
                label4.Visible = true;

                string servername = Mysql_servername.Text;
                string userid = Mysql_username.Text;
                string password = Mysql_Password.Text;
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
                if (MsServer.Text.Contains("'") || MsServer.Text.Contains("\""))
                {
                    MsServer.Text = MsServer.Text.Replace("'", "''");
                }
                if (sqlname.Text.Contains("'") || sqlname.Text.Contains("\""))
                {
                    sqlname.Text = sqlname.Text.Replace("'", "''");
                }
                if (sqluser.Text.Contains("'") || sqluser.Text.Contains("\""))
                {
                    sqluser.Text = sqluser.Text.Replace("'", "''");
                }
                if (sqlpass.Text.Contains("'") || sqlpass.Text.Contains("\""))
                {
                    sqlpass.Text = sqlpass.Text.Replace("'", "''");
                }
                listtable = new ArrayList();

                SqlConnection myconn;
                MySqlConnection con;
                if (sqlname.Text != "")
                {
                    myconn = new SqlConnection("Data Source='" + sqlname.Text.Trim() + "'; Initial Catalog='" + lstdb.SelectedItem.ToString() + "' ; UID='" + sqluser.Text + "' ; Password='" + sqlpass.Text + "'");
                    con = new MySqlConnection(" server='" + servername + "'; database='" + destdb_name.Text.TrimEnd() + "';Port='" + connection_check.mysqlport + "'; uid='" + userid + "'; pwd='" + password + "';");
                    con.Open();
                }
                else
                {
                    myconn = new SqlConnection("Data Source='" + MsServer.Text.Trim() + "'; Initial Catalog='" + lstdb.SelectedItem.ToString() + "' ;Integrated Security=True");
                    con = new MySqlConnection(" server='" + servername + "'; database='" + destdb_name.Text.TrimEnd() + "'; Port='" + connection_check.mysqlport + "'; uid='" + userid + "'; pwd='" + password + "';");
                    con.Open();
                }

                /// Convert Tables
                List<string> arr = new List<string>();
                progressBar1.Minimum = 0;
                progressBar1.Maximum = chktb.CheckedItems.Count;
                for (int u = 0; u <= chktb.CheckedItems.Count - 1; u++)
                {
                    counter = 0;
                    System.Windows.Forms.Application.DoEvents();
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
                        Table_Count.Text = (u + 1) + " of " + chktb.CheckedItems.Count + " Table(s) are converted.";
                        progressBar1.Value = u;
                        arr.Add(chktb.CheckedItems[u].ToString().ToLower());

                        int dot = arr[u].IndexOf(".");
                        if (dot == -1)
                        {
                            arr[u] = "[" + arr[u] + "]";
                        }
                        else
                        {
                            arr[u] = arr[u].Remove(dot + 1) + "[" + arr[u].Remove(0, dot + 1) + "]";
                        }

                        SqlDataAdapter schemaAdapter = new SqlDataAdapter(new SqlCommand("select * from " + arr[u], myconn));
                        DataTable schemaTable = new DataTable();
                        DataSet schemaSet = new DataSet();
                        schemaSet.EnforceConstraints = true;
                        try
                        {
                            schemaAdapter.FillSchema(schemaSet, SchemaType.Mapped);
                            schemaTable = schemaSet.Tables[0];
                        }
                        catch (Exception ex)
                        {
                            conversion_error(chktb.CheckedItems[u].ToString(), ex);
                            continue;
                        }
                        schemaAdapter.Dispose();
                        if (myconn.State == ConnectionState.Open)
                        {
                            myconn.Close();
                        }

                        string tableName = arr[u].Replace("[", string.Empty).Replace("]", string.Empty).Trim();
                        if (tableName.Length >= 63)
                        {
                            tableName = tableName.Remove(63);
                        }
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
                        string columnTable = arr[u].Replace("[", " ").Replace("]", " ").Trim();
                        if (dot != -1)
                        {
                            columnTable = columnTable.Remove(0, dot + 1);
                        }
                        columnTable = columnTable.Trim();
                        SqlCommand columnCmd = new SqlCommand("select data_type,character_maximum_length  from information_schema.columns where  table_name = @table_name  ;", myconn);
                        columnCmd.Parameters.AddWithValue("@table_name", columnTable);
                        myconn.Open();
                        SqlDataReader columnReader = columnCmd.ExecuteReader();
                        while (columnReader.Read())
                        {
                            dataTypes.Add(columnReader[0].ToString());
                            lengths.Add(columnReader[1].ToString());
                        }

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
                        for (int m = 0; m < typeMap.GetLength(0); m++)
                        {
                            int index;
                            while ((index = dataTypes.IndexOf(typeMap[m, 0])) != -1)
                            {
                                dataTypes[index] = typeMap[m, 1];
                            }
                        }
                        if (myconn.State == ConnectionState.Open)
                        {
                            myconn.Close();
                        }
                        #endregion

                        #region Column definitions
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
                                    if ((dataType == "varchar" || dataType == "nvarchar" || dataType == "char" || dataType == "nchar") && size >= 256)
                                    {
                                        if (connection_check.message_value != 4)
                                        {
                                            Constraint_limit limit = new Constraint_limit();
                                            limit.ShowDialog();
                                        }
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
                                        createQuery = createQuery + " `" + column.ColumnName.ToLower().Trim() + "` " + columnType + "(" + columnLength + ") ";
                                    }
                                }
                                catch
                                { }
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

                        createQuery = createQuery.Replace("(2147483647)", "");
                        createQuery = createQuery.Replace("()", "");
                        createQuery = createQuery.Replace("-1", "3999");
                        createQuery = createQuery.Replace("892", "");
                        createQuery = createQuery.Replace("1073741823", "");
                        dataTypes.Clear();
                        createQuery = createQuery.TrimEnd(',', '\n') + " ,";
                        if (myconn.State == ConnectionState.Open)
                        {
                            myconn.Close();
                        }
                        createQuery = createQuery.TrimEnd(',') + ")";
                        createQuery = createQuery.ToLower();
                        createQuery = createQuery.Replace("()", "");
                        createQuery = createQuery.Replace("(0)", "");
                        createQuery = createQuery.Replace("blob(3999)", "blob");
                        createQuery = createQuery.Replace("ntext", "text");
                        createQuery = createQuery.Replace("uniqueidentifier", "varchar(64)");
                        createQuery = createQuery.Replace("varbinary(3999)", "longblob");
                        createQuery = createQuery.Replace("varbinary(-1)", "longblob");
                        createQuery = createQuery.Replace("longtext(3999)", "longtext");

                        string version = "";
                        MySqlCommand versionCmd = new MySqlCommand("Select Version();", con);
                        MySqlDataReader versionReader = versionCmd.ExecuteReader();
                        if (versionReader.Read())
                        {
                            version = versionReader[0].ToString().Remove(1);
                        }
                        con.Close();
                        con.Open();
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
                        lblProg.Text = arr[u].Replace("[", "").Replace("]", "") + ":Table Conversion in progress, Please wait. ";
                        MySqlCommand createCmd = new MySqlCommand(createQuery, con);
                        if (con.State == ConnectionState.Closed)
                        {
                            con.Open();
                        }
                        try
                        {
                            createCmd.ExecuteNonQuery();
                            schemaTable.Dispose();

                            #region Copy rows
                            int rowCount = 0;
                            if (myconn.State == ConnectionState.Open)
                            {
                                myconn.Close();
                            }
                            if (myconn.State == ConnectionState.Closed)
                            {
                                myconn.Open();
                            }
                            SqlCommand countCmd = new SqlCommand("select count(*) from " + arr[u].TrimEnd(), myconn);
                            SqlDataReader countReader = countCmd.ExecuteReader();
                            if (countReader.HasRows && countReader.Read())
                            {
                                rowCount = Convert.ToInt32(countReader[0]);
                                countReader.Close();
                            }
                            if (myconn.State == ConnectionState.Open)
                            {
                                myconn.Close();
                            }

                            progressBar2.Minimum = 0;
                            progressBar2.Maximum = rowCount;
                            for (int rowNumber = 1; rowNumber <= rowCount; rowNumber++)
                            {
                                counter++;
                                if (counter > 10)
                                {
                                    break;
                                }
                                System.Windows.Forms.Application.DoEvents();
                                if (values_verify == 1)
                                {
                                    values_verify = 0;
                                    break;
                                }
                                if (value_verify_stop == 1)
                                {
                                    value_verify_stop = 2;
                                    break;
                                }
                                progressBar2.Value = rowNumber;
                                label4.Text = "Table row conversion in progress:" + rowNumber;

                                SqlCommand rowCmd = new SqlCommand("SELECT *FROM (SELECT *, ROW_NUMBER() OVER (ORDER BY @@rowcount) AS RowNum FROM " + arr[u].TrimEnd() + ") AS MyDerivedTable WHERE MyDerivedTable.RowNum=" + rowNumber, myconn);
                                DataSet rowSet = new DataSet();
                                rowSet.EnforceConstraints = true;
                                SqlDataAdapter rowAdapter = new SqlDataAdapter(rowCmd);
                                rowAdapter.FillSchema(rowSet, SchemaType.Mapped);
                                rowAdapter.Fill(rowSet);
                                DataTable rowTable = rowSet.Tables[0];
                                rowTable.Columns.Remove("RowNum");
                                rowAdapter.Dispose();
                                rowSet.Dispose();
                                PostProcessData(ref rowTable);

                                foreach (DataRow dataRow in rowTable.Rows)
                                {
                                    string insertQuery = "Insert Into `" + tableName.TrimEnd() + "` Values (";
                                    foreach (DataColumn dataColumn in rowTable.Columns)
                                    {
                                        string value = dataRow[dataColumn].ToString().TrimEnd().Replace("'", "''");
                                        string typeName = dataColumn.DataType.Name;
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
                                                value = DateTime.Parse(value).ToString("HH:mm:ss");
                                                value = value.Replace("PM", "");
                                                value = value.Replace("AM", "");
                                                insertQuery = insertQuery + " '" + value + "' ,";
                                            }
                                        }
                                        else if (typeName == "SqlGeometry")
                                        {
                                            string shape = dataRow[dataColumn].ToString().ToLower();
                                            if (value == "" || value.Contains("EMPTY") || value.Contains("NULL"))
                                            {
                                                insertQuery += " Null ,";
                                            }
                                            else if (shape.Contains("multipoint"))
                                            {
                                                shape = shape.Replace("(", "");
                                                shape = shape.Replace(")", "");
                                                int pointCount = shape.Split(',').Length - 1;
                                                string[] parts = shape.Split(new string[] { " " }, StringSplitOptions.RemoveEmptyEntries);
                                                string geometry = "(multipoint(";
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
                                                insertQuery += "GeomFromText('" + dataRow[dataColumn].ToString() + "'),";
                                            }
                                            else if (shape.Contains("multipolygon"))
                                            {
                                                insertQuery += "GeomFromText( '" + dataRow[dataColumn].ToString() + "' ),";
                                            }
                                            else if (shape.Contains("linestring"))
                                            {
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
                                    insertQuery = insertQuery.Replace("'True'", "True");
                                    insertQuery = insertQuery.Replace("'False'", "False");
                                    string finalQuery = insertQuery.TrimEnd().TrimEnd(',') + ")";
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
                                        if (ex.Number == 1146)
                                        {
                                            msg = ex.Message.ToString();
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

                                if (msg == "Table '" + destdb_name.Text.TrimEnd() + "." + arr[u].Replace("[", "").Replace("]", "") + "' doesn't exist")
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
                    if (server_stopped == 1)
                    {
                        server_stopped = 0;
                        break;
                    }
                }

                if (myconn.State == ConnectionState.Closed)
                {
                    myconn.Open();
                }
                if (con.State == ConnectionState.Closed)
                {
                    con.Open();
                }

                /// Convert View 
                try
                {
                    if (label6.Text == "true1")
                    {
                        for (int i1 = 0; i1 < connection_check.total_views; i1++)
                        {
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

                            SqlCommand cmd3 = new SqlCommand("SELECT VIEW_DEFINITION FROM   INFORMATION_SCHEMA.VIEWS where TABLE_NAME=@view_name", myconn);
                            cmd3.Parameters.AddWithValue("@view_name", Convert.ToString(connection_check.View_ArrayList[i1]));
                            SqlDataReader rdr6 = cmd3.ExecuteReader();
                            ArrayList al6 = new ArrayList();
                            if (rdr6.Read())
                            {
                                al6.Add(rdr6[0]);
                            }
                            rdr6.Close();
                            string altersp = "";
                            try
                            {
                                altersp = al6[0].ToString().Replace("dbo.", "").Replace("[", "`").Replace("]", "`").ToLower();
                                altersp = altersp.Replace("`dbo`.", string.Empty);
                            }
                            catch
                            { }
                            MySqlCommand cmds6 = new MySqlCommand(altersp, con);
                            try
                            {

                                cmds6.ExecuteNonQuery();
                            }
                            catch
                            {
                                System.Windows.Forms.Application.UseWaitCursor = false;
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
                        if (myconn.State == System.Data.ConnectionState.Open)
                        {
                            myconn.Close();
                        }
                        if (myconn.State == ConnectionState.Closed)
                        {
                            myconn.Open();
                        }


                        System.Collections.ArrayList al3 = new System.Collections.ArrayList();
                        SqlCommand cmd3 = new SqlCommand(" SELECT name FROM sys.procedures WHERE [type] = 'P' AND name NOT LIKE 'sp_%' AND name NOT LIKE 'dt_%' ORDER BY name ASC;", myconn);
                        SqlDataReader rdr6 = cmd3.ExecuteReader();

                        while (rdr6.Read())
                        {
                            al3.Add(rdr6[0].ToString());
                        }
                        if (myconn.State == System.Data.ConnectionState.Open)
                        {
                            myconn.Close();
                        }

                        for (int by = 0; by < al3.Count; by++)
                        {
                            try
                            {
                            progressBar1.Minimum = window_auth_value;

                            progressBar1.Minimum = al3.Count;


                            if (myconn.State == System.Data.ConnectionState.Closed)
                            {
                                myconn.Open();
                            }
                            string m12 = al3[by].ToString();
                            SqlCommand cmd13 = new SqlCommand("SELECT definition FROM sys.sql_modules WHERE [object_id] = OBJECT_ID(@proc_name)", myconn);
                            cmd13.Parameters.AddWithValue("@proc_name", "dbo." + m12);
                            SqlDataReader rdr13 = cmd13.ExecuteReader();
                            string pset = "";
                            if (rdr13.Read())
                            {
                                pset += "\n";
                                pset += rdr13[0].ToString();
                                rdr13.Close();
                            }

                            string lowered = "";
                            foreach (char c in pset)
                            {
                                lowered += Char.ToLower(c);
                            }
                            pset = lowered;
                            string p = "";
                            if (pset.Contains("set nocount on;"))
                            {
                                string line = "";
                                StringReader str = new StringReader(pset);
                                while ((line = str.ReadLine()) != null)
                                {
                                    if (line.Contains("set nocount on;"))
                                    {
                                        line = "# " + line + "\n";
                                    }
                                    p = p + line + Environment.NewLine;
                                }
                                p += Environment.NewLine;
                                pset = p;
                            }

                            string p2 = "";
                            if (pset.Contains("set nocount off;"))
                            {
                                string line = "";
                                StringReader str = new StringReader(pset);
                                while ((line = str.ReadLine()) != null)
                                {
                                    if (line.Contains("set nocount off;"))
                                    {
                                        line = "# " + line + "\n";
                                    }

                                    p2 = p2 + line + Environment.NewLine;
                                }
                                p2 += Environment.NewLine;
                                pset = p2;
                            }


                            #region BEGIN PROCEDURE

                            int b = pset.IndexOf("begin");
                            if (b == -1)
                            {
                                int c = pset.IndexOf("as");
                                pset = pset.Insert(c + 3, "begin");
                                pset = pset.Replace("dbo", " ");
                                pset = pset.Replace("@", " ");
                                pset = pset.Replace(".", " ");
                                pset = pset.Replace("[", " ");
                                pset = pset.Replace("]", " ");
                                pset = pset.Replace("with", "");
                                pset = pset.Replace("caller", "");

                            }
                            else
                            {
                                string d = pset;
                                d = d.Remove(0, b);
                                pset = pset.Remove(b);
                                pset = pset.Replace("dbo", " ");
                                pset = pset.Replace("@", " ");
                                pset = pset.Replace(".", " ");
                                pset = pset.Replace("[", " ");
                                pset = pset.Replace("]", " ");
                                pset = pset.Replace("with", "");
                                pset = pset.Replace("caller", "");
                                pset = pset + Environment.NewLine + d;
                            }

                            #endregion
                            #region CALL FUNCTION & PROCEDURE
                            if (pset.Contains("execute"))
                            {
                                string line = "";
                                string calls = "";
                                StringReader str = new StringReader(pset);

                                while ((line = str.ReadLine()) != null)
                                {
                                    if (line.Contains("execute"))
                                    {
                                        char[] delimiters4 = new char[] { ' ' };
                                        string[] arr4 = line.Split(delimiters4, StringSplitOptions.RemoveEmptyEntries);
                                        line = arr4[0].Replace("execute", "call");
                                        line = line + " " + arr4[1] + " ";
                                        line = line + "(" + arr4[2] + " ";
                                        line = line + ")";
                                    }
                                    calls = calls + line + Environment.NewLine;
                                }
                                pset = calls;

                            }
                            if (pset.Contains("exec"))
                            {
                                string line = "";
                                string calls = "";
                                StringReader str = new StringReader(pset);

                                while ((line = str.ReadLine()) != null)
                                {
                                    if (line.Contains("exec"))
                                    {
                                        char[] delimiters4 = new char[] { ' ' };
                                        string[] arr4 = line.Split(delimiters4, StringSplitOptions.RemoveEmptyEntries);
                                        line = arr4[0].Replace("exec", "call");
                                        line = line + " " + arr4[1] + " ";
                                        line = line + "(" + arr4[2] + " ";
                                        line = line + ")";
                                    }
                                    calls = calls + line + Environment.NewLine;
                                }
                                pset = calls;

                            }
                            #endregion

                            pset = pset.Replace("@", " ");
                            pset = pset.Replace(".", "");
                            pset = pset.Replace("[", "`");
                            pset = pset.Replace("]", "`");
                            pset = pset.Replace("bit", "tinyint");
                            pset = pset.Replace("datetime", "datetime(3)");
                            pset = pset.Replace("float", "double");
                            pset = pset.Replace("image", "longblog");
                            pset = pset.Replace("money", "decimal(15,4)");
                            pset = pset.Replace("ntext", "longtext");
                            pset = pset.Replace("nvarchar(max)", "longtext");
                            pset = pset.Replace("rowversion", "binary(8)");
                            pset = pset.Replace("smalldatetime", "datetime");
                            pset = pset.Replace("smallmoney", "decimal(6,4)");
                            pset = Regex.Replace(pset, @"\btext\b", "longtext");
                            pset = pset.Replace("timestamp", "binary(8)");
                            pset = pset.Replace("tinyint", "tinyint unsigned");
                            pset = pset.Replace("uniqueidentifier", "char(16)");
                            pset = pset.Replace("varbinary(max)", "longblob");
                            pset = pset.Replace("varchar(max)", "longtext");
                            pset = pset.Replace("xml", "longtext");
                            pset = pset.Replace("datediff", "timestampdiff");
                            pset = pset.Replace("getutcdate()", "utc_timestamp()");
                            pset = pset.Replace("isnull", "ifnull");
                            pset = Regex.Replace(pset, @"\blen\b", "length");
                            pset = Regex.Replace(pset, @"\bstuff\b", "insert");
                            pset = pset.Replace("indentity", "auto_increment");
                            pset = pset.Replace("primary key clustered", "primary key");
                            if (pset.Contains("else if"))
                            {
                                pset = pset.Replace("else if", "elseif");
                            }
                            pset = Regex.Replace(pset, @"\bgo\b", string.Empty);
                            pset = pset.Replace("identity", "auto_increment");
                            pset = pset.Replace("break", "");
                            pset = pset.Replace("break;", "");
                            pset = pset.Replace("continue", "");
                            pset = pset.Replace("continue;", "");
                            pset = pset.Replace("return", "# return");
                            pset = pset.Replace("return;", "# return");

                            #region BEGIN TRY & END CATCH REMOVE
                            if (pset.Contains("begin try") && pset.Contains("end catch"))
                            {
                                int c1 = pset.LastIndexOf("begin try");
                                int d1 = pset.IndexOf("end catch");
                                try
                                {
                                    pset = pset.Remove(c1, d1 - c1);
                                }
                                catch (Exception ex)
                                {
                                    conversion_error(m12, ex);
                                    continue;
                                }
                                pset = pset.Replace("end catch", string.Empty);
                            }
                            #endregion

                            if (pset.Contains("@@error") || pset.Contains("rowcount"))
                            {
                                continue;
                            }

                            #region Remove Transaction Line & replace prnt with select
                            if (pset.Contains("transaction"))//Begin Tran==> BEGIN TRANS==> START TRANS
                            {
                                pset = pset.Replace("print", " select");
                                StringReader str = new StringReader(pset);
                                int n2 = 0;
                                string convert2 = "";
                                string line;
                                while ((line = str.ReadLine()) != null)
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
                                        while ((line = str.ReadLine()) != null)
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
                                                if (n2 == 0 && line.Contains("begin"))
                                                {
                                                    n2 += 1;//continue transaction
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
                                                convert2 = convert2 + line + Environment.NewLine;
                                            }
                                        }
                                    }
                                    convert2 = convert2 + line + Environment.NewLine;
                                }
                                convert2 += Environment.NewLine;
                                pset = convert2;
                            }
                            #endregion

                            pset = pset.Replace("small money", "decimal(10,4)");
                            pset = pset.Replace("uniqueidentifier", "binary(16)");
                            pset = pset.Replace("sysname", "char(256)");
                            pset = pset.Replace("money", "decimal(19,4)");//it will be work after smallmoney
                            pset = pset.Replace("smalldatetime", "datetime");

                            pset = Regex.Replace(pset, @"\binput\b", "");
                            pset = Regex.Replace(pset, @"\boutput\b", "");
                            pset = Regex.Replace(pset, @"\bout\b", "");


                            StringReader str4 = new StringReader(pset);

                            string convert3 = "";
                            string line4;
                            while ((line4 = str4.ReadLine()) != null)
                            {
                                int count = 0;
                                foreach (char c in line4)
                                {
                                    if (!Char.IsWhiteSpace(c))
                                    {
                                        count++;
                                    }
                                }

                                if (!line4.Contains("create") && count != 0 && !line4.Contains("begin") && !line4.Contains("end") && !(line4.Contains("if")) && !(line4.Contains("else")) && !(line4.Contains("elseif")))
                                {
                                    if (line4.Contains("deallocate"))
                                    {
                                        line4 = line4.Remove(0);
                                    }
                                }
                                convert3 = convert3 + line4 + Environment.NewLine;
                            }

                            #region FETCH next

                            if (convert3.Contains("cursor"))
                            {
                                convert3 = convert3.Replace("next from", " ");
                            }

                            #endregion

                            pset = convert3;

                            pset = pset.Replace("print", "select ");

                            Stack sStack = new Stack();
                            StringReader procReader = new StringReader(pset);
                            string convert = "";
                            string nextline = "";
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

                                if (!procLine.Contains("create") && count != 0)
                                {
                                    if (procLine.Contains("if") && !(procLine.Contains("else")) || nextline == "if")
                                    {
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
                                                        nextline = "if";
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

                                convert = convert + procLine + Environment.NewLine;
                            }


                            int FirstIndex = convert.IndexOf("begin");
                            string StoreAs = convert;
                            StoreAs = StoreAs.Remove(0, FirstIndex);
                            if (StoreAs.Contains("return"))
                            {
                                StoreAs = StoreAs.Replace("return", "# return");
                            }

                            if (StoreAs.Contains("return;"))
                            {
                                StoreAs = StoreAs.Replace("return;", "# return;");
                            }

                            convert = convert.Remove(FirstIndex);
                            if (convert.Contains("as;"))
                            {
                                convert = convert.Replace("as;", "");
                            }
                            else
                            {
                                convert = convert.Replace("as", "");
                            }



                            convert = convert.Replace(";", "");
                            convert = convert + Environment.NewLine + StoreAs;

                            procReader.ReadToEnd();
                            myconn.Close();



                            try
                            {
                                string connstr = " server='" + servername + "'; database='" + destdb_name.Text.TrimEnd() + "';Port='" + connection_check.mysqlport + "'; uid='" + userid + "'; pwd='" + password + "';";
                                MySqlConnection conn = new MySqlConnection(connstr);
                                conn.Open();
                                MySqlCommand cmd = new MySqlCommand()
                                {
                                    Connection = conn,
                                    CommandText = convert
                                };
                                cmd.ExecuteNonQuery();
                                conn.Close();
                            }
                            catch (MySqlException ex)
                            {
                                conversion_error(m12, ex);
                            }
                            }
                            catch (Exception ex)
                            {
                                conversion_error(al3[by].ToString(), ex);
                            }
                        }
                    }

                }
                catch
                { }

                #region Enables & Disable controls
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
                arr.Clear();
                if (myconn.State == System.Data.ConnectionState.Open)
                {
                    myconn.Close();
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
                conversion_error(lstdb.SelectedItem.ToString(), ex);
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
