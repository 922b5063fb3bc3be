/*
 * Shows the candidate's details, a countdown and a row of question buttons, and hands question
 * display and scoring to the selection form passed in. The constructor fills the labels from
 * CommonData and counts the leading choice questions. It then adds one button per remaining
 * operation question and renames the fixed menu items after them. A one-second timer counts
 * CommonData.remainingTime down and submits at zero. Navigation and submission call into
 * objfrmMain, so they need that form to be non-null.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using ZalneVik.BLL;
using Common;
using ZalneVik.Models;

namespace ZalneVik
{
    public partial class FrmMain_HDWD : Form, IOperaExam
    {
        FrmMainExam objfrmMain;
        FrmCover objFrmCover;

        /// <summary>
        /// Index of the first non-choice question, which is also the number of choice questions at
        /// the front of the paper; operation questions are addressed as countChoice plus an offset.
        /// </summary>
        int countChoice = 0;//选择题数量

        /// <summary>
        /// 构造并显示此页面
        /// </summary>
        /// <param name="mfrmCover">封面窗体</param>
        /// <param name="mfrmMain">选题窗体</param>
        public FrmMain_HDWD(FrmCover mfrmCover, FrmMainExam mfrmMain = null)
        {
            InitializeComponent();

            this.Icon = CommonData.appIcon;

            this.objFrmCover = mfrmCover;
            this.objfrmMain = mfrmMain;

            SetNormalData();
            timer1.Enabled = true;
     
        }

        /// <summary>
        /// 数据设计
        /// </summary>
        private void SetNormalData()
        {
            //初始数据
            this.lblStuName.Text = "姓名：" + CommonData.curUser.userName;
            this.lblStuIP.Text = "IP：" + CommonData.curPC.pcIP;
            this.lblStuKsNo.Text = "考号：" + CommonData.curUser.userNo;
            this.lblStuPCName.Text = "机器：" + CommonData.curPC.pcName;
            // "hh" is the 12-hour format, so a start at 15:34:22 shows as 03:34:22.
            this.lblStuStartTime.Text = "开考时间：" + DateTime.Now.ToString("hh:mm:ss");
            // remainingTime is in seconds and the division is integer, so 3600 gives 60 and 3599
            // gives 59.
            this.lblTmScore.Text = "考试总时间为：" + (CommonData.remainingTime / 60) + "分";

            this.Text = CommonData.curSubject.subject + "【" + CommonData.curExamination.eName + "】";
            // Backslashes are swapped for the platform separator so the same relative path
            // resolves on any OS.
            this.splitContainer1.Panel2.BackgroundImage = new Bitmap((CommonData.dataPath + "img\\930000.jpg").Replace('\\', System.IO.Path.DirectorySeparatorChar));

            // Assume every question is a choice question; the loop stops at the first one that is
            // not. Pushing i past quesCount ends the loop, so with 20 choice questions followed by
            // 7 operation questions countChoice becomes 20. Choice questions placed after an
            // operation question are treated as operation questions.
            countChoice = CommonData.quesCount;
            for (int i = 0; i < CommonData.quesCount;i++ )
            {
                if (!QuesClassManager.IsChoiceQues(((Question)CommonData.curPaperList[i]).qClass))
                {
                    countChoice = i;
                    i = CommonData.quesCount + 3;
                }
            }
          
            this.button1.Text = "选择题(" + countChoice + ")";
            // Example: 27 questions minus 20 choice questions gives 7 operation buttons.
            int opCount = CommonData.quesCount - countChoice;//操作题的个数

            if (opCount <= 0)
            {
                return;
            }
            for (int c = 0; c < opCount; c++)//操作题
            {
                Button btnQuesCur = new Button();
                // Buttons are 75 wide with a 2-pixel gap, starting at x 383, to the right of
                // button1, which ends at 376; for c = 2 the left edge is 537.
                btnQuesCur.Location = new Point(c * 77 + 383, 5);
                btnQuesCur.Size = new Size(75, 26);
                btnQuesCur.Font = this.button1.Font;
                btnQuesCur.Text = QuesClassManager.GetQuesClassInfoByClass(((Question)CommonData.curPaperList[c + countChoice]).qClass).qCName;
                btnQuesCur.TextAlign = ContentAlignment.MiddleCenter;
                // The tag holds the absolute paper index as a string; btnQues_Click parses it
                // back, and showCurQues matches buttons by it.
                btnQuesCur.Tag = (c + countChoice).ToString();

                btnQuesCur.FlatStyle = FlatStyle.Flat;
                btnQuesCur.FlatAppearance.BorderSize = 0;
                btnQuesCur.ForeColor = Color.Maroon;

                btnQuesCur.BackColor = Color.Transparent;
                btnQuesCur.Click += new EventHandler(btnQues_Click);

                this.splitContainer1.Panel1.Controls.Add(btnQuesCur);

                // Only the first seven operation questions rename menu items. The menu handlers
                // open countChoice plus 0 to 6 in this same order, so the label and the target
                // stay aligned.
                if (c == 0)
                {
                    this.WordToolStripMenuItem.Text = "1." + btnQuesCur.Text;
                }
                if (c == 1)
                {
                    this.ExcelToolStripMenuItem.Text = "2." + btnQuesCur.Text;
                }
                if (c == 2)
                {
                    this.PPTToolStripMenuItem.Text = "3." + btnQuesCur.Text;
                }
                if (c == 3)
                {
                    this.WindowsToolStripMenuItem.Text = "4." + btnQuesCur.Text;
                }
                if (c == 4)
                {
                    this.IEToolStripMenuItem.Text = "1." + btnQuesCur.Text;
                }
                if (c == 5)
                {
                    this.OutLookToolStripMenuItem.Text = "2." + btnQuesCur.Text;
                }
                if (c == 6)
                {
                    this.DaZiToolStripMenuItem.Text =  btnQuesCur.Text;
                }

            }
        }

        private void panStudent_Paint(object sender, PaintEventArgs e)
        {
            FrmUIDesign objFrmUIDesign = new FrmUIDesign();

            // A new helper is created on every paint to draw the grey (157,157,157) border.
            objFrmUIDesign.SetPanelBorder((Panel)sender, e, 157, 157, 157);
        }

        private void 选择XToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (countChoice <= 0)
            {
                MessageBox.Show("没有选择题！");
                return;
            }
            // Choice questions always start at paper index 0.
            objfrmMain.showCurQues(0);
        }

        //显示答题题目
        private void btnQues_Click(object sender, EventArgs e)
        {
            int curId = Convert.ToInt16(((Button)sender).Tag);

            showCurQues(curId);
        }
        /// <summary>
        /// 选择题窗体一成打开
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void button1_Click(object sender, EventArgs e)
        {
            if (countChoice <= 0)
            {
                MessageBox.Show("没有选择题！");
                return;
            }
            objfrmMain.showCurQues(0);
        }

        private void 数据处理Excel操作ToolStripMenuItem_Click(object sender, EventArgs e)
        {


            // The offset matches the position whose text this item received in SetNormalData.
            showCurQues(countChoice + 1);
        }

        private void 文字处理Word操作ToolStripMenuItem_Click(object sender, EventArgs e)
        {


            showCurQues(countChoice);
        }

        private void 多媒体制作PowerPoint操作ToolStripMenuItem_Click(object sender, EventArgs e)
        {


            showCurQues(countChoice + 2);
        }

        private void windows操作ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            showCurQues(countChoice + 3);
        }

        private void iE浏览器操作ToolStripMenuItem_Click(object sender, EventArgs e)
        {


            showCurQues(countChoice + 4);
        }

        private void 电子邮件操作ToolStripMenuItem_Click(object sender, EventArgs e)
        {


            showCurQues(countChoice + 5);
        }

        private void 打字DToolStripMenuItem_Click(object sender, EventArgs e)
        {
            

            showCurQues(countChoice + 6);
        }

        #region 交卷
        private void 交卷ToolStripMenuItem_Click(object sender, EventArgs e)
        {
         

           JiaoJuan();
        }
        #endregion

        //时间控制
        private void timer1_Tick(object sender, EventArgs e)
        {
            // Post-decrement shows the current value, then lowers it, so submission fires on the
            // tick that started at 1 second.
            lblCurTimer.Text = StringOper.SecToMinSec(CommonData.remainingTime--, 0);
            if (CommonData.remainingTime == 0)//考到最后时间 交卷
            {
                MessageBox.Show("答题时间已到，将要交卷。\r\n请注意先保存好您的文件，关闭文件后，再点确定！");
                // Stops the countdown before submitting.
                this.timer1.Enabled = false;
                JiaoJuan();
            }
        }

        /// <summary>
        /// 交卷
        /// </summary>
        public void JiaoJuan()
        {
            this.rTextQuestion.Visible = true;
            // The selection form does the scoring, so the score and report are read only after
            // this call returns.
            this.objfrmMain.JiaoJuan();
            this.timer1.Enabled = false;
            MessageBox.Show("您的成绩是：" + Math.Round(CommonData.curExamination.eLastScore, 2) + "\r\n您可以继续选题查看具体答题信息！");

            this.lblTmScore.Text = "成绩：" + CommonData.curExamination.eLastScore.ToString("0.##");
            // After submission, the countdown label is reused to show firstScore.
            this.lblCurTimer.Text = CommonData.firstScore.ToString("0.##");

            this.rTextQuestion.Visible = true;

            // The report, converted to RTF, replaces the hidden question area, which is now
            // visible.
            this.rTextQuestion.Rtf = Display.Report2Rtf(CommonData.curReport); 

        }


        #region IOperaExam 成员
        //更新当前答题
        public void showCurQues(int curId)
        {
            // Only the upper bound is checked; it catches menu items for operation questions the
            // paper doesn't have.
            if (curId >= CommonData.quesCount)
            {
                MessageBox.Show("没有这道题目！");
                return;
            }
            
            // Records the chosen index in shared CommonData before asking the selection form to
            // open it.
            CommonData.curQuesId = curId;

            objfrmMain.openOperation();

            foreach (Control item in this.splitContainer1.Panel1.Controls)
            {

                // button1 has no Tag and is skipped. The matching button turns green to mark it as
                // opened, as the label legend describes, and it is never reset.
                if (item is Button && item.Tag != null && item.Tag.ToString() == curId.ToString())
                {

                    ((Button)item).ForeColor = Color.FromArgb(0, 128, 0);
                }
            }

        }

        /// <summary>
        /// These interface members have empty bodies and do nothing on this form.
        /// </summary>
        public void SetSignQues(int curId)
        {
        }

        public void SetAlreadyQues(int curId)
        {
        }
        #endregion
    }
}
