using System;
using System.Text;
using System.IO;

using Shell32;

namespace ValriNo
{
    public class PropertiesInfo
    {
        /// <summary>
        /// Lists shell detail columns 0 to 399 as 【name=value】 pairs, skipping columns that are
        /// unnamed or empty. A missing file returns a message string instead.
        /// </summary>
        public static string GetAllPropertys(string filePath)
        {
            StringBuilder myext = new StringBuilder();
            try
            {
                if (!File.Exists(filePath))
                {
                    return "指定的文件不存在。" + filePath;
                }


              
                Shell32.Shell shellCls = new Shell32.ShellClass();

                    Shell32.Folder folder = shellCls.NameSpace(System.IO.Path.GetDirectoryName(filePath));

                    Shell32.FolderItem folderItem = folder.ParseName(System.IO.Path.GetFileName(filePath));

                    string val = null;
                    for (int i = 0; i < 400; i++)
                    {
                        string keyName = folder.GetDetailsOf(null, i);
                        if (string.IsNullOrEmpty(keyName))
                            continue;

                        val = folder.GetDetailsOf(folderItem, i);

                        if (!string.IsNullOrEmpty(val))
                        {
                            myext.Append("【");
                            myext.Append(keyName.Trim().ToLower());
                            myext.Append("=");
                            myext.Append(val.Trim());
                            myext.Append("】 ");
                        }
                    }
            }
            catch 
            {
                // On failure the text so far is kept and "出错了" is appended.
                myext.Append("出错了");
            }

            return myext.ToString();
        }
    }
}
