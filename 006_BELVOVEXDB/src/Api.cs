/*
 * Api reads the database connection settings from an XML config file into the static fields of
 * DataBase. It then offers lookups and uploads on the e2p_file, e2d_data and manager tables, all
 * through DataBase helpers. One of the Init overloads must run before any other member, because
 * DataBase.GetConnStr builds its string from the fields Init fills, and until then those fields
 * are null. When the config cannot be read, Init builds a one-row Server table with default values
 * and writes it back to the same path. Repeated e2p uploads for one work process number get rising
 * version numbers, and an e2d upload can replace an existing record or refuse to.
 */
using System.IO;
using System.Windows.Forms;
using System.Data;
using System.Data.SqlClient;
using System.Collections;

namespace BELVOVEX.DB
{
    public static class Api
    {
        /// <summary>
        /// Guards both Init overloads, so the config is loaded at most once per process; a later
        /// call returns at once even if it passes a different path.
        /// </summary>
        private static bool _initOk = false;
        /// <summary>
        /// Holds the loaded config so it stays in memory after Init returns; its first Server row
        /// is the source of every DataBase connection field.
        /// </summary>
        private static DataSet ds1 = new DataSet();
        private static DataTable e2d_object = null;

        /// <summary>
        /// 初始化函数
        /// </summary>
        public static void Init()
        {
            // Built before the _initOk check, so it is computed even on calls that return at once.
            string path = System.Windows.Forms.Application.StartupPath + "\\Machine\\Lock.DB.config.xml";
            if (_initOk == true)
                return;
            try
            {
                // The file must hold a Server table whose first row has the columns ServerIP,
                // ServerPort, DataBaseName, UserID and UserPwd, with UserID and UserPwd in
                // Secret.加密 form.
                ds1.ReadXml(path);
            }
            catch 
            {
                // Reached on any read failure, such as a missing file or malformed XML; the table
                // is rebuilt with the same five columns that the reads below expect.
                ds1.Tables.Add("Server");
                ds1.Tables["Server"].Columns.Add("ServerIP");
                ds1.Tables["Server"].Columns.Add("ServerPort");
                ds1.Tables["Server"].Columns.Add("DataBaseName");
                ds1.Tables["Server"].Columns.Add("UserID");
                ds1.Tables["Server"].Columns.Add("UserPwd");
                // Adds an empty row so that Rows[0] exists before its cells are assigned by
                // position, in the column order above.
                ds1.Tables["Server"].Rows.Add();
                ds1.Tables["Server"].Rows[0][0] = "127.0.0.1";
                ds1.Tables["Server"].Rows[0][1] = "1433";
                ds1.Tables["Server"].Rows[0][2] = "ZalnotixOA";
                // The defaults are stored in encoded form so that the 解密 calls below turn them
                // back into plain text.
                ds1.Tables["Server"].Rows[0][3] = Secret.加密("sa");
                ds1.Tables["Server"].Rows[0][4] = Secret.加密("sa");

                // Saves the defaults so the next start reads them; if the folder does not exist,
                // WriteXml throws, the exception leaves Init and _initOk stays false.
                ds1.WriteXml(path);
            }
            DataBase._serverip = ds1.Tables["Server"].Rows[0]["ServerIP"].ToString();
            DataBase._serverport = ds1.Tables["Server"].Rows[0]["ServerPort"].ToString();
            DataBase._database = ds1.Tables["Server"].Rows[0]["DataBaseName"].ToString();
            // 解密 is a Base64 decode, so a non-Base64 UserID in the file throws FormatException
            // here, before _initOk is set, and the next call tries again.
            DataBase._serverid = Secret.解密(ds1.Tables["Server"].Rows[0]["UserID"].ToString());
            DataBase._serverpwd = Secret.解密(ds1.Tables["Server"].Rows[0]["UserPwd"].ToString());
            // Set only after every field has been assigned, so a failure above lets a later call
            // retry.
            _initOk = true;
        }

        /// <summary>
        /// Works like the parameterless Init but takes the config path from the caller; its
        /// fallback writes the text "NULL" as DataBaseName.
        /// </summary>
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

        /// <summary>
        /// Tests reachability by opening a fresh connection with the current DataBase fields. A
        /// successful check blocks for at least 400 ms (200 inside try, 200 in finally), and a
        /// failed one for 200 ms.
        /// </summary>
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
                    // Any exception from building or opening the connection gives false; the
                    // finally block still runs before the return.
                    return false;
                }
                finally
                {
                    System.Threading.Thread.Sleep(200);
                    // Closing an already closed SqlConnection does nothing, so this second Close
                    // is harmless after the one in try.
                    Conn.Close();
                }
                return true;
            }
        }

        /// <summary>
        /// e2p是否存在
        /// </summary>
        public static bool e2p_file_IsExist(string workProcessNo)
        {
            // Counts rows of every version, so any stored version makes this true.
            string sql = "select count(*) from e2p_file where workProcessNo=@workProcessNo";
            return DataBase.GetRowCount(sql, "@workProcessNo", workProcessNo) > 0;
        }

        /// <summary>
        /// 工序号重复时返回旧版本之后的新工序号(工序号_V版本),不重复返回""
        /// </summary>
        public static string e2p_get_new_legacy_version_workProcessNo(string workProcessNo, out int data_row)
        {
            string sql = "select count(*) from e2p_file where workProcessNo=@workProcessNo";
            // data_row reports the number of stored rows for the number. For example, 2 rows for
            // "P1" return "P1_V3" with data_row 2, and 0 rows return "" with data_row 0.
            data_row = DataBase.GetRowCount(sql, "@workProcessNo", workProcessNo);
            if (data_row == 0)
            {
                return "";
            }
            return workProcessNo + "_V" + (data_row + 1).ToString();
        }

        /// <summary>
        /// 下载工序号最新版本的e2p
        /// </summary>
        public static bool e2p_file_download(string workProcessNo, out byte[] buf)
        {
            buf = null;
            // The subquery picks the highest version for the number, and only the first returned
            // row is read.
            string sql = "select e2p_file from e2p_file where workProcessNo=@workProcessNo and version=(select max(version) from e2p_file where workProcessNo=@workProcessNo)";
            DataTable dt = DataBase.GetDataTable(sql, "@workProcessNo", workProcessNo);
            if (dt.Rows.Count == 0)
            {
                return false;
            }
            // The cast requires the column to hold binary data; a NULL value arrives as DBNull and
            // the cast throws InvalidCastException.
            buf = (byte[])dt.Rows[0][0];
            return true;
        }

        /// <summary>
        /// 上传e2p,同一工序号再次上传时版本加1
        /// </summary>
        public static bool e2p_file_upload(string workProcessNo, string ManagerNo, string machineNo, byte[] buf)
        {
            // The version is computed inside the same statement as coalesce(max(version), 0) + 1.
            // A first upload gets 1, and after versions 1 to 3 the next gets 4. The aggregate
            // without GROUP BY always yields one row, so a successful run inserts one row.
            string sql = "insert into e2p_file (workProcessNo, version, ManagerNo, machineNo, e2p_file, upload_time) select @workProcessNo, v.version, @ManagerNo, @machineNo, @e2p_file, getdate() from (select coalesce(max(version), 0) + 1 as version from e2p_file where workProcessNo=@workProcessNo) v";
            int flag = 0;
            SqlConnection sqlcon = new SqlConnection(DataBase.GetConnStr());
            SqlCommand sqlcmd = new SqlCommand(sql, sqlcon);
            sqlcmd.Parameters.Add("@workProcessNo", SqlDbType.VarChar).Value = workProcessNo;
            sqlcmd.Parameters.Add("@ManagerNo", SqlDbType.VarChar).Value = ManagerNo;
            sqlcmd.Parameters.Add("@machineNo", SqlDbType.VarChar).Value = machineNo;
            // Unlike the DataBase helpers, which bind everything as VarChar, this method binds the
            // file bytes as VarBinary.
            sqlcmd.Parameters.Add("@e2p_file", SqlDbType.VarBinary).Value = buf;
            sqlcon.Open();
            flag = sqlcmd.ExecuteNonQuery();
            sqlcon.Close();
            sqlcon.Dispose();
            // True only when exactly one row was inserted.
            return flag == 1;
        }

        /// <summary>
        /// e2d测量数据是否存在
        /// </summary>
        public static bool e2d_data_IsExist(string productNo, string workProcessNo, string serialNo)
        {
            // An e2d record is identified by the combination of product, work process and serial
            // numbers.
            string sql = "select count(*) from e2d_data where productNo=@productNo and workProcessNo=@workProcessNo and serialNo=@serialNo";
            Hashtable ht = new Hashtable();
            ht.Add("@productNo", productNo);
            ht.Add("@workProcessNo", workProcessNo);
            ht.Add("@serialNo", serialNo);
            return DataBase.GetRowCount(sql, ht) > 0;
        }

        /// <summary>
        /// 上传e2d测量数据,IsCover为true时覆盖已存在的数据,否则已存在时返回false
        /// </summary>
        public static bool e2d_data_upload(string productNo, string workProcessNo, string serialNo, string machineNo, string OperateWorkerNo, DataSet ds, bool IsCover)
        {
            Hashtable ht = new Hashtable();
            ht.Add("@productNo", productNo);
            ht.Add("@workProcessNo", workProcessNo);
            ht.Add("@serialNo", serialNo);
            // The existence check, the delete and the insert each run as a separate statement on
            // their own connection.
            if (e2d_data_IsExist(productNo, workProcessNo, serialNo))
            {
                if (!IsCover)
                {
                    return false;
                }
                // At this point ht holds only the three key parameters that the delete statement
                // uses; the other values are added afterwards for the insert.
                DataBase.ExecuteSQL("delete from e2d_data where productNo=@productNo and workProcessNo=@workProcessNo and serialNo=@serialNo", ht);
            }
            ht.Add("@machineNo", machineNo);
            ht.Add("@OperateWorkerNo", OperateWorkerNo);
            // The DataSet is stored as the text from GetXml and is bound as VarChar by
            // DataBase.ExecuteSQL.
            ht.Add("@e2d_xml", ds.GetXml());
            string sql = "insert into e2d_data (productNo, workProcessNo, serialNo, machineNo, OperateWorkerNo, e2d_xml, upload_time) values (@productNo, @workProcessNo, @serialNo, @machineNo, @OperateWorkerNo, @e2d_xml, getdate())";
            // True only when the insert affected exactly one row.
            return DataBase.ExecuteSQL(sql, ht) == 1;
        }

        /// <summary>
        /// 经理帐户和密码正确并有上传权限
        /// </summary>
        public static bool get_upload_power(string ManagerNo, string password)
        {
            string sql = "select count(*) from manager where ManagerNo=@ManagerNo and password=@password and upload_power=1";
            // True when at least one manager row matches both the number and the password as
            // passed and has upload_power equal to 1.
            return DataBase.GetRowCount(sql, "@ManagerNo", ManagerNo, "@password", password) > 0;
        }
    }
}
