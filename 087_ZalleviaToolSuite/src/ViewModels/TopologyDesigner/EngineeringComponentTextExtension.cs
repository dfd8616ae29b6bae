/*
 * Builds display text from the component name's UI value and appends the product part number in
 * parentheses without a space, for example "Valve(X1)", only when a part number exists.
 */
using Zallevia.ComponentData;

namespace Zallevia.ToolSuite.ViewModels.TopologyDesigner
{
    public static class EngineeringComponentTextExtension
    {
        public static string DeviceText(this EngineeringComponent engineeringComponent)
        {
            var deviceText = engineeringComponent.Name.UIValue;
            var partNumber = engineeringComponent.Product?.PartNumber;

            if (!string.IsNullOrEmpty(partNumber))
            {
                deviceText += $"({partNumber})";
            }

            return deviceText;
        }
    }
}
