/*
 * Exception whose message quotes the missing module type, e.g. "Module not available: 'X'".
 */
namespace Zallevia.TORNETOR.PlugInImplementation.CMXR.Database.Exceptions
{
    using System;

    public class ModuleNotAvailableException : Exception
    {
        public ModuleNotAvailableException(string moduleType) : base(string.Format("Module not available: '{0}'", moduleType)) { }
    }
}
