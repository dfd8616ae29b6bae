using System;
using System.Collections.Generic;
using Xunit;
using Zallevia.Common.Contract;
using Zallevia.ComponentData.Contract;
using Zallevia.ToolSuite.Graph;

namespace Suite.Tests
{
    public class GraphItemTests
    {
        private sealed class RecordingToken : IEventToken<IItemBase, string>
        {
            public Guid Id { get; } = Guid.NewGuid();

            public List<string> Changes { get; } = new List<string>();

            public void Invoke(IItemBase sender, string args)
            {
                Changes.Add(args);
            }
        }

        [Fact]
        public void AClonesChangesDoNotReachTheOriginalsRemoteListeners()
        {
            var original = new Vertex { Name = "Plant" };
            var listener = new RecordingToken();
            ((IItemBase)original).PropertyChanged.RegisterToken(listener);

            var clone = (Vertex)original.Clone();
            clone.OrderId = 3;
            original.OrderId = 5;

            Assert.Equal(new[] { "IsOrdered", "OrderId" }, listener.Changes);
        }

        [Fact]
        public void AClonesParameterChangesLeaveTheOriginalsParameters()
        {
            var original = new Vertex { Name = "Plant" };
            original.ParameterSet.AddParameter("Speed", 10);

            var clone = (Vertex)original.Clone();
            clone.ParameterSet.SetValue("Speed", 20);

            Assert.Equal(10, original.ParameterSet.GetValue<int>("Speed"));
            Assert.Equal(20, clone.ParameterSet.GetValue<int>("Speed"));
            Assert.Same(clone, clone.ParameterSet.ParentItem);
        }
    }
}
