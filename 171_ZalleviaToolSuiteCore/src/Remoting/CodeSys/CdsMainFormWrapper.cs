/*
 * Wraps an ICdsMainForm so its show, activate, bring-to-front, hide and open-devices-view calls go
 * through SafeInvokeAsync, which hands back the resulting task, while the Visible property is read
 * through SafeInvoke.
 */
using System;
using System.Threading.Tasks;
using Zallevia.CoDeSys.Contract.View;
using Zallevia.ToolSuite.SDK;

namespace Zallevia.ToolSuite.Core.Remoting.CodeSys
{
    internal class CdsMainFormWrapper : LoggingWrapper<ICdsMainForm>, ICdsMainForm
    {
        public CdsMainFormWrapper(ICdsMainForm wrappedObject, WrapperContext context)
            : base(wrappedObject, context)
        {
        }

        public Task ShowAsync()
        {
            return SafeInvokeAsync(form => form.ShowAsync());
        }

        public Task ActivateAsync()
        {
            return SafeInvokeAsync(form => form.ActivateAsync());
        }

        public Task BringToFrontAsync()
        {
            return SafeInvokeAsync(form => form.BringToFrontAsync());
        }

        public Task HideAsync()
        {
            return SafeInvokeAsync(form => form.HideAsync());
        }

        public Task OpenDevicesViewAsync(Guid[] guidsToSelect)
        {
            // The selection array is passed on unchanged, so any handling of null or empty arrays
            // is up to the wrapped form.
            return SafeInvokeAsync(form => form.OpenDevicesViewAsync(guidsToSelect));
        }

        public bool Visible
        {
            get { return SafeInvoke(form => form.Visible); }
        }
    }
}
