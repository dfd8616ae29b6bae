using System;
using System.Collections.Generic;
using System.Net;
using Arp.System.Rsc;
using CommonRemotingControllerStandIn;
using Zallevia.PLCnext.Rsc;

namespace PlcNext.Tests
{
    /// <summary>
    /// A PLCnext controller stand-in on loopback speaking TLS with a certificate it made itself, and a
    /// connection to it that starts behind the certificate check: this build trusts no root
    /// certificate (the certificate resources are empty placeholders), so the session is opened
    /// the way ConnectionManager opens it but with the validation of SecurityInfo turned off.
    /// </summary>
    internal sealed class ControllerConnection : IDisposable
    {
        public const string User = "admin";
        public const string Password = "plcnext";

        public ControllerConnection()
        {
            Controller = new Controller(0, new TlsEndpoint("plcnext-standin"));
            Controller.AddUser(User, Password);
            Controller.Start();
            Session = new Session(300);
            Session.ServiceManager.Connect(ConnectionInfo.Create("tls://127.0.0.1:" + Controller.Port, 10000),
                new SecurityInfo(new NetworkCredential(User, Password), "", validateCertificate: false));
            Connection = new Connection(Session, new ConnectionManager());
        }

        public Controller Controller { get; }

        public Session Session { get; }

        public Connection Connection { get; }

        public void Dispose()
        {
            Session.Dispose();
            Controller.Dispose();
        }
    }

    /// <summary>Collects reported progress values on the reporting thread.</summary>
    internal sealed class ProgressLog : IProgress<int>
    {
        public List<int> Values { get; } = new List<int>();

        public void Report(int value)
        {
            lock (Values)
            {
                Values.Add(value);
            }
        }
    }
}
