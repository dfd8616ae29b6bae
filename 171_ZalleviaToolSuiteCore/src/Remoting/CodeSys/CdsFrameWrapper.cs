/*
 * Stands in for an ICdsFrame by passing each call unchanged to the wrapped frame through
 * SafeInvoke: opening editor views and views, closing views, looking up device editor pages, and
 * opening or closing the add-device dialog. The ICdsFrame2 and ICdsFrame3 wrappers derive from
 * this class and inherit these members.
 */
using System;
using Zallevia.CoDeSys.Contract;
using Zallevia.CoDeSys.Contract.View;
using Zallevia.ToolSuite.SDK;

namespace Zallevia.ToolSuite.Core.Remoting.CodeSys
{
    internal class CdsFrameWrapper : LoggingWrapper<ICdsFrame>, ICdsFrame
    {
        public CdsFrameWrapper(ICdsFrame wrappedObject, WrapperContext context)
            : base(wrappedObject, context)
        {
        }

        /// <summary>
        /// The class and ICdsEditorView constraint on T matches the interface method, so T passes
        /// straight through to the wrapped frame's generic call.
        /// </summary>
        public T OpenEditorView<T>(Guid objectGuid, Guid factoryGuid, string instanceData, Guid workspaceInstanceId)
            where T : class, ICdsEditorView
        {
            return SafeInvoke(frame =>
                frame.OpenEditorView<T>(objectGuid, factoryGuid, instanceData, workspaceInstanceId));
        }

        public ICdsView OpenView(Guid factoryGuid, string instanceData, Guid workspaceInstanceId)
        {
            return SafeInvoke(frame => frame.OpenView(factoryGuid, instanceData, workspaceInstanceId));
        }

        public void CloseView(Guid viewInstanceId)
        {
            // Void calls use a statement lambda, so nothing is returned.
            SafeInvoke(frame => { frame.CloseView(viewInstanceId); });
        }

        public ICdsEditorPage GetDeviceEditorPage(Guid deviceGuid, string pageName, Guid workspaceInstanceId)
        {
            return SafeInvoke(frame => frame.GetDeviceEditorPage(deviceGuid, pageName, workspaceInstanceId));
        }

        public void OpenAddDeviceDialog(AddDeviceMode mode)
        {
            SafeInvoke(frame => { frame.OpenAddDeviceDialog(mode); });
        }

        public void CloseAddDeviceDialog()
        {
            SafeInvoke(frame => { frame.CloseAddDeviceDialog(); });
        }
    }
}
