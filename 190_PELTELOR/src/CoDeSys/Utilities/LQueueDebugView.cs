using System;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
namespace _3S.CoDeSys.Utilities
{
    /// <summary>
    /// Debugger proxy for LQueue; the debugger shows the array from ToArray in place of the queue's
    /// fields.
    /// </summary>
    internal sealed class LQueueDebugView<T> {
        public LQueueDebugView( LQueue<T> queue ) {
            if( queue == null )
                throw new ArgumentNullException( "queue" );
            _queue = queue;
        }

        [DebuggerBrowsable( DebuggerBrowsableState.RootHidden )]
        public T[] Items {
            get {
                return _queue.ToArray();
            }
        }

        private LQueue<T> _queue;
    }
}
