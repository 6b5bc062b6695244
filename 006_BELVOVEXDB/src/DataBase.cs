/*
 * DataBase runs ADO.NET commands against SQL Server with a connection string built from five
 * public static fields, which Api.Init fills from the config. Each call creates its own
 * SqlConnection, runs one statement and disposes it; no transaction spans two calls. The overloads
 * differ only in how parameters arrive: none, a Hashtable, paired ArrayLists, or one to three
 * name/value string pairs, and every parameter is bound as VarChar. GetDataTable returns rows,
 * GetField and GetRowCount return a single value, and ExecuteSQL returns the affected row count.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Collections;

namespace BELVOVEX.DB
{
    public static class DataBase
    {
        /// <summary>
        /// These are null until Api.Init assigns them; only _database has an initial value.
        /// </summary>
        public static string _serverip;
        public static string _serverport;
        public static string _serverid;
        public static string _serverpwd;
        public static string _database = "ZalnotixOA";

        public static string GetConnStr()
        {
            string strConnectionString = null;
            // The server part joins IP and port with a comma, the SQL Server syntax for an
            // explicit port. Values are concatenated without escaping, so a ';' inside any value
            // would be read as a separator. With Persist Security Info=False, the password is not
            // kept in ConnectionString after the connection opens.
            strConnectionString = "Persist Security Info=False;User ID=" + _serverid + ";pwd=" + _serverpwd + ";server=" + _serverip + "," + _serverport + ";database=" + _database;

            return strConnectionString;
        }

        public static string GetDate()
        {
            // Uses the database server's clock, not the local one. The text from GetField is
            // parsed with the current culture and reformatted as yyyy-MM-dd.
            return Convert.ToDateTime(GetField("select getdate()")).ToString("yyyy-MM-dd");
        }
        public static DateTime GetTime()
        {
            // If GetField returns "", Convert.ToDateTime throws FormatException.
            return Convert.ToDateTime(GetField("select getdate()"));
        }
        public static DataTable GetDataTable(string sqlstr)
        {
            SqlConnection sqlcon = new SqlConnection(GetConnStr());
            SqlDataAdapter sqldap = new SqlDataAdapter(sqlstr, sqlcon);
            DataTable ds = new DataTable();
            // Fill opens the closed connection itself and closes it again afterwards, so no
            // explicit Open is needed.
            sqldap.Fill(ds);
            sqlcon.Dispose();
            return ds;
        }
        public static DataTable GetDataTable(string sqlstr, Hashtable ht)
        {
            SqlConnection sqlcon = new SqlConnection(GetConnStr());
            SqlCommand sqlcmd = new SqlCommand(sqlstr, sqlcon);
            foreach (DictionaryEntry dic in ht)
            {
                // Each key must be the placeholder as written in the SQL, such as "@productNo".
                // Each value goes through ToString, so a null value throws NullReferenceException.
                SqlParameter prc = sqlcmd.Parameters.Add(dic.Key.ToString(), SqlDbType.VarChar);
                prc.Value = dic.Value.ToString();
            }
            SqlDataAdapter sqldap = new SqlDataAdapter(sqlcmd);
            DataTable ds = new DataTable();
            sqldap.Fill(ds);
            sqlcmd.Dispose();
            sqlcon.Dispose();
            return ds;
        }
        public static DataTable GetDataTable(string sqlstr, string p, string pv)
        {
            SqlConnection sqlcon = new SqlConnection(GetConnStr());
            SqlCommand sqlcmd = new SqlCommand(sqlstr, sqlcon);
            // Binds a single named parameter; pv is passed as is, so a null value is sent without
            // a type conversion.
            SqlParameter prc = sqlcmd.Parameters.Add(p, SqlDbType.VarChar);
            prc.Value = pv;
            SqlDataAdapter sqldap = new SqlDataAdapter(sqlcmd);
            DataTable ds = new DataTable();
            sqldap.Fill(ds);
            sqlcmd.Dispose();
            sqlcon.Dispose();
            return ds;
        }
        public static DataTable GetDataTable(string sqlstr, string p1, string pv1, string p2, string pv2)
        {
            SqlConnection sqlcon = new SqlConnection(GetConnStr());
            SqlCommand sqlcmd = new SqlCommand(sqlstr, sqlcon);
            SqlParameter prc = sqlcmd.Parameters.Add(p1, SqlDbType.VarChar);
            prc.Value = pv1;
            SqlParameter prc1 = sqlcmd.Parameters.Add(p2, SqlDbType.VarChar);
            prc1.Value = pv2;
            SqlDataAdapter sqldap = new SqlDataAdapter(sqlcmd);
            DataTable ds = new DataTable();
            sqldap.Fill(ds);
            sqlcmd.Dispose();
            sqlcon.Dispose();
            return ds;
        }
        public static DataTable GetDataTable(string sqlstr, string p1, string pv1, string p2, string pv2, string p3, string pv3)
        {
            SqlConnection sqlcon = new SqlConnection(GetConnStr());
            SqlCommand sqlcmd = new SqlCommand(sqlstr, sqlcon);
            SqlParameter prc = sqlcmd.Parameters.Add(p1, SqlDbType.VarChar);
            prc.Value = pv1;
            SqlParameter prc1 = sqlcmd.Parameters.Add(p2, SqlDbType.VarChar);
            prc1.Value = pv2;
            SqlParameter prc2 = sqlcmd.Parameters.Add(p3, SqlDbType.VarChar);
            prc2.Value = pv3;
            SqlDataAdapter sqldap = new SqlDataAdapter(sqlcmd);
            DataTable ds = new DataTable();
            sqldap.Fill(ds);
            sqlcmd.Dispose();
            sqlcon.Dispose();
            return ds;
        }

        public static DataTable GetDataTable(string sqlstr, int intStarId, int intMaxLen)
        {
            DataSet ds = new DataSet();
            SqlConnection sqlcon = new SqlConnection(GetConnStr());
            SqlDataAdapter myDataAdapter = new SqlDataAdapter(sqlstr, sqlcon);
            // Fill skips the first intStarId records and keeps up to intMaxLen, with the skipping
            // done on the client side. For example, 20 and 10 return rows 21 to 30, or fewer at
            // the end.
            myDataAdapter.Fill(ds, intStarId, intMaxLen, "table1");
            sqlcon.Dispose();
            myDataAdapter.Dispose();
            // Tables[0] is the table that Fill created under the name "table1".
            return ds.Tables[0];

        }
        public static DataTable GetDataTable(string sqlstr, int intStarId, int intMaxLen, Hashtable ht)
        {
            SqlConnection sqlcon = new SqlConnection(GetConnStr());
            SqlCommand sqlcmd = new SqlCommand(sqlstr, sqlcon);
            foreach (DictionaryEntry dic in ht)
            {
                SqlParameter prc = sqlcmd.Parameters.Add(dic.Key.ToString(), SqlDbType.VarChar);
                prc.Value = dic.Value.ToString();
            }
            SqlDataAdapter myDataAdapter = new SqlDataAdapter(sqlcmd);
            DataSet ds = new DataSet();
            // Same paging as the overload without parameters, with the Hashtable bound as VarChar
            // parameters first.
            myDataAdapter.Fill(ds, intStarId, intMaxLen, "table1");
            sqlcmd.Dispose();
            sqlcon.Dispose();
            myDataAdapter.Dispose();
            return ds.Tables[0];
        }
        /// <summary>
        ///获得单个字段的值，返回置为字符串。
        /// </summary>
        /// <param name="sqlstr">查询语句</param>
        /// <returns></returns>
        public static string GetField(string sqlstr)
        {
            DataSet trade = new DataSet();
            SqlConnection sqlcon = new SqlConnection(GetConnStr());
            SqlCommand sqlcmd = new SqlCommand(sqlstr, sqlcon);
            sqlcon.Open();
            // ExecuteScalar returns the first column of the first row, null when there are no
            // rows, and DBNull when the value is NULL.
            object str = sqlcmd.ExecuteScalar();
            sqlcon.Close();
            sqlcmd.Dispose();
            sqlcon.Dispose();
            try
            {
                // When str is null, the ToString call throws, and the catch turns that into "".
                // DBNull.ToString also gives "", so no rows and a NULL value both give "".
                // Exceptions from Open or ExecuteScalar above the try still propagate.
                if (str.ToString() == null)
                {
                    return "";
                }
                else
                {
                    return str.ToString();
                }
            }
            catch
            {
                return "";
            }
        }
        /// <summary>
        ///获得单个字段的值，返回置为字符串。
        /// </summary>
        /// <param name="sqlstr">查询语句</param>
        /// <param name="field">要查找的字段</param>
        /// <returns></returns>
        public static string GetField(string sqlstr, string field)
        {
            DataSet trade = new DataSet();
            SqlConnection sqlcon = new SqlConnection(GetConnStr());
            // Returns the first column of the first row of the first result, or "" when there are
            // no rows; a NULL cell gives "".
            SqlDataAdapter myDataAdapter = new SqlDataAdapter(sqlstr, sqlcon);
            myDataAdapter.Fill(trade);
            sqlcon.Dispose();
            if (trade.Tables[0].Rows.Count > 0)
            {
                return trade.Tables[0].Rows[0][0].ToString();
            }
            else
            {
                return "";
            }
        }

        public static string GetField(string sqlstr, string field, Hashtable ht)
        {
            DataSet trade = new DataSet();
            SqlConnection sqlcon = new SqlConnection(GetConnStr());
            SqlCommand sqlcmd = new SqlCommand(sqlstr, sqlcon);
            foreach (DictionaryEntry dic in ht)
            {
                SqlParameter prc = sqlcmd.Parameters.Add(dic.Key.ToString(), SqlDbType.VarChar);
                prc.Value = dic.Value.ToString();
            }
            sqlcon.Open();
            // Unlike the GetField(string) overload, a null result is tested directly rather than
            // caught; DBNull still becomes "".
            object s = sqlcmd.ExecuteScalar();
            // Dispose also closes the open connection.
            sqlcon.Dispose();
            if (s != null)
            {
                return s.ToString();
            }
            return "";
        }

        public static int GetRowCount(string sqlstr)
        {
            int flag = 0;
            SqlConnection sqlcon = new SqlConnection(GetConnStr());
            SqlCommand sqlcmd = new SqlCommand(sqlstr, sqlcon);
            sqlcon.Open();
            // Written for count(*) queries, which always return one row. If a query returns no
            // rows, ExecuteScalar gives null and this ToString throws.
            string valstr = sqlcmd.ExecuteScalar().ToString();
            // Only all-digit text is converted; anything else leaves 0. For example, "3" gives 3
            // and "-1" gives 0. Digit text above int.MaxValue, such as "3000000000", makes
            // Convert.ToInt32 throw OverflowException.
            if (IsNum(valstr))
            {
                flag = Convert.ToInt32(valstr);
            }
            sqlcon.Close();
            sqlcon.Dispose();
            return flag;
        }
        public static int GetRowCount(string strSelect, Hashtable ht)
        {
            int flag = 0;
            SqlConnection sqlcon = new SqlConnection(GetConnStr());
            SqlCommand sqlcmd = new SqlCommand(strSelect, sqlcon);
            // Same binding as in GetDataTable: keys are placeholder names and values are bound as
            // VarChar via ToString.
            foreach (DictionaryEntry dic in ht)
            {
                SqlParameter prc = sqlcmd.Parameters.Add(dic.Key.ToString(), SqlDbType.VarChar);
                prc.Value = dic.Value.ToString();
            }
            sqlcon.Open();
            string valstr = sqlcmd.ExecuteScalar().ToString();
            if (IsNum(valstr))
            {
                flag = Convert.ToInt32(valstr);
            }
            sqlcon.Close();
            sqlcon.Dispose();
            return flag;
        }
        public static int GetRowCount(string strSelect, string p, string pv)
        {
            int flag = 0;
            SqlConnection sqlcon = new SqlConnection(GetConnStr());
            SqlCommand sqlcmd = new SqlCommand(strSelect, sqlcon);
            // Single-parameter form, used by Api's work-process lookups.
            SqlParameter prc = sqlcmd.Parameters.Add(p, SqlDbType.VarChar);
            prc.Value = pv;
            sqlcon.Open();
            string valstr = sqlcmd.ExecuteScalar().ToString();
            if (IsNum(valstr))
            {
                flag = Convert.ToInt32(valstr);
            }
            sqlcon.Close();
            sqlcon.Dispose();
            return flag;
        }
        public static int GetRowCount(string strSelect, string p1, string pv1, string p2, string pv2)
        {
            int flag = 0;
            SqlConnection sqlcon = new SqlConnection(GetConnStr());
            SqlCommand sqlcmd = new SqlCommand(strSelect, sqlcon);
            // Two-parameter form, used by Api.get_upload_power.
            SqlParameter prc = sqlcmd.Parameters.Add(p1, SqlDbType.VarChar);
            prc.Value = pv1;
            SqlParameter prc1 = sqlcmd.Parameters.Add(p2, SqlDbType.VarChar);
            prc1.Value = pv2;
            sqlcon.Open();
            string valstr = sqlcmd.ExecuteScalar().ToString();
            if (IsNum(valstr))
            {
                flag = Convert.ToInt32(valstr);
            }
            sqlcon.Close();
            sqlcon.Dispose();
            return flag;
        }

        public static int ExecuteSQL(string sqlstr)
        {
            int flag = 0;
            SqlConnection sqlcon = new SqlConnection(GetConnStr());
            SqlCommand sqlcmd = new SqlCommand(sqlstr, sqlcon);
            sqlcon.Open();
            // Returns the number of rows affected, or -1 for statements that report no row count.
            flag = sqlcmd.ExecuteNonQuery();
            sqlcon.Close();
            sqlcon.Dispose();
            return flag;
        }
        public static int ExecuteSQL(string sqlstr, Hashtable ht)
        {
            int flag = 0;
            SqlConnection sqlcon = new SqlConnection(GetConnStr());
            SqlCommand sqlcmd = new SqlCommand(sqlstr, sqlcon);
            foreach (DictionaryEntry dic in ht)
            {
                // Every value is bound as VarChar, so numbers and XML text are all sent as
                // strings.
                SqlParameter prc = sqlcmd.Parameters.Add(dic.Key.ToString(), SqlDbType.VarChar);
                prc.Value = dic.Value.ToString();
            }
            sqlcon.Open();
            flag = sqlcmd.ExecuteNonQuery();
            sqlcon.Close();
            sqlcon.Dispose();
            return flag;
        }
        public static int ExecuteSQL(string sqlstr, ArrayList p, ArrayList pv)
        {
            int flag = 0;
            SqlConnection sqlcon = new SqlConnection(GetConnStr());
            SqlCommand sqlcmd = new SqlCommand(sqlstr, sqlcon);
            for (int i = 0; i < p.Count; i++)
            {
                // p and pv are paired by index; pv must have at least p.Count items, or indexing
                // throws ArgumentOutOfRangeException.
                SqlParameter prc = sqlcmd.Parameters.Add(p[i].ToString(), SqlDbType.VarChar);
                prc.Value = pv[i].ToString();
            }
            sqlcon.Open();
            flag = sqlcmd.ExecuteNonQuery();
            sqlcon.Close();
            sqlcon.Dispose();
            return flag;
        }
        public static int ExecuteSQL(string sqlstr, string p, string pv)
        {
            int flag = 0;
            SqlConnection sqlcon = new SqlConnection(GetConnStr());
            SqlCommand sqlcmd = new SqlCommand(sqlstr, sqlcon);
            // The remaining overloads bind one, two or three name/value pairs in the order given.
            SqlParameter prc = sqlcmd.Parameters.Add(p, SqlDbType.VarChar);
            prc.Value = pv;
            sqlcon.Open();
            flag = sqlcmd.ExecuteNonQuery();
            sqlcon.Close();
            sqlcon.Dispose();
            return flag;
        }
        public static int ExecuteSQL(string sqlstr, string p, string pv, string p1, string pv1)
        {
            int flag = 0;
            SqlConnection sqlcon = new SqlConnection(GetConnStr());
            SqlCommand sqlcmd = new SqlCommand(sqlstr, sqlcon);
            SqlParameter prc = sqlcmd.Parameters.Add(p, SqlDbType.VarChar);
            prc.Value = pv;
            SqlParameter prc1 = sqlcmd.Parameters.Add(p1, SqlDbType.VarChar);
            prc1.Value = pv1;
            sqlcon.Open();
            flag = sqlcmd.ExecuteNonQuery();
            sqlcon.Close();
            sqlcon.Dispose();
            return flag;
        }
        public static int ExecuteSQL(string sqlstr, string p, string pv, string p1, string pv1, string p2, string pv2)
        {
            int flag = 0;
            SqlConnection sqlcon = new SqlConnection(GetConnStr());
            SqlCommand sqlcmd = new SqlCommand(sqlstr, sqlcon);
            SqlParameter prc = sqlcmd.Parameters.Add(p, SqlDbType.VarChar);
            prc.Value = pv;
            SqlParameter prc1 = sqlcmd.Parameters.Add(p1, SqlDbType.VarChar);
            prc1.Value = pv1;
            SqlParameter prc2 = sqlcmd.Parameters.Add(p2, SqlDbType.VarChar);
            prc2.Value = pv2;
            sqlcon.Open();
            flag = sqlcmd.ExecuteNonQuery();
            sqlcon.Close();
            sqlcon.Dispose();
            return flag;
        }


        #region 函数格式化
        /// <summary>
        /// 判断是否是数字
        /// </summary>
        public static bool IsNum(string str)
        {
            // Matches one or more digits and nothing else, so "", "-5", "1.0" and "12a" all give
            // false.
            if (System.Text.RegularExpressions.Regex.IsMatch(str, @"^\d+$"))
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        #endregion

        #region 服务器当前时间
        public static string ServerTime()
        {
            // CONVERT style 20 returns the server time as text in yyyy-mm-dd hh:mi:ss form.
            return GetField("Select CONVERT(varchar(100), GETDATE(), 20)");
        }
        #endregion
    }
}
