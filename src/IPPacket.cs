using System;
using System.Net;
using System.Net.Sockets;

namespace sniffing
{
    /// <summary>
    /// Parses one IPv4 packet, as the raw socket delivers it with its IP header first. Only the
    /// first total-length bytes of the buffer belong to the packet; the rest is left over from
    /// earlier receives.
    /// </summary>
    public class IPPacket
    {
        public IPAddress SourceAddress;
        public IPAddress DestinationAddress;
        /// <summary>
        /// Set only when the protocol field says TCP.
        /// </summary>
        public TCPPacket TCP;
        /// <summary>
        /// Set only when the protocol field says ICMP.
        /// </summary>
        public ICMPPacket ICMP;

        public IPPacket(ref byte[] buffer)
        {
            // IHL counts 32-bit words, so the header is 20 to 60 bytes long.
            int headerLength = (buffer[0] & 0x0F) * 4;
            int totalLength = Math.Min((buffer[2] << 8) | buffer[3], buffer.Length);
            SourceAddress = new IPAddress(new byte[] { buffer[12], buffer[13], buffer[14], buffer[15] });
            DestinationAddress = new IPAddress(new byte[] { buffer[16], buffer[17], buffer[18], buffer[19] });

            if (buffer[9] == (byte)ProtocolType.Tcp)
            {
                TCP = new TCPPacket(buffer, headerLength, totalLength);
            }
            else if (buffer[9] == (byte)ProtocolType.Icmp)
            {
                ICMP = new ICMPPacket(buffer, headerLength, totalLength);
            }
        }

        /// <summary>
        /// Copies the bytes from start up to end, or none when start lies beyond end.
        /// </summary>
        internal static byte[] Slice(byte[] buffer, int start, int end)
        {
            byte[] data = new byte[Math.Max(end - start, 0)];
            Array.Copy(buffer, Math.Min(start, end), data, 0, data.Length);
            return data;
        }
    }

    public class TCPPacket
    {
        /// <summary>
        /// The segment's payload, after the TCP header and its options.
        /// </summary>
        public byte[] PacketData;

        public TCPPacket(byte[] buffer, int start, int end)
        {
            // The data offset, the high nibble of byte 12, counts 32-bit words.
            int headerLength = (buffer[start + 12] >> 4) * 4;
            PacketData = IPPacket.Slice(buffer, start + headerLength, end);
        }
    }

    public class ICMPPacket
    {
        /// <summary>
        /// The message's bytes after the 8-byte ICMP header.
        /// </summary>
        public byte[] PacketData;

        public ICMPPacket(byte[] buffer, int start, int end)
        {
            PacketData = IPPacket.Slice(buffer, start + 8, end);
        }
    }
}
