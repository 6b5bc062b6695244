/*
 * A modal prompt that asks for a material surface name and returns it through the public
 * strFileName field rather than a DialogResult. Load clears the field and applies captions for the
 * current language. OK stores the trimmed text and Cancel stores the empty string, and both then
 * close the form.
 */
using System;
using System.Windows.Forms;
using DalleVia_Interface.CLR;
namespace DorriRia
{
    public partial class frmLaserDataCmpFileName : Form
    {
        /// <summary>
        /// The caller reads this after the form closes. Closing from the title bar leaves the empty
        /// string that Load set, the same result as Cancel.
        /// </summary>
        public string strFileName;

        public frmLaserDataCmpFileName()
        {
            InitializeComponent();
        }

        private void frmLaserDataCmpFileName_Load(object sender, EventArgs e)
        {
            this.strFileName = "";
            Language();
        }

        private void btn确定_Click(object sender, EventArgs e)
        {
            this.strFileName = this.txtFileName.Text.Trim();
            this.Close();
        }

        private void btn取消_Click(object sender, EventArgs e)
        {
            this.strFileName = "";
            this.Close();
        }

        public void Language()
        {
            // LanguageID 0, 1 and 2 pick English, simplified and traditional captions. Any other
            // value keeps the designer captions.
            switch (MachinePar.Instance.LanguageID)
            {
                case 0:
                    {
                        lab材质表面名称.Text = "Material surface name";
                        btn确定.Text = "Ok";
                        btn取消.Text = "Cancel";
                        break;
                    }
                case 1:
                    {
                        lab材质表面名称.Text = "材质表面名称";
                        btn确定.Text = "确定";
                        btn取消.Text = "取消";
                        break;
                    }
                case 2:
                    {
                        lab材质表面名称.Text = "材質表面名稱";
                        btn确定.Text = "確定";
                        btn取消.Text = "取消";
                        break;
                    }
            }
        }
    }
}
