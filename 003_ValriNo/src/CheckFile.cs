using System;
using System.IO;

namespace ValriNo
{
    /// <summary>
    /// Checks files and paths relative to the reference directory of the program under test.
    /// </summary>
    public class CheckFile
    {
		// 外部传入来的变量 即相对于另一个程序的参考文件目录
		static public string ksOFilePath {get; set;} = "";
		
        /// <summary>
        /// 线程中运行的程序，测试文件是否存在部分
        /// </summary>
        public string TestFile(string parRange, string propertyname)
        {
            string retStr = "0";
            try
            {
                // parRange is expected to carry a 7-character prefix; characters 4 to 6 hold the
                // kind, such as UPG. A shorter string throws, and the catch then returns "0".
                string tempfilename0 = parRange.Substring(7);
                string filePath = ksOFilePath; //  对应的 参考文件目录

                if(filePath == "")
                    filePath = Common.FileSystemOperation.ReadSingleFile(System.Windows.Forms.Application.StartupPath + "\\oFilePath.txt", "GB2312");
                // Trailing slashes are removed so Directory.GetParent returns the real parent, and
                // so that the "\\" join below does not produce a double separator.
                filePath = Common.StringOper.DelRightChar(filePath ,'\\');
                filePath = Common.StringOper.DelRightChar(filePath ,'/');

                // For UPG the reference directory is the parent of the configured directory.
                if (parRange.Substring(4,3) == "UPG") // 升级整包 升级文件时 ,参考文件目录 等于 被测试程序目录的父目录！
                {
                    if (filePath=="")
                        return "0";

                    DirectoryInfo pDirectoryInfo = Directory.GetParent(filePath);
                    if (pDirectoryInfo == null)
                        return "0";
                    filePath = pDirectoryInfo.FullName;

                    if (filePath == null)
                        return "0";
                }


                // 下面在选问开发中 DIR 的写法实际一样
                // 文件长文件名+文件名:
                // 路径类型1:  包括 二级目录 |  长文件名时:DIR:[Name|D1/f.txt]
                // 路径类型2:  不包括 二级目录   DIR:[f.txt]
                if (tempfilename0.IndexOf("|") > 0) // 1 包括 二级目录
                {
                    // "Name|D1" resolves to the reference directory, then D1, then Name: the part
                    // after '|' is the subfolder and the part before it is the file.
                    filePath = filePath + "\\" + Common.StringOper.GetRightStr(tempfilename0, "|") + "\\" + Common.StringOper.GetLeftStr(tempfilename0, "|");
                }
                else    // 2 不包括 二级目录
                {
                    filePath = filePath + "\\" + tempfilename0;
                }

                // Any exception leaves retStr at "0", which makes it indistinguishable from a FOLD
                // result meaning the folder is missing.
                retStr = new APingFenItem().GetFileInitValue(filePath, propertyname);

                // Writes a relative file name, so it lands in the current working directory.
                Common.FileSystemOperation.WriteFile("123_path.txt", filePath, "GB2312");
            }
            catch
            {
            }
            return retStr;
        }

        // 线程中运行的程序，测试路径是否存在 部分
        public string TestPath(string parRange, string propertyname)
        {
            string retStr = "0";

            try
            {
                string rootKey = ""; // 输入根目录
                string maindir = ""; // 为导入导出路径所留
                int maxMinute2Die = 0;

                string pathStr = ksOFilePath; //  对应的 参考文件目录

                if(pathStr == "")
                    pathStr = Common.FileSystemOperation.ReadSingleFile(System.Windows.Forms.Application.StartupPath + "\\oFilePath.txt", "GB2312");
                pathStr = Common.StringOper.DelRightChar(pathStr ,'\\');
                pathStr = Common.StringOper.DelRightChar(pathStr ,'/');

                // The subkey is everything after "PATH" in the upper-cased range.
                string subkeyName = Common.StringOper.GetRightStr(parRange.ToUpper().Trim(), "PATH");
                retStr = new ReadWindows().GetUserValue(subkeyName, propertyname, pathStr, rootKey, maindir, maxMinute2Die);

                 Common.FileSystemOperation.WriteFile("123_path.txt", pathStr, "GB2312");
            }
            catch
            {
            }

            return retStr;
        }

        /// <summary>
        /// 得到 Xml 中 [ ] 之内的内容 
        /// </summary>
        public static string GetXmlOuterValue(System.Xml.XmlNode parNode0, string longPath0, string nsName, string xmlNsDef)
        {
            // A null node returns the marker "NULL_Node1" instead of throwing.
            if (parNode0 == null)
                return "NULL_Node1";

            System.Xml.XmlNode sNode = parNode0;
            string longPath = longPath0;
            // "keyPath|rest" first moves to the child node at keyPath, and the rest is then
            // applied from that node.
            if (longPath0.IndexOf("|") > 0)
            {
                longPath = Common.StringOper.GetRightStrDel(longPath0.Trim(), "|");
                string keyPath = Common.StringOper.GetLeftStr(longPath0.Trim(), "|");
                sNode = Common.XMLHelper.GetSonNodeByXpath(parNode0, keyPath, nsName, xmlNsDef, "0", "0", "0", "0", "0", "0");
            }

            string retValue = "";
            int ksIdx = longPath.IndexOf("[");
            int kdIdx = longPath.IndexOf("]");
            int zxIdx = longPath.IndexOf("-");
            int diiIdx = longPath.IndexOf("~");
            if (longPath.Trim() == "")
            {
                retValue = Common.XMLHelper.GetXmlStringOutByNode(sNode);
            }
            else if
                (ksIdx >= 0 && zxIdx > ksIdx && kdIdx > zxIdx)
            {
                retValue = Common.XMLHelper.GetXmlStringOutByNode(sNode);
                string was0 = Common.StringOper.GetMidStr(longPath, "[", "-");
                string was1 = Common.StringOper.GetMidStr(longPath, "-", "]");

                retValue = Common.StringOper.GetMidStr(retValue, was0, was1);
            }
            else if
            (ksIdx >= 0 && diiIdx > ksIdx && kdIdx > diiIdx)
            {
                retValue = Common.XMLHelper.GetXmlStringOutByNode(sNode);
                string was0 = Common.StringOper.GetMidStr(longPath, "[", "~");
                string was1 = Common.StringOper.GetMidStr(longPath, "~", "]");

                retValue = Common.StringOper.GetMidStr(retValue, was0, was1).Replace("'","").Replace("\"","");
            }
            else
            {
                // Otherwise the path may be "xpath;start;end". Fewer than three parts uses the
                // whole path with "0","0".
                System.Collections.Generic.List<string> sList = Common.StringOper.StrToList(longPath, 0, ';');
      
                string sNumStr = "0";
                string eNumStr = "0";
                string sLongPath = longPath;
                if (sList.Count >= 3)
                {
                    sLongPath = sList[0];
                    sNumStr = sList[1];
                    eNumStr = sList[2];
                }
     
                System.Xml.XmlNode sNode1 = Common.XMLHelper.GetSonNodeByXpath(sNode, sLongPath, nsName, xmlNsDef, sNumStr, eNumStr, "0", "0", "0", "0");
                retValue = Common.XMLHelper.GetXmlStringOutByNode(sNode1);
            }

            return retValue;
        }

 
        /// <summary>
        /// 得到 sourceValue 值通路子串构成的新值
        /// </summary>
        public static string getMidValue(string sourceValue, string longPath)
        {
            string retValue = sourceValue;

            int ksIdx = longPath.IndexOf("[");
            int kdIdx = longPath.IndexOf("]");
            int zxIdx = longPath.IndexOf("-");
            int diiIdx = longPath.IndexOf("~");

            // Uses the same [a-b] and [a~b] slicing as GetXmlOuterValue. A path with neither form
            // returns the value unchanged.
            if (ksIdx >= 0 && zxIdx > ksIdx && kdIdx > zxIdx)
            {
                string was0 = Common.StringOper.GetMidStr(longPath, "[", "-");
                string was1 = Common.StringOper.GetMidStr(longPath, "-", "]");

                retValue = Common.StringOper.GetMidStr(sourceValue, was0, was1);
            }
            else if
            (ksIdx >= 0 && diiIdx > ksIdx && kdIdx > diiIdx)
            {
                string was0 = Common.StringOper.GetMidStr(longPath, "[", "~");
                string was1 = Common.StringOper.GetMidStr(longPath, "~", "]");

                retValue = Common.StringOper.GetMidStr(sourceValue, was0, was1).Replace("'", "").Replace("\"", "");
            }

            return retValue;
        }

        /// <summary>
        /// 得到 sourceValue 值的 属性 propertyname 值
        /// </summary>
        public static string getMyValue(string sourceValue, string longPath, string propertyname)
        {
            // The cleanup step runs before slicing, so the markers in longPath must match the
            // cleaned text.
            string sValue = "";
            switch (propertyname)
            {
                case "NSPA":
                    sValue = Common.StringOper.DelSpace(sourceValue);
                    break;
                case "NCTR":
                    sValue =Common.StringOper.DelCtrlChar(sourceValue);
                    break;
                case "NSPE":
                    sValue = Common.StringOper.DelSpecialChar(sourceValue);
                    break;
                case "NENR":
                    sValue = Common.StringOper.DelEnterLine(sourceValue);
                    break;

                case "SIMP":
                    sValue = Common.StringOper.GetSimpleString(sourceValue);
                    break;
                case "NUMB":
                    sValue = Common.StringOper.GetSimpleNum(sourceValue);
                    break;

                default:
                    sValue = sourceValue;
                    break;
            }

           string retValue = getMidValue(sValue, longPath);
           return retValue;
        }
    }
}
