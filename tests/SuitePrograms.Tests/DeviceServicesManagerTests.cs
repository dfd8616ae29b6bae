using System.Threading.Tasks;
using Xunit;
using Zallevia.ToolSuite.Core.Managers.DeviceServices;

namespace SuitePrograms.Tests
{
    // A scan waits through WaitForSchedulerAsync until the device job scheduler has no more jobs.
    public class DeviceServicesManagerTests
    {
        [Fact]
        public async Task WaitingForTheSchedulerEndsWhenItsJobsAreDone()
        {
            var manager = new DeviceServicesManager(null) { IsDeviceJobSchedulerActive = true };

            Task wait = manager.WaitForSchedulerAsync();
            Assert.False(wait.IsCompleted);
            manager.IsDeviceJobSchedulerActive = false;

            Assert.Same(wait, await Task.WhenAny(wait, Task.Delay(10000)));
        }
    }
}
