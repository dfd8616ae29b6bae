using System.IO;
using System.Net;
using System.Net.Sockets;
using Syritia.CommonRemoting;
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
    }
}
