using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.IO.Compression;
using System.Net;
using System.Security.Cryptography;
using System.Text;

namespace Common
{
    /// <summary>
    /// 文件与文件夹操作类
    /// 约定：不抛异常，文件不存在时读出 ""。
    /// </summary>
    public class FileSystemOperation
    {
        /// <summary>
        /// 远程/直接连接标志：0 表示未直接连接过，-1 表示直接连接
        /// </summary>
        public static int isRemote = 0;

        /// <summary>
        /// 调用者的路径用 "\"；在以 "/" 为分隔符的系统上换成 "/"，文件才找得到
        /// </summary>
        internal static string LocalPath(string path)
        {
            if (path == null) return "";
            if (Path.DirectorySeparatorChar == '/') path = path.Replace('\\', '/');
            return path;
        }

        private static Encoding GetEnc(string enc)
        {
            try
            {
                if (string.IsNullOrEmpty(enc)) return Encoding.Default;
                return Encoding.GetEncoding(enc);
            }
            catch
            {
                return Encoding.Default;
            }
        }

        #region 读写

        /// <summary>
        /// 读文件第一行，文件不存在或读不出时为 ""
        /// </summary>
        public static string ReadSingleFile(string fileName, string enc)
        {
            try
            {
                fileName = LocalPath(fileName);
                if (!File.Exists(fileName)) return "";
                using (FileStream fs = new FileStream(fileName, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
                using (StreamReader sr = new StreamReader(fs, GetEnc(enc)))
                {
                    return sr.ReadLine() ?? "";
                }
            }
            catch
            {
                return "";
            }
        }

        /// <summary>
        /// 读文件的所有行
        /// </summary>
        public static List<string> ReadMultiFileToList(string fileName, string enc)
        {
            List<string> list = new List<string>();
            try
            {
                fileName = LocalPath(fileName);
                if (!File.Exists(fileName)) return list;
                using (FileStream fs = new FileStream(fileName, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
                using (StreamReader sr = new StreamReader(fs, GetEnc(enc)))
                {
                    string line;
                    while ((line = sr.ReadLine()) != null) list.Add(line);
                }
            }
            catch
            {
            }
            return list;
        }

        /// <summary>
        /// 读文件的所有行，用 split 连接
        /// </summary>
        public static string ReadMultiFileToStr(string fileName, string enc, string split = "")
        {
            return string.Join(split ?? "", ReadMultiFileToList(fileName, enc));
        }

        /// <summary>
        /// 覆盖写文件，文件夹不存在时创建
        /// </summary>
        public static void WriteFile(string fileName, string fileTxt, string enc)
        {
            try
            {
                fileName = LocalPath(fileName);
                string dir = Path.GetDirectoryName(Path.GetFullPath(fileName));
                if (!string.IsNullOrEmpty(dir) && !Directory.Exists(dir)) Directory.CreateDirectory(dir);
                File.WriteAllText(fileName, fileTxt ?? "", GetEnc(enc));
            }
            catch
            {
            }
        }

        /// <summary>
        /// 追加一行带时间的日志
        /// </summary>
        public static void WriteLog(string fileName, string str1, string str2, string str3 = "", string str4 = "")
        {
            try
            {
                fileName = LocalPath(fileName);
                string dir = Path.GetDirectoryName(Path.GetFullPath(fileName));
                if (!string.IsNullOrEmpty(dir) && !Directory.Exists(dir)) Directory.CreateDirectory(dir);
                string line = new StringOper().Time2Str() + "\t" + str1 + "\t" + str2 + "\t" + str3 + "\t" + str4 + Environment.NewLine;
                File.AppendAllText(fileName, line, Encoding.GetEncoding("GB2312"));
            }
            catch
            {
            }
        }

        public byte[] File2Bytes(string fileName)
        {
            try
            {
                fileName = LocalPath(fileName);
                if (!File.Exists(fileName)) return new byte[0];
                return File.ReadAllBytes(fileName);
            }
            catch
            {
                return new byte[0];
            }
        }

        /// <summary>
        /// 简单数据文件中取 key 对应的值：每行 "key=value"，取第一个匹配行
        /// </summary>
        public static string GetValueFromSimDataFile(string fileName, string key)
        {
            if (string.IsNullOrEmpty(key)) return "";
            foreach (string line in ReadMultiFileToList(fileName, "GB2312"))
            {
                int i = line.IndexOf('=');
                if (i > 0 && line.Substring(0, i).Trim() == key) return line.Substring(i + 1);
            }
            return "";
        }

        #endregion

        #region 文件与文件夹

        /// <summary>
        /// 删除文件或整个文件夹
        /// </summary>
        public static void DeleteFile(string path)
        {
            try
            {
                path = LocalPath(path);
                if (File.Exists(path)) File.Delete(path);
                else if (Directory.Exists(path)) Directory.Delete(path, true);
            }
            catch
            {
            }
        }

        /// <summary>
        /// 删除文件夹中的所有文件与子文件夹，保留文件夹本身
        /// </summary>
        public static void DeleteFDWithoutSelf(string folder)
        {
            try
            {
                folder = LocalPath(folder);
                if (!Directory.Exists(folder)) return;
                foreach (string f in Directory.GetFiles(folder)) DeleteFile(f);
                foreach (string d in Directory.GetDirectories(folder)) DeleteFile(d);
            }
            catch
            {
            }
        }

        public static void CreateFolderIfNotExist(string folder)
        {
            try
            {
                folder = LocalPath(folder);
                if (folder != "" && !Directory.Exists(folder)) Directory.CreateDirectory(folder);
            }
            catch
            {
            }
        }

        /// <summary>
        /// 递归复制文件夹，覆盖同名文件
        /// </summary>
        public static void CopyFolder(string sourcePath, string destPath)
        {
            sourcePath = LocalPath(sourcePath);
            destPath = LocalPath(destPath);
            if (!Directory.Exists(sourcePath)) return;
            try
            {
                if (!Directory.Exists(destPath)) Directory.CreateDirectory(destPath);
                foreach (string f in Directory.GetFiles(sourcePath))
                {
                    try { File.Copy(f, Path.Combine(destPath, Path.GetFileName(f)), true); } catch { }
                }
                foreach (string d in Directory.GetDirectories(sourcePath))
                    CopyFolder(d, Path.Combine(destPath, Path.GetFileName(d)));
            }
            catch
            {
            }
        }

        /// <summary>
        /// 复制文件到文件夹，newName 为 "" 时保持原名
        /// </summary>
        public static void CopyFile(string sourceFile, string destFolder, string newName)
        {
            sourceFile = LocalPath(sourceFile);
            destFolder = LocalPath(destFolder);
            if (string.IsNullOrEmpty(newName)) newName = Path.GetFileName(sourceFile);
            CreateFolderIfNotExist(destFolder);
            FileCopy(sourceFile, Path.Combine(destFolder, newName), true);
        }

        /// <summary>
        /// 文件复制，成功为 1，否则为 0
        /// </summary>
        public static int FileCopy(string sourceFile, string destFile, bool overWrite = true)
        {
            try
            {
                sourceFile = LocalPath(sourceFile);
                destFile = LocalPath(destFile);
                if (!File.Exists(sourceFile)) return 0;
                File.Copy(sourceFile, destFile, overWrite);
                return 1;
            }
            catch
            {
                return 0;
            }
        }

        /// <summary>
        /// 文件夹中的文件改名
        /// </summary>
        public void FileRename(string folder, string oldName, string newName)
        {
            try
            {
                string oldFile = Path.Combine(LocalPath(folder), oldName);
                string newFile = Path.Combine(LocalPath(folder), newName);
                if (!File.Exists(oldFile)) return;
                if (File.Exists(newFile)) File.Delete(newFile);
                File.Move(oldFile, newFile);
            }
            catch
            {
            }
        }

        /// <summary>
        /// 文件是否被占用，文件不存在为 false
        /// </summary>
        public static bool IsFileInUse(string fileName)
        {
            fileName = LocalPath(fileName);
            if (!File.Exists(fileName)) return false;
            try
            {
                using (new FileStream(fileName, FileMode.Open, FileAccess.Read, FileShare.None)) { }
                return false;
            }
            catch
            {
                return true;
            }
        }

        /// <summary>
        /// 父文件夹，末尾的 "\" 可有可无
        /// </summary>
        public static string getFatherPath(string path)
        {
            if (string.IsNullOrEmpty(path)) return "";
            string p = path.TrimEnd('\\', '/');
            int i = p.LastIndexOfAny(new char[] { '\\', '/' });
            return i >= 0 ? p.Substring(0, i) : "";
        }

        /// <summary>
        /// 文件夹中文件与子文件夹名，以逗号分隔
        /// </summary>
        public string ReadFoldList(string folder)
        {
            try
            {
                folder = LocalPath(folder);
                if (!Directory.Exists(folder)) return "";
                List<string> names = new List<string>();
                foreach (string d in Directory.GetDirectories(folder)) names.Add(Path.GetFileName(d));
                foreach (string f in Directory.GetFiles(folder)) names.Add(Path.GetFileName(f));
                names.Sort(StringComparer.OrdinalIgnoreCase);
                return string.Join(",", names);
            }
            catch
            {
                return "";
            }
        }

        #endregion

        #region 文件信息

        public long GetFilenSize(string fileName)
        {
            try
            {
                fileName = LocalPath(fileName);
                return File.Exists(fileName) ? new FileInfo(fileName).Length : 0;
            }
            catch
            {
                return 0;
            }
        }

        public string GetFileSize(string fileName)
        {
            return GetFilenSize(fileName).ToString();
        }

        /// <summary>
        /// 文件 MD5（大写十六进制，同 DalneTo 的写法），文件不存在或读不出为 ""
        /// </summary>
        public static string GetMD5FromFile(string fileName)
        {
            try
            {
                fileName = LocalPath(fileName);
                if (!File.Exists(fileName)) return "";
                using (FileStream fs = new FileStream(fileName, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
                using (MD5 md5 = MD5.Create())
                {
                    byte[] h = md5.ComputeHash(fs);
                    StringBuilder sb = new StringBuilder();
                    foreach (byte b in h) sb.Append(b.ToString("X2"));
                    return sb.ToString();
                }
            }
            catch
            {
                return "";
            }
        }

        /// <summary>
        /// 文件头 10 个字节的大写十六进制（判断文件类型）
        /// </summary>
        public static string GetFileHexCode(string fileName)
        {
            try
            {
                fileName = LocalPath(fileName);
                if (!File.Exists(fileName)) return "";
                byte[] buf = new byte[10];
                int n;
                using (FileStream fs = new FileStream(fileName, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
                    n = fs.Read(buf, 0, buf.Length);
                return BitConverter.ToString(buf, 0, n).Replace("-", "");
            }
            catch
            {
                return "";
            }
        }

        /// <summary>
        /// 距最后修改的时间：unit 0 为秒，否则为天；文件不存在时按一年前算
        /// </summary>
        public int getFileModiSpanTime(string fileName, int unit = 0)
        {
            DateTime t;
            fileName = LocalPath(fileName);
            if (File.Exists(fileName)) t = File.GetLastWriteTime(fileName);
            else t = DateTime.Now.AddDays(-365);
            TimeSpan ts = DateTime.Now - t;
            return unit == 0 ? (int)ts.TotalSeconds : (int)ts.TotalDays;
        }

        #endregion

        #region Office 包

        /// <summary>
        /// 部件的关系文件：dir/name.xml → dir/_rels/name.xml.rels
        /// </summary>
        public static string GetRelsFile(string partFile)
        {
            if (string.IsNullOrEmpty(partFile)) return "";
            int i = partFile.LastIndexOfAny(new char[] { '\\', '/' });
            char sep = i >= 0 ? partFile[i] : '/';
            string dir = i >= 0 ? partFile.Substring(0, i + 1) : "";
            string name = partFile.Substring(i + 1);
            return dir + "_rels" + sep + name + ".rels";
        }

        /// <summary>
        /// 关系的 Target 相对于拥有该关系文件的部件所在文件夹，解析成文件路径
        /// </summary>
        public static string GetTargetFile(string relsFile, string target)
        {
            if (relsFile == null) relsFile = "";
            if (target == null) target = "";
            int i = relsFile.LastIndexOfAny(new char[] { '\\', '/' });
            char sep = i >= 0 ? relsFile[i] : '/';
            string relsDir = i >= 0 ? relsFile.Substring(0, i) : "";      // .../_rels
            string partDir = getFatherPath(relsDir);                        // 部件所在文件夹
            if (target.StartsWith("/"))
            {
                // 以 "/" 开头是包的根：向上找 [Content_Types].xml 所在的文件夹
                string root = partDir;
                while (root != "" && !File.Exists(LocalPath(root + sep + "[Content_Types].xml")))
                    root = getFatherPath(root);
                if (root == "") root = partDir;
                partDir = root;
                target = target.TrimStart('/');
            }
            string result = partDir;
            foreach (string seg in target.Split('\\', '/'))
            {
                if (seg == "" || seg == ".") continue;
                if (seg == "..") result = getFatherPath(result);
                else result = result + sep + Uri.UnescapeDataString(seg);
            }
            return result;
        }

        /// <summary>
        /// 解压 zip 包（docx/xlsx/pptx 和数据 rar）到文件夹，出错忽略
        /// </summary>
        public void UnZipFile(string zipFile, string destDir)
        {
            try
            {
                zipFile = LocalPath(zipFile);
                destDir = LocalPath(destDir);
                if (!Directory.Exists(destDir)) Directory.CreateDirectory(destDir);
                string baseDir = Path.GetFullPath(destDir);
                if (!baseDir.EndsWith(Path.DirectorySeparatorChar.ToString())) baseDir += Path.DirectorySeparatorChar;
                using (ZipArchive zip = ZipFile.OpenRead(zipFile))
                {
                    foreach (ZipArchiveEntry entry in zip.Entries)
                    {
                        try
                        {
                            string full = Path.GetFullPath(Path.Combine(baseDir, entry.FullName.Replace('\\', '/')));
                            if (!full.StartsWith(baseDir, StringComparison.Ordinal)) continue;
                            if (entry.FullName.EndsWith("/") || entry.Name == "")
                            {
                                Directory.CreateDirectory(full);
                                continue;
                            }
                            Directory.CreateDirectory(Path.GetDirectoryName(full));
                            entry.ExtractToFile(full, true);
                        }
                        catch
                        {
                        }
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// 把 HTML 网页转成良构的 XML（根元素 zxrdxml 下是 html 元素，元素名小写），以便用 XPath 查询
        /// </summary>
        public static void Htm2XmlFile(string htmFile, string xmlFile)
        {
            try
            {
                htmFile = LocalPath(htmFile);
                if (!File.Exists(htmFile)) return;
                HtmlAgilityPack.HtmlDocument doc = new HtmlAgilityPack.HtmlDocument();
                doc.OptionFixNestedTags = true;
                doc.OptionAutoCloseOnEnd = true;
                doc.Load(htmFile, Encoding.GetEncoding("GB2312"), true);
                System.Xml.XmlDocument outDoc = new System.Xml.XmlDocument();
                System.Xml.XmlElement root = outDoc.CreateElement("zxrdxml");
                outDoc.AppendChild(root);
                foreach (HtmlAgilityPack.HtmlNode n in doc.DocumentNode.ChildNodes) Html2Xml(n, root);
                outDoc.Save(LocalPath(xmlFile));
            }
            catch
            {
            }
        }

        private static void Html2Xml(HtmlAgilityPack.HtmlNode hn, System.Xml.XmlNode parent)
        {
            System.Xml.XmlDocument d = parent.OwnerDocument;
            if (hn.NodeType == HtmlAgilityPack.HtmlNodeType.Text)
            {
                string t = HtmlAgilityPack.HtmlEntity.DeEntitize(((HtmlAgilityPack.HtmlTextNode)hn).Text);
                if (t != "") parent.AppendChild(d.CreateTextNode(t));
                return;
            }
            if (hn.NodeType != HtmlAgilityPack.HtmlNodeType.Element) return;
            System.Xml.XmlNode target = parent;
            string name = hn.Name.ToLowerInvariant();
            try { System.Xml.XmlConvert.VerifyName(name); } catch { name = null; }
            if (name != null && name.IndexOf(':') < 0)
            {
                System.Xml.XmlElement e = d.CreateElement(name);
                foreach (HtmlAgilityPack.HtmlAttribute a in hn.Attributes)
                {
                    string an = a.Name.ToLowerInvariant();
                    try { System.Xml.XmlConvert.VerifyName(an); } catch { continue; }
                    if (an.IndexOf(':') >= 0 || e.HasAttribute(an)) continue;
                    e.SetAttribute(an, HtmlAgilityPack.HtmlEntity.DeEntitize(a.Value ?? ""));
                }
                parent.AppendChild(e);
                target = e;
            }
            foreach (HtmlAgilityPack.HtmlNode c in hn.ChildNodes) Html2Xml(c, target);
        }

        #endregion

        #region 进程

        /// <summary>
        /// 结束所有该名称（不带 .exe）的进程
        /// </summary>
        public static void CloseRunApp(string processName)
        {
            if (string.IsNullOrEmpty(processName)) return;
            try
            {
                foreach (Process p in Process.GetProcessesByName(processName))
                {
                    try { p.Kill(); p.WaitForExit(3000); } catch { }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// 启动程序或打开网址、文件夹；打不开时记入程序目录的 openfile.txt（记录名 logTag，
        /// 记下参数，没有参数时记下 fileName），不抛出
        /// </summary>
        public static void StartOrLog(string logTag, string fileName, string arguments = "")
        {
            try { Process.Start(fileName, arguments); }
            catch (Exception e0) { WriteLog(System.Windows.Forms.Application.StartupPath + "\\openfile.txt", logTag, e0.Message, arguments == "" ? fileName : arguments, ""); }
        }

        /// <summary>
        /// 评分前关闭编辑器和 Office 类程序，以便读取它们的文件
        /// </summary>
        public void CloseExeForPing()
        {
            string[] apps = { "WINWORD", "EXCEL", "POWERPNT", "MSACCESS", "WPS", "ET", "WPP", "FRONTPG", "notepad", "mspaint" };
            foreach (string app in apps) CloseRunApp(app);
        }

        #endregion

        #region 图片

        /// <summary>
        /// 图片尺寸 "宽*高"，打不开时为 ""
        /// </summary>
        public string GetPicSizeStr(string picFile)
        {
            try
            {
                picFile = LocalPath(picFile);
                if (!File.Exists(picFile)) return "";
                using (Image img = Image.FromFile(picFile))
                    return img.Width + "*" + img.Height;
            }
            catch
            {
                return "";
            }
        }

        /// <summary>
        /// 图片颜色特征：左上、中心、右下三点颜色的十六进制 RRGGBB，以逗号分隔
        /// </summary>
        public string GetPicColorStr(string picFile)
        {
            try
            {
                picFile = LocalPath(picFile);
                if (!File.Exists(picFile)) return "";
                using (Bitmap bmp = new Bitmap(picFile))
                {
                    Color[] cs = {
                        bmp.GetPixel(0, 0),
                        bmp.GetPixel(bmp.Width / 2, bmp.Height / 2),
                        bmp.GetPixel(bmp.Width - 1, bmp.Height - 1) };
                    List<string> l = new List<string>();
                    foreach (Color c in cs) l.Add(c.R.ToString("X2") + c.G.ToString("X2") + c.B.ToString("X2"));
                    return string.Join(",", l);
                }
            }
            catch
            {
                return "";
            }
        }

        /// <summary>
        /// 图片某点颜色，失败时为 (1,2,3)
        /// </summary>
        public Color GetPicPointColor(string picFile, int x, int y)
        {
            try
            {
                picFile = LocalPath(picFile);
                if (!File.Exists(picFile)) return Color.FromArgb(1, 2, 3);
                using (Bitmap bmp = new Bitmap(picFile))
                {
                    if (x < 0 || y < 0 || x >= bmp.Width || y >= bmp.Height) return Color.FromArgb(1, 2, 3);
                    return bmp.GetPixel(x, y);
                }
            }
            catch
            {
                return Color.FromArgb(1, 2, 3);
            }
        }

        /// <summary>
        /// 图片水平分辨率（DPI），打不开时为 0
        /// </summary>
        public int getImgResolution(string picFile)
        {
            try
            {
                picFile = LocalPath(picFile);
                if (!File.Exists(picFile)) return 0;
                using (Image img = Image.FromFile(picFile))
                    return (int)Math.Round(img.HorizontalResolution);
            }
            catch
            {
                return 0;
            }
        }

        #endregion

        #region 网络

        /// <summary>
        /// 取网页文字，失败时返回出错信息（不为 null）
        /// </summary>
        public static string GetTxtFromUri(string uri, string enc)
        {
            try
            {
                HttpWebRequest req = (HttpWebRequest)WebRequest.Create(uri);
                req.Timeout = 10000;
                using (WebResponse resp = req.GetResponse())
                using (StreamReader sr = new StreamReader(resp.GetResponseStream(), GetEnc(enc)))
                {
                    return sr.ReadToEnd();
                }
            }
            catch (Exception ex)
            {
                return ex.Message ?? "";
            }
        }

        #endregion
    }
}
