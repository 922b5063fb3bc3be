/*
 * Locates the per-user setting files that hold the server address, ports, school and candidate
 * names, timing counters and exam display options, and reads a few of them into values. Most
 * getters build a fresh ConfigFile and ask it for a path by file name. The read methods pass those
 * paths to FileSystemOperation.ReadSingleFile with GB2312 encoding. startSelfData checks the
 * running process list for a database process and launches a batch file beside the executable if
 * none is found. getSerIPString reconciles three address files and may rewrite two of them, so it
 * has side effects as well as a result.
 */
using System;
using System.IO;
using System.Diagnostics;
using Common;
using ZalneVik.Models;
using ZalneVik.BLL;
using ZalneVik.BLL.TDAL;

namespace ZalneVik.BLL
{
    /// <summary>
    /// 启动数据管理类
    /// </summary>
    public class StartData
    {
        /// <summary>
        /// Starts the local database helper only when no running process name contains "zxsqld",
        /// compared in lower case, so calling it again while the helper runs launches nothing.
        /// </summary>
        public void startSelfData()
        {
            bool ifStart = false;
            try
            {
                // If listing processes throws, the error is logged and ifStart stays false, so the
                // batch file is still launched.
                Process[] ps = Process.GetProcesses();
                foreach (Process p in ps)
                {
                    // This is a substring match on the lowered name, so any process whose name
                    // merely contains the text counts as running.
                    if (p.ProcessName.ToLower().IndexOf("zxsqld") >= 0)
                    { ifStart = true; }
                }
            }
            catch (Exception e)
            {
                FileSystemOperation.WriteLog(ConfigFile.getErrLogFile(), "startd", e.Message,
                    CommonData.curPC.pcNumZcm, CommonData.kmdm);
            }
            if (!ifStart)
            {
                // The batch file must sit in the executable's folder; if it is absent, nothing
                // starts and no error is recorded.
                string file = System.Windows.Forms.Application.StartupPath + @"\startsql.bat";
                if (File.Exists(file))
                {
                    // Output is redirected and shell execute is off so the script runs with no
                    // console window; the method returns right after Start without waiting for the
                    // script.
                    Process process = new Process();
                    process.StartInfo.RedirectStandardOutput = true;
                    process.StartInfo.RedirectStandardError = true;
                    process.StartInfo.UseShellExecute = false;
                    process.StartInfo.CreateNoWindow = true;
                    process.StartInfo.WindowStyle = ProcessWindowStyle.Hidden;
                    process.StartInfo.FileName = file;
                    process.StartInfo.Arguments = "";
                    process.Start();
                }
            }
        }

        public string getRemoteDataFile()
        {
            ConfigFile config = new ConfigFile();
            return config.getUserSetFile("itdata.ico");
        }

        public string getSerIPFile()
        {
            ConfigFile config = new ConfigFile();
            return config.getUserSetFile("connect.ini");
        }

        public string getSerIPFileBak()
        {
            ConfigFile config = new ConfigFile();
            return config.getUserSetFile("connectbak.ini");
        }

        public string getUdpIPFile()
        {
            ConfigFile config = new ConfigFile();
            return config.getUserSetFile("udpip.ini");
        }

        public string getSerDataPortFile()
        {
            ConfigFile config = new ConfigFile();
            return config.getUserSetFile("port.ini");
        }

        public string getSerWebPortFile()
        {
            ConfigFile config = new ConfigFile();
            return config.getUserSetFile("webport.ini");
        }

        public string getSerSchoolFile()
        {
            ConfigFile config = new ConfigFile();
            return config.getUserSetFile("school.txt");
        }
        /// <summary>
        /// Unlike the other getters, this path is fixed under the html folder of the startup
        /// directory instead of being resolved through ConfigFile.
        /// </summary>
        public string getWebSchoolFile()
        {
            return System.Windows.Forms.Application.StartupPath + @"\html\school.txt";
        }

        public string getKsNameFile()
        {
            ConfigFile config = new ConfigFile();
            return config.getUserSetFile("ksname.txt");
        }


        //服务器时间文件
        public string getSerTimeFile()
        {
            ConfigFile config = new ConfigFile();
            return config.getUserSetFile("SerTime.txt");
        }

        public string getSerNowTimeFile()
        {
            ConfigFile config = new ConfigFile();
            return config.getUserSetFile("SerNowTime.txt");
        }

        public string getUserTimesFile()
        {
            ConfigFile config = new ConfigFile();
            return config.getUserSetFile("utimes.ini");
        }
        public string getOrdrGetSqmFile()
        {
            ConfigFile config = new ConfigFile();
            return config.getUserSetFile("ustime.ini");
        }
        /// <summary>
        /// The count is whatever StringOper.ObjectToInt makes of the raw ustime.ini text.
        /// </summary>
        public int getOrdrTimesNum()
        {
            string timesSql = FileSystemOperation.ReadSingleFile(getOrdrGetSqmFile(), "GB2312");
            int num = StringOper.ObjectToInt(timesSql);
            return num;
        }

        public string getOnOffRegFile()
        {
            ConfigFile config = new ConfigFile();
            return config.getUserSetFile("onoffline.ini");
        }

        public string getDataRegFile()
        {
            ConfigFile config = new ConfigFile();
            return config.getUserSetFile("datareg.ini");
        }

        public string getExamFontFile()
        {
            ConfigFile config = new ConfigFile();
            return config.getUserSetFile("examfontsize.ini");
        }
        public string getExamFontNFile()
        {
            ConfigFile config = new ConfigFile();
            return config.getUserSetFile("examfontname.ini");
        }
        public string getShowPingFile()
        {
            ConfigFile config = new ConfigFile();
            return config.getUserSetFile("showping.ini");
        }
        public string getExamStyleFile()
        {
            ConfigFile config = new ConfigFile();
            return config.getUserSetFile("examstyle.ini");
        }
        public string getExamStartTimeFile()
        {
            ConfigFile config = new ConfigFile();
            return config.getUserSetFile("examstarttime.ini");
        }

        public string getSubmitFile()
        {
            ConfigFile config = new ConfigFile();
            return config.getUserSetFile("submit.ini");
        }
        public string getOrdrNoAndKhhFile()
        {
            ConfigFile config = new ConfigFile();
            return config.getUserSetFile("subkhhorder.ini");
        }

        public string getOrdrKhhTimesFile()
        {
            ConfigFile config = new ConfigFile();
            return config.getUserSetFile("subkhhontimes.ini");
        }

        public string getCurPIdFile()
        {
            ConfigFile config = new ConfigFile();
            return config.getUserSetFile("curpaperno.ini");
        }
        public string getIeFilePathFile()
        {
            ConfigFile config = new ConfigFile();
            return config.getUserSetFile("iefilepath.ini");
        }

        public string getImFilePathFile()
        {
            ConfigFile config = new ConfigFile();
            return config.getUserSetFile("imfilepath.ini");
        }

        public string getPlayerFile()
        {
            ConfigFile config = new ConfigFile();
            return config.getUserSetFile("playerpath.ini");
        }

        public string getAutoUp()
        {
            ConfigFile config = new ConfigFile();
            return config.getUserSetFile("autoupdata.ini");
        }
     
        /// <summary>
        /// Picks the server address from connect.ini, falls back to connectbak.ini when the primary
        /// fails IsSerIP and the backup passes, then lets udpip.ini win if both addresses are valid
        /// and udpip.ini was written more recently than connect.ini. Example: connect.ini holds an
        /// invalid string, the backup holds valid A, and udpip.ini holds valid B written later, so
        /// A is chosen first, then B overwrites connect.ini and the backup, and B is returned. If
        /// either address is invalid, no file is written and the chosen text is returned as is.
        /// </summary>
        public string getSerIPString()
        {
            string serFile = getSerIPFile();
            string udpFile = getUdpIPFile();
            string serBakFile = getSerIPFileBak();
            string serIP = FileSystemOperation.ReadSingleFile(serFile, "GB2312").Trim();
            string udpIP = FileSystemOperation.ReadSingleFile(udpFile, "GB2312").Trim();
            string serBakIP = FileSystemOperation.ReadSingleFile(serBakFile, "GB2312").Trim();
            if (!(new  DataValidate().IsSerIP(serIP)) && new  DataValidate().IsSerIP(serBakIP))
            {
                serIP = serBakIP;
            }
            if (new  DataValidate().IsSerIP(serIP) && new  DataValidate().IsSerIP(udpIP))
            {
                FileInfo fiSer = new FileInfo(serFile);
                FileInfo fiUdp = new FileInfo(udpFile);
                // The timestamp test always uses connect.ini, even when the address came from the
                // backup file.
                if (fiSer.LastWriteTime < fiUdp.LastWriteTime)
                {
                    FileSystemOperation.WriteFile(serFile, udpIP, "GB2312");
                    serIP = udpIP;
                }
                // The backup file is refreshed with every address that passed validation, so a
                // later bad primary can fall back to it.
                FileSystemOperation.WriteFile(serBakFile, serIP, "GB2312");
            }
            return serIP;
        }

        /// <summary>
        /// Returns the trimmed file text, not the parsed number, and falls back to "5166" when the
        /// text is shorter than three characters or parses outside 1024–65535. Example: "80" gives
        /// "5166" for being too short, "70000" gives "5166", and "8080" is returned unchanged.
        /// </summary>
        public string getSerDataPortString()
        {
            string serFile = getSerDataPortFile();
            string port = FileSystemOperation.ReadSingleFile(serFile, "GB2312").Trim();
            if (port == null || port.Length < 3) return "5166";
            int p = StringOper.ObjectToInt(port);
            if (p < 1024 || p > 65535) return "5166";
            return port;
        }
        /// <summary>
        /// Same scheme as the data port, with fallback "80" and range 50–65535: "99" is kept, and
        /// "8" or "65536" gives "80".
        /// </summary>
        public string getSerWebPortString()
        {
            string serFile = getSerWebPortFile();
            string port = FileSystemOperation.ReadSingleFile(serFile, "GB2312").Trim();
            if (port == null || port.Length < 3) return "80";
            int p = StringOper.ObjectToInt(port);
            if (p < 50 || p > 65535) return "80";
            return port;
        }

        /// <summary>
        /// Cuts the udpip.ini text at the ':' separator with StringOper.GetLeftStr, whereas
        /// getSerIPString uses the whole trimmed file text.
        /// </summary>
        public string getIPFromUdp()
        {
            string ret = FileSystemOperation.ReadSingleFile(getUdpIPFile(), "GB2312");
            return StringOper.GetLeftStr(ret, ":");
        }

        public int getUserTimesNum()
        {
            string timesSql = FileSystemOperation.ReadSingleFile(getUserTimesFile(), "GB2312");
            int num = StringOper.ObjectToInt(timesSql);
            return num;
        }

        /// <summary>
        /// Returned untrimmed, unlike the address and port readers.
        /// </summary>
        public string getSerSchoolName()
        {
            return FileSystemOperation.ReadSingleFile(getSerSchoolFile(), "GB2312");
        }

        public string getKsNameString()
        {
            return FileSystemOperation.ReadSingleFile(getKsNameFile(), "GB2312");
        }
    }
}
