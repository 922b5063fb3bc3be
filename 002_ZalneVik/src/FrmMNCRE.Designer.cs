using System.Windows.Forms;

namespace ZalneVik
{
    partial class FrmMNCREOper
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmMNCREOper));
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.btnChoice = new System.Windows.Forms.Button();
            this.splitContainer3 = new System.Windows.Forms.SplitContainer();
            this.splitContainer2 = new System.Windows.Forms.SplitContainer();
            this.btnKsPath = new System.Windows.Forms.Button();
            this.checkBox1 = new System.Windows.Forms.CheckBox();
            this.btnVideo = new System.Windows.Forms.Button();
            this.btnAnsTxt = new System.Windows.Forms.Button();
            this.rTextQuestion = new System.Windows.Forms.RichTextBox();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.splitContainer3.Panel1.SuspendLayout();
            this.splitContainer3.Panel2.SuspendLayout();
            this.splitContainer3.SuspendLayout();
            this.splitContainer2.Panel1.SuspendLayout();
            this.splitContainer2.Panel2.SuspendLayout();
            this.splitContainer2.SuspendLayout();
            this.SuspendLayout();
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer1.Location = new System.Drawing.Point(0, 0);
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(42)))), ((int)(((byte)(69)))), ((int)(((byte)(99)))));
            this.splitContainer1.Panel1.Controls.Add(this.btnChoice);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.splitContainer3);
            this.splitContainer1.Size = new System.Drawing.Size(813, 556);
            this.splitContainer1.SplitterDistance = 96;
            this.splitContainer1.TabIndex = 0;
            // 
            // btnChoice
            // 
            this.btnChoice.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(42)))), ((int)(((byte)(69)))), ((int)(((byte)(99)))));
            this.btnChoice.FlatAppearance.BorderSize = 0;
            this.btnChoice.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnChoice.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnChoice.ForeColor = System.Drawing.Color.White;
            this.btnChoice.Image = ((System.Drawing.Image)(resources.GetObject("btnChoice.Image")));
            this.btnChoice.Location = new System.Drawing.Point(9, 4);
            this.btnChoice.Margin = new System.Windows.Forms.Padding(0);
            this.btnChoice.Name = "btnChoice";
            this.btnChoice.Size = new System.Drawing.Size(100, 85);
            this.btnChoice.TabIndex = 6;
            this.btnChoice.Text = "选择题";
            this.btnChoice.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btnChoice.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.btnChoice.UseVisualStyleBackColor = false;
            this.btnChoice.Click += new System.EventHandler(this.btnChoice_Click);
            // 
            // splitContainer3
            // 
            this.splitContainer3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer3.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer3.IsSplitterFixed = true;
            this.splitContainer3.Location = new System.Drawing.Point(0, 0);
            this.splitContainer3.Name = "splitContainer3";
            this.splitContainer3.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer3.Panel1
            // 
            this.splitContainer3.Panel1.Controls.Add(this.splitContainer2);
            // 
            // splitContainer3.Panel2
            // 
            this.splitContainer3.Panel2.BackColor = System.Drawing.Color.White;
            this.splitContainer3.Panel2.Controls.Add(this.rTextQuestion);
            this.splitContainer3.Panel2.Padding = new System.Windows.Forms.Padding(3);
            this.splitContainer3.Size = new System.Drawing.Size(813, 456);
            this.splitContainer3.SplitterDistance = 27;
            this.splitContainer3.TabIndex = 39;
            // 
            // splitContainer2
            // 
            this.splitContainer2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer2.FixedPanel = System.Windows.Forms.FixedPanel.Panel2;
            this.splitContainer2.Location = new System.Drawing.Point(0, 0);
            this.splitContainer2.Name = "splitContainer2";
            // 
            // splitContainer2.Panel1
            // 
            this.splitContainer2.Panel1.Controls.Add(this.btnKsPath);
            // 
            // splitContainer2.Panel2
            // 
            this.splitContainer2.Panel2.Controls.Add(this.checkBox1);
            this.splitContainer2.Panel2.Controls.Add(this.btnVideo);
            this.splitContainer2.Panel2.Controls.Add(this.btnAnsTxt);
            this.splitContainer2.Size = new System.Drawing.Size(813, 27);
            this.splitContainer2.SplitterDistance = 552;
            this.splitContainer2.TabIndex = 0;
            // 
            // btnKsPath
            // 
            this.btnKsPath.Location = new System.Drawing.Point(12, 0);
            this.btnKsPath.Name = "btnKsPath";
            this.btnKsPath.Size = new System.Drawing.Size(98, 26);
            this.btnKsPath.TabIndex = 11;
            this.btnKsPath.Text = "考生文件夹";
            this.btnKsPath.UseVisualStyleBackColor = true;
            this.btnKsPath.Click += new System.EventHandler(this.btnKsPath_Click);
            // 
            // checkBox1
            // 
            this.checkBox1.AutoSize = true;
            this.checkBox1.Location = new System.Drawing.Point(182, 5);
            this.checkBox1.Name = "checkBox1";
            this.checkBox1.Size = new System.Drawing.Size(72, 16);
            this.checkBox1.TabIndex = 14;
            this.checkBox1.Text = "保持在前";
            this.checkBox1.UseVisualStyleBackColor = true;
            // 
            // btnVideo
            // 
            this.btnVideo.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.btnVideo.Location = new System.Drawing.Point(3, 0);
            this.btnVideo.Name = "btnVideo";
            this.btnVideo.Size = new System.Drawing.Size(77, 26);
            this.btnVideo.TabIndex = 12;
            this.btnVideo.Text = "视频解析";
            this.btnVideo.UseVisualStyleBackColor = true;
            this.btnVideo.Click += new System.EventHandler(this.btnVideo_Click);
            // 
            // btnAnsTxt
            // 
            this.btnAnsTxt.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.btnAnsTxt.Location = new System.Drawing.Point(86, 0);
            this.btnAnsTxt.Name = "btnAnsTxt";
            this.btnAnsTxt.Size = new System.Drawing.Size(77, 26);
            this.btnAnsTxt.TabIndex = 13;
            this.btnAnsTxt.Text = "文字解析";
            this.btnAnsTxt.UseVisualStyleBackColor = true;
            this.btnAnsTxt.Click += new System.EventHandler(this.btnAnsTxt_Click);
            // 
            // rTextQuestion
            // 
            this.rTextQuestion.BackColor = System.Drawing.Color.White;
            this.rTextQuestion.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.rTextQuestion.DetectUrls = false;
            this.rTextQuestion.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rTextQuestion.Location = new System.Drawing.Point(3, 3);
            this.rTextQuestion.Margin = new System.Windows.Forms.Padding(5);
            this.rTextQuestion.Name = "rTextQuestion";
            this.rTextQuestion.ReadOnly = true;
            this.rTextQuestion.Size = new System.Drawing.Size(807, 419);
            this.rTextQuestion.TabIndex = 38;
            this.rTextQuestion.Text = "";
            // 
            // FrmMNCREOper
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(813, 556);
            this.Controls.Add(this.splitContainer1);
            this.Name = "FrmMNCREOper";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "全国计算机等级考试";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmMNCRE_FormClosing);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.ResumeLayout(false);
            this.splitContainer3.Panel1.ResumeLayout(false);
            this.splitContainer3.Panel2.ResumeLayout(false);
            this.splitContainer3.ResumeLayout(false);
            this.splitContainer2.Panel1.ResumeLayout(false);
            this.splitContainer2.Panel2.ResumeLayout(false);
            this.splitContainer2.Panel2.PerformLayout();
            this.splitContainer2.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private SplitContainer splitContainer1;
        private Button btnChoice;
        private SplitContainer splitContainer2;
        private Button btnAnsTxt;
        private Button btnVideo;
        private Button btnKsPath;
        public RichTextBox rTextQuestion;
        private SplitContainer splitContainer3;
        private CheckBox checkBox1;
    } //class
} //namespace
