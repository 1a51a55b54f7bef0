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

        public void Convert_WindowAuth_Database()
        {
            Table_Count.Visible = true;
            lblProg.Visible = true;
            label4.Visible = true;
            
            groupBox1.Enabled = false ;   
            groupBox2.Enabled = false ;   
            btnconvert.Enabled = false ;
            Back_btn.Enabled = false;


                if (label7.Text == "true2")
                {
                    //Defination Only
                    defination_only();
                } 
                else if (label8.Text == "true3")
                {
                    skip_index();
                }
                else
                { 
               // table Definition
    

            if (label6.Text == "true1")
            {

                try
                {
                    string host = Mysql_servername.Text;
                    string user = Mysql_username.Text;
                    string pwd = Mysql_Password.Text;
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
                        MsServer.Text = MsServer.Text.Replace("'", "''");
                    }
                    listtable = new ArrayList();

                    SqlConnection ms = new SqlConnection("Data Source='" + MsServer.Text + "'; Initial Catalog='" + lstdb.SelectedItem.ToString() + "' ;Integrated Security=True");

                    MySqlConnection my = new MySqlConnection(
                        " server='" + host + "'; database='" + destdb_name.Text.TrimEnd() +  "';Port='" + connection_check.mysqlport + "'; uid='" + user +
                        "'; pwd='" + pwd + "';");

                    my.Open();
                    List<string> table_list = new List<string>();

                    progressBar1.Minimum = 0;
                    progressBar1.Maximum = chktb.CheckedItems.Count;
                 
                    for (int xtable = 0; xtable <= chktb.CheckedItems.Count - 1; xtable++)
                    
                    {
                        counter = 0;
                        Application.DoEvents();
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
                           
                              Table_Count.Text = "" + (xtable + 1) + " of " + chktb.CheckedItems.Count + " Table(s) are converted.";
                            
                            
                            progressBar1.Value = xtable;
                            

                            table_list.Add(chktb.CheckedItems[xtable].ToString());
                            table_list = table_list.ConvertAll(new Converter<string, string>(delegate(string x) { return x.ToLower(); }));

                      
                            int dotindex = table_list[xtable].IndexOf(".");

                            if (dotindex == -1)
                            {
                                table_list[xtable] = "[" + table_list[xtable] + "]";
                            }
                            else if (table_list[xtable].Contains("."))
                            {
                                string stemp = table_list[xtable].Remove((dotindex + 1));
                                string stemp1 = table_list[xtable].Remove(0, (dotindex + 1));
                                table_list[xtable] = stemp + "[" + stemp1 + "]";

                            }
                            else
                            {
                                table_list[xtable] = "[" + table_list[xtable] + "]";
                            }



                            SqlCommand cmdn = new SqlCommand("select * from " + table_list[xtable], ms);
                            SqlDataAdapter da = new SqlDataAdapter(cmdn);
                            DataTable dt = new DataTable();
                            DataSet sst = new DataSet();
                            sst.EnforceConstraints = true;

                            try
                            {
                                da.FillSchema(sst, SchemaType.Mapped);
                                dt = sst.Tables[0];

                            }
                            catch (Exception ex)
                            {
                                conversion_error(chktb.CheckedItems[xtable].ToString(), ex);
                                continue;
                            }
                            if (ms.State == ConnectionState.Open)
                                ms.Close();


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
                            if (schematable.Length >= 63)
                            {
                                schematable = schematable.Remove(63).ToString();
                            }
                            string fin1;
                            fin1 = "";
                            if (radioButton1.Checked == true)
                            {
                                fin1 = "Create Table  `" + schematable.TrimEnd() + "` (";
                            }
                            else
                            {
                                int schematableindex = schematable.IndexOf(".");
                                if (schematableindex == -1)
                                {

                                    fin1 = "Create Table  `" + schematable.TrimEnd() + "` (";
                                }
                                else
                                {
                                    schematable = schematable.Remove(0, schematableindex + 1);
                                    fin1 = "Create Table  `" + schematable.TrimEnd() + "` (";
                                }

                            }

                           

                            ArrayList dp = new ArrayList();
                            ArrayList dp2 = new ArrayList();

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
                            SqlCommand cmd = new SqlCommand("select data_type,character_maximum_length  from information_schema.columns where  table_name = @tableName  ;");
                            cmd.Parameters.AddWithValue("@tableName", table);
                            cmd.Connection = ms;

                            ms.Open();
                            SqlDataReader dr1 = cmd.ExecuteReader();
                            while (dr1.Read())
                            {

                                dp.Add(dr1[0].ToString());
                                dp2.Add(dr1[1].ToString());
                            }
                            while (dp.Contains("tinyint"))
                            {
                                int i = dp.IndexOf("tinyint");
                                dp.RemoveAt(i);
                                dp.Insert(i, "int");
                            }
                            while (dp.Contains("geography"))
                            {
                                int i = dp.IndexOf("geography");
                                dp.RemoveAt(i);
                                dp.Insert(i, "blob");
                            }
                            while (dp.Contains("bit"))
                            {
                                int i = dp.IndexOf("bit");
                                dp.RemoveAt(i);
                                dp.Insert(i, "tinyint");
                            }
                            while (dp.Contains("sysname"))
                            {
                                int i = dp.IndexOf("sysname");
                                dp.RemoveAt(i);
                                dp.Insert(i, "varchar(160)");
                            }
                            while (dp.Contains("numeric"))
                            {
                                int i = dp.IndexOf("numeric");
                                dp.RemoveAt(i);
                                dp.Insert(i, "double");
                            }
                            while (dp.Contains("image"))
                            {
                                int i = dp.IndexOf("image");
                                dp.RemoveAt(i);
                                dp.Insert(i, "longblob");
                            }

                            while (dp.Contains("binary"))
                            {
                                int i = dp.IndexOf("binary");
                                dp.RemoveAt(i);
                                dp.Insert(i, "blob");
                            }
                            while (dp.Contains("ntext"))
                            {
                                int i = dp.IndexOf("ntext");
                                dp.RemoveAt(i);
                                dp.Insert(i, "text");
                            }
                            while (dp.Contains("smalldecimal"))
                            {
                                int i = dp.IndexOf("smalldecimal");
                                dp.RemoveAt(i);
                                dp.Insert(i, "float");
                            }
                            while (dp.Contains("xml"))
                            {
                                int i = dp.IndexOf("xml");
                                dp.RemoveAt(i);
                                dp.Insert(i, "longtext");
                            }
                            while (dp.Contains("sql_variant"))
                            {
                                int i = dp.IndexOf("sql_variant");
                                dp.RemoveAt(i);
                                dp.Insert(i, "blob");
                            }
                            while (dp.Contains("smallmoney"))
                            {
                                int i = dp.IndexOf("smallmoney");
                                dp.RemoveAt(i);
                                dp.Insert(i, "double");
                            }
                            while (dp.Contains("money"))
                            {
                                int i = dp.IndexOf("money");
                                dp.RemoveAt(i);
                                dp.Insert(i, "double");
                            }
                            while (dp.Contains("timestamp"))
                            {
                                int i = dp.IndexOf("timestamp");
                                dp.RemoveAt(i);
                                dp.Insert(i, "blob");
                            }
                            while (dp.Contains("hierarchyid"))
                            {
                                int i = dp.IndexOf("hierarchyid");
                                dp.RemoveAt(i);
                                dp.Insert(i, "varchar(255)");
                            }
                            while (dp.Contains("numeric"))
                            {
                                int i = dp.IndexOf("numeric");
                                dp.RemoveAt(i);
                                dp.Insert(i, "float");

                            }
                            while (dp.Contains("decimal"))
                            {
                                int i = dp.IndexOf("decimal");
                                dp.RemoveAt(i);
                                dp.Insert(i, "float");
                            }
                            while (dp.Contains("datetime2"))
                            {
                                int i = dp.IndexOf("datetime2");
                                dp.RemoveAt(i);
                                dp.Insert(i, "datetime");

                            }
                            while (dp.Contains("smalldatetime"))
                            {
                                int i = dp.IndexOf("smalldatetime");
                                dp.RemoveAt(i);
                                dp.Insert(i, "datetime");

                            }
                            while (dp.Contains("datetimeoffset"))
                            {
                                int i = dp.IndexOf("datetimeoffset");
                                dp.RemoveAt(i);
                                dp.Insert(i, "datetime");
                            }

                            int k = dp.Count;
                            ms.Close();
                            int j = 0;
                            int ft = 0;
                            int conv = 0;
                            string ft2 = "";

                            foreach (System.Data.DataColumn dc in dt.Columns)
                            {
                                while (j < k)
                                {
                                    try
                                    {
                                        ft2 = dp2[j].ToString();

                                        if (ft2 != "")
                                        {
                                            ft = Convert.ToInt32(ft2);
                                        }

                                        if ((dp[j].ToString().ToLower() == "varchar" && ft >= 256) || (dp[j].ToString().ToLower() == "nvarchar" && ft >= 256) || (dp[j].ToString().ToLower() == "char" && ft >= 256) | (dp[j].ToString().ToLower() == "nchar" && ft >= 256))
                                        {
                                            if (connection_check.message_value == 4)
                                            {
                                                if (connection_check.constraint_value == 1)
                                                {

                                                    if (dp[j].ToString().ToLower() == "char" && ft >= 256)
                                                    {
                                                        string t = dp[j].ToString().ToLower();
                                                        t = t.Replace("char", "text");
                                                        fin1 = fin1 + " `" + dc.ColumnName.ToLower().Trim() + "` " + t + "(" + dp2[j] + ") ";
                                                        conv = 1;


                                                    }
                                                    else if (dp[j].ToString().ToLower() == "nchar" && ft >= 256)
                                                    {
                                                        string t = dp[j].ToString().ToLower();
                                                        t = t.Replace("nchar", "text");
                                                        fin1 = fin1 + " `" + dc.ColumnName.ToLower().Trim() + "` " + t + "(" + dp2[j] + ") ";
                                                        conv = 1;
                                                    }
                                                    else
                                                    {
                                                        fin1 = fin1 + " `" + dc.ColumnName.ToLower().Trim() + "` " + dp[j] + "(" + dp2[j] + ") ";
                                                        conv = 1;

                                                    }
                                                }
                                                if (connection_check.constraint_value == 2)
                                                {
                                                    ft = 255;
                                                    fin1 = fin1 + " `" + dc.ColumnName.ToLower().Trim() + "` " + dp[j] + "(" + ft + ") ";
                                                }
                                                if (connection_check.constraint_value == 3)
                                                {
                                                    if (dp[j].ToString().ToLower() == "char")
                                                    {
                                                        string t = dp[j].ToString().ToLower();
                                                        t = t.Replace("char", "text");
                                                        fin1 = fin1 + " `" + dc.ColumnName.ToLower().Trim() + "` " + t + "(" + dp2[j] + ") ";
                                                        conv = 1;

                                                    }
                                                    else if (dp[j].ToString().ToLower() == "nchar" && ft >= 256)
                                                    {
                                                        string t = dp[j].ToString().ToLower();
                                                        t = t.Replace("nchar", "text");
                                                        fin1 = fin1 + " `" + dc.ColumnName.ToLower().Trim() + "` " + t + "(" + dp2[j] + ") ";
                                                        conv = 1;
                                                    }
                                                    else
                                                    {
                                                        string t = dp[j].ToString().ToLower();
                                                        t = t.Replace("varchar", "text");
                                                        fin1 = fin1 + " `" + dc.ColumnName.ToLower().Trim() + "` " + t + "(" + dp2[j] + ") ";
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

                                                    if (dp[j].ToString().ToLower() == "char" && ft >= 256)
                                                    {
                                                        string t = dp[j].ToString().ToLower();
                                                        t = t.Replace("char", "text");
                                                        fin1 = fin1 + " `" + dc.ColumnName.ToLower().Trim() + "` " + t + "(" + dp2[j] + ") ";
                                                        conv = 1;

                                                      
                                                    }
                                                    else if (dp[j].ToString().ToLower() == "nchar" && ft >= 256)
                                                    {
                                                        string t = dp[j].ToString().ToLower();
                                                        t = t.Replace("nchar", "text");
                                                        fin1 = fin1 + " `" + dc.ColumnName.ToLower().Trim() + "` " + t + "(" + dp2[j] + ") ";
                                                        conv = 1;
                                                    }
                                                    else
                                                    {
                                                        fin1 = fin1 + " `" + dc.ColumnName.ToLower().Trim() + "` " + dp[j] + "(" + dp2[j] + ") ";
                                                        conv = 1;

                                                    }
                                                }
                                                if (connection_check.constraint_value == 2)
                                                {
                                                    ft = 255;
                                                    fin1 = fin1 + " `" + dc.ColumnName.ToLower().Trim() + "` " + dp[j] + "(" + ft + ") ";
                                                }
                                                if (connection_check.constraint_value == 3)
                                                {
                                                    if (dp[j].ToString().ToLower() == "char")
                                                    {
                                                        string t = dp[j].ToString().ToLower();
                                                        t = t.Replace("char", "text");
                                                        fin1 = fin1 + " `" + dc.ColumnName.ToLower().Trim() + "` " + t + "(" + dp2[j] + ") ";
                                                        conv = 1;

                                                    }
                                                    else if (dp[j].ToString().ToLower() == "nchar" && ft >= 256)
                                                    {
                                                        string t = dp[j].ToString().ToLower();
                                                        t = t.Replace("nchar", "text");
                                                        fin1 = fin1 + " `" + dc.ColumnName.ToLower().Trim() + "` " + t + "(" + dp2[j] + ") ";
                                                        conv = 1;
                                                    }
                                                    else
                                                    {
                                                        string t = dp[j].ToString().ToLower();
                                                        t = t.Replace("varchar", "text");
                                                        fin1 = fin1 + " `" + dc.ColumnName.ToLower().Trim() + "` " + t + "(" + dp2[j] + ") ";
                                                        conv = 1;

                                                    }
                                                }
                                            }
                                           
                                            }
                                        
                                        else
                                        {
                                            fin1 = fin1 + " `" + dc.ColumnName.ToLower().Trim() + "` " + dp[j] + "(" + dp2[j] + ") ";
                                        }

                                    }
                                    catch
                                    {


                                    }

                                    if (dc.AllowDBNull == false)
                                    {
                                        fin1 = fin1 + " Not Null,";

                                    }
                                    else if (dc.AllowDBNull == true)
                                    {
                                        fin1 = fin1 + "Null,";
                                    }
                                    else
                                    {
                                        fin1 = fin1 + " ,";
                                    }
                                    j = j + 1;

                                    break;
                                }


                            }

                            if (fin1.Contains("(2147483647)"))
                            {
                                fin1 = fin1.Replace("(2147483647)", "");
                            }
                            if (fin1.Contains("()"))
                            {
                                fin1 = fin1.Replace("()", "");
                            }
                            if (fin1.Contains("-1"))
                            {
                                fin1 = fin1.Replace("-1", "3999");
                            }
                            if (fin1.Contains("892"))
                            {
                                fin1 = fin1.Replace("892", "");
                            }
                            if (fin1.Contains("1073741823"))
                            {
                                fin1 = fin1.Replace("1073741823", "");
                            }

                            dp.Clear();
                            fin1 = fin1.TrimEnd(',', '\n') ?? "";

                            if (ms.State == ConnectionState.Open)
                                ms.Close();

                            if (ms.State == ConnectionState.Closed)
                                ms.Open();
                            if (conv == 1)
                            {
                                conv = 0;
                            }
                            else
                            {
                                if (dt.PrimaryKey.Length > 0)
                                {

                                    SqlCommand smd = new SqlCommand(" EXEC sys.sp_helpindex @objname = @objectName ", ms);
                                    smd.Parameters.AddWithValue("@objectName", table_list[xtable]);

                                    SqlDataReader dr123 = smd.ExecuteReader();

                                    ArrayList temporary = new ArrayList();
                                    while (dr123.Read())
                                    {

                                        temporary.Add(dr123[0]);
                                        temporary.Add(dr123[1]);
                                        temporary.Add(dr123[2]);
                                        string mystring1 = "";
                                        mystring1 = temporary[2].ToString();
                                        try
                                        {
                                            string[] delimiterChars = { "," };

                                            string[] words = mystring1.Split(delimiterChars, System.StringSplitOptions.RemoveEmptyEntries);


                                            string myString12 = string.Empty;

                                            for (int i = 0; i < words .Length; i++)
                                            {

                                                myString12 = myString12 + " `" + words[i].Replace(",", string.Empty).TrimStart(new Char[] { }) + "`,";

                                            }



                                        string sss4 = myString12;
                                            sss4 = sss4.TrimEnd(',');
                                        

                                            temporary[2] = sss4;
                                        }
                                        catch
                                        {

                                        }

                                        if (temporary[1].ToString().ToLower().Contains("nonclustered") == true && temporary[1].ToString().ToLower().Contains("unique") == true && temporary[1].ToString().ToLower().Contains("primary key") == true)
                                        {

                                            fin1 = fin1 + " , Primary key (" + temporary[2] + ")";

                                        }
                                        else if (temporary[1].ToString().ToLower().Contains("clustered, unique, primary key located on primary".ToLower()) == true)
                                        {

                                            fin1 = fin1 + " , Primary key (" + temporary[2] + ")";

                                        }

                                        temporary.Clear();



                                    }

                                    
                                }
                            }
                            if(fin1.Contains("(-)" ))
                            {
                                fin1 = fin1.Replace("(-)", "");
                            }



                            fin1 = fin1 + " ,";

                            if (ms.State == ConnectionState.Open)
                                ms.Close();
                            fin1 = fin1.TrimEnd(',') + ")";


                            string qq1 = "";
                            foreach (char ch in fin1)

                            {
                                qq1 = qq1 + char.ToLower(ch);

                            }
                            fin1 = qq1;
                            if (fin1.Contains("()"))
                            {
                                fin1 = fin1.Replace("()", "");
                            }
                            if (fin1.Contains("(0)"))
                            {
                                fin1 = fin1.Replace("(0)", "");
                            }
                            if (fin1.Contains("blob(3999)"))
                            {
                                fin1 = fin1.Replace("blob(3999)", "blob");
                            }

                            if (fin1.Contains("ntext"))
                            {
                                fin1 = fin1.Replace("ntext", "text");
                            }
                            fin1 = fin1.Replace("uniqueidentifier", "varchar(64)");
                            fin1 = fin1.Replace("varbinary(3999)", "longblob");
                            fin1 = fin1.Replace("varbinary(-1)", "longblob");
                            if (fin1.Contains("longtext(3999)"))
                            {
                                fin1 = fin1.Replace("longtext(3999)", "longtext");
                            }
                            int vs = 0;
                            string vs7 = "";
                            MySqlCommand mm = new MySqlCommand("Select Version();", my);
                            MySqlDataReader dr = mm.ExecuteReader();

                            if ((dr.Read() == true))
                            {
                                vs7 = dr[0].ToString();
                                vs7 = vs7.Remove(1);
                            }

                            my.Close();
                            my.Open();
                            vs = Convert.ToInt32(vs7);

                            if (vs < 5)
                            {
                                if (fin1.Contains("geometry(3999)"))
                                {
                                    fin1 = fin1.Replace("geometry(3999)", "text");
                                }

                                if (fin1.Contains("nvarchar(3999)"))
                                {
                                    fin1 = fin1.Replace("nvarchar(3999)", "longtext");
                                }
                                if (fin1.Contains("varchar(3999)"))
                                {
                                    fin1 = fin1.Replace("varchar(3999)", "longtext");
                                }
                                if (fin1.Contains("nvarchar"))
                                {
                                    fin1 = fin1.Replace("nvarchar", "varchar");
                                }

                               
                            }
                            else if (vs > 5)
                            {
                                if (fin1.Contains("geometry(3999)"))
                                {
                                    fin1 = fin1.Replace("geometry(3999)", "geometry");
                                }
                                if (fin1.Contains("nvarchar(3999)"))
                                {
                                    fin1 = fin1.Replace("nvarchar(3999)", "longtext");
                                }
                                if (fin1.Contains("varchar(3999)"))
                                {
                                    fin1 = fin1.Replace("varchar(3999)", "longtext");
                                }
                              
                            }
                            else
                            {
                                if (fin1.Contains("geometry(3999)"))
                                {
                                    fin1 = fin1.Replace("geometry(3999)", "geometry");
                                }
                                if (fin1.Contains("nvarchar(3999)"))
                                {
                                    fin1 = fin1.Replace("nvarchar(3999)", "longtext");
                                }
                                if (fin1.Contains("varchar(3999)"))
                                {
                                    fin1 = fin1.Replace("varchar(3999)", "longtext");
                                }
                               
                            }

                            vs7 = "";
                            vs = 0;

                            lblProg.Text = (table_list[xtable].Replace("[", "").Replace("]", "")) + ":-Table Conversion in progress, Please wait.";
                          
                            MySqlCommand mmm = new MySqlCommand(fin1, my);

                            if (my.State == ConnectionState.Closed)
                                my.Open();
                            try
                            {

                                mmm.ExecuteNonQuery();
                                dt.Dispose();
                                dp.Remove(0);
                                dp2.Remove(0);
                                string StringReplaceIndex = table_list[xtable].Replace("[", "").Replace("]", "");
                                if (radioButton1.Checked != true)
                                {
                                    int schemaTableindex = StringReplaceIndex.IndexOf(".");
                                    if (schemaTableindex != -1)
                                    {
                                        StringReplaceIndex = StringReplaceIndex.Remove(0, schemaTableindex + 1);

                                    }
                                }






                                //Create Index
                                if (ms.State == ConnectionState.Closed)
                                    ms.Open();

                                try
                                {


                                    SqlCommand cmp = new SqlCommand(" EXEC sys.sp_helpindex @objname = @objectName ", ms);
                                    cmp.Parameters.AddWithValue("@objectName", table_list[xtable]);

                                    SqlDataReader dr123 = cmp.ExecuteReader();

                                    ArrayList tempor = new ArrayList();
                                    string keyname = "";
                                    while (dr123.Read())
                                    {

                                        tempor.Add(dr123[0]);
                                        tempor.Add(dr123[1]);
                                        tempor.Add(dr123[2]);
                                        if (dr123[0].ToString().Length > 64)
                                        {
                                            tempor[0] = tempor[0].ToString().Remove(63);

                                        }




                                        if (tempor[0].ToString().ToLower().Contains("pk") != true)
                                        {
                                            if (tempor[1].ToString().ToLower().Contains("clustered, unique located on primary"))
                                            {
                                                keyname = "CREATE  unique INDEX " + tempor[0] + " ON `" + StringReplaceIndex.Trim() + "` (" + (tempor[2]) + ");";
                                                keyname = keyname.Replace("[", "").Replace("]", "");

                                            }
                                            else if (tempor[1].ToString().ToLower().Contains("nonclustered, unique, unique key located on primary"))
                                            {

                                                keyname = "CREATE  unique INDEX " + tempor[0] + " ON `" + StringReplaceIndex.Trim() + "` (" + (tempor[2]) + ");";
                                                keyname = keyname.Replace("[", "").Replace("]", "");
                                            }
                                            else
                                            {
                                                keyname = "CREATE  INDEX " + tempor[0] + " ON `" + StringReplaceIndex.Trim() + "` (" + (tempor[2]) + ");";
                                                keyname = keyname.Replace("[", "").Replace("]", "");
                                            }


                                            MySqlCommand nnn = new MySqlCommand(keyname, my);
                                            try
                                            {

                                                nnn.ExecuteNonQuery();

                                                tempor.Clear();
                                            }
                                            catch
                                            {
                                                tempor.Clear();
                                            }

                                        }
                                        tempor.Clear();
                                    }
                                }
                                catch
                                {

                                }
                                if (ms.State == ConnectionState.Open)
                                    ms.Close();
                                //Populating Rows


                                int fg = 0;
                                if (ms.State == ConnectionState.Open)
                                    ms.Close();
                              
                                if (ms.State == ConnectionState.Closed)
                                    ms.Open();
                                SqlCommand smm = new SqlCommand("select count(*) from " + table_list[xtable].TrimEnd(), ms);
                                SqlDataReader sdr = smm.ExecuteReader();
                                if (sdr.HasRows)
                                {
                                    if (sdr.Read())
                                    {
                                        fg = Convert.ToInt32(sdr[0]);
                                        sdr.Close();
                                    }
                                }


                                if (ms.State == ConnectionState.Open)
                                    ms.Close();
                              
                                if (ms.State == ConnectionState.Closed)
                                    ms.Open();

                                progressBar2.Minimum = 0;
                                progressBar2.Maximum = fg;

                  
                                for (int q1 = 1; q1 <= fg; q1++)
                                {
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

                                    Application.DoEvents();

                                    progressBar2.Value = q1;
                                    label4.Text = "Table row conversion in progress:" + q1;

                               


                                    SqlCommand cmdp = new SqlCommand("SELECT *FROM (SELECT *, ROW_NUMBER() OVER (ORDER BY @@rowcount) AS RowNum FROM " + table_list[xtable].TrimEnd() + ") AS MyDerivedTable WHERE MyDerivedTable.RowNum=" + q1, ms);
                                    
                                    
                                    DataSet mm9 = new DataSet();
                                  mm9.EnforceConstraints = true;
                                    DataTable dtp31 = new DataTable();
                                    SqlDataAdapter daa = new SqlDataAdapter(cmdp);
                                    


                                    daa.FillSchema(mm9, SchemaType.Mapped);
                                    daa.Fill(mm9);
                                    dtp31 = mm9.Tables[0];
                                    dtp31.Columns.Remove("RowNum");
                                    daa.Dispose();
                                    mm9.Dispose();
                                    PostProcessData(ref dtp31);
                                    foreach (DataRow drdp in dtp31.Rows)
                                    {

                                        string fin = "Insert Into `" + schematable.TrimEnd() + "` Values (";


                                        foreach (DataColumn dc in dtp31.Columns)
                                        {

                                            string g;

                                            string tFile = drdp[dc].ToString();



                                            g = tFile.TrimEnd();
                                            if (g.Contains("\'"))
                                            {
                                                g = g.Replace("'", "''");
                                            }



                                            if (dc.DataType.Name == "String")
                                                if (dc.AllowDBNull == true)
                                                {

                                                    if (g == "")
                                                    {
                                                        g = "Null";


                                                        fin = fin + " " + g + " ,";
                                                        g = "";
                                                    }
                                                    else
                                                    {
                                                        fin = fin + " '" + g + "' , ";
                                                    }
                                                }
                                                else
                                                {
                                                    if (g == "")
                                                    {
                                                        g = "";


                                                        fin = fin + " '" + g + "' ,";
                                                        g = "";
                                                    }
                                                    else
                                                    {
                                                        fin = fin + " '" + g + "' , ";
                                                    }

                                                }

                                            else if (dc.DataType.Name == "Object")
                                                if (g == "")
                                                {

                                                    g = "Null";
                                                    fin = fin + " " + g + " ,";
                                                    g = "";
                                                }
                                                else
                                                {

                                                    fin = fin + " " + g + ",";

                                                }
                                            else if (dc.DataType.Name == "Guid")
                                                if (g == "")
                                                {
                                                    g = "Null";

                                                    fin = fin + " " + g + " ,";
                                                    g = "";
                                                }
                                                else
                                                {
                                                    fin = fin + " '" + g + "' ,";

                                                }
                                            else if (dc.DataType.Name == "Boolean")
                                                if (g == "")
                                                {
                                                    g = "Null";

                                                    fin = fin + " " + g + " ,";
                                                    g = "";
                                                }
                                                else
                                                {
                                                    fin = fin + " " + g + " ,";

                                                }
                                            else if (dc.DataType.Name == "Byte")
                                                if (g == "")
                                                {
                                                    g = "Null";

                                                    fin = fin + " " + g + " ,";
                                                    g = "";
                                                }
                                                else
                                                {
                                                    fin = fin + " '" + g + "' , ";
                                                }
                                            //SByte,UInt16,UInt32,UInt64,Converted as String                 

                                            else
                                            {
                                                if (dc.DataType.Name == "DateTime" && drdp[dc] is DateTime && ((DateTime)drdp[dc]).TimeOfDay == TimeSpan.Zero)
                                                {
                                                    if (g == "")
                                                    {
                                                        g = "Null";

                                                        fin = fin + " " + g + " ,";
                                                        g = "";
                                                    }
                                                    else if (drdp[dc] is DateTime && ((DateTime)drdp[dc]).TimeOfDay == TimeSpan.Zero)
                                                    {


                                                        DateTime dtm = DateTime.Parse(g);

                                                        g = dtm.ToString("yyyy-MM-dd");


                                                        fin = fin + " '" + g + "' ,";
                                                        g = "";

                                                    }

                                                }

                                                else
                                                {
                                                    if (dc.DataType.Name == "DateTime")
                                                    {
                                                        if (g == "")
                                                        {
                                                            g = "Null";

                                                            fin = fin + " " + g + " ,";
                                                            g = "";

                                                        }

                                                        else
                                                        {
                                                            DateTime dtm = DateTime.Parse(g);
                                                            g = dtm.ToString("yyyy-MM-dd HH:mm:ss");
                                                            g = g.Replace("PM", "");
                                                            g = g.Replace("AM", "");

                                                            fin = fin + " '" + g + "' ,";
                                                        }

     
                                                    }
                                                    else
                                                    {
                                                        if (dc.DataType.Name == "DateTimeOffset")
                                                        {
                                                            if (g == "")
                                                            {
                                                                g = "Null";

                                                                fin = fin + " " + g + " ,";
                                                                g = "";
                                                            }
                                                            else
                                                            {
                                                                DateTime dtm = DateTime.Parse(g);
                                                                g = dtm.ToString("yyyy-MM-dd HH:mm:ss");
                                                                g = g.Replace("PM", "");
                                                                g = g.Replace("AM", "");


                                                                fin = fin + " '" + g + "' ,";
                                                            }
                                                        }
                                                        else
                                                        {
                                                            if (dc.DataType.Name == "TimeSpan")
                                                            {
                                                                if (g == "")
                                                                {
                                                                    g = "Null";

                                                                    fin = fin + " " + g + " ,";
                                                                    g = "";
                                                                }
                                                                else
                                                                {
                                                                    DateTime dtm = DateTime.Parse(g);
                                                                    g = dtm.ToString("HH:mm:ss");
                                                                    g = g.Replace("PM", "");
                                                                    g = g.Replace("AM", "");


                                                                    fin = fin + " '" + g + "' ,";

                                                                }
                                                            }
                                                            else
                                                            {
                                                                if (dc.DataType.Name == "SqlGeometry")
                                                                {
                                                                    if (g == "")
                                                                    {

                                                                        g = "Null";

                                                                        fin = fin + " " + g + " ,";

                                                                        g = "";
                                                                    }
                                                                    else
                                                                    {

                                                                        string st1 = drdp[dc].ToString().ToLower();
                                                                        if (st1.Contains("multipoint") == true)
                                                                        {
                                                                            if (g.Contains("EMPTY") || g.Contains("NULL"))
                                                                            {
                                                                                g = "Null";

                                                                                fin = fin + " " + g + " ,";

                                                                                g = "";
                                                                            }

                                                                            else if (g == "")
                                                                            {
                                                                                g = "Null";

                                                                                fin = fin + " " + g + " ,";

                                                                                g = "";
                                                                            }
                                                                            else
                                                                            {


                                                                                st1 = st1.Replace("(", "");
                                                                                st1 = st1.Replace(")", "");

                                                                                int counttemp = st1.Split(',').Length - 1;


                                                                                string[] werardsa = st1.Split(new string[] { " " }, StringSplitOptions.RemoveEmptyEntries);

                                                                                int i1 = 0;
                                                                                int ij = 0;
                                                                                string areaa = "(multipoint(";
                                                                                ij = 0;
                                                                                while (ij <= counttemp)
                                                                                {

                                                                                    areaa = areaa + " point(" + werardsa[i1 + 1] + "," + werardsa[i1 + 2] + ")";
                                                                                    areaa = areaa.TrimEnd(',');
                                                                                    areaa = areaa.TrimEnd() + "),";
                                                                                    areaa = areaa.Replace("))", ")");
                                                                                    werardsa[i1++].ToCharArray();
                                                                                    ij++;
                                                                                    i1++;
                                                                                }
                                                                                areaa = areaa.TrimEnd(',');
                                                                                areaa = areaa.TrimEnd() + "))";
                                                                                fin = fin + areaa + ",";
                                                                            }
                                                                        }
                                                                        else if (st1.Contains("multilinestring") == true)
                                                                        {
                                                                            if (g.Contains("EMPTY") || g.Contains("NULL"))
                                                                            {
                                                                                g = "Null";

                                                                                fin = fin + " " + g + " ,";

                                                                                g = "";
                                                                            }
                                                                            else if (g == "")
                                                                            {
                                                                                g = "Null";

                                                                                fin = fin + " " + g + " ,";

                                                                                g = "";
                                                                            }
                                                                            else
                                                                            {


                                                                                string area = "GeomFromText('";
                                                                                string aa = drdp[dc].ToString();

                                                                                area = area + aa + "')";
                                                                                fin = fin + area + ",";
                                                                            }
                                                                        }
                                                                        else if (st1.Contains("multipolygon") == true)
                                                                        {
                                                                            if (g.Contains("EMPTY") || g.Contains("NULL"))
                                                                            {
                                                                                g = "Null";

                                                                                fin = fin + " " + g + " ,";

                                                                                g = "";
                                                                            }
                                                                            else if (g == "")
                                                                            {
                                                                                g = "Null";

                                                                                fin = fin + " " + g + " ,";

                                                                                g = "";
                                                                            }
                                                                            else
                                                                            {


                                                                                string area = "GeomFromText( '";
                                                                                string aa = drdp[dc].ToString();



                                                                                area = area + aa + "' )";
                                                                                fin = fin + area + ",";
                                                                            }
                                                                        }
                                                                        else if (st1.Contains("linestring") == true)
                                                                        {
                                                                            if (g.Contains("EMPTY") || g.Contains("NULL"))
                                                                            {
                                                                                g = "Null";

                                                                                fin = fin + " " + g + " ,";

                                                                                g = "";
                                                                            }
                                                                            else
                                                                            {
                                                                                int count = st1.Split(',').Length - 1;


                                                                                string[] werards = st1.Split(new string[] { " " }, StringSplitOptions.RemoveEmptyEntries);

                                                                                int i = 0;
                                                                                int step = 0;
                                                                                string area = "linestring(";
                                                                                step = 0;
                                                                                while (step <= count)
                                                                                {

                                                                                    area = area + " point(" + werards[i + 1] + "," + werards[i + 2] + ")";
                                                                                    area = area.TrimEnd(',');
                                                                                    area = area.TrimEnd() + "),";
                                                                                    area = area.Replace("))", ")");
                                                                                    werards[i++].ToCharArray();
                                                                                    step++;
                                                                                    i++;
                                                                                }
                                                                                area = area.TrimEnd(',');
                                                                                area = area.Replace("((", "(");



                                                                                area = area.TrimEnd() + ")";
                                                                                fin = fin + area + ",";
                                                                            }
                                                                        }
                                                                        else if (st1.Contains("point") == true)
                                                                        {
                                                                            if (g.Contains("EMPTY") || g.Contains("NULL"))
                                                                            {
                                                                                g = "Null";

                                                                                fin = fin + " " + g + " ,";

                                                                                g = "";
                                                                            }
                                                                            else if (g == "")
                                                                            {
                                                                                g = "Null";

                                                                                fin = fin + " " + g + " ,";

                                                                                g = "";
                                                                            }
                                                                            else
                                                                            {

                                                                                string[] werards2 = st1.Split(new string[] { " " }, StringSplitOptions.RemoveEmptyEntries);

                                                                                string temPoint = werards2[0] + werards2[1] + "," + werards2[2];

                                                                                
                                                                                fin = fin + " " + temPoint + " ,";
                                                                            }
                                                                        }

                                                                        else if (st1.Contains("polygon") == true)
                                                                        {
                                                                            if (g.Contains("EMPTY") || g.Contains("NULL"))
                                                                            {
                                                                                g = "Null";

                                                                                fin = fin + " " + g + " ,";

                                                                                g = "";
                                                                            }
                                                                            else if (g == "")
                                                                            {
                                                                                g = "Null";

                                                                                fin = fin + " " + g + " ,";

                                                                                g = "";
                                                                            }
                                                                            else
                                                                            {


                                                                                string area = "GeomFromText( '";
                                                                                string aa = drdp[dc].ToString();


                                                                                area = area + aa + "')";
                                                                                fin = fin + area + ",";
                                                                            }
                                                                        }
                                                                        else if (st1.Contains("compoundcurve") == true)
                                                                        {
                                                                            if (g.Contains("EMPTY") || g.Contains("NULL"))
                                                                            {
                                                                                g = "Null";

                                                                                fin = fin + " " + g + " ,";
                                                                                g = "";
                                                                            }
                                                                            else
                                                                            {
                                                                                g = "Null";

                                                                                fin = fin + " " + g + " ,";
                                                                                g = "";
                                                                            }
                                                                        }

                                                                        else if (st1.Contains("curvepolygon") == true)
                                                                        {
                                                                            if (g.Contains("EMPTY") || g.Contains("NULL"))
                                                                            {
                                                                                g = "Null";

                                                                                fin = fin + " " + g + " ,";

                                                                                g = "";
                                                                            }
                                                                            else
                                                                            {
                                                                                g = "Null";

                                                                                fin = fin + " " + g + " ,";

                                                                                g = "";
                                                                            }
                                                                        }


                                                                        else if (st1.Contains("SqlGeometryCollection") == true)
                                                                        {
                                                                            if (g.Contains("EMPTY") || g.Contains("NULL"))
                                                                            {
                                                                                g = "Null";

                                                                                fin = fin + " " + g + " ,";
                                                                                g = "";
                                                                            }
                                                                            else
                                                                            {
                                                                                g = "Null";

                                                                                fin = fin + " " + g + " ,";
                                                                                g = "";
                                                                            }
                                                                        }


                                                                        else
                                                                        {
                                                                            g = "Null";

                                                                            fin = fin + " " + g + " ,";

                                                                            g = "";

                                                                        }

                                                                    }
                                                                }

                                                                else if (dc.DataType.Name == "SqlGeography")
                                                                {

                                                                    if (g == "")
                                                                    {

                                                                        g = "Null";

                                                                        fin = fin + " " + g + " ,";

                                                                        g = "";
                                                                    }
                                                                    else
                                                                    {
                                                                        g = "Null";

                                                                        fin = fin + " " + g + " ,";
                                                                        g = "";
                                                                    }


                                                                }
                                                                else if (dc.DataType.Name == "SqlHierarchy")
                                                                {
                                                                    if (g == "")
                                                                    {

                                                                        g = "Null";

                                                                        fin = fin + " " + g + " ,";

                                                                        g = "";
                                                                    }
                                                                    else
                                                                    {
                                                                        g = "Null";
                                                                        fin = fin + " '" + g + "' ,";
                                                                        g = "";

                                                                    }

                                                                }
                                                                else
                                                                {
                                                                    if (dc.DataType.Name == "Double")
                                                                    {
                                                                        if (g == "")
                                                                        {
                                                                            g = "Null";

                                                                            fin = fin + " " + g + " ,";

                                                                            g = "";
                                                                        }
                                                                        else
                                                                        {
                                                                            fin = fin + "  '" + g + "' ,";
                                                                        }
                                                                    }
                                                                    else if (dc.DataType.Name == "Single")
                                                                    {
                                                                        if (g == "")
                                                                        {

                                                                            g = "Null";

                                                                            fin = fin + " " + g + " ,";

                                                                            g = "";
                                                                        }
                                                                        else
                                                                        {
                                                                            fin = fin + "  '" + g + "' ,";
                                                                        }

                                                                    }
                                                                    else if (dc.DataType.Name == "Decimal")
                                                                    {
                                                                        if (g == "")
                                                                        {

                                                                            g = "Null";

                                                                            fin = fin + " " + g + " ,";

                                                                            g = "";
                                                                        }
                                                                        else
                                                                        {
                                                                            fin = fin + "  '" + g + "' ,";
                                                                        }
                                                                    }
                                                                    else if (dc.DataType.Name == "Xml")
                                                                    {
                                                                        if (g == "")
                                                                        {

                                                                            g = "Null";

                                                                            fin = fin + " " + g + " ,";

                                                                            g = "";
                                                                        }
                                                                        else
                                                                        {
                                                                            fin = fin + "  '" + g + "' ,";
                                                                        }
                                                                    }
                                                                    else
                                                                    {
                                                                        if (dc.AllowDBNull == true)
                                                                        {
                                                                            if (g == "")
                                                                            {
                                                                                g = "Null";

                                                                                fin = fin + " " + g + " ,";

                                                                                g = "";
                                                                            }
                                                                            else
                                                                            {
                                                                                fin = fin + " '" + g + "' , ";
                                                                            }
                                                                        }
                                                                        else
                                                                        {
                                                                            if (g == "")
                                                                            {
                                                                                g = "";


                                                                                fin = fin + " '" + g + "' ,";
                                                                                g = "";
                                                                            }
                                                                            else
                                                                            {
                                                                                fin = fin + " '" + g + "' , ";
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


                                        fin = fin.TrimEnd(new Char[] { });
                                        fin = fin.TrimEnd(',');
                                        fin = fin.TrimEnd(new Char[] { });
                                        fin = fin.TrimEnd(',');
                                        fin = fin + ")";
                                        fin = fin.Replace("'True'", "True");
                                        fin = fin.Replace("'False'", "False");
                                        if (fin.Contains("\\"))
                                        {
                                            fin = fin.Replace("\\", "\\\\");
                                        }



                                        MySqlCommand exect_empty00 = new MySqlCommand(fin, my);

                                        try
                                        {
                                            exect_empty00.ExecuteNonQuery();
                                        }
                                        catch (System.Data.SqlClient.SqlException eErr3)
                                        {
                                                msg = eErr3.Message.ToString();
                                        }
                                        catch (MySql.Data.MySqlClient.MySqlException mErr)
                                        {
                                            if (mErr.Number == 1146)
                                            {
                                                msg = mErr.Message.ToString();
                                                error_msg_delete_db = 1;
                                            } 
                                            else if (mErr.Number == 0)
                                            {
                                                msg = "server_stop";
                                                error_msg_intrrupt = 1;
                                            }
                                            else
                                            {
                                                conversion_error(chktb.CheckedItems[xtable].ToString(), mErr);
                                            }
                                        
                                        }
                                        fin = "";
                                       dtp31.Clear();
                                        dtp31.Dispose();


                                        break;


                                    }
                                       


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
                                Application.UseWaitCursor = false;
                                conversion_error(chktb.CheckedItems[xtable].ToString(), ex);

                            }

                     
                       
                        }//end try wala
                       
                 
                        catch (Exception ex)
                        {
                            conversion_error(chktb.CheckedItems[xtable].ToString(), ex);

                        }

                    }//for table defination loop
               






                    //foreign keys
                    try
                    {

                        if (radioButton1.Checked == true)
                        {
                            if (ms.State == ConnectionState.Open)
                                ms.Close();
                            if (ms.State == ConnectionState.Closed)
                                ms.Open();

                            string my65x = "SELECT FK = OBJECT_NAME(pt.constraint_object_id),Referencing_table = QUOTENAME(OBJECT_SCHEMA_NAME(pt.parent_object_id)) + '.' + QUOTENAME(OBJECT_NAME(pt.parent_object_id)),Referencing_col = QUOTENAME(pc.name), Referenced_table = QUOTENAME(OBJECT_SCHEMA_NAME(pt.referenced_object_id)) + '.' + QUOTENAME(OBJECT_NAME(pt.referenced_object_id)),Referenced_col = QUOTENAME(rc.name) FROM sys.foreign_key_columns AS pt INNER JOIN sys.columns AS pc ON pt.parent_object_id = pc.[object_id] AND pt.parent_column_id = pc.column_id INNER JOIN sys.columns AS rc ON pt.referenced_column_id = rc.column_id AND pt.referenced_object_id = rc.[object_id]";
                            SqlCommand cmf23 = new SqlCommand(my65x, ms);
                            
                            SqlDataReader drf23 = cmf23.ExecuteReader();

                            ArrayList temporaryf = new ArrayList();
                            string querycons = "";
                            while (drf23.Read())
                            {

                                temporaryf.Add(drf23[0]);
                                temporaryf.Add(drf23[1]);
                                temporaryf.Add(drf23[2]);
                                temporaryf.Add(drf23[3]);
                                temporaryf.Add(drf23[4]);

                                if (temporaryf[0].ToString().Length > 64)
                                {
                                    try
                                    {
                                        temporaryf[0] = temporaryf[0].ToString().Remove(63);
                                    }
                                    catch
                                    {
                                    }
                                }

                              



                                querycons = "Alter table `" + temporaryf[1].ToString().Replace("[", "").Replace("]", "")+ "` ADD FOREIGN KEY " + temporaryf[0] + "(`" + temporaryf[2].ToString().Replace("[", "").Replace("]", "") + "`) REFERENCES `" + temporaryf[3].ToString().Replace("[", "").Replace("]", "") + "`(`" + temporaryf[4].ToString().Replace("[", "").Replace("]", "") + "`) ON DELETE CASCADE ON UPDATE CASCADE;";

                                MySqlCommand cmdscd = new MySqlCommand(querycons, my);
                            try
                            {

                                cmdscd.ExecuteNonQuery();
                            }
                            catch
                            {
                                Application.UseWaitCursor = false;
                            }
                                querycons = "";
                                temporaryf.Clear();
                                Application.DoEvents();



                                if (fn_no == 1)
                                {
                                    fn_no = 0;
                                    break;
                                }


                               }
                    
                            if (my.State == ConnectionState.Open)
                                my.Close();
                            if (my.State == ConnectionState.Closed)
                                my.Open();
                            if (ms.State == ConnectionState.Open)
                                ms.Close();
                           
                            
                            
                        }//schema true
                        else
                        {
                            if (ms.State == ConnectionState.Open)
                                ms.Close();
                            if (ms.State == ConnectionState.Closed)
                                ms.Open();
                            
                           
                            string my65 = "SELECT FK = OBJECT_NAME(pt.constraint_object_id),Referencing_table = QUOTENAME(OBJECT_SCHEMA_NAME(pt.parent_object_id)) + '.' + QUOTENAME(OBJECT_NAME(pt.parent_object_id)),Referencing_col = QUOTENAME(pc.name), Referenced_table = QUOTENAME(OBJECT_SCHEMA_NAME(pt.referenced_object_id)) + '.' + QUOTENAME(OBJECT_NAME(pt.referenced_object_id)),Referenced_col = QUOTENAME(rc.name) FROM sys.foreign_key_columns AS pt INNER JOIN sys.columns AS pc ON pt.parent_object_id = pc.[object_id] AND pt.parent_column_id = pc.column_id INNER JOIN sys.columns AS rc ON pt.referenced_column_id = rc.column_id AND pt.referenced_object_id = rc.[object_id]";
                            SqlCommand cmf = new SqlCommand(my65, ms);
                            SqlDataReader drf = cmf.ExecuteReader();

                            ArrayList temporaryf = new ArrayList();
                            string querycons = "";
                            while (drf.Read())
                            {

                                temporaryf.Add(drf[0]);
                                temporaryf.Add(drf[1]);
                                temporaryf.Add(drf[2]);
                                temporaryf.Add(drf[3]);
                                temporaryf.Add(drf[4]);


                                if (temporaryf[1].ToString().Contains(".") == true)
                                {

                                    int posTable = temporaryf[1].ToString().IndexOf(".");
                                    if (posTable == -1)
                                    {

                                        temporaryf[1] = temporaryf[1];

                                    }
                                    else
                                    {

                                        temporaryf[1] = temporaryf[1].ToString().Remove(0, posTable + 1);
                                    }
                                }
                                if (temporaryf[3].ToString().Contains(".") == true)
                                {

                                    int posRefTable =  temporaryf[3].ToString().IndexOf(".");
                                    if (posRefTable == -1)
                                    {

                                        temporaryf[3] = temporaryf[3];

                                    }
                                    else
                                    {

                                        temporaryf[3] = temporaryf[3].ToString().Remove(0, posRefTable + 1);
                                    }
                                
                                
                                }
                                if (temporaryf[0].ToString().Length > 64)
                                {
                                    try
                                    {
                                        temporaryf[0] = temporaryf[0].ToString().Remove(63);
                                    }
                                    catch
                                    {
                                    }
                                }
                                querycons = "Alter table `" + temporaryf[1].ToString().Replace("[", "").Replace("]", "").Replace("dbo.", "") + "` ADD FOREIGN KEY " + temporaryf[0] + "(`" + temporaryf[2].ToString().Replace("[", "").Replace("]", "") + "`) REFERENCES `" + temporaryf[3].ToString().Replace("[", "").Replace("]", "").Replace("dbo.", "") + "`(`" + temporaryf[4].ToString().Replace("[", "").Replace("]", "") + "`) ON DELETE CASCADE ON UPDATE CASCADE;";
                                MySqlCommand cmdscd = new MySqlCommand(querycons, my);
                            try
                            {

                                cmdscd.ExecuteNonQuery();
                            }
                            catch
                            {
                                Application.UseWaitCursor = false;
                            }
                                querycons = "";
                                temporaryf.Clear();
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
                 
                        if (ms.State == ConnectionState.Closed)
                            ms.Open();
                        if (my.State == ConnectionState.Closed)
                            my.Open();
                        for (int p1 = 0; p1 < connection_check.total_views ; p1++)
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
                            SqlCommand cmdda = new SqlCommand("SELECT VIEW_DEFINITION FROM   INFORMATION_SCHEMA.VIEWS where TABLE_NAME=@viewName", ms);
                            cmdda.Parameters.AddWithValue("@viewName", Convert.ToString(connection_check.View_ArrayList[p1]));
                            SqlDataReader drr = cmdda.ExecuteReader();

                            ArrayList listingg = new ArrayList();
                            if (drr.Read() == true)
                            {
                                listingg.Add(drr[0]);
                            }
                            drr.Close();
                            string fin2 = "";
                            try
                            {
                                fin2 = listingg[0].ToString().Replace("dbo.", "").Replace("[", "`").Replace("]", "`").ToLower();
                                fin2 = fin2.Replace("`dbo`.", string.Empty);

                            }
                            catch
                            {

                            }



                            MySqlCommand mmmm = new MySqlCommand(fin2, my);
                            try
                            {

                                mmmm.ExecuteNonQuery();
                            }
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

                            ArrayList proced = new ArrayList();

                            SqlCommand cmd99 = new SqlCommand("  SELECT name FROM sys.procedures WHERE [type] = 'P' AND name NOT LIKE 'sp_%' AND name NOT LIKE 'dt_%' ORDER BY name ASC;");
                            cmd99.Connection = ms;

                            SqlDataReader dr123 = cmd99.ExecuteReader();
                            while (dr123.Read())
                            {

                                proced.Add(dr123[0].ToString());
                            }

                            if (ms.State == ConnectionState.Open)
                                ms.Close();
                            for (int pr = 0; pr < proced.Count; pr++)
                            {
                                try
                                {
                                progressBar1.Minimum = window_auth_value;
                                progressBar1.Minimum = proced.Count;

                                if (ms.State == ConnectionState.Closed)
                                    ms.Open();

                                string ssx23 = proced[pr].ToString();

                                SqlCommand smf23 = new SqlCommand("SELECT definition FROM sys.sql_modules WHERE [object_id] = OBJECT_ID(@procName)");
                                smf23.Parameters.AddWithValue("@procName", "dbo." + ssx23);
                                smf23.Connection = ms;

                                SqlDataReader sdr523 = smf23.ExecuteReader();
                                string myString919 = "";
                                if (sdr523.Read())
                                {
                                    myString919 = myString919 + "\n";
                                    myString919 = myString919 + sdr523[0].ToString();
                                    sdr523.Close();
                                }







                                //avoid keywords of mysql and mssql.
                                char[] stvar1122 = myString919.ToCharArray();
                                myString919 = "";
                                foreach (char ch in stvar1122)

                                {
                                    myString919 = myString919 + char.ToLower(ch);

                                }



                                string pvarroutine = "";
                                if (myString919.Contains("set nocount on;") == true)
                                {
                                    string sline1 = "";
                                    System.IO.StringReader reader121 = new System.IO.StringReader(myString919);
                                    while ((sline1 = reader121.ReadLine()) != null)
                                    {
                                        if (sline1.Contains("set nocount on;") == true)
                                        {
                                            sline1 = "# " + sline1 + "\n";

                                        }
                                        pvarroutine = pvarroutine + sline1 + Environment.NewLine;

                                    }
                                    pvarroutine = pvarroutine + Environment.NewLine;

                                    myString919 = pvarroutine;

                                }

                                string pvarroutine1 = "";
                                if (myString919.Contains("set nocount off;") == true)
                                {
                                    string sline12 = "";
                                    System.IO.StringReader reader1212 = new System.IO.StringReader(myString919);
                                    while ((sline12 = reader1212.ReadLine()) != null)
                                    {
                                        if (sline12.Contains("set nocount off;") == true)
                                        {
                                            sline12 = "# " + sline12 + "\n";

                                        }
                                        pvarroutine1 = pvarroutine1 + sline12 + Environment.NewLine;

                                    }
                                    pvarroutine1 = pvarroutine1 + Environment.NewLine;

                                    myString919 = pvarroutine1;

                                }






                                //Chekcing begin present in not.

                                int lengthLove1 = myString919.IndexOf("begin");
                                if (lengthLove1 == -1)
                                {
                              
                                    int pos_of_as = myString919.IndexOf("as");
                                        myString919 = myString919.Insert(pos_of_as + 3, "begin");
                                        myString919 = myString919.Replace("dbo", " ");
                                        myString919 = myString919.Replace("@", " ");
                                        myString919 = myString919.Replace(".", " ");
                                        myString919 = myString919.Replace("[", " ");
                                        myString919 = myString919.Replace("]", " ");
                                        myString919 = myString919.Replace("with", "");
                                        myString919 = myString919.Replace("caller", "");
                                }
                                else
                                {
                                    string result47 = myString919;
                                    result47 = result47.Remove(0, lengthLove1);
                                    myString919 = myString919.Remove(lengthLove1);
                                    myString919 = myString919.Replace("dbo", " ");
                                    myString919 = myString919.Replace("@", " ");
                                    myString919 = myString919.Replace(".", " ");
                                    myString919 = myString919.Replace("[", " ");
                                    myString919 = myString919.Replace("]", " ");
                                    myString919 = myString919.Replace("with", "");
                                    myString919 = myString919.Replace("caller", "");
                                    myString919 = myString919 + Environment.NewLine + result47;
                                }

                               
                             






                                if (myString919.Contains("execute") == true)
                                {
                                    string sline = "";
                                    string calls = "";
                                    System.IO.StringReader reader1 = new System.IO.StringReader(myString919);
                                    while ((sline = reader1.ReadLine()) != null)
                                    {
                                        if (sline.Contains("execute") == true)
                                        {
                                            string[] ssss1;
                                            string[] delimiterChars12s = { " " };


                                            ssss1 = sline.Split(delimiterChars12s, System.StringSplitOptions.RemoveEmptyEntries);

                                            sline = ssss1[0].Replace("execute", "call");
                                            sline = sline + " " + ssss1[1] + " ";
                                            sline = sline + "(" + ssss1[2] + " ";
                                            sline = sline + ")";

                                        }



                                        calls = calls + sline + Environment.NewLine;
                                    }

                                    myString919 = calls;



                                }
                                if (myString919.Contains("exec") == true)
                                {
                                    string sline = "";
                                    string calls = "";
                                    System.IO.StringReader reader1 = new System.IO.StringReader(myString919);
                                    while ((sline = reader1.ReadLine()) != null)
                                    {
                                        if (sline.Contains("exec") == true)
                                        {
                                            string[] ssss1;
                                            string[] delimiterChars12s = { " " };


                                            ssss1 = sline.Split(delimiterChars12s, System.StringSplitOptions.RemoveEmptyEntries);

                                            sline = ssss1[0].Replace("exec", "call");
                                            sline = sline + " " + ssss1[1] + " ";
                                            sline = sline + "(" + ssss1[2] + " ";
                                            sline = sline + ")";

                                        }



                                        calls = calls + sline + Environment.NewLine;
                                    }

                                    myString919 = calls;



                                }





                                //Change from MSSQL to mysql syntax like @,datetime

                                myString919 = myString919.Replace("@", " ");
                                myString919 = myString919.Replace(".", "");


                                myString919 = myString919.Replace("[", "`");
                                myString919 = myString919.Replace("]", "`");

                                myString919 = myString919.Replace("bit", "tinyint");
                                myString919 = myString919.Replace("datetime", "datetime(3)");
                                myString919 = myString919.Replace("float", "double");
                                myString919 = myString919.Replace("image", "longblog");
                                myString919 = myString919.Replace("money", "decimal(15,4)");
                                myString919 = myString919.Replace("ntext", "longtext");
                                myString919 = myString919.Replace("nvarchar(max)", "longtext");
                                myString919 = myString919.Replace("rowversion", "binary(8)");
                                myString919 = myString919.Replace("smalldatetime", "datetime");

                                myString919 = myString919.Replace("smallmoney", "decimal(6,4)");
                                myString919 = Regex.Replace(myString919, @"\btext\b", "longtext");
                                myString919 = myString919.Replace("timestamp", "binary(8)");
                                myString919 = myString919.Replace("tinyint", "tinyint unsigned");
                                myString919 = myString919.Replace("uniqueidentifier", "char(16)");
                                myString919 = myString919.Replace("varbinary(max)", "longblob");
                                myString919 = myString919.Replace("varchar(max)", "longtext");
                                myString919 = myString919.Replace("xml", "longtext");
                                myString919 = myString919.Replace("datediff", "timestampdiff");
                                myString919 = myString919.Replace("getutcdate()", "utc_timestamp()");
                                myString919 = myString919.Replace("isnull", "ifnull");
                                myString919 = Regex.Replace(myString919, @"\blen\b", "length");
                                myString919 = Regex.Replace(myString919, @"\bstuff\b", "insert");

                                myString919 = myString919.Replace("indentity", "auto_increment");

                                myString919 = myString919.Replace("primary key clustered", "primary key");

                                if (myString919.Contains("else if") == true)
                                {
                                    myString919 = myString919.Replace("else if", "elseif");
                                }

                                myString919 = Regex.Replace(myString919, @"\bgo\b", string.Empty);
                                myString919 = myString919.Replace("identity", "auto_increment");

                                myString919 = myString919.Replace("break", "");

                                myString919 = myString919.Replace("break;", "");
                                myString919 = myString919.Replace("continue", "");
                                myString919 = myString919.Replace("continue;", "");
                                myString919 = myString919.Replace("return", "# return");
                                myString919 = myString919.Replace("return;", "# return");

                                //### End Try

                                if (myString919.Contains("begin try") && myString919.Contains("end catch"))
                                {

                                    int firstOccur = myString919.LastIndexOf("begin try");
                                    int secondOccur = myString919.IndexOf("end catch");
                                    try
                                    {
                                        myString919 = myString919.Remove(firstOccur, secondOccur - firstOccur);
                                    }
                                    catch (Exception ex)
                                    {
                                        conversion_error(ssx23, ex);
                                        continue;
                                    }
                                    myString919 = myString919.Replace("end catch", string.Empty);
                                }


                                // check for @@error atttribute


                                if (myString919.Contains("@@error") || myString919.Contains("rowcount"))
                                {
                                    continue;
                                }








                                if (myString919.Contains("transaction") == true)
                                {
                                   

                                    myString919 = myString919.Replace("print", " select");

                                    System.IO.StringReader readertrans = new System.IO.StringReader(myString919);
                                    int counttrans = 0;
                                    string rescounttemp = "";
                                    string linetrans;

                                    while ((linetrans = readertrans.ReadLine()) != null)
                                    {
                                        int countinsi = 0;
                                        foreach (char v4 in linetrans)
                                        {
                                            if (!Char.IsWhiteSpace(v4))
                                            {
                                                countinsi++;
                                            }
                                        }

                                        if (linetrans.Contains("create") == false && countinsi != 0)
                                        {
                                            if (linetrans.Contains("begin") == false)
                                            {
                                                while ((linetrans = readertrans.ReadLine()) != null)
                                                {
                                                    int counti = 0;
                                                    foreach (char space in linetrans)
                                                    {
                                                        if (!Char.IsWhiteSpace(space))
                                                        {
                                                            counti++;
                                                        }


                                                    }
                                                    if (counti != 0)
                                                    {

                                                        if (counttrans == 0 && linetrans.Contains("begin") == true)
                                                        {
                                                            counttrans = counttrans + 1;
                                                        }

                                                        else if (linetrans.Contains("begin transaction") || linetrans.Contains("begin tran"))
                                                        {
                                                            linetrans = linetrans.Remove(0);
                                                            linetrans = linetrans + "start transaction;";
                                                        }
                                                        else if (linetrans.Contains("inserted") || linetrans.Contains("deleted"))
                                                        {

                                                            linetrans = "#" + linetrans;
                                                        }
                                                        else if (linetrans.Contains("commit transaction") || linetrans.Contains("commit tran") || linetrans.Contains("commit"))
                                                        {
                                                            linetrans = linetrans.Remove(0);
                                                            linetrans = linetrans + "commit;";
                                                        }
                                                        else if (linetrans.Contains("rollback"))
                                                        {
                                                            linetrans = linetrans.Remove(0);
                                                            linetrans = linetrans + "rollback;";
                                                        }
                                                        rescounttemp = rescounttemp + linetrans + Environment.NewLine;

                                                    }
                                                }


                                            }


                                        }
                                    rescounttemp = rescounttemp + linetrans + Environment.NewLine;

                                }


                                    rescounttemp = rescounttemp + "" + Environment.NewLine;


                                    myString919 = rescounttemp;

                                }//transaction end
                                myString919 = myString919.Replace("small money", "decimal(10,4)");
                                myString919 = myString919.Replace("uniqueidentifier", "binary(16)");

                                myString919 = myString919.Replace("sysname", "char(256)");
                                myString919 = myString919.Replace("money", "decimal(19,4)");


                                myString919 = myString919.Replace("smalldatetime", "datetime");



                                myString919 = Regex.Replace(myString919, @"\binput\b", "");


                                myString919 = Regex.Replace(myString919, @"\boutput\b", "");
                                myString919 = Regex.Replace(myString919, @"\bout\b", "");



                                System.IO.StringReader reader = new System.IO.StringReader(myString919);
                                string result = "";
                                string line;

                                while ((line = reader.ReadLine()) != null)
                                {
                                    result = result + line + Environment.NewLine;

                                }

                                if (result.Contains("cursor") == true)
                                {
                                    result = result.Replace("next from", " ");
                                }
                                myString919 = result;


                                myString919 = myString919.Replace("print", "select ");






                                //check math with begin while and end while




                                Stack sresult112 = new Stack();


                                System.IO.StringReader readerv2 = new System.IO.StringReader(myString919);
                                string resultresultvar2 = "";
                                string liner2;
                                string montemp = "";
                                while ((liner2 = readerv2.ReadLine()) != null)
                                {
                                    int counti = 0;
                                    foreach (char space in liner2)
                                    {
                                        if (!Char.IsWhiteSpace(space))
                                        {
                                            counti++;
                                        }
                                    }

                                    
                                         if (liner2.Contains("create") == false && counti != 0)
                                    {

                                        //checking if block
                                        if (((liner2.Contains("if") == true) && (liner2.Contains("else") == false)) || montemp == "if")
                                        {
                                            resultresultvar2 = resultresultvar2 + liner2;
                                            while ((liner2 = readerv2.ReadLine()) != null)
                                            {
                                                if (liner2.Contains("begin") == true)
                                                {
                                                    liner2 = liner2.Replace("begin", "then");
                                                    string sn = "end if;";
                                                    sresult112.Push(sn);
                                                }
                                                else if (liner2.Contains("end") == true)
                                                {
                                                    liner2 = liner2.Replace("end", "");

                                                    break;
                                                }
                                                else if (liner2.Contains("else") == true || liner2.Contains("if") == true || liner2.Contains("elseif") == true)
                                                {

                                                    break;
                                                }
                                                else if ((liner2.Contains(";") == false))
                                                {
                                                    if (liner2.Contains("while") == true)
                                                    {
                                                        break;
                                                    }
                                                }

                                                resultresultvar2 = resultresultvar2 + liner2 + Environment.NewLine;
                                            }


                                        }
                                        else if (liner2.Contains("elseif") == true)
                                        {

                                            resultresultvar2 = resultresultvar2 + liner2;
                                            while ((liner2 = readerv2.ReadLine()) != null)
                                            {
                                                int i2 = 0;
                                                foreach (char space in liner2)
                                                {
                                                    if (!Char.IsWhiteSpace(space))
                                                    {
                                                        i2++;
                                                    }
                                                }

                                                if (i2 != 0 && liner2.Contains("begin") == true)
                                                {

                                                    liner2 = liner2.Replace("begin", "then");

                                                }
                                                else if (i2 != 0 && liner2.Contains("end") == true)
                                                {
                                                    liner2 = liner2.Replace("end", "");
                                                    break;
                                                }
                                                else if (i2 != 0 && ((liner2.Contains(";") == false)))
                                                {
                                                    if (liner2.Contains("if") == true)
                                                    {
                                                        break;
                                                    }
                                                }
                                                resultresultvar2 = resultresultvar2 + liner2 + Environment.NewLine;
                                            }


                                        }



                                        //checking while block
                                        if (liner2 != null && liner2.Contains("while") == true)
                                        {
                                            resultresultvar2 = resultresultvar2 + liner2;
                                            while ((liner2 = readerv2.ReadLine()) != null)
                                            {

                                                int i2 = 0;
                                                foreach (char space in liner2)
                                                {
                                                    if (!Char.IsWhiteSpace(space))
                                                    {
                                                        i2++;
                                                    }
                                                }

                                                if (i2 != 0 && liner2.Contains("begin") == true)
                                                {
                                                    liner2 = liner2.Replace("begin", "do");
                                                    string somecharacter = "end while;";
                                                    sresult112.Push(somecharacter);
                                                }
                                                if (i2 != 0 && liner2.Contains("end") == true)
                                                {
                                                    liner2 = liner2.Replace("end", "");
                                                    liner2 = liner2 + sresult112.Pop();
                                                    break;
                                                }
                                                else if (i2 != 0 && liner2.Contains("if") == true)
                                                {
                                                    montemp = "if";
                                                    liner2 = liner2 + Environment.NewLine;
                                                    break;
                                                }
                                                if (i2 != 0)
                                                {
                                                    resultresultvar2 = resultresultvar2 + liner2 + Environment.NewLine;
                                                }
                                            }
                                            


                                        }
                                        //checking else block

                                        if (liner2 != null && ((liner2.Contains("else") == true)) && (liner2.Contains("if") == false))
                                        {
                                            resultresultvar2 = resultresultvar2 + "else";
                                            while ((liner2 = readerv2.ReadLine()) != null)
                                            {
                                                int i2 = 0;
                                                foreach (char space in liner2)
                                                {
                                                    if (!Char.IsWhiteSpace(space))
                                                    {
                                                        i2++;
                                                    }
                                                }

                                                if (i2 != 0 && liner2.Contains("begin") == true)
                                                {
                                                    liner2 = liner2.Replace("begin", "");

                                                }
                                                else if (i2 != 0 && liner2.Contains("end") == true)
                                                {
                                                    liner2 = liner2.Replace("end", "");
                                                    liner2 = liner2 + sresult112.Pop();
                                                    break;
                                                }
                                                else if (i2 != 0 && liner2.Contains("if") == true)
                                                {
                                                    break;
                                                }
                                                resultresultvar2 = resultresultvar2 + liner2 + Environment.NewLine;
                                            }


                                        }

                                    }
                                        resultresultvar2 = resultresultvar2 + liner2 + Environment.NewLine;
                                }

                                int lengthprint = resultresultvar2.IndexOf("begin");
                                string res = resultresultvar2;
                                res = res.Remove(0, lengthprint);

                                if (res.Contains("return") == true)
                                {
                                    res = res.Replace("return", "# return");
                                }
                                if (res.Contains("return;") == true)
                                {
                                    res = res.Replace("return;", "# return;");

                                }
                                resultresultvar2 = resultresultvar2.Remove(lengthprint);
                                if (resultresultvar2.Contains("as;") == true)
                                {
                                    resultresultvar2 = resultresultvar2.Replace("as;", "");

                                }
                                else
                                {
                                    resultresultvar2 = resultresultvar2.Replace("as", "");
                                }
                                resultresultvar2 = resultresultvar2.Replace(";", "");


                                resultresultvar2 = resultresultvar2 + Environment.NewLine + res;



                                readerv2.ReadToEnd();

                                if (ms.State == ConnectionState.Open)
                                    ms.Close();

                                try
                                {

                                    string mys1 = " server='" + host + "'; database='" + destdb_name.Text.TrimEnd() + "';Port='" + connection_check.mysqlport + "'; uid='" + user +"'; pwd='" + pwd + "';";
                                    MySqlConnection myConn = new MySqlConnection(mys1);
                                    myConn.Open();
                                    MySqlCommand cmdtrigger = new MySqlCommand();
                                    cmdtrigger.Connection = myConn;
                                    cmdtrigger.CommandText = resultresultvar2;
                                    cmdtrigger.ExecuteNonQuery();
                                    myConn.Close();

                                }
                                catch (MySql.Data.MySqlClient.MySqlException ex)
                                {
                                    conversion_error(ssx23, ex);
                                }


                                resultresultvar2 = "";
                       



                                }
                                catch (Exception ex)
                                {
                                    conversion_error(proced[pr].ToString(), ex);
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
                    Application.UseWaitCursor = false;
                    conversion_error(lstdb.SelectedItem.ToString(), err);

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
                string host = Mysql_servername.Text;
                string user = Mysql_username.Text;
                string pwd = Mysql_Password.Text;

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
                    MsServer.Text = MsServer.Text.Replace("'", "''");
                }


                listtable = new ArrayList();
         
                SqlConnection ms = new SqlConnection("Data Source='" + MsServer.Text + "'; Initial Catalog='" + lstdb.SelectedItem.ToString() + "'; Integrated Security=true");


                MySqlConnection my = new MySqlConnection(
                    " server='" + host + "'; database='" + destdb_name.Text.TrimEnd() + "';Port='" + connection_check.mysqlport + "'; uid='" + user +   "'; pwd='" + pwd + "';");

                my.Open();
                List<string> table_list = new List<string>();

                progressBar1.Minimum = 0;
                progressBar1.Maximum = chktb.CheckedItems.Count;
                for (int xtable = 0; xtable <= chktb.CheckedItems.Count - 1; xtable++)
                
                
                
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
                        
                       value_verify_stop  = 0;
                        break;
                    }
                    else if (stop == 1)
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

                      Table_Count.Text = "" + (xtable + 1) + " of " + chktb.CheckedItems.Count + " Table(s) are converted.";
                        progressBar1.Value = xtable;

                        table_list.Add(chktb.CheckedItems[xtable].ToString());
                        table_list = table_list.ConvertAll(new Converter<string, string>(delegate(string x) { return x.ToLower(); }));


                        int dotindex = table_list[xtable].IndexOf(".");
              
                        if (dotindex == -1)
                        {
                            table_list[xtable] = "[" + table_list[xtable] + "]";

                        }
                        else if (table_list[xtable].Contains(".") == true)
                        {
                            string stemp = table_list[xtable].Remove((dotindex + 1));
                            string stemp1 = table_list[xtable].Remove(0, (dotindex + 1));
                            table_list[xtable] = stemp + "[" + stemp1 + "]";
                        
                        }
                        else
                        {
                            table_list[xtable] = "[" + table_list[xtable] + "]";

                        }
                        SqlCommand cmdn = new SqlCommand("select * from " + table_list[xtable].ToString(), ms);
                        SqlDataAdapter da = new SqlDataAdapter(cmdn);
                        DataTable dt = new DataTable();
                        DataSet sst = new DataSet();
                        sst.EnforceConstraints =true         ;

                        try
                        {
                            da.FillSchema(sst, SchemaType.Mapped);
                            dt = sst.Tables[0];
                        }
                        catch (Exception ex)
                        {
                            conversion_error(chktb.CheckedItems[xtable].ToString(), ex);
                            continue;
                        }
                        if (ms.State == ConnectionState.Open)
                            ms.Close();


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
                        if (schematable.Length >= 63)
                        {
                            schematable = schematable.Remove(63).ToString();
                        }
                        string fin1 = "";

                        if (radioButton1.Checked == true)
                        {
                            fin1 = "Create Table  `" + schematable.TrimEnd() + "` (";
                        }
                        else
                        {
                            int schematableindex = schematable.IndexOf(".");
                            if (schematableindex == -1)
                            {

                                fin1 = "Create Table  `" + schematable.TrimEnd() + "` (";
                            }
                            else
                            {
                                schematable = schematable.Remove(0, schematableindex + 1);
                                fin1 = "Create Table  `" + schematable.TrimEnd() + "` (";

                            }

                        }

                       

                        ArrayList dp = new ArrayList();
                        ArrayList dp2 = new ArrayList();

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
                        SqlCommand cmd = new SqlCommand("select data_type,character_maximum_length  from information_schema.columns where  table_name = @tableName  ;");
                        cmd.Parameters.AddWithValue("@tableName", table);
                        cmd.Connection = ms;

                        ms.Open();
                        SqlDataReader dr1 = cmd.ExecuteReader();
                        while (dr1.Read())
                        {

                            dp.Add(dr1[0].ToString());
                            dp2.Add(dr1[1].ToString());



                        }

                        while (dp.Contains("tinyint"))
                        {
                            int i = dp.IndexOf("tinyint");
                            dp.RemoveAt(i);
                            dp.Insert(i, "int");
                        }
                        while (dp.Contains("geography"))
                        {
                            int i = dp.IndexOf("geography");
                            dp.RemoveAt(i);
                            dp.Insert(i, "blob");
                        }
                        while (dp.Contains("bit"))
                        {
                            int i = dp.IndexOf("bit");
                            dp.RemoveAt(i);
                            dp.Insert(i, "tinyint");
                        }
                        while (dp.Contains("sysname"))
                        {
                            int i = dp.IndexOf("sysname");
                            dp.RemoveAt(i);
                            dp.Insert(i, "varchar(160)");
                        }
                        while (dp.Contains("numeric"))
                        {
                            int i = dp.IndexOf("numeric");
                            dp.RemoveAt(i);
                            dp.Insert(i, "double");
                        }
                        while (dp.Contains("image"))
                        {
                            int i = dp.IndexOf("image");
                            dp.RemoveAt(i);
                            dp.Insert(i, "longblob");
                        }

                        while (dp.Contains("binary"))
                        {
                            int i = dp.IndexOf("binary");
                            dp.RemoveAt(i);
                            dp.Insert(i, "blob");

                        }
                        while (dp.Contains("ntext"))
                        {
                            int i = dp.IndexOf("ntext");
                            dp.RemoveAt(i);
                            dp.Insert(i, "text");
                        }
                        while (dp.Contains("smalldecimal"))
                        {
                            int i = dp.IndexOf("smalldecimal");
                            dp.RemoveAt(i);
                            dp.Insert(i, "float");
                        }
                        while (dp.Contains("xml"))
                        {
                            int i = dp.IndexOf("xml");
                            dp.RemoveAt(i);
                            dp.Insert(i, "longtext");
                        }
                        while (dp.Contains("sql_variant"))
                        {
                            int i = dp.IndexOf("sql_variant");
                            dp.RemoveAt(i);
                            dp.Insert(i, "blob");
                        }
                        while (dp.Contains("smallmoney"))
                        {
                            int i = dp.IndexOf("smallmoney");
                            dp.RemoveAt(i);
                            dp.Insert(i, "double");
                        }
                        while (dp.Contains("money"))
                        {
                            int i = dp.IndexOf("money");
                            dp.RemoveAt(i);
                            dp.Insert(i, "double");
                        }
                        while (dp.Contains("timestamp"))
                        {
                            int i = dp.IndexOf("timestamp");
                            dp.RemoveAt(i);
                            dp.Insert(i, "blob");
                        }
                        while (dp.Contains("hierarchyid"))
                        {
                            int i = dp.IndexOf("hierarchyid");
                            dp.RemoveAt(i);
                            dp.Insert(i, "varchar(255)");
                        }
                        while (dp.Contains("numeric"))
                        {
                            int i = dp.IndexOf("numeric");
                            dp.RemoveAt(i);
                            dp.Insert(i, "float");

                        }
                        while (dp.Contains("decimal"))
                        {
                            int i = dp.IndexOf("decimal");
                            dp.RemoveAt(i);
                            dp.Insert(i, "float");
                        }
                        while (dp.Contains("datetime2"))
                        {
                            int i = dp.IndexOf("datetime2");
                            dp.RemoveAt(i);
                            dp.Insert(i, "datetime");

                        }
                        while (dp.Contains("smalldatetime"))
                        {
                            int i = dp.IndexOf("smalldatetime");
                            dp.RemoveAt(i);
                            dp.Insert(i, "datetime");

                        }
                        while (dp.Contains("datetimeoffset"))
                        {
                            int i = dp.IndexOf("datetimeoffset");
                            dp.RemoveAt(i);
                            dp.Insert(i, "datetime");
                        }

                        if (ms.State == ConnectionState.Open)
                            ms.Close();

                        int k = dp.Count;
                        int j = 0;
                        int ft = 0;
                        int conv = 0;
                        string ft2 = "";

                        foreach (System.Data.DataColumn dc in dt.Columns)
                        {
                            while (j < k)
                            {
                                try
                                {
                                    ft2 = dp2[j].ToString();
                                    if (ft2 != "")
                                    {
                                        ft = Convert.ToInt32(ft2);
                                    }

                                    if ((dp[j].ToString().ToLower() == "varchar" && ft >= 256) || (dp[j].ToString().ToLower() == "nvarchar" && ft >= 256) || (dp[j].ToString().ToLower() == "char" && ft >= 256) | (dp[j].ToString().ToLower() == "nchar" && ft >= 256))
                                    {
                                        if (connection_check.message_value == 4)
                                        {
                                            if (connection_check.constraint_value == 1)
                                            {

                                                if (dp[j].ToString().ToLower() == "char" && ft >= 256)
                                                {
                                                    string t = dp[j].ToString().ToLower();
                                                    t = t.Replace("char", "text");
                                                    fin1 = fin1 + " `" + dc.ColumnName.ToLower().Trim() + "` " + t + "(" + dp2[j] + ") ";
                                                    conv = 1;


                                                }
                                                else if (dp[j].ToString().ToLower() == "nchar" && ft >= 256)
                                                {
                                                    string t = dp[j].ToString().ToLower();
                                                    t = t.Replace("nchar", "text");
                                                    fin1 = fin1 + " `" + dc.ColumnName.ToLower().Trim() + "` " + t + "(" + dp2[j] + ") ";
                                                    conv = 1;
                                                }
                                                else
                                                {
                                                    fin1 = fin1 + " `" + dc.ColumnName.ToLower().Trim() + "` " + dp[j] + "(" + dp2[j] + ") ";
                                                    conv = 1;

                                                }
                                            }
                                            if (connection_check.constraint_value == 2)
                                            {
                                                ft = 255;
                                                fin1 = fin1 + " `" + dc.ColumnName.ToLower().Trim() + "` " + dp[j] + "(" + ft + ") ";
                                            }
                                            if (connection_check.constraint_value == 3)
                                            {
                                                if (dp[j].ToString().ToLower() == "char")
                                                {
                                                    string t = dp[j].ToString().ToLower();
                                                    t = t.Replace("char", "text");
                                                    fin1 = fin1 + " `" + dc.ColumnName.ToLower().Trim() + "` " + t + "(" + dp2[j] + ") ";
                                                    conv = 1;

                                                }
                                                else if (dp[j].ToString().ToLower() == "nchar" && ft >= 256)
                                                {
                                                    string t = dp[j].ToString().ToLower();
                                                    t = t.Replace("nchar", "text");
                                                    fin1 = fin1 + " `" + dc.ColumnName.ToLower().Trim() + "` " + t + "(" + dp2[j] + ") ";
                                                    conv = 1;
                                                }
                                                else
                                                {
                                                    string t = dp[j].ToString().ToLower();
                                                    t = t.Replace("varchar", "text");
                                                    fin1 = fin1 + " `" + dc.ColumnName.ToLower().Trim() + "` " + t + "(" + dp2[j] + ") ";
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

                                                if (dp[j].ToString().ToLower() == "char" && ft >= 256)
                                                {
                                                    string t = dp[j].ToString().ToLower();
                                                    t = t.Replace("char", "text");
                                                    fin1 = fin1 + " `" + dc.ColumnName.ToLower().Trim() + "` " + t + "(" + dp2[j] + ") ";
                                                    conv = 1;


                                                }
                                                else if (dp[j].ToString().ToLower() == "nchar" && ft >= 256)
                                                {
                                                    string t = dp[j].ToString().ToLower();
                                                    t = t.Replace("nchar", "text");
                                                    fin1 = fin1 + " `" + dc.ColumnName.ToLower().Trim() + "` " + t + "(" + dp2[j] + ") ";
                                                    conv = 1;
                                                }
                                                else
                                                {
                                                    fin1 = fin1 + " `" + dc.ColumnName.ToLower().Trim() + "` " + dp[j] + "(" + dp2[j] + ") ";
                                                    conv = 1;

                                                }
                                            }
                                            if (connection_check.constraint_value == 2)
                                            {
                                                ft = 255;
                                                fin1 = fin1 + " `" + dc.ColumnName.ToLower().Trim() + "` " + dp[j] + "(" + ft + ") ";
                                            }
                                            if (connection_check.constraint_value == 3)
                                            {
                                                if (dp[j].ToString().ToLower() == "char")
                                                {
                                                    string t = dp[j].ToString().ToLower();
                                                    t = t.Replace("char", "text");
                                                    fin1 = fin1 + " `" + dc.ColumnName.ToLower().Trim() + "` " + t + "(" + dp2[j] + ") ";
                                                    conv = 1;

                                                }
                                                else if (dp[j].ToString().ToLower() == "nchar" && ft >= 256)
                                                {
                                                    string t = dp[j].ToString().ToLower();
                                                    t = t.Replace("nchar", "text");
                                                    fin1 = fin1 + " `" + dc.ColumnName.ToLower().Trim() + "` " + t + "(" + dp2[j] + ") ";
                                                    conv = 1;
                                                }
                                                else
                                                {
                                                    string t = dp[j].ToString().ToLower();
                                                    t = t.Replace("varchar", "text");
                                                    fin1 = fin1 + " `" + dc.ColumnName.ToLower().Trim() + "` " + t + "(" + dp2[j] + ") ";
                                                    conv = 1;

                                                }
                                            }
                                        
                                        }
                                       
                                    }
                                    else
                                    {
                                        fin1 = fin1 + " `" + dc.ColumnName.ToLower().Trim() + "` " + dp[j] + "(" + dp2[j] + ") ";
                                    }

                                }
                                catch
                                {


                                }

                                if (dc.AllowDBNull == false)
                                {
                                    fin1 = fin1 + " Not Null,";

                                }
                                else if (dc.AllowDBNull == true)
                                {
                                    fin1 = fin1 + "Null,";
                                }
                                else
                                {
                                    fin1 = fin1 + " ,";
                                }
                                j = j + 1;

                                break;
                            }


                        }

                        if (fin1.Contains("(2147483647)"))
                        {
                            fin1 = fin1.Replace("(2147483647)", "");
                        }
                        if (fin1.Contains("()"))
                        {
                            fin1 = fin1.Replace("()", "");
                        }
                        if (fin1.Contains("1073741823"))
                        {
                            fin1 = fin1.Replace("1073741823", "");
                        }

                        if (fin1.Contains("-1"))
                        {
                            fin1 = fin1.Replace("-1", "3999");
                        }
                        if (fin1.Contains("892"))
                        {
                            fin1 = fin1.Replace("892", "");
                        }

                        dp.Clear();
                        fin1 = fin1.TrimEnd(',', '\n') ?? "";

                        if (ms.State == ConnectionState.Open)
                            ms.Close();
                        if (ms.State == ConnectionState.Closed)
                            ms.Open();
                        if (conv == 1)
                        {
                            conv = 0;
                        }
                        else
                        {
                            if (dt.PrimaryKey.Length > 0)
                            
                            {
                                SqlCommand smd = new SqlCommand(" EXEC sys.sp_helpindex @objname = @objectName ", ms);
                                smd.Parameters.AddWithValue("@objectName", table_list[xtable]);

                                SqlDataReader dr123 = smd.ExecuteReader();

                                ArrayList temporary = new ArrayList();
                                while (dr123.Read())
                                {

                                    temporary.Add(dr123[0]);
                                    temporary.Add(dr123[1]);
                                    temporary.Add(dr123[2]);
                                    string mystring1 = "";
                                    mystring1 = temporary[2].ToString();
                                    try
                                    {
                                        string[] delimiterChars = { "," };

                                        string[] words = mystring1.Split(delimiterChars, System.StringSplitOptions.RemoveEmptyEntries);


                                        string myString12 = string.Empty;

                                        for (int i = 0; i < words.Length; i++)
                                        {

                                            myString12 = myString12 + " `" + words[i].Replace(",", string.Empty).TrimStart(new Char[] { }) + "`,";

                                        }



                                        string sss4 = myString12;
                                        sss4 = sss4.TrimEnd(',');


                                        temporary[2] = sss4;
                                    }
                                    catch
                                    {

                                    }

                                    if (temporary[1].ToString().ToLower().Contains("nonclustered") == true && temporary[1].ToString().ToLower().Contains("unique") == true && temporary[1].ToString().ToLower().Contains("primary key") == true)
                                    {
                                        fin1 = fin1 + " , Primary key (" + temporary[2] + ")";

                                    }
                                    else if (temporary[1].ToString().ToLower().Contains("clustered, unique, primary key located on primary".ToLower()) == true)
                                    {


                                        fin1 = fin1 + " , Primary key (" + temporary[2] + ")";

                                    }

                                    temporary.Clear();



                                }
                            }
                        }
                        if (fin1.Contains("(-)" ))
                        {
                            fin1 = fin1.Replace("(-)", "");
                        }

                        fin1 = fin1 + " ,";

                        if (ms.State == ConnectionState.Open)
                            ms.Close();

                        fin1 = fin1.TrimEnd(',') + ")";



                        string qq1 = "";
                        foreach (char ch in fin1)

                        {
                            qq1 = qq1 + char.ToLower(ch);

                        }
                        fin1 = qq1;
                        if (fin1.Contains("()"))
                        {
                            fin1 = fin1.Replace("()", "");
                        }
                        if (fin1.Contains("(0)"))
                        {
                            fin1 = fin1.Replace("(0)", "");
                        }
                        if (fin1.Contains("blob(3999)"))
                        {
                            fin1 = fin1.Replace("blob(3999)", "blob");
                        }

                        if (fin1.Contains("ntext"))
                        {
                            fin1 = fin1.Replace("ntext", "text");
                        }
                        fin1 = fin1.Replace("uniqueidentifier", "varchar(64)");
                        fin1 = fin1.Replace("varbinary(3999)", "longblob");
                        fin1 = fin1.Replace("varbinary(-1)", "longblob");
                        if (fin1.Contains("longtext(3999)"))
                        {
                            fin1 = fin1.Replace("longtext(3999)", "longtext");
                        }
                        int vs = 0;
                        string vs7 = "";
                        MySqlCommand mm = new MySqlCommand("Select Version();", my);
                       MySqlDataReader dr = mm.ExecuteReader();

                        if ((dr.Read() == true))
                        {
                            vs7 = dr[0].ToString();
                            vs7 = vs7.Remove(1);
                        }

                        my.Close();
                        my.Open();
                        vs = Convert.ToInt32(vs7);

                        if (vs < 5)
                        {
                            if (fin1.Contains("geometry(3999)"))
                            {
                                fin1 = fin1.Replace("geometry(3999)", "text");
                            }

                            if (fin1.Contains("nvarchar(3999)"))
                            {
                                fin1 = fin1.Replace("nvarchar(3999)", "longtext");
                            }
                            if (fin1.Contains("varchar(3999)"))
                            {
                                fin1 = fin1.Replace("varchar(3999)", "longtext");
                            }
                            if (fin1.Contains("nvarchar"))
                            {
                                fin1 = fin1.Replace("nvarchar", "varchar");
                            }
                        }
                        else if (vs > 5)
                        {
                            if (fin1.Contains("geometry(3999)"))
                            {
                                fin1 = fin1.Replace("geometry(3999)", "geometry");
                            }
                            if (fin1.Contains("nvarchar(3999)"))
                            {
                                fin1 = fin1.Replace("nvarchar(3999)", "longtext");
                            }
                            if (fin1.Contains("varchar(3999)"))
                            {
                                fin1 = fin1.Replace("varchar(3999)", "longtext");
                            }

                        }
                        else
                        {
                            if (fin1.Contains("geometry(3999)"))
                            {
                                fin1 = fin1.Replace("geometry(3999)", "geometry");
                            }
                            if (fin1.Contains("nvarchar(3999)"))
                            {
                                fin1 = fin1.Replace("nvarchar(3999)", "longtext");
                            }
                            if (fin1.Contains("varchar(3999)"))
                            {
                                fin1 = fin1.Replace("varchar(3999)", "longtext");
                            }
                        }

                        vs7 = "";
                        vs = 0;
                        lblProg.Refresh();

                        lblProg.Text = (table_list[xtable].Replace("[", "").Replace("]", "")) + ":-Table Conversion in progress, Please wait.";
                        MySqlCommand mmm = new MySqlCommand(fin1, my);

                        if (my.State == ConnectionState.Closed)
                            my.Open();
                        try
                        {

                            mmm.ExecuteNonQuery();
                            dt.Dispose();
                            dp.Remove(0);
                            dp2.Remove(0);
                            string StringReplaceIndex = table_list[xtable].Replace("[", "").Replace("]", "");
                            if (radioButton1.Checked != true)
                            {
                                int schemaTableindex = StringReplaceIndex.IndexOf(".");
                                if (schemaTableindex != -1)
                                {
                                    StringReplaceIndex = StringReplaceIndex.Remove(0, schemaTableindex + 1);

                                }
                            }


                            //Create Index
                            if (ms.State == ConnectionState.Closed)
                                ms.Open();

                            try
                            {


                                SqlCommand cmp = new SqlCommand(" EXEC sys.sp_helpindex @objname = @objectName ", ms);
                                cmp.Parameters.AddWithValue("@objectName", table_list[xtable]);

                                SqlDataReader dr123 = cmp.ExecuteReader();

                                ArrayList tempor = new ArrayList();
                                string keyname = "";
                                while (dr123.Read())
                                {

                                    tempor.Add(dr123[0]);
                                    tempor.Add(dr123[1]);
                                    tempor.Add(dr123[2]);
                                        if (dr123[0].ToString().Length > 64)
                                        {
                                            tempor[0] = tempor[0].ToString().Remove(63);

                                        }





                                    if (tempor[0].ToString().ToLower().Contains("pk") != true)
                                    {
                                        if (tempor[1].ToString().ToLower().Contains("clustered, unique located on primary"))
                                        {
                                            keyname = "CREATE  unique INDEX " + tempor[0] + " ON `" + StringReplaceIndex.Trim() + "` (" + (tempor[2]) + ");";
                                            keyname = keyname.Replace("[", "").Replace("]", "");

                                        }
                                        else if (tempor[1].ToString().ToLower().Contains("nonclustered, unique, unique key located on primary"))
                                        {

                                            keyname = "CREATE  unique INDEX " + tempor[0] + " ON `" + StringReplaceIndex.Trim() + "` (" + (tempor[2]) + ");";
                                            keyname = keyname.Replace("[", "").Replace("]", "");
                                        }
                                        else
                                        {
                                            keyname = "CREATE  INDEX " + tempor[0] + " ON `" + StringReplaceIndex.Trim() + "` (" + (tempor[2]) + ");";
                                            keyname = keyname.Replace("[", "").Replace("]", "");
                                        }


                                 MySqlCommand nnn = new MySqlCommand(keyname,my);
                                        try
                                        {

                                            nnn.ExecuteNonQuery();
                                            tempor.Clear();
                                        }
                                            catch
                                        {
                                            tempor.Clear();
                                        }
                                      
                                    }
                                    tempor.Clear();
                                }
                            }
                            catch
                            {

                            }
                            if (ms.State == ConnectionState.Open)
                                ms.Close();
                            //Populating Rows


                            int fg = 0;
                            if (ms.State == ConnectionState.Open)
                                ms.Close();
                          
                            if (ms.State == ConnectionState.Closed)
                                ms.Open();
                            SqlCommand smm = new SqlCommand("select count(*) from " + table_list[xtable].TrimEnd(), ms);
                            SqlDataReader sdr = smm.ExecuteReader();
                            if (sdr.HasRows)
                            {
                                if (sdr.Read())
                                {
                                    fg = Convert.ToInt32(sdr[0]);
                                    sdr.Close();
                                }
                            }



                            if (ms.State == ConnectionState.Open)
                                ms.Close();
                            if (ms.State == ConnectionState.Closed)
                                ms.Open();


                            progressBar2.Minimum = 0;
                            progressBar2.Maximum = fg;



                            for (int q1 = 1; q1 <= fg; q1++)
                                
                            {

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

                                Application.DoEvents();
                                progressBar2.Value = q1;
                                label4.Text = "Table row conversion in progress:" + q1;

                                SqlCommand cmdp = new SqlCommand("SELECT *FROM (SELECT *, ROW_NUMBER() OVER (ORDER BY @@rowcount) AS RowNum FROM " + table_list[xtable].TrimEnd() + ") AS MyDerivedTable WHERE MyDerivedTable.RowNum=" + q1, ms);

                                DataSet mm9 = new DataSet();
                                mm9.EnforceConstraints = true;
                                DataTable dtp31 = new DataTable();
                                SqlDataAdapter daa = new SqlDataAdapter(cmdp);

                                daa.FillSchema(mm9, SchemaType.Mapped);
                                daa.Fill(mm9);
                                dtp31 = mm9.Tables[0];
                                dtp31.Columns.Remove("RowNum");
                                daa.Dispose();
                                mm9.Dispose();

                                PostProcessData(ref dtp31);
                                foreach (DataRow drdp in dtp31.Rows)
                                {

                                    string fin = "Insert Into `" + schematable.TrimEnd() + "` Values (";


                                    foreach (DataColumn dc in dtp31.Columns)
                                    {

                                        string g;

                                        string tFile = drdp[dc].ToString();



                                        g = tFile.TrimEnd();
                                        if (g.Contains("\'"))
                                        {
                                            g = g.Replace("'", "''");
                                        }



                                        if (dc.DataType.Name == "String")
                                            if (dc.AllowDBNull == true)
                                            {

                                                if (g == "")
                                                {
                                                    g = "Null";


                                                    fin = fin + " " + g + " ,";
                                                    g = "";
                                                }
                                                else
                                                {
                                                    fin = fin + " '" + g + "' , ";
                                                }
                                            }
                                            else
                                            {
                                                if (g == "")
                                                {
                                                    g = "";


                                                    fin = fin + " '" + g + "' ,";
                                                    g = "";
                                                }
                                                else
                                                {
                                                    fin = fin + " '" + g + "' , ";
                                                }

                                            }

                                        else if (dc.DataType.Name == "Object")
                                            if (g == "")
                                            {
                                                g = "Null";


                                                fin = fin + " " + g + " ,";
                                                g = "";
                                            }
                                            else
                                            {

                                                fin = fin + " " + g + ",";

                                            }
                                        else if (dc.DataType.Name == "Guid")
                                            if (g == "")
                                            {
                                                g = "Null";

                                                fin = fin + " " + g + " ,";
                                                g = "";
                                            }
                                            else
                                            {
                                                fin = fin + " '" + g + "' ,";

                                            }
                                        else if (dc.DataType.Name == "Boolean")
                                            if (g == "")
                                            {
                                                g = "Null";

                                                fin = fin + " " + g + " ,";
                                                g = "";
                                            }
                                            else
                                            {
                                                fin = fin + " " + g + " ,";

                                            }
                                        else if (dc.DataType.Name == "Byte")
                                            if (g == "")
                                            {
                                                g = "Null";

                                                fin = fin + " " + g + " ,";
                                                g = "";
                                            }
                                            else
                                            {
                                                fin = fin + " '" + g + "' , ";
                                            }
                                        //SByte,UInt16,UInt32,UInt64,Converted as String                 

                                        else
                                        {
                                            if (dc.DataType.Name == "DateTime" && drdp[dc] is DateTime && ((DateTime)drdp[dc]).TimeOfDay == TimeSpan.Zero)
                                            {
                                                if (g == "")
                                                {
                                                    g = "Null";

                                                    fin = fin + " " + g + " ,";
                                                    g = "";
                                                }
                                                else if (drdp[dc] is DateTime && ((DateTime)drdp[dc]).TimeOfDay == TimeSpan.Zero)
                                                {


                                                    DateTime dtm = DateTime.Parse(g);

                                                    g = dtm.ToString("yyyy-MM-dd");


                                                    fin = fin + " '" + g + "' ,";
                                                    g = "";

                                                }

                                            }

                                            else
                                            {
                                                if (dc.DataType.Name == "DateTime")
                                                {
                                                    if (g == "")
                                                    {
                                                        g = "Null";

                                                        fin = fin + " " + g + " ,";
                                                        g = "";

                                                    }

                                                    else
                                                    {
                                                        DateTime dtm = DateTime.Parse(g);
                                                        g = dtm.ToString("yyyy-MM-dd HH:mm:ss");
                                                        g = g.Replace("PM", "");
                                                        g = g.Replace("AM", "");

                                                        fin = fin + " '" + g + "' ,";
                                                    }


                                                }
                                                else
                                                {
                                                    if (dc.DataType.Name == "DateTimeOffset")
                                                    {
                                                        if (g == "")
                                                        {
                                                            g = "Null";

                                                            fin = fin + " " + g + " ,";
                                                            g = "";
                                                        }
                                                        else
                                                        {
                                                            DateTime dtm = DateTime.Parse(g);
                                                            g = dtm.ToString("yyyy-MM-dd HH:mm:ss");
                                                            g = g.Replace("PM", "");
                                                            g = g.Replace("AM", "");


                                                            fin = fin + " '" + g + "' ,";
                                                        }
                                                    }
                                                    else
                                                    {
                                                        if (dc.DataType.Name == "TimeSpan")
                                                        {
                                                            if (g == "")
                                                            {
                                                                g = "Null";

                                                                fin = fin + " " + g + " ,";
                                                                g = "";
                                                            }
                                                            else
                                                            {
                                                                DateTime dtm = DateTime.Parse(g);
                                                                g = dtm.ToString("HH:mm:ss");
                                                                g = g.Replace("PM", "");
                                                                g = g.Replace("AM", "");


                                                                fin = fin + " '" + g + "' ,";

                                                            }
                                                        }
                                                        else
                                                        {
                                                            if (dc.DataType.Name == "SqlGeometry")
                                                            {
                                                                if (g == "")
                                                                {

                                                                    g = "Null";

                                                                    fin = fin + " " + g + " ,";

                                                                    g = "";
                                                                }
                                                                else
                                                                {

                                                                    string st1 = drdp[dc].ToString().ToLower();
                                                                    if (st1.Contains("multipoint") == true)
                                                                    {
                                                                        if (g.Contains("EMPTY") || g.Contains("NULL"))
                                                                        {
                                                                            g = "Null";

                                                                            fin = fin + " " + g + " ,";

                                                                            g = "";
                                                                        }

                                                                        else if (g == "")
                                                                        {
                                                                            g = "Null";

                                                                            fin = fin + " " + g + " ,";

                                                                            g = "";
                                                                        }
                                                                        else
                                                                        {


                                                                            st1 = st1.Replace("(", "");
                                                                            st1 = st1.Replace(")", "");

                                                                            int counttemp = st1.Split(',').Length - 1;


                                                                            string[] werardsa = st1.Split(new string[] { " " }, StringSplitOptions.RemoveEmptyEntries);

                                                                            int i1 = 0;
                                                                            int ij = 0;
                                                                            string areaa = "(multipoint(";
                                                                            ij = 0;
                                                                            while (ij <= counttemp)
                                                                            {

                                                                                areaa = areaa + " point(" + werardsa[i1 + 1] + "," + werardsa[i1 + 2] + ")";
                                                                                areaa = areaa.TrimEnd(',');
                                                                                areaa = areaa.TrimEnd() + "),";
                                                                                areaa = areaa.Replace("))", ")");
                                                                                werardsa[i1++].ToCharArray();
                                                                                ij++;
                                                                                i1++;
                                                                            }
                                                                            areaa = areaa.TrimEnd(',');
                                                                            areaa = areaa.TrimEnd() + "))";
                                                                            fin = fin + areaa + ",";
                                                                        }
                                                                    }
                                                                    else if (st1.Contains("multilinestring") == true)
                                                                    {
                                                                        if (g.Contains("EMPTY") || g.Contains("NULL"))
                                                                        {
                                                                            g = "Null";

                                                                            fin = fin + " " + g + " ,";

                                                                            g = "";
                                                                        }
                                                                        else if (g == "")
                                                                        {
                                                                            g = "Null";

                                                                            fin = fin + " " + g + " ,";

                                                                            g = "";
                                                                        }
                                                                        else
                                                                        {


                                                                            string area = "GeomFromText('";
                                                                            string aa = drdp[dc].ToString();

                                                                            area = area + aa + "')";
                                                                            fin = fin + area + ",";
                                                                        }
                                                                    }
                                                                    else if (st1.Contains("multipolygon") == true)
                                                                    {
                                                                        if (g.Contains("EMPTY") || g.Contains("NULL"))
                                                                        {
                                                                            g = "Null";

                                                                            fin = fin + " " + g + " ,";

                                                                            g = "";
                                                                        }
                                                                        else if (g == "")
                                                                        {
                                                                            g = "Null";

                                                                            fin = fin + " " + g + " ,";

                                                                            g = "";
                                                                        }
                                                                        else
                                                                        {


                                                                            string area = "GeomFromText( '";
                                                                            string aa = drdp[dc].ToString();

                                                                            area = area + aa + "' )";
                                                                            fin = fin + area + ",";
                                                                        }
                                                                    }
                                                                    else if (st1.Contains("linestring") == true)
                                                                    {
                                                                        if (g.Contains("EMPTY") || g.Contains("NULL"))
                                                                        {
                                                                            g = "Null";

                                                                            fin = fin + " " + g + " ,";

                                                                            g = "";
                                                                        }
                                                                        else
                                                                        {
                                                                            int count = st1.Split(',').Length - 1;


                                                                            string[] werards = st1.Split(new string[] { " " }, StringSplitOptions.RemoveEmptyEntries);

                                                                            int i = 0;
                                                                            int step = 0;
                                                                            string area = "linestring(";
                                                                            step = 0;
                                                                            while (step <= count)
                                                                            {

                                                                                area = area + " point(" + werards[i + 1] + "," + werards[i + 2] + ")";
                                                                                area = area.TrimEnd(',');
                                                                                area = area.TrimEnd() + "),";
                                                                                area = area.Replace("))", ")");
                                                                                werards[i++].ToCharArray();
                                                                                step++;
                                                                                i++;
                                                                            }
                                                                            area = area.TrimEnd(',');
                                                                            area = area.Replace("((", "(");



                                                                            area = area.TrimEnd() + ")";
                                                                            fin = fin + area + ",";
                                                                        }
                                                                    }
                                                                    else if (st1.Contains("point") == true)
                                                                    {
                                                                        if (g.Contains("EMPTY") || g.Contains("NULL"))
                                                                        {
                                                                            g = "Null";

                                                                            fin = fin + " " + g + " ,";

                                                                            g = "";
                                                                        }
                                                                        else if (g == "")
                                                                        {
                                                                            g = "Null";

                                                                            fin = fin + " " + g + " ,";

                                                                            g = "";
                                                                        }
                                                                        else
                                                                        {

                                                                            string[] werards2 = st1.Split(new string[] { " " }, StringSplitOptions.RemoveEmptyEntries);

                                                                            string temPoint = werards2[0] + werards2[1] + "," + werards2[2];

                                                                            fin = fin + " " + temPoint + " ,";
                                                                        }
                                                                    }

                                                                    else if (st1.Contains("polygon") == true)
                                                                    {
                                                                        if (g.Contains("EMPTY") || g.Contains("NULL"))
                                                                        {
                                                                            g = "Null";

                                                                            fin = fin + " " + g + " ,";

                                                                            g = "";
                                                                        }
                                                                        else if (g == "")
                                                                        {
                                                                            g = "Null";

                                                                            fin = fin + " " + g + " ,";

                                                                            g = "";
                                                                        }
                                                                        else
                                                                        {


                                                                            string area = "GeomFromText( '";
                                                                            string aa = drdp[dc].ToString();

                                                                            area = area + aa + "')";
                                                                            fin = fin + area + ",";
                                                                        }
                                                                    }
                                                                    else if (st1.Contains("compoundcurve") == true)
                                                                    {
                                                                        if (g.Contains("EMPTY") || g.Contains("NULL"))
                                                                        {
                                                                            g = "Null";

                                                                            fin = fin + " " + g + " ,";
                                                                            g = "";
                                                                        }
                                                                        else
                                                                        {
                                                                            g = "Null";

                                                                            fin = fin + " " + g + " ,";
                                                                            g = "";
                                                                        }
                                                                    }

                                                                    else if (st1.Contains("curvepolygon") == true)
                                                                    {
                                                                        if (g.Contains("EMPTY") || g.Contains("NULL"))
                                                                        {
                                                                            g = "Null";

                                                                            fin = fin + " " + g + " ,";

                                                                            g = "";
                                                                        }
                                                                        else
                                                                        {
                                                                            g = "Null";

                                                                            fin = fin + " " + g + " ,";

                                                                            g = "";
                                                                        }
                                                                    }


                                                                    else if (st1.Contains("SqlGeometryCollection") == true)
                                                                    {
                                                                        if (g.Contains("EMPTY") || g.Contains("NULL"))
                                                                        {
                                                                            g = "Null";

                                                                            fin = fin + " " + g + " ,";
                                                                            g = "";
                                                                        }
                                                                        else
                                                                        {
                                                                            g = "Null";

                                                                            fin = fin + " " + g + " ,";
                                                                            g = "";
                                                                        }
                                                                    }


                                                                    else
                                                                    {
                                                                        g = "Null";

                                                                        fin = fin + " " + g + " ,";

                                                                        g = "";

                                                                    }

                                                                }
                                                            }

                                                            else if (dc.DataType.Name == "SqlGeography")
                                                            {

                                                                if (g == "")
                                                                {

                                                                    g = "Null";

                                                                    fin = fin + " " + g + " ,";

                                                                    g = "";
                                                                }
                                                                else
                                                                {
                                                                    g = "Null";

                                                                    fin = fin + " " + g + " ,";
                                                                    g = "";
                                                                }


                                                            }
                                                            else if (dc.DataType.Name == "SqlHierarchy")
                                                            {
                                                                if (g == "")
                                                                {

                                                                    g = "Null";

                                                                    fin = fin + " " + g + " ,";

                                                                    g = "";
                                                                }
                                                                else
                                                                {
                                                                    g = "Null";
                                                                    fin = fin + " '" + g + "' ,";
                                                                    g = "";

                                                                }

                                                            }
                                                            else
                                                            {
                                                                if (dc.DataType.Name == "Double")
                                                                {
                                                                    if (g == "")
                                                                    {
                                                                        g = "Null";

                                                                        fin = fin + " " + g + " ,";

                                                                        g = "";
                                                                    }
                                                                    else
                                                                    {
                                                                        fin = fin + "  '" + g + "' ,";
                                                                    }
                                                                }
                                                                else if (dc.DataType.Name == "Single")
                                                                {
                                                                    if (g == "")
                                                                    {

                                                                        g = "Null";

                                                                        fin = fin + " " + g + " ,";

                                                                        g = "";
                                                                    }
                                                                    else
                                                                    {
                                                                        fin = fin + "  '" + g + "' ,";
                                                                    }

                                                                }
                                                                else if (dc.DataType.Name == "Decimal")
                                                                {
                                                                    if (g == "")
                                                                    {

                                                                        g = "Null";

                                                                        fin = fin + " " + g + " ,";

                                                                        g = "";
                                                                    }
                                                                    else
                                                                    {
                                                                        fin = fin + "  '" + g + "' ,";
                                                                    }
                                                                }
                                                                else if (dc.DataType.Name == "Xml")
                                                                {
                                                                    if (g == "")
                                                                    {

                                                                        g = "Null";

                                                                        fin = fin + " " + g + " ,";

                                                                        g = "";
                                                                    }
                                                                    else
                                                                    {
                                                                        fin = fin + "  '" + g + "' ,";
                                                                    }
                                                                }
                                                                else
                                                                {
                                                                    if (dc.AllowDBNull == true)
                                                                    {
                                                                        if (g == "")
                                                                        {
                                                                            g = "Null";

                                                                            fin = fin + " " + g + " ,";

                                                                            g = "";
                                                                        }
                                                                        else
                                                                        {
                                                                            fin = fin + " '" + g + "' , ";
                                                                        }
                                                                    }
                                                                    else
                                                                    {
                                                                        if (g == "")
                                                                        {
                                                                            g = "";


                                                                            fin = fin + " '" + g + "' ,";
                                                                            g = "";
                                                                        }
                                                                        else
                                                                        {
                                                                            fin = fin + " '" + g + "' , ";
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

                                    fin = fin.TrimEnd(new Char[] { });
                                    fin = fin.TrimEnd(',');
                                    fin = fin.TrimEnd(new Char[] { });
                                    fin = fin.TrimEnd(',');
                                    fin = fin + ")";
                                    fin = fin.Replace("'True'", "True");
                                    fin = fin.Replace("'False'", "False");
                                    if (fin.Contains("\\"))
                                    {
                                        fin = fin.Replace("\\","\\\\");
                                    }


                                    MySqlCommand exect_empty00 = new MySqlCommand(fin, my);

                                    try
                                    {

                                        exect_empty00.ExecuteNonQuery();
                                    }
                                    catch (System.Data.SqlClient.SqlException eErrss)
                                    {
                                            msg = eErrss.Message.ToString();
                                    }
                                    catch (MySql.Data.MySqlClient.MySqlException mErr)
                                    {
                                        if (mErr.Number == 1146)
                                        {
                                            msg = mErr.Message.ToString();
                                            error_msg_delete_db = 1;
                                        }
                                        else if (mErr.Number == 0)
                                        {
                                            msg = "server_stop";
                                            error_msg_intrrupt = 1;
                                        }
                                        else
                                        {
                                            conversion_error(chktb.CheckedItems[xtable].ToString(), mErr);
                                        }
                                    }

                                    fin = "";
                                    dtp31.Clear();
                                    dtp31.Dispose();


                                    break;


                                }

                                string value76 = table_list[xtable].Replace("[", "").Replace("]", "");
                                if (msg == "Table '" + destdb_name.Text.TrimEnd() + "." + (value76) + "' doesn't exist" || msg =="server_stop")
                                {

                                    break;
                                }


                            }

                            label4.Text = "";

                        }
                        catch (Exception ex)
                        {
                            conversion_error(chktb.CheckedItems[xtable].ToString(), ex);

                        }

                 
                        
                    
                    }
                    catch (Exception ex)
                    {
                        conversion_error(chktb.CheckedItems[xtable].ToString(), ex);
                    }


                }//for table defination loop











              
                //foreign keys
                try
                {

                    if (radioButton1.Checked == true)
                    {
                        if (ms.State == ConnectionState.Open)
                            ms.Close();
                        if (ms.State == ConnectionState.Closed)
                            ms.Open();

                        string my65x = "SELECT FK = OBJECT_NAME(pt.constraint_object_id),Referencing_table = QUOTENAME(OBJECT_SCHEMA_NAME(pt.parent_object_id)) + '.' + QUOTENAME(OBJECT_NAME(pt.parent_object_id)),Referencing_col = QUOTENAME(pc.name), Referenced_table = QUOTENAME(OBJECT_SCHEMA_NAME(pt.referenced_object_id)) + '.' + QUOTENAME(OBJECT_NAME(pt.referenced_object_id)),Referenced_col = QUOTENAME(rc.name) FROM sys.foreign_key_columns AS pt INNER JOIN sys.columns AS pc ON pt.parent_object_id = pc.[object_id] AND pt.parent_column_id = pc.column_id INNER JOIN sys.columns AS rc ON pt.referenced_column_id = rc.column_id AND pt.referenced_object_id = rc.[object_id]";
                        SqlCommand cmf23 = new SqlCommand(my65x, ms);
                        
                        SqlDataReader drf23 = cmf23.ExecuteReader();

                        ArrayList temporaryf = new ArrayList();
                        string querycons = "";
                        while (drf23.Read())
                        {

                            temporaryf.Add(drf23[0]);
                            temporaryf.Add(drf23[1]);
                            temporaryf.Add(drf23[2]);
                            temporaryf.Add(drf23[3]);
                            temporaryf.Add(drf23[4]);

                                if (temporaryf[0].ToString().Length > 64)
                                {
                                    try
                                    {
                                        temporaryf[0] = temporaryf[0].ToString().Remove(63);
                                    }
                                    catch
                                    {
                                    }
                                }

                            querycons = "Alter table `" + temporaryf[1].ToString().Replace("[", "").Replace("]", "")+ "` ADD FOREIGN KEY " + temporaryf[0] + "(`" + temporaryf[2].ToString().Replace("[", "").Replace("]", "") + "`) REFERENCES `" + temporaryf[3].ToString().Replace("[", "").Replace("]", "") + "`(`" + temporaryf[4].ToString().Replace("[", "").Replace("]", "") + "`) ";
                            MySqlCommand cmdscd = new MySqlCommand(querycons, my);
                        try
                        {

                            cmdscd.ExecuteNonQuery();
                        }
                        catch
                        {
                            Application.UseWaitCursor = false;
                        }
                            querycons = "";
                            temporaryf.Clear();
                            Application.DoEvents();



                            if (fn_no == 1)
                            {
                                fn_no = 0;
                                break;
                            }


                           }
                    
                        if (my.State == ConnectionState.Open)
                            my.Close();
                        if (my.State == ConnectionState.Closed)
                            my.Open();
                        if (ms.State == ConnectionState.Open)
                            ms.Close();
                      
                        
                    }//schema true
                    else
                    {
                        if (ms.State == ConnectionState.Open)
                            ms.Close();
                        if (ms.State == ConnectionState.Closed)
                            ms.Open();
                       
                        string my65 = "SELECT FK = OBJECT_NAME(pt.constraint_object_id),Referencing_table = QUOTENAME(OBJECT_SCHEMA_NAME(pt.parent_object_id)) + '.' + QUOTENAME(OBJECT_NAME(pt.parent_object_id)),Referencing_col = QUOTENAME(pc.name), Referenced_table = QUOTENAME(OBJECT_SCHEMA_NAME(pt.referenced_object_id)) + '.' + QUOTENAME(OBJECT_NAME(pt.referenced_object_id)),Referenced_col = QUOTENAME(rc.name) FROM sys.foreign_key_columns AS pt INNER JOIN sys.columns AS pc ON pt.parent_object_id = pc.[object_id] AND pt.parent_column_id = pc.column_id INNER JOIN sys.columns AS rc ON pt.referenced_column_id = rc.column_id AND pt.referenced_object_id = rc.[object_id]";
                        SqlCommand cmf = new SqlCommand(my65, ms);
                        SqlDataReader drf = cmf.ExecuteReader();

                        ArrayList temporaryf = new ArrayList();
                        string querycons = "";
                        while (drf.Read())
                        {

                            temporaryf.Add(drf[0]);
                            temporaryf.Add(drf[1]);
                            temporaryf.Add(drf[2]);
                            temporaryf.Add(drf[3]);
                            temporaryf.Add(drf[4]);


                            if (temporaryf[1].ToString().Contains(".") == true)
                            {

                                int posTable = temporaryf[1].ToString().IndexOf(".");
                                if (posTable == -1)
                                {

                                    temporaryf[1] = temporaryf[1];

                                }
                                else
                                {

                                    temporaryf[1] = temporaryf[1].ToString().Remove(0, posTable + 1);
                                }
                            }
                            if (temporaryf[3].ToString().Contains(".") == true)
                            {

                                int posRefTable = temporaryf[3].ToString().IndexOf(".");
                                if (posRefTable == -1)
                                {

                                    temporaryf[3] = temporaryf[3];

                                }
                                else
                                {

                                    temporaryf[3] = temporaryf[3].ToString().Remove(0, posRefTable + 1);
                                }


                            }
                            querycons = "Alter table `" + temporaryf[1].ToString().Replace("[", "").Replace("]", "").Replace("dbo.", "") + "` ADD FOREIGN KEY " + temporaryf[0] + "(`" + temporaryf[2].ToString().Replace("[", "").Replace("]", "") + "`) REFERENCES `" + temporaryf[3].ToString().Replace("[", "").Replace("]", "").Replace("dbo.", "") + "`(`" + temporaryf[4].ToString().Replace("[", "").Replace("]", "") + "`) ";
                            MySqlCommand cmdscd = new MySqlCommand(querycons, my);
                        try
                        {

                            cmdscd.ExecuteNonQuery();
                        }
                        catch
                        {
                            Application.UseWaitCursor = false;
                        }
                            querycons = "";
                            temporaryf.Clear();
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

       

                        ArrayList proced = new ArrayList();

                        SqlCommand cmd99 = new SqlCommand("  SELECT name FROM sys.procedures WHERE [type] = 'P' AND name NOT LIKE 'sp_%' AND name NOT LIKE 'dt_%' ORDER BY name ASC;");
                        cmd99.Connection = ms;

                    
                        SqlDataReader dr123 = cmd99.ExecuteReader();
                        while (dr123.Read())
                        {

                            proced.Add(dr123[0].ToString());
                        }

                        if (ms.State == ConnectionState.Open)
                            ms.Close();
                        for (int pr = 0; pr < proced.Count; pr++)

                        {
                            try
                            {




                            progressBar1.Minimum = window_auth_value;
                            progressBar1.Minimum = proced.Count;




                            if (ms.State == ConnectionState.Closed)
                                ms.Open();

                            string ssx23 = proced[pr].ToString();

                            SqlCommand smf23 = new SqlCommand("SELECT definition FROM sys.sql_modules WHERE [object_id] = OBJECT_ID(@procName)");
                            smf23.Parameters.AddWithValue("@procName", "dbo." + ssx23);
                            smf23.Connection = ms;

                            SqlDataReader sdr523 = smf23.ExecuteReader();
                            string myString919 = "";
                            if (sdr523.Read())
                            {
                                myString919 = myString919 + "\n";
                                myString919 = myString919 + sdr523[0].ToString();
                                sdr523.Close();
                            }

                            //avoid keywords of mysql and mssql.
                            char[] stvar1122 = myString919.ToCharArray();
                            myString919 = "";
                            foreach (char ch in stvar1122)

                            {
                                myString919 = myString919 + char.ToLower(ch);

                            }



                            string pvarroutine = "";
                            if (myString919.Contains("set nocount on;") == true)
                            {
                                string sline1 = "";
                                System.IO.StringReader reader121 = new System.IO.StringReader(myString919);
                                while ((sline1 = reader121.ReadLine()) != null)
                                {
                                    if (sline1.Contains("set nocount on;") == true)
                                    {
                                        sline1 = "# " + sline1 + "\n";

                                    }
                                    pvarroutine = pvarroutine + sline1 + Environment.NewLine;

                                }
                                pvarroutine = pvarroutine + Environment.NewLine;

                                myString919 = pvarroutine;

                            }

                            string pvarroutine1 = "";
                            if (myString919.Contains("set nocount off;") == true)
                            {
                                string sline12 = "";
                                System.IO.StringReader reader1212 = new System.IO.StringReader(myString919);
                                while ((sline12 = reader1212.ReadLine()) != null)
                                {
                                    if (sline12.Contains("set nocount off;") == true)
                                    {
                                        sline12 = "# " + sline12 + "\n";

                                    }
                                    pvarroutine1 = pvarroutine1 + sline12 + Environment.NewLine;

                                }
                                pvarroutine1 = pvarroutine1 + Environment.NewLine;

                                myString919 = pvarroutine1;

                            }






                            //Chekcing begin present in not.

                            int lengthLove1 = myString919.IndexOf("begin");
                            if (lengthLove1 == -1)
                            {

                                int pos_of_as = myString919.IndexOf("as");
                                myString919 = myString919.Insert(pos_of_as + 3, "begin");
                                myString919 = myString919.Replace("dbo", " ");
                                myString919 = myString919.Replace("@", " ");
                                myString919 = myString919.Replace(".", " ");
                                myString919 = myString919.Replace("[", " ");
                                myString919 = myString919.Replace("]", " ");
                                myString919 = myString919.Replace("with", "");
                                myString919 = myString919.Replace("caller", "");
                            }
                            else
                            {
                                string result47 = myString919;
                                result47 = result47.Remove(0, lengthLove1);
                                myString919 = myString919.Remove(lengthLove1);
                                myString919 = myString919.Replace("dbo", " ");
                                myString919 = myString919.Replace("@", " ");
                                myString919 = myString919.Replace(".", " ");
                                myString919 = myString919.Replace("[", " ");
                                myString919 = myString919.Replace("]", " ");
                                myString919 = myString919.Replace("with", "");
                                myString919 = myString919.Replace("caller", "");
                               
                                myString919 = myString919 + Environment.NewLine + result47;
                            }








                            //For EXEC command

                            if (myString919.Contains("execute") == true)
                            {
                                string sline = "";
                                string calls = "";
                                System.IO.StringReader reader1 = new System.IO.StringReader(myString919);
                                while ((sline = reader1.ReadLine()) != null)
                                {
                                    if (sline.Contains("execute") == true)
                                    {
                                        string[] ssss1;
                                        string[] delimiterChars12s = { " " };


                                        ssss1 = sline.Split(delimiterChars12s, System.StringSplitOptions.RemoveEmptyEntries);

                                        sline = ssss1[0].Replace("execute", "call");
                                        sline = sline + " " + ssss1[1] + " ";
                                        sline = sline + "(" + ssss1[2] + " ";
                                        sline = sline + ")";

                                    }


                                    calls = calls + sline + Environment.NewLine;
                                }

                                myString919 = calls;


                            }
                            if (myString919.Contains("exec") == true)
                            {
                                string sline = "";
                                string calls = "";
                                System.IO.StringReader reader1 = new System.IO.StringReader(myString919);
                                while ((sline = reader1.ReadLine()) != null)
                                {
                                    if (sline.Contains("exec") == true)
                                    {
                                        string[] ssss1;
                                        string[] delimiterChars12s = { " " };


                                        ssss1 = sline.Split(delimiterChars12s, System.StringSplitOptions.RemoveEmptyEntries);

                                        sline = ssss1[0].Replace("exec", "call");
                                        sline = sline + " " + ssss1[1] + " ";
                                        sline = sline + "(" + ssss1[2] + " ";
                                        sline = sline + ")";

                                    }


                                    calls = calls + sline + Environment.NewLine;
                                }

                                myString919 = calls;


                            }





                            //Change from MSSQL to mysql syntax like @,datetime

                            myString919 = myString919.Replace("@", " ");
                            myString919 = myString919.Replace(".", "");


                            myString919 = myString919.Replace("[", "`");
                            myString919 = myString919.Replace("]", "`");

                            myString919 = myString919.Replace("bit", "tinyint");
                            myString919 = myString919.Replace("datetime", "datetime(3)");
                            myString919 = myString919.Replace("float", "double");
                            myString919 = myString919.Replace("image", "longblog");
                            myString919 = myString919.Replace("money", "decimal(15,4)");
                            myString919 = myString919.Replace("ntext", "longtext");
                            myString919 = myString919.Replace("nvarchar(max)", "longtext");
                            myString919 = myString919.Replace("rowversion", "binary(8)");
                            myString919 = myString919.Replace("smalldatetime", "datetime");

                            myString919 = myString919.Replace("smallmoney", "decimal(6,4)");
                            myString919 = Regex.Replace(myString919, @"\btext\b", "longtext");
                            myString919 = myString919.Replace("timestamp", "binary(8)");
                            myString919 = myString919.Replace("tinyint", "tinyint unsigned");
                            myString919 = myString919.Replace("uniqueidentifier", "char(16)");
                            myString919 = myString919.Replace("varbinary(max)", "longblob");
                            myString919 = myString919.Replace("varchar(max)", "longtext");
                            myString919 = myString919.Replace("xml", "longtext");
                            myString919 = myString919.Replace("datediff", "timestampdiff");
                            myString919 = myString919.Replace("getutcdate()", "utc_timestamp()");
                            myString919 = myString919.Replace("isnull", "ifnull");
                            myString919 = Regex.Replace(myString919, @"\blen\b", "length");
                            myString919 = Regex.Replace(myString919, @"\bstuff\b", "insert");

                            myString919 = myString919.Replace("indentity", "auto_increment");

                            myString919 = myString919.Replace("primary key clustered", "primary key");

                            if (myString919.Contains("else if") == true)
                            {
                                myString919 = myString919.Replace("else if", "elseif");
                            }

                            myString919 = Regex.Replace(myString919, @"\bgo\b", string.Empty);
                            myString919 = myString919.Replace("identity", "auto_increment");

                            myString919 = myString919.Replace("break", "");

                            myString919 = myString919.Replace("break;", "");
                            myString919 = myString919.Replace("continue", "");
                            myString919 = myString919.Replace("continue;", "");
                            myString919 = myString919.Replace("return", "# return");
                            myString919 = myString919.Replace("return;", "# return");

                            //### End Try

                            if (myString919.Contains("begin try") && myString919.Contains("end catch"))
                            {

                                int firstOccur = myString919.LastIndexOf("begin try");
                                int secondOccur = myString919.IndexOf("end catch");
                                try
                                {
                                    myString919 = myString919.Remove(firstOccur, secondOccur - firstOccur);
                                }
                                catch (Exception ex)
                                {
                                    conversion_error(ssx23, ex);
                                    continue;
                                }
                                myString919 = myString919.Replace("end catch", string.Empty);
                            }


                            // check for @@error atttribute


                            if (myString919.Contains("@@error") || myString919.Contains("rowcount"))
                            {
                                continue;
                            }








                            if (myString919.Contains("transaction") == true)
                            {

                                myString919 = myString919.Replace("print", " select");

                                System.IO.StringReader readertrans = new System.IO.StringReader(myString919);
                                int counttrans = 0;
                                string rescounttemp = "";
                                string linetrans;

                                while ((linetrans = readertrans.ReadLine()) != null)
                                {
                                    int countinsi = 0;
                                    foreach (char v4 in linetrans)
                                    {
                                        if (!Char.IsWhiteSpace(v4))
                                        {
                                            countinsi++;
                                        }
                                    }

                                    if (linetrans.Contains("create") == false && countinsi != 0)
                                    {
                                        if (linetrans.Contains("begin") == false)
                                        {
                                            while ((linetrans = readertrans.ReadLine()) != null)
                                            {
                                                int counti = 0;
                                                foreach (char space in linetrans)
                                                {
                                                    if (!Char.IsWhiteSpace(space))
                                                    {
                                                        counti++;
                                                    }


                                                }
                                                if (counti != 0)
                                                {

                                                    if (counttrans == 0 && linetrans.Contains("begin") == true)
                                                    {
                                                        counttrans = counttrans + 1;
                                                    }

                                                    else if (linetrans.Contains("begin transaction") || linetrans.Contains("begin tran"))
                                                    {
                                                        linetrans = linetrans.Remove(0);
                                                        linetrans = linetrans + "start transaction;";
                                                    }
                                                    else if (linetrans.Contains("inserted") || linetrans.Contains("deleted"))
                                                    {

                                                        linetrans = "#" + linetrans;
                                                    }
                                                    else if (linetrans.Contains("commit transaction") || linetrans.Contains("commit tran") || linetrans.Contains("commit"))
                                                    {
                                                        linetrans = linetrans.Remove(0);
                                                        linetrans = linetrans + "commit;";
                                                    }
                                                    else if (linetrans.Contains("rollback"))
                                                    {
                                                        linetrans = linetrans.Remove(0);
                                                        linetrans = linetrans + "rollback;";
                                                    }
                                                    rescounttemp = rescounttemp + linetrans + Environment.NewLine;


                                                   
                                                }
                                            }


                                        }


                                    }
                                    rescounttemp = rescounttemp + linetrans + Environment.NewLine;

                                }
                                    rescounttemp = rescounttemp + "" + Environment.NewLine;


                                    myString919 = rescounttemp;

                                }//transaction end
                                myString919 = myString919.Replace("small money", "decimal(10,4)");
                                myString919 = myString919.Replace("uniqueidentifier", "binary(16)");

                                myString919 = myString919.Replace("sysname", "char(256)");
                                myString919 = myString919.Replace("money", "decimal(19,4)");


                                myString919 = myString919.Replace("smalldatetime", "datetime");



                                myString919 = Regex.Replace(myString919, @"\binput\b", "");


                                myString919 = Regex.Replace(myString919, @"\boutput\b", "");
                                myString919 = Regex.Replace(myString919, @"\bout\b", "");



                                System.IO.StringReader reader = new System.IO.StringReader(myString919);
                                string result = "";
                                string line;
                                while ((line = reader.ReadLine()) != null)
                                {
                                    result = result + line + Environment.NewLine;

                                }

                                if (result.Contains("cursor") == true)
                                {
                                    result = result.Replace("next from", " ");
                                }
                                myString919 = result;


                                myString919 = myString919.Replace("print", "select ");






                                //check math with begin while and end while




                                Stack sresult112 = new Stack();


                                System.IO.StringReader readerv2 = new System.IO.StringReader(myString919);
                                string resultresultvar2 = "";
                                string liner2;
                                string montemp = "";
                                while ((liner2 = readerv2.ReadLine()) != null)
                                {
                                    int counti = 0;
                                    foreach (char space in liner2)
                                    {
                                        if (!Char.IsWhiteSpace(space))
                                        {
                                            counti++;
                                        }
                                    }

                                    
                                        if (liner2.Contains("create") == false && counti != 0)
                                    {

                                    //checking if block
                                    if (((liner2.Contains("if") == true) && (liner2.Contains("else") == false)) || montemp == "if")
                                    {
                                        resultresultvar2 = resultresultvar2 + liner2;
                                        while ((liner2 = readerv2.ReadLine()) != null)
                                        {
                                            if (liner2.Contains("begin") == true)
                                            {
                                                liner2 = liner2.Replace("begin", "then");
                                                string sn = "end if;";
                                                sresult112.Push(sn);
                                            }
                                            else if (liner2.Contains("end") == true)
                                            {
                                                liner2 = liner2.Replace("end", "");

                                                break;
                                            }
                                            else if (liner2.Contains("else") == true || liner2.Contains("if") == true || liner2.Contains("elseif") == true)
                                            {

                                                break;
                                            }
                                            else if ((liner2.Contains(";") == false))
                                            {
                                                if (liner2.Contains("while") == true)
                                                {
                                                    break;
                                                }
                                            }

                                            resultresultvar2 = resultresultvar2 + liner2 + Environment.NewLine;
                                        }


                                    }
                                    else if (liner2.Contains("elseif") == true)
                                    {

                                        resultresultvar2 = resultresultvar2 + liner2;
                                        while ((liner2 = readerv2.ReadLine()) != null)
                                        {
                                            int i2 = 0;
                                            foreach (char space in liner2)
                                            {
                                                if (!Char.IsWhiteSpace(space))
                                                {
                                                    i2++;
                                                }
                                            }

                                            if (i2 != 0 && liner2.Contains("begin") == true)
                                            {

                                                liner2 = liner2.Replace("begin", "then");

                                            }
                                            else if (i2 != 0 && liner2.Contains("end") == true)
                                            {
                                                liner2 = liner2.Replace("end", "");
                                                break;
                                            }
                                            else if (i2 != 0 && ((liner2.Contains(";") == false)))
                                            {
                                                if (liner2.Contains("if") == true)
                                                {
                                                    break;
                                                }
                                            }
                                            resultresultvar2 = resultresultvar2 + liner2 + Environment.NewLine;
                                        }


                                    }





                                    //checking while block
                                    if (liner2 != null && liner2.Contains("while") == true)
                                    {
                                        resultresultvar2 = resultresultvar2 + liner2;
                                        while ((liner2 = readerv2.ReadLine()) != null)
                                        {

                                            int i2 = 0;
                                            foreach (char space in liner2)
                                            {
                                                if (!Char.IsWhiteSpace(space))
                                                {
                                                    i2++;
                                                }
                                            }

                                            if (i2 != 0 && liner2.Contains("begin") == true)
                                            {
                                                liner2 = liner2.Replace("begin", "do");
                                                string somecharacter = "end while;";
                                                sresult112.Push(somecharacter);
                                            }
                                            if (i2 != 0 && liner2.Contains("end") == true)
                                            {
                                                liner2 = liner2.Replace("end", "");
                                                liner2 = liner2 + sresult112.Pop();
                                                break;
                                            }
                                            else if (i2 != 0 && liner2.Contains("if") == true)
                                            {
                                                montemp = "if";
                                                liner2 = liner2 + Environment.NewLine;
                                                break;
                                            }
                                            if (i2 != 0)
                                            {
                                                resultresultvar2 = resultresultvar2 + liner2 + Environment.NewLine;
                                            }
                                        }
                                       


                                    }






                                    //checking else block

                                    if (liner2 != null && ((liner2.Contains("else") == true)) && (liner2.Contains("if") == false))
                                    {
                                        resultresultvar2 = resultresultvar2 + "else";
                                        while ((liner2 = readerv2.ReadLine()) != null)
                                        {
                                            int i2 = 0;
                                            foreach (char space in liner2)
                                            {
                                                if (!Char.IsWhiteSpace(space))
                                                {
                                                    i2++;
                                                }
                                            }

                                            if (i2 != 0 && liner2.Contains("begin") == true)
                                            {
                                                liner2 = liner2.Replace("begin", "");

                                            }
                                            else if (i2 != 0 && liner2.Contains("end") == true)
                                            {
                                                liner2 = liner2.Replace("end", "");
                                                liner2 = liner2 + sresult112.Pop();
                                                break;
                                            }
                                            else if (i2 != 0 && liner2.Contains("if") == true)
                                            {
                                                break;
                                            }
                                            resultresultvar2 = resultresultvar2 + liner2 + Environment.NewLine;
                                        }


                                    }









                                }
                                      resultresultvar2 = resultresultvar2 + liner2 + Environment.NewLine;
                                }
                                int lengthprint = resultresultvar2.IndexOf("begin");
                                string res = resultresultvar2;
                                res = res.Remove(0, lengthprint);

                                if (res.Contains("return") == true)
                                {
                                    res = res.Replace("return", "# return");
                                }
                                if (res.Contains("return;") == true)
                                {
                                    res = res.Replace("return;", "# return;");

                                }
                                resultresultvar2 = resultresultvar2.Remove(lengthprint);
                                if (resultresultvar2.Contains("as;") == true)
                                {
                                    resultresultvar2 = resultresultvar2.Replace("as;", "");

                                }
                                else
                                {
                                    resultresultvar2 = resultresultvar2.Replace("as", "");
                                }
                                resultresultvar2 = resultresultvar2.Replace(";", "");


                                resultresultvar2 = resultresultvar2 + Environment.NewLine + res;



                                readerv2.ReadToEnd();

                                if (ms.State == ConnectionState.Open)
                                    ms.Close();

                                try
                                {

                                    string mys1 = " server='" + host + "'; database='" + destdb_name.Text.TrimEnd() + "';Port='" + connection_check.mysqlport + "'; uid='" + user +
                                                 "'; pwd='" + pwd + "';";
                                    MySqlConnection myConn = new MySqlConnection(mys1);
                                    myConn.Open();
                                    MySqlCommand cmdtrigger = new MySqlCommand();
                                    cmdtrigger.Connection = myConn;
                                    cmdtrigger.CommandText = resultresultvar2;
                                    cmdtrigger.ExecuteNonQuery();
                                    myConn.Close();

                                }
                                catch (MySql.Data.MySqlClient.MySqlException ex)
                                {
                                    conversion_error(ssx23, ex);
                                }

                                resultresultvar2 = "";
                            





                            }
                            catch (Exception ex)
                            {
                                conversion_error(proced[pr].ToString(), ex);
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
