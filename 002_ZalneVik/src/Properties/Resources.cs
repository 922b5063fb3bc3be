namespace ZalneVik.Properties
{
    using System.Drawing;
    using System.IO;
    using System.Reflection;

    /// <summary>
    /// 程序内嵌的图片资源（src/Properties/下的图片作为嵌入资源）
    /// </summary>
    internal class Resources
    {
        /// <summary>
        /// 考场列表背景（空白占位图）
        /// </summary>
        internal static Bitmap exambak
        {
            get { return GetBitmap("ZalneVik.Properties.exambak.png"); }
        }

        private static Bitmap GetBitmap(string resName)
        {
            using (Stream st = Assembly.GetExecutingAssembly().GetManifestResourceStream(resName))
            {
                MemoryStream ms = new MemoryStream();
                st.CopyTo(ms);
                return new Bitmap(ms);
            }
        }
    }
}
