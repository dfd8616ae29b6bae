/*
 * Presents the tool option pages as a selectable list and tracks which page is selected. The
 * collection passed in is stored as it is, not copied, so pages the caller later adds or removes
 * appear in AvailableTools.
 */
using System.Collections.ObjectModel;
using Zallevia.CustomWindow.BackstageViewModels;
using Zallevia.ToolSuite.Core.Managers.Configuration;
using Zallevia.ToolSuite.Properties;

namespace Zallevia.ToolSuite.ViewModels.Backstage.Options
{
    /// <summary>
    /// Contains the data for the left hand editor list with one or multiple tools.
    /// </summary>
    public class ToolOptionsListViewModel : BackstageItemViewModel
    {
        protected readonly SystemInstances _systemInstances;

        private ToolOptionsViewModel _selectedTool;

        public ObservableCollection<ToolOptionsViewModel> AvailableTools { get; }

        public ToolOptionsViewModel SelectedTool
        {
            get => _selectedTool;
            set
            {
                // Notifications fire only on a real change. IsToolSelected is raised as well
                // because it is computed from SelectedTool and has no setter of its own.
                if (_selectedTool != value)
                {
                    _selectedTool = value;
                    OnPropertyChanged(nameof(SelectedTool));
                    OnPropertyChanged(nameof(IsToolSelected));
                }
            }
        }

        public ToolOptionsListViewModel(SystemInstances systemInstances, BackstageViewModel backstageViewModel,
            ObservableCollection<ToolOptionsViewModel> toolOptionsViewModels)
        {
            BackstageViewModel = backstageViewModel;
            Caption = Resources.Suite_Plugins;
            _systemInstances = systemInstances;
            AvailableTools = toolOptionsViewModels;
        }

        public bool IsToolSelected => SelectedTool != null;
    }
}
