using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Xunit;
using Zallevia.ToolData.Contract;
using Zallevia.ToolSuite.Core.Data;

namespace SuitePrograms.Tests
{
    /// <summary>
    /// The suite's project components: unsaved tool data shows in the project's dirty state.
    /// </summary>
    public class SuiteComponentTests
    {
        /// <summary>
        /// A tool's data service that holds unsaved data.
        /// </summary>
        private sealed class UnsavedToolData : IToolDataService
        {
            public event EventHandler<SaveRequiredEventArgs> IsSaveRequiredChanged { add { } remove { } }

            public bool IsSaveRequired => true;

            public Task SaveAsync(ITransaction transaction) => Task.CompletedTask;

            public Task LoadAsync(IEnumerable<IDataSet> savedDataSets) => Task.CompletedTask;

            public Task<IEnumerable<IDataSet>> CopyToAsync() => Task.FromResult<IEnumerable<IDataSet>>(new IDataSet[0]);

            public Task PasteFromAsync(IEnumerable<IDataSet> copiedDataSets) => Task.CompletedTask;

            public Task ResetAsync() => Task.CompletedTask;

            public void Dispose()
            {
            }
        }

        [Fact]
        public void AddedComponentsWithUnsavedToolDataMakeTheProjectDirty()
        {
            // The component manager adds a new component through the public constructor, the suite
            // programs through the one with tool and id.
            foreach (var component in new[] { new SuiteComponent(), new SuiteComponent(Guid.NewGuid(), Guid.NewGuid()) })
            {
                var graph = new ComponentGraph();
                graph.AddVertex(component);
                graph.IsDirty = false;

                Assert.True(component.DataService.LinkToolDataServiceAsync(new UnsavedToolData()).Wait(TimeSpan.FromSeconds(10)));

                Assert.True(graph.IsDirty);
            }
        }
    }
}
