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
    }
}
