using System;
using System.Windows.Forms;
using MySql.Data.MySqlClient;

namespace MsSqlToMySql
{
    public partial class Manual_Process
    {
        public void Drop_database()
        {
            String conString = "server='" + Mysql_servername.Text.Replace("'", "''") + "';userid='" + Mysql_username.Text.Replace("'", "''") + "';password='" + Mysql_Password.Text.Replace("'", "''") + "';Port='" + connection_check.mysqlport + "';Connection LifeTime=0;";
            String database = "`" + destdb_name.Text.TrimEnd(new Char[] { }).Replace("`", "``") + "`";
            try
            {
                MySqlConnection con = new MySqlConnection(conString);
                con.Open();
                new MySqlCommand("DROP DATABASE " + database, con).ExecuteNonQuery();
                new MySqlCommand("CREATE DATABASE " + database, con).ExecuteNonQuery();
                con.Close();
            }
            catch (MySqlException)
            {
                db_lock_exist = 1;
            }
            while (!(wait_obj.IsHandleCreated && wait_obj.Visible))
            {
                System.Threading.Thread.Sleep(50);
            }
            wait_obj.Invoke((MethodInvoker)delegate { wait_obj.Close(); });
        }
    }
}
