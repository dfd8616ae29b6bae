using Xunit;
using Zallevia.Commissioning.Modules.Trace;
using Zallevia.Commissioning.Modules.Trace.UI.WPF.ViewModels;

namespace CommissioningTrace.Tests
{
    // Part 326: the row of the custom view manager that renames a view in place.
    public class CustomViewManagerItemTests
    {
        [Fact]
        public void EmptyViewName_IsAnErrorAndKeepsTheRowInEdit()
        {
            var messenger = TraceData.Messenger();
            var manager = new TraceRecordManager { Messenger = messenger };
            manager.ResolveNeeds = TraceData.ResolveNeeds(messenger);
            var record = TraceData.Record("Trace", 5);
            manager.AddTraceRecord(record);
            manager.CreateCustomViewForTraceRecord(record);
            var item = new CustomViewManagerItem("Trace", manager, record.Views[0]);

            item.RenameCommand.Execute(null);
            item.ViewName = "";
            item.FinishEditsCommand.Execute(null);

            Assert.True(item.NameError);
            Assert.True(item.IsEditable);
            Assert.Equal("View 1", record.Views[0].Name);
        }
    }
}
