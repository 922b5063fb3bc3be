namespace ZalneVik
{
    partial class FrmCovClass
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
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.webBUser = new System.Windows.Forms.WebBrowser();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.webBScore = new System.Windows.Forms.WebBrowser();
            this.tabPage3 = new System.Windows.Forms.TabPage();
            this.label3 = new System.Windows.Forms.Label();
            this.Label2 = new System.Windows.Forms.Label();
            this.picScoreList = new System.Windows.Forms.PictureBox();
            this.picUser = new System.Windows.Forms.PictureBox();
            this.richTextBox1 = new System.Windows.Forms.RichTextBox();
            this.tabPage4 = new System.Windows.Forms.TabPage();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.lblExamInfo = new System.Windows.Forms.Label();
            this.richTextBox2 = new System.Windows.Forms.RichTextBox();
            this.picSubmitScore = new System.Windows.Forms.PictureBox();
            this.dGridExamList = new System.Windows.Forms.DataGridView();
            this.tabPage5 = new System.Windows.Forms.TabPage();
            this.splitUnit = new System.Windows.Forms.SplitContainer();
            this.splitConUnitList = new System.Windows.Forms.SplitContainer();
            this.dGridUnitList = new System.Windows.Forms.DataGridView();
            this.label5 = new System.Windows.Forms.Label();
            this.lblUnitInfo = new System.Windows.Forms.Label();
            this.picUnitScore = new System.Windows.Forms.PictureBox();
            this.dGridUnitDetail = new System.Windows.Forms.DataGridView();
            this.splitConMain = new System.Windows.Forms.SplitContainer();
            this.button2 = new System.Windows.Forms.Button();
            this.button1 = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.tabPage3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picScoreList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picUser)).BeginInit();
            this.tabPage4.SuspendLayout();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picSubmitScore)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dGridExamList)).BeginInit();
            this.tabPage5.SuspendLayout();
            this.splitUnit.Panel1.SuspendLayout();
            this.splitUnit.Panel2.SuspendLayout();
            this.splitUnit.SuspendLayout();
            this.splitConUnitList.Panel1.SuspendLayout();
            this.splitConUnitList.Panel2.SuspendLayout();
            this.splitConUnitList.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dGridUnitList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picUnitScore)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dGridUnitDetail)).BeginInit();
            this.splitConMain.Panel1.SuspendLayout();
            this.splitConMain.Panel2.SuspendLayout();
            this.splitConMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Controls.Add(this.tabPage2);
            this.tabControl1.Controls.Add(this.tabPage3);
            this.tabControl1.Controls.Add(this.tabPage4);
            this.tabControl1.Controls.Add(this.tabPage5);
            this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl1.Location = new System.Drawing.Point(0, 0);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(654, 696);
            this.tabControl1.TabIndex = 0;
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.webBUser);
            this.tabPage1.Location = new System.Drawing.Point(4, 22);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3, 3, 3, 3);
            this.tabPage1.Size = new System.Drawing.Size(646, 670);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "个人信息";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // webBUser
            // 
            this.webBUser.Dock = System.Windows.Forms.DockStyle.Fill;
            this.webBUser.Location = new System.Drawing.Point(3, 3);
            this.webBUser.MinimumSize = new System.Drawing.Size(20, 20);
            this.webBUser.Name = "webBUser";
            this.webBUser.Size = new System.Drawing.Size(640, 664);
            this.webBUser.TabIndex = 0;
            this.webBUser.DocumentCompleted += new System.Windows.Forms.WebBrowserDocumentCompletedEventHandler(this.webBUser_DocumentCompleted);
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.webBScore);
            this.tabPage2.Location = new System.Drawing.Point(4, 22);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new System.Windows.Forms.Padding(3, 3, 3, 3);
            this.tabPage2.Size = new System.Drawing.Size(605, 670);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "我提交成功的成绩";
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // webBScore
            // 
            this.webBScore.Dock = System.Windows.Forms.DockStyle.Fill;
            this.webBScore.Location = new System.Drawing.Point(3, 3);
            this.webBScore.MinimumSize = new System.Drawing.Size(20, 20);
            this.webBScore.Name = "webBScore";
            this.webBScore.Size = new System.Drawing.Size(599, 664);
            this.webBScore.TabIndex = 1;
            this.webBScore.DocumentCompleted += new System.Windows.Forms.WebBrowserDocumentCompletedEventHandler(this.webBScore_DocumentCompleted);
            // 
            // tabPage3
            // 
            this.tabPage3.Controls.Add(this.label3);
            this.tabPage3.Controls.Add(this.Label2);
            this.tabPage3.Controls.Add(this.picScoreList);
            this.tabPage3.Controls.Add(this.picUser);
            this.tabPage3.Controls.Add(this.richTextBox1);
            this.tabPage3.Location = new System.Drawing.Point(4, 22);
            this.tabPage3.Name = "tabPage3";
            this.tabPage3.Padding = new System.Windows.Forms.Padding(3, 3, 3, 3);
            this.tabPage3.Size = new System.Drawing.Size(605, 670);
            this.tabPage3.TabIndex = 2;
            this.tabPage3.Text = "手动编辑个人信息";
            this.tabPage3.UseVisualStyleBackColor = true;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label3.ForeColor = System.Drawing.Color.Red;
            this.label3.Location = new System.Drawing.Point(271, 192);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(133, 14);
            this.label3.TabIndex = 13;
            this.label3.Text = "查询个人提交的成绩";
            // 
            // Label2
            // 
            this.Label2.AutoSize = true;
            this.Label2.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Label2.ForeColor = System.Drawing.Color.Red;
            this.Label2.Location = new System.Drawing.Point(48, 192);
            this.Label2.Name = "Label2";
            this.Label2.Size = new System.Drawing.Size(133, 14);
            this.Label2.TabIndex = 12;
            this.Label2.Text = "查询或编辑个人信息";
            // 
            // picScoreList
            // 
            this.picScoreList.Cursor = System.Windows.Forms.Cursors.Default;
            this.picScoreList.Location = new System.Drawing.Point(273, 46);
            this.picScoreList.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.picScoreList.Name = "picScoreList";
            this.picScoreList.Size = new System.Drawing.Size(111, 111);
            this.picScoreList.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.picScoreList.TabIndex = 11;
            this.picScoreList.TabStop = false;
            // 
            // picUser
            // 
            this.picUser.Cursor = System.Windows.Forms.Cursors.Default;
            this.picUser.Location = new System.Drawing.Point(50, 46);
            this.picUser.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.picUser.Name = "picUser";
            this.picUser.Size = new System.Drawing.Size(111, 111);
            this.picUser.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.picUser.TabIndex = 10;
            this.picUser.TabStop = false;
            // 
            // richTextBox1
            // 
            this.richTextBox1.BackColor = System.Drawing.Color.White;
            this.richTextBox1.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.richTextBox1.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.richTextBox1.Location = new System.Drawing.Point(23, 282);
            this.richTextBox1.Name = "richTextBox1";
            this.richTextBox1.ReadOnly = true;
            this.richTextBox1.Size = new System.Drawing.Size(466, 134);
            this.richTextBox1.TabIndex = 1;
            this.richTextBox1.Text = "当您的电脑不能上网，或者网络状况不好时，可以用手机扫码来编辑您的个人信息。\n" +
                "这里的个人信息供您任课教师检查您的练习成绩使用。\n常用的扫码APP有：微信、QQ、UC浏览器、" +
                "小米浏览器等。\n一般主流的APP在右上角都有扫码工具。";
            // 
            // tabPage4
            // 
            this.tabPage4.Controls.Add(this.splitContainer1);
            this.tabPage4.Location = new System.Drawing.Point(4, 22);
            this.tabPage4.Name = "tabPage4";
            this.tabPage4.Padding = new System.Windows.Forms.Padding(3, 3, 3, 3);
            this.tabPage4.Size = new System.Drawing.Size(605, 670);
            this.tabPage4.TabIndex = 3;
            this.tabPage4.Text = "手动提交考场成绩";
            this.tabPage4.UseVisualStyleBackColor = true;
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer1.IsSplitterFixed = true;
            this.splitContainer1.Location = new System.Drawing.Point(3, 3);
            this.splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.lblExamInfo);
            this.splitContainer1.Panel1.Controls.Add(this.richTextBox2);
            this.splitContainer1.Panel1.Controls.Add(this.picSubmitScore);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.dGridExamList);
            this.splitContainer1.Size = new System.Drawing.Size(599, 664);
            this.splitContainer1.SplitterDistance = 189;
            this.splitContainer1.TabIndex = 11;
            // 
            // lblExamInfo
            // 
            this.lblExamInfo.AutoSize = true;
            this.lblExamInfo.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblExamInfo.ForeColor = System.Drawing.Color.Red;
            this.lblExamInfo.Location = new System.Drawing.Point(23, 167);
            this.lblExamInfo.Name = "lblExamInfo";
            this.lblExamInfo.Size = new System.Drawing.Size(133, 14);
            this.lblExamInfo.TabIndex = 12;
            this.lblExamInfo.Text = "当前练习名称，成绩";
            // 
            // richTextBox2
            // 
            this.richTextBox2.BackColor = System.Drawing.Color.White;
            this.richTextBox2.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.richTextBox2.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.richTextBox2.Location = new System.Drawing.Point(5, 235);
            this.richTextBox2.Name = "richTextBox2";
            this.richTextBox2.ReadOnly = true;
            this.richTextBox2.Size = new System.Drawing.Size(177, 289);
            this.richTextBox2.TabIndex = 11;
            this.richTextBox2.Text = "当您的电脑不能上网，或者网络状况不好时，或者没有自动提交成功时，";
            // 
            // picSubmitScore
            // 
            this.picSubmitScore.Cursor = System.Windows.Forms.Cursors.Hand;
            this.picSubmitScore.Location = new System.Drawing.Point(18, 23);
            this.picSubmitScore.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.picSubmitScore.Name = "picSubmitScore";
            this.picSubmitScore.Size = new System.Drawing.Size(130, 130);
            this.picSubmitScore.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.picSubmitScore.TabIndex = 10;
            this.picSubmitScore.TabStop = false;
            this.picSubmitScore.Click += new System.EventHandler(this.picSubmitScore_Click);
            // 
            // dGridExamList
            // 
            this.dGridExamList.AllowUserToAddRows = false;
            this.dGridExamList.AllowUserToDeleteRows = false;
            dataGridViewCellStyle1.Padding = new System.Windows.Forms.Padding(3, 3, 3, 3);
            this.dGridExamList.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.dGridExamList.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dGridExamList.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.AllCellsExceptHeaders;
            this.dGridExamList.BackgroundColor = System.Drawing.Color.White;
            this.dGridExamList.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            this.dGridExamList.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dGridExamList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dGridExamList.GridColor = System.Drawing.Color.CornflowerBlue;
            this.dGridExamList.Location = new System.Drawing.Point(0, 0);
            this.dGridExamList.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.dGridExamList.MultiSelect = false;
            this.dGridExamList.Name = "dGridExamList";
            this.dGridExamList.ReadOnly = true;
            this.dGridExamList.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            this.dGridExamList.RowHeadersVisible = false;
            this.dGridExamList.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            dataGridViewCellStyle2.Padding = new System.Windows.Forms.Padding(3, 3, 3, 3);
            this.dGridExamList.RowsDefaultCellStyle = dataGridViewCellStyle2;
            this.dGridExamList.RowTemplate.Height = 23;
            this.dGridExamList.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.dGridExamList.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dGridExamList.Size = new System.Drawing.Size(406, 664);
            this.dGridExamList.TabIndex = 8;
            this.dGridExamList.Visible = false;
            this.dGridExamList.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dGridExamList_CellClick);
            // 
            // tabPage5
            // 
            this.tabPage5.Controls.Add(this.splitUnit);
            this.tabPage5.Location = new System.Drawing.Point(4, 22);
            this.tabPage5.Name = "tabPage5";
            this.tabPage5.Size = new System.Drawing.Size(605, 670);
            this.tabPage5.TabIndex = 4;
            this.tabPage5.Text = "手动提交单元成绩";
            this.tabPage5.UseVisualStyleBackColor = true;
            // 
            // splitUnit
            // 
            this.splitUnit.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitUnit.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitUnit.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.splitUnit.IsSplitterFixed = true;
            this.splitUnit.Location = new System.Drawing.Point(0, 0);
            this.splitUnit.Name = "splitUnit";
            // 
            // splitUnit.Panel1
            // 
            this.splitUnit.Panel1.Controls.Add(this.splitConUnitList);
            // 
            // splitUnit.Panel2
            // 
            this.splitUnit.Panel2.BackgroundImage = global::ZalneVik.Properties.Resources.exambak;
            this.splitUnit.Panel2.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.splitUnit.Panel2.Controls.Add(this.dGridUnitDetail);
            this.splitUnit.Size = new System.Drawing.Size(605, 670);
            this.splitUnit.SplitterDistance = 169;
            this.splitUnit.SplitterWidth = 5;
            this.splitUnit.TabIndex = 1;
            // 
            // splitConUnitList
            // 
            this.splitConUnitList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitConUnitList.FixedPanel = System.Windows.Forms.FixedPanel.Panel2;
            this.splitConUnitList.IsSplitterFixed = true;
            this.splitConUnitList.Location = new System.Drawing.Point(0, 0);
            this.splitConUnitList.Margin = new System.Windows.Forms.Padding(0);
            this.splitConUnitList.Name = "splitConUnitList";
            this.splitConUnitList.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitConUnitList.Panel1
            // 
            this.splitConUnitList.Panel1.Controls.Add(this.dGridUnitList);
            // 
            // splitConUnitList.Panel2
            // 
            this.splitConUnitList.Panel2.Controls.Add(this.label5);
            this.splitConUnitList.Panel2.Controls.Add(this.lblUnitInfo);
            this.splitConUnitList.Panel2.Controls.Add(this.picUnitScore);
            this.splitConUnitList.Size = new System.Drawing.Size(169, 670);
            this.splitConUnitList.SplitterDistance = 442;
            this.splitConUnitList.TabIndex = 9;
            // 
            // dGridUnitList
            // 
            this.dGridUnitList.AllowUserToAddRows = false;
            this.dGridUnitList.AllowUserToDeleteRows = false;
            dataGridViewCellStyle3.Padding = new System.Windows.Forms.Padding(3, 3, 3, 3);
            this.dGridUnitList.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle3;
            this.dGridUnitList.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dGridUnitList.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.AllCellsExceptHeaders;
            this.dGridUnitList.BackgroundColor = System.Drawing.Color.White;
            this.dGridUnitList.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            this.dGridUnitList.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dGridUnitList.ColumnHeadersVisible = false;
            this.dGridUnitList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dGridUnitList.GridColor = System.Drawing.Color.White;
            this.dGridUnitList.Location = new System.Drawing.Point(0, 0);
            this.dGridUnitList.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.dGridUnitList.MultiSelect = false;
            this.dGridUnitList.Name = "dGridUnitList";
            this.dGridUnitList.ReadOnly = true;
            this.dGridUnitList.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            this.dGridUnitList.RowHeadersVisible = false;
            this.dGridUnitList.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            dataGridViewCellStyle4.Padding = new System.Windows.Forms.Padding(3, 3, 3, 3);
            this.dGridUnitList.RowsDefaultCellStyle = dataGridViewCellStyle4;
            this.dGridUnitList.RowTemplate.DefaultCellStyle.ForeColor = System.Drawing.Color.MidnightBlue;
            this.dGridUnitList.RowTemplate.DividerHeight = 5;
            this.dGridUnitList.RowTemplate.Height = 32;
            this.dGridUnitList.RowTemplate.ReadOnly = true;
            this.dGridUnitList.RowTemplate.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.dGridUnitList.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.dGridUnitList.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dGridUnitList.Size = new System.Drawing.Size(169, 442);
            this.dGridUnitList.TabIndex = 8;
            this.dGridUnitList.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dGridUnitList_CellClick);
            // 
            // label5
            // 
            this.label5.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label5.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.label5.Location = new System.Drawing.Point(16, 178);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(133, 41);
            this.label5.TabIndex = 15;
            this.label5.Text = "网络不好的用户请扫码提交成绩";
            // 
            // lblUnitInfo
            // 
            this.lblUnitInfo.AutoSize = true;
            this.lblUnitInfo.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblUnitInfo.ForeColor = System.Drawing.Color.Red;
            this.lblUnitInfo.Location = new System.Drawing.Point(16, 154);
            this.lblUnitInfo.Name = "lblUnitInfo";
            this.lblUnitInfo.Size = new System.Drawing.Size(133, 14);
            this.lblUnitInfo.TabIndex = 14;
            this.lblUnitInfo.Text = "当前练习名称，成绩";
            // 
            // picUnitScore
            // 
            this.picUnitScore.Cursor = System.Windows.Forms.Cursors.Hand;
            this.picUnitScore.Location = new System.Drawing.Point(19, 13);
            this.picUnitScore.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.picUnitScore.Name = "picUnitScore";
            this.picUnitScore.Size = new System.Drawing.Size(130, 130);
            this.picUnitScore.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.picUnitScore.TabIndex = 13;
            this.picUnitScore.TabStop = false;
            this.picUnitScore.Click += new System.EventHandler(this.picUnitScore_Click);
            // 
            // dGridUnitDetail
            // 
            this.dGridUnitDetail.AllowUserToAddRows = false;
            this.dGridUnitDetail.AllowUserToDeleteRows = false;
            dataGridViewCellStyle5.Padding = new System.Windows.Forms.Padding(3, 3, 3, 3);
            this.dGridUnitDetail.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle5;
            this.dGridUnitDetail.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dGridUnitDetail.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.AllCellsExceptHeaders;
            this.dGridUnitDetail.BackgroundColor = System.Drawing.Color.White;
            this.dGridUnitDetail.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            this.dGridUnitDetail.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dGridUnitDetail.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dGridUnitDetail.GridColor = System.Drawing.Color.CornflowerBlue;
            this.dGridUnitDetail.Location = new System.Drawing.Point(0, 0);
            this.dGridUnitDetail.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.dGridUnitDetail.MultiSelect = false;
            this.dGridUnitDetail.Name = "dGridUnitDetail";
            this.dGridUnitDetail.ReadOnly = true;
            this.dGridUnitDetail.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            this.dGridUnitDetail.RowHeadersVisible = false;
            this.dGridUnitDetail.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            dataGridViewCellStyle6.Padding = new System.Windows.Forms.Padding(3, 3, 3, 3);
            this.dGridUnitDetail.RowsDefaultCellStyle = dataGridViewCellStyle6;
            this.dGridUnitDetail.RowTemplate.Height = 23;
            this.dGridUnitDetail.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.dGridUnitDetail.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dGridUnitDetail.Size = new System.Drawing.Size(431, 670);
            this.dGridUnitDetail.TabIndex = 9;
            this.dGridUnitDetail.Visible = false;
            this.dGridUnitDetail.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dGridUnitDetail_CellClick);
            // 
            // splitConMain
            // 
            this.splitConMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitConMain.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitConMain.IsSplitterFixed = true;
            this.splitConMain.Location = new System.Drawing.Point(0, 0);
            this.splitConMain.Name = "splitConMain";
            this.splitConMain.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitConMain.Panel1
            // 
            this.splitConMain.Panel1.Controls.Add(this.button2);
            this.splitConMain.Panel1.Controls.Add(this.button1);
            this.splitConMain.Panel1.Controls.Add(this.label1);
            // 
            // splitConMain.Panel2
            // 
            this.splitConMain.Panel2.Controls.Add(this.tabControl1);
            this.splitConMain.Size = new System.Drawing.Size(654, 739);
            this.splitConMain.SplitterDistance = 39;
            this.splitConMain.TabIndex = 1;
            // 
            // button2
            // 
            this.button2.Location = new System.Drawing.Point(555, 6);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(86, 30);
            this.button2.TabIndex = 2;
            this.button2.Text = "关闭";
            this.button2.UseVisualStyleBackColor = true;
            this.button2.Click += new System.EventHandler(this.button2_Click);
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(460, 6);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(86, 30);
            this.button1.TabIndex = 1;
            this.button1.Text = "刷新";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.ForeColor = System.Drawing.Color.Red;
            this.label1.Location = new System.Drawing.Point(14, 14);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(437, 12);
            this.label1.TabIndex = 0;
            this.label1.Text = "不能上网的用户请“手动”扫码。下面5个选项卡，后3个供不能上网的用户使用。";
            // 
            // FrmCovClass
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(654, 739);
            this.Controls.Add(this.splitConMain);
            this.Name = "FrmCovClass";
            this.Text = "用户及班级信息";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmCovClass_FormClosing);
            this.tabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tabPage2.ResumeLayout(false);
            this.tabPage3.ResumeLayout(false);
            this.tabPage3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picScoreList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picUser)).EndInit();
            this.tabPage4.ResumeLayout(false);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel1.PerformLayout();
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picSubmitScore)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dGridExamList)).EndInit();
            this.tabPage5.ResumeLayout(false);
            this.splitUnit.Panel1.ResumeLayout(false);
            this.splitUnit.Panel2.ResumeLayout(false);
            this.splitUnit.ResumeLayout(false);
            this.splitConUnitList.Panel1.ResumeLayout(false);
            this.splitConUnitList.Panel2.ResumeLayout(false);
            this.splitConUnitList.Panel2.PerformLayout();
            this.splitConUnitList.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dGridUnitList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picUnitScore)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dGridUnitDetail)).EndInit();
            this.splitConMain.Panel1.ResumeLayout(false);
            this.splitConMain.Panel1.PerformLayout();
            this.splitConMain.Panel2.ResumeLayout(false);
            this.splitConMain.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion

        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.TabPage tabPage2;
        private System.Windows.Forms.TabPage tabPage3;
        private System.Windows.Forms.TabPage tabPage4;
        private System.Windows.Forms.WebBrowser webBUser;
        private System.Windows.Forms.WebBrowser webBScore;
        private System.Windows.Forms.RichTextBox richTextBox1;
        private System.Windows.Forms.PictureBox picUser;
        private System.Windows.Forms.PictureBox picSubmitScore;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.RichTextBox richTextBox2;
        private System.Windows.Forms.Label lblExamInfo;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label Label2;
        private System.Windows.Forms.PictureBox picScoreList;
        private System.Windows.Forms.SplitContainer splitConMain;
        private System.Windows.Forms.Button button2;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TabPage tabPage5;
        private System.Windows.Forms.SplitContainer splitUnit;
        private System.Windows.Forms.SplitContainer splitConUnitList;
        private System.Windows.Forms.DataGridView dGridUnitList;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label lblUnitInfo;
        private System.Windows.Forms.PictureBox picUnitScore;
        private System.Windows.Forms.DataGridView dGridUnitDetail;
        private System.Windows.Forms.DataGridView dGridExamList;
    }
}
