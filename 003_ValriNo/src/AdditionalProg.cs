using System;
using System.Collections.Generic;
using System.Text;

namespace ValriNo
{
	/// <summary>
	/// Builds helper scripts that run a candidate's program and capture its input and output.
	/// </summary>
	public class AdditionalProg
    {
        /// <summary>
        /// Writes a VBScript file that starts exeFile with progFile, waits 400 ms, then types each
        /// line of inputList followed by Enter.
        /// </summary>
        public void InitVbsFile(string exeFile, string progFile,List<string> inputList, string vbsFile)
        {
            try
            {
                System.Text.StringBuilder mSB = new System.Text.StringBuilder();
                mSB.Append(@"set wshell=createobject(");
                mSB.Append('"');
                mSB.Append("wscript.shell");
                mSB.Append('"');
                mSB.Append(")");
                mSB.Append("\r\n");
                mSB.Append(@"wshell.run ");
                mSB.Append('"');
                mSB.Append(exeFile);
                mSB.Append(@" ");
                mSB.Append(progFile);
                mSB.Append('"');
                mSB.Append(",1");
                mSB.Append("\r\n");
                mSB.Append(@"wscript.sleep 400");
                mSB.Append("\r\n");
                mSB.Append(@"wshell.sendkeys ");
                foreach (string aLine in inputList)
                {
                    mSB.Append('"');
                    mSB.Append(aLine);
                    mSB.Append('"');
                    // Each input line becomes "text"&chr(13)&chr(10)&. The trailing '&' is trimmed
                    // afterwards so the expression is valid.
                    mSB.Append("&chr(13)&chr(10)&");
                }

                string mytmpStr = Common.StringOper.DelRightChar(mSB.ToString(), '&');
                // Any failure is swallowed, and vbsFile may then not be written at all.
                Common.FileSystemOperation.WriteFile(vbsFile, mytmpStr, "GB2312");
            }
            catch
            {
            }
        }
        // 写入一个临时的 python 文件
        public void InitPyFile(List<string> ksProgList, string progFile,string pyOutFile)
        {
            try
            {
                System.Text.StringBuilder mSB = new System.Text.StringBuilder();
                // The output file is opened in append mode, so results from earlier runs stay in
                // the file.
                mSB.Append(@"fzxrd=open(r" + '"' + pyOutFile.Replace("\\","/") + '"' + ",\"a\")");
                mSB.Append("\r\n");
                foreach (string aLine in ksProgList)
                {
                    mSB.Append(aLine);
                    mSB.Append("\r\n");
                    // Every line containing "print" is followed by a copy that writes the same
                    // text to fzxrd. This way console output is also recorded in pyOutFile.
                    if(aLine.IndexOf("print")>=0)
                    {
                        // Anything after '#' is cut off, and end= markers are removed so the
                        // copied write call does not get print's keyword.
                        string label1 = Common.StringOper.GetLeftStr(aLine, "#");
                        label1 = label1.Replace("end=", "");
                        label1 = label1.Replace("end =", "");
                        label1 = label1.Replace("end  =", "");
                        label1 = label1.Replace("end   =", "");
                        mSB.Append(label1.Replace("print", "fzxrd.write(str("));
                        mSB.Append("))");
                        mSB.Append("\r\n");
                    }
                }
                // 结尾增加一个关闭文件的指令
                mSB.Append(@"fzxrd.close()");
                mSB.Append("\r\n");
                string mytmpStr = mSB.ToString();
                Common.FileSystemOperation.WriteFile(progFile, mytmpStr, "UTF-8");
            }
            catch
            {
            }
        }
        private string pyPrint2Write(string printStr)
        {
            string retStr = Common.StringOper.GetLeftStr(printStr, "#");
            if(retStr.IndexOf("end")>0)
            {
            }
            return retStr;
        }

        // 得到 python exe 文件的名称
        public string getPythonExeFile()
        {
            // Uses the path of the "G" class program configuration, mapped from the IDLE launcher
            // to python.exe in the same install.
            string retValue = getExeFile("G");
            retValue = retValue.ToLower().Replace("lib\\idlelib\\idle.bat", "python.exe");
            if(!System.IO.File.Exists(retValue))
            {
                // Falls back to a fixed default path when the configured file does not exist.
                retValue = "C:\\Python34\\python.exe";
            }
            return retValue;
        }

        // 得到 应用程序名
        private string getExeFile(string preClass)
        {
            string retStr1 = System.Windows.Forms.Application.StartupPath;
            System.IO.DirectoryInfo di = new System.IO.DirectoryInfo(retStr1);
            string exeFile = "";

            foreach (System.IO.FileInfo fi in di.GetFiles())
            {
                string exeFilePathFile = Common.FileSystemOperation.ReadSingleFile(fi.FullName, "GB2312");
                // Matches either G...exepath.txt or exeG....txt in the startup folder. The first
                // entry whose content is an existing file wins, and none found gives "".
                if (fi.Name.IndexOf(preClass) == 0 && fi.Name.IndexOf("exepath.txt") > 0)
                {
                    if (System.IO.File.Exists(exeFilePathFile))
                        return exeFilePathFile;
                }
                if (fi.Name.IndexOf("exe" + preClass) == 0 && fi.Name.IndexOf(".txt") > 0)
                {
                    if (System.IO.File.Exists(exeFilePathFile))
                        return exeFilePathFile;
                }
            }

            return exeFile;
        }
     }
}
