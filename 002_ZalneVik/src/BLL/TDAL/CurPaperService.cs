/*
 * Builds an exam paper as a list of CurPaper entries from an Examination plan. The plan's
 * comma-separated number, class and score lists are split and aligned, and each entry is tagged
 * with its group and its position in that group. getPaperComplete then fills in the content:
 * choice questions are read from QuestionService, while operation questions get a working folder
 * from getFullMainFolder (using replaceRandPath) and a title whose placeholders are replaced with
 * paths. GetCurPaperNoDataList reads paths and the current user from CommonData and writes the
 * current index and final count back to it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using ZalneVik.Models;

namespace ZalneVik.BLL.TDAL
{
    public class CurPaperService
    {
        /// <summary>
        /// 随机生成考试卷
        /// </summary>
        /// <param name="parExamination"></param>
        /// <returns></returns>
        public List<CurPaper> GetCurPaperNoDataList(Examination parExamination)
        {
            // A null plan yields null rather than an empty list, so callers must check the result.
            if (parExamination == null)
                return null;
            // eQNoList drives the paper: its entry count is the number of entries produced, e.g.
            // "3,7,12" gives three. Split is called on each of the five plan strings, so none of
            // them may be null.
            List<string> qnoList = new List<string>(parExamination.eQNoList.Split(new char[] { ',' })); //每个题目序号，有重复
            List<string> qclassList = new List<string>(parExamination.eClassList.Split(new char[] { ',' })); //每个题目类型，有重复
            List<string> qvalueList = new List<string>(parExamination.eValueList.Split(new char[] { ',' })); //每个题目分值，有重复
            List<string> qtypeList = new List<string>(parExamination.eTypeList.Split(new char[] { ',' })); //每种题目类型
            List<string> qtypeNumList = new List<string>(parExamination.eTypeNum.Split(new char[] { ',' }));     //每种题目类型的数量

            // Shorter class and score lists are padded with their first entry, e.g. class "A" with
            // numbers "3,7,12" becomes "A,A,A". An empty string still splits into one empty entry,
            // so index 0 exists.
            if (qclassList.Count < qnoList.Count)
            {
                for (int i = qclassList.Count; i < qnoList.Count; i++)
                {
                    qclassList.Add(qclassList[0]);
                }
            }
            if (qvalueList.Count < qnoList.Count)
            {
                for (int i = qvalueList.Count; i < qnoList.Count; i++)
                {
                    qvalueList.Add(qvalueList[0]);
                }
            }

            List<CurPaper> paperList = new List<CurPaper>();

            int curBigTypeNo = 0; //qtypeList的序号
            int qHerNo = 1; //当前类题目的序号

            // The loop runs over qnoList, so extra class entries are ignored.
            for (int i = 0; i < qnoList.Count; i++)
            {

                // Publishes the index of the entry being built to shared state on each pass.
                CommonData.curQuesId = i;

                // Once all groups are used up, remaining entries stay in the last group. For
                // example, eTypeList "X,Y" with eTypeNum "2,1" and four numbers puts entries 0 and
                // 1 in group 0, and entries 2 and 3 in group 1, each of the latter numbered 1.
                if (curBigTypeNo >= qtypeList.Count)
                    curBigTypeNo = qtypeList.Count - 1;

                // The group's display name comes from the class record for its type, with the
                // fixed default name used when no record is found.
                Models.QuesClass qc0 = QuesClassService.GetQuesClassInfoByClass(qtypeList[curBigTypeNo]);
                string bn = "操作题";
                if (qc0 != null)
                    bn = qc0.qCName;

                CurPaper curPaper = new CurPaper();

                // cNo is the 0-based position in the paper; getFullMainFolder uses cNo + 1 for
                // folder names.
                curPaper.cNo = i;
                curPaper.atBigNo = curBigTypeNo;
                curPaper.qBigClassName = bn;
                curPaper.qHerNo = qHerNo;

                curPaper.qNo = Common.StringOper.ObjectToInt(qnoList[i]);
                curPaper.qClass = qclassList[i];

                curPaper.qScore = (float)Common.StringOper.ObjectToNum(qvalueList[i]);
                curPaper.uScore = 0;
                curPaper.uAnswer = "";
                curPaper.uState = 0;  //未做
                curPaper.uErrInfo = "";

                // The mark flag is looked up with the plan's own number, before that number is
                // remapped below.
                curPaper.uSign = SignQuesService.IsSignByClassNo(curPaper.qClass,curPaper.qNo.ToString());

                QuesClass qC = QuesClassService.GetQuesClassInfoByClass(curPaper.qClass);
                // A plan number missing from the class's available numbers is wrapped onto that
                // list. For example, qNo 17 with 5 available numbers takes entry 17 % 5 = 2. An
                // empty list keeps the number, and a class with no record gets the placeholder (qNo 0).
                if (qC == null)
                    curPaper.qNo = 0;
                else if (qC.qNoDataList.Count > 0 && !qC.qNoDataList.Contains(curPaper.qNo))
                {
                    curPaper.qNo = qC.qNoDataList[curPaper.qNo % qC.qNoDataList.Count]; 
                }

                // When getPaperComplete returns the placeholder, it is a new object, so the
                // position, group, score and mark set above are replaced by the placeholder's
                // values (class "A", score 1).
                curPaper = getPaperComplete(curPaper); //读取题目单元，给出选择题题目，操作题文件路径
                // Classes whose code starts with "Z" store the class time limit as text in choiceB
                // and choiceC; a limit of 5 or less becomes 30.
                if (curPaper.qClass.IndexOf("Z") == 0)
                {
                    QuesClass tQC = QuesClassService.GetQuesClassInfoByClass(curPaper.qClass);
                    int qTime = tQC.qTime;
                    if (qTime <= 5)
                        qTime = 30;
                    curPaper.choiceB = qTime.ToString();
                    curPaper.choiceC = qTime.ToString();
                }
                paperList.Add(curPaper); //加入列表

                // Counts within the current group. Reaching the group size from eTypeNum moves on
                // to the next group and restarts the numbering at 1.
                if (qHerNo < Common.StringOper.ObjectToInt(qtypeNumList[curBigTypeNo]))
                {
                    qHerNo++;
                }
                else
                {
                    qHerNo = 1;
                    curBigTypeNo++;
                }
            }

            // Publishes the total entry count for the rest of the program.
            CommonData.quesCount = paperList.Count;

            return paperList;
        }

        /// <summary>
        /// 给出指定的空白题，有时候只是为了做数量的占位
        /// </summary>
        /// <returns></returns>
        private CurPaper getDefaultCurPaper()
        {
            // Each call builds a fresh placeholder, so changing one entry never affects another.
            CurPaper defaultPaper = new CurPaper()
            {
                choiceA = "没有这个题目",
                choiceB = "没有这个题目",
                choiceC = "没有这个题目",
                choiceD = "没有这个题目",
                qTitle = "空白题目,请继续做下一题。这个题号是个占位符",
                qScore = 1,
                qCaption = "没有这个题目，请做下一题",
                qId = "0001",
                qStAnswer = "没有这个题目",
                qAnalysis = "没有这个题目",
                oFilePath = "",
                qInit = "",
                oAnsExe = "",
                oExeFile = "",
                oMainFileName = "",
                qClass = "A"
            };
            return defaultPaper;
        }

        /// <summary>
        /// Fills in question content on the given entry and returns it. A new placeholder is
        /// returned instead when the number is 0, or when an operation question or its class record
        /// is not found. The class decides between the choice and operation paths.
        /// </summary>
        public CurPaper getPaperComplete(CurPaper iPaper)
        {
            if (iPaper.qNo == 0) //题号第0，构造空白题，用于题号占位
            {
                return getDefaultCurPaper();
            }
            if (QuesClassService.IsChoiceQues(iPaper.qClass)) //选择题
            {
                Models.QChoice qC = QuestionService.GetChoiceByQnoClassXml(iPaper.qClass, iPaper.qNo); 
                iPaper.qId = qC.qId;
                iPaper.choiceA = qC.choiceA;
                iPaper.choiceB = qC.choiceB;
                iPaper.choiceC = qC.choiceC;
                iPaper.choiceD = qC.choiceD;
                iPaper.qCaption = qC.qCaption;
                iPaper.qTitle = qC.qTitle;
                iPaper.qStAnswer = qC.qStAnswer;
                iPaper.qAnalysis = qC.qAnalysis;
                
                // Choice questions use the user's real folder directly as their file path.
                iPaper.oFilePath = Models.CommonData.userTruePath;
                iPaper.qInit = qC.qInit;
                iPaper.qFileList = qC.qFileList;
            }
            else //操作题
            {
                Models.QOperation qO = QuestionService.GetOprationInfoNoFile(iPaper.qClass,iPaper.qNo);
                if (qO == null)
                {
                    return getDefaultCurPaper();
                }

                Models.QuesClass kc = QuesClassService.GetQuesClassInfoByClass(iPaper.qClass);
                if (kc == null)
                {
                    return getDefaultCurPaper();
                }

                iPaper.qCaption = qO.qCaption;
                iPaper.qId = qO.qId;
                iPaper.qStAnswer = qO.qStAnswer;
                iPaper.qAnalysis = qO.qAnalysis;
                iPaper.qInit = qO.qInit;

                // The working folder is computed before the title, so the path placeholders below
                // can use it.
                iPaper.oFilePath = getFullMainFolder(iPaper);
                iPaper.oExeFile = kc.qExeName;
                iPaper.oAnsExe = kc.qAnsExe;
                iPaper.qBack1 = qO.qBack1;

                string mf = qO.oMainFileName;
                iPaper.oMainFileName = mf;
                // A main file name starting with "EX@" marks a file question. The six characters
                // after the prefix, plus an extension read from the data file (".exe" if that text
                // is empty), become the executable, and the main file name becomes "0". For
                // example, "EX@ab12cd" gives "ab12cd.exe". Such names need at least nine
                // characters.
                if (mf.Length >= 3)
                {
                    if (mf.Substring(0, 3) == "EX@")  //文件题
                    {
                        string eName = Common.FileSystemOperation.ReadSingleFile(CommonData.dataPath + "zxappex.zip", "GB2312");
                        if (eName == "")
                            eName = ".exe";
                        iPaper.oExeFile = mf.Substring(3, 6) + eName;
                        iPaper.oMainFileName = "0";
                    }
                }

                // A class prefix or postfix shorter than three characters counts as absent. The
                // [nopost] and [nopre] markers in the title drop them for this question only, and
                // the markers are then removed from the title text.
                string myPrefix = kc.qPrefix;
                string myPostfix = kc.qPostfix;
                if (kc.qPrefix.Length < 3)
                    myPrefix = "";
                if (kc.qPostfix.Length < 3)
                    myPostfix = "";

                if (qO.qTitle.IndexOf("[nopost]") >= 0)
                {
                    myPostfix = "";
                }
                if (qO.qTitle.IndexOf("[nopre]") >= 0)
                {
                    myPrefix = "";
                }
                qO.qTitle = qO.qTitle.Replace("[nopost]", "").Replace("[nopre]", "");


                string qTitle = myPrefix + qO.qTitle + myPostfix;

                // When the class answer program name contains Prefix1 and ◎1 appears in the title
                // after its first character, the prefix and "1" are placed where the marker splits
                // the title. The postfix is still appended at the end.
                if (kc.qAnsExe.IndexOf("Prefix1") >= 0)
                {
                    if (qO.qTitle.IndexOf("◎1") > 0)
                    {
                        string pre = Common.StringOper.GetLeftStr(qO.qTitle, "◎1");
                        string post = Common.StringOper.GetRightStr(qO.qTitle, "◎1");
                        qTitle = pre + myPrefix + "1" + post + myPostfix;
                    }
                }


                // %kspath% is the working folder, %~% its parent, %userpath% the shown user folder
                // and %ksfile% the main file name, which is "0" for EX@ questions.
                qTitle = qTitle.Replace("%kspath%", Common.StringOper.DelRightChar(iPaper.oFilePath,'\\')); //这个目录不要//结尾
                qTitle = qTitle.Replace("%~%", Common.StringOper.DelRightChar(Common.FileSystemOperation.getFatherPath(iPaper.oFilePath),'\\'));
                qTitle = qTitle.Replace("%userpath%", Common.StringOper.DelRightChar(CommonData.userShowPath,'\\') ); 
                qTitle = qTitle.Replace("%ksfile%", iPaper.oMainFileName);

                // %*% is replaced only when the userSet2Path setting is non-empty; otherwise the
                // token stays in the title.
                string uSet2Path = SysParaService.GetSysValue("userSet2Path");
                if (uSet2Path != "")
                {
                    qTitle = qTitle.Replace("%*%", uSet2Path);
                }
                // Last of all, every occurrence of the real user path, including those just
                // substituted, is shown as the display path.
                qTitle = qTitle.Replace(Models.CommonData.userTruePath, Models.CommonData.userShowPath);
                iPaper.qTitle = qTitle;
                iPaper.qFileList = qO.qFileList;

                iPaper.choiceD = qO.qBack2; //专用考试，第10后的解析
            }
            return iPaper;
        }

        /// <summary>
        /// getPaperComplete checks that the class record exists before calling this, so the lookup
        /// below finds it on that path.
        /// </summary>
        private string getFullMainFolder(CurPaper iPaper)
        {
            // The folder is built on the user's real path. Doubled backslashes are collapsed
            // further down.
            string userPath = Models.CommonData.userTruePath + "\\";
            string fMainfolder ;
            string qSubPath = QuesClassService.GetQuesClassInfoByClass(iPaper.qClass).qSubPath.Trim();

            qSubPath = replaceRandPath(qSubPath);

            // Only the first token found in this order is replaced. A sub path holding both [ksno]
            // and [qno] keeps [qno] as literal text.
            if (qSubPath.IndexOf("[ksno]") >= 0)
            {
                qSubPath = qSubPath.Replace("[ksno]", Models.CommonData.curUser.userNo);
            }
            else if (qSubPath.IndexOf("[examno]") >= 0)
            {
                qSubPath = qSubPath.Replace("[examno]", Common.StringOper.GetRightFixLength(Models.CommonData.curExamNo, 4));
            }
            else if (qSubPath.IndexOf("[quesno]") >= 0)
            {
                qSubPath = qSubPath.Replace("[quesno]", Common.StringOper.GetRightFixLength(iPaper.cNo + 1, 2));
            }
            else if (qSubPath.IndexOf("[qno]") >= 0)
            {
                qSubPath = qSubPath.Replace("[qno]", Common.StringOper.GetRightFixLength(iPaper.qNo, 2));
            }
            else if (qSubPath.IndexOf("[bignoen]") >= 0)
            {
                qSubPath = qSubPath.Replace("[bignoen]", (iPaper.atBigNo + 1).ToString());
            }
            else if (qSubPath.IndexOf("[bigno]") >= 0)
            {
                // The numeral string has twenty characters, so the group index must be below 20.
                // For example, atBigNo 2 picks the third character.
                string chxNo = "一二三四五六七八九十一二三四五六七八九十".Substring(iPaper.atBigNo, 1);
                qSubPath = qSubPath.Replace("[bigno]", chxNo);

            }

            // An empty or "0" sub path uses the user folder itself. A leading $ makes the rest an
            // absolute folder. Anything else is placed under the user folder.
            if (qSubPath == null || qSubPath == "0" || qSubPath.Length < 1)
            {
                fMainfolder = userPath + "\\";
            }
            else if (qSubPath.Substring(0, 1) == "$")  //绝对目录，作为系统关键目录
            {
                fMainfolder = qSubPath.Substring(1) + "\\";
            }
            else
            {
                fMainfolder = userPath + qSubPath + "\\";
            }

            string uSet2Path = SysParaService.GetSysValue("userSet2Path");
            if(uSet2Path!="")
            {
                fMainfolder = fMainfolder.Replace("%*%", uSet2Path);
            }

            // Two passes are needed because one pass only halves a run. The three backslashes left
            // by an empty sub path become two, then one.
            fMainfolder = fMainfolder.Replace("\\\\", "\\");
            fMainfolder = fMainfolder.Replace("\\\\", "\\");

            //qnopath
            string qnopath = SysParaManager.GetSysValue("qnopath");
            if (qnopath == "1")
            {
                string nopath = @"_" + (iPaper.cNo + 1) + @"\";
                if (fMainfolder.IndexOf(nopath) < 0)
                {
                    fMainfolder = Common.StringOper.DelRightChar(fMainfolder, '\\');
                    fMainfolder = fMainfolder + nopath;
                }
            }

            return fMainfolder;
        }

        /// <summary>
        /// Replaces [rand] with random digits. The character read after the token sets the length:
        /// 0 or less becomes 4, and more than 10 becomes 10. Paths without the token are returned
        /// unchanged.
        /// </summary>
        public string replaceRandPath(string oSubPath0)
        {
            string qSubPath = oSubPath0;
            if (qSubPath.IndexOf("[rand]") >= 0)
            {
                string rightStr = Common.StringOper.GetRightStrDel(oSubPath0, "[rand]");
                int flen = Common.StringOper.ObjectToInt(Common.StringOper.GetLeftStr(Common.StringOper.GetRightStr(qSubPath, "[rand]"), 1));
                if (flen <= 0)
                    flen = 4;

                if (flen > 10)
                    flen = 10;
                qSubPath = Common.StringOper.GetLeftStr(qSubPath, "[rand]") + Common.StringOper.StrToNum(Common.StringOper.InitRandNum(flen));
                if (rightStr.Length > 2)
                {
                    qSubPath = qSubPath + rightStr.Substring(1);

                }
            }

            return qSubPath;
        }

        
    }
}
