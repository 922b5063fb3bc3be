/*
 * Manages exam-session records in the kaoshi table and their archive in historykaoshi, using
 * MySql_Helper and the shared CommonData connection string. Saving and the main list go through
 * the saveKaoshi and getKaoshiList procedures, and other reads use plain SQL. Every list read ends
 * in GetKaolistByRead, which returns null when nothing matches. KaoshiToHis is the one method that
 * opens its own connection instead of going through the helper.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using MySql.Data.MySqlClient;
using Common;
using ZalneVik.Models;

namespace ZalneVik.BLL.TDAL
{
    public class KaoshiService
    {
        /// <summary>
        /// Deletes every kaoshi row and returns the count, or 0 when the helper has no connection.
        /// </summary>
        public int DelKaoshiALL()
        {
            string iSql = "DELETE FROM kaoshi WHERE 1=1";
            int objReader = MySql_Helper.Update(CommonData.conStringJiaoData, iSql, null);
            return objReader;
        }

        /// <summary>
        /// 指定旧Kaoshi
        /// </summary>
        public int DelKaoshiByNoList(string noJson)
        {
            // Each memo value becomes its own bound parameter. An empty list returns 0 without
            // running a query, since an empty in() list is not valid MySQL.
            List<MySql.Data.MySqlClient.MySqlParameter> paramList = new List<MySql.Data.MySqlClient.MySqlParameter>();
            string names = MySql_Helper.InListParams(noJson, "@memo", paramList);
            if (paramList.Count == 0) return 0;
            string iSql = "DELETE FROM kaoshi WHERE memo in(" + names + ")";
            int objReader = MySql_Helper.Update(CommonData.conStringJiaoData, iSql, paramList.ToArray());
            return objReader;
        }

        /// <summary>
        /// Copies all current records into historykaoshi, then empties kaoshi. It returns the
        /// copied row count. Copy and delete run in one transaction, so nothing is deleted unless copied.
        /// </summary>
        public int KaoshiToHis()
        {
            // This check goes through the helper and returns 0 when there is no connection or
            // kaoshi is empty. The transaction below therefore opens only when rows exist.
            List<Kaoshi> kList = GetKaoshiList();

            if (kList == null) return 0;
            if (kList.Count < 1) return 0;
            
            // The connection opens directly, outside MySql_Helper's back-off, so a failure to open
            // or a SQL error throws to the caller. Leaving the using block without Commit rolls
            // the transaction back.
            using (MySqlConnection conn = new MySqlConnection(CommonData.conStringJiaoData))
            {
                conn.Open();
                using (MySqlTransaction tran = conn.BeginTransaction(System.Data.IsolationLevel.Serializable))
                {
                    // INSERT ... SELECT * requires historykaoshi to have the same columns, in the
                    // same order, as kaoshi.
                    string iSql = "INSERT INTO historykaoshi SELECT * FROM kaoshi";
                    int objReader = new MySqlCommand(iSql, conn, tran).ExecuteNonQuery();
                    iSql = "DELETE FROM kaoshi WHERE 1=1";
                    new MySqlCommand(iSql, conn, tran).ExecuteNonQuery();
                    tran.Commit();
                    return objReader;
                }
            }
        }
        /// <summary>
        /// Flags every kaoshi row of that userNo as 'repeat' and returns how many rows changed.
        /// </summary>
        public int RepeatUser(string userNo)
        {
            string iSql = "UPDATE kaoshi SET userMemo='repeat' WHERE userNo=@userNo";
            MySql.Data.MySqlClient.MySqlParameter[] parameters = { new MySql.Data.MySqlClient.MySqlParameter("@userNo", userNo) };
            int modRow = MySql_Helper.Update(CommonData.conStringJiaoData, iSql, parameters);
            return modRow;
        }

        /// <summary>
        /// Counts the kaoshi rows for userNo that are not flagged 'repeat', so after RepeatUser the
        /// same user counts 0.
        /// </summary>
        public static int CheckRepeat(string userNo)
        {
            string iSql = "SELECT count(userNo) FROM kaoshi  WHERE userMemo!='repeat' AND userNo=@userNo";
            MySql.Data.MySqlClient.MySqlParameter[] parameters = { new MySql.Data.MySqlClient.MySqlParameter("@userNo", userNo) };
            Object result = MySql_Helper.GetSingleResult(CommonData.conStringJiaoData, iSql, parameters);
            return StringOper.ObjectToInt(result);
        }

        public static List<Kaoshi> GetKaoshiList()
        {
            MySqlDataReader objReader = MySql_Helper.GetReaderByProcedure(CommonData.conStringJiaoData, "getKaoshiList", null);
            return GetKaolistByRead(objReader);
        }
        /// <summary>
        /// over_time is trimmed and bound as a parameter. Returns rows whose overtime is strictly
        /// later, earliest first, or null when none match.
        /// </summary>
        public List<Kaoshi> GetKaoshisByOTime(string over_time)
        {
            string iSql = "SELECT * FROM kaoshi WHERE overtime>@overtime ORDER BY overtime";
            MySql.Data.MySqlClient.MySqlParameter[] parameters = { new MySql.Data.MySqlClient.MySqlParameter("@overtime", over_time.Trim()) };
            return GetKaoshiBySql(iSql, parameters);
        }
        public List<Kaoshi> GetLsKaoshiList()
        {
            string iSql = "SELECT * FROM historykaoshi";
            return GetKaoshiBySql(iSql);
        }
        /// <summary>
        /// Passes at most the first 500 characters of scorelist to saveKaoshi. SQL errors from the
        /// procedure are rethrown by the helper, not turned into 0.
        /// </summary>
        public static int SaveKaoshi(Kaoshi paraKaoshi)
        {
            MySql.Data.MySqlClient.MySqlParameter[] parameters = {new MySql.Data.MySqlClient.MySqlParameter ("@k_userNo",paraKaoshi.userNo),
                    new MySql.Data.MySqlClient.MySqlParameter ("@k_userName",paraKaoshi.userName),
                    new MySql.Data.MySqlClient.MySqlParameter ("@k_userClass",paraKaoshi.userClass),
                    new MySql.Data.MySqlClient.MySqlParameter ("@k_pcName",paraKaoshi.pcName),
                    new MySql.Data.MySqlClient.MySqlParameter ("@k_pcIP",paraKaoshi.pcIP),
                    new MySql.Data.MySqlClient.MySqlParameter ("@k_starttime",paraKaoshi.starttime),
                    new MySql.Data.MySqlClient.MySqlParameter ("@k_state",paraKaoshi.state),
                    new MySql.Data.MySqlClient.MySqlParameter ("@k_ques",paraKaoshi.ques),
                    new MySql.Data.MySqlClient.MySqlParameter ("@k_score",paraKaoshi.score),
                    new MySql.Data.MySqlClient.MySqlParameter ("@k_memo",paraKaoshi.memo),
                    new MySql.Data.MySqlClient.MySqlParameter ("@k_scorelist",Common.StringOper.GetLeftStr(paraKaoshi.scorelist,500)),
                    new MySql.Data.MySqlClient.MySqlParameter ("@k_userMemo",paraKaoshi.userMemo)};
            int modRow = MySql_Helper.UpdateByProcedure(CommonData.conStringJiaoData, "saveKaoshi", parameters);
            // Returns 1 when stored. When no connection is available, UpdateByProcedure returns 0 and
            // this method reports 0.
            return modRow > 0 ? 1 : 0;
        }

        private static List<Kaoshi> GetKaoshiBySql(string sql, MySql.Data.MySqlClient.MySqlParameter[] param = null)
        {
            MySqlDataReader objReader = MySql_Helper.GetReader(CommonData.conStringJiaoData, sql, param);
            return GetKaolistByRead(objReader);
        }
        /// <summary>
        /// The if/do-while pair reads each row once. Afterwards the reader is closed, which also
        /// closes its connection. Zero rows give null.
        /// </summary>
        private static List<Kaoshi> GetKaolistByRead(MySqlDataReader objReader)
        {
            if (objReader == null) return null;

            List<Kaoshi> qList = new List<Kaoshi>();
            if (objReader.Read())
                do
                {
                    qList.Add(new Kaoshi
                    {
                        pid = StringOper.ObjectToInt(objReader["pid"]),
                        userNo = objReader["userNo"].ToString(),
                        userName = objReader["userName"].ToString(),     
                        userClass = objReader["userClass"].ToString(),
                        pcName = objReader["pcName"].ToString(),
                        pcIP = objReader["pcIP"].ToString(),
                        starttime = objReader["starttime"].ToString(),
                        overtime = objReader["overtime"].ToString(),
                        state = objReader["state"].ToString(),
                        ques = objReader["ques"].ToString(),
                        score = formatscore(objReader["score"]),
                        memo = objReader["memo"].ToString(),
                        scorelist = objReader["scorelist"].ToString(),
                        userMemo = objReader["userMemo"].ToString()
                    });
                } while (objReader.Read());
            objReader.Close();
            if (qList == null) return null;
            if (qList.Count == 0) return null;
            return qList;
        }
        /// <summary>
        /// Negative values become 0. The "#000.#" format pads to three integer digits and keeps at
        /// most one decimal, so 7 gives "007", 85.24 gives "085.2" and 100 gives "100".
        /// </summary>
        private static string formatscore( Object score)
        {
            double dscore = StringOper.ObjectToNum(score);
            if (dscore < 0) dscore = 0;
            string strscore = dscore.ToString("#000.#");
            return strscore;
        }
    }
}
