/*
 * Shows one fill-in-the-blank question from the shared paper list. The title is drawn into one
 * panel. The question's template text is parsed into labels, pictures and borderless text boxes in
 * the answer panel, with one box per run of underscores. Answers are stored in the current
 * question's uAnswer as pipe-terminated segments, and every edit rewrites that string and marks
 * the question answered. The constructor positions the form, fixes which buttons show from the
 * global mode flags, then draws the question. Back saves the answers and returns to the main form
 * if one was given, otherwise to the cover.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using ZalneVik.BLL;
using Common;
using ZalneVik.Models;


namespace ZalneVik
{
    public partial class FrmMSdFill : Form
    {
        FrmCover frmCover = null ;
        FrmMainExam objfrmMain;
        private int lastQuesNo;
        /// <summary>
        /// Blank boxes of the shown question, in template order; the array has room for ten, and
        /// realFillCount says how many are in use.
        /// </summary>
        private TextBox[] TxtFill;
        /// <summary>
        /// Count of blanks built by the last showCurQues; redo and save loop only over these.
        /// </summary>
        private int realFillCount;
        /// <summary>
        /// mfrmMain is optional; when null, Back returns to mfrmCover instead.
        /// </summary>
        public FrmMSdFill(FrmCover mfrmCover, FrmMainExam mfrmMain = null)
        {
            InitializeComponent();
            this.Icon = CommonData.appIcon;

            this.frmCover = mfrmCover;
            this.objfrmMain = mfrmMain;
            // Order matters: position first, then button visibility, then drawing, which reads the
            // same global flags.
            new ExamPub().SetPrePosition(this);
            SetPosition();
            this.showCurQues(CommonData.curQuesId);
        }

        private void SetPosition()
        {
            rTextTKQuestion.Visible = false;
            btnFillAnswer.Visible = false;
            btnFillPing.Visible = false;
            // The answer button appears once the paper is handed in, while analysis is on, or in
            // the unit mode; scoring appears only in unit.
            if (CommonData.isJiaoJuan || CommonData.isJieXi || CommonData.examType == examType.unit)
            {
                btnFillAnswer.Visible = true;
            }
            if (CommonData.examType == examType.unit)
            {
                btnFillPing.Visible = true;
            }
            
            rTextTKQuestion.Visible = true;
        }        

        private void FrmMSdFill_Load(object sender, EventArgs e)
        {
        }

        //重做
        private void btnFillReDo_Click(object sender, EventArgs e)
        {
            for (int i = 0; i < realFillCount; i++)
            {
                TxtFill[i].Text = "";
            }
            // Runs after the loop because each cleared box fires TextChanged, which rewrites
            // uAnswer as empty segments such as "||"; this line then replaces it with an empty
            // string.
            CommonData.curPaperList[CommonData.curQuesId].uAnswer = "";
        }

        private void btnFillBack_Click(object sender, EventArgs e)
        {
            // Saves before leaving so the last edits reach the shared paper list.
            SaveFillAnswer();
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

        private void btnFillAnswer_Click(object sender, EventArgs e)
        {
            // isJieXi is global, so the toggle also affects other forms that read it; the question
            // is redrawn so the analysis block is added or removed.
            CommonData.isJieXi = !CommonData.isJieXi;            
            this.showCurQues(CommonData.curQuesId);
            if (CommonData.isJieXi)
            {
                btnFillAnswer.Text = "隐藏答案";
            }
            else
            {
                btnFillAnswer.Text = "显示答案";
            }
        }

        private void btnFillSign_Click(object sender, EventArgs e)
        {
            CommonData.curPaperList[CommonData.curQuesId].uSign = !CommonData.curPaperList[CommonData.curQuesId].uSign;
            // Strips the suffix first so the title carries it at most once, however often the flag
            // is toggled.
            this.Text = this.Text.Replace("【已标记】","");
            if (CommonData.curPaperList[CommonData.curQuesId].uSign)
            {
                btnFillSign.Text = "已标记";
                this.Text = this.Text + "【已标记】";
            }
            else
            {
                btnFillSign.Text = "标记本题";
            }
            SignQuesManager.SaveSignByClass(CommonData.curPaperList[CommonData.curQuesId]);
        }

        /// <summary>
        /// Only reachable in unit mode, where SetPosition shows this button. The answers are saved
        /// first so FrmPing works on the current text. After the modal closes, the score is shown,
        /// analysis is forced on, and the score is saved, submitted and pushed to the cover.
        /// </summary>
        private void btnFillPing_Click(object sender, EventArgs e)
        {
            SaveFillAnswer();
            FrmPing frm = new FrmPing(this);
            frm.ShowDialog();
            MessageBox.Show("您当前题的成绩是：" + CommonData.curPaperList[CommonData.curQuesId].uScore + "/" + CommonData.curPaperList[CommonData.curQuesId].qScore);
            CommonData.isJieXi = true;
            rTextTKQuestion.Rtf = Display.InitRTFTitle(CommonData.curPaperList[CommonData.curQuesId], CommonData.isJiaoJuan, CommonData.isJieXi);
            rTextTKQuestion.Visible = true;
            btnFillAnswer.Text = "看解析";
            new ExamPub().SaveScore();
            new ExamPub().SubmitScore();
            frmCover.SetUnitUserScore(CommonData.curUserScore);
        }

        /// <summary>
        /// Joins each blank with a trailing pipe, e.g. boxes "x", "" and "y" give "x||y|", which
        /// showCurQues splits back into boxes.
        /// </summary>
        private void SaveFillAnswer()
        {
            string strUAnswer = "";
            for (int i = 0; i < realFillCount; i++)
            {
                strUAnswer += TxtFill[i].Text + "|";
            }
            CommonData.curPaperList[CommonData.curQuesId].uAnswer = strUAnswer;
        }
        /// <summary>
        /// A negative curId only clears the title panel and draws nothing else.
        /// </summary>
        public void showCurQues(int curId)
        {
            if (curId < 0)
            {
                panFillContent.Controls.Clear();
                return;
            }
            //填空题 第
            this.Text = "填空题 第" + (curId + 1) + "题[" + ((Question)(CommonData.curPaperList[curId])).qClass + "," + ((Question)(CommonData.curPaperList[curId])).qNo.ToString() + "]";
            if (CommonData.curPaperList[CommonData.curQuesId].uSign)
            {
                btnFillSign.Text = "已标记";
                this.Text = this.Text + "【已标记】";
            }
            else
            {
                btnFillSign.Text = "标记本题";
            }
            //题目初始                
            panFillContent.Controls.Clear();

            int iXBegin = 0;
            int iY = 28;//和txtBox一样
            int iXColumnWidth = rTextTKQuestion.Width;
            //一个字符+两横线
            int iFillWidth = 8;
            int iXCur = iXBegin;
            int iXLast = 0;
            // PrintPan's returned y is not used for the answer panel, which starts its own layout
            // at the top (iXLast is reset below).
            iXLast = ExamPub.PrintPan(((Question)(CommonData.curPaperList[curId])).qTitle, panFillContent, iXBegin, iXColumnWidth, iXLast, iY, iFillWidth);

            //清除答案区
            panFillAnswer.Controls.Clear();

            // Padding lets the underscore and text look-ahead loops read past the last real
            // character; cCount then stops the scan before the final two padding characters.
            string str = ((Question)(CommonData.curPaperList[curId])).qInit + "     ";
            TxtFill = new TextBox[10];
            //学生答案分段
            string[] StuAnswer = ((CommonData.curPaperList[curId].uAnswer + "|||||||||||").Split('|'));
            int i;
            char a;
            int cCount = str.Length - 2;
            iXLast = 0;
            //信息栏先占用一行
            iY = 28;
            string iKind, strPath;
            int m = 0;
            for (int j = 0; j < cCount; j++)
            {
                a = str[j];
                switch (a)
                {
                    //图片
                    case '¤':
                        // After the picture marker come one kind character and a six-character
                        // path; j += 7 below skips both.
                        iKind = str.Substring(j + 1, 1);
                        strPath = str.Substring(j + 2, 6);
                        PictureBox picValue = new PictureBox();
                        picValue.SizeMode = PictureBoxSizeMode.AutoSize;
                        picValue.Image = CommonData.GetPic(strPath, CommonData.dataPath + "zxrditdata\\");
                        // Kind "N" flows inline and wraps to a new row if it would pass the column
                        // width; any other kind starts a new row indented 10 pixels and moves the
                        // row down by the picture's height.
                        if (iKind == "N")
                        {
                            //横切追加
                            if (iXCur + picValue.Width > iXColumnWidth)
                            {
                                iXCur = iXBegin;
                                iXLast += iY;
                            }
                            picValue.Location = new Point(iXCur, iXLast);
                            //横切追加 增加位置
                            iXCur = picValue.Location.X + picValue.Width;
                        }
                        else//Y 竖切定位
                        {
                            iXCur = iXBegin;
                            iXLast += iY;

                            //图片前缩进两个字符的距离
                            picValue.Location = new Point(iXCur + 10, iXLast);
                            iXLast += picValue.Height;
                        }
                        panFillAnswer.Controls.Add(picValue);
                        picValue.Visible = true;
                        j += 7;
                        break;
                    //填空
                    case '_':
                        TxtFill[m] = new TextBox();
                        TxtFill[m].Location = new Point(iXCur + 1, iXLast - 1);
                        TxtFill[m].BackColor = panFillAnswer.BackColor;
                        TxtFill[m].BorderStyle = BorderStyle.None;
                        // i counts the run plus the character that ends it, so n underscores give
                        // a box (n+1)*8 wide; e.g. "___" gives 32 pixels. j is stepped back to the
                        // run's last underscore for the for loop's increment.
                        i = 1;
                        do
                        {
                            j = j + 1;
                            a = str[j];
                            i = i + 1;
                        } while (a == '_');
                        j = j - 1;
                        //TextBox 大小
                        TxtFill[m].Size = new Size(i * iFillWidth, 16);
                        //学生答案
                        TxtFill[m].Text = StuAnswer[m];
                        //结果影响
                        TxtFill[m].TextChanged += new System.EventHandler(TxtFill_TextChanged);
                        panFillAnswer.Controls.Add(TxtFill[m]);
                        TxtFill[m].Visible = true;
                        //填空 显现对应下横线
                        Label lblH = new Label();
                        // A 1-pixel black label under the borderless box draws the blank line.
                        lblH.Location = new Point(iXCur, TxtFill[m].Location.Y + TxtFill[m].Size.Height);
                        lblH.Size = new Size(TxtFill[m].Size.Width, 1);
                        lblH.BackColor = Color.Black;
                        panFillAnswer.Controls.Add(lblH);
                        iXCur = iXCur + TxtFill[m].Size.Width + 2;
                        m = m + 1;
                        break;

                    // Marker for a line break: return to the left edge and move down one row of iY
                    // (28) pixels.
                    case '◎':
                        iXCur = iXBegin;
                        iXLast += iY;
                        break;
                    //非特别区
                    default:
                        // Wraps when the previous label ended past the column width.
                        if (iXCur > iXColumnWidth)
                        {
                            iXCur = iXBegin;
                            iXLast += iY;
                        }
                        Label lblValue = new Label();
                        lblValue.Location = new Point(iXCur, iXLast);
                        lblValue.AutoSize = true;
                        lblValue.BackColor = System.Drawing.Color.Transparent;
                        panFillAnswer.Controls.Add(lblValue);
                        // Grows the label one character at a time until the next marker or until
                        // it exceeds the column width. j is then stepped back so the stopping
                        // character is handled by the next pass, which wraps if this label
                        // overflowed.
                        int k = j;
                        do
                        {
                            j++;
                            a = str[j];
                            lblValue.Text = str.Substring(k, j - k);
                            if ("◎¤_".IndexOf(a) >= 0)
                                break;
                        } while ((iXCur + lblValue.Size.Width <= iXColumnWidth) && j < cCount);
                        j--;
                        lblValue.Visible = true;
                        iXCur = iXCur + lblValue.Size.Width;
                        break;
                }
            }

            //打印解析标签，标记标签
            if (CommonData.isJiaoJuan || CommonData.isJieXi)
            {
                iXLast = ExamPub.PrintPan("◎【解析】◎" + CommonData.curPaperList[curId].uErrInfo + "◎" + ((Question)(CommonData.curPaperList[curId])).qAnalysis, panFillAnswer, iXBegin, iXColumnWidth, iXLast, iY, iFillWidth);
            }
            // Set after layout because m counts the boxes actually created.
            realFillCount = m;
            lastQuesNo = curId;
        }

        /// <summary>
        /// Saves on every keystroke and sets uState to 1, which FrmMSelectQues reads to colour the
        /// question as answered.
        /// </summary>
        private void TxtFill_TextChanged(object sender, EventArgs e)
        {
            //实时保存填空信息
            SaveFillAnswer();
            CommonData.curPaperList[CommonData.curQuesId].uState = 1;
        }
    }

}
