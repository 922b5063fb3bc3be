using System;
using System.IO;
using ZalneVik.BLL;

namespace ZalneVik.Tests
{
    /// <summary>
    /// 测试在程序目录中运行（zalnevik.exe、数据文件所在的bin/），并执行一次客户端的启动过程
    /// </summary>
    internal static class ProgramFolder
    {
        private static bool started = false;

        /// <summary>
        /// 程序目录（以"/"或"\"结尾）
        /// </summary>
        public static string Dir
        {
            get { return AppDomain.CurrentDomain.BaseDirectory; }
        }

        /// <summary>
        /// 当前目录设为程序目录；第一次调用时执行启动过程（同封面：LightInitSet、getKmdmInfo、AllInitSet）
        /// </summary>
        public static void Start()
        {
            Directory.SetCurrentDirectory(Dir);
            if (started) return;
            InitializationManager im = new InitializationManager();
            im.LightInitSet();
            im.getKmdmInfo();
            im.AllInitSet();
            started = true;
        }
    }
}
