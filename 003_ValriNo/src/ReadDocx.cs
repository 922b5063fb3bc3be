/*
 * Reads a Word .docx by unpacking it into a temporary folder beside the source file and answering
 * string queries against the unpacked XML parts. Each public entry point calls FileOpen, which
 * unzips the package and builds the body paragraph array, then runs GetUserValue queries, then
 * calls FileClose to delete the folder, so zipFilePath, paragraphs and the lazily built
 * docDrawings only hold meaning between those calls. GetUserValue splits a range like
 * "PATX012|text" and dispatches on its first four letters to section, paragraph, drawing, style,
 * table, header/footer, catalogue and file readers, each switching on a four-letter property code.
 * Absent data comes back as fixed sentinel strings, not exceptions.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.IO;

using System.Xml;
using System.Xml.XPath;

namespace ValriNo
{
    /// <summary>
    /// 用于返回WORD的文档异常错误标志信息，结构的扩展暂留为了下次改动文件少而打包的
    /// </summary>
    public class ReadDocx
    {


        #region 文件级别公用变量
        /// <summary>
        /// xml文档命名空间
        /// </summary>
        private const string xmlNsDef = "http://schemas.openxmlformats.org/wordprocessingml/2006/main";
        /// <summary>
        /// Prefix bindings for XPath queries: xmlNsA for DrawingML a:, xmlNsR for r:id and r:embed
        /// attributes inside document parts, and xmlNsPR for the Relationships root of .rels files,
        /// which is why relationship lookups bind a different namespace under the same r prefix.
        /// </summary>
        private const string xmlNsA = "http://schemas.openxmlformats.org/drawingml/2006/main";
        private const string xmlNsR = "http://schemas.openxmlformats.org/officeDocument/2006/relationships";
        private const string xmlNsPR = "http://schemas.openxmlformats.org/package/2006/relationships";

        /// <summary>
        /// 公用字符串
        /// </summary>
        private string zipFilePath = "";

        /// <summary>
        /// 段落列表
        /// </summary>
        private Paragraph[] paragraphs = null;

        /// <summary>
        /// 图形列表
        /// </summary>
        private Drawing[] docDrawings = null;

        /// <summary>
        /// 用于出错返回变量
        /// </summary>
        private string errInfo = "不明错误";

        #endregion // 文件级别公用变量

        #region 节有关全局变量和方法

        /// <summary>
        /// 节结构
        /// </summary>
        private class SectPr
        {
            /// <summary>
            /// 节的xml结点
            /// </summary>
            public System.Xml.XmlNode SectNode { get; set; }

            /// <summary>
            /// 节序号
            /// </summary>
            public int sectNO { get; set; }

            /// <summary>
            /// 节对应的首段文字
            /// </summary>
            public string sectText { get; set; }

            #region 节标记定义的页眉页脚对应关系
            /// <summary>
            /// 页眉参照
            /// </summary>
            public HFReference Header { get; set; }

            /// <summary>
            /// 页脚参照
            /// </summary>
            public HFReference Footer { get; set; }
            #endregion // 节标记定义的页眉页脚对应关系

            #region 节对应的页面格式相关信息
            /// <summary>
            /// 纸型代码
            /// </summary>
            public string pgSzCode { get; set; }
            
            /// <summary>
            /// 纸的宽度
            /// </summary>
            public string pgSzW { get; set; }
            
            /// <summary>
            /// 纸的长度
            /// </summary>
            public string pgSzH { get; set; }
            
            /// <summary>
            /// 纸的摆放方向
            /// </summary>
            public string pgSzOrient { get; set; }

            /// <summary>
            /// 上边距
            /// </summary>
            public string pgMarT { get; set; }

            /// <summary>
            /// 右边距
            /// </summary>
            public string pgMarR { get; set; }

            /// <summary>
            /// 底边距
            /// </summary>
            public string pgMarB { get; set; }

            /// <summary>
            /// 左边距
            /// </summary>
            public string pgMarL { get; set; }

            /// <summary>
            /// 页眉边距
            /// </summary>
            public string pgMarHead { get; set; }

            /// <summary>
            /// 页脚边距
            /// </summary>
            public string pgMarFoot { get; set; }

            /// <summary>
            /// 装订线边距
            /// </summary>
            public string pgMarGutter { get; set; }

            /// <summary>
            /// 装订线位置类型
            /// </summary>
            public string pgMarAtTop { get; set; }
            #endregion

            #region 节分栏对应的页面格式相关信息
            /// <summary>
            /// 页面的栏数
            /// </summary>
            public string colsNum { get; set; }

            /// <summary>
            /// 栏之间的间距
            /// </summary>
            public string colsSpace { get; set; }

            /// <summary>
            /// 栏的宽度
            /// </summary>
            public string colsWidth { get; set; }

            /// <summary>
            /// 是否使用分隔符
            /// </summary>
            public string colsSep { get; set; }
            #endregion

            #region 节首页对页眉页脚的影响
            /// <summary>
            /// 是否首页不同页眉页脚
            /// </summary>
            public string titlePg { get; set; }
            #endregion

            #region 节对应的文档网格的相关信息
            /// <summary>
            /// 网格类型
            /// </summary>
            public string docGridType { get; set; }

            /// <summary>
            /// 网格高度
            /// </summary>
            public string docGridLinePitch { get; set; }

            /// <summary>
            /// 网格宽度
            /// </summary>
            public string docGridCharSpace { get; set; }

            #endregion

            #region 节对应的页码格式相关信息
            /// <summary>
            /// 开始页面的code
            /// </summary>
            public string pgNumType { get; set; }

            /// <summary>
            /// 每节起始页的格式
            /// </summary>
            public string pgNumFmt { get; set; }

            /// <summary>
            /// 节的页码起始值
            /// </summary>
            public string pgNumStart { get; set; }
            #endregion

            #region 节对应的页面边框相关信息
            /// <summary>
            /// 左边格式
            /// </summary>
            public string pgBordersLeft { get; set; }

            /// <summary>
            /// 右边格式
            /// </summary>
            public string pgBordersRight { get; set; }

            /// <summary>
            /// 上边格式
            /// </summary>
            public string pgBordersTop { get; set; }

            /// <summary>
            /// 下边格式
            /// </summary>
            public string pgBordersBottom { get; set; }

            #endregion
        }
        /// <summary>
        /// 页眉脚设置结构，用于记录节属性页眉脚相关信息
        /// </summary>
        private class HFReference
        {
            /// <summary>
            /// 整个页面的页眉页脚
            /// </summary>
            public string RDefault { get; set; }

            /// <summary>
            /// 首页的页眉页脚
            /// </summary>
            public string RFirst { get; set; }

            /// <summary>
            /// 偶数页的页眉页脚
            /// </summary>
            public string REven { get; set; }
        }

        /// <summary>
        /// 获取节信息列表
        /// </summary>
        /// <returns>返回节信息列表</returns>
        private SectPr[] GetSectPr()
        {
            // Reads document.xml again on every call rather than caching, so each PAGE or
            // header/footer query re-runs the whole section scan; zipFilePath must already point
            // at the unpacked package.
            string xmlFileName = this.zipFilePath + @"word/document.xml";
            string xPath = "//w:sectPr";
            XmlNodeList secNodes = Common.XMLHelper.GetXmlNodeListByXpath(xmlFileName, xPath, "w", xmlNsDef, "0", "0", "0", "0");
            // Null only when the helper returns no list at all; an empty list instead skips the
            // loop and reaches the one-placeholder branch at the end.
            if (secNodes == null) return null;
            // 获取节对应段落
            List<string> secTxts = GetSectTxtList(xmlFileName);
            // GetSectTxtList may yield fewer text chunks than there are w:sectPr nodes, so the
            // list is padded with a fixed notice to keep secTxts[i] valid for every section; e.g.
            // 3 nodes and 2 chunks adds one filler entry.
            for (int i = secTxts.Count; i < secNodes.Count; i++)
            {
                secTxts.Add("本节没有文字！");
            }

            XmlNode tsn = null;
            XmlNode tTypeNode = null;
            bool headIsInherit;
            bool footIsInherit;
            // One entry per w:sectPr in document order; index i doubles as sectNO, which matches
            // the 0-based section counter GetParagraphs stores on each paragraph.
            SectPr[] secPr = new SectPr[secNodes.Count];
            // 循环节点并分析相关数据
            for (int i = 0; i < secNodes.Count; i++)
            {
                // Every section gets its own SectPr, so only the Header and Footer reference
                // objects can be shared with an earlier section.
                secPr[i] = new SectPr();
                // 节xml结点
                secPr[i].SectNode = secNodes[i];

                // 序号
                secPr[i].sectNO = i;

                // 段落文字
                secPr[i].sectText = secTxts[i];

                // 判断是否有页眉页脚 有：中间无其它类型节的连续型节点
                xPath = "w:type[@w:val='continuous']";
                // A section typed continuous is never treated as inheriting: its header and footer
                // references are read afresh. Any other section that has no headerReference child
                // at all reuses the previous section's Header object.
                tTypeNode = Common.XMLHelper.GetSonNodeByXpath(secNodes[i], xPath, "w", xmlNsDef, "0", "0", "0", "0");
                if (tTypeNode == null)
                {
                    tsn = Common.XMLHelper.GetSonNodeByXpath(secNodes[i], "w:headerReference", "w", xmlNsDef, "0", "0", "0", "0");
                    if (tsn == null) headIsInherit = true;
                    else headIsInherit = false;
                }
                else headIsInherit = false;

                // 当前节是否继承上一节
                if (headIsInherit && i > 0)
                {
                    // This copies the reference, not the values: HFReference is a class, so a run
                    // of consecutive inheriting sections all share the one instance built by the
                    // last section that defined its own references.
                    secPr[i].Header = secPr[i - 1].Header;
                }
                else
                {
                    secPr[i].Header = new HFReference();
                    // 获取当前节对应的页眉rid 首页为默认
                    tsn = Common.XMLHelper.GetSonNodeByXpath(secNodes[i], @"w:headerReference[@w:type='default']", "w", xmlNsDef, "0", "0", "0", "0");
                    // Each of the three reference kinds falls back on its own: when this section
                    // lacks, say, the default reference but defines a first-page one, the default
                    // id is copied from section i-1. The first section has no predecessor, so it
                    // always takes whatever the attribute reader returns, even when the node is
                    // missing.
                    if (tsn == null && i > 0)
                    {
                        secPr[i].Header.RDefault = secPr[i-1].Header.RDefault;
                    }
                    else
                    {
                        secPr[i].Header.RDefault = Common.XMLHelper.GetTextAttrByNameAndNode(tsn, "r:id");
                    }

                    // 获取当前节对应的页眉rid 首页
                    tsn = Common.XMLHelper.GetSonNodeByXpath(secNodes[i], @"w:headerReference[@w:type='first']", "w", xmlNsDef, "0", "0", "0", "0");
                    if (tsn == null && i > 0)
                    {
                        secPr[i].Header.RFirst = secPr[i - 1].Header.RFirst;
                    }
                    else
                    {
                        secPr[i].Header.RFirst = Common.XMLHelper.GetTextAttrByNameAndNode(tsn, "r:id");
                    }

                    // 获取当前节对应的页眉rid 偶数页
                    tsn = Common.XMLHelper.GetSonNodeByXpath(secNodes[i], @"w:headerReference[@w:type='even']", "w", xmlNsDef, "0", "0", "0", "0");
                    if (tsn == null && i > 0)
                    {
                        secPr[i].Header.REven = secPr[i - 1].Header.REven;
                    }
                    else
                    {
                        secPr[i].Header.REven = Common.XMLHelper.GetTextAttrByNameAndNode(tsn, "r:id");
                    }
                }

                // 判断是否有页脚 有：中间无其它类型节的连续型节点
                if (tTypeNode == null)
                {
                    // Footer references follow the same inheritance rule as the header block
                    // above, evaluated independently, so a section can inherit its header yet
                    // define its own footer.
                    tsn = Common.XMLHelper.GetSonNodeByXpath(secNodes[i], "w:footerReference", "w", xmlNsDef, "0", "0", "0", "0");
                    if (tsn == null) footIsInherit = true;
                    else footIsInherit = false;
                }
                else footIsInherit = false;

                // 当前节是否继承上一节
                if (footIsInherit && i > 0)
                {
                    // Shares the previous section's HFReference instance, exactly as for headers.
                    secPr[i].Footer = secPr[i - 1].Footer;
                }
                else
                {
                    secPr[i].Footer = new HFReference();
                    // 获取当前节对应的页脚rid 首页为默认
                    tsn = Common.XMLHelper.GetSonNodeByXpath(secNodes[i], @"w:footerReference[@w:type='default']", "w", xmlNsDef, "0", "0", "0", "0");
                    if (tsn == null && i > 0)
                    {
                        secPr[i].Footer.RDefault = secPr[i - 1].Footer.RDefault;
                    }
                    else
                    {
                        secPr[i].Footer.RDefault = Common.XMLHelper.GetTextAttrByNameAndNode(tsn, "r:id");
                    }

                    // 获取当前节对应的页脚rid 首页
                    tsn = Common.XMLHelper.GetSonNodeByXpath(secNodes[i], @"w:footerReference[@w:type='first']", "w", xmlNsDef, "0", "0", "0", "0");
                    if (tsn == null && i > 0)
                    {
                        secPr[i].Footer.RFirst = secPr[i - 1].Footer.RFirst;
                    }
                    else
                    {
                        secPr[i].Footer.RFirst = Common.XMLHelper.GetTextAttrByNameAndNode(tsn, "r:id");
                    }
                    // 获取当前节对应的页脚rid 偶数页
                    tsn = Common.XMLHelper.GetSonNodeByXpath(secNodes[i], @"w:footerReference[@w:type='even']", "w", xmlNsDef, "0", "0", "0", "0");
                    if (tsn == null && i > 0)
                    {
                        secPr[i].Footer.REven = secPr[i - 1].Footer.REven;
                    }
                    else
                    {
                        secPr[i].Footer.REven = Common.XMLHelper.GetTextAttrByNameAndNode(tsn, "r:id");
                    }
                }

                #region 页面格式信息
                // 获取当前节对应的页面大小等信息
                tsn = Common.XMLHelper.GetSonNodeByXpath(secNodes[i], "w:pgSz", "w", xmlNsDef, "0", "0", "0", "0");
                // Page size values stay as raw attribute strings; per the WordprocessingML schema
                // w:w and w:h are in twentieths of a point.
                secPr[i].pgSzCode = Common.XMLHelper.GetTextAttrByNameAndNode(tsn, "w:code");
                secPr[i].pgSzW = Common.XMLHelper.GetTextAttrByNameAndNode(tsn, "w:w");
                secPr[i].pgSzH = Common.XMLHelper.GetTextAttrByNameAndNode(tsn, "w:h");
                secPr[i].pgSzOrient = Common.XMLHelper.GetTextAttrByNameAndNode(tsn, "w:orient");
                // An absent orient attribute means portrait.
                if (Common.XMLHelper.ResultIsNULL(secPr[i].pgSzOrient))
                {
                    secPr[i].pgSzOrient = "portrait";
                }

                // When w:code is missing, a code is inferred from width and height falling inside
                // one of five fixed tolerance boxes, each accepted in either orientation; the
                // first matching box wins. E.g. w=11906, h=16838 lies in the first box and yields
                // "9". If no box matches, pgSzCode keeps the value read.
                if (Common.XMLHelper.ResultIsNULL(secPr[i].pgSzCode))
                {
                    int tWidth = Common.StringOper.ObjectToInt(secPr[i].pgSzW);
                    int tHeight = Common.StringOper.ObjectToInt(secPr[i].pgSzH);

                    if ((tWidth >= 11845 && tWidth <= 11910 && tHeight >= 16775 && tHeight <= 16845)
                        || (tHeight >= 11845 && tHeight <= 11910 && tWidth >= 16775 && tWidth <= 16845))
                    {
                        secPr[i].pgSzCode = "9";
                    }
                    else if ((tWidth >= 10255 && tWidth <= 10325 && tHeight >= 14510 && tHeight <= 14580)
                        || (tHeight >= 10255 && tHeight <= 10325 && tWidth >= 14510 && tWidth <= 14580))
                    {
                        secPr[i].pgSzCode = "13";
                    }
                    else if ((tWidth >= 14510 && tWidth <= 14580 && tHeight >= 20510 && tHeight <= 20645)
                        || (tHeight >= 14510 && tHeight <= 14580 && tWidth >= 20510 && tWidth <= 20645))
                    {
                        secPr[i].pgSzCode = "12";
                    }
                    else if ((tWidth >= 10372 && tWidth <= 10435 && tHeight >= 14680 && tHeight <= 14745)
                        || (tHeight >= 10372 && tHeight <= 10435 && tWidth >= 14680 && tWidth <= 14745))
                    {
                        secPr[i].pgSzCode = "16";
                    }
                    else if ((tWidth >= 11847 && tWidth <= 11907 && tHeight >= 16100 && tHeight <= 16160)
                        || (tHeight >= 11847 && tHeight <= 11907 && tWidth >= 16100 && tWidth <= 16160))
                    {
                        secPr[i].pgSzCode = "17";
                    }

                    // Within this branch the orientation is recomputed from the dimensions and
                    // overrides any w:orient read above: height greater than width is portrait,
                    // anything else, including a square page, is landscape.
                    if (tHeight > tWidth)
                    {
                        secPr[i].pgSzOrient = "portrait";
                    }
                    else
                    {
                        secPr[i].pgSzOrient = "landscape";
                    }
                }


                // 获取当前节对应的页边距
                tsn = Common.XMLHelper.GetSonNodeByXpath(secNodes[i], "w:pgMar", "w", xmlNsDef, "0", "0", "0", "0");
                // Margins are stored unconverted; PSTB and PSLR later compare them as numbers.
                secPr[i].pgMarT = Common.XMLHelper.GetTextAttrByNameAndNode(tsn, "w:top");
                secPr[i].pgMarR = Common.XMLHelper.GetTextAttrByNameAndNode(tsn, "w:right");
                secPr[i].pgMarB = Common.XMLHelper.GetTextAttrByNameAndNode(tsn, "w:bottom");
                secPr[i].pgMarL = Common.XMLHelper.GetTextAttrByNameAndNode(tsn, "w:left");
                secPr[i].pgMarHead = Common.XMLHelper.GetTextAttrByNameAndNode(tsn, "w:header");
                secPr[i].pgMarFoot = Common.XMLHelper.GetTextAttrByNameAndNode(tsn, "w:footer");
                secPr[i].pgMarGutter = Common.XMLHelper.GetTextAttrByNameAndNode(tsn, "w:gutter");

                tsn = Common.XMLHelper.GetSonNodeByXpath(secNodes[i], "w:pgNumType", "w", xmlNsDef, "0", "0", "0", "0");
                // pgNumType keeps the whole element's XML for the NXML query, while start and fmt
                // are also pulled out individually.
                secPr[i].pgNumType = Common.XMLHelper.GetXmlStringOutByNode(tsn);
                secPr[i].pgNumStart = Common.XMLHelper.GetTextAttrByNameAndNode(tsn, "w:start");
                secPr[i].pgNumFmt = Common.XMLHelper.GetTextAttrByNameAndNode(tsn, "w:fmt");

                tsn = Common.XMLHelper.GetSonNodeByXpath(secNodes[i], "w:cols", "w", xmlNsDef, "0", "0", "0", "0");
                // Only number, spacing and separator are stored here; per-column widths and
                // spacings are read later straight from SectNode by the PSW and PSJ queries.
                secPr[i].colsNum = Common.XMLHelper.GetTextAttrByNameAndNode(tsn, "w:num");
                secPr[i].colsSpace = Common.XMLHelper.GetTextAttrByNameAndNode(tsn, "w:space");
                secPr[i].colsSep = Common.XMLHelper.GetTextAttrByNameAndNode(tsn, "w:sep");

                // 获取当前节对应是否首页不同页眉页脚
                tsn = Common.XMLHelper.GetSonNodeByXpath(secNodes[i], "w:titlePg", "w", xmlNsDef, "0", "0", "0", "0");
                // Stored as the text "true" or "false" purely from the element's presence; any
                // w:val on titlePg is not examined.
                if (tsn != null) secPr[i].titlePg = "true";
                else secPr[i].titlePg = "false";

                // 获取当前节对应的docGrid的属性
                tsn = Common.XMLHelper.GetSonNodeByXpath(secNodes[i], "w:docGrid", "w", xmlNsDef, "0", "0", "0", "0");
                secPr[i].docGridType = Common.XMLHelper.GetTextAttrByNameAndNode(tsn, "w:type");
                secPr[i].docGridLinePitch = Common.XMLHelper.GetTextAttrByNameAndNode(tsn, "w:linePitch");
                secPr[i].docGridCharSpace = Common.XMLHelper.GetTextAttrByNameAndNode(tsn, "w:charSpace");

                tsn = Common.XMLHelper.GetSonNodeByXpath(secNodes[i], "w:pgBorders", "w", xmlNsDef, "0", "0", "0", "0");
                // Each side keeps its element's XML; when the section has no pgBorders at all,
                // every side is the literal "none", a value distinct from an empty or missing side
                // element.
                if (tsn != null)
                {
                    secPr[i].pgBordersLeft = Common.XMLHelper.GetXmlStringOutByNode(
                        Common.XMLHelper.GetSonNodeByXpath(tsn, "w:left", "w", xmlNsDef, "0", "0", "0", "0"));
                    secPr[i].pgBordersRight = Common.XMLHelper.GetXmlStringOutByNode(
                        Common.XMLHelper.GetSonNodeByXpath(tsn, "w:right", "w", xmlNsDef, "0", "0", "0", "0"));
                    secPr[i].pgBordersTop = Common.XMLHelper.GetXmlStringOutByNode(
                        Common.XMLHelper.GetSonNodeByXpath(tsn, "w:top", "w", xmlNsDef, "0", "0", "0", "0"));
                    secPr[i].pgBordersBottom = Common.XMLHelper.GetXmlStringOutByNode(
                        Common.XMLHelper.GetSonNodeByXpath(tsn, "w:bottom", "w", xmlNsDef, "0", "0", "0", "0"));
                }
                else
                {
                    secPr[i].pgBordersLeft = "none";
                    secPr[i].pgBordersRight = "none";
                    secPr[i].pgBordersTop = "none";
                    secPr[i].pgBordersBottom = "none";
                }
                #endregion
            }
            // With no w:sectPr anywhere the loop never ran, so a single placeholder section with a
            // null SectNode and the first text chunk is returned; GetSectTxtList always returns at
            // least one chunk, so secTxts[0] exists. All page fields of this placeholder stay
            // null.
            if (secNodes.Count == 0)
            {
                secPr = new SectPr[1];
                secPr[0] = new SectPr();
                secPr[0].SectNode = null;
                secPr[0].sectNO = 0;
                secPr[0].sectText = secTxts[0];
            }
            return secPr;
        }
        /// <summary>
        /// 根据节包含的字符返回相应节的节点
        /// </summary>
        /// <param name="docText">节包含的字符</param>
        /// <param name="secPr">节信息列表</param>
        /// <returns>节序号</returns>
        private int GetSecNoByText(string docText, SectPr[] secPr)
        {
            // Case-insensitive substring match of docText against each section's collected text,
            // first hit wins. The result is a 0-based index, and 0 is also returned on no match,
            // so "first section" and "not found" look alike; PAGE with paraNo 996 adds 1 to it.
            for (int j = 0; j < secPr.Length; j++)
            {
                if (secPr[j].sectText.ToUpper().IndexOf(docText.ToUpper()) >= 0) return j;
            }
            return 0;
        }
        #endregion // 节有关全局变量和方法
        #region 从相应的XML文件中读取数据
        /// <summary>
        /// 通过读取document.xml中接段落选择xml节点来获取文字
        /// </summary>
        /// <param name="xmlFileName">文件名全称</param>
        /// <returns>所有节的文字列表</returns>
        private List<string> GetSectTxtList(string xmlFileName)
        {
            // Splits the body text into per-section chunks by walking every w:p (including those
            // in tables and text boxes, since the path is //w:p) plus the body-level sectPr, in
            // document order. A paragraph closes the current chunk when its XML contains
            // "w:sectPr", and its own text goes into the chunk it closes. Example: p1, p2 holding
            // a sectPr, p3, body sectPr gives ["p1p2", "p3", ""], the last entry coming from the
            // unconditional add after the loop.
            List<string> txtList = new List<string>();
            string xPath = "//w:p|//w:body/w:sectPr";
            XmlNodeList secNodes = Common.XMLHelper.GetXmlNodeListByXpath(xmlFileName, xPath, "w", xmlNsDef, "0", "0", "0", "0");

            StringBuilder secTxt = new StringBuilder();
            string pTxt;
            bool isSectFlag = false;
            foreach (XmlNode pp in secNodes)
            {
                if (pp.LocalName == "sectPr")
                {
                    isSectFlag = true;
                }
                else
                {
                    pTxt = Common.XMLHelper.GetXmlStringByNode(pp);
                    // A string test on the serialized node, so a sectPr anywhere inside the
                    // paragraph's XML, not only under w:pPr, ends the chunk.
                    if (pTxt.IndexOf("w:sectPr") >= 0)
                    {
                        isSectFlag = true;
                    }
                    else isSectFlag = false;
                }

                secTxt.Append(Common.XMLHelper.ReadNodeText(pp));
                if (isSectFlag)
                {
                    txtList.Add(secTxt.ToString());
                    secTxt = new StringBuilder();
                }
            }
            // Always adds the trailing remainder, even when empty, so the returned list is never
            // empty.
            txtList.Add(secTxt.ToString());
            return txtList;
        }

        /// <summary>
        /// 废弃不用，老的方法 每个节的文字列表  document.xml
        /// </summary>
        /// <param name="xmlFile">document.xml 将所有节点找到再通过GetXmlInterValue定位节点需要的数据</param>
        /// <returns></returns>
        private List<string> GetSectTxtList0(string xmlFile)
        {
            // Builds per-section text by cutting the raw document.xml text at "<w:sectPr" markers
            // instead of using the DOM; each piece keeps only its literal w:t contents.
            List<string> tsecTexts = GetSectListFromFile(xmlFile);

            // 加上一个一个的标记
            List<string> sectItem = new List<string>();

            foreach (string tText in tsecTexts)
            {
                string txt = GetSectTxtByString(tText);
                sectItem.Add(txt);
            }
            return sectItem;
        }
        /// <summary>
        /// 用来从xml文件中获取每节的节结构字符串列表供后续操作取得查询值
        /// </summary>
        /// <param name="xmlFile">document.xml 将所有节点找到再通过GetXmlInterValue定位节点需要的数据</param>
        /// <returns></returns>
        private List<string> GetSectListFromFile(string xmlFile)
        {
            string fileValue = Common.FileSystemOperation.ReadMultiFileToStr(xmlFile, "UTF-8", "");
            string sDel = "<w:sectPr";
            List<string> tsecTexts = new List<string>();
            string tText;
            // Each step keeps the text left of the next "<w:sectPr" and continues with what
            // follows it, so n markers give n pieces and text after the last marker belongs to
            // none of them.
            while (fileValue != null && fileValue.IndexOf(sDel) >= 0)
            {
                tText = Common.StringOper.GetLeftStr(fileValue, sDel);
                tsecTexts.Add(tText);
                fileValue = Common.StringOper.GetRightStr(fileValue, sDel);
            }

            return tsecTexts;
        }

        /// <summary>
        /// 通过节的xml获取节的文字
        /// </summary>
        /// <param name="secXml">节的xml字符串</param>
        /// <returns>一个节的文字串</returns>
        private string GetSectTxtByString(string secXml)
        {
            // Concatenates the text between each literal "<w:t>" and the next "</w:t>", scanning
            // left to right; an opening tag written with attributes, such as xml:space, does not
            // match this literal marker.
            StringBuilder ss = new StringBuilder();

            //<w:t>。其它技术</w:t>
            string sDel0 = "<w:t>";
            string sDel1 = "</w:t>";
            string tTextPart;
            string fileValue = secXml;
            while (fileValue != null && fileValue.IndexOf(sDel0) >= 0)
            {
                tTextPart = Common.StringOper.GetMidStr(fileValue, sDel0, sDel1);
                ss.Append(tTextPart);
                fileValue = Common.StringOper.GetRightStr(fileValue, sDel1);
            }
            return ss.ToString();
        }

        /// <summary>
        /// 段落结构
        /// </summary>
        private class Paragraph
        {   //  段落结构
            /// <summary>
            /// 段落内文字
            /// </summary>
            public string paraText { get; set; } = "";

            /// <summary>
            /// 段落对应的xml节点
            /// </summary>
            public XmlNode paraNode { get; set; } = null;

            /// <summary>
            /// 图片序号
            /// </summary>
            public int picNo { get; set; } = 0;

            /// <summary>
            /// 段落对应节序号  如果一节也没有返回结果为零
            /// </summary>
            public int sectNO { get; set; } = 0;
        }

        /// <summary>
        /// 获取自动编号，尤其是章节号码时 注意有些编号是word隐含的并没有文字 所有分析时使用字符较为可靠  段落格式应该在 document.xml的命名空间 w:document/w:body/w:p
        /// </summary>
        /// <param name="tmpFile">xml文件名</param>
        /// <param name="xPath">xpath字符串</param>
        /// <param name="fType">fType 只有当fType=＂body＂时会获取图片号，否则图片号自动为零</param>
        private Paragraph[] GetParagraphs(string tmpFile, string xPath, string fType = "0")
        {
            // Builds the Paragraph array for any XPath over any part: FileOpen passes body
            // paragraphs with fType "body", header/footer queries pass hdr/ftr paragraphs with the
            // default "0". Returns null with errInfo set only when the node query itself fails.
            XmlNodeList pgphNodes = Common.XMLHelper.GetXmlNodeListByXpath(tmpFile, xPath, "w", xmlNsDef, "0", "0", "0", "0");

            if (pgphNodes == null)
            {
                errInfo = "document.xml错误";
                return null;
            }

            #region 主体部分代码：生成段落内容
            XmlNode sn = null;
            Paragraph[] curPara = new Paragraph[pgphNodes.Count];
            // Picture numbers start at 1 and advance once per kept body paragraph that has a
            // w:r/w:drawing, however many drawings that paragraph holds; GetDrawings pairs drawing
            // index i with picNo i+1.
            int picNum = 1;             //记录插入图片号码，只有文档段落时有效
            int j0 = 0;
            int sectNum = 0;
            for (int i = 0; i < pgphNodes.Count; i++)
            {
                // 是否为目录段落 删除目录段落
                string catalogAnchor = Common.XMLHelper.GetSonStringByXpath(pgphNodes[i],
                    "w:hyperlink/@w:anchor", "w", xmlNsDef, "0", "0", "0", "0");
                string catalogInstr = Common.XMLHelper.GetSonStringByXpath(pgphNodes[i],
                    "w:r/w:instrText", "w", xmlNsDef, "0", "0", "0", "0");
                // In body mode a paragraph counts as a table-of-contents entry when its hyperlink
                // anchor starts with "_Toc" and is longer than five characters, or when a run's
                // field instruction starts with "HYPERLINK" and mentions "_Toc" after its start.
                // Such paragraphs are left out of the array, so paragraph numbers used in queries
                // skip the table of contents.
                bool isCatalog = catalogAnchor.Length > 5
                    && catalogAnchor.Substring(0, 4) == "_Toc" && fType == "body";

                if (!isCatalog && catalogInstr.Length > 10 && catalogInstr.Substring(0, 9) == "HYPERLINK"
                    && catalogInstr.IndexOf("_Toc") > 0 && fType == "body") isCatalog = true;

                if (!isCatalog)
                {
                    curPara[j0] = new Paragraph();
                    curPara[j0].paraNode = pgphNodes[i];
                    curPara[j0].paraText = Common.XMLHelper.ReadNodeText(pgphNodes[i]);
                    curPara[j0].picNo = 0;
                    if (fType == "body")
                    {
                        sn = Common.XMLHelper.GetSonNodeByXpath(pgphNodes[i], "w:r/w:drawing", "w", xmlNsDef, "0", "0", "0", "0");
                        if (sn != null) curPara[j0].picNo = picNum++;
                    }

                    // The section number is stamped before the counter is bumped, so the paragraph
                    // whose pPr carries a sectPr belongs to the section it ends. Example: A, B
                    // (with sectPr), C gives sectNO 0, 0, 1, matching SectPr.sectNO indices.
                    curPara[j0].sectNO = sectNum;
                    j0++;
                }

                #region 计数此段落对应节
                // Dropped TOC paragraphs still advance the section counter, because this check
                // sits outside the !isCatalog block.
                sn = Common.XMLHelper.GetSonNodeByXpath(pgphNodes[i], "w:pPr/w:sectPr", "w", xmlNsDef, "0", "0", "0", "0");
                if (sn != null)
                {
                    sectNum++;
                }
                #endregion
            }
            // Compacts away the unused slots left by skipped paragraphs; j0 is the number kept.
            Array.Resize(ref curPara, j0);  // 去掉目录段落留下的空位
            // An empty result is replaced by one blank paragraph with a null node, so a lookup of
            // paragraph 1 always has an entry to read.
            if (pgphNodes.Count == 0)
            {
                curPara = new Paragraph[1];
                curPara[0] = new Paragraph();
                curPara[0].paraNode = null;
                curPara[0].paraText = "";
            }

            // 去除评估版组件生成的水印段落
            string txt0 = Common.StringOper.DelSpace("Evaluation Only. Created with Aspose.Words. Copyright");
            int tLast = -1;
            for (int x = 0; x < curPara.Length; x++)
            {
                // Any exception while testing one entry is swallowed so the scan continues with
                // the next.
                try
                {
                    if (Common.StringOper.DelSpace(Common.StringOper.ObjectToString(curPara[x].paraText)).IndexOf(txt0) >= 0)
                    {
                        tLast = x;
                        break;
                    }
                }
                catch
                { }
            }
            if (tLast >= 0 && tLast < curPara.Length - 1)
            {
                for (int j = tLast; j < curPara.Length - 1; j++)
                {
                    curPara[j] = curPara[j + 1];
                }
            }

            return curPara;
            #endregion  // 主体部分代码：生成段落内容
        }
        /// <summary>
        /// 根据给定的字符从段落列表中取得相应的段落结点并返回，而段落号则取连续字符出现的绝对值
        /// </summary>
        /// <param name="docText">特征字符串</param>
        /// <param name="pgphs">段落列表</param>
        /// <returns>段落号，如果没有相应的则返回零</returns>
        private int GetParaNoByText(string docText, Paragraph[] pgphs)
        {
            // Returns the 0-based index of the first paragraph whose text contains docText,
            // ignoring case. Blank docText, a null array, reaching a null entry, or no match all
            // give 0, the same as a match in the first paragraph; callers add 1 to get a paragraph
            // number.
            if (docText == null || docText.Trim() == "" || pgphs == null) return 0;
            for (int i = 0; i < pgphs.Length; i++)
            {
                if (pgphs[i] == null) return 0;
                if (pgphs[i].paraText.ToUpper().IndexOf(docText.ToUpper()) >= 0) return i;
            }

            return 0;
        }

        /// <summary>
        /// 获取文档内容目录列表
        /// </summary>
        /// <returns></returns>
        private Paragraph[] Getcatalogues()
        {
            // 有些有目录的情况href="#_Toc352667137"
            string swFile = this.zipFilePath + @"word/document.xml";
            // Selects table-of-contents paragraphs of the same two shapes that GetParagraphs drops
            // from the body: a hyperlink anchored at a _Toc bookmark, or a HYPERLINK field whose
            // instruction mentions _Toc. The union comes back in document order, so entries keep
            // their TOC order.
            string xPath = "//w:p[w:hyperlink[starts-with(@w:anchor,'_Toc')]]|//w:p[w:r[w:instrText[starts-with(text(),'HYPERLINK')]] and w:r[w:instrText[contains(text(),'_Toc')]]]";

            XmlNodeList swNodes = Common.XMLHelper.GetXmlNodeListByXpath(swFile, xPath, "w", xmlNsDef, "0", "0", "0", "0");


            // Null only when the node query fails; a document without a TOC yields an empty array,
            // which SDTC reports as "NoSDTValue".
            if (swNodes == null) return null;
            Paragraph[] cata = new Paragraph[swNodes.Count];
            for (int j0 = 0; j0 < swNodes.Count; j0++)
            {
                cata[j0] = new Paragraph();
                cata[j0].paraNode = swNodes[j0];
                cata[j0].paraText = Common.XMLHelper.ReadNodeText(swNodes[j0]);
            }

            return cata;
        }
        /// <summary>
        /// 根据给定的字符从目录列表中取得相应的节点并返回，而段落号则取连续字符出现的绝对值
        /// </summary>
        /// <param name="docText">特征字符串</param>
        /// <param name="catas">目录列表</param>
        /// <returns>段落序号，如果没有相应的则返回零</returns>
        private int GetCataNoByText(string docText, Paragraph[] catas)
        {
            // Same case-insensitive first-substring rule as GetParaNoByText, applied to catalogue
            // entries, with 0 for no match.
            for (int i = 0; i < catas.Length; i++)
            {
                if (catas[i].paraText.ToUpper().IndexOf(docText.ToUpper()) >= 0) return i;
            }

            return 0;
        }

        /// <summary>
        /// 获取段落序号
        /// </summary>
        /// <param name="pNode">节点</param>
        /// <param name="pgphs">文档段落列表</param>
        /// <returns></returns>
        private int GetParaNoByPNode(XmlNode pNode, Paragraph[] pgphs)
        {
            // Compares by node reference, so pNode has to be a node of the same loaded document as
            // the paragraphs; 0 when absent.
            for (int i = 0; i < pgphs.Length; i++)
            {
                if (pNode == pgphs[i].paraNode) return i;
            }

            return 0;
        }
        #endregion // 从相应的XML文件中读取数据

        #region 公用方法

        #region 形状部分

        /// <summary>
        /// 图形结构
        /// </summary>
        private class Drawing
        {   //  图形结构
            /// <summary>
            /// 图形ID
            /// </summary>
            public int drawId { get; set; }

            /// <summary>
            /// 图形所在的段落号
            /// </summary>
            public int drawParaNo { get; set; }

            /// <summary>
            /// 图形名称
            /// </summary>
            public string drawName { get; set; }

            /// <summary>
            /// 图形对应的xml节点
            /// </summary>
            public XmlNode drawNode { get; set; }


            /// <summary>
            /// 图形与文字的绕排方式
            /// </summary>
            public string drawWrapType { get; set; }

            /// <summary>
            /// 图形定位方式
            /// </summary>
            public string drawAnchorType { get; set; }

            /// <summary>
            /// 图片名称
            /// </summary>
            public string drawPicName { get; set; }

        }

        /// <summary>
        /// 获取图形及其相关属性
        /// </summary>
        /// <param name="xmlFile">document.xml</param>
        /// <returns></returns>
        private Drawing[] GetDrawings(string xmlFile)
        {
            // Collects DrawingML drawings and VML pictures in document order from the given part;
            // the same method serves the body (SHAP) and header/footer parts (GetHeadFootInfo).
            string xPath = "//w:drawing|//w:r/w:pict";      // 1. draw 2  pict vml       

            string wpDrawingNs = "http://schemas.openxmlformats.org/drawingml/2006/wordprocessingDrawing";
            string wpsWordprocessingShapeNs = "http://schemas.microsoft.com/office/word/2010/wordprocessingShape";
            string apPicNs = "http://schemas.openxmlformats.org/drawingml/2006/picture";

            System.Xml.XmlNodeList dn = Common.XMLHelper.GetXmlNodeListByXpath(xmlFile, xPath, "w", xmlNsDef, "wp", wpDrawingNs);

            if (dn == null) return null;

            Drawing[] ddDrawings = new Drawing[dn.Count];

            // 循环获取图形信息
            for (int i = 0; i < dn.Count; i++)
            {
                ddDrawings[i] = new Drawing();
                ddDrawings[i].drawNode = dn[i];
                // 取得当前图形的段落序号
                ddDrawings[i].drawParaNo = 0;
                // drawParaNo is the 1-based position of the first paragraph whose picNo equals
                // i+1; the scan stops at a null entry and leaves 0 when nothing matches.
                for (int j = 0; j < this.paragraphs.Length; j++)
                {
                    if (paragraphs[j] == null)
                    {
                        break;
                    }

                    if (i + 1 == this.paragraphs[j].picNo)
                    {
                        ddDrawings[i].drawParaNo = j + 1;
                        break;
                    }
                }

                // 1 获取相应段落图形信息
                XmlNode atNode = Common.XMLHelper.GetChildNodeByName(dn[i], "anchor");
                ddDrawings[i].drawAnchorType = "anchor";
                if (atNode == null)
                {
                    atNode = Common.XMLHelper.GetChildNodeByName(dn[i], "inline");
                    ddDrawings[i].drawAnchorType = "inline";
                }

                XmlNode tNode = Common.XMLHelper.GetChildNodeByName(atNode, "docPr");
                // drawId and drawName come from wp:docPr; the id is turned into an integer by
                // ObjectToInt.
                ddDrawings[i].drawId = Common.StringOper.ObjectToInt(Common.XMLHelper.GetTextAttrByNameAndNode(tNode, "id"));
                ddDrawings[i].drawName = Common.XMLHelper.GetTextAttrByNameAndNode(tNode, "name");

                // 2 当为文本框时再取相应文字
                if (ddDrawings[i].drawName.IndexOf("文本框") == 0 || ddDrawings[i].drawName.IndexOf("Text Box") == 0)
                {
                    xPath = "a:graphic/a:graphicData/wps:wsp/wps:txbx/w:txbxContent";
                    XmlNode txNode = Common.XMLHelper.GetSonNodeByXpath(atNode, xPath, "w", xmlNsDef, "a", xmlNsA, "wps", wpsWordprocessingShapeNs);
                    string tx = Common.XMLHelper.ReadNodeText(txNode);
                    ddDrawings[i].drawName = "文本框" + tx;
                }

                // 3 获取图片名称及wrap类型信息
                ddDrawings[i].drawPicName = Common.XMLHelper.GetTextAttrByNameAndNode(tNode, "descr");
                // 获取VML图形属性
                if (dn[i].LocalName == "pict")
                {
                    xPath = "v:shape/v:textbox/w:txbxContent";
                    string vmlNs = "urn:schemas-microsoft-com:vml";
                    XmlNode txNode = Common.XMLHelper.GetSonNodeByXpath(dn[i], xPath, "w", xmlNsDef, "v", vmlNs, "0", "0");
                    if (txNode == null)
                    {
                        xPath = "v:shape/v:textpath/@string";
                        ddDrawings[i].drawName = "TextBox" + Common.XMLHelper.GetSonStringByXpath(dn[i], xPath, "w", xmlNsDef, "v", vmlNs, "0", "0");
                    }
                    else
                    {
                        ddDrawings[i].drawName = "TextBox" + Common.XMLHelper.ReadNodeText(txNode);
                    }

                    // The VML image is found through its r:id in the part's own .rels file, and
                    // drawId is then overwritten with that image file's size as parsed by
                    // ObjectToInt, so for VML shapes selector C matches a file size rather than a
                    // docPr id.
                    xPath = "v:shape/v:imagedata/@r:id";
                    string curId = Common.XMLHelper.GetSonStringByXpath(dn[i], xPath, "v", vmlNs, "r", xmlNsR);
                    string ddFileName = Common.FileSystemOperation.GetRelsFile(xmlFile);
                    xPath = "r:Relationships/r:Relationship[@Id='" + curId + "']/@Target";  // /r:Relationships/r:Relationship[@Id='rId87']/@Target
                    string pPath = Common.XMLHelper.GetXmlNodeTextByXPath(ddFileName, xPath, "r", xmlNsPR);

                    ddFileName = Common.FileSystemOperation.GetTargetFile(ddFileName, pPath);
                    ddDrawings[i].drawId = Common.StringOper.ObjectToInt(new Common.FileSystemOperation().GetFileSize(ddFileName));

                    // Wrap type for VML comes from w10:wrap; a DrawingML wrap element found below
                    // replaces it.
                    xPath = "v:shape/w10:wrap/@type";
                    string w10Ns = "urn:schemas-microsoft-com:office:word";
                    ddDrawings[i].drawWrapType = Common.XMLHelper.GetSonStringByXpath(dn[i], xPath, "v", vmlNs, "w10", w10Ns);
                }

                // Fallback picture name from pic:cNvPr when descr is absent or empty.
                if (Common.XMLHelper.ResultIsNULL(ddDrawings[i].drawPicName))
                {
                    xPath = "a:graphic/a:graphicData/pic:pic/pic:nvPicPr/pic:cNvPr";
                    XmlNode apNode = Common.XMLHelper.GetSonNodeByXpath(atNode, xPath, "a", xmlNsA, "pic", apPicNs);
                    ddDrawings[i].drawPicName = Common.XMLHelper.GetTextAttrByNameAndNode(apNode, "name");
                }

                // The "wrap*" name is passed to pick the wrap element, and the result is stored as
                // localName-wrapText, e.g. <wp:wrapSquare wrapText="bothSides"/> gives
                // "wrapSquare-bothSides".
                tNode = Common.XMLHelper.GetChildNodeByName(atNode, "wrap*");
                if (tNode != null) ddDrawings[i].drawWrapType = tNode.LocalName + "-" + Common.XMLHelper.GetTextAttrByNameAndNode(tNode, "wrapText");
            }

            // No drawings gives null rather than an empty array, which is what SHAP and
            // GetWordShap test for.
            if (dn.Count == 0)
            {
                ddDrawings = null;
            }
            return ddDrawings;
        }

        /// <summary>
        /// 根据图片名获取drawing
        /// </summary>
        /// <param name="picName">参数说明的图片名</param>
        /// <param name="drawings">图形列表</param>
        /// <returns></returns>
        private Drawing GetDrawingByPicName(string picName, Drawing[] drawings)
        {
            // Both sides have spaces removed and are upper-cased, then a substring test is
            // applied; the first drawing whose picture name contains picName wins. An empty
            // picName matches the first drawing, since IndexOf of an empty string is 0.
            if (drawings == null) return null;
            foreach (Drawing curDrawing in drawings)
            {
                if (Common.StringOper.DelSpace(curDrawing.drawPicName).ToUpper().IndexOf(Common.StringOper.DelSpace(picName).ToUpper()) >= 0)
                    return curDrawing;
            }
            return null;
        }
        /// <summary>
        /// 根据图名获取drawing
        /// </summary>
        /// <param name="picName">参数说明的图片名</param>
        /// <param name="drawings">图形列表</param>
        /// <returns></returns>
        private Drawing GetDrawingByDrName(string picName, Drawing[] drawings)
        {
            // Same matching as GetDrawingByPicName but against drawName, which for text boxes
            // already holds the box text.
            if (drawings == null) return null;
            foreach (Drawing curDrawing in drawings)
            {
                if (Common.StringOper.DelSpace(curDrawing.drawName).ToUpper().IndexOf(Common.StringOper.DelSpace(picName).ToUpper()) >= 0)
                    return curDrawing;
            }
            return null;
        }
        /// <summary>
        /// 根据图号序号获取drawing
        /// </summary>
        /// <param name="drawId">图号</param>
        /// <param name="drawings">图形列表</param>
        /// <returns></returns>
        private Drawing GetDrawingById(int drawId, Drawing[] drawings)
        {
            // Exact integer match on drawId; for VML shapes that id is a file size, see
            // GetDrawings.
            if (drawings == null) return null;
            foreach (Drawing curDrawing in drawings)
            {
                if (curDrawing.drawId == drawId)
                    return curDrawing;
            }
            return null;
        }
        /// <summary>
        /// 根据图号不在字符段中的图形
        /// </summary>
        /// <param name="drawIdList">图号列表 ~1~2~3~</param>
        /// <param name="drawings">图形列表</param>
        /// <returns></returns>
        private Drawing GetDrawingByNotId(string drawIdList, Drawing[] drawings)
        {
            // Returns the first drawing whose id is absent from a ~-separated list. Both the list
            // and each id are wrapped in ~ so ids match whole: "1~2" becomes "~1~2~", and id 12 is
            // tested as "~12~", which the list does not contain, so that drawing is returned.
            if (drawings == null) return null;
            string tList = "~" + drawIdList.Trim() + "~";
            string tDW = "";
            foreach (Drawing curDrawing in drawings)
            {
                tDW = "~" + curDrawing.drawId + "~";
                if (tList.IndexOf(tDW) < 0) return curDrawing;
            }
            return null;
        }
        /// <summary>
        /// 根据图形大小来获取形状
        /// </summary>
        /// <param name="picSize">图形大小</param>
        /// <param name="drawings">图形列表</param>
        /// <returns></returns>
        private Drawing GetDrawingBySize(string picSize, Drawing[] drawings)
        {
            // Matches when the upper-cased SIZE string contains picSize as given, so any letters
            // in picSize must already be upper case. Each candidate triggers an image-file read
            // through GetDrawingValue.
            if (drawings == null) return null;

            foreach (Drawing curDrawing in drawings)
            {
                string tSize = GetDrawingValue(curDrawing, "SIZE", "");
                if (tSize.ToUpper().IndexOf(picSize) >= 0) return curDrawing;
            }
            return null;
        }

        /// <summary>
        /// picSize is a letter plus a number: "H" compares against each drawing's SPAH height,
        /// anything else against SPAW width. An exact match returns at once; otherwise the last
        /// drawing within 2 units is kept. E.g. "W150" over widths 149, 152, 151 returns the 151
        /// drawing.
        /// </summary>
        private Drawing GetDrawingBySetSize(string picSize, Drawing[] drawings)
        {
            if (drawings == null) return null;

            // Fewer than two characters leaves no number to parse.
            if (picSize.Length < 2) return null;

            int tNo1 = Common.StringOper.ObjectToInt(picSize.Substring(1));
            int tNo2;
            Drawing tPic = null;
            foreach (Drawing curDrawing in drawings)
            {
                if (picSize.IndexOf("H") == 0)
                {
                    tNo2 = Common.StringOper.ObjectToInt(GetDrawingValue(curDrawing, "SPAH", ""));
                }
                else
                {
                    tNo2 = Common.StringOper.ObjectToInt(GetDrawingValue(curDrawing, "SPAW", ""));
                }

                if (tNo1 == tNo2) return curDrawing;
                if (Math.Abs(tNo1 - tNo2) <= 2) tPic = curDrawing;
            }
            return tPic;
        }

        /// <summary>
        /// 取得图形属性值
        /// </summary>
        /// <param name="curDrawing">图形</param>
        /// <param name="propertyname">属性参数</param>
        /// <param name="longPath">节点层次命名，节点间以“；”分隔</param>
        /// <returns></returns>
        private string GetDrawingValue(Drawing curDrawing, string propertyname, string longPath)
        {
            // Returns one property of a drawing by four-letter code; "NODrawingValue" is only
            // returned for a null drawing. Unknown codes pass through a sentinel so PF and FT
            // codes can fall back to the paragraph and font readers at the end.
            string myValue = "NODrawingValue";
            if (curDrawing == null) return myValue;

            string xPath;
            string wpDrawingNs = "http://schemas.openxmlformats.org/drawingml/2006/wordprocessingDrawing";
            string w14Ns = "http://schemas.microsoft.com/office/word/2010/wordml";
            string wpsNs = "http://schemas.microsoft.com/office/word/2010/wordprocessingShape";
            string picNs = "http://schemas.openxmlformats.org/drawingml/2006/picture";
            XmlNode gNode = null;
            string relId;
            string relsFile;
            string pPath;
            switch (propertyname)
            {
                case "EXIS":    // 图形是否存在
                    myValue = "EXIST";
                    break;
                case "SIZE":    // 图片大小信息
                case "RATO":    // 图片宽高比
                    // SIZE and RATO locate the embedded image through its r:embed id and
                    // document.xml.rels, then ask GetPicSizeStr for a size description of that
                    // file.
                    xPath = "//a:blip/@r:embed";
                    relId = Common.XMLHelper.GetSonStringByXpath(curDrawing.drawNode, xPath, "a", xmlNsA, "r", xmlNsR);
                    relsFile = Common.FileSystemOperation.GetRelsFile(this.zipFilePath + @"word/document.xml");
                    xPath = "r:Relationships/r:Relationship[@Id='" + relId + "']/@Target";
                    pPath = Common.XMLHelper.GetXmlNodeTextByXPath(relsFile, xPath, "r", xmlNsPR);
                    relsFile = Common.FileSystemOperation.GetTargetFile(relsFile, pPath);
                    myValue = new Common.FileSystemOperation().GetPicSizeStr(relsFile);
                    // RATO keeps the text from the last 'W' onward and parses width between W and
                    // H and height between H and S. For a tail "W800H600S12" the ratio is 800/600
                    // ≈ 1.3333; a tail of four characters or fewer, or a zero height, yields 0.
                    if (propertyname == "RATO")
                    {
                        string sizeText = "";
                        for (int i = 0; i < myValue.Length; i++)
                        {
                            if (myValue[i] == 'W') sizeText = myValue.Substring(i);
                        }
                        double ratio = 0;
                        if (sizeText.Length > 4)
                        {
                            int tWidth = Common.StringOper.ObjectToInt(Common.StringOper.GetMidStr(sizeText, "W", "H"));
                            int tHeight = Common.StringOper.ObjectToInt(Common.StringOper.GetMidStr(sizeText, "H", "S"));
                            if (tHeight > 0) ratio = tWidth * 1d / tHeight;
                        }
                        // RATO replaces the size text with the ratio rendered by ObjectToString;
                        // SIZE keeps the size text itself.
                        myValue = Common.StringOper.ObjectToString(ratio);
                    }
                    break;
                case "PANO":    // 图形所在段落号
                    // drawParaNo from GetDrawings: the 1-based body paragraph paired with this
                    // drawing, 0 when none was found.
                    myValue = curDrawing.drawParaNo.ToString();
                    break;
                case "SPWT":    // 绕排方式
                    // The wrap string assembled in GetDrawings, e.g. "wrapSquare-bothSides", or
                    // the VML w10 wrap type.
                    myValue = curDrawing.drawWrapType;
                    break;
                case "SPAH":    // 图形高度
                    gNode = Common.XMLHelper.GetSonNodeByXpath(curDrawing.drawNode, "wp:" + curDrawing.drawAnchorType + "/wp:extent", "wp", wpDrawingNs);
                    // wp:extent is in EMU (36000 per millimetre), so integer division by 3600
                    // gives tenths of a millimetre, truncated: cy=1800000 gives 500, i.e. 50 mm.
                    // SPAW uses cx the same way, and GetDrawingBySetSize compares in these units.
                    myValue = (Common.StringOper.ObjectToInt(Common.XMLHelper.GetTextAttrByNameAndNode(gNode, "cy")) / 3600).ToString();
                    break;
                case "SPAW":    // 图形宽度
                    gNode = Common.XMLHelper.GetSonNodeByXpath(curDrawing.drawNode, "wp:" + curDrawing.drawAnchorType + "/wp:extent", "wp", wpDrawingNs);
                    myValue = (Common.StringOper.ObjectToInt(Common.XMLHelper.GetTextAttrByNameAndNode(gNode, "cx")) / 3600).ToString();
                    break;
                case "SPLR":    // 水平位置参照
                    gNode = Common.XMLHelper.GetSonNodeByXpath(curDrawing.drawNode, "wp:" + curDrawing.drawAnchorType + "/wp:positionH", "wp", wpDrawingNs);
                    myValue = Common.XMLHelper.GetTextAttrByNameAndNode(gNode, "relativeFrom");
                    break;
                case "SPLP":    // 水平位置偏移
                    gNode = Common.XMLHelper.GetSonNodeByXpath(curDrawing.drawNode, "wp:" + curDrawing.drawAnchorType + "/wp:positionH", "wp", wpDrawingNs);
                    // posOffset is also in EMU and is scaled the same way; SPLR and SPTR instead
                    // return the relativeFrom reference frame unchanged.
                    myValue = (Common.StringOper.ObjectToInt(Common.XMLHelper.GetSonStringByXpath(gNode, "wp:posOffset", "wp", wpDrawingNs)) / 3600).ToString();
                    break;
                case "SPTR":    // 垂直位置参照
                    gNode = Common.XMLHelper.GetSonNodeByXpath(curDrawing.drawNode, "wp:" + curDrawing.drawAnchorType + "/wp:positionV", "wp", wpDrawingNs);
                    myValue = Common.XMLHelper.GetTextAttrByNameAndNode(gNode, "relativeFrom");
                    break;
                case "SPTP":    // 垂直位置偏移
                    gNode = Common.XMLHelper.GetSonNodeByXpath(curDrawing.drawNode, "wp:" + curDrawing.drawAnchorType + "/wp:positionV", "wp", wpDrawingNs);
                    myValue = (Common.StringOper.ObjectToInt(Common.XMLHelper.GetSonStringByXpath(gNode, "wp:posOffset", "wp", wpDrawingNs)) / 3600).ToString();
                    break;
                case "NAME":    // 图片名称
                    myValue = curDrawing.drawPicName;
                    break;
                case "TEXT":    // 图形名称或文字
                    myValue = curDrawing.drawName;
                    break;
                case "GFDM":    // SmartArt图形相关文件
                case "GFLO":
                case "GFQS":
                case "GFCS":
                    // The last two letters of the code name the relIds attribute: GFDM reads r:dm,
                    // GFLO r:lo, GFQS r:qs, GFCS r:cs. The target part is resolved via
                    // document.xml.rels and its whole XML returned; drawings that are not diagrams
                    // give "NOTUSHI".
                    string dgmNs = "http://schemas.openxmlformats.org/drawingml/2006/diagram";
                    xPath = "wp:" + curDrawing.drawAnchorType + "/a:graphic/a:graphicData/dgm:relIds";
                    gNode = Common.XMLHelper.GetSonNodeByXpath(curDrawing.drawNode, xPath, "wp", wpDrawingNs, "a", xmlNsA, "dgm", dgmNs);
                    if (gNode == null) return "NOTUSHI";
                    relId = Common.XMLHelper.GetTextAttrByNameAndNode(gNode, "r:" + propertyname.Substring(2, 2).ToLower());
                    relsFile = Common.FileSystemOperation.GetRelsFile(this.zipFilePath + @"word/document.xml");
                    xPath = "r:Relationships/r:Relationship[@Id='" + relId + "']/@Target";
                    pPath = Common.XMLHelper.GetXmlNodeTextByXPath(relsFile, xPath, "r", xmlNsPR);
                    relsFile = Common.FileSystemOperation.GetTargetFile(relsFile, pPath);
                    gNode = Common.XMLHelper.GetRootNodeByFile(relsFile);
                    myValue = Common.XMLHelper.GetXmlStringByNode(gNode);
                    break;
                case "CHAR":    // 图表
                    // Charts resolve c:chart's r:id the same way and return the chart part's XML,
                    // or "NOCHART" when the drawing holds no chart.
                    string chartNs = "http://schemas.openxmlformats.org/drawingml/2006/chart";
                    xPath = "wp:" + curDrawing.drawAnchorType + "/a:graphic/a:graphicData/c:chart";
                    gNode = Common.XMLHelper.GetSonNodeByXpath(curDrawing.drawNode, xPath, "wp", wpDrawingNs, "a", xmlNsA, "c", chartNs);
                    if (gNode == null) return "NOCHART";
                    relId = Common.XMLHelper.GetTextAttrByNameAndNode(gNode, "r:id");
                    relsFile = Common.FileSystemOperation.GetRelsFile(this.zipFilePath + @"word/document.xml");
                    xPath = "r:Relationships/r:Relationship[@Id='" + relId + "']/@Target";
                    pPath = Common.XMLHelper.GetXmlNodeTextByXPath(relsFile, xPath, "r", xmlNsPR);
                    relsFile = Common.FileSystemOperation.GetTargetFile(relsFile, pPath);
                    gNode = Common.XMLHelper.GetRootNodeByFile(relsFile);
                    myValue = Common.XMLHelper.GetXmlStringByNode(gNode);
                    break;
                case "EFCT":    // 图片效果
                    xPath = "wp:" + curDrawing.drawAnchorType + "/a:graphic/a:graphicData/pic:pic/pic:spPr";
                    gNode = Common.XMLHelper.GetSonNodeByXpath(curDrawing.drawNode, xPath, "wp", wpDrawingNs, "a", xmlNsA, "pic", picNs);
                    myValue = this.GetXmlOuterValue(gNode, longPath);
                    break;
                case "TXML":    // 图形所在段落的xml
                    // Climbs from the drawing to its w:p: one level for a direct child, two for
                    // the usual w:drawing inside w:r; otherwise the drawing node itself is used.
                    gNode = curDrawing.drawNode;
                    if (gNode.ParentNode != null)
                    {
                        if (gNode.ParentNode.LocalName == "p")
                        {
                            gNode = gNode.ParentNode;
                        }
                        else if (gNode.ParentNode.ParentNode != null && gNode.ParentNode.ParentNode.LocalName == "p")
                        {
                            gNode = gNode.ParentNode.ParentNode;
                        }
                    }
                    myValue = this.GetXmlOuterValue(gNode, longPath);
                    break;
                case "SXML":    // 图形的xml
                    gNode = curDrawing.drawNode;
                    myValue = this.GetXmlOuterValue(gNode, longPath);
                    break;
                case "ESTY":    // 文本框段落
                    // The path is fixed to wp:anchor, so only anchored text boxes can match here.
                    xPath = "wp:anchor/a:graphic/a:graphicData/wps:wsp/wps:txbx/w:txbxContent/w:p";
                    gNode = Common.XMLHelper.GetSonNodeByXpath(curDrawing.drawNode, xPath, "wp", wpDrawingNs, "wps", wpsNs, "a", xmlNsA, "w", xmlNsDef);
                    myValue = Common.XMLHelper.GetXmlStringOutByNode(gNode);
                    break;
                case "SPFF":    // 形状填充颜色值
                    // The effect and fill codes from here on query paths relative to the drawing
                    // node and return either an attribute value or the matched element's XML; of
                    // them only SPLL, BLIP, EDTP, SPSI and SPSH substitute a value of their own.
                    xPath = "a:graphic/a:graphicData/wps:wsp/wps:spPr/a:solidFill/a:*[contains(name(),'Clr')]";
                    gNode = Common.XMLHelper.GetSonNodeByXpath(curDrawing.drawNode, xPath, "a", xmlNsA, "wps", wpsNs);
                    myValue = Common.XMLHelper.GetTextAttrByNameAndNode(gNode, "val");
                    break;
                case "SPFC":    // 形状填充
                    xPath = "a:graphic/a:graphicData/wps:wsp/wps:spPr/a:solidFill";
                    gNode = Common.XMLHelper.GetSonNodeByXpath(curDrawing.drawNode, xPath, "a", xmlNsA, "wps", wpsNs);
                    myValue = Common.XMLHelper.GetXmlStringOutByNode(gNode);
                    break;
                case "BLIP":    // 是否图片填充
                    xPath = "a:graphic/a:graphicData/wps:wsp/wps:spPr/a:blipFill";
                    gNode = Common.XMLHelper.GetSonNodeByXpath(curDrawing.drawNode, xPath, "a", xmlNsA, "wps", wpsNs);
                    // BLIP gives "1" when the shape's fill is a picture fill, "0" otherwise.
                    myValue = (gNode == null) ? "0" : "1";
                    break;
                case "EPGF":    // 形状渐变填充
                    xPath = "wps:spPr/a:gradFill";
                    gNode = Common.XMLHelper.GetSonNodeByXpath(curDrawing.drawNode, xPath, "a", xmlNsA, "wps", wpsNs);
                    myValue = Common.XMLHelper.GetXmlStringOutByNode(gNode);
                    break;
                case "ERGF":    // 文字渐变填充
                    xPath = "w:rPr/w14:textFill/w14:gradFill";
                    gNode = Common.XMLHelper.GetSonNodeByXpath(curDrawing.drawNode, xPath, "w", xmlNsDef, "w14", w14Ns);
                    myValue = Common.XMLHelper.GetXmlStringOutByNode(gNode);
                    break;
                case "EPSO":    // 形状外部阴影
                    xPath = "a:effectLst/a:outerShdw";
                    gNode = Common.XMLHelper.GetSonNodeByXpath(curDrawing.drawNode, xPath, "a", xmlNsA);
                    myValue = Common.XMLHelper.GetXmlStringOutByNode(gNode);
                    break;
                case "ERSO":    // 文字外部阴影
                    xPath = "w:rPr/w14:shadow";
                    gNode = Common.XMLHelper.GetSonNodeByXpath(curDrawing.drawNode, xPath, "w", xmlNsDef, "w14", w14Ns);
                    myValue = Common.XMLHelper.GetXmlStringOutByNode(gNode);
                    break;
                case "EPSI":    // 形状内部阴影
                    xPath = "a:effectLst/a:innerShdw";
                    gNode = Common.XMLHelper.GetSonNodeByXpath(curDrawing.drawNode, xPath, "a", xmlNsA);
                    myValue = Common.XMLHelper.GetXmlStringOutByNode(gNode);
                    break;
                case "ERSI":    // 文字内部阴影
                    xPath = "w:rPr/w14:shadow";
                    gNode = Common.XMLHelper.GetSonNodeByXpath(curDrawing.drawNode, xPath, "w", xmlNsDef, "w14", w14Ns);
                    myValue = Common.XMLHelper.GetXmlStringOutByNode(gNode);
                    break;
                case "EPER":    // 形状映像
                    xPath = "a:effectLst/a:reflection";
                    gNode = Common.XMLHelper.GetSonNodeByXpath(curDrawing.drawNode, xPath, "a", xmlNsA);
                    myValue = Common.XMLHelper.GetXmlStringOutByNode(gNode);
                    break;
                case "ERER":    // 文字映像
                    xPath = "w:rPr/w14:reflection";
                    gNode = Common.XMLHelper.GetSonNodeByXpath(curDrawing.drawNode, xPath, "w", xmlNsDef, "w14", w14Ns);
                    myValue = Common.XMLHelper.GetXmlStringOutByNode(gNode);
                    break;
                case "EPGL":    // 形状发光
                    xPath = "a:effectLst/a:glow";
                    gNode = Common.XMLHelper.GetSonNodeByXpath(curDrawing.drawNode, xPath, "a", xmlNsA);
                    myValue = Common.XMLHelper.GetXmlStringOutByNode(gNode);
                    break;
                case "ERGL":    // 文字发光
                    xPath = "w:rPr/w14:glow";
                    gNode = Common.XMLHelper.GetSonNodeByXpath(curDrawing.drawNode, xPath, "w", xmlNsDef, "w14", w14Ns);
                    myValue = Common.XMLHelper.GetXmlStringOutByNode(gNode);
                    break;
                case "EDGE":    // 柔化边缘大小
                    xPath = "a:effectLst/a:softEdge";
                    gNode = Common.XMLHelper.GetSonNodeByXpath(curDrawing.drawNode, xPath, "a", xmlNsA);
                    myValue = Common.XMLHelper.GetTextAttrByNameAndNode(gNode, "rad");
                    break;
                case "EDTP":    // 是否柔化边缘
                    xPath = "a:effectLst/a:softEdge";
                    gNode = Common.XMLHelper.GetSonNodeByXpath(curDrawing.drawNode, xPath, "a", xmlNsA);
                    // EDTP answers presence with "softEdge" or "0"; EDGE above returns the
                    // effect's radius attribute.
                    myValue = (gNode == null) ? "0" : "softEdge";
                    break;
                case "ERWP":    // 文字转换
                    xPath = "a:prstTxWarp";
                    gNode = Common.XMLHelper.GetSonNodeByXpath(curDrawing.drawNode, xPath, "a", xmlNsA);
                    myValue = Common.XMLHelper.GetTextAttrByNameAndNode(gNode, "prst");
                    break;
                case "EPBT":    // 形状棱台
                    xPath = "a:sp3d/a:bevelT";
                    gNode = Common.XMLHelper.GetSonNodeByXpath(curDrawing.drawNode, xPath, "a", xmlNsA);
                    myValue = Common.XMLHelper.GetXmlStringOutByNode(gNode);
                    break;
                case "ERBT":    // 文字棱台
                    xPath = "w14:props3d/w14:bevelT";
                    gNode = Common.XMLHelper.GetSonNodeByXpath(curDrawing.drawNode, xPath, "w14", w14Ns);
                    myValue = Common.XMLHelper.GetXmlStringOutByNode(gNode);
                    break;
                case "EP3D":    // 形状三维旋转
                    xPath = "a:scene3d/a:camera";
                    gNode = Common.XMLHelper.GetSonNodeByXpath(curDrawing.drawNode, xPath, "a", xmlNsA);
                    myValue = Common.XMLHelper.GetXmlStringOutByNode(gNode);
                    break;
                case "ER3D":    // 文字三维旋转
                    xPath = "wps:bodyPr/a:scene3d/a:camera";
                    gNode = Common.XMLHelper.GetSonNodeByXpath(curDrawing.drawNode, xPath, "a", xmlNsA, "wps", wpsNs);
                    myValue = Common.XMLHelper.GetXmlStringOutByNode(gNode);
                    break;
                case "SPLW":    // 形状线条粗细
                    xPath = "wps:spPr/a:ln|pic:spPr/a:ln";
                    gNode = Common.XMLHelper.GetSonNodeByXpath(curDrawing.drawNode, xPath, "a", xmlNsA, "wps", wpsNs, "pic", picNs);
                    myValue = Common.XMLHelper.GetTextAttrByNameAndNode(gNode, "w");
                    break;
                case "SPLL":    // 形状线条线型
                    xPath = "wps:spPr/a:ln/a:prstDash|pic:spPr/a:ln/a:prstDash";
                    gNode = Common.XMLHelper.GetSonNodeByXpath(curDrawing.drawNode, xPath, "a", xmlNsA, "wps", wpsNs, "pic", picNs);
                    myValue = Common.XMLHelper.GetTextAttrByNameAndNode(gNode, "val");
                    // A line without prstDash is reported as "solid".
                    if (Common.XMLHelper.ResultIsNULL(myValue)) myValue = "solid";
                    break;
                case "SPLF":    // 形状线条颜色值
                    xPath = "wps:spPr/a:ln/a:solidFill/a:*[contains(name(),'Clr')]|pic:spPr/a:ln/a:solidFill/a:*[contains(name(),'Clr')]";
                    gNode = Common.XMLHelper.GetSonNodeByXpath(curDrawing.drawNode, xPath, "a", xmlNsA, "wps", wpsNs, "pic", picNs);
                    myValue = Common.XMLHelper.GetTextAttrByNameAndNode(gNode, "val");
                    break;
                case "SPLC":    // 形状线条颜色
                    xPath = "wps:spPr/a:ln/a:solidFill|pic:spPr/a:ln/a:solidFill";
                    gNode = Common.XMLHelper.GetSonNodeByXpath(curDrawing.drawNode, xPath, "a", xmlNsA, "wps", wpsNs, "pic", picNs);
                    myValue = Common.XMLHelper.GetXmlStringOutByNode(gNode);
                    break;
                case "SRLW":    // 文字轮廓粗细
                    xPath = "w14:textOutline";
                    gNode = Common.XMLHelper.GetSonNodeByXpath(curDrawing.drawNode, xPath, "w", xmlNsDef, "w14", w14Ns);
                    myValue = Common.XMLHelper.GetTextAttrByNameAndNode(gNode, "w14:w");
                    break;
                case "SRLL":    // 文字轮廓线型
                    xPath = "w14:textOutline/w14:prstDash";
                    gNode = Common.XMLHelper.GetSonNodeByXpath(curDrawing.drawNode, xPath, "w", xmlNsDef, "w14", w14Ns);
                    myValue = Common.XMLHelper.GetTextAttrByNameAndNode(gNode, "w14:val");
                    break;
                case "SRLF":    // 文字轮廓颜色值
                    xPath = "w14:textOutline/w14:solidFill/w14:*[contains(name(),'Clr')]";
                    gNode = Common.XMLHelper.GetSonNodeByXpath(curDrawing.drawNode, xPath, "w14", w14Ns);
                    myValue = Common.XMLHelper.GetTextAttrByNameAndNode(gNode, "w14:val");
                    break;
                case "SRLC":    // 文字轮廓颜色
                    xPath = "w14:textOutline/w14:solidFill";
                    gNode = Common.XMLHelper.GetSonNodeByXpath(curDrawing.drawNode, xPath, "w14", w14Ns);
                    myValue = Common.XMLHelper.GetXmlStringOutByNode(gNode);
                    break;
                case "SPSI":    // 形状是否有轮廓线
                    xPath = "wp:" + curDrawing.drawAnchorType + "/a:graphic/a:graphicData/wps:wsp/wps:spPr/a:ln/a:noFill";
                    gNode = Common.XMLHelper.GetSonNodeByXpath(curDrawing.drawNode, xPath, "wp", wpDrawingNs, "a", xmlNsA, "wps", wpsNs);
                    // Inverted flag: "1" when the outline has no a:noFill, i.e. a visible line,
                    // "0" when noFill is present; SPSH applies the same rule to the shape fill.
                    myValue = (gNode == null) ? "1" : "0";
                    break;
                case "SPSH":    // 形状是否有填充
                    xPath = "a:graphic/a:graphicData/wps:wsp/wps:spPr/a:noFill";
                    gNode = Common.XMLHelper.GetSonNodeByXpath(curDrawing.drawNode, xPath, "wp", wpDrawingNs, "a", xmlNsA, "wps", wpsNs);
                    myValue = (gNode == null) ? "1" : "0";
                    break;
                default:
                    // Sentinel marking an unrecognised code so the PF/FT fallbacks below can claim
                    // it; any other unknown code returns this text unchanged.
                    myValue = "zxrdelseconditon";
                    break;
            }

            // PF codes not handled above read the w:pPr child of the drawing node itself.
            if (myValue == "zxrdelseconditon" && propertyname.Substring(0, 2) == "PF")
            {
                XmlNode pPrNode = Common.XMLHelper.GetSonNodeByXpath(curDrawing.drawNode, "w:pPr", "w", xmlNsDef, "0", "0", "0", "0");
                myValue = this.GetParaValue(pPrNode, propertyname);
            }
            if (myValue == "zxrdelseconditon" && propertyname.Substring(0, 2) == "FT")
            {
                // FT codes use the rPr of the first run holding w:t under the drawing node,
                // falling back to w:pPr/w:rPr when there is none.
                XmlNode rPrNode = Common.XMLHelper.GetSonNodeByXpath(curDrawing.drawNode, "w:r/w:t", "w", xmlNsDef, "0", "0", "0", "0");
                if (rPrNode == null)
                {
                    gNode = Common.XMLHelper.GetSonNodeByXpath(curDrawing.drawNode, @"w:pPr/w:rPr", "w", xmlNsDef, "0", "0", "0", "0");
                }
                else
                {
                    gNode = Common.XMLHelper.GetChildNodeByName(rPrNode.ParentNode, "rPr");
                }
                myValue = this.GetFontValue(gNode, propertyname);
            }
            return myValue;
        }

        /// <summary>
        /// 获取段落对应的图形属性
        /// </summary>
        /// <param name="parYuanRange">位置+|+参数1｜参数2</param>
        /// <param name="propertyname0">属性参数，目前可能是："SIZE"（取得图片大小信息K：尺寸）；"PANO"（获取图片的段落号）；"SPTP"（获图片的左边距值P：位置）；"COLO"（获取图片颜色）；"EXIS"（返回1代表此wps存在了）</param>
        /// <returns></returns>
        private string GetUserValue(string parYuanRange, string propertyname0)
        {
            // Central dispatcher. parYuanRange is "rangeType|preText": the first four letters of
            // rangeType pick the handler, its characters 4-6 give paraNo, and anything after
            // character 7 is handler-specific. E.g. "PATX012|" targets paragraph 12, while
            // "PATX998Summary" searches for "Summary".
            string myValue = "NONEMyValue";

            string rangeType = Common.StringOper.GetLeftStr(parYuanRange.Trim(), "|");
            string preText = Common.StringOper.GetRightStrDel(parYuanRange.Trim(), "|");
            // preNum is parsed before any quotes are stripped below; a preText that is digits
            // wrapped in double quotes is then unwrapped to the bare digits.
            int preNum = Common.StringOper.ObjectToInt(preText);
            if (preText.Length > 2 &&Common.StringOper.GetLeftStr(preText, 1) == "\""
                && Common.StringOper.GetRightStr(preText, 1) == "\"")
            {
                string qqq = preText.Substring(1, preText.Length - 2);
                if (Common.DataValidate.IsNumber(qqq)) preText = qqq;
            }

            string propertyname = propertyname0.Trim().ToUpper();
            // Ranges shorter than four characters cannot name a handler and return "NONEMyValue".
            if (rangeType.Length < 4) return myValue;
            string rangeType4 = rangeType.Substring(0, 4).ToUpper();
            int paraNo = 1;
            // Characters 4-6 are parsed as one number, so "PATX012" gives 12; a rangeType shorter
            // than 7 keeps paraNo 1.
            if (rangeType.Length >= 7) paraNo = Common.StringOper.ObjectToInt(rangeType.Substring(4, 3));
            string longPath = zipFilePath + @"word/document.xml";
            string paraText = "";
            string xPath;
            XmlNode outerNode = null;
            switch (rangeType4)
            {
                case "PATX":    // 段落文字  |文件名|段落号（如果为零则自动为1）|属性参数（"TEXT"（取得段内文字））
                case "PAPF":    // 段落格式  |文件名|段落号（如果为零则自动为1）|属性参数（"PFLI"（段落左缩进字符）、"PFRI"（段落右缩进值））
                    // Paragraph numbers are 1-based over the kept body paragraphs, TOC entries
                    // excluded. Values from 900 up are search modes, not positions; anything else
                    // past the count gives "OVERPARA".
                    if (paraNo <= 0) paraNo = 1;
                    if (paraNo > this.paragraphs.Length && paraNo < 900)
                    {
                        return "OVERPARA";
                    }

                    if (paraNo >= 900) // 如果paraNo=998时直接取最近的内容理想段落
                    {
                        // In search mode the text after character 7 is the search key.
                        paraText = rangeType.Substring(7);
                        if (!(paraText.Length > 0))
                        {
                            return "NoWord";
                        }
                        // The 0-based index from GetParaNoByText plus 1; a miss also lands on
                        // paragraph 1.
                        int tNearPara = this.GetParaNoByText(paraText, this.paragraphs) + 1;

                        // 997 with TEXT or CHAR returns up to 100 characters starting at the key,
                        // searched in the joined text of the matched paragraph and every later
                        // one. E.g. key found at offset 4 in 50 characters gives Substring(4, 46);
                        // a miss leaves "NONEMyValue".
                        if (paraNo == 997 && (propertyname == "TEXT" || propertyname == "CHAR"))
                        {
                            StringBuilder tTexts = new StringBuilder();
                            for (int t = tNearPara - 1; t < this.paragraphs.Length; t++)
                            {
                                tTexts.Append(this.paragraphs[t].paraText);
                            }
                            int tPos = tTexts.ToString().IndexOf(paraText, StringComparison.OrdinalIgnoreCase);
                            if (tPos < 0) break;
                            int tLen = tTexts.ToString().Length - tPos;
                            if (tLen > 100) tLen = 100;
                            myValue = tTexts.ToString().Substring(tPos, tLen);
                            break;
                        }
                        
                        // 998 moves to the next paragraph whose trimmed text is not empty, "<br>"
                        // or "<t>"; running off the end, or landing past the count, gives the last
                        // paragraph.
                        if (paraNo == 998)
                        { // 下段非空段落
                            int j = tNearPara;
                            while (true)
                            {
                                j++;
                                if (j > this.paragraphs.Length) break;
                                if (this.paragraphs[j - 1].paraText.Trim() != ""
                                        && this.paragraphs[j - 1].paraText.Trim() != "<br>"
                                        && this.paragraphs[j - 1].paraText.Trim() != "<t>") break;
                            }
                            tNearPara = j;
                            if (tNearPara >= this.paragraphs.Length)
                            {
                                tNearPara = this.paragraphs.Length;
                            }
                        }
                        // 992 takes the following paragraph, clamped to the last.
                        if (paraNo == 992)
                        { // 下段
                            tNearPara = tNearPara + 1;
                            if (tNearPara >= this.paragraphs.Length)
                            {
                                tNearPara = this.paragraphs.Length;
                            }
                        }
                        // 994 moves back to the previous non-empty paragraph by the same test,
                        // never below paragraph 1.
                        if (paraNo == 994)
                        { // 上段非空段落
                            int j = tNearPara;
                            while (true)
                            {
                                j--;
                                if (j < 1) break;
                                if (this.paragraphs[j - 1].paraText.Trim() != ""
                                        && this.paragraphs[j - 1].paraText.Trim() != "<br>"
                                        && this.paragraphs[j - 1].paraText.Trim() != "<t>") break;
                            }
                            tNearPara = j;
                            if (tNearPara <= 0)
                            {
                                tNearPara = 1;
                            }
                        }
                        // 991 takes the preceding paragraph, never below 1. Any other value from
                        // 900 up uses the matched paragraph itself.
                        if (paraNo == 991)
                        { // 上段
                            tNearPara = tNearPara - 1;
                            if (tNearPara <= 0)
                            {
                                tNearPara = 1;
                            }
                        }


                        paraNo = tNearPara;
                    }
                    // 取得属性信息
                    if (propertyname == "PFNO") return paraNo.ToString();
                    // PFNO just above returns the resolved number itself; TEXT returns the stored
                    // paragraph text, and CHAR passes it through getPurlText to drop anything
                    // between angle brackets.
                    if (propertyname == "TEXT") return this.paragraphs[paraNo - 1].paraText;
                    if (propertyname == "CHAR") // 无格式文本
                    {
                        return this.getPurlText(this.paragraphs[paraNo - 1].paraText);
                    }

                    // 取得节点路径
                    if (propertyname == "PFSN") return Common.XMLHelper.getXpathByNode(this.paragraphs[paraNo - 1].paraNode);

                    // From here paraNo is 1-based, so the array index is paraNo-1.
                    XmlNode sNode = this.paragraphs[paraNo - 1].paraNode; // 此处计数节点的值

                    // 返回段落的xml
                    if (propertyname == "TXML")
                    {
                        // TXML appends the XML of the paragraph's style, fetched by recursing with
                        // "STYL" plus the style's display name, after the paragraph's own XML;
                        // "NoStyler" means no style and nothing is appended.
                        string styleNo = this.GetParaValue(Common.XMLHelper.GetChildNodeByName(sNode, "pPr"), "PFST");
                        if (styleNo != "NoStyler")
                        {
                            paraText = this.GetUserValue("STYL" + styleNo, "TXML");
                        }
                        else paraText = "";
                        return this.GetXmlOuterValue(sNode, preText) + paraText;
                    }

                    // 取得字体属性  参数为数字时：取段落第几个字符的属性
                    if (preNum > 0 && propertyname.Substring(0, 2) == "FT")
                    {
                        // A numeric preText selects the character position whose run supplies the
                        // font; a non-numeric preText selects the run containing that text.
                        myValue = this.GetWordsValueByNo(paraNo, preNum, propertyname);
                        break;
                    }

                    // 查找文字并返回属性
                    if (preText != "" && propertyname.Substring(0, 2) == "FT")
                    {
                        myValue = this.GetWordsValueByWords(paraNo, preText, propertyname);
                        break;
                    }

                    // 取得段落XML文本信息
                    if (propertyname.Substring(0, 2) == "PF")
                    {
                        // The whole w:p is passed too, so frame codes (PFX*) still work when the
                        // paragraph has no w:pPr.
                        XmlNode pPrNode = Common.XMLHelper.GetChildNodeByName(sNode, "pPr");
                        myValue = this.GetParaValue(pPrNode, propertyname, sNode);
                    }
                    else if (propertyname.Substring(0, 2) == "FT")
                    {
                        // FT without preText uses the first run with non-blank text, falling back
                        // to the paragraph mark's w:pPr/w:rPr when every run is blank.
                        XmlNode rPrNode = Common.XMLHelper.GetSonNodeByXpath(sNode, "w:r/w:t[normalize-space(text())!='']", "w", xmlNsDef, "0", "0", "0", "0");
                        if (rPrNode == null)
                        {
                            sNode = Common.XMLHelper.GetSonNodeByXpath(sNode, @"w:pPr/w:rPr", "w", xmlNsDef, "0", "0", "0", "0");
                        }
                        else
                        {
                            sNode = Common.XMLHelper.GetChildNodeByName(rPrNode.ParentNode, "rPr");
                        }
                        myValue = this.GetFontValue(sNode, propertyname);
                    }

                    break;
                case "DOCX":    // 文档公共属性  |文件名|参数名 "TXML" 段落XML，"TEXT" 不考虑xml属性的原始文本  STBG 文档背景图. STDO 文档视图
                    if (propertyname == "TXML") // 取得xml文本
                    {
                        // TXML returns the w:document element through GetXmlOuterValue, with
                        // preText forwarded as its path argument.
                        outerNode = Common.XMLHelper.GetXmlNodeByXpath(longPath, "w:document", "w", xmlNsDef, "0", "0", "0", "0");
                        return this.GetXmlOuterValue(outerNode, preText);
                    }

                    if (propertyname == "TAML")
                    {
                        // TAML turns preText into a descendant search: leading slashes are
                        // stripped and "//" prepended, so "w:body/w:tbl" becomes "//w:body/w:tbl".
                        // The same string is then passed as GetXmlOuterValue's path.
                        preText = "//" + Common.StringOper.DelLeftChar(preText, '/');
                        outerNode = Common.XMLHelper.GetXmlNodeByXpath(longPath, preText, "w", xmlNsDef, "0", "0", "0", "0");
                        return this.GetXmlOuterValue(outerNode, preText);
                    }

                    // 文档公共属性信息
                    myValue = this.GetDocValue(propertyname, preText);

                    break;
                case "FOOT":    // 页脚属性   |文件名|属性参数（Foot_1_Text.txt：第一节段落文字； Foot_0_Text.txt：第一节类型为EVEN时内容；Foot_0_JiBie.txt：封面机密级别）
                case "FOO1":    // 节偏移类型页脚第1页   |文件名|属性参数
                case "FOO2":    // 节偏移类型页脚偶数页   |文件名|属性参数
                case "FOO3":    // 节偏移类型页脚第3页   |文件名|属性参数
                case "FOO4":    // 节偏移类型页脚第4页   |文件名|属性参数
                case "FOO5":    // 节偏移类型页脚第5页   |文件名|属性参数
                case "FOO6":    // 节偏移类型页脚第6页   |文件名|属性参数
                case "FOO7":    // 节偏移类型页脚第7页   |文件名|属性参数
                case "FOO8":    // 节偏移类型页脚第8页   |文件名|属性参数
                case "FOO9":    // 节偏移类型页脚第9页   |文件名|属性参数
                case "HEAD":    // 页眉属性   |文件名|属性参数（"LINK_NO"则不显示）
                case "HEA1":    // 节偏移类型页眉第1页   |文件名|属性参数
                case "HEA2":    // 节偏移类型页眉偶数页   |文件名|属性参数
                case "HEA3":    // 节偏移类型页眉第3页   |文件名|属性参数
                case "HEA4":    // 节偏移类型页眉第4页   |文件名|属性参数
                case "HEA5":    // 节偏移类型页眉第5页   |文件名|属性参数
                case "HEA6":    // 节偏移类型页眉第6页   |文件名|属性参数
                case "HEA7":    // 节偏移类型页眉第7页   |文件名|属性参数
                case "HEA8":    // 节偏移类型页眉第8页   |文件名|属性参数
                case "HEA9":    // 节偏移类型页眉第9页   |文件名|属性参数

                    // The fourth character of the FOO/HEA code selects the section number, not a
                    // page; GetReference also reads character 4 of rangeType to pick the default,
                    // first-page or even-page reference.
                    myValue = this.GetReference(rangeType, rangeType4, propertyname, preText);
                    break;
                case "SHAP":    // 正文形状属性   |图形选择方式（A图片名 B图名 C图形id D不在图形id里的 F图形大小 K设定宽高 其它为图形序号）|属性参数
                    // Drawings are built once per opened file; FileOpen clears docDrawings so a
                    // new document never reuses them.
                    if (this.docDrawings == null) this.docDrawings = this.GetDrawings(this.zipFilePath + @"word/document.xml");
                    if (this.docDrawings == null) return "NoDrwingS";
                    Drawing curDrawing;
                    // Character 4 chooses the selector: A picture name, B drawing name, C id, D
                    // first id not in a list, F size text, K set width or height; the rest of
                    // rangeType is its argument. Otherwise LIST dumps all drawings, and any other
                    // form uses paraNo as a 1-based drawing position, e.g. "SHAP002" is the second
                    // drawing.
                    if (rangeType.Substring(4, 1) == "A")
                    {
                        curDrawing = GetDrawingByPicName(rangeType.Substring(5), this.docDrawings);
                    }
                    else if (rangeType.Substring(4, 1) == "B")
                    {
                        curDrawing = GetDrawingByDrName(rangeType.Substring(5), this.docDrawings);
                    }
                    else if (rangeType.Substring(4, 1) == "C")
                    {
                        curDrawing = GetDrawingById(Common.StringOper.ObjectToInt(rangeType.Substring(5)), this.docDrawings);
                    }
                    else if (rangeType.Substring(4, 1) == "D")
                    {
                        curDrawing = GetDrawingByNotId(rangeType.Substring(5), this.docDrawings);
                    }
                    else if (rangeType.Substring(4, 1) == "F")
                    {
                        curDrawing = GetDrawingBySize(rangeType.Substring(5), this.docDrawings);
                    }
                    else if (rangeType.Substring(4, 1) == "K")
                    {
                        curDrawing = GetDrawingBySetSize(rangeType.Substring(5), this.docDrawings);
                    }
                    else if (propertyname == "LIST")
                    {
                        // Each LIST entry is "n-id<id>-nm<name>-pic<picname>-wt<wrap>=", with both
                        // names shortened by GetRightStr.
                        StringBuilder tList = new StringBuilder();
                        for (int i = 0; i < this.docDrawings.Length; i++)
                        {
                            tList.Append(i + 1);
                            tList.Append("-id");
                            tList.Append(this.docDrawings[i].drawId);
                            tList.Append("-nm");
                            tList.Append(Common.StringOper.GetRightStr(this.docDrawings[i].drawName, 20));
                            tList.Append("-pic");
                            tList.Append(Common.StringOper.GetRightStr(this.docDrawings[i].drawPicName, 20));
                            tList.Append("-wt");
                            tList.Append(this.docDrawings[i].drawWrapType);
                            tList.Append("=");
                        }
                        return tList.ToString();
                    }
                    else
                    {
                        // A plain position past the drawing count yields null, which becomes
                        // "NoDrwing".
                        if (paraNo > this.docDrawings.Length) curDrawing = null;
                        else curDrawing = this.docDrawings[paraNo - 1];
                    }

                    if (curDrawing == null) return "NoDrwing";
                    myValue = this.GetDrawingValue(curDrawing, propertyname, preText);
                    break;
                case "PICT":    // 水印等图形的xml |序号|属性参数（"TXML"）
                    // TXML on PICT returns the n-th w:pict in document.xml when paraNo is 2 or
                    // more, else the first one; any other property returns the w:body XML. preText
                    // is forwarded as the sub-path.
                    if (propertyname == "TXML")
                    {
                        xPath = "//w:pict";
                        if (paraNo >= 2)
                        {
                            XmlNodeList pictNodes = Common.XMLHelper.GetXmlNodeListByXpath(longPath, xPath, "w", xmlNsDef, "0", "0", "0", "0");
                            // Fewer picts than paraNo gives a null node, passed on to
                            // GetXmlOuterValue.
                            if (pictNodes.Count >= paraNo)
                            {
                                outerNode = pictNodes[paraNo - 1];
                            }
                            else
                            {
                                outerNode = null;
                            }
                        }
                        else
                        {
                            outerNode = Common.XMLHelper.GetXmlNodeByXpath(longPath, xPath, "w", xmlNsDef, "0", "0", "0", "0");
                        }
                    }
                    else
                    {
                        xPath = "w:document/w:body";
                        outerNode = Common.XMLHelper.GetXmlNodeByXpath(longPath, xPath, "w", xmlNsDef, "0", "0", "0", "0");
                    }
                    myValue = this.GetXmlOuterValue(outerNode, preText);
                    break;
                case "STYL":    // 样式属性 |样式名|属性参数
                    // The style is found by the display name that follows "STYL" in rangeType. PF
                    // and FT codes read the style's pPr or rPr; TXML returns the whole w:style
                    // element.
                    XmlNode styleNode = this.GetStlyeNode(rangeType.Substring(4), propertyname);
                    if (propertyname.Substring(0, 2) == "PF")
                    {
                        myValue = this.GetParaValue(styleNode, propertyname);
                    }
                    if (propertyname.Substring(0, 2) == "FT")
                    {
                        myValue = this.GetFontValue(styleNode, propertyname);
                    }
                    if (propertyname.Substring(0, 4) == "TXML")
                    {
                        myValue = this.GetXmlOuterValue(styleNode, preText);
                    }
                    break;
                case "PAGE":    // 节属性   |文件名|节号|属性参数
                    // Sections are recomputed for every PAGE query. paraNo 996 switches to
                    // searching section text for the characters after position 7, the 0-based
                    // match plus 1 being the section number.
                    SectPr[] tSecPr = this.GetSectPr();
                    if (paraNo == 996)
                    { // 包含对应字符串的节
                        paraText = rangeType.Substring(7);
                        paraNo = this.GetSecNoByText(paraText, tSecPr) + 1;
                    }
                    if (paraNo <= 0) paraNo = 1;
                    SectPr secPr = new SectPr();
                    // A section number past the count returns "NoPage_sec" plus the number.
                    if (tSecPr.Length >= paraNo)
                    {
                        secPr = tSecPr[paraNo - 1];
                        myValue = this.GetPGSecValue(secPr, propertyname, paraNo, preText);
                    }
                    else
                    {
                        myValue = "NoPage_sec" + paraNo;
                        break;
                    }
                    break;
                case "CELL":    // 表格属性 |文件名|参数1（表格序号*100+行号）|参数2（列号）|属性参数（"CETB"（列值水平对齐方式）、"CETC"（列值的垂直对齐方式）、"CETW"（获取列宽）、"CEWS"（获取列宽度的类型固定宽度=dxa）、"CETH"（获取当前行的高度）、"CEHS"（获取当前行高度的类型exact）、"MERG"（是否列合并）、"MGST"（列合并的起始列））
                case "CEPF":    // 列段落格式 |文件名|参数1（表格序号*100+行号）|参数2（列号）|属性参数（"TEXT"（列内文字）、"PF*"（段落格式）、"FT*"（字体格式））
                case "TABL":    // 表格整体属性 |文件名|参数1（表格序号*100+行号）|参数2（列号）|属性参数
                    // paraNo packs table and row as table*100+row, and since it comes from three
                    // characters the table number is one digit: "CELL20305" gives paraNo 203, so
                    // table 2, row 3, and characters 7-8 give column 05. Only w:tbl elements
                    // directly under w:body are counted; a zero table, row or column becomes 1.
                    int tblNo = paraNo / 100;        // 表格序号
                    string preXmlPath = "w:document/w:body/w:tbl";
                    XmlNodeList tblNodes = Common.XMLHelper.GetXmlNodeListByXpath(longPath, preXmlPath, "w", xmlNsDef, "0", "0", "0", "0");
                    if (tblNo == 0) tblNo = 1;
                    // A table number past the count of body-level tables gives "NTBL".
                    if (tblNo > tblNodes.Count) return "NTBL";
                    int tRow = paraNo % 100;        // 行号
                    if (tRow <= 0) tRow = 1;
                    preXmlPath = "w:document/w:body/w:tbl[" + tblNo + "]";
                    // Without the two-digit column field the range is rejected.
                    if (rangeType.Length < 9) return "NTBL";
                    int tCel = Common.StringOper.ObjectToInt(rangeType.Substring(7, 2));
                    if (tCel <= 0) tCel = 1;
                    if (rangeType4 == "TABL")
                    {
                        // 获取表格总数
                        if (propertyname == "TBCT") return tblNodes.Count.ToString();
                        // TABL handles whole-table properties, except TBCT, the count of
                        // body-level tables.
                        return getTableVlaue(propertyname, preXmlPath, tblNo, tRow, tCel, preText);
                    }

                    // XPath positions are 1-based, matching the 1-based row and column numbers.
                    preXmlPath = preXmlPath + "/w:tr[" + tRow + "]/w:tc[" + tCel + "]";
                    XmlNode xcNode = Common.XMLHelper.GetXmlNodeByXpath(longPath, preXmlPath, "w", xmlNsDef, "0", "0", "0", "0");
                    // A missing row or cell at that position gives "NoCellNode".
                    if (xcNode == null) return "NoCellNode";
                    if (rangeType4 == "CELL")
                    {

                        outerNode = Common.XMLHelper.GetChildNodeByName(xcNode, "p");
                        // CELL TEXT reads only the first paragraph of the cell, flattened by
                        // Node2SingleText.
                        if (propertyname == "TEXT") return Common.XMLHelper.Node2SingleText(Common.XMLHelper.ReadNodeText(outerNode), 1);
                        // The original range is passed on so a missing cell border or margin can
                        // be retried at table level.
                        myValue = this.GetCellValue(xcNode, propertyname, preText, parYuanRange);

                    }
                    else
                    { // CEPF 列段落格式 |文件名|参数1（表格序号*100+行号）|参数2（列号段落号）|属性参数（）
                        // CEPF applies paragraph and font codes to the cell's first paragraph;
                        // "NoPara" when the cell has none.
                        outerNode = Common.XMLHelper.GetChildNodeByName(xcNode, "p");
                        if (outerNode == null) return "NoPara";
                        if (propertyname == "TEXT") return Common.XMLHelper.Node2SingleText(Common.XMLHelper.ReadNodeText(outerNode), 1);
                        if (propertyname.Substring(0, 2) == "PF")
                        {
                            XmlNode pPrNode = Common.XMLHelper.GetChildNodeByName(outerNode, "pPr");
                            myValue = this.GetParaValue(pPrNode, propertyname);
                        }
                        if (propertyname.Substring(0, 2) == "FT")
                        {
                            XmlNode rPrNode = Common.XMLHelper.GetSonNodeByXpath(outerNode, "w:r/w:t", "w", xmlNsDef, "0", "0", "0", "0");
                            if (rPrNode == null)
                            {
                                outerNode = Common.XMLHelper.GetSonNodeByXpath(outerNode, @"w:pPr/w:rPr", "w", xmlNsDef, "0", "0", "0", "0");
                            }
                            else
                            {
                                outerNode = Common.XMLHelper.GetChildNodeByName(rPrNode.ParentNode, "rPr");
                            }
                            myValue = this.GetFontValue(outerNode, propertyname);
                        }
                    }
                    break;
                case "SDTC":        // 目录段落   |文件名|目录段落号（如果为零则自动为1）|属性参数（"TEXT"（取得段内文字））
                    // Catalogue entries come from Getcatalogues, independent of the body paragraph
                    // array.
                    Paragraph[] tParas = this.Getcatalogues();
                    myValue = "NoSDTValue";
                    if (tParas == null || tParas.Length == 0)
                    {
                        return myValue;
                    }

                    // paraNo is clamped into 1..count, so out-of-range requests return the first
                    // or last TOC entry.
                    if (paraNo <= 0) paraNo = 1;
                    if (paraNo >= tParas.Length) paraNo = tParas.Length;
                    // 取得属性
                    if (propertyname == "TEXT") return tParas[paraNo - 1].paraText;

                    // 返回段落的xml
                    if (propertyname == "TXML") return this.GetXmlOuterValue(tParas[paraNo - 1].paraNode, preText);

                    // Other codes pass the w:p node itself, not its pPr, to GetParaValue.
                    myValue = this.GetParaValue(tParas[paraNo - 1].paraNode, propertyname);

                    break;
                case "FILE":    // 文件属性   |文件（JPG格式的图片）|属性参数（MD5码、大小（返回值的单位是字节KB））
                    CheckFile chkFile = new CheckFile();
                    // FILE and PATH hand the whole unparsed range to CheckFile.
                    myValue = chkFile.TestFile(parYuanRange, propertyname);
                    break;
                case "PATH":    // 文件属性   |文件（JPG格式的图片）|属性参数（MD5码、大小（返回值的单位是字节KB））
                    CheckFile chkPath = new CheckFile();
                    myValue = chkPath.TestPath(parYuanRange, propertyname);
                    break;
                case "ZIPF":    // ZIP包内文件属性   |文件（名称|类型内部文件路径）|属性参数（％5:内容MD5,％6:文件属性，无则返回“NoMyProp”  格式为“属性名:属性值”，属性名等同文件名，属性值取“，”前的值|,END／NOEND）
                    // preText up to "[" is a part path relative to the unpacked folder; the part
                    // is read as GB2312 text and CheckFile.getMyValue extracts the value. A
                    // missing part returns "NO_" plus its full path.
                    string inFileType = Common.StringOper.GetLeftStr(preText, @"[");
                    string inFilePath = zipFilePath + inFileType;

                    if (!File.Exists(inFilePath)) return "NO_" + inFilePath;
                    string fileValue = Common.FileSystemOperation.ReadMultiFileToStr(inFilePath, "GB2312", "");
                    // 读取文件并获取信息
                    myValue = CheckFile.getMyValue(fileValue, preText, propertyname);

                    break;
                default:
                    break;
            }

            return myValue;
        }

        /// <summary>
        /// 按文字来获取字体样式
        /// </summary>
        /// <param name="trueParaNo">段落号（从1开始）</param>
        /// <param name="tmpWords0">命中文字（可用[n]前缀指定第几次出现）</param>
        /// <param name="propertyname">返回指定属性值</param>
        /// <returns></returns>
        private string GetWordsValueByWords(int trueParaNo, string tmpWords0, string propertyname)
        {
            // Finds the run holding given text in paragraph trueParaNo and returns its font
            // property. The paragraph text is read with "|" between pieces and split back into a
            // list; a "[n]" prefix picks the n-th piece containing the text, e.g. "[2]abc" means
            // the second piece that contains "abc".
            string myValue = "NoFindWordsV";
            XmlNode gNode = this.paragraphs[trueParaNo - 1].paraNode;
            string tmpString = Common.XMLHelper.ReadNodeText(gNode, "|");
            // Blank paragraph text gives "NoWords".
            if ((tmpString ?? "").TrimEnd() == "")
            {
                return "NoWords";
            }

            List<string> tmpWordList = Common.StringOper.StrToList(tmpString, 0, '|');

            string tmpWords = tmpWords0;
            int sameOrder = 1;
            int tNoth = 0;
            if (tmpWords0.IndexOf("[") >= 0 && tmpWords0.IndexOf("]") >= 0)
            {
                sameOrder = Common.StringOper.ObjectToInt(Common.StringOper.GetMidStr(tmpWords0, "[", "]"));
                tmpWords = Common.StringOper.GetRightStr(tmpWords0, "]");
            }
            int tLen = tmpWords.Length;
            int posWord = -1;


            // Only the outer ends are trimmed, so leading and trailing spaces of the paragraph do
            // not block a match.
            tmpWordList[0] = tmpWordList[0].TrimStart();
            tmpWordList[tmpWordList.Count - 1] = tmpWordList[tmpWordList.Count - 1].TrimEnd();
            // First pass: a single piece containing the text. On a hit the piece and its
            // neighbours are written to txtbywd.txt as "prev[piece]next", a relative file name.
            for (int i = 0; i < tmpWordList.Count; i++)
            {
                if (tmpWordList[i].IndexOf(tmpWords) >= 0)
                {
                    tNoth++;
                    if (tNoth == sameOrder)
                    {
                        string aaa = tmpWordList[i];
                        if (i > 0) aaa = tmpWordList[i - 1] + "[" + aaa;
                        if (i < tmpWordList.Count - 1) aaa = aaa + "]" + tmpWordList[i + 1];
                        Common.FileSystemOperation.WriteFile("txtbywd.txt", aaa, "GB2312");
                        posWord = i;
                        i = tmpWordList.Count + 2;
                        break;
                    }
                }
            }

            //  合并前几个看看有没有
            string preWords = "";
            if (posWord < 0)
            {
                for (int i = 0; i < tmpWordList.Count; i++)
                {
                    // Second pass, for text spanning pieces: from each start i, pieces are joined
                    // until the joined length reaches the text length, then tested. E.g. pieces
                    // "ab", "cd", "ef" and text "bcd": at i=0 the join is "abcd", which contains
                    // it, so posWord=0. Starts whose piece begins with "<br>" are passed over.
                    for (int j = i; preWords.Length < tLen && j < tmpWordList.Count; j++)
                    {
                        preWords = preWords + tmpWordList[j];
                    }
                    if (tmpWordList[i].IndexOf(@"<br>") != 0 && preWords.IndexOf(tmpWords) >= 0)
                    {
                        posWord = i;
                        i = tmpWordList.Count + 2;
                        break;
                    }
                    else preWords = "";
                }
            }
            //  合并后边几个看看有没有
            if (posWord < 0)
            {
                preWords = "";
                posWord = -1;
                // Third pass: suffixes are built from the end backwards and the first start index
                // whose suffix contains the text is used.
                for (int i = tmpWordList.Count - 1; i >= 0; i--)
                {
                    preWords = tmpWordList[i] + preWords;
                    if (preWords.IndexOf(tmpWords) >= 0)
                    {
                        posWord = i;
                        i = -2;
                        break;
                    }
                }
            }

            // 没有找到相应的wss，返回代码
            if (posWord < 0)
                return "NOFind_Words";
            else
            {
                // 取得word的属性
                string svrValue = tmpWordList[posWord];
                // posWord, a piece index, serves as a lower bound on run position so the search
                // for a run whose w:t contains the piece begins near it; if none qualifies, any
                // run containing the piece is taken. XPathLiteral keeps quotes in the piece from
                // breaking the expression.
                string exePath = @".//w:r[position()>=" + posWord + @"]/w:t[contains(text()," + XPathLiteral(svrValue) + @")]";
                XmlNode curNode = Common.XMLHelper.GetSonNodeByXpath(gNode, exePath, "w", xmlNsDef, "0", "0", "0", "0");
                if (curNode == null)
                {
                    exePath = @".//w:r/w:t[contains(text()," + XPathLiteral(svrValue) + @")]";
                    curNode = Common.XMLHelper.GetSonNodeByXpath(gNode, exePath, "w", xmlNsDef, "0", "0", "0", "0");
                }
                if (curNode != null)
                {
                    curNode = Common.XMLHelper.GetChildNodeByName(curNode.ParentNode, "rPr");
                }
                else
                {
                    return "NOFindWords";
                }
                // A matched run without its own rPr falls back to the first rPr anywhere in the
                // paragraph.
                if (curNode == null)
                {
                    exePath = @".//w:rPr";
                    curNode = Common.XMLHelper.GetSonNodeByXpath(gNode, exePath, "w", xmlNsDef, "0", "0", "0", "0");
                }

                myValue = GetFontValue(curNode, propertyname);
                return myValue;
            }
        }
        /// <summary>
        /// 生成XPath字符串字面量
        /// </summary>
        private static string XPathLiteral(string value)
        {
            // Builds an XPath string literal. Without an apostrophe the value is single-quoted;
            // otherwise it is split at each apostrophe into concat(), e.g. a'b becomes
            // concat('a',"'",'b').
            if (value.IndexOf('\'') < 0) return "'" + value + "'";
            return "concat('" + value.Replace("'", "',\"'\",'") + "')";
        }
        /// <summary>
        /// 按顺序位置来获取字体样式
        /// </summary>
        /// <param name="trueParaNo">段落号（从1开始）</param>
        /// <param name="wordsNo">字符位置序号</param>
        /// <param name="propertyname">返回指定属性值</param>
        /// <returns></returns>
        private string GetWordsValueByNo(int trueParaNo, int wordsNo, string propertyname)
        {
            // Walks the paragraph's direct w:r children adding up text lengths and stops at the
            // first run whose running total reaches wordsNo. E.g. runs "abc" and "de" with wordsNo
            // 4: totals 3 then 5, so the second run's rPr is used. A position past the end leaves
            // a null node, and GetFontValue then returns "NONENormalFontValue". The chosen run's
            // text is written to txtbyno.txt.
            string myValue = "NoFindWordsN";
            XmlNode gNode = this.paragraphs[trueParaNo - 1].paraNode;
            XmlNodeList wNodeList = Common.XMLHelper.GetSonNodeListByXpath(gNode, "w:r", "w", xmlNsDef, "0", "0", "0", "0");
            string tmpWords;
            int wLen;
            int wPos = 0;
            XmlNode curNode = null;
            for (int i = 0; i < wNodeList.Count; i++)
            {
                tmpWords = Common.XMLHelper.ReadNodeText(wNodeList[i]);
                wLen = tmpWords.Length;
                wPos += wLen;

                if (wPos >= wordsNo)
                {
                    curNode = Common.XMLHelper.GetSonNodeByXpath(wNodeList[i], @"w:rPr", "w", xmlNsDef, "0", "0", "0", "0");
                    i = wNodeList.Count + 2;
                    Common.FileSystemOperation.WriteFile("txtbyno.txt", tmpWords, "GB2312");
                    break;
                }
            }
            myValue = GetFontValue(curNode, propertyname);
            return myValue;
        }
        #endregion // 形状部分
        #region 样式信息
        /// <summary>
        /// 根据样式名获取样式内容
        /// </summary>
        /// <param name="styleName">样式名称</param>
        /// <returns>样式内容</returns>
        private XmlNode GetStlyeNode(string styleName, string propertyname)
        {
            // Looks the style up by its display name (w:name/@w:val), not its styleId, and returns
            // its pPr for PF codes, its rPr for FT codes, or the w:style element otherwise.
            XmlNode rvNode = null;
            string stylesFile = this.zipFilePath + @"word/styles.xml";
            string xPath = @"w:styles/w:style/w:name[@w:val='" + styleName + "']";
            XmlNode stNode = Common.XMLHelper.GetXmlNodeByXpath(stylesFile, xPath, "w", xmlNsDef, "0", "0", "0", "0");
            // No style with that display name returns null, which the PF and FT readers turn into
            // their default texts.
            if (stNode == null) return rvNode;
            XmlNode stNode0 = stNode.ParentNode; // 段落标签
            rvNode = stNode0;
            if (propertyname.Substring(0, 2) == "PF") // 段落格式
            {
                rvNode = Common.XMLHelper.GetChildNodeByName(stNode0, "pPr");
            }
            if (propertyname.Substring(0, 2) == "FT") // 取得字体属性
            {
                rvNode = Common.XMLHelper.GetChildNodeByName(stNode0, "rPr");
            }

            return rvNode;
        }
        /// <summary>
        /// 获取样式段落的属性
        /// </summary>
        /// <param name="pPrNode">样式段落标签</param>
        /// <returns></returns>
        private string GetStyleParaValue(XmlNode pPrNode, string sonNodeName, string attr = "0")
        {
            // Three-step lookup for a paragraph property: the node itself, then the style named by
            // its pStyle, then one basedOn parent of that style. attr "0" treats sonNodeName as an
            // XPath evaluated to a string; otherwise it is a child element name and attr its
            // attribute. E.g. no w:ind here, none in the style either, basedOn style with w:left
            // 420: PFLI gives "420".
            string myValue = "NONENormalStylePara";
            if (attr == "0")
                myValue = Common.XMLHelper.GetSonStringByXpath(pPrNode, sonNodeName, "w", xmlNsDef, "0", "0", "0", "0");
            else
                myValue = Common.XMLHelper.GetTextChildNodeAttr(pPrNode, sonNodeName, attr);

            if (Common.XMLHelper.ResultIsNULL(myValue))// 应该为缺省值
            { // 读取样式
                // pStyle holds a style id, so this step looks the style up by w:styleId, unlike
                // GetStlyeNode, which matches display names.
                string pStyleName = Common.XMLHelper.GetTextChildNodeAttr(pPrNode, "pStyle", "w:val");
                string stylesFile = this.zipFilePath + @"word/styles.xml";
                string xPath = @"w:styles/w:style[@w:styleId='" + pStyleName + "']/w:pPr";
                if (Common.XMLHelper.ResultIsNULLOrSpace(pStyleName))
                {
                    // Without a pStyle, the style whose display name is Normal supplies the value.
                    xPath = @"w:styles/w:style[w:name/@w:val='Normal']/w:pPr";
                }
                XmlNode stNode = Common.XMLHelper.GetXmlNodeByXpath(stylesFile, xPath, "w", xmlNsDef, "0", "0", "0", "0");
                if (attr == "0")
                    myValue = Common.XMLHelper.GetSonStringByXpath(stNode, sonNodeName, "w", xmlNsDef, "0", "0", "0", "0");
                else
                    myValue = Common.XMLHelper.GetTextChildNodeAttr(stNode, sonNodeName, attr);
                if (Common.XMLHelper.ResultIsNULL(myValue))
                {// 看看有没有基于的方式  
                    // Only one basedOn level is followed.
                    xPath = @"w:styles/w:style[@w:styleId='" + pStyleName + "']/w:basedOn";
                    XmlNode baNode = Common.XMLHelper.GetXmlNodeByXpath(stylesFile, xPath, "w", xmlNsDef, "0", "0", "0", "0");
                    string baType = Common.XMLHelper.GetTextAttrByNameAndNode(baNode, "w:val");
                    xPath = @"w:styles/w:style[@w:styleId='" + baType + "']/w:pPr";
                    baNode = Common.XMLHelper.GetXmlNodeByXpath(stylesFile, xPath, "w", xmlNsDef, "0", "0", "0", "0");
                    if (attr == "0")
                        myValue = Common.XMLHelper.GetSonStringByXpath(baNode, sonNodeName, "w", xmlNsDef, "0", "0", "0", "0");
                    else
                        myValue = Common.XMLHelper.GetTextChildNodeAttr(baNode, sonNodeName, attr);
                }
            }
            return myValue;
        }

        /// <summary>
        /// 获取样式字体属性
        /// </summary>
        /// <param name="rPrfontNode">字体标签</param>
        /// <returns></returns>
        private string GetStyleFontValue(XmlNode rPrfontNode, string sonNodeName, string attr)
        {
            // Font counterpart of GetStyleParaValue: the direct rPr, then the paragraph style
            // found through the rPr's grandparent's w:pPr/w:pStyle (Normal when none), then one
            // basedOn level. attr "YesNo" is used by GetYesNo for toggle properties.
            string myValue = "NONENormalStyleFont";

            myValue = Common.XMLHelper.GetTextChildNodeAttr(rPrfontNode, sonNodeName, attr);

            if (Common.XMLHelper.ResultIsNULL(myValue))// 应该为缺省值
            { // 读取样式
                // For an rPr inside w:r, or inside w:pPr, the grandparent is the w:p that holds
                // the pStyle.
                XmlNode pPrStyleNode = rPrfontNode.ParentNode.ParentNode;
                string pStyleName = Common.XMLHelper.GetSonStringByXpath(pPrStyleNode, @"w:pPr/w:pStyle/@w:val", "w", xmlNsDef, "0", "0", "0", "0");

                string stylesFile = this.zipFilePath + @"word/styles.xml";
                string xPath = @"w:styles/w:style[@w:styleId='" + pStyleName + "']/w:rPr";
                if (Common.XMLHelper.ResultIsNULLOrSpace(pStyleName))
                {
                    xPath = @"w:styles/w:style[w:name/@w:val='Normal']/w:rPr";
                }
                XmlNode stNode = Common.XMLHelper.GetXmlNodeByXpath(stylesFile, xPath, "w", xmlNsDef, "0", "0", "0", "0");
                myValue = Common.XMLHelper.GetTextChildNodeAttr(stNode, sonNodeName, attr);
                // Toggle mode: when the style defines the element, any w:val other than "0" counts
                // as on and "1" is returned at once; when it does not, the text "NULL_" plus the
                // element name is set before the basedOn check.
                if (attr == "YesNo")
                {
                    XmlNode sonNode = Common.XMLHelper.GetChildNodeByName(stNode, sonNodeName);
                    if (sonNode == null)
                    {
                        myValue = "NULL_" + sonNodeName;
                    }
                    else
                    {
                        myValue = Common.XMLHelper.GetSonStringByXpath(stNode, "w:" + sonNodeName + "/@w:val", "w", xmlNsDef, "0", "0", "0", "0");
                        if (myValue != "0") myValue = "1";
                        return myValue;
                    }
                }
                if (Common.XMLHelper.ResultIsNULL(myValue))
                {// 看看有没有基于的方式  
                    xPath = @"w:styles/w:style[@w:styleId='" + pStyleName + "']/w:basedOn";
                    XmlNode baNode = Common.XMLHelper.GetXmlNodeByXpath(stylesFile, xPath, "w", xmlNsDef, "0", "0", "0", "0");
                    string baType = Common.XMLHelper.GetTextAttrByNameAndNode(baNode, "w:val");
                    xPath = @"w:styles/w:style[@w:styleId='" + baType + "']/w:rPr";
                    baNode = Common.XMLHelper.GetXmlNodeByXpath(stylesFile, xPath, "w", xmlNsDef, "0", "0", "0", "0");
                    myValue = Common.XMLHelper.GetTextChildNodeAttr(baNode, sonNodeName, attr);
                    // In the basedOn style a missing toggle element means off, "0"; a present one
                    // gives "1" unless its w:val is "0".
                    if (attr == "YesNo")
                    {
                        XmlNode sonNode = Common.XMLHelper.GetChildNodeByName(baNode, sonNodeName);
                        if (sonNode == null)
                        {
                            myValue = "0";
                        }
                        else
                        {
                            myValue = Common.XMLHelper.GetSonStringByXpath(baNode, "w:" + sonNodeName + "/@w:val", "w", xmlNsDef, "0", "0", "0", "0");
                            if (myValue != "0") myValue = "1";
                            return myValue;
                        }
                    }
                }
            }


            return myValue;
        }
        #endregion  // 样式信息

        /// <summary>
        /// 获取当前节点是否有自己的属性，没有返回1，有返回0
        /// </summary>
        /// <param name="rPrfontNode"></param>
        /// <param name="sonNodeName"></param>
        /// <returns></returns>
        private string GetYesNo(XmlNode rPrfontNode, string sonNodeName)
        {
            // Toggle reader for bold, italic and similar: a direct element gives "1" unless its
            // w:val is "0"; when the run has none, the style chain decides through
            // GetStyleFontValue in YesNo mode.
            string myValue;
            if (Common.XMLHelper.GetChildNodeByName(rPrfontNode, sonNodeName) == null)
            {
                // 当没有节点属性时还要区分样式并返回相应属性
                myValue = GetStyleFontValue(rPrfontNode, sonNodeName, "YesNo");
            }
            else
            {
                myValue = Common.XMLHelper.GetSonStringByXpath(rPrfontNode, "w:" + sonNodeName + "/@w:val", "w", xmlNsDef, "0", "0", "0", "0");
                if (myValue != "0") myValue = "1";
            }
            return myValue;
        }


        /// <summary>
        /// 返回当前节点的xml值
        /// </summary>
        /// <param name="parNode">上级</param>
        /// <param name="longPath">节点层次命名，节点间以“；”分隔</param>
        /// <returns></returns>
        private string GetXmlOuterValue(XmlNode parNode, string longPath)
        {
            // Delegates to CheckFile with the main w namespace bound.
            return CheckFile.GetXmlOuterValue(parNode, longPath, "w", xmlNsDef);
        }

        /// <summary>
        /// 返回给定的连续层次xml
        /// </summary>
        /// <param name="parNode">上级</param>
        /// <param name="longPath">节点层次命名，节点间以“；”分隔</param>
        /// <returns></returns>
        private string GetXmlInterValue(XmlNode parNode, string longPath)
        {
            // An empty path returns the whole node's XML. A path "xpath;a;b" of at least three
            // parts sends a and b as extra arguments to the helper; any other path is used whole
            // as the XPath, e.g. "w:commentRangeStart/@w:id" in PFMT.
            string curValue = "";
            if (longPath.Trim() == "")
            {
                curValue = Common.XMLHelper.GetXmlStringByNode(parNode);
            }
            else
            {
                List<string> surroundPara = Common.StringOper.StrToList(longPath, 0, ';');
                string omC1 = "0";
                string omC2 = "0";
                string xPath = longPath;
                if (surroundPara.Count >= 3)
                {
                    xPath = surroundPara[0];
                    omC1 = surroundPara[1];
                    omC2 = surroundPara[2];
                }
                curValue = Common.XMLHelper.GetSonStringByXpath(parNode, xPath, "w", xmlNsDef, omC1, omC2, "0", "0");
            }
            return curValue;
        }

        /// <summary>
        /// 取得字体属性值
        /// </summary>
        /// <param name="rPrfontNode">段落或者字体的标签</param>
        /// <param name="propertyname">属性参数</param>
        /// <returns></returns>
        private string GetFontValue(XmlNode rPrfontNode, string propertyname)
        {
            // Returns one run property by four-letter code, resolving most through the style
            // chain; a null node and any unlisted code both return "NONENormalFontValue".
            string myValue = "NONENormalFontValue"; // 表示对应的属性有缺省值，根据文件参数返回每个属性的缺省值
            if (rPrfontNode == null) return myValue; // 系统空
            XmlNode gNode = null;
            string xPath = "";
            string oNs = "http://schemas.microsoft.com/office/word/2010/wordml";
            switch (propertyname)
            {
                case "WORD":    // 获取相应字符的属性
                case "TEXT":    // 获取相应字符串的属性
                    // WORD and TEXT return the text of the rPr's parent, normally the run.
                    myValue = Common.XMLHelper.ReadNodeText(rPrfontNode.ParentNode);
                    break;
                case "FTEN":     // 英文字体名称
                    myValue = GetStyleFontValue(rPrfontNode, "rFonts", "w:ascii");
                    break;
                case "FTFN":    // 汉字字体名称
                    myValue = GetStyleFontValue(rPrfontNode, "rFonts", "w:eastAsia");
                    break;
                case "FTFZ":    // 字体名称  实际应该是换行后由系统自动调整没必要全记录
                    myValue = GetStyleFontValue(rPrfontNode, "rFonts", "w:eastAsia")
                        + GetStyleFontValue(rPrfontNode, "rFonts", "w:ascii");
                    break;
                case "FTFS":    // 字体大小
                    myValue = GetStyleFontValue(rPrfontNode, "sz", "w:val");
                    // A size or colour that ResultIsNULL counts as empty is reported as "normal";
                    // the underline, position and similar codes below substitute "normal" only for
                    // a null result.
                    if (Common.XMLHelper.ResultIsNULL(myValue)) return "normal";
                    break;
                case "FTFC":    // 获取字体颜色
                    myValue = GetStyleFontValue(rPrfontNode, "color", "w:val");
                    if (Common.XMLHelper.ResultIsNULL(myValue)) return "normal";
                    break;
                case "FTUN":     // 取下划线模式
                    myValue = GetStyleFontValue(rPrfontNode, "u", "w:val");
                    if (myValue == null) return "normal";
                    break;
                case "FTUC":    // 取下划线颜色
                    myValue = GetStyleFontValue(rPrfontNode, "u", "w:color");
                    if (myValue == null) return "normal";
                    break;
                case "FTFB":     // 粗体信息
                    myValue = GetYesNo(rPrfontNode, "b");
                    break;
                case "FTFA":     // 斜体信息
                    myValue = GetYesNo(rPrfontNode, "i");
                    break;
                case "FTFK":     // 删除线信息
                    myValue = GetYesNo(rPrfontNode, "strike");
                    break;
                case "FTFD":     // 双删除线信息
                    myValue = GetYesNo(rPrfontNode, "dstrike");
                    break;
                case "FTFO":     // 轮廓信息
                    myValue = GetYesNo(rPrfontNode, "outline");
                    break;
                case "FTFE":     // 浮雕信息
                    myValue = GetYesNo(rPrfontNode, "emboss");
                    break;
                case "FTFG":     // 印记信息
                    myValue = GetYesNo(rPrfontNode, "imprint");
                    break;
                case "FTFY":     // 阴影信息
                    myValue = GetYesNo(rPrfontNode, "shadow");
                    break;
                case "FTFP":     // 上标下标信息 superscript, baseline, subscript
                    myValue = GetStyleFontValue(rPrfontNode, "vertAlign", "w:val");
                    if (myValue == null) return "normal";
                    break;
                case "FTFJ":     // 字符间距信息
                    myValue = GetStyleFontValue(rPrfontNode, "spacing", "w:val");
                    if (myValue == null) return "normal";
                    break;
                case "FTPS":     // 基准线偏移信息
                    myValue = GetStyleFontValue(rPrfontNode, "position", "w:val");
                    if (myValue == null) return "normal";
                    break;
                case "FTSF":     // 水平缩放信息
                    myValue = GetStyleFontValue(rPrfontNode, "w", "w:val");
                    if (myValue == null) return "normal";
                    break;
                case "FTEM":     // 文字加重符
                    myValue = GetStyleFontValue(rPrfontNode, "em", "w:val");
                    if (myValue == "" || Common.XMLHelper.ResultIsNULL(myValue)) myValue = "normal";
                    break;
                case "FTBC":    // 底纹色
                    myValue = GetStyleFontValue(rPrfontNode, "shd", "w:fill");  // #D9E2F3
                    // Run shading falls back to the paragraph's shading: rPr to run to paragraph,
                    // then its pPr. "NULL_1" means no node above the run, "NULL_2" no pPr.
                    if (myValue == "" || Common.XMLHelper.ResultIsNULL(myValue))
                    {
                        gNode = rPrfontNode.ParentNode; // w:rPr 到 段落 标签
                        gNode = gNode.ParentNode; // w:p到 段落 标签
                        if (gNode == null) return "NULL_1";
                        gNode = Common.XMLHelper.GetChildNodeByName(gNode, "pPr");
                        if (gNode == null) return "NULL_2";
                        myValue = GetStyleFontValue(gNode, "shd", "w:fill");
                    }
                    break;
                case "FTBT":    // 文本突出显示 29--44
                    myValue = GetStyleFontValue(rPrfontNode, "highlight", "w:val");
                    break;
                case "HYTX":    // 超链接 
                case "FTHY":    // 超链接地址
                    // Only a run sitting directly inside w:hyperlink has a link; its r:id is
                    // resolved in document.xml.rels to the target. Any other run gives
                    // "NOhyperlink".
                    gNode = rPrfontNode.ParentNode.ParentNode;  // w:rPr -> w:r -> w:hyperlink
                    if (gNode.LocalName == "hyperlink")
                    {
                        string curHyID = Common.XMLHelper.GetTextAttrByNameAndNode(gNode, "r:id");
                        string wordFile = this.zipFilePath + @"word/document.xml";
                        string rFile = Common.FileSystemOperation.GetRelsFile(wordFile);
                        xPath = @"r:Relationships/r:Relationship[@Id='" + curHyID + "']/@Target";  // /r:Relationships/r:Relationship[@Id='rId87']/@Target
                        string hyValue = Common.XMLHelper.GetXmlNodeTextByXPath(rFile, xPath, "r", xmlNsPR);
                        myValue = hyValue;
                    }
                    else
                    {
                        myValue = "NOhyperlink";
                    }
                    break;
                case "FTNT":    // 脚注属性
                case "FTED":    // 尾注属性
                    string fnetWhich = "foot";
                    if (propertyname == "FTED") fnetWhich = "end";
                    // 存储在document.xml中的标签
                    gNode = rPrfontNode.ParentNode.PreviousSibling;
                    gNode = Common.XMLHelper.GetSonNodeByXpath(gNode, @".//w:" + fnetWhich + "noteReference", "w", xmlNsDef, "0", "0", "0", "0");
                    if (gNode == null)
                    {
                        gNode = rPrfontNode.ParentNode.ParentNode;
                    }
                    gNode = Common.XMLHelper.GetSonNodeByXpath(gNode, @".//w:" + fnetWhich + "noteReference", "w", xmlNsDef, "0", "0", "0", "0");
                    string fnetID = Common.XMLHelper.GetTextAttrByNameAndNode(gNode, "w:id");
                    // 脚注相应的word名据文件是否存在应该是footnotes.xml，读取其内容
                    string fnetFile = this.zipFilePath + @"word/" + fnetWhich + "notes.xml";
                    gNode = Common.XMLHelper.GetXmlNodeByXpath(fnetFile, @"w:" + fnetWhich + "notes/w:" + fnetWhich + "note[@w:id='" + fnetID + "']", "w", xmlNsDef, "0", "0", "0", "0");
                    myValue = Common.XMLHelper.GetXmlStringByNode(gNode) + Common.XMLHelper.ReadNodeText(gNode);
                    break;
                case "FTGF":    // 字体效果  渐变填充 查询节点需要前缀信息  文字填充效果

                    xPath = "w14:textFill/w14:gradFill";
                    // The w14 text-effect codes read children of the rPr directly, returning
                    // element XML or a w14 attribute; FTSO and FTSI share one shadow lookup.
                    gNode = Common.XMLHelper.GetSonNodeByXpath(rPrfontNode, xPath, "w14", oNs);
                    myValue = Common.XMLHelper.GetXmlStringOutByNode(gNode);
                    break;
                case "FTSO":    // 对象效果  阴影效果 外部
                case "FTSI":    // 对象效果  阴影效果 内部
                    xPath = "w14:shadow";
                    gNode = Common.XMLHelper.GetSonNodeByXpath(rPrfontNode, xPath, "w14", oNs);
                    myValue = Common.XMLHelper.GetXmlStringOutByNode(gNode);
                    break;
                case "FTER":    // 字体效果  映像 外部
                    xPath = "w14:reflection";
                    gNode = Common.XMLHelper.GetSonNodeByXpath(rPrfontNode, xPath, "w14", oNs);
                    myValue = Common.XMLHelper.GetXmlStringOutByNode(gNode);
                    break;
                case "FTGL":    // 字体效果  发光值
                    xPath = "w14:glow";
                    gNode = Common.XMLHelper.GetSonNodeByXpath(rPrfontNode, xPath, "w14", oNs);
                    myValue = Common.XMLHelper.GetXmlStringOutByNode(gNode);
                    break;
                case "FTLW":    // 字体效果  线条效果 粗细
                    xPath = "w14:textOutline";
                    gNode = Common.XMLHelper.GetSonNodeByXpath(rPrfontNode, xPath, "w14", oNs);
                    myValue = Common.XMLHelper.GetTextAttrByNameAndNode(gNode, "w14:w");
                    break;
                case "FTLL":    // 字体效果  线条效果 线型
                    xPath = "w14:textOutline/w14:prstDash";
                    gNode = Common.XMLHelper.GetSonNodeByXpath(rPrfontNode, xPath, "w14", oNs);
                    myValue = Common.XMLHelper.GetTextAttrByNameAndNode(gNode, "w14:val");
                    break;
                case "FTLF":    // 字体效果  线条效果 线色
                    xPath = "w14:textOutline/w14:solidFill/w14:*[contains(name(),'Clr')]";
                    gNode = Common.XMLHelper.GetSonNodeByXpath(rPrfontNode, xPath, "w14", oNs);
                    myValue = Common.XMLHelper.GetTextAttrByNameAndNode(gNode, "w14:val");
                    break;
                case "FTLC":    // 字体效果  线条效果 线色
                    xPath = "w14:textOutline/w14:solidFill";
                    gNode = Common.XMLHelper.GetSonNodeByXpath(rPrfontNode, xPath, "w14", oNs);
                    myValue = Common.XMLHelper.GetXmlStringOutByNode(gNode);
                    break;

            }
            return myValue;
        }

        /// <summary>
        /// 取得段落属性值
        /// </summary>
        /// <param name="pPrNode">节点标签</param>
        /// <param name="propertyname">属性参数</param>
        /// <returns>返回值</returns>
        private string GetParaValue(XmlNode pPrNode, string propertyname, XmlNode pNode = null)
        {
            // Returns one paragraph property by four-letter code. A null pPr returns the default
            // text, except that frame codes then work on the w:p passed in pNode; unlisted codes
            // also return "NONENormalParaValue".
            string myValue = "NONENormalParaValue"; // 表示对应的属性有缺省值，根据文件参数返回每个属性的缺省值
            if (pPrNode == null)
            {
                    if ((propertyname == "PFXA" || propertyname == "PFXN" || propertyname == "PFXS" || propertyname == "PFXB") && pNode != null)
                    {
                        pPrNode = pNode;
                    }
                    else
                    {
                        return myValue;
                    }
                
            }

            string xPath;
            string perHeight;
            string afterHeght;
            double perHgNum;
            double afbHgNum;
            string pStyleID;
            XmlNode gNode;
            XmlNode gNodeT;
            switch (propertyname)
            {
                case "PFLI":    // 左缩进值(负数)
                    myValue = GetStyleParaValue(pPrNode, "ind", "w:left");
                    break;
                case "PFLC":    // 左缩进字符数
                    myValue = GetStyleParaValue(pPrNode, "ind", "w:leftChars");
                    break;
                case "PFLA":    // 左缩进定义类型
                    // The "A" codes return both forms joined by "~", character-based value first:
                    // leftChars 200 and left 420 give "200~420".
                    myValue = GetStyleParaValue(pPrNode, "ind", "w:leftChars") + "~" + GetStyleParaValue(pPrNode, "ind", "w:left");
                    break;
                case "PFRI":    // 右缩进(负数)
                    myValue = GetStyleParaValue(pPrNode, "ind", "w:right");
                    break;
                case "PFRC":    // 右缩进字符数
                    myValue = GetStyleParaValue(pPrNode, "ind", "w:rightChars");
                    break;
                case "PFRA":    // 右缩进定义类型
                    myValue = GetStyleParaValue(pPrNode, "ind", "w:rightChars") + "~" + GetStyleParaValue(pPrNode, "ind", "w:right");
                    break;
                case "PFFI":    // 首行缩进值
                    myValue = GetStyleParaValue(pPrNode, "ind", "w:firstLine");
                    break;
                case "PFFC":    // 首行缩进字符
                    myValue = GetStyleParaValue(pPrNode, "ind", "w:firstLineChars");
                    break;
                case "PFFA":    // 首行缩进定义类型
                    myValue = GetStyleParaValue(pPrNode, "ind", "w:firstLineChars") + "~" + GetStyleParaValue(pPrNode, "ind", "w:firstLine");
                    break;
                case "PFXI":    // 悬挂缩进
                    myValue = GetStyleParaValue(pPrNode, "ind", "w:hanging");

                    break;
                case "PFXC":    // 悬挂缩进字符
                    myValue = GetStyleParaValue(pPrNode, "ind", "w:hangingChars");

                    break;
                case "PFBS":    // 段前间距
                    // Spacing before is taken in this order: own beforeLines times 3.12, own
                    // before as is, style beforeLines times 3.12, style before as is; e.g.
                    // beforeLines="100" gives "312". PFAS follows the same order for spacing
                    // after.
                    myValue = Common.XMLHelper.GetTextChildNodeAttr(pPrNode, "spacing", "w:beforeLines");
                    if (Common.XMLHelper.ResultIsNULL(myValue))
                    {// 获取文件同比字符计算字符数
                        myValue = Common.XMLHelper.GetTextChildNodeAttr(pPrNode, "spacing", "w:before");
                        if (Common.XMLHelper.ResultIsNULL(myValue))
                        {
                            myValue = GetStyleParaValue(pPrNode, "spacing", "w:beforeLines");
                            if (Common.XMLHelper.ResultIsNULL(myValue))
                            {
                                myValue = GetStyleParaValue(pPrNode, "spacing", "w:before");
                            }
                            else
                            {
                                // Only values from the Lines attributes are scaled by 3.12; plain
                                // before values are returned unscaled.
                                myValue = Convert.ToString(Common.StringOper.ObjectToInt(myValue) * 3.12);
                            }
                        }
                    }
                    else
                    {
                        myValue = Convert.ToString(Common.StringOper.ObjectToInt(myValue) * 3.12);
                    }
                    // An empty result from all four steps is reported as "0" so PFPA can add it.
                    if (Common.XMLHelper.ResultIsNULL(myValue)) myValue = "0";
                    break;
                case "PFAS":    // 段后间距
                    myValue = Common.XMLHelper.GetTextChildNodeAttr(pPrNode, "spacing", "w:afterLines");
                    if (Common.XMLHelper.ResultIsNULL(myValue))
                    {// 获取文件同比字符计算字符数
                        myValue = Common.XMLHelper.GetTextChildNodeAttr(pPrNode, "spacing", "w:after");
                        if (Common.XMLHelper.ResultIsNULL(myValue))
                        {
                            myValue = GetStyleParaValue(pPrNode, "spacing", "w:afterLines");
                            if (Common.XMLHelper.ResultIsNULL(myValue))
                            {
                                myValue = GetStyleParaValue(pPrNode, "spacing", "w:after");
                            }
                            else {
                                myValue = Convert.ToString(Common.StringOper.ObjectToInt(myValue) * 3.12);
                            
                            }
                        }
                    }
                    else {
                        myValue = Convert.ToString(Common.StringOper.ObjectToInt(myValue) * 3.12);
                     
                    }
                    if (Common.XMLHelper.ResultIsNULL(myValue)) myValue = "0";
                    break;
                case "PFPA":    // 段间距（不含首行）
                    // Sum of PFBS and PFAS as numbers, e.g. 312 and 0 give "312".
                    perHeight = GetParaValue(pPrNode, "PFBS");
                    afterHeght = GetParaValue(pPrNode, "PFAS");
                    perHgNum = Common.StringOper.ObjectToNum(perHeight);
                    afbHgNum = Common.StringOper.ObjectToNum(afterHeght);
                    perHgNum = (perHgNum + afbHgNum);
                    myValue = perHgNum.ToString();
                    break;
                case "PFLS":    // 行间距 总是取比例值
                    myValue = GetStyleParaValue(pPrNode, "spacing", "w:line");

                    break;
                case "PFHB":    // 段前分行 总是取比例值
                    myValue = GetStyleParaValue(pPrNode, "spacing", "w:beforeAutospacing");
                    break;
                case "PFHA":    // 段后分行 总是取比例值
                    myValue = GetStyleParaValue(pPrNode, "spacing", "w:afterAutospacing");
                    break;
                case "PFHL":    // 行间距定义类型
                    myValue = GetStyleParaValue(pPrNode, "spacing", "w:lineRule");

                    break;
                case "PFAL":    // 文本对齐类型值
                    myValue = GetStyleParaValue(pPrNode, "jc", "w:val");
                    break;
                case "PFHO":    // 大纲级别
                    myValue = GetStyleParaValue(pPrNode, "outlineLvl", "w:val");

                    break;
                case "PFHC":    // 孤行控制 如果没有返回值为零，有就是1
                    // These flags report only whether the element exists, "1" or "0"; any w:val on
                    // it is not read.
                    myValue = (Common.XMLHelper.GetChildNodeByName(pPrNode, "widowControl") == null) ? "0" : "1";
                    break;
                case "PFHN":    // 与下段同页 如果没有返回值为零，有就是1
                    myValue = (Common.XMLHelper.GetChildNodeByName(pPrNode, "keepNext") == null) ? "0" : "1";
                    break;
                case "PFHT":    // 段中不分页 如果没有返回值为零，有就是1
                    myValue = (Common.XMLHelper.GetChildNodeByName(pPrNode, "keepLines") == null) ? "0" : "1";
                    break;
                case "PFHP":    // 段前分页 如果没有返回值为零，有就是1
                    myValue = (Common.XMLHelper.GetChildNodeByName(pPrNode, "pageBreakBefore") == null) ? "0" : "1";
                    break;
                case "PFHQ":    // 取消行号 如果没有返回值为零，有就是1
                    myValue = (Common.XMLHelper.GetChildNodeByName(pPrNode, "suppressLineNumbers") == null) ? "0" : "1";
                    break;
                case "PFHH":    // 取消断字 如果没有返回值为零，有就是1
                    myValue = (Common.XMLHelper.GetChildNodeByName(pPrNode, "suppressAutoHyphens") == null) ? "0" : "1";
                    break;
                case "PFST":    // 段落样式名称
                    string styuleName = "NoStyler";
                    // Style id from pStyle, falling back to the rStyle in pPr/rPr when pStyle is
                    // null; the id is then mapped to the style's display name in styles.xml.
                    // "NoStyler" when neither exists.
                    string styleNo = Common.XMLHelper.GetTextChildNodeAttr(pPrNode, "pStyle", "w:val");
                    if (styleNo == null)
                    {
                        XmlNode rPrNode = Common.XMLHelper.GetSonNodeByXpath(pPrNode, @"w:rPr/w:rStyle", "w", xmlNsDef, "0", "0", "0", "0");
                        if (rPrNode == null) styleNo = "-1";
                        else
                        {
                            styleNo = Common.XMLHelper.GetTextAttrByNameAndNode(rPrNode, "w:val");
                            if (Common.XMLHelper.ResultIsNULL(styleNo))
                                styleNo = "-1";
                        }
                    }

                    if (styleNo != "-1")
                    {
                        string styleFile = this.zipFilePath + @"word/styles.xml";
                        xPath = @"w:styles/w:style[@w:styleId='" + styleNo + "']/w:name/@w:val";

                        styuleName = Common.XMLHelper.GetXmlNodeTextByXPath(styleFile, xPath, "w", xmlNsDef);
                    }
                    myValue = styuleName;
                    break;
                case "PFLG":
                case "PFLH":
                case "PFLM":
                case "PF1G":
                case "PF1H":
                case "PF1M":
                case "PF2G":
                case "PF2H":
                case "PF2M":
                    // Character 2 gives the numbering level (L for 0, or 1, 2) and character 3 the
                    // result: G "numFmt-start", H lvlText plus a converted form, M the whole w:lvl
                    // XML. The chain is numId, w:num, abstractNumId, then that abstract
                    // numbering's w:lvl; e.g. PF1G on a level with numFmt decimal and start 1
                    // gives "decimal-1".
                    string tPFC = propertyname.Substring(3, 1);
                    string tLevNo = propertyname.Substring(2, 1);
                    if (tLevNo == "L") tLevNo = "0";
                    // numId is read in the XPath mode of GetStyleParaValue, so it can also come
                    // from the paragraph style.
                    string omcir = GetStyleParaValue(pPrNode, "w:numPr/w:numId/@w:val", "0");
                    string numberFile = this.zipFilePath + @"word/numbering.xml";
                    xPath = @"w:numbering/w:num[@w:numId='" + omcir + @"']/w:abstractNumId/@w:val";
                    string abstractNoID = Common.XMLHelper.GetXmlNodeTextByXPath(
                        numberFile, xPath, "w", xmlNsDef);//  注意是从1开始
                    // Levels are matched by w:ilvl, so the level letter L maps to ilvl 0.
                    xPath = @"w:numbering/w:abstractNum[@w:abstractNumId='" + abstractNoID + @"']/w:lvl[@w:ilvl='" + tLevNo + @"']";
                    pPrNode = Common.XMLHelper.GetXmlNodeByXpath(numberFile, xPath, "w", xmlNsDef);
                    if (tPFC == "G")
                    {
                        myValue =
                            Common.XMLHelper.GetTextChildNodeAttr(pPrNode, "numFmt", "w:val") + "-" +
                            Common.XMLHelper.GetTextChildNodeAttr(pPrNode, "start", "w:val");
                    }
                    else if (tPFC == "H")
                    {
                        myValue = Common.XMLHelper.GetTextChildNodeAttr(pPrNode, "lvlText", "w:val");
                        if (!Common.XMLHelper.ResultIsNULL(myValue))
                            myValue = myValue + "-" + Common.StringOper.ObjectYoUTF8(myValue);
                    }
                    else if (tPFC == "M")
                    {
                        myValue = Common.XMLHelper.GetXmlStringByNode(pPrNode);
                    }

                    break;
                case "PFXA":    // 相关文字
                case "PFXN":    // 绕排栏宽占的行数
                case "PFXS":    // 与相邻段落的间距
                case "PFXB":    // 下沉设置
                    gNode = pPrNode;
                    xPath = @"w:framePr";
                    gNodeT = Common.XMLHelper.GetSonNodeByXpath(pPrNode, xPath, "w", xmlNsDef);
                    // A framePr missing here is looked for on the previous paragraph: directly
                    // when pPrNode is a w:p, or via its parent when it is a pPr. gNode follows
                    // whichever node held the frame, and PFXA returns that node's text.
                    if (gNodeT == null && pPrNode.Name == "w:p" && pPrNode.PreviousSibling != null)
                    {
                        gNodeT = Common.XMLHelper.GetSonNodeByXpath(pPrNode.PreviousSibling, xPath, "w", xmlNsDef);
                        gNode = pPrNode.PreviousSibling;
                    }
                      if (gNodeT == null && pPrNode.Name != "w:p" && pPrNode.ParentNode != null)
                        {
                            gNodeT = Common.XMLHelper.GetSonNodeByXpath(pPrNode.ParentNode.PreviousSibling, xPath, "w", xmlNsDef);
                            gNode = pPrNode.ParentNode.PreviousSibling;
                    
                    }
                    // No frame on either node gives "NOFramePr"; PFXS defaults to "0" and PFXB to
                    // "drop" when their attribute is missing.
                    if (gNodeT == null) return "NOFramePr";

                    if (propertyname == "PFXA")
                    {
                        myValue = Common.XMLHelper.ReadNodeText(gNode);
                    }
                    else if (propertyname == "PFXN")
                    {
                        myValue = Common.XMLHelper.GetTextAttrByNameAndNode(gNodeT, "w:lines");
                    }
                    else if (propertyname == "PFXS")
                    {
                        myValue = Common.XMLHelper.GetTextAttrByNameAndNode(gNodeT, "w:hSpace");
                        if (Common.XMLHelper.ResultIsNULL(myValue)) myValue = "0";
                    }
                    else if (propertyname == "PFXB")
                    {
                        myValue = Common.XMLHelper.GetTextAttrByNameAndNode(gNodeT, "w:dropCap");
                        if (Common.XMLHelper.ResultIsNULL(myValue)) myValue = "drop";
                    }
                    break;
                case "PFBL":    // 样式（value）  大小（sz 最大31）  颜色（color）  主题色（themeColor）  主题色阴影（themeShade）
                case "PFBT":    // 样式（value）  大小（sz 最大31）  颜色（color）  主题色（themeColor）  主题色阴影（themeShade）
                case "PFBR":    // 样式（value）  大小（sz 最大31）  颜色（color）  主题色（themeColor）  主题色阴影（themeShade）
                case "PFBB":    // 样式（value）  大小（sz 最大31）  颜色（color）  主题色（themeColor）  主题色阴影（themeShade）
                    string tFx = "left";
                    StringBuilder tSts = new StringBuilder();
                    if (propertyname == "PFBT") tFx = "top";
                    if (propertyname == "PFBR") tFx = "right";
                    if (propertyname == "PFBB") tFx = "bottom";
                    // Border codes return "L<val>-S<sz>-C<color>-T<themeColor>-H<themeShade>" for
                    // one side of w:pBdr, e.g. "Lsingle-S4-Cauto-Ttext1-H80".
                    xPath = "w:pBdr/w:" + tFx;
                    XmlNode tdrPrNode = Common.XMLHelper.GetSonNodeByXpath(pPrNode, xPath, "w", xmlNsDef);
                    tFx = Common.XMLHelper.GetTextAttrByNameAndNode(tdrPrNode, "w:val");
                    tSts.Append("L");
                    tSts.Append(tFx);
                    tFx = Common.XMLHelper.GetTextAttrByNameAndNode(tdrPrNode, "w:sz");
                    tSts.Append("-S");
                    tSts.Append(tFx);
                    tFx = Common.XMLHelper.GetTextAttrByNameAndNode(tdrPrNode, "w:color");
                    tSts.Append("-C");
                    tSts.Append(tFx);
                    tFx = Common.XMLHelper.GetTextAttrByNameAndNode(tdrPrNode, "w:themeColor");
                    tSts.Append("-T");
                    tSts.Append(tFx);
                    tFx = Common.XMLHelper.GetTextAttrByNameAndNode(tdrPrNode, "w:themeShade");
                    tSts.Append("-H");
                    tSts.Append(tFx);
                    myValue = tSts.ToString();
                    break;
                case "PFNS":    // 段落文字
                    // PFNS and PFMT first move up from pPr to the paragraph.
                    pPrNode = pPrNode.ParentNode;
                    myValue = Common.XMLHelper.ReadNodeText(pPrNode);
                    break;
                case "PFMT":    // 批注文字
                    pPrNode = pPrNode.ParentNode;
                    // The comment id comes from commentRangeStart, else commentReference, and is
                    // inserted unquoted into a numeric comparison on w:id in comments.xml.
                    pStyleID = this.GetXmlInterValue(pPrNode, @"w:commentRangeStart/@w:id");
                    if (Common.XMLHelper.ResultIsNULLOrSpace(pStyleID))
                    {
                        pStyleID = this.GetXmlInterValue(pPrNode, @"w:commentReference/@w:id");
                    }
                    string cmFile = this.zipFilePath + @"word/comments.xml";
                    xPath = @"w:comments/w:comment[@w:id=" + Common.StringOper.ObjectToString(pStyleID).Trim() + "]";
                    XmlNode cmNode = Common.XMLHelper.GetXmlNodeByXpath(cmFile, xPath, "w", xmlNsDef);
                    myValue = Common.XMLHelper.ReadNodeText(cmNode);
                    break;
                case "PFBC":    // 段落底纹，与字体底纹冲突
                    myValue = GetStyleParaValue(pPrNode, "shd", "w:fill");  // #D9E2F3
                    break;
                case "PFXL":    // 某段落序号关联整段xml
                    myValue = Common.XMLHelper.GetXmlStringByNode(pPrNode);
                        break;

            }
            return myValue;
        }

        /// <summary>
        /// 获取节对应的信息
        /// </summary>
        /// <param name="curSectPr">当前分析的section结点</param>
        /// <param name="propertyname">属性参数</param>
        /// <param name="paNo">页号</param>
        /// <returns></returns>
        private string GetPGSecValue(SectPr curSectPr, string propertyname, int paNo, string longPath)
        {
            // Maps a section property code to a stored SectPr field or a short lookup; a null
            // section and unlisted codes give "NPGF".
            if (curSectPr == null) return "NPGF"; //无页面信息 
            string tFx = "";
            string tFz = "";
            string xPath;
            XmlNode gNode;

            string myValue = "NPGF"; // 表示相关属性没有相关节点
            switch (propertyname)
            {
                case "PSCN":    // 页面的栏数
                    myValue = curSectPr.colsNum;
                    break;
                case "TEXT":    // 节对应的文字
                    myValue = curSectPr.sectText;
                    myValue = Common.XMLHelper.Node2SingleText(myValue, 1);
                    break;
                case "PGNO":    // 节的序号
                    myValue = curSectPr.sectNO.ToString();
                    break;
                case "TXML":    // 取得相应节在xml中的关系
                    myValue = this.GetXmlOuterValue(curSectPr.SectNode, longPath);
                    break;
                case "PSCF":    // 此页对应第一个段落
                    // PSCF and PSCT return the 1-based number of the first or last body paragraph
                    // whose sectNO equals this section's index, or "-1"; both counters start at 0,
                    // so they line up.
                    for (int i = 0; i < this.paragraphs.Length; i++)
                    {
                        if (this.paragraphs[i].sectNO == curSectPr.sectNO) return (i + 1).ToString();
                    }
                    myValue = "-1";
                    break;
                case "PSTF":    // 此页对应节文字的头255个字符
                    // Padded with spaces to 256 then cut to 255, so the result is always 255
                    // characters long.
                    myValue = curSectPr.sectText.PadRight(256).Substring(0, 255);
                    break;
                case "PSCT":    // 此页对应最后一个段落
                    for (int i = this.paragraphs.Length - 1; i >= 0; i--)
                    {
                        if (this.paragraphs[i].sectNO == curSectPr.sectNO) return (i + 1).ToString();
                    }
                    myValue = "-1";
                    break;
                case "PSTT":    // 此页对应节文字的后255个字符
                    myValue = Common.StringOper.GetRightFixLength(curSectPr.sectText, 255);
                    break;
                case "PSCJ":    // 栏之间的间距
                    myValue = curSectPr.colsSpace;
                    break;
                case "PSCP":    // 是否使用分隔符
                    myValue = curSectPr.colsSep;
                    break;
                case "PSW1":    // 栏1的宽度
                case "PSW2":    // 栏2的宽度
                case "PSW3":    // 栏3的宽度
                case "PSW4":    // 栏4的宽度
                case "PSW5":    // 栏5的宽度
                case "PSJ1":    // 栏1的间距
                case "PSJ2":    // 栏2的间距
                case "PSJ3":    // 栏3的间距
                case "PSJ4":    // 栏4的间距
                    if (Common.StringOper.ObjectToInt(curSectPr.colsNum) >= 2)
                    {
                        tFx = Common.StringOper.GetRightStr(propertyname, 1);
                        tFz = "w:cols/w:col[" + tFx + "]/@w:";
                        if (tFx == "1") tFz = "w:cols/w:col/@w:";
                        if (Common.StringOper.GetLeftStr(propertyname, 3) == "PSW")
                        {
                            tFz = tFz + @"w";
                        }
                        else
                        {
                            tFz = tFz + @"space";
                        }
                        myValue = Common.XMLHelper.GetSonStringByXpath(curSectPr.SectNode, tFz, "w", xmlNsDef);
                    }
                    else
                    {
                        myValue = "NoSECTimes";
                    }
                    break;
                case "PSW0":    // 栏0是否等宽
                    if (Common.StringOper.ObjectToInt(curSectPr.colsNum) >= 2)
                    {
                        // Columns count as equal width when there is no explicit w:col width, or
                        // when the first two widths differ by less than 3.
                        tFz = "w:cols/w:col/@w:w";
                        tFx = Common.XMLHelper.GetSonStringByXpath(curSectPr.SectNode, tFz, "w", xmlNsDef);
                        if (Common.XMLHelper.ResultIsNULL(tFx))
                        {
                            myValue = "1";// 单栏认为等宽
                        }
                        else
                        {
                            int tWidth1 = Common.StringOper.ObjectToInt(tFx);
                            tFz = "w:cols/w:col[2]/@w:w";
                            tFx = Common.XMLHelper.GetSonStringByXpath(curSectPr.SectNode, tFz, "w", xmlNsDef);
                            int tWidth2 = Common.StringOper.ObjectToInt(tFx);
                            if (tWidth1 - tWidth2 < 3 && tWidth1 - tWidth2 > -3)
                            {
                                myValue = "1";// 多栏认为等宽
                            }
                            else
                            {
                                myValue = "0";
                            }
                        }
                        
                    }
                    else
                    {
                        myValue = "NoSECTimes";
                    }
                    break;
                case "PSPT":    // 页面上边距
                    myValue = curSectPr.pgMarT;
                    break;
                case "PSPB":    // 页面下边距
                    myValue = curSectPr.pgMarB;
                    break;
                case "PSTB":    // 页面上下边距
                    double tvTop = Common.StringOper.ObjectToNum(curSectPr.pgMarT);
                    double tvButtom = Common.StringOper.ObjectToNum(curSectPr.pgMarB);
                    // Compares top against bottom as numbers: "1" when top is larger, "-1" when
                    // smaller, "0" when equal, e.g. 1440 and 1440 give "0". PSLR does the same for
                    // left against right.
                    if (tvTop > tvButtom)
                    {
                        myValue = "1";
                    }
                    else if (tvTop < tvButtom)
                    {
                        myValue = "-1";
                    }
                    else
                    {
                        myValue = "0";
                    }
                    break;
                case "PSPL":    // 页面左边距
                    myValue = curSectPr.pgMarL;
                    break;
                case "PSPR":    // 页面右边距
                    myValue = curSectPr.pgMarR;
                    break;
                case "PSLR":    // 页面左右边距
                    double tvLeft = Common.StringOper.ObjectToNum(curSectPr.pgMarL);
                    double tvRight = Common.StringOper.ObjectToNum(curSectPr.pgMarR);
                    if (tvLeft > tvRight)
                    {
                        myValue = "1";
                    }
                    else if (tvLeft < tvRight)
                    {
                        myValue = "-1";
                    }
                    else
                    {
                        myValue = "0";
                    }
                    break;
                case "GUTT":    // 装订线宽度
                    myValue = curSectPr.pgMarGutter;
                    break;
                case "GULO":    // 装订线位置 把装订线打印在页面边框的位置还是位于文本的上方保留空白 "TOP" "LEFT"
                    // Gutter position, mirror margins and two-on-one printing come from
                    // settings.xml and apply to the whole document, whichever section was
                    // requested.
                    string setFile = this.zipFilePath + @"word/settings.xml";
                    xPath = "w:settings/w:gutterAtTop";
                    gNode = Common.XMLHelper.GetXmlNodeByXpath(setFile, xPath, "w", xmlNsDef);
                    myValue = (gNode == null) ? "LEFT" : "TOP";
                    break;
                case "MIRR":    // 对称页边距
                    setFile = this.zipFilePath + @"word/settings.xml";
                    xPath = "w:settings/w:mirrorMargins";
                    gNode = Common.XMLHelper.GetXmlNodeByXpath(setFile, xPath, "w", xmlNsDef);
                    myValue = (gNode == null) ? "noMirror" : "mirrorMargins";
                    break;
                case "PRON":    // 双页码打印
                    setFile = this.zipFilePath + @"word/settings.xml";
                    xPath = "w:settings/w:printTwoOnOne";
                    gNode = Common.XMLHelper.GetXmlNodeByXpath(setFile, xPath, "w", xmlNsDef);
                    myValue = (gNode == null) ? "noPrintOnOne" : "printTwoOnOne";
                    break;
                case "PSPS":    // 节的纸张代码，当为空时自动查询宽度或者高度匹配
                    myValue = curSectPr.pgSzCode;
                    break;
                case "PSPW":    // 节的纸张宽度
                    myValue = curSectPr.pgSzW;
                    break;
                case "PSPH":    // 节的纸张高度
                    myValue = curSectPr.pgSzH;
                    break;
                case "PSPO":    // 节的纸张摆放方式
                    myValue = curSectPr.pgSzOrient;
                    break;
                case "MAHD":    // 节的页眉边距
                    myValue = curSectPr.pgMarHead;
                    break;
                case "MAFT":    // 节的页脚边距
                    myValue = curSectPr.pgMarFoot;
                    break;
                case "GDTP":    // 节的文档网格类型
                    myValue = curSectPr.docGridType;
                    break;
                case "GDLP":    // 节的文档网格高度（磅）
                    myValue = curSectPr.docGridLinePitch;
                    break;
                case "GDCS":    // 节的文档网格宽度（磅）
                    myValue = curSectPr.docGridCharSpace;
                    break;
                case "NXML":    // 节的起始页码格式
                    myValue = curSectPr.pgNumType;
                    break;
                case "NONS":    // 节的数字格式（阿拉伯数字小写罗马数字中文数字等）
                    myValue = curSectPr.pgNumFmt;
                    break;
                case "NOSN":    // 节起始页码数字
                    myValue = curSectPr.pgNumStart;
                    break;
                case "PGBL":    // 节页面左边框
                    myValue = curSectPr.pgBordersLeft;
                    break;
                case "PGBR":    // 节页面右边框 
                    myValue = curSectPr.pgBordersRight;
                    break;
                case "PGBT":    // 节页面上边框
                    myValue = curSectPr.pgBordersTop;
                    break;
                case "PGBB":    // 节页面下边框
                    myValue = curSectPr.pgBordersBottom;
                    break;
            }

            return myValue;
        }

        /// <summary>
        /// 获取文档公共属性
        /// </summary>
        /// <param name="propertyname">属性参数</param>
        /// <param name="longPath">节点层次命名，节点间以“；”分隔</param>
        /// <returns></returns>
        private string GetDocValue(string propertyname, string longPath)
        {
            // Document-wide properties by code; unlisted codes give "NDOCPRO".
            string myValue = "NDOCPRO";
            string xPath;
            string docFile = this.zipFilePath + @"word/document.xml";
            string vmlNs = "urn:schemas-microsoft-com:vml";
            string officeNs = "urn:schemas-microsoft-com:office:office";
            XmlNode gNode;
            switch (propertyname)
            {
                case "TEXT":    // 文档全部文字（含艺术字文字）
                    gNode = Common.XMLHelper.GetRootNodeByFile(docFile);
                    // TEXT is all text of document.xml followed by every attribute named string
                    // anywhere in it, each suffixed with "/br", which adds text held in v:textpath
                    // shapes.
                    myValue = Common.XMLHelper.ReadNodeText(gNode);
                    xPath = "//@string";
                    XmlNodeList strNodes = Common.XMLHelper.GetXmlNodeListByXpath(docFile, xPath, "0", "0", "0", "0", "0", "0");
                    foreach (XmlNode strNode in strNodes)
                    {
                        myValue = myValue + strNode.InnerText + "/br";
                    }
                    break;
                case "STBP":    // 背景填充类型及标题
                    xPath = "w:document/w:background/v:background/v:fill/@type";
                    myValue = Common.XMLHelper.GetXmlNodeTextByXPath(docFile, xPath, "w", xmlNsDef, "v", vmlNs);
                    xPath = "w:document/w:background/v:background/v:fill/@o:title";
                    myValue = myValue + "-" + Common.XMLHelper.GetXmlNodeTextByXPath(docFile, xPath, "w", xmlNsDef, "v", vmlNs, "o", officeNs);
                    break;
                case "STBT":    // 背景填充标题
                    xPath = "w:document/w:background/v:background/v:fill/@o:title";
                    myValue = Common.XMLHelper.GetXmlNodeTextByXPath(docFile, xPath, "w", xmlNsDef, "v", vmlNs, "o", officeNs);
                    break;
                case "STPC":    // 背景图片文件大小
                    // Background image size: the fill's r:id is resolved through document.xml.rels
                    // and the file size of the target returned.
                    xPath = "w:document/w:background/v:background/v:fill/@r:id";
                    string bgId = Common.XMLHelper.GetXmlNodeTextByXPath(docFile, xPath, "w", xmlNsDef, "v", vmlNs, "r", xmlNsR);
                    string relsFile = Common.FileSystemOperation.GetRelsFile(docFile);
                    xPath = "r:Relationships/r:Relationship[@Id='" + bgId + "']/@Target";
                    string pPath = Common.XMLHelper.GetXmlNodeTextByXPath(relsFile, xPath, "r", xmlNsPR);
                    relsFile = Common.FileSystemOperation.GetTargetFile(relsFile, pPath);
                    myValue = new Common.FileSystemOperation().GetFileSize(relsFile);
                    break;
                case "STCL":    // 背景颜色
                    xPath = "/w:document/w:background/@w:color";
                    myValue = Common.XMLHelper.GetXmlNodeTextByXPath(docFile, xPath, "w", xmlNsDef);
                    break;
                case "SXML":    // 背景xml
                    xPath = "w:document/w:background";
                    gNode = Common.XMLHelper.GetXmlNodeByXpath(docFile, xPath, "w", xmlNsDef);
                    myValue = Common.XMLHelper.GetXmlStringOutByNode(gNode);
                    break;
                case "PGTB":    // 目录文字
                    Paragraph[] catas = this.Getcatalogues();
                    StringBuilder cataText = new StringBuilder();
                    // Each TOC entry is trimmed and followed by "-"; a document without TOC
                    // entries yields an empty string.
                    foreach (Paragraph cata in catas)
                    {
                        cataText.Append(cata.paraText.Trim());
                        cataText.Append("-");
                    }
                    myValue = cataText.ToString();
                    break;
                case "PGML":    // 目录xml
                    xPath = "//w:p[w:hyperlink[starts-with(@w:anchor,'_Toc')]]|//w:p[w:r[w:instrText[starts-with(text(),'HYPERLINK')]] and w:r[w:instrText[contains(text(),'_Toc')]]]";
                    XmlNodeList cataNodes = Common.XMLHelper.GetXmlNodeListByXpath(docFile, xPath, "w", xmlNsDef, "0", "0", "0", "0");
                    // Returns the XML of the parent of the first TOC paragraph, narrowed by
                    // longPath; the three NULL texts mark which step found nothing.
                    if (cataNodes == null) return "NULL_docPartGallery1";
                    if (cataNodes[0] == null) return "NULL_docPartGallery2";
                    if (cataNodes[0].ParentNode == null) return "NULL_docPartGallery3";
                    myValue = this.GetXmlOuterValue(cataNodes[0].ParentNode, longPath);
                    break;
                case "FIRS":    // 是否首页不同
                    xPath = "//w:sectPr/w:titlePg";
                    // FIRS is "1" when any section has titlePg; PAGE is "1" when any body-level
                    // paragraph holds a page-break run.
                    myValue = (Common.XMLHelper.GetXmlNodeByXpath(docFile, xPath, "w", xmlNsDef) == null) ? "0" : "1";
                    break;
                case "PAGE":    // 是否有分页符
                    xPath = "w:document/w:body/w:p/w:r/w:br[@w:type='page']";
                    myValue = (Common.XMLHelper.GetXmlNodeByXpath(docFile, xPath, "w", xmlNsDef) == null) ? "0" : "1";
                    break;
                case "CBSL":    // 页面左边框
                case "CBST":    // 页面上边框
                case "CBSR":    // 页面右边框
                case "CBSB":    // 页面下边框
                    string tFx = "left";
                    StringBuilder tSts = new StringBuilder();
                    if (propertyname == "CBST") tFx = "top";
                    if (propertyname == "CBSR") tFx = "right";
                    if (propertyname == "CBSB") tFx = "bottom";
                    // Page borders here come only from the final body-level sectPr; per-section
                    // borders are served by the PGB codes in GetPGSecValue. The format matches the
                    // paragraph border codes.
                    xPath = "w:document/w:body/w:sectPr/w:pgBorders/w:" + tFx;
                    gNode = Common.XMLHelper.GetXmlNodeByXpath(docFile, xPath, "w", xmlNsDef);
                    tFx = Common.XMLHelper.GetTextAttrByNameAndNode(gNode, "w:val");
                    tSts.Append("L");
                    tSts.Append(tFx);
                    tFx = Common.XMLHelper.GetTextAttrByNameAndNode(gNode, "w:sz");
                    tSts.Append("-S");
                    tSts.Append(tFx);
                    tFx = Common.XMLHelper.GetTextAttrByNameAndNode(gNode, "w:color");
                    tSts.Append("-C");
                    tSts.Append(tFx);
                    tFx = Common.XMLHelper.GetTextAttrByNameAndNode(gNode, "w:themeColor");
                    tSts.Append("-T");
                    tSts.Append(tFx);
                    tFx = Common.XMLHelper.GetTextAttrByNameAndNode(gNode, "w:themeShade");
                    tSts.Append("-H");
                    tSts.Append(tFx);
                    myValue = tSts.ToString();
                    break;
                case "STYL":    // 文档默认样式及样式个数
                    docFile = this.zipFilePath + @"word/styles.xml";
                    xPath = "w:styles/w:docDefaults";
                    gNode = Common.XMLHelper.GetXmlNodeByXpath(docFile, xPath, "w", xmlNsDef);
                    xPath = "w:styles/w:style";
                    XmlNodeList styleNodes = Common.XMLHelper.GetXmlNodeListByXpath(docFile, xPath, "w", xmlNsDef, "0", "0", "0", "0");
                    // Document defaults XML followed by "stylecount=" and the number of w:style
                    // elements.
                    myValue = Common.XMLHelper.GetXmlStringByNode(gNode) + "stylecount=" + styleNodes.Count;
                    break;
                case "PICT":    // 文档内图片文件及尺寸
                    myValue = "";
                    string mediaPath = this.zipFilePath + @"word/media";
                    if (!Directory.Exists(mediaPath))
                    {
                        return "NoMedia";
                    }
                    DirectoryInfo mediaDir = new DirectoryInfo(mediaPath);
                    // Lists every file under word/media as name plus size string plus "-", also
                    // writing each full path to the console. No media folder gives "NoMedia".
                    foreach (FileInfo picFile in mediaDir.GetFiles("*.*"))
                    {
                        Console.WriteLine(picFile.FullName);
                        myValue = myValue + picFile.Name + new Common.FileSystemOperation().GetPicSizeStr(picFile.FullName) + "-";
                    }
                    break;
                case "THME":    // 主题名称
                    docFile = this.zipFilePath + @"word/theme/theme1.xml";
                    xPath = "a:theme";
                    gNode = Common.XMLHelper.GetXmlNodeByXpath(docFile, xPath, "a", xmlNsA);
                    myValue = Common.XMLHelper.GetTextAttrByNameAndNode(gNode, "name");
                    break;
                case "VIEW":    // 文档视图
                    docFile = this.zipFilePath + @"word/settings.xml";
                    gNode = Common.XMLHelper.GetXmlNodeByXpath(docFile, "w:settings/w:view", "w", xmlNsDef);
                    myValue = Common.XMLHelper.GetTextAttrByNameAndNode(gNode, "w:val");
                    // A missing view setting is reported as "pageView".
                    if (Common.XMLHelper.ResultIsNULL(myValue)) myValue = "pageView";
                    break;
            }
            return myValue;
        }

        #region 页眉页脚部分
        /// <summary>
        /// Resolves a header or footer part of a section and queries it. The first three letters of
        /// rangeType4 choose HEA or FOO and its fourth character the 1-based section (0 or less
        /// becomes 1); character 4 of parRange then picks the first-page reference for "1",
        /// even-page for "2", default otherwise. E.g. "FOO11SHAP002" is section 1's first-page
        /// footer, with "SHAP002" passed to GetHeadFootInfo.
        /// </summary>
        private string GetReference(string parRange, string rangeType4, string propertyname, string longPath)
        {
            string myValue;
            string tXmlFile;
            string ddFileName = this.zipFilePath + @"word/document.xml";
            XmlNode curXmlNode;

            // 取得当前节对应的页眉页脚的图形信息
            string folotRange = rangeType4.Substring(0, 3);

            int tNo = Common.StringOper.ObjectToInt(rangeType4.Substring(3, 1));
            if (tNo <= 0) tNo = 1;
            SectPr[] tSecPr = this.GetSectPr();
            SectPr secPr = new SectPr();

            // A section number past the count returns "NoReference_sec" plus the number.
            if (tSecPr.Length >= tNo)
            {
                secPr = tSecPr[tNo - 1];
            }
            else
            {
                return "NoReference_sec" + tNo;
            }

            HFReference dff = new HFReference();
            // The fresh HFReference is replaced at once: dff points at the section's footer
            // references, or header ones for HEA, possibly shared with earlier sections.
            dff = secPr.Footer;
            if (folotRange == "HEA") dff = secPr.Header;

            string rFootID = dff.RDefault;

            if (parRange.Substring(4, 1) == "1") rFootID = dff.RFirst;

            if (parRange.Substring(4, 1) == "2") rFootID = dff.REven;

            string ddFileRs = Common.FileSystemOperation.GetRelsFile(ddFileName);

            // The reference id is resolved through document.xml.rels to the header or footer part
            // file.
            string xPath = @"r:Relationships/r:Relationship[@Id='" + rFootID + "']/@Target";
            string pPath = Common.XMLHelper.GetXmlNodeTextByXPath(ddFileRs, xPath, "r", xmlNsPR);

            //  取得页眉页脚对应的文件名
            tXmlFile = Common.FileSystemOperation.GetTargetFile(ddFileRs, pPath);

            // TXML returns the part's root w:hdr or w:ftr XML, narrowed by longPath; every other
            // code needs at least nine characters so that text remains after index 5.
            if (propertyname == "TXML") // 取得xml文本
            {
                string xpathh = @"w:ftr";
                if (folotRange == "HEA") xpathh = @"w:hdr";
                curXmlNode = Common.XMLHelper.GetXmlNodeByXpath(tXmlFile, xpathh, "w", xmlNsDef);
                return GetXmlOuterValue(curXmlNode, longPath);
            }
            else if (parRange.Length < 9) return "TOOSHORT";

            // Drops HEA/FOO, the section digit and the reference digit, leaving the handler text.
            parRange = parRange.Substring(5);
            myValue = GetHeadFootInfo(tXmlFile, parRange, propertyname, folotRange, longPath);
            return myValue;
        }

        /// <summary>
        /// 获取页眉页脚信息
        /// </summary>
        /// <param name="xmlFile">文件名（data.xml、head*.xml、foot*.xml）</param>
        /// <param name="parRange0">参数范围</param>
        /// <param name="propertyname">属性参数</param>
        /// <param name="rangeHead">页眉页脚类型</param>
        /// <returns></returns>

        private string GetHeadFootInfo(string xmlFile, string parRange0, string propertyname, string rangeHead, string longPath)
        {
            // parRange0 is the range left after the section and reference digits; its part before
            // "|" begins with the handler name. Unlisted handlers return "NOSheet*".
            string myValue = "NOSheet*";

            string tTypeHead = Common.StringOper.GetLeftStr(parRange0, "|");

            string xPath;
            string iXes;
            switch (tTypeHead.Substring(0, 4))
            {
                case "SHAP":    // 形状属性   |前辍1_前辍2_前辍3|其它参数="COUN"（返图形个数并且字符间隔"-"）B图名|原图名|drawId|drawParaNo|扩展参数|段落号
                    //  TextBox22=[SIZE{-|-}CoT|RATO{-|-}CoT|SPAH{-|-}CoT|SPAW{-|-}CoT|SPLR{-|-}CoT|SPLP{-|-}CoT|SPTR{-|-}CoT|SPTP{-|-}CoT|EXIS{-|-}CoT]
                    Drawing[] drDrawings = this.GetDrawings(xmlFile);
                    if (propertyname == "LIST")
                    {
                        if (drDrawings == null || drDrawings.Length == 0)
                        {
                            myValue = Common.FileSystemOperation.ReadMultiFileToStr(xmlFile, "\r\n", ""); break;
                        }
                        StringBuilder tSts = new StringBuilder();
                        for (int i = 0; i < drDrawings.Length; i++)
                        {
                            tSts.Append(i + 1);
                            tSts.Append("-");
                            tSts.Append(drDrawings[i].drawId);
                            tSts.Append("-nm");
                            tSts.Append(drDrawings[i].drawName);
                            tSts.Append("-pic");
                            tSts.Append(drDrawings[i].drawPicName);
                            tSts.Append("-wt");
                            tSts.Append(drDrawings[i].drawWrapType);
                            tSts.Append("=");
                        }
                        myValue = tSts.ToString();
                        break;
                    }

                    if (drDrawings == null || drDrawings.Length == 0)
                    {
                        myValue = "NOHEADSHAP"; break;
                    }

                    Drawing drawingHead;

                    // Selectors match the body SHAP handler; a plain number is a 1-based drawing
                    // position, e.g. "SHAP002" the second.
                    if (tTypeHead.Substring(4, 1) == "A")  // 并且字符间隔"|"而且参数可以有前辰A根据图片名
                    {
                        string tPicName = tTypeHead.Substring(5);
                        drawingHead = GetDrawingByPicName(tPicName, drDrawings);
                    }
                    else if (tTypeHead.Substring(4, 1) == "B")  // 并且字符间隔"|"而且参数可以有前辰B根据图名
                    {
                        string tDrName = tTypeHead.Substring(5);
                        drawingHead = GetDrawingByDrName(tDrName, drDrawings);
                    }
                    else if (tTypeHead.Substring(4, 1) == "C") // 并且字符间隔"|"而且参数可以有前辰C根据图形id
                    {
                        int tId = Common.StringOper.ObjectToInt(tTypeHead.Substring(5));
                        drawingHead = GetDrawingById(tId, drDrawings);
                    }
                    else if (tTypeHead.Substring(4, 1) == "D") // 并且字符间隔"|"而且参数可以有前辰D不在图形id里的
                    {
                        string tidList = tTypeHead.Substring(5);
                        drawingHead = GetDrawingByNotId(tidList, drDrawings);
                    }
                    else if (tTypeHead.Substring(4, 1) == "F") // 并且字符间隔"|"而且参数可以有前辰F根据图形大小
                    {
                        string tSize = tTypeHead.Substring(5);
                        drawingHead = GetDrawingBySize(tSize, drDrawings);
                    }
                    else if (tTypeHead.Substring(4, 1) == "K") // 并且字符间隔"|"而且参数可以有前辰K根据设定的宽高
                    {
                        string tSize = tTypeHead.Substring(5);
                        drawingHead = GetDrawingBySetSize(tSize, drDrawings);
                    }
                    else
                    {
                        // 从第几个开始
                        int tNoth = Common.StringOper.ObjectToInt(tTypeHead.Substring(4));
                        // A position past the count gives null, reported as "NoHeadShap".
                        if (tNoth > drDrawings.Length) { drawingHead = null; }
                        else { drawingHead = drDrawings[tNoth - 1]; }
                    }

                    if (drawingHead == null) return "NoHeadShap";
                    myValue = this.GetDrawingValue(drawingHead, propertyname, longPath);
                    break;
                case "PAGE": // 页面字段属性 
                    switch (propertyname)
                    {
                        case "EXIS": // 是否存在
                            // EXIS first reads the docPartGallery value of a content control;
                            // failing that, a PAGE\*MERGEFORMAT field instruction in the raw part
                            // text is reported under a fixed bottom or top page-number gallery
                            // name, depending on whether the part is a footer or a header.
                            xPath = @"//w:docPartObj/w:docPartGallery/@w:val";
                            myValue = Common.XMLHelper.GetXmlNodeTextByXPath(xmlFile, xPath, "w", xmlNsDef);

                            if (Common.XMLHelper.ResultIsNULL(myValue))
                            {
                                // Reads the part as GB2312 text and removes spaces so the field
                                // instruction matches however it was spaced.
                                string xPath2 = Common.FileSystemOperation.ReadMultiFileToStr(xmlFile, "GB2312");
                                xPath2 = Common.StringOper.DelSpace(xPath2);
                                if (xPath2.IndexOf(@">PAGE\*MERGEFORMAT</w:instrText>") > 0)
                                {
                                    myValue = "Page Numbers (Bottom of Page)";
                                    if (rangeHead == "HEA") myValue = "Page Numbers (Top of Page)";
                                }
                            }
                            break;
                        case "ALIG":    // 段落左右位置
                            // Alignment of the content-control paragraph, else an anchored
                            // drawing's horizontal align, else "left".
                            xPath = @"//w:sdtContent/w:p/w:pPr/w:jc/@w:val";
                            myValue = Common.XMLHelper.GetXmlNodeTextByXPath(xmlFile, xPath, "w", xmlNsDef);
                            if (Common.XMLHelper.ResultIsNULL(myValue))
                            {
                                xPath = @"//w:drawing/wp:anchor/wp:positionH/wp:align";
                                string wpDrawingNs = "http://schemas.openxmlformats.org/drawingml/2006/wordprocessingDrawing";
                                myValue = Common.XMLHelper.GetXmlNodeTextByXPath(xmlFile, xPath, "w", xmlNsDef, "wp", wpDrawingNs);
                            }
                            if (Common.XMLHelper.ResultIsNULLOrSpace(myValue))
                            {
                                myValue = "left";
                            }
                            break;
                        case "TEXT":    // 显示的文字信息
                            xPath = @"//w:sdtContent";
                            XmlNode tNode = Common.XMLHelper.GetXmlNodeByXpath(xmlFile, xPath, "w", xmlNsDef);
                            myValue = Common.XMLHelper.ReadNodeText(tNode);
                            if (Common.XMLHelper.ResultIsNULLOrSpace(myValue)) myValue = "NoHFText";
                            break;
                    }
                    break;

                case "PATX":    // 段落文字属性   |前辍1_____|扩展参数|段落号
                case "PAPF":    // 段落格式属性   |前辍1_____|扩展参数|段落号
                    iXes = tTypeHead.Substring(4);
                    // Header parts are recognised by "header" in the file path; the rest of
                    // tTypeHead after four letters is the search text.
                    if (xmlFile.IndexOf(@"header") >= 0)
                    {
                        xPath = @"//w:hdr/w:p";
                    }
                    else
                    {
                        xPath = @"//w:ftr/w:p";
                    }
                    // Paragraphs are built in default mode, so no TOC filtering or picture
                    // numbering applies here.
                    Paragraph[] pgHPH = this.GetParagraphs(xmlFile, xPath);
                    if (pgHPH == null) return "NoHFTEXTS";
                    // GetParaNoByText gives 0 on a miss, so the first paragraph is used then.
                    Paragraph pghph = pgHPH[this.GetParaNoByText(iXes, pgHPH)];
                    if (pghph == null) return "NoHFTEXT";
                    XmlNode xmlnode = pghph.paraNode;
                    if (xmlnode == null) return "NoWPNode";
                    if (propertyname == "TEXT") return pghph.paraText;
                    if (propertyname.Substring(0, 2) == "PF")
                    {
                        XmlNode pPrNode = Common.XMLHelper.GetChildNodeByName(xmlnode, "pPr");
                        myValue = this.GetParaValue(pPrNode, propertyname);
                    }
                    if (propertyname.Substring(0, 2) == "FT")
                    {
                        // FT codes need a run with w:t; without one "NoParentNode" is returned.
                        xmlnode = Common.XMLHelper.GetSonNodeByXpath(xmlnode, "w:r/w:t", "w", xmlNsDef);
                        if (xmlnode == null) return "NoParentNode";
                        xmlnode = Common.XMLHelper.GetChildNodeByName(xmlnode.ParentNode, "rPr");
                        myValue = this.GetFontValue(xmlnode, propertyname);
                    }
                    break;
                case "MARK":    // 形状标记属性   //  w:hdr/w:p/w:r/w:pict/v:shape[contains(id,'TextBox')]
                    // MARK returns the v:shape child of the first pict in a header paragraph,
                    // narrowed by longPath.
                    xPath = @"//w:hdr/w:p/w:r/w:pict";
                    XmlNode vNode = Common.XMLHelper.GetXmlNodeByXpath(xmlFile, xPath, "w", xmlNsDef);
                    vNode = Common.XMLHelper.GetChildNodeByName(vNode, "shape");

                    myValue = this.GetXmlOuterValue(vNode, longPath);

                    break;
                case "MPRK":    // 水印标记 包含w:pict节点的就是水印
                    // MPRK finds the first VML image in the part, resolves it through the part's
                    // own .rels and returns the image file's size.
                    xPath = @"//w:pict/v:shape/v:imagedata/@r:id";
                    string vmlNs = "urn:schemas-microsoft-com:vml";
                    string curId = Common.XMLHelper.GetXmlNodeTextByXPath(xmlFile, xPath, "w", xmlNsDef, "v", vmlNs, "r", xmlNsR);
                    string ddFileName = Common.FileSystemOperation.GetRelsFile(xmlFile);
                    xPath = @"r:Relationships/r:Relationship[@Id='" + curId + "']/@Target";  // /r:Relationships/r:Relationship[@Id='rId87']/@Target
                    string pPath = Common.XMLHelper.GetXmlNodeTextByXPath(ddFileName, xPath, "r", xmlNsPR);

                    ddFileName = Common.FileSystemOperation.GetTargetFile(ddFileName, pPath);
                    myValue = new Common.FileSystemOperation().GetFileSize(ddFileName);

                    break;
                default:
                    break;
            }

            return myValue;
        }
        #endregion // 页眉页脚部分

        #region 表格部分
        /// <summary>
        /// 取得表格行相关属性
        /// </summary>
        /// <param name="cellNode">表格行单元格节点</param>
        /// <param name="propertyname">属性参数</param>
        /// <param name="longPath">节点层次命名，节点间以“；”分隔</param>
        /// <param name="parYuanRange">原始范围参数</param>
        /// <returns></returns>
        private string GetCellValue(XmlNode cellNode, string propertyname, string longPath, string parYuanRange)
        {
            // Cell-level property by code; unlisted codes give "NCEL".
            string myValue = "NCEL"; // 表格属性
            XmlNode rowNode;
            switch (propertyname)
            {
                case "CETB":    //  列水平对齐方式
                    rowNode = Common.XMLHelper.GetSonNodeByXpath(cellNode, "w:p/w:pPr/w:jc", "w", xmlNsDef);
                    myValue = Common.XMLHelper.GetTextAttrByNameAndNode(rowNode, "w:val");
                    break;
                case "CETC":    // 列值的垂直对齐方式
                    rowNode = Common.XMLHelper.GetSonNodeByXpath(cellNode, "w:tcPr/w:vAlign", "w", xmlNsDef);
                    myValue = Common.XMLHelper.GetTextAttrByNameAndNode(rowNode, "w:val");
                    break;
                case "CETW":    // 获取列宽度
                    rowNode = Common.XMLHelper.GetSonNodeByXpath(cellNode, "w:tcPr/w:tcW", "w", xmlNsDef);
                    myValue = Common.XMLHelper.GetTextAttrByNameAndNode(rowNode, "w:w");
                    break;
                case "CEWS":    // 获取列宽度的类型固定宽度=dxa
                    rowNode = Common.XMLHelper.GetSonNodeByXpath(cellNode, "w:tcPr/w:tcW", "w", xmlNsDef);
                    myValue = Common.XMLHelper.GetTextAttrByNameAndNode(rowNode, "w:type");
                    break;
                case "CETH":    // 获取当前行的高度
                    rowNode = Common.XMLHelper.GetSonNodeByXpath(cellNode.ParentNode, "w:trPr/w:trHeight", "w", xmlNsDef);
                    myValue = Common.XMLHelper.GetTextAttrByNameAndNode(rowNode, "w:val");
                    break;
                case "CEHS":    // 获取当前行高度的类型exact
                    rowNode = Common.XMLHelper.GetSonNodeByXpath(cellNode.ParentNode, "w:trPr/w:trHeight", "w", xmlNsDef);
                    myValue = Common.XMLHelper.GetTextAttrByNameAndNode(rowNode, "w:hRule");
                    break;
                case "MERG":    // 获取是否合并 如果没有这个属性返回0
                    rowNode = Common.XMLHelper.GetSonNodeByXpath(cellNode, "w:tcPr/w:vMerge", "w", xmlNsDef);
                    // MERG reports "1" for any vMerge element, whether it starts or continues a
                    // vertical merge; MGST returns its w:val.
                    myValue = (rowNode == null) ? "0" : "1";

                    break;
                case "MGST":    // 获取列合并的起始列
                    rowNode = Common.XMLHelper.GetSonNodeByXpath(cellNode, "w:tcPr/w:vMerge", "w", xmlNsDef);
                    myValue = Common.XMLHelper.GetTextAttrByNameAndNode(rowNode, "w:val");
                    break;
                case "PROP":    // 列的属性信息
                    myValue = Common.XMLHelper.GetXmlStringByNode(cellNode);
                    break;
                case "TXML":    // 列的对应的XML文本
                    myValue = GetXmlOuterValue(cellNode, longPath);
                    break;
                case "CETE":    //  取得列底纹
                    rowNode = Common.XMLHelper.GetSonNodeByXpath(cellNode, "w:tcPr/w:shd", "w", xmlNsDef);
                    myValue = GetXmlOuterValue(rowNode, longPath);
                    break;
                case "CBSL":    // 表格左边框类型 w:tcPr -> w:tcBorders -> w:left -> w:val w:sz w:color w:themeColor w:themeShade
                case "CBSR":    // 表格右边框类型   
                case "CBST":    // 表格上边框类型   
                case "CBSB":    // 表格下边框类型   
                case "CBSH":    // 表格中横框类型   
                case "CBSV":    // 表格中垂框类型   
                case "CBWL":    // 表格左边框粗细   
                case "CBWR":    // 表格右边框粗细   
                case "CBWT":    // 表格上边框粗细   
                case "CBWB":    // 表格下边框粗细   
                case "CBWH":    // 表格中横框粗细   
                case "CBWV":    // 表格中垂框粗细   
                case "CBCL":    // 表格左边框颜色   
                case "CBCR":    // 表格右边框颜色   
                case "CBCT":    // 表格上边框颜色   
                case "CBCB":    // 表格下边框颜色   
                case "CBCH":    // 表格中横框颜色   
                case "CBCV":    // 表格中垂框颜色 
                //新增列边距
                case "MARL":    // 列左边距   
                case "MART":    // 列上边距   
                case "MARR":    // 列右边距   
                case "MARB":    // 列下边距   
                    string vSts = "val";
                    string vTcs = "tcBorders";
                    // Character 2 picks the attribute (W sz, C color, otherwise val) and character
                    // 3 the side (R, T, B, H insideH, V insideV, otherwise left); MA codes read
                    // w:w of tcMar instead. E.g. CBWT reads w:tcPr/w:tcBorders/w:top/@w:sz.
                    if (propertyname.Substring(2, 1) == "W") vSts = "sz";
                    if (propertyname.Substring(2, 1) == "C") vSts = "color";
                    if (propertyname.Substring(0, 2) == "MA")
                    {
                        vSts = "w";
                        vTcs = "tcMar";
                    }
                    
                    string miStr = "left";
                    if (propertyname.Substring(3, 1) == "R") miStr = "right";
                    if (propertyname.Substring(3, 1) == "T") miStr = "top";
                    if (propertyname.Substring(3, 1) == "B") miStr = "bottom";
                    if (propertyname.Substring(3, 1) == "H") miStr = "insideH";
                    if (propertyname.Substring(3, 1) == "V") miStr = "insideV";

                    string xPath = "w:tcPr/w:" + vTcs + "/w:" + miStr;
                    rowNode = Common.XMLHelper.GetSonNodeByXpath(cellNode, xPath, "w", xmlNsDef);
                    myValue = Common.XMLHelper.GetTextAttrByNameAndNode(rowNode, @"w:" + vSts);
                    // A cell without the value asks the table: the range is rewritten from CELL to
                    // TABL and run through GetUserValue, reaching getTableVlaue's tblBorders or
                    // tblCellMar lookup.
                    if (rowNode == null || Common.XMLHelper.ResultIsNULL(myValue))
                    {
                        string tbbrange = parYuanRange.Replace("CELL", "TABL");
                        myValue = GetUserValue(tbbrange, propertyname);
                    }
                    // Still empty: thickness "4", colour "auto", style "single"; margin codes get
                    // no default.
                    if (Common.XMLHelper.ResultIsNULL(myValue))
                    {
                        if (propertyname.Substring(2, 1) == "W") myValue = "4";// 默认粗细
                        if (propertyname.Substring(2, 1) == "C") myValue = "auto";
                        if (propertyname.Substring(2, 1) == "S") myValue = "single";
                    }
                    break;
            }

            return myValue;
        }
        /// <summary>
        /// 取得表格的信息
        /// </summary>
        /// <param name="preXmlPath">表格节点路径</param>
        /// <param name="tblNo">表格序号</param>
        /// <param name="tRow">行序号</param>
        /// <param name="tCol">列序号</param>
        /// <param name="propertyname">属性参数</param>
        /// <param name="longPath">节点层次命名，节点间以“；”分隔</param>
        /// <returns></returns>
        private string getTableVlaue(string propertyname, string preXmlPath, int tblNo, int tRow, int tCol, string longPath)
        {
            // Table-level property by code over the table at preXmlPath; tRow and tCol are reused
            // as second indexes by the comparison codes. Unlisted codes give "NoTableInfo".
            string myValue = "NoTableInfo";

            string xPath = "";
            string ddFileName = this.zipFilePath + @"word/document.xml";

            XmlNode curXmlNode = null;
            XmlNodeList xmlNodeList = null;

            switch (propertyname)
            {
                case "PROP":    // 表格属性信息
                    xPath = preXmlPath;
                    curXmlNode = Common.XMLHelper.GetXmlNodeByXpath(ddFileName, xPath, "w", xmlNsDef);
                    myValue = Common.XMLHelper.GetXmlStringByNode(curXmlNode);
                    break;
                case "TXML":    // 表格xml信息
                    xPath = preXmlPath;
                    curXmlNode = Common.XMLHelper.GetXmlNodeByXpath(ddFileName, xPath, "w", xmlNsDef);
                    myValue = GetXmlOuterValue(curXmlNode, longPath);
                    break;
                case "TBTW":    // 表格列宽信息
                    // TBTW reads gridCol tCol of tblGrid, the grid width rather than a cell's tcW.
                    xPath = preXmlPath + @"/w:tblGrid/w:gridCol[" + tCol + @"]/@w:w";
                    myValue = Common.XMLHelper.GetXmlNodeTextByXPath(ddFileName, xPath, "w", xmlNsDef);
                    break;
                case "TBWT":    // 表格是否固定宽度
                    xPath = preXmlPath + @"/w:tblPr/w:tblW/@w:type";
                    myValue = Common.XMLHelper.GetXmlNodeTextByXPath(ddFileName, xPath, "w", xmlNsDef);
                    break;
                case "COEQ":    // 列宽相等信息
                    // COEQ compares grid column widths: it builds TABL ranges for column tRow and
                    // column tCol of the same table, e.g. table 2 with tRow 1 and tCol 3 uses
                    // "TABL20101" and "TABL20103". Equal ("0") when the gap is under 10 or under
                    // 0.5% of the first width; otherwise "1" if the first is wider, else "-1". A
                    // zero first width is treated as 100.
                    int tNow = Common.StringOper.ObjectToInt(Common.StringOper.GetMidStr(preXmlPath, "[", "]"));
                    string cellA = "TABL" + tNow + "01" + Common.StringOper.GetRightFixLength(tRow, 2);
                    string cellB = "TABL" + tNow + "01" + Common.StringOper.GetRightFixLength(tCol, 2);
                    double tWidthA = Common.StringOper.ObjectToNum(GetUserValue(cellA, "TBTW"));
                    double tWidthB = Common.StringOper.ObjectToNum(GetUserValue(cellB, "TBTW"));
                    if (tWidthA == 0) tWidthA = 100;
                    double tWidthAb = Math.Abs(tWidthA - tWidthB);
                    if (tWidthAb < 10 || tWidthAb / tWidthA < 0.005)
                    {
                        myValue = "0";
                    }
                    else if (tWidthA > tWidthB)
                    {
                        myValue = "1";
                    }
                    else
                    {
                        myValue = "-1";
                    }
                    break;
                case "TBTH":    // 表格行高信息
                    xPath = preXmlPath + @"/w:tr[" + tRow + @"]/w:trPr/w:trHeight/@w:val";
                    myValue = Common.XMLHelper.GetXmlNodeTextByXPath(ddFileName, xPath, "w", xmlNsDef);
                    break;
                case "TBHT":    // 表格行高类型
                    xPath = preXmlPath + @"/w:tr[" + tRow + @"]/w:trPr/w:trHeight/@w:hRule";
                    myValue = Common.XMLHelper.GetXmlNodeTextByXPath(ddFileName, xPath, "w", xmlNsDef);
                    break;
                case "COEH":    // 相邻行行高信息大小
                    // COEH does the same for row heights, building ranges for row tRow and row
                    // tCol in column 1.
                    tNow = Common.StringOper.ObjectToInt(Common.StringOper.GetMidStr(preXmlPath, "[", "]"));
                    cellA = "TABL" + tNow + Common.StringOper.GetRightFixLength(tRow, 2) + "01";
                    cellB = "TABL" + tNow + Common.StringOper.GetRightFixLength(tCol, 2) + "01";
                    double tHeiA = Common.StringOper.ObjectToNum(GetUserValue(cellA, "TBTH"));
                    double tHeiB = Common.StringOper.ObjectToNum(GetUserValue(cellB, "TBTH"));
                    if (tHeiA == 0) tHeiA = 100;
                    double tHeiAb = Math.Abs(tHeiA - tHeiB);
                    if (tHeiAb < 10 || tHeiAb / tHeiA < 0.005)
                    {
                        myValue = "0";
                    }
                    else if (tHeiA > tHeiB)
                    {
                        myValue = "1";
                    }
                    else
                    {
                        myValue = "-1";
                    }
                    break;
                case "TBAL":    // 表格对齐
                    xPath = preXmlPath + @"/w:tblPr/w:jc/@w:val";
                    myValue = Common.XMLHelper.GetXmlNodeTextByXPath(ddFileName, xPath, "w", xmlNsDef);
                    break;
                case "HEAD":    // 重复标题     // 取值时0表示不设置1表示设置
                    // Any row carrying tblHeader sets the flag.
                    xPath = preXmlPath + @"/w:tr/w:trPr/w:tblHeader";
                    curXmlNode = Common.XMLHelper.GetXmlNodeByXpath(ddFileName, xPath, "w", xmlNsDef);
                    if (curXmlNode == null)
                    {
                        myValue = "0";
                    }
                    else
                    {
                        myValue = "1";
                    }
                    break;
                case "BORD":    // 表格边框
                    xPath = preXmlPath + @"/w:tblPr/w:tblBorders";
                    curXmlNode = Common.XMLHelper.GetXmlNodeByXpath(ddFileName, xPath, "w", xmlNsDef);
                    myValue = Common.XMLHelper.GetXmlStringByNode(curXmlNode);
                    break;
                case "CBSL":    // 表格左边框类型 w:tbl -> w:tblPr -> w:tblBorders -> w:left -> w:val w:sz w:color w:themeColor w:themeShade
                case "CBSR":    // 表格右边框类型   
                case "CBST":    // 表格上边框类型   
                case "CBSB":    // 表格下边框类型   
                case "CBSH":    // 表格中横框类型   
                case "CBSV":    // 表格中垂框类型   
                case "CBWL":    // 表格左边框粗细   
                case "CBWR":    // 表格右边框粗细   
                case "CBWT":    // 表格上边框粗细   
                case "CBWB":    // 表格下边框粗细   
                case "CBWH":    // 表格中横框粗细   
                case "CBWV":    // 表格中垂框粗细  
                case "CBCL":    // 表格左边框颜色   
                case "CBCR":    // 表格右边框颜色   
                case "CBCT":    // 表格上边框颜色   
                case "CBCB":    // 表格下边框颜色   
                case "CBCH":    // 表格中横框颜色   
                case "CBCV":    // 表格中垂框颜色 
                //新增列边距
                case "MARL":    // 单元格左边距   
                case "MART":    // 单元格上边距   
                case "MARR":    // 单元格右边距   
                case "MARB":    // 单元格下边距   
                    string tSts = "val";
                    string tBs = "tblBorders";
                    if (propertyname.Substring(2, 1) == "W") tSts = "sz";
                    if (propertyname.Substring(2, 1) == "C") tSts = "color";
                    if (propertyname.Substring(0, 2) == "MA")
                    {
                        tSts = "w";
                        tBs = "tblCellMar";
                    }
                    
                    string txBs = "left";
                    if (propertyname.Substring(3, 1) == "R") txBs = "right";
                    if (propertyname.Substring(3, 1) == "T") txBs = "top";
                    if (propertyname.Substring(3, 1) == "B") txBs = "bottom";
                    if (propertyname.Substring(3, 1) == "H") txBs = "insideH";
                    if (propertyname.Substring(3, 1) == "V") txBs = "insideV";
                    // Returns the attribute node serialised by GetXmlStringByNode from tblBorders
                    // or tblCellMar, using the same letter scheme as GetCellValue.
                    xPath = preXmlPath + @"/w:tblPr/w:" + tBs + @"/w:" + txBs + @"/@w:" + tSts;
                    curXmlNode = Common.XMLHelper.GetXmlNodeByXpath(ddFileName, xPath, "w", xmlNsDef);
                    myValue = Common.XMLHelper.GetXmlStringByNode(curXmlNode);
                    break;
                case "STYL":    // 表格样式
                    xPath = preXmlPath + @"/w:tblPr/w:tblStyle";
                    curXmlNode = Common.XMLHelper.GetXmlNodeByXpath(ddFileName, xPath, "w", xmlNsDef);
                    string tblStyleNo = Common.XMLHelper.GetTextAttrByNameAndNode(curXmlNode, "w:val");
                    ddFileName = this.zipFilePath + @"word/styles.xml";
                    // Maps the table style id to its display name.
                    xPath = @"w:styles/w:style[@w:styleId='" + tblStyleNo + @"']/w:name/@w:val";
                    myValue = Common.XMLHelper.GetXmlNodeTextByXPath(ddFileName, xPath, "w", xmlNsDef);
                    break;
                case "TBTE":    //  表格底纹
                    xPath = preXmlPath + @"/w:tblPr/w:shd";
                    curXmlNode = Common.XMLHelper.GetXmlNodeByXpath(ddFileName, xPath, "w", xmlNsDef);
                    myValue = Common.XMLHelper.GetXmlStringByNode(curXmlNode);
                    break;
                case "ROCT":    // 行数
                    xPath = preXmlPath + @"/w:tr";
                    // ROCT counts the table's own w:tr children; COCT counts the w:tc cells of row
                    // tRow.
                    xmlNodeList = Common.XMLHelper.GetXmlNodeListByXpath(ddFileName, xPath, "w", xmlNsDef);
                    myValue = xmlNodeList.Count.ToString();
                    break;
                case "COCT":    // 列数
                    xPath = preXmlPath + @"/w:tr[" + tRow + @"]/w:tc";
                    xmlNodeList = Common.XMLHelper.GetXmlNodeListByXpath(ddFileName, xPath, "w", xmlNsDef);
                    myValue = xmlNodeList.Count.ToString();
                    break;
                case "DARO":     // 查找指定列中包含给定文字的行，返回该行指定列的文字
                    // DARO counts rows, then reads column tRow of each row until one's text
                    // contains longPath, and returns column tCol of that row; with no hit, row 1
                    // is used. Each read is a nested CELL query.
                    int rEndRow = Common.StringOper.ObjectToInt(getTableVlaue("ROCT", preXmlPath, tblNo, tRow, tCol, longPath));
                    string cString1 = Common.StringOper.GetRightFixLength(tRow, 2);
                    string cHead = "CELL" + tblNo;
                    int rStart = 1;
                    // 查找开始行
                    for (int tRstar = 1; tRstar <= rEndRow; tRstar++)
                    {
                        string xFT = GetUserValue(cHead + Common.StringOper.GetRightFixLength(tRstar, 2) + cString1, "TEXT");
                        if (xFT.IndexOf(longPath) >= 0)
                        {
                            rStart = tRstar;
                            break;
                        }
                    }

                    cHead = "CELL" + tblNo + Common.StringOper.GetRightFixLength(rStart, 2) + Common.StringOper.GetRightFixLength(tCol, 2);
                    myValue = GetUserValue(cHead, "TEXT");
                    break;
                case "DROW": // 行循环
                    // DROW joins every cell of row tRow and DCOL every row of column tCol, each
                    // value followed by "-", through nested CELL queries; since CELL packs table
                    // and row into three digits, these reach tables 1 to 9.
                    int cEnd = Common.StringOper.ObjectToInt(getTableVlaue("COCT", preXmlPath, tblNo, tRow, tCol, longPath));
                    StringBuilder tTxMw = new StringBuilder();
                    cHead = "CELL" + tblNo + Common.StringOper.GetRightFixLength(tRow, 2);
                    for (int i = 1; i <= cEnd; i++)
                    {
                        tTxMw.Append(GetUserValue(cHead + Common.StringOper.GetRightFixLength(i, 2), "TEXT"));
                        tTxMw.Append("-");
                    }
                    myValue = tTxMw.ToString();
                    break;
                case "DCOL":     // 列循环
                    int rEnd = Common.StringOper.ObjectToInt(getTableVlaue("ROCT", preXmlPath, tblNo, tRow, tCol, longPath));
                    StringBuilder tSub1s = new StringBuilder();
                    string cString0 = "CELL" + tblNo;
                    string cString2 = Common.StringOper.GetRightFixLength(tCol, 2);
                    for (int i = 1; i <= rEnd; i++)
                    {
                        tSub1s.Append(GetUserValue(cString0 + Common.StringOper.GetRightFixLength(i, 2) + cString2, "TEXT"));
                        tSub1s.Append("-");
                    }
                    myValue = tSub1s.ToString();
                    break;

            }

            return myValue;
        }
        #endregion // 表格部分

        /// <summary>
        /// 从docx文件中读取一些相应的数值并以制表符(\t)分割键值对为单位放到目标串里返回
        /// </summary>
        /// <param name="path">文件名全路径</param>
        /// <returns>制表符(\t)分割key:vulue对的字符串</returns>
        public string GetWordShap(string path)
        {
            // Builds a tab-separated table of the body drawings, one header row then one row per
            // drawing; a failed FileOpen returns "错误！".
            StringBuilder result = new StringBuilder();
            result.Append("序号");
            result.Append("\t");

            result.Append("CID");
            result.Append("\t");
            result.Append("B图名");
            result.Append("\t");
            result.Append("A原名");
            result.Append("\t");
            result.Append("段落号");
            result.Append("\t");
            result.Append("大小");
            result.Append("\t");
            result.Append("环绕方式");
            result.Append("\r\n");

            if (!FileOpen(path)) return "错误！";

            if (this.docDrawings == null) this.docDrawings = this.GetDrawings(this.zipFilePath + @"word/document.xml");
            for (int i = 0; this.docDrawings != null && i < this.docDrawings.Length; i++)
            {
                // Columns: 1-based position, id, name, picture name, paragraph number, size text,
                // wrap type.
                result.Append(i + 1);
                result.Append("\t");

                result.Append(this.docDrawings[i].drawId);
                result.Append("\t");

                result.Append(this.docDrawings[i].drawName);
                result.Append("\t");

                result.Append(this.docDrawings[i].drawPicName);
                result.Append("\t");

                result.Append(this.docDrawings[i].drawParaNo);
                result.Append("\t");

                // SIZE opens each image file through GetDrawingValue.
                result.Append(this.GetDrawingValue(this.docDrawings[i], "SIZE", ""));
                result.Append("\t");
                result.Append(this.docDrawings[i].drawWrapType);
                result.Append("\r\n");
            }

            FileClose();
            return result.ToString();
        }

        /// <summary>
        /// 取得指定信息
        /// </summary>
        /// <param name="path">文件完整路径</param>
        /// <param name="pRange">标识范围</param>
        /// <param name="pProperty">属性参数</param>
        /// <returns>相应值</returns>
        public string GetMemo(string path, string pRange, string pProperty)
        {
            // One query per call: open, run GetUserValue, delete the unpacked folder.
            if (!FileOpen(path)) return "错误！";
            string tempResult = this.GetUserValue(pRange, pProperty);
            this.FileClose();
            return tempResult;
        }

        /// <summary>
        /// 获取打分项目列表值
        /// </summary>
        /// <param name="paraPingItemList">打分项目列表</param>
        /// <param name="path">分析文档</param>
        /// <returns>对应值列表</returns>
        private List<string> GetUserDataList(List<APingFenItem> paraPingItemList, string path)
        {
            // On open failure the result is built from the item count and errInfo instead of
            // querying.
            if (!FileOpen(path)) return Common.StringOper.InitListByStr(paraPingItemList.Count, errInfo);

            List<string> resultList = new List<string>();
            string revalue;
            foreach (APingFenItem curPingItem in paraPingItemList)
            {
                // Items are evaluated in order against the same opened document, so a docDrawings
                // array built for one item is reused by later ones.
                revalue = this.GetUserValue(curPingItem.pRange, curPingItem.pProperty);
                resultList.Add(revalue);
            }
            FileClose();
            return resultList;
        }
        /// <summary>
        /// 获取制定信息
        /// </summary>
        /// <param name="path">文档全路径</param>
        /// <param name="pingItemString">信息采集提示字符串</param>
        /// <param name="split">格式信息之间的分割用的字符</param>
        /// <returns></returns>
        public List<string> GetUserDataListByItemString(string path, string pingItemString, char split = '◎')
        {
            // Items are parsed from pingItemString with split as separator, then evaluated against
            // one unpacked copy of the document.
            List<APingFenItem> paraPingItemList = APingFenItem.GetPingItemListByStr(pingItemString, split);
            List<string> resultList = GetUserDataList(paraPingItemList, path);
            return resultList;
        }

        #region 文件相关操作公共方法
        /// <summary>
        /// 打开文件并初始化相应值
        /// </summary>
        /// <param name="docFileName">打开的文件名称（全路径）</param>
        /// <returns></returns>
        private bool FileOpen(string docFileName)
        {
            // Each open unpacks into a new folder beside the document, named DOCX plus minutes and
            // seconds plus a random part from InitRandNum(15), with backslashes turned into
            // slashes so part paths can be appended after "/". docDrawings is cleared first so
            // drawings of a previous document are never reused.
            this.docDrawings = null;
            this.zipFilePath = System.IO.Path.GetDirectoryName(docFileName);
            this.zipFilePath = this.zipFilePath.Replace(@"\", @"/") + @"/DOCX"
                + System.DateTime.Now.ToString("mmss") +
                Common.StringOper.InitRandNum(15) + @"/";
            // Unzips the whole package before anything is checked.
            new Common.FileSystemOperation().UnZipFile(docFileName, this.zipFilePath);

            string fileName = this.zipFilePath + @"word/document.xml";
            // Without word/document.xml the package cannot be queried, and errInfo names that
            // part.
            if (!File.Exists(fileName))
            {
                errInfo = "document.xml错误";
                return false;
            }

            string xPath = @"w:document/w:body/w:p";
            // Body mode drops table-of-contents paragraphs and numbers picture paragraphs; all
            // later paragraph numbers refer to this array.
            this.paragraphs = GetParagraphs(fileName, xPath, "body");
            if (this.paragraphs == null) return false;
            return true;
        }
        /// <summary>
        /// 删除临时文件
        /// </summary>
        private void FileClose()
        {
            // Removes the unpacked folder; every query reads from it, so this comes after all
            // queries for the file.
            Common.FileSystemOperation.DeleteFile(this.zipFilePath);
        }

        /// <summary>
        /// 清理xml格式信息 提取xml中的纯文本
        /// </summary>
        /// <param name="source">带xml的源文字信息</param>
        /// <returns>不带xml的纯文本</returns>
        private string getPurlText(string source)
        {
            // Drops everything between '<' and '>' inclusive and keeps other characters. E.g.
            // "a<b>c" gives "ac"; a lone '>' is dropped too, so "x>y" gives "xy".
            StringBuilder ss = new StringBuilder();
            int curStatus = 0; // 0表示普通 -1表示在标签内 1表示标签刚结束
            string curStr = source;
            foreach (char tWord in curStr)
            {
                if (tWord == '<') curStatus = -1;
                else if (tWord == '>') curStatus = 1;

                if (curStatus == -1) continue;
                if (curStatus == 0)
                {
                    ss.Append(tWord);
                }
                else if (curStatus == 1)
                {
                    curStatus = 0;
                }
            }
            return ss.ToString();
        }
        #endregion // 文件相关操作公共方法

        #endregion  // 公用方法
    }
}
