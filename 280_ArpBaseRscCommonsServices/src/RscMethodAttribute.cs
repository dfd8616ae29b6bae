/*
 * Method attribute holding a short index, hidden from editor completion listings.
 */
using System;
using System.ComponentModel;

namespace Arp.Base.Rsc.Commons.Services
{
    [EditorBrowsable(EditorBrowsableState.Never)]
    [AttributeUsage(AttributeTargets.Method)]
    public sealed class RscMethodAttribute : Attribute
    {
        /// <summary>
        /// The short type limits the index to -32768 through 32767, unchecked otherwise.
        /// </summary>
        public RscMethodAttribute(short index)
        {
            Index = index;
        }

        public short Index { get; }
    }
}
