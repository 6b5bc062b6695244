/*
 * Holds one lazily created shared instance that carries a file path and flags for the running,
 * success and done states of e2d upload and e2p upload and download; nothing here reads or changes
 * them.
 */
using System.Drawing.Imaging;
using System.Windows.Forms;

internal class IndustryV4
{
    public static IndustryV4 _Instance = null;
    public static IndustryV4 Instance
    {
        get
        {
            if (_Instance == null)
            {
                _Instance = new IndustryV4();
            }
            return _Instance;
        }
    }

    public string FilePathName;

    public bool is_e2d_UpLoad_run;
    public bool is_e2p_UpLoad_run;
    public bool is_e2p_DownLoad_run;
    public bool is_e2d_UpLoad_ok;
    public bool is_e2p_UpLoad_ok;
    public bool is_e2p_DownLoad_ok;
    public bool is_e2p_downlooad_done;
}
