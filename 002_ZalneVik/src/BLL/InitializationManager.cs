namespace ZalneVik.BLL
{
    using System;
    using System.Diagnostics;
    using System.IO;
    using System.Windows.Forms;
    using Common;
    using ZalneVik.BLL.TDAL;
    using ZalneVik.Models;

    /// <summary>
    /// 程序启动初始化：科目代码、运行方式、数据目录、考生文件夹
    /// </summary>
    public class InitializationManager
    {
        /// <summary>
        /// 取运行方式和科目代码。
        /// 单机返回kmdm.txt的内容（含(年级)和&lt;地区&gt;），联机返回服务器检测结果（含success）。
        /// </summary>
        public string getKmdmInfo()
        {
            CommonData.appComClass = new DataRemoteLink().getAppClass();
            string kmTxt = FileSystemOperation.ReadSingleFile(new ConfigFile().getKmFile(), "GB2312");
            CommonData.kmdm = StringOper.GetRightStr(StringOper.GetMidStr(kmTxt, "[", "]"), 4).ToLower();
            if (CommonData.appComClass == 0)
            {
                return kmTxt;
            }
            return kmdmByConn();
        }

        /// <summary>
        /// 联机：先数据库后网页，检测成功后再取一次（走缓存），由结果中的[科目代码]设置kmdm
        /// </summary>
        private static string kmdmByConn()
        {
            string checkConn = DataRemoteLink.GetConSuccess(CommonData.conStringJiaoData, 0);
            if (checkConn.IndexOf("success") >= 0)
            {
                checkConn = DataRemoteLink.GetConSuccess(CommonData.conStringJiaoData, 0);
            }
            else
            {
                checkConn = DataRemoteLink.GetWebSuccess(CommonData.conStringJiaoData, 0);
                if (checkConn.IndexOf("success") >= 0)
                {
                    checkConn = DataRemoteLink.GetWebSuccess(CommonData.conStringJiaoData, 0);
                }
            }
            return checkConn;
        }

        /// <summary>
        /// 家庭版（没有教师机地址）自动升级：没有关闭自动升级时在后台启动升级程序。
        /// 返回1时关闭封面，这里封面照常打开。
        /// </summary>
        public int selfUpdata()
        {
            try
            {
                string upFile = Application.StartupPath + "\\ObretoUpdate.exe";
                string autoUp = FileSystemOperation.ReadSingleFile(new StartData().getAutoUp(), "GB2312");
                if (autoUp != "0" && File.Exists(upFile.Replace('\\', Path.DirectorySeparatorChar)))
                {
                    Process.Start(upFile.Replace('\\', Path.DirectorySeparatorChar));
                }
            }
            catch (Exception ex)
            {
                FileSystemOperation.WriteLog(ConfigFile.getErrLogFile(), "selfUpdata", ex.Message, "", "");
            }
            return 0;
        }

        /// <summary>
        /// 轻量初始化：考生记录目录和临时目录
        /// </summary>
        public void LightInitSet()
        {
            CommonData.ksAppDataPath = Application.StartupPath + "\\ksdata\\";
            FileSystemOperation.CreateFolderIfNotExist(CommonData.ksAppDataPath);
            FileSystemOperation.CreateFolderIfNotExist(Application.StartupPath + "\\tmpdata\\");
        }

        /// <summary>
        /// 完整初始化：科目信息（同时设置封面face）、本机信息、考生文件夹、题目类别
        /// </summary>
        public void AllInitSet()
        {
            LightInitSet();
            CommonData.curSubject = new SysSubjectManager().GetSysSubjectInfo();
            CommonData.curPC = new SysCurPCManager().GetPCInfo();
            CommonData.userDefaultPath = SysParaManager.GetSysValue("userDefaultPath");
            CommonData.userSetPath = SysParaManager.GetSysValue("userSetPath");
            if (CommonData.userSetPath.Trim() == "") CommonData.userSetPath = CommonData.userDefaultPath;
            CommonData.AllQClassList = new QuesClassManager().GetQClassList();
        }

        /// <summary>
        /// 下载科目、各题类、封面的文件
        /// </summary>
        public void downLoadKmFmInfo()
        {
            if (CommonData.kmdm.Length != 4) kmdmByConn();//刚检测成功时[科目代码]只在结果缓存里
            DataFileService ds = new DataFileService();
            ds.downFileList(CommonData.kmdm, 0);
            foreach (string qClass in new QuesClassService().GetQClassList())
            {
                ds.downFileList(qClass, 0);
            }
            new SysSubjectManager().getFengMian();
            ds.downFileList(CommonData.face, 0);
        }

        /// <summary>
        /// 把网页题、邮件题的模板文件复制到考生记录目录
        /// </summary>
        public void copySpecialFileList()
        {
            foreach (string fileName in new string[] { "ietest.rar", "imtest.rar" })
            {
                string srcFile = CommonData.dataPath + "zxrditdata\\" + fileName;
                if (File.Exists(srcFile.Replace('\\', Path.DirectorySeparatorChar)))
                {
                    FileSystemOperation.FileCopy(srcFile, CommonData.ksAppDataPath + fileName, true);
                }
            }
        }

        /// <summary>
        /// 清空考生文件夹（没有考生文件夹时不做）
        /// </summary>
        public void delUserPath()
        {
            string uPath = CommonData.userTruePath;
            if (uPath == null || uPath.Trim().Length <= 3) return;
            FileSystemOperation.DeleteFDWithoutSelf(uPath);
            FileSystemOperation.CreateFolderIfNotExist(uPath);
        }

        /// <summary>
        /// 考生文件夹模板，可含[ksno]、[rand]n；参数rndpath为1时加随机数
        /// </summary>
        public string GetTrueUserPath()
        {
            string uPath = CommonData.userSetPath;
            if (SysParaManager.GetSysValue("rndpath") == "1")
            {
                uPath = StringOper.DelRightChar(uPath, '\\') + "_[rand]4";
            }
            return uPath;
        }

        /// <summary>
        /// 显示给考生的文件夹
        /// </summary>
        public string GetShowUserPath()
        {
            return CommonData.userTruePath;
        }

        /// <summary>
        /// 机房版：考生文件夹以教师机设置为准
        /// </summary>
        public void getUserPathFromJiao()
        {
            if (CommonData.appComClass == 1 || CommonData.appComClass == 2)
            {
                string jiaoPath = SysParaManager.GetJiaoSysValue("userSetPath");
                if (jiaoPath != "") CommonData.userSetPath = jiaoPath;
            }
        }
    }
}
