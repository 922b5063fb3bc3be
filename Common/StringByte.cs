using System.Text;

namespace Common
{
    /// <summary>
    /// 字符与字节的简单转换（只有 FrmMChoice 调用到的成员）。
    /// 这里只做普通的转换，不还原任何隐藏的文字：str2HexByte 给出十六进制串本身的字节。
    /// </summary>
    public class StringByte
    {
        /// <summary>
        /// 字符的 UTF-16 编码值（十进制串）；mode 不用
        /// </summary>
        public static string EnToHan(int mode, string oneChar)
        {
            if (string.IsNullOrEmpty(oneChar)) return "0";
            return ((int)oneChar[0]).ToString();
        }

        /// <summary>
        /// 整数转十六进制串
        /// </summary>
        public static string ZXInt2Hex(int n)
        {
            return n.ToString("X");
        }

        /// <summary>
        /// 十六进制串的 ASCII 字节（串本身，不作解码）
        /// </summary>
        public static byte[] str2HexByte(string hex)
        {
            return Encoding.ASCII.GetBytes(hex ?? "");
        }
    }
}
