using System;
using System.Windows.Forms;
using System.Diagnostics;
using System.IO;
using System.Runtime.InteropServices;
using System.Reflection;


namespace ZalneVik {

    /// <summary>
    /// Entry class: runs the version check and optional updater first, then allows only one running
    /// copy before the cover form opens.
    /// </summary>
    internal static class Program {

    const int WS_SHOWNORMAL = 1;

    [DllImport("User32.dll")]
    static extern bool ShowWindowAsync(IntPtr hWnd, int cmdShow);

    [DllImport("User32.dll")]
    static extern bool SetForegroundWindow(IntPtr hWnd);

/// <summary>
/// 应用程序的主入口点。
/// </summary>
[STAThread]
static void Main() {
    Application.EnableVisualStyles();
    //...升级程序 一个文件不能低于3.0
    if (chckVer("Common.dll", "3.0") < 0 || chckVer("ValriNo.dll", Application.ProductVersion) < 0) {
        string f = "connect.ini";
        string sl = ReadSingleFile(f);
        // A first line of at least 7 characters counts as an update server address; shorter or
        // missing content falls through to the local updater.
        if (sl.Length >= 7) { //有更新服务器的地址
            // Removing the time file makes the restarted client fetch every file again.
            DeleteFile("sysexefiletime.txt");//删除时间，强制更新文件
            DialogResult r = MessageBox.Show("正在升级程序，自动重试一次？\r\n(不要纠结，点哪个按钮都可以)", "自动升级", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
            if (r == DialogResult.Yes) {
                Process.Start("DalneTo.exe");
            }
            return;
        }
        Process.Start("ObretoUpdate.exe");
        DialogResult r2 = MessageBox.Show("正在自动升级程序，请5分钟后再打开！\r\n(不要纠结，点哪个按钮都可以)", "自动升级", MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk);
        // Only OK stops startup; Cancel continues into the normal client on the old files.
        if (r2 == DialogResult.OK) {
            return;
        }
    }
    // Must run before any window is created, so it follows the update prompts and precedes the
    // cover form.
    Application.SetCompatibleTextRenderingDefault(false);
    // A non-null result means another copy is running, so its window is raised instead of opening
    // a second cover form.
    Process instance = RunningInstance();
    if (instance == null) {
        FrmCover f = new FrmCover();
        Application.Run(f);

    } else {
        HandleRunningInstance(instance);
    }
}


       static Process RunningInstance()
       {
           Process current = Process.GetCurrentProcess();
           // Matches by process name only, so a differently named copy of the executable is not
           // found.
           Process[] processes = Process.GetProcessesByName(current.ProcessName);

           foreach (Process process in processes)
           {

               //这里根据进程PID和进程文件路径判断
               if (process.Id != current.Id)
               {
                   //如果两个路径一样，说明这个进程只有一个。是通过这个文件启动的
                   if (System.Reflection.Assembly.GetExecutingAssembly().Location.Replace("/", "\\") == current.MainModule.FileName)
                   {
                       return process;
                   }
               }
           }
           return null;
       }

       static void HandleRunningInstance(Process instance)
       {
           // The window handle is zero when the other copy has no main window yet, and then
           // neither call has an effect.
           ShowWindowAsync(instance.MainWindowHandle, WS_SHOWNORMAL);

           SetForegroundWindow(instance.MainWindowHandle);
       }
/// <summary>
/// Negative when the file is missing or its version is lower than newVer.
/// </summary>
static int chckVer(string fileName,string newVer) {
    if (!File.Exists( fileName)) return -1;
    FileVersionInfo ver = FileVersionInfo.GetVersionInfo(fileName);
    if (ver.FileVersion == null) return 0;
    Version oldVer = new Version(ver.FileMajorPart, ver.FileMinorPart, ver.FileBuildPart, ver.FilePrivatePart);
    int res= oldVer.CompareTo(new Version(newVer));
    return res;
}
/// <summary>  
/// 读取文件内容   
/// </summary>  
/// <param name="fileName"></param>  
static string ReadSingleFile(string fileName) {
    string strdd = "";
   
    try {
        if (!File.Exists(fileName)) {
            return strdd;
        }
        FileStream fs = new FileStream(fileName, FileMode.Open, FileAccess.Read);
        StreamReader sr = new StreamReader(fs);
        sr.BaseStream.Seek(0, SeekOrigin.Begin);
        string strLine = sr.ReadLine();
        if (strLine != null)
            strdd = strLine;

        sr.Close();
        fs.Close();
    } catch {
    }
    return strdd;
}
/// <summary>
/// Accepts a file or a directory path, deleting a directory recursively; errors are ignored.
/// </summary>
private static void DeleteFile(string path) {
    try {
        if (System.IO.File.Exists(path)) {
            System.IO.File.Delete(path);
        } else if (System.IO.Directory.Exists(path)) {
            System.IO.Directory.Delete(path, true);
        }
    } catch (Exception ) {
    }
}

    }



}
