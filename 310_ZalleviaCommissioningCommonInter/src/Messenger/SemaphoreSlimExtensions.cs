// The lock release the CPX-AP managers (036) call in their finally blocks.
using System.Threading;

namespace Zallevia.Commissioning.Common.Interfaces.Messenger
{
    public static class SemaphoreSlimExtensions
    {
        /// <summary>
        /// Releases the semaphore when it is held; a semaphore that is already free is left as it is.
        /// </summary>
        public static void SafeRelease(this SemaphoreSlim semaphore)
        {
            if (semaphore != null && semaphore.CurrentCount == 0)
            {
                semaphore.Release();
            }
        }
    }
}
