/*
 * Reads and writes system parameters through SysParaService, and the Jiao variants also through
 * SysParaDataService. The parameters userSetPath and userDefaultPath are stored with [MyDocuments]
 * and [MyDesktop] placeholders. getPathFromSys expands these on every read and setPathFromSys
 * substitutes them back on every write; other parameters pass through unchanged.
 */
using System;
using ZalneVik.BLL.TDAL;
using ZalneVik.Models;

namespace ZalneVik.BLL
{
    public class SysParaManager
    {
        /// <summary>
        /// 获取一个系统参数值
        /// </summary>
        public static string GetSysValue(string clpara)
        {
            string spath = SysParaService.GetSysValue(clpara);
            return getPathFromSys(clpara, spath);
        }

        //从数据库中获取数据，注意关闭数据库再打开
        public static string GetJiaoSysValue(string clpara)
        {
            string  spath=SysParaDataService.GetSysValueFromData(clpara);
            return getPathFromSys(clpara, spath);
        }


        /// <summary>
        /// 设置系统参数值
        /// </summary>
        public int SetSysValue(string clpara, string sysValue)
        {
            int ret = new SysParaService().SetSysValue(clpara, setPathFromSys(clpara, sysValue));
            return ret;
        }
        

        /// <summary>
        /// Always writes the ordinary store and, only when appComClass is 1 or 2, the data store
        /// too, returning the sum of both results.
        /// </summary>
        public int SetJiaoSysValue(string clpara, string sysValue)
        {
            int ret1 = new SysParaService().SetSysValue(clpara, setPathFromSys(clpara, sysValue));
            if (CommonData.appComClass > 0 && CommonData.appComClass < 3)
            {
                int ret2 = new SysParaDataService().SetSysValueFromData(clpara, setPathFromSys(clpara, sysValue));
                ret1 = ret1 + ret2;
            }
            return ret1;
        }

        //从数据库中到文件都先改编，从文件到数据库是先改变量
        /*
         * 目前变量只有userSetPath和userDefaultPath，都是目录
         * 
         **/
        public static string getPathFromSys(string clpara, string sysValue)
        {
            // Example: a stored "[MyDocuments]\zx" comes back as the current user's Personal
            // folder path followed by "\zx", so saved settings follow the user's own folders. The
            // replacement is case-sensitive.
            if (clpara == "userSetPath" || clpara == "userDefaultPath")
            {
                string ret = sysValue.Replace("[MyDocuments]", Environment.GetFolderPath(Environment.SpecialFolder.Personal));
                ret = ret.Replace("[MyDesktop]", Environment.GetFolderPath(Environment.SpecialFolder.DesktopDirectory));
                return ret;
            }
            else
            {
                return sysValue;
            }
        }

        /// <summary>
        /// The Personal folder path is replaced before the desktop path; a path under neither
        /// folder is stored exactly as given.
        /// </summary>
        private static string setPathFromSys(string clpara, string sysValue)
        {
            if (clpara == "userSetPath" || clpara == "userDefaultPath")
            {
                string ret = sysValue.Replace(Environment.GetFolderPath(Environment.SpecialFolder.Personal), "[MyDocuments]");
                ret = ret.Replace(Environment.GetFolderPath(Environment.SpecialFolder.DesktopDirectory), "[MyDesktop]");
                return ret;
            }
            else
            {
                return sysValue;
            }
        }

    }
}
