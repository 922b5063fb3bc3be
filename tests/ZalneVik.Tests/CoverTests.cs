using System;
using System.Collections.Generic;
using System.Configuration;
using System.IO;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Common;
using Xunit;
using ZalneVik.BLL;
using ZalneVik.BLL.TDAL;
using ZalneVik.Models;
using static ZalneVik.Tests.ExamTests;

namespace ZalneVik.Tests
{
    /// <summary>
    /// 封面的软件设置、激活注册、清空/恢复记录、成绩提交（在线成绩网站替身 stubs/userscore），以及注册门槛
    /// </summary>
    public class CoverTests
    {
        private static readonly Encoding gb = Encoding.GetEncoding("GB2312");

        public CoverTests()
        {
            ProgramFolder.Start();
            CommonData.freeKhhPre = "99903";   //同封面preLoad
            //成绩网站地址取程序的.config；外部网址都交给本机的替身（它一律拒绝），测试不向外连接
            string url = ConfigurationManager.OpenExeConfiguration(ProgramFolder.Dir + "zalnevik.exe").AppSettings.Settings["userScoreUrl"].Value;
            CommonData.userScoreUrl = url;
            WebRequest.DefaultWebProxy = new WebProxy(url, true);
        }

        /// <summary>
        /// 自动回答弹出的提示框（MessageBox），记下提示文字
        /// </summary>
        private sealed class Dialogs : IDisposable
        {
            public readonly List<string> Texts = new List<string>();
            private readonly System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer();

            public Dialogs(DialogResult answer)
            {
                timer.Interval = 50;
                timer.Tick += (s, e) =>
                {
                    foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
                    {
                        if (f.GetType().Name != "MessageBoxForm" || f.DialogResult != DialogResult.None) continue;
                        FieldInfo fi = f.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
                        Texts.Add(fi == null ? f.Text : (string)fi.GetValue(f));
                        f.DialogResult = answer;
                    }
                };
                timer.Start();
            }

            public string All { get { return string.Join("|", Texts); } }

            public void Dispose()
            {
                timer.Dispose();
            }
        }

        [Fact]
        public void Settings_FontSizeAndOptionAreKept()
        {
            string fontFile = local(new StartData().getExamFontFile());
            string oldFont = File.Exists(fontFile) ? File.ReadAllText(fontFile, gb) : null;
            string oldRnd = SysParaManager.GetSysValue("rndpath");
            try
            {
                using (FrmCover frm = new FrmCover())
                {
                    NumericUpDown num = Ctl<NumericUpDown>(frm, "numFontSize");
                    int size = num.Value == 14 ? 13 : 14;
                    num.Value = size;
                    CheckBox rnd = Ctl<CheckBox>(frm, "chckRndPath");
                    rnd.Checked = false;
                    rnd.Checked = true;
                    Assert.Equal(size, FrmCover.getExamFontSize());
                }
                Assert.Equal("1", SysParaManager.GetSysValue("rndpath"));
            }
            finally
            {
                if (oldFont == null) File.Delete(fontFile); else File.WriteAllText(fontFile, oldFont, gb);
                new SysParaManager().SetSysValue("rndpath", oldRnd);
            }
        }

        [Fact]
        public void OpenPageOrFolder_FailureIsLoggedAndCoverStaysOpen()
        {
            //资源下载、双击注册状态（安装文件夹）、首页的链接：打不开时记入 openfile.txt，封面不关闭
            string log = ProgramFolder.Dir + "openfile.txt";
            File.Delete(log);
            using (Dialogs d = new Dialogs(DialogResult.OK))
            using (FrmCover frm = new FrmCover())
            {
                frm.Show();
                Call(frm, "btnHelp_Click", null, EventArgs.Empty);
                Call(frm, "lblIsReg_MouseDoubleClick", null, null);
                Call(frm, "richTextHome_LinkClicked", null, new LinkClickedEventArgs(CommonData.userScoreUrl));
                Assert.True(frm.Visible);
            }
            string text = File.ReadAllText(log, gb);
            Assert.Contains("downSoft", text);
            Assert.Contains("openPath", text);
            Assert.Contains("openLink", text);
        }

        [Theory]
        [InlineData("12345678901234567890123")]
        [InlineData("QWERTYUIOPASDFGHJKLZXCVBNMQWE")]
        public void Register_WrongCodeIsRefusedAndNotStored(string code)
        {
            using (Dialogs d = new Dialogs(DialogResult.OK))
            using (FrmCover frm = new FrmCover())
            {
                Ctl<TextBox>(frm, "txtRegSqm").Text = code;
                Call(frm, "btnReg_Click", null, EventArgs.Empty);
                Assert.Contains("授权码不正确", d.All);
            }
            //授权码（98）与注册码（96、97）保存处都没有这个码
            foreach (string key in new[] { "96", "97", "98" })
                Assert.NotEqual(code, (string)Call(new SysRegInfo(), "ReadInfo", key, code.Length));
            Assert.True(CommonData.curPC.pcIsReg < 2);
        }

        [Fact]
        public void ClearRecords_ThenRecoverFromBackup()
        {
            string ksPath = local(CommonData.ksAppDataPath);
            string keep = Path.Combine(Path.GetTempPath(), "h5ksdata" + Guid.NewGuid().ToString("N"));
            string bakDay = local(new BackupFilesService().getBackupFolder() + new StringOper().Day2Str());
            bool hadBak = Directory.Exists(bakDay);
            string[] startFiles = { "sysexefiletime.txt", "dataSysfiletime.txt" };
            Dictionary<string, byte[]> oldFiles = startFiles.Where(f => File.Exists(ProgramFolder.Dir + f))
                .ToDictionary(f => f, f => File.ReadAllBytes(ProgramFolder.Dir + f));
            FileSystemOperation.CopyFolder(ksPath, keep);
            string record = ksPath + "300001.rar";
            try
            {
                File.WriteAllText(record, "2024-01-02 10:00:00,90,90,1", gb);
                using (Dialogs d = new Dialogs(DialogResult.Yes))
                using (FrmCover frm = new FrmCover())
                {
                    Call(frm, "btnSetDel_Click", null, EventArgs.Empty);
                    Assert.Contains("已清空答题记录", d.All);
                }
                Assert.False(File.Exists(record));

                using (Dialogs d = new Dialogs(DialogResult.OK))
                using (FrmRecovery frm = new FrmRecovery())
                {
                    Call(frm, "FrmRecovery_Load", null, EventArgs.Empty);
                    Ctl<ListBox>(frm, "lstBackup").SelectedItem = Path.GetFileName(bakDay);
                    Call(frm, "btnRecover_Click", null, EventArgs.Empty);
                    Assert.Contains("已恢复", d.All);
                }
                Assert.Equal("2024-01-02 10:00:00,90,90,1", File.ReadAllText(record, gb));
            }
            finally
            {
                FileSystemOperation.DeleteFDWithoutSelf(ksPath);
                FileSystemOperation.CopyFolder(keep, ksPath);
                FileSystemOperation.DeleteFile(keep);
                if (!hadBak) FileSystemOperation.DeleteFile(bakDay);
                foreach (var f in oldFiles) File.WriteAllBytes(ProgramFolder.Dir + f.Key, f.Value);
            }
        }

        [Fact]
        public void HandIn_ScoreIsSubmittedToScoreSite()
        {
            Assert.Contains("<html", FileSystemOperation.GetTxtFromUri(CommonData.userScoreUrl + "User/userscore/0", "UTF-8"));
            string submitFile = local(new StartData().getSubmitFile());
            string oldSubmit = File.Exists(submitFile) ? File.ReadAllText(submitFile, gb) : null;
            string oldZcm = CommonData.curPC.pcNumZcm;
            int oldReg = CommonData.curPC.pcIsReg;
            examType oldType = CommonData.examType;
            Examination oldExam = CommonData.curExamination;
            string id = DateTime.Now.Ticks.ToString();
            try
            {
                //加入班级后（页面带 zxrdsuccess）自动提交打开；家庭版有授权码
                File.WriteAllText(submitFile, "auto", gb);
                CommonData.curPC.pcNumZcm = id;
                CommonData.curPC.pcIsReg = 1;
                CommonData.examType = examType.moni;
                CommonData.curExamNo = 1;
                CommonData.curExamination = new Examination() { eNo = 1, eLastScore = 87.5 };
                CommonData.subScore = 0;
                new ExamPub().SubmitScore();
                Assert.Equal(1, CommonData.subScore);
                string page = "";
                for (int i = 0; i < 100 && page.IndexOf("Moni2") < 0; i++)
                {
                    Thread.Sleep(100);
                    page = FileSystemOperation.GetTxtFromUri(CommonData.userScoreUrl + "User/userscore/" + id, "UTF-8");
                }
                Assert.Contains("<td>Moni2</td><td>87.5</td>", page);
            }
            finally
            {
                if (oldSubmit == null) File.Delete(submitFile); else File.WriteAllText(submitFile, oldSubmit, gb);
                CommonData.curPC.pcNumZcm = oldZcm;
                CommonData.curPC.pcIsReg = oldReg;
                CommonData.examType = oldType;
                CommonData.curExamination = oldExam;
                CommonData.curExamNo = 0;
            }
        }

        [Fact]
        public void Unregistered_GatedExamIsRefused()
        {
            using (Dialogs d = new Dialogs(DialogResult.OK))
            using (FrmCover frm = new FrmCover())
            {
                CommonData.curPC.pcIsReg = 0;
                int reg = (int)Call(frm, "IsRegState", examType.moni, 1, 1);
                Assert.True(reg < 2);
                Assert.Contains("要注册后才能使用", d.All);
                Assert.Same(Ctl<TabPage>(frm, "tabPageReg"), Ctl<TabControl>(frm, "tabControl1").SelectedTab);
            }
        }
    }
}
