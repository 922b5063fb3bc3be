/*
 * Sends one ICMP echo to the given host with the platform Ping class and turns the reply into
 * multi-line diagnostic text. Every branch starts with the local IP from PCInfo and the pinged
 * host. A success adds the reply's address, round-trip time, TTL, don't-fragment flag and buffer
 * size, plus a hint about the remote machine's firewall. A timeout or any other status adds a hint
 * to check the network, addresses and cabling.
 */
using System;
using Common;
using ZalneVik.Models;
using Microsoft.Win32;
using System.Text;
using System.Windows.Forms;
using System.Net.NetworkInformation;

namespace ZalneVik.BLL
{
    public class CmdOrder
    {
        
        
        /// <summary>
        /// 发送信息
        /// </summary>
        /// <param name="host">url</param>
        /// <returns></returns>
        public string GetPing(string host)
        {
            Ping pingSender = new Ping();
            // Send blocks until a reply arrives or the default timeout passes. A failed echo is
            // reported through reply.Status rather than thrown, but a host name that cannot be
            // resolved raises a PingException.
            PingReply reply = pingSender.Send(host);

            StringBuilder sB = new StringBuilder();
            // reply.Options is read only on Success, where the TTL and fragment flag are
            // meaningful.
            if (reply.Status == IPStatus.Success)
            {
                sB.AppendLine("本机IP:" + (new PCInfo()).GetPcIP());

                sB.AppendLine("ping " + host);

                sB.AppendLine(string.Format("Address: {0} ", reply.Address.ToString()));
                sB.AppendLine(string.Format("RoundTrip time: {0} ", reply.RoundtripTime));
                sB.AppendLine(string.Format("Time to live: {0} ", reply.Options.Ttl));
                sB.AppendLine(string.Format("Don't fragment: {0} ", reply.Options.DontFragment));
                sB.AppendLine(string.Format("Buffer size: {0} ", reply.Buffer.Length));

                sB.AppendLine("");
                sB.AppendLine(string.Format("可以ping通，上面是详情。", reply.Buffer.Length));
                sB.AppendLine("若不能连接到教师机，请检查教师机防火墙是否关闭。");
            }
            else if (reply.Status == IPStatus.TimedOut)
            {
                sB.AppendLine("本机IP:" + (new PCInfo()).GetPcIP());
                sB.AppendLine("ping " + host);
                sB.AppendLine("请求超时，请仔细检查局域网、教师机IP、网线、水晶头等是否正常。");
            }
            else
            {
                sB.AppendLine("本机IP:" + (new PCInfo()).GetPcIP());
                sB.AppendLine("ping " + host);
                sB.AppendLine("请求失败，请仔细检查局域网、教师机IP、网线、水晶头等是否正常。");
            }

            return sB.ToString();
        }




        
    }
}
