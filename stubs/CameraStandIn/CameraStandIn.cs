// Stand-in for the network cameras (a device, not rebuilt here): it answers the tool's search and
// set-IP packets on UDP port 10000 from the cameras listed in a text file, and keeps their state in memory.
// A line a camera: ID,SN,name,IP,subnet mask,gateway,DNS,port,DHCP (0/1),user name,password
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace Stubs
{
    public class CameraStandIn : IDisposable
    {
        public List<string[]> Cameras { get; private set; }
        private readonly Socket socket = new Socket(AddressFamily.InterNetwork, SocketType.Dgram, ProtocolType.Udp);

        public CameraStandIn(string file)
        {
            Cameras = File.ReadAllLines(file).Where(line => line.Trim() != "").Select(line => line.Split(',')).ToList();
            socket.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.ReuseAddress, true);
            socket.Bind(new IPEndPoint(IPAddress.Any, 10000));
        }

        public static void Main(string[] args)
        {
            new CameraStandIn(args.Length > 0 ? args[0] : "cameras.txt").Run();
        }

        public void Start()
        {
            new Thread(Run) { IsBackground = true }.Start();
        }

        public void Run()
        {
            byte[] buffer = new byte[1024];
            EndPoint sender = new IPEndPoint(IPAddress.Any, 0);
            try
            {
                while (true)
                {
                    int length = socket.ReceiveFrom(buffer, ref sender);
                    if (length < 23 || Encoding.ASCII.GetString(buffer, 0, 4) != "MO_I")
                        continue;
                    int opcode = BitConverter.ToUInt16(buffer, 4);
                    if (opcode == 1)
                    {
                        foreach (string[] camera in Cameras)
                            socket.SendTo(Packet(1, SearchReply(camera)), sender);
                    }
                    else if (opcode == 2 && length >= 23 + 61)
                    {
                        byte[] reply = SetIP(buffer.Skip(23).Take(61).ToArray());
                        if (reply != null)
                            socket.SendTo(Packet(2, reply), sender);
                    }
                }
            }
            catch (SocketException) { }
            catch (ObjectDisposedException) { }
        }

        private static byte[] Packet(short opcode, byte[] content)
        {
            byte[] packet = new byte[23 + content.Length];
            Encoding.ASCII.GetBytes("MO_I").CopyTo(packet, 0);
            BitConverter.GetBytes(opcode).CopyTo(packet, 4);
            BitConverter.GetBytes(content.Length).CopyTo(packet, 19);
            content.CopyTo(packet, 23);
            return packet;
        }

        private static byte[] SearchReply(string[] camera)
        {
            byte[] content = new byte[65];
            content[3] = 1;
            Text(camera[0], 13).CopyTo(content, 4);
            Text(camera[1], 14).CopyTo(content, 17);
            Text(camera[2], 14).CopyTo(content, 31);
            for (int i = 0; i < 4; i++)
                IPAddress.Parse(camera[3 + i]).GetAddressBytes().CopyTo(content, 45 + 4 * i);
            content[61] = (byte)(int.Parse(camera[7]) >> 8);
            content[62] = (byte)int.Parse(camera[7]);
            content[64] = (byte)(camera[8] == "1" ? 1 : 0);
            return content;
        }

        // Content: 0 0 0 1, ID, user name, password, IP, mask, gateway, DNS, port (big-endian).
        private byte[] SetIP(byte[] content)
        {
            string[] camera = Cameras.FirstOrDefault(c => Text(c[0], 13).SequenceEqual(content.Skip(4).Take(13)));
            if (camera == null)
                return null;
            if (!Text(camera[9], 13).SequenceEqual(content.Skip(17).Take(13)) || !Text(camera[10], 13).SequenceEqual(content.Skip(30).Take(13)))
                return new byte[] { 1, 0 };
            for (int i = 0; i < 4; i++)
                camera[3 + i] = new IPAddress(content.Skip(43 + 4 * i).Take(4).ToArray()).ToString();
            camera[7] = (content[59] << 8 | content[60]).ToString();
            return new byte[] { 0, 0 };
        }

        private static byte[] Text(string text, int length)
        {
            byte[] bytes = new byte[length];
            Encoding.UTF8.GetBytes(text).Take(length).ToArray().CopyTo(bytes, 0);
            return bytes;
        }

        public void Dispose()
        {
            socket.Close();
        }
    }
}
