// Stand-in for the KComm connection library (not available): the TCP client that reaches the device.
using System;
using System.Net.Sockets;

namespace KComm.KSocket
{
    public class TcpLink : Link
    {
        private const int ConnectTimeoutMs = 3000;
        private readonly TcpClient client = new TcpClient();

        // Connects at once; throws when the device cannot be reached.
        public TcpLink(string host, int port)
        {
            try
            {
                if (!client.ConnectAsync(host, port).Wait(ConnectTimeoutMs))
                {
                    throw new TimeoutException("No answer from " + host + ":" + port);
                }
            }
            catch (AggregateException e)
            {
                client.Close();
                throw e.GetBaseException();
            }
            client.NoDelay = true;
            Attach(client.GetStream());
        }

        protected override void CloseLink()
        {
            client.Close();
        }
    }
}
