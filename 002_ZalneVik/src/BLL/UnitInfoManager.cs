/*
 * Returns unit lists and unit details. GetUnitList serves the cached CommonData.AllUnitList when
 * it has entries, and otherwise loads the list from UnitInfoService without storing it.
 */
namespace ZalneVik.BLL
{
    using System;
    using System.Collections.Generic;
    using ZalneVik.BLL.TDAL;
    using ZalneVik.Models;

    public class UnitInfoManager
    {
        public List<UnitInfo> GetUnitList()
        {
            if ((CommonData.AllUnitList == null) || (CommonData.AllUnitList.Count < 1))
            {
                return new UnitInfoService().GetUnitList();
            }
            return CommonData.AllUnitList;
        }

        public static List<UnitDetail> GetUnitDetailByNo(int uNo)
        {
            return UnitInfoService.GetUnitDetailByNo(uNo);
        }
    }
}
