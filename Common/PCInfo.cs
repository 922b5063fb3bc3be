using System;
using System.Collections.Generic;
using System.IO;
using System.Management;
using System.Net.NetworkInformation;
using System.Net.Sockets;

namespace Common
{
    /// <summary>
    /// 本机信息：IP、MAC、硬盘号。只读本机信息，不连接外部地址。
    /// </summary>
    public class PCInfo
    {
        private static bool IsWindows
        {
            get { return Environment.OSVersion.Platform == PlatformID.Win32NT; }
        }

        /// <summary>
        /// 本机第一个可用网卡（非回环、已启用、有 IPv4 地址）
        /// </summary>
        private static NetworkInterface GetMainNic(out string ip)
        {
            ip = "";
            try
            {
                foreach (NetworkInterface nic in NetworkInterface.GetAllNetworkInterfaces())
                {
                    if (nic.NetworkInterfaceType == NetworkInterfaceType.Loopback) continue;
                    if (nic.OperationalStatus != OperationalStatus.Up && nic.OperationalStatus != OperationalStatus.Unknown) continue;
                    foreach (UnicastIPAddressInformation a in nic.GetIPProperties().UnicastAddresses)
                    {
                        if (a.Address.AddressFamily == AddressFamily.InterNetwork && !System.Net.IPAddress.IsLoopback(a.Address))
                        {
                            ip = a.Address.ToString();
                            return nic;
                        }
                    }
                }
            }
            catch
            {
            }
            return null;
        }

        /// <summary>
        /// 本机局域网 IP，没有网卡时为 "127.0.0.1"
        /// </summary>
        public string GetPcIP()
        {
            string ip;
            GetMainNic(out ip);
            return ip == "" ? "127.0.0.1" : ip;
        }

        /// <summary>
        /// 网卡 MAC 地址，形如 00-11-22-33-44-55；取不到时为 ""
        /// </summary>
        public string GetMacString()
        {
            try
            {
                string ip;
                NetworkInterface nic = GetMainNic(out ip);
                if (nic == null)
                {
                    foreach (NetworkInterface n in NetworkInterface.GetAllNetworkInterfaces())
                        if (n.NetworkInterfaceType != NetworkInterfaceType.Loopback && n.GetPhysicalAddress().GetAddressBytes().Length > 0) { nic = n; break; }
                }
                if (nic == null) return "";
                byte[] b = nic.GetPhysicalAddress().GetAddressBytes();
                return BitConverter.ToString(b);
            }
            catch
            {
                return "";
            }
        }

        /// <summary>
        /// 所有硬盘序列号，以逗号分隔；取不到时用本机标识
        /// </summary>
        public string GetHardDiskIDALL()
        {
            List<string> ids = new List<string>();
            if (IsWindows)
            {
                try
                {
                    using (ManagementObjectSearcher s = new ManagementObjectSearcher("SELECT SerialNumber FROM Win32_PhysicalMedia"))
                    {
                        foreach (ManagementObject mo in s.Get())
                        {
                            object v = mo["SerialNumber"];
                            if (v != null && v.ToString().Trim() != "") ids.Add(v.ToString().Trim());
                        }
                    }
                }
                catch
                {
                }
            }
            else
            {
                try
                {
                    if (Directory.Exists("/sys/block"))
                    {
                        foreach (string d in Directory.GetDirectories("/sys/block"))
                        {
                            string f = Path.Combine(d, "device/serial");
                            if (File.Exists(f))
                            {
                                string v = File.ReadAllText(f).Trim();
                                if (v != "") ids.Add(v);
                            }
                        }
                    }
                    if (ids.Count == 0 && File.Exists("/etc/machine-id"))
                        ids.Add(File.ReadAllText("/etc/machine-id").Trim());
                }
                catch
                {
                }
            }
            return string.Join(",", ids);
        }

        /// <summary>
        /// 系统盘类型（"SSD"/"HDD"），取不到时为 ""
        /// </summary>
        public static string GetHardDiskType()
        {
            try
            {
                if (IsWindows)
                {
                    using (ManagementObjectSearcher s = new ManagementObjectSearcher("SELECT MediaType FROM Win32_DiskDrive"))
                    {
                        foreach (ManagementObject mo in s.Get())
                        {
                            object v = mo["MediaType"];
                            return v == null ? "" : v.ToString();
                        }
                    }
                }
                else if (Directory.Exists("/sys/block"))
                {
                    foreach (string d in Directory.GetDirectories("/sys/block"))
                    {
                        string f = Path.Combine(d, "queue/rotational");
                        if (File.Exists(f) && !Path.GetFileName(d).StartsWith("loop"))
                            return File.ReadAllText(f).Trim() == "0" ? "SSD" : "HDD";
                    }
                }
            }
            catch
            {
            }
            return "";
        }
    }
}
