/*
 * Provides a static assertion helper. A false condition is logged at Error level through a
 * class-level logger, reported through Debug.Fail, and then thrown as CodeByDesignException. The
 * private constructor prevents instances, so only the static Assert is usable.
 */
using System.Diagnostics;
using System.Reflection;
using Zallevia.Common.Logging;

namespace Zallevia.TORNETOR.PlugInImplementation.CMAX.Classes
{
    public sealed class CodeByDesign
    {
        /// <summary>
        /// Trace assertions in TORNETOR
        /// </summary>
        #region Static members

        private static readonly ILogger logger =
          LoggerFactory.GetLogger(MethodInfo.GetCurrentMethod().DeclaringType.FullName);

        #endregion Static members

        private CodeByDesign()
        {
        }

        public static void Assert(bool condition, string message)
        {
            if (!condition)
            {
                logger.Log(LogLevel.Error, message);
                Debug.Fail(message);
                throw new CodeByDesignException(message);
            }
        }
    }
}
