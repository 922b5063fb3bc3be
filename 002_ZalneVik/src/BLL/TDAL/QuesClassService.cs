using System.Collections.Generic;
using System.IO;
using System.Xml;
using Common;
using ZalneVik.Models;

namespace ZalneVik.BLL.TDAL
{
    /// <summary>
    /// 题目类别：科目文件289035.rar（QuesClasss/QuesClass，子节点与QuesClass属性同名），
    /// 本机找到的应用程序路径存在290035.rar（QuesClasss/QuesClass，子节点qClass、qExeName）。
    /// </summary>
    public class QuesClassService
    {
        /// <summary>
        /// 读取全部题目类别
        /// </summary>
        public List<QuesClass> getAllQuesClassXmlList()
        {
            List<QuesClass> qcList = new List<QuesClass>();
            XmlNodeList nodeList = XMLHelper.GetXmlNodeListByXpath(new ConfigFile().getQuesClassXmlFile(), "QuesClasss/QuesClass");
            if (nodeList == null) return qcList;
            foreach (XmlNode node in nodeList)
            {
                QuesClass qc = new QuesClass()
                {
                    qId = StringOper.ObjectToInt(sonText(node, "qId")),
                    qClass = sonText(node, "qClass").Trim(),
                    qCName = sonText(node, "qCName"),
                    qAnsExe = sonText(node, "qAnsExe"),
                    qExeName = sonText(node, "qExeName"),
                    qExeShortName = sonText(node, "qExeShortName"),
                    qRegKeyPath = sonText(node, "qRegKeyPath"),
                    qExtension = sonText(node, "qExtension"),
                    qPingMethod = sonText(node, "qPingMethod"),
                    qScore = (float)StringOper.ObjectToNum(sonText(node, "qScore")),
                    qNumber = StringOper.ObjectToInt(sonText(node, "qNumber")),
                    qSubPath = sonText(node, "qSubPath"),
                    qPrefix = sonText(node, "qPrefix"),
                    qPostfix = sonText(node, "qPostfix"),
                    qNumCode = sonText(node, "qNumCode").Trim(),
                    qDemo = sonText(node, "qDemo"),
                    qNoDataList = toIntList(sonText(node, "qNoDataList")),
                    qNoTeacherList = toIntList(sonText(node, "qNoTeacherList"))
                };
                string qTime = sonText(node, "qTime");
                if (qTime != "") qc.qTime = StringOper.ObjectToInt(qTime);
                //没有给出题号序列时为全部题号，教师题号序列缺省同全部题号
                if (qc.qNoDataList.Count == 0)
                {
                    for (int i = 1; i <= qc.qNumber; i++) qc.qNoDataList.Add(i);
                }
                if (qc.qNoTeacherList.Count == 0) qc.qNoTeacherList.AddRange(qc.qNoDataList);
                //本机设置过的应用程序路径优先
                string exeName = GetQExeName(qc.qClass, "");
                if (exeName.Length > 3) qc.qExeName = exeName;
                qcList.Add(qc);
            }
            return qcList;
        }

        /// <summary>
        /// 全部题目类别代码
        /// </summary>
        public List<string> GetQClassList()
        {
            List<string> classList = new List<string>();
            foreach (QuesClass qc in getAllQuesClassXmlList())
            {
                classList.Add(qc.qClass);
            }
            return classList;
        }

        public static QuesClass GetQuesClassInfoByClass(string qClass)
        {
            foreach (QuesClass qc in getCachedList())
            {
                if (qc.qClass == qClass) return qc;
            }
            return null;
        }

        public static QuesClass GetQuesClassInfoByNumCode(string qNumCode)
        {
            foreach (QuesClass qc in getCachedList())
            {
                if (qc.qNumCode == qNumCode) return qc;
            }
            return null;
        }

        /// <summary>
        /// 选择题类：类别首字母为A、B、C、D
        /// </summary>
        public static bool IsChoiceQues(string qClass)
        {
            if (qClass == null || qClass.Length < 1) return false;
            return "ABCD".IndexOf(qClass.Substring(0, 1)) >= 0;
        }

        /// <summary>
        /// 软件名称：应用程序文件名（不含扩展名）
        /// </summary>
        public string getSoftName(string qExeShortName, string qRegKeyPath)
        {
            if (qExeShortName == null || qExeShortName.Trim() == "") return "";
            return Path.GetFileNameWithoutExtension(qExeShortName.Trim());
        }

        /// <summary>
        /// 需要应用程序的题目类别（非选择题且给了程序名）
        /// </summary>
        public List<QuesClass> GetAppClassList()
        {
            List<QuesClass> appList = new List<QuesClass>();
            foreach (QuesClass qc in getAllQuesClassXmlList())
            {
                if (IsChoiceQues(qc.qClass) || qc.qExeShortName.Trim() == "") continue;
                qc.qSoftName = getSoftName(qc.qExeShortName, qc.qRegKeyPath);
                appList.Add(qc);
            }
            return appList;
        }

        /// <summary>
        /// 保存题目类别的应用程序路径，成功返回1
        /// </summary>
        public int SetAppPathFromXml(string qClass, string exePath)
        {
            string xmlFile = new ConfigFile().getQuesClassExeNameFile();
            XmlNode root = XMLHelper.GetRootNodeByFile(xmlFile);
            XmlDocument doc;
            if (root == null)
            {
                doc = new XmlDocument();
                doc.LoadXml("<?xml version=\"1.0\" encoding=\"gb2312\"?><QuesClasss></QuesClasss>");
                root = doc.DocumentElement;
            }
            else
            {
                doc = root.OwnerDocument;
            }
            XmlNode classNode = getExeNode(root, qClass);
            if (classNode == null)
            {
                classNode = root.AppendChild(doc.CreateElement("QuesClass"));
                classNode.AppendChild(doc.CreateElement("qClass")).InnerText = qClass;
            }
            XmlNode exeNode = classNode.SelectSingleNode("qExeName");
            if (exeNode == null) exeNode = classNode.AppendChild(doc.CreateElement("qExeName"));
            exeNode.InnerText = exePath ?? "";
            FileSystemOperation.WriteFile(xmlFile, doc.OuterXml, "GB2312");
            //已读入的类别同时更新
            QuesClass qc = GetQuesClassInfoByClass(qClass);
            if (qc != null) qc.qExeName = exePath ?? "";
            return 1;
        }

        /// <summary>
        /// 本机保存的应用程序路径，没有时返回defName
        /// </summary>
        public string GetQExeName(string qClass, string defName)
        {
            XmlNode classNode = getExeNode(XMLHelper.GetRootNodeByFile(new ConfigFile().getQuesClassExeNameFile()), qClass);
            if (classNode == null) return defName;
            string exeName = sonText(classNode, "qExeName");
            if (exeName == "") return defName;
            return exeName;
        }

        private static XmlNode getExeNode(XmlNode root, string qClass)
        {
            if (root == null) return null;
            foreach (XmlNode node in root.SelectNodes("QuesClass"))
            {
                if (sonText(node, "qClass").Trim() == qClass) return node;
            }
            return null;
        }

        /// <summary>
        /// 已读入的类别（CommonData.AllQClassList），没有时读文件
        /// </summary>
        private static List<QuesClass> getCachedList()
        {
            if (CommonData.AllQClassList != null && CommonData.AllQClassList.Count > 0)
            {
                return CommonData.AllQClassList;
            }
            return new QuesClassService().getAllQuesClassXmlList();
        }

        private static List<int> toIntList(string strList)
        {
            List<int> intList = new List<int>();
            foreach (string s in StringOper.StrToList(strList, 0, ','))
            {
                int no = StringOper.ObjectToInt(s.Trim());
                if (no > 0) intList.Add(no);
            }
            return intList;
        }

        internal static string sonText(XmlNode node, string name)
        {
            string text = XMLHelper.GetSonStringByXpath(node, name);
            if (XMLHelper.ResultIsNULL(text)) return "";
            return text;
        }
    }
}
