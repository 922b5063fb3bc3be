using System;
using System.Windows.Forms;

namespace CydaDex
{
    static class Program
    {
        /// <summary>
        /// 选择地市：打开地市选择窗口
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new FrmCitySel());
        }
    }
}
