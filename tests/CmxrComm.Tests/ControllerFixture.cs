using System;
using System.IO;
using System.Net;
using System.Threading;
using CmxrControllerStandIn;
using ControlInterface;

namespace CmxrComm.Tests
{
    /// <summary>
    /// A controller stand-in on a loopback address of its own (the KLink port 2002 is fixed, so each stand-in takes
    /// another address of 127.0.0.0/8) with a fresh disk folder, and a connection to it.
    /// </summary>
    public sealed class ControllerFixture : IDisposable
    {
        private static int sNext;

        public ControllerFixture()
        {
            Root = Path.Combine(Path.GetTempPath(), "cmxr-standin-" + Guid.NewGuid().ToString("N"));
            for (int attempt = 0; ; attempt++)
            {
                int n = Interlocked.Increment(ref sNext) + (Environment.TickCount & 0x3FFF);
                IPAddress address = new IPAddress(new byte[] { 127, 77, (byte)(n >> 8 & 0x3F), (byte)(n & 0xFF | 1) });
                try
                {
                    StandIn = new ControllerStandIn(address, Root, 0, 1);
                    break;
                }
                catch (System.Net.Sockets.SocketException)
                {
                    if (attempt > 20)
                        throw;
                }
            }
        }

        public string Root { get; private set; }
        public ControllerStandIn StandIn { get; private set; }
        public string Address { get { return StandIn.Address.ToString(); } }

        public IConnection Connect()
        {
            return ControlInterface.ControlInterface.GetDefault().Connect(Address, 5);
        }

        public void Dispose()
        {
            StandIn.Dispose();
            try
            {
                Directory.Delete(Root, true);
            }
            catch (IOException)
            {
            }
        }
    }
}
