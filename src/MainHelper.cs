/*
 * Validates typed IPv4 addresses and subnet masks, pings hosts, and does address arithmetic.
 * Validation first applies a regex and then checks octet ranges, and for a subnet mask that its
 * one-bits are contiguous. The arithmetic, low-range skipping and subnet test all convert
 * addresses to a 32-bit number held in a long with IPToLong, work on the bits, and turn the result
 * back into an address with LongToIP. Stepping through addresses wraps inside the last octet, so
 * results stay in the same /24 block.
 */
using System;

using System.Text;
using System.Net;
using System.Net.NetworkInformation;
using System.Text.RegularExpressions;
namespace Singal_Form_Search_Tool
{
    public static class MainHelper
    {
        public static bool PingIPAddress(IPAddress ip)
        {
            // Any exception, including one from a null address or a failed send, returns false
            // instead of propagating.
            try
            {
                using (Ping ping = new Ping())
                {
                    // Waits at most 250 ms, and only a Success status counts as reachable.
                    PingReply reply = ping.Send(ip.ToString(), 250);
                    if (reply.Status == IPStatus.Success)
                        return true;
                    else 
                        return false;
                }
            }
            catch { return false; }
        }

        public static bool IPCheck(string ip)
        {
            // The regex already limits each of the four octets to 0–255.
            if (Regex.IsMatch(ip, @"^((2[0-4]\d|25[0-5]|[01]?\d\d?)\.){3}(2[0-4]\d|25[0-5]|[01]?\d\d?)$"))
            {
                string[] rangeIP = ip.Split('.');

                if (rangeIP.Length == 4 || rangeIP.Length == 6)
                {
                    if (int.Parse(rangeIP[0]) < 255 && int.Parse(rangeIP[0]) > 0 && int.Parse(rangeIP[1]) < 255 &&
                       int.Parse(rangeIP[2]) < 255 && int.Parse(rangeIP[3]) < 255 && int.Parse(rangeIP[3]) > 0)
                        return true;
                    else
                        return false;
                }
                else
                    return false;
            }
            else
                return false;
        }

        public static bool SubnetMaskCheck(string ip)
        {
            if (Regex.IsMatch(ip, @"^((2[0-4]\d|25[0-5]|[01]?\d\d?)\.){3}(2[0-4]\d|25[0-5]|[01]?\d\d?)$"))
            {
                string[] rangeIP = ip.Split('.');

                if (rangeIP.Length == 4 || rangeIP.Length == 6)
                {
                    // The one-bits of a mask are contiguous, so its inverse is of the form 0...01...1.
                    long inverted = 0xFFFFFFFF ^ ((long.Parse(rangeIP[0]) << 24) + (long.Parse(rangeIP[1]) << 16) + (long.Parse(rangeIP[2]) << 8) + long.Parse(rangeIP[3]));
                    if (int.Parse(rangeIP[0]) < 256 && int.Parse(rangeIP[1]) < 256 &&
                       int.Parse(rangeIP[2]) < 256 && int.Parse(rangeIP[3]) < 256 && (inverted & (inverted + 1)) == 0)
                        return true;
                    else
                        return false;
                }
                else
                    return false;
            }
            else
                return false;
        }

        public static IPAddress AddIPAddress(IPAddress ip, int num)
        {
            long longIP = IPToLong(ip) + num;
            if (longIP >> 8 == IPToLong(ip) >> 8)
                return LongToIP(longIP);
            else
            {
                longIP = (IPToLong(ip) & 0xFFFFFF00) | (longIP & 0xFF);
                return LongToIP(longIP);
            }

        }

        private static long IPToLong(IPAddress ip)
        {
            long[] ips = new long[4];
            string[] rangeIP = ip.ToString().Split('.');
            ips[0] = long.Parse(rangeIP[0]);
            ips[1] = long.Parse(rangeIP[1]);
            ips[2] = long.Parse(rangeIP[2]);
            ips[3] = long.Parse(rangeIP[3]);
            return (ips[0] << 24) + (ips[1] << 16) + (ips[2] << 8) + ips[3];
        }

        private static IPAddress LongToIP(Int64 longIP)
        {
            StringBuilder sb = new StringBuilder("");
            sb.Append(longIP >> 24);
            sb.Append(".");
            // The masks 16777215 and 65535 drop the higher octets before the shift, which isolates
            // the second and third octets.
            sb.Append((longIP & 16777215) >> 16);
            sb.Append(".");
            sb.Append((longIP & 65535) >> 8);
            sb.Append(".");
            sb.Append(longIP & 255);

            return IPAddress.Parse(sb.ToString());
        }

        public static IPAddress LowIPAddressCheck(IPAddress ip)
        {
            long longIP = IPToLong(ip);
            string[] rangeIP = ip.ToString().Split('.');
            if (Convert.ToInt32(rangeIP[3]) <= 20)
            {
                longIP = longIP & 0xFFFFFF00;
                longIP += 21;
                return LongToIP(longIP);
            }
            else if (Convert.ToInt32(rangeIP[3]) <= 120 && Convert.ToInt32(rangeIP[3]) >= 100)
            {
                longIP = longIP & 0xFFFFFF00;
                longIP += 121;
                return LongToIP(longIP);
            }
            else
                return ip;
        }

        public static bool IsInTheSameSubnet(IPAddress ip, IPAddress subnetmask, IPAddress ip2)
        {
            return ((IPToLong(ip) & IPToLong(subnetmask)) == (IPToLong(ip2) & IPToLong(subnetmask)));
        }
    }
}
