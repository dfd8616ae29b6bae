/*
 * Receives log messages through WriteLine, whose empty body discards each message.
 */
namespace Zallevia.CPX.CI {
    // for optional CI-connection logging

    internal static class Log {
        static readonly string category = "CI Communication";
        
        internal static void WriteLine(string message) {
        }
    }
}
