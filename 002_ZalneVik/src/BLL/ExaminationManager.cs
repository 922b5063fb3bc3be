namespace ZalneVik.BLL
{
    using System.Collections.Generic;
    using ZalneVik.BLL.TDAL;
    using ZalneVik.Models;

    /// <summary>
    /// 考试方案，读取由ExaminationService完成
    /// </summary>
    public class ExaminationManager
    {
        /// <summary>
        /// 考场列表，带考生的成绩记录
        /// </summary>
        public List<Examination> GetExamList()
        {
            List<Examination> examList = new ExaminationService().GetExamListFromXml();
            foreach (Examination exam in examList)
            {
                UserScore uScore = UserScoreService.GetUserScoreByeNo(exam.eNo);
                exam.eLastTime = uScore.eLastTime;
                exam.eGoodScore = uScore.eGoodScore;
                exam.eLastScore = uScore.eLastScore;
                exam.eDoTimes = uScore.eDoTimes;
            }
            return examList;
        }

        public Examination GetExamByNo(int eNo)
        {
            return new ExaminationService().GetExamByNo(eNo);
        }

        public Examination GetExamByUnitDetail(UnitDetail uDetail)
        {
            return new ExaminationService().GetExamByUnitDetail(uDetail);
        }
    }
}
