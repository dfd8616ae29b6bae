using System;
using System.Threading.Tasks;
using Zallevia.Common.Contract;
using Zallevia.CoDeSys.Contract.View;
using Zallevia.ToolSuite.SDK;

namespace Zallevia.ToolSuite.Core.Remoting.CodeSys
{
    /// <summary>
    /// Adds window-handle, positioning and window-event members on top of CdsMainFormWrapper.
    /// </summary>
    internal class CdsMainForm1Wrapper : CdsMainFormWrapper, ICdsMainForm1
    {
        public CdsMainForm1Wrapper(ICdsMainForm1 wrappedObject, WrapperContext context)
            : base(wrappedObject, context)
        {
        }

        public Task SetPositionAsync(IntPtr sourceWindow)
        {
            // Uses SafeInvokeAsync like the base class, so a failure raised by the returned task
            // is caught as well as one while starting the call.
            return SafeInvokeAsync((ICdsMainForm1 form) => form.SetPositionAsync(sourceWindow));
        }

        public IntPtr Handle
        {
            // The handle belongs to the tool's window, and this value is what the wrapped form
            // reports.
            get { return SafeInvoke((ICdsMainForm1 form) => form.Handle); }
        }

        public IEventSource<ICdsMainForm, IClosingEventArgs> Closing
        {
            get { return SafeInvoke((ICdsMainForm1 form) => form.Closing); }
        }

        public IEventSource<ICdsMainForm, bool> VisibleChanged
        {
            get { return SafeInvoke((ICdsMainForm1 form) => form.VisibleChanged); }
        }
    }
}
