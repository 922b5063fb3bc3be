using System;
using System.Windows.Forms;

namespace DalneTo
{
    static class Program
    {
        /// <summary>
        /// 启动器：显示启动画面，找教师机、更新程序文件后启动考试程序
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new FrmStart());
        }
    }
}
