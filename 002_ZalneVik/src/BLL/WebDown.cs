/*
 * Fetches a class data file when it is missing locally, and starts software or video downloads
 * through WebDownService, passing 0 or 1 to downSoft.
 */
namespace ZalneVik.BLL
{
    using System.IO;
    using ZalneVik.BLL.TDAL;
    using ZalneVik.Models;

    public class WebDown
    {
        /// <summary>
        /// Returns the class folder path whether the file already existed or was just fetched. The
        /// fetch result is discarded, and force is passed through unchanged.
        /// </summary>
        public static string initPathIfNoFromDataOrWeb(string fileCode, string areaclass, int force = 0)
        {
            string fullPathByClass = ConfigFile.getFullPathByClass(areaclass);
            string fullFilePathByClassCode = ConfigFile.getFullFilePathByClassCode(fileCode, areaclass);
            if (File.Exists(fullFilePathByClassCode))
            {
                return fullPathByClass;
            }
            int num = DataFileService.initFileFromDataOrWeb(fileCode, areaclass, force);
            return fullPathByClass;
        }

        public void downSoft(string title)
        {
            new WebDownService().downSoft(title, 0);
        }

        public void downVideo(string title)
        {
            new WebDownService().downSoft(title, 1);
        }

        public string getDownSoftUrl()
        {
            return new WebDownService().getDownSoftUrl(0);
        }
    }
}
