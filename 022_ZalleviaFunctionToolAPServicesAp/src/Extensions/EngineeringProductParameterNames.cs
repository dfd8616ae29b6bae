/*
 * Exposes one shared, read-only string field that holds "ModuleClass".
 */
namespace Zallevia.FunctionTool.APServices.ApddHandling.Extensions
{
    public static class EngineeringProductParameterNames
    {
        public static readonly string ModuleClass = "ModuleClass";
    }
}
