using System.Collections.Generic;

namespace ZalneVik.Models
{
    /// <summary>
    /// 题目（选择题、操作题、试卷题目的共同部分）
    /// </summary>
    public class Question
    {
        public string qClass { get; set; } = "";
        public int qNo { get; set; } = 0;
        public string qId { get; set; } = "";
        public string qTitle { get; set; } = "";
        public string qCaption { get; set; } = "";
        public string qStAnswer { get; set; } = "";
        public string qAnalysis { get; set; } = "";
        /// <summary>
        /// 初始化命令，◎分隔
        /// </summary>
        public string qInit { get; set; } = "";
        public string qDescription { get; set; } = "";
        /// <summary>
        /// 题目用到的文件代码
        /// </summary>
        public List<string> qFileList { get; set; } = new List<string>();
    }

    /// <summary>
    /// 选择题
    /// </summary>
    public class QChoice : Question
    {
        public string choiceA { get; set; } = "";
        public string choiceB { get; set; } = "";
        public string choiceC { get; set; } = "";
        public string choiceD { get; set; } = "";
    }

    /// <summary>
    /// 操作题
    /// </summary>
    public class QOperation : Question
    {
        public string oMainFileName { get; set; } = "";
        public string qBack1 { get; set; } = "";
        public string qBack2 { get; set; } = "";
    }
}
