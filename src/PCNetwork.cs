/*
 * Finds the PC's usable IPv4 network settings. The constructor keeps only Ethernet and Wi-Fi
 * adapters that are up and have at least one IPv4 unicast address, and every other method reads
 * from that list. GetUniqueIP then tries to settle on one local address, mask, gateway and DNS
 * server and stores them in the Unique* and DNS1 properties. It returns false when the adapters
 * don't point to a single gateway. The private helpers read per-adapter IPv4 addresses, masks,
 * gateways and DNS servers, and compare addresses as 32-bit numbers to test subnet membership.
 */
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
        /// <summary>
        /// Adapters kept by the constructor, in the order the system reports them; empty when none
        /// qualify.
        /// </summary>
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
                    // The status is compared as the enum's name text, so only the exact state "Up"
                    // passes.
                    string adapterStatus = n.OperationalStatus.ToString();
                    if (adapterStatus != "Up")
                    {
                        continue;
                    }
                    IPInterfaceProperties ipProperties = n.GetIPProperties();
                    UnicastIPAddressInformationCollection InformationCollection = ipProperties.UnicastAddresses;
                    // Adapters that are up but carry only IPv6 addresses are skipped here.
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
                // Set once per enumerated adapter, whether or not it was kept, so it holds this
                // fixed value whenever the system reports any adapter at all.
                DNS2 = IPAddress.Parse("8.8.4.4");
            }

        }
        /// <summary>
        /// With exactly one kept adapter, a single address is accepted only if its subnet contains
        /// the adapter's single gateway. With several addresses, the first one whose subnet
        /// contains the gateway wins, and DNS1 comes from the adapter's first IPv4 DNS server. Any
        /// other adapter count, including zero, falls to the gateway comparison across adapters,
        /// where DNS1 is a fixed address. Returns false, leaving the properties untouched, when no
        /// rule matches.
        /// </summary>
        public bool GetUniqueIP()
        {
            if (interfaces.Count == 1)
            {
                List<IPAddress> iplist = GetIPAddressFromNetworkInterface(interfaces[0]);
                List<IPAddress> gatewaylist = GetGatewayFromNetworkInterface(interfaces[0]);
                // Masks come from the same unicast list, filtered the same way as the addresses,
                // so subnetmasklist[i] belongs to iplist[i].
                List<IPAddress> subnetmasklist = GetSubnetMaskFromNetworkInterface(interfaces[0]);
                // The list always has at least one element, because GetDNSFromNetworkInterface
                // adds a fixed address when the adapter lists no IPv4 DNS server.
                IPAddress dnsip = GetDNSFromNetworkInterface(interfaces[0])[0];
                if (iplist.Count == 1 && gatewaylist.Count == 1)
                {
                    // If this single address is outside the gateway's subnet, the method falls
                    // through to return false without trying the other branch.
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
        /// <summary>
        /// Returns every IPv4 address of the first kept adapter that owns ip, or null when none
        /// does, so callers must check for null.
        /// </summary>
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
            IPInterfaceProperties ipProperties = netInterface.GetIPProperties();
            UnicastIPAddressInformationCollection InformationCollection = ipProperties.UnicastAddresses;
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
            IPInterfaceProperties ipProperties = netInterface.GetIPProperties();
            UnicastIPAddressInformationCollection InformationCollection = ipProperties.UnicastAddresses;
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
            IPInterfaceProperties ipProperties = netInterface.GetIPProperties();
            GatewayIPAddressInformationCollection InformationCollection = ipProperties.GatewayAddresses;
            foreach (GatewayIPAddressInformation gatewayInformation in InformationCollection)
            {
                if (gatewayInformation.Address.AddressFamily == AddressFamily.InterNetwork && gatewayInformation.Address.ToString() != "0.0.0.0")
                {
                    ipAddresses.Add(gatewayInformation.Address);
                }
            }
            return ipAddresses;
        }
        private List<IPAddress> GetDNSFromNetworkInterface(NetworkInterface netInterface)
        {
            List<IPAddress> ipAddresses = new List<IPAddress>();
            IPInterfaceProperties ipProperties = netInterface.GetIPProperties();
            IPAddressCollection InformationCollection = ipProperties.DnsAddresses;
            foreach (IPAddress dnsAddress in InformationCollection)
            {
                if (dnsAddress.AddressFamily == AddressFamily.InterNetwork)
                {
                    ipAddresses.Add(dnsAddress);
                }
            }
            // A fixed address is supplied when the adapter reports no IPv4 DNS server, so the
            // result is never empty.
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
            IPAddress commonGateway = new IPAddress(0);
            List<IPAddress> gatewaylist = new List<IPAddress>();
            foreach (NetworkInterface ni in interfaces)
            {
                gatewaylist.AddRange(GetGatewayFromNetworkInterface(ni));
            }
            if (gatewaylist.Count == 0)
            {
                return false;
            }
            else if (gatewaylist.Count == 1)
            {
                commonGateway = gatewaylist[0];
            }
            // Comparing neighbours is enough to prove all entries equal; with one entry the loop
            // does not run and commonGateway was set above.
            for (int i = 0; i < gatewaylist.Count - 1; i++)
            {
                if (!gatewaylist[i].Equals(gatewaylist[i + 1]))
                {
                    return false;
                }
                commonGateway = gatewaylist[i];
            }
            for (int i = 0; i < interfaces.Count; i++)
            {
                List<IPAddress> interfaceGatewaylist = GetGatewayFromNetworkInterface(interfaces[i]);
                List<IPAddress> interfaceIPlist=GetIPAddressFromNetworkInterface(interfaces[i]);
                List<IPAddress> interfaceSubnetmasklist=GetSubnetMaskFromNetworkInterface(interfaces[i]);

                if (interfaceGatewaylist.Count > 0 && interfaceGatewaylist[0].Equals(commonGateway))
                {
                    gateway = commonGateway;
                    for (int j = 0; j < interfaceIPlist.Count; j++)
                    {
                        if (IsInTheSameSubnet(interfaceIPlist[j], interfaceSubnetmasklist[j], commonGateway))
                        {
                            ip = interfaceIPlist[j];
                            subnetmask = interfaceSubnetmasklist[j];
                        }
                    }
                }
            }

            return true;
        }

    }
    /// <summary>
    /// Groups an adapter's name and addressing values as plain strings.
    /// </summary>
    class netface
    {
        public string adapterName { get; set; }
        public string ip { get; set; }
        public string subnetmask { get; set; }
        public string gateway { get; set; }
        public string dns { get; set; }
    }
}
