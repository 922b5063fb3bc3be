/*
 * Looks up question classes and works out where each class's application executable lives.
 * GetQClassList serves the cached CommonData.AllQClassList, running SetExeNames over it first, or
 * loads a fresh list when the cache is empty. SetExeNames resolves each class that has no recorded
 * executable through GetExeNameByQuesClassReg. That method reads registry keys when the class has
 * a registry path; otherwise it searches desktop shortcuts via GetExeNameByQuesClassLnk and then
 * the startup folder. Any path that exists is saved back with SetAppPathFromXml.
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

    public class QuesClassManager
    {
        /// <summary>
        /// On a cache miss the XML list is loaded and each entry's qSoftName is filled in. The list
        /// is returned without being stored in CommonData.AllQClassList, so callers such as
        /// SignQuesManager store it themselves.
        /// </summary>
        public List<QuesClass> GetQClassList()
        {
            if ((CommonData.AllQClassList == null) || (CommonData.AllQClassList.Count < 1))
            {
                List<QuesClass> quesClassList = new QuesClassService().getAllQuesClassXmlList();
                if (quesClassList == null)
                {
                    return null;
                }
                foreach (QuesClass class3 in quesClassList)
                {
                    class3.qSoftName = new QuesClassService().getSoftName(class3.qExeShortName, class3.qRegKeyPath);
                }
                return quesClassList;
            }
            this.SetExeNames();
            return CommonData.AllQClassList;
        }

        public static QuesClass GetQuesClassInfoByClass(string qClass)
        {
            if (qClass == null)
            {
                return null;
            }
            return QuesClassService.GetQuesClassInfoByClass(qClass);
        }

        public static QuesClass GetQuesClassInfoByNumCode(string qNumCode)
        {
            if (qNumCode == null)
            {
                return null;
            }
            return QuesClassService.GetQuesClassInfoByNumCode(qNumCode);
        }

        public List<QuesClass> GetAppClassList()
        {
            return new QuesClassService().GetAppClassList();
        }

        public int SetAppPathFromXml(string qClass, string qExeName)
        {
            if (qClass == null)
            {
                return 0;
            }
            return new QuesClassService().SetAppPathFromXml(qClass, qExeName);
        }

        public static bool IsChoiceQues(string qClass)
        {
            return QuesClassService.IsChoiceQues(qClass);
        }

        /// <summary>
        /// True only for classes whose code starts with Z; qClass must be non-null and non-empty.
        /// </summary>
        public static bool IsTypingQues(string qClass)
        {
            if (qClass.Substring(0, 1) == "Z")
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Skips choice classes, class R, classes starting with I, U, V, X, Y or Z, and classes
        /// whose stored executable name is longer than 3 characters. A resolved path is saved only
        /// when it exists on disk.
        /// </summary>
        public void SetExeNames()
        {
            if (CommonData.AllQClassList != null)
            {
                foreach (QuesClass class3 in CommonData.AllQClassList)
                {
                    string qClass = class3.qClass;
                    if ((IsChoiceQues(qClass) || (qClass == "R")) || (((StringOper.GetLeftStr(qClass, 1) == "I") || (StringOper.GetLeftStr(qClass, 1) == "U")) || ((StringOper.GetLeftStr(qClass, 1) == "V") || (StringOper.GetLeftStr(qClass, 1) == "X"))) || ((StringOper.GetLeftStr(qClass, 1) == "Y") || (StringOper.GetLeftStr(qClass, 1) == "Z")))
                    {
                        continue;
                    }
                    string exeName = new QuesClassService().GetQExeName(qClass, "");
                    if (exeName.Length > 3)
                    {
                        continue;
                    }
                    exeName = this.GetExeNameByQuesClassReg(qClass);
                    if (File.Exists(exeName))
                    {
                        int num = this.SetAppPathFromXml(qClass, exeName);
                    }
                }
            }
        }

        public string GetExeNameByQuesClassReg(string qClass)
        {
            if ((qClass == null) || (qClass == ""))
            {
                return "";
            }
            QuesClass class2 = GetQuesClassInfoByClass(qClass);
            string qRegKeyPath = class2.qRegKeyPath;
            string str3 = "";
            // A registry path shorter than 10 characters after trimming counts as absent.
            if ((qRegKeyPath ?? "").Trim().Length < 10)
            {
                str3 = this.GetExeNameByQuesClassLnk(class2.qExeShortName.ToLower());
                if (!File.Exists(str3))
                {
                    string str4 = Application.StartupPath + @"\" + class2.qExeShortName.Trim();
                    if (File.Exists(str4))
                    {
                        str3 = str4;
                    }
                }
            }
            else
            {
                // The registry path lists alternatives separated by |, each a key with an optional
                // +suffix; for example, KEY+bin reads KEY and appends \bin. A value of none, or
                // one under 2 characters, counts as not found. HKEY_LOCAL_MACHINE\SOFTWARE keys
                // are retried under Wow6432Node, and setting i past the end stops the loop at the
                // first hit.
                string[] strArray = qRegKeyPath.Split(new char[] { '|' });
                for (int i = 0; i < strArray.Length; i++)
                {
                    string str5;
                    string str6;
                    if (strArray[i].IndexOf("+") > 0)
                    {
                        str5 = StringOper.GetLeftStr(strArray[i], "+");
                        str6 = @"\" + StringOper.GetRightStr(strArray[i], "+");
                    }
                    else
                    {
                        str5 = strArray[i];
                        str6 = "";
                    }
                    string str7 = new OpertionRegedit().GetRegistry(str5).ToLower();
                    if ((str7 != "none") && (str7.Length >= 2))
                    {
                        str3 = str7 + str6;
                        i = strArray.Length + 3;
                    }
                    else if ((str5.ToUpper().IndexOf(@"HKEY_LOCAL_MACHINE\SOFTWARE\") >= 0) && (str5.IndexOf(@"HKEY_LOCAL_MACHINE\SOFTWARE\Wow6432Node\") < 0))
                    {
                        str5 = str5.Replace(@"HKEY_LOCAL_MACHINE\SOFTWARE\", @"HKEY_LOCAL_MACHINE\SOFTWARE\Wow6432Node\");
                        str7 = new OpertionRegedit().GetRegistry(str5).ToLower();
                        if ((str7 != "none") && (str7.Length >= 2))
                        {
                            str3 = str7 + str6;
                            i = strArray.Length + 3;
                        }
                    }
                }
                // A value that contains the short name or .exe after position 0 is split on double
                // quotes, and the piece containing the short name is taken. For example,
                // "c:\app\x.exe" %1 yields c:\app\x.exe. If that file does not exist, the last
                // piece ending in .exe is used. Any other value is treated as a folder, and the
                // short name is appended to it.
                if (str3 != "")
                {
                    if ((str3.ToLower().IndexOf(class2.qExeShortName.ToLower()) > 0) || (str3.ToLower().IndexOf(".exe") > 0))
                    {
                        string[] strArray2 = str3.ToLower().Split(new char[] { '"' });
                        string str8 = "";
                        for (int j = 0; j < strArray2.Length; j++)
                        {
                            if (strArray2[j].IndexOf(class2.qExeShortName.ToLower()) > 0)
                            {
                                str3 = strArray2[j];
                                j = strArray2.Length + 2;
                            }
                            else if (StringOper.GetRightStr(strArray2[j], 4) == ".exe")
                            {
                                str8 = strArray2[j];
                            }
                        }
                        if (!File.Exists(str3))
                        {
                            str3 = str8;
                        }
                    }
                    else
                    {
                        str3 = str3 + @"\" + class2.qExeShortName;
                    }
                    str3 = str3.Replace(@"\\", @"\");
                }
            }
            // As a last resort, the stored qExeName is used if that file exists; otherwise the
            // unchecked candidate is returned.
            if (!File.Exists(str3) && File.Exists(class2.qExeName))
            {
                str3 = class2.qExeName;
            }
            return str3;
        }

        /// <summary>
        /// Scans the desktop's .lnk files through the WSH shortcut object and returns the first
        /// target whose lowercased path contains the name. With no match it returns the lowercased
        /// name itself, which the caller then tests with File.Exists.
        /// </summary>
        private string GetExeNameByQuesClassLnk(string qExeShortName)
        {
            string str = qExeShortName.ToLower();
            string folderPath = Environment.GetFolderPath(Environment.SpecialFolder.Desktop);
            string[] files = Directory.GetFiles(folderPath, "*.lnk");
            if ((files != null) && (files.Length > 0))
            {
                foreach (string str3 in files)
                {
                    IWshRuntimeLibrary.WshShell shell = new IWshRuntimeLibrary.WshShellClass();
                    IWshRuntimeLibrary.IWshShortcut shortcut = (IWshRuntimeLibrary.IWshShortcut) ((IWshRuntimeLibrary.IWshShell3) shell).CreateShortcut(str3);
                    if (shortcut.TargetPath.ToLower().IndexOf(str) >= 0)
                    {
                        return shortcut.TargetPath;
                    }
                }
            }
            return str;
        }
    }
}
