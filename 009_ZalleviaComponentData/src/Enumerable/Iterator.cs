/*
 * Combines a sequence and its enumerator in one object, handing itself out on the first
 * GetEnumerator from the creating thread and a clone otherwise. State marks the stage: 0 created,
 * 1 enumerator issued, -1 disposed. The public MoveNext only guards these states before calling
 * the subclass's protected MoveNext.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Threading;

namespace Zallevia.ComponentData.Enumerable
{
    internal abstract class Iterator<TSource> : IEnumerable<TSource>, IEnumerator<TSource>
    {
        private readonly int _threadId;
        protected int State;

        protected Iterator()
        {
            _threadId = Thread.CurrentThread.ManagedThreadId;
        }

        protected TSource Current { get; set; }

        protected virtual Iterator<TSource> Clone()
        {
            // MemberwiseClone copies fields shallowly, so reference fields end up shared with the
            // source instance.
            Iterator<TSource> duplicate = (Iterator<TSource>) MemberwiseClone();
            duplicate.State = 0;
            return duplicate;
        }

        object IEnumerator.Current => Current;

        TSource IEnumerator<TSource>.Current => Current;

        public IEnumerator<TSource> GetEnumerator()
        {
            // A repeated enumeration, or one from another thread, gets a clone, so the loops don't
            // share State or Current.
            if (_threadId == Thread.CurrentThread.ManagedThreadId && State == 0)
            {
                State = 1;
                return this;
            }

            Iterator<TSource> duplicate = Clone();
            duplicate.State = 1;
            return duplicate;
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }

        bool IEnumerator.MoveNext()
        {
            if (State == -1)
                throw new InvalidOperationException("MoveNext(): Enumerator has already been disposed!");
            if (State == 0)
                throw new InvalidOperationException("MoveNext(): GetEnumerator() has to be called first!");

            return MoveNext();
        }

        void IEnumerator.Reset()
        {
            throw new NotSupportedException();
        }

        protected abstract bool MoveNext();
        
        public virtual void Dispose()
        {
            Current = default(TSource);
            State = -1;
        }
    }
}
