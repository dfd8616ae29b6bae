using System.Collections.Generic;
using System.Linq;
using Zallevia.Commissioning.DataModel.Interfaces;
using Zallevia.Commissioning.DataModel.Interfaces.DataModel;
using Zallevia.Commissioning.DataModel.Iodd;
using Zallevia.Commissioning.DataModel.Modules;
using Zallevia.Commissioning.PlugInEssentials.UI.WPF.AutomationSuite.Pages.Base;
using Zallevia.Plugin.IOLink.Localization;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.MethodDefinition;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.RoleDefinition;

namespace Zallevia.Plugin.IOLink.UI.Pages.ViewModels;

/// <summary>
/// DeviceControlPageViewModel class.
/// </summary>
/// <seealso cref="Zallevia.Commissioning.PlugInEssentials.UI.WPF.AutomationSuite.Pages.Base.DataPageViewModelBase" />
public class DeviceControlPageViewModel : DataPageViewModelBase
{
    private List<MethodGroupWrapper>? _methodGroups;

    /// <summary>
    /// Only the first data model is used; First throws if there is none, and a model of another
    /// type becomes null.
    /// </summary>
    private IoddDataModel? DataModel => DataModels().First() as IoddDataModel;

    /// <summary>
    /// Gets and sets method groups.
    /// </summary>
    public List<MethodGroupWrapper>? MethodGroups
    {
        get => _methodGroups;
        set
        {
            _methodGroups = value;
            OnPropertyChanged(nameof(MethodGroups));
            // The derived properties all read MethodGroups, so each must be raised here or bound
            // views keep stale values.
            OnPropertyChanged(nameof(HasAnyMethods));
            OnPropertyChanged(nameof(InfoBoxHeader));
            OnPropertyChanged(nameof(InfoBoxText));
            OnPropertyChanged(nameof(ShowDeviceStateInfoBox));
        }
    }

    /// <summary>
    /// Gets the ShowDeviceStateInfoBox.
    /// </summary>
    public bool ShowDeviceStateInfoBox => !IsOnline || !HasAnyMethods;

    /// <summary>
    /// Does the device has any methods?
    /// </summary>
    public bool HasAnyMethods => MethodGroups?.Any() ?? false;

    /// <summary>
    /// Gets the infobox header.
    /// </summary>
    public string InfoBoxHeader => HasAnyMethods
        ? LocalizedTexts.OfflineModeHeaderText
        : LocalizedTexts.DeviceControlPageTextNoCommandsAvailableHeader;

    /// <summary>
    /// Gets the infobox text.
    /// </summary>
    public string InfoBoxText => HasAnyMethods
        ? LocalizedTexts.DeviceControlPageTextOfflineHeaderText
        : LocalizedTexts.DeviceControlPageTextNoCommandsAvailableText;

    /// <summary>
    /// Initializes this instance.
    /// </summary>
    protected override void Initialize()
    {
        base.Initialize();
        Load();
    }

    /// <summary>
    /// Dates the model changed.
    /// </summary>
    /// <param name="dataModel">The data model.</param>
    /// <param name="args">The args.</param>
    protected override void DataModelChanged(IDataModel? dataModel, Commissioning.DataModel.Interfaces.Messenger.DataModelLoadedMessageArgs args)
    {
        base.DataModelChanged(dataModel, args);
        Load();
    }

    /// <summary>
    /// Resumes this instance.
    /// </summary>
    protected override void Resume()
    {
        base.Resume();
        Load();
    }

    /// <summary>
    /// Called when [online state changed].
    /// </summary>
    /// <param name="onlineState">The online state.</param>
    protected override void OnlineStateChanged(bool onlineState)
    {
        base.OnlineStateChanged(onlineState);
        // Existing groups get the new state without rebuilding them; the derived properties depend
        // on IsOnline too.
        UpdateOnlineState();
        OnPropertyChanged(nameof(HasAnyMethods));
        OnPropertyChanged(nameof(InfoBoxHeader));
        OnPropertyChanged(nameof(InfoBoxText));
        OnPropertyChanged(nameof(ShowDeviceStateInfoBox));
    }

    /// <summary>
    /// Actives the role changed.
    /// </summary>
    /// <param name="dataModel">The data model.</param>
    /// <param name="role">The role.</param>
    protected override void ActiveRoleChanged(IDataModel dataModel, IRoleDefinition role)
    {
        base.ActiveRoleChanged(dataModel, role);
        Load();
    }

    private void Load()
    {
        // Groups are rebuilt first so the online state is pushed onto the new wrappers, not the
        // discarded ones.
        SetMethodGroups();
        UpdateOnlineState();
    }

    private void UpdateOnlineState()
    {
        MethodGroups?.ForEach(x => x.IsOnline = IsOnline);
    }

    private void SetMethodGroups()
    {
        // Methods are grouped by component address, one group per component, each titled by that
        // address path.
        var groupedMethods = DataModel!.GetMethodDefinitions(true).ToLookup(x => x.ComponentAddress);
        var methodGroups = new List<MethodGroupWrapper>();
        foreach (var method in groupedMethods) methodGroups.Add(new MethodGroupWrapper(Messenger, method.Key.GetPath().Value, method));
        // Order by title
        methodGroups = methodGroups.Where(x => x.Buttons.Any()).OrderBy(x => x.Title).ToList();
        MethodGroups = methodGroups;
    }
}
