using System.Collections;

namespace MsSqlToMySql
{
    partial class Manual_Process
    {
        int value_verify_stop;
        int values_verify;
        int stop;
        int counter;
        string msg = "";
        int fn_no;
        int error_msg_intrrupt;
        int error_msg_delete_db;
        string error_msg_failed = "";
        int server_stopped;
        int values_tb;
        int Defination_counter;
        int db_lock_exist;
        int window_auth_value = 1;
        int sql_auth_value = 2;
        ArrayList listtable;
        Please_Wait wait_obj = new Please_Wait();

        private System.ComponentModel.IContainer components = null;

        public Manual_Process()
        {
            InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.label1 = new System.Windows.Forms.Label();
            this.MsServer = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.sqlname = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.sqluser = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.sqlpass = new System.Windows.Forms.TextBox();
            this.btnconnect = new System.Windows.Forms.Button();
            this.label9 = new System.Windows.Forms.Label();
            this.lstdb = new System.Windows.Forms.ListBox();
            this.label10 = new System.Windows.Forms.Label();
            this.chktb = new System.Windows.Forms.CheckedListBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.label11 = new System.Windows.Forms.Label();
            this.Mysql_servername = new System.Windows.Forms.TextBox();
            this.label12 = new System.Windows.Forms.Label();
            this.Mysql_port = new System.Windows.Forms.TextBox();
            this.label13 = new System.Windows.Forms.Label();
            this.Mysql_username = new System.Windows.Forms.TextBox();
            this.label14 = new System.Windows.Forms.Label();
            this.Mysql_Password = new System.Windows.Forms.TextBox();
            this.label15 = new System.Windows.Forms.Label();
            this.destdb_name = new System.Windows.Forms.TextBox();
            this.radioButton1 = new System.Windows.Forms.RadioButton();
            this.radioButton2 = new System.Windows.Forms.RadioButton();
            this.chkview = new System.Windows.Forms.CheckBox();
            this.chkdefination = new System.Windows.Forms.CheckBox();
            this.chkskipindex = new System.Windows.Forms.CheckBox();
            this.chkprocedure = new System.Windows.Forms.CheckBox();
            this.Table_Count = new System.Windows.Forms.Label();
            this.lblProg = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.progressBar1 = new System.Windows.Forms.ProgressBar();
            this.progressBar2 = new System.Windows.Forms.ProgressBar();
            this.button4 = new System.Windows.Forms.Button();
            this.button5 = new System.Windows.Forms.Button();
            this.btnconvert = new System.Windows.Forms.Button();
            this.Back_btn = new System.Windows.Forms.Button();
            this.label6 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.Window_Auth = new System.Windows.Forms.Label();
            this.sqlvalue = new System.Windows.Forms.Label();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.MsServer);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.sqlname);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.sqluser);
            this.groupBox1.Controls.Add(this.label5);
            this.groupBox1.Controls.Add(this.sqlpass);
            this.groupBox1.Controls.Add(this.btnconnect);
            this.groupBox1.Controls.Add(this.label9);
            this.groupBox1.Controls.Add(this.lstdb);
            this.groupBox1.Controls.Add(this.label10);
            this.groupBox1.Controls.Add(this.chktb);
            this.groupBox1.Location = new System.Drawing.Point(12, 12);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(350, 430);
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Source: MS SQL Server";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(10, 27);
            this.label1.Name = "label1";
            this.label1.Text = "Server (Windows sign-in):";
            // 
            // MsServer
            // 
            this.MsServer.Location = new System.Drawing.Point(170, 24);
            this.MsServer.Name = "MsServer";
            this.MsServer.Size = new System.Drawing.Size(168, 20);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(10, 57);
            this.label2.Name = "label2";
            this.label2.Text = "Server (SQL Server sign-in):";
            // 
            // sqlname
            // 
            this.sqlname.Location = new System.Drawing.Point(170, 54);
            this.sqlname.Name = "sqlname";
            this.sqlname.Size = new System.Drawing.Size(168, 20);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(10, 87);
            this.label3.Name = "label3";
            this.label3.Text = "Login:";
            // 
            // sqluser
            // 
            this.sqluser.Location = new System.Drawing.Point(170, 84);
            this.sqluser.Name = "sqluser";
            this.sqluser.Size = new System.Drawing.Size(168, 20);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(10, 117);
            this.label5.Name = "label5";
            this.label5.Text = "Password:";
            // 
            // sqlpass
            // 
            this.sqlpass.Location = new System.Drawing.Point(170, 114);
            this.sqlpass.Name = "sqlpass";
            this.sqlpass.PasswordChar = '*';
            this.sqlpass.Size = new System.Drawing.Size(168, 20);
            // 
            // btnconnect
            // 
            this.btnconnect.Location = new System.Drawing.Point(248, 144);
            this.btnconnect.Name = "btnconnect";
            this.btnconnect.Size = new System.Drawing.Size(90, 25);
            this.btnconnect.Text = "Connect";
            this.btnconnect.Click += new System.EventHandler(this.btnconnect_Click);
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(10, 178);
            this.label9.Name = "label9";
            this.label9.Text = "Database:";
            // 
            // lstdb
            // 
            this.lstdb.Location = new System.Drawing.Point(13, 196);
            this.lstdb.Name = "lstdb";
            this.lstdb.Size = new System.Drawing.Size(325, 82);
            this.lstdb.SelectedIndexChanged += new System.EventHandler(this.lstdb_SelectedIndexChanged);
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(10, 284);
            this.label10.Name = "label10";
            this.label10.Text = "Tables:";
            // 
            // chktb
            // 
            this.chktb.CheckOnClick = true;
            this.chktb.Location = new System.Drawing.Point(13, 302);
            this.chktb.Name = "chktb";
            this.chktb.Size = new System.Drawing.Size(325, 118);
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.label11);
            this.groupBox2.Controls.Add(this.Mysql_servername);
            this.groupBox2.Controls.Add(this.label12);
            this.groupBox2.Controls.Add(this.Mysql_port);
            this.groupBox2.Controls.Add(this.label13);
            this.groupBox2.Controls.Add(this.Mysql_username);
            this.groupBox2.Controls.Add(this.label14);
            this.groupBox2.Controls.Add(this.Mysql_Password);
            this.groupBox2.Controls.Add(this.label15);
            this.groupBox2.Controls.Add(this.destdb_name);
            this.groupBox2.Controls.Add(this.radioButton1);
            this.groupBox2.Controls.Add(this.radioButton2);
            this.groupBox2.Controls.Add(this.chkview);
            this.groupBox2.Controls.Add(this.chkdefination);
            this.groupBox2.Controls.Add(this.chkskipindex);
            this.groupBox2.Controls.Add(this.chkprocedure);
            this.groupBox2.Location = new System.Drawing.Point(374, 12);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(350, 430);
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Destination: MySQL";
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(10, 27);
            this.label11.Name = "label11";
            this.label11.Text = "Server:";
            // 
            // Mysql_servername
            // 
            this.Mysql_servername.Location = new System.Drawing.Point(170, 24);
            this.Mysql_servername.Name = "Mysql_servername";
            this.Mysql_servername.Size = new System.Drawing.Size(168, 20);
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(10, 57);
            this.label12.Name = "label12";
            this.label12.Text = "Port:";
            // 
            // Mysql_port
            // 
            this.Mysql_port.Location = new System.Drawing.Point(170, 54);
            this.Mysql_port.Name = "Mysql_port";
            this.Mysql_port.Size = new System.Drawing.Size(168, 20);
            this.Mysql_port.Text = "3306";
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(10, 87);
            this.label13.Name = "label13";
            this.label13.Text = "User:";
            // 
            // Mysql_username
            // 
            this.Mysql_username.Location = new System.Drawing.Point(170, 84);
            this.Mysql_username.Name = "Mysql_username";
            this.Mysql_username.Size = new System.Drawing.Size(168, 20);
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(10, 117);
            this.label14.Name = "label14";
            this.label14.Text = "Password:";
            // 
            // Mysql_Password
            // 
            this.Mysql_Password.Location = new System.Drawing.Point(170, 114);
            this.Mysql_Password.Name = "Mysql_Password";
            this.Mysql_Password.PasswordChar = '*';
            this.Mysql_Password.Size = new System.Drawing.Size(168, 20);
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(10, 147);
            this.label15.Name = "label15";
            this.label15.Text = "New database:";
            // 
            // destdb_name
            // 
            this.destdb_name.Location = new System.Drawing.Point(170, 144);
            this.destdb_name.Name = "destdb_name";
            this.destdb_name.Size = new System.Drawing.Size(168, 20);
            // 
            // radioButton1
            // 
            this.radioButton1.AutoSize = true;
            this.radioButton1.Location = new System.Drawing.Point(13, 184);
            this.radioButton1.Name = "radioButton1";
            this.radioButton1.Text = "Table names with schema (dbo.table)";
            // 
            // radioButton2
            // 
            this.radioButton2.AutoSize = true;
            this.radioButton2.Checked = true;
            this.radioButton2.Location = new System.Drawing.Point(13, 210);
            this.radioButton2.Name = "radioButton2";
            this.radioButton2.Text = "Table names only (table)";
            // 
            // chkview
            // 
            this.chkview.AutoSize = true;
            this.chkview.Location = new System.Drawing.Point(13, 250);
            this.chkview.Name = "chkview";
            this.chkview.Text = "Convert views";
            // 
            // chkdefination
            // 
            this.chkdefination.AutoSize = true;
            this.chkdefination.Location = new System.Drawing.Point(13, 276);
            this.chkdefination.Name = "chkdefination";
            this.chkdefination.Text = "Definition only";
            // 
            // chkskipindex
            // 
            this.chkskipindex.AutoSize = true;
            this.chkskipindex.Location = new System.Drawing.Point(13, 302);
            this.chkskipindex.Name = "chkskipindex";
            this.chkskipindex.Text = "Skip index";
            // 
            // chkprocedure
            // 
            this.chkprocedure.AutoSize = true;
            this.chkprocedure.Location = new System.Drawing.Point(13, 328);
            this.chkprocedure.Name = "chkprocedure";
            this.chkprocedure.Text = "Convert stored procedures";
            // 
            // Table_Count
            // 
            this.Table_Count.AutoSize = true;
            this.Table_Count.Location = new System.Drawing.Point(12, 452);
            this.Table_Count.Name = "Table_Count";
            // 
            // lblProg
            // 
            this.lblProg.AutoSize = true;
            this.lblProg.Location = new System.Drawing.Point(12, 474);
            this.lblProg.Name = "lblProg";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(12, 496);
            this.label4.Name = "label4";
            // 
            // progressBar1
            // 
            this.progressBar1.Location = new System.Drawing.Point(374, 450);
            this.progressBar1.Name = "progressBar1";
            this.progressBar1.Size = new System.Drawing.Size(350, 18);
            this.progressBar1.Visible = false;
            // 
            // progressBar2
            // 
            this.progressBar2.Location = new System.Drawing.Point(374, 474);
            this.progressBar2.Name = "progressBar2";
            this.progressBar2.Size = new System.Drawing.Size(350, 18);
            this.progressBar2.Visible = false;
            // 
            // button4
            // 
            this.button4.Location = new System.Drawing.Point(12, 524);
            this.button4.Name = "button4";
            this.button4.Size = new System.Drawing.Size(90, 27);
            this.button4.Text = "Skip table";
            this.button4.Visible = false;
            this.button4.Click += new System.EventHandler(this.button4_Click);
            // 
            // button5
            // 
            this.button5.Location = new System.Drawing.Point(108, 524);
            this.button5.Name = "button5";
            this.button5.Size = new System.Drawing.Size(90, 27);
            this.button5.Text = "Stop";
            this.button5.Visible = false;
            this.button5.Click += new System.EventHandler(this.button5_Click);
            // 
            // btnconvert
            // 
            this.btnconvert.Location = new System.Drawing.Point(538, 524);
            this.btnconvert.Name = "btnconvert";
            this.btnconvert.Size = new System.Drawing.Size(90, 27);
            this.btnconvert.Text = "Convert";
            this.btnconvert.Click += new System.EventHandler(this.btnconvert_Click);
            // 
            // Back_btn
            // 
            this.Back_btn.Location = new System.Drawing.Point(634, 524);
            this.Back_btn.Name = "Back_btn";
            this.Back_btn.Size = new System.Drawing.Size(90, 27);
            this.Back_btn.Text = "Back";
            this.Back_btn.Click += new System.EventHandler(this.Back_btn_Click);
            // 
            // label6, label7, label8, Window_Auth, sqlvalue: hidden flags
            // 
            this.label6.Name = "label6";
            this.label6.Visible = false;
            this.label7.Name = "label7";
            this.label7.Visible = false;
            this.label8.Name = "label8";
            this.label8.Visible = false;
            this.Window_Auth.Name = "Window_Auth";
            this.Window_Auth.Visible = false;
            this.sqlvalue.Name = "sqlvalue";
            this.sqlvalue.Visible = false;
            // 
            // Manual_Process
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(736, 563);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.Table_Count);
            this.Controls.Add(this.lblProg);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.progressBar1);
            this.Controls.Add(this.progressBar2);
            this.Controls.Add(this.button4);
            this.Controls.Add(this.button5);
            this.Controls.Add(this.btnconvert);
            this.Controls.Add(this.Back_btn);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.Window_Auth);
            this.Controls.Add(this.sqlvalue);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "Manual_Process";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "MS SQL To MySQL";
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox MsServer;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox sqlname;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox sqluser;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox sqlpass;
        private System.Windows.Forms.Button btnconnect;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.ListBox lstdb;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.CheckedListBox chktb;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.TextBox Mysql_servername;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.TextBox Mysql_port;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.TextBox Mysql_username;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.TextBox Mysql_Password;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.TextBox destdb_name;
        private System.Windows.Forms.RadioButton radioButton1;
        private System.Windows.Forms.RadioButton radioButton2;
        private System.Windows.Forms.CheckBox chkview;
        private System.Windows.Forms.CheckBox chkdefination;
        private System.Windows.Forms.CheckBox chkskipindex;
        private System.Windows.Forms.CheckBox chkprocedure;
        private System.Windows.Forms.Label Table_Count;
        private System.Windows.Forms.Label lblProg;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.ProgressBar progressBar1;
        private System.Windows.Forms.ProgressBar progressBar2;
        private System.Windows.Forms.Button button4;
        private System.Windows.Forms.Button button5;
        private System.Windows.Forms.Button btnconvert;
        private System.Windows.Forms.Button Back_btn;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label Window_Auth;
        private System.Windows.Forms.Label sqlvalue;
    }
}
