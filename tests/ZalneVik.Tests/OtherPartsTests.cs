using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Common;
using DalneTo;
using Xunit;
using ZalneVik.BLL.TDAL;
using ZalneVik.Models;

namespace ZalneVik.Tests
{
    /// <summary>
    /// CydaDex、DalneTo、ObretoUpdate；替身：stubs/teacher/start.sh（教师机）与 stubs/obreto/start.sh（升级网站 127.0.0.1:8071）
    /// </summary>
    public class OtherPartsTests : IDisposable
    {
        readonly SavedLink saved = new SavedLink();
        public void Dispose() { saved.Dispose(); }

        // 点按钮，关掉随后弹出的提示框，返回提示的文字
        static string ClickAndCloseBox(Button b)
        {
            string text = null;
            Timer t = new Timer { Interval = 200 };
            t.Tick += (s, e) =>
            {
                foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
                    if (f.GetType().Name == "MessageBoxForm")
                    {
                        text = (string)f.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(f);
                        f.Close();
                    }
            };
            t.Start();
            b.PerformClick();
            t.Dispose();
            return text;
        }

        [Fact]
        public void CydaDex_PickedCity_WritesSubjectFile_PlaceholderRefused()
        {
            string km = new ConfigFile().getKmFile(), exe = Teacher.Bin + "/zalnevik.exe";
            string line = FileSystemOperation.ReadMultiFileToList(Teacher.Bin + "/kmlist.ini", "GB2312")[0];
            File.Move(exe, exe + ".h6");   // 测试中不重新打开考试程序
            Teacher.Keep(km, () =>
            {
                try
                {
                    FileSystemOperation.WriteFile(km, "<>-[zzzz]", "GB2312");
                    CydaDex.FrmCitySel f = new CydaDex.FrmCitySel();
                    f.Show();
                    Button ok = (Button)f.Controls.Find("btnOk", true)[0];
                    Assert.Equal("请选择您考试所在地市！", ClickAndCloseBox(ok));
                    Assert.Equal("<>-[zzzz]", FileSystemOperation.ReadSingleFile(km, "GB2312"));
                    ((ComboBox)f.Controls.Find("combAreaList", true)[0]).SelectedIndex = 1;
                    Assert.StartsWith("已选择-示例市", ClickAndCloseBox(ok));
                    Assert.Equal(line, FileSystemOperation.ReadSingleFile(km, "GB2312"));
                }
                finally { File.Move(exe + ".h6", exe); }
            });
        }

        [Fact]
        public void DalneTo_PullsProgramFiles_AndCopiesThem()
        {
            GallaroSNormal sn = new GallaroSNormal();
            Assert.Equal("success[ks01]", sn.GetConSuccess(Teacher.IP, "5166"));
            string got = Teacher.Bin + "/sysdll/ValriNo.dll", dest = Path.Combine(Path.GetTempPath(), "h6copy" + Guid.NewGuid().ToString("N"));
            Teacher.Keep(Teacher.Bin + "/setup1.txt", () => Teacher.Keep(Teacher.Bin + "/sysexefiletime.txt", () => Teacher.KeepFolder(Teacher.Bin + "/sysdll", () =>
            {
                if (File.Exists(got)) File.Delete(got);
                Assert.Equal(1, sn.Data2SysFile(Teacher.IP, "5166", "sysdll"));   // 取到程序目录 sysdll\（安装后由升级程序/客户端建好）
                Assert.Equal("isuped", GallaroSNormal.ReadSingleFile(Teacher.Bin + "/setup1.txt"));
                DateTime old = new DateTime(2000, 1, 1);
                File.SetLastWriteTime(got, old);
                Assert.Equal(1, sn.Data2SysFile(Teacher.IP, "5166", "sysdll"));   // 再次启动：MD5 相同的文件不再下载
                Assert.Equal(old, File.GetLastWriteTime(got));
                GallaroSNormal.CopyFolder(Teacher.Bin + "\\sysdll", dest);        // 下次启动复制进程序目录（此处复制到临时目录）
                Teacher.Link();
                Assert.Equal(DataFileService.getDataFileMd5("ValriNo.dll", "sysdll1"), Teacher.Md5(dest + "/ValriNo.dll"));
            })));
            Directory.Delete(dest, true);
        }

        // 给出升级网站地址（与 001_ObretoUpdate/App.config 相同），在程序目录里运行 ObretoUpdate
        static void RunObreto(string site)
        {
            Teacher.Reset();
            string[] old = { CommonData.obretoUrl, CommonData.sourceUrl, CommonData.sourceBakUrl };
            CommonData.obretoUrl = site;
            CommonData.sourceUrl = site + "source/";
            CommonData.sourceBakUrl = site + "sourcebak/";
            string cwd = Directory.GetCurrentDirectory();
            Directory.SetCurrentDirectory(Teacher.Bin);
            try { typeof(ObretoUpdate.Program).GetMethod("Main", BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, new object[] { new string[0] }); }
            finally
            {
                Directory.SetCurrentDirectory(cwd);
                CommonData.obretoUrl = old[0]; CommonData.sourceUrl = old[1]; CommonData.sourceBakUrl = old[2];
            }
        }
        static void KeepObretoFiles(Action act)
        {
            string b = Teacher.Bin;
            Teacher.Keep(b + "/itdata.ico", () => Teacher.Keep(b + "/itdata.ico_1", () => Teacher.Keep(b + "/SysCopy1.exe.config",
                () => Teacher.Keep(b + "/tmpdata/upfilelog.ini", () => Teacher.Keep(b + "/tmpdata/upfilelog.txt", act)))));
        }

        [Fact]
        public void ObretoUpdate_RefreshesListsAndDownloadsFiles()
        {
            string file = ConfigFile.getFullFilePathByClassCode("289101", "A01");
            KeepObretoFiles(() => Teacher.Keep(file, () =>
            {
                File.Delete(Teacher.L(file));
                RunObreto("http://127.0.0.1:8071/");
                Assert.Equal("zxrdsoft,127.0.0.1,5166", FileSystemOperation.ReadSingleFile(Teacher.Bin + "/itdata.ico", "GB2312").Trim());
                Assert.Equal("end-updata.....", FileSystemOperation.ReadSingleFile(Teacher.Bin + "/tmpdata/upfilelog.ini", "GB2312"));
                Assert.Equal(DataFileService.getFileMd5FromXml("289101", "A01"), Teacher.Md5(file));
            }));
        }

        [Fact]
        public void NoServer_UpdaterStops_LauncherFindsNoTeacher()
        {
            KeepObretoFiles(() =>
            {
                if (File.Exists(Teacher.Bin + "/tmpdata/upfilelog.ini")) File.Delete(Teacher.Bin + "/tmpdata/upfilelog.ini");
                RunObreto("http://127.0.0.1:9/");   // 升级网站不通
                Assert.False(File.Exists(Teacher.Bin + "/tmpdata/upfilelog.ini"));
            });
            GallaroSNormal sn = new GallaroSNormal();
            Assert.Equal("nocon", sn.GetConSuccess("127.0.0.3", "5166"));
            Assert.Equal(0, sn.Data2SysFile("127.0.0.3", "5166", "sysdll"));
            using (FrmStart f = new FrmStart())
                Assert.Contains("请求失败", (string)ExamTests.Call(f, "GetPing", "教师机"));   //填的不是地址
        }

        [Fact]
        public void UnreadableFileList_IsRebuiltFromDatabase()
        {
            Teacher.Reset();
            CommonData.conStringJiaoData = new DataRemoteLink().GetConnStr("127.0.0.1");   // 家用版：数据源 itdata.ico 指向的数据库
            CommonData.conBackResult = DataRemoteLink.GetConSuccess(CommonData.conStringJiaoData, 1);
            string list = ConfigFile.getMd5ListFile("Y01");
            Teacher.Keep(list, () =>
            {
                File.WriteAllText(Teacher.L(list), "not a list");
                Assert.Equal(0, new DataFileService().downFileList("Y01", 0));
                Assert.True(XmlFileBasic.isLegalXmlFile(list) > 0);
            });
        }
    }
}
