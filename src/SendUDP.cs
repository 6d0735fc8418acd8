/*
 * Builds and broadcasts UDP command packets. Every packet starts with a 23-byte header: the ASCII
 * bytes "MO_I", a two-byte operation code, nine zero bytes, a four-byte payload length in machine
 * order and four zero bytes, followed by the payload. SendSetIPUDPMessage builds an address-change
 * payload and sends it with operation code 2.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Net.Sockets;
using System.Net;
namespace Singal_Form_Search_Tool
{
    public static class SendUDP
    {
        /// <summary>
        /// Turns on broadcast for the socket and sends to the address from application settings on
        /// port 10000. Any exception is caught and reported only as false.
        /// </summary>
        public static bool SendUDPMessageNoPort(Socket udpSocket, byte[] message)
        {
            try
                {
                    //允许广播
                    udpSocket.SetSocketOption(SocketOptionLevel.Socket,SocketOptionName.Broadcast,1);
                    //广播
                    udpSocket.SendTo(message, message.Length, SocketFlags.None, new IPEndPoint(IPAddress.Parse(Properties.Settings.Default.BroadcastAddress), 10000));
                    return true;
            }
            catch
            {
                return false;
            }
        }

        static public byte[] Combain2ByteArray(byte[] a, byte[] b)
        {
            byte[] c = new byte[a.Length + b.Length];
            a.CopyTo(c, 0);
            b.CopyTo(c, a.Length);
            return c;
        }
        /// <summary>
        /// Header fields add up to 4 + 2 + 1 + 8 + 4 + 4 = 23 bytes, so the payload starts at
        /// offset 23. The send result is discarded.
        /// </summary>
        public static void SendUDPMessageByMultipleWithByte(Socket udpSocket, short operateCodeShort, byte[] contentMessage)
        {
            byte[] mo_i = System.Text.Encoding.ASCII.GetBytes("MO_I");
            byte[] operateCode = BitConverter.GetBytes(operateCodeShort);
            byte[] reserved1 = new byte[1];
            byte[] reserved2 = new byte[8];
            byte[] len = BitConverter.GetBytes(contentMessage.Length);
            byte[] reserved3 = new byte[4];
            SendUDPMessageNoPort(udpSocket, Combain2ByteArray(Combain2ByteArray(Combain2ByteArray(Combain2ByteArray(Combain2ByteArray(Combain2ByteArray(mo_i, operateCode), reserved1), reserved2), len), reserved3), contentMessage));
        }

        /// <summary>
        /// With a 13-byte id the payload is 4 + 13 + 26 + 16 + 2 = 61 bytes, and the zero block
        /// spans offsets 17 to 42. The username is written from offset 17 and the password from
        /// offset 30, leaving 13 bytes for each.
        /// </summary>
        public static void SendSetIPUDPMessage(Socket udpSocket, byte[] id, string username, string password, string ip, string subnetmask, string gateway, string dns, int port)
        {
            byte[] header = new byte[4] { 0, 0, 0, 1 };
            byte[] dhcp = new byte[26];
            byte[] useBytes = System.Text.Encoding.ASCII.GetBytes(username);
            byte[] passwdBytes = System.Text.Encoding.ASCII.GetBytes(password);
            byte[] ipByte = GetIPAddressArrary(ip);
            byte[] subnetmaskByte = GetIPAddressArrary(subnetmask);
            byte[] gatewayByte = GetIPAddressArrary(gateway);
            byte[] dnsByte = GetIPAddressArrary(dns);
            // The short cast keeps the low 16 bits, and the swap followed by GetBytes writes the
            // port high byte first on any machine: 8080 becomes 0x1F, 0x90.
            short networkOrderPort = System.Net.IPAddress.HostToNetworkOrder((short)port);
            byte[] portBytes = BitConverter.GetBytes(networkOrderPort);
            byte[] finalByte = Combain2ByteArray(Combain2ByteArray(Combain2ByteArray(Combain2ByteArray(Combain2ByteArray(Combain2ByteArray(Combain2ByteArray(header, id), dhcp), ipByte), subnetmaskByte), gatewayByte), dnsByte), portBytes);
            System.Array.Copy(useBytes, 0, finalByte, 17, useBytes.Length);
            System.Array.Copy(passwdBytes, 0, finalByte, 30, passwdBytes.Length);
            SendUDPMessageByMultipleWithByte(udpSocket, 2, finalByte);
        }
        /// <summary>
        /// Needs at least four dot-separated parts; each is parsed as int and cast to byte, so 300
        /// becomes 44.
        /// </summary>
        private static byte[] GetIPAddressArrary(string ip)
        {
            byte[] ipByte = new byte[4];
            string[] ipList = ip.Split(new char[] { '.' });
            for (int i = 0; i < 4; i++)
            {
                ipByte[i] = (byte)int.Parse(ipList[i]);
            }
            return ipByte;
        }
    }
}
