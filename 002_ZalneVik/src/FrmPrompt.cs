using System;
using System.Windows.Forms;
using Common;
using ZalneVik.BLL;
using ZalneVik.Models;

namespace ZalneVik
{
    /// <summary>
    /// 查看答案：显示题目的参考答案和解析，操作题可看操作演示
    /// </summary>
    public partial class FrmPrompt : Form
    {
        private readonly CurPaper cp;

        /// <param name="qId">题目序号，-1为当前题</param>
        public FrmPrompt(int qId)
        {
            InitializeComponent();
            Icon = CommonData.appIcon;
            if (qId < 0) qId = CommonData.curQuesId;
            cp = CommonData.curPaperList[qId];
            Text = "答案解析-第" + (qId + 1) + "题";
            rTextPrompt.Rtf = Display.InitRTFTitle(cp, CommonData.isJiaoJuan, true);
            string c = StringOper.GetLeftStr(cp.qClass, 1);
            //选择题、填空题给出参考答案，其它题型的参考答案是评分条目或原文，不显示
            if (c == "Y" || QuesClassManager.IsChoiceQues(cp.qClass))
            {
                lblAnswer.Text = "参考答案：" + cp.qStAnswer;
                btnPromptVideo.Visible = false;
            }
            else
            {
                lblAnswer.Text = "";
                btnPromptVideo.Visible = c != "Z" && c != "U" && c != "O" && c != "G";
            }
        }

        private void btnPromptVideo_Click(object sender, EventArgs e)
        {
            if (ExamPub.ShowVideoByFile(cp.qId + "02", cp.qClass) == 0)
            {
                MessageBox.Show("正在准备演示视频，请稍后再点“操作演示”。");
            }
        }

        private void btnPromptClose_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
