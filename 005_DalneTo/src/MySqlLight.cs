using System;
using MySql.Data.MySqlClient;

namespace DalneTo
{
    /// <summary>
    /// 轻量数据库读取（与 ZalneVik.BLL.TDAL.MySql_Helper 同名方法）。
    /// 不引用 zalnevik.exe/Common.dll：启动器要覆盖这些文件，且 MySql_Helper 在本进程 appComClass=0 时拒连教师机。
    /// 连接或执行失败时返回 null，不抛出（调用处在计时器中，无 try）。
    /// </summary>
    internal static class MySqlLight
    {
        public static MySqlDataReader GetReader(string connString, string sql, MySqlParameter[] param = null)
        {
            return getReader(connString, sql, System.Data.CommandType.Text, param);
        }
        public static MySqlDataReader GetReaderByProcedure(string connString, string spName, MySqlParameter[] param = null)
        {
            return getReader(connString, spName, System.Data.CommandType.StoredProcedure, param);
        }
        private static MySqlDataReader getReader(string connString, string cmdText, System.Data.CommandType cmdType, MySqlParameter[] param)
        {
            MySqlConnection objConn = new MySqlConnection(connString);
            try
            {
                objConn.Open();
                MySqlCommand objCmd = new MySqlCommand(cmdText, objConn);
                objCmd.CommandType = cmdType;
                if (param != null) { objCmd.Parameters.AddRange(param); }
                return objCmd.ExecuteReader(System.Data.CommandBehavior.CloseConnection);
            }
            catch (Exception)
            {
                objConn.Close();
                return null;
            }
        }
    }
}
