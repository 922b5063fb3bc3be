/*
 * Reads and writes named settings in the parainfo table through conStringJiaoData.
 * GetExamParaFromData tries the database first and falls back to SysParaService when the value is
 * empty. SetSysValueFromData performs an insert-or-update keyed by paraName.
 */
using System;
using ZalneVik.Models;
using MySql.Data.MySqlClient;
using Common;
namespace ZalneVik.BLL.TDAL
{
    public class SysParaDataService
    {
        
        public static string GetSysValueFromData(string clpara)
        {            
            string paraValue = "";
            MySqlParameter[] parameters = new MySqlParameter[] { 
            new MySqlParameter("@my_Value", paraValue),
            new MySqlParameter("@para_Name",clpara)
            };
            parameters[0].Direction = System.Data.ParameterDirection.Output;
            string yhjsConn = CommonData.conStringJiaoData;
            MySqlDataReader objReader = MySql_Helper.GetReaderByProcedure(yhjsConn, "getValueByPara", parameters);
            if (objReader == null)
            {
                return paraValue;
            }

            if (objReader.Read())
            {
                paraValue = StringOper.ObjectToString(objReader["my_Value"]).Trim();
            }
            objReader.Close();
            return paraValue;
        }
        public static string GetExamParaFromData(string clpara)
        {
            string paraValue = GetSysValueFromData(clpara);
            if (paraValue == "") { paraValue = SysParaService.GetSysValue(clpara); }
            return paraValue;
        }

        /// <summary>
        /// A select first decides between INSERT and UPDATE, and its reader is closed before the
        /// write runs. Any exception, including one from a null value, is written to the error log
        /// and leaves the result at 0.
        /// </summary>
        public int SetSysValueFromData(string clpara,string value)
        {

            int result = 0;
            try
            {
                string strSql = "SELECT * FROM parainfo WHERE paraName=@paraName";
                string yhjsConn = CommonData.conStringJiaoData;
                MySqlParameter[] parameters = new MySqlParameter[] { new MySqlParameter("@paraName", clpara) };
                MySqlDataReader objReader = MySql_Helper.GetReader(yhjsConn, strSql, parameters);

                if (!objReader.Read())
                {
                    strSql = "INSERT INTO parainfo(paraName,paraValue) VALUES(@paraName,@paraValue)";
                }
                else
                {
                    strSql = "UPDATE parainfo SET paraValue=@paraValue WHERE paraName=@paraName";
                }
                objReader.Close();
                parameters = new MySqlParameter[] {
                new MySqlParameter("@paraName", clpara),
                new MySqlParameter("@paraValue", value.Trim())
                };
                result = MySql_Helper.Update(yhjsConn, strSql, parameters);
            }
            catch (Exception ex)
            {
                FileSystemOperation.WriteLog(ConfigFile.getErrLogFile(), "setsys", ex.Message, CommonData.curPC.pcNumZcm, CommonData.kmdm);
            }
            return result;      
        }
    }
}
