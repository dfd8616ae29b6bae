/*
 * Optional security value attached to a command. When it is present, CommandHeader.Write sets the
 * secure flag and appends GetRemotingHeaderValue as 4 bytes, matching RemotingHeaderSize.
 */
using System;
using System.ComponentModel;

namespace Syritia.CommonRemoting.Security
{
    public struct SecurityToken
    {
        public const int RemotingHeaderSize = 4;

        [CLSCompliant(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public object Value;

        [CLSCompliant(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public SecurityToken(object value)
        {
            this.Value = value;
        }

        public bool HasValue
        {
            get
            {
                return Value != null;
            }
        }

        [CLSCompliant(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public UInt32 GetRemotingHeaderValue()
        {
            // The unboxing requires Value to be a boxed UInt32. Any other type throws
            // InvalidCastException, and null throws NullReferenceException.
            return (UInt32)Value;
        }
    }
}
