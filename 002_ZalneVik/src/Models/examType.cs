namespace ZalneVik.Models
{
    /// <summary>
    /// Members take implicit values 0 to 4 in declaration order, so inserting a member shifts the
    /// numbers of those after it.
    /// </summary>
    public enum examType
    {
        /// <summary>
        /// 章节测试
        /// </summary>
        unit,
        /// <summary>
        /// 模拟考试
        /// </summary>
        moni,
        /// <summary>
        /// 历年考试
        /// </summary>
        real,
        /// <summary>
        /// 自助考试
        /// </summary>
        self,
        /// <summary>
        /// 交卷后试卷复核
        /// </summary>
        jiao
    }
}
