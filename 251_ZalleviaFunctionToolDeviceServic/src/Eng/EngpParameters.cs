/*
 * Holds ParameterSpecification instances for firmware version, module code, hardware revision and
 * application tag, each built from a distinct numeric identifier with the same 0 and null
 * arguments.
 */
using Zallevia.Engp.Workflows;
using Zallevia.Engp.Workflows.ParameterOperations;

namespace Zallevia.FunctionTool.DeviceServices.Eng
{
    public static class EngpParameters
    {
        /// <summary>
        /// As static readonly fields, each is created once when the class is initialized and the
        /// same instance is shared by all readers.
        /// </summary>
        public static readonly ParameterSpecification FirmwareVersion = new ParameterSpecification(960u, 0, null);
        public static readonly ParameterSpecification ModuleCode = new ParameterSpecification(20000u, 0, null);
        public static readonly ParameterSpecification HardwareRevision = new ParameterSpecification(20093u, 0, null);  
        public static readonly ParameterSpecification ApplicationTag = new ParameterSpecification(20118u, 0, null);
    }
}
