using System;
using System.Net;
using CommonRemotingControllerStandIn;
using Syritia.CommonRemoting;
using Syritia.CommonRemoting.Security;
using Xunit;

namespace Hosting.Tests
{
    /// <summary>
    /// Connecting to a controller through CommonRemotingProvider and calling one of its services
    /// (stand-in controller on loopback).
    /// </summary>
    public class ControllerRemotingTests
    {
        [Fact]
        public void Connect_CallsTheControllersService_ServerErrorsReachTheCaller_AndDisconnects()
        {
            using (var controller = new Controller(0))
            {
                controller.Start();
                using (var provider = new CommonRemotingProvider())
                {
                    provider.Connect(new TcpCommunicationSettings(IPAddress.Loopback.ToString(), controller.Port));
                    Assert.Equal(RemotingVersion.Version4, provider.CurrentRemotingVersion);

                    var service = provider.GetService<IVariableService>();
                    service.WriteVariable("Füllstand", 42);
                    Assert.Equal(42, controller.GetVariable("Füllstand"));
                    Assert.Equal(42, service.ReadVariable("Füllstand"));

                    var error = Assert.Throws<CommonRemotingServerException>(() => service.ReadVariable("Druck"));
                    Assert.Equal((long)Controller.UnknownVariableError, error.ErrorNumber);
                    Assert.True(provider.IsConnected);
                }
                Assert.Equal(1, controller.ClosedSessions);
            }
        }

        [Fact]
        public void Authenticate_SendsTheSessionTokenWithEachCall_UntilCleared()
        {
            using (var controller = new Controller(0))
            {
                controller.AddUser("admin", "plc");
                controller.Start();
                using (var provider = new CommonRemotingProvider())
                {
                    provider.Connect(new TcpCommunicationSettings(IPAddress.Loopback.ToString(), controller.Port));
                    var sessions = provider.GetService<ISessionService>();
                    var variables = provider.GetService<IVariableService>();
                    var denied = Assert.Throws<CommonRemotingServerException>(() => variables.WriteVariable("Level", 1));
                    Assert.Equal((long)Controller.AccessDeniedError, denied.ErrorNumber);

                    provider.Authenticate(new SecurityToken(sessions.CreateSession("admin", "plc")));
                    Assert.True(provider.IsAuthenticated);
                    Assert.Throws<InvalidOperationException>(() => provider.Authenticate(new SecurityToken(1u)));
                    variables.WriteVariable("Level", 2);
                    Assert.Equal(2, controller.GetVariable("Level"));

                    provider.ChangeAuthentication(new SecurityToken(0u));
                    Assert.Throws<CommonRemotingServerException>(() => variables.WriteVariable("Level", 3));
                    provider.ClearAuthentication();
                    Assert.False(provider.IsAuthenticated);
                    Assert.Equal(2, controller.GetVariable("Level"));
                }
            }
        }
    }
}
