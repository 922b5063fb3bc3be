/*
 * Shows the choice questions of the current paper one at a time, reading and writing the shared
 * CommonData state: the question list, the current index and the exam flags. The constructor
 * places the form and counts the leading run of choice questions. showCurQues redraws the question
 * stem into panChoiceContent and the options into panAnswerChoices through PrintChoice and
 * ExamPub.PrintPan. The checkbox and radio click handlers write the chosen letters back into the
 * question and notify the optional IOperaExam. Navigation buttons move CommonData.curQuesId within
 * 0..countChoice-1 and redraw; the other buttons toggle the analysis and the mark, score the
 * question or close the form.
 */
using System;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using ZalneVik.Models;
using ZalneVik.BLL;
using Common;

namespace ZalneVik
{
    public partial class FrmMChoice : Form
    {
        /// <summary>
        /// When no main form is given, closing the form shows this cover form again. Scoring also
        /// passes the updated unit user score to it.
        /// </summary>
        private FrmCover frmCover;
        /// <summary>
        /// When this is non-null, closing the form shows it instead of frmCover.
        /// </summary>
        private FrmMainExam objfrmMain;
        /// <summary>
        /// Optional; when it is non-null, every answer click calls its SetAlreadyQues with the
        /// current question index.
        /// </summary>
        private IOperaExam mfrmNomrmal;
        /// <summary>
        /// Also serves as the indent for option text: PrintChoice places the text at firstWord +
        /// opWith and the control opWith to the left of it.
        /// </summary>
        private int opWith=39; //单选多选选项的宽度
        private int lastQuesNo; //上次显示的题号
        /// <summary>
        /// Counts only the choice questions at the head of curPaperList, and bounds all navigation.
        /// </summary>
        private int countChoice; //选择题的题总数

        public FrmMChoice(FrmCover mfrmCover, FrmMainExam mfrmMain=null,IOperaExam mfrmNomrmal=null)
        {
            InitializeComponent();

            this.Icon = CommonData.appIcon;

            this.frmCover = mfrmCover;
            this.objfrmMain = mfrmMain;
            this.mfrmNomrmal = mfrmNomrmal;

            ExamPub objExamPub = new ExamPub();
            objExamPub.SetPrePosition(this);

            this.SetPosition();

            // CommonData.curQuesId is shared state, so any index left over from before is reset
            // and the first question is drawn.
            this.lastQuesNo = -1;
            CommonData.curQuesId = 0;
            showCurQues(CommonData.curQuesId);

            // 统计选择题的数量
            this.countChoice = CommonData.quesCount;
            // The count starts as all questions; at the first non-choice question it becomes that
            // index and i jumps past the end to stop the loop. Example: 10 questions with indexes
            // 0..5 choice and 6 non-choice gives countChoice 6, and choice questions after 6 are
            // not counted.
            for (int i = 0; i < CommonData.quesCount; i++)
            {
                if (!QuesClassManager.IsChoiceQues(((Question)CommonData.curPaperList[i]).qClass))
                {
                    this.countChoice = i;
                    i = CommonData.quesCount + 3;
                }
            }
        }
        /// <summary>
        /// 根据考试类型设置评分按钮是否可见
        /// </summary>
        private void SetPosition()
        {
            // The score button is shown only for examType.unit.
            if (CommonData.examType == examType.unit)
            {
                this.choiceBtnPing.Visible = true;
            }
            else
            {
                this.choiceBtnPing.Visible = false;
            }
        }
        private void FrmMChoice_Load(object sender, EventArgs e)
        {
        }
        /// <summary>
        /// Clears and rebuilds both panels for question curId and ignores negative ids; the title
        /// shows the 1-based number plus the question's class and number.
        /// </summary>
        public void showCurQues(int curId)
        {
            if (curId < 0) { return; }

            this.panChoiceContent.Controls.Clear();
            this.Text = "选择题" + " 第" + (curId + 1) + "题[" + CommonData.curPaperList[curId].qClass + "," + CommonData.curPaperList[curId].qNo + "]";

            // curRow is a running vertical offset that each PrintPan or PrintChoice call takes and
            // returns, so items stack below one another; idx keeps the height where the stem
            // ended.
            this.rTextChoice.Rtf = "";
            int firstWord = 0;
            int rowSpace = 28; //段落间距
            int rowWidth = rTextChoice.Width; //显示行宽
            int wordSp = 8;
            int curRow = 0;
            string procStr = CommonData.curPaperList[curId].qTitle;
            // For subjects whose specialPar is "37", every displayed text is passed through
            // Han2String first; the same check is repeated for each option.
            if (CommonData.curSubject.specialPar == "37")
            {
                procStr = Han2String(procStr);
            }
            curRow = ExamPub.PrintPan(procStr, this.panChoiceContent, firstWord, rowWidth, curRow,
                rowSpace, wordSp);
            int idx = curRow;

            this.panAnswerChoices.Controls.Clear();
            curRow = 0;
            string yourAnswer = CommonData.curPaperList[curId].uAnswer.ToString();
            if (QuesClassManager.IsChoiceQues(CommonData.curPaperList[curId].qClass))
            {
                procStr = CommonData.curPaperList[curId].choiceA;
                if (CommonData.curSubject.specialPar == "37")
                {
                    procStr = Han2String(procStr);
                }
                // Classes starting with "C" show only options A and B, with fixed texts in place
                // of choiceA and choiceB. Classes starting with "A" or "B" also get C and D; any
                // other choice class shows only A and B.
                if (CommonData.curPaperList[curId].qClass.Substring(0, 1) == "C")
                { procStr = "正确"; }
                // firstWord + opWith indents the option text so that the check control fits to its
                // left.
                curRow = PrintChoice(yourAnswer, procStr, "A", CommonData.curPaperList[curId].qClass, firstWord + this.opWith, rowWidth,
                    curRow, rowSpace, wordSp);

                procStr = CommonData.curPaperList[curId].choiceB;
                if (CommonData.curSubject.specialPar == "37")
                {
                    procStr = Han2String(procStr);
                }
                if (CommonData.curPaperList[curId].qClass.Substring(0, 1) == "C")
                { procStr = "错误"; }
                curRow = PrintChoice(yourAnswer, procStr, "B", CommonData.curPaperList[curId].qClass, firstWord + this.opWith, rowWidth,
                    curRow, rowSpace, wordSp);

                if (CommonData.curPaperList[curId].qClass.Substring(0, 1) == "A" ||
                    CommonData.curPaperList[curId].qClass.Substring(0, 1) == "B")
                {
                    procStr = CommonData.curPaperList[curId].choiceC;
                    if (CommonData.curSubject.specialPar == "37")
                    {
                        procStr = Han2String(procStr);
                    }
                    curRow = PrintChoice(yourAnswer, procStr, "C", CommonData.curPaperList[curId].qClass, firstWord + this.opWith, rowWidth,
                        curRow, rowSpace, wordSp);

                    procStr = CommonData.curPaperList[curId].choiceD;
                    if (CommonData.curSubject.specialPar == "37")
                    {
                        procStr = Han2String(procStr);
                    }
                    curRow = PrintChoice(yourAnswer, procStr, "D", CommonData.curPaperList[curId].qClass, firstWord + this.opWith, rowWidth,
                        curRow, rowSpace, wordSp);
                }
            }
            //解析
            if (CommonData.isJiaoJuan || CommonData.isJieXi)
            {
                // After submission (isJiaoJuan) or while the answer display is toggled on
                // (isJieXi), the standard answer, uErrInfo and the analysis are joined with ◎
                // separators below the options.
                procStr = "◎【解析】本题参考答案：" + CommonData.curPaperList[curId].qStAnswer + "◎" +
                    CommonData.curPaperList[curId].uErrInfo + "◎" + CommonData.curPaperList[curId].qAnalysis;
                curRow = ExamPub.PrintPan(procStr, this.panAnswerChoices, firstWord, rowWidth, curRow,
                    rowSpace, wordSp);
            }
            // When the option panel's Tag contains "link" (in any case), that panel is moved into
            // the content panel 19 pixels below the stem and sized to its rows plus 10, so stem
            // and options scroll together.
            if (this.panAnswerChoices.Tag.ToString().ToLower().IndexOf("link") >= 0)
            {
                this.panAnswerChoices.Left = 0;
                this.panAnswerChoices.Top = idx + 19;
                this.panAnswerChoices.Height = curRow + 10;
                this.panChoiceContent.Controls.Add(this.panAnswerChoices);
            }

            // Enables the buttons from CommonData.curQuesId rather than curId; every caller here
            // passes curQuesId, so the two match.
            if (CommonData.curQuesId == this.countChoice - 1)
            {
                this.choiceBtnNext.Enabled = false;
                this.choiceBtnLast.Enabled = false;
            }
            else
            {
                this.choiceBtnNext.Enabled = true;
                this.choiceBtnLast.Enabled = true;
            }

            if (CommonData.curQuesId == 0)
            {
                this.choiceBtnPre.Enabled = false;
                this.choiceBtnFirst.Enabled = false;
            }
            else
            {
                this.choiceBtnPre.Enabled = true;
                this.choiceBtnFirst.Enabled = true;
            }

            this.lastQuesNo = CommonData.curQuesId;

            // Adds the marked suffix to the title that was rebuilt above, so it appears at most
            // once.
            if (CommonData.curPaperList[CommonData.curQuesId].uSign)
            {
                this.choiceBtnSign.Text = "已标记";
                this.Text += "【已标记】";
            }
            else
            {
                this.choiceBtnSign.Text = "标记本题";
            }
        }
        /// <summary>
        /// 在指定区域，给出指定的选项
        /// </summary>
        /// <param name="ksda">考生答案</param>
        /// <param name="souStr0">要填充的选项内容</param>
        /// <param name="abcd">ABCD  AB  AC  BC</param>
        /// <param name="cClass">多选 B，其他为单选</param>
        /// <param name="firstWord">第一个字的位置</param>
        /// <param name="rowWidth">每行的宽度</param>
        /// <param name="curRow">当前行</param>
        /// <param name="rowSpace">行间距</param>
        /// <param name="wordSpace">字间距</param>
        /// <returns></returns>
        private int PrintChoice(string ksda, string souStr0, string abcd, string cClass, int firstWord, int rowWidth,
            int curRow, int rowSpace, int wordSpace)
        {
            // A null option text becomes empty and " _" collapses to "_" before printing. Class
            // "B" gets a CheckBox and every other class a RadioButton. Either control is checked
            // when ksda contains the letter, e.g. ksda "ACD" checks A, C and D.
            string souStr = (souStr0 ?? "").Replace(" _", "_");
            if (cClass.Substring(0, 1) == "B")
            {
                CheckBox chDaXuan;
                chDaXuan = new CheckBox();

                if (ksda.IndexOf(abcd) >= 0)
                {
                    chDaXuan.Checked = true;
                }
                else
                {
                    chDaXuan.Checked = false;
                }
                chDaXuan.Text = abcd + ".";
                chDaXuan.Tag = abcd;
                // This puts the control at the column just left of the text; Top sits 4 pixels
                // above the row so it lines up with the text's first line.
                chDaXuan.Left = firstWord - opWith;
                chDaXuan.Top = curRow - 4;
                chDaXuan.Width = opWith;
                chDaXuan.Click += new EventHandler(checkBox_Click);
                // After submission, a box whose letter is in the standard answer gets
                // lblHideRight's ForeColor as its background, and a checked box whose letter is
                // not gets lblHideRight's BackColor. That hidden label only holds the two colours;
                // unchecked wrong options keep the default.
                if (CommonData.isJiaoJuan)
                {
                    if (CommonData.curPaperList[CommonData.curQuesId].qStAnswer.IndexOf(chDaXuan.Tag.ToString()) >= 0)
                    { chDaXuan.BackColor = this.lblHideRight.ForeColor; }
                    if (CommonData.curPaperList[CommonData.curQuesId].qStAnswer.IndexOf(chDaXuan.Tag.ToString()) < 0
                        && chDaXuan.Checked)
                    { chDaXuan.BackColor = this.lblHideRight.BackColor; }
                }
                this.panAnswerChoices.Controls.Add(chDaXuan);
            }
            else
            {
                RadioButton rbDaXuan;
                rbDaXuan = new RadioButton();

                if (ksda.IndexOf(abcd) >= 0)
                {
                    rbDaXuan.Checked = true;
                }
                else
                {
                    rbDaXuan.Checked = false;
                }
                rbDaXuan.Text = abcd + ".";
                rbDaXuan.Tag = abcd;
                rbDaXuan.Left = firstWord - opWith;
                rbDaXuan.Top = curRow - 4;
                rbDaXuan.Width = opWith;
                rbDaXuan.Click += new EventHandler(radioButton_Click);
                if (CommonData.isJiaoJuan)
                {
                    // For single choice, the whole standard answer string is compared with the
                    // letter instead of searched.
                    if (rbDaXuan.Tag.ToString() == CommonData.curPaperList[CommonData.curQuesId].qStAnswer)
                    { rbDaXuan.BackColor = this.lblHideRight.ForeColor; }
                    if (rbDaXuan.Tag.ToString() != CommonData.curPaperList[CommonData.curQuesId].qStAnswer
                        && rbDaXuan.Checked)
                    { rbDaXuan.BackColor = this.lblHideRight.BackColor; }
                }
                this.panAnswerChoices.Controls.Add(rbDaXuan);
            }
            // The option text is printed from the same curRow as the control, and the row after it
            // is returned for the next option.
            curRow = ExamPub.PrintPan(souStr, this.panAnswerChoices, firstWord, rowWidth, curRow,
                rowSpace, wordSpace);   //将选择项内容显示出来
            return curRow;
        }

        private void checkBox_Click(object sender, EventArgs e)
        {
            // Rebuilds the answer from every checked box in the order the controls were added,
            // which is A to D, e.g. A and C checked gives "AC". Unchecking all boxes stores ""
            // while uState still becomes 1.
            string yourAnswer = "";
            foreach (Control ctl in this.panAnswerChoices.Controls)
            {
                if (ctl is CheckBox)
                {
                    CheckBox chDaXuan = (CheckBox)ctl;
                    if (chDaXuan.Checked)
                    {
                        yourAnswer += chDaXuan.Tag;
                    }
                }
            }
            CommonData.curPaperList[CommonData.curQuesId].uAnswer = yourAnswer;
            CommonData.curPaperList[CommonData.curQuesId].uState = 1;
            if (this.mfrmNomrmal != null)
            {
                this.mfrmNomrmal.SetAlreadyQues(CommonData.curQuesId);
            }
        }

        private void radioButton_Click(object sender, EventArgs e)
        {
            // WinForms radio buttons that share a container uncheck each other, so the clicked
            // letter alone is the answer.
            string yourAnswer = ((RadioButton)sender).Tag.ToString().Trim();
            CommonData.curPaperList[CommonData.curQuesId].uAnswer = yourAnswer;
            CommonData.curPaperList[CommonData.curQuesId].uState = 1;
            if (this.mfrmNomrmal != null)
            {
                this.mfrmNomrmal.SetAlreadyQues(CommonData.curQuesId);
            }
        }
        /// <summary>
        /// 显示上一题
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void choiceBtnPre_Click(object sender, EventArgs e)
        {
            CommonData.curQuesId--;
            // Clamps at the first question, although the Pre button is already disabled there.
            if (CommonData.curQuesId < 0) { CommonData.curQuesId = 0; }
            showCurQues(CommonData.curQuesId);
        }

        private void choiceBtnFirst_Click(object sender, EventArgs e)
        {
            CommonData.curQuesId = 0;
            this.showCurQues(CommonData.curQuesId);
        }

        //显示下一题
        private void choiceBtnNext_Click(object sender, EventArgs e)
        {
            CommonData.curQuesId++;
            // Clamps at the last choice question, so non-choice questions further on are never
            // reached from here.
            if (CommonData.curQuesId >= this.countChoice)
            {
                CommonData.curQuesId = this.countChoice - 1;
            }
            showCurQues(CommonData.curQuesId);
        }

        private void choiceBtnLast_Click(object sender, EventArgs e)
        {
            // If countChoice is 0 this sets -1, and showCurQues then returns without drawing.
            CommonData.curQuesId = this.countChoice - 1;
            this.showCurQues(CommonData.curQuesId);
        }

        private void choiceBtnStatus_Click(object sender, EventArgs e)
        {
            FrmMSelectQues frm = new FrmMSelectQues(this.countChoice);
            frm.ShowDialog();
            // Redraws CommonData.curQuesId after the modal dialog closes, so any index change made
            // there is shown.
            this.showCurQues(CommonData.curQuesId);
        }

        private void choiceBtnClose_Click(object sender, EventArgs e)
        {
            if (objfrmMain == null)
            {
                frmCover.Show();
            }
            else
            {
                objfrmMain.Show();
            }
            this.Close();
        }

        private void choiceBtnPing_Click(object sender, EventArgs e)
        {
            // Hides this form while the modal FrmPing runs, then shows the last score rounded to
            // two places (7.456 becomes 7.46). It then saves and submits the score, updates the
            // cover and redraws the question.
            this.Visible = false;
            FrmPing frm = new FrmPing(this);
            frm.ShowDialog();
            MessageBox.Show("您当前题的成绩是：" + Math.Round(CommonData.curExamination.eLastScore, 2));
            //显示得分、扣分评语
            this.rTextChoice.Rtf = Display.InitRTFTitle(CommonData.curPaperList[CommonData.curQuesId], CommonData.isJiaoJuan, CommonData.isJieXi);
            new ExamPub().SaveScore();
            new ExamPub().SubmitScore();
            frmCover.SetUnitUserScore(CommonData.curUserScore);
            this.showCurQues(CommonData.curQuesId);
        }

        private void choiceBtnAnswer_Click(object sender, EventArgs e)
        {
            // Flipping the shared flag before redrawing makes showCurQues add or drop the analysis
            // block; the button text follows the new state.
            CommonData.isJieXi = !CommonData.isJieXi;
            this.showCurQues(CommonData.curQuesId);
            if (CommonData.isJieXi)
            {
                this.choiceBtnAnswer.Text = "隐藏答案";
            }
            else
            {
                this.choiceBtnAnswer.Text = "显示答案";
            }
        }

        private void choiceBtnSign_Click(object sender, EventArgs e)
        {
            // Toggles the mark, then strips the suffix from the title before adding it again, so
            // the title never carries it twice. The new state is saved through SignQuesManager.
            CommonData.curPaperList[CommonData.curQuesId].uSign = !CommonData.curPaperList[CommonData.curQuesId].uSign;

            this.Text = this.Text.Replace("【已标记】", "");
            if (CommonData.curPaperList[CommonData.curQuesId].uSign)
            {
                this.choiceBtnSign.Text = "已标记";
                this.Text += "【已标记】";
            }
            else
            {
                this.choiceBtnSign.Text = "标记本题";
            }
            SignQuesManager.SaveSignByClass(CommonData.curPaperList[CommonData.curQuesId]);
        }
        /// <summary>
        /// 汉字转编码字符串
        /// </summary>
        /// <param name="str"></param>
        /// <returns></returns>
        private static string Han2String(string str)
        {
            // Returns "" on empty input. The first character's numeric value modulo 100 is a key.
            // Each following character, up to the first "阿", has 101 times the key subtracted from
            // its value and is converted to hex. The joined hex is then turned into bytes and
            // decoded with Encoding.Default.
            StringBuilder ret = new StringBuilder();

            if (str.Length < 1)
            {
                return "";
            }
            string curStr;
            int cVal = 0;
            cVal = StringOper.ObjectToInt(StringByte.EnToHan(-1, str.Substring(0, 1))) % 100;
            for (int i = 1; i < str.Length; i++)
            {
                if (str.Substring(i, 1) == "阿")
                {
                    break;
                }
                curStr = StringByte.ZXInt2Hex(StringOper.ObjectToInt(StringByte.EnToHan(-1, str.Substring(i, 1))) - 101 * cVal);
                ret.Append(curStr);
            }
            byte[] b = StringByte.str2HexByte(ret.ToString());
            return Encoding.Default.GetString(b);
        }
    }
}
