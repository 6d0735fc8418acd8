/*
 * Static helpers that pull fields out of a received byte packet at fixed offsets: dotted IPv4
 * addresses, a two-byte port, 14-byte text, a 13-byte identifier, a flag byte and two 16-bit
 * codes. Each one throws if the array is too short for the offset it reads.
 */
using System;
using System.Text;
using System.Net;

namespace Singal_Form_Search_Tool
{
    public static class GetCameraProperty
    {
        public static IPAddress ByteToIP(byte[] contentByte, int startIndex)
        {
            byte[] ipByte = new byte[4];
            Array.Copy(contentByte, startIndex, ipByte, 0, 4);
            string ipString = null;
            for (int i = 0; i < ipByte.Length; i++)
            {
                if (i != 0)
                {
                    ipString += ".";
                }
                ipString += ipByte[i];
            }
            return IPAddress.Parse(ipString);
        }
        /// <summary>
        /// Swaps the two bytes before BitConverter reads them, so the field is taken as big-endian
        /// on a little-endian machine: bytes 0x1F, 0x90 give 0x1F90, i.e. 8080.
        /// </summary>
        public static int GetPort(byte[] contentByte, int startIndex)
        {
            byte[] portByte = new byte[2];
            portByte[0] = contentByte[startIndex + 1];
            portByte[1] = contentByte[startIndex];
            return BitConverter.ToUInt16(portByte, 0);
        }
        public static string GetStringUTF8(byte[] contentByte, int startIndex)
        {
            // Zero padding in the 14 bytes survives decoding as NUL characters.
            byte[] stringByte = new byte[14];
            Array.Copy(contentByte, startIndex, stringByte, 0, 14);
            return Encoding.GetEncoding("utf-8").GetString(stringByte);
        }
        public static bool GetDHCPStatus(byte[] contentByte)
        {
            if (contentByte[87] == 1)
            {
                return true;
            }
            else
            {
                return false;
            }
        }
        public static byte[] GetByteArrary(byte[] contentByte, int startIndex)
        {
            byte[] id = new byte[13];
            Array.Copy(contentByte, startIndex, id, 0, 13);
            return id;
        }
        /// <summary>
        /// Unlike GetPort, bytes 4 and 5 are read in machine order, which is the order SendUDP
        /// writes the operation code right after the four "MO_I" bytes.
        /// </summary>
        public static int GetOPCode(byte[] contentByte)
        {
            byte[] tmp = new byte[2];
            tmp[0] = contentByte[4];
            tmp[1] = contentByte[5];
            return BitConverter.ToUInt16(tmp, 0);
        }
        public static int GetSetIPReturn(byte[] contentByte)
        {
            byte[] tmp = new byte[2];
            tmp[0] = contentByte[23];
            tmp[1] = contentByte[24];
            return BitConverter.ToUInt16(tmp, 0);
        }
    }
}
