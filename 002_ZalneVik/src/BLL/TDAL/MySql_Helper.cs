/*
 * Wraps MySQL access for the data services. Each call opens a fresh connection through getConn,
 * runs a text command or stored procedure, and closes the connection unless it returns a reader.
 * getConn shares CommonData.conErrTime with the connection probes, so after a failure every helper
 * call skips the server for the next five timestamp units. A missing connection is not an error
 * here: the write methods return 0 and the scalar and reader methods return null. SQL failures are
 * logged to a file and rethrown as a new exception carrying only the message text.
 */
using System;
using MySql.Data.MySqlClient;
using Common;


namespace ZalneVik.BLL.TDAL
{
    public class MySql_Helper
    {
        private static MySqlConnection getConn(string connString)
        {
            long tickTmp =  (new Common.StringOper().GetTimeStampN());
            if ((tickTmp - ZalneVik.Models.CommonData.conErrTime) < 5) return null;//5秒内错过两次链接则忽略
            if (connString.IndexOf("127.0.0.1") <0)//内网穿透不受影响，外网需要穿透
            {
                if (FileSystemOperation.isRemote == 0 && ZalneVik.Models.CommonData.appComClass == 0) return null;
            }
            MySqlConnection objConn = new MySqlConnection(connString);
            try
            {
                objConn.Open();
                if (objConn.State == System.Data.ConnectionState.Open)
                {
                    return objConn;
                }
                else
                {
                    return null;
                }
            }
            catch (System.Exception ee)
            {
                // Only an exception from Open stamps conErrTime and starts the five-unit back-off.
                // The early returns above leave it unchanged.
                ZalneVik.Models.CommonData.conErrTime = (new Common.StringOper().GetTimeStampN());//记录错过时间
                string log = "连接失败" + ZalneVik.Models.CommonData.conErrTime + ee.Message;
                WriteLog(log);
                return null;
            }
        }
        /// <summary>
        /// Runs a non-query and returns the affected row count. The finally block closes the
        /// connection whether the command succeeds or throws.
        /// </summary>
        public static int Update(string connString, string sql, MySql.Data.MySqlClient.MySqlParameter[] param = null)
        {
            MySqlConnection objConn = getConn(connString);
            if (objConn == null)
            {
                return 0;
            }
            MySqlCommand objCmd = new MySqlCommand(sql, objConn);
            try
            {
                if (param != null) { objCmd.Parameters.AddRange(param); }
                return objCmd.ExecuteNonQuery();
            }
            catch (System.Exception ex)
            {
                string log = "调用 Update时发生错误" + ex.Message;
                WriteLog(log);
                throw new System.Exception(log);
            }
            finally
            {
                objConn.Close();
            }
        }
        /// <summary>
        /// Returns the first column of the first row from ExecuteScalar, or null when there is no
        /// connection.
        /// </summary>
        public static Object GetSingleResult(string connString, string sql, MySql.Data.MySqlClient.MySqlParameter[] param = null)
        {
            MySqlConnection objConn = getConn(connString);
            if (objConn == null)
            {
                return null;
            }
            MySqlCommand objCmd = new MySqlCommand(sql, objConn);
            try
            {
                if (param != null) { objCmd.Parameters.AddRange(param); }
                return objCmd.ExecuteScalar();
            }
            catch (System.Exception ex)
            {
                string log = "调用带参数GetSingleResult时发生错误" + ex.Message;
                WriteLog(log);
                throw new System.Exception(log);
            }
            finally
            {
                objConn.Close();
            }
        }
        /// <summary>
        /// The returned reader owns the connection: with CommandBehavior.CloseConnection, closing
        /// the reader closes the connection, so callers must close every reader they receive. If
        /// the command fails, the connection is closed here before the rethrow.
        /// </summary>
        public static MySqlDataReader GetReader(string connString, string sql, MySql.Data.MySqlClient.MySqlParameter[] param = null)
        {
            MySqlConnection objConn = getConn(connString);
            if (objConn == null)
            {
                return null;
            }
            MySqlCommand objCmd = new MySqlCommand(sql, objConn);
            try
            {
                if (param != null) { objCmd.Parameters.AddRange(param); }
                MySqlDataReader objReader = objCmd.ExecuteReader(System.Data.CommandBehavior.CloseConnection);
                return objReader;
            }
            catch (System.Exception ex)
            {
                objConn.Close();
                string log = "调用带参数GetReader时发生错误" + ex.Message;
                WriteLog(log);
                throw new System.Exception(log);
            }
        }
        /// <summary>
        /// Works like Update, but runs spName as a stored procedure and returns its affected row
        /// count.
        /// </summary>
        public static int UpdateByProcedure(string connString, string spName, MySql.Data.MySqlClient.MySqlParameter[] param = null)
        {
            MySqlConnection objConn = getConn(connString);
            if (objConn == null)
            {
                return 0;
            }
            MySqlCommand objCmd = new MySqlCommand(spName, objConn);
            try
            {
                objCmd.CommandType = System.Data.CommandType.StoredProcedure;
                if (param != null) { objCmd.Parameters.AddRange(param); }
                return objCmd.ExecuteNonQuery();
            }
            catch (System.Exception ex)
            {
                string log = "调用存储过程Update时发生错误" + ex.Message;
                WriteLog(log);
                throw new System.Exception(log);
            }
            finally
            {
                objConn.Close();
            }
        }
        /// <summary>
        /// Works like GetSingleResult, but runs spName as a stored procedure.
        /// </summary>
        public static Object GetSingleResultByProcedure(string connString, string spName, MySql.Data.MySqlClient.MySqlParameter[] param = null)
        {
            MySqlConnection objConn = getConn(connString);
            if (objConn == null)
            {
                return null;
            }
            MySqlCommand objCmd = new MySqlCommand(spName, objConn);
            try
            {
                objCmd.CommandType = System.Data.CommandType.StoredProcedure;
                if (param != null) { objCmd.Parameters.AddRange(param); }
                return objCmd.ExecuteScalar();
            }
            catch (System.Exception ex)
            {
                string log = "调用存储过程GetSingleResult时发生错误" + ex.Message;
                WriteLog(log);
                throw new System.Exception(log);
            }
            finally
            {
                objConn.Close();
            }
        }
        public static MySqlDataReader GetReaderByProcedure(string connString, string spName, MySql.Data.MySqlClient.MySqlParameter[] param = null)
        {
            MySqlConnection objConn = getConn(connString);
            if (objConn == null)
            {
                return null;
            }
            MySqlCommand objCmd = new MySqlCommand(spName, objConn);
            // The getConStat probe gets a 10-second command timeout, so a slow server fails the
            // probe quickly.
            if (spName == "getConStat")
            {
                objCmd.CommandTimeout = 10;
            }
            try
            {
                // A connection that is no longer open is closed and reported as null, like a
                // missing connection.
                if (objConn.State != System.Data.ConnectionState.Open)
                {
                    objConn.Close(); 
                    return null;
                }
                objCmd.CommandType = System.Data.CommandType.StoredProcedure;
                if (param != null) { objCmd.Parameters.AddRange(param); }
                MySqlDataReader objReader = objCmd.ExecuteReader(System.Data.CommandBehavior.CloseConnection);
                return objReader;
            }
            catch (System.Exception ex)
            {
                    objConn.Close();
                    string log = "调用存储过程GetReader时发生错误" + ex.Message;
                    WriteLog(log);
                    throw new System.Exception(log);
            }
        }
        /// <summary>
        /// Takes a comma list with optional quotes, e.g. "'a', \"b\"" becomes values a and b, and
        /// returns the parameter names for an in(...) or values(...) list, e.g. "@no0,@no1". Each
        /// value is bound as its own parameter in paramList, never placed in the SQL text. Empty
        /// items are skipped unless keepEmpty is set.
        /// </summary>
        public static string InListParams(string noJson, string prefix, System.Collections.Generic.List<MySqlParameter> paramList, bool keepEmpty = false)
        {
            System.Collections.Generic.List<string> names = new System.Collections.Generic.List<string>();
            string[] items = (noJson ?? "").Split(',');
            for (int i = 0; i < items.Length; i++)
            {
                string item = items[i].Trim().Trim('\'', '"');
                if (item.Length == 0 && !keepEmpty) continue;
                // Names are numbered from paramList.Count, so several calls can share one list
                // without clashing. With two parameters already present and prefix "@memo", the
                // next value is bound as "@memo2".
                string name = prefix + paramList.Count;
                names.Add(name);
                paramList.Add(new MySqlParameter(name, item));
            }
            return string.Join(",", names);
        }
        /// <summary>
        /// Appends one timestamped line to sqllog.rar. This relative path resolves against the
        /// process's current directory, not the start-up folder used for loadlog.txt.
        /// </summary>
        private static void WriteLog(string log)
        {
            System.IO.FileStream fs = new System.IO.FileStream("sqllog.rar", System.IO.FileMode.Append);
            System.IO.StreamWriter sw = new System.IO.StreamWriter(fs);
            sw.WriteLine(System.DateTime.Now.ToString() + " " + log);
            sw.Close();
            fs.Close();
        }
    }
}
