/*
 * Extends the device-description node wrapper with three read-only members of
 * IDeviceDescriptionNode2, each fetched from the wrapped node on every read through the generic
 * SafeInvoke naming that interface.
 */
namespace Zallevia.ToolSuite.Core.Remoting {
    using System.Diagnostics.CodeAnalysis;
    using Zallevia.Common.Contract;
    using Zallevia.ComponentData.Contract.Device;
    using Zallevia.ToolSuite.SDK;

    [ExcludeFromCodeCoverage]
    internal class DeviceDescriptionNode2Wrapper : DeviceDescriptionNodeWrapper, IDeviceDescriptionNode2 {
        /// <summary>
        /// The constructor's parameter type ensures the wrapped node implements
        /// IDeviceDescriptionNode2 for those calls.
        /// </summary>
        public DeviceDescriptionNode2Wrapper(IDeviceDescriptionNode2 wrappedObject, WrapperContext context) : base(wrappedObject, context) {
        }

        public InstallationState State {
            get { return SafeInvoke<IDeviceDescriptionNode2, InstallationState>(n => n.State); }
        }

        public bool CanNotify {
            get { return SafeInvoke<IDeviceDescriptionNode2, bool>(n => n.CanNotify); }
        }

        public LocalizedString NotificationOptionToolTip {
            get { return SafeInvoke<IDeviceDescriptionNode2, LocalizedString>(n => n.NotificationOptionToolTip); }
        }
    }
}
