using System;

namespace ZalneVik.Models
{
    /// <summary>
    /// 数据库中存的文件信息
    /// </summary>
    public class DataFile
    {
        public string fileName { get; set; } = "";
        public string md5 { get; set; } = "";
        public byte[] fileBin { get; set; }
        public long length { get; set; } = 0;
        public DateTime lastdate { get; set; }
        public string fileBk { get; set; } = "";


    }


    /// <summary>
    /// Adds the local location to the stored file record.
    /// </summary>
    public class SysFile : DataFile
    {
        /// <summary>
        /// 包含文件名的目录
        /// </summary>
        public string filePath { get; set; } = "";
         /// <summary>
        /// 本地文件名
        /// </summary>
        public string fileShort { get; set; } = "";

    }

}
