namespace ZalneVik.Models
{
    /// <summary>
    /// 考试方案（考场列表按属性名绑定）
    /// </summary>
    public class Examination
    {
        public int eNo { get; set; } = 0;
        public string eName { get; set; } = "";
        public int eNum { get; set; } = 0;
        /// <summary>
        /// 题号序列，逗号分隔
        /// </summary>
        public string eQNoList { get; set; } = "";
        public string eClassList { get; set; } = "";
        public string eValueList { get; set; } = "";
        /// <summary>
        /// 考试时间（秒）
        /// </summary>
        public int eTime { get; set; } = 0;
        public string eTypeList { get; set; } = "";
        public string eTypeNum { get; set; } = "";
        public string eBak { get; set; } = "";
        public string eLastTime { get; set; } = "";
        public double eGoodScore { get; set; } = 0;
        public double eLastScore { get; set; } = 0;
        public int eDoTimes { get; set; } = 0;
    }
}
