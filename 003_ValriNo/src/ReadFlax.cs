using System;
using System.Collections.Generic;
using Common;

namespace ValriNo
{
    /// <summary>
    /// 读取 Flash 类（L 类）题目的用户数据。
    /// </summary>
    public class ReadFlax
    {
        /// <summary>
        /// 按读取类型取一个评分条目的值：FILE、PATH 交给 CheckFile，其它类型不认识
        /// </summary>
        string GetUserValue(string parRange0, string propertyname0)
        {
            string myValue = "NONEMyValue";
            string rangeType = StringOper.GetLeftStr(parRange0.Trim(), "|");
            if (rangeType.Length < 4) return myValue;
            string rangeType4 = rangeType.Substring(0, 4).ToUpper();
            string propertyname = propertyname0.Trim().ToUpper();
            switch (rangeType4)
            {
                case "FILE":    // 文件属性（导出的 swf、jpg 等文件）
                    myValue = new CheckFile().TestFile(parRange0, propertyname);
                    break;
                case "PATH":
                    myValue = new CheckFile().TestPath(parRange0, propertyname);
                    break;
                default:
                    break;
            }
            return myValue;
        }

        List<string> GetUserDataList(List<APingFenItem> paraPingItemList, string path)
        {
            List<string> answerList = new List<string>();
            foreach (APingFenItem pingFenItem in paraPingItemList)
            {
                answerList.Add(GetUserValue(pingFenItem.pRange, pingFenItem.pProperty));
            }
            return answerList;
        }

        /// <summary>
        /// 先分离出每一项，再逐项读取用户数据，按条目顺序返回
        /// exeFile 为 Flash 程序路径（L5-L9 传入空串）；这里的条目只读文件，不启动 Flash
        /// </summary>
        public List<string> GetUserDataListByItemString(string path, string pingItemString, char split = '◎', string exeFile = "")
        {
            List<APingFenItem> paraPingItemList = APingFenItem.GetPingItemListByStr(pingItemString, split);
            return GetUserDataList(paraPingItemList, path);
        }
    }
}
