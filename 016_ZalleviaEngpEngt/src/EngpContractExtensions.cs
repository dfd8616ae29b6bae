using Zallevia.Engp.Workflows;

namespace Zallevia.Engp.Engt
{
    /// <summary>
    /// Hands the contract's device and method target, which hold the contract's copies of the ENGP
    /// types, to the workflows, which read the parser interface's.
    /// </summary>
    public static class EngpContractExtensions
    {
        /// <summary>
        /// The same channel, methods, version and buffer size as a device the workflows run on.
        /// </summary>
        public static IEngpDevice ToWorkflowDevice(this Zallevia.Engp.Contract.IEngpDevice engpDevice)
        {
            var version = engpDevice.SupportedEngpVersion;
            return new EngpDevice(engpDevice.ComChannel, new EngpDeviceInfo
            {
                SupportedMethods = engpDevice.SupportedMethods,
                SupportedEngpVersion = version == null ? null : new Parser.Interface.EngpVersion(version.Format, version.Major, version.Minor),
                SupportedBufferSize = engpDevice.SupportedBufferSize
            });
        }

        /// <summary>
        /// Null stays null: the method then goes to the device itself.
        /// </summary>
        public static Parser.Interface.EngpMethodTarget ToWorkflowTarget(this Zallevia.Engp.Contract.EngpMethodTarget target)
        {
            return target == null ? null : new Parser.Interface.EngpMethodTarget(target.SubSystem, target.InstanceNo);
        }
    }
}
