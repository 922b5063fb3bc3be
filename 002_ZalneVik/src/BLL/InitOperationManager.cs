/*
 * Prepares the working files for one question before it is attempted. InitOperFile checks the
 * paper and fetches its listed data files through downFileListFromDataOrWeb. It then splits the
 * paper's init script into command lines and hands each one to InitSimpleFile, which picks a
 * target folder from a prefix code and creates, writes, copies, deletes or unpacks files there.
 * CommonData.curQuesId is shared state: InitOperFile sets it before each command because
 * InitSimpleFile reads it. Classes whose code starts with N or M also get a private copy of the
 * output folder under ksAppDataPath.
 */
namespace ZalneVik.BLL
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Windows.Forms;
    using Common;
    using ZalneVik.BLL.TDAL;
    using ZalneVik.Models;

    public class InitOperationManager
    {
        /// <summary>
        /// Returns 0 for a null paper and 1 when the paper is rejected: a blank output path on a
        /// non-choice class, or an init script that is missing or shorter than 4 characters.
        /// Otherwise it returns the download result, and the steps after that never change the
        /// value. qClass must be non-empty, because its first character is read.
        /// </summary>
        public int InitOperFile(CurPaper objCurPaper)
        {
            int num = 0;
            if (objCurPaper == null)
            {
                return num;
            }
            string oFilePath = objCurPaper.oFilePath;
            if (((oFilePath ?? "").Trim() == "") && !QuesClassService.IsChoiceQues(objCurPaper.qClass))
            {
                return 1;
            }
            // A non-blank output path is created first, so commands that write relative to it have
            // a folder to write into.
            if (((oFilePath ?? "").Trim() != "") && !Directory.Exists(oFilePath))
            {
                Directory.CreateDirectory(oFilePath);
            }
            if (objCurPaper.qInit == null)
            {
                return 1;
            }
            if (objCurPaper.qInit.Length < 4)
            {
                return 1;
            }
            num = downFileListFromDataOrWeb(objCurPaper.qFileList, objCurPaper.qClass);
            // Commands are separated by the ◎ character, and empty pieces are dropped.
            List<string> list = new List<string>(objCurPaper.qInit.Split(new string[] { "◎" }, StringSplitOptions.RemoveEmptyEntries));
            // When the script starts with REFER@, the inline list is replaced: the text after
            // those six characters names an archive under the data folder, and its lines, read as
            // GB2312, become the command list.
            if (objCurPaper.qInit.Trim().IndexOf("REFER@") == 0)
            {
                string sFileName = CommonData.dataPath + @"\zxrditdata\" + objCurPaper.qInit.Trim().Substring(6) + ".rar";
                list = FileSystemOperation.ReadMultiFileToList(sFileName, "GB2312");
            }
            foreach (string iniStr in list)
            {
                // This must be set before each command, because InitSimpleFile reads curQuesId to
                // substitute [qno] and to look up the current paper for MH and MI.
                CommonData.curQuesId = objCurPaper.cNo;
                InitSimpleFile(oFilePath, iniStr, objCurPaper.qClass);
            }
            // For classes starting with N or M, the folder ie_<cNo> or im_<cNo> under
            // ksAppDataPath is cleared and rebuilt from the matching test archive plus the output
            // folder's contents. The output path is then written into the path file that StartData
            // reports for that kind.
            if ((objCurPaper.qClass.Substring(0, 1) == "N") || (objCurPaper.qClass.Substring(0, 1) == "M"))
            {
                string str3 = "ietest.rar";
                string str4 = CommonData.ksAppDataPath + "ie_" + objCurPaper.cNo;
                if (objCurPaper.qClass.Substring(0, 1) == "M")
                {
                    str4 = CommonData.ksAppDataPath + "im_" + objCurPaper.cNo;
                    str3 = "imtest.rar";
                }
                FileSystemOperation.DeleteFile(str4);
                FileSystemOperation.CreateFolderIfNotExist(str4);
                FileSystemOperation.CopyFile(CommonData.ksAppDataPath + str3, str4, "");
                FileSystemOperation.CopyFolder(objCurPaper.oFilePath, str4);
                str4 = new StartData().getIeFilePathFile();
                if (objCurPaper.qClass.Substring(0, 1) == "M")
                {
                    str4 = new StartData().getImFilePathFile();
                }
                FileSystemOperation.WriteFile(str4, objCurPaper.oFilePath, "GB2312");
            }
            return num;
        }

        /// <summary>
        /// Returns 3 when the list is null or empty, and -2 after logging any exception. Otherwise
        /// it returns the sum of the initFileFromDataOrWeb results. A file is fetched only when its
        /// local path is missing, unless CommonData.appComClass is 1, in which case every listed
        /// file is fetched.
        /// </summary>
        private static int downFileListFromDataOrWeb(List<string> fileList, string qClass)
        {
            int num = 0;
            try
            {
                if ((fileList == null) || (fileList.Count < 1))
                {
                    return 3;
                }
                foreach (string str in fileList)
                {
                    string fileCode = str.Trim();
                    string fullFilePathByClassCode = ConfigFile.getFullFilePathByClassCode(fileCode, qClass);
                    if (!File.Exists(fullFilePathByClassCode) || (CommonData.appComClass == 1))
                    {
                        num += DataFileService.initFileFromDataOrWeb(fileCode, qClass, 0);
                    }
                }
            }
            catch (Exception exception)
            {
                FileSystemOperation.WriteLog(ConfigFile.getErrLogFile(), "downFile", exception.Message, "", "");
                return -2;
            }
            return num;
        }

        /// <summary>
        /// Runs one command of the form CCprefix@name#content. The first two characters pick the
        /// action, the text before the first @ picks the folder, the text up to # is the name, and
        /// the rest is the content. Lines that are null, shorter than 4 characters or start with
        /// **** are ignored.
        /// </summary>
        private void InitSimpleFile(string oPath0, string initFilestr, string qClass)
        {
            if (initFilestr == null)
            {
                return;
            }
            string src = initFilestr.Trim();
            if (src.Length < 4)
            {
                return;
            }
            if (src.Substring(0, 4) == "****")
            {
                return;
            }
            // For oPath0 C:/ks/q1/, appending a backslash and swapping slashes gives C:\ks\q1\\,
            // which collapses to C:\ks\q1\.
            string path = oPath0 + @"\";
            path = path.Replace("/", @"\");
            path = path.Replace(@"\\", @"\");
            if (src.IndexOf("[qno]") >= 0)
            {
                string qno = StringOper.ObjectToString(CommonData.curQuesId).Trim();
                src = src.Replace("[qno]", qno);
            }
            string comstr = "";
            string str4 = "";
            string str5 = "";
            string str6 = "";
            comstr = src.Substring(0, 2);
            int num = src.IndexOf("@");
            // If there is no @ (IndexOf returns -1) or the @ falls inside the two-character
            // command, there is no valid prefix, so the line is skipped.
            if (num < 2)
            {
                return;
            }
            str4 = src.Substring(2, num - 2);
            str4 = StringOper.GetLeftStr(str4, "@");
            // Bare $ or ^ mean ksAppDataPath, ! the startup folder, ; userTruePath and & the class
            // folder. $, ^, & or * followed by text name a subfolder of their base, and any other
            // text is a subfolder of the output path.
            switch (str4)
            {
                case "":
                    str4 = path;
                    break;
                case "$":
                case "^":
                    str4 = CommonData.ksAppDataPath;
                    break;
                case "!":
                    str4 = Application.StartupPath + @"\";
                    break;
                case ";":
                    str4 = CommonData.userTruePath;
                    break;
                case "&":
                    str4 = ConfigFile.getFullPathByClass(qClass);
                    break;
                default:
                    if ((str4.Substring(0, 1) == "^") || (str4.Substring(0, 1) == "$"))
                    {
                        str4 = CommonData.ksAppDataPath + str4.Substring(1) + @"\";
                    }
                    else if (str4.Substring(0, 1) == "&")
                    {
                        str4 = ConfigFile.getFullPathByClass(qClass) + str4.Substring(1) + @"\";
                    }
                    else if (str4.Substring(0, 1) == "*")
                    {
                        string str7 = SysParaManager.GetSysValue("userSet2Path");
                        str4 = str7 + @"\" + str4.Substring(1) + @"\";
                    }
                    else if (str4.Substring(0, 1) == "~")
                    {
                        // ~ climbs one level: for oPath0 C:\ks\q1\ the trailing backslash is
                        // stripped and the parent is C:\ks, so ~x yields C:\ks\x\ and a bare ~
                        // yields C:\ks\.
                        string str8 = StringOper.DelRightChar(oPath0, '\\');
                        DirectoryInfo parent = Directory.GetParent(str8);
                        str8 = parent.FullName;
                        if (str4.Length > 1)
                        {
                            str4 = str8 + @"\" + str4.Substring(1) + @"\";
                        }
                        else
                        {
                            str4 = str8 + @"\";
                        }
                    }
                    else
                    {
                        str4 = path + str4 + @"\";
                    }
                    break;
            }
            // The search for # starts after the @. Without a #, the whole remainder is the name
            // and the content is empty.
            int startIndex = src.IndexOf("#", num + 1);
            if (startIndex > 0)
            {
                str5 = src.Substring(num + 1, (startIndex - num) - 1);
                str6 = src.Substring(startIndex + 1);
            }
            else
            {
                str5 = src.Substring(num + 1);
                str6 = "";
            }
            // In the content, | becomes a line break except for classes starting with G, and ↓
            // always becomes one; for example, a|b is written as two lines.
            if (qClass.Substring(0, 1) != "G")
            {
                str6 = str6.Replace("|", "\r\n");
            }
            str6 = str6.Replace("↓", "\r\n");
            switch (comstr)
            {
                case "MD":
                    if (!Directory.Exists(str4 + str5))
                    {
                        Directory.CreateDirectory(str4 + str5);
                    }
                    break;

                case "CF":
                {
                    // The class folder joined with the content is passed first, followed by the
                    // target folder and the name.
                    string sDesPath = ConfigFile.getFullPathByClass(qClass) + str6;
                    FileSystemOperation.CopyFile(sDesPath, str4, str5);
                    break;
                }
                case "MF":
                case "MG":
                case "MH":
                case "MI":
                case "MU":
                case "MV":
                case "MW":
                case "MX":
                case "MY":
                case "MZ":
                {
                    if ((str6 != "") && (str6.Length >= 2))
                    {
                        // A %% prefix is replaced by the output path, so %%a.txt becomes that path
                        // followed by a.txt.
                        if (str6.Substring(0, 2) == "%%")
                        {
                            str6 = path + str6.Substring(2);
                        }
                    }
                    string str9 = str6;
                    // Only MH and MI expand %kspath%, %userpath% and %ksfile% from the current
                    // paper. str6 keeps the unexpanded text, and that is what the attribute checks
                    // below search.
                    if ((comstr == "MH") || (comstr == "MI"))
                    {
                        CurPaper paper = CommonData.curPaperList[CommonData.curQuesId];
                        if (paper != null)
                        {
                            str9 = str6.Replace("%kspath%", StringOper.DelRightChar(paper.oFilePath, '\\'));
                            str9 = str9.Replace("%userpath%", StringOper.DelRightChar(CommonData.userShowPath, '\\'));
                            str9 = str9.Replace("%ksfile%", paper.oMainFileName);
                        }
                    }
                    string encode = "GB2312";
                    // MG, MI, MX, MY and MZ are written as UTF-8; every other write command uses
                    // GB2312.
                    if (((comstr == "MG") || (comstr == "MI")) || (((comstr == "MX") || (comstr == "MY")) || (comstr == "MZ")))
                    {
                        encode = "utf-8";
                    }
                    // MU to MZ prepend the text of a per-command archive from the data folder,
                    // fetching it first if it is absent. Its ↓ marks become line breaks, and a
                    // line break separates it from the content.
                    if (((comstr == "MU") || (comstr == "MV")) || (((comstr == "MW") || (comstr == "MX")) || ((comstr == "MY") || (comstr == "MZ"))))
                    {
                        string fileName = CommonData.dataPath + @"\zxrditdata\2631" + comstr + ".rar";
                        if (!File.Exists(fileName))
                        {
                            DataFileService.initFileFromDataOrWeb("2631" + comstr, qClass, 0);
                        }
                        str9 = FileSystemOperation.ReadSingleFile(fileName, "GB2312").Replace("↓", "\r\n") + "\r\n" + str9;
                    }
                    FileSystemOperation.WriteFile(str4 + str5, str9, encode);
                    // The attribute keywords are looked for in the content. SetAttributes replaces
                    // the whole attribute set, so the last one applied wins: content that names
                    // both ReadOnly and Hidden leaves the file Hidden only.
                    if (str6.IndexOf("Normal") >= 0)
                    {
                        File.SetAttributes(str4 + str5, FileAttributes.Normal);
                    }
                    if (str6.IndexOf("ReadOnly") >= 0)
                    {
                        File.SetAttributes(str4 + str5, FileAttributes.ReadOnly);
                    }
                    if (str6.IndexOf("Hidden") >= 0)
                    {
                        File.SetAttributes(str4 + str5, FileAttributes.Hidden);
                    }
                    break;
                }
                case "DE":
                    if (File.Exists(str4 + str5))
                    {
                        File.Delete(str4 + str5);
                    }
                    break;

                case "RR":
                    try
                    {
                        // Unpacks into a temporary folder named from the current time and 8 random
                        // digits, copies that folder into the target, then removes it. Exceptions
                        // are discarded, so processing moves on to the next command.
                        string sTempPathName = CommonData.ksAppDataPath + new StringOper().Time2SimStr() + StringOper.InitRandNum(8);
                        new FileSystemOperation().UnZipFile(ConfigFile.getFullPathByClass(qClass) + str6, sTempPathName);
                        FileSystemOperation.CopyFolder(sTempPathName, str4);
                        FileSystemOperation.DeleteFile(sTempPathName);
                    }
                    catch
                    {
                    }
                    break;
            }
            // Reached for every command that passed the early checks, including unrecognised ones,
            // so the relative file initpath.ini holds the target of the last command.
            FileSystemOperation.WriteFile("initpath.ini", str4 + str5, "GB2312");
        }
    }
}
