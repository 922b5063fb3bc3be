using System;
using System.Collections.Generic;
using System.Text;
using System.Xml;

namespace Common
{
    /// <summary>
    /// XML 操作类
    /// XPath 方法后面最多跟 4 对（前缀, 命名空间），"0" 表示该位置不用。
    /// 找不到时：节点方法返回 null，文字方法返回以 "NULL_" 开头的标记。
    /// </summary>
    public class XMLHelper
    {
        /// <summary>
        /// 找不到结果时的标记
        /// </summary>
        public const string NullResult = "NULL_NODE";

        #region 内部

        private static XmlDocument LoadDoc(string xmlFile)
        {
            try
            {
                string f = FileSystemOperation.LocalPath(xmlFile);
                if (!System.IO.File.Exists(f)) return null;
                XmlDocument doc = new XmlDocument();
                doc.XmlResolver = null;
                doc.Load(f);
                return doc;
            }
            catch
            {
                return null;
            }
        }

        private static XmlNamespaceManager GetNsManager(XmlNode node, string p1, string ns1, string p2, string ns2,
            string p3, string ns3, string p4, string ns4)
        {
            XmlDocument doc = node is XmlDocument ? (XmlDocument)node : node.OwnerDocument;
            XmlNamespaceManager nsm = new XmlNamespaceManager(doc != null ? doc.NameTable : new NameTable());
            string[] ps = { p1, ns1, p2, ns2, p3, ns3, p4, ns4 };
            for (int i = 0; i < ps.Length; i += 2)
            {
                if (string.IsNullOrEmpty(ps[i]) || ps[i] == "0" || ps[i + 1] == null) continue;
                nsm.AddNamespace(ps[i], ps[i + 1]);
            }
            return nsm;
        }

        private static string NodeText(XmlNode node)
        {
            if (node == null) return NullResult;
            if (node is XmlAttribute || node is XmlText || node is XmlCDataSection) return node.Value ?? "";
            return node.InnerText;
        }

        #endregion

        #region 按文件

        public static XmlNode GetXmlNodeByXpath(string xmlFile, string xpath, string p1 = "0", string ns1 = "0", string p2 = "0", string ns2 = "0",
            string p3 = "0", string ns3 = "0", string p4 = "0", string ns4 = "0")
        {
            XmlDocument doc = LoadDoc(xmlFile);
            return GetSonNodeByXpath(doc, xpath, p1, ns1, p2, ns2, p3, ns3, p4, ns4);
        }

        public static XmlNodeList GetXmlNodeListByXpath(string xmlFile, string xpath, string p1 = "0", string ns1 = "0", string p2 = "0", string ns2 = "0",
            string p3 = "0", string ns3 = "0", string p4 = "0", string ns4 = "0")
        {
            XmlDocument doc = LoadDoc(xmlFile);
            return GetSonNodeListByXpath(doc, xpath, p1, ns1, p2, ns2, p3, ns3, p4, ns4);
        }

        /// <summary>
        /// 第一个匹配节点的文字（属性则为属性值），找不到为 "NULL_" 标记
        /// </summary>
        public static string GetXmlNodeTextByXPath(string xmlFile, string xpath, string p1 = "0", string ns1 = "0", string p2 = "0", string ns2 = "0",
            string p3 = "0", string ns3 = "0", string p4 = "0", string ns4 = "0")
        {
            return NodeText(GetXmlNodeByXpath(xmlFile, xpath, p1, ns1, p2, ns2, p3, ns3, p4, ns4));
        }

        /// <summary>
        /// 文件的根元素，读不出为 null
        /// </summary>
        public static XmlNode GetRootNodeByFile(string xmlFile)
        {
            XmlDocument doc = LoadDoc(xmlFile);
            return doc == null ? null : doc.DocumentElement;
        }

        #endregion

        #region 按节点

        public static XmlNode GetSonNodeByXpath(XmlNode node, string xpath, string p1 = "0", string ns1 = "0", string p2 = "0", string ns2 = "0",
            string p3 = "0", string ns3 = "0", string p4 = "0", string ns4 = "0")
        {
            if (node == null || string.IsNullOrEmpty(xpath)) return null;
            try
            {
                return node.SelectSingleNode(xpath, GetNsManager(node, p1, ns1, p2, ns2, p3, ns3, p4, ns4));
            }
            catch
            {
                return null;
            }
        }

        public static XmlNodeList GetSonNodeListByXpath(XmlNode node, string xpath, string p1 = "0", string ns1 = "0", string p2 = "0", string ns2 = "0",
            string p3 = "0", string ns3 = "0", string p4 = "0", string ns4 = "0")
        {
            if (node == null || string.IsNullOrEmpty(xpath)) return null;
            try
            {
                return node.SelectNodes(xpath, GetNsManager(node, p1, ns1, p2, ns2, p3, ns3, p4, ns4));
            }
            catch
            {
                return null;
            }
        }

        public static string GetSonStringByXpath(XmlNode node, string xpath, string p1 = "0", string ns1 = "0", string p2 = "0", string ns2 = "0",
            string p3 = "0", string ns3 = "0", string p4 = "0", string ns4 = "0")
        {
            return NodeText(GetSonNodeByXpath(node, xpath, p1, ns1, p2, ns2, p3, ns3, p4, ns4));
        }

        /// <summary>
        /// 节点的属性值（可带前缀，如 "w:val"），没有时为 ""
        /// </summary>
        public static string GetTextAttrByNameAndNode(XmlNode node, string attrName)
        {
            if (node == null || node.Attributes == null || string.IsNullOrEmpty(attrName)) return "";
            XmlAttribute attr = node.Attributes[attrName];
            if (attr == null)
            {
                // 按本地名再找一次
                string local = attrName.IndexOf(':') >= 0 ? attrName.Substring(attrName.IndexOf(':') + 1) : attrName;
                foreach (XmlAttribute a in node.Attributes)
                {
                    if (a.Name == attrName || (attrName.IndexOf(':') >= 0 && a.LocalName == local && a.Prefix == attrName.Substring(0, attrName.IndexOf(':'))))
                    {
                        attr = a;
                        break;
                    }
                }
            }
            return attr == null ? "" : attr.Value;
        }

        /// <summary>
        /// 第一个本地名为 childName 的子节点的属性，找不到为 "NULL_" 标记
        /// </summary>
        public static string GetTextChildNodeAttr(XmlNode node, string childName, string attrName)
        {
            XmlNode child = GetChildNodeByName(node, childName);
            if (child == null) return NullResult;
            if (child.Attributes == null) return NullResult;
            XmlAttribute attr = child.Attributes[attrName];
            if (attr == null)
            {
                string local = attrName.IndexOf(':') >= 0 ? attrName.Substring(attrName.IndexOf(':') + 1) : attrName;
                foreach (XmlAttribute a in child.Attributes)
                    if (a.LocalName == local) { attr = a; break; }
            }
            return attr == null ? NullResult : attr.Value;
        }

        /// <summary>
        /// 第一个本地名匹配的子节点，名称末尾可用 "*" 通配；没有为 null
        /// </summary>
        public static XmlNode GetChildNodeByName(XmlNode node, string childName)
        {
            if (node == null || string.IsNullOrEmpty(childName)) return null;
            bool wild = childName.EndsWith("*");
            string name = wild ? childName.TrimEnd('*') : childName;
            foreach (XmlNode c in node.ChildNodes)
            {
                if (c.NodeType != XmlNodeType.Element) continue;
                if (wild ? c.LocalName.StartsWith(name, StringComparison.Ordinal) : (c.LocalName == name || c.Name == name))
                    return c;
            }
            return null;
        }

        /// <summary>
        /// Id 属性等于 id 的元素
        /// </summary>
        public static XmlNode GetElementById(XmlDocument doc, string id)
        {
            if (doc == null) return null;
            XmlElement e = doc.GetElementById(id);
            if (e != null) return e;
            foreach (XmlNode n in doc.GetElementsByTagName("*"))
            {
                if (n.Attributes == null) continue;
                XmlAttribute a = n.Attributes["Id"] ?? n.Attributes["id"];
                if (a != null && a.Value == id) return n;
            }
            return null;
        }

        #endregion

        #region 节点文字

        /// <summary>
        /// 节点的 InnerXml
        /// </summary>
        public static string GetXmlStringByNode(XmlNode node)
        {
            return node == null ? "" : node.InnerXml;
        }

        /// <summary>
        /// 节点的 OuterXml
        /// </summary>
        public static string GetXmlStringOutByNode(XmlNode node)
        {
            return node == null ? "" : node.OuterXml;
        }

        /// <summary>
        /// 节点的属性：name="value"，以空格分隔
        /// </summary>
        public static string GetXmlStringAttrByNode(XmlNode node)
        {
            if (node == null || node.Attributes == null) return "";
            List<string> l = new List<string>();
            foreach (XmlAttribute a in node.Attributes) l.Add(a.Name + "=\"" + a.Value + "\"");
            return string.Join(" ", l);
        }

        /// <summary>
        /// 后代文字节点的文字，以 split 连接
        /// </summary>
        public static string ReadNodeText(XmlNode node, string split = "")
        {
            if (node == null) return "";
            List<string> l = new List<string>();
            CollectText(node, l);
            return string.Join(split ?? "", l);
        }

        private static void CollectText(XmlNode node, List<string> l)
        {
            foreach (XmlNode c in node.ChildNodes)
            {
                if (c.NodeType == XmlNodeType.Text || c.NodeType == XmlNodeType.CDATA || c.NodeType == XmlNodeType.SignificantWhitespace)
                    l.Add(c.Value);
                else if (c.HasChildNodes)
                    CollectText(c, l);
            }
        }

        /// <summary>
        /// 把文字变成单个值：mode 1 去掉换行、制表符和两端空白
        /// </summary>
        public static string Node2SingleText(string txt, int mode)
        {
            if (txt == null) return "";
            if (mode == 1)
                return txt.Replace("\r", "").Replace("\n", "").Replace("\t", "").Trim();
            return txt;
        }

        /// <summary>
        /// 取出所有 left 与 right 之间的值，以逗号分隔
        /// </summary>
        public static string ReadTextById(string xml, string left, string right)
        {
            if (string.IsNullOrEmpty(xml) || string.IsNullOrEmpty(left) || string.IsNullOrEmpty(right)) return "";
            List<string> ids = new List<string>();
            int i = 0;
            while ((i = xml.IndexOf(left, i, StringComparison.Ordinal)) >= 0)
            {
                i += left.Length;
                int j = xml.IndexOf(right, i, StringComparison.Ordinal);
                if (j < 0) break;
                ids.Add(xml.Substring(i, j - i));
                i = j + right.Length;
            }
            return string.Join(",", ids);
        }

        /// <summary>
        /// 节点在文档中的路径，如 /w:document[1]/w:body[1]/w:p[3]
        /// </summary>
        public static string getXpathByNode(XmlNode node)
        {
            if (node == null) return "";
            StringBuilder sb = new StringBuilder();
            XmlNode cur = node;
            while (cur != null && cur.NodeType != XmlNodeType.Document)
            {
                if (cur.NodeType == XmlNodeType.Attribute)
                {
                    sb.Insert(0, "/@" + cur.Name);
                    cur = ((XmlAttribute)cur).OwnerElement;
                    continue;
                }
                int idx = 1;
                for (XmlNode s = cur.PreviousSibling; s != null; s = s.PreviousSibling)
                    if (s.NodeType == cur.NodeType && s.Name == cur.Name) idx++;
                sb.Insert(0, "/" + cur.Name + "[" + idx + "]");
                cur = cur.ParentNode;
            }
            return sb.ToString();
        }

        #endregion

        #region 结果判断

        /// <summary>
        /// 是否为找不到的标记（null 或以 "NULL" 开头），"" 不算
        /// </summary>
        public static bool ResultIsNULL(string s)
        {
            return s == null || s.StartsWith("NULL", StringComparison.Ordinal);
        }

        public static bool ResultIsNULLOrSpace(string s)
        {
            return ResultIsNULL(s) || s.Trim() == "";
        }

        #endregion
    }
}
