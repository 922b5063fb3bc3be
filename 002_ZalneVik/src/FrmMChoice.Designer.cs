namespace ZalneVik
{
    partial class FrmMChoice
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.rTextChoice = new System.Windows.Forms.RichTextBox();
            this.panChoicesCtrl = new System.Windows.Forms.Panel();
            this.choiceBtnPing = new System.Windows.Forms.Button();
            this.choiceBtnClose = new System.Windows.Forms.Button();
            this.choiceBtnStatus = new System.Windows.Forms.Button();
            this.choiceBtnLast = new System.Windows.Forms.Button();
            this.choiceBtnNext = new System.Windows.Forms.Button();
            this.choiceBtnPre = new System.Windows.Forms.Button();
            this.choiceBtnFirst = new System.Windows.Forms.Button();
            this.panHide = new System.Windows.Forms.Panel();
            this.lblHideSign = new System.Windows.Forms.Label();
            this.lblHideAlready = new System.Windows.Forms.Label();
            this.lblHideRight = new System.Windows.Forms.Label();
            this.panChoiceContent = new System.Windows.Forms.Panel();
            this.panAnswerChoices = new System.Windows.Forms.Panel();
            this.choiceBtnSign = new System.Windows.Forms.Button();
            this.choiceBtnAnswer = new System.Windows.Forms.Button();
            this.panChoicesCtrl.SuspendLayout();
            this.panHide.SuspendLayout();
            this.panChoiceContent.SuspendLayout();
            this.SuspendLayout();
            // 
            // rTextChoice
            // 
            this.rTextChoice.BackColor = System.Drawing.Color.White;
            this.rTextChoice.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.rTextChoice.DetectUrls = false;
            this.rTextChoice.Location = new System.Drawing.Point(14, 14);
            this.rTextChoice.Name = "rTextChoice";
            this.rTextChoice.ReadOnly = true;
            this.rTextChoice.Size = new System.Drawing.Size(435, 126);
            this.rTextChoice.TabIndex = 10;
            this.rTextChoice.Text = "";
            // 
            // panChoicesCtrl
            // 
            this.panChoicesCtrl.Controls.Add(this.choiceBtnAnswer);
            this.panChoicesCtrl.Controls.Add(this.choiceBtnSign);
            this.panChoicesCtrl.Controls.Add(this.choiceBtnPing);
            this.panChoicesCtrl.Controls.Add(this.choiceBtnClose);
            this.panChoicesCtrl.Controls.Add(this.choiceBtnStatus);
            this.panChoicesCtrl.Controls.Add(this.choiceBtnLast);
            this.panChoicesCtrl.Controls.Add(this.choiceBtnNext);
            this.panChoicesCtrl.Controls.Add(this.choiceBtnPre);
            this.panChoicesCtrl.Controls.Add(this.choiceBtnFirst);
            this.panChoicesCtrl.Location = new System.Drawing.Point(40, 343);
            this.panChoicesCtrl.Name = "panChoicesCtrl";
            this.panChoicesCtrl.Size = new System.Drawing.Size(510, 75);
            this.panChoicesCtrl.TabIndex = 12;
            // 
            // choiceBtnPing
            // 
            this.choiceBtnPing.Location = new System.Drawing.Point(332, 42);
            this.choiceBtnPing.Name = "choiceBtnPing";
            this.choiceBtnPing.Size = new System.Drawing.Size(90, 31);
            this.choiceBtnPing.TabIndex = 6;
            this.choiceBtnPing.Text = "评分";
            this.choiceBtnPing.UseVisualStyleBackColor = true;
            this.choiceBtnPing.Click += new System.EventHandler(this.choiceBtnPing_Click);
            // 
            // choiceBtnClose
            // 
            this.choiceBtnClose.Location = new System.Drawing.Point(420, 40);
            this.choiceBtnClose.Name = "choiceBtnClose";
            this.choiceBtnClose.Size = new System.Drawing.Size(90, 31);
            this.choiceBtnClose.TabIndex = 5;
            this.choiceBtnClose.Text = "关闭";
            this.choiceBtnClose.UseVisualStyleBackColor = true;
            this.choiceBtnClose.Click += new System.EventHandler(this.choiceBtnClose_Click);
            // 
            // choiceBtnStatus
            // 
            this.choiceBtnStatus.Location = new System.Drawing.Point(236, 40);
            this.choiceBtnStatus.Name = "choiceBtnStatus";
            this.choiceBtnStatus.Size = new System.Drawing.Size(90, 31);
            this.choiceBtnStatus.TabIndex = 4;
            this.choiceBtnStatus.Text = "答题状况";
            this.choiceBtnStatus.UseVisualStyleBackColor = true;
            this.choiceBtnStatus.Click += new System.EventHandler(this.choiceBtnStatus_Click);
            // 
            // choiceBtnLast
            // 
            this.choiceBtnLast.Location = new System.Drawing.Point(332, 3);
            this.choiceBtnLast.Name = "choiceBtnLast";
            this.choiceBtnLast.Size = new System.Drawing.Size(90, 31);
            this.choiceBtnLast.TabIndex = 3;
            this.choiceBtnLast.Text = "最后题";
            this.choiceBtnLast.UseVisualStyleBackColor = true;
            this.choiceBtnLast.Click += new System.EventHandler(this.choiceBtnLast_Click);
            // 
            // choiceBtnNext
            // 
            this.choiceBtnNext.Location = new System.Drawing.Point(236, 3);
            this.choiceBtnNext.Name = "choiceBtnNext";
            this.choiceBtnNext.Size = new System.Drawing.Size(90, 31);
            this.choiceBtnNext.TabIndex = 2;
            this.choiceBtnNext.Text = "下一题";
            this.choiceBtnNext.UseVisualStyleBackColor = true;
            this.choiceBtnNext.Click += new System.EventHandler(this.choiceBtnNext_Click);
            // 
            // choiceBtnPre
            // 
            this.choiceBtnPre.Location = new System.Drawing.Point(120, 3);
            this.choiceBtnPre.Name = "choiceBtnPre";
            this.choiceBtnPre.Size = new System.Drawing.Size(90, 31);
            this.choiceBtnPre.TabIndex = 1;
            this.choiceBtnPre.Text = "上一题";
            this.choiceBtnPre.UseVisualStyleBackColor = true;
            this.choiceBtnPre.Click += new System.EventHandler(this.choiceBtnPre_Click);
            // 
            // choiceBtnFirst
            // 
            this.choiceBtnFirst.Location = new System.Drawing.Point(23, 3);
            this.choiceBtnFirst.Name = "choiceBtnFirst";
            this.choiceBtnFirst.Size = new System.Drawing.Size(90, 31);
            this.choiceBtnFirst.TabIndex = 0;
            this.choiceBtnFirst.Text = "第一题";
            this.choiceBtnFirst.UseVisualStyleBackColor = true;
            this.choiceBtnFirst.Click += new System.EventHandler(this.choiceBtnFirst_Click);
            // 
            // panHide
            // 
            this.panHide.Controls.Add(this.lblHideSign);
            this.panHide.Controls.Add(this.lblHideAlready);
            this.panHide.Controls.Add(this.lblHideRight);
            this.panHide.Location = new System.Drawing.Point(593, 201);
            this.panHide.Name = "panHide";
            this.panHide.Size = new System.Drawing.Size(234, 90);
            this.panHide.TabIndex = 13;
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
            // panChoiceContent
            // 
            this.panChoiceContent.AutoScroll = true;
            this.panChoiceContent.Controls.Add(this.rTextChoice);
            this.panChoiceContent.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.panChoiceContent.Location = new System.Drawing.Point(26, 21);
            this.panChoiceContent.Name = "panChoiceContent";
            this.panChoiceContent.Size = new System.Drawing.Size(496, 165);
            this.panChoiceContent.TabIndex = 14;
            // 
            // panAnswerChoices
            // 
            this.panAnswerChoices.AutoScroll = true;
            this.panAnswerChoices.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.panAnswerChoices.Location = new System.Drawing.Point(26, 201);
            this.panAnswerChoices.Name = "panAnswerChoices";
            this.panAnswerChoices.Size = new System.Drawing.Size(496, 126);
            this.panAnswerChoices.TabIndex = 15;
            // 
            // choiceBtnSign
            // 
            this.choiceBtnSign.Location = new System.Drawing.Point(250, 5);
            this.choiceBtnSign.Name = "choiceBtnSign";
            this.choiceBtnSign.Size = new System.Drawing.Size(90, 31);
            this.choiceBtnSign.TabIndex = 7;
            this.choiceBtnSign.Text = "标记";
            this.choiceBtnSign.UseVisualStyleBackColor = true;
            this.choiceBtnSign.Click += new System.EventHandler(this.choiceBtnSign_Click);
            // 
            // choiceBtnAnswer
            // 
            this.choiceBtnAnswer.Location = new System.Drawing.Point(3, 3);
            this.choiceBtnAnswer.Name = "choiceBtnAnswer";
            this.choiceBtnAnswer.Size = new System.Drawing.Size(90, 31);
            this.choiceBtnAnswer.TabIndex = 8;
            this.choiceBtnAnswer.Text = "显示答案";
            this.choiceBtnAnswer.UseVisualStyleBackColor = true;
            this.choiceBtnAnswer.Click += new System.EventHandler(this.choiceBtnAnswer_Click);
            // 
            // FrmMChoice
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(841, 465);
            this.ControlBox = false;
            this.Controls.Add(this.panAnswerChoices);
            this.Controls.Add(this.panChoiceContent);
            this.Controls.Add(this.panHide);
            this.Controls.Add(this.panChoicesCtrl);
            this.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmMChoice";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "选择题";
            this.Load += new System.EventHandler(this.FrmMChoice_Load);
            this.panChoicesCtrl.ResumeLayout(false);
            this.panHide.ResumeLayout(false);
            this.panHide.PerformLayout();
            this.panChoiceContent.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        public System.Windows.Forms.RichTextBox rTextChoice;
        private System.Windows.Forms.Panel panChoicesCtrl;
        private System.Windows.Forms.Button choiceBtnPing;
        private System.Windows.Forms.Button choiceBtnClose;
        private System.Windows.Forms.Button choiceBtnStatus;
        private System.Windows.Forms.Button choiceBtnLast;
        private System.Windows.Forms.Button choiceBtnNext;
        private System.Windows.Forms.Button choiceBtnPre;
        private System.Windows.Forms.Button choiceBtnFirst;
        private System.Windows.Forms.Panel panHide;
        private System.Windows.Forms.Label lblHideSign;
        private System.Windows.Forms.Label lblHideAlready;
        private System.Windows.Forms.Label lblHideRight;
        private System.Windows.Forms.Panel panChoiceContent;
        private System.Windows.Forms.Panel panAnswerChoices;
        private System.Windows.Forms.Button choiceBtnSign;
        private System.Windows.Forms.Button choiceBtnAnswer;
    }
}
