/*
 * Runs the exam form: on load it reads the paper from the shared CommonData state, builds one
 * answer panel per question inside flowMainPanel, and fills flowPanQuestion with section and
 * question buttons. It then shows question 0 and starts a one-second countdown. Choice questions
 * take answers from inline radio buttons or check boxes, or from the A–D button panel. For fill-in
 * questions (class "Y") the qInit text is parsed character by character into text boxes, pictures
 * and option groups, and the answers are joined with '|'. Every answer path ends in
 * SetAlreadyQues, which marks the question answered and redraws through showCurQues, the refresh
 * that also tracks lastQuesNo for borders and folding. Many layout choices depend on substrings of
 * designer control Tag values, such as "allshow", "fold", "noshow", "show" and "onlychoice".
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Common;
using ZalneVik.BLL;
using ZalneVik.BLL.TDAL;
using ZalneVik.Models;

namespace ZalneVik
{
    /// <summary>
    /// 答题界面
    /// </summary>
    public partial class FrmMainExam : Form
    {
        /// <summary>
        /// Width in pixels kept for the radio button or check box to the left of each option's
        /// text. Callers pass firstWord + opWith to PrintChoice, which puts the button back at
        /// firstWord. For example, with firstWord 10 the button starts at 10 and the text at 49.
        /// </summary>
        private int opWith = 39;

        /// <summary>
        /// Cover form passed in by the caller. It is handed to the typing, operation and scoring
        /// dialogs, and shown again when this form closes.
        /// </summary>
        private readonly FrmCover objFrmCover;
        /// <summary>
        /// Mouse position inside the dragged control at MouseDown. The drag handlers move the form
        /// by the offset from this point.
        /// </summary>
        private Point downPoint;

        /// <summary>
        /// Index of the question shown before the current one, or -1 before the first display.
        /// showCurQues uses it to clear that button's border and to tell whether the section
        /// changed.
        /// </summary>
        private int lastQuesNo;
        /// <summary>
        /// True when flowMainPanel.Tag contains "allshow". All question panels are then stacked and
        /// scrolled into view; otherwise only the current panel is visible.
        /// </summary>
        private bool quesAllShow;
        /// <summary>
        /// True when btnBigList.Tag contains "fold". Only the question buttons of the current
        /// section stay visible in the navigator.
        /// </summary>
        private bool quesBigFold;
        /// <summary>
        /// Visibility of the navigator panel as designed. If it starts hidden, picking a question
        /// from it hides it again.
        /// </summary>
        private bool visSeleQues;

        //交互的题目
        private FlowLayoutPanel[] quesPan;
        /// <summary>
        /// quesPan holds one display panel per question, indexed like CommonData.curPaperList.
        /// pan_FillAnswer holds the matching fill-in answer panels, all first added to
        /// panAnswerFill. The text boxes in a fill-in panel carry "question-blank" tags that
        /// SaveFillAnswer reads back.
        /// </summary>
        private Panel[] pan_FillAnswer;

        /// <summary>
        /// Clickable "[n]" labels placed before each question's text; clicking one toggles the
        /// favourite mark.
        /// </summary>
        private Label[] lblSmallNo;
        /// <summary>
        /// Navigator button per question. When the template tag says "noshow" a hidden placeholder
        /// is stored instead, so every index from 0 to quesCount-1 can be styled or hidden.
        /// </summary>
        private Button[] btnSmallA;
        /// <summary>
        /// Section buttons by section index. An entry stays null when btnBigList.Tag contains
        /// "noshow".
        /// </summary>
        private Button[] btnBigA;
        /// <summary>
        /// Preface text per section, loaded only when btnBigList.Tag contains "showpreface".
        /// </summary>
        private string[] bigPreface;

        /// <summary>
        /// Optional progress bar from the caller. It is advanced once per question while the layout
        /// is built.
        /// </summary>
        private ProgressBar pBar;


        /// <summary>
        /// Copy of panAnswerChoices.Tag. When it contains "show", answers are entered in the
        /// separate A–D panel and panAnswerFill instead of the inline controls, which become
        /// read-only labels.
        /// </summary>
        private string panAnsChoicesTag = "";
        /// <summary>
        /// Number of leading choice questions. Next and Last stop there in "onlychoice" mode.
        /// </summary>
        private int countChoice = 0;//选择题数量
        /// <summary>
        /// 1 when the system parameter "exammaxfrm" is "1". The value is passed to SetPrePosition,
        /// and dragging the form is disabled when it is not 0.
        /// </summary>
        private int maxstyle = 0;//考试大小模式

        /// <summary>
        /// 构造方法
        /// </summary>
        /// <param name="fCover">封面</param>
        public FrmMainExam(FrmCover fCover, ProgressBar pBar = null)
        {
            // Must run first so the designer controls exist before the fields and icon are set.
            InitializeComponent();
            Icon = CommonData.appIcon;
            objFrmCover = fCover;
            this.pBar = pBar;
        }


        #region 初始化0 ZalneVikAddQuesFaceToRtf
        /// <summary>
        /// 界面加载初始化
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FrmMainExam_Load(object sender, EventArgs e)
        {
            // Only the trimmed value "1" turns on the large style; any other value keeps maxstyle
            // at 0.
            string maxFrm = BLL.SysParaManager.GetSysValue("exammaxfrm");
            if(maxFrm.Trim() == "1") maxstyle = 1;
            new ExamPub().SetPrePosition(this,maxstyle);
            // A form wider than the primary screen (with 1 px of slack) is pinned at the top-left
            // corner; otherwise it is centred. For example, a 1366 px screen and a 1111 px form
            // give X = (1366 - 1111) / 2 = 127.
            if (Width > Screen.PrimaryScreen.Bounds.Width + 1)
            {
                StartPosition = FormStartPosition.Manual;
                Location = new Point(0, 0);
            }
            else
            {
                StartPosition = FormStartPosition.Manual;
                Location = new Point((Screen.PrimaryScreen.Bounds.Width - Width) / 2, (Screen.PrimaryScreen.Bounds.Height - Height) / 2);
            }

            // Captured before any code changes the navigator's visibility, so btnQues_Click can
            // restore the designed state.
            visSeleQues = panFrmSelectQues.Visible;
            if (panAnswerChoices.Tag != null && panAnswerChoices.Tag.ToString() != "")
            {
                panAnsChoicesTag = panAnswerChoices.Tag.ToString();
            }

            // SetNormalData sets quesAllShow and quesBigFold, which SetPrintExamData and
            // printQuesPan read, so it must run first.
            SetNormalData();

            // The bar's range matches the question count; SetPrintExamData sets Value to each
            // question index as it builds.
            if (pBar!=null)
            {
                pBar.Minimum = 0;
                pBar.Maximum = CommonData.quesCount;
            }
            // Builds every question panel and navigator button; the btnSmallA and quesPan arrays
            // are valid only after this call.
            SetPrintExamData();

            // Assumes at least one question, since it indexes btnSmallA[quesCount - 1];
            // showCurQues later gives the current button a border of 1.
            btnSmallA[CommonData.quesCount - 1].FlatAppearance.BorderSize = 0;
            // With -1, the first showCurQues skips clearing a previous border and always treats
            // the section as changed.
            lastQuesNo = -1;
            CommonData.curQuesId = 0;
            showCurQues(CommonData.curQuesId, 0);
            // This hide has to follow showCurQues, because showCurQues ends by making
            // flowMainPanel visible again.
            if (flowMainPanel.Tag.ToString().IndexOf("starthide") >= 0)
            {
                flowMainPanel.Visible = false;
            }
            // The countdown starts only after the layout exists; each tick decrements
            // CommonData.remainingTime by one second.
            timer1.Enabled = true;

        }

        /// <summary>
        /// Fills the header labels from the current user, PC, exam and subject, and derives the
        /// layout flags and countChoice.
        /// </summary>
        private void SetNormalData()//赋值一些路径和控件的值
        {
            lblStuName.Text = "姓名：" + CommonData.curUser.userName;
            lblStuIP.Text = "IP：" + CommonData.curPC.pcIP;
            lblStuKsNo.Text = lblStuKsNo.Text + "：" + CommonData.curUser.userNo;
            lblStuPCName.Text = "机器：" + CommonData.curPC.pcName;
            lblStuStartTime.Text = "开考时间：" + DateTime.Now.ToString("hh:mm:ss");
            lblTmAlready.Text = "已答：" + 0;
            lblTmCurNo.Text = "当前：" + 0;
            lblTmCount.Text = "总题：" + CommonData.curExamination.eNum;
            // remainingTime is in seconds, and integer division gives whole minutes, for example
            // 3600 → 60.
            lblTmScore.Text = "考试时长：" + CommonData.remainingTime / 60 + "分";

            lblCaption.Text = CommonData.curSubject.subject + "-【" + CommonData.ksExamName + "】";
            lblSubject.Text = CommonData.ksExamName;

            // rTextQuestion is laid exactly over flowMainPanel. It stays hidden until the score
            // report is shown in it.
            rTextQuestion.Size = flowMainPanel.Size;
            rTextQuestion.Location = flowMainPanel.Location;
            rTextQuestion.Visible = false;

            quesAllShow = flowMainPanel.Tag.ToString().IndexOf("allshow") >= 0;
            quesBigFold = btnBigList.Tag.ToString().IndexOf("fold") >= 0;

            // Starts by assuming every question is a choice question. The loop stores the index of
            // the first non-choice question, then ends by pushing i past the limit. For example,
            // classes A, A, C, Y, Z give countChoice = 3.
            countChoice = CommonData.quesCount;//选择题数量
            //选择题，判断题会放在最前面，如果有一题不是这样的，则重设一个值 countChoice
            for (int i = 0; i < CommonData.quesCount; i++)
            {
                if (!QuesClassManager.IsChoiceQues(CommonData.curPaperList[i].qClass))
                {
                    countChoice = i;
                    i = CommonData.quesCount + 3;
                }
            }
            // Papers with fewer than five questions hide the progress-check button.
            if (CommonData.quesCount < 5)
            {
                btnCtrlCheck.Visible = false;
            }
        }

        //准备界面布局
        private void SetPrintExamData()
        {
            // eTypeList and eTypeNum are parallel comma-separated lists: section j holds
            // xxNumList[j] consecutive questions of the paper.
            List<string> xxBigNoList = Common.StringOper.StrToList(CommonData.curExamination.eTypeList, 0, ',');
            List<string> xxNumList = Common.StringOper.StrToList(CommonData.curExamination.eTypeNum, 0, ',');


            // Question panels are made 25 px narrower than flowMainPanel.
            int qPanWidth = flowMainPanel.Width - 25;

            //左右的分割线条高度和间距
            int btnBigList_Width = btnBigList.Width;
            // The hidden template labels btnBigList and btnHerList supply the size, colours and
            // Tag options for the generated buttons.
            int btnBigList_Height = btnBigList.Height;
            int btnHerList_Width = btnHerList.Width;
            int btnHerList_Height = btnHerList.Height;

            int locateY = 0;
            int i;
            int quesNum = 0;

            #region 先清理一些数据

            // The containers are cleared and the arrays reallocated so the method can run again
            // after submission (JiaoJuan calls it) without duplicate controls.
            flowMainPanel.Controls.Clear();
            flowPanQuestion.Controls.Clear();
            quesPan = new FlowLayoutPanel[CommonData.quesCount];
            pan_FillAnswer = new Panel[CommonData.quesCount];
            panAnswerFill.Controls.Clear();

            #endregion
            int tmQNo;
            int bigCount;
            #region 循环处理每一个题目

            #region 填空的答题面板
            // A fill-in panel is made for every question, whatever its class, so pan_FillAnswer
            // can be indexed by question. In "show" mode its width follows panAnswerFill instead
            // of flowMainPanel.
            for (i = 0; i < CommonData.quesCount; i++)
            {
                pan_FillAnswer[i] = new Panel();
                pan_FillAnswer[i].Width = flowMainPanel.Width - 25;
                pan_FillAnswer[i].Font = flowMainPanel.Font;
                if (panAnsChoicesTag.IndexOf("show")>=0)
                {
                    pan_FillAnswer[i].Width = panAnswerFill.Width - 25;
               }
                panAnswerFill.Controls.Add(pan_FillAnswer[i]);
            }
            btnSmallA = new Button[CommonData.quesCount];
            lblSmallNo = new Label[CommonData.quesCount];
            btnBigA = new Button[xxBigNoList.Count];
            bigPreface = new string[xxBigNoList.Count];
            #endregion

            // wdCount is the fixed length that GetFixedLenString uses to pad question button
            // captions.
            tmQNo = CommonData.emSysColor.wdCount;
            // A "horizontal" tag keeps the navigator on one row without wrapping.
            if (flowPanQuestion.Tag.ToString().IndexOf("horizontal")>=0)
            {
                flowPanQuestion.WrapContents = false;
            }

            // The loop overwrites CommonData.curQuesId because the question builders read it, so
            // the current value is saved here. It is restored before each button is styled and at
            // the end.
            int tmpid = CommonData.curQuesId;
            for (int j = 0; j < xxBigNoList.Count; j++)
            {
                // The section name comes from the question-class table and may be rewritten by the
                // tag options below.
                string bigName = QuesClassManager.GetQuesClassInfoByClass(xxBigNoList[j]).qCName;
                // Falls back to size 12 when the template font size is below 8.
                int fsize = StringOper.ObjectToInt(btnBigList.Font.Size);
                if (fsize < 8) fsize = 12;

                // "onlyno" replaces the section name with its 1-based number.
                if (btnBigList.Tag.ToString().IndexOf("onlyno")>=0)
                {
                    bigName = (j +1 ).ToString();
                }
                // "[bigno]" is replaced by the Chinese numeral at position j of a 20-character
                // string, so this works for j up to 19.
                if (bigName.IndexOf("[bigno]")>=0)
                {
                    string b = "一二三四五六七八九十一二三四五六七八九十".Substring(j,1);
                    bigName = bigName.Replace("[bigno]", b);
                }
                // "[bignoen]" is replaced by the Arabic number j + 1.
                if (bigName.IndexOf("[bignoen]") >= 0)
                {
                    bigName = bigName.Replace("[bignoen]", (j + 1).ToString());
                }

                // When examType converts to 0 and the paper has a single section, the caption
                // becomes a fixed unit-practice title.
                if ((int)CommonData.examType ==0 && xxBigNoList.Count ==1)
                {
                    bigName = "单元练习题";

                }

                // A section button is built unless the template tag contains "noshow".
                if (btnBigList.Tag.ToString().IndexOf("noshow") < 0)
                {
                    var btnBig = new Button();
                    btnBig.Location = new Point(1, locateY);
                    btnBig.Size = new Size(btnBigList_Width, btnBigList_Height);
                    locateY += btnBigList_Height;

                    btnBig.Text = bigName;
                    // Tag holds the section index for folding. AccessibleName holds the index of
                    // the section's first question, which bigBtn_Click jumps to. For counts "5,3",
                    // the second button gets "5".
                    btnBig.Tag = j;
                    btnBig.AccessibleName = quesNum.ToString();
                    if (btnBigList.Tag.ToString().IndexOf("centre")>=0)
                    {
                        btnBig.TextAlign = ContentAlignment.MiddleCenter;
                    }else
                    {
                        btnBig.TextAlign = ContentAlignment.MiddleLeft;
                    }
                    // Captions are bold unless the template tag contains "nobold".
                    FontStyle fontStyle = FontStyle.Bold;
                    if (btnBigList.Tag.ToString().IndexOf("nobold")>=0) fontStyle = FontStyle.Regular;
                    btnBig.Font = new Font(btnCtrlJiaoJuan.Font.Name, fsize, fontStyle);
                    btnBig.ForeColor = btnBigList.ForeColor;
                    btnBig.BackColor = btnBigList.BackColor;
                    btnBig.Margin = new Padding(0);
                    btnBig.Padding = new Padding(0);
                    btnBig.FlatStyle = btnBigList.FlatStyle;
                    // "noborder" forces a flat button with a 5 px top margin. Any flat button also
                    // has its border width set to 0.
                    if (btnBigList.Tag.ToString().IndexOf("noborder")>=0)
                    {
                        btnBig.FlatStyle = FlatStyle.Flat;
                        btnBig.Margin = new Padding(0,5,0,0);
                    }
                    if (btnBig.FlatStyle == FlatStyle.Flat)
                    {
                        btnBig.FlatAppearance.BorderSize = 0;
                    }
                    // With "openoper", the button is styled through SetButtonStyle using the index
                    // of the section's first question.
                    if (btnBigList.Tag.ToString().IndexOf("openoper")>=0)
                    {
                        btnBig = ExamPub.SetButtonStyle(btnBig, quesNum);
                    }
                    // The preface key is the last two characters of the section's class code,
                    // looked up in the preface file.
                    if (btnBigList.Tag.ToString().IndexOf("showpreface")>=0)
                    {
                        string tmpPP = StringOper.GetRightStr(xxBigNoList[j], 2);
                        string xxPrefaceFile = new ConfigFile().getQuesPrefaceFile();
                        bigPreface[j] = FileSystemOperation.GetValueFromSimDataFile(xxPrefaceFile, tmpPP);
                        FileSystemOperation.WriteFile("11.txt",bigPreface[j],"GB2312");
                    }

                    btnBigA[j] = btnBig;
                    flowPanQuestion.Controls.Add(btnBigA[j]);
                    // Left clicks navigate or fold; right clicks open the help dialog.
                    btnBigA[j].Click += bigBtn_Click;
                    btnBigA[j].MouseUp += bigBtn_MouseUp;
                    
                }

                // In all-show mode each section's heading label and optional preface panel are
                // added before its questions, so the order of Controls.Add is the order shown in
                // flowMainPanel.
                if (quesAllShow)
                {
                    if (btnBigList.Tag.ToString().IndexOf("allnoshow")<0)
                    {
                        var lblBig = new Label();
                        lblBig.Size = new Size(qPanWidth, btnBigList_Height);
                        lblBig.Text = bigName;
                        lblBig.ForeColor = Color.FromArgb(0, 0, 0);
                        lblBig.BackColor = Color.White;
                        lblBig.Margin = new Padding(0);
                        lblBig.TextAlign = ContentAlignment.MiddleLeft;
                        lblBig.Font = new Font("Microsoft Yahei", fsize, FontStyle.Bold);
                        lblBig.AutoSize = false;

                        flowMainPanel.Controls.Add(lblBig);
                    }

                    if (btnBigList.Tag.ToString().IndexOf("showpreface")>=0)
                    {
                        Panel panPreface = new Panel();
                        panPreface.Width = qPanWidth;
                        panPreface.Font = flowMainPanel.Font;
                        // PrintPan returns the y position after the last printed row; the preface
                        // panel is made 10 px taller than that.
                        int yy = ExamPub.PrintPan(bigPreface[j], panPreface, 2, qPanWidth - 22, 3, 28, 8, 8);
                        panPreface.Height = yy + 10;
                        flowMainPanel.Controls.Add(panPreface);
                    }

                }

                //小题的数量
                bigCount = Convert.ToInt16(xxNumList[j]);
                // The questions of section j run from quesNum to quesNum + bigCount - 1. With
                // counts "5,3", section 0 holds 0–4 and section 1 holds 5–7.
                for (i = quesNum; i < bigCount + quesNum; i++)
                {
                    // Builds the "[n]" label (1-based) that the question builders place before the
                    // title. It is underlined when the question is marked as a favourite.
                    var lblSmall = new Label();
                    lblSmall.Visible = true;
                    lblSmall.AutoSize = true;
                    lblSmall.BackColor = Color.White;
                    lblSmall.Text = "[" + (i + 1) + "]";
                    lblSmall.Font = new Font(CommonData.sysFontName, CommonData.sysFontSize, FontStyle.Regular);
                    lblSmall.ForeColor = lblCurqNo.ForeColor;
                    lblSmall.Tag = i;
                    lblSmall.Cursor = lblCurqNo.Cursor;
                    lblSmall.Font = ExamPub.SetFontUnderLine(lblSmall, CommonData.curPaperList[i].uSign);
                    lblSmall.Click += lblCurNo_Click;
                    lblSmallNo[i] = lblSmall;
                    // A visible navigator button per question unless btnHerList.Tag contains
                    // "noshow".
                    if (btnHerList.Tag.ToString().IndexOf("noshow")<0)
                    {
                        var btnSmallq = new Button();

                        btnSmallq.Location = new Point(1, locateY);
                        locateY += btnHerList_Height;

                        QuesClass cqClass = QuesClassManager.GetQuesClassInfoByClass(CommonData.curPaperList[i].qClass);

                        // The caption is the plain number for "onlyno", "第n题" for "dinoti", and
                        // otherwise "n.ClassName" padded to wdCount with the score on the right.
                        // After submission the score reads "userScore/score分", for example "1/2分".
                        string btnSmallText = (i + 1).ToString();
                        if (btnHerList.Tag.ToString().IndexOf("onlyno") >= 0)
                        {
                            btnSmallText = (i + 1).ToString() ;

                        }
                        else if (btnHerList.Tag.ToString().IndexOf("dinoti") >= 0)
                        {
                            btnSmallText = "第" + (i + 1).ToString() + "题"  ;

                        }
                        else
                        {
                            if (cqClass != null)
                            {
                                btnSmallText = (i + 1) + "." + cqClass.qCName ;
                                string rightSpace = CommonData.curPaperList[i].qScore + "分";
                                if (CommonData.isJiaoJuan)
                                {
                                    rightSpace = CommonData.curPaperList[i].uScore +"/" + rightSpace;
                                }
                                btnSmallText=StringOper.GetFixedLenString(btnSmallText, rightSpace, tmQNo);
                            }
                        }

                        btnSmallq.TextAlign = ContentAlignment.MiddleLeft;
                        btnSmallq.Padding = new Padding(0, 0, 0, 0);
                        btnSmallq.Margin = new Padding(0, 0, 0, 0);
                        btnSmallq.Tag = i;
                        btnSmallq.FlatStyle = btnHerList.FlatStyle;
                        btnSmallq.FlatAppearance.BorderSize = 0;
                        // Restores the saved current question before styling, because the previous
                        // iteration left CommonData.curQuesId at the prior question's index.
                        CommonData.curQuesId = tmpid;
                        btnSmallq = ExamPub.SetButtonStyle(btnSmallq, i);
                        btnSmallq.Text = btnSmallText;
                        btnSmallq.Size = new Size(btnHerList_Width, btnHerList_Height);
                        btnSmallq.AutoSize = false;
                        // Captions are centred if either template tag contains "centre".
                        if (btnHerList.Tag.ToString().IndexOf("centre")>=0 || btnBigList.Tag.ToString().IndexOf("centre")>=0)
                        {
                            btnSmallq.TextAlign = ContentAlignment.MiddleCenter;
                        }

                        btnSmallA[i] = btnSmallq;
                        btnSmallA[i].Click += btnQues_Click;
                        flowPanQuestion.Controls.Add(btnSmallA[i]);
                    }
                    else
                    {
                        // A hidden placeholder keeps btnSmallA[i] non-null for showCurQues,
                        // foldBigBtn and SetSignQues.
                        btnSmallA[i] = new Button();
                        btnSmallA[i].Visible = false;
                    }

                
                    // printQuesPan and the fill-in parser read CommonData.curQuesId (for example
                    // to find picture paths), so it is set to the question being built.
                    CommonData.curQuesId = i;
                    quesPan[i] = printQuesPan(i, qPanWidth);
                    flowMainPanel.Controls.Add(quesPan[i]);

                    // atBigNo records the question's section, which folding and the section
                    // caption use.
                    CommonData.curPaperList[i].atBigNo = j;

                    if (pBar != null)
                    {
                        // Value reaches quesCount - 1 at most, within the range set in the Load
                        // handler.
                        pBar.Value = i;
                    }
                }

                quesNum += bigCount;
            }

            // Restores the current question. foldBigBtn(0) then shows only the first section's
            // buttons, and does nothing when folding is off.
            CommonData.curQuesId = tmpid;
            foldBigBtn(0);

            #endregion
        }

        #endregion

        #region 初始化1 ZalneVikAddQuesFaceToRtf
        /// <summary>
        /// 打印一个题目
        /// </summary>
        /// <param name="tNo"></param>
        /// <returns></returns>
        private FlowLayoutPanel printQuesPan(int tNo, int quesContWidth)
        {

            // Creates the container for one question. Class codes starting with "Y" get the
            // fill-in layout; all others go through showChoiceQues, which also handles operation
            // questions.
            var quesContent = new FlowLayoutPanel();
            quesContent.Width = quesContWidth;
            quesContent.Font = flowMainPanel.Font;

            if (quesAllShow)
            {
                // The dotted top border is painted only in all-show mode, where it separates the
                // stacked questions.
                quesContent.Paint += qPan_Paint;
            }


            string xxClass = CommonData.curPaperList[tNo].qClass;
            if (xxClass.Substring(0, 1) == "Y")
            {
                showBlankQues(tNo, quesContent);
            }
            else
            {
                showChoiceQues(tNo, quesContent);

            }

            return quesContent;
        }

        #endregion

        #region 大类按钮的一系列操作
        //打开操作界面
        private void bigBtn_MouseUp(object sender, MouseEventArgs e)
        {
            // A right click on a section button opens the help dialog modally.
            if (e.Button == MouseButtons.Right)
            {
                var frm = new FrmMSignHelp();
                frm.ShowDialog();
            }
        }

        /// <summary>
        /// With "openoper", the click jumps to the section's first question, opens its operation
        /// UI, marks it answered and recolours the button: with "foreans", before submission, only
        /// the text colour is reset; otherwise the background takes the answered colour. With
        /// "showclassqus" it only displays that question. Folding then follows the clicked section.
        /// </summary>
        private void bigBtn_Click(object sender, EventArgs e)
        {
            var btn = (Button)sender;
            if (btnBigList.Tag.ToString().IndexOf("openoper") >= 0)
            {
                CommonData.curQuesId = Convert.ToInt16(btn.AccessibleName);
                openOperation();
                CommonData.curPaperList[CommonData.curQuesId].uState = 1;
                if (btnBigList.Tag.ToString().IndexOf("foreans")>=0 && !CommonData.isJiaoJuan)
                {
                    btn.ForeColor = btnBigList.ForeColor;
                }
                else
                {
                    btn.BackColor = CommonData.emSysColor.answeredColor;

                }
            }
            else if // ReSharper disable once RedundantIfElseBlock
                (btnBigList.Tag.ToString().IndexOf("showclassqus") >= 0)
            {
                CommonData.curQuesId = Convert.ToInt16(btn.AccessibleName);
                showCurQues(CommonData.curQuesId, 0);
            }

            if (!quesBigFold) return;
            var btnTag = Convert.ToInt16(btn.Tag);
            foldBigBtn(btnTag);
        }

        /// <summary>
        /// Shows the navigator buttons whose atBigNo equals the given section and hides the rest.
        /// It loops to eNum, so it expects eNum not to exceed the length of btnSmallA.
        /// </summary>
        private void foldBigBtn(int index)
        {
            if (!quesBigFold) return;

            for (int tNo = 0; tNo < CommonData.curExamination.eNum; tNo++)
            {
                if (CommonData.curPaperList[tNo].atBigNo == index)
                {
                    btnSmallA[tNo].Visible = true;
                }
                else
                {
                    btnSmallA[tNo].Visible = false;
                }
            }
        }

        #endregion

        #region 题目显示区域

        //白色区域的虚线
        private void qPan_Paint(object sender, PaintEventArgs e)
        {
            // Draws a dotted grey (200,200,200) top border on each stacked question panel.
            var set = new FrmUIDesign();
            set.SetPanelBorder((Panel)sender, e, 200, 200, 200, "T", ButtonBorderStyle.Dotted);
        }

        /// <summary>
        /// Lays out the title, options, result and analysis top to bottom in a new panel. wordSpace
        /// carries the running y position from one PrintPan or PrintChoice call to the next.
        /// </summary>
        private void showChoiceQues(int curId, FlowLayoutPanel qPan)
        {
            if (curId < 0) return;
            qPan.Controls.Clear();

            //题目的相关内容
            var panQuestion = new Panel();

            panQuestion.AutoScroll = true;
            panQuestion.Visible = true;
            panQuestion.Width = qPan.Width;
            panQuestion.Font = qPan.Font;


            //常用变量
            int firstWord = 2, rowWidth = 28;

            //填空按钮的间距
            int fillWidth = qPan.Width - 20 - firstWord;
            // rowSpace is passed as the gap argument; wordSpace starts as the top y of the title
            // (5).
            int rowSpace = 8, wordSpace = 5;

            //内容变量
            string quesContent = "[" + (curId + 1) + "] " + CommonData.curPaperList[curId].qTitle;

            // For the first question, text inside "preface[...]" in eBak is put before the title,
            // joined with "◎". In that case the clickable "[n]" label is not added.
            if (curId == 0 && CommonData.curExamination.eBak.IndexOf("preface[")>=0)
            {
                string tmps =StringOper.GetMidStr(CommonData.curExamination.eBak, "preface[", "]");
                quesContent = tmps + "◎" + "[" + (curId + 1) + "] " + CommonData.curPaperList[curId].qTitle;
            }
            else
            {
                lblSmallNo[curId].Location = new Point(firstWord - 2, wordSpace);
                panQuestion.Controls.Add(lblSmallNo[curId]);
            }

            // PrintPan returns the y position after the title; the option rows start there.
            wordSpace = ExamPub.PrintPan(quesContent, panQuestion, firstWord, fillWidth, wordSpace, rowWidth, rowSpace, 0);

            //左右两侧的距离都是10
            firstWord = 10;
            // Option rows are indented 10 px, and the line width shrinks to match.
            fillWidth = panQuestion.Width - 20 - firstWord;

            //用户的答案
            string userAnswer = CommonData.curPaperList[curId].uAnswer.ToString();

            //选项
            if (QuesClassManager.IsChoiceQues(CommonData.curPaperList[curId].qClass))
            {

                // uAnswer holds the chosen letters, such as "AC". Class "C" questions show fixed
                // true/false wording in place of choiceA and choiceB.
                quesContent = CommonData.curPaperList[curId].choiceA;
                if (CommonData.curPaperList[curId].qClass.Substring(0, 1) == "C") quesContent = "正确";
                wordSpace = PrintChoice(userAnswer, quesContent, "A", CommonData.curPaperList[curId].qClass, firstWord + opWith, fillWidth, wordSpace, rowWidth, rowSpace, curId, panQuestion);

                quesContent = CommonData.curPaperList[curId].choiceB;
                if (CommonData.curPaperList[curId].qClass.Substring(0, 1) == "C") quesContent = "错误";
                wordSpace = PrintChoice(userAnswer, quesContent, "B", CommonData.curPaperList[curId].qClass, firstWord + opWith, fillWidth, wordSpace, rowWidth, rowSpace, curId, panQuestion);

                // Options C and D are printed only for class A or B, and printing stops at the
                // first option whose text is "NOBRANCH".
                if (CommonData.curPaperList[curId].qClass.Substring(0, 1) == "A" || CommonData.curPaperList[curId].qClass.Substring(0, 1) == "B")
                {
                    quesContent = CommonData.curPaperList[curId].choiceC;
                    if (quesContent != "NOBRANCH")
                    {
                        wordSpace = PrintChoice(userAnswer, quesContent, "C", CommonData.curPaperList[curId].qClass, firstWord + opWith, fillWidth, wordSpace, rowWidth, rowSpace, curId, panQuestion);

                        quesContent = CommonData.curPaperList[curId].choiceD;
                        if (quesContent != "NOBRANCH")
                        {
                            wordSpace = PrintChoice(userAnswer, quesContent, "D", CommonData.curPaperList[curId].qClass, firstWord + opWith, fillWidth, wordSpace, rowWidth, rowSpace, curId, panQuestion);
                        }
                    }
                }




                // After submission the per-question result text is printed. When analysis is on,
                // the standard answer and analysis follow, with the last PrintPan argument 1
                // instead of 0.
                if (CommonData.isJiaoJuan)
                {
                    quesContent = CommonData.curPaperList[curId].uErrInfo;
                    wordSpace = ExamPub.PrintPan(quesContent, panQuestion, firstWord, fillWidth, wordSpace, rowWidth, rowSpace, 0);
                }
                if (CommonData.isJieXi)
                {
                    quesContent = "【解析】参考答案：" + CommonData.curPaperList[curId].qStAnswer + "  " + CommonData.curPaperList[curId].qAnalysis;
                    wordSpace = ExamPub.PrintPan(quesContent, panQuestion, firstWord, fillWidth, wordSpace, rowWidth, rowSpace, 1);

                }
                // The container takes the content height plus 5 px so stacked panels do not
                // overlap.
                panQuestion.Height = wordSpace + 5;
                qPan.Height = panQuestion.Height;
                qPan.Controls.Add(panQuestion);

            }
            else
            {
                // Questions that are neither choice nor fill-in show only their title here, plus
                // result and analysis once available.
                if (CommonData.isJiaoJuan)
                {
                    quesContent = CommonData.curPaperList[curId].uErrInfo;

                    wordSpace = ExamPub.PrintPan(quesContent, panQuestion, firstWord, fillWidth, wordSpace, rowWidth, rowSpace, 0);
                }
                if (CommonData.isJieXi)
                {
                    quesContent = "【解析】本题作答过程参考：◎"+CommonData.curPaperList[curId].qAnalysis;
                    wordSpace = ExamPub.PrintPan(quesContent, panQuestion, firstWord, fillWidth, wordSpace, rowWidth, rowSpace, 1);
                }
                panQuestion.Height = wordSpace + 5;
                qPan.Height = panQuestion.Height;
                qPan.Controls.Add(panQuestion);
                // When btnMainStart.Tag contains "show", a copy of the hidden start button is
                // added with Tag set to the question index. Its click opens the operation UI for
                // that question.
                if (btnMainStart.Tag != null && btnMainStart.Tag.ToString().IndexOf("show")>=0)
                {
                    //增加一个开始操作的按钮
                    var btnPan = new Panel();
                    btnPan.Visible = true;
                    btnPan.Width = qPan.Width;
                    btnPan.Height = btnMainStart.Height + 10;
                    var btnOpen = new Button();
                    btnOpen.Size = btnMainStart.Size;
                    btnOpen.Location = btnMainStart.Location;
                    btnOpen.Font = btnMainStart.Font;
                    btnOpen.BackColor = btnMainStart.BackColor;
                    btnOpen.ForeColor = btnMainStart.ForeColor;
                    btnOpen.Text = btnMainStart.Text;
                    btnOpen.Tag = curId.ToString();
                    btnOpen.FlatStyle = FlatStyle.Flat;
                    btnOpen.FlatAppearance.BorderSize = 0;
                    btnOpen.Click += btnMStart_Click;
                    btnPan.Controls.Add(btnOpen);
                    qPan.Height = panQuestion.Height + btnPan.Height + 5;
                    qPan.Controls.Add(btnPan);

                }
            }


        }

        //输出选项
        private int PrintChoice(string ksda, string souStr0, string abcd, string cClass, int firstWord, int rowWidth, int curRow, int rowSpace, int wordSpace, int curId, Panel panChoiceContent)
        {
            // Arguments arrive by position, so here rowWidth receives the caller's line width,
            // curRow the current y, rowSpace the row height (28) and wordSpace the gap (8). A null
            // option text becomes "", and " _" is joined to "_".
            string souStr = (souStr0??"").Replace(" _", "_");
            if (cClass.Substring(0, 1) == "B")
            {
                // Class B uses check boxes; a box starts checked when the saved answer contains
                // its letter.
                var ckb = new CheckBox();
                if (ksda.IndexOf(abcd) >= 0)
                {
                    ckb.Checked = true;
                }
                else
                {
                    ckb.Checked = false;
                }

                ckb.Text = abcd + ".";
                ckb.Tag = abcd;
                ckb.AccessibleName = curId.ToString();
                // The caller added opWith to firstWord, so subtracting it puts the button at the
                // indent and the text opWith px to its right. The button sits 4 px above the text
                // row.
                ckb.Left = firstWord - opWith;
                ckb.Top = curRow - 4;
                ckb.Width = opWith;
                ckb.BackColor = Color.White;
                ckb.Click += checkBox_Click;
                // After submission, a box whose letter is in the standard answer is coloured
                // right, and a checked box outside it is coloured wrong. For answer "AC" with B
                // checked: A and C right, B wrong.
                if (CommonData.isJiaoJuan)
                {
                    if (CommonData.curPaperList[curId].qStAnswer.IndexOf(ckb.Tag.ToString()) >= 0)
                    {
                        ckb.BackColor = CommonData.emSysColor.rightColor;
                    }
                    if (CommonData.curPaperList[curId].qStAnswer.IndexOf(ckb.Tag.ToString()) < 0 && ckb.Checked)
                    {
                        ckb.BackColor = CommonData.emSysColor.wrongColor;
                    }
                }
                panChoiceContent.Controls.Add(ckb);
                // In "show" mode the check box is hidden and replaced by a label copy, so the
                // inline options are display-only and answers come from the A–D panel.
                if (panAnsChoicesTag.IndexOf("show")>=0)
                {
                    var lblckb = new Label();
                    lblckb.AutoSize = false;
                    lblckb.Size = ckb.Size;
                    lblckb.Location = ckb.Location;
                    lblckb.Text = ckb.Text;
                    lblckb.Tag = ckb.Tag;
                    lblckb.AccessibleName = ckb.AccessibleName;
                    lblckb.BackColor = ckb.BackColor;
                    lblckb.Visible = true;
                    lblckb.TextAlign = ContentAlignment.MiddleCenter;
                    ckb.Visible = false;
                    panChoiceContent.Controls.Add(lblckb);
                }

            }
            else if (cClass.Substring(0, 1) == "A" || cClass.Substring(0, 1) == "C")
            {
                //单选项
                var rb = new RadioButton();
                // Classes A and C use radio buttons. WinForms makes radio buttons in the same
                // container exclusive, so all options of one question form a single group.
                if (ksda.IndexOf(abcd) >= 0)
                {
                    rb.Checked = true;
                }
                else
                {
                    rb.Checked = false;
                }
                rb.Text = abcd + ".";
                rb.Tag = abcd;
                rb.AccessibleName = curId.ToString();
                rb.Left = firstWord - opWith;
                rb.Top = curRow - 4;
                rb.Width = opWith;
                rb.BackColor = Color.White;
                rb.Click += radioButton_Click;
                if (CommonData.isJiaoJuan)
                {
                    // Single-choice colouring compares the whole standard answer with the letter,
                    // so only an exact one-letter answer is marked right.
                    if (rb.Tag.ToString() == CommonData.curPaperList[curId].qStAnswer)
                    {
                        rb.BackColor = CommonData.emSysColor.rightColor;
                    }
                    if (rb.Tag.ToString() != CommonData.curPaperList[curId].qStAnswer && rb.Checked)
                    {
                        rb.BackColor = CommonData.emSysColor.wrongColor;
                    }
                }
                panChoiceContent.Controls.Add(rb);
                // The same read-only label swap as for check boxes is done in "show" mode.
                if (panAnsChoicesTag.IndexOf("show") >= 0)
                {
                    var lblrb = new Label();
                    lblrb.AutoSize = false;
                    lblrb.Size = rb.Size;
                    lblrb.Location = rb.Location;
                    lblrb.Text = rb.Text;
                    lblrb.Tag = rb.Tag;
                    lblrb.AccessibleName = rb.AccessibleName;
                    lblrb.BackColor = rb.BackColor;
                    lblrb.Visible = true;
                    lblrb.TextAlign = ContentAlignment.MiddleCenter;
                    rb.Visible = false;
                    panChoiceContent.Controls.Add(lblrb);
                }
            }
            // The option text is printed after the button, and the y position after it is returned
            // for the next option.
            curRow = ExamPub.PrintPan(souStr, panChoiceContent, firstWord, rowWidth, curRow, rowSpace, wordSpace, 0);

            return curRow;
        }
        //点击后选中判断题
        private void checkBox_Click(object sender, EventArgs e)
        {
            // Rebuilds the multiple-choice answer from every check box in the same panel, in the
            // order they were added. A and C checked gives "AC". The question index comes from the
            // boxes' AccessibleName.
            int curId = 1;
            string userAns = "";
            var rb = (CheckBox)sender;
            foreach (Control ob in rb.Parent.Controls)
            {
                if (ob is CheckBox)
                {
                    var ckb = (CheckBox)ob;
                    curId = StringOper.ObjectToInt(ckb.AccessibleName);
                    if (ckb.Checked)
                    {
                        userAns = userAns + ckb.Tag;
                    }
                }
            }
            CommonData.curPaperList[curId].uAnswer = userAns;
            SetAlreadyQues(curId);
        }
        //点击选中单选
        private void radioButton_Click(object sender, EventArgs e)
        {
            // The radio button's Tag holds its letter and its AccessibleName holds the question
            // index.
            var btn = (RadioButton)sender;
            int curNo = StringOper.ObjectToInt(btn.AccessibleName);
            string ans = btn.Tag.ToString().Trim();
            singleClicked(ans, curNo);
        }

        /// <summary>
        /// Class B answers toggle the letter: "AC" plus a click on C gives "A", and "A" plus a
        /// click on D gives "AD", in click order. Other classes simply replace the answer.
        /// SetAlreadyQues then marks the question and refreshes, and in "show" mode the A–D buttons
        /// are re-highlighted.
        /// </summary>
        private void singleClicked(string ans, int curNo)
        {
            string qCp = StringOper.GetLeftStr(CommonData.curPaperList[curNo].qClass, 1);

            if (qCp == "B")
            {
                if (CommonData.curPaperList[curNo].uAnswer.IndexOf(ans) >= 0)
                {
                    CommonData.curPaperList[curNo].uAnswer = CommonData.curPaperList[curNo].uAnswer.Replace(ans, "");
                }
                else
                {
                    //如果不是单独选项卷-多选则是-没有被选中
                    CommonData.curPaperList[curNo].uAnswer = CommonData.curPaperList[curNo].uAnswer + ans;
                }
            }
            else
            {
                //如果不是单独选项卷-多选则是-直接点击
                CommonData.curPaperList[curNo].uAnswer = ans;
            }
            SetAlreadyQues(curNo);

            if (panAnsChoicesTag.IndexOf("show") >= 0)
            {
                showSingleChoiceAnswer(CommonData.curPaperList[curNo].uAnswer);
            }

        }
        /// <summary>
        /// Each A–D button whose Tag letter appears in the answer, compared case-insensitively,
        /// gets the selected template's background image; the others get the normal one. Only the
        /// images change.
        /// </summary>
        private void showSingleChoiceAnswer(string userAns)
        {
            foreach (Control ob in panAnswerChoices.Controls)
            {
                if (ob is Button)
                {
                    var btn = (Button)ob;
                    if (userAns.ToUpper().IndexOf(btn.Tag.ToString().ToUpper())>=0 )
                    {
                        btn.BackgroundImage = btnChoiceSelceted.BackgroundImage;
                    }else
                    {
                        btn.BackgroundImage = btnChoiceNormal.BackgroundImage;
                    }
                }
            }
        }

        /// <summary>
        /// The A–D panel answers the question currently shown, taken from CommonData.curQuesId.
        /// </summary>
        private void btnChoiceA_Click(object sender, EventArgs e)
        {
            singleClicked("A", CommonData.curQuesId);
        }
        private void btnChoiceB_Click(object sender, EventArgs e)
        {
            singleClicked("B", CommonData.curQuesId);
        }
        private void btnChoiceC_Click(object sender, EventArgs e)
        {
            singleClicked("C", CommonData.curQuesId);
        }

        private void btnChoiceD_Click(object sender, EventArgs e)
        {
            singleClicked("D", CommonData.curQuesId);
        }



        //打印填空题
        private void showBlankQues(int curId, FlowLayoutPanel qPan)
        {
            // panQuestion holds the "[n]" label and title. pan_FillAnswer[curId] is rebuilt from
            // qInit with text labels, pictures, blanks and option groups, and a third panel holds
            // result and analysis.
            if (curId < 0) return;

            qPan.Font = new Font(CommonData.sysFontName, CommonData.sysFontSize, FontStyle.Regular);
            qPan.Controls.Clear();

            //题目部分面板
            var panQuestion = new Panel();
            panQuestion.Visible = true;
            panQuestion.Width = qPan.Width;
            panQuestion.Font = qPan.Font;


            //常用变量
            int firstWord = 2, rowWidth = 28, fillWidth = qPan.Width - 20 - firstWord;
            // fillWidth is the panel width minus 22 px; rowWidth (28) is the line height in this
            // method.
            int rowSpace = 8;
            //间距，第一行有序号，间距设为0
            int wordSpace = firstWord, curRow = 5, tmpFillWordWidth = 0;


            //填空类，填空类暂时不分也行
            string getQuesData, quesContent;
            string b, c;
            //常用变量
            //填空的编号设为0
            int i, j = 0, getQLength, quesLength;
            // In the title step curRow is the y position. In the body loop curRow is the x
            // position and wordSpace the y position.
            TextBox tmpLBS;


            //序号
            lblSmallNo[curId].Location = new Point(firstWord - 2, curRow);
            // The label is re-parented into this question's title panel each time the question is
            // rebuilt.
            panQuestion.Controls.Add(lblSmallNo[curId]);
            //内容
            quesContent = "[" + (curId + 1) + "] " + CommonData.curPaperList[curId].qTitle;
            // The title starts at y 5, and the returned y sets the title panel's height.
            curRow = ExamPub.PrintPan(quesContent, panQuestion, firstWord, fillWidth, curRow, rowWidth, rowSpace, 0);



            panQuestion.Height = curRow + 5;

            qPan.Controls.Add(panQuestion);



            pan_FillAnswer[curId].Visible = true;
            // Clearing first lets the same fill-in panel be rebuilt after submission without
            // duplicate controls.
            pan_FillAnswer[curId].Controls.Clear();


            // Five trailing spaces keep the look-ahead Substring calls in range near the end of
            // qInit; the loop stops two characters before the padded end.
            getQuesData = CommonData.curPaperList[curId].qInit + "     ";

            string userfill = CommonData.curPaperList[curId].uAnswer;//这个里面分开用户的答案。

            // Saved blanks are split on '|', and 11 extra separators guarantee at least 12
            // elements. For example, "12|x|" gives ["12", "x", "", ...].
            string[] arrFillAns = (userfill + "|||||||||||").ToString().Split('|');

            //题目的长度
            getQLength = getQuesData.Length;
            quesLength = getQLength - 2;

            //移动行数
            wordSpace = 0;
            // The body layout starts at the top of the fill-in panel, at x = firstWord.
            curRow = firstWord;

            FileSystemOperation.WriteFile("1233.txt", getQuesData, "GB2312");
            // The hidden lblTmp1 and lblTmp2 take the question font so their AutoSize widths can
            // measure text when option labels are wrapped.
            lblTmp1.Font = qPan.Font;
            lblTmp2.Font = qPan.Font;

            for (i = 0; i < quesLength; i++)
            {

                b = getQuesData.Substring(i, 1);
                switch (b)
                {
                    // "◎" is a line break: x returns to the indent and y moves down one 28 px row.
                    case "◎":
                        curRow = firstWord;
                        wordSpace += rowWidth;
                        break;
                    case "¤":
                        //插入图片
                        c = getQuesData.Substring(i + 1, 1);
                        // "¤" starts a picture: the next character is the placement code and the
                        // following six are the picture name. i += 7 plus the loop step consumes
                        // all 8 characters. The path uses the class of CommonData.curQuesId, which
                        // the builder sets to this question.
                        string picName = getQuesData.Substring(i + 2, 6);
                        var picBox = new PictureBox();
                        picBox.SizeMode = PictureBoxSizeMode.AutoSize;
                        string picPath = WebDown.initPathIfNoFromDataOrWeb(picName, CommonData.curPaperList[CommonData.curQuesId].qClass, 0);
                        picBox.Image = CommonData.GetPic(picName, picPath, ".rar");
                        // "N" places the picture inline, wrapping first if it would pass
                        // fillWidth.
                        if (c == "N")
                        {
                            if (curRow + picBox.Width > fillWidth)
                            {
                                curRow = firstWord;
                                wordSpace += rowWidth;
                            }
                            picBox.Location = new Point(curRow, wordSpace);
                            curRow = picBox.Location.X + picBox.Width;
                            pan_FillAnswer[curId].Controls.Add(picBox);
                        }
                        else
                        {
                            // Other codes put the picture on its own line, 20 px past the indent.
                            // "M" centres it with a 50 px left shift: fillWidth 300 and width 100
                            // give (300 - 100) / 2 - 50 = 50. A position out of range falls back
                            // to 0.
                            curRow = firstWord;
                            wordSpace += rowWidth;
                            int picLeft = curRow + 20;
                            if (c == "M")
                            {
                                picLeft = (fillWidth - picBox.Width) / 2 - 50;
                            }
                            if (picLeft + picBox.Width > fillWidth || picLeft < 0) picLeft = 0;
                            picBox.Location = new Point(picLeft, wordSpace);
                            wordSpace += picBox.Height;
                            pan_FillAnswer[curId].Controls.Add(picBox);
                        }
                        picBox.Visible = true;
                        i += 7;
                        break;
                    case "_":
                        // A run of "_" becomes one single-line box 8 px (rowSpace) per counted
                        // character. The counter starts at 1 and also counts the first
                        // non-underscore read, so 3 underscores give 4 × 8 = 32 px. i-- puts i
                        // back on the last underscore.
                        tmpFillWordWidth = 1;
                        do
                        {
                            i++;
                            b = getQuesData.Substring(i, 1);
                            tmpFillWordWidth++;

                        } while (b == "_");

                        i--;

                        tmpLBS = new TextBox();
                        tmpLBS.Location = new Point(curRow + 1, wordSpace - 1);
                        tmpLBS.BackColor = flowMainPanel.BackColor;
                        tmpLBS.BorderStyle = BorderStyle.None;
                        // The tag "question-blank" links the box to its saved answer slot and to a
                        // later "◆". The text is set before the handler is attached, so restoring
                        // a saved answer does not count as answering.
                        tmpLBS.Tag = curId + "-" + (j);
                        tmpLBS.Size = new Size(tmpFillWordWidth * rowSpace, 16);
                        tmpLBS.Text = arrFillAns[j];
                        tmpLBS.TextChanged += TxtFill_TextChanged;
                        tmpLBS.Visible = true;
                        // A box that would pass fillWidth moves to the start of the next row.
                        if (tmpLBS.Left + tmpLBS.Width - 2 > fillWidth)
                        {
                            curRow = firstWord;
                            wordSpace += rowWidth;
                            tmpLBS.Location = new Point(curRow + 1, wordSpace - 1);
                        }

                        pan_FillAnswer[curId].Controls.Add(tmpLBS);


                        // A 1 px dark label under the box draws the underline. It shares the box's
                        // tag so "◆" can hide both.
                        var sTmpLab = new Label();
                        sTmpLab.Location = new Point(curRow, tmpLBS.Top + tmpLBS.Height);
                        sTmpLab.Size = new Size(tmpLBS.Width + 5, 1);
                        sTmpLab.BackColor = Color.FromArgb(0, 0, 10);
                        sTmpLab.Tag = tmpLBS.Tag;
                        pan_FillAnswer[curId].Controls.Add(sTmpLab);

                        // Advances x past the box plus 2 px and moves to the next blank index.
                        curRow = curRow + tmpLBS.Width + 2;
                        j++;

                        break;
                    case "□":

                        // A run of "□" becomes a multi-line box on its own row, 28 px high per
                        // counted character: two squares count 3, giving 84 px. Afterwards y moves
                        // past the box plus 28 * 4 / 10 = 11 px.
                        tmpFillWordWidth = 1;
                        do
                        {
                            i++;
                            b = getQuesData.Substring(i, 1);
                            tmpFillWordWidth++;

                        } while (b == "□");

                        i--;
                        wordSpace = wordSpace + rowWidth;
                        TextBox tmp1 = new TextBox();
                        tmp1.Location = new Point(firstWord + 1, wordSpace);
                        tmp1.BackColor = flowMainPanel.BackColor;
                        tmp1.BorderStyle = BorderStyle.FixedSingle;
                        tmp1.Multiline = true;
                        tmp1.ScrollBars = ScrollBars.Vertical;
                        tmp1.Tag = curId + "-" + (j);
                        tmp1.Size = new Size(fillWidth - 6, tmpFillWordWidth * rowWidth);
                        tmp1.Text = arrFillAns[j];
                        tmp1.TextChanged += TxtFill_TextChanged;
                        tmp1.Visible = true;

                        curRow = firstWord;
                        wordSpace = wordSpace + tmp1.Height + rowWidth * 4 / 10;
                        pan_FillAnswer[curId].Controls.Add(tmp1);

                        j++;

                        break;
                    //选项作答的空
                    case "◆":
                        //隐藏上一个空的输入框，改用选项作答
                        string hideTag = curId + "-" + (j - 1);
                        // "◆" turns the previous blank (j - 1) into an option question by hiding
                        // its box and underline. The hidden box stays in the panel, so the option
                        // handlers write into it and SaveFillAnswer still reads it.
                        foreach (Control ob in pan_FillAnswer[curId].Controls)
                        {
                            if (ob is TextBox || ob is Label)
                            {
                                if (StringOper.ObjectToString(ob.Tag) == hideTag)
                                {
                                    ob.Enabled = false;
                                    ob.Visible = false;
                                }
                            }
                        }

                        //截取选项内容
                        string selectStr = getQuesData.Substring(i, quesLength - i);
                        // "[START-CHECK]" within the first six characters selects check boxes
                        // between the CHECK markers; otherwise radio buttons between the RADIO
                        // markers are used.
                        byte startCheck = 1;
                        if (selectStr.IndexOf("[START-CHECK]")>=0 && selectStr.IndexOf("[START-CHECK]") <= 5)
                        {
                            startCheck = 2;
                        }
                        if (startCheck == 1)
                        {
                            selectStr = StringOper.GetMidStr(selectStr, "[START-RADIO]", "[END-RADIO]");
                        }
                        else
                        {
                            selectStr = StringOper.GetMidStr(selectStr, "[START-CHECK]", "[END-CHECK]");
                        }


                        //用户点击的panel
                        var panTmpA = new Panel();
                        panTmpA.Visible = true;
                        panTmpA.Font = qPan.Font;

                        // Options are separated by "◎" and lettered A through T in order, skipping
                        // empty items.
                        List<string> guize = StringOper.StrToList(selectStr, 0, '◎');

                        string pro_num = "ABCDEFGHIJKLMNOPQRST";

                        int isub_num = 0;
                        string tmpQNo;
                        int osBottom = 0, osRight = 0;
                        foreach (string t in guize)
                        {
                            if (t != "")//彻底解决有些题目最后的BUG。
                            {
                                tmpQNo = pro_num.Substring(isub_num, 1);//循环的字母
                                isub_num++;

                                ButtonBase tmpBox;
                                if (startCheck == 1)
                                {
                                    tmpBox = new RadioButton();
                                }
                                else
                                {
                                    tmpBox = new CheckBox();
                                }

                                tmpBox.Font = qPan.Font;
                                //设置开始序号
                                tmpBox.AutoSize = true;
                                tmpBox.Visible = true;
                                // The tag "question-blank=letter" lets the handlers find the
                                // hidden box whose tag plus "=" starts this tag.
                                tmpBox.Tag = curId + "-" + (j - 1) + "=" + tmpQNo;
                                if (startCheck == 1)
                                {
                                    // A radio button starts checked when the saved blank equals
                                    // its letter; a check box when the saved blank contains it.
                                    if (arrFillAns[j - 1].Trim() == tmpQNo)
                                    {
                                        ((RadioButton)tmpBox).Checked = true;
                                    }
                                    ((RadioButton)tmpBox).CheckedChanged += radioButton_CheckedChanged;
                                }
                                else
                                {

                                    if (arrFillAns[j - 1].IndexOf(tmpQNo) >= 0)
                                    {
                                        ((CheckBox)tmpBox).Checked = true;
                                    }
                                    else
                                    {
                                        ((CheckBox)tmpBox).Checked = false;
                                    }
                                    ((CheckBox)tmpBox).CheckedChanged += checkBox_CheckedChanged;
                                }
                                panTmpA.Controls.Add(tmpBox);

                                if (t == "SIM_TAB")
                                {
                                    //表格处理
                                    tmpBox.Text = tmpQNo + "  ";
                                    // "SIM_TAB" items lay the letters out in one row, advancing
                                    // osRight by each button's width plus 2 px.
                                    tmpBox.Location = new Point(osRight , 0);
                                    osRight = osRight + tmpBox.Width + 2;
                                }
                                else
                                {
                                    // Other items stack vertically: the letter button, then the
                                    // option text wrapped over rows of 28 px.
                                    tmpBox.Text = tmpQNo + ". ";
                                    tmpBox.Location = new Point(0, osBottom);
                                    lblTmp1.Left = tmpBox.Width;
                                    string tmpTC = t;
                                    int tmpStc = t.Length;
                                    int bi = 0;
                                    // Wrapping compares the width of the first bi characters with
                                    // that of bi + 1 characters. When bi fits but bi + 1 would
                                    // pass the panel width, or the text ends, one line label is
                                    // emitted, y moves a row, and the rest of the text is measured
                                    // from its start.
                                    while (bi < tmpStc)
                                    {
                                        lblTmp1.Text = tmpTC.Substring(0, bi);
                                        lblTmp2.Text = tmpTC.Substring(0, bi + 1);
                                        if (lblTmp1.Width + lblTmp1.Left <= panTmpA.Width && (lblTmp2.Width + lblTmp1.Left >= panTmpA.Width || bi + 1 == tmpStc))
                                        {
                                            var tmpLab = new Label();
                                            tmpLab.Visible = true;
                                            tmpLab.Font = qPan.Font;
                                            tmpLab.AutoSize = true;
                                            tmpLab.Location = new Point(lblTmp1.Left, osBottom);
                                            if (bi + 1 == tmpStc)
                                            {
                                                tmpLab.Text = lblTmp2.Text;
                                            }
                                            else
                                            {
                                                tmpLab.Text = lblTmp1.Text;
                                            }
                                            panTmpA.Controls.Add(tmpLab);
                                            osBottom = osBottom + rowWidth;
                                            tmpTC = tmpTC.Substring(bi);/**循环变量初始化变化 */
                                            tmpStc = tmpStc - bi;
                                            bi = 0;
                                        }
                                        bi++;

                                    }
                                }


                            }
                        }

                        // If any item is "SIM_TAB", the option strip sits inline at the current x
                        // (10 px left) and x advances past it. Otherwise the group takes its own
                        // block across the panel and y moves below it.
                        if (selectStr.IndexOf("SIM_TAB")>=0)
                        {
                            panTmpA.Location = new Point(curRow - 10, wordSpace - 2);

                            panTmpA.Width = osRight + 15;
                            panTmpA.Height = rowWidth;
                            curRow = curRow + panTmpA.Width + 10;
                        }
                        else
                        {

                            panTmpA.Location = new Point(firstWord, wordSpace - 2);
                            panTmpA.Width = panQuestion.Width - firstWord;
                            panTmpA.Height = osBottom;
                            curRow = firstWord;
                            wordSpace = wordSpace + panTmpA.Height;
                        }

                        // After adding the group, the parser skips past the option block: i moves
                        // by its length plus a fixed 25 characters.
                        pan_FillAnswer[curId].Controls.Add(panTmpA);

                        //跳过
                        i = i + selectStr.Length + 25;

                        break;
                    default:
                        // Plain text is gathered into one AutoSize label, wrapping first when x is
                        // already past fillWidth.
                        if (curRow > fillWidth)
                        {
                            curRow = firstWord;
                            wordSpace = wordSpace + rowWidth;
                        }
                        var lbl = new Label();
                        lbl.Location = new Point(curRow, wordSpace);
                        lbl.AutoSize = true;
                        lbl.BackColor = Color.Transparent;
                        pan_FillAnswer[curId].Controls.Add(lbl);

                        tmpFillWordWidth = i;
                        // The label grows one character at a time until a marker among "◎¤_□", the
                        // right edge or the end of the text is reached. The font becomes
                        // Constantia when the next character is in sysSubscripts. i-- leaves the
                        // stopping character for the next pass.
                        do
                        {
                            i++;
                            b = getQuesData.Substring(i, 1);
                            lbl.Text = getQuesData.Substring(tmpFillWordWidth, i - tmpFillWordWidth);
                            if (CommonData.sysSubscripts.IndexOf(b)>=0)
                            {
                                lbl.Font = new Font("Constantia", CommonData.sysFontSize, FontStyle.Regular);
                            }
                            else
                            {
                                lbl.Font = qPan.Font;
                            }

                        } while ("◎¤_□".IndexOf(b) < 0 && curRow + lbl.Width <= fillWidth && i < quesLength);

                        i--;
                        lbl.Visible = true;
                        curRow = curRow + lbl.Width;
                        break;

                }

            }
            // The fill-in panel's height is the last y plus one row.
            pan_FillAnswer[curId].Height = wordSpace + rowWidth;
            pan_FillAnswer[curId] = pan_FillAnswer[curId];


            // This panel holds the result text and analysis, printed from y 0.
            var tmpDanWei = new Panel();
            tmpDanWei.Visible = true;
            tmpDanWei.Width = qPan.Width;
            tmpDanWei.Font = qPan.Font;

            //解析部分
            tmpDanWei.Controls.Clear();
            wordSpace = 0;
            if (CommonData.isJiaoJuan)
            {
                quesContent = CommonData.curPaperList[curId].uErrInfo;

                wordSpace = ExamPub.PrintPan(quesContent, tmpDanWei, firstWord, fillWidth, wordSpace, rowWidth, rowSpace, 0);

            }
            if (CommonData.isJieXi)
            {
                quesContent = "【解析】◎" + CommonData.curPaperList[curId].qAnalysis;
                wordSpace = ExamPub.PrintPan(quesContent, tmpDanWei, firstWord, fillWidth, wordSpace, rowWidth, rowSpace, 1);
            }
            tmpDanWei.Height = wordSpace + rowWidth + 2;


            // In "show" mode the fill-in panel stays in panAnswerFill for showCurQues to display,
            // so the question panel gets only the title and feedback. Otherwise the fill-in panel
            // is added here, which moves it out of panAnswerFill.
            if (panAnsChoicesTag.IndexOf("show") >= 0)
            {
                qPan.Controls.Add(tmpDanWei);
                qPan.Height = panQuestion.Height + tmpDanWei.Height + 5;

            }
            else
            {
                qPan.Controls.Add(pan_FillAnswer[curId]);
                qPan.Controls.Add(tmpDanWei);
                qPan.Height = panQuestion.Height + pan_FillAnswer[curId].Height + tmpDanWei.Height + 5;

            }


        }

        //改变填空
        private void TxtFill_TextChanged(object sender, EventArgs e)
        {
            // The question index is the tag part before "-". Every edit saves all blanks of the
            // question, makes it current and marks it answered.
            int curId = StringOper.ObjectToInt(StringOper.GetLeftStr(((TextBox)sender).Tag.ToString(), "-"));

            SaveFillAnswer(curId);
            CommonData.curQuesId = curId;
            //修改已经做答的记录
            CommonData.curPaperList[curId].uState = 1;
            SetAlreadyQues(curId);
        }
        //点击后面的Radio选择题
        private void radioButton_CheckedChanged(object sender, EventArgs e)
        {
            // Writes the chosen letter into the hidden box of the same blank and disables that
            // box, then saves and marks the question as typed edits do.
            string abcd = ((RadioButton)sender).Tag.ToString();
            int curId = StringOper.ObjectToInt(StringOper.GetLeftStr(abcd, "-"));
            foreach (Control ob in pan_FillAnswer[curId].Controls)
            {
                if (ob is TextBox)
                {
                    if (abcd.IndexOf(ob.Tag.ToString() + "=") == 0)
                    {
                        ob.Text = StringOper.GetRightStr(abcd, "=");
                        ob.Enabled = false;
                    }
                }
            }
            SaveFillAnswer(curId);
            CommonData.curQuesId = curId;
            //修改已经做答的记录
            CommonData.curPaperList[curId].uState = 1;
            SetAlreadyQues(curId);
        }
        //点击后面的CheckBox选择题
        private void checkBox_CheckedChanged(object sender, EventArgs e)
        {
            string abcd = ((CheckBox)sender).Tag.ToString();
            int curId = StringOper.ObjectToInt(StringOper.GetLeftStr(abcd, "-"));
            foreach (Control ob in pan_FillAnswer[curId].Controls)
            {
                if (ob is TextBox)
                {
                    if (abcd.IndexOf(ob.Tag.ToString() + "=") == 0)
                    {
                        if (((CheckBox)sender).Checked)
                        {
                            ob.Text = ob.Text + StringOper.GetRightStr(abcd, "=");
                        }
                        else
                        {
                            ob.Text = ob.Text.Replace(StringOper.GetRightStr(abcd, "="), "");
                        }

                        string tmpText = "";
                        if (ob.Text.IndexOf("A")>=0) tmpText += "A";
                        if (ob.Text.IndexOf("B") >= 0) tmpText += "B";
                        if (ob.Text.IndexOf("C") >= 0) tmpText += "C";
                        if (ob.Text.IndexOf("D") >= 0) tmpText += "D";
                        if (ob.Text.IndexOf("E") >= 0) tmpText += "E";
                        if (ob.Text.IndexOf("F") >= 0) tmpText += "F";
                        if (ob.Text.IndexOf("G") >= 0) tmpText += "G";
                        if (ob.Text.IndexOf("H") >= 0) tmpText += "H";
                        if (ob.Text.IndexOf("I") >= 0) tmpText += "I";
                        ob.Text = tmpText;
                        ob.Enabled = false;
                    }
                }
            }
            SaveFillAnswer(curId);
            CommonData.curQuesId = curId;
            //修改已经做答的记录
            CommonData.curPaperList[curId].uState = 1;
            SetAlreadyQues(curId);
        }

        /// <summary>
        /// Does nothing unless the question class starts with "Y". Blank indexes come from the box
        /// tags and must be below 100.
        /// </summary>
        private void SaveFillAnswer(int index)
        {
            if (CommonData.curPaperList[index].qClass.Substring(0, 1) != "Y") return;
            string ansStr = "";
            // fillNum starts at 1 and counts the boxes, so one slot more than the number of boxes
            // is joined with '|'. Blanks "x" and "y" are saved as "x|y||".
            var fillNum = 1;
            var arrFillAns = new string[100];
            foreach (Control ob in pan_FillAnswer[index].Controls)
            {
                if (ob is TextBox)
                {
                    fillNum++;
                    var tt = StringOper.ObjectToInt(StringOper.GetRightStr(((TextBox)ob).Tag.ToString(), "-"));
                    arrFillAns[tt] = ((TextBox)ob).Text;
                }
            }
            for (int i = 0; i < fillNum; i++)
            {
                ansStr = ansStr + arrFillAns[i] + "|";
            }

            CommonData.curPaperList[index].uAnswer = ansStr;
            // The answer is also written to a file, prefixed with the question index.
            FileSystemOperation.WriteFile("fillans.txt", index + ansStr, "GB2312");

        }

        /// <summary>
        /// 启动操作界面
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnMStart_Click(object sender, EventArgs e)
        {
            // The start button's Tag holds the question index it was built for.
            var btn = (Button)sender;
            var tmp = Convert.ToInt16(btn.Tag);
            CommonData.curQuesId = tmp;
            openOperation();

        }
        private void btnSingleStart_Click(object sender, EventArgs e)
        {
            openOperation();
        }
        /// <summary>
        /// 打开当前题目的操作界面
        /// </summary>
        public void openOperation()
        {
            // Marks the question answered before opening it. Class "Z" opens the typing dialog
            // modally. Choice questions are shown in place. Other questions open the operation
            // window modelessly and hide this form. "noshow" hides flowMainPanel for the dialogs,
            // and "onlychoice" hides the control panel for non-choice questions.
            SetAlreadyQues(CommonData.curQuesId);

            if (CommonData.curPaperList[CommonData.curQuesId].qClass.Substring(0, 1) == "Z")
            {
                if (flowMainPanel.Tag.ToString().IndexOf("noshow") >= 0) flowMainPanel.Visible = false;
                var cf = new FrmMTyper(objFrmCover, this);
                cf.ShowDialog();

            }
            else if (QuesClassManager.IsChoiceQues(CommonData.curPaperList[CommonData.curQuesId].qClass))
            {
                showCurQues(CommonData.curQuesId, 0);
                flowMainPanel.Visible = true;

            }
            else
            {
                var cf = new FrmMOpertion(objFrmCover, this);
                cf.Show();
                if (flowMainPanel.Tag.ToString().IndexOf("noshow") >= 0)
                {
                    flowMainPanel.Visible = false;

                }
                Visible = false;
            }

            if (panControlBtn.Tag.ToString().IndexOf("onlychoice") >= 0)
            {
                panControlBtn.Visible = QuesClassManager.IsChoiceQues(CommonData.curPaperList[CommonData.curQuesId].qClass);
            }
        }

        /// <summary>
        /// 设置当前题目的是否收藏
        /// </summary>
        public void SetSignQues(int curId)
        {
            // Toggles the favourite flag, underlines the question's button and label to match, and
            // flips the button caption. The save uses the paper entry at CommonData.curQuesId, so
            // callers set that to curId first.
            CommonData.curPaperList[curId].uSign = !CommonData.curPaperList[curId].uSign;
            bool uSign = CommonData.curPaperList[curId].uSign;


            btnSmallA[curId].Font = ExamPub.SetFontUnderLine(btnSmallA[curId], uSign);
            lblSmallNo[curId].Font = ExamPub.SetFontUnderLine(lblSmallNo[curId], uSign);
            btnCtrlSign.Text = uSign ? "取消收藏" : "收藏本题";

            SignQuesManager.SaveSignByClass(CommonData.curPaperList[CommonData.curQuesId]);
        }

        /// <summary>
        /// 设置当前题目已经做答，只是修改已答颜色
        /// </summary>
        /// <param name="curId"></param>
        public void SetAlreadyQues(int curId)
        {
            // Redraws with doing = 1, so in all-show mode the view does not scroll while the user
            // is answering.
            CommonData.curPaperList[curId].uState = 1;
            btnSmallA[curId].BackColor = CommonData.emSysColor.answeredColor;

            showCurQues(curId, 1);


        }

        /// <summary>
        /// 试卷的做题情况
        /// </summary>
        private void AnswerStatus()
        {
            // Lists the unanswered questions (uState 0), adding a heading whenever the section
            // name differs from the previous unanswered question's. The "XXXX" start value makes
            // the first section always get a heading. Entries use cNo + 1 and the class name.
            string bClassName = "XXXX";
            string noCount = "未答题目：\r\n";
            int tai = 0;
            for (int i = 0; i < CommonData.curExamination.eNum; i++)
            {
                if (CommonData.curPaperList[i].uState == 0)
                {
                    if (CommonData.curPaperList[i].qBigClassName != bClassName)
                    {
                        bClassName = CommonData.curPaperList[i].qBigClassName;
                        noCount = noCount + "\r\n【" + bClassName + "】\r\n";
                    }
                    noCount = noCount + (CommonData.curPaperList[i].cNo + 1) + "." + QuesClassManager.GetQuesClassInfoByClass(CommonData.curPaperList[i].qClass).qCName + ",";
                    tai++;
                }
            }
            if (tai == 0)
            {
                noCount = "全部做答完毕！";
            }
            else
            {
                noCount = noCount + "\r\n\r\n以上" + tai + "题未做答。";
            }

            MessageBox.Show(noCount, "答题进度", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        /// <summary>
        /// 关闭计算机
        /// </summary>
        private void CloseExe()
        {
            // Runs before submission scoring and on every close path.
            new FileSystemOperation().CloseExeForPing();
        }

        /// <summary>
        /// 交卷操作
        /// </summary>
        public void JiaoJuan()
        {
            //如果已经交卷，那么就要判断是否重复交卷
            if (CommonData.isJiaoJuan)
            {
                // A second submission stops the timer and asks first; "No" returns with the timer
                // still stopped. A first submission in a real or jiao exam, with "confirm" in the
                // submit button's Tag and more than 15 seconds left, shows the unanswered list and
                // a confirm dialog. When the time-out path sets 10 seconds, that check is skipped.
                timer1.Enabled = false;
                DialogResult dr = MessageBox.Show("已经交过卷，还要再次交卷吗？\r\n再次交卷显示的成绩不记入最高分。", "再次交卷", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                if (dr == DialogResult.Yes)
                {

                }
                else
                {

                    return;
                }
            }
            else
            {
                //对于（模拟考试）类型遵循最高分，
                //对于考试连接，（交卷连接），需要复查试卷
                CommonData.tmpPcString = "";
                // tmpPcString is cleared first so an old value cannot cancel. The confirm dialog
                // cancels by putting "nosubfirm" in it, which restarts the timer.
                if ((CommonData.examType == examType.real || CommonData.examType == examType.jiao) && btnCtrlJiaoJuan.Tag.ToString().ToLower().IndexOf("confirm") >= 0 && CommonData.remainingTime > 15)
                {
                    CommonData.tmpPcString = "";
                    AnswerStatus();

                    var frm = new FrmSubmitConfirm();
                    frm.ShowDialog();
                    if (CommonData.tmpPcString.IndexOf("nosubfirm")>=0)
                    {
                        timer1.Enabled = true;
                        return;
                    }
                }
            }
            //关闭正在使用交卷的进程
            CloseExe();
            if (CommonData.tmpPcString.IndexOf("nosubfirm")<0)
            {
                // The form is hidden while the scoring dialog runs modally, with the submit button
                // and timer disabled.
                rTextQuestion.Focus();
                
                btnCtrlJiaoJuan.Enabled = false;
                timer1.Enabled = false;

                Visible = false;
                var frm = new FrmPing(this, objFrmCover);
                frm.ShowDialog();
                //退出本次考试：评分窗口关闭后才能关闭本窗口（Mono不关闭正被对话框禁用的窗口）
                if (CommonData.tmpString != "backques") { Close(); return; }

                // On "backques" the paper is rebuilt with results and analysis turned on, and the
                // score labels and button captions are switched to review mode. Any other result
                // closes this form.
                CommonData.isJieXi = true;
                CommonData.isJiaoJuan = true;
                SetPrintExamData();
                showCurQues(CommonData.curQuesId, 0);
                btnCtrlCalculator.Text = "评分报告";
                timer1.Enabled = false;

                lblTmScore.Text = "成绩：" + CommonData.curExamination.eLastScore.ToString("0.##");
                lblCurTimer.Text = CommonData.firstScore.ToString("0.##");
                btnCtrlWeiDa.Text = "答错题";
                btnCtrlJiaoJuan.Enabled = true;


            }


        }


        /// <summary>
        /// 关闭当前考试
        /// </summary>
        public void closeExam()
        {
            // Goes through FrmMainExam_FormClosing, which decides whether to submit.
            Close();//继续关闭做题界面
        }

        #endregion

        #region 内动的时间操作
        //关闭
        private void FrmMainExam_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Before submission the user picks: Yes submits and cancels this close (submitting
            // closes the form later); Cancel keeps it open; No marks the paper submitted and
            // cleans up. Each path that lets the close go ahead ends processes, deletes the user
            // path and shows the cover again.
            if (!CommonData.isJiaoJuan)
            {

                DialogResult userchoice = MessageBox.Show("您还没有交卷，要交卷吗？\r\n\r\n是-交卷评分\r\n否-直接关闭本考试\r\n取消-先不关闭，再看看", "关闭当前考试",
                    MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
                if (userchoice == DialogResult.Yes)
                {
                    JiaoJuan();
                    e.Cancel = true;
                }
                else if (userchoice == DialogResult.Cancel)
                {
                    e.Cancel = true;
                }
                else
                {
                    CommonData.isJiaoJuan = true;
                    CloseExe();
                    new InitializationManager().delUserPath();
                    objFrmCover.Show();
                }
            }
            else
            {

                CloseExe();
                new InitializationManager().delUserPath();
                objFrmCover.Show();
            }
        }

        //关闭按钮
        private void btnClose_Click(object sender, EventArgs e)
        {
            // The title-bar × goes through the same close confirmation.
            closeExam();
        }

        //计时开始
        private void timer1_Tick(object sender, EventArgs e)
        {
            // The label shows the current value before it is decremented, so 60 is displayed and
            // 59 is stored. Reaching 0 outside moni mode stops the timer and submits.
            // remainingTime is set to 10 first so JiaoJuan skips its confirmation dialog, which
            // needs more than 15 seconds.
            lblCurTimer.Text = StringOper.SecToMinSec(CommonData.remainingTime--, 0);
            if (CommonData.remainingTime == 0 && CommonData.examType != examType.moni)
            {
                timer1.Enabled = false;
                MessageBox.Show("答题时间已到，将要交卷。\r\n请注意先保存好您的文件，关闭文件后，再点确定！");
                CommonData.remainingTime = 10;
                JiaoJuan();
            }

        }



        //移动设置
        private void lblMove_MouseDown(object sender, MouseEventArgs e)
        {
            // Mouse coordinates are relative to the pressed control, which moves with the form, so
            // each move shifts the form by the offset from the press point. Pressed at (10,5) and
            // moved to (30,8), the form moves by (20,3).
            downPoint = new Point(e.X, e.Y);
        }
        private void lblMove_MouseMove(object sender, MouseEventArgs e)
        {
            // Dragging works only in normal style (maxstyle 0). The caption, timer panel and
            // subject label repeat this handler pair.
            if (e.Button == MouseButtons.Left && maxstyle == 0)
            {
                Location = new Point(Location.X + e.X - downPoint.X, Location.Y + e.Y - downPoint.Y);
            }
        }
        private void lblCaption_MouseDown(object sender, MouseEventArgs e)
        {
            downPoint = new Point(e.X, e.Y);
        }
        private void lblCaption_MouseMove(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left && maxstyle == 0)
            {
                Location = new Point(Location.X + e.X - downPoint.X, Location.Y + e.Y - downPoint.Y);
            }
        }
        private void panTmCur_MouseMove(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left && maxstyle == 0)
            {
                Location = new Point(Location.X + e.X - downPoint.X, Location.Y + e.Y - downPoint.Y);
            }

        }
        private void panTmCur_MouseDown(object sender, MouseEventArgs e)
        {
            downPoint = new Point(e.X, e.Y);
        }
        private void lblSubject_MouseMove(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left && maxstyle == 0)
            {
                Location = new Point(Location.X + e.X - downPoint.X, Location.Y + e.Y - downPoint.Y);
            }

        }
        private void lblSubject_MouseDown(object sender, MouseEventArgs e)
        {
            downPoint = new Point(e.X, e.Y);
        }
        #endregion

        #region 底部功能按键操作
       
        /// <summary>
        /// The central refresh: doing = 0 is navigation and scrolls the question into view; doing =
        /// 1 refreshes after an answer. A negative index is clamped to 0 before it is stored as the
        /// current question.
        /// </summary>
        public void showCurQues(int curId,int doing = 0)
        {
            //防止出现 index was outside the bounds of the array.
            if (curId < 0) curId = 0;
            CommonData.curQuesId = curId;
            string qClass1 = StringOper.GetLeftStr(CommonData.curPaperList[curId].qClass, 1);
            int btNo = CommonData.curPaperList[curId].atBigNo;
            // When folding is on, the navigator refolds only if the section differs from the
            // previously shown question's section.
            if (quesBigFold)
            {
                int tmpcbid = -1;
                if (lastQuesNo >= 0)
                {
                    tmpcbid = CommonData.curPaperList[lastQuesNo].atBigNo;
                }
                if (tmpcbid != btNo)
                {
                    foldBigBtn(btNo);
                }
            }

            // When the section caption is visible it takes the text of btnBigA[btNo], which must
            // exist then. A preface of 10 or more characters is shown as RTF and expands the
            // preface area; a shorter one is cleared and collapsed.
            if (lblBigCaption.Visible) lblBigCaption.Text = btnBigA[btNo].Text;
            if (rTextPreface.Visible)
            {
                var cq = new CurPaper();
                cq.qTitle = bigPreface[btNo];
                cq.qClass = CommonData.kmdm;
                cq.cNo = -5;
                if (cq.qTitle.Length >= 10)
                {
                    rTextPreface.Rtf = Display.InitRTFTitle(cq, false,false);

                    showOrHidePreface(1);
                }
                else
                {
                    rTextPreface.Rtf = "";
                    showOrHidePreface(0);
                }
            }

            if (quesAllShow)
            {
                // In all-show mode only the scroll changes; any failure while scrolling is written
                // to the error log.
                try
                {
                    if (doing == 0)
                    {
                        flowMainPanel.ScrollControlIntoView(quesPan[curId]);
                    }

                }
                catch (Exception ex)
                {
                    FileSystemOperation.WriteLog(ConfigFile.getErrLogFile(), "mainshowques", ex.Message, CommonData.curPC.pcNumZcm, CommonData.kmdm);
                }
            }
            else
            {
                // In single mode only the current question's panel stays visible, and other
                // buttons lose their border.
                for (int i = 0; i < CommonData.curExamination.eNum; i++)
                {
                    if (i == curId)
                    {
                        if (!quesPan[i].Visible) quesPan[i].Visible = true;
                        if (panAnsChoicesTag.IndexOf("show") >= 0)
                        {
                            // In "show" mode the input area follows the question type: choice
                            // questions get the A–D panel, with C and D hidden for class "C"; "Y"
                            // questions get only their own fill-in panel; others get the single
                            // start button.
                            if (QuesClassManager.IsChoiceQues(qClass1))
                            {
                                btnSingleStart.Visible = false;
                                panAnswerChoices.Visible = true;
                                panAnswerFill.Visible = false;
                                btnChoiceC.Visible = qClass1 != "C";
                                btnChoiceD.Visible = qClass1 != "C";
                                //读取是否已经选中过
                                string ua = CommonData.curPaperList[curId].uAnswer;
                                showSingleChoiceAnswer(ua);
                            }else if (qClass1 == "Y")
                            {
                                btnSingleStart.Visible = false;
                                panAnswerChoices.Visible = false;
                                panAnswerFill.Visible = true;
                                //把现有的都隐藏起来
                                for (int tmp = 0; tmp < CommonData.curExamination.eNum; tmp++)
                                {
                                    pan_FillAnswer[tmp].Visible = false;
                                }
                                pan_FillAnswer[i].Visible = true;
                            }
                            else
                            {
                                btnSingleStart.Visible = true;
                                panAnswerChoices.Visible = false;
                                panAnswerFill.Visible = false;
                            }
                        }



                    }
                    else
                    {
                        quesPan[i].Visible = false;
                        btnSmallA[i].FlatAppearance.BorderSize = 0;
                        
                    }

                }
            }



            lblTmCurNo.Text = "当前：" + (curId + 1) + "[" + CommonData.curPaperList[curId].qClass + "," +
                              CommonData.curPaperList[curId].qNo + "]";

            // The current-question label shows the 1-based number with the class and question
            // number.
            lblTmAlready.Text = "已答：" + ExamPub.GetAlreadyCount();
            // Next and Last are disabled on the last question, Previous and First on question 0.
            if (CommonData.curQuesId == CommonData.quesCount - 1)
            {
                btnCtrlNext.Enabled = false;
                btnCtrlLast.Enabled = false;
            }
            else
            {
                btnCtrlNext.Enabled = true;
                btnCtrlLast.Enabled = true;

            }
            if (CommonData.curQuesId == 0)
            {
                btnCtrlPrevious.Enabled = false;
                btnCtrlFirst.Enabled = false;
            }
            else
            {
                btnCtrlPrevious.Enabled = true;
                btnCtrlFirst.Enabled = true;
            }


            // Moves the highlight border from the previous question's button to the current one.
            if (lastQuesNo != -1)
            {
                btnSmallA[lastQuesNo].FlatAppearance.BorderSize =0;
            }
              btnSmallA[curId].FlatAppearance.BorderSize = 1;

            //将当前收藏设置
            if (CommonData.curPaperList[curId].uSign)
            {
                btnCtrlSign.Text ="取消收藏" ;
            }
            else
            {
                btnCtrlSign.Text = "收藏本题";
            }



            // Recorded here so the next call can clear this border and compare sections.
            lastQuesNo = CommonData.curQuesId;

          

            //针对物理实验的选择去开始做，而不是选择题选项做
            if (panControlBtn.Tag.ToString().IndexOf("onlychoice") >= 0)
            {
                // For "onlychoice", the control panel shows only for choice questions while the
                // question area is visible.
                panControlBtn.Visible = QuesClassManager.IsChoiceQues(CommonData.curPaperList[CommonData.curQuesId].qClass) && flowMainPanel.Visible;
            }

            // Any open score report is hidden and the question area shown again.
            if (rTextQuestion.Visible) rTextQuestion.Visible = false;
            if (!flowMainPanel.Visible) flowMainPanel.Visible = true;

            if (CommonData.isJiaoJuan) btnCtrlCalculator.Text = "评分报告";

        }

        private void btnQues_Click(object sender, EventArgs e)
        {
            // The button's Tag holds its question index. If the navigator was designed hidden,
            // picking a question hides it again.
            var tmp = (Button)sender;
            var curNo = Convert.ToInt16(tmp.Tag);
            CommonData.curQuesId = curNo;
            showCurQues(CommonData.curQuesId, 0);
            if (!visSeleQues)
            {
                panFrmSelectQues.Visible = visSeleQues;
            }

        }

        //翻页操作
        private void btnCtrlPrevious_Click(object sender, EventArgs e)
        {
            // Previous stops at question 0.
            CommonData.curQuesId--;
            if (CommonData.curQuesId < 0)
            {
                CommonData.curQuesId = 0;
            }

            showCurQues(CommonData.curQuesId, 0);

        }

        /// <summary>
        /// In "onlychoice" mode Next stops at the last leading choice question. With 10 questions
        /// and the first non-choice at index 6, countChoice is 6 and Next stops at 5. If
        /// countChoice is 0, the index becomes -1 and showCurQues clamps it to 0.
        /// </summary>
        private void btnCtrlNext_Click(object sender, EventArgs e)
        {
            CommonData.curQuesId++;
            int maxQuesId = CommonData.quesCount;
            if (panControlBtn.Tag.ToString().IndexOf("onlychoice") >= 0)
            {
                maxQuesId = countChoice;
            }
            if (CommonData.curQuesId >= maxQuesId)
            {
                CommonData.curQuesId = maxQuesId-1;
            }

            showCurQues(CommonData.curQuesId, 0);
        }

        private void btnCtrlLast_Click(object sender, EventArgs e)
        {
            // Last uses the same limit as Next, so in "onlychoice" mode it goes to question
            // countChoice - 1.
            int maxQuesId = CommonData.quesCount;
            if (panControlBtn.Tag.ToString().IndexOf("onlychoice")>=0)
            {
                maxQuesId = countChoice;
            }
            CommonData.curQuesId = maxQuesId-1;
            showCurQues(CommonData.curQuesId, 0);
        }

        private void btnCtrlFirst_Click(object sender, EventArgs e)
        {
            CommonData.curQuesId = 0;
            showCurQues(CommonData.curQuesId, 0);
        }

        /// <summary>
        /// "styleall" and "isaskall" in the button's Tag become the dialog's two flags. After the
        /// dialog closes, the form redisplays CommonData.curQuesId.
        /// </summary>
        private void btnCtrlSelect_Click(object sender, EventArgs e)
        {
            int wd = 0;
            int ask = 0;
            var btn = (Button)sender;
            string a = btn.Tag.ToString();
            if (a.IndexOf("styleall")>=0) wd = 1;
            if (a.IndexOf("isaskall")>=0) ask = 1;
            using (var fSelect = new FrmBasicCardQues(wd, ask))
            {
                fSelect.ShowDialog();
            }

            showCurQues(CommonData.curQuesId, 0);
        }

        //收藏
        private void btnCtrlSign_Click(object sender, EventArgs e)
        {
            // Toggles the favourite flag of the question currently shown.
            SetSignQues(CommonData.curQuesId);
        }

        //点击题号收藏
        private void lblCurNo_Click(object sender, EventArgs e)
        {
            // Clicking a "[n]" label makes that question current, then toggles its favourite flag.
            var lbl = (Label)sender;
            var curNo = StringOper.ObjectToInt(lbl.Tag);
            CommonData.curQuesId = curNo;
            SetSignQues(CommonData.curQuesId);

        }


        /// <summary>
        /// The caption decides the action, and showOrHidePreface updates the caption.
        /// </summary>
        private void btnCtrlPreFace_Click(object sender, EventArgs e)
        {
            if (this.btnCtrlPreFace.Text == "显示序言")
            {
                showOrHidePreface(1);
            }
            else
            {
                showOrHidePreface(0);
            }
        }
        /// <summary>
        /// On first use, the original preface and question-area heights are cached in the Tag
        /// values of the Previous and Next buttons. A Next Tag below 5 counts as not yet cached.
        /// Hiding shrinks the preface to 1 px and gives its height to the question area: preface 30
        /// and area 139 become area 169 at the preface top.
        /// </summary>
        private void showOrHidePreface(int show)
        {
            if (StringOper.ObjectToInt(btnCtrlNext.Tag) < 5)
            {
                btnCtrlPrevious.Tag = rTextPreface.Height;
                btnCtrlNext.Tag = flowMainPanel.Height;

            }

            if (show == 1)
            {
                rTextPreface.Height = StringOper.ObjectToInt(btnCtrlPrevious.Tag);
                flowMainPanel.Top = rTextPreface.Top + rTextPreface.Height;
                flowMainPanel.Height = StringOper.ObjectToInt(btnCtrlNext.Tag);
                btnCtrlPreFace.Text = "隐藏序言";
            }
            else
            {
                rTextPreface.Height = 1;
                flowMainPanel.Top = rTextPreface.Top;
                flowMainPanel.Height = StringOper.ObjectToInt(btnCtrlNext.Tag) + StringOper.ObjectToInt(btnCtrlPrevious.Tag);
                btnCtrlPreFace.Text = "显示序言";
            }
        }

        private void btnCtrlJiaoJuan_Click(object sender, EventArgs e)
        {
            JiaoJuan();
        }

        /// <summary>
        /// After submission the button switches between the score report, shown as RTF over the
        /// question area, and the questions. Before submission it starts the system calculator. Any
        /// exception here is ignored.
        /// </summary>
        private void btnCtrlCalculator_Click(object sender, EventArgs e)
        {
            try
            {
                if (CommonData.isJiaoJuan)
                {



                    if (btnCtrlCalculator.Text == "评分报告")
                    {
                        string bookFile = Display.Report2Rtf(CommonData.curReport);
                        rTextQuestion.Rtf = bookFile;
                        btnCtrlCalculator.Text = "显示题目";
                        rTextQuestion.Visible = true;
                        flowMainPanel.Visible = false;
                    }
                    else
                    {
                        showCurQues(CommonData.curQuesId, 0);
                        btnCtrlCalculator.Text = "评分报告";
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

        private void btnCtrlClose_Click(object sender, EventArgs e)
        {
            closeExam();
        }

        private void btnCtrlCheck_Click(object sender, EventArgs e)
        {
            AnswerStatus();
        }


        /// <summary>
        /// In jiao, real and self exam types, answers cannot be viewed before submission. Otherwise
        /// the answer window opens with -1.
        /// </summary>
        private void btnCtrlAnswer_Click(object sender, EventArgs e)
        {
            //当为考试和模拟考试的时候，不能查看提示答案
            if ((CommonData.examType == examType.jiao || CommonData.examType == examType.real || CommonData.examType == examType.self) && !CommonData.isJiaoJuan)
            {
                MessageBox.Show("考试期间不能查看答案解析，您可以交卷后再看答案解析。");
                return;
            }
            var frm = new FrmPrompt(-1);
            frm.Show();
        }

        /// <summary>
        /// Works only in all-show mode. After submission it shows the questions scored below full
        /// marks; before, the questions with uState 0 or less.
        /// </summary>
        private void btnCtrlWeiDa_Click(object sender, EventArgs e)
        {
            if (!quesAllShow) return;
            //显示未做答内容
            for (int tno = 0; tno < CommonData.curExamination.eNum; tno++)
            {
                if (CommonData.isJiaoJuan)
                {
                    //显示错题
                    if (CommonData.curPaperList[tno].qScore > CommonData.curPaperList[tno].uScore)
                    {
                        quesPan[tno].Visible = true;
                    }
                    else
                    {
                        quesPan[tno].Visible = false;
                    }

                }
                else
                {
                    //显示未做答的白色区域
                    if (CommonData.curPaperList[tno].uState <= 0)
                    {
                        quesPan[tno].Visible = true;
                    }
                    else
                    {
                        quesPan[tno].Visible = false;
                    }
                }

            }

        }

        /// <summary>
        /// Shows every question panel again; works only in all-show mode.
        /// </summary>
        private void btnCtrlAll_Click(object sender, EventArgs e)
        {
            if (!quesAllShow) return;
            //显示全部内容
            for (int tno = 0; tno < CommonData.curExamination.eNum; tno++)
            {
                quesPan[tno].Visible = true;

            }
        }

        /// <summary>
        /// Toggles the navigator panel.
        /// </summary>
        private void btnCtrlCard_Click(object sender, EventArgs e)
        {
            panFrmSelectQues.Visible = !panFrmSelectQues.Visible;
        }
        #endregion

    }
}
