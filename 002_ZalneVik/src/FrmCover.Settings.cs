using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Common;
using ZalneVik.BLL;
using ZalneVik.BLL.Reg;
using ZalneVik.BLL.TDAL;
using ZalneVik.Models;

namespace ZalneVik
{
    /// <summary>
    /// 首页：软件设置、资源下载、激活注册
    /// </summary>
    public partial class FrmCover : Form
    {
        #region 标题栏与客服联系
        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }
        private void lblDataVer_Click(object sender, EventArgs e)
        {
            softUpdata();
        }
        private void picUpdata_Click(object sender, EventArgs e)
        {
            softUpdata();
        }
        //打开标签Tag中的网址
        private void openTagUrl(object tag)
        {
            string url = StringOper.ObjectToString(tag);
            if (url.Length < 5) return;
            try { Process.Start(url); } catch { }
        }
        private void lblNotice_Click(object sender, EventArgs e)
        {
            openTagUrl(lblNotice.Tag);
        }
        private void lblURL1_Click(object sender, EventArgs e)
        {
            openTagUrl(StringOper.ObjectToString(lblURL1.Tag).Length > 4 ? lblURL1.Tag : CommonData.obretoUrl);
        }
        private void lblQQ2_Click(object sender, EventArgs e)
        {
            openTagUrl(lblQQ2.Tag);
        }
        private void lblQQQun_Click(object sender, EventArgs e)
        {
            openTagUrl(lblQQQun.Tag);
        }
        private void lblPhone1_Click(object sender, EventArgs e)
        {
            MessageBox.Show(((Label)sender).Text.Replace("(点开看)", "") + "\r\n" + lblWorkTime.Text + "\r\n\r\n也可以微信扫码或用QQ联系客服。", "联系客服", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        }
        private void lblPhone2_Click(object sender, EventArgs e)
        {
            lblPhone1_Click(sender, e);
        }
        //客服用：显示版本与机器码
        private void lblWorkTime_DoubleClick(object sender, EventArgs e)
        {
            if (CommonData.curPC == null) return;
            MessageBox.Show("版本：" + CommonData.frmProductVersion + "\r\n科目：" + CommonData.kmdm + "\r\n机器码：" + CommonData.curPC.pcJqm, "客服信息");
        }
        #endregion

        #region 资源下载
        private void btnCheckSoftM_Click(object sender, EventArgs e)
        {
            tabControl1.SelectedTab = tabPageDown;
            btnHelpMore_Click(sender, e);
        }
        private void btnHelpMore_Click(object sender, EventArgs e)
        {
            MessageBox.Show(CheckAllAppSetup(), "自动检测软件环境");
        }
        /// <summary>
        /// 检测资源下载页所列软件是否已安装：找到的软件名标绿，没找到的标红
        /// </summary>
        private string CheckAllAppSetup()
        {
            List<Label> lblList = new List<Label>();
            foreach (Control c in split7Help.Panel2.Controls)
            {
                if (c is Label && StringOper.ObjectToString(c.Tag).IndexOf("|") > 0) lblList.Add((Label)c);
            }
            StringBuilder sb = new StringBuilder();
            progressBar1.Maximum = lblList.Count + 1;
            progressBar1.Value = 0;
            foreach (Label lbl in lblList)
            {
                bool isSetup = File.Exists(getAppPath(StringOper.GetLeftStr(lbl.Tag.ToString(), "|")));
                lbl.ForeColor = isSetup ? Color.Green : Color.Red;
                sb.Append(lbl.Text + (isSetup ? "：已安装" : "：没有找到，请下载安装或在“软件设置”中设置程序路径") + "\r\n");
                progressBar1.Value++;
            }
            if (sb.Length == 0) return "本科目不需要另外安装软件。";
            return sb.ToString();
        }
        //题类应用程序：先取保存的路径，没有则按注册表、快捷方式查找
        private string getAppPath(string qClass)
        {
            string exeName = new QuesClassService().GetQExeName(qClass, "");
            if (File.Exists(exeName)) return exeName;
            try
            {
                exeName = new QuesClassManager().GetExeNameByQuesClassReg(qClass);
            }
            catch
            {
            }
            return exeName ?? "";
        }
        private void btnHelp_Click(object sender, EventArgs e)
        {
            new WebDown().downSoft("其它资源");
        }
        //考试大纲
        private void btnDaGang_Click(object sender, EventArgs e)
        {
            string daGang = FileSystemOperation.ReadMultiFileToStr(new ConfigFile().getExamDaGangContFile(), "GB2312", "◎");
            richTextHelp.Rtf = new Display().txtIniToRtf(daGang, "18", "288");
        }
        private void btnPlayVideoHelp_Click(object sender, EventArgs e)
        {
            openTagUrl(CommonData.obretoUrl + "Obreto/DownSoft/PLAY");
        }
        //双击软件名：到软件设置页设置这个软件的程序路径
        private void softLbl_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            string tag = ((Label)sender).Tag.ToString();
            txtSetAppPath.Tag = StringOper.GetLeftStr(tag, "|");
            loadAppPath();
            toolTip1.SetToolTip(txtSetAppPath, StringOper.GetRightStr(tag, "|"));
            tabControl1.SelectedTab = tabPageSet;
        }
        private void softDownButton_Click(object sender, MouseEventArgs e)
        {
            new WebDown().downSoft(StringOper.GetRightStr(((Button)sender).Tag.ToString(), "]"));
        }
        private void softAddrButton_Click(object sender, MouseEventArgs e)
        {
            MessageBox.Show("请在浏览器中打开下面的地址，手动下载安装：\r\n\r\n" + new WebDown().getDownSoftUrl(), "手动下载地址");
        }
        private void softQuesButton_Click(object sender, MouseEventArgs e)
        {
            string qClass = StringOper.GetMidStr(((Button)sender).Tag.ToString(), "[", "]");
            QuesClass qCls = QuesClassManager.GetQuesClassInfoByClass(qClass);
            string soft = qCls == null ? qClass : qCls.qSoftName;
            MessageBox.Show("1.安装" + soft + "后答题时仍打不开文件：请在“软件设置”中填写程序路径，点“测试打开程序”后保存。\r\n2.评分不对：交卷前请先保存并关闭" + soft + "。\r\n3.安装被拦截：请暂时关闭杀毒软件。", "常见问题");
        }
        /// <summary>
        /// Office2003评分方式style(1-3)：改名启用对应的转换程序，程序在则记下这个方式，返回1
        /// </summary>
        private int office03Test(int style)
        {
            offPingStyle(style);
            string[] convExe = { "", "OFC.exe", "CRunMoc.exe", "ZXAspose2X.exe" };
            if (!File.Exists(Application.StartupPath + "\\" + convExe[style])) return 0;
            FileSystemOperation.WriteFile(Application.StartupPath + "\\off03pstyle.ini", style.ToString(), "GB2312");
            return 1;
        }
        #endregion

        #region 单元练习
        private void btnSaveName_Click(object sender, EventArgs e)
        {
            string name = txtUserName.Text.Replace(",", "").Trim();
            if (name == "") return;
            FileSystemOperation.WriteFile(new StartData().getKsNameFile(), name, "GB2312");
            if (CommonData.curUser != null) CommonData.curUser.userName = name;
            MessageBox.Show("已保存姓名！", "保存姓名");
        }
        #endregion

        #region 软件设置-考生文件夹
        private void btnSetPathDefault_Click(object sender, EventArgs e)
        {
            txtSetNewUserPath.Text = CommonData.userDefaultPath;
        }
        private void btnSetPathDoc_Click(object sender, EventArgs e)
        {
            txtSetNewUserPath.Text = Environment.GetFolderPath(Environment.SpecialFolder.Personal) + "\\zxks\\[ksno]";
        }
        private void btnSetPathSelf_Click(object sender, EventArgs e)
        {
            FolderBrowserDialog fbd = new FolderBrowserDialog();
            fbd.Description = "请选择考生文件夹";
            if (fbd.ShowDialog() == DialogResult.OK) txtSetNewUserPath.Text = fbd.SelectedPath;
        }
        //虚拟盘符：用subst把我的文档\zxks映射成一个空闲盘符
        private void btnSetPathVisual_Click(object sender, EventArgs e)
        {
            string srcPath = Environment.GetFolderPath(Environment.SpecialFolder.Personal) + "\\zxks";
            FileSystemOperation.CreateFolderIfNotExist(srcPath);
            for (char d = 'K'; d <= 'Z'; d++)
            {
                if (Directory.Exists(d + ":\\")) continue;
                try
                {
                    Process.Start("subst", d + ": \"" + srcPath + "\"").WaitForExit(5000);
                    txtSetNewUserPath.Text = d + ":\\";
                }
                catch (Exception er)
                {
                    MessageBox.Show("不能建立虚拟盘符：" + er.Message, "虚拟盘符");
                }
                return;
            }
        }
        private void btnSetPathEnter_Click(object sender, EventArgs e)
        {
            string newPath = txtSetNewUserPath.Text.Trim();
            if (newPath.Length < 3)
            {
                MessageBox.Show("请先选择考生文件夹！", "考生文件夹");
                return;
            }
            new SysParaManager().SetSysValue("userSetPath", newPath);
            CommonData.userSetPath = newPath;
            lblSetUserPath.Text = "当前考生文件夹：" + newPath;
            MessageBox.Show("已保存考生文件夹设置！", "考生文件夹");
        }
        private void lblSignHelp_Click(object sender, EventArgs e)
        {
            new FrmMSignHelp().ShowDialog();
        }
        #endregion

        #region 软件设置-程序路径
        /// <summary>
        /// 显示txtSetAppPath.Tag所指题类（默认第一个）的应用程序路径
        /// </summary>
        private void loadAppPath()
        {
            if (txtSetAppPath.Tag == null)
            {
                List<QuesClass> appList = new QuesClassManager().GetAppClassList();
                if (appList == null || appList.Count == 0) return;
                txtSetAppPath.Tag = appList[0].qClass;
                toolTip1.SetToolTip(txtSetAppPath, appList[0].qSoftName);
            }
            txtSetAppPath.Text = getAppPath(txtSetAppPath.Tag.ToString());
        }
        private void btnSetAppTest_Click(object sender, EventArgs e)
        {
            string exeName = txtSetAppPath.Text.Trim();
            if (!File.Exists(exeName))
            {
                MessageBox.Show("没有找到这个程序，请填写程序的完整路径！", "测试打开程序");
                return;
            }
            try { Process.Start(exeName); }
            catch (Exception er) { MessageBox.Show("打不开这个程序：" + er.Message, "测试打开程序"); }
        }
        private void btnSetAppPath_Click(object sender, EventArgs e)
        {
            string exeName = txtSetAppPath.Text.Trim();
            if (txtSetAppPath.Tag == null || !File.Exists(exeName))
            {
                MessageBox.Show("没有找到这个程序，请填写程序的完整路径！", "保存程序路径设置");
                return;
            }
            new QuesClassManager().SetAppPathFromXml(txtSetAppPath.Tag.ToString(), exeName);
            MessageBox.Show("已保存程序路径！", "保存程序路径设置");
        }
        #endregion

        #region 软件设置-字体与选项、视频播放器
        private void numFontSize_ValueChanged(object sender, EventArgs e)
        {
            CommonData.sysFontSize = (int)numFontSize.Value;
            FileSystemOperation.WriteFile(new StartData().getExamFontFile(), CommonData.sysFontSize.ToString(), "GB2312");
        }
        //勾选项：系统参数保存为1或0
        private void saveSysCheck(string para, CheckBox chk)
        {
            new SysParaManager().SetSysValue(para, chk.Checked ? "1" : "0");
        }
        private void chckRndPath_CheckedChanged(object sender, EventArgs e)
        {
            saveSysCheck("rndpath", chckRndPath);
        }
        private void chckContainNo_CheckedChanged(object sender, EventArgs e)
        {
            saveSysCheck("qnopath", chckContainNo);
        }
        private void checkMax_CheckedChanged(object sender, EventArgs e)
        {
            saveSysCheck("exammaxfrm", checkMax);
        }
        private void checkBig_CheckedChanged(object sender, EventArgs e)
        {
            saveSysCheck("operbigfrm", checkBig);
        }
        private void checkBakAns_CheckedChanged(object sender, EventArgs e)
        {
            saveSysCheck("bakans", checkBakAns);
        }
        private void checkPing_CheckedChanged(object sender, EventArgs e)
        {
            FileSystemOperation.WriteFile(new StartData().getShowPingFile(), checkPing.Checked ? "1" : "0", "GB2312");
        }
        private void chckAutoUp_CheckedChanged(object sender, EventArgs e)
        {
            FileSystemOperation.WriteFile(new StartData().getAutoUp(), chckAutoUp.Checked ? "1" : "0", "GB2312");
        }
        //播放器：程序完整路径，或net(网上播放)、ewm(扫码播放)、0(不自动填写)
        private void btnSetVideoPlayer_Click(object sender, EventArgs e)
        {
            string player = txtSetVideoPlayer.Text.Trim();
            if (!File.Exists(player) && player != "net" && player != "ewm" && player != "0")
            {
                MessageBox.Show("请填写播放器程序的完整路径（双击文本框可以选择）！", "保存播放器路径");
                return;
            }
            FileSystemOperation.WriteFile(new StartData().getPlayerFile(), player, "GB2312");
            MessageBox.Show("已保存播放器路径！", "保存播放器路径");
        }
        private void btnTestVideo_Click(object sender, EventArgs e)
        {
            string testFile = Application.StartupPath + "\\videos\\mp4视频测试文件.mp4";
            string player = txtSetVideoPlayer.Text.Trim();
            if (!File.Exists(testFile))
            {
                MessageBox.Show("没有找到测试视频文件！", "测试打开视频文件");
                return;
            }
            try
            {
                if (File.Exists(player)) Process.Start("\"" + player + "\"", "\"" + testFile + "\"");
                else Process.Start(testFile);
            }
            catch (Exception er)
            {
                MessageBox.Show("不能播放视频，请安装或设置视频播放器！\r\n" + er.Message, "测试打开视频文件");
            }
        }
        private void txtSetVideoPlayer_DoubleClick(object sender, EventArgs e)
        {
            OpenFileDialog ofd = new OpenFileDialog();
            ofd.Filter = "播放器程序|*.exe";
            if (ofd.ShowDialog() == DialogResult.OK) txtSetVideoPlayer.Text = ofd.FileName;
        }
        #endregion

        #region 软件设置-教师机连接
        /// <summary>
        /// 使用教师机时显示连接设置，否则只显示“设置教师机信息”
        /// </summary>
        private void TestHaveSer()
        {
            panSetData.Visible = checkHaveService.Checked || CommonData.appComClass == 1;
            panSetData1.Visible = !panSetData.Visible;
            panSetJiaoSource.Enabled = checkHaveService.Checked;
        }
        private void checkHaveService_CheckedChanged(object sender, EventArgs e)
        {
            panSetJiaoSource.Enabled = checkHaveService.Checked;
            lblSetJT.Visible = !checkHaveService.Checked;
        }
        private void lblSetPanJiao_DoubleClick(object sender, EventArgs e)
        {
            panSetData.Visible = true;
            panSetData1.Visible = false;
        }
        private void lblJiFang_DoubleClick(object sender, EventArgs e)
        {
            new WebDown().downSoft("机房版软件");
        }
        private void lblSetSelfIP_DoubleClick(object sender, EventArgs e)
        {
            lblSetSelfIP.Text = "本机IP：" + new PCInfo().GetPcIP();
        }
        //重新下载基本信息文件
        private void txtSetIP_DoubleClick(object sender, EventArgs e)
        {
            CommonData.tmpString = "";
            new InitializationManager().downLoadKmFmInfo();
            MessageBox.Show("已重新下载基本信息文件！", "下载");
        }
        private void lblSetIP_DoubleClick(object sender, EventArgs e)
        {
            txtSetIP_DoubleClick(sender, e);
        }
        private bool isRightSerIP()
        {
            if (new DataValidate().IsSerIP(txtSetIP.Text.Trim())) return true;
            MessageBox.Show("请填写正确的教师机IP地址！", "地址错误", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            return false;
        }
        private void btnSetPing_Click(object sender, EventArgs e)
        {
            if (!isRightSerIP()) return;
            MessageBox.Show(new CmdOrder().GetPing(txtSetIP.Text.Trim()));
        }
        //自动填写教师机IP：GallaroReceive.exe收到教师机广播后写入udpip.ini
        private void btnSetJiaoIP_Click(object sender, EventArgs e)
        {
            lblSetSelfIP.Text = "正在努力检测，请稍候... ";
            new Thread(() =>
            {
                string autoCheckfile = Application.StartupPath + "\\GallaroReceive.exe";
                if (File.Exists(autoCheckfile)) Process.Start(autoCheckfile).WaitForExit(10000);
                this.BeginInvoke(new Action(() =>
                {
                    string ip = new StartData().getIPFromUdp();
                    if (ip.Length > 3 && new DataValidate().IsSerIP(ip))
                    {
                        txtSetIP.Text = ip;
                        lblSetSelfIP.Text = "检测到教师机IP:" + ip;
                    }
                    else lblSetSelfIP.Text = "未检测到，请自己输入。 ";
                }));
            }).Start();
        }
        //测试连接并保存（同FrmConnect：先连data服务器，再连web服务器，成功则下载基本文件、保存IP、退出重启）
        private void btnSetConnStrTest_Click(object sender, EventArgs e)
        {
            if (!isRightSerIP()) return;
            string serIP = txtSetIP.Text.Trim();
            string cntstringUse = new DataRemoteLink().GetConnStr(serIP);
            string kind = "data";
            string testResult = DataRemoteLink.GetConSuccess(cntstringUse, 1);
            if (testResult.IndexOf("success") < 0)
            {
                kind = "web";
                testResult = DataRemoteLink.GetWebSuccess(cntstringUse, 1);
            }
            if (testResult.IndexOf("success") < 0)
            {
                MessageBox.Show("连接失败！\r\n" + testResult + "\r\n\r\n不可以使用这个教师机服务器！", "连接结果", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }
            MessageBox.Show(kind + "连接成功！\r\n" + testResult + "\r\n\r\n可以使用这个教师机服务器！", "连接结果", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            new InitializationManager().downLoadKmFmInfo();
            FileSystemOperation.WriteFile(new StartData().getSerIPFile(), serIP, "GB2312");
            MessageBox.Show("已下载必要的文件，请重启软件（最好间隔2秒左右再启动）！", "重启软件", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            System.Environment.Exit(0);
        }
        //保存服务器设置：不用教师机时清空教师机IP，即为家庭单机版
        private void btnSetConnStrEnter_Click(object sender, EventArgs e)
        {
            string serIP = "";
            if (checkHaveService.Checked)
            {
                if (!isRightSerIP()) return;
                serIP = txtSetIP.Text.Trim();
            }
            FileSystemOperation.WriteFile(new StartData().getSerIPFile(), serIP, "GB2312");
            FileSystemOperation.WriteFile(new StartData().getSerIPFileBak(), serIP, "GB2312");
            MessageBox.Show("已保存服务器设置，重启软件后生效！", "保存服务器设置");
        }
        /// <summary>
        /// 刷新与教师机的连接（机房版）
        /// </summary>
        private void RefreshLink()
        {
            if (CommonData.appComClass != 1 && CommonData.appComClass != 3) return;
            string backResult = DataRemoteLink.GetConSuccess(CommonData.conStringJiaoData, 0);
            if (backResult.IndexOf("success") < 0) DataRemoteLink.GetWebSuccess(CommonData.conStringJiaoData, 0);
        }
        /// <summary>
        /// 机房版：学生机不用注册，连上已注册并开启的教师机即可使用
        /// </summary>
        private void TestLianJiao()
        {
            lianjTimes++;
            string backResult = DataRemoteLink.GetConSuccess(CommonData.conStringJiaoData, 0);
            if (backResult.IndexOf("success") < 0) backResult = DataRemoteLink.GetWebSuccess(CommonData.conStringJiaoData, 0);
            if (backResult.IndexOf("success") >= 0)
            {
                lblIsReg.Text = "已连接";
            }
            else
            {
                lblIsReg.Text = "未连接_" + lianjTimes;
            }
        }
        #endregion

        #region 激活注册
        /// <summary>
        /// 注册状态：单元练习(kind 0)、考试(kind 1)中要注册的部分，状态小于2时提示，并转到注册（机房版转到设置）页
        /// </summary>
        private int IsRegState(examType style, int no, int kind)
        {
            bool isLab = CommonData.appComClass == 1 || CommonData.appComClass == 3;
            if (CommonData.curPC.pcIsReg < 2)
            {
                if (isLab) TestLianJiao();
                else CommonData.curPC = new SysCurPCManager().GetPCInfo();
            }
            int reg = CommonData.curPC.pcIsReg;
            if (reg >= 2) return reg;
            string what = kind == 0 ? "本单元练习" : (style == examType.self ? "随机考试" : "本考场");
            if (isLab)
            {
                MessageBox.Show("没有连接到教师机或本机未注册，" + what + "暂时不能使用！\r\n请在“软件设置”中设置教师机IP。", "连接教师机", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                tabControl1.SelectedTab = tabPageSet;
            }
            else
            {
                MessageBox.Show("软件尚未注册，" + what + "要注册后才能使用！\r\n所有单元练习一和模拟考场一不注册也可以使用。", "注册提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                tabControl1.SelectedTab = tabPageReg;
            }
            return reg;
        }
        /// <summary>
        /// 显示已保存的客户号、授权码和到期时间
        /// </summary>
        private void showKhhSqm()
        {
            if (CommonData.curPC == null || CommonData.appComClass == 1) return;
            string zcm = CommonData.curPC.pcNumZcm;
            if (!new SysCurPCManager().ValidateNumZcm(zcm)) return;
            string khh = new SysRegInfo().GetKhhByZcm(zcm);
            txtRegKhh.Text = khh;
            txtRegSqm.Text = zcm;
            txtRegSqm.ForeColor = Color.Black;
            lblEndDay.Text = new SysRegInfo().GetEndDayString(khh);
        }
        private void btnReg_Click(object sender, EventArgs e)
        {
            if (!checkAgreement.Checked)
            {
                MessageBox.Show("请先阅读并同意许可协议！", "注册");
                return;
            }
            //授权码有效但本机还没有注册码时，在线注册
            if (RegByCode(txtRegSqm.Text.Trim()) > 0 && CommonData.curPC.pcIsReg <= 0) RegOnline(1);
        }
        /// <summary>
        /// 离线注册：23位授权码，或客服给的与本机机器码对应的29位注册码，经SysRegInfo校验后保存。返回码的种类，0为无效
        /// </summary>
        private int RegByCode(string code)
        {
            SysRegInfo sri = new SysRegInfo();
            int zcmType = sri.GetZCMType(code);
            if (zcmType == 1)
            {
                sri.WriteRegNN(code);
                CommonData.curPC.pcNumZcm = code;
            }
            else if (zcmType == 2 && sri.isRightYN(CommonData.curPC.pcJqm, code))
            {
                sri.WriteRegCC(code.Trim().ToUpper());
            }
            else
            {
                MessageBox.Show("授权码不正确，请核对后重新输入！", "注册", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return 0;
            }
            CommonData.curPC = new SysCurPCManager().GetPCInfo();
            SetRegDataInfo();
            if (CommonData.curPC.pcIsReg >= 1) MessageBox.Show("注册成功！", "注册");
            return zcmType;
        }
        /// <summary>
        /// 在线注册(regType大于0)或验证(-1)：把授权码和机器码交给注册服务器，
        /// 服务器回送与本机对应的注册码和校验串，经SysRegInfo、RegFromCom校验后保存。免费授权码不用验证
        /// </summary>
        private void RegOnline(int regType)
        {
            SysRegInfo sri = new SysRegInfo();
            if (isRegging == 1 || sri.GetKhhByZcm(CommonData.curPC.pcNumZcm).IndexOf(CommonData.freeKhhPre) == 0) return;
            isRegging = 1;
            string url = CommonData.obretoUrl + "reg/RegOnline/" + CommonData.kmdm + "_" + CommonData.curPC.pcNumZcm + "_" + CommonData.curPC.pcJqm;
            string result = FileSystemOperation.GetTxtFromUri(url, "GB2312");
            string zcm29 = StringOper.GetMidStr(result, "[zcm]", "[endzcm]");
            string checkStr = StringOper.GetMidStr(result, "[chk]", "[endchk]");
            if (result.IndexOf("success") >= 0 && sri.isRightYN(CommonData.curPC.pcJqm, zcm29)
                && new RegFromCom().reCheckout(checkStr, result) == 1)
            {
                sri.WriteRegCC(zcm29.ToUpper());
                sri.WriteCheckStr(checkStr);
                lblIsReg.Text = "已注册";
                showKhhSqm();
            }
            else if (regType > 0)
            {
                MessageBox.Show("在线注册没有成功，请检查网络后再试，或者联系客服离线注册。", "在线注册", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
            isRegging = 0;
        }
        private void btnOffline_Click(object sender, EventArgs e)
        {
            RegByCode(txtRegSqm.Text.Trim());
        }
        private void btnRegNormal_Click(object sender, EventArgs e)
        {
            RegByCode(txtRegSqm.Text.Trim());
        }
        private void btnRegData_Click(object sender, EventArgs e)
        {
            RegByCode(txtRegSqm.Text.Trim());
        }
        private void btnOffline_MouseMove(object sender, MouseEventArgs e)
        {
            if (CommonData.curPC != null) toolTip1.SetToolTip(btnOffline, "离线注册，机器码：" + CommonData.curPC.pcJqm);
        }
        private void lblRegSqm_DoubleClick(object sender, EventArgs e)
        {
            MessageBox.Show("本机机器码：" + CommonData.curPC.pcJqm + "\r\n离线注册时请把机器码告诉客服。", "机器码");
        }
        private void txtRegSqm_DoubleClick(object sender, EventArgs e)
        {
            showKhhSqm();
            txtRegSqm.SelectAll();
        }
        private void lblAgreement_Click(object sender, EventArgs e)
        {
            string txt = getRegTxt().Replace("◎", "\r\n").Replace("[red]", "").Replace("[/red]", "");
            checkAgreement.Checked = MessageBox.Show(txt, "许可协议", MessageBoxButtons.OKCancel) == DialogResult.OK;
        }
        private void lblRegTaobao_Click(object sender, EventArgs e)
        {
            openTagUrl(lblRegTaobao.Tag);
        }
        //自动获取免费授权码（后台线程）
        private void getFreezcmFromWeb()
        {
            try { new SysRegInfo().getFreezcmFromWeb(); } catch { }
        }
        /// <summary>
        /// 已注册的家庭版取本版本程序的校验串写入vstr.ini（评分时校验程序的第二参照）（后台线程）
        /// </summary>
        private void getVerGallaroStr()
        {
            string result = FileSystemOperation.GetTxtFromUri(CommonData.obretoUrl + "Obreto/VerStr/" + CommonData.kmdm + "_" + CommonData.frmProductVersion, "GB2312");
            if (StringOper.GetMidStr(result, "zxrdver[", "]").Trim().Length > 10)
            {
                FileSystemOperation.WriteFile(Application.StartupPath + "\\vstr.ini", result, "GB2312");
            }
        }
        /// <summary>
        /// 已注册的机器：把用免费授权码时提交成绩用的编号（subkhhorder.ini）与现在的授权码关联，成功后不再提交（后台线程）
        /// </summary>
        private void relationKhhOrderNo()
        {
            string oldId = FileSystemOperation.ReadSingleFile(new StartData().getOrdrNoAndKhhFile(), "GB2312");
            string timesFile = new StartData().getOrdrKhhTimesFile();
            int times = StringOper.ObjectToInt(FileSystemOperation.ReadSingleFile(timesFile, "GB2312"));
            if (oldId.Length < 23 || oldId == CommonData.curPC.pcNumZcm || times >= 3) return;
            string result = FileSystemOperation.GetTxtFromUri(CommonData.userScoreUrl + "User/relation/" + oldId + "_" + CommonData.curPC.pcNumZcm, "UTF-8");
            times = result.IndexOf("zxrdsuccess") >= 0 ? 9 : times + 1;
            FileSystemOperation.WriteFile(timesFile, times.ToString(), "GB2312");
        }
        #endregion
    }
}
