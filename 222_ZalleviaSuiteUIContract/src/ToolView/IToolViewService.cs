using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Zallevia.Plugin.Contract.Annotations;

namespace Zallevia.SuiteUI.Contract.ToolView
{
    /// <summary>
    /// Do not use anymore. Use the enhanced interface IToolViewService2 instead.
    /// Because of the backward compatibility with 2.3.3.0 and IToolViewService, this interface can not be changed.
    /// </summary>
#warning Do not use anymore. Use the enhanced interface IToolViewService2 instead.
#pragma warning disable CS1591 // G not mark Obsolete attribute because this is a interface that cannot be changed directly
    [UIService("ToolViewV1")]
    public interface IToolViewService : IDisposable
    {
        /// <summary>
        /// Gets a list of the contexts, that might become available sometime during runtime.
        /// </summary>
        IEnumerable<IContextView> Contexts { get; }

        /// <summary>
        /// Event fired when <see cref="Contexts"/> has changed. The host needs to
        /// update its main navigation, once the event is fired.
        /// </summary>
        event EventHandler ContextCollectionChanged;

        /// <summary>
        /// The clients tool view contexts are self initialized, from their side the called.
        /// The implementing method needs to iterate and initialize all tool view contexts, so the
        /// initialized data can be used by the client.
        /// </summary>
        /// <returns>Asynchronous task.</returns>
        Task InitializeAsync();

        /// <summary>
        /// The clients tool view is activated or changed. The implementing method needs to
        /// notify registered tool view contexts (IContextView), that it become active or 
        /// active view changed.
        /// </summary>
        void ContextChanged(string navigationUrl);

        /// <summary>
        /// The clients tool view is no longer active. The implementing method needs to
        /// notify registered tool view contexts (IContextView), that it become deactivated.
        /// </summary>
        void LostContext();
    }
#pragma warning restore CS1591

    /// <summary>
    /// Do not use anymore. Use the enhanced interface IToolViewService3 instead.
    /// Because of the backward compatibility with 2.8.0.0 and IToolViewService2, this interface can not be changed.
    /// </summary>
#warning Do not use anymore. Use the enhanced interface IToolViewService3 instead.
#pragma warning disable CS1591 // G not mark Obsolete attribute because this is a interface that cannot be changed directly
    public interface IToolViewService2 : IToolViewService
    {
        /// <summary>
        /// These settable counts stay undocumented because IToolViewService2 cannot change; they
        /// sit beside the per-context counts on IContextView2.
        /// </summary>
        int ErrorCount { get; set; }
        int WarningCount { get; set; }
        int InfoCount { get; set; }
    }
#pragma warning restore CS1591
}
