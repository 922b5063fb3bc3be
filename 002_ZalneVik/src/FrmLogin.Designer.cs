namespace ZalneVik
{
    partial class FrmLogin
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
            this.loglblNo = new System.Windows.Forms.Label();
            this.logTxtNo = new System.Windows.Forms.TextBox();
            this.logBtnEnter = new System.Windows.Forms.Button();
            this.logBtnExit = new System.Windows.Forms.Button();
            this.lblMove = new System.Windows.Forms.Label();
            this.logTxtUserName = new System.Windows.Forms.TextBox();
            this.loglblUserName = new System.Windows.Forms.Label();
            this.lblExamName = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // loglblNo
            // 
            this.loglblNo.AutoSize = true;
            this.loglblNo.BackColor = System.Drawing.Color.Transparent;
            this.loglblNo.Location = new System.Drawing.Point(155, 61);
            this.loglblNo.Name = "loglblNo";
            this.loglblNo.Size = new System.Drawing.Size(65, 12);
            this.loglblNo.TabIndex = 3;
            this.loglblNo.Text = "准考证号：";
            // 
            // logTxtNo
            // 
            this.logTxtNo.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.logTxtNo.Location = new System.Drawing.Point(238, 59);
            this.logTxtNo.Name = "logTxtNo";
            this.logTxtNo.Size = new System.Drawing.Size(207, 14);
            this.logTxtNo.TabIndex = 6;
            // 
            // logBtnEnter
            // 
            this.logBtnEnter.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.logBtnEnter.Location = new System.Drawing.Point(210, 255);
            this.logBtnEnter.Name = "logBtnEnter";
            this.logBtnEnter.Size = new System.Drawing.Size(106, 38);
            this.logBtnEnter.TabIndex = 8;
            this.logBtnEnter.Text = "开始登录";
            this.logBtnEnter.UseVisualStyleBackColor = true;
            this.logBtnEnter.Click += new System.EventHandler(this.logBtnEnter_Click);
            // 
            // logBtnExit
            // 
            this.logBtnExit.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.logBtnExit.Location = new System.Drawing.Point(354, 255);
            this.logBtnExit.Name = "logBtnExit";
            this.logBtnExit.Size = new System.Drawing.Size(110, 38);
            this.logBtnExit.TabIndex = 9;
            this.logBtnExit.Text = "退出登录";
            this.logBtnExit.UseVisualStyleBackColor = true;
            this.logBtnExit.Click += new System.EventHandler(this.logBtnExit_Click);
            // 
            // lblMove
            // 
            this.lblMove.BackColor = System.Drawing.Color.Transparent;
            this.lblMove.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblMove.Location = new System.Drawing.Point(0, 0);
            this.lblMove.Name = "lblMove";
            this.lblMove.Size = new System.Drawing.Size(802, 29);
            this.lblMove.TabIndex = 10;
            this.lblMove.MouseDown += new System.Windows.Forms.MouseEventHandler(this.lblMove_MouseDown);
            this.lblMove.MouseMove += new System.Windows.Forms.MouseEventHandler(this.lblMove_MouseMove);
            // 
            // logTxtUserName
            // 
            this.logTxtUserName.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.logTxtUserName.Location = new System.Drawing.Point(238, 92);
            this.logTxtUserName.Name = "logTxtUserName";
            this.logTxtUserName.Size = new System.Drawing.Size(207, 14);
            this.logTxtUserName.TabIndex = 12;
            // 
            // loglblUserName
            // 
            this.loglblUserName.AutoSize = true;
            this.loglblUserName.BackColor = System.Drawing.Color.Transparent;
            this.loglblUserName.Location = new System.Drawing.Point(155, 94);
            this.loglblUserName.Name = "loglblUserName";
            this.loglblUserName.Size = new System.Drawing.Size(65, 12);
            this.loglblUserName.TabIndex = 11;
            this.loglblUserName.Text = "考生姓名：";
            // 
            // lblExamName
            // 
            this.lblExamName.AutoSize = true;
            this.lblExamName.BackColor = System.Drawing.Color.Transparent;
            this.lblExamName.Font = new System.Drawing.Font("微软雅黑", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblExamName.Location = new System.Drawing.Point(367, 185);
            this.lblExamName.Name = "lblExamName";
            this.lblExamName.Size = new System.Drawing.Size(88, 25);
            this.lblExamName.TabIndex = 13;
            this.lblExamName.Text = "考试名称";
            // 
            // FrmLogin
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(802, 604);
            this.ControlBox = false;
            this.Controls.Add(this.lblExamName);
            this.Controls.Add(this.logTxtUserName);
            this.Controls.Add(this.logTxtNo);
            this.Controls.Add(this.logBtnEnter);
            this.Controls.Add(this.logBtnExit);
            this.Controls.Add(this.loglblUserName);
            this.Controls.Add(this.lblMove);
            this.Controls.Add(this.loglblNo);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "FrmLogin";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "蓝海考试练习系统-考生登录";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label loglblNo;
        private System.Windows.Forms.TextBox logTxtNo;
        private System.Windows.Forms.Button logBtnEnter;
        private System.Windows.Forms.Button logBtnExit;
        private System.Windows.Forms.Label lblMove;
        private System.Windows.Forms.TextBox logTxtUserName;
        private System.Windows.Forms.Label loglblUserName;
        private System.Windows.Forms.Label lblExamName;
    }
}
