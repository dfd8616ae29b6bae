/*
 * Resolves WPF views for a host by GUID, asking five injected sources in a fixed order (tool
 * views, dialogs, overlay pages, item detail content, import/export serializer) and stopping at
 * the first one that knows the GUID. Retrieval, suspension, resumption and disposal all follow
 * that order, and their failures are logged through the messenger and rethrown. Each source is a
 * factory invoked per call, so a null factory or result skips that source. Initialize merges
 * shared resource dictionaries and hooks exception logging. A clipboard observer created at
 * construction reports clipboard changes as messages.
 */
using Zallevia.Commissioning.Common;
using Zallevia.Commissioning.Common.Extensions;
using Zallevia.Commissioning.Common.Interfaces;
using Zallevia.Commissioning.Common.Interfaces.Messenger;
using Zallevia.Commissioning.Common.Interfaces.TimeMeasurement;
using Zallevia.Commissioning.Common.TimeMeasurement;
using Zallevia.Commissioning.Common.UI.WPF;
using Zallevia.Commissioning.Common.UI.WPF.Helpers;
using Zallevia.Commissioning.PlugInEssentials.Interfaces.Messenger;
using Zallevia.Commissioning.PlugInEssentials.UI.WPF.AutomationSuite.Interfaces;
using Zallevia.Commissioning.PlugInEssentials.UI.WPF.AutomationSuite.Pages;
using Zallevia.Commissioning.PlugInEssentials.UI.WPF.Base.Helpers;
using Zallevia.SuiteUI.WPF.Contract;
using System;
using System.Collections.ObjectModel;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Threading;

namespace Zallevia.Commissioning.PlugInEssentials.UI.WPF.AutomationSuite.Services
{
    /// <summary>
    /// Derived classes can extend it by overriding InitResources, and the lookup chains themselves
    /// are not virtual.
    /// </summary>
    public abstract class PluginWpfViewProviderService : DisposableBase, IWpfViewProviderService, INeedDialogManager, INeedOverlayPageManager, INeedToolViewService, INeedItemDetailService, INeedImportExportDataSerializerService, INeedMessenger, INeedInitialization
    {
        private readonly ClipboardObserver _clipboardObserver;

        protected PluginWpfViewProviderService()
        {
            _clipboardObserver = new ClipboardObserver(HandleClipboardChanged);
        }

        /// <summary>
        /// Clipboard changes that happen before Messenger is assigned are dropped silently because
        /// the send is null-conditional.
        /// </summary>
        private void HandleClipboardChanged()
        {
            Messenger?.Send(PlugInEssentialsMessageTypeDefines.ClipboardChanged, this,
                new MessageArgs(LoggingLevel.Info, "ClipboardChanged"));
        }

        #region IWpfViewProvider

        /// <summary>
        /// GetView runs on the main thread because it creates and touches WPF elements, and its
        /// result is carried out through the captured local. Because the await uses
        /// ConfigureAwait(false), StartValidationIfNeeded may run on a thread-pool thread after the
        /// view is built, and its return value is ignored.
        /// </summary>
        [ExcludeFromCodeCoverage]
        public async Task<FrameworkElement> GetViewAsync(Guid guid, uint backgroundColor)
        {
            FrameworkElement value = null;
            await ApplicationDispatcher.InvokeAsyncOnMainThread(() => { value = GetView(guid, backgroundColor); })
                .ConfigureAwait(false);
            StartValidationIfNeeded();
            return value;
        }

        /// <summary>
        /// Starts validation on each workspace that is a WorkspaceBase and whose page manager is
        /// the concrete PageManager type, skipping all others. Returns false only when the tool
        /// view service or its workspace list is unavailable, and true otherwise, even if no
        /// workspace was validated.
        /// </summary>
        private bool StartValidationIfNeeded()
        {
            var workspaces = ToolViewService?.Invoke()?.Workspaces?.OfType<Contexts.WorkspaceBase>();
            if (workspaces is null)
            {
                return false;
            }

            foreach (var workspace in workspaces)
            {
                if (workspace.PageManager is PageManager pageManager)
                {
                    pageManager.StartValidation();
                }
            }

            return true;
        }

        /// <summary>
        /// Synchronous lookup meant to run on the UI thread. An empty GUID returns null at once
        /// without a timing message. Otherwise the first source returning a non-null object wins
        /// and later sources are not queried.
        /// </summary>
        public FrameworkElement GetView(Guid guid, uint backgroundColor)
        {
            if (guid == Guid.Empty)
            {
                return null;
            }

            // Start time in ticks (100-nanosecond units), passed on for the timing message sent
            // when a source matches.
            var start = DateTimeOffset.UtcNow.Ticks;

            try
            {
                var viewObject = ToolViewService?.Invoke()?.GetView(guid);
                if (viewObject != null)
                {
                    // The background is applied only when the object is a Control, and other
                    // objects keep their own background.
                    UpdateFrameworkElementBackgroundColor(viewObject as Control, backgroundColor);
                    // If the matched object is not a FrameworkElement, value becomes null and null
                    // is returned even though a source matched. The timing message then records
                    // the GUID instead of a type name.
                    var value = viewObject as FrameworkElement;
                    SendGetViewTime(value, guid, start);
                    return value;
                }

                var dialogObject = DialogManager?.Invoke()?.GetView(guid);
                if (dialogObject != null)
                {
                    UpdateFrameworkElementBackgroundColor(dialogObject as Control, backgroundColor);
                    var value = dialogObject as FrameworkElement;
                    SendGetViewTime(value, guid, start);
                    return value;
                }

                var pageObject = OverlayPageManager?.Invoke()?.GetView(guid);
                if (pageObject != null)
                {
                    UpdateFrameworkElementBackgroundColor(pageObject as Control, backgroundColor);
                    var value = pageObject as FrameworkElement;
                    SendGetViewTime(value, guid, start);
                    return value;
                }

                // The item detail source is two steps deep, so a null service or a null
                // ContentEntryWrapperManager both skip it.
                var contentObject = ItemDetailService?.Invoke()?.ContentEntryWrapperManager?.GetView(guid);
                if (contentObject != null)
                {
                    UpdateFrameworkElementBackgroundColor(contentObject as Control, backgroundColor);
                    var value = contentObject as FrameworkElement;
                    SendGetViewTime(value, guid, start);
                    return value;
                }

                var serializerObject = ImportExportDataSerializerService?.Invoke()?.GetView(guid);
                if (serializerObject != null)
                {
                    UpdateFrameworkElementBackgroundColor(serializerObject as Control, backgroundColor);
                    var value = serializerObject as FrameworkElement;
                    SendGetViewTime(value, guid, start);
                    return value;
                }
            }
            catch (Exception ex)
            {
                // Exceptions from any source are logged with their full plot and then rethrown
                // unchanged, so callers still see the failure.
                Messenger?.Logger?.Error(ex.GetExceptionPlot());
                throw;
            }

            // Reached when no source knows the GUID, and no timing message is sent in this case.
            return null;
        }

        /// <summary>
        /// Measures from the caller's start ticks to now and sends the result at Debug level. For
        /// example, a start of 1,000,000 ticks and an end of 1,050,000 ticks span 50,000 ticks,
        /// which is 5 ms.
        /// </summary>
        private void SendGetViewTime(FrameworkElement value, Guid guid, long start)
        {
            var end = DateTimeOffset.UtcNow.Ticks;
            // The label is the element's full type name, or "null " followed by the GUID when the
            // matched object was not a FrameworkElement.
            var info = new TimeMeasureInformation(start, end, value != null ? value.GetType().FullName : $"null {guid}");
            Messenger?.Send(CommonMessageTypeDefines.SendTimeMeasureInformation, this,
                new DataMessageArgs<ITimeMeasureInformation>(info, LoggingLevel.Debug, info.DisplayText));
        }

        /// <summary>
        /// Offers the GUID to each source in the same order as GetView and stops at the first that
        /// reports it handled the view. If none does, the call completes without error.
        /// </summary>
        public async Task SuspendViewAsync(Guid guid)
        {
            try
            {
                var toolViewService = ToolViewService?.Invoke();
                // The && short-circuits, so a missing service counts as not found and its await is
                // skipped.
                var wasFound = toolViewService is not null && await toolViewService.SuspendViewAsync(guid).ConfigureAwait(false);
                if (wasFound)
                {
                    return;
                }

                var dialogManager = DialogManager?.Invoke();
                wasFound = dialogManager is not null && await dialogManager.SuspendViewAsync(guid).ConfigureAwait(false);
                if (wasFound)
                {
                    return;
                }

                var overlay = OverlayPageManager?.Invoke();
                wasFound = overlay is not null && await overlay.SuspendViewAsync(guid).ConfigureAwait(false);
                if (wasFound)
                {
                    return;
                }

                var content = ItemDetailService?.Invoke()?.ContentEntryWrapperManager;
                wasFound = content is not null && await content.SuspendViewAsync(guid).ConfigureAwait(false);
                if (wasFound)
                {
                    return;
                }

                var serializer = ImportExportDataSerializerService?.Invoke();
                wasFound = serializer is not null && await serializer.SuspendViewAsync(guid).ConfigureAwait(false);
                if (wasFound)
                {
                    return;
                }
            }
            catch (Exception ex)
            {
                Messenger?.Logger?.Error(ex.GetExceptionPlot());
                throw;
            }
        }

        /// <summary>
        /// Same lookup order and first-match rule as SuspendViewAsync, applied to resumption.
        /// </summary>
        public async Task ResumeViewAsync(Guid guid)
        {
            try
            {
                var toolViewService = ToolViewService?.Invoke();
                var wasFound = toolViewService is not null && await toolViewService.ResumeViewAsync(guid).ConfigureAwait(false);
                if (wasFound)
                {
                    return;
                }

                var dialogManager = DialogManager?.Invoke();
                wasFound = dialogManager is not null && await dialogManager.ResumeViewAsync(guid).ConfigureAwait(false);
                if (wasFound)
                {
                    return;
                }

                var overlay = OverlayPageManager?.Invoke();
                wasFound = overlay is not null && await overlay.ResumeViewAsync(guid).ConfigureAwait(false);
                if (wasFound)
                {
                    return;
                }

                var content = ItemDetailService?.Invoke()?.ContentEntryWrapperManager;
                wasFound = content is not null && await content.ResumeViewAsync(guid).ConfigureAwait(false);
                if (wasFound)
                {
                    return;
                }

                var serializer = ImportExportDataSerializerService?.Invoke();
                wasFound = serializer is not null && await serializer.ResumeViewAsync(guid).ConfigureAwait(false);
                if (wasFound)
                {
                    return;
                }
            }
            catch (Exception ex)
            {
                Messenger?.Logger?.Error(ex.GetExceptionPlot());
                throw;
            }
        }

        /// <summary>
        /// Same chain again for disposal, and a GUID unknown to every source is ignored.
        /// </summary>
        public async Task DisposeViewAsync(Guid guid)
        {
            try
            {
                var toolViewService = ToolViewService?.Invoke();
                var wasFound = toolViewService is not null && await toolViewService.DisposeViewAsync(guid).ConfigureAwait(false);
                if (wasFound)
                {
                    return;
                }

                var dialogManager = DialogManager?.Invoke();
                wasFound = dialogManager is not null && await dialogManager.DisposeViewAsync(guid).ConfigureAwait(false);
                if (wasFound)
                {
                    return;
                }

                var overlay = OverlayPageManager?.Invoke();
                wasFound = overlay is not null && await overlay.DisposeViewAsync(guid).ConfigureAwait(false);
                if (wasFound)
                {
                    return;
                }

                var content = ItemDetailService?.Invoke()?.ContentEntryWrapperManager;
                wasFound = content is not null && await content.DisposeViewAsync(guid).ConfigureAwait(false);
                if (wasFound)
                {
                    return;
                }

                var serializer = ImportExportDataSerializerService?.Invoke();
                wasFound = serializer is not null && await serializer.DisposeViewAsync(guid).ConfigureAwait(false);
                if (wasFound)
                {
                    return;
                }
            }
            catch (Exception ex)
            {
                Messenger?.Logger?.Error(ex.GetExceptionPlot());
                throw;
            }
        }

        /// <summary>
        /// A null control is ignored, which covers sources whose view objects are not Controls.
        /// </summary>
        private static void UpdateFrameworkElementBackgroundColor(Control control, uint backgroundColor)
        {
            if (control is null)
            {
                return;
            }

            // For 0xFF102030 on a little-endian machine, GetBytes yields 30, 20, 10, FF, so alpha
            // is FF, red 10, green 20 and blue 30. The uint is therefore read as ARGB.
            var bytes = BitConverter.GetBytes(backgroundColor);
            //BitConverter returns the bytes in reverse order so the alpha color is the first byte
            control.Background = new System.Windows.Media.SolidColorBrush(System.Windows.Media.Color.FromArgb(bytes[3], bytes[2], bytes[1], bytes[0]));
        }

        #endregion

        #region INeedImportExportDataSerializerService

        /// <summary>
        /// Invoked on every lookup, and leaving it null makes the serializer step of each chain a
        /// no-op.
        /// </summary>
        public Func<IImportExportDataSerializerService> ImportExportDataSerializerService { get; set; }

        #endregion

        #region INeeds

        /// <summary>
        /// Optional, since every use is null-conditional. Without it, logging, timing and clipboard
        /// messages are skipped.
        /// </summary>
        public IMessenger Messenger { get; set; }

        /// <summary>
        /// Runs only once per instance, and later calls return immediately. Requires
        /// System.Windows.Application.Current to exist, since the dispatcher handler is attached to
        /// it.
        /// </summary>
        [ExcludeFromCodeCoverage]
        public void Initialize()
        {
            if (IsInitialized)
            {
                return;
            }

            InitResourceDictionaries(InitResources);
            // Both handlers only log. The WPF handler leaves Handled unchanged, so the
            // dispatcher's own unhandled-exception handling still follows.
            System.Windows.Forms.Application.ThreadException += Application_ThreadException;
            System.Windows.Application.Current.DispatcherUnhandledException += CurrentOnDispatcherUnhandledException;

            // Set only after every step above succeeds, so an exception leaves the instance
            // uninitialized and a later call runs all steps again.
            IsInitialized = true;
        }

        #endregion

        #region INeeds

        [ExcludeFromCodeCoverage]
        public bool IsInitialized { get; private set; }

        /// <summary>
        /// The callback is handed a collection, named mergedDictionaries here, by
        /// PluginApplicationResourceInitializer together with the current dispatcher, and fills it
        /// with the shared component dictionaries.
        /// </summary>
        [ExcludeFromCodeCoverage]
        private static void InitResourceDictionaries(Action<Collection<ResourceDictionary>> initResources)
        {
            PluginApplicationResourceInitializer.InitResourceDictionaries(ApplicationDispatcher.Current,
                mergedDictionaries =>
                {
                    // Dictionaries are added in a fixed order, and in WPF a key defined in a later
                    // merged dictionary takes precedence over the same key in an earlier one.
                    mergedDictionaries.Add(System.Windows.Application.LoadComponent(new Uri(
                            "Zallevia.Commissioning.Common.UI.WPF;component/CompleteDictionary.xaml",
                            UriKind.Relative)) as
                        ResourceDictionary);
                    mergedDictionaries.Add(
                        System.Windows.Application.LoadComponent(new Uri(
                            "Zallevia.ProductDefinition.UI.WPF;component/CompleteDictionary.xaml",
                            UriKind.Relative)) as ResourceDictionary);
                    mergedDictionaries.Add(
                        System.Windows.Application.LoadComponent(new Uri(
                                "Zallevia.Commissioning.DataModel.UI.WPF;component/CompleteDictionary.xaml",
                                UriKind.Relative)) as
                            ResourceDictionary);
                    mergedDictionaries.Add(
                        System.Windows.Application.LoadComponent(new Uri(
                            "Zallevia.Commissioning.DataModel.Modules.UI.WPF;component/CompleteDictionary.xaml",
                            UriKind.Relative)) as ResourceDictionary);
                    mergedDictionaries.Add(
                        System.Windows.Application.LoadComponent(new Uri(
                                "Zallevia.Commissioning.PlugInEssentials.UI.WPF.Base;component/CompleteDictionary.xaml",
                                UriKind.Relative)) as
                            ResourceDictionary);
                    mergedDictionaries.Add(System.Windows.Application.LoadComponent(new Uri(
                                                                                        "Zallevia.Commissioning.PlugInEssentials.UI.WPF.DataModel;component/CompleteDictionary.xaml",
                                                                                        UriKind.Relative)) as
                                                                                    ResourceDictionary);
                    mergedDictionaries.Add(
                        System.Windows.Application.LoadComponent(new Uri(
                                "Zallevia.Commissioning.PlugInEssentials.UI.WPF.AutomationSuite;component/CompleteDictionary.xaml",
                                UriKind.Relative)) as
                            ResourceDictionary);
                    // The derived-class hook runs last, so the dictionaries it adds can override
                    // keys from the shared ones.
                    initResources?.Invoke(mergedDictionaries);
                }
            );
        }

        /// <summary>
        /// Logs WPF dispatcher exceptions at Fatal level through the messenger, if one is set.
        /// </summary>
        [ExcludeFromCodeCoverage]
        private void CurrentOnDispatcherUnhandledException(object sender,
            DispatcherUnhandledExceptionEventArgs e)
        {
            Messenger?.Logger?.Fatal(e.Exception.GetExceptionPlot());
        }

        /// <summary>
        /// Logs Windows Forms thread exceptions at Error level, and nothing else is done with them.
        /// </summary>
        [ExcludeFromCodeCoverage]
        private void Application_ThreadException(object sender, System.Threading.ThreadExceptionEventArgs e)
        {
            Messenger?.Logger?.Error(e.Exception.GetExceptionPlot());
        }

        /// <summary>
        /// Override to add plug-in specific dictionaries to the collection, and the default adds
        /// none.
        /// </summary>
        [ExcludeFromCodeCoverage]
        protected virtual void InitResources(Collection<ResourceDictionary> collectionToModify)
        {
        }

        #endregion

        #region Properties

        /// <summary>
        /// Source factories are called afresh on each lookup, so they can return whichever instance
        /// is current. A null factory or a null result skips that source in every chain.
        /// </summary>
        public Func<IDialogManager> DialogManager { get; set; }
        public Func<IOverlayPageManager> OverlayPageManager { get; set; }
        public Func<IPluginToolViewService> ToolViewService { get; set; }
        public Func<IPluginItemDetailService> ItemDetailService { get; set; }

        #endregion
    }
}
