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
    }
}
