/*
 * Answers scoring queries about an Access database by having an external helper program export it
 * to an XML file beside it, then running XPath lookups on that export. Each public entry point
 * calls FileOpen, then GetUserValue once per query, then FileClose. FileOpen stops Access
 * processes, starts the helper and waits for the export, and FileClose deletes the export and
 * stops Access again. The export path is kept in the accXmlFile field between these calls, so the
 * three steps must run in that order on one instance. Each query pairs a range string with a
 * property code, and four-character prefixes of these choose the lookup.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;
using System.Threading;
using System.Xml;
using Common;
using GallaroPsd;

namespace ValriNo
{
    /// <summary>
    /// 读取Access。
    /// </summary>
    public class ReadAcc
    {
        /// <summary>
        /// Path of the XML export for the open database, set by FileOpen as the database path plus
        /// ".xml", read by the XPath lookups in GetUserValue and deleted by FileClose.
        /// </summary>
        string accXmlFile = "";
        /// <summary>
        /// Returns false when the database file is missing, when the helper fails to start, or when
        /// no export file appears before polling stops; otherwise returns true.
        /// </summary>
        bool FileOpen(string path)
        {
            FileSystemOperation.CloseRunApp("MSACCESS");
            if (!File.Exists(path))
                return false;

            // Example: a database at D:\work\a.mdb gives an export path of D:\work\a.mdb.xml. The
            // field is only updated once the database file is known to exist.
            accXmlFile = path + ".xml";

            Process p = new Process();
            try
            {
                p.StartInfo.CreateNoWindow = true;
                p.StartInfo.UseShellExecute = false;
                // The helper is looked up in the process's current working directory rather than
                // the executable's folder, so it must be present there when this runs.
                p.StartInfo.FileName = Environment.CurrentDirectory + "\\GallaroCtrlAcc.exe";
                // Both paths are wrapped in double quotes so paths with spaces arrive as single
                // arguments; the helper gets the database path first and the export path second.
                p.StartInfo.Arguments = "\"" + path + "\" \"" + accXmlFile + "\"";
                p.Start();
            }
            catch (System.Exception)
            {
                // A start failure, such as the helper being absent, returns at once without
                // polling.
                return false;
            }

            int timeLimit = 0;
            // Polls once a second for the export file, giving up after 20 tries, about 20 seconds.
            // The loop ends once the file exists and the helper has exited.
            while ( (!File.Exists(accXmlFile) || !p.HasExited) && (timeLimit < 20) )
            {
                Thread.Sleep(1000);
                timeLimit++;
            }

            // Success is judged only by the export file existing; whether the helper has exited is
            // not checked again after the loop.
            if (!File.Exists(accXmlFile))
                return false;

            return true;
        }
        /// <summary>
        /// Before deleting the export, reads the text file at a fixed path as GB2312, and if its
        /// content is exactly keepxmlcopy, first copies the export to a name with a second ".xml"
        /// appended, e.g. a.mdb.xml.xml.
        /// </summary>
        void FileClose()
        {
            string strFile1 = "c:\\ksdata\\288886.rar";
            string strFileRead1 = FileSystemOperation.ReadSingleFile(strFile1, "GB2312");
            if (strFileRead1 == "keepxmlcopy")
            {
                FileSystemOperation.FileCopy(accXmlFile, accXmlFile+".xml", true);
            }

            FileSystemOperation.DeleteFile(accXmlFile);
            FileSystemOperation.CloseRunApp("MSACCESS");
        }
        /// <summary>
        /// 根据Access读取并检查用户数据
        /// </summary>
        /// <param name="parRange">如：库存余额表|查询</param>
        /// <param name="propertyname0">如：TCUT</param>
        /// <returns>查询结果，未匹配时为NONE</returns>
        string GetUserValue(string parRange, string propertyname0)
        {
            // NONE comes back when the type or property code matches no case.
            string strValue = "NONE";
            // The part before the bar is a four-character type followed by a table or query name,
            // and the part after the bar names a field or column. Example: TABL库存余额表|数量 gives type
            // TABL, name 库存余额表 and second part 数量. The left part needs at least four characters or
            // Substring throws.
            string strFirReadRange0 = StringOper.GetLeftStr(parRange.Trim(), "|");
            string strFirReadRange = strFirReadRange0.Substring(4);
            string strSecReadRange = StringOper.GetRightStr(parRange.Trim(), "|");
            string strFirReadType = strFirReadRange0.Substring(0, 4);
            // Only the first four characters of the property, upper-cased, select the case, so
            // TCUT, tcut and TCUTxyz all take the same branch; a property shorter than four
            // characters throws.
            string strSecPropName = propertyname0.Trim().Substring(0, 4).ToUpper();

            XmlNode nd;
            XmlNodeList ndList;
            string strSelectPath = "";
            // BASE reads database-wide data such as table count, foreign keys and queries; TABL
            // reads one table's fields, keys and rows; FILE and PATH hand off to CheckFile; any
            // other type leaves NONE.
            switch (strFirReadType)
            {
                case "BASE":
                    switch (strSecPropName)
                    {
                        case "TCUT":
                            strSelectPath = @"zxrdsoft/table";
                            // Counts all table elements under the root; the name in the range is
                            // not used here.
                            ndList = XMLHelper.GetXmlNodeListByXpath(accXmlFile, strSelectPath, "0", "0", "0", "0", "0", "0", "0", "0");
                            int intResult = ndList.Count;
                            strValue = intResult.ToString();
                            break;
                        case "PKEY":
                            // For foreign-key codes, those starting with P select the relationship
                            // by its primary table and FKEY and FCOL select it by its foreign
                            // table, each returning one attribute as text.
                            strSelectPath = @"zxrdsoft/foreign_key[@pktbl='" + strFirReadRange + "']/@pkeyname";
                            strValue = XMLHelper.GetXmlNodeTextByXPath(accXmlFile, strSelectPath, "0", "0", "0", "0", "0", "0", "0", "0");
                            break;
                        case "PCOL":
                            strSelectPath = @"zxrdsoft/foreign_key[@pktbl='" + strFirReadRange + "']/@pkcol";
                            strValue = XMLHelper.GetXmlNodeTextByXPath(accXmlFile, strSelectPath, "0", "0", "0", "0", "0", "0", "0", "0");
                            break;
                        case "FKEY":
                            strSelectPath = @"zxrdsoft/foreign_key[@fktbl='" + strFirReadRange + "']/@fkeyname";
                            strValue = XMLHelper.GetXmlNodeTextByXPath(accXmlFile, strSelectPath, "0", "0", "0", "0", "0", "0", "0", "0");
                            break;
                        case "FCOL":
                            strSelectPath = @"zxrdsoft/foreign_key[@fktbl='" + strFirReadRange + "']/@fkcol";
                            strValue = XMLHelper.GetXmlNodeTextByXPath(accXmlFile, strSelectPath, "0", "0", "0", "0", "0", "0", "0", "0");
                            break;
                        case "PORD":
                            strSelectPath = @"zxrdsoft/foreign_key[@pktbl='" + strFirReadRange + "']/@ordinal";
                            strValue = XMLHelper.GetXmlNodeTextByXPath(accXmlFile, strSelectPath, "0", "0", "0", "0", "0", "0", "0", "0");
                            break;
                        case "PUPR":
                            strSelectPath = @"zxrdsoft/foreign_key[@pktbl='" + strFirReadRange + "']/@uprule";
                            strValue = XMLHelper.GetXmlNodeTextByXPath(accXmlFile, strSelectPath, "0", "0", "0", "0", "0", "0", "0", "0");
                            break;
                        case "PDEL":
                            strSelectPath = @"zxrdsoft/foreign_key[@pktbl='" + strFirReadRange + "']/@delrule";
                            strValue = XMLHelper.GetXmlNodeTextByXPath(accXmlFile, strSelectPath, "0", "0", "0", "0", "0", "0", "0", "0");
                            break;
                        case "QTYP":
                            // Query codes look up a query element by the name taken from the range
                            // and return its type or definition attribute.
                            strSelectPath = @"zxrdsoft/querys/query[@name='" + strFirReadRange + "']/@type";
                            strValue = XMLHelper.GetXmlNodeTextByXPath(accXmlFile, strSelectPath, "0", "0", "0", "0", "0", "0", "0", "0");
                            break;
                        case "QDEF":
                            strSelectPath = @"zxrdsoft/querys/query[@name='" + strFirReadRange + "']/@def";
                            strValue = XMLHelper.GetXmlNodeTextByXPath(accXmlFile, strSelectPath, "0", "0", "0", "0", "0", "0", "0", "0");
                            break;
                    }
                    break;
                case "TABL":
                    switch (strSecPropName)
                    {
                        case "EXIS":
                            // Answers EXIST or NULLTABLE by whether a table element with that name
                            // is present, not by node text.
                            strSelectPath = @"zxrdsoft/table[@name='" + strFirReadRange + "']";
                            nd = XMLHelper.GetXmlNodeByXpath(accXmlFile, strSelectPath, "0", "0", "0", "0", "0", "0", "0", "0");
                            if (nd == null)
                                strValue = "NULLTABLE";
                            else
                                strValue = "EXIST";
                            break;
                        case "FEXS":
                            // Same presence test for a field, whose name comes from the part after
                            // the bar.
                            strSelectPath = @"zxrdsoft/table[@name='" + strFirReadRange + "']/fields/field[@name='" + strSecReadRange + "']";
                            nd = XMLHelper.GetXmlNodeByXpath(accXmlFile, strSelectPath, "0", "0", "0", "0", "0", "0", "0", "0");
                            if (nd == null)
                                strValue = "NULLFIELD";
                            else
                                strValue = "EXIST";
                            break;
                        case "FTY0":
                            // Each field code from FTY0 to FDES returns one attribute of the field
                            // named after the bar, in the table named before it.
                            strSelectPath = @"zxrdsoft/table[@name='" + strFirReadRange + "']/fields/field[@name='" + strSecReadRange + "']/@datatype0";
                            strValue = XMLHelper.GetXmlNodeTextByXPath(accXmlFile, strSelectPath, "0", "0", "0", "0", "0", "0", "0", "0");
                            break;
                        case "FTYP":
                            strSelectPath = @"zxrdsoft/table[@name='" + strFirReadRange + "']/fields/field[@name='" + strSecReadRange + "']/@datatype";
                            strValue = XMLHelper.GetXmlNodeTextByXPath(accXmlFile, strSelectPath, "0", "0", "0", "0", "0", "0", "0", "0");
                            break;
                        case "FPSN":
                            strSelectPath = @"zxrdsoft/table[@name='" + strFirReadRange + "']/fields/field[@name='" + strSecReadRange + "']/@position";
                            strValue = XMLHelper.GetXmlNodeTextByXPath(accXmlFile, strSelectPath, "0", "0", "0", "0", "0", "0", "0", "0");
                            break;
                        case "FISN":
                            strSelectPath = @"zxrdsoft/table[@name='" + strFirReadRange + "']/fields/field[@name='" + strSecReadRange + "']/@isnull";
                            strValue = XMLHelper.GetXmlNodeTextByXPath(accXmlFile, strSelectPath, "0", "0", "0", "0", "0", "0", "0", "0");
                            break;
                        case "FLEN":
                            strSelectPath = @"zxrdsoft/table[@name='" + strFirReadRange + "']/fields/field[@name='" + strSecReadRange + "']/@length";
                            strValue = XMLHelper.GetXmlNodeTextByXPath(accXmlFile, strSelectPath, "0", "0", "0", "0", "0", "0", "0", "0");
                            break;
                        case "FNUM":
                            strSelectPath = @"zxrdsoft/table[@name='" + strFirReadRange + "']/fields/field[@name='" + strSecReadRange + "']/@numpre";
                            strValue = XMLHelper.GetXmlNodeTextByXPath(accXmlFile, strSelectPath, "0", "0", "0", "0", "0", "0", "0", "0");
                            break;
                        case "FDFT":
                            strSelectPath = @"zxrdsoft/table[@name='" + strFirReadRange + "']/fields/field[@name='" + strSecReadRange + "']/@default";
                            strValue = XMLHelper.GetXmlNodeTextByXPath(accXmlFile, strSelectPath, "0", "0", "0", "0", "0", "0", "0", "0");
                            break;
                        case "FDES":
                            strSelectPath = @"zxrdsoft/table[@name='" + strFirReadRange + "']/fields/field[@name='" + strSecReadRange + "']/@description";
                            strValue = XMLHelper.GetXmlNodeTextByXPath(accXmlFile, strSelectPath, "0", "0", "0", "0", "0", "0", "0", "0");
                            break;
                        case "FKEY":
                            // Unlike BASE FKEY, this returns the column of the key whose primary
                            // attribute is exactly True, and ignores the part after the bar.
                            strSelectPath = @"zxrdsoft/table[@name='" + strFirReadRange + "']/keys/key[@primary='True']/@column";
                            strValue = XMLHelper.GetXmlNodeTextByXPath(accXmlFile, strSelectPath, "0", "0", "0", "0", "0", "0", "0", "0");
                            break;
                        case "KNAM":
                            // The K-codes find a key by its column, taken from the part after the
                            // bar, and return one attribute of that key.
                            strSelectPath = @"zxrdsoft/table[@name='" + strFirReadRange + "']/keys/key[@column='" + strSecReadRange + "']/@name";
                            strValue = XMLHelper.GetXmlNodeTextByXPath(accXmlFile, strSelectPath, "0", "0", "0", "0", "0", "0", "0", "0");
                            break;
                        case "KPRI":
                            strSelectPath = @"zxrdsoft/table[@name='" + strFirReadRange + "']/keys/key[@column='" + strSecReadRange + "']/@primary";
                            strValue = XMLHelper.GetXmlNodeTextByXPath(accXmlFile, strSelectPath, "0", "0", "0", "0", "0", "0", "0", "0");
                            break;
                        case "KUNI":
                            strSelectPath = @"zxrdsoft/table[@name='" + strFirReadRange + "']/keys/key[@column='" + strSecReadRange + "']/@unique";
                            strValue = XMLHelper.GetXmlNodeTextByXPath(accXmlFile, strSelectPath, "0", "0", "0", "0", "0", "0", "0", "0");
                            break;
                        case "KNUL":
                            strSelectPath = @"zxrdsoft/table[@name='" + strFirReadRange + "']/keys/key[@column='" + strSecReadRange + "']/@nulls";
                            strValue = XMLHelper.GetXmlNodeTextByXPath(accXmlFile, strSelectPath, "0", "0", "0", "0", "0", "0", "0", "0");
                            break;
                        case "KCLU":
                            strSelectPath = @"zxrdsoft/table[@name='" + strFirReadRange + "']/keys/key[@column='" + strSecReadRange + "']/@clustered";
                            strValue = XMLHelper.GetXmlNodeTextByXPath(accXmlFile, strSelectPath, "0", "0", "0", "0", "0", "0", "0", "0");
                            break;
                        case "KSRT":
                            strSelectPath = @"zxrdsoft/table[@name='" + strFirReadRange + "']/keys/key[@column='" + strSecReadRange + "']/@sort";
                            strValue = XMLHelper.GetXmlNodeTextByXPath(accXmlFile, strSelectPath, "0", "0", "0", "0", "0", "0", "0", "0");
                            break;
                        case "FCNT":
                            // FCNT and DCNT return the number of field or data elements of the
                            // named table as a decimal string.
                            strSelectPath = @"zxrdsoft/table[@name='" + strFirReadRange + "']/fields/field";
                            ndList = XMLHelper.GetXmlNodeListByXpath(accXmlFile, strSelectPath, "0", "0", "0", "0", "0", "0", "0", "0");
                            int intResult = ndList.Count;
                            strValue = intResult.ToString();
                            break;
                        case "DCNT":
                            strSelectPath = @"zxrdsoft/table[@name='" + strFirReadRange + "']/datas/data";
                            ndList = XMLHelper.GetXmlNodeListByXpath(accXmlFile, strSelectPath, "0", "0", "0", "0", "0", "0", "0", "0");
                            // Reuses the intResult declared in the FCNT case, because all sections
                            // of one switch share a single scope, so a second declaration would
                            // not compile.
                            intResult = ndList.Count;
                            strValue = intResult.ToString();
                            break;
                        case "DATA":
                        case "DROW":
                            // DATA and DROW carry a row filter in the property itself: after the
                            // four-character code comes attribute|value. Example: DATA货号|A01
                            // selects rows whose 货号 attribute is A01. A property shorter than five
                            // characters or without a bar returns NODATA at once.
                            string strFieldNameValue = propertyname0.Trim();
                            if (strFieldNameValue.Length < 5 || strFieldNameValue.IndexOf("|") < 0)
                                return "NODATA";

                            strFieldNameValue = strFieldNameValue.Substring(4);
                            string strFirstReadReadRange = StringOper.GetLeftStr(strFieldNameValue, "|");
                            string strSecondReadReadRange = StringOper.GetRightStr(strFieldNameValue, "|");

                            // The filter attribute name and value are placed into the XPath as
                            // given, so the attribute name must be a valid XML name for the
                            // expression to parse.
                            strSelectPath = @"zxrdsoft/table[@name='" + strFirReadRange + "']/datas/data[@" + strFirstReadReadRange + "='" + strSecondReadReadRange + "']";
                            ndList = XMLHelper.GetXmlNodeListByXpath(accXmlFile, strSelectPath, "0", "0", "0", "0", "0", "0", "0", "0");
                            strValue = "";
                            // Each matching row appends a bar plus either the attribute named
                            // after the bar in parRange (DATA) or the row's whole XML text (DROW).
                            foreach (XmlNode xnd1 in ndList)
                            {
                                if (strSecPropName == "DATA")
                                {
                                    strValue = strValue + "|" + XMLHelper.GetTextAttrByNameAndNode(xnd1, strSecReadRange);
                                }
                                else
                                {
                                    strValue = strValue + "|" + XMLHelper.GetXmlStringOutByNode(xnd1);
                                }
                            }
                            // Strips the leading bar. Example: rows with values 5 and 7 build
                            // |5|7, which becomes "5|7 " with a trailing space from the padding;
                            // when no row matches the value stays empty and this step is skipped.
                            if (strValue.IndexOf("|") == 0)
                            {
                                strValue = (strValue + " ").Substring(1);
                            }

                            break;
                        case "LINE":
                            // LINE takes a one-based row number after the bar and looks for the
                            // data element whose rowno attribute is that number minus one; e.g. 3
                            // selects rowno='2'.
                            int n = StringOper.ObjectToInt(strSecReadRange) - 1;
                            strSelectPath = @"zxrdsoft/table[@name='" + strFirReadRange + "']/datas/data[@rowno='" + n + "']";
                            nd = XMLHelper.GetXmlNodeByXpath(accXmlFile, strSelectPath, "0", "0", "0", "0", "0", "0", "0", "0");
                            strValue = XMLHelper.GetXmlStringOutByNode(nd);
                            break;
                    }
                    break;
                case "FILE":
                    CheckFile fileObj = new CheckFile();
                    // CheckFile receives the full range string, type prefix included, plus the
                    // property code already cut to four upper-case characters.
                    strValue = fileObj.TestFile(parRange, strSecPropName);
                    break;
                case "PATH":
                    CheckFile pathObj = new CheckFile();
                    strValue = pathObj.TestPath(parRange, strSecPropName);
                    break;
                default:
                    break;
            }

            return strValue;
        }
        /// <summary>
        /// 返回文件内容
        /// </summary>
        /// <param name="path">Access文件路径</param>
        /// <param name="pRange">如：库存余额表|存放在</param>
        /// <param name="pProperty">属性</param>
        /// <returns>查询结果</returns>
        public string GetMemo(string path, string pRange, string pProperty)
        {
            // Opens, queries and closes within one call, so each GetMemo runs the helper and waits
            // for a fresh export.
            FileOpen(path);
            string prop = GetUserValue(pRange, pProperty);
            FileClose();
            return prop;
        }
        
        /// <summary>
        /// 返回字符串列表
        /// </summary>
        /// <param name="paraPingItemList">评分项列表</param>
        /// <param name="path">Access文件路径</param>
        /// <returns></returns>
        List<string> GetUserDataList(List<APingFenItem> paraPingItemList, string path)
        {
            // The export is produced once for the whole list, so every item is answered from the
            // same XML file, and results keep the item order, one string per item.
            FileOpen(path);
            List<string> Lst = new List<string>();
            string str;
            foreach (APingFenItem pingFenItem in paraPingItemList)
            {
                str = GetUserValue(pingFenItem.pRange, pingFenItem.pProperty);
                Lst.Add(str);
            }

            FileClose();

            return Lst;
        }

        /// <summary>
        /// 返回字符串列表
        /// </summary>
        /// <param name="path"></param>
        /// <param name="pingItemString"></param>
        /// <param name="split"></param>
        /// <returns></returns>
        public List<string> GetUserDataListByItemString(string path, string pingItemString, char split = '◎')
        {
            // Splits the item string into scoring items at the split character, ◎ by default, then
            // answers them all with one export of the database.
            List<APingFenItem> ItemList = APingFenItem.GetPingItemListByStr(pingItemString, split);
            List<string> Lst = GetUserDataList(ItemList, path);
            return Lst;
        }

    }
}
