namespace ZalneVik
{
    partial class FrmLogPre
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
            this.logPrerTxt = new System.Windows.Forms.RichTextBox();
            this.btnPreLogEnter = new System.Windows.Forms.Button();
            this.lblPreExamName = new System.Windows.Forms.Label();
            this.btnPreLogExit = new System.Windows.Forms.Button();
            this.PanClassList = new System.Windows.Forms.Panel();
            this.progBar = new System.Windows.Forms.ProgressBar();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.chckAgree = new System.Windows.Forms.CheckBox();
            this.lblTimeCount = new System.Windows.Forms.Label();
            this.lblShengTime = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // logPrerTxt
            // 
            this.logPrerTxt.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.logPrerTxt.Location = new System.Drawing.Point(43, 152);
            this.logPrerTxt.Name = "logPrerTxt";
            this.logPrerTxt.Size = new System.Drawing.Size(439, 157);
            this.logPrerTxt.TabIndex = 0;
            this.logPrerTxt.Text = "            考生须知";
            // 
            // btnPreLogEnter
            // 
            this.btnPreLogEnter.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnPreLogEnter.Location = new System.Drawing.Point(438, 376);
            this.btnPreLogEnter.Name = "btnPreLogEnter";
            this.btnPreLogEnter.Size = new System.Drawing.Size(80, 25);
            this.btnPreLogEnter.TabIndex = 1;
            this.btnPreLogEnter.Text = " 开始考试";
            this.btnPreLogEnter.UseVisualStyleBackColor = true;
            this.btnPreLogEnter.Click += new System.EventHandler(this.btnPreLogEnter_Click);
            // 
            // lblPreExamName
            // 
            this.lblPreExamName.AutoSize = true;
            this.lblPreExamName.BackColor = System.Drawing.Color.Transparent;
            this.lblPreExamName.Font = new System.Drawing.Font("微软雅黑", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblPreExamName.Location = new System.Drawing.Point(72, 376);
            this.lblPreExamName.Name = "lblPreExamName";
            this.lblPreExamName.Size = new System.Drawing.Size(88, 25);
            this.lblPreExamName.TabIndex = 14;
            this.lblPreExamName.Text = "考试名称";
            // 
            // btnPreLogExit
            // 
            this.btnPreLogExit.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnPreLogExit.Location = new System.Drawing.Point(352, 376);
            this.btnPreLogExit.Name = "btnPreLogExit";
            this.btnPreLogExit.Size = new System.Drawing.Size(80, 25);
            this.btnPreLogExit.TabIndex = 15;
            this.btnPreLogExit.Text = "退出登录";
            this.btnPreLogExit.UseVisualStyleBackColor = true;
            this.btnPreLogExit.Visible = false;
            this.btnPreLogExit.Click += new System.EventHandler(this.btnPreLogExit_Click);
            // 
            // PanClassList
            // 
            this.PanClassList.Location = new System.Drawing.Point(26, 46);
            this.PanClassList.Name = "PanClassList";
            this.PanClassList.Size = new System.Drawing.Size(603, 155);
            this.PanClassList.TabIndex = 16;
            this.PanClassList.Visible = false;
            // 
            // progBar
            // 
            this.progBar.Location = new System.Drawing.Point(142, 415);
            this.progBar.Name = "progBar";
            this.progBar.Size = new System.Drawing.Size(357, 22);
            this.progBar.TabIndex = 17;
            // 
            // timer1
            // 
            this.timer1.Interval = 200;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // chckAgree
            // 
            this.chckAgree.AutoSize = true;
            this.chckAgree.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.chckAgree.Location = new System.Drawing.Point(244, 378);
            this.chckAgree.Name = "chckAgree";
            this.chckAgree.Size = new System.Drawing.Size(68, 18);
            this.chckAgree.TabIndex = 18;
            this.chckAgree.Text = "已阅读";
            this.chckAgree.UseVisualStyleBackColor = true;
            this.chckAgree.Visible = false;
            this.chckAgree.CheckedChanged += new System.EventHandler(this.chckAgree_CheckedChanged);
            // 
            // lblTimeCount
            // 
            this.lblTimeCount.AutoSize = true;
            this.lblTimeCount.BackColor = System.Drawing.Color.Transparent;
            this.lblTimeCount.Font = new System.Drawing.Font("微软雅黑", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblTimeCount.Location = new System.Drawing.Point(191, 335);
            this.lblTimeCount.Name = "lblTimeCount";
            this.lblTimeCount.Size = new System.Drawing.Size(107, 25);
            this.lblTimeCount.TabIndex = 19;
            this.lblTimeCount.Text = "考试总时间";
            this.lblTimeCount.Visible = false;
            // 
            // lblShengTime
            // 
            this.lblShengTime.AutoSize = true;
            this.lblShengTime.BackColor = System.Drawing.Color.Transparent;
            this.lblShengTime.Font = new System.Drawing.Font("微软雅黑", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblShengTime.Location = new System.Drawing.Point(325, 335);
            this.lblShengTime.Name = "lblShengTime";
            this.lblShengTime.Size = new System.Drawing.Size(126, 25);
            this.lblShengTime.TabIndex = 20;
            this.lblShengTime.Text = "考试剩余时间";
            this.lblShengTime.Visible = false;
            // 
            // FrmLogPre
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(701, 449);
            this.Controls.Add(this.lblShengTime);
            this.Controls.Add(this.lblTimeCount);
            this.Controls.Add(this.chckAgree);
            this.Controls.Add(this.progBar);
            this.Controls.Add(this.PanClassList);
            this.Controls.Add(this.btnPreLogExit);
            this.Controls.Add(this.btnPreLogEnter);
            this.Controls.Add(this.logPrerTxt);
            this.Controls.Add(this.lblPreExamName);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "FrmLogPre";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "登录须知";
            this.Load += new System.EventHandler(this.FrmLogPre_Load);
            this.Shown += new System.EventHandler(this.FrmLogPre_Shown);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.RichTextBox logPrerTxt;
        private System.Windows.Forms.Button btnPreLogEnter;
        private System.Windows.Forms.Label lblPreExamName;
        private System.Windows.Forms.Button btnPreLogExit;
        private System.Windows.Forms.Panel PanClassList;
        private System.Windows.Forms.ProgressBar progBar;
        private System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.CheckBox chckAgree;
        private System.Windows.Forms.Label lblTimeCount;
        private System.Windows.Forms.Label lblShengTime;
    }
}
