namespace ZalneVik.Models
{
    /// <summary>
    /// 考生某一考场或单元的成绩记录
    /// </summary>
    public class UserScore
    {
        public int eNo { get; set; } = 0;
        public string eLastTime { get; set; } = "";
        public double eGoodScore { get; set; } = 0;
        public double eLastScore { get; set; } = 0;
        public int eDoTimes { get; set; } = 0;
    }
}
