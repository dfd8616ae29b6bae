/*
 * Holds one optional selection from the parent page's DataModelViewModels, labelled with a name
 * and an optional priority; a command clears the selection.
 */
using System.Collections.ObjectModel;
using Zallevia.Commissioning.Common;
using Zallevia.Commissioning.DataModel.UI.WPF.ViewModels;
using Zallevia.Theme.Infrastructure;

namespace Zallevia.Commissioning.PlugInEssentials.UI.WPF.AutomationSuite.Pages.DeviceDescriptionPage.ViewModels;

public class SelectedBaseContainerWrapper : ObservableBase
{
    #region Fields

    private DataModelViewModel _selectedBaseContainer;

    #endregion

    #region Constructor

    public SelectedBaseContainerWrapper(DeviceDescriptionPageViewModel parent, string name, uint? priority = null)
    {
        Parent = parent;
        Name = name;
        Priority = priority;

        RemoveSelectionCommand = new RelayCommand(_ => SelectedBaseContainer = null);
    }

    #endregion

    #region Properties

    public DeviceDescriptionPageViewModel Parent { get; }

    public string Name { get; }

    /// <summary>
    /// Example: priority 3 gives the fixed sentence, a line break and "Priority: 3"; without a
    /// priority only the sentence is returned.
    /// </summary>
    public string Description
    {
        get
        {
            if (Priority is null)
            {
                return "Has to be loaded before use.";
            }

            return $"Has to be loaded before use.\nPriority: {Priority}";
        }
    }

    public uint? Priority { get; }

    public RelayCommand RemoveSelectionCommand { get; }

    public DataModelViewModel SelectedBaseContainer
    {
        get => _selectedBaseContainer;
        set
        {
            // Assigning the same item again raises no change notification.
            if (Equals(value, _selectedBaseContainer))
            {
                return;
            }

            _selectedBaseContainer = value;

            OnPropertyChanged();
        }
    }

    /// <summary>
    /// The collection is read through the parent on each access, so it reflects whatever the parent
    /// holds at that moment, including null.
    /// </summary>
    public ObservableCollection<DataModelViewModel> BaseContainers => Parent.DataModelViewModels;

    #endregion
}
