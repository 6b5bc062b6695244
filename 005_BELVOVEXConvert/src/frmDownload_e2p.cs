/*
 * Singleton dialog that takes a work-process number, stores it in the shared e2p object and raises
 * that object's download event. It restores and saves its own position and size through an XML
 * file under ES.DB, and when it closes it also saves the e2p settings.
 */
using System;
using System.Windows.Forms;

namespace BELVOVEX.Convert
{
    partial class frmDownload_e2p : Form
    {
        SerialzationFormPos	SeriFormPos;
		e2p				g_e2p;
		e2d				g_e2d;

		static frmDownload_e2p _Instance = null;

        /// <summary>
        /// Set by e2p before ShowDialog and read by GUI on Load; 0, 1 and 2 each select a text set.
        /// </summary>
        public int LangeID = 1;

        /// <summary>
        /// Slot 0 holds the empty-input message that GUI sets; a LangeID other than 0, 1 or 2
        /// leaves it unset.
        /// </summary>
        string[] strLang = new string[10];  

		private frmDownload_e2p()
		{
			InitializeComponent(); 

            string fileName = Application.StartupPath + "\\\\ES.DB\\\\frmDownload_e2p.xml";
            SeriFormPos = new SerialzationFormPos(
				fileName,
                     100, 100,
                     317, 74);

			SeriFormPos.Init();
			Location = SeriFormPos.Location; 

			ClientSize = SeriFormPos.ClientSize;
  
		}
		public static frmDownload_e2p Instance
		{
			get
			{
				if (_Instance == null)
				{
					_Instance = new frmDownload_e2p();
				}

				return _Instance;
			}
		}
        private void frmConvert_Load(object sender, EventArgs e)
		{
			g_e2p = e2p.Instance;
			g_e2d = e2d.Instance;

			txtWorkProcessNo.Text = g_e2p.workProcessNo;
            GUI();
            // If the feature is off or there is no database connection, every control is disabled
            // and the form can only be closed.
            if (!g_e2p.IsEnabled || !g_e2p.IsDbOk)
            {
                foreach (Control con in Controls)
                {
                    con.Enabled = false;
                }
            }

		}
         private void frmConvert_FormClosing(object sender, FormClosingEventArgs e)
        {
			SeriFormPos.Location = Location;
			SeriFormPos.ClientSize = ClientSize;
			SeriFormPos.UnInit();
			g_e2p.UnInit();
			// Clearing the singleton makes the next Instance call build a new form, since this one
			// is closing.
			_Instance = null;

		}

        private void btn_download_e2p_Click(object sender, EventArgs e)
        {
            if (!g_e2p.IsDbOk)
            {
                return;
            }

            string s = txtWorkProcessNo.Text.Trim();
            if (string.IsNullOrWhiteSpace(s))
            {
                MessageBox.Show(strLang[0]);
                txtWorkProcessNo.SelectAll();
                txtWorkProcessNo.Focus();
                return;
            }

            g_e2p.workProcessNo = s;
            // Handlers of DownloadEvent run before the form closes.
            g_e2p.DoDownload();
            Close();
        }

        public void GUI()
        {
            if (this.LangeID == 0)
            {
                this.Text = "Industry 4.0";
                this.labWorkProcessNo.Text = "WorkProcessNo";
                this.btn_download_e2p.Text = "download e2p";
                strLang[0] = " Enter the wrong WorkProcessNo";
                
            }
            else if (this.LangeID == 1)
            {
                this.Text = "工业 4.0";
                this.labWorkProcessNo.Text = "工序号";
                this.btn_download_e2p.Text = "下载e2p";
				strLang[0] = "工序号输入错误";
            }
            else if (this.LangeID == 2)
            {
                this.Text = "工業 4.0";
                this.labWorkProcessNo.Text = "工序號";
                this.btn_download_e2p.Text = "下載e2p";
                strLang[0] = "工序號輸入錯誤";
            }
             
        }
	}
}
