namespace ZalneVik.Models
{
    /// <summary>
    /// 本机（或表syspc的一行）
    /// </summary>
    public class SysPC
    {
        public string pcId { get; set; } = "";
        public string pcName { get; set; } = "";
        public string pcNo { get; set; } = "";
        public string pcIP { get; set; } = "";
        public string pcMac { get; set; } = "";
        public string pcCode { get; set; } = "";
        public int pcState { get; set; } = 0;
        public string pcLogTime { get; set; } = "";
        public string pcLast { get; set; } = "";
        public string pcTest { get; set; } = "";
        /// <summary>
        /// 机器码
        /// </summary>
        public string pcJqm { get; set; } = "";
        public string pcStrZcm { get; set; } = "";
        /// <summary>
        /// 授权码
        /// </summary>
        public string pcNumZcm { get; set; } = "";
        /// <summary>
        /// 注册状态 0未注册 1待验证 2以上已注册
        /// </summary>
        public int pcIsReg { get; set; } = 0;
        public string pcMemo { get; set; } = "";
    }
}
