/*
 * Base isolation context. Default is the shared instance that embedded monitors return.
 */
namespace Zallevia.ToolManagement
{
    public class IsolationContext
    {
        public static IsolationContext Default = new IsolationContext();
    }
}
