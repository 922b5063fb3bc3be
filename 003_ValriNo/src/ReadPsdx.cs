using System;
using System.Collections.Generic;
using Common;

namespace ValriNo
{
    /// <summary>
    /// 读取 Photoshop 类（S 类）题目的用户数据。
    /// </summary>
    public class ReadPsdx
    {
        string jpgFile = "";

        /// <summary>
        /// 按读取类型取一个评分条目的值：PSDX 读 psd 合成图（转成的 jpg）的图片属性，
        /// FILE、PATH 交给 CheckFile，其它类型不认识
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
                case "PSDX":    // 合成图属性：PIC 尺寸、IMG 颜色、DPI、SIZE 等
                    myValue = new APingFenItem().GetFileInitValue(jpgFile, propertyname);
                    break;
                case "FILE":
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
            // 只有用到图像的条目才把 psd 转成 jpg（转换较慢），放在 psd 旁边，用完删除
            jpgFile = path + ".jpg";
            bool needImage = paraPingItemList.Exists(p => p.pRange.Trim().ToUpper().StartsWith("PSDX"));
            if (needImage)
                new PsdByAspose().psd2jpg(path, jpgFile);

            List<string> answerList = new List<string>();
            foreach (APingFenItem pingFenItem in paraPingItemList)
            {
                answerList.Add(GetUserValue(pingFenItem.pRange, pingFenItem.pProperty));
            }

            if (needImage)
                FileSystemOperation.DeleteFile(jpgFile);
            return answerList;
        }

        /// <summary>
        /// 先分离出每一项，再逐项读取用户数据，按条目顺序返回
        /// </summary>
        public List<string> GetUserDataListByItemString(string path, string pingItemString, char split = '◎')
        {
            List<APingFenItem> paraPingItemList = APingFenItem.GetPingItemListByStr(pingItemString, split);
            return GetUserDataList(paraPingItemList, path);
        }
    }
}

// 旧版本的 psd 读取程序集的命名空间（ReadAcc.cs 仍引用），此处留空
namespace GallaroPsd
{
}
