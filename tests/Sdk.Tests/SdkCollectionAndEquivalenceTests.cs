using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Threading;
using Xunit;
using Zallevia.ToolSuite.SDK;
using Zallevia.ToolSuite.SDK.Collections;
using Zallevia.ToolSuite.SDK.Data;

namespace Sdk.Tests
{
    public class CollectionViewTests
    {
        /// <summary>Keeps posted work until the test runs it, like a busy UI thread.</summary>
        private class QueueingContext : SynchronizationContext
        {
            private readonly Queue<Tuple<SendOrPostCallback, object>> _posted = new Queue<Tuple<SendOrPostCallback, object>>();
            public override void Post(SendOrPostCallback d, object state) { _posted.Enqueue(Tuple.Create(d, state)); }
            public void RunPosted()
            {
                while (_posted.Count > 0)
                {
                    var work = _posted.Dequeue();
                    work.Item1(work.Item2);
                }
            }
        }

        [Fact]
        public void ItemAddedBeforeThePostedRefreshRunsIsShownOnce()
        {
            var context = new QueueingContext();
            var source = new ObservableCollection<string>();
            var view = new CollectionView<string> { SyncContext = context, SourceCollection = source };
            source.Add("Valve");

            context.RunPosted();
            Assert.Equal(new[] { "Valve" }, view);
        }
    }

    public class WeakBindableBaseTests
    {
        private class Level : WeakBindableBase
        {
            private int _value;
            public int Value { get { return _value; } set { SetProperty(ref _value, value); } }
        }

        private static readonly List<string> Changed = new List<string>();

        private static void OnLevelChanged(object sender, PropertyChangedEventArgs e)
        {
            Changed.Add(e.PropertyName);
        }

        [Fact]
        public void StaticHandlerIsCalled()
        {
            var level = new Level();
            level.PropertyChanged += OnLevelChanged;
            level.Value = 3;
            Assert.Equal(new[] { "Value" }, Changed);
        }
    }

    public class EquivalenceTests
    {
        [Fact]
        public void StringValuesWithTheSameCharactersAreNotEquivalent()
        {
            var item = new MetaDataItem<string>("Author") { Value = "ab" };
            var other = new MetaDataItem<string>("Author") { Value = "ba" };
            Assert.False(item.IsEquivalentTo(other));
        }

        [Fact]
        public void CollectionsWithRepeatedItemsAreEquivalentInAnyOrder()
        {
            Assert.True(Equivalence.IsEquivalentTo(new[] { 1, 1, 2 }, new[] { 2, 1, 1 }));
            Assert.False(Equivalence.IsEquivalentTo(new[] { 1, 1, 2 }, new[] { 1, 2, 2 }));
        }
    }
}
