/*
 * Shows the choice questions of the current paper one at a time and records the candidate's
 * answers into the shared paper list in Models.CommonData. The constructor builds a grid of
 * numbered navigation buttons for the leading run of choice questions, then showCurQues draws the
 * stem and options for Models.CommonData.curQuesId. The option controls write uAnswer and uState
 * back to the paper item as soon as they are clicked, and recolour that question's navigation
 * button. Prev, Next, the numbered buttons, Sign and Answer all change shared state and then
 * redraw through showCurQues, while the timer only reads remainingTime and closes the form when it
 * runs low.
 */
using System;
using System.Windows.Forms;

namespace ZalneVik {
    /// <summary>
    /// 计算机等级考试 无纸化模拟平台
    /// 该模拟平台用于专门用于 计算机等级考试（NCRE）
    /// </summary>
    public partial class FrmMNcreChoice : System.Windows.Forms.Form {
        /// <summary>
        /// Set to the shown question at the end of each showCurQues call.
        /// </summary>
        int lastQuesNo = 0;
        /// <summary>
        /// One navigation button per choice question, indexed like curPaperList, so btnQuesA[i]
        /// belongs to question i.
        /// </summary>
        public System.Windows.Forms.Button[] btnQuesA;
        /// <summary>
        /// Number of leading choice questions, computed in SetExamData; the valid range of
        /// curQuesId in this form is 0 to countChoice - 1.
        /// </summary>
        int countChoice = 0;
        /// <summary>
        /// Width of the left column holding the A/B/C/D control, and the indent of the option text
        /// after it.
        /// </summary>
        int opWith = 39;
        //加载选择题
        public FrmMNcreChoice() {
            // Must run first: SetNormalData and SetExamData write to labels and panels that it
            // creates.
            InitializeComponent();
            Icon = Models.CommonData.appIcon;
            SetNormalData();//规定尺寸和标题宽度等信息
            // Has to come before showCurQues, which uses countChoice to enable or disable the Next
            // button.
            SetExamData();//题目判断的数据初始化
            Models.CommonData.curQuesId = 0;
            showCurQues(Models.CommonData.curQuesId);
        }
        /// <summary>
        /// 规定尺寸和标题宽度等信息
        /// </summary>
        private void SetNormalData() {
            // Name and number are joined by one space.
            lblKsName.Text = Models.CommonData.curUser.userName + " " + Models.CommonData.curUser.userNo;
            lblSubject.Text = Models.CommonData.curExamination.eName;
        }

        /// <summary>
        /// 题目判断的数据初始化
        /// </summary>
        private void SetExamData() {
            // Starts as the full count, so a paper made only of choice questions keeps every
            // question.
            countChoice = Models.CommonData.quesCount;
            for (int i = 0; i < Models.CommonData.quesCount; i++) {
                if (!BLL.QuesClassManager.IsChoiceQues(Models.CommonData.curPaperList[i].qClass)) {
                    countChoice = i;
                    // Pushes i past the loop bound so the loop ends at the first non-choice
                    // question; countChoice is then that index, and later choice questions are not
                    // included.
                    i = Models.CommonData.quesCount + 2;
                }
            }
            int qWidth = 30, qHeight = 28; //考生文件夹 按钮标识 的 大小和列宽
            int quesWidth = 32, quesHeight = 40; //30道题时，考生文件夹 按钮标识 的 大小和列宽
            btnQuesA = new System.Windows.Forms.Button[countChoice];
            for (int i = 0; i < countChoice; i++) {
                System.Windows.Forms.Button btnTop = new System.Windows.Forms.Button();
                // Lays buttons out 20 per row on a 32 by 40 pixel grid; for example i = 25 gives
                // column 5 and row 1, so x = 5*32+20 = 180 and y = 1*40+5 = 45.
                btnTop.Location = new System.Drawing.Point((i % 20) * quesWidth + 20, (i / 20) * quesHeight + 5);//初始位置
                btnTop.Size = new System.Drawing.Size(qWidth, qHeight);
                btnTop.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
                btnTop.Padding = new Padding(0, 0, 0, 0);
                btnTop.Margin = new Padding(0, 0, 0, 0);
                btnTop.Text = (i + 1).ToString();
                btnTop.Tag = i;
                btnTop.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
                btnTop.FlatAppearance.BorderSize = 1;
                btnTop.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(70, 130, 180); //钢壳蓝
                // The hidden labels on panHide serve as a colour palette; these two give the
                // default text colour and the unanswered background.
                btnTop.ForeColor = lblHideSign.ForeColor;
                btnTop.BackColor = lblHideAlready.BackColor;
                if (Models.CommonData.curPaperList[i].uSign) {
                    btnTop.Font = ExamPub.SetFontUnderLine(btnTop, true);//底划线
                } else {
                    btnTop.Font = ExamPub.SetFontUnderLine(btnTop, false);//底划线
                }
                // When isJiaoJuan is set, the text colour shows the result: full marks take
                // lblHideRight.ForeColor, a zero score lblHideRight.BackColor, and any other score
                // lblHideSign.BackColor.
                if (Models.CommonData.isJiaoJuan) {
                    if (Models.CommonData.curPaperList[i].qScore == Models.CommonData.curPaperList[i].uScore) {
                        btnTop.ForeColor = lblHideRight.ForeColor;
                    } else if (Models.CommonData.curPaperList[i].uScore == 0) {
                        btnTop.ForeColor = lblHideRight.BackColor;
                    } else {
                        btnTop.ForeColor = lblHideSign.BackColor;
                    }
                }
                btnTop.AutoSize = false;
                btnQuesA[i] = btnTop;
                // All buttons share one handler; the Tag set above tells which question was
                // clicked.
                btnQuesA[i].Click += new EventHandler(btnQues_Click);
                splitConBottom.Panel1.Controls.Add(btnQuesA[i]);
            }
        }
        private void btnQues_Click(object sender, EventArgs e) {
            // Tag holds the zero-based index set in SetExamData, not the printed number.
            Models.CommonData.curQuesId = Convert.ToInt16(((System.Windows.Forms.Button)sender).Tag);
            showCurQues(Models.CommonData.curQuesId);
        }

        /// <summary>
        /// 根据 curId 显示当前编号方法
        /// 题干内容，选项内容
        /// </summary>
        /// <param name="curId"></param>
        public void showCurQues(int curId) {
            // Negative ids draw nothing; higher ids are not checked here.
            if (curId < 0) {
                return;
            }
            panChoiceContent.Controls.Clear();

            // Shows the 1-based position followed by the question's own qNo in brackets.
            lblSubject.Text = Models.CommonData.curExamination.eName + " 选择题 第" + (curId + 1) + "题[" + Models.CommonData.curPaperList[curId].qNo.ToString() + "]";
            rTextChoice.Rtf = "";
            int rowFirstWord = 0;
            int rowSpace = 28;
            int rowWidth = rTextChoice.Width;
            int wordSpace = 8;
            int curRow = 0;
            string qTitle = Models.CommonData.curPaperList[curId].qTitle;
            // PrintPan returns the vertical position after the printed text, and that value is fed
            // to the next print call so blocks stack downward.
            curRow = ExamPub.PrintPan(qTitle, panChoiceContent, rowFirstWord, rowWidth, curRow, rowSpace, wordSpace);
            panAnswerChoices.Controls.Clear();
            curRow = 0;
            // Stored answer letters, for example "AC", used to pre-check the matching options.
            string ksda = Models.CommonData.curPaperList[curId].uAnswer;
            if (BLL.QuesClassManager.IsChoiceQues(Models.CommonData.curPaperList[curId].qClass)) {
                qTitle = Models.CommonData.curPaperList[curId].choiceA;
                // For class "C" questions the stored choiceA and choiceB text is replaced by fixed
                // right and wrong labels, and only two options are shown.
                if (Models.CommonData.curPaperList[curId].qClass.Substring(0, 1) == "C") {
                    qTitle = "正确";
                }
                curRow = PrintChoice(ksda, qTitle, "A", Models.CommonData.curPaperList[curId].qClass, rowFirstWord + opWith, rowWidth, curRow, rowSpace, wordSpace);
                qTitle = Models.CommonData.curPaperList[curId].choiceB;
                if (Models.CommonData.curPaperList[curId].qClass.Substring(0, 1) == "C") {
                    qTitle = "错误";
                }
                curRow = PrintChoice(ksda, qTitle, "B", Models.CommonData.curPaperList[curId].qClass, rowFirstWord + opWith, rowWidth, curRow, rowSpace, wordSpace);
                // Only classes "A" and "B" get options C and D.
                if (Models.CommonData.curPaperList[curId].qClass.Substring(0, 1) == "A" || Models.CommonData.curPaperList[curId].qClass.Substring(0, 1) == "B") {
                    qTitle = Models.CommonData.curPaperList[curId].choiceC;
                    curRow = PrintChoice(ksda, qTitle, "C", Models.CommonData.curPaperList[curId].qClass, rowFirstWord + opWith, rowWidth, curRow, rowSpace, wordSpace);
                    qTitle = Models.CommonData.curPaperList[curId].choiceD;
                    curRow = PrintChoice(ksda, qTitle, "D", Models.CommonData.curPaperList[curId].qClass, rowFirstWord + opWith, rowWidth, curRow, rowSpace, wordSpace);
                }
            }
            // The analysis is printed under the options once isJiaoJuan or isJieXi is set; the
            // error info comes before the analysis text.
            if (Models.CommonData.isJiaoJuan || Models.CommonData.isJieXi) {
                curRow = ExamPub.PrintPan("◎【解析】◎" + Models.CommonData.curPaperList[curId].uErrInfo + "◎" + Models.CommonData.curPaperList[curId].qAnalysis, panAnswerChoices, rowFirstWord, rowWidth, curRow, rowSpace, wordSpace);
            }
            // Disables Next on the last choice question and Prev on the first, in addition to the
            // clamping in their click handlers.
            if (Models.CommonData.curQuesId == countChoice - 1) {
                choiceBtnNext.Enabled = false;
            } else {
                choiceBtnNext.Enabled = true;
            }
            if (Models.CommonData.curQuesId == 0) {
                choiceBtnPre.Enabled = false;
            } else {
                choiceBtnPre.Enabled = true;
            }
            lastQuesNo = Models.CommonData.curQuesId;
        }
        /// <summary>
        /// 显示选项按钮及该选项内容
        /// </summary>
        /// <param name="ksda"></param>
        /// <param name="souStr0"></param>
        /// <param name="abcd"></param>
        /// <param name="cClass"></param>
        /// <param name="firstWord"></param>
        /// <param name="rowWidth"></param>
        /// <param name="curRow"></param>
        /// <param name="rowSpace"></param>
        /// <param name="wordSpace"></param>
        /// <returns></returns>
        private int PrintChoice(string ksda, string souStr0, string abcd, string cClass, 
            int firstWord, int rowWidth, int curRow, int rowSpace, int wordSpace) {
            // Removes the space before underscores in the option text before it is printed.
            string souStr = souStr0.Replace(" _", "_");
            // Class "B" uses check boxes so several letters can be chosen; every other class uses
            // radio buttons, which allow one choice per panel.
            if (cClass.Substring(0, 1) == "B") {
                System.Windows.Forms.CheckBox cbTop = new System.Windows.Forms.CheckBox();
                // A letter is checked when it appears anywhere in the stored answer string.
                if (ksda.IndexOf(abcd) >= 0) {
                    cbTop.Checked = true;
                } else {
                    cbTop.Checked = false;
                }

                cbTop.Text = abcd + ".";
                cbTop.Tag = abcd;
                // With firstWord = 0 + opWith the control sits at x = 0 and the text starts 39
                // pixels right; Top is raised 4 pixels to line up with the text row.
                cbTop.Left = firstWord - opWith;
                cbTop.Top = curRow - 4;
                cbTop.Width = opWith;
                cbTop.Click += new EventHandler(checkBox_Click);
                if (Models.CommonData.isJiaoJuan) {
                    // With isJiaoJuan set, letters in the standard answer get the green
                    // lblHideRight.ForeColor, and checked letters outside it get the red
                    // lblHideRight.BackColor.
                    if (Models.CommonData.curPaperList[Models.CommonData.curQuesId].qStAnswer.IndexOf(cbTop.Tag.ToString()) >= 0) {
                        cbTop.BackColor = lblHideRight.ForeColor;
                    }
                    if (Models.CommonData.curPaperList[Models.CommonData.curQuesId].qStAnswer.IndexOf(cbTop.Tag.ToString()) < 0
                        && cbTop.Checked) {
                        cbTop.BackColor = lblHideRight.BackColor;
                    }
                }
                panAnswerChoices.Controls.Add(cbTop);
            } else {
                System.Windows.Forms.RadioButton rbTop = new System.Windows.Forms.RadioButton();
                if (ksda.IndexOf(abcd) >= 0) {
                    rbTop.Checked = true;
                } else {
                    rbTop.Checked = false;
                }
                rbTop.Text = abcd + ".";
                rbTop.Tag = abcd;
                rbTop.Left = firstWord - opWith;
                rbTop.Top = curRow - 4;
                rbTop.Width = opWith;
                rbTop.Click += new EventHandler(radioButton_Click);
                if (Models.CommonData.isJiaoJuan) {
                    // A radio option counts as correct only when its letter equals the whole
                    // standard answer string.
                    if (rbTop.Tag.ToString() == Models.CommonData.curPaperList[Models.CommonData.curQuesId].qStAnswer) {
                        rbTop.BackColor = lblHideRight.ForeColor;
                    }
                    if (rbTop.Tag.ToString() != Models.CommonData.curPaperList[Models.CommonData.curQuesId].qStAnswer
                        && rbTop.Checked) {
                        rbTop.BackColor = lblHideRight.BackColor;
                    }
                }
                panAnswerChoices.Controls.Add(rbTop);
            }
            // The option text is printed after the control, starting at firstWord, and the new row
            // position is returned to showCurQues.
            curRow = ExamPub.PrintPan(souStr, panAnswerChoices, firstWord, rowWidth, curRow, rowSpace, wordSpace);
            return curRow;
        }
        /// <summary>
        /// check box 点击后的操作
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void checkBox_Click(object sender, EventArgs e) {
            string ksda = "";
            // Rebuilds the whole answer from every check box instead of toggling one letter; boxes
            // were added in A to D order, so checking C and then A still stores "AC".
            foreach (var item in panAnswerChoices.Controls) {
                if (item is System.Windows.Forms.CheckBox) {
                    System.Windows.Forms.CheckBox cbTop = (System.Windows.Forms.CheckBox)item;
                    if (cbTop.Checked) {
                        ksda += cbTop.Tag;
                    }
                }
            }
            Models.CommonData.curPaperList[Models.CommonData.curQuesId].uAnswer = ksda;
            // uState 1 marks the question answered, which btnClose_Click counts, and the
            // navigation button takes the answered colour.
            Models.CommonData.curPaperList[Models.CommonData.curQuesId].uState = 1;
            btnQuesA[Models.CommonData.curQuesId].BackColor = lblHideAlready.ForeColor;
        }
        /// <summary>
        /// radio button 点击后的操作
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void radioButton_Click(object sender, EventArgs e) {
            // A radio answer is always a single letter taken from the clicked control's Tag.
            string ksda = ((System.Windows.Forms.RadioButton)sender).Tag.ToString().Trim();
            Models.CommonData.curPaperList[Models.CommonData.curQuesId].uAnswer = ksda;
            Models.CommonData.curPaperList[Models.CommonData.curQuesId].uState = 1;
            btnQuesA[Models.CommonData.curQuesId].BackColor = lblHideAlready.ForeColor;
        }
        /// <summary>
        /// 倒计时
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void timer1_Tick(object sender, EventArgs e) {
            // Only reads remainingTime and formats it; this handler does not change it.
            lblCurTimer.Text = Common.StringOper.SecToMinSec(Models.CommonData.remainingTime, 0);
            // Closes the form without confirmation once fewer than 5 units remain.
            if (Models.CommonData.remainingTime < 5) {
                Close();
            }
        }
        /// <summary>
        /// 关闭 结束选择题 按钮操作
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnClose_Click(object sender, EventArgs e) {
            int noAnsCount = 0;
            string txtPanduan;
            // Only the choice questions count; a uState of 0 means never answered.
            for (int i = 0; i < countChoice; i++) {
                if (Models.CommonData.curPaperList[i].uState == 0) {
                    noAnsCount++;
                }
            }
            txtPanduan = "退出后不能再次作答，确认结束该部分？";
            // The unanswered count is put in front of the warning only when it is above zero.
            if (noAnsCount > 0) { txtPanduan = "当前部分共有" + noAnsCount + "题未作答，" + txtPanduan; }
            // Cancel keeps the form open; OK closes it.
            if (System.Windows.Forms.MessageBox.Show(txtPanduan, "关闭选择题", System.Windows.Forms.MessageBoxButtons.OKCancel,
            System.Windows.Forms.MessageBoxIcon.Asterisk) == System.Windows.Forms.DialogResult.Cancel) {
                return;
            }
            Close();
        }
        /// <summary>
        /// 选择题的上一题操作
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void choiceBtnPre_Click(object sender, EventArgs e) {
            // Clamped at 0 so the index stays valid even if the button is clicked while it should
            // be disabled.
            Models.CommonData.curQuesId--;
            if (Models.CommonData.curQuesId < 0) {
                Models.CommonData.curQuesId = 0;
            }
            showCurQues(Models.CommonData.curQuesId);
        }
        /// <summary>
        /// 选择题的下一题操作
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void choiceBtnNext_Click(object sender, EventArgs e) {
            Models.CommonData.curQuesId++;
            // Clamped to the last choice question so the index never moves into the non-choice
            // part of the paper.
            if (Models.CommonData.curQuesId >= countChoice) {
                Models.CommonData.curQuesId = countChoice - 1;
            }
            showCurQues(Models.CommonData.curQuesId);
        }
        /// <summary>
        /// 点击标记按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnSign_Click(object sender, EventArgs e) {
            SetSignQues(Models.CommonData.curQuesId);
        }
        /// <summary>
        /// 该方法用于设置试题标记
        /// 对试题对象、界面、数据库数据更新
        /// </summary>
        /// <param name="curId"></param>
        public void SetSignQues(int curId) {
            // Toggles the mark, so pressing Sign twice restores the original state.
            Models.CommonData.curPaperList[curId].uSign = !Models.CommonData.curPaperList[curId].uSign;
            if (Models.CommonData.curPaperList[curId].uSign) {
                // An underlined number marks a signed question, matching how SetExamData draws it
                // at load.
                btnQuesA[curId].Font = ExamPub.SetFontUnderLine(btnQuesA[curId], true);
            } else {
                btnQuesA[curId].Font = ExamPub.SetFontUnderLine(btnQuesA[curId], false);
            }
            // Saves the paper item with its new uSign value through SignQuesManager.
            BLL.SignQuesManager.SaveSignByClass(Models.CommonData.curPaperList[curId]);
        }
        /// <summary>
        /// 查看解析信息
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnAnswer_Click(object sender, EventArgs e) {
            // isJieXi is shared and nothing in this form clears it, so after one click every later
            // question also shows its analysis.
            Models.CommonData.isJieXi = true;
            showCurQues(Models.CommonData.curQuesId);
        }
    }
}
