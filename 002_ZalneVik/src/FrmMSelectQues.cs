/*
 * Shows a grid of numbered buttons, one per question, for jumping to a question. Each button's
 * colour and font reflect the shared paper list: answered or not, flagged, and, after hand-in,
 * full, zero or partial score. Colours come from the hidden labels in panHide, used as a palette.
 * Clicking a button sets the global current question index and closes the form, so the caller
 * reads CommonData.curQuesId afterwards.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Common;
using ZalneVik.Models;

namespace ZalneVik
{
    public partial class FrmMSelectQues : Form
    {
        int countSelQues;
        /// <summary>
        /// A count of 0 means all questions, taken from CommonData.quesCount.
        /// </summary>
        public FrmMSelectQues(int countQues = 0)
        {
            InitializeComponent();
            this.Icon = CommonData.appIcon;            

            if(countQues==0)
            {
                this.countSelQues = CommonData.quesCount;
            }
            else
            {
                this.countSelQues = countQues;
            }
            new ExamPub().SetPrePosition(this);
            SetExamData();
        }
        Button[] btnQuesA;
        private void SetExamData()
        {
            //生成所有试题按钮                
            btnQuesA = new Button[countSelQues];
            int iNum = countSelQues;
            
            //Button创建
            //Button布局
            int iCount = 10;
            for (int j = 0; j < iNum; j++)
            {
                Button btnQues = new Button();
                // Ten buttons per row at 45-pixel columns and 35-pixel rows; e.g. j = 12 lands at
                // (90, 35).
                btnQues.Location = new System.Drawing.Point(j % iCount *45, j / iCount*35);
                btnQues.Size = new System.Drawing.Size(40, 30);
                btnQues.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Bold);
                btnQues.Text = (j + 1).ToString();
                btnQues.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
                // Tag holds the zero-based index that the click handler copies into curQuesId.
                btnQues.Tag = j;
                if (CommonData.curPaperList[j].uState > 0)
                {
                    btnQues.BackColor = this.lblHideAlready.ForeColor;
                }
                else
                {
                    btnQues.BackColor = this.lblHideAlready.BackColor;
                }
                //已标记为加粗下划线
                if (CommonData.curPaperList[j].uSign)
                {
                    btnQues.Font = ExamPub.SetFontUnderLine(btnQues, true);
                }
                else
                {
                    btnQues.Font = ExamPub.SetFontUnderLine(btnQues, false);
                }
                //评判后，绿色红色显示
                if (CommonData.isJiaoJuan)
                {
                    // Full score paints with lblHideRight's fore colour, zero with its back
                    // colour, and anything between with lblHideSign's back colour.
                    if (CommonData.curPaperList[j].qScore == CommonData.curPaperList[j].uScore)
                    {
                        btnQues.ForeColor = this.lblHideRight.ForeColor;
                    }
                    else if (CommonData.curPaperList[j].uScore == 0)
                    {
                        btnQues.ForeColor = this.lblHideRight.BackColor;
                    }
                    else
                    {
                        btnQues.ForeColor = this.lblHideSign.BackColor;
                    }
                }
                btnQuesA[j] = btnQues;
                this.btnQuesA[j].Click += new System.EventHandler(btnQues_Click);
                panSelect.Controls.Add(this.btnQuesA[j]);
            }
            this.btnSelRight.BackColor = this.lblHideAlready.ForeColor;
            this.btnSelNo.BackColor = this.lblHideAlready.BackColor;
            //计算面板的宽和高
            iCount = iCount - 1;
            // Width comes from the last button in the first row: index 9, or count-1 when there
            // are fewer than ten. E.g. with 7 questions, index 6 gives 40 + 270 + 10 = 320.
            if (btnQuesA.Length <= iCount)
            {
                iCount = btnQuesA.Length - 1;
            }
            panSelect.Width = btnQuesA[iCount].Width + btnQuesA[iCount].Left + 10;
            // Height comes from the last button. E.g. with 25 questions, index 24 has top 70, so
            // 30 + 70 + 10 = 110.
            panSelect.Height = btnQuesA[iNum - 1].Height + btnQuesA[iNum - 1].Top + 10;
            panBtn.Top = panSelect.Height + panSelect.Top+30;
            //窗口自动适应面板大小
            int iWidth = panSelect.Width + panSelect.Left * 2;
            int iHeight = panBtn.Top + panBtn.Height + panSelect.Left;
            this.ClientSize = new Size(iWidth, iHeight);
        }

        private void btnQues_Click(object sender, EventArgs e)
        {
            //using current question
            CommonData.curQuesId = Convert.ToInt16(((Button)sender).Tag);
            this.Close();
        }

        private void btnSelClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void FrmMSelectQues_Load(object sender, EventArgs e)
        {
        }
    }
}
