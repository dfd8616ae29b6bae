using System.Threading;
using Xunit;
using Zallevia.DeviceServices.Model;
using Zallevia.ToolSuite.ViewModels.SuiteWorkspace;

namespace SuitePrograms.Tests
{
    /// <summary>The items of the suite's scan lists (087) tell the bound list when they are selected.</summary>
    public class ScanlistViewModelBaseTests
    {
        [Fact]
        public void ASelectedDeviceItemTellsItsListenerAtOnceOnTheSelectingThread()
        {
            var item = new ScanlistViewModelBase<IPDevice>.DeviceItemBase(null, null, null, null);
            int? listenerThread = null;
            item.PropertyChanged += (sender, args) => listenerThread = Thread.CurrentThread.ManagedThreadId;

            item.IsSelected = true;

            Assert.Equal(Thread.CurrentThread.ManagedThreadId, listenerThread);
        }
    }
}
