namespace ZalneVik
{
    partial class FrmMSelectQues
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
            this.panSelect = new System.Windows.Forms.Panel();
            this.panHide = new System.Windows.Forms.Panel();
            this.lblHideSign = new System.Windows.Forms.Label();
            this.lblHideAlready = new System.Windows.Forms.Label();
            this.lblHideRight = new System.Windows.Forms.Label();
            this.btnSelNo = new System.Windows.Forms.Button();
            this.btnSelRight = new System.Windows.Forms.Button();
            this.btnSelClose = new System.Windows.Forms.Button();
            this.panBtn = new System.Windows.Forms.Panel();
            this.lblInfo = new System.Windows.Forms.Label();
            this.panHide.SuspendLayout();
            this.panBtn.SuspendLayout();
            this.SuspendLayout();
            // 
            // panSelect
            // 
            this.panSelect.Location = new System.Drawing.Point(12, 12);
            this.panSelect.Name = "panSelect";
            this.panSelect.Size = new System.Drawing.Size(657, 119);
            this.panSelect.TabIndex = 0;
            // 
            // panHide
            // 
            this.panHide.Controls.Add(this.lblHideSign);
            this.panHide.Controls.Add(this.lblHideAlready);
            this.panHide.Controls.Add(this.lblHideRight);
            this.panHide.Location = new System.Drawing.Point(479, 214);
            this.panHide.Name = "panHide";
            this.panHide.Size = new System.Drawing.Size(201, 77);
            this.panHide.TabIndex = 11;
            this.panHide.Visible = false;
            // 
            // lblHideSign
            // 
            this.lblHideSign.AutoSize = true;
            this.lblHideSign.Location = new System.Drawing.Point(45, 12);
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
            // btnSelNo
            // 
            this.btnSelNo.Location = new System.Drawing.Point(119, 3);
            this.btnSelNo.Name = "btnSelNo";
            this.btnSelNo.Size = new System.Drawing.Size(95, 30);
            this.btnSelNo.TabIndex = 12;
            this.btnSelNo.Text = "未答题样式";
            this.btnSelNo.UseVisualStyleBackColor = true;
            // 
            // btnSelRight
            // 
            this.btnSelRight.Location = new System.Drawing.Point(3, 3);
            this.btnSelRight.Name = "btnSelRight";
            this.btnSelRight.Size = new System.Drawing.Size(95, 30);
            this.btnSelRight.TabIndex = 13;
            this.btnSelRight.Text = "已答题样式";
            this.btnSelRight.UseVisualStyleBackColor = true;
            // 
            // btnSelClose
            // 
            this.btnSelClose.Location = new System.Drawing.Point(276, 1);
            this.btnSelClose.Name = "btnSelClose";
            this.btnSelClose.Size = new System.Drawing.Size(95, 34);
            this.btnSelClose.TabIndex = 14;
            this.btnSelClose.Text = "关 闭";
            this.btnSelClose.UseVisualStyleBackColor = true;
            this.btnSelClose.Click += new System.EventHandler(this.btnSelClose_Click);
            // 
            // panBtn
            // 
            this.panBtn.Controls.Add(this.lblInfo);
            this.panBtn.Controls.Add(this.btnSelClose);
            this.panBtn.Controls.Add(this.btnSelRight);
            this.panBtn.Controls.Add(this.btnSelNo);
            this.panBtn.Location = new System.Drawing.Point(58, 154);
            this.panBtn.Name = "panBtn";
            this.panBtn.Size = new System.Drawing.Size(397, 60);
            this.panBtn.TabIndex = 15;
            // 
            // lblInfo
            // 
            this.lblInfo.AutoSize = true;
            this.lblInfo.Location = new System.Drawing.Point(5, 40);
            this.lblInfo.Name = "lblInfo";
            this.lblInfo.Size = new System.Drawing.Size(365, 12);
            this.lblInfo.TabIndex = 15;
            this.lblInfo.Text = "标记题加粗下划线显示。评分后，答对题绿色显示，答错题红色显示";
            // 
            // FrmMSelectQues
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(692, 293);
            this.Controls.Add(this.panBtn);
            this.Controls.Add(this.panHide);
            this.Controls.Add(this.panSelect);
            this.Name = "FrmMSelectQues";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "选择试题";
            this.Load += new System.EventHandler(this.FrmMSelectQues_Load);
            this.panHide.ResumeLayout(false);
            this.panHide.PerformLayout();
            this.panBtn.ResumeLayout(false);
            this.panBtn.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.Panel panSelect;
        private System.Windows.Forms.Panel panHide;
        private System.Windows.Forms.Label lblHideSign;
        private System.Windows.Forms.Label lblHideAlready;
        private System.Windows.Forms.Label lblHideRight;
        private System.Windows.Forms.Button btnSelNo;
        private System.Windows.Forms.Button btnSelRight;
        private System.Windows.Forms.Button btnSelClose;
        private System.Windows.Forms.Panel panBtn;
        private System.Windows.Forms.Label lblInfo;

    }
}
