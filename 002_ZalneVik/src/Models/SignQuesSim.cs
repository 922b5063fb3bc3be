namespace ZalneVik.Models
{
    /// <summary>
    /// 收藏题列表的一行
    /// </summary>
    public class SignQuesSim
    {
        public string qClass { get; set; } = "";
        public string qCName { get; set; } = "";
        public int qNo { get; set; } = 0;
        public string qDescription { get; set; } = "";
        public string qTitle { get; set; } = "";
    }
}
