using System;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
 
namespace _3S.CoDeSys.Utilities
{
    /// <summary>
    /// Debugger proxy for LStack; the debugger shows the array from ToArray in place of the stack's
    /// fields.
    /// </summary>
    internal sealed class LStackDebugView<T> {
        public LStackDebugView( LStack<T> stack ) {
            if( stack == null )
                throw new ArgumentNullException( "stack" );
            _stack = stack;
        }

        [DebuggerBrowsable( DebuggerBrowsableState.RootHidden )]
        public T[] Items {
            get {
                return _stack.ToArray();
            }
        }

        private LStack<T> _stack;
    }
}
