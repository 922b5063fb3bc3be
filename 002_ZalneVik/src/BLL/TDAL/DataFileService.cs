/*
 * Keeps per-area local files in step with a remote MySQL store or a web server, using a per-area
 * XML list that holds each file's code, MD5 value, kind and date. downFileList refreshes that list
 * through initMd5FileXml and then calls initFileFromDataOrWeb for each entry. That method checks
 * the local copy with jugeFileByMd5 against getFileMd5FromXml; on a mismatch it fetches the file
 * from the database (initFileFromData) or from the web (getFileFromWeb and DownloadFile). The
 * state of both links is shared through CommonData.conBackResult and webBackResult, which are
 * tested for "success" and refreshed when neither holds it. In the other direction,
 * initDataFromXml uploads local files into datafile_<area> tables, and getFilesFromThisData
 * exports a table into the html folder together with a fresh list.
 */
using System;
using System.IO;
using System.Net;
using System.Windows.Forms;
using System.Text;
using System.Xml;
using MySql.Data.MySqlClient;
using ZalneVik.Models;
using Common;
namespace ZalneVik.BLL.TDAL
{
    public class DataFileService
    {
        //文件初始化
        public static int initFileFromDataOrWeb(string fileCode0, string areaclass, int force = 0)
        {
            string fileCode = fileCode0.Trim();
            //小于6位名字
            if (fileCode.Length < 6) return 0;
            int res = 0;
            //取得本地文件路径
            string filename = ConfigFile.getFullFilePathByClassCode(fileCode, areaclass); 
            //如果本地已存在,就用已存在的
            if (File.Exists(filename))
            { 
                if (FileSystemOperation.IsFileInUse(filename))
                {
                    res = 2;
                }
                else
                {
                    if (force == 0)
                        if (new FileSystemOperation().GetFilenSize(filename) > 400000)
                        if (new FileSystemOperation().getFileModiSpanTime(filename, 0) < 600)
                        if (CommonData.appComClass % 2 == 0)
                        { res = 3; }//3:修改时间间隔小;无需判断与服务器同步
                    // The MD5 comparison runs only when none of the shortcuts above set res. The
                    // untrimmed code is passed on, and jugeFileByMd5 trims it itself.
                    if (res == 0)
                        res = jugeFileByMd5(fileCode0, areaclass);
                }
            }
            else
            {
                res = 0;//错误1:不存在
            }
            string tmpName = "";
            // Any res of 0 or below, meaning missing or stale, triggers a fetch. The database is
            // preferred whenever conBackResult reports success, and the web is used only when it
            // does not.
            if (res <= 0)
            {
                // 如果不完整 
                if (CommonData.conBackResult.IndexOf("success") >= 0)
                {
                    res = initFileFromData(fileCode, areaclass);
                    tmpName = "con";
                }
                else if (CommonData.webBackResult.IndexOf("success") >= 0)
                {
                    int isTxt = 0;
                    // These four codes are fetched as GB2312 text through GetTxtFromUri rather
                    // than as a binary download.
                    if (fileCode == "289023" || fileCode == "289035"
                         || fileCode == "289036" || fileCode == "289037")
                    {
                        isTxt = 1;//解决下载报403错误
                    }
                    res = getFileFromWeb(fileCode, areaclass, isTxt);
                    tmpName = "web";
                }
                else
                {
                    // When neither link reports success, nothing is fetched on this call. Both
                    // flags are refreshed so that the next call can use whichever link came back,
                    // and res stays at 0 or below.
                    CommonData.conBackResult = DataRemoteLink.GetConSuccess(CommonData.conStringJiaoData);
                    CommonData.webBackResult = DataRemoteLink.GetWebSuccess(CommonData.conStringJiaoData);
                }
                // The log line joins area, code, result and source. For example, area "ab", code
                // "123456", result 1 from the database gives "ab123456:1:con".
                FileSystemOperation.WriteLog(Application.StartupPath + @"\tmpdata\downfile.txt", "initFile", areaclass + fileCode0 + ":" + res + ":" + tmpName);
            }
            else
            {
                FileSystemOperation.WriteLog(Application.StartupPath + @"\tmpdata\downfile.txt", "initFile", areaclass + fileCode0 + ":already");
            }
            return res;
        }
        //下载该分区所有文件
        public int downFileList(string areaclass, int video = 0)
        {
            int res = 0;
            if (areaclass == "") return res;
            string xmlFile = ConfigFile.getMd5ListFile(areaclass);
            // The list is rebuilt when its modification span from getFileModiSpanTime exceeds 120,
            // or whenever appComClass is 1.
            if (new FileSystemOperation().getFileModiSpanTime(xmlFile, 0) > 120
                || CommonData.appComClass == 1)
            {
                initMd5FileXml(areaclass);
            }
            const string xPath = "Files/File";
            string strfCode = "";
            string strfBk = "";
            // isTxt here only decides whether entries of kind V or S are included. A connection
            // string containing the loopback address always includes them, and the value is not
            // passed on to the per-file fetch.
            int isTxt = video;             
                if (CommonData.conStringJiaoData.IndexOf("127.0.0.1") >= 0)
                {
                    isTxt = 1;
                }
               if (areaclass == "system")
               {//必要时卸载旧版本
                   FileSystemOperation.DeleteFile(Application.StartupPath + "\\system\\ValriNo.dll");
                }
            try
            {
                if (XmlFileBasic.isLegalXmlFile(xmlFile) <= 0)
                {
                    // An unusable list is rebuilt and the pass ends with 0, so the files are only
                    // synced on a later call.
                    if (filedata!="")FileSystemOperation.WriteLog(filedata, "downFileList", ipStrs + areaclass + strfCode + "不是xml");
                    this.initMd5FileXml(areaclass);
                    return 0;
                }
                // The loop reads a randomly named copy of the list because nested calls (through
                // getFileMd5FromXml and initMd5FileXml) can rewrite the list file while it is
                // being iterated.
                string xmlFileTmp = xmlFile + StringOper.InitRandNum(8);
                Common.FileSystemOperation.FileCopy(xmlFile, xmlFileTmp, true);
                XmlNodeList nodelist = XMLHelper.GetXmlNodeListByXpath(xmlFileTmp, xPath);
                foreach (XmlNode node1 in nodelist)
                {
                    strfCode = XMLHelper.GetSonStringByXpath(node1, "fCode");
                    strfBk = XMLHelper.GetSonStringByXpath(node1, "fBk").ToUpper();
                    //fBk 为V是视频的,为S声音的
                    if (strfBk != "V" && strfBk != "S" || isTxt == 1)
                    {
                        // Each appComClass value has its own set of file codes that are never
                        // synced on this path. appComClass 0 and 3 share one set, and 1 uses a
                        // different one.
                        if ((CommonData.appComClass == 0 || CommonData.appComClass == 3) && (strfCode == "GallaroBroad.exe" || strfCode == "GallaroReceive.exe" ||
                            strfCode == "GallaroUDP.dll" || strfCode == "BridaLin.exe" || strfCode == "DalneTo.exe"))
                        { continue; }
                        if (CommonData.appComClass == 1 && (strfCode == "aboutus.ini" || strfCode == "ObretoUpdate.exe" ||
                            strfCode == "GallaroBroad.exe" || strfCode == "CydaDex.exe" || strfCode == "BridaLin.exe" || strfCode == "GallaroCtrlAcc.exe"))
                        { continue; }
                        res += initFileFromDataOrWeb(strfCode, areaclass);
                    }
                }
                FileSystemOperation.DeleteFile(xmlFileTmp);
                res++;
            }
            catch (Exception ex)
            {
                if (filedata != "") 
                    FileSystemOperation.WriteLog(filedata, "downFileList", areaclass + strfCode + ipStrs + ex.Message);
                res = 0;
            }
            // For the system area the whole area folder is copied over the startup folder. This
            // runs even after a failed pass.
            if (areaclass == "system")
            {//system 复制到文件夹
                FileSystemOperation.CopyFolder(ConfigFile.getFullPathByClass(areaclass), Application.StartupPath);
            }
            return res;

        }
        //取文件列表md5值
        public static string getFileMd5FromXml(string fileCode0, string areaclass, int isdate = 0)
        {
            string fileCode = fileCode0.Trim().ToLower();
            string res = "NoXmlFile";
            string xmlFile = ConfigFile.getMd5ListFile(areaclass);
            if (XmlFileBasic.isLegalXmlFile(xmlFile) <= 0)
            {
                int res1 = new DataFileService().initMd5FileXml(areaclass);
                if (res1 == 0) return res;//没有文件返回错误
            }
            try
            {
                // The XPath lower-cases each fCode text with translate() and matches any text that
                // contains the code, not only an exact match. The matched node is a text node, so
                // two ParentNode steps lead from it up to its File element.
                string xPath = "Files/File/fCode/text()[contains(translate(.,'ABCDEFGHIJKLMNOPQRSTUVWXYZ','abcdefghijklmnopqrstuvwxyz'),'" + fileCode + "')]";
                XmlNode node = XMLHelper.GetXmlNodeByXpath(xmlFile, xPath);
                if (node == null) return "NoThisFile";
                node = node.ParentNode;
                if (node == null) return "NoThisFile";
                node = node.ParentNode;
                if (node == null) return "NoThisFile";
                if (isdate == 0)
                {
                    res = XMLHelper.GetSonStringByXpath(node, "fMd5");
                }else{
                   
                res = XMLHelper.GetSonStringByXpath(node, "fDate");
                res = StringOper.GetMidStr(res, 2, 6);
                }
            }
            catch
            {
                res = "XmlErr";
            }
            return res;
        }
        //xml文件不存在初始化
        public int initMd5FileXml(string areaclass)
        {
            string xmlFile = ConfigFile.getMd5ListFile(areaclass);
            //若已存在退出
            if (File.Exists(xmlFile))
            {
                // An existing list is reused without refetching only if its modification span is
                // under 100, appComClass is even and it parses as legal XML.
                if (new FileSystemOperation().getFileModiSpanTime(xmlFile, 0) < 100
                    && CommonData.appComClass % 2 == 0)
                {
                    if (XmlFileBasic.isLegalXmlFile(xmlFile) > 0)
                    {
                        WriteLog("down xml" + areaclass + "已存在");
                        return 1;
                    }
                    else
                    {
                        WriteLog("down xml" + areaclass + "不是xml");
                    }
                }
            }
            int res = 0;
            //直接取数据
            if (CommonData.conBackResult.IndexOf("success") >= 0)
            {
                // A database result of 0 falls through to return 0. The web is not tried in that
                // case.
                res = initMd5FileByData(areaclass);//连接成功从数据取
                if (res > 0) return res;
            }//通过web取rar
            else if (CommonData.webBackResult.IndexOf("success") >= 0)
            {
                string fileCode = ConfigFile.getFileCodeByPath(xmlFile);
                // The list itself is fetched as text (isTxt 1). If it does not yet parse, the code
                // waits 1500 ms and checks once more, and res becomes 1 only if the file is then
                // legal XML.
                res = getFileFromWeb(fileCode, areaclass, 1);
                if (XmlFileBasic.isLegalXmlFile(xmlFile) <= 0)
                { System.Threading.Thread.Sleep(1500); }
                if (XmlFileBasic.isLegalXmlFile(xmlFile) > 0) res = 1;
                WriteLog("down xml" + areaclass + res);
                if (res > 0) return res;
            }
            else//重试一次,应是前面用是断开标记
            {
                //此处重新连接
                CommonData.conBackResult = DataRemoteLink.GetConSuccess(CommonData.conStringJiaoData);
                //直接取数据
                if (CommonData.conBackResult.IndexOf("success") >= 0)
                {
                    res = initMd5FileByData(areaclass);//连接成功从数据取
                    if (res > 0) return res;
                }
                else
                {
                    WriteLog("down xml" + areaclass + CommonData.conBackResult);
                }
            }
            return res;
        }        
        //判断本地文件与http文件是否一致,0代表本地文件不存在
        private static int jugeFileByMd5(string fileCode0, string areaclass)
        {
            string fileCode = fileCode0.Trim();
            string localFile = ConfigFile.getFullFilePathByClassCode(fileCode, areaclass);
            try
            {
                if (File.Exists(localFile))
                {
                    // The file with code "101000" is accepted without hashing when it is recent,
                    // appComClass is even and it parses as XML.
                    if (fileCode == "101000")
                        if (new FileSystemOperation().getFileModiSpanTime(localFile, 0) < 600 && CommonData.appComClass % 2 == 0)
                        {
                            if (XmlFileBasic.isLegalXmlFile(localFile) > 0) return 1; 
                        }
                    string md5 = FileSystemOperation.GetMD5FromFile(localFile);
                    if (md5.IndexOf("ERROR") == 0) return 0;
                    string md5xml = getFileMd5FromXml(fileCode, areaclass);
                    //没找到也复制,强制复制
                    if (md5xml == md5 || md5xml == "NoThisFile")
                    { return 1; }
                    else
                    { return 0; } 
                }
                else
                {
                    return 0;//0代表本地文件不存在
                }
            }
            catch
            {
                return 0;//没有文件返回error
            }
        }
        /// <summary>
        /// Returns 0 when the database gives no bytes, -1 for an empty byte array, and 1 once the
        /// bytes are written to disk, even when their MD5 does not match the list.
        /// </summary>
        private static int initFileFromData(string fileCode0, string areaclass)
        {
            string fileCode = fileCode0.Trim();
            string fullFile = ConfigFile.getFullFilePathByClassCode(fileCode, areaclass);
            Byte[] bs = getDataFileByte(fileCode, areaclass);
            if (bs == null) return 0;
            if (bs.Length == 0)
            { return -1; }
            // The bytes go to a "_0" side file first, so the target is replaced only after the
            // download has been hashed.
            string tmpFile = fullFile + "_0";
            FileSystemOperation.DeleteFile(tmpFile);
            FileStream fs1 = new FileStream(tmpFile, FileMode.OpenOrCreate, FileAccess.Write);
            fs1.Write(bs, 0, bs.Length);
            fs1.Close();
            string md5new = FileSystemOperation.GetMD5FromFile(tmpFile);
            string md5xml = getFileMd5FromXml(fileCode, areaclass);
            // A matching MD5, or no list entry, replaces the target and records it in
            // webdownsuc.ini.
            if (md5xml == md5new || md5xml == "NoThisFile")
            {
                FileSystemOperation.FileCopy(tmpFile, fullFile, true);
                FileSystemOperation.DeleteFile(tmpFile);
                WriteSuccessDown(fullFile);//记录下载成功没有成功http也可以
                if (filedata != "") FileSystemOperation.WriteLog(filedata, "ok:" + ipStrs, fileCode);
            }
            else
            {
                // On a mismatch an existing target is kept as it is, but a missing target still
                // receives the new bytes. In the kept case the side file is left on disk.
                if (!File.Exists(fullFile))
                {
                    FileSystemOperation.FileCopy(tmpFile, fullFile, true);//无文件强制
                    FileSystemOperation.DeleteFile(tmpFile);
                }
                if (filedata != "") FileSystemOperation.WriteLog(filedata, "er:" + ipStrs, fileCode + "s" + md5xml + "c" + md5new);
            }
            return 1;
        }
        //从数据读文件
        private static Byte[] getDataFileByte(string fileCode0, string areaclass)
        {
            if (areaclass.Trim().Length < 2)
            {
                if (filedata != "") FileSystemOperation.WriteLog(filedata, "get_datafile", fileCode0 + "_|" + areaclass + ipStrs);
                return null;
            }
            string fileCode = fileCode0.Trim();
            if (fileCode == null || fileCode.Length < 3) return null;
            // The link is reconnected at most once here, and not at all when conBackResult
            // contains "nocon".
            if (CommonData.conBackResult.IndexOf("success") < 0)
            {
                if (CommonData.conBackResult.IndexOf("nocon") < 0)
                { 
                    CommonData.conBackResult = DataRemoteLink.GetConSuccess(CommonData.conStringJiaoData);
                    if (filedata != "") FileSystemOperation.WriteLog(filedata, "get_datafile", fileCode + "_ recon" + ipStrs);
                }
            }
            if (CommonData.conBackResult.IndexOf("success") < 0)
            {
                if (filedata != "") FileSystemOperation.WriteLog(filedata, "get_datafile", fileCode + "_nocon" + ipStrs);
                return null;
            }
            string procName1 = "getFileContent";
            try
            {
                MySqlParameter[] parms = {new MySqlParameter("@file_Name", fileCode),
                    new MySqlParameter("@area_class",areaclass)
                };
                MySqlDataReader rd1 = MySql_Helper.GetReaderByProcedure(CommonData.conStringJiaoData, procName1, parms);
                if (rd1 == null)
                {
                    if (filedata != "") FileSystemOperation.WriteLog(filedata, "get_datafile", fileCode + "_nul" + ipStrs);
                    return null;
                }
                if (rd1.Read())
                {
                    object res1 = rd1["fileBin"];
                    if (res1 != null && !(res1 is DBNull))
                    {
                        rd1.Close();
                        return (Byte[])res1;
                    }
                }
                rd1.Close();
                if (filedata != "") FileSystemOperation.WriteLog(filedata, "get_datafile", fileCode + "_" + ipStrs);
            }
            catch (Exception ex)
            {
                if (filedata != "") FileSystemOperation.WriteLog(filedata, "get_datafile", fileCode + ex.Message + ipStrs);
            }
            return null;
        }
        private int initMd5FileByData(string areaclass)
        {
            string xmlFile = ConfigFile.getMd5ListFile(areaclass);
            //未连接则重试
            if (CommonData.conBackResult.IndexOf("success") < 0)
            {
                CommonData.conBackResult = DataRemoteLink.GetConSuccess(CommonData.conStringJiaoData);
            }
            if (CommonData.conBackResult.IndexOf("success") < 0)
            {
                return 0;
            }
            int res = 0;
            StringBuilder sb = new StringBuilder();
            string procName1 = "getFileListMd5";
            string enterline = "\r\n";
            try
            {
                FileSystemOperation.WriteLog(Application.StartupPath + @"\tmpdata\initMdXml.txt", areaclass, "start");
                FileSystemOperation.WriteLog(Application.StartupPath + @"\tmpdata\initMdXml.txt", areaclass, CommonData.conStringJiaoData.GetMidStr(7,10));
                MySqlParameter[] parms1 ={
                new MySqlParameter("@area_class", areaclass)
                };
                MySqlDataReader rd1 = MySql_Helper.GetReaderByProcedure(CommonData.conStringJiaoData, procName1, parms1);
                FileSystemOperation.WriteLog(Application.StartupPath + @"\tmpdata\initMdXml.txt", areaclass, rd1.ToString().GetLeftStr(5));
                sb.Append("<?xml version='1.0' encoding='gb2312'?>");
                sb.Append(enterline);
                sb.Append("<Files>");
                sb.Append(enterline);
                // isHttpfile is true only for the system or sysdll areas when isJiaoAppPath() is
                // false. In that case rows whose names contain "bridalin", in any case, are left
                // out of the list.
                bool isHttpfile = (areaclass == "system" || areaclass == "sysdll") && !new ConfigFile().isJiaoAppPath() ? true : false;
                while (rd1.Read())
                {
                    string fCode = StringOper.ObjectToString(rd1["fileName"]).Trim();
                    if (isHttpfile && fCode.ToLower().IndexOf("bridalin") >= 0)
                    {
                        continue;
                    }
                    string fMd5 = StringOper.ObjectToString(rd1["md5"]).Trim();
                    // Rows whose MD5 contains a run of twelve '0' characters are left out of the
                    // list.
                    if (fMd5.IndexOf("000000000000") >= 0)
                    { continue; }
                    sb.Append("  <File>");
                    sb.Append(enterline);
                    sb.Append("    <fCode>");
                    sb.Append(fCode);
                    sb.Append("</fCode>");
                    sb.Append(enterline);
                    sb.Append("    <fMd5>");
                    sb.Append(fMd5);
                    sb.Append("</fMd5>");
                    sb.Append(enterline);
                    sb.Append("    <fBk>");
                    sb.Append(StringOper.ObjectToString(rd1["fileBk"]).Trim());
                    sb.Append("</fBk>");
                    sb.Append(enterline);
                    sb.Append("    <fDate>");
                    sb.Append(new StringOper().Time2SimStr(StringOper.ObjectToDateTime(rd1["lastdate"])));
                    sb.Append("</fDate>");
                    sb.Append(enterline);
                    sb.Append("  </File>");
                    sb.Append(enterline);
                    //若目录本下没有这些文件复制过去
                    if (areaclass == "system" || areaclass == "sysdll")
                    {
                        string fullFileName = ConfigFile.getFullFilePathByClassCode(fCode, areaclass);
                        if (!File.Exists(fullFileName))
                        {
                            FileSystemOperation.FileCopy(Application.StartupPath + "\\" + fCode, fullFileName, true);
                        }
                    }
                }
                sb.Append("</Files>");
                rd1.Close();
                FileSystemOperation.WriteFile(xmlFile, sb.ToString(), "GB2312");
                res = 1;
            }
            catch (Exception ex)
            {
                res = 0;
                FileSystemOperation.WriteLog(Application.StartupPath + @"\tmpdata\upfilelog.txt", "initMd5FileXml", areaclass + ex.Message);
            }
            return res;
        }
        //从数据中找出指定分区的记录生成本地文件,并返回文件数量,生成101000的md5文件
        //从数据读文件
        public int getFilesFromThisData(string areaclass)
        {
            int res = 0;
            if (areaclass.Trim().Length < 2)
            {
                FileSystemOperation.WriteLog(filedata, "getFilesFromThisData", "_|" + areaclass + ipStrs);
                return res;
            }
            // The area name is concatenated into the table name in the SELECT below, so it must
            // contain only letters, digits and underscores.
            if (!isSafeAreaClass(areaclass.Trim())) return res;
            if (CommonData.conBackResult.IndexOf("success") < 0)
            {
                if (CommonData.conBackResult.IndexOf("nocon") < 0)
                {
                    CommonData.conBackResult = DataRemoteLink.GetConSuccess(CommonData.conStringJiaoData);
                    FileSystemOperation.WriteLog(filedata, "getFilesFromThisData", "_ recon" + ipStrs);
                }
            }
            if (CommonData.conBackResult.IndexOf("success") < 0)
            {
                FileSystemOperation.WriteLog(filedata, "getFilesFromThisData", "_nocon" + ipStrs);
                return res;
            }
            try
            {
                string zxrdhtml = Application.StartupPath + "\\html\\";
                int length1 = areaclass.Length;
                string enterline = "\r\n";
                StringBuilder sb = new StringBuilder();
                sb.Append("<?xml version='1.0' encoding='gb2312'?>");
                sb.Append(enterline);
                sb.Append("<Files>");
                sb.Append(enterline);
                string sql1 = "SELECT fileName,md5,fileBin,fileBk,lastdate FROM datafile_" + areaclass.Trim();
                MySqlDataReader rd1 = MySql_Helper.GetReader(CommonData.conStringJiaoData, sql1);
                if (rd1 == null)
                {
                    FileSystemOperation.WriteLog(filedata, "getFilesFromThisData", "_nul" + ipStrs);
                    return res;
                }
                string destPath = zxrdhtml + @"zxrddata\zxrditdata\";
                while (rd1.Read())
                {
                    object res1 = rd1["fileBin"];
                    string filename1 = StringOper.ObjectToString(rd1["fileName"]);
                    string md5xml = StringOper.ObjectToString(rd1["md5"]);
                    string xmlBk1 = StringOper.ObjectToString(rd1["fileBk"]);
                    string xmlDate = new StringOper().Time2SimStr(StringOper.ObjectToDateTime(rd1["lastdate"]));
                    if (res1 != null && !(res1 is DBNull))
                    {
                        string destFile = destPath + filename1;
                        // The destination depends on the length of the area name. For example,
                        // area "ab" and file "x" give html\zxrddata\img\ab\x.rar; a 6-character
                        // area keeps the plain file name; other lengths write directly under html.
                        if (length1 == 2)
                        {
                            destPath = zxrdhtml + @"zxrddata\img\" + areaclass;
                            FileSystemOperation.CreateFolderIfNotExist(destPath);
                            destFile = destPath + @"\" + filename1 + ".rar";
                        }
                        else if (length1 == 3)
                        {
                            destPath = zxrdhtml + @"zxrddata\zxrditdata\" + areaclass;
                            FileSystemOperation.CreateFolderIfNotExist(destPath);
                            destFile = destPath + @"\" + filename1 + ".rar";
                        }
                        else if (length1 == 4)
                        {//文件
                            destPath = zxrdhtml + @"zxrddata\zxrditdata\areadata\" + areaclass;
                            FileSystemOperation.CreateFolderIfNotExist(destPath);
                            destFile = destPath + @"\" + filename1 + ".rar";
                        }
                        else if (length1 == 6)
                        {
                            destPath = zxrdhtml + @"\" + areaclass;
                            FileSystemOperation.CreateFolderIfNotExist(destPath);
                            destFile = destPath + @"\" + filename1;
                        }
                        else
                        {
                            destFile = zxrdhtml + @"\" + filename1;
                        }
                        // Destinations that resolve outside the html folder, for example through
                        // ".." in a file name, are skipped without a list entry.
                        if (!isInsideFolder(destFile, zxrdhtml)) continue;
                        Byte[] bs = (Byte[])res1;
                        if (bs != null && bs.Length != 0)
                        {
                            string tmpFile = destFile + "_0";
                            FileSystemOperation.DeleteFile(tmpFile);
                            FileStream fs1 = new FileStream(tmpFile, FileMode.OpenOrCreate, FileAccess.Write);
                            fs1.Write(bs, 0, bs.Length);
                            fs1.Close();
                            FileSystemOperation.FileCopy(tmpFile, destFile, true);
                            FileSystemOperation.DeleteFile(tmpFile);
                            res++;
                        }
                        // The list entry is added for every non-null fileBin, including empty ones
                        // that were not written, so the entry count can exceed res.
                        sb.Append("  <File>");
                        sb.Append(enterline);
                        sb.Append("    <fCode>");
                        sb.Append(filename1);
                        sb.Append("</fCode>");
                        sb.Append(enterline);
                        sb.Append("    <fMd5>");
                        sb.Append(md5xml);
                        sb.Append("</fMd5>");
                        sb.Append(enterline);
                        sb.Append("    <fBk>");
                        sb.Append(xmlBk1);
                        sb.Append("</fBk>");
                        sb.Append(enterline);
                        sb.Append("    <fDate>");
                        sb.Append(xmlDate);
                        sb.Append("</fDate>");
                        sb.Append(enterline);
                        sb.Append("  </File>");
                        sb.Append(enterline);
                    }
                }
                sb.Append("</Files>");
                // The list goes to 101000.rar in whichever folder destPath last held. With no
                // matching rows, or for area lengths not handled above, that is the default
                // zxrditdata folder.
                string md5file = destPath + "\\101000.rar";
                FileSystemOperation.WriteFile(md5file, sb.ToString(), "GB2312");
                rd1.Close();
                FileSystemOperation.WriteLog(filedata, "getFilesFromThisData", "_" + ipStrs);
            }
            catch (Exception e)
            {
                FileSystemOperation.WriteLog(filedata, "getFilesFromThisData", e.Message + ipStrs);
            }
            return res;
        }
        private static int getFileFromWeb(string fileCode0, string areaclass, int isTxt = 0)
        {
            string fileCode = fileCode0.Trim();
            int res = 0;
            string localFile = ConfigFile.getFullFilePathByClassCode(fileCode, areaclass);
            int length1 = areaclass.Length;
            // The URL is chosen by the length of the area name, but only for codes of 6 or more
            // characters. For example, area "ab" and code "123456" give fileWebUrl +
            // "zxrddata/img/ab/123456.rar". A 6-character area uses area/code with no ".rar",
            // except for code "101000".
            string httpFile = CommonData.fileWebUrl + "zxrddata/zxrditdata/" + fileCode + ".rar";
            if (fileCode.Length >= 6)
            {
                if (length1 == 2)
                {
                    httpFile = CommonData.fileWebUrl + "zxrddata/img/" + areaclass + "/" + fileCode + ".rar";
                }
                else if (length1 == 3)
                {
                    httpFile = CommonData.fileWebUrl + "zxrddata/zxrditdata/" + areaclass + "/" + fileCode + ".rar";
                }
                else if (length1 == 4)
                {//文件
                    httpFile = CommonData.fileWebUrl + "zxrddata/zxrditdata/areadata/" + areaclass + "/" + fileCode + ".rar";
                }
                else if (length1 == 6)
                {
                    httpFile = CommonData.fileWebUrl + areaclass + "/" + fileCode;//解决下载报403错误
                    if (fileCode == "101000") httpFile += ".rar";//解决下载报403错误
                }
                else
                {
                    httpFile = CommonData.fileWebUrl + fileCode;
                }
            }
            // A download happens when the local file is missing or under 5 bytes. For a file that
            // is not the area's list file, it also happens when jugeFileByMd5 reports a mismatch.
            // The list file is therefore refetched only when it is missing or tiny.
            if (!File.Exists(localFile) || new FileSystemOperation().GetFilenSize(localFile) < 5
                || (fileCode != ConfigFile.getFileCodeByPath(ConfigFile.getMd5ListFile(areaclass)) && jugeFileByMd5(fileCode, areaclass) <= 0))
            {
                FileSystemOperation.isRemote = -1;//直接连接
                if (isTxt == 1)
                {                    
                    string strTmp = FileSystemOperation.GetTxtFromUri(httpFile, "GB2312");
                    // The text path always returns 1. Whatever GetTxtFromUri returned is written
                    // as the file content.
                    FileSystemOperation.WriteFile(localFile, strTmp, "GB2312");
                    res = 1;
                }else{
                    res = DownloadFile(httpFile, localFile);
                }
            }
            return res;
        }
        public static int DownloadFile(string URL, string filename)
        {
            // The web link is rechecked unless the flag already holds "success" or "NoData". A
            // "NoData" flag therefore makes the method return 0 without a recheck.
            if (CommonData.webBackResult.IndexOf("success") < 0 && CommonData.webBackResult.IndexOf("NoData") < 0)
            {
                CommonData.webBackResult = DataRemoteLink.GetWebSuccess(CommonData.conStringJiaoData);
            }
            if (CommonData.webBackResult.IndexOf("success") < 0)
            {
                return 0;
            }
            try
            {
                HttpWebRequest Myrq = (HttpWebRequest)HttpWebRequest.Create(URL);
                HttpWebResponse myrp = (HttpWebResponse)Myrq.GetResponse();
                long totalBytes = myrp.ContentLength;
                Stream st = myrp.GetResponseStream();
                // FileMode.Create truncates any existing target before the first byte arrives.
                Stream so = new FileStream(filename, System.IO.FileMode.Create);
                long totalDownloadedByte = 0;
                byte[] by = new byte[1024];
                int osize = st.Read(by, 0, (int)by.Length);
                while (osize > 0)
                {
                    totalDownloadedByte = osize + totalDownloadedByte;
                    // DoEvents keeps the Windows Forms message loop running during the 1024-byte
                    // read loop, so the UI stays responsive while this runs on the UI thread.
                    Application.DoEvents();
                    so.Write(by, 0, osize);
                    osize = st.Read(by, 0, (int)by.Length);
                }
                so.Close();
                st.Close();
                WriteLog(URL + " 下载成功 " + filename);
            }
            catch (System.Exception ex)
            {
                WriteLog(URL + " 下载失败 " + ex.Message);
                return 0;
            }
            return 1;
        }
        private static void WriteSuccessDown(string fileName)
        {
            try
            {
                FileStream fs = new FileStream(Application.StartupPath + @"\tmpdata\webdownsuc.ini", FileMode.Append);
                StreamWriter sw = new StreamWriter(fs);
                sw.WriteLine(fileName);
                sw.Close(); fs.Close();
            }
            catch (Exception)
            { }
        }
        private static void WriteLog(string log)
        {
            try
            {
                FileStream fs = new FileStream(Application.StartupPath + @"\tmpdata\webdown1.ini", FileMode.Append);
                StreamWriter sw = new StreamWriter(fs);
                sw.WriteLine(DateTime.Now.ToString() + " " + log);
                sw.Close(); fs.Close();
            }
            catch (Exception)
            { }
        }

        //判断xml列表是否都是最新
        public int xmlIsNewforTeaData(string qClass)
        {
            int res = 0;
            string destFile = "";
            const string xPath = "Files/File";
            string xmlFile = ConfigFile.getMd5ListFile(qClass);
            string strfCode = "";
            string strfMd5 = "";
            string strfMd51 = "";//本地文件Md5
            string strdataMd5 = "";//数据文件Md5

            XmlNodeList nodelist = XMLHelper.GetXmlNodeListByXpath(xmlFile, xPath);
            foreach (XmlNode node1 in nodelist)
            {
                strfMd5 = XMLHelper.GetSonStringByXpath(node1, "fMd5");
                strfCode = XMLHelper.GetSonStringByXpath(node1, "fCode");
                destFile = ConfigFile.getFullFilePathByClassCode(strfCode, qClass);
                strfMd51 = FileSystemOperation.GetMD5FromFile(destFile);
                strdataMd5 = getDataFileMd5(strfCode, qClass);
                // An empty database MD5 also covers a failed lookup, since getDataFileMd5 returns
                // "" on errors.
                if (strdataMd5 == "" || (strfMd51 == strfMd5 && strdataMd5 != strfMd5))
                {
                    res++;
                }
            }
            return res;

        }
        public int initDataFromXml(string qClass)
        {
            int res = 1;
            string destFile = "";
            const string xPath = "Files/File";
            string xmlFile = ConfigFile.getMd5ListFile(qClass);
            string strfCode = "";
            string strfMd5 = "";
            string strfMd51 = "";//本地文件Md5
            string strdataMd5 = "";//数据文件Md5
            string tmpdataName = Application.StartupPath + "\\zxrddata\\mysql\\data\\zxrdtser\\datafile_";
            string tmpdataName1 = tmpdataName + qClass.ToLower() + ".MYD";
            //若数据不存在添加表
            if (!File.Exists(tmpdataName1))
            {
                string tmpdataName0 = tmpdataName + "0.MYD";
                FileSystemOperation.FileCopy(tmpdataName0, tmpdataName1, true);
                tmpdataName0 = tmpdataName + "0.MYI";
                tmpdataName1 = tmpdataName + qClass.ToLower() + ".MYI";
                FileSystemOperation.FileCopy(tmpdataName0, tmpdataName1, true);
                tmpdataName0 = tmpdataName + "0.frm";
                tmpdataName1 = tmpdataName + qClass.ToLower() + ".frm";
                FileSystemOperation.FileCopy(tmpdataName0, tmpdataName1, true);
            }
            DateTime dt = DateTime.Now;
            try
            {
                XmlNodeList nodelist = XMLHelper.GetXmlNodeListByXpath(xmlFile, xPath);
                foreach (XmlNode node1 in nodelist)
                {
                    strfMd5 = XMLHelper.GetSonStringByXpath(node1, "fMd5");
                    strfCode = XMLHelper.GetSonStringByXpath(node1, "fCode");
                    destFile = ConfigFile.getFullFilePathByClassCode(strfCode, qClass);
                    strfMd51 = FileSystemOperation.GetMD5FromFile(destFile);
                    strdataMd5 = getDataFileMd5(strfCode, qClass);
                    dt = StringOper.ObjectToDateTime(XMLHelper.GetSonStringByXpath(node1, "fDate"));
                    //相同,数据库有
                    if (strdataMd5 == "" || (strfMd51 == strfMd5 && strdataMd5 != strfMd5))
                    {
                        Byte[] bs = new FileSystemOperation().File2Bytes(destFile);
                        res += upDataFile(strfCode, qClass, strfMd5, bs, dt);
                        FileSystemOperation.WriteLog(Application.StartupPath + "\\tmpdata\\xml2data.txt", strfCode, qClass);
                    }
                }
            }
            catch
            {
                res = 0;
            }
            return res;

        }
        private static int upDataFile(string fileCode0, string areaClass, string md5, Byte[] fileBin, DateTime lastDate)
        {
            string fileCode = fileCode0.Trim();
            int res = 0;
            if (!isSafeAreaClass(areaClass)) return res;
            string strtable = "datafile_" + areaClass;
            string sql1 = "SELECT fileName FROM " + strtable + " WHERE fileName =@fileName";
            MySqlParameter[] selPar = { new MySqlParameter("@fileName", fileCode) };
            MySqlDataReader rd1 = MySql_Helper.GetReader(CommonData.conStringJiaoData, sql1, selPar);
            if (!rd1.Read())
            {
                sql1 = "INSERT INTO " + strtable + "(fileName,fileBin,md5,lastdate) VALUES(@fileName,@fileBin,@md5,@lastdate)";
            }
            else
            {
                sql1 = "UPDATE " + strtable + " SET fileBin=@fileBin,md5=@md5,lastdate=@lastdate WHERE fileName=@fileName";
            }
            MySqlParameter[] MyPar1 = {new MySqlParameter("@fileName",fileCode),
                new MySqlParameter("@fileBin", fileBin),
                new MySqlParameter("@md5", md5),
                new MySqlParameter("@lastdate", lastDate)
                 };
            rd1.Close();
            res += MySql_Helper.Update(CommonData.conStringJiaoData, sql1, MyPar1);
            return res;

        }
        //路径须在指定目录之内
        private static bool isInsideFolder(string path, string baseFolder)
        {
            try
            {
                string full = Path.GetFullPath(path);
                string root = Path.GetFullPath(baseFolder);
                if (!root.EndsWith(Path.DirectorySeparatorChar.ToString())) root += Path.DirectorySeparatorChar;
                return full.StartsWith(root, StringComparison.OrdinalIgnoreCase);
            }
            catch
            {
                return false;
            }
        }
        //表名只允许字母数字和下划线
        private static bool isSafeAreaClass(string areaclass)
        {
            if (areaclass == null) return false;
            foreach (char ch in areaclass)
            {
                if (!char.IsLetterOrDigit(ch) && ch != '_') return false;
            }
            return true;
        }
        //取数据中文件md5值
        public static string getDataFileMd5(string fileCode0, string areaclass)
        {
            string fileCode = fileCode0.Trim();
            string md5filename = "";
            if (fileCode == null || fileCode.Length < 3) return md5filename;
            string procName1 = "getFileMd5";
            try
            {
                MySqlParameter[] parms = {new MySqlParameter("@file_Name", fileCode),
                  new MySqlParameter("@area_class",areaclass)
                };
                object rd1 = MySql_Helper.GetSingleResultByProcedure(CommonData.conStringJiaoData, procName1, parms);
                md5filename = StringOper.ObjectToString(rd1);
            }
            catch
            {
            }
            return md5filename;
        }
        /// <summary>
        /// Log file for the database transfer paths. Every write to it is guarded by a non-empty
        /// check, except in getFilesFromThisData.
        /// </summary>
        private static string filedata = Application.StartupPath + @"\tmpdata\fdata.txt";
        /// <summary>
        /// The server part of the connection string, taken once when the type is initialized and
        /// appended to log lines. Later changes to the connection string do not update it.
        /// </summary>
        private static string ipStrs = CommonData.conStringJiaoData.GetMidStr("server=", "port=");
    }
}
