/*
 * Implements IDeviceDescriptionNode by forwarding every member to a wrapped node given at
 * construction. Each getter, the method and the one setter is a single SafeInvoke call from the
 * LoggingWrapper base. Each call takes a lambda over the wrapped node and null as the second
 * argument. Results such as Parent, Children, DeviceDescriptions and Action pass through
 * SafeInvoke without this class changing them. This class keeps no fields of its own.
 */
using System.Diagnostics.CodeAnalysis;

#pragma warning disable EX0005, EX0008
namespace Zallevia.ToolSuite.Core.Remoting
{
    using Zallevia.Common.Contract;
    using Zallevia.ComponentData.Contract;
    using Zallevia.ComponentData.Contract.Device;
    using Zallevia.ToolSuite.SDK;

    using System;
    using System.Linq;

    [ExcludeFromCodeCoverage]
    internal class DeviceDescriptionNodeWrapper : LoggingWrapper<IDeviceDescriptionNode>, IDeviceDescriptionNode
    {
        /// <summary>
        /// Both arguments are handed unchanged to the base constructor; no other setup happens
        /// here.
        /// </summary>
        public DeviceDescriptionNodeWrapper (IDeviceDescriptionNode wrappedObject, WrapperContext context) : base (wrappedObject, context)
        {
        }

        public bool ContainsText (string searchString, bool recurse)
        {
            // The lambda captures searchString and recurse and forwards them unchanged. This
            // method does no null or empty check on the search string.
            return this.SafeInvoke (node => node.ContainsText (searchString, recurse), null);
        }

        public Guid Id
        {
            get { return this.SafeInvoke (node => node.Id, null); }
        }

        public IEventSource<IItemBase, String> PropertyChanged
        {
            get { return this.SafeInvoke (node => node.PropertyChanged, null); }
        }

        public IParameterSet ParameterSet
        {
            get { return this.SafeInvoke (node => node.ParameterSet, null); }
        }

        public int Index
        {
            get { return this.SafeInvoke (node => node.Index, null); }
        }

        public DeviceDescriptionNodeData ExportData ()
        {
            return this.SafeInvoke (node => node.ExportData (), null);
        }

        public IDeviceDescriptionNode Parent
        {
            get { return this.SafeInvoke (node => node.Parent, null); }
        }

        public Boolean? IsNotificationEnabled
        {
            get { return this.SafeInvoke (node => node.IsNotificationEnabled, null); }
            // The lambda body is an assignment, so the new value is written to the wrapped node
            // from inside SafeInvoke and not directly. Null is a valid value here because the
            // property is a nullable bool.
            set { this.SafeInvoke(node => node.IsNotificationEnabled = value, null); }
        }

        public LocalizedIdentifier Name
        {
            get { return this.SafeInvoke (node => node.Name, null); }
        }

        public LocalizedString UpdateState
        {
            get { return this.SafeInvoke (node => node.UpdateState, null); }
        }

        public bool IsLocal
        {
            get { return this.SafeInvoke (node => node.IsLocal, null); }
        }

        public IDeviceDescriptionNodeList Children
        {
            // This getter creates no list wrapper itself. The child list comes back exactly as
            // SafeInvoke returns it.
            get { return this.SafeInvoke (node => node.Children, null); }
        }

        public IDeviceDescriptionList DeviceDescriptions
        {
            get { return this.SafeInvoke (node => node.DeviceDescriptions, null); }
        }

        public IAsyncAction<DeviceProgress> Action
        {
            // The async action object is returned as SafeInvoke yields it; this getter neither
            // starts nor awaits it.
            get { return this.SafeInvoke (node => node.Action, null); }
        }
    }
}
