/*
 * Stores and restores one user's score history as a single comma-separated line in a per-user file
 * under CommonData.ksAppDataPath, read and written as GB2312. SaveUserScore writes last time, best
 * score, last score and attempt count in that order, and GetUserScoreByeNo reads them back by
 * position, so the two must change together. When there is no usable file, the reader falls back
 * to GetDefaultUserScore.
 */
using Common;
using System.Collections.Generic;
using System.Windows.Forms;
using ZalneVik.Models;

namespace ZalneVik.BLL.TDAL
{
    /// <summary>
    /// 成绩数据服务类
    /// </summary>
    public class UserScoreService
    {                
        /// <summary>
        /// 处理保存用户成绩的工作
        /// </summary>
        public int SaveUserScore(UserScore curUScore)
        {
            // A null score writes nothing and reports 0; any other input reports 1 once the write
            // call returns.
            if (curUScore == null)
            {
                return 0;
            }
            else
            {
                // The file name is the number offset by 300000, e.g. eNo 12 gives 300012.rar;
                // GetUserScoreByeNo builds the same path.
                int RarFileName = curUScore.eNo + 300000;
                string ksFilePath = CommonData.ksAppDataPath + RarFileName + ".rar";
                string uData = curUScore.eLastTime + "," + curUScore.eGoodScore + "," + curUScore.eLastScore + "," + curUScore.eDoTimes;
                FileSystemOperation.WriteFile(ksFilePath, uData, "GB2312");
                return 1;
            }
        }

        /// <summary>
        /// 取得用户历史记录
        /// </summary>
        public static UserScore GetUserScoreByeNo(int eNo)
        {
            UserScore uScore = GetDefaultUserScore(eNo);
            int RarFileName = eNo + 300000;
            string ksFilePath = CommonData.ksAppDataPath + RarFileName + ".rar";
            string uData = FileSystemOperation.ReadSingleFile(ksFilePath, "GB2312");
            // Null text or fewer than two characters counts as no history, so the default record
            // for this eNo is returned.
            if (uData == null || uData.Length < 2)
            {
                return uScore;
            }
            // Only positions 0 to 3 are used; eNo comes from the argument, not from the file.
            List<string> ulist = Common.StringOper.StrToList(uData, 5, ',');
            uScore = new UserScore
            {
                eNo = eNo,
                eLastTime = ulist[0],
                eGoodScore = Common.StringOper.ObjectToNum(ulist[1]),
                eLastScore = Common.StringOper.ObjectToNum(ulist[2]),
                eDoTimes = Common.StringOper.ObjectToInt(ulist[3])
            };
            return uScore;
        }

        /// <summary>
        /// 取得默认用户历史记录
        /// </summary>
        public static UserScore GetDefaultUserScore(int eNo)
        {
            UserScore uScore = new UserScore
            {
                eNo = eNo,
                eLastTime = "还未作答！",
                eGoodScore = 0,
                eLastScore = 0,
                eDoTimes = 0
            };

            return uScore;
        }

    }
}
