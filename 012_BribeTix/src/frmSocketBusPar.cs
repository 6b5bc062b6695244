/*
 * Shows a single tool window whose four buttons hand ControlerPar objects to
 * SocketBus.AccessParameters, two of them with a file chosen in a dialog. Instance creates the
 * form on first use, and closing it clears _Instance so the next access builds a fresh form. The
 * load-file and write buttons share write_ini_file, and the read and save-file buttons share
 * read_ini_file, so each pair works on the same object.
 */
using System;





using System.Windows.Forms;




namespace BribeTix
{
    public partial class frmSocketBusPar : Form
    {
        private static frmSocketBusPar _Instance;
        private ControlerPar read_ini_file = new ControlerPar();
        private ControlerPar write_ini_file = new ControlerPar();
        private SocketBus g_SocketBus;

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

        private void frmSocketBusPar_Load(object sender, EventArgs e)
        {
            // g_SocketBus is set only here, so the click handlers rely on Load having run before
            // any button can be pressed.
            g_SocketBus = SocketBus.Instance;
        }

        private void btn加载INI文件_Click(object sender, EventArgs e)
        {
            OpenFileDialog dialog = new OpenFileDialog();
            dialog.Filter = @"ini file|*.ini";
            // Cancelling the dialog returns before SocketBus is called, so write_ini_file keeps
            // its earlier contents.
            if (dialog.ShowDialog() != DialogResult.OK) return;
            g_SocketBus.AccessParameters(true, dialog.FileName, write_ini_file);
        }

        private void btn保存INI文件_Click(object sender, EventArgs e)
        {
            SaveFileDialog dialog = new SaveFileDialog();
            dialog.Filter = @"ini file|*.ini";
            if (dialog.ShowDialog() != DialogResult.OK) return;
            g_SocketBus.AccessParameters(false, dialog.FileName, read_ini_file);
        }

        private void btn写入INI文件_Click(object sender, EventArgs e)
        {
            g_SocketBus.AccessParameters(false, write_ini_file);
            MessageBox.Show(@"写入结束");

        }

        private void btn读取INI文件_Click(object sender, EventArgs e)
        {
            g_SocketBus.AccessParameters(true, read_ini_file);
            MessageBox.Show(@"读取结束");
        }

        private void frmSocketBusPar_FormClosing(object sender, FormClosingEventArgs e)
        {
            _Instance = null;
        }
    }
}
