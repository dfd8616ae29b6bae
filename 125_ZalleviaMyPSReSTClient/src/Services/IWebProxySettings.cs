namespace Zallevia.MyPS.ReSTClient.Services
{
    using System.Security;

    /// <summary>
    /// Proxy settings of a service: behavior 0 autodetection, 1 none, 2 system proxy, 3 proxy with credentials.
    /// </summary>
    public interface IWebProxySettings
    {
        uint Behavior { get; set; }

        string Domain { get; set; }

        int Port { get; set; }

        string User { get; set; }

        SecureString Password { get; set; }
    }
}
