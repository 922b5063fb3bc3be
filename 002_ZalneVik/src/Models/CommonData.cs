using System;
using System.Collections.Generic;
using System.Configuration;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace ZalneVik.Models
{
    /// <summary>
    /// 全局共享数据（只有静态成员）。
    /// 不是static class：旧界面用派生类名访问同一份静态数据。
    /// </summary>
    public class CommonData
    {
        #region 运行方式与连接
        /// <summary>
        /// 运行方式 0:单机 1:服务器(机房) 2:自动(教师机目录) 3:固定网上查询，由DataRemoteLink.getAppClass给出
        /// </summary>
        public static int appComClass = 0;
        public static string conStringJiaoData = "";
        public static string conBackResult = "";
        public static string webBackResult = "";
        public static long conErrTime = 0;
        public static long webErrTime = 0;
        public static string fileWebUrl = "";
        #endregion

        #region 网站地址（程序的.config文件appSettings中配置）
        public static string obretoUrl = getUrlSetting("obretoUrl");
        public static string userScoreUrl = getUrlSetting("userScoreUrl");
        public static string sourceUrl = getUrlSetting("sourceUrl");
        public static string sourceBakUrl = getUrlSetting("sourceBakUrl");
        #endregion

        #region 路径
        /// <summary>
        /// 数据目录 程序目录\zxrddata\
        /// </summary>
        public static string dataPath = Application.StartupPath + "\\zxrddata\\";
        /// <summary>
        /// 考生个人记录目录（成绩、收藏），由InitializationManager设置
        /// </summary>
        public static string ksAppDataPath = "";
        public static string userTruePath = "";
        public static string userShowPath = "";
        public static string userSetPath = "";
        public static string userDefaultPath = "";
        #endregion

        #region 科目与本机
        /// <summary>
        /// 科目代码，"no"表示本次运行还没有读取
        /// </summary>
        public static string kmdm = "no";
        public static string face = "zx";
        public static string comBrand = "";
        public static string freeKhhPre = "";
        public static string frmProductVersion = "";
        public static string frmProductExeCode = "";
        public static string frmProductGallaroStr = "";
        public static Icon appIcon = null;
        public static string sysFontName = "SimSun";
        public static int sysFontSize = 10;
        /// <summary>
        /// 用Constantia字体显示的上下标字符
        /// </summary>
        public static string sysSubscripts = "⁰¹²³⁴⁵⁶⁷⁸⁹₀₁₂₃₄₅₆₇₈₉";
        public static SysColor emSysColor = null;
        public static SysSubject curSubject = null;
        public static SysPC curPC = null;
        public static SysUser curUser = null;
        #endregion

        #region 考试
        public static Examination curExamination = null;
        public static int curExamNo = 0;
        public static examType examType = examType.unit;
        public static List<Examination> AllExamList = null;
        public static List<QuesClass> AllQClassList = null;
        public static List<UnitInfo> AllUnitList = null;
        public static List<CurPaper> curPaperList = null;
        public static int curQuesId = 0;
        public static int quesCount = 0;
        /// <summary>
        /// 剩余时间（秒）
        /// </summary>
        public static int remainingTime = 0;
        public static bool isJiaoJuan = false;
        public static bool isJieXi = false;
        public static double firstScore = -1;
        public static string firstScList = "";
        public static int subScore = 0;
        public static Kaoshi curJiaoKaoshi = null;
        public static UserScore curUserScore = null;
        public static string curMemoId = "";
        public static string curReport = "";
        public static string ksExamName = "";
        public static string tmpString = "";
        public static string tmpPcString = "";
        public static int preSpecialTimes = 0;
        #endregion

        /// <summary>
        /// 读取图片（图片文件以.rar为扩展名存放）：目录+代码+扩展名，失败返回null
        /// </summary>
        public static Bitmap GetPic(string picCode, string picPath, string ext = ".rar")
        {
            try
            {
                string picFile = (picPath + picCode + ext).Replace('\\', Path.DirectorySeparatorChar);
                if (!File.Exists(picFile)) return null;
                //用内存流读入，Bitmap使用期间流须保持打开
                return new Bitmap(new MemoryStream(File.ReadAllBytes(picFile)));
            }
            catch
            {
                return null;
            }
        }

        private static string getUrlSetting(string key)
        {
            try
            {
                return ConfigurationManager.AppSettings[key] ?? "";
            }
            catch
            {
                return "";
            }
        }
    }
}
