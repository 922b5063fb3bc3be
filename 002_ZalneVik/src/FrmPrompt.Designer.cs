namespace ZalneVik
{
    partial class FrmPrompt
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
            this.rTextPrompt = new System.Windows.Forms.RichTextBox();
            this.lblAnswer = new System.Windows.Forms.Label();
            this.btnPromptVideo = new System.Windows.Forms.Button();
            this.btnPromptClose = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // rTextPrompt
            // 
            this.rTextPrompt.BackColor = System.Drawing.Color.White;
            this.rTextPrompt.Location = new System.Drawing.Point(12, 12);
            this.rTextPrompt.Name = "rTextPrompt";
            this.rTextPrompt.ReadOnly = true;
            this.rTextPrompt.Size = new System.Drawing.Size(576, 330);
            this.rTextPrompt.TabIndex = 0;
            this.rTextPrompt.Text = "";
            // 
            // lblAnswer
            // 
            this.lblAnswer.AutoSize = true;
            this.lblAnswer.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblAnswer.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(128)))), ((int)(((byte)(0)))));
            this.lblAnswer.Location = new System.Drawing.Point(12, 355);
            this.lblAnswer.Name = "lblAnswer";
            this.lblAnswer.Size = new System.Drawing.Size(90, 21);
            this.lblAnswer.TabIndex = 1;
            this.lblAnswer.Text = "参考答案：";
            // 
            // btnPromptVideo
            // 
            this.btnPromptVideo.Location = new System.Drawing.Point(398, 352);
            this.btnPromptVideo.Name = "btnPromptVideo";
            this.btnPromptVideo.Size = new System.Drawing.Size(90, 30);
            this.btnPromptVideo.TabIndex = 2;
            this.btnPromptVideo.Text = "操作演示";
            this.btnPromptVideo.UseVisualStyleBackColor = true;
            this.btnPromptVideo.Click += new System.EventHandler(this.btnPromptVideo_Click);
            // 
            // btnPromptClose
            // 
            this.btnPromptClose.Location = new System.Drawing.Point(498, 352);
            this.btnPromptClose.Name = "btnPromptClose";
            this.btnPromptClose.Size = new System.Drawing.Size(90, 30);
            this.btnPromptClose.TabIndex = 3;
            this.btnPromptClose.Text = "关闭";
            this.btnPromptClose.UseVisualStyleBackColor = true;
            this.btnPromptClose.Click += new System.EventHandler(this.btnPromptClose_Click);
            // 
            // FrmPrompt
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(600, 395);
            this.Controls.Add(this.btnPromptClose);
            this.Controls.Add(this.btnPromptVideo);
            this.Controls.Add(this.lblAnswer);
            this.Controls.Add(this.rTextPrompt);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "FrmPrompt";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "答案解析";
            this.TopMost = true;
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.RichTextBox rTextPrompt;
        private System.Windows.Forms.Label lblAnswer;
        private System.Windows.Forms.Button btnPromptVideo;
        private System.Windows.Forms.Button btnPromptClose;
    }
}
