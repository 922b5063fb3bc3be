/*
 * Builds and drives the normal exam screen. The constructor embeds the choice and fill-in
 * sub-forms, fills the right-hand list with one header label per question type and one button per
 * question, writes the student and exam details, shows the current question and starts a
 * one-second countdown. Navigation buttons, list buttons and sub-forms all move through the shared
 * CommonData.curQuesId and then call showCurQues, which picks the answer area by question class
 * and keeps the highlight and the nav buttons in step. JiaoJuan ends the exam, whether a user
 * clicks or time runs out, and recolours every list button by its score.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using ZalneVik.Models;
using ZalneVik.BLL;
using Common;

namespace ZalneVik
{
   public partial class FrmMain_Normal : Form,IOperaExam
    {

        /// <summary>
        /// Host main form; openOperation, closeExam and JiaoJuan delegate to it, so those paths
        /// need it passed to the constructor even though the parameter defaults to null.
        /// </summary>
        private FrmMainExam objfrmMain = null;
        private FrmCover objFrmCover = null;
        private FrmMChoice mFrmChoice = null;
        private FrmMSdFill mFrmSdFill = null;
        /// <summary>
        /// Indexed by question position in curPaperList; each button's Tag holds its own index for
        /// btnQues_Click.
        /// </summary>
        public Button[] btnQuesA;  //问题按钮
        /// <summary>
        /// Index of the button outlined last time, or -1 before the first display, so showCurQues
        /// knows which border to reset.
        /// </summary>
        private int lastQuesNo;


        /// <summary>
        /// Steps run in order: controls must exist before SetPosition embeds the sub-forms and sets
        /// curQuesId, and btnQuesA must be built by SetExamData before showCurQues uses it. The
        /// timer starts last, so the countdown begins only once the screen is filled.
        /// </summary>
        public FrmMain_Normal(FrmCover mfrmCover , FrmMainExam mfrmMain = null)
        {
            this.objFrmCover = mfrmCover;
            this.objfrmMain = mfrmMain;
            InitializeComponent();
            this.Icon = Models.CommonData.appIcon;
            ExamPub ObjExamPub = new ExamPub();
            ObjExamPub.SetPrePosition(this as Form);
            SetPosition();
            SetExamData();
            SetNormalData();
            lastQuesNo = -1;
            this.showCurQues(Models.CommonData.curQuesId);
            this.timer1.Enabled = true;
        }
        /// <summary>
        /// A form must have TopLevel turned off before it can be parented to a panel. The fill-in
        /// form is shown once and then hidden, and is made visible when a fill-in question comes
        /// up.
        /// </summary>
        private void SetPosition()
        {
            mFrmSdFill = new FrmMSdFill(objFrmCover, objfrmMain);
            mFrmSdFill.TopLevel = false;
            mFrmSdFill.FormBorderStyle = FormBorderStyle.None;
            mFrmSdFill.Parent = this.panChoiceFrm;
            mFrmSdFill.Dock = DockStyle.Top;
            mFrmSdFill.Show();
            mFrmSdFill.Visible = false;


            mFrmChoice = new FrmMChoice(objFrmCover, objfrmMain, this);
            // In click-show mode the choice form stays a separate window that showCurQues opens
            // modally. curQuesId = -1 then makes the constructor's first showCurQues return at
            // once, so no dialog pops up on load; otherwise question 0 is shown.
            if (mFrmChoice.Tag.ToString().IndexOf("clickshow") >= 0)
            {
                mFrmChoice.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
                mFrmChoice.ControlBox = false;
                Models.CommonData.curQuesId = -1;
            }
            else
            {
                mFrmChoice.TopLevel = false;
                mFrmChoice.FormBorderStyle = FormBorderStyle.None;
                mFrmChoice.Parent = this.panChoiceFrm;
                mFrmChoice.Dock = DockStyle.Top;
                mFrmChoice.Show();
                Models.CommonData.curQuesId = 0;
            }

        }

        private void SetNormalData()
        {
            this.lblStuName.Text = "姓名：" + Models.CommonData.curUser.userName;
            this.lblStuIP.Text = "IP：" + Models.CommonData.curPC.pcIP;
            this.lblStuKsNo.Text = "考号：" + Models.CommonData.curUser.userNo;
            this.lblStuPCName.Text = "机器：" + Models.CommonData.curPC.pcName;
            this.lblStuStartTime.Text = "开考时间：" + DateTime.Now.ToString("HH:mm:ss");
            this.lblTmAlready.Text = "已答：" + 0;
            this.lblTmCurNo.Text = "当前：" + 0;
            this.lblTmCount.Text = "总题：" + Models.CommonData.curExamination.eNum;
            // remainingTime is in seconds, so for example 3600 shows as 60 minutes. The timer tick
            // later overwrites this label's neighbour, not this one.
            this.lblTmScore.Text = "考试总时间为：" + Models.CommonData.remainingTime / 60 + "分";
            this.lblSubject.Text = Models.CommonData.curSubject.subject + "-【" + Models.CommonData.curExamination.eName + "】";

        }
        //根据考试（testexam）类别的信息设置窗体的内容。

        private void SetExamData()
        {
            // The two lists are read side by side: entry i of eTypeList is a question type and
            // entry i of eTypeNum is how many questions of that type follow in curPaperList.
            List<string> quesTypeClassA = StringOper.StrToList(Models.CommonData.curExamination.eTypeList, 0, ',');//这位是题型列表
            List<string> quesNumA = StringOper.StrToList(Models.CommonData.curExamination.eTypeNum, 0, ',');  //这是题型对应数量列表

            // The hidden designer labels act only as size and style templates: btnBigList sets the
            // size of the type headers and btnHerList the size of the question buttons.
            int topOffset = this.btnBigList.Width;
            int leftOffset = this.btnBigList.Height;
            int topHerOffset = this.btnHerList.Width;
            int leftHerOffset = this.btnHerList.Height;


            int curTop = 0;
            int curNum = 0;
            btnQuesA = new Button[Models.CommonData.quesCount];

            // The left offset of a hidden label doubles as the fixed text width passed to
            // GetFixedLenString.
            int width = this.lblHideRight.Left;
            for (int i = 0; i < quesTypeClassA.Count; i++)
            {
                if (this.btnBigList.Enabled == true)
                {
                    Label lbl = new Label();
                    lbl.Location = new System.Drawing.Point(1, curTop);
                    lbl.Size = new System.Drawing.Size(topOffset, leftOffset);
                    curTop += leftOffset;
                    if (Models.CommonData.examType == examType.jiao)
                    {
                        lbl.Text = "联机考试";
                    }
                    else if (Models.CommonData.examType == examType.self)
                    {
                        lbl.Text = "随机考试";
                    }
                    else
                    {
                        lbl.Text = QuesClassManager.GetQuesClassInfoByClass(quesTypeClassA[i]).qCName;
                    }
                    lbl.Tag = i;
                    lbl.ForeColor = Color.FromArgb(0, 0, 0);
                    lbl.BackColor = Color.FromArgb(241, 241, 241); 
                    lbl.Margin = new Padding(0);
                    lbl.TextAlign = ContentAlignment.MiddleCenter;
                    lbl.Font = new System.Drawing.Font("Microsoft Yahei", 12F, System.Drawing.FontStyle.Bold);
                    lbl.BorderStyle = BorderStyle.FixedSingle;
                    this.flowPanQuestion.Controls.Add(lbl);
                }
                // Convert.ToInt16 throws on a non-numeric count. The counts are expected to add up
                // to quesCount; a larger total runs past btnQuesA.
                int num = System.Convert.ToInt16(quesNumA[i]);
                // Question indices run on from curNum. For example, types "A,B" with counts "3,2"
                // give header A, buttons 0–2, header B and buttons 3–4, with curNum going 0→3→5.
                for (int j = curNum; j < num + curNum; j++)
                {
                    btnQuesA[j] = new Button();
                    btnQuesA[j].Location = new System.Drawing.Point(1, curTop);
                    btnQuesA[j].Size = new System.Drawing.Size(topHerOffset, leftHerOffset);
                    curTop += leftHerOffset;
                    QuesClass quesClass = QuesClassManager.GetQuesClassInfoByClass(Models.CommonData.curPaperList[j].qClass);
                    if (quesClass != null)
                    {
                        // If the question class is unknown the button is left without text but
                        // still works.
                        btnQuesA[j].Text = StringOper.GetFixedLenString((j + 1).ToString() + "." + quesClass.qCName, Models.CommonData.curPaperList[j].qScore + "分", width);
                    }
                    btnQuesA[j].TextAlign = ContentAlignment.MiddleLeft;
                    btnQuesA[j].Padding = new Padding(0, 0, 0, 0);
                    btnQuesA[j].Margin = new Padding(0, 0, 0, 0);
                    btnQuesA[j].Tag = j;
                    btnQuesA[j].FlatStyle = FlatStyle.Flat;
                    btnQuesA[j].FlatAppearance.BorderSize = 0;
                    // The default colours come from the hidden labels: lblHideSign's text colour
                    // and lblHideAlready's back colour. Other places take other colours from the
                    // same labels.
                    btnQuesA[j].ForeColor = this.lblHideSign.ForeColor;
                    btnQuesA[j].BackColor = this.lblHideAlready.BackColor;


                    // Questions already marked in curPaperList start out underlined, the same look
                    // SetSignQues toggles.
                    if (Models.CommonData.curPaperList[j].uSign == true)
                    {
                        btnQuesA[j].Font = ExamPub.SetFontUnderLine(btnQuesA[j], true);
                    }
                    else
                    {
                        btnQuesA[j].Font = ExamPub.SetFontUnderLine(btnQuesA[j], false);
                    }
                    btnQuesA[j].AutoSize = false;
                    if ((this.btnHerList.Tag.ToString().IndexOf("centre") >= 0) || (this.btnBigList.Tag.ToString().IndexOf("centre") >= 0))
                    {
                        btnQuesA[j].TextAlign = ContentAlignment.MiddleCenter;
                    }
                    this.btnQuesA[j].Click += new EventHandler(this.btnQues_Click);
                    this.flowPanQuestion.Controls.Add(btnQuesA[j]);
                }
                curNum += num;
            }
            //自定义题目列表样式时，取消考试类型的显示
            if (this.flowPanQuestion.Tag.ToString().IndexOf("self") >= 0)
            {
                // In the custom layout every button is hidden, and only those named in
                // btnHerList.Tag reappear. Each '|' entry starts with a two-character question
                // index followed by the text. For example, entry j=2 "03abc" places button 3 at
                // 2×btnHerList.Left / 2×btnHerList.Top with text "abc". Entries of two characters
                // or fewer are skipped.
                List<string> labelContext = StringOper.StrToList(btnHerList.Tag.ToString(), 0, '|');
                for (int j = 0; j < Models.CommonData.quesCount; j++)
                {
                    this.btnQuesA[j].Visible = false;
                }
                for (int j = 0; j < labelContext.Count; j++)
                {
                    if (labelContext[j].Length > 2)
                    {
                        int queQno = StringOper.ObjectToInt(labelContext[j].Substring(0, 2));
                        btnQuesA[queQno].Left = j * btnHerList.Left;
                        btnQuesA[queQno].Top = j * btnHerList.Top;
                        btnQuesA[queQno].Width = btnHerList.Width;
                        btnQuesA[queQno].Height = btnHerList.Height;
                        btnQuesA[queQno].Text = labelContext[j].Substring(2);
                        btnQuesA[queQno].Visible = true;
                    }
                }
            }
        }
        //显示当前问题
        public void showCurQues(int  curId)
        {
            // A negative id does nothing and leaves curQuesId unchanged; the constructor relies on
            // this in click-show mode.
            if (curId <0 )
            {
                return;
            }
            Models.CommonData.curQuesId = curId;
            //先显示问题内容
            rTextQuestion.Rtf = Display.InitRTFTitle(Models.CommonData.curPaperList[curId], Models.CommonData.isJiaoJuan, Models.CommonData.isJieXi);
            this.lblTmCurNo.Text = "当前：" + (curId + 1 ).ToString() + "[" + Models.CommonData.curPaperList[curId].qClass + "," + Models.CommonData.curPaperList[curId].qNo.ToString() + "]";
            this.lblCurqNo.Text = (curId + 1).ToString();
            this.lblTmAlready.Text = "已答：" + ExamPub.GetAlreadyCount();
            string userAnswer = Models.CommonData.curPaperList[curId].uAnswer.ToString();
            //选择题在右侧显示选项
            if (QuesClassManager.IsChoiceQues(Models.CommonData.curPaperList[curId].qClass) == true)
            {
                this.panChoiceFrm.Visible = true;
                this.panAnswerOpertion.Visible = false;
                // In click-show mode the choice form opens as a modal dialog, so the next lines
                // wait until it closes and the panel is then hidden.
                if (this.mFrmChoice.Tag.ToString().IndexOf("clickshow") >= 0)
                {
                    this.mFrmChoice.showCurQues(curId);
                    this.mFrmChoice.ShowDialog();
                    this.panChoiceFrm.Visible = false;
                }else{
                    this.mFrmChoice.showCurQues(curId);
                    this.mFrmSdFill.Visible = false;
                    this.mFrmChoice.Visible = true;
                }
                
                
            }
            else if (Models.CommonData.curPaperList[curId].qClass.Substring(0, 1) == "Y")
            {
                //设置试题分类、试题序号、考分、标记位、更改位等显示在右边
                this.panChoiceFrm.Visible = true;
                this.panAnswerOpertion.Visible = false;
                this.mFrmSdFill.showCurQues(curId);
                this.mFrmSdFill.Visible = true;
                this.mFrmChoice.Visible = false;
            }
            else
            {
                this.panChoiceFrm.Visible = false;
                this.panAnswerOpertion.Visible = true;
                // In click-show mode an operation question opens right away instead of waiting for
                // the start button.
                if (this.panAnswerOpertion.Tag.ToString().IndexOf("clickshow") >= 0)
                {
                    this.openOperation();
                    this.panAnswerOpertion.Visible = false;
                }
            }
            //右侧底部的按钮操作逻辑
            if (Models.CommonData.curQuesId == Models.CommonData.quesCount - 1)
            {
                btnCtrlNext.Enabled = false;
                btnCtrlLast.Enabled = false;
            }
            else
            {
                btnCtrlNext.Enabled = true;
                btnCtrlLast.Enabled = true;
            }
            if (Models.CommonData.curQuesId == 0)
            {
                btnCtrlPrevious.Enabled = false;
                btnCtrlFirst.Enabled = false;
            }
            else
            {
                btnCtrlPrevious.Enabled =true;
                btnCtrlFirst.Enabled =true;
            }

            ////当前题目改变颜色
            if (lastQuesNo != -1)
            {
                btnQuesA[lastQuesNo].FlatAppearance.BorderSize = 0;
            }

            btnQuesA[Models.CommonData.curQuesId].FlatAppearance.BorderSize = 1;
            if (Models.CommonData.curPaperList[curId].uSign == true)
            {
                this.btnCtrlSign.Text = "已标记";

            }
            else
            {
                this.btnCtrlSign.Text = "标记本题";

            }
            lastQuesNo = Models.CommonData.curQuesId;

        }
        //设置当前问题是否标记
        public void SetSignQues(int curId)
        {
            // Toggles the mark, underlines the list button to match and saves the mark through
            // SignQuesManager.
            Models.CommonData.curPaperList[curId].uSign = !Models.CommonData.curPaperList[curId].uSign;
            if (Models.CommonData.curPaperList[curId].uSign == true)
            {
                btnQuesA[curId].Font = ExamPub.SetFontUnderLine(btnQuesA[curId], true);
                this.btnCtrlSign.Text = "已标记";

            }
            else
            {
                btnQuesA[curId].Font = ExamPub.SetFontUnderLine(btnQuesA[curId], false);
                this.btnCtrlSign.Text = "标记本题";

            }
            SignQuesManager.SaveSignByClass(Models.CommonData.curPaperList[Models.CommonData.curQuesId]);
        }
        public void SetAlreadyQues(int curId)
        {
            // The colour for answered questions is lblHideAlready's text colour; JiaoJuan later
            // changes only text colours, so this background stays.
            btnQuesA[curId].BackColor = this.lblHideAlready.ForeColor;
        }

//问题按钮事件。显示当前问题
        private void btnQues_Click(object sender, EventArgs e)
        {
            // The clicked button's Tag is its index from SetExamData.
            Models.CommonData.curQuesId = Convert.ToInt16(((Button)sender).Tag);
            this.showCurQues(Models.CommonData.curQuesId);
        }
        private void btnCtrlFirst_Click(object sender, EventArgs e)
        {
            Models.CommonData.curQuesId = 0;
            this.showCurQues(Models.CommonData.curQuesId);

        }

        private void btnCtrlPrevious_Click(object sender, EventArgs e)
        {
            // The index is clamped to 0 here and, in the next handler, to quesCount − 1, so fast
            // clicks cannot go past the paper's ends even before the buttons are disabled.
            Models.CommonData.curQuesId--;
            if (Models.CommonData.curQuesId < 0)
            {
                Models.CommonData.curQuesId = 0;
            }
            this.showCurQues(Models.CommonData.curQuesId);
        }

        private void btnCtrlNext_Click(object sender, EventArgs e)
        {
            Models.CommonData.curQuesId++;
            if (Models.CommonData.curQuesId >= Models.CommonData.quesCount)
            {
                Models.CommonData.curQuesId = Models.CommonData.quesCount - 1;
            }
            this.showCurQues(Models.CommonData.curQuesId);
        }

        private void btnCtrlLast_Click(object sender, EventArgs e)
        {
            Models.CommonData.curQuesId = Models.CommonData.quesCount - 1;
            this.showCurQues(Models.CommonData.curQuesId);
        }


        private void btnMainStart_Click(object sender, EventArgs e)
        {
            this.openOperation();
        }

        /// <summary>
        /// Marks the current question answered as soon as its operation is opened. For open styles
        /// "10" and "11" the question is also opened through ExamPub, and then the main form takes
        /// over.
        /// </summary>
        private void openOperation()
        {
            SetAlreadyQues(Models.CommonData.curQuesId);
            lblTmAlready.Text = "已答：" + ExamPub.GetAlreadyCount();
            if ((Models.CommonData.curSubject.openStyle == "10") || (Models.CommonData.curSubject.openStyle == "11"))
            {
                ExamPub ObjExamPub = new ExamPub();
                ObjExamPub.OpenThisQuestion();
            }
            objfrmMain.openOperation();
        }
        private void btnMainRedo_Click(object sender, EventArgs e)
        {
            // Resets the current question's operation files through InitOperationManager.
            new InitOperationManager().InitOperFile(Models.CommonData.curPaperList[Models.CommonData.curQuesId]);
        }

        private void btnCtrlCalculator_Click(object sender, EventArgs e)
        {
            // Any exception, such as a failed calc.exe launch, is caught and dropped, so the click
            // just does nothing.
            try
            {
                // After submission this button switches between the score report and the question
                // view, and its own text records which view is showing; before submission it
                // launches the system calculator.
                if (Models.CommonData.isJiaoJuan == true)
                {//交卷后,查看评分报告
                    if (btnCtrlCalculator.Text == "评分报告")
                    {
                        panChoiceFrm.Visible = false;
                        rTextQuestion.Rtf = Display.Report2Rtf(Models.CommonData.curReport);
                        lblTmScore.Text = "成绩：" + Models.CommonData.curExamination.eLastScore.ToString("0.##");
                        lblCurTimer.Text = Models.CommonData.firstScore.ToString("0.##");
                        this.btnCtrlCalculator.Text = "显示题目";
                    }
                    else
                    {
                        this.showCurQues(Models.CommonData.curQuesId);
                        this.btnCtrlCalculator.Text = "评分报告";
                    }

                }
                else
                {
                    System.Diagnostics.Process.Start("calc.exe");
                }
            }
            catch
            {
            }

        }

        private void btnCtrlSign_Click(object sender, EventArgs e)
        {
            SetSignQues(Models.CommonData.curQuesId);
        }

        private void btnCtrlClose_Click(object sender, EventArgs e)
        {
            objfrmMain.closeExam();
        }
        private void btnCtrlJiaoJuan_Click(object sender, EventArgs e)
        {
            JiaoJuan();
        }
        /// <summary>
        /// Both the timer label and the score label call SubmitScore on double-click.
        /// </summary>
        private void lblCurTimer_DoubleClick(object sender, EventArgs e)
        {
            ExamPub ObjExamPub = new ExamPub();
            ObjExamPub.SubmitScore();
        }

        private void lblTmScore_DoubleClick(object sender, EventArgs e)
        {
            ExamPub ObjExamPub = new ExamPub();
            ObjExamPub.SubmitScore();
        }
        /// <summary>
        /// The main form grades first so eLastScore and firstScore are set before they are shown.
        /// The timer is stopped so a later tick cannot submit a second time. The calculator button
        /// becomes the report toggle, and the current question is redrawn in its submitted view.
        /// </summary>
        public void JiaoJuan()
        {            
             
            objfrmMain.JiaoJuan();
            this.timer1.Enabled = false;
            MessageBox.Show("您的成绩是：" + Math.Round(Models.CommonData.curExamination.eLastScore,2) + "\r\n您可以继续选题查看具体答题信息！");
            lblTmScore.Text = "成绩：" + Models.CommonData.curExamination.eLastScore.ToString("0.##");
            lblCurTimer.Text =Models.CommonData.firstScore.ToString("0.##");
            this.btnCtrlCalculator.Text = "评分报告";
            this.showCurQues(Models.CommonData.curQuesId);
            for (int i = 0; i < Models.CommonData.quesCount; i++)
            {
                // Text colour by score, for example with qScore 5: uScore 5 gives lblHideRight's
                // text colour, 0 gives its back colour, and 3 gives lblHideSign's back colour. A
                // 0-point question with 0 scored counts as full marks.
                if (Models.CommonData.curPaperList[i].qScore == Models.CommonData.curPaperList[i].uScore)
                {
                    this.btnQuesA[i].ForeColor = this.lblHideRight.ForeColor;
                }
                else if (Models.CommonData.curPaperList[i].uScore==0 )
                {
                    this.btnQuesA[i].ForeColor = this.lblHideRight.BackColor;
                }                
                else
                {
                    this.btnQuesA[i].ForeColor = this.lblHideSign.BackColor;
                }

            }
        }

        private void timer1_Tick(object sender, EventArgs e)
        {
            // The post-decrement shows the value first: from 2 the label shows 2 then 1, and on
            // the tick where the count reaches 0 the exam is submitted, so "0" is never shown.
            this.lblCurTimer.Text = Common.StringOper.SecToMinSec(Models.CommonData.remainingTime--, 0);
            if (Models.CommonData.remainingTime == 0)
            {
                MessageBox.Show("答题时间已到，将要交卷。\r\n请注意先保存好您的文件，关闭文件后，再点确定！");
                this.timer1.Enabled = false;
                this.JiaoJuan();
            }
        }
    }
}
