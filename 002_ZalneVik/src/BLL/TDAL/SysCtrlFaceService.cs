using System.Drawing;
using System.Xml;
using Common;
using ZalneVik.Models;

namespace ZalneVik.BLL.TDAL
{
    /// <summary>
    /// 界面外观：封面文件299947.rar（SysCtrlFaces/SysCtrlFace，子节点与属性同名，颜色写作"R,G,B"）
    /// </summary>
    public class SysCtrlFaceService
    {
        /// <summary>
        /// 按控件名取外观，没有时为null
        /// </summary>
        public static SysCtrlFace GetCtrlFaceByName(string ctrlName)
        {
            XmlNodeList nodeList = XMLHelper.GetXmlNodeListByXpath(ConfigFile.getCtrlFaceXmlFile(), "SysCtrlFaces/SysCtrlFace");
            if (nodeList == null) return null;
            foreach (XmlNode node in nodeList)
            {
                if (QuesClassService.sonText(node, "cName").Trim() != ctrlName) continue;
                SysCtrlFace face = new SysCtrlFace()
                {
                    cName = ctrlName,
                    cLeft = StringOper.ObjectToInt(QuesClassService.sonText(node, "cLeft")),
                    cTop = StringOper.ObjectToInt(QuesClassService.sonText(node, "cTop")),
                    cWidth = StringOper.ObjectToInt(QuesClassService.sonText(node, "cWidth")),
                    cHeight = StringOper.ObjectToInt(QuesClassService.sonText(node, "cHeight")),
                    cFontSize = (float)StringOper.ObjectToNum(QuesClassService.sonText(node, "cFontSize")),
                    cBackColor = toColor(QuesClassService.sonText(node, "cBackColor")),
                    cForeColor = toColor(QuesClassService.sonText(node, "cForeColor")),
                    cPicture = QuesClassService.sonText(node, "cPicture").Trim(),
                    cTag = QuesClassService.sonText(node, "cTag")
                };
                //没有cCaption节点时不改文字
                string tmp = XMLHelper.GetSonStringByXpath(node, "cCaption");
                if (!XMLHelper.ResultIsNULL(tmp)) face.cCaption = tmp;
                tmp = QuesClassService.sonText(node, "cVisible");
                if (tmp != "") face.cVisible = StringOper.ObjectToInt(tmp);
                tmp = QuesClassService.sonText(node, "cEnabled");
                if (tmp != "") face.cEnabled = StringOper.ObjectToInt(tmp);
                return face;
            }
            return null;
        }

        /// <summary>
        /// "R,G,B"转为颜色，空或不合法为(1,2,3)即不设置
        /// </summary>
        private static Color toColor(string rgb)
        {
            try
            {
                string[] parts = rgb.Split(',');
                return Color.FromArgb(int.Parse(parts[0].Trim()), int.Parse(parts[1].Trim()), int.Parse(parts[2].Trim()));
            }
            catch
            {
                return Color.FromArgb(1, 2, 3);
            }
        }
    }
}
