using System.Net;
using System.Net.Sockets;

/// <summary>
/// Picks the address and family to open a socket with: an IP literal as it is, a host name
/// through DNS, IPv4 first and IPv6 when the host has only IPv6 addresses. On failure ip is ""
/// and the caller keeps its own address.
/// </summary>
public static class IPv6SupportMidleware
{
    public static void GetIPType(string host, string port, out string ip, out AddressFamily family)
    {
        ip = "";
        family = AddressFamily.InterNetwork;
        IPAddress address;
        if (!IPAddress.TryParse(host, out address))
        {
            try
            {
                IPAddress[] addresses = Dns.GetHostAddresses(host);
                address = System.Array.Find(addresses, a => a.AddressFamily == AddressFamily.InterNetwork)
                    ?? System.Array.Find(addresses, a => a.AddressFamily == AddressFamily.InterNetworkV6);
            }
            catch (SocketException)
            {
            }
        }
        if (address != null)
        {
            ip = address.ToString();
            family = address.AddressFamily;
        }
    }
}
