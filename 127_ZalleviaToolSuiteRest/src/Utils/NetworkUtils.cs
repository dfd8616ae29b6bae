/*
 * Network helpers for the REST host. They check whether a string parses as an IPv4 or IPv6
 * address, check whether an IPv4 address belongs to this machine, and replace the host in a URL. A
 * Web API logger writes unhandled exceptions to log4net.
 */
using System.Net;
using log4net;
using Zallevia.Common.ExtensionMethods;
using System.Net.Sockets;

namespace Zallevia.ToolSuite.Rest.Utils
{
    public static class NetworkUtils
    {

        /// <summary>
        /// A failed TryParse, including on null, returns false; the switch then rejects any address
        /// family other than IPv4 and IPv6.
        /// </summary>
        public static bool DetermineValidIp(string Ip)
        {
            IPAddress address;
            if (!IPAddress.TryParse(Ip, out address))
            {
                return false;
            }

            switch (address.AddressFamily)
            {
                case AddressFamily.InterNetwork:
                // we have IPv4
                case AddressFamily.InterNetworkV6:
                    // we have IPv6
                    return true;
                default:
                    // umm... yeah... I'm going to say this isn't an IP address.
                    return false;
            }
        }

        public static bool CheckIPAddress(string passedIp)
        {
            // Compares only this machine's IPv4 addresses, so an IPv6 input always gives false. A
            // malformed string makes IPAddress.Parse throw once the first local IPv4 address is
            // compared.
            foreach(var address in Dns.GetHostEntry(Dns.GetHostName()).AddressList)
            {
                if (address.AddressFamily == AddressFamily.InterNetwork && Equals(address, IPAddress.Parse(passedIp)))
                {
                    return  true;
                }
            }

            return false;
        }

        public static string ReplaceHost(string original, string newHostName)
        {
            return new System.UriBuilder(original) { Host = newHostName }.Uri.ToString();
        }


    }
    public class UnhandledExceptionLogger : System.Web.Http.ExceptionHandling.ExceptionLogger
    {
        private ILog _log;

        public UnhandledExceptionLogger(ILog log)
        {
            _log = log;
        }
        /// <summary>
        /// Web API calls this for unhandled exceptions, and each one is logged at Error level with
        /// the exception attached.
        /// </summary>
        public override void Log(System.Web.Http.ExceptionHandling.ExceptionLoggerContext context)
        {
            _log.Error("Unhandled exception", context.Exception);
        }
    }
}
