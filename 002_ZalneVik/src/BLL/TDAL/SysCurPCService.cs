/*
 * Reads and writes computer records in the syspc table and one parameter row in parainfo, all
 * through the conStringJiaoData connection. Reads go either through inline SQL or through stored
 * procedures. Each read path ends in GetPcListByRead, which turns reader rows into SysPC objects
 * and closes the reader. The write methods return the result of MySql_Helper.Update or call
 * UpdateByProcedure.
 */
using System.Collections.Generic;
using MySql.Data.MySqlClient;
using ZalneVik.Models;
using Common;
namespace ZalneVik.BLL.TDAL
{
    public class SysCurPCService
    {

        /// <summary>
        /// Returns the first matching row, or null when the reader could not be opened or no row
        /// has this pcNo.
        /// </summary>
        public static SysPC GetSysPcByNo(string pcNo)
        {
            string strSQL = "SELECT * FROM syspc WHERE pcNo=@pcNo";
            MySqlParameter[] parameters = new MySqlParameter[] { new MySqlParameter("@pcNo", pcNo) };
            List<SysPC> objList = GetSysPCBySql(strSQL, parameters);
            if (objList != null && objList.Count > 0)
            {
                return objList[0];
            }
            return null;
        }

        /// <summary>
        /// Like GetTop5SysPC, this returns null instead of an empty list when the procedure yields
        /// no reader.
        /// </summary>
        public static List<SysPC> GetSysPCList()
        {
            MySqlDataReader objReader = MySql_Helper.GetReaderByProcedure(CommonData.conStringJiaoData, "getSysPCList");
            return GetPcListByRead(objReader);
        }


        /// <summary>
        /// All fields except pcLogTime and pcLast are passed to the saveSysPc procedure, so how a
        /// row is inserted or updated is decided by that procedure.
        /// </summary>
        public static void SaveSysPC(SysPC objSysPC)
        {

            MySqlParameter[] parameters = new MySqlParameter[]{ 
            new MySqlParameter("@p_Id",objSysPC.pcId),
            new MySqlParameter("@p_Name", objSysPC.pcName),
            new MySqlParameter("@p_No", objSysPC.pcNo),
            new MySqlParameter("@p_IP", objSysPC.pcIP ),
            new MySqlParameter("@p_Mac",  objSysPC.pcMac),
            new MySqlParameter("@p_State", objSysPC.pcState), 
            new MySqlParameter("@p_Test",objSysPC.pcTest), 
            new MySqlParameter("@p_Jqm",objSysPC.pcJqm), 
            new MySqlParameter("@p_StrZcm",objSysPC.pcStrZcm), 
            new MySqlParameter("@p_NumZcm",objSysPC.pcNumZcm), 
            new MySqlParameter("@p_IsReg",objSysPC.pcIsReg),
            new MySqlParameter("@p_Memo",objSysPC.pcMemo),
            new MySqlParameter("@p_Code",objSysPC.pcCode),
            };

            MySql_Helper.UpdateByProcedure(CommonData.conStringJiaoData, "saveSysPc", parameters);
        }
        public static List<SysPC> GetTop5SysPC()
        {
            MySqlDataReader objReader = MySql_Helper.GetReaderByProcedure(CommonData.conStringJiaoData, "getTop5Pc");
            return GetPcListByRead(objReader);
        }
        public int DelPCALL()
        {
            // The always-true condition makes this delete every row in syspc.
            string strSql = "DELETE FROM syspc WHERE 1=1";
            int iResult = MySql_Helper.Update(CommonData.conStringJiaoData, strSql, null);
            return iResult;
        }
        public int DelPCByNoList(string noJson)
        {
            List<MySqlParameter> parameters = new List<MySqlParameter>();
            // InListParams receives the parameters list, and the text it returns is placed inside
            // IN(...). The same list is then passed to Update, so the placeholders and their
            // values must line up.
            string strSql = "DELETE FROM syspc WHERE pcNo in(" + MySql_Helper.InListParams(noJson, "@pcNo", parameters) + ")";
            int iResult = MySql_Helper.Update(CommonData.conStringJiaoData, strSql, parameters.ToArray());
            return iResult;
        }
        /// <summary>
        /// maxn is stored as text in paraValue, and a null timesTxt is stored as an empty string.
        /// Only the row named 'conntimes' is changed, so nothing happens if that row does not
        /// exist.
        /// </summary>
        public int InitConntimes(string timesTxt, int maxn)
        {
            string strSql = "UPDATE parainfo SET paraValue=@maxn,paraText=@timesTxt WHERE paraName='conntimes'";
            MySqlParameter[] parameters = new MySqlParameter[] {
            new MySqlParameter("@maxn", maxn.ToString()),
            new MySqlParameter("@timesTxt", timesTxt ?? "")
            };
            int iResult = MySql_Helper.Update(CommonData.conStringJiaoData, strSql, parameters);
            return iResult;
        }
        /// <summary>
        /// Only the number of distinct pcIp values is returned, converted to a string by
        /// ObjectToString.
        /// </summary>
        public static string getPcCountAndDelOldIP()
        {
            string strSql = "SELECT count(distinct pcIp) FROM syspc";
            object objresult = MySql_Helper.GetSingleResult(CommonData.conStringJiaoData, strSql);
            return StringOper.ObjectToString(objresult);
        }

        #region 非公共方法
        private static List<SysPC> GetSysPCBySql(string sql, MySqlParameter[] parameters = null)
        {
            List<SysPC> pclist = new List<SysPC>();

            MySqlDataReader objReader = MySql_Helper.GetReader(CommonData.conStringJiaoData, sql, parameters);
            return GetPcListByRead(objReader);
        }
        /// <summary>
        /// A null reader gives null, while a reader with no rows gives an empty list. Integer
        /// columns go through ObjectToInt, and every other column is read with ToString. The reader
        /// is closed only after all rows have been read.
        /// </summary>
        private static List<SysPC> GetPcListByRead(MySqlDataReader objReader){

            if (objReader == null)
                return null;

            List<SysPC> pclist = new List<SysPC>();
            while (objReader.Read())
            {
                pclist.Add(new SysPC()
                {
                    pcId = objReader["pcId"].ToString(),
                    pcName = objReader["pcName"].ToString(),
                    pcNo = objReader["pcNo"].ToString(),
                    pcIP = objReader["pcIP"].ToString(),
                    pcMac = objReader["pcMac"].ToString(),
                    pcCode = objReader["pcCode"].ToString(),
                    pcState = StringOper.ObjectToInt(objReader["pcState"]),
                    pcLogTime = objReader["pcLogTime"].ToString(),
                    pcLast = objReader["pcLast"].ToString(),
                    pcTest = objReader["pcTest"].ToString(),
                    pcJqm = objReader["pcJqm"].ToString(),
                    pcStrZcm = objReader["pcStrZcm"].ToString(),
                    pcNumZcm = objReader["pcNumZcm"].ToString(),
                    pcIsReg = StringOper.ObjectToInt(objReader["pcIsReg"]),
                    pcMemo = objReader["pcMemo"].ToString(),
                }
                );
            }
            objReader.Close();
            return pclist;
        }
        #endregion


    }
}
