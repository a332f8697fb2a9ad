using System.Web;

namespace EVVEVAN.Web.UI.Helpers
{
    public static class HttpRequestExtensions
    {
        public static string GetClientIp(this HttpRequest request)
        {
            // The X-Client-IP header takes precedence over the connection address whenever it is
            // present.
            string clientIp = request.Headers["X-Client-IP"] ?? request.UserHostAddress;
            // The IPv6 loopback is mapped to its IPv4 form.
            if (clientIp == "::1")
                clientIp = "127.0.0.1";
            return clientIp;
        }
    }
}
