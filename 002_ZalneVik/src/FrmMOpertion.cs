using System;
using System.IO;
using System.Windows.Forms;
using Common;
using ZalneVik.BLL;
using ZalneVik.Models;

namespace ZalneVik
{
    /// <summary>
    /// 操作题界面：显示操作要求，准备考生文件并用相应软件打开，可重做、看操作演示、收藏。
    /// 从答题界面打开时只做当前题，关闭后回到答题界面；单元练习时本窗口就是考试窗口，可翻题、交卷。
    /// </summary>
    public partial class FrmMOpertion : Form, IFrmOperaExam
    {
        private readonly FrmCover objFrmCover;
        private readonly FrmMainExam objfrmMain;   //为null时是单元练习
        private bool mainClosed = false;

        public FrmMOpertion(FrmCover fCover, FrmMainExam fMain)
        {
            InitializeComponent();
            Icon = CommonData.appIcon;
            objFrmCover = fCover;
            objfrmMain = fMain;
            new ExamPub().SetPrePosition(this, 0);
            lblOperCaption.Text = CommonData.curSubject.subject + "-【" + CommonData.ksExamName + "】";
            if (objfrmMain == null)
            {
                timer1.Enabled = true;
            }
            else
            {
                //答题界面交卷退出时，本窗口随之关闭
                objfrmMain.FormClosed += objfrmMain_FormClosed;
                btnPrevious.Visible = false;
                btnNext.Visible = false;
                btnJiaoJuan.Visible = false;
                lblOperTimer.Visible = false;
                btnOperClose.Text = "返回试卷";
            }
            showCurQues(CommonData.curQuesId);
        }

        /// <summary>
        /// 显示指定题目的操作要求
        /// </summary>
        public void showCurQues(int curId)
        {
            CommonData.curQuesId = curId;
            CurPaper cp = CommonData.curPaperList[curId];
            lblQuesNo.Text = "第" + (curId + 1) + "题[" + cp.qClass + "," + cp.qNo + "]  " + cp.qScore + "分";
            rTextOperQues.Rtf = Display.InitRTFTitle(cp, CommonData.isJiaoJuan, CommonData.isJieXi);
            btnOperSign.Text = cp.uSign ? "取消收藏" : "收藏本题";
            btnPrevious.Enabled = curId > 0;
            btnNext.Enabled = curId < CommonData.quesCount - 1;
        }

        //打开考生文件作答
        private void btnOpen_Click(object sender, EventArgs e)
        {
            CurPaper cp = CommonData.curPaperList[CommonData.curQuesId];
            cp.uState = 1;
            //考生文件夹不在时重新准备考生文件
            if (!Directory.Exists(cp.oFilePath)) new InitOperationManager().InitOperFile(cp);
            new ExamPub().OpenThisQuestion();
        }

        //重做：恢复本题的原始考生文件
        private void btnReDo_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("重做将把本题的考生文件恢复为原始文件，已做的内容会丢失。\r\n确定重做吗？", "重做本题", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes) return;
            new FileSystemOperation().CloseExeForPing();
            new InitOperationManager().InitOperFile(CommonData.curPaperList[CommonData.curQuesId]);
            MessageBox.Show("考生文件已恢复，请重新作答。");
        }

        //操作演示视频
        private void btnOperVideo_Click(object sender, EventArgs e)
        {
            CurPaper cp = CommonData.curPaperList[CommonData.curQuesId];
            if (ExamPub.ShowVideoByFile(cp.qId + "02", cp.qClass) == 0)
            {
                MessageBox.Show("正在准备演示视频，请稍后再点“操作演示”。");
            }
        }

        //收藏本题
        private void btnOperSign_Click(object sender, EventArgs e)
        {
            CurPaper cp = CommonData.curPaperList[CommonData.curQuesId];
            if (objfrmMain != null)
            {
                objfrmMain.SetSignQues(CommonData.curQuesId);
            }
            else
            {
                cp.uSign = !cp.uSign;
                SignQuesManager.SaveSignByClass(cp);
            }
            btnOperSign.Text = cp.uSign ? "取消收藏" : "收藏本题";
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
            new FileSystemOperation().CloseExeForPing();
            Visible = false;
            FrmPing frm = new FrmPing(this, objFrmCover);
            frm.ShowDialog();
            //退出本次考试：评分窗口关闭后才能关闭本窗口（Mono不关闭正被对话框禁用的窗口）
            if (CommonData.tmpString != "backques") { Close(); return; }
            //返回试卷：显示得分和解析
            CommonData.isJieXi = true;
            CommonData.isJiaoJuan = true;
            lblOperTimer.Text = "成绩：" + CommonData.curExamination.eLastScore.ToString("0.##");
            showCurQues(CommonData.curQuesId);
        }

        private void btnOperClose_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void FrmMOpertion_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (objfrmMain == null)
            {
                new ExamPub().AskClosing(this, objFrmCover, timer1, e);
            }
            else
            {
                objfrmMain.FormClosed -= objfrmMain_FormClosed;
                if (!mainClosed) objfrmMain.Show();
            }
        }

        private void objfrmMain_FormClosed(object sender, FormClosedEventArgs e)
        {
            mainClosed = true;
            Close();
        }

        //单元练习计时
        private void timer1_Tick(object sender, EventArgs e)
        {
            lblOperTimer.Text = StringOper.SecToMinSec(CommonData.remainingTime--, 0);
            if (CommonData.remainingTime == 0)
            {
                timer1.Enabled = false;
                MessageBox.Show("答题时间已到，将要交卷。\r\n请注意先保存好您的文件，关闭文件后，再点确定！");
                JiaoJuan();
            }
        }
    }
}
