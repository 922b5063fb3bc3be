using System.Collections.Generic;
using Microsoft.Win32;

namespace Common
{
    /// <summary>
    /// 注册表操作类（根键用字符串，如 "HKEY_CURRENT_USER"）
    /// </summary>
    public class OpertionRegedit
    {
        private static RegistryKey GetRoot(string root)
        {
            switch ((root ?? "").Trim().ToUpper())
            {
                case "HKEY_CLASSES_ROOT":
                case "HKCR":
                    return Registry.ClassesRoot;
                case "HKEY_LOCAL_MACHINE":
                case "HKLM":
                    return Registry.LocalMachine;
                case "HKEY_USERS":
                case "HKU":
                    return Registry.Users;
                case "HKEY_CURRENT_CONFIG":
                    return Registry.CurrentConfig;
                case "HKEY_CURRENT_USER":
                case "HKCU":
                default:
                    return Registry.CurrentUser;
            }
        }

        /// <summary>
        /// 按完整路径读值：根键\子键\值名；没有时为 "none"
        /// </summary>
        public string GetRegistry(string fullPath)
        {
            if (string.IsNullOrEmpty(fullPath)) return "none";
            string p = fullPath.Trim().TrimStart('\\');
            int i = p.IndexOf('\\');
            int j = p.LastIndexOf('\\');
            if (i < 0 || j <= i) return "none";
            string root = p.Substring(0, i);
            string subKey = p.Substring(i + 1, j - i - 1);
            string name = p.Substring(j + 1);
            string v = GetRegistry(root, subKey, name);
            return v == "" ? "none" : v;
        }

        /// <summary>
        /// 读值，没有时为 ""
        /// </summary>
        public string GetRegistry(string root, string subKey, string valueName)
        {
            try
            {
                using (RegistryKey key = GetRoot(root).OpenSubKey(subKey ?? "", false))
                {
                    if (key == null) return "";
                    object v = key.GetValue(valueName);
                    return v == null ? "" : v.ToString();
                }
            }
            catch
            {
                return "";
            }
        }

        /// <summary>
        /// 写值（子键不存在时创建）
        /// </summary>
        public void SetRegistry(string root, string subKey, string valueName, string value)
        {
            try
            {
                using (RegistryKey key = GetRoot(root).CreateSubKey(subKey ?? ""))
                {
                    if (key != null) key.SetValue(valueName, value ?? "");
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// 子键下所有值的名称
        /// </summary>
        public List<string> GetRegList(string root, string subKey)
        {
            List<string> list = new List<string>();
            try
            {
                using (RegistryKey key = GetRoot(root).OpenSubKey(subKey ?? "", false))
                {
                    if (key != null) list.AddRange(key.GetValueNames());
                }
            }
            catch
            {
            }
            return list;
        }
    }
}
