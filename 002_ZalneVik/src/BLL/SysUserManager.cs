/*
 * Forwards candidate queries, Excel import and deletions to SysUserService. BackUPUser writes the
 * candidates to a timestamped CSV in a zxrdbk folder under the user's Personal folder.
 */
using System;
using System.Collections.Generic;
using System.Text;
using ZalneVik.Models;
using ZalneVik.BLL;
using Common;
using ZalneVik.BLL.TDAL;

namespace ZalneVik.BLL
{
    /// <summary>
    /// SysUser信息表实体类管理
    /// </summary>
    public class SysUserManager
    {
        public SysUser GetUserByNo(string userNo)
        {
            return new SysUserService().GetUserByNo(userNo);
        }

        /// <summary>
        /// 获得考生的列表
        /// </summary>
        public List<SysUser> GetUserList()
        {
            return new SysUserService().GetUserList();
        }

        public string GetUserGroupList()
        {
            return new SysUserService().GetUserGroupList();
        }

        public int AddUserFromExcel(string userdata)
        {
            return new SysUserService().AddUserFromExcel(userdata);
        }

        //删除全部的用户信息

        public int DelUserALL()
        {
            return new SysUserService().DelUserALL();
        }
        public int DelUserByNoList(string noJson)
        {
            return new SysUserService().DelUserByNoList(noJson);
        }

        /// <summary>
        /// The file starts with a timestamp header line and then holds no,name,class,sex per
        /// candidate. Commas are removed from names so each name stays one field. Any failure is
        /// only logged. The file name carries the time to the second, so two backups in the same
        /// second target the same file.
        /// </summary>
        public void BackUPUser()
        {
            try
            {
                List<SysUser> users = new SysUserService().GetUserList();
                int count = 2000; //备份前2000个学生出来
                // Only the first 2000 users in list order are written; shorter lists are written
                // in full.
                if (count > users.Count) count = users.Count;
                System.Text.StringBuilder sbin = new StringBuilder();
                sbin.Append(DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "考生信息备份\r\n");
                for (int i = 0; i < count; i++)
                {
                    sbin.Append(users[i].userNo); sbin.Append(",");
                    sbin.Append(users[i].userName.Replace(",", "")); sbin.Append(",");
                    sbin.Append(users[i].userClass); sbin.Append(",");
                    sbin.Append(users[i].userSex); sbin.Append("\r\n");
                }
                string path = System.Environment.GetFolderPath(Environment.SpecialFolder.Personal) + @"\zxrdbk\";
                string fileName = path + @"usr" + DateTime.Now.ToString("yyyyMMddHHmmss") + ".csv";
                FileSystemOperation.WriteFile(fileName, sbin.ToString(), "GB2312");
            }
            catch (Exception e2)
            {
                FileSystemOperation.WriteLog(ConfigFile.getErrLogFile(), "bkuser", e2.Message,
                    CommonData.curPC.pcNumZcm, CommonData.kmdm);
            }
        }
    }
}
