using System.Collections.Generic;
using System.Xml;
using Common;
using ZalneVik.Models;

namespace ZalneVik.BLL.TDAL
{
    /// <summary>
    /// 单元：科目文件289036.rar（UnitInfos/UnitInfo，子节点uName、uClass及多个UnitDetail{uName,uQNoList,uClass}）。
    /// uNo为单元的序号（从0开始），练习编号uDNo = (uNo+1)*1000 + 练习序号。
    /// </summary>
    public class UnitInfoService
    {
        private const string xPath = "UnitInfos/UnitInfo";

        public List<UnitInfo> GetUnitList()
        {
            List<UnitInfo> unitList = new List<UnitInfo>();
            XmlNodeList nodeList = XMLHelper.GetXmlNodeListByXpath(new ConfigFile().getUnitInfoXmlFile(), xPath);
            if (nodeList == null) return unitList;
            for (int i = 0; i < nodeList.Count; i++)
            {
                unitList.Add(new UnitInfo()
                {
                    uNo = i,
                    uName = QuesClassService.sonText(nodeList[i], "uName"),
                    uClass = QuesClassService.sonText(nodeList[i], "uClass").Trim()
                });
            }
            return unitList;
        }

        /// <summary>
        /// 一个单元的练习，带考生的成绩记录；没有这个单元时为空列表
        /// </summary>
        public static List<UnitDetail> GetUnitDetailByNo(int uNo)
        {
            List<UnitDetail> detailList = new List<UnitDetail>();
            XmlNodeList nodeList = XMLHelper.GetXmlNodeListByXpath(new ConfigFile().getUnitInfoXmlFile(), xPath);
            if (nodeList == null || uNo < 0 || uNo >= nodeList.Count) return detailList;
            XmlNode unitNode = nodeList[uNo];
            string uClass = QuesClassService.sonText(unitNode, "uClass").Trim();
            XmlNodeList detailNodes = unitNode.SelectNodes("UnitDetail");
            for (int j = 0; j < detailNodes.Count; j++)
            {
                UnitDetail uDetail = new UnitDetail()
                {
                    uDNo = (uNo + 1) * 1000 + j,
                    uName = QuesClassService.sonText(detailNodes[j], "uName"),
                    uQNoList = QuesClassService.sonText(detailNodes[j], "uQNoList").Trim(),
                    uClass = QuesClassService.sonText(detailNodes[j], "uClass").Trim()
                };
                if (uDetail.uClass == "") uDetail.uClass = uClass;
                UserScore uScore = UserScoreService.GetUserScoreByeNo(uDetail.uDNo);
                uDetail.eLastTime = uScore.eLastTime;
                uDetail.eGoodScore = uScore.eGoodScore;
                uDetail.eLastScore = uScore.eLastScore;
                uDetail.eDoTimes = uScore.eDoTimes;
                detailList.Add(uDetail);
            }
            return detailList;
        }
    }
}
