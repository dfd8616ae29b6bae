/*
 * Event data pairing an item of type T with an exception; both are set once in the constructor and
 * are read-only afterwards.
 */
using System;

namespace Zallevia.ToolSuite.SDK.Threading
{
    public class ItemExceptionEventArgs<T> : EventArgs
    {
        public ItemExceptionEventArgs(T item, Exception exception)
        {
            Item = item;
            Exception = exception;
        }
        
        public T Item { get; }
        public Exception Exception { get; }
    }
}
