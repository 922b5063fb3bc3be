using System.Collections.Generic;
using System.IO;
using System.Text;
using Xunit;
using ZalneVik.BLL;
using ZalneVik.BLL.TDAL;
using ZalneVik.Models;
using static ZalneVik.Tests.ExamTests;

namespace ZalneVik.Tests
{
    /// <summary>
    /// 客户端启动：科目与运行方式、封面的单元和考场列表，以及它们依赖的规则
    /// </summary>
    public class StartTests
    {
        private static readonly Encoding gb = Encoding.GetEncoding("GB2312");

        public StartTests()
        {
            ProgramFolder.Start();
        }

        [Fact]
        public void HomeStart_ReadsSubjectAndMode()
        {
            string checkConn = new InitializationManager().getKmdmInfo();
            Assert.Equal(0, CommonData.appComClass);
            Assert.Equal("ks01", CommonData.kmdm);
            // 封面从返回的kmdm.txt内容中取(年级)和<地区>
            Assert.Contains("(", checkConn);
            Assert.Contains("<", checkConn);
            Assert.True(CommonData.curSubject.subject.Length > 0);
            Assert.Equal("zx", CommonData.face);
        }

        [Fact]
        public void Cover_UnitAndExamListsFromSampleSubject()
        {
            CommonData.AllUnitList = null;
            List<UnitInfo> units = new UnitInfoManager().GetUnitList();
            Assert.True(units.Count > 0);
            Assert.Equal(0, units[0].uNo);
            List<UnitDetail> details = UnitInfoManager.GetUnitDetailByNo(units[1].uNo);
            Assert.True(details.Count > 0);
            Assert.Equal(2000, details[0].uDNo);
            Assert.Equal(units[1].uClass, details[0].uClass);

            // 考场列表带上成绩记录 ksdata\300000.rar
            string scoreFile = local(CommonData.ksAppDataPath + "300000.rar");
            string old = File.Exists(scoreFile) ? File.ReadAllText(scoreFile, gb) : null;
            try
            {
                File.WriteAllText(scoreFile, "2024-01-02 10:00:00,80,70,2", gb);
                List<Examination> exams = new ExaminationManager().GetExamList();
                Assert.True(exams.Count > 0);
                Assert.Equal(0, exams[0].eNo);
                Assert.True(exams[0].eName.Length > 0);
                Assert.Equal(80, exams[0].eGoodScore);
                Assert.Equal(2, exams[0].eDoTimes);
            }
            finally
            {
                if (old == null) File.Delete(scoreFile); else File.WriteAllText(scoreFile, old, gb);
            }
        }

        [Fact]
        public void InvalidUnitFile_GivesEmptyUnitList()
        {
            string unitFile = local(new ConfigFile().getUnitInfoXmlFile());
            byte[] old = File.ReadAllBytes(unitFile);
            try
            {
                File.WriteAllText(unitFile, "<UnitInfos><UnitInfo>", gb);
                CommonData.AllUnitList = null;
                Assert.Equal(0, XmlFileBasic.isLegalXmlFile(unitFile));
                Assert.Empty(new UnitInfoManager().GetUnitList());
                Assert.Empty(UnitInfoManager.GetUnitDetailByNo(0));
            }
            finally
            {
                File.WriteAllBytes(unitFile, old);
            }
        }

        [Fact]
        public void MissingScoreFile_GivesUnansweredRecord()
        {
            UserScore us = UserScoreManager.GetUserScoreByeNo(987);
            Assert.Equal("还未作答！", us.eLastTime);
            Assert.Equal(0, us.eDoTimes);
        }
    }
}
