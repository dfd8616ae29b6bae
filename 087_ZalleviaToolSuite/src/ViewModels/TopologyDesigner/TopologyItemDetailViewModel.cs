/*
 * Backs the device-details sidebar tab for a topology item. It takes its tooltip, name and icon
 * from resources and wraps a ComponentDetailsViewModel, passing Refresh, focus and Reset requests
 * on to it. A SetFocus flag raises PropertyChanged so a bound view can react whenever focus is
 * requested.
 */
using System.ComponentModel;
using Zallevia.Suite.Design.ComponentDetails.ViewModels;
using Zallevia.Theme.Icons;
using Zallevia.ToolSuite.AutomationIds;
using Zallevia.ToolSuite.Properties;
using Zallevia.ToolSuite.ViewModels.SuiteWorkspace;

namespace Zallevia.ToolSuite.ViewModels.TopologyDesigner
{
    public class TopologyItemDetailViewModel : INotifyPropertyChanged, ISuiteWorkspaceRightSidebar
    {
        protected readonly SystemInstances _systemInstances;
        /// <summary>
        /// Backing field for SetFocus; false until SetInitialFocus runs.
        /// </summary>
        private bool _setInitialFocus;

        public string ToolTip { get; } = Resources.Suite_DeviceDetailsSidebarTooltip;

        public TopologyItemDetailViewModel(SystemInstances systemInstances)
        {
            _systemInstances = systemInstances;
            ComponentDetailsViewModel = new ComponentDetailsViewModel();
            Name = Resources.Suite_DeviceDetails;

            Icon = ControlIcons.GetIcon("files-empty2");
            _setInitialFocus = false;
        }

        public string AutomationId => HomeAutomationIds.DeviceDetailsSidebarTabheaderId;
        public string Name { get; }
        public object Icon { get; }
        /// <summary>
        /// Refresh does not reload any data; it only requests initial focus again.
        /// </summary>
        public void Refresh()
        {
            SetInitialFocus();
        }

        public void SetInitialFocus()
        {
            // Setting the flag raises PropertyChanged before the inner details model is asked to
            // take focus.
            SetFocus = true;
            ComponentDetailsViewModel.SetFocus();
        }

        public void Reset()
        {
            ComponentDetailsViewModel.Reset();
        }

        public ComponentDetailsViewModel ComponentDetailsViewModel { get; }
        public bool IsOnline { get; private set; }
        public SystemInstances SystemInstances { get { return _systemInstances; } }
        #region PropertyChanged

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// When called with no argument, as the SetFocus setter does, the event carries a null
        /// property name, which WPF bindings treat as every property having changed.
        /// </summary>
        protected virtual void OnPropertyChanged(string propertyName = null)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        #endregion

        public bool SetFocus
        {
            get => _setInitialFocus;
            // There is no equality check, so assigning true again still notifies, and each Refresh
            // re-signals focus.
            set { _setInitialFocus = value; OnPropertyChanged(); }
        }
    }
}
