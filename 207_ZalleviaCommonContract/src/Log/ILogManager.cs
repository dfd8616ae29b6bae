/*
 * Hands out log adapters by name; ConsoleLogManager caches one per name.
 */
namespace Zallevia.Common.Contract.Log
{
    public interface ILogManager
    {
        ILogAdapter GetLogger(string name);
    }
}
