namespace ZalneVik.Models
{
    /// <summary>
    /// 考试记录（表kaoshi的一行）
    /// </summary>
    public class Kaoshi
    {
        public int pid { get; set; } = 0;
        public string userNo { get; set; } = "";
        public string userName { get; set; } = "";
        public string userClass { get; set; } = "";
        public string pcName { get; set; } = "";
        public string pcIP { get; set; } = "";
        public string starttime { get; set; } = "";
        public string overtime { get; set; } = "";
        public string state { get; set; } = "";
        public string ques { get; set; } = "";
        public string score { get; set; } = "";
        /// <summary>
        /// 本次考试的标识（50位）
        /// </summary>
        public string memo { get; set; } = "";
        public string scorelist { get; set; } = "";
        public string userMemo { get; set; } = "";
    }
}
