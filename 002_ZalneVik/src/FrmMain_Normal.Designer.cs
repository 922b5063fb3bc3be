namespace ZalneVik
{
    partial class FrmMain_Normal
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.btnBigList = new System.Windows.Forms.Label();
            this.lblHideSign = new System.Windows.Forms.Label();
            this.lblHideAlready = new System.Windows.Forms.Label();
            this.lblHideRight = new System.Windows.Forms.Label();
            this.panHide = new System.Windows.Forms.Panel();
            this.lblCurqNo = new System.Windows.Forms.Label();
            this.lblSubject = new System.Windows.Forms.Label();
            this.panChoiceFrm = new System.Windows.Forms.Panel();
            this.panControlBtn = new System.Windows.Forms.Panel();
            this.btnCtrlClose = new System.Windows.Forms.Button();
            this.btnCtrlFirst = new System.Windows.Forms.Button();
            this.btnCtrlSign = new System.Windows.Forms.Button();
            this.btnCtrlLast = new System.Windows.Forms.Button();
            this.btnCtrlNext = new System.Windows.Forms.Button();
            this.btnCtrlJiaoJuan = new System.Windows.Forms.Button();
            this.btnCtrlCalculator = new System.Windows.Forms.Button();
            this.btnCtrlPrevious = new System.Windows.Forms.Button();
            this.btnHerList = new System.Windows.Forms.Label();
            this.panAnswerOpertion = new System.Windows.Forms.Panel();
            this.btnMainRedo = new System.Windows.Forms.Button();
            this.btnMainStart = new System.Windows.Forms.Button();
            this.rTextQuestion = new System.Windows.Forms.RichTextBox();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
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
            this.flowPanQuestion = new System.Windows.Forms.FlowLayoutPanel();
            this.panHide.SuspendLayout();
            this.panControlBtn.SuspendLayout();
            this.panAnswerOpertion.SuspendLayout();
            this.panTmCur.SuspendLayout();
            this.panStudent.SuspendLayout();
            this.flowPanQuestion.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnBigList
            // 
            this.btnBigList.Location = new System.Drawing.Point(3, 0);
            this.btnBigList.Name = "btnBigList";
            this.btnBigList.Size = new System.Drawing.Size(65, 12);
            this.btnBigList.TabIndex = 0;
            this.btnBigList.Visible = false;
            // 
            // lblHideSign
            // 
            this.lblHideSign.AutoSize = true;
            this.lblHideSign.Location = new System.Drawing.Point(45, 15);
            this.lblHideSign.Name = "lblHideSign";
            this.lblHideSign.Size = new System.Drawing.Size(107, 12);
            this.lblHideSign.TabIndex = 4;
            this.lblHideSign.Text = "标记前未答 半对后";
            // 
            // lblHideAlready
            // 
            this.lblHideAlready.AutoSize = true;
            this.lblHideAlready.Location = new System.Drawing.Point(45, 53);
            this.lblHideAlready.Name = "lblHideAlready";
            this.lblHideAlready.Size = new System.Drawing.Size(107, 12);
            this.lblHideAlready.TabIndex = 3;
            this.lblHideAlready.Text = "题后 已答前未答后";
            // 
            // lblHideRight
            // 
            this.lblHideRight.AutoSize = true;
            this.lblHideRight.Location = new System.Drawing.Point(45, 41);
            this.lblHideRight.Name = "lblHideRight";
            this.lblHideRight.Size = new System.Drawing.Size(149, 12);
            this.lblHideRight.TabIndex = 2;
            this.lblHideRight.Text = "题前 正确前错误后 宽Left";
            // 
            // panHide
            // 
            this.panHide.Controls.Add(this.lblHideSign);
            this.panHide.Controls.Add(this.lblHideAlready);
            this.panHide.Controls.Add(this.lblHideRight);
            this.panHide.Location = new System.Drawing.Point(377, 50);
            this.panHide.Name = "panHide";
            this.panHide.Size = new System.Drawing.Size(201, 77);
            this.panHide.TabIndex = 41;
            this.panHide.Visible = false;
            // 
            // lblCurqNo
            // 
            this.lblCurqNo.AutoSize = true;
            this.lblCurqNo.BackColor = System.Drawing.Color.Transparent;
            this.lblCurqNo.Location = new System.Drawing.Point(160, 50);
            this.lblCurqNo.Name = "lblCurqNo";
            this.lblCurqNo.Size = new System.Drawing.Size(29, 12);
            this.lblCurqNo.TabIndex = 42;
            this.lblCurqNo.Text = "No23";
            // 
            // lblSubject
            // 
            this.lblSubject.AutoSize = true;
            this.lblSubject.BackColor = System.Drawing.Color.Transparent;
            this.lblSubject.Font = new System.Drawing.Font("宋体", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblSubject.ForeColor = System.Drawing.Color.Black;
            this.lblSubject.Location = new System.Drawing.Point(324, 136);
            this.lblSubject.Name = "lblSubject";
            this.lblSubject.Size = new System.Drawing.Size(186, 21);
            this.lblSubject.TabIndex = 36;
            this.lblSubject.Text = "示例科技考试系统";
            // 
            // panChoiceFrm
            // 
            this.panChoiceFrm.Location = new System.Drawing.Point(458, 186);
            this.panChoiceFrm.Name = "panChoiceFrm";
            this.panChoiceFrm.Size = new System.Drawing.Size(275, 224);
            this.panChoiceFrm.TabIndex = 45;
            // 
            // panControlBtn
            // 
            this.panControlBtn.BackColor = System.Drawing.Color.Transparent;
            this.panControlBtn.Controls.Add(this.btnCtrlClose);
            this.panControlBtn.Controls.Add(this.btnCtrlFirst);
            this.panControlBtn.Controls.Add(this.btnCtrlSign);
            this.panControlBtn.Controls.Add(this.btnCtrlLast);
            this.panControlBtn.Controls.Add(this.btnCtrlNext);
            this.panControlBtn.Controls.Add(this.btnCtrlJiaoJuan);
            this.panControlBtn.Controls.Add(this.btnCtrlCalculator);
            this.panControlBtn.Controls.Add(this.btnCtrlPrevious);
            this.panControlBtn.Location = new System.Drawing.Point(6, 638);
            this.panControlBtn.Name = "panControlBtn";
            this.panControlBtn.Size = new System.Drawing.Size(670, 45);
            this.panControlBtn.TabIndex = 32;
            // 
            // btnCtrlClose
            // 
            this.btnCtrlClose.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.btnCtrlClose.FlatAppearance.BorderSize = 0;
            this.btnCtrlClose.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnCtrlClose.Location = new System.Drawing.Point(569, 5);
            this.btnCtrlClose.Name = "btnCtrlClose";
            this.btnCtrlClose.Size = new System.Drawing.Size(84, 32);
            this.btnCtrlClose.TabIndex = 7;
            this.btnCtrlClose.Text = "关闭";
            this.btnCtrlClose.UseVisualStyleBackColor = false;
            this.btnCtrlClose.Click += new System.EventHandler(this.btnCtrlClose_Click);
            // 
            // btnCtrlFirst
            // 
            this.btnCtrlFirst.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.btnCtrlFirst.FlatAppearance.BorderSize = 0;
            this.btnCtrlFirst.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnCtrlFirst.Location = new System.Drawing.Point(278, 5);
            this.btnCtrlFirst.Name = "btnCtrlFirst";
            this.btnCtrlFirst.Size = new System.Drawing.Size(84, 32);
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
            this.btnCtrlSign.Location = new System.Drawing.Point(332, 5);
            this.btnCtrlSign.Name = "btnCtrlSign";
            this.btnCtrlSign.Size = new System.Drawing.Size(102, 32);
            this.btnCtrlSign.TabIndex = 6;
            this.btnCtrlSign.Text = "标记本题";
            this.btnCtrlSign.UseVisualStyleBackColor = false;
            this.btnCtrlSign.Click += new System.EventHandler(this.btnCtrlSign_Click);
            // 
            // btnCtrlLast
            // 
            this.btnCtrlLast.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.btnCtrlLast.FlatAppearance.BorderSize = 0;
            this.btnCtrlLast.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnCtrlLast.Location = new System.Drawing.Point(201, 5);
            this.btnCtrlLast.Name = "btnCtrlLast";
            this.btnCtrlLast.Size = new System.Drawing.Size(84, 32);
            this.btnCtrlLast.TabIndex = 3;
            this.btnCtrlLast.Text = "最后一题";
            this.btnCtrlLast.UseVisualStyleBackColor = false;
            this.btnCtrlLast.Click += new System.EventHandler(this.btnCtrlLast_Click);
            // 
            // btnCtrlNext
            // 
            this.btnCtrlNext.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.btnCtrlNext.FlatAppearance.BorderSize = 0;
            this.btnCtrlNext.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnCtrlNext.Location = new System.Drawing.Point(111, 0);
            this.btnCtrlNext.Name = "btnCtrlNext";
            this.btnCtrlNext.Size = new System.Drawing.Size(84, 32);
            this.btnCtrlNext.TabIndex = 5;
            this.btnCtrlNext.Text = "下一题";
            this.btnCtrlNext.UseVisualStyleBackColor = false;
            this.btnCtrlNext.Click += new System.EventHandler(this.btnCtrlNext_Click);
            // 
            // btnCtrlJiaoJuan
            // 
            this.btnCtrlJiaoJuan.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.btnCtrlJiaoJuan.FlatAppearance.BorderSize = 0;
            this.btnCtrlJiaoJuan.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnCtrlJiaoJuan.Location = new System.Drawing.Point(400, 5);
            this.btnCtrlJiaoJuan.Name = "btnCtrlJiaoJuan";
            this.btnCtrlJiaoJuan.Size = new System.Drawing.Size(84, 32);
            this.btnCtrlJiaoJuan.TabIndex = 2;
            this.btnCtrlJiaoJuan.Text = "交卷";
            this.btnCtrlJiaoJuan.UseVisualStyleBackColor = false;
            this.btnCtrlJiaoJuan.Click += new System.EventHandler(this.btnCtrlJiaoJuan_Click);
            // 
            // btnCtrlCalculator
            // 
            this.btnCtrlCalculator.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.btnCtrlCalculator.FlatAppearance.BorderSize = 0;
            this.btnCtrlCalculator.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnCtrlCalculator.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnCtrlCalculator.Location = new System.Drawing.Point(490, 3);
            this.btnCtrlCalculator.Name = "btnCtrlCalculator";
            this.btnCtrlCalculator.Size = new System.Drawing.Size(84, 32);
            this.btnCtrlCalculator.TabIndex = 1;
            this.btnCtrlCalculator.Text = "计算器";
            this.btnCtrlCalculator.UseVisualStyleBackColor = false;
            this.btnCtrlCalculator.Click += new System.EventHandler(this.btnCtrlCalculator_Click);
            // 
            // btnCtrlPrevious
            // 
            this.btnCtrlPrevious.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.btnCtrlPrevious.FlatAppearance.BorderSize = 0;
            this.btnCtrlPrevious.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnCtrlPrevious.Location = new System.Drawing.Point(3, 0);
            this.btnCtrlPrevious.Name = "btnCtrlPrevious";
            this.btnCtrlPrevious.Size = new System.Drawing.Size(84, 32);
            this.btnCtrlPrevious.TabIndex = 0;
            this.btnCtrlPrevious.Text = "上一题";
            this.btnCtrlPrevious.UseVisualStyleBackColor = false;
            this.btnCtrlPrevious.Click += new System.EventHandler(this.btnCtrlPrevious_Click);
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
            // panAnswerOpertion
            // 
            this.panAnswerOpertion.BackColor = System.Drawing.Color.Transparent;
            this.panAnswerOpertion.Controls.Add(this.btnMainRedo);
            this.panAnswerOpertion.Controls.Add(this.btnMainStart);
            this.panAnswerOpertion.Location = new System.Drawing.Point(24, 510);
            this.panAnswerOpertion.Name = "panAnswerOpertion";
            this.panAnswerOpertion.Size = new System.Drawing.Size(575, 104);
            this.panAnswerOpertion.TabIndex = 38;
            // 
            // btnMainRedo
            // 
            this.btnMainRedo.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(1)))), ((int)(((byte)(188)))), ((int)(((byte)(243)))));
            this.btnMainRedo.FlatAppearance.BorderSize = 0;
            this.btnMainRedo.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnMainRedo.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnMainRedo.ForeColor = System.Drawing.Color.White;
            this.btnMainRedo.Location = new System.Drawing.Point(192, 13);
            this.btnMainRedo.Name = "btnMainRedo";
            this.btnMainRedo.Size = new System.Drawing.Size(140, 47);
            this.btnMainRedo.TabIndex = 8;
            this.btnMainRedo.Text = "重做本题";
            this.btnMainRedo.UseVisualStyleBackColor = false;
            this.btnMainRedo.Visible = false;
            this.btnMainRedo.Click += new System.EventHandler(this.btnMainRedo_Click);
            // 
            // btnMainStart
            // 
            this.btnMainStart.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(242)))), ((int)(((byte)(250)))));
            this.btnMainStart.FlatAppearance.BorderSize = 0;
            this.btnMainStart.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnMainStart.Location = new System.Drawing.Point(32, 13);
            this.btnMainStart.Name = "btnMainStart";
            this.btnMainStart.Size = new System.Drawing.Size(124, 47);
            this.btnMainStart.TabIndex = 6;
            this.btnMainStart.UseVisualStyleBackColor = false;
            this.btnMainStart.Click += new System.EventHandler(this.btnMainStart_Click);
            // 
            // rTextQuestion
            // 
            this.rTextQuestion.BackColor = System.Drawing.Color.White;
            this.rTextQuestion.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.rTextQuestion.DetectUrls = false;
            this.rTextQuestion.Location = new System.Drawing.Point(117, 195);
            this.rTextQuestion.Name = "rTextQuestion";
            this.rTextQuestion.ReadOnly = true;
            this.rTextQuestion.Size = new System.Drawing.Size(286, 60);
            this.rTextQuestion.TabIndex = 37;
            this.rTextQuestion.Text = "";
            // 
            // timer1
            // 
            this.timer1.Interval = 1000;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // panTmCur
            // 
            this.panTmCur.BackColor = System.Drawing.Color.Transparent;
            this.panTmCur.Controls.Add(this.lblTmScore);
            this.panTmCur.Controls.Add(this.lblTmCount);
            this.panTmCur.Controls.Add(this.lblTmAlready);
            this.panTmCur.Controls.Add(this.lblTmCurNo);
            this.panTmCur.Controls.Add(this.lblCurTimer);
            this.panTmCur.Location = new System.Drawing.Point(0, 389);
            this.panTmCur.Name = "panTmCur";
            this.panTmCur.Size = new System.Drawing.Size(255, 52);
            this.panTmCur.TabIndex = 40;
            // 
            // lblTmScore
            // 
            this.lblTmScore.AutoSize = true;
            this.lblTmScore.Location = new System.Drawing.Point(0, 37);
            this.lblTmScore.Name = "lblTmScore";
            this.lblTmScore.Size = new System.Drawing.Size(53, 12);
            this.lblTmScore.TabIndex = 9;
            this.lblTmScore.Text = "成绩：90";
            this.lblTmScore.DoubleClick += new System.EventHandler(this.lblTmScore_DoubleClick);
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
            this.lblCurTimer.DoubleClick += new System.EventHandler(this.lblCurTimer_DoubleClick);
            // 
            // panStudent
            // 
            this.panStudent.BackColor = System.Drawing.Color.Transparent;
            this.panStudent.Controls.Add(this.lblStuKsNo);
            this.panStudent.Controls.Add(this.lblStuStartTime);
            this.panStudent.Controls.Add(this.lblStuPCName);
            this.panStudent.Controls.Add(this.lblStuIP);
            this.panStudent.Controls.Add(this.lblStuName);
            this.panStudent.Location = new System.Drawing.Point(658, 6);
            this.panStudent.Name = "panStudent";
            this.panStudent.Size = new System.Drawing.Size(252, 127);
            this.panStudent.TabIndex = 34;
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
            // flowPanQuestion
            // 
            this.flowPanQuestion.AutoScroll = true;
            this.flowPanQuestion.BackColor = System.Drawing.Color.Transparent;
            this.flowPanQuestion.Controls.Add(this.btnBigList);
            this.flowPanQuestion.Controls.Add(this.btnHerList);
            this.flowPanQuestion.Location = new System.Drawing.Point(665, 151);
            this.flowPanQuestion.Name = "flowPanQuestion";
            this.flowPanQuestion.Size = new System.Drawing.Size(252, 493);
            this.flowPanQuestion.TabIndex = 33;
            // 
            // FrmMain_Normal
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1206, 710);
            this.Controls.Add(this.panHide);
            this.Controls.Add(this.lblCurqNo);
            this.Controls.Add(this.lblSubject);
            this.Controls.Add(this.panChoiceFrm);
            this.Controls.Add(this.panControlBtn);
            this.Controls.Add(this.panAnswerOpertion);
            this.Controls.Add(this.rTextQuestion);
            this.Controls.Add(this.panTmCur);
            this.Controls.Add(this.panStudent);
            this.Controls.Add(this.flowPanQuestion);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "FrmMain_Normal";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "示例科技考试软件";
            this.panHide.ResumeLayout(false);
            this.panHide.PerformLayout();
            this.panControlBtn.ResumeLayout(false);
            this.panAnswerOpertion.ResumeLayout(false);
            this.panTmCur.ResumeLayout(false);
            this.panTmCur.PerformLayout();
            this.panStudent.ResumeLayout(false);
            this.panStudent.PerformLayout();
            this.flowPanQuestion.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.Label btnBigList;
        private System.Windows.Forms.Label lblHideSign;
        private System.Windows.Forms.Label lblHideAlready;
        private System.Windows.Forms.Label lblHideRight;
        private System.Windows.Forms.Panel panHide;
        private System.Windows.Forms.Label lblCurqNo;
        private System.Windows.Forms.Label lblSubject;
        private System.Windows.Forms.Panel panChoiceFrm;
        private System.Windows.Forms.Panel panControlBtn;
        private System.Windows.Forms.Button btnCtrlClose;
        private System.Windows.Forms.Button btnCtrlFirst;
        private System.Windows.Forms.Button btnCtrlSign;
        private System.Windows.Forms.Button btnCtrlLast;
        private System.Windows.Forms.Button btnCtrlNext;
        private System.Windows.Forms.Button btnCtrlJiaoJuan;
        private System.Windows.Forms.Button btnCtrlCalculator;
        private System.Windows.Forms.Button btnCtrlPrevious;
        private System.Windows.Forms.Label btnHerList;
        private System.Windows.Forms.Panel panAnswerOpertion;
        private System.Windows.Forms.Button btnMainRedo;
        private System.Windows.Forms.Button btnMainStart;
        private System.Windows.Forms.RichTextBox rTextQuestion;
        private System.Windows.Forms.Timer timer1;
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
        private System.Windows.Forms.FlowLayoutPanel flowPanQuestion;
    }
}
