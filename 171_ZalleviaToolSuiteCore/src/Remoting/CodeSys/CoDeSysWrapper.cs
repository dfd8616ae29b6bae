using System.Diagnostics.CodeAnalysis;
using Zallevia.CoDeSys.Contract;
using Zallevia.CoDeSys.Contract.Command;
using Zallevia.CoDeSys.Contract.View;
using Zallevia.Common.Contract;
using Zallevia.ToolSuite.SDK;

namespace Zallevia.ToolSuite.Core.Remoting.CodeSys
{
    /// <summary>
    /// Forwards every member of ICoDeSys to the wrapped instance through SafeInvoke, so each access
    /// is routed through the LoggingWrapper base; new interface members must be forwarded the same
    /// way.
    /// </summary>
    [ExcludeFromCodeCoverage]
    internal class CoDeSysWrapper : LoggingWrapper<ICoDeSys>, ICoDeSys
    {
        /// <summary>
        /// Both the wrapped object and the context are handed straight to LoggingWrapper; this
        /// class keeps no state of its own.
        /// </summary>
        public CoDeSysWrapper(ICoDeSys wrappedObject, WrapperContext context) : base(wrappedObject, context)
        {
        }

        /// <summary>
        /// Gets the current state of the CoDeSys Interface.
        /// </summary>
        public CoDeSysState State => SafeInvoke(cds => cds.State);

        /// <summary>
        /// The Frame
        /// </summary>
        public ICdsFrame Frame => SafeInvoke(cds => cds.Frame);

        /// <summary>
        /// Returns the WorkspaceManager, for managing connection settings, and device repository.
        /// </summary>
        public IWorkspaceManager WorkspaceManager => SafeInvoke(cds => cds.WorkspaceManager);

        /// <summary>
        /// Returns the ProjectManager, for managing CoDeSys projects.
        /// </summary>
        public ICdsProjectManager ProjectManager => SafeInvoke(cds => cds.ProjectManager);

        /// <summary>
        /// Returns the OnlineManager, for managing online activities.
        /// </summary>
        public ICdsOnlineManager OnlineManager => SafeInvoke(cds => cds.OnlineManager);


        /// <summary>
        /// Manages CoDeSys and TCI device descriptions.
        /// </summary>
        public ICdsDeviceRepository DeviceRepository => SafeInvoke(cds => cds.DeviceRepository);

        /// <summary>
        /// Gets the command manager, allowing executing common actions.
        /// </summary>
        public ICdsCommandManager CommandManager => SafeInvoke(cds => cds.CommandManager);

        /// <summary>
        /// ActionReported Raises every time an action is reported.
        /// </summary>
        IEventSource<ICoDeSys, string> ICoDeSys.ActionReported => SafeInvoke(cds => cds.ActionReported);
    }
}
