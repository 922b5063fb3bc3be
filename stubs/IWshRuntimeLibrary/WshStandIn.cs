// 替身（stand-in）：代替 Windows Script Host 对象模型 COM 库 IWshRuntimeLibrary。
// 只实现 ZalneVik.BLL.QuesClassManager 调用的成员：WshShellClass、IWshShell3.CreateShortcut、IWshShortcut.TargetPath。
// 快捷方式目标从 .lnk 文件（Shell Link 格式）的 LinkInfo 本地路径读出；读不出时为 ""。
using System;
using System.IO;
using System.Text;

namespace IWshRuntimeLibrary
{
    public interface IWshShortcut
    {
        string TargetPath { get; }
    }

    public interface IWshShell3
    {
        object CreateShortcut(string PathLink);
    }

    public interface WshShell : IWshShell3
    {
    }

    public class WshShellClass : WshShell
    {
        public object CreateShortcut(string PathLink)
        {
            return new WshShortcut(PathLink);
        }
    }

    internal class WshShortcut : IWshShortcut
    {
        private readonly string linkFile;

        internal WshShortcut(string pathLink)
        {
            linkFile = pathLink;
        }

        public string TargetPath
        {
            get { return ReadLocalBasePath(linkFile); }
        }

        // Shell Link：76 字节头（标志在 0x14），可选 LinkTargetIDList（2 字节长度），
        // 然后 LinkInfo：LinkInfoFlags 在 +8，LocalBasePathOffset 在 +16，路径为以 0 结尾的 ANSI 串
        private static string ReadLocalBasePath(string lnk)
        {
            try
            {
                byte[] b = File.ReadAllBytes(lnk.Replace('\\', Path.DirectorySeparatorChar));
                if (b.Length < 0x4C || BitConverter.ToInt32(b, 0) != 0x4C) return "";
                int flags = BitConverter.ToInt32(b, 0x14);
                int pos = 0x4C;
                if ((flags & 0x1) != 0) pos += 2 + BitConverter.ToUInt16(b, pos);
                if ((flags & 0x2) == 0) return "";
                int infoFlags = BitConverter.ToInt32(b, pos + 8);
                if ((infoFlags & 0x1) == 0) return "";
                int start = pos + BitConverter.ToInt32(b, pos + 16);
                int end = Array.IndexOf(b, (byte)0, start);
                if (end < 0) return "";
                return Encoding.Default.GetString(b, start, end - start);
            }
            catch
            {
                return "";
            }
        }
    }
}
