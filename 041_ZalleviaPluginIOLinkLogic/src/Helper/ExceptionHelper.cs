/*
 * Runs an asynchronous delegate and swallows cancellation, logging it as info, while logging and
 * rethrowing any other exception.
 */
using Zallevia.Commissioning.Common.Interfaces.Messenger;
using System;

namespace Zallevia.Plugin.IOLink.Logic.Helper
{
    using System.Runtime.CompilerServices;
    using System.Threading.Tasks;

    internal class ExceptionHelper
    {
        /// <summary>
        /// CallerMemberName supplies the calling member's name, which appears in both log messages;
        /// with a null logger nothing is logged, but non-cancellation exceptions are still
        /// rethrown.
        /// </summary>
        public static async Task ExecuteWithHandledOperationCanceledExceptionsAsync(Func<Task> toExecute, IExternalLogger logger = null, [CallerMemberName] string caller = null)
        {
            try
            {
                await toExecute();
            }
            catch (Exception e)
            {
                if (e.IsOperationCanceledException())
                {
                    logger?.Info($"Call canceled: {caller}");
                }
                else
                {
                    logger?.Error($"Exception during call to: {caller}\n{e}");
                    throw;
                }
            }
        }
    }
}
