/*
 * Runs an action and retries it after an IOException, sleeping a random delay between tries; any
 * other exception passes straight through.
 */
using System;
using System.IO;
using System.Threading;

namespace Zallevia.ToolSuite.Core.IO
{
    public static class IOHelper
    {
        public static void DoIO(Action operation, int retryCount = 2, int minDelay = 100, int maxDelay = 500)
        {
            Random r = new Random(DateTime.Now.Millisecond);
            while (true)
            {
                try
                {
                    operation();
                    break;
                }
                catch (IOException)
                {
                    // With retryCount 2 the action runs at most three times and the third
                    // IOException is rethrown; Random.Next excludes maxDelay, so the default wait
                    // is 100 to 499 ms.
                    if (retryCount-- <= 0)
                    {
                        throw;
                    }
                    Thread.Sleep(r.Next(minDelay, maxDelay));
                }
            }
        }
    }
}
