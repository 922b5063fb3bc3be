/*
 * Shows an answer card: for each question type of the current examination, a header button
 * followed by one numbered button per question, all placed in a flow panel. The constructor
 * colours the legend controls and then builds the card from CommonData.curExamination's
 * comma-separated type and count lists and from CommonData.curPaperList. Clicking a question
 * button stores its zero-based index in CommonData.curQuesId and closes the form when it is
 * top-level, so the caller reads the choice from shared state. An optional prompt panel takes its
 * text from CommonData.tmpString, and OK overwrites that same field with a marker.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

using ZalneVik.Models;
using ZalneVik.BLL;
using ZalneVik.BLL.TDAL;

namespace ZalneVik
{
    public partial class FrmBasicCardQues : Form
    {
        /// <summary>
        /// btnSmallA is indexed by question position across the whole paper; btnBigA is indexed by
        /// question-type position.
        /// </summary>
        Button[] btnSmallA;
        Button[] btnBigA;

        int countChoice = 0;
        int style = 0;//style，0：只能换本选择题试卷，默认为1：可换所有试卷

        /// <summary>
        /// When isask is 1, the prompt panel is shown with the current CommonData.tmpString, so the
        /// caller must fill that field before constructing the form.
        /// </summary>
        public FrmBasicCardQues(int style = 1, int isask = 0)
        {
            InitializeComponent();
            this.style = style;

            new ExamPub().SetPrePosition(this, 0);
            this.Icon = CommonData.appIcon;

            btnSelRight.BackColor = CommonData.emSysColor.answeredColor;
            btnSelNo.BackColor = CommonData.emSysColor.unAnswerColor;
            lblSelfRight.ForeColor = CommonData.emSysColor.rightColor;
            lblSelfWrong.ForeColor = CommonData.emSysColor.wrongColor;

            btnSelSign.Font = ExamPub.SetFontUnderLine(btnSelSign, true);
            btnCurQues.FlatAppearance.BorderSize = 2;

            //统计题目数量
            countChoice = CommonData.quesCount;
            if (style==0)
            {
                for (int i = 0; i < CommonData.quesCount; i++)
                    if (!QuesClassManager.IsChoiceQues(CommonData.curPaperList[i].qClass))
                    {
                        countChoice = i;
                        i = CommonData.quesCount + 3;
                    }
            }

            // Runs after this.style is assigned, because SetListBtn reads style to decide how many
            // types to build.
            SetListBtn();

            //padian导致新页面需提示
            if (isask == 1)
            {
                lblAskInfo.Text = CommonData.tmpString;
                panBCardAsk.Visible = true;
            }
            else panBCardAsk.Visible = false;
        }

        #region 初始化

        private void SetListBtn()
        {
            // The two lists are parallel: the i-th count in eTypeNum belongs to the i-th type in
            // eTypeList.
            List<string> eTypes = Common.StringOper.StrToList(CommonData.curExamination.eTypeList, 0, ',');
            List<string> eNums = Common.StringOper.StrToList(CommonData.curExamination.eTypeNum, 0, ',');

            int btnSmallWidth = btnHerList.Width;
            int btnSmallHeight = btnHerList.Height;
            // Header width is the panel width minus 0.8 of a question button's width, e.g. 459 -
            // (int)(0.8 * 65) = 459 - 52 = 407.
            int smallListWidth = flowPanCard.Width - (int)(0.8 * btnHerList.Width);

            int btnBigHeight = btnBigList.Height;

            int l = 0;//计算前此题型题目量

            flowPanCard.Controls.Clear();

            btnSmallA = new Button[CommonData.quesCount];
            btnBigA = new Button[eTypes.Count];

            int n = eTypes.Count;
            // With style 0 only the first type's header and its questions are built, and the later
            // slots of both arrays stay null.
            if (style == 0) n = 1;
            for (int i = 0; i < n; i++)
            {
                string et = QuesClassManager.GetQuesClassInfoByClass(eTypes[i]).qCName;
                #region 大题初始化

                btnBigA[i] = new Button();
                btnBigA[i].Size = new Size(smallListWidth, btnBigHeight);
                btnBigA[i].Text = et;
                btnBigA[i].Tag = i;
                btnBigA[i].ForeColor = Color.FromArgb(0, 0, 0);
                btnBigA[i].BackColor = Color.FromArgb(241,241,241);
                btnBigA[i].Margin = new Padding(0);
                btnBigA[i].Font = new Font("Microsoft Yahei", 12, FontStyle.Bold); //CommonData.curSysPara.smallFont调正后品相会变差
                btnBigA[i].AutoSize = false;
                // Layout flags are read as substrings of the hidden template label's Tag text, so
                // "centre" anywhere in it centres the header.
                if (btnBigList.Tag.ToString().IndexOf("centre") >= 0)
                {
                    btnBigA[i].TextAlign = ContentAlignment.MiddleCenter;
                }
                else
                    btnBigA[i].TextAlign = ContentAlignment.MiddleLeft;

                flowPanCard.Controls.Add(btnBigA[i]);

                #endregion
                #region 小题初始化
                // Worked example: eTypeNum "10,5" gives j = 0..9 for the first type and j = 10..14
                // for the second, with l going 0, 10, 15.
                int qCount = Convert.ToInt16(eNums[i]);

                for (int j = l; j < qCount + l; j++)
                {
                    btnSmallA[j] = initBtnSmallQues(j, btnSmallWidth, btnSmallHeight, btnHerList.Tag.ToString());
                    btnSmallA[j].Click += new EventHandler(btnQues_Click);
                    flowPanCard.Controls.Add(btnSmallA[j]);
                }
                l += qCount;
                #endregion
            }
        }
        private static Button initBtnSmallQues(int j, int btnSmallWidth, int btnSmallHeight, string btnHerListTag)
        {
            Button btnSmall = new Button();
            // When there is no question at this index, an unstyled button with no Tag is returned.
            if (CommonData.curPaperList == null || j >= CommonData.curPaperList.Count) return btnSmall;

            // The caption is one-based while Tag stays zero-based, e.g. j = 4 shows "5".
            string s = (j + 1).ToString();
            if (btnHerListTag.IndexOf("dinoti") >= 0)
            {
                s = "第" + (j + 1).ToString() + "题";
            }
            btnSmall.Size = new Size(btnSmallWidth, btnSmallHeight);
            btnSmall.Padding = new Padding(0);
            btnSmall.Margin = new Padding(3);
            btnSmall.Tag = j;
            btnSmall.FlatStyle = FlatStyle.Flat;
            btnSmall.FlatAppearance.BorderSize = 0;
            btnSmall.Text = s;
            btnSmall.AutoSize = false;
            if (btnHerListTag.IndexOf("centre") >= 0)
            {
                btnSmall.TextAlign = ContentAlignment.MiddleCenter;
                btnSmall.ImageAlign = ContentAlignment.MiddleCenter;
                btnSmall.TextImageRelation = TextImageRelation.Overlay;

                //读取底图
                string btnImage = new ConfigFile().getQNoBackImg(0);
                // The background image is applied only if the configured file exists; otherwise
                // the button shows text alone.
                if (System.IO.File.Exists(btnImage) == true)
                    btnSmall.Image = new Bitmap(btnImage);
            }
            else
                btnSmall.TextAlign = ContentAlignment.MiddleLeft;

            if (btnHerListTag.IndexOf("bold") >= 0)
            {
                btnSmall.Font = new Font("Microsoft Yahei", btnSmall.Font.Size, FontStyle.Bold); //CommonData.curSysPara.smallFont调正后品相会变差
            }
            // The button returned by SetButtonStyle, styled for index j, replaces the local one.
            btnSmall = ExamPub.SetButtonStyle(btnSmall, j);

            return btnSmall;
        }
        #endregion
        #region 各按钮事件

        #region 控制板
        private void btnSelClose_Click(object sender, EventArgs e)
        {
            Close();
        }
        #endregion

        //查看原题信息及重做
        private void btnQues_Click(object sender, EventArgs e)
        {
            // When kmNcreClass() returns 1, clicks are ignored: no selection is stored and the
            // form stays open.
            if (SysParaService.kmNcreClass() == 1) return;

            Button btn = (Button)sender;

            // Tag holds the zero-based index set in initBtnSmallQues.
            int nQues = Convert.ToInt16(btn.Tag);

            #region 跳转显示
            CommonData.curQuesId = nQues;
            #endregion
            #region 关闭
            // The form closes only when it is not hosted inside another control; when embedded,
            // the selection is still stored in curQuesId.
            if (this.Parent == null)
            {
                this.Close();
            }
            #endregion
        }

        private void btnBCOK_Click(object sender, EventArgs e)
        {
            // This marker lets the caller tell OK from Cancel, because Cancel leaves tmpString
            // holding the prompt text.
            CommonData.tmpString = "askqueryokexits";
            Close();
        }

        private void btnBCCancel_Click(object sender, EventArgs e)
        {
            Close();
        }
        #endregion
    }
}
