/*
 * Gives access to the suite's services, each resolved on first access through the base class's
 * GetOrDefault and kept in a field. A null result is not cached, so the next access tries again.
 * No locking is used, so two threads reading a property for the first time may both resolve it.
 * BackstageViewModel, the project paths and ProjectConverterManager are plain properties that stay
 * null until someone assigns them.
 */
using System.Diagnostics.CodeAnalysis;
using Zallevia.DialogService;
using Zallevia.ToolSuite.Core;
using Zallevia.ToolSuite.Core.Managers.OperationMode;
using Zallevia.ToolSuite.Core.Managers.Timer;
using Zallevia.ToolSuite.FocusManager;
using Zallevia.ToolSuite.Managers;
using Zallevia.ToolSuite.ViewModels.Backstage;
using Zallevia.ToolSuite.ViewModels.SuiteWorkspace;
using Zallevia.ToolSuite.Shortcuts;

namespace Zallevia.ToolSuite
{
	public sealed class SystemInstances : SystemInstancesBase
    {
        private IDialogService _dialogService;
        private IActionServiceManager _actionServiceManager;
        private ISuiteKeyDataActions _suiteKeyDataActions;
        private IInternalSuiteContext _suiteContext;
        private IViewModelInitializer _viewModelInitializer;
        private IWindowManager _windowManager; 
        private IOperationModeManager _operationModeManager;
        private IMainNavigator _mainNavigator;
        private IGlobalDebugTimerManager _globalDebugTimerManager;
        private ITimerManager _timerManager;
        private IVirtualAssistant _virtualAssistant;

        /// <summary>
        /// The same resolve-on-first-access pattern applies to every property that is backed by a
        /// field.
        /// </summary>
        public IWindowManager WindowManager => _windowManager ?? (_windowManager = GetOrDefault<IWindowManager>());
        public IGlobalDebugTimerManager GlobalDebugTimerManager => _globalDebugTimerManager ?? (_globalDebugTimerManager = GetOrDefault<IGlobalDebugTimerManager>());
        public ITimerManager TimerManager => _timerManager ?? (_timerManager = GetOrDefault<ITimerManager>());

        public IProjectBackstageViewModel BackstageViewModel { get; set; }
        public string ExternalProjectPathToOpen { get; set; }
        public string ExternalProjectPathToImport { get; set; }

        /// <summary>
        /// ViewModel Initializer
        /// </summary>
        public IViewModelInitializer ViewModelInitializer => _viewModelInitializer ?? (_viewModelInitializer = GetOrDefault<IViewModelInitializer>());

        public IMainNavigator MainNavigator => _mainNavigator ?? (_mainNavigator = GetOrDefault<IMainNavigator>());
        public IDialogService DialogService => _dialogService ?? (_dialogService = GetOrDefault<IDialogService>());
        public IOperationModeManager OperationModeManager => _operationModeManager ?? (_operationModeManager = GetOrDefault<IOperationModeManager>());
        /// <summary>
        /// Returns the same cached instance as SuiteContextInternal, exposed only through the
        /// public interface.
        /// </summary>
        public ISuiteContext SuiteContext => SuiteContextInternal;
        internal IInternalSuiteContext SuiteContextInternal => _suiteContext ?? (_suiteContext = GetOrDefault<IInternalSuiteContext>());
        public IActionServiceManager ActionServiceManager => _actionServiceManager ?? (_actionServiceManager = GetOrDefault<IActionServiceManager>());
        public ISuiteKeyDataActions SuiteKeyDataActions => _suiteKeyDataActions ?? (_suiteKeyDataActions = GetOrDefault<ISuiteKeyDataActions>());
        public IProjectConverterManager ProjectConverterManager { get; set; }

        public IVirtualAssistant VirtualAssistant => _virtualAssistant ?? (_virtualAssistant = GetOrDefault<IVirtualAssistant>());
    }
}
