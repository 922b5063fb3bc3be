namespace ZalneVik
{
    partial class FrmMOpertion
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
            this.lblOperCaption = new System.Windows.Forms.Label();
            this.lblQuesNo = new System.Windows.Forms.Label();
            this.lblOperTimer = new System.Windows.Forms.Label();
            this.rTextOperQues = new System.Windows.Forms.RichTextBox();
            this.btnOpen = new System.Windows.Forms.Button();
            this.btnReDo = new System.Windows.Forms.Button();
            this.btnOperVideo = new System.Windows.Forms.Button();
            this.btnOperSign = new System.Windows.Forms.Button();
            this.btnPrevious = new System.Windows.Forms.Button();
            this.btnNext = new System.Windows.Forms.Button();
            this.btnJiaoJuan = new System.Windows.Forms.Button();
            this.btnOperClose = new System.Windows.Forms.Button();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.SuspendLayout();
            // 
            // lblOperCaption
            // 
            this.lblOperCaption.AutoSize = true;
            this.lblOperCaption.BackColor = System.Drawing.Color.Transparent;
            this.lblOperCaption.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblOperCaption.Location = new System.Drawing.Point(12, 10);
            this.lblOperCaption.Name = "lblOperCaption";
            this.lblOperCaption.Size = new System.Drawing.Size(74, 21);
            this.lblOperCaption.TabIndex = 0;
            this.lblOperCaption.Text = "操作题";
            // 
            // lblQuesNo
            // 
            this.lblQuesNo.AutoSize = true;
            this.lblQuesNo.BackColor = System.Drawing.Color.Transparent;
            this.lblQuesNo.Location = new System.Drawing.Point(14, 42);
            this.lblQuesNo.Name = "lblQuesNo";
            this.lblQuesNo.Size = new System.Drawing.Size(41, 12);
            this.lblQuesNo.TabIndex = 1;
            this.lblQuesNo.Text = "第1题";
            // 
            // lblOperTimer
            // 
            this.lblOperTimer.AutoSize = true;
            this.lblOperTimer.BackColor = System.Drawing.Color.Transparent;
            this.lblOperTimer.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblOperTimer.Location = new System.Drawing.Point(560, 10);
            this.lblOperTimer.Name = "lblOperTimer";
            this.lblOperTimer.Size = new System.Drawing.Size(50, 21);
            this.lblOperTimer.TabIndex = 2;
            this.lblOperTimer.Text = "60:00";
            // 
            // rTextOperQues
            // 
            this.rTextOperQues.BackColor = System.Drawing.Color.White;
            this.rTextOperQues.Location = new System.Drawing.Point(12, 62);
            this.rTextOperQues.Name = "rTextOperQues";
            this.rTextOperQues.ReadOnly = true;
            this.rTextOperQues.Size = new System.Drawing.Size(676, 340);
            this.rTextOperQues.TabIndex = 3;
            this.rTextOperQues.Text = "";
            // 
            // btnOpen
            // 
            this.btnOpen.Location = new System.Drawing.Point(12, 415);
            this.btnOpen.Name = "btnOpen";
            this.btnOpen.Size = new System.Drawing.Size(90, 30);
            this.btnOpen.TabIndex = 4;
            this.btnOpen.Text = "开始作答";
            this.btnOpen.UseVisualStyleBackColor = true;
            this.btnOpen.Click += new System.EventHandler(this.btnOpen_Click);
            // 
            // btnReDo
            // 
            this.btnReDo.Location = new System.Drawing.Point(108, 415);
            this.btnReDo.Name = "btnReDo";
            this.btnReDo.Size = new System.Drawing.Size(70, 30);
            this.btnReDo.TabIndex = 5;
            this.btnReDo.Text = "重做";
            this.btnReDo.UseVisualStyleBackColor = true;
            this.btnReDo.Click += new System.EventHandler(this.btnReDo_Click);
            // 
            // btnOperVideo
            // 
            this.btnOperVideo.Location = new System.Drawing.Point(184, 415);
            this.btnOperVideo.Name = "btnOperVideo";
            this.btnOperVideo.Size = new System.Drawing.Size(80, 30);
            this.btnOperVideo.TabIndex = 6;
            this.btnOperVideo.Text = "操作演示";
            this.btnOperVideo.UseVisualStyleBackColor = true;
            this.btnOperVideo.Click += new System.EventHandler(this.btnOperVideo_Click);
            // 
            // btnOperSign
            // 
            this.btnOperSign.Location = new System.Drawing.Point(270, 415);
            this.btnOperSign.Name = "btnOperSign";
            this.btnOperSign.Size = new System.Drawing.Size(80, 30);
            this.btnOperSign.TabIndex = 7;
            this.btnOperSign.Text = "收藏本题";
            this.btnOperSign.UseVisualStyleBackColor = true;
            this.btnOperSign.Click += new System.EventHandler(this.btnOperSign_Click);
            // 
            // btnPrevious
            // 
            this.btnPrevious.Location = new System.Drawing.Point(356, 415);
            this.btnPrevious.Name = "btnPrevious";
            this.btnPrevious.Size = new System.Drawing.Size(70, 30);
            this.btnPrevious.TabIndex = 8;
            this.btnPrevious.Text = "上一题";
            this.btnPrevious.UseVisualStyleBackColor = true;
            this.btnPrevious.Click += new System.EventHandler(this.btnPrevious_Click);
            // 
            // btnNext
            // 
            this.btnNext.Location = new System.Drawing.Point(432, 415);
            this.btnNext.Name = "btnNext";
            this.btnNext.Size = new System.Drawing.Size(70, 30);
            this.btnNext.TabIndex = 9;
            this.btnNext.Text = "下一题";
            this.btnNext.UseVisualStyleBackColor = true;
            this.btnNext.Click += new System.EventHandler(this.btnNext_Click);
            // 
            // btnJiaoJuan
            // 
            this.btnJiaoJuan.Location = new System.Drawing.Point(518, 415);
            this.btnJiaoJuan.Name = "btnJiaoJuan";
            this.btnJiaoJuan.Size = new System.Drawing.Size(80, 30);
            this.btnJiaoJuan.TabIndex = 10;
            this.btnJiaoJuan.Text = "交卷评分";
            this.btnJiaoJuan.UseVisualStyleBackColor = true;
            this.btnJiaoJuan.Click += new System.EventHandler(this.btnJiaoJuan_Click);
            // 
            // btnOperClose
            // 
            this.btnOperClose.Location = new System.Drawing.Point(608, 415);
            this.btnOperClose.Name = "btnOperClose";
            this.btnOperClose.Size = new System.Drawing.Size(80, 30);
            this.btnOperClose.TabIndex = 11;
            this.btnOperClose.Text = "关闭";
            this.btnOperClose.UseVisualStyleBackColor = true;
            this.btnOperClose.Click += new System.EventHandler(this.btnOperClose_Click);
            // 
            // timer1
            // 
            this.timer1.Interval = 1000;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // FrmMOpertion
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(700, 460);
            this.Controls.Add(this.btnOperClose);
            this.Controls.Add(this.btnJiaoJuan);
            this.Controls.Add(this.btnNext);
            this.Controls.Add(this.btnPrevious);
            this.Controls.Add(this.btnOperSign);
            this.Controls.Add(this.btnOperVideo);
            this.Controls.Add(this.btnReDo);
            this.Controls.Add(this.btnOpen);
            this.Controls.Add(this.rTextOperQues);
            this.Controls.Add(this.lblOperTimer);
            this.Controls.Add(this.lblQuesNo);
            this.Controls.Add(this.lblOperCaption);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "FrmMOpertion";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "操作题";
            this.TopMost = true;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmMOpertion_FormClosing);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label lblOperCaption;
        private System.Windows.Forms.Label lblQuesNo;
        private System.Windows.Forms.Label lblOperTimer;
        private System.Windows.Forms.RichTextBox rTextOperQues;
        private System.Windows.Forms.Button btnOpen;
        private System.Windows.Forms.Button btnReDo;
        private System.Windows.Forms.Button btnOperVideo;
        private System.Windows.Forms.Button btnOperSign;
        private System.Windows.Forms.Button btnPrevious;
        private System.Windows.Forms.Button btnNext;
        private System.Windows.Forms.Button btnJiaoJuan;
        private System.Windows.Forms.Button btnOperClose;
        private System.Windows.Forms.Timer timer1;
    }
}
