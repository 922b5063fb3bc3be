namespace ZalneVik
{
    partial class FrmMNcreChoice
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

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmMNcreChoice));
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.splitConTop = new System.Windows.Forms.SplitContainer();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.lblKsName = new System.Windows.Forms.Label();
            this.lblSubject = new System.Windows.Forms.Label();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.pictureBox3 = new System.Windows.Forms.PictureBox();
            this.lblCurTimer = new System.Windows.Forms.Label();
            this.btnClose = new System.Windows.Forms.Button();
            this.splitConMain = new System.Windows.Forms.SplitContainer();
            this.splitContChoice = new System.Windows.Forms.SplitContainer();
            this.panChoiceContent = new System.Windows.Forms.Panel();
            this.rTextChoice = new System.Windows.Forms.RichTextBox();
            this.panAnswerChoices = new System.Windows.Forms.Panel();
            this.splitConBottom = new System.Windows.Forms.SplitContainer();
            this.panHide = new System.Windows.Forms.Panel();
            this.lblHideSign = new System.Windows.Forms.Label();
            this.lblHideAlready = new System.Windows.Forms.Label();
            this.lblHideRight = new System.Windows.Forms.Label();
            this.btnAnswer = new System.Windows.Forms.Button();
            this.btnSign = new System.Windows.Forms.Button();
            this.choiceBtnNext = new System.Windows.Forms.Button();
            this.choiceBtnPre = new System.Windows.Forms.Button();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.splitConTop.Panel1.SuspendLayout();
            this.splitConTop.Panel2.SuspendLayout();
            this.splitConTop.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).BeginInit();
            this.splitConMain.Panel1.SuspendLayout();
            this.splitConMain.Panel2.SuspendLayout();
            this.splitConMain.SuspendLayout();
            this.splitContChoice.Panel1.SuspendLayout();
            this.splitContChoice.Panel2.SuspendLayout();
            this.splitContChoice.SuspendLayout();
            this.panChoiceContent.SuspendLayout();
            this.splitConBottom.Panel1.SuspendLayout();
            this.splitConBottom.Panel2.SuspendLayout();
            this.splitConBottom.SuspendLayout();
            this.panHide.SuspendLayout();
            this.SuspendLayout();
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.Location = new System.Drawing.Point(0, 0);
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.splitConTop);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.splitConMain);
            this.splitContainer1.Size = new System.Drawing.Size(936, 490);
            this.splitContainer1.SplitterDistance = 39;
            this.splitContainer1.TabIndex = 0;
            // 
            // splitConTop
            // 
            this.splitConTop.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(78)))), ((int)(((byte)(93)))), ((int)(((byte)(122)))));
            this.splitConTop.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitConTop.FixedPanel = System.Windows.Forms.FixedPanel.Panel2;
            this.splitConTop.Location = new System.Drawing.Point(0, 0);
            this.splitConTop.Margin = new System.Windows.Forms.Padding(0);
            this.splitConTop.Name = "splitConTop";
            // 
            // splitConTop.Panel1
            // 
            this.splitConTop.Panel1.Controls.Add(this.pictureBox2);
            this.splitConTop.Panel1.Controls.Add(this.lblKsName);
            this.splitConTop.Panel1.Controls.Add(this.lblSubject);
            this.splitConTop.Panel1.Controls.Add(this.pictureBox1);
            // 
            // splitConTop.Panel2
            // 
            this.splitConTop.Panel2.Controls.Add(this.pictureBox3);
            this.splitConTop.Panel2.Controls.Add(this.lblCurTimer);
            this.splitConTop.Panel2.Controls.Add(this.btnClose);
            this.splitConTop.Size = new System.Drawing.Size(936, 39);
            this.splitConTop.SplitterDistance = 709;
            this.splitConTop.TabIndex = 1;
            // 
            // pictureBox2
            // 
            this.pictureBox2.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox2.Image")));
            this.pictureBox2.Location = new System.Drawing.Point(350, 1);
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.Size = new System.Drawing.Size(32, 32);
            this.pictureBox2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pictureBox2.TabIndex = 4;
            this.pictureBox2.TabStop = false;
            // 
            // lblKsName
            // 
            this.lblKsName.AutoSize = true;
            this.lblKsName.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblKsName.ForeColor = System.Drawing.Color.White;
            this.lblKsName.Location = new System.Drawing.Point(386, 9);
            this.lblKsName.Name = "lblKsName";
            this.lblKsName.Size = new System.Drawing.Size(104, 16);
            this.lblKsName.TabIndex = 2;
            this.lblKsName.Text = "243299990001";
            // 
            // lblSubject
            // 
            this.lblSubject.AutoSize = true;
            this.lblSubject.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblSubject.ForeColor = System.Drawing.Color.White;
            this.lblSubject.Location = new System.Drawing.Point(62, 9);
            this.lblSubject.Name = "lblSubject";
            this.lblSubject.Size = new System.Drawing.Size(144, 16);
            this.lblSubject.TabIndex = 1;
            this.lblSubject.Text = "二级C语言程序设计";
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
            this.pictureBox1.Location = new System.Drawing.Point(3, 3);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(52, 29);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBox1.TabIndex = 0;
            this.pictureBox1.TabStop = false;
            // 
            // pictureBox3
            // 
            this.pictureBox3.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox3.Image")));
            this.pictureBox3.Location = new System.Drawing.Point(3, 3);
            this.pictureBox3.Name = "pictureBox3";
            this.pictureBox3.Size = new System.Drawing.Size(32, 32);
            this.pictureBox3.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pictureBox3.TabIndex = 7;
            this.pictureBox3.TabStop = false;
            // 
            // lblCurTimer
            // 
            this.lblCurTimer.AutoSize = true;
            this.lblCurTimer.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblCurTimer.ForeColor = System.Drawing.Color.White;
            this.lblCurTimer.Location = new System.Drawing.Point(34, 11);
            this.lblCurTimer.Name = "lblCurTimer";
            this.lblCurTimer.Size = new System.Drawing.Size(56, 16);
            this.lblCurTimer.TabIndex = 6;
            this.lblCurTimer.Text = "120:00";
            // 
            // btnClose
            // 
            this.btnClose.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(174)))), ((int)(((byte)(243)))));
            this.btnClose.FlatAppearance.BorderSize = 0;
            this.btnClose.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnClose.ForeColor = System.Drawing.Color.White;
            this.btnClose.Location = new System.Drawing.Point(123, 9);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(88, 24);
            this.btnClose.TabIndex = 2;
            this.btnClose.Text = "结束选择题";
            this.btnClose.UseVisualStyleBackColor = false;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // splitConMain
            // 
            this.splitConMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitConMain.Location = new System.Drawing.Point(0, 0);
            this.splitConMain.Name = "splitConMain";
            this.splitConMain.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitConMain.Panel1
            // 
            this.splitConMain.Panel1.Controls.Add(this.splitContChoice);
            // 
            // splitConMain.Panel2
            // 
            this.splitConMain.Panel2.Controls.Add(this.splitConBottom);
            this.splitConMain.Size = new System.Drawing.Size(936, 447);
            this.splitConMain.SplitterDistance = 354;
            this.splitConMain.TabIndex = 0;
            // 
            // splitContChoice
            // 
            this.splitContChoice.BackColor = System.Drawing.SystemColors.Control;
            this.splitContChoice.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContChoice.Location = new System.Drawing.Point(0, 0);
            this.splitContChoice.Name = "splitContChoice";
            this.splitContChoice.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContChoice.Panel1
            // 
            this.splitContChoice.Panel1.BackColor = System.Drawing.Color.White;
            this.splitContChoice.Panel1.Controls.Add(this.panChoiceContent);
            this.splitContChoice.Panel1.Padding = new System.Windows.Forms.Padding(20, 5, 20, 5);
            // 
            // splitContChoice.Panel2
            // 
            this.splitContChoice.Panel2.BackColor = System.Drawing.Color.White;
            this.splitContChoice.Panel2.Controls.Add(this.panAnswerChoices);
            this.splitContChoice.Panel2.Padding = new System.Windows.Forms.Padding(20, 5, 20, 5);
            this.splitContChoice.Size = new System.Drawing.Size(936, 354);
            this.splitContChoice.SplitterDistance = 147;
            this.splitContChoice.TabIndex = 16;
            // 
            // panChoiceContent
            // 
            this.panChoiceContent.AutoScroll = true;
            this.panChoiceContent.BackColor = System.Drawing.Color.White;
            this.panChoiceContent.Controls.Add(this.rTextChoice);
            this.panChoiceContent.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panChoiceContent.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.panChoiceContent.Location = new System.Drawing.Point(20, 5);
            this.panChoiceContent.Name = "panChoiceContent";
            this.panChoiceContent.Padding = new System.Windows.Forms.Padding(10);
            this.panChoiceContent.Size = new System.Drawing.Size(896, 137);
            this.panChoiceContent.TabIndex = 15;
            // 
            // rTextChoice
            // 
            this.rTextChoice.BackColor = System.Drawing.Color.White;
            this.rTextChoice.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.rTextChoice.DetectUrls = false;
            this.rTextChoice.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rTextChoice.Location = new System.Drawing.Point(10, 10);
            this.rTextChoice.Name = "rTextChoice";
            this.rTextChoice.ReadOnly = true;
            this.rTextChoice.Size = new System.Drawing.Size(876, 117);
            this.rTextChoice.TabIndex = 10;
            this.rTextChoice.Text = "";
            // 
            // panAnswerChoices
            // 
            this.panAnswerChoices.AutoScroll = true;
            this.panAnswerChoices.BackColor = System.Drawing.Color.White;
            this.panAnswerChoices.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panAnswerChoices.Location = new System.Drawing.Point(20, 5);
            this.panAnswerChoices.Name = "panAnswerChoices";
            this.panAnswerChoices.Size = new System.Drawing.Size(896, 193);
            this.panAnswerChoices.TabIndex = 16;
            // 
            // splitConBottom
            // 
            this.splitConBottom.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitConBottom.Location = new System.Drawing.Point(0, 0);
            this.splitConBottom.Name = "splitConBottom";
            // 
            // splitConBottom.Panel1
            // 
            this.splitConBottom.Panel1.Controls.Add(this.panHide);
            this.splitConBottom.Panel1.Padding = new System.Windows.Forms.Padding(20);
            // 
            // splitConBottom.Panel2
            // 
            this.splitConBottom.Panel2.Controls.Add(this.btnAnswer);
            this.splitConBottom.Panel2.Controls.Add(this.btnSign);
            this.splitConBottom.Panel2.Controls.Add(this.choiceBtnNext);
            this.splitConBottom.Panel2.Controls.Add(this.choiceBtnPre);
            this.splitConBottom.Size = new System.Drawing.Size(936, 89);
            this.splitConBottom.SplitterDistance = 680;
            this.splitConBottom.TabIndex = 0;
            // 
            // panHide
            // 
            this.panHide.Controls.Add(this.lblHideSign);
            this.panHide.Controls.Add(this.lblHideAlready);
            this.panHide.Controls.Add(this.lblHideRight);
            this.panHide.Location = new System.Drawing.Point(50, 11);
            this.panHide.Name = "panHide";
            this.panHide.Size = new System.Drawing.Size(221, 75);
            this.panHide.TabIndex = 14;
            this.panHide.Visible = false;
            // 
            // lblHideSign
            // 
            this.lblHideSign.AutoSize = true;
            this.lblHideSign.Location = new System.Drawing.Point(52, 17);
            this.lblHideSign.Name = "lblHideSign";
            this.lblHideSign.Size = new System.Drawing.Size(107, 12);
            this.lblHideSign.TabIndex = 4;
            this.lblHideSign.Text = "标记前未答 半对后";
            // 
            // lblHideAlready
            // 
            this.lblHideAlready.AutoSize = true;
            this.lblHideAlready.BackColor = System.Drawing.Color.White;
            this.lblHideAlready.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(180)))), ((int)(((byte)(220)))), ((int)(((byte)(250)))));
            this.lblHideAlready.Location = new System.Drawing.Point(52, 57);
            this.lblHideAlready.Name = "lblHideAlready";
            this.lblHideAlready.Size = new System.Drawing.Size(107, 12);
            this.lblHideAlready.TabIndex = 3;
            this.lblHideAlready.Text = "题后 已答前未答后";
            // 
            // lblHideRight
            // 
            this.lblHideRight.AutoSize = true;
            this.lblHideRight.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(180)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.lblHideRight.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(180)))), ((int)(((byte)(0)))));
            this.lblHideRight.Location = new System.Drawing.Point(52, 40);
            this.lblHideRight.Name = "lblHideRight";
            this.lblHideRight.Size = new System.Drawing.Size(149, 12);
            this.lblHideRight.TabIndex = 2;
            this.lblHideRight.Text = "题前 正确前错误后 宽Left";
            // 
            // btnAnswer
            // 
            this.btnAnswer.FlatAppearance.BorderSize = 0;
            this.btnAnswer.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnAnswer.Location = new System.Drawing.Point(128, 52);
            this.btnAnswer.Name = "btnAnswer";
            this.btnAnswer.Size = new System.Drawing.Size(101, 25);
            this.btnAnswer.TabIndex = 3;
            this.btnAnswer.Text = "解析";
            this.btnAnswer.UseVisualStyleBackColor = true;
            this.btnAnswer.Click += new System.EventHandler(this.btnAnswer_Click);
            // 
            // btnSign
            // 
            this.btnSign.FlatAppearance.BorderSize = 0;
            this.btnSign.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSign.Location = new System.Drawing.Point(18, 52);
            this.btnSign.Name = "btnSign";
            this.btnSign.Size = new System.Drawing.Size(101, 25);
            this.btnSign.TabIndex = 2;
            this.btnSign.Text = "标记";
            this.btnSign.UseVisualStyleBackColor = true;
            this.btnSign.Click += new System.EventHandler(this.btnSign_Click);
            // 
            // choiceBtnNext
            // 
            this.choiceBtnNext.Location = new System.Drawing.Point(128, 14);
            this.choiceBtnNext.Name = "choiceBtnNext";
            this.choiceBtnNext.Size = new System.Drawing.Size(101, 25);
            this.choiceBtnNext.TabIndex = 1;
            this.choiceBtnNext.Text = "下一题 →";
            this.choiceBtnNext.UseVisualStyleBackColor = true;
            this.choiceBtnNext.Click += new System.EventHandler(this.choiceBtnNext_Click);
            // 
            // choiceBtnPre
            // 
            this.choiceBtnPre.Location = new System.Drawing.Point(18, 14);
            this.choiceBtnPre.Name = "choiceBtnPre";
            this.choiceBtnPre.Size = new System.Drawing.Size(101, 25);
            this.choiceBtnPre.TabIndex = 0;
            this.choiceBtnPre.Text = "← 上一题";
            this.choiceBtnPre.UseVisualStyleBackColor = true;
            this.choiceBtnPre.Click += new System.EventHandler(this.choiceBtnPre_Click);
            // 
            // timer1
            // 
            this.timer1.Enabled = true;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // FrmMNcreChoice
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(936, 490);
            this.Controls.Add(this.splitContainer1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "FrmMNcreChoice";
            this.Text = "全国计算机等级考试-选择题";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.ResumeLayout(false);
            this.splitConTop.Panel1.ResumeLayout(false);
            this.splitConTop.Panel1.PerformLayout();
            this.splitConTop.Panel2.ResumeLayout(false);
            this.splitConTop.Panel2.PerformLayout();
            this.splitConTop.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).EndInit();
            this.splitConMain.Panel1.ResumeLayout(false);
            this.splitConMain.Panel2.ResumeLayout(false);
            this.splitConMain.ResumeLayout(false);
            this.splitContChoice.Panel1.ResumeLayout(false);
            this.splitContChoice.Panel2.ResumeLayout(false);
            this.splitContChoice.ResumeLayout(false);
            this.panChoiceContent.ResumeLayout(false);
            this.splitConBottom.Panel1.ResumeLayout(false);
            this.splitConBottom.Panel2.ResumeLayout(false);
            this.splitConBottom.ResumeLayout(false);
            this.panHide.ResumeLayout(false);
            this.panHide.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.SplitContainer splitConMain;
        private System.Windows.Forms.SplitContainer splitConBottom;
        private System.Windows.Forms.SplitContainer splitConTop;
        private System.Windows.Forms.PictureBox pictureBox2;
        private System.Windows.Forms.Label lblKsName;
        private System.Windows.Forms.Label lblSubject;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.PictureBox pictureBox3;
        private System.Windows.Forms.Label lblCurTimer;
        private System.Windows.Forms.Button choiceBtnNext;
        private System.Windows.Forms.Button choiceBtnPre;
        private System.Windows.Forms.Panel panChoiceContent;
        public System.Windows.Forms.RichTextBox rTextChoice;
        private System.Windows.Forms.Panel panHide;
        private System.Windows.Forms.Label lblHideSign;
        private System.Windows.Forms.Label lblHideAlready;
        private System.Windows.Forms.Label lblHideRight;
        private System.Windows.Forms.SplitContainer splitContChoice;
        private System.Windows.Forms.Panel panAnswerChoices;
        private System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.Button btnAnswer;
        private System.Windows.Forms.Button btnSign;
    }
}
