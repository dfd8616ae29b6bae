/*
 * Wraps a pointer value held as a boxed uint or ulong, comparing instances by that value.
 */
using System;

namespace Arp.Base.Rsc.Commons.Services
{
    public sealed class RscPtr
    {
        private readonly object value;

        /// <summary>
        /// Leaves the value null, so such instances equal each other and hash to 0.
        /// </summary>
        public RscPtr()
        {
        }

        public RscPtr(object ptr)
        {
            if (!(ptr is uint) && !(ptr is ulong))
                throw new ArgumentException($"Pointer type {ptr.GetType()} not supported");
            value = ptr;
        }

        public override bool Equals(object obj)
        {
            if (obj == null || GetType() != obj.GetType())
            {
                return false;
            }

            var p = (RscPtr) obj;
            // Boxed Equals also compares types, so uint 5 and ulong 5 are unequal.
            return object.Equals(Ptr, p.Ptr);
        }

        public override int GetHashCode()
        {
            return Ptr?.GetHashCode() ?? 0;
        }

        public object Ptr => value;
    }
}
