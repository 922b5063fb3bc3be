namespace ZalneVik
{
    partial class FrmMain_HDWD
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

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.登录LToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.选择XToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.基本操作CToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.WordToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ExcelToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.PPTToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripSeparator();
            this.WindowsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.网络操作IToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.IEToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem2 = new System.Windows.Forms.ToolStripSeparator();
            this.OutLookToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.DaZiToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.交卷ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.panStudent = new System.Windows.Forms.Panel();
            this.panTmCur = new System.Windows.Forms.Panel();
            this.lblTmScore = new System.Windows.Forms.Label();
            this.lblCurTimer = new System.Windows.Forms.Label();
            this.lblStuKsNo = new System.Windows.Forms.Label();
            this.lblStuStartTime = new System.Windows.Forms.Label();
            this.lblStuPCName = new System.Windows.Forms.Label();
            this.lblStuIP = new System.Windows.Forms.Label();
            this.lblStuName = new System.Windows.Forms.Label();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.button1 = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.rTextQuestion = new System.Windows.Forms.RichTextBox();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.menuStrip1.SuspendLayout();
            this.panStudent.SuspendLayout();
            this.panTmCur.SuspendLayout();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.登录LToolStripMenuItem,
            this.选择XToolStripMenuItem,
            this.基本操作CToolStripMenuItem,
            this.网络操作IToolStripMenuItem,
            this.DaZiToolStripMenuItem,
            this.交卷ToolStripMenuItem});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(1059, 25);
            this.menuStrip1.TabIndex = 0;
            this.menuStrip1.Text = "menuStrip1";
            // 
            // 登录LToolStripMenuItem
            // 
            this.登录LToolStripMenuItem.Name = "登录LToolStripMenuItem";
            this.登录LToolStripMenuItem.Size = new System.Drawing.Size(58, 21);
            this.登录LToolStripMenuItem.Text = "登录(L)";
            // 
            // 选择XToolStripMenuItem
            // 
            this.选择XToolStripMenuItem.Name = "选择XToolStripMenuItem";
            this.选择XToolStripMenuItem.Size = new System.Drawing.Size(60, 21);
            this.选择XToolStripMenuItem.Text = "选择(X)";
            this.选择XToolStripMenuItem.Click += new System.EventHandler(this.选择XToolStripMenuItem_Click);
            // 
            // 基本操作CToolStripMenuItem
            // 
            this.基本操作CToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.WordToolStripMenuItem,
            this.ExcelToolStripMenuItem,
            this.PPTToolStripMenuItem,
            this.toolStripMenuItem1,
            this.WindowsToolStripMenuItem});
            this.基本操作CToolStripMenuItem.Name = "基本操作CToolStripMenuItem";
            this.基本操作CToolStripMenuItem.Size = new System.Drawing.Size(72, 21);
            this.基本操作CToolStripMenuItem.Text = "操作题(C)";
            // 
            // WordToolStripMenuItem
            // 
            this.WordToolStripMenuItem.Name = "WordToolStripMenuItem";
            this.WordToolStripMenuItem.Size = new System.Drawing.Size(247, 22);
            this.WordToolStripMenuItem.Text = "1.文字处理(Word 操作)";
            this.WordToolStripMenuItem.Click += new System.EventHandler(this.文字处理Word操作ToolStripMenuItem_Click);
            // 
            // ExcelToolStripMenuItem
            // 
            this.ExcelToolStripMenuItem.Name = "ExcelToolStripMenuItem";
            this.ExcelToolStripMenuItem.Size = new System.Drawing.Size(247, 22);
            this.ExcelToolStripMenuItem.Text = "2.数据处理(Excel 操作)";
            this.ExcelToolStripMenuItem.Click += new System.EventHandler(this.数据处理Excel操作ToolStripMenuItem_Click);
            // 
            // PPTToolStripMenuItem
            // 
            this.PPTToolStripMenuItem.Name = "PPTToolStripMenuItem";
            this.PPTToolStripMenuItem.Size = new System.Drawing.Size(247, 22);
            this.PPTToolStripMenuItem.Text = "3.多媒体制作(PowerPoint 操作)";
            this.PPTToolStripMenuItem.Click += new System.EventHandler(this.多媒体制作PowerPoint操作ToolStripMenuItem_Click);
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new System.Drawing.Size(244, 6);
            // 
            // WindowsToolStripMenuItem
            // 
            this.WindowsToolStripMenuItem.Name = "WindowsToolStripMenuItem";
            this.WindowsToolStripMenuItem.Size = new System.Drawing.Size(247, 22);
            this.WindowsToolStripMenuItem.Text = "4.Windows 操作";
            this.WindowsToolStripMenuItem.Click += new System.EventHandler(this.windows操作ToolStripMenuItem_Click);
            // 
            // 网络操作IToolStripMenuItem
            // 
            this.网络操作IToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.IEToolStripMenuItem,
            this.toolStripMenuItem2,
            this.OutLookToolStripMenuItem});
            this.网络操作IToolStripMenuItem.Name = "网络操作IToolStripMenuItem";
            this.网络操作IToolStripMenuItem.Size = new System.Drawing.Size(92, 21);
            this.网络操作IToolStripMenuItem.Text = "网络及打字(I)";
            // 
            // IEToolStripMenuItem
            // 
            this.IEToolStripMenuItem.Name = "IEToolStripMenuItem";
            this.IEToolStripMenuItem.Size = new System.Drawing.Size(158, 22);
            this.IEToolStripMenuItem.Text = "1.IE浏览器操作";
            this.IEToolStripMenuItem.Click += new System.EventHandler(this.iE浏览器操作ToolStripMenuItem_Click);
            // 
            // toolStripMenuItem2
            // 
            this.toolStripMenuItem2.Name = "toolStripMenuItem2";
            this.toolStripMenuItem2.Size = new System.Drawing.Size(155, 6);
            // 
            // OutLookToolStripMenuItem
            // 
            this.OutLookToolStripMenuItem.Name = "OutLookToolStripMenuItem";
            this.OutLookToolStripMenuItem.Size = new System.Drawing.Size(158, 22);
            this.OutLookToolStripMenuItem.Text = "2.电子邮件操作";
            this.OutLookToolStripMenuItem.Click += new System.EventHandler(this.电子邮件操作ToolStripMenuItem_Click);
            // 
            // DaZiToolStripMenuItem
            // 
            this.DaZiToolStripMenuItem.Name = "DaZiToolStripMenuItem";
            this.DaZiToolStripMenuItem.Size = new System.Drawing.Size(73, 21);
            this.DaZiToolStripMenuItem.Text = "其它题(D)";
            this.DaZiToolStripMenuItem.Click += new System.EventHandler(this.打字DToolStripMenuItem_Click);
            // 
            // 交卷ToolStripMenuItem
            // 
            this.交卷ToolStripMenuItem.Name = "交卷ToolStripMenuItem";
            this.交卷ToolStripMenuItem.Size = new System.Drawing.Size(57, 21);
            this.交卷ToolStripMenuItem.Text = "交卷(J)";
            this.交卷ToolStripMenuItem.Click += new System.EventHandler(this.交卷ToolStripMenuItem_Click);
            // 
            // panStudent
            // 
            this.panStudent.BackColor = System.Drawing.Color.Transparent;
            this.panStudent.Controls.Add(this.panTmCur);
            this.panStudent.Controls.Add(this.lblStuKsNo);
            this.panStudent.Controls.Add(this.lblStuStartTime);
            this.panStudent.Controls.Add(this.lblStuPCName);
            this.panStudent.Controls.Add(this.lblStuIP);
            this.panStudent.Controls.Add(this.lblStuName);
            this.panStudent.Dock = System.Windows.Forms.DockStyle.Top;
            this.panStudent.Location = new System.Drawing.Point(0, 25);
            this.panStudent.Name = "panStudent";
            this.panStudent.Size = new System.Drawing.Size(1059, 32);
            this.panStudent.TabIndex = 3;
            this.panStudent.Paint += new System.Windows.Forms.PaintEventHandler(this.panStudent_Paint);
            // 
            // panTmCur
            // 
            this.panTmCur.BackColor = System.Drawing.Color.Transparent;
            this.panTmCur.Controls.Add(this.lblTmScore);
            this.panTmCur.Controls.Add(this.lblCurTimer);
            this.panTmCur.Location = new System.Drawing.Point(690, 3);
            this.panTmCur.Name = "panTmCur";
            this.panTmCur.Size = new System.Drawing.Size(482, 26);
            this.panTmCur.TabIndex = 9;
            // 
            // lblTmScore
            // 
            this.lblTmScore.AutoSize = true;
            this.lblTmScore.Location = new System.Drawing.Point(116, 5);
            this.lblTmScore.Name = "lblTmScore";
            this.lblTmScore.Size = new System.Drawing.Size(53, 12);
            this.lblTmScore.TabIndex = 9;
            this.lblTmScore.Text = "成绩：90";
            // 
            // lblCurTimer
            // 
            this.lblCurTimer.AutoSize = true;
            this.lblCurTimer.Font = new System.Drawing.Font("黑体", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblCurTimer.ForeColor = System.Drawing.Color.Red;
            this.lblCurTimer.Location = new System.Drawing.Point(3, 2);
            this.lblCurTimer.Name = "lblCurTimer";
            this.lblCurTimer.Size = new System.Drawing.Size(70, 21);
            this.lblCurTimer.TabIndex = 5;
            this.lblCurTimer.Text = "60:00";
            // 
            // lblStuKsNo
            // 
            this.lblStuKsNo.AutoSize = true;
            this.lblStuKsNo.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblStuKsNo.ForeColor = System.Drawing.Color.BlueViolet;
            this.lblStuKsNo.Location = new System.Drawing.Point(127, 9);
            this.lblStuKsNo.Name = "lblStuKsNo";
            this.lblStuKsNo.Size = new System.Drawing.Size(105, 14);
            this.lblStuKsNo.TabIndex = 5;
            this.lblStuKsNo.Text = "考号：89945166";
            // 
            // lblStuStartTime
            // 
            this.lblStuStartTime.AutoSize = true;
            this.lblStuStartTime.Location = new System.Drawing.Point(531, 9);
            this.lblStuStartTime.Name = "lblStuStartTime";
            this.lblStuStartTime.Size = new System.Drawing.Size(113, 12);
            this.lblStuStartTime.TabIndex = 4;
            this.lblStuStartTime.Text = "开考时间：15:34:22";
            // 
            // lblStuPCName
            // 
            this.lblStuPCName.AutoSize = true;
            this.lblStuPCName.Location = new System.Drawing.Point(407, 9);
            this.lblStuPCName.Name = "lblStuPCName";
            this.lblStuPCName.Size = new System.Drawing.Size(107, 12);
            this.lblStuPCName.TabIndex = 3;
            this.lblStuPCName.Text = "机器名：示例机房1";
            // 
            // lblStuIP
            // 
            this.lblStuIP.AutoSize = true;
            this.lblStuIP.Location = new System.Drawing.Point(289, 9);
            this.lblStuIP.Name = "lblStuIP";
            this.lblStuIP.Size = new System.Drawing.Size(101, 12);
            this.lblStuIP.TabIndex = 1;
            this.lblStuIP.Text = "IP：192.168.1.23";
            // 
            // lblStuName
            // 
            this.lblStuName.AutoSize = true;
            this.lblStuName.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblStuName.ForeColor = System.Drawing.Color.BlueViolet;
            this.lblStuName.Location = new System.Drawing.Point(9, 9);
            this.lblStuName.Name = "lblStuName";
            this.lblStuName.Size = new System.Drawing.Size(105, 14);
            this.lblStuName.TabIndex = 0;
            this.lblStuName.Text = "姓名：示例考生";
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer1.IsSplitterFixed = true;
            this.splitContainer1.Location = new System.Drawing.Point(0, 57);
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.BackColor = System.Drawing.Color.Transparent;
            this.splitContainer1.Panel1.Controls.Add(this.button1);
            this.splitContainer1.Panel1.Controls.Add(this.label1);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.splitContainer1.Panel2.Controls.Add(this.rTextQuestion);
            this.splitContainer1.Panel2.Padding = new System.Windows.Forms.Padding(1);
            this.splitContainer1.Size = new System.Drawing.Size(1059, 530);
            this.splitContainer1.SplitterDistance = 35;
            this.splitContainer1.TabIndex = 6;
            // 
            // button1
            // 
            this.button1.BackColor = System.Drawing.Color.Transparent;
            this.button1.FlatAppearance.BorderSize = 0;
            this.button1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button1.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.button1.ForeColor = System.Drawing.Color.Maroon;
            this.button1.Location = new System.Drawing.Point(275, 5);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(101, 26);
            this.button1.TabIndex = 2;
            this.button1.Text = "选择题(20题)";
            this.button1.UseVisualStyleBackColor = false;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label1.ForeColor = System.Drawing.Color.BlueViolet;
            this.label1.Location = new System.Drawing.Point(10, 12);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(259, 14);
            this.label1.TabIndex = 1;
            this.label1.Text = "答题进度(绿色代表已答,红色代表未答):";
            // 
            // rTextQuestion
            // 
            this.rTextQuestion.BackColor = System.Drawing.Color.White;
            this.rTextQuestion.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.rTextQuestion.DetectUrls = false;
            this.rTextQuestion.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rTextQuestion.Location = new System.Drawing.Point(1, 1);
            this.rTextQuestion.Margin = new System.Windows.Forms.Padding(10);
            this.rTextQuestion.Name = "rTextQuestion";
            this.rTextQuestion.ReadOnly = true;
            this.rTextQuestion.Size = new System.Drawing.Size(1057, 489);
            this.rTextQuestion.TabIndex = 23;
            this.rTextQuestion.Text = "";
            this.rTextQuestion.Visible = false;
            // 
            // timer1
            // 
            this.timer1.Interval = 1000;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // FrmMain_HDWD
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1059, 587);
            this.Controls.Add(this.splitContainer1);
            this.Controls.Add(this.panStudent);
            this.Controls.Add(this.menuStrip1);
            this.MainMenuStrip = this.menuStrip1;
            this.Name = "FrmMain_HDWD";
            this.Text = "山东初中信息技术考试练习系统";
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.panStudent.ResumeLayout(false);
            this.panStudent.PerformLayout();
            this.panTmCur.ResumeLayout(false);
            this.panTmCur.PerformLayout();
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel1.PerformLayout();
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStripMenuItem 登录LToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 选择XToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 基本操作CToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem WordToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem ExcelToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem PPTToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem WindowsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 网络操作IToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem IEToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem2;
        private System.Windows.Forms.ToolStripMenuItem OutLookToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem DaZiToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 交卷ToolStripMenuItem;
        private System.Windows.Forms.Panel panStudent;
        private System.Windows.Forms.Label lblStuKsNo;
        private System.Windows.Forms.Label lblStuStartTime;
        private System.Windows.Forms.Label lblStuPCName;
        private System.Windows.Forms.Label lblStuIP;
        private System.Windows.Forms.Label lblStuName;
        private System.Windows.Forms.Panel panTmCur;
        private System.Windows.Forms.Label lblTmScore;
        private System.Windows.Forms.Label lblCurTimer;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.RichTextBox rTextQuestion;
        private System.Windows.Forms.Timer timer1;
    }
}
