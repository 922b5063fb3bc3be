using System.Drawing;
using System.Windows.Forms;
using QRCoder;

namespace Common
{
    /// <summary>
    /// 窗体界面辅助：居中、面板边框、二维码
    /// </summary>
    public class FrmUIDesign
    {
        /// <summary>
        /// 控件在容器中居中："A" 水平和垂直，"H" 只水平
        /// </summary>
        public static void AlignmentCenter(Control ctrl, Control container, string mode)
        {
            if (ctrl == null || container == null) return;
            int left = (container.ClientSize.Width - ctrl.Width) / 2;
            int top = (container.ClientSize.Height - ctrl.Height) / 2;
            if (left < 0) left = 0;
            if (top < 0) top = 0;
            if (mode == "H")
                ctrl.Left = left;
            else
                ctrl.Location = new Point(left, top);
        }

        /// <summary>
        /// 画面板边框：sides "A" 四边，"T" 只画上边
        /// </summary>
        public void SetPanelBorder(Panel panel, PaintEventArgs e, int r, int g, int b, string sides = "A", ButtonBorderStyle style = ButtonBorderStyle.Solid)
        {
            if (panel == null || e == null) return;
            Color c = Color.FromArgb(r, g, b);
            if (sides == "T")
            {
                ControlPaint.DrawBorder(e.Graphics, panel.ClientRectangle,
                    c, 0, ButtonBorderStyle.None,
                    c, 1, style,
                    c, 0, ButtonBorderStyle.None,
                    c, 0, ButtonBorderStyle.None);
            }
            else
            {
                ControlPaint.DrawBorder(e.Graphics, panel.ClientRectangle,
                    c, 1, style, c, 1, style, c, 1, style, c, 1, style);
            }
        }

        /// <summary>
        /// 文字的二维码图片，size×size 像素，颜色为 htmlColor（默认黑色）
        /// </summary>
        public Image intQrCode(string text, int size, string htmlColor = "#000000")
        {
            try
            {
                Color dark;
                try { dark = ColorTranslator.FromHtml(htmlColor); } catch { dark = Color.Black; }
                using (QRCodeGenerator gen = new QRCodeGenerator())
                using (QRCodeData data = gen.CreateQrCode(text ?? "", QRCodeGenerator.ECCLevel.M))
                using (QRCode qr = new QRCode(data))
                using (Bitmap raw = qr.GetGraphic(10, dark, Color.White, true))
                {
                    Bitmap bmp = new Bitmap(size, size);
                    using (Graphics gr = Graphics.FromImage(bmp))
                    {
                        gr.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.NearestNeighbor;
                        gr.Clear(Color.White);
                        gr.DrawImage(raw, 0, 0, size, size);
                    }
                    return bmp;
                }
            }
            catch
            {
                return null;
            }
        }
    }
}
