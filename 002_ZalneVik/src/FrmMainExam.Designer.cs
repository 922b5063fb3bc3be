namespace ZalneVik
{
    partial class FrmMainExam
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.panTop = new System.Windows.Forms.Panel();
            this.manLogo1 = new System.Windows.Forms.PictureBox();
            this.lblCaption = new System.Windows.Forms.Label();
            this.btnClose = new System.Windows.Forms.Button();
            this.lblMove = new System.Windows.Forms.Label();
            this.panTmCur = new System.Windows.Forms.Panel();
            this.lblTmScore = new System.Windows.Forms.Label();
            this.lblTmCount = new System.Windows.Forms.Label();
            this.lblTmAlready = new System.Windows.Forms.Label();
            this.lblTmCurNo = new System.Windows.Forms.Label();
            this.lblCurTimer = new System.Windows.Forms.Label();
            this.panStudent = new System.Windows.Forms.Panel();
            this.lblStuKsNo = new System.Windows.Forms.Label();
            this.lblStuStartTime = new System.Windows.Forms.Label();
            this.lblStuPCName = new System.Windows.Forms.Label();
            this.lblStuIP = new System.Windows.Forms.Label();
            this.lblStuName = new System.Windows.Forms.Label();
            this.panControlBtn = new System.Windows.Forms.Panel();
            this.btnCtrlPreFace = new System.Windows.Forms.Button();
            this.btnCtrlCard = new System.Windows.Forms.Button();
            this.btnCtrlNext = new System.Windows.Forms.Button();
            this.btnCtrlPrevious = new System.Windows.Forms.Button();
            this.btnCtrlWeiDa = new System.Windows.Forms.Button();
            this.btnCtrlAll = new System.Windows.Forms.Button();
            this.btnCtrlAnswer = new System.Windows.Forms.Button();
            this.btnCtrlSelect = new System.Windows.Forms.Button();
            this.btnCtrlFirst = new System.Windows.Forms.Button();
            this.btnCtrlSign = new System.Windows.Forms.Button();
            this.btnCtrlLast = new System.Windows.Forms.Button();
            this.btnCtrlCalculator = new System.Windows.Forms.Button();
            this.btnCtrlClose = new System.Windows.Forms.Button();
            this.btnCtrlJiaoJuan = new System.Windows.Forms.Button();
            this.panFrmSelectQues = new System.Windows.Forms.Panel();
            this.flowPanQuestion = new System.Windows.Forms.FlowLayoutPanel();
            this.btnBigList = new System.Windows.Forms.Label();
            this.btnHerList = new System.Windows.Forms.Label();
            this.flowMainPanel = new System.Windows.Forms.FlowLayoutPanel();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.panHide = new System.Windows.Forms.Panel();
            this.lblCurqNo = new System.Windows.Forms.Label();
            this.btnChoiceSelceted = new System.Windows.Forms.Button();
            this.btnChoiceNormal = new System.Windows.Forms.Button();
            this.btnMainStart = new System.Windows.Forms.Button();
            this.rTextQuestion = new System.Windows.Forms.RichTextBox();
            this.panJiaoBtn = new System.Windows.Forms.Panel();
            this.btnCtrlCheck = new System.Windows.Forms.Button();
            this.btnSingleStart = new System.Windows.Forms.Button();
            this.lblSubject = new System.Windows.Forms.Label();
            this.panAnswerChoices = new System.Windows.Forms.Panel();
            this.btnChoiceD = new System.Windows.Forms.Button();
            this.btnChoiceC = new System.Windows.Forms.Button();
            this.btnChoiceB = new System.Windows.Forms.Button();
            this.btnChoiceA = new System.Windows.Forms.Button();
            this.lblBigCaption = new System.Windows.Forms.Label();
            this.rTextPreface = new System.Windows.Forms.RichTextBox();
            this.lblTmp1 = new System.Windows.Forms.Label();
            this.lblTmp2 = new System.Windows.Forms.Label();
            this.panAnswerFill = new System.Windows.Forms.FlowLayoutPanel();
            this.panTop.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.manLogo1)).BeginInit();
            this.panTmCur.SuspendLayout();
            this.panStudent.SuspendLayout();
            this.panControlBtn.SuspendLayout();
            this.panFrmSelectQues.SuspendLayout();
            this.flowPanQuestion.SuspendLayout();
            this.panHide.SuspendLayout();
            this.panJiaoBtn.SuspendLayout();
            this.panAnswerChoices.SuspendLayout();
            this.SuspendLayout();
            // 
            // panTop
            // 
            this.panTop.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.panTop.Controls.Add(this.manLogo1);
            this.panTop.Controls.Add(this.lblCaption);
            this.panTop.Controls.Add(this.btnClose);
            this.panTop.Controls.Add(this.lblMove);
            this.panTop.Location = new System.Drawing.Point(0, 0);
            this.panTop.Name = "panTop";
            this.panTop.Size = new System.Drawing.Size(874, 49);
            this.panTop.TabIndex = 0;
            // 
            // manLogo1
            // 
            this.manLogo1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.manLogo1.Location = new System.Drawing.Point(91, 3);
            this.manLogo1.Name = "manLogo1";
            this.manLogo1.Size = new System.Drawing.Size(20, 20);
            this.manLogo1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.manLogo1.TabIndex = 46;
            this.manLogo1.TabStop = false;
            // 
            // lblCaption
            // 
            this.lblCaption.AutoSize = true;
            this.lblCaption.BackColor = System.Drawing.Color.Transparent;
            this.lblCaption.ForeColor = System.Drawing.Color.White;
            this.lblCaption.Location = new System.Drawing.Point(294, 6);
            this.lblCaption.Name = "lblCaption";
            this.lblCaption.Size = new System.Drawing.Size(149, 12);
            this.lblCaption.TabIndex = 45;
            this.lblCaption.Text = "示例科技考试系统  df df ";
            this.lblCaption.MouseDown += new System.Windows.Forms.MouseEventHandler(this.lblCaption_MouseDown);
            this.lblCaption.MouseMove += new System.Windows.Forms.MouseEventHandler(this.lblCaption_MouseMove);
            // 
            // btnClose
            // 
            this.btnClose.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(117)))), ((int)(((byte)(159)))), ((int)(((byte)(197)))));
            this.btnClose.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnClose.FlatAppearance.BorderSize = 0;
            this.btnClose.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnClose.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnClose.Location = new System.Drawing.Point(548, 0);
            this.btnClose.Margin = new System.Windows.Forms.Padding(0);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(15, 15);
            this.btnClose.TabIndex = 44;
            this.btnClose.Text = "×";
            this.btnClose.UseVisualStyleBackColor = false;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // lblMove
            // 
            this.lblMove.BackColor = System.Drawing.Color.Transparent;
            this.lblMove.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblMove.Location = new System.Drawing.Point(0, 0);
            this.lblMove.Name = "lblMove";
            this.lblMove.Size = new System.Drawing.Size(874, 29);
            this.lblMove.TabIndex = 40;
            this.lblMove.MouseDown += new System.Windows.Forms.MouseEventHandler(this.lblMove_MouseDown);
            this.lblMove.MouseMove += new System.Windows.Forms.MouseEventHandler(this.lblMove_MouseMove);
            // 
            // panTmCur
            // 
            this.panTmCur.BackColor = System.Drawing.Color.Transparent;
            this.panTmCur.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.panTmCur.Controls.Add(this.lblTmScore);
            this.panTmCur.Controls.Add(this.lblTmCount);
            this.panTmCur.Controls.Add(this.lblTmAlready);
            this.panTmCur.Controls.Add(this.lblTmCurNo);
            this.panTmCur.Controls.Add(this.lblCurTimer);
            this.panTmCur.Location = new System.Drawing.Point(12, 206);
            this.panTmCur.Name = "panTmCur";
            this.panTmCur.Size = new System.Drawing.Size(238, 52);
            this.panTmCur.TabIndex = 43;
            this.panTmCur.MouseDown += new System.Windows.Forms.MouseEventHandler(this.panTmCur_MouseDown);
            this.panTmCur.MouseMove += new System.Windows.Forms.MouseEventHandler(this.panTmCur_MouseMove);
            // 
            // lblTmScore
            // 
            this.lblTmScore.AutoSize = true;
            this.lblTmScore.Location = new System.Drawing.Point(0, 37);
            this.lblTmScore.Name = "lblTmScore";
            this.lblTmScore.Size = new System.Drawing.Size(53, 12);
            this.lblTmScore.TabIndex = 9;
            this.lblTmScore.Text = "成绩：90";
            // 
            // lblTmCount
            // 
            this.lblTmCount.AutoSize = true;
            this.lblTmCount.Location = new System.Drawing.Point(76, 37);
            this.lblTmCount.Name = "lblTmCount";
            this.lblTmCount.Size = new System.Drawing.Size(53, 12);
            this.lblTmCount.TabIndex = 8;
            this.lblTmCount.Text = "总题：22";
            // 
            // lblTmAlready
            // 
            this.lblTmAlready.AutoSize = true;
            this.lblTmAlready.Location = new System.Drawing.Point(76, 20);
            this.lblTmAlready.Name = "lblTmAlready";
            this.lblTmAlready.Size = new System.Drawing.Size(53, 12);
            this.lblTmAlready.TabIndex = 7;
            this.lblTmAlready.Text = "已答：12";
            // 
            // lblTmCurNo
            // 
            this.lblTmCurNo.AutoSize = true;
            this.lblTmCurNo.Location = new System.Drawing.Point(100, 0);
            this.lblTmCurNo.Name = "lblTmCurNo";
            this.lblTmCurNo.Size = new System.Drawing.Size(47, 12);
            this.lblTmCurNo.TabIndex = 6;
            this.lblTmCurNo.Text = "当前：6";
            // 
            // lblCurTimer
            // 
            this.lblCurTimer.AutoSize = true;
            this.lblCurTimer.Font = new System.Drawing.Font("黑体", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblCurTimer.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(192)))), ((int)(((byte)(192)))));
            this.lblCurTimer.Location = new System.Drawing.Point(0, 12);
            this.lblCurTimer.Name = "lblCurTimer";
            this.lblCurTimer.Size = new System.Drawing.Size(70, 21);
            this.lblCurTimer.TabIndex = 5;
            this.lblCurTimer.Text = "60:00";
            // 
            // panStudent
            // 
            this.panStudent.BackColor = System.Drawing.Color.Transparent;
            this.panStudent.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.panStudent.Controls.Add(this.lblStuKsNo);
            this.panStudent.Controls.Add(this.lblStuStartTime);
            this.panStudent.Controls.Add(this.lblStuPCName);
            this.panStudent.Controls.Add(this.lblStuIP);
            this.panStudent.Controls.Add(this.lblStuName);
            this.panStudent.Location = new System.Drawing.Point(12, 73);
            this.panStudent.Name = "panStudent";
            this.panStudent.Size = new System.Drawing.Size(238, 127);
            this.panStudent.TabIndex = 42;
            // 
            // lblStuKsNo
            // 
            this.lblStuKsNo.AutoSize = true;
            this.lblStuKsNo.Location = new System.Drawing.Point(8, 44);
            this.lblStuKsNo.Name = "lblStuKsNo";
            this.lblStuKsNo.Size = new System.Drawing.Size(89, 12);
            this.lblStuKsNo.TabIndex = 5;
            this.lblStuKsNo.Text = "考号：89945166";
            // 
            // lblStuStartTime
            // 
            this.lblStuStartTime.AutoSize = true;
            this.lblStuStartTime.Location = new System.Drawing.Point(115, 14);
            this.lblStuStartTime.Name = "lblStuStartTime";
            this.lblStuStartTime.Size = new System.Drawing.Size(113, 12);
            this.lblStuStartTime.TabIndex = 4;
            this.lblStuStartTime.Text = "开考时间：15:34:22";
            // 
            // lblStuPCName
            // 
            this.lblStuPCName.AutoSize = true;
            this.lblStuPCName.Location = new System.Drawing.Point(115, 97);
            this.lblStuPCName.Name = "lblStuPCName";
            this.lblStuPCName.Size = new System.Drawing.Size(107, 12);
            this.lblStuPCName.TabIndex = 3;
            this.lblStuPCName.Text = "机器名：示例科技1";
            // 
            // lblStuIP
            // 
            this.lblStuIP.AutoSize = true;
            this.lblStuIP.Location = new System.Drawing.Point(8, 97);
            this.lblStuIP.Name = "lblStuIP";
            this.lblStuIP.Size = new System.Drawing.Size(101, 12);
            this.lblStuIP.TabIndex = 1;
            this.lblStuIP.Text = "IP：192.168.1.23";
            // 
            // lblStuName
            // 
            this.lblStuName.AutoSize = true;
            this.lblStuName.Location = new System.Drawing.Point(8, 15);
            this.lblStuName.Name = "lblStuName";
            this.lblStuName.Size = new System.Drawing.Size(89, 12);
            this.lblStuName.TabIndex = 0;
            this.lblStuName.Text = "姓名：示例科技";
            // 
            // panControlBtn
            // 
            this.panControlBtn.BackColor = System.Drawing.Color.Transparent;
            this.panControlBtn.Controls.Add(this.btnCtrlPreFace);
            this.panControlBtn.Controls.Add(this.btnCtrlCard);
            this.panControlBtn.Controls.Add(this.btnCtrlNext);
            this.panControlBtn.Controls.Add(this.btnCtrlPrevious);
            this.panControlBtn.Controls.Add(this.btnCtrlWeiDa);
            this.panControlBtn.Controls.Add(this.btnCtrlAll);
            this.panControlBtn.Controls.Add(this.btnCtrlAnswer);
            this.panControlBtn.Controls.Add(this.btnCtrlSelect);
            this.panControlBtn.Controls.Add(this.btnCtrlFirst);
            this.panControlBtn.Controls.Add(this.btnCtrlSign);
            this.panControlBtn.Controls.Add(this.btnCtrlLast);
            this.panControlBtn.Controls.Add(this.btnCtrlCalculator);
            this.panControlBtn.Location = new System.Drawing.Point(16, 459);
            this.panControlBtn.Name = "panControlBtn";
            this.panControlBtn.Size = new System.Drawing.Size(599, 147);
            this.panControlBtn.TabIndex = 50;
            // 
            // btnCtrlPreFace
            // 
            this.btnCtrlPreFace.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.btnCtrlPreFace.FlatAppearance.BorderSize = 0;
            this.btnCtrlPreFace.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnCtrlPreFace.Location = new System.Drawing.Point(369, 100);
            this.btnCtrlPreFace.Name = "btnCtrlPreFace";
            this.btnCtrlPreFace.Size = new System.Drawing.Size(84, 32);
            this.btnCtrlPreFace.TabIndex = 13;
            this.btnCtrlPreFace.Text = "显示序言";
            this.btnCtrlPreFace.UseVisualStyleBackColor = false;
            this.btnCtrlPreFace.Visible = false;
            this.btnCtrlPreFace.Click += new System.EventHandler(this.btnCtrlPreFace_Click);
            // 
            // btnCtrlCard
            // 
            this.btnCtrlCard.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.btnCtrlCard.FlatAppearance.BorderSize = 0;
            this.btnCtrlCard.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnCtrlCard.Location = new System.Drawing.Point(491, 55);
            this.btnCtrlCard.Name = "btnCtrlCard";
            this.btnCtrlCard.Size = new System.Drawing.Size(84, 32);
            this.btnCtrlCard.TabIndex = 12;
            this.btnCtrlCard.Text = "答题卡";
            this.btnCtrlCard.UseVisualStyleBackColor = false;
            this.btnCtrlCard.Visible = false;
            this.btnCtrlCard.Click += new System.EventHandler(this.btnCtrlCard_Click);
            // 
            // btnCtrlNext
            // 
            this.btnCtrlNext.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.btnCtrlNext.FlatAppearance.BorderSize = 0;
            this.btnCtrlNext.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnCtrlNext.Location = new System.Drawing.Point(98, 6);
            this.btnCtrlNext.Name = "btnCtrlNext";
            this.btnCtrlNext.Size = new System.Drawing.Size(84, 32);
            this.btnCtrlNext.TabIndex = 5;
            this.btnCtrlNext.Text = "下一题(&N)";
            this.btnCtrlNext.UseVisualStyleBackColor = false;
            this.btnCtrlNext.Click += new System.EventHandler(this.btnCtrlNext_Click);
            // 
            // btnCtrlPrevious
            // 
            this.btnCtrlPrevious.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.btnCtrlPrevious.FlatAppearance.BorderSize = 0;
            this.btnCtrlPrevious.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnCtrlPrevious.Location = new System.Drawing.Point(98, 55);
            this.btnCtrlPrevious.Name = "btnCtrlPrevious";
            this.btnCtrlPrevious.Size = new System.Drawing.Size(84, 32);
            this.btnCtrlPrevious.TabIndex = 0;
            this.btnCtrlPrevious.Text = "上一题(&Z)";
            this.btnCtrlPrevious.UseVisualStyleBackColor = false;
            this.btnCtrlPrevious.Click += new System.EventHandler(this.btnCtrlPrevious_Click);
            // 
            // btnCtrlWeiDa
            // 
            this.btnCtrlWeiDa.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.btnCtrlWeiDa.FlatAppearance.BorderSize = 0;
            this.btnCtrlWeiDa.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnCtrlWeiDa.Location = new System.Drawing.Point(454, 6);
            this.btnCtrlWeiDa.Name = "btnCtrlWeiDa";
            this.btnCtrlWeiDa.Size = new System.Drawing.Size(84, 32);
            this.btnCtrlWeiDa.TabIndex = 11;
            this.btnCtrlWeiDa.Text = "未答题";
            this.btnCtrlWeiDa.UseVisualStyleBackColor = false;
            this.btnCtrlWeiDa.Visible = false;
            this.btnCtrlWeiDa.Click += new System.EventHandler(this.btnCtrlWeiDa_Click);
            // 
            // btnCtrlAll
            // 
            this.btnCtrlAll.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.btnCtrlAll.FlatAppearance.BorderSize = 0;
            this.btnCtrlAll.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnCtrlAll.Location = new System.Drawing.Point(387, 55);
            this.btnCtrlAll.Name = "btnCtrlAll";
            this.btnCtrlAll.Size = new System.Drawing.Size(84, 32);
            this.btnCtrlAll.TabIndex = 10;
            this.btnCtrlAll.Text = "显示全部";
            this.btnCtrlAll.UseVisualStyleBackColor = false;
            this.btnCtrlAll.Visible = false;
            this.btnCtrlAll.Click += new System.EventHandler(this.btnCtrlAll_Click);
            // 
            // btnCtrlAnswer
            // 
            this.btnCtrlAnswer.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.btnCtrlAnswer.FlatAppearance.BorderSize = 0;
            this.btnCtrlAnswer.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnCtrlAnswer.Location = new System.Drawing.Point(297, 55);
            this.btnCtrlAnswer.Name = "btnCtrlAnswer";
            this.btnCtrlAnswer.Size = new System.Drawing.Size(84, 32);
            this.btnCtrlAnswer.TabIndex = 9;
            this.btnCtrlAnswer.Text = "查看答案";
            this.btnCtrlAnswer.UseVisualStyleBackColor = false;
            this.btnCtrlAnswer.Visible = false;
            this.btnCtrlAnswer.Click += new System.EventHandler(this.btnCtrlAnswer_Click);
            // 
            // btnCtrlSelect
            // 
            this.btnCtrlSelect.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.btnCtrlSelect.FlatAppearance.BorderSize = 0;
            this.btnCtrlSelect.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnCtrlSelect.Location = new System.Drawing.Point(194, 55);
            this.btnCtrlSelect.Name = "btnCtrlSelect";
            this.btnCtrlSelect.Size = new System.Drawing.Size(84, 32);
            this.btnCtrlSelect.TabIndex = 8;
            this.btnCtrlSelect.Text = "选题";
            this.btnCtrlSelect.UseVisualStyleBackColor = false;
            this.btnCtrlSelect.Click += new System.EventHandler(this.btnCtrlSelect_Click);
            // 
            // btnCtrlFirst
            // 
            this.btnCtrlFirst.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.btnCtrlFirst.FlatAppearance.BorderSize = 0;
            this.btnCtrlFirst.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnCtrlFirst.Location = new System.Drawing.Point(12, 55);
            this.btnCtrlFirst.Name = "btnCtrlFirst";
            this.btnCtrlFirst.Size = new System.Drawing.Size(82, 32);
            this.btnCtrlFirst.TabIndex = 4;
            this.btnCtrlFirst.Text = "第一题";
            this.btnCtrlFirst.UseVisualStyleBackColor = false;
            this.btnCtrlFirst.Click += new System.EventHandler(this.btnCtrlFirst_Click);
            // 
            // btnCtrlSign
            // 
            this.btnCtrlSign.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.btnCtrlSign.FlatAppearance.BorderSize = 0;
            this.btnCtrlSign.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnCtrlSign.Location = new System.Drawing.Point(208, 6);
            this.btnCtrlSign.Name = "btnCtrlSign";
            this.btnCtrlSign.Size = new System.Drawing.Size(102, 32);
            this.btnCtrlSign.TabIndex = 6;
            this.btnCtrlSign.Text = "收藏本题";
            this.btnCtrlSign.UseVisualStyleBackColor = false;
            this.btnCtrlSign.Click += new System.EventHandler(this.btnCtrlSign_Click);
            // 
            // btnCtrlLast
            // 
            this.btnCtrlLast.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.btnCtrlLast.FlatAppearance.BorderSize = 0;
            this.btnCtrlLast.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnCtrlLast.Location = new System.Drawing.Point(11, 6);
            this.btnCtrlLast.Name = "btnCtrlLast";
            this.btnCtrlLast.Size = new System.Drawing.Size(84, 32);
            this.btnCtrlLast.TabIndex = 3;
            this.btnCtrlLast.Text = "最后一题";
            this.btnCtrlLast.UseVisualStyleBackColor = false;
            this.btnCtrlLast.Click += new System.EventHandler(this.btnCtrlLast_Click);
            // 
            // btnCtrlCalculator
            // 
            this.btnCtrlCalculator.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.btnCtrlCalculator.FlatAppearance.BorderSize = 0;
            this.btnCtrlCalculator.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnCtrlCalculator.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnCtrlCalculator.Location = new System.Drawing.Point(329, 6);
            this.btnCtrlCalculator.Name = "btnCtrlCalculator";
            this.btnCtrlCalculator.Size = new System.Drawing.Size(84, 32);
            this.btnCtrlCalculator.TabIndex = 1;
            this.btnCtrlCalculator.Text = "计算器";
            this.btnCtrlCalculator.UseVisualStyleBackColor = false;
            this.btnCtrlCalculator.Click += new System.EventHandler(this.btnCtrlCalculator_Click);
            // 
            // btnCtrlClose
            // 
            this.btnCtrlClose.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.btnCtrlClose.FlatAppearance.BorderSize = 0;
            this.btnCtrlClose.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnCtrlClose.Location = new System.Drawing.Point(77, 12);
            this.btnCtrlClose.Name = "btnCtrlClose";
            this.btnCtrlClose.Size = new System.Drawing.Size(84, 32);
            this.btnCtrlClose.TabIndex = 7;
            this.btnCtrlClose.Text = "关闭";
            this.btnCtrlClose.UseVisualStyleBackColor = false;
            this.btnCtrlClose.Click += new System.EventHandler(this.btnCtrlClose_Click);
            // 
            // btnCtrlJiaoJuan
            // 
            this.btnCtrlJiaoJuan.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.btnCtrlJiaoJuan.FlatAppearance.BorderSize = 0;
            this.btnCtrlJiaoJuan.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnCtrlJiaoJuan.Location = new System.Drawing.Point(3, 12);
            this.btnCtrlJiaoJuan.Name = "btnCtrlJiaoJuan";
            this.btnCtrlJiaoJuan.Size = new System.Drawing.Size(84, 32);
            this.btnCtrlJiaoJuan.TabIndex = 2;
            this.btnCtrlJiaoJuan.Text = "交卷";
            this.btnCtrlJiaoJuan.UseVisualStyleBackColor = false;
            this.btnCtrlJiaoJuan.Click += new System.EventHandler(this.btnCtrlJiaoJuan_Click);
            // 
            // panFrmSelectQues
            // 
            this.panFrmSelectQues.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.panFrmSelectQues.Controls.Add(this.flowPanQuestion);
            this.panFrmSelectQues.Location = new System.Drawing.Point(650, 65);
            this.panFrmSelectQues.Name = "panFrmSelectQues";
            this.panFrmSelectQues.Size = new System.Drawing.Size(267, 135);
            this.panFrmSelectQues.TabIndex = 51;
            // 
            // flowPanQuestion
            // 
            this.flowPanQuestion.AutoScroll = true;
            this.flowPanQuestion.BackColor = System.Drawing.Color.Transparent;
            this.flowPanQuestion.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.flowPanQuestion.Controls.Add(this.btnBigList);
            this.flowPanQuestion.Controls.Add(this.btnHerList);
            this.flowPanQuestion.Location = new System.Drawing.Point(24, 19);
            this.flowPanQuestion.Name = "flowPanQuestion";
            this.flowPanQuestion.Size = new System.Drawing.Size(148, 76);
            this.flowPanQuestion.TabIndex = 50;
            // 
            // btnBigList
            // 
            this.btnBigList.Location = new System.Drawing.Point(3, 0);
            this.btnBigList.Name = "btnBigList";
            this.btnBigList.Size = new System.Drawing.Size(65, 12);
            this.btnBigList.TabIndex = 0;
            this.btnBigList.Text = "btnBigList";
            this.btnBigList.Visible = false;
            // 
            // btnHerList
            // 
            this.btnHerList.Location = new System.Drawing.Point(74, 0);
            this.btnHerList.Name = "btnHerList";
            this.btnHerList.Size = new System.Drawing.Size(65, 12);
            this.btnHerList.TabIndex = 1;
            this.btnHerList.Text = "btnHerList";
            this.btnHerList.Visible = false;
            // 
            // flowMainPanel
            // 
            this.flowMainPanel.AutoScroll = true;
            this.flowMainPanel.Location = new System.Drawing.Point(345, 257);
            this.flowMainPanel.Name = "flowMainPanel";
            this.flowMainPanel.Size = new System.Drawing.Size(227, 139);
            this.flowMainPanel.TabIndex = 52;
            // 
            // timer1
            // 
            this.timer1.Interval = 1000;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // panHide
            // 
            this.panHide.Controls.Add(this.lblCurqNo);
            this.panHide.Controls.Add(this.btnChoiceSelceted);
            this.panHide.Controls.Add(this.btnChoiceNormal);
            this.panHide.Controls.Add(this.btnMainStart);
            this.panHide.Location = new System.Drawing.Point(296, 84);
            this.panHide.Name = "panHide";
            this.panHide.Size = new System.Drawing.Size(205, 134);
            this.panHide.TabIndex = 53;
            this.panHide.Visible = false;
            // 
            // lblCurqNo
            // 
            this.lblCurqNo.AutoSize = true;
            this.lblCurqNo.BackColor = System.Drawing.Color.Transparent;
            this.lblCurqNo.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblCurqNo.Location = new System.Drawing.Point(78, 104);
            this.lblCurqNo.Name = "lblCurqNo";
            this.lblCurqNo.Size = new System.Drawing.Size(59, 12);
            this.lblCurqNo.TabIndex = 62;
            this.lblCurqNo.Text = "lblCurqNo";
            // 
            // btnChoiceSelceted
            // 
            this.btnChoiceSelceted.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(144)))), ((int)(((byte)(77)))));
            this.btnChoiceSelceted.FlatAppearance.BorderSize = 0;
            this.btnChoiceSelceted.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnChoiceSelceted.Font = new System.Drawing.Font("微软雅黑", 24F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnChoiceSelceted.ForeColor = System.Drawing.Color.White;
            this.btnChoiceSelceted.Location = new System.Drawing.Point(89, 40);
            this.btnChoiceSelceted.Name = "btnChoiceSelceted";
            this.btnChoiceSelceted.Size = new System.Drawing.Size(48, 47);
            this.btnChoiceSelceted.TabIndex = 61;
            this.btnChoiceSelceted.Tag = "A";
            this.btnChoiceSelceted.Text = "A";
            this.btnChoiceSelceted.UseVisualStyleBackColor = false;
            // 
            // btnChoiceNormal
            // 
            this.btnChoiceNormal.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(155)))), ((int)(((byte)(186)))), ((int)(((byte)(253)))));
            this.btnChoiceNormal.FlatAppearance.BorderSize = 0;
            this.btnChoiceNormal.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnChoiceNormal.Font = new System.Drawing.Font("微软雅黑", 24F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnChoiceNormal.ForeColor = System.Drawing.Color.White;
            this.btnChoiceNormal.Location = new System.Drawing.Point(17, 40);
            this.btnChoiceNormal.Name = "btnChoiceNormal";
            this.btnChoiceNormal.Size = new System.Drawing.Size(48, 47);
            this.btnChoiceNormal.TabIndex = 60;
            this.btnChoiceNormal.Tag = "A";
            this.btnChoiceNormal.Text = "A";
            this.btnChoiceNormal.UseVisualStyleBackColor = false;
            // 
            // btnMainStart
            // 
            this.btnMainStart.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(242)))), ((int)(((byte)(250)))));
            this.btnMainStart.FlatAppearance.BorderSize = 0;
            this.btnMainStart.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnMainStart.Location = new System.Drawing.Point(13, 14);
            this.btnMainStart.Name = "btnMainStart";
            this.btnMainStart.Size = new System.Drawing.Size(124, 20);
            this.btnMainStart.TabIndex = 7;
            this.btnMainStart.Text = "开始答题";
            this.btnMainStart.UseVisualStyleBackColor = false;
            // 
            // rTextQuestion
            // 
            this.rTextQuestion.BackColor = System.Drawing.Color.White;
            this.rTextQuestion.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.rTextQuestion.DetectUrls = false;
            this.rTextQuestion.Location = new System.Drawing.Point(129, 325);
            this.rTextQuestion.Name = "rTextQuestion";
            this.rTextQuestion.ReadOnly = true;
            this.rTextQuestion.Size = new System.Drawing.Size(129, 71);
            this.rTextQuestion.TabIndex = 54;
            this.rTextQuestion.Text = "";
            // 
            // panJiaoBtn
            // 
            this.panJiaoBtn.BackColor = System.Drawing.Color.Transparent;
            this.panJiaoBtn.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.panJiaoBtn.Controls.Add(this.btnCtrlCheck);
            this.panJiaoBtn.Controls.Add(this.btnCtrlJiaoJuan);
            this.panJiaoBtn.Controls.Add(this.btnCtrlClose);
            this.panJiaoBtn.Location = new System.Drawing.Point(650, 459);
            this.panJiaoBtn.Name = "panJiaoBtn";
            this.panJiaoBtn.Size = new System.Drawing.Size(289, 62);
            this.panJiaoBtn.TabIndex = 55;
            // 
            // btnCtrlCheck
            // 
            this.btnCtrlCheck.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.btnCtrlCheck.FlatAppearance.BorderSize = 0;
            this.btnCtrlCheck.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnCtrlCheck.Location = new System.Drawing.Point(167, 12);
            this.btnCtrlCheck.Name = "btnCtrlCheck";
            this.btnCtrlCheck.Size = new System.Drawing.Size(84, 32);
            this.btnCtrlCheck.TabIndex = 8;
            this.btnCtrlCheck.Text = "检查";
            this.btnCtrlCheck.UseVisualStyleBackColor = false;
            this.btnCtrlCheck.Visible = false;
            this.btnCtrlCheck.Click += new System.EventHandler(this.btnCtrlCheck_Click);
            // 
            // btnSingleStart
            // 
            this.btnSingleStart.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.btnSingleStart.FlatAppearance.BorderSize = 0;
            this.btnSingleStart.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSingleStart.Location = new System.Drawing.Point(674, 387);
            this.btnSingleStart.Name = "btnSingleStart";
            this.btnSingleStart.Size = new System.Drawing.Size(84, 32);
            this.btnSingleStart.TabIndex = 57;
            this.btnSingleStart.Text = "开始答题";
            this.btnSingleStart.UseVisualStyleBackColor = false;
            this.btnSingleStart.Visible = false;
            this.btnSingleStart.Click += new System.EventHandler(this.btnSingleStart_Click);
            // 
            // lblSubject
            // 
            this.lblSubject.AutoSize = true;
            this.lblSubject.BackColor = System.Drawing.Color.Transparent;
            this.lblSubject.Font = new System.Drawing.Font("宋体", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblSubject.ForeColor = System.Drawing.Color.Black;
            this.lblSubject.Location = new System.Drawing.Point(662, 422);
            this.lblSubject.Name = "lblSubject";
            this.lblSubject.Size = new System.Drawing.Size(186, 21);
            this.lblSubject.TabIndex = 58;
            this.lblSubject.Text = "示例科技考试系统";
            this.lblSubject.Visible = false;
            this.lblSubject.MouseDown += new System.Windows.Forms.MouseEventHandler(this.lblSubject_MouseDown);
            this.lblSubject.MouseMove += new System.Windows.Forms.MouseEventHandler(this.lblSubject_MouseMove);
            // 
            // panAnswerChoices
            // 
            this.panAnswerChoices.AutoScroll = true;
            this.panAnswerChoices.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.panAnswerChoices.Controls.Add(this.btnChoiceD);
            this.panAnswerChoices.Controls.Add(this.btnChoiceC);
            this.panAnswerChoices.Controls.Add(this.btnChoiceB);
            this.panAnswerChoices.Controls.Add(this.btnChoiceA);
            this.panAnswerChoices.Location = new System.Drawing.Point(650, 543);
            this.panAnswerChoices.Name = "panAnswerChoices";
            this.panAnswerChoices.Size = new System.Drawing.Size(289, 79);
            this.panAnswerChoices.TabIndex = 59;
            this.panAnswerChoices.Visible = false;
            // 
            // btnChoiceD
            // 
            this.btnChoiceD.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(155)))), ((int)(((byte)(186)))), ((int)(((byte)(253)))));
            this.btnChoiceD.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnChoiceD.FlatAppearance.BorderSize = 0;
            this.btnChoiceD.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnChoiceD.Font = new System.Drawing.Font("微软雅黑", 24F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnChoiceD.ForeColor = System.Drawing.Color.White;
            this.btnChoiceD.Location = new System.Drawing.Point(219, 16);
            this.btnChoiceD.Name = "btnChoiceD";
            this.btnChoiceD.Size = new System.Drawing.Size(48, 47);
            this.btnChoiceD.TabIndex = 6;
            this.btnChoiceD.Tag = "D";
            this.btnChoiceD.Text = "D";
            this.btnChoiceD.UseVisualStyleBackColor = false;
            this.btnChoiceD.Click += new System.EventHandler(this.btnChoiceD_Click);
            // 
            // btnChoiceC
            // 
            this.btnChoiceC.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(155)))), ((int)(((byte)(186)))), ((int)(((byte)(253)))));
            this.btnChoiceC.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnChoiceC.FlatAppearance.BorderSize = 0;
            this.btnChoiceC.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnChoiceC.Font = new System.Drawing.Font("微软雅黑", 24F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnChoiceC.ForeColor = System.Drawing.Color.White;
            this.btnChoiceC.Location = new System.Drawing.Point(150, 16);
            this.btnChoiceC.Name = "btnChoiceC";
            this.btnChoiceC.Size = new System.Drawing.Size(48, 47);
            this.btnChoiceC.TabIndex = 5;
            this.btnChoiceC.Tag = "C";
            this.btnChoiceC.Text = "C";
            this.btnChoiceC.UseVisualStyleBackColor = false;
            this.btnChoiceC.Click += new System.EventHandler(this.btnChoiceC_Click);
            // 
            // btnChoiceB
            // 
            this.btnChoiceB.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(155)))), ((int)(((byte)(186)))), ((int)(((byte)(253)))));
            this.btnChoiceB.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnChoiceB.FlatAppearance.BorderSize = 0;
            this.btnChoiceB.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnChoiceB.Font = new System.Drawing.Font("微软雅黑", 24F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnChoiceB.ForeColor = System.Drawing.Color.White;
            this.btnChoiceB.Location = new System.Drawing.Point(88, 16);
            this.btnChoiceB.Name = "btnChoiceB";
            this.btnChoiceB.Size = new System.Drawing.Size(48, 47);
            this.btnChoiceB.TabIndex = 4;
            this.btnChoiceB.Tag = "B";
            this.btnChoiceB.Text = "B";
            this.btnChoiceB.UseVisualStyleBackColor = false;
            this.btnChoiceB.Click += new System.EventHandler(this.btnChoiceB_Click);
            // 
            // btnChoiceA
            // 
            this.btnChoiceA.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(155)))), ((int)(((byte)(186)))), ((int)(((byte)(253)))));
            this.btnChoiceA.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnChoiceA.FlatAppearance.BorderSize = 0;
            this.btnChoiceA.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnChoiceA.Font = new System.Drawing.Font("微软雅黑", 24F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnChoiceA.ForeColor = System.Drawing.Color.White;
            this.btnChoiceA.Location = new System.Drawing.Point(24, 16);
            this.btnChoiceA.Name = "btnChoiceA";
            this.btnChoiceA.Size = new System.Drawing.Size(48, 47);
            this.btnChoiceA.TabIndex = 3;
            this.btnChoiceA.Tag = "A";
            this.btnChoiceA.Text = "A";
            this.btnChoiceA.UseVisualStyleBackColor = false;
            this.btnChoiceA.Click += new System.EventHandler(this.btnChoiceA_Click);
            // 
            // lblBigCaption
            // 
            this.lblBigCaption.AutoSize = true;
            this.lblBigCaption.Font = new System.Drawing.Font("黑体", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblBigCaption.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(192)))), ((int)(((byte)(192)))));
            this.lblBigCaption.Location = new System.Drawing.Point(527, 142);
            this.lblBigCaption.Name = "lblBigCaption";
            this.lblBigCaption.Size = new System.Drawing.Size(102, 21);
            this.lblBigCaption.TabIndex = 60;
            this.lblBigCaption.Text = "综合题一";
            this.lblBigCaption.Visible = false;
            // 
            // rTextPreface
            // 
            this.rTextPreface.BackColor = System.Drawing.Color.White;
            this.rTextPreface.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.rTextPreface.DetectUrls = false;
            this.rTextPreface.Enabled = false;
            this.rTextPreface.Location = new System.Drawing.Point(529, 170);
            this.rTextPreface.Name = "rTextPreface";
            this.rTextPreface.ReadOnly = true;
            this.rTextPreface.Size = new System.Drawing.Size(100, 30);
            this.rTextPreface.TabIndex = 62;
            this.rTextPreface.Text = "preface序言";
            this.rTextPreface.Visible = false;
            // 
            // lblTmp1
            // 
            this.lblTmp1.AutoSize = true;
            this.lblTmp1.Location = new System.Drawing.Point(246, 719);
            this.lblTmp1.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lblTmp1.Name = "lblTmp1";
            this.lblTmp1.Size = new System.Drawing.Size(41, 12);
            this.lblTmp1.TabIndex = 63;
            this.lblTmp1.Text = "label1";
            this.lblTmp1.Visible = false;
            // 
            // lblTmp2
            // 
            this.lblTmp2.AutoSize = true;
            this.lblTmp2.Location = new System.Drawing.Point(315, 717);
            this.lblTmp2.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lblTmp2.Name = "lblTmp2";
            this.lblTmp2.Size = new System.Drawing.Size(41, 12);
            this.lblTmp2.TabIndex = 64;
            this.lblTmp2.Text = "label2";
            this.lblTmp2.Visible = false;
            // 
            // panAnswerFill
            // 
            this.panAnswerFill.AutoScroll = true;
            this.panAnswerFill.Location = new System.Drawing.Point(651, 644);
            this.panAnswerFill.Name = "panAnswerFill";
            this.panAnswerFill.Size = new System.Drawing.Size(287, 86);
            this.panAnswerFill.TabIndex = 65;
            this.panAnswerFill.Visible = false;
            // 
            // FrmMainExam
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.ClientSize = new System.Drawing.Size(1111, 761);
            this.Controls.Add(this.panAnswerFill);
            this.Controls.Add(this.lblTmp2);
            this.Controls.Add(this.lblTmp1);
            this.Controls.Add(this.rTextPreface);
            this.Controls.Add(this.lblBigCaption);
            this.Controls.Add(this.panAnswerChoices);
            this.Controls.Add(this.lblSubject);
            this.Controls.Add(this.btnSingleStart);
            this.Controls.Add(this.panFrmSelectQues);
            this.Controls.Add(this.panJiaoBtn);
            this.Controls.Add(this.rTextQuestion);
            this.Controls.Add(this.panHide);
            this.Controls.Add(this.flowMainPanel);
            this.Controls.Add(this.panControlBtn);
            this.Controls.Add(this.panTmCur);
            this.Controls.Add(this.panStudent);
            this.Controls.Add(this.panTop);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "FrmMainExam";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "示例科技考试练习系统";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmMainExam_FormClosing);
            this.Load += new System.EventHandler(this.FrmMainExam_Load);
            this.panTop.ResumeLayout(false);
            this.panTop.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.manLogo1)).EndInit();
            this.panTmCur.ResumeLayout(false);
            this.panTmCur.PerformLayout();
            this.panStudent.ResumeLayout(false);
            this.panStudent.PerformLayout();
            this.panControlBtn.ResumeLayout(false);
            this.panFrmSelectQues.ResumeLayout(false);
            this.flowPanQuestion.ResumeLayout(false);
            this.panHide.ResumeLayout(false);
            this.panHide.PerformLayout();
            this.panJiaoBtn.ResumeLayout(false);
            this.panAnswerChoices.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Panel panTop;
        private System.Windows.Forms.Label lblMove;
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.Label lblCaption;
        private System.Windows.Forms.PictureBox manLogo1;
        private System.Windows.Forms.Panel panTmCur;
        private System.Windows.Forms.Label lblTmScore;
        private System.Windows.Forms.Label lblTmCount;
        private System.Windows.Forms.Label lblTmAlready;
        private System.Windows.Forms.Label lblTmCurNo;
        private System.Windows.Forms.Label lblCurTimer;
        private System.Windows.Forms.Panel panStudent;
        private System.Windows.Forms.Label lblStuKsNo;
        private System.Windows.Forms.Label lblStuStartTime;
        private System.Windows.Forms.Label lblStuPCName;
        private System.Windows.Forms.Label lblStuIP;
        private System.Windows.Forms.Label lblStuName;
        private System.Windows.Forms.Panel panControlBtn;
        private System.Windows.Forms.Button btnCtrlSelect;
        private System.Windows.Forms.Button btnCtrlClose;
        private System.Windows.Forms.Button btnCtrlFirst;
        private System.Windows.Forms.Button btnCtrlSign;
        private System.Windows.Forms.Button btnCtrlLast;
        private System.Windows.Forms.Button btnCtrlNext;
        private System.Windows.Forms.Button btnCtrlJiaoJuan;
        private System.Windows.Forms.Button btnCtrlCalculator;
        private System.Windows.Forms.Button btnCtrlPrevious;
        private System.Windows.Forms.Panel panFrmSelectQues;
        private System.Windows.Forms.FlowLayoutPanel flowMainPanel;
        private System.Windows.Forms.FlowLayoutPanel flowPanQuestion;
        private System.Windows.Forms.Label btnBigList;
        private System.Windows.Forms.Label btnHerList;
        private System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.Panel panHide;
        private System.Windows.Forms.Button btnMainStart;
        private System.Windows.Forms.Button btnCtrlAnswer;
        public System.Windows.Forms.RichTextBox rTextQuestion;
        private System.Windows.Forms.Button btnCtrlWeiDa;
        private System.Windows.Forms.Button btnCtrlAll;
        private System.Windows.Forms.Panel panJiaoBtn;
        private System.Windows.Forms.Button btnSingleStart;
        private System.Windows.Forms.Label lblSubject;
        private System.Windows.Forms.Button btnCtrlCard;
        private System.Windows.Forms.Panel panAnswerChoices;
        private System.Windows.Forms.Button btnChoiceD;
        private System.Windows.Forms.Button btnChoiceC;
        private System.Windows.Forms.Button btnChoiceB;
        private System.Windows.Forms.Button btnChoiceA;
        private System.Windows.Forms.Button btnChoiceSelceted;
        private System.Windows.Forms.Button btnChoiceNormal;
        private System.Windows.Forms.Button btnCtrlCheck;
        private System.Windows.Forms.Label lblCurqNo;
        private System.Windows.Forms.Label lblBigCaption;
        public System.Windows.Forms.RichTextBox rTextPreface;
        private System.Windows.Forms.Button btnCtrlPreFace;
        private System.Windows.Forms.Label lblTmp1;
        private System.Windows.Forms.Label lblTmp2;
        private System.Windows.Forms.FlowLayoutPanel panAnswerFill;
    }
}
