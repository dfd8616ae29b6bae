namespace Zallevia.ToolSuite.ViewModels.Backstage.DeviceOptions
{
    using System.Collections.ObjectModel;
    using Zallevia.CustomWindow.BackstageViewModels;
    using Zallevia.ToolSuite.Core.Managers.Configuration;
    using Zallevia.ToolSuite.Core.Managers.Settings;
    using Zallevia.ToolSuite.Properties;

    /// <summary>
    /// Tool options list view model.
    /// </summary>
    public class ToolOptionsListViewModel : BackstageItemViewModel
    {
        /// <summary>
        /// Protected so derived backstage lists can reach the suite services.
        /// </summary>
        protected readonly SystemInstances _systemInstances;

        /// <summary>
        /// backing field for <see cref="SelectedTool"/>.
        /// </summary>
        private ToolOptionsViewModel _selectedTool;

        /// <summary>
        /// Gets the tools available.
        /// </summary>
        public ObservableCollection<ToolOptionsViewModel> AvailableTools { get; }

        /// <summary>
        /// Gets or sets the selected tool item.
        /// </summary>
        public ToolOptionsViewModel SelectedTool
        {
            get => _selectedTool;
            set
            {
                // IsToolSelected is derived from SelectedTool, so it is notified together with it.
                if (_selectedTool != value)
                {
                    _selectedTool = value;
                    OnPropertyChanged();
                    OnPropertyChanged(nameof(IsToolSelected));
                }
            }
        }
        /// <summary>
        /// Initializes a new instance of the <see cref="ToolOptionsListViewModel"/> class.
        /// </summary>
        /// <param name="systemInstances">the system instances.</param>
        /// <param name="backstageViewModel">the parent backstage view model.</param>
        public ToolOptionsListViewModel(SystemInstances systemInstances, BackstageViewModel backstageViewModel, ObservableCollection<ToolOptionsViewModel> toolOptionsViewModels)
        {
            this.BackstageViewModel = backstageViewModel;
            this.Caption = Resources.Suite_Plugins;
            this._systemInstances = systemInstances;
            // The collection is taken from the caller, not copied, so changes the caller makes to
            // it show up in this list.
            this.AvailableTools = toolOptionsViewModels;
        }

        /// <summary>
        /// Gets a value whether a tool was selected.
        /// </summary>
        public bool IsToolSelected => SelectedTool != null;
    }
}
