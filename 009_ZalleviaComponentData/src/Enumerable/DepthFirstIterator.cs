/*
 * Yields a start item and then its descendants in depth-first pre-order, with subclasses supplying
 * each item's children through GetChildren. A stack holds one child enumerator per item on the
 * current path, and a set holds that path's items, so an item is skipped only when it already lies
 * on the path. An item reached by two routes is yielded twice, while cycles still end. The first
 * MoveNext sets State from 1 to 2.
 */
using System;
using System.Collections;
using System.Collections.Generic;

namespace Zallevia.ComponentData.Enumerable
{
    internal abstract class DepthFirstIterator<TItem> : RootedIterator<TItem>
    {
        private Stack<ChildIterator> _iteratorStack;
        private ChildIterator _currentIterator;
        /// <summary>
        /// Items from the start item down to the current one; Push adds and Pop removes, keeping it
        /// equal to the parents of the stacked enumerators.
        /// </summary>
        private HashSet<TItem> _rootPathNodes;

        protected DepthFirstIterator(TItem startItem) : base(startItem) { }

        protected override bool MoveNext()
        {
            if (State == 1)
            {
                _iteratorStack = new Stack<ChildIterator>();
                _rootPathNodes = new HashSet<TItem>();
                _currentIterator = Push(StartItem);
                Current = StartItem;
                State = 2;
                return true;
            }

            while (_currentIterator != null)
            {
                // Example: start S with children A and B, and A with children S and B, yields S
                // and A, skips S because it is on the path, yields B under A, then after popping
                // yields B again as S's second child.
                while (_currentIterator.MoveNext())
                {
                    var node = _currentIterator.Current;
                    if (!_rootPathNodes.Contains(node))
                    {
                        Current = node;
                        _currentIterator = Push(node);
                        return true;
                    }
                }

                // Must be the last iterator pushed for the current path
                Pop().Dispose();

                _currentIterator = _iteratorStack.Count > 0 ? _iteratorStack.Peek() : null;
            }

            // Ending disposes the walk, so State becomes -1 and a further MoveNext through
            // IEnumerator throws instead of returning false.
            Dispose();
            return false;
        }

        ChildIterator Push(TItem node)
        {
            var childEnumerator = new ChildIterator(node, GetChildren(node));
            _iteratorStack.Push(childEnumerator);
            _rootPathNodes.Add(node);
            return childEnumerator;
        }

        ChildIterator Pop()
        {
            var current = _iteratorStack.Pop();
            _rootPathNodes.Remove(current.Parent);
            return current;
        }

        public override void Dispose()
        {
            // At least one iterator will not be disposed if enumeration is abandoned
            // Get it to use with the while loop which disposes the remaining iterators
            if (_iteratorStack != null)
            {
                while (_iteratorStack.Count > 0)
                    _iteratorStack.Pop().Dispose();

                _iteratorStack = null;
            }

            base.Dispose();
        }

        class ChildIterator : IEnumerator<TItem>
        {
            private readonly IEnumerator<TItem> _innerIterator;

            public ChildIterator(TItem parent, IEnumerable<TItem> children)
            {
                Parent = parent;
                _innerIterator = children.GetEnumerator();
            }

            public TItem Parent { get; }

            public void Dispose()
            {
                _innerIterator.Dispose();
            }

            public bool MoveNext()
            {
                return _innerIterator.MoveNext();
            }

            public void Reset()
            {
                _innerIterator.Reset();
            }

            public TItem Current => _innerIterator.Current;

            object IEnumerator.Current => Current;
        }
    }
}
