using System;
using System.Windows.Forms;
using ZalneVik.Models;

namespace ZalneVik
{
    /// <summary>
    /// 答题标志说明：题号按钮的颜色和下划线的含义
    /// </summary>
    public partial class FrmMSignHelp : Form
    {
        public FrmMSignHelp()
        {
            InitializeComponent();
            Icon = CommonData.appIcon;
            //颜色与题号按钮一致
            lblAnswered.BackColor = CommonData.emSysColor.answeredColor;
            lblUnAnswer.BackColor = CommonData.emSysColor.unAnswerColor;
            lblRight.ForeColor = CommonData.emSysColor.rightColor;
            lblWrong.ForeColor = CommonData.emSysColor.wrongColor;
            lblHalf.ForeColor = CommonData.emSysColor.rightHalfColor;
            lblSign.Font = ExamPub.SetFontUnderLine(lblSign, true);
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
