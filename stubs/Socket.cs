// Stand-in for Windows' receive-all raw socket (a raw IP socket with SIO_RCVALL), which Linux
// does not have. Form1's Socket resolves to this class. It captures for real through a Linux
// packet socket, which sees every IPv4 packet in both directions, IP header first, and keeps
// those whose source or destination is the bound address, as Windows delivers that interface's
// traffic. It needs root (CAP_NET_RAW), as the original needs an administrator. Only the members
// that Form1.RunReceiver calls are here.
using System;
using System.Net;
using System.Net.Sockets;
using System.Runtime.InteropServices;
using System.Threading;

namespace sniffing
{
    public class Socket
    {
        private const int AF_PACKET = 17;
        private const int SOCK_DGRAM = 2;
        private const int ETH_P_IP_NETWORK_ORDER = 0x0008;
        private const ulong FIONREAD = 0x541B;
        private const short POLLIN = 1;
        private const byte PACKET_OUTGOING = 4;
        private const ushort ARPHRD_LOOPBACK = 772;

        [StructLayout(LayoutKind.Sequential)]
        private struct PollFd
        {
            public int fd;
            public short events;
            public short revents;
        }

        [DllImport("libc", SetLastError = true)]
        private static extern int socket(int domain, int type, int protocol);
        [DllImport("libc", SetLastError = true)]
        private static extern IntPtr recvfrom(int fd, byte[] buffer, IntPtr length, int flags, byte[] address, ref int addressLength);
        [DllImport("libc", SetLastError = true)]
        private static extern int ioctl(int fd, ulong request, out int value);
        [DllImport("libc", SetLastError = true)]
        private static extern int poll(PollFd[] fds, ulong count, int timeout);
        [DllImport("libc", SetLastError = true)]
        private static extern int close(int fd);

        private int fd;
        private byte[] boundAddress;
        private volatile bool closed;

        public Socket(AddressFamily addressFamily, SocketType socketType, ProtocolType protocolType)
        {
            fd = socket(AF_PACKET, SOCK_DGRAM, ETH_P_IP_NETWORK_ORDER);
            if (fd < 0)
            {
                int errno = Marshal.GetLastWin32Error();
                // EPERM and EACCES: not root.
                throw new SocketException((int)(errno == 1 || errno == 13 ? SocketError.AccessDenied : SocketError.SocketError));
            }
        }

        public void Bind(EndPoint localEP)
        {
            boundAddress = ((IPEndPoint)localEP).Address.GetAddressBytes();
        }

        /// <summary>
        /// The header-include option is how this socket already delivers packets.
        /// </summary>
        public void SetSocketOption(SocketOptionLevel optionLevel, SocketOptionName optionName, int optionValue)
        {
        }

        /// <summary>
        /// SIO_RCVALL is how this socket already behaves.
        /// </summary>
        public int IOControl(IOControlCode ioControlCode, byte[] optionInValue, byte[] optionOutValue)
        {
            return 0;
        }

        /// <summary>
        /// The bytes waiting to be received.
        /// </summary>
        public int Available
        {
            get
            {
                int value;
                return ioctl(fd, FIONREAD, out value) == 0 ? value : 0;
            }
        }

        /// <summary>
        /// Receives the next packet of the bound address on a worker thread, then calls back. A
        /// receive that the closing of the socket ends calls back nobody.
        /// </summary>
        public IAsyncResult BeginReceive(byte[] buffer, int offset, int size, SocketFlags socketFlags, AsyncCallback callback, object state)
        {
            Receive receive = new Receive(state);
            // A thread of its own, as a wait for traffic must not hold a thread-pool thread.
            new Thread(delegate()
            {
                receive.Length = Next(buffer, offset, size);
                receive.Done.Set();
                if (!closed && callback != null)
                    callback(receive);
            }) { IsBackground = true }.Start();
            return receive;
        }

        /// <summary>
        /// Waits for the receive to end and gives its length.
        /// </summary>
        public int EndReceive(IAsyncResult asyncResult)
        {
            Receive receive = (Receive)asyncResult;
            receive.Done.WaitOne();
            return receive.Length;
        }

        /// <summary>
        /// Nothing is connected, so there is nothing to shut down, and Windows says nothing either.
        /// </summary>
        public void Shutdown(SocketShutdown how)
        {
        }

        public void Close()
        {
            closed = true;
            close(fd);
        }

        private int Next(byte[] buffer, int offset, int size)
        {
            byte[] packet = new byte[65536];
            byte[] address = new byte[20];
            PollFd[] fds = new PollFd[] { new PollFd { fd = fd, events = POLLIN } };
            while (!closed)
            {
                // Polling in short steps lets Close end the wait.
                if (poll(fds, 1, 100) <= 0)
                    continue;
                int addressLength = address.Length;
                int length = (int)recvfrom(fd, packet, (IntPtr)packet.Length, 0, address, ref addressLength);
                // The loopback interface shows each packet twice, going out and coming in;
                // Windows shows it once.
                bool loopbackCopy = address[10] == PACKET_OUTGOING && BitConverter.ToUInt16(address, 8) == ARPHRD_LOOPBACK;
                if (length < 20 || loopbackCopy || !(Holds(packet, 12) || Holds(packet, 16)))
                    continue;
                length = Math.Min(length, size);
                Array.Copy(packet, 0, buffer, offset, length);
                return length;
            }
            return 0;
        }

        private bool Holds(byte[] packet, int index)
        {
            for (int i = 0; i < 4; i++)
            {
                if (packet[index + i] != boundAddress[i])
                    return false;
            }
            return true;
        }

        private class Receive : IAsyncResult
        {
            public readonly ManualResetEvent Done = new ManualResetEvent(false);
            public int Length;
            private readonly object state;

            public Receive(object state)
            {
                this.state = state;
            }

            public object AsyncState { get { return state; } }
            public WaitHandle AsyncWaitHandle { get { return Done; } }
            public bool CompletedSynchronously { get { return false; } }
            public bool IsCompleted { get { return Done.WaitOne(0); } }
        }
    }
}
