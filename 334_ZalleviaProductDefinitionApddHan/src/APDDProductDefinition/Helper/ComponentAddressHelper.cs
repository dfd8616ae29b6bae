/*
 * Builds component address paths by joining the entries with "/", so ("a", "b") gives "a/b";
 * existing slashes are neither added nor trimmed.
 */
namespace Zallevia.ProductDefinition.ApddHandling.APDDProductDefinition.Helper
{
    using System.Linq;

    internal static class ComponentAddressHelper
    {
        private const string ComponentAddressPathSeparator = "/";

        public static string CreatePath(params string[] pathEntries)
        {
            return string.Join(ComponentAddressPathSeparator, pathEntries);
        }
    }
}
