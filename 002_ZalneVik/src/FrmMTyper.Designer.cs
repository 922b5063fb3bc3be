namespace ZalneVik
{
    partial class FrmMTyper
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
            this.lblTypeCaption = new System.Windows.Forms.Label();
            this.lblQuesNo = new System.Windows.Forms.Label();
            this.lblTypeTimer = new System.Windows.Forms.Label();
            this.rTextOriginal = new System.Windows.Forms.RichTextBox();
            this.txtTyper = new System.Windows.Forms.TextBox();
            this.lblTypeInfo = new System.Windows.Forms.Label();
            this.btnPrevious = new System.Windows.Forms.Button();
            this.btnNext = new System.Windows.Forms.Button();
            this.btnJiaoJuan = new System.Windows.Forms.Button();
            this.btnTypeClose = new System.Windows.Forms.Button();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.SuspendLayout();
            // 
            // lblTypeCaption
            // 
            this.lblTypeCaption.AutoSize = true;
            this.lblTypeCaption.BackColor = System.Drawing.Color.Transparent;
            this.lblTypeCaption.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblTypeCaption.Location = new System.Drawing.Point(12, 10);
            this.lblTypeCaption.Name = "lblTypeCaption";
            this.lblTypeCaption.Size = new System.Drawing.Size(74, 21);
            this.lblTypeCaption.TabIndex = 0;
            this.lblTypeCaption.Text = "打字题";
            // 
            // lblQuesNo
            // 
            this.lblQuesNo.AutoEllipsis = true;
            this.lblQuesNo.BackColor = System.Drawing.Color.Transparent;
            this.lblQuesNo.Location = new System.Drawing.Point(14, 42);
            this.lblQuesNo.Name = "lblQuesNo";
            this.lblQuesNo.Size = new System.Drawing.Size(670, 14);
            this.lblQuesNo.TabIndex = 1;
            this.lblQuesNo.Text = "第1题";
            // 
            // lblTypeTimer
            // 
            this.lblTypeTimer.AutoSize = true;
            this.lblTypeTimer.BackColor = System.Drawing.Color.Transparent;
            this.lblTypeTimer.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblTypeTimer.Location = new System.Drawing.Point(560, 10);
            this.lblTypeTimer.Name = "lblTypeTimer";
            this.lblTypeTimer.Size = new System.Drawing.Size(50, 21);
            this.lblTypeTimer.TabIndex = 2;
            this.lblTypeTimer.Text = "00:00";
            // 
            // rTextOriginal
            // 
            this.rTextOriginal.BackColor = System.Drawing.Color.White;
            this.rTextOriginal.Font = new System.Drawing.Font("宋体", 14F);
            this.rTextOriginal.Location = new System.Drawing.Point(12, 62);
            this.rTextOriginal.Name = "rTextOriginal";
            this.rTextOriginal.ReadOnly = true;
            this.rTextOriginal.Size = new System.Drawing.Size(676, 170);
            this.rTextOriginal.TabIndex = 3;
            this.rTextOriginal.Text = "";
            // 
            // txtTyper
            // 
            this.txtTyper.Font = new System.Drawing.Font("宋体", 14F);
            this.txtTyper.Location = new System.Drawing.Point(12, 240);
            this.txtTyper.Multiline = true;
            this.txtTyper.Name = "txtTyper";
            this.txtTyper.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtTyper.Size = new System.Drawing.Size(676, 160);
            this.txtTyper.TabIndex = 4;
            this.txtTyper.TextChanged += new System.EventHandler(this.txtTyper_TextChanged);
            // 
            // lblTypeInfo
            // 
            this.lblTypeInfo.AutoSize = true;
            this.lblTypeInfo.BackColor = System.Drawing.Color.Transparent;
            this.lblTypeInfo.Location = new System.Drawing.Point(14, 424);
            this.lblTypeInfo.Name = "lblTypeInfo";
            this.lblTypeInfo.Size = new System.Drawing.Size(0, 12);
            this.lblTypeInfo.TabIndex = 5;
            // 
            // btnPrevious
            // 
            this.btnPrevious.Location = new System.Drawing.Point(342, 415);
            this.btnPrevious.Name = "btnPrevious";
            this.btnPrevious.Size = new System.Drawing.Size(70, 30);
            this.btnPrevious.TabIndex = 6;
            this.btnPrevious.Text = "上一题";
            this.btnPrevious.UseVisualStyleBackColor = true;
            this.btnPrevious.Click += new System.EventHandler(this.btnPrevious_Click);
            // 
            // btnNext
            // 
            this.btnNext.Location = new System.Drawing.Point(418, 415);
            this.btnNext.Name = "btnNext";
            this.btnNext.Size = new System.Drawing.Size(70, 30);
            this.btnNext.TabIndex = 7;
            this.btnNext.Text = "下一题";
            this.btnNext.UseVisualStyleBackColor = true;
            this.btnNext.Click += new System.EventHandler(this.btnNext_Click);
            // 
            // btnJiaoJuan
            // 
            this.btnJiaoJuan.Location = new System.Drawing.Point(508, 415);
            this.btnJiaoJuan.Name = "btnJiaoJuan";
            this.btnJiaoJuan.Size = new System.Drawing.Size(80, 30);
            this.btnJiaoJuan.TabIndex = 8;
            this.btnJiaoJuan.Text = "交卷评分";
            this.btnJiaoJuan.UseVisualStyleBackColor = true;
            this.btnJiaoJuan.Click += new System.EventHandler(this.btnJiaoJuan_Click);
            // 
            // btnTypeClose
            // 
            this.btnTypeClose.Location = new System.Drawing.Point(598, 415);
            this.btnTypeClose.Name = "btnTypeClose";
            this.btnTypeClose.Size = new System.Drawing.Size(90, 30);
            this.btnTypeClose.TabIndex = 9;
            this.btnTypeClose.Text = "关闭";
            this.btnTypeClose.UseVisualStyleBackColor = true;
            this.btnTypeClose.Click += new System.EventHandler(this.btnTypeClose_Click);
            // 
            // timer1
            // 
            this.timer1.Interval = 1000;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // FrmMTyper
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(700, 460);
            this.Controls.Add(this.btnTypeClose);
            this.Controls.Add(this.btnJiaoJuan);
            this.Controls.Add(this.btnNext);
            this.Controls.Add(this.btnPrevious);
            this.Controls.Add(this.lblTypeInfo);
            this.Controls.Add(this.txtTyper);
            this.Controls.Add(this.rTextOriginal);
            this.Controls.Add(this.lblTypeTimer);
            this.Controls.Add(this.lblQuesNo);
            this.Controls.Add(this.lblTypeCaption);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "FrmMTyper";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "打字题";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmMTyper_FormClosing);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label lblTypeCaption;
        private System.Windows.Forms.Label lblQuesNo;
        private System.Windows.Forms.Label lblTypeTimer;
        private System.Windows.Forms.RichTextBox rTextOriginal;
        private System.Windows.Forms.TextBox txtTyper;
        private System.Windows.Forms.Label lblTypeInfo;
        private System.Windows.Forms.Button btnPrevious;
        private System.Windows.Forms.Button btnNext;
        private System.Windows.Forms.Button btnJiaoJuan;
        private System.Windows.Forms.Button btnTypeClose;
        private System.Windows.Forms.Timer timer1;
    }
}
