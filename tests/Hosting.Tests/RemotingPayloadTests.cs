using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading.Tasks;
using Arp.Base.Rsc.Commons.Services;
using CommonRemotingControllerStandIn;
using Syritia.CommonRemoting;
using Syritia.CommonRemoting.Internal;
using Xunit;

namespace Hosting.Tests
{
    /// <summary>
    /// CommonRemoting payloads as a caller writes and reads them through the adapter factory.
    /// </summary>
    public class RemotingPayloadTests
    {
        [Fact]
        public void WrittenPayload_ReadsBackInOrder()
        {
            var factory = new RemotingAdapterFactory();
            var stream = new MemoryStream();
            using (var writer = factory.CreateRemotingWriter(stream))
            {
                writer.WriteInt32(-42);
                writer.WriteUtf8String("Level");
                writer.WriteUtf8String("Förderband 3");
                writer.WriteDouble(1.5);
                writer.WriteUInt16(65535);
            }

            using (var reader = factory.CreateRemotingReader(stream.ToArray()))
            {
                Assert.Equal(-42, reader.ReadInt32());
                Assert.Equal("Level", reader.ReadUtf8String());
                Assert.Equal("Förderband 3", reader.ReadUtf8String());
                Assert.Equal(1.5, reader.ReadDouble());
                Assert.Equal(65535, reader.ReadUInt16());
            }
        }
    
        [Fact]
        public void Connect_WithoutServer_FailsAndStaysDisconnected()
        {
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            var port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();

            using (var provider = new CommonRemotingProvider())
            {
                Assert.False(provider.Connect(new TcpCommunicationSettings(IPAddress.Loopback.ToString(), port), false));
                Assert.False(provider.IsConnected);
                Assert.ThrowsAny<CommonRemotingException>(() => provider.Connect(new TcpCommunicationSettings(IPAddress.Loopback.ToString(), port)));
            }
        }

        /// <summary>
        /// A controller that drops the connection in the middle of a reply: in the error reply to
        /// the version probe, or in the reply to a call. The client fails instead of hanging.
        /// </summary>
        [Theory]
        [InlineData(true)]
        [InlineData(false)]
        public void ConnectionDroppedInMidReply_FailsInsteadOfHanging(bool inErrorReply)
        {
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            var port = ((IPEndPoint)listener.LocalEndpoint).Port;
            Task.Run(() => ServeUntilDrop(listener, inErrorReply));
            var call = Task.Run(() =>
            {
                using (var provider = new CommonRemotingProvider())
                {
                    provider.Connect(new TcpCommunicationSettings(IPAddress.Loopback.ToString(), port));
                    provider.GetService<IVariableService>().ReadVariable("Level");
                }
            });

            Assert.True(((IAsyncResult)call).AsyncWaitHandle.WaitOne(TimeSpan.FromSeconds(60)), "the client hangs");
            Assert.IsAssignableFrom<CommonRemotingException>(call.Exception.GetBaseException());
        }

        /// <summary>
        /// A controller that drops the connection in the middle of the reply to a call of a
        /// Remoting1 service: the call fails with a timeout instead of hanging.
        /// </summary>
        [Fact]
        public void ConnectionDroppedInMidReply_ToRemoting1Call_TimesOut()
        {
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            var port = ((IPEndPoint)listener.LocalEndpoint).Port;
            Task.Run(() => ServeUntilDrop(listener, false));
            var call = Task.Run(() =>
            {
                using (var provider = new CommonRemotingProvider())
                {
                    provider.Connect(new TcpCommunicationSettings(IPAddress.Loopback.ToString(), port));
                    provider.GetService<ILevelService>().ReadLevel();
                }
            });

            Assert.True(((IAsyncResult)call).AsyncWaitHandle.WaitOne(TimeSpan.FromSeconds(40)), "the client hangs");
            var error = Assert.IsAssignableFrom<CommonRemotingException>(call.Exception.GetBaseException());
            Assert.Contains("Timeout", error.Message);
        }

        /// <summary>
        /// A service of the controller spoken with remoting protocol version 1.
        /// </summary>
        [RscService("Arp")]
        [Remoting1Service]
        public interface ILevelService
        {
            int ReadLevel();
        }

        /// <summary>
        /// Answers plain requests (header, then data length bytes) with their confirmation, until
        /// the probe (with inErrorReply) or a call comes, then sends part of a reply and closes
        /// its sending side.
        /// </summary>
        private static void ServeUntilDrop(TcpListener listener, bool inErrorReply)
        {
            using (var client = listener.AcceptTcpClient())
            {
                listener.Stop();
                var stream = client.GetStream();
                var reader = new BinaryReader(stream);
                while (true)
                {
                    var request = reader.ReadBytes(16);
                    reader.ReadBytes(BitConverter.ToInt16(request, 4) + BitConverter.ToInt16(request, 6));
                    var command = BitConverter.ToUInt16(request, 2);
                    var reply = new byte[16];
                    reply[0] = command == 7 ? (byte)4 : request[0];
                    BitConverter.GetBytes((ushort)(command + 1)).CopyTo(reply, 2);
                    BitConverter.GetBytes((short)1).CopyTo(reply, 8);
                    BitConverter.GetBytes((short)1).CopyTo(reply, 12);
                    var drop = command == 2 || (command == 0 && inErrorReply);
                    if (drop && inErrorReply)
                    {
                        // An error reply announcing 10 data bytes, of which only the code follows.
                        BitConverter.GetBytes((ushort)4).CopyTo(reply, 2);
                        BitConverter.GetBytes((short)10).CopyTo(reply, 6);
                        stream.Write(reply, 0, 16);
                        stream.Write(new byte[4], 0, 4);
                    }
                    else if (drop)
                    {
                        stream.Write(reply, 0, 1);
                    }
                    else
                    {
                        stream.Write(reply, 0, 16);
                    }
                    if (drop)
                    {
                        client.Client.Shutdown(SocketShutdown.Send);
                        // Reads on until the client closes, so the close is not a reset.
                        while (stream.Read(new byte[256], 0, 256) > 0)
                        {
                        }
                        return;
                    }
                }
            }
        }
    }
}
