// CmxrDatabase.CreateInstance returns it and GenericCmxrDatabase implements it; the CMXR plug-in (188) disposes it and
// reads files and tripod configurations from it.
using System;

namespace Zallevia.TORNETOR.PlugInImplementation.CMXR.Database.Interfaces
{
    /// <summary>The CMXR catalog database: option modules, XML templates and stored files.</summary>
    public interface ICmxrDatabase : IOptionModules, IXmlTemplates, IFile, IDisposable
    {
    }
}
