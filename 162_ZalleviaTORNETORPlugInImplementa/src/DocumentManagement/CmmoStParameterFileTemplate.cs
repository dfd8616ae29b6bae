/*
 * Registers the three format classes under format numbers 1, 2 and 3, each with one fresh instance
 * created when the template is constructed.
 */
using Zallevia.TORNETOR.PlugInImplementation.CmmoBase.DocumentManagement;

namespace Zallevia.TORNETOR.PlugInImplementation.CmmoSt.DocumentManagement
{
    public class CmmoStParameterFileTemplate : ZalleviaParameterFileTemplate
    {
        public CmmoStParameterFileTemplate()
        {
            RegisterDocument((ushort)1, new CmmoStParameterFileV1());
            RegisterDocument((ushort)2, new CmmoStParameterFileV2());
            RegisterDocument((ushort)3, new CmmoStParameterFileV3());
        }
    }
}
