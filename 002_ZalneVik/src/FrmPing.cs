using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Common;
using ZalneVik.BLL;
using ZalneVik.Models;

namespace ZalneVik
{
    /// <summary>
    /// 交卷评分窗口：评出每题得分，显示成绩和评分报告；
    /// 返回试卷时 CommonData.tmpString = "backques"，否则退出本次考试
    /// </summary>
    public partial class FrmPing : Form
    {
        private readonly Form objFrm;          //交卷的考试窗口
        private readonly FrmCover objFrmCover;

        public FrmPing(Form fExam, FrmCover fCover = null)
        {
            InitializeComponent();
            Icon = CommonData.appIcon;
            objFrm = fExam;
            objFrmCover = fCover;
            new ExamPub().SetPrePosition(this, 0);
        }

        private void FrmPing_Load(object sender, EventArgs e)
        {
            CommonData.tmpString = "";
            //再次交卷的成绩只显示，不记入成绩记录
            bool firstPing = !CommonData.isJiaoJuan;
            PingPaper();
            CommonData.isJiaoJuan = true;
            if (firstPing)
            {
                new ExamPub().SaveScore();
                new ExamPub().SubmitScore();
                if (objFrmCover != null)
                {
                    if (CommonData.examType == examType.unit)
                        objFrmCover.SetUnitUserScore(CommonData.curUserScore);
                    else
                        objFrmCover.SetExamUserScore(CommonData.curUserScore);
                }
            }
            lblKsInfo.Text = "考生：" + CommonData.curUser.userName + "    考号：" + CommonData.curUser.userNo + "    " + CommonData.ksExamName;
            lblScore.Text = "成绩：" + CommonData.curExamination.eLastScore.ToString("0.##") + " 分" + (firstPing ? "" : "（再次交卷，不记入成绩）");
            rTextReport.Rtf = Display.Report2Rtf(CommonData.curReport);
        }

        private void FrmPing_Shown(object sender, EventArgs e)
        {
            //设置了“交卷后直接返回改错”
            string showPing = FileSystemOperation.ReadSingleFile(new StartData().getShowPingFile(), "GB2312");
            if (showPing == "1") BackQues();
        }

        #region 评分
        /// <summary>
        /// 评出整份试卷：每题的 uScore、uErrInfo，总分 eLastScore 和评分报告 curReport
        /// </summary>
        public static double PingPaper()
        {
            double sum = 0, total = 0;
            StringBuilder sbr = new StringBuilder();
            foreach (CurPaper cp in CommonData.curPaperList)
            {
                PingOneQues(cp);
                sum += cp.uScore;
                total += cp.qScore;
                QuesClass qc = QuesClassManager.GetQuesClassInfoByClass(cp.qClass);
                sbr.Append("◎第" + (cp.cNo + 1) + "题 " + (qc == null ? cp.qClass : qc.qCName) + " 得分：" + cp.uScore.ToString("0.##") + "/" + cp.qScore.ToString("0.##") + "◎");
                sbr.Append(cp.uErrInfo + "◎");
            }
            sum = Math.Round(sum, 2);
            CommonData.curExamination.eLastScore = sum;
            CommonData.curReport = "【评分报告】" + CommonData.ksExamName + "◎总分：" + total.ToString("0.##") + "  得分：" + sum.ToString("0.##") + "◎" + sbr.ToString();
            return sum;
        }

        /// <summary>
        /// 评一个题目：选择题、填空题对照参考答案，打字题逐字对照，操作题读取考生文件按评分条目评分
        /// </summary>
        public static void PingOneQues(CurPaper cp)
        {
            cp.uScore = 0;
            if (cp.uState == 0)
            {
                cp.uErrInfo = "×未作答";
                return;
            }
            string c = StringOper.GetLeftStr(cp.qClass, 1);
            if (c == "Y")
                PingFill(cp);
            else if (QuesClassManager.IsChoiceQues(cp.qClass))
                PingChoice(cp);
            else if (c == "Z")
                PingTyper(cp);
            else
                PingOperation(cp);
        }

        //选择题：字母相同即正确，多选题不计选择顺序
        private static void PingChoice(CurPaper cp)
        {
            string ua = new string((cp.uAnswer ?? "").Trim().ToUpper().OrderBy(ch => ch).ToArray());
            string sa = new string((cp.qStAnswer ?? "").Trim().ToUpper().OrderBy(ch => ch).ToArray());
            if (ua != "" && ua == sa)
            {
                cp.uScore = cp.qScore;
                cp.uErrInfo = "√回答正确";
            }
            else
            {
                cp.uErrInfo = "×回答错误，参考答案：" + cp.qStAnswer + "，您的答案：" + cp.uAnswer;
            }
        }

        //填空题：参考答案各空用“|”分开，一空的多个答案用“~”分开；按答对的空数给分
        private static void PingFill(CurPaper cp)
        {
            List<string> stList = StringOper.StrToList(cp.qStAnswer, 0, '|');
            string[] uaList = ((cp.uAnswer ?? "") + "|||||||||||").Split('|');
            StringBuilder sbr = new StringBuilder();
            int right = 0;
            for (int i = 0; i < stList.Count; i++)
            {
                if (PingRule.ComPare("IF", uaList[i], stList[i]))
                {
                    right++;
                    sbr.Append("√第" + (i + 1) + "空正确◎");
                }
                else
                {
                    sbr.Append("×第" + (i + 1) + "空错误，参考答案：" + stList[i] + "◎");
                }
            }
            if (stList.Count > 0) cp.uScore = (float)Math.Round(cp.qScore * right / stList.Count, 2);
            cp.uErrInfo = StringOper.DelRightChar(sbr.ToString(), '◎');
        }

        //打字题：原文在参考答案中，按录入正确的字数给分
        private static void PingTyper(CurPaper cp)
        {
            string st = cp.qStAnswer ?? "";
            string ua = cp.uAnswer ?? "";
            int right = 0;
            for (int i = 0; i < st.Length && i < ua.Length; i++)
            {
                if (st[i] == ua[i]) right++;
            }
            if (st.Length > 0) cp.uScore = (float)Math.Round(cp.qScore * right / st.Length, 2);
            cp.uErrInfo = (right == st.Length ? "√" : "×") + "原文" + st.Length + "字，录入" + ua.Length + "字，正确" + right + "字";
        }

        //操作题：评分条目在参考答案中，由ValriNo读取考生文件的值，再按条目的比较方式评分
        private static void PingOperation(CurPaper cp)
        {
            List<PingFenItem> items = PingFenItem.GetPingItemListByStr(cp.qStAnswer);
            string fullPath = cp.oFilePath + cp.oMainFileName;
            StringBuilder sbr = new StringBuilder();
            List<string> uData;
            if (cp.oMainFileName.IndexOf(".") > 0 && !File.Exists(fullPath))
            {
                //没有考生文件，各条目都不得分
                sbr.Append("×没有找到考生文件" + cp.oMainFileName + "◎");
                uData = StringOper.InitListByStr(items.Count, "Gallaro_Nofile_" + cp.oMainFileName);
            }
            else
            {
                uData = new ValriNo.GetUDataList().GetUDataListByItems(cp.qClass, fullPath, cp.qStAnswer, cp.cNo, cp.oAnsExe);
            }
            int total = 0, got = 0;
            for (int i = 0; i < items.Count; i++)
            {
                total += items[i].pValue;
                if (i < uData.Count && PingRule.ComPare(items[i].pCompareType, uData[i], items[i].pAnswer))
                {
                    got += items[i].pValue;
                    sbr.Append("√" + items[i].pDescribe + "◎");
                }
                else
                {
                    sbr.Append("×" + items[i].pDescribe + "◎");
                }
            }
            if (total > 0) cp.uScore = (float)Math.Round(cp.qScore * got / total, 2);
            cp.uErrInfo = StringOper.DelRightChar(sbr.ToString(), '◎');
        }
        #endregion

        #region 按钮
        //返回试卷查看错题
        private void btnBackQues_Click(object sender, EventArgs e)
        {
            BackQues();
        }

        private void BackQues()
        {
            CommonData.tmpString = "backques";
            objFrm.Show();
            Close();
        }

        //退出本次考试，回到封面
        private void btnExit_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void FrmPing_FormClosed(object sender, FormClosedEventArgs e)
        {
            if (CommonData.tmpString == "backques") return;
            //已交卷，关闭考试窗口不再提示
            if (objFrm is FrmMNCREMain)
            {
                new ExamPub().CloseFormByName("FrmMNChoice");
                new ExamPub().CloseFormByName("FrmMNCREOper");
            }
            objFrm.Close();
            if (objFrmCover != null && !objFrmCover.Visible)
            {
                new InitializationManager().delUserPath();
                objFrmCover.Show();
            }
        }
        #endregion
    }
}
