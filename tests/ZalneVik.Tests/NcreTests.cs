using System;
using System.IO;
using System.Linq;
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
    /// 等级考试类示例科目ks02（参数ncre=1）：选科目、启动、模拟考场一 → FrmMNCREMain + FrmMNCREOper + FrmMNChoice，作答、交卷
    /// </summary>
    public class NcreTests
    {
        public NcreTests()
        {
            ProgramFolder.Start();
        }

        [Fact]
        public void NcreSubject_MockExam1_ChoicePartThenHandIn()
        {
            string km = local(new ConfigFile().getKmFile()), score = local(CommonData.ksAppDataPath + "300000.rar");
            byte[] oldKm = File.ReadAllBytes(km), oldScore = File.Exists(score) ? File.ReadAllBytes(score) : null;
            try
            {
                //同CydaDex选第二个地市：kmlist.ini的那一行写进kmdm.txt；再同封面启动（家庭版不下载）
                string line = FileSystemOperation.ReadMultiFileToList(ProgramFolder.Dir + "kmlist.ini", "GB2312")[1];
                FileSystemOperation.WriteFile(km, line, "GB2312");
                new InitializationManager().getKmdmInfo();
                new InitializationManager().AllInitSet();
                Assert.Equal("ks02", CommonData.kmdm);
                if (CommonData.emSysColor == null) new ExamPub().getSysColor();

                using (Auto auto = new Auto())
                using (FrmCover cover = new FrmCover())
                {
                    Call(cover, "SetExamList");
                    Call(cover, "startKs", 0, examType.moni);
                    FrmLogin login = WaitFor<FrmLogin>();
                    Ctl<TextBox>(login, "logTxtNo").Text = "20240002";
                    Ctl<TextBox>(login, "logTxtUserName").Text = "李四";
                    Call(login, "logBtnEnter_Click", null, EventArgs.Empty);
                    //考生须知自动开始考试，打开等级考试窗口（用到示例数据中的空白图片）
                    FrmMNCREOper oper = WaitFor<FrmMNCREOper>();
                    FrmMNCREMain main = Application.OpenForms.OfType<FrmMNCREMain>().Single();

                    //选择题部分（对话框）：第1题答对，结束选择题并确认
                    auto.Also = f =>
                    {
                        if (!(f is FrmMNChoice)) return false;
                        CommonData.curPaperList[0].uAnswer = CommonData.curPaperList[0].qStAnswer;
                        ((FrmMNChoice)f).SetAlreadyQues(0);
                        f.BeginInvoke((Action)(() => Call(f, "btnClose_Click", null, EventArgs.Empty)));
                        return true;
                    };
                    Call(oper, "btnKsPath_Click", null, EventArgs.Empty);
                    Assert.True(oper.Enabled && main.Enabled);   //对话框结束后其它窗口可用

                    //打开Word操作题，考生文件夹打不开时记入日志、考试继续；在准备好的考生文件中做对
                    Button[] btns = Ctl<SplitContainer>(oper, "splitContainer1").Panel1.Controls.OfType<Button>().ToArray();
                    string log = ProgramFolder.Dir + "openfile.txt";
                    File.Delete(log);
                    btns[1].PerformClick();
                    Call(oper, "btnKsPath_Click", null, EventArgs.Empty);
                    Assert.Contains("openPath", File.ReadAllText(log));
                    CurPaper word = CommonData.curPaperList[CommonData.curQuesId];
                    WriteDocx(word.oFilePath + word.oMainFileName, true, true);

                    //交卷：提示答“是”，确认，评分后返回试卷
                    Call(main, "btnClose_Click", null, EventArgs.Empty);
                    Assert.Contains("FrmPing", auto.Seen);
                    Assert.Equal(35, CommonData.curExamination.eLastScore, 2);
                    Assert.Equal("成绩：35", Ctl<Label>(main, "lblStuKsNo").Text);
                    Assert.Equal(new[] { "选择题 10分", "Word操作题 25分", "Excel操作题 0分" },
                        Ctl<SplitContainer>(oper, "splitContainer1").Panel1.Controls.OfType<Button>().Select(b => b.Text));
                }
            }
            finally
            {
                foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => !(f is FrmCover)).ToList()) f.Dispose();
                string u = (CommonData.userTruePath ?? "").TrimEnd('\\');
                foreach (string d in new[] { u, u + "_Source" })
                    if (u != "" && Directory.Exists(local(d))) Directory.Delete(local(d), true);
                File.Delete(local(ConfigFile.getFullFilePathByClassCode("289024", "ks02")));   //本机参数（封面写入）
                File.WriteAllBytes(km, oldKm);
                if (oldScore == null) File.Delete(score); else File.WriteAllBytes(score, oldScore);
                CommonData.isJiaoJuan = false;
                CommonData.isJieXi = false;
                CommonData.AllExamList = null;
                new InitializationManager().getKmdmInfo();
                new InitializationManager().AllInitSet();
            }
        }
    }
}
