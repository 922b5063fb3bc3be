using System;
using System.Windows.Forms;
using Common;
using ZalneVik.BLL;
using ZalneVik.Models;

namespace ZalneVik
{
    /// <summary>
    /// 打字题界面（Z类）：上面显示原文，下面录入，限时录入。
    /// 从答题界面打开时只做当前题；单元练习时本窗口就是考试窗口，可翻题、交卷。
    /// </summary>
    public partial class FrmMTyper : Form, IFrmOperaExam
    {
        private readonly FrmCover objFrmCover;
        private readonly FrmMainExam objfrmMain;   //为null时是单元练习
        private int leftTime = 0;                  //本题剩余录入时间（秒）
        private bool isShowing = false;            //显示题目时不算作答

        public FrmMTyper(FrmCover fCover, FrmMainExam fMain)
        {
            InitializeComponent();
            Icon = CommonData.appIcon;
            objFrmCover = fCover;
            objfrmMain = fMain;
            new ExamPub().SetPrePosition(this, 0);
            lblTypeCaption.Text = CommonData.curSubject.subject + "-【" + CommonData.ksExamName + "】";
            if (objfrmMain != null)
            {
                btnPrevious.Visible = false;
                btnNext.Visible = false;
                btnJiaoJuan.Visible = false;
                btnTypeClose.Text = "完成录入";
            }
            showCurQues(CommonData.curQuesId);
            timer1.Enabled = true;
        }

        /// <summary>
        /// 显示指定的打字题，录入时间按题型规定（choiceB，秒）重新计时
        /// </summary>
        public void showCurQues(int curId)
        {
            CommonData.curQuesId = curId;
            CurPaper cp = CommonData.curPaperList[curId];
            lblQuesNo.Text = "第" + (curId + 1) + "题[" + cp.qClass + "," + cp.qNo + "]  " + cp.qTitle.Replace("◎", " ");
            rTextOriginal.Text = cp.qStAnswer;
            isShowing = true;
            txtTyper.Text = cp.uAnswer;
            isShowing = false;
            leftTime = StringOper.ObjectToInt(cp.choiceB);
            txtTyper.ReadOnly = CommonData.isJiaoJuan;
            lblTypeInfo.Text = CommonData.isJiaoJuan ? cp.uErrInfo : "";
            btnPrevious.Enabled = curId > 0;
            btnNext.Enabled = curId < CommonData.quesCount - 1;
        }

        //实时保存录入内容
        private void txtTyper_TextChanged(object sender, EventArgs e)
        {
            if (isShowing) return;
            CurPaper cp = CommonData.curPaperList[CommonData.curQuesId];
            cp.uAnswer = txtTyper.Text;
            cp.uState = 1;
            lblTypeInfo.Text = "已录入" + txtTyper.Text.Length + "字，原文" + cp.qStAnswer.Length + "字";
        }

        //录入计时，时间到则不能再录入
        private void timer1_Tick(object sender, EventArgs e)
        {
            if (txtTyper.ReadOnly) return;
            lblTypeTimer.Text = StringOper.SecToMinSec(leftTime--, 0);
            if (leftTime < 0)
            {
                txtTyper.ReadOnly = true;
                lblTypeTimer.Text = "时间到";
            }
        }

        private void btnPrevious_Click(object sender, EventArgs e)
        {
            if (CommonData.curQuesId > 0) showCurQues(CommonData.curQuesId - 1);
        }

        private void btnNext_Click(object sender, EventArgs e)
        {
            if (CommonData.curQuesId < CommonData.quesCount - 1) showCurQues(CommonData.curQuesId + 1);
        }

        private void btnJiaoJuan_Click(object sender, EventArgs e)
        {
            JiaoJuan();
        }

        /// <summary>
        /// 单元练习交卷
        /// </summary>
        public void JiaoJuan()
        {
            timer1.Enabled = false;
            if (CommonData.isJiaoJuan)
            {
                DialogResult dr = MessageBox.Show("已经交过卷，还要再次交卷吗？\r\n再次交卷显示的成绩不记入最高分。", "再次交卷", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                if (dr != DialogResult.Yes) return;
            }
            Visible = false;
            FrmPing frm = new FrmPing(this, objFrmCover);
            frm.ShowDialog();
            //退出本次考试：评分窗口关闭后才能关闭本窗口（Mono不关闭正被对话框禁用的窗口）
            if (CommonData.tmpString != "backques") { Close(); return; }
            CommonData.isJieXi = true;
            CommonData.isJiaoJuan = true;
            lblTypeTimer.Text = "成绩：" + CommonData.curExamination.eLastScore.ToString("0.##");
            showCurQues(CommonData.curQuesId);
        }

        private void btnTypeClose_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void FrmMTyper_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (objfrmMain == null) new ExamPub().AskClosing(this, objFrmCover, timer1, e);
        }
    }
}
