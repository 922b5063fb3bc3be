using System.Net;
using System.Text.RegularExpressions;

namespace Common
{
    /// <summary>
    /// 数据验证类
    /// </summary>
    public class DataValidate
    {
        /// <summary>
        /// 是否整数（可带前导 "-"）
        /// </summary>
        public static bool IsInteger(string txt)
        {
            if (string.IsNullOrEmpty(txt)) return false;
            return Regex.IsMatch(txt, "^-?[0-9]+$");
        }

        /// <summary>
        /// 是否数字（可带 "-" 和小数点）
        /// </summary>
        public static bool IsNumber(string txt)
        {
            if (string.IsNullOrEmpty(txt)) return false;
            return Regex.IsMatch(txt, @"^-?([0-9]+(\.[0-9]*)?|\.[0-9]+)$");
        }

        /// <summary>
        /// 是否为正确的服务器 IPv4 地址（四段 0-255）
        /// </summary>
        public bool IsSerIP(string ip)
        {
            if (string.IsNullOrEmpty(ip)) return false;
            if (!Regex.IsMatch(ip, @"^[0-9]{1,3}\.[0-9]{1,3}\.[0-9]{1,3}\.[0-9]{1,3}$")) return false;
            foreach (string s in ip.Split('.'))
                if (int.Parse(s) > 255) return false;
            IPAddress addr;
            return IPAddress.TryParse(ip, out addr);
        }
    }
}
