/*
 * Serves the host WPF controls for views identified by GUID, and handles suspend and resume
 * requests for pages. Each request calls UserInterfaceRequestDelegate to fetch the current user
 * interface and searches its lazy-loading wrapper lists for the matching view. Initialise must run
 * before views are requested: it merges the shared resource dictionaries once per process, hooks
 * the WinForms and WPF unhandled-exception events, and shows any pending one-time dialogs in the
 * background. Dispose unhooks those events. OneTimeDialogList is shared between the startup task
 * and GetViewAsync, so both lock on the user interface object before touching it.
 */
using Zallevia.Tool.Common;
using ApplicationDispatcher = Zallevia.Tool.Drives.UIBase.Helpers.ApplicationDispatcher;
namespace Zallevia.Tool.Drives.UIBase
{
    using System;
    using System.Threading;
    using System.Threading.Tasks;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Media;
    using System.Windows.Threading;

    using Zallevia.SuiteUI.Contract;
    using Zallevia.SuiteUI.Contract.Dialog;
    using Zallevia.SuiteUI.Contract.ToolView;
    using Zallevia.SuiteUI.WPF.Contract;
    using Zallevia.Theme;
    using Zallevia.Tool.Drives.CommonLibBase;
    using Zallevia.Tool.Drives.CommonLibBase.Exceptions;
    using Zallevia.Tool.Drives.Interfaces.Messenger;
    using Zallevia.Tool.Drives.Interfaces.Messenger.MessageArgs;
    using Zallevia.Tool.Drives.Interfaces.ToolService;
    using Zallevia.Tool.Drives.Interfaces.UserInterface;
    using Zallevia.Tool.Drives.Localisation;
    using Zallevia.Tool.Sdk.Messenger.Interfaces;
    using Zallevia.Tool.CommonUIComponents.Helpers;
    using SciChart.Charting.Visuals;
    using SciChart.Charting.Visuals.Annotations;

    using UserControl = System.Windows.Controls.UserControl;

    public abstract class DrivesWpfViewProviderService : IWpfViewProviderService, INeedUserInterface, INeedInitialise, IService, INeedMessenger
    {
        /// <summary>
        /// Invoked without a null check in GetViewAsync, SuspendViewAsync and ResumeViewAsync, so
        /// it must be set before any of them is called; Initialise tolerates a null delegate.
        /// </summary>
        public UserInterfaceRequestDelegate UserInterfaceRequestDelegate { get; set; }

        /// <summary>
        /// Undoes only the two event subscriptions made in Initialise; the Application.Current
        /// check lets this run after the WPF application has gone.
        /// </summary>
        public void Dispose()
        {
            System.Windows.Forms.Application.ThreadException -= this.Application_ThreadException;

            if (Application.Current != null)
            {
                Application.Current.DispatcherUnhandledException -= this.CurrentOnDispatcherUnhandledException;
            }
        }

        /// <summary>
        /// Returns the first control whose wrapper GUID matches, or null if none does, after giving
        /// the control the requested background colour. Search order is pages (content, then page
        /// header), context menus, dialogs, side bar entries and finally one-time dialogs, so a
        /// GUID present in two lists resolves to the earlier one.
        /// </summary>
        public async Task<FrameworkElement> GetViewAsync(Guid guid, uint backgroundColor)
        {
            try
            {
                FrameworkElement result = default(FrameworkElement);

                // Ticks are 100-nanosecond units; the measured span includes the wait for the
                // dispatcher to reach idle priority, not only the lookup.
                long start = DateTime.Now.Ticks;

                // The lookup runs on the dispatcher thread at ApplicationIdle priority, after
                // pending input and rendering work, because it creates and modifies WPF controls.
                await ApplicationDispatcher.Current.InvokeAsync(() =>
                    {
                        try
                        {
                            IUserInterface userInterface = this.UserInterfaceRequestDelegate();

                            // A missing user interface is not an error: the view is reported as
                            // null and the timing message still goes out.
                            if (userInterface == null)
                            {
                                result = null;
                                return;
                            }

                            foreach (IPageLazyLoadingWrapper page in userInterface.PageList)
                            {
                                if (guid.Equals(page.Content.ViewGuid))
                                {
                                    // A page that is not a Control yields a null result even
                                    // though its GUID matched, and the search stops there.
                                    Control control = page.Page as Control;
                                    if (control != null)
                                    {
                                        // The uint is read as ARGB: on a little-endian machine
                                        // 0xFF336699 gives bytes [0x99, 0x66, 0x33, 0xFF], so
                                        // A=0xFF, R=0x33, G=0x66, B=0x99.
                                        byte[] bytes = BitConverter.GetBytes(backgroundColor);
                                        control.Background = new SolidColorBrush(Color.FromArgb(bytes[3], bytes[2], bytes[1], bytes[0]));
                                    }

                                    result = control;
                                    return;
                                }

                                // The page header (menu) control has its own GUID, separate from
                                // the page content GUID checked above.
                                if (guid.Equals(page.ContentHeader.ViewGuid))
                                {
                                    Control control = page.PageMenu as Control;
                                    if (control != null)
                                    {
                                        byte[] bytes = BitConverter.GetBytes(backgroundColor);
                                        control.Background = new SolidColorBrush(Color.FromArgb(bytes[3], bytes[2], bytes[1], bytes[0]));
                                    }

                                    result = control;
                                    return;
                                }
                            }

                            foreach (IToolContextMenuLazyLoadingWrapper menu in userInterface.MenuList)
                            {
                                if (guid.Equals(menu.ContentGuid))
                                {
                                    Control control = menu.Menu as Control;
                                    if (control != null)
                                    {
                                        byte[] bytes = BitConverter.GetBytes(backgroundColor);
                                        control.Background = new SolidColorBrush(Color.FromArgb(bytes[3], bytes[2], bytes[1], bytes[0]));
                                    }

                                    result = control;
                                    return;
                                }
                            }

                            foreach (IDialogLazyLoadingWrapper dialog in userInterface.DialogList)
                            {
                                if (guid.Equals(dialog.Content.ViewGuid))
                                {
                                    Control control = dialog.Dialog as Control;
                                    if (control != null)
                                    {
                                        byte[] bytes = BitConverter.GetBytes(backgroundColor);
                                        control.Background = new SolidColorBrush(Color.FromArgb(bytes[3], bytes[2], bytes[1], bytes[0]));
                                    }

                                    result = control;
                                    return;
                                }
                            }

                            foreach (ISideBarContentEntryLazyLoadingWrapper sideBarContentEntry in userInterface.SideBarContentEntryList)
                            {
                                if (guid.Equals(sideBarContentEntry.Content.ViewGuid))
                                {
                                    // Side bar entries expose a Control directly, so no cast is
                                    // needed; reading it creates the control on first use.
                                    Control control = sideBarContentEntry.Control;
                                    if (control != null)
                                    {
                                        byte[] bytes = BitConverter.GetBytes(backgroundColor);
                                        control.Background = new SolidColorBrush(Color.FromArgb(bytes[3], bytes[2], bytes[1], bytes[0]));
                                    }

                                    result = control;
                                    return;
                                }
                            }

                            // An index loop is used because the matched entry is removed from this
                            // list before returning.
                            for (int i = 0; i < userInterface.OneTimeDialogList.Count; i++)
                            {
                                if (guid.Equals(userInterface.OneTimeDialogList[i].Content.ViewGuid))
                                {
                                    Control control = userInterface.OneTimeDialogList[i].Dialog as Control;
                                    if (control != null)
                                    {
                                        byte[] bytes = BitConverter.GetBytes(backgroundColor);
                                        control.Background = new SolidColorBrush(Color.FromArgb(bytes[3], bytes[2], bytes[1], bytes[0]));
                                    }

                                    result = control;

                                    // Removal takes the same lock as the snapshot in Initialise;
                                    // afterwards a second request for the same GUID finds no
                                    // one-time dialog and yields null unless another list matches.
                                    lock (userInterface)
                                    {
                                        userInterface.OneTimeDialogList.Remove(userInterface.OneTimeDialogList[i]);
                                    }

                                    return;
                                }
                            }

                            // Reached only when no list holds the GUID.
                            result = null;
                        }
                        catch (Exception e)
                        {
                            // Logs on the dispatcher thread and rethrows so the awaiting caller
                            // still sees the failure.
                            this.Messenger?.Logger?.Error(ExceptionPlotHelper.GetExceptionPlot(e));
                            throw;
                        }
                    }, DispatcherPriority.ApplicationIdle);

                long end = DateTime.Now.Ticks;
                // The display text is the control's full type name, or "null " followed by the
                // GUID when nothing was found.
                TimeMeasureInformation data = new TimeMeasureInformation(start, end, result != null ? result.GetType().FullName : $"null {guid}");

                // Sent at Debug level under the control-loading-time message type; skipped when no
                // messenger is set.
                this.Messenger?.Send(MessageTypeDefines.ControlLoadingTime, new DataMessageArgs<TimeMeasureInformation>(data, LoggingLevel.Debug, $"{data.DisplayText}"));

                return result;
            }
            catch (Exception e)
            {
                // Covers failures from the dispatcher call and from the timing message; logs and
                // rethrows.
                this.Messenger?.Logger?.Error(ExceptionPlotHelper.GetExceptionPlot(e));
                throw;
            }
        }

        /// <summary>
        /// Runs on a thread-pool thread and only looks at pages; a GUID that matches no page
        /// content does nothing.
        /// </summary>
        public Task SuspendViewAsync(Guid guid)
        {
            return Task.Run(() => {
                try
                {
                    IUserInterface userInterface = this.UserInterfaceRequestDelegate();

                    if (userInterface != null)
                    {
                        foreach (IPageLazyLoadingWrapper page in userInterface.PageList)
                        {
                            if (guid.Equals(page.Content.ViewGuid))
                            {
                                page.Suspend();

                                // Forces a full collection and waits for finalizers right after
                                // the page is suspended, so memory it released is reclaimed before
                                // the task completes.
                                GC.Collect();
                                GC.WaitForPendingFinalizers();
                                break;
                            }
                        }
                    }
                }
                catch (Exception e)
                {
                    this.Messenger?.Logger?.Error(ExceptionPlotHelper.GetExceptionPlot(e));
                    throw;
                }
            });
        }

        /// <summary>
        /// Counterpart of SuspendViewAsync: same page lookup on a thread-pool thread, calling
        /// Resume on the first page whose content GUID matches.
        /// </summary>
        public Task ResumeViewAsync(Guid guid)
        {
            return Task.Run(() => {
                try
                {
                    IUserInterface userInterface = this.UserInterfaceRequestDelegate();

                    if (userInterface != null)
                    {
                        foreach (IPageLazyLoadingWrapper page in userInterface.PageList)
                        {
                            if (guid.Equals(page.Content.ViewGuid))
                            {
                                page.Resume();
                                break;
                            }
                        }
                    }
                }
                catch (Exception e)
                {
                    this.Messenger?.Logger?.Error(ExceptionPlotHelper.GetExceptionPlot(e));
                    throw;
                }
            });
        }

        /// <summary>
        /// Nothing is released here; the returned task is already completed.
        /// </summary>
        public Task DisposeViewAsync(Guid guid)
        {
            return Task.FromResult(0);
        }

        /// <summary>
        /// Resources are merged first so that controls built afterwards can resolve them;
        /// Application.Current is dereferenced without a check, so a running WPF application is
        /// required.
        /// </summary>
        public void Initialise()
        {
            InitResourceDictionaries();

            System.Windows.Forms.Application.ThreadException += this.Application_ThreadException;

            Application.Current.DispatcherUnhandledException += this.CurrentOnDispatcherUnhandledException;

            // Fire-and-forget; Initialise returns without waiting for the one-time dialogs.
            Task.Run(() =>
                {
                    // Waits 700 ms before fetching the user interface and reading its one-time
                    // dialogs.
                    Thread.Sleep(700);
                    IUserInterface userInterface = this.UserInterfaceRequestDelegate?.Invoke();
                    var dialogs = userInterface?.OneTimeDialogList;
                    if (dialogs != null)
                    {
                        lock (userInterface)
                        {
                            // Copies the list under the lock so that GetViewAsync can remove
                            // entries while the dialogs are being shown from the copy.
                            dialogs = dialogs.GetRange(0, dialogs.Count);
                        }

                        // Each dialog is handed to the host dialog service without awaiting; if no
                        // host services provider or dialog service is available, nothing is shown.
                        dialogs.ForEach(x => this.HostServicesProvider?.GetHostDialogService()?.ShowCustomDialogAsync(x));
                    }
                });
        }

        /// <summary>
        /// Static, guarded by a flag and a lock shared through ApplicationDispatcher, so the
        /// dictionaries are merged once per process however many services initialise.
        /// </summary>
        public static void InitResourceDictionaries()
        {
            if (!ApplicationDispatcher.HasLoadedResourceDictionaries)
            {
                lock (ApplicationDispatcher.LoadedResourceDictionariesLock)
                {
                    // Checked again inside the lock because another thread may have finished
                    // loading while this one waited.
                    if (!ApplicationDispatcher.HasLoadedResourceDictionaries)
                    {
                        // Invoke is synchronous, so the merging on the UI thread completes before
                        // the flag below is set.
                        ApplicationDispatcher.Current?.Invoke(() => {
                            ApplicationResourceManager.LoadApplicationResources();

                            // WPF searches merged dictionaries from the last added to the first,
                            // so for a duplicate key a dictionary further down this list wins over
                            // an earlier one.
                            Application.Current.Resources.MergedDictionaries.Add(Application.LoadComponent(new Uri("Zallevia.Tool.Drives.UIBase;component/ValueVisualisationDictionary.xaml", UriKind.Relative)) as ResourceDictionary);
                            Application.Current.Resources.MergedDictionaries.Add(Application.LoadComponent(new Uri("Zallevia.Tool.Drives.UIBase;component/Controls/ParameterValueWrapperParameterViewer/ParameterValueWrapperParameterViewer.xaml", UriKind.Relative)) as ResourceDictionary);
                            Application.Current.Resources.MergedDictionaries.Add(Application.LoadComponent(new Uri("Zallevia.Tool.Drives.UIBase;component/Controls/PlugInIpBox.xaml", UriKind.Relative)) as ResourceDictionary);
                            Application.Current.Resources.MergedDictionaries.Add(Application.LoadComponent(new Uri("Zallevia.Tool.Drives.UIBase;component/InputControlResourceDictionary.xaml", UriKind.Relative)) as ResourceDictionary);
                            Application.Current.Resources.MergedDictionaries.Add(Application.LoadComponent(new Uri("Zallevia.Tool.Drives.UIBase;component/Styles/ReadonlyStyle.xaml", UriKind.Relative)) as ResourceDictionary);
                            Application.Current.Resources.MergedDictionaries.Add(Application.LoadComponent(new Uri("Zallevia.Tool.Drives.UIBase;component/Resources/CamController/CamControllerResourceDictionary.xaml", UriKind.Relative)) as ResourceDictionary);
                            Application.Current.Resources.MergedDictionaries.Add(Application.LoadComponent(new Uri("Zallevia.Tool.Drives.UIBase;component/Resources/TouchProbe/TouchProbeResourceDictionary.xaml", UriKind.Relative)) as ResourceDictionary);
                            Application.Current.Resources.MergedDictionaries.Add(Application.LoadComponent(new Uri("Zallevia.Tool.CommonUIComponents;component/PopupWizard/WizardContentControl.xaml", UriKind.Relative)) as ResourceDictionary);
                            Application.Current.Resources.MergedDictionaries.Add(Application.LoadComponent(new Uri("Zallevia.Tool.CommonUIComponents;component/PopupWizard/WizardPopupWrapperControl.xaml", UriKind.Relative)) as ResourceDictionary);
                            Application.Current.Resources.MergedDictionaries.Add(Application.LoadComponent(new Uri("Zallevia.Tool.Drives.UIBase;component/Wizards/WizardPages/WizardPagesResourceDictionary.xaml", UriKind.Relative)) as ResourceDictionary);
                            Application.Current.Resources.MergedDictionaries.Add(Application.LoadComponent(new Uri("Zallevia.Tool.Drives.UIBase;component/Controls/FilterDataTemplatesDictionary.xaml", UriKind.Relative)) as ResourceDictionary);
                            Application.Current.Resources.MergedDictionaries.Add(Application.LoadComponent(new Uri("Zallevia.Tool.Drives.DriveConfiguration;component/Views/ElectricDrives/DataTemplates.xaml", UriKind.Relative)) as ResourceDictionary);
                            Application.Current.Resources.MergedDictionaries.Add(Application.LoadComponent(new Uri("Zallevia.InteractiveGraphics;component/AxisSlider/MarkerElements.xaml", UriKind.Relative)) as ResourceDictionary);
                            Application.Current.Resources.MergedDictionaries.Add(Application.LoadComponent(new Uri("SciChart.Charting;component/Themes/Default.xaml", UriKind.Relative)) as ResourceDictionary);
                            Application.Current.Resources.MergedDictionaries.Add(Application.LoadComponent(new Uri("Zallevia.Tool.Drives.UIBase;component/Controls/TraceControls/TraceResources.xaml", UriKind.Relative)) as ResourceDictionary);
                        });

                        ApplicationDispatcher.HasLoadedResourceDictionaries = true;
                    }
                }
            }
        }

        /// <summary>
        /// Every use goes through null-conditional access, so without a messenger only the logging
        /// and timing messages are skipped.
        /// </summary>
        public IMessenger Messenger { get; set; }

        /// <summary>
        /// Used only by the startup task that shows one-time dialogs.
        /// </summary>
        public IHostServicesProvider HostServicesProvider { get; set; }

        public ITranslationContainer TranslationContainer { get; set; }

        private void CurrentOnDispatcherUnhandledException(object sender, DispatcherUnhandledExceptionEventArgs e)
        {
            // Logged as Fatal; Handled is left false, so WPF's default handling of the exception
            // still follows.
            this.Messenger?.Logger?.Fatal(ExceptionPlotHelper.GetExceptionPlot(e.Exception));
        }

        private void Application_ThreadException(
            object sender, 
            System.Threading.ThreadExceptionEventArgs e)
        {
            // Logs WinForms UI-thread exceptions at Error level; nothing else is done with them.
            this.Messenger?.Logger?.Error(ExceptionPlotHelper.GetExceptionPlot(e.Exception));
        }
    }
}
