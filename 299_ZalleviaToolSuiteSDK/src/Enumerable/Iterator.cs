using System;
using System.Collections;
using System.Collections.Generic;
using System.Threading;

namespace Zallevia.ToolSuite.SDK.Enumerable
{
    /// <summary>
    /// Base of the hand-written iterators: an enumerable that is its own enumerator for the first
    /// GetEnumerator on the creating thread and a fresh copy (<see cref="Clone"/>) for every other.
    /// <see cref="State"/> is 0 before enumeration, 1 right after GetEnumerator (MoveNext not yet
    /// called), and -1 once disposed; subclasses use other values for their own steps.
    /// </summary>
    public abstract class Iterator<TSource> : IEnumerable<TSource>, IEnumerator<TSource>
    {
        private readonly int _threadId;

        protected Iterator()
        {
            _threadId = Thread.CurrentThread.ManagedThreadId;
        }

        protected int State { get; set; }

        public TSource Current { get; protected set; }

        object IEnumerator.Current => Current;

        protected abstract Iterator<TSource> Clone();

        protected abstract bool MoveNext();

        bool IEnumerator.MoveNext()
        {
            return MoveNext();
        }

        public IEnumerator<TSource> GetEnumerator()
        {
            var enumerator = State == 0 && _threadId == Thread.CurrentThread.ManagedThreadId ? this : Clone();
            enumerator.State = 1;
            return enumerator;
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }

        public void Dispose()
        {
            InnerDispose();
        }

        protected virtual void InnerDispose()
        {
            Current = default(TSource);
            State = -1;
        }

        void IEnumerator.Reset()
        {
            throw new NotSupportedException();
        }
    }

    /// <summary>
    /// Yields one item.
    /// </summary>
    public class SingleItemIterator<TSource> : Iterator<TSource>
    {
        private readonly TSource _item;

        public SingleItemIterator(TSource item)
        {
            _item = item;
        }

        protected override Iterator<TSource> Clone()
        {
            return new SingleItemIterator<TSource>(_item);
        }

        protected override bool MoveNext()
        {
            if (State == 1)
            {
                Current = _item;
                State = 2;
                return true;
            }
            Dispose();
            return false;
        }
    }

    /// <summary>
    /// Walks the items below the root items level by level; every item is yielded once.
    /// </summary>
    public abstract class BreadthFirstIterator<TItem> : Iterator<TItem>
    {
        private readonly IEnumerable<TItem> _rootItems;
        private Queue<TItem> _pending;
        private HashSet<TItem> _seen;

        protected BreadthFirstIterator()
        {
        }

        protected BreadthFirstIterator(IEnumerable<TItem> rootItems)
        {
            _rootItems = rootItems;
        }

        protected virtual IEnumerable<TItem> GetRootItems()
        {
            return _rootItems ?? System.Linq.Enumerable.Empty<TItem>();
        }

        protected abstract IEnumerable<TItem> GetChildren(TItem item);

        protected override bool MoveNext()
        {
            if (State == 1)
            {
                _pending = new Queue<TItem>();
                _seen = new HashSet<TItem>();
                Enqueue(GetRootItems());
                State = 2;
            }
            if (State == 2 && _pending.Count > 0)
            {
                var item = _pending.Dequeue();
                Enqueue(GetChildren(item));
                Current = item;
                return true;
            }
            Dispose();
            return false;
        }

        private void Enqueue(IEnumerable<TItem> items)
        {
            if (items == null)
                return;
            foreach (var item in items)
                if (_seen.Add(item))
                    _pending.Enqueue(item);
        }

        protected override void InnerDispose()
        {
            _pending = null;
            _seen = null;
            base.InnerDispose();
        }
    }

    /// <summary>
    /// Walks the items below the root items depth first (pre-order); every item is yielded once.
    /// </summary>
    public abstract class DepthFirstIterator<TItem> : Iterator<TItem>
    {
        private readonly IEnumerable<TItem> _rootItems;
        private Stack<IEnumerator<TItem>> _stack;
        private HashSet<TItem> _seen;

        protected DepthFirstIterator()
        {
        }

        protected DepthFirstIterator(IEnumerable<TItem> rootItems)
        {
            _rootItems = rootItems;
        }

        protected virtual IEnumerable<TItem> GetRootItems()
        {
            return _rootItems ?? System.Linq.Enumerable.Empty<TItem>();
        }

        protected abstract IEnumerable<TItem> GetChildren(TItem item);

        protected override bool MoveNext()
        {
            if (State == 1)
            {
                _stack = new Stack<IEnumerator<TItem>>();
                _seen = new HashSet<TItem>();
                _stack.Push(GetRootItems().GetEnumerator());
                State = 2;
            }
            while (State == 2 && _stack.Count > 0)
            {
                var top = _stack.Peek();
                if (!top.MoveNext())
                {
                    _stack.Pop().Dispose();
                    continue;
                }
                var item = top.Current;
                if (!_seen.Add(item))
                    continue;
                _stack.Push((GetChildren(item) ?? System.Linq.Enumerable.Empty<TItem>()).GetEnumerator());
                Current = item;
                return true;
            }
            Dispose();
            return false;
        }

        protected override void InnerDispose()
        {
            if (_stack != null)
            {
                while (_stack.Count > 0)
                    _stack.Pop().Dispose();
                _stack = null;
            }
            _seen = null;
            base.InnerDispose();
        }
    }
}
