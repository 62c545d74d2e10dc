/*
 * Classifies IPv4 addresses as public, private, link-local or loopback, then scans the machine's
 * network interfaces to pick addresses or interfaces by those classes. For interfaces, a MAC
 * address saved in the registry can override the usual choice. Host names are split into their
 * leading labels and their main domain, and "co.kr" is treated as a two-label suffix. Interface
 * and address order is whatever the operating system returns, and the first match wins.
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.Net.NetworkInformation;
using System.Net.Sockets;

namespace net.beltero.bsl.utils
{
    public class NetUtil
    {
        public static bool IsIPAddress(string host)
        {
            string[] hostArr = host.Split('.');
            if (hostArr.Length != 4)
            {
                return false;
            }

            for (int i = 0; i < hostArr.Length; i++)
            {
                try
                {
                    int.Parse(hostArr[i]);
                }
                catch (Exception)
                {
                    return false;
                }
            }

            return true;
        }

        public static bool IsPublicIP(IPAddress ip)
        {
            if (ip.AddressFamily == AddressFamily.InterNetwork
                && ip.GetAddressBytes() != null
                && ip.GetAddressBytes()[0] != 0
                && !IsPrivateIP(ip)
                && !IsLoopbackIP(ip))
            {
                return true;
            }
            return false;
        }

        public static bool IsPrivateIP(IPAddress ip)
        {
            //    A class: 10.0.0.0 to 10.255.255.255
            //    B class: 172.16.0.0 to 172.31.255.255
            //    C class: 192.168.0.0 to 192.168.255.255
            //    linklocal: 169.254.0.0 to 169.254.255.255

            byte[] ipbytes = ip.GetAddressBytes();
            if (ipbytes[0] == 192 && ipbytes[1] == 168)
            {
                return true;
            }
            if (ipbytes[0] == 172 && ipbytes[1] >= 16 && ipbytes[1] < 32)
            {
                return true;
            }
            if (ipbytes[0] == 10)
            {
                return true;
            }
            if (ipbytes[0] == 169)
            {
                return true;
            }

            return false;
        }

        public static bool IsMicrosoftVirtualIP(IPAddress ip)
        {
            //    linklocal: 169.254.0.0 to 169.254.255.255

            byte[] ipbytes = ip.GetAddressBytes();
            // This is the same first-byte test as the last branch of IsPrivateIP, so every address
            // it accepts is also private. The private-address pickers use it to rank such
            // addresses last.
            if (ipbytes[0] == 169)
            {
                return true;
            }

            return false;
        }

        public static bool IsLoopbackIP(IPAddress ip)
        {
            byte[] ipbytes = ip.GetAddressBytes();
            if (ipbytes[0] == 127 && ipbytes[1] == 0 && ipbytes[2] == 0 && ipbytes[3] == 1)
            {
                return true;
            }

            return false;
        }

        public static IPAddress GetFirstPublicOrPrivateIP()
        {
            // Returns null only when no interface has either a public or a private IPv4 address.
            IPAddress ip = GetFirstPublicIP();
            if (ip == null)
            {
                return GetFirstPrivateIP();
            }

            return ip;
        }

        public static IPAddress GetFirstPublicIP()
        {
            // Interfaces are scanned in the order the operating system lists them, and the first
            // public unicast address wins. The result is null if there is none.
            foreach (NetworkInterface network in NetworkInterface.GetAllNetworkInterfaces())
            {
                foreach (UnicastIPAddressInformation ip in network.GetIPProperties().UnicastAddresses)
                {
                    if (IsPublicIP(ip.Address))
                    {
                        return ip.Address;
                    }
                }
            }

            return null;
        }

        public static List<IPAddress> GetPublicIP()
        {
            // The list holds every public IPv4 address on every interface. It is empty, never
            // null, when there are none.
            List<IPAddress> ipList = new List<IPAddress>();

            foreach (NetworkInterface network in NetworkInterface.GetAllNetworkInterfaces())
            {
                foreach (UnicastIPAddressInformation ip in network.GetIPProperties().UnicastAddresses)
                {
                    if (IsPublicIP(ip.Address))
                    {
                        ipList.Add(ip.Address);
                    }
                }
            }

            return ipList;
        }

        public static IPAddress GetFirstPrivateIP()
        {
            NetworkInterface[] networks = NetworkInterface.GetAllNetworkInterfaces();
            //first priority is a physical private ip, second priority is a private microsoft virtual ip
            IPAddress microsoftVirtualIP = null;
            foreach (NetworkInterface network in networks)
            {
                foreach (UnicastIPAddressInformation ip in network.GetIPProperties().UnicastAddresses)
                {
                    if (IsPrivateIP(ip.Address))
                    {
                        if (IsMicrosoftVirtualIP(ip.Address))
                        {
                            microsoftVirtualIP = ip.Address;
                        }
                        else
                        {
                            return ip.Address;
                        }
                    }
                }
            }

            return microsoftVirtualIP;
        }

        public static List<IPAddress> GetPrivateIP()
        {
            // Unlike GetFirstPrivateIP, this list also includes every 169.x address, because
            // IsPrivateIP accepts them.
            List<IPAddress> ipList = new List<IPAddress>();

            foreach (NetworkInterface network in NetworkInterface.GetAllNetworkInterfaces())
            {
                foreach (UnicastIPAddressInformation ip in network.GetIPProperties().UnicastAddresses)
                {
                    if (IsPrivateIP(ip.Address))
                    {
                        ipList.Add(ip.Address);
                    }
                }
            }

            return ipList;
        }

        public static NetworkInterface GetFirstPublicOrPrivateIPInterface()
        {
            //인터페이스 재활용할 때 무조건 macAdress를 비교하도록 코드 수정. 
            var readMacAddress = (string)MirelorRegistry.ReadMirelorReg("deviceMacAddress", "", "Software\\MIRELOR LABS\\UxRobotForRPA");
            // The MAC address saved under the registry value "deviceMacAddress" is passed to both
            // searches, so the interface it names is preferred. An empty value means no
            // preference.
            NetworkInterface networkInterface = GetFirstPublicIPInterface(readMacAddress);
            // The private search runs when no public interface was found or when the public result
            // has no physical address.
            if (networkInterface == null || networkInterface.GetPhysicalAddress().GetAddressBytes().Length == 0)
            {
                networkInterface = GetFirstPrivateIPInterface(readMacAddress);
            }

            return networkInterface;
        }

        public static NetworkInterface GetFirstPublicIPInterface(string checkMacAddress="")
        {
            NetworkInterface[] networks = NetworkInterface.GetAllNetworkInterfaces();
            NetworkInterface candidate = null;

            foreach (NetworkInterface network in networks)
            {
                foreach (UnicastIPAddressInformation ip in network.GetIPProperties().UnicastAddresses)
                {
                    // PhysicalAddress.ToString gives hex digits without separators, so the saved
                    // MAC must use that same form to match; case is ignored. Interfaces with no
                    // MAC are skipped entirely.
                    var mac = network.GetPhysicalAddress().ToString().ToUpper();
                    if (mac.Length > 0)
                    {
                        // A MAC match returns the interface immediately, whatever kind of address
                        // is being checked, even a private one.
                        if(!string.IsNullOrWhiteSpace(checkMacAddress) && checkMacAddress.ToUpper() == mac)
                        {
                            return network;
                        }

                        if (IsPublicIP(ip.Address))
                        {
                            if (candidate == null)
                            {
                                candidate = network;
                            }

                            // With no saved MAC, the first public interface is returned at once.
                            // With a saved MAC, scanning continues, and the first public candidate
                            // is returned only if no interface matches.
                            if (string.IsNullOrWhiteSpace(checkMacAddress))
                            {
                                return network;
                            }
                        }
                    }
                }
            }

            return candidate;
        }

        public static NetworkInterface GetFirstPrivateIPInterface(string checkMacAddress = "")
        {
            NetworkInterface microsoftVirtualNetwork = null;
            NetworkInterface privateNetwork = null;
            foreach (NetworkInterface network in NetworkInterface.GetAllNetworkInterfaces())
            {
                foreach (UnicastIPAddressInformation ip in network.GetIPProperties().UnicastAddresses)
                {
                    var mac = network.GetPhysicalAddress().ToString().ToUpper();
                    if (IsPrivateIP(ip.Address))
                    {
                        // Here the saved MAC is compared only while a private address is being
                        // checked. A matching interface is returned even if that address is 169.x.
                        if (!string.IsNullOrWhiteSpace(checkMacAddress) && checkMacAddress.ToUpper() == mac)
                        {
                            return network;
                        }
                        else if (IsMicrosoftVirtualIP(ip.Address))
                        {
                            // The last interface seen with a 169.x address is kept as the
                            // lowest-priority fallback.
                            microsoftVirtualNetwork = network;
                        }
                        else if (mac.Length > 0)
                        {
                            if (privateNetwork == null)
                            {
                                privateNetwork = network;
                            }

                            if (string.IsNullOrWhiteSpace(checkMacAddress))
                            {
                                return network;
                            }
                        }
                    }
                }
            }

            // The order is a MAC match first (returned in the loop), then the first private
            // interface that has a MAC and no 169.x address, then the 169.x fallback, which may be
            // null.
            if (privateNetwork != null)
            {
                return privateNetwork;
            }
            else
            {
                return microsoftVirtualNetwork;
            }
        }

        /// <summary>
        ///                {Head_domain}<..>{sub_domain}.{domain}.{top_domain}
        ///      www.naver.com  =>     {sub_domain}.{domain}.{top_domain}  
        /// </summary>
        /// <param name="domain"></param>
        /// <returns> 
        /// </returns>
        public static string GetHead_domain(string domain)
        {
            string retDomain = "";
            try
            {
                // Null input, a name without a dot, and any four-part numeric name all give "".
                if (domain == null)
                {
                    return "";
                }
                if (domain.IndexOf(".") == -1)
                {
                    return "";
                }
                        
                if (NetUtil.IsIPAddress(domain))
                {
                    return "";
                }

                string[] domainArr = domain.Split('.');

                // "a.b.example.com" has four labels, so endHeadIndex is 2 and the result is "a.b".
                // "example.com" gives 0, so the result is "".
                int endHeadIndex = domainArr.Length-2;

                //정규식으로 하면 부하가 많이 걸릴거 같아 단순 처리로 변경
                if (domainArr.Length > 2 && domainArr[domainArr.Length - 1] == "kr" 
                    && domainArr[domainArr.Length - 2] == "co")
                {
                        endHeadIndex--;
                }

                for (int idx = 0; idx < endHeadIndex; idx++)
                {
                    if (retDomain.Length > 0)
                    {
                        retDomain += ".";
                    }

                    retDomain += domainArr[idx];
                }

                return retDomain;
            }
            catch (Exception ex)
            {
                // The exception is logged as a warning, and whatever labels were joined so far are
                // returned.
                Logger.Warning(ex.ToString());
                return retDomain;
            }
        }

        /// <summary>
        ///      www.naver.com  =>     naver.com 
        /// </summary>
        /// <param name="domain"></param>
        /// <returns>
        /// </returns>
        public static string GetMain_domain(string domain)
        {
            try
            {
                // Null gives "", while a name without a dot or a four-part numeric name is
                // returned unchanged.
                if (domain == null)
                {
                    return "";
                }
                if (domain.IndexOf(".") == -1)
                {
                    return domain;
                }

                if (NetUtil.IsIPAddress(domain))
                {
                    return domain;
                }


                string retDomain = "";
                string[] domainArr = domain.Split('.');

                int startIndex = domainArr.Length - 2;

                //정규식으로 하면 부하가 많이 걸릴거 같아 단순 처리로 변경
                if (domainArr.Length > 2 && domainArr[domainArr.Length - 1] == "kr"
                    && domainArr[domainArr.Length - 2] == "co")
                {
                    startIndex--;
                }

                for (int idx = startIndex; idx < domainArr.Length; idx++)
                {
                    if (retDomain.Length > 0)
                    {
                        retDomain += ".";
                    }

                    retDomain += domainArr[idx];
                }

                return retDomain;
            }
            catch (Exception ex)
            {
                // On any exception, the input is logged as a warning and returned unchanged.
                Logger.Warning(ex.ToString());
                return domain;
            }
        }
    }
}
