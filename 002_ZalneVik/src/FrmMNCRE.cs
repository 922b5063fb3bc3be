/*
 * Shows one exam paper's operation part: a top strip of section buttons and a read-only text pane
 * for the chosen question. The constructor counts the leading multiple-choice questions in
 * CommonData.curPaperList, adds one button per later question, and opens on the choice-test
 * instructions. Every handler works through the shared CommonData.curQuesId, and btnKsPath's text
 * records the pane's mode: "开始作答" while instructions show, "考生文件夹" once an operation question is
 * open. After hand-in, SetPrintBtnAndExamData rewrites the buttons with scores. Closing only hides
 * the form, so it can be shown again.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using ZalneVik.BLL;
using Common;
using ZalneVik.Models;

namespace ZalneVik
{
    public partial class FrmMNCREOper : Form
    {
        /// <summary>
        /// Main window whose show button is relabelled on close; null when built through the
        /// FrmMNChoice constructor.
        /// </summary>
        private readonly FrmMNCREMain objfrmNcre;
        /// <summary>
        /// 选择题部分（FrmLogPre传入，只在点“开始作答”时显示）
        /// </summary>
        private readonly FrmMNChoice objFrmChoice;
        public FrmMNcrePrompt objfrmPromp;
        /// <summary>
        /// Number of leading choice questions, which is also the paper index of the first operation
        /// question; set by SetNormalData and reused when summing the choice score.
        /// </summary>
        private int countChoice = 0;

        public FrmMNCREOper(FrmMNCREMain objfrmNcre, FrmMNcrePrompt objfrmPromp = null)
        {
            InitializeComponent();
            Icon = CommonData.appIcon;
            this.objfrmNcre = objfrmNcre;
            this.objfrmPromp = objfrmPromp;
            if (objfrmPromp == null)
            {
                // This assigns the parameter, not the field, so the field stays null until
                // btnAnsTxt_Click creates the window.
                objfrmPromp = new FrmMNcrePrompt(this);
            }
            SetNormalData();
            startChoice();
        }

        /// <summary>
        /// 考试时由FrmLogPre创建，FrmMNCREMain负责显示
        /// </summary>
        /// <param name="objFrmChoice">选择题部分窗口</param>
        public FrmMNCREOper(FrmMNChoice objFrmChoice) : this((FrmMNCREMain)null)
        {
            // Runs after the chained constructor, so the buttons and instruction text already
            // exist; objfrmNcre and objfrmPromp stay null on this path.
            this.objFrmChoice = objFrmChoice;
        }

        private void SetNormalData()
        {
            Text = CommonData.curSubject.subject + "【" + CommonData.curExamination.eName + "】";
            splitContainer1.Panel2.BackgroundImage = new Bitmap((CommonData.dataPath + @"img\930000.jpg").Replace('\\', System.IO.Path.DirectorySeparatorChar));
            // Starts at quesCount so that a paper made only of choice questions yields no extra
            // buttons.
            countChoice = CommonData.quesCount;
            for (int i = 0; i < CommonData.quesCount; i++)
            {
                if (!QuesClassManager.IsChoiceQues(((Question)CommonData.curPaperList[i]).qClass))
                {
                    countChoice = i;
                    // Pushes i past the bound to leave the loop at the first non-choice question;
                    // e.g. with five questions where the first three are choice, countChoice
                    // becomes 3.
                    i = CommonData.quesCount + 3;
                }
            }
            int countBtn = CommonData.quesCount - countChoice;
            if (countBtn <= 0) return;
            for (int i = 0; i < countBtn; i++)
            {
                var sbtnQues = new Button();
                sbtnQues.Size = btnChoice.Size;
                // Buttons go side by side to the right of btnChoice; with btnChoice at Left 9 and
                // Width 100, the first lands at 113 and the second at 213.
                sbtnQues.Location = new Point(btnChoice.Left + ((i + 1) * btnChoice.Width) + 4, btnChoice.Top);
                sbtnQues.Font = btnChoice.Font;
                sbtnQues.Text = QuesClassManager.GetQuesClassInfoByClass(((Question)CommonData.curPaperList[i + countChoice]).qClass).qCName;
                // The icon file is numbered by button position, not paper index, and a missing
                // file leaves the button without an image.
                string strPath = CommonData.dataPath + @"img\620" + "00" + (i + 1) + ".png";
                if (System.IO.File.Exists(strPath))
                    sbtnQues.Image = new Bitmap(strPath.Replace('\\', System.IO.Path.DirectorySeparatorChar));
                sbtnQues.TextAlign = btnChoice.TextAlign;
                sbtnQues.TextImageRelation = btnChoice.TextImageRelation;
                sbtnQues.UseVisualStyleBackColor = btnChoice.UseVisualStyleBackColor;
                // The tag stores the absolute paper index (3 and 4 in the example above), which
                // btnQues_Click and SetPrintBtnAndExamData read back.
                sbtnQues.Tag = (i + countChoice).ToString();
                sbtnQues.FlatStyle = btnChoice.FlatStyle;
                sbtnQues.FlatAppearance.BorderSize = btnChoice.FlatAppearance.BorderSize;
                sbtnQues.ForeColor = btnChoice.ForeColor;
                sbtnQues.BackColor = btnChoice.BackColor;
                sbtnQues.Click += btnQues_Click;
                splitContainer1.Panel1.Controls.Add(sbtnQues);
            }
        }

        private void btnKsPath_Click(object sender, EventArgs e)
        {
            // The button's text selects its action, so startChoice and btnQues_Click must keep the
            // text in step with what the pane shows.
            if (btnKsPath.Text == "开始作答")
            {
                // 考试时作答传入的FrmMNChoice
                if (objFrmChoice != null) { objFrmChoice.ShowDialog(); return; }
                var objfrmChoice = new FrmMNcreChoice();
                objfrmChoice.ShowDialog();
            }
            else
            {
                string examPath = CommonData.userTruePath;
                // A missing folder does nothing, with no message.
                if (System.IO.Directory.Exists(examPath)) FileSystemOperation.StartOrLog("openPath", "Explorer.exe", examPath);
            }
        }

        private void btnChoice_Click(object sender, EventArgs e)
        {
            startChoice();
        }

        private void startChoice()
        {
            var sb = new System.Text.StringBuilder();
            sb.Append("请在上方点击【开始作答】按钮，启动选择题测试程序，按照题目上的内容进行答题。\r\n\r\n");
            sb.Append("作答选择题时键盘被封锁，使用键盘无效，考生须使用鼠标作答。\r\n");
            sb.Append("选择题部分只能进入一次，退出后不能再次进入。\r\n");
            sb.Append("选择题部分不单独计时。\r\n");
            sb.Append("\r\n");
            sb.Append("上面的内容请多阅读几次，正式考试就是这个规定。不认识的字可以查一下字典，以确保您已经理解。\r\n");

            rTextQuestion.Text = sb.ToString();
            btnKsPath.Text = "开始作答";
            // Resets the current question to the first paper entry, so the video and score
            // handlers then work on question 0.
            CommonData.curQuesId = 0;
        }

        private void btnQues_Click(object sender, EventArgs e)
        {
            CommonData.curQuesId = Convert.ToInt16(((Button)sender).Tag);
            // Merely opening an operation question marks it as answered.
            CommonData.curPaperList[CommonData.curQuesId].uState = 1;   //打开操作题即算作答（同FrmMainExam、FrmMOpertion）
            btnKsPath.Text = "考生文件夹";
            rTextQuestion.Rtf = Display.InitRTFTitle(CommonData.curPaperList[CommonData.curQuesId],
                CommonData.isJiaoJuan, CommonData.isJieXi);
            if (objfrmPromp != null)
            {
                string strAns = ((Question)CommonData.curPaperList[CommonData.curQuesId]).qAnalysis;
                strAns = strAns.Trim();
                // The analysis uses '◎' as a line separator; the remaining separators become line
                // breaks for the prompt window.
                strAns = StringOper.DelRightChar(strAns, '◎');
                strAns = strAns.Replace("◎", "\r\n");
                objfrmPromp.richTextBox1.Text = strAns;
            }
        }

        /// <summary>
        /// 交卷后（FrmMNCREMain.JiaoJuan）：各部分按钮显示得分，颜色同答题卡；当前操作题重新显示评分信息和解析
        /// </summary>
        public void SetPrintBtnAndExamData()
        {
            float choiceScore = 0;
            // Relies on countChoice from SetNormalData; the choice questions are scored as one
            // total.
            for (int i = 0; i < countChoice; i++) choiceScore += CommonData.curPaperList[i].uScore;
            btnChoice.Text = "选择题 " + choiceScore.ToString("0.##") + "分";
            foreach (Control ctl in splitContainer1.Panel1.Controls)
            {
                // Skips btnChoice and any non-button control, so only the generated question
                // buttons, whose tags are paper indexes, are converted.
                if (ctl == btnChoice || !(ctl is Button)) continue;
                CurPaper curQues = CommonData.curPaperList[Convert.ToInt16(ctl.Tag)];
                ctl.Text = QuesClassManager.GetQuesClassInfoByClass(curQues.qClass).qCName + " " + curQues.uScore.ToString("0.##") + "分";
                // Full marks get the right colour, zero the wrong colour, anything between the
                // half colour; a question worth 0 scoring 0 matches the first test and shows as
                // right.
                if (curQues.uScore == curQues.qScore) ctl.ForeColor = CommonData.emSysColor.rightColor;
                else if (curQues.uScore == 0) ctl.ForeColor = CommonData.emSysColor.wrongColor;
                else ctl.ForeColor = CommonData.emSysColor.rightHalfColor;
            }
            // The pane is redrawn only when an operation question is open; while the choice
            // instructions show, they are left in place.
            if (btnKsPath.Text == "考生文件夹")
                rTextQuestion.Rtf = Display.InitRTFTitle(CommonData.curPaperList[CommonData.curQuesId], CommonData.isJiaoJuan, CommonData.isJieXi);
        }

        private void btnVideo_Click(object sender, EventArgs e)
        {
            string strMsg = "本题较易，没有视频演示。请点关闭按钮。\r\n操作方法可以参考手把手教。";
            string strTitle = "没有视频演示";
            var curQues = CommonData.curPaperList[CommonData.curQuesId];
            try
            {
                string strId = ((Question)curQues).qId + "02";
                // The appended suffix gives six characters only when the question id has exactly
                // four.
                if (strId.Length == 6)
                {
                    string zipFile = CommonData.dataPath + "zxrditdata\\" + strId + ".rar";
                    string tagPath = Application.StartupPath + "\\" + strId + ".exe";

                    if (System.IO.File.Exists(zipFile) || System.IO.File.Exists(tagPath))
                    {
                        // An archive, when present, overwrites the executable of the same id in
                        // the startup folder before that file is launched.
                        if (System.IO.File.Exists(zipFile)) System.IO.File.Copy(zipFile, tagPath, true);
                        System.Diagnostics.Process.Start(tagPath);
                    }
                    else
                    {
                        tagPath = Application.StartupPath + "\\" + "videoFile.txt";
                        zipFile = FileSystemOperation.ReadSingleFile(tagPath, "GB2312");
                        // A "setup" marker, compared case-insensitively, means no download is
                        // attempted.
                        if (zipFile.ToLower() == "setup")
                        {
                            MessageBox.Show(strMsg, strTitle, MessageBoxButtons.OK);
                        }
                        else
                        {
                            var webDown = new WebDown();
                            webDown.downVideo("视频演示");
                        }
                    }
                }
                else
                {
                    MessageBox.Show(strMsg, strTitle, MessageBoxButtons.OK);
                }
            }
            catch (Exception)
            {
                // Any failure in copying, starting, reading or downloading ends in this message,
                // its title suffixed with "er".
                MessageBox.Show(strMsg, strTitle + "er", MessageBoxButtons.OK);
            }
        }

        private void btnAnsTxt_Click(object sender, EventArgs e)
        {
            // The prompt window is created only when first needed and is then reused.
            if (objfrmPromp == null)objfrmPromp = new FrmMNcrePrompt(this);
            objfrmPromp.Show();
        }

        private void FrmMNCRE_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (objfrmNcre != null) objfrmNcre.btnShowQues.Text = "显示试题";
            if (objfrmPromp != null) objfrmPromp.Close();
            // Cancelling the close keeps the form and its generated buttons alive; Hide lets the
            // owner show it again later.
            e.Cancel = true;
            Hide();
        }
    } //class
} //namespace
