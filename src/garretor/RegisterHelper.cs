/*
 * Gathers machine facts for registration: IsLocalServer resolves a host name and tests whether its
 * first address looks local or private, and GetNetCardMacAddress returns a network adapter's MAC
 * address. The MAC lookup tries three sources in turn, the .NET NetworkInformation API, then WMI
 * adapter configurations, then a filtered WMI adapter query, and uses the first non-empty answer.
 * Each source catches its own errors, logs them through Soft.LogWrite and returns an empty string,
 * so a failing source only passes control to the next.
 */
using System;
using System.Net;
using System.Net.NetworkInformation;
using System.Web;
using System.Management;
using System.Windows.Forms;

namespace garretor
{
    public class RegisterHelper
    {
        /// <summary>
        /// 判断是否是服务器上运行
        /// </summary>
        /// <returns></returns>
        public static bool IsLocalServer()
        {
            IPAddress[] host = null;
            // A failed lookup is ignored; host stays null and _LocalIP becomes the empty string,
            // which matches none of the prefixes below, so the method returns false.
            try { host = Dns.GetHostAddresses("gateway.example"); } catch { }
            var _LocalIP = host==null || host.Length<=0?string.Empty: host[0].ToString();
            if (_LocalIP != "127.0.0.1" && !_LocalIP.StartsWith("10.") &&
                !_LocalIP.StartsWith("192.168.") && !_LocalIP.StartsWith("172.16.") &&
                !_LocalIP.StartsWith("172.17.") && !_LocalIP.StartsWith("172.18.") &&
                !_LocalIP.StartsWith("172.19.") && !_LocalIP.StartsWith("172.20.") &&
                !_LocalIP.StartsWith("172.21.") && !_LocalIP.StartsWith("172.22.") &&
                !_LocalIP.StartsWith("172.23.") && !_LocalIP.StartsWith("172.24.") &&
                !_LocalIP.StartsWith("172.25.") && !_LocalIP.StartsWith("172.26.") &&
                !_LocalIP.StartsWith("172.27.") && !_LocalIP.StartsWith("172.28.") &&
                !_LocalIP.StartsWith("172.29.") && !_LocalIP.StartsWith("172.30.") &&
                !_LocalIP.StartsWith("172.31."))
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// 取本机网卡MAC
        /// </summary>
        public static string GetNetCardMacAddress()
        {
            string macAddress = string.Empty;

            macAddress = GetNetCardMacAddress1();
            if (string.IsNullOrEmpty(macAddress))
            {
                macAddress = GetNetCardMacAddress2();
                if (string.IsNullOrEmpty(macAddress))
                {
                    macAddress = GetNetCardMacAddress3();
                }  
            }
            // Upper-casing gives the same letter case whichever source answered; if all three
            // return empty, the result is empty.
            return macAddress.ToUpper();
        }

        /// <summary>
        /// 取本机网卡MAC（第一个已连接的非环回网卡）
        /// </summary>
        public static string GetNetCardMacAddress1()
        {
            try
            {
                // Adapters are taken in the order the API lists them; the first one that is up,
                // not loopback and has a 6-byte address wins.
                foreach (NetworkInterface adapter in NetworkInterface.GetAllNetworkInterfaces())
                {
                    byte[] bytes = adapter.GetPhysicalAddress().GetAddressBytes();
                    if (adapter.OperationalStatus == OperationalStatus.Up
                        && adapter.NetworkInterfaceType != NetworkInterfaceType.Loopback && bytes.Length == 6)
                    {
                        // BitConverter writes upper-case bytes separated by '-', which are changed
                        // to ':': { 0x00, 0x1A, 0x2B, 0x3C, 0x4D, 0x5E } gives
                        // "00:1A:2B:3C:4D:5E".
                        return BitConverter.ToString(bytes).Replace('-', ':');
                    }
                }
                return string.Empty;
            }
            catch (Exception e)
            {
                Soft.LogWrite(e.ToString());
                return string.Empty;
            }
        }

        /// <summary>
        /// 取本机网卡MAC
        /// </summary>
        public static string GetNetCardMacAddress2()
        {
            try
            {
                var mc = new ManagementClass("Win32_NetworkAdapterConfiguration");
                var moc2 = mc.GetInstances();
                var i = "";
                // Four passes over the same instances, each stopping at its first match and each
                // run only while nothing has been found: caption exactly "本地连接", caption
                // containing it, caption containing "wifi", and finally any IP-enabled adapter.
                // The first three also skip descriptions naming loopback or vmware; the last skips
                // only loopback.
                foreach (var mo in moc2) if (!mo["Description"].ToString().ToLower().Contains("loopback") 
                        && !mo["Description"].ToString().ToLower().Contains("vmware") 
                        && mo["Caption"].ToString() == "本地连接") { i = mo["MacAddress"].ToString();break;}

                if (string.IsNullOrEmpty(i))
                {
                    foreach (var mo in moc2) if (!mo["Description"].ToString().ToLower().Contains("loopback")
                        && !mo["Description"].ToString().ToLower().Contains("vmware")
                        && mo["Caption"].ToString().Contains("本地连接")) { i = mo["MacAddress"].ToString();break; }
                }

                //wifi
                if (string.IsNullOrEmpty(i))
                {
                    foreach (var mo in moc2) if (!mo["Description"].ToString().ToLower().Contains("loopback")
                        && !mo["Description"].ToString().ToLower().Contains("vmware")
                        && mo["Caption"].ToString().ToLower().Contains("wifi")) { i = mo["MacAddress"].ToString();break; }
                }
                if (string.IsNullOrEmpty(i))
                {
                    foreach (var mo in moc2) if (!mo["Description"].ToString().ToLower().Contains("loopback")
                         && (bool)mo["IPEnabled"]) { i = mo["MacAddress"].ToString();break; }
                }

                // If no pass matches, i is still the empty string, which lets GetNetCardMacAddress
                // fall through to the third source.
                return i;
            }
            catch (Exception e)
            {
                Soft.LogWrite(e.ToString());
                return string.Empty;
            }
        }

        /// <summary>
        /// 取本机网卡MAC
        /// </summary>
        public static string GetNetCardMacAddress3()
        {
            try
            {
                // Only adapters matching both WHERE conditions are returned; an empty result gives
                // string.Empty without running the passes.
                var query = new ManagementObjectSearcher("SELECT DeviceID,MacAddress FROM Win32_NetworkAdapter WHERE NetConnectionStatus=2 AND PNPDeviceID LIKE 'PCI%'");
                var moc = query.Get();
                if (moc.Count > 0)
                {
                    var id = "";
                    // The same four-pass priority as GetNetCardMacAddress2, applied to this
                    // query's results.
                    foreach (var mo in moc) if (!mo["Description"].ToString().ToLower().Contains("loopback")
                        && !mo["Description"].ToString().ToLower().Contains("vmware")
                        && mo["Caption"].ToString() == "本地连接") { id = mo["MacAddress"].ToString();break;}

                    if (string.IsNullOrEmpty(id))
                    {
                        foreach (var mo in moc) if (!mo["Description"].ToString().ToLower().Contains("loopback")
                        && !mo["Description"].ToString().ToLower().Contains("vmware")
                        && mo["Caption"].ToString().Contains("本地连接")) { id = mo["MacAddress"].ToString();break; }
                    }
                    //wifi
                    if (string.IsNullOrEmpty(id))
                    {
                        foreach (var mo in moc) if (!mo["Description"].ToString().ToLower().Contains("loopback")
                        && !mo["Description"].ToString().ToLower().Contains("vmware")
                        && mo["Caption"].ToString().ToLower().Contains("wifi")) { id = mo["MacAddress"].ToString();break; }
                    }
                    if (string.IsNullOrEmpty(id))
                    {
                        foreach (var mo in moc) if (!mo["Description"].ToString().ToLower().Contains("loopback")
                        && (bool)mo["IPEnabled"]) { id = mo["MacAddress"].ToString();break; }
                    }

                    return id;
                }
                return string.Empty;
            }
            catch (Exception e)
            {
                // Any exception inside the passes, including one raised while reading a property
                // of an instance, abandons the whole lookup and returns empty.
                Soft.LogWrite(e.ToString());
                return string.Empty;
            }
        }
    }
}
