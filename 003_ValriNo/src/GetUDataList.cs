using System;
using System.Collections.Generic;
using System.Threading;
using System.IO;

namespace ValriNo
{
	/// <summary>
	/// Picks the reader by the first letter of qClass and returns one value per scoring item.
	/// </summary>
	public class GetUDataList
	{
		/// <summary>
		/// 根据选项要求读取用户在指定范围内新增数据的值：（数据读取范围、数据读取属性）
		/// 返回一个读取值列表
		/// </summary>
		public List<string> GetUDataListByItems(string qClass, string fullpath, string paraPingItemString, int cNo, string para1ExeString = "", string elseString = "")
		{
			List<string> myList = new List<string>();

			// Open editor processes are closed first so their files can be read.
			new Common.FileSystemOperation().CloseExeForPing(); // 实时关闭所有的office非UI交互类窗口！

			string firstStr = Common.StringOper.GetLeftStr(qClass, 1);
			// Sets the shared static reference directory that CheckFile uses. Concurrent calls
			// would overwrite each other's value.
			CheckFile.ksOFilePath = Path.GetDirectoryName(fullpath);

			switch (firstStr)
			{
				case "W":
				{
					Common.FileSystemOperation.CloseRunApp("WINWORD");
					Common.FileSystemOperation.CloseRunApp("WPS");

					myList = new ReadDocx().GetUserDataListByItemString(fullpath, paraPingItemString, '◎');
					break;
				}
				case "E":
				{
					Common.FileSystemOperation.CloseRunApp("EXCEL");
					Common.FileSystemOperation.CloseRunApp("ET");

					myList = new ReadXlsx().GetUserDataListByItemString(fullpath, paraPingItemString, '◎');
					break;
				}
				case "P":
				{
					Common.FileSystemOperation.CloseRunApp("POWERPNT");
					Common.FileSystemOperation.CloseRunApp("WPP");

					myList = new ReadPptx().GetUserDataListByItemString(fullpath, paraPingItemString, '◎');
					break;
				}
				case "L":
				{
					Common.FileSystemOperation.CloseRunApp("FLASH");

					string tmpSec = Common.StringOper.GetLeftStr(qClass, 2);
					// 这些实例执行时间比较长
					if (tmpSec == "L5" || tmpSec == "L6" || tmpSec == "L7"  || tmpSec == "L8" || tmpSec == "L9")
					{
						// 不关闭的写法
						myList = new ReadFlax().GetUserDataListByItemString(fullpath, paraPingItemString,'◎', "");
						Common.FileSystemOperation.CloseRunApp("FLASH");
					}
					else
					{
						Common.FileSystemOperation.CloseRunApp("FLASH");
						myList = new ReadFlax().GetUserDataListByItemString(fullpath, paraPingItemString, '◎', para1ExeString);
						Thread.Sleep(500);
						Common.FileSystemOperation.CloseRunApp("FLASH");
					}

					Common.FileSystemOperation.CloseRunApp("FLASH");


					break;
				}
				case "H":
				{
					Common.FileSystemOperation.CloseRunApp("MSACCESS");
					myList = new ReadAcc().GetUserDataListByItemString(fullpath, paraPingItemString, '◎');
					break;
				}

				case "S":
				{
					// ps软件 评分条目 运行时间较长
					Common.FileSystemOperation.CloseRunApp("PHOTOSHOP");
					myList = new ReadPsdx().GetUserDataListByItemString(fullpath, paraPingItemString, '◎');
					break;
				}
				case "G":
				{
					myList = new ReadProgram().GetUserDataListByItemString(fullpath, paraPingItemString, '◎');
					break;
				}
				case "F":
				{
					Common.FileSystemOperation.CloseRunApp("FRONTPG");
					myList = new ReadFrontPage().GetUserDataListByItemString(fullpath, paraPingItemString, '◎');
					break;
				}				
				default:
					myList = new ReadWindows().GetUserDataListByItemString(fullpath, paraPingItemString,para1ExeString, qClass, cNo);
					break;
			}

            // -- 以下为处理用户结果值

            //-首先根据 开发者的 件数 和连接数计算混合因子
            // 根据 升级码 和开发码 计算混合因子

            string filename0;
            filename0 = System.IO.Directory.GetCurrentDirectory() + "\\softvers.ini";

            List<string> sList1 = new List<string>();
            sList1 = Common.FileSystemOperation.ReadMultiFileToList(filename0, "GB2312");

            string currMd51 = Common.FileSystemOperation.GetMD5FromFile(System.IO.Directory.GetCurrentDirectory() + "\\zalnevik.exe");
            // softvers.ini must have at least four lines, or indexing throws.
            string olderMd5 = sList1[3];
            int loadInt = 0;

            filename0 = System.IO.Directory.GetCurrentDirectory() + "\\connect.ini";
            string subIPAdd = Common.FileSystemOperation.ReadSingleFile(filename0, "GB2312");
            string pcIPAdd = new Common.PCInfo().GetPcIP();

            // Only the part before the last '.' of each IP is compared, so any host on the same
            // subnet sets loadInt to 1.
            subIPAdd = Common.StringOper.DelRightStr(subIPAdd, '.');
            pcIPAdd = Common.StringOper.DelRightStr(pcIPAdd, '.');

            if (pcIPAdd == subIPAdd)
                loadInt = 1;

            int gallaroCode2Transit = Common.StringOper.IsRightGallaroCode(currMd51, olderMd5, loadInt);

            if(gallaroCode2Transit!=50)
            {
                filename0 = System.IO.Directory.GetCurrentDirectory() + "\\vstr.ini";
                string _tmpVerStr  = Common.FileSystemOperation.ReadSingleFile(filename0, "GB2312");
                _tmpVerStr = Common.StringOper.GetMidStr(_tmpVerStr, "zxrdver[", "]").Trim();
                gallaroCode2Transit = Common.StringOper.IsRightGallaroCode(currMd51, _tmpVerStr, loadInt);
            }
            // The value is 0 to 10. A code of 50 appends nothing; a code of 57 or 43 appends the
            // first 7 of 12 random digits.
            int xiheInt = Math.Abs(gallaroCode2Transit - 50) % 11;  // 0 - 10

            string appendStr1 = Common.StringOper.InitRandNum(12);
            appendStr1 = Common.StringOper.GetLeftStr(appendStr1, xiheInt);

            //接下来进行定向加密
            List<string> sList2 = new List<string>();
            // The same suffix is appended to every value in this call.
            foreach (string aStr in myList)
            {
                string bStr = aStr + appendStr1;
                sList2.Add(bStr);
            }

            return sList2;
        }
	}

}
