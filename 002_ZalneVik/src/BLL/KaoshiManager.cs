/*
 * Gives the UI layer access to exam-session records by forwarding each call to KaoshiService. Some
 * calls are static and some create a fresh service instance per call. It adds one local operation
 * that dumps the current records to a timestamped CSV file. Result codes come straight from the
 * service (documented as 0 on success, 1 otherwise). The backup reads the same list that
 * GetKaoshiList returns and logs any exception instead of throwing.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;

using ZalneVik.Models;
using Common;

using ZalneVik.BLL.TDAL;


namespace ZalneVik.BLL
{
    /// <summary>
    /// 服务端程序
    /// </summary>
    public class KaoshiManager
    {
        /// <summary>
        /// 插入批次信息记录
        /// </summary>
        /// <param name="paraKaoshi"></param>
        /// <returns>成功插入返回0，否则返回1</returns>
        public static int SaveKaoshi(Models.Kaoshi paraKaoshi) //插入批次信息记录
        {
            return KaoshiService.SaveKaoshi(paraKaoshi);
        }
        public static List<Models.Kaoshi> GetKaoshiList()  //读取全部考生记录。
        {
            return KaoshiService.GetKaoshiList();
        }

        /// <summary>
        /// 根据考号时间读取考生记录
        /// </summary>
        /// <param name="over_time">交卷时间（格式为yyyy-MM-dd hh:mm:ss）</param>
        /// <returns></returns>
        public List<Models.Kaoshi> GetKaoshisByOTime(string over_time)  //根据考号时间读取考生记录
        {
            return new KaoshiService().GetKaoshisByOTime(over_time);
        }
        /// <summary>
        /// 将正式考号信息记录转到历史记录中
        /// </summary>
        /// <returns>成功插入返回0，否则返回1</returns>
        public int KaoshiToHis()//将正式考号信息记录转到历史记录中
        {
            return new KaoshiService().KaoshiToHis();
        }

        /// <summary>
        /// 判断目前服务器中是否存在指定的学号
        /// </summary>
        /// <param name="userNo"></param>
        /// <returns></returns>
        public int RepeatUser(string userNo)
        {
            return new KaoshiService().RepeatUser(userNo);
        }


        /// <summary>
        /// 判断目前服务器中是否存在指定的学号
        /// </summary>
        /// <param name="userNo"></param>
        /// <returns></returns>
        public static int CheckRepeat(string userNo)
        {
            // Static route to the service's CheckRepeat, usable without an instance, unlike
            // RepeatUser above, which calls the service's instance method.
            return KaoshiService.CheckRepeat(userNo);
        }

        /// <summary>
        /// 读取历史考号信息记录
        /// </summary>
        /// <returns></returns>
        public List<Models.Kaoshi> GetLsKaoshiList()
        {
            return new KaoshiService().GetLsKaoshiList();
        }
        /// <summary>
        /// 删除全部考号记录，包括历史考号记录
        /// </summary>
        /// <returns>成功删除返回0，否则返回1</returns>
        public int DelKaoshiALL()
        {
            return new KaoshiService().DelKaoshiALL();
        }

        /// <summary>
        /// 删除传入序列的考号记录，包括历史考号记录
        /// </summary>
        /// <param name="noJson"></param>
        /// <returns></returns>
        public int DelKaoshiByNoList(string noJson)
        {
            // The list of numbers arrives as one JSON string and is handed to the service
            // unparsed.
            return new KaoshiService().DelKaoshiByNoList(noJson);
        }
        /// <summary>
        /// 将考生成绩信息记录备份成一个csv文件
        /// </summary>
        public void BackUPKaoshi() //将考生成绩信息记录备份成一个csv文件
        {
            try
            {
                List<Kaoshi> lst1 = KaoshiService.GetKaoshiList();
                // No file is written when the list is null or holds fewer than five records, so
                // very small sessions leave no backup.
                if (lst1 == null) return;
                if (lst1.Count < 5) return;
                // At most the first 2000 records are exported. With 350 records cc becomes 350;
                // with 5000 it stays 2000.
                int cc = 2000;
                if (cc > lst1.Count) cc = lst1.Count;

                // The header row names the eleven columns in the same order that the loop below
                // appends each record's fields.
                StringBuilder sbld = new StringBuilder();
                sbld.Append(@"记录号");
                sbld.Append(@",");
                sbld.Append(@"考号");
                sbld.Append(@",");
                sbld.Append(@"姓名");
                sbld.Append(@",");
                sbld.Append(@"IP");
                sbld.Append(@",");
                sbld.Append(@"机器名");
                sbld.Append(@",");
                sbld.Append(@"连接时间");
                sbld.Append(@",");
                sbld.Append(@"交卷时间");
                sbld.Append(@",");
                sbld.Append(@"状态");
                sbld.Append(@",");
                sbld.Append(@"考题名");
                sbld.Append(@",");
                sbld.Append(@"成绩");
                sbld.Append(@",");
                sbld.Append(@"成绩明细");
                sbld.Append("\r\n");

                // Each record becomes one CRLF-terminated line, in header column order.
                for (int i = 0; i < cc; i++)
                {
                    sbld.Append(lst1[i].pid);
                    sbld.Append(@",");
                    sbld.Append(lst1[i].userNo);
                    sbld.Append(@",");
                    sbld.Append(lst1[i].userName);
                    sbld.Append(@",");
                    sbld.Append(lst1[i].pcIP);
                    sbld.Append(@",");
                    sbld.Append(lst1[i].pcName);
                    sbld.Append(@",");
                    sbld.Append(lst1[i].starttime);
                    sbld.Append(@",");
                    sbld.Append(lst1[i].overtime);
                    sbld.Append(@",");
                    sbld.Append(lst1[i].state);
                    sbld.Append(@",");
                    sbld.Append(lst1[i].ques);
                    sbld.Append(@",");
                    sbld.Append(lst1[i].score);
                    sbld.Append(@",");
                    sbld.Append(lst1[i].scorelist);

                    sbld.Append("\r\n");
                }
                // A trailing line after the data rows records when the backup was made.
                sbld.Append(new StringOper().Time2Str()+"考试数据备份\r\n");
                // The target folder is a fixed subfolder of the user's Personal (Documents)
                // folder. The file name is "sco" plus the current time as yyyyMMddHHmmss, so two
                // backups in the same second share one name.
                string dirPath = Environment.GetFolderPath(System.Environment.SpecialFolder.Personal) + @"\zxrdbk\";
                string filePath = dirPath;
                filePath += @"sco" + System.DateTime.Now.ToString("yyyyMMddHHmmss") + @".csv";
                // Written in GB2312, so the Chinese headers are stored in that encoding.
                FileSystemOperation.WriteFile(filePath, sbld.ToString(), "GB2312");
            }
            catch (Exception e1)
            {
                // Any exception above is written to the error log with the PC's registration
                // number and the subject code rather than raised to the caller.
                FileSystemOperation.WriteLog(ConfigFile.getErrLogFile(), @"kaoshibk", e1.Message, CommonData.curPC.pcNumZcm, CommonData.kmdm);
            }
        }
    }
}
