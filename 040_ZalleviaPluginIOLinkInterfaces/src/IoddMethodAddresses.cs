/*
 * Holds a single shared method address for the system command, built once from the fixed value
 * 0x0002.
 */
using Zallevia.ProductDefinition.Interfaces.Addresses;
using Zallevia.ProductDefinition.IoddHandling.Addresses;

namespace Zallevia.Plugin.IOLink.Interfaces
{
    public static class IoddMethodAddresses
    {
        public static readonly IMethodAddress SystemCommandMethodAddress = new IoddMethodAddress(0x0002);
    }
}
