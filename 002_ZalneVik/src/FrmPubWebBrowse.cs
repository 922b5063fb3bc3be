using System;
using System.Threading;
using System.Windows.Forms;
using Common;

namespace ZalneVik
{
    /// <summary>
    /// 后台打开网址（提交成绩）：窗口不显示，取回网页后自行关闭
    /// </summary>
    public partial class FrmPubWebBrowse : Form
    {
        private string webUrl = "";
        /// <summary>
        /// 网页返回的内容
        /// </summary>
        public string resultText = "";

        public FrmPubWebBrowse(string url)
        {
            InitializeComponent();
            webUrl = url;
        }

        private void FrmPubWebBrowse_Load(object sender, EventArgs e)
        {
            Thread td = new Thread(() =>
            {
                resultText = FileSystemOperation.GetTxtFromUri(webUrl, "UTF-8");
                try { this.BeginInvoke(new Action(this.Close)); } catch { }
            });
            td.IsBackground = true;
            td.Start();
        }
    }
}
