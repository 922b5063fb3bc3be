/*
 * Draws a borderless, topmost strip across the top of the primary screen that shows the examinee's
 * name and number, the subject caption and a countdown, with buttons that control a separate
 * question window and answer card. The constructor receives the cover, choice and operation forms,
 * and the strip drives them: it shows the operation form at setup, hides it around modal dialogs,
 * and closes the other forms when the exam ends. Submission always goes through JiaoJuan, reached
 * from the submit button or when the countdown reaches zero; it runs FrmPing modally and then
 * either closes the choice form and this strip or switches into review mode. State is passed
 * through static CommonData fields such as isJiaoJuan, remainingTime and tmpString, which dialogs
 * write and this form reads after ShowDialog returns.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using ZalneVik.BLL;
using ZalneVik.BLL.TDAL;
using ZalneVik.Models;
using Common;

namespace ZalneVik
{
    public class FrmMNCREMain : System.Windows.Forms.Form
    {
        /// <summary>
        /// Kept so JiaoJuan can reload the card and question when review mode starts, and so the
        /// choice form can be closed when the exam ends.
        /// </summary>
        private FrmMNChoice objFrmChoice;
        /// <summary>
        /// The question window; this strip hides and restores it around modal dialogs and toggles
        /// it with btnShowQues.
        /// </summary>
        private FrmMNCREOper objFrmOper;

        /// <summary>
        /// Shown again when the user exits without submitting.
        /// </summary>
        FrmCover objFrmCover;

        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.Label lblCurTimer;
        private System.Windows.Forms.Button btnHelp;
        private System.Windows.Forms.PictureBox picUser;
        private System.Windows.Forms.Button btnCtrlCard;
        private System.Windows.Forms.Label lblStuKsNo;
        private System.Windows.Forms.PictureBox manLogo1;
        private System.Windows.Forms.Label lblCaption;
        private System.Windows.Forms.Label lblStuName;
        internal System.Windows.Forms.Button btnShowQues;
        private System.Windows.Forms.Button btnHideTop;
        private System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.SplitContainer splitContainerMain;
        private System.Windows.Forms.SplitContainer splitContainerLeft;

        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// InitializeComponent must run first, because SetNormalData writes into the labels and
        /// buttons it creates.
        /// </summary>
        public FrmMNCREMain(FrmCover fCover, FrmMNChoice frmChoice, FrmMNCREOper frmOper)
        {
            //
            // Windows 窗体设计器支持所必需的
            //
            InitializeComponent();
            this.Icon = CommonData.appIcon;

            objFrmCover = fCover;
            objFrmChoice = frmChoice;
            objFrmOper = frmOper;

            SetNormalData();
        }

        private void SetNormalData()
        {
            lblStuName.Text = CommonData.curUser.userName;
            lblStuKsNo.Text = CommonData.curUser.userNo;
            lblCaption.Text = CommonData.curSubject.subject + "-【" + CommonData.ksExamName + "】";

            // Manual start position lets the Location set below take effect, pinning the strip to
            // the top-left corner at full screen width.
            this.StartPosition = FormStartPosition.Manual;
            ShowMainTop();
            this.Width = Screen.PrimaryScreen.Bounds.Width;
            this.Height = 4;
            this.Location = new Point(0, 0);

            // Backslashes are swapped for the platform separator so the same relative image paths
            // also resolve where the separator is '/'.
            manLogo1.Image = new Bitmap((Application.StartupPath + "\\zxrddata\\img\\670001.jpg").Replace('\\', System.IO.Path.DirectorySeparatorChar));
            picUser.Image = new Bitmap((Application.StartupPath + "\\zxrddata\\img\\680000.jpg").Replace('\\', System.IO.Path.DirectorySeparatorChar));

            btnCtrlCard.Text = "";
            btnCtrlCard.Image = new Bitmap((Application.StartupPath + "\\zxrddata\\img\\680001.jpg").Replace('\\', System.IO.Path.DirectorySeparatorChar));
            btnHelp.Text = "";
            btnHelp.Image = new Bitmap((Application.StartupPath + "\\zxrddata\\img\\680003.jpg").Replace('\\', System.IO.Path.DirectorySeparatorChar));
            btnHideTop.Text = "";
            btnHideTop.Image = new Bitmap((Application.StartupPath + "\\zxrddata\\img\\680004.jpg").Replace('\\', System.IO.Path.DirectorySeparatorChar));
            btnShowQues.Text = "";
            btnShowQues.Image = new Bitmap((Application.StartupPath + "\\zxrddata\\img\\680002.jpg").Replace('\\', System.IO.Path.DirectorySeparatorChar));

            // The question window is shown only after the strip is set up, and the countdown
            // starts with it.
            objFrmOper.Show();
            timer1.Enabled = true;

            // Matches ShowMainTop's expanded height of 40.
            this.Height = 40;
        }

        /// <summary>
        /// Yes/No/Cancel prompt whose wording depends on whether the paper was already submitted;
        /// Cancel falls through every branch and does nothing.
        /// </summary>
        private void btnClose_Click(object sender, System.EventArgs e)
        {
            string tmpTiShi = "";

            if (CommonData.isJiaoJuan)
            {
                tmpTiShi = "已经交过卷，还要再次交卷吗？\r\n再次交卷显示的成绩不记入最高分。\r\n\r\n是-再次评分\r\n否-退出系统\r\n取消-什么也不做";
            }
            else
            {
                tmpTiShi = "您要交卷评分吗？\r\n\r\n是-交卷评分\r\n否-退出系统\r\n取消-什么也不做";
            }

            //退出系统
            System.Windows.Forms.DialogResult result = MessageBox.Show(tmpTiShi, "交卷提示，请仔细阅读", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);

            if (result == DialogResult.Yes && !CommonData.isJiaoJuan)//主动交卷
            {
                objFrmOper.Visible = false;

                int oriQuesExits = 0;
                // Counts unanswered questions (uState 0) among the first quesCount entries, e.g. 3
                // of 10 gives the prompt "当前部分还有3题未作答…".
                for (int i = 0; i < CommonData.quesCount; i++)
                {
                    if (CommonData.curPaperList[i].uState == 0)
                        oriQuesExits += 1;
                }
                CommonData.tmpString = "当前部分还有" + oriQuesExits + "题未作答，退出后不能再次进行作答，确认结束该部分？";
                // The dialog reads its prompt from tmpString and writes "askqueryokexits" back
                // into it when the user confirms.
                FrmBasicCardQues frmOther = new FrmBasicCardQues(1,1);
                frmOther.ShowDialog();
                if (CommonData.tmpString == "askqueryokexits")
                {
                    this.JiaoJuan();
                }
            }
            else if (result == DialogResult.Yes)//已交卷，再次交卷评分
            {
                this.JiaoJuan();
            }
            else if (result == DialogResult.No)//交卷或随意退出
            {
                // External programs are closed and the user path is deleted before the cover form
                // is shown and the exam forms are closed.
                CloseExe();
                new InitializationManager().delUserPath();
                objFrmCover.Show();
                objFrmChoice.Close();
                objFrmOper.Close();
                this.Close();
            }
        }

        private void btnHideTop_Click(object sender, EventArgs e)
        {
            HideMainTop();
        }

        /// <summary>
        /// Toggles the question window; a minimized window counts as hidden, so it is restored
        /// rather than hidden.
        /// </summary>
        private void btnShowQues_Click(object sender, EventArgs e)
        {
            //如果为最小化状态或用户将其隐藏，都激活出来
            if (objFrmOper.Visible == false || objFrmOper.WindowState == FormWindowState.Minimized)
            {
                objFrmOper.Visible = true;
                objFrmOper.WindowState = FormWindowState.Normal;
            }
            else//反之则隐藏
            {
                objFrmOper.Visible = false;
            }
        }

        private void btnCtrlCard_Click(object sender, EventArgs e)
        {
            // The question window stays hidden while the answer card dialog is open and is
            // restored to normal size afterwards.
            objFrmOper.Visible = false;
            //查看答题卡
            FrmBasicCardQues frmCard = new FrmBasicCardQues(1, 0);
            frmCard.ShowDialog();

            objFrmOper.Visible = true;
            objFrmOper.WindowState = FormWindowState.Normal;
        }

        private void btnHelp_Click(object sender, EventArgs e)
        {
            string tmpString;
            tmpString = "没什么好说的，按钮不多，随便点点就明白了。";

            try
            {
                // The help page path is built from the subject code; a missing file or any
                // exception falls back to the plain message box.
                string tmpFilePath = ConfigFile.getFullPathByClass(CommonData.kmdm) + "\\help\\HELP_NCRE.htm";

                if (System.IO.File.Exists(tmpFilePath))
                {
                    System.Diagnostics.Process.Start(tmpFilePath);
                }
                else
                {
                    MessageBox.Show(tmpString, "使用帮助");
                }
            }
            catch
            {
                MessageBox.Show(tmpString, "使用帮助");
            }
        }

        /// <summary>
        /// Shrinks the strip to 4 px; the MouseMove handlers below restore it whenever the pointer
        /// passes over what remains.
        /// </summary>
        private void HideMainTop()
        {
            this.Height = 4;
        }

        private void ShowMainTop()
        {
            this.Height = 40;
        }

        private void splitContainerLeft_Panel1_MouseMove(Object sender, MouseEventArgs e)
        {
            ShowMainTop();
        }

        private void splitContainerLeft_Panel2_MouseMove(Object sender, MouseEventArgs e)
        {
            ShowMainTop();
        }

        private void splitContainerMain_Panel2_MouseMove(Object sender, MouseEventArgs e)
        {
            ShowMainTop();
        }

        private void lblCaption_MouseMove(Object sender, MouseEventArgs e)
        {
            ShowMainTop();
        }

        private void lblStuName_MouseMove(Object sender, MouseEventArgs e)
        {
            ShowMainTop();
        }

        private void lblStuKsNo_MouseMove(Object sender, MouseEventArgs e)
        {
            ShowMainTop();
        }

        private void CloseExe()
        {
            new FileSystemOperation().CloseExeForPing();
        }

        public void JiaoJuan()
        {
            // The timer is stopped first so no countdown tick can start a second submission while
            // this one runs.
            timer1.Enabled = false;

            CloseExe();

            btnHideTop.Focus();

            // Disabling the submit button blocks re-entry until review mode is set up.
            btnClose.Enabled = false;
            timer1.Enabled = false;

            //显示交卷考生信息窗口
            this.Visible = false;
            // The strip is hidden while FrmPing runs; FrmPing sets tmpString to "backques" when
            // the user chooses to review answers.
            FrmPing frmOriQues = new FrmPing(this,objFrmCover);
            frmOriQues.ShowDialog();

            //退出本次考试：评分窗口关闭后才能关闭各考试窗口（Mono不关闭正被对话框禁用的窗口）
            if (CommonData.tmpString != "backques")
            {
                objFrmChoice.Close();
                Close();
                return;
            }

            //交卷解析
            CommonData.isJieXi = true;
            CommonData.isJiaoJuan = true;

            objFrmChoice.LoadCardAndQuesInThisFrm();

            objFrmChoice.showCurQues(CommonData.curQuesId);

            objFrmOper.SetPrintBtnAndExamData();


            timer1.Enabled = false;
            // The labels are reused to show scores, e.g. 87.5 displays as "87.5" and 90 as "90"
            // under "0.##".
            lblStuKsNo.Text = "成绩：" + CommonData.curExamination.eLastScore.ToString("0.##");
            lblCurTimer.Text = CommonData.firstScore.ToString("0.##");

            btnClose.Enabled = true;
            objFrmOper.Visible = true;
            objFrmOper.WindowState = FormWindowState.Normal;
        }

        //倒计时 
        private void timer1_Tick(object sender, EventArgs e)
        {
            // The post-decrement shows the current value and then counts down, so a value of 301
            // is displayed and becomes 300, which triggers the five-minute warning.
            lblCurTimer.Text = StringOper.SecToMinSec(CommonData.remainingTime--,0);//计时
            if (CommonData.remainingTime == 300)
            {
                MessageBox.Show("答题时间还剩余5分钟。\r\n请注意先保存好您的文件！", "时间提醒");
            }
            // In the moni exam type, reaching zero starts no submission here.
            if (CommonData.remainingTime == 0 && CommonData.examType != Models.examType.moni)
            {
                // The timer is disabled before the blocking message box, so no further ticks
                // arrive while it is open.
                timer1.Enabled = false;
                MessageBox.Show("答题时间已到，将要交卷。\r\n请注意先保存好您的文件，关闭文件后，再点确定！");

                timer1.Enabled = false;
                CommonData.remainingTime = 10;
                this.JiaoJuan();
            }
        }

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Only managed components are released on explicit disposal; base.Dispose always runs.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要使用代码编辑器修改
        /// 此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.btnShowQues = new System.Windows.Forms.Button();
            this.btnHideTop = new System.Windows.Forms.Button();
            this.btnHelp = new System.Windows.Forms.Button();
            this.picUser = new System.Windows.Forms.PictureBox();
            this.btnCtrlCard = new System.Windows.Forms.Button();
            this.lblStuKsNo = new System.Windows.Forms.Label();
            this.manLogo1 = new System.Windows.Forms.PictureBox();
            this.lblCaption = new System.Windows.Forms.Label();
            this.lblStuName = new System.Windows.Forms.Label();
            this.btnClose = new System.Windows.Forms.Button();
            this.lblCurTimer = new System.Windows.Forms.Label();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.splitContainerMain = new System.Windows.Forms.SplitContainer();
            this.splitContainerLeft = new System.Windows.Forms.SplitContainer();
            ((System.ComponentModel.ISupportInitialize)(this.picUser)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.manLogo1)).BeginInit();
            this.splitContainerMain.Panel1.SuspendLayout();
            this.splitContainerMain.Panel2.SuspendLayout();
            this.splitContainerMain.SuspendLayout();
            this.splitContainerLeft.Panel1.SuspendLayout();
            this.splitContainerLeft.Panel2.SuspendLayout();
            this.splitContainerLeft.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnShowQues
            // 
            this.btnShowQues.BackColor = System.Drawing.Color.SteelBlue;
            this.btnShowQues.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnShowQues.FlatAppearance.BorderSize = 0;
            this.btnShowQues.FlatAppearance.MouseOverBackColor = System.Drawing.Color.White;
            this.btnShowQues.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnShowQues.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnShowQues.ForeColor = System.Drawing.Color.White;
            this.btnShowQues.Location = new System.Drawing.Point(62, 4);
            this.btnShowQues.Name = "btnShowQues";
            this.btnShowQues.Size = new System.Drawing.Size(40, 40);
            this.btnShowQues.TabIndex = 59;
            this.btnShowQues.Text = "题";
            this.btnShowQues.UseVisualStyleBackColor = false;
            this.btnShowQues.Click += new System.EventHandler(this.btnShowQues_Click);
            // 
            // btnHideTop
            // 
            this.btnHideTop.BackColor = System.Drawing.Color.SteelBlue;
            this.btnHideTop.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnHideTop.FlatAppearance.BorderSize = 0;
            this.btnHideTop.FlatAppearance.MouseOverBackColor = System.Drawing.Color.White;
            this.btnHideTop.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnHideTop.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnHideTop.ForeColor = System.Drawing.Color.White;
            this.btnHideTop.Location = new System.Drawing.Point(18, 4);
            this.btnHideTop.Name = "btnHideTop";
            this.btnHideTop.Size = new System.Drawing.Size(40, 41);
            this.btnHideTop.TabIndex = 58;
            this.btnHideTop.Text = "隐";
            this.btnHideTop.UseVisualStyleBackColor = false;
            this.btnHideTop.Click += new System.EventHandler(this.btnHideTop_Click);
            // 
            // btnHelp
            // 
            this.btnHelp.BackColor = System.Drawing.Color.SteelBlue;
            this.btnHelp.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnHelp.FlatAppearance.BorderSize = 0;
            this.btnHelp.FlatAppearance.MouseOverBackColor = System.Drawing.Color.White;
            this.btnHelp.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnHelp.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnHelp.ForeColor = System.Drawing.Color.White;
            this.btnHelp.Location = new System.Drawing.Point(150, 4);
            this.btnHelp.Name = "btnHelp";
            this.btnHelp.Size = new System.Drawing.Size(40, 40);
            this.btnHelp.TabIndex = 57;
            this.btnHelp.Text = "助";
            this.btnHelp.UseVisualStyleBackColor = false;
            this.btnHelp.Click += new System.EventHandler(this.btnHelp_Click);
            // 
            // picUser
            // 
            this.picUser.Location = new System.Drawing.Point(460, 4);
            this.picUser.Name = "picUser";
            this.picUser.Size = new System.Drawing.Size(32, 32);
            this.picUser.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.picUser.TabIndex = 56;
            this.picUser.TabStop = false;
            // 
            // btnCtrlCard
            // 
            this.btnCtrlCard.BackColor = System.Drawing.Color.SteelBlue;
            this.btnCtrlCard.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnCtrlCard.FlatAppearance.BorderSize = 0;
            this.btnCtrlCard.FlatAppearance.MouseOverBackColor = System.Drawing.Color.White;
            this.btnCtrlCard.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnCtrlCard.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnCtrlCard.ForeColor = System.Drawing.Color.White;
            this.btnCtrlCard.Location = new System.Drawing.Point(106, 4);
            this.btnCtrlCard.Name = "btnCtrlCard";
            this.btnCtrlCard.Size = new System.Drawing.Size(40, 41);
            this.btnCtrlCard.TabIndex = 53;
            this.btnCtrlCard.Text = "卡";
            this.btnCtrlCard.UseVisualStyleBackColor = false;
            this.btnCtrlCard.Click += new System.EventHandler(this.btnCtrlCard_Click);
            // 
            // lblStuKsNo
            // 
            this.lblStuKsNo.AutoSize = true;
            this.lblStuKsNo.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblStuKsNo.ForeColor = System.Drawing.Color.White;
            this.lblStuKsNo.Location = new System.Drawing.Point(609, 13);
            this.lblStuKsNo.Name = "lblStuKsNo";
            this.lblStuKsNo.Size = new System.Drawing.Size(105, 14);
            this.lblStuKsNo.TabIndex = 52;
            this.lblStuKsNo.Text = "考号：89945166";
            this.lblStuKsNo.MouseMove += new System.Windows.Forms.MouseEventHandler(this.lblStuKsNo_MouseMove);
            // 
            // manLogo1
            // 
            this.manLogo1.Location = new System.Drawing.Point(7, 4);
            this.manLogo1.Name = "manLogo1";
            this.manLogo1.Size = new System.Drawing.Size(75, 32);
            this.manLogo1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.manLogo1.TabIndex = 54;
            this.manLogo1.TabStop = false;
            // 
            // lblCaption
            // 
            this.lblCaption.AutoSize = true;
            this.lblCaption.BackColor = System.Drawing.Color.Transparent;
            this.lblCaption.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblCaption.ForeColor = System.Drawing.Color.White;
            this.lblCaption.Location = new System.Drawing.Point(88, 13);
            this.lblCaption.Name = "lblCaption";
            this.lblCaption.Size = new System.Drawing.Size(126, 14);
            this.lblCaption.TabIndex = 55;
            this.lblCaption.Text = "二级C语言程序设计";
            this.lblCaption.MouseMove += new System.Windows.Forms.MouseEventHandler(this.lblCaption_MouseMove);
            // 
            // lblStuName
            // 
            this.lblStuName.AutoSize = true;
            this.lblStuName.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblStuName.ForeColor = System.Drawing.Color.White;
            this.lblStuName.Location = new System.Drawing.Point(498, 13);
            this.lblStuName.Name = "lblStuName";
            this.lblStuName.Size = new System.Drawing.Size(105, 14);
            this.lblStuName.TabIndex = 51;
            this.lblStuName.Text = "姓名：示例考生";
            this.lblStuName.MouseMove += new System.Windows.Forms.MouseEventHandler(this.lblStuName_MouseMove);
            // 
            // btnClose
            // 
            this.btnClose.BackColor = System.Drawing.Color.Red;
            this.btnClose.FlatAppearance.BorderSize = 0;
            this.btnClose.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnClose.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnClose.ForeColor = System.Drawing.Color.White;
            this.btnClose.Location = new System.Drawing.Point(3, 3);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(74, 35);
            this.btnClose.TabIndex = 45;
            this.btnClose.Text = "交卷";
            this.btnClose.UseVisualStyleBackColor = false;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // lblCurTimer
            // 
            this.lblCurTimer.AutoSize = true;
            this.lblCurTimer.Font = new System.Drawing.Font("黑体", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblCurTimer.ForeColor = System.Drawing.Color.White;
            this.lblCurTimer.Location = new System.Drawing.Point(196, 14);
            this.lblCurTimer.Name = "lblCurTimer";
            this.lblCurTimer.Size = new System.Drawing.Size(70, 21);
            this.lblCurTimer.TabIndex = 5;
            this.lblCurTimer.Text = "60:00";
            // 
            // timer1
            // 
            this.timer1.Interval = 1000;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // splitContainerMain
            // 
            this.splitContainerMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainerMain.FixedPanel = System.Windows.Forms.FixedPanel.Panel2;
            this.splitContainerMain.IsSplitterFixed = true;
            this.splitContainerMain.Location = new System.Drawing.Point(0, 0);
            this.splitContainerMain.Name = "splitContainerMain";
            // 
            // splitContainerMain.Panel1
            // 
            this.splitContainerMain.Panel1.Controls.Add(this.splitContainerLeft);
            // 
            // splitContainerMain.Panel2
            // 
            this.splitContainerMain.Panel2.Controls.Add(this.btnClose);
            this.splitContainerMain.Panel2.MouseMove += new System.Windows.Forms.MouseEventHandler(this.splitContainerMain_Panel2_MouseMove);
            this.splitContainerMain.Size = new System.Drawing.Size(1270, 40);
            this.splitContainerMain.SplitterDistance = 1148;
            this.splitContainerMain.TabIndex = 61;
            // 
            // splitContainerLeft
            // 
            this.splitContainerLeft.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainerLeft.FixedPanel = System.Windows.Forms.FixedPanel.Panel2;
            this.splitContainerLeft.IsSplitterFixed = true;
            this.splitContainerLeft.Location = new System.Drawing.Point(0, 0);
            this.splitContainerLeft.Name = "splitContainerLeft";
            // 
            // splitContainerLeft.Panel1
            // 
            this.splitContainerLeft.Panel1.Controls.Add(this.lblCaption);
            this.splitContainerLeft.Panel1.Controls.Add(this.picUser);
            this.splitContainerLeft.Panel1.Controls.Add(this.lblStuName);
            this.splitContainerLeft.Panel1.Controls.Add(this.lblStuKsNo);
            this.splitContainerLeft.Panel1.Controls.Add(this.manLogo1);
            this.splitContainerLeft.Panel1.MouseMove += new System.Windows.Forms.MouseEventHandler(this.splitContainerLeft_Panel1_MouseMove);
            // 
            // splitContainerLeft.Panel2
            // 
            this.splitContainerLeft.Panel2.Controls.Add(this.btnCtrlCard);
            this.splitContainerLeft.Panel2.Controls.Add(this.btnShowQues);
            this.splitContainerLeft.Panel2.Controls.Add(this.lblCurTimer);
            this.splitContainerLeft.Panel2.Controls.Add(this.btnHelp);
            this.splitContainerLeft.Panel2.Controls.Add(this.btnHideTop);
            this.splitContainerLeft.Panel2.MouseMove += new System.Windows.Forms.MouseEventHandler(this.splitContainerLeft_Panel2_MouseMove);
            this.splitContainerLeft.Size = new System.Drawing.Size(1148, 40);
            this.splitContainerLeft.SplitterDistance = 717;
            this.splitContainerLeft.TabIndex = 0;
            // 
            // FrmMNCREMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.SteelBlue;
            this.ClientSize = new System.Drawing.Size(1270, 40);
            this.Controls.Add(this.splitContainerMain);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "FrmMNCREMain";
            this.Text = "全国计算机等级考试";
            this.TopMost = true;
            ((System.ComponentModel.ISupportInitialize)(this.picUser)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.manLogo1)).EndInit();
            this.splitContainerMain.Panel1.ResumeLayout(false);
            this.splitContainerMain.Panel2.ResumeLayout(false);
            this.splitContainerMain.ResumeLayout(false);
            this.splitContainerLeft.Panel1.ResumeLayout(false);
            this.splitContainerLeft.Panel1.PerformLayout();
            this.splitContainerLeft.Panel2.ResumeLayout(false);
            this.splitContainerLeft.Panel2.PerformLayout();
            this.splitContainerLeft.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion
    }
}
