using System;
using System.Drawing;
using System.Windows.Forms;

namespace ZalneVik
{
    public partial class FrmCover : Form
    {
        /// <summary>
        /// Sizes are authored at 144 DPI and rescale to the screen's DPI.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.timUpData = new System.Windows.Forms.Timer(this.components);
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle8 = new System.Windows.Forms.DataGridViewCellStyle();
            this.lblSubject = new System.Windows.Forms.Label();
            this.panBottom = new System.Windows.Forms.Panel();
            this.picUpdata = new System.Windows.Forms.PictureBox();
            this.lblDataVer = new System.Windows.Forms.Label();
            this.lblWeiXin2 = new System.Windows.Forms.Label();
            this.lblQQ2 = new System.Windows.Forms.Label();
            this.lblPhone2 = new System.Windows.Forms.Label();
            this.lblIsReg = new System.Windows.Forms.Label();
            this.lblWorkTime = new System.Windows.Forms.Label();
            this.lblURL1 = new System.Windows.Forms.Label();
            this.picWeiXin = new System.Windows.Forms.PictureBox();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPageIntroduction = new System.Windows.Forms.TabPage();
            this.splitConIndex = new System.Windows.Forms.SplitContainer();
            this.richTextHome = new System.Windows.Forms.RichTextBox();
            this.lblNotice = new System.Windows.Forms.Label();
            this.btnCheckSoftM = new System.Windows.Forms.Button();
            this.tabPageUnit = new System.Windows.Forms.TabPage();
            this.splitUnit = new System.Windows.Forms.SplitContainer();
            this.dGridUnitList = new System.Windows.Forms.DataGridView();
            this.btnDataPreview = new System.Windows.Forms.Button();
            this.btnSaveName = new System.Windows.Forms.Button();
            this.progInitUnit = new System.Windows.Forms.ProgressBar();
            this.dGridUnitDetail = new System.Windows.Forms.DataGridView();
            this.tabPageExam = new System.Windows.Forms.TabPage();
            this.splitConExam = new System.Windows.Forms.SplitContainer();
            this.splitConMoni = new System.Windows.Forms.SplitContainer();
            this.chckExamStyle = new System.Windows.Forms.CheckBox();
            this.richTextExam = new System.Windows.Forms.RichTextBox();
            this.btnSelfSuiJi = new System.Windows.Forms.Button();
            this.btnSelfJiaoShi = new System.Windows.Forms.Button();
            this.dGridExamList = new System.Windows.Forms.DataGridView();
            this.tabPageSign = new System.Windows.Forms.TabPage();
            this.splitConSign = new System.Windows.Forms.SplitContainer();
            this.splitConBiao = new System.Windows.Forms.SplitContainer();
            this.richTextSign = new System.Windows.Forms.RichTextBox();
            this.btnSelAll = new System.Windows.Forms.Button();
            this.btnCancelAll = new System.Windows.Forms.Button();
            this.btnSignStart = new System.Windows.Forms.Button();
            this.btnSignDel = new System.Windows.Forms.Button();
            this.dGridSign = new System.Windows.Forms.DataGridView();
            this.tabPageDown = new System.Windows.Forms.TabPage();
            this.split7Help = new System.Windows.Forms.SplitContainer();
            this.progressBar1 = new System.Windows.Forms.ProgressBar();
            this.richTextHelp = new System.Windows.Forms.RichTextBox();
            this.split8HelpMore = new System.Windows.Forms.SplitContainer();
            this.btnPlayVideoHelp = new System.Windows.Forms.Button();
            this.btnDaGang = new System.Windows.Forms.Button();
            this.btnHelp = new System.Windows.Forms.Button();
            this.btnHelpMore = new System.Windows.Forms.Button();
            this.tabPageSet = new System.Windows.Forms.TabPage();
            this.panSetMain = new System.Windows.Forms.Panel();
            this.lblJiFang = new System.Windows.Forms.Label();
            this.panSetData1 = new System.Windows.Forms.Panel();
            this.lblSetPanJiao = new System.Windows.Forms.Label();
            this.panSetElse = new System.Windows.Forms.Panel();
            this.chckAutoUp = new System.Windows.Forms.CheckBox();
            this.btnSetDel = new System.Windows.Forms.Button();
            this.btnSetSub = new System.Windows.Forms.Button();
            this.btnSetElse = new System.Windows.Forms.Button();
            this.btnSetUp = new System.Windows.Forms.Button();
            this.panSetUserPath = new System.Windows.Forms.Panel();
            this.lblSignHelp = new System.Windows.Forms.Label();
            this.chckContainNo = new System.Windows.Forms.CheckBox();
            this.chckRndPath = new System.Windows.Forms.CheckBox();
            this.btnSetPathVisual = new System.Windows.Forms.Button();
            this.btnSetPathEnter = new System.Windows.Forms.Button();
            this.txtSetNewUserPath = new System.Windows.Forms.Label();
            this.btnSetPathSelf = new System.Windows.Forms.Button();
            this.btnSetPathDoc = new System.Windows.Forms.Button();
            this.btnSetPathDefault = new System.Windows.Forms.Button();
            this.lblSetKsPathN = new System.Windows.Forms.Label();
            this.lblSetUserPath = new System.Windows.Forms.Label();
            this.panSetApp = new System.Windows.Forms.Panel();
            this.btnSetAppTest = new System.Windows.Forms.Button();
            this.btnSetAppPath = new System.Windows.Forms.Button();
            this.txtSetAppPath = new System.Windows.Forms.TextBox();
            this.panSetData = new System.Windows.Forms.Panel();
            this.btnSetConnStrTest = new System.Windows.Forms.Button();
            this.lblSetJT = new System.Windows.Forms.Label();
            this.btnSetConnStrEnter = new System.Windows.Forms.Button();
            this.lblSetSelfIP = new System.Windows.Forms.Label();
            this.checkHaveService = new System.Windows.Forms.CheckBox();
            this.panSetJiaoSource = new System.Windows.Forms.Panel();
            this.btnSetPing = new System.Windows.Forms.Button();
            this.btnSetJiaoIP = new System.Windows.Forms.Button();
            this.txtSetIP = new System.Windows.Forms.TextBox();
            this.lblSetIP = new System.Windows.Forms.Label();
            this.panSetFont = new System.Windows.Forms.Panel();
            this.checkBig = new System.Windows.Forms.CheckBox();
            this.checkBakAns = new System.Windows.Forms.CheckBox();
            this.btnTestVideo = new System.Windows.Forms.Button();
            this.checkMax = new System.Windows.Forms.CheckBox();
            this.btnSetVideoPlayer = new System.Windows.Forms.Button();
            this.label4 = new System.Windows.Forms.Label();
            this.txtSetVideoPlayer = new System.Windows.Forms.TextBox();
            this.checkPing = new System.Windows.Forms.CheckBox();
            this.numFontSize = new System.Windows.Forms.NumericUpDown();
            this.lblSetFont = new System.Windows.Forms.Label();
            this.tabPageReg = new System.Windows.Forms.TabPage();
            this.split6Reg = new System.Windows.Forms.SplitContainer();
            this.txtRegSqm = new System.Windows.Forms.TextBox();
            this.btnRegNormal = new System.Windows.Forms.Button();
            this.txtRegKhh = new System.Windows.Forms.TextBox();
            this.lblRegKhh = new System.Windows.Forms.Label();
            this.lblEndDay = new System.Windows.Forms.Label();
            this.btnRegData = new System.Windows.Forms.Button();
            this.btnReg = new System.Windows.Forms.Button();
            this.btnOffline = new System.Windows.Forms.Button();
            this.lblRegSqm = new System.Windows.Forms.Label();
            this.lblHelpSqm = new System.Windows.Forms.Label();
            this.checkAgreement = new System.Windows.Forms.CheckBox();
            this.lblAgreement = new System.Windows.Forms.Label();
            this.lblGetPayZCM = new System.Windows.Forms.Label();
            this.lblRegPayInfo1 = new System.Windows.Forms.Label();
            this.lblRegTaobao = new System.Windows.Forms.Label();
            this.picRegPay = new System.Windows.Forms.PictureBox();
            this.lblRegPayInfo2 = new System.Windows.Forms.Label();
            this.richTextReg = new System.Windows.Forms.RichTextBox();
            this.btnClose = new System.Windows.Forms.Button();
            this.lblgrade = new System.Windows.Forms.Label();
            this.lblarea = new System.Windows.Forms.Label();
            this.lblMove = new System.Windows.Forms.Label();
            this.split2Main = new System.Windows.Forms.SplitContainer();
            this.split3Content = new System.Windows.Forms.SplitContainer();
            this.split4Left = new System.Windows.Forms.SplitContainer();
            this.lblSchool = new System.Windows.Forms.Label();
            this.lblConWeixin = new System.Windows.Forms.Label();
            this.lblPhone1 = new System.Windows.Forms.Label();
            this.lblQQQun = new System.Windows.Forms.Label();
            this.lblWeixSaoInf = new System.Windows.Forms.Label();
            this.split1Outer = new System.Windows.Forms.SplitContainer();
            this.btnMinWindow = new System.Windows.Forms.Button();
            this.txtUserName = new System.Windows.Forms.TextBox();
            this.lblUnitName = new System.Windows.Forms.Label();
            this.panBottom.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picUpdata)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picWeiXin)).BeginInit();
            this.tabControl1.SuspendLayout();
            this.tabPageIntroduction.SuspendLayout();
            this.splitConIndex.Panel1.SuspendLayout();
            this.splitConIndex.Panel2.SuspendLayout();
            this.splitConIndex.SuspendLayout();
            this.tabPageUnit.SuspendLayout();
            this.splitUnit.Panel1.SuspendLayout();
            this.splitUnit.Panel2.SuspendLayout();
            this.splitUnit.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dGridUnitList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dGridUnitDetail)).BeginInit();
            this.tabPageExam.SuspendLayout();
            this.splitConExam.Panel1.SuspendLayout();
            this.splitConExam.Panel2.SuspendLayout();
            this.splitConExam.SuspendLayout();
            this.splitConMoni.Panel1.SuspendLayout();
            this.splitConMoni.Panel2.SuspendLayout();
            this.splitConMoni.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dGridExamList)).BeginInit();
            this.tabPageSign.SuspendLayout();
            this.splitConSign.Panel1.SuspendLayout();
            this.splitConSign.Panel2.SuspendLayout();
            this.splitConSign.SuspendLayout();
            this.splitConBiao.Panel1.SuspendLayout();
            this.splitConBiao.Panel2.SuspendLayout();
            this.splitConBiao.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dGridSign)).BeginInit();
            this.tabPageDown.SuspendLayout();
            this.split7Help.Panel1.SuspendLayout();
            this.split7Help.Panel2.SuspendLayout();
            this.split7Help.SuspendLayout();
            this.split8HelpMore.Panel1.SuspendLayout();
            this.split8HelpMore.Panel2.SuspendLayout();
            this.split8HelpMore.SuspendLayout();
            this.tabPageSet.SuspendLayout();
            this.panSetMain.SuspendLayout();
            this.panSetData1.SuspendLayout();
            this.panSetElse.SuspendLayout();
            this.panSetUserPath.SuspendLayout();
            this.panSetApp.SuspendLayout();
            this.panSetData.SuspendLayout();
            this.panSetJiaoSource.SuspendLayout();
            this.panSetFont.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numFontSize)).BeginInit();
            this.tabPageReg.SuspendLayout();
            this.split6Reg.Panel1.SuspendLayout();
            this.split6Reg.Panel2.SuspendLayout();
            this.split6Reg.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picRegPay)).BeginInit();
            this.split2Main.Panel1.SuspendLayout();
            this.split2Main.Panel2.SuspendLayout();
            this.split2Main.SuspendLayout();
            this.split3Content.Panel1.SuspendLayout();
            this.split3Content.Panel2.SuspendLayout();
            this.split3Content.SuspendLayout();
            this.split4Left.Panel1.SuspendLayout();
            this.split4Left.Panel2.SuspendLayout();
            this.split4Left.SuspendLayout();
            this.split1Outer.Panel1.SuspendLayout();
            this.split1Outer.Panel2.SuspendLayout();
            this.split1Outer.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblSubject
            // 
            this.lblSubject.BackColor = System.Drawing.Color.Transparent;
            this.lblSubject.ForeColor = System.Drawing.Color.White;
            this.lblSubject.Location = new System.Drawing.Point(398, 30);
            this.lblSubject.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblSubject.Name = "lblSubject";
            this.lblSubject.Size = new System.Drawing.Size(796, 50);
            this.lblSubject.TabIndex = 2;
            this.lblSubject.Text = "考试练习系统正在启动-请点单元练习或模拟考场           loading";
            this.lblSubject.DoubleClick += new System.EventHandler(this.lblSubject_DoubleClick);
            this.lblSubject.MouseDown += new System.Windows.Forms.MouseEventHandler(this.lblSubject_MouseDown);
            this.lblSubject.MouseMove += new System.Windows.Forms.MouseEventHandler(this.lblSubject_MouseMove);
            // 
            // panBottom
            // 
            this.panBottom.BackColor = System.Drawing.Color.Transparent;
            this.panBottom.Controls.Add(this.btnDataPreview);
            this.panBottom.Controls.Add(this.picUpdata);
            this.panBottom.Controls.Add(this.lblDataVer);
            this.panBottom.Controls.Add(this.lblWeiXin2);
            this.panBottom.Controls.Add(this.lblQQ2);
            this.panBottom.Controls.Add(this.lblPhone2);
            this.panBottom.Controls.Add(this.lblIsReg);
            this.panBottom.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panBottom.Location = new System.Drawing.Point(0, 0);
            this.panBottom.Margin = new System.Windows.Forms.Padding(4, 6, 4, 6);
            this.panBottom.Name = "panBottom";
            this.panBottom.Size = new System.Drawing.Size(1532, 49);
            this.panBottom.TabIndex = 7;
            // 
            // picUpdata
            // 
            this.picUpdata.Cursor = System.Windows.Forms.Cursors.Hand;
            this.picUpdata.Location = new System.Drawing.Point(312, 9);
            this.picUpdata.Margin = new System.Windows.Forms.Padding(4);
            this.picUpdata.Name = "picUpdata";
            this.picUpdata.Size = new System.Drawing.Size(16, 16);
            this.picUpdata.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.picUpdata.TabIndex = 12;
            this.picUpdata.TabStop = false;
            this.picUpdata.Click += new System.EventHandler(this.picUpdata_Click);
            // 
            // lblDataVer
            // 
            this.lblDataVer.AutoSize = true;
            this.lblDataVer.BackColor = System.Drawing.Color.Transparent;
            this.lblDataVer.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblDataVer.ForeColor = System.Drawing.Color.White;
            this.lblDataVer.Location = new System.Drawing.Point(172, 9);
            this.lblDataVer.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblDataVer.Name = "lblDataVer";
            this.lblDataVer.Size = new System.Drawing.Size(118, 24);
            this.lblDataVer.TabIndex = 11;
            this.lblDataVer.Text = "正在连接题库";
            this.lblDataVer.Click += new System.EventHandler(this.lblDataVer_Click);
            // 
            // lblWeiXin2
            // 
            this.lblWeiXin2.AutoSize = true;
            this.lblWeiXin2.BackColor = System.Drawing.Color.Transparent;
            this.lblWeiXin2.ForeColor = System.Drawing.Color.White;
            this.lblWeiXin2.Location = new System.Drawing.Point(1371, 9);
            this.lblWeiXin2.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblWeiXin2.Name = "lblWeiXin2";
            this.lblWeiXin2.Size = new System.Drawing.Size(163, 24);
            this.lblWeiXin2.TabIndex = 10;
            this.lblWeiXin2.Text = "微信公众号:example_wx";
            this.lblWeiXin2.Click += new System.EventHandler(this.lblWeiXin2_Click);
            // 
            // lblQQ2
            // 
            this.lblQQ2.AutoSize = true;
            this.lblQQ2.BackColor = System.Drawing.Color.Transparent;
            this.lblQQ2.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblQQ2.ForeColor = System.Drawing.Color.White;
            this.lblQQ2.Location = new System.Drawing.Point(1092, 9);
            this.lblQQ2.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblQQ2.Name = "lblQQ2";
            this.lblQQ2.Size = new System.Drawing.Size(143, 24);
            this.lblQQ2.TabIndex = 9;
            this.lblQQ2.Text = "QQ:100000000";
            this.lblQQ2.Click += new System.EventHandler(this.lblQQ2_Click);
            // 
            // lblPhone2
            // 
            this.lblPhone2.AutoSize = true;
            this.lblPhone2.BackColor = System.Drawing.Color.Transparent;
            this.lblPhone2.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblPhone2.ForeColor = System.Drawing.Color.White;
            this.lblPhone2.Location = new System.Drawing.Point(726, 9);
            this.lblPhone2.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblPhone2.Name = "lblPhone2";
            this.lblPhone2.Size = new System.Drawing.Size(226, 24);
            this.lblPhone2.TabIndex = 8;
            this.lblPhone2.Text = "客服电话:0000-00000000";
            this.lblPhone2.Click += new System.EventHandler(this.lblPhone2_Click);
            // 
            // lblIsReg
            // 
            this.lblIsReg.AutoSize = true;
            this.lblIsReg.BackColor = System.Drawing.Color.Transparent;
            this.lblIsReg.ForeColor = System.Drawing.Color.White;
            this.lblIsReg.Location = new System.Drawing.Point(26, 9);
            this.lblIsReg.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblIsReg.Name = "lblIsReg";
            this.lblIsReg.Size = new System.Drawing.Size(64, 24);
            this.lblIsReg.TabIndex = 7;
            this.lblIsReg.Text = "请点击";
            this.lblIsReg.Click += new System.EventHandler(this.lblIsReg_Click);
            this.lblIsReg.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.lblIsReg_MouseDoubleClick);
            // 
            // lblWorkTime
            // 
            this.lblWorkTime.AutoSize = true;
            this.lblWorkTime.BackColor = System.Drawing.Color.Transparent;
            this.lblWorkTime.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(75)))), ((int)(((byte)(132)))));
            this.lblWorkTime.Location = new System.Drawing.Point(26, 351);
            this.lblWorkTime.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblWorkTime.Name = "lblWorkTime";
            this.lblWorkTime.Size = new System.Drawing.Size(229, 24);
            this.lblWorkTime.TabIndex = 11;
            this.lblWorkTime.Text = "客服工作时间：8:00-22:00";
            this.lblWorkTime.DoubleClick += new System.EventHandler(this.lblWorkTime_DoubleClick);
            // 
            // lblURL1
            // 
            this.lblURL1.AutoSize = true;
            this.lblURL1.BackColor = System.Drawing.Color.Transparent;
            this.lblURL1.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblURL1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(75)))), ((int)(((byte)(132)))));
            this.lblURL1.Location = new System.Drawing.Point(26, 312);
            this.lblURL1.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblURL1.Name = "lblURL1";
            this.lblURL1.Size = new System.Drawing.Size(245, 24);
            this.lblURL1.TabIndex = 10;
            this.lblURL1.Text = "官方网站：www.vendor.example";
            this.lblURL1.Click += new System.EventHandler(this.lblURL1_Click);
            // 
            // picWeiXin
            // 
            this.picWeiXin.Cursor = System.Windows.Forms.Cursors.Hand;
            this.picWeiXin.Location = new System.Drawing.Point(39, 6);
            this.picWeiXin.Margin = new System.Windows.Forms.Padding(4, 6, 4, 6);
            this.picWeiXin.Name = "picWeiXin";
            this.picWeiXin.Size = new System.Drawing.Size(111, 111);
            this.picWeiXin.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.picWeiXin.TabIndex = 9;
            this.picWeiXin.TabStop = false;
            this.picWeiXin.Click += new System.EventHandler(this.picWeiXin_Click);
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPageIntroduction);
            this.tabControl1.Controls.Add(this.tabPageUnit);
            this.tabControl1.Controls.Add(this.tabPageExam);
            this.tabControl1.Controls.Add(this.tabPageSign);
            this.tabControl1.Controls.Add(this.tabPageDown);
            this.tabControl1.Controls.Add(this.tabPageSet);
            this.tabControl1.Controls.Add(this.tabPageReg);
            this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl1.ItemSize = new System.Drawing.Size(106, 30);
            this.tabControl1.Location = new System.Drawing.Point(0, 0);
            this.tabControl1.Margin = new System.Windows.Forms.Padding(4, 6, 4, 6);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.Padding = new System.Drawing.Point(3, 3);
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(1290, 754);
            this.tabControl1.SizeMode = System.Windows.Forms.TabSizeMode.Fixed;
            this.tabControl1.TabIndex = 10;
            this.tabControl1.SelectedIndexChanged += new System.EventHandler(this.tabControl1_SelectedIndexChanged);
            this.tabControl1.MouseMove += new System.Windows.Forms.MouseEventHandler(this.tabControl1_MouseMove);
            // 
            // tabPageIntroduction
            // 
            this.tabPageIntroduction.BackColor = System.Drawing.Color.White;
            this.tabPageIntroduction.Controls.Add(this.splitConIndex);
            this.tabPageIntroduction.Location = new System.Drawing.Point(4, 34);
            this.tabPageIntroduction.Margin = new System.Windows.Forms.Padding(9, 18, 9, 18);
            this.tabPageIntroduction.Name = "tabPageIntroduction";
            this.tabPageIntroduction.Padding = new System.Windows.Forms.Padding(90, 90, 90, 21);
            this.tabPageIntroduction.Size = new System.Drawing.Size(1282, 716);
            this.tabPageIntroduction.TabIndex = 0;
            this.tabPageIntroduction.Text = "软件说明";
            this.tabPageIntroduction.MouseMove += new System.Windows.Forms.MouseEventHandler(this.tabPageIntroduction_MouseMove);
            // 
            // splitConIndex
            // 
            this.splitConIndex.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitConIndex.FixedPanel = System.Windows.Forms.FixedPanel.Panel2;
            this.splitConIndex.IsSplitterFixed = true;
            this.splitConIndex.Location = new System.Drawing.Point(90, 90);
            this.splitConIndex.Margin = new System.Windows.Forms.Padding(4);
            this.splitConIndex.Name = "splitConIndex";
            this.splitConIndex.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitConIndex.Panel1
            // 
            this.splitConIndex.Panel1.Controls.Add(this.richTextHome);
            // 
            // splitConIndex.Panel2
            // 
            this.splitConIndex.Panel2.Controls.Add(this.lblNotice);
            this.splitConIndex.Panel2.Controls.Add(this.btnCheckSoftM);
            this.splitConIndex.Size = new System.Drawing.Size(1102, 605);
            this.splitConIndex.SplitterDistance = 561;
            this.splitConIndex.SplitterWidth = 6;
            this.splitConIndex.TabIndex = 3;
            // 
            // richTextHome
            // 
            this.richTextHome.BackColor = System.Drawing.Color.White;
            this.richTextHome.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.richTextHome.Dock = System.Windows.Forms.DockStyle.Fill;
            this.richTextHome.Location = new System.Drawing.Point(0, 0);
            this.richTextHome.Margin = new System.Windows.Forms.Padding(4, 6, 4, 6);
            this.richTextHome.Name = "richTextHome";
            this.richTextHome.ReadOnly = true;
            this.richTextHome.Size = new System.Drawing.Size(1102, 561);
            this.richTextHome.TabIndex = 0;
            this.richTextHome.Text = "";
            this.richTextHome.LinkClicked += new System.Windows.Forms.LinkClickedEventHandler(this.richTextHome_LinkClicked);
            this.richTextHome.Click += new System.EventHandler(this.richTextHome_Click);
            this.richTextHome.MouseMove += new System.Windows.Forms.MouseEventHandler(this.richTextHome_MouseMove);
            // 
            // lblNotice
            // 
            this.lblNotice.AutoSize = true;
            this.lblNotice.ForeColor = System.Drawing.Color.Red;
            this.lblNotice.Location = new System.Drawing.Point(8, 10);
            this.lblNotice.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblNotice.Name = "lblNotice";
            this.lblNotice.Size = new System.Drawing.Size(47, 24);
            this.lblNotice.TabIndex = 3;
            this.lblNotice.Text = "gallaro";
            this.lblNotice.Click += new System.EventHandler(this.lblNotice_Click);
            // 
            // btnCheckSoftM
            // 
            this.btnCheckSoftM.Dock = System.Windows.Forms.DockStyle.Right;
            this.btnCheckSoftM.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnCheckSoftM.ForeColor = System.Drawing.Color.Red;
            this.btnCheckSoftM.Location = new System.Drawing.Point(817, 0);
            this.btnCheckSoftM.Margin = new System.Windows.Forms.Padding(4);
            this.btnCheckSoftM.Name = "btnCheckSoftM";
            this.btnCheckSoftM.Size = new System.Drawing.Size(285, 38);
            this.btnCheckSoftM.TabIndex = 2;
            this.btnCheckSoftM.Text = "自动检测软件环境";
            this.btnCheckSoftM.UseVisualStyleBackColor = true;
            this.btnCheckSoftM.Click += new System.EventHandler(this.btnCheckSoftM_Click);
            // 
            // tabPageUnit
            // 
            this.tabPageUnit.BackColor = System.Drawing.Color.White;
            this.tabPageUnit.Controls.Add(this.splitUnit);
            this.tabPageUnit.Location = new System.Drawing.Point(4, 34);
            this.tabPageUnit.Margin = new System.Windows.Forms.Padding(4, 6, 4, 6);
            this.tabPageUnit.Name = "tabPageUnit";
            this.tabPageUnit.Padding = new System.Windows.Forms.Padding(4, 6, 4, 6);
            this.tabPageUnit.Size = new System.Drawing.Size(1282, 716);
            this.tabPageUnit.TabIndex = 1;
            this.tabPageUnit.Text = "单元练习";
            // 
            // splitUnit
            // 
            this.splitUnit.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitUnit.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitUnit.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.splitUnit.IsSplitterFixed = true;
            this.splitUnit.Location = new System.Drawing.Point(4, 6);
            this.splitUnit.Margin = new System.Windows.Forms.Padding(4);
            this.splitUnit.Name = "splitUnit";
            // 
            // splitUnit.Panel1
            // 
            this.splitUnit.Panel1.Controls.Add(this.dGridUnitList);
            // 
            // splitUnit.Panel2
            // 
            this.splitUnit.Panel2.BackgroundImage = global::ZalneVik.Properties.Resources.exambak;
            this.splitUnit.Panel2.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.splitUnit.Panel2.Controls.Add(this.progInitUnit);
            this.splitUnit.Panel2.Controls.Add(this.dGridUnitDetail);
            this.splitUnit.Size = new System.Drawing.Size(1274, 704);
            this.splitUnit.SplitterDistance = 169;
            this.splitUnit.SplitterWidth = 8;
            this.splitUnit.TabIndex = 0;
            // 
            // dGridUnitList
            // 
            this.dGridUnitList.AllowUserToAddRows = false;
            this.dGridUnitList.AllowUserToDeleteRows = false;
            dataGridViewCellStyle1.Padding = new System.Windows.Forms.Padding(3);
            this.dGridUnitList.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.dGridUnitList.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.AllCellsExceptHeaders;
            this.dGridUnitList.BackgroundColor = System.Drawing.Color.White;
            this.dGridUnitList.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            this.dGridUnitList.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dGridUnitList.ColumnHeadersVisible = false;
            this.dGridUnitList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dGridUnitList.GridColor = System.Drawing.Color.White;
            this.dGridUnitList.Location = new System.Drawing.Point(0, 0);
            this.dGridUnitList.Margin = new System.Windows.Forms.Padding(4, 6, 4, 6);
            this.dGridUnitList.MultiSelect = false;
            this.dGridUnitList.Name = "dGridUnitList";
            this.dGridUnitList.ReadOnly = true;
            this.dGridUnitList.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            this.dGridUnitList.RowHeadersVisible = false;
            this.dGridUnitList.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            dataGridViewCellStyle2.Padding = new System.Windows.Forms.Padding(3);
            this.dGridUnitList.RowsDefaultCellStyle = dataGridViewCellStyle2;
            this.dGridUnitList.RowTemplate.DefaultCellStyle.ForeColor = System.Drawing.Color.MidnightBlue;
            this.dGridUnitList.RowTemplate.DividerHeight = 5;
            this.dGridUnitList.RowTemplate.Height = 32;
            this.dGridUnitList.RowTemplate.ReadOnly = true;
            this.dGridUnitList.RowTemplate.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.dGridUnitList.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.dGridUnitList.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dGridUnitList.Size = new System.Drawing.Size(169, 704);
            this.dGridUnitList.TabIndex = 8;
            this.dGridUnitList.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dGridUnitList_CellClick);
            this.dGridUnitList.Paint += new System.Windows.Forms.PaintEventHandler(this.dGridUnitList_Paint);
            // 
            // btnDataPreview
            // 
            this.btnDataPreview.Location = new System.Drawing.Point(427, 2);
            this.btnDataPreview.Margin = new System.Windows.Forms.Padding(0);
            this.btnDataPreview.Name = "btnDataPreview";
            this.btnDataPreview.Size = new System.Drawing.Size(169, 38);
            this.btnDataPreview.TabIndex = 24;
            this.btnDataPreview.Text = "题库预览";
            this.btnDataPreview.UseVisualStyleBackColor = true;
            this.btnDataPreview.Click += new System.EventHandler(this.btnDataPreview_Click);
            // 
            // btnSaveName
            // 
            this.btnSaveName.Location = new System.Drawing.Point(333, 506);
            this.btnSaveName.Margin = new System.Windows.Forms.Padding(0);
            this.btnSaveName.Name = "btnSaveName";
            this.btnSaveName.Size = new System.Drawing.Size(127, 38);
            this.btnSaveName.TabIndex = 23;
            this.btnSaveName.Text = "保存姓名";
            this.btnSaveName.UseVisualStyleBackColor = true;
            this.btnSaveName.Click += new System.EventHandler(this.btnSaveName_Click);
            // 
            // progInitUnit
            // 
            this.progInitUnit.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.progInitUnit.Location = new System.Drawing.Point(0, 674);
            this.progInitUnit.Margin = new System.Windows.Forms.Padding(4);
            this.progInitUnit.Name = "progInitUnit";
            this.progInitUnit.Size = new System.Drawing.Size(1097, 30);
            this.progInitUnit.TabIndex = 10;
            this.progInitUnit.Visible = false;
            // 
            // dGridUnitDetail
            // 
            this.dGridUnitDetail.AllowUserToAddRows = false;
            this.dGridUnitDetail.AllowUserToDeleteRows = false;
            dataGridViewCellStyle3.Padding = new System.Windows.Forms.Padding(3);
            this.dGridUnitDetail.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle3;
            this.dGridUnitDetail.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dGridUnitDetail.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.AllCellsExceptHeaders;
            this.dGridUnitDetail.BackgroundColor = System.Drawing.Color.White;
            this.dGridUnitDetail.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            this.dGridUnitDetail.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dGridUnitDetail.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dGridUnitDetail.GridColor = System.Drawing.Color.CornflowerBlue;
            this.dGridUnitDetail.Location = new System.Drawing.Point(0, 0);
            this.dGridUnitDetail.Margin = new System.Windows.Forms.Padding(4, 6, 4, 6);
            this.dGridUnitDetail.MultiSelect = false;
            this.dGridUnitDetail.Name = "dGridUnitDetail";
            this.dGridUnitDetail.ReadOnly = true;
            this.dGridUnitDetail.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            this.dGridUnitDetail.RowHeadersVisible = false;
            this.dGridUnitDetail.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            dataGridViewCellStyle4.Padding = new System.Windows.Forms.Padding(3);
            this.dGridUnitDetail.RowsDefaultCellStyle = dataGridViewCellStyle4;
            this.dGridUnitDetail.RowTemplate.Height = 23;
            this.dGridUnitDetail.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.dGridUnitDetail.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dGridUnitDetail.Size = new System.Drawing.Size(1097, 704);
            this.dGridUnitDetail.TabIndex = 9;
            this.dGridUnitDetail.Visible = false;
            this.dGridUnitDetail.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dGridUnitDetail_CellClick);
            // 
            // tabPageExam
            // 
            this.tabPageExam.BackgroundImage = global::ZalneVik.Properties.Resources.exambak;
            this.tabPageExam.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.tabPageExam.Controls.Add(this.splitConExam);
            this.tabPageExam.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.tabPageExam.Location = new System.Drawing.Point(4, 34);
            this.tabPageExam.Margin = new System.Windows.Forms.Padding(4, 6, 4, 6);
            this.tabPageExam.Name = "tabPageExam";
            this.tabPageExam.Padding = new System.Windows.Forms.Padding(4, 6, 4, 6);
            this.tabPageExam.Size = new System.Drawing.Size(1282, 716);
            this.tabPageExam.TabIndex = 2;
            this.tabPageExam.Text = "模拟考场";
            this.tabPageExam.UseVisualStyleBackColor = true;
            // 
            // splitConExam
            // 
            this.splitConExam.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitConExam.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitConExam.IsSplitterFixed = true;
            this.splitConExam.Location = new System.Drawing.Point(4, 6);
            this.splitConExam.Margin = new System.Windows.Forms.Padding(4);
            this.splitConExam.Name = "splitConExam";
            // 
            // splitConExam.Panel1
            // 
            this.splitConExam.Panel1.Controls.Add(this.splitConMoni);
            // 
            // splitConExam.Panel2
            // 
            this.splitConExam.Panel2.Controls.Add(this.dGridExamList);
            this.splitConExam.Size = new System.Drawing.Size(1274, 704);
            this.splitConExam.SplitterDistance = 169;
            this.splitConExam.SplitterWidth = 8;
            this.splitConExam.TabIndex = 8;
            // 
            // splitConMoni
            // 
            this.splitConMoni.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitConMoni.FixedPanel = System.Windows.Forms.FixedPanel.Panel2;
            this.splitConMoni.IsSplitterFixed = true;
            this.splitConMoni.Location = new System.Drawing.Point(0, 0);
            this.splitConMoni.Margin = new System.Windows.Forms.Padding(0);
            this.splitConMoni.Name = "splitConMoni";
            this.splitConMoni.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitConMoni.Panel1
            // 
            this.splitConMoni.Panel1.Controls.Add(this.chckExamStyle);
            this.splitConMoni.Panel1.Controls.Add(this.richTextExam);
            // 
            // splitConMoni.Panel2
            // 
            this.splitConMoni.Panel2.Controls.Add(this.btnSelfSuiJi);
            this.splitConMoni.Panel2.Controls.Add(this.btnSelfJiaoShi);
            this.splitConMoni.Size = new System.Drawing.Size(169, 704);
            this.splitConMoni.SplitterDistance = 635;
            this.splitConMoni.SplitterWidth = 6;
            this.splitConMoni.TabIndex = 11;
            // 
            // chckExamStyle
            // 
            this.chckExamStyle.AutoSize = true;
            this.chckExamStyle.ForeColor = System.Drawing.Color.DarkBlue;
            this.chckExamStyle.Location = new System.Drawing.Point(12, 18);
            this.chckExamStyle.Margin = new System.Windows.Forms.Padding(4);
            this.chckExamStyle.Name = "chckExamStyle";
            this.chckExamStyle.Size = new System.Drawing.Size(144, 28);
            this.chckExamStyle.TabIndex = 23;
            this.chckExamStyle.Text = "全真考场模式";
            this.chckExamStyle.UseVisualStyleBackColor = true;
            this.chckExamStyle.CheckedChanged += new System.EventHandler(this.chckExamStyle_CheckedChanged);
            // 
            // richTextExam
            // 
            this.richTextExam.BackColor = System.Drawing.Color.White;
            this.richTextExam.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.richTextExam.ForeColor = System.Drawing.Color.Gray;
            this.richTextExam.Location = new System.Drawing.Point(10, 66);
            this.richTextExam.Margin = new System.Windows.Forms.Padding(4);
            this.richTextExam.Name = "richTextExam";
            this.richTextExam.ReadOnly = true;
            this.richTextExam.ScrollBars = System.Windows.Forms.RichTextBoxScrollBars.None;
            this.richTextExam.Size = new System.Drawing.Size(232, 486);
            this.richTextExam.TabIndex = 22;
            this.richTextExam.Text = "1.这是全真考场，考生答题过程中，不准看答案，交卷后不能重做。";
            // 
            // btnSelfSuiJi
            // 
            this.btnSelfSuiJi.Dock = System.Windows.Forms.DockStyle.Top;
            this.btnSelfSuiJi.Location = new System.Drawing.Point(0, 0);
            this.btnSelfSuiJi.Margin = new System.Windows.Forms.Padding(0);
            this.btnSelfSuiJi.Name = "btnSelfSuiJi";
            this.btnSelfSuiJi.Size = new System.Drawing.Size(169, 38);
            this.btnSelfSuiJi.TabIndex = 24;
            this.btnSelfSuiJi.Text = "随机考试";
            this.btnSelfSuiJi.UseVisualStyleBackColor = true;
            this.btnSelfSuiJi.Click += new System.EventHandler(this.btnSelfSuiJi_Click);
            // 
            // btnSelfJiaoShi
            // 
            this.btnSelfJiaoShi.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.btnSelfJiaoShi.Location = new System.Drawing.Point(0, 25);
            this.btnSelfJiaoShi.Margin = new System.Windows.Forms.Padding(0);
            this.btnSelfJiaoShi.Name = "btnSelfJiaoShi";
            this.btnSelfJiaoShi.Size = new System.Drawing.Size(169, 38);
            this.btnSelfJiaoShi.TabIndex = 23;
            this.btnSelfJiaoShi.Text = "组卷考试";
            this.btnSelfJiaoShi.UseVisualStyleBackColor = true;
            this.btnSelfJiaoShi.Click += new System.EventHandler(this.btnSelfJiaoShi_Click);
            // 
            // dGridExamList
            // 
            this.dGridExamList.AllowUserToAddRows = false;
            this.dGridExamList.AllowUserToDeleteRows = false;
            dataGridViewCellStyle5.Padding = new System.Windows.Forms.Padding(3);
            this.dGridExamList.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle5;
            this.dGridExamList.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dGridExamList.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.AllCellsExceptHeaders;
            this.dGridExamList.BackgroundColor = System.Drawing.Color.White;
            this.dGridExamList.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            this.dGridExamList.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dGridExamList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dGridExamList.GridColor = System.Drawing.Color.CornflowerBlue;
            this.dGridExamList.Location = new System.Drawing.Point(0, 0);
            this.dGridExamList.Margin = new System.Windows.Forms.Padding(4, 6, 4, 6);
            this.dGridExamList.MultiSelect = false;
            this.dGridExamList.Name = "dGridExamList";
            this.dGridExamList.ReadOnly = true;
            this.dGridExamList.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            this.dGridExamList.RowHeadersVisible = false;
            this.dGridExamList.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            dataGridViewCellStyle6.Padding = new System.Windows.Forms.Padding(3);
            this.dGridExamList.RowsDefaultCellStyle = dataGridViewCellStyle6;
            this.dGridExamList.RowTemplate.Height = 23;
            this.dGridExamList.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.dGridExamList.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dGridExamList.Size = new System.Drawing.Size(1097, 704);
            this.dGridExamList.TabIndex = 7;
            this.dGridExamList.Visible = false;
            this.dGridExamList.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dGridExamList_CellClick);
            // 
            // tabPageSign
            // 
            this.tabPageSign.BackColor = System.Drawing.Color.White;
            this.tabPageSign.BackgroundImage = global::ZalneVik.Properties.Resources.exambak;
            this.tabPageSign.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.tabPageSign.Controls.Add(this.splitConSign);
            this.tabPageSign.Location = new System.Drawing.Point(4, 34);
            this.tabPageSign.Margin = new System.Windows.Forms.Padding(4, 6, 4, 6);
            this.tabPageSign.Name = "tabPageSign";
            this.tabPageSign.Padding = new System.Windows.Forms.Padding(4, 6, 4, 6);
            this.tabPageSign.Size = new System.Drawing.Size(1282, 716);
            this.tabPageSign.TabIndex = 6;
            this.tabPageSign.Text = "难题收藏";
            // 
            // splitConSign
            // 
            this.splitConSign.Cursor = System.Windows.Forms.Cursors.Default;
            this.splitConSign.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitConSign.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitConSign.IsSplitterFixed = true;
            this.splitConSign.Location = new System.Drawing.Point(4, 6);
            this.splitConSign.Margin = new System.Windows.Forms.Padding(4);
            this.splitConSign.Name = "splitConSign";
            // 
            // splitConSign.Panel1
            // 
            this.splitConSign.Panel1.AutoScroll = true;
            this.splitConSign.Panel1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.splitConSign.Panel1.Controls.Add(this.splitConBiao);
            this.splitConSign.Panel1.Paint += new System.Windows.Forms.PaintEventHandler(this.splitConSelf_Panel1_Paint);
            // 
            // splitConSign.Panel2
            // 
            this.splitConSign.Panel2.Controls.Add(this.dGridSign);
            this.splitConSign.Size = new System.Drawing.Size(1274, 704);
            this.splitConSign.SplitterDistance = 169;
            this.splitConSign.SplitterWidth = 8;
            this.splitConSign.TabIndex = 21;
            // 
            // splitConBiao
            // 
            this.splitConBiao.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitConBiao.FixedPanel = System.Windows.Forms.FixedPanel.Panel2;
            this.splitConBiao.IsSplitterFixed = true;
            this.splitConBiao.Location = new System.Drawing.Point(0, 0);
            this.splitConBiao.Margin = new System.Windows.Forms.Padding(0);
            this.splitConBiao.Name = "splitConBiao";
            this.splitConBiao.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitConBiao.Panel1
            // 
            this.splitConBiao.Panel1.Controls.Add(this.richTextSign);
            this.splitConBiao.Panel1.Padding = new System.Windows.Forms.Padding(12);
            // 
            // splitConBiao.Panel2
            // 
            this.splitConBiao.Panel2.Controls.Add(this.btnSelAll);
            this.splitConBiao.Panel2.Controls.Add(this.btnCancelAll);
            this.splitConBiao.Panel2.Controls.Add(this.btnSignStart);
            this.splitConBiao.Panel2.Controls.Add(this.btnSignDel);
            this.splitConBiao.Size = new System.Drawing.Size(169, 704);
            this.splitConBiao.SplitterDistance = 627;
            this.splitConBiao.SplitterWidth = 6;
            this.splitConBiao.TabIndex = 10;
            // 
            // richTextSign
            // 
            this.richTextSign.BackColor = System.Drawing.Color.White;
            this.richTextSign.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.richTextSign.Dock = System.Windows.Forms.DockStyle.Fill;
            this.richTextSign.ForeColor = System.Drawing.Color.Gray;
            this.richTextSign.Location = new System.Drawing.Point(12, 12);
            this.richTextSign.Margin = new System.Windows.Forms.Padding(4);
            this.richTextSign.Name = "richTextSign";
            this.richTextSign.ReadOnly = true;
            this.richTextSign.ScrollBars = System.Windows.Forms.RichTextBoxScrollBars.None;
            this.richTextSign.Size = new System.Drawing.Size(145, 603);
            this.richTextSign.TabIndex = 22;
            this.richTextSign.Text = "1.这是全真考场，考生答题过程中，不准看答案，交卷后不能重做。";
            // 
            // btnSelAll
            // 
            this.btnSelAll.Location = new System.Drawing.Point(12, 4);
            this.btnSelAll.Margin = new System.Windows.Forms.Padding(0);
            this.btnSelAll.Name = "btnSelAll";
            this.btnSelAll.Size = new System.Drawing.Size(111, 38);
            this.btnSelAll.TabIndex = 26;
            this.btnSelAll.Text = "全部选中";
            this.btnSelAll.UseVisualStyleBackColor = true;
            this.btnSelAll.Click += new System.EventHandler(this.btnSelAll_Click);
            // 
            // btnCancelAll
            // 
            this.btnCancelAll.Location = new System.Drawing.Point(132, 4);
            this.btnCancelAll.Margin = new System.Windows.Forms.Padding(0);
            this.btnCancelAll.Name = "btnCancelAll";
            this.btnCancelAll.Size = new System.Drawing.Size(111, 38);
            this.btnCancelAll.TabIndex = 25;
            this.btnCancelAll.Text = "全部取消";
            this.btnCancelAll.UseVisualStyleBackColor = true;
            this.btnCancelAll.Click += new System.EventHandler(this.btnCancelAll_Click);
            // 
            // btnSignStart
            // 
            this.btnSignStart.Location = new System.Drawing.Point(12, 44);
            this.btnSignStart.Margin = new System.Windows.Forms.Padding(0);
            this.btnSignStart.Name = "btnSignStart";
            this.btnSignStart.Size = new System.Drawing.Size(111, 38);
            this.btnSignStart.TabIndex = 24;
            this.btnSignStart.Text = "练习选中";
            this.btnSignStart.UseVisualStyleBackColor = true;
            this.btnSignStart.Click += new System.EventHandler(this.btnSignStart_Click);
            // 
            // btnSignDel
            // 
            this.btnSignDel.Location = new System.Drawing.Point(132, 44);
            this.btnSignDel.Margin = new System.Windows.Forms.Padding(0);
            this.btnSignDel.Name = "btnSignDel";
            this.btnSignDel.Size = new System.Drawing.Size(112, 38);
            this.btnSignDel.TabIndex = 23;
            this.btnSignDel.Text = "删除选中";
            this.btnSignDel.UseVisualStyleBackColor = true;
            this.btnSignDel.Click += new System.EventHandler(this.btnSignDel_Click);
            // 
            // dGridSign
            // 
            this.dGridSign.AllowUserToAddRows = false;
            this.dGridSign.AllowUserToDeleteRows = false;
            dataGridViewCellStyle7.Padding = new System.Windows.Forms.Padding(3);
            this.dGridSign.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle7;
            this.dGridSign.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dGridSign.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.AllCellsExceptHeaders;
            this.dGridSign.BackgroundColor = System.Drawing.Color.White;
            this.dGridSign.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            this.dGridSign.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dGridSign.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dGridSign.GridColor = System.Drawing.Color.CornflowerBlue;
            this.dGridSign.Location = new System.Drawing.Point(0, 0);
            this.dGridSign.Margin = new System.Windows.Forms.Padding(4, 6, 4, 6);
            this.dGridSign.MultiSelect = false;
            this.dGridSign.Name = "dGridSign";
            this.dGridSign.ReadOnly = true;
            this.dGridSign.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            this.dGridSign.RowHeadersVisible = false;
            this.dGridSign.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            dataGridViewCellStyle8.Padding = new System.Windows.Forms.Padding(3);
            this.dGridSign.RowsDefaultCellStyle = dataGridViewCellStyle8;
            this.dGridSign.RowTemplate.Height = 23;
            this.dGridSign.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.dGridSign.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dGridSign.Size = new System.Drawing.Size(1097, 704);
            this.dGridSign.TabIndex = 8;
            this.dGridSign.Visible = false;
            this.dGridSign.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dGridSign_CellContentClick);
            // 
            // tabPageDown
            // 
            this.tabPageDown.BackColor = System.Drawing.Color.White;
            this.tabPageDown.Controls.Add(this.split7Help);
            this.tabPageDown.ForeColor = System.Drawing.SystemColors.ControlText;
            this.tabPageDown.Location = new System.Drawing.Point(4, 34);
            this.tabPageDown.Margin = new System.Windows.Forms.Padding(4, 6, 4, 6);
            this.tabPageDown.Name = "tabPageDown";
            this.tabPageDown.Padding = new System.Windows.Forms.Padding(34);
            this.tabPageDown.Size = new System.Drawing.Size(1282, 716);
            this.tabPageDown.TabIndex = 3;
            this.tabPageDown.Text = "资源下载";
            // 
            // split7Help
            // 
            this.split7Help.Dock = System.Windows.Forms.DockStyle.Fill;
            this.split7Help.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.split7Help.IsSplitterFixed = true;
            this.split7Help.Location = new System.Drawing.Point(34, 34);
            this.split7Help.Name = "split7Help";
            this.split7Help.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // split7Help.Panel1
            // 
            this.split7Help.Panel1.Controls.Add(this.progressBar1);
            this.split7Help.Panel1.Controls.Add(this.richTextHelp);
            // 
            // split7Help.Panel2
            // 
            this.split7Help.Panel2.Controls.Add(this.split8HelpMore);
            this.split7Help.Size = new System.Drawing.Size(1214, 648);
            this.split7Help.SplitterDistance = 80;
            this.split7Help.SplitterWidth = 9;
            this.split7Help.TabIndex = 12;
            // 
            // progressBar1
            // 
            this.progressBar1.Location = new System.Drawing.Point(266, 80);
            this.progressBar1.Margin = new System.Windows.Forms.Padding(4);
            this.progressBar1.Name = "progressBar1";
            this.progressBar1.Size = new System.Drawing.Size(546, 36);
            this.progressBar1.TabIndex = 8;
            this.progressBar1.Visible = false;
            // 
            // richTextHelp
            // 
            this.richTextHelp.BackColor = System.Drawing.Color.White;
            this.richTextHelp.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.richTextHelp.Dock = System.Windows.Forms.DockStyle.Fill;
            this.richTextHelp.Location = new System.Drawing.Point(0, 0);
            this.richTextHelp.Margin = new System.Windows.Forms.Padding(4, 6, 4, 6);
            this.richTextHelp.Name = "richTextHelp";
            this.richTextHelp.ReadOnly = true;
            this.richTextHelp.Size = new System.Drawing.Size(1214, 80);
            this.richTextHelp.TabIndex = 7;
            this.richTextHelp.Text = "";
            // 
            // split8HelpMore
            // 
            this.split8HelpMore.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.split8HelpMore.FixedPanel = System.Windows.Forms.FixedPanel.Panel2;
            this.split8HelpMore.IsSplitterFixed = true;
            this.split8HelpMore.Location = new System.Drawing.Point(0, 511);
            this.split8HelpMore.Margin = new System.Windows.Forms.Padding(4, 6, 4, 6);
            this.split8HelpMore.Name = "split8HelpMore";
            // 
            // split8HelpMore.Panel1
            // 
            this.split8HelpMore.Panel1.Controls.Add(this.btnPlayVideoHelp);
            this.split8HelpMore.Panel1.Controls.Add(this.btnDaGang);
            this.split8HelpMore.Panel1.Padding = new System.Windows.Forms.Padding(8, 0, 8, 0);
            // 
            // split8HelpMore.Panel2
            // 
            this.split8HelpMore.Panel2.Controls.Add(this.btnHelp);
            this.split8HelpMore.Panel2.Controls.Add(this.btnHelpMore);
            this.split8HelpMore.Panel2.Padding = new System.Windows.Forms.Padding(8, 0, 8, 0);
            this.split8HelpMore.Size = new System.Drawing.Size(1214, 48);
            this.split8HelpMore.SplitterDistance = 785;
            this.split8HelpMore.SplitterWidth = 8;
            this.split8HelpMore.TabIndex = 8;
            // 
            // btnPlayVideoHelp
            // 
            this.btnPlayVideoHelp.BackColor = System.Drawing.Color.White;
            this.btnPlayVideoHelp.Dock = System.Windows.Forms.DockStyle.Right;
            this.btnPlayVideoHelp.FlatAppearance.BorderSize = 0;
            this.btnPlayVideoHelp.ForeColor = System.Drawing.Color.Black;
            this.btnPlayVideoHelp.Location = new System.Drawing.Point(534, 0);
            this.btnPlayVideoHelp.Margin = new System.Windows.Forms.Padding(0);
            this.btnPlayVideoHelp.Name = "btnPlayVideoHelp";
            this.btnPlayVideoHelp.Size = new System.Drawing.Size(243, 48);
            this.btnPlayVideoHelp.TabIndex = 8;
            this.btnPlayVideoHelp.Text = "视频播放器安装方法";
            this.btnPlayVideoHelp.UseVisualStyleBackColor = true;
            this.btnPlayVideoHelp.Click += new System.EventHandler(this.btnPlayVideoHelp_Click);
            // 
            // btnDaGang
            // 
            this.btnDaGang.BackColor = System.Drawing.Color.White;
            this.btnDaGang.FlatAppearance.BorderSize = 0;
            this.btnDaGang.ForeColor = System.Drawing.Color.Black;
            this.btnDaGang.Location = new System.Drawing.Point(0, 0);
            this.btnDaGang.Margin = new System.Windows.Forms.Padding(0);
            this.btnDaGang.Name = "btnDaGang";
            this.btnDaGang.Size = new System.Drawing.Size(207, 48);
            this.btnDaGang.TabIndex = 9;
            this.btnDaGang.Text = "考试大纲";
            this.btnDaGang.UseVisualStyleBackColor = true;
            this.btnDaGang.Visible = false;
            this.btnDaGang.Click += new System.EventHandler(this.btnDaGang_Click);
            // 
            // btnHelp
            // 
            this.btnHelp.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(133)))), ((int)(((byte)(208)))));
            this.btnHelp.Dock = System.Windows.Forms.DockStyle.Right;
            this.btnHelp.FlatAppearance.BorderSize = 0;
            this.btnHelp.ForeColor = System.Drawing.Color.Maroon;
            this.btnHelp.Location = new System.Drawing.Point(127, 0);
            this.btnHelp.Margin = new System.Windows.Forms.Padding(0);
            this.btnHelp.Name = "btnHelp";
            this.btnHelp.Size = new System.Drawing.Size(286, 48);
            this.btnHelp.TabIndex = 6;
            this.btnHelp.Text = "下载其它资源";
            this.btnHelp.UseVisualStyleBackColor = true;
            this.btnHelp.Click += new System.EventHandler(this.btnHelp_Click);
            // 
            // btnHelpMore
            // 
            this.btnHelpMore.BackColor = System.Drawing.Color.White;
            this.btnHelpMore.FlatAppearance.BorderSize = 0;
            this.btnHelpMore.ForeColor = System.Drawing.Color.Maroon;
            this.btnHelpMore.Location = new System.Drawing.Point(8, 0);
            this.btnHelpMore.Margin = new System.Windows.Forms.Padding(0);
            this.btnHelpMore.Name = "btnHelpMore";
            this.btnHelpMore.Size = new System.Drawing.Size(285, 48);
            this.btnHelpMore.TabIndex = 7;
            this.btnHelpMore.Text = "自动检测软件环境";
            this.btnHelpMore.UseVisualStyleBackColor = true;
            this.btnHelpMore.Click += new System.EventHandler(this.btnHelpMore_Click);
            // 
            // tabPageSet
            // 
            this.tabPageSet.BackColor = System.Drawing.Color.White;
            this.tabPageSet.Controls.Add(this.panSetMain);
            this.tabPageSet.ForeColor = System.Drawing.SystemColors.ControlText;
            this.tabPageSet.Location = new System.Drawing.Point(4, 34);
            this.tabPageSet.Margin = new System.Windows.Forms.Padding(4, 6, 4, 6);
            this.tabPageSet.Name = "tabPageSet";
            this.tabPageSet.Padding = new System.Windows.Forms.Padding(20);
            this.tabPageSet.Size = new System.Drawing.Size(1282, 716);
            this.tabPageSet.TabIndex = 4;
            this.tabPageSet.Text = "软件设置";
            // 
            // panSetMain
            // 
            this.panSetMain.AutoScroll = true;
            this.panSetMain.Controls.Add(this.txtUserName);
            this.panSetMain.Controls.Add(this.btnSaveName);
            this.panSetMain.Controls.Add(this.lblUnitName);
            this.panSetMain.Controls.Add(this.lblJiFang);
            this.panSetMain.Controls.Add(this.panSetData1);
            this.panSetMain.Controls.Add(this.panSetElse);
            this.panSetMain.Controls.Add(this.panSetUserPath);
            this.panSetMain.Controls.Add(this.panSetApp);
            this.panSetMain.Controls.Add(this.panSetData);
            this.panSetMain.Controls.Add(this.panSetFont);
            this.panSetMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panSetMain.Location = new System.Drawing.Point(20, 20);
            this.panSetMain.Margin = new System.Windows.Forms.Padding(0);
            this.panSetMain.Name = "panSetMain";
            this.panSetMain.Size = new System.Drawing.Size(1242, 676);
            this.panSetMain.TabIndex = 22;
            // 
            // lblJiFang
            // 
            this.lblJiFang.AutoSize = true;
            this.lblJiFang.ForeColor = System.Drawing.Color.LightGray;
            this.lblJiFang.Location = new System.Drawing.Point(658, 472);
            this.lblJiFang.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblJiFang.Name = "lblJiFang";
            this.lblJiFang.Size = new System.Drawing.Size(136, 24);
            this.lblJiFang.TabIndex = 25;
            this.lblJiFang.Text = "机房版软件下载";
            this.lblJiFang.DoubleClick += new System.EventHandler(this.lblJiFang_DoubleClick);
            // 
            // panSetData1
            // 
            this.panSetData1.Controls.Add(this.lblSetPanJiao);
            this.panSetData1.Location = new System.Drawing.Point(42, 466);
            this.panSetData1.Margin = new System.Windows.Forms.Padding(4);
            this.panSetData1.Name = "panSetData1";
            this.panSetData1.Size = new System.Drawing.Size(304, 27);
            this.panSetData1.TabIndex = 24;
            // 
            // lblSetPanJiao
            // 
            this.lblSetPanJiao.AutoSize = true;
            this.lblSetPanJiao.ForeColor = System.Drawing.Color.LightGray;
            this.lblSetPanJiao.Location = new System.Drawing.Point(0, 0);
            this.lblSetPanJiao.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblSetPanJiao.Name = "lblSetPanJiao";
            this.lblSetPanJiao.Size = new System.Drawing.Size(136, 24);
            this.lblSetPanJiao.TabIndex = 0;
            this.lblSetPanJiao.Text = "设置教师机信息";
            this.lblSetPanJiao.DoubleClick += new System.EventHandler(this.lblSetPanJiao_DoubleClick);
            // 
            // panSetElse
            // 
            this.panSetElse.Controls.Add(this.chckAutoUp);
            this.panSetElse.Controls.Add(this.btnSetDel);
            this.panSetElse.Controls.Add(this.btnSetSub);
            this.panSetElse.Controls.Add(this.btnSetElse);
            this.panSetElse.Controls.Add(this.btnSetUp);
            this.panSetElse.Location = new System.Drawing.Point(4, 570);
            this.panSetElse.Margin = new System.Windows.Forms.Padding(4);
            this.panSetElse.Name = "panSetElse";
            this.panSetElse.Size = new System.Drawing.Size(1071, 45);
            this.panSetElse.TabIndex = 22;
            this.panSetElse.Paint += new System.Windows.Forms.PaintEventHandler(this.panSetElse_Paint);
            // 
            // chckAutoUp
            // 
            this.chckAutoUp.AutoSize = true;
            this.chckAutoUp.Checked = true;
            this.chckAutoUp.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chckAutoUp.Location = new System.Drawing.Point(18, 4);
            this.chckAutoUp.Margin = new System.Windows.Forms.Padding(4);
            this.chckAutoUp.Name = "chckAutoUp";
            this.chckAutoUp.Size = new System.Drawing.Size(113, 28);
            this.chckAutoUp.TabIndex = 26;
            this.chckAutoUp.Text = "自动更新 ";
            this.chckAutoUp.UseVisualStyleBackColor = true;
            this.chckAutoUp.CheckedChanged += new System.EventHandler(this.chckAutoUp_CheckedChanged);
            // 
            // btnSetDel
            // 
            this.btnSetDel.BackColor = System.Drawing.Color.White;
            this.btnSetDel.FlatAppearance.BorderSize = 0;
            this.btnSetDel.Location = new System.Drawing.Point(454, 0);
            this.btnSetDel.Margin = new System.Windows.Forms.Padding(4, 6, 4, 6);
            this.btnSetDel.Name = "btnSetDel";
            this.btnSetDel.Size = new System.Drawing.Size(202, 45);
            this.btnSetDel.TabIndex = 20;
            this.btnSetDel.Tag = "###test####";
            this.btnSetDel.Text = "清空记录";
            this.btnSetDel.UseVisualStyleBackColor = true;
            this.btnSetDel.Click += new System.EventHandler(this.btnSetDel_Click);
            // 
            // btnSetSub
            // 
            this.btnSetSub.BackColor = System.Drawing.Color.White;
            this.btnSetSub.FlatAppearance.BorderSize = 0;
            this.btnSetSub.Location = new System.Drawing.Point(32, 2);
            this.btnSetSub.Margin = new System.Windows.Forms.Padding(4, 6, 4, 6);
            this.btnSetSub.Name = "btnSetSub";
            this.btnSetSub.Size = new System.Drawing.Size(202, 45);
            this.btnSetSub.TabIndex = 19;
            this.btnSetSub.Tag = "###test####";
            this.btnSetSub.Text = "考试模块设置";
            this.btnSetSub.UseVisualStyleBackColor = true;
            this.btnSetSub.Click += new System.EventHandler(this.btnSetSub_Click);
            // 
            // btnSetElse
            // 
            this.btnSetElse.BackColor = System.Drawing.Color.White;
            this.btnSetElse.FlatAppearance.BorderSize = 0;
            this.btnSetElse.Location = new System.Drawing.Point(666, 0);
            this.btnSetElse.Margin = new System.Windows.Forms.Padding(4, 6, 4, 6);
            this.btnSetElse.Name = "btnSetElse";
            this.btnSetElse.Size = new System.Drawing.Size(202, 45);
            this.btnSetElse.TabIndex = 18;
            this.btnSetElse.Tag = "###test####";
            this.btnSetElse.Text = "加入班级";
            this.btnSetElse.UseVisualStyleBackColor = true;
            this.btnSetElse.Click += new System.EventHandler(this.btnSetElse_Click);
            // 
            // btnSetUp
            // 
            this.btnSetUp.BackColor = System.Drawing.Color.White;
            this.btnSetUp.FlatAppearance.BorderSize = 0;
            this.btnSetUp.Location = new System.Drawing.Point(243, 0);
            this.btnSetUp.Margin = new System.Windows.Forms.Padding(4, 6, 4, 6);
            this.btnSetUp.Name = "btnSetUp";
            this.btnSetUp.Size = new System.Drawing.Size(202, 45);
            this.btnSetUp.TabIndex = 17;
            this.btnSetUp.Tag = "###test####";
            this.btnSetUp.Text = "恢复数据";
            this.btnSetUp.UseVisualStyleBackColor = true;
            this.btnSetUp.Click += new System.EventHandler(this.btnSetUp_Click);
            // 
            // panSetUserPath
            // 
            this.panSetUserPath.Controls.Add(this.lblSignHelp);
            this.panSetUserPath.Controls.Add(this.chckContainNo);
            this.panSetUserPath.Controls.Add(this.chckRndPath);
            this.panSetUserPath.Controls.Add(this.btnSetPathVisual);
            this.panSetUserPath.Controls.Add(this.btnSetPathEnter);
            this.panSetUserPath.Controls.Add(this.txtSetNewUserPath);
            this.panSetUserPath.Controls.Add(this.btnSetPathSelf);
            this.panSetUserPath.Controls.Add(this.btnSetPathDoc);
            this.panSetUserPath.Controls.Add(this.btnSetPathDefault);
            this.panSetUserPath.Controls.Add(this.lblSetKsPathN);
            this.panSetUserPath.Controls.Add(this.lblSetUserPath);
            this.panSetUserPath.Location = new System.Drawing.Point(0, 118);
            this.panSetUserPath.Margin = new System.Windows.Forms.Padding(0);
            this.panSetUserPath.Name = "panSetUserPath";
            this.panSetUserPath.Padding = new System.Windows.Forms.Padding(8);
            this.panSetUserPath.Size = new System.Drawing.Size(1082, 106);
            this.panSetUserPath.TabIndex = 17;
            this.panSetUserPath.Paint += new System.Windows.Forms.PaintEventHandler(this.panSetUserPath_Paint);
            // 
            // lblSignHelp
            // 
            this.lblSignHelp.AutoSize = true;
            this.lblSignHelp.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblSignHelp.Location = new System.Drawing.Point(966, 9);
            this.lblSignHelp.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblSignHelp.Name = "lblSignHelp";
            this.lblSignHelp.Size = new System.Drawing.Size(82, 24);
            this.lblSignHelp.TabIndex = 25;
            this.lblSignHelp.Text = "答题标志";
            this.lblSignHelp.Click += new System.EventHandler(this.lblSignHelp_Click);
            // 
            // chckContainNo
            // 
            this.chckContainNo.AutoSize = true;
            this.chckContainNo.Location = new System.Drawing.Point(663, 9);
            this.chckContainNo.Margin = new System.Windows.Forms.Padding(4);
            this.chckContainNo.Name = "chckContainNo";
            this.chckContainNo.Size = new System.Drawing.Size(90, 28);
            this.chckContainNo.TabIndex = 25;
            this.chckContainNo.Text = "含题号";
            this.chckContainNo.UseVisualStyleBackColor = true;
            this.chckContainNo.CheckedChanged += new System.EventHandler(this.chckContainNo_CheckedChanged);
            // 
            // chckRndPath
            // 
            this.chckRndPath.AutoSize = true;
            this.chckRndPath.Location = new System.Drawing.Point(788, 10);
            this.chckRndPath.Margin = new System.Windows.Forms.Padding(4);
            this.chckRndPath.Name = "chckRndPath";
            this.chckRndPath.Size = new System.Drawing.Size(72, 28);
            this.chckRndPath.TabIndex = 24;
            this.chckRndPath.Text = "随机";
            this.chckRndPath.UseVisualStyleBackColor = true;
            this.chckRndPath.CheckedChanged += new System.EventHandler(this.chckRndPath_CheckedChanged);
            // 
            // btnSetPathVisual
            // 
            this.btnSetPathVisual.BackColor = System.Drawing.Color.White;
            this.btnSetPathVisual.FlatAppearance.BorderSize = 0;
            this.btnSetPathVisual.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnSetPathVisual.Location = new System.Drawing.Point(494, 45);
            this.btnSetPathVisual.Margin = new System.Windows.Forms.Padding(4, 6, 4, 6);
            this.btnSetPathVisual.Name = "btnSetPathVisual";
            this.btnSetPathVisual.Size = new System.Drawing.Size(150, 45);
            this.btnSetPathVisual.TabIndex = 23;
            this.btnSetPathVisual.Text = "虚拟盘符";
            this.btnSetPathVisual.UseVisualStyleBackColor = true;
            this.btnSetPathVisual.Click += new System.EventHandler(this.btnSetPathVisual_Click);
            // 
            // btnSetPathEnter
            // 
            this.btnSetPathEnter.BackColor = System.Drawing.Color.White;
            this.btnSetPathEnter.FlatAppearance.BorderSize = 0;
            this.btnSetPathEnter.ForeColor = System.Drawing.Color.Maroon;
            this.btnSetPathEnter.Location = new System.Drawing.Point(867, 46);
            this.btnSetPathEnter.Margin = new System.Windows.Forms.Padding(4, 6, 4, 6);
            this.btnSetPathEnter.Name = "btnSetPathEnter";
            this.btnSetPathEnter.Size = new System.Drawing.Size(202, 45);
            this.btnSetPathEnter.TabIndex = 17;
            this.btnSetPathEnter.Text = "保存文件夹设置";
            this.btnSetPathEnter.UseVisualStyleBackColor = true;
            this.btnSetPathEnter.Click += new System.EventHandler(this.btnSetPathEnter_Click);
            // 
            // txtSetNewUserPath
            // 
            this.txtSetNewUserPath.AutoSize = true;
            this.txtSetNewUserPath.Location = new System.Drawing.Point(441, 9);
            this.txtSetNewUserPath.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.txtSetNewUserPath.Name = "txtSetNewUserPath";
            this.txtSetNewUserPath.Size = new System.Drawing.Size(46, 24);
            this.txtSetNewUserPath.TabIndex = 16;
            this.txtSetNewUserPath.Text = "默认";
            // 
            // btnSetPathSelf
            // 
            this.btnSetPathSelf.BackColor = System.Drawing.Color.White;
            this.btnSetPathSelf.FlatAppearance.BorderSize = 0;
            this.btnSetPathSelf.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnSetPathSelf.Location = new System.Drawing.Point(333, 45);
            this.btnSetPathSelf.Margin = new System.Windows.Forms.Padding(4, 6, 4, 6);
            this.btnSetPathSelf.Name = "btnSetPathSelf";
            this.btnSetPathSelf.Size = new System.Drawing.Size(150, 45);
            this.btnSetPathSelf.TabIndex = 15;
            this.btnSetPathSelf.Text = "自定义";
            this.btnSetPathSelf.UseVisualStyleBackColor = true;
            this.btnSetPathSelf.Click += new System.EventHandler(this.btnSetPathSelf_Click);
            // 
            // btnSetPathDoc
            // 
            this.btnSetPathDoc.BackColor = System.Drawing.Color.White;
            this.btnSetPathDoc.FlatAppearance.BorderSize = 0;
            this.btnSetPathDoc.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnSetPathDoc.Location = new System.Drawing.Point(172, 45);
            this.btnSetPathDoc.Margin = new System.Windows.Forms.Padding(4, 6, 4, 6);
            this.btnSetPathDoc.Name = "btnSetPathDoc";
            this.btnSetPathDoc.Size = new System.Drawing.Size(150, 45);
            this.btnSetPathDoc.TabIndex = 14;
            this.btnSetPathDoc.Text = "我的文档";
            this.btnSetPathDoc.UseVisualStyleBackColor = true;
            this.btnSetPathDoc.Click += new System.EventHandler(this.btnSetPathDoc_Click);
            // 
            // btnSetPathDefault
            // 
            this.btnSetPathDefault.BackColor = System.Drawing.Color.White;
            this.btnSetPathDefault.FlatAppearance.BorderSize = 0;
            this.btnSetPathDefault.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnSetPathDefault.Location = new System.Drawing.Point(12, 45);
            this.btnSetPathDefault.Margin = new System.Windows.Forms.Padding(4, 6, 4, 6);
            this.btnSetPathDefault.Name = "btnSetPathDefault";
            this.btnSetPathDefault.Size = new System.Drawing.Size(150, 45);
            this.btnSetPathDefault.TabIndex = 13;
            this.btnSetPathDefault.Text = "默认";
            this.btnSetPathDefault.UseVisualStyleBackColor = true;
            this.btnSetPathDefault.Click += new System.EventHandler(this.btnSetPathDefault_Click);
            // 
            // lblSetKsPathN
            // 
            this.lblSetKsPathN.AutoSize = true;
            this.lblSetKsPathN.Location = new System.Drawing.Point(280, 9);
            this.lblSetKsPathN.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblSetKsPathN.Name = "lblSetKsPathN";
            this.lblSetKsPathN.Size = new System.Drawing.Size(154, 24);
            this.lblSetKsPathN.TabIndex = 12;
            this.lblSetKsPathN.Text = "新设考生文件夹：";
            // 
            // lblSetUserPath
            // 
            this.lblSetUserPath.AutoSize = true;
            this.lblSetUserPath.Location = new System.Drawing.Point(12, 8);
            this.lblSetUserPath.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblSetUserPath.Name = "lblSetUserPath";
            this.lblSetUserPath.Size = new System.Drawing.Size(154, 24);
            this.lblSetUserPath.TabIndex = 11;
            this.lblSetUserPath.Text = "当前考生文件夹：";
            // 
            // panSetApp
            // 
            this.panSetApp.Controls.Add(this.btnSetAppTest);
            this.panSetApp.Controls.Add(this.btnSetAppPath);
            this.panSetApp.Controls.Add(this.txtSetAppPath);
            this.panSetApp.Location = new System.Drawing.Point(0, 240);
            this.panSetApp.Margin = new System.Windows.Forms.Padding(0);
            this.panSetApp.Name = "panSetApp";
            this.panSetApp.Padding = new System.Windows.Forms.Padding(8);
            this.panSetApp.Size = new System.Drawing.Size(1082, 120);
            this.panSetApp.TabIndex = 20;
            this.panSetApp.Paint += new System.Windows.Forms.PaintEventHandler(this.panSetApp_Paint);
            // 
            // btnSetAppTest
            // 
            this.btnSetAppTest.BackColor = System.Drawing.Color.White;
            this.btnSetAppTest.FlatAppearance.BorderSize = 0;
            this.btnSetAppTest.Location = new System.Drawing.Point(867, 4);
            this.btnSetAppTest.Margin = new System.Windows.Forms.Padding(4, 6, 4, 6);
            this.btnSetAppTest.Name = "btnSetAppTest";
            this.btnSetAppTest.Size = new System.Drawing.Size(202, 45);
            this.btnSetAppTest.TabIndex = 16;
            this.btnSetAppTest.Tag = "###test####";
            this.btnSetAppTest.Text = "测试打开程序";
            this.btnSetAppTest.UseVisualStyleBackColor = true;
            this.btnSetAppTest.Click += new System.EventHandler(this.btnSetAppTest_Click);
            // 
            // btnSetAppPath
            // 
            this.btnSetAppPath.BackColor = System.Drawing.Color.White;
            this.btnSetAppPath.FlatAppearance.BorderSize = 0;
            this.btnSetAppPath.ForeColor = System.Drawing.Color.Maroon;
            this.btnSetAppPath.Location = new System.Drawing.Point(867, 66);
            this.btnSetAppPath.Margin = new System.Windows.Forms.Padding(4, 6, 4, 6);
            this.btnSetAppPath.Name = "btnSetAppPath";
            this.btnSetAppPath.Size = new System.Drawing.Size(202, 45);
            this.btnSetAppPath.TabIndex = 15;
            this.btnSetAppPath.Text = "保存程序路径设置";
            this.btnSetAppPath.UseVisualStyleBackColor = true;
            this.btnSetAppPath.Click += new System.EventHandler(this.btnSetAppPath_Click);
            // 
            // txtSetAppPath
            // 
            this.txtSetAppPath.Location = new System.Drawing.Point(12, 52);
            this.txtSetAppPath.Margin = new System.Windows.Forms.Padding(4, 6, 4, 6);
            this.txtSetAppPath.MaxLength = 250;
            this.txtSetAppPath.Multiline = true;
            this.txtSetAppPath.Name = "txtSetAppPath";
            this.txtSetAppPath.Size = new System.Drawing.Size(826, 67);
            this.txtSetAppPath.TabIndex = 3;
            // 
            // panSetData
            // 
            this.panSetData.Controls.Add(this.btnSetConnStrTest);
            this.panSetData.Controls.Add(this.lblSetJT);
            this.panSetData.Controls.Add(this.btnSetConnStrEnter);
            this.panSetData.Controls.Add(this.lblSetSelfIP);
            this.panSetData.Controls.Add(this.checkHaveService);
            this.panSetData.Controls.Add(this.panSetJiaoSource);
            this.panSetData.Location = new System.Drawing.Point(0, 0);
            this.panSetData.Margin = new System.Windows.Forms.Padding(0);
            this.panSetData.Name = "panSetData";
            this.panSetData.Padding = new System.Windows.Forms.Padding(8);
            this.panSetData.Size = new System.Drawing.Size(1082, 111);
            this.panSetData.TabIndex = 15;
            this.panSetData.Paint += new System.Windows.Forms.PaintEventHandler(this.panSetData_Paint);
            // 
            // btnSetConnStrTest
            // 
            this.btnSetConnStrTest.Location = new System.Drawing.Point(867, 8);
            this.btnSetConnStrTest.Margin = new System.Windows.Forms.Padding(4, 6, 4, 6);
            this.btnSetConnStrTest.Name = "btnSetConnStrTest";
            this.btnSetConnStrTest.Size = new System.Drawing.Size(202, 45);
            this.btnSetConnStrTest.TabIndex = 11;
            this.btnSetConnStrTest.Text = "测试连接并保存";
            this.btnSetConnStrTest.UseVisualStyleBackColor = true;
            this.btnSetConnStrTest.Click += new System.EventHandler(this.btnSetConnStrTest_Click);
            // 
            // lblSetJT
            // 
            this.lblSetJT.AutoSize = true;
            this.lblSetJT.Location = new System.Drawing.Point(280, 82);
            this.lblSetJT.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblSetJT.Name = "lblSetJT";
            this.lblSetJT.Size = new System.Drawing.Size(316, 24);
            this.lblSetJT.TabIndex = 22;
            this.lblSetJT.Text = "学生在家庭使用，不要勾选使用教师机";
            // 
            // btnSetConnStrEnter
            // 
            this.btnSetConnStrEnter.ForeColor = System.Drawing.Color.Maroon;
            this.btnSetConnStrEnter.Location = new System.Drawing.Point(867, 63);
            this.btnSetConnStrEnter.Margin = new System.Windows.Forms.Padding(4, 6, 4, 6);
            this.btnSetConnStrEnter.Name = "btnSetConnStrEnter";
            this.btnSetConnStrEnter.Size = new System.Drawing.Size(202, 45);
            this.btnSetConnStrEnter.TabIndex = 15;
            this.btnSetConnStrEnter.Text = "保存服务器设置";
            this.btnSetConnStrEnter.UseVisualStyleBackColor = true;
            this.btnSetConnStrEnter.Click += new System.EventHandler(this.btnSetConnStrEnter_Click);
            // 
            // lblSetSelfIP
            // 
            this.lblSetSelfIP.AutoSize = true;
            this.lblSetSelfIP.ForeColor = System.Drawing.Color.Gray;
            this.lblSetSelfIP.Location = new System.Drawing.Point(230, 8);
            this.lblSetSelfIP.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblSetSelfIP.Name = "lblSetSelfIP";
            this.lblSetSelfIP.Size = new System.Drawing.Size(80, 24);
            this.lblSetSelfIP.TabIndex = 14;
            this.lblSetSelfIP.Text = "本机IP：";
            this.lblSetSelfIP.DoubleClick += new System.EventHandler(this.lblSetSelfIP_DoubleClick);
            // 
            // checkHaveService
            // 
            this.checkHaveService.AutoSize = true;
            this.checkHaveService.Location = new System.Drawing.Point(12, 4);
            this.checkHaveService.Margin = new System.Windows.Forms.Padding(4, 6, 4, 6);
            this.checkHaveService.Name = "checkHaveService";
            this.checkHaveService.Size = new System.Drawing.Size(192, 28);
            this.checkHaveService.TabIndex = 13;
            this.checkHaveService.Text = "使用教师机(服务器)";
            this.checkHaveService.UseVisualStyleBackColor = true;
            this.checkHaveService.CheckedChanged += new System.EventHandler(this.checkHaveService_CheckedChanged);
            // 
            // panSetJiaoSource
            // 
            this.panSetJiaoSource.Controls.Add(this.btnSetPing);
            this.panSetJiaoSource.Controls.Add(this.btnSetJiaoIP);
            this.panSetJiaoSource.Controls.Add(this.txtSetIP);
            this.panSetJiaoSource.Controls.Add(this.lblSetIP);
            this.panSetJiaoSource.Location = new System.Drawing.Point(16, 39);
            this.panSetJiaoSource.Margin = new System.Windows.Forms.Padding(4, 6, 4, 6);
            this.panSetJiaoSource.Name = "panSetJiaoSource";
            this.panSetJiaoSource.Size = new System.Drawing.Size(627, 58);
            this.panSetJiaoSource.TabIndex = 10;
            // 
            // btnSetPing
            // 
            this.btnSetPing.BackColor = System.Drawing.Color.White;
            this.btnSetPing.FlatAppearance.BorderSize = 0;
            this.btnSetPing.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnSetPing.Location = new System.Drawing.Point(544, 0);
            this.btnSetPing.Margin = new System.Windows.Forms.Padding(4, 6, 4, 6);
            this.btnSetPing.Name = "btnSetPing";
            this.btnSetPing.Size = new System.Drawing.Size(78, 38);
            this.btnSetPing.TabIndex = 17;
            this.btnSetPing.Text = "ping";
            this.btnSetPing.UseVisualStyleBackColor = true;
            this.btnSetPing.Click += new System.EventHandler(this.btnSetPing_Click);
            // 
            // btnSetJiaoIP
            // 
            this.btnSetJiaoIP.BackColor = System.Drawing.Color.White;
            this.btnSetJiaoIP.FlatAppearance.BorderSize = 0;
            this.btnSetJiaoIP.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnSetJiaoIP.Location = new System.Drawing.Point(380, 0);
            this.btnSetJiaoIP.Margin = new System.Windows.Forms.Padding(4, 6, 4, 6);
            this.btnSetJiaoIP.Name = "btnSetJiaoIP";
            this.btnSetJiaoIP.Size = new System.Drawing.Size(156, 38);
            this.btnSetJiaoIP.TabIndex = 16;
            this.btnSetJiaoIP.Text = "自动填写IP";
            this.btnSetJiaoIP.UseVisualStyleBackColor = true;
            this.btnSetJiaoIP.Click += new System.EventHandler(this.btnSetJiaoIP_Click);
            // 
            // txtSetIP
            // 
            this.txtSetIP.Location = new System.Drawing.Point(104, 0);
            this.txtSetIP.Margin = new System.Windows.Forms.Padding(4, 6, 4, 6);
            this.txtSetIP.Name = "txtSetIP";
            this.txtSetIP.Size = new System.Drawing.Size(248, 31);
            this.txtSetIP.TabIndex = 2;
            this.txtSetIP.DoubleClick += new System.EventHandler(this.txtSetIP_DoubleClick);
            // 
            // lblSetIP
            // 
            this.lblSetIP.AutoSize = true;
            this.lblSetIP.Location = new System.Drawing.Point(4, 4);
            this.lblSetIP.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblSetIP.Name = "lblSetIP";
            this.lblSetIP.Size = new System.Drawing.Size(98, 24);
            this.lblSetIP.TabIndex = 0;
            this.lblSetIP.Text = "教师机IP：";
            this.lblSetIP.DoubleClick += new System.EventHandler(this.lblSetIP_DoubleClick);
            // 
            // panSetFont
            // 
            this.panSetFont.Controls.Add(this.checkBig);
            this.panSetFont.Controls.Add(this.checkBakAns);
            this.panSetFont.Controls.Add(this.btnTestVideo);
            this.panSetFont.Controls.Add(this.checkMax);
            this.panSetFont.Controls.Add(this.btnSetVideoPlayer);
            this.panSetFont.Controls.Add(this.label4);
            this.panSetFont.Controls.Add(this.txtSetVideoPlayer);
            this.panSetFont.Controls.Add(this.checkPing);
            this.panSetFont.Controls.Add(this.numFontSize);
            this.panSetFont.Controls.Add(this.lblSetFont);
            this.panSetFont.Location = new System.Drawing.Point(0, 368);
            this.panSetFont.Margin = new System.Windows.Forms.Padding(4);
            this.panSetFont.Name = "panSetFont";
            this.panSetFont.Size = new System.Drawing.Size(1095, 99);
            this.panSetFont.TabIndex = 23;
            this.panSetFont.Paint += new System.Windows.Forms.PaintEventHandler(this.panSetFont_Paint);
            // 
            // checkBig
            // 
            this.checkBig.AutoSize = true;
            this.checkBig.Location = new System.Drawing.Point(663, 14);
            this.checkBig.Margin = new System.Windows.Forms.Padding(4);
            this.checkBig.Name = "checkBig";
            this.checkBig.Size = new System.Drawing.Size(108, 28);
            this.checkBig.TabIndex = 33;
            this.checkBig.Text = "大屏小窗";
            this.checkBig.UseVisualStyleBackColor = true;
            this.checkBig.CheckedChanged += new System.EventHandler(this.checkBig_CheckedChanged);
            // 
            // checkBakAns
            // 
            this.checkBakAns.AutoSize = true;
            this.checkBakAns.Location = new System.Drawing.Point(421, 14);
            this.checkBakAns.Margin = new System.Windows.Forms.Padding(4);
            this.checkBakAns.Name = "checkBakAns";
            this.checkBakAns.Size = new System.Drawing.Size(108, 28);
            this.checkBakAns.TabIndex = 32;
            this.checkBakAns.Text = "备份答卷";
            this.checkBakAns.UseVisualStyleBackColor = true;
            this.checkBakAns.CheckedChanged += new System.EventHandler(this.checkBakAns_CheckedChanged);
            // 
            // btnTestVideo
            // 
            this.btnTestVideo.BackColor = System.Drawing.Color.White;
            this.btnTestVideo.FlatAppearance.BorderSize = 0;
            this.btnTestVideo.Location = new System.Drawing.Point(867, 3);
            this.btnTestVideo.Margin = new System.Windows.Forms.Padding(4, 6, 4, 6);
            this.btnTestVideo.Name = "btnTestVideo";
            this.btnTestVideo.Size = new System.Drawing.Size(202, 45);
            this.btnTestVideo.TabIndex = 31;
            this.btnTestVideo.Tag = "###test####";
            this.btnTestVideo.Text = "测试打开视频文件";
            this.btnTestVideo.UseVisualStyleBackColor = true;
            this.btnTestVideo.Click += new System.EventHandler(this.btnTestVideo_Click);
            // 
            // checkMax
            // 
            this.checkMax.AutoSize = true;
            this.checkMax.Location = new System.Drawing.Point(546, 14);
            this.checkMax.Margin = new System.Windows.Forms.Padding(4);
            this.checkMax.Name = "checkMax";
            this.checkMax.Size = new System.Drawing.Size(108, 28);
            this.checkMax.TabIndex = 30;
            this.checkMax.Text = "全屏考试";
            this.checkMax.UseVisualStyleBackColor = true;
            this.checkMax.CheckedChanged += new System.EventHandler(this.checkMax_CheckedChanged);
            // 
            // btnSetVideoPlayer
            // 
            this.btnSetVideoPlayer.BackColor = System.Drawing.Color.White;
            this.btnSetVideoPlayer.FlatAppearance.BorderSize = 0;
            this.btnSetVideoPlayer.Location = new System.Drawing.Point(867, 51);
            this.btnSetVideoPlayer.Margin = new System.Windows.Forms.Padding(4, 6, 4, 6);
            this.btnSetVideoPlayer.Name = "btnSetVideoPlayer";
            this.btnSetVideoPlayer.Size = new System.Drawing.Size(202, 45);
            this.btnSetVideoPlayer.TabIndex = 28;
            this.btnSetVideoPlayer.Tag = "###test####";
            this.btnSetVideoPlayer.Text = "保存播放器路径";
            this.btnSetVideoPlayer.UseVisualStyleBackColor = true;
            this.btnSetVideoPlayer.Click += new System.EventHandler(this.btnSetVideoPlayer_Click);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(21, 52);
            this.label4.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(118, 24);
            this.label4.TabIndex = 27;
            this.label4.Text = "视频播放器：";
            // 
            // txtSetVideoPlayer
            // 
            this.txtSetVideoPlayer.Location = new System.Drawing.Point(146, 48);
            this.txtSetVideoPlayer.Margin = new System.Windows.Forms.Padding(4, 6, 4, 6);
            this.txtSetVideoPlayer.Name = "txtSetVideoPlayer";
            this.txtSetVideoPlayer.Size = new System.Drawing.Size(692, 31);
            this.txtSetVideoPlayer.TabIndex = 26;
            this.txtSetVideoPlayer.DoubleClick += new System.EventHandler(this.txtSetVideoPlayer_DoubleClick);
            // 
            // checkPing
            // 
            this.checkPing.AutoSize = true;
            this.checkPing.Location = new System.Drawing.Point(225, 14);
            this.checkPing.Margin = new System.Windows.Forms.Padding(4);
            this.checkPing.Name = "checkPing";
            this.checkPing.Size = new System.Drawing.Size(198, 28);
            this.checkPing.TabIndex = 24;
            this.checkPing.Text = "交卷后直接返回改错";
            this.checkPing.UseVisualStyleBackColor = true;
            this.checkPing.CheckedChanged += new System.EventHandler(this.checkPing_CheckedChanged);
            // 
            // numFontSize
            // 
            this.numFontSize.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.numFontSize.Location = new System.Drawing.Point(146, 12);
            this.numFontSize.Margin = new System.Windows.Forms.Padding(6);
            this.numFontSize.Maximum = new decimal(new int[] {
            16,
            0,
            0,
            0});
            this.numFontSize.Minimum = new decimal(new int[] {
            9,
            0,
            0,
            0});
            this.numFontSize.Name = "numFontSize";
            this.numFontSize.Size = new System.Drawing.Size(63, 31);
            this.numFontSize.TabIndex = 23;
            this.numFontSize.Value = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.numFontSize.ValueChanged += new System.EventHandler(this.numFontSize_ValueChanged);
            // 
            // lblSetFont
            // 
            this.lblSetFont.AutoSize = true;
            this.lblSetFont.Location = new System.Drawing.Point(21, 16);
            this.lblSetFont.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblSetFont.Name = "lblSetFont";
            this.lblSetFont.Size = new System.Drawing.Size(136, 24);
            this.lblSetFont.TabIndex = 18;
            this.lblSetFont.Text = "题目文字大小：";
            // 
            // tabPageReg
            // 
            this.tabPageReg.BackColor = System.Drawing.Color.White;
            this.tabPageReg.Controls.Add(this.split6Reg);
            this.tabPageReg.Controls.Add(this.richTextReg);
            this.tabPageReg.Location = new System.Drawing.Point(4, 34);
            this.tabPageReg.Margin = new System.Windows.Forms.Padding(4, 6, 4, 6);
            this.tabPageReg.Name = "tabPageReg";
            this.tabPageReg.Padding = new System.Windows.Forms.Padding(34, 42, 34, 42);
            this.tabPageReg.Size = new System.Drawing.Size(1282, 716);
            this.tabPageReg.TabIndex = 5;
            this.tabPageReg.Text = "激活注册";
            this.tabPageReg.DoubleClick += new System.EventHandler(this.tabPageReg_DoubleClick);
            // 
            // split6Reg
            // 
            this.split6Reg.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.split6Reg.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.split6Reg.Location = new System.Drawing.Point(34, 394);
            this.split6Reg.Margin = new System.Windows.Forms.Padding(4, 6, 0, 6);
            this.split6Reg.Name = "split6Reg";
            // 
            // split6Reg.Panel1
            // 
            this.split6Reg.Panel1.Controls.Add(this.txtRegSqm);
            this.split6Reg.Panel1.Controls.Add(this.btnRegNormal);
            this.split6Reg.Panel1.Controls.Add(this.txtRegKhh);
            this.split6Reg.Panel1.Controls.Add(this.lblRegKhh);
            this.split6Reg.Panel1.Controls.Add(this.lblEndDay);
            this.split6Reg.Panel1.Controls.Add(this.btnRegData);
            this.split6Reg.Panel1.Controls.Add(this.btnReg);
            this.split6Reg.Panel1.Controls.Add(this.btnOffline);
            this.split6Reg.Panel1.Controls.Add(this.lblRegSqm);
            this.split6Reg.Panel1.Controls.Add(this.lblHelpSqm);
            this.split6Reg.Panel1.Controls.Add(this.checkAgreement);
            this.split6Reg.Panel1.Controls.Add(this.lblAgreement);
            this.split6Reg.Panel1.Paint += new System.Windows.Forms.PaintEventHandler(this.split6Reg_Panel1_Paint);
            // 
            // split6Reg.Panel2
            // 
            this.split6Reg.Panel2.Controls.Add(this.lblGetPayZCM);
            this.split6Reg.Panel2.Controls.Add(this.lblRegPayInfo1);
            this.split6Reg.Panel2.Controls.Add(this.lblRegTaobao);
            this.split6Reg.Panel2.Controls.Add(this.picRegPay);
            this.split6Reg.Panel2.Controls.Add(this.lblRegPayInfo2);
            this.split6Reg.Panel2.Paint += new System.Windows.Forms.PaintEventHandler(this.split6Reg_Panel2_Paint);
            this.split6Reg.Size = new System.Drawing.Size(1214, 280);
            this.split6Reg.SplitterDistance = 373;
            this.split6Reg.SplitterWidth = 2;
            this.split6Reg.TabIndex = 8;
            this.split6Reg.DoubleClick += new System.EventHandler(this.split6Reg_DoubleClick);
            // 
            // txtRegSqm
            // 
            this.txtRegSqm.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtRegSqm.ForeColor = System.Drawing.Color.Gray;
            this.txtRegSqm.Location = new System.Drawing.Point(132, 69);
            this.txtRegSqm.Margin = new System.Windows.Forms.Padding(4, 6, 4, 6);
            this.txtRegSqm.Name = "txtRegSqm";
            this.txtRegSqm.Size = new System.Drawing.Size(323, 31);
            this.txtRegSqm.TabIndex = 4;
            this.txtRegSqm.Tag = "请输入购买的授权码";
            this.txtRegSqm.Text = "请输入购买的授权码";
            this.txtRegSqm.DoubleClick += new System.EventHandler(this.txtRegSqm_DoubleClick);
            this.txtRegSqm.Enter += new System.EventHandler(this.txtRegSqm_Enter);
            this.txtRegSqm.Leave += new System.EventHandler(this.txtRegSqm_Leave);
            // 
            // btnRegNormal
            // 
            this.btnRegNormal.BackColor = System.Drawing.Color.White;
            this.btnRegNormal.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnRegNormal.ForeColor = System.Drawing.Color.White;
            this.btnRegNormal.Location = new System.Drawing.Point(508, 12);
            this.btnRegNormal.Margin = new System.Windows.Forms.Padding(4, 6, 4, 6);
            this.btnRegNormal.Name = "btnRegNormal";
            this.btnRegNormal.Size = new System.Drawing.Size(26, 45);
            this.btnRegNormal.TabIndex = 12;
            this.btnRegNormal.Text = "离线";
            this.btnRegNormal.UseVisualStyleBackColor = false;
            this.btnRegNormal.Click += new System.EventHandler(this.btnRegNormal_Click);
            // 
            // txtRegKhh
            // 
            this.txtRegKhh.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtRegKhh.ForeColor = System.Drawing.Color.Silver;
            this.txtRegKhh.Location = new System.Drawing.Point(132, 21);
            this.txtRegKhh.Margin = new System.Windows.Forms.Padding(4, 6, 4, 6);
            this.txtRegKhh.Name = "txtRegKhh";
            this.txtRegKhh.Size = new System.Drawing.Size(276, 24);
            this.txtRegKhh.TabIndex = 3;
            this.txtRegKhh.Tag = "";
            // 
            // lblRegKhh
            // 
            this.lblRegKhh.AutoSize = true;
            this.lblRegKhh.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(250)))), ((int)(((byte)(250)))), ((int)(((byte)(250)))));
            this.lblRegKhh.Location = new System.Drawing.Point(28, 27);
            this.lblRegKhh.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblRegKhh.Name = "lblRegKhh";
            this.lblRegKhh.Size = new System.Drawing.Size(82, 24);
            this.lblRegKhh.TabIndex = 1;
            this.lblRegKhh.Text = "客户号：";
            // 
            // lblEndDay
            // 
            this.lblEndDay.AutoSize = true;
            this.lblEndDay.BackColor = System.Drawing.Color.Transparent;
            this.lblEndDay.Location = new System.Drawing.Point(28, 159);
            this.lblEndDay.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblEndDay.Name = "lblEndDay";
            this.lblEndDay.Size = new System.Drawing.Size(0, 24);
            this.lblEndDay.TabIndex = 5;
            // 
            // btnRegData
            // 
            this.btnRegData.BackColor = System.Drawing.Color.White;
            this.btnRegData.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnRegData.ForeColor = System.Drawing.Color.White;
            this.btnRegData.Location = new System.Drawing.Point(508, 69);
            this.btnRegData.Margin = new System.Windows.Forms.Padding(4, 6, 4, 6);
            this.btnRegData.Name = "btnRegData";
            this.btnRegData.Size = new System.Drawing.Size(26, 45);
            this.btnRegData.TabIndex = 11;
            this.btnRegData.Text = "离线";
            this.btnRegData.UseVisualStyleBackColor = false;
            this.btnRegData.Click += new System.EventHandler(this.btnRegData_Click);
            // 
            // btnReg
            // 
            this.btnReg.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(133)))), ((int)(((byte)(208)))));
            this.btnReg.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnReg.Location = new System.Drawing.Point(232, 194);
            this.btnReg.Margin = new System.Windows.Forms.Padding(4, 6, 4, 6);
            this.btnReg.Name = "btnReg";
            this.btnReg.Size = new System.Drawing.Size(172, 51);
            this.btnReg.TabIndex = 0;
            this.btnReg.Text = "确定注册";
            this.btnReg.UseVisualStyleBackColor = true;
            this.btnReg.Click += new System.EventHandler(this.btnReg_Click);
            // 
            // btnOffline
            // 
            this.btnOffline.BackColor = System.Drawing.Color.White;
            this.btnOffline.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnOffline.ForeColor = System.Drawing.Color.White;
            this.btnOffline.Location = new System.Drawing.Point(520, 194);
            this.btnOffline.Margin = new System.Windows.Forms.Padding(4, 6, 4, 6);
            this.btnOffline.Name = "btnOffline";
            this.btnOffline.Size = new System.Drawing.Size(26, 45);
            this.btnOffline.TabIndex = 6;
            this.btnOffline.Text = "离线";
            this.btnOffline.UseVisualStyleBackColor = false;
            this.btnOffline.Click += new System.EventHandler(this.btnOffline_Click);
            this.btnOffline.MouseMove += new System.Windows.Forms.MouseEventHandler(this.btnOffline_MouseMove);
            // 
            // lblRegSqm
            // 
            this.lblRegSqm.AutoSize = true;
            this.lblRegSqm.ForeColor = System.Drawing.Color.Red;
            this.lblRegSqm.Location = new System.Drawing.Point(28, 75);
            this.lblRegSqm.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblRegSqm.Name = "lblRegSqm";
            this.lblRegSqm.Size = new System.Drawing.Size(82, 24);
            this.lblRegSqm.TabIndex = 2;
            this.lblRegSqm.Text = "授权码：";
            this.lblRegSqm.DoubleClick += new System.EventHandler(this.lblRegSqm_DoubleClick);
            // 
            // lblHelpSqm
            // 
            this.lblHelpSqm.AutoSize = true;
            this.lblHelpSqm.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblHelpSqm.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.lblHelpSqm.Location = new System.Drawing.Point(128, 112);
            this.lblHelpSqm.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblHelpSqm.Name = "lblHelpSqm";
            this.lblHelpSqm.Size = new System.Drawing.Size(154, 24);
            this.lblHelpSqm.TabIndex = 10;
            this.lblHelpSqm.Text = "授权码如何填写？";
            this.lblHelpSqm.Click += new System.EventHandler(this.lblHelpSqm_Click);
            // 
            // checkAgreement
            // 
            this.checkAgreement.AutoSize = true;
            this.checkAgreement.Checked = true;
            this.checkAgreement.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkAgreement.Location = new System.Drawing.Point(51, 206);
            this.checkAgreement.Margin = new System.Windows.Forms.Padding(4);
            this.checkAgreement.Name = "checkAgreement";
            this.checkAgreement.Size = new System.Drawing.Size(22, 21);
            this.checkAgreement.TabIndex = 8;
            this.checkAgreement.UseVisualStyleBackColor = true;
            // 
            // lblAgreement
            // 
            this.lblAgreement.AutoSize = true;
            this.lblAgreement.Location = new System.Drawing.Point(82, 202);
            this.lblAgreement.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblAgreement.Name = "lblAgreement";
            this.lblAgreement.Size = new System.Drawing.Size(118, 24);
            this.lblAgreement.TabIndex = 9;
            this.lblAgreement.Text = "同意许可协议";
            this.lblAgreement.Click += new System.EventHandler(this.lblAgreement_Click);
            // 
            // lblGetPayZCM
            // 
            this.lblGetPayZCM.AutoSize = true;
            this.lblGetPayZCM.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblGetPayZCM.ForeColor = System.Drawing.Color.Gray;
            this.lblGetPayZCM.Location = new System.Drawing.Point(284, 184);
            this.lblGetPayZCM.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblGetPayZCM.Name = "lblGetPayZCM";
            this.lblGetPayZCM.Size = new System.Drawing.Size(154, 24);
            this.lblGetPayZCM.TabIndex = 5;
            this.lblGetPayZCM.Text = "付款后授权码在哪";
            this.lblGetPayZCM.Click += new System.EventHandler(this.lblGetPayZCM_Click);
            // 
            // lblRegPayInfo1
            // 
            this.lblRegPayInfo1.AutoSize = true;
            this.lblRegPayInfo1.Location = new System.Drawing.Point(15, 234);
            this.lblRegPayInfo1.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblRegPayInfo1.Name = "lblRegPayInfo1";
            this.lblRegPayInfo1.Size = new System.Drawing.Size(199, 24);
            this.lblRegPayInfo1.TabIndex = 2;
            this.lblRegPayInfo1.Text = "支付宝或微信扫码购买↑";
            this.lblRegPayInfo1.Click += new System.EventHandler(this.lblRegPayInfo1_Click);
            // 
            // lblRegTaobao
            // 
            this.lblRegTaobao.AutoSize = true;
            this.lblRegTaobao.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblRegTaobao.Location = new System.Drawing.Point(284, 234);
            this.lblRegTaobao.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblRegTaobao.Name = "lblRegTaobao";
            this.lblRegTaobao.Size = new System.Drawing.Size(183, 24);
            this.lblRegTaobao.TabIndex = 0;
            this.lblRegTaobao.Text = "◇其它方式获取授权码";
            this.lblRegTaobao.Click += new System.EventHandler(this.lblRegTaobao_Click);
            // 
            // picRegPay
            // 
            this.picRegPay.Location = new System.Drawing.Point(20, 15);
            this.picRegPay.Name = "picRegPay";
            this.picRegPay.Size = new System.Drawing.Size(190, 195);
            this.picRegPay.TabIndex = 4;
            this.picRegPay.TabStop = false;
            this.picRegPay.Click += new System.EventHandler(this.picRegPay_Click);
            // 
            // lblRegPayInfo2
            // 
            this.lblRegPayInfo2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.lblRegPayInfo2.Location = new System.Drawing.Point(284, 21);
            this.lblRegPayInfo2.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblRegPayInfo2.Name = "lblRegPayInfo2";
            this.lblRegPayInfo2.Size = new System.Drawing.Size(219, 150);
            this.lblRegPayInfo2.TabIndex = 3;
            this.lblRegPayInfo2.Text = "若扫码付款30秒未收到授权码可以联系左边客服";
            this.lblRegPayInfo2.Click += new System.EventHandler(this.lblRegPayInfo2_Click);
            // 
            // richTextReg
            // 
            this.richTextReg.BackColor = System.Drawing.Color.White;
            this.richTextReg.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.richTextReg.Dock = System.Windows.Forms.DockStyle.Top;
            this.richTextReg.Location = new System.Drawing.Point(34, 42);
            this.richTextReg.Margin = new System.Windows.Forms.Padding(4, 6, 4, 6);
            this.richTextReg.Name = "richTextReg";
            this.richTextReg.ReadOnly = true;
            this.richTextReg.Size = new System.Drawing.Size(1214, 386);
            this.richTextReg.TabIndex = 6;
            this.richTextReg.Text = "";
            this.richTextReg.LinkClicked += new System.Windows.Forms.LinkClickedEventHandler(this.richTextReg_LinkClicked);
            // 
            // btnClose
            // 
            this.btnClose.BackColor = System.Drawing.Color.Transparent;
            this.btnClose.FlatAppearance.BorderSize = 0;
            this.btnClose.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnClose.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnClose.ForeColor = System.Drawing.Color.White;
            this.btnClose.Location = new System.Drawing.Point(1448, 14);
            this.btnClose.Margin = new System.Windows.Forms.Padding(0);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(44, 42);
            this.btnClose.TabIndex = 11;
            this.btnClose.Text = "×";
            this.btnClose.UseVisualStyleBackColor = false;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // lblgrade
            // 
            this.lblgrade.AutoSize = true;
            this.lblgrade.BackColor = System.Drawing.Color.Transparent;
            this.lblgrade.ForeColor = System.Drawing.Color.Black;
            this.lblgrade.Location = new System.Drawing.Point(26, 6);
            this.lblgrade.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblgrade.Name = "lblgrade";
            this.lblgrade.Size = new System.Drawing.Size(59, 24);
            this.lblgrade.TabIndex = 13;
            this.lblgrade.Text = "GALLARO";
            this.lblgrade.DoubleClick += new System.EventHandler(this.lblgrade_DoubleClick);
            // 
            // lblarea
            // 
            this.lblarea.AutoSize = true;
            this.lblarea.BackColor = System.Drawing.Color.Transparent;
            this.lblarea.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblarea.ForeColor = System.Drawing.Color.Black;
            this.lblarea.Location = new System.Drawing.Point(140, 6);
            this.lblarea.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblarea.Name = "lblarea";
            this.lblarea.Size = new System.Drawing.Size(64, 24);
            this.lblarea.TabIndex = 14;
            this.lblarea.Text = "学生端";
            this.lblarea.DoubleClick += new System.EventHandler(this.lblarea_DoubleClick);
            // 
            // lblMove
            // 
            this.lblMove.BackColor = System.Drawing.Color.Transparent;
            this.lblMove.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblMove.Location = new System.Drawing.Point(0, 0);
            this.lblMove.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblMove.Name = "lblMove";
            this.lblMove.Size = new System.Drawing.Size(1532, 75);
            this.lblMove.TabIndex = 15;
            this.lblMove.MouseDown += new System.Windows.Forms.MouseEventHandler(this.lblMove_MouseDown);
            this.lblMove.MouseMove += new System.Windows.Forms.MouseEventHandler(this.lblMove_MouseMove);
            // 
            // split2Main
            // 
            this.split2Main.Dock = System.Windows.Forms.DockStyle.Fill;
            this.split2Main.FixedPanel = System.Windows.Forms.FixedPanel.Panel2;
            this.split2Main.IsSplitterFixed = true;
            this.split2Main.Location = new System.Drawing.Point(0, 0);
            this.split2Main.Margin = new System.Windows.Forms.Padding(4, 6, 4, 6);
            this.split2Main.Name = "split2Main";
            this.split2Main.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // split2Main.Panel1
            // 
            this.split2Main.Panel1.Controls.Add(this.split3Content);
            // 
            // split2Main.Panel2
            // 
            this.split2Main.Panel2.Controls.Add(this.panBottom);
            this.split2Main.Size = new System.Drawing.Size(1532, 812);
            this.split2Main.SplitterDistance = 754;
            this.split2Main.SplitterWidth = 9;
            this.split2Main.TabIndex = 16;
            // 
            // split3Content
            // 
            this.split3Content.Dock = System.Windows.Forms.DockStyle.Fill;
            this.split3Content.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.split3Content.IsSplitterFixed = true;
            this.split3Content.Location = new System.Drawing.Point(0, 0);
            this.split3Content.Margin = new System.Windows.Forms.Padding(4, 6, 4, 6);
            this.split3Content.Name = "split3Content";
            // 
            // split3Content.Panel1
            // 
            this.split3Content.Panel1.Controls.Add(this.split4Left);
            // 
            // split3Content.Panel2
            // 
            this.split3Content.Panel2.Controls.Add(this.tabControl1);
            this.split3Content.Panel2.Padding = new System.Windows.Forms.Padding(0, 0, 10, 0);
            this.split3Content.Size = new System.Drawing.Size(1532, 754);
            this.split3Content.SplitterDistance = 224;
            this.split3Content.SplitterWidth = 8;
            this.split3Content.TabIndex = 0;
            // 
            // split4Left
            // 
            this.split4Left.Dock = System.Windows.Forms.DockStyle.Fill;
            this.split4Left.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.split4Left.Location = new System.Drawing.Point(0, 0);
            this.split4Left.Margin = new System.Windows.Forms.Padding(4, 6, 4, 6);
            this.split4Left.Name = "split4Left";
            this.split4Left.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // split4Left.Panel1
            // 
            this.split4Left.Panel1.Controls.Add(this.lblSchool);
            this.split4Left.Panel1.Controls.Add(this.lblarea);
            this.split4Left.Panel1.Controls.Add(this.lblgrade);
            this.split4Left.Panel1.Padding = new System.Windows.Forms.Padding(26, 32, 0, 0);
            this.split4Left.Panel1.MouseMove += new System.Windows.Forms.MouseEventHandler(this.split4Left_Panel1_MouseMove);
            // 
            // split4Left.Panel2
            // 
            this.split4Left.Panel2.Controls.Add(this.lblConWeixin);
            this.split4Left.Panel2.Controls.Add(this.lblPhone1);
            this.split4Left.Panel2.Controls.Add(this.lblQQQun);
            this.split4Left.Panel2.Controls.Add(this.picWeiXin);
            this.split4Left.Panel2.Controls.Add(this.lblWeixSaoInf);
            this.split4Left.Panel2.Controls.Add(this.lblWorkTime);
            this.split4Left.Panel2.Controls.Add(this.lblURL1);
            this.split4Left.Panel2.MouseMove += new System.Windows.Forms.MouseEventHandler(this.split4Left_Panel2_MouseMove);
            this.split4Left.Size = new System.Drawing.Size(224, 754);
            this.split4Left.SplitterDistance = 200;
            this.split4Left.SplitterWidth = 9;
            this.split4Left.TabIndex = 15;
            // 
            // lblSchool
            // 
            this.lblSchool.BackColor = System.Drawing.Color.White;
            this.lblSchool.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblSchool.ForeColor = System.Drawing.Color.DarkGray;
            this.lblSchool.Location = new System.Drawing.Point(18, 51);
            this.lblSchool.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblSchool.Name = "lblSchool";
            this.lblSchool.Size = new System.Drawing.Size(288, 150);
            this.lblSchool.TabIndex = 15;
            this.lblSchool.Text = "ExampleSoft";
            this.lblSchool.Click += new System.EventHandler(this.lblSchool_Click);
            // 
            // lblConWeixin
            // 
            this.lblConWeixin.AutoSize = true;
            this.lblConWeixin.BackColor = System.Drawing.Color.Transparent;
            this.lblConWeixin.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(75)))), ((int)(((byte)(132)))));
            this.lblConWeixin.Location = new System.Drawing.Point(26, 390);
            this.lblConWeixin.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblConWeixin.Name = "lblConWeixin";
            this.lblConWeixin.Size = new System.Drawing.Size(226, 24);
            this.lblConWeixin.TabIndex = 18;
            this.lblConWeixin.Text = "有问题请扫码联系客服微信";
            // 
            // lblPhone1
            // 
            this.lblPhone1.AutoSize = true;
            this.lblPhone1.BackColor = System.Drawing.Color.Transparent;
            this.lblPhone1.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblPhone1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(75)))), ((int)(((byte)(132)))));
            this.lblPhone1.Location = new System.Drawing.Point(26, 273);
            this.lblPhone1.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblPhone1.Name = "lblPhone1";
            this.lblPhone1.Size = new System.Drawing.Size(204, 24);
            this.lblPhone1.TabIndex = 17;
            this.lblPhone1.Text = "电话：0000-00000001";
            this.lblPhone1.Click += new System.EventHandler(this.lblPhone1_Click);
            // 
            // lblQQQun
            // 
            this.lblQQQun.AutoSize = true;
            this.lblQQQun.BackColor = System.Drawing.Color.Transparent;
            this.lblQQQun.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblQQQun.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(75)))), ((int)(((byte)(132)))));
            this.lblQQQun.Location = new System.Drawing.Point(26, 234);
            this.lblQQQun.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblQQQun.Name = "lblQQQun";
            this.lblQQQun.Size = new System.Drawing.Size(269, 24);
            this.lblQQQun.TabIndex = 16;
            this.lblQQQun.Text = "QQ群：100000001 (密码:******)";
            this.lblQQQun.Click += new System.EventHandler(this.lblQQQun_Click);
            // 
            // lblWeixSaoInf
            // 
            this.lblWeixSaoInf.AutoSize = true;
            this.lblWeixSaoInf.BackColor = System.Drawing.Color.Transparent;
            this.lblWeixSaoInf.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblWeixSaoInf.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(75)))), ((int)(((byte)(132)))));
            this.lblWeixSaoInf.Location = new System.Drawing.Point(26, 195);
            this.lblWeixSaoInf.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblWeixSaoInf.Name = "lblWeixSaoInf";
            this.lblWeixSaoInf.Size = new System.Drawing.Size(226, 24);
            this.lblWeixSaoInf.TabIndex = 12;
            this.lblWeixSaoInf.Text = "客服微信：上面二维码就是";
            this.lblWeixSaoInf.Click += new System.EventHandler(this.lblWeixSaoInf_Click);
            // 
            // split1Outer
            // 
            this.split1Outer.BackColor = System.Drawing.Color.Transparent;
            this.split1Outer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.split1Outer.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.split1Outer.IsSplitterFixed = true;
            this.split1Outer.Location = new System.Drawing.Point(2, 2);
            this.split1Outer.Margin = new System.Windows.Forms.Padding(4, 6, 4, 6);
            this.split1Outer.Name = "split1Outer";
            this.split1Outer.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // split1Outer.Panel1
            // 
            this.split1Outer.Panel1.Controls.Add(this.btnMinWindow);
            this.split1Outer.Panel1.Controls.Add(this.btnClose);
            this.split1Outer.Panel1.Controls.Add(this.lblSubject);
            this.split1Outer.Panel1.Controls.Add(this.lblMove);
            // 
            // split1Outer.Panel2
            // 
            this.split1Outer.Panel2.Controls.Add(this.split2Main);
            this.split1Outer.Size = new System.Drawing.Size(1532, 896);
            this.split1Outer.SplitterDistance = 75;
            this.split1Outer.SplitterWidth = 9;
            this.split1Outer.TabIndex = 17;
            // 
            // btnMinWindow
            // 
            this.btnMinWindow.BackColor = System.Drawing.Color.Transparent;
            this.btnMinWindow.FlatAppearance.BorderSize = 0;
            this.btnMinWindow.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnMinWindow.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnMinWindow.ForeColor = System.Drawing.Color.White;
            this.btnMinWindow.Location = new System.Drawing.Point(1404, 20);
            this.btnMinWindow.Margin = new System.Windows.Forms.Padding(0);
            this.btnMinWindow.Name = "btnMinWindow";
            this.btnMinWindow.Size = new System.Drawing.Size(44, 42);
            this.btnMinWindow.TabIndex = 16;
            this.btnMinWindow.Text = "－";
            this.btnMinWindow.UseVisualStyleBackColor = false;
            this.btnMinWindow.Click += new System.EventHandler(this.btnMinWindow_Click);
            // 
            // timer1
            // 
            this.timer1.Interval = 200;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // timUpData
            // 
            this.timUpData.Interval = 2000;
            this.timUpData.Tick += new System.EventHandler(this.timUpData_Tick);
            // 
            // txtUserName
            // 
            this.txtUserName.Location = new System.Drawing.Point(146, 508);
            this.txtUserName.Margin = new System.Windows.Forms.Padding(4);
            this.txtUserName.Name = "txtUserName";
            this.txtUserName.Size = new System.Drawing.Size(126, 31);
            this.txtUserName.TabIndex = 27;
            this.txtUserName.Text = "示例软件";
            // 
            // lblUnitName
            // 
            this.lblUnitName.AutoSize = true;
            this.lblUnitName.Location = new System.Drawing.Point(32, 513);
            this.lblUnitName.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblUnitName.Name = "lblUnitName";
            this.lblUnitName.Size = new System.Drawing.Size(86, 24);
            this.lblUnitName.TabIndex = 26;
            this.lblUnitName.Text = "默认姓名:";
            this.lblUnitName.DoubleClick += new System.EventHandler(this.lblUnitName_DoubleClick);
            // 
            // FrmCover
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(144F, 144F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(133)))), ((int)(((byte)(208)))));
            this.ClientSize = new System.Drawing.Size(1536, 900);
            this.Controls.Add(this.split1Outer);
            this.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Margin = new System.Windows.Forms.Padding(4, 6, 4, 6);
            this.Name = "FrmCover";
            this.Padding = new System.Windows.Forms.Padding(2);
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "示例软件考试练习系统";
            this.TopMost = true;
            this.Load += new System.EventHandler(this.FrmCover_Load);
            this.panBottom.ResumeLayout(false);
            this.panBottom.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picUpdata)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picWeiXin)).EndInit();
            this.tabControl1.ResumeLayout(false);
            this.tabPageIntroduction.ResumeLayout(false);
            this.splitConIndex.Panel1.ResumeLayout(false);
            this.splitConIndex.Panel2.ResumeLayout(false);
            this.splitConIndex.Panel2.PerformLayout();
            this.splitConIndex.ResumeLayout(false);
            this.tabPageUnit.ResumeLayout(false);
            this.splitUnit.Panel1.ResumeLayout(false);
            this.splitUnit.Panel2.ResumeLayout(false);
            this.splitUnit.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dGridUnitList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dGridUnitDetail)).EndInit();
            this.tabPageExam.ResumeLayout(false);
            this.splitConExam.Panel1.ResumeLayout(false);
            this.splitConExam.Panel2.ResumeLayout(false);
            this.splitConExam.ResumeLayout(false);
            this.splitConMoni.Panel1.ResumeLayout(false);
            this.splitConMoni.Panel1.PerformLayout();
            this.splitConMoni.Panel2.ResumeLayout(false);
            this.splitConMoni.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dGridExamList)).EndInit();
            this.tabPageSign.ResumeLayout(false);
            this.splitConSign.Panel1.ResumeLayout(false);
            this.splitConSign.Panel2.ResumeLayout(false);
            this.splitConSign.ResumeLayout(false);
            this.splitConBiao.Panel1.ResumeLayout(false);
            this.splitConBiao.Panel2.ResumeLayout(false);
            this.splitConBiao.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dGridSign)).EndInit();
            this.tabPageDown.ResumeLayout(false);
            this.split7Help.Panel1.ResumeLayout(false);
            this.split7Help.Panel2.ResumeLayout(false);
            this.split7Help.ResumeLayout(false);
            this.split8HelpMore.Panel1.ResumeLayout(false);
            this.split8HelpMore.Panel2.ResumeLayout(false);
            this.split8HelpMore.ResumeLayout(false);
            this.tabPageSet.ResumeLayout(false);
            this.panSetMain.ResumeLayout(false);
            this.panSetMain.PerformLayout();
            this.panSetData1.ResumeLayout(false);
            this.panSetData1.PerformLayout();
            this.panSetElse.ResumeLayout(false);
            this.panSetElse.PerformLayout();
            this.panSetUserPath.ResumeLayout(false);
            this.panSetUserPath.PerformLayout();
            this.panSetApp.ResumeLayout(false);
            this.panSetApp.PerformLayout();
            this.panSetData.ResumeLayout(false);
            this.panSetData.PerformLayout();
            this.panSetJiaoSource.ResumeLayout(false);
            this.panSetJiaoSource.PerformLayout();
            this.panSetFont.ResumeLayout(false);
            this.panSetFont.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numFontSize)).EndInit();
            this.tabPageReg.ResumeLayout(false);
            this.split6Reg.Panel1.ResumeLayout(false);
            this.split6Reg.Panel1.PerformLayout();
            this.split6Reg.Panel2.ResumeLayout(false);
            this.split6Reg.Panel2.PerformLayout();
            this.split6Reg.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picRegPay)).EndInit();
            this.split2Main.Panel1.ResumeLayout(false);
            this.split2Main.Panel2.ResumeLayout(false);
            this.split2Main.ResumeLayout(false);
            this.split3Content.Panel1.ResumeLayout(false);
            this.split3Content.Panel2.ResumeLayout(false);
            this.split3Content.ResumeLayout(false);
            this.split4Left.Panel1.ResumeLayout(false);
            this.split4Left.Panel1.PerformLayout();
            this.split4Left.Panel2.ResumeLayout(false);
            this.split4Left.Panel2.PerformLayout();
            this.split4Left.ResumeLayout(false);
            this.split1Outer.Panel1.ResumeLayout(false);
            this.split1Outer.Panel2.ResumeLayout(false);
            this.split1Outer.ResumeLayout(false);
            this.ResumeLayout(false);

        }
    }
}
