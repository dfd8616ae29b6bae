/*
 * Implements IPrefixGenerator by returning an empty string on every call, contributing no prefix.
 */
using Zallevia.TORNETOR.PlugInBase.Communication;

namespace Zallevia.TORNETOR.PlugInImplementation.CmmpAs.Communication
{
    public class SerialPrefixGenerator : IPrefixGenerator
    {
        public string GeneratePrefix()
        {
            return string.Empty;
        }
    }
}
