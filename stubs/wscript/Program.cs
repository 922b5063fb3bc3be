// 替身（stand-in）：代替 Windows Script Host 的 wscript.exe。
// 只解释 ValriNo.AdditionalProg.InitVbsFile 写出的几种语句：
//   set w=createobject("wscript.shell")    忽略
//   w.run "<程序> <参数>",1                 启动程序（标准输入接到管道上）
//   wscript.sleep <毫秒>                   等待
//   w.sendkeys "a"&chr(13)&chr(10)&...     把这些按键作为文字写入该程序的标准输入（~ 与 {ENTER} 为回车）
// 脚本结束后关闭标准输入，等程序结束（最多 60 秒）。在 Linux 上把路径中的 \ 换成 /。
using System;
using System.Diagnostics;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;

namespace WScriptStandIn
{
    class Program
    {
        static bool unix = Path.DirectorySeparatorChar == '/';

        static int Main(string[] args)
        {
            string script = null;
            foreach (string a in args)
                if (!a.StartsWith("//")) { script = a; break; }
            if (script == null) { Console.Error.WriteLine("usage: wscript <file.vbs>"); return 1; }
            if (unix) script = script.Replace('\\', '/');
            if (!File.Exists(script)) { Console.Error.WriteLine("cannot find script file " + script); return 1; }

            Encoding enc;
            try { enc = Encoding.GetEncoding("GB2312"); } catch { enc = Encoding.Default; }
            Process proc = null;
            foreach (string raw in File.ReadAllText(script, enc).Split('\n'))
            {
                string line = raw.Trim();
                Match m;
                if ((m = Regex.Match(line, @"^\w+\.run\s+(.*?)\s*(,.*)?$", RegexOptions.IgnoreCase)).Success)
                {
                    string cmd = Eval(m.Groups[1].Value);
                    if (unix) cmd = cmd.Replace('\\', '/');
                    string exe = cmd, arg = "";
                    if (cmd.StartsWith("\"")) { int q = cmd.IndexOf('"', 1); exe = cmd.Substring(1, q - 1); arg = cmd.Substring(q + 1).Trim(); }
                    else if (cmd.IndexOf(' ') > 0) { exe = cmd.Substring(0, cmd.IndexOf(' ')); arg = cmd.Substring(cmd.IndexOf(' ') + 1); }
                    ProcessStartInfo si = new ProcessStartInfo(exe, arg)
                    {
                        UseShellExecute = false, RedirectStandardInput = true,
                        RedirectStandardOutput = true, RedirectStandardError = true
                    };
                    proc = Process.Start(si);
                    proc.OutputDataReceived += (s, e) => { };
                    proc.ErrorDataReceived += (s, e) => { };
                    proc.BeginOutputReadLine();
                    proc.BeginErrorReadLine();
                }
                else if ((m = Regex.Match(line, @"^wscript\.sleep\s+(\d+)", RegexOptions.IgnoreCase)).Success)
                    Thread.Sleep(int.Parse(m.Groups[1].Value));
                else if ((m = Regex.Match(line, @"^\w+\.sendkeys\s+(.*)$", RegexOptions.IgnoreCase)).Success && proc != null)
                {
                    string keys = Regex.Replace(Eval(m.Groups[1].Value), @"\{ENTER\}|~|\{(.)\}", k => k.Groups[1].Success ? k.Groups[1].Value : "\n", RegexOptions.IgnoreCase);
                    if (unix) keys = keys.Replace("\r\n", "\n");
                    proc.StandardInput.Write(keys);
                    proc.StandardInput.Flush();
                }
            }
            if (proc != null)
            {
                proc.StandardInput.Close();
                if (!proc.WaitForExit(60000)) proc.Kill();
            }
            return 0;
        }

        // 计算 VBScript 字符串表达式："文字"（"" 为一个引号）与 chr(n) 用 & 连接
        static string Eval(string expr)
        {
            StringBuilder sb = new StringBuilder();
            foreach (Match t in Regex.Matches(expr, "\"((?:[^\"]|\"\")*)\"|chr\\((\\d+)\\)", RegexOptions.IgnoreCase))
                sb.Append(t.Groups[1].Success ? t.Groups[1].Value.Replace("\"\"", "\"") : ((char)int.Parse(t.Groups[2].Value)).ToString());
            return sb.ToString();
        }
    }
}
