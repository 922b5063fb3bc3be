/*
 * Checks files, folders, archive contents and media properties on disk and returns each finding as
 * a string. GetUserDataListByItemString parses an item string into APingFenItem entries.
 * GetUserDataList passes each entry's range and property to GetUserValue, which turns the range
 * into a concrete path and then branches on the property name. For archive listings GetUserValue
 * calls getRarFileList, which runs an external extractor into a folder under the application's
 * startup path and reads that folder back. No fields are kept, so each call depends only on its
 * arguments and the current state of the disk and registry.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using System.Text;
using System.Security.Cryptography;
using Microsoft.Win32;
using System.Diagnostics;
using System.Threading;

using Common;
namespace ValriNo
{
    public class ReadWindows
    {
        /// <summary>
        /// Entry point for a whole set of checks: the string is split into items with '◎' as the
        /// separator, and the returned list holds one result string per item, in item order.
        /// </summary>
        public List<string> GetUserDataListByItemString(string path, string pingItemString, string rarPath, string qclass, int cNo)
        {
            List<APingFenItem> reportItemList;
            List<string> titleList;

            // The parsed items carry the range and property pair that GetUserValue evaluates for
            // each check.
            reportItemList = APingFenItem.GetPingItemListByStr(pingItemString, '◎');
            titleList = this.GetUserDataList(reportItemList, path, rarPath, qclass, cNo);

            return titleList;
        }

        /// <summary>
        /// Resolves parRange0 into a path relative to pathWin, or to one of the fixed data folders,
        /// and answers the property check for that path. The leftmost four characters of the
        /// upper-cased property name pick the category (FILE, FOLD or PROP), and the rest picks the
        /// operation. Results are plain strings: "-1" is the starting value and comes back when no
        /// branch replaces it, "-2" means the target is missing for ATTR, SHARE and the listing
        /// checks, and the other codes are described at each case.
        /// </summary>
        public string GetUserValue(string parRange0, string propertyname0, string pathWin, string rarPath, string qclass, int cNo)
        {
            string s;
            s = "-1";

            string propertyname;
            propertyname = propertyname0.Trim().ToUpper();
            // Property names of fewer than two characters are rejected before any path work is
            // done.
            if (propertyname.Length < 2)
                return "-1";
            string fileORfold;
            string operationname;
            fileORfold = Common.StringOper.GetLeftStr(propertyname, 4);
            operationname = Common.StringOper.GetMidStr(propertyname, 4);
            string parRange;
            parRange = parRange0;
            // A range starting with "FILE" is rewritten so the rest is treated as text after '@',
            // with an empty folder part; for example "FILEa.txt#hi" becomes "@a.txt#hi".
            if (parRange0.IndexOf("FILE") == 0)
            {
                parRange = "@" + parRange0.Substring(4);
            }

            string SingleFile;
            string newFoldName;
            string newfile;
            string pathLocal = "";
            string pathLocalappdata;
            string pathLocalsoft;
            // The "[qno]" placeholder is replaced with the item number, so with cNo = 3 the range
            // "ie_[qno]@x" becomes "ie_3@x".
            if (parRange.IndexOf("[qno]") >= 0)
            {
                string SNUM = Common.StringOper.ObjectToString(cNo).Trim();
                parRange = parRange.Replace("[qno]", SNUM);
            }
            // The range has the form folder@name#text: the folder part picks the base directory,
            // the name is the file or folder being checked, and the optional text after '#' is the
            // expected content or the rename or move target.
            SingleFile = Common.StringOper.GetLeftStr(parRange, "@");
            newFoldName = Common.StringOper.GetRightStr(parRange, "@");
            newfile = "";
            // The split uses IndexOf(...) > 0, so a '#' at the very start of the name stays part
            // of the name and newfile stays empty.
            if (newFoldName.IndexOf("#") > 0)
            {
                newfile = Common.StringOper.GetRightStr(newFoldName, "#");
                newFoldName = Common.StringOper.GetLeftStr(newFoldName, "#");
            }

            // A trailing backslash is added here, so the single-character markers below are
            // compared as "$\\", "!\\" and so on, and apart from "!\\" only the prefix branches
            // match a one-character marker.
            if (SingleFile != "") SingleFile += "\\";
            pathLocal = SingleFile;
            // These two base folders sit under the program's startup folder and under the user's
            // roaming application data folder, and they give the marker prefixes a fixed location
            // independent of pathWin.
            pathLocalsoft = Application.StartupPath + "\\zxrddata\\";
            pathLocalappdata = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + "\\zxrdsoft\\uksdata\\";
            if (pathLocal == "$" || pathLocal == "^")
            {
                pathLocal = pathLocalappdata;
            }
            else if (pathLocal == "!\\")
            {
                pathLocal = Application.StartupPath + "\\";
            }
            else if (pathLocal == "&")
            {
                pathLocal = pathLocalsoft + "zxrditdata\\";
            }
            else if (Common.StringOper.GetLeftStr(pathLocal, 1) == "^" ||
Common.StringOper.GetLeftStr(pathLocal, 1) == "$")
            {
                pathLocal = pathLocalappdata + pathLocal.Substring(1) + "\\";
            }
            else if (Common.StringOper.GetLeftStr(pathLocal, 1) == "&")
            {
                pathLocal = pathLocalsoft + "zxrditdata\\" + pathLocal.Substring(1) + "\\";
            }
            else if (Common.StringOper.GetLeftStr(pathLocal, 1) == "~")
            {
                // A '~' prefix resolves against the parent of pathWin: the trailing backslash is
                // removed first so that GetParent climbs one real level rather than just dropping
                // the separator.
                string parentstr;
                parentstr = Common.StringOper.DelRightChar(pathWin, '\\');
                DirectoryInfo DirInfo = Directory.GetParent(parentstr);
                parentstr = DirInfo.FullName;
                if (pathLocal.Length > 1)
                {
                    pathLocal = parentstr + "\\" + pathLocal.Substring(1) + "\\";
                }
                else
                {
                    pathLocal = parentstr + "\\";
                }
            }
            else
            {
                // Any folder part without a marker, including an empty one, is taken as relative
                // to pathWin.
                pathLocal = pathWin + "\\" + pathLocal;
            }
            string SingleFileName;
            string newFoldPath;
            // SingleFileName is the full path of the checked item, and every category below reads
            // it.
            SingleFileName = pathLocal + newFoldName;
            newFoldPath = "";
            switch (fileORfold)
            {
                case "FILE":
                    switch (operationname)
                    {
                        // FILE NEW returns "nofile" followed by the path when the file is missing,
                        // "1" when it exists and no text was given, and otherwise compares the
                        // whole file content, read as GB2312, with the text after '#': an exact
                        // match gives "1" and anything else gives "errtxt".
                        case "NEW":
                            if (!File.Exists(SingleFileName))
                            {
                                s = "nofile" + SingleFileName;
                            }
                            else
                            {
                                if (newfile == "")
                                {
                                    s = "1";
                                }
                                else
                                {
                                    string sdddd;
                                    sdddd = Common.FileSystemOperation.ReadSingleFile(SingleFileName, "GB2312");
                                    if (sdddd == newfile)
                                    {
                                        s = "1";
                                    }
                                    else
                                    {
                                        s = "errtxt";
                                    }
                                }
                            }
                            break;
                        case "RENAME":
                        case "MOVE":
                        case "COPY":
                            // The text after '#' names a destination folder appended directly to
                            // pathWin without a separator, and the item keeps its name there. For
                            // RENAME the text after '#' is instead the new name inside the
                            // original folder part.
                            newFoldPath = pathWin + newfile + "\\" + newFoldName;
                            if (operationname == "RENAME")
                                newFoldPath = pathWin + SingleFile + newfile;
                            string source = "0";
                            string dest = "0";
                            if (File.Exists(newFoldPath))
                                source = "1";
                            if (File.Exists(SingleFileName))
                                dest = "1";
                            // The two-digit result reports the destination first and the original
                            // second, so a completed move gives "10", a completed copy gives "11"
                            // and nothing done gives "01".
                            s = source + dest;
                            break;
                        case "DEL":
                            // DEL returns "0" only when the file is gone; an existing file keeps
                            // the default "-1".
                            if (!File.Exists(SingleFileName))
                            {
                                s = "0";
                            }
                            break;
                        case "ATTR":
                            System.IO.FileAttributes attribute1;
                            if (File.Exists(SingleFileName))
                            {
                                attribute1 = File.GetAttributes(SingleFileName);
                                // The flags enum formats as a comma-separated list, for example
                                // "ReadOnly, Archive", and callers compare that text.
                                s = attribute1.ToString();
                            }
                            else
                            {
                                s = "-2";
                            }
                            break;
                        case "RARL":
                            // The resolved path may end in "[password]"; getRarFileList splits
                            // that off before extracting.
                            s = getRarFileList(SingleFileName, rarPath);
                            break;
                        default:
                            // Any other FILE operation is passed on to
                            // APingFenItem.GetFileInitValue with the resolved path and the
                            // operation name.
                            s = new APingFenItem().GetFileInitValue(SingleFileName, operationname);
                            break;
                    }
                    break;
                case "FOLD":
                    switch (operationname)
                    {
                        case "NEW":
                            // FOLD NEW answers "1" or "nofolder", and it does not look at the
                            // folder's contents.
                            if (Directory.Exists(SingleFileName))
                            {
                                s = "1";
                            }
                            else
                            {
                                s = "nofolder";
                            }
                            break;
                        case "RENAME":
                        case "MOVE":
                        case "COPY":
                            newFoldPath = pathWin + newfile + "\\" + newFoldName;
                            if (operationname == "RENAME")
                                newFoldPath = pathWin + SingleFile + newfile;
                            string foldsource = "0";
                            string foldnull = "0";
                            // Same two-digit scheme as the file case, with directory existence in
                            // place of file existence.
                            if (Directory.Exists(newFoldPath))
                                foldsource = "1";
                            if (Directory.Exists(SingleFileName))
                                foldnull = "1";
                            s = foldsource + foldnull;
                            break;
                        case "DEL":
                            if (!Directory.Exists(SingleFileName))
                            {
                                s = "0";
                            }
                            break;
                        case "ATTR":
                            System.IO.FileAttributes attribute;
                            if (Directory.Exists(SingleFileName))
                            {
                                attribute = File.GetAttributes(SingleFileName);
                                s = attribute.ToString();
                            }
                            else
                            {
                                s = "-2";
                            }
                            break;
                        case "SHARE"://server 默认共享
                            //[HKEY_LOCAL_MACHINE\SYSTEM\ControlSet001\Services\lanmanserver\Shares]
                            if (Directory.Exists(SingleFileName))
                            {
                                // The folder only has to exist; the answer is the registry key's
                                // list joined by StringOper.ListToStr, not a check tied to this
                                // folder.
                                string regRoot, regSubkey;
                                regRoot = "HKEY_LOCAL_MACHINE";
                                regSubkey = "SYSTEM\\ControlSet001\\Services\\lanmanserver\\Shares";
                                List<string> nameOfung = new OpertionRegedit().GetRegList(regRoot, regSubkey);
                                s = StringOper.ListToStr(nameOfung);
                            }
                            else
                            {
                                s = "-2";
                            }
                            break;
                        case "FILES":
                        case "FILEN":
                        case "FOLDS":
                        case "FOLDN":
                            // The fifth character of the operation picks the output: "N" gives a
                            // count and "S" gives the names, each prefixed with '-', so a folder
                            // holding a.txt and b.txt answers "-a.txt-b.txt" for FILES and "2" for
                            // FILEN. An empty folder answers "" for FILES and "0" for FILEN.
                            if (Directory.Exists(SingleFileName))
                            {
                                List<string> fileQ;
                                // Files are listed first and replaced by subdirectories when the
                                // operation starts with "FOLD", so one code path serves all four
                                // listing operations.
                                fileQ = new List<string>(Directory.GetFiles(SingleFileName));
                                if (operationname.Substring(0, 4) == "FOLD")
                                    fileQ = new List<string>(Directory.GetDirectories(SingleFileName));

                                if (operationname.Substring(4, 1) == "N")
                                {
                                    s = fileQ.Count.ToString();
                                }
                                else
                                {
                                    s = "";
                                    foreach (string fileQt in fileQ)
                                    {
                                        s += "-" + Path.GetFileName(fileQt);
                                    }
                                }
                            }
                            else
                            {
                                s = "-2";
                            }

                            break;
                        // An unknown FOLD operation leaves the default "-1".
                        default:
                            break;
                    }
                    break;

                case "PROP"://file or folder
                    string allPropertys;
                    allPropertys = "noprop";
                    // Properties are read only when a file exists at the path; otherwise every
                    // PROP lookup searches the text "noprop", so named properties come back empty
                    // and the default case returns "noprop".
                    if (File.Exists(SingleFileName))
                    {
                        allPropertys = PropertiesInfo.GetAllPropertys(SingleFileName);
                    }
                    switch (operationname)
                    {
                        // Each lookup concatenates the Chinese-label and the English-label
                        // extraction, so the result holds whichever label the property text
                        // contains; if both were present the two values would run together.
                        case "TITLE":
                            s = Common.StringOper.GetMidStr(allPropertys, "【标题=", "】")
                                + Common.StringOper.GetMidStr(allPropertys, "【title=", "】");
                            break;
                        case "DURATION":
                            s = Common.StringOper.GetMidStr(allPropertys, "【时长=", "】")
                                + Common.StringOper.GetMidStr(allPropertys, "【长度=", "】")
                                + Common.StringOper.GetMidStr(allPropertys, "【duration=", "】");
                            break;
                        case "BITRATE":
                            s = Common.StringOper.GetMidStr(allPropertys, "【比特率=", "】")
                                + Common.StringOper.GetMidStr(allPropertys, "【bitrate=", "】");
                            break;
                        case "DATARATE":
                            s = Common.StringOper.GetMidStr(allPropertys, "【数据速率=", "】")
                                + Common.StringOper.GetMidStr(allPropertys, "【datarate=", "】");
                            break;
                        case "FRAMERATE"://视频帧速率
                            s = Common.StringOper.GetMidStr(allPropertys, "【帧速率=", "】")
                                + Common.StringOper.GetMidStr(allPropertys, "【framerate=", "】");
                            break;
                        case "FRAMEHEIGHT"://视频帧高度
                            s = Common.StringOper.GetMidStr(allPropertys, "【帧高度=", "】")
                                + Common.StringOper.GetMidStr(allPropertys, "【frameheight=", "】");
                            break;
                        case "FRAMEWIDTH"://视频帧宽度
                            s = Common.StringOper.GetMidStr(allPropertys, "【帧宽度=", "】")
                                + Common.StringOper.GetMidStr(allPropertys, "【framewidth=", "】");
                            break;
                        case "STEREO"://视频有无音频
                            s = Common.StringOper.GetMidStr(allPropertys, "【立体声=", "】")
                                + Common.StringOper.GetMidStr(allPropertys, "【stereo=", "】");
                            break;
                        case "DIRECTION"://视频旋转角度
                            s = Common.StringOper.GetMidStr(allPropertys, "【视频方向=", "】")
                                + Common.StringOper.GetMidStr(allPropertys, "【direction=", "】");
                            break;
                        case "TOTALBITRATE"://视频总比特率
                            s = Common.StringOper.GetMidStr(allPropertys, "【总比特率=", "】")
                                + Common.StringOper.GetMidStr(allPropertys, "【totalbitrate=", "】");
                            break;
                        case "ARTIST":
                            s = Common.StringOper.GetMidStr(allPropertys, "【参与创作的艺术家=", "】")
                                + Common.StringOper.GetMidStr(allPropertys, "【artist=", "】");
                            break;
                        case "ALBUM":
                            s = Common.StringOper.GetMidStr(allPropertys, "【唱片集=", "】")
                                + Common.StringOper.GetMidStr(allPropertys, "【album=", "】");
                            break;

                        case "AUTHOR":
                            s = Common.StringOper.GetMidStr(allPropertys, "【作者=", "】")
                                + Common.StringOper.GetMidStr(allPropertys, "【author=", "】");
                            break;
                        case "COPYRIGHT":
                            s = Common.StringOper.GetMidStr(allPropertys, "【版权=", "】")
                                + Common.StringOper.GetMidStr(allPropertys, "【copyright=", "】");
                            break;
                        case "YEAR":
                            s = Common.StringOper.GetMidStr(allPropertys, "【年=", "】")
                                + Common.StringOper.GetMidStr(allPropertys, "【year=", "】");
                            break;
                        case "WIDTH":
                            s = Common.StringOper.GetMidStr(allPropertys, "【宽度=", "】")
                                + Common.StringOper.GetMidStr(allPropertys, "【width=", "】");
                            break;
                        case "HEIGHT":
                            s = Common.StringOper.GetMidStr(allPropertys, "【高度=", "】")
                                + Common.StringOper.GetMidStr(allPropertys, "【height=", "】");
                            break;
                        case "DPI":
                            // Only the horizontal resolution label is read, and there is no
                            // English fallback here.
                            s = Common.StringOper.GetMidStr(allPropertys, "【水平分辨率=", "】");
                            break;
                        case "DEPTH":
                            s = Common.StringOper.GetMidStr(allPropertys, "【位深度=", "】")
                                + Common.StringOper.GetMidStr(allPropertys, "【depth=", "】");
                            break;
                        case "GRADE":
                            s = Common.StringOper.GetMidStr(allPropertys, "【分级=", "】")
                                + Common.StringOper.GetMidStr(allPropertys, "【grade=", "】");
                            break;
                        case "LINK":
                            s = Common.StringOper.GetMidStr(allPropertys, "【链接目标=", "】")
                                + Common.StringOper.GetMidStr(allPropertys, "【linktarget=", "】");
                            break;
                        default:
                            // An unrecognised property name returns the whole property text.
                            s = allPropertys;
                            break;
                    }

                    break;
                default:
                    // "SCAN" ignores the resolved path and reads the per-item zxieurl.ini inside
                    // the ie_<cNo> folder of the application-data area, so with cNo = 5 the folder
                    // is ie_5.
                    if (parRange == "SCAN")//自动 
                    {
                        SingleFileName = pathLocalappdata + "ie_" + Common.StringOper.ObjectToString(cNo) + "\\zxieurl.ini";
                    }
                    // Any category other than FILE, FOLD and PROP goes to GetFileInitValue with
                    // the full property name, not just the part after the prefix.
                    s = new APingFenItem().GetFileInitValue(SingleFileName, propertyname);
                    break;
            }
            return s;
        }

        /// <summary>
        /// Extracts the archive into the winrarDecomp folder under the startup path and returns
        /// that folder's listing as produced by ReadFoldList. A rarPath of "noexe" returns a
        /// not-installed message at once. Any exception is swallowed and the initial "no file
        /// path!!!" text is returned.
        /// </summary>
        private string getRarFileList(string rarFile0about, string rarPath)
        {
            string winRarPath = rarPath.Trim();
            if (winRarPath == "noexe")
                return "没有安装winrar!";

            string nameOfStr = "no file path!!!";

            try
            {
                string rarFile0;
                // The argument has the form path[password]; the part before '[' is the archive
                // path and the text between the brackets, if any, is the password.
                rarFile0 = StringOper.GetLeftStr(rarFile0about, "[");

                string PasswordOf7Z = StringOper.GetMidStr(rarFile0about, "[", "]");

                string resultPathWin = Application.StartupPath + "\\winrarDecomp";
                // The output folder is cleared and recreated first so the listing shows only this
                // archive's contents.
                FileSystemOperation.DeleteFile(resultPathWin);
                FileSystemOperation.CreateFolderIfNotExist(resultPathWin);

                StringBuilder StrDOSCommand = new StringBuilder();
                winRarPath = winRarPath.Replace("\\\\", "\\");

                rarFile0 = rarFile0.Replace("\\\\", "\\");
                // Any quotes inside the archive path are stripped before it is wrapped in one
                // pair, which keeps the argument a single token.
                rarFile0 = "\"" + rarFile0.Replace("\"", "") + "\"";

                resultPathWin = resultPathWin.Replace("\\\\", "\\");

                // The command line is: x, the quoted archive, the quoted destination, an optional
                // quoted -p password, and -y to answer yes to prompts so the hidden process does
                // not wait for input.
                StrDOSCommand.Append("x ");
                StrDOSCommand.Append(rarFile0);
                StrDOSCommand.Append(" ");
                StrDOSCommand.Append("\"" + resultPathWin + "\"");
                if (PasswordOf7Z != "")
                {
                    StrDOSCommand.Append(" -p" );
                    // Embedded quotes in the password are escaped with a backslash so the quoted
                    // argument stays intact.
                    StrDOSCommand.Append("\"" + PasswordOf7Z.Replace("\"", "\\\"") + "\"");
                }
                StrDOSCommand.Append(" -y");

                Process process7z = new Process();
                // Output is redirected and the window hidden so the extractor runs without showing
                // anything; UseShellExecute must be false for the redirection to be allowed.
                process7z.StartInfo.RedirectStandardOutput = true;
                process7z.StartInfo.RedirectStandardError = true;
                process7z.StartInfo.UseShellExecute = false;
                process7z.StartInfo.CreateNoWindow = true;
                process7z.StartInfo.WindowStyle = ProcessWindowStyle.Hidden;
                process7z.StartInfo.FileName = winRarPath;
                process7z.StartInfo.Arguments = StrDOSCommand.ToString();
                process7z.Start();
                // The extractor's output is drained and the folder is listed once it has exited.
                process7z.BeginOutputReadLine();
                // Reading both redirected streams keeps the pipes from filling up, which could
                // otherwise block the extractor and leave WaitForExit hanging.
                process7z.BeginErrorReadLine();
                process7z.WaitForExit();
                nameOfStr = new FileSystemOperation().ReadFoldList(resultPathWin);
            }
            catch
            { }

            return nameOfStr;
        }

        /// <summary>
        /// Runs GetUserValue once per item, in order, and collects the results; exceptions from
        /// GetUserValue are not caught here and end the whole list.
        /// </summary>
        private List<string> GetUserDataList(List<APingFenItem> paraPingItemList, string pathWin, string rarPath, string qclass, int cNo)
        {
            List<string> returnValue = new List<string>();

            string item;
            foreach (APingFenItem pingItem in paraPingItemList)
            {
                item = this.GetUserValue(pingItem.pRange, pingItem.pProperty, pathWin, rarPath, qclass, cNo);
                returnValue.Add(item);
            }
            return returnValue;
        }
    }
}
