/*
 * Hands out package IDs from a per-instance counter, incremented atomically so concurrent callers
 * each get a distinct value.
 */
using System.Threading;
using Zallevia.Engp.Contract;

namespace Zallevia.Engp.Services
{
    public class EngpPackageIdProvider : IEngpPackageIdProvider
    {
        private int _nextPackageId;

        public uint GetNextPackageId()
        {
            // The first call returns 1; past int.MaxValue the int wraps negative, and the uint
            // cast continues the count at 2147483648.
            return (uint)Interlocked.Increment(ref _nextPackageId);
        }
    }
}
