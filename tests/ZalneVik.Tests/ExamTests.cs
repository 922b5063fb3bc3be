using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Xunit;
using ZalneVik.BLL;
using ZalneVik.BLL.TDAL;
using ZalneVik.Models;

namespace ZalneVik.Tests
{
    /// <summary>
    /// 练习与考试：单元练习、模拟考场0（登录、须知、答题界面）、答题卡、收藏、操作题、打字题、交卷评分，以及评分规则
    /// </summary>
    public class ExamTests : IDisposable
    {
        private static readonly Encoding gb = Encoding.GetEncoding("GB2312");
        private readonly Dictionary<string, byte[]> kept = new Dictionary<string, byte[]>();

        public ExamTests()
        {
            ProgramFolder.Start();
            //同封面打开列表页时取配色
            if (CommonData.emSysColor == null) new ExamPub().getSysColor();
            CommonData.isJiaoJuan = false;
            CommonData.isJieXi = false;
            //测试会改写的成绩记录和收藏文件，结束后恢复
            foreach (string f in new[] { "300000.rar", "301000.rar", "303000.rar", "5555A01.rar" })
            {
                string p = local(CommonData.ksAppDataPath + f);
                kept[p] = File.Exists(p) ? File.ReadAllBytes(p) : null;
            }
        }

        public void Dispose()
        {
            foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => !(f is FrmCover)).ToList()) f.Dispose();
            foreach (var k in kept)
            {
                if (k.Value == null) File.Delete(k.Key); else File.WriteAllBytes(k.Key, k.Value);
            }
        }

        #region 辅助
        internal static string local(string path)
        {
            return path.Replace('\\', Path.DirectorySeparatorChar);
        }

        internal static T Ctl<T>(object frm, string name)
        {
            return (T)frm.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance).GetValue(frm);
        }

        internal static object Call(object frm, string name, params object[] args)
        {
            return frm.GetType().GetMethod(name, BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Public).Invoke(frm, args);
        }

        internal static T WaitFor<T>() where T : Form
        {
            for (int i = 0; i < 200; i++)
            {
                Application.DoEvents();
                T f = Application.OpenForms.OfType<T>().LastOrDefault(x => x.Visible);
                if (f != null) return f;
                Thread.Sleep(50);
            }
            throw new Exception(typeof(T).Name + "没有打开");
        }

        /// <summary>
        /// 代替考生操作弹出的窗口：提示框答“是”，交卷确认点确定交卷（或取消），评分窗口返回试卷或退出，打字题录入后关闭；
        /// 其它窗口交给Also（处理了返回true）
        /// </summary>
        internal sealed class Auto : IDisposable
        {
            public readonly List<string> Seen = new List<string>();
            public bool BackQues = true;
            public bool Submit = true;
            public string TypeText = "";
            public Func<Form, bool> Also;
            private readonly HashSet<Form> done = new HashSet<Form>();
            private readonly System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer();

            public Auto()
            {
                timer.Interval = 50;
                timer.Tick += (s, e) =>
                {
                    foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
                    {
                        if (!f.Visible || done.Contains(f)) continue;
                        string n = f.GetType().Name;
                        if (n == "MessageBoxForm")
                        {
                            FieldInfo fi = f.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
                            n = "提示:" + (fi == null ? f.Text : (string)fi.GetValue(f));
                            f.DialogResult = DialogResult.Yes;
                        }
                        else if (f is FrmPing) Call(f, BackQues ? "btnBackQues_Click" : "btnExit_Click", null, EventArgs.Empty);
                        else if (f is FrmSubmitConfirm) Call(f, Submit ? "btnOK_Click" : "btnCancel_Click", null, EventArgs.Empty);
                        else if (f is FrmBasicCardQues && f.Modal) Call(f, "btnBCOK_Click", null, EventArgs.Empty);
                        else if (f is FrmMTyper && f.Modal)
                        {
                            Ctl<TextBox>(f, "txtTyper").Text = TypeText;
                            Call(f, "btnTypeClose_Click", null, EventArgs.Empty);
                        }
                        else if (Also == null || !Also(f)) continue;
                        done.Add(f);
                        Seen.Add(n);
                    }
                };
                timer.Start();
            }

            public void Dispose()
            {
                timer.Dispose();
            }
        }

        //从模拟考场0开始考试（全真模式）：登录、考生须知，进入答题界面
        private static FrmMainExam OpenExam0(FrmCover cover)
        {
            Call(cover, "SetExamList");   //模拟考场页的考场列表
            Call(cover, "startKs", 0, examType.real);
            FrmLogin login = WaitFor<FrmLogin>();
            Ctl<TextBox>(login, "logTxtNo").Text = "20240001";
            Ctl<TextBox>(login, "logTxtUserName").Text = "张三";
            Call(login, "logBtnEnter_Click", null, EventArgs.Empty);
            return WaitFor<FrmMainExam>();
        }

        //同封面的单元练习：按单元练习号组卷并准备考生文件（不经封面）
        private static CurPaper UnitPaper(int uDno)
        {
            if (CommonData.curUser == null) CommonData.curUser = new SysUserManager().GetUserByNo("863170666");
            CommonData.userTruePath = new InitializationManager().GetTrueUserPath().Replace("[ksno]", CommonData.curUser.userNo);
            CommonData.userShowPath = CommonData.userTruePath;
            CommonData.examType = examType.unit;
            CommonData.curExamNo = uDno;
            CommonData.curExamination = new ExaminationManager().GetExamByUnitDetail(UnitInfoManager.GetUnitDetailByNo(uDno / 1000 - 1)[uDno % 1000]);
            new PaperManager().GetCurPaperDataList(CommonData.curExamination);
            new PaperManager().initDataFile(null);
            return CommonData.curPaperList[0];
        }

        //改写考生的Word文件：第一段标题是否加粗，文末是否另起一段“考试结束”
        internal static void WriteDocx(string file, bool bold, bool endPara)
        {
            string rpr = "<w:rPr><w:rFonts w:eastAsia=\"宋体\"/>" + (bold ? "<w:b/>" : "") + "</w:rPr>";
            string xml = "<?xml version=\"1.0\" encoding=\"UTF-8\" standalone=\"yes\"?><w:document xmlns:w=\"http://schemas.openxmlformats.org/wordprocessingml/2006/main\"><w:body>"
                + "<w:p><w:r>" + rpr + "<w:t>计算机基础</w:t></w:r></w:p>"
                + "<w:p><w:r><w:t>计算机是一种能够按照程序运行，自动、高速处理数据的现代化智能电子设备。</w:t></w:r></w:p>"
                + (endPara ? "<w:p><w:r><w:t>考试结束</w:t></w:r></w:p>" : "") + "<w:sectPr/></w:body></w:document>";
            using (ZipArchive zip = new ZipArchive(new FileStream(local(file), FileMode.Open), ZipArchiveMode.Update))
            {
                zip.GetEntry("word/document.xml").Delete();
                using (StreamWriter sw = new StreamWriter(zip.CreateEntry("word/document.xml").Open(), new UTF8Encoding(false)))
                {
                    sw.Write(xml);
                }
            }
        }

        private static string ScoreRecord(int eNo)
        {
            return File.ReadAllText(local(CommonData.ksAppDataPath + (300000 + eNo) + ".rar"), gb);
        }
        #endregion

        #region 练习与考试
        [Fact]
        public void UnitPractice_ChoiceFirstExercise_ViewAnswerAndHandIn()
        {
            using (Auto auto = new Auto())
            using (FrmCover cover = new FrmCover())
            {
                //单元一练习一不用注册：单元列表点两次，开始练习按钮列只有一列且可见，点它开始练习
                Call(cover, "SetUnitDetail", 0);
                Call(cover, "SetUnitDetail", 0);
                DataGridView grid = Ctl<DataGridView>(cover, "dGridUnitDetail");
                DataGridViewButtonColumn btn = grid.Columns.OfType<DataGridViewButtonColumn>().Single();
                Assert.True(btn.Visible);
                Call(cover, "dGridUnitDetail_CellClick", grid, new DataGridViewCellEventArgs(btn.Index, 0));
                FrmMainExam fm = WaitFor<FrmMainExam>();
                Assert.Equal(examType.unit, CommonData.examType);
                List<CurPaper> paper = CommonData.curPaperList;
                Assert.Equal(new[] { "A01", "A01" }, paper.Select(p => p.qClass));
                paper[0].uAnswer = paper[0].qStAnswer;
                fm.SetAlreadyQues(0);
                paper[1].uAnswer = paper[1].qStAnswer == "A" ? "D" : "A";
                fm.SetAlreadyQues(1);

                //练习中可以查看答案
                Call(fm, "btnCtrlAnswer_Click", null, EventArgs.Empty);
                FrmPrompt prompt = WaitFor<FrmPrompt>();
                Assert.Equal("参考答案：" + paper[1].qStAnswer, Ctl<Label>(prompt, "lblAnswer").Text);
                prompt.Close();

                fm.JiaoJuan();
                Assert.Contains("FrmPing", auto.Seen);
                Assert.Equal(paper[0].qScore, paper[0].uScore);
                Assert.Equal(0, paper[1].uScore);
                Assert.Equal(paper[0].qScore, CommonData.curExamination.eLastScore, 2);
                Assert.StartsWith("×回答错误", paper[1].uErrInfo);
                //返回试卷看错题
                Assert.True(fm.Visible && CommonData.isJiaoJuan && CommonData.isJieXi);
                Assert.Equal(CommonData.curExamination.eLastScore, double.Parse(ScoreRecord(1000).Split(',')[2]), 2);
            }
        }

        [Fact]
        public void UnitPractice_WordQuestion_FilePreparedScoredThenExit()
        {
            using (Auto auto = new Auto())
            using (FrmCover cover = new FrmCover())
            {
                Call(cover, "stratUnitLx", 3000);
                FrmMOpertion fo = WaitFor<FrmMOpertion>();
                CurPaper cp = CommonData.curPaperList[0];
                Assert.Equal("W01", cp.qClass);
                string docx = cp.oFilePath + cp.oMainFileName;
                Assert.True(File.Exists(local(docx)), "考生文件已准备");
                Assert.Contains("ks.docx", Ctl<RichTextBox>(fo, "rTextOperQues").Text);

                //考生在Word中完成两项操作
                WriteDocx(docx, true, true);
                cp.uState = 1;
                auto.BackQues = false;
                fo.JiaoJuan();
                Assert.Equal(cp.qScore, cp.uScore);
                Assert.Equal("√第一段标题文字加粗◎√在文末另起一段输入考试结束", cp.uErrInfo);
                //退出考试：操作窗口关闭，回到封面，考生文件夹清空
                Assert.True(fo.IsDisposed);
                Assert.True(cover.Visible);
                Assert.False(File.Exists(local(docx)));

                //再做一次：前一个操作窗口已真正关闭，关闭它不会删掉新准备的考生文件
                Call(cover, "stratUnitLx", 3000);
                Assert.NotSame(fo, WaitFor<FrmMOpertion>());
                cp = CommonData.curPaperList[0];
                Assert.True(File.Exists(local(cp.oFilePath + cp.oMainFileName)), "再次练习的考生文件已准备");
            }
        }

        [Fact]
        public void UnitPractice_Typing_HandsInItself()
        {
            CommonData.isJiaoJuan = true;   //上一个练习已交卷
            using (Auto auto = new Auto())
            using (FrmCover cover = new FrmCover())
            {
                Call(cover, "stratUnitLx", 5000);
                FrmMTyper ft = WaitFor<FrmMTyper>();
                CurPaper cp = CommonData.curPaperList[0];
                TextBox txt = Ctl<TextBox>(ft, "txtTyper");
                Assert.False(txt.ReadOnly);
                int half = cp.qStAnswer.Length / 2;
                txt.Text = cp.qStAnswer.Substring(0, half);
                ft.JiaoJuan();
                Assert.Equal((float)Math.Round(cp.qScore * half / cp.qStAnswer.Length, 2), cp.uScore);
                //返回试卷：不能再录入，显示评分
                Assert.True(ft.Visible && txt.ReadOnly);
                Assert.StartsWith("×原文" + cp.qStAnswer.Length + "字", Ctl<Label>(ft, "lblTypeInfo").Text);
            }
        }

        [Fact]
        public void MockExam0_LoginAnswerCardAndBookmark()
        {
            using (Auto auto = new Auto())
            using (FrmCover cover = new FrmCover())
            {
                FrmMainExam fm = OpenExam0(cover);
                Assert.Equal("张三", CommonData.curUser.userName);
                Assert.Equal(9, CommonData.quesCount);
                Assert.Equal("A01,A01,A01,C01,C01,Y01,W01,E01,Z01", string.Join(",", CommonData.curPaperList.Select(p => p.qClass)));

                //打开答题卡，点第3题
                bool cardVisible = Ctl<Panel>(fm, "panFrmSelectQues").Visible;
                Call(fm, "btnCtrlCard_Click", null, EventArgs.Empty);
                Assert.NotEqual(cardVisible, Ctl<Panel>(fm, "panFrmSelectQues").Visible);
                Call(fm, "btnQues_Click", Ctl<Button[]>(fm, "btnSmallA")[2], EventArgs.Empty);
                Assert.Equal(2, CommonData.curQuesId);

                //收藏本题：记入收藏文件，难题收藏列表里有它
                CurPaper cp = CommonData.curPaperList[2];
                bool was = cp.uSign;
                Call(fm, "btnCtrlSign_Click", null, EventArgs.Empty);
                Assert.Equal(!was, cp.uSign);
                Assert.Equal(!was, SignQuesManager.getAllSignQuess().Any(s => s.qClass == "A01" && s.qNo == cp.qNo));

                //操作题：答题界面隐藏，打开操作题窗口；返回试卷后答题界面再显示
                CommonData.curQuesId = 6;
                fm.openOperation();
                FrmMOpertion fo = WaitFor<FrmMOpertion>();
                Assert.False(fm.Visible);
                Assert.False(Ctl<Button>(fo, "btnJiaoJuan").Visible);
                Call(fo, "btnOperClose_Click", null, EventArgs.Empty);
                Assert.True(fm.Visible);
                Assert.Equal(1, CommonData.curPaperList[6].uState);
            }
        }

        [Fact]
        public void WordQuestion_Redo_RestoresOriginalFile()
        {
            CurPaper cp = UnitPaper(3000);
            WriteDocx(cp.oFilePath + cp.oMainFileName, true, false);   //只做了加粗：按评分项给一半分
            cp.uState = 1;
            FrmPing.PingOneQues(cp);
            Assert.Equal(cp.qScore / 2, cp.uScore);
            using (Auto auto = new Auto())
            using (FrmMOpertion fo = new FrmMOpertion(null, null))
            {
                fo.Show();
                Call(fo, "btnReDo_Click", null, EventArgs.Empty);
                Assert.Contains("提示:考生文件已恢复，请重新作答。", auto.Seen);
            }
            FrmPing.PingOneQues(cp);
            Assert.Equal(0, cp.uScore);
            new InitializationManager().delUserPath();
        }

        [Fact]
        public void MockExam0_TypingConfirmedHandIn_ScoreAndReport()
        {
            using (Auto auto = new Auto())
            using (FrmCover cover = new FrmCover())
            {
                FrmMainExam fm = OpenExam0(cover);
                List<CurPaper> p = CommonData.curPaperList;
                p[0].uAnswer = p[0].qStAnswer; fm.SetAlreadyQues(0);                     //对
                p[1].uAnswer = p[1].qStAnswer == "A" ? "C" : "A"; fm.SetAlreadyQues(1);  //错，第3题不答
                Call(fm, "singleClicked", "A", 3); Call(fm, "singleClicked", "A", 4);    //判断题都答“正确”：一对一错
                p[5].uAnswer = "1024|9|"; fm.SetAlreadyQues(5);                          //填空对一半
                File.Delete(local(p[6].oFilePath + p[6].oMainFileName)); fm.SetAlreadyQues(6);  //Word文件没了，Excel不做

                //打字题
                auto.TypeText = p[8].qStAnswer;
                CommonData.curQuesId = 8;
                fm.openOperation();
                Assert.Contains("FrmMTyper", auto.Seen);
                Assert.Equal(p[8].qStAnswer, p[8].uAnswer);

                //全真考试交卷要确认：先取消，继续答题；再确定交卷
                Ctl<Button>(fm, "btnCtrlJiaoJuan").Tag = "confirm";
                auto.Submit = false;
                fm.JiaoJuan();
                Assert.True(fm.Visible && !CommonData.isJiaoJuan);
                auto.Submit = true;
                fm.JiaoJuan();
                Assert.Equal(new[] { "FrmSubmitConfirm", "FrmSubmitConfirm", "FrmPing" }, auto.Seen.Where(s => s.StartsWith("Frm")).Skip(1));
                Assert.Equal(new float[] { 10, 0, 0, 10, 0, 5, 0, 0, 20 }, p.Select(q => q.uScore));
                Assert.Equal("×未作答", p[2].uErrInfo);
                Assert.StartsWith("×没有找到考生文件ks.docx", p[6].uErrInfo);
                Assert.Equal(45, CommonData.curExamination.eLastScore, 2);
                Assert.Equal(45, CommonData.firstScore, 2);
                Assert.Equal("45", ScoreRecord(0).Split(',')[2]);
                Assert.Equal(45.0, Ctl<DataGridView>(cover, "dGridExamList").Rows[0].Cells["eLastScore"].Value);

                //返回试卷：评分报告
                Assert.True(fm.Visible);
                Assert.Equal("成绩：45", Ctl<Label>(fm, "lblTmScore").Text);
                Call(fm, "btnCtrlCalculator_Click", null, EventArgs.Empty);
                Assert.True(Ctl<RichTextBox>(fm, "rTextQuestion").Visible);
                Assert.Equal("显示题目", Ctl<Button>(fm, "btnCtrlCalculator").Text);
                Assert.StartsWith("【评分报告】", CommonData.curReport);
                Assert.Contains("◎第6题 填空题 得分：5/10◎√第1空正确◎×第2空错误，参考答案：8◎", CommonData.curReport);
            }
        }
        #endregion

        #region 评分规则
        [Theory]
        [InlineData("A01", "A", "b", 0)]
        [InlineData("B01", "AC", "CA", 10)]   //多选不计顺序
        [InlineData("B01", "AC", "A", 0)]     //多选少选不得分
        [InlineData("Y01", "1024|8", "1024| 8 |", 10)]
        [InlineData("Y01", "1024|8", "1024|9|", 5)]   //填空按空给分
        [InlineData("Y01", "1~一|8", "一|8|", 10)]    //一空多个答案
        [InlineData("Z01", "abcd", "abxd", 7.5)]      //打字按正确字数
        public void Rule_ChoiceFillTyping(string qClass, string stAnswer, string uAnswer, float score)
        {
            CurPaper cp = new CurPaper() { qClass = qClass, qScore = 10, qStAnswer = stAnswer, uAnswer = uAnswer, uState = 1 };
            FrmPing.PingOneQues(cp);
            Assert.Equal(score, cp.uScore);
            Assert.Equal(score < 10, cp.uErrInfo.Contains("×"));
        }

        [Theory]
        [InlineData("R>", "abab", "ab", true)]     //右包含：前面也出现过参考答案
        [InlineData("<R", "ab", "abab", true)]     //右被包含
        [InlineData("N=", "-95", "-100", false)]  //负数参考值按绝对值算误差
        public void Rule_CompareTypes(string compType, string userData, string answerData, bool expected)
        {
            Assert.Equal(expected, PingRule.ComPare(compType, userData, answerData));
        }

        [Fact]
        public void Rule_SecondHandIn_ShownButNotRecorded()
        {
            CurPaper cp = UnitPaper(1000);
            cp.uAnswer = cp.qStAnswer;
            cp.uState = 1;
            File.WriteAllText(local(CommonData.ksAppDataPath + "301000.rar"), "2024-01-02 10:00:00,80,70,2", gb);
            CommonData.isJiaoJuan = true;
            CommonData.curUser = new SysUserManager().GetUserByNo("863170666");
            using (Auto auto = new Auto())
            using (Form exam = new Form())
            using (FrmPing ping = new FrmPing(exam))
            {
                ping.ShowDialog();
                Assert.Equal("backques", CommonData.tmpString);
                Assert.Equal(cp.qScore, CommonData.curExamination.eLastScore, 2);
                Assert.Equal("2024-01-02 10:00:00,80,70,2", ScoreRecord(1000));
            }
        }

        [Fact]
        public void Rule_Paper_CountFromQuestionNumbers_ClassWithoutRecordIsPlaceholder()
        {
            string cls = UnitPaper(1000).qClass;
            //类型表比题号表长：按题号出 2 题；没有类型记录的题出占位题
            List<CurPaper> ps = new CurPaperService().GetCurPaperNoDataList(new Examination { eQNoList = "1,2", eClassList = cls + ",Q9," + cls, eValueList = "2", eTypeList = cls, eTypeNum = "2" });
            Assert.Equal(2, ps.Count);
            Assert.Equal(cls, ps[0].qClass);
            Assert.Equal("没有这个题目，请做下一题", ps[1].qCaption);
        }
        #endregion
    }
}
