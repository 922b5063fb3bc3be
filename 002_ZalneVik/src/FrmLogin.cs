/*
 * Collects the candidate number and name, checks them against system settings and opens FrmLogPre.
 * The constructor prefills the name and builds CommonData.ksExamName from the exam name and a tag
 * for the exam type. When appComClass is 1, the enter button looks up the user and asks for
 * confirmation; otherwise it takes the typed values directly. Both paths end in startKs, which
 * sets the user folder path in CommonData, clears old user data, fills in a missing name, loads
 * the current paper and moves on. Dragging the top label moves the borderless form.
 */
using System;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Drawing;
using ZalneVik.BLL.TDAL;
using ZalneVik.Models;
using ZalneVik.BLL;
using Common;
namespace ZalneVik
{
    public partial class FrmLogin : Form
    {
        private FrmCover objFrmCover = null;
        /// <summary>
        /// Mouse position within lblMove at button press, used as the drag anchor.
        /// </summary>
        private Point downPoint;
        public FrmLogin(FrmCover fCover)
        {
            InitializeComponent();
            //头部控制
            this.Icon=CommonData.appIcon;
            objFrmCover = fCover;
            //窗口横向居中
            ExamPub objPub = new ExamPub();
            objPub.SetPrePosition(this, 0);
            //获取考试名称
                logTxtUserName.Text = new StartData().getKsNameString();
            string ppstr = "";
            // Exam types not listed here leave the tag empty.
            if (CommonData.examType == examType.moni)
            {
                ppstr = "[模拟]";
            }
            else if (CommonData.examType == examType.real)
            {
                ppstr = "[考试]";
            }
            else if (CommonData.examType == examType.jiao)
            {
                ppstr = "[组卷]";
            }
            else if (CommonData.examType == examType.self)
            {
                ppstr = "[随机]";
            }
            else if (CommonData.examType == examType.unit)
            {
                ppstr = "[单元]";
            }
            // Exam number 500 overrides the type tag whatever the type is.
            if (CommonData.curExamNo == 500) ppstr = "[收藏]";
            // ksExamName is read later by FrmLogPre for its exam name label.
            CommonData.ksExamName = CommonData.curExamination.eName + ppstr;
            this.lblExamName.Text = CommonData.ksExamName;
        }
        private void logBtnEnter_Click(object sender, EventArgs e)
        {
            string pp = logTxtNo.Text;
            // Commas are stripped from the typed name.
            string xx = logTxtUserName.Text.Replace(",", "");
            string labNo = loglblNo.Text;
            // Both ASCII and full-width colons are removed so the label text reads cleanly inside
            // messages, e.g. "准考证号：" becomes "准考证号".
            labNo = labNo.Replace(":", "");
            labNo = labNo.Replace("：", "");
            if (CommonData.appComClass==1)
            {
                CommonData.curUser = new SysUserManager().GetUserByNo(pp);
                string pwp = SysParaManager.GetJiaoSysValue("qiangzhi");
                // The lookup result and repeat logins are checked only when the qiangzhi setting
                // is "YESUNO".
                if (pwp == "YESUNO")
                {
                    // A lookup that returns user number 863170666 is rejected here as not
                    // existing.
                    if (CommonData.curUser.userNo == "863170666")
                    {
                        MessageBox.Show("您输入的“" + logTxtNo.Text + "”不存在。\r\n请重新输入正确的" + labNo + "。", "登录考试", MessageBoxButtons.OK);
                        return;
                    }
                    string repeat = SysParaManager.GetJiaoSysValue("repeat");
                    if (repeat == "NOREPEAT")
                    {
                        // With "NOREPEAT", any count above zero from CheckRepeat blocks a second
                        // login.
                        int cc = KaoshiManager.CheckRepeat(CommonData.curUser.userNo);
                        if (cc > 0)
                        {
                            MessageBox.Show("您输入的“" + logTxtNo.Text + "”已经登录过。\r\n请联系老师解决！", "登录考试", MessageBoxButtons.OK);
                            return;
                        }
                    }
                }
                // When the checks above do not apply, that same number is replaced by the typed
                // number and name.
                if (CommonData.curUser.userNo == "863170666")
                {
                    CommonData.curUser.userNo = pp;
                    CommonData.curUser.userName = xx;
                }
                System.Text.StringBuilder sp = new System.Text.StringBuilder();
                sp.Append("您的姓名是：");
                sp.Append(CommonData.curUser.userName + "\n");
                sp.Append(labNo + "是：" + CommonData.curUser.userNo + "\n");
                sp.Append("请问是否正确？");
                // Only Yes proceeds; No returns focus to the number box for correction.
                System.Windows.Forms.DialogResult bb = System.Windows.Forms.MessageBox.Show(sp.ToString(), "登录考试", System.Windows.Forms.MessageBoxButtons.YesNo,System.Windows.Forms.MessageBoxIcon.Question);
                if (bb == DialogResult.Yes)
                {
                    startKs();
                }
                else
                {
                    logTxtNo.Focus();
                }
            }
            else
            {
                // The user returned for an empty number is used, with its number and name
                // overwritten by the typed values.
                CommonData.curUser = new SysUserManager().GetUserByNo("");
                CommonData.curUser.userNo = pp;
                CommonData.curUser.userName = xx;
                startKs();
            }
        }
        /// <summary>
        ///开始考试
        /// </summary>
        private void startKs()
        {
            //获取操作用户数据文件存放路径
            CommonData.userTruePath = new InitializationManager().GetTrueUserPath();
            // The "[ksno]" placeholder becomes the user number, e.g. user 1001 turns
            // "D:\ks\[ksno]" into "D:\ks\1001".
            CommonData.userTruePath = CommonData.userTruePath.Replace("[ksno]", CommonData.curUser.userNo);
            CommonData.userTruePath = new CurPaperService().replaceRandPath(CommonData.userTruePath);
            CommonData.userShowPath = new InitializationManager().GetShowUserPath();
            //初始化考生文件夹
            new InitializationManager().delUserPath();//删除历史用户数据
            //防止没数据
            string tName = CommonData.curUser.userName;
            // An empty name falls back to the StartData name, then to CommonData.comBrand.
            if (tName == null || tName == "") tName = new StartData().getKsNameString();
            if (tName == null || tName == "") tName = CommonData.comBrand;
            CommonData.curUser.userName = tName;
            //获取当前考试试卷
            int cc = new PaperManager().GetCurPaperDataList(CommonData.curExamination);
            //进入考试登录口令验证页面
            FrmLogPre objFrm = new FrmLogPre(objFrmCover);
            // The next form is shown before this one closes.
            objFrm.Show();
            this.Close();
        }
        /// <summary>
        /// 返回封面
        /// </summary>
        private void logBtnExit_Click(object sender, EventArgs e)
        {
            objFrmCover.Show();
            this.Close();
        }
        //窗口移动控制
        private void lblMove_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            downPoint = new Point(e.X, e.Y);
        }
        private void lblMove_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            if (e.Button == System.Windows.Forms.MouseButtons.Left)
            {
                // Moves the form by the cursor's offset from the anchor, e.g. pressing at (10,5)
                // and moving to (30,8) shifts it by (20,3). e.X stays relative to lblMove, which
                // moves with the form.
                this.Location = new Point(this.Location.X + e.X - downPoint.X,
                    this.Location.Y + e.Y - downPoint.Y);
            }
        }

    }
}
