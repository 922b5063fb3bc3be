/*
 * Reads and changes rows of the sysuser table through MySql_Helper on the
 * CommonData.conStringJiaoData connection. Deletes and inserts return MySql_Helper.Update's
 * result. Reads go through GetUserBySql, which maps each row to a SysUser. GetUserByNo falls back
 * to a built default user instead of returning null.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using ZalneVik.Models;
using MySql.Data.MySqlClient;
using Common;

namespace ZalneVik.BLL.TDAL
{
    public class SysUserService
    { 

        public int DelUserALL()
        {
            // The always-true condition removes every user row.
            string strSql = "DELETE FROM sysuser WHERE 1=1" ;
            int iResult = MySql_Helper.Update(CommonData.conStringJiaoData, strSql, null);
            return iResult;
        }
        public int DelUserByNoList(string noJson)
        {
            List<MySqlParameter> parameters = new List<MySqlParameter>();
            // InListParams builds the IN list text from noJson and is passed the parameter list,
            // so the array is taken only after that call.
            string strSql = "DELETE FROM sysuser WHERE userNo in(" + MySql_Helper.InListParams(noJson, "@no", parameters) + ")" ;
            int iResult = MySql_Helper.Update(CommonData.conStringJiaoData, strSql, parameters.ToArray());
            return iResult;
        }
        public int AddUserFromExcel(string userdata)
        { 
            List<MySqlParameter> parameters = new List<MySqlParameter>();
            // The VALUES list comes from userdata through InListParams; it has to give values for
            // the five named columns in that order.
            string strSql = "INSERT INTO sysuser (userNo,userName,userClass,userSex,userMemo) VALUES ("+ MySql_Helper.InListParams(userdata, "@u", parameters, true)+")" ;
            int iResult = MySql_Helper.Update(CommonData.conStringJiaoData, strSql, parameters.ToArray());
            return iResult;
        }

        public SysUser GetUserByNo(string userNo)
        {
            // When appComClass is 0 or 3, or for this fixed user number, no query runs and a
            // default user carrying the requested number is returned.
            if (CommonData.appComClass == 0 || CommonData.appComClass==3 || userNo=="863170666")
            {
                return DefaultUser(userNo);
            }            
            string strSQL = "SELECT * FROM sysuser WHERE userNo=@userNo";
            MySqlParameter[] parameters = new MySqlParameter[] { new MySqlParameter("@userNo", userNo) };
            List<SysUser> objList = GetUserBySql(strSQL, parameters);
            // A null result and an empty result are handled alike: both give the default user with
            // the fixed number, not the requested one.
            if (objList == null) return DefaultUser("863170666");
            if (objList.Count > 0)
            {
                return objList[0];
            }
            return DefaultUser("863170666");
        }
        private SysUser DefaultUser(string userNo="863170666")
        {
            // A null or empty name from StartData is replaced with a fixed fallback text; fields
            // not set here keep SysUser's defaults.
            string ksName = new StartData().getKsNameString();
            if (ksName == null || ksName.Length < 1) ksName = "示例教育";
            SysUser objSysUser1 = new SysUser()
            {
                userNo=userNo,
                userPwd= "123456",
                userName= ksName,
                userClass= "1",
                userStats= 0,
                userMemo= "00000",
            };
            return objSysUser1;
        }
        /// <summary>
        /// 从数据可获取用户列表
        /// </summary>
        /// <returns></returns>
        public List<SysUser> GetUserList()
        {
            string strSql = "SELECT * FROM sysuser";
            return GetUserBySql(strSql);
        }
        public string GetUserGroupList()
        {
            string strSql = "SELECT DISTINCT userClass AS uclass FROM sysuser";
            // Each distinct userClass is followed by a comma, so classes 1 and 2 give "1,2,"; a
            // null reader or no rows give an empty string.
            MySqlDataReader objReader = MySql_Helper.GetReader(CommonData.conStringJiaoData, strSql, null);
            if (objReader == null)
                return "";
            StringBuilder sb = new StringBuilder();
            while (objReader.Read())
            {
                sb.Append(objReader["uclass"].ToString());
                sb.Append(",");
            }
            objReader.Close();
            return sb.ToString();
        }
        private List<SysUser> GetUserBySql(string sql, MySqlParameter[] parameters = null)
        {
            List<SysUser> objList = new List<SysUser>();

            MySqlDataReader objReader = MySql_Helper.GetReader(CommonData.conStringJiaoData, sql, parameters);
            // Returns null rather than an empty list; GetUserByNo checks for this, while
            // GetUserList passes it on.
            if (objReader == null)
                return null;

            while (objReader.Read())
            {
                // Commas are stripped from userName; userAge and userStats are converted by
                // StringOper.ObjectToInt.
                objList.Add(new SysUser()
                {
                    userNo = objReader["userNo"].ToString(),
                    userPwd = objReader["userPwd"].ToString(),
                    userName = objReader["userName"].ToString().Replace(",", ""),
                    userClass = objReader["userClass"].ToString(),
                    userSex = objReader["userSex"].ToString(),
                    userAge = StringOper.ObjectToInt(objReader["userAge"]),
                    userStats = StringOper.ObjectToInt(objReader["userStats"]),
                    userCreditID = objReader["userCreditID"].ToString(),
                    userCardNo = objReader["userCardNo"].ToString(),
                    userPhoneNumber = objReader["userPhoneNumber"].ToString(),
                    userMemo = objReader["userMemo"].ToString(),
                }
                );
            }
            objReader.Close();
            return objList;
        }
    }


}
