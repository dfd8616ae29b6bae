/*
 * Null-tolerant helpers over IResult that treat a null result as failed and log failures without
 * changing the result.
 */
using Zallevia.Common.Contract;
using Zallevia.Commissioning.Common.Interfaces.Messenger;

namespace Zallevia.Plugin.CPX_AP.Interfaces
{
    public static class ResultExtensions
    {
        public static IResult LogError(this IResult result, IExternalLogger logger, string message)
        {
            if (result == null || result.Successful)
            {
                return result;
            }

            // Reached only for a non-null failed result; a null logger skips logging, and the same
            // instance is returned so calls can be chained.
            logger?.Error(message, "");

            return result;
        }

        public static bool Successful(this IResult result)
        {
            return result != null && result.Successful;
        }

        public static bool Failed(this IResult result)
        {
            return !Successful(result);
        }

        public static bool HasMessage(this IResult result)
        {
            return result != null && !result.Message.IsDefaultOrEmpty;
        }
    }
}
