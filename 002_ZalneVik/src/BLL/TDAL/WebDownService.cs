/*
 * Sends the user to a download page: downSoft shows an OK-only message naming the item, then opens
 * the address from getDownSoftUrl through FileSystemOperation.StartOrLog. The address is
 * CommonData.obretoUrl plus a resource folder and CommonData.kmdm, chosen by the soft code.
 */
using Common;
using System.Windows.Forms;
using ZalneVik.Models;

namespace ZalneVik.BLL.TDAL
{
    public class WebDownService
    {
        public void downSoft(string title,int soft=0)
        {
            string url = getDownSoftUrl(soft);
            string details = "请点击“确定”按钮到信息技术考试网站\r\n下载【" + title + "】。\r\n\r\n点确定后，将进入下载页面。";
            string caption = "下载" + title;
            MessageBox.Show(details, caption, MessageBoxButtons.OK);
            FileSystemOperation.StartOrLog("downSoft", url);
        } 
        public string getDownSoftUrl(int soft = 0)
        {
            string url = "";
            // Codes 0 and 1 pick a folder, 3 gives an empty address, and any other code, such as
            // 2, gives the bare base URL.
            if (soft == 0)//其他目录
            {
                url = CommonData.obretoUrl + "resource/else/" + CommonData.kmdm;
            }
            else if (soft == 1)//动画演示素材下载
            {
                url = CommonData.obretoUrl + "resource/VideoData/" + CommonData.kmdm;
                // Code 1 also records the working directory as registry value gallaroInstallPath
                // and in path.txt inside that directory.
                string currentPath = System.Environment.CurrentDirectory;
                string hKeyName1 = "HKEY_CURRENT_USER";
                string sSubKeyName = @"Software\Microsoft";
                string sName = "gallaroInstallPath";
                new OpertionRegedit().SetRegistry(hKeyName1, sSubKeyName, sName, currentPath);
                FileSystemOperation.WriteFile(currentPath + "\\path.txt", currentPath, "GB2312");
            }
            else if (soft == 3)
            {
                url = "";
            }
            else
            {
                url = CommonData.obretoUrl ?? "";
            }
            return url;
        }
    }
}
