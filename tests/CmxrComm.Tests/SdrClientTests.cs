using System;
using System.Linq;
using ControlInterface;
using ControlInterface.Internal;
using Xunit;

namespace CmxrComm.Tests
{
    /// <summary>259: connecting over the KLink socket and the controller's service list.</summary>
    public class SdrClientTests : IDisposable
    {
        private readonly ControllerFixture controller = new ControllerFixture();

        public void Dispose()
        {
            controller.Dispose();
        }

        [Fact]
        public void Connect_ListsTheControllersServicesAndTheServiceInstances()
        {
            IConnection connection = controller.Connect();
            try
            {
                Assert.Equal(1, ((Connection)connection).Station);
                int[] services = ((Connection)connection).GetAvailableServices();
                Assert.Equal(controller.StandIn.Services.ServiceNumbers.Length, services.Length);
                Assert.Contains(83, services);
                Assert.Contains(4240, services);

                IService[] instances = ControlInterface.ControlInterface.GetDefault().GetAllServiceInstances(connection);
                SystemService system = instances.OfType<SystemService>().Single();
                Assert.True(system.CheckAvailability("GetSystemTime"));
            }
            finally
            {
                connection.Disconnect();
            }
        }

        [Fact]
        public void Connect_ToAnAddressWhereNothingListens_ReportsTheRefusal()
        {
            // The stand-in's port stays closed on an address of 127.0.0.0/8 that no fixture takes (they take 127.77.x.x)
            var e = Assert.Throws<System.Net.Sockets.SocketException>(() => ControlInterface.ControlInterface.GetDefault().Connect("127.78.0.1", 5));
            Assert.Equal(System.Net.Sockets.SocketError.ConnectionRefused, e.SocketErrorCode);
        }

        [Fact]
        public void ClosingAConnectionFromTwoThreadsAtOnceThrowsOnNeither()
        {
            // Disconnect closes the connection while its receive thread, woken by the shutdown, closes it once more
            Type type = typeof(KLinkSocket).GetNestedType("SocketConnection", System.Reflection.BindingFlags.NonPublic);
            var listener = new System.Net.Sockets.TcpListener(System.Net.IPAddress.Loopback, 0);
            listener.Start();
            int failures = 0;
            string first = null;
            for (int i = 0; i < 100; i++)
            {
                var socket = new System.Net.Sockets.Socket(System.Net.Sockets.AddressFamily.InterNetwork, System.Net.Sockets.SocketType.Stream, System.Net.Sockets.ProtocolType.Tcp);
                socket.Connect((System.Net.IPEndPoint)listener.LocalEndpoint);
                using (var peer = listener.AcceptSocket())
                {
                    object connection = Activator.CreateInstance(type, System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance, null, new object[] { socket, new ToolsCommSvcDotNet.TConnectInfo { mTimeout = 1000 } }, null);
                    var close = type.GetMethod("Close");
                    var start = new System.Threading.Barrier(2);
                    System.Threading.ThreadStart closing = () =>
                    {
                        start.SignalAndWait();
                        try { close.Invoke(connection, null); }
                        catch (System.Reflection.TargetInvocationException e) { first = first ?? e.InnerException.ToString(); System.Threading.Interlocked.Increment(ref failures); }
                    };
                    var other = new System.Threading.Thread(closing);
                    other.Start();
                    closing();
                    other.Join();
                }
            }
            listener.Stop();
            Assert.True(failures == 0, failures + " of 100 failed: " + first);
        }

        [Fact]
        public void AllocatingACallWhenAll64SlotsAreTakenReturnsNoCall()
        {
            // 64 calls fill the slots 1..63 and then 0, so the next search starts at slot 0
            Type type = typeof(KLinkSocket).GetNestedType("SocketConnection", System.Reflection.BindingFlags.NonPublic);
            var listener = new System.Net.Sockets.TcpListener(System.Net.IPAddress.Loopback, 0);
            listener.Start();
            var socket = new System.Net.Sockets.Socket(System.Net.Sockets.AddressFamily.InterNetwork, System.Net.Sockets.SocketType.Stream, System.Net.Sockets.ProtocolType.Tcp);
            socket.Connect((System.Net.IPEndPoint)listener.LocalEndpoint);
            using (var peer = listener.AcceptSocket())
            {
                object connection = Activator.CreateInstance(type, System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance, null, new object[] { socket, new ToolsCommSvcDotNet.TConnectInfo { mTimeout = 1000 } }, null);
                var alloc = type.GetMethod("AllocCall");
                try
                {
                    for (int i = 0; i < 64; i++)
                        Assert.NotNull(alloc.Invoke(connection, new object[] { 1, 0, null, 0 }));
                    var full = System.Threading.Tasks.Task.Run(() => alloc.Invoke(connection, new object[] { 1, 0, null, 0 }));
                    Assert.True(full.Wait(10000), "AllocCall did not return");
                    Assert.Null(full.Result);
                }
                finally
                {
                    type.GetMethod("Close").Invoke(connection, null);
                }
            }
            listener.Stop();
        }
    }
}
