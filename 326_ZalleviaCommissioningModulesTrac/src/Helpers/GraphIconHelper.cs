using Zallevia.Commissioning.Modules.Trace.Interfaces.Enumerations;

namespace Zallevia.Commissioning.Modules.Trace.UI.WPF.Helpers
{
    // The graph type pages of the custom view wizards show one tile with an icon per graph type.

    public static class GraphIconHelper
    {
        /// <summary>
        /// The resource key of the icon of a graph type.
        /// </summary>
        public static string GetIcon(GraphType graphType) => $"{graphType}GraphIcon";
    }
}
