using System.Xml;
using Common;
using ZalneVik.Models;

namespace ZalneVik.BLL.TDAL
{
    /// <summary>
    /// 系统参数：科目参数文件289023.rar，本机修改过的参数存在289024.rar（先读）。
    /// 格式 SysParas/SysPara，子节点 paraName、paraValue（与数据库表parainfo相同）。
    /// </summary>
    public class SysParaService
    {
        /// <summary>
        /// 取一个系统参数值，没有时为""
        /// </summary>
        public static string GetSysValue(string clpara)
        {
            XmlNode node = getParaNode(ConfigFile.getParaUserFile24(), clpara);
            if (node == null)
            {
                node = getParaNode(ConfigFile.getParaXmlFile(), clpara);
            }
            if (node == null) return "";
            string value = XMLHelper.GetSonStringByXpath(node, "paraValue");
            if (XMLHelper.ResultIsNULL(value)) return "";
            return value;
        }

        /// <summary>
        /// 设置系统参数值，写入本机参数文件289024.rar，成功返回1
        /// </summary>
        public int SetSysValue(string clpara, string sysValue)
        {
            string xmlFile = ConfigFile.getParaUserFile24();
            XmlNode root = XMLHelper.GetRootNodeByFile(xmlFile);
            XmlDocument doc;
            if (root == null)
            {
                doc = new XmlDocument();
                doc.LoadXml("<?xml version=\"1.0\" encoding=\"gb2312\"?><SysParas></SysParas>");
                root = doc.DocumentElement;
            }
            else
            {
                doc = root.OwnerDocument;
            }
            XmlNode node = getParaNode(root, clpara);
            if (node == null)
            {
                node = doc.CreateElement("SysPara");
                XmlNode nameNode = doc.CreateElement("paraName");
                nameNode.InnerText = clpara;
                node.AppendChild(nameNode);
                root.AppendChild(node);
            }
            XmlNode valueNode = node.SelectSingleNode("paraValue");
            if (valueNode == null)
            {
                valueNode = node.AppendChild(doc.CreateElement("paraValue"));
            }
            valueNode.InnerText = sysValue ?? "";
            FileSystemOperation.WriteFile(xmlFile, doc.OuterXml, "GB2312");
            return 1;
        }

        /// <summary>
        /// 1：全国计算机等级考试类科目（参数ncre为1），其它为0
        /// </summary>
        public static int kmNcreClass()
        {
            if (GetSysValue("ncre") == "1") return 1;
            return 0;
        }

        private static XmlNode getParaNode(string xmlFile, string clpara)
        {
            if (xmlFile == null || xmlFile == "") return null;
            return getParaNode(XMLHelper.GetRootNodeByFile(xmlFile), clpara);
        }

        private static XmlNode getParaNode(XmlNode root, string clpara)
        {
            if (root == null) return null;
            XmlNodeList nodeList = root.SelectNodes("SysPara");
            foreach (XmlNode node in nodeList)
            {
                if (XMLHelper.GetSonStringByXpath(node, "paraName").Trim() == clpara)
                {
                    return node;
                }
            }
            return null;
        }
    }
}
