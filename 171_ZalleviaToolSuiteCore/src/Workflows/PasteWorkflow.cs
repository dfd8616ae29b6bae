/*
 * Pastes a component graph from the clipboard into the component manager as a Workflow.
 * PreExecuteAsync may start a blocking progress display and reports whether the clipboard holds
 * graph data. MainExecuteAsync then reads that data, imports it, and keeps the imported components
 * and connections for callers. Import progress is routed through OnProgressAsync. The
 * KeepUIResponsiveOnComponentInit setting chooses, in both steps, between the shared progress
 * handler and per-component progress text.
 */
using Zallevia.ToolSuite.Core.Clipboard;
using Zallevia.ToolSuite.Core.Data;
using Zallevia.ToolSuite.Core.Managers.Component;
using Zallevia.ToolSuite.Core.Managers.Settings;
using Zallevia.ToolSuite.Core.Properties;
using Zallevia.ToolSuite.SDK;
using Zallevia.ToolSuite.SDK.Clipboard;
using Zallevia.ToolSuite.SDK.Workflows;
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Threading;
using System.Threading.Tasks;
using Zallevia.ToolSuite.SDK.SuiteUI;
using Workflow = Zallevia.ToolSuite.SDK.Workflows.Workflow;

namespace Zallevia.ToolSuite.Core.Workflows
{
    public class PasteWorkflow : Workflow
    {
        protected static readonly Log Logger = new Log(MethodBase.GetCurrentMethod().DeclaringType);

        private readonly ISettingsManager _settingsManager;
        private IEnumerable<SuiteComponent> _pastedComponents;
        private IEnumerable<SuiteConnection> _pastedConnections;

        public PasteWorkflow(IComponentManager componentManager, ClipboardManager clipboardManager, ISettingsManager settingsManager)
        {
            _settingsManager = settingsManager;
            ComponentManager = componentManager;
            ClipboardManager = clipboardManager;
        }

        protected IComponentManager ComponentManager { get; }
        protected ClipboardManager ClipboardManager { get; }

        /// <summary>
        /// Unset until MainExecuteAsync finishes the import; reads go through Safe().
        /// </summary>
        public IEnumerable<SuiteComponent> PastedComponents
        {
            get => this._pastedComponents.Safe();
            private set => this._pastedComponents = value;
        }

        public IEnumerable<SuiteConnection> PastedConnections
        {
            get => this._pastedConnections.Safe();
            private set => this._pastedConnections = value;
        }

        protected override async Task<bool> PreExecuteAsync(CancellationToken ct)
        {
            // The progress range 0 to 1000 is begun only in blocking mode, matching the branch in
            // OnProgressAsync that updates this handler.
            if (!_settingsManager.KeepUIResponsiveOnComponentInit)
            {
                await this.ProgressHandler.BeginProgressAsync(null, null, null, 0, 1000);
            }

            // Reports whether the clipboard holds ClipboardComponentGraphData; in blocking mode,
            // progress has already begun by this point.
            return ClipboardManager.ContainsData<ClipboardComponentGraphData>();
        }

        protected override async Task<bool> MainExecuteAsync(CancellationToken ct)
        {
            await this.OnProgressAsync(Resources.SuiteCore_Pasting, null, null);

            var graphData = ClipboardManager.PasteFromClipboard<ClipboardComponentGraphData>();
            // Throws rather than passing null into the import.
            if (graphData is null)
            {
                throw new InvalidOperationException("No clipboard data!");
            }

            // The import callback calls OnProgressAsync without awaiting it, so each progress
            // update runs alongside ImportFromClipboardAsync.
            Logger.Info(string.Format("Pasting {0} Components from Clipboard", graphData.Components.Length));

            (PastedComponents, PastedConnections) = await ComponentManager.ImportFromClipboardAsync(graphData,
                (captionKey, message, component) => { this.OnProgressAsync(captionKey, message, component); }, ct);

            return true;
        }

        protected Task OnProgressAsync(string captionKey, string message, SuiteComponent component)
        {
            // A caption key with no resource is used as the text itself. With a component, the
            // text is a format string: a resource "Initializing {0}" for a component named "PLC1"
            // becomes "Initializing PLC1".
            string caption = Resources.ResourceManager.GetString(captionKey) ?? captionKey;
            caption = component != null ? string.Format(caption, component.Name) : caption;
            if (!_settingsManager.KeepUIResponsiveOnComponentInit)
            {
                // Blocking mode: a null message is shown as the generic please-wait text.
                return this.ProgressHandler.UpdateProgressAsync(caption, message ?? Resources.SuiteCore_PleaseWait);
            }

            // Responsive mode: only calls that carry a component are shown, as that component's
            // progress text; the rest are dropped.
            if (component != null)
            {
                component.ProgressText = ComponentProgressHandler.BuildProgressText(caption, message);
            }

            return Task.CompletedTask;
        }
    }
}
