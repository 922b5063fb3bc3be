// 替身（stand-in）：代替 Windows 外壳 COM 库 Shell32（Microsoft Shell Controls And Automation）。
// 只实现 ValriNo.PropertiesInfo 调用的成员：Shell/ShellClass.NameSpace、Folder.ParseName、Folder.GetDetailsOf。
// 详细信息列按中文 Windows 的列名回答；媒体属性（标题、艺术家、时长、比特率、帧宽高、图片宽高等）
// 交给 TagLibSharp 读取，分辨率、位深度用 System.Drawing，其余（名称、大小、日期、属性）取文件系统。
// 列号与 Windows 不一一对应，调用方按列名取值。
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;

namespace Shell32
{
    public interface Shell
    {
        Folder NameSpace(object vDir);
    }

    public interface Folder
    {
        FolderItem ParseName(string bName);
        string GetDetailsOf(object vItem, int iColumn);
    }

    public interface FolderItem
    {
        string Name { get; }
        string Path { get; }
    }

    public class ShellClass : Shell
    {
        public virtual Folder NameSpace(object vDir)
        {
            string dir = Convert.ToString(vDir);
            return Directory.Exists(dir) ? new ShellFolder(dir) : null;
        }
    }

    class ShellFolder : Folder
    {
        // 列名（列号即下标）
        static readonly string[] columns = {
            "名称", "大小", "项目类型", "修改日期", "创建日期", "访问日期", "属性",
            "参与创作的艺术家", "唱片集", "年", "流派", "作者", "标题", "备注", "版权", "#",
            "时长", "比特率", "声道", "音频采样频率", "帧宽度", "帧高度",
            "尺寸", "宽度", "高度", "水平分辨率", "垂直分辨率", "位深度" };

        readonly string dir;
        public ShellFolder(string dir) { this.dir = dir; }

        public FolderItem ParseName(string bName)
        {
            string p = System.IO.Path.Combine(dir, bName);
            return File.Exists(p) || Directory.Exists(p) ? new ShellItem(p) : null;
        }

        public string GetDetailsOf(object vItem, int iColumn)
        {
            if (iColumn < 0 || iColumn >= columns.Length) return "";
            if (vItem == null) return columns[iColumn];
            string v;
            return ((ShellItem)vItem).Details.TryGetValue(columns[iColumn], out v) ? v : "";
        }
    }

    class ShellItem : FolderItem
    {
        public string Name { get { return System.IO.Path.GetFileName(Path); } }
        public string Path { get; private set; }
        Dictionary<string, string> details;

        public ShellItem(string path) { Path = path; }

        public Dictionary<string, string> Details
        {
            get { return details ?? (details = ReadDetails()); }
        }

        Dictionary<string, string> ReadDetails()
        {
            Dictionary<string, string> d = new Dictionary<string, string>();
            FileInfo fi = new FileInfo(Path);
            d["名称"] = fi.Name;
            d["修改日期"] = fi.LastWriteTime.ToString("yyyy/M/d H:mm");
            d["创建日期"] = fi.CreationTime.ToString("yyyy/M/d H:mm");
            d["访问日期"] = fi.LastAccessTime.ToString("yyyy/M/d H:mm");
            d["属性"] = (fi.Attributes.HasFlag(FileAttributes.ReadOnly) ? "R" : "") + (fi.Attributes.HasFlag(FileAttributes.Hidden) ? "H" : "")
                + (fi.Attributes.HasFlag(FileAttributes.System) ? "S" : "") + (fi.Attributes.HasFlag(FileAttributes.Archive) ? "A" : "");
            if (!fi.Exists)
            {
                d["项目类型"] = "文件夹";
                return d;
            }
            long len = fi.Length;
            d["大小"] = len < 1024 ? len + " 字节" : len < 1048576 ? (len / 1024.0).ToString("0.##") + " KB" : (len / 1048576.0).ToString("0.##") + " MB";
            d["项目类型"] = fi.Extension.TrimStart('.').ToUpper() + " 文件";

            try
            {
                using (TagLib.File f = TagLib.File.Create(Path))
                {
                    TagLib.Tag t = f.Tag;
                    Put(d, "参与创作的艺术家", t.JoinedPerformers);
                    Put(d, "唱片集", t.Album);
                    Put(d, "年", t.Year > 0 ? t.Year.ToString() : "");
                    Put(d, "流派", t.JoinedGenres);
                    Put(d, "标题", t.Title);
                    Put(d, "备注", t.Comment);
                    Put(d, "版权", t.Copyright);
                    Put(d, "#", t.Track > 0 ? t.Track.ToString() : "");
                    TagLib.Image.File imf = f as TagLib.Image.File;
                    if (imf != null && imf.ImageTag != null) Put(d, "作者", imf.ImageTag.Creator);

                    TagLib.Properties p = f.Properties;
                    if (p != null)
                    {
                        if (p.Duration > TimeSpan.Zero) Put(d, "时长", p.Duration.ToString(@"hh\:mm\:ss"));
                        if (p.AudioBitrate > 0) Put(d, "比特率", p.AudioBitrate + "kbps");
                        if (p.AudioChannels > 0) Put(d, "声道", p.AudioChannels.ToString());
                        if (p.AudioSampleRate > 0) Put(d, "音频采样频率", (p.AudioSampleRate / 1000.0).ToString("0.###") + " kHz");
                        if (p.VideoWidth > 0) Put(d, "帧宽度", p.VideoWidth.ToString());
                        if (p.VideoHeight > 0) Put(d, "帧高度", p.VideoHeight.ToString());
                        if (p.PhotoWidth > 0)
                        {
                            Put(d, "尺寸", p.PhotoWidth + " x " + p.PhotoHeight);
                            Put(d, "宽度", p.PhotoWidth + " 像素");
                            Put(d, "高度", p.PhotoHeight + " 像素");
                        }
                    }
                }
            }
            catch
            {
                // 不是 TagLib 认识的媒体文件：只有文件系统的列
            }

            if (d.ContainsKey("宽度"))
            {
                try
                {
                    using (FileStream fs = File.OpenRead(Path))
                    using (Image img = Image.FromStream(fs, false, false))
                    {
                        Put(d, "水平分辨率", Math.Round(img.HorizontalResolution) + " dpi");
                        Put(d, "垂直分辨率", Math.Round(img.VerticalResolution) + " dpi");
                        Put(d, "位深度", Image.GetPixelFormatSize(img.PixelFormat).ToString());
                    }
                }
                catch
                {
                }
            }
            return d;
        }

        static void Put(Dictionary<string, string> d, string key, string value)
        {
            if (!string.IsNullOrEmpty(value)) d[key] = value;
        }
    }
}
