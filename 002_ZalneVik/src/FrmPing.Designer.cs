namespace ZalneVik
{
    partial class FrmPing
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
            this.lblKsInfo = new System.Windows.Forms.Label();
            this.lblScore = new System.Windows.Forms.Label();
            this.rTextReport = new System.Windows.Forms.RichTextBox();
            this.btnBackQues = new System.Windows.Forms.Button();
            this.btnExit = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblKsInfo
            // 
            this.lblKsInfo.AutoSize = true;
            this.lblKsInfo.BackColor = System.Drawing.Color.Transparent;
            this.lblKsInfo.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblKsInfo.Location = new System.Drawing.Point(20, 15);
            this.lblKsInfo.Name = "lblKsInfo";
            this.lblKsInfo.Size = new System.Drawing.Size(65, 20);
            this.lblKsInfo.TabIndex = 0;
            this.lblKsInfo.Text = "考生信息";
            // 
            // lblScore
            // 
            this.lblScore.AutoSize = true;
            this.lblScore.BackColor = System.Drawing.Color.Transparent;
            this.lblScore.Font = new System.Drawing.Font("微软雅黑", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblScore.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(41)))), ((int)(((byte)(57)))));
            this.lblScore.Location = new System.Drawing.Point(18, 45);
            this.lblScore.Name = "lblScore";
            this.lblScore.Size = new System.Drawing.Size(80, 31);
            this.lblScore.TabIndex = 1;
            this.lblScore.Text = "成绩：";
            // 
            // rTextReport
            // 
            this.rTextReport.BackColor = System.Drawing.Color.White;
            this.rTextReport.Location = new System.Drawing.Point(20, 90);
            this.rTextReport.Name = "rTextReport";
            this.rTextReport.ReadOnly = true;
            this.rTextReport.Size = new System.Drawing.Size(600, 330);
            this.rTextReport.TabIndex = 2;
            this.rTextReport.Text = "";
            // 
            // btnBackQues
            // 
            this.btnBackQues.Location = new System.Drawing.Point(360, 435);
            this.btnBackQues.Name = "btnBackQues";
            this.btnBackQues.Size = new System.Drawing.Size(140, 30);
            this.btnBackQues.TabIndex = 3;
            this.btnBackQues.Text = "返回试卷看错题";
            this.btnBackQues.UseVisualStyleBackColor = true;
            this.btnBackQues.Click += new System.EventHandler(this.btnBackQues_Click);
            // 
            // btnExit
            // 
            this.btnExit.Location = new System.Drawing.Point(510, 435);
            this.btnExit.Name = "btnExit";
            this.btnExit.Size = new System.Drawing.Size(110, 30);
            this.btnExit.TabIndex = 4;
            this.btnExit.Text = "退出考试";
            this.btnExit.UseVisualStyleBackColor = true;
            this.btnExit.Click += new System.EventHandler(this.btnExit_Click);
            // 
            // FrmPing
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(640, 480);
            this.Controls.Add(this.btnExit);
            this.Controls.Add(this.btnBackQues);
            this.Controls.Add(this.rTextReport);
            this.Controls.Add(this.lblScore);
            this.Controls.Add(this.lblKsInfo);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmPing";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "交卷评分";
            this.Load += new System.EventHandler(this.FrmPing_Load);
            this.Shown += new System.EventHandler(this.FrmPing_Shown);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FrmPing_FormClosed);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label lblKsInfo;
        private System.Windows.Forms.Label lblScore;
        private System.Windows.Forms.RichTextBox rTextReport;
        private System.Windows.Forms.Button btnBackQues;
        private System.Windows.Forms.Button btnExit;
    }
}
