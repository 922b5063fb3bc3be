/*
 * Reads a score by number and saves scores, delegating both to UserScoreService and returning the
 * service's results.
 */
namespace ZalneVik.BLL
{
    using ZalneVik.BLL.TDAL;
    using ZalneVik.Models;

    public class UserScoreManager
    {
        public static UserScore GetUserScoreByeNo(int eNo)
        {
            return UserScoreService.GetUserScoreByeNo(eNo);
        }

        public int SaveUserScore(UserScore curUScore)
        {
            return new UserScoreService().SaveUserScore(curUScore);
        }
    }
}
