/*
 * Works out how the program reaches its database and its file web server, then stores the
 * connection string and base URL in shared CommonData fields that the other data classes read.
 * getAppClass picks a mode from the configured server IP, builds the connection string through
 * GetConnStr, and builds the URL either through getUrlByConString or directly from that IP.
 * GetConSuccess and GetWebSuccess probe the database and the web server. Each probe caches its
 * last result and last failure time in CommonData, so a repeat call within two timestamp units
 * returns the cached answer. Progress markers go to loadlog.txt in the start-up folder.
 */
using System;
using System.Collections.Generic;
using MySql.Data.MySqlClient;
using ZalneVik.BLL.DALFactory;
using ZalneVik.Models;
using Common;
using System.Windows.Forms;

namespace ZalneVik.BLL.TDAL
{
    public class DataRemoteLink
    {
        /// <summary>
        /// Returns 2 when ConfigFile reports the app path case, and connects over the loopback
        /// address. Otherwise it returns 0, 1 or 3 from the configured server IP. Mode 3 wins over
        /// mode 1 because its checks run later.
        /// </summary>
        public int getAppClass()//0:单机 1：服务器,2,自动，3：固定网上查询
        {
            string logFile = Application.StartupPath + "\\loadlog.txt";
            FileSystemOperation.WriteLog(logFile, "getAppClass", "0-0", "", "");
            // This branch returns before any IP check, so fileWebUrl comes from getUrlByConString,
            // which maps the loopback address to its fixed fallback URL.
            if(new ConfigFile().isJiaoAppPath())
            {
                CommonData.conStringJiaoData = GetConnStr("127.0.0.1");
                CommonData.fileWebUrl = getUrlByConString(CommonData.conStringJiaoData);
                FileSystemOperation.WriteLog(logFile, "getAppClass", StringOper.GetLeftStr(CommonData.conStringJiaoData,30), "", "");
                return 2;
            }
            string localIP = new StartData().getSerIPString();
            int appClass = 0;
            // An empty IP keeps mode 0. The suffix checks find nothing, and IndexOf("") returns 0,
            // which fails the > 0 test further down.
            if (localIP != "")
            {
                if (new DataValidate().IsSerIP(localIP)) appClass = 1;
            }
            if (localIP.ToLower().IndexOf(".gallaro.example") > 0 || localIP.ToLower().IndexOf(".examserver.example") > 0)
            {
                appClass = 3;
            }
            // Reads the file named by the remote-data path plus "_1". If the IP is found in it at
            // a position above 0, the mode switches to 3.
            string fileContent = FileSystemOperation.ReadMultiFileToStr(new StartData().getRemoteDataFile() + "_1", "GB2312", "");
            if (fileContent.IndexOf(localIP) > 0)
            {
                appClass = 3;
            }
            FileSystemOperation.WriteLog(logFile, "getAppClass", "0-1" + localIP, "", "");
            if (appClass == 1 || appClass == 3)
            {
                CommonData.conStringJiaoData = GetConnStr(localIP);

                FileSystemOperation.WriteLog(logFile, "getAppClass", "0-3" + localIP, "", "");
                CommonData.fileWebUrl = "http://" + localIP + "/";
                FileSystemOperation.WriteLog(logFile, "getAppClass", "0-5" + CommonData.fileWebUrl, "", "");
            }
            else
            {
                CommonData.conStringJiaoData = GetConnStr("STUDENT");
                CommonData.fileWebUrl = getUrlByConString(CommonData.conStringJiaoData);
                FileSystemOperation.WriteLog(logFile, "getAppClass", "0-5" + CommonData.fileWebUrl, "", "");

            }
            return appClass;
        }

        /// <summary>
        /// Builds a MySQL connection string for the zxrdtser database. "STUDENT" reads the server,
        /// port, user and password from the remote data file, and "DEFAULT" uses the configured
        /// server IP. Any other value is taken as the server address itself. The port always starts
        /// from the configured data port.
        /// </summary>
        public string GetConnStr(string serAdd = "DEFAULT")
        {
            string serverAdd;
            string portStr = new StartData().getSerDataPortString();
            FileSystemOperation.WriteLog(System.Windows.Forms.Application.StartupPath + "\\loadlog.txt", "GetConnStr", "0-0"+serAdd, "", "");
            if (serAdd == "STUDENT")
            {
                // If the file lacks the marker text checked below, an empty string is returned.
                // Otherwise its comma fields are read as index 1 server, 2 port, 3 user and 4
                // password, and index 0 is not used. A field of two characters or fewer keeps the
                // default, so a user field of "ab" keeps root while a port field of "3307"
                // replaces the configured port.
                string fileContent = FileSystemOperation.ReadSingleFile(new StartData().getRemoteDataFile(), "GB2312");
                if (fileContent.IndexOf("zxrdsoft") < 0) return "";
                List<string> sList = StringOper.StrToList(fileContent, 5, ',');
                if (sList[2].Length > 2) portStr = sList[2];
                string user = "root";
                if (sList[3].Length > 2) user = sList[3];
                string pass = "pass";
                if (sList[4].Length > 2) pass = sList[4];
                return "server=" + sList[1] + ";port=" + portStr + ";Database=zxrdtser;User Id=" + user + ";password=" + pass;
            }
            else
            {
                serverAdd = serAdd;
                if (serAdd == "DEFAULT") serverAdd = new StartData().getSerIPString();
                return "server=" + serverAdd + ";port=" + portStr + ";DataBase=zxrdtser;User Id=root;password=pass";
            }
        }
       
        /// <summary>
        /// Probes the database by calling the getConStat procedure and returns its my_con text, or
        /// "nocon" when no reader comes back. force = 1 clears the cached result and skips the
        /// back-off. Otherwise, a failure less than two timestamp units old returns the cached
        /// result without contacting the server.
        /// </summary>
        public static string  GetConSuccess(string connTmpStr, int force = 0)
        {
            if (force == 1)
            {
                CommonData.conBackResult = "nocon";
            }
            else
            {
                long tickTmp = new Common.StringOper().GetTimeStampN();
                if ((tickTmp - CommonData.conErrTime) < 2) return CommonData.conBackResult;

            }
            // A cached success with a 4-character code between square brackets, such as
            // "success[ABCD]", sets CommonData.kmdm to that code and returns at once. A success
            // without such a code is probed again.
            if (CommonData.conBackResult.IndexOf("success") >= 0)//已经链接则返回
            {
                string kmdmTmp = Common.StringOper.GetMidStr(CommonData.conBackResult, "[", "]");
                if (kmdmTmp.Length == 4)
                {

                    CommonData.kmdm = kmdmTmp;
                    return CommonData.conBackResult;
                }
            }
          
            string connectRes = "nocon";
            string logFile = System.Windows.Forms.Application.StartupPath + "\\loadlog.txt";
            FileSystemOperation.WriteLog(logFile, "GetConSuccess", "3-0" + StringOper.GetLeftStr(connTmpStr, 30), "", "");
            // The passed string becomes the shared connection string for all later data calls,
            // even when the probe fails.
            CommonData.conStringJiaoData = connTmpStr;
            MySql.Data.MySqlClient.MySqlParameter[] parameters = {
                    new MySql.Data.MySqlClient.MySqlParameter("@my_con", connectRes)};
            parameters[0].Direction = System.Data.ParameterDirection.Output;
            MySqlDataReader objReader = MySql_Helper.GetReaderByProcedure(CommonData.conStringJiaoData, "getConStat", parameters);
            // A null reader means the helper had no connection. conBackResult keeps its earlier
            // value in this case.
            if (objReader == null)
            {
                FileSystemOperation.WriteLog(logFile, "GetConSuccess", "3-1" + connectRes, "", "");
                return connectRes; 
            }
            else
            {
                if (objReader.Read())
                {
                    connectRes = objReader["my_con"].ToString();
                }
                objReader.Close();
                FileSystemOperation.WriteLog(logFile, "GetConSuccess", connectRes, "", "");
                CommonData.conBackResult = connectRes;
                FileSystemOperation.WriteLog(logFile, "GetConSuccess", "3-1" + connectRes, "", "");

                // A non-success answer stamps conErrTime. That stamp also makes
                // MySql_Helper.getConn refuse every connection for the next five timestamp units.
                if (connectRes.IndexOf("success") < 0 )
                {
                    CommonData.conErrTime = new Common.StringOper().GetTimeStampN();//更新最后一次的失败时间
                }
                return connectRes;
            }
        }

        /// <summary>
        /// Probes the web server by fetching urltest.txt from the URL derived from connTmpStr. It
        /// uses the same force flag, two-unit back-off and bracketed-code shortcut as
        /// GetConSuccess, but keeps its state in the separate webBackResult and webErrTime fields.
        /// </summary>
        public static string GetWebSuccess(string connTmpStr, int force = 0)
        {
            if (force == 1)
            {
                CommonData.webBackResult = "noweb";
            }else{
                long tickTmp = new Common.StringOper().GetTimeStampN();
                if ((tickTmp - CommonData.webErrTime) < 2) return CommonData.webBackResult; 
            }
            //已经检验,直接返回kmdm
            if (CommonData.webBackResult.IndexOf("success") >= 0)//已经链接则返回
            {
                string kmdmTmp = Common.StringOper.GetMidStr(CommonData.webBackResult, "[", "]");
                if (kmdmTmp.Length == 4)//科目代码正常
                {
                    CommonData.kmdm = kmdmTmp;
                    return CommonData.webBackResult;
                }
            }
            // fileWebUrl is overwritten before the fetch, so even after a failed probe it points
            // at the server that was tried.
            CommonData.fileWebUrl = getUrlByConString(connTmpStr);
            string urlPath = CommonData.fileWebUrl + "urltest.txt";
            string webCon = FileSystemOperation.GetTxtFromUri(urlPath, "GB2312");
            CommonData.webBackResult = webCon;
            if (webCon.IndexOf("success") < 0)
            {
                CommonData.webErrTime = new Common.StringOper().GetTimeStampN();//更新最后一次的失败时间
            }
            return webCon;
        }

        public static string getUrlByConString(string conString) {
            string serverIP = StringOper.GetMidStr(conString, "server=", ";port=");
            if (serverIP == "" || serverIP == "127.0.0.1" || serverIP == "localhost")
            {
                return "http://data.examserver.example/";
            }
            if (serverIP.IndexOf("http") < 0) serverIP = "http://" + serverIP.Trim();
            serverIP = StringOper.DelRightChar(serverIP, '/') + "/";
            return serverIP ;
        }
    }
}
