namespace ZalneVik.BLL
{
    using System.Collections.Generic;
    using System.Windows.Forms;
    using ZalneVik.BLL.TDAL;
    using ZalneVik.Models;

    /// <summary>
    /// 当前试卷：组卷由CurPaperService完成，题目文件由InitOperationManager准备
    /// </summary>
    public class PaperManager
    {
        /// <summary>
        /// 按考试方案生成当前试卷，设置考试时间，返回题目数
        /// </summary>
        public int GetCurPaperDataList(Examination curExam)
        {
            if (curExam == null) return 0;
            CommonData.curPaperList = new CurPaperService().GetCurPaperNoDataList(curExam);
            CommonData.remainingTime = curExam.eTime;
            CommonData.isJieXi = false;//新试卷开始时不显示解析
            return CommonData.curPaperList.Count;
        }

        /// <summary>
        /// 准备每题的考生文件，进度显示在progBar上
        /// </summary>
        public void initDataFile(ProgressBar progBar)
        {
            List<CurPaper> paperList = CommonData.curPaperList;
            if (paperList == null) return;
            if (progBar != null)
            {
                progBar.Minimum = 0;
                progBar.Maximum = paperList.Count;
                progBar.Value = 0;
            }
            for (int i = 0; i < paperList.Count; i++)
            {
                new InitOperationManager().InitOperFile(paperList[i]);
                if (progBar != null)
                {
                    progBar.Value = i + 1;
                    Application.DoEvents();
                }
            }
            CommonData.curQuesId = 0;
        }
    }
}
