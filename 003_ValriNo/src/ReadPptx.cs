/*
 * Reads a PPTX package by unzipping it into a temporary folder next to the source file, then
 * answers text queries about it with XPath over the PresentationML, DrawingML, chart, diagram and
 * relationship parts. Each public entry point calls FileOpen, runs GetUserValue once per query and
 * then calls FileClose to delete the folder. FileOpen fills the slide list and clears the layout
 * cache. GetUserValue splits a range string into a target (slide, layout, master, custom selector)
 * and a four-letter node type, then hands off to the slide, shape, presentation, timing, table,
 * SmartArt, chart or file readers, each of which switches on a property code. Results are always
 * strings; missing data comes back as marker text such as NONESHAP or NOSHAPE rather than as
 * exceptions. The readers share zipFilePath, pptSlides and layoutSlides, so they only work between
 * FileOpen and FileClose.
 */
using Common;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Xml;

namespace ValriNo
{
    /// <summary>
    /// One instance holds the state of one opened package in its fields, so two overlapping opens
    /// on the same instance would overwrite each other's folder path and slide lists.
    /// </summary>
    public class ReadPptx
    {
        #region 参数定义：xmlNs  -- 2016/07/31  1.0
        /// <summary>
        /// Namespace URIs passed as prefix/URI pairs to every XPath call below. The prefixes used
        /// inside each expression (p, a, r, rs) must match the prefix names passed alongside these
        /// URIs, not whatever prefixes the XML files declare.
        /// </summary>
        private const string xmlNsDef = "http://schemas.openxmlformats.org/presentationml/2006/main";
        private const string xmlNsA = "http://schemas.openxmlformats.org/drawingml/2006/main";
        /// <summary>
        /// Office-document relationships namespace, used for attributes inside slide XML such as
        /// r:id, r:embed and r:link.
        /// </summary>
        private const string xmlNsR = "http://schemas.openxmlformats.org/officeDocument/2006/relationships";
        /// <summary>
        /// Package relationships namespace, used only when querying the .rels parts, whose root is
        /// Relationships with Relationship children carrying Id, Type and Target.
        /// </summary>
        private const string xmlNsPR = "http://schemas.openxmlformats.org/package/2006/relationships";
        #endregion
        #region 私有参数和对象定义： -- 2016/07/31  1.0
        /// <summary>
        /// Root of the extracted package, with forward slashes and a trailing slash, so part paths
        /// are built by plain concatenation, for example zipFilePath + "ppt/presentation.xml". It
        /// is empty until FileOpen runs.
        /// </summary>
        private string zipFilePath = "";
        /// <summary>
        /// Slides in presentation order; index n holds the slide whose sldNo is n + 1. It stays
        /// null when presentation.xml lists no slides, even though FileOpen still reports success.
        /// </summary>
        private Slide[] pptSlides = null;
        /// <summary>
        /// Cache of the layouts listed in slideMaster1's relationships. GetLOSlides returns it
        /// unchanged while it is non-null, which is why FileOpen must reset it for each new
        /// package.
        /// </summary>
        private Slide[] layoutSlides = null;
        /// <summary>
        /// Text of the last failure. GetUserDataList copies it into every result slot when the
        /// package cannot be opened.
        /// </summary>
        private string errInfo = "不明错误";

        #endregion
        #region 主程序入口
        /// <summary>
        /// 文件打开保存等处理
        /// </summary>
        /// 
        private Boolean FileOpen(String xlsFileName)
        {
            // The extract folder is created inside the directory of the input file, so that
            // directory must be writable.
            zipFilePath = Path.GetDirectoryName(xlsFileName);
            // Folder name is "PPTX" plus the current minutes and seconds plus a 15-character
            // random part, then a trailing slash. For C:\data\a.pptx opened at 12:34 it becomes
            // C:/data/PPTX1234<random>/ with forward slashes throughout.
            zipFilePath = zipFilePath.Replace(@"\", @"/") + "/PPTX" + DateTime.Now.ToString("mmss")
                + StringOper.InitRandNum(15) + "/";
            FileSystemOperation objMD = new FileSystemOperation();
            // The unzip result is not checked here; the existence test on presentation.xml just
            // below is what detects a failed extraction or a file that is not a presentation
            // package.
            objMD.UnZipFile(xlsFileName, zipFilePath);
            String presenFile = zipFilePath + "ppt/presentation.xml";
            if (!File.Exists(presenFile))
            {
                // The extracted folder is left in place on this path because FileClose is not
                // called when FileOpen fails.
                errInfo = "presentation错误";
                return false;
            }
            // The layout cache must be cleared before anything else runs, otherwise GetLOSlides
            // would return the layouts of the previously opened package.
            layoutSlides = null;
            // Builds the slide list now so that every later query can index pptSlides directly; it
            // can come back null for a package with no slides.
            pptSlides = GetSlides();
            return(true);
        }
        private void FileClose()
        {
            // Deletes the whole extract folder; after this no reader can resolve a part path until
            // FileOpen runs again.
            FileSystemOperation.DeleteFile(zipFilePath);
        }
        #endregion

        #region  私有对象 -- 2016/07/31  1.0

        /// <summary>
        /// Builds the slide list from sldIdLst in presentation.xml. Each sldId carries a numeric id
        /// and an r:id, and the r:id is resolved through presentation.xml.rels to the slide part
        /// file.
        /// </summary>
        private Slide[] GetSlides()
        {
            String presenFile = zipFilePath + "ppt/presentation.xml";
            String xpath = "p:presentation/p:sldIdLst/p:sldId";
            // Unused namespace slots are filled with "0" pairs; the same padding appears in every
            // helper call in this class.
            XmlNodeList nodes = XMLHelper.GetXmlNodeListByXpath(presenFile, xpath, "p", ReadPptx.xmlNsDef, "0", "0", "0", "0", "0", "0");
            if (nodes == null)
            {
                errInfo = "presentation—Slides错误";
                return null;
            }
            Slide[] slides = new Slide[nodes.Count];
            // Path of the relationships part that belongs to presentation.xml, which maps each
            // r:id to a slide target.
            String presenRelsFile = FileSystemOperation.GetRelsFile(presenFile);
            for (int i = 0; i < nodes.Count; i++)
            {
                slides[i] = new Slide();
                // sldNo is the 1-based position in sldIdLst, which is the show order. It is not
                // the id and not the number in the slide file name.
                slides[i].sldNo = i + 1;
                // sldId keeps the id attribute as text (for example "256"). C ranges, custom shows
                // and sections look slides up by this value.
                slides[i].sldId = XMLHelper.GetTextAttrByNameAndNode(nodes[i], "id");
                string rid = XMLHelper.GetTextAttrByNameAndNode(nodes[i], "r:id");
                // The relationship Id is spliced into the XPath literal, so the lookup matches
                // only when the Id contains no apostrophe.
                xpath = "r:Relationships/r:Relationship[@Id='" + rid + "']/@Target";
                string sldTarge = XMLHelper.GetXmlNodeTextByXPath(presenRelsFile, xpath, "r", ReadPptx.xmlNsPR, "0", "0", "0", "0", "0", "0");
                // The target is relative to the rels file; GetTargetFileInZip turns it into a path
                // inside the extract folder.
                slides[i].sldFile = GetTargetFileInZip(presenRelsFile, sldTarge);
                // Collapses a doubled ppt folder in the resolved path. For example
                // ...\ppt\ppt\slides\slide1.xml becomes ...\ppt\slides\slide1.xml. Only backslash
                // forms are rewritten, so a duplicate written with forward slashes passes through
                // unchanged.
                slides[i].sldFile = slides[i].sldFile.Replace(@"\ppt\\ppt\", @"\ppt\");
                slides[i].sldFile = slides[i].sldFile.Replace(@"\ppt\ppt\", @"\ppt\");
            }
            // An empty list comes back as null rather than an empty array, so callers see no
            // slides and a failed read the same way.
            if (nodes.Count == 0)
                return null;
            else
                return slides;
        }
        // 2016.12.03 增加使用Target提取ID
        private Slide[] GetLOSlides()//slideLayouts
        {
            // The layout list is cached for the currently opened file. Repeated layout queries
            // do not re-read the master rels.
            if (layoutSlides != null)
                return layoutSlides;
            // Only the first master's relationships are read, so layouts that belong to any other
            // master are never listed.
            String rePresenRelsFile = zipFilePath + "ppt/slideMasters/_rels/slideMaster1.xml.rels";
            // Selects every relationship whose Target mentions slideLayouts, which skips the theme
            // and image relationships that the master's rels also contain.
            String xpath = "rs:Relationships/rs:Relationship[contains(@Target,'slideLayouts')]";
            XmlNodeList nodes = XMLHelper.GetXmlNodeListByXpath(rePresenRelsFile, xpath, "rs", ReadPptx.xmlNsPR, "0", "0", "0", "0", "0", "0");
            if (nodes == null)
            {
                errInfo = "presentation—Slides错误";
                // This null is not stored in the cache, so the next call reads the rels file
                // again.
                return null;
            }
            Slide[] slides = new Slide[nodes.Count];
            for (int i = 0; i < nodes.Count; i++)
            {
                slides[i] = new Slide();
                // For a layout, sldNo is the number taken from its relationship Id: "rId3" becomes
                // 3. It is not the list position. The S range later looks up the number parsed
                // from a layout file name, so it finds the entry whose rId number equals that file
                // number.
                string rid = XMLHelper.GetTextAttrByNameAndNode(nodes[i], "Id");
                slides[i].sldNo = StringOper.ObjectToInt(rid.Replace("rId", ""));
                string sldTarge = XMLHelper.GetTextAttrByNameAndNode(nodes[i], "Target");
                slides[i].sldFile = GetTargetFileInZip(rePresenRelsFile, sldTarge);
                // For a layout, sldId holds the cSld name attribute of the layout part, which is
                // what the N range matches through GetSlideById.
                xpath = "//p:cSld/@name";
                slides[i].sldId = XMLHelper.GetXmlNodeTextByXPath(slides[i].sldFile, xpath, "p", ReadPptx.xmlNsDef, "0", "0", "0", "0", "0", "0");
            }
            // The result is also what gets cached through the assignment in GetUserValue; an empty
            // or failed read yields null and is re-read on the next call.
            if (nodes.Count == 0)
                return null;
            else
                return slides;
        }

        /// <summary>
        /// Linear scan that returns the first entry with the given sldNo, or null when none
        /// matches. pSlides must not be null.
        /// </summary>
        private Slide GetSlideByNo(int sldNo, Slide[] pSlides)
        {
            foreach (Slide slide in pSlides)
            {
                if (slide.sldNo == sldNo)
                    return slide;
            }
            return null;
        }

        /// <summary>
        /// Exact, case-sensitive comparison of the id text; returns the first match or null.
        /// </summary>
        private Slide GetSlideById(String sldId, Slide[] pSlides)
        {
            foreach (Slide slide in pSlides)
            {
                if (slide.sldId == sldId)
                    return slide;
            }
            return null;
        }

        /// <summary>
        /// Resolves a relationship Target to a file path and keeps it inside the extract folder. If
        /// the resolved absolute path does not start with the folder, only the file name is kept
        /// and placed in the folder root; for example a target that climbs above the folder and
        /// ends in x.png becomes zipFilePath + "x.png".
        /// </summary>
        private string GetTargetFileInZip(string relsFile, string target)
        {
            string targetFile = FileSystemOperation.GetTargetFile(relsFile, target);
            string fullPath;
            try
            {
                // GetFullPath throws on malformed paths; in that case the unresolved path is
                // returned as produced by GetTargetFile.
                fullPath = Path.GetFullPath(targetFile);
            }
            catch (Exception)
            {
                return targetFile;
            }
            // zipFilePath ends with a slash and GetFullPath keeps the trailing separator, so a
            // sibling folder whose name merely starts with the same text does not count as inside.
            // The prefix test ignores case.
            string baseDir = Path.GetFullPath(zipFilePath);
            if (fullPath.StartsWith(baseDir, StringComparison.OrdinalIgnoreCase))
                return targetFile;
            return zipFilePath + Path.GetFileName(fullPath);
        }
        #endregion


        #region Slide-Shape对象 -- 2016/07/28--2016/07/31   1.0

        /// <summary>
        /// Collects the top-level shapes of one slide, layout or master part: sp, pic, grpSp and
        /// graphicFrame elements that are direct children of spTree. Members nested inside a group
        /// are not listed separately. The union path yields nodes in document order, which fixes
        /// spNo.
        /// </summary>
        private Shape[] GetShapes(String tmpFileName)
        {
            String xpath = "//p:cSld/p:spTree/p:sp|//p:cSld/p:spTree/p:pic|//p:cSld/p:spTree/p:grpSp|//p:cSld/p:spTree/p:graphicFrame";
            // A null node list is passed straight up, and callers turn it into markers such as
            // NOSHAPES.
            XmlNodeList nodes = XMLHelper.GetXmlNodeListByXpath(tmpFileName, xpath, "p", ReadPptx.xmlNsDef, "0", "0", "0", "0", "0", "0");
            if (nodes == null)
                return null;
            List<Shape> shapes = new List<Shape>();
            String shType = "";
            for (int i = 0; i < nodes.Count; i++)
            {
                shapes.Add(new Shape());
                // spNo is assigned before the filtering below, so after filtered shapes are
                // removed the numbers can skip (1, 2, 4). The numeric branches of GetUserValue
                // index the filtered array by position, not by spNo.
                shapes[i].spNo = i + 1;
                shapes[i].slideFileName = tmpFileName;
                // spNode stays attached to the loaded XML document, so later property reads query
                // this node directly without reopening the file.
                shapes[i].spNode = nodes[i];
                // The type starts as Pic and is overridden by local name. It doubles as the middle
                // of the non-visual property element name: "p:nv" + "Sp" + "Pr" gives p:nvSpPr,
                // and likewise p:nvPicPr, p:nvGrpSpPr and p:nvGraphicFramePr.
                shapes[i].spType = "Pic";
                if (nodes[i].LocalName == "sp")
                    shapes[i].spType = "Sp";
                if (nodes[i].LocalName == "grpSp")
                    shapes[i].spType = "GrpSp";
                if (nodes[i].LocalName == "graphicFrame")
                    shapes[i].spType = "GraphicFrame";
                xpath = "p:nv" + shapes[i].spType + "Pr/p:cNvPr";
                XmlNode nodeCNV = XMLHelper.GetSonNodeByXpath(nodes[i], xpath, "p", ReadPptx.xmlNsDef, "0", "0", "0", "0", "0", "0");
                shapes[i].spId = XMLHelper.GetTextAttrByNameAndNode(nodeCNV, "id");
                shapes[i].spName = XMLHelper.GetTextAttrByNameAndNode(nodeCNV, "name");
                // When cNvPr has no name, one is made up from the type and spNo. The assignments
                // run in order, so a later one wins: an sp becomes "Rectangle n", then "WordArt n"
                // if its bodyPr has fromWordArt="1", and finally "AutoShape <prst>" if it has a
                // preset geometry. A WordArt sp with prstGeom rect therefore ends up as "AutoShape
                // rect".
                if (XMLHelper.ResultIsNULLOrSpace(shapes[i].spName))
                {
                    if (shapes[i].spType == "Sp")
                        shapes[i].spName = "Rectangle " + shapes[i].spNo;
                    xpath = "p:txBody/a:bodyPr/@fromWordArt";
                    shType = XMLHelper.GetSonStringByXpath(shapes[i].spNode, xpath, "p", ReadPptx.xmlNsDef,
                        "a", ReadPptx.xmlNsA, "0", "0", "0", "0");
                    if (shType == "1")
                        shapes[i].spName = "WordArt " + shapes[i].spNo;

                    if (shapes[i].spType == "Pic")
                        shapes[i].spName = "Picture " + shapes[i].spNo;
                    if (shapes[i].spType == "Sp")
                    {
                        xpath = "p:spPr/a:prstGeom/@prst";
                        shType = XMLHelper.GetSonStringByXpath(shapes[i].spNode, xpath, "p", ReadPptx.xmlNsDef,
                            "a", ReadPptx.xmlNsA, "0", "0", "0", "0");
                        if (!XMLHelper.ResultIsNULLOrSpace(shType))
                            shapes[i].spName = "AutoShape " + shType;
                    }

                }
                // spText is the text of the shape's own txBody; pictures, groups and graphic
                // frames have none, so their text is whatever ReadNodeText gives for a missing
                // node.
                nodeCNV = XMLHelper.GetSonNodeByXpath(nodes[i], "p:txBody", "p", ReadPptx.xmlNsDef, "0", "0", "0", "0", "0", "0");
                shapes[i].spText = XMLHelper.ReadNodeText(nodeCNV, "");
                xpath = "p:blipFill/a:blip/@r:embed";
                // "-1" marks a shape without an embedded picture. For pictures, the image part
                // path followed by GetPicSizeStr's text is stored instead, which GetShapeBySize
                // searches and RATO parses.
                shapes[i].spSize = "-1";
                String picRID = XMLHelper.GetSonStringByXpath(nodes[i], xpath, "p", ReadPptx.xmlNsDef,
                     "a", ReadPptx.xmlNsA, "r", ReadPptx.xmlNsR, "0", "0");
                if (!XMLHelper.ResultIsNULLOrSpace(picRID))
                {
                    // The picture's r:embed is resolved through the rels of the part that contains
                    // the shape, not through presentation.xml.rels.
                    String partFile = FileSystemOperation.GetRelsFile(tmpFileName);
                    xpath = "r:Relationships/r:Relationship[@Id='" + picRID + "']/@Target";
                    string picSldTarge = XMLHelper.GetXmlNodeTextByXPath(partFile, xpath, "r", ReadPptx.xmlNsPR, "0", "0", "0", "0", "0", "0");
                    string picFileName = GetTargetFileInZip(partFile, picSldTarge);
                    shapes[i].spSize = picFileName + new FileSystemOperation().GetPicSizeStr(picFileName);
                }

            }
            //排除特漊的形状，修正SHAPE asp.net 2016.08.05
            List<Shape> shapesTmp2 = new List<Shape>();
            // Drops shapes whose text contains a fixed watermark string, and empty date and footer
            // placeholders of type Sp whose text reduces to just "<br>" after DelSpace. The result
            // may be an empty array but is not null.
            foreach (Shape tmpItem in shapes)
            {
                if (tmpItem.spText != null && tmpItem.spText.IndexOf("Created with Aspose.Slides") >= 0) continue;
                if (StringOper.DelSpace(tmpItem.spText) == "<br>" && tmpItem.spName.IndexOf("Date Placeholder") >= 0 && tmpItem.spType == "Sp")
                {
                    continue;
                }
                if (StringOper.DelSpace(tmpItem.spText) == "<br>" && tmpItem.spName.IndexOf("Footer Placeholder") >= 0 && tmpItem.spType == "Sp")
                {
                    continue;
                }
                shapesTmp2.Add(tmpItem);
            }
            return shapesTmp2.ToArray();
        }
        /// <summary>
        /// Exact, case-sensitive id match; returns the first matching shape or null.
        /// </summary>
        private Shape GetShapeById(String spId, Shape[] shapes)
        {
            foreach (Shape shape in shapes)
            {
                if (shape.spId == spId)
                    return shape;
            }
            return null;
        }
        /// <summary>
        /// spIdList is a "~"-separated list of shape ids, and the first shape whose id is not in it
        /// is returned. Both sides are wrapped in "~" so that id 2 does not match inside 12.
        /// Example: list "2~5" against shapes with ids 2, 3, 5 gives "~2~5~"; "~3~" is absent, so
        /// the shape with id 3 is returned.
        /// </summary>
        private Shape GetShapeByNotId(String spIdList, Shape[] shapes)
        {
            if (shapes == null)
                return null;

            string tmpSpIdList = "~" + spIdList.Trim() + "~";
            string tmpSpId = "";
            foreach (Shape shape in shapes)
            {
                tmpSpId = "~" + shape.spId + "~";
                if (tmpSpIdList.IndexOf(tmpSpId) < 0)
                    return shape;
            }
            return null;
        }
        /// <summary>
        /// Case-insensitive containment after DelSpace on both names, so "title" selects a shape
        /// named "Title 1". The first containing shape in slide order wins.
        /// </summary>
        private Shape GetShapeByName(String spName, Shape[] shapes)
        {
            foreach (Shape shape in shapes)
            {
                if (StringOper.DelSpace(shape.spName).ToUpper().IndexOf(StringOper.DelSpace(spName).ToUpper()) >= 0)
                    return shape;
            }
            return null;
        }
        /// <summary>
        /// Case-insensitive substring test against the shape text; the first shape in slide order
        /// whose text contains the value wins.
        /// </summary>
        private Shape GetShapeByText(String spText, Shape[] shapes)
        {
            foreach (Shape shape in shapes)
            {
                if (shape.spText.ToUpper().IndexOf(spText.ToUpper()) >= 0)
                    return shape;
            }
            return null;
        }
        /// <summary>
        /// Case-sensitive substring test against spSize, which for pictures holds the image path
        /// plus its size text, so part of an image file name can select a picture.
        /// </summary>
        private Shape GetShapeBySize(String spSize, Shape[] shapes)
        {
            foreach (Shape shape in shapes)
            {
                if (shape.spSize.IndexOf(spSize) >= 0)
                    return shape;
            }
            return null;
        }
        /// <summary>
        /// picSize is a letter followed by a size in EMU, such as "H914400". Only a leading
        /// uppercase H compares heights (LOHG); any other first letter compares widths (LOWD). An
        /// exact match returns at once; otherwise the last shape within 20000 EMU is kept. Heights
        /// 900000 and 914400 against "H914400" return the second; with only 900000 (14400 off) that
        /// shape is returned.
        /// </summary>
        private Shape GetShapeBySetSize(String picSize, Shape[] shapes)
        {
            if (picSize.Length < 2)
                return null;
            String wtype = picSize.Substring(0, 1).ToUpper();
            // The size text must be an integer; ObjectToInt converts it, and that conversion also
            // decides the outcome for non-numeric text.
            int sizeNum = StringOper.ObjectToInt(picSize.Substring(1));
            int tmpSize;
            Shape shapeRe = null;
            foreach (Shape shape in shapes)
            {
                if (picSize.IndexOf("H") == 0)
                    tmpSize = StringOper.ObjectToInt(GetShapeInfo(shape, "LOHG", shape.slideFileName, ""));
                else
                    tmpSize = StringOper.ObjectToInt(GetShapeInfo(shape, "LOWD", shape.slideFileName, ""));
                if (tmpSize == sizeNum)
                    return shape;
                // Later near matches replace earlier ones, so among several shapes within
                // tolerance the last one in slide order is returned.
                if (Math.Abs(tmpSize - sizeNum) <= 20000)
                    shapeRe = shape;
            }
            return shapeRe;
        }

        /// <summary>
        /// Compares the stored type (Sp, Pic, GrpSp, GraphicFrame) ignoring case and surrounding
        /// spaces; returns the first match or null.
        /// </summary>
        private Shape GetShapeByType(String spType, Shape[] shapes)
        {
            foreach (Shape shape in shapes)
            {
                if (shape.spType.ToUpper().Trim() == spType.ToUpper().Trim())
                    return shape;
            }
            return null;
        }
        /// <summary>
        /// Same comparison as GetShapeByType but collects every match in slide order; returns an
        /// empty list rather than null when nothing matches.
        /// </summary>
        private List<Shape> GetShapeListByType(String spType, Shape[] shapes)
        {
            List<Shape> shapeList = new List<Shape>();
            foreach (Shape shape in shapes)
            {
                if (shape.spType.ToUpper().Trim() == spType.ToUpper().Trim())
                    shapeList.Add(shape);
            }
            return shapeList;
        }
        #endregion
        #region timing对象 -- 2016/08/01     1.0

        /// <summary>
        /// Lists the effect-level timing nodes of the slide's main click sequence. The fixed path
        /// walks the root par, the seq, the click group par, the effect group par and finally the
        /// effect par's cTn, so nodes outside that exact nesting (interactive sequences, media
        /// tracks) are not returned.
        /// </summary>
        private Timing[] GetTimings(String tmpFileName)
        {
            //质量改进：已考虑了所有声音文件（apgBaseTransition，afterAudio，audio ）
            //质量改进：SQAN取到subTnLst下的值
            //增加了 SQND：声音对像的名称；SQND='' 无声音
            String xpath = "//p:timing/p:tnLst/p:par/p:cTn/p:childTnLst/p:seq/p:cTn/p:childTnLst/p:par/p:cTn/p:childTnLst/p:par/p:cTn/p:childTnLst/p:par/p:cTn";
            // Unlike GetSlides, an empty match yields an empty array here, so the SQCT count in
            // GetUserValue can report 0.
            XmlNodeList nodes = XMLHelper.GetXmlNodeListByXpath(tmpFileName, xpath, "p", ReadPptx.xmlNsDef, "0", "0", "0", "0", "0", "0");
            if (nodes == null)
                return null;
            Timing[] timings = new Timing[nodes.Count];
            for (int i = 0; i < nodes.Count; i++)
            {
                timings[i] = new Timing();
                // timNo is the 1-based position in document order, which the numeric MSQC branch
                // uses as an index.
                timings[i].timNo = i + 1;
                timings[i].timNode = nodes[i];
                timings[i].presetSubtype = XMLHelper.GetTextAttrByNameAndNode(nodes[i], "presetSubtype");
                timings[i].presetClass = XMLHelper.GetTextAttrByNameAndNode(nodes[i], "presetClass");
                timings[i].presetID = XMLHelper.GetTextAttrByNameAndNode(nodes[i], "presetID");
                // The start field holds the nodeType attribute, so it carries values such as
                // clickEffect, withEffect or afterEffect.
                timings[i].start = XMLHelper.GetTextAttrByNameAndNode(nodes[i], "nodeType");
                // The target shape id is read from the behavior target of the effect's child
                // elements, whichever element type they are; it is later matched against
                // Shape.spId.
                xpath = "p:childTnLst/p:*/p:cBhvr/p:tgtEl/p:spTgt/@spid";  //第二种：p:subTnLst/p:audio/p:tgtEl/p:sndTgt/@name
                string spid = XMLHelper.GetSonStringByXpath(nodes[i], xpath, "p", ReadPptx.xmlNsDef,
                     "0", "0", "0", "0", "0", "0");
                timings[i].spid = spid;
                // Duration is taken only from a child whose name contains "anim", so effects built
                // only from set elements get whatever the helper returns for a missing attribute.
                xpath = "p:childTnLst/p:*[contains(name(),'anim')]/p:cBhvr/p:cTn/@dur"; // 2016.08.04 合并修正动画
                timings[i].dur = XMLHelper.GetSonStringByXpath(nodes[i], xpath, "p", ReadPptx.xmlNsDef,
                    "0", "0", "0", "0", "0", "0");
                // Delay comes from the effect's own start condition, in milliseconds or the
                // keyword the file uses.
                xpath = "p:stCondLst/p:cond/@delay";
                timings[i].delay = XMLHelper.GetSonStringByXpath(nodes[i], xpath, "p", ReadPptx.xmlNsDef,
                    "0", "0", "0", "0", "0", "0");
            }
            return timings;
        }


        /// <summary>
        /// Returns the first timing aimed at the shape id; a shape with several effects only ever
        /// yields its earliest one here.
        /// </summary>
        private Timing GetTimingBySpid(String spid, Timing[] curTimings)
        {
            foreach (Timing timing in curTimings)
            {
                if (timing.spid == spid)
                    return timing;
            }
            return null;
        }
        #endregion


        /// <summary>
        /// 调用方法：注释的从master1.xml模式抄录
        /// </summary>
        /// <param name="parYuanRange">原范围值；用于OOxc04.8读取的值</param>
        /// <param name="propertyname0">值类型；一般和范围值一致；增加为显示证书用</param>
        /// <returns></returns>
        /// 
        #region  用户SPANID汇总方法: 注释的从master1.xml模式抄录 -- 2016/07/28  1.0
        private string GetUserValue(string parYuanRange, string propertyname0)
        {
            // The range is "<nodes>|<data>". In nodes, chars 0-3 are the node type and chars 4-5
            // pick the target: a two-digit slide number, or M, L, N, C or S plus a digit. Chars
            // 6-7 are an item number, or for SHAP and MSQC a selector letter at 6 with its value
            // from 7. Example: "SHAP0203" selects slide 2 and its third shape; "NONE" is returned
            // when nothing applies.
            String userValue = "NONE";
            // PPTS S022 M100 8-12                                    4-21               N001 100
            String parnodes = StringOper.GetLeftStr(parYuanRange.Trim(), "|");  // 用于分类读取标识；前面部分
            // Everything after the first "|" is passed on as the property argument; N, C and S
            // ranges peel one more field off it below.
            String pardata = StringOper.GetRightStrDel(parYuanRange.Trim(), "|"); // 用于具体读取的数据；后面部分
            String pname0 = propertyname0.Trim().ToUpper();
            // Shorter selectors cannot hold a node type plus a target, so they return the default
            // marker at once.
            if (parnodes.Length < 6)
                return userValue;
            String nodeType = parnodes.Substring(0, 4);
            // Numeric target used by the plain slide branch; for letter targets it is recomputed
            // or ignored.
            int parnum = StringOper.ObjectToInt(parnodes.Substring(4, 2));

            //以下Slide信息获取
            Slide curSlide = null;
            // The first target character picks the kind of part: M master, L layout by number, N
            // layout by name, C slide by id, S the layout of a slide, anything else a slide
            // number.
            string SNum = parnodes.Substring(4, 1);

            // A master target is built directly from the digit after M, for example "SHAPM1.."
            // reads ppt/slideMasters/slideMaster1.xml. sldNo is filled only so the object is
            // complete.
            if (SNum == "M")
            {
                curSlide = new Slide();
                curSlide.sldFile = zipFilePath + @"ppt/slideMasters/slideMaster" + parnodes.Substring(5, 1) + ".xml";
                curSlide.sldId = parnodes.Substring(5, 1);
                curSlide.sldNo = 1; //没有关系，只为里边用
            }
            else if (SNum == "L")
            {
                // Layouts are loaded through the cache. "NULL_Layout" is returned when the master
                // lists none.
                layoutSlides = GetLOSlides();
                if (layoutSlides.Length < 1)
                    return "NULL_Layout";
                // The layout number is the single digit after L, matched against the rId-derived
                // sldNo; values below 1 become 1.
                parnum = StringOper.ObjectToInt(parnodes.Substring(5, 1));
                if (parnum < 1)
                    parnum = 1;
                if (parnum > layoutSlides.Length)
                    parnum = layoutSlides.Length - 1;
                curSlide = GetSlideByNo(parnum, layoutSlides);
            }
            else if (SNum == "N" || SNum == "C" || SNum == "S")
            {
                string ppttype;
                String pid;
                ppttype = StringOper.GetLeftStr(pardata, "|");
                pardata = StringOper.GetRightStrDel(pardata, "|");
                if (SNum == "N") //L//N
                {
                    layoutSlides = GetLOSlides();
                    // N matches the layout's cSld name exactly, as stored in sldId by GetLOSlides.
                    curSlide = GetSlideById(ppttype, layoutSlides);
                }
                else if (SNum == "S")
                {
                    // For S the key is a 1-based slide number; values outside 1..count return the
                    // default marker.
                    int curPPTNo = StringOper.ObjectToInt(ppttype) - 1;
                    if (curPPTNo < 0)
                        return userValue;
                    if (curPPTNo >= pptSlides.Length)
                        return userValue;
                    layoutSlides = GetLOSlides();
                    curSlide = pptSlides[curPPTNo];
                    // The slide's own rels give its layout target, such as
                    // "../slideLayouts/slideLayout2.xml". The number between
                    // "slideLayouts/slideLayout" and ".xml" (2 here) is then looked up among the
                    // layouts by their rId-derived number.
                    String partFile = FileSystemOperation.GetRelsFile(curSlide.sldFile);

                    String xpath = "r:Relationships/r:Relationship[@Type='"
                        + "http://schemas.openxmlformats.org/officeDocument/2006/relationships/slideLayout" + "']/@Target";
                    String targetFile = XMLHelper.GetXmlNodeTextByXPath(partFile, xpath, "r", xmlNsPR, "0", "0", "0", "0", "0", "0");
                    // A slide without a layout relationship returns "NOslideLayout" instead of
                    // falling through with a null slide.
                    if (XMLHelper.ResultIsNULL(targetFile))
                        return "NOslideLayout";
                    curPPTNo = StringOper.ObjectToInt(StringOper.GetMidStr(targetFile,
                        "slideLayouts/slideLayout", ".xml"));
                    curSlide = GetSlideByNo(curPPTNo, layoutSlides);
                }
                else //if (SNum == "C")
                {
                    // C matches the slide's id attribute text, so "SLIDC000|256" selects the slide
                    // whose sldId is 256. FYSL builds ranges of exactly this form.
                    curSlide = GetSlideById(ppttype, pptSlides);
                }
            }
            else
            {
                // Plain slide numbers are 1-based; a number above the slide count returns
                // "NOSlide*n", and 0 or less is treated as the first slide.
                if (parnum > pptSlides.Length)
                    return "NOSlide*" + parnum;
                if (parnum <= 0)
                    parnum = 1;
                curSlide = pptSlides[parnum - 1];
            }
            // Every branch above can leave the slide null (unknown id or name, missing layout),
            // and this single check covers them all.
            if (curSlide == null)
                return "NULL_Slide";

            // Item number from chars 6-7, default 1, at least 1. It indexes shapes, timings or
            // tables. For selector-letter forms these chars are not numeric and the value only
            // matters in the fallback branches.
            int curNodeNum = 1;
            //以上Slide信息获取
            if (parnodes.Length >= 8)
            {
                curNodeNum = StringOper.ObjectToInt(parnodes.Substring(6, 2));
            }
            if (curNodeNum < 1)
                curNodeNum = 1;
            switch (nodeType)
            {
                // Slide-level properties; the remaining data is passed through as the extra
                // argument.
                case "SLID":
                    userValue = GetSlideInfo(curSlide, pname0, pardata);

                    break;
                // Shape queries need at least a selector character at position 6; the selector
                // letter sits at 6 and its value runs from 7 to the end of the selector part.
                case "SHAP":
                    {
                        // PPTS S022 M100 8-12 
                        if (parnodes.Length < 8)
                            return "NOSHAPE**";

                        // Example: "SHAP03BTitle|..." selects slide 3, selector B (name) and value
                        // "Title".
                        string NSType = parnodes.Substring(6, 1);
                        string NSValue = parnodes.Substring(7);


                        // Shapes are re-read from the part on every query; nothing is cached
                        // between calls.
                        Shape[] shapes = GetShapes(curSlide.sldFile);  // 获取Slide的shape
                        if (shapes == null)
                            return "NOSHAPES";
                        Shape curShape;
                        if (NSType == "A")
                        {
                            curShape = GetShapeByText(NSValue, shapes);
                        }
                        else if (NSType == "B")
                        {
                            curShape = GetShapeByName(NSValue, shapes);
                        }
                        else if (NSType == "C" || NSType == "E")
                        {
                            curShape = GetShapeById(NSValue, shapes);
                        }
                        else if (NSType == "H")
                        {
                            curShape = GetShapeByNotId(NSValue, shapes);
                        }
                        else if (NSType == "D")
                        {
                            // D returns XML straight away. The run text is taken from the whole
                            // range starting at index 7 up to the first "|", an a:r whose a:t
                            // equals it exactly is located, and the data part serves as the path
                            // into that run's XML. "SHAP01DHello|..." searches for a run whose
                            // text is exactly "Hello".
                            NSValue = parYuanRange.Substring(7);
                            String topText = StringOper.GetLeftStr(NSValue, "|");
                            // The text is spliced into the XPath literal, so it must not contain
                            // an apostrophe.
                            string xpath = "//a:r[a:t='" + topText + "']";
                            XmlNode tmpNode = XMLHelper.GetXmlNodeByXpath(curSlide.sldFile, xpath, "p", xmlNsDef, "a", xmlNsA, "0", "0", "0", "0");
                            return GetXmlOuterValue(tmpNode, pardata);
                        }
                        else if (NSType == "F")
                        {
                            curShape = GetShapeBySize(NSValue, shapes);
                        }
                        else if (NSType == "K")
                        {
                            curShape = GetShapeBySetSize(NSValue, shapes);
                        }
                        else if (NSType == "G")
                        {
                            curShape = GetShapeByType(NSValue, shapes);
                            // With LIST, G reports every shape of the type as a count followed by
                            // "-id..-name..-txt..-size.." for each one, instead of a single
                            // shape's property.
                            if (pname0 == "LIST") // 这一句不能取消   2016.12.22
                            {
                                List<Shape> tmpShapes = GetShapeListByType(NSValue, shapes);
                                userValue = tmpShapes.Count.ToString();
                                foreach (Shape item in tmpShapes)
                                {
                                    userValue = userValue + "-id" + item.spId
                                        + "-name" + item.spName + "-txt" + item.spText + "-size" + item.spSize;
                                }
                                return userValue;
                            }
                        }
                        else if (NSType == "T" || NSType == "Y")
                        {
                            // T and Y read master text styles: the character at 7 is the level
                            // digit, T uses titleStyle and Y uses bodyStyle. The path starts at
                            // p:sldMaster, so only an M target yields a node.
                            String TYNStyle = parnodes.Substring(7, 1);
                            return GetMasterTitleStyle(curSlide.sldFile, TYNStyle, pname0, NSType, pardata);
                        }
                        else
                        {
                            // Any other selector character means a 1-based position in the
                            // filtered shape array; positions outside it return "NocurShapes".
                            if (curNodeNum > shapes.Length)
                                return "NocurShapes";
                            if (curNodeNum <= 0)
                                return "NocurShapes";
                            curShape = shapes[curNodeNum - 1];
                        }
                        if (curShape == null)
                            return "NOSHAPE";
                        // The slide file is passed so that relationship-based properties
                        // (hyperlinks, media, SmartArt) resolve through this part's rels.
                        userValue = GetShapeInfo(curShape, pname0, curSlide.sldFile, pardata);
                    }
                    break;
                case "PREN":
                    // Presentation-wide properties do not use the selected slide, although a valid
                    // slide target is still required to get past the null check above.
                    userValue = GetPrenInfo(pname0, pardata);
                    break;
                case "MSQC":
                    {
                        if (parnodes.Length < 8)
                            return "NOSHAPE**";

                        string NSType = parnodes.Substring(6, 1);
                        string NSValue = parnodes.Substring(7);

                        // Timings and shapes are both needed because most selectors pick a shape
                        // first and then its timing by shape id.
                        Timing[] curTimings = GetTimings(curSlide.sldFile); // 20160801, timings
                        Shape[] shapes = GetShapes(curSlide.sldFile);  // 获取Slide的shape
                        // SQCT is answered before the null checks so the count still works on a
                        // slide whose shape list is null.
                        if (pname0 == "SQCT")  // 把此功能放到数量求取判断前面，目的解决shape为空情况下的数量求取。 2016.12.13
                        {
                            return curTimings.Length.ToString();
                        }
                        if (shapes == null)
                            return "NOSHAPES";
                        if (curTimings == null)
                            return "NoMSQC";

                        Timing curTiming;
                        // Selectors A, B, F and G pick a shape the same way as for SHAP; in this
                        // branch E also selects by type through the final else, not by id.
                        if (NSType == "A" || NSType == "B" || NSType == "F" || NSType == "E" || NSType == "G")
                        {
                            if (shapes == null)
                                return "NOSHAPES";
                            Shape curShape;
                            if (NSType == "A")
                            {
                                curShape = GetShapeByText(NSValue, shapes);
                            }
                            else if (NSType == "B")
                            {
                                curShape = GetShapeByName(NSValue, shapes);
                            }
                            else if (NSType == "F")
                            {
                                curShape = GetShapeBySize(NSValue, shapes);
                            }
                            else if (NSType == "K")
                            {
                                curShape = GetShapeBySetSize(NSValue, shapes);
                            }
                            else
                            {
                                curShape = GetShapeByType(NSValue, shapes);
                            }
                            if (curShape == null)
                                return "NOSHAPETIM";
                            // Only the shape's first timing is found; "NOSHAPETIM" above means no
                            // shape matched.
                            curTiming = GetTimingBySpid(curShape.spId, curTimings); //3个以上的没有对应的shape
                        }
                        else if (NSType == "C")
                        {
                            // C skips shape lookup and uses the value directly as the target shape
                            // id in the timing list.
                            curTiming = GetTimingBySpid(NSValue, curTimings);
                        }
                        else
                        {
                            // Any other selector is a 1-based position in the timing list.
                            if (curNodeNum > curTimings.Length)
                                return "NocurTiming";
                            if (curNodeNum <= 0)
                                return "NocurTiming";
                            curTiming = curTimings[curNodeNum - 1];
                        }
                        if (curTiming == null)
                            return "NocurTiming";
                        // SQNS describes the shape targeted by the chosen timing rather than the
                        // timing itself.
                        if (pname0 == "SQNS") //返回一下Shape的信息
                        {
                            string spId = curTiming.spid;
                            Shape curShape = GetShapeById(spId, shapes);
                            userValue = "id" + curShape.spId + "-name" + curShape.spName
                                + "-size" + curShape.spSize + "-text" + curShape.spText + "-type" + curShape.spType;
                            return userValue;
                        }
                        userValue = GetTimingInfo(curTiming, pname0, pardata);
                    }
                    break;
                // Tables are found anywhere in the slide as a:tbl under graphicData, in document
                // order. The item number at chars 6-7 picks one, and GetTableInfo reads row and
                // column from chars 8-11. "TABL01020304" means slide 1, table 2, row 3, column 4.
                case "TABL":
                    {

                        string xpath = "//a:graphicData/a:tbl";
                        XmlNodeList tblNodes = XMLHelper.GetXmlNodeListByXpath(curSlide.sldFile,
                            xpath, "p", xmlNsDef, "a", xmlNsA, "0", "0", "0", "0");
                        int tblNodesCount = tblNodes.Count;
                        // TBCT returns the table count even when the item number is out of range.
                        if (pname0 == "TBCT")
                            userValue = tblNodesCount.ToString();
                        else if (curNodeNum > tblNodesCount)
                        {
                            // The marker carries the requested and the available count, for
                            // example "TABLENOTEXIST3/2".
                            userValue = "TABLENOTEXIST" + curNodeNum + "/" + tblNodesCount;
                        }
                        else
                        {
                            XmlNode tblNode = tblNodes[curNodeNum - 1];
                            userValue = GetTableInfo(tblNode, pname0, pardata, parYuanRange, curSlide.sldFile);
                        }
                    }
                    break;
                case "SMAT":
                    {
                        // The full range is passed because GetSmartInfo re-routes it as a SHAP
                        // range to find the diagram's parts.
                        userValue = GetSmartInfo(parYuanRange, pname0, pardata);
                    }
                    break;
                case "CHAR":
                    {
                        // Only the first chart reference on the slide is followed. Its r:id is
                        // resolved through the slide's rels to the chart part.
                        string xpath = "//a:graphicData/c:chart/@r:id";
                        string drawingURL = @"http://schemas.openxmlformats.org/drawingml/2006/chart";
                        string charRID = XMLHelper.GetXmlNodeTextByXPath
                            (curSlide.sldFile, xpath, "a", xmlNsA, "r", xmlNsR, "c", drawingURL, "0", "0");
                        if (XMLHelper.ResultIsNULL(charRID))
                            return "NOCHART";
                        string partFile = FileSystemOperation.GetRelsFile(curSlide.sldFile);
                        xpath = "r:Relationships/r:Relationship[@Id='" + charRID + "']/@Target";
                        string targetFile = XMLHelper.GetXmlNodeTextByXPath(partFile, xpath, "r", xmlNsPR, "0", "0", "0", "0", "0", "0");
                        if (XMLHelper.ResultIsNULL(targetFile))
                            return "NOCHART";
                        partFile = GetTargetFileInZip(partFile, targetFile);
                        userValue = GetChartInfo(partFile, parnodes, pname0, pardata);
                    }
                    break;
                case "FILE":
                    {
                        // FILE and PATH hand the raw range to CheckFile and do not look inside the
                        // package, yet they still need a resolved slide to get past the null
                        // check.
                        userValue = new CheckFile().TestFile(parYuanRange, pname0);
                    }
                    break;
                case "PATH":
                    {
                        userValue = new CheckFile().TestPath(parYuanRange, pname0);
                    }
                    break;
                case "ZIPF":
                    // ZIPF names a part by its path inside the extract folder, taken as the data
                    // text before "[", for example "ppt/presentation.xml[...]". The whole file is
                    // read as GB2312 text and CheckFile.getMyValue applies the full data string to
                    // it.
                    String zipFileName = StringOper.GetLeftStr(pardata, "[");
                    String longPath = zipFilePath + zipFileName;
                    if (!File.Exists(longPath))
                        return "NO_" + longPath;
                    String tmpString = FileSystemOperation.ReadMultiFileToStr(longPath, "GB2312", "");
                    userValue = CheckFile.getMyValue(tmpString, pardata, pname0);
                    break;
                default:
                    break;
            }
            // 获得结果
            return userValue;
        }
        /// <summary>
        /// All "XML" properties come through here with the p prefix bound; how longPath selects
        /// within the node is decided by CheckFile.GetXmlOuterValue.
        /// </summary>
        private String GetXmlOuterValue(XmlNode parNode, String longPath)
        {
            return CheckFile.GetXmlOuterValue(parNode, longPath, "p", xmlNsDef);
        }
        /// <summary>
        /// Reads one level of the master's title or body text style. lvl is the level digit, so "1"
        /// gives a:lvl1pPr, and shapeGetType Y switches from titleStyle to bodyStyle. Each property
        /// reads an attribute of that level's defRPr.
        /// </summary>
        private string GetMasterTitleStyle(String pptSlidFile, String lvl, String propertyname,
            String shapeGetType, String longPath)
        {
            String userValue = "NONEMasterTitle";
            string xpath = "p:sldMaster/p:txStyles/p:titleStyle/a:lvl" + lvl + "pPr";
            if (shapeGetType == "Y")
            {
                xpath = "p:sldMaster/p:txStyles/p:bodyStyle/a:lvl" + lvl + "pPr";
            }
            string cmdstring = "";
            // The path starts at p:sldMaster, so for slide or layout files the node is missing and
            // every property returns what the helper yields for a null node.
            XmlNode tmpNode = XMLHelper.GetXmlNodeByXpath(pptSlidFile, xpath, "p", xmlNsDef, "a", xmlNsA, "0", "0", "0", "0");
            switch (propertyname)
            {
                case "TXFN":
                    cmdstring = "a:defRPr/a:ea/@typeface";
                    userValue = XMLHelper.GetSonStringByXpath(tmpNode, cmdstring, "a", xmlNsA, "0", "0", "0", "0", "0", "0");
                    break;
                case "TXFS":
                    cmdstring = "a:defRPr/@sz";
                    userValue = XMLHelper.GetSonStringByXpath(tmpNode, cmdstring, "a", xmlNsA, "0", "0", "0", "0", "0", "0");
                    break;
                case "TXFC":
                    cmdstring = "a:defRPr/a:solidFill/a:srgbClr/@val";
                    userValue = XMLHelper.GetSonStringByXpath(tmpNode, cmdstring, "a", xmlNsA, "0", "0", "0", "0", "0", "0");
                    // When there is no RGB colour, the whole solidFill element is read again by a
                    // path from the file root, so scheme colours still return something.
                    if (XMLHelper.ResultIsNULL(userValue))
                    {
                        cmdstring = xpath + "/a:defRPr/a:solidFill";
                        userValue = XMLHelper.GetXmlNodeTextByXPath(pptSlidFile, cmdstring, "a", xmlNsA, "0", "0", "0", "0", "0", "0");
                    }
                    break;
                case "TXFB":
                    cmdstring = "a:defRPr/@b";
                    userValue = XMLHelper.GetSonStringByXpath(tmpNode, cmdstring, "a", xmlNsA, "0", "0", "0", "0", "0", "0");
                    break;
                case "TXFI":
                    cmdstring = "a:defRPr/@i";
                    userValue = XMLHelper.GetSonStringByXpath(tmpNode, cmdstring, "a", xmlNsA, "0", "0", "0", "0", "0", "0");
                    break;
                case "TXUL":
                    cmdstring = "a:defRPr/@u";
                    userValue = XMLHelper.GetSonStringByXpath(tmpNode, cmdstring, "a", xmlNsA, "0", "0", "0", "0", "0", "0");
                    break;
                case "TXML":
                    userValue = GetXmlOuterValue(tmpNode, longPath);
                    break;
                default: break;
            }
            return userValue;
        }
        /// <summary>
        /// Answers presentation-wide queries from presentation.xml, presProps.xml, the theme folder
        /// and the slide list. longPath is the extra argument, and its meaning differs per
        /// property: element name, file path, section name, custom show selector or XML path.
        /// </summary>
        private String GetPrenInfo(String propertyname, String longPath)
        {
            String userValue = "NONEPren";
            String presPropFile = zipFilePath + @"ppt/presProps.xml";
            String presentFile = zipFilePath + @"ppt/presentation.xml";
            string p14URL = @"http://schemas.microsoft.com/office/powerpoint/2010/main";
            XmlNode nodePresPropShowPr = null;
            XmlNodeList nodesSec = null;
            string xpath;
            string tmpstr;//
            switch (propertyname)
            {
                case "SCNT":
                    // Number of entries in pptSlides, that is the slides listed in sldIdLst,
                    // hidden ones included.
                    userValue = pptSlides.Length.ToString();
                    break;
                case "PIDS":
                    // Slide ids in show order, each followed by "-": "256-257-".
                    userValue = "";
                    foreach (Slide curslide in pptSlides)
                    {
                        userValue = userValue + curslide.sldId + "-";
                    }
                    break;
                case "SLYS":
                    // Each slide's "type-name" layout key from STLY, joined with "-".
                    userValue = "";
                    foreach (Slide curslide in pptSlides)
                    {
                        userValue = userValue + GetSlideInfo(curslide, "STLY", "") + "-";
                    }
                    break;
                case "SLCT":
                    // Counts distinct layout keys by substring test against the running list, so a
                    // key that happens to be contained in an earlier one is not counted. Keys
                    // "title-Title Slide", "obj-Title and Content", "title-Title Slide" give 2.
                    userValue = "-";
                    String tmpLy;
                    int layCount = 0;
                    foreach (Slide curslide in pptSlides)
                    {
                        tmpLy = GetSlideInfo(curslide, "STLY", "");
                        if (userValue.IndexOf(tmpLy) < 0)
                        {
                            userValue = userValue + tmpLy + "-";
                            layCount++;
                        }
                    }
                    userValue = layCount.ToString();
                    break;
                case "HYYS":
                case "HYCT":
                    userValue = "";
                    int tmpHYCT = 0, allCount = 0;
                    foreach (Slide curslide in pptSlides)
                    {
                        // Counts hlinkClick elements anywhere in each slide part, on shapes and on
                        // text runs alike. HYYS gives the per-slide counts such as "2-0-1-", and
                        // HYCT the total "3".
                        XmlNodeList ahrefs = XMLHelper.GetXmlNodeListByXpath(curslide.sldFile, "//a:hlinkClick", "p"
                            , xmlNsDef, "a", xmlNsA, "0", "0", "0", "0");
                        tmpHYCT = ahrefs.Count;
                        allCount = allCount + tmpHYCT;
                        userValue = userValue + tmpHYCT + "-";
                    }
                    if (propertyname == "HYCT")
                        userValue = allCount.ToString();
                    break;
                case "EFYS":
                case "EFCT":
                    userValue = "-"; allCount = 0;
                    foreach (Slide curslide in pptSlides)
                    {
                        // The first 12 characters of each slide's transition XML serve as its key;
                        // the marker "NoTransition" is exactly 12 characters, so slides without a
                        // transition still match it and are skipped.
                        tmpstr = StringOper.GetLeftStr(GetSlideInfo(curslide, "STEF", ""), 12);
                        if (tmpstr != "NoTransition")
                        {
                            // EFCT counts keys not already in the accumulated text, while EFYS
                            // lists every slide's key including repeats, after a leading "-".
                            if (userValue.IndexOf(tmpstr) < 0)
                            {
                                allCount++;
                            }
                            userValue = userValue + tmpstr + "-";
                        }
                    }
                    if (propertyname == "EFCT")
                        userValue = allCount.ToString();
                    break;
                case "SQYS":
                case "SQCT":
                    userValue = ""; allCount = 0;
                    foreach (Slide curslide in pptSlides)
                    {
                        // Uses the same effect-level path as GetTimings, so the counts match what
                        // MSQC indexes.
                        xpath = "//p:timing/p:tnLst/p:par/p:cTn/p:childTnLst/p:seq/p:cTn/p:childTnLst/p:par/p:cTn/p:childTnLst/p:par/p:cTn/p:childTnLst/p:par/p:cTn";
                        XmlNodeList nodes = XMLHelper.GetXmlNodeListByXpath(curslide.sldFile, xpath, "p", ReadPptx.xmlNsDef, "0", "0", "0", "0", "0", "0");
                        tmpHYCT = nodes.Count;
                        allCount = allCount + tmpHYCT;
                        userValue = userValue + tmpHYCT + "-";
                    }
                    if (propertyname == "SQCT")
                        userValue = allCount.ToString();
                    break;
                case "SPYS":
                case "SPCT":
                    userValue = "";
                    allCount = 0;
                    foreach (Slide curslide in pptSlides)
                    {
                        // longPath is the local element name to count per slide, for example "pic"
                        // or "sp". Unlike GetShapes, no placeholder or watermark filtering is
                        // applied.
                        xpath = "//p:cSld/p:spTree/p:sp|//p:cSld/p:spTree/p:pic|//p:cSld/p:spTree/p:grpSp|//p:cSld/p:spTree/p:graphicFrame";
                        XmlNodeList nodes = XMLHelper.GetXmlNodeListByXpath(curslide.sldFile, xpath, "p", ReadPptx.xmlNsDef, "0", "0", "0", "0", "0", "0");
                        tmpHYCT = 0;
                        foreach (XmlNode tmpNode in nodes)
                        {
                            if (tmpNode.LocalName == longPath)
                                tmpHYCT++;
                        }
                        allCount = allCount + tmpHYCT;
                        userValue = userValue + tmpHYCT + "-";
                    }
                    if (propertyname == "SPCT")
                        userValue = allCount.ToString();
                    break;
                case "PTTP":
                    // Without a usable path (under 5 characters) the first theme part is read; the
                    // recursive call from the theme scan passes full file paths.
                    if (longPath == "" || longPath.Length < 5)
                    {
                        longPath = zipFilePath + @"ppt/theme/theme1.xml";
                    }
                    xpath = "a:theme";
                    nodePresPropShowPr = XMLHelper.GetXmlNodeByXpath(longPath, xpath, "a", xmlNsA, "0", "0", "0", "0", "0", "0");
                    userValue = XMLHelper.GetTextAttrByNameAndNode(nodePresPropShowPr, "name");
                    break;
                case "PTTS":
                case "PTAS":
                case "PTTN":
                    String themeParPath = zipFilePath + @"ppt/theme";
                    DirectoryInfo TheFolder = new DirectoryInfo(themeParPath);
                    String tmpP, tmpPs = "";
                    int tmpNum = 0;
                    // Scans every theme*.xml in ppt/theme and reads each one's name. Names already
                    // in the accumulated text are skipped, and names containing the fixed default
                    // theme text are kept out of the count. PTTS lists the remaining names, PTAS
                    // also lists the default ones, and PTTN returns the count.
                    foreach (FileInfo NextFile in TheFolder.GetFiles("theme*.xml", SearchOption.TopDirectoryOnly))
                    {
                        tmpP = GetPrenInfo("PTTP", NextFile.FullName);
                        if (tmpPs.IndexOf(tmpP) < 0)
                        {
                            if (tmpP.IndexOf("Office 主题") < 0)
                            {
                                tmpPs = tmpPs + "-" + tmpP;
                                tmpNum = tmpNum + 1;
                            }
                            else if (propertyname == "PTAS")
                            {
                                tmpPs = tmpPs + "-" + tmpP;
                            }
                        }
                    }
                    if (propertyname == "PTTS" || propertyname == "PTAS")
                    {
                        userValue = tmpPs;
                    }
                    else
                    {
                        userValue = tmpNum.ToString();
                    }
                    break;
                // The later checks override the earlier ones, so kiosk beats browse, which beats
                // present; the first label is the answer when showPr has none of them.
                case "FYTP":
                    userValue = "默认";
                    xpath = "p:presentationPr/p:showPr/p:present";
                    nodePresPropShowPr = XMLHelper.GetXmlNodeByXpath(presPropFile, xpath, "p", xmlNsDef, "0", "0", "0", "0", "0", "0");
                    if (nodePresPropShowPr != null)
                        userValue = "演讲者放映";
                    xpath = "p:presentationPr/p:showPr/p:browse";
                    nodePresPropShowPr = XMLHelper.GetXmlNodeByXpath(presPropFile, xpath, "p", xmlNsDef, "0", "0", "0", "0", "0", "0");
                    if (nodePresPropShowPr != null)
                        userValue = "观众自行浏览";
                    xpath = "p:presentationPr/p:showPr/p:kiosk";
                    nodePresPropShowPr = XMLHelper.GetXmlNodeByXpath(presPropFile, xpath, "p", xmlNsDef, "0", "0", "0", "0", "0", "0");
                    if (nodePresPropShowPr != null)
                        userValue = "展台浏览";
                    break;
                case "FYLP":
                    xpath = "p:presentationPr/p:showPr/@loop";
                    tmpstr = XMLHelper.GetXmlNodeTextByXPath(presPropFile, xpath, "p", ReadPptx.xmlNsDef, "0", "0", "0", "0", "0", "0");
                    // Only an explicit loop="1" yields "1"; a missing attribute counts as "0".
                    userValue = (tmpstr == "1") ? "1" : "0";
                    break;
                case "FYNR":
                    xpath = "p:presentationPr/p:showPr/@showNarration";
                    tmpstr = XMLHelper.GetXmlNodeTextByXPath(presPropFile, xpath, "p", ReadPptx.xmlNsDef, "0", "0", "0", "0", "0", "0");
                    userValue = (tmpstr == "1") ? "1" : "0";
                    break;
                case "FYAN":
                    xpath = "p:presentationPr/p:showPr/@showAnimation";
                    tmpstr = XMLHelper.GetXmlNodeTextByXPath(presPropFile, xpath, "p", ReadPptx.xmlNsDef, "0", "0", "0", "0", "0", "0");
                    // Only an explicit "0" yields "0", so a missing showAnimation attribute
                    // reports "1".
                    userValue = (tmpstr == "0") ? "0" : "1";
                    break;
                case "FYRG":
                    // Starts as "st-end" from sldRg, is replaced by "ALL" when sldAll is present,
                    // and is replaced again by "custShow-<name>" when showPr names a custom show,
                    // whose name is looked up in presentation.xml.
                    xpath = "p:presentationPr/p:showPr/p:sldRg/@st";
                    String start = XMLHelper.GetXmlNodeTextByXPath(presPropFile, xpath, "p", ReadPptx.xmlNsDef, "0", "0", "0", "0", "0", "0");
                    xpath = "p:presentationPr/p:showPr/p:sldRg/@end";
                    userValue = start + "-" + XMLHelper.GetXmlNodeTextByXPath(presPropFile, xpath, "p", ReadPptx.xmlNsDef, "0", "0", "0", "0", "0", "0");
                    xpath = "p:presentationPr/p:showPr/p:sldAll";
                    nodePresPropShowPr = XMLHelper.GetXmlNodeByXpath(presPropFile, xpath, "p", ReadPptx.xmlNsDef, "0", "0", "0", "0", "0", "0");
                    if (nodePresPropShowPr != null)
                        userValue = "ALL";
                    xpath = "p:presentationPr/p:showPr/p:custShow/@id"; //default custShow
                    String customShowId = XMLHelper.GetXmlNodeTextByXPath(presPropFile, xpath, "p", ReadPptx.xmlNsDef, "0", "0", "0", "0", "0", "0");
                    if (!XMLHelper.ResultIsNULL(customShowId))
                    {
                        xpath = "p:presentation/p:custShowLst/p:custShow[@id='" + customShowId + "']/@name";
                        userValue = "custShow-" + XMLHelper.GetXmlNodeTextByXPath(presentFile, xpath, "p", ReadPptx.xmlNsDef, "0", "0", "0", "0", "0", "0");
                    }
                    break;
                case "FPCO":
                    xpath = "p:presentationPr/p:showPr/p:penClr";
                    nodePresPropShowPr = XMLHelper.GetXmlNodeByXpath(presPropFile, xpath, "p", ReadPptx.xmlNsDef, "0", "0", "0", "0", "0", "0");
                    userValue = XMLHelper.GetXmlStringByNode(nodePresPropShowPr);
                    break;
                case "FECO":
                    // Only the first ext under showPr's extLst is examined for the laser colour.
                    xpath = "p:presentationPr/p:showPr/p:extLst/p:ext";
                    nodePresPropShowPr = XMLHelper.GetXmlNodeByXpath(presPropFile, xpath, "p", ReadPptx.xmlNsDef, "0", "0", "0", "0", "0", "0");
                    userValue = XMLHelper.GetSonStringByXpath(nodePresPropShowPr,
                        "p14:laserClr/a:srgbClr/@val", "p14", p14URL,
                        "a", xmlNsA, "0", "0", "0", "0");
                    break;
                case "FYMD":
                    xpath = "p:presentationPr/p:showPr/@useTimings";
                    tmpstr = XMLHelper.GetXmlNodeTextByXPath(presPropFile, xpath, "p", ReadPptx.xmlNsDef, "0", "0", "0", "0", "0", "0");
                    // Same default as FYAN: a missing useTimings reports "1".
                    userValue = (tmpstr == "0") ? "0" : "1";
                    break;
                // Slide size values come straight from sldSz: type as stored, cx and cy in EMU.
                case "PGSI":
                    xpath = "p:presentation/p:sldSz/@type";
                    userValue = XMLHelper.GetXmlNodeTextByXPath(presentFile, xpath, "p", ReadPptx.xmlNsDef, "0", "0", "0", "0", "0", "0");
                    break;
                case "PGWI":
                    xpath = "p:presentation/p:sldSz/@cx";
                    userValue = XMLHelper.GetXmlNodeTextByXPath(presentFile, xpath, "p", ReadPptx.xmlNsDef, "0", "0", "0", "0", "0", "0");
                    break;
                case "PGHI":
                    xpath = "p:presentation/p:sldSz/@cy";
                    userValue = XMLHelper.GetXmlNodeTextByXPath(presentFile, xpath, "p", ReadPptx.xmlNsDef, "0", "0", "0", "0", "0", "0");
                    break;
                case "PGWH":
                    xpath = "p:presentation/p:sldSz/@cx";
                    userValue = XMLHelper.GetXmlNodeTextByXPath(presentFile, xpath, "p", ReadPptx.xmlNsDef, "0", "0", "0", "0", "0", "0");
                    int conW1 = StringOper.ObjectToInt(userValue);
                    xpath = "p:presentation/p:sldSz/@cy";
                    userValue = XMLHelper.GetXmlNodeTextByXPath(presentFile, xpath, "p", ReadPptx.xmlNsDef, "0", "0", "0", "0", "0", "0");
                    int conH1 = StringOper.ObjectToInt(userValue);
                    // A missing or zero height is replaced by 1 so the division cannot fail. For
                    // 12192000 by 6858000 the ratio is 1.7777...
                    if (conH1 == 0) conH1 = 1;
                    userValue = (conW1 * 1.0 / conH1).ToString();
                    break;
                case "NOWI":
                    xpath = "p:presentation/p:notesSz/@cx";
                    userValue = XMLHelper.GetXmlNodeTextByXPath(presentFile, xpath, "p", ReadPptx.xmlNsDef, "0", "0", "0", "0", "0", "0");
                    break;
                case "NOHI":
                    xpath = "p:presentation/p:notesSz/@cy";
                    userValue = XMLHelper.GetXmlNodeTextByXPath(presentFile, xpath, "p", ReadPptx.xmlNsDef, "0", "0", "0", "0", "0", "0");
                    break;
                case "TEXT":
                    // Each slide's text as "<sldNo>:<text>_" in show order.
                    StringBuilder sbtext = new StringBuilder();
                    foreach (Slide curslide in pptSlides)
                    {
                        sbtext.Append(curslide.sldNo);
                        sbtext.Append(":");
                        sbtext.Append(GetSlideInfo(curslide, "TEXT", ""));
                        sbtext.Append("_");
                    }
                    userValue = sbtext.ToString();
                    break;
                case "FYSL":
                    // Chooses a custom show: an integer longPath selects by 1-based position,
                    // "A<text>" (over 2 characters) selects the first show whose name contains
                    // <text>, and anything else takes the first show.
                    xpath = "p:presentation/p:custShowLst/p:custShow";
                    if (DataValidate.IsInteger(longPath))
                    {
                        xpath = "p:presentation/p:custShowLst/p:custShow[" + longPath + "]";
                    }
                    else if (longPath.Length > 2 && StringOper.GetLeftStr(longPath, 1) == "A")
                    {
                        String shStr = longPath.Substring(1);
                        xpath = "p:presentation/p:custShowLst/p:custShow[contains(@name," + "'" + shStr + "')]";
                    }
                    XmlNode tmpCurNode = XMLHelper.GetXmlNodeByXpath(presentFile, xpath, "p", xmlNsDef, "0", "0", "0", "0", "0", "0");
                    userValue = "name=" + XMLHelper.GetTextAttrByNameAndNode(tmpCurNode, "name") + "-";

                    XmlNodeList nodesCust = XMLHelper.GetSonNodeListByXpath(tmpCurNode, "p:sldLst/p:sld",
                        "p", xmlNsDef, "0", "0", "0", "0", "0", "0");
                    if (nodesCust != null && nodesCust.Count >= 1)
                    {
                        userValue = userValue + "count=" + nodesCust.Count + "-";
                        string tmpPid = "";
                        string tmpPNo = "";
                        string custRid = "";
                        string tmpPidS = "pId=";
                        string tmpPNoS = "pNo=";
                        foreach (XmlNode itemNode in nodesCust)
                        {
                            // Each custom show entry refers to a slide by r:id. That r:id is
                            // matched to the sldId in presentation.xml to get the slide id, and a
                            // recursive "SLIDC000|<id>" query with SPNO gives the slide number.
                            // Output looks like "name=Short-count=2-pId=256|258|pNo=1|3|".
                            custRid = XMLHelper.GetTextAttrByNameAndNode(itemNode, "r:id");
                            xpath = "p:presentation/p:sldIdLst/p:sldId[@r:id='" + custRid + "']/@id";
                            tmpPid = XMLHelper.GetXmlNodeTextByXPath(presentFile, xpath, "p", ReadPptx.xmlNsDef, "r", ReadPptx.xmlNsR, "0", "0", "0", "0");
                            tmpPNo = GetUserValue("SLIDC000|" + tmpPid, "SPNO");
                            tmpPidS = tmpPidS + tmpPid + "|";
                            tmpPNoS = tmpPNoS + tmpPNo + "|";
                        }
                        userValue = userValue + tmpPidS + tmpPNoS;
                    }
                    break;
                case "SXML":
                    xpath = "p:presentationPr";
                    nodePresPropShowPr = XMLHelper.GetXmlNodeByXpath(presPropFile, xpath, "p", ReadPptx.xmlNsDef, "0", "0", "0", "0", "0", "0");
                    userValue = GetXmlOuterValue(nodePresPropShowPr, longPath);
                    break;
                case "SCCT":
                    xpath = "p:presentation/p:extLst/p:ext/p14:sectionLst/p14:section";
                    nodesSec = XMLHelper.GetXmlNodeListByXpath(presentFile, xpath, "p", ReadPptx.xmlNsDef, "p14", p14URL, "0", "0", "0", "0");
                    if (nodesSec == null || nodesSec.Count < 1)
                        return "NOsection";
                    userValue = StringOper.ObjectToString(nodesSec.Count);
                    break;
                case "SCYS":
                    xpath = "p:presentation/p:extLst/p:ext/p14:sectionLst/p14:section";
                    nodesSec = XMLHelper.GetXmlNodeListByXpath(presentFile, xpath, "p", ReadPptx.xmlNsDef, "p14", p14URL, "0", "0", "0", "0");
                    if (nodesSec == null || nodesSec.Count < 1)
                        return "NOsection";
                    userValue = "";
                    // Section names joined with "=", in file order.
                    foreach (XmlNode curNode in nodesSec)
                    {
                        tmpstr = XMLHelper.GetTextAttrByNameAndNode(curNode, "name");
                        userValue = userValue + tmpstr + "=";
                    }
                    break;
                case "SCDS":
                    // Slide ids of the section whose name equals longPath exactly; "NOPPTS" when
                    // the section is missing or empty.
                    xpath = "p:presentation/p:extLst/p:ext/p14:sectionLst/p14:section[@name='" + longPath + "']/p14:sldIdLst/p14:sldId";
                    nodesSec = XMLHelper.GetXmlNodeListByXpath(presentFile, xpath, "p", ReadPptx.xmlNsDef, "p14", p14URL, "0", "0", "0", "0");
                    if (nodesSec == null || nodesSec.Count < 1)
                        return "NOPPTS";
                    userValue = "";
                    foreach (XmlNode curNode in nodesSec)
                    {
                        tmpstr = XMLHelper.GetTextAttrByNameAndNode(curNode, "id");
                        userValue = userValue + tmpstr + "=";
                    }
                    break;
                case "SCPS":
                    xpath = "p:presentation/p:extLst/p:ext/p14:sectionLst/p14:section[@name='" + longPath + "']/p14:sldIdLst/p14:sldId";
                    nodesSec = XMLHelper.GetXmlNodeListByXpath(presentFile, xpath, "p", ReadPptx.xmlNsDef, "p14", p14URL, "0", "0", "0", "0");
                    if (nodesSec == null || nodesSec.Count < 1)
                        return "NOPPTS";
                    userValue = "";
                    foreach (XmlNode curNode in nodesSec)
                    {
                        tmpstr = XMLHelper.GetTextAttrByNameAndNode(curNode, "id");
                        // Each section id is mapped to its 1-based show position through the slide
                        // list.
                        Slide curpptslide = GetSlideById(tmpstr, pptSlides);
                        userValue = userValue + curpptslide.sldNo + "=";
                    }
                    break;
                case "PXML":
                    xpath = "p:presentation"; // @saveSubsetFonts @autoCompressPictures @strictFirstAndLastChars @embedTrueTypeFonts 
                    XmlNode tmpXmlNode = XMLHelper.GetXmlNodeByXpath(presentFile, xpath, "p", ReadPptx.xmlNsDef, "0", "0", "0", "0", "0", "0");
                    userValue = GetXmlOuterValue(tmpXmlNode, longPath);
                    break;
                default:
                    break;
            }


            return userValue;
        }
        /// <summary>
        /// 获取Slide的信息
        /// </summary>
        /// <param name="propertyname">属性名称:具体含义：SPID：Slide的ID</param>
        /// <returns></returns>
        private String GetSlideInfo(Slide pptSlide, String propertyname, String longPath)
        {
            // Answers properties of one slide, layout or master part. Most read its XML or follow
            // its relationships to layout, master, theme or notes parts. "NONESLIDE" is returned
            // for unknown codes.
            string userValue = "NONESLIDE";  // 用户值
            XmlNode tmpNode;
            XmlNodeList tmpNodeList;     //临时Node和NodeLiust
            string xpath;  // xpath
            string rid;
            string slideFile;
            string targetFile;
            string tmpstr;

            switch (propertyname)
            {
                case "SPID":
                    userValue = pptSlide.sldId;
                    break;
                case "SPNO":
                    userValue = pptSlide.sldNo.ToString();
                    break;
                case "SNPT":
                    // The notes part is found through the slide's notesSlide relationship, and all
                    // text in the notes shape tree is returned, placeholders included.
                    targetFile = FileSystemOperation.GetRelsFile(pptSlide.sldFile);
                    xpath = "r:Relationships/r:Relationship[@Type='"
                        + @"http://schemas.openxmlformats.org/officeDocument/2006/relationships/notesSlide" + "']/@Target";
                    rid = XMLHelper.GetXmlNodeTextByXPath(targetFile, xpath, "r", ReadPptx.xmlNsPR, "0", "0", "0", "0", "0", "0");
                    targetFile = GetTargetFileInZip(targetFile, rid);
                    xpath = "p:notes/p:cSld/p:spTree";
                    tmpNode = XMLHelper.GetXmlNodeByXpath(targetFile, xpath, "p", ReadPptx.xmlNsDef, "0", "0", "0", "0", "0", "0");
                    userValue = XMLHelper.ReadNodeText(tmpNode, "");
                    break;
                //Slide transition
                case "STEF":
                    // Returns the transition element's XML, or "NoTransition" when the slide has
                    // none or it serialises to blank. EFYS and EFCT rely on that exact marker.
                    xpath = "//p:transition";
                    tmpNode = XMLHelper.GetXmlNodeByXpath(pptSlide.sldFile, xpath, "p", ReadPptx.xmlNsDef, "0", "0", "0", "0", "0", "0");
                    if (tmpNode == null)
                        return "NoTransition";
                    userValue = XMLHelper.GetXmlStringByNode(tmpNode);
                    if (XMLHelper.ResultIsNULLOrSpace(userValue))
                        return "NoTransition";
                    break;
                case "STSP":
                    xpath = "//p:transition/@spd";
                    userValue = XMLHelper.GetXmlNodeTextByXPath(pptSlide.sldFile, xpath, "p", ReadPptx.xmlNsDef, "0", "0", "0", "0", "0", "0");
                    break;
                case "STCK":
                    xpath = "//p:transition/@advClick";
                    tmpstr = XMLHelper.GetXmlNodeTextByXPath(pptSlide.sldFile, xpath, "p", ReadPptx.xmlNsDef, "0", "0", "0", "0", "0", "0");
                    // A missing advClick counts as "1", since only an explicit "0" yields "0".
                    userValue = (tmpstr == "0") ? "0" : "1";
                    break;
                case "STTM":
                    xpath = "//p:transition/@advTm";
                    userValue = XMLHelper.GetXmlNodeTextByXPath(pptSlide.sldFile, xpath, "p", ReadPptx.xmlNsDef, "0", "0", "0", "0", "0", "0");
                    break;
                case "STUR":
                    string p14URL = @"http://schemas.microsoft.com/office/powerpoint/2010/main";
                    xpath = "//p:transition/@p14:dur";
                    userValue = XMLHelper.GetXmlNodeTextByXPath(pptSlide.sldFile, xpath, "p", ReadPptx.xmlNsDef,
                        "p14", p14URL, "0", "0", "0", "0");
                    break;
                case "STSN":
                    // An endSnd element means the transition stops the previous sound, and the
                    // fixed label is returned before any start sound is read.
                    xpath = "//p:transition/p:sndAc/p:endSnd";
                    tmpNode = XMLHelper.GetXmlNodeByXpath(pptSlide.sldFile, xpath, "p", ReadPptx.xmlNsDef, "0", "0", "0", "0", "0", "0");
                    if (tmpNode != null)
                        return "停止前一声音";
                    xpath = "//p:transition/p:sndAc/p:stSnd/p:snd/@name";
                    userValue = XMLHelper.GetXmlNodeTextByXPath(pptSlide.sldFile, xpath, "p", ReadPptx.xmlNsDef, "0", "0", "0", "0", "0", "0");
                    break;
                case "STLS":
                    xpath = "//p:transition/p:sndAc/p:stSnd/@loop";
                    userValue = XMLHelper.GetXmlNodeTextByXPath(pptSlide.sldFile, xpath, "p", ReadPptx.xmlNsDef, "0", "0", "0", "0", "0", "0");
                    break;

                //theme   
                case "PTTP":
                case "PTXL":
                    // Follows three relationship hops, slide to layout to master to theme. PTTP
                    // returns "name-clr:..-font:..-fmt:.." from the theme's scheme names, and PTXL
                    // returns the whole theme part's XML.
                    targetFile = FileSystemOperation.GetRelsFile(pptSlide.sldFile);
                    xpath = "r:Relationships/r:Relationship[@Type='"
                        + "http://schemas.openxmlformats.org/officeDocument/2006/relationships/slideLayout" + "']/@Target";
                    rid = XMLHelper.GetXmlNodeTextByXPath(targetFile, xpath, "r", ReadPptx.xmlNsPR, "0", "0", "0", "0", "0", "0");
                    targetFile = GetTargetFileInZip(targetFile, rid);
                    targetFile = FileSystemOperation.GetRelsFile(targetFile);
                    xpath = "r:Relationships/r:Relationship[@Type='"
                        + "http://schemas.openxmlformats.org/officeDocument/2006/relationships/slideMaster" + "']/@Target";
                    rid = XMLHelper.GetXmlNodeTextByXPath(targetFile, xpath, "r", ReadPptx.xmlNsPR, "0", "0", "0", "0", "0", "0");
                    targetFile = GetTargetFileInZip(targetFile, rid);
                    targetFile = FileSystemOperation.GetRelsFile(targetFile);
                    xpath = "r:Relationships/r:Relationship[@Type='"
                        + "http://schemas.openxmlformats.org/officeDocument/2006/relationships/theme" + "']/@Target";
                    rid = XMLHelper.GetXmlNodeTextByXPath(targetFile, xpath, "r", ReadPptx.xmlNsPR, "0", "0", "0", "0", "0", "0");
                    targetFile = GetTargetFileInZip(targetFile, rid);
                    if (propertyname == "PTTP")
                    {
                        xpath = "a:theme/@name";
                        userValue = XMLHelper.GetXmlNodeTextByXPath(targetFile, xpath, "a", ReadPptx.xmlNsA, "0", "0", "0", "0", "0", "0");
                        xpath = "a:theme/a:themeElements/a:clrScheme/@name";
                        userValue = userValue + "-clr:" + XMLHelper.GetXmlNodeTextByXPath(targetFile, xpath, "a", ReadPptx.xmlNsA, "0", "0", "0", "0", "0", "0");
                        xpath = "a:theme/a:themeElements/a:fontScheme/@name";
                        userValue = userValue + "-font:" + XMLHelper.GetXmlNodeTextByXPath(targetFile, xpath, "a", ReadPptx.xmlNsA, "0", "0", "0", "0", "0", "0");
                        xpath = "a:theme/a:themeElements/a:fmtScheme/@name";
                        userValue = userValue + "-fmt:" + XMLHelper.GetXmlNodeTextByXPath(targetFile, xpath, "a", ReadPptx.xmlNsA, "0", "0", "0", "0", "0", "0");
                    }
                    else
                    {
                        tmpNode = XMLHelper.GetRootNodeByFile(targetFile);
                        userValue = XMLHelper.GetXmlStringByNode(tmpNode);
                    }
                    break;

                //layout
                case "STLY":
                    // The layout key is the layout's type attribute plus "-" plus its cSld name,
                    // for example "title-Title Slide". SLYS and SLCT compare these keys.
                    xpath = "r:Relationships/r:Relationship[@Type='"
                        + "http://schemas.openxmlformats.org/officeDocument/2006/relationships/slideLayout" + "']/@Target";
                    targetFile = FileSystemOperation.GetRelsFile(pptSlide.sldFile);
                    rid = XMLHelper.GetXmlNodeTextByXPath(targetFile, xpath, "r", xmlNsPR, "0", "0", "0", "0", "0", "0");
                    targetFile = GetTargetFileInZip(targetFile, rid);
                    xpath = "p:sldLayout";
                    tmpNode = XMLHelper.GetXmlNodeByXpath(targetFile, xpath, "p", ReadPptx.xmlNsDef, "0", "0", "0", "0", "0", "0");
                    userValue = XMLHelper.GetTextAttrByNameAndNode(tmpNode, "type");
                    xpath = "p:sldLayout/p:cSld/@name";
                    userValue = userValue + "-" + XMLHelper.GetXmlNodeTextByXPath(targetFile, xpath, "p", ReadPptx.xmlNsDef, "0", "0", "0", "0", "0", "0");
                    break;

                case "STBP":
                    xpath = "//p:cSld/p:bg";
                    tmpNode = XMLHelper.GetXmlNodeByXpath(pptSlide.sldFile, xpath, "p", ReadPptx.xmlNsDef, "0", "0", "0", "0", "0", "0");
                    userValue = XMLHelper.GetXmlStringByNode(tmpNode);
                    // Falls back to slideMaster1's background only for ordinary slides; a layout
                    // or master file is recognised by its path and keeps its own empty result.
                    if (tmpNode == null && pptSlide.sldFile.IndexOf("slideLayout") < 0 && pptSlide.sldFile.IndexOf("slideMaster") < 0)
                    {
                        String slidmaster1 = zipFilePath + @"ppt/slideMasters/slideMaster1.xml";
                        tmpNode = XMLHelper.GetXmlNodeByXpath(slidmaster1, xpath, "p", ReadPptx.xmlNsDef, "0", "0", "0", "0", "0", "0");
                        userValue = XMLHelper.GetXmlStringByNode(tmpNode);
                    }
                    break;
                case "STBW":
                case "STBS":
                    slideFile = pptSlide.sldFile;
                    // Finds the background picture on the slide or else on slideMaster1. The
                    // r:embed is resolved through the rels of whichever file supplied it. STBW
                    // returns the image file size and STBS the picture size text.
                    xpath = "//p:cSld/p:bg/p:bgPr/a:blipFill/a:blip";
                    tmpNode = XMLHelper.GetXmlNodeByXpath(slideFile, xpath, "p", ReadPptx.xmlNsDef, "a", ReadPptx.xmlNsA, "0", "0", "0", "0");
                    if (tmpNode == null)
                    {
                        slideFile = zipFilePath + @"ppt/slideMasters/slideMaster1.xml";
                        tmpNode = XMLHelper.GetXmlNodeByXpath(slideFile, xpath, "p", ReadPptx.xmlNsDef, "a", ReadPptx.xmlNsA, "0", "0", "0", "0");
                    }
                    string rID = XMLHelper.GetTextAttrByNameAndNode(tmpNode, "r:embed");
                    string partFile = FileSystemOperation.GetRelsFile(slideFile);
                    xpath = "r:Relationships/r:Relationship[@Id='" + rID + "']/@Target";
                    targetFile = XMLHelper.GetXmlNodeTextByXPath(partFile, xpath, "r", ReadPptx.xmlNsPR, "0", "0", "0", "0", "0", "0");
                    slideFile = GetTargetFileInZip(partFile, targetFile);
                    if (propertyname == "STBW")
                    {
                        userValue = new FileSystemOperation().GetFileSize(slideFile);
                    }
                    else
                    {
                        userValue = new FileSystemOperation().GetPicSizeStr(slideFile);
                    }
                    break;
                case "PICT":
                    // Counts pictures whose cNvPr name starts with the fixed prefix in the path;
                    // renamed pictures are not counted.
                    xpath = "//p:cSld/p:spTree/p:pic/p:nvPicPr/p:cNvPr[starts-with(@name,'图片')]";
                    tmpNodeList = XMLHelper.GetXmlNodeListByXpath(pptSlide.sldFile, xpath, "p", ReadPptx.xmlNsDef, "0", "0", "0", "0", "0", "0");
                    userValue = tmpNodeList.Count.ToString();
                    break;
                case "EECT":
                    xpath = "//p:cSld/p:spTree/p:sp/p:nvSpPr/p:cNvPr[starts-with(@name,'WordArt')]";
                    tmpNodeList = XMLHelper.GetXmlNodeListByXpath(pptSlide.sldFile, xpath, "p", ReadPptx.xmlNsDef, "0", "0", "0", "0", "0", "0");
                    userValue = tmpNodeList.Count.ToString();
                    break;
                case "TEXT":
                    // The root may be a slide, master or layout, so this text query works for
                    // every kind of target.
                    xpath = "p:sld|p:sldMaster|p:sldLayout";
                    tmpNode = XMLHelper.GetXmlNodeByXpath(pptSlide.sldFile, xpath, "p", ReadPptx.xmlNsDef, "0", "0", "0", "0", "0", "0");
                    userValue = XMLHelper.ReadNodeText(tmpNode, "");
                    break;
                case "LIXT":
                case "LIST":
                case "TITL":
                    StringBuilder sb = new StringBuilder();
                    Shape[] shapes = GetShapes(pptSlide.sldFile);
                    String br = "-";
                    // LIST dumps every shape's fields, LIXT adds the placeholder type, and TITL
                    // concatenates title placeholder text, labelling centre titles and subtitles.
                    // Items end with "=" for LIST and LIXT.
                    foreach (Shape curShape in shapes)
                    {
                        if (propertyname == "LIST")
                        {
                            sb.Append("No:"); sb.Append(curShape.spNo);
                            sb.Append(br);
                            sb.Append("Id:"); sb.Append(curShape.spId);
                            sb.Append(br);
                            sb.Append("Type:"); sb.Append(curShape.spType);
                            sb.Append(br);
                            sb.Append("Name:"); sb.Append(curShape.spName);
                            sb.Append(br);
                            sb.Append("Size:"); sb.Append(curShape.spSize);
                            sb.Append(br);
                            sb.Append("Text:"); sb.Append(curShape.spText);
                            sb.Append("=");
                        }
                        else if (propertyname == "LIXT")
                        {
                            xpath = "p:nvSpPr/p:nvPr/p:ph/@type";
                            string tmptype = XMLHelper.GetSonStringByXpath(curShape.spNode, xpath, "p", ReadPptx.xmlNsDef,
                                "0", "0", "0", "0", "0", "0");
                            sb.Append("Name:"); sb.Append(curShape.spName);
                            sb.Append(br);
                            sb.Append("Type:"); sb.Append(curShape.spType);
                            sb.Append(br);
                            sb.Append("Title:"); sb.Append(tmptype);
                            sb.Append(br);
                            sb.Append("Text:"); sb.Append(curShape.spText);
                            sb.Append("=");
                        }
                        else
                        {
                            xpath = "p:nvSpPr/p:nvPr/p:ph/@type";
                            string tmptype = XMLHelper.GetSonStringByXpath(curShape.spNode, xpath, "p", ReadPptx.xmlNsDef,
                                "0", "0", "0", "0", "0", "0");
                            if (tmptype == "title")
                            {
                                sb.Append(curShape.spText);
                            }
                            else if (tmptype == "ctrTitle")
                            {
                                sb.Append("主标题:" + curShape.spText + "-");
                            }
                            else if (tmptype == "subTitle")
                            {
                                sb.Append("副标题:" + curShape.spText + "-");
                            }
                        }
                    }
                    userValue = sb.ToString();
                    break;
                case "HIDE":
                    // Only an explicit show="0" is reported as hidden; any other value or a
                    // missing attribute reports "1".
                    xpath = "p:sld/@show";
                    userValue = XMLHelper.GetXmlNodeTextByXPath(pptSlide.sldFile, xpath, "p", ReadPptx.xmlNsDef, "0", "0", "0", "0", "0", "0");
                    // p:sld中属性show的定义："0" "隐藏Slide" ,"1" "显示Slide" ,""直接当显示Slide
                    if (userValue != "0")
                        userValue = "1";
                    break;

                case "TXML":
                    xpath = "p:sld|p:sldMaster|p:sldLayout";
                    tmpNode = XMLHelper.GetXmlNodeByXpath(pptSlide.sldFile, xpath, "p", ReadPptx.xmlNsDef, "0", "0", "0", "0", "0", "0");
                    userValue = GetXmlOuterValue(tmpNode, longPath);
                    break;
                default:
                    break;
            }

            return userValue;
        }
        /// <summary>
        /// Finds the text run that holds partText. First the paragraph whose concatenated text
        /// contains it is chosen. Then a run whose own text contains all of it is tried; failing
        /// that, the run where partText begins is located by position. Returns an a:r node or null.
        /// </summary>
        private XmlNode GetarNodeByPartWords(XmlNode spNode, string partText)
        {
            XmlNodeList aPNodes = XMLHelper.GetSonNodeListByXpath(spNode, "p:txBody/a:p"
                    , "p", xmlNsDef, "a", xmlNsA, "0", "0", "0", "0");
            XmlNode tar = null;
            string tmpTxt = "", tmptxt0 = "";
            foreach (XmlNode tmpNode in aPNodes)
            {
                // Run texts are read with "|" between pieces and joined again without it, so the
                // containment test ignores run boundaries.
                tmpTxt = XMLHelper.ReadNodeText(tmpNode, "|");
                tmptxt0 = tmpTxt.Replace("|", "");
                if (tmptxt0.IndexOf(partText) >= 0)
                {
                    tar = tmpNode;
                    break;
                }
            }
            if (tar == null)
                return null;
            // partText is spliced into an XPath literal, so text with an apostrophe cannot match
            // here and falls to the position search.
            string xpath = "a:r/a:t[contains(text(), '" + partText + "')]";
            XmlNode a_r_t = XMLHelper.GetSonNodeByXpath(tar, xpath, "p", xmlNsDef, "a", xmlNsA, "0", "0", "0", "0");
            if (a_r_t != null) return a_r_t.ParentNode;
            // The position search assumes the "|"-separated pieces line up one-to-one with the
            // paragraph's a:r children, since the piece index becomes a 1-based a:r index.
            int p0 = wordsAtSplitString(tmpTxt, partText, "|");
            if (p0 < 0)
            {
                return null;
            }
            else if (p0 == 0)
            {
                // Piece 0 maps to the first run; the XPath a:r without an index selects it.
                return XMLHelper.GetSonNodeByXpath(tar, @"a:r", "p", xmlNsDef, "a", xmlNsA, "0", "0", "0", "0");
            }
            else
            {
                return XMLHelper.GetSonNodeByXpath(tar, @"a:r" + "[" + (p0 + 1).ToString() + "]"
                    , "p", xmlNsDef, "a", xmlNsA, "0", "0", "0", "0");
            }
        }
        /// <summary>
        /// Returns the index of the piece in which the first character of partText falls, or -1
        /// when absent. Example: "ab|cde|f" with "de" joins to "abcdef", where "de" starts at 3;
        /// the running lengths are 2 then 5, and 5 &gt; 3, so piece 1 is returned. Only the first
        /// character of split is used.
        /// </summary>
        private int wordsAtSplitString(string paraTxtStr, string partText, string split = "|")
        {
            string tmpString = paraTxtStr.Replace(split, "");
            int p0 = tmpString.IndexOf(partText);
            if (p0 < 0) return p0;
            string[] tmpArry = paraTxtStr.Split(split[0]);
            int len = 0;
            for (int i = 0; i < tmpArry.Length; i++)
            {
                len = len + tmpArry[i].Length;
                if (len > p0)
                {
                    return i;
                }
            }
            return -1;
        }
        /// <summary>
        /// Answers one property of a shape. When longPath0 is non-empty it is treated as text
        /// inside the shape, and the text properties then read the run that holds it (tmpar)
        /// instead of the shape's text body. Unknown codes return "NONESHAP".
        /// </summary>
        private String GetShapeInfo(Shape pptShape, String propertyname, string xmlSlideFile, String longPath0 = "")
        {
            String longPath = longPath0;
            if (longPath0 == null)
                longPath = "";
            String userValue = "NONESHAP";
            if (pptShape == null)
                return userValue;
            string xpath;
            XmlNode tmpSpar;
            string rid;
            string slideFile;
            string targetFile;
            string drawingURL;
            string p14URL = @"http://schemas.microsoft.com/office/powerpoint/2010/main";
            double xtmpz = -123;
            double wtmpz = -19232;
            XmlNode tmpar = null;
            if (longPath != "")
            {
                // The run is located before the switch for every property, so any non-empty
                // longPath0 costs a paragraph scan even for properties that ignore it.
                tmpar = GetarNodeByPartWords(pptShape.spNode, longPath);
            }
            switch (propertyname)
            {
                case "SPNO":
                    userValue = pptShape.spNo.ToString();
                    break;
                case "SPTP":
                    userValue = pptShape.spType;
                    break;
                case "NVTP":
                    xpath = "p:nvSpPr/p:nvPr/p:ph/@type";
                    userValue = XMLHelper.GetSonStringByXpath(pptShape.spNode, xpath, "p", ReadPptx.xmlNsDef,
                         "0", "0", "0", "0", "0", "0");
                    break;
                case "NAME":
                    userValue = pptShape.spName;
                    break;
                case "SPID":
                    userValue = pptShape.spId;
                    break;
                case "SIZE":
                    userValue = pptShape.spSize;
                    break;
                case "AUVD":
                    xpath = "p:nvPicPr/p:nvPr/p:extLst/p:ext/p14:media/@r:embed";// 第一个是音频，EG: _14.mp3
                    // Media is looked for first as a p14:media embed, then as an audioFile or
                    // videoFile link. When one is found its relationship target's file size is
                    // returned; otherwise "id" plus whatever the lookup yielded.
                    String RID = XMLHelper.GetSonStringByXpath(pptShape.spNode, xpath, "p", ReadPptx.xmlNsDef,
                         "r", ReadPptx.xmlNsR , "p14", p14URL, "0","0");
                    if (XMLHelper.ResultIsNULLOrSpace(RID))
                    {
                        xpath = "p:nvPicPr/p:nvPr/a:audioFile/@r:link|p:nvPicPr/p:nvPr/a:videoFile/@r:link"; 
                        RID = XMLHelper.GetSonStringByXpath(pptShape.spNode, xpath, "p", ReadPptx.xmlNsDef,
                         "r", ReadPptx.xmlNsR , "a", ReadPptx.xmlNsA, "0", "0"); //第二个是视频：_f3.wmv
                    }
                    userValue = "id" + RID;
                    if (!XMLHelper.ResultIsNULLOrSpace(RID))
                    {
                        String partFile = FileSystemOperation.GetRelsFile(xmlSlideFile);
                        xpath = "r:Relationships/r:Relationship[@Id='" + RID + "']/@Target";
                        string picSldTarge = XMLHelper.GetXmlNodeTextByXPath(partFile, xpath, "r", ReadPptx.xmlNsPR, "0", "0", "0", "0", "0", "0");
                        string AFileName = GetTargetFileInZip(partFile, picSldTarge);
                        userValue =   new FileSystemOperation().GetFileSize(AFileName);
                    }
                    break;
                case "RATO":
                    userValue = pptShape.spSize;
                    string ratioStr = "";
                    // The loop keeps overwriting, so ratioStr starts at the last 'W' in spSize.
                    // Width is read between W and H and height between H and S; for "W640H480S..."
                    // the ratio is 640 / 480 = 1.3333. Shapes without such text give 0.
                    for (int i = 0; i < userValue.Length; i++)
                    {
                        if (userValue[i] == 'W')
                        {
                            ratioStr = userValue.Substring(i);
                        }
                    }
                    double ratio = 0;
                    if (ratioStr.Length > 4)
                    {
                        int hi, wi;
                        wi = StringOper.ObjectToInt(StringOper.GetMidStr(ratioStr, "W", "H"));
                        hi = StringOper.ObjectToInt(StringOper.GetMidStr(ratioStr, "H", "S"));
                        if (hi > 0)
                            ratio = (wi * 1.0) / hi;
                    }
                    userValue = StringOper.ObjectToString(ratio);
                    break;
                case "SPTO":
                    // Vertical text is detected in three steps: bodyPr vert; else a placeholder
                    // orient of vert or eaVert; else a rotation of 5400000, -5400000 or 16200000,
                    // which is 90, -90 or 270 degrees in 60000ths of a degree. Each hit is
                    // normalised to "eaVert"; everything else is "horizontal".
                    xpath = "p:txBody/a:bodyPr/@vert";
                    userValue = XMLHelper.GetSonStringByXpath(pptShape.spNode, xpath, "p", ReadPptx.xmlNsDef,
                            "a", ReadPptx.xmlNsA, "0", "0", "0", "0");
                    if (XMLHelper.ResultIsNULL(userValue)) // 2016.11.28 修正
                    {
                        xpath = "p:nvSpPr/p:nvPr/p:ph/@orient";
                        userValue = XMLHelper.GetSonStringByXpath(pptShape.spNode, xpath, "p", ReadPptx.xmlNsDef,
                                 "0", "0", "0", "0", "0", "0");
                        if (userValue == "vert" || userValue == "eaVert")
                        {
                            userValue = "eaVert";
                        }
                        else
                        {
                            xpath = "p:spPr/a:xfrm/@rot";
                            userValue = XMLHelper.GetSonStringByXpath(pptShape.spNode, xpath, "p", ReadPptx.xmlNsDef,
                                    "a", ReadPptx.xmlNsA, "0", "0", "0", "0");
                            if (userValue == "5400000" || userValue == "-5400000" || userValue == "16200000")
                            {
                                userValue = "eaVert";
                            }
                            else
                            {
                                userValue = "horizontal";
                            }
                        }

                    }
                    break;
                case "TEXT":
                    userValue = pptShape.spText;
                    break;
                // valueofSlideXML ～～～～～～～～～～～～～～～～～～～～～～～～～～～～～～～～～～～～～～～～～～～～～～～～～～～～～
                // valueofSlideXML, TXFN                 
                // valueofSlideXML, TXFS
                // valueofSlideXML, PFLS
                // valueofSlideXML, PFLV
                // valueofSlideXML, TXFC
                // valueofSlideXML, TXGC
                // valueofSlideXML, TXSD
                // valueofSlideXML, TXSA
                // valueofSlideXML, TXFB
                // valueofSlideXML, TXFI
                // valueofSlideXML, TXUL
                // 范围可以用PAXL:把范围取出来分析，自己来分析即可。
                // ～～～～～～～～～～～～～～～～～～～～～～～～～～～～～～～～～～～～～～～～～～～～～～～～～～～～～～～～～～～～～
                case "TXFN":
                    // Without a run selector, a run typeface (ea or latin) is read from the
                    // shape's runs, falling back to the level-1 list style. With a selector, only
                    // the chosen run's rPr is read.
                    if (longPath == "")
                    {
                        xpath = "p:txBody/a:p/a:r/a:rPr/a:ea/@typeface|p:txBody/a:p/a:r/a:rPr/a:latin/@typeface";
                        userValue = XMLHelper.GetSonStringByXpath(pptShape.spNode, xpath, "p", ReadPptx.xmlNsDef,
                             "a", ReadPptx.xmlNsA, "0", "0", "0", "0");
                        if (XMLHelper.ResultIsNULL(userValue))
                        {
                            xpath = "p:txBody/a:lstStyle/a:lvl1pPr/a:defRPr/a:ea/@typeface" +
                                "|p:txBody/a:lstStyle/a:lvl1pPr/a:defRPr/a:latin/@typeface";
                            userValue = XMLHelper.GetSonStringByXpath(pptShape.spNode, xpath, "p", ReadPptx.xmlNsDef, 
                                 "a", ReadPptx.xmlNsA, "0", "0", "0", "0");
                        }
                    }
                    else
                    {
                        xpath = "a:rPr/a:ea/@typeface|a:rPr/a:latin/@typeface";
                         userValue = XMLHelper.GetSonStringByXpath(tmpar, xpath, "p", ReadPptx.xmlNsDef,
                              "a", ReadPptx.xmlNsA, "0", "0", "0", "0");
                    }
                    break;
                case "TXFS":
                    if (longPath == "")
                    {
                        // Sizes are hundredths of a point, so "2400" means 24 pt. The fallback is
                        // the level-1 list style default.
                        xpath = "p:txBody/a:p/a:r/a:rPr/@sz";
                        userValue = XMLHelper.GetSonStringByXpath(pptShape.spNode, xpath, "p", ReadPptx.xmlNsDef,
                             "a", ReadPptx.xmlNsA, "0", "0", "0", "0");
                        if (XMLHelper.ResultIsNULL(userValue))
                        {
                            xpath = "p:txBody/a:lstStyle/a:lvl1pPr/a:defRPr/@sz";
                            userValue = XMLHelper.GetSonStringByXpath(pptShape.spNode, xpath, "p", ReadPptx.xmlNsDef,
                                 "a", ReadPptx.xmlNsA, "0", "0", "0", "0");
                        }
                    }
                    else
                    {
                        xpath = "a:rPr/@sz";
                        userValue = XMLHelper.GetSonStringByXpath(tmpar, xpath, "p", ReadPptx.xmlNsDef,
                             "a", ReadPptx.xmlNsA, "0", "0", "0", "0");
                    }
                    break;
                case "PFLS":
                    if (longPath == "")
                    {
                        // 段落行距 2016.12.22  注意多个load项目
                        xpath = "p:txBody/a:p/a:pPr/a:lnSpc/a:spcPct/@val";
                        userValue = XMLHelper.GetSonStringByXpath(pptShape.spNode, xpath, "p", ReadPptx.xmlNsDef,
                                 "a", ReadPptx.xmlNsA, "0", "0", "0", "0");
                        xpath = "p:txBody/a:p/a:pPr/a:lnSpc";
                        XmlNode spNodeTmp = XMLHelper.GetSonNodeByXpath(pptShape.spNode, xpath, "p", ReadPptx.xmlNsDef,
                               "a", ReadPptx.xmlNsA, "0", "0", "0", "0");
                        if (spNodeTmp == null)
                        {
                            userValue = "100000";
                        }
                    }
                    else
                    {
                        xpath = "a:pPr/a:lnSpc/a:spcPct/@val";
                        // A selected run is replaced by its parent paragraph because spacing
                        // belongs to a:pPr, not to the run.
                        if (tmpar != null && tmpar.LocalName == "r") tmpar = tmpar.ParentNode;
                        userValue = XMLHelper.GetSonStringByXpath(tmpar, xpath, "p", ReadPptx.xmlNsDef,
                                "a", ReadPptx.xmlNsA, "0", "0", "0", "0");
                        xpath = "a:pPr/a:lnSpc";
                        XmlNode tmpN =XMLHelper.GetSonNodeByXpath(tmpar, xpath, "p", ReadPptx.xmlNsDef,
                               "a", ReadPptx.xmlNsA, "0", "0", "0", "0");
                        if (tmpN == null)
                        {
                            userValue = "100000";
                        }
                    }
                    break;
                case "PFLV":
                    if (longPath == "")
                    {
                        // 段落行距 2016.12.22  注意多个load项目
                        xpath = "p:txBody/a:p/a:pPr/a:lnSpc/a:spcPts/@val";
                        userValue = XMLHelper.GetSonStringByXpath(pptShape.spNode, xpath, "p", ReadPptx.xmlNsDef,
                                 "a", ReadPptx.xmlNsA, "0", "0", "0", "0");
                    }
                    else
                    {
                        xpath = "a:pPr/a:lnSpc/a:spcPts/@val";
                        if (tmpar != null && tmpar.LocalName == "r") tmpar = tmpar.ParentNode;
                        userValue = XMLHelper.GetSonStringByXpath(tmpar, xpath, "p", ReadPptx.xmlNsDef,
                                "a", ReadPptx.xmlNsA, "0", "0", "0", "0");
                    }
                    break;
                case "TXFC":
                    if (longPath == "")
                    {
                        // Colour is looked for in this order: run RGB, run scheme colour,
                        // list-style RGB, list-style scheme colour. The val attribute of the first
                        // found is returned, which is a hex code or a scheme colour name.
                        xpath = "p:txBody/a:p/a:r/a:rPr/a:solidFill/a:srgbClr";
                        tmpSpar = XMLHelper.GetSonNodeByXpath(pptShape.spNode, xpath, "p", ReadPptx.xmlNsDef,
                             "a", ReadPptx.xmlNsA, "0", "0", "0", "0");
                        if (tmpSpar == null)
                        {
                            xpath = "p:txBody/a:p/a:r/a:rPr/a:solidFill/a:schemeClr";
                            tmpSpar = XMLHelper.GetSonNodeByXpath(pptShape.spNode, xpath, "p", ReadPptx.xmlNsDef,
                                 "a", ReadPptx.xmlNsA, "0", "0", "0", "0");
                        }
                        if (tmpSpar == null)
                        {
                            xpath = "p:txBody/a:lstStyle/a:lvl1pPr/a:defRPr/a:solidFill/a:srgbClr";
                            tmpSpar = XMLHelper.GetSonNodeByXpath(pptShape.spNode, xpath, "p", ReadPptx.xmlNsDef,
                                 "a", ReadPptx.xmlNsA, "0", "0", "0", "0");
                        }
                        if (tmpSpar == null)
                        {
                            xpath = "p:txBody/a:lstStyle/a:lvl1pPr/a:defRPr/a:solidFill/a:schemeClr";
                            tmpSpar = XMLHelper.GetSonNodeByXpath(pptShape.spNode, xpath, "p", ReadPptx.xmlNsDef,
                                 "a", ReadPptx.xmlNsA, "0", "0", "0", "0");
                        }
                    }
                    else
                    {
                        xpath = "a:rPr/a:solidFill/a:srgbClr";
                        tmpSpar = XMLHelper.GetSonNodeByXpath(tmpar, xpath, "p", ReadPptx.xmlNsDef,
                             "a", ReadPptx.xmlNsA, "0", "0", "0", "0");
                        if (tmpSpar == null)
                        {
                            xpath = "a:rPr/a:solidFill/a:schemeClr";
                            tmpSpar = XMLHelper.GetSonNodeByXpath(tmpar, xpath, "p", ReadPptx.xmlNsDef,
                                 "a", ReadPptx.xmlNsA, "0", "0", "0", "0");
                        }
                    }
                    userValue = XMLHelper.GetTextAttrByNameAndNode(tmpSpar, "val");
                    break;
                case "TXGC":
                    if (longPath == "")
                    {
                        // Returns the gradient fill XML of the runs or of the level-1 list style.
                        xpath = "p:txBody/a:p/a:r/a:rPr/a:gradFill";
                        tmpSpar = XMLHelper.GetSonNodeByXpath(pptShape.spNode, xpath, "p", ReadPptx.xmlNsDef,
                             "a", ReadPptx.xmlNsA, "0", "0", "0", "0");
                        if (tmpSpar == null)
                        {
                            xpath = "p:txBody/a:lstStyle/a:lvl1pPr/a:defRPr/a:gradFill";
                            tmpSpar = XMLHelper.GetSonNodeByXpath(pptShape.spNode, xpath, "p", ReadPptx.xmlNsDef,
                                 "a", ReadPptx.xmlNsA, "0", "0", "0", "0");
                        }
                    }
                    else
                    {
                        xpath = "a:rPr/a:gradFill";
                        tmpSpar = XMLHelper.GetSonNodeByXpath(tmpar, xpath, "p", ReadPptx.xmlNsDef,
                             "a", ReadPptx.xmlNsA, "0", "0", "0", "0");
                    }
                    userValue = XMLHelper.GetXmlStringByNode(tmpSpar);
                    break;
                case "TXSD":
                    // Shadow colour and its alpha are read only at whole-shape level; the run
                    // selector is not used for these two.
                    xpath = "p:txBody/a:p/a:r/a:rPr/a:effectLst/a:outerShdw/a:srgbClr/@val";
                    userValue = XMLHelper.GetSonStringByXpath(pptShape.spNode, xpath, "p", ReadPptx.xmlNsDef,
                         "a", ReadPptx.xmlNsA, "0", "0", "0", "0");
                    if (XMLHelper.ResultIsNULL(userValue))
                    {
                        xpath = "p:txBody/a:lstStyle/a:lvl1pPr/a:defRPr/a:effectLst/a:outerShdw/a:srgbClr/@val";
                        userValue = XMLHelper.GetSonStringByXpath(pptShape.spNode, xpath, "p", ReadPptx.xmlNsDef,
                             "a", ReadPptx.xmlNsA, "0", "0", "0", "0");
                    }
                    break;
                case "TXSA":
                    xpath = "p:txBody/a:p/a:r/a:rPr/a:effectLst/a:outerShdw/a:srgbClr/a:alpha/@val";
                    userValue = XMLHelper.GetSonStringByXpath(pptShape.spNode, xpath, "p", ReadPptx.xmlNsDef,
                         "a", ReadPptx.xmlNsA, "0", "0", "0", "0");
                    if (XMLHelper.ResultIsNULL(userValue))
                    {
                        xpath = "p:txBody/a:lstStyle/a:lvl1pPr/a:defRPr/a:effectLst/a:outerShdw/a:srgbClr/a:alpha/@val";
                        userValue = XMLHelper.GetSonStringByXpath(pptShape.spNode, xpath, "p", ReadPptx.xmlNsDef,
                             "a", ReadPptx.xmlNsA, "0", "0", "0", "0");
                    }
                    break;
                case "TXFB":
                    if (longPath == "")
                    {
                        // Bold, italic and underline follow the same pattern: run attribute first,
                        // then the level-1 list style default, or only the chosen run when a
                        // selector is given.
                        xpath = "p:txBody/a:p/a:r/a:rPr/@b";
                        userValue = XMLHelper.GetSonStringByXpath(pptShape.spNode, xpath, "p", ReadPptx.xmlNsDef,
                             "a", ReadPptx.xmlNsA, "0", "0", "0", "0");
                        if (XMLHelper.ResultIsNULL(userValue))
                        {
                            xpath = "p:txBody/a:lstStyle/a:lvl1pPr/a:defRPr/@b";
                            userValue = XMLHelper.GetSonStringByXpath(pptShape.spNode, xpath, "p", ReadPptx.xmlNsDef,
                                 "a", ReadPptx.xmlNsA, "0", "0", "0", "0");
                        }
                    }
                    else
                    {
                        xpath = "a:rPr/@b";
                        userValue = XMLHelper.GetSonStringByXpath(tmpar, xpath, "p", ReadPptx.xmlNsDef,
                             "a", ReadPptx.xmlNsA, "0", "0", "0", "0");
                    }
                    break;
                case "TXFI":
                    if (longPath == "")
                    {
                        xpath = "p:txBody/a:p/a:r/a:rPr/@i";
                        userValue = XMLHelper.GetSonStringByXpath(pptShape.spNode, xpath, "p", ReadPptx.xmlNsDef,
                             "a", ReadPptx.xmlNsA, "0", "0", "0", "0");
                        if (XMLHelper.ResultIsNULL(userValue))
                        {
                            xpath = "p:txBody/a:lstStyle/a:lvl1pPr/a:defRPr/@i";
                            userValue = XMLHelper.GetSonStringByXpath(pptShape.spNode, xpath, "p", ReadPptx.xmlNsDef,
                                 "a", ReadPptx.xmlNsA, "0", "0", "0", "0");
                        }
                    }
                    else
                    {
                        xpath = "a:rPr/@i";
                        userValue = XMLHelper.GetSonStringByXpath(tmpar, xpath, "p", ReadPptx.xmlNsDef,
                             "a", ReadPptx.xmlNsA, "0", "0", "0", "0");
                    }
                    break;
                case "TXUL":
                    if (longPath == "")
                    {
                        xpath = "p:txBody/a:p/a:r/a:rPr/@u";
                        userValue = XMLHelper.GetSonStringByXpath(pptShape.spNode, xpath, "p", ReadPptx.xmlNsDef,
                             "a", ReadPptx.xmlNsA, "0", "0", "0", "0");
                        if (XMLHelper.ResultIsNULL(userValue))
                        {
                            xpath = "p:txBody/a:lstStyle/a:lvl1pPr/a:defRPr/@u";
                            userValue = XMLHelper.GetSonStringByXpath(pptShape.spNode, xpath, "p", ReadPptx.xmlNsDef,
                                 "a", ReadPptx.xmlNsA, "0", "0", "0", "0");
                        }
                    }
                    else
                    {
                        xpath = "a:rPr/@u";
                        userValue = XMLHelper.GetSonStringByXpath(tmpar, xpath, "p", ReadPptx.xmlNsDef,
                             "a", ReadPptx.xmlNsA, "0", "0", "0", "0");
                    }
                    break;
                case "HYAD":
                case "HMOV":
                    // Shape-level click or hover link on cNvPr; the element name is built from
                    // spType, so a picture uses p:nvPicPr/p:cNvPr/a:hlinkClick. Without an r:id
                    // the action attribute is returned; with one, the relationship Target from
                    // this part's rels.
                    xpath = "p:nv" + pptShape.spType + "Pr/p:cNvPr/a:hlinkClick";
                    if (propertyname == "HMOV")
                        xpath = "p:nv" + pptShape.spType + "Pr/p:cNvPr/a:hlinkHover";
                    tmpSpar = XMLHelper.GetSonNodeByXpath(pptShape.spNode, xpath, "p", ReadPptx.xmlNsDef,
                         "a", ReadPptx.xmlNsA, "r", ReadPptx.xmlNsR, "0", "0");
                    rid = XMLHelper.GetTextAttrByNameAndNode(tmpSpar, "r:id");
                    if (rid.Trim() == "" || XMLHelper.ResultIsNULL(rid))
                    {
                        userValue = XMLHelper.GetTextAttrByNameAndNode(tmpSpar, "action");
                    }
                    else
                    {
                        string partFile = FileSystemOperation.GetRelsFile(xmlSlideFile);
                        xpath = "r:Relationships/r:Relationship[@Id='" + rid + "']/@Target";
                        userValue = XMLHelper.GetXmlNodeTextByXPath(partFile, xpath, "r", ReadPptx.xmlNsPR,
                            "0", "0", "0", "0", "0", "0");
                    }
                    break;

                case "HYTX":
                case "HYTS":
                    // Text-run link. HYTX returns the target, or the action when there is no r:id.
                    // HYTS also appends, in brackets, the text of the runs whose hlinkClick uses
                    // the same r:id; the two ParentNode steps climb from hlinkClick to rPr to the
                    // run.
                    if (longPath == "")
                    {
                        xpath = "p:txBody/a:p/a:r/a:rPr/a:hlinkClick";
                        tmpSpar = XMLHelper.GetSonNodeByXpath(pptShape.spNode, xpath, "p", ReadPptx.xmlNsDef,
                             "a", ReadPptx.xmlNsA, "0", "0", "0", "0");
                        rid = XMLHelper.GetTextAttrByNameAndNode(tmpSpar, "r:id");
                    }
                    else
                    {
                        xpath = "a:rPr/a:hlinkClick";
                        tmpSpar = XMLHelper.GetSonNodeByXpath(tmpar, xpath, "a", ReadPptx.xmlNsA, "0", "0", "0", "0", "0", "0");
                        rid = XMLHelper.GetTextAttrByNameAndNode(tmpSpar, "r:id");
                    }
                    if (rid.Trim() == "" || XMLHelper.ResultIsNULL(rid))
                    {
                        userValue = XMLHelper.GetTextAttrByNameAndNode(tmpSpar, "action");
                    }
                    else
                    {
                        string partFile = FileSystemOperation.GetRelsFile(xmlSlideFile);
                        xpath = "r:Relationships/r:Relationship[@Id='" + rid + "']/@Target";
                        userValue = XMLHelper.GetXmlNodeTextByXPath(partFile, xpath, "r", ReadPptx.xmlNsPR,
                            "0", "0", "0", "0", "0", "0");
                        if (propertyname == "HYTS")
                        {
                            xpath = "a:r/a:rPr/a:hlinkClick[@r:id='" + rid + "']";
                            XmlNodeList tmpNodes = XMLHelper.GetSonNodeListByXpath(pptShape.spNode, xpath, "p", ReadPptx.xmlNsDef,
                                "a", ReadPptx.xmlNsA, "r", ReadPptx.xmlNsR, "0", "0");
                            userValue += "[";
                            foreach (XmlNode tmpNode in tmpNodes)
                            {
                                userValue += XMLHelper.ReadNodeText(tmpNode.ParentNode.ParentNode, "");
                            }
                            userValue += "]";
                        }

                    }
                    break;
                case "HYAL":
                    // Shape link and text link joined with "-"; each half reports on its own when
                    // absent.
                    userValue = GetShapeInfo(pptShape, "HYAD", xmlSlideFile, longPath)
                            + "-" + GetShapeInfo(pptShape, "HYTX", xmlSlideFile, longPath);
                    break;
                case "BCHA":
                    if (longPath == "")
                    {
                        // The bullet character is followed by "-" and its ObjectYoUTF8 form. A
                        // selected run is first moved to its paragraph, where buChar lives.
                        xpath = "p:txBody/a:p/a:pPr/a:buChar/@char";
                        userValue = XMLHelper.GetSonStringByXpath(pptShape.spNode, xpath, "p", ReadPptx.xmlNsDef,
                             "a", ReadPptx.xmlNsA, "0", "0", "0", "0");
                    }
                    else
                    {
                        if (tmpar != null)
                            tmpar = tmpar.ParentNode;
                        xpath = "a:pPr/a:buChar/@char";
                        userValue = XMLHelper.GetSonStringByXpath(tmpar, xpath, "p", ReadPptx.xmlNsDef,
                             "a", ReadPptx.xmlNsA, "0", "0", "0", "0");
                    }
                    if (!XMLHelper.ResultIsNULL(userValue))
                        userValue = userValue + "-" + StringOper.ObjectYoUTF8(userValue);
                    break;
                case "BNUM":
                    if (longPath == "")
                    {
                        // Automatic numbering scheme type of the paragraph, such as arabicPeriod,
                        // read from the paragraph of the selected run when one is given.
                        xpath = "p:txBody/a:p/a:pPr/a:buAutoNum/@type";
                        userValue = XMLHelper.GetSonStringByXpath(pptShape.spNode, xpath, "p", ReadPptx.xmlNsDef,
                             "a", ReadPptx.xmlNsA, "0", "0", "0", "0");
                    }
                    else
                    {
                        if (tmpar != null)
                            tmpar = tmpar.ParentNode;
                        xpath = "a:pPr/a:buAutoNum/@type";
                        userValue = XMLHelper.GetSonStringByXpath(tmpar, xpath, "p", ReadPptx.xmlNsDef,
                             "a", ReadPptx.xmlNsA, "0", "0", "0", "0");
                    }
                    break;
                case "BCNM":
                    userValue = GetShapeInfo(pptShape, "BCHA", xmlSlideFile, longPath)
                             + "+" + GetShapeInfo(pptShape, "BNUM", xmlSlideFile, longPath);
                    break;
                case "BLVL":
                    // Without a run selector, the first run of the shape is used. "0" is reported
                    // when there is no run or when the paragraph has no lvl attribute, since level
                    // 0 is the default.
                    if (tmpar == null)
                    {
                        xpath = "p:txBody/a:p/a:r";
                        tmpar = XMLHelper.GetSonNodeByXpath(pptShape.spNode, xpath, "p", ReadPptx.xmlNsDef,
                             "a", ReadPptx.xmlNsA, "0", "0", "0", "0");
                    }
                    if (tmpar == null) // 此结果下，lvl为零形式
                    {
                        userValue = "0";
                    }
                    else
                    {
                        userValue = XMLHelper.GetSonStringByXpath(tmpar.ParentNode, "a:pPr/@lvl", "p", ReadPptx.xmlNsDef,
                             "a", ReadPptx.xmlNsA, "0", "0", "0", "0");
                        if (XMLHelper.ResultIsNULL(userValue))
                            userValue = "0"; // 2016.12.09 修正条件遗漏.
                    }
                    break;
                case "PAXL":
                    //query: pptx node  return: textParagraph//
                    if (tmpar == null)
                    {
                        userValue = "NoTextParagraph";
                    }
                    else
                    {
                        userValue = GetXmlOuterValue(tmpar.ParentNode, longPath);
                    }
                    break;
                case "FTXL":
                    //query: pptx node  return: textfont//
                    if (tmpar == null)
                    {
                        userValue = "NoTextFont";
                    }
                    else
                    {
                        userValue = XMLHelper.GetXmlStringByNode(tmpar);
                    }
                    break;
                // valueofSlideXML ～～～～～～～～～～～～～～～～～～～～～～～～～～～～～～～～～～～～～～～～～～～～～～～～～～～～～
                // valueofSlideXML, LOLF                 LOCF LOTP LORT LSPC LARA LRCL
                // valueofSlideXML, UserLOLF             范围值：ULOLF，用于OOXC-04.8查询
                case "LOLF":
                    // Offsets are in EMU from the slide's top-left corner.
                    xpath = "p:spPr/a:xfrm/a:off/@x";
                    userValue = XMLHelper.GetSonStringByXpath(pptShape.spNode, xpath, "p", ReadPptx.xmlNsDef,
                         "a", ReadPptx.xmlNsA, "0", "0", "0", "0");
                    break;
                case "LOTP":
                    xpath = "p:spPr/a:xfrm/a:off/@y";
                    userValue = XMLHelper.GetSonStringByXpath(pptShape.spNode, xpath, "p", ReadPptx.xmlNsDef,
                         "a", ReadPptx.xmlNsA, "0", "0", "0", "0");
                    break;
                // ZLFT,ZTOP   Shape左边距，上边距（shape中线，range中动）
                // TLFT,TTOP   Shape左边距，上边距（shape中线，幻灯片中线）、仅适用于图形
                // valueofSlideXML, LOWD                 LOHG
                // valueofSlideXML, LROT
                // LALF,LATP,LAWD,LAHG,LRAT
                case "ZLFT":
                    // Centre point: offset plus half the size. x = 914400 with cx = 1828800 gives
                    // 1828800.
                    xpath = "p:spPr/a:xfrm/a:off/@x";
                    userValue = XMLHelper.GetSonStringByXpath(pptShape.spNode, xpath, "p", ReadPptx.xmlNsDef,
                        "a", ReadPptx.xmlNsA, "0", "0", "0", "0");
                    xtmpz = StringOper.ObjectToNum(userValue);
                    xpath = "p:spPr/a:xfrm/a:ext/@cx";
                    userValue = XMLHelper.GetSonStringByXpath(pptShape.spNode, xpath, "p", ReadPptx.xmlNsDef,
                        "a", ReadPptx.xmlNsA, "0", "0", "0", "0");
                    wtmpz = StringOper.ObjectToNum(userValue);
                    userValue = (xtmpz + wtmpz / 2).ToString();
                    break;
                case "ZTOP":
                    xpath = "p:spPr/a:xfrm/a:off/@y";
                    userValue = XMLHelper.GetSonStringByXpath(pptShape.spNode, xpath, "p", ReadPptx.xmlNsDef,
                        "a", ReadPptx.xmlNsA, "0", "0", "0", "0");
                    xtmpz = StringOper.ObjectToNum(userValue);
                    xpath = "p:spPr/a:xfrm/a:ext/@cy";
                    userValue = XMLHelper.GetSonStringByXpath(pptShape.spNode, xpath, "p", ReadPptx.xmlNsDef,
                        "a", ReadPptx.xmlNsA, "0", "0", "0", "0");
                    wtmpz = StringOper.ObjectToNum(userValue);
                    userValue = (xtmpz + wtmpz / 2).ToString();
                    break;
                // Distance of the shape's centre from the slide's centre, negative to the left or
                // above. On a slide 12192000 wide, a centre at 1828800 gives 1828800 - 6096000 =
                // -4267200.
                case "TLFT":
                    xpath = "p:spPr/a:xfrm/a:off/@x";
                    userValue = XMLHelper.GetSonStringByXpath(pptShape.spNode, xpath, "p", ReadPptx.xmlNsDef,
                        "a", ReadPptx.xmlNsA, "0", "0", "0", "0");//注意还有ext句子
                    xtmpz = StringOper.ObjectToNum(userValue);//注意还有ext句子
                    xpath = "p:spPr/a:xfrm/a:ext/@cx";
                    userValue = XMLHelper.GetSonStringByXpath(pptShape.spNode, xpath, "p", ReadPptx.xmlNsDef,
                        "a", ReadPptx.xmlNsA, "0", "0", "0", "0");
                    wtmpz = StringOper.ObjectToNum(userValue);
                    xtmpz = xtmpz + wtmpz / 2;
                    wtmpz = StringOper.ObjectToNum(GetPrenInfo("PGWI", longPath));
                    userValue = (xtmpz - wtmpz / 2).ToString();//注意还有ext句子 
                    break;
                case "TTOP":
                    xpath = "p:spPr/a:xfrm/a:off/@y";
                    userValue = XMLHelper.GetSonStringByXpath(pptShape.spNode, xpath, "p", ReadPptx.xmlNsDef,
                        "a", ReadPptx.xmlNsA, "0", "0", "0", "0");
                    xtmpz = StringOper.ObjectToNum(userValue);
                    xpath = "p:spPr/a:xfrm/a:ext/@cy";
                    userValue = XMLHelper.GetSonStringByXpath(pptShape.spNode, xpath, "p", ReadPptx.xmlNsDef,
                        "a", ReadPptx.xmlNsA, "0", "0", "0", "0");
                    wtmpz = StringOper.ObjectToNum(userValue);
                    xtmpz = xtmpz + wtmpz / 2;
                    wtmpz = StringOper.ObjectToNum(GetPrenInfo("PGHI", longPath));
                    userValue = (xtmpz - wtmpz / 2).ToString();//注意还有ext句子
                    break;
                // Width and height in EMU; GetShapeBySetSize compares against these.
                case "LOWD":
                    xpath = "p:spPr/a:xfrm/a:ext/@cx";
                    userValue = XMLHelper.GetSonStringByXpath(pptShape.spNode, xpath, "p", ReadPptx.xmlNsDef,
                        "a", ReadPptx.xmlNsA, "0", "0", "0", "0");
                    break;
                case "LOHG":
                    xpath = "p:spPr/a:xfrm/a:ext/@cy";
                    userValue = XMLHelper.GetSonStringByXpath(pptShape.spNode, xpath, "p", ReadPptx.xmlNsDef,
                         "a", ReadPptx.xmlNsA, "0", "0", "0", "0");
                    break;
                case "LROT":
                    // Rotation in 60000ths of a degree, empty or marked missing when unrotated.
                    xpath = "p:spPr/a:xfrm/@rot";
                    userValue = XMLHelper.GetSonStringByXpath(pptShape.spNode, xpath, "p", ReadPptx.xmlNsDef,
                         "a", ReadPptx.xmlNsA, "0", "0", "0", "0");
                    break;
                case "LALF":
                case "LATP":
                case "LAWD":
                case "LAHG":
                case "LRAT":
                    // Replacing "A" with "O" maps LALF to LOLF, LATP to LOTP, LAWD to LOWD, LAHG
                    // to LOHG and LRAT to LROT. longPath0 must then be a complete second range,
                    // which is evaluated through GetUserValue with the same code. The result is
                    // that value minus this shape's: x 100 here and 300 there gives 200.
                    string knpn = propertyname.Replace("A", "O");
                    double tmplv = StringOper.ObjectToNum(GetShapeInfo(pptShape, knpn, xmlSlideFile, ""));
                    double tmpla = StringOper.ObjectToNum(GetUserValue(longPath0, knpn));
                    userValue = StringOper.ObjectToString(tmpla - tmplv);
                    break;
                case "GRAY":
                    // Reports only whether the picture has a grayscale effect, as "GRAY" or
                    // "NONE".
                    xpath = "p:blipFill/a:blip/a:grayscl";
                    tmpSpar = XMLHelper.GetSonNodeByXpath(pptShape.spNode, xpath, "p", ReadPptx.xmlNsDef,
                         "a", ReadPptx.xmlNsA, "0", "0", "0", "0");
                    userValue = (tmpSpar == null) ? "NONE" : "GRAY";
                    break;
                case "ADIN":
                    xpath = "p:nvPicPr/p:nvPr/p:extLst/p:ext/p14:media/p14:fade/@in";
                    userValue = XMLHelper.GetSonStringByXpath(pptShape.spNode, xpath, "p", ReadPptx.xmlNsDef,
                        "p14", p14URL, "0", "0", "0", "0");
                    break;
                case "ADOT":
                    xpath = "p:nvPicPr/p:nvPr/p:extLst/p:ext/p14:media/p14:fade/@out";
                    userValue = XMLHelper.GetSonStringByXpath(pptShape.spNode, xpath, "p", ReadPptx.xmlNsDef,
                        "p14", p14URL, "0", "0", "0", "0");
                    break;
                case "ADST":
                    // The ADST through ADMT codes read the first audio or timing node of the whole
                    // slide file, not anything tied to this shape.
                    xpath = "//p:timing/p:tnLst/p:par/p:cTn/p:childTnLst/p:seq/p:nextCondLst/p:cond/@evt";
                    userValue = XMLHelper.GetXmlNodeTextByXPath(xmlSlideFile, xpath, "p", ReadPptx.xmlNsDef, "0", "0", "0", "0", "0", "0");
                    break;
                case "ADNU":
                    xpath = "//p:timing/p:tnLst/p:par/p:cTn/p:childTnLst/p:audio/p:cMediaNode/@numSld";
                    userValue = XMLHelper.GetXmlNodeTextByXPath(xmlSlideFile, xpath, "p", ReadPptx.xmlNsDef, "0", "0", "0", "0", "0", "0");
                    break;
                case "ADBK":
                    xpath = "//p:timing/p:tnLst/p:par/p:cTn/p:childTnLst/p:audio/p:cMediaNode/@showWhenStopped";
                    userValue = XMLHelper.GetXmlNodeTextByXPath(xmlSlideFile, xpath, "p", ReadPptx.xmlNsDef, "0", "0", "0", "0", "0", "0");
                    break;
                case "ADFL":
                    xpath = "//p:timing/p:tnLst/p:par/p:cTn/p:childTnLst/p:audio/p:cMediaNode/p:cTn/@fill";
                    userValue = XMLHelper.GetXmlNodeTextByXPath(xmlSlideFile, xpath, "p", ReadPptx.xmlNsDef, "0", "0", "0", "0", "0", "0");
                    break;
                case "ADFS":
                    xpath = "//p:timing/p:tnLst/p:par/p:cTn/p:childTnLst/p:audio/p:cMediaNode/@showWhenStopped";
                    userValue = XMLHelper.GetXmlNodeTextByXPath(xmlSlideFile, xpath, "p", ReadPptx.xmlNsDef, "0", "0", "0", "0", "0", "0");
                    // Anything other than an explicit "0" reports "1".
                    if (userValue != "0") userValue = "1";
                    break;
                case "ADRP":
                    xpath = "//p:timing/p:tnLst/p:par/p:cTn/p:childTnLst/p:audio/p:cMediaNode/p:cTn/@repeatCount";
                    userValue = XMLHelper.GetXmlNodeTextByXPath(xmlSlideFile, xpath, "p", ReadPptx.xmlNsDef, "0", "0", "0", "0", "0", "0");
                    break;
                case "ADVL":
                    xpath = "//p:timing/p:tnLst/p:par/p:cTn/p:childTnLst/p:audio/p:cMediaNode/@vol";
                    userValue = XMLHelper.GetXmlNodeTextByXPath(xmlSlideFile, xpath, "p", ReadPptx.xmlNsDef, "0", "0", "0", "0", "0", "0");
                    // A missing volume is reported as the fixed marker 999999 rather than as an
                    // empty value.
                    if (XMLHelper.ResultIsNULL(userValue))
                        userValue = "999999";
                    break;
                case "ADMT":
                    xpath = "//p:timing/p:tnLst/p:par/p:cTn/p:childTnLst/p:audio/p:cMediaNode/@mute";
                    userValue = XMLHelper.GetXmlNodeTextByXPath(xmlSlideFile, xpath, "p", ReadPptx.xmlNsDef, "0", "0", "0", "0", "0", "0");
                    break;
                case "ADXR":
                    // Trim end and start of the media from the p14 extension, as stored.
                    xpath = "p:nvPicPr/p:nvPr/p:extLst/p:ext/p14:media/p14:trim/@end";
                    userValue = XMLHelper.GetSonStringByXpath(pptShape.spNode, xpath, "p", ReadPptx.xmlNsDef,
                        "p14", p14URL, "0", "0", "0", "0");
                    break;
                case "ADXL":
                    xpath = "p:nvPicPr/p:nvPr/p:extLst/p:ext/p14:media/p14:trim/@st";
                    userValue = XMLHelper.GetSonStringByXpath(pptShape.spNode, xpath, "p", ReadPptx.xmlNsDef,
                        "p14", p14URL, "0", "0", "0", "0");
                    break;
                case "GRUP":
                    if (pptShape.spType == "GrpSp")
                    {
                        // For groups, the group's XML is passed to ReadTextById with the id
                        // attribute delimiters; other shapes report "NoGroup".
                        userValue = XMLHelper.ReadTextById(XMLHelper.GetXmlStringByNode(pptShape.spNode), " id=\"", "\" ");
                    }
                    else
                    {
                        userValue = "NoGroup";
                    }
                    break;
                case "SMDA":
                case "SMDM":
                case "SMLO":
                case "SMQS":
                case "SMCS":
                case "SFDM":
                case "SFLO":
                case "SFQS":
                case "SFCS":

                    // SmartArt part lookup. The relIds element is taken from this graphic frame,
                    // or failing that the first one anywhere in the slide file. Chars 2-3 of the
                    // code pick the attribute: SMDM and SFDM read r:dm, SMLO r:lo, SMQS r:qs, SMCS
                    // r:cs, and SMDA is remapped to dm.
                    xpath = "a:graphic/a:graphicData/dgm:relIds";
                    drawingURL = @"http://schemas.openxmlformats.org/drawingml/2006/diagram";
                    tmpSpar = XMLHelper.GetSonNodeByXpath(pptShape.spNode, xpath, "p", ReadPptx.xmlNsDef,
                             "a", ReadPptx.xmlNsA, "dgm", drawingURL, "0", "0");
                    if (tmpSpar == null)
                    {
                        tmpSpar = XMLHelper.GetXmlNodeByXpath(pptShape.slideFileName, "//" + xpath, "p", ReadPptx.xmlNsDef,
                             "a", ReadPptx.xmlNsA, "dgm", drawingURL, "0", "0");
                    }
                    string redType = propertyname.Substring(2, 2).ToLower(); // dm lo qs cs
                    if (redType == "da")
                        redType = "dm";
                    rid = XMLHelper.GetTextAttrByNameAndNode(tmpSpar, "r:" + redType); // dm lo qs cs
                    if (!XMLHelper.ResultIsNULLOrSpace(rid))
                    {
                        slideFile = FileSystemOperation.GetRelsFile(xmlSlideFile);
                        xpath = "r:Relationships/r:Relationship[@Id='" + rid + "']/@Target";
                        string picSldTarge = XMLHelper.GetXmlNodeTextByXPath(slideFile, xpath, "r", ReadPptx.xmlNsPR, "0", "0", "0", "0", "0", "0");
                        string partFile = GetTargetFileInZip(slideFile, picSldTarge);
                        // SMDA parses the data model into text, the other SM codes return the
                        // part's whole content read as GB2312, and SF codes return the part path.
                        // For SFQS the path has "quickStyle" replaced with "drawing".
                        if (propertyname == "SMDA")
                        {
                            userValue = getSmartData(partFile);
                        }
                        else if (propertyname.Substring(0, 2) == "SM")
                        {
                            userValue = FileSystemOperation.ReadMultiFileToStr(partFile, "GB2312", "");  // 原来编号slideFile
                        }
                        else
                        {
                            userValue = partFile;
                            if (redType == "qs")
                            {
                                userValue = partFile.Replace("quickStyle", "drawing");
                            }
                        }
                    }
                    else
                    {
                        // When the attribute is missing, the lookup result itself is returned,
                        // whatever the helper gives for an absent attribute.
                        userValue = rid;
                    }
                    break;
                case "EFCT":
                    xpath = "p:spPr";
                    userValue = XMLHelper.GetSonStringByXpath(pptShape.spNode, xpath, "p", ReadPptx.xmlNsDef,
                            "0", "0", "0", "0", "0", "0");
                    break;
                case "ESTY":
                    // Outer XML of the first run properties found, for comparison of the whole
                    // style at once.
                    xpath = "p:txBody/a:p/a:r/a:rPr";
                    tmpSpar = XMLHelper.GetSonNodeByXpath(pptShape.spNode, xpath, "p", ReadPptx.xmlNsDef,
                             "a", ReadPptx.xmlNsA, "0", "0", "0", "0");
                    userValue = XMLHelper.GetXmlStringOutByNode(tmpSpar);
                    break;
                case "FMFC":
                    // Solid fill colour value of the shape; any colour element whose name contains
                    // "Clr" qualifies, so RGB and scheme colours both answer.
                    xpath = "p:spPr/a:solidFill/a:*[contains(name(),'Clr')]";
                    tmpSpar = XMLHelper.GetSonNodeByXpath(pptShape.spNode, xpath, "p", ReadPptx.xmlNsDef,
                             "a", ReadPptx.xmlNsA, "0", "0", "0", "0");
                    userValue = XMLHelper.GetTextAttrByNameAndNode(tmpSpar, "val");
                    break;
                case "FMFS":
                    xpath = "p:spPr/a:solidFill";
                    tmpSpar = XMLHelper.GetSonNodeByXpath(pptShape.spNode, xpath, "p", ReadPptx.xmlNsDef,
                             "a", ReadPptx.xmlNsA, "0", "0", "0", "0");
                    userValue = XMLHelper.GetXmlStringOutByNode(tmpSpar);
                    break;
                case "BLIP":
                    // Only reports whether the shape has a picture fill, as "1" or "0".
                    xpath = "p:blipFill/a:blip";
                    tmpSpar = XMLHelper.GetSonNodeByXpath(pptShape.spNode, xpath, "p", ReadPptx.xmlNsDef, "a", ReadPptx.xmlNsA, "0", "0", "0", "0");
                    userValue = (tmpSpar == null) ? "0" : "1";
                    break;
                case "FMIP":
                    // Picture size text of the image behind the shape's blip, resolved through the
                    // part's rels; "0" when there is no blip.
                    xpath = "p:blipFill/a:blip";
                    tmpSpar = XMLHelper.GetSonNodeByXpath(pptShape.spNode, xpath, "p", ReadPptx.xmlNsDef, "a", ReadPptx.xmlNsA, "0", "0", "0", "0");
                    if (tmpSpar == null)
                        return "0";
                    rid = XMLHelper.GetTextAttrByNameAndNode(tmpSpar, "r:embed");
                    string partFiles = FileSystemOperation.GetRelsFile(xmlSlideFile);
                    xpath = "r:Relationships/r:Relationship[@Id='" + rid + "']/@Target";
                    targetFile = XMLHelper.GetXmlNodeTextByXPath(partFiles, xpath, "r", ReadPptx.xmlNsPR, "0", "0", "0", "0", "0", "0");
                    string imgFiles = GetTargetFileInZip(partFiles, targetFile);
                    userValue = new FileSystemOperation().GetPicSizeStr(imgFiles);
                    break;
                case "FMFT":
                    // Transparency from either the solid fill colour's alpha or a picture's
                    // alphaModFix, whichever the union finds first.
                    xpath = "p:spPr/a:solidFill/a:*[contains(name(),'Clr')]/a:alpha/@val|p:blipFill/a:blip/a:alphaModFix/@amt";
                    userValue = XMLHelper.GetSonStringByXpath(pptShape.spNode, xpath, "p", ReadPptx.xmlNsDef,
                            "a", ReadPptx.xmlNsA, "0", "0", "0", "0");
                    break;
                case "FMGC":
                    xpath = "p:spPr/a:gradFill";
                    tmpSpar = XMLHelper.GetSonNodeByXpath(pptShape.spNode, xpath, "p", ReadPptx.xmlNsDef,
                             "a", ReadPptx.xmlNsA, "0", "0", "0", "0");
                    userValue = XMLHelper.GetXmlStringByNode(tmpSpar);
                    break;
                case "ERGF":
                    xpath = "a:rPr/a:gradFill";
                    tmpSpar = XMLHelper.GetSonNodeByXpath(pptShape.spNode, xpath, "a", ReadPptx.xmlNsA, "0", "0", "0", "0", "0", "0");
                    userValue = XMLHelper.GetXmlStringOutByNode(tmpSpar);
                    break;
                case "EPSO":
                    // Shape effect and 3-D properties return the outer XML of the named element
                    // under spPr, so callers compare the whole element.
                    xpath = "p:spPr/a:effectLst/a:outerShdw";
                    tmpSpar = XMLHelper.GetSonNodeByXpath(pptShape.spNode, xpath, "p", ReadPptx.xmlNsDef,
                             "a", ReadPptx.xmlNsA, "0", "0", "0", "0");
                    userValue = XMLHelper.GetXmlStringOutByNode(tmpSpar);
                    break;
                case "ERSO":
                    xpath = "a:rPr/a:effectLst/a:outerShdw";
                    tmpSpar = XMLHelper.GetSonNodeByXpath(pptShape.spNode, xpath, "a", ReadPptx.xmlNsA, "0", "0", "0", "0", "0", "0");
                    userValue = XMLHelper.GetXmlStringOutByNode(tmpSpar);
                    break;
                case "EPSI":
                    xpath = "p:spPr/a:effectLst/a:innerShdw";
                    tmpSpar = XMLHelper.GetSonNodeByXpath(pptShape.spNode, xpath, "p", ReadPptx.xmlNsDef,
                             "a", ReadPptx.xmlNsA, "0", "0", "0", "0");
                    userValue = XMLHelper.GetXmlStringOutByNode(tmpSpar);
                    break;
                case "ERSI":
                    xpath = "a:rPr/a:effectLst/a:innerShdw";
                    tmpSpar = XMLHelper.GetSonNodeByXpath(pptShape.spNode, xpath, "a", ReadPptx.xmlNsA, "0", "0", "0", "0", "0", "0");
                    userValue = XMLHelper.GetXmlStringOutByNode(tmpSpar);
                    break;
                case "EPER":
                    xpath = "p:spPr/a:effectLst/a:reflection";
                    tmpSpar = XMLHelper.GetSonNodeByXpath(pptShape.spNode, xpath, "p", ReadPptx.xmlNsDef,
                             "a", ReadPptx.xmlNsA, "0", "0", "0", "0");
                    userValue = XMLHelper.GetXmlStringOutByNode(tmpSpar);
                    break;
                case "ERER":
                    xpath = "a:rPr/a:effectLst/a:reflection";
                    tmpSpar = XMLHelper.GetSonNodeByXpath(pptShape.spNode, xpath, "a", ReadPptx.xmlNsA, "0", "0", "0", "0", "0", "0");
                    userValue = XMLHelper.GetXmlStringOutByNode(tmpSpar);
                    break;
                case "EPGL":
                    xpath = "p:spPr/a:effectLst/a:glow";
                    tmpSpar = XMLHelper.GetSonNodeByXpath(pptShape.spNode, xpath, "p", ReadPptx.xmlNsDef,
                             "a", ReadPptx.xmlNsA, "0", "0", "0", "0");
                    userValue = XMLHelper.GetXmlStringOutByNode(tmpSpar);
                    break;
                case "ERGL":
                    xpath = "a:rPr/a:effectLst/a:glow";
                    tmpSpar = XMLHelper.GetSonNodeByXpath(pptShape.spNode, xpath, "a", ReadPptx.xmlNsA, "0", "0", "0", "0", "0", "0");
                    userValue = XMLHelper.GetXmlStringOutByNode(tmpSpar);
                    break;
                case "EDGE":
                    xpath = "a:effectLst/a:softEdge";
                    tmpSpar = XMLHelper.GetSonNodeByXpath(pptShape.spNode, xpath, "a", ReadPptx.xmlNsA, "0", "0", "0", "0", "0", "0");
                    userValue = XMLHelper.GetTextAttrByNameAndNode(tmpSpar, "rad");
                    break;
                case "ERWP": //word art 
                    xpath = "a:prstTxWarp";
                    tmpSpar = XMLHelper.GetSonNodeByXpath(pptShape.spNode, xpath, "a", ReadPptx.xmlNsA, "0", "0", "0", "0", "0", "0");
                    userValue = XMLHelper.GetTextAttrByNameAndNode(tmpSpar, "prst");
                    break;
                case "EPBT":
                    xpath = "p:spPr/a:sp3d/a:bevelT";
                    tmpSpar = XMLHelper.GetSonNodeByXpath(pptShape.spNode, xpath, "p", ReadPptx.xmlNsDef,
                             "a", ReadPptx.xmlNsA, "0", "0", "0", "0");
                    userValue = XMLHelper.GetXmlStringOutByNode(tmpSpar);
                    break;
                case "ERBT":
                    xpath = "a:bodyPr/a:sp3d/a:bevelT";
                    tmpSpar = XMLHelper.GetSonNodeByXpath(pptShape.spNode, xpath, "a", ReadPptx.xmlNsA, "0", "0", "0", "0", "0", "0");
                    userValue = XMLHelper.GetXmlStringOutByNode(tmpSpar);
                    break;
                case "EP3D":
                    xpath = "p:spPr/a:scene3d/a:camera";
                    tmpSpar = XMLHelper.GetSonNodeByXpath(pptShape.spNode, xpath, "p", ReadPptx.xmlNsDef,
                             "a", ReadPptx.xmlNsA, "0", "0", "0", "0");
                    userValue = XMLHelper.GetXmlStringOutByNode(tmpSpar);
                    break;
                case "ER3D": // ,word art
                    xpath = "a:bodyPr/a:scene3d/a:camera";
                    tmpSpar = XMLHelper.GetSonNodeByXpath(pptShape.spNode, xpath, "a", ReadPptx.xmlNsA, "0", "0", "0", "0", "0", "0");
                    userValue = XMLHelper.GetXmlStringOutByNode(tmpSpar);
                    break;
                case "FMLS":
                    // Outline properties: dash preset name, width in EMU, colour value, and the
                    // whole line fill XML.
                    xpath = "p:spPr/a:ln/a:prstDash";
                    tmpSpar = XMLHelper.GetSonNodeByXpath(pptShape.spNode, xpath, "p", ReadPptx.xmlNsDef,
                             "a", ReadPptx.xmlNsA, "0", "0", "0", "0");
                    userValue = XMLHelper.GetTextAttrByNameAndNode(tmpSpar, "val");
                    break;
                case "FMLD":
                    xpath = "p:spPr/a:ln";
                    tmpSpar = XMLHelper.GetSonNodeByXpath(pptShape.spNode, xpath, "p", ReadPptx.xmlNsDef,
                             "a", ReadPptx.xmlNsA, "0", "0", "0", "0");
                    userValue = XMLHelper.GetTextAttrByNameAndNode(tmpSpar, "w");
                    break;
                case "FMLF":
                    xpath = "p:spPr/a:ln/a:solidFill/a:*[contains(name(),'Clr')]";
                    tmpSpar = XMLHelper.GetSonNodeByXpath(pptShape.spNode, xpath, "p", ReadPptx.xmlNsDef,
                             "a", ReadPptx.xmlNsA, "0", "0", "0", "0");
                    userValue = XMLHelper.GetTextAttrByNameAndNode(tmpSpar, "val");
                    break;
                case "FMLC":
                    xpath = "p:spPr/a:ln/a:solidFill";
                    tmpSpar = XMLHelper.GetSonNodeByXpath(pptShape.spNode, xpath, "p", ReadPptx.xmlNsDef,
                             "a", ReadPptx.xmlNsA, "0", "0", "0", "0");
                    userValue = XMLHelper.GetXmlStringOutByNode(tmpSpar);
                    break;
                case "FRLS":
                    xpath = "a:rPr/a:ln/a:prstDash";
                    tmpSpar = XMLHelper.GetSonNodeByXpath(pptShape.spNode, xpath, "a", ReadPptx.xmlNsA, "0", "0", "0", "0", "0", "0");
                    userValue = XMLHelper.GetTextAttrByNameAndNode(tmpSpar, "val");
                    break;
                case "FRLD":
                    xpath = "a:rPr/a:ln";
                    tmpSpar = XMLHelper.GetSonNodeByXpath(pptShape.spNode, xpath, "a", ReadPptx.xmlNsA, "0", "0", "0", "0", "0", "0");
                    userValue = XMLHelper.GetTextAttrByNameAndNode(tmpSpar, "w");
                    break;
                case "FRLF":
                    xpath = "a:rPr/a:ln/a:solidFill/a:*[contains(name(),'Clr')]";
                    tmpSpar = XMLHelper.GetSonNodeByXpath(pptShape.spNode, xpath, "a", ReadPptx.xmlNsA, "0", "0", "0", "0", "0", "0");
                    userValue = XMLHelper.GetTextAttrByNameAndNode(tmpSpar, "val");
                    break;
                case "FRLC":
                    xpath = "a:rPr/a:ln/a:solidFill";
                    tmpSpar = XMLHelper.GetSonNodeByXpath(pptShape.spNode, xpath, "a", ReadPptx.xmlNsA, "0", "0", "0", "0", "0", "0");
                    userValue = XMLHelper.GetXmlStringOutByNode(tmpSpar);
                    break;
                case "TXML":
                    userValue = GetXmlOuterValue(pptShape.spNode, longPath);
                    break;
                default:
                    break;
            }
            return userValue;
        }
        /// <summary>
        /// Turns a diagram data part into "source-target-order=" triples. Point texts are first
        /// mapped by modelId; then each connection whose source and target ids start with "{" and
        /// that carries srcOrd is written out. A root "Root" with child "Child" at order 0 gives
        /// "Root-Child-0=".
        /// </summary>
        private String getSmartData(String xmlFile)
        {
            StringBuilder sb = new StringBuilder();
            string xpath = "";
            string drawingURL = @"http://schemas.openxmlformats.org/drawingml/2006/diagram";
            string spText = "", modelId = "";
            Dictionary<string, string> draw = new Dictionary<string, string>();

            xpath = "dgm:dataModel/dgm:ptLst/dgm:pt[dgm:t/a:p/a:r/a:t]";
            XmlNodeList nodes = XMLHelper.GetXmlNodeListByXpath(xmlFile, xpath, "dgm", drawingURL,
                        "a", ReadPptx.xmlNsA, "0", "0", "0", "0");
            foreach (XmlNode curNode in nodes)
            {
                xpath = "dgm:t/a:p/a:r/a:t";
                spText = XMLHelper.GetSonStringByXpath(curNode, xpath, "dgm", drawingURL,
                         "a", ReadPptx.xmlNsA, "0", "0", "0", "0");
                modelId = XMLHelper.GetTextAttrByNameAndNode(curNode, "modelId");
                // A modelId seen twice would make Dictionary.Add throw, so each point with text is
                // assumed to have a unique id.
                draw.Add(modelId, spText);
            }
            xpath = "dgm:dataModel/dgm:cxnLst/dgm:cxn[starts-with(@srcId,'{') and starts-with(@destId,'{') and @srcOrd]";
            XmlNodeList nodesLst = XMLHelper.GetXmlNodeListByXpath(xmlFile, xpath, "dgm", drawingURL,
                        "0", "0", "0", "0", "0", "0");
            foreach (XmlNode curNodeLst in nodesLst)
            {
                modelId = XMLHelper.GetTextAttrByNameAndNode(curNodeLst, "srcId");
                // Ids without text are not in the map; TryGetValue then leaves null, which Append
                // adds as nothing, so such ends appear as empty fields.
                draw.TryGetValue(modelId, out spText);
                sb.Append(spText);
                sb.Append("-");
                modelId = XMLHelper.GetTextAttrByNameAndNode(curNodeLst, "destId");
                draw.TryGetValue(modelId, out spText);
                sb.Append(spText);
                sb.Append("-");
                spText = XMLHelper.GetTextAttrByNameAndNode(curNodeLst, "srcOrd");
                sb.Append(spText);
                sb.Append("=");
            }

            return sb.ToString();
        }
        /// <summary>
        /// Answers SmartArt queries. The SMAT range is rewritten as a SHAP range and SFDM is asked
        /// for, which gives the data model part path. That part's point texts are then mapped by
        /// modelId for the property switch, so the range needs a shape selector that hits the
        /// diagram's graphic frame.
        /// </summary>
        private String GetSmartInfo(string parYuanRange, string propertyname, String longPath)
        {
            String userValue = "NOSmart";
            String xmlsmart = GetUserValue(parYuanRange.Replace("SMAT", "SHAP"), "SFDM");
            string xpath = "", partFile = "", grupId = "";
            string grupText = "", rid = "", targetFile = "", subids = "";
            XmlNode tmpSpar = null;

            string drawingURL = @"http://schemas.openxmlformats.org/drawingml/2006/diagram";
            Dictionary<string, string> draw = new Dictionary<string, string>();

            xpath = "dgm:dataModel/dgm:ptLst/dgm:pt[dgm:t/a:p/a:r/a:t]";
            XmlNodeList nodes = XMLHelper.GetXmlNodeListByXpath(xmlsmart, xpath, "dgm", drawingURL,
                        "a", ReadPptx.xmlNsA, "0", "0", "0", "0");
            if (nodes == null)
                return userValue;
            foreach (XmlNode curNode in nodes)
            {
                xpath = "dgm:t/a:p/a:r/a:t";
                grupText = XMLHelper.GetSonStringByXpath(curNode, xpath, "dgm", drawingURL,
                         "a", ReadPptx.xmlNsA, "0", "0", "0", "0");
                grupId = XMLHelper.GetTextAttrByNameAndNode(curNode, "modelId");
                draw.Add(grupId, grupText);
            }
            grupId = "";
            switch (propertyname)
            {
                case "LIST":
                    userValue = "";
                    // Point texts each followed by "#", in the dictionary's enumeration order.
                    foreach (string tmpTextItem in draw.Values)
                    {
                        userValue = userValue + tmpTextItem + "#";
                    }
                    break;
                case "MAIN":
                case "SUBT":
                    if (propertyname == "MAIN")
                    {
                        // MAIN uses the modelId of the first point in the data part as the parent.
                        // SUBT uses the last point whose text occurs inside longPath, because the
                        // loop does not stop at the first hit.
                        xpath = "dgm:dataModel/dgm:ptLst/dgm:pt/@modelId";
                        grupId = XMLHelper.GetXmlNodeTextByXPath(xmlsmart, xpath, "dgm", drawingURL, "0", "0", "0", "0", "0", "0");
                    }
                    else
                    {
                        if (draw == null)
                            return "NOMIANDIC";
                        foreach (KeyValuePair<string, string> kvp in draw)
                        {
                            if (longPath.IndexOf(kvp.Value) >= 0)
                            {
                                grupId = kvp.Key;
                            }
                        }
                    }
                    // Each connection from the chosen parent contributes "childText-order=",
                    // giving the parent's children with their ordinals.
                    xpath = "dgm:dataModel/dgm:cxnLst/dgm:cxn[@srcId='" + grupId + "']";
                    XmlNodeList nodesCxn = XMLHelper.GetXmlNodeListByXpath(xmlsmart, xpath, "dgm", drawingURL, "0", "0", "0", "0", "0", "0");
                    StringBuilder draw1 = new StringBuilder();
                    if (nodesCxn == null)
                        return "NOSUBDIC";
                    foreach (XmlNode curNode in nodesCxn)
                    {
                        subids = XMLHelper.GetTextAttrByNameAndNode(curNode, "destId");
                        draw.TryGetValue(subids, out grupText);
                        draw1.Append(grupText);
                        draw1.Append("-");
                        grupText = XMLHelper.GetTextAttrByNameAndNode(curNode, "srcOrd");
                        draw1.Append(grupText);
                        draw1.Append("=");
                    }
                    userValue = draw1.ToString();
                    break;
                case "PICS":
                case "IMGS":
                    userValue = "";
                    xpath = "dgm:dataModel/dgm:ptLst/dgm:pt";
                    nodes = XMLHelper.GetXmlNodeListByXpath(xmlsmart, xpath, "dgm", drawingURL,
                         "a", ReadPptx.xmlNsA, "0", "0", "0", "0");
                    xpath = "a:blip";
                    // For each point with a blip, the image is resolved through the data part's
                    // rels. PICS appends its size text and IMGS its colour text, each followed by
                    // "=".
                    foreach (XmlNode curNode in nodes)
                    {
                        tmpSpar = XMLHelper.GetSonNodeByXpath(curNode, xpath, "dgm", drawingURL,
                             "a", ReadPptx.xmlNsA, "0", "0", "0", "0");
                        subids = XMLHelper.GetTextAttrByNameAndNode(tmpSpar, "r:embed");
                        if (!XMLHelper.ResultIsNULL(subids))
                        {
                            partFile = FileSystemOperation.GetRelsFile(xmlsmart);
                            grupText = "r:Relationships/r:Relationship[@Id='" + subids + "']/@Target";
                            rid = XMLHelper.GetXmlNodeTextByXPath(partFile, grupText, "r", ReadPptx.xmlNsPR, "0", "0", "0", "0", "0", "0");
                            targetFile = GetTargetFileInZip(partFile, rid);

                            if (propertyname == "IMGS")
                            {
                                userValue = userValue + new FileSystemOperation().GetPicColorStr(targetFile) + "=";
                            }
                            else
                            {
                                userValue = userValue + new FileSystemOperation().GetPicSizeStr(targetFile) + "=";
                            }
                        }
                    }
                    break;
                case "HYDS":
                    userValue = "";
                    xpath = "dgm:dataModel/dgm:ptLst/dgm:pt";
                    nodes = XMLHelper.GetXmlNodeListByXpath(xmlsmart, xpath, "dgm", drawingURL,
                         "a", ReadPptx.xmlNsA, "0", "0", "0", "0");
                    xpath = "a:hlinkClick";
                    // For each point with a hyperlink, the relationship target and the point's
                    // text are appended as "target-text_".
                    foreach (XmlNode curNode in nodes)
                    {
                        tmpSpar = XMLHelper.GetSonNodeByXpath(curNode, xpath, "dgm", drawingURL,
                             "a", ReadPptx.xmlNsA, "0", "0", "0", "0");
                        rid = XMLHelper.GetTextAttrByNameAndNode(tmpSpar, "r:id");
                        if (!XMLHelper.ResultIsNULL(rid))
                        {
                            partFile = FileSystemOperation.GetRelsFile(xmlsmart);
                            grupText = "r:Relationships/r:Relationship[@Id='" + rid + "']/@Target";
                            targetFile = XMLHelper.GetXmlNodeTextByXPath(partFile, grupText, "r", ReadPptx.xmlNsPR, "0", "0", "0", "0", "0", "0");
                            xpath = "dgm:t/a:p/a:r/a:t";
                            subids = XMLHelper.GetSonStringByXpath(curNode, xpath, "dgm", drawingURL,
                                     "a", ReadPptx.xmlNsA, "0", "0", "0", "0");
                            userValue = userValue + targetFile + "-" + subids + "_";
                        }
                    }
                    break;
                case "SFLO":
                case "SFQS":
                case "SFCS":
                    // The SF code yields the layout, quick-style or colour part path, and
                    // GetFileInitValue reads that file as TXT.
                    String xlsFileName = GetUserValue(parYuanRange.Replace("SMAT", "SHAP"), propertyname);
                    userValue = new APingFenItem().GetFileInitValue(xlsFileName, "TXT");
                    break;
                default:
                    break;
            }
            return userValue;
        }
        #endregion
        #region Table对象 -- 20160817 - 20160818  1.0
        /// <summary>
        /// Answers table and cell queries. Row and column are read from chars 8-9 and 10-11 of the
        /// full range, which includes the four-letter node type; shorter ranges use row 1, column
        /// 1. The XPath indices are 1-based, so 00 selects no cell.
        /// </summary>
        private String GetTableInfo(XmlNode tblNode, String propertyname, String longPath, string parYuanRange, String xmlSlideFile)
        {
            String userValue = "NONETable";
            int ROWNO = 1, COLNO = 1;
            //质量改善：parrange处理的个数
            if (parYuanRange.Length >= 12)
            {
                ROWNO = StringOper.ObjectToInt(parYuanRange.Substring(8, 2));
                COLNO = StringOper.ObjectToInt(parYuanRange.Substring(10, 2));
            }
            String xpath = "a:tr[" + ROWNO + "]/a:tc[" + COLNO + "]";
            XmlNode tblTCNode = XMLHelper.GetSonNodeByXpath(tblNode, xpath, "a", xmlNsA, "0", "0", "0", "0", "0", "0");
            XmlNodeList tmpNodes = null;
            XmlNode tmpSpar = null;
            string rid = "";
            switch (propertyname)
            {
                // 当前单元格
                case "TEXT": //单元格的文本 2016/08/18 注意只取一个
                    // Text of the selected cell only, reduced by Node2SingleText.
                    userValue = XMLHelper.Node2SingleText(XMLHelper.ReadNodeText(tblTCNode, ""), 1); //tblTCNode
                    break;
                case "RTXT":
                    // Row text: the column count of the selected row is fetched first. Then each
                    // cell is read through a rebuilt range made of the first 10 characters plus a
                    // two-character column. "TABL01010200" with 3 columns reads columns 01, 02 and
                    // 03 of row 02 and joins them with "-".
                    int tmpStartC = StringOper.ObjectToInt(GetTableInfo(tblNode, "COCT", longPath, parYuanRange, xmlSlideFile));
                    String tmpStrC = "";
                    string tmpStrR = StringOper.GetLeftStr(parYuanRange, 10);
                    for (int i = 1; i <= tmpStartC; i++)
                    {
                        tmpStrC = tmpStrC + GetTableInfo(tblNode, "TEXT", longPath, tmpStrR + StringOper.GetRightFixLength(i, 2),
                                                            xmlSlideFile) + "-";
                    }
                    userValue = tmpStrC;
                    break;
                case "CTXT":
                    // Column text: the row count is taken from ROCT, and for each row the range is
                    // rebuilt from the first 8 characters, a two-character row and the original
                    // column characters.
                    int tmpStartR = StringOper.ObjectToInt(GetTableInfo(tblNode, "ROCT", longPath, parYuanRange, xmlSlideFile));
                    String tmpStrR1 = "";
                    String tmpStrC1 = StringOper.GetLeftStr(parYuanRange, 8);
                    String tmpCF = StringOper.GetMidStr(parYuanRange, 10, 2);//col
                    for (int i = 1; i <= tmpStartR; i++)
                    {
                        tmpStrR1 = tmpStrR1 + GetTableInfo(tblNode, "TEXT", longPath, tmpStrC1 + StringOper.GetRightFixLength(i, 2) + tmpCF,
                                                            xmlSlideFile) + "-";
                    }
                    userValue = tmpStrR1;
                    break;
                case "ATXT"://表的文本 2016/09/19
                    userValue = XMLHelper.Node2SingleText(XMLHelper.ReadNodeText(tblNode, ""), 1);
                    break;
                case "HYTS":  //tblTCNode
                    xpath = "a:r/a:rPr/a:hlinkClick";
                    // The cell's link target with its linked run texts in brackets, or the action
                    // when the link has no r:id, the same pattern as HYTS on shapes.
                    tmpSpar = XMLHelper.GetSonNodeByXpath(tblTCNode, xpath, "p", ReadPptx.xmlNsDef,
                         "a", ReadPptx.xmlNsA, "0", "0", "0", "0");
                    rid = XMLHelper.GetTextAttrByNameAndNode(tmpSpar, "r:id");
                    if (rid.Trim() == "" || XMLHelper.ResultIsNULL(rid))
                    {
                        userValue = XMLHelper.GetTextAttrByNameAndNode(tmpSpar, "action");
                    }
                    else
                    {
                        string partFile = FileSystemOperation.GetRelsFile(xmlSlideFile);
                        xpath = "r:Relationships/r:Relationship[@Id='" + rid + "']/@Target";
                        userValue = XMLHelper.GetXmlNodeTextByXPath(partFile, xpath, "r", ReadPptx.xmlNsPR,
                            "0", "0", "0", "0", "0", "0");
                        xpath = "a:r/a:rPr/a:hlinkClick[@r:id='" + rid + "']";
                        tmpNodes = XMLHelper.GetSonNodeListByXpath(tblTCNode, xpath, "p", ReadPptx.xmlNsDef,
                            "a", ReadPptx.xmlNsA, "r", ReadPptx.xmlNsR, "0", "0");
                        userValue += "[";
                        foreach (XmlNode tmpNode in tmpNodes)
                        {
                            userValue += XMLHelper.ReadNodeText(tmpNode.ParentNode.ParentNode, "");
                        }
                        userValue += "]";
                    }
                    break;
                //当前表格
                case "STYL":
                    xpath = "a:tblPr/a:tableStyleId";
                    // The table's style GUID is looked up in ppt/tableStyles.xml for its display
                    // name.
                    string tblrid = XMLHelper.GetSonStringByXpath(tblNode, xpath, "a", xmlNsA,
                        "0", "0", "0", "0", "0", "0");
                    string cssFile = zipFilePath + @"ppt/tableStyles.xml";
                    xpath = "a:tblStyleLst/a:tblStyle[@styleId='" + tblrid + "']/@styleName";
                    userValue = XMLHelper.GetXmlNodeTextByXPath(cssFile, xpath, "a", xmlNsA, "0", "0", "0", "0", "0", "0");
                    break;
                case "ROCT":
                    xpath = "a:tr";
                    tmpNodes = XMLHelper.GetSonNodeListByXpath(tblNode, xpath, "a", xmlNsA, "0", "0", "0", "0", "0", "0");
                    userValue = tmpNodes.Count.ToString();
                    break;
                case "COCT":
                    // Cells in the selected row, counted as tc elements, so cells covered by a
                    // merge still count.
                    xpath = "a:tr[" + ROWNO + "]/a:tc";
                    tmpNodes = XMLHelper.GetSonNodeListByXpath(tblNode, xpath, "a", xmlNsA, "0", "0", "0", "0", "0", "0");
                    userValue = tmpNodes.Count.ToString();
                    break;
                case "TBCW":
                    // Column width and row height in EMU; TBTW and TBTH sum them over the whole
                    // grid.
                    xpath = "a:tblGrid/a:gridCol[" + COLNO + "]/@w";
                    userValue = XMLHelper.GetSonStringByXpath(tblNode, xpath, "a", xmlNsA, "0", "0", "0", "0", "0", "0");
                    break;
                case "TBCH":
                    xpath = "a:tr[" + ROWNO + "]/@h";
                    userValue = XMLHelper.GetSonStringByXpath(tblNode, xpath, "a", xmlNsA, "0", "0", "0", "0", "0", "0");
                    break;
                case "TBTW":
                    xpath = "a:tblGrid/a:gridCol";
                    tmpNodes = XMLHelper.GetSonNodeListByXpath(tblNode, xpath, "a", xmlNsA, "0", "0", "0", "0", "0", "0");
                    int tmptc = 0;
                    foreach (XmlNode tmpNode in tmpNodes)
                    {
                        tmptc = tmptc + StringOper.ObjectToInt(XMLHelper.GetTextAttrByNameAndNode(tmpNode, "w"));
                    }
                    userValue = tmptc.ToString();
                    break;
                case "TBTH":
                    xpath = "a:tr";
                    tmpNodes = XMLHelper.GetSonNodeListByXpath(tblNode, xpath, "a", xmlNsA, "0", "0", "0", "0", "0", "0");
                    int tmptr = 0;
                    foreach (XmlNode tmpNode in tmpNodes)
                    {
                        tmptr = tmptr + StringOper.ObjectToInt(XMLHelper.GetTextAttrByNameAndNode(tmpNode, "h"));
                    }
                    userValue = tmptr.ToString();
                    break;
                case "MERG":
                    // Merge attributes of the selected cell: rowSpan and gridSpan on the cell that
                    // starts a merge, vMerge and hMerge on the cells it covers.
                    xpath = "a:tr[" + ROWNO + "]/a:tc[" + COLNO + "]/@rowSpan"; // 属于那个table，前面换
                    userValue = XMLHelper.GetSonStringByXpath(tblNode, xpath, "a", xmlNsA, "0", "0", "0", "0", "0", "0");
                    break;
                case "MECG":
                    xpath = "a:tr[" + ROWNO + "]/a:tc[" + COLNO + "]/@gridSpan";
                    userValue = XMLHelper.GetSonStringByXpath(tblNode, xpath, "a", xmlNsA, "0", "0", "0", "0", "0", "0");
                    break;
                case "MERD":
                    xpath = "a:tr[" + ROWNO + "]/a:tc[" + COLNO + "]/@vMerge";
                    userValue = XMLHelper.GetSonStringByXpath(tblNode, xpath, "a", xmlNsA, "0", "0", "0", "0", "0", "0");
                    break;
                case "MECD":
                    xpath = "a:tr[" + ROWNO + "]/a:tc[" + COLNO + "]/@hMerge";
                    userValue = XMLHelper.GetSonStringByXpath(tblNode, xpath, "a", xmlNsA, "0", "0", "0", "0", "0", "0");
                    break;
                case "TXML":
                    // Row 00 and column 00 in the range select the whole table's XML; any other
                    // pair selects that cell's XML.
                    if (ROWNO == 0 && COLNO == 0)//表的，否则单元格的
                    {
                        userValue = GetXmlOuterValue(tblNode, longPath);
                    }
                    else
                    {
                        userValue = GetXmlOuterValue(tblTCNode, longPath);
                    }
                    break;
                default:
                    break;
            }
            return userValue;
        }
        #endregion


        #region timing对象 -- 20160801  1.0

        /// <summary>
        /// Answers properties of one effect from the fields captured by GetTimings or its node.
        /// "NONETimSHAP" is returned for unknown codes.
        /// </summary>
        private String GetTimingInfo(Timing curTiming, String propertyname, String longPath)
        {
            string userValue = "NONETimSHAP";
            string xpath;
            XmlNode tmpNode;
            switch (propertyname)
            {
                case "SQNO":
                    userValue = curTiming.timNo.ToString();
                    break;
                case "SQAN":
                    userValue = "NoNO";
                    // Animation effect transition and filter joined with "-", such as "in-fade";
                    // "NoNO" when the effect has no animEffect child.
                    xpath = "p:childTnLst/p:animEffect";
                    tmpNode = XMLHelper.GetSonNodeByXpath(curTiming.timNode, xpath, "p", ReadPptx.xmlNsDef,
                            "0", "0", "0", "0", "0", "0");
                    if (tmpNode != null)
                    {
                        userValue = XMLHelper.GetTextAttrByNameAndNode(tmpNode, "transition")
                            + "-" + XMLHelper.GetTextAttrByNameAndNode(tmpNode, "filter");

                    }
                    break;
                case "SQBD":
                    userValue = XMLHelper.GetXmlStringByNode(curTiming.timNode);
                    break;
                case "SQET":
                    // presetClass, presetID and presetSubtype hold the effect kind (entrance,
                    // exit, emphasis, path), its preset number and its variant.
                    userValue = curTiming.presetClass;
                    break;
                case "SQDE":
                    userValue = curTiming.presetID;
                    break;
                case "SQBH":
                    userValue = curTiming.presetSubtype;
                    break;
                case "STRT":
                    userValue = curTiming.start;
                    break;
                case "SQNA":
                    userValue = curTiming.spid;
                    break;
                case "SQND":
                    xpath = "p:subTnLst/p:audio/p:cMediaNode/p:tgtEl/p:sndTgt/@name";
                    userValue = XMLHelper.GetSonStringByXpath(curTiming.timNode, xpath, "p", ReadPptx.xmlNsDef,
                            "0", "0", "0", "0", "0", "0");
                    break;
                case "HIDE":
                    // Visibility set by the effect; "hidden" is extended with the masterRel of the
                    // set behavior.
                    xpath = "p:subTnLst/p:set/p:to/p:strVal/@val"; //"p:set/p:to/p:strVal", val = visible || hidden
                    userValue = XMLHelper.GetSonStringByXpath(curTiming.timNode, xpath, "p", ReadPptx.xmlNsDef,
                            "0", "0", "0", "0", "0", "0");
                    if (userValue == "hidden")
                    {
                        xpath = "p:subTnLst/p:set/p:cBhvr/p:cTn/@masterRel";
                        userValue = userValue + "-" + XMLHelper.GetSonStringByXpath(curTiming.timNode, xpath, "p", ReadPptx.xmlNsDef,
                        "0", "0", "0", "0", "0", "0");
                    }
                    break;
                case "TDUR":
                    userValue = curTiming.dur;
                    break;
                case "DELY":
                    userValue = curTiming.delay;
                    break;
                case "TXML":
                    userValue = GetXmlOuterValue(curTiming.timNode, longPath);
                    break;
                default:
                    break;
            }
            return userValue;
        }

        #endregion
        #region CHART对象 -- 2016/07/29  1.0
        /// <summary>
        /// Answers chart queries against one chart part. Most codes read the first matching element
        /// anywhere in the chart, and missing values come back as whatever the helper returns for
        /// absent nodes.
        /// </summary>
        private String GetChartInfo(string xmlFile, String parRange, String propertyname, String longPath)
        {
            String userValue = "NOCHART*";
            String parxx0 = "";
            if (parRange.Length > 5)
                parxx0 = parRange.Substring(5);
            string drawingURL = @"http://schemas.openxmlformats.org/drawingml/2006/chart";
            string xpath;
            XmlNodeList tmpNodeList;
            XmlNode tmpNode;

            switch (propertyname)
            {
                case "CHSU":
                    // First and last series formula references in the chart, joined with "-",
                    // giving the span of the data range.
                    xpath = "//c:f";
                    tmpNodeList = XMLHelper.GetXmlNodeListByXpath(xmlFile, xpath, "c", drawingURL,
                        "0", "0", "0", "0", "0", "0");
                    if (tmpNodeList == null)
                        return "NoCharCHSU";
                    userValue = XMLHelper.GetXmlStringByNode(tmpNodeList[0]) + "-" +
                                XMLHelper.GetXmlStringByNode(tmpNodeList[tmpNodeList.Count - 1]);
                    break;

                case "CHSC":
                    // Builds "cat<category ref>-numRef<value ref>|<value ref>|...". If both the
                    // category and value lookups failed, the check relies on missing values
                    // starting with "NULL_" and switches to the scatter form
                    // "xVal<ref>-yVal<ref>".
                    xpath = "//c:ser/c:cat/c:strRef/c:f";
                    string stringInfo = "cat" + XMLHelper.GetXmlNodeTextByXPath(xmlFile, xpath, "c", drawingURL,
                        "0", "0", "0", "0", "0", "0") + "-numRef";
                    xpath = "//c:ser";
                    tmpNodeList = XMLHelper.GetXmlNodeListByXpath(xmlFile, xpath, "c", drawingURL,
                        "0", "0", "0", "0", "0", "0");
                    if (tmpNodeList == null)
                        return "NoCharCHSC";
                    foreach (XmlNode tmpItemNode in tmpNodeList)
                    {
                        xpath = "c:val/c:numRef/c:f"; //@val 和 c:f[not(parent::c:cat)]
                        stringInfo = stringInfo + XMLHelper.GetSonStringByXpath(tmpItemNode, xpath, "c", drawingURL,
                            "0", "0", "0", "0", "0", "0") + "|";
                    }
                    if (stringInfo.IndexOf("catNULL_") >= 0 && stringInfo.IndexOf("numRefNULL_") >= 0)
                    {
                        xpath = "//c:ser/c:xVal/c:numRef/c:f";
                        stringInfo = "xVal" + XMLHelper.GetXmlNodeTextByXPath(xmlFile, xpath, "c", drawingURL,
                            "0", "0", "0", "0", "0", "0");
                        xpath = "//c:ser/c:yVal/c:numRef/c:f";
                        stringInfo = stringInfo + "-yVal" + XMLHelper.GetXmlNodeTextByXPath(xmlFile, xpath, "c", drawingURL,
                            "0", "0", "0", "0", "0", "0");
                        userValue = stringInfo;
                    }
                    else
                        userValue = stringInfo;
                    break;
                case "CHSD":
                    // Scatter data references only, in the same "xVal...-yVal..." form.
                    xpath = "//c:ser/c:xVal/c:numRef/c:f";
                    string stringInfoD = "xVal" + XMLHelper.GetXmlNodeTextByXPath(xmlFile, xpath, "c", drawingURL,
                        "0", "0", "0", "0", "0", "0");
                    xpath = "//c:ser/c:yVal/c:numRef/c:f";
                    stringInfoD = stringInfoD + "-yVal" + XMLHelper.GetXmlNodeTextByXPath(xmlFile, xpath, "c", drawingURL,
                        "0", "0", "0", "0", "0", "0");
                    userValue = stringInfoD;
                    break;
                case "CHDX":
                    xpath = "c:chartSpace/c:chart/c:plotArea";
                    tmpNode = XMLHelper.GetXmlNodeByXpath(xmlFile, xpath, "c", drawingURL,
                        "a", ReadPptx.xmlNsA, "0", "0", "0", "0");
                    userValue = GetXmlOuterValue(tmpNode, longPath);
                    break;
                // valueofChartXML ～～～～～～～～～～～～～～～～～～～～～～～～～～～～～～～～～～～～～～～～～～～～～～～～～～～～～
                // valueofChartXML, CHTL                CHSC CHSD CHSU
                // valueofChartXML, CHTX                CHDX CHTL CHTP CHTQ
                // valueofChartXML, CHDX                 
                // valueofChartXML, CHTP                 
                // valueofChartXML, CHTQ    // 见下面层级关系       
                // valueofChartXML, LSER
                // valueofChartXML, LCAT
                // valueofChartXML, LVAL
                // valueofChartXML, LCEN
                // valueofChartXML, LLIN
                // valueofChartXML, LPOS
                // valueofChartXML, ACAP
                // valueofChartXML, ACAT
                // valueofChartXML, AVAP
                // valueofChartXML, AVAT
                // valueofChartXML, LGDP
                // valueofChartXML, LGXL
                // valueofChartXML, STYL
                // valueofChartXML, SPPR
                // valueofChartXML, TXML
                case "CHTL":
                    // Concatenates the text of every run in the chart title.
                    xpath = "c:chartSpace/c:chart/c:title/c:tx/c:rich/a:p/a:r";
                    tmpNodeList = XMLHelper.GetXmlNodeListByXpath(xmlFile, xpath, "c", drawingURL,
                        "a", ReadPptx.xmlNsA, "0", "0", "0", "0");
                    if (tmpNodeList == null)
                        return "NoCharCHTL";
                    stringInfo = "";
                    foreach (XmlNode tmpItemNode in tmpNodeList)
                    {
                        stringInfo = stringInfo +
                            XMLHelper.GetXmlStringByNode(XMLHelper.GetChildNodeByName(tmpItemNode, "t"));
                    }
                    userValue = stringInfo;
                    break;

                case "CHTX":
                    xpath = "c:chartSpace/c:chart/c:title";
                    tmpNode = XMLHelper.GetXmlNodeByXpath(xmlFile, xpath, "c", drawingURL,
                        "a", ReadPptx.xmlNsA, "0", "0", "0", "0");
                    userValue = GetXmlOuterValue(tmpNode, longPath);
                    break;

                case "CHTP":
                    xpath = "c:chartSpace/c:chart/c:plotArea";
                    tmpNode = XMLHelper.GetXmlNodeByXpath(xmlFile, xpath, "c", drawingURL,
                        "0", "0", "0", "0", "0", "0");
                    // The chart namespace is appended to longPath after ";c;" so that the path can
                    // use the c prefix.
                    userValue = GetXmlOuterValue(tmpNode, longPath + ";c;" + drawingURL); 
                    break;

                case "CHTQ":
                    xpath = "c:chartSpace/c:chart/c:plotArea";
                    tmpNode = XMLHelper.GetXmlNodeByXpath(xmlFile, xpath, "c", drawingURL,
                        "0", "0", "0", "0", "0", "0");
                    if (tmpNode == null)
                        return "NOCHART*plotArea";
                    // Probes chart kinds in a fixed order and returns the first probe without
                    // "_NULL_", relying on a missing value starting with "NULL_" after the prefix.
                    // A line chart with grouping "standard" gives "bar_NULL_..." then
                    // "line_standard". When nothing matches, the last pass returns "else_".
                    for (int i = 0; i < 9; i++)  //bar,line,linemarker,pie,pie3D,bar3D,scatter,area,else
                    {
                        if (i == 0)
                        {
                            xpath = "c:barChart/c:grouping/@val";
                            userValue = "bar_" + XMLHelper.GetSonStringByXpath(tmpNode, xpath, "c", drawingURL,
                                "0", "0", "0", "0", "0", "0");
                        }
                        else if (i == 1)
                        {
                            xpath = "c:lineChart/c:grouping/@val";
                            userValue = "line_" + XMLHelper.GetSonStringByXpath(tmpNode, xpath, "c", drawingURL,
                                 "0", "0", "0", "0", "0", "0");
                        }
                        else if (i == 2)
                        {
                            xpath = "c:lineChart/c:marker/@val";
                            userValue = "linemarker_" + XMLHelper.GetSonStringByXpath(tmpNode, xpath, "c", drawingURL,
                                "0", "0", "0", "0", "0", "0");
                        }
                        else if (i == 3)
                        {
                            xpath = "c:pieChart/c:varyColors/@val";
                            userValue = "pie_" + XMLHelper.GetSonStringByXpath(tmpNode, xpath, "c", drawingURL,
                                "0", "0", "0", "0", "0", "0");
                        }
                        else if (i == 4)
                        {
                            xpath = "c:pie3DChart/c:varyColors/@val";
                            userValue = "pie3D_" + XMLHelper.GetSonStringByXpath(tmpNode, xpath, "c", drawingURL,
                                "0", "0", "0", "0", "0", "0");
                        }
                        else if (i == 5)
                        {
                            xpath = "c:bar3DChart/c:grouping/@val";
                            userValue = "bar3D_" + XMLHelper.GetSonStringByXpath(tmpNode, xpath, "c", drawingURL,
                                "0", "0", "0", "0", "0", "0");
                        }
                        else if (i == 6)
                        {
                            xpath = "c:scatterChart/c:scatterStyle/@val";
                            userValue = "scatter_" + XMLHelper.GetSonStringByXpath(tmpNode, xpath, "c", drawingURL,
                                "0", "0", "0", "0", "0", "0");
                        }
                        else if (i == 7)
                        {
                            xpath = "c:areaChart/c:grouping/@val";
                            userValue = "area_" + XMLHelper.GetSonStringByXpath(tmpNode, xpath, "c", drawingURL,
                                "0", "0", "0", "0", "0", "0");
                        }
                        else
                        {
                            userValue = "else_";
                        }
                        if (userValue.IndexOf("_NULL_") < 0)
                            return userValue;
                    }
                    break;

                case "LSER":
                    // The data label flags are read from the first dLbls element anywhere in the
                    // chart, whether series-level or chart-level.
                    xpath = "//c:dLbls/c:showSerName";
                    tmpNode = XMLHelper.GetXmlNodeByXpath(xmlFile, xpath, "c", drawingURL,
                        "0", "0", "0", "0", "0", "0");
                    userValue = XMLHelper.GetTextAttrByNameAndNode(tmpNode, "val");
                    break;

                case "LCAT":
                    xpath = "//c:dLbls/c:showCatName";
                    tmpNode = XMLHelper.GetXmlNodeByXpath(xmlFile, xpath, "c", drawingURL,
                        "0", "0", "0", "0", "0", "0");
                    userValue = XMLHelper.GetTextAttrByNameAndNode(tmpNode, "val");
                    break;

                case "LVAL":
                    xpath = "//c:dLbls/c:showVal";
                    tmpNode = XMLHelper.GetXmlNodeByXpath(xmlFile, xpath, "c", drawingURL,
                        "0", "0", "0", "0", "0", "0");
                    userValue = XMLHelper.GetTextAttrByNameAndNode(tmpNode, "val");
                    break;

                case "LCEN":
                    xpath = "//c:dLbls/c:showPercent";
                    tmpNode = XMLHelper.GetXmlNodeByXpath(xmlFile, xpath, "c", drawingURL,
                        "0", "0", "0", "0", "0", "0");
                    userValue = XMLHelper.GetTextAttrByNameAndNode(tmpNode, "val");
                    break;

                case "LLIN":
                    xpath = "//c:dLbls/c:showLeaderLines";
                    tmpNode = XMLHelper.GetXmlNodeByXpath(xmlFile, xpath, "c", drawingURL,
                        "0", "0", "0", "0", "0", "0");
                    userValue = XMLHelper.GetTextAttrByNameAndNode(tmpNode, "val");
                    break;

                case "LPOS":
                    xpath = "//c:dLbls/c:dLblPos";
                    tmpNode = XMLHelper.GetXmlNodeByXpath(xmlFile, xpath, "c", drawingURL,
                        "0", "0", "0", "0", "0", "0");
                    userValue = XMLHelper.GetTextAttrByNameAndNode(tmpNode, "val");
                    break;


                case "ACAP":
                    // Category axis delete flag, "1" when the axis is hidden.
                    xpath = "c:chartSpace/c:chart/c:plotArea/c:catAx/c:delete";
                    tmpNode = XMLHelper.GetXmlNodeByXpath(xmlFile, xpath, "c", drawingURL,
                        "0", "0", "0", "0", "0", "0");
                    userValue = XMLHelper.GetTextAttrByNameAndNode(tmpNode, "val");
                    break;

                case "ACAT":
                    xpath = "c:chartSpace/c:chart/c:plotArea/c:catAx/c:title/c:tx/c:rich";
                    tmpNode = XMLHelper.GetXmlNodeByXpath(xmlFile, xpath, "c", drawingURL,
                        "0", "0", "0", "0", "0", "0");
                    userValue = XMLHelper.ReadNodeText(tmpNode, "");
                    // If the category axis has no title, the second value axis title is used,
                    // which covers charts that have two value axes and no category axis.
                    if (XMLHelper.ResultIsNULLOrSpace(userValue))
                    {
                        xpath = "c:chartSpace/c:chart/c:plotArea/c:valAx[2]/c:title/c:tx/c:rich";
                        tmpNode = XMLHelper.GetXmlNodeByXpath(xmlFile, xpath, "c", drawingURL,
                            "0", "0", "0", "0", "0", "0");
                        userValue = XMLHelper.ReadNodeText(tmpNode, "");
                    }
                    break;

                case "AVAP":
                    xpath = "c:chartSpace/c:chart/c:plotArea/c:valAx/c:delete";
                    tmpNode = XMLHelper.GetXmlNodeByXpath(xmlFile, xpath, "c", drawingURL,
                        "0", "0", "0", "0", "0", "0");
                    userValue = XMLHelper.GetTextAttrByNameAndNode(tmpNode, "val");
                    break;

                case "AVAT":
                    xpath = "c:chartSpace/c:chart/c:plotArea/c:valAx/c:title/c:tx/c:rich";
                    tmpNode = XMLHelper.GetXmlNodeByXpath(xmlFile, xpath, "c", drawingURL,
                        "0", "0", "0", "0", "0", "0");
                    userValue = XMLHelper.ReadNodeText(tmpNode, "");
                    break;

                case "LGDP":
                    // Legend position value; LGXL returns the legend XML through longPath.
                    xpath = "c:chartSpace/c:chart/c:legend/c:legendPos";
                    tmpNode = XMLHelper.GetXmlNodeByXpath(xmlFile, xpath, "c", drawingURL,
                        "0", "0", "0", "0", "0", "0");
                    userValue = XMLHelper.GetTextAttrByNameAndNode(tmpNode, "val");
                    break;

                case "LGXL":
                    xpath = "c:chartSpace/c:chart/c:legend";
                    tmpNode = XMLHelper.GetXmlNodeByXpath(xmlFile, xpath, "c", drawingURL,
                        "0", "0", "0", "0", "0", "0");
                    userValue = GetXmlOuterValue(tmpNode, longPath);
                    break;

                case "STYL":
                    // Maps chart1 to chart4 part names to style1 to style4 in the same folder. A
                    // chart numbered 5 or above keeps its own name, so its own file is read. The
                    // first text between 'id="' and '">' is returned.
                    String tmpFile = xmlFile.Replace("chart1.xml", "style1.xml");
                    tmpFile = tmpFile.Replace("chart2.xml", "style2.xml");
                    tmpFile = tmpFile.Replace("chart3.xml", "style3.xml");
                    tmpFile = tmpFile.Replace("chart4.xml", "style4.xml");
                    stringInfo = FileSystemOperation.ReadSingleFile(tmpFile, "GB2312");
                    userValue = StringOper.GetMidStr(stringInfo, "id=\"", "\">");
                    break;

                case "SPPR":
                    xpath = "c:chartSpace/c:spPr";
                    tmpNode = XMLHelper.GetXmlNodeByXpath(xmlFile, xpath, "c", drawingURL,
                        "0", "0", "0", "0", "0", "0");
                    userValue = GetXmlOuterValue(tmpNode, longPath);
                    break;

                case "TXML":
                    xpath = "c:chartSpace";
                    tmpNode = XMLHelper.GetXmlNodeByXpath(xmlFile, xpath, "c", drawingURL,
                        "0", "0", "0", "0", "0", "0");
                    userValue = GetXmlOuterValue(tmpNode, longPath);
                    break;
                default:
                    break;
            }
            return userValue;
        }
        #endregion


        #region 用户统计方法 -- 2016/07/28--2016/08/01     1.0

        /// <summary>
        /// 返回原始的PPTX_SHAP内容，main方法就是getPPTShap，此处仅为备份
        /// </summary>
        public string GetPPTShap(string path, int slideNo, int normal = 1)
        {
            // Opens the package, lists one part's shapes as tab-separated rows with a header, then
            // closes. normal 1 picks a slide by 1-based number, 2 a layout by its rId number (with
            // its number and name on a first line), and any other value master n. Returns the
            // error text when opening fails.
            StringBuilder sb = new StringBuilder();
            if (!FileOpen(path))
                return "出错";
            Slide curSlide;
            if (normal == 1)
            {
                curSlide = pptSlides[slideNo - 1];
            }
            else if (normal == 2)
            {
                layoutSlides = GetLOSlides();
                curSlide = GetSlideByNo(slideNo, layoutSlides);
                sb.Append("no:" + curSlide.sldNo);
                sb.Append(" id:" + curSlide.sldId);
                sb.Append(Environment.NewLine);
            }
            else
            {
                Slide tmpSlide = new Slide();

                tmpSlide.sldFile = zipFilePath + @"ppt/slideMasters/slideMaster" + slideNo + ".xml";
                tmpSlide.sldId = slideNo.ToString();
                tmpSlide.sldNo = 1;
                curSlide = tmpSlide;
            }
            Shape[] shapes = GetShapes(curSlide.sldFile);  // 获取Slide的shape
            // The literal holds a single tab character used as the column separator.
            string TABS = @"	";
            sb.Append("Xno");
            sb.Append(TABS);
            sb.Append("CId");
            sb.Append(TABS);
            sb.Append("XType");
            sb.Append(TABS);
            sb.Append("BName");
            sb.Append(TABS);
            sb.Append("FSize");
            sb.Append(TABS);
            sb.Append("AText");
            sb.Append(Environment.NewLine);
            foreach (Shape curShape in shapes)
            {
                sb.Append(curShape.spNo);
                sb.Append(TABS);
                sb.Append(curShape.spId);
                sb.Append(TABS);
                sb.Append(curShape.spType);
                sb.Append(TABS);
                sb.Append(curShape.spName);
                sb.Append(TABS);
                sb.Append(curShape.spSize);
                sb.Append(TABS);
                sb.Append(curShape.spText);
                sb.Append(Environment.NewLine);
            }
            FileClose();
            return sb.ToString();
        }

        /// <summary>
        /// 返回<步骤XH>的值
        /// </summary>
        /// <param name="path">资源文件路径</param>
        /// <param name="pRange">值域范围</param>
        /// <param name="pProperty">值属性</param>
        /// <returns></returns>
        public string GetMemo(string path, string pRange, string pProperty)
        {
            // Opens, answers one range/property query and closes, so every call unzips the package
            // afresh.
            if (!FileOpen(path))
                return "出错！";
            String userValue = GetUserValue(pRange, pProperty);
            FileClose();
            return userValue;
        }

        /// <summary>
        /// Opens the package once and answers all items in order, one result per item. When opening
        /// fails it returns errInfo repeated once per item, so the list length always matches the
        /// input.
        /// </summary>
        private List<string> GetUserDataList(List<APingFenItem> paraPingItemList, string path)
        {
            if (!FileOpen(path))
                return StringOper.InitListByStr(paraPingItemList.Count, errInfo);
            List<string> sendList = new List<string>();
            //循环所有客观题
            string output1;

            foreach (APingFenItem curObjItem in paraPingItemList)
            {
                output1 = GetUserValue(curObjItem.pRange, curObjItem.pProperty);
                sendList.Add(output1);
            }
            FileClose();
            return sendList;
        }

        /// <summary>
        /// 根据“点集合”得到‘值串’
        /// </summary>
        /// <param name="path">资源文件路径</param>
        /// <param name="pingItemString">点集合</param>
        /// <returns>值集合</returns>
        public List<string> GetUserDataListByItemString(string path, string pingItemString,
            char split = '◎')
        {

            // Parses the item string into range/property pairs using the split character, then
            // answers them all in one open of the package.
            List<APingFenItem> piList = APingFenItem.GetPingItemListByStr(pingItemString, split);
            List<string> userDataList = GetUserDataList(piList, path);
            FileClose();
            return userDataList;
        }
        #endregion

        #region Slide -- 2016/07/31  1.0
        /// <summary>
        /// Reference to one slide, layout or master part: sldNo is its number (show position for
        /// slides, rId number for layouts), sldId its id text or layout name, and sldFile the
        /// part's path in the extract folder.
        /// </summary>
        private class Slide
        {
            public int sldNo { get; set; }
            public string sldId { get; set; }
            public string sldFile { get; set; }
        }
        #endregion
        #region Shape -- 2016/07/28--2016/07/31   1.0
        /// <summary>
        /// Snapshot of one top-level shape built by GetShapes; the string fields are filled once,
        /// and spNode keeps the live XML node for later property reads.
        /// </summary>
        private class Shape
        {
            /// <summary>
            /// Path of the part the shape came from; the SmartArt fallback search and
            /// GetShapeBySetSize read it.
            /// </summary>
            public string slideFileName { get; set; }
            public int spNo { get; set; }
            public string spId { get; set; }
            public string spType { get; set; }
            public string spName { get; set; }
            public string spText { get; set; }
            /// <summary>
            /// "-1" for shapes without a picture, otherwise the image path followed by
            /// GetPicSizeStr's text.
            /// </summary>
            public string spSize { get; set; }
            public XmlNode spNode { get; set; }
        }
        #endregion
        #region Timing -- 2016/07/31  1.0
        /// <summary>
        /// Snapshot of one effect from the main click sequence built by GetTimings; timNode keeps
        /// the effect's cTn for reads that need more than the captured attributes.
        /// </summary>
        private class Timing
        {
            public int timNo { get; set; }
            public string presetSubtype { get; set; }
            public string presetClass { get; set; }
            public string presetID { get; set; }
            /// <summary>
            /// Id of the shape the effect targets, matched against Shape.spId to pair effects with
            /// shapes.
            /// </summary>
            public string spid { get; set; }
            /// <summary>
            /// Holds the cTn nodeType attribute, which tells whether the effect starts on click,
            /// with the previous effect or after it.
            /// </summary>
            public string start { get; set; }
            public string dur { get; set; }
            public string delay { get; set; }
            public XmlNode timNode { get; set; }
        }
        #endregion

    }


}
