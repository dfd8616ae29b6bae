/*
 * Picks a display name for a component: its UI name when that is not blank, else the main
 * engineering component's product order code, else the localized unknown-device text.
 */
using Zallevia.ComponentData;
using Zallevia.ToolSuite.Core.Properties;

namespace Zallevia.ToolSuite.Core.Data
{
    public static class ComponentExtensions
    {
        public static string ResolveDisplayName(this Component c)
        {
            if (!string.IsNullOrWhiteSpace(c.Name.UIValue))
            {
                return c.Name.UIValue;
            }

            var orderCode = c.MainEngineeringComponent?.Product?.OrderCode;

            if (string.IsNullOrWhiteSpace(orderCode))
            {
                return Resources.SuiteCore_UnknownDevice;
            }

            return orderCode;
        }
    }
}
