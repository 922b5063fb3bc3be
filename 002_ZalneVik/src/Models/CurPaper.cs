namespace ZalneVik.Models
{
    /// <summary>
    /// 当前试卷中的一题
    /// </summary>
    public class CurPaper : Question
    {
        /// <summary>
        /// 在试卷中的序号（从0开始）
        /// </summary>
        public int cNo { get; set; } = 0;
        public int atBigNo { get; set; } = 0;
        public string qBigClassName { get; set; } = "";
        public int qHerNo { get; set; } = 0;
        public float qScore { get; set; } = 0;
        public float uScore { get; set; } = 0;
        public string uAnswer { get; set; } = "";
        /// <summary>
        /// 0未做 1已做
        /// </summary>
        public int uState { get; set; } = 0;
        public string uErrInfo { get; set; } = "";
        public bool uSign { get; set; } = false;
        public string choiceA { get; set; } = "";
        public string choiceB { get; set; } = "";
        public string choiceC { get; set; } = "";
        public string choiceD { get; set; } = "";
        public string oFilePath { get; set; } = "";
        public string oAnsExe { get; set; } = "";
        public string oExeFile { get; set; } = "";
        public string oMainFileName { get; set; } = "";
        public string qBack1 { get; set; } = "";
    }
}
