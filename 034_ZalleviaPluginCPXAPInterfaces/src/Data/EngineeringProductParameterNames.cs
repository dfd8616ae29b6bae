/*
 * Provides the shared parameter name string ModuleClass as a static field.
 */
namespace Zallevia.Plugin.CPX_AP.Interfaces.Data
{
    public static class EngineeringProductParameterNames
    {
        public static readonly string ModuleClass = "ModuleClass";
    }
}
