using Zallevia.Engt.LibEngtWrapper.libENGTDll.LibEngtDatatypes;

namespace Zallevia.Engt.LibEngtWrapper.ENGTHandler
{
    /// <summary>
    /// Provides the locking callbacks handed to the native ENGT library.
    /// </summary>
    public interface IThreadSafetyCbProvider
    {
        /// <summary>
        /// Each Lock must be paired with the matching Unlock from the same thread.
        /// </summary>
        EngtCbMutexHandler DataLock { get; }

        EngtCbMutexHandler DataUnlock { get; }

        EngtCbMutexHandler QueueLock { get; }

        EngtCbMutexHandler QueueUnlock { get; }

        EngtCbMutexHandler FramePreBufferLock { get; }

        EngtCbMutexHandler FramePreBufferUnlock { get; }
    }
}
