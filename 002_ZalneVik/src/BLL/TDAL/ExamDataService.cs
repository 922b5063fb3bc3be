/*
 * Reads and writes exam rows in the examination table over the shared CommonData connection
 * string, and turns a stored question-number pattern into a concrete question list. eFixed marks a
 * row's state: the queries exclude 1 from listing and deletion, treat 2 as a current exam and
 * treat 0 as ordinary. All reads go through getExamListByReader, which returns null instead of an
 * empty list. The two single-exam getters then pass the pattern to getQNoListByMutiList, which
 * expands ranges with initOneList and picks one random entry per group.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using MySql.Data.MySqlClient;
using ZalneVik.BLL.DALFactory;
using ZalneVik.Models;
using Common;

namespace ZalneVik.BLL.TDAL
{
    public class ExamDataService
    {
        /// <summary>
        /// modi = 0 inserts a new row, and any other value updates the row whose eNo matches
        /// objExam.eNo. Returns the affected row count, or 0 when MySql_Helper has no connection.
        /// </summary>
        public int AddModiJiaoExam(Examination objExam, int modi = 0)
        {
            string sql;
            if (modi == 0)
            {
                // The new eNo is the largest eId plus 10000, so a maximum eId of 42 gives eNo
                // 10042. An inserted row always starts with eFixed 0.
                sql = "SELECT MAX(eId) FROM examination";
                Object result = MySql_Helper.GetSingleResult(CommonData.conStringJiaoData, sql);
                int itmp = Common.StringOper.ObjectToInt(result) + 10000;
                sql = "INSERT INTO examination(eName,eNum,eQNoList,eClassList,eValueList,eTime,eTypeList,eTypeNum,eFixed,eNo) ";
                sql += "VALUES(@eName,@eNum,@eQNoList,@eClassList,@eValueList,@eTime,@eTypeList,@eTypeNum,0," + itmp + ")";
            }
            else
            {
                sql = "UPDATE examination SET eName=@eName,eNum=@eNum,eQNoList=@eQNoList,eClassList=@eClassList,";
                sql += "eValueList=@eValueList,eTime=@eTime,eTypeList=@eTypeList,eTypeNum=@eTypeNum WHERE eNo=@eNo";
            }         
            MySql.Data.MySqlClient.MySqlParameter[] parameters = {
                    new MySql.Data.MySqlClient.MySqlParameter ("@eNo",objExam.eNo),
                    new MySql.Data.MySqlClient.MySqlParameter ("@eName",objExam.eName),
                    new MySql.Data.MySqlClient.MySqlParameter ("@eNum",objExam.eNum),
                    new MySql.Data.MySqlClient.MySqlParameter ("@eQNoList",objExam.eQNoList),
                    new MySql.Data.MySqlClient.MySqlParameter ("@eClassList",objExam.eClassList),
                    new MySql.Data.MySqlClient.MySqlParameter ("@eValueList",objExam.eValueList),
                    new MySql.Data.MySqlClient.MySqlParameter ("@eTime",objExam.eTime),
                    new MySql.Data.MySqlClient.MySqlParameter ("@eTypeList",objExam.eTypeList),
                    new MySql.Data.MySqlClient.MySqlParameter ("@eTypeNum",objExam.eTypeNum)
               };
               return MySql_Helper.Update(CommonData.conStringJiaoData, sql, parameters);
        }
        /// <summary>
        /// eNo = -1 removes every row except those with eFixed 1. Any other value removes only that
        /// one exam.
        /// </summary>
        public int DelJiaoExam(int eNo)
        {
            string iSql = "DELETE FROM examination WHERE eNo =" + eNo ;
            if (eNo ==-1)
            {
                iSql = "DELETE FROM examination WHERE eFixed!=1" ;
            }
            int objReader = MySql_Helper.Update(CommonData.conStringJiaoData, iSql, null);
            return objReader;
        }
        /// <summary>
        /// With add = 0, all current marks (eFixed above 1) are cleared first. Then, for eNo above
        /// 0, that exam is marked current only if its eFixed is 0, so a row fixed at 1 never
        /// becomes current. Returns the count of the last statement run, or 0 when neither
        /// statement runs.
        /// </summary>
        public int UpJiaoCurExam(int eNo,int add =0)
        {
            string iSql = "";
            int cnt = 0;
            if (add == 0)//清除考试
            {
                iSql = "UPDATE examination SET eFixed=0 WHERE eFixed >1 " ;
                cnt = MySql_Helper.Update(CommonData.conStringJiaoData, iSql, null);
            }
            if (eNo > 0)
            {
                iSql = "UPDATE examination SET eFixed=2 WHERE eFixed=0 AND eNo =" + eNo ;
                cnt = MySql_Helper.Update(CommonData.conStringJiaoData, iSql, null);
            }
            return cnt;
        }
        public List<Examination> GetJiaoExamList()
        {
            string iSql = "SELECT * FROM examination WHERE eFixed!=1 ORDER BY eInitTime DESC" ;
            MySqlDataReader objReader = MySql_Helper.GetReader(CommonData.conStringJiaoData, iSql, null);
            return getExamListByReader(objReader);
        }
        /// <summary>
        /// Returns exams marked current (eFixed 2), newest first by eInitTime, or null when there
        /// are none.
        /// </summary>
        public List<Examination> GetJCurExamList( )
        {
            string iSql = "SELECT * FROM examination WHERE eFixed=2 ORDER BY eInitTime DESC" ;
            MySqlDataReader objReader = MySql_Helper.GetReader(CommonData.conStringJiaoData, iSql, null);
            return getExamListByReader(objReader);
        }
        /// <summary>
        /// Resets every current exam to eFixed 0 and returns how many rows changed.
        /// </summary>
        public int DelJCurExamList()
        {
            string iSql = "UPDATE examination SET eFixed=0 WHERE eFixed=2" ;
            int cnt = MySql_Helper.Update(CommonData.conStringJiaoData, iSql, null);
            return cnt;
        }
        /// <summary>
        /// Returns null when no row matches. Otherwise it returns the first row, with eQNoList
        /// rebuilt from eLastTime, which getExamListByReader fills with the raw eQNoList column.
        /// </summary>
        public Examination GetExamByJiaoeNo(int eNo)
        {
            string iSql = "SELECT * FROM examination WHERE eNo=" + eNo ;
            MySqlDataReader objReader = MySql_Helper.GetReader(CommonData.conStringJiaoData, iSql, null);
            List<Examination> qList = getExamListByReader(objReader);
            if (qList == null) return null;
            Examination objExam = qList[0];
            objExam.eQNoList = getQNoListByMutiList(objExam.eLastTime);
            return  objExam;
        }
        /// <summary>
        /// Picks one exam from the getLastExam rows by timestamp modulo row count; for example, 5
        /// rows and a timestamp of 1003 select index 3. The pick gets eNo 300 and a randomized
        /// question list.
        /// </summary>
        public Examination GetExamByJiaoShi()
        {
            MySqlDataReader objReader = MySql_Helper.GetReaderByProcedure( CommonData.conStringJiaoData, "getLastExam", null);
            List<Examination> qList = getExamListByReader(objReader);
            if (qList == null) return null;
            int iCount = qList.Count;
            if (iCount <= 0) return null;
            long tickTmp =  new StringOper().GetTimeStampN() ;
            int selIndex = (int)tickTmp % iCount;
            Examination objExam = qList[selIndex];
            objExam.eNo = 300;//虚拟
            objExam.eQNoList = getQNoListByMutiList(objExam.eQNoList);
            return objExam;
        }
        /// <summary>
        /// Splits the pattern on ASCII commas into groups, expands each group with initOneList, and
        /// keeps one random entry per group, joined by commas. For "1，2，5-7,10", the first group
        /// offers 1, 2, 5, 6 and 7 and the second offers only 10, giving a result such as "6,10". A
        /// group that expands to nothing adds nothing.
        /// </summary>
        private string getQNoListByMutiList(string mutiList)
        {   
            // The seed is the current millisecond, so two calls in the same millisecond choose the
            // same entries.
            int tm = System.DateTime.Now.Millisecond;
            Random Rnd = new Random(tm);
            System.Text.StringBuilder sb = new System.Text.StringBuilder() ;
            List<string> eachList ;
            List<string> contentList = StringOper.StrToList(mutiList, 0, ',');
            for (int i= 0; i< contentList.Count; i++)
            {
                eachList = initOneList(contentList[i]);
                int len = eachList.Count;
                if (len < 1) continue;
                int selIndex = Rnd.Next(1,10000) % len ;
                sb.Append(eachList[selIndex]);
                sb.Append(",");
            }
            return StringOper.DelRightChar(sb.ToString(),',');
        }
        /// <summary>
        /// Items are separated by the full-width comma '，'. An item "a-b" expands to every integer
        /// from a to b inclusive, so "5-7" gives 5, 6 and 7, while a reversed range such as "7-5"
        /// gives nothing.
        /// </summary>
        private List<string> initOneList(string mullist)
        {
            List<string> resultList = StringOper.StrToList(mullist, 0, '，');
            List<string> tmpresultarys = new List<string>();
            foreach (string byid in resultList)
            {
                if (byid.IndexOf("-") < 0)
                { tmpresultarys.Add(byid); }
                else
                {
                    int kid = StringOper.ObjectToInt(StringOper.GetLeftStr(byid, "-"));
                    int jid = StringOper.ObjectToInt(StringOper.GetRightStr(byid, "-"));
                    for (int iq = kid; iq <= jid; iq++)
                    {
                        tmpresultarys.Add(iq.ToString());
                    }
                }
            }
            return tmpresultarys;
        }
        /// <summary>
        /// Maps every row to an Examination and then closes the reader. Closing it also closes the
        /// connection, because MySql_Helper opens readers with CommandBehavior.CloseConnection. A
        /// null reader or zero rows yields null, so callers must test for null, not Count.
        /// </summary>
        private List<Examination> getExamListByReader(MySqlDataReader objReader)
        {
            if (objReader == null) return null;
            List<Examination> qList = new List<Examination>();
            while (objReader.Read())
            {
                // eTime is raised to at least 60. eLastTime keeps a copy of the raw eQNoList, so
                // the pattern survives when eQNoList is later replaced.
                qList.Add(new Examination
                {
                    eNo = StringOper.ObjectToInt(objReader["eNo"]),
                    eName = objReader["eName"].ToString(),
                    eNum = StringOper.ObjectToInt(objReader["eNum"]),
                    eQNoList = objReader["eQNoList"].ToString(),
                    eClassList = objReader["eClassList"].ToString(),
                    eValueList = objReader["eValueList"].ToString(),
                    eTime = Math.Max(StringOper.ObjectToInt(objReader["eTime"]),60) ,
                    eTypeList = objReader["eTypeList"].ToString(),
                    eTypeNum =  objReader["eTypeNum"].ToString(),
                    eLastTime =  objReader["eQNoList"].ToString()
                });
            }
            objReader.Close();
            if (qList.Count <= 0) return null;
            return qList;  
        }
    }
}
