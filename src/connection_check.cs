/*
 * Holds a set of values in static fields and exposes each one through a public static property
 * whose getter returns the field and whose setter stores the incoming value unchanged. Because
 * everything is static, one copy is shared by every caller in the process, so a value set anywhere
 * is seen everywhere until it is set again. Nothing is checked on set: null strings, null lists
 * and negative or zero ints are all stored as given. A property read before any set returns the
 * field's default, which is 0 for the ints and null for the strings and lists.
 */
namespace MsSqlToMySql
{
    /// <summary>
    /// The class is not declared static, but it has no instance members, so creating an instance
    /// gives access to nothing the static properties don't already give.
    /// </summary>
    class connection_check
    {
        /// <summary>
        /// These are the backing fields for the properties below, and within this class each is
        /// read and written only through its matching property.
        /// </summary>
        static int message;
        static int constraint;
        static string sqlname;
        static string sqlpass;
        static string sqlvalues;
        static string windowsvalues;
        static string Mysql_PortNo;
        static string db_name;
        static int view_count;
        /// <summary>
        /// The lists are stored by reference, so a change made through a list returned by a getter
        /// is seen by every other reader of that property.
        /// </summary>
        static System.Collections.ArrayList View_values;
        static System.Collections.ArrayList View_According_To_Table;
        static string MsServer;
        static string SqlServer;
        static int st_pro;
        static int plz_wait;

        public static int message_value
        {
            set
            {
                message = value;
            }
            get
            {
                return message;
            }
        }
        public static int constraint_value
        {
            set
            {
                constraint = value;
            }
            get
            {
                return constraint;
            }
        }
        public static string sqlusername
        {
            set
            {
                sqlname = value;
            }
            get
            {
                return sqlname;
            }
        }
        /// <summary>
        /// The password is kept as an ordinary string in a static field for the life of the
        /// process, or until it is overwritten.
        /// </summary>
        public static string sqlpassword
        {
            set
            {
                sqlpass = value;
            }
            get
            {
                return sqlpass;
            }
        }
        public static string sql_values_authentication
        {
            set
            {
                sqlvalues = value;
            }
            get
            {
                return sqlvalues;
            }
        }
        public static string Windows_values_authentication
        {
            set
            {
                windowsvalues = value;
            }
            get
            {
                return windowsvalues;
            }
        }
        public static string mysqlport
        {
            set
            {
                Mysql_PortNo = value;
            }
            get
            {
                return Mysql_PortNo;
            }
        }
        public static string Database_name
        {
            set
            {
                db_name = value;
            }
            get
            {
                return db_name;
            }
        }
        /// <summary>
        /// This count is stored separately from View_ArrayList, and nothing here keeps the two in
        /// step, so it need not equal View_ArrayList.Count.
        /// </summary>
        public static int total_views
        {
            set
            {
                view_count = value;
            }
            get
            {
                return view_count;
            }

        }
        /// <summary>
        /// Null can be set, and a later get then returns null, so using Count or an index on the
        /// result would throw a NullReferenceException.
        /// </summary>
        public static System.Collections.ArrayList View_ArrayList
        {
            set
            {
                View_values = value;
            }
            get
            {
                return View_values;
            }
        }
        public static System.Collections.ArrayList View_According_ArrayList
        {
            set
            {
                View_According_To_Table = value;
            }
            get
            {
                return View_According_To_Table;
            }
        }
        public static string Window_Server
        {
            set
            {
                MsServer = value;
            }
            get
            {
                return MsServer;
            }
        }
        public static string Sql_Server
        {
            set
            {
                SqlServer = value;
            }
            get
            {
                return SqlServer;
            }
        }
        public static int st_properties
        {
            set
            {
                st_pro = value;
            }
            get
            {
                return st_pro;
            }
        }
        /// <summary>
        /// Like the other int properties, any int value is accepted, so what a given value means is
        /// decided by the code that sets and reads it.
        /// </summary>
        public static int plz_wait_properties
        {
            set
            {
                plz_wait = value;
            }
            get
            {
                return plz_wait;
            }

        }
    }
}
