/*
 * Shows the leading run of choice questions in the shared paper list one at a time, with an answer
 * card of numbered buttons, and writes the candidate's picks back into CommonData.curPaperList.
 * The constructor fills the header and counts the choice questions. LoadCardAndQuesInThisFrm then
 * builds one card button and one question panel per question. showCurQues shows one panel and
 * keeps CommonData.curQuesId, the navigation buttons and the card highlight in step. Option clicks
 * write uAnswer, mark the question answered and refresh through showCurQues; submission hands over
 * to a scoring dialog and, on return, rebuilds every panel so colours, error details and analysis
 * appear.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

using Common;
using ZalneVik.Models;
using ZalneVik.BLL;
using ZalneVik.BLL.TDAL;

namespace ZalneVik
{
    public partial class FrmMNChoice : Form, IFrmOperaExam
    {
        /// <summary>
        /// Width of each option's radio button or check box. Options are printed at firstWord +
        /// opWith, and PrintChoice places the control back at firstWord, so the option text starts
        /// just right of the control.
        /// </summary>
        private int opWith = 39;
        /// <summary>
        /// Set by SetNormalData and used as the length of quesPan and btnSmallA; every index this
        /// form uses is bounded by it.
        /// </summary>
        private int countChoice = 0;     //本部分的选择题总数

        /// <summary>
        /// Mouse position, in the pressed label's coordinates, where a window drag started; shared
        /// by the two labels that act as a title bar.
        /// </summary>
        private Point downPoint;
        /// <summary>
        /// One panel and one card button per question, both indexed 0..countChoice-1 and replaced
        /// together by LoadCardAndQuesInThisFrm.
        /// </summary>
        private FlowLayoutPanel[] quesPan;
        private Button[] btnSmallA;

        /// <summary>
        /// Passed on to ExamPub.AskClosing and FrmPing; it is null when the form is created without
        /// one.
        /// </summary>
        FrmCover objFrmCover;
        /// <summary>
        /// 上一题题号
        /// </summary>
        private int lastQuesNo;

        //构造函数
        public FrmMNChoice(FrmCover fCover = null)
        {
            InitializeComponent();
            this.Icon = CommonData.appIcon;
            //界面参数初始化
            objFrmCover = fCover;
            // -1 means no card button is highlighted yet, so the first showCurQues has no old
            // border to reset.
            lastQuesNo = -1;
            // SetNormalData must run first because it sets countChoice, which sizes the arrays
            // filled next and bounds showCurQues. With no choice questions countChoice is 0, and
            // showCurQues(0) returns at once.
            SetNormalData();

            LoadCardAndQuesInThisFrm();
            showCurQues(0);     //显示第1题
            //考试状态下不显示交卷按钮,并启动倒计时，交卷时改写状态
            if (CommonData.examType != examType.unit)
            {
                btnCtrlJiaoJuan.Visible = false;
                timer1.Enabled = true;
            }
        }

        /// <summary>
        /// 放置常规数据
        /// </summary>
        private void SetNormalData()
        {
            lblStuName.Text = CommonData.curUser.userName;
            lblStuKsNo.Text = CommonData.curUser.userNo;
            lblCaption.Text = CommonData.curSubject.subject + "-【" + CommonData.ksExamName + "】";

            // Stacks the button bar and content panel under the top bar and stretches the content
            // panel down to the card panel. With the designer sizes (form 1024x600, top bar 38,
            // button bar 40, card 96), the content panel sits at y=78 and is 600-78-96 = 426 high.
            panControlBtn.Width = this.Width;
            panChContent.Width = this.Width;
            panControlBtn.Location = new Point(0, panCNTop.Height);
            panChContent.Location = new Point(0, panCNTop.Height + panControlBtn.Height);
            panChContent.Height = this.Height - panChContent.Top - panChCard.Height;

            btnHelp.Text = "";
            btnCtrlCard.Text = "";

            // An exception while loading any image skips the images after it and is swallowed, so
            // the form still opens with its designer look.
            try
            {
                manLogo1.Image = new Bitmap((Application.StartupPath + "\\zxrddata\\img\\670001.jpg").Replace('\\', System.IO.Path.DirectorySeparatorChar));
                picUser.Image = new Bitmap((Application.StartupPath + "\\zxrddata\\img\\680000.jpg").Replace('\\', System.IO.Path.DirectorySeparatorChar));
                btnCtrlCard.Image = new Bitmap((Application.StartupPath + "\\zxrddata\\img\\680001.jpg").Replace('\\', System.IO.Path.DirectorySeparatorChar));  //答题卡按钮
                btnHelp.Image = new Bitmap((Application.StartupPath + "\\zxrddata\\img\\680003.jpg").Replace('\\', System.IO.Path.DirectorySeparatorChar));      //
                btnCtrlPrevious.Image = new Bitmap((Application.StartupPath + "\\zxrddata\\img\\681001.jpg").Replace('\\', System.IO.Path.DirectorySeparatorChar));  //上一题
                btnCtrlNext.Image = new Bitmap((Application.StartupPath + "\\zxrddata\\img\\681002.jpg").Replace('\\', System.IO.Path.DirectorySeparatorChar));    //下一题
                //字母背景
                btnCurNo.Image = new Bitmap(new ConfigFile().getQNoBackImg(0).Replace('\\', System.IO.Path.DirectorySeparatorChar));
            }
            catch
            {
            }

            //找到本部分的选择题总数（上几部分要加上选择题数）
            countChoice = CommonData.quesCount;
            // Stops at the first question whose class is not a choice class: countChoice becomes
            // that index and i is pushed past the end to leave the loop. For classes A, A, B and
            // then a non-choice class, countChoice is 3; if all quesCount questions are choice
            // questions, it stays quesCount.
            for (int i = 0; i < CommonData.quesCount; i++)
            {
                if (!QuesClassManager.IsChoiceQues(CommonData.curPaperList[i].qClass))
                {
                    countChoice = i;
                    i = CommonData.quesCount + 3;
                }
            }
        }
        /// <summary>
        /// 给本窗口加载答题卡和各个题
        /// </summary>
        public void LoadCardAndQuesInThisFrm()
        {
            int left, top;
            int userW = 34;
            int userH = 30;
            int itemLeft = 43;
            int itemTop = 45;
            int lenCount = panChCard.Width / itemLeft - 2;

            //题目区宽度
            int quesContWidth = flowMainPanel.Width - 25;
            //创建数组
            quesPan = new FlowLayoutPanel[countChoice];
            // Both containers are cleared and both arrays replaced, so the method can run again,
            // as JiaoJuan does after submission, to rebuild every panel under the current flags.
            btnSmallA = new Button[countChoice];
            panChCard.Controls.Clear();
            flowMainPanel.Controls.Clear();

            // curQuesId is set to each index while that question is built and restored afterwards,
            // so the shared current index is the same after the call as before it.
            int tmpQuesId = CommonData.curQuesId;  //保护
            for (int i = 0; i < countChoice; i++)
            {
                //答题卡
                Button tmpBtn = new Button();
                tmpBtn.Size = new Size(userW, userH);
                tmpBtn.Padding = new Padding(0);
                tmpBtn.Margin = new Padding(10, 5, 0, 5);
                // btnQues_Click reads this index back to open the question.
                tmpBtn.Tag = i;
                tmpBtn.FlatStyle = FlatStyle.Flat;
                tmpBtn.FlatAppearance.BorderSize = 0;
                tmpBtn = ExamPub.SetButtonStyle(tmpBtn, i);
                tmpBtn.Text = (i + 1).ToString();
                tmpBtn.TextAlign = ContentAlignment.MiddleCenter;
                tmpBtn.ImageAlign = ContentAlignment.MiddleCenter;
                tmpBtn.TextImageRelation = TextImageRelation.Overlay;
                tmpBtn.Image = new Bitmap(new ConfigFile().getQNoBackImg(0).Replace('\\', System.IO.Path.DirectorySeparatorChar));  //答题卡背景用统一的底色
                left = userW + (i % lenCount) * itemLeft;
                top = 10 + (i / lenCount) * itemTop;
                tmpBtn.Location = new Point(left, top);
                tmpBtn.Font = new System.Drawing.Font("Microsoft Yahei", tmpBtn.Font.Size, System.Drawing.FontStyle.Bold);
                tmpBtn.AutoSize = false;
                tmpBtn.Click += new EventHandler(btnQues_Click);
                btnSmallA[i] = tmpBtn;
                panChCard.Controls.Add(btnSmallA[i]);
                //每个题
                CommonData.curQuesId = i;
                // Panels start hidden; showCurQues shows one at a time.
                quesPan[i] = printQuesPan(i, quesContWidth);
                quesPan[i].Visible = false;
                flowMainPanel.Controls.Add(quesPan[i]);
            }
            CommonData.curQuesId = tmpQuesId;
        }

        /// <summary>
        /// 打印题目区域
        /// </summary>
        /// <param name="curId">当前的题号</param>
        /// <param name="quesContWidth">可以显示题目部分的宽度</param>
        /// <returns></returns>
        private FlowLayoutPanel printQuesPan(int curId, int quesContWidth)
        {
            //定义
            FlowLayoutPanel flowChoice = new FlowLayoutPanel();
            // The question is laid out on an inner Panel held by a FlowLayoutPanel, and both end
            // with the height the printing reached.
            flowChoice.Width = quesContWidth;
            flowChoice.Font = flowMainPanel.Font;
            flowChoice.Controls.Clear();

            Panel panChoice = new Panel();
            panChoice.AutoScroll = true;
            panChoice.Visible = true;
            panChoice.Width = flowChoice.Width;
            panChoice.Font = flowChoice.Font;

            // ==============以下是打印题目==============
            int firstWord = 2;
            int rowHeight = 28;
            int rowWidth = flowChoice.Width - 20 - firstWord;
            int rowSpace = 8;
            // curRowH is the running y position: each ExamPub.PrintPan or PrintChoice call prints
            // from it and returns the y where the next text starts.
            int curRowH = 5;
            //题干
            string souStr = "[" + (curId + 1).ToString() + "] " + CommonData.curPaperList[curId].qTitle;
            curRowH = ExamPub.PrintPan(souStr, panChoice, firstWord, rowWidth, curRowH, rowHeight, rowSpace, 0);
            //ABCD题干
            firstWord = 10;//ABCD题干缩进一段
            rowWidth = panChoice.Width - 20 - firstWord;
            string subAnswer = CommonData.curPaperList[curId].uAnswer.ToString();
            souStr = CommonData.curPaperList[curId].choiceA;
            // True/false questions (class starting with C) show fixed texts for A and B. Only
            // classes starting with A or B get options C and D; any other class shows just A and
            // B.
            if (CommonData.curPaperList[curId].qClass.Substring(0, 1) == "C") souStr = "正确";
            // Controls and text start at firstWord + opWith = 10 + 39 = 49. rowHeight and rowSpace
            // travel in PrintChoice's rowSpace and wordSpace parameters and reach PrintPan in the
            // same positions as for the title, so options use the same line metrics.
            curRowH = PrintChoice(subAnswer, souStr, "A", CommonData.curPaperList[curId].qClass, firstWord + opWith, rowWidth, curRowH, rowHeight, rowSpace, curId, panChoice);
            souStr = CommonData.curPaperList[curId].choiceB;
            if (CommonData.curPaperList[curId].qClass.Substring(0, 1) == "C") souStr = "错误";
            curRowH = PrintChoice(subAnswer, souStr, "B", CommonData.curPaperList[curId].qClass, firstWord + opWith, rowWidth, curRowH, rowHeight, rowSpace, curId, panChoice);
            if (CommonData.curPaperList[curId].qClass.Substring(0, 1) == "A" || CommonData.curPaperList[curId].qClass.Substring(0, 1) == "B")
            {
                souStr = CommonData.curPaperList[curId].choiceC;
                curRowH = PrintChoice(subAnswer, souStr, "C", CommonData.curPaperList[curId].qClass, firstWord + opWith, rowWidth, curRowH, rowHeight, rowSpace, curId, panChoice);
                souStr = CommonData.curPaperList[curId].choiceD;
                curRowH = PrintChoice(subAnswer, souStr, "D", CommonData.curPaperList[curId].qClass, firstWord + opWith, rowWidth, curRowH, rowHeight, rowSpace, curId, panChoice);
            }
            //此部分仅在交卷后才显示
            if (CommonData.isJiaoJuan)
            {
                //打印错误详情
                string errInfo = CommonData.curPaperList[curId].uErrInfo;
                // isJiaoJuan and isJieXi are read only while a panel is built, so error details
                // and analysis appear only after the panels are rebuilt.
                curRowH = ExamPub.PrintPan(errInfo, panChoice, firstWord, rowWidth, curRowH, rowHeight, rowSpace, 0);
            }
            //此部分仅在交卷后且显示解析后才显示
            if (CommonData.isJieXi)
            {
                string txtJiexi = "【解析】参考答案：" + CommonData.curPaperList[curId].qStAnswer + "  " + CommonData.curPaperList[curId].qAnalysis;
                curRowH = ExamPub.PrintPan(txtJiexi, panChoice, firstWord, rowWidth, curRowH, rowHeight, rowSpace, 1);   //最后1个参数表示分段
            }

            //题面板的调整
            panChoice.Height = curRowH + 5;
            flowChoice.Height = panChoice.Height;
            flowChoice.Controls.Add(panChoice);

            return flowChoice;
        }


        /// <summary>
        /// 打印选项
        /// </summary>
        /// <param name="ksda">考生答案</param>
        /// <param name="souStr"></param>
        /// <param name="abcd"></param>
        /// <param name="cClass"></param>
        /// <param name="firstWord"></param>
        /// <param name="rowWidth"></param>
        /// <param name="curRow"></param>
        /// <param name="rowSpace"></param>
        /// <param name="wordSpace"></param>
        /// <param name="curId"></param>
        /// <param name="panChoiceContent"></param>
        /// <returns></returns>
        private int PrintChoice(string ksda, string souStr0, string abcd, string cClass, int firstWord, int rowWidth, int curRow, int rowSpace, int wordSpace, int curId, Panel panChoiceContent)
        {
            // A null option text prints as empty, and a space before an underscore is dropped, so
            // " _" prints as "_".
            string souStr = (souStr0 ?? "").Replace(" _", "_");
            //单选题前面已经添加了ABCD,多选题没有，共享的选项要添加                
            if (cClass.Substring(0, 1) == "B")
            {
                // Classes starting with B get check boxes so several letters can be picked; all
                // others get radio buttons. Each question has its own inner panel, so WinForms
                // groups its radio buttons there, and picking one clears the others only within
                // that question.
                CheckBox tmpCheck = new CheckBox();
                //根据已作答的ABCD初始化
                if (ksda.IndexOf(abcd) >= 0)
                {
                    // A box starts checked when the stored answer contains its letter: with
                    // uAnswer "AC", A and C start checked.
                    tmpCheck.Checked = true;
                }
                else
                {
                    tmpCheck.Checked = false;
                }
                tmpCheck.Text = abcd + ".";  //备用
                // The letter in Tag and the question index in AccessibleName are what
                // checkBox_Click and radioButton_Click read back.
                tmpCheck.Tag = abcd;
                tmpCheck.AccessibleName = curId.ToString();  //放在无障碍属性里方便调用
                tmpCheck.Left = firstWord - opWith;
                tmpCheck.Top = curRow - 4;
                tmpCheck.Width = opWith;
                tmpCheck.Click += new EventHandler(checkBox_Click);
                //交卷状态下改变背景色
                if (CommonData.isJiaoJuan)
                {
                    // After submission, a letter in the standard answer is coloured right whether
                    // checked or not, and a checked letter outside it is coloured wrong. Standard
                    // "AB" with answer "AC" colours A and B right, C wrong and leaves D plain.
                    if (CommonData.curPaperList[curId].qStAnswer.IndexOf(tmpCheck.Tag.ToString()) >= 0) //正确答案的选项
                    {
                        tmpCheck.BackColor = CommonData.emSysColor.rightColor;
                    }
                    if (CommonData.curPaperList[curId].qStAnswer.IndexOf(tmpCheck.Tag.ToString()) < 0 && tmpCheck.Checked)  //错误答案的选项
                    {
                        tmpCheck.BackColor = CommonData.emSysColor.wrongColor;
                    }
                }
                panChoiceContent.Controls.Add(tmpCheck);
            }
            else
            {
                RadioButton tmpRadio = new RadioButton();
                //根据已作答的ABCD初始化
                if (ksda.IndexOf(abcd) >= 0)
                {
                    tmpRadio.Checked = true;
                }
                else
                {
                    tmpRadio.Checked = false;
                }
                tmpRadio.Text = abcd + ".";
                tmpRadio.Tag = abcd;
                tmpRadio.AccessibleName = curId.ToString();  //放在无障碍属性里方便调用
                tmpRadio.Left = firstWord - opWith;
                tmpRadio.Top = curRow - 4;
                tmpRadio.Width = opWith;
                tmpRadio.Click += new EventHandler(radioButton_Click);
                //交卷状态下改变背景色
                if (CommonData.isJiaoJuan)
                {
                    // A radio option counts as right only when its letter equals the whole
                    // standard answer, and as wrong when it is checked but different.
                    if (tmpRadio.Tag.ToString() == CommonData.curPaperList[curId].qStAnswer)
                    {
                        tmpRadio.BackColor = CommonData.emSysColor.rightColor;
                    }
                    if (tmpRadio.Tag.ToString() != CommonData.curPaperList[curId].qStAnswer && tmpRadio.Checked)
                    {
                        tmpRadio.BackColor = CommonData.emSysColor.wrongColor;
                    }
                }
                else
                {
                    // Before submission, radio options get a white background; check boxes keep
                    // their default.
                    tmpRadio.BackColor = Color.White;
                }
                panChoiceContent.Controls.Add(tmpRadio);
            }

            //打印选项内容
            curRow = ExamPub.PrintPan(souStr, panChoiceContent, firstWord, rowWidth, curRow, rowSpace, wordSpace, 0);
            return curRow;
        }

        /// <summary>
        /// 多选题触发事件
        /// </summary>
        private void checkBox_Click(object sender, EventArgs e)
        {
            // Rebuilds the whole answer from the sibling check boxes in the order they were added,
            // so letters come out in A-to-D order: checking D and then A stores "AD". Unchecking
            // every box stores an empty answer, yet SetAlreadyQues still marks the question
            // answered.
            int curId = 1;
            string subA = "";
            foreach (Control obj in ((CheckBox)sender).Parent.Controls)
            {
                if (obj is CheckBox)
                {
                    CheckBox ctx = (CheckBox)obj;
                    // Every box in one panel carries the same index, so any of them gives curId;
                    // the starting value 1 is kept only if no check box is found.
                    curId = StringOper.ObjectToInt(ctx.AccessibleName);
                    if (ctx.Checked)
                    {
                        subA = subA + ctx.Tag;
                    }
                }
            }
            CommonData.curPaperList[curId].uAnswer = subA;
            SetAlreadyQues(curId);
        }

        /// <summary>
        /// 单选题触发事件
        /// </summary>
        private void radioButton_Click(object sender, EventArgs e)
        {
            RadioButton TmpRadio = (RadioButton)sender;
            int curId = StringOper.ObjectToInt(TmpRadio.AccessibleName);
            // A single choice stores just the clicked letter, replacing any earlier answer.
            string subA = TmpRadio.Tag.ToString().Trim();
            CommonData.curPaperList[curId].uAnswer = subA;
            SetAlreadyQues(curId);
        }

        /// <summary>
        /// 通过点击答题卡的题号打开相应题目
        /// </summary>
        private void btnQues_Click(object sender, EventArgs e)
        {
            Button btn = (Button)sender;
            int i = StringOper.ObjectToInt(btn.Tag);
            showCurQues(i);
        }

        /// <summary>
        /// 显示指定的题
        /// </summary>
        /// <param name="curId"></param>
        public void showCurQues(int curId)
        {
            if (curId < 0) return;  //如果答题模块为空，可以会是-1
            // Out-of-range indexes, including every index when countChoice is 0, leave the display
            // unchanged.
            if (curId >= countChoice) return;
            // Card clicks, navigation and answer clicks all end here, so the shared current index
            // follows the visible panel.
            CommonData.curQuesId = curId;
            //显示当前题的题面板，隐藏所有其它题的题面板
            for (int i = 0; i < countChoice; i++)
            {
                // Visible is written only when it changes. Hidden controls take no space in a
                // FlowLayoutPanel, so the shown panel sits at the top of flowMainPanel.
                if (i == curId)
                {
                    if (!quesPan[i].Visible) quesPan[i].Visible = true;
                }
                else
                {
                    if (quesPan[i].Visible) quesPan[i].Visible = false;
                }
            }
            //控制上一题、下一题按钮的可用性
            if (CommonData.curQuesId == countChoice - 1)
            {
                btnCtrlNext.Enabled = false;
            }
            else
            {
                btnCtrlNext.Enabled = true;
            }
            if (CommonData.curQuesId == 0)
            {
                btnCtrlPrevious.Enabled = false;
            }
            else
            {
                btnCtrlPrevious.Enabled = true;
            }

            //重画小按钮的控制框
            if (lastQuesNo != -1)
            {
                // Only the previously highlighted card button is reset, so lastQuesNo must name
                // the one button that still has a border.
                btnSmallA[lastQuesNo].FlatAppearance.BorderSize = 0;
            }
            btnSmallA[curId].FlatAppearance.BorderSize = 2;
            //保存本题,下一次画小按钮时时使用
            lastQuesNo = CommonData.curQuesId;

            //显示当前题号，到点击“下一题”时刷新为下一题的题号
            btnCurNo = ExamPub.SetButtonStyle(btnCurNo, curId);
            // The large number button beside the question takes the style SetButtonStyle gives
            // this index, with no border, and shows the 1-based number.
            btnCurNo.FlatAppearance.BorderSize = 0;
            btnCurNo.Text = (curId + 1).ToString();
        }

        /// <summary>
        /// 设置已作答题目的背景色
        /// </summary>
        public void SetAlreadyQues(int curId)
        {
            //标志为已作答
            CommonData.curPaperList[curId].uState = 1;
            //改变答题卡上小按钮的样式
            btnSmallA[curId] = ExamPub.SetButtonStyle(btnSmallA[curId], curId);
            //刷新当前题
            showCurQues(curId);
        }

        /// <summary>
        /// 如果不是按钮本身触发事件（如addsign(),removesign()），则事先要求设置好curQuesId，以当前题为处理对象
        /// </summary>
        private void btnCurNo_Click(object sender, EventArgs e)
        {
            // Toggles the mark on whatever question is current, not on a fixed index.
            SetSignQues(CommonData.curQuesId);
        }

        /// <summary>
        /// 设置本题标记状态
        /// </summary>
        public void SetSignQues(int curId)
        {
            // Each call flips the mark, so two clicks restore it, and the card button's number is
            // underlined while marked. The entry saved afterwards is taken from
            // CommonData.curQuesId rather than curId, so a caller must set curQuesId to curId
            // first.
            CommonData.curPaperList[curId].uSign = !CommonData.curPaperList[curId].uSign;
            //根据标记状态显示外观
            if (CommonData.curPaperList[curId].uSign)
            {
                btnSmallA[curId].Font = ExamPub.SetFontUnderLine(btnSmallA[curId], true);
            }
            else
            {
                btnSmallA[curId].Font = ExamPub.SetFontUnderLine(btnSmallA[curId], false);
            }
            //是否合并到一个显示
            SignQuesManager.SaveSignByClass(CommonData.curPaperList[CommonData.curQuesId]);
            //最后，设置大按钮的样式
            btnCurNo.Font = btnSmallA[curId].Font;
        }

        /// <summary>
        /// 下一题
        /// </summary>
        private void btnCtrlNext_Click(object sender, EventArgs e)
        {
            // Moves one step and clamps at the last choice question. With countChoice 0 the clamp
            // gives -1, which showCurQues ignores.
            CommonData.curQuesId = CommonData.curQuesId + 1;
            int i = countChoice;
            if (CommonData.curQuesId >= i)
            {
                CommonData.curQuesId = i - 1;
            }
            showCurQues(CommonData.curQuesId);
        }

        /// <summary>
        /// 上一题
        /// </summary>
        private void btnCtrlPrevious_Click(object sender, EventArgs e)
        {
            // Clamps at 0, so pressing on the first question just redraws it.
            CommonData.curQuesId = CommonData.curQuesId - 1;
            if (CommonData.curQuesId < 0)
            {
                CommonData.curQuesId = 0;
            }
            showCurQues(CommonData.curQuesId);
        }

        private void btnCtrlCard_Click(object sender, EventArgs e)
        {
            // The card dialog is modal, so this form waits until it closes.
            FrmBasicCardQues frmCard = new FrmBasicCardQues(0);
            frmCard.ShowDialog();
        }
        private void btnCtrlAnswer_Click(object sender, EventArgs e)
        {
            // Answers are withheld before submission in the jiao, real and self exam types; other
            // types, such as unit practice, can view them at any time.
            if ((CommonData.examType == examType.jiao || CommonData.examType == examType.real || CommonData.examType == examType.self) && !CommonData.isJiaoJuan)
            {
                MessageBox.Show("考试期间不能查看答案解析，您可以交卷后再看答案解析。");
                return;
            }
            int curQId = CommonData.curQuesId;
            string printD = CommonData.curPaperList[curQId].qAnalysis;
            // Only the first letter of the class picks the message layout, and ◎ marks a line
            // break. A choice question shows "【解析】本题参考答案：" followed by the standard answer, then
            // the analysis on the next line.
            string qType = StringOper.GetLeftStr(CommonData.curPaperList[curQId].qClass, 1);
            if (QuesClassManager.IsChoiceQues(qType))   //选择题
            {
                printD = "【解析】本题参考答案：" + CommonData.curPaperList[curQId].qStAnswer + "◎" + printD;
            }
            else if (qType == "U" || qType == "Y" || qType == "O" || qType == "G")
            {
                printD = printD + "◎";
            }
            else   //操作题
            {
                printD = printD + "◎◎操作演示请进入操作后点“答案提示”-“操作演示”观看！";
            }

            printD = printD.Replace("◎", "\r\n");
            MessageBox.Show(printD);
        }

        /// <summary>
        /// 提醒是否关闭
        /// </summary>
        private void FrmMNChoice_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Only unit practice asks before closing; in other types this handler lets the close
            // proceed without a prompt.
            if (CommonData.examType == examType.unit)
            {
                new ExamPub().AskClosing(this, objFrmCover, timer1, e);
            }
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            // Practice, or an exam part already submitted, closes directly. During an exam the
            // candidate is asked first, because this part cannot be answered again after leaving.
            if (CommonData.examType == examType.unit || CommonData.isJiaoJuan)
            {
                this.Close();            //关闭练习
            }
            else      //如果是考试状态
            {
                // Counts uState 0 among the choice questions only: with 20 choice questions and 17
                // answered, the prompt reports 3.
                int unWrite = 0;  //未做作答的题目
                for (int i = 0; i < countChoice; i++)
                {
                    if (CommonData.curPaperList[i].uState == 0) unWrite++;
                }
                // CommonData.tmpString carries the prompt into FrmBasicCardQues(0, 1) and carries
                // its reply back; only askqueryokexits ends this part.
                CommonData.tmpString = "当前部分还有" + unWrite + "题未作答，退出后不能再次进行作答，确认结束该部分？";
                FrmBasicCardQues frmAskQuery = new FrmBasicCardQues(0, 1);
                frmAskQuery.ShowDialog();
                if (CommonData.tmpString == "askqueryokexits")
                {
                    // The dialog ends with Cancel (hidden, not disposed; under Mono hiding alone would
                    // leave the other windows disabled), and the main window found by name is
                    // shrunk to a 40-pixel strip.
                    this.DialogResult = DialogResult.Cancel;
                    Form frmNCRE = new ExamPub().getFrmFromExeByName("FrmMNCREMain");
                    if (frmNCRE != null)
                    {
                        frmNCRE.Height = 40;
                    }
                }
            }
        }


        private void btnCtrlJiaoJuan_Click(object sender, EventArgs e)
        {
            JiaoJuan();
        }
        /// <summary>
        /// 交卷、说明交卷过程
        /// </summary>
        public void JiaoJuan()
        {
            // The timer stops first, so declining a second submission returns with the countdown
            // display halted.
            timer1.Enabled = false;
            if (CommonData.isJiaoJuan)     //如果已经交过卷，还要交卷时
            {
                DialogResult yesorno = MessageBox.Show("已经交过卷，还要再次交卷吗？\r\n再次交卷显示的成绩不记入最高分。", "再次交卷", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                if (yesorno == DialogResult.Yes)
                {
                }
                else
                {
                    return;
                }
            }
            timer1.Enabled = false;
            // The form is hidden while FrmPing runs. Its reply in CommonData.tmpString decides the
            // outcome: backques returns to the questions, and any other value closes this form.
            this.Visible = false;
            FrmPing frm = new FrmPing(this, objFrmCover);
            frm.ShowDialog();
            //重新显示；退出本次考试时评分窗口关闭后才能关闭本窗口（Mono不关闭正被对话框禁用的窗口）
            if (CommonData.tmpString != "backques") { Close(); return; }
            // Both flags are set before the rebuild, because printQuesPan and PrintChoice read
            // them while building. The rebuilt panels show answer colours, error details and
            // analysis.
            CommonData.isJieXi = true;
            CommonData.isJiaoJuan = true;
            timer1.Enabled = false;
            // The exam-number label is reused for the score, and the timer label for firstScore;
            // "0.##" prints 85.5 as 85.5 and 90 as 90.
            lblStuKsNo.Text = "成绩：" + CommonData.curExamination.eLastScore.ToString("0.##");
            lblCurTimer.Text = CommonData.firstScore.ToString("0.##");
            LoadCardAndQuesInThisFrm();
            showCurQues(CommonData.curQuesId);  //不用再明确显示第几题了，作答时已经跳转到最后作答的一题，如果当前题是第1题，退出循环后也会执行showCurQues(curQuesId)
        }

        private void btnHelp_Click(object sender, EventArgs e)
        {
            try
            {
                // Any exception while opening the help page, such as a missing file, falls back to
                // a short message box.
                string helpHtml = CommonData.dataPath + "\\zxrditdata\\help\\HELP_NCRE.htm";
                System.Diagnostics.Process.Start(helpHtml);
            }
            catch
            {
                string hp = "没什么好说的，按钮不多，随便点点就明白了。";
                MessageBox.Show(hp, "使用帮助");
            }
        }

        /// <summary>
        /// 窗口可移动部分
        /// </summary>
        private void lblMove_MouseDown(object sender, MouseEventArgs e)
        {
            // Kept in label coordinates. The label moves with the form, so each move event's
            // offset from this point is the distance still to travel: a press at (100,10) and an
            // event at (130,15) move the form 30 right and 5 down.
            downPoint = new Point(e.X, e.Y);
        }
        private void lblMove_MouseMove(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                this.Location = new Point(this.Location.X + e.X - downPoint.X, this.Location.Y + e.Y - downPoint.Y);
            }
        }

        /// <summary>
        /// 窗口可移动部分
        /// </summary>
        private void lblCaption_MouseDown(object sender, MouseEventArgs e)
        {
            // Same dragging as lblMove, sharing downPoint, so the caption text can be grabbed as
            // well.
            downPoint = new Point(e.X, e.Y);
        }
        private void lblCaption_MouseMove(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                this.Location = new Point(this.Location.X + e.X - downPoint.X, this.Location.Y + e.Y - downPoint.Y);
            }
        }

        /// <summary>
        /// 在面板上添加边框
        /// </summary>
        private void panControlBtn_Paint(object sender, PaintEventArgs e)
        {
            // Draws a border in RGB 202, 206, 219 around the panel being painted, using a new
            // FrmUIDesign on each paint; the two handlers below do the same for their panels.
            FrmUIDesign frmUid = new FrmUIDesign();
            frmUid.SetPanelBorder((Panel)sender, e, 202, 206, 219);
        }
        private void panChContent_Paint(object sender, PaintEventArgs e)
        {
            FrmUIDesign frmUid = new FrmUIDesign();
            frmUid.SetPanelBorder((Panel)sender, e, 202, 206, 219);
        }

        private void panChCard_Paint(object sender, PaintEventArgs e)
        {
            FrmUIDesign frmUid = new FrmUIDesign();
            frmUid.SetPanelBorder((Panel)sender, e, 202, 206, 219);
        }


        private void timer1_Tick(object sender, EventArgs e)
        {
            // Runs every 1000 ms while the timer is enabled. It only shows
            // CommonData.remainingTime as minutes and seconds and does not change it.
            lblCurTimer.Text = StringOper.SecToMinSec(CommonData.remainingTime);
        }
    }
}
