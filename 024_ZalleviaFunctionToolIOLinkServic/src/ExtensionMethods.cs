/*
 * Adds GetUIValue, which returns the UI text of a localized identifier, falling back to its Id and
 * then to the literal "???" when both are null.
 */
namespace Zallevia.FunctionTool.IOLinkServices
{
    using System.Diagnostics.CodeAnalysis;
    using Zallevia.Common.Contract;

    [SuppressMessage("ReSharper", "StyleCop.SA1402 the class itself is minimal")]
    [SuppressMessage("ReSharper", "StyleCop.SA1649 the class itself is minimal")]
    internal static class ExtensionMethods
    {
        public static string GetUIValue(this LocalizedIdentifier id)
        {
            return id.Text.UIValue ?? id.Id ?? "???";
        }
    }
}
