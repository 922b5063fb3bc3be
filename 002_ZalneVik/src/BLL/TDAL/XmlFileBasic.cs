/*
 * Judges whether a file is a usable XML data file by text search, not parsing: it reads a
 * temporary copy with a bak suffix as GB2312, deletes the copy, then requires an XML declaration
 * and one of five known closing root tags.
 */
using Common;
using System;
using System.IO;

namespace ZalneVik.BLL.TDAL
{
    public class XmlFileBasic
    {
        /// <summary>
        /// 合法性检测
        /// 0:非法；1：合法。
        /// </summary>
        public static int isLegalXmlFile(string xmlFile)
        {
            // A missing file counts as illegal (0) before any copy is made.
            if (!File.Exists(xmlFile))
            {
                return 0;
            }

            string xmlFileTemp = xmlFile + "bak";
            FileSystemOperation.FileCopy(xmlFile, xmlFileTemp, true);
            string strXml = FileSystemOperation.ReadMultiFileToStr(xmlFileTemp, "GB2312", "");
            FileSystemOperation.DeleteFile(xmlFileTemp);

            // A file that has the declaration but none of the listed closing tags, for example one
            // cut off before its end, returns 0.
            if (strXml.IndexOf("<?xml version") < 0)
            {//非法无文件头
                return 0;
            }
            else if (strXml.IndexOf("</Files>") > 0)
            { //合法文件结束标志
                return 1;
            }
            else if (strXml.IndexOf("</QuesClasss>") > 0)
            {
                return 1;
            }
            else if (strXml.IndexOf("</UnitInfos>") > 0)
            {
                return 1;
            }
            else if (strXml.IndexOf("</Examinations>") > 0)
            {
                return 1;
            }
            else if (strXml.IndexOf("</SysCtrlFaces>") > 0)
            {
                return 1;
            }
            else
            {
                return 0;
            }

        }
    }
}
