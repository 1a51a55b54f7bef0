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

        public void Convert_SQLAuth_Database()
        {
            Table_Count.Visible = true;
            lblProg.Visible = true;
            label4.Visible = true;
            groupBox1.Enabled = false;
            groupBox2.Enabled = false;
            btnconvert.Enabled = false;
            Back_btn.Enabled = false;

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

            if (label6.Text == "true1")
            {
              
                    try
                    {
                     
                        string mysqlservername = Mysql_servername.Text;
                        string mysqlusername = Mysql_username.Text;
                        string mysqlpassword = Mysql_Password.Text;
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

                        SqlConnection myconnection1 = new SqlConnection("Data Source='" + sqlname.Text + "'; Initial Catalog='" + lstdb.SelectedItem.ToString() + "' ; UID='" + sqluser.Text + "' ; Password='" + sqlpass.Text + "';Connection Timeout=0;");
                        MySqlConnection myconnection = new MySqlConnection(" server='" + mysqlservername + "'; database='" + destdb_name.Text.TrimEnd() + "';" + "Port='" + connection_check.mysqlport + "'; uid='" + mysqlusername + "'; pwd='" + mysqlpassword + "';");
                        myconnection.Open();

                        List<string> str = new List<string>();

                        progressBar1.Minimum = 0;
                        progressBar1.Maximum = chktb.CheckedItems.Count;

                        for (int i = 0; i <= chktb.CheckedItems.Count - 1; i++)
                        {
                            counter = 0;
                            Application.DoEvents();
                            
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
                                str.Add(chktb.CheckedItems[i].ToString());

                                str = str.ConvertAll(x => x.ToLower());
                                int aaa = str[i].IndexOf(".");
                                if (aaa == -1)
                                {
                                    str[i] = "[" + str[i] + "]";
                                }
                                
                                else if (str[i].Contains(".") == true)
                                {
                                    string s, s1, s2;
                                    s = str[i].Remove((aaa + 1));
                                    s1 = str[i].Remove(0, (aaa + 1));
                                    s2 = "[" + s1 + "]";
                                    str[i] = s + s2;
                                }
                                
                                else
                                {
                                    str[i] = "[" + str[i] + "]";
                                }


                                SqlCommand cm = new SqlCommand(@"select * from " + str[i], myconnection1);
                                SqlDataAdapter da2 = new SqlDataAdapter(cm);
                                DataTable schemaTable = new DataTable();
                                DataSet dset = new DataSet();
                                dset.EnforceConstraints = true;
                                try
                                {
                                    da2.FillSchema(dset, SchemaType.Mapped);
                                    schemaTable = dset.Tables[0];
                                }
                                catch (Exception ex) { conversion_error(chktb.CheckedItems[i].ToString(), ex); continue; }


                                if (myconnection1.State == ConnectionState.Open)
                                {
                                    myconnection1.Close();
                                }

                                string mysqltable = "";
                                mysqltable = str[i].Replace("[", String.Empty).Replace("]", String.Empty);
                                mysqltable = mysqltable.Trim();
                                if (mysqltable.Length >= 63)
                                {
                                    mysqltable = mysqltable.Remove(63).ToString();
                                }

                                string strCreateTable = "";
                                if (radioButton1.Checked)//contains db prefix
                                {
                                    strCreateTable = "Create Table  `" + mysqltable.TrimEnd() + "` (";
                                }
                                else
                                {
                                    int nm2 = mysqltable.IndexOf(".");

                                    if (nm2 == -1)
                                    {
                                        strCreateTable = "Create Table  `" + mysqltable.TrimEnd() + "` (";

                                    }
                                    else
                                    {
                                        mysqltable = mysqltable.Remove(0, nm2 + 1);

                                        strCreateTable = "Create Table  `" + mysqltable.TrimEnd() + "` (";
                                    }
                                }

                                ArrayList dml1 = new ArrayList();
                                ArrayList dml2 = new ArrayList();

                                string sqltable = str[i].Replace("[", " ").Replace("]", " ");
                                sqltable = sqltable.Trim();
                                int n = sqltable.IndexOf(".");
                                if (n != -1)
                                {
                                    sqltable = sqltable.Remove(0, n + 1);
                                }

                                sqltable = sqltable.Trim();

                                

                                SqlCommand cmd = new SqlCommand("select data_type,character_maximum_length  from information_schema.columns where  table_name = @table_name  ;");
                                cmd.Parameters.AddWithValue("@table_name", sqltable.ToString());
                                cmd.Connection = myconnection1;
                                myconnection1.Open();
                                SqlDataReader dr5 = cmd.ExecuteReader();

                                while (dr5.Read())
                                {
                                    dml1.Add(dr5[0].ToString());
                                    dml2.Add(dr5[1].ToString());
                                }

                                while (dml1.Contains("tinyint"))
                                {
                                    int position = dml1.IndexOf("tinyint");
                                    dml1.RemoveAt(position);
                                    dml1.Insert(position, "int");
                                }
                                while (dml1.Contains("geography"))
                                {
                                    int position = dml1.IndexOf("geography");
                                    dml1.RemoveAt(position);
                                    dml1.Insert(position, "blob");
                                }
                                while (dml1.Contains("bit"))
                                {
                                    int position = dml1.IndexOf("bit");
                                    dml1.RemoveAt(position);
                                    dml1.Insert(position, "tinyint");
                                }
                                while (dml1.Contains("sysname"))
                                {
                                    int position = dml1.IndexOf("sysname");
                                    dml1.RemoveAt(position);
                                    dml1.Insert(position, "varchar(160)");
                                }
                                while (dml1.Contains("numeric"))
                                {
                                    int position = dml1.IndexOf("numeric");
                                    dml1.RemoveAt(position);
                                    dml1.Insert(position, "double");
                                }
                                while (dml1.Contains("image"))
                                {
                                    int position = dml1.IndexOf("image");
                                    dml1.RemoveAt(position);
                                    dml1.Insert(position, "longblob");
                                }
                                while (dml1.Contains("binary"))
                                {
                                    int position = dml1.IndexOf("binary");
                                    dml1.RemoveAt(position);
                                    dml1.Insert(position, "blob");
                                }
                                while (dml1.Contains("ntext"))
                                {
                                    int position = dml1.IndexOf("ntext");
                                    dml1.RemoveAt(position);
                                    dml1.Insert(position, "text");
                                }
                                while (dml1.Contains("smalldecimal"))
                                {
                                    int position = dml1.IndexOf("smalldecimal");
                                    dml1.RemoveAt(position);
                                    dml1.Insert(position, "float");
                                }
                                while (dml1.Contains("xml"))
                                {
                                    int position = dml1.IndexOf("xml");
                                    dml1.RemoveAt(position);
                                    dml1.Insert(position, "longtext");
                                }
                                while (dml1.Contains("sql_variant"))
                                {
                                    int position = dml1.IndexOf("sql_variant");
                                    dml1.RemoveAt(position);
                                    dml1.Insert(position, "blob");
                                }
                                while (dml1.Contains("smallmoney"))
                                {
                                    int position = dml1.IndexOf("smallmoney");
                                    dml1.RemoveAt(position);
                                    dml1.Insert(position, "double");
                                }
                                while (dml1.Contains("money"))
                                {
                                    int position = dml1.IndexOf("money");
                                    dml1.RemoveAt(position);
                                    dml1.Insert(position, "double");
                                }
                                while (dml1.Contains("timestamp"))
                                {
                                    int position = dml1.IndexOf("timestamp");
                                    dml1.RemoveAt(position);
                                    dml1.Insert(position, "blob");
                                }
                                while (dml1.Contains("hierarchyid"))
                                {
                                    int position = dml1.IndexOf("hierarchyid");
                                    dml1.RemoveAt(position);
                                    dml1.Insert(position, "varchar(255)");
                                }
                                while (dml1.Contains("numeric"))
                                {
                                    int position = dml1.IndexOf("numeric");
                                    dml1.RemoveAt(position);
                                    dml1.Insert(position, "float");
                                }
                                while (dml1.Contains("decimal"))
                                {
                                    int position = dml1.IndexOf("decimal");
                                    dml1.RemoveAt(position);
                                    dml1.Insert(position, "float");
                                }
                                while (dml1.Contains("datetime2"))
                                {
                                    int position = dml1.IndexOf("datetime2");
                                    dml1.RemoveAt(position);
                                    dml1.Insert(position, "datetime");
                                }
                                while (dml1.Contains("smalldatetime"))
                                {
                                    int position = dml1.IndexOf("smalldatetime");
                                    dml1.RemoveAt(position);
                                    dml1.Insert(position, "datetime");
                                }
                                while (dml1.Contains("datetimeoffset"))
                                {
                                    int position = dml1.IndexOf("datetimeoffset");
                                    dml1.RemoveAt(position);
                                    dml1.Insert(position, "datetime");
                                }


                                int aa = dml1.Count;
                                myconnection1.Close();
                             
                                int j = 0;
                                int aaaa = 0;
                                int ss1=0;
                                string change = "";
                                foreach (DataColumn column in schemaTable.Columns)
                                {
                                    while (j < aa)
                                    {

                                        try
                                        {
                                            string p1 = dml2[j].ToString();
                                            if (p1 != "")
                                            {
                                                aaaa = Convert.ToInt32(dml2[j].ToString());
                                            }

                                            if (((dml1[j].ToString().ToLower() == "varchar") && (aaaa >= 256)) || ((dml1[j].ToString().ToLower() == "nvarchar") && (aaaa >= 256)) || ((dml1[j].ToString().ToLower() == "char") && (aaaa >= 256)) || ((dml1[j].ToString().ToLower() == "nchar") && (aaaa >= 256)))
                                            {
                                                if (connection_check.message_value == 4)
                                                {
                                                    if (connection_check.constraint_value == 1)
                                                    {
                                                        if ((dml1[j].ToString().ToLower() == "char") && (aaaa >= 256))
                                                        {

                                                            change = dml1[j].ToString().ToLower();
                                                            change = change.Replace("char", "text");
                                                            strCreateTable = strCreateTable + " `" + column.ColumnName.ToLower().Trim() + "` " + change + "(" + dml2[j] + ") ";
                                                            ss1 = 1;
                                                        }
                                                        else if ((dml1[j].ToString().ToLower() == "nchar") && (aaaa >= 256))
                                                        {

                                                            change = dml1[j].ToString().ToLower();
                                                            change = change.Replace("nchar", "text");
                                                            strCreateTable = strCreateTable + " `" + column.ColumnName.ToLower().Trim() + "` " + change + "(" + dml2[j] + ") ";
                                                            ss1 = 1;
                                                        }
                                                        else
                                                        {
                                                            strCreateTable = strCreateTable + " `" + column.ColumnName.ToLower().Trim() + "` " + dml1[j] + "(" + dml2[j] + ") ";
                                                            ss1 = 1;
                                                        }
                                                    }
                                                    if (connection_check.constraint_value == 2)
                                                    {
                                                        aaaa = 255;
                                                        strCreateTable = strCreateTable + " `" + column.ColumnName.ToLower().Trim() + "` " + dml1[j] + "(" + aaaa + ") ";
                                                    }
                                                    if (connection_check.constraint_value == 3)
                                                    {
                                                        if ((dml1[j].ToString().ToLower() == "char"))
                                                        {
                                                            change = dml1[j].ToString().ToLower();
                                                            change = change.Replace("char", "text");
                                                            strCreateTable = strCreateTable + " `" + column.ColumnName.ToLower().Trim() + "` " + change + "(" + dml2[j] + ") ";
                                                            ss1 = 1;
                                                        }
                                                        else if ((dml1[j].ToString().ToLower() == "nchar") && (aaaa >= 256))
                                                        {

                                                            change = dml1[j].ToString().ToLower();
                                                            change = change.Replace("nchar", "text");
                                                            strCreateTable = strCreateTable + " `" + column.ColumnName.ToLower().Trim() + "` " + change + "(" + dml2[j] + ") ";
                                                            ss1 = 1;
                                                        }
                                                        else
                                                        {
                                                            change = dml1[j].ToString().ToLower();
                                                            change = change.Replace("varchar", "text");
                                                            strCreateTable = strCreateTable + " `" + column.ColumnName.ToLower().Trim() + "` " + change + "(" + dml2[j] + ") ";

                                                            ss1 = 1;

                                                        }

                                                    }
                                                }
                                                else
                                                {

                                                    Constraint_limit con = new Constraint_limit();

                                                    con.ShowDialog();
                                                    if (connection_check.constraint_value == 1)
                                                    {
                                                        if ((dml1[j].ToString().ToLower() == "char") && (aaaa >= 256))
                                                        {

                                                            change = dml1[j].ToString().ToLower();
                                                            change = change.Replace("char", "text");
                                                            strCreateTable = strCreateTable + " `" + column.ColumnName.ToLower().Trim() + "` " + change + "(" + dml2[j] + ") ";
                                                            ss1 = 1;
                                                        }
                                                        else if ((dml1[j].ToString().ToLower() == "nchar") && (aaaa >= 256))
                                                        {

                                                            change = dml1[j].ToString().ToLower();
                                                            change = change.Replace("nchar", "text");
                                                            strCreateTable = strCreateTable + " `" + column.ColumnName.ToLower().Trim() + "` " + change + "(" + dml2[j] + ") ";
                                                            ss1 = 1;
                                                        }

                                                        else
                                                        {
                                                            strCreateTable = strCreateTable + " `" + column.ColumnName.ToLower().Trim() + "` " + dml1[j] + "(" + dml2[j] + ") ";
                                                            ss1 = 1;
                                                        }
                                                    }
                                                    if (connection_check.constraint_value == 2)
                                                    {
                                                        aaaa = 255;
                                                        strCreateTable = strCreateTable + " `" + column.ColumnName.ToLower().Trim() + "` " + dml1[j] + "(" + aaaa + ") ";
                                                    }
                                                    if (connection_check.constraint_value == 3)
                                                    {
                                                        if ((dml1[j].ToString().ToLower() == "char"))
                                                        {

                                                            change = dml1[j].ToString().ToLower();
                                                            change = change.Replace("char", "text");
                                                            strCreateTable = strCreateTable + " `" + column.ColumnName.ToLower().Trim() + "` " + change + "(" + dml2[j] + ") ";
                                                            ss1 = 1;
                                                        }
                                                        else if ((dml1[j].ToString().ToLower() == "nchar") && (aaaa >= 256))
                                                        {

                                                            change = dml1[j].ToString().ToLower();
                                                            change = change.Replace("nchar", "text");
                                                            strCreateTable = strCreateTable + " `" + column.ColumnName.ToLower().Trim() + "` " + change + "(" + dml2[j] + ") ";
                                                            ss1 = 1;
                                                        }
                                                        else
                                                        {
                                                            change = dml1[j].ToString().ToLower();
                                                            change = change.Replace("varchar", "text");
                                                            strCreateTable = strCreateTable + " `" + column.ColumnName.ToLower().Trim() + "` " + change + "(" + dml2[j] + ") ";
                                                            ss1 = 1;
                                                        }
                                                    }




                                                }
                                            }
                                            else
                                            {
                                                strCreateTable = strCreateTable + " `" + column.ColumnName.ToLower().Trim() + "` " + dml1[j] + "(" + dml2[j] + ") ";
                                            }
                                            change = "";
                                        }
                                        catch
                                        {
                                        }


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
                                        j++;

                                        break;
                                    }

                                }


                                if (strCreateTable.Contains("(2147483647)"))
                                {
                                    strCreateTable = strCreateTable.Replace("(2147483647)", "");
                                }
                                if (strCreateTable.Contains("()"))
                                {
                                    strCreateTable = strCreateTable.Replace("()", "");

                                }
                                if (strCreateTable.Contains("-1"))
                                {
                                    strCreateTable = strCreateTable.Replace("-1", "3999");

                                }
                                if (strCreateTable.Contains("892"))
                                {
                                    strCreateTable = strCreateTable.Replace("892", "");

                                }
                                if (strCreateTable.Contains("1073741823"))
                                {
                                    strCreateTable = strCreateTable.Replace("1073741823", "");

                                }
                                dml1.Clear();


                                strCreateTable = strCreateTable.TrimEnd(',', '\n') + "";

                                if (myconnection1.State == ConnectionState.Open)
                                {
                                    myconnection1.Close();
                                }

                                if (myconnection1.State == ConnectionState.Closed)
                                {
                                    myconnection1.Open();
                                }

                                if (ss1 == 1)
                                {
                                    ss1 = 0;

                                }
                                else
                                {

                                    if (schemaTable.PrimaryKey.Length > 0)
                                    {



                                        // Getting Primary Key Constraints



                                        SqlCommand cmdpr = new SqlCommand(" EXEC sys.sp_helpindex @objname = @objname ", myconnection1);
                                        cmdpr.Parameters.AddWithValue("@objname", str[i]);

                                        SqlDataReader reader42 = cmdpr.ExecuteReader();
                                        ArrayList invalue = new ArrayList();
                                        while (reader42.Read())
                                        {
                                            invalue.Add(reader42[0]);
                                            invalue.Add(reader42[1]);
                                            invalue.Add(reader42[2]);
                                            string v1_1 = "";
                                            v1_1 = invalue[2].ToString();


                                            try
                                            {
                                                string[] delimiters = new string[] { ",", };
                                                string[] sArray = v1_1.Split(delimiters, StringSplitOptions.RemoveEmptyEntries);
                                                string s = string.Empty;
                                                int count4 = 0;
                                                for (count4 = 0; count4 < sArray.Length; count4++)
                                                {
                                                    s = s + " `" + sArray[count4].Replace(",", string.Empty).TrimStart() + "`,";
                                                }
                                                s = s.TrimEnd(',');
                                                invalue[2] = s;
                                            }

                                            catch { }







                                            if (((invalue[1].ToString().ToLower()).Contains("nonclustered") == true) && ((invalue[1].ToString().ToLower()).Contains("unique") == true) && ((invalue[1].ToString().ToLower()).Contains("primary key") == true))
                                            {
                                                strCreateTable = strCreateTable + " , Primary key (" + invalue[2] + ")";
                                            }


                                            else if (((invalue[1].ToString().ToLower()).Contains("clustered, unique, primary key located on primary") == true))
                                            {
                                                strCreateTable = strCreateTable + " , Primary key (" + invalue[2] + ")";
                                            }
                                            invalue.Clear();

                                        }

                                    }
                                }


                                    if (strCreateTable.Contains("(-)"))
                                    {
                                        strCreateTable = strCreateTable.Replace("(-)", "");
                                    }



                                    strCreateTable = strCreateTable + " ,";

                                    if (myconnection1.State == ConnectionState.Open)
                                    {
                                        myconnection1.Close();
                                    }
                                    strCreateTable = strCreateTable.TrimEnd(',') + ")";

                                    string st = "";

                                    foreach (char c in strCreateTable)
                                    {
                                        st = st + char.ToLower(c);
                                    }

                                    strCreateTable = st;
                                    st = "";

                                    if (strCreateTable.Contains("()"))
                                    {
                                        strCreateTable = strCreateTable.Replace("()", "");

                                    }
                                    if (strCreateTable.Contains("(0)"))
                                    {
                                        strCreateTable = strCreateTable.Replace("(0)", "");

                                    }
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

                                    int ints = 0;
                                    string instr = "";

                                    MySqlCommand cmdsqlversion = new MySqlCommand("Select Version();", myconnection);
                                    MySqlDataReader reader123 = cmdsqlversion.ExecuteReader();
                                    if (reader123.Read())
                                    {
                                        instr = reader123[0].ToString();
                                        instr = instr.Remove(1);
                                    }
                                    myconnection.Close();
                                    myconnection.Open();
                                    ints = Convert.ToInt32(instr);

                                    if (ints < 5)
                                    {
                                        if (strCreateTable.Contains("geometry(3999)"))
                                        {
                                            strCreateTable = strCreateTable.Replace("geometry(3999)", "text");

                                        }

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

                                        if (strCreateTable.Contains("nvarchar(3999)") == true)
                                        {
                                            strCreateTable = strCreateTable.Replace("nvarchar(3999)", "longtext");


                                        }
                                        if (strCreateTable.Contains("varchar(3999)") == true)
                                        {
                                            strCreateTable = strCreateTable.Replace("varchar(3999)", "longtext");
                                        }

                                    }
                                    instr = "";
                                    ints = 0;
                                    lblProg.Refresh();
                                    lblProg.Text = str[i].Replace("[", "").Replace("]", "").ToString() + ":-Table Conversion in progress, Please wait.";
                                    MySqlCommand cmdsql = new MySqlCommand(strCreateTable, myconnection);
                                    if (myconnection.State == ConnectionState.Closed)
                                    {
                                        myconnection.Open();
                                    }
                                    try
                                    {
                                        cmdsql.ExecuteNonQuery();
                                        schemaTable.Dispose();
                                        dml1.Remove(0);
                                        dml2.Remove(0);

                                        strCreateTable = "";

                                        string s1 = str[i].Replace("[", "").Replace("]", "");

                                        if (radioButton1.Checked)
                                        {
                                            s1 = s1.ToString();
                                        }
                                        else
                                        {
                                            int nm2 = s1.IndexOf(".");

                                            if (nm2 == -1)
                                            {
                                                s1 = s1.ToString();
                                            }
                                            else
                                            {
                                                s1 = s1.Remove(0, nm2 + 1);
                                            }
                                        }



                                        if (myconnection1.State == ConnectionState.Closed)
                                        {
                                            myconnection1.Open();
                                        }

                                        try
                                        {
                                            SqlCommand cmdp = new SqlCommand(" EXEC sys.sp_helpindex @objname = @objname ", myconnection1);
                                            cmdp.Parameters.AddWithValue("@objname", str[i]);
                                            SqlDataReader reader42 = cmdp.ExecuteReader();
                                            ArrayList inval = new ArrayList();







                                            string v3 = "";
                                            while (reader42.Read())
                                            {
                                                inval.Clear();
                                                inval.Add(reader42[0]);
                                                inval.Add(reader42[1]);
                                                inval.Add(reader42[2]);

                                                if (inval[0].ToString().Length > 64)
                                                {

                                                    inval[0] = inval[0].ToString().Remove(63);
                                                }


                                                if ((inval[0].ToString().ToLower().Contains("pk")) != true)
                                                {

                                                    if (((inval[1].ToString().ToLower()).Contains("clustered, unique located on primary") == true))
                                                    {
                                                        v3 = "CREATE  unique INDEX " + inval[0] + " ON `" + s1.Trim() + "` (" + inval[2] + ");";
                                                        v3 = v3.Replace("[", "").Replace("]", "");
                                                    }


                                                    else if (((inval[1].ToString().ToLower()).Contains("nonclustered, unique, unique key located on primary") == true))
                                                    {
                                                        v3 = "CREATE  unique INDEX " + inval[0] + " ON `" + s1.Trim() + "` (" + inval[2] + ");";
                                                        v3 = v3.Replace("[", "").Replace("]", "");
                                                    }
                                                    else
                                                    {
                                                        v3 = "CREATE  INDEX " + inval[0] + " ON `" + s1.Trim() + "` (" + inval[2] + ");";
                                                        v3 = v3.Replace("[", "").Replace("]", "");
                                                    }


                                                    MySqlCommand cmdsqlp = new MySqlCommand(v3, myconnection);


                                                    try
                                                    {
                                                        cmdsqlp.ExecuteNonQuery();
                                                        inval.Clear();
                                                    }
                                                    catch { inval.Clear(); }

                                                }


                                            }
                                        }
                                        catch
                                        {
                                        }

                                        s1 = "";

                                        if (myconnection1.State == ConnectionState.Open)
                                        {
                                            myconnection1.Close();
                                        }

                                        int rows_count = 0;
                                        if (myconnection1.State == ConnectionState.Open)
                                        {
                                            myconnection1.Close();
                                        }

                                        if (myconnection1.State == ConnectionState.Closed)
                                        {
                                            myconnection1.Open();
                                        }

                                        SqlCommand cmd44 = new SqlCommand("select count(*) from " + str[i].TrimEnd(), myconnection1);
                                        SqlDataReader reader44 = cmd44.ExecuteReader();
                                        if (reader44.HasRows == true)
                                        {
                                            while (reader44.Read())
                                            {
                                                rows_count = Convert.ToInt32(reader44[0]);
                                            }
                                            reader44.Close();
                                        }


                                        if (myconnection1.State == ConnectionState.Open)
                                        {
                                            myconnection1.Close();
                                        }

                                        if (myconnection1.State == ConnectionState.Closed)
                                        {
                                            myconnection1.Open();
                                        }

                                        progressBar2.Minimum = 0;

                                        progressBar2.Maximum = rows_count;

                                        for (int k = 1; k <= rows_count; k++)
                                        {
                                            counter++;
                                            if (counter > 10)
                                                break;

                                            Application.DoEvents();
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
                                          
                                                
                                            
                                             progressBar2.Value = k;
                                            
                                            label4.Text = "Table row conversion in progress:" + k;

                                            SqlCommand cmdft = new SqlCommand("SELECT *" + "FROM (SELECT *, ROW_NUMBER() OVER (ORDER BY @@rowcount) AS RowNum" + " FROM " + str[i].TrimEnd() + ") AS MyDerivedTable" + " WHERE MyDerivedTable.RowNum=" + k, myconnection1);
                                            
                                            DataSet ds1 = new DataSet();
                                            ds1.EnforceConstraints = true;
                                            DataTable dt3 = new DataTable();
                                            SqlDataAdapter sda2 = new SqlDataAdapter(cmdft);
                                            sda2.SelectCommand.CommandTimeout = 0;
                                            
                                            sda2.FillSchema(ds1, SchemaType.Mapped);
                                            sda2.Fill(ds1);
                                            dt3 = ds1.Tables[0];
                                            

                                            dt3.Columns.Remove("RowNum");
                                            sda2.Dispose();
                                            ds1.Dispose();
                                            PostProcessData(ref dt3);




                                            foreach (DataRow myDataRow in dt3.Rows)
                                            {

                                                string strm1 = "Insert Into `" + mysqltable.TrimEnd() + "` Values (";

                                                foreach (DataColumn myDataColumn in dt3.Columns)
                                                {

                                                    string instr1 = myDataRow[myDataColumn].ToString();


                                                    instr1 = instr1.TrimEnd();
                                                    instr1 = instr1.Replace("'", "''");

                                                    if (myDataColumn.DataType.Name == "String")
                                                    {

                                                        if ((myDataColumn.AllowDBNull == true))
                                                        {

                                                            if ((instr1 == ""))
                                                            {
                                                                instr1 = "Null";
                                                                strm1 = strm1 + " " + instr1 + " ,";
                                                                instr1 = "";
                                                            }
                                                            else
                                                            {
                                                                strm1 = strm1 + " '" + instr1 + "' , ";
                                                            }

                                                        }
                                                        else
                                                        {
                                                            if ((instr1 == ""))
                                                            {
                                                                instr1 = "";
                                                                strm1 = strm1 + " '" + instr1 + "' ,";
                                                                instr1 = "";
                                                            }
                                                            else
                                                            {
                                                                strm1 = strm1 + " '" + instr1 + "' , ";
                                                            }
                                                        }

                                                    }


                                                    else if (myDataColumn.DataType.Name == "Object")
                                                    {

                                                        if (instr1 == "")
                                                        {
                                                            instr1 = "Null";
                                                            strm1 = strm1 + " " + instr1 + " ,";
                                                            instr1 = "";
                                                        }
                                                        else
                                                        {
                                                            strm1 = strm1 + " " + instr1 + ",";
                                                        }



                                                    }


                                                    else if (myDataColumn.DataType.Name == "Guid")
                                                    {

                                                        if (instr1 == "")
                                                        {
                                                            instr1 = "Null";
                                                            strm1 = strm1 + " " + instr1 + " ,";
                                                            instr1 = "";
                                                        }
                                                        else
                                                        {
                                                            strm1 = strm1 + " '" + instr1 + "' ,";
                                                        }

                                                    }


                                                    else if (myDataColumn.DataType.Name == "Boolean")
                                                    {
                                                        if (instr1 == "")
                                                        {
                                                            instr1 = "Null";
                                                            strm1 = strm1 + " " + instr1 + " ,";
                                                            instr1 = "";
                                                        }
                                                        else
                                                        {
                                                            strm1 = strm1 + " " + instr1 + " ,";
                                                        }


                                                    }


                                                    else if (myDataColumn.DataType.Name == "Byte")
                                                    {
                                                        if (instr1 == "")
                                                        {
                                                            instr1 = "Null";
                                                            strm1 = strm1 + " " + instr1 + " ,";
                                                            instr1 = "";
                                                        }
                                                        else
                                                        {
                                                            strm1 = strm1 + " '" + instr1 + "' , ";
                                                        }

                                                    }
                                                    //Date Formats
                                                    else if (((myDataColumn.DataType.Name == "DateTime")) && (myDataRow[myDataColumn] is DateTime && ((DateTime)myDataRow[myDataColumn]).TimeOfDay == TimeSpan.Zero))
                                                    {

                                                        if (instr1 == "")
                                                        {
                                                            instr1 = "Null";
                                                            strm1 = strm1 + " " + instr1 + " ,";
                                                            instr1 = "";
                                                        }
                                                        else
                                                        {
                                                            if (myDataRow[myDataColumn] is DateTime && ((DateTime)myDataRow[myDataColumn]).TimeOfDay == TimeSpan.Zero)
                                                            {
                                                                DateTime dattim = DateTime.Parse(instr1);
                                                                instr1 = dattim.ToString("yyyy-MM-dd");
                                                                strm1 = strm1 + " '" + instr1 + "' ,";
                                                                instr1 = "";
                                                            }
                                                        }

                                                    }
                                                    else if (myDataColumn.DataType.Name == "DateTime")
                                                    {
                                                        if (instr1 == "")
                                                        {
                                                            instr1 = "Null";
                                                            strm1 = strm1 + " " + instr1 + " ,";
                                                            instr1 = "";
                                                        }
                                                        else
                                                        {
                                                            DateTime dattim = DateTime.Parse(instr1);
                                                            instr1 = dattim.ToString("yyyy-MM-dd HH:mm:ss");
                                                            instr1 = instr1.Replace("PM", "");
                                                            instr1 = instr1.Replace("AM", "");
                                                            strm1 = strm1 + " '" + instr1 + "' ,";
                                                        }

                                                    }

                                                    else if (myDataColumn.DataType.Name == "DateTimeOffset")
                                                    {

                                                        if (instr1 == "")
                                                        {
                                                            instr1 = "Null";
                                                            strm1 = strm1 + " " + instr1 + " ,";
                                                            instr1 = "";
                                                        }
                                                        else
                                                        {
                                                            DateTime dattim = DateTime.Parse(instr1);
                                                            instr1 = dattim.ToString("yyyy-MM-dd HH:mm:ss");
                                                            instr1 = instr1.Replace("PM", "");
                                                            instr1 = instr1.Replace("AM", "");
                                                            strm1 = strm1 + " '" + instr1 + "' ,";
                                                        }

                                                    }

                                                    else if (myDataColumn.DataType.Name == "TimeSpan")
                                                    {
                                                        if (instr1 == "")
                                                        {
                                                            instr1 = "Null";
                                                            strm1 = strm1 + " " + instr1 + " ,";
                                                            instr1 = "";
                                                        }
                                                        else
                                                        {
                                                            DateTime dattim = DateTime.Parse(instr1);
                                                            instr1 = dattim.ToString("HH:mm:ss");
                                                            instr1 = instr1.Replace("PM", "");
                                                            instr1 = instr1.Replace("AM", "");
                                                            strm1 = strm1 + " '" + instr1 + "' ,";
                                                        }

                                                    }

                                                    else if (myDataColumn.DataType.Name == "SqlGeometry")
                                                    {

                                                        if (instr1 == "")
                                                        {
                                                            instr1 = "Null";
                                                            strm1 = strm1 + " " + instr1 + " ,";
                                                            instr1 = "";
                                                        }
                                                        else
                                                        {

                                                          
                                                            string[] delimiters5 = new string[] { " " };

                                                            string my_type = "";
                                                            my_type = myDataRow[myDataColumn].ToString().ToLower();
                                                           


                                                            if (my_type.Contains("multipoint") == true)
                                                            {
                                                                if ((instr1.Contains("EMPTY")) || (instr1.Contains("NULL")))
                                                                {
                                                                    instr1 = "Null";
                                                                    strm1 = strm1 + " " + instr1 + " ,";
                                                                    instr1 = "";
                                                                }
                                                                else
                                                                {
                                                                    if (instr1 == "")
                                                                    {
                                                                        instr1 = "Null";
                                                                        strm1 = strm1 + " " + instr1 + " ,";
                                                                        instr1 = "";
                                                                    }
                                                                    else
                                                                    {
                                                                        my_type = my_type.Replace("(", "");
                                                                        my_type = my_type.Replace(")", "");
                                                                        int count1 = my_type.Split(',').Length - 1;
                                                                        int count2 = 0;
                                                                        int count3 = 0;


                                                                        string[] sArray1 = my_type.Split(delimiters5, StringSplitOptions.RemoveEmptyEntries);

                                                                        string inst1 = "(multipoint(";



                                                                        for (count3 = 0; count3 <= count1; count3++)
                                                                        {
                                                                            inst1 = inst1 + " point(" + sArray1[count2 + 1] + "," + sArray1[count2 + 2] + "),";
                                                                            inst1 = inst1.TrimEnd(',');
                                                                            inst1 = inst1.TrimEnd() + "),";
                                                                            inst1 = inst1.Replace("))", ")");

                                                                            count2 = count2 + 2;
                                                                        }
                                                                        inst1 = inst1.TrimEnd(',');
                                                                        inst1 = inst1.TrimEnd() + "))";
                                                                        strm1 = strm1 + inst1 + ",";
                                                                    }
                                                                }

                                                            }

                                                            else if (my_type.Contains("multilinestring") == true)
                                                            {
                                                                if ((instr1.Contains("EMPTY")) || (instr1.Contains("NULL")))
                                                                {
                                                                    instr1 = "Null";
                                                                    strm1 = strm1 + " " + instr1 + " ,";
                                                                    instr1 = "";
                                                                }
                                                                else
                                                                {

                                                                    if (instr1 == "")
                                                                    {
                                                                        instr1 = "Null";
                                                                        strm1 = strm1 + " " + instr1 + " ,";
                                                                        instr1 = "";
                                                                    }
                                                                    else
                                                                    {
                                                                        string instr2 = "GeomFromText(" + "'";
                                                                        string instr3 = myDataRow[myDataColumn].ToString();
                                                                        instr2 = instr2 + instr3 + "')";
                                                                        strm1 = strm1 + instr2 + ",";
                                                                    }

                                                                }
                                                            }

                                                            else if (my_type.Contains("multipolygon") == true)
                                                            {
                                                                if ((instr1.Contains("EMPTY")) || (instr1.Contains("NULL")))
                                                                {
                                                                    instr1 = "Null";
                                                                    strm1 = strm1 + " " + instr1 + " ,";
                                                                    instr1 = "";
                                                                }
                                                                else
                                                                {

                                                                    if (instr1 == "")
                                                                    {
                                                                        instr1 = "Null";
                                                                        strm1 = strm1 + " " + instr1 + " ,";
                                                                        instr1 = "";
                                                                    }
                                                                    else
                                                                    {
                                                                        string instr2 = "GeomFromText( " + "'";
                                                                        string instr3 = myDataRow[myDataColumn].ToString();
                                                                        instr2 = instr2 + instr3 + "' )";
                                                                        strm1 = strm1 + instr2 + ",";
                                                                    }

                                                                }
                                                            }

                                                            else if (my_type.Contains("linestring") == true)
                                                            {
                                                                if ((instr1.Contains("EMPTY")) || (instr1.Contains("NULL")))
                                                                {
                                                                    instr1 = "Null";
                                                                    strm1 = strm1 + " " + instr1 + " ,";
                                                                    instr1 = "";
                                                                }
                                                                else
                                                                {
                                                                    int count1 = my_type.Split(',').Length - 1;
                                                                    int count2 = 0;
                                                                    int count3 = 0;

                                                                    string[] sArray1 = my_type.Split(delimiters5, StringSplitOptions.RemoveEmptyEntries);

                                                                    string inst1 = "linestring(";



                                                                    for (count3 = 0; count3 <= count1; count3++)
                                                                    {
                                                                        inst1 = inst1 + " point(" + sArray1[count2 + 1] + "," + sArray1[count2 + 2] + "),";
                                                                        inst1 = inst1.TrimEnd(',');
                                                                        inst1 = inst1.TrimEnd() + "),";
                                                                        inst1 = inst1.Replace("))", ")");

                                                                        count2 = count2 + 2;
                                                                    }
                                                                    inst1 = inst1.TrimEnd(',');
                                                                    inst1 = inst1.Replace("((", "(");
                                                                    inst1 = inst1.TrimEnd() + ")";
                                                                    strm1 = strm1 + inst1 + ",";
                                                                }
                                                            }

                                                            else if (my_type.Contains("point") == true)
                                                            {
                                                                if ((instr1.Contains("EMPTY")) || (instr1.Contains("NULL")))
                                                                {
                                                                    instr1 = "Null";
                                                                    strm1 = strm1 + " " + instr1 + " ,";
                                                                    instr1 = "";
                                                                }
                                                                else
                                                                {

                                                                    if (instr1 == "")
                                                                    {
                                                                        instr1 = "Null";
                                                                        strm1 = strm1 + " " + instr1 + " ,";
                                                                        instr1 = "";
                                                                    }
                                                                    else
                                                                    {
                                                                        string[] words = my_type.Split(delimiters5, StringSplitOptions.RemoveEmptyEntries);
                                                                        string instr2 = words[0] + words[1] + "," + words[2];
                                                                        strm1 = strm1 + " " + instr2 + " ,";
                                                                    }

                                                                }
                                                            }

                                                            else if (my_type.Contains("polygon") == true)
                                                            {
                                                                 if ((instr1.Contains("EMPTY")) || (instr1.Contains("NULL")))
                                                                {
                                                                    instr1 = "Null";
                                                                    strm1 = strm1 + " " + instr1 + " ,";
                                                                    instr1 = "";
                                                                }
                                                                else
                                                                {

                                                                    if (instr1 == "")
                                                                    {
                                                                        instr1 = "Null";
                                                                        strm1 = strm1 + " " + instr1 + " ,";
                                                                        instr1 = "";
                                                                    }
                                                                    else
                                                                    {
                                                                        string instr2 = "GeomFromText( " + "'";
                                                                        string instr3 = myDataRow[myDataColumn].ToString();
                                                                        instr2 = instr2 + instr3 + "')";
                                                                        strm1 = strm1 + instr2 + ",";
                                                                    }
                                                                }

                                                            }
                                                            else if (my_type.Contains("compoundcurve") == true)
                                                            {
                                                                if ((instr1.Contains("EMPTY")) || (instr1.Contains("NULL")))
                                                                {
                                                                    instr1 = "Null";
                                                                    strm1 = strm1 + " " + instr1 + " ,";
                                                                    instr1 = "";
                                                                }


                                                                else
                                                                {
                                                                    instr1 = "Null";
                                                                    strm1 = strm1 + " " + instr1 + " ,";
                                                                    instr1 = "";
                                                                }

                                                            }
                                                            else if (my_type.Contains("curvepolygon") == true)
                                                            {
                                                                 if ((instr1.Contains("EMPTY")) || (instr1.Contains("NULL")))
                                                                {
                                                                    instr1 = "Null";
                                                                    strm1 = strm1 + " " + instr1 + " ,";
                                                                    instr1 = "";
                                                                }
                                                                else
                                                                {
                                                                    instr1 = "Null";
                                                                    strm1 = strm1 + " " + instr1 + " ,";
                                                                    instr1 = "";
                                                                }

                                                            }

                                                            else if (my_type.Contains("SqlGeometryCollection") == true)
                                                            {
                                                                if ((instr1.Contains("EMPTY")) || (instr1.Contains("NULL")))
                                                                {
                                                                    instr1 = "Null";
                                                                    strm1 = strm1 + " " + instr1 + " ,";
                                                                    instr1 = "";
                                                                }
                                                                else
                                                                {
                                                                    instr1 = "Null";
                                                                    strm1 = strm1 + " " + instr1 + " ,";
                                                                    instr1 = "";
                                                                }
                                                            }
                                                            else
                                                            {
                                                                instr1 = "Null";
                                                                strm1 = strm1 + " " + instr1 + " ,";
                                                                instr1 = "";
                                                            }
                                                        }
                                                    }


                                                    //Geography Types

                                                    else if (myDataColumn.DataType.Name == "SqlGeography")
                                                    {

                                                        if (instr1 == "")
                                                        {
                                                            instr1 = "Null";
                                                            strm1 = strm1 + " " + instr1 + " ,";
                                                            instr1 = "";
                                                        }
                                                        else
                                                        {
                                                            instr1 = "Null";
                                                            strm1 = strm1 + " " + instr1 + " ,";
                                                            instr1 = "";
                                                        }

                                                    }


                                                    else if (myDataColumn.DataType.Name == "SqlHierarchy")
                                                    {

                                                        if (instr1 == "")
                                                        {
                                                            instr1 = "Null";
                                                            strm1 = strm1 + " " + instr1 + " ,";
                                                            instr1 = "";
                                                        }
                                                        else
                                                        {
                                                            instr1 = "Null";
                                                            strm1 = strm1 + " '" + instr1 + "' ,";
                                                            instr1 = "";
                                                        }

                                                    }
                                                    else if ((myDataColumn.DataType.Name == "Double"))
                                                    {

                                                        if (instr1 == "")
                                                        {
                                                            instr1 = "Null";
                                                            strm1 = strm1 + " " + instr1 + " ,";
                                                            instr1 = "";
                                                        }
                                                        else
                                                        {
                                                            strm1 = strm1 + "  '" + instr1 + "' ,";
                                                        }
                                                    }

                                                    else if ((myDataColumn.DataType.Name == "Single"))
                                                    {

                                                        if (instr1 == "")
                                                        {
                                                            instr1 = "Null";
                                                            strm1 = strm1 + " " + instr1 + " ,";
                                                            instr1 = "";
                                                        }
                                                        else
                                                        {
                                                            strm1 = strm1 + "  '" + instr1 + "' ,";
                                                        }
                                                    }


                                                    else if ((myDataColumn.DataType.Name == "Decimal"))
                                                    {

                                                        if (instr1 == "")
                                                        {
                                                            instr1 = "Null";
                                                            strm1 = strm1 + " " + instr1 + " ,";
                                                            instr1 = "";
                                                        }
                                                        else
                                                        {
                                                            strm1 = strm1 + "  '" + instr1 + "' ,";
                                                        }
                                                    }

                                                    else if ((myDataColumn.DataType.Name == "Xml"))
                                                    {

                                                        if (instr1 == "")
                                                        {
                                                            instr1 = "Null";
                                                            strm1 = strm1 + " " + instr1 + " ,";
                                                            instr1 = "";
                                                        }
                                                        else
                                                        {
                                                            strm1 = strm1 + "  '" + instr1 + "' ,";
                                                        }
                                                    }

                                                    else if (myDataColumn.AllowDBNull == true)
                                                    {

                                                        if ((instr1 == ""))
                                                        {
                                                            instr1 = "Null";
                                                            strm1 = strm1 + " " + instr1 + " ,";
                                                            instr1 = "";
                                                        }
                                                        else
                                                        {
                                                            strm1 = strm1 + " '" + instr1 + "' , ";
                                                        }

                                                    }
                                                    else
                                                    {
                                                        if ((instr1 == ""))
                                                        {
                                                            instr1 = "";
                                                            strm1 = strm1 + " '" + instr1 + "' ,";
                                                            instr1 = "";
                                                        }
                                                        else
                                                        {
                                                            strm1 = strm1 + " '" + instr1 + "' , ";
                                                        }
                                                    }
                                                    instr1 = "";

                                                }

                                                strm1 = strm1.TrimEnd();

                                                strm1 = strm1.TrimEnd(',');

                                                strm1 = strm1.TrimEnd(',') + ")";

                                                strm1 = strm1.Replace("'True'", "True");

                                                strm1 = strm1.Replace("'False'", "False");

                                                if (strm1.Contains(@"\"))
                                                {
                                                    strm1 = strm1.Replace(@"\", @"\\");
                                                }
                                                MySqlCommand cmdmy = new MySqlCommand(strm1, myconnection);

                                                try
                                                {
                                                    cmdmy.ExecuteNonQuery();
                                                }

                                                catch (System.Data.SqlClient.SqlException p5)
                                                {
                                                    msg = p5.Message.ToString();
                                                }
                                                catch (MySql.Data.MySqlClient.MySqlException p6)
                                                {
                                                    if (p6.Number == 1146)
                                                        {
                                                        msg = p6.Message.ToString();
                                                        error_msg_delete_db = 1;
                                                        }
                                                    if (p6.Number == 0)
                                                        {
                                                        msg = "server_stop";

                                                        error_msg_intrrupt = 1;
                                                        }
                                                    if (p6.Number != 1146 && p6.Number != 0)
                                                        {
                                                        conversion_error(chktb.CheckedItems[i].ToString(), p6);
                                                        }
                                                }
                                                strm1 = "";
                                                dt3.Clear();
                                                dt3.Dispose();

                                                break;

                                            }
                                            if (msg == "Table '" + destdb_name.Text.TrimEnd() + "." + str[i].Replace("[", "").Replace("]", "") + "' doesn't exist")
                                            {
                                                msg = "";
                                                break;
                                            }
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
                        try
                        {
                            if (radioButton1.Checked)//contains db prefix
                            {

                                if (myconnection1.State == ConnectionState.Open)
                                {
                                    myconnection1.Close();
                                }

                                if (myconnection1.State == ConnectionState.Closed)
                                {
                                    myconnection1.Open();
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

                                SqlCommand cmd_foreign_query = new SqlCommand(foreign_query, myconnection1);
                                SqlDataReader reader_foreign_query = cmd_foreign_query.ExecuteReader();
                                ArrayList arr_foreign_query = new ArrayList();


                                string foreign_query1 = "";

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



                                    foreign_query1 = "Alter table `" + arr_foreign_query[1].ToString().Replace("[", "").Replace("]", "") + "` ADD FOREIGN KEY " + arr_foreign_query[0] + "(`" + arr_foreign_query[2].ToString().Replace("[", "").Replace("]", "") + "`) REFERENCES `" + arr_foreign_query[3].ToString().Replace("[", "").Replace("]", "") + "`(`" + arr_foreign_query[4].ToString().Replace("[", "").Replace("]", "") + "`) ON DELETE CASCADE ON UPDATE CASCADE;";
                                    MySqlCommand cmdfore = new MySqlCommand(foreign_query1, myconnection);
                                    try
                                    {
                                        cmdfore.ExecuteNonQuery();
                                    }
                                    catch
                                    {
                                        Application.UseWaitCursor = false;
                                    }
                                    foreign_query1 = "";
                                    arr_foreign_query.Clear();
                                    Application.DoEvents();
                                    if (fn_no == 1)
                                    {
                                        fn_no = 0;
                                        break;
                                    }

                                }
                                myconnection1.Close();
                                if (myconnection.State == ConnectionState.Open)
                                {
                                    myconnection.Close();
                                }
                                if (myconnection.State == ConnectionState.Closed)
                                {
                                    myconnection.Open();
                                }

                                if (myconnection1.State == ConnectionState.Open)
                                {
                                    myconnection1.Close();
                                }




                            }




                            else
                            {

                                if (myconnection1.State == ConnectionState.Open)
                                {
                                    myconnection1.Close();
                                }

                                if (myconnection1.State == ConnectionState.Closed)
                                {
                                    myconnection1.Open();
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

                                SqlCommand cmd_foreign_query = new SqlCommand(foreign_query, myconnection1);
                                SqlDataReader reader_foreign_query = cmd_foreign_query.ExecuteReader();
                                ArrayList arr_foreign_query = new ArrayList();
                                string foreign_query1 = "";
                                while (reader_foreign_query.Read())
                                {
                                    arr_foreign_query.Add(reader_foreign_query[0]);
                                    arr_foreign_query.Add(reader_foreign_query[1]);
                                    arr_foreign_query.Add(reader_foreign_query[2]);
                                    arr_foreign_query.Add(reader_foreign_query[3]);
                                    arr_foreign_query.Add(reader_foreign_query[4]);
                                    if (arr_foreign_query[1].ToString().Contains(".") == true)
                                    {
                                        int ss = arr_foreign_query[1].ToString().IndexOf(".");
                                        if (ss != -1)
                                        {
                                            arr_foreign_query[1] = arr_foreign_query[1].ToString().Remove(0, ss + 1);
                                        }

                                    }

                                    if (arr_foreign_query[3].ToString().Contains(".") == true)
                                    {
                                        int ss1 = arr_foreign_query[3].ToString().IndexOf(".");
                                        if (ss1 != -1)
                                        {
                                            arr_foreign_query[3] = arr_foreign_query[3].ToString().Remove(0, ss1 + 1);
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



                                    foreign_query1 = "Alter table `" + arr_foreign_query[1].ToString().Replace("[", "").Replace("]", "").Replace("dbo.", "") + "` ADD FOREIGN KEY " + arr_foreign_query[0] + "(`" + arr_foreign_query[2].ToString().Replace("[", "").Replace("]", "") + "`) REFERENCES `" + arr_foreign_query[3].ToString().Replace("[", "").Replace("]", "").Replace("dbo.", "") + "`(`" + arr_foreign_query[4].ToString().Replace("[", "").Replace("]", "") + "`) ON DELETE CASCADE ON UPDATE CASCADE;";
                                    MySqlCommand cmdfore = new MySqlCommand(foreign_query1, myconnection);
                                    try
                                    {
                                        cmdfore.ExecuteNonQuery();
                                    }
                                    catch
                                    {
                                        Application.UseWaitCursor = false;
                                    }
                                    foreign_query1 = "";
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
                                myconnection1.Close();

                            }

                        }
                        catch
                        {

                        }
                        try
                        {
                            if (myconnection1.State == ConnectionState.Closed)
                            {
                                myconnection1.Open();
                            }
                            if (myconnection.State == ConnectionState.Closed)
                            {
                                myconnection.Open();
                            }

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
                                SqlCommand k3 = new SqlCommand(@"SELECT VIEW_DEFINITION FROM   INFORMATION_SCHEMA.VIEWS where TABLE_NAME=@view_name", myconnection1);
                                k3.Parameters.AddWithValue("@view_name", Convert.ToString(connection_check.View_ArrayList[j]));
                                SqlDataReader reader3 = k3.ExecuteReader();
                                ArrayList dm1 = new ArrayList();
                                if (reader3.Read())
                                {
                                    dm1.Add(reader3[0]);
                                }
                                reader3.Close();

                                string st1 = "";
                                try
                                {
                                    st1 = dm1[0].ToString().Replace("dbo.", "").Replace("[", "`").Replace("]", "`").ToLower();

                                    st1 = st1.Replace("`dbo`.", string.Empty);
                                }
                                catch { }


                                MySqlCommand k4 = new MySqlCommand(st1, myconnection);
                                try { k4.ExecuteNonQuery(); }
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


                                if (myconnection1.State == ConnectionState.Open)
                                {
                                    myconnection1.Close();
                                }
                                if (myconnection1.State == ConnectionState.Closed)
                                {
                                    myconnection1.Open();
                                }



                                ArrayList storedprocedure = new ArrayList();
                                SqlCommand cmd14_stp = new SqlCommand("  SELECT name  FROM sys.procedures WHERE [type] = 'P' AND name NOT LIKE 'sp_%' AND name NOT LIKE 'dt_%' ORDER BY name ASC;", myconnection1);
                                SqlDataReader reader14_stp = cmd14_stp.ExecuteReader();
                                while (reader14_stp.Read())
                                {
                                    storedprocedure.Add(reader14_stp[0].ToString());
                                }
                                if (myconnection1.State == ConnectionState.Open)
                                {
                                    myconnection1.Close();
                                }

                                for (int jj = 0; jj < storedprocedure.Count; jj++)
                                {
                                    try
                                    {
                                    progressBar1.Minimum = window_auth_value;

                                    progressBar1.Minimum = storedprocedure.Count;

                                    if (myconnection1.State == ConnectionState.Closed)
                                    {
                                        myconnection1.Open();
                                    }



                                    string name_stp = storedprocedure[jj].ToString();
                                    SqlCommand cmd_st = new SqlCommand("SELECT definition  FROM sys.sql_modules   WHERE [object_id] = OBJECT_ID(@proc_name)", myconnection1);
                                    cmd_st.Parameters.AddWithValue("@proc_name", "dbo." + name_stp);
                                    SqlDataReader reader_st = cmd_st.ExecuteReader();
                                    string str_st = "";
                                    if (reader_st.Read())
                                    {

                                        str_st = str_st + "\n";
                                        str_st = str_st + reader_st[0].ToString();
                                        reader_st.Close();
                                    }
                                    string strhh = "";
                                    foreach (char c in str_st)
                                    {
                                        strhh = strhh + char.ToLower(c);
                                    }
                                    str_st = strhh;
                                    string f = "";
                                    if (str_st.Contains("set nocount on;"))
                                    {
                                        string b = "";
                                        StringReader strreader = new StringReader(str_st);
                                        while ((b = strreader.ReadLine()) != null)
                                        {
                                            if (b.Contains("set nocount on;"))
                                            {
                                                b = "# " + b + "\n";
                                            }
                                            f = f + b + Environment.NewLine;
                                        }
                                        f = f + Environment.NewLine;
                                        str_st = f;
                                    }

                                    string f1 = "";
                                    if (str_st.Contains("set nocount off;"))
                                    {
                                        string b1 = "";
                                        StringReader strreader = new StringReader(str_st);
                                        while ((b1 = strreader.ReadLine()) != null)
                                        {
                                            if (b1.Contains("set nocount off;"))
                                            {
                                                b1 = "# " + b1 + "\n";
                                            }
                                            f1 = f1 + b1 + Environment.NewLine;
                                        }
                                        f1 = f1 + Environment.NewLine;
                                        str_st = f1;
                                    }

                                    int b2 = str_st.IndexOf("begin");

                                    if (b2 == -1)
                                    {
                                        int n2 = str_st.IndexOf("as");

                                        str_st = str_st.Insert((n2 + 3), "begin");
                                        str_st = str_st.Replace("dbo", " ");
                                        str_st = str_st.Replace("@", " ");
                                        str_st = str_st.Replace(".", " ");
                                        str_st = str_st.Replace("[", " ");
                                        str_st = str_st.Replace("]", " ");
                                        str_st = str_st.Replace("with", "");
                                        str_st = str_st.Replace("caller", "");
                                    }
                                    else
                                    {

                                        string b3 = str_st;
                                        b3 = b3.Remove(0, b2);
                                        str_st = str_st.Remove(b2);
                                        str_st = str_st.Replace("dbo", " ");
                                        str_st = str_st.Replace("@", " ");
                                        str_st = str_st.Replace(".", " ");
                                        str_st = str_st.Replace("[", " ");
                                        str_st = str_st.Replace("]", " ");
                                        str_st = str_st.Replace("with", "");
                                        str_st = str_st.Replace("caller", "");
                                        str_st = str_st + Environment.NewLine + b3;
                                    }
                                    if (str_st.Contains("execute"))
                                    {
                                        string s3 = "";
                                        string calls = "";
                                        StringReader strreader = new StringReader(str_st);
                                        while ((s3 = strreader.ReadLine()) != null)
                                        {
                                            if (s3.Contains("execute"))
                                            {
                                                string[] delimiters6 = new string[] { " " };
                                                string[] words1 = s3.Split(delimiters6, StringSplitOptions.RemoveEmptyEntries);
                                                s3 = words1[0].Replace("execute", "call");
                                                s3 = s3 + " " + words1[1] + " ";
                                                s3 = s3 + "(" + words1[2] + " ";
                                                s3 = s3 + ")";
                                            }
                                            calls = calls + s3 + Environment.NewLine;
                                        }
                                        str_st = calls;
                                    }
                                    if (str_st.Contains("exec"))
                                    {
                                        string s3 = "";
                                        string calls = "";
                                        StringReader strreader = new StringReader(str_st);
                                        while ((s3 = strreader.ReadLine()) != null)
                                        {


                                            if (s3.Contains("exec"))
                                            {
                                                string[] delimiters6 = new string[] { " " };
                                                string[] words1 = s3.Split(delimiters6, StringSplitOptions.RemoveEmptyEntries);
                                                s3 = words1[0].Replace("exec", "call");
                                                s3 = s3 + " " + words1[1] + " ";
                                                s3 = s3 + "(" + words1[2] + " ";
                                                s3 = s3 + ")";
                                            }
                                            calls = calls + s3 + Environment.NewLine;
                                        }
                                        str_st = calls;
                                    }

                                    str_st = str_st.Replace("@", " ");

                                    str_st = str_st.Replace(".", "");
                                    str_st = str_st.Replace("[", "`");
                                    str_st = str_st.Replace("]", "`");
                                    str_st = str_st.Replace("bit", "tinyint");
                                    str_st = str_st.Replace("datetime", "datetime(3)");
                                    str_st = str_st.Replace("float", "double");
                                    str_st = str_st.Replace("image", "longblog");
                                    str_st = str_st.Replace("money", "decimal(15,4)");
                                    str_st = str_st.Replace("ntext", "longtext");
                                    str_st = str_st.Replace("nvarchar(max)", "longtext");
                                    str_st = str_st.Replace("rowversion", "binary(8)");
                                    str_st = str_st.Replace("smalldatetime", "datetime");
                                    str_st = str_st.Replace("smallmoney", "decimal(6,4)");
                                    str_st = Regex.Replace(str_st, @"\btext\b", "longtext");
                                    str_st = str_st.Replace("timestamp", "binary(8)");
                                    str_st = str_st.Replace("tinyint", "tinyint unsigned");
                                    str_st = str_st.Replace("uniqueidentifier", "char(16)");
                                    str_st = str_st.Replace("varbinary(max)", "longblob");
                                    str_st = str_st.Replace("varchar(max)", "longtext");
                                    str_st = str_st.Replace("xml", "longtext");
                                    str_st = str_st.Replace("datediff", "timestampdiff");
                                    str_st = str_st.Replace("getutcdate()", "utc_timestamp()");
                                    str_st = str_st.Replace("isnull", "ifnull");
                                    str_st = Regex.Replace(str_st, @"\blen\b", "length");
                                    str_st = Regex.Replace(str_st, @"\bstuff\b", "insert");
                                    str_st = str_st.Replace("indentity", "auto_increment");
                                    str_st = str_st.Replace("primary key clustered", "primary key");
                                    if (str_st.Contains("else if"))
                                    {
                                        str_st = str_st.Replace("else if", "elseif");
                                    }
                                    str_st = Regex.Replace(str_st, @"\bgo\b", string.Empty);
                                    str_st = str_st.Replace("identity", "auto_increment");
                                    str_st = str_st.Replace("break", "");
                                    str_st = str_st.Replace("break;", "");
                                    str_st = str_st.Replace("continue", "");
                                    str_st = str_st.Replace("continue;", "");
                                    str_st = str_st.Replace("return", "# return");
                                    str_st = str_st.Replace("return;", "# return");
                                    if (str_st.Contains("begin try") && str_st.Contains("end catch"))
                                    {
                                        int f11 = str_st.LastIndexOf("begin try");


                                        int f4 = str_st.IndexOf("end catch");

                                        try
                                        {
                                            str_st = str_st.Remove(f11, ((f4 - f11)));
                                        }
                                        catch (Exception ex)
                                        {
                                            conversion_error(name_stp, ex);
                                            continue;
                                        }

                                        str_st = str_st.Replace("end catch", string.Empty);

                                    }


                                    if ((str_st.Contains("@@error")) || (str_st.Contains("rowcount")))
                                    {
                                        continue;
                                    }
                                    else if (str_st.Contains("transaction"))
                                    {

                                        str_st = str_st.Replace("print", " select");


                                        StringReader s_cursor = new StringReader(str_st);
                                        int xyz44 = 0;

                                        string str_cursor = "";
                                        string st_cursor = "";
                                        while ((str_cursor = s_cursor.ReadLine()) != null)
                                        {
                                            int j14 = 0;
                                            foreach (char ch7 in str_cursor)
                                            {
                                                if (Char.IsWhiteSpace(ch7) != true)
                                                {
                                                    j14 = j14 + 1;
                                                }
                                            }

                                            if ((!str_cursor.Contains("create")) && (j14 != 0) && (!str_cursor.Contains("begin")))
                                            {
                                                while ((str_cursor = s_cursor.ReadLine()) != null)
                                                {
                                                    int bgj = 0;
                                                    foreach (char ch in str_cursor)
                                                    {
                                                        if (Char.IsWhiteSpace(ch) != true)
                                                        {
                                                            bgj = bgj + 1;
                                                        }
                                                    }
                                                    if (bgj != 0)
                                                    {
                                                        if ((xyz44 == 0) && (str_cursor.Contains("begin")))
                                                        {
                                                            xyz44 = xyz44 + 1;
                                                        }
                                                        else if ((str_cursor.Contains("begin transaction")) || (str_cursor.Contains("begin tran")))
                                                        {
                                                            str_cursor = str_cursor.Remove(0);
                                                            str_cursor = str_cursor + "start transaction;";
                                                        }
                                                        else if ((str_cursor.Contains("inserted")) || (str_cursor.Contains("deleted")))
                                                        {
                                                            str_cursor = "#" + str_cursor;
                                                        }

                                                        else if ((str_cursor.Contains("commit transaction")) || (str_cursor.Contains("commit tran")) || (str_cursor.Contains("commit")))
                                                        {
                                                            str_cursor = str_cursor.Remove(0);
                                                            str_cursor = str_cursor + "commit;";
                                                        }
                                                        else if ((str_cursor.Contains("rollback")))
                                                        {
                                                            str_cursor = str_cursor.Remove(0);
                                                            str_cursor = str_cursor + "rollback;";
                                                        }
                                                        st_cursor = st_cursor + str_cursor + Environment.NewLine;
                                                    }
                                                }
                                            }
                                            st_cursor = st_cursor + str_cursor + Environment.NewLine;

                                        }
                                        st_cursor = st_cursor + Environment.NewLine;
                                        str_st = st_cursor;

                                    }


                                    str_st = str_st.Replace("small money", "decimal(10,4)");
                                    str_st = str_st.Replace("uniqueidentifier", "binary(16)");
                                    str_st = str_st.Replace("sysname", "char(256)");
                                    str_st = str_st.Replace("money", "decimal(19,4)");
                                    str_st = str_st.Replace("smalldatetime", "datetime");
                                    str_st = Regex.Replace(str_st, @"\binput\b", "");
                                    str_st = Regex.Replace(str_st, @"\boutput\b", "");
                                    str_st = Regex.Replace(str_st, @"\bout\b", "");

                                    StringReader s_cursor1 = new StringReader(str_st);

                                    string str_cursor1 = "";
                                    string st_cursor1 = "";
                                    while ((str_cursor1 = s_cursor1.ReadLine()) != null)
                                    {
                                        st_cursor1 = st_cursor1 + str_cursor1 + Environment.NewLine;
                                    }




                                    if (st_cursor1.Contains("cursor"))
                                    {
                                        st_cursor1 = st_cursor1.Replace("next from", " ");
                                    }
                                    str_st = st_cursor1;
                                    str_st = str_st.Replace("print", "select ");
                                    Stack st = new Stack();


                                    StringReader s_cursorend = new StringReader(str_st);
                                    string str_cursorend = "";

                                    string if_check = "";
                                    string stend = "";
                                    while ((str_cursorend = s_cursorend.ReadLine()) != null)
                                    {
                                        int j14end = 0;
                                        foreach (char ch7 in str_cursorend)
                                        {
                                            if (Char.IsWhiteSpace(ch7) != true)
                                            {
                                                j14end = j14end + 1;
                                            }
                                        }

                                        if ((!str_cursorend.Contains("create")) && (j14end != 0))
                                        {
                                            if (((str_cursorend.Contains("if")) && (!str_cursorend.Contains("else"))) || (if_check == "if"))
                                            {
                                                stend += str_cursorend;

                                                while ((str_cursorend = s_cursorend.ReadLine()) != null)
                                                {



                                                    if (str_cursorend.Contains("begin"))
                                                    {
                                                        str_cursorend = str_cursorend.Replace("begin", "then");
                                                        st.Push("end if;");
                                                    }
                                                    else
                                                    {
                                                        if (str_cursorend.Contains("end"))
                                                        {
                                                            str_cursorend = str_cursorend.Replace("end", "");

                                                            break;
                                                        }
                                                        else
                                                        {
                                                            if ((str_cursorend.Contains("else")) || (str_cursorend.Contains("if")) || (str_cursorend.Contains("elseif")) || (str_cursorend.Contains(";") != true && str_cursorend.Contains("while")))
                                                            {

                                                                break;
                                                            }
                                                        }
                                                    }


                                                    stend = stend + str_cursorend + Environment.NewLine;



                                                }




                                            }
                                            else if (str_cursorend.Contains("elseif"))
                                            {
                                                stend += str_cursorend;

                                                while ((str_cursorend = s_cursorend.ReadLine()) != null)
                                                {
                                                    int str_cursorend1l = 0;
                                                    foreach (char ch in str_cursorend)
                                                    {
                                                        if (Char.IsWhiteSpace(ch) != true)
                                                        {
                                                            str_cursorend1l = str_cursorend1l + 1;
                                                        }
                                                    }
                                                    if (str_cursorend1l != 0)
                                                    {
                                                        if (str_cursorend.Contains("begin"))
                                                        {
                                                            str_cursorend = str_cursorend.Replace("begin", "then");
                                                        }

                                                        else
                                                        {
                                                            if (str_cursorend.Contains("end"))
                                                            {
                                                                str_cursorend = str_cursorend.Replace("end", "");
                                                                break;

                                                            }
                                                            else
                                                            {
                                                                if ((str_cursorend.Contains(";") != true) && (str_cursorend.Contains("if")))
                                                                {
                                                                    break;

                                                                }
                                                            }
                                                        }
                                                    }
                                                    stend = stend + str_cursorend + Environment.NewLine;
                                                }
                                            }

                                            if ((str_cursorend != null) && (str_cursorend.Contains("while")))
                                            {
                                                stend += str_cursorend;

                                                while ((str_cursorend = s_cursorend.ReadLine()) != null)
                                                {
                                                    int j141 = 0;
                                                    foreach (char chj14 in str_cursorend)
                                                    {
                                                        if (Char.IsWhiteSpace(chj14) != true)
                                                        {
                                                            j141 = j141 + 1;
                                                        }
                                                    }

                                                    if (j141 != 0)
                                                    {
                                                        if (str_cursorend.Contains("begin"))
                                                        {
                                                            str_cursorend = str_cursorend.Replace("begin", "do");
                                                            st.Push("end while;");
                                                        }


                                                        if (str_cursorend.Contains("end"))
                                                        {
                                                            str_cursorend = str_cursorend.Replace("end", "");

                                                            str_cursorend = str_cursorend + st.Pop();
                                                            break;
                                                        }

                                                        else
                                                        {
                                                            if (str_cursorend.Contains("if"))
                                                            {
                                                                if_check = "if";
                                                                str_cursorend = str_cursorend + Environment.NewLine;
                                                                break;
                                                            }
                                                        }
                                                        stend = stend + str_cursorend + Environment.NewLine;


                                                    }
                                                }
                                            }
                                            if (str_cursorend != null)
                                            {
                                                if (str_cursorend.Contains("else") && (!str_cursorend.Contains("if")))
                                                {
                                                    stend += "else";


                                                    while ((str_cursorend = s_cursorend.ReadLine()) != null)
                                                    {
                                                        int cc1 = 0;
                                                        foreach (char ch in str_cursorend)
                                                        {
                                                            if (Char.IsWhiteSpace(ch) != true)
                                                            {
                                                                cc1 = cc1 + 1;
                                                            }
                                                        }
                                                        if (cc1 != 0)
                                                        {
                                                            if (str_cursorend.Contains("begin"))
                                                            {
                                                                str_cursorend = str_cursorend.Replace("begin", "");

                                                            }

                                                            else
                                                            {
                                                                if (str_cursorend.Contains("end"))
                                                                {
                                                                    str_cursorend = str_cursorend.Replace("end", "");

                                                                    str_cursorend = str_cursorend + st.Pop();
                                                                    break;
                                                                }
                                                                else
                                                                {
                                                                    if (str_cursorend.Contains("if"))
                                                                    {
                                                                        break;
                                                                    }

                                                                }


                                                            }
                                                        }

                                                        stend = stend + str_cursorend + Environment.NewLine;
                                                    }
                                                }

                                            }
                                        }

                                        stend = stend + str_cursorend + Environment.NewLine;
                                    }
                                    int bgfg = stend.IndexOf("begin");

                                    string fff = stend;
                                    fff = fff.Remove(0, bgfg);
                                    if (fff.Contains("return"))
                                    {
                                        fff = fff.Replace("return", "# return");
                                    }
                                    if (fff.Contains("return;"))
                                    {
                                        fff = fff.Replace("return;", "# return;");
                                    }

                                    stend = stend.Remove(bgfg);



                                    if (stend.Contains("as;"))
                                    {
                                        stend = stend.Replace("as;", "");
                                    }
                                    else
                                    {
                                        stend = stend.Replace("as", "");
                                    }

                                    stend = stend.Replace(";", "");
                                    stend = stend + Environment.NewLine + fff;

                                    myconnection1.Close();





                                    // Mysql Write Procedure
                                    try
                                    {
                                        string mynysuqueryqqq = " server='" + mysqlservername + "'; database='" + destdb_name.Text.TrimEnd() + "';" + "Port='" + connection_check.mysqlport + "'; uid='" + mysqlusername + "'; pwd='" + mysqlpassword + "';";


                                        MySqlConnection conn = new MySqlConnection(mynysuqueryqqq);
                                        conn.Open();
                                        MySqlCommand cmdd = new MySqlCommand();
                                        cmdd.Connection = conn;
                                        cmdd.CommandText = stend;
                                        cmdd.ExecuteNonQuery();


                                        conn.Close();



                                    }
                                    catch (MySqlException ex)
                                    {
                                        conversion_error(name_stp, ex);
                                    }




                                    }
                                    catch (Exception ex)
                                    {
                                        conversion_error(storedprocedure[jj].ToString(), ex);
                                    }
                                }
                            }
                            catch
                            {
                            }
                        }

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
                        str.Clear();
                        if (myconnection1.State == ConnectionState.Open)
                        {
                            myconnection1.Close();
                        }

                        if (myconnection.State == ConnectionState.Open)
                        {
                            myconnection.Close();
                        }
                        
                    }
                    catch (Exception ex)
                    {
                        Application.UseWaitCursor = false;
                        conversion_error(lstdb.SelectedItem.ToString(), ex);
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
                        string mysqlservername1 = Mysql_servername.Text;
                        string mysqlusername1 = Mysql_username.Text;
                        string mysqlpassword1 = Mysql_Password.Text;
                        if (mysqlusername1.Contains("'") || mysqlusername1.Contains("\""))
                        {
                            mysqlusername1 = mysqlusername1.Replace("'", "''");
                        }
                        if (mysqlservername1.Contains("'") || mysqlservername1.Contains("\""))
                        {
                            mysqlservername1 = mysqlservername1.Replace("'", "''");
                        }
                        if (mysqlpassword1.Contains("'") || mysqlpassword1.Contains("\""))
                        {
                            mysqlpassword1 = mysqlpassword1.Replace("'", "''");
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

                        SqlConnection myconnection1 = new SqlConnection("Data Source='" + sqlname.Text + "'; Initial Catalog='" + lstdb.SelectedItem.ToString() + "' ; UID='" + sqluser.Text + "' ; Password='" + sqlpass.Text + "';Connection Timeout=0;");
                        MySqlConnection myconnection = new MySqlConnection(" server='" + mysqlservername1 + "'; database='" + destdb_name.Text.TrimEnd() + "';" + "Port='" + connection_check.mysqlport + "'; uid=" + mysqlusername1 + "; pwd='" + mysqlpassword1 + "';");
                        myconnection.Open();

                        List<string> str = new List<string>();

                        progressBar1.Minimum = 0;
                        progressBar1.Maximum = chktb.CheckedItems.Count;

                        for (int i = 0; i <= chktb.CheckedItems.Count - 1; i++)
                        {
                            counter = 0;

                            Application.DoEvents();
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

                                str.Add(chktb.CheckedItems[i].ToString());

                                str = str.ConvertAll(x => x.ToLower());
                                int aaa = str[i].IndexOf(".");
                                if (aaa == -1)
                                {
                                    str[i] = "[" + str[i] + "]";
                                }
                                
                                else if (str[i].Contains(".") == true)
                                {
                                    string s, s1, s2;
                                    s = str[i].Remove((aaa + 1));
                                    s1 = str[i].Remove(0, (aaa + 1));
                                    s2 = "[" + s1 + "]";
                                    str[i] = s + s2;
                                }
                                
                                else
                                {
                                    str[i] = "[" + str[i] + "]";
                                }


                                SqlCommand cm = new SqlCommand(@"select * from " + str[i], myconnection1);
                                SqlDataAdapter da2 = new SqlDataAdapter(cm);
                                DataTable schemaTable = new DataTable();
                                DataSet dset = new DataSet();
                                dset.EnforceConstraints = true;


                                try { da2.FillSchema(dset, SchemaType.Mapped); schemaTable = dset.Tables[0]; }
                                catch (Exception ex) { conversion_error(chktb.CheckedItems[i].ToString(), ex); continue; }


                                if (myconnection1.State == ConnectionState.Open)
                                {
                                    myconnection1.Close();
                                }

                                string mysqltable = "";
                                mysqltable = str[i].Replace("[", String.Empty).Replace("]", String.Empty);
                                mysqltable = mysqltable.Trim();
                                if (mysqltable.Length >= 63)
                                {
                                    mysqltable = mysqltable.Remove(63).ToString();
                                }

                                string strCreateTable = "";
                                if (radioButton1.Checked)//contains db prefix
                                {
                                    strCreateTable = "Create Table  `" + mysqltable.TrimEnd() + "` (";
                                }
                                else
                                {
                                    int nm2 = mysqltable.IndexOf(".");

                                    if (nm2 == -1)
                                    {
                                        strCreateTable = "Create Table  `" + mysqltable.TrimEnd() + "` (";

                                    }
                                    else
                                    {
                                        mysqltable = mysqltable.Remove(0, nm2 + 1);

                                        strCreateTable = "Create Table  `" + mysqltable.TrimEnd() + "` (";
                                    }
                                }

                                ArrayList dml1 = new ArrayList();
                                ArrayList dml2 = new ArrayList();

                                string sqltable = str[i].Replace("[", " ").Replace("]", " ");
                                sqltable = sqltable.Trim();
                                int n = sqltable.IndexOf(".");
                                if (n != -1)
                                {
                                    sqltable = sqltable.Remove(0, n + 1);
                                }

                                sqltable = sqltable.Trim();


                                SqlCommand cmd = new SqlCommand("select data_type,character_maximum_length  from information_schema.columns where  table_name = @table_name  ;");
                                cmd.Parameters.AddWithValue("@table_name", sqltable.ToString());
                                cmd.Connection = myconnection1;
                                myconnection1.Open();
                                SqlDataReader dr5 = cmd.ExecuteReader();

                                while (dr5.Read())
                                {
                                    dml1.Add(dr5[0].ToString());
                                    dml2.Add(dr5[1].ToString());
                                }

                                while (dml1.Contains("tinyint"))
                                {
                                    int position = dml1.IndexOf("tinyint");
                                    dml1.RemoveAt(position);
                                    dml1.Insert(position, "int");
                                }
                                while (dml1.Contains("geography"))
                                {
                                    int position = dml1.IndexOf("geography");
                                    dml1.RemoveAt(position);
                                    dml1.Insert(position, "blob");
                                }
                                while (dml1.Contains("bit"))
                                {
                                    int position = dml1.IndexOf("bit");
                                    dml1.RemoveAt(position);
                                    dml1.Insert(position, "tinyint");
                                }
                                while (dml1.Contains("sysname"))
                                {
                                    int position = dml1.IndexOf("sysname");
                                    dml1.RemoveAt(position);
                                    dml1.Insert(position, "varchar(160)");
                                }
                                while (dml1.Contains("numeric"))
                                {
                                    int position = dml1.IndexOf("numeric");
                                    dml1.RemoveAt(position);
                                    dml1.Insert(position, "double");
                                }
                                while (dml1.Contains("image"))
                                {
                                    int position = dml1.IndexOf("image");
                                    dml1.RemoveAt(position);
                                    dml1.Insert(position, "longblob");
                                }
                                while (dml1.Contains("binary"))
                                {
                                    int position = dml1.IndexOf("binary");
                                    dml1.RemoveAt(position);
                                    dml1.Insert(position, "blob");
                                }
                                while (dml1.Contains("ntext"))
                                {
                                    int position = dml1.IndexOf("ntext");
                                    dml1.RemoveAt(position);
                                    dml1.Insert(position, "text");
                                }
                                while (dml1.Contains("smalldecimal"))
                                {
                                    int position = dml1.IndexOf("smalldecimal");
                                    dml1.RemoveAt(position);
                                    dml1.Insert(position, "float");
                                }
                                while (dml1.Contains("xml"))
                                {
                                    int position = dml1.IndexOf("xml");
                                    dml1.RemoveAt(position);
                                    dml1.Insert(position, "longtext");
                                }
                                while (dml1.Contains("sql_variant"))
                                {
                                    int position = dml1.IndexOf("sql_variant");
                                    dml1.RemoveAt(position);
                                    dml1.Insert(position, "blob");
                                }
                                while (dml1.Contains("smallmoney"))
                                {
                                    int position = dml1.IndexOf("smallmoney");
                                    dml1.RemoveAt(position);
                                    dml1.Insert(position, "double");
                                }
                                while (dml1.Contains("money"))
                                {
                                    int position = dml1.IndexOf("money");
                                    dml1.RemoveAt(position);
                                    dml1.Insert(position, "double");
                                }
                                while (dml1.Contains("timestamp"))
                                {
                                    int position = dml1.IndexOf("timestamp");
                                    dml1.RemoveAt(position);
                                    dml1.Insert(position, "blob");
                                }
                                while (dml1.Contains("hierarchyid"))
                                {
                                    int position = dml1.IndexOf("hierarchyid");
                                    dml1.RemoveAt(position);
                                    dml1.Insert(position, "varchar(255)");
                                }
                                while (dml1.Contains("numeric"))
                                {
                                    int position = dml1.IndexOf("numeric");
                                    dml1.RemoveAt(position);
                                    dml1.Insert(position, "float");
                                }
                                while (dml1.Contains("decimal"))
                                {
                                    int position = dml1.IndexOf("decimal");
                                    dml1.RemoveAt(position);
                                    dml1.Insert(position, "float");
                                }
                                while (dml1.Contains("datetime2"))
                                {
                                    int position = dml1.IndexOf("datetime2");
                                    dml1.RemoveAt(position);
                                    dml1.Insert(position, "datetime");
                                }
                                while (dml1.Contains("smalldatetime"))
                                {
                                    int position = dml1.IndexOf("smalldatetime");
                                    dml1.RemoveAt(position);
                                    dml1.Insert(position, "datetime");
                                }
                                while (dml1.Contains("datetimeoffset"))
                                {
                                    int position = dml1.IndexOf("datetimeoffset");
                                    dml1.RemoveAt(position);
                                    dml1.Insert(position, "datetime");
                                }

                                if (myconnection1.State == ConnectionState.Open)
                                {
                                    myconnection1.Close();
                                }

                                int aa = dml1.Count;
                               
                                int j = 0;
                                int aaaa = 0;
                                int sss1 = 0;
                                string change = "";
                                foreach (DataColumn column in schemaTable.Columns)
                                {
                                    while (j < aa)
                                    {
                                        try
                                        {
                                            string p1 = dml2[j].ToString();
                                            if (p1 != "")
                                            {
                                                aaaa = Convert.ToInt32(dml2[j].ToString());
                                            }

                                            if (((dml1[j].ToString().ToLower() == "varchar") && (aaaa >= 256)) || ((dml1[j].ToString().ToLower() == "nvarchar") && (aaaa >= 256)) || ((dml1[j].ToString().ToLower() == "char") && (aaaa >= 256)) || ((dml1[j].ToString().ToLower() == "nchar") && (aaaa >= 256)))
                                            {
                                                if (connection_check.message_value == 4)
                                                {
                                                    if (connection_check.constraint_value == 1)
                                                    {
                                                        if ((dml1[j].ToString().ToLower() == "char") && (aaaa >= 256))
                                                        {

                                                            change = dml1[j].ToString().ToLower();
                                                            change = change.Replace("char", "text");
                                                            strCreateTable = strCreateTable + " `" + column.ColumnName.ToLower().Trim() + "` " + change + "(" + dml2[j] + ") ";
                                                            sss1 = 1;
                                                        }
                                                        else if ((dml1[j].ToString().ToLower() == "nchar") && (aaaa >= 256))
                                                        {

                                                            change = dml1[j].ToString().ToLower();
                                                            change = change.Replace("nchar", "text");
                                                            strCreateTable = strCreateTable + " `" + column.ColumnName.ToLower().Trim() + "` " + change + "(" + dml2[j] + ") ";
                                                            sss1 = 1;
                                                        }
                                                        else
                                                        {
                                                            strCreateTable = strCreateTable + " `" + column.ColumnName.ToLower().Trim() + "` " + dml1[j] + "(" + dml2[j] + ") ";
                                                            sss1 = 1;
                                                        }
                                                    }
                                                    if (connection_check.constraint_value == 2)
                                                    {
                                                        aaaa = 255;
                                                        strCreateTable = strCreateTable + " `" + column.ColumnName.ToLower().Trim() + "` " + dml1[j] + "(" + aaaa + ") ";
                                                    }
                                                    if (connection_check.constraint_value == 3)
                                                    {
                                                        if ((dml1[j].ToString().ToLower() == "char"))
                                                        {
                                                            change = dml1[j].ToString().ToLower();
                                                            change = change.Replace("char", "text");
                                                            strCreateTable = strCreateTable + " `" + column.ColumnName.ToLower().Trim() + "` " + change + "(" + dml2[j] + ") ";
                                                            sss1 = 1;
                                                        }
                                                        else if ((dml1[j].ToString().ToLower() == "nchar") && (aaaa >= 256))
                                                        {

                                                            change = dml1[j].ToString().ToLower();
                                                            change = change.Replace("nchar", "text");
                                                            strCreateTable = strCreateTable + " `" + column.ColumnName.ToLower().Trim() + "` " + change + "(" + dml2[j] + ") ";
                                                            sss1 = 1;
                                                        }
                                                        else
                                                        {
                                                            change = dml1[j].ToString().ToLower();
                                                            change = change.Replace("varchar", "text");
                                                            strCreateTable = strCreateTable + " `" + column.ColumnName.ToLower().Trim() + "` " + change + "(" + dml2[j] + ") ";
                                                            sss1 = 1;
                                                        }
                                                    }
                                                }
                                                else
                                                {

                                                    Constraint_limit con = new Constraint_limit();
                                                    con.ShowDialog();
                                                    if (connection_check.constraint_value == 1)
                                                    {
                                                        if ((dml1[j].ToString().ToLower() == "char") && (aaaa >= 256))
                                                        {

                                                            change = dml1[j].ToString().ToLower();
                                                            change = change.Replace("char", "text");
                                                            strCreateTable = strCreateTable + " `" + column.ColumnName.ToLower().Trim() + "` " + change + "(" + dml2[j] + ") ";
                                                            sss1 = 1;
                                                        }
                                                        else if ((dml1[j].ToString().ToLower() == "nchar") && (aaaa >= 256))
                                                        {

                                                            change = dml1[j].ToString().ToLower();
                                                            change = change.Replace("nchar", "text");
                                                            strCreateTable = strCreateTable + " `" + column.ColumnName.ToLower().Trim() + "` " + change + "(" + dml2[j] + ") ";
                                                            sss1 = 1;
                                                        }

                                                        else
                                                        {
                                                            strCreateTable = strCreateTable + " `" + column.ColumnName.ToLower().Trim() + "` " + dml1[j] + "(" + dml2[j] + ") ";
                                                            sss1 = 1;
                                                        }
                                                    }
                                                    if (connection_check.constraint_value == 2)
                                                    {
                                                        aaaa = 255;
                                                        strCreateTable = strCreateTable + " `" + column.ColumnName.ToLower().Trim() + "` " + dml1[j] + "(" + aaaa + ") ";
                                                    }
                                                    if (connection_check.constraint_value == 3)
                                                    {
                                                        if ((dml1[j].ToString().ToLower() == "char"))
                                                        {

                                                            change = dml1[j].ToString().ToLower();
                                                            change = change.Replace("char", "text");
                                                            strCreateTable = strCreateTable + " `" + column.ColumnName.ToLower().Trim() + "` " + change + "(" + dml2[j] + ") ";
                                                            sss1 = 1;
                                                        }
                                                        else if ((dml1[j].ToString().ToLower() == "nchar") && (aaaa >= 256))
                                                        {

                                                            change = dml1[j].ToString().ToLower();
                                                            change = change.Replace("nchar", "text");
                                                            strCreateTable = strCreateTable + " `" + column.ColumnName.ToLower().Trim() + "` " + change + "(" + dml2[j] + ") ";
                                                            sss1 = 1;
                                                        }
                                                        else
                                                        {
                                                            change = dml1[j].ToString().ToLower();
                                                            change = change.Replace("varchar", "text");
                                                            strCreateTable = strCreateTable + " `" + column.ColumnName.ToLower().Trim() + "` " + change + "(" + dml2[j] + ") ";
                                                            sss1 = 1;
                                                        }
                                                    }

                                                }
                                            }
                                            else
                                            {
                                                strCreateTable = strCreateTable + " `" + column.ColumnName.ToLower().Trim() + "` " + dml1[j] + "(" + dml2[j] + ") ";
                                            }
                                            change = "";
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


                                        j++;

                                        break;
                                    }

                                }

                                {
                                    if (strCreateTable.Contains("(2147483647)"))
                                    {
                                        strCreateTable = strCreateTable.Replace("(2147483647)", "");
                                    }
                                    if (strCreateTable.Contains("()"))
                                    {
                                        strCreateTable = strCreateTable.Replace("()", "");

                                    }
                                    if (strCreateTable.Contains("-1"))
                                    {
                                        strCreateTable = strCreateTable.Replace("-1", "3999");

                                    }
                                    if (strCreateTable.Contains("892"))
                                    {
                                        strCreateTable = strCreateTable.Replace("892", "");

                                    }
                                    if (strCreateTable.Contains("1073741823"))
                                    {
                                        strCreateTable = strCreateTable.Replace("1073741823", "");

                                    }
                                    dml1.Clear();

                                }


                                strCreateTable = strCreateTable.TrimEnd(',', '\n') + "";


                                if (myconnection1.State == ConnectionState.Open)
                                {
                                    myconnection1.Close();
                                }

                                if (myconnection1.State == ConnectionState.Closed)
                                {
                                    myconnection1.Open();
                                }
                                if (sss1 == 1)
                                {
                                    sss1 = 0;
                                }
                                else
                                {
                                    if (schemaTable.PrimaryKey.Length > 0)
                                    {
                                        SqlCommand cmdpr = new SqlCommand(" EXEC sys.sp_helpindex @objname = @objname ", myconnection1);
                                        cmdpr.Parameters.AddWithValue("@objname", str[i]);
                                        SqlDataReader reader42 = cmdpr.ExecuteReader();
                                        ArrayList invalue = new ArrayList();

                                        while (reader42.Read())
                                        {
                                            invalue.Add(reader42[0]);
                                            invalue.Add(reader42[1]);
                                            invalue.Add(reader42[2]);
                                            string v1_1 = "";
                                            v1_1 = invalue[2].ToString();
                                            try
                                            {
                                                string[] delimiters = new string[] { ",", };
                                                string[] sArray = v1_1.Split(delimiters, StringSplitOptions.RemoveEmptyEntries);
                                                string s = string.Empty;
                                                int count4 = 0;
                                                for (count4 = 0; count4 < sArray.Length; count4++)
                                                {
                                                    s = s + " `" + sArray[count4].Replace(",", string.Empty).TrimStart() + "`,";
                                                }
                                                s = s.TrimEnd(',');
                                                invalue[2] = s;
                                            }

                                            catch { }

                                            if (((invalue[1].ToString().ToLower()).Contains("nonclustered") == true) && ((invalue[1].ToString().ToLower()).Contains("unique") == true) && ((invalue[1].ToString().ToLower()).Contains("primary key") == true))
                                            {
                                                strCreateTable = strCreateTable + " , Primary key (" + invalue[2] + ")";
                                            }


                                            else if (((invalue[1].ToString().ToLower()).Contains("clustered, unique, primary key located on primary") == true))
                                            {
                                                strCreateTable = strCreateTable + " , Primary key (" + invalue[2] + ")";
                                            }
                                            invalue.Clear();

                                        }

                                    }
                                }


                                    if (strCreateTable.Contains("(-)"))
                                    {
                                        strCreateTable = strCreateTable.Replace("(-)", "");
                                    }
                                    strCreateTable = strCreateTable + " ,";

                                    if (myconnection1.State == ConnectionState.Open)
                                    {
                                        myconnection1.Close();
                                    }
                                    strCreateTable = strCreateTable.TrimEnd(',') + ")";

                                    string st = "";

                                    foreach (char c in strCreateTable)
                                    {
                                        st = st + char.ToLower(c);
                                    }

                                    strCreateTable = st;
                                    st = "";

                                    if (strCreateTable.Contains("()"))
                                    {
                                        strCreateTable = strCreateTable.Replace("()", "");

                                    }
                                    if (strCreateTable.Contains("(0)"))
                                    {
                                        strCreateTable = strCreateTable.Replace("(0)", "");

                                    }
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

                                    int ints = 0;
                                    string instr = "";

                                    MySqlCommand cmdsqlversion = new MySqlCommand("Select Version();", myconnection);
                                    MySqlDataReader reader123 = cmdsqlversion.ExecuteReader();
                                    if (reader123.Read())
                                    {
                                        instr = reader123[0].ToString();
                                        instr = instr.Remove(1);
                                    }
                                    myconnection.Close();
                                    myconnection.Open();
                                    ints = Convert.ToInt32(instr);

                                    if (ints < 5)
                                    {
                                        if (strCreateTable.Contains("geometry(3999)"))
                                        {
                                            strCreateTable = strCreateTable.Replace("geometry(3999)", "text");

                                        }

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

                                        if (strCreateTable.Contains("nvarchar(3999)") == true)
                                        {
                                            strCreateTable = strCreateTable.Replace("nvarchar(3999)", "longtext");


                                        }
                                        if (strCreateTable.Contains("varchar(3999)") == true)
                                        {
                                            strCreateTable = strCreateTable.Replace("varchar(3999)", "longtext");
                                        }


                                    }
                                    instr = "";
                                    ints = 0;
                                    lblProg.Refresh();
                                    lblProg.Text = str[i].Replace("[", "").Replace("]", "").ToString() + ":-Table Conversion in progress, Please wait.";
                                    
                                    
                                    MySqlCommand cmdsql = new MySqlCommand(strCreateTable, myconnection);
                                    if (myconnection.State == ConnectionState.Closed)
                                    {
                                        myconnection.Open();
                                    }
                                    try
                                    {
                                        cmdsql.ExecuteNonQuery();
                                        schemaTable.Dispose();
                                        dml1.Remove(0);
                                        dml2.Remove(0);

                                        string s1 = str[i].Replace("[", "").Replace("]", "");

                                        if (radioButton1.Checked)
                                        {
                                            s1 = s1.ToString();
                                        }
                                        else
                                        {
                                            int nm2 = s1.IndexOf(".");

                                            if (nm2 == -1)
                                            {
                                                s1 = s1.ToString();
                                            }
                                            else
                                            {
                                                s1 = s1.Remove(0, nm2 + 1);
                                            }
                                        }

                                        if (myconnection1.State == ConnectionState.Closed)
                                        {
                                            myconnection1.Open();
                                        }

                                        try
                                        {
                                            SqlCommand cmdp = new SqlCommand(" EXEC sys.sp_helpindex @objname = @objname ", myconnection1);
                                            cmdp.Parameters.AddWithValue("@objname", str[i]);
                                            SqlDataReader reader42 = cmdp.ExecuteReader();
                                            ArrayList inval = new ArrayList();

                                            string v3 = "";
                                            while (reader42.Read())
                                            {
                                                inval.Clear();
                                                inval.Add(reader42[0]);
                                                inval.Add(reader42[1]);
                                                inval.Add(reader42[2]);
                                                if (inval[0].ToString().ToLower().Length > 64)
                                                {

                                                    inval[0] = inval[0].ToString().Remove(63);
                                                }

                                                if ((inval[0].ToString().ToLower().Contains("pk")) != true)
                                                {

                                                    if (((inval[1].ToString().ToLower()).Contains("clustered, unique located on primary") == true))
                                                    {
                                                        v3 = "CREATE  unique INDEX " + inval[0] + " ON `" + s1.Trim() + "` (" + inval[2] + ");";
                                                        v3 = v3.Replace("[", "").Replace("]", "");
                                                    }


                                                    else if (((inval[1].ToString().ToLower()).Contains("nonclustered, unique, unique key located on primary") == true))
                                                    {
                                                        v3 = "CREATE  unique INDEX " + inval[0] + " ON `" + s1.Trim() + "` (" + inval[2] + ");";
                                                        v3 = v3.Replace("[", "").Replace("]", "");
                                                    }
                                                    else
                                                    {
                                                        v3 = "CREATE  INDEX " + inval[0] + " ON `" + s1.Trim() + "` (" + inval[2] + ");";
                                                        v3 = v3.Replace("[", "").Replace("]", "");
                                                    }


                                                    MySqlCommand cmdsqlp = new MySqlCommand(v3, myconnection);


                                                    try
                                                    {
                                                        cmdsqlp.ExecuteNonQuery();
                                                        inval.Clear();
                                                    }
                                                    catch { inval.Clear(); }

                                                }

                                            }
                                        }
                                        catch
                                        {
                                        }

                                        if (myconnection1.State == ConnectionState.Open)
                                        {
                                            myconnection1.Close();
                                        }

                                        int rows_count = 0;
                                        if (myconnection1.State == ConnectionState.Open)
                                        {
                                            myconnection1.Close();
                                        }

                                        if (myconnection1.State == ConnectionState.Closed)
                                        {
                                            myconnection1.Open();
                                        }

                                        SqlCommand cmd44 = new SqlCommand("select count(*) from " + str[i].TrimEnd(), myconnection1);
                                        SqlDataReader reader44 = cmd44.ExecuteReader();

                                        if (reader44.HasRows == true)
                                        {
                                            while (reader44.Read())
                                            {
                                                rows_count = Convert.ToInt32(reader44[0]);


                                            }
                                            reader44.Close();



                                        }


                                        if (myconnection1.State == ConnectionState.Open)
                                        {
                                            myconnection1.Close();
                                        }

                                        if (myconnection1.State == ConnectionState.Closed)
                                        {
                                            myconnection1.Open();
                                        }



                                        progressBar2.Minimum = 0;

                                        progressBar2.Maximum = rows_count;


                                        for (int k = 1; k <= rows_count; k++)
                                        {

                                            counter++;
                                            if (counter > 10)
                                                break;

                                            Application.DoEvents();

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
                                                
                                            progressBar2.Value = k;

                                            label4.Text = "Table row conversion in progress:" + k;
                                            
                                            SqlCommand cmdft = new SqlCommand("SELECT *" + "FROM (SELECT *, ROW_NUMBER() OVER (ORDER BY @@rowcount) AS RowNum" + " FROM " + str[i].TrimEnd() + ") AS MyDerivedTable" + " WHERE MyDerivedTable.RowNum=" + k, myconnection1);

                                            SqlDataAdapter da1 = new SqlDataAdapter(cmdft);
                                            da1.SelectCommand.CommandTimeout = 0;
                                            DataSet ds1 = new DataSet();
                                            ds1.EnforceConstraints = true;
                                            DataTable dt3 = new DataTable();
                                            da1.FillSchema(ds1, SchemaType.Mapped);
                                            da1.Fill(ds1);
                                            dt3 = ds1.Tables[0];
                                            dt3.Columns.Remove("RowNum");
                                            da1.Dispose();
                                            ds1.Dispose();
                                            da1.Dispose();
                                            ds1.Dispose();

                                            

                                            PostProcessData(ref dt3);

                                            foreach (DataRow myDataRow in dt3.Rows)
                                            {
                                                string strm1 = "Insert Into `" + mysqltable.TrimEnd() + "` Values (";
                                                foreach (DataColumn myDataColumn in dt3.Columns)
                                                {
                                                    string instr1 = myDataRow[myDataColumn].ToString();
                                                    instr1 = instr1.TrimEnd();

                                                    if (instr1.Contains("'"))
                                                    {
                                                        instr1 = instr1.Replace("'", "''");
                                                    }

                                                    if (myDataColumn.DataType.Name == "String")
                                                    {
                                                        if ((myDataColumn.AllowDBNull == true))
                                                        {

                                                            if ((instr1 == ""))
                                                            {
                                                                instr1 = "Null";
                                                                strm1 = strm1 + " " + instr1 + " ,";
                                                                instr1 = "";
                                                            }
                                                            else
                                                            {
                                                                strm1 = strm1 + " '" + instr1 + "' , ";
                                                            }

                                                        }
                                                        else
                                                        {
                                                            if ((instr1 == ""))
                                                            {
                                                                instr1 = "";
                                                                strm1 = strm1 + " '" + instr1 + "' ,";
                                                                instr1 = "";
                                                            }
                                                            else
                                                            {
                                                                strm1 = strm1 + " '" + instr1 + "' , ";
                                                            }
                                                        }
                                                        instr1 = "";
                                                    }


                                                    else if (myDataColumn.DataType.Name == "Object")
                                                    {

                                                        if (instr1 == "")
                                                        {
                                                            instr1 = "Null";
                                                            strm1 = strm1 + " " + instr1 + " ,";
                                                            instr1 = "";
                                                        }
                                                        else
                                                        {
                                                            strm1 = strm1 + " " + instr1 + ",";
                                                        }

                                                        instr1 = "";

                                                    }


                                                    else if (myDataColumn.DataType.Name == "Guid")
                                                    {

                                                        if (instr1 == "")
                                                        {
                                                            instr1 = "Null";
                                                            strm1 = strm1 + " " + instr1 + " ,";
                                                            instr1 = "";
                                                        }
                                                        else
                                                        {
                                                            strm1 = strm1 + " '" + instr1 + "' ,";
                                                        }
                                                        instr1 = "";

                                                    }


                                                    else if (myDataColumn.DataType.Name == "Boolean")
                                                    {
                                                        if (instr1 == "")
                                                        {
                                                            instr1 = "Null";
                                                            strm1 = strm1 + " " + instr1 + " ,";
                                                            instr1 = "";
                                                        }
                                                        else
                                                        {
                                                            strm1 = strm1 + " " + instr1 + " ,";
                                                        }

                                                        instr1 = "";
                                                    }


                                                    else if (myDataColumn.DataType.Name == "Byte")
                                                    {
                                                        if (instr1 == "")
                                                        {
                                                            instr1 = "Null";
                                                            strm1 = strm1 + " " + instr1 + " ,";
                                                            instr1 = "";
                                                        }
                                                        else
                                                        {
                                                            strm1 = strm1 + " '" + instr1 + "' , ";
                                                        }

                                                        instr1 = "";

                                                    }
                                                    //Date Formats
                                                    else if (((myDataColumn.DataType.Name == "DateTime")) && (myDataRow[myDataColumn] is DateTime && ((DateTime)myDataRow[myDataColumn]).TimeOfDay == TimeSpan.Zero))
                                                    {

                                                        if (instr1 == "")
                                                        {
                                                            instr1 = "Null";
                                                            strm1 = strm1 + " " + instr1 + " ,";
                                                            instr1 = "";
                                                        }
                                                        else
                                                        {
                                                            if (myDataRow[myDataColumn] is DateTime && ((DateTime)myDataRow[myDataColumn]).TimeOfDay == TimeSpan.Zero)
                                                            {
                                                                DateTime dattim = DateTime.Parse(instr1);
                                                                instr1 = dattim.ToString("yyyy-MM-dd");
                                                                strm1 = strm1 + " '" + instr1 + "' ,";
                                                                instr1 = "";
                                                            }
                                                        }

                                                        instr1 = "";

                                                    }
                                                    else if (myDataColumn.DataType.Name == "DateTime")
                                                    {
                                                        if (instr1 == "")
                                                        {
                                                            instr1 = "Null";
                                                            strm1 = strm1 + " " + instr1 + " ,";
                                                            instr1 = "";
                                                        }
                                                        else
                                                        {
                                                            DateTime dattim = DateTime.Parse(instr1);
                                                            instr1 = dattim.ToString("yyyy-MM-dd HH:mm:ss");
                                                            instr1 = instr1.Replace("PM", "");
                                                            instr1 = instr1.Replace("AM", "");
                                                            strm1 = strm1 + " '" + instr1 + "' ,";
                                                        }

                                                        instr1 = "";
                                                    }

                                                    else if (myDataColumn.DataType.Name == "DateTimeOffset")
                                                    {

                                                        if (instr1 == "")
                                                        {
                                                            instr1 = "Null";
                                                            strm1 = strm1 + " " + instr1 + " ,";
                                                            instr1 = "";
                                                        }
                                                        else
                                                        {
                                                            DateTime dattim = DateTime.Parse(instr1);
                                                            instr1 = dattim.ToString("yyyy-MM-dd HH:mm:ss");
                                                            instr1 = instr1.Replace("PM", "");
                                                            instr1 = instr1.Replace("AM", "");
                                                            strm1 = strm1 + " '" + instr1 + "' ,";
                                                        }

                                                        instr1 = "";
                                                    }

                                                    else if (myDataColumn.DataType.Name == "TimeSpan")
                                                    {
                                                        if (instr1 == "")
                                                        {
                                                            instr1 = "Null";
                                                            strm1 = strm1 + " " + instr1 + " ,";
                                                            instr1 = "";
                                                        }
                                                        else
                                                        {
                                                            DateTime dattim = DateTime.Parse(instr1);
                                                            instr1 = dattim.ToString("HH:mm:ss");
                                                            instr1 = instr1.Replace("PM", "");
                                                            instr1 = instr1.Replace("AM", "");
                                                            strm1 = strm1 + " '" + instr1 + "' ,";
                                                        }

                                                        instr1 = "";
                                                    }

                                                    else if (myDataColumn.DataType.Name == "SqlGeometry")
                                                    {

                                                        if (instr1 == "")
                                                        {
                                                            instr1 = "Null";
                                                            strm1 = strm1 + " " + instr1 + " ,";
                                                            instr1 = "";
                                                        }
                                                        else
                                                        {

                                                            string[] delimiters5 = new string[] { " " };

                                                            string my_type = "";
                                                            my_type = myDataRow[myDataColumn].ToString().ToLower();


                                                            if (my_type.Contains("multipoint") == true)
                                                            {
                                                                if ((instr1.Contains("EMPTY")) || (instr1.Contains("NULL")))
                                                                {
                                                                    instr1 = "Null";
                                                                    strm1 = strm1 + " " + instr1 + " ,";
                                                                    instr1 = "";
                                                                }
                                                                else
                                                                {
                                                                    if (instr1 == "")
                                                                    {
                                                                        instr1 = "Null";
                                                                        strm1 = strm1 + " " + instr1 + " ,";
                                                                        instr1 = "";
                                                                    }
                                                                    else
                                                                    {
                                                                        my_type = my_type.Replace("(", "");
                                                                        my_type = my_type.Replace(")", "");
                                                                        int count1 = my_type.Split(',').Length - 1;
                                                                        int count2 = 0;
                                                                        int count3 = 0;


                                                                        string[] sArray1 = my_type.Split(delimiters5, StringSplitOptions.RemoveEmptyEntries);

                                                                        string inst1 = "(multipoint(";



                                                                        for (count3 = 0; count3 <= count1; count3++)
                                                                        {
                                                                            inst1 = inst1 + " point(" + sArray1[count2 + 1] + "," + sArray1[count2 + 2] + "),";
                                                                            inst1 = inst1.TrimEnd(',');
                                                                            inst1 = inst1.TrimEnd() + "),";
                                                                            inst1 = inst1.Replace("))", ")");

                                                                            count2 = count2 + 2;
                                                                        }
                                                                        inst1 = inst1.TrimEnd(',');
                                                                        inst1 = inst1.TrimEnd() + "))";
                                                                        strm1 = strm1 + inst1 + ",";
                                                                    }
                                                                }

                                                                instr1 = "";
                                                            }

                                                            else if (my_type.Contains("multilinestring") == true)
                                                            {
                                                                if ((instr1.Contains("EMPTY")) || (instr1.Contains("NULL")))
                                                                {
                                                                    instr1 = "Null";
                                                                    strm1 = strm1 + " " + instr1 + " ,";
                                                                    instr1 = "";
                                                                }
                                                                else
                                                                {

                                                                    if (instr1 == "")
                                                                    {
                                                                        instr1 = "Null";
                                                                        strm1 = strm1 + " " + instr1 + " ,";
                                                                        instr1 = "";
                                                                    }
                                                                    else
                                                                    {
                                                                        string instr2 = "GeomFromText(" + "'";
                                                                        string instr3 = myDataRow[myDataColumn].ToString();
                                                                        instr2 = instr2 + instr3 + "')";
                                                                        strm1 = strm1 + instr2 + ",";
                                                                    }
                                                                    instr1 = "";
                                                                }
                                                            }

                                                            else if (my_type.Contains("multipolygon") == true)
                                                            {
                                                                if ((instr1.Contains("EMPTY")) || (instr1.Contains("NULL")))
                                                                {
                                                                    instr1 = "Null";
                                                                    strm1 = strm1 + " " + instr1 + " ,";
                                                                    instr1 = "";
                                                                }
                                                                else
                                                                {

                                                                    if (instr1 == "")
                                                                    {
                                                                        instr1 = "Null";
                                                                        strm1 = strm1 + " " + instr1 + " ,";
                                                                        instr1 = "";
                                                                    }
                                                                    else
                                                                    {
                                                                        string instr2 = "GeomFromText( " + "'";
                                                                        string instr3 = myDataRow[myDataColumn].ToString();
                                                                        instr2 = instr2 + instr3 + "' )";
                                                                        strm1 = strm1 + instr2 + ",";
                                                                    }
                                                                    instr1 = "";
                                                                }
                                                            }

                                                            else if (my_type.Contains("linestring") == true)
                                                            {
                                                                if ((instr1.Contains("EMPTY")) || (instr1.Contains("NULL")))
                                                                {
                                                                    instr1 = "Null";
                                                                    strm1 = strm1 + " " + instr1 + " ,";
                                                                    instr1 = "";
                                                                }
                                                                else
                                                                {
                                                                    int count1 = my_type.Split(',').Length - 1;
                                                                    int count2 = 0;
                                                                    int count3 = 0;

                                                                    string[] sArray1 = my_type.Split(delimiters5, StringSplitOptions.RemoveEmptyEntries);

                                                                    string inst1 = "linestring(";



                                                                    for (count3 = 0; count3 <= count1; count3++)
                                                                    {
                                                                        inst1 = inst1 + " point(" + sArray1[count2 + 1] + "," + sArray1[count2 + 2] + "),";
                                                                        inst1 = inst1.TrimEnd(',');
                                                                        inst1 = inst1.TrimEnd() + "),";
                                                                        inst1 = inst1.Replace("))", ")");

                                                                        count2 = count2 + 2;
                                                                    }
                                                                    inst1 = inst1.TrimEnd(',');
                                                                    inst1 = inst1.Replace("((", "(");
                                                                    inst1 = inst1.TrimEnd() + ")";
                                                                    strm1 = strm1 + inst1 + ",";
                                                                }

                                                                instr1 = "";
                                                            }

                                                            else if (my_type.Contains("point") == true)
                                                            {
                                                                if ((instr1.Contains("EMPTY")) || (instr1.Contains("NULL")))
                                                                {
                                                                    instr1 = "Null";
                                                                    strm1 = strm1 + " " + instr1 + " ,";
                                                                    instr1 = "";
                                                                }
                                                                else
                                                                {

                                                                    if (instr1 == "")
                                                                    {
                                                                        instr1 = "Null";
                                                                        strm1 = strm1 + " " + instr1 + " ,";
                                                                        instr1 = "";
                                                                    }
                                                                    else
                                                                    {
                                                                        string[] words = my_type.Split(delimiters5, StringSplitOptions.RemoveEmptyEntries);
                                                                        string instr2 = words[0] + words[1] + "," + words[2];
                                                                        strm1 = strm1 + " " + instr2 + " ,";
                                                                    }
                                                                    instr1 = "";
                                                                }
                                                            }

                                                            else if (my_type.Contains("polygon") == true)
                                                            {
                                                                if ((instr1.Contains("EMPTY")) || (instr1.Contains("NULL")))
                                                                {
                                                                    instr1 = "Null";
                                                                    strm1 = strm1 + " " + instr1 + " ,";
                                                                    instr1 = "";
                                                                }
                                                                else
                                                                {

                                                                    if (instr1 == "")
                                                                    {
                                                                        instr1 = "Null";
                                                                        strm1 = strm1 + " " + instr1 + " ,";
                                                                        instr1 = "";
                                                                    }
                                                                    else
                                                                    {
                                                                        string instr2 = "GeomFromText( " + "'";
                                                                        string instr3 = myDataRow[myDataColumn].ToString();
                                                                        instr2 = instr2 + instr3 + "')";
                                                                        strm1 = strm1 + instr2 + ",";
                                                                    }
                                                                    instr1 = "";
                                                                }
                                                            }
                                                            else if (my_type.Contains("compoundcurve") == true)
                                                            {
                                                                if ((instr1.Contains("EMPTY")) || (instr1.Contains("NULL")))
                                                                {
                                                                    instr1 = "Null";
                                                                    strm1 = strm1 + " " + instr1 + " ,";
                                                                    instr1 = "";
                                                                }
                                                                else
                                                                {
                                                                    instr1 = "Null";
                                                                    strm1 = strm1 + " " + instr1 + " ,";
                                                                    instr1 = "";
                                                                }

                                                            }
                                                            else if (my_type.Contains("curvepolygon") == true)
                                                            {
                                                                if ((instr1.Contains("EMPTY")) || (instr1.Contains("NULL")))
                                                                {
                                                                    instr1 = "Null";
                                                                    strm1 = strm1 + " " + instr1 + " ,";
                                                                    instr1 = "";
                                                                }
                                                                else
                                                                {
                                                                    instr1 = "Null";
                                                                    strm1 = strm1 + " " + instr1 + " ,";
                                                                    instr1 = "";
                                                                }

                                                            }

                                                            else if (my_type.Contains("SqlGeometryCollection") == true)
                                                            {
                                                                if ((instr1.Contains("EMPTY")) || (instr1.Contains("NULL")))
                                                                {
                                                                    instr1 = "Null";
                                                                    strm1 = strm1 + " " + instr1 + " ,";
                                                                    instr1 = "";
                                                                }
                                                                else
                                                                {
                                                                    instr1 = "Null";
                                                                    strm1 = strm1 + " " + instr1 + " ,";
                                                                    instr1 = "";
                                                                }
                                                            }
                                                            else
                                                            {
                                                                instr1 = "Null";
                                                                strm1 = strm1 + " " + instr1 + " ,";
                                                                instr1 = "";
                                                            }
                                                        }
                                                    }


                                                    //Geography Types

                                                    else if (myDataColumn.DataType.Name == "SqlGeography")
                                                    {

                                                        if (instr1 == "")
                                                        {
                                                            instr1 = "Null";
                                                            strm1 = strm1 + " " + instr1 + " ,";
                                                            instr1 = "";
                                                        }
                                                        else
                                                        {
                                                            instr1 = "Null";
                                                            strm1 = strm1 + " " + instr1 + " ,";
                                                            instr1 = "";
                                                        }

                                                    }

                                                    else if (myDataColumn.DataType.Name == "SqlHierarchy")
                                                    {

                                                        if (instr1 == "")
                                                        {
                                                            instr1 = "Null";
                                                            strm1 = strm1 + " " + instr1 + " ,";
                                                            instr1 = "";
                                                        }
                                                        else
                                                        {
                                                            instr1 = "Null";
                                                            strm1 = strm1 + " '" + instr1 + "' ,";
                                                            instr1 = "";
                                                        }

                                                    }
                                                    else if ((myDataColumn.DataType.Name == "Double"))
                                                    {

                                                        if (instr1 == "")
                                                        {
                                                            instr1 = "Null";
                                                            strm1 = strm1 + " " + instr1 + " ,";
                                                            instr1 = "";
                                                        }
                                                        else
                                                        {
                                                            strm1 = strm1 + "  '" + instr1 + "' ,";
                                                        }
                                                        instr1 = "";
                                                    }

                                                    else if ((myDataColumn.DataType.Name == "Single"))
                                                    {

                                                        if (instr1 == "")
                                                        {
                                                            instr1 = "Null";
                                                            strm1 = strm1 + " " + instr1 + " ,";
                                                            instr1 = "";
                                                        }
                                                        else
                                                        {
                                                            strm1 = strm1 + "  '" + instr1 + "' ,";
                                                        }
                                                        instr1 = "";
                                                    }


                                                    else if ((myDataColumn.DataType.Name == "Decimal"))
                                                    {

                                                        if (instr1 == "")
                                                        {
                                                            instr1 = "Null";
                                                            strm1 = strm1 + " " + instr1 + " ,";
                                                            instr1 = "";
                                                        }
                                                        else
                                                        {
                                                            strm1 = strm1 + "  '" + instr1 + "' ,";
                                                        }
                                                        instr1 = "";
                                                    }

                                                    else if ((myDataColumn.DataType.Name == "Xml"))
                                                    {

                                                        if (instr1 == "")
                                                        {
                                                            instr1 = "Null";
                                                            strm1 = strm1 + " " + instr1 + " ,";
                                                            instr1 = "";
                                                        }
                                                        else
                                                        {
                                                            strm1 = strm1 + "  '" + instr1 + "' ,";
                                                        }
                                                        instr1 = "";
                                                    }

                                                    else if (myDataColumn.AllowDBNull == true)
                                                    {

                                                        if ((instr1 == ""))
                                                        {
                                                            instr1 = "Null";
                                                            strm1 = strm1 + " " + instr1 + " ,";
                                                            instr1 = "";
                                                        }
                                                        else
                                                        {

                                                            strm1 = strm1 + " '" + instr1 + "' , ";
                                                        }

                                                        instr1 = "";
                                                    }
                                                    else
                                                    {
                                                        if ((instr1 == ""))
                                                        {
                                                            instr1 = "";
                                                            strm1 = strm1 + " '" + instr1 + "' ,";
                                                            instr1 = "";
                                                        }
                                                        else
                                                        {

                                                            strm1 = strm1 + " '" + instr1 + "' , ";
                                                        }

                                                        instr1 = "";
                                                    }

                                                }

                                                strm1 = strm1.TrimEnd();
                                                strm1 = strm1.TrimEnd(',');

                                                strm1 = strm1.TrimEnd(',') + ")";

                                                strm1 = strm1.Replace("'True'", "True");

                                                strm1 = strm1.Replace("'False'", "False");

                                                if (strm1.Contains(@"\"))
                                                {
                                                    strm1 = strm1.Replace(@"\", @"\\");
                                                }

                                                MySqlCommand cmdmy = new MySqlCommand(strm1, myconnection);

                                                try
                                                {
                                                    cmdmy.ExecuteNonQuery();
                                                }

                                                catch (System.Data.SqlClient.SqlException p5)
                                                {
                                                    msg = p5.Message.ToString();
                                                }
                                                catch (MySql.Data.MySqlClient.MySqlException p6)
                                                {
                                                    if (p6.Number == 1146)
                                                    {
                                                        msg = p6.Message.ToString();
                                                        error_msg_delete_db = 1;
                                                    }
                                                    if (p6.Number == 0)
                                                    {
                                                        msg = "server_stop";

                                                        error_msg_intrrupt = 1;
                                                    }
                                                    if (p6.Number != 1146 && p6.Number != 0)
                                                    {
                                                        conversion_error(chktb.CheckedItems[i].ToString(), p6);
                                                    }
                                                }

                                                strm1 = "";


                                                dt3.Dispose();
                                                ds1.Dispose();

                                                break;


                                            }
                                            if (msg == "Table '" + destdb_name.Text.TrimEnd() + "." + str[i].Replace("[", "").Replace("]", "") + "' doesn't exist")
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
                            if (radioButton1.Checked)//contains db prefix
                            {

                                if (myconnection1.State == ConnectionState.Open)
                                {
                                    myconnection1.Close();
                                }

                                if (myconnection1.State == ConnectionState.Closed)
                                {
                                    myconnection1.Open();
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

                                SqlCommand cmd_foreign_query = new SqlCommand(foreign_query, myconnection1);
                                SqlDataReader reader_foreign_query = cmd_foreign_query.ExecuteReader();
                                ArrayList arr_foreign_query = new ArrayList();


                                string foreign_query1 = "";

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



                                    foreign_query1 = "Alter table `" + arr_foreign_query[1].ToString().Replace("[", "").Replace("]", "") + "` ADD FOREIGN KEY " + arr_foreign_query[0] + "(`" + arr_foreign_query[2].ToString().Replace("[", "").Replace("]", "") + "`) REFERENCES `" + arr_foreign_query[3].ToString().Replace("[", "").Replace("]", "") + "`(`" + arr_foreign_query[4].ToString().Replace("[", "").Replace("]", "") + "`) ";
                                    MySqlCommand cmdfore = new MySqlCommand(foreign_query1, myconnection);
                                    try
                                    {
                                        cmdfore.ExecuteNonQuery();
                                    }
                                    catch
                                    {
                                    }
                                    foreign_query1 = "";

                                    arr_foreign_query.Clear();

                                }
                                myconnection1.Close();
                                if (myconnection.State == ConnectionState.Open)
                                {
                                    myconnection.Close();
                                }
                                if (myconnection.State == ConnectionState.Closed)
                                {
                                    myconnection.Open();
                                }
                                if (myconnection1.State == ConnectionState.Open)
                                {
                                    myconnection1.Close();
                                }
                            }




                            else
                            {

                                if (myconnection1.State == ConnectionState.Open)
                                {
                                    myconnection1.Close();
                                }

                                if (myconnection1.State == ConnectionState.Closed)
                                {
                                    myconnection1.Open();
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

                                SqlCommand cmd_foreign_query = new SqlCommand(foreign_query, myconnection1);
                                SqlDataReader reader_foreign_query = cmd_foreign_query.ExecuteReader();
                                ArrayList arr_foreign_query = new ArrayList();
                                string foreign_query1 = "";

                                while (reader_foreign_query.Read())
                                {
                                    arr_foreign_query.Add(reader_foreign_query[0]);
                                    arr_foreign_query.Add(reader_foreign_query[1]);
                                    arr_foreign_query.Add(reader_foreign_query[2]);
                                    arr_foreign_query.Add(reader_foreign_query[3]);
                                    arr_foreign_query.Add(reader_foreign_query[4]);


                                    if (arr_foreign_query[1].ToString().Contains(".") == true)
                                    {
                                        int ss = arr_foreign_query[1].ToString().IndexOf(".");

                                        if (ss != -1)
                                        {
                                            arr_foreign_query[1] = arr_foreign_query[1].ToString().Remove(0, ss + 1);
                                        }

                                    }

                                    if (arr_foreign_query[3].ToString().Contains(".") == true)
                                    {
                                        int ss1 = arr_foreign_query[3].ToString().IndexOf(".");
                                        if (ss1 != -1)
                                        {
                                            arr_foreign_query[3] = arr_foreign_query[3].ToString().Remove(0, ss1 + 1);
                                        }
                                    }



                                    foreign_query1 = "Alter table `" + arr_foreign_query[1].ToString().Replace("[", "").Replace("]", "").Replace("dbo.", "") + "` ADD FOREIGN KEY " + arr_foreign_query[0] + "(`" + arr_foreign_query[2].ToString().Replace("[", "").Replace("]", "") + "`) REFERENCES `" + arr_foreign_query[3].ToString().Replace("[", "").Replace("]", "").Replace("dbo.", "") + "`(`" + arr_foreign_query[4].ToString().Replace("[", "").Replace("]", "") + "`) ON DELETE CASCADE ON UPDATE CASCADE;";
                                    MySqlCommand cmdfore = new MySqlCommand(foreign_query1, myconnection);
                                    
                                    try
                                    {
                                        cmdfore.ExecuteNonQuery();
                                    }
                                    catch
                                    {
                                    }
                                    foreign_query1 = "";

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
                                if (myconnection1.State == ConnectionState.Open)
                                {
                                    myconnection1.Close();
                                }


                            }
                        }
                        catch
                        {

                        }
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


                                if (myconnection1.State == ConnectionState.Open)
                                {
                                    myconnection1.Close();
                                }
                                if (myconnection1.State == ConnectionState.Closed)
                                {
                                    myconnection1.Open();
                                }






                                ArrayList storedprocedure = new ArrayList();
                                SqlCommand cmd14_stp = new SqlCommand("  SELECT name  FROM sys.procedures WHERE [type] = 'P' AND name NOT LIKE 'sp_%' AND name NOT LIKE 'dt_%' ORDER BY name ASC;", myconnection1);

                                SqlDataReader reader14_stp = cmd14_stp.ExecuteReader();

                                while (reader14_stp.Read())
                                {
                                    storedprocedure.Add(reader14_stp[0].ToString());
                                }
                                if (myconnection1.State == ConnectionState.Open)
                                {
                                    myconnection1.Close();
                                }

                                for (int jj = 0; jj < storedprocedure.Count; jj++)
                                {
                                    try
                                    {
                                    progressBar1.Minimum = window_auth_value;

                                    progressBar1.Minimum = storedprocedure.Count;

                                    if (myconnection1.State == ConnectionState.Closed)
                                    {
                                        myconnection1.Open();
                                    }



                                    string name_stp = storedprocedure[jj].ToString();
                                    SqlCommand cmd_st = new SqlCommand("SELECT definition  FROM sys.sql_modules   WHERE [object_id] = OBJECT_ID(@proc_name)", myconnection1);
                                    cmd_st.Parameters.AddWithValue("@proc_name", "dbo." + name_stp);
                                    SqlDataReader reader_st = cmd_st.ExecuteReader();
                                    string str_st = "";
                                    if (reader_st.Read())
                                    {

                                        str_st = str_st + "\n";
                                        str_st = str_st + reader_st[0].ToString();
                                        reader_st.Close();
                                    }
                                    string strhh = "";
                                    foreach (char c in str_st)
                                    {
                                        strhh = strhh + char.ToLower(c);
                                    }
                                    str_st = strhh;
                                    string f = "";
                                    if (str_st.Contains("set nocount on;"))
                                    {
                                        string b = "";
                                        StringReader strreader = new StringReader(str_st);
                                        while ((b = strreader.ReadLine()) != null)
                                        {
                                            if (b.Contains("set nocount on;"))
                                            {
                                                b = "# " + b + "\n";
                                            }
                                            f = f + b + Environment.NewLine;
                                        }
                                        f = f + Environment.NewLine;
                                        str_st = f;
                                    }

                                    string f1 = "";
                                    if (str_st.Contains("set nocount off;"))
                                    {
                                        string b1 = "";
                                        StringReader strreader = new StringReader(str_st);
                                        while ((b1 = strreader.ReadLine()) != null)
                                        {
                                            if (b1.Contains("set nocount off;"))
                                            {
                                                b1 = "# " + b1 + "\n";
                                            }
                                            f1 = f1 + b1 + Environment.NewLine;
                                        }
                                        f1 = f1 + Environment.NewLine;
                                        str_st = f1;
                                    }

                                    int b2 = str_st.IndexOf("begin");

                                    if (b2 == -1)
                                    {
                                        int n2 = str_st.IndexOf("as");

                                        str_st = str_st.Insert((n2 + 3), "begin");
                                        str_st = str_st.Replace("dbo", " ");
                                        str_st = str_st.Replace("@", " ");
                                        str_st = str_st.Replace(".", " ");
                                        str_st = str_st.Replace("[", " ");
                                        str_st = str_st.Replace("]", " ");
                                        str_st = str_st.Replace("with", "");
                                        str_st = str_st.Replace("caller", "");
                                    }
                                    else
                                    {

                                        string b3 = str_st;
                                        b3 = b3.Remove(0, b2);
                                        str_st = str_st.Remove(b2);
                                        str_st = str_st.Replace("dbo", " ");
                                        str_st = str_st.Replace("@", " ");
                                        str_st = str_st.Replace(".", " ");
                                        str_st = str_st.Replace("[", " ");
                                        str_st = str_st.Replace("]", " ");
                                        str_st = str_st.Replace("with", "");
                                        str_st = str_st.Replace("caller", "");
                                        str_st = str_st + Environment.NewLine + b3;
                                    }
                                    if (str_st.Contains("execute"))
                                    {
                                        string s3 = "";
                                        string calls = "";
                                        StringReader strreader = new StringReader(str_st);
                                        while ((s3 = strreader.ReadLine()) != null)
                                        {
                                            if (s3.Contains("execute"))
                                            {
                                                string[] delimiters6 = new string[] { " " };
                                                string[] words1 = s3.Split(delimiters6, StringSplitOptions.RemoveEmptyEntries);
                                                s3 = words1[0].Replace("execute", "call");
                                                s3 = s3 + " " + words1[1] + " ";
                                                s3 = s3 + "(" + words1[2] + " ";
                                                s3 = s3 + ")";
                                            }
                                            calls = calls + s3 + Environment.NewLine;
                                        }
                                        str_st = calls;
                                    }
                                    if (str_st.Contains("exec"))
                                    {
                                        string s3 = "";
                                        string calls = "";
                                        StringReader strreader = new StringReader(str_st);
                                        while ((s3 = strreader.ReadLine()) != null)
                                        {
                                            

                                            if (s3.Contains("exec"))
                                            {
                                                string[] delimiters6 = new string[] { " " };
                                                string[] words1 = s3.Split(delimiters6, StringSplitOptions.RemoveEmptyEntries);
                                                s3 = words1[0].Replace("exec", "call");
                                                s3 = s3 + " " + words1[1] + " ";
                                                s3 = s3 + "(" + words1[2] + " ";
                                                s3 = s3 + ")";
                                            }
                                            calls = calls + s3 + Environment.NewLine;
                                        }
                                        str_st = calls;
                                    }

                                    str_st = str_st.Replace("@", " ");

                                    str_st = str_st.Replace(".", "");
                                    str_st = str_st.Replace("[", "`");
                                    str_st = str_st.Replace("]", "`");
                                    str_st = str_st.Replace("bit", "tinyint");
                                    str_st = str_st.Replace("datetime", "datetime(3)");
                                    str_st = str_st.Replace("float", "double");
                                    str_st = str_st.Replace("image", "longblog");
                                    str_st = str_st.Replace("money", "decimal(15,4)");
                                    str_st = str_st.Replace("ntext", "longtext");
                                    str_st = str_st.Replace("nvarchar(max)", "longtext");
                                    str_st = str_st.Replace("rowversion", "binary(8)");
                                    str_st = str_st.Replace("smalldatetime", "datetime");
                                    str_st = str_st.Replace("smallmoney", "decimal(6,4)");
                                    str_st = Regex.Replace(str_st, @"\btext\b", "longtext");
                                    str_st = str_st.Replace("timestamp", "binary(8)");
                                    str_st = str_st.Replace("tinyint", "tinyint unsigned");
                                    str_st = str_st.Replace("uniqueidentifier", "char(16)");
                                    str_st = str_st.Replace("varbinary(max)", "longblob");
                                    str_st = str_st.Replace("varchar(max)", "longtext");
                                    str_st = str_st.Replace("xml", "longtext");
                                    str_st = str_st.Replace("datediff", "timestampdiff");
                                    str_st = str_st.Replace("getutcdate()", "utc_timestamp()");
                                    str_st = str_st.Replace("isnull", "ifnull");
                                    str_st = Regex.Replace(str_st, @"\blen\b", "length");
                                    str_st = Regex.Replace(str_st, @"\bstuff\b", "insert");
                                    str_st = str_st.Replace("indentity", "auto_increment");
                                    str_st = str_st.Replace("primary key clustered", "primary key");
                                    if (str_st.Contains("else if"))
                                    {
                                        str_st = str_st.Replace("else if", "elseif");
                                    }
                                    str_st = Regex.Replace(str_st, @"\bgo\b", string.Empty);
                                    str_st = str_st.Replace("identity", "auto_increment");
                                    str_st = str_st.Replace("break", "");
                                    str_st = str_st.Replace("break;", "");
                                    str_st = str_st.Replace("continue", "");
                                    str_st = str_st.Replace("continue;", "");
                                    str_st = str_st.Replace("return", "# return");
                                    str_st = str_st.Replace("return;", "# return");
                                    if (str_st.Contains("begin try") && str_st.Contains("end catch"))
                                    {
                                        int f11 = str_st.LastIndexOf("begin try");


                                        int f4 = str_st.IndexOf("end catch");

                                        try
                                        {
                                            str_st = str_st.Remove(f11, ((f4 - f11)));
                                        }
                                        catch (Exception ex)
                                        {
                                            conversion_error(name_stp, ex);
                                            continue;
                                        }

                                        str_st = str_st.Replace("end catch", string.Empty);

                                    }


                                    if ((str_st.Contains("@@error")) || (str_st.Contains("rowcount")))
                                    {
                                        continue;
                                    }
                                    else if (str_st.Contains("transaction"))
                                    {

                                        str_st = str_st.Replace("print", " select");


                                        StringReader s_cursor = new StringReader(str_st);
                                        int xyz44 = 0;

                                        string str_cursor = "";
                                        string st_cursor = "";
                                        while ((str_cursor = s_cursor.ReadLine()) != null)
                                        {
                                            int j14 = 0;
                                            foreach (char ch7 in str_cursor)
                                            {
                                                if (Char.IsWhiteSpace(ch7) != true)
                                                {
                                                    j14 = j14 + 1;
                                                }
                                            }

                                            if ((!str_cursor.Contains("create")) && (j14 != 0) && (!str_cursor.Contains("begin")))
                                            {
                                                while ((str_cursor = s_cursor.ReadLine()) != null)
                                                {
                                                    int bgj = 0;
                                                    foreach (char ch in str_cursor)
                                                    {
                                                        if (Char.IsWhiteSpace(ch) != true)
                                                        {
                                                            bgj = bgj + 1;
                                                        }
                                                    }
                                                    if (bgj != 0)
                                                    {
                                                        if ((xyz44 == 0) && (str_cursor.Contains("begin")))
                                                        {
                                                            xyz44 = xyz44 + 1;
                                                        }
                                                        else if ((str_cursor.Contains("begin transaction")) || (str_cursor.Contains("begin tran")))
                                                        {
                                                            str_cursor = str_cursor.Remove(0);
                                                            str_cursor = str_cursor + "start transaction;";
                                                        }
                                                        else if ((str_cursor.Contains("inserted")) || (str_cursor.Contains("deleted")))
                                                        {
                                                            str_cursor = "#" + str_cursor;
                                                        }

                                                        else if ((str_cursor.Contains("commit transaction")) || (str_cursor.Contains("commit tran")) || (str_cursor.Contains("commit")))
                                                        {
                                                            str_cursor = str_cursor.Remove(0);
                                                            str_cursor = str_cursor + "commit;";
                                                        }
                                                        else if ((str_cursor.Contains("rollback")))
                                                        {
                                                            str_cursor = str_cursor.Remove(0);
                                                            str_cursor = str_cursor + "rollback;";
                                                        }
                                                        st_cursor = st_cursor + str_cursor + Environment.NewLine;
                                                    }
                                                }
                                            }
                                            st_cursor = st_cursor + str_cursor + Environment.NewLine;

                                        }
                                        st_cursor = st_cursor + Environment.NewLine;
                                        str_st = st_cursor;

                                    }


                                    str_st = str_st.Replace("small money", "decimal(10,4)");
                                    str_st = str_st.Replace("uniqueidentifier", "binary(16)");
                                    str_st = str_st.Replace("sysname", "char(256)");
                                    str_st = str_st.Replace("money", "decimal(19,4)");
                                    str_st = str_st.Replace("smalldatetime", "datetime");
                                    str_st = Regex.Replace(str_st, @"\binput\b", "");
                                    str_st = Regex.Replace(str_st, @"\boutput\b", "");
                                    str_st = Regex.Replace(str_st, @"\bout\b", "");

                                    StringReader s_cursor1 = new StringReader(str_st);

                                    string str_cursor1 = "";
                                    string st_cursor1 = "";
                                    while ((str_cursor1 = s_cursor1.ReadLine()) != null)
                                    {
                                        st_cursor1 = st_cursor1 + str_cursor1 + Environment.NewLine;
                                    }




                                    if (st_cursor1.Contains("cursor"))
                                    {
                                        st_cursor1 = st_cursor1.Replace("next from", " ");
                                    }
                                    str_st = st_cursor1;
                                    str_st = str_st.Replace("print", "select ");
                                    Stack st = new Stack();


                                    StringReader s_cursorend = new StringReader(str_st);
                                    string str_cursorend = "";

                                    string if_check = "";
                                    string stend = "";
                                    while ((str_cursorend = s_cursorend.ReadLine()) != null)
                                    {
                                        int j14end = 0;
                                        foreach (char ch7 in str_cursorend)
                                        {
                                            if (Char.IsWhiteSpace(ch7) != true)
                                            {
                                                j14end = j14end + 1;
                                            }
                                        }

                                        if ((!str_cursorend.Contains("create")) && (j14end != 0))
                                        {
                                            if (((str_cursorend.Contains("if")) && (!str_cursorend.Contains("else"))) || (if_check == "if"))
                                            {
                                                stend += str_cursorend;

                                                while ((str_cursorend = s_cursorend.ReadLine()) != null)
                                                {



                                                    if (str_cursorend.Contains("begin"))
                                                    {
                                                        str_cursorend = str_cursorend.Replace("begin", "then");
                                                        st.Push("end if;");
                                                    }
                                                    else
                                                    {
                                                        if (str_cursorend.Contains("end"))
                                                        {
                                                            str_cursorend = str_cursorend.Replace("end", "");

                                                            break;
                                                        }
                                                        else
                                                        {
                                                            if ((str_cursorend.Contains("else")) || (str_cursorend.Contains("if")) || (str_cursorend.Contains("elseif")) || (str_cursorend.Contains(";") != true && str_cursorend.Contains("while")))
                                                            {

                                                                break;
                                                            }
                                                        }
                                                    }


                                                    stend = stend + str_cursorend + Environment.NewLine;



                                                }




                                            }
                                            else if (str_cursorend.Contains("elseif"))
                                            {
                                                stend += str_cursorend;

                                                while ((str_cursorend = s_cursorend.ReadLine()) != null)
                                                {
                                                    int str_cursorend1l = 0;
                                                    foreach (char ch in str_cursorend)
                                                    {
                                                        if (Char.IsWhiteSpace(ch) != true)
                                                        {
                                                            str_cursorend1l = str_cursorend1l + 1;
                                                        }
                                                    }
                                                    if (str_cursorend1l != 0)
                                                    {
                                                        if (str_cursorend.Contains("begin"))
                                                        {
                                                            str_cursorend = str_cursorend.Replace("begin", "then");
                                                        }

                                                        else
                                                        {
                                                            if (str_cursorend.Contains("end"))
                                                            {
                                                                str_cursorend = str_cursorend.Replace("end", "");
                                                                break;

                                                            }
                                                            else
                                                            {
                                                                if ((str_cursorend.Contains(";") != true) && (str_cursorend.Contains("if")))
                                                                {
                                                                    break;

                                                                }
                                                            }
                                                        }
                                                    }
                                                    stend = stend + str_cursorend + Environment.NewLine;
                                                }
                                            }

                                            if ((str_cursorend!=null) && (str_cursorend.Contains("while")))
                                            {
                                                stend += str_cursorend;

                                                while ((str_cursorend = s_cursorend.ReadLine()) != null)
                                                {
                                                    int j141 = 0;
                                                    foreach (char chj14 in str_cursorend)
                                                    {
                                                        if (Char.IsWhiteSpace(chj14) != true)
                                                        {
                                                            j141 = j141 + 1;
                                                        }
                                                    }

                                                    if (j141 != 0)
                                                    {
                                                        if (str_cursorend.Contains("begin"))
                                                        {
                                                            str_cursorend = str_cursorend.Replace("begin", "do");
                                                            st.Push("end while;");
                                                        }


                                                        if (str_cursorend.Contains("end"))
                                                        {
                                                            str_cursorend = str_cursorend.Replace("end", "");

                                                            str_cursorend = str_cursorend + st.Pop();
                                                            break;
                                                        }

                                                        else
                                                        {
                                                            if (str_cursorend.Contains("if"))
                                                            {
                                                                if_check = "if";
                                                                str_cursorend = str_cursorend + Environment.NewLine;
                                                                break;
                                                            }
                                                        }
                                                        stend = stend + str_cursorend + Environment.NewLine;


                                                    }
                                                }
                                            }
                                            if (str_cursorend != null)
                                            {
                                                if (str_cursorend.Contains("else") && (!str_cursorend.Contains("if")))
                                                {
                                                    stend += "else";


                                                    while ((str_cursorend = s_cursorend.ReadLine()) != null)
                                                    {
                                                        int cc1 = 0;
                                                        foreach (char ch in str_cursorend)
                                                        {
                                                            if (Char.IsWhiteSpace(ch) != true)
                                                            {
                                                                cc1 = cc1 + 1;
                                                            }
                                                        }
                                                        if (cc1 != 0)
                                                        {
                                                            if (str_cursorend.Contains("begin"))
                                                            {
                                                                str_cursorend = str_cursorend.Replace("begin", "");

                                                            }

                                                            else
                                                            {
                                                                if (str_cursorend.Contains("end"))
                                                                {
                                                                    str_cursorend = str_cursorend.Replace("end", "");

                                                                    str_cursorend = str_cursorend + st.Pop();
                                                                    break;
                                                                }
                                                                else
                                                                {
                                                                    if (str_cursorend.Contains("if"))
                                                                    {
                                                                        break;
                                                                    }

                                                                }


                                                            }
                                                        }

                                                        stend = stend + str_cursorend + Environment.NewLine;
                                                    }
                                                }

                                            }
                                        }

                                        stend = stend + str_cursorend + Environment.NewLine;
                                    }
                                    int bgfg = stend.IndexOf("begin");

                                    string fff = stend;
                                    fff = fff.Remove(0, bgfg);
                                    if (fff.Contains("return"))
                                    {
                                        fff = fff.Replace("return", "# return");
                                    }
                                    if (fff.Contains("return;"))
                                    {
                                        fff = fff.Replace("return;", "# return;");
                                    }

                                    stend = stend.Remove(bgfg);



                                    if (stend.Contains("as;"))
                                    {
                                        stend = stend.Replace("as;", "");
                                    }
                                    else
                                    {
                                        stend = stend.Replace("as", "");
                                    }

                                    stend = stend.Replace(";", "");
                                    stend = stend + Environment.NewLine + fff;

                                    myconnection1.Close();





                                    // Mysql Write Procedure
                                    try
                                    {
                                        string mynysuqueryqqq = " server='" + mysqlservername1 + "'; database='" + destdb_name.Text.TrimEnd() + "';" + "Port='" + connection_check.mysqlport + "'; uid='" + mysqlusername1 + "'; pwd='" + mysqlpassword1 + "';";


                                        MySqlConnection conn = new MySqlConnection(mynysuqueryqqq);
                                        conn.Open();
                                        MySqlCommand cmdd = new MySqlCommand();
                                        cmdd.Connection = conn;
                                        cmdd.CommandText = stend;
                                    
                                        cmdd.ExecuteNonQuery();


                                        conn.Close();



                                    }
                                    catch (MySqlException ex)
                                    {
                                        conversion_error(name_stp, ex);
                                    }
                                    }
                                    catch (Exception ex)
                                    {
                                        conversion_error(storedprocedure[jj].ToString(), ex);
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
                        str.Clear();
                        if (myconnection1.State == ConnectionState.Open)
                        {
                            myconnection1.Close();
                        }

                        if (myconnection.State == ConnectionState.Open)
                        {
                            myconnection.Close();
                        }
                       
                    }
                }
            }
          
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
                    MessageBox.Show("MS SQL To MySQL Conversion completed with errors." + error_msg_failed, "Message", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
                else
                {
                    MessageBox.Show("MS SQL To MySQL Conversion completed Successfully.", "Message", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
            
                msg = "";
                value_verify_stop = 0;
                stop = 0;
                fn_no = 0;
                values_verify = 0;
                counter = 0;
                groupBox1.Enabled = true;
                groupBox2.Enabled = true;
               
            
        
            int itemCnt = chktb.Items.Count;
            for (int index = 0; index < itemCnt; index++)
                chktb.SetItemChecked(index, false);

        }




 // Convert_SQLAuth_Database end


}
}
