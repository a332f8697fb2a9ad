using System.Net;
using System.Web;

namespace EVVEVAN.Web.UI.Helpers
{
    public static class HttpRequestExtensions
    {
        public static string GetClientIp(this HttpRequest request)
        {
            // The X-Client-IP header takes precedence over the connection address only when the
            // connection comes from a proxy on this machine (a loopback address).
            string clientIp = request.UserHostAddress;
            IPAddress peer;
            if (IPAddress.TryParse(clientIp, out peer) && IPAddress.IsLoopback(peer))
                clientIp = request.Headers["X-Client-IP"] ?? clientIp;
            // The IPv6 loopback is mapped to its IPv4 form.
            if (clientIp == "::1")
                clientIp = "127.0.0.1";
            return clientIp;
        }
    }
}
