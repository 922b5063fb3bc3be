using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text;
using System.Text.RegularExpressions;

namespace Common
{
    /// <summary>
    /// 字符串操作类：截取、删除、转换、时间串等。
    /// 约定：不抛异常，null 当作 ""；标记取第一次出现的位置。
    /// </summary>
    public class StringOper
    {
        private static readonly Random rnd = new Random();

        #region 截取

        /// <summary>
        /// 取 left 与其后第一个 right 之间的文字，任一标记找不到返回 ""
        /// </summary>
        public static string GetMidStr(string txt, string left, string right)
        {
            if (string.IsNullOrEmpty(txt) || left == null || right == null) return "";
            int i = txt.IndexOf(left, StringComparison.Ordinal);
            if (i < 0) return "";
            i += left.Length;
            int j = txt.IndexOf(right, i, StringComparison.Ordinal);
            if (j < 0) return "";
            return txt.Substring(i, j - i);
        }

        /// <summary>
        /// 从第 start 个字符（0 起）开始取 len 个字符，越界时取能取到的部分
        /// </summary>
        public static string GetMidStr(string txt, int start, int len)
        {
            if (string.IsNullOrEmpty(txt) || start < 0 || start >= txt.Length || len <= 0) return "";
            if (start + len > txt.Length) len = txt.Length - start;
            return txt.Substring(start, len);
        }

        /// <summary>
        /// 从第 start 个字符（0 起）取到末尾
        /// </summary>
        public static string GetMidStr(string txt, int start)
        {
            if (string.IsNullOrEmpty(txt) || start < 0 || start >= txt.Length) return "";
            return txt.Substring(start);
        }

        /// <summary>
        /// 第一个 split 之前的文字，找不到时返回原串
        /// </summary>
        public static string GetLeftStr(string txt, string split)
        {
            if (txt == null) return "";
            if (string.IsNullOrEmpty(split)) return txt;
            int i = txt.IndexOf(split, StringComparison.Ordinal);
            return i >= 0 ? txt.Substring(0, i) : txt;
        }

        /// <summary>
        /// 左边 n 个字符
        /// </summary>
        public static string GetLeftStr(string txt, int n)
        {
            if (txt == null || n <= 0) return "";
            return txt.Length <= n ? txt : txt.Substring(0, n);
        }

        /// <summary>
        /// 第一个 split 之后的文字，找不到时返回原串
        /// </summary>
        public static string GetRightStr(string txt, string split)
        {
            if (txt == null) return "";
            if (string.IsNullOrEmpty(split)) return txt;
            int i = txt.IndexOf(split, StringComparison.Ordinal);
            return i >= 0 ? txt.Substring(i + split.Length) : txt;
        }

        /// <summary>
        /// 右边 n 个字符
        /// </summary>
        public static string GetRightStr(string txt, int n)
        {
            if (txt == null || n <= 0) return "";
            return txt.Length <= n ? txt : txt.Substring(txt.Length - n);
        }

        /// <summary>
        /// 删除第一个 split 及其之前的部分，找不到时返回 ""
        /// </summary>
        public static string GetRightStrDel(string txt, string split)
        {
            if (txt == null || string.IsNullOrEmpty(split)) return "";
            int i = txt.IndexOf(split, StringComparison.Ordinal);
            return i >= 0 ? txt.Substring(i + split.Length) : "";
        }

        /// <summary>
        /// 最多取 n 个字符
        /// </summary>
        public static string GetAtMostLenString(string txt, int n)
        {
            return GetLeftStr(txt, n);
        }

        /// <summary>
        /// left + 空格 + right，按字节宽度（汉字占 2）补齐到 width
        /// </summary>
        public static string GetFixedLenString(string left, string right, int width)
        {
            left = left ?? ""; right = right ?? "";
            int w = ByteWidth(left) + ByteWidth(right);
            int pad = width - w;
            if (pad < 1) pad = 1;
            return left + new string(' ', pad) + right;
        }

        private static int ByteWidth(string s)
        {
            int w = 0;
            foreach (char c in s) w += c > 0xFF ? 2 : 1;
            return w;
        }

        /// <summary>
        /// 右对齐定长：数字左补 0，字符串取右边 len 个字符，不足左补 0
        /// </summary>
        public static string GetRightFixLength(object obj, int len)
        {
            string s = ObjectToString(obj);
            if (s.Length >= len) return s.Substring(s.Length - len);
            return s.PadLeft(len, '0');
        }

        #endregion

        #region 删除

        /// <summary>
        /// 删除右边所有的 rightChar
        /// </summary>
        public static string DelRightChar(string txt, char rightChar)
        {
            if (txt == null) return "";
            return txt.TrimEnd(rightChar);
        }

        /// <summary>
        /// 删除左边所有的 leftChar
        /// </summary>
        public static string DelLeftChar(string txt, char leftChar)
        {
            if (txt == null) return "";
            return txt.TrimStart(leftChar);
        }

        /// <summary>
        /// 从最后一个 c 起删除到末尾
        /// </summary>
        public static string DelRightStr(string txt, char c)
        {
            if (txt == null) return "";
            int i = txt.LastIndexOf(c);
            return i >= 0 ? txt.Substring(0, i) : txt;
        }

        /// <summary>
        /// 删除所有空格（含全角空格）
        /// </summary>
        public static string DelSpace(string txt)
        {
            if (txt == null) return "";
            return txt.Replace(" ", "").Replace("\u3000", "");
        }

        /// <summary>
        /// 删除回车换行
        /// </summary>
        public static string DelEnterLine(string txt)
        {
            if (txt == null) return "";
            return txt.Replace("\r", "").Replace("\n", "");
        }

        /// <summary>
        /// 删除控制字符
        /// </summary>
        public static string DelCtrlChar(string txt)
        {
            if (txt == null) return "";
            StringBuilder sb = new StringBuilder(txt.Length);
            foreach (char c in txt) if (!char.IsControl(c)) sb.Append(c);
            return sb.ToString();
        }

        /// <summary>
        /// 删除特殊字符：空白、控制字符及常见不可见字符
        /// </summary>
        public static string DelSpecialChar(string txt)
        {
            if (txt == null) return "";
            StringBuilder sb = new StringBuilder(txt.Length);
            foreach (char c in txt)
            {
                if (char.IsControl(c) || char.IsWhiteSpace(c)) continue;
                if (c == '\u200B' || c == '\uFEFF' || c == '\u00A0') continue;
                sb.Append(c);
            }
            return sb.ToString();
        }

        /// <summary>
        /// 只保留字母和数字
        /// </summary>
        public static string GetSimpleString(string txt)
        {
            if (txt == null) return "";
            StringBuilder sb = new StringBuilder(txt.Length);
            foreach (char c in txt) if (char.IsLetterOrDigit(c)) sb.Append(c);
            return sb.ToString();
        }

        /// <summary>
        /// 只保留数字
        /// </summary>
        public static string GetSimpleNum(string txt)
        {
            if (txt == null) return "";
            StringBuilder sb = new StringBuilder(txt.Length);
            foreach (char c in txt) if (c >= '0' && c <= '9') sb.Append(c);
            return sb.ToString();
        }

        #endregion

        #region 列表

        /// <summary>
        /// 出现次数
        /// </summary>
        public static int AppearTimes(string txt, string sub)
        {
            if (string.IsNullOrEmpty(txt) || string.IsNullOrEmpty(sub)) return 0;
            int n = 0, i = 0;
            while ((i = txt.IndexOf(sub, i, StringComparison.Ordinal)) >= 0) { n++; i += sub.Length; }
            return n;
        }

        public static int AppearTimes(string txt, char c)
        {
            if (string.IsNullOrEmpty(txt)) return 0;
            int n = 0;
            foreach (char ch in txt) if (ch == c) n++;
            return n;
        }

        /// <summary>
        /// 按 split 分割，不足 minCount 项时补 ""
        /// </summary>
        public static List<string> StrToList(string txt, int minCount, char split = ',')
        {
            List<string> list = new List<string>();
            if (!string.IsNullOrEmpty(txt)) list.AddRange(txt.Split(split));
            while (list.Count < minCount) list.Add("");
            return list;
        }

        /// <summary>
        /// 用 split 连接
        /// </summary>
        public static string ListToStr(List<string> list, char split = ',')
        {
            if (list == null) return "";
            return string.Join(split.ToString(), list);
        }

        /// <summary>
        /// n 个相同值的列表
        /// </summary>
        public static List<string> InitListByStr(int n, string value)
        {
            List<string> list = new List<string>();
            for (int i = 0; i < n; i++) list.Add(value);
            return list;
        }

        /// <summary>
        /// n 位随机数字串
        /// </summary>
        public static string InitRandNum(int n)
        {
            StringBuilder sb = new StringBuilder();
            lock (rnd)
            {
                for (int i = 0; i < n; i++) sb.Append((char)('0' + rnd.Next(10)));
            }
            return sb.ToString();
        }

        /// <summary>
        /// 数字串规范化：去掉前导 0（全为 0 时为 "0"）
        /// </summary>
        public static string StrToNum(string txt)
        {
            string s = GetSimpleNum(txt).TrimStart('0');
            return s == "" ? "0" : s;
        }

        #endregion

        #region 转换

        public static string ObjectToString(object obj)
        {
            if (obj == null || obj is DBNull) return "";
            return obj.ToString().Trim();
        }

        /// <summary>
        /// 转整数，空、null 或非整数时为 0
        /// </summary>
        public static int ObjectToInt(object obj)
        {
            if (obj == null || obj is DBNull) return 0;
            if (obj is int) return (int)obj;
            string s = obj.ToString().Trim();
            int i;
            if (int.TryParse(s, NumberStyles.AllowLeadingSign, CultureInfo.InvariantCulture, out i)) return i;
            return 0;
        }

        public static long ObjectToLong(object obj)
        {
            if (obj == null || obj is DBNull) return 0;
            long i;
            if (long.TryParse(obj.ToString().Trim(), NumberStyles.AllowLeadingSign, CultureInfo.InvariantCulture, out i)) return i;
            return 0;
        }

        /// <summary>
        /// 转数值，非数字时为 0
        /// </summary>
        public static double ObjectToNum(object obj)
        {
            if (obj == null || obj is DBNull) return 0;
            double d;
            if (double.TryParse(obj.ToString().Trim(), NumberStyles.Float, CultureInfo.InvariantCulture, out d)
                && !double.IsNaN(d) && !double.IsInfinity(d)) return d;
            return 0;
        }

        /// <summary>
        /// 转日期，也接受 Time2SimStr 的 yyyyMMddHHmmss；失败时为 DateTime.MinValue
        /// </summary>
        public static DateTime ObjectToDateTime(object obj)
        {
            if (obj == null || obj is DBNull) return DateTime.MinValue;
            if (obj is DateTime) return (DateTime)obj;
            string s = obj.ToString().Trim();
            DateTime dt;
            string[] fmts = { "yyyyMMddHHmmss", "yyyyMMddHHmm", "yyyyMMdd" };
            if (DateTime.TryParseExact(s, fmts, CultureInfo.InvariantCulture, DateTimeStyles.None, out dt)) return dt;
            if (DateTime.TryParse(s, CultureInfo.InvariantCulture, DateTimeStyles.None, out dt)) return dt;
            if (DateTime.TryParse(s, out dt)) return dt;
            return DateTime.MinValue;
        }

        /// <summary>
        /// 字符的 UTF-8 编码（十六进制，大写）
        /// </summary>
        public static string ObjectYoUTF8(string txt)
        {
            if (string.IsNullOrEmpty(txt)) return "";
            return BitConverter.ToString(Encoding.UTF8.GetBytes(txt)).Replace("-", "");
        }

        private const string oneStrChars = "123456789ABCDEFGHIJKLMNOPQRSTUVWXYZ";

        /// <summary>
        /// 数字与单字符互换：1-9 然后 A-Z
        /// </summary>
        public static string Num2OneString(int n)
        {
            if (n < 1 || n > oneStrChars.Length) return "0";
            return oneStrChars.Substring(n - 1, 1);
        }

        public static int OneString2Num(string c)
        {
            if (string.IsNullOrEmpty(c)) return 0;
            return oneStrChars.IndexOf(char.ToUpper(c[0])) + 1;
        }

        /// <summary>
        /// 秒数显示为 mm:ss
        /// </summary>
        public static string SecToMinSec(int sec, int mode = 0)
        {
            if (sec < 0) sec = 0;
            return (sec / 60).ToString("00") + ":" + (sec % 60).ToString("00");
        }

        /// <summary>
        /// 完整性校验：md5 与参照码相同（不分大小写）时返回 50，否则返回非 50 的码
        /// </summary>
        public static int IsRightGallaroCode(string md5, string refCode, int loadInt)
        {
            if (!string.IsNullOrEmpty(md5) && !string.IsNullOrEmpty(refCode)
                && string.Equals(md5.Trim(), refCode.Trim(), StringComparison.OrdinalIgnoreCase))
                return 50;
            return loadInt == 1 ? 43 : 57;
        }

        #endregion

        #region 时间

        public string Time2Str()
        {
            return DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture);
        }

        public string Time2SimStr()
        {
            return Time2SimStr(DateTime.Now);
        }

        public string Time2SimStr(DateTime dt)
        {
            return dt.ToString("yyyyMMddHHmmss", CultureInfo.InvariantCulture);
        }

        public string Day2Str()
        {
            return Day2Str(DateTime.Now);
        }

        public string Day2Str(DateTime dt)
        {
            return dt.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture);
        }

        private static readonly DateTime unixStart = new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc);

        /// <summary>
        /// Unix 时间戳（秒）
        /// </summary>
        public long GetTimeStampN()
        {
            return GetTimeStampN(DateTime.Now);
        }

        public long GetTimeStampN(DateTime dt)
        {
            if (dt == DateTime.MinValue) return 0;
            return (long)(dt.ToUniversalTime() - unixStart).TotalSeconds;
        }

        public DateTime TimestampToDataTime(long ts)
        {
            return unixStart.AddSeconds(ts).ToLocalTime();
        }

        /// <summary>
        /// 10 位时间串（Unix 秒）
        /// </summary>
        public string GetTimeRnd()
        {
            return GetTimeRnd(DateTime.Now);
        }

        public string GetTimeRnd(DateTime dt)
        {
            return GetRightFixLength(GetTimeStampN(dt), 10);
        }

        /// <summary>
        /// 由 GetTimeRnd 的 10 位串得到 Unix 秒串，不是 10 位数字时为 "0"
        /// </summary>
        public string GetShowTimeStByRnd(string rndStr)
        {
            rndStr = (rndStr ?? "").Trim();
            if (rndStr.Length != 10 || !Regex.IsMatch(rndStr, "^[0-9]{10}$")) return "0";
            return rndStr.TrimStart('0') == "" ? "0" : rndStr.TrimStart('0');
        }

        #endregion
    }
}
