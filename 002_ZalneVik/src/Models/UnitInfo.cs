namespace ZalneVik.Models
{
    /// <summary>
    /// 单元
    /// </summary>
    public class UnitInfo
    {
        public int uNo { get; set; } = 0;
        public string uName { get; set; } = "";
        public string uClass { get; set; } = "";
    }

    /// <summary>
    /// 单元中的一个练习，uDNo = (uNo+1)*1000 + 序号
    /// </summary>
    public class UnitDetail
    {
        public int uDNo { get; set; } = 0;
        public string uName { get; set; } = "";
        public string uQNoList { get; set; } = "";
        public string uClass { get; set; } = "";
        public string eLastTime { get; set; } = "";
        public double eGoodScore { get; set; } = 0;
        public double eLastScore { get; set; } = 0;
        public int eDoTimes { get; set; } = 0;
    }
}
