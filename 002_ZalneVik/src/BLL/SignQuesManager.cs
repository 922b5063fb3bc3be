/*
 * Reads and updates the marks on questions, per class and question number, by delegating to
 * SignQuesService.
 */
namespace ZalneVik.BLL
{
    using System.Collections.Generic;
    using ZalneVik.BLL.TDAL;
    using ZalneVik.Models;

    public class SignQuesManager
    {
        public static List<SignQuesSim> getAllSignQuess()
        {
            // Loads and stores CommonData.AllQClassList, if it has not been loaded yet, before the
            // marks are read.
            if (CommonData.AllQClassList == null)
            {
                CommonData.AllQClassList = new QuesClassManager().GetQClassList();
            }
            return SignQuesService.getAllSignQuess();
        }

        public static void SaveSignByClass(CurPaper objCurPaper)
        {
            SaveSignByClass(objCurPaper.qClass, objCurPaper.qNo.ToString(), objCurPaper.uSign);
        }

        public static void SaveSignByClass(string qclass, string qNo, bool uSign)
        {
            // A true uSign adds the mark and false removes it; the paper overload passes qNo as a
            // decimal string.
            if (uSign)
            {
                AddSignByClass(qclass, qNo);
            }
            else
            {
                DelSignByClass(qclass, qNo);
            }
        }

        public static void AddSignByClass(string qclass, string qNo)
        {
            SignQuesService.AddSignByClass(qclass, qNo);
        }

        public static void DelSignByClass(string qClass, string qNo)
        {
            SignQuesService.DelSignByClass(qClass, qNo);
        }
    }
}
