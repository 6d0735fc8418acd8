/*
 * Holds what is known about one networked device found on the LAN: its endpoint, addressing,
 * serial, name, DHCP flag and raw identifier bytes. The short constructor fills mask, gateway and
 * DNS with fixed defaults, while the long one takes them from the caller. Both build the endpoint
 * from address and port, then a tab-separated display line from serial, name and endpoint text.
 */
using System;
using System.Net;
namespace Singal_Form_Search_Tool
{
    public class Camera
    {
        public IPEndPoint cameraURL { get; set; }
        public string cameraShowInfo { get; set; }
        public bool isDHCP { get; set; }
        public byte[] ID { get; set; }
        public IPAddress IP { get; set; }
        public int Port { get; set; }
        public string SN { get; set; }
        public IPAddress Gateway { get; set; }
        public IPAddress SubnetMask { get; set; }
        public IPAddress DNS { get; set; }
        public string Name { get; set; }
        public Camera(IPAddress ip, int port, string sn,bool dhcp, byte[] id, string name)
        {
            cameraURL = new IPEndPoint(ip, port);
            isDHCP = dhcp;
            ID = id;
            IP = ip;
            Port = port;
            SN = sn;
            Name = name;
            SubnetMask = IPAddress.Parse("255.255.255.255");
            Gateway = IPAddress.Parse("255.255.255.255");
            DNS = IPAddress.Parse("4.4.4.4");
            cameraShowInfo = this.SetTabFormat(sn, name, cameraURL.ToString());
        }
        public Camera(IPAddress ip, int port, string sn, bool dhcp, byte[] id, string name, IPAddress gateway, IPAddress subnetmask, IPAddress dns)
        {
            cameraURL = new IPEndPoint(ip, port);
            isDHCP = dhcp;
            ID = id;
            IP = ip;
            Port = port;
            SN = sn;
            SubnetMask = subnetmask;
            Gateway = gateway;
            DNS = dns;
            Name = name;
            cameraShowInfo = this.SetTabFormat(sn, name, cameraURL.ToString());
        }
        private string SetTabFormat(params string[] rawStrings)
        {
            string formatString = "";
            string rawString;
            foreach (var item in rawStrings)
            {
                rawString = item.Replace('\0', ' ');
                if (rawString.Length < 8)
                {
                    formatString += rawString + "\t\t";
                }
                else
                {
                    formatString += rawString + "\t";
                }
            }
            return formatString;
        }
        
    }
}
