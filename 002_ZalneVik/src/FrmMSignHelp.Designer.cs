namespace ZalneVik
{
    partial class FrmMSignHelp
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
            this.lblAnswered = new System.Windows.Forms.Label();
            this.lblUnAnswer = new System.Windows.Forms.Label();
            this.lblRight = new System.Windows.Forms.Label();
            this.lblWrong = new System.Windows.Forms.Label();
            this.lblHalf = new System.Windows.Forms.Label();
            this.lblSign = new System.Windows.Forms.Label();
            this.btnClose = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblAnswered
            // 
            this.lblAnswered.AutoSize = true;
            this.lblAnswered.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblAnswered.Location = new System.Drawing.Point(20, 20);
            this.lblAnswered.Name = "lblAnswered";
            this.lblAnswered.Size = new System.Drawing.Size(100, 20);
            this.lblAnswered.TabIndex = 0;
            this.lblAnswered.Text = "已作答的题目";
            // 
            // lblUnAnswer
            // 
            this.lblUnAnswer.AutoSize = true;
            this.lblUnAnswer.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblUnAnswer.Location = new System.Drawing.Point(20, 50);
            this.lblUnAnswer.Name = "lblUnAnswer";
            this.lblUnAnswer.Size = new System.Drawing.Size(100, 20);
            this.lblUnAnswer.TabIndex = 1;
            this.lblUnAnswer.Text = "未作答的题目";
            // 
            // lblRight
            // 
            this.lblRight.AutoSize = true;
            this.lblRight.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblRight.Location = new System.Drawing.Point(20, 80);
            this.lblRight.Name = "lblRight";
            this.lblRight.Size = new System.Drawing.Size(100, 20);
            this.lblRight.TabIndex = 2;
            this.lblRight.Text = "交卷后：答对的题目";
            // 
            // lblWrong
            // 
            this.lblWrong.AutoSize = true;
            this.lblWrong.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblWrong.Location = new System.Drawing.Point(20, 110);
            this.lblWrong.Name = "lblWrong";
            this.lblWrong.Size = new System.Drawing.Size(100, 20);
            this.lblWrong.TabIndex = 3;
            this.lblWrong.Text = "交卷后：答错的题目";
            // 
            // lblHalf
            // 
            this.lblHalf.AutoSize = true;
            this.lblHalf.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblHalf.Location = new System.Drawing.Point(20, 140);
            this.lblHalf.Name = "lblHalf";
            this.lblHalf.Size = new System.Drawing.Size(100, 20);
            this.lblHalf.TabIndex = 4;
            this.lblHalf.Text = "交卷后：部分答对的题目";
            // 
            // lblSign
            // 
            this.lblSign.AutoSize = true;
            this.lblSign.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblSign.Location = new System.Drawing.Point(20, 170);
            this.lblSign.Name = "lblSign";
            this.lblSign.Size = new System.Drawing.Size(100, 20);
            this.lblSign.TabIndex = 5;
            this.lblSign.Text = "带下划线：已收藏的题目（点击题号收藏或取消）";
            // 
            // btnClose
            // 
            this.btnClose.Location = new System.Drawing.Point(290, 205);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(80, 28);
            this.btnClose.TabIndex = 6;
            this.btnClose.Text = "关闭";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // FrmMSignHelp
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(390, 245);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.lblAnswered);
            this.Controls.Add(this.lblUnAnswer);
            this.Controls.Add(this.lblRight);
            this.Controls.Add(this.lblWrong);
            this.Controls.Add(this.lblHalf);
            this.Controls.Add(this.lblSign);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmMSignHelp";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "答题标志说明";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label lblAnswered;
        private System.Windows.Forms.Label lblUnAnswer;
        private System.Windows.Forms.Label lblRight;
        private System.Windows.Forms.Label lblWrong;
        private System.Windows.Forms.Label lblHalf;
        private System.Windows.Forms.Label lblSign;
        private System.Windows.Forms.Button btnClose;
    }
}
