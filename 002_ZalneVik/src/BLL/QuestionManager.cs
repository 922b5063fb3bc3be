/*
 * Looks up questions through QuestionService. Choice classes are read from the choice XML by class
 * and number, and other classes through GetOprationInfoNoFile.
 */
namespace ZalneVik.BLL
{
    using System.Collections.Generic;
    using ZalneVik.BLL.TDAL;
    using ZalneVik.Models;

    public class QuestionManager
    {
        public static Question GetQuestionByqClassqNo(string qClass, int qNo)
        {
            if (QuesClassService.IsChoiceQues(qClass))
            {
                return QuestionService.GetChoiceByQnoClassXml(qClass, qNo);
            }
            return QuestionService.GetOprationInfoNoFile(qClass, qNo);
        }

        public static List<Question> GetQuestionLightList(string qClass, string teaOrall)
        {
            return QuestionService.GetQuestionLightList(qClass, teaOrall);
        }
    }
}
