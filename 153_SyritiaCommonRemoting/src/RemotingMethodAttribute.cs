/*
 * Marks a method with a 16-bit index that is fixed at construction and exposed read-only. The
 * attribute is hidden from editor browsing.
 */
using System;
using System.ComponentModel;

namespace Syritia.CommonRemoting
{
    [AttributeUsage(AttributeTargets.Method)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    public sealed class RemotingMethodAttribute : Attribute
    {
        short index;

        public RemotingMethodAttribute(short index)
        {
            this.index = index;
        }

        public short Index
        {
            get
            {
                return index;
            }
        }
    }
}
