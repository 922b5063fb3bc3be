namespace ZalneVik
{
    partial class FrmMSdFill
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
            this.btnFillBack = new System.Windows.Forms.Button();
            this.btnFillReDo = new System.Windows.Forms.Button();
            this.btnFillAnswer = new System.Windows.Forms.Button();
            this.btnFillPing = new System.Windows.Forms.Button();
            this.panFillContent = new System.Windows.Forms.Panel();
            this.rTextTKQuestion = new System.Windows.Forms.RichTextBox();
            this.panFillAnswer = new System.Windows.Forms.Panel();
            this.panHide = new System.Windows.Forms.Panel();
            this.lblHideSign = new System.Windows.Forms.Label();
            this.lblHideAlready = new System.Windows.Forms.Label();
            this.lblHideRight = new System.Windows.Forms.Label();
            this.btnFillSign = new System.Windows.Forms.Button();
            this.panFillContent.SuspendLayout();
            this.panHide.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnFillBack
            // 
            this.btnFillBack.Location = new System.Drawing.Point(134, 548);
            this.btnFillBack.Name = "btnFillBack";
            this.btnFillBack.Size = new System.Drawing.Size(80, 25);
            this.btnFillBack.TabIndex = 1;
            this.btnFillBack.Text = "返回";
            this.btnFillBack.UseVisualStyleBackColor = true;
            this.btnFillBack.Click += new System.EventHandler(this.btnFillBack_Click);
            // 
            // btnFillReDo
            // 
            this.btnFillReDo.Location = new System.Drawing.Point(133, 517);
            this.btnFillReDo.Name = "btnFillReDo";
            this.btnFillReDo.Size = new System.Drawing.Size(81, 25);
            this.btnFillReDo.TabIndex = 2;
            this.btnFillReDo.Text = "重做";
            this.btnFillReDo.UseVisualStyleBackColor = true;
            this.btnFillReDo.Click += new System.EventHandler(this.btnFillReDo_Click);
            // 
            // btnFillAnswer
            // 
            this.btnFillAnswer.Location = new System.Drawing.Point(133, 485);
            this.btnFillAnswer.Name = "btnFillAnswer";
            this.btnFillAnswer.Size = new System.Drawing.Size(81, 26);
            this.btnFillAnswer.TabIndex = 4;
            this.btnFillAnswer.Text = "显示答案";
            this.btnFillAnswer.UseVisualStyleBackColor = true;
            this.btnFillAnswer.Click += new System.EventHandler(this.btnFillAnswer_Click);
            // 
            // btnFillPing
            // 
            this.btnFillPing.Location = new System.Drawing.Point(133, 453);
            this.btnFillPing.Name = "btnFillPing";
            this.btnFillPing.Size = new System.Drawing.Size(81, 26);
            this.btnFillPing.TabIndex = 8;
            this.btnFillPing.Text = "本题评分";
            this.btnFillPing.UseVisualStyleBackColor = true;
            this.btnFillPing.Click += new System.EventHandler(this.btnFillPing_Click);
            // 
            // panFillContent
            // 
            this.panFillContent.AutoScroll = true;
            this.panFillContent.BackColor = System.Drawing.Color.White;
            this.panFillContent.Controls.Add(this.rTextTKQuestion);
            this.panFillContent.Location = new System.Drawing.Point(12, 12);
            this.panFillContent.Name = "panFillContent";
            this.panFillContent.Size = new System.Drawing.Size(358, 369);
            this.panFillContent.TabIndex = 9;
            // 
            // rTextTKQuestion
            // 
            this.rTextTKQuestion.BackColor = System.Drawing.Color.White;
            this.rTextTKQuestion.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.rTextTKQuestion.Location = new System.Drawing.Point(12, 11);
            this.rTextTKQuestion.Name = "rTextTKQuestion";
            this.rTextTKQuestion.ReadOnly = true;
            this.rTextTKQuestion.Size = new System.Drawing.Size(318, 206);
            this.rTextTKQuestion.TabIndex = 8;
            this.rTextTKQuestion.Text = "";
            this.rTextTKQuestion.Visible = false;
            // 
            // panFillAnswer
            // 
            this.panFillAnswer.AutoScroll = true;
            this.panFillAnswer.BackColor = System.Drawing.Color.White;
            this.panFillAnswer.Location = new System.Drawing.Point(409, 23);
            this.panFillAnswer.Name = "panFillAnswer";
            this.panFillAnswer.Size = new System.Drawing.Size(315, 338);
            this.panFillAnswer.TabIndex = 10;
            // 
            // panHide
            // 
            this.panHide.Controls.Add(this.lblHideSign);
            this.panHide.Controls.Add(this.lblHideAlready);
            this.panHide.Controls.Add(this.lblHideRight);
            this.panHide.Location = new System.Drawing.Point(842, 139);
            this.panHide.Name = "panHide";
            this.panHide.Size = new System.Drawing.Size(234, 90);
            this.panHide.TabIndex = 14;
            this.panHide.Visible = false;
            // 
            // lblHideSign
            // 
            this.lblHideSign.AutoSize = true;
            this.lblHideSign.Location = new System.Drawing.Point(52, 17);
            this.lblHideSign.Name = "lblHideSign";
            this.lblHideSign.Size = new System.Drawing.Size(126, 14);
            this.lblHideSign.TabIndex = 4;
            this.lblHideSign.Text = "标记前未答 半对后";
            // 
            // lblHideAlready
            // 
            this.lblHideAlready.AutoSize = true;
            this.lblHideAlready.Location = new System.Drawing.Point(52, 62);
            this.lblHideAlready.Name = "lblHideAlready";
            this.lblHideAlready.Size = new System.Drawing.Size(126, 14);
            this.lblHideAlready.TabIndex = 3;
            this.lblHideAlready.Text = "题后 已答前未答后";
            // 
            // lblHideRight
            // 
            this.lblHideRight.AutoSize = true;
            this.lblHideRight.Location = new System.Drawing.Point(52, 48);
            this.lblHideRight.Name = "lblHideRight";
            this.lblHideRight.Size = new System.Drawing.Size(175, 14);
            this.lblHideRight.TabIndex = 2;
            this.lblHideRight.Text = "题前 正确前错误后 宽Left";
            // 
            // btnFillSign
            // 
            this.btnFillSign.Location = new System.Drawing.Point(134, 421);
            this.btnFillSign.Name = "btnFillSign";
            this.btnFillSign.Size = new System.Drawing.Size(81, 26);
            this.btnFillSign.TabIndex = 15;
            this.btnFillSign.Text = "标记本题";
            this.btnFillSign.UseVisualStyleBackColor = true;
            this.btnFillSign.Click += new System.EventHandler(this.btnFillSign_Click);
            // 
            // FrmMSdFill
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1024, 768);
            this.ControlBox = false;
            this.Controls.Add(this.btnFillSign);
            this.Controls.Add(this.panHide);
            this.Controls.Add(this.panFillAnswer);
            this.Controls.Add(this.panFillContent);
            this.Controls.Add(this.btnFillPing);
            this.Controls.Add(this.btnFillAnswer);
            this.Controls.Add(this.btnFillReDo);
            this.Controls.Add(this.btnFillBack);
            this.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmMSdFill";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "示例题库-填空题";
            this.Load += new System.EventHandler(this.FrmMSdFill_Load);
            this.panFillContent.ResumeLayout(false);
            this.panHide.ResumeLayout(false);
            this.panHide.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Button btnFillBack;
        private System.Windows.Forms.Button btnFillReDo;
        private System.Windows.Forms.Button btnFillAnswer;
        private System.Windows.Forms.Button btnFillPing;
        private System.Windows.Forms.Panel panFillContent;
        private System.Windows.Forms.Panel panFillAnswer;
        public System.Windows.Forms.RichTextBox rTextTKQuestion;
        private System.Windows.Forms.Panel panHide;
        private System.Windows.Forms.Label lblHideSign;
        private System.Windows.Forms.Label lblHideAlready;
        private System.Windows.Forms.Label lblHideRight;
        private System.Windows.Forms.Button btnFillSign;
    }
}
