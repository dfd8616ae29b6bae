/*
 * A semaphore with a starting and maximum count of one, admitting one holder.
 */
using System.Threading;

namespace Zallevia.ToolSuite.Core
{
    public class MutexSlim : SemaphoreSlim
    {
        public MutexSlim()
            : base(1, 1)
        {
        }
    }
}
