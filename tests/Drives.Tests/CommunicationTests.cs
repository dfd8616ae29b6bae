using System;
using System.Linq;
using System.Net;
using System.Threading.Tasks;
using CmmtAs.Tests;
using CmmtAsDriveStandIn;
using Drives.TestTool;
using Xunit;
using Zallevia.Tool.Drives.Interfaces.Communication;
using Zallevia.Tool.Drives.Interfaces.Communication.Results;
using Zallevia.Tool.Drives.Interfaces.DataModel;
using Zallevia.Tool.Sdk.Messenger;

namespace Drives.Tests
{
    /// <summary>
    /// 061: the binary protocol BIN 1.0 over TCP against the CMMT-AS-style drive stand-in: connect (essential requests),
    /// start the job server, log in, read the connection id, read and write parameters as jobs, log out, disconnect.
    /// </summary>
    public class CommunicationTests
    {
        private static T Wait<T>(TaskCompletionSource<T> source)
        {
            Assert.True(source.Task.Wait(TimeSpan.FromSeconds(20)), "no answer from the drive");
            return source.Task.Result;
        }

        [Fact]
        public void ConnectsLogsInAndReadsAndWritesParametersOfTheDrive()
        {
            var address = CmmtAsDrive.LoopbackAddress(61);
            using (var drive = new CmmtAsDrive(IPAddress.Parse(address)))
            {
                drive.SetParameter(0, 1234, 0, 0, BitConverter.GetBytes(500u));
                drive.SetParameter(0, 1235, 0, 0, BitConverter.GetBytes(7u));
                var messenger = TestLogger.Messenger();
                var connection = new DrivesTestConnection { Messenger = messenger, ConnectWithDeviceWithoutFileSystemEnabled = true };
                TestLogger.RoomOnThePool();
                var result = connection.Connect(address, null, null);
                Assert.True(result.IsOnline);
                Assert.Equal("CMMT-AS-C2-3A-PN-S1", result.NocCode);
                Assert.Equal("5340819", result.PartNumber);
                Assert.Equal(1024u, connection.BufferSizeCalculator.BufferSize);
                Assert.True(connection.IsConnected);
                connection.StartJobServer();

                var login = new TaskCompletionSource<Tuple<MethodReturnCode, uint>>();
                connection.LoginAsync(0x1234u, System.Text.Encoding.UTF8.GetBytes("Admin"), (code, role) => login.TrySetResult(Tuple.Create(code, role)));
                Assert.Equal(MethodReturnCode.ExitOk, Wait(login).Item1);
                Assert.Equal(0x1Eu, Wait(login).Item2);
                Assert.Equal("Admin", drive.LoggedInUser);

                var connectionId = new TaskCompletionSource<uint>();
                connection.GetConnectionIdMessageAsync((code, id) => connectionId.TrySetResult(id));
                Assert.Equal(1u, Wait(connectionId));

                // read: the values of the drive's table come back as the parameters' online values
                var speed = TestParameters.UInt(1234, "Speed", 0, messenger);
                var mode = TestParameters.UInt(1235, "Mode", 0, messenger);
                var missing = TestParameters.UInt(4321, "Missing", 0, messenger);
                var read = new TaskCompletionSource<IParameterisationResult>();
                connection.Client.ReadParametersFromDeviceAsync<TestReadParameterMessage>(new IToolParameter[] { speed, mode, missing }, r => read.TrySetResult(r), null);
                var values = Wait(read).Parameters;
                Assert.Equal(500u, values[speed].ElementValue);
                Assert.Equal(7u, values[mode].ElementValue);
                Assert.Equal(MethodReturnCode.MRC_DATA_NOT_AVAILABLE, values[missing].Error);

                // write: the online value goes to the drive
                speed.OnlineValue = 1500u;
                var write = new TaskCompletionSource<IParameterisationResult>();
                connection.Client.WriteParametersToDeviceAsync<TestWriteParameterMessage>(new IToolParameter[] { speed }, r => write.TrySetResult(r));
                Assert.True(Wait(write).Parameters.Single().Value.ParameterisationSuccessful);
                Assert.Equal(1500u, BitConverter.ToUInt32(drive.GetParameter(0, 1234, 0, 0), 0));

                var logout = new TaskCompletionSource<MethodReturnCode>();
                connection.LogoutAsync(code => logout.TrySetResult(code));
                Assert.Equal(MethodReturnCode.ExitOk, Wait(logout));
                Assert.Null(drive.LoggedInUser);

                connection.StopJobServer();
                Assert.False(connection.IsConnected);
            }
        }
    }
}
