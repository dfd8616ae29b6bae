/*
 * Hands out package ids from one counter shared by all callers, and the atomic increment gives
 * concurrent callers distinct values.
 */
using System.Threading;

using Zallevia.Engp.Contract;

namespace Zallevia.Engp.Workflows
{
    /// <summary>
    /// The engp package id.
    /// </summary>
    public sealed class EngpPackageIdProvider : IEngpPackageIdProvider
    {
        #region IEngpPackageIdProvider members

        /// <inheritdoc />
        public uint GetNextPackageId()
        {
            // The counter starts at 0, so the first call returns 1.
            return (uint)Interlocked.Increment(ref _nextPackageId);
        }

        #endregion

        private int _nextPackageId;
    }
}
