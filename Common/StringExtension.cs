namespace Common
{
    /// <summary>
    /// string 的扩展方法，与 StringOper 的同名方法相同（null 当作 ""）
    /// </summary>
    public static class StringExtension
    {
        public static string GetMidStr(this string txt, string left, string right)
        {
            return StringOper.GetMidStr(txt, left, right);
        }

        public static string GetMidStr(this string txt, int start, int len)
        {
            return StringOper.GetMidStr(txt, start, len);
        }

        public static string GetLeftStr(this string txt, int n)
        {
            return StringOper.GetLeftStr(txt, n);
        }
    }
}
