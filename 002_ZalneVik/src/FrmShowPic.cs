using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using ZalneVik.Models;

namespace ZalneVik
{
    /// <summary>
    /// 显示题目中链接的图片
    /// </summary>
    public partial class FrmShowPic : Form
    {
        public FrmShowPic(string linkFile)
        {
            InitializeComponent();
            Icon = CommonData.appIcon;
            Text = Path.GetFileName(linkFile);
            //读入内存显示，不占用图片文件
            picShow.Image = Image.FromStream(new MemoryStream(File.ReadAllBytes(linkFile)));
            //窗口随图片大小，超过屏幕时出现滚动条
            Rectangle area = Screen.GetWorkingArea(this);
            ClientSize = new Size(Math.Min(picShow.Width + 20, area.Width - 40), Math.Min(picShow.Height + 20, area.Height - 40));
        }
    }
}
