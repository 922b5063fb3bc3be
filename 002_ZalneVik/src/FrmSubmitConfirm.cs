using System;
using System.Windows.Forms;
using Common;
using ZalneVik.Models;

namespace ZalneVik
{
    /// <summary>
    /// 考试交卷确认：取消时 CommonData.tmpPcString 置为 "nosubfirm"
    /// </summary>
    public partial class FrmSubmitConfirm : Form
    {
        private bool isSubmit = false;

        public FrmSubmitConfirm()
        {
            InitializeComponent();
            Icon = CommonData.appIcon;
            new ExamPub().SetPrePosition(this, 0);
            int noAns = CommonData.quesCount - ExamPub.GetAlreadyCount();
            lblSubmitInfo.Text = "还有" + noAns + "题未作答，剩余时间" + StringOper.SecToMinSec(CommonData.remainingTime, 0) + "。\r\n\r\n交卷后不能再作答，确定交卷吗？";
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            isSubmit = true;
            Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            Close();
        }

        //不是点确定交卷关闭的，都算继续答题
        private void FrmSubmitConfirm_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (!isSubmit) CommonData.tmpPcString = "nosubfirm";
        }
    }
}
