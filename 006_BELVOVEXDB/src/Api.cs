using System.IO;
using System.Windows.Forms;
using System.Data;
using System.Data.SqlClient;

namespace BELVOVEX.DB
{
    public static class Api
    {
        private static bool _initOk = false;
        private static DataSet ds1 = new DataSet();
        private static DataTable e2d_object = null;

        /// <summary>
        /// 初始化函数
        /// </summary>
        public static void Init()
        {
            string path = System.Windows.Forms.Application.StartupPath + "\\Machine\\Lock.DB.config.xml";
            if (_initOk == true)
                return;
            try
            {
                ds1.ReadXml(path);
            }
            catch 
            {
                ds1.Tables.Add("Server");
                ds1.Tables["Server"].Columns.Add("ServerIP");
                ds1.Tables["Server"].Columns.Add("ServerPort");
                ds1.Tables["Server"].Columns.Add("DataBaseName");
                ds1.Tables["Server"].Columns.Add("UserID");
                ds1.Tables["Server"].Columns.Add("UserPwd");
                ds1.Tables["Server"].Rows.Add();
                ds1.Tables["Server"].Rows[0][0] = "127.0.0.1";
                ds1.Tables["Server"].Rows[0][1] = "1433";
                ds1.Tables["Server"].Rows[0][2] = "ZalnotixOA";
                ds1.Tables["Server"].Rows[0][3] = Secret.加密("sa");
                ds1.Tables["Server"].Rows[0][4] = Secret.加密("sa");

                ds1.WriteXml(path);
            }
            DataBase._serverip = ds1.Tables["Server"].Rows[0]["ServerIP"].ToString();
            DataBase._serverport = ds1.Tables["Server"].Rows[0]["ServerPort"].ToString();
            DataBase._database = ds1.Tables["Server"].Rows[0]["DataBaseName"].ToString();
            DataBase._serverid = Secret.解密(ds1.Tables["Server"].Rows[0]["UserID"].ToString());
            DataBase._serverpwd = Secret.解密(ds1.Tables["Server"].Rows[0]["UserPwd"].ToString());
            _initOk = true;
        }

        public static void Init(string Path)
        {
            if (_initOk == true)
                return;
            try
            {
                ds1.ReadXml(Path);
            }
            catch
            {
                ds1.Tables.Add("Server");
                ds1.Tables["Server"].Columns.Add("ServerIP");
                ds1.Tables["Server"].Columns.Add("ServerPort");
                ds1.Tables["Server"].Columns.Add("DataBaseName");
                ds1.Tables["Server"].Columns.Add("UserID");
                ds1.Tables["Server"].Columns.Add("UserPwd");
                ds1.Tables["Server"].Rows.Add();
                ds1.Tables["Server"].Rows[0][0] = "127.0.0.1";
                ds1.Tables["Server"].Rows[0][1] = "1433";
                ds1.Tables["Server"].Rows[0][2] = "NULL";
                ds1.Tables["Server"].Rows[0][3] = Secret.加密("sa");
                ds1.Tables["Server"].Rows[0][4] = Secret.加密("sa");
                ds1.WriteXml(Path);
            }
            DataBase._serverip = ds1.Tables["Server"].Rows[0]["ServerIP"].ToString();
            DataBase._serverport = ds1.Tables["Server"].Rows[0]["ServerPort"].ToString();
            DataBase._database = ds1.Tables["Server"].Rows[0]["DataBaseName"].ToString();
            DataBase._serverid = Secret.解密(ds1.Tables["Server"].Rows[0]["UserID"].ToString());
            DataBase._serverpwd = Secret.解密(ds1.Tables["Server"].Rows[0]["UserPwd"].ToString());
            _initOk = true;
        }

        public static bool IsConnection
        {
            get 
            {
                SqlConnection Conn = new SqlConnection();
                try
                {
                    Conn.ConnectionString = DataBase.GetConnStr();
                    Conn.Open();
                    System.Threading.Thread.Sleep(200);
                    Conn.Close();
                }
                catch
                {
                    return false;
                }
                finally
                {
                    System.Threading.Thread.Sleep(200);
                    Conn.Close();
                }
                return true;
            }
        }
    }
}
