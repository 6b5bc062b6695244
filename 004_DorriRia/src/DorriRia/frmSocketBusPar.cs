/*
 * A single-instance tool window that shows probe and probe-lock status and moves controller
 * parameters between INI files and the device through ControlDevice.AccessParameters. Load binds
 * the shared device and machine-parameter objects, builds the status text, and then sets localized
 * captions. The four buttons work in pairs over two ControlerPar buffers: the load and write
 * handlers both pass write_ini_file, and the read and save handlers both pass read_ini_file.
 * Closing the form drops the singleton, so the next Instance access builds a fresh form with new,
 * empty buffers.
 */
using System;
using DalleVia_Interface.CLR;
using System.Windows.Forms;

namespace DorriRia
{
    internal partial class frmSocketBusPar : Form
    {
        /// <summary>
        /// Created on first access to Instance and cleared in FormClosing.
        /// </summary>
        private static frmSocketBusPar _Instance;

        /// <summary>
        /// read_ini_file is shared by the read and save handlers, and write_ini_file by the load
        /// and write handlers. Each buffer lives as long as this form instance. A write or save
        /// with no earlier load or read therefore passes a freshly constructed ControlerPar.
        /// </summary>
        ControlerPar read_ini_file = new ControlerPar();
        ControlerPar write_ini_file = new ControlerPar();
        /// <summary>
        /// These stay null until Load runs, so any handler that uses them depends on Load having
        /// run first.
        /// </summary>
        ControlDevice g_Device = null;
        ILineScale g_LineScale = null;
        IMotor g_Motor = null;
        IMotorLine g_MotorG01 = null;
        MachinePar g_ConPar = null;
        ILamp g_Light = null;
        SdkGUI g_SdkGUI = null;

        /// <summary>
        /// Only indices 0 and 1 are used, for the write and read completion messages. They stay
        /// unset when LanguageID is not 0, 1 or 2.
        /// </summary>
        string[] strLangArray = new string[100];

        private frmSocketBusPar()
        {
            InitializeComponent();
        }

        public static frmSocketBusPar Instance
        {
            get
            {
                if (_Instance == null)
                {
                    _Instance = new frmSocketBusPar();
                }
                return _Instance;
            }
        }

        /// <summary>
        /// Reads g_ConPar, which Load assigns, so this must not be called before the form has
        /// loaded.
        /// </summary>
        public void LanguageGUI()
        {
            switch (g_ConPar.LanguageID)
            {
                case 0:
                    {
                        btn加载INI文件.Text = "Load INI file";
                        btn写入INI文件.Text = "Write INI file";
                        btn保存INI文件.Text = "Save INI file";
                        btn读取INI文件.Text = "Read INI file";
                        strLangArray[0] = "written over";
                        strLangArray[1] = "read over";
                        break;
                    }
                case 1:
                    {
                        btn加载INI文件.Text = "加载INI文件";
                        btn写入INI文件.Text = "写入INI文件";
                        btn保存INI文件.Text = "保存INI文件";
                        btn读取INI文件.Text = "读取INI文件";
                        strLangArray[0] = "写入结束";
                        strLangArray[1] = "读取结束";
                        break;
                    }
                case 2:
                    {
                        btn加载INI文件.Text = "加載INI文件";
                        btn写入INI文件.Text = "寫入INI文件";
                        btn保存INI文件.Text = "保存INI文件";
                        btn读取INI文件.Text = "讀取INI文件";
                        strLangArray[0] = "寫入結束";
                        strLangArray[1] = "讀取結束";
                        break;
                    }
            }
        }
        private void frmSocketBusPar_Load(object sender, EventArgs e)
        {
            g_Device = ControlDevice.Instance;
            g_LineScale = g_Device.g_LineScale;
            g_Motor = g_Device.g_Motor;
            g_MotorG01 = g_Device.g_MotorLine;
            g_ConPar = MachinePar.Instance;
            g_Light = g_Device.g_Lamp;
            g_SdkGUI = SdkGUI.Instance;

            string str = "";
            bool bProbeLockExist;
            bool bProbeLockOpend;

            // The two lock flags are joined with par.IsProbeExist to build three status lines. If
            // LanguageID is not 0, 1 or 2, no case matches and the box is set to the empty string.
            g_LineScale.GetLockProbeState(out bProbeLockExist, out bProbeLockOpend);
            switch (g_ConPar.LanguageID)
            {
                case 0:
                    {
                        str = "Probe Info:\n\n";
                        if (g_ConPar.par.IsProbeExist) str += "Probe exist"; 
                        else str+= "Probe not exis";
                        str+="\n";
                        if (bProbeLockExist) str += "Probe lock exist"; 
                        else str += "Probe lock not exist";
                        str += "\n";
                        if (bProbeLockOpend) str += "Probe lock Open"; 
                        else str += "Probe lock not Open";
                    }
                    break;
                case 1:
                    {
                        str = "探针信息:\n\n";
                        if (g_ConPar.par.IsProbeExist) str += "探针存在"; 
                        else str+= "探针不存在";
                        str+="\n";
                        if (bProbeLockExist) str += "探针锁存在"; 
                        else str += "探针锁不存";
                        str += "\n";
                        if (bProbeLockOpend) str += "探针锁已开启"; 
                        else str += "探针锁未开启";
                    }
                    break;
                case 2:
                    {
                        str = "探針信息:\n\n";
                        if (g_ConPar.par.IsProbeExist) str += "探針存在"; 
                        else str+= "探针不存在";
                        str+="\n";
                        if (bProbeLockExist) str += "探針鎖存在"; 
                        else str += "探針鎖不存";
                        str += "\n";
                        if (bProbeLockOpend) str += "探針鎖已開啟"; 
                        else str += "探針鎖未開啟";
                    }
                    break;
            }
            rtxProbeInfo.Text = str;

            // Called last because it needs g_ConPar, which is assigned at the start of this
            // handler.
            LanguageGUI();
        }

        private void btn加载INI文件_Click(object sender, EventArgs e)
        {
            OpenFileDialog Dlg = new OpenFileDialog();
            Dlg.Filter = "ini file|*.ini";
            // On cancel the handler returns before calling AccessParameters, so the buffer keeps
            // its contents.
            if (Dlg.ShowDialog() != DialogResult.OK)
            {
                return;
            }

            // Passes true with the chosen path and write_ini_file. This is the buffer that the
            // write handler later hands to AccessParameters without a path.
            g_Device.AccessParameters(true, Dlg.FileName, write_ini_file);
        }

        private void btn保存INI文件_Click(object sender, EventArgs e)
        {
            SaveFileDialog Dlg = new SaveFileDialog();
            Dlg.Filter = "ini file|*.ini";
            if (Dlg.ShowDialog() != DialogResult.OK)
            {
                return;
            }

            // Passes false with the chosen path and read_ini_file. That buffer is the one the read
            // handler fills through AccessParameters(true, ...).
            g_Device.AccessParameters(false, Dlg.FileName, read_ini_file);
        }

        private void btn写入INI文件_Click(object sender, EventArgs e)
        {
            //通讯参数写入
            g_Device.AccessParameters(false, write_ini_file);
            // Uses index 0, which LanguageGUI set during Load.
            MessageBox.Show(strLangArray[0]);
        }

        private void btn读取INI文件_Click(object sender, EventArgs e)
        {
            g_Device.AccessParameters(true, read_ini_file);

            MessageBox.Show(strLangArray[1]);
        }

        private void frmSocketBusPar_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Clearing the field makes Instance construct a new form on its next access instead of
            // returning this closed one.
            _Instance = null;
        }
    }
}
