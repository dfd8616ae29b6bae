/*
 * Plain settable holder for a module's type name and XML template text.
 */
namespace Zallevia.TORNETOR.PlugInImplementation.CMXR.Database.Generic.OptionModules
{
    using Interfaces;

    internal class ModuleDescription : IModuleDescription
    {
        public string Type { get; set; }
        public string XmlTemplate { get; set; }
    }
}
