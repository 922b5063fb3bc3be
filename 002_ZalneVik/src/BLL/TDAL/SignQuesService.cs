/*
 * Keeps, for each question class, a list of marked question numbers stored as comma-separated text
 * in a GB2312 file under CommonData.ksAppDataPath. AddSignByClass and DelSignByClass rewrite that
 * file, and GetSignNoListByClass reads and splits it. getAllSignQuess walks every class in
 * CommonData.AllQClassList and loads each marked question to build display records.
 */
using Common;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using ZalneVik;
using ZalneVik.Models;

namespace ZalneVik.BLL.TDAL
{
    public class SignQuesService
    {
        /// <summary>
        /// 取所有标记的题目
        /// </summary>
        /// <returns>标记的题目</returns>
        public static List<SignQuesSim> getAllSignQuess()
        {
            // Returns null rather than an empty list when the class list has not been loaded.
            if (CommonData.AllQClassList == null)
                return null;
            List<SignQuesSim> _rtnList = new List<SignQuesSim>();
            foreach (QuesClass _obj in CommonData.AllQClassList)
            {
                List<string> allSignNoStrsInAClass = GetSignNoListByClass(_obj.qClass);
                if (allSignNoStrsInAClass != null)
                {
                    foreach (string qNoStr in allSignNoStrsInAClass)
                    {
                        // Entries whose converted value is not positive are skipped.
                        int no = StringOper.ObjectToInt(qNoStr);
                        if (no > 0)
                        {
                            SignQuesSim ssim = new SignQuesSim();
                            ssim.qClass = _obj.qClass;
                            ssim.qCName = _obj.qCName;
                            ssim.qNo = no;

                            Question question = new Question();
                            // Choice questions and operation questions are loaded by different
                            // services, but both fill qTitle and qDescription.
                            if (QuesClassService.IsChoiceQues(_obj.qClass))//选择题
                            {
                                question = QuestionService.GetChoiceByQnoClassXml(_obj.qClass, no);
                            }
                            else//操作题
                            {
                                question = QuestionService.GetOprationInfoNoFile(_obj.qClass, no);
                            }
                            ssim.qDescription = question.qDescription;
                            // The ◎ character in stored titles is turned into a line break for
                            // display.
                            ssim.qTitle = question.qTitle.Replace("◎", "\r\n");
                            _rtnList.Add(ssim);
                        }
                    }
                }
            }
            return _rtnList;
        }
        /// <summary>
        /// 添加标记
        /// </summary>
        /// <param name="qclass">种类</param>
        /// <param name="qNo">题号</param>
        public static void AddSignByClass(string qclass, string qNo)
        {        //判断是否已经标记
            // The membership check stops the same number from being appended twice.
            if (!IsSignByClassNo(qclass, qNo))
            {
                string filePath = CommonData.ksAppDataPath + "\\5555" + qclass + ".rar";
                string o2 = FileSystemOperation.ReadSingleFile(filePath, "GB2312");
                // Appending builds text like "3,5" plus "12" giving "3,5,12". An empty file gives
                // ",12", and GetSignNoListByClass later strips that leading comma.
                o2 = o2 + "," + qNo;
                o2 = o2.Replace(" ", "");
                // Collapses a doubled comma left by a trailing comma in the file, in a single
                // pass.
                o2 = o2.Replace(",,", ",");
                FileSystemOperation.WriteFile(filePath, o2, "GB2312");
            }
        }
        /// <summary>
        /// 取消标记
        /// </summary>
        /// <param name="qclass">种类</param>
        /// <param name="qNo">题号</param>
        public static void DelSignByClass(string qclass, string qNo)
        {
            // Must build the same path as AddSignByClass and GetSignNoListByClass, or marks would
            // be lost.
            string filePath = CommonData.ksAppDataPath + "\\5555" + qclass + ".rar";
            string qNostrs = FileSystemOperation.ReadSingleFile(filePath, "GB2312");
            qNostrs = qNostrs.Replace(" ", "");
            qNostrs = qNostrs.Replace(",,", ",");
            // Wrapping the text in commas lets whole entries match. For ",3,12,5," removing "12"
            // gives ",3,5,", and a value such as "112" is not touched.
            qNostrs = "," + qNostrs + ",";
            qNostrs = qNostrs.Replace("," + qNo.Trim() + ",", ",");
            if (qNostrs.Length > 1)
            {
                if (qNostrs.IndexOf(",") == 0)
                    qNostrs = qNostrs.Substring(1);
            }
            qNostrs = StringOper.DelRightChar(qNostrs, ',');
            FileSystemOperation.WriteFile(filePath, qNostrs, "GB2312");
        }
        /// <summary>
        /// 根据给的题目类别和题目编号判断是否已经标记
        /// </summary>
        /// <param name="qclass">种类</param>
        /// <param name="qNo">题号</param>
        /// <returns>true已经标记</returns>
        public static bool IsSignByClassNo(string qclass, string qNo)
        {
            List<string> allSignList = GetSignNoListByClass(qclass);
            if (allSignList == null)
                return false;
            // The comparison is an exact string match, so "012" or " 12" would not count as
            // marked.
            if (allSignList.Exists(o => o == qNo))
                return true;
            return false;
        }
        /// <summary>
        /// 取对应类的所有标记编号List
        /// </summary>
        /// <param name="qclass">题目类别</param>
        /// <returns>标记编号String列表</returns>
        private static List<string> GetSignNoListByClass(string qclass)
        {
            if (qclass == null)
                return null;
            string filePath = CommonData.ksAppDataPath + "\\5555" + qclass + ".rar";
            string qNostrs = FileSystemOperation.ReadSingleFile(filePath, "GB2312");
            if (qNostrs == null || qNostrs.Length < 1)
                return null;
            // Removes the leading comma that AddSignByClass leaves when it appends to an empty
            // file.
            if (qNostrs.Substring(0, 1) == ",")
                qNostrs = qNostrs.Substring(1);
            qNostrs = StringOper.DelRightChar(qNostrs, ',');
            List<string> signList = StringOper.StrToList(qNostrs, 0, ',');
            return signList;
        }
    }
}
