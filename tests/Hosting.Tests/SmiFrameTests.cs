using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading.Tasks;
using SmiMasterStandIn;
using Xunit;
using Zallevia.Smi.Data;
using Zallevia.Smi.Frame;
using Zallevia.Smi.Net;

namespace Hosting.Tests
{
    /// <summary>
    /// The SMI frames the IO-Link master client exchanges: size-prefixed, big-endian, service id
    /// after the device address, responses matched to their request.
    /// </summary>
    public class SmiFrameTests
    {
        private static SmiFrame ReadPortConfig(byte port)
        {
            return new SmiFrame
            {
                DeviceAddress = new DeviceAddress { Level0 = 1, Port = port },
                Payload = new SmiReadReqPayload { Address = VarAddress.PortConfig(port) }
            };
        }

        [Fact]
        public void ReadRequest_IsFramedWithSizeAndServiceId_AndReadsBack()
        {
            var data = SmiFrameHandler.Default.ToFrameData(ReadPortConfig(3));

            Assert.Equal(data.Length, data.GetUInt16(0));
            Assert.Equal(ServiceId.ReadReq, data.GetServiceId());
            var frame = SmiFrameHandler.Default.ToFrame(data);
            Assert.Equal(3, frame.DeviceAddress.Port);
            Assert.Equal(1u, frame.DeviceAddress.Level0);
            var payload = Assert.IsType<SmiReadReqPayload>(frame.Payload);
            Assert.Equal(VarAddress.PortConfig(3).Index, payload.Address.Index);
            Assert.Equal(3, payload.Address.SubIndex);
        }

        [Fact]
        public void Response_MatchesOnlyTheRequestOfTheSameDevice()
        {
            var request = ReadPortConfig(2);
            var response = new SmiFrame { DeviceAddress = new DeviceAddress { Level0 = 1, Port = 2 }, Payload = new SmiReadResPayload { Data = new byte[] { 7 } } };
            var otherPort = new SmiFrame { DeviceAddress = new DeviceAddress { Level0 = 1, Port = 4 }, Payload = new SmiReadResPayload() };

            Assert.True(SmiFrameHandler.Default.CheckResponse(request, response));
            Assert.False(SmiFrameHandler.Default.CheckResponse(request, otherPort));
            Assert.False(SmiFrameHandler.Default.CheckResponse(request, request));
        }
    
        [Fact]
        public async Task Connection_WritesAndReadsPortConfigOfTheMaster()
        {
            using (var master = new SmiMaster(2001))
            {
                master.Start();
                var manager = new SmiFrameTcpConnectionManager();
                var connection = await manager.ConnectAsync(IPAddress.Loopback);
                try
                {
                    var write = new SmiFrame
                    {
                        DeviceAddress = new DeviceAddress { Level0 = 1, Port = 2 },
                        Payload = new SmiWriteReqPayload { Address = VarAddress.PortConfig(2), Data = new byte[] { 0x04, 0x10 } }
                    };
                    var written = await connection.SendReceiveAsync(write);
                    var read = await connection.SendReceiveAsync(ReadPortConfig(2));
                    var missing = await connection.SendReceiveAsync(ReadPortConfig(5));

                    Assert.True(Assert.IsType<SmiWriteResPayload>(written.Payload).Successful);
                    Assert.Equal(new byte[] { 0x04, 0x10 }, master.GetVariable(2, 0x4003, 2));
                    var readPayload = Assert.IsType<SmiReadResPayload>(read.Payload);
                    Assert.True(readPayload.Successful);
                    Assert.Equal(new byte[] { 0x04, 0x10 }, readPayload.Data);
                    var missingPayload = Assert.IsType<SmiReadResPayload>(missing.Payload);
                    Assert.False(missingPayload.Successful);
                    Assert.Equal(SmiMaster.IndexNotAvailable, missingPayload.Result.Value);
                }
                finally
                {
                    await connection.CloseAsync();
                }
            }
        }

        [Fact]
        public async Task Client_ConnectsAgainAfterTheMasterClosedTheConnection()
        {
            var listener = new TcpListener(IPAddress.Loopback, 2001);
            listener.Start();
            try
            {
                using (var client = new SmiFrameTcpClient())
                {
                    var accepted = listener.AcceptTcpClientAsync();
                    await client.ConnectAsync(IPAddress.Loopback);
                    (await accepted).Close();
                    for (int i = 0; i < 100 && client.State != ConnectionState.Disconnected; i++)
                        await Task.Delay(50);
                    Assert.Equal(ConnectionState.Disconnected, client.State);

                    accepted = listener.AcceptTcpClientAsync();
                    await client.ConnectAsync(IPAddress.Loopback);
                    Assert.Equal(ConnectionState.Connected, client.State);
                    (await accepted).Close();
                }
            }
            finally
            {
                listener.Stop();
            }
        }

        [Fact]
        public void DataObjects_WriteWhatTheyRead()
        {
            var plant = new PlantInfo();
            plant.FunctionTag.Value = "Fräse";
            plant.LocationTag.Value = "Halle 2";
            var plantBack = new PlantInfo();
            plantBack.ReadFrom(new SmiBinaryReader(new MemoryStream(plant.ToByteArray())));
            Assert.Equal("Fräse", plantBack.FunctionTag.Value);
            Assert.Equal("Halle 2", plantBack.LocationTag.Value);

            var status = new McsDataObject { MasterConfigStatus = MasterConfigStatus.PlcConnected };
            status.SetNext(new McsDataObject { MasterConfigStatus = MasterConfigStatus.PlcConfigured });
            var statusBack = new McsDataObject();
            statusBack.ReadFrom(new SmiBinaryReader(new MemoryStream(status.ToByteArray())));
            Assert.Equal(MasterConfigStatus.PlcConfigured, statusBack.GetNext()?.MasterConfigStatus);

            Assert.Equal("index not available", new SmiRequestException(new SmiResult(ResultType.Port, SmiMaster.IndexNotAvailable)).GetErrorMessage());
        }

        [Fact]
        public async Task Connection_ReportsThePortStateTheMasterSendsUnsolicited()
        {
            using (var master = new SmiMaster(2001))
            {
                master.Start();
                var connection = await new SmiFrameTcpConnectionManager().ConnectAsync(IPAddress.Loopback);
                try
                {
                    var unsolicited = new TaskCompletionSource<SmiFrame>();
                    connection.Unsolicited += (sender, frame) => unsolicited.TrySetResult(frame);
                    await connection.SendReceiveAsync(new SmiFrame
                    {
                        DeviceAddress = new DeviceAddress { Level0 = 1, Port = 3 },
                        Payload = new SmiWriteReqPayload { Address = VarAddress.PortConfig(3), Data = new byte[] { (byte)PortMode.DigitalIn, 0 } }
                    });

                    Assert.Same(unsolicited.Task, await Task.WhenAny(unsolicited.Task, Task.Delay(5000)));
                    var state = Assert.IsType<SmiStateChangedPayload>(unsolicited.Task.Result.Payload);
                    Assert.Equal(3, unsolicited.Task.Result.DeviceAddress.Port);
                    Assert.Equal(SmiState.SioIn, state.NewState);
                    Assert.Equal(PortQualifierInfo.PortActivated, state.PQI);
                }
                finally
                {
                    await connection.CloseAsync();
                }
            }
        }
    }
}
