using System;
using System.Collections.Generic;

namespace ZalneVik.Models
{
    public class PingFenItem
    {
        public string pNo { get; set; } = "";

        public int pValue { get; set; } = 0;

        public string pCompareType { get; set; } = "";    //比较类型

        public string pRange { get; set; } = "";   //取值范围

        public string pProperty { get; set; } = "";

        public string pDescribe { get; set; } = "";

        public string pAnswer { get; set; } = "";

        /// <summary>
        /// Pieces of 1 trimmed character or fewer are dropped, so empty and trailing separators
        /// yield no item.
        /// </summary>
        public static List<PingFenItem> GetPingItemListByStr(string PingItemStr, char split = '◎')
        {
            List<PingFenItem> itemList = new List<PingFenItem>();
            List<string> itemSp = Common.StringOper.StrToList(PingItemStr, 0, split);
            foreach (string item in itemSp)
            {
                if (item.Trim().Length > 1) itemList.Add(GetPingOneItem(item));
            }
            return itemList;
        }

        /// <summary>
        /// 字符串取值转换为对象-插入使用
        /// </summary>
        /// <param name="originalItem"></param>
        /// <returns></returns>
        public static PingFenItem GetPingOneItem(string originalItem)
        {
            int iStart, iEnd;
            string strTmp;

            PingFenItem result = new PingFenItem();
            // The six padding commas ensure every IndexOf finds a comma, so short input gives
            // empty fields, not exceptions. Example: "A1,5" yields pNo "A1", pValue 5, rest empty.
            strTmp = originalItem + ",,,,,,";
            iStart = 0;
            iEnd = strTmp.IndexOf(',', iStart);
            result.pNo = strTmp.Substring(iStart,iEnd-iStart);

            iStart = iEnd + 1;
            iEnd = strTmp.IndexOf(',', iStart);
            result.pValue = Common.StringOper.ObjectToInt(strTmp.Substring(iStart, iEnd - iStart));
            iStart = iEnd + 1;
            iEnd = strTmp.IndexOf(',', iStart);
            result.pCompareType = strTmp.Substring(iStart, iEnd - iStart);

            iStart = iEnd + 1;
            iEnd = strTmp.IndexOf(',', iStart);
            result.pRange = strTmp.Substring(iStart, iEnd - iStart);

            iStart = iEnd + 1;
            iEnd = strTmp.IndexOf(',', iStart);
            result.pProperty = strTmp.Substring(iStart, iEnd - iStart);

            iStart = iEnd + 1;
            iEnd = strTmp.IndexOf(',', iStart);
            result.pDescribe = strTmp.Substring(iStart, iEnd - iStart);

            // pAnswer takes the remainder, commas included, with the trailing padding commas
            // stripped.
            iStart = iEnd + 1;
            result.pAnswer = Common.StringOper.DelRightChar(strTmp.Substring(iStart), ',');
            return result;

        }

    }
}
