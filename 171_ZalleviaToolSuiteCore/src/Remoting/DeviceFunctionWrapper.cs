/*
 * Presents a wrapped IDeviceFunction through the same interface, reading and writing its members
 * via SafeInvoke, and relays CanExecuteChanged: caller handlers stay in a local delegate field
 * while the wrapped function is given only this wrapper's handler.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;

using Zallevia.Connection.Contract.Device;
using Zallevia.ToolSuite.SDK;

namespace Zallevia.ToolSuite.Core.Remoting
{
    [ExcludeFromCodeCoverage]
    internal class DeviceFunctionWrapper : LoggingWrapper<IDeviceFunction>, IDeviceFunction
    {
        public DeviceFunctionWrapper(IDeviceFunction deviceFunction, WrapperContext context) : base(deviceFunction, context)
        {
        }

        private Delegate _canExecuteChanged;

        public KeyValuePair<string, string>[] Headers
        {
            get { return base.SafeInvoke(deviceFunction => deviceFunction.Headers); }
            set { base.SafeInvoke(deviceFunction => deviceFunction.Headers = value); }
        }

        public bool CanExecute { get { return base.SafeInvoke(deviceFunction => deviceFunction.CanExecute); } }

        public string Name { get { return base.SafeInvoke(deviceFunction => deviceFunction.Name); } }

        public event EventHandler CanExecuteChanged
        {
            add
            {
                // The wrapped function is hooked only when Combine returns true and unhooked only
                // when Remove returns true, so those results decide how often the inner event
                // carries this wrapper's handler.
                if (DelegateHelper.Combine(ref _canExecuteChanged, value))
                {
                    base.SafeInvoke(deviceFunction => deviceFunction.CanExecuteChanged += DeviceFunction_CanExecuteChanged);
                }
            }
            remove
            {
                if (DelegateHelper.Remove(ref _canExecuteChanged, value))
                {
                    base.SafeInvoke(deviceFunction => deviceFunction.CanExecuteChanged -= DeviceFunction_CanExecuteChanged);
                }
            }
        }

        /// <summary>
        /// The wrapped function's sender is passed on unchanged; with no handler stored, the cast
        /// yields null and nothing is raised.
        /// </summary>
        private void DeviceFunction_CanExecuteChanged(object sender, EventArgs e)
        {
            (_canExecuteChanged as EventHandler)?.Invoke(sender, e);
        }
    }
}
