using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Threading.Tasks;
using System.Windows.Threading;
using CmmtAs.Tests;
using CmmtAsDriveStandIn;
using Drives.TestTool;
using Xunit;
using Zallevia.Tool.Contract;
using Zallevia.Tool.Drives.Interfaces.Communication;
using Zallevia.ToolManagement;

namespace Drives.Tests
{
    /// <summary>
    /// 059: a drive device tool on the drives tool base, found by its manifest and started by the suite's tool
    /// management through the plug-in hosting (266), and its start with the suite's host: the base composes the tool's
    /// services, hands them the messenger and itself, and reports its states.
    /// </summary>
    public class ToolTests
    {
        [Fact]
        public async Task TheToolManagementFindsTheDriveToolByItsManifest()
        {
            // its start through the plug-in hosting is the CMMT-AS tool's (tests/CmmtAs.Tests)
            var errors = new List<Exception>();
            var manager = new ToolManager();
            manager.Initialize(null, null, null, ex => { errors.Add(ex); return true; });

            Assert.Empty(errors);
            var token = manager.DeviceToolTokens.Single();
            Assert.Equal(DrivesTestToolManifest.Guid, token.Manifest.ToolGuid);
            Assert.Equal("Drives.TestTool", token.Manifest.Id);

            // the manager waits for its tools' deactivation, which it refuses on a thread with a synchronization context
            await Task.Run(manager.Dispose);
        }

        [Fact]
        public async Task TheToolComposesItsServicesAndTheirConnectionReachesTheDrive()
        {
            var address = CmmtAsDrive.LoopbackAddress(59);
            var states = new List<ToolState>();
            var tool = new DrivesTestTool(Dispatcher.CurrentDispatcher);
            tool.StateChanged += (s, e) => states.Add(e.State);
            var host = new Host(new ToolServiceLocator(new ToolManager()));

            await tool.InitializeAsync(host);

            // the services of the tool's assemblies, each with the tool's messenger and the tool as their provider
            var communication = Assert.IsType<DrivesTestCommunication>(tool.GetCommunication());
            Assert.Same(communication, tool.GetCommunication());
            Assert.Same(tool.Messenger, communication.Messenger);
            Assert.Same(tool, communication.HostServicesProvider);
            Assert.NotNull(communication.TranslationContainer);
            Assert.Same(tool.Messenger, communication.Connection.Messenger);

            using (var drive = new CmmtAsDrive(IPAddress.Parse(address)))
            {
                var connection = (DrivesTestConnection)communication.Connection;
                connection.ConnectWithDeviceWithoutFileSystemEnabled = true;
                TestLogger.RoomOnThePool();
                Assert.True(connection.Connect(address, null, null).IsOnline);
                connection.StartJobServer();
                var login = new TaskCompletionSource<MethodReturnCode>();
                connection.LoginAsync(0, null, (code, role) => login.TrySetResult(code));
                Assert.True(login.Task.Wait(TimeSpan.FromSeconds(20)));
                Assert.Equal(MethodReturnCode.ExitOk, login.Task.Result);
                Assert.Equal(1, drive.LoginCount);
                connection.StopJobServer();
            }

            await tool.StartAsync();
            await tool.StopAsync();
            tool.Dispose();
            Assert.Equal(new[] { ToolState.Started, ToolState.Stopped, ToolState.Unloaded }, states.ToArray());
            host.DestroyHost();
        }
    }
}
