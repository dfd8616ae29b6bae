/*
 * Serves as the device-details tab in the workspace right sidebar. It wraps a
 * ComponentDetailsViewModel that it creates and disposes. Refresh and SetInitialFocus raise the
 * SetFocus flag with a change notification and ask the details model to take focus, while Reset
 * only forwards to the details model.
 */
using Zallevia.Suite.Design.ComponentDetails.ViewModels;
using Zallevia.Theme.Icons;
using Zallevia.ToolSuite.AutomationIds;
using Zallevia.ToolSuite.SDK;
using Zallevia.ToolSuite.ViewModels.SuiteWorkspace;
using System;

namespace Zallevia.ToolSuite.TopologyEditor.ViewModels
{
    public class TopologyItemDetailViewModel : BindableBase, ISuiteWorkspaceRightSidebar, IDisposable
    {
        protected readonly SystemInstances _systemInstances;
        /// <summary>
        /// This backing field for SetFocus starts false and changes only through the setter.
        /// </summary>
        private bool _setInitialFocus;

        public TopologyItemDetailViewModel(SystemInstances systemInstances)
        {
            _systemInstances = systemInstances;

            ComponentDetailsViewModel = new ComponentDetailsViewModel();
            Name = Properties.Resources.Suite_DeviceDetails;
            Icon = ControlIcons.GetIcon("files-empty2");
            _setInitialFocus = false;
        }
        public string AutomationId => HomeAutomationIds.DeviceDetailsSidebarTabheaderId;
        public string ToolTip => Properties.Resources.Suite_DeviceDetailsSidebarTooltip;
        public string Name { get; }
        public object Icon { get; }
        public ComponentDetailsViewModel ComponentDetailsViewModel { get; }

        public void Refresh()
        {
            SetInitialFocus();
        }

        public void SetInitialFocus()
        {
            // The setter raises PropertyChanged even when the value is already true, so bindings
            // are notified on every call.
            this.SetFocus = true;
            this.ComponentDetailsViewModel.SetFocus();
        }

        public bool SetFocus
        {
            get
            {
                return _setInitialFocus;
            }
            set
            {
                this._setInitialFocus = value;
                this.OnPropertyChanged(nameof(SetFocus));
            }
        }
        public void Reset()
        {
            this.ComponentDetailsViewModel.Reset();
        }
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
        protected virtual void Dispose(bool disposing)
        {
            // The null-conditional call skips disposal when no details model exists.
            this.ComponentDetailsViewModel?.Dispose();
        }
    }
}
