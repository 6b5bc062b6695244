/*
 * Edits the Industry 4.0 settings held on the shared e2p instance: the on/off switch, machine
 * number, operator number, e2p download folder and e2d upload folder. On load the controls are
 * filled from e2p and the language texts are applied. The setting button checks the inputs and
 * writes all five values back to e2p only when every check passes. The window's position and
 * client size are restored from an XML file through SerialzationFormPos and saved back on close.
 * Closing also stores the checkbox state, calls e2p.UnInit and clears the cached instance.
 */
using System;
using System.Windows.Forms;

namespace BELVOVEX.Convert
{
    public partial class frmIndustroy : Form
    {


        /// <summary>
        /// Holds the saved window geometry; the defaults passed below (100,100 and 551x218) match
        /// the designer's client size.
        /// </summary>
        private SerialzationFormPos SeriFormPos = null;
        private static frmIndustroy _Instance = null;
        private e2p g_e2p = null;
        private e2d g_e2d = null;

        public frmIndustroy()
        {
            InitializeComponent();
            // The geometry file sits in the ES.DB folder under the application's startup
            // directory.
            string path = System.Windows.Forms.Application.StartupPath + @"\\ES.DB\\frmIndustroy.xml";
            SeriFormPos = new SerialzationFormPos(path, 100, 100, 551, 218);
            // Init must run before Location and ClientSize are read, so that saved values replace
            // the defaults.
            SeriFormPos.Init();

            this.Location = SeriFormPos.Location;
            this.ClientSize = SeriFormPos.ClientSize;

            g_e2p = e2p.Instance;
            g_e2d = e2d.Instance;
        }

        /// <summary>
        /// Lazily creates one form; because FormClosing sets _Instance back to null, a call after
        /// closing builds a fresh form.
        /// </summary>
        public static frmIndustroy Instance
        {
            get
            {
                if (_Instance == null)
                {
                    _Instance = new frmIndustroy();
                }
                return _Instance;
            }
        }

        private void frmIndustroy_Load(object sender, EventArgs e)
        {
            // GUI runs after these assignments, so the labels are localized and strLang is filled
            // before any click handler reads it.
            this.chbIndustroy.Checked = g_e2p.IsEnabled;
            this.txtMachineNo.Text = g_e2p.machineNo;
            this.txtOperateNo.Text = g_e2p.OperateWorkerNo;
            this.txt_e2p_down_load_path.Text = g_e2p.e2p_download_path;
            this.txt_e2d_up_load_path.Text = g_e2p.e2d_upload_path;

            this.GUI();
        }
        private void frmIndustroy_FormClosing(object sender, FormClosingEventArgs e)
        {
            // The geometry is copied in before UnInit so the current window state is what gets
            // written.
            SeriFormPos.Location = this.Location;
            SeriFormPos.ClientSize = this.ClientSize;
            SeriFormPos.UnInit();

            // Only the checkbox is written back on close; the other four values reach e2p only
            // through the setting button.
            g_e2p.IsEnabled = this.chbIndustroy.Checked;
            g_e2p.UnInit();
            _Instance = null;
        }

        /// <summary>
        /// Checks run in this order: the machine number must not be blank, then the download folder
        /// must exist, then the upload folder must exist. The first failure shows its message,
        /// selects that field and returns with nothing written. The operator number is not checked
        /// and may be empty.
        /// </summary>
        private void btn设置_Click(object sender, EventArgs e)
        {
            string machineNo = this.txtMachineNo.Text.Trim();
            string operateNo = this.txtOperateNo.Text.Trim();
            string e2p_down_load_path = this.txt_e2p_down_load_path.Text.Trim();
            string e2d_up_load_path = this.txt_e2d_up_load_path.Text.Trim();
            bool b开启工业40 = this.chbIndustroy.Checked;

            if (string.IsNullOrWhiteSpace(machineNo))
            {
                MessageBox.Show(strLang[0]);
                this.txtMachineNo.SelectAll();
                this.txtMachineNo.Focus();
                return;
            }

            if (!System.IO.Directory.Exists(e2p_down_load_path))
            {
                MessageBox.Show(strLang[1]);
                this.txt_e2p_down_load_path.SelectAll();
                this.txt_e2p_down_load_path.Focus();
                return;
            }
            if (!System.IO.Directory.Exists(e2d_up_load_path))
            {
                MessageBox.Show(strLang[2]);
                this.txt_e2d_up_load_path.SelectAll();
                this.txt_e2d_up_load_path.Focus();
                return;
            }

            // These assignments run only after every check above has passed.
            g_e2p.machineNo = machineNo;
            g_e2p.OperateWorkerNo = operateNo;
            g_e2p.IsEnabled = b开启工业40;
            g_e2p.e2d_upload_path = e2d_up_load_path;
            g_e2p.e2p_download_path = e2p_down_load_path;
        }

        /// <summary>
        /// A cancelled folder dialog returns early, leaving the text box unchanged; only OK or Yes
        /// copies the selected path.
        /// </summary>
        private void btn_e2p_down_load_path_Click(object sender, EventArgs e)
        {
            string path = "";
            FolderBrowserDialog fbd = new FolderBrowserDialog();
            DialogResult dr = fbd.ShowDialog();
            if (DialogResult.OK == dr || DialogResult.Yes == dr)
            {
                path = fbd.SelectedPath;
            }
            else
            {
                return;
            }

            this.txt_e2p_down_load_path.Text = path;
        }

        private void btn_e2d_up_load_path_Click(object sender, EventArgs e)
        {
            string path = "";
            FolderBrowserDialog fbd = new FolderBrowserDialog();
            DialogResult dr = fbd.ShowDialog();
            if (DialogResult.OK == dr || DialogResult.Yes == dr)
            {
                path = fbd.SelectedPath;
            }
            else
            {
                return;
            }

            this.txt_e2d_up_load_path.Text = path;
        }


        /// <summary>
        /// Selects the texts in GUI: 0 English, 1 Simplified Chinese, 2 Traditional Chinese; this
        /// form starts at 1.
        /// </summary>
        public int LangeID = 1;
        /// <summary>
        /// Indices 0 to 2 hold the validation messages used by btn设置_Click; only GUI fills them.
        /// </summary>
        string[] strLang = new string[10];

        public void GUI()
        {
            switch (this.LangeID)
            {
                case 0://英文
                    this.Text = "Industroy 4.0";
                    this.btnSetting.Text = "Settings";
                    this.chbIndustroy.Text = "open industrial 4.0";
                    this.labMachineNo.Text = "MachineNo.";
                    this.labOperateNo.Text = "OperateNo.";
                    this.lab程序步骤路径.Text = "e2p download save path";
                    this.lab测量数据路径.Text = "e2d upload save path";

                    strLang[0] = "machine No. input error";
                    strLang[1] = "e2p download save path error";
                    strLang[2] = "e2d upload save path error";

                    break;

                case 1://简体中文
                    this.Text = "工业4.0";
                    this.btnSetting.Text = "设置";
                    this.chbIndustroy.Text = "开启工业4.0";
                    this.labMachineNo.Text = "机床编号";
                    this.labOperateNo.Text = "测量员编号";
                    this.lab程序步骤路径.Text = "e2p 下载保存路径";
                    this.lab测量数据路径.Text = "e2d 上传保存路径";

                    strLang[0] = "机床编号输入错误";
                    strLang[1] = "程序步骤下载保存路径错误";
                    strLang[2] = "测量数据上传保存路径错误";
                    break;

                case 2://繁体中文
                    this.Text = "工業4.0";
                    this.btnSetting.Text = "設置";
                    this.chbIndustroy.Text = "開啟工業4.0";
                    this.labMachineNo.Text = "機床編號";
                    this.labOperateNo.Text = "測量員編號";
                    this.lab程序步骤路径.Text = "e2p 下載保存路徑";
                    this.lab测量数据路径.Text = "e2d 上傳保存路徑";

                    strLang[0] = "機床編號輸入錯誤";
                    strLang[1] = "程序步骤下载保存路径错误";
                    strLang[2] = "测量数据上传保存路径错误";
                    break;

                // Any other LangeID returns here, leaving the designer texts in place.
                default:
                    return;
            }
        }
    }
}
