/*
 * Accepts text messages at five severity levels, from fatal down to debug.
 */
namespace Zallevia.ProductDefinition.Interfaces
{
    public interface IProductDefinitionHandlingLogger
    {
        void LogFatal(string message);
        void LogError(string message);
        void LogWarn(string message);
        void LogInfo(string message);
        void LogDebug(string message);
    }
}
