using Zallevia.ComponentData;

namespace Zallevia.ToolSuite.TopologyEditor.ViewModels
{
    public static class EngineeringComponentTextExtension
    {
        /// <summary>
        /// Returns a name consisting of Engineering component name and part number.
        /// </summary>
        /// <param name="engineeringComponent">The EngineeringComponent instance.</param>
        /// <returns>A string containing a name consisting of Engineering component name and part number.</returns>
        public static string DeviceText(this EngineeringComponent engineeringComponent)
        {
            // With no part number the text is just the name; otherwise the part number follows in
            // brackets, such as "Name(1234)".
            var deviceText = engineeringComponent.Name.UIValue;
            var partNumber = engineeringComponent.Product?.PartNumber;
            if (!string.IsNullOrEmpty(partNumber))
            {
                deviceText += "(" + partNumber + ")";
            }
            return deviceText;
        }
    }
}
