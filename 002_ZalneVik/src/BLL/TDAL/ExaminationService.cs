/*
 * Produces Examination plans, which are the comma-separated lists of question numbers, classes and
 * scores that GetCurPaperNoDataList turns into a paper. A plan can come from the exam XML file, a
 * unit detail, a favorites string in CommonData.tmpString, or be generated from system parameters
 * with a seeded Random. GetExamByNo routes a plan number to one of these sources; for ordinary
 * numbers it indexes CommonData.AllExamList, which must be filled beforehand.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Xml;
using ZalneVik.Models;

namespace ZalneVik.BLL.TDAL
{
    /// <summary>
    /// 考试方案
    /// </summary>
    public class ExaminationService
    {
        /// <summary>
        /// 从Xml的方案序列
        /// </summary>
        /// <returns></returns>
        public List<Examination> GetExamListFromXml()
        {
            // The first Examination node serves as the template. Later nodes that lack a name,
            // count, class list, score list, time, type list or type count take it from the first
            // node, and unnamed ones are numbered by position, e.g. the third node becomes 模拟考场3.
            // The number list itself is never inherited.
            ConfigFile fm = new ConfigFile();
            string iExamFile = fm.getExamXmlFile();
            string iXPath = "Examinations/Examination";

            Examination exam100 = new Examination();

            List<Examination> exList = new List<Examination>();

            // Any exception ends reading silently and returns the plans read so far, possibly
            // none.
            try
            {
                XmlNodeList childrenNodes = Common.XMLHelper.GetXmlNodeListByXpath(iExamFile, iXPath);

                for (int i = 0; i < childrenNodes.Count; i++)
                {
                    XmlNode xxnode = childrenNodes[i];

                    Examination curExam = new Examination()
                    {
                        eName = Common.XMLHelper.GetSonStringByXpath(xxnode, "eName"),
                        eNum = Common.StringOper.ObjectToInt(Common.XMLHelper.GetSonStringByXpath(xxnode, "eNum")),
                        eQNoList = Common.XMLHelper.GetSonStringByXpath(xxnode, "eQNoList"),
                        eClassList = Common.XMLHelper.GetSonStringByXpath(xxnode, "eClassList"),
                        eValueList = Common.XMLHelper.GetSonStringByXpath(xxnode, "eValueList"),
                        eTime = Common.StringOper.ObjectToInt(Common.XMLHelper.GetSonStringByXpath(xxnode, "eTime")),
                        eTypeList = Common.XMLHelper.GetSonStringByXpath(xxnode, "eTypeList"),
                        eTypeNum = Common.XMLHelper.GetSonStringByXpath(xxnode, "eTypeNum"),
                        eBak = Common.XMLHelper.GetSonStringByXpath(xxnode, "eBak")
                    };
                    // eNo equals the node's 0-based position in the returned list.
                    curExam.eNo = i;
                    if (i == 0)
                    {
                        exam100 = curExam;
                    }
                    else
                    {
                        if (Common.XMLHelper.ResultIsNULLOrSpace(curExam.eName))
                            curExam.eName = "模拟考场" + Common.StringOper.ObjectToString(curExam.eNo + 1);
                        if (curExam.eNum <= 0)
                            curExam.eNum = exam100.eNum;

                        if (Common.XMLHelper.ResultIsNULLOrSpace(curExam.eClassList))
                            curExam.eClassList = exam100.eClassList;
                        if (Common.XMLHelper.ResultIsNULLOrSpace(curExam.eValueList))
                            curExam.eValueList = exam100.eValueList;
                        if (curExam.eTime <= 0)
                            curExam.eTime = exam100.eTime;
                        if (Common.XMLHelper.ResultIsNULLOrSpace(curExam.eTypeList))
                            curExam.eTypeList = exam100.eTypeList;
                        if (Common.XMLHelper.ResultIsNULLOrSpace(curExam.eTypeNum))
                            curExam.eTypeNum = exam100.eTypeNum;
                    }

                    exList.Add(curExam);

                }
            }
            catch
            {

            }
            return exList;
        }

        /// <summary>
        /// 根据编号获得考试方案，只适用于考试互斥情况
        /// </summary>
        /// <param name="eNo"></param>
        /// <returns></returns>
        public Examination GetExamByNo(int eNo)
        {
            // The reserved numbers 400, 300 and 500 are handled before the uSelf setting or the
            // plan list is consulted.
            if (eNo == 400)   //专用题库随机考试
            {
                return GetExamDataBySelf(400);
            }

            if(eNo ==300)  //专用练习方案
            {
                ExamDataService ts = new ExamDataService();
                return ts.GetExamByJiaoShi();
            }

            if (eNo == 500)  //收藏题
            {
                // Classes are taken from between braces and numbers from between brackets in the
                // shared string, e.g. "{A,B}[3,7]".
                string qclasss = Common.StringOper.GetMidStr(CommonData.tmpString, "{", "}");
                string qnos = Common.StringOper.GetMidStr(CommonData.tmpString, "[", "]");
                return GetExamDataByClassNo(qclasss, qnos);
            }

            string uSelf = SysParaService.GetSysValue("uSelf");
            // With uSelf set to 1, every other plan number becomes the offset for a generated
            // plan.
            if (uSelf == "1")
            {
                return GetExamDataBySelf(eNo);   //专用考试，直接生成考试序列                
            }
            //非专用考试，从考试方案序列中读取
            if (CommonData.AllExamList == null)
                return null;
            // Numbers past the end of the list return null, just as a missing list does.
            if (eNo >= CommonData.AllExamList.Count)
                return null;

            Examination curExam = CommonData.AllExamList[eNo];

            return curExam;
        }

        /// <summary>
        /// 由上次主界面选择联动
        /// </summary>
        /// <param name="uDetail"></param>
        /// <returns></returns>
        public Examination GetExamByUnitDetail(UnitDetail uDetail)
        {
            // Plan for one class. The count is the number of commas plus one, e.g. "4,9,15" gives
            // 3. The single class score is later padded to every entry, and eTypeNum equal to the
            // count keeps all entries in one group.
            Examination curExam = new Examination();
            curExam.eNo = uDetail.uDNo;
            curExam.eName = uDetail.uName;
            curExam.eNum = Common.StringOper.AppearTimes(uDetail.uQNoList, ',') + 1;
            curExam.eQNoList = uDetail.uQNoList;
            curExam.eClassList = uDetail.uClass;

            Models.QuesClass qc0 = QuesClassService.GetQuesClassInfoByClass(uDetail.uClass);
            curExam.eValueList = qc0.qScore.ToString();
            curExam.eTime = qc0.qTime;
            curExam.eTypeList = qc0.qClass;
            curExam.eTypeNum = curExam.eNum.ToString();
            return curExam;
        }

        /// <summary>
        /// 指定到大类的练习方案
        /// </summary>
        /// <param name="qclasss"></param>
        /// <param name="qnos"></param>
        /// <returns></returns>
        private Examination GetExamDataByClassNo(string qclasss, string qnos)
        {
            // The count comes from the class list, so the class and number lists must have the
            // same length.
            int qsCount = Common.StringOper.AppearTimes(qclasss, ',') + 1;
            Examination exam = new Examination();

            exam.eNo = 500;
            exam.eName = "收藏题练习";
            exam.eNum = qsCount;
            exam.eQNoList = qnos;

            exam.eClassList = qclasss;

            List<string> qList = Common.StringOper.StrToList(qclasss, 0);//逗号找到所有的尖

            System.Text.StringBuilder sb = new System.Text.StringBuilder();
            // Scores follow the class list in order, one per entry, each taken from that class's
            // record.
            foreach (string q in qList)
            {
                sb.Append(QuesClassService.GetQuesClassInfoByClass(q).qScore);
                sb.Append(",");
            }
            exam.eValueList = Common.StringOper.DelRightChar(sb.ToString(), ',');

            // eTime is in seconds, as in GetExamDataBySelf, so favorites practice gets one hour.
            exam.eTime = 3600;
            exam.eTypeList = "R"; //不考虑综合题，用基本的小类作为题组
            exam.eTypeNum = qsCount.ToString(); ;

            exam.eLastTime = "";
            exam.eGoodScore = 0;
            exam.eLastScore = 0;
            exam.eDoTimes = 0;
            return exam;

        }

        /// <summary>
        /// 专用--由专用界面指定得到考试方案
        /// </summary>
        /// <returns></returns>
        private Examination GetExamDataBySelf(int examNo)
        {

            

            List<string> qList = Common.StringOper.StrToList(SysParaService.GetSysValue("uClassList"), 0);//逗号找到所有的尖
            List<string> tNumList = Common.StringOper.StrToList(SysParaService.GetSysValue("uTypeNum"), 0);
            List<string> qvList = Common.StringOper.StrToList(SysParaService.GetSysValue("uValueList"), 0);
            int minute = Common.StringOper.ObjectToInt(SysParaService.GetSysValue("uTime"));
            // When appComClass is 1, the four settings are read from exam data instead of the
            // system parameters.
            if (CommonData.appComClass == 1)
            {
                qList = Common.StringOper.StrToList(SysParaDataService.GetExamParaFromData("uClassList"), 0);
                tNumList = Common.StringOper.StrToList(SysParaDataService.GetExamParaFromData("uTypeNum"), 0);
                qvList = Common.StringOper.StrToList(SysParaDataService.GetExamParaFromData("uValueList"), 0);
                minute = Common.StringOper.ObjectToInt(SysParaDataService.GetExamParaFromData("uTime"));
            }


            int qsCount = 0; //总数
            string exam100, qClasss, qvList100;
            exam100 = qClasss = qvList100 = "";

            // The user number seeds the generator, so the same user gets the same draws. The
            // random exam 400 takes its seed from the clock instead.
            int userNo = Common.StringOper.ObjectToInt(CommonData.curUser.userNo);
            if (examNo == 400)
            {
                long t0 = System.DateTime.Now.Ticks;
                userNo = (int)(t0 % 24377);
            }

            Random rTime = new Random(userNo);


            for (int i = 0; i < qList.Count; i++)
            {
                string q = qList[i];
                Models.QuesClass qc0 = QuesClassService.GetQuesClassInfoByClass(q);
                int qMax = qc0.qNumber;

                int oCount = Common.StringOper.ObjectToInt(tNumList[i]);
                qsCount = qsCount + oCount;
                List<int> usedList = qc0.qNoTeacherList;

                // usedList restricts which numbers this class may use.
                int qUsedCount = usedList.Count;  //只能用这里的题目
                // With no teacher list, qUsedCount becomes qMax, so any question of the class may
                // be drawn instead of a usedList entry.
                if (qUsedCount == 0)
                    qUsedCount = qMax;

                for (int j = 0; j < oCount; j++)
                {
                    // The fixed pick spreads oCount numbers over 1..qMax with a stride of
                    // qMax/oCount, offset by the plan number. For example, examNo 2, qMax 20 and
                    // oCount 4 give 3, 8, 13 and 18.
                    int t0 = ((examNo) + j * (qMax / oCount)) % qMax + 1;
                    // An empty teacher list never contains the fixed pick, so every pick is then
                    // drawn at random from 1..qMax. Otherwise a random index into the list is
                    // taken. Random picks can repeat within a class.
                    if (examNo == 400 || !usedList.Contains(t0)) //随机考试，或题号不可用
                    {
                        t0 = (rTime.Next(99, 29939)) % qUsedCount;
                        //指定的
                        t0 = usedList.Count > 0 ? usedList[t0] : t0 + 1;
                    }
                   
                    // Each entry appends its number, class and score with a trailing comma, which
                    // is trimmed once the loop ends.
                    exam100 = exam100 + t0 + ",";

                    qClasss = qClasss + q + ",";
                    qvList100 = qvList100 + qvList[i] + ",";

                }
            }

            Examination tExam = new Examination();
            tExam.eNo = examNo;
            if (examNo == 400)
            {
                tExam.eName = "随机考试";
            }
            tExam.eNum = qsCount;
            tExam.eQNoList = Common.StringOper.DelRightChar(exam100, ',');

            tExam.eClassList = Common.StringOper.DelRightChar(qClasss, ',');
            tExam.eValueList = Common.StringOper.DelRightChar(qvList100, ',');
            tExam.eTime = minute * 60; //多少秒
            // With a single group R of size qsCount, every entry falls into one group.
            tExam.eTypeList = "R"; //不考虑综合题，用基本题作为题组
            tExam.eTypeNum = qsCount.ToString(); ;

            tExam.eLastTime = "";
            tExam.eGoodScore = 0;
            tExam.eLastScore = 0;
            tExam.eDoTimes = 0;
            return tExam;
        }
    }
}
