using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Common;
using Xunit;
using ZalneVik.BLL;
using ZalneVik.BLL.TDAL;
using ZalneVik.Models;

namespace ZalneVik.Tests
{
    /// <summary>
    /// 机房模式的公共准备：教师机替身（stubs/teacher/start.sh）在 127.0.0.2:5166（数据库）与 http://127.0.0.2/（web）
    /// </summary>
    internal static class Teacher
    {
        public const string IP = "127.0.0.2";
        public static string Bin { get { return Application.StartupPath; } }
        public static string L(string p) { return p.Replace('\\', '/'); }

        // 学生机连上教师机（appComClass=1），返回 getConStat 的回答
        public static string Link()
        {
            Reset();
            CommonData.appComClass = 1;
            CommonData.kmdm = "ks01";
            CommonData.conStringJiaoData = new DataRemoteLink().GetConnStr(IP);
            CommonData.fileWebUrl = "http://" + IP + "/";
            CommonData.conBackResult = DataRemoteLink.GetConSuccess(CommonData.conStringJiaoData, 1);
            return CommonData.conBackResult;
        }
        public static void Reset()
        {
            CommonData.appComClass = 0; CommonData.kmdm = "no";
            CommonData.conStringJiaoData = ""; CommonData.conBackResult = ""; CommonData.webBackResult = "";
            CommonData.conErrTime = 0; CommonData.webErrTime = 0; CommonData.fileWebUrl = "";
            FileSystemOperation.isRemote = 0;
        }
        // 执行 act，之后把文件还原成原样（原来没有就删掉）
        public static void Keep(string path, Action act)
        {
            path = L(path);
            byte[] old = File.Exists(path) ? File.ReadAllBytes(path) : null;
            try { act(); }
            finally
            {
                if (old != null) File.WriteAllBytes(path, old);
                else if (File.Exists(path)) File.Delete(path);
            }
        }
        // 执行 act，之后把文件夹里的文件还原成原样（原来没有这个文件夹就删掉）；执行前文件夹一定存在
        public static void KeepFolder(string dir, Action act)
        {
            dir = L(dir);
            bool had = Directory.Exists(dir);
            var old = had ? Directory.GetFiles(dir).ToDictionary(f => f, File.ReadAllBytes) : null;
            Directory.CreateDirectory(dir);
            try { act(); }
            finally
            {
                if (!had) Directory.Delete(dir, true);
                else
                {
                    foreach (string f in Directory.GetFiles(dir)) if (!old.ContainsKey(f)) File.Delete(f);
                    foreach (var kv in old) File.WriteAllBytes(kv.Key, kv.Value);
                }
            }
        }
        public static string Md5(string path) { return FileSystemOperation.GetMD5FromFile(L(path)); }
    }

    /// <summary>
    /// 测试前记下 CommonData 的连接状态，测试后还原（别的测试类依赖这些值）
    /// </summary>
    internal sealed class SavedLink : IDisposable
    {
        readonly int cls = CommonData.appComClass, remote = FileSystemOperation.isRemote;
        readonly long ce = CommonData.conErrTime, we = CommonData.webErrTime;
        readonly string[] v = { CommonData.kmdm, CommonData.conStringJiaoData, CommonData.conBackResult, CommonData.webBackResult,
            CommonData.fileWebUrl, CommonData.face, CommonData.dataPath };
        public void Dispose()
        {
            CommonData.appComClass = cls; FileSystemOperation.isRemote = remote; CommonData.conErrTime = ce; CommonData.webErrTime = we;
            CommonData.kmdm = v[0]; CommonData.conStringJiaoData = v[1]; CommonData.conBackResult = v[2]; CommonData.webBackResult = v[3];
            CommonData.fileWebUrl = v[4]; CommonData.face = v[5]; CommonData.dataPath = v[6];
        }
    }

    public class TeacherTests : IDisposable
    {
        readonly SavedLink saved = new SavedLink();
        public void Dispose() { saved.Dispose(); }

        [Fact]
        public void Connect_TestSucceeds_AndConnectIniGivesRoomMode()
        {
            // FrmConnect 的连接测试（机房模式）：教师机IP → 连接串 → getConStat
            Teacher.Reset();
            CommonData.appComClass = 1;
            string conn = new DataRemoteLink().GetConnStr(Teacher.IP);
            Assert.Equal("success[ks01]", DataRemoteLink.GetConSuccess(conn, 1));
            // 连接成功后下载科目文件：首次启动 kmdm 还是 "no"，要下载的是教师机科目 ks01 的文件，不是 img\no\ 下的
            string sub = ConfigFile.getFullFilePathByClassCode("289037", "ks01"), noDir = Teacher.L(CommonData.dataPath + "img\\no");
            try
            {
                Teacher.Keep(sub, () =>
                {
                    File.Delete(Teacher.L(sub));
                    new InitializationManager().downLoadKmFmInfo();
                    Assert.Equal(DataFileService.getDataFileMd5("289037", "ks01"), Teacher.Md5(sub));
                    Assert.False(Directory.Exists(noDir));
                });
            }
            finally { if (Directory.Exists(noDir)) Directory.Delete(noDir, true); }
            string ini = new StartData().getSerIPFile();
            Teacher.Keep(ini, () =>
            {
                FileSystemOperation.WriteFile(ini, Teacher.IP, "GB2312");   // FrmConnect 保存的 connect.ini
                Assert.Equal(1, new DataRemoteLink().getAppClass());
                Assert.Equal("http://127.0.0.2/", CommonData.fileWebUrl);
                Assert.Contains("server=127.0.0.2;port=5166", CommonData.conStringJiaoData);
            });
        }

        [Fact]
        public void StartDownload_ListAndFileComeFromDatabase()
        {
            Assert.Equal("success[ks01]", Teacher.Link());
            string list = ConfigFile.getMd5ListFile("W01"), file = ConfigFile.getFullFilePathByClassCode("030101", "W01");
            Teacher.Keep(list, () => Teacher.Keep(file, () =>
            {
                File.Delete(Teacher.L(list)); File.Delete(Teacher.L(file));
                Assert.Equal(1, new DataFileService().initMd5FileXml("W01"));
                Assert.True(new DataFileService().downFileList("W01", 0) > 0);
                Assert.Equal(DataFileService.getDataFileMd5("030101", "W01"), Teacher.Md5(file));
            }));
        }

        [Fact]
        public void StartDownload_FromWebFolder_WhenDatabaseIsOff()
        {
            Teacher.Link();
            CommonData.conBackResult = "nocon";
            Assert.Equal("success[ks01]", DataRemoteLink.GetWebSuccess(CommonData.conStringJiaoData, 1));
            Assert.Equal("http://127.0.0.2/", CommonData.fileWebUrl);
            string list = ConfigFile.getMd5ListFile("W01"), file = ConfigFile.getFullFilePathByClassCode("030102", "W01");
            Teacher.Keep(list, () => Teacher.Keep(file, () =>
            {
                File.Delete(Teacher.L(list)); File.Delete(Teacher.L(file));
                Assert.Equal(1, new DataFileService().initMd5FileXml("W01"));
                Assert.Equal(1, DataFileService.initFileFromDataOrWeb("030102", "W01"));
                Assert.Equal(DataFileService.getFileMd5FromXml("030102", "W01"), Teacher.Md5(file));
                File.WriteAllText(Teacher.L(file), "changed");   //本地文件与列表不符时从网站重新下载
                Assert.Equal(1, DataFileService.initFileFromDataOrWeb("030102", "W01"));
                Assert.Equal(DataFileService.getFileMd5FromXml("030102", "W01"), Teacher.Md5(file));
            }));
        }

        [Fact]
        public void Login_RosterOnly_AndNoSecondLogin()
        {
            Teacher.Link();
            Assert.Equal("YESUNO", SysParaManager.GetJiaoSysValue("qiangzhi"));
            Assert.Equal("张明", new SysUserManager().GetUserByNo("20240101").userName);
            Assert.Equal("863170666", new SysUserManager().GetUserByNo("20249999").userNo);   // 名单外：FrmLogin 拒绝
            try
            {
                Assert.Equal(1, new SysUserManager().AddUserFromExcel("'20249998','Mary O'Neil','高一(1)班','女',''"));   // 名单导入：名字带撇号、备注为空
                Assert.Equal("Mary O'Neil", new SysUserManager().GetUserByNo("20249998").userName);
            }
            finally { new SysUserService().DelUserByNoList("20249998"); }
            Assert.Equal("NOREPEAT", SysParaManager.GetJiaoSysValue("repeat"));
            string memo = "h6login" + Guid.NewGuid().ToString("N");
            Assert.Equal(0, KaoshiManager.CheckRepeat("20240102"));
            try
            {
                KaoshiManager.SaveKaoshi(new Kaoshi { userNo = "20240102", userName = "李华", state = "开始考试", score = "0", memo = memo, userMemo = "0" });
                Assert.Equal(1, KaoshiManager.CheckRepeat("20240102"));   // 第二次登录被拒
            }
            finally { new KaoshiService().DelKaoshiByNoList(memo); }
        }

        [Fact]
        public void TeacherPaper_Exam300()
        {
            Teacher.Link();
            Examination e = new ExaminationService().GetExamByNo(300);
            Assert.Equal(300, e.eNo);
            Assert.Equal("教师试卷", e.eName);
            Assert.NotEqual("", e.eQNoList);
        }

        [Fact]
        public void ExamStart_WritesKaoshiRow()
        {
            Teacher.Link();
            SysUser u0 = CommonData.curUser; SysPC p0 = CommonData.curPC; Examination e0 = CommonData.curExamination;
            CommonData.curUser = new SysUser { userNo = "20240103", userName = "王芳", userClass = "高一(2)班" };
            CommonData.curPC = new SysPC { pcName = "pc-h6", pcIP = "127.0.0.9" };
            CommonData.curExamination = new Examination { eName = "教师试卷" };
            string memo = "h6exam" + Guid.NewGuid().ToString("N");
            try
            {
                new ExamPub().setKaoshiScore(memo);
                Kaoshi k = KaoshiManager.GetKaoshiList().Find(x => x.memo == memo);
                Assert.Equal("开始考试", k.state);
                Assert.Equal("20240103", k.userNo);
            }
            finally
            {
                new KaoshiService().DelKaoshiByNoList(memo);
                CommonData.curUser = u0; CommonData.curPC = p0; CommonData.curExamination = e0;
            }
        }

        [Fact]
        public void SaveSysPc_RegistersThisPc()
        {
            Teacher.Link();
            string no = "h6pc" + Guid.NewGuid().ToString("N");
            try
            {
                SysCurPCManager.SaveSysPC(new SysPC { pcId = "temp", pcName = "pc-h6", pcNo = no, pcIP = "127.0.0.9", pcTest = "0001" });
                Assert.Equal("127.0.0.9", SysCurPCService.GetSysPcByNo(no).pcIP);
            }
            finally { new SysCurPCService().DelPCByNoList("'" + no + "'"); }
        }

        [Fact]
        public void NoServer_BothLinksFail()
        {
            Teacher.Reset();
            CommonData.appComClass = 1;
            string conn = new DataRemoteLink().GetConnStr("127.0.0.3");   // 这个地址上没有教师机
            Assert.Equal("nocon", DataRemoteLink.GetConSuccess(conn, 1));
            Assert.DoesNotContain("success", DataRemoteLink.GetWebSuccess(conn, 1));
        }

        [Fact]
        public void WrongSubjectInGetConStat_ClientFollowsTeacher_NoFilesForIt()
        {
            Teacher.Link();
            try
            {
                new SysParaDataService().SetSysValueFromData("kmdm", "zz99");   // 教师机换了科目
                Assert.Equal("success[zz99]", DataRemoteLink.GetConSuccess(CommonData.conStringJiaoData, 1));
                DataRemoteLink.GetConSuccess(CommonData.conStringJiaoData, 0);
                Assert.Equal("zz99", CommonData.kmdm);
                Assert.Equal(0, new DataFileService().initMd5FileXml("zz99"));
            }
            finally
            {
                new SysParaDataService().SetSysValueFromData("kmdm", "ks01");
                Directory.Delete(Teacher.L(ConfigFile.getFullPathByClass("zz99")), true);
            }
        }

        [Fact]
        public void FileWithOtherChecksum_IsFetchedAgain()
        {
            Teacher.Link();
            string file = ConfigFile.getFullFilePathByClassCode("030101", "W01");
            Teacher.Keep(file, () =>
            {
                new DataFileService().initMd5FileXml("W01");
                File.WriteAllText(Teacher.L(file), "changed");
                Assert.Equal(1, DataFileService.initFileFromDataOrWeb("030101", "W01"));
                Assert.Equal(DataFileService.getFileMd5FromXml("030101", "W01"), Teacher.Md5(file));
            });
        }
    }
}
