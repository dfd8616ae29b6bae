/*
 * Reads the Id and SubId segments of a method definition's address as ushort values, giving its
 * index and subindex.
 */
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.MethodDefinition;

namespace Zallevia.Plugin.IOLink.Logic.Helper
{
    internal static class MethodExtensions
    {
        public static ushort GetIndex(this IMethodDefinition methodDefinition)
        {
            return methodDefinition.Address.GetSegmentAs<ushort>("Id");
        }

        public static ushort GetSubIndex(this IMethodDefinition methodDefinition)
        {
            return methodDefinition.Address.GetSegmentAs<ushort>("SubId");
        }
    }
}
