using System.Collections.ObjectModel;
using Xunit;
using Zallevia.ToolSuite.TopologyEditor.Helpers;

namespace SuitePrograms.Tests
{
    /// <summary>
    /// The topology editor's filtered view of a mixed source collection: it shows the items of its type, in source order.
    /// </summary>
    public class FilteredCollectionViewTests
    {
        [Fact]
        public void AnAddedItemOfAnotherTypeIsLeftOutOfTheView()
        {
            var source = new ObservableCollection<object> { "a" };
            var view = new FilteredCollectionView<string> { SourceCollection = source };

            source.Add(42);
            source.Add("b");

            Assert.Equal(new[] { "a", "b" }, view);
        }

        [Fact]
        public void AMoveInTheSourceReordersTheView()
        {
            var source = new ObservableCollection<object> { "a", 1, "b", "c" };
            var view = new FilteredCollectionView<string> { SourceCollection = source };

            source.Move(3, 0);

            Assert.Equal(new[] { "c", "a", "b" }, view);
        }
    }
}
