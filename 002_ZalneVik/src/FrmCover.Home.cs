/*
 * Drives the home screen of the main form. StartLoadData records the version and the executable's
 * hash, loads teacher-linked subject data, and starts background threads that fetch or verify
 * registration before calling FirstLoadData0. FirstLoadData0, SetHomeDataInfo and loadJiaoKmData
 * each keep a counter field, so repeated calls from mouse-move and tab events stop after a few
 * runs. Most state lives in static CommonData fields (current PC, subject, connection results,
 * cached lists), which these methods read and replace. Tab selection routes to per-page loaders,
 * and errors in the main loaders go to an error log tagged with the PC's registration number.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Threading;
using System.Drawing;
using ZalneVik.BLL;
using ZalneVik.Models;
using System.Diagnostics;
using ZalneVik.BLL.TDAL;
using System.IO;
using Common;
using System.Drawing.Drawing2D;
using Application = System.Windows.Forms.Application;
using Image = System.Drawing.Image;
namespace ZalneVik
{
    /// <summary>
    /// 首页
    /// </summary>
    /// 
    public partial class FrmCover : Form
    {
        /// <summary>
        /// Startup sequence: the initialization set runs before anything is logged or read, and the
        /// registration threads are started before FirstLoadData0, so they run alongside it rather
        /// than before it.
        /// </summary>
        private void StartLoadData()
        {
            try
            {
                CommonData.frmProductVersion = Application.ProductVersion;

                new InitializationManager().AllInitSet();

                FileSystemOperation.WriteLog(logFile, "StartLoadData", "0", "", "");


                string exeFile = Process.GetCurrentProcess().MainModule.FileName;//可执行程序文件名包含全路径
                // The MD5 of the running executable's own file is kept in CommonData and is the
                // source of pcTest below.
                CommonData.frmProductExeCode = FileSystemOperation.GetMD5FromFile(exeFile);

                CommonData.frmProductGallaroStr = new ConfigFile().getFileVer("exe");

                loadJiaoKmData(); //用户联教数据

                // pcTest is the last four characters of whatever GetSimpleNum returns for the
                // hash.
                CommonData.curPC.pcTest = StringOper.GetRightStr(StringOper.GetSimpleNum(CommonData.frmProductExeCode), 4);

                // The threads are started and never joined, so StartLoadData continues at once.
                // Whatever they change in CommonData can happen while FirstLoadData0 is running.
                if (CommonData.curPC.pcIsReg <= 0)
                {
                    //自动获取注册码                    
                    Thread tdGetFz = new Thread(new ThreadStart(getFreezcmFromWeb));
                    tdGetFz.Start();
                }
                else if (CommonData.appComClass == 0)
                {
                    //验证注册码                    
                    Thread tdVerGallaro = new Thread(new ThreadStart(getVerGallaroStr));
                    tdVerGallaro.Start();
                }
                FileSystemOperation.WriteLog(logFile, "StartLoadData", "1", "", "");
                // FirstLoadData0 runs here on the calling thread, after the threads have started.
                FirstLoadData0();
            }
            catch (Exception err)
            {
                string snoo = "111";
                if (CommonData.curPC != null) snoo = CommonData.curPC.pcNumZcm;
                FileSystemOperation.WriteLog(ConfigFile.getErrLogFile(), "StartLoadData", err.Message, snoo, CommonData.kmdm);
            }
        }
        /// <summary>
        /// Runs at most five times while loadjDataTimes starts at 0, because the counter is raised
        /// before any work. A run that finishes its try block sets the counter to 5 so later calls
        /// return at once. A run that throws leaves the counter as it is, so it can be retried
        /// until the cap.
        /// </summary>
        private void loadJiaoKmData()
        {
            if (loadjDataTimes > 4) return;
            loadjDataTimes++;

            // For classes 0 and 3 only special files are copied. The early return skips the
            // counter reset at the end, so each call still uses up one of the five attempts.
            if (CommonData.appComClass == 0 || CommonData.appComClass == 3)
            {
                new InitializationManager().copySpecialFileList();

                string faceFile = ConfigFile.getCtrlFaceXmlFile();
                return;
            }
            try
            {
                // Success is tested by the "success" substring. The order is: cached connection
                // result, a fresh connection check, cached web result, then a fresh web check. The
                // last value reached is used.
                string backResult = CommonData.conBackResult;
                FileSystemOperation.WriteLog(logFile, "loadJiaoKmData", backResult, "", "");
                if (backResult.IndexOf("success") < 0)
                {
                    backResult = DataRemoteLink.GetConSuccess(CommonData.conStringJiaoData, 0);
                }
                if (backResult.IndexOf("success") < 0)
                {
                    string webRes = CommonData.webBackResult;
                    if (webRes.IndexOf("success") < 0)
                    {
                        webRes = DataRemoteLink.GetWebSuccess(CommonData.conStringJiaoData, 0);
                    }
                    backResult = webRes;
                }

                string sch = "";
                // Tests the cached conBackResult rather than the local backResult. A connection
                // that only succeeded in the fresh call above still reads the school name from the
                // web text file.
                if (CommonData.conBackResult.IndexOf("success") >= 0)
                {
                    sch = SysParaManager.GetJiaoSysValue("school");
                }
                else
                {
                    string urishcool = CommonData.fileWebUrl + "school.txt";
                    sch = FileSystemOperation.GetTxtFromUri(urishcool, "GB2312"); ;
                }
                // Names of three characters or fewer, such as an empty result from a failed fetch,
                // leave the label and the saved school file untouched.
                if (sch.Length > 3)
                {
                    lblSchool.Text = sch; //学校
                    FileSystemOperation.WriteFile(new StartData().getSerSchoolFile(), sch, "GB2312");
                }
                // Subject data is downloaded and special files are copied only when one of the
                // connection paths reported success.
                if (backResult.IndexOf("success") >= 0)
                {
                    CommonData.tmpString = "";
                    new InitializationManager().downLoadKmFmInfo();
                    FileSystemOperation.WriteLog(logFile, "loadJiaoKmData", "downLoadKmFmInfo", "", "");
                    new InitializationManager().copySpecialFileList();
                }
                FileSystemOperation.WriteLog(logFile, "loadJiaoKmData", loadjDataTimes.ToString(), "", "");
                // Marks loading as finished so tab changes that call this again return
                // immediately.
                loadjDataTimes = 5;
            }
            catch (Exception err)
            {
                string snoo = "111";
                if (CommonData.curPC != null) snoo = CommonData.curPC.pcNumZcm;
                FileSystemOperation.WriteLog(ConfigFile.getErrLogFile(), "loadJiaoKmData", err.Message, snoo, CommonData.kmdm);
            }
        }
        private void richTextHome_Click(object sender, EventArgs e)
        {
            FirstLoadData0();
        }
        private void lblIsReg_Click(object sender, EventArgs e)
        {
            // The click only acts while the label shows its click prompt. It reloads home data and
            // then the registration state.
            if (lblIsReg.Text == "请点击")
            {
                FirstLoadData0();
                SetRegDataInfo();
            }
        }
        /// <summary>
        /// These mouse-move handlers all call SetHomeDataInfo. The calls are cheap once its counter
        /// passes 5, because it then returns at the first check.
        /// </summary>
        private void richTextHome_MouseMove(object sender, MouseEventArgs e)
        {
            SetHomeDataInfo();
        }

        private void tabPageIntroduction_MouseMove(object sender, MouseEventArgs e)
        {
            SetHomeDataInfo();
        }

        private void split4Left_Panel1_MouseMove(object sender, MouseEventArgs e)
        {
            SetHomeDataInfo();
        }

        private void split4Left_Panel2_MouseMove(object sender, MouseEventArgs e)
        {
            SetHomeDataInfo();
        }

        private void tabControl1_MouseMove(object sender, MouseEventArgs e)
        {
            SetHomeDataInfo();
        }
        /// <summary>
        /// The counter is raised before the check, so calls 1 to 3 do work and the fourth returns.
        /// Success sets the counter to 5 to block further runs. The no-server path resets it to 0
        /// so the user can retry after changing settings.
        /// </summary>
        private void FirstLoadData0()
        {
            try
            {
                FirstLoadTimes++;
                if (FirstLoadTimes > 3) return;
                if (CommonData.appComClass == 1 || CommonData.appComClass == 3)
                {//机房版学生要判断是否找到教师
                    // Both cached results are joined so one IndexOf covers them. Fresh checks run
                    // only when neither cached result contains "success".
                    string backResult = CommonData.conBackResult + CommonData.webBackResult;
                    if (backResult.IndexOf("success") < 0)
                    {
                        backResult = DataRemoteLink.GetConSuccess(CommonData.conStringJiaoData, 0);
                        if (backResult.IndexOf("success") < 0)
                        {
                            backResult = DataRemoteLink.GetWebSuccess(CommonData.conStringJiaoData, 0);
                        }
                    }
                    // When no server is found, the user is taken to the settings tab with the
                    // service option on, and TestHaveSer runs immediately.
                    if (backResult.IndexOf("success") < 0)
                    {
                        string tMsg = "请设置服务器位置";
                        string tMsgInfo = "没找到服务器，请重新设置一下教师机IP地址！" + backResult;
                        MessageBox.Show(tMsgInfo, tMsg, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        tabControl1.SelectedTab = tabPageSet;
                        checkHaveService.Checked = true;
                        TestHaveSer();
                        FirstLoadTimes = 0;
                        return;
                    }
                }
                // Home labels are filled first. Classes 1 and 3 then save the PC record before the
                // registration label is worked out from it.
                SetHomeDataInfo();
                if (CommonData.appComClass == 1 || CommonData.appComClass == 3)
                {
                    SysCurPCManager.SaveSysPC(CommonData.curPC);
                }
                SetRegDataInfo();
                FirstLoadTimes = 5;
                // Registered PCs (pcIsReg of 2 or more) run the relation thread, and all others
                // fetch a code from the web. StartLoadData also starts getFreezcmFromWeb when
                // pcIsReg is 0 or less, so both threads can run at the same time.
                if (CommonData.curPC.pcIsReg >= 2)
                {
                    Thread tdRelation = new Thread(new ThreadStart(relationKhhOrderNo));
                    tdRelation.Start();
                }
                else
                {
                    Thread tdGetFz = new Thread(new ThreadStart(getFreezcmFromWeb));
                    tdGetFz.Start();
                }
            }
            catch (Exception err)
            {
                string snoo = "111";
                if (CommonData.curPC != null) snoo = CommonData.curPC.pcNumZcm;
                FileSystemOperation.WriteLog(ConfigFile.getErrLogFile(), "FirstLoadData0", err.Message, snoo, CommonData.kmdm);
            }
        }
        private void SetHomeDataInfo()
        {
            // Until frmTimer1 reaches 1, the counter is held at 1 and nothing is drawn. Once the
            // timer allows, the counter rises only at the end of a full run. Starting from 1, runs
            // at values 1 to 5 go through, and the sixth call returns.
            if (frmTimer1 < 1)
            {
                homeDataInfoTimes = 1;
                return;
            }
            if (homeDataInfoTimes > 5) return;
            // Nothing is shown without a "km" parameter and a loaded subject with a name, because
            // the labels below depend on them.
            if (SysParaManager.GetSysValue("km").Length < 1 ||
                CommonData.curSubject == null || CommonData.curSubject.subject.Length < 1)
                return;
            lblDataVer.Text = "题库版本：" + CommonData.curSubject.verQues + "(" + CommonData.kmdm.ToUpper() + ")";
            if (CommonData.curSubject.subject.Length > 0) lblSubject.Text = CommonData.curSubject.subject;

            // The update icon is placed just right of the version label, whose width changes with
            // the text. Its Top is aligned further down.
            picUpdata.Left = lblDataVer.Left + lblDataVer.Width;
            try
            {
                string tmps = CommonData.curSubject.grade;
                if (tmps != "") lblgrade.Text = tmps;
                tmps = CommonData.curSubject.area;
                if (tmps != "") lblarea.Text = tmps;
                // Class 1 replaces the subject's area with the teacher machine's area whenever
                // that value is not empty.
                if (CommonData.appComClass == 1)
                {
                    string jiaoArea = SysParaManager.GetJiaoSysValue("area");
                    if (jiaoArea != "") lblarea.Text = jiaoArea;
                }
                tmps = SysParaManager.GetSysValue("sURL1T");
                if (tmps != "") lblURL1.Text = "官方网站：" + tmps;
                // The visible text and the URL come from two parameters. The URL is kept in Tag
                // for the label's click handler.
                lblURL1.Tag = SysParaManager.GetSysValue("sURL1");
                picUpdata.Top = lblDataVer.Top;
                tmps = SysParaManager.GetSysValue("Phone2");
                if (tmps != "") lblPhone2.Text = "电话：" + tmps + "(点开看)";
                tmps = SysParaManager.GetSysValue("sQQ2T");
                if (tmps != "") lblQQ2.Text = "客服QQ：" + tmps;
                tmps = SysParaManager.GetSysValue("sQQ2");
                if (tmps != "") lblQQ2.Tag = tmps;
                tmps = SysParaManager.GetSysValue("sWeiXin2T");
                if (tmps != "") lblWeiXin2.Text = "客服微信：" + tmps;
                tmps = SysParaManager.GetSysValue("Phone1");
                if (tmps != "") lblPhone1.Text = "电话：" + tmps + "(点开看)";
                // A fixed disclaimer is always appended to the home text, whether it comes from
                // the subject or from getMainHome's default.
                richTextHome.Rtf = new Display().txtIniToRtf(getMainHome() + "◎本软件答案仅供参考。操作题解答一般有多种方法，本软件中的视频和文字解析只是其中一种。", "18", "288");
                lblNotice.Text = CommonData.curSubject.notice;
                lblNotice.Tag = SysParaManager.GetSysValue("noticeUrl");
                // A "wxpss" value of "0" hides the payment panel. Any other value loads the pay
                // image and shows the panel.
                if (SysParaManager.GetSysValue("wxpss") == "0")
                {//用了微信支付方式就不再显示此内容
                    split6Reg.Panel2.Visible = false;
                }
                else
                {
                    loadPayEwm();//显示完整的图片是异步加载
                    split6Reg.Panel2.Visible = true;
                }
                tmps = CommonData.curSubject.sQQQun;
                if (tmps != "")
                {
                    // A fixed password note is appended unless the group text already contains the
                    // word for password. Tag keeps the separate value from sQQQunValue.
                    if (tmps.IndexOf("密码") < 0)
                    {
                        tmps = tmps + " (密码:gallaro)";
                    }
                    lblQQQun.Text = "QQ群：" + tmps;
                    lblQQQun.Tag = CommonData.curSubject.sQQQunValue;
                }
                string weixinStr = CommonData.curSubject.sWeiXin1Qdr;

                // A QR code 120 pixels in size is built from the subject string. It is centred
                // horizontally in the panel and then moved 10 pixels left.
                picWeiXin.Image = new FrmUIDesign().intQrCode(weixinStr, 120);
                FrmUIDesign.AlignmentCenter(picWeiXin, split4Left.Panel2, "H");
                picWeiXin.Left = picWeiXin.Left - 10;


                new SysRegInfo().WriteOrderNo();
                // curUser is replaced on every successful run with the record for this fixed
                // number, and its name is shown in txtUserName.
                CommonData.curUser = new SysUserManager().GetUserByNo("863170666");
                txtUserName.Text = CommonData.curUser.userName;
                homeDataInfoTimes++;
                FileSystemOperation.WriteLog(logFile, "SetHomeDataInfo", homeDataInfoTimes.ToString(), "", "");
            }
            catch (Exception e)
            {
                string snoo = "111";
                if (CommonData.curPC != null) snoo = CommonData.curPC.pcNumZcm;
                // This error goes to err_log.txt beside the executable, not to the file from
                // ConfigFile.getErrLogFile that the other loaders use.
                FileSystemOperation.WriteLog(Application.StartupPath + "\\err_log.txt", "1homedata", e.Message, snoo, CommonData.kmdm);
            }
        }

        /// <summary>
        /// The subject's own home text is used only when it is longer than 10 characters. Otherwise
        /// a default description containing comBrand is built.
        /// </summary>
        private string getMainHome()
        {
            string str = "";
            if (CommonData.curSubject != null)
            {
                str = CommonData.curSubject.mainhome;
                if (str != null && str.Length > 10) return str;
            }
            str = CommonData.comBrand + "考试练习系统说明◎练习系统分为单元练习和模拟考场，单元练习按类别练习，模拟考场仿照真实考试环境随机组卷。◎◎软件环境：◎◇Windows7/8/10/11(64位或32位均可)操作系统。◎◇操作题目中要求的应用软件。◎硬件环境：◎CPU双核2GHz以上，32位/64位处理器，内存不小于4G，硬盘可用空间不小于10G，液晶显示器。◎◎考试所需要的软件环境并不是" + CommonData.comBrand + "考试练习系统的一部分，为了练习考试题目，您需要自己安装所需要的应用软件。为了方便您使用，我们在资源下载模块推荐了相关软件的下载地址。";
            return str;
        }


        /// <summary>
        /// Only acts for unregistered PCs. The subject and PC records are reloaded before the label
        /// shows the connecting state and TestLianJiao runs.
        /// </summary>
        private void SetRegFromSerInfo()
        {
            string cLeft = "未连接";
            if (CommonData.curPC.pcIsReg <= 0)
            {
                CommonData.curSubject = new SysSubjectManager().GetSysSubjectInfo();
                CommonData.curPC = new SysCurPCManager().GetPCInfo();
                cLeft = "连接中_0";

                lblIsReg.Text = cLeft;
                TestLianJiao();
            }
        }
        private void SetRegDataInfo()
        {
            // Classes 1 and 3 below full registration go through the server path. Everything else
            // takes the local path below.
            if ((CommonData.appComClass == 1 || CommonData.appComClass == 3) && CommonData.curPC.pcIsReg < 2)
            {
                SetRegFromSerInfo();
            }
            else
            {
                showKhhSqm();
                // Unregistered PCs get their subject and PC records reloaded. The checks below
                // then read the reloaded curPC, so if pcIsReg is still 0 or less, the label stays
                // on the unregistered text.
                if (CommonData.curPC.pcIsReg <= 0)
                {
                    lblIsReg.Text = "未注册";
                    CommonData.curSubject = new SysSubjectManager().GetSysSubjectInfo();
                    CommonData.curPC = new SysCurPCManager().GetPCInfo();
                }
                if (CommonData.curPC.pcIsReg >= 2)
                {
                    lblIsReg.Text = "已注册";
                }
                else if (CommonData.curPC.pcIsReg == 1)
                {
                    // A pcIsReg of exactly 1 means pending. RegOnline(-1) is run on each pass to
                    // verify it.
                    lblIsReg.Text = "待验证";
                    RegOnline(-1);//验证
                }
            }
        }
        /// <summary>
        /// Each tab change reruns the counter-guarded loaders and reloads the question class list
        /// before the page-specific work.
        /// </summary>
        private void tabControl1_SelectedIndexChanged(object sender, EventArgs e)
        {
            FirstLoadData0();
            SetHomeDataInfo();
            CommonData.AllQClassList = new QuesClassManager().GetQClassList();
            loadJiaoKmData();

            RefreshLink();

            // While the subject label still contains "loading", no page is opened. The user is
            // sent back to the introduction tab and the label gets a generic brand title.
            if (lblSubject.Text.IndexOf("loading") >= 0)
            {
                tabControl1.SelectedTab = tabPageIntroduction;
                lblSubject.Text = CommonData.comBrand + "考试练习系统";
            }
            else
            {
                if (CommonData.curSubject.subject.Length > 0) lblSubject.Text = CommonData.curSubject.subject;
                // System colours are loaded lazily, on the first tab change that reaches this
                // branch.
                if (CommonData.emSysColor == null) new ExamPub().getSysColor();
                if (tabControl1.SelectedTab.Name == tabPageExam.Name)
                {
                    // Both user paths are logged before delUserPath runs, so the values from
                    // before the deletion are kept.
                    FileSystemOperation.WriteLog(@"C:\ksdata\upath.txt", "dpath:" + CommonData.userDefaultPath, "upath:" + CommonData.userTruePath, "", "");
                    new InitializationManager().delUserPath();
                    FileSystemOperation.WriteLog(logFile, "tabPageExam", "select0", "", "");
                    SetExamList();
                    FileSystemOperation.WriteLog(logFile, "tabPageExam", "select2", "", "");
                }
                else if (tabControl1.SelectedTab.Name == tabPageSign.Name)
                {
                    SetSignList();
                }
                else if (tabControl1.SelectedTab.Name == tabPageUnit.Name)
                {
                    new InitializationManager().delUserPath();
                    progInitUnit.Visible = false;
                    SetUnitList();
                }
                else if (tabControl1.SelectedTab.Name == tabPageDown.Name)
                {
                    ShowSetandRegInfo();
                    FileSystemOperation.WriteLog(logFile, "tabPageHelp", "select1", "", "");
                    CheckAllAppSetup();
                }
                else if (tabControl1.SelectedTab.Name == tabPageSet.Name)
                {
                    ShowSetandRegInfo();
                }
                else if (tabControl1.SelectedTab.Name == tabPageReg.Name)
                {
                    // On the registration tab, an unregistered PC starts another code-fetch thread
                    // each time the tab is selected.
                    if (CommonData.curPC.pcIsReg <= 0)
                    {//考场信息未下载
                        int nowNo = SysRegInfo.CheckKmid();
                        Thread tdGetFz = new Thread(new ThreadStart(getFreezcmFromWeb));
                        tdGetFz.Start();
                    }
                    ShowSetandRegInfo();
                    showKhhSqm();
                    loadPayEwm();
                }
            }
        }

        /// <summary>
        /// The flag is set only at the end of the try block. A run that throws leaves it false, so
        /// the whole page is filled again on the next call.
        /// </summary>
        private void ShowSetandRegInfo()
        {
            if (isSetandRegInfo) return;//已经加载了

            try
            {
                FileSystemOperation.WriteLog(logFile, "GetSetRegInfo", "0-0", "", "");
                string softMsg = CommonData.comBrand + "考试练习系统所需要的软件环境并不是本系统的一部分。您需要自己额外安装。◎我们不负责为您安装下列软件。但为了练习考试题目，我们为您推荐了这些软件的下载地址。您也可以在其它途径免费下载或购买相关软件。◎建议您关闭杀毒软件以免安装时拦截。其它资源（如字体等）下载地址： " + new WebDown().getDownSoftUrl();
                richTextHelp.Rtf = new Display().txtIniToRtf(softMsg, "18", "288");
                richTextHelp.DetectUrls = false;
                FileSystemOperation.WriteLog(logFile, "GetSetRegInfo", "0-1", "", "");
                loadSoftSetPath();
                FileSystemOperation.WriteLog(logFile, "GetSetRegInfo", "0-2", "", "");
                // Class 1 shows the saved server IP and a fixed note in the code box instead of a
                // registration code.
                if (CommonData.appComClass == 1)
                {//机房版
                    checkHaveService.Checked = true;
                    txtSetIP.Text = new StartData().getSerIPString();
                    txtRegSqm.Text = "机房版学生端不用注册";
                }
                else
                {
                    checkHaveService.Checked = false;
                }
                // Manual registration controls are enabled only when the service option is off.
                txtRegKhh.Enabled = !checkHaveService.Checked;
                txtRegSqm.Enabled = !checkHaveService.Checked;
                btnReg.Enabled = !checkHaveService.Checked;
                lblSetJT.Visible = !checkHaveService.Checked;

                lblSetSelfIP.Text = "本机IP：" + CommonData.curPC.pcIP;
                TestHaveSer();
                lblSetUserPath.Text = "当前考生文件夹：" + CommonData.userSetPath;
                txtSetNewUserPath.Text = CommonData.userSetPath;
                FileSystemOperation.WriteLog(logFile, "GetSetRegInfo", "loadAppPath2", "", "");
                loadAppPath();
                FileSystemOperation.WriteLog(logFile, "GetSetRegInfo", "loadAppPath3", "", "");
                string tVar;
                // For the flags read here, only "1" checks the box. Any other value unchecks it.
                tVar = SysParaManager.GetSysValue("rndpath");
                if (tVar == "1")
                {
                    chckRndPath.Checked = true;
                }
                else
                {
                    chckRndPath.Checked = false;
                }
                tVar = SysParaManager.GetSysValue("qnopath");
                if (tVar == "1")
                {
                    chckContainNo.Checked = true;
                }
                else
                {
                    chckContainNo.Checked = false;
                }
                tVar = SysParaManager.GetSysValue("exammaxfrm");
                // "-1" hides the option entirely. Otherwise "1" checks it and anything else
                // unchecks it.
                if (tVar == "-1")
                {
                    checkMax.Visible = false;
                }
                else
                {
                    checkMax.Visible = true;
                    if (tVar == "1")
                    {
                        checkMax.Checked = true;
                    }
                    else
                    {
                        checkMax.Checked = false;
                    }
                }
                tVar = SysParaManager.GetSysValue("operbigfrm");
                if (tVar == "-1")
                {
                    checkBig.Visible = false;
                }
                else
                {
                    checkBig.Visible = true;
                    if (tVar == "1")
                    {
                        checkBig.Checked = true;
                    }
                    else
                    {
                        checkBig.Checked = false;
                    }
                }
                tVar = SysParaManager.GetSysValue("bakans");
                if (tVar == "1")
                {
                    checkBakAns.Checked = true;
                }
                else
                {
                    checkBakAns.Checked = false;
                }
                string examStFile = new StartData().getExamStyleFile();
                tVar = FileSystemOperation.ReadSingleFile(examStFile, "GB2312");
                chckExamStyle.Enabled = true;
                // The file value "1" or "YESREAL" checks real-exam style. qiangzhiExam, which runs
                // next, can then force it on for class 1.
                if (tVar == "1" || tVar == "YESREAL")
                {
                    chckExamStyle.Checked = true;
                }
                else
                {
                    chckExamStyle.Checked = false;
                }
                qiangzhiExam();
                // The clamped font size is stored in CommonData before it is assigned to
                // numFontSize, so the control always gets a value from 9 to 16.
                CommonData.sysFontSize = getExamFontSize();
                numFontSize.Value = CommonData.sysFontSize;
                CommonData.sysFontName = getExamFontName();
                string ShowPingFile = new StartData().getShowPingFile();
                string chckShow = FileSystemOperation.ReadSingleFile(ShowPingFile, "GB2312");
                if (chckShow == "1")
                {
                    checkPing.Checked = true;
                }
                else
                {
                    checkPing.Checked = false;
                }
                getPlayerPath();
                string AutoUpFile = new StartData().getAutoUp();
                string AutoUpStr = FileSystemOperation.ReadSingleFile(AutoUpFile, "GB2312");
                // Only a file containing exactly "0" turns auto-update off. An empty or missing
                // value leaves it on.
                if (AutoUpStr == "0")
                {
                    chckAutoUp.Checked = false;
                }
                else
                {
                    chckAutoUp.Checked = true;
                }
                richTextReg.Rtf = new Display().txtIniToRtf(getRegTxt(), "18", "288");

                // showpara is searched for substrings, so several hide flags can be combined in
                // one value.
                string showpara = SysParaManager.GetSysValue("showpara");
                if (showpara.IndexOf("nosuiji") >= 0)
                {
                    btnSelfSuiJi.Visible = false;
                }
                if (showpara.IndexOf("nomokuai") >= 0)
                {
                    btnSetSub.Visible = false;
                }
                if (showpara.IndexOf("nojiao") >= 0 || CommonData.appComClass == 0 || CommonData.appComClass == 3)
                {
                    btnSelfJiaoShi.Visible = false;
                }
                if (showpara.IndexOf("nounit") >= 0)
                {
                    // A TabPage stays in the tab strip when only Visible is false. Clearing Parent
                    // removes it from tabControl1.
                    tabPageUnit.Visible = false;
                    tabPageUnit.Parent = null;
                }

                showKhhSqm();
                loadPayEwm();

                isSetandRegInfo = true;
            }
            catch (Exception err)
            {
                string snoo = "111";
                if (CommonData.curPC != null) snoo = CommonData.curPC.pcNumZcm;
                FileSystemOperation.WriteLog(ConfigFile.getErrLogFile(), "GetSetRegInfo", err.Message, snoo, CommonData.kmdm);
            }
        }


        /// <summary>
        /// A stored path that exists is used as is. A stored "0" stops the search without a
        /// default. Otherwise the standard media player is tried under Program Files, then under
        /// Program Files (x86), and the first one found is saved back to the file.
        /// </summary>
        private void getPlayerPath()
        {
            string playerFile = new StartData().getPlayerFile();
            string playerStr = FileSystemOperation.ReadSingleFile(playerFile, "GB2312");
            if (File.Exists(playerStr))
            {
                txtSetVideoPlayer.Text = playerStr;
                return;
            }
            if (playerStr == "0")
            {
                return;
            }
            string tmpFile = System.Environment.GetFolderPath(System.Environment.SpecialFolder.ProgramFiles) + "\\Windows Media Player\\wmplayer.exe";
            if (File.Exists(tmpFile))
            {
                txtSetVideoPlayer.Text = tmpFile;
                FileSystemOperation.WriteFile(playerFile, tmpFile, "GB2312");
            }
            else
            {
                tmpFile = tmpFile.Replace("Program Files\\", "Program Files (x86)\\");  //64位时的路径
                if (File.Exists(tmpFile))
                {
                    txtSetVideoPlayer.Text = tmpFile;
                    FileSystemOperation.WriteFile(playerFile, tmpFile, "GB2312");
                }
            }
        }
        /// <summary>
        /// The colour is reset to dark blue on every call. For class 1, the teacher value "YESREAL"
        /// checks the box and turns it red. This method never unchecks the box.
        /// </summary>
        private void qiangzhiExam()
        {
            chckExamStyle.ForeColor = Color.DarkBlue;
            if (CommonData.appComClass == 1)
            {
                string Value = SysParaManager.GetJiaoSysValue("examstyle");
                if (Value == "YESREAL")
                {
                    //强制打开真实考试
                    chckExamStyle.Checked = true;
                    chckExamStyle.ForeColor = Color.Red;
                }
            }
        }
        /// <summary>
        /// Returns true only for class 1 when the teacher's "examansjiao" value is exactly
        /// "YESREAL".
        /// </summary>
        private bool qiangzhiJiaoEx()
        {
            bool reb = false;
            if (CommonData.appComClass == 1)
            {//机房版强行
                string Value = SysParaManager.GetJiaoSysValue("examansjiao");
                if (Value == "YESREAL")
                {
                    reb = true;
                }
            }
            return reb;
        }
        /// <summary>
        /// Values outside 9 to 16 fall back to 10. For example, a stored 20 returns 10, while 12 is
        /// kept.
        /// </summary>
        public static int getExamFontSize()
        {
            string FontFile = new StartData().getExamFontFile();
            string sValue = FileSystemOperation.ReadSingleFile(FontFile, "GB2312");
            int sfontsize = StringOper.ObjectToInt(sValue);
            if (sfontsize > 16 || sfontsize < 9) sfontsize = 10;
            return sfontsize;
        }
        public static string getExamFontName()
        {
            string FontFile = new StartData().getExamFontNFile();
            string sValue = FileSystemOperation.ReadSingleFile(FontFile, "GB2312");
            // Font names shorter than three characters, including an empty file, fall back to
            // "SimSun".
            if (sValue.Length < 3) sValue = "SimSun";
            return sValue;
        }
        private string getRegTxt()
        {
            string getreg = SysParaManager.GetSysValue("reg");
            // A "reg" parameter longer than five characters replaces the built-in registration
            // text.
            if (getreg.Length > 5) return getreg;
            getreg = "1、本系统需注册后才可以完全使用，无论您的电脑是否联网，一个授权码只能注册一台电脑。◎2、所有单元练习一和模拟考场一不注册也可以使用。◎3、注册成功后，[red]请妥善保存授权码[/red]，这是您享有售后服务的唯一凭据，其它任何物质或媒介都不能作为购买依据。[red]丢失不能查询，需要重新购买。[/red]◎4、本软件产品注册后，不能更换电脑及主机内硬件。到期时间以服务器为准。◎5、建议至少在线注册一次。第3条很重要，很重要，很重要。";
            return getreg;
        }
        /// <summary>
        /// The first call clears the cached exam list so it is read again. After that, the list and
        /// grid are rebuilt only when the cache is null.
        /// </summary>
        private void SetExamList()
        {
            if (!isLoadExam)
            {//刚加载时，总清新一次,解决清新考场名为乱码问题。
                isLoadExam = true;
                CommonData.AllExamList = null;
            }
            if (CommonData.AllExamList == null)
            {
                CommonData.AllExamList = new ExaminationManager().GetExamList();
                SetExamList0();
            }
        }
        private void SetExamList0()
        {
            dGridExamList.Visible = true;
            if (CommonData.AllExamList == null) CommonData.AllExamList = new List<Examination>();
            dGridExamList.DataSource = CommonData.AllExamList;
            // Every bound column is hidden first, so only the five named columns below show. Their
            // fill weights are 27, 28, 13, 13 and 12, and the button column adds 16.
            for (int i = 0; i < dGridExamList.ColumnCount; i++)
            {
                dGridExamList.Columns[i].Visible = false;
            }
            dGridExamList.Columns["eName"].Visible = true; dGridExamList.Columns["eName"].FillWeight = 27; dGridExamList.Columns["eName"].HeaderText = "考场名称";
            dGridExamList.Columns["eLastTime"].Visible = true; dGridExamList.Columns["eLastTime"].FillWeight = 28; dGridExamList.Columns["eLastTime"].HeaderText = "最后答题时间";
            dGridExamList.Columns["eGoodScore"].Visible = true; dGridExamList.Columns["eGoodScore"].FillWeight = 13; dGridExamList.Columns["eGoodScore"].HeaderText = "最高分";
            dGridExamList.Columns["eLastScore"].Visible = true; dGridExamList.Columns["eLastScore"].FillWeight = 13; dGridExamList.Columns["eLastScore"].HeaderText = "最后分";
            dGridExamList.Columns["eDoTimes"].Visible = true; dGridExamList.Columns["eDoTimes"].FillWeight = 12; dGridExamList.Columns["eDoTimes"].HeaderText = "次数";
            DataGridViewButtonColumn btCol = new DataGridViewButtonColumn();
            btCol.FillWeight = 16;
            btCol.HeaderText = "开始考试";
            // With UseColumnTextForButtonValue set, every row's button shows the column Text
            // rather than a cell value.
            btCol.UseColumnTextForButtonValue = true;
            btCol.Text = "开始考试";
            btCol.Tag = "moni_" + dGridExamList.Columns["eNo"];
            dGridExamList.Columns.Add(btCol);
        }
        private void SetUnitList()
        {
            // Same one-time cache clearing as SetExamList. The grid is bound and configured only
            // when the unit list has just been loaded.
            if (!isLoadUnit)
            {//刚加载时，总清新一次,解决清新考场名为乱码问题。
                isLoadUnit = true;
                CommonData.AllUnitList = null;
            }
            if (CommonData.AllUnitList == null)
            {
                CommonData.AllUnitList = new UnitInfoManager().GetUnitList();
                if (CommonData.AllUnitList == null) CommonData.AllUnitList = new List<UnitInfo>();
                dGridUnitList.DataSource = CommonData.AllUnitList;
                for (int i = 0; i < dGridUnitList.ColumnCount; i++)
                {
                    dGridUnitList.Columns[i].Visible = false;
                }
                dGridUnitList.Columns["uName"].Visible = true;
                dGridUnitList.Columns["uName"].HeaderText = "单元列表";
                // The single visible column is sized to the full grid width.
                dGridUnitList.Columns["uName"].Width = dGridUnitList.Width;
                // The first unit's details are shown only when the detail grid has no data source
                // yet.
                if (dGridUnitDetail.DataSource == null)
                {
                    SetUnitDetail(0);
                }

                dGridUnitDetail.Visible = true;
            }
        }
    }
}
