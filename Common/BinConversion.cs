using System.Globalization;

namespace Common
{
    /// <summary>
    /// 进制转换
    /// </summary>
    public class BinConversion
    {
        /// <summary>
        /// 十六进制串转十进制，非十六进制为 0
        /// </summary>
        public static int Hex2Dec(string hex)
        {
            int v;
            if (string.IsNullOrEmpty(hex)) return 0;
            if (int.TryParse(hex.Trim(), NumberStyles.HexNumber, CultureInfo.InvariantCulture, out v)) return v;
            return 0;
        }
    }
}
