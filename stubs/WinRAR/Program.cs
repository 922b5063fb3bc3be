// 替身（stand-in）：代替 WinRAR.exe 的解压命令（ValriNo.ReadWindows 的 RARL 检查用）。
// 用法同 WinRAR：WinRAR x [-p<密码>] [-y] <压缩包> [<文件>...] [<解压到的文件夹\>]
//   与 UnRAR 一样，以分隔符结尾或已存在的文件夹作为解压目标，缺省为当前目录。
// 交给 7z 解压（7z 打不开时再交给 unar），退出码按 WinRAR 的含义回答：
//   0 成功，1 警告，2 致命错误，3 数据校验错，6 打不开文件，7 命令行错误，8 内存不足，10 没有匹配的文件，11 密码错误。
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Text;

namespace WinRarStandIn
{
    class Program
    {
        static int Main(string[] args)
        {
            bool unix = Path.DirectorySeparatorChar == '/';
            string command = args.Length > 0 ? args[0].ToLower() : "";
            if (command != "x" && command != "e") { Console.Error.WriteLine("stand-in supports only x and e"); return 7; }

            string password = null, archive = null, dest = null;
            List<string> masks = new List<string>();
            for (int i = 1; i < args.Length; i++)
            {
                string a = unix ? args[i].Replace('\\', '/') : args[i];
                if (a.StartsWith("-"))
                {
                    if (a.StartsWith("-p") && a.Length > 2) password = a.Substring(2);
                    continue;   // -y 等其它开关：本来就不询问
                }
                if (archive == null) archive = a;
                else if (dest == null && (a.EndsWith("/") || a.EndsWith("\\") || Directory.Exists(a))) dest = a;
                else masks.Add(a);
            }
            if (archive == null) return 7;
            if (!File.Exists(archive)) { Console.Error.WriteLine("Cannot open " + archive); return 6; }
            dest = dest ?? Directory.GetCurrentDirectory();
            Directory.CreateDirectory(dest);

            List<string> z = new List<string> { command, "-y", "-bd", "-o" + dest, "-p" + (password ?? "") };
            z.Add(archive);
            z.AddRange(masks);
            string output;
            int rc = Run("7z", z, out output);
            if (rc == 0) return 0;
            if (output.IndexOf("Wrong password", StringComparison.OrdinalIgnoreCase) >= 0) return 11;
            if (output.IndexOf("as archive", StringComparison.OrdinalIgnoreCase) >= 0)
            {
                // 7z 不认识的格式交给 unar
                List<string> u = new List<string> { "-q", "-f", "-o", dest };
                if (password != null) { u.Add("-p"); u.Add(password); }
                if (command == "e") u.Add("-D");
                u.Add(archive);
                u.AddRange(masks);
                rc = Run("unar", u, out output);
                if (rc == 0) return 0;
                return output.IndexOf("password", StringComparison.OrdinalIgnoreCase) >= 0 ? 11 : 2;
            }
            if (output.IndexOf("CRC Failed", StringComparison.OrdinalIgnoreCase) >= 0 || output.IndexOf("Data Error", StringComparison.OrdinalIgnoreCase) >= 0)
                return password == null ? 3 : 11;
            if (output.IndexOf("No files to process", StringComparison.OrdinalIgnoreCase) >= 0) return 10;
            return rc == 1 || rc == 7 || rc == 8 || rc == 255 ? rc : 2;
        }

        // 运行外部程序，标准输入立即关闭（不等待输入密码），返回退出码和全部输出
        static int Run(string exe, List<string> args, out string output)
        {
            StringBuilder a = new StringBuilder();
            foreach (string s in args)
                a.Append(a.Length > 0 ? " " : "").Append("\"" + s.Replace("\\", "\\\\").Replace("\"", "\\\"") + "\"");
            ProcessStartInfo si = new ProcessStartInfo(exe, a.ToString())
            {
                UseShellExecute = false, RedirectStandardInput = true, RedirectStandardOutput = true,
                RedirectStandardError = true, CreateNoWindow = true
            };
            try
            {
                using (Process p = Process.Start(si))
                {
                    p.StandardInput.Close();
                    System.Threading.Tasks.Task<string> err = p.StandardError.ReadToEndAsync();
                    output = p.StandardOutput.ReadToEnd();
                    p.WaitForExit();
                    output += err.Result;
                    Console.Write(output);
                    return p.ExitCode;
                }
            }
            catch (Exception e)
            {
                output = e.Message;
                return 2;
            }
        }
    }
}
