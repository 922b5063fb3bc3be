namespace ZalneVik.Models
{
    /// <summary>
    /// 考生
    /// </summary>
    public class SysUser
    {
        public string userNo { get; set; } = "";
        public string userPwd { get; set; } = "";
        public string userName { get; set; } = "";
        public string userClass { get; set; } = "";
        public string userSex { get; set; } = "";
        public int userAge { get; set; } = 0;
        public int userStats { get; set; } = 0;
        public string userCreditID { get; set; } = "";
        public string userCardNo { get; set; } = "";
        public string userPhoneNumber { get; set; } = "";
        public string userMemo { get; set; } = "";
    }
}
