/*
 * Runs a one-time update. It first refreshes the subject code and remote settings and checks that
 * a database or web link answers. Only if that works does it rebuild file lists, download files
 * and then start a copy of a helper executable. Stage markers go to upfilelog.ini, per-list
 * results go to upfilelog.txt, and exceptions go to uperr.log, all under tmpdata. getNormalData
 * must run first, because it fills the static CommonData fields (kmdm, dataPath, connection
 * strings, appComClass) that the later steps read.
 */
using System;
using System.Collections.Generic;
using Common;
using ZalneVik.BLL;
using ZalneVik.BLL.TDAL;
using ZalneVik.Models;

namespace ObretoUpdate
{
    class Program
    {
        static void Main(string[] args)
        {
            // 1 means every setup step succeeded. Any 0 skips listing, downloading and the helper
            // launch.
            int na = getNormalData();
            if (na == 1)
            {
                // The category list is reused for downloads. If listing threw before GetQClassList
                // returned, the list is empty and only the fixed groups are downloaded.
                List<string> qcList = getXmlListFiles();
                getFileFromData(qcList);
                copySysFile();
            }
        }
        private static int getNormalData()
        {
            try
            {
                //获取科目
                string kmFile = new ConfigFile().getKmFile();
                string kmTxt = FileSystemOperation.ReadSingleFile(kmFile, "GB2312");
                // Takes the text between the first "[" and "]" of the subject file, keeps four
                // characters of it from the right, and lowercases the result to form the current
                // subject code.
                CommonData.kmdm = StringOper.GetRightStr(StringOper.GetMidStr(kmTxt, "[", "]"), 4).ToLower();
                CommonData.dataPath = System.IO.Directory.GetCurrentDirectory() + "\\zxrddata\\";

                string subCode = CommonData.kmdm;
                string strUrl = CommonData.obretoUrl + "Obreto/NewSubCode/" + CommonData.kmdm;
                string tmpStr = Common.FileSystemOperation.GetTxtFromUri(strUrl, "GB2312");
                // The server reply must contain "zxrdcode". Without it the update stops here and
                // returns 0.
                if (tmpStr.IndexOf("zxrdcode") >= 0)
                {
                    subCode = Common.StringOper.GetMidStr(tmpStr, "[", "]");
                }
                else
                {
                    return 0;
                }
                // Only a non-empty code that differs from the current one is applied. Replace
                // swaps every occurrence in the lowercased text, so the rewritten subject file is
                // saved in lowercase.
                if (subCode != CommonData.kmdm && subCode != "")
                { //科目变换
                    kmTxt = kmTxt.ToLower().Replace(CommonData.kmdm, subCode);
                    FileSystemOperation.WriteFile(kmFile, kmTxt, "GB2312");
                    CommonData.kmdm = subCode;
                }


                //获取远程配置文件
                strUrl = CommonData.sourceUrl + "itdata.txt";
                tmpStr = Common.FileSystemOperation.GetTxtFromUri(strUrl, "GB2312");
                // If the primary source's reply lacks the "zxrdsoft" marker, the backup source is
                // tried once.
                if (tmpStr.IndexOf("zxrdsoft") < 0)
                {
                    strUrl = CommonData.sourceBakUrl + "itdata.txt";
                    tmpStr = Common.FileSystemOperation.GetTxtFromUri(strUrl, "GB2312");
                }
                kmFile = new ZalneVik.BLL.StartData().getRemoteDataFile();
                string loachFile = kmFile + "_1";
                // If neither reply has the marker, the existing remote data file is left
                // untouched. Otherwise the reply is saved to a "_1" side file so it can be read
                // back line by line.
                if (tmpStr.IndexOf("zxrdsoft") >= 0)
                {
                    FileSystemOperation.WriteFile(loachFile, tmpStr, "GB2312");
                    List<string> tmpList = FileSystemOperation.ReadMultiFileToList(loachFile, "GB2312");
                    List<string> tmpList1 = new List<string>();
                    foreach (string ts in tmpList)
                    {
                        if (ts.IndexOf("zxrdsoft") >= 0)
                        {
                            // The first character of each marked line is its weight, and the line
                            // is added that many times. A weight of 0 or less counts as 1, so
                            // lines weighted 3 and 1 give four entries and the first is picked
                            // three times as often.
                            int bs = StringOper.ObjectToInt(ts.Substring(0, 1));
                            if (bs <= 0)
                                bs = 1;
                            for (int i = 0; i < bs; i++)
                            {
                                tmpList1.Add(ts);
                            }
                        }
                    }
                    if (tmpList1.Count > 0)
                    {
                        string ssts = new Common.StringOper().Time2SimStr();
                        ssts = StringOper.GetRightStr(ssts, 3);
                        // The last three characters of the time string, modulo the entry count,
                        // choose one line. For example, "...457" with 4 entries gives index 1, and
                        // that line overwrites the remote data file.
                        int tsn = StringOper.ObjectToInt(ssts) % tmpList1.Count;
                        FileSystemOperation.WriteFile(kmFile, tmpList1[tsn], "GB2312");
                    }
                }
                //测试数据库连接
                CommonData.conStringJiaoData = new DataRemoteLink().GetConnStr("STUDENT");
                // The direct connection is tried first and the web check only if it fails. If
                // neither reply contains "success", setup returns 0.
                CommonData.conBackResult = DataRemoteLink.GetConSuccess(CommonData.conStringJiaoData, 0);
                if (CommonData.conBackResult.IndexOf("success") < 0)
                {
                    CommonData.webBackResult = DataRemoteLink.GetWebSuccess(CommonData.conStringJiaoData, 0);
                    if (CommonData.webBackResult.IndexOf("success") < 0)
                    {
                        return 0;
                    }
                }
                // appComClass is 2 when the config reports the Jiao app path, otherwise 0.
                CommonData.appComClass = 0;
                if (new ConfigFile().isJiaoAppPath())
                {
                    CommonData.appComClass = 2;
                }
            }
            catch (Exception ex)
            {
                // Any exception is logged and turned into 0, so a partial setup never leads to
                // downloads.
                Common.FileSystemOperation.WriteLog(System.IO.Directory.GetCurrentDirectory() + "\\tmpdata\\uperr.log", "getNormalData", ex.Message, "", "");
                return 0;
            }
            return 1;
        }
        private static List<string> getXmlListFiles()
        {
            List<string> qcList = new List<string>();
            try
            {
                
                string logTxt = System.IO.Directory.GetCurrentDirectory() + "\\tmpdata\\upfilelog.txt";
                string logIni = System.IO.Directory.GetCurrentDirectory() + "\\tmpdata\\upfilelog.ini";
                // Start and end markers are written so that a stalled run shows which stage it
                // reached.
                FileSystemOperation.WriteFile(logIni, "start-upxml.....", "GB2312");
                //获取封面
                new SysSubjectManager().getFengMian();
                //获取知识面清单
                qcList = new QuesClassService().GetQClassList();
                //更新配置文件
                new DataFileService().initMd5FileXml("system");
                // MD5 lists are built for the fixed groups system, sysdll, subject and face, then
                // for each category, and each category's result code is logged.
                new DataFileService().initMd5FileXml("sysdll");
                new DataFileService().initMd5FileXml(CommonData.kmdm);
                new DataFileService().initMd5FileXml(CommonData.face);
                foreach (string qc in qcList)
                {
                    int intRes = new DataFileService().initMd5FileXml(qc);
                    FileSystemOperation.WriteLog(logTxt, qc, intRes.ToString(), "", "");
                }
                FileSystemOperation.WriteFile(logIni, "end-upxml.....", "GB2312");
            }
            catch (Exception ex)
            {
                Common.FileSystemOperation.WriteLog(System.IO.Directory.GetCurrentDirectory() + "\\tmpdata\\uperr.log", "getXmlListFiles", ex.Message, "", "");
            }
            return qcList;
        }
        private static int getFileFromData(List<string> qcList)
        {
            try
            {
                string logTxt = System.IO.Directory.GetCurrentDirectory() + "\\tmpdata\\upfilelog.txt";
                string logIni = System.IO.Directory.GetCurrentDirectory() + "\\tmpdata\\upfilelog.ini";
                FileSystemOperation.WriteFile(logIni, "start-updata.....", "GB2312");
                // The two system groups pass flag 1, while subject, face and category lists pass
                // 0. All four fixed results are logged only after the four downloads finish, so an
                // exception in any of them loses every result.
                int intRes = new DataFileService().downFileList("sysdll", 1);
                int intRes1 = new DataFileService().downFileList("system", 1);
                int intRes2 = new DataFileService().downFileList(CommonData.kmdm, 0);
                int intRes3 = new DataFileService().downFileList(CommonData.face, 0);
                FileSystemOperation.WriteLog(logTxt, "system", intRes1.ToString(), "", "");
                FileSystemOperation.WriteLog(logTxt, "sysdll", intRes.ToString(), "", "");
                FileSystemOperation.WriteLog(logTxt, CommonData.kmdm, intRes2.ToString(), "", "");
                FileSystemOperation.WriteLog(logTxt, CommonData.face, intRes3.ToString(), "", "");
                FileSystemOperation.WriteFile(logIni, "end-up.....", "GB2312");
                foreach (string qc in qcList)
                {
                    int intRes4 = new DataFileService().downFileList(qc, 0);
                    FileSystemOperation.WriteLog(logTxt, qc, intRes4.ToString(), "", "");
                }
                FileSystemOperation.WriteFile(logIni, "end-updata.....", "GB2312");
            }
            catch (Exception ex)
            {
                Common.FileSystemOperation.WriteLog(System.IO.Directory.GetCurrentDirectory() + "\\tmpdata\\uperr.log", "getXmlListFiles", ex.Message, "", "");
                return 0;
            }
            return 1;
        }
        private static void copySysFile()
        {
            // SysCopy.exe is copied over SysCopy1.exe, and it is the copy that gets started.
            string originalFile = System.IO.Directory.GetCurrentDirectory() + "\\SysCopy.exe";         
            string newFile = System.IO.Directory.GetCurrentDirectory() + "\\SysCopy1.exe";
            Common.FileSystemOperation.FileCopy(originalFile, newFile, true);
            string configFile = newFile + ".config";
            // The config is copied from zalnevik.exe.config only when none exists, so an existing
            // SysCopy1.exe.config is kept.
            if (!System.IO.File.Exists(configFile))
            {
                Common.FileSystemOperation.FileCopy(System.IO.Directory.GetCurrentDirectory() + "\\zalnevik.exe.config", configFile, true);
            }
            if (System.IO.File.Exists(newFile))
            {
                // Backslashes are converted to the platform's separator before the process is
                // started.
                System.Diagnostics.Process.Start(newFile.Replace('\\', System.IO.Path.DirectorySeparatorChar));
            }
        }
    }
}
