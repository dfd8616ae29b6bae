/*
 * Adapts a host-facing dialog contract to a wrapped dialog service. Each public call converts the
 * contract's icons, buttons and dialog objects into the wrapped service's types, sometimes awaits
 * a UI-ready task, forwards the call and maps the result back. Message dialogs pass through one
 * static SynchronizedTaskRunner that every instance shares. Custom dialogs are wrapped in a view
 * model whose content is resolved by a view provider on a thread-pool task. Overlay show and hide
 * requests go through a second runner built on the UI dispatcher, and they post view-model writes
 * to that dispatcher. Opening and closing notifications from the wrapped service are re-raised on
 * the thread pool.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Threading;
using Zallevia.ToolSuite.Core.Managers.Component;
using Zallevia.ToolSuite.Core.Managers.Settings;
using Zallevia.ToolSuite.Core.Workflows;
using Zallevia.ToolManagement;
using Zallevia.ToolSuite.SDK;
using log4net;
using Zallevia.SuiteUI.Contract;
using Zallevia.SuiteUI.Contract.Dialog;
using Zallevia.SuiteFundamentals.Presentation.ViewProvider;
using Zallevia.SuiteFundamentals.Presentation.ViewModels;
using Zallevia.Tool.Contract;
using Zallevia.ToolSuite.SDK.Threading;


namespace Zallevia.SuiteFundamentals.Presentation.DialogService
{
  /// <summary>
  /// Wraps a contract custom dialog in the shape the wrapped service shows. InitializeAsync must
  /// finish before the dialog is shown, because Content stays null until the view provider resolves
  /// it.
  /// </summary>
  public class SuiteCustomDialogViewModel : Zallevia.DialogService.ICustomDialog
  {
    public event EventHandler ClosingRequired;

    /// <summary>
    /// Defaults to true. ShowCustomDialogAsync sets it to false only on the path that has no
    /// ToolObjects but does have a tool.
    /// </summary>
    public bool IsCloseButtonVisible { get; set; } = true;

    private SuiteViewProvider _suiteViewProvider;

    public string Caption { get; set; }

    public object Content { get; set; }

    /// <summary>
    /// Keeps the enum's default value when the source is not an ICustomDialog2 or its style matches
    /// neither case.
    /// </summary>
    public Zallevia.DialogService.DialogStyle DialogStyle { get; set; }

    /// <summary>
    /// Stays null unless the source is an ICustomDialog2 whose icon matches one of the five cases
    /// below.
    /// </summary>
    public Zallevia.DialogService.DialogIcon? Icon { get; set; }

    public async Task InitializeAsync(ICustomDialog customDialog, SuiteViewProvider suiteViewProvider)
    {
      _suiteViewProvider = suiteViewProvider;

      Caption = customDialog.Caption;
      // Content arrives as the contract's view reference and is replaced by the view object the
      // provider resolves. If this await throws, the close forwarding below is never attached.
      Content = await _suiteViewProvider.GetViewAsync(customDialog.Content);

      // Forwards close requests raised on the contract object. The lambda keeps this view model
      // reachable for as long as the source dialog holds its event.
      customDialog.ClosingRequired += (sender, args) => FireClosingRequired();

      // Only ICustomDialog2 carries a style and an icon, so a plain ICustomDialog leaves both at
      // their defaults.
      if (customDialog is ICustomDialog2 customDialog2)
      {
        switch (customDialog2.DialogStyle) {
          case SuiteUI.Contract.Dialog.DialogStyle.Default: DialogStyle = Zallevia.DialogService.DialogStyle.Default; break;
          case SuiteUI.Contract.Dialog.DialogStyle.NotSizeRestricted: DialogStyle = Zallevia.DialogService.DialogStyle.NotSizeRestricted; break;
        }

        switch (customDialog2.Icon) {
          case SuiteUI.Contract.Dialog.DialogIcon.Error: Icon = Zallevia.DialogService.DialogIcon.Error; break;
          // The two enums name this member differently: Info maps to Information.
          case SuiteUI.Contract.Dialog.DialogIcon.Info: Icon = Zallevia.DialogService.DialogIcon.Information; break;
          case SuiteUI.Contract.Dialog.DialogIcon.Question: Icon = Zallevia.DialogService.DialogIcon.Question; break;
          case SuiteUI.Contract.Dialog.DialogIcon.Warning: Icon = Zallevia.DialogService.DialogIcon.Warning; break;
          case SuiteUI.Contract.Dialog.DialogIcon.None: Icon = Zallevia.DialogService.DialogIcon.None; break;
        }
      }
    }

    /// <summary>
    /// Raises the event with this view model as the sender, not the contract object that asked to
    /// close.
    /// </summary>
    public void FireClosingRequired()
    {
      ClosingRequired?.Invoke(this, EventArgs.Empty);
    }
  }

  /// <summary>
  /// Carries an extended password request. Message, caption, icon and image are fixed at
  /// construction. Username and Password have setters so the dialog can write the entered values
  /// into them.
  /// </summary>
  public class SuiteExtendedPasswordDialogViewModel : Zallevia.DialogService.IExtendedPasswordDialog
  {
    public string Password { get; set; }
    public string Username { get; set; }

    public string Message { get; }

    public string Caption { get; }

    public Zallevia.DialogService.DialogIcon? Icon { get; }

    public bool IsCloseButtonVisible { get; }

    public byte[] ImageData { get; }

    public SuiteExtendedPasswordDialogViewModel(string message, string caption, string username, string password, Zallevia.DialogService.DialogIcon icon, byte[] imageData)
    {
      Message = message;
      Caption = caption;
      Icon = icon;
      Username = username;
      Password = password;
      ImageData = imageData;
      // The close button is hidden for every instance, because the property has no setter.
      IsCloseButtonVisible = false;
    }
  }

  public class HostDialogService : IHostDialogService5, IHostDialogService4, IHostDialogService3, IHostDialogService2, IHostDialogService, IDisposable
  {
    /// <summary>
    /// Static, so every HostDialogService instance routes its message dialogs through this one
    /// runner. Unlike _overlayRunner, no UI scheduler is passed when it is built.
    /// </summary>
    private static readonly SynchronizedTaskRunner _messageDialogRunner = new SynchronizedTaskRunner(null, null, TaskContinuationOptions.PreferFairness | TaskContinuationOptions.DenyChildAttach);

    private readonly IComponentManager _componentManager;
    private readonly IToolManager _toolManager;
    private readonly ISettingsManager _settingsManager;
    private readonly Zallevia.DialogService.IDialogService _zalleviaDialogService;
    /// <summary>
    /// Reference of the overlay view last shown. Hiding an overlay resets it to a reference with an
    /// empty Guid, and both overlay paths log its ViewGuid.
    /// </summary>
    private ViewReference _overlayContentViewReference;
    /// <summary>
    /// Awaited before message, password, progress and overlay-free dialog calls. The file, folder
    /// and custom dialog methods do not await it.
    /// </summary>
    private readonly Task _uiReady;
    private readonly ITool _tool;

    private readonly ILog _log = LogManager.GetLogger(typeof(HostDialogService));

    private readonly UIContext _uiContext;
    private readonly SynchronizedTaskRunner _overlayRunner;

    public HostDialogService(
      IComponentManager componentManager,
      IToolManager toolManager,
      ISettingsManager settingsManager,
      Zallevia.DialogService.IDialogService dialogService,
      Task uiReady,
      UIContext uiContext,
      ITool tool)
    {
      _componentManager = componentManager;
      _toolManager = toolManager;
      _settingsManager = settingsManager;
      _zalleviaDialogService = dialogService;
      _uiReady = uiReady;
      _uiContext = uiContext;
      _tool = tool;

      // Bridges the wrapped service's notifications to this service's own DialogOpening and
      // DialogClosed events.
      _zalleviaDialogService.DialogOpening += _zalleviaDialogService_DialogOpening;
      _zalleviaDialogService.DialogClosed += _zalleviaDialogService_DialogClosed;

      // Built inside Dispatcher.Invoke so that FromCurrentSynchronizationContext captures the UI
      // thread's context. Called on a thread without a context, it would throw
      // InvalidOperationException. Invoke also blocks the constructor until the UI thread runs the
      // lambda.
      _overlayRunner = _uiContext.Dispatcher.Invoke(() => new SynchronizedTaskRunner(null, TaskScheduler.FromCurrentSynchronizationContext(), TaskContinuationOptions.PreferFairness | TaskContinuationOptions.DenyChildAttach));
    }

    private void _zalleviaDialogService_DialogClosed(object sender, EventArgs e)
    {
      // The null check skips the thread-pool hop when nobody has subscribed. Task.Run lets the
      // wrapped service's handler return without waiting for the subscribers.
      if (DialogClosed != null)
        Task.Run(() => RaiseDialogClosed());
    }

    private void _zalleviaDialogService_DialogOpening(object sender, EventArgs e)
    {
      if (DialogOpening != null)
        Task.Run(() => RaiseDialogOpening());
    }

    private void RaiseDialogClosed()
    {
      // The event field is passed by reference to the helper. Subscribers receive a null sender
      // and empty arguments.
      RemotingHelper.InvokeEvent(ref DialogClosed, () => new object[] { null, EventArgs.Empty }, exception => true);
    }

    private void RaiseDialogOpening()
    {
      RemotingHelper.InvokeEvent(ref DialogOpening, () => new object[] { null, EventArgs.Empty }, exception => true);
    }

    /// <summary>
    /// These three properties are set from outside and cleared by Dispose. Whether ToolObjects is
    /// null decides which custom dialog path runs and whether an overlay can be shown.
    /// </summary>
    public ToolObjects ToolObjects { get; set; }
    public ToolViewModel ToolViewModel { get; set; }
    public SuiteViewProvider ToolViewProvider { get; set; }
    #region Message Dialog

    public Task<int> ShowMessageDialogAsync(string text, string caption, SuiteUI.Contract.Dialog.DialogIcon icon, params SuiteUI.Contract.Dialog.DialogButton[] buttons)
    {
      return _messageDialogRunner.Run(async () =>
      {
        await _uiReady;
        // The UI-ready await sits inside the queued work, so a pending UI start holds this item in
        // the runner rather than delaying the caller's return.
        return await _zalleviaDialogService.ShowMessageDialogAsync(text, caption, MapDialogIcon(icon), ConvertDialogButtons(buttons));
      });
    }

    public Task<int> ShowMessageDialogAsync(string text, string caption, DialogIcon icon, Guid dialogId, params DialogButton[] buttons)
    {
      return _messageDialogRunner.Run(async () =>
      {
        await _uiReady;
        return await _zalleviaDialogService.ShowMessageDialogAsync(text, caption, MapDialogIcon(icon), dialogId, ConvertDialogButtons(buttons));
      });
    }

    public Task<int> ShowMessageDialogAsync(string message, string caption, DialogIcon icon, Guid dialogId, DialogButton[] buttons, DialogButton[] nonRememberableButtons)
    {
      return _messageDialogRunner.Run(async () =>
      {
        await _uiReady;
        // Both button arrays are converted. A null nonRememberableButtons throws inside the queued
        // work.
        return await _zalleviaDialogService.ShowMessageDialogAsync(message, caption, MapDialogIcon(icon), dialogId, ConvertDialogButtons(buttons), ConvertDialogButtons(nonRememberableButtons));
      });
    }

    public Task<int?> ShowMessageDialogAsync(string message, string caption, SuiteUI.Contract.Dialog.DialogIcon icon, Guid dialogId, DialogButton[] buttons, bool showOneTime)
    {
      return _messageDialogRunner.Run(async () =>
      {
        await _uiReady;
        // showOneTime moves ahead of the buttons in the wrapped call. The nullable result is
        // passed through unchanged.
        return await _zalleviaDialogService.ShowMessageDialogAsync(message, caption, MapDialogIcon(icon), dialogId, showOneTime, ConvertDialogButtons(buttons));
      });
    }

    public async Task<(SuiteUI.Contract.Dialog.DialogResult result, string password)> ShowPasswordDialogAsync(string message, string caption, DialogIcon icon)
    {
      // Unlike the message dialogs, this call does not go through _messageDialogRunner.
      await _uiReady;
      (Zallevia.DialogService.DialogResult dialogResult, string password) result = await _zalleviaDialogService.ShowPasswordDialogAsync(message, caption, MapDialogIcon(icon));
      return (MapDialogResult(result.dialogResult), result.password);
    }

    public async Task<(SuiteUI.Contract.Dialog.DialogResult result, string username, string password)> ShowExtendedPasswordDialogAsync(IExtendedPasswordDialog extendedPasswordDialog)
    {
      // Image data exists only when the caller implements IExtendedPasswordDialog2; otherwise it
      // is null. A missing icon becomes Question.
      var imageData = (extendedPasswordDialog as IExtendedPasswordDialog2)?.ImageData;
      var model = new SuiteExtendedPasswordDialogViewModel(extendedPasswordDialog.Message, extendedPasswordDialog.Caption, extendedPasswordDialog.Username, extendedPasswordDialog.Password, MapDialogIcon(extendedPasswordDialog.Icon ?? DialogIcon.Question), imageData);
      await _uiReady;
      (Zallevia.DialogService.DialogResult dialogResult, string username, string password) result = await _zalleviaDialogService.ShowExtendedPasswordDialogAsync(model);
      // The entered credentials are written back onto the caller's object and also returned in the
      // tuple.
      extendedPasswordDialog.Username = result.username;
      extendedPasswordDialog.Password = result.password;
      return (MapDialogResult(result.dialogResult), result.username, result.password);
    }

    public async Task<SuiteUI.Contract.Dialog.DialogResult> ShowOpenFileDialogAsync(IFileDialog openFileDialog)
    {
      // Wraps the caller's file dialog object and maps the wrapped result back. This call does not
      // await _uiReady.
      var vm = new SuiteFileDialogViewModel(openFileDialog);
      return MapDialogResult(await _zalleviaDialogService.ShowOpenFileDialogAsync(vm));
    }

    public async Task<SuiteUI.Contract.Dialog.DialogResult> ShowSaveFileDialogAsync(IFileDialog saveFileDialog)
    {
      var vm = new SuiteFileDialogViewModel(saveFileDialog);
      return MapDialogResult(await _zalleviaDialogService.ShowSaveFileDialogAsync(vm));
    }

    public async Task<SuiteUI.Contract.Dialog.DialogResult> ShowFolderBrowserDialogAsync(IFolderBrowserDialog folderBrowserDialog)
    {
      var vm = new SuiteFolderBrowserDialogViewModel(folderBrowserDialog);
      return MapDialogResult(await _zalleviaDialogService.ShowFolderBrowserDialogAsync(vm));
    }

    public async Task ShowProgressDialogAsync(IProgressDialog progressDialog)
    {
      await _uiReady;

      var progressDialogViewModel = new SuiteProgressDialogViewModel(progressDialog);

      // The progress dialog is shown normally when this tool has no device monitor or the
      // keep-responsive setting is off.
      var deviceToolMonitor = _toolManager.DeviceToolMonitors.FirstOrDefault(dm => dm.Instance == _tool);
      if (deviceToolMonitor == null || !_settingsManager.KeepUIResponsiveOnComponentInit)
      {
        await _zalleviaDialogService.ShowProgressDialogAsync(progressDialogViewModel);
        return;
      }

      // The component is matched by the monitor's InstanceGuid. If none matches, the method
      // returns without showing any dialog.
      var component = _componentManager.Components.FirstOrDefault(c => c.Id == deviceToolMonitor.InstanceGuid);
      if (component == null)
        return;

      // An idle component gets the normal progress dialog. A busy one gets no dialog: its progress
      // text follows the view model instead, and this method returns as soon as the handlers are
      // attached.
      if (!component.IsBusy)
      {
        await _zalleviaDialogService.ShowProgressDialogAsync(progressDialogViewModel);
        return;
      }

      progressDialogViewModel.PropertyChanged += OnPropertyChanged;
      progressDialogViewModel.Completed += OnCompleted;

      // Local handlers capture progressDialogViewModel and component. Completion detaches both
      // handlers, so later changes no longer reach the component.
      void OnCompleted(object sender, EventArgs e)
      {
        progressDialogViewModel.PropertyChanged -= OnPropertyChanged;
        progressDialogViewModel.Completed -= OnCompleted;
      }

      void OnPropertyChanged(object sender, PropertyChangedEventArgs e)
      {
        // Only Caption and Message changes matter. For example, a Caption change rebuilds the text
        // from the new caption and the current message.
        if (e.PropertyName != nameof(progressDialogViewModel.Message) && e.PropertyName != nameof(progressDialogViewModel.Caption))
          return;

        component.ProgressText = ComponentProgressHandler.BuildProgressText(progressDialogViewModel.Caption, progressDialogViewModel.Message);
      }
    }

    public Task ShowCustomDialogAsync(ICustomDialog customDialog)
    {
      // Without ToolObjects, the dialog still opens when a tool is present: it uses
      // ToolViewProvider and hides the close button. With neither, the method throws synchronously
      // before any task starts.
      if (ToolObjects == null)
      {
        if (_tool != null)
        {
          var vm = new SuiteCustomDialogViewModel();
          vm.IsCloseButtonVisible = false;
          // Task.Run moves view resolution and the dialog call onto the thread pool, off the
          // caller's context.
          return Task.Run(async () =>
          {
            await vm.InitializeAsync(customDialog, ToolViewProvider);
            await _zalleviaDialogService.ShowCustomDialogAsync(vm);
          });
        }
        else
          throw new InvalidOperationException("HostDialogService.ShowCustomDialogAsync(): tool objects not available");
      }
      else
      {
        var customDialogViewModel = new SuiteCustomDialogViewModel();
        // The normal path resolves content through ToolObjects.SuiteViewProvider and leaves the
        // close button at its default of visible.
        return Task.Run(async () =>
        {
          await customDialogViewModel.InitializeAsync(customDialog, ToolObjects.SuiteViewProvider);
          await _zalleviaDialogService.ShowCustomDialogAsync(customDialogViewModel);
        });
      }
    }

    /// <summary>
    /// The overloads that take a dialog ID require ToolObjects and throw synchronously without it.
    /// They return the string result from the wrapped service.
    /// </summary>
    public Task<string> ShowCustomDialogAsync(ICustomDialog customDialog, Guid dialogId, Func<string> dialogResultAction)
    {
      if (ToolObjects == null)
        throw new InvalidOperationException("HostDialogService.ShowCustomDialogAsync(): tool objects not available");

      var customDialogViewModel = new SuiteCustomDialogViewModel();
      return Task.Run(async () =>
      {
        await customDialogViewModel.InitializeAsync(customDialog, ToolObjects.SuiteViewProvider);
        return await _zalleviaDialogService.ShowCustomDialogAsync(customDialogViewModel, dialogId, dialogResultAction);
      });
    }

    public Task<string> ShowCustomDialogAsync(ICustomDialog customDialog, Guid dialogId, Func<string> dialogResultAction, IEnumerable<string> nonRememberableResults)
    {
      if (ToolObjects == null)
        throw new InvalidOperationException("HostDialogService.ShowCustomDialogAsync(): tool objects not available");

      var customDialogViewModel = new SuiteCustomDialogViewModel();
      return Task.Run(async () =>
      {
        await customDialogViewModel.InitializeAsync(customDialog, ToolObjects.SuiteViewProvider);
        return await _zalleviaDialogService.ShowCustomDialogAsync(customDialogViewModel, dialogId, dialogResultAction, nonRememberableResults);
      });
    }

    public Task<string> ShowCustomDialogAsync(ICustomDialog customDialog, Guid dialogId, Func<string> dialogResultAction, bool showOneTime)
    {
      if (ToolObjects == null)
        throw new InvalidOperationException("HostDialogService.ShowCustomDialogAsync(): tool objects not available");

      var customDialogViewModel = new SuiteCustomDialogViewModel();
      return Task.Run(async () =>
      {
        await customDialogViewModel.InitializeAsync(customDialog, ToolObjects?.SuiteViewProvider);
        return await _zalleviaDialogService.ShowCustomDialogAsync(customDialogViewModel, dialogId, dialogResultAction, showOneTime);
      });
    }

    #endregion

    public Task HideOverlayPageAsync()
    {
      // Takes a snapshot of ToolViewModel so that the queued work uses the view model present at
      // call time. When it is null, there is nothing to hide.
      var toolViewModel = ToolViewModel;
      if (toolViewModel is null)
        return Task.CompletedTask;

      return _overlayRunner.Run(() => DoHideOverlayPageAsync(toolViewModel));
    }

    private async Task DoHideOverlayPageAsync(ToolViewModel toolViewModel)
    {
      var oldOverlayContent = toolViewModel.OverlayContent;
      // There is nothing to do when no content is attached and the overlay is already hidden.
      if (oldOverlayContent is null && !toolViewModel.IsOverlayVisible)
        return;

      _log.Info("HideOverlayPageAsync: " + _overlayContentViewReference.ViewGuid);

      // The content and visibility writes run on the UI dispatcher at SystemIdle priority, content
      // first, each awaited before the next step.
      await _uiContext.Dispatcher.InvokeAsync(() => toolViewModel.OverlayContent = null, DispatcherPriority.SystemIdle).Task;
      await _uiContext.Dispatcher.InvokeAsync(() => toolViewModel.IsOverlayVisible = false, DispatcherPriority.SystemIdle).Task;
      _overlayContentViewReference = new ViewReference(Guid.Empty);

      (oldOverlayContent as IDisposable)?.Dispose();
      // ToolObjects is read when this line runs, not when the hide was queued.
      await ToolObjects.SuiteViewProvider.SuspendViewAsync(oldOverlayContent);
    }

    public event EventHandler DialogOpening;
    public event EventHandler DialogClosed;

    public Task ShowOverlayPageAsync(ViewReference view)
    {
      var toolViewModel = ToolViewModel;
      // Both the view model and ToolObjects are needed, because the view is resolved through
      // ToolObjects.SuiteViewProvider.
      if (toolViewModel is null || ToolObjects is null)
        return Task.CompletedTask;

      return _overlayRunner.Run(() => DoShowOverlayPageAsync(view, toolViewModel));
    }

    private async Task DoShowOverlayPageAsync(ViewReference view, ToolViewModel toolViewModel)
    {
      // Hides any current overlay first, so the previous content is disposed and suspended before
      // the new one is loaded.
      await DoHideOverlayPageAsync(toolViewModel);

      _overlayContentViewReference = view;
      // The overlay is marked visible before the new view is resolved, so it is visible while its
      // content is still null.
      toolViewModel.IsOverlayVisible = true;

      // InvokeAsync with an async lambda yields a task of a task. Unwrap makes the await return
      // the resolved view itself.
      var overlayContent = await _uiContext.Dispatcher.InvokeAsync(
        async () => await ToolObjects.SuiteViewProvider.GetViewAsync(view), DispatcherPriority.SystemIdle).Task.Unwrap();

      await _uiContext.Dispatcher.InvokeAsync(() => toolViewModel.OverlayContent = overlayContent, DispatcherPriority.SystemIdle).Task;

      _overlayContentViewReference = view;

      _log.Info("ShowOverlayPage: " + view.ViewGuid);
    }

    #region Gray screen

    /// <summary>
    /// The wrapped call is synchronous, so an already-completed task is returned.
    /// </summary>
    public Task ShowGrayScreenOverlay()
    {
      _zalleviaDialogService.ShowGrayScreenOverlay();
      return Task.CompletedTask;
    }

    public Task HideGrayScreenOverlay()
    {
      _zalleviaDialogService.HideGrayScreenOverlay();
      return Task.CompletedTask;
    }

    #endregion

    public void Dispose()
    {
      Dispose(true);
      GC.SuppressFinalize(this);
    }

    /// <summary>
    /// Only clears the tool references. The disposing flag is not consulted.
    /// </summary>
    protected virtual void Dispose(bool disposing)
    {
      ToolViewModel = null;
      ToolObjects = null;
    }

    #region Mapping

    private static Zallevia.DialogService.DialogButton[] ConvertDialogButtons(SuiteUI.Contract.Dialog.DialogButton[] buttons)
    {
      // Copies each button's label, ID, default flag and cancel flag, keeping their order. A null
      // array makes ToList throw ArgumentNullException.
      return buttons.ToList().ConvertAll(button => new Zallevia.DialogService.DialogButton(button.Label, button.Id, button.IsDefault, button.IsCancel)).ToArray();
    }

    private static Zallevia.DialogService.DialogIcon MapDialogIcon(SuiteUI.Contract.Dialog.DialogIcon icon)
    {
      switch (icon)
      {
        case SuiteUI.Contract.Dialog.DialogIcon.Error: return Zallevia.DialogService.DialogIcon.Error;
        case SuiteUI.Contract.Dialog.DialogIcon.Info: return Zallevia.DialogService.DialogIcon.Information;
        case SuiteUI.Contract.Dialog.DialogIcon.Question: return Zallevia.DialogService.DialogIcon.Question;
        case SuiteUI.Contract.Dialog.DialogIcon.Warning: return Zallevia.DialogService.DialogIcon.Warning;
        // None, and any value not listed above, maps to None.
        default: return Zallevia.DialogService.DialogIcon.None;
      }
    }

    private static SuiteUI.Contract.Dialog.DialogResult MapDialogResult(Zallevia.DialogService.DialogResult result)
    {
      switch (result)
      {
        case Zallevia.DialogService.DialogResult.Cancel: return SuiteUI.Contract.Dialog.DialogResult.Cancel;
        case Zallevia.DialogService.DialogResult.No: return SuiteUI.Contract.Dialog.DialogResult.No;
        case Zallevia.DialogService.DialogResult.None: return SuiteUI.Contract.Dialog.DialogResult.None;
        case Zallevia.DialogService.DialogResult.Retry: return SuiteUI.Contract.Dialog.DialogResult.Retry;
        case Zallevia.DialogService.DialogResult.Yes: return SuiteUI.Contract.Dialog.DialogResult.Yes;
        case Zallevia.DialogService.DialogResult.Ok: return SuiteUI.Contract.Dialog.DialogResult.OK;
        // Any result outside these six cases throws NotSupportedException. Ok maps to OK.
        default: throw new NotSupportedException("Unkown result");
      }
    }

    #endregion
  }
}
