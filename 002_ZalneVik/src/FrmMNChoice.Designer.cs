namespace ZalneVik
{
    partial class FrmMNChoice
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
            this.btnClose = new System.Windows.Forms.Button();
            this.lblMove = new System.Windows.Forms.Label();
            this.manLogo1 = new System.Windows.Forms.PictureBox();
            this.lblCaption = new System.Windows.Forms.Label();
            this.panChContent = new System.Windows.Forms.Panel();
            this.btnCurNo = new System.Windows.Forms.Button();
            this.flowMainPanel = new System.Windows.Forms.FlowLayoutPanel();
            this.panControlBtn = new System.Windows.Forms.Panel();
            this.btnCtrlJiaoJuan = new System.Windows.Forms.Button();
            this.btnCtrlNext = new System.Windows.Forms.Button();
            this.btnCtrlPrevious = new System.Windows.Forms.Button();
            this.btnCtrlAnswer = new System.Windows.Forms.Button();
            this.btnCtrlCard = new System.Windows.Forms.Button();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.lblCurTimer = new System.Windows.Forms.Label();
            this.lblStuKsNo = new System.Windows.Forms.Label();
            this.lblStuName = new System.Windows.Forms.Label();
            this.panCNTop = new System.Windows.Forms.Panel();
            this.btnHelp = new System.Windows.Forms.Button();
            this.picUser = new System.Windows.Forms.PictureBox();
            this.panChCard = new System.Windows.Forms.FlowLayoutPanel();
            this.label1 = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.manLogo1)).BeginInit();
            this.panChContent.SuspendLayout();
            this.flowMainPanel.SuspendLayout();
            this.panControlBtn.SuspendLayout();
            this.panCNTop.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picUser)).BeginInit();
            this.SuspendLayout();
            // 
            // btnClose
            // 
            this.btnClose.BackColor = System.Drawing.Color.Red;
            this.btnClose.FlatAppearance.BorderSize = 0;
            this.btnClose.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnClose.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnClose.ForeColor = System.Drawing.Color.White;
            this.btnClose.Location = new System.Drawing.Point(918, 2);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(103, 35);
            this.btnClose.TabIndex = 45;
            this.btnClose.Text = "结束选择题";
            this.btnClose.UseVisualStyleBackColor = false;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // lblMove
            // 
            this.lblMove.BackColor = System.Drawing.Color.Transparent;
            this.lblMove.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblMove.Location = new System.Drawing.Point(0, 0);
            this.lblMove.Name = "lblMove";
            this.lblMove.Size = new System.Drawing.Size(1024, 38);
            this.lblMove.TabIndex = 46;
            this.lblMove.MouseDown += new System.Windows.Forms.MouseEventHandler(this.lblMove_MouseDown);
            this.lblMove.MouseMove += new System.Windows.Forms.MouseEventHandler(this.lblMove_MouseMove);
            // 
            // manLogo1
            // 
            this.manLogo1.Location = new System.Drawing.Point(7, 2);
            this.manLogo1.Name = "manLogo1";
            this.manLogo1.Size = new System.Drawing.Size(75, 32);
            this.manLogo1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.manLogo1.TabIndex = 47;
            this.manLogo1.TabStop = false;
            // 
            // lblCaption
            // 
            this.lblCaption.AutoSize = true;
            this.lblCaption.BackColor = System.Drawing.Color.Transparent;
            this.lblCaption.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblCaption.ForeColor = System.Drawing.Color.White;
            this.lblCaption.Location = new System.Drawing.Point(88, 12);
            this.lblCaption.Name = "lblCaption";
            this.lblCaption.Size = new System.Drawing.Size(126, 14);
            this.lblCaption.TabIndex = 48;
            this.lblCaption.Text = "二级C语言程序设计";
            this.lblCaption.MouseDown += new System.Windows.Forms.MouseEventHandler(this.lblCaption_MouseDown);
            this.lblCaption.MouseMove += new System.Windows.Forms.MouseEventHandler(this.lblCaption_MouseMove);
            // 
            // panChContent
            // 
            this.panChContent.AutoScroll = true;
            this.panChContent.BackColor = System.Drawing.Color.White;
            this.panChContent.Controls.Add(this.btnCurNo);
            this.panChContent.Controls.Add(this.flowMainPanel);
            this.panChContent.Location = new System.Drawing.Point(2, 90);
            this.panChContent.Margin = new System.Windows.Forms.Padding(0);
            this.panChContent.Name = "panChContent";
            this.panChContent.Size = new System.Drawing.Size(1019, 411);
            this.panChContent.TabIndex = 53;
            this.panChContent.Paint += new System.Windows.Forms.PaintEventHandler(this.panChContent_Paint);
            // 
            // btnCurNo
            // 
            this.btnCurNo.BackColor = System.Drawing.Color.White;
            this.btnCurNo.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(129)))), ((int)(((byte)(162)))), ((int)(((byte)(180)))));
            this.btnCurNo.FlatAppearance.BorderSize = 0;
            this.btnCurNo.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnCurNo.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnCurNo.Location = new System.Drawing.Point(6, 3);
            this.btnCurNo.Margin = new System.Windows.Forms.Padding(0);
            this.btnCurNo.Name = "btnCurNo";
            this.btnCurNo.Size = new System.Drawing.Size(34, 30);
            this.btnCurNo.TabIndex = 0;
            this.btnCurNo.Text = "20";
            this.btnCurNo.UseVisualStyleBackColor = false;
            this.btnCurNo.Click += new System.EventHandler(this.btnCurNo_Click);
            // 
            // flowMainPanel
            // 
            this.flowMainPanel.AutoScroll = true;
            this.flowMainPanel.Controls.Add(this.label1);
            this.flowMainPanel.Location = new System.Drawing.Point(39, 3);
            this.flowMainPanel.Name = "flowMainPanel";
            this.flowMainPanel.Size = new System.Drawing.Size(971, 405);
            this.flowMainPanel.TabIndex = 53;
            // 
            // panControlBtn
            // 
            this.panControlBtn.BackColor = System.Drawing.Color.Transparent;
            this.panControlBtn.Controls.Add(this.btnCtrlJiaoJuan);
            this.panControlBtn.Controls.Add(this.btnCtrlNext);
            this.panControlBtn.Controls.Add(this.btnCtrlPrevious);
            this.panControlBtn.Controls.Add(this.btnCtrlAnswer);
            this.panControlBtn.Location = new System.Drawing.Point(2, 44);
            this.panControlBtn.Margin = new System.Windows.Forms.Padding(0);
            this.panControlBtn.Name = "panControlBtn";
            this.panControlBtn.Size = new System.Drawing.Size(1019, 40);
            this.panControlBtn.TabIndex = 55;
            this.panControlBtn.Paint += new System.Windows.Forms.PaintEventHandler(this.panControlBtn_Paint);
            // 
            // btnCtrlJiaoJuan
            // 
            this.btnCtrlJiaoJuan.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.btnCtrlJiaoJuan.FlatAppearance.BorderColor = System.Drawing.Color.SteelBlue;
            this.btnCtrlJiaoJuan.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnCtrlJiaoJuan.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnCtrlJiaoJuan.Location = new System.Drawing.Point(309, 3);
            this.btnCtrlJiaoJuan.Name = "btnCtrlJiaoJuan";
            this.btnCtrlJiaoJuan.Size = new System.Drawing.Size(95, 32);
            this.btnCtrlJiaoJuan.TabIndex = 2;
            this.btnCtrlJiaoJuan.Text = "交卷";
            this.btnCtrlJiaoJuan.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnCtrlJiaoJuan.UseVisualStyleBackColor = false;
            this.btnCtrlJiaoJuan.Click += new System.EventHandler(this.btnCtrlJiaoJuan_Click);
            // 
            // btnCtrlNext
            // 
            this.btnCtrlNext.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.btnCtrlNext.FlatAppearance.BorderColor = System.Drawing.Color.SteelBlue;
            this.btnCtrlNext.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnCtrlNext.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnCtrlNext.Location = new System.Drawing.Point(107, 3);
            this.btnCtrlNext.Name = "btnCtrlNext";
            this.btnCtrlNext.Size = new System.Drawing.Size(95, 32);
            this.btnCtrlNext.TabIndex = 5;
            this.btnCtrlNext.Text = "下一题";
            this.btnCtrlNext.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnCtrlNext.UseVisualStyleBackColor = false;
            this.btnCtrlNext.Click += new System.EventHandler(this.btnCtrlNext_Click);
            // 
            // btnCtrlPrevious
            // 
            this.btnCtrlPrevious.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.btnCtrlPrevious.FlatAppearance.BorderColor = System.Drawing.Color.SteelBlue;
            this.btnCtrlPrevious.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnCtrlPrevious.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnCtrlPrevious.Location = new System.Drawing.Point(6, 3);
            this.btnCtrlPrevious.Name = "btnCtrlPrevious";
            this.btnCtrlPrevious.Size = new System.Drawing.Size(95, 32);
            this.btnCtrlPrevious.TabIndex = 0;
            this.btnCtrlPrevious.Text = "上一题";
            this.btnCtrlPrevious.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnCtrlPrevious.UseVisualStyleBackColor = false;
            this.btnCtrlPrevious.Click += new System.EventHandler(this.btnCtrlPrevious_Click);
            // 
            // btnCtrlAnswer
            // 
            this.btnCtrlAnswer.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.btnCtrlAnswer.FlatAppearance.BorderColor = System.Drawing.Color.SteelBlue;
            this.btnCtrlAnswer.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnCtrlAnswer.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnCtrlAnswer.Location = new System.Drawing.Point(208, 3);
            this.btnCtrlAnswer.Name = "btnCtrlAnswer";
            this.btnCtrlAnswer.Size = new System.Drawing.Size(95, 32);
            this.btnCtrlAnswer.TabIndex = 9;
            this.btnCtrlAnswer.Text = "查看答案";
            this.btnCtrlAnswer.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnCtrlAnswer.UseVisualStyleBackColor = false;
            this.btnCtrlAnswer.Click += new System.EventHandler(this.btnCtrlAnswer_Click);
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
            this.btnCtrlCard.Location = new System.Drawing.Point(722, -1);
            this.btnCtrlCard.Name = "btnCtrlCard";
            this.btnCtrlCard.Size = new System.Drawing.Size(40, 41);
            this.btnCtrlCard.TabIndex = 12;
            this.btnCtrlCard.Text = "答";
            this.btnCtrlCard.UseVisualStyleBackColor = false;
            this.btnCtrlCard.Click += new System.EventHandler(this.btnCtrlCard_Click);
            // 
            // timer1
            // 
            this.timer1.Interval = 1000;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // lblCurTimer
            // 
            this.lblCurTimer.AutoSize = true;
            this.lblCurTimer.Font = new System.Drawing.Font("黑体", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblCurTimer.ForeColor = System.Drawing.Color.White;
            this.lblCurTimer.Location = new System.Drawing.Point(830, 9);
            this.lblCurTimer.Name = "lblCurTimer";
            this.lblCurTimer.Size = new System.Drawing.Size(70, 21);
            this.lblCurTimer.TabIndex = 5;
            this.lblCurTimer.Text = "60:00";
            // 
            // lblStuKsNo
            // 
            this.lblStuKsNo.AutoSize = true;
            this.lblStuKsNo.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblStuKsNo.ForeColor = System.Drawing.Color.White;
            this.lblStuKsNo.Location = new System.Drawing.Point(572, 12);
            this.lblStuKsNo.Name = "lblStuKsNo";
            this.lblStuKsNo.Size = new System.Drawing.Size(105, 14);
            this.lblStuKsNo.TabIndex = 5;
            this.lblStuKsNo.Text = "考号：89945166";
            // 
            // lblStuName
            // 
            this.lblStuName.AutoSize = true;
            this.lblStuName.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblStuName.ForeColor = System.Drawing.Color.White;
            this.lblStuName.Location = new System.Drawing.Point(461, 12);
            this.lblStuName.Name = "lblStuName";
            this.lblStuName.Size = new System.Drawing.Size(105, 14);
            this.lblStuName.TabIndex = 0;
            this.lblStuName.Text = "姓名：博文";
            // 
            // panCNTop
            // 
            this.panCNTop.BackColor = System.Drawing.Color.SteelBlue;
            this.panCNTop.Controls.Add(this.btnHelp);
            this.panCNTop.Controls.Add(this.picUser);
            this.panCNTop.Controls.Add(this.btnCtrlCard);
            this.panCNTop.Controls.Add(this.lblStuKsNo);
            this.panCNTop.Controls.Add(this.manLogo1);
            this.panCNTop.Controls.Add(this.btnClose);
            this.panCNTop.Controls.Add(this.lblCurTimer);
            this.panCNTop.Controls.Add(this.lblCaption);
            this.panCNTop.Controls.Add(this.lblStuName);
            this.panCNTop.Controls.Add(this.lblMove);
            this.panCNTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.panCNTop.Location = new System.Drawing.Point(0, 0);
            this.panCNTop.Margin = new System.Windows.Forms.Padding(0);
            this.panCNTop.Name = "panCNTop";
            this.panCNTop.Size = new System.Drawing.Size(1024, 38);
            this.panCNTop.TabIndex = 59;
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
            this.btnHelp.Location = new System.Drawing.Point(768, -1);
            this.btnHelp.Name = "btnHelp";
            this.btnHelp.Size = new System.Drawing.Size(40, 40);
            this.btnHelp.TabIndex = 50;
            this.btnHelp.Text = "助";
            this.btnHelp.UseVisualStyleBackColor = false;
            this.btnHelp.Click += new System.EventHandler(this.btnHelp_Click);
            // 
            // picUser
            // 
            this.picUser.Location = new System.Drawing.Point(428, 3);
            this.picUser.Name = "picUser";
            this.picUser.Size = new System.Drawing.Size(32, 32);
            this.picUser.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.picUser.TabIndex = 49;
            this.picUser.TabStop = false;
            // 
            // panChCard
            // 
            this.panChCard.AutoScroll = true;
            this.panChCard.BackColor = System.Drawing.Color.White;
            this.panChCard.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panChCard.Location = new System.Drawing.Point(0, 504);
            this.panChCard.Name = "panChCard";
            this.panChCard.Padding = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.panChCard.Size = new System.Drawing.Size(1024, 96);
            this.panChCard.TabIndex = 60;
            this.panChCard.Paint += new System.Windows.Forms.PaintEventHandler(this.panChCard_Paint);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label1.Location = new System.Drawing.Point(3, 0);
            this.label1.Name = "label1";
            this.label1.Padding = new System.Windows.Forms.Padding(20);
            this.label1.Size = new System.Drawing.Size(448, 56);
            this.label1.TabIndex = 0;
            this.label1.Text = "  请点击“题号”或者“上一题”“下一题”进行选题。";
            // 
            // FrmMNChoice
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1024, 600);
            this.Controls.Add(this.panChCard);
            this.Controls.Add(this.panCNTop);
            this.Controls.Add(this.panControlBtn);
            this.Controls.Add(this.panChContent);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "FrmMNChoice";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "博文选择题";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmMNChoice_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.manLogo1)).EndInit();
            this.panChContent.ResumeLayout(false);
            this.flowMainPanel.ResumeLayout(false);
            this.flowMainPanel.PerformLayout();
            this.panControlBtn.ResumeLayout(false);
            this.panCNTop.ResumeLayout(false);
            this.panCNTop.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picUser)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.Label lblMove;
        private System.Windows.Forms.PictureBox manLogo1;
        private System.Windows.Forms.Label lblCaption;
        private System.Windows.Forms.Panel panChContent;
        private System.Windows.Forms.Panel panControlBtn;
        private System.Windows.Forms.Button btnCtrlCard;
        private System.Windows.Forms.Button btnCtrlNext;
        private System.Windows.Forms.Button btnCtrlPrevious;
        private System.Windows.Forms.Button btnCtrlAnswer;
        private System.Windows.Forms.Button btnCtrlJiaoJuan;
        private System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.Label lblCurTimer;
        private System.Windows.Forms.Label lblStuKsNo;
        private System.Windows.Forms.Label lblStuName;
        private System.Windows.Forms.Panel panCNTop;
        private System.Windows.Forms.Button btnCurNo;
        private System.Windows.Forms.FlowLayoutPanel flowMainPanel;
        private System.Windows.Forms.PictureBox picUser;
        private System.Windows.Forms.Button btnHelp;
        private System.Windows.Forms.FlowLayoutPanel panChCard;
        private System.Windows.Forms.Label label1;
    }
}
