/*
 * Holds one service connection together with a fixed expiry time and a task runner. The expiry is
 * set at construction, so a session expires a set time after creation regardless of use. Dispose
 * releases only the ServiceManager; the runner survives, and ConnectionManager reuses it for the
 * replacement session.
 */
using System;
using Arp.System.Rsc;
using Zallevia.ToolSuite.SDK.Threading;

namespace Zallevia.PLCnext.Rsc
{
    public class Session : ISession
    {
        private DateTime ExpirationDate { get; }

        public Session(int expirationSecond, SynchronizedTaskRunner serviceRunner = null)
        {
            ExpirationDate = DateTime.UtcNow.AddSeconds(expirationSecond);
            ServiceManager = new ServiceManager();
            // A passed runner is reused, so all sessions created by reconnects from one original
            // share its runner.
            ServiceRunner = serviceRunner ?? new SynchronizedTaskRunner();
        }

        /// <summary>
        /// With 300 seconds, a session created at 12:00:00 UTC reports expired from just after
        /// 12:05:00.
        /// </summary>
        public bool IsExpired => DateTime.UtcNow > ExpirationDate;
        public bool IsConnected => ServiceManager.IsConnected;
        public ServiceManager ServiceManager { get; }
        public SynchronizedTaskRunner ServiceRunner { get; }
        public void Dispose()
        {
            ServiceManager.Dispose();
        }
    }

    public interface ISession : IDisposable
    {
        bool IsExpired { get; }
        bool IsConnected { get; }
        ServiceManager ServiceManager { get; }
        SynchronizedTaskRunner ServiceRunner { get; }
    }
}
