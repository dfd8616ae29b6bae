/*
 * Severity levels, declared in order from Debug, the least severe, to Fatal.
 */
namespace Zallevia.Plugin.Hosting.Portable.Logging
{
    public enum LogLevel
    {
        Debug,

        Info,

        Warning,

        Error,

        Fatal
    }
}
