using System;
using System.Net.Sockets;

namespace Valrovio.Framework.Network
{
    /// <summary>Tells whether a TCP port of a host accepts a connection.</summary>
    public static class PortTester
    {
        /// <summary>True when the port accepts the connection; a refusal or time-out is thrown (SocketException) to the caller.</summary>
        public static bool ConnectToPortSuccessful(string host, int port)
        {
            using (TcpClient client = new TcpClient())
            {
                client.Connect(host, port);
                return client.Connected;
            }
        }

        public static bool ConnectToPortSuccessful(string host, int port, int timeoutMilliseconds)
        {
            using (TcpClient client = new TcpClient())
            {
                try
                {
                    IAsyncResult result = client.BeginConnect(host, port, null, null);
                    if (!result.AsyncWaitHandle.WaitOne(timeoutMilliseconds))
                        return false;
                    client.EndConnect(result);
                    return client.Connected;
                }
                catch (Exception)
                {
                    return false;
                }
            }
        }
    }
}
