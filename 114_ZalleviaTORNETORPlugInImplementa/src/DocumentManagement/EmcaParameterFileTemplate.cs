/*
 * Registers the version 1 and version 2 parameter file types under keys 1 and 2 when a template is
 * constructed.
 */
using Zallevia.TORNETOR.PlugInImplementation.CmmoBase.DocumentManagement;

namespace Zallevia.TORNETOR.PlugInImplementation.Emca.DocumentManagement
{
    public class EmcaParameterFileTemplate : ZalleviaParameterFileTemplate
    {
        public EmcaParameterFileTemplate()
        {
            RegisterDocument((ushort)1, new EmcaParameterFileV1());
            RegisterDocument((ushort)2, new EmcaParameterFileV2());
        }
    }
}
