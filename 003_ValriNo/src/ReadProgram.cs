/*
 * Reads a program file into a list of lines, then works out one text value for each scoring item
 * parsed from an item string. GetUserDataListByItemString is the entry point: it builds the items,
 * and GetUserDataList loads the lines before calling GetUserValue for each item. GetUserValue
 * picks a lookup from the first four characters of the item's range, uppercased. The lookups are a
 * line number, a keyword search, a marker count, a from-to block, a CheckFile test, or a Python
 * run. For the Python run, GetUserValue sets the temp-file path fields and starts ReadOutFile on a
 * thread. It then sleeps a fixed time and reads the output file.
 */
using System;
using System.Text;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Threading;
using Common;




namespace ValriNo
{
   public  class ReadProgram
    {
        /// <summary>
        /// Every lookup reads these lines. GetUserDataList replaces them before any item is
        /// evaluated, so they always belong to the current file.
        /// </summary>
        List<string> proFileLineList = new List<string>();
        /// <summary>
        /// Each POUT or GOUT run replaces this with a new six-character random value, so temp file
        /// names differ between runs.
        /// </summary>
        private string rndID = "ZXRDNO";
        /// <summary>
        /// These four paths are set in the POUT/GOUT branch before the thread starts, and
        /// ReadOutFile reads them from that thread.
        /// </summary>
        private string progFile;
        private string vbsFile;
        private string propFile;
        private string pyOutFile;

        

        private string GetUserValue(string parRange0,string propertyname0)
        {
            string myValue = "NONEMyValue";
            string pType0 = StringOper.GetLeftStr(parRange0.Trim(), "|");
            string filename0 =  StringOper.GetRightStrDel(parRange0.Trim(),"|");
            // Only the first four characters of the type choose a branch, so "lineA" behaves like
            // "LINE". A shorter type returns "NONEMyValuerangeshort4".
            if (pType0.Length < 4) return myValue + "rangeshort4";

            string pType = pType0.Substring(0, 4).ToUpper();
            string xml_property_name = propertyname0.Trim();
            // LINE, FIND and FIN2 use this number, while the other branches use the property text
            // itself.
            int iXmlRow = StringOper.ObjectToInt(xml_property_name);
            switch (pType)
            {
                   
                case "LINE":   //ByLine
                    // The number is one-based: "3" returns proFileLineList[2]. Zero, a negative
                    // number or a value past Count gives "No find3 code" (here for 3).
                    if (iXmlRow > proFileLineList.Count || iXmlRow <= 0)
                    { myValue = "No find" + iXmlRow + " code"; }
                    else
                    {myValue = proFileLineList[iXmlRow - 1]; }
                    break;
                case "CURL":   //PointToLine
                    myValue = FindLineByWords(xml_property_name);
                    break;
                case "AFTR":
                    myValue = FindLineByWords(xml_property_name, 1);
                    break;
                case "AFT2":
                    myValue = FindLineByWords(xml_property_name, 2);
                    break;
                case "AF12":
                    // The two lines are joined with no separator. BE12 joins two-before and then
                    // one-before, so both keep file order.
                    myValue = FindLineByWords(xml_property_name, 1) + FindLineByWords(xml_property_name, 2);
                    break;
                case "BEFR":
                    myValue = FindLineByWords(xml_property_name, -1);
                    break;
                case "BEF2":
                    myValue = FindLineByWords(xml_property_name, -2); 
                     break;
                case "BE12":
                     myValue = FindLineByWords(xml_property_name, -2) + FindLineByWords(xml_property_name, -1);
                    break;
                case "FRTO":
                    // A FRTO property holds the start and end words, separated by "|".
                    string wordfrom=StringOper.GetLeftStr(xml_property_name, "|");
                    string wordto = StringOper.GetRightStr(xml_property_name, "|");
                    myValue = FindLinesByFromTo(wordfrom, wordto);
                    break; 
           
                case "FIND":
                     myValue = FindLineByFound(iXmlRow);  //iXmlRow 为序号
                    break;
                case "FIN2":
                    myValue = FindLineByFound(iXmlRow,2);
                    break;
                case "EXIT":
                    myValue = StringOper.ListToStr(proFileLineList, '$');
                    break;
                case "POUT":
                case "GOUT":
                    myValue = "onFindexeFileFree";
                    // If presult.txt in the startup folder reads "noresult" (any case), the branch
                    // returns "onFindexeFileFree" without running anything.
                    string prepath = Application.StartupPath + "\\presult.txt";
                    prepath = FileSystemOperation.ReadSingleFile(prepath, "GB2312");
                    if (prepath.ToLower() == "noresult") { return myValue; }
                    
                    try
                    {
                         rndID = StringOper.InitRandNum(6);
                         string program_DataPath = Environment.GetFolderPath(Environment.SpecialFolder.Personal );
                         // If the Documents path contains a space, the temp files go in the
                         // startup folder instead.
                         if (program_DataPath.IndexOf(" ") >= 0)
                         { program_DataPath = Application.StartupPath; }
                         propFile = program_DataPath + "\\zxrdpyprop" + rndID + ".txt";
                         pyOutFile = program_DataPath + "\\zxrdpyout" + rndID + ".txt";
                         progFile = program_DataPath + "\\zxrdpyprog" + rndID + ".py";
                         vbsFile = program_DataPath + "\\zxrdpyprog" + rndID + ".vbs";

                         // The named file is copied only when its name is longer than three
                         // characters and resolves inside the startup folder. It is copied from
                         // the folder named in oFilePath.txt, overwriting any existing copy.
                         bool localFileInStartup = filename0.Length > 3 && IsInsideFolder(Application.StartupPath, filename0);
                         if (localFileInStartup)
                            {
                                string oPath = FileSystemOperation.ReadSingleFile(Application.StartupPath + "\\oFilePath.txt", "GB2312");
                                string oPath1 = oPath + filename0;
                                FileSystemOperation.FileCopy(oPath1, Application.StartupPath + "\\" + filename0, true); 
                                
                            }
                         // ReadOutFile reads this file back and splits it on '↓' into the script
                         // parameters.
                         FileSystemOperation.WriteFile(propFile,xml_property_name, "GB2312");
                    Thread threadline = new Thread(ReadOutFile);
                    threadline.Start();
                    // The thread is not joined. After 2 s (8 s for GOUT), whatever the output file
                    // holds becomes the result. An unfinished run therefore yields the seeded
                    // "onFindexeFileFree", as does an empty file.
                    int tmpTs = 2000;
                    if (pType == "GOUT") tmpTs = 8000;
                    Thread.Sleep(tmpTs);

                    myValue = FileSystemOperation.ReadMultiFileToStr(pyOutFile, "GB2312", "");
                    if(myValue.Trim()=="") myValue = "onFindexeFileFree";
                    // The temp files and the copied file are deleted unless this file's content is
                    // "devkeeper".
                    string machine_login = FileSystemOperation.ReadSingleFile(@"C:\ksdata\288886.rar", "GB2312");
                    if (machine_login != "devkeeper")
                    {   FileSystemOperation.DeleteFile(propFile);
                        FileSystemOperation.DeleteFile(pyOutFile);
                        FileSystemOperation.DeleteFile(progFile);
                        FileSystemOperation.DeleteFile(vbsFile);
                        
                        if (localFileInStartup)
                            {
                                FileSystemOperation.DeleteFile(Application.StartupPath + "\\" + filename0);
                                
                            }
                        
                    }
                    }
                    catch
                    { }
                    break;
                case "FILE":
                    // FILE and PATH pass the whole range, not just its type, to CheckFile.
                    CheckFile chkFile = new CheckFile();
                    myValue = chkFile.TestFile(parRange0, xml_property_name);
                    break;
                    case "PATH":
                    chkFile = new CheckFile();
                    myValue = chkFile.TestPath(parRange0, xml_property_name);
                    break;
                default:
                    // An unknown type gives "NONEMyValueNoRangeType" followed by the four
                    // characters.
                    myValue = myValue + "NoRangeType" + pType;
                    break;
            }
            return myValue;
        }

   
        /// <summary>
        /// The "\\" appended to the base path stops "C:\app" from matching "C:\app2\x". For
        /// example, base "C:\app" with "..\x" resolves to "C:\x" and returns false. Any exception
        /// while resolving also gives false.
        /// </summary>
        private static bool IsInsideFolder(string baseDir, string relName)
        {
            try
            {
                string basePath = System.IO.Path.GetFullPath(baseDir).TrimEnd('\\') + "\\";
                string fullPath = System.IO.Path.GetFullPath(baseDir + "\\" + relName);
                return fullPath.StartsWith(basePath, StringComparison.OrdinalIgnoreCase);
            }
            catch
            { return false; }
        }

        /// <summary>
        /// This runs on the background thread. It seeds the output file first, so a missing Python
        /// executable or an exception still leaves "onFindexeFileFree" for GetUserValue to read.
        /// wscript is started without waiting, and the script's output arrives only if it finishes
        /// within the caller's sleep.
        /// </summary>
        private void ReadOutFile()
        {
            try
            {
                AdditionalProg prog1 = new AdditionalProg();
                string pythonExePath = prog1.getPythonExeFile();
                FileSystemOperation.WriteFile(pyOutFile, "onFindexeFileFree", "GB2312");
                if (!System.IO.File.Exists(pythonExePath))
                { 
                    return; }
                prog1.InitPyFile(proFileLineList, progFile, pyOutFile);

                string userParams = FileSystemOperation.ReadSingleFile(propFile, "GB2312");
                List<string> userParaList = StringOper.StrToList(userParams, 0, '↓');

                prog1.InitVbsFile(pythonExePath , progFile, userParaList,vbsFile);

                // 用 wscript 打开 vbs（.vbs 的默认打开程序）；Mono 下不能按扩展名“用系统打开”文件
                System.Diagnostics.Process.Start("wscript.exe", "\"" + vbsFile + "\"");   //执行vbsfile  pyFile,pyOutFile
            }
            catch
            { }
        }

        /// <summary>
        /// p is the one-based occurrence of the marker line, found by comparing against lowercased
        /// lines. Post 2 joins the next two lines. If only one line follows the marker, that line
        /// is returned even for post 2. A marker on the last line, or fewer than p markers, returns
        /// "No found Line Dada".
        /// </summary>
        private string FindLineByFound(int p, int post = 1) //1直接下一行，2包括下两行
        {
            string foundStr = "********found********";
            string line;  int fou1 = 0;
            for (int i = 0; i < proFileLineList.Count; i++)
            {
                line = proFileLineList[i].ToLower();
                if (line.IndexOf(foundStr) >= 0)
                {
                    fou1++;
                    if (fou1 == p)
                    {
                        if (i + 2 < proFileLineList.Count)
                        {
                            if (post == 2) 
                            { return proFileLineList[i + 1] + proFileLineList[i + 2]; }
                            else { return proFileLineList[i + 1]; }
                        }
                        else if (i + 1 < proFileLineList.Count)
                        { return proFileLineList[i + 1]; }
                        else
                        {  i = proFileLineList.Count + 2; }
                    }
                }
            }

            return "No found Line Dada";
        }

        
        /// <summary>
        /// Only the first line containing the words, after StringOper.DelSpace on both sides, is
        /// used. p offsets from it: a match at index 4 with p = -2 returns index 2. An offset
        /// outside the list returns "No find Line Number".
        /// </summary>
        private string FindLineByWords(string words,int p=0)
        {
            string line = "";
           string myWords= StringOper.DelSpace(words);
           int LineFW = -1;
            for (int i = 0; i < proFileLineList.Count; i++)
            {
                line = StringOper.DelSpace(proFileLineList[i]);
                if(line.IndexOf(myWords)>=0)
                {
                    LineFW = i;i=proFileLineList.Count + 2;
                }
            }
            if(LineFW==-1  )  return "No find Line Dada";  //没有找到
            if(LineFW+p>=proFileLineList.Count) return "No find Line Number";
            if (LineFW + p < 0) return "No find Line Number";
            return proFileLineList[LineFW + p];
        }

        /// <summary>
        /// Only the first line equal to the start word (after DelSpace) starts the block. Each
        /// following line is appended with "$$", and the end line is included. If the end word
        /// never matches, collection runs to the last line. If the start word is never found, the
        /// result is empty.
        /// </summary>
        private string FindLinesByFromTo(string wordFrom, string wordTo)
        {
            string line = ""; 
            string myFrom = StringOper.DelSpace(wordFrom);
            string myTo = StringOper.DelSpace(wordTo);
            
            
            StringBuilder myBuilder = new StringBuilder();

            for (int i = 0; i < proFileLineList.Count; i++)
            {

               line =StringOper.DelSpace( proFileLineList[i]);
               if (line == myFrom)
                {
                    for (int k = i + 1; k < proFileLineList.Count; k++)
                    {
                        myBuilder.Append(proFileLineList[k]);
                        myBuilder.Append("$$");
                        line = StringOper.DelSpace(proFileLineList[k]);
                        if (line == myTo) k = proFileLineList.Count + 1;
                    }
                    i = proFileLineList.Count + 1;
                }

            }

            return myBuilder.ToString();
        }




         private List<string> GetUserDataList(List<APingFenItem> paraPingItemList,string path)
        {
            // This writes the path to "124.txt", resolved against the current directory.
            FileSystemOperation.WriteFile("124.txt", path, "GB2312");
            // The lines must be loaded before the loop, because every GetUserValue call reads
            // them.
            proFileLineList = FileSystemOperation.ReadMultiFileToList(path, "GB2312");
            List<string> myDataList = new List<string>();
            string myValue;
            foreach (APingFenItem myItem in paraPingItemList)
            {
                myValue =GetUserValue(myItem.pRange,myItem.pProperty);
                myDataList.Add(myValue);
            }
            return myDataList;
        }

         /// <summary>
         /// Returns one value per parsed item, in item order. Items are split on '◎' unless another
         /// separator is given.
         /// </summary>
         public List<string> GetUserDataListByItemString(string path,string pingItemString, char split='◎')
         {
             List<APingFenItem> myItemList = APingFenItem.GetPingItemListByStr(pingItemString,split);
             List<string> myDataList = GetUserDataList(myItemList, path);
             return myDataList;
         }
    
         
    }
}
