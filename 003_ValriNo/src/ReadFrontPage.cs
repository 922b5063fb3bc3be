using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Xml;
using Common;

namespace ValriNo
{
    public class ReadFrontPage
    {
        string xmlFile;
        /// <summary>
        /// Resolves one scoring item against the converted XML in the field xmlFile, so it must run
        /// only after GetUserDataList has set and written that file. The range string carries a
        /// mode before "|" and the property string carries an XPath, optionally split by "|" into a
        /// parent path and a child path.
        /// </summary>
        string GetUserValue(string parRange0, string propertyname0)
        {
            // Returned as is when the mode is too short or is not one of the cases below.
            string answerStr = "NONEMyValue";
            string adviceStr = StringOper.GetLeftStr(parRange0.Trim(), "|");
            string rangeStr = StringOper.GetRightStrDel(parRange0.Trim(), "|");
            if (adviceStr.Length < 4) return answerStr;
            // Only the first four characters choose the mode, in any case; for example "Attribute"
            // becomes "ATTR".
            string adviceStr4 = adviceStr.Substring(0, 4).ToUpper();
            string propertynameLeft = StringOper.GetLeftStr(propertyname0.Trim(), "|");
            // FILE checks are handed to CheckFile before the XML is loaded, with the whole range
            // string.
            if (adviceStr4 == "FILE")
            {
                CheckFile checkFile0 = new CheckFile();
                return checkFile0.TestFile(parRange0, propertynameLeft);
            }
            XmlNode nodeRoot = XMLHelper.GetXmlNodeByXpath(xmlFile, "zxrdxml", "0", "0", "0", "0", "0", "0", "0", "0");
            // Missing root or parent node gives a marker string rather than an exception, so the
            // result list keeps one entry per item.
            if (nodeRoot == null) return "NoRoot";
            string path = propertynameLeft;
            // Full-width commas are turned into ASCII commas before the path is used.
            path = path.Replace("，", ",");
            string propertynameRight = StringOper.GetRightStrDel(propertyname0.Trim(), "|");
            XmlNode parNode0 = XMLHelper.GetSonNodeByXpath(nodeRoot, path, "0", "0", "0", "0", "0", "0", "0", "0");
            if (parNode0 == null) return "NoNode";
            XmlNode pNode0 = parNode0;
            // With no child part, the parent node itself is what the mode reads.
            if (propertynameRight != "")
            {
                propertynameRight = propertynameRight.Replace("，", ",");
                pNode0 = XMLHelper.GetSonNodeByXpath(parNode0, propertynameRight, "0", "0", "0", "0", "0", "0", "0", "0");
            }
            switch (adviceStr4)
            {
                case "INER":
                    answerStr = XMLHelper.GetXmlStringByNode(pNode0);
                    break;
                case "OUTR":
                    answerStr = XMLHelper.GetXmlStringOutByNode(pNode0);
                    break;
                case "ATTR":
                    answerStr = XMLHelper.GetXmlStringAttrByNode(pNode0);
                    break;
                case "LIST":
                    XmlNodeList pNodeList0 = null;
                    // LIST returns a count, not text: the matches of the path under the root, or
                    // of the child path under the parent node.
                    if (propertynameRight == "")
                    {
                        pNodeList0 = XMLHelper.GetSonNodeListByXpath(nodeRoot, path, "0", "0", "0", "0", "0", "0", "0", "0");
                    }
                    else
                    {
                        pNodeList0 = XMLHelper.GetSonNodeListByXpath(parNode0, propertynameRight, "0", "0", "0", "0", "0", "0", "0", "0");
                    }
                    answerStr = pNodeList0.Count.ToString();
                    break;
                case "PATH":
                    CheckFile checkFile1 = new CheckFile();
                    return checkFile1.TestPath(parRange0, propertynameLeft);
                default:
                    break;
            }
            return answerStr;
        }
        List<string> GetUserDataList(List<APingFenItem> paraPingItemList, string path)
        {
            // Sets the file that GetUserValue reads, then converts the page into it; this must
            // come before the loop.
            xmlFile =path+ ".xml";
            FileSystemOperation.Htm2XmlFile(path, xmlFile);
            List<string> answerList = new List<string>();

            foreach (APingFenItem pingFenItem in paraPingItemList)
            {
                string userResultStr = GetUserValue(pingFenItem.pRange, pingFenItem.pProperty);
                answerList.Add(userResultStr);

            }
            // When this file's GB2312 text equals the given value, the converted XML is kept under
            // a second name.
            string drvString = @"c:\ksdata\288886.rar";
            string answserStr = FileSystemOperation.ReadSingleFile(drvString, "GB2312");
            if(answserStr == "sampleuser")
            {
                FileSystemOperation.FileCopy(xmlFile, xmlFile + ".xml", true);
            }
            // The converted XML lives only while the items are read, and is removed before
            // returning.
            FileSystemOperation.DeleteFile(xmlFile);
            return answerList;
        }


       

        /// <summary>
        /// 先分离出每一项
        /// 然后了解每一项的处理方法
        /// 然后把考生生答题卡xml文件读出来，
        /// 然后按问题找到考生答题卡上的对应答案
        /// 然后处理它
        /// 然后把它放到返回的表中
        /// 然后返回该列抱表
        /// </summary>
        public List<string> GetUserDataListByItemString(string path, string pingItemString, char split = '◎')
        {
            // Items are parsed from the string using split, which defaults to '◎'; the answers
            // come back in item order.
            List<APingFenItem> paraPingItemList = APingFenItem.GetPingItemListByStr(pingItemString, split);
            List<string> answerList = GetUserDataList(paraPingItemList, path);
            return answerList;
        }
    }
}
