/*
 * Lets a student machine find, check and save the teacher machine's IP address before the rest of
 * the program can run. The constructor shows the local IP and offers automatic detection.
 * Detection starts a helper executable on a background thread while a one-second timer polls
 * StartData for an IP received over UDP. A detected or typed IP goes through the connection test,
 * which tries the data server and then the web server. On success it downloads start-up files,
 * writes the IP to a GB2312 file and ends the process.
 */
using Common;
using System;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using ZalneVik.BLL;
using ZalneVik.BLL.TDAL;
using ZalneVik.Models;

namespace ZalneVik
{
    public class FrmConnect : Form
    {
        private Button btnSetPing;
        private Button btnSetJiaoIP;
        private TextBox txtSetIP;
        private Button btnSetConnStrTest;
        private Label lblSetSelfIP;
        private Label label1;
        private Button btnClose;
        private System.Windows.Forms.Timer timer1;
        private Label label2;
        private Label label4;
        private Label label3;
        private Label label5;
        /// <summary>
        /// Counts timer ticks since detection began; AutoIPStart sets it to 1, and it is shared
        /// with timer1_Tick.
        /// </summary>
        private int intTime = 0;
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// The state text is only appended to the caption of the start-up question box.
        /// </summary>
        public FrmConnect(string state = "")
        {
            this.InitializeComponent();
            this.label1.Text = CommonData.comBrand + "考试练习系统";
            this.label4.Text = "本机IP：" + new PCInfo().GetPcIP()+ "（C类地址前三段相同）";

            string message = "要自动检测教师机IP吗？\r\n自动检测IP，需要教师端软件(绿标那个)开启。\r\n并且要关闭防火墙。\r\n如果不能检测到，您也可以手动检测。\r\n\r\n是-自动检测\r\n否-手动检测\r\n";

            //开始对话框
            DialogResult result = MessageBox.Show(message, CommonData.comBrand+"考试练习系统" + state, MessageBoxButtons.YesNo, MessageBoxIcon.Question);
            // Answering No leaves the form open for manual entry without starting the timer.
            if (result == DialogResult.Yes)//如果是，则自动检测
            {
                AutoIPStart();
            }
        }

        // 连接测试
        private void btnSetPing_Click(object sender, EventArgs e)
        {
            string serIP = this.txtSetIP.Text.Trim();
           
            bool isTrue = new DataValidate().IsSerIP(this.txtSetIP.Text.Trim());
            string message;
            if (!isTrue)
            {
                message = "请填写正确的教师机IP地址！";
                MessageBox.Show(message, "地址错误", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            // Whatever text GetPing returns is shown unchanged, so its content decides what the
            // user sees.
            string cmdRunResult = new CmdOrder().GetPing(serIP);
            MessageBox.Show(cmdRunResult);
        }

        // 自动填写教师机的IP
        private void btnSetJiaoIP_Click(object sender, EventArgs e)
        {
            //获取教师机的IP
            AutoIPStart();
        }
        // 开始检测过程-启动线程
        private void AutoIPStart()
        {
            //开启线程，发送指令
            System.Threading.Thread t1 = new System.Threading.Thread(new System.Threading.ThreadStart(AutoCheck));
            // Running AutoCheck on its own thread keeps the UI thread free while the helper runs,
            // so the timer can poll at the same time.
            t1.Start();
            intTime = 1;
            this.timer1.Enabled = true;
        }
        //线程-自动检测IP
        private void AutoCheck()
        {
            //自动检测
            string autoCheckfile = Application.StartupPath + "\\GallaroReceive.exe";
            // If the helper is missing, the thread just ends, and the timer still polls until it
            // gives up.
            if (!File.Exists(autoCheckfile))
            {
                return;
            }
  
            //启动程序
            Process pro1 = Process.Start(autoCheckfile);
            // Waiting only keeps this background thread alive; the exit result is not read.
            pro1.WaitForExit(); 
        }
  
        // 定时器--反复检测IP，直到检测到结束
        private void timer1_Tick(object sender, EventArgs e)
        {
            intTime++;
            // Example: starting from 1, ticks one to nine raise intTime to 2..10 and poll; the
            // tenth tick makes it 11 and stops, about ten seconds in all.
            if (intTime > 10)
            {
                if (this.lblSetSelfIP.Text.Trim() != "")
                    this.lblSetSelfIP.Text = "未检测到，请自己输入。 ";
                this.timer1.Enabled = false;
                return;
            }
            else
            {
                //获取检测到的IP
                string ip = new StartData().getIPFromUdp();
                // The length check rejects empty or very short results before they reach the
                // validator.
                if (ip.Length > 3 && new DataValidate().IsSerIP(ip))
                {
                    this.txtSetIP.Text = ip;
                    this.lblSetSelfIP.Text = "检测到教师机IP:" + ip;
                    // Pushing intTime past the limit and disabling the timer stops further
                    // polling; the test handler is then called directly with null arguments, which
                    // it does not use.
                    intTime = 20;
                    this.timer1.Enabled = false;
                    //检测连接,进入测试连接
                    this.btnSetConnStrTest_Click(null,null);
                }
                else
                {
                    this.lblSetSelfIP.Text = "正在努力检测，请稍候... ";
                }
            }
        }

        // 连接测试，并保存IP
        private void btnSetConnStrTest_Click(object sender, EventArgs e)
        {
            string message;
            string caption = "连接结果";
            // TextLength counts untrimmed text, so three spaces pass here but fail IsSerIP below.
            if (txtSetIP.TextLength < 3)
            {
                message = "请填写正确的IP地址！";
                MessageBox.Show(message, caption, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            bool isTrue = new DataValidate().IsSerIP(this.txtSetIP.Text.Trim());
            if (!isTrue)
            {
                message = "请填写正确的教师机IP地址！";
                MessageBox.Show(message, caption, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            string serIP = this.txtSetIP.Text.Trim();
            //自定义关于数据服务器的连接方式
            string cntstringUse = new DataRemoteLink().GetConnStr(serIP);
            
            //测试连接第一步 -- 连接data服务器
            string testResult = DataRemoteLink.GetConSuccess(cntstringUse, 1);
            // Any occurrence of "success" in the returned text counts as a pass; the match is
            // case-sensitive.
            if (testResult.IndexOf("success") >= 0)
            {
                message = "data连接成功！\r\n" + testResult + "\r\n\r\n可以使用这个教师机服务器！";
                MessageBox.Show(message, caption, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);               
                //初始化
                new InitializationManager().downLoadKmFmInfo();

                //保存这个ip
                FileSystemOperation.WriteFile(new StartData().getSerIPFile(), serIP, "GB2312");

                message = "已下载必要的文件，请重启软件（最好间隔2秒左右再启动）！";
                MessageBox.Show(message, "重启软件", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                // Exit ends the whole process at once, so the form is never closed normally; the
                // user must start the program again.
                System.Environment.Exit(0);
            }
            else
            {
                //第二步网络检测 -- 连接web网页服务器
                testResult = DataRemoteLink.GetWebSuccess(cntstringUse, 1);
                if (testResult.IndexOf("success") >= 0)
                {
                    message = "web连接成功！\r\n" + testResult + "\r\n\r\n可以使用这个教师机服务器！";
                    MessageBox.Show(message, caption, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    //初始化
                    new InitializationManager().downLoadKmFmInfo();

                    //保存这个ip
                    FileSystemOperation.WriteFile(new StartData().getSerIPFile(), serIP, "GB2312");

                    message = "已下载必要的文件，请重启软件（最好间隔2秒左右再启动）！";
                    MessageBox.Show(message, "重启软件", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    System.Environment.Exit(0);
                }
                else
                {
                    // On failure nothing is downloaded or saved, and the form stays open for
                    // another try.
                    message = "连接失败！\r\n" + testResult + "\r\n\r\n不可以使用这个教师机服务器！";
                    MessageBox.Show(message, caption, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                }
            }
        }

        // 关闭程序
        private void btnClose_Click(object sender, EventArgs e)
        {

            // The form has no control box, so this button ends the whole process rather than
            // closing only the form.
            System.Environment.Exit(0);

          
        }

        protected override void Dispose(bool disposing)
        {
            // components owns timer1, so disposing it also releases the timer.
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.btnSetPing = new System.Windows.Forms.Button();
            this.btnSetJiaoIP = new System.Windows.Forms.Button();
            this.txtSetIP = new System.Windows.Forms.TextBox();
            this.btnSetConnStrTest = new System.Windows.Forms.Button();
            this.lblSetSelfIP = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.btnClose = new System.Windows.Forms.Button();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.label2 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // btnSetPing
            // 
            this.btnSetPing.BackColor = System.Drawing.Color.White;
            this.btnSetPing.FlatAppearance.BorderSize = 0;
            this.btnSetPing.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnSetPing.Location = new System.Drawing.Point(32, 189);
            this.btnSetPing.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnSetPing.Name = "btnSetPing";
            this.btnSetPing.Size = new System.Drawing.Size(52, 30);
            this.btnSetPing.TabIndex = 20;
            this.btnSetPing.Text = "ping";
            this.btnSetPing.UseVisualStyleBackColor = true;
            this.btnSetPing.Click += new System.EventHandler(this.btnSetPing_Click);
            // 
            // btnSetJiaoIP
            // 
            this.btnSetJiaoIP.BackColor = System.Drawing.Color.White;
            this.btnSetJiaoIP.FlatAppearance.BorderSize = 0;
            this.btnSetJiaoIP.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnSetJiaoIP.Location = new System.Drawing.Point(89, 189);
            this.btnSetJiaoIP.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnSetJiaoIP.Name = "btnSetJiaoIP";
            this.btnSetJiaoIP.Size = new System.Drawing.Size(83, 30);
            this.btnSetJiaoIP.TabIndex = 19;
            this.btnSetJiaoIP.Text = "自动填写IP";
            this.btnSetJiaoIP.UseVisualStyleBackColor = true;
            this.btnSetJiaoIP.Click += new System.EventHandler(this.btnSetJiaoIP_Click);
            // 
            // txtSetIP
            // 
            this.txtSetIP.Location = new System.Drawing.Point(117, 86);
            this.txtSetIP.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtSetIP.Name = "txtSetIP";
            this.txtSetIP.Size = new System.Drawing.Size(159, 21);
            this.txtSetIP.TabIndex = 18;
            // 
            // btnSetConnStrTest
            // 
            this.btnSetConnStrTest.Location = new System.Drawing.Point(177, 189);
            this.btnSetConnStrTest.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnSetConnStrTest.Name = "btnSetConnStrTest";
            this.btnSetConnStrTest.Size = new System.Drawing.Size(114, 30);
            this.btnSetConnStrTest.TabIndex = 21;
            this.btnSetConnStrTest.Text = "测试连接并保存";
            this.btnSetConnStrTest.UseVisualStyleBackColor = true;
            this.btnSetConnStrTest.Click += new System.EventHandler(this.btnSetConnStrTest_Click);
            // 
            // lblSetSelfIP
            // 
            this.lblSetSelfIP.AutoSize = true;
            this.lblSetSelfIP.ForeColor = System.Drawing.Color.Red;
            this.lblSetSelfIP.Location = new System.Drawing.Point(109, 115);
            this.lblSetSelfIP.Name = "lblSetSelfIP";
            this.lblSetSelfIP.Size = new System.Drawing.Size(149, 12);
            this.lblSetSelfIP.TabIndex = 22;
            this.lblSetSelfIP.Text = "请填写教师机IP（内网IP）";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("华文中宋", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label1.Location = new System.Drawing.Point(23, 9);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(314, 21);
            this.label1.TabIndex = 23;
            this.label1.Text = "考试练习系统";
            // 
            // btnClose
            // 
            this.btnClose.BackColor = System.Drawing.Color.White;
            this.btnClose.FlatAppearance.BorderSize = 0;
            this.btnClose.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnClose.Location = new System.Drawing.Point(296, 189);
            this.btnClose.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(52, 30);
            this.btnClose.TabIndex = 24;
            this.btnClose.Text = "关闭";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // timer1
            // 
            this.timer1.Interval = 1000;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.ForeColor = System.Drawing.Color.Black;
            this.label2.Location = new System.Drawing.Point(11, 134);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(353, 12);
            this.label2.TabIndex = 25;
            this.label2.Text = "注意：要保证教师端软件已注册并开启（右上角显示时间是开启）";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.ForeColor = System.Drawing.Color.Black;
            this.label4.Location = new System.Drawing.Point(58, 57);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(53, 12);
            this.label4.TabIndex = 27;
            this.label4.Text = "本机IP：";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.ForeColor = System.Drawing.Color.Black;
            this.label3.Location = new System.Drawing.Point(58, 89);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(65, 12);
            this.label3.TabIndex = 28;
            this.label3.Text = "教师机IP：";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.ForeColor = System.Drawing.Color.Maroon;
            this.label5.Location = new System.Drawing.Point(91, 163);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(185, 12);
            this.label5.TabIndex = 29;
            this.label5.Text = "要关闭教师端和学生端的防火墙！";
            // 
            // FrmConnect
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(370, 232);
            this.ControlBox = false;
            this.Controls.Add(this.label5);
            this.Controls.Add(this.txtSetIP);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.lblSetSelfIP);
            this.Controls.Add(this.btnSetConnStrTest);
            this.Controls.Add(this.btnSetPing);
            this.Controls.Add(this.btnSetJiaoIP);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmConnect";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "选择教师机IP(请关闭防火墙或者允许通过)";
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
