/*
 * Builds the plugin's tool contexts (parameterization, diagnosis, export, and a debug context that
 * is shown only in debug mode) and keeps them in step with messenger notifications.
 * CreateToolContexts creates each workspace, lets ResolveNeeds fill it, and wraps it in a
 * ContextViewBase whose passive flag is queried from the messenger. It then gives each page of the
 * three base contexts a help key. Help keys come from a navigation-URL-to-help-key table that is
 * parsed from an embedded resource on the first lookup and then cached. Once the contexts exist,
 * debug-mode messages add or remove the debug context, and dashboard-passive messages update the
 * passive flag of every context.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Zallevia.Commissioning.PlugInEssentials.Interfaces.AutomationSuite;
using Zallevia.Commissioning.PlugInEssentials.UI.WPF.AutomationSuite.Contexts;
using Zallevia.Commissioning.PlugInEssentials.UI.WPF.AutomationSuite.Pages;
using Zallevia.Commissioning.PlugInEssentials.UI.WPF.AutomationSuite.Services;
using Zallevia.Plugin.CPX_AP.Common.Navigation;
using Zallevia.Plugin.CPX_AP.Data.Serialization;
using Zallevia.Plugin.CPX_AP.Logic.Communication.Parametrization;
using Zallevia.Plugin.CPX_AP.Logic.Communication.ProcessData;
using Zallevia.Plugin.CPX_AP.Localization;
using Zallevia.Plugin.CPX_AP.Logic.Watchlist;
using Zallevia.Plugin.CPX_AP.UI.Workspaces.ParamWorkspace;
using Zallevia.Plugin.CPX_AP.UI.Workspaces;
using Zallevia.Commissioning.Common.Interfaces.Messenger;
using Zallevia.Plugin.CPX_AP.Common;
using Zallevia.Plugin.CPX_AP.Interfaces;
using Zallevia.Plugin.CPX_AP.Interfaces.Common;
using Zallevia.Plugin.CPX_AP.Logic.Diagnosis;
using Zallevia.Plugin.CPX_AP.UI.ViewModels;
using Zallevia.SuiteUI.PlugInSide.ToolView;
using Zallevia.ComponentData.Contract;

namespace Zallevia.Plugin.CPX_AP.UI
{
    /// <summary>
    /// This class provides the contexts of the plugin representing the available pages in the plugin.
    /// </summary>
    public class ToolViewService : PluginToolViewService
    {
        private const string HelpFileName = "CPX_AP.chm";

        /// <summary>
        /// Built on every CreateToolContexts call, even when debug mode is off, so
        /// DebugModeChangedSetMethod can later add or remove this same instance; it is null before
        /// contexts are created.
        /// </summary>
        private ContextViewBase _debugCtx;

        /// <summary>
        /// Maps a navigation URL to a help page key; it stays null until the first GetHelpFileKey
        /// call fills it.
        /// </summary>
        private Dictionary<string, string> _navigationKeys;
        private readonly IWatchlistFactory _watchlistFactory;
        private readonly IStoredParametersOperations _storedParametersOperations;
        private readonly IModuleConfigurationSerializer _moduleConfigurationSerializer;
        private readonly IForceModeManager _forceModeManager;
        private readonly LazyRequest<IErrorMessagesDeviceAdapter> _errorMessagesDeviceAdapter;
        private readonly LazyRequest<IDiagnosisDefinitionProvider> _diagnosisDefinitionProvider;
        private readonly CatalogItemData2[] _catalogItems;
        /// <summary>
        /// Used as the export context's name as it stands, whereas the other contexts get names
        /// from LocalizedTexts.
        /// </summary>
        private const string CtxParamExportName = "Export";

        public ToolViewService(Action<object> resolveNeeds, IWatchlistFactory watchlistFactory, IStoredParametersOperations storedParameterOperations, IModuleConfigurationSerializer moduleConfigurationSerializer,
            IForceModeManager forceModeManager, LazyRequest<IErrorMessagesDeviceAdapter> errorMessagesDeviceAdapter,
            LazyRequest<IDiagnosisDefinitionProvider> diagnosisDefinitionProvider, CatalogItemData2[] catalogItems)
            : base(resolveNeeds)
        {
            _watchlistFactory = watchlistFactory;
            _storedParametersOperations = storedParameterOperations;
            _moduleConfigurationSerializer = moduleConfigurationSerializer;
            _forceModeManager = forceModeManager;
            _errorMessagesDeviceAdapter = errorMessagesDeviceAdapter;
            _diagnosisDefinitionProvider = diagnosisDefinitionProvider;
            _catalogItems = catalogItems;
        }

        /// <summary>
        /// The result comes only from the request callback, so this returns false when Messenger is
        /// null or when no responder has run the callback by the time SendRequest returns.
        /// </summary>
        public bool IsDebugModeEnabled
        {
            get
            {
                bool isDebugModeEnabled = false;
                Messenger?.SendRequest<bool>(Interfaces.Messenger.MessageTypes.IsDebugModeEnabledRequest, this,
                    new RequestMessageArgs<bool>(r => { isDebugModeEnabled = r; }, LoggingLevel.None, "IsDebugModeEnabledRequest"));
                return isDebugModeEnabled;
            }
        }

        /// <summary>
        /// This method registers to messages of the messenger.
        /// </summary>
        /// <param name="messenger">The IMessenger reference.</param>
        protected override void RegisterMessenger(IMessenger messenger)
        {
            base.RegisterMessenger(messenger);
            // DeregisterMessenger must remove these same two method groups, or the messenger keeps
            // calling this service.
            messenger?.Register<DataMessageArgs<bool>>(Interfaces.Messenger.MessageTypes.DebugModeChanged, DebugModeChangedSetMethod);
            messenger?.Register<DataMessageArgs<bool>>(Interfaces.Messenger.MessageTypes.IsConnectionDashboardPassiveChanged, OnIsConnectionDashboardPassiveChanged);
        }

        /// <summary>
        /// This method deregisters from messages of the messenger.
        /// </summary>
        /// <param name="messenger">The IMessenger reference.</param>
        protected override void DeregisterMessenger(IMessenger messenger)
        {
            base.DeregisterMessenger(messenger);
            messenger?.Deregister<DataMessageArgs<bool>>(Interfaces.Messenger.MessageTypes.DebugModeChanged,
                  DebugModeChangedSetMethod);
            messenger?.Deregister<DataMessageArgs<bool>>(Interfaces.Messenger.MessageTypes.IsConnectionDashboardPassiveChanged,
                OnIsConnectionDashboardPassiveChanged);
        }

        private void OnIsConnectionDashboardPassiveChanged(object sender, Commissioning.Common.Interfaces.Messenger.DataMessageArgs<bool> dataMessageArgs)
        {
            // A passive-change message can arrive before any contexts exist; it is then dropped,
            // and contexts created later read the current state in CreateContextView instead.
            if (Contexts == null)
            {
                return;
            }

            // OfType keeps only ContextViewBase instances and skips null entries.
            foreach (var context in Contexts.OfType<ContextViewBase>())
            {
                context.IsConnectionDashboardPassiv = dataMessageArgs.Data;
            }
        }

        /// <inheritdoc />
        protected override IEnumerable<ContextViewBase> CreateToolContexts()
        {
            var contextViews = new List<ContextViewBase>
            {CreateParamContext(),
                CreateDiagContext(),
                CreateExportParameterContext()
            };
            // Only the three base contexts get help keys here, because the debug context is
            // created after this call.
            SetHelpFileKeys(contextViews);
            _debugCtx = CreateDebugContext();
            if (IsDebugModeEnabled)
            {
                contextViews.Add(_debugCtx);
            }
            // Sent after every context is built, just before the list goes back to the base class.
            Messenger?.Send(Interfaces.Messenger.MessageTypes.AnyUiRequestedFromSuite, this, new MessageArgs());
            return contextViews;
        }

        private void SetHelpFileKeys(List<ContextViewBase> contextViews)
        {
            foreach (var contextViewBase in contextViews)
            {
                if (contextViewBase.WorkspaceInstance is WorkspaceBase workspace)
                {
                    foreach (var plugInPage in workspace.PageManager.PageList)
                    {
                        SetHelpFileKey(plugInPage);
                    }
                }
            }
        }

        private void SetHelpFileKey(IPluginPage page)
        {
            // The cast throws InvalidCastException for any page that does not derive from
            // PageBase.
            var model = ((PageBase)page).GetOrCreateViewModel();
            // The lookup uses the URL as AdoptNavigationKey returns it, so the table must hold the
            // adapted form, not the raw page URL.
            var navigationUrl = model.AdoptNavigationKey(page.NavigationUrl);
            var helpFileKey = GetHelpFileKey(navigationUrl);
            // Pages with no table entry keep whatever help settings their view model already has.
            if (!string.IsNullOrEmpty(helpFileKey))
            {
                model.FullQualifiedHelpPageName = helpFileKey;
                // A method group is assigned, so the model receives a delegate that returns the
                // constant file name.
                model.HelpFileName = GetHelpFileName;
            }
        }

        private string GetHelpFileKey(string navigationUrl)
        {
            if (_navigationKeys == null)
            {
                _navigationKeys = ReadNavigationKeysFromFile();
            }

            // Dictionary.ContainsKey throws ArgumentNullException if AdoptNavigationKey returned
            // null.
            if (_navigationKeys.ContainsKey(navigationUrl))
            {
                return _navigationKeys[navigationUrl];
            }

            return null;
        }

        private Dictionary<string, string> ReadNavigationKeysFromFile()
        {
            // The field is set here and also returned, so the caller's assignment stores the same
            // instance again.
            _navigationKeys = new Dictionary<string, string>();
            try
            {
                // Splitting on each character of the newline string with RemoveEmptyEntries drops
                // the empty pieces between CR and LF, so blank lines vanish as well.
                var allKeysAndNavigationUrls = Properties.Resources.NavigationAndHelpKeys.Split(Environment.NewLine.ToCharArray(),
                    StringSplitOptions.RemoveEmptyEntries);
                // Skips the header line by comparing values, so any later line equal to the first
                // is skipped too; with an empty resource the predicate never runs and First is not
                // called.
                foreach (var line in allKeysAndNavigationUrls.Where(l => l != allKeysAndNavigationUrls.First()))
                {
                    // Each line is "url|key"; for example "a/b|Page_X" maps "a/b" to "Page_X". A
                    // line without a bar throws on entry[1] and a repeated URL throws in Add; the
                    // catch below swallows either one, so entries read before that line stay and
                    // the rest are lost.
                    var entry = line.Split('|');
                    _navigationKeys.Add(entry[0], entry[1]);
                }
            }
            catch
            {
                // ignored
            }
            return _navigationKeys;
        }

        private void DebugModeChangedSetMethod(object sender, DataMessageArgs<bool> boolMessageArgs)
        {
            // True adds the cached debug context and false removes it, always working on the
            // instance made in CreateToolContexts.
            if (boolMessageArgs.Data)
            {
                AddContext(_debugCtx);
                return;
            }

            RemoveContext(_debugCtx);
        }

        private ContextViewBase CreateParamContext()
        {
            var parameterWorkspace = new ParamWorkspace(ResolveNeeds, _storedParametersOperations, _moduleConfigurationSerializer,
                 _forceModeManager, LocalizedTexts.CPX_AP_CtxParam_Name, NavigationKeys.Contexts.Parameterization, SetHelpFileKey, _catalogItems);
            // The watch list manager is set before ResolveNeeds runs, and the configuration-change
            // listener is attached only after it.
            parameterWorkspace.WatchListManager = _watchlistFactory.CreateManager(parameterWorkspace);
            ResolveNeeds(parameterWorkspace);
            parameterWorkspace.AttachDeviceConfigurationChangeListener();
            return CreateContextView(parameterWorkspace);
        }

        private ContextViewBase CreateDiagContext()
        {
            // The two lazy requests are read through Value here, each time contexts are created.
            var diagWorkspace = new DiagWorkspace(ResolveNeeds,
                _moduleConfigurationSerializer, _errorMessagesDeviceAdapter.Value, _diagnosisDefinitionProvider.Value,
                LocalizedTexts.CPX_AP_CtxDiag_Name, NavigationKeys.Contexts.Diagnosis, SetHelpFileKey);
            ResolveNeeds(diagWorkspace);
            return CreateContextView(diagWorkspace);
        }

        private ContextViewBase CreateDebugContext()
        {
            var debugWorkspace = new DebugWorkspace(ResolveNeeds,
                _moduleConfigurationSerializer, LocalizedTexts.CPX_AP_CtxDebug_Name, NavigationKeys.Contexts.Debug,
                SetHelpFileKey);
            ResolveNeeds(debugWorkspace);
            return CreateContextView(debugWorkspace);
        }

        private ContextViewBase CreateExportParameterContext()
        {
            var exportParameterWorkspace = new ExportParameterWorkspace(ResolveNeeds,
                _moduleConfigurationSerializer, CtxParamExportName, NavigationKeys.Contexts.ExportParameter,
                SetHelpFileKey);
            ResolveNeeds(exportParameterWorkspace);
            return CreateContextView(exportParameterWorkspace);
        }

        private ContextViewBase CreateContextView(WorkspaceBase workspace)
        {
            var isPassive = false;
            // isPassive stays false unless the request callback runs before SendRequest returns.
            Messenger.SendRequest<bool>(Interfaces.Messenger.MessageTypes.IsConnectionDashboardPassiveRequest, this, new RequestMessageArgs<bool>(passive =>
            {
                isPassive = passive;
            }));
            // The second argument is always true, and the third passes on the queried passive
            // state.
            return new ContextViewBase(
                workspace,
                true,
                isPassive);
        }

        private string GetHelpFileName() => HelpFileName;
    }
}
