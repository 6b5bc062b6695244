using System;
using System.Windows.Forms;

namespace BELVOVEX.Convert
{
    static class Program
    {
        /// <summary>
        /// 应用程序的主入口点。
        /// </summary>
        [STAThread]
        static void Main()
        {
            e2p g_e2p = e2p.Instance;
            e2d g_e2d = e2d.Instance;

            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            // Init must run first because IsEnabled and IsDbOk are read right after it. A failed
            // connection only warns, and the application still starts.
            g_e2p.Init();
            //连接数据库失败
            if (g_e2p.IsEnabled && !g_e2p.IsDbOk)//如果是开启工业4.0
            {
                MessageBox.Show("连接服务器失败");
            }

            // The download window raises DownloadEvent; the e2p is fetched and saved to e2p_download_path.
            g_e2p.DownloadEvent += () =>
            {
                byte[] buf;
                g_e2p.Download(out buf);
            };

            Application.Run(frmDownload_e2p.Instance);

            g_e2p.UnInit();
        }
    }
}
