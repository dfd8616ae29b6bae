/*
 * Base view model for one app entry in a sidebar list. It wraps an array of download helpers, and
 * the first helper supplies the title, version, subtitle, date and download state. Changes to the
 * status and tooltip notify bindings and call a virtual hook, so derived classes can refresh their
 * command buttons. Activating the item shows it as the host's content and then moves focus to the
 * host's hero button.
 */
using Zallevia.Suite.Design.ComponentDetails.ViewModels;
using Zallevia.Suite.Design.ComponentDetails.ViewModels.Functions;
using Zallevia.Connection.Contract.Device.DeviceJob;
using Zallevia.DialogService;
using Zallevia.DeviceServices.Model;
using Zallevia.ToolSuite.AutomationIds;
using Zallevia.ToolSuite.Core;
using Zallevia.ToolSuite.SDK.Threading;
using System;

namespace Zallevia.DeviceServices.View.ViewModels.SidebarFunctionViewModels.Apps
{
  public class SidebarAppsItemViewModelBase : BaseListItemFunctionViewModel, IVersionedItem
  {
    #region Member
    private string _statusToolTip;
    private AppFileStatus _status = AppFileStatus.InstalledOnDevice;
    /// <summary>
    /// Set during construction from the thread that runs the constructor, and exposed to derived
    /// classes through UIContext.
    /// </summary>
    private readonly UIContext _uiContext = UIContext.FromCurrentThread();
    #endregion

    #region Properties
    protected SystemInstancesBase SystemInstances { get; }
    protected IDialogService DialogService { get; }
    protected IDeviceJobScheduler JobScheduler { get; }
    protected RescanDeviceHandler RescanHandler { get; }
    protected UIContext UIContext => _uiContext;
    #endregion

    #region Constructor
    public SidebarAppsItemViewModelBase(IFunctionHost functionHost, IFunctionViewModel previousFunctionViewModel, AppDownloadHelper[] appDownloadHelpers, SystemInstancesBase systemInstances, IDialogService dialogService, RescanDeviceHandler rescanHandler)
      : base(functionHost, previousFunctionViewModel, DeviceServiceAutomationIds.DeviceActionsAppListId)
    {
      SystemInstances = systemInstances;
      DialogService = dialogService;
      // Because of the null-conditional call, this stays null when the scheduler service is
      // absent, so derived classes must check it before use.
      JobScheduler = systemInstances.DeviceServicesManager.DeviceJobSchedulerService?.GetDeviceJobScheduler(DeviceJobSchedulerId.Default);
      RescanHandler = rescanHandler;
      AppDownloadHelpers = appDownloadHelpers;
      // Title reads AppDownloadHelpers[0], so this line must come after that assignment, and a
      // null or empty array makes the constructor throw.
      Title = AppDownloadHelper.AppModel.Name;
    }
    #endregion

    #region Properties

    public AppDownloadHelper AppDownloadHelper => AppDownloadHelpers[0];
    public AppDownloadHelper[] AppDownloadHelpers { get; }

    public bool IsEnabled => !IsDownloading;

    public bool IsDownloading => AppDownloadHelper.IsDownloadingOrTransferring;

    public AppFileStatus Status
    {
      get => _status;
      set
      {
        // Setting the same value returns early, with no notification and no button update.
        if (value == _status)
        {
          return;
        }
        _status = value;
        OnPropertyChanged();
        UpdateCommandButtonSettings();
      }
    }

    public string Version => AppDownloadHelper.Version;

    public string SubTitle => AppDownloadHelper.SubTitle;

    /// <summary>
    /// Keeps only the day, so a time of 14:30 becomes midnight of that date.
    /// </summary>
    public DateTime VersionDate => AppDownloadHelper.Date.Date;

    public string StatusToolTip
    {
      get => _statusToolTip;
      set
      {
        // The hook runs only when SetProperty reports a change.
        if (SetProperty(ref _statusToolTip, value))
        {
          UpdateCommandButtonSettings();
        }
      }
    }
    #endregion

    #region Methods
    public override void SetFocus()
    {
      _functionHost.InitFocusToHeroButton();
    }

    /// <summary>
    /// Does nothing by default; derived classes override it.
    /// </summary>
    protected virtual void UpdateCommandButtonSettings() { }
    #endregion

    #region Helper Methods
    protected override void ActivateAction(object obj)
    {
      base.ActivateAction(obj);
      // The item is made the host's content before focus is set.
      _functionHost.SetContent(this, true);
      SetFocus();
    }
    #endregion
  }
}
