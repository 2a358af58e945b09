using System;
using System.Net;
using System.Net.Sockets;

namespace Valrovio.Framework.Network
{
    /// <summary>Name resolution helpers.</summary>
    public static class DnsHelper
    {
        /// <summary>The host's first IPv4 address (else its first address) as text; throws when the name does not resolve.</summary>
        public static string GetIPAddressAsString(string host)
        {
            IPAddress[] addresses = Dns.GetHostAddresses(host);
            if (addresses.Length == 0)
                throw new SocketException((int)SocketError.HostNotFound);
            foreach (IPAddress address in addresses)
                if (address.AddressFamily == AddressFamily.InterNetwork)
                    return address.ToString();
            return addresses[0].ToString();
        }
    }
}
