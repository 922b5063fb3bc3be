using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Xunit;
using ZalneVik.BLL;
using ZalneVik.BLL.TDAL;
using ZalneVik.Models;

namespace ZalneVik.Tests
{
    /// <summary>
    /// 等级考试类科目（参数ncre=1）的模拟考试：FrmLogPre → FrmMNChoice + FrmMNCREOper + FrmMNCREMain
    /// </summary>
    public class NcreTests
    {
        public NcreTests()
        {
            ProgramFolder.Start();
        }

        private static string local(string path)
        {
            return path.Replace('\\', Path.DirectorySeparatorChar);
        }

        private static IEnumerable<Control> all(Control c)
        {
            foreach (Control s in c.Controls)
            {
                yield return s;
                foreach (Control t in all(s)) yield return t;
            }
        }

        [Fact]
        public void MockExam_NcreSubject_OperHasPaper_AndShowsScoresAfterHandIn()
        {
            string para24 = local(ConfigFile.getParaUserFile24());
            byte[] old24 = File.Exists(para24) ? File.ReadAllBytes(para24) : null;
            //等级考试界面用到的图片，示例科目中没有时用空白图
            string img = local(CommonData.dataPath + "img\\");
            List<string> made = new[] { "930000", "670001", "680000", "680001", "680002", "680003", "680004" }
                .Select(p => img + p + ".jpg").Concat(new[] { local(new ConfigFile().getQNoBackImg(0)) }).Where(p => !File.Exists(p)).ToList();
            foreach (string p in made) using (Bitmap b = new Bitmap(4, 4)) b.Save(p, ImageFormat.Jpeg);
            string oldSet = CommonData.userSetPath;
            try
            {
                new SysParaService().SetSysValue("ncre", "1");
                Assert.Equal(1, SysParaService.kmNcreClass());
                if (CommonData.emSysColor == null) new ExamPub().getSysColor();
                //同封面模拟考场列表、FrmCover.startKs(0, moni) 和 FrmLogin.startKs
                CommonData.AllExamList = new ExaminationManager().GetExamList();
                CommonData.examType = examType.moni;
                CommonData.curExamNo = 0;
                CommonData.curExamination = new ExaminationManager().GetExamByNo(0);
                CommonData.isJiaoJuan = false;
                CommonData.isJieXi = false;
                CommonData.ksExamName = CommonData.curExamination.eName;
                CommonData.curUser = new SysUserManager().GetUserByNo("");
                CommonData.curUser.userNo = "10086";
                CommonData.curUser.userName = "考生甲";
                CommonData.userSetPath = Path.Combine(Path.GetTempPath(), "h8ncre") + "\\";
                CommonData.userTruePath = new CurPaperService().replaceRandPath(new InitializationManager().GetTrueUserPath());
                new InitializationManager().delUserPath();
                int count = new PaperManager().GetCurPaperDataList(CommonData.curExamination);
                Assert.Equal(9, count);

                //考生须知没有“已阅读”框时，第2次计时自动开始考试
                new FrmLogPre(null).Show();
                for (int i = 0; i < 100 && !Application.OpenForms.OfType<FrmMNCREOper>().Any(); i++)
                {
                    Application.DoEvents();
                    Thread.Sleep(50);
                }
                FrmMNCREOper oper = Application.OpenForms.OfType<FrmMNCREOper>().Single();
                Assert.True(oper.Visible);
                Assert.Single(Application.OpenForms.OfType<FrmMNCREMain>());
                Assert.Empty(Application.OpenForms.OfType<FrmLogPre>());
                Assert.True(Directory.Exists(local(CommonData.userTruePath.TrimEnd('\\') + "_Source")));
                //选择题、判断题5道在前，其后每道题一个按钮，Tag为试卷序号
                List<Button> quesBtns = all(oper).OfType<Button>().Where(b => b.Tag is string).ToList();
                Assert.Equal(new[] { "5", "6", "7", "8" }, quesBtns.Select(b => (string)b.Tag));
                Assert.Equal("Word操作题", quesBtns[1].Text);

                //FrmMNCREMain.JiaoJuan：FrmPing评分后（isJiaoJuan）调用SetPrintBtnAndExamData
                CommonData.curPaperList[0].uScore = 10;
                CommonData.curPaperList[6].uScore = CommonData.curPaperList[6].qScore;
                CommonData.curPaperList[7].uScore = 0;
                CommonData.isJiaoJuan = true;
                CommonData.isJieXi = true;
                oper.SetPrintBtnAndExamData();
                Assert.Equal("Word操作题 20分", quesBtns[1].Text);
                Assert.Equal(CommonData.emSysColor.rightColor, quesBtns[1].ForeColor);
                Assert.Equal(CommonData.emSysColor.wrongColor, quesBtns[2].ForeColor);
                Assert.Contains(all(oper).OfType<Button>(), b => b.Text == "选择题 10分");
            }
            finally
            {
                foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f is FrmLogPre || f is FrmMNChoice || f is FrmMNCREOper || f is FrmMNCREMain).ToList())
                    f.Dispose();
                CommonData.isJiaoJuan = false;
                CommonData.isJieXi = false;
                foreach (string d in new[] { CommonData.userTruePath.TrimEnd('\\'), CommonData.userTruePath.TrimEnd('\\') + "_Source" })
                    if (Directory.Exists(local(d))) Directory.Delete(local(d), true);
                CommonData.userSetPath = oldSet;
                if (old24 == null) File.Delete(para24); else File.WriteAllBytes(para24, old24);
                foreach (string p in made) File.Delete(p);
            }
        }
    }
}
