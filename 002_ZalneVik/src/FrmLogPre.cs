/*
 * Shows the pre-exam notice screen reached from FrmLogin, then opens the exam form. On load it
 * fills the notice text and time labels from CommonData. While the agree checkbox is hidden, it
 * starts a timer whose second tick calls startKs with no user input. When the checkbox is shown,
 * the start button stays disabled until it is ticked. startKs records the score entry, prepares
 * data files with the progress bar, picks one of two main exam forms by
 * SysParaService.kmNcreClass, resets the CommonData score fields and closes this form.
 */
using System;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using ZalneVik.BLL;
using ZalneVik.BLL.TDAL;
using ZalneVik.Models;
using Common;

namespace ZalneVik
{
    public partial class FrmLogPre : Form
    {
        /// <summary>
        /// Cover form kept so the exit button can show it again.
        /// </summary>
        private FrmCover objFrmCover = null;
        /// <summary>
        /// Counts timer ticks; startKs runs once this exceeds 1.
        /// </summary>
        private int time = 0;
        public FrmLogPre(FrmCover fCover)
        {
            InitializeComponent();
            //头部控制
            Icon = CommonData.appIcon;
            objFrmCover = fCover;
            //窗口横向居中
            ExamPub objPub = new ExamPub();
            objPub.SetPrePosition(this, 0);
            //获取考试名称
            this.Text = CommonData.curSubject.subject;
            lblPreExamName.Text = CommonData.ksExamName;
        }
        //窗体装载
        private void FrmLogPre_Load(object sender, EventArgs e)
        {
            StringBuilder mm = new StringBuilder();
            mm.Append("              【考生须知】\r\n\r\n");
            mm.Append("    1、请认真按题目要求答题，作答完毕后，要关闭所有所有所有所有打开的文件和文件夹，再进行交卷评分。否则下次作答时会出现错误。\r\n");
            mm.Append("    2、试题交卷评分后，点评分报告（计算器按钮会变成评分报告），可以查看每道题目的错误信息。点击题号，也可以再次答题，答题后，也可以继续评分，但第二次评分结果不记成绩记录。\r\n");
            mm.Append("    3、答题的关键所在是读懂试题。\r\n");
            mm.Append("    4、如果答题有困难，可以先做单元练习，单元练习和模拟考场题目是一样的，但是单元练习可以看答案。\r\n");
            mm.Append("    5、其它也没什么好说的了，说多了可能你也不会看。\r\n");
            logPrerTxt.Text = mm.ToString();
            progBar.Visible = false;
            // eTime is shown as whole minutes through integer division, e.g. 5400 gives "90 分".
            lblTimeCount.Text = (CommonData.curExamination.eTime / 60).ToString() + " 分";
            // remainingTime is split into minutes and seconds, e.g. 3725 gives "62 分 5 秒".
            lblShengTime.Text = (CommonData.remainingTime/60).ToString() + " 分 "+(CommonData.remainingTime%60).ToString()+" 秒";
            // With the checkbox hidden (the designer default) there is nothing to agree to, so the
            // timer starts the exam by itself; otherwise the user must tick the box, which enables
            // the start button.
            if (!chckAgree.Visible)
            {
                timer1.Enabled = true;
            }
            else
            {
                timer1.Enabled = false;
            }
            btnPreLogEnter.Enabled = false;
            // The class summary is built only when the panel is visible; the designer hides it.
            if (PanClassList.Visible) showClassList();
        }
        //窗体显示
        private void FrmLogPre_Shown(object sender, EventArgs e)
        {
            
        }
        /// <summary>
        /// 开始考试
        /// </summary>
        private void btnPreLogEnter_Click(object sender, EventArgs e)
        {
            startKs();
            btnPreLogEnter.Enabled = false;
        }
        /// <summary>
        /// 返回登录界面
        /// </summary>
        private void btnPreLogExit_Click(object sender, EventArgs e)
        {
            objFrmCover.Show();
            this.Close();
        }
        private void startKs()
        {
            new ExamPub().setKaoshiScore(CommonData.curMemoId);
            progBar.Visible = true;
            new PaperManager().initDataFile(progBar);
            // objFrm is assigned in both branches before it is shown.
            Form objFrm;
            if (SysParaService.kmNcreClass() == 1)
            {
                FrmMNChoice objFrmC = new FrmMNChoice(null);
                FrmMNCREOper objFrmOP = new FrmMNCREOper(objFrmC);
                objFrm = new FrmMNCREMain(objFrmCover, objFrmC, objFrmOP);
                // DeleteFile is called on the "_Source" path built from userTruePath through
                // DelRightChar, and then the user folder is copied there.
                string ss = StringOper.DelRightChar(CommonData.userTruePath, '\\') + "_Source";
                FileSystemOperation.DeleteFile(ss);
                FileSystemOperation.CopyFolder(CommonData.userTruePath, ss);
            }
            else
            {
                objFrm = new FrmMainExam(objFrmCover, progBar);
            }
            // The new form starts from firstScore -1, subScore 0 and an empty firstScList.
            CommonData.firstScore = -1;
            CommonData.subScore = 0;
            CommonData.firstScList = "";
            // Stops the timer so a pending tick cannot call startKs a second time after a button
            // click.
            timer1.Enabled = false;
            // The exam form is shown before this form closes.
            objFrm.Show();
            this.Close();
        }
        /// <summary>
        /// Adds one label to PanClassList for each run of consecutive questions of the same class
        /// in curPaperList. Each label shows the class name and the summed score, laid out in two
        /// columns 350 px apart with rows 30 px high.
        /// </summary>
        private void showClassList()
        {
            // "dddd" marks that no class has been seen yet, so the first question emits no label.
            string ct = "dddd";
            string ct2 = "";
            float sscore = 0;
            float cur = 0;
            string cname = "";
            int cc = 0;
            int wlen = 350;
            int hlen = 30;
            // The loop runs one step past the end; that step uses the marker "ppp" with score 0 to
            // flush the last group.
            for (int i = 0; i <= CommonData.curPaperList.Count; i++)
            {
                if (i < CommonData.curPaperList.Count)
                {
                    ct2 = CommonData.curPaperList[i].qClass;
                    // Choice question classes are cut to their first character so that their
                    // variants fall into one group.
                    if (QuesClassManager.IsChoiceQues(ct2)) 
                        ct2 = ct2.Substring(0, 1);
                    cur = CommonData.curPaperList[i].qScore;
                }
                else
                {
                    ct2 = "ppp";
                    cur = 0;
                }
                // Example: classes A, A, B with scores 2, 3, 5 give one label for A with 5分 at cc
                // 0, placed at (0,0), and one for B with 5分 at cc 1, placed at (350,0); a third
                // label at cc 2 would go to (0,30).
                if (ct2 != ct && ct!="dddd")
                {
                    cname = QuesClassManager.GetQuesClassInfoByClass(ct).qCName;
                        Label lp = new Label();
                        lp.Location = new System.Drawing.Point(wlen * (cc % 2), hlen * (cc / 2));
                        lp.Font = new System.Drawing.Font("Microsoft Yahei", 12F, System.Drawing.FontStyle.Regular);
                        lp.Text = cname + "  " + ((int)sscore).ToString()+"分";
                        lp.Visible = true;
                        lp.AutoSize = true;
                        this.PanClassList.Controls.Add(lp);
                        cc++;
                        sscore=0;
                }
                // The current score is added after any flush, so it counts toward its own group.
                sscore += cur;
                ct = ct2;
            }
        }
        /// <summary>
        /// 检测启动
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            time++;
            // With the 200 ms interval this fires on the second tick, roughly 400 ms after the
            // form loads.
            if (time > 1)
            {
                timer1.Enabled = false;
                startKs();
            }
        }

        private void chckAgree_CheckedChanged(object sender, EventArgs e)
        {
            btnPreLogEnter.Enabled = chckAgree.Checked;
        }
    }
}
