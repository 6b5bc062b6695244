/*
 * Keeps one shared e2p object that holds the work-process, machine and manager numbers and two
 * folder paths, saves its settings in Industry.xml under the ES.DB folder, and moves e2p packages
 * between the database API and disk. A package is a zip holding workProcessNo.e2p and a one-row
 * workProcessNo.xml with the three numbers: Upload builds one, while Download and LoadFromFile
 * unpack one. All three work in the scratch folder ES.DB\e2p, which each of them empties at the
 * start and normally removes again before returning. Init must run first: it loads the settings
 * and, when the feature is enabled, connects to the database on a background thread; the result
 * decides whether most dialogs open. The forms write workProcessNo back, raise DownloadEvent or
 * UploadEvent through DoDownload or DoUpload, and UnInit saves the settings.
 */
using System;
using System.Linq;
using System.Data;
using System.ComponentModel;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using System.Threading;


using System.Drawing.Text;

namespace BELVOVEX.Convert
{
    public class e2p
    {
        /// <summary>
        /// Reset by Init, then set only by the background thread that Init starts: true once the
        /// database API has initialised and reported a connection.
        /// </summary>
        public bool IsDbOk = false;
        /// <summary>
        /// True only when the Enabled column of Industry.xml reads "1"; UnInit saves it back as "1"
        /// or "0".
        /// </summary>
        public bool IsEnabled = false;
        public string workProcessNo;
        public string machineNo;
        /// <summary>
        /// ManagerNo is not one of the config columns, so UnInit does not save it; it is filled by
        /// LoadFromFile and read by Upload.
        /// </summary>
        public string ManagerNo;
        public string OperateWorkerNo;

        /// <summary>
        /// Folder where Download saves a copy of each downloaded zip; read from and saved to
        /// Industry.xml, with ES.DB\e2p_download as the default.
        /// </summary>
        public string e2p_download_path = "";
        public string e2d_upload_path = "";

        static e2p _Instance = null;

        /// <summary>
        /// Created on first access; the constructor is private, so this is the only way to get the
        /// object.
        /// </summary>
        public static e2p Instance
        {
            get
            {
                if (_Instance == null)
                {
                    _Instance = new e2p();
                }
                return _Instance;
            }

        }

        /// <summary>
        /// Raised by DoUpload and DoDownload; when nothing has subscribed, those calls do nothing.
        /// </summary>
        public event Action UploadEvent;
        public event Action DownloadEvent;

        /// <summary>
        /// Returns the ES.DB folder under the startup path, which the constructor sets.
        /// </summary>
        public string e2p_path
        {
            get
            {
                return path;
            }
        }

        /// <summary>
        /// 检查e2p是否存在
        /// </summary>
        /// <returns></returns>
        public bool CheckIsExist()
        {
            // Any exception from the database call leaves the result false, so false means either
            // that the file was not found or that the lookup failed.
            bool ret = false;
            try
            {
                ret = BELVOVEX.DB.Api.e2p_file_IsExist(this.workProcessNo);
            }
            catch( Exception )
            {
            }
            return ret;
        }
        /// <summary>
        /// 检查工序号重复返回最新版本的工序号
        /// </summary>
        /// <returns></returns>
        public bool CheckRepeatWorkProcessNo(out string newWorkProcessNo, out int data_row)
        {
            // Both outs are set first so that they hold 0 and an empty string if the database call
            // throws.
            data_row = 0;
            newWorkProcessNo = "";
            try
            {
                newWorkProcessNo = BELVOVEX.DB.Api.e2p_get_new_legacy_version_workProcessNo(this.workProcessNo, out data_row).Trim();
            }
            catch (Exception)
            {
            }

            // A null result makes Trim throw, and that is caught, so null, empty and blank all
            // give false; true means the database returned some work-process number.
            bool ret = string.IsNullOrWhiteSpace(newWorkProcessNo) ? false : true;
            return ret;
        }

        /// <summary>
        /// 从文件中取WorkProcessNo
        /// </summary>
        /// <param name="SrcFileName"></param>
        /// <returns></returns>
        public bool LoadFromFile(string SrcFileName, out string DstFileName)
        {
            // Unpacks a package file: the zip is copied into the scratch folder and unpacked into
            // data, and its XML gives the three numbers that name the copy of workProcessNo.e2p
            // placed in StartupPath\Temp and returned through DstFileName. Every return path
            // deletes the scratch folder.
            DstFileName = "";

            string workProcessNo = "";
            string ManagerNo = "";
            string machineNo = "";
            string Path = this.path + "\\e2p";
            string full_file_name = "";

            // Emptying the scratch folder first keeps files from an earlier package from being
            // read as part of this one.
            try
            {
                System.IO.Directory.Delete(Path, true);
            }
            catch (Exception)
            {

            }
            try
            {
                System.IO.Directory.CreateDirectory(Path);
            }
            catch (Exception)
            {
            }
            try
            {
                System.IO.Directory.CreateDirectory(Path + "\\data");
            }
            catch (Exception)
            {
            }

            try
            {
                // The source is copied under a fixed name so the unzip step always sees the same
                // path.
                full_file_name = Path + "\\" + "workProcessNo.zip";
                System.IO.File.Copy(SrcFileName, full_file_name, true);
                UnZipFile(Path + "\\data", full_file_name);
            }
            catch (Exception)
            {
                try
                {
                    System.IO.Directory.Delete(Path, true);
                }
                catch (Exception)
                {

                }
                return false;
            }
            try
            {
                full_file_name = Path + "\\data\\workProcessNo.xml";
                DataSet ds = new DataSet();
                using (System.Xml.XmlReader reader = System.Xml.XmlReader.Create(full_file_name, new System.Xml.XmlReaderSettings { DtdProcessing = System.Xml.DtdProcessing.Ignore, XmlResolver = null }))
                {
                    ds.ReadXml(reader);
                }

                // Only the first row of the first table is read, by position: column 0 is the
                // work-process number, 1 the manager number, 2 the machine number. A file with no
                // table or no row throws and ends in the catch below.
                DataRow dr = ds.Tables[0].Rows[0];
                workProcessNo = dr[0].ToString().Trim();
                ManagerNo = dr[1].ToString().Trim();
                machineNo = dr[2].ToString().Trim();

                // All three numbers are required because together they make up the output file
                // name.
                if (string.IsNullOrWhiteSpace(workProcessNo) || string.IsNullOrWhiteSpace(ManagerNo) || string.IsNullOrWhiteSpace(machineNo))
                {
                    try
                    {
                        System.IO.Directory.Delete(Path, true);
                    }
                    catch (Exception)
                    {

                    }
                    return false;
                }
            }
            catch (Exception)
            {
                try
                {
                    System.IO.Directory.Delete(Path, true);
                }
                catch (Exception)
                {

                }
                return false;
            }

            SrcFileName = Path + "\\data\\workProcessNo.e2p";
            // For example, work-process A1, manager M2 and machine K3 give A1_M2_K3.e2p.
            string FileName = workProcessNo + "_" + ManagerNo + "_" + machineNo + ".e2p";

            DstFileName = FileName;
            DstFileName = Application.StartupPath + "\\Temp" + "\\" +   DstFileName;

            try
            {
                System.IO.Directory.CreateDirectory(Application.StartupPath + "\\Temp");
            }
            catch (Exception)
            {

            }
            // The name comes from the package's XML, so this check refuses any name whose full
            // path leaves the Temp folder, such as one containing ..\.
            if (!IsPathInFolder(Application.StartupPath + "\\Temp", DstFileName))
            {
                try
                {
                    System.IO.Directory.Delete(Path, true);
                }
                catch (Exception)
                {

                }
                return false;
            }
            try
            {
                System.IO.File.Copy(SrcFileName, DstFileName, true);
            }
            catch (Exception)
            {
                try
                {
                    System.IO.Directory.Delete(Path, true);
                }
                catch (Exception)
                {

                }
                return false;
            }

            try
            {
                System.IO.Directory.Delete(Path, true);
            }
            catch (Exception)
            {

            }

            // The fields are assigned only here, after the copy has succeeded, so a failed load
            // leaves the previous numbers in place.
            this.workProcessNo = workProcessNo;
            this.ManagerNo =  ManagerNo;
            this.machineNo = machineNo;

            return true;
        }

        /// <summary>
        /// 下载工序号的E2p
        /// </summary>
        /// <returns></returns>
        public bool Download(out byte[] buf)
        {
            // Fetches the package for the current workProcessNo. It returns false when the call
            // fails or throws, or when it returns null or at most 10 bytes.
            buf = null;

            bool ret = false;

            try
            {
                ret = BELVOVEX.DB.Api.e2p_file_download(this.workProcessNo, out buf);
            }
            catch (Exception)
            {
            }

            if (!ret || buf==null || buf.Length <= 10)
            {
                //e2p文件不存在
                return false;
            }

            string FileName = "", Path;
            Path = this.path + "\\e2p";

            try
            {
                System.IO.Directory.Delete(Path, true);
            }
            catch (Exception)
            {

            }
            try
            {
                System.IO.Directory.CreateDirectory(Path);
            }
            catch (Exception)
            {
            }

            FileName = Path + "\\" + "workProcessNo.zip";
            // Writing, unpacking and reading the XML here are outside any try block, so their
            // exceptions reach the caller and the scratch folder is left in place.
            System.IO.File.WriteAllBytes(FileName, buf);
            try
            {
                System.IO.Directory.CreateDirectory(Path+"\\data");
            }
            catch (Exception)
            {
            }

            UnZipFile(Path + "\\data", FileName);
            FileName = Path + "\\data\\workProcessNo.e2p";
            // buf now holds the unpacked e2p content in place of the downloaded zip bytes; the
            // caller receives this.
            buf = System.IO.File.ReadAllBytes(FileName);

            FileName = Path + "\\data\\workProcessNo.xml";
            DataSet ds = new DataSet();
            using (System.Xml.XmlReader reader = System.Xml.XmlReader.Create(FileName, new System.Xml.XmlReaderSettings { DtdProcessing = System.Xml.DtdProcessing.Ignore, XmlResolver = null }))
            {
                ds.ReadXml(reader);
            }

            DataRow dr = ds.Tables[0].Rows[0];
            string workProcessNo = dr[0].ToString().Trim();
            string ManagerNo = dr[1].ToString().Trim();
            string machineNo = dr[2].ToString().Trim();

            //另存文件

            FileName = workProcessNo + "_" + ManagerNo + "_" + machineNo + ".e2p";
            // The saved copy is the whole zip, named from the package's own XML (e.g.
            // A1_M2_K3.e2p), inside e2p_download_path.
            string FileName_Path = this.e2p_download_path + "\\" + FileName;

            string zip_FileName = Path + "\\" + "workProcessNo.zip";

            try
            {
                // A name whose full path falls outside the download folder is skipped without
                // notice; the method returns true whether or not the copy is made.
                if (IsPathInFolder(this.e2p_download_path, FileName_Path))
                {
                    System.IO.File.Copy(zip_FileName, FileName_Path, true);
                }
            }
            catch (Exception )
            {
            }
            try
            {
                System.IO.Directory.Delete(Path, true);
            }
            catch (Exception)
            {
            }
            return true;
        }

        /// <summary>
        /// Packs buf as workProcessNo.e2p into a zip together with an XML row holding the current
        /// workProcessNo, ManagerNo and machineNo, then sends the zip bytes to the database. It
        /// returns false if the database call throws or reports failure.
        /// </summary>
        public bool Upload(byte[] buf)
        {
            string FileName = "";

            string Path = this.path + "\\e2p";
            try
            {
                System.IO.Directory.Delete(Path, true);
            }
            catch (Exception)
            {

            }
            try
            {
                System.IO.Directory.CreateDirectory(Path);
            }
            catch (Exception)
            {
            }

            FileName = Path + "\\" + "workProcessNo.e2p";
            System.IO.File.WriteAllBytes(FileName, buf);

            // create workProcessNo.xml and Pack workProcessNo.zip

            FileName = Path + "\\" + "workProcessNo.xml";


            // The column order must match the positions Download and LoadFromFile read: 0
            // work-process number, 1 manager number, 2 machine number.
            string[] array_col = { "workProcessNo","ManagerNo","machineNo" };
            DataSet ds = new DataSet();
            DataTable dt = ds.Tables.Add("e2p");
            foreach (string s_col_name in array_col)
            {
                dt.Columns.Add(s_col_name);
            }

            DataRow dr;

            dr = dt.Rows.Add();

            dr[0] = this.workProcessNo;
            dr[1] = this.ManagerNo;
            dr[2] = this.machineNo;

            ds.WriteXml(FileName);


            //zip处理

            FileName = Path + "\\" + "workProcessNo.zip";
            CreateZipFile(Path, FileName);

            // buf is reassigned, so the upload sends the zip and not the raw e2p bytes passed in.
            buf = System.IO.File.ReadAllBytes(FileName);


            try
            {
                // The scratch folder can be removed before the upload because the bytes are
                // already in memory.
                System.IO.Directory.Delete(Path, true);
            }
            catch (Exception)
            {

            }

            bool ret = false;

            try
            {
                ret = BELVOVEX.DB.Api.e2p_file_upload(workProcessNo, ManagerNo, machineNo, buf);
            }
            catch (Exception)
            {
            }

            return ret;
        }

        //产品序号转换工业4.0主界面显示
        public void ShowIndustroy_GUI(int LangeID)
        {
                // Opens without checking IsEnabled or IsDbOk, unlike the download and upload
                // dialogs.
                frmIndustroy frm = frmIndustroy.Instance;
                frm.LangeID = LangeID;
                frm.ShowDialog();
        }

        public void ShowDownload_e2p_GUI(int LangeID)
        {
            // Returns without showing anything unless the settings enable the feature and the
            // background database check succeeded.
            if (!this.IsEnabled)
            {
                return;
            }
            if (!this.IsDbOk)
            {
                return;
            }

            frmDownload_e2p frm = frmDownload_e2p.Instance;
            frm.LangeID = LangeID;
            frm.ShowDialog();

        }
        public void ShowUpload_e2p_GUI(int LangeID)
        {
            if (!this.IsEnabled)
            {
                return;
            }
            if (!this.IsDbOk)
            {
                return;
            }

            frmUpload_e2p frm = frmUpload_e2p.Instance;
            frm.LangeID = LangeID;
            frm.ShowDialog();

        }
        public void ShowAutoUpload_e2d_GUI(int LangeID)
        {
            // Shown regardless of IsEnabled and IsDbOk.
            frmAutoUpload_e2d frm = frmAutoUpload_e2d.Instance;
            frm.LangeID = LangeID;
            frm.ShowDialog();
        }

        public void ShowManuallyUpload_e2d_GUI(int LangeID)
        {
            if (!this.IsEnabled)
            {
                return;
            }
            if (!this.IsDbOk)
            {
                return;
            }

            frmManuallyUpload_e2d frm = frmManuallyUpload_e2d.Instance;
            frm.LangeID = LangeID;
            frm.ShowDialog();
        }
        public bool ShowInputSerialN_GUI(int LangeID,ref string strtSerialNo)
        {
            // A new form is created each time, unlike the singleton dialogs. strtSerialNo is
            // copied out even when the dialog is closed without OK, and the return value tells
            // whether OK accepted both numbers.
            frmInputSerialNo frm = new frmInputSerialNo();
            frm.LangeID = LangeID;
            frm.ShowDialog();
            strtSerialNo = frm.strtSerialNo;
            return frm.IsOk;
        }


        internal void DoDownload()
        {
            // Called by frmDownload_e2p after it has stored the entered number in workProcessNo.
            if (DownloadEvent != null)
            {
                DownloadEvent();
            }
        }

        internal void DoUpload()
        {
            if (UploadEvent != null)
            {
                UploadEvent();
            }
        }

        /// <summary>
        /// Passes straight through to the zip library; the first argument is the folder and the
        /// second the zip file.
        /// </summary>
        public bool CreateZipFile(string setting_path, string file_name)
        {
            bool ret = ICSharpCode.Zip.Zip.CreateZipFile(setting_path, file_name);
            return ret;
        }
        public bool UnZipFile(string setting_path, string file_name)
        {
            bool ret = ICSharpCode.Zip.Zip.UnZipFile(setting_path, file_name);
            return ret;
        }

        /// <summary>
        /// Resolves both paths and requires the file to lie strictly below the folder. The folder
        /// gets a trailing backslash, so C:\App\Temp2\x does not match C:\App\Temp, and a path
        /// equal to the folder itself fails the length test. C:\App\Temp\..\x.e2p resolves to
        /// C:\App\x.e2p and fails. Any exception, such as one from invalid characters, gives false.
        /// </summary>
        private static bool IsPathInFolder(string folder, string fileName)
        {
            try
            {
                string root = System.IO.Path.GetFullPath(folder + "\\");
                string full = System.IO.Path.GetFullPath(fileName);
                return full.Length > root.Length && full.StartsWith(root, StringComparison.OrdinalIgnoreCase);
            }
            catch (Exception)
            {
                return false;
            }
        }
        #region 参数到xml格式，读取和写入
        /// <summary>
        /// ES.DB folder under the startup path; it contains Industry.xml, the scratch folder e2p
        /// and the default download and upload folders.
        /// </summary>
        string path;
        string IndustryFileName;


        //需要增加col_name,col_name允许增加项，不允许减少项，这样可兼容以前版本
        string[] col_name;
        /// <summary>
        /// Config file that Init hands to the database API.
        /// </summary>
        string EsDbConfigName;
        /// <summary>
        /// Only sets the paths and the column list; Init reads the settings later. A failure to
        /// create ES.DB is ignored here.
        /// </summary>
        e2p()
        {
            path = Application.StartupPath + "\\ES.DB";
            if (!System.IO.Directory.Exists(path))
            {
                try
                {
                    System.IO.Directory.CreateDirectory(path);
                }
                catch (Exception )
                {
                    
                }
            }
            IndustryFileName = path + "\\Industry.xml";
            EsDbConfigName = Application.StartupPath + "\\\\ES.DB\\\\Config.xml";

            // The positions in this array are the indices Init, InitError and UnInit use, from 0
            // Enabled to 6 productNo.
            col_name = new string[] { "Enabled", "workProcessNo", "machineNo", "OperateWorkerNo", "e2p_download", "e2d_upload","productNo" };

        }

        /// <summary>
        /// Clears the read-only and hidden flags first so that File.Delete does not refuse a
        /// read-only file; any error, including a missing file, is ignored.
        /// </summary>
        internal void DeleteFile(string  fileName)
        {
            try
            {
                System.IO.File.SetAttributes(fileName, System.IO.File.GetAttributes(fileName) & ~(System.IO.FileAttributes.ReadOnly | System.IO.FileAttributes.Hidden));
                System.IO.File.Delete(fileName);
            }
            catch (Exception )
            {
            }
            
        }

        /// <summary>
        /// Loads Industry.xml into the fields. It falls back to defaults written by InitError when
        /// the file is missing or unreadable, has no Config row, or has fewer columns than
        /// col_name.
        /// </summary>
        public void Init()
        {
            DataRow dr_config = null;

            string FileName = IndustryFileName;
            try
            {
                DataSet ds = new DataSet("Industry ");
                ds.ReadXml(FileName);

                DataTable dt;
                dt = ds.Tables["Config"];

                dr_config = dt.Rows[0];

                //若发现有新的col_name，就更改原来的文件，这样可以兼容原来的版本
                if (dt.Columns.Count < col_name.Length)
                {
                    //删除，使旧的文件失效
                    DeleteFile(IndustryFileName);
                    dr_config = InitError(dr_config);
                    
                }
            }
            catch (Exception)
            {
                //删除，使旧的文件失效
                DeleteFile(IndustryFileName);
                dr_config = InitError(dr_config);
            }
            // Columns are read by position, so the file's column order must match col_name.
            IsEnabled = (dr_config[0].ToString().Trim() == "1") ? true : false;
            workProcessNo = dr_config[1].ToString().Trim();
            machineNo = dr_config[2].ToString().Trim();
            OperateWorkerNo = dr_config[3].ToString().Trim();
            e2p_download_path = dr_config[4].ToString().Trim();
            e2d_upload_path = dr_config[5].ToString().Trim();
            e2d.Instance.productNo = dr_config[6].ToString().Trim();

            // Configured folders are created if they are missing; failures are ignored.
            if (!System.IO.Directory.Exists(e2p_download_path))
            {
                try
                {
                    System.IO.Directory.CreateDirectory(e2p_download_path);
                }
                catch (Exception )
                {
                }
            }

            if (!System.IO.Directory.Exists(e2d_upload_path))
            {
                try
                {
                    System.IO.Directory.CreateDirectory(e2d_upload_path);
                }
                catch (Exception )
                {
                }
            }

            // IsDbOk is reset before any attempt, so when the feature is disabled it stays false.
            IsDbOk = false;
            if (IsEnabled)
            {
                // Database setup runs on its own thread and Init waits only one second, so IsDbOk
                // may still be false when Init returns and turn true later. It ends true only if
                // both Api.Init and IsConnection succeed.
                ThreadStart threadStart = ()=>
                {
                    try
                    {
                        BELVOVEX.DB.Api.Init(EsDbConfigName);
                        IsDbOk = true;
                    }
                    catch (Exception)
                    {
                    }
                    if (IsDbOk)
                    {
                        IsDbOk = false;
                        try
                        {
                            IsDbOk = BELVOVEX.DB.Api.IsConnection;
                        }
                        catch (Exception)
                        {
                        }
                    }
                    return;
                };
                Thread t = new Thread(threadStart);
                t.Start();
                Thread.Sleep(1000);

            }

        }
        /// <summary>
        /// Ignores the row passed in and writes a fresh Industry.xml with one default row, which it
        /// returns. The defaults are: disabled, blank numbers, download and upload folders under
        /// ES.DB, and the current e2d productNo.
        /// </summary>
        DataRow InitError(DataRow dr)
        {
            
            DataSet ds = new DataSet("Industry ");
            DataTable dt;

            dt = ds.Tables.Add("Config");

            foreach (string strCol_name in col_name)
            {
                dt.Columns.Add(strCol_name);
            }

            dr = dt.Rows.Add();

            dr[0] = "0";
            dr[1] = "";
            dr[2] = "";
            dr[3] = "";
            dr[4] = path + "\\e2p_download";
            dr[5] = path + "\\e2d_upload";
            dr[6] = e2d.Instance.productNo;

            ds.WriteXml(IndustryFileName);
            return dr;
        }
        /// <summary>
        /// Overwrites Industry.xml with the current field values in col_name order; ManagerNo is
        /// not saved. The download form's closing handler calls this.
        /// </summary>
        public void UnInit()
        {
            // Create DataSet and add Tables
            DataSet ds = new DataSet("Industry");

            DataTable dt = null;

            dt = ds.Tables.Add("Config");

            foreach (string strCol_name in col_name)
            {
                dt.Columns.Add(strCol_name);
            }

            DataRow dr;

            dr = dt.Rows.Add();

            dr[0] = IsEnabled ? "1" : "0";
            dr[1] = workProcessNo;
            dr[2] = machineNo;
            dr[3] = OperateWorkerNo;
            dr[4] = e2p_download_path;
            dr[5] = e2d_upload_path;
            dr[6] = e2d.Instance.productNo;

            ds.WriteXml(IndustryFileName);
 

        }
        #endregion
    }
}
