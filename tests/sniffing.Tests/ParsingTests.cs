/*
 * Builds IPv4 packets by hand and checks how IPPacket splits them into addresses and a TCP or ICMP
 * part. It then checks how MethodsClass reads ffmpeg's duration and progress lines. Each packet
 * sits in a full 64 KiB buffer padded with filler, so a parser that read past the stated total
 * length would pick up stray bytes and fail the payload comparisons.
 */
using System;
using System.Net;
using System.Text;
using ffmpegMethods;
using sniffing;
using Xunit;

namespace sniffing.Tests
{
    public class IPPacketTests
    {
        /// <summary>
        /// An IPv4 header of ihl words, protocol and total length, written into a reused 64 KiB
        /// buffer that still holds bytes from an earlier packet.
        /// </summary>
        static byte[] Packet(int ihl, byte protocol, byte[] body)
        {
            byte[] buffer = new byte[65536];
            // Every byte past the packet is the filler 'X'; any of it in a payload means the total
            // length was ignored.
            for (int i = 0; i < buffer.Length; i++)
                buffer[i] = (byte)'X';
            int total = ihl * 4 + body.Length;
            // Version 4 goes in the high nibble and the header length, in 32-bit words, in the low
            // one: ihl 6 gives 0x46 and a 24-byte header.
            buffer[0] = (byte)(0x40 | ihl);
            // Total length is big-endian: a 24-byte header plus a 60-byte body gives 84, stored as
            // bytes 0 and 84.
            buffer[2] = (byte)(total >> 8);
            buffer[3] = (byte)total;
            buffer[9] = protocol;
            new byte[] { 10, 0, 0, 1, 127, 0, 0, 1 }.CopyTo(buffer, 12);
            body.CopyTo(buffer, ihl * 4);
            return buffer;
        }

        [Fact]
        public void TcpPayloadStartsAfterTheOptionsAndEndsAtTheTotalLength()
        {
            byte[] request = Encoding.ASCII.GetBytes("GET /a.flv HTTP/1.1\r\nHost: x\r\n\r\n");
            byte[] tcp = new byte[32 + request.Length];
            tcp[12] = 8 << 4; // a 32-byte TCP header: 12 bytes of options
            request.CopyTo(tcp, 32);
            byte[] buffer = Packet(6, 6, tcp); // an IP header with 4 bytes of options

            IPPacket packet = new IPPacket(ref buffer);

            Assert.Equal(IPAddress.Parse("10.0.0.1"), packet.SourceAddress);
            Assert.Equal(IPAddress.Parse("127.0.0.1"), packet.DestinationAddress);
            Assert.Null(packet.ICMP);
            // The payload must skip 24 IP and 32 TCP header bytes and stop at the total length,
            // before the filler.
            Assert.Equal(request, packet.TCP.PacketData);
        }

        [Fact]
        public void IcmpDataFollowsItsEightByteHeader()
        {
            // Type 8, code 0, the checksum, the identifier and the sequence fill the 8-byte
            // header; "ping" is the data.
            byte[] icmp = new byte[] { 8, 0, 0, 0, 0, 1, 0, 1, (byte)'p', (byte)'i', (byte)'n', (byte)'g' };
            byte[] buffer = Packet(5, 1, icmp);

            IPPacket packet = new IPPacket(ref buffer);

            Assert.Null(packet.TCP);
            Assert.Equal("ping", Encoding.ASCII.GetString(packet.ICMP.PacketData));
        }

        [Fact]
        public void OtherProtocolsHaveNeitherPart()
        {
            // Protocol 17 is UDP, which gives neither part.
            byte[] buffer = Packet(5, 17, new byte[8]);

            IPPacket packet = new IPPacket(ref buffer);

            Assert.Null(packet.TCP);
            Assert.Null(packet.ICMP);
        }
    }

    public class MethodsClassTests
    {
        readonly MethodsClass methods = new MethodsClass();

        [Fact]
        public void DurationLineGivesItsClockTextAndSeconds()
        {
            string duration = methods.ExtractDuration("  Duration: 00:01:02.50, start: 0.000000, bitrate: 415 kb/s");

            Assert.Equal("00:01:02.50", duration);
            // One minute plus 2.5 seconds gives 62.5.
            Assert.Equal(62.5, methods.TotalStringToSeconds(duration));
        }

        [Fact]
        public void ProgressLineGivesTimeInSecondsAndSize()
        {
            // As Debian's ffmpeg prints it, and as older builds did, with seconds.
            string line = "frame=  126 fps=0.0 q=-0.0 size=     256kB time=00:01:05.04 bitrate= 416.1kbits/s speed=50.1x";
            string old = "size=     128kB time=5.04 bitrate= 208.1kbits/s";

            // 00:01:05.04 is 60 + 5.04 = 65.04, compared to six decimal places; the older form
            // already gives seconds.
            Assert.Equal(65.04, Convert.ToDouble(methods.ExtractTime(line)), 6);
            Assert.Equal("256kB", methods.ExtractSize(line));
            Assert.Equal(5.04, Convert.ToDouble(methods.ExtractTime(old)), 6);
        }

        [Fact]
        public void UnknownTimeIsZero()
        {
            // A time of N/A reads as 0.
            Assert.Equal(0, Convert.ToDouble(methods.ExtractTime("size=N/A time=N/A bitrate=N/A speed=N/A")));
        }
    }
}
