using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.NetworkInformation;
using System.Net.Sockets;

namespace Singal_Form_Search_Tool
{
    public class PCNetwork
    {
        public List<NetworkInterface> interfaces { get; set; }
        public IPAddress UniqueIP { get; set; }
        public IPAddress UniqueSubnetMask { get; set; }
        public IPAddress UniqueGateway { get; set; }
        public IPAddress DNS1 { get; set; }
        public IPAddress DNS2 { get; set; }
        public PCNetwork()
        {
            interfaces = new List<NetworkInterface>();
            NetworkInterface[] NetInterfaces = NetworkInterface.GetAllNetworkInterfaces();
            foreach (NetworkInterface n in NetInterfaces)
            {
                int ipNum = 0;
                if (n.NetworkInterfaceType == NetworkInterfaceType.Ethernet || n.NetworkInterfaceType == NetworkInterfaceType.Wireless80211)
                {
                    string adapterStatus = n.OperationalStatus.ToString();
                    if (adapterStatus != "Up")
                    {
                        continue;
                    }
                    IPInterfaceProperties ipProperties = n.GetIPProperties();
                    UnicastIPAddressInformationCollection InformationCollection = ipProperties.UnicastAddresses;
                    foreach (UnicastIPAddressInformation UnicastIPInformation in InformationCollection)
                    {
                        if (UnicastIPInformation.Address.AddressFamily == AddressFamily.InterNetwork)
                        {
                            ipNum += 1;
                        }
                    }
                    if (ipNum == 0)
                    {
                        continue;
                    }
                    interfaces.Add(n);
                }
                DNS2 = IPAddress.Parse("8.8.4.4");
            }

        }
        public bool GetUniqueIP()
        {
            if (interfaces.Count == 1)
            {
                List<IPAddress> iplist = GetIPAddressFromNetworkInterface(interfaces[0]);
                List<IPAddress> gatewaylist = GetGatewayFromNetworkInterface(interfaces[0]);
                List<IPAddress> subnetmasklist = GetSubnetMaskFromNetworkInterface(interfaces[0]);
                IPAddress dnsip = GetDNSFromNetworkInterface(interfaces[0])[0];
                if (iplist.Count == 1 && gatewaylist.Count == 1)
                {
                    if (IsInTheSameSubnet(iplist[0], subnetmasklist[0], gatewaylist[0]))
                    {
                        UniqueIP = iplist[0];
                        UniqueSubnetMask = subnetmasklist[0];
                        UniqueGateway = gatewaylist[0];
                        DNS1 = dnsip;
                        return true;
                    }
                }
                else if (iplist.Count >= 1 && gatewaylist.Count == 1)
                {
                    for (int i = 0; i < iplist.Count; i++)
                    {
                        if (IsInTheSameSubnet(iplist[i], subnetmasklist[i], gatewaylist[0]))
                        {
                            UniqueIP = iplist[i];
                            UniqueSubnetMask = subnetmasklist[i];
                            UniqueGateway = gatewaylist[0];
                            DNS1 = dnsip;
                            return true;
                        }
                    }
                }
            }
            else if (IsAllAdapterHasOnlyOneGateway())
            {
                IPAddress ip, subnetmask, gateway;
                if (IsAllGatewayTheSame(out ip, out subnetmask, out gateway))
                {
                    UniqueIP = ip;
                    UniqueSubnetMask = subnetmask;
                    UniqueGateway = gateway;
                    DNS1 = IPAddress.Parse("8.8.8.8");
                    return true;
                }
            }
            return false;
        }
        public List<IPAddress> GetAllIPs()
        {
            List<IPAddress> iplist = new List<IPAddress>();
            foreach (NetworkInterface ni in interfaces)
            {
                iplist.AddRange(GetIPAddressFromNetworkInterface(ni));
            }
            if (iplist.Count == 0)
            {
                iplist.Add(IPAddress.Any);
            }
            return iplist;
        }
        public List<IPAddress> GetSameInterfaceIPAddressByIPAddress(IPAddress ip)
        {
            List<IPAddress> iplist;
            foreach (NetworkInterface ni in interfaces)
            {
                iplist = this.GetIPAddressFromNetworkInterface(ni);
                foreach (IPAddress item in iplist)
                {
                    if (item.Equals(ip))
                    {
                        return iplist;
                    }
                }
            }
            return null;
        }
        private List<IPAddress> GetIPAddressFromNetworkInterface(NetworkInterface netInterface)
        {
            List<IPAddress> ipAddresses = new List<IPAddress>();
            IPInterfaceProperties ccc = netInterface.GetIPProperties();
            UnicastIPAddressInformationCollection InformationCollection = ccc.UnicastAddresses;
            foreach (UnicastIPAddressInformation UnicastIPInformation in InformationCollection)
            {
                if (UnicastIPInformation.Address.AddressFamily == AddressFamily.InterNetwork)
                {
                    ipAddresses.Add(UnicastIPInformation.Address);
                }
            }

            return ipAddresses;
        }
        private List<IPAddress> GetSubnetMaskFromNetworkInterface(NetworkInterface netInterface)
        {
            List<IPAddress> subnetMasks = new List<IPAddress>();
            IPInterfaceProperties ccc = netInterface.GetIPProperties();
            UnicastIPAddressInformationCollection InformationCollection = ccc.UnicastAddresses;
            foreach (UnicastIPAddressInformation UnicastIPInformation in InformationCollection)
            {
                if (UnicastIPInformation.Address.AddressFamily == AddressFamily.InterNetwork)
                {
                    subnetMasks.Add(UnicastIPInformation.IPv4Mask);
                }
            }

            return subnetMasks;
        }
        private List<IPAddress> GetGatewayFromNetworkInterface(NetworkInterface netInterface)
        {
            List<IPAddress> ipAddresses = new List<IPAddress>();
            IPInterfaceProperties ccc = netInterface.GetIPProperties();
            GatewayIPAddressInformationCollection InformationCollection = ccc.GatewayAddresses;
            foreach (GatewayIPAddressInformation UnicastIPInformation in InformationCollection)
            {
                if (UnicastIPInformation.Address.AddressFamily == AddressFamily.InterNetwork && UnicastIPInformation.Address.ToString() != "0.0.0.0")
                {
                    ipAddresses.Add(UnicastIPInformation.Address);
                }
            }
            return ipAddresses;
        }
        private List<IPAddress> GetDNSFromNetworkInterface(NetworkInterface netInterface)
        {
            List<IPAddress> ipAddresses = new List<IPAddress>();
            IPInterfaceProperties ccc = netInterface.GetIPProperties();
            IPAddressCollection InformationCollection = ccc.DnsAddresses;
            foreach (IPAddress UnicastIPInformation in InformationCollection)
            {
                if (UnicastIPInformation.AddressFamily == AddressFamily.InterNetwork)
                {
                    ipAddresses.Add(UnicastIPInformation);
                }
            }
            if (ipAddresses.Count == 0)
            {
                ipAddresses.Add(IPAddress.Parse("8.8.4.4"));
            }
            return ipAddresses;
        }
        private bool IsInTheSameSubnet(IPAddress ip, IPAddress subnetmask, IPAddress ip2)
        {
            return (IPToLong(ip) & IPToLong(subnetmask)) == (IPToLong(ip2) & IPToLong(subnetmask));
        }
        private long IPToLong(IPAddress ip)
        {
            long[] tmp = new long[4];
            string[] strArray = ip.ToString().Split('.');
            tmp[0] = long.Parse(strArray[0]);
            tmp[1] = long.Parse(strArray[1]);
            tmp[2] = long.Parse(strArray[2]);
            tmp[3] = long.Parse(strArray[3]);
            return (tmp[0] << 24) + (tmp[1] << 16) + (tmp[2] << 8) + tmp[3];
        }
        private bool IsAllAdapterHasOnlyOneGateway()
        {
            foreach (NetworkInterface ni in interfaces)
            {
                if (GetGatewayFromNetworkInterface(ni).Count > 1)
                {
                    return false;
                }
            }
            return true;
        }
        private bool IsAllGatewayTheSame(out IPAddress ip, out IPAddress subnetmask, out IPAddress gateway)
        {
            ip = IPAddress.Parse("0.0.0.0");
            subnetmask = IPAddress.Parse("255.255.255.0");
            gateway = IPAddress.Parse("0.0.0.0");
            IPAddress tmp = new IPAddress(0);
            List<IPAddress> iplist = new List<IPAddress>();
            foreach (NetworkInterface ni in interfaces)
            {
                iplist.AddRange(GetGatewayFromNetworkInterface(ni));
            }
            if (iplist.Count == 0)
            {
                return false;
            }
            else if (iplist.Count == 1)
            {
                tmp = iplist[0];
            }
            for (int i = 0; i < iplist.Count - 1; i++)
            {
                if (!iplist[i].Equals(iplist[i + 1]))
                {
                    return false;
                }
                tmp = iplist[i];
            }
            for (int i = 0; i < interfaces.Count; i++)
            {
                List<IPAddress> tmplist = GetGatewayFromNetworkInterface(interfaces[i]);
                List<IPAddress> tmpiplist=GetIPAddressFromNetworkInterface(interfaces[i]);
                List<IPAddress> temsubnetmasklist=GetSubnetMaskFromNetworkInterface(interfaces[i]);

                if (tmplist.Count > 0 && tmplist[0].Equals(tmp))
                {
                    gateway = tmp;
                    for (int j = 0; j < tmpiplist.Count; j++)
                    {
                        if (IsInTheSameSubnet(tmpiplist[j], temsubnetmasklist[j], tmp))
                        {
                            ip = tmpiplist[j];
                            subnetmask = temsubnetmasklist[j];
                        }
                    }
                }
            }

            return true;
        }

    }
    class netface
    {
        public string adapterName { get; set; }
        public string ip { get; set; }
        public string subnetmask { get; set; }
        public string gateway { get; set; }
        public string dns { get; set; }
    }
}
