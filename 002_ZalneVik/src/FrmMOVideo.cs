using System;
using System.Windows.Forms;
using Common;
using ZalneVik.Models;

namespace ZalneVik
{
    /// <summary>
    /// 扫码看视频：播放器设为“ewm”时，显示视频网址的二维码
    /// </summary>
    public partial class FrmMOVideo : Form
    {
        public FrmMOVideo(string url)
        {
            InitializeComponent();
            Icon = CommonData.appIcon;
            picEwm.Image = new FrmUIDesign().intQrCode(url, 240);
        }
    }
}
