using System;
using System.Net;
using System.Net.Sockets;
using System.Threading;

namespace Protocols
{
    /// <summary>
    /// A TCP/IP line. As a client it connects to ServerIpAddress; as a server it listens on all of
    /// the machine's addresses and serves one peer at a time. Both use ListeningPort.
    /// </summary>
    public class TCPIPCommChannel : CommChannel
    {
        public enum TcpIpCommChannelTypes { Client, Server }

        public enum ConnectionStatus { Inactive, Listening, Active }

        public delegate void ConnectionStatusChangedEventHandler(object sender, ConnectionStatus s);

        public event ConnectionStatusChangedEventHandler ConnectionStatusChangedEvent;

        private TcpListener listener;
        private TcpClient client;

        public int ListeningPort { get; set; } = 20000;
        public string ServerIpAddress { get; set; }
        public TcpIpCommChannelTypes Type { get; set; }

        /// <summary>
        /// True from a successful Connect until Disconnect, whether or not a peer is connected.
        /// </summary>
        public bool IsActive { get; private set; }

        /// <summary>
        /// The machine's first IPv4 address, shown to the user in server mode.
        /// </summary>
        public string LocalIpAddress
        {
            get
            {
                foreach (IPAddress address in Dns.GetHostAddresses(Dns.GetHostName()))
                {
                    if (address.AddressFamily == AddressFamily.InterNetwork)
                        return address.ToString();
                }
                return IPAddress.Loopback.ToString();
            }
        }

        /// <summary>
        /// Starts listening, or connects to the server; false when that fails.
        /// </summary>
        public bool Connect()
        {
            TcpListener server = null;
            try
            {
                if (Type == TcpIpCommChannelTypes.Server)
                {
                    server = new TcpListener(IPAddress.Any, ListeningPort);
                    server.Start();
                }
                else
                {
                    client = new TcpClient();
                    client.Connect(IPAddress.Parse(ServerIpAddress), ListeningPort);
                }
            }
            catch (Exception)
            {
                client?.Close();
                return false;
            }
            listener = server;
            IsActive = true;
            Thread thread = new Thread(() => Run(server));
            thread.IsBackground = true;
            thread.Start();
            return true;
        }

        /// <summary>
        /// Stops listening and drops the peer.
        /// </summary>
        public bool Disconnect()
        {
            IsActive = false;
            listener?.Stop();
            client?.Close();
            return true;
        }

        public override void Send(byte[] data)
        {
            TcpClient peer = client;
            try
            {
                if (peer != null)
                    peer.GetStream().Write(data, 0, data.Length);
            }
            catch (Exception)
            {
                // The peer is gone; the bytes are dropped.
            }
        }

        /// <summary>
        /// The reading thread: in server mode it takes peers one after another until Disconnect.
        /// </summary>
        private void Run(TcpListener server)
        {
            try
            {
                do
                {
                    if (server != null)
                    {
                        RaiseStatus(ConnectionStatus.Listening);
                        client = server.AcceptTcpClient();
                    }
                    RaiseStatus(ConnectionStatus.Active);
                    Read(client);
                } while (server != null && IsActive);
            }
            catch (Exception)
            {
                // Disconnect stopped the listener.
            }
            RaiseStatus(ConnectionStatus.Inactive);
        }

        private void Read(TcpClient peer)
        {
            byte[] buffer = new byte[1024];
            try
            {
                NetworkStream stream = peer.GetStream();
                int count;
                while ((count = stream.Read(buffer, 0, buffer.Length)) > 0)
                    OnDataReceived(buffer, count);
            }
            catch (Exception)
            {
                // The peer reset the connection, or Disconnect closed it.
            }
            peer.Close();
        }

        private void RaiseStatus(ConnectionStatus status)
        {
            ConnectionStatusChangedEvent?.Invoke(this, status);
        }
    }
}
