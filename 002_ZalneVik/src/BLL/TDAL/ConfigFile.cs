/*
 * Builds the paths of the program's data, configuration and image files. Most of them come from
 * getFullPathByClass, which picks a folder from the length of a class or area code and creates
 * that folder if it is missing. Several getters also make sure the file exists by calling
 * DataFileService.initFileFromDataOrWeb when it is absent. The question-file getters can also do
 * this when an MD5 check fails. The class-based paths depend on shared state in CommonData (kmdm,
 * face, dataPath, appComClass), so that state must be set before these getters are called.
 */
using ZalneVik.BLL.TDAL;
using ZalneVik.Models;
using Common;
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.IO;

namespace ZalneVik.BLL.TDAL
{
    public class ConfigFile
    {

        public string getKmFile()
        {
            return Application.StartupPath + "\\kmdm.txt";
        }
        public string getKmFileBak()
        {
            return Application.StartupPath + "\\kmdmbak.txt";
        }
        #region 专有文件
        /// <summary>
        /// Returns the list file for a class, but while that file is locked by another process and
        /// larger than 50 bytes it copies it to a second name. The copy is returned only if
        /// isLegalXmlFile gives a positive result. In every other case the original path is
        /// returned.
        /// </summary>
        public static string getMd5ListFile(string areaclass)
        {
            string subfolder = getFullPathByClass(areaclass);
            FileSystemOperation.CreateFolderIfNotExist(subfolder);
            string xmlfile = subfolder + "101000.rar";
            string xmlfilebk = subfolder + "101001.rar";
            bool inUse = FileSystemOperation.IsFileInUse(xmlfile);
            if (inUse)
            {
                long minbytes = new Common.FileSystemOperation().GetFilenSize(xmlfile);
                if (minbytes > 50)
                {
                    FileSystemOperation.FileCopy(xmlfile, xmlfilebk, true);
                    if (XmlFileBasic.isLegalXmlFile(xmlfilebk) > 0)
                    {
                        return xmlfilebk;
                    }
                }
            }
            return xmlfile;
        }
        /// <summary>
        /// For "C:\d\289023.rar" this gives "289023". Any exception from Path is swallowed, and an
        /// empty string is returned.
        /// </summary>
        public static string getFileCodeByPath(string fullName)
        {
            string fileCode = "";
            try {
                fileCode = Path.GetFileNameWithoutExtension(fullName);
            }
            catch
            {
            }
            return fileCode;
        }
        /// <summary>
        /// Returns an empty string when no kmdm is set. Otherwise it asks for the file to be
        /// fetched if it is missing and returns the path whether or not the fetch succeeded.
        /// </summary>
        public static string getParaXmlFile()
        {
            if (CommonData.kmdm == "") return "";
            string xmlfile = getFullPathByClass(CommonData.kmdm) + "289023.rar";
            if (!File.Exists(xmlfile))
            {
                DataFileService.initFileFromDataOrWeb("289023", CommonData.kmdm);
            }
            return xmlfile;
        }
        /// <summary>
        /// Prefers aboutus0.ini in the startup folder, then aboutus.ini there. If aboutus.ini is
        /// missing, it is first copied from StartupPath\system\ ("system" has six characters in
        /// getFullPathByClass), and only if that copy does not produce it is initFileFromDataOrWeb
        /// asked for it.
        /// </summary>
        public static string getContactFile21()
        {
            string xmlfile = Application.StartupPath + "\\aboutus0.ini";
            if (File.Exists(xmlfile)) return xmlfile;

            string localfile21 = Application.StartupPath + "\\aboutus.ini";
            if (!File.Exists(localfile21))
            {
                string xmlfile21 = getFullPathByClass("system") + "aboutus.ini";
                Common.FileSystemOperation.FileCopy(xmlfile21, localfile21, true);
                if (!File.Exists(localfile21)) DataFileService.initFileFromDataOrWeb("aboutus.ini", "system");
            }
            return localfile21;
        }
        public static string getParaUserFile24()
        {
            string xmlfile = getFullPathByClass(CommonData.kmdm) + "289024.rar";
            return xmlfile;
        }
        /// <summary>
        /// This getter and the two after it follow the same fetch-if-missing pattern for the
        /// current kmdm folder. The two getters after those build paths only and never fetch.
        /// </summary>
        public string getExamXmlFile()
        {
            string xmlfile = getFullPathByClass(CommonData.kmdm) + "289037.rar";
            if (!File.Exists(xmlfile))
            {
                DataFileService.initFileFromDataOrWeb("289037", CommonData.kmdm);
            }
            return xmlfile;
        }
        public string getUnitInfoXmlFile()
        {
            string xmlfile = getFullPathByClass(CommonData.kmdm) + "289036.rar";
            if (!File.Exists(xmlfile))
            {
                DataFileService.initFileFromDataOrWeb("289036", CommonData.kmdm);
            }
            return xmlfile;
        }
        public string getQuesClassXmlFile()
        {
            string xmlfile = getFullPathByClass(CommonData.kmdm) + "289035.rar";
            if (!File.Exists(xmlfile))
            {
                DataFileService.initFileFromDataOrWeb("289035", CommonData.kmdm);
            }
            return xmlfile;
        }
        public string getQuesClassExeNameFile()
        {
            string xmlfile = getFullPathByClass(CommonData.kmdm) + "290035.rar";
            return xmlfile;
        }
        public string getQuesPrefaceFile()
        {
            string xmlfile = getFullPathByClass(CommonData.kmdm) + "291035.rar";
            return xmlfile;
        }
        public static string getCtrlFaceXmlFile()
        {
            string xmlfile = getFullPathByClass(CommonData.face) + "299947.rar";
            if (!File.Exists(xmlfile))
            {
                DataFileService.initFileFromDataOrWeb("299947", CommonData.face);
            }
            return xmlfile;
        }
        /// <summary>
        /// The file name is "2891" plus the class's qNumCode. fileMd5 and xmlMd5 start with the
        /// same literal, so the hash check can only fail when appComClass is 1 and the file's MD5
        /// differs from the one recorded by getFileMd5FromXml. A missing file or a failed check
        /// triggers initFileFromDataOrWeb with the extra argument 1.
        /// </summary>
        public static string getChoiceXmlFile(string qClass)
        {
            QuesClass objQuesClass = QuesClassService.GetQuesClassInfoByClass(qClass);
            string xmlfile = getFullPathByClass(qClass) + "2891" + objQuesClass.qNumCode + ".rar";
            string fileMd5 = "mianjian";
            string xmlMd5 = "mianjian";
            if (CommonData.appComClass == 1)
            {
                fileMd5 = FileSystemOperation.GetMD5FromFile(xmlfile);
                xmlMd5 = DataFileService.getFileMd5FromXml("2891" + objQuesClass.qNumCode, qClass);
            }
            if (!File.Exists(xmlfile) || fileMd5 != xmlMd5)
            {
                DataFileService.initFileFromDataOrWeb("2891" + objQuesClass.qNumCode, qClass, 1);
            }
            return xmlfile;
        }
        /// <summary>
        /// The file code is qNumCode, then qNo as formatted by StringOper.GetRightFixLength with
        /// length 2, then "01". The same missing-or-MD5 check as in getChoiceXmlFile decides
        /// whether to fetch the file again.
        /// </summary>
        public static string getOperaXmlFile(string qClass, int qNo)
        {
            QuesClass objQuesClass = QuesClassService.GetQuesClassInfoByClass(qClass);
            string qxmlno = objQuesClass.qNumCode + StringOper.GetRightFixLength(qNo, 2);
            string xmlfile = getFullPathByClass(qClass) + qxmlno + "01" + ".rar";
            string fileMd5 = "mianjian";
            string xmlMd5 = "mianjian";
            if (CommonData.appComClass == 1)
            {
                fileMd5 = FileSystemOperation.GetMD5FromFile(xmlfile);
                xmlMd5 = DataFileService.getFileMd5FromXml(qxmlno + "01", qClass);
            }
            if (!File.Exists(xmlfile) || fileMd5 != xmlMd5)
            {
                DataFileService.initFileFromDataOrWeb(qxmlno + "01", qClass, 1);
            }
            return xmlfile;
        }
        /// <summary>
        /// The path is lower-cased first, so the match ignores case. IndexOf &gt; 0 means a path
        /// that starts with "_teacher" does not count.
        /// </summary>
        public bool isJiaoAppPath() {
            string ItTest = Application.StartupPath.ToLower();
            return (ItTest.IndexOf("_teacher") > 0);
        }
        public string getSetupFirstFile()
        {
            return Application.StartupPath + "\\288899.rar";
        }
        public string getUserInfoFile()
        {
            return Application.StartupPath + "\\266772.rar";
        }
        public static string getErrLogFile()
        {
            return Application.StartupPath +"\\errlog.txt";
        }
        public string getFileVer(string type)
        {
            string saveFile = Application.StartupPath + "\\softvers.ini";
            List<string> retVer = Common.FileSystemOperation.ReadMultiFileToList(saveFile, "GB2312");
            if (retVer.Count < 5) return "";
            else if (type== "ver")
            {
                return retVer[0];
            }
            else if (type == "com")
            {
                return retVer[1];
            }
            else if (type == "zxo")
            {
                return retVer[2];
            }
            else if (type == "exe")
            {
                return retVer[3];
            }
            else if (type == "tea")
            {
                return retVer[4];
            }
            return retVer[0];
        }
        #endregion

        #region 配置专用
        public string getUserSetFile(string fileName)
        {
            return Application.StartupPath + "\\" + fileName;
        }
        public string getQNoBackImg(int dati)
        {
            if (dati == 1)
            {
                return getFullPathByClass(CommonData.face) + "670020.rar";
            }
            return getFullPathByClass(CommonData.face) + "670010.rar";
        }
        /// <summary>
        /// qBigNo is appended as text after "62000", so 3 gives 620003.rar and 12 gives
        /// 6200012.rar. When that file does not exist, a generic image under dataPath\img is
        /// returned instead.
        /// </summary>
        public string getBtnQNoImg(int qBigNo)
        {
            string imgfolder = getFullPathByClass(CommonData.face) + "\\62000" + qBigNo + ".rar";
            if (!File.Exists(imgfolder))
            {
                imgfolder = CommonData.dataPath + "img\\000000.jpg";
            }
            return imgfolder;
        }
        public string getExamToolFile()
        {
            return getFullPathByClass(CommonData.kmdm) + "289039.rar";
        }
        public string getExamDaGangNameFile()
        {
            return getFullPathByClass(CommonData.kmdm) + "289040.rar";
        }
        public string getExamDaGangContFile()
        {
            return getFullPathByClass(CommonData.kmdm) + "289041.rar";
        }
        public string getBrandName() {
            string bfile = Application.StartupPath + "\\startbrand.txt";
            string eHeader = Common.FileSystemOperation.ReadSingleFile(bfile, "GB2312");
            // Content shorter than two characters is treated as unset and replaced by the built-in
            // brand name.
            if (eHeader.Length < 2) eHeader= "示例教育";
            return eHeader;
                    
        }
        #endregion
        #region 公共方法
        /// <summary>
        /// For the "system" and "sysdll" areas, fileCode is used as the full file name without
        /// ".rar", except for "101000". For example, ("aboutus.ini", "system") gives
        /// StartupPath\system\aboutus.ini.
        /// </summary>
        public static string getFullFilePathByClassCode(string fileCode, string areaclass)
        {
            string subfolder = getFullPathByClass(areaclass);
            string xmlfile = subfolder + fileCode + ".rar";
            if ((areaclass == "system" || areaclass=="sysdll") && fileCode!= "101000")
            {
                xmlfile = subfolder + fileCode ;
            }
            return xmlfile;
        }
        /// <summary>
        /// The folder depends only on the code's length. Two characters give dataPath\img\code\,
        /// three give dataPath\zxrditdata\code\, four give dataPath\zxrditdata\areadata\code\, six
        /// give StartupPath\code\, and any other length gives StartupPath\. Every result ends in a
        /// backslash, so callers append bare file names, and a null code throws on Length.
        /// </summary>
        public static string getFullPathByClass(string areaclass)
        {
            int clen = areaclass.Length;
            string webdir = CommonData.dataPath;
            string subfolder = webdir + "zxrditdata\\";
            if (clen == 2) {
                subfolder = webdir + "img\\" + areaclass + "\\";
            }
            else if (clen == 3) {
                subfolder = webdir + "zxrditdata\\" + areaclass + "\\";
            }
            else if (clen == 4) {
                subfolder = webdir + "zxrditdata\\areadata\\" + areaclass + "\\";
            }
            else if (clen == 6)
            {
                subfolder = Application.StartupPath + "\\" + areaclass + "\\";
            }
            else {
                subfolder = Application.StartupPath + "\\";  
            }
            FileSystemOperation.CreateFolderIfNotExist(subfolder);
            return subfolder;

        }
        #endregion

    }
}
