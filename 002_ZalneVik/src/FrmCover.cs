/*
 * Drives the startup cover window. The constructor clears the load log and caches the shared icon.
 * Load starts a helper program if one exists, runs preLoad, and arms timer1 so that timer1Tick
 * does the heavy work one second after the window appears. preLoad lays out the window through
 * SetPosition and uses the server-address files to decide whether to open the connection dialog or
 * run a self-update first. timer1Tick reads the subject code through readKmdm while
 * CommonData.kmdm is still "no", then downloads and validates subject, question-class, cover and
 * sysdll file lists, retrying by calling itself after a failed step. Full initialization and
 * StartLoadData run last, and progress is traced into loadlog.txt with step tags.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.Diagnostics;
using System.IO;
using System.Threading;
using Common;

using ZalneVik.BLL;
using ZalneVik.BLL.TDAL;
using ZalneVik.Models;

namespace ZalneVik
{
    public partial class FrmCover : Form
    {
        private Point downPoint = new Point();
        private Label lblSubject;
        private Panel panBottom;
        private Label lblDataVer;
        private Label lblWeiXin2;
        private Label lblQQ2;
        private Label lblPhone2;
        private Label lblIsReg;
        private PictureBox picWeiXin;
        private Label lblURL1;
        private TabControl tabControl1;
        private TabPage tabPageIntroduction;
        private TabPage tabPageUnit;
        private TabPage tabPageExam;
        private TabPage tabPageDown;
        private TabPage tabPageSet;
        private TabPage tabPageReg;
        private RichTextBox richTextHome;
        private DataGridView dGridExamList;
        private Button btnClose;
        private SplitContainer splitUnit;
        private DataGridView dGridUnitList;
        private DataGridView dGridUnitDetail;
        private Button btnHelp;
        private Button btnReg;
        private Panel panSetJiaoSource;
        private TextBox txtSetIP;
        private Label lblSetIP;
        private Panel panSetUserPath;
        private Label lblSetUserPath;
        private Panel panSetData;
        private Label lblSetKsPathN;
        private Button btnSetPathSelf;
        private Button btnSetPathDoc;
        private Button btnSetPathDefault;
        private Label lblRegKhh;
        private TextBox txtRegSqm;
        private TextBox txtRegKhh;
        private Label lblRegSqm;
        private RichTextBox richTextReg;
        private Label lblWorkTime;
        private Button btnSetConnStrTest;
        private Label lblRegPayInfo2;
        private Label lblRegPayInfo1;
        private Label lblRegTaobao;
        private PictureBox picRegPay;
        private Label lblgrade;
        private Label lblarea;
        private Label txtSetNewUserPath;
        private Panel panSetApp;
        private Button btnSetAppPath;
        private TextBox txtSetAppPath;
        private Label lblEndDay;
        private Button btnSetAppTest;
        private CheckBox checkHaveService;
        private Label lblSetSelfIP;
        private Label lblMove;
        private SplitContainer split2Main;
        private SplitContainer split1Outer;
        private SplitContainer split3Content;
        private SplitContainer split4Left;
        private SplitContainer split6Reg;
        private Button btnHelpMore;
        private SplitContainer split7Help;
        private SplitContainer split8HelpMore;
        private Panel panSetMain;
        private Button btnSetPathEnter;
        private Button btnSetConnStrEnter;
        private Button btnOffline;
        private Panel panSetElse;
        private Button btnSetElse;
        private Button btnSetUp;
        private TabPage tabPageSign;
        private SplitContainer splitConSign;
        private Label lblSetJT;
        private Button btnSetPathVisual;
        private Button btnSaveName;
        private Button btnSetSub;
        private CheckBox checkAgreement;
        private Label lblAgreement;
        private Button btnSetJiaoIP;
        private Panel panSetFont;
        private ToolTip toolTip1;
        private Button btnSetPing;
        private Button btnDataPreview;
        private Label lblWeixSaoInf;
        private Button btnSetDel;
        private CheckBox chckRndPath;
        private RichTextBox richTextHelp;
        private Button btnCheckSoftM;
        private Button btnPlayVideoHelp;
        private Label lblGetPayZCM;
        private Label lblQQQun;
        private Label lblPhone1;
        private Label lblSetFont;
        private ProgressBar progInitUnit;
        private NumericUpDown numFontSize;
        private CheckBox checkPing;
        private Label lblSignHelp;
        private SplitContainer splitConExam;
        private DataGridView dGridSign;
        private SplitContainer splitConBiao;
        private Button btnSignStart;
        private Button btnSignDel;
        private SplitContainer splitConMoni;
        private RichTextBox richTextExam;
        private Button btnSelfSuiJi;
        private Button btnSelfJiaoShi;
        private RichTextBox richTextSign;
        private CheckBox chckExamStyle;
        private CheckBox chckContainNo;
        private Button btnSelAll;
        private Button btnCancelAll;
        private Button btnDaGang;
        private Button btnSetVideoPlayer;
        private Label label4;
        private TextBox txtSetVideoPlayer;
        private SplitContainer splitConIndex;
        private Label lblNotice;
        private Button btnMinWindow;
        private Label lblHelpSqm;
        private PictureBox picUpdata;
        public ProgressBar progressBar1;
        private Label lblSchool;
        private Button btnRegNormal;
        private Button btnRegData;
        private System.Windows.Forms.Timer timer1;
        private CheckBox chckAutoUp;
        private CheckBox checkMax;
        private Panel panSetData1;
        private Label lblSetPanJiao;
        private Label lblConWeixin;
        private Button btnTestVideo;
        private CheckBox checkBakAns;
        private Label lblJiFang;
        private System.Windows.Forms.Timer timUpData;
        private CheckBox checkBig;
        private TextBox txtUserName;
        private Label lblUnitName;
        /// <summary>
        /// Counts entries into timer1Tick, including its recursive retries; it also serves as the
        /// guard that lets the sysdll list step be retried only once, because that step raises it
        /// to 100.
        /// </summary>
        private int frmTimer1 = 0;
        private int FirstLoadTimes = 0;
        private int lianjTimes = 0;
        private int loadjDataTimes = 0;
        private int homeDataInfoTimes = 0;
        private bool isLoadUnit = false;
        private bool isLoadExam = false;
        private bool isSetandRegInfo = false;
        /// <summary>
        /// Path of the per-run load trace; it is set in the constructor, and each startup step
        /// writes a tagged line to it.
        /// </summary>
        private string logFile = "";
        private int isRegging = 0;
        private int timUpNum = 0;
        private System.ComponentModel.IContainer components = null;
        public FrmCover()
        {
            InitializeComponent();
            // The trace file is deleted on construction so each launch starts a new loadlog.txt;
            // the web-download marker file under tmpdata is removed too.
            logFile = Application.StartupPath + "\\loadlog.txt";
            Common.FileSystemOperation.DeleteFile(logFile);
            Common.FileSystemOperation.DeleteFile(Application.StartupPath+"\\tmpdata\\webdownsuc.ini");
            // The icon is loaded only while CommonData.appIcon is null and is then reused from
            // there, including by SetPosition; backslashes are mapped to the platform separator so
            // the path resolves on either kind of file system.
            if(CommonData.appIcon == null)
            {
                CommonData.appIcon = new System.Drawing.Icon((Application.StartupPath + "\\bridalin.ico").Replace('\\', System.IO.Path.DirectorySeparatorChar));
            }
            this.TopMost = false;
            this.Icon = CommonData.appIcon;
        }
        private void FrmCover_Load(object sender, EventArgs e)
        {
            string predata = Application.StartupPath + "\\predata.exe";
            // The helper is started without waiting for it, so it runs alongside the cover form.
            if (File.Exists(predata))
            {
                Process.Start(predata);
            }
            // The brand is read before preLoad because readKmdm later compares it to choose the
            // text of the school label.
            CommonData.comBrand = new ConfigFile().getBrandName();
            preLoad();
            FileSystemOperation.WriteLog(logFile, "load", "Load", "", "");
            // Downloads are deferred to the first tick one second later, so the form can show
            // before the blocking network work begins; timer1_Tick turns the timer off again, so
            // it fires once.
            timer1.Interval = 1000;
            timer1.Enabled = true;
        }
        /// <summary>
        /// 载入配置前检查基本配置.coverform_load
        /// </summary>
        private void preLoad()
        {
            // Assigned before the try block, so the shared prefix is set even when the checks
            // below throw.
            CommonData.freeKhhPre = "99903";
            try
            {
                // Layout runs first, so the window is sized and skinned before any dialog opened
                // by the checks below.
                SetPosition();
                FileSystemOperation.WriteLog(logFile, "preLoad", "0-1", "", "");
                // Both server-address files are read as GB2312 text, and their contents choose
                // among the branches below.
                string tmpJiaoIP = FileSystemOperation.ReadSingleFile(new StartData().getSerIPFile(),"GB2312");
                string tmpBakIP = FileSystemOperation.ReadSingleFile(new StartData().getSerIPFileBak(), "GB2312");
                FileSystemOperation.WriteLog(logFile, "preLoad", "0-2", "", "");
                // A primary file holding exactly "PREJIAO" opens the connection dialog modally,
                // then closes the cover form once the dialog returns.
                if (tmpJiaoIP == "PREJIAO")
                {
                    FrmConnect x = new FrmConnect("_first");
                    x.ShowDialog();
                    this.Close();
                }
                else if (tmpJiaoIP.Length < 3 && tmpBakIP.Length < 3)
                {
                    int tmpInt = new InitializationManager().selfUpdata();
                    if (tmpInt == 1) { this.Close(); }
                }
                FileSystemOperation.WriteLog(logFile, "preLoad", "0-3", "", "");
                // Light initialization is reached in every branch that does not throw.
                new InitializationManager().LightInitSet();
                FileSystemOperation.WriteLog(logFile, "preLoad", "end", "", "");
            }
            catch(Exception er)
            {
                // Errors go to the shared error log with the PC registration value, or "111" when
                // CommonData.curPC is null, plus the subject code.
                string tmppc = "111";
                if (CommonData.curPC != null) tmppc = CommonData.curPC.pcNumZcm;
                FileSystemOperation.WriteLog(ConfigFile.getErrLogFile(),
                   "1CoverLoad", er.Message, tmppc, CommonData.kmdm);
            }
        }
        private void timer1Tick()
        {
            frmTimer1++;
            timer1.Enabled = false;
        // The subject code is read only while it is still "no"; on recursive retries it has
        // usually been set already, so this block is skipped and the downloads start again
        // directly.
        if (CommonData.kmdm == "no")
        {
            FileSystemOperation.WriteLog(logFile, "timer1", "_readkm", "", "");
            readKmdm();
            // readKmdm can close the form, through the connection dialog or the launcher hand-off,
            // so the tick stops once the form is disposed.
            if (this.IsDisposed) return;
            // A code shorter than 4 characters counts as missing: the user is told to restart or
            // reinstall, and no download starts.
            if (CommonData.kmdm.Length < 4)
            {
                FileSystemOperation.WriteLog(logFile, "timer1", "_falsekm<4", "", "");
                MessageBox.Show("没有检测到科目，请重启软件，或者重装软件！");
                return;
            }
            else
            {
                // For application classes 0 and 3 the download chain is skipped entirely, and full
                // initialization and data loading run at once.
                if (CommonData.appComClass == 0 || CommonData.appComClass == 3)
                {
                    FileSystemOperation.WriteLog(logFile,"timer1","_falseclass","","");
                    new InitializationManager().AllInitSet();
                    StartLoadData();
                    return;
                }
            }        
        }
            //下载科目文件列表
            FileSystemOperation.WriteLog(logFile, "timer1-kmlist ", " pre","","");
            // Step 1 fetches the subject's MD5 list and checks that it parses as XML; a result of
            // 0 or less, or an invalid file, counts as failure.
            int resDown = new DataFileService().initMd5FileXml(CommonData.kmdm);
            string xmlStr = ConfigFile.getMd5ListFile(CommonData.kmdm);
            if (resDown <= 0 || XmlFileBasic.isLegalXmlFile(xmlStr) <= 0)
            {
                // On failure the user confirms a retry message and the whole tick restarts by
                // recursion, running every step again from the start; the return stops this pass
                // after the retry finishes.
                MessageBox.Show("请点确定按钮，尝试连接下载-kmlist！");
                timer1Tick();
                return;
            }
            //下载题库数据部分
            FileSystemOperation.WriteLog(logFile, "timer1-kmfiles ", " pre", "", "");
            // Step 2 downloads the subject's data files in mode 0, and the exam, question-class
            // and unit-info XML files must all be valid.
            resDown = new DataFileService().downFileList(CommonData.kmdm,0);
            xmlStr = new ConfigFile().getExamXmlFile();
            string quesClassXmlFile = new ConfigFile().getQuesClassXmlFile();
            string unitInfoXmlFile = new ConfigFile().getUnitInfoXmlFile();
            if (resDown <= 0 || XmlFileBasic.isLegalXmlFile(xmlStr) <= 0
                || XmlFileBasic.isLegalXmlFile(quesClassXmlFile) <= 0
                || XmlFileBasic.isLegalXmlFile(unitInfoXmlFile) <= 0)
            {
                MessageBox.Show("请点确定按钮，尝试连接下载-kmfiles！");
                timer1Tick();
                return;
            }            
            //下载题类文件列表
            List<string> classIdList = new QuesClassService().GetQClassList();
            foreach (string tmpId in classIdList)
            {
                int tmpResDown = new DataFileService().initMd5FileXml(tmpId);
                FileSystemOperation.WriteLog(logFile, tmpId, tmpResDown + "", "", "");
            }
             new SysSubjectManager().getFengMian();
            //下载封面文件列表
            FileSystemOperation.WriteLog(logFile, "timer1-facelist ", " pre", "", "");
            // Step 4 fetches the cover list for CommonData.face, and its files are then checked
            // through the control-face XML.
            resDown = new DataFileService().initMd5FileXml(CommonData.face);
            xmlStr = ConfigFile.getMd5ListFile(CommonData.face);
            if (resDown <= 0 || XmlFileBasic.isLegalXmlFile(xmlStr) <= 0)
            {
                MessageBox.Show("请点确定按钮，尝试连接下载-fmlist！");
                timer1Tick();
                return;
            }
            //下载菜单封面数据部分
            FileSystemOperation.WriteLog(logFile, "timer1-facefiles ", " pre", "", "");
            resDown = new DataFileService().downFileList(CommonData.face,0);
            xmlStr = ConfigFile.getCtrlFaceXmlFile();
            if (resDown <= 0 || XmlFileBasic.isLegalXmlFile(xmlStr) <= 0
                )
            {
                MessageBox.Show("请点确定按钮，尝试连接下载-fmfiles！");
                timer1Tick();
                return;
            }
            FileSystemOperation.WriteLog(logFile, "timer1-syslist ", " pre", "", "");
            resDown = new DataFileService().initMd5FileXml("sysdll");
            xmlStr = ConfigFile.getMd5ListFile("sysdll");
            // Step 5 retries the sysdll list only once: the first failure sets frmTimer1 to 100,
            // so on later passes the condition is false and control falls through to the file
            // download.
            if ((resDown <= 0 || XmlFileBasic.isLegalXmlFile(xmlStr) <= 0) && frmTimer1 < 100)
            {
                MessageBox.Show("请点确定按钮，尝试连接下载-syslist！"); frmTimer1 = 100;
                timer1Tick();
                return;
            }
            FileSystemOperation.WriteLog(logFile, "timer1-sysfiles ", " pre", "", "");
            // sysdll files use mode 1, and their result is not checked before full initialization
            // runs.
            resDown = new DataFileService().downFileList("sysdll",1);
            new InitializationManager().AllInitSet();
            StartLoadData();
            // After loading, a forced exam starts only when the connection back-result contains
            // "success" and qiangzhiJiaoEx returns true; the question-class list is refreshed
            // first, so startKs sees the downloaded classes.
            if (CommonData.conBackResult.IndexOf("success") >= 0 && qiangzhiJiaoEx())
            {
                CommonData.AllQClassList = new QuesClassManager().GetQClassList();
                startKs(300, examType.jiao);
            }
        }
        private void timer1_Tick(object sender, EventArgs e)
        {
            // The timer is turned off before the long synchronous work so that no second tick can
            // re-enter it, and turned off again afterwards, so each enable gives exactly one run.
            timer1.Enabled = false;
            //下载题库相关文件
            timer1Tick();
            timer1.Enabled = false;
        }
        /// <summary>
        /// 区域-年级-科目代码
        /// </summary>
        private void readKmdm()
        {
            FileSystemOperation.WriteLog(logFile, "readKmdm","00","","");
            // getKmdmInfo returns a status string; in class 1 it is checked for "success", and in
            // other classes it is parsed for grade and area.
            string checkConn = new InitializationManager().getKmdmInfo();
            FileSystemOperation.WriteLog(logFile, "readKmdm", "01"+checkConn, "", "");
            if (CommonData.appComClass == 1)
            {
                // In class 1, a status without "success" opens the connection dialog and closes
                // the form; the caller checks IsDisposed after this returns.
                if(checkConn.IndexOf("success") < 0)
                {
                    FrmConnect x = new FrmConnect("_rkmdm");
                    x.ShowDialog();
                    this.Close();
                }
            }
            else
            {                
                // Outside class 1, a subject code shorter than 4 characters, or equal to "zzzz",
                // hands over to the CydaDex launcher and closes this form.
                if (CommonData.kmdm.Length < 4 || CommonData.kmdm == "zzzz")
                {
                    string startPath = Application.StartupPath + "\\CydaDex.exe";
                    Process.Start(startPath.Replace('\\', System.IO.Path.DirectorySeparatorChar));
                    this.Close();
                }
                else if (checkConn.Length > 4)
                {
                    lblgrade.Text = StringOper.GetMidStr(checkConn, "(", ")");
                    lblarea.Text = StringOper.GetMidStr(checkConn, "<", ">");
                }
            }               
   
            // Class 1 shows the computer-lab LAN edition text and a fixed school caption; a
            // non-empty "area" system value overrides the area label.
            if(CommonData.appComClass == 1)
            {
                lblIsReg.Text = "机房局域网";
                lblSchool.Text = "School Name";
                string tmpArea = SysParaManager.GetJiaoSysValue("area");
                if (tmpArea != "") lblarea.Text = tmpArea;
            }
            else
            {
                // Other classes show the home standalone edition text; a brand other than the
                // default replaces the school caption, and the label is reset from the 14 pt bold
                // set in SetPosition to 9 pt regular.
                lblIsReg.Text = "家庭单机版";
                lblSchool.Text = "切换到其它省市";
                if (CommonData.comBrand != "tornelin")
                {
                    lblSchool.Text = CommonData.comBrand;
                }
                lblSchool.Font = new Font(this.Font.FontFamily, 9, FontStyle.Regular);
            }
            // The null-coalescing operator keeps the log call from receiving a null subject code.
            FileSystemOperation.WriteLog(logFile, "readKmdm", CommonData.kmdm ?? "", "", "");
        }
        private void SetPosition()
        {
            // The layout assumes this fixed 1024×600 size. The close button lands at Left
            // 1024-26-5 = 993 with Top 5, and the minimize button sits beside it at 993-26-2 =
            // 965.
            this.Size = new Size(1024, 600);
            this.btnClose.Size = new Size(26, 26);
            this.btnClose.Top = 5;
            this.btnClose.Left = this.Width - btnClose.Width - btnClose.Top;
            btnMinWindow.Size = btnClose.Size;
            btnMinWindow.Top = btnClose.Top;
            btnMinWindow.Left = btnClose.Left - btnClose.Width - 2;

            //在这里设置窗体背景图片
            try
            {
                this.Icon = CommonData.appIcon;
                string orignPic = Application.StartupPath + "\\zxrddata\\img\\9l0050.jpg";
                if(File.Exists(orignPic))
                {
                    this.BackgroundImage = (Image)new Bitmap(orignPic.Replace('\\', System.IO.Path.DirectorySeparatorChar));

                    // The background image is sampled at the close button's position so both
                    // caption buttons blend with it; a returned color of (1,2,3) leaves their
                    // designer colors unchanged.
                    Color btnColor = new Common.FileSystemOperation().GetPicPointColor(
                        orignPic, this.btnClose.Left, this.btnClose.Top);
                    if (btnColor != System.Drawing.Color.FromArgb(1, 2, 3))
                    {
                        this.btnClose.BackColor = btnColor;
                        this.btnMinWindow.BackColor = btnColor;
                    }
                }
                // Each optional picture is loaded only if its file exists, so a missing file
                // leaves the designer image in place.
                orignPic = Application.StartupPath + "\\zxrddata\\img\\weixinzxrd.jpg";
                if (File.Exists(orignPic)) this.picWeiXin.Image = (Image)new Bitmap(orignPic.Replace('\\', System.IO.Path.DirectorySeparatorChar));
                orignPic = Application.StartupPath + "\\zxrddata\\img\\updata.png";
                if (File.Exists(orignPic)) this.picUpdata.Image = (Image)new Bitmap(orignPic.Replace('\\', System.IO.Path.DirectorySeparatorChar));
            }
            catch (Exception er)
            {
                string tmppc = "111";
                if (CommonData.curPC != null) tmppc = CommonData.curPC.pcNumZcm;
                FileSystemOperation.WriteLog(ConfigFile.getErrLogFile(),
                    "1setpostion", er.Message,tmppc,CommonData.kmdm);
            }

            // Splitter positions are fractions of the current container size: 12.5% of
            // split1Outer's height, 95.2% of split2Main's height and 21.875% of split3Content's
            // width. For example, a width of 1024 gives 224.
            this.split1Outer.SplitterDistance = (int)(this.split1Outer.Height*0.125);
            this.split2Main.SplitterDistance = (int)(this.split2Main.Height*0.952);
            this.split3Content.SplitterDistance = (int)(this.split3Content.Width * 0.21875);
            //第一行信息栏
            this.lblSubject.Location = new Point(240, 20);
            lblSubject.Size = new Size(715, 60);
            this.lblarea.Location = new Point(20, 50);
            this.lblgrade.Location = new Point(100, 50);
            this.lblSchool.Location = new Point(20, 80);
            // Status-bar labels share Top 3, and the contact labels sit at 47%, 68% and 83% of the
            // form width; the int cast truncates, giving 481, 696 and 849 for a width of 1024.
            int tmp1Top = 3;
            this.lblIsReg.Location = new Point(15, tmp1Top);
            this.lblDataVer.Location = new Point(100, tmp1Top);
            this.lblPhone2.Location = new Point((int)(this.Width * 0.47), tmp1Top);
            this.lblQQ2.Location = new Point((int)(this.Width * 0.68), tmp1Top);
            this.lblWeiXin2.Location = new Point((int)(this.Width * 0.83), tmp1Top);

            //help
            this.split8HelpMore.SplitterDistance = (int)(split8HelpMore.Width * 0.45);

            //软件设置部分
            split4Left.SplitterDistance = (int)(split4Left.Height*0.4);
            // Settings panels are 715 wide and stacked top-down with a 12-pixel gap, each starting
            // at the previous panel's bottom. User path is at 0 (height 71), app at 83, font at
            // 184 and data at 261; the else panel is at 375, after a triple gap.
            int wi = 715; int he; int le1 = 0; int le2; int ma = 12;
            panSetUserPath.Size = new Size(wi, 71); panSetUserPath.Location = new Point(le1,0);
            panSetApp.Size = new Size(wi,89); panSetApp.Location = new Point(le1, panSetUserPath.Top+panSetUserPath.Height+ma);
            panSetFont.Size = new Size(wi, 65); panSetFont.Location = new Point(le1, panSetApp.Top + panSetApp.Height + ma);
            panSetData.Size = new Size(wi, 78); panSetData.Location = new Point(le1, panSetFont.Top + panSetFont.Height + ma);
            panSetElse.Size = new Size(wi,35); panSetElse.Location = new Point(le1, panSetData.Top + panSetData.Height + ma*3);
            // panSetData1 takes the same size and location as panSetData, so the two panels share
            // one slot.
            panSetData1.Size = panSetData.Size; panSetData1.Location = panSetData.Location;
            
            //back, name
            panSetJiaoSource.Size = new Size(442, 28); panSetJiaoSource.Location = new Point(3, 29);
            lblSetJT.Location = new Point(10, 55);
            // Action buttons are 135×30 in a right-hand column at x 575; most buttons below copy
            // btnSetConnStrTest's size, and several copy its position as well.
            wi = 135; he = 30; le2 = 575;
            btnSetConnStrTest.Size = new Size(wi, he); btnSetConnStrTest.Location = new Point(le2, 3);
            btnSetConnStrEnter.Size = btnSetConnStrTest.Size; btnSetConnStrEnter.Location = new Point(le2, 42);
            btnSetPathDefault.Size = new Size(100, he); btnSetPathDefault.Location = new Point(8, 30);
            btnSetPathDoc.Size = btnSetPathDefault.Size; btnSetPathDoc.Location = new Point(115, 30);
            btnSetPathSelf.Size = btnSetPathDefault.Size; btnSetPathSelf.Location = new Point(222, 30);
            btnSetPathVisual.Size = btnSetPathDefault.Size; btnSetPathVisual.Location = new Point(329, 30);
            btnSetPathEnter.Size = btnSetConnStrTest.Size; btnSetPathEnter.Location = new Point(le2, 30);
            //app,video
            txtSetAppPath.Size = new Size(552, 46); txtSetAppPath.Location = new Point(8, 35);
            btnSetAppTest.Size = btnSetConnStrTest.Size; btnSetAppTest.Location = btnSetConnStrTest.Location;
            btnSetAppPath.Size = btnSetConnStrTest.Size; btnSetAppPath.Location = btnSetConnStrEnter.Location;
            btnTestVideo.Size = btnSetConnStrTest.Size; btnTestVideo.Location = new Point(le2, 2);
            btnSetVideoPlayer.Size = btnSetConnStrTest.Size; btnSetVideoPlayer.Location = new Point(le2, 34);
            //else
            btnSetElse.Size = btnSetConnStrTest.Size; btnSetElse.Location = btnSetConnStrTest.Location;
            //data
            btnSetUp.Size = btnSetConnStrTest.Size; btnSetUp.Location = btnSetConnStrTest.Location;
            btnSetDel.Size = btnSetConnStrTest.Size; btnSetDel.Location = btnSetConnStrTest.Location;
            btnSetSub.Size = btnSetConnStrTest.Size; btnSetSub.Location = btnSetConnStrTest.Location;
            // The data buttons are lined up leftwards from btnSetElse with a 5-pixel gap: at x 575
            // and width 135 they land at 435, 295 and 155.
            int jg = 5;
            btnSetUp.Left = btnSetElse.Left-(btnSetElse.Width+jg);
            btnSetDel.Left = btnSetElse.Left-2*(btnSetElse.Width+jg);
            btnSetSub.Left = btnSetElse.Left-3*(btnSetElse.Width + jg);
            // The name row sits at the top of panSetData1. The text box's right edge is aligned
            // with txtSetVideoPlayer's right edge, and its label sits 6 pixels to its left.
            lblJiFang.Location = new Point(btnSetPathSelf.Left,panSetData1.Top);
            this.txtUserName.Location = new Point(txtSetVideoPlayer.Left + txtSetVideoPlayer.Width - this.txtUserName.Width, lblJiFang.Top+4);
            this.lblUnitName.Location = new Point(txtUserName.Left-6-lblUnitName.Width, lblJiFang.Top+8);
            this.btnSaveName.Location = new Point(this.btnSetConnStrTest.Left, lblJiFang.Top);
            this.btnSaveName.Size = this.btnSetConnStrTest.Size;
            // The preview button is placed over the data-version label and kept hidden.
            btnDataPreview.Location = lblDataVer.Location;
            btnDataPreview.Visible = false;

            //在线注册部分
            split6Reg.Height = 187; split6Reg.Width = 750;
            split6Reg.SplitterDistance = 375;
            lblRegPayInfo1.Location = new Point(10, 150);
            lblRegTaobao.Location = new Point(196, 150);

            lblRegKhh.Location = new Point(25, 18); lblRegSqm.Location = new Point(25, 52);
            txtRegKhh.Location = new Point(90, 18); txtRegSqm.Location = new Point(90, 50);
            txtRegKhh.Size = new Size(240, 22); txtRegSqm.Size = txtRegKhh.Size;
            txtRegKhh.ForeColor = System.Drawing.Color.FromArgb(225, 225, 225);
            lblHelpSqm.Location = new Point(94, 76);
            lblEndDay.Location = new Point(25, 106);
            //register button
            btnReg.Location = new Point(168, 129); btnReg.Size = new Size(115,34);            
            checkAgreement.Location = new Point(30, 137);
            lblAgreement.Location = new Point(48, 135);
            
            lblgrade.Font = new Font(this.Font.FontFamily, 12, FontStyle.Regular);
            lblarea.Font = lblgrade.Font;
            lblSchool.Font = new Font(this.Font.FontFamily, 14, FontStyle.Bold);

            lblSubject.Font = new Font(this.Font.FontFamily, 26, FontStyle.Bold);

            // The tab strip uses 11 pt, while each page's own font is reset to 9 pt, so page
            // contents stay at the smaller size.
            tabControl1.Font = new Font(this.Font.FontFamily, 11, FontStyle.Regular);
            for (int i = 0; i < this.tabControl1.TabPages.Count;i++ )
            {
                tabControl1.TabPages[i].Font = new Font(this.Font.FontFamily, 9, FontStyle.Regular); 
            }
            // Fixed help text for the exam tab, covering full real-exam mode, random exams and
            // assembled papers.
            StringBuilder tmps = new StringBuilder();
            tmps.Append("1.选中“全真考场模式”时，考生答题过程中，不准看答案，交卷后不能重做。");
            tmps.Append("\r\n");
            tmps.Append("2.不选“全真考场模式”时，答题过程中可以看答案。");
            tmps.Append("\r\n"); 
            tmps.Append("3.“随机考试”指的是系统随机抽取题目。");
            tmps.Append("\r\n"); 
            tmps.Append("4.“组卷考试”,学校机房版是作答教师抽取的题目，家庭版由系统随机抽题。");
            this.richTextExam.Text = tmps.ToString();
            // Fixed help text for the saved-hard-questions tab: entries are added only by hand,
            // and question numbers can be included in file names.
            tmps = new StringBuilder();
            tmps.Append("1.难题收藏不会自动收录题目，需要您手动在单元练习或模拟考场中自行收藏。");
            tmps.Append("\r\n");
            tmps.Append("2.这里难题的含义是您认为比较难或者不好掌握的题，与您实际答题对错无关。");
            tmps.Append("\r\n");
            tmps.Append("3.如果同时做多道操作题时，可以在“软件设置”中勾选“含题号”，以免同文件夹出现多个题目素材重名而影响操作。");
            richTextSign.Text = tmps.ToString();
            richTextHome.Rtf = new ZalneVik.BLL.Display().txtIniToRtf(this.getMainHome(), "18","288");

            // The exam help box is stretched to the bottom of its panel with a 10-pixel margin;
            // this relies on the splitter distances set above.
            this.richTextExam.Height = this.splitConMoni.Panel1.Height - this.richTextExam.Top - 10;

            // AlignmentCenter places the unit detail grid in its panel with mode "A" and the QR
            // picture with mode "H"; the picture is then moved 15 pixels left.
            Common.FrmUIDesign.AlignmentCenter(this.dGridUnitDetail, this.splitUnit.Panel1, "A");
            Common.FrmUIDesign.AlignmentCenter(this.picWeiXin, this.split4Left.Panel2, "H");
            this.picWeiXin.Left = this.picWeiXin.Left - 15;

			//提示语
            this.toolTip1.SetToolTip(this.picWeiXin,"微信扫码，联系人工客服");
            this.toolTip1.SetToolTip(this.lblURL1, "进入官方网站，最新资讯，最新软件");
            this.toolTip1.SetToolTip(this.lblWorkTime, "节假日无休");
            this.toolTip1.SetToolTip(this.lblIsReg, "双击此处可以进入安装文件夹");
            this.toolTip1.SetToolTip(this.lblDataVer, "双击此处可以在线升级");
            this.toolTip1.SetToolTip(this.lblPhone2, "告诉您如何用微信或者QQ联系客服");
            this.toolTip1.SetToolTip(this.lblQQ2, "点击用QQ咨询客服。不加好友，可以直接联系");
            this.toolTip1.SetToolTip(this.lblWeiXin2, "点击可以学习如何使用微信联系真人客服");
            this.toolTip1.SetToolTip(lblSetIP, "双击可以重新下载基本信息文件！");
            this.toolTip1.SetToolTip(txtSetIP, "双击可以重新下载基本信息文件！");
            // The backup folder is built from the SystemDrive environment variable, so a drive of
            // C: gives C:\ksdata\. The checkbox tooltip names its report and answer-backup
            // subfolders.
            string bakPath = Environment.GetEnvironmentVariable("SystemDrive") + "\\ksdata\\";
            toolTip1.SetToolTip(this.checkBakAns, "评分报告保存在考生电脑“" + bakPath + "评分报告”文件夹下\r\n答题文件（仅操作题）保存在“" + bakPath + "答题备份”文件夹下");
        }
    }
}
