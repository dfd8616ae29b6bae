/*
 * Builds an install request holding a tool GUID, order code, part number and parsed device
 * identification, taken from a catalog item, a component or component data. A catalog item
 * supplies all four values directly. The two component-based constructors set no tool GUID and
 * read the product of the main engineering component, parsing its "DeviceIdentification" parameter
 * only when a string value is found. The parameterless constructor leaves every property at its
 * default.
 */
using Zallevia.ComponentData;
using Zallevia.ComponentData.Contract;
using Zallevia.ComponentData.Contract.Device;
using System;
using System.Linq;

namespace Zallevia.ToolSuite.Core.Workflows
{
    public class InstallItem
    {
        public InstallItem()
        { }

        public InstallItem(CatalogItem catalogItem)
        {
            ToolGuid = catalogItem.ToolGuid;
            OrderCode = catalogItem.OrderCode;
            PartNumber = catalogItem.PartNumber;
            DeviceIdentification = catalogItem.DeviceIdentification;
        }
        public InstallItem(Component component)
        {
            // Items built from components carry Guid.Empty as their tool GUID, so they can't point
            // at a specific tool.
            ToolGuid = Guid.Empty;
            // As on the line below, MainEngineeringComponent is null-checked here, so a
            // component without one leaves these values null.
            PartNumber = component.MainEngineeringComponent?.Product?.PartNumber;
            OrderCode = component.MainEngineeringComponent?.Product?.OrderCode;

            // The parameter is read by name through ParameterSet.GetValue, and a null result
            // leaves DeviceIdentification at its default.
            string di = component.MainEngineeringComponent?.Product?.ParameterSet.GetValue<string>("DeviceIdentification");
            {
                if (di != null)
                {
                    DeviceIdentification = DeviceIdentification.Parse(di);
                }
            }
        }

        public InstallItem(ComponentData.Contract.ComponentData componentData)
        {
            ToolGuid = Guid.Empty;
            PartNumber = componentData.MainEngineeringComponent?.Product?.PartNumber;
            OrderCode = componentData.MainEngineeringComponent?.Product?.OrderCode;

            // This lookup is null-conditional at every step, so a missing component, product,
            // parameter set or parameter named "DeviceIdentification" yields null and skips
            // parsing.
            string di = componentData.MainEngineeringComponent?.Product?.ParameterSet?.FirstOrDefault(p => p.Name == "DeviceIdentification")?.GetValue<string>();
            {
                if (di != null)
                {
                    DeviceIdentification = DeviceIdentification.Parse(di);
                }
            }
        }

        public Guid ToolGuid { get; set; }
        public string OrderCode { get; set; }
        public string PartNumber { get; set; }
        public DeviceIdentification DeviceIdentification { get; set; }
    }
}
