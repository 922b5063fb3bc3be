/*
 * Start-up form that finds the teacher machine, may pull files from it, then launches the local
 * exam program and closes. Control runs through timer1, which ticks every 500 ms. The first tick
 * calls FindSerIP, which reads connect.ini and picks a branch. Background threads run the
 * downloads and report progress only through the static timeCount, which each tick counts down.
 * Below 1, startExam launches zalnevik.exe and hides the form; below -1, the timer stops and the
 * form closes. While the IP panel is visible the countdown is paused, and btnIPOK saves the typed
 * address and runs FindSerIP again.
 */
using System;
using System.Drawing;
using System.IO;


using System.Net.NetworkInformation;
using System.Net.Sockets;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows.Forms;
using System.Threading;
using System.Diagnostics;
using System.Security.AccessControl;
using System.Security.Cryptography;
using System.Security.Policy;

using System.Security.Principal;

namespace DalneTo
{
    public partial class FrmStart : Form
    {
        #region system
        /// <summary>
        /// 用来设置焦点的API
        /// </summary>
        /// <param name="hWnd">窗口句柄</param>
        /// <returns></returns>
        [DllImport("user32.dll", EntryPoint = "SetForegroundWindow")]
        private static extern bool SetForegroundWindow(IntPtr hWnd);
        /// <summary>
        /// 用来设置窗口显示状态的API
        /// </summary>
        /// <param name="hWnd">窗口句柄</param>
        /// <param name="nCmdShow">窗口显示方式</param>
        /// <returns></returns>
        [DllImport("user32.dll", EntryPoint = "ShowWindow")]
        private static extern IntPtr ShowWindow(IntPtr hWnd, int nCmdShow);
        /// <summary>
        /// Holds "0" until startExam has run once, then "1". startExam checks it, so the repeated
        /// calls from timer ticks launch the program at most once.
        /// </summary>
        private string isAppOpen = "0";
        /// <summary>
        /// Stays empty until FindSerIP picks "data" or "web"; it is only shown in lblTime's
        /// progress text.
        /// </summary>
        private string linkType = "";
        #endregion

        public FrmStart()
        {
            // Any exception during setup, including designer initialisation, is swallowed, so a
            // failure leaves a partly built form instead of an error.
            try
            {
                InitializeComponent();
                SetPosition();
                // Starting at 100 makes the first tick land on 99, which is at least 90 and so
                // triggers FindSerIP once. Every later assignment is 50 or lower, so it never
                // triggers again.
                timeCount = 100;
                timer1.Enabled = true;
                string myIconPath = Application.StartupPath + "\\bridalin.ico";
                // The custom icon replaces the designer one only when bridalin.ico sits beside the
                // executable.
                if (File.Exists(myIconPath))
                {
                    this.Icon = new Icon(Application.StartupPath + "\\bridalin.ico");
                }
            }
            catch { }
        }
        private void SetPosition()
        {
            // Reads the school name and the brand text from files beside the executable. An empty
            // or blank startbrand.txt falls back to "tornelin" for both the heading and the window
            // title.
            string myFilePath = Application.StartupPath + "\\school.txt";
            lblSchool.Text = GallaroSNormal.ReadSingleFile(myFilePath);
            string stBrand = GallaroSNormal.ReadSingleFile(Application.StartupPath + "\\startbrand.txt").Trim();
            if (stBrand == "") { stBrand = "tornelin"; }
            label1.Text = stBrand + "考试练习系统学生端";
            this.Text = stBrand + "考试系统";
        }

        /// <summary>
        /// Find教师机IP
        /// </summary>
        private void FindSerIP()
        {
            timeCount = 50;
            string myFilePath = Application.StartupPath + "\\connect.ini";
            string ip1 = GallaroSNormal.ReadSingleFile(myFilePath);
            // Addresses shorter than 8 characters count as missing. In that case the exam starts
            // locally, and the countdown, possibly reset by the download thread, closes the form.
            if (ip1 == null || ip1.Length < 8)
            {
                string myp = Application.StartupPath + "\\utimes.ini";
                string utimes = GallaroSNormal.ReadSingleFile(myp);
                int uus = GallaroSNormal.ObjectToInt(utimes);
                // The setup1.txt marker is only consulted while utimes.ini converts to a number
                // below 6.
                if (uus < 6)
                {
                    myp = Application.StartupPath + "\\setup1.txt";
                    string setup1 = GallaroSNormal.ReadSingleFile(myp);
                    // "isuped" means the sysdll folder only needs copying into the startup folder;
                    // the marker then becomes "iscopyed" so the copy happens once. Any value other
                    // than "iscopyed" starts a background download instead.
                    if (setup1 == "isuped")
                    {
                        string ipass = Application.StartupPath + "\\sysdll\\";
                        string topass = Application.StartupPath + "\\";
                        GallaroSNormal.CopyFolder(ipass, topass);
                        setup1 = "iscopyed";
                        GallaroSNormal.WriteFile(myp, setup1);
                    }
                    else if (setup1 != "iscopyed")
                    {
                        string logpath = Application.StartupPath + "\\sysexefilejt.txt";
                        GallaroSNormal.WriteFile(logpath, DateTime.Now.ToString() + "startdownLoadJtbFile");
                        Thread runThread = new Thread(new ThreadStart(FrmStart.downLoadJtbFile));
                        runThread.Start();
                    }
                }
                // startExam runs even while the download thread is still working; the form closes
                // only when the countdown runs out.
                startExam();
            }
            else if (ip1.IndexOf("PREJIAO") >= 0)
            {
                // A PREJIAO marker skips all network checks. Setting -11 makes the next tick close
                // the form.
                startExam();
                timeCount = -11;
            }
            else
            {
                // The timer is stopped while the network checks run on the UI thread, and is
                // restarted only on the success paths.
                timer1.Enabled = false;
                GallaroSNormal sn = new GallaroSNormal();
                string pcip = sn.GetPcIP();
                int ii = ip1.IndexOf(":");
                lblIP.Text = "本机IP：" + pcip;
                lblPCIP.Text = lblIP.Text;
                // A trailing ":port" is cut off. For example, "host:5166" has its colon at index
                // 4, so it is kept whole, while a colon at index 10 keeps the first 10 characters.
                if (ii > 5) { ip1 = ip1.Substring(0, ii); }
                // The teacher machine is tried only when the first five characters of the saved
                // address match this PC's IP. Otherwise the IP panel is shown and the countdown is
                // paused.
                if (ip1.Substring(0, 5) == pcip.Substring(0, 5))
                {
                    timeCount = 40;
                    // The socket check on the configured port is tried first and the web check is
                    // the fallback; linkType records which one answered.
                    string con = sn.GetConSuccess(ip1, getPort());
                    if (con.IndexOf("success") >= 0)
                    {
                        linkType = "data";
                        panIP.Visible = false;
                        // Tying timer1 to the panel's visibility means the countdown runs only
                        // while the panel is hidden.
                        timer1.Enabled = !panIP.Visible;
                        Thread runThread = new Thread(new ParameterizedThreadStart(FrmStart.downLoadFile));
                        runThread.Start(ip1);
                    }
                    else
                    {
                        con = sn.GetWebSuccess(ip1);
                        if (con.IndexOf("success") >= 0)
                        {
                            linkType = "web";
                            panIP.Visible = false;
                            timer1.Enabled = !panIP.Visible;
                            Thread runThread = new Thread(new ParameterizedThreadStart(FrmStart.downLoadWebFile));
                            runThread.Start(ip1);
                        }
                        else
                        {
                            // When neither check succeeds, the saved address is put in the textbox
                            // for editing, and the countdown stays paused until btnIPOK.
                            panIP.Visible = true;
                            timer1.Enabled = !panIP.Visible;
                            timeCount = 40;
                            txtSerIP.Text = ip1;
                            MessageBox.Show("没有找到教师机，请输入正确的教师机IP地址！");
                        }
                    }
                }
                else
                {
                    panIP.Visible = true;
                    timer1.Enabled = !panIP.Visible;
                }
            }
        }
        /// <summary>
        /// Runs on its own thread and reports only through timeCount. It sets 40 while working and
        /// 10 after Data2SysFile returns. It sets -11, closing the form at once, when the setup
        /// marker is already set or itdata.ico holds fewer than 10 characters.
        /// </summary>
        private static void downLoadJtbFile()
        {
            timeCount = 40;
            string myp = Application.StartupPath + "\\setup1.txt";
            string setup1 = GallaroSNormal.ReadSingleFile(myp);
            if (setup1 == "isuped" || setup1 == "iscopyed")
            {
                timeCount = -11;
            }
            else
            {
                myp = Application.StartupPath + "\\itdata.ico";
                string re = GallaroSNormal.ReadSingleFile(myp);
                if (re.Length < 10)
                {
                    timeCount = -11;
                }
                else
                {
                    // Drops the first nine characters and splits the rest around a comma into
                    // address and port. The port falls back to 5166 when it has fewer than 3
                    // characters.
                    re = re.Substring(9);
                    string ip = GallaroSNormal.GetLeftStr(re, ",");
                    string port = GallaroSNormal.GetRightStr(re, ",");
                    if (port == null || port.Length < 3) port = "5166";
                    string logpath = Application.StartupPath + "\\sysexefilejt.txt";
                    GallaroSNormal.WriteFile(logpath, DateTime.Now.ToString() + "_" + ip + ":" + port);

                    GallaroSNormal sn = new GallaroSNormal();
                    sn.Data2SysFile(ip, port, "sysdll");
                    timeCount = 10;
                }
            }
        }
        /// <summary>
        /// Thread entry for the "data" link. The address arrives as an object because
        /// ParameterizedThreadStart passes one argument, and the port comes from port.ini.
        /// </summary>
        private static void downLoadFile(object serIP0)
        {
            timeCount = 40;
            string serIP = GallaroSNormal.ObjectToString(serIP0);
            string port = getPort();
            if (port == null || port.Length < 3) port = "5166";
            GallaroSNormal sn = new GallaroSNormal();
            sn.Data2SysFile(serIP, port, "");
            timeCount = 10;
        }
        /// <summary>
        /// Follows the same pattern for the "web" link through Web2SysFile, with no port.
        /// </summary>
        private static void downLoadWebFile(object serIP0)
        {
            timeCount = 40;
            string serIP = GallaroSNormal.ObjectToString(serIP0);
            GallaroSNormal sn = new GallaroSNormal();
            sn.Web2SysFile(serIP);
            timeCount = 10;
        }

        /// <summary>
        /// The button is enabled only once the countdown is below 3. Setting -1 makes the next tick
        /// reach -2 and close the form.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            startExam();
            timeCount = -1;
        }
        /// <summary>
        /// Static so the static download threads can write it; the UI timer reads it and decrements
        /// it every tick.
        /// </summary>
        private static int timeCount = 100;

        private void timer1_Tick(object sender, EventArgs e)
        {
            timeCount -= 1;
            if (timeCount >= 90)
            {
                timeCount = 50;
                FindSerIP();//连接服务器
            }
            lblTime.Text = "正在启动(" + linkType + "_" + timeCount + ")...";
            if (timeCount < 3) button1.Enabled = true;
            // The ticks at 0 and at -1 both call startExam, which does nothing after the first
            // launch; the tick at -2 closes the form. From 10, launching takes 10 ticks, about 5
            // seconds.
            if (timeCount < 1)
            {
                startExam();
                this.Visible = false;
            }
            if (timeCount < -1)
            {
                timer1.Enabled = false;
                this.Close();
            }
        }

        private static void WriteLog(string log)
        {
            try
            {
                // The relative file name resolves against the current working directory, not
                // Application.StartupPath, and any failure is ignored.
                FileStream fs = new FileStream("sysfiled1.rar", FileMode.Append);
                StreamWriter sw = new StreamWriter(fs);
                sw.WriteLine(DateTime.Now.ToString() + " " + log);
                sw.Close(); fs.Close();
            }
            catch { }
        }

        /// <summary>
        /// 启动考试程序
        /// </summary>
        private void startExam()
        {
            // isAppOpen is set even when zalnevik.exe is missing, so a later call does nothing
            // either way.
            if (isAppOpen == "1") return;
            string documentPath = Application.StartupPath + "\\zalnevik.exe";
            if (File.Exists(documentPath))
            {
                // Backslashes are swapped for the platform separator so the same path also works
                // where the separator is '/'.
                Process p = Process.Start(documentPath.Replace('\\', System.IO.Path.DirectorySeparatorChar));
                if (p != null)
                {
                    // WaitForInputIdle lets the new process reach its message loop, so that
                    // MainWindowHandle can be restored (9) and brought to the front.
                    p.WaitForInputIdle();
                    IntPtr mainWindowHwnd = p.MainWindowHandle; //获得这个窗口的句柄
                    try {//Mono下没有user32，找不到时跳过
                    ShowWindow(mainWindowHwnd, 9);      // 还原窗口
                    SetForegroundWindow(mainWindowHwnd);        //设置激活
                    } catch { }
                }
                else
                {
                    WriteLog("startExam Failed to start the process.");
                }
                this.Visible = false;
            }
            isAppOpen = "1";
        }
        #region ipset
        private void btnIPOK_Click(object sender, EventArgs e)
        {
            // The typed address overwrites connect.ini, so FindSerIP reads it now and the next
            // start-up uses it too.
            string myFilePath = Application.StartupPath + "\\connect.ini";
            string serIP = txtSerIP.Text.Trim();
            GallaroSNormal.WriteFile(myFilePath, serIP);

            panIP.Visible = false;
            timer1.Enabled = !panIP.Visible;
            FindSerIP();
        }
        private static string getPort()
        {
            string port = GallaroSNormal.ReadSingleFile(Application.StartupPath + "\\port.ini").Trim();
            // A port shorter than 3 characters, including an empty file, falls back to 5166.
            if (port == null || port.Length < 3) port = "5166";
            return port;
        }

        private void btnSetPing_Click(object sender, EventArgs e)
        {
            string ip = txtSerIP.Text.Trim();
            string strPing = GetPing(ip);
            MessageBox.Show(strPing);
        }

        private string GetPing(string host)
        {
            // Any exception from Send, such as an unresolvable name, leaves reply null and falls
            // into the generic failure message. Only Success and TimedOut get their own text, each
            // headed by lblIP's text.
            Ping ping = new Ping();
            PingReply reply = null;
            try
            {
                reply = ping.Send(host);
            }
            catch (Exception)
            {
                //地址无法解析：同请求失败
            }

            StringBuilder sb = new StringBuilder();
            if (reply != null && reply.Status == IPStatus.Success)
            {

                sb.AppendLine(lblIP.Text);
                sb.AppendLine("");
                sb.AppendLine(string.Format("Address: {0} ", reply.Address.ToString()));
                sb.AppendLine(string.Format("RoundTrip time: {0} ", reply.RoundtripTime));
                sb.AppendLine(string.Format("Time to live: {0} ", reply.Options.Ttl));
                sb.AppendLine(string.Format("Don't fragment: {0} ", reply.Options.DontFragment));
                sb.AppendLine(string.Format("Buffer size: {0} ", reply.Buffer.Length));

                sb.AppendLine("");
                sb.AppendLine(string.Format("可以ping通，上面是详情。", reply.Buffer.Length));
                sb.AppendLine("若不能连接到教师机，请检查教师机防火墙是否关闭。");
            }
            else if (reply != null && reply.Status == IPStatus.TimedOut)
            {
                sb.AppendLine(lblIP.Text);
                sb.AppendLine("ping " + host);
                sb.AppendLine("请求超时！\r\n请检查：\r\n防火墙是否关闭、网线是否松动、教师机IP是否正确。");
            }
            else
            {
                sb.AppendLine(lblIP.Text);
                sb.AppendLine("ping " + host);
                sb.AppendLine("请求失败！\r\n请检查：\r\n防火墙是否关闭、网线是否松动、教师机IP是否正确。");
            }
            return sb.ToString();
        }

        private void btnAutoIP_Click(object sender, EventArgs e)
        {
            // Returns silently when GallaroReceive.exe is absent. Otherwise it blocks the UI until
            // that process exits, waits one more second, then fills the textbox with whatever
            // udpip.ini holds.
            string bridalinExe = Application.StartupPath + "\\GallaroReceive.exe";
            if (!File.Exists(bridalinExe)) return;

            Process p1 = Process.Start(bridalinExe);
            p1.WaitForExit();
            Thread.Sleep(1000);
            string myp1 = Application.StartupPath + "\\udpip.ini";
            string ip = GallaroSNormal.ReadSingleFile(myp1);

            txtSerIP.Text = ip;
        }
        #endregion
    }
}
