/*
 * Passes a control-name lookup straight to SysCtrlFaceService and returns its SysCtrlFace result
 * unchanged.
 */
using ZalneVik.Models;
using ZalneVik.BLL.TDAL;

namespace ZalneVik.BLL
{
    public class SysCtrlFaceManager
    {

        /// <summary>
        /// 根据控件名获取一个控件
        /// </summary>
        public static SysCtrlFace GetCtrlFaceByName(string ctrlName)
        {
            return SysCtrlFaceService.GetCtrlFaceByName(ctrlName);
        }
    }
}
