using System;
using System.Threading;
using Xunit;
using Zallevia.Common.Contract.Net;
using Zallevia.ComponentData.Contract.Device;

namespace Suite.Tests
{
    public class ContractAdapterTests
    {
        [Fact]
        public void SendOverAChannelWhoseRemoteSideIsGoneGivesAFaultedTask()
        {
            var channel = new IComChannelGeneratedAdapter(null, null);

            var task = channel.SendAsync(new byte[] { 1 }, CancellationToken.None);

            Assert.NotNull(task);
            Assert.True(task.IsFaulted);
            Assert.IsType<NullReferenceException>(task.Exception.InnerException);
        }

        [Fact]
        public void AnUpdateSearchInADeviceRepositoryWhoseRemoteSideIsGoneGivesAFaultedTask()
        {
            var repository = new IDeviceRepository3GeneratedAdapter(null, null);

            var task = repository.SearchForUpdatesAsync(CancellationToken.None);

            Assert.NotNull(task);
            Assert.True(task.IsFaulted);
            Assert.IsType<NullReferenceException>(task.Exception.InnerException);
        }
    }
}
