using System;
using System.Collections.Generic;
using System.IO;
using System.Xml;


namespace ValriNo
{
    /// <summary>
    /// One scoring rule parsed from a comma-separated line. The fields in order are pNo, pValue,
    /// pCompareType, pRange, pProperty, pDescribe and pAnswer.
    /// </summary>
    public class APingFenItem
    {
        // 直接获得一个评分条目的【类静态】函数
        public static List<APingFenItem> GetPingItemListByStr(string PingItemStr, char split = '◎')
        {
            // An empty or whitespace-only input gives an empty list, never null.
            List<APingFenItem> myList = new List<APingFenItem>();

            List<string> eList = Common.StringOper.StrToList(PingItemStr, 0, split);

            foreach (string qS in eList)
            {
                // Pieces of one character or less after trimming are dropped, so stray separators
                // and blank entries never become items.
                if (qS.Trim().Length > 1)
                    myList.Add(GetPingOneItem(qS));
            }

            return myList;
        }
 
        // 直接获得一个评分条目的【类静态】函数
        public static APingFenItem GetPingOneItem(string originalItem)
        {
            int Idx, IdxOld;
            string sourceStr;

            APingFenItem TempPingFenItem = new APingFenItem();
            // The six padding commas guarantee that every IndexOf below finds a comma even when
            // the line has fewer fields. The missing fields come out empty, and no Substring call
            // gets a negative length.
            sourceStr = originalItem + ",,,,,,"; // 追加
            IdxOld = 0;
            Idx = sourceStr.IndexOf(',', IdxOld);
            // For example, "3,5,EQ,R,P" gives pNo "3", pValue 5, pCompareType "EQ", pRange "R",
            // pProperty "P", and empty pDescribe and pAnswer.
            TempPingFenItem.pNo = sourceStr.Substring(IdxOld, Idx - IdxOld);

            IdxOld = Idx + 1;
            Idx = sourceStr.IndexOf(',', IdxOld);
            // Conversion goes through ObjectToInt, so a score that is not numeric is handled by
            // that helper rather than throwing here.
            TempPingFenItem.pValue = Common.StringOper.ObjectToInt(sourceStr.Substring(IdxOld, Idx - IdxOld));

            IdxOld = Idx + 1;
            Idx = sourceStr.IndexOf(',', IdxOld);
            TempPingFenItem.pCompareType = sourceStr.Substring(IdxOld, Idx - IdxOld);

            IdxOld = Idx + 1;
            Idx = sourceStr.IndexOf(',', IdxOld);
            TempPingFenItem.pRange = sourceStr.Substring(IdxOld, Idx - IdxOld);

            IdxOld = Idx + 1;
            Idx = sourceStr.IndexOf(',', IdxOld);
            TempPingFenItem.pProperty = sourceStr.Substring(IdxOld, Idx - IdxOld);

            IdxOld = Idx + 1;
            Idx = sourceStr.IndexOf(',', IdxOld);
            TempPingFenItem.pDescribe = sourceStr.Substring(IdxOld, Idx - IdxOld);

            IdxOld = Idx + 1;
            // The answer takes the whole rest of the line, so it may itself contain commas. Only
            // the trailing commas, including the padding, are stripped.
            TempPingFenItem.pAnswer = Common.StringOper.DelRightChar(sourceStr.Substring(IdxOld), ',');

            return TempPingFenItem;
        }


        /// <summary>
        /// Reads one property of a file or folder as a string. A missing file returns "NOFILE"
        /// followed by the path, so the result can still be compared instead of failing.
        /// </summary>
        public string GetFileInitValue(string fileName0, string propertyname0)
        {
            string fileName = fileName0.Trim();
           string firstTest = "NOFILE" + fileName ;

            string propertyname = propertyname0.Trim().ToUpper();

            // FOLD is tested before the file-existence check because it applies to a directory,
            // not a file.
            if (propertyname == "FOLD")
            {
                if (System.IO.Directory.Exists(fileName))
                {
                    return "1";
                }
                else
                {
                    return "0";
                }
            }

            if (!File.Exists(fileName))
                return firstTest;

			// TXT followed by any integer selects that line, counted from 1. This branch runs
			// before the switch, so the TXT1 to TXT12 cases below are reached only when this test
			// does not match.
			if ((propertyname.Length > 3) && (propertyname.IndexOf("TXT") == 0))
            {
                string sTmpIdxStr = propertyname.Substring(3);
                if (Common.DataValidate.IsInteger(sTmpIdxStr))
                {
                    int intLineNo =Common.StringOper.ObjectToInt(sTmpIdxStr);
                    List<string> sList = Common.FileSystemOperation.ReadMultiFileToList(fileName, "GB2312");
                    // An out-of-range line number, including 0, returns "nofileline" plus the
                    // number instead of throwing.
                    if (intLineNo <= sList.Count && intLineNo > 0)
                    {
                        return sList[intLineNo - 1];
                    }
                    else
                    {
                        return "nofileline" + intLineNo;
                    }


                }
            }

            switch (propertyname)
            {
   
                case "EXIT":
                    firstTest = "1";
                    break;
                case "TXT":
                case "TEXT":
                case "TXTA":
                    // TXT, TEXT and TXTA join all lines with no separator. TXTL joins them with
                    // "|".
                    firstTest = Common.FileSystemOperation.ReadMultiFileToStr(fileName, "GB2312", "");
                    break;
                case "TXTL":
                    firstTest = Common.FileSystemOperation.ReadMultiFileToStr(fileName, "GB2312", "|");
                    break;
                case "TXT1":
                case "TXT2":
                case "TXT3":
                case "TXT4":
                case "TXT5":
                case "TXT6":
                case "TXT7":
                case "TXT8":
                case "TXT9":
                case "TXT10":
                case "TXT11":
                case "TXT12":
				{
                    string StrText = Common.FileSystemOperation.ReadMultiFileToStr(fileName, "GB2312", "┐");
                    int txtlinei = Common.StringOper.ObjectToInt(propertyname.Substring(3));
                    List<string> sourceParList = Common.StringOper.StrToList(StrText, txtlinei, '┐');
                    // Picks line txtlinei, counted from 1, out of the text rejoined with '┐'.
                    firstTest = sourceParList[txtlinei - 1];
                    break;
				}
                case "PIC":
                case "PICA":
                    {
                        firstTest = new Common.FileSystemOperation().GetPicSizeStr(fileName);
                        break;
                    }
                case "IMG":
                case "IMGA":
                    {
                        firstTest = new Common.FileSystemOperation().GetPicColorStr(fileName);
                        break;
                    }

              
                case "RAR":
                case "RARA":
                case "SIZE":
					{
						firstTest = new Common.FileSystemOperation().GetFileSize(fileName);
						break;
					}
				case "DOCX":
				{
					firstTest = GetDocxTxt(fileName);
					break;
				}
                case "DPI":
                case "HDPI":
                {
					firstTest = new Common.FileSystemOperation().getImgResolution(fileName).ToString();
					break;
				}

				case "TYPE":
				{
					firstTest = Common.FileSystemOperation.GetFileHexCode(fileName);
					break;
				}
                default:
                    firstTest = Common.FileSystemOperation.ReadSingleFile(fileName, "GB2312");
                    break;
            }

            return firstTest;
        }
		
		private string GetDocxTxt(string docFileName0)
		{
			if (!File.Exists(docFileName0))
			{
				return "";
			}
			string pytmpFileName = docFileName0 + ".tmp";
			Common.FileSystemOperation.FileCopy(docFileName0, pytmpFileName, true);
			string unZipDir = Path.GetDirectoryName(pytmpFileName);
			// The minute-and-second stamp plus 15 random digits give each call its own extraction
			// folder, so runs that overlap do not share files.
			unZipDir = unZipDir.Replace("\\", "/") + @"/DOCX" + System.DateTime.Now.ToString("mmss") + Common.StringOper.InitRandNum(15) + "/";

			new Common.FileSystemOperation().UnZipFile(pytmpFileName, unZipDir);
			// Only the main body part of the .docx is read. Headers, footers and notes in other
			// parts are left out.
			string xmlFile = unZipDir + "word/document.xml";
			XmlNode root1 = Common.XMLHelper.GetRootNodeByFile(xmlFile);
			XmlNode xNodebase1 = root1;
			string retStr = Common.XMLHelper.ReadNodeText(xNodebase1, "");

			// Both the temporary copy and the extraction folder are removed after the text is
			// read.
			Common.FileSystemOperation.DeleteFile(pytmpFileName);
			Common.FileSystemOperation.DeleteFile(unZipDir);

			return retStr;
		}

        public string pNo {get; set;} = "";
        /// <summary>
        /// 分值
        /// </summary>
        public int pValue {get; set;} = 0;
        /// <summary>
        /// 比较符号
        /// </summary>
        public string pCompareType {get; set;} = "";
        /// <summary>
        /// 属性范围
        /// </summary>
        public string pRange {get; set;} = "";
        /// <summary>
        /// 评分属性
        /// </summary>
        public string pProperty {get; set;} = "";
        /// <summary>
        /// 评分解释
        /// </summary>
        public string pDescribe {get; set;} = "";
        /// <summary>
        /// 原始结果
        /// </summary>
        public string pAnswer {get; set;} = "";
    }
}
