using System.Drawing;

namespace ZalneVik.Models
{
    /// <summary>
    /// 界面控件外观，颜色(1,2,3)表示不设置
    /// </summary>
    public class SysCtrlFace
    {
        public string cName { get; set; } = "";
        /// <summary>
        /// -1表示不改文字
        /// </summary>
        public string cCaption { get; set; } = "-1";
        public int cLeft { get; set; } = 0;
        public int cTop { get; set; } = 0;
        public int cWidth { get; set; } = 0;
        public int cHeight { get; set; } = 0;
        public float cFontSize { get; set; } = 0;
        public Color cBackColor { get; set; } = Color.FromArgb(1, 2, 3);
        public Color cForeColor { get; set; } = Color.FromArgb(1, 2, 3);
        /// <summary>
        /// 1可见 0不可见 其它不变
        /// </summary>
        public int cVisible { get; set; } = 2;
        public int cEnabled { get; set; } = 2;
        public string cPicture { get; set; } = "";
        public string cTag { get; set; } = "";
    }
}
