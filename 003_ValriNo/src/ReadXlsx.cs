/*
 * Reads properties out of an .xlsx workbook by extracting its package into a temporary folder
 * beside the file and querying the extracted XML parts with XPath. A public entry point (GetMemo
 * or GetUserDataListByItemString) first calls FileOpen. FileOpen unzips the package and caches the
 * sheet list, the shared strings and the cellXfs style records in fields. GetUserValue then parses
 * each range string, selects a sheet and dispatches on a four-letter kind code to the cell, chart,
 * sheet, pivot, file or package-part readers. FileClose deletes the folder afterwards. Results are
 * always strings, and most missing data comes back as marker text such as "NoCell" or "NOCHART"
 * rather than as an exception. The fields zipFilePath and curSheetNo and the cached arrays are
 * shared state, so an instance handles one workbook at a time, and FileOpen must run before any
 * lookup.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using Common;
using System.Xml;
namespace ValriNo
{
    /// <summary>
    /// Turns a range string and a property code into one string value read from a workbook's XML
    /// parts. The whole state lives in instance fields, which FileOpen fills and FileClose
    /// discards.
    /// </summary>
    public class ReadXlsx
    {
        /// <summary>
        /// Main SpreadsheetML namespace. Most queries bind it to the prefix "e". Pivot queries bind
        /// the same namespace to "p", and the table lookup binds it to "r".
        /// </summary>
        private const string xmlNsDef = "http://schemas.openxmlformats.org/spreadsheetml/2006/main";
        /// <summary>
        /// DrawingML main namespace, bound to the prefix "a" when chart titles, shape properties
        /// and drawing offsets are read.
        /// </summary>
        private const string xmlNsA = "http://schemas.openxmlformats.org/drawingml/2006/main";
        /// <summary>
        /// Office document relationships namespace, bound to the prefix "r" so that XPath can reach
        /// r:id and r:embed attributes on sheet, drawing and chart elements.
        /// </summary>
        private const string xmlNsR = "http://schemas.openxmlformats.org/officeDocument/2006/relationships";
        private const string xmlNsPR = "http://schemas.openxmlformats.org/package/2006/relationships";
        /// <summary>
        /// Text of every si entry in xl/sharedStrings.xml, at the same position. A cell with t="s"
        /// stores an index into this array in its v element. When the part has no entries, the
        /// array holds one placeholder entry.
        /// </summary>
        private string[] sharedStrings;
        /// <summary>
        /// Sheets that survived the name filter in GetSheets, in workbook order. Sheet numbers in
        /// range strings are 1-based positions in this filtered array, not sheetId values.
        /// </summary>
        private Sheet[] sheets;
        /// <summary>
        /// One record per xf element under cellXfs in styles.xml. The array index is the value a
        /// cell carries in its s attribute.
        /// </summary>
        private CellXfs[] cellXfsArr;
        /// <summary>
        /// One entry of workbook.xml's sheets list, plus the shared formula masters found in that
        /// sheet's part.
        /// </summary>
        private class Sheet
        {
            public string sheetName { get; set; }
            /// <summary>
            /// Part path relative to zipFilePath. For example, a Target of "worksheets/sheet1.xml"
            /// becomes "xl/worksheets/sheet1.xml".
            /// </summary>
            public string fileName { get; set; }
            public string sheetId { get; set; }
            /// <summary>
            /// Value of the sheet element's state attribute, as returned by the helper when the
            /// attribute is absent. STAT reports it.
            /// </summary>
            public string state { get; set; }
            /// <summary>
            /// Shared formula masters indexed by their si number. Slots that no master fills stay
            /// null.
            /// </summary>
            public shareFunc[] shetSFun { get; set; }
        }
        /// <summary>
        /// Master record of a shared formula: its si number, the ref range it covers, its formula
        /// text and the address of the master cell. GetSelfFunction rewrites the text for follower
        /// cells.
        /// </summary>
        private class shareFunc
        {
            public int si { get; set; }
            public string sref { get; set; }
            public string sfun { get; set; }
            public string scell { get; set;}

        }
        /// <summary>
        /// Attributes of one cellXfs xf element, kept as strings. Any missing attribute is stored
        /// as "-1", and later lookups convert the ids with StringOper.ObjectToInt.
        /// </summary>
        private class CellXfs
        {
            public string borderId { get; set; }
            public string fillId { get; set; }
            public string fontId { get; set; }
            public string numFmtId { get; set; }
            public string xfId { get; set; }
            public string applyAlignment { get; set; }
            public string applyFont { get; set; }
            public string applyBorder { get; set; }
            public string applyNumFmt { get; set; }
            public string horizontal { get; set; }
            /// <summary>
            /// The original xf node, kept so that CEXF can return its XML without loading
            /// styles.xml again.
            /// </summary>
            public XmlNode xfNode { get; set; }
        }
        /// <summary>
        /// Prepares every lookup. It unpacks the workbook into a new folder and loads the caches.
        /// It returns false when the sheet list or the style records cannot be built, and the
        /// caller must not query in that case.
        /// </summary>
        private bool FileOpen(string xlsFileName)
        {
            zipFilePath = System.IO.Path.GetDirectoryName(xlsFileName);
            // Builds a folder name beside the workbook from the current minutes and seconds plus
            // StringOper.InitRandNum(15). For D:\work\a.xlsx this gives D:/work/XLSX + mmss + that
            // value + "/". Backslashes become forward slashes and the path always ends in "/", so
            // part paths can be appended directly.
            zipFilePath = zipFilePath.Replace("\\", "/") + "/XLSX" + DateTime.Now.ToString("mmss") + StringOper.InitRandNum(15) + "/";
            FileSystemOperation filesystemoperation = new FileSystemOperation();
            filesystemoperation.UnZipFile(xlsFileName, zipFilePath);
            // Both caches must be cleared here because GetSheets and GetCellXfsArr only load when
            // their field is null. Without the reset, a second workbook opened with the same
            // instance would reuse the first workbook's sheets and styles.
            sheets = null;
            cellXfsArr = null;
            sheets = GetSheets();
            if (sheets == null) return false;
            // Shared strings are not checked for failure: GetSharedStrings always returns an
            // array, holding a single placeholder when the part yields no list.
            sharedStrings = GetSharedStrings();
            cellXfsArr = GetCellXfsArr();
            if (cellXfsArr == null) return false;
            return true;
        }
        /// <summary>
        /// Flattens a color element into "rgb-theme-tint-auto-indexed", always in that order and
        /// joined with "-". Each position holds whatever the attribute helper returns for that
        /// attribute. A null node gives "NOCOLOR", so callers can compare the result as plain text.
        /// </summary>
        private string GetColorByNode(XmlNode colorNode)
        {
            if (colorNode == null) return "NOCOLOR";
            StringBuilder sb = new StringBuilder();
            sb.Append(XMLHelper.GetTextAttrByNameAndNode(colorNode, "rgb"));
            sb.Append("-");
            sb.Append(XMLHelper.GetTextAttrByNameAndNode(colorNode, "theme"));
            sb.Append("-");
            sb.Append(XMLHelper.GetTextAttrByNameAndNode(colorNode, "tint"));
            sb.Append("-");
            sb.Append(XMLHelper.GetTextAttrByNameAndNode(colorNode, "auto"));
            sb.Append("-");
            sb.Append(XMLHelper.GetTextAttrByNameAndNode(colorNode, "indexed"));
            return sb.ToString();
        }

        /// <summary>
        /// Removes the whole extracted folder. Every part path is built from zipFilePath, so
        /// lookups after this point find no files until FileOpen runs again.
        /// </summary>
        private void FileClose()
        {
            FileSystemOperation.DeleteFile(zipFilePath);
        }
        /// <summary>
        /// Builds the shared string table in the order of the si elements, so each position matches
        /// the index cells store. A plain entry uses its direct t child. Rich text concatenates the
        /// t of each run:
        /// &lt;si&gt;&lt;r&gt;&lt;t&gt;Ab&lt;/t&gt;&lt;/r&gt;&lt;r&gt;&lt;t&gt;c&lt;/t&gt;&lt;/r&gt;&lt;/si&gt;
        /// gives "Abc".
        /// </summary>
        private string[] GetSharedStrings()
        {
            string xmlFile = zipFilePath + "xl/sharedStrings.xml";
            string xpath = "//e:si";
            XmlNodeList xmlNodeList = XMLHelper.GetXmlNodeListByXpath(xmlFile, xpath, "e", xmlNsDef, "0", "0", "0", "0", "0", "0");
            // With no si list the table still gets one entry. Code that indexes or scans
            // sharedStrings then works on a non-empty array instead of a null one.
            if (xmlNodeList == null)
            {
                sharedStrings = new string[1];
                sharedStrings[0] = "****NoStr";
                return sharedStrings;
            }
            sharedStrings = new string[xmlNodeList.Count];
            XmlNode childNode = null;
            for (int i = 0; i < xmlNodeList.Count; i++)
            {
                childNode = XMLHelper.GetChildNodeByName(xmlNodeList[i], "t");
                if (childNode != null) {
                    sharedStrings[i] = XMLHelper.GetXmlStringByNode(childNode);
                } else {sharedStrings[i] = "";
                    foreach(XmlNode iNode in  xmlNodeList[i].ChildNodes)
                    {
                        childNode = XMLHelper.GetChildNodeByName(iNode, "t");
                        if (childNode != null)
                        {
                            sharedStrings[i] = sharedStrings[i] + XMLHelper.GetXmlStringByNode(childNode);
                        }
                    }
                }


            }
            return sharedStrings;
        }
        /// <summary>
        /// Returns the index of the no-th shared string (counting from 0) that equals shareStr
        /// after trimming both sides. For the table ["x", "Total", " Total"], the call ("Total", 1)
        /// returns 2. When there are fewer matches than requested, it returns 0, which is also the
        /// index of the first entry.
        /// </summary>
        private int GetIndexShareByString(string shareStr,int no)
        {
            int j = 0;
            for (int i = 0; i < sharedStrings.Length; i++)
            {
                if (shareStr.Trim() == sharedStrings[i].Trim())
                {
                    if (j == no)
                    {
                        return i;
                    }
                    j++;
                }
            }
            return 0;
        }
        /// <summary>
        /// Tests whether an address lies inside a range such as "A2:C10". The first character is
        /// taken as the column and the rest as the row number. For example, "B7" passes because 'B'
        /// lies between 'A' and 'C' and 7 lies between 2 and 10. Column letters are compared as
        /// characters.
        /// </summary>
        private bool IsCellNameInRef(string cellName0, string sRef0)
        {
            string cellName = cellName0.Trim();
            if (cellName.Length < 2) return false;
            // The range is split at ":" into its top-left and bottom-right corners. Each corner
            // must have at least a letter and a digit, or the address counts as outside.
            string sRef = StringOper.GetLeftStr(sRef0, ":");
            string sRef1 = StringOper.GetRightStr(sRef0, ":");
            if (sRef.Length < 2) return false;
            if (sRef1.Length < 2) return false;
            char cellN = cellName[0];
            char sRefN = sRef[0];
            char sRefN1 = sRef1[0];
            // A column before the left corner or after the right corner rejects the address before
            // any row is parsed.
            if (cellN > sRefN1 || cellN < sRefN) return false;
            int arcN = StringOper.ObjectToInt(cellName.Substring(1));
            int sRefA1 = StringOper.ObjectToInt(sRef.Substring(1));
            int sRefA2 = StringOper.ObjectToInt(sRef1.Substring(1));
            if (arcN > sRefA2 || arcN < sRefA1) return false;
            return true;



        }
        /// <summary>
        /// Rebuilds a shared formula for a follower cell by text substitution. The master cell's
        /// column letter becomes the follower's, then the master's row digits become the
        /// follower's. Example: master C2 holding "A2*B2", follower C5, gives "A5*B5" (column C to
        /// C, row 2 to 5). Only occurrences that form part of a relative cell reference are
        /// replaced.
        /// </summary>
        private string GetSelfFunction(string cellName0, string sRef0,string scourceCell0, string sFunc0)
        {
            // The follower must lie inside the shared range, and so must the master. The two
            // markers tell which of them failed.
            if (!IsCellNameInRef(cellName0, sRef0)) return "Nofunc1";
            if ( !IsCellNameInRef(scourceCell0, sRef0)) return "Nofunc2";
            string cellName = cellName0.Trim();
            string scourceCell = scourceCell0.Trim();
            // Both addresses are split into a one-letter column and the remaining row digits. c1
            // and a1 belong to the follower, c2 and a2 to the master.
            string c1 = cellName.Substring(0, 1);
            string a1 = cellName.Substring(1);
            string c2 = scourceCell.Substring(0, 1);
            string a2 = scourceCell.Substring(1);
            // Column pass. The master's column letter is replaced only where it starts a
            // reference. A letter, digit, "$" or "." must not come before it, and an optional "$"
            // plus a digit must follow it. With master B and follower D, "B2+AB2" becomes
            // "D2+AB2", and "$B2" keeps its absolute column.
            string rsfun = Regex.Replace(sFunc0, "(?<![A-Za-z0-9$.])" + Regex.Escape(c2) + "(?=\\$?[0-9])", m => c1);
            // Row pass. The master's row digits are replaced only when they follow one to three
            // letters, optionally preceded by "$", at the start of the text or after a non-name
            // character, and when no further digit follows. With rows 2 and 5, "A2*B20" becomes
            // "A5*B20", and "A$2" keeps its absolute row.
            rsfun = Regex.Replace(rsfun, "(?<=(?:^|[^A-Za-z0-9$.])\\$?[A-Za-z]{1,3})" + Regex.Escape(a2) + "(?![0-9])", m => a1);
            return rsfun;
        }
        /// <summary>
        /// Returns the formula of a cell. Text inside f is returned as it stands. An empty f of
        /// type shared is rebuilt from its master through GetSelfFunction. Any other case returns a
        /// marker such as "NoFunction", "NoShared", "NoShared2" or "NoInRef".
        /// </summary>
        private string GetCellFunction(XmlNode nodeCell, Sheet curSheet, string cellName)
        {
            string ret;
            XmlNode nodef = XMLHelper.GetChildNodeByName(nodeCell, "f");
            if (nodef == null) return "NoFunction";
            ret = XMLHelper.GetXmlStringByNode(nodef);
            // Ordinary formulas and shared formula masters carry their text, so they return here.
            // Only followers reach the shared formula path below with an empty f.
            if (ret.Trim() != "") return ret;
            ret = XMLHelper.GetTextAttrByNameAndNode(nodef, "t");
            if (ret.Trim() != "shared") return "NoShared";
            // The si number must be a valid slot of this sheet's master table. Numbers below zero
            // or past the table end give "NoShared2" instead of an index error.
            int sNo = StringOper.ObjectToInt(XMLHelper.GetTextAttrByNameAndNode(nodef, "si"));
            if (sNo < 0) return "NoShared2";
            if (sNo >= curSheet.shetSFun.Length) return "NoShared2";
            string sref=curSheet.shetSFun[sNo].sref;
            // The cell is tested against the master's ref before the rewrite. A follower outside
            // that range returns "NoInRef" and is not rewritten.
            bool ISI = IsCellNameInRef(cellName, sref);
            if (!ISI) return "NoInRef";
            string sfun1 = curSheet.shetSFun[sNo].sfun;
            string scell1 = curSheet.shetSFun[sNo].scell;
            ret = GetSelfFunction(cellName, sref, scell1, sfun1);


            return ret;
        }
        /// <summary>
        /// Loads the sheet list once and caches it in sheets. For each sheet element it reads the
        /// name, id and state, resolves the r:id to a part path, and collects the shared formula
        /// masters of that part. It returns null when any sheet part resolves outside the
        /// extraction folder, and FileOpen then fails.
        /// </summary>
        private Sheet[] GetSheets()
        {
            if (sheets == null)
            {
                string xmlFile = zipFilePath + "xl/workbook.xml";

                XmlDocument xmlDoc = new XmlDocument();
                // Without a resolver, external resources such as a DTD named by the part are not
                // fetched while the part loads. The same setting is used for every part this class
                // loads itself.
                xmlDoc.XmlResolver = null;
                xmlDoc.Load(xmlFile);
                XmlNodeList xmlNodeList = xmlDoc.DocumentElement["sheets"].ChildNodes;
                if (xmlNodeList == null) return null;
                List<Sheet> listNB = new List<Sheet>();
                for (int i = 0; i < xmlNodeList.Count; i++)
                {
                    listNB.Add(new Sheet());
                    XmlAttributeCollection xAttrCollect = xmlNodeList[i].Attributes;
                    listNB[i].sheetName = xAttrCollect["name"].Value;
                    listNB[i].sheetId = xAttrCollect["sheetId"].Value;
                    // The relationship id is looked up in workbook.xml.rels. The target is
                    // anchored under "xl/" so that it becomes a path relative to zipFilePath.
                    listNB[i].fileName = "xl/" + GetXmlFileName(xAttrCollect["r:id"].Value);
                    // The resolved part must normalise to a path inside the extraction folder. A
                    // target that climbs out with ".." makes the whole sheet list fail.
                    if (!IsInsideZipFolder(zipFilePath + listNB[i].fileName)) return null;
                    listNB[i].state = XMLHelper.GetTextAttrByNameAndNode(xmlNodeList[i], "state");
                    // Selects the f elements that carry a ref attribute, which shared formula
                    // masters do. Followers have only si and are left out, since their text comes
                    // from the master.
                    string xpath = "e:worksheet/e:sheetData/e:row/e:c/e:f[@ref]";
                    XmlNodeList sesF = XMLHelper.GetXmlNodeListByXpath(zipFilePath + listNB[i].fileName, xpath, "e", xmlNsDef, "0", "0", "0", "0", "0", "0");
                    // The table gets 20 more slots than the number of masters found, and 20 slots
                    // when none are found. For example, 3 masters give 23 slots, and a master with
                    // si 25 in that sheet is dropped by the bounds check below.
                    int sesFN = 20;
                    if (sesF != null) sesFN = sesF.Count + 20;
                    listNB[i].shetSFun = new shareFunc[sesFN];
                    

                    if (sesF != null)
                    {
                        foreach (XmlNode nd in sesF)
                        {

                            int si = StringOper.ObjectToInt(XMLHelper.GetTextAttrByNameAndNode(nd, "si"));
                            string sref = XMLHelper.GetTextAttrByNameAndNode(nd, "ref");
                            string sfun = XMLHelper.GetXmlStringByNode(nd);
                            // The master cell's address comes from the parent c element's r
                            // attribute. GetSelfFunction uses it as the origin for shifting
                            // columns and rows.
                            string scell = XMLHelper.GetTextAttrByNameAndNode(nd.ParentNode, "r"); ;
                            if (si >= 0 && si < listNB[i].shetSFun.Length)
                            {
                                listNB[i].shetSFun[si] = new shareFunc();
                                listNB[i].shetSFun[si].si = si;
                                listNB[i].shetSFun[si].sref = sref;
                                listNB[i].shetSFun[si].sfun = sfun;
                                listNB[i].shetSFun[si].scell = scell;
                            }
                        }
                    }
                }

                List<Sheet> list1 = new List<Sheet>();
                foreach (Sheet sh0 in listNB)
                {
                    // Sheets whose names contain "Evaluation" or "Warning" (case-sensitive) are
                    // dropped. This renumbers the remaining sheets, because range strings address
                    // sheets by position in the filtered list.
                    if (sh0.sheetName.IndexOf("Evaluation") < 0 && sh0.sheetName.IndexOf("Warning") < 0)
                    {
                        list1.Add(sh0);
                    }

                }
                sheets = list1.ToArray();
            }
            return sheets;
        }
        /// <summary>
        /// Returns the 1-based position of the first sheet whose trimmed name matches without
        /// regard to case. When nothing matches it returns a number past the end, which
        /// GetUserValue later rejects with "NOSHEET*".
        /// </summary>
        private int GetSheetNoByName(string sheetName)
        {
            for (int i = 0; i < sheets.Length; i++)
            {
                if (sheets[i].sheetName.Trim().ToUpper() == sheetName.Trim().ToUpper())
                    return i + 1;
            }
            return sheets.Length + 5;
        }
        /// <summary>
        /// Same lookup as by name, but compares the trimmed sheetId text exactly. The position
        /// returned is still the 1-based index into the filtered sheet array.
        /// </summary>
        private int GetSheetNoById(string sheetId)
        {
            for (int i = 0; i < sheets.Length; i++)
            {
                if (sheets[i].sheetId.Trim() == sheetId.Trim())
                    return i + 1;
            }
            return sheets.Length + 5;
        }
        /// <summary>
        /// Reads the workbook's relationship part again on each call and returns the Target of the
        /// Relationship with the given Id. A "xl/worksheets/" prefix is cut to "worksheets/", so
        /// absolute and relative targets both end up relative to xl/.
        /// </summary>
        private string GetXmlFileName(string id)
        {
            string ret;
            string xmlFile = zipFilePath + "xl/_rels/workbook.xml.rels";
            XmlDocument xmlDoc = new XmlDocument();
            xmlDoc.XmlResolver = null;
            xmlDoc.Load(xmlFile);
            XmlNode elementNode = XMLHelper.GetElementById(xmlDoc, id);
            ret = elementNode.Attributes["Target"].Value;
            ret = ret.Replace("xl/worksheets/","worksheets/");
            return ret;
        }

        /// <summary>
        /// Resolves both paths with Path.GetFullPath, which collapses ".." segments, and requires
        /// the part to start with the extraction folder, ignoring case. With base C:/t/X1/, the
        /// path C:/t/X1/xl/../../other.xml resolves to C:\t\other.xml and is refused. Empty paths
        /// and any exception from path handling count as outside.
        /// </summary>
        private bool IsInsideZipFolder(string filePath)
        {
            if (string.IsNullOrEmpty(filePath)) return false;
            try
            {
                string basePath = System.IO.Path.GetFullPath(zipFilePath);
                string fullPath = System.IO.Path.GetFullPath(filePath);
                return fullPath.StartsWith(basePath, StringComparison.OrdinalIgnoreCase);
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Loads the cellXfs records once. A styles part that fails to load returns null, which
        /// FileOpen treats as an unreadable workbook.
        /// </summary>
        private CellXfs[] GetCellXfsArr()
        {
            if (cellXfsArr == null)
            {
                string xmlFile = zipFilePath + "xl/styles.xml";
                XmlDocument xmlDoc = new XmlDocument();
                xmlDoc.XmlResolver = null;
                try
                {
                    xmlDoc.Load(xmlFile);
                }
                catch
                {
                    return null;
                }
                XmlNodeList xmlNodeList = xmlDoc.DocumentElement["cellXfs"].ChildNodes;
                if (xmlNodeList == null) return null;
                // The array is sized to the xf list and filled in document order, so position i
                // corresponds to a cell with s="i".
                cellXfsArr = new CellXfs[xmlNodeList.Count];
                for (int i = 0; i < xmlNodeList.Count; i++)
                {
                    cellXfsArr[i] = new CellXfs();
                    cellXfsArr[i].xfNode = xmlNodeList[i];
                    XmlAttributeCollection xAttrCollect = xmlNodeList[i].Attributes;
                    // A missing id is stored as the text "-1" rather than left null, so the later
                    // ObjectToInt conversions always receive a string.
                    if (xAttrCollect["borderId"] !=null)cellXfsArr[i].borderId = xAttrCollect["borderId"].Value;
                    else cellXfsArr[i].borderId = "-1";
                    if (xAttrCollect["fillId"] != null)cellXfsArr[i].fillId = xAttrCollect["fillId"].Value;
                    else cellXfsArr[i].fillId = "-1";
                    if (xAttrCollect["fontId"] != null)cellXfsArr[i].fontId = xAttrCollect["fontId"].Value;
                    else cellXfsArr[i].fontId = "-1";
                    if (xAttrCollect["numFmtId"] != null)
                        cellXfsArr[i].numFmtId = xAttrCollect["numFmtId"].Value;
                    else
                        cellXfsArr[i].numFmtId = "-1";
                    if (xAttrCollect["xfId"] != null)
                        cellXfsArr[i].xfId = xAttrCollect["xfId"].Value;
                    else
                        cellXfsArr[i].xfId = "-1";
                    if (xAttrCollect["applyAlignment"] != null) cellXfsArr[i].applyAlignment = xAttrCollect["applyAlignment"].Value;
                    else cellXfsArr[i].applyAlignment = "-1";
                    if (xAttrCollect["applyFont"] != null) cellXfsArr[i].applyFont = xAttrCollect["applyFont"].Value;
                    else cellXfsArr[i].applyFont = "-1";
                    if (xAttrCollect["applyBorder"] != null) cellXfsArr[i].applyBorder = xAttrCollect["applyBorder"].Value;
                    else cellXfsArr[i].applyBorder = "-1";
                    // The style attribute named applyNumberFormat is stored in the shorter field
                    // applyNumFmt, which CEDS reports.
                    if (xAttrCollect["applyNumberFormat"] != null) cellXfsArr[i].applyNumFmt = xAttrCollect["applyNumberFormat"].Value;
                    else cellXfsArr[i].applyNumFmt = "-1";
                    XmlNode childNode = XMLHelper.GetChildNodeByName(xmlNodeList[i], "alignment");
                    cellXfsArr[i].horizontal = XMLHelper.GetTextAttrByNameAndNode(xmlNodeList[i], "horizontal");

                }
            }
            return cellXfsArr;
        }
        /// <summary>
        /// Parses a range string and returns the requested property. The first four characters are
        /// the kind code and the fifth is the sheet as a single character decoded by
        /// StringOper.OneString2Num. The rest is an address, optionally followed by "|" and an
        /// extra path. The string must have at least five characters. Results are text, and "NONE"
        /// means no kind branch produced one.
        /// </summary>
        private string GetUserValue(string parYuanRange0, string propertyname0)
        {
            string ret = "NONE";
            string propertyname = propertyname0.Trim().ToUpper();
            string parYuanRange = parYuanRange0;
            //用Sheet名确定sheet
            if (parYuanRange.Substring(4, 1) == "[")
            {
                string sheetName = StringOper.GetMidStr(parYuanRange,"[", "]");
                curSheetNo = GetSheetNoByName(sheetName);
                // A bracketed name is swapped for the one-character sheet number, so
                // "CELL[Data]B3" becomes "CELL" plus Num2OneString of Data's position plus "B3".
                // The replacement is applied to the unmodified input string.
                parYuanRange = parYuanRange0.Replace("[" + sheetName + "]", StringOper.Num2OneString(curSheetNo));
            }
            //用SheetId确定sheet
            if (parYuanRange.Substring(4, 1) == "<")
            {
                string sheetId = StringOper.GetMidStr(parYuanRange, "<", ">");
                curSheetNo = GetSheetNoById(sheetId);
                // The same rewrite for "<id>" form, using the sheetId. It also rewrites the
                // unmodified input string, so a string should use only one of the two forms.
                parYuanRange =  parYuanRange0.Replace("<" + sheetId + ">", StringOper.Num2OneString(curSheetNo));
            }

            // p1 is the part before "|" (kind, sheet and address), and p2 is whatever follows it.
            // GetCellInfo, GetChartInfo and GetSheetInfo use p2 as their extra path or selector.
            string p1 = StringOper.GetLeftStr(parYuanRange.Trim(), "|");
            // curSheetNo is set here from the fifth character, and later GetSheetInfo branches
            // such as STNA read it. Every lookup therefore has to pass through this method first.
            curSheetNo = StringOper.OneString2Num(p1.Substring(4, 1));
            string p2 = StringOper.GetRightStrDel(parYuanRange.Trim(), "|");
            if (p1.Length < 5)
                return ret;
            string p11 = p1.Substring(0, 4);
            // FILE requests concern the file itself, so they return before any sheet is selected.
            // CheckFile receives the whole range string.
            if(p11 == "FILE")
            {
                return new CheckFile().TestFile(parYuanRange, propertyname);
            }
            // Numbers past the filtered sheet list are rejected. Zero and negative numbers fall
            // back to the first sheet.
            if (curSheetNo > sheets.Length) return "NOSHEET*";
            if (curSheetNo < 1) curSheetNo = 1;
            Sheet curSheet = sheets[curSheetNo - 1];
            parYuanRange = p1;
            // The range is reassembled from its trimmed halves, so the sheet and chart readers see
            // the same text with a rewritten sheet reference.
            if (p2.Length > 0) parYuanRange = p1 + "|" + p2;
            string xmlFile;
            string xpath;
            string cellName;
            XmlNode cellNode;
            string imgId;
            string imgTarget;
            string xpath1;
            switch (p11)
            {
                case "CELL":
                    // A cell request needs the kind, the sheet character and at least a
                    // two-character address, as in "CELL1A1". The address is everything after the
                    // fifth character and before "|".
                    if (p1.Length < 7) return "NoCellName";
                    cellName = StringOper.GetLeftStr(parYuanRange, "|").Substring(5);
                    xmlFile = zipFilePath + curSheet.fileName;
                    // Finds the c element whose r attribute equals the address anywhere in the
                    // sheet part. A cell that was never written to has no c element and yields
                    // "NoCell".
                    cellNode = XMLHelper.GetXmlNodeByXpath(xmlFile, "//e:c[@r='" + cellName + "']", "e", xmlNsDef, "0", "0", "0", "0", "0", "0");
                    if (cellNode == null) return "NoCell";
                    if (propertyname == "FUNC") return GetCellFunction(cellNode, curSheet, cellName);
                    if (propertyname == "COMM")
                    {
                        // The comments part is found through the sheet's relationships.
                        string cRelsFile = FileSystemOperation.GetRelsFile(xmlFile);
                        // Takes the first relationship of the sheet whose Target contains
                        // "comments". The comment for the cell is then matched by its ref
                        // attribute in that part.
                        xpath = "r:Relationships/r:Relationship[contains(@Target,'comments')]/@Target";
                        string cTarget = XMLHelper.GetXmlNodeTextByXPath(cRelsFile, xpath, "r", xmlNsPR, "0", "0", "0", "0", "0", "0");
                        xmlFile = FileSystemOperation.GetTargetFile(cRelsFile, cTarget);
                        string xNs = "http://schemas.openxmlformats.org/spreadsheetml/2006/main";
                        xpath = "c:comments/c:commentList/c:comment[@ref='" + cellName + "']";
                        // A comments target outside the extraction folder is not read. cellNode
                        // becomes null, and ReadNodeText gets a null node.
                        cellNode = IsInsideZipFolder(xmlFile) ? XMLHelper.GetXmlNodeByXpath(xmlFile, xpath, "c", xNs, "0", "0", "0", "0", "0", "0") : null;
                        ret = XMLHelper.ReadNodeText(cellNode, "");
                    }
                    else
                        ret = GetCellInfo(cellNode, propertyname,p2);
                    break;
                // Follows a chain of relationships: the sheet's drawing r:id, the sheet rels, the
                // drawing part, a chart r:id inside an anchor, the drawing rels and finally the
                // chart part. Each step that finds nothing or leaves the folder returns "NOCHART".
                case "CHAR":
                    xmlFile = zipFilePath + curSheet.fileName;
                    xpath = "//e:drawing/@r:id";
                    string imgID = XMLHelper.GetXmlNodeTextByXPath(xmlFile, xpath, "e", xmlNsDef, "r", xmlNsR, "0", "0", "0", "0");
                    if (XMLHelper.ResultIsNULL(imgID))
                        return "NOCHART";
                    string relFilePath = FileSystemOperation.GetRelsFile(xmlFile);
                    xpath = "r:Relationships/r:Relationship[@Id='" + imgID + "']/@Target";
                    string filePath = XMLHelper.GetXmlNodeTextByXPath(relFilePath, xpath, "r", xmlNsPR, "0", "0", "0", "0", "0", "0");
                    if (XMLHelper.ResultIsNULL(filePath))
                        return "NOCHART";
                    relFilePath = FileSystemOperation.GetTargetFile(relFilePath, filePath);
                    if (!IsInsideZipFolder(relFilePath))
                        return "NOCHART";
                    string xmlNns = "http://schemas.openxmlformats.org/drawingml/2006/spreadsheetDrawing";
                    string drNs = "http://schemas.openxmlformats.org/drawingml/2006/chart";
                    xpath = "xdr:wsDr/xdr:twoCellAnchor/xdr:graphicFrame/a:graphic/a:graphicData/c:chart/@r:id";
                    // The anchor number is the character GetMidStr(p1, 5, 1) takes from p1. A
                    // value above 1 selects that twoCellAnchor by position. Otherwise the first
                    // anchor path that matches is used.
                    int twoCellAnchorNo = StringOper.ObjectToInt(StringOper.GetMidStr(p1, 5, 1));
                    if (twoCellAnchorNo > 1) xpath = "xdr:wsDr/xdr:twoCellAnchor[" + twoCellAnchorNo + "]/xdr:graphicFrame/a:graphic/a:graphicData/c:chart/@r:id";
                    imgId = XMLHelper.GetXmlNodeTextByXPath(relFilePath, xpath, "xdr", xmlNns, "a", xmlNsA, "c", drNs, "r", xmlNsR);
                    // When the chosen anchor holds no chart reference, any c:chart r:id in the
                    // drawing is used instead.
                    if (XMLHelper.ResultIsNULL(imgId))
                    {
                        xpath = "//c:chart/@r:id";
                        imgId = XMLHelper.GetXmlNodeTextByXPath(relFilePath, xpath, "xdr", xmlNns, "a", xmlNsA, "c", drNs, "r", xmlNsR);
                    }
                    // The chart r:id is defined in the drawing's own relationship part, not the
                    // sheet's, so the rels path is derived again from the drawing part.
                    relFilePath = FileSystemOperation.GetRelsFile(relFilePath);
                    xpath = "//r:Relationship[@Id='" + imgId + "']/@Target";
                    imgTarget = XMLHelper.GetXmlNodeTextByXPath(relFilePath, xpath, "r", xmlNsPR, "0", "0", "0", "0", "0", "0");
                    if (XMLHelper.ResultIsNULL(imgTarget))
                        return "NOCHART";
                    relFilePath = FileSystemOperation.GetTargetFile(relFilePath, imgTarget);
                    if (!IsInsideZipFolder(relFilePath))
                        return "NOCHART";
                    ret = GetChartInfo(relFilePath, p1, propertyname,p2);
                    break;
                // Sheet requests get the sheet part path and the full range, including anything
                // after "|". GetSheetInfo splits it again.
                case "SHET":
                    xmlFile = zipFilePath + curSheet.fileName;
                    ret = GetSheetInfo(xmlFile, parYuanRange, propertyname, p2);
                    break;
                case "PVOT":
                    xmlFile = zipFilePath + curSheet.fileName;
                    string xRelsFile = FileSystemOperation.GetRelsFile(xmlFile);
                    // Uses the first pivotTable relationship of the sheet. A sheet with several
                    // pivot tables only reports the first one listed in its rels.
                    xpath1 = "r:Relationships/r:Relationship[@Type='http://schemas.openxmlformats.org/officeDocument/2006/relationships/pivotTable']/@Target";
                    string pivotFile = XMLHelper.GetXmlNodeTextByXPath(xRelsFile, xpath1, "r", xmlNsPR, "0", "0", "0", "0", "0", "0");
                    if (XMLHelper.ResultIsNULL(pivotFile))
                        return "NOPIVOT";
                    pivotFile = FileSystemOperation.GetTargetFile(xRelsFile, pivotFile);
                    if (!IsInsideZipFolder(pivotFile))
                        return "NOPIVOT";
                    ret = GetPivotInfo(pivotFile, p1, propertyname,p2);
                    break;
                case "PATH":
                    // PATH hands CheckFile the original input string, before any sheet name or id
                    // was rewritten.
                    ret =   new CheckFile().TestPath(parYuanRange0, propertyname);
                    break;
                case "ZIPF":
                    // The text after "|" names a part inside the package, up to an optional "[".
                    // For "xl/workbook.xml[...]" the file zipFilePath + "xl/workbook.xml" is read
                    // as GB2312 text, and CheckFile.getMyValue receives that text with the full
                    // selector.
                    xmlFile = StringOper.GetLeftStr(p2, "[");
                    string zipF = zipFilePath + xmlFile;

                    if (System.IO.File.Exists(zipF))
                    {
                        zipF = FileSystemOperation.ReadMultiFileToStr(zipF, "GB2312", "");
                        ret = CheckFile.getMyValue(zipF, p2, propertyname);
                    }
                    else
                        ret = "NO_" + zipF;
                    break;

                // Unrecognised kind codes fall through, and the method returns "NONE".
                default:
                    break;
            }

            return ret;

        }
        /// <summary>
        /// Binds the prefix "e" to the main namespace before passing the node and path to
        /// CheckFile.GetXmlOuterValue. Callers can therefore write "e:"-prefixed paths.
        /// </summary>
        private string GetXmlOuterValue(XmlNode parNode, string longPath)
        {
            return CheckFile.GetXmlOuterValue(parNode, longPath, "e", xmlNsDef);
        }
        /// <summary>
        /// Resolves cell-level properties. Most codes follow the cell's s attribute into
        /// cellXfsArr, take an id from that record and select the entry in styles.xml. XPath
        /// positions are 1-based, so id n becomes [n+1]. Any exception is swallowed, and ret keeps
        /// "NCELL*" or whatever it held before the exception.
        /// </summary>
        private string GetCellInfo(XmlNode nodeCell, string propertyname,string longPath)
        {
            string ret = "NCELL*";
            XmlNode xmlNode;
            XmlNode xmlNode1;

            string stylePath = zipFilePath + "xl/styles.xml";
            try
            {
                string xpath;
                int cellXfsN;
                switch (propertyname)
                {
                    // CEDC returns the stored value. When t is "s", the value is an index, and the
                    // shared string at that index is returned; a v of 3 gives sharedStrings[3].
                    case "CEDC":
                        xmlNode = XMLHelper.GetChildNodeByName(nodeCell, "v");

                        ret = XMLHelper.GetXmlStringByNode(xmlNode);
                        string tc = XMLHelper.GetTextAttrByNameAndNode(nodeCell, "t");
                        if (tc == "s")
                        {
                            ret = sharedStrings[Convert.ToInt32(ret)];
                        }
                        break;
                    // CEDT returns the format code for the xf's numFmtId from the numFmts list.
                    // Ids not listed there fall back to the cell style name through CEST.
                    case "CEDT":
                        cellXfsN = StringOper.ObjectToInt(XMLHelper.GetTextAttrByNameAndNode(nodeCell, "s"));
                        cellXfsN = StringOper.ObjectToInt(cellXfsArr[cellXfsN].numFmtId);
                        xpath = "e:styleSheet/e:numFmts/e:numFmt[@numFmtId='" + cellXfsN + "']/@formatCode";

                        ret = XMLHelper.GetXmlNodeTextByXPath(stylePath, xpath, "e", xmlNsDef, "0", "0", "0", "0", "0", "0");
                        if (XMLHelper.ResultIsNULL(ret))
                            ret = GetCellInfo(nodeCell, "CEST", "");
                        // Converts the half-width yen sign to its full-width form, so results
                        // compare the same whichever form the workbook stores.
                        ret = ret.Replace("¥", "￥");
                        break;
                    case "CEDS":
                        cellXfsN = StringOper.ObjectToInt(XMLHelper.GetTextAttrByNameAndNode(nodeCell, "s"));
                        // CEDS reports the raw flag and id, for example
                        // "applyNumFmt1_numFmtId14_". It reads only the cached record, not
                        // styles.xml.
                        ret = "applyNumFmt" + cellXfsArr[cellXfsN].applyNumFmt + "_numFmtId" + cellXfsArr[cellXfsN].numFmtId + "_";
                        

                        break;
                    case "CEST":
                        cellXfsN = StringOper.ObjectToInt(XMLHelper.GetTextAttrByNameAndNode(nodeCell, "s"));
                        // CEST goes through the xf's xfId, the index of a cell style record, and
                        // returns the name of the cellStyle whose xfId matches.
                        cellXfsN = StringOper.ObjectToInt(cellXfsArr[cellXfsN].xfId);
                        xpath = "e:styleSheet/e:cellStyles/e:cellStyle[@xfId='" + cellXfsN + "']/@name";
                        ret = XMLHelper.GetXmlNodeTextByXPath(stylePath, xpath, "e", xmlNsDef, "0", "0", "0", "0", "0", "0");
                        break;
                    case "CEAL":
                        cellXfsN = StringOper.ObjectToInt(XMLHelper.GetTextAttrByNameAndNode(nodeCell, "s"));
                        // Reads alignment straight from styles.xml by position. s="4" selects
                        // e:xf[5].
                        xpath = "e:styleSheet/e:cellXfs/e:xf[" + (cellXfsN + 1) + "]/e:alignment/@horizontal";
                        ret = XMLHelper.GetXmlNodeTextByXPath(stylePath, xpath, "e", xmlNsDef, "0", "0", "0", "0", "0", "0");
                        break;
                    case "CEVL":
                        cellXfsN = StringOper.ObjectToInt(XMLHelper.GetTextAttrByNameAndNode(nodeCell, "s"));
                        xpath = "e:styleSheet/e:cellXfs/e:xf[" + (cellXfsN + 1) + "]/e:alignment/@vertical";
                        ret = XMLHelper.GetXmlNodeTextByXPath(stylePath, xpath, "e", xmlNsDef, "0", "0", "0", "0", "0", "0");
                        break;
                    // CBSL concatenates all four sides in the order left, right, top, bottom. Each
                    // side gives a side letter, then its style attribute, then its color string
                    // from GetColorByNode.
                    case "CBSL":
                        StringBuilder sb = new StringBuilder();
                        cellXfsN = StringOper.ObjectToInt(XMLHelper.GetTextAttrByNameAndNode(nodeCell, "s"));
                        cellXfsN = StringOper.ObjectToInt(cellXfsArr[cellXfsN].borderId);
                        string initXmlP = "e:styleSheet/e:borders/e:border[" + (cellXfsN + 1) + "]/e:";

                        xpath = initXmlP+"left";
                        xmlNode = XMLHelper.GetXmlNodeByXpath(stylePath, xpath, "e", xmlNsDef, "0", "0", "0", "0", "0", "0");
                        ret = XMLHelper.GetTextAttrByNameAndNode(xmlNode, "style");
                        sb.Append("L"); sb.Append(ret);
                        xmlNode1 = XMLHelper.GetChildNodeByName(xmlNode, "color");
                        ret = GetColorByNode(xmlNode1);
                        sb.Append(ret);

                        xpath = initXmlP + "right";
                        xmlNode = XMLHelper.GetXmlNodeByXpath(stylePath, xpath, "e", xmlNsDef, "0", "0", "0", "0", "0", "0");
                        ret = XMLHelper.GetTextAttrByNameAndNode(xmlNode, "style");
                        sb.Append("R"); sb.Append(ret);
                        xmlNode1 = XMLHelper.GetChildNodeByName(xmlNode, "color");
                        ret = GetColorByNode(xmlNode1);
                        sb.Append(ret);

                        xpath = initXmlP+ "top";
                        xmlNode = XMLHelper.GetXmlNodeByXpath(stylePath, xpath, "e", xmlNsDef, "0", "0", "0", "0", "0", "0");
                        ret = XMLHelper.GetTextAttrByNameAndNode(xmlNode, "style");
                        sb.Append("T"); sb.Append(ret);
                        xmlNode1 = XMLHelper.GetChildNodeByName(xmlNode, "color");
                        ret = GetColorByNode(xmlNode1);
                        sb.Append(ret);

                        xpath = initXmlP + "bottom";
                        xmlNode = XMLHelper.GetXmlNodeByXpath(stylePath, xpath, "e", xmlNsDef, "0", "0", "0", "0", "0", "0");
                        ret = XMLHelper.GetTextAttrByNameAndNode(xmlNode, "style");
                        sb.Append("B"); sb.Append(ret);
                        xmlNode1 = XMLHelper.GetChildNodeByName(xmlNode, "color");
                        ret = GetColorByNode(xmlNode1);
                        sb.Append(ret);

                        ret = sb.ToString();
                        break;
                    case "BSTL":
                    case "BCLL":
                    case "BSTR":
                    case "BCLR":
                    case "BSTT":
                    case "BCLT":
                    case "BSTB":
                    case "BCLB":
                    case "BSTU":
                    case "BCLU":
                    case "BSTD":
                    case "BCLD":
                        // The fourth character picks the side: L, R, T or B, or U and D for the
                        // two diagonals. The first three characters pick the value: BST gives the
                        // style attribute and BCL the color. "BCLT" therefore returns the top
                        // border color.
                        string borderP = propertyname.Substring(3, 1);
                        cellXfsN = StringOper.ObjectToInt(XMLHelper.GetTextAttrByNameAndNode(nodeCell, "s"));
                        cellXfsN = StringOper.ObjectToInt(cellXfsArr[cellXfsN].borderId);
                        initXmlP = "e:styleSheet/e:borders/e:border[" + (cellXfsN + 1) + "]/e:";

                        xpath = initXmlP;
                        if (borderP == "L") xpath = initXmlP + "left";
                        if (borderP == "R") xpath = initXmlP + "right";
                        if (borderP == "T") xpath = initXmlP + "top";
                        if (borderP == "B") xpath = initXmlP + "bottom";
                        if (borderP == "U") xpath = initXmlP + "diagonal";
                        if (borderP == "D") xpath = initXmlP + "diagonal";

                        xmlNode = XMLHelper.GetXmlNodeByXpath(stylePath, xpath, "e", xmlNsDef, "0", "0", "0", "0", "0", "0");
                        // Both diagonals share one diagonal element, so direction is told apart by
                        // the parent border's diagonalUp or diagonalDown flag. A flag other than
                        // "1" returns "NULL_diagonalUp" or "NULL_diagonalDown" followed by the
                        // flag value.
                        if (borderP == "U")
                        {
                            xpath = XMLHelper.GetTextAttrByNameAndNode(xmlNode.ParentNode, "diagonalUp");
                            if(xpath != "1")return "NULL_diagonalUp"+xpath;
                        }
                        if (borderP == "D")
                        {
                            xpath = XMLHelper.GetTextAttrByNameAndNode(xmlNode.ParentNode, "diagonalDown");
                            if (xpath != "1") return "NULL_diagonalDown"+xpath;
                        }
                        borderP = propertyname.Substring(0, 3);
                        if (borderP == "BST")
                        {
                            ret = XMLHelper.GetTextAttrByNameAndNode(xmlNode, "style");
                        }
                        if (borderP == "BCL")
                        {
                            xmlNode1 = XMLHelper.GetChildNodeByName(xmlNode, "color");
                            ret = GetColorByNode(xmlNode1);
                        }
                        break;
                    case "CEFN":
                    case "CEFS":
                    case "CEFC":
                    case "CEFB":
                    case "CEFI":
                    case "CEFU":
                    case "CESU":
                       
                        cellXfsN = StringOper.ObjectToInt(XMLHelper.GetTextAttrByNameAndNode(nodeCell, "s"));
                        // All font codes resolve the xf's fontId to fonts/font[fontId+1]. A
                        // missing font element returns "NoFont".
                        cellXfsN = StringOper.ObjectToInt(cellXfsArr[cellXfsN].fontId);
                        xpath = "e:styleSheet/e:fonts/e:font[" + (cellXfsN + 1) + "]";
                        xmlNode = XMLHelper.GetXmlNodeByXpath(stylePath, xpath, "e", xmlNsDef, "0", "0", "0", "0", "0", "0");
                        if (xmlNode == null)
                            return "NoFont";
                        if (propertyname == "CEFN")
                            ret = XMLHelper.GetTextChildNodeAttr(xmlNode, "name", "val");
                        if (propertyname == "CEFS")
                            ret = XMLHelper.GetTextChildNodeAttr(xmlNode, "sz", "val");
                        if (propertyname == "CEFC")
                        {
                            xmlNode = XMLHelper.GetChildNodeByName(xmlNode, "color");
                            ret = GetColorByNode(xmlNode);
                        }
                        // Bold, italic and underline return "1" when the b, i or u child is
                        // present and "0" otherwise. Only presence is tested. CESU returns the
                        // underline's val attribute instead.
                        if (propertyname == "CEFB")
                            ret = XMLHelper.GetChildNodeByName(xmlNode, "b") == null ? "0" : "1";
                        if (propertyname == "CEFI")
                            ret = XMLHelper.GetChildNodeByName(xmlNode, "i") == null ? "0" : "1";
                        if (propertyname == "CEFU")
                            ret = XMLHelper.GetChildNodeByName(xmlNode, "u") == null ? "0" : "1";
                        if (propertyname == "CESU")
                        {
                            xmlNode = XMLHelper.GetChildNodeByName(xmlNode, "u");
                            ret = XMLHelper.GetTextAttrByNameAndNode(xmlNode, "val");
                        }
                       
                        break;
                    case "WRAP":
                        cellXfsN = StringOper.ObjectToInt(XMLHelper.GetTextAttrByNameAndNode(nodeCell, "s"));

                        // WRAP returns the wrapText attribute of the xf's alignment, looked up by
                        // position in styles.xml just as CEAL does.
                        xpath = "e:styleSheet/e:cellXfs/e:xf[" + (cellXfsN + 1) + "]/e:alignment/@wrapText";
                        ret = XMLHelper.GetXmlNodeTextByXPath(stylePath, xpath, "e", xmlNsDef, "0", "0", "0", "0", "0", "0");
                        break;
                    case "CEXF":
                        cellXfsN = StringOper.ObjectToInt(XMLHelper.GetTextAttrByNameAndNode(nodeCell, "s"));
                        // CEXF uses the cached node from GetCellXfsArr rather than querying
                        // styles.xml again.
                        xmlNode = cellXfsArr[cellXfsN].xfNode;
                        ret = XMLHelper.GetXmlStringByNode(xmlNode);
                        break;
                    case "CEIC":
                        cellXfsN = StringOper.ObjectToInt(XMLHelper.GetTextAttrByNameAndNode(nodeCell, "s"));
                        cellXfsN = StringOper.ObjectToInt(cellXfsArr[cellXfsN].fillId);
                        // CEIC returns the patternType, then "_", then the inner XML of
                        // patternFill, for example "solid_" followed by the fgColor element.
                        xpath = "e:styleSheet/e:fills/e:fill[" + (cellXfsN + 1) + "]/e:patternFill";
                        xmlNode = XMLHelper.GetXmlNodeByXpath(stylePath, xpath, "e", xmlNsDef, "0", "0", "0", "0", "0", "0");
                        ret = XMLHelper.GetTextAttrByNameAndNode(xmlNode, "patternType");
                        ret = ret + "_" + xmlNode.InnerXml;
                        break;
                    case "CEIS":
                        cellXfsN = StringOper.ObjectToInt(XMLHelper.GetTextAttrByNameAndNode(nodeCell, "s"));
                        cellXfsN = StringOper.ObjectToInt(cellXfsArr[cellXfsN].fillId);
                       
                      
                        // CEIS returns the inner XML of the whole fill element, so gradient fills
                        // as well as pattern fills are included.
                        xpath = "e:styleSheet/e:fills/e:fill[" + (cellXfsN + 1) + "]";
                        xmlNode = XMLHelper.GetXmlNodeByXpath(stylePath, xpath, "e", xmlNsDef, "0", "0", "0", "0", "0", "0");
                        ret = xmlNode.InnerXml;

                        break;
                    case "TXML":
                        // TXML passes the extra path from the range string to GetXmlOuterValue,
                        // which reads it against the cell node.
                        ret = GetXmlOuterValue(nodeCell,longPath);
                        break;
                }
            }
            catch { }
            return ret;
        }
        /// <summary>
        /// Answers chart properties from one chart part path. Queries bind "c" to the chart
        /// namespace, and some also bind "a" or "r". Unknown codes return "NOCHART*".
        /// </summary>
        private string GetChartInfo(string xmlFile, string parRange, string propertyname,string longPath)
        {
            string ret = "NOCHART*";
            string xmlNs = "http://schemas.openxmlformats.org/drawingml/2006/chart";
            string xpath;
            string x1 = "";
            if (parRange.Length > 5) x1 = parRange.Substring(5);
            XmlNodeList xmlNodeList;
            XmlNode node;
            switch (propertyname)
            {
                case "CHSU":
                    xpath = "//c:f";
                    xmlNodeList = XMLHelper.GetXmlNodeListByXpath(xmlFile, xpath, "c", xmlNs, "0", "0", "0", "0", "0", "0");
                    if (xmlNodeList == null) return "NoCharCHSU";
                    // CHSU joins the first and the last c:f formula references in document order
                    // with "-". In a one-series chart these are usually its category and value
                    // references.
                    ret = XMLHelper.GetXmlStringByNode(xmlNodeList[0]) + "-" + XMLHelper.GetXmlStringByNode(xmlNodeList[xmlNodeList.Count - 1]);
                    break;
                case "CHSC":
                    xpath = "//c:ser/c:cat/c:strRef/c:f";
                    // CHSC starts with "cat", the first category reference and "-numRef". Then it
                    // appends each series' value reference followed by "|", in series order.
                    string strRef = "cat" + XMLHelper.GetXmlNodeTextByXPath(xmlFile, xpath, "c", xmlNs, "0", "0", "0", "0", "0", "0") + "-numRef";
                    xpath = "//c:ser";
                    xmlNodeList = XMLHelper.GetXmlNodeListByXpath(xmlFile, xpath, "c", xmlNs, "0", "0", "0", "0", "0", "0");
                    if (xmlNodeList == null) return "NoCharCHSC";
                    foreach (XmlNode node0 in xmlNodeList)
                    {
                        xpath = "c:val/c:numRef/c:f";
                        strRef = strRef + XMLHelper.GetSonStringByXpath(node0, xpath, "c", xmlNs, "0", "0", "0", "0", "0", "0") + "|";
                    }
                    // The test expects a lookup that finds nothing to return text beginning with
                    // "NULL_". When neither categories nor values were found, the chart is read as
                    // a scatter chart, giving "xVal<ref>-yVal<ref>" from the first series.
                    if (strRef.IndexOf("catNULL_") >= 0 && strRef.IndexOf("numRefNULL_") >= 0)
                    {
                        xpath = "//c:ser/c:xVal/c:numRef/c:f";
                        strRef = "xVal" + XMLHelper.GetXmlNodeTextByXPath(xmlFile, xpath, "c", xmlNs, "0", "0", "0", "0", "0", "0");
                        xpath = "//c:ser/c:yVal/c:numRef/c:f";
                        strRef = strRef + "-yVal" + XMLHelper.GetXmlNodeTextByXPath(xmlFile, xpath, "c", xmlNs, "0", "0", "0", "0", "0", "0");
                        ret = strRef;
                    }
                    else
                        ret = strRef;
                    break;
                case "CHSD"://散点图
                    xpath = "//c:ser/c:xVal/c:numRef/c:f";
                    // CHSD always uses the scatter form: the first series' x and y value
                    // references joined as "xVal…-yVal…".
                    strRef = "xVal" + XMLHelper.GetXmlNodeTextByXPath(xmlFile, xpath, "c", xmlNs, "0", "0", "0", "0", "0", "0");
                    xpath = "//c:ser/c:yVal/c:numRef/c:f";
                    strRef = strRef + "-yVal" + XMLHelper.GetXmlNodeTextByXPath(xmlFile, xpath, "c", xmlNs, "0", "0", "0", "0", "0", "0");
                    ret = strRef;
                    break;
                case "CHDX":
                    xpath = "c:chartSpace/c:chart/c:plotArea";
                    node = XMLHelper.GetXmlNodeByXpath(xmlFile, xpath, "c", xmlNs, "a", xmlNsA, "0", "0", "0", "0");
                    // CHDX hands the plot area to GetXmlOuterValue with the caller's extra path.
                    // No fixed property is read.
                    ret = GetXmlOuterValue(node,longPath);
                    break;
                case "CHTL"://标题链接
                    xpath = "c:chartSpace/c:chart/c:title/c:tx/c:rich/a:p/a:r";
                    xmlNodeList = XMLHelper.GetXmlNodeListByXpath(xmlFile, xpath, "c", xmlNs, "a", xmlNsA, "0", "0", "0", "0");
                    if (xmlNodeList == null) return "NoCharCHTL";
                    strRef = "";
                    // CHTL concatenates the text of every run in the title's rich text paragraphs,
                    // so a title split into several runs comes back whole.
                    foreach (XmlNode node0 in xmlNodeList)
                    {
                        strRef = strRef + XMLHelper.GetXmlStringByNode(XMLHelper.GetChildNodeByName(node0, "t"));
                    }
                    ret = strRef;
                    break;
                case "CHTX":
                    xpath = "c:chartSpace/c:chart/c:title";
                    node = XMLHelper.GetXmlNodeByXpath(xmlFile, xpath, "c", xmlNs, "a", xmlNsA, "0", "0", "0", "0");
                    ret = GetXmlOuterValue(node,longPath);
                    break;
                case "CHTP":
                    xpath = "c:chartSpace/c:chart/c:plotArea";
                    node = XMLHelper.GetXmlNodeByXpath(xmlFile, xpath, "c", xmlNs, "0", "0", "0", "0", "0", "0");
                    // CHTP appends ";c;" and the chart namespace to the extra path, so
                    // GetXmlOuterValue also receives the "c" binding for the plot area.
                    ret = GetXmlOuterValue(node, longPath+";c;" + xmlNs);
                    break;
                case "CHTQ":
                    xpath = "c:chartSpace/c:chart/c:plotArea";
                    node = XMLHelper.GetXmlNodeByXpath(xmlFile, xpath, "c", xmlNs, "0", "0", "0", "0", "0", "0");
                    if (node == null) return "NOCHART*plotArea";
                    xpath = "c:barChart/c:grouping/@val";
                    // CHTQ tries the chart types in a fixed order: bar, line grouping, line
                    // marker, pie, 3D pie, 3D bar, scatter and area. It returns the first whose
                    // attribute exists, prefixed with the type name. A combination of bar and line
                    // therefore reports only "bar_…", and a plain line chart gives "line_standard"
                    // once "bar__NULL_…" is rejected.
                    ret = "bar_" + XMLHelper.GetSonStringByXpath(node, xpath, "c", xmlNs, "0", "0", "0", "0", "0", "0");
                    if (ret.IndexOf("_NULL_") < 0)
                        return ret;
                    xpath = "c:lineChart/c:grouping/@val";
                    ret = "line_" + XMLHelper.GetSonStringByXpath(node, xpath, "c", xmlNs, "0", "0", "0", "0", "0", "0");
                    if (ret.IndexOf("_NULL_") < 0)
                        return ret;
                    xpath = "c:lineChart/c:marker/@val";
                    ret = "linemarker_" + XMLHelper.GetSonStringByXpath(node, xpath, "c", xmlNs, "0", "0", "0", "0", "0", "0");
                    if (ret.IndexOf("_NULL_") < 0)
                        return ret;
                    xpath = "c:pieChart/c:varyColors/@val";
                    ret = "pie_" + XMLHelper.GetSonStringByXpath(node, xpath, "c", xmlNs, "0", "0", "0", "0", "0", "0");
                    if (ret.IndexOf("_NULL_") < 0)
                        return ret;
                    xpath = "c:pie3DChart/c:varyColors/@val";
                    ret = "pie3D_" + XMLHelper.GetSonStringByXpath(node, xpath, "c", xmlNs, "0", "0", "0", "0", "0", "0");
                    if (ret.IndexOf("_NULL_") < 0)
                        return ret;
                    xpath = "c:bar3DChart/c:grouping/@val";
                    ret = "bar3D_" + XMLHelper.GetSonStringByXpath(node, xpath, "c", xmlNs, "0", "0", "0", "0", "0", "0");
                    if (ret.IndexOf("_NULL_") < 0)
                        return ret;
                    xpath = "c:scatterChart/c:scatterStyle/@val";
                    ret = "scatter_" + XMLHelper.GetSonStringByXpath(node, xpath, "c", xmlNs, "0", "0", "0", "0", "0", "0");
                    if (ret.IndexOf("_NULL_") < 0)
                        return ret;
                    xpath = "c:areaChart/c:grouping/@val";
                    //带区没有定义barDir
                    ret = "area_"+ XMLHelper.GetSonStringByXpath(node, xpath, "c", xmlNs, "0", "0", "0", "0", "0", "0");
                    if (ret.IndexOf("_NULL_") < 0)
                        return ret;
                    // No tested type matched, so the result is the bare marker "else_".
                    ret = "else_";
                    break;
                case "LSER"://展示序列名
                    // The data label codes take the first matching dLbls element anywhere in the
                    // chart, in document order. When labels are set both per series and for the
                    // whole chart, the first one written decides.
                    xpath = "//c:dLbls/c:showSerName";
                    node = XMLHelper.GetXmlNodeByXpath(xmlFile, xpath, "c", xmlNs, "0", "0", "0", "0", "0", "0");
                    ret = XMLHelper.GetTextAttrByNameAndNode(node, "val");
                    break;
                case "LCAT"://展示分类名
                    xpath = "//c:dLbls/c:showCatName";
                    node = XMLHelper.GetXmlNodeByXpath(xmlFile, xpath, "c", xmlNs, "0", "0", "0", "0", "0", "0");
                    ret = XMLHelper.GetTextAttrByNameAndNode(node, "val");
                    break;
                case "LVAL"://展示值
                    xpath = "//c:dLbls/c:showVal";
                    node = XMLHelper.GetXmlNodeByXpath(xmlFile, xpath, "c", xmlNs, "0", "0", "0", "0", "0", "0");
                    ret = XMLHelper.GetTextAttrByNameAndNode(node, "val");
                    break;
                case "LCEN"://显示百分比
                    xpath = "//c:dLbls/c:showPercent";
                    node = XMLHelper.GetXmlNodeByXpath(xmlFile, xpath, "c", xmlNs, "0", "0", "0", "0", "0", "0");
                    ret = XMLHelper.GetTextAttrByNameAndNode(node, "val");
                    break;
                case "LLIN"://显示引导线
                    xpath = "//c:dLbls/c:showLeaderLines";
                    node = XMLHelper.GetXmlNodeByXpath(xmlFile, xpath, "c", xmlNs, "0", "0", "0", "0", "0", "0");
                    ret = XMLHelper.GetTextAttrByNameAndNode(node, "val");
                    break;
                case "LPOS"://数据标签位置
                    xpath = "//c:dLbls/c:dLblPos";
                    node = XMLHelper.GetXmlNodeByXpath(xmlFile, xpath, "c", xmlNs, "0", "0", "0", "0", "0", "0");
                    ret = XMLHelper.GetTextAttrByNameAndNode(node, "val");
                    break;

                case "ACAP"://x轴标题是否可见
                    // The axis codes read the first catAx or valAx in the plot area. Their val
                    // attribute is returned as the text the helper gives.
                    xpath = "c:chartSpace/c:chart/c:plotArea/c:catAx/c:delete";
                    node = XMLHelper.GetXmlNodeByXpath(xmlFile, xpath, "c", xmlNs, "0", "0", "0", "0", "0", "0");
                    ret = XMLHelper.GetTextAttrByNameAndNode(node, "val");
                    break;
                case "ACAT":
                    xpath = "c:chartSpace/c:chart/c:plotArea/c:catAx/c:title/c:tx/c:rich";
                    node = XMLHelper.GetXmlNodeByXpath(xmlFile, xpath, "c", xmlNs, "0", "0", "0", "0", "0", "0");
                    ret = XMLHelper.ReadNodeText(node, "");
                    // Charts whose two axes are both value axes have no catAx title. The second
                    // valAx title is then used as the horizontal axis title.
                    if (XMLHelper.ResultIsNULLOrSpace(ret))
                    {
                        xpath = "c:chartSpace/c:chart/c:plotArea/c:valAx[2]/c:title/c:tx/c:rich";
                        node = XMLHelper.GetXmlNodeByXpath(xmlFile, xpath, "c", xmlNs, "0", "0", "0", "0", "0", "0");
                        ret = XMLHelper.ReadNodeText(node, "");
                    }
                    break;
                case "ACLS"://x轴标签
                    xpath = "//c:ser/c:cat";
                    node = XMLHelper.GetXmlNodeByXpath(xmlFile, xpath, "c", xmlNs, "0", "0", "0", "0", "0", "0");
                    // ACLS lists the cached category point values of the first series, each
                    // followed by "-", for example "Jan-Feb-".
                    xmlNodeList = XMLHelper.GetSonNodeListByXpath(node, ".//c:pt/c:v", "c", xmlNs, "0", "0", "0", "0", "0", "0");
                    StringBuilder sb1 = new StringBuilder();
                    foreach (XmlNode icn in xmlNodeList)
                    {
                        sb1.Append(XMLHelper.GetXmlStringByNode(icn));
                        sb1.Append("-");
                    }
                    ret = sb1.ToString();
                    break;
                case "AVLS":
                    xpath = "//c:ser";
                    xmlNodeList = XMLHelper.GetXmlNodeListByXpath(xmlFile, xpath, "c", xmlNs, "0", "0", "0", "0", "0", "0");
                    StringBuilder sb2 = new StringBuilder();
                    // AVLS walks every series. It appends each cached value followed by "-" and
                    // closes every series with "=". Two series with values 1, 2 and 3 give
                    // "1-2-=3-=".
                    foreach (XmlNode ser in xmlNodeList)
                    {
                        node = XMLHelper.GetSonNodeByXpath(ser, "c:val/c:numRef", "c", xmlNs, "0", "0", "0", "0", "0", "0");
                        xmlNodeList = XMLHelper.GetSonNodeListByXpath(node, ".//c:pt/c:v", "c", xmlNs, "0", "0", "0", "0", "0", "0");
                        foreach (XmlNode icn in xmlNodeList)
                        {
                            sb2.Append(XMLHelper.GetXmlStringByNode(icn));
                            sb2.Append("-");
                        }
                        sb2.Append("=");
                    }
                    ret = sb2.ToString();
                    break;
                
                case "AVAP"://y轴标题visible
                    xpath = "c:chartSpace/c:chart/c:plotArea/c:valAx/c:delete";
                    node = XMLHelper.GetXmlNodeByXpath(xmlFile, xpath, "c", xmlNs, "0", "0", "0", "0", "0", "0");
                    ret = XMLHelper.GetTextAttrByNameAndNode(node, "val");
                    break;
                case "AVAT":
                    xpath = "c:chartSpace/c:chart/c:plotArea/c:valAx/c:title/c:tx/c:rich";
                    node = XMLHelper.GetXmlNodeByXpath(xmlFile, xpath, "c", xmlNs, "0", "0", "0", "0", "0", "0");
                    ret = XMLHelper.ReadNodeText(node, "");
                    break;
                case "LGDP":
                    xpath = "c:chartSpace/c:chart/c:legend/c:legendPos";
                    node = XMLHelper.GetXmlNodeByXpath(xmlFile, xpath, "c", xmlNs, "0", "0", "0", "0", "0", "0");
                    ret = XMLHelper.GetTextAttrByNameAndNode(node, "val");
                    break;
                case "LGXL":
                    xpath = "c:chartSpace/c:chart/c:legend";
                    node = XMLHelper.GetXmlNodeByXpath(xmlFile, xpath, "c", xmlNs, "0", "0", "0", "0", "0", "0");
                       ret = GetXmlOuterValue(node, longPath);
                    break;
                case "STYL"://样式
                    // The style part is found by swapping chartN.xml for styleN.xml, for N from 1
                    // to 4 only. The result is the text between the first id=" and the following
                    // "> in that part, which is read as GB2312 text.
                    string styleFile = xmlFile.Replace("chart1.xml", "style1.xml");
                    styleFile = styleFile.Replace("chart2.xml", "style2.xml");
                    styleFile = styleFile.Replace("chart3.xml", "style3.xml");
                    styleFile = styleFile.Replace("chart4.xml", "style4.xml");
                    string xmlt = FileSystemOperation.ReadSingleFile(styleFile, "GB2312");
                    ret = StringOper.GetMidStr(xmlt, "id=\"", "\">");
                    break;
                case "LOCL":
                case "LOCT":
                case "LOCR":
                case "LOCB":
                case "LOLF":
                case "LOTP":
                case "LOWD":
                case "LOHG":
                case "LOSC":
                    // The last ten characters of the chart path, such as "chart1.xml", identify
                    // the chart. Drawing relationship parts drawing1 to drawing9 are scanned for a
                    // Target that contains them.
                    string xx = StringOper.GetRightStr(xmlFile, 10);
                    string d1 = ""; string cc = "";
                    for (int i = 1; i < 10; i++) {
                        string relsFile = zipFilePath + "xl/drawings/_rels/drawing" + i + ".xml.rels";
                        cc = FileSystemOperation.ReadMultiFileToStr(relsFile, "GB2312", "");
                        if (cc.IndexOf(xx) > 0)
                        {
                            d1 = zipFilePath + "xl/drawings/drawing" + i + ".xml";
                            // Setting i past the loop bound stops the scan at the first drawing
                            // that references the chart.
                            i = 12;
                        }
                    }
                    string xns = "http://schemas.openxmlformats.org/drawingml/2006/spreadsheetDrawing";
                    // d1 stays empty when no drawing references the chart. File.Exists is then
                    // false, and the result is "NoDrawingFile".
                    if (System.IO.File.Exists(d1))
                    {
                       
                        // LOCL, LOCT, LOCR and LOCB return the first twoCellAnchor's zero-based
                        // cell index and its offset in EMU, joined with "+", for example
                        // "2+304800".
                        if (propertyname == "LOCL") {
                            xpath = "xdr:wsDr/xdr:twoCellAnchor/xdr:from/xdr:col";
                            ret = XMLHelper.GetXmlNodeTextByXPath(d1, xpath, "xdr", xns, "0", "0", "0", "0", "0", "0");
                            xpath = "xdr:wsDr/xdr:twoCellAnchor/xdr:from/xdr:colOff";
                            ret = ret + "+"+ XMLHelper.GetXmlNodeTextByXPath(d1, xpath, "xdr", xns, "0", "0", "0", "0", "0", "0");
                        }
                        if (propertyname == "LOCT")
                        {
                            xpath = "xdr:wsDr/xdr:twoCellAnchor/xdr:from/xdr:row";
                            ret = XMLHelper.GetXmlNodeTextByXPath(d1, xpath, "xdr", xns, "0", "0", "0", "0", "0", "0");
                            xpath = "xdr:wsDr/xdr:twoCellAnchor/xdr:from/xdr:rowOff";
                            ret = ret + "+" + XMLHelper.GetXmlNodeTextByXPath(d1, xpath, "xdr", xns, "0", "0", "0", "0", "0", "0");
                        }
                        if (propertyname == "LOCR")
                        {
                            xpath = "xdr:wsDr/xdr:twoCellAnchor/xdr:to/xdr:col";
                            ret = XMLHelper.GetXmlNodeTextByXPath(d1, xpath, "xdr", xns, "0", "0", "0", "0", "0", "0");
                            xpath = "xdr:wsDr/xdr:twoCellAnchor/xdr:to/xdr:colOff";
                            ret = ret + "+" + XMLHelper.GetXmlNodeTextByXPath(d1, xpath, "xdr", xns, "0", "0", "0", "0", "0", "0");
                        }
                        if (propertyname == "LOCB")
                        {
                            xpath = "xdr:wsDr/xdr:twoCellAnchor/xdr:to/xdr:row";
                            ret = XMLHelper.GetXmlNodeTextByXPath(d1, xpath, "xdr", xns, "0", "0", "0", "0", "0", "0");
                            xpath = "xdr:wsDr/xdr:twoCellAnchor/xdr:to/xdr:rowOff";
                            ret = ret + "+" + XMLHelper.GetXmlNodeTextByXPath(d1, xpath, "xdr", xns, "0", "0", "0", "0", "0", "0");
                        }
                        if (propertyname == "LOLF")
                        {
                            //twoCellAnchor/graphicFrame/xfrm /off @x
                            xpath = "xdr:wsDr/xdr:twoCellAnchor/xdr:graphicFrame/xdr:xfrm/a:off/@x";
                            ret = XMLHelper.GetXmlNodeTextByXPath(d1, xpath, "xdr", xns, "a", xmlNsA, "0", "0", "0", "0");

                        }
                        if (propertyname == "LOTP")
                        {
                            //twoCellAnchor/graphicFrame/xfrm /off @y
                            xpath = "xdr:wsDr/xdr:twoCellAnchor/xdr:graphicFrame/xdr:xfrm/a:off/@y";
                            ret = XMLHelper.GetXmlNodeTextByXPath(d1, xpath, "xdr", xns, "a", xmlNsA, "0", "0", "0", "0");
                        }
                        if (propertyname == "LOWD")
                        {
                            //twoCellAnchor/graphicFrame/xfrm /ext @cx
                            xpath = "xdr:wsDr/xdr:twoCellAnchor/xdr:graphicFrame/xdr:xfrm/a:ext/@cx";
                            ret = XMLHelper.GetXmlNodeTextByXPath(d1, xpath, "xdr", xns, "a", xmlNsA, "0", "0", "0", "0");
                        }
                        if (propertyname == "LOHG")
                        {
                            //twoCellAnchor/graphicFrame/xfrm /ext @cy
                            xpath = "xdr:wsDr/xdr:twoCellAnchor/xdr:graphicFrame/xdr:xfrm/a:ext/@cy";
                            ret = XMLHelper.GetXmlNodeTextByXPath(d1, xpath, "xdr", xns, "a", xmlNsA, "0", "0", "0", "0");
                        }
                        if (propertyname == "LOSC")
                        {
                            xpath = "xdr:wsDr/xdr:twoCellAnchor/xdr:from/xdr:col";
                            string sn = XMLHelper.GetXmlNodeTextByXPath(d1, xpath, "xdr", xns, "0", "0", "0", "0", "0", "0");
                            
                            int ddn = StringOper.ObjectToInt(sn) + 1;
                            ret = Num2ColAlph(ddn);
                            xpath = "xdr:wsDr/xdr:twoCellAnchor/xdr:from/xdr:row";
                            sn = XMLHelper.GetXmlNodeTextByXPath(d1, xpath, "xdr", xns, "0", "0", "0", "0", "0", "0");
                            ddn = StringOper.ObjectToInt(sn) + 1;
                            ret = ret + ddn;
                            xpath = "xdr:wsDr/xdr:twoCellAnchor/xdr:to/xdr:col";
                            sn = XMLHelper.GetXmlNodeTextByXPath(d1, xpath, "xdr", xns, "0", "0", "0", "0", "0", "0");
                            ddn = StringOper.ObjectToInt(sn) + 1;
                            ret = ret + ":"+Num2ColAlph(ddn);
                            xpath = "xdr:wsDr/xdr:twoCellAnchor/xdr:to/xdr:row";
                            sn = XMLHelper.GetXmlNodeTextByXPath(d1, xpath, "xdr", xns, "0", "0", "0", "0", "0", "0");
                            ddn = StringOper.ObjectToInt(sn) + 1;
                            ret = ret + ddn;
                        }
                    }
                    else
                        ret = "NoDrawingFile";
                    break;
                case "SBIL"://img
                    // SBIL resolves the chart area's picture fill through the chart's rels. It
                    // returns GetPicSizeStr for the image file. A target outside the folder keeps
                    // "NOCHART*".
                    xpath = "c:chartSpace/c:spPr/a:blipFill/a:blip/@r:embed";
                    string imgId = XMLHelper.GetXmlNodeTextByXPath(xmlFile, xpath, "c", xmlNs, "a", xmlNsA, "r", xmlNsR, "0", "0");
                    string relFilePath = FileSystemOperation.GetRelsFile(xmlFile);
                    xpath = "r:Relationships/r:Relationship[@Id='" + imgId + "']/@Target";
                    string filePath = XMLHelper.GetXmlNodeTextByXPath(relFilePath, xpath, "r", xmlNsPR, "0", "0", "0", "0", "0", "0");
                    relFilePath = FileSystemOperation.GetTargetFile(relFilePath, filePath);
                    //picture size

                    if (IsInsideZipFolder(relFilePath))
                        ret = new FileSystemOperation().GetPicSizeStr ( relFilePath);
                    break;
                case "SPPR":
                    // SPPR and TXML return the chart area's shape properties or the whole
                    // chartSpace through GetXmlOuterValue with the extra path.
                    xpath = "c:chartSpace/c:spPr";
                    node = XMLHelper.GetXmlNodeByXpath(xmlFile, xpath, "c", xmlNs, "0", "0", "0", "0", "0", "0");
                    ret = GetXmlOuterValue(node,longPath);
                    break;
                case "TXML":
                    xpath = "c:chartSpace";
                    node = XMLHelper.GetXmlNodeByXpath(xmlFile, xpath, "c", xmlNs, "0", "0", "0", "0", "0", "0");
                    ret = GetXmlOuterValue(node, longPath);
                    break;
                default:
                    break;
            }

            return ret;
        }
        /// <summary>
        /// Reads attributes of a pivot table definition part. The main namespace is bound to "p".
        /// Each count code returns the count attribute of its list element as text, and unknown
        /// codes give "NOPivot*".
        /// </summary>
        private string GetPivotInfo(string xmlFile, string parRange0, string propertyname,string longPath)
        {
            string ret = "NOPivot*";
            string xmlNs = "http://schemas.openxmlformats.org/spreadsheetml/2006/main";
            string xpath="";

            switch (propertyname)
            {

                case "RHDC":
                    xpath = "p:pivotTableDefinition/@rowHeaderCaption";
                    ret = XMLHelper.GetXmlNodeTextByXPath(xmlFile, xpath, "p", xmlNs, "0", "0", "0", "0", "0", "0");
                    break;
                case "CHDC":
                    xpath = "p:pivotTableDefinition/@colHeaderCaption";
                    ret = XMLHelper.GetXmlNodeTextByXPath(xmlFile, xpath, "p", xmlNs, "0", "0", "0", "0", "0", "0");
                    break;
                case "DTFD":
                    xpath = "p:pivotTableDefinition/p:dataFields/p:dataField/@name";
                    // DTFD returns the name of the first data field only, even when the definition
                    // lists several.
                    ret = XMLHelper.GetXmlNodeTextByXPath(xmlFile, xpath, "p", xmlNs, "0", "0", "0", "0", "0", "0");
                    break;
                case "LOCR":
                    xpath = "p:pivotTableDefinition/p:location/@ref";
                    ret = XMLHelper.GetXmlNodeTextByXPath(xmlFile, xpath, "p", xmlNs, "0", "0", "0", "0", "0", "0");
                    break;
                case "FFID":
                    xpath = "p:pivotTableDefinition/p:pivotFields/@count";
                    ret = XMLHelper.GetXmlNodeTextByXPath(xmlFile, xpath, "p", xmlNs, "0", "0", "0", "0", "0", "0");
                    break;
                case "RFID":
                    xpath = "p:pivotTableDefinition/p:rowFields/@count";
                    ret = XMLHelper.GetXmlNodeTextByXPath(xmlFile, xpath, "p", xmlNs, "0", "0", "0", "0", "0", "0");
                    break;
                case "RITM":
                    xpath = "p:pivotTableDefinition/p:rowItems/@count";
                    ret = XMLHelper.GetXmlNodeTextByXPath(xmlFile, xpath, "p", xmlNs, "0", "0", "0", "0", "0", "0");
                    break;
                case "CFID":
                    xpath = "p:pivotTableDefinition/p:colFields/@count";
                    ret = XMLHelper.GetXmlNodeTextByXPath(xmlFile, xpath, "p", xmlNs, "0", "0", "0", "0", "0", "0");
                    break;
                case "CITM":
                    xpath = "p:pivotTableDefinition/p:colItems/@count";
                    ret = XMLHelper.GetXmlNodeTextByXPath(xmlFile, xpath, "p", xmlNs, "0", "0", "0", "0", "0", "0");
                    break;
                case "PFID":
                    xpath = "p:pivotTableDefinition/p:pageFields/@count";
                    ret = XMLHelper.GetXmlNodeTextByXPath(xmlFile, xpath, "p", xmlNs, "0", "0", "0", "0", "0", "0");
                    break;
                case "DFID":
                    xpath = "p:pivotTableDefinition/p:dataFields/@count";
                    ret = XMLHelper.GetXmlNodeTextByXPath(xmlFile, xpath, "p", xmlNs, "0", "0", "0", "0", "0", "0");
                    break;
                case "TXML":
                    xpath = "p:pivotTableDefinition";
                    XmlNode xmlNode= XMLHelper.GetXmlNodeByXpath(xmlFile, xpath, "p", xmlNs, "0", "0", "0", "0", "0", "0");
                    ret = GetXmlOuterValue(xmlNode, longPath);
                    break;
                default:
                    break;
            }

            return ret;
        }
        /// <summary>
        /// Answers sheet-level properties. sx is the range before "|", and sy, the text after it,
        /// selects conditional formatting rules for the D codes. A selector longer than one
        /// character matches sqref by substring. A single character, with an empty selector
        /// counting as "1", matches a rule's priority. Any exception is swallowed, and ret is
        /// returned as it stood.
        /// </summary>
        private string GetSheetInfo(string xmlFile, string parRange0, string propertyname,string longPath)
        {
            string ret = "NOSheet*";
            string sx = StringOper.GetLeftStr(parRange0, "|");
            string sy = StringOper.GetRightStrDel(parRange0, "|");
            if (sy == "") sy = "1";
            string xpath;
            string xNs = xmlNsDef;
            string xmlNs = xmlNsDef;
            string xyN="";
            if (sy.Length > 1)
            {
                xyN = "e:worksheet/e:conditionalFormatting[@sqref='" + sy + "']/e:cfRule";
                // This second assignment wins, so a selector such as "A1:A9" also matches a sqref
                // like "A1:A9 C1:C9".
                xyN = "e:worksheet/e:conditionalFormatting[contains(@sqref,'"+ sy + "')]/e:cfRule";
                if (sy.IndexOf("~") > 0)
                {
                    // "~" joins alternatives with or. "A1:A9~C1:C9" becomes
                    // conditionalFormatting[contains(@sqref,'A1:A9') or
                    // contains(@sqref,'C1:C9')]/e:cfRule.
                    string[] g = sy.ToString().Split('~');
                    string g1 = "";
                    for (int g2 = 0; g2 < g.Length; g2++)
                    {
                        g1 = g1 + "contains(@sqref,'" + g[g2] + "') or ";
                    }
                    // Drops the final "or " after the last clause, leaving a trailing space that
                    // XPath ignores.
                    g1 = StringOper.GetLeftStr(g1, g1.Length-3);
                    xyN = "e:worksheet/e:conditionalFormatting[" + g1 + "]/e:cfRule";
                }

            }
            else
                xyN = "e:worksheet/e:conditionalFormatting/e:cfRule[@priority='" + sy + "']";
            

            try
            {

                string cellX, cellY, cellArc, cellType, sFormula;
                double dfH, dfD2;
                string imgId, imgTarget;
                string relFilePath;
                XmlNodeList xmlNodeList;
                int nodeNo;
                switch (propertyname)
                {
                    case "DARO"://有表格线的区域
                        //A1:P20|DARO[1-20]
                        if (sx.Length < 9)
                            return "NoCom";
                       
                      
                        // DARO reads sx as the kind, the sheet character, a key column at position
                        // 5, a result column at position 6 and then a search value. It finds the
                        // first cell in the key column holding the value and returns the result
                        // column of the same row. For "SHET" + sheet + "ADSTotal", a match at A12
                        // returns the value of D12.
                        cellX = sx.Substring(5, 1);
                        cellY = sx.Substring(6, 1);
                        cellArc = sx.Substring(7);
                        // Bracketed form "[h1-h2]": row number is the single character at position
                        // 5. Columns A to T of that row are read through GetUserValue, and the
                        // columns whose values equal h1 and h2 become the key and result columns.
                        // They default to A and J. Each nested call sets curSheetNo again to the
                        // same sheet.
                        if (sx.IndexOf("[")>=0 && sx.IndexOf("]") > 0)
                        {
                            cellX = "A";
                            cellY = "J";
                            string cellName = "CELL"+sx.Substring(4, 1);
                           string XX1= StringOper.GetMidStr(sx, "[", "-");
                            string XX2 = StringOper.GetMidStr(sx, "-", "]");
                            cellArc = StringOper.GetRightStr(sx, "]");
                            for (int i = 0 ; i < 20; i++)
                            {
                                string colname = "ABCDEFGHIJKLMNOPQRSTUVWXYZ".Substring(i, 1);
                                string XX11 = GetUserValue(cellName + colname + sx.Substring(5, 1), "CEDC");
                                if(XX1.Trim().ToUpper() == XX11.Trim().ToUpper()) cellX = colname;
                                if (XX2.Trim().ToUpper() == XX11.Trim().ToUpper()) cellY = colname;
                            }
                        }
                        // An "S" prefix means text. Cells store text as a shared string index, so
                        // the index of the text is searched for in the v element. Any other prefix
                        // is numeric, matched within ±0.001: "N12.5" accepts values from 12.499 to
                        // 12.501.
                        if (cellArc.Substring(0, 1) == "S")
                        {

                            nodeNo = GetIndexShareByString(cellArc.Substring(1),0);
                            cellType = nodeNo.ToString();
                            xpath = "//e:row/e:c[starts-with(@r,'" + cellX + "') and e:v='" + cellType + "']";
                        }
                        else
                        {
                            cellType = cellArc.Substring(1);
                            dfD2 = StringOper.ObjectToNum(cellType);
                            xpath = "//e:row/e:c[starts-with(@r,'" + cellX + "') and e:v>=" + (dfD2 - 0.001) + "and e:v<=" + (dfD2 + 0.001) + "]";
                        }
                        XmlNode cellNode = XMLHelper.GetXmlNodeByXpath(xmlFile, xpath, "e", xmlNs, "0", "0", "0", "0", "0", "0");
                        // The same trimmed text can occupy several shared string slots. When the
                        // first index matches no cell, the second, third and fourth occurrences
                        // are tried in turn.
                        if (cellNode == null && cellArc.Substring(0, 1) == "S")
                        {
                            nodeNo = GetIndexShareByString(cellArc.Substring(1),1);
                            cellType = nodeNo.ToString();
                            xpath = "//e:row/e:c[starts-with(@r,'" + cellX + "') and e:v='" + cellType + "']";
                            cellNode = XMLHelper.GetXmlNodeByXpath(xmlFile, xpath, "e", xmlNs, "0", "0", "0", "0", "0", "0");
                        }
                        if (cellNode == null && cellArc.Substring(0, 1) == "S")
                        {
                            nodeNo = GetIndexShareByString(cellArc.Substring(1), 2);
                            cellType = nodeNo.ToString();
                            xpath = "//e:row/e:c[starts-with(@r,'" + cellX + "') and e:v='" + cellType + "']";
                            cellNode = XMLHelper.GetXmlNodeByXpath(xmlFile, xpath, "e", xmlNs, "0", "0", "0", "0", "0", "0");
                        }
                        if (cellNode == null && cellArc.Substring(0, 1) == "S")
                        {
                            nodeNo = GetIndexShareByString(cellArc.Substring(1), 3);
                            cellType = nodeNo.ToString();
                            xpath = "//e:row/e:c[starts-with(@r,'" + cellX + "') and e:v='" + cellType + "']";
                            cellNode = XMLHelper.GetXmlNodeByXpath(xmlFile, xpath, "e", xmlNs, "0", "0", "0", "0", "0", "0");
                        }

                        // The found address has its key column letter replaced with the result
                        // column letter, so A12 becomes D12. That cell is read as CEDC through
                        // GetUserValue.
                        cellType = XMLHelper.GetTextAttrByNameAndNode(cellNode, "r").Replace(cellX, cellY);
                        string cellName0 = "CELL"+sx.Substring(4, 1)+ cellType;
                        ret = GetUserValue(cellName0, "CEDC");
                        break;
                    case "CECM":
                        cellName0 = sx.Substring(5).Trim();
                        // CECM reports "Exist" only for a mergeCell whose ref equals the given
                        // range exactly, such as "A1:C1". A range merely inside a merge gives
                        // "NoCell".
                        xyN = "e:worksheet/e:mergeCells/e:mergeCell[@ref='" + cellName0 + "']";
                        XmlNode mergeNode = XMLHelper.GetXmlNodeByXpath(xmlFile, xyN, "e", xmlNs, "0", "0", "0", "0", "0", "0");
                        if (mergeNode == null)
                        {
                            ret = "NoCell";
                            
                        }
                        else
                        {
                            ret = "Exist";
                        }
                        break;
                    case "ROHT":
                        cellName0 = sx.Substring(5).Trim();
                        xyN = "e:worksheet/e:sheetData/e:row[@r='" + cellName0 + "']/@ht";
                        ret = XMLHelper.GetXmlNodeTextByXPath(xmlFile, xyN, "e", xmlNs, "0", "0", "0", "0", "0", "0");
                        // A row with no ht attribute, or none at all, is counted at 13.5 points,
                        // the value used here as the default height.
                        if (XMLHelper.ResultIsNULLOrSpace(ret)) {
                            ret = "13.5";
                        }
                        break;
                    case "ROHS":
                        // ROHS sums row heights from the row number in the two characters at
                        // position 5 up to the one after them. Numeric text passes through
                        // ColAlph2Num unchanged, so "0310" covers rows 3 to 10, using 13.5 for
                        // rows with no height.
                        int d1 =ColAlph2Num(sx.Substring(5, 2).Trim());
                        int d2 = ColAlph2Num(sx.Substring(7).Trim());
                        dfD2 = 0;
                      
                        for (int i = d1; i <= d2; i++)
                        {
                            xyN = "e:worksheet/e:sheetData/e:row[@r='" + i + "']/@ht";
                            ret = XMLHelper.GetXmlNodeTextByXPath(xmlFile, xyN, "e", xmlNs, "0", "0", "0", "0", "0", "0");
                            if (XMLHelper.ResultIsNULLOrSpace(ret))
                            {
                                ret = "13.5";
                            }
                            dfD2 = dfD2 + StringOper.ObjectToNum(ret);
                        }

                        ret=StringOper.ObjectToString(dfD2);
                        break;
                    case "ROHA":
                        cellName0 = sx.Substring(5).Trim();
                        xyN = "e:worksheet/e:sheetData/e:row[@r='" + cellName0 + "']/@customHeight";
                        ret = XMLHelper.GetXmlNodeTextByXPath(xmlFile, xyN, "e", xmlNs, "0", "0", "0", "0", "0", "0");
                        // A lookup result that begins with "N", as a NULL_ marker does, means
                        // customHeight is absent, and it is reported as "auto".
                        if(ret.Substring(0, 1) == "N")
                        {
                            ret="auto";
                        }
                        break;
                    case "ROXL":
                        cellName0 = sx.Substring(5).Trim();
                        xyN = "e:worksheet/e:sheetData/e:row[@r='" + cellName0 + "']";
                        XmlNode XN = XMLHelper.GetXmlNodeByXpath(xmlFile, xyN, "e", xmlNs, "0", "0", "0", "0", "0", "0");
                        ret = GetXmlOuterValue(XN, longPath);
                        break;
                    case "COHD":
                        int d3 = ColAlph2Num(sx.Substring(5).Trim());
                        // Column settings cover ranges from min to max, so the column number is
                        // tested against both bounds. Column "C" becomes 3 and matches a col with
                        // min 1 and max 5.
                        xyN = "e:worksheet/e:cols/e:col[@min<="+d3+" and @max>="+d3+"]/@hidden";
                        ret = XMLHelper.GetXmlNodeTextByXPath(xmlFile, xyN, "e", xmlNs, "0", "0", "0", "0", "0", "0");
                        if (XMLHelper.ResultIsNULLOrSpace(ret))
                        {
                            ret = "0";
                        }
                        break;
                    case "COWD":
                        int d4 = ColAlph2Num(sx.Substring(5).Trim());
                        xyN = "e:worksheet/e:cols/e:col[@min<=" + d4 + " and @max>=" + d4 + "]/@width";
                        ret = XMLHelper.GetXmlNodeTextByXPath(xmlFile, xyN, "e", xmlNs, "0", "0", "0", "0", "0", "0");
                        if (XMLHelper.ResultIsNULLOrSpace(ret))
                        {
                            // Columns with no width setting are counted as 9, the value used here
                            // as the default width.
                            ret = "9";
                        }
                        break;
                    case "COWS":
                        // COWS sums widths from the single column letter at position 5 through the
                        // one at position 6. "BD" covers columns 2 to 4, using 9 where no width is
                        // set.
                        int c1 = ColAlph2Num(sx.Substring(5, 1).Trim());
                        int c2 = ColAlph2Num(sx.Substring(6, 1).Trim());
                        dfH = 0;
                        for (int i = c1; i <= c2; i++)
                        {
                            xyN = "e:worksheet/e:cols/e:col[@min<=" + i + " and @max>=" + i + "]/@width";
                            ret = XMLHelper.GetXmlNodeTextByXPath(xmlFile, xyN, "e", xmlNs, "0", "0", "0", "0", "0", "0");
                            if (XMLHelper.ResultIsNULLOrSpace(ret))
                            {
                                ret = "9";
                            }
                            dfH = dfH + StringOper.ObjectToNum(ret);
                        }

                        ret = StringOper.ObjectToString(dfH);
                        break;
                        
                    case "COWA":
                        int c3 = ColAlph2Num(sx.Substring(5).Trim());
                        xyN = "e:worksheet/e:cols/e:col[@min<=" + c3 + " and @max>=" + c3 + "]/@bestFit";
                        ret = XMLHelper.GetXmlNodeTextByXPath(xmlFile, xyN, "e", xmlNs, "0", "0", "0", "0", "0", "0");
                        break;
                    case "SORT":
                        xyN = "e:worksheet/e:sortState/@ref";
                        ret = XMLHelper.GetXmlNodeTextByXPath(xmlFile, xyN, "e", xmlNs, "0", "0", "0", "0", "0", "0");
                        break;
                    case "SCON":
                        int sconnodeno = 1;
                        // SCON selects the n-th sortCondition, where n is the number after the
                        // fifth character and defaults to 1. It returns the first character of its
                        // ref, the column letter for one-letter columns, plus "-1" when descending
                        // is "1": a descending "C2:C40" gives "C-1".
                        if (sx.Length >= 6) sconnodeno = StringOper.ObjectToInt(sx.Substring(5).Trim());
                        xyN = "e:worksheet/e:sortState/e:sortCondition[" + sconnodeno + "]";
                        if (sconnodeno == 1) xyN = "e:worksheet/e:sortState/e:sortCondition";
                        XmlNode scondNode = XMLHelper.GetXmlNodeByXpath(xmlFile, xyN, "e", xmlNs, "0", "0", "0", "0", "0", "0");
                        ret = XMLHelper.GetTextAttrByNameAndNode(scondNode, "ref");
                        ret = ret.Substring(0, 1);
                        if(XMLHelper.GetTextAttrByNameAndNode(scondNode, "descending") == "1") ret = ret + "-1";
                        break;
                    case "EXTY":
                        // Sparkline codes bind "x14" to the 2009 spreadsheet extension namespace
                        // used inside extLst. EXTL also binds "xm" to get the sparkline source
                        // formula for a given sqref.
                        string xNs1 = "http://schemas.microsoft.com/office/spreadsheetml/2009/9/main";
                        xyN = "e:worksheet/e:extLst/e:ext/x14:sparklineGroups/x14:sparklineGroup/@type";
                        ret = XMLHelper.GetXmlNodeTextByXPath(xmlFile, xyN, "e", xmlNs, "x14", xNs1, "0", "0", "0", "0");
                        break;
                    case "EXTL":
                        string extC = sx.Substring(5);
                        xNs1 = "http://schemas.microsoft.com/office/spreadsheetml/2009/9/main";
                        string xNs2 = "http://schemas.microsoft.com/office/excel/2006/main";
                        xyN = "e:worksheet/e:extLst/e:ext/x14:sparklineGroups/x14:sparklineGroup/x14:sparklines/x14:sparkline[xm:sqref='"+extC+"']/xm:f";
                        ret = XMLHelper.GetXmlNodeTextByXPath(xmlFile, xyN, "e", xmlNs, "x14", xNs1, "xm", xNs2, "0", "0");
                        break;
                    case "EXTM":
                        xNs1 = "http://schemas.microsoft.com/office/spreadsheetml/2009/9/main";
                        xyN = "e:worksheet/e:extLst/e:ext/x14:sparklineGroups";
                        XN = XMLHelper.GetXmlNodeByXpath(xmlFile, xyN, "e", xmlNs, "x14", xNs1, "0", "0", "0", "0");
                        ret =XMLHelper.GetXmlStringByNode(XN);
                        break;
                    case "DBAS":
                        xyN = xyN;
                        // DBAS returns the sqref of the conditionalFormatting element that holds
                        // the first rule chosen by the selector built above.
                        XN = XMLHelper.GetXmlNodeByXpath(xmlFile, xyN, "e", xmlNs, "0", "0", "0", "0", "0", "0");
                        if (XN != null)
                        {
                            ret = XMLHelper.GetTextAttrByNameAndNode(XN.ParentNode, "sqref");
                        }
                        else
                        {
                            ret = "NoConditionalFormatting";
                        }
                        break;
                    case "DBAR":
                       xyN = xyN+ "/@type";
                        ret = XMLHelper.GetXmlNodeTextByXPath(xmlFile, xyN, "e", xmlNs, "0", "0", "0", "0", "0", "0");
                        break;
                    case "DBCE":
                        xyN = xyN;
                        xmlNodeList = XMLHelper.GetXmlNodeListByXpath(xmlFile, xyN, "e", xmlNs, "0", "0", "0", "0", "0", "0");
                        if (xmlNodeList.Count < 1)return "NoDBCE";
                        StringBuilder sb = new StringBuilder();
                        string cfRulePath = xyN;
                        string iCycle = xyN;
                        for ( int i = 0; i < xmlNodeList.Count; i++)
                        {
                            // Without a priority selector, the rules after the first are addressed
                            // with a positional [n] predicate. That predicate counts cfRule
                            // siblings within each conditionalFormatting element, and each such
                            // rule's section begins with "=No" and its number.
                            if (i > 0 && cfRulePath.IndexOf("priority") < 0)
                            {
                                iCycle = cfRulePath + "[" + (i + 1) + "]";
                                sb.Append("=No");
                                sb.Append((i + 1));
                            }
                            // Each rule contributes its type, operator, formula, the referenced
                            // dxf's XML and its own outer XML, joined with "-".
                            xyN = iCycle + "/@type";
                            sb.Append(XMLHelper.GetXmlNodeTextByXPath(xmlFile, xyN, "e", xmlNs, "0", "0", "0", "0", "0", "0"));
                            xyN = iCycle + "/@operator";
                            sb.Append("-"+XMLHelper.GetXmlNodeTextByXPath(xmlFile, xyN, "e", xmlNs, "0", "0", "0", "0", "0", "0"));
                            xyN = iCycle + "/e:formula";
                            sb.Append("-" + XMLHelper.GetXmlNodeTextByXPath(xmlFile, xyN, "e", xmlNs, "0", "0", "0", "0", "0", "0"));
                            xyN = iCycle + "/@dxfId";
                            cellArc = XMLHelper.GetXmlNodeTextByXPath(xmlFile, xyN, "e", xmlNs, "0", "0", "0", "0", "0", "0");
                            string styleFile = zipFilePath + "xl/styles.xml";
                            // dxfId is zero-based while XPath positions are one-based, so dxfId 0
                            // selects e:dxf[1].
                            xyN = "e:styleSheet/e:dxfs/e:dxf[" + (StringOper.ObjectToInt(cellArc) + 1) +"]";
                            XN = XMLHelper.GetXmlNodeByXpath(styleFile, xyN, "e", xmlNs, "0", "0", "0", "0", "0", "0");
                            sb.Append("-" + XMLHelper.GetXmlStringByNode(XN));
                            xyN = iCycle ;
                            XN = XMLHelper.GetXmlNodeByXpath(xmlFile, xyN, "e", xmlNs, "0", "0", "0", "0", "0", "0");
                            sb.Append("-" + XMLHelper.GetXmlStringOutByNode(XN));
                        }

                        ret = sb.ToString();
                        break;
                    case "DBAC":
                        xyN = xyN + "/e:dataBar/e:color/@rgb";
                        ret = XMLHelper.GetXmlNodeTextByXPath(xmlFile, xyN, "e", xmlNs, "0", "0", "0", "0", "0", "0");
                        break;
                    case "DCSC":
                        xyN = xyN + "/e:colorScale/e:color";
                        XmlNodeList nodeList = XMLHelper.GetXmlNodeListByXpath(xmlFile, xyN, "e", xmlNs, "0", "0", "0", "0", "0", "0");
                        // DCSC starts with "-" and appends each color-scale stop's rgb followed by
                        // "-", for example "-FFF8696B-FF63BE7B-".
                        ret = "-";
                        foreach (XmlNode  n in nodeList)
                        {
                            ret = ret + XMLHelper.GetTextAttrByNameAndNode(n,"rgb")+"-";

                        }
                        break;
                    case "DXML":
                        xyN = xyN;
                        XN = XMLHelper.GetXmlNodeByXpath(xmlFile, xyN, "e", xmlNs, "0", "0", "0", "0", "0", "0");
                        string curLongPath = longPath;
                        // An extra path shorter than four characters counts as empty. The first
                        // rule's outer value is then returned unfiltered, before the dxf details
                        // of every rule are appended.
                        if (curLongPath.Length < 4) curLongPath = "";
                        ret = GetXmlOuterValue(XN, curLongPath);
                        XmlNodeList dsNodeList = XMLHelper.GetXmlNodeListByXpath(xmlFile, xyN, "e", xmlNs, "0", "0", "0", "0", "0", "0");
                        foreach (XmlNode g in dsNodeList)
                        {
                            cellArc = XMLHelper.GetTextAttrByNameAndNode(g, "dxfId");
                            if (!XMLHelper.ResultIsNULLOrSpace(cellArc))
                            {
                                string styleFile = zipFilePath + "xl/styles.xml";
                                xyN = "e:styleSheet/e:dxfs/e:dxf[" + (StringOper.ObjectToInt(cellArc) + 1) + "]";
                                XN = XMLHelper.GetXmlNodeByXpath(styleFile, xyN, "e", xmlNs, "0", "0", "0", "0", "0", "0");
                                ret =ret+"="+ XMLHelper.GetXmlStringOutByNode(g) + "-" + XMLHelper.GetXmlStringByNode(XN);
                            }
                        }
                        break;
                    case "DVAL":
                        //<dataValidation sqref="K9:K4000" allowBlank="true" type="whole" showDropDown="false" showInputMessage="true" showErrorMessage="true">
                        //  if longPath==''xyN is all;else xyN='e:dataValidation[@sqref="K9:K4000"]'
                        //<formula1>10</formula1>
                        //<formula2>800000</formula2>
                        //</dataValidation>   
                        if (longPath.Length < 4)

                        {
                            // With no sqref given, the first dataValidation of the sheet is
                            // returned as outer XML. Otherwise the one whose sqref equals the
                            // extra path exactly is returned.
                            xyN = "e:worksheet/e:dataValidations/e:dataValidation";
                        }
                        else
                        {
                            xyN = "e:worksheet/e:dataValidations/e:dataValidation[@sqref='" + longPath + "']";
                        }
                        XN= XMLHelper.GetXmlNodeByXpath(xmlFile, xyN, "e", xmlNs, "0", "0", "0", "0", "0", "0");
                        ret = XMLHelper.GetXmlStringOutByNode(XN);
                        break;
                    case "STNA":
                        // These three codes read the cached sheet entry chosen by curSheetNo. They
                        // depend on GetUserValue having set it for this request.
                        ret = sheets[curSheetNo - 1].sheetName;
                        break;
                    case "STID":
                        ret = sheets[curSheetNo - 1].sheetId;
                        break;
                    case "STAT":
                        ret = sheets[curSheetNo - 1].state;
                        break;
                    case "GDLN":
                        xyN = "e:worksheet/e:sheetViews/e:sheetView/@showGridLines";
                        ret = XMLHelper.GetXmlNodeTextByXPath(xmlFile, xyN, "e", xmlNs, "0", "0", "0", "0", "0", "0");
                        // showGridLines is reported as "0" only when it is explicitly 0. An absent
                        // attribute counts as shown and gives "1".
                        if (ret != "0") ret = "1";
                        break;
                    case "STCR":
                        xyN = "e:worksheet/e:sheetPr/e:tabColor/@rgb";
                        ret = XMLHelper.GetXmlNodeTextByXPath(xmlFile, xyN, "e", xmlNs, "0", "0", "0", "0", "0", "0");
                        break;
                    case "RWBK":
                        xyN = "e:worksheet/e:rowBreaks";
                        XN = XMLHelper.GetXmlNodeByXpath(xmlFile, xyN, "e", xmlNs, "0", "0", "0", "0", "0", "0");
                        // RWBK combines the count and manualBreakCount attributes with the inner
                        // XML of rowBreaks: "count=…mancnt=…" followed by the brk elements.
                        ret= "count="+XMLHelper.GetTextAttrByNameAndNode(XN, "count");
                        ret =ret+"mancnt=" + XMLHelper.GetTextAttrByNameAndNode(XN, "manualBreakCount");
                        ret = ret + XMLHelper.GetXmlStringByNode(XN);
                        break;
                    case "DIMS":
                        xyN = "e:worksheet/e:dimension/@ref";
                        ret = XMLHelper.GetXmlNodeTextByXPath(xmlFile, xyN, "e", xmlNs, "0", "0", "0", "0", "0", "0");
                        break;
                    case "FROZ":
                        xyN = "e:worksheet/e:sheetViews/e:sheetView/e:pane";
                        XN = XMLHelper.GetXmlNodeByXpath(xmlFile, xyN, "e", xmlNs, "0", "0", "0", "0", "0", "0");
                        // FROZ packs the pane as "x{xSplit}y{ySplit}-{activePane}{state}", for
                        // example "x1y2-bottomRightfrozen".
                        ret = "x" + XMLHelper.GetTextAttrByNameAndNode(XN, "xSplit") + "y" + XMLHelper.GetTextAttrByNameAndNode(XN, "ySplit") +"-"+ XMLHelper.GetTextAttrByNameAndNode(XN, "activePane") + XMLHelper.GetTextAttrByNameAndNode(XN, "state");
                        break;
                    case "FILT":
                        xyN = "e:worksheet/e:autoFilter";
                        XN = XMLHelper.GetXmlNodeByXpath(xmlFile, xyN, "e", xmlNs, "0", "0", "0", "0", "0", "0");
                        ret = XMLHelper.GetXmlStringOutByNode(XN);
                        break;
                    case "TLVL":
                        cellName0 = sx.Substring(5).Trim();
                        xyN = "e:worksheet/e:sheetData/e:row[@r='" + cellName0 + "']/@outlineLevel";
                        ret = XMLHelper.GetXmlNodeTextByXPath(xmlFile, xyN, "e", xmlNs, "0", "0", "0", "0", "0", "0");
                        break;
                    case "TSUB":
                        // TSUB turns a column number into its letter ("3" gives "C"). It lists,
                        // each followed by "#", the values of that column in rows with
                        // outlineLevel 1. Matching uses starts-with on the address, so the letter
                        // should be a single column letter.
                        cellName0 = Num2ColAlph(sx.Substring(5).Trim());
                        xyN = "e:worksheet/e:sheetData/e:row[@outlineLevel='1']/e:c[starts-with(@r,'" + cellName0 + "')]/e:v";
                        xmlNodeList = XMLHelper.GetXmlNodeListByXpath(xmlFile, xyN, "e", xmlNs, "0", "0", "0", "0", "0", "0");
                        cellName0 = "";
                        foreach(XmlNode sbu in xmlNodeList)
                        {
                            cellName0 = cellName0 + sbu.InnerText + "#";

                        }
                        ret = cellName0;
                        break;
                    case "STPT":
                        // The page codes each return one attribute of pageMargins, printOptions or
                        // pageSetup as stored, without defaults for missing attributes.
                        xyN = "e:worksheet/e:pageMargins/@top";
                        ret = XMLHelper.GetXmlNodeTextByXPath(xmlFile, xyN, "e", xmlNs, "0", "0", "0", "0", "0", "0");
                        break;
                    case "STPB":
                        xyN = "e:worksheet/e:pageMargins/@bottom";
                        ret = XMLHelper.GetXmlNodeTextByXPath(xmlFile, xyN, "e", xmlNs, "0", "0", "0", "0", "0", "0");
                        break;
                    case "STPL":
                        xyN = "e:worksheet/e:pageMargins/@left";
                        ret = XMLHelper.GetXmlNodeTextByXPath(xmlFile, xyN, "e", xmlNs, "0", "0", "0", "0", "0", "0");
                        break;
                    case "STPR":
                        xyN = "e:worksheet/e:pageMargins/@right";
                        ret = XMLHelper.GetXmlNodeTextByXPath(xmlFile, xyN, "e", xmlNs, "0", "0", "0", "0", "0", "0");
                        break;
                    case "STMH":
                        xyN = "e:worksheet/e:printOptions/@horizontalCentered";
                        ret = XMLHelper.GetXmlNodeTextByXPath(xmlFile, xyN, "e", xmlNs, "0", "0", "0", "0", "0", "0");
                        break;
                    case "STMV":
                        xyN = "e:worksheet/e:printOptions/@verticalCentered";
                        ret = XMLHelper.GetXmlNodeTextByXPath(xmlFile, xyN, "e", xmlNs, "0", "0", "0", "0", "0", "0");
                        break;
                    case "STPH":
                        xyN = "e:worksheet/e:pageMargins/@header";
                        ret = XMLHelper.GetXmlNodeTextByXPath(xmlFile, xyN, "e", xmlNs, "0", "0", "0", "0", "0", "0");
                        break;
                    case "STPF":
                        xyN = "e:worksheet/e:pageMargins/@footer";
                        ret = XMLHelper.GetXmlNodeTextByXPath(xmlFile, xyN, "e", xmlNs, "0", "0", "0", "0", "0", "0");
                        break;
                    case "STPS":
                        xyN = "e:worksheet/e:pageSetup/@paperSize";
                        ret = XMLHelper.GetXmlNodeTextByXPath(xmlFile, xyN, "e", xmlNs, "0", "0", "0", "0", "0", "0");
                        break;
                    case "STPO":
                        xyN = "e:worksheet/e:pageSetup/@orientation";
                        ret = XMLHelper.GetXmlNodeTextByXPath(xmlFile, xyN, "e", xmlNs, "0", "0", "0", "0", "0", "0");
                        break;
                    case "SCAL":
                        xyN = "e:worksheet/e:pageSetup/@scale";
                        ret = XMLHelper.GetXmlNodeTextByXPath(xmlFile, xyN, "e", xmlNs, "0", "0", "0", "0", "0", "0");
                        break;
                    case "PDPI":
                        xyN = "e:worksheet/e:pageSetup/@horizontalDpi";
                        ret = XMLHelper.GetXmlNodeTextByXPath(xmlFile, xyN, "e", xmlNs, "0", "0", "0", "0", "0", "0");
                        break;
                    case "STHD":
                        // Only the odd-page header and footer are read. Even and first-page
                        // variants are not consulted.
                        xyN = "e:worksheet/e:headerFooter/e:oddHeader";
                        ret = XMLHelper.GetXmlNodeTextByXPath(xmlFile, xyN, "e", xmlNs, "0", "0", "0", "0", "0", "0");
                        break;
                    case "STFT":
                        xyN = "e:worksheet/e:headerFooter/e:oddFooter";
                        ret = XMLHelper.GetXmlNodeTextByXPath(xmlFile, xyN, "e", xmlNs, "0", "0", "0", "0", "0", "0");
                        break;
                    case "STCT":
                        xyN = "e:worksheet/e:tableParts";
                        XmlNode cX = XMLHelper.GetXmlNodeByXpath(xmlFile, xyN, "e", xmlNs, "0", "0", "0", "0", "0", "0");
                        ret = XMLHelper.GetTextAttrByNameAndNode(cX, "count");
                        break;
                    case "STYL":
                        // STYL follows the first tablePart through the sheet's rels to the table
                        // part. It returns the table's ref followed directly by its style name,
                        // for example "A1:D20" and then the style name.
                        xyN = "e:worksheet/e:tableParts/e:tablePart/@r:id";
                        imgId = XMLHelper.GetXmlNodeTextByXPath(xmlFile, xyN, "e", xmlNs, "r", xmlNsR, "0", "0", "0", "0");
                        relFilePath = FileSystemOperation.GetRelsFile(xmlFile);
                        xyN = "r:Relationships/r:Relationship[@Id='" + imgId + "']/@Target";
                        imgTarget = XMLHelper.GetXmlNodeTextByXPath(relFilePath, xyN, "r", xmlNsPR, "0", "0", "0", "0", "0", "0");
                        relFilePath = FileSystemOperation.GetTargetFile(relFilePath, imgTarget);
                        if (!IsInsideZipFolder(relFilePath)) break;
                        xNs = xmlNsDef;
                        // Here the prefix "r" is bound to the main namespace, not to
                        // relationships, because table parts use the SpreadsheetML namespace.
                        xyN = "r:table/@ref";
                        string tableRange = XMLHelper.GetXmlNodeTextByXPath(relFilePath, xyN, "r", xNs, "0", "0", "0", "0", "0", "0");
                        xyN = "r:table/r:tableStyleInfo/@name";
                        string tableStyleName = XMLHelper.GetXmlNodeTextByXPath(relFilePath, xyN, "r", xNs, "0", "0", "0", "0", "0", "0");
                        ret = tableRange + tableStyleName;
                        break;
                    case "PFMT":
                        relFilePath = FileSystemOperation.GetRelsFile(xmlFile);
                        xyN = "r:Relationships/r:Relationship[contains(@Target,'comments')] /@Target";
                        imgTarget = XMLHelper.GetXmlNodeTextByXPath(relFilePath, xyN, "r", xmlNsPR, "0", "0", "0", "0", "0", "0");
                        relFilePath = FileSystemOperation.GetTargetFile(relFilePath, imgTarget);
                        if (!IsInsideZipFolder(relFilePath)) break;
                        // PFMT returns the comments part as raw GB2312 text, so matching is left
                        // to the caller.
                        ret = FileSystemOperation.ReadMultiFileToStr(relFilePath, "GB2312", "");
                        break;
                    case "PROT":
                        xyN = "e:worksheet/e:sheetProtection";
                        XN = XMLHelper.GetXmlNodeByXpath(xmlFile, xyN, "e", xmlNs, "0", "0", "0", "0", "0", "0");
                        ret = GetXmlOuterValue(XN, longPath);
                        break;
                    case "TXML":
                        xyN = "e:worksheet";
                        XN = XMLHelper.GetXmlNodeByXpath(xmlFile, xyN, "e", xmlNs, "0", "0", "0", "0", "0", "0");
                        ret =  GetXmlOuterValue(XN, longPath);
                        break;
                    case "BKCT":
                        // BKCT counts the filtered sheets only, so sheets dropped for their names
                        // are not included.
                        nodeNo= sheets.Length;
                        ret = nodeNo.ToString();
                        break;
                    case "NLST":
                        ret = "";
                        foreach (Sheet asheet in this.sheets )
                        {
                            ret = ret + asheet.sheetName + "-";
                        }
                        break;
                    case "DLST":
                        ret = "";
                        foreach (Sheet asheet in this.sheets)
                        {
                            ret = ret + asheet.sheetId + "-";
                        }
                        break;
                    case "DEFN":
                        xmlFile = zipFilePath  + "xl/workbook.xml";
                        // DEFN lists every defined name as "name:formula~". Only when none exist
                        // does it fall back to the name and ref of xl/tables/table1.xml, joined
                        // with ":".
                        xyN = "e:workbook/e:definedNames/e:definedName";
                        XmlNodeList lisND = XMLHelper.GetXmlNodeListByXpath(xmlFile, xyN, "e", xmlNs, "0", "0", "0", "0", "0", "0");
                        ret = "";
                        foreach (XmlNode nd in lisND)
                        {
                            ret = ret + XMLHelper.GetTextAttrByNameAndNode(nd, "name")+":"+XMLHelper.GetXmlStringByNode(nd)+"~";
                        }
                        if (XMLHelper.ResultIsNULLOrSpace(ret))
                        {
                            xmlFile = zipFilePath + "xl/tables/table1.xml";
                            xyN = "e:table";
                            XN = XMLHelper.GetXmlNodeByXpath(xmlFile, xyN, "e", xmlNs, "0", "0", "0", "0", "0", "0");
                            ret = XMLHelper.GetTextAttrByNameAndNode(XN, "name") + ":" + XMLHelper.GetTextAttrByNameAndNode(XN, "ref");
                        }
                        break;
                    default:
                        break;
                }

                


                return ret;
           }
            catch { }
            return ret;

            

        }
        /// <summary>
        /// Converts a column label to a number. Numeric text is returned as its value, and null or
        /// empty gives 1. Letters are found by substring search in the alphabet plus one, so "C"
        /// gives 3 and text not found gives 0.
        /// </summary>
        private int ColAlph2Num(string colName)
        {
            //从AZ转换为数字
            if((object) colName==null || colName.Length <1)return 1;
            if (DataValidate.IsInteger(colName))
                return Convert.ToInt32(colName);
            string b = "ABCDEFGHIJKLMNOPQRSTUVWXYZ";
            int rand = b.IndexOf(colName.ToUpper()) + 1;
            return rand;
        }
        private string Num2ColAlph(int colNum)
        {
            string colName = StringOper.ObjectToString( colNum);
            return Num2ColAlph(colName);
        }

        /// <summary>
        /// Converts a column number to one letter, clamped to A–Z: "27" gives "Z" and "0" gives
        /// "A". Non-numeric text returns its first character in upper case, so "col" gives "C".
        /// </summary>
        private string Num2ColAlph(string colName)
        {
            if ((object)colName == null || colName.Length < 1) return "A";
            if (DataValidate.IsInteger(colName))
            {
                int rand = Convert.ToInt32(colName);
                if (rand > 26) rand = 26;
                if (rand < 1) rand = 1;
                string b = "ABCDEFGHIJKLMNOPQRSTUVWXYZ";
                return b.Substring(rand - 1, 1);
            }
            else
            {
                return colName.Substring(0, 1).ToUpper();
            }
        }
        /// <summary>
        /// Handles one request. It extracts the workbook, reads a single property and deletes the
        /// extraction folder. When FileOpen fails, the method returns its fixed error text without
        /// attempting the lookup.
        /// </summary>
        public string GetMemo(string path,string pRange, string pProperty)
        {
            string ret;
            if (!FileOpen(path)) return "出错！";
            ret = GetUserValue(pRange, pProperty);
            FileClose();
            return ret;
        }

        /// <summary>
        /// Evaluates many items against one extraction, so the package is unzipped once per call
        /// rather than once per item. The returned list follows the item order. It is null when the
        /// workbook cannot be opened.
        /// </summary>
        private List<string> GetUserDataList(List<APingFenItem> paraPingItemList, string path)
        {
            if (!FileOpen(path))
                return null;
            List<string> retStrList = new List<string>();
            string pStr;
            foreach (APingFenItem iPing in paraPingItemList)
            {
                pStr = GetUserValue(iPing.pRange, iPing.pProperty);
                retStrList.Add(pStr);
            }
            FileClose();
            return retStrList;
        }
        public List<string> GetUserDataListByItemString(string path,string pingItemString,Char split = '◎')
        {
            List<APingFenItem> pingItemList;
            // The item string is parsed into range and property pairs using the split character,
            // '◎' unless another is given. Each pair is then evaluated by GetUserDataList.
            pingItemList = APingFenItem.GetPingItemListByStr(pingItemString, split);
            List<string> retStrList = this.GetUserDataList(pingItemList, path);
            return retStrList;
        }
        /// <summary>
        /// Sheet chosen by the most recent GetUserValue call, 1-based. The sheet-level codes STNA,
        /// STID and STAT read it instead of taking it as a parameter.
        /// </summary>
        private int curSheetNo = 1;
        /// <summary>
        /// Extraction folder set by FileOpen, always ending in "/". Every part path is this prefix
        /// plus a path such as "xl/styles.xml".
        /// </summary>
        private string zipFilePath = "";

    }
}
