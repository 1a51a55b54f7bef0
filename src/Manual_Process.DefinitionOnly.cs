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
            Table_Count.Visible = true;
            lblProg.Visible = true;
            label4.Visible = true;
            string cs3 = this.Mysql_servername.Text;
            string username2 = this.Mysql_username.Text;
            string password2 = this.Mysql_Password.Text;
            if (username2.Contains("'") || username2.Contains("\""))
            {
                username2 = username2.Replace("'", "''");
            }
            if (cs3.Contains("'") || cs3.Contains("\""))
            {
                cs3 = cs3.Replace("'", "''");
            }
            if (password2.Contains("'") || password2.Contains("\""))
            {
                password2 = password2.Replace("'", "''");
            }
            if ((this.MsServer.Text).Contains("'") || (this.MsServer.Text).Contains("\""))
            {
                this.MsServer.Text = this.MsServer.Text.Replace("'", "''");
            }
            if ((this.sqlname.Text).Contains("'") || (this.sqlname.Text).Contains("\""))
            {
                this.sqlname.Text = this.sqlname.Text.Replace("'", "''");
            }
            if ((this.sqluser.Text).Contains("'") || (this.sqluser.Text).Contains("\""))
            {
                this.sqluser.Text = this.sqluser.Text.Replace("'", "''");
            }
            if ((this.sqlpass.Text).Contains("'") || (this.sqlpass.Text).Contains("\""))
            {
                this.sqlpass.Text = this.sqlpass.Text.Replace("'", "''");
            }
            listtable = new ArrayList();
            SqlConnection ssqlc;
            MySqlConnection conn;
            System.Collections.Generic.List<string> name = new System.Collections.Generic.List<string>();
            // for automatically login sql server
            if (this.sqlname.Text != "")
            {
                ssqlc = new SqlConnection(@"Data Source='" + this.sqlname.Text.Trim() + "'; Initial Catalog='" +
                                          this.lstdb.SelectedItem.ToString() + "' ; UID='" + this.sqluser.Text +
                                          "' ; Password='" + this.sqlpass.Text + "'");
                conn = new MySqlConnection(" server='" + cs3 + "'; database='" + this.destdb_name.Text.TrimEnd() +
                                           "';Port='" + connection_check.mysqlport + "'; uid='" + username2 +
                                           "'; pwd='" + password2 + "';");
                conn.Open();
            }
            else // for login manually login sql server
            {
                ssqlc = new SqlConnection(@"Data Source='" + this.MsServer.Text.Trim() + "'; Initial Catalog='" +
                                          this.lstdb.SelectedItem.ToString() + "' ;Integrated Security=True");
                conn = new MySqlConnection(" server='" + cs3 + "'; database='" + this.destdb_name.Text.TrimEnd() +
                                           "';Port='" + connection_check.mysqlport + "'; uid='" + username2 +
                                           "'; pwd='" + password2 + "';");
                conn.Open();
            }

            progressBar1.Minimum = 0; //Sets the minimum value of the progress bar
            progressBar1.Maximum = chktb.CheckedItems.Count; // Set the progress bar maximum value
            values_tb = chktb.CheckedItems.Count;
            if (values_tb != 1)
            {
                values_tb = values_tb/2;
            }
            for (int i = 0; i <= (chktb.CheckedItems.Count - 1); i++)
            {
                Defination_counter = Defination_counter + 1;
                if (Defination_counter > values_tb)
                {
                    values_tb = 0;
                    Defination_counter = 0;
                    break;
                }
                Application.DoEvents();
                if (value_verify_stop == 1)
                {
                    value_verify_stop = 0;
                    break;
                }
                try
                {
                    progressBar1.Visible = true;
                    progressBar1.Show();
                    this.button5.Visible = true;
                    this.Table_Count.Text = ((i + 1).ToString(CultureInfo.InvariantCulture) + " of " + chktb.CheckedItems.Count + " Table(s) are converted.");
                    // Update the value of the progress bar
                    progressBar1.Value = i;
                    name.Add(chktb.CheckedItems[i].ToString());
                    name = name.ConvertAll(x => x.ToLower());
                    int dot = name[i].IndexOf(".");
                    if (dot == -1)
                    {
                        name[i] = "[" + name[i] + "]";
                    }
                    else if (name[i].Contains("."))
                    {
                        String firstoffour = name[i].Remove(dot + 1);
                        String lastoffour = name[i].Remove(0, dot + 1);
                        name[i] = firstoffour + "[" + lastoffour + "]";
                    }
                    else
                    {
                        name[i] = "[" + name[i] + "]";
                    }
                    SqlCommand s3 = new SqlCommand("select * from " + name[i], ssqlc);
                    SqlDataAdapter ad3 = new SqlDataAdapter(s3);
                    DataTable dt = new DataTable();
                    DataSet ds2 = new DataSet();
                    ds2.EnforceConstraints = true;
                    try
                    {
                        ad3.FillSchema(ds2, SchemaType.Mapped);
                        dt = ds2.Tables[0];
                    }
                    catch (Exception ex)
                    {
                        conversion_error(chktb.CheckedItems[i].ToString(), ex);
                        continue;
                    }
                    if (ssqlc.State == ConnectionState.Open)
                    {
                        ssqlc.Close();
                    }
                    string Queryvb = name[i].Replace("[", string.Empty);
                    Queryvb = Queryvb.Replace("]", string.Empty);
                    Queryvb = Queryvb ?? "";

                    Queryvb = Queryvb.Trim();
                    if (Queryvb.Length >= 63)
                    {
                        Queryvb = Queryvb.Remove(63).ToString();
                    }
                    string sqlc = "";

                    if (this.radioButton1.Checked)
                    {
                        sqlc = "Create Table  `" + Queryvb.TrimEnd() + "` (";
                    }
                    else
                    {
                        int company = Queryvb.IndexOf(".");
                        if (company == -1)
                        {
                            sqlc = "Create Table  `" + Queryvb.TrimEnd() + "` (";
                        }
                        else
                        {
                            Queryvb = Queryvb.Remove(0, company + 1);
                            sqlc = "Create Table  `" + Queryvb.TrimEnd() + "` (";
                        }
                    }

                    ArrayList columnlist = new ArrayList();
                    ArrayList columnlistz = new ArrayList();
                    string selectsqltable = (name[i].Replace("[", " ").Replace("]", " "));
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

                    SqlCommand tblumncmmnd =
                        new SqlCommand(
                            "select data_type,character_maximum_length  from information_schema.columns where " +
                            " table_name = @table_name  ;");
                    tblumncmmnd.Parameters.AddWithValue("@table_name", selectsqltable);
                    tblumncmmnd.Connection = ssqlc;
                    ssqlc.Open();
                    SqlDataReader tblumndataread = tblumncmmnd.ExecuteReader();
                    while (tblumndataread.Read())
                    {
                        columnlist.Add(tblumndataread[0].ToString());
                        columnlistz.Add(tblumndataread[1].ToString());
                    }
                    {
                        while (columnlist.Contains("tinyint"))
                        {
                            int m1 = columnlist.IndexOf("tinyint");
                            columnlist.RemoveAt(m1);
                            columnlist.Insert(m1, "int");
                        }
                    }
                    {
                        while (columnlist.Contains("geography"))
                        {
                            int m2 = columnlist.IndexOf("geography");
                            columnlist.RemoveAt(m2);
                            columnlist.Insert(m2, "blob");
                        }
                    }
                    {
                        while (columnlist.Contains("bit"))
                        {
                            int m2 = columnlist.IndexOf("bit");
                            columnlist.RemoveAt(m2);
                            columnlist.Insert(m2, "tinyint");
                        }
                    }
                    {
                        while (columnlist.Contains("sysname"))
                        {
                            int m2 = columnlist.IndexOf("sysname");
                            columnlist.RemoveAt(m2);
                            columnlist.Insert(m2, "varchar(160)");
                        }
                    }
                    {
                        while (columnlist.Contains("numeric"))
                        {
                            int m2 = columnlist.IndexOf("numeric");
                            columnlist.RemoveAt(m2);
                            columnlist.Insert(m2, "double");
                        }
                    }
                    {
                        while (columnlist.Contains("image"))
                        {
                            int m2 = columnlist.IndexOf("image");
                            columnlist.RemoveAt(m2);
                            columnlist.Insert(m2, "longblob");
                        }
                    }
                    {
                        while (columnlist.Contains("binary"))
                        {
                            int m2 = columnlist.IndexOf("binary");
                            columnlist.RemoveAt(m2);
                            columnlist.Insert(m2, "blob");
                        }
                    }
                    {
                        while (columnlist.Contains("ntext"))
                        {
                            int m2 = columnlist.IndexOf("ntext");
                            columnlist.RemoveAt(m2);
                            columnlist.Insert(m2, "text");
                        }
                    }
                    {
                        while (columnlist.Contains("smalldecimal"))
                        {
                            int m2 = columnlist.IndexOf("smalldecimal");
                            columnlist.RemoveAt(m2);
                            columnlist.Insert(m2, "float");
                        }
                    }
                    {
                        while (columnlist.Contains("xml"))
                        {
                            int m2 = columnlist.IndexOf("xml");
                            columnlist.RemoveAt(m2);
                            columnlist.Insert(m2, "longtext");
                        }
                    }
                    {
                        while (columnlist.Contains("sql_variant"))
                        {
                            int m2 = columnlist.IndexOf("sql_variant");
                            columnlist.RemoveAt(m2);
                            columnlist.Insert(m2, "blob");
                        }
                    }
                    {
                        while (columnlist.Contains("smallmoney"))
                        {
                            int m2 = columnlist.IndexOf("smallmoney");
                            columnlist.RemoveAt(m2);
                            columnlist.Insert(m2, "double");
                        }
                    }
                    {
                        while (columnlist.Contains("money"))
                        {
                            int m2 = columnlist.IndexOf("money");
                            columnlist.RemoveAt(m2);
                            columnlist.Insert(m2, "double");
                        }
                    }
                    {
                        while (columnlist.Contains("timestamp"))
                        {
                            int m2 = columnlist.IndexOf("timestamp");
                            columnlist.RemoveAt(m2);
                            columnlist.Insert(m2, "blob");
                        }
                    }
                    {
                        while (columnlist.Contains("hierarchyid"))
                        {
                            int m2 = columnlist.IndexOf("hierarchyid");
                            columnlist.RemoveAt(m2);
                            columnlist.Insert(m2, "varchar(255)");
                        }
                    }
                    {
                        while (columnlist.Contains("numeric"))
                        {
                            int m2 = columnlist.IndexOf("numeric");
                            columnlist.RemoveAt(m2);
                            columnlist.Insert(m2, "float");
                        }
                    }
                    {
                        while (columnlist.Contains("decimal"))
                        {
                            int m2 = columnlist.IndexOf("decimal");
                            columnlist.RemoveAt(m2);
                            columnlist.Insert(m2, "float");
                        }
                    }
                    {
                        while (columnlist.Contains("datetime2"))
                        {
                            int m2 = columnlist.IndexOf("datetime2");
                            columnlist.RemoveAt(m2);
                            columnlist.Insert(m2, "datetime");
                        }
                    }
                    {
                        while (columnlist.Contains("smalldatetime"))
                        {
                            int m2 = columnlist.IndexOf("smalldatetime");
                            columnlist.RemoveAt(m2);
                            columnlist.Insert(m2, "datetime");
                        }
                    }
                    {
                        while (columnlist.Contains("datetimeoffset"))
                        {
                            int m2 = columnlist.IndexOf("datetimeoffset");
                            columnlist.RemoveAt(m2);
                            columnlist.Insert(m2, "datetime");
                        }
                    }

                    if (ssqlc.State == ConnectionState.Open)
                    {
                        ssqlc.Close();
                    }
                    int count = columnlist.Count;
                    int cs34 = 0;
                    int co;
                    int da = 0;
                    string scal = "";
                    foreach (DataColumn dc in dt.Columns)
                    {
                        while (cs34 < count)
                        {
                            #region check column length MySql accept value =255

                            try
                            {
                                string mytempp = columnlistz[cs34].ToString();

                                if (mytempp != "")
                                {
                                    co = Convert.ToInt32(mytempp);
                                }
                                else
                                {
                                    co = 0;
                                }

                                if ((columnlist[cs34].ToString().ToLower() == "varchar" && co >= 256) ||
                                    (columnlist[cs34].ToString().ToLower() == "nvarchar" && co >= 256) ||
                                    (columnlist[cs34].ToString().ToLower() == "char" && co >= 256) ||
                                    (columnlist[cs34].ToString().ToLower() == "nchar" && co >= 256))
                                {
                                    if (connection_check.message_value == 4) // No message (Cancel)
                                    {
                                        if (connection_check.constraint_value == 1) // Increase Column With Size
                                        {
                                            if (columnlist[cs34].ToString().ToLower() == "char" && co >= 256)
                                            {
                                                scal = columnlist[cs34].ToString().ToLower();
                                                scal = scal.Replace("char", "text");
                                                sqlc = sqlc + " `" + dc.ColumnName.ToLower().Trim() + "` " + scal +
                                                       "(" +
                                                       columnlistz[cs34] + ") ";
                                                da = 1;
                                            }
                                            else if (columnlist[cs34].ToString().ToLower() == "nchar" && co >= 256)
                                            {
                                                scal = columnlist[cs34].ToString().ToLower();
                                                scal = scal.Replace("nchar", "text");
                                                sqlc = sqlc + " `" + dc.ColumnName.ToLower().Trim() + "` " + scal +
                                                       "(" +
                                                       columnlistz[cs34] + ") ";
                                                da = 1;
                                            }
                                            else
                                            {
                                                sqlc = sqlc + " `" + dc.ColumnName.ToLower().Trim() + "` " +
                                                       columnlist[cs34] +
                                                       "(" + columnlistz[cs34] + ") ";
                                                da = 1;
                                            }
                                        }
                                        if (connection_check.constraint_value == 2) // Fix Column
                                        {
                                            co = 255;
                                            sqlc = sqlc + " `" + dc.ColumnName.ToLower().Trim() + "` " +
                                                   columnlist[cs34] + "(" +
                                                   co + ") ";
                                        }
                                        if (connection_check.constraint_value == 3) // truncate The Data
                                        {
                                            if (columnlist[cs34].ToString().ToLower() == "char")
                                            {
                                                scal = columnlist[cs34].ToString().ToLower();
                                                scal = scal.Replace("char", "text");
                                                sqlc = sqlc + " `" + dc.ColumnName.ToLower().Trim() + "` " + scal +
                                                       "(" +
                                                       columnlistz[cs34] + ") ";
                                                da = 1;
                                            }
                                            else if (columnlist[cs34].ToString().ToLower() == "nchar" && co >= 256)
                                            {
                                                scal = columnlist[cs34].ToString().ToLower();
                                                scal = scal.Replace("nchar", "text");
                                                sqlc = sqlc + " `" + dc.ColumnName.ToLower().Trim() + "` " + scal +
                                                       "(" +
                                                       columnlistz[cs34] + ") ";
                                                da = 1;
                                            }
                                            else
                                            {
                                                scal = columnlist[cs34].ToString().ToLower();
                                                scal = scal.Replace("varchar", "text");
                                                sqlc = sqlc + " `" + dc.ColumnName.ToLower().Trim() + "` " + scal +
                                                       "(" +
                                                       columnlistz[cs34] + ") ";
                                                da = 1;
                                            }
                                        }
                                    }
                                    else
                                    {
                                        Constraint_limit c_limit = new Constraint_limit();
                                        c_limit.ShowDialog();
                                        if (connection_check.constraint_value == 1) // Increase Column With Size
                                        {
                                            if (columnlist[cs34].ToString().ToLower() == "char" && co >= 256)
                                            {
                                                scal = columnlist[cs34].ToString().ToLower();
                                                scal = scal.Replace("char", "text");
                                                sqlc = sqlc + " `" + dc.ColumnName.ToLower().Trim() + "` " + scal +
                                                       "(" +
                                                       columnlistz[cs34] + ") ";
                                                da = 1;
                                            }
                                            else if (columnlist[cs34].ToString().ToLower() == "nchar" && co >= 256)
                                            {
                                                scal = columnlist[cs34].ToString().ToLower();
                                                scal = scal.Replace("nchar", "text");
                                                sqlc = sqlc + " `" + dc.ColumnName.ToLower().Trim() + "` " + scal +
                                                       "(" +
                                                       columnlistz[cs34] + ") ";
                                                da = 1;
                                            }
                                            else
                                            {
                                                sqlc = sqlc + " `" + dc.ColumnName.ToLower().Trim() + "` " +
                                                       columnlist[cs34] +
                                                       "(" + columnlistz[cs34] + ") ";
                                                da = 1;
                                            }
                                        }
                                        if (connection_check.constraint_value == 2) // Fix Column
                                        {
                                            co = 255;
                                            sqlc = sqlc + " `" + dc.ColumnName.ToLower().Trim() + "` " +
                                                   columnlist[cs34] + "(" +
                                                   co + ") ";
                                        }
                                        if (connection_check.constraint_value == 3) // truncate The Data
                                        {
                                            if ((columnlist[cs34].ToString().ToLower()) == "char")
                                            {
                                                scal = columnlist[cs34].ToString().ToLower();
                                                scal = scal.Replace("char", "text");
                                                sqlc = sqlc + " `" + dc.ColumnName.ToLower().Trim() + "` " + scal +
                                                       "(" +
                                                       columnlistz[cs34] + ") ";
                                                da = 1;
                                            }
                                            else if (columnlist[cs34].ToString().ToLower() == "nchar" && co >= 256)
                                            {
                                                scal = columnlist[cs34].ToString().ToLower();
                                                scal = scal.Replace("nchar", "text");
                                                sqlc = sqlc + " `" + dc.ColumnName.ToLower().Trim() + "` " + scal +
                                                       "(" +
                                                       columnlistz[cs34] + ") ";
                                                da = 1;
                                            }
                                            else
                                            {
                                                scal = columnlist[cs34].ToString().ToLower();
                                                scal = scal.Replace("varchar", "text");
                                                sqlc = sqlc + " `" + dc.ColumnName.ToLower().Trim() + "` " + scal +
                                                       "(" +
                                                       columnlistz[cs34] + ") ";
                                                da = 1;
                                            }
                                        }
                                    }
                                }
                                else
                                {
                                    sqlc = sqlc + " `" + dc.ColumnName.ToLower().Trim() + "` " + columnlist[cs34] + "(" +
                                           columnlistz[cs34] + ") ";
                                }
                                scal = "";
                            }
                            catch
                            {
                            }
                            #endregion

                            #region "MySQLAllowNull"
                            if (dc.AllowDBNull == false)
                            {
                                sqlc = sqlc + " Not Null,";
                            }
                            else if (dc.AllowDBNull == true)
                            {
                                sqlc = sqlc + "Null,";
                            }
                            else
                            {
                                sqlc = sqlc + " ,";
                            }
                            #endregion

                            cs34 = cs34 + 1;
                            break;
                        }
                    }

                    if (sqlc.Contains("(2147483647)"))
                    {
                        sqlc = sqlc.Replace("(2147483647)", "");
                    }
                    if (sqlc.Contains("()"))
                    {
                        sqlc = sqlc.Replace("()", "");
                    }
                    if (sqlc.Contains("-1"))
                    {
                        sqlc = sqlc.Replace("-1", "3999");
                    }
                    if (sqlc.Contains("892"))
                    {
                        sqlc = sqlc.Replace("892", "");
                    }
                    if (sqlc.Contains("1073741823"))
                    {
                        sqlc = sqlc.Replace("1073741823", "");
                    }
                    columnlist.Clear();
                    sqlc = sqlc.TrimEnd(',', '\n') ?? "";
                    #region "PRIMARY KEY"

                    if (!(label8.Text == "true3"))
                    {
                        if (ssqlc.State == ConnectionState.Open)
                        {
                            ssqlc.Close();
                        }
                        if (ssqlc.State == ConnectionState.Closed)
                        {
                            ssqlc.Open();
                        }
                        if (da == 1)
                        {
                            da = 0;
                        }
                        else
                        {
                            if (dt.PrimaryKey.Length > 0)
                            {
                                SqlCommand cmdsd = new SqlCommand(" EXEC sys.sp_helpindex @objname = @objname ", ssqlc);
                                cmdsd.Parameters.AddWithValue("@objname", name[i]);
                                SqlDataReader sd = cmdsd.ExecuteReader();
                                ArrayList dd = new ArrayList();
                                while (sd.Read())
                                {
                                    dd.Add(sd[0]);
                                    dd.Add(sd[1]);
                                    dd.Add(sd[2]);
                                    string cs23z = "";
                                    cs23z = dd[2].ToString();
                                    try
                                    {
                                        string[] separatingChars = { "," };
                                        string[] words = cs23z.Split(separatingChars,
                                                                     StringSplitOptions.RemoveEmptyEntries);
                                        string pai4 = string.Empty;
                                        int ssz;
                                        for (ssz = 0; ssz < words.Length; ssz++)
                                        {
                                            pai4 = pai4 + " `" + words[ssz].Replace(",", string.Empty).TrimStart() +
                                                   "`,";
                                        }
                                        pai4 = pai4.TrimEnd(',');
                                        dd[2] = pai4;
                                    }
                                    catch
                                    {
                                    }
                                    if ((dd[1].ToString().ToLower()).Contains("nonclustered") &&
                                        (dd[1].ToString().ToLower()).Contains("unique") &&
                                        (dd[1].ToString().ToLower()).Contains("primary key"))
                                    {
                                        sqlc = sqlc + " , Primary key (" + dd[2] + ")";
                                    }
                                    else if ((dd[1].ToString().ToLower()).Contains(
                                        "clustered, unique, primary key located on primary"))
                                    {
                                        sqlc = sqlc + " , Primary key (" + dd[2] + ")";
                                    }
                                    dd.Clear();
                                }
                            }
                        }

                        if (sqlc.Contains("(-)"))
                        {
                            sqlc = sqlc.Replace("(-)", "");
                        }
                        sqlc = sqlc + " ,";
                    }
                    #endregion
                    if (ssqlc.State == ConnectionState.Open)
                    {
                        ssqlc.Close();
                    }
                    sqlc = sqlc.TrimEnd(',');
                    sqlc = sqlc + ")";

                    string amit = "";
                    foreach (char i2 in sqlc)
                    {
                        amit = amit + (char.ToLower(i2));
                    }
                    sqlc = amit;

                    if (sqlc.Contains("()"))
                    {
                        sqlc = sqlc.Replace("()", "");
                    }
                    if (sqlc.Contains("(0)"))
                    {
                        sqlc = sqlc.Replace("(0)", "");
                    }
                    if (sqlc.Contains("blob(3999)"))
                    {
                        sqlc = sqlc.Replace("blob(3999)", "blob");
                    }
                    if (sqlc.Contains("ntext"))
                    {
                        sqlc = sqlc.Replace("ntext", "text");
                    }
                    sqlc = sqlc.Replace("uniqueidentifier", "varchar(64)");
                    sqlc = sqlc.Replace("varbinary(3999)", "longblob");
                    sqlc = sqlc.Replace("varbinary(-1)", "longblob");
                    if (sqlc.Contains("longtext(3999)"))
                    {
                        sqlc = sqlc.Replace("longtext(3999)", "longtext");
                    }

                    // check whether the MySql major version is 5 or later

                    int verify_version = 0;

                    string vb = "";

                    MySqlCommand set_geometry = new MySqlCommand("Select Version();", conn);

                    MySqlDataReader mdrbv = set_geometry.ExecuteReader();
                    if (mdrbv.Read())
                    {
                        vb = mdrbv[0].ToString();
                        int version_dot = vb.IndexOf(".");
                        vb = version_dot > 0 ? vb.Remove(version_dot) : vb.Remove(1);
                    }

                    conn.Close();
                    conn.Open();

                    verify_version = Convert.ToInt32(vb);

                    if (verify_version < 5)
                    {
                        if (sqlc.Contains("geometry(3999)"))
                        {
                            sqlc = sqlc.Replace("geometry(3999)", "text");
                        }

                        if (sqlc.Contains("nvarchar(3999)"))
                        {
                            sqlc = sqlc.Replace("nvarchar(3999)", "longtext");
                        }
                        if (sqlc.Contains("varchar(3999)"))
                        {
                            sqlc = sqlc.Replace("varchar(3999)", "longtext");
                        }
                        if (sqlc.Contains("nvarchar"))
                        {
                            sqlc = sqlc.Replace("nvarchar", "varchar");
                        }
                    }
                    else
                    {
                        if (sqlc.Contains("geometry(3999)"))
                        {
                            sqlc = sqlc.Replace("geometry(3999)", "geometry");
                        }

                        if (sqlc.Contains("nvarchar(3999)"))
                        {
                            sqlc = sqlc.Replace("nvarchar(3999)", "longtext");
                        }
                        if (sqlc.Contains("varchar(3999)"))
                        {
                            sqlc = sqlc.Replace("varchar(3999)", "longtext");
                        }
                    }

                    vb = "";
                    verify_version = 0;

                    MySqlCommand a1 = new MySqlCommand(sqlc, conn);
                    if (conn.State == System.Data.ConnectionState.Closed)
                    {
                        conn.Open();
                    }
                    lblProg.Text = (name[i].Replace("[", "").Replace("]", "") +
                                    ":-Table Conversion in progress, Please wait.");

                    try
                    {
                        // Executing my query
                        a1.ExecuteNonQuery();
                        dt.Dispose();
                        columnlist.Remove(0);
                        columnlistz.Remove(0);
                        string fromthree = name[i].Replace("[", "").Replace("]", "");
                        if (!this.radioButton1.Checked)
                        {
                            int fromone = fromthree.IndexOf(".");
                            if (fromone != -1)
                            {
                                fromthree = fromthree.Remove(0, fromone + 1);
                            }
                        }

                        #region "Create Index"

                        if (ssqlc.State == ConnectionState.Closed)
                        {
                            ssqlc.Open();
                        }
                        if (!(label8.Text == "true3"))
                        {
                            try
                            {
                                SqlCommand index_creation = new SqlCommand(" EXEC sys.sp_helpindex @objname = @objname ", ssqlc);
                                index_creation.Parameters.AddWithValue("@objname", name[i]);
                                SqlDataReader show_index = index_creation.ExecuteReader();
                                ArrayList arr_index = new ArrayList();
                                string creating_index = "";
                                MySqlCommand mysqlinds = new MySqlCommand();
                                while (show_index.Read())
                                {
                                    arr_index.Add(show_index[0]);
                                    arr_index.Add(show_index[1]);
                                    arr_index.Add(show_index[2]);

                                    if (arr_index[0].ToString().Length > 64)
                                    {
                                        arr_index[0] = arr_index[0].ToString().Remove(63);
                                    }

                                    if ((!(arr_index[0].ToString().ToLower()).Contains("pk")))
                                    {
                                        if ((arr_index[1].ToString().ToLower())
                                            .Contains("clustered, unique located on primary"))
                                        {
                                            creating_index = "CREATE  unique INDEX " + arr_index[0] + " ON `" +
                                                             fromthree.Trim() + "` (" +
                                                             arr_index[2] + ");";
                                            creating_index = creating_index.Replace("[", "").Replace("]", "");
                                        }
                                        else if ((arr_index[1].ToString().ToLower()).Contains(
                                            "nonclustered, unique, unique key located on primary"))
                                        {
                                            creating_index = "CREATE  unique INDEX " + arr_index[0] + " ON `" +
                                                             fromthree.Trim() + "` (" +
                                                             arr_index[2] + ");";
                                            creating_index = creating_index.Replace("[", "").Replace("]", "");
                                        }
                                        else
                                        {
                                            creating_index = "CREATE  INDEX " + arr_index[0] + " ON `" +
                                                             fromthree.Trim() + "` (" +
                                                             arr_index[2] + ");";
                                            creating_index = creating_index.Replace("[", "").Replace("]", "");
                                        }
                                        mysqlinds.Connection = conn;
                                        mysqlinds.CommandText = creating_index;
                                        try
                                        {
                                            mysqlinds.ExecuteNonQuery();
                                            arr_index.Clear();
                                        }
                                        catch
                                        {
                                            arr_index.Clear();
                                        }
                                        creating_index = "";
                                    }
                                    arr_index.Clear();
                                }

                            }
                            catch
                            {
                            }

                        }
                        #endregion

                        if (ssqlc.State == ConnectionState.Open)
                        {
                            ssqlc.Close();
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
                if (radioButton1.Checked)
                {
                    #region Dependent Table

                    {
                        if (ssqlc.State == ConnectionState.Open)
                        {
                            ssqlc.Close();
                        }
                        if (ssqlc.State == ConnectionState.Closed)
                        {
                            ssqlc.Open();
                        }
                        try
                        {
                            string fkey =
                                "SELECT " +
                                "FK      = OBJECT_NAME(pt.constraint_object_id),Referencing_table = QUOTENAME(OBJECT_SCHEMA_NAME(pt.parent_object_id)) + '.' +  QUOTENAME(OBJECT_NAME(pt.parent_object_id)),Referencing_col = QUOTENAME(pc.name),Referenced_table = QUOTENAME(OBJECT_SCHEMA_NAME(pt.referenced_object_id)) + '.' + QUOTENAME(OBJECT_NAME(pt.referenced_object_id)),Referenced_col = QUOTENAME(rc.name) " +
                                "FROM" + " sys.foreign_key_columns AS pt" +
                                " INNER JOIN sys.columns AS pc ON pt.parent_object_id = pc.[object_id] AND pt.parent_column_id = pc.column_id " +
                                " INNER JOIN sys.columns AS rc ON pt.referenced_column_id = rc.column_id AND pt.referenced_object_id = rc.[object_id] order by Referencing_table";

                            SqlCommand pcmd = new SqlCommand(fkey, ssqlc);
                            SqlDataReader casc = pcmd.ExecuteReader();
                            ArrayList genrat1 = new ArrayList();
                            string cvs2 = "";
                            MySqlCommand mdcconn = new MySqlCommand();
                            while (casc.Read())
                            {
                                genrat1.Add(casc[0]);
                                genrat1.Add(casc[1]);
                                genrat1.Add(casc[2]);
                                genrat1.Add(casc[3]);
                                genrat1.Add(casc[4]);
                                if (genrat1[0].ToString().Length > 64)
                                {
                                    genrat1[0] = genrat1[0].ToString().Remove(63);
                                }
                                cvs2 = "Alter table `" + genrat1[1].ToString().Replace("[", "").Replace("]", "") + "` ADD FOREIGN KEY " + genrat1[0] + "(`" + genrat1[2].ToString().Replace("[", "").Replace("]", "") + "`) REFERENCES `" + genrat1[3].ToString().Replace("[", "").Replace("]", "") + "`(`" + genrat1[4].ToString().Replace("[", "").Replace("]", "") + "`) ";
                                try
                                {
                                    if ((conn.State) == System.Data.ConnectionState.Closed)
                                    {
                                        conn.Open();
                                    }
                                    mdcconn.Connection = conn;
                                    mdcconn.CommandText = cvs2;
                                    mdcconn.ExecuteNonQuery();
                                }

                                catch
                                {
                                    Application.UseWaitCursor = false;
                                }

                                cvs2 = "";
                                genrat1.Clear();
                                Application.DoEvents();
                                if (fn_no == 1)
                                {
                                    fn_no = 0;
                                    break;
                                }
                            }
                            if (ssqlc.State == System.Data.ConnectionState.Open)
                            {
                                ssqlc.Close();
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
                    if (ssqlc.State == ConnectionState.Open)
                    {
                        ssqlc.Close();
                    }
                    if (ssqlc.State == ConnectionState.Closed)
                    {
                        ssqlc.Open();
                    }
                    try
                    {
                        string fkey =
                            "SELECT " +
                            "FK      = OBJECT_NAME(pt.constraint_object_id),Referencing_table = QUOTENAME(OBJECT_SCHEMA_NAME(pt.parent_object_id)) + '.' +  QUOTENAME(OBJECT_NAME(pt.parent_object_id)),Referencing_col = QUOTENAME(pc.name),Referenced_table = QUOTENAME(OBJECT_SCHEMA_NAME(pt.referenced_object_id)) + '.' + QUOTENAME(OBJECT_NAME(pt.referenced_object_id)),Referenced_col = QUOTENAME(rc.name) " +
                            "FROM" + " sys.foreign_key_columns AS pt" +
                            " INNER JOIN sys.columns AS pc ON pt.parent_object_id = pc.[object_id] AND pt.parent_column_id = pc.column_id " +
                            " INNER JOIN sys.columns AS rc ON pt.referenced_column_id = rc.column_id AND pt.referenced_object_id = rc.[object_id] order by Referencing_table";
                        SqlCommand pcmd = new SqlCommand(fkey, ssqlc);
                        SqlDataReader casc = pcmd.ExecuteReader();
                        ArrayList genrat1 = new ArrayList();
                        string cvs2 = "";
                        MySqlCommand mdcconn = new MySqlCommand();
                        while (casc.Read())
                        {
                            genrat1.Add(casc[0]);
                            genrat1.Add(casc[1]);
                            genrat1.Add(casc[2]);
                            genrat1.Add(casc[3]);
                            genrat1.Add(casc[4]);

                            if (genrat1[1].ToString().Contains("."))
                            {
                                int bat = genrat1[1].ToString().IndexOf(".");
                                if (bat == -1)
                                {
                                    genrat1[1] = genrat1[1];
                                }
                                else
                                {
                                    genrat1[1] = genrat1[1].ToString().Remove(0, bat + 1);
                                }
                            }
                            if (genrat1[3].ToString().Contains("."))
                            {
                                int cat = genrat1[3].ToString().IndexOf(".");
                                if (cat == -1)
                                {
                                    genrat1[3] = genrat1[3];
                                }
                                else
                                {
                                    genrat1[3] = genrat1[3].ToString().Remove(0, cat + 1);
                                }
                            }
                            if (genrat1[0].ToString().Length > 64)
                            {
                                try
                                {
                                    genrat1[0] = genrat1[0].ToString().Remove(63);
                                }
                                catch
                                {
                                }
                            }
                            cvs2 = "Alter table `" + genrat1[1].ToString().Replace("[", "").Replace("]", "").Replace("dbo.", "") + "` ADD FOREIGN KEY " + genrat1[0] + "(`" + genrat1[2].ToString().Replace("[", "").Replace("]", "") + "`) REFERENCES `" + genrat1[3].ToString().Replace("[", "").Replace("]", "").Replace("dbo.", "") + "`(`" + genrat1[4].ToString().Replace("[", "").Replace("]", "") + "`) ON DELETE CASCADE ON UPDATE CASCADE;";
                            {
                                mdcconn.Connection = conn;
                                mdcconn.CommandText = cvs2;
                                try
                                {
                                    mdcconn.ExecuteNonQuery();
                                }

                                catch
                                {
                                    Application.UseWaitCursor = false;
                                }

                                cvs2 = "";
                                genrat1.Clear();
                                Application.DoEvents();
                                if (fn_no == 1)
                                {
                                    fn_no = 0;
                                    break;
                                }
                            }
                        }
                        if (ssqlc.State == System.Data.ConnectionState.Open)
                        {
                            ssqlc.Close();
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
            if (ssqlc.State == ConnectionState.Closed)
            {
                ssqlc.Open();
            }
            #region View,SP & function
            try
            {
                if (label6.Text == "true1")
                {
                    for (int j2 = 0; j2 < connection_check.total_views; j2++)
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
                        SqlCommand cmdv = new SqlCommand(
                            "SELECT VIEW_DEFINITION FROM   INFORMATION_SCHEMA.VIEWS where TABLE_NAME=@view_name", ssqlc);
                        cmdv.Parameters.AddWithValue("@view_name", Convert.ToString(connection_check.View_ArrayList[j2]));
                        SqlDataReader drdv = cmdv.ExecuteReader();
                        ArrayList ArrayListv = new ArrayList();
                        if (drdv.Read())
                        {
                            ArrayListv.Add(drdv[0]);
                        }
                        drdv.Close();
                        string viewdef = "";

                        try
                        {
                            viewdef = ArrayListv[0].ToString().Replace("dbo.", "").Replace("[", "`").Replace("]",
                                                                                                             "`")
                                .ToLower();
                            viewdef = viewdef.Replace("`dbo`.", string.Empty);
                        }
                        catch
                        {
                        }
                        MySqlCommand mysqlviewdef = new MySqlCommand(viewdef, conn);
                        try
                        {
                            mysqlviewdef.ExecuteNonQuery();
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

            if (connection_check.st_properties == 1)
            {
                try
                {
                    if (conn.State == System.Data.ConnectionState.Open)
                    {
                        conn.Close();
                    }
                    if (conn.State == System.Data.ConnectionState.Closed)
                    {
                        conn.Open();
                    }
                    if (ssqlc.State == System.Data.ConnectionState.Open)
                    {
                        ssqlc.Close();
                    }
                    if (ssqlc.State == System.Data.ConnectionState.Closed)
                    {
                        ssqlc.Open();
                    }
                    ArrayList getsp = new ArrayList();
                    string cs77 =
                        "SELECT name FROM sys.procedures WHERE [type] = 'P' AND name NOT LIKE 'sp_%' AND name NOT LIKE 'dt_%' ORDER BY name ASC;";
                    SqlDataReader dr = new SqlCommand(cs77, ssqlc).ExecuteReader();
                    while (dr.Read())
                    {
                        getsp.Add(dr[0].ToString());
                    }
                    if (ssqlc.State == System.Data.ConnectionState.Open)
                    {
                        ssqlc.Close();
                    }
                    for (int k = 0; k < getsp.Count; k++)
                    {
                        try
                        {
                        progressBar1.Minimum = this.window_auth_value; //Sets the minimum value of the progress bar
                        progressBar1.Minimum = getsp.Count;
                        if ((ssqlc.State) == System.Data.ConnectionState.Closed)
                        {
                            ssqlc.Open();
                        }
                        string new_procedure_name = getsp[k].ToString();
                        SqlCommand cmd_procedure =
                            new SqlCommand(
                                "SELECT definition FROM sys.sql_modules WHERE [object_id] = OBJECT_ID(@procedure_name)", ssqlc);
                        cmd_procedure.Parameters.AddWithValue("@procedure_name", "dbo." + new_procedure_name);
                        SqlDataReader new_procedure = cmd_procedure.ExecuteReader();
                        string old_procedure_name = "";
                        if (new_procedure.Read())
                        {
                            old_procedure_name = old_procedure_name + "\n";
                            old_procedure_name = old_procedure_name + new_procedure[0].ToString();
                            new_procedure.Close();
                        }

                        string itscmt = "";
                        {
                            foreach (char i2 in old_procedure_name)
                            {
                                itscmt = itscmt + (char.ToLower(i2));
                            }
                        }
                        old_procedure_name = itscmt;
                        string result_spset = "";
                        if (old_procedure_name.Contains("set nocount on;"))
                        {
                            string spset_nocnton = "";
                            StringReader spsetcon = new StringReader(old_procedure_name);
                            while ((spset_nocnton = spsetcon.ReadLine()) != null)
                            {
                                if (spset_nocnton.Contains("set nocount on;"))
                                {
                                    spset_nocnton = "# " + spset_nocnton + "\n";
                                }
                                result_spset = result_spset + spset_nocnton + System.Environment.NewLine;
                            }
                            result_spset = result_spset + System.Environment.NewLine;
                            old_procedure_name = result_spset;
                        }

                        string result_set = "";

                        if (old_procedure_name.Contains("set nocount off;"))
                        {
                            string spset_nocntof = "";
                            StringReader set_nocntof = new StringReader(old_procedure_name);
                            while ((spset_nocntof = set_nocntof.ReadLine()) != null)
                            {
                                if (spset_nocntof.Contains("set nocount off;"))
                                {
                                    spset_nocntof = "# " + spset_nocntof + "\n";
                                }
                                result_set = result_set + spset_nocntof + System.Environment.NewLine;
                            }
                            result_set = result_set + System.Environment.NewLine;
                            old_procedure_name = result_set;
                        }

                        int insertionindex;
                        insertionindex = old_procedure_name.IndexOf("begin");
                        if (insertionindex == -1)
                        {
                            int insertion;
                            insertion = old_procedure_name.IndexOf("as");
                            old_procedure_name = old_procedure_name.Insert(insertion + 3, "begin");
                            old_procedure_name = old_procedure_name.Replace("dbo", " ");
                            old_procedure_name = old_procedure_name.Replace("@", " ");
                            old_procedure_name = old_procedure_name.Replace(".", " ");
                            old_procedure_name = old_procedure_name.Replace("[", " ");
                            old_procedure_name = old_procedure_name.Replace("]", " ");
                            old_procedure_name = old_procedure_name.Replace("with", "");
                            old_procedure_name = old_procedure_name.Replace("caller", "");
                        }
                        else
                        {
                            string removingExtraPart;
                            removingExtraPart = old_procedure_name;
                            removingExtraPart = removingExtraPart.Remove(0, insertionindex);
                            old_procedure_name = old_procedure_name.Remove(insertionindex);
                            old_procedure_name = old_procedure_name.Replace("dbo", " ");
                            old_procedure_name = old_procedure_name.Replace("@", " ");
                            old_procedure_name = old_procedure_name.Replace(".", " ");
                            old_procedure_name = old_procedure_name.Replace("[", " ");
                            old_procedure_name = old_procedure_name.Replace("]", " ");
                            old_procedure_name = old_procedure_name.Replace("with", "");
                            old_procedure_name = old_procedure_name.Replace("caller", "");
                            old_procedure_name = old_procedure_name + System.Environment.NewLine +
                                                 removingExtraPart;
                        }

                        if (old_procedure_name.Contains("execute"))
                        {
                            string execute_convert = "";
                            string calls = "";
                            StringReader StringExecuteStored = new StringReader(old_procedure_name);
                            while ((execute_convert = StringExecuteStored.ReadLine()) != null)
                            {
                                if (execute_convert.Contains("execute"))
                                {
                                    string[] someseperator = { " " };
                                    string[] words = execute_convert.Split(someseperator,
                                                                           StringSplitOptions.
                                                                               RemoveEmptyEntries);
                                    execute_convert = words[0].Replace("execute", "call");
                                    execute_convert = execute_convert + " " + words[1] + " ";
                                    execute_convert = execute_convert + "(" + words[2] + " ";
                                    execute_convert = execute_convert + ")";
                                }
                                calls = calls + execute_convert + Environment.NewLine;
                            }
                            old_procedure_name = calls;
                        }

                        if (old_procedure_name.Contains("exec"))
                        {
                            string sp_exec = "";
                            string calls = "";
                            StringReader StringExeSto = new StringReader(old_procedure_name);
                            while ((sp_exec = StringExeSto.ReadLine()) != null)
                            {
                                if (sp_exec.Contains("exec"))
                                {
                                    string[] someseperator = { " " };
                                    string[] words = sp_exec.Split(someseperator,
                                                                   StringSplitOptions.
                                                                       RemoveEmptyEntries);
                                    sp_exec = words[0].Replace("exec", "call");
                                    sp_exec = sp_exec + " " + words[1] + " ";
                                    sp_exec = sp_exec + "(" + words[2] + " ";
                                    sp_exec = sp_exec + ")";
                                }
                                calls = calls + sp_exec + Environment.NewLine;
                            }
                            old_procedure_name = calls;
                        }

                        old_procedure_name = old_procedure_name.Replace("@", " ");
                        old_procedure_name = old_procedure_name.Replace(".", "");
                        old_procedure_name = old_procedure_name.Replace("[", "`");
                        old_procedure_name = old_procedure_name.Replace("]", "`");
                        old_procedure_name = old_procedure_name.Replace("bit", "tinyint");
                        old_procedure_name = old_procedure_name.Replace("datetime", "datetime(3)");
                        old_procedure_name = old_procedure_name.Replace("float", "double");
                        old_procedure_name = old_procedure_name.Replace("image", "longblog");
                        old_procedure_name = old_procedure_name.Replace("money", "decimal(15,4)");
                        old_procedure_name = old_procedure_name.Replace("ntext", "longtext");
                        old_procedure_name = old_procedure_name.Replace("nvarchar(max)", "longtext");
                        old_procedure_name = old_procedure_name.Replace("rowversion", "binary(8)");
                        old_procedure_name = old_procedure_name.Replace("smalldatetime", "datetime");
                        old_procedure_name = old_procedure_name.Replace("smallmoney", "decimal(6,4)");
                        old_procedure_name = Regex.Replace(old_procedure_name, @"\btext\b", "longtext");
                        old_procedure_name = old_procedure_name.Replace("timestamp", "binary(8)");
                        old_procedure_name = old_procedure_name.Replace("tinyint", "tinyint unsigned");
                        old_procedure_name = old_procedure_name.Replace("uniqueidentifier", "char(16)");
                        old_procedure_name = old_procedure_name.Replace("varbinary(max)", "longblob");
                        old_procedure_name = old_procedure_name.Replace("varchar(max)", "longtext");
                        old_procedure_name = old_procedure_name.Replace("xml", "longtext");
                        old_procedure_name = old_procedure_name.Replace("datediff", "timestampdiff");
                        old_procedure_name = old_procedure_name.Replace("getutcdate()", "utc_timestamp()");
                        old_procedure_name = old_procedure_name.Replace("isnull", "ifnull");
                        old_procedure_name = Regex.Replace(old_procedure_name, @"\blen\b", "length");
                        old_procedure_name = Regex.Replace(old_procedure_name, @"\bstuff\b", "insert");
                        old_procedure_name = old_procedure_name.Replace("indentity", "auto_increment");
                        old_procedure_name = old_procedure_name.Replace("primary key clustered",
                                                                        "primary key");
                        if (old_procedure_name.Contains("else if"))
                        {
                            old_procedure_name = old_procedure_name.Replace("else if", "elseif");
                        }
                        old_procedure_name = Regex.Replace(old_procedure_name, @"\bgo\b", string.Empty);
                        old_procedure_name = old_procedure_name.Replace("identity", "auto_increment");

                        // To handle break statement
                        old_procedure_name = old_procedure_name.Replace("break", "");
                        old_procedure_name = old_procedure_name.Replace("break;", "");
                        // To handle continue statement
                        old_procedure_name = old_procedure_name.Replace("continue", "");
                        old_procedure_name = old_procedure_name.Replace("continue;", "");
                        // To handle return statement
                        old_procedure_name = old_procedure_name.Replace("return", "# return");
                        old_procedure_name = old_procedure_name.Replace("return;", "# return");
                        // To handle try catch statement
                        if (old_procedure_name.Contains("begin try") &&
                            old_procedure_name.Contains("end catch"))
                        {
                            int remove_try = old_procedure_name.LastIndexOf("begin try");
                            int removecatch = old_procedure_name.IndexOf("end catch");
                            try
                            {
                                old_procedure_name = old_procedure_name.Remove(remove_try,
                                                                               removecatch - remove_try);
                            }
                            catch (Exception ex)
                            {
                                conversion_error(new_procedure_name, ex);
                                continue;
                            }
                            old_procedure_name = old_procedure_name.Replace("end catch", string.Empty);
                        }

                        // To handle @@ERROR
                        if (old_procedure_name.Contains("@@error") ||
                            old_procedure_name.Contains("rowcount"))
                        {
                            continue;
                        }

                        // To handle Transaction
                        if (old_procedure_name.Contains("transaction"))
                        {
                            old_procedure_name = old_procedure_name.Replace("print", " select");
                            StringReader transacsql = new StringReader(old_procedure_name);
                            int beginpresence = 0;
                            string transaction_result = "";

                            while ((old_procedure_name = transacsql.ReadLine()) != null)
                            {
                                int count_proc22 = 0;

                                foreach (char wh2 in old_procedure_name)
                                {
                                    if (!(char.IsWhiteSpace(wh2)))
                                    {
                                        count_proc22++;
                                    }
                                }

                                if ((!(old_procedure_name.Contains("create"))) && count_proc22 != 0 &&
                                    !(old_procedure_name.Contains("begin")))
                                {
                                    while ((old_procedure_name = transacsql.ReadLine()) != null)
                                    {
                                        int countproc12 = 0;
                                        foreach (char whzz2 in old_procedure_name)
                                        {
                                            if (!(char.IsWhiteSpace(whzz2)))
                                            {
                                                countproc12++;
                                            }
                                        }

                                        if (countproc12 != 0)
                                        {
                                            if (beginpresence == 0 && old_procedure_name.Contains("begin"))
                                            {
                                                beginpresence++;
                                            }
                                            else if ((old_procedure_name.Contains("begin transaction")) ||
                                                     (old_procedure_name.Contains("begin tran")))
                                            {
                                                old_procedure_name = old_procedure_name.Remove(0);
                                                old_procedure_name = old_procedure_name + "start transaction;";
                                            }
                                            else if ((old_procedure_name.Contains("inserted")) ||
                                                     (old_procedure_name.Contains("deleted")))
                                            {
                                                old_procedure_name = "#" + old_procedure_name;
                                            }
                                            else if ((old_procedure_name.Contains("commit transaction")) ||
                                                     (old_procedure_name.Contains("commit tran")) ||
                                                     (old_procedure_name.Contains("commit")))
                                            {
                                                old_procedure_name = old_procedure_name.Remove(0);
                                                old_procedure_name = old_procedure_name + "commit;";
                                            }
                                            else if (old_procedure_name.Contains("rollback"))
                                            {
                                                old_procedure_name = old_procedure_name.Remove(0);
                                                old_procedure_name = old_procedure_name + "rollback;";
                                            }
                                            transaction_result = transaction_result + old_procedure_name +
                                                                 System.Environment.NewLine;
                                        }
                                    }
                                }
                                transaction_result = transaction_result + old_procedure_name +
                                                     System.Environment.NewLine;
                            }
                            transaction_result = transaction_result + System.Environment.NewLine;
                            old_procedure_name = transaction_result;
                        }

                        old_procedure_name = old_procedure_name.Replace("small money", "decimal(10,4)");
                        old_procedure_name = old_procedure_name.Replace("uniqueidentifier", "binary(16)");
                        old_procedure_name = old_procedure_name.Replace("sysname", "char(256)");
                        old_procedure_name = old_procedure_name.Replace("money", "decimal(19,4)");
                        old_procedure_name = old_procedure_name.Replace("smalldatetime", "datetime");
                        old_procedure_name = Regex.Replace(old_procedure_name, @"\binput\b", "");
                        old_procedure_name = Regex.Replace(old_procedure_name, @"\boutput\b", "");
                        old_procedure_name = Regex.Replace(old_procedure_name, @"\bout\b", "");
                        StringReader str_procedure_condition = new StringReader(old_procedure_name);
                        string jp = "";
                        string condition_result = "";
                        while ((jp = str_procedure_condition.ReadLine()) != null)
                        {
                            condition_result = condition_result + jp + System.Environment.NewLine;
                        }
                        if (condition_result.Contains("cursor"))
                        {
                            condition_result = condition_result.Replace("next from", " ");
                        }
                        old_procedure_name = condition_result;
                        old_procedure_name = old_procedure_name.Replace("print", "select ");
                        Stack<string> stack = new Stack<string>();
                        StringReader read = new StringReader(old_procedure_name);
                        string sb = "";
                        string val = "";
                        while ((old_procedure_name = read.ReadLine()) != null)
                        {
                            int count_proc = 0;
                            foreach (char wh in old_procedure_name)
                            {
                                if (!(char.IsWhiteSpace(wh)))
                                {
                                    count_proc++;
                                }
                            }

                            if ((!(old_procedure_name.Contains("create"))) && count_proc != 0)
                            {
                                if (((old_procedure_name.Contains("if")) &&
                                     (!(old_procedure_name.Contains("else")))) || val == "if")
                                {
                                    sb += old_procedure_name;
                                    while ((old_procedure_name = read.ReadLine()) != null)
                                    {
                                        if (old_procedure_name.Contains("begin"))
                                        {
                                            old_procedure_name = old_procedure_name.Replace("begin", "then");
                                            stack.Push("end if;");
                                        }
                                        else if (old_procedure_name.Contains("end"))
                                        {
                                            old_procedure_name = old_procedure_name.Replace("end", "");
                                            break;
                                        }
                                        else if ((old_procedure_name.Contains("else")) ||
                                                 (old_procedure_name.Contains("if") ||
                                                  old_procedure_name.Contains("elseif")) ||
                                                 (!(old_procedure_name.Contains(";")) &&
                                                  old_procedure_name.Contains("while")))
                                        {
                                            break;
                                        }
                                        sb = sb + old_procedure_name + System.Environment.NewLine;
                                    }
                                }
                                else if (old_procedure_name.Contains("elseif"))
                                {
                                    sb += old_procedure_name;
                                    while ((old_procedure_name = read.ReadLine()) != null)
                                    {
                                        int count_proc3 = 0;
                                        foreach (char wh3 in old_procedure_name)
                                        {
                                            if (!(char.IsWhiteSpace(wh3)))
                                            {
                                                count_proc3++;
                                            }
                                        }

                                        if (count_proc3 != 0)
                                        {
                                            if (old_procedure_name.Contains("begin"))
                                            {
                                                old_procedure_name = old_procedure_name.Replace("begin",
                                                                                                "then");
                                            }
                                            else if (old_procedure_name.Contains("end"))
                                            {
                                                old_procedure_name = old_procedure_name.Replace("end", "");
                                                break;
                                            }
                                            else if (!(old_procedure_name.Contains(";")) &&
                                                     old_procedure_name.Contains("if"))
                                            {
                                                break;
                                            }
                                        }
                                        sb = sb + old_procedure_name + System.Environment.NewLine;
                                    }
                                }

                                if ((old_procedure_name != null && old_procedure_name.Contains("while")))
                                {
                                    sb += old_procedure_name;

                                    while ((old_procedure_name = read.ReadLine()) != null)
                                    {
                                        int count_proc2 = 0;
                                        foreach (char wh3 in old_procedure_name)
                                        {
                                            if (!(char.IsWhiteSpace(wh3)))
                                            {
                                                count_proc2++;
                                            }
                                        }

                                        if (count_proc2 != 0)
                                        {
                                            if (old_procedure_name.Contains("begin"))
                                            {
                                                old_procedure_name = old_procedure_name.Replace("begin",
                                                                                                "do");
                                                stack.Push("end while;");
                                            }
                                            if (old_procedure_name.Contains("end"))
                                            {
                                                old_procedure_name = old_procedure_name.Replace("end", "");
                                                old_procedure_name = old_procedure_name + stack.Pop();
                                                break;
                                            }
                                            else if (old_procedure_name.Contains("if"))
                                            {
                                                val = "if";
                                                old_procedure_name += System.Environment.NewLine;
                                                break;
                                            }
                                            sb = sb + old_procedure_name + System.Environment.NewLine;
                                        }
                                    }
                                }

                                if ((old_procedure_name != null && (old_procedure_name.Contains("else")) &&
                                     (!(old_procedure_name.Contains("if")))))
                                {
                                    sb += ("else");
                                    while ((old_procedure_name = read.ReadLine()) != null)
                                    {
                                        int count_proc4 = 0;
                                        foreach (char wh4 in old_procedure_name)
                                        {
                                            if (!(char.IsWhiteSpace(wh4)))
                                            {
                                                count_proc4++;
                                            }
                                        }

                                        if (count_proc4 != 0)
                                        {
                                            if (old_procedure_name.Contains("begin"))
                                            {
                                                old_procedure_name = old_procedure_name.Replace("begin", "");
                                            }
                                            else if (old_procedure_name.Contains("end"))
                                            {
                                                old_procedure_name = old_procedure_name.Replace("end", "");
                                                old_procedure_name = old_procedure_name + stack.Pop();
                                                break;
                                            }
                                            else if (old_procedure_name.Contains("if"))
                                            {
                                                break;
                                            }
                                        }
                                        sb = sb + old_procedure_name + System.Environment.NewLine;
                                    }
                                }
                            }
                            sb = sb + old_procedure_name + System.Environment.NewLine;
                        }
                        int Remove_begin = sb.IndexOf("begin");
                        string varible_area = sb;
                        varible_area = varible_area.Remove(0, Remove_begin);
                        if (varible_area.Contains("return"))
                        {
                            varible_area = varible_area.Replace("return", "# return");
                        }
                        if (varible_area.Contains("return;"))
                        {
                            varible_area = varible_area.Replace("return;", "# return;");
                        }
                        sb = sb.Remove(Remove_begin);
                        if (sb.Contains("as;"))
                        {
                            sb = sb.Replace("as;", "");
                        }
                        else
                        {
                            sb = sb.Replace("as", "");
                        }
                        sb = sb.Replace(";", "");
                        sb = sb + System.Environment.NewLine + varible_area;
                        read.ReadToEnd();
                        ssqlc.Close();
                        try
                        {
                            string yourconnectionstring
                                = " server='" + cs3 + "'; database='" +
                                  this.destdb_name.Text.TrimEnd() + "';Port='" +
                                  connection_check.mysqlport + "'; uid='" + username2 + "'; pwd='" +
                                  password2 + "';";
                            // Declare a MySqlConnection using the connection string.
                            MySqlConnection cestablish = new MySqlConnection(yourconnectionstring);
                            cestablish.Open();
                            MySqlCommand mysqlsp = new MySqlCommand
                                                       {Connection = cestablish, CommandText = sb};
                            mysqlsp.ExecuteNonQuery();
                            cestablish.Close();
                        }
                        catch (MySqlException ex)
                        {
                            conversion_error(new_procedure_name, ex);
                        }
                        }
                        catch (Exception ex)
                        {
                            conversion_error(getsp[k].ToString(), ex);
                        }
                    }
                }
                catch
                {
                }
            }
            progressBar1.Hide();
            button5.Visible = false;
            this.Back_btn.Enabled = true;
            this.btnconvert.Enabled = true;
            Table_Count.Text = "";
            lblProg.Text = "";
            label4.Text = "";
            Defination_counter = 0;
            values_tb = 0;
            name.Clear();
            if (ssqlc.State == ConnectionState.Open)
            {
                ssqlc.Close();
            }
            if (conn.State == ConnectionState.Open)
            {
                conn.Close();
            }
            #endregion
        }
    }
}
