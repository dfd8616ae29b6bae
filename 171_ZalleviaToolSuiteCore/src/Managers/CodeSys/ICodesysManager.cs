using Zallevia.CoDeSys.Contract;
using Zallevia.CoDeSys.Contract.View;
using Zallevia.ToolSuite.Core.Data;
using Zallevia.ToolSuite.SDK.Threading;
using System;
using System.ComponentModel;
using System.Threading.Tasks;
using Zallevia.Tool.Contract;

namespace Zallevia.ToolSuite.Core.Managers.CodeSys
{
    /// <summary>
    /// Loads the Codesys installation selector tool/extension and provides access to the selector.
    /// </summary>
    public interface ICodesysManager
    {
        /// <summary>
        /// False disables the installation selector; InstallationSelector and SelectedInstallInfo
        /// then carry no user choice.
        /// </summary>
        bool InstallationSelectorEnabled { get; }

        /// <summary>
        /// Settable so the selector can be attached once its tool or extension has been loaded.
        /// </summary>
        IInstallationSelector InstallationSelector { get; set; }

        /// <summary>
        /// The CODESYS installation currently used for the IDE host, as picked through the
        /// installation selector.
        /// </summary>
        CodesysInstallInfoSuite SelectedInstallInfo { get; }

        /// <summary>
        /// Options that apply to the CODESYS tool as a whole rather than to a single component.
        /// </summary>
        CodesysOptions Options { get; }

        /// <summary>
        /// A delegate to add tool navigators to the shell if the codesys tool is lazy loaded on demand.
        /// </summary>
        Action<ITool> AddToolNavigators { get; set; }

        /// <summary>
        /// The common TaskRunner for codesys jobs
        /// </summary>
        SynchronizedTaskRunner TaskRunner { get; }

        /// <summary>
        /// This task completes after CoDeSys has been started and signaled that it is ready to accept commands through the ICoDeSys interface.
        /// This includes that the CoDeSys-IDE mainform has been loaded.
        /// </summary>
        Task<ControlResult> InitTask { get; }

        /// <summary>
        /// Initialization of CODESYS Component Manager after the ICoDeSys Interface has been initialized.
        /// </summary>
        Task<ControlResult> ComponentManagerInitTask { get; }

        /// <summary>
        /// Provides access to the main mainform instance of CoDeSys.
        /// </summary>
        ICdsMainForm1 MainForm { get; }

        /// <summary>
        /// True if the package manifest defines the codesys model model to be excluded.
        /// </summary>
        bool IsCodesysExcluded { get; }

        /// <summary>
        /// True if the codesys extension is installed.
        /// </summary>
        bool IsCodesysExtensionInstalled { get; }

        #region Events
        
        /// <summary>
        /// Raised with a readable progress text while InitTask is still running.
        /// </summary>
        event EventHandler<string> InitProgress;

        /// <summary>
        /// Raised once initialisation is finished, alongside completion of InitTask.
        /// </summary>
        event EventHandler InitCompleted;

        /// <summary>
        /// Occurs when codesys is closing and planned for restart.
        /// </summary>
        event EventHandler Restarting;

        /// <summary>
        /// Occurs when codesys was closed and restarted.
        /// </summary>
        event EventHandler Restarted;

        /// <summary>
        /// The flag carries the new visibility of the CODESYS main window.
        /// </summary>
        event EventHandler<bool> MainWindowVisibleChanged;
        
        /// <summary>
        /// Handlers receive IClosingEventArgs and may act on the closing of the CODESYS main
        /// window.
        /// </summary>
        event EventHandler<IClosingEventArgs> MainWindowClosing;

        #endregion

        #region Methods

        /// <summary>
        /// Initializes the given mainWindow and starts CoDeSys afterwards.<br/> 
        /// Works asynchronously.
        /// </summary>
        /// <param name="mainWindowWrapper">The wrapper for the CoDeSys main window.</param>
        /// <param name="errorCallback">An optional methoid to receive all thrown asynchronous task exceptions.</param>
        /// <param name="silent">Disables all non-crucial messages, like e.g. the host process not found warning.</param>
        void InitCoDeSysAsync(ICdsWinFormWrapper mainWindowWrapper, Action<Exception> errorCallback = null, bool silent = false);

        /// <summary>
        /// Prepares the installation container to be reinstalled.
        /// </summary>
        string PrepareReinstallContainer();

        /// <summary>
        /// Searches for available Codesys installations.
        /// </summary>
        CodesysInstallInfoSuite[] SearchInstallations();

        /// <summary>
        /// Returns the CoDeSys instance.
        /// </summary>
        /// <exception cref="InvalidOperationException"></exception>
        ICoDeSys GetCoDeSys();

        /// <summary>
        /// Returns the CoDeSys instance.
        /// </summary>
        /// <exception cref="InvalidOperationException"></exception>
        IGenericCoDeSys GetGenericCoDeSys();
        /// <summary>
        /// Raised after a CODESYS command has executed; the args describe the command.
        /// </summary>
        event EventHandler<Zallevia.CoDeSys.Contract.Command.ICdsCommandExecutedEventArgs> CommandExecuted;

        /// <summary>
        /// Returns the CoDeSysControl instance.
        /// </summary>
        /// <exception cref="InvalidOperationException"></exception>
        ICoDeSysControl GetCoDeSysControl();

        /// <summary>
        /// Restarts the CoDeSys by silently closing CoDeSys and warm
        /// booting the host process.
        /// </summary>
        Task RestartCoDeSysAsync(ICdsWinFormWrapper mainWindowWrapper);

        /// <summary>
        /// Closes codesys and restarts it.
        /// </summary>
        /// <param name="isRestart">false: reinstall</param>
        void CallRestart(bool isRestart);

        /// <summary>
        /// Determines whether the specified catalog item is a PLC.
        /// </summary>
        /// <param name="catalogItem">The catalog item.</param>
        /// <param name="includeSoftMotion">if set to <c>true</c> [include soft motion].</param>
        /// <returns>
        ///   <c>true</c> if the specified catalog item is PLC; otherwise, <c>false</c>.
        /// </returns>
        bool IsPlc(SuiteCatalogItem catalogItem, bool includeSoftMotion = true);

        /// <summary>
        /// Determines whether the specified component is a PLC.
        /// </summary>
        /// <param name="component">The component.</param>
        /// <param name="includeSoftMotion">if set to <c>true</c> [include soft motion].</param>
        /// <returns>
        ///   <c>true</c> if the specified component is PLC; otherwise, <c>false</c>.
        /// </returns>
        bool IsPlc(SuiteComponent component, bool includeSoftMotion = true);

        /// <summary>
        /// Tells whether the component is tied to an object in the CODESYS project, so changes to
        /// it may need to reach CODESYS too.
        /// </summary>
        bool IsBoundToCodesysObject(SuiteComponent component);

        /// <summary>
        /// The name of the CODESYS installation in use, empty while none is selected.
        /// </summary>
        string GetVersion();

        #endregion
        /// <summary>
        /// Set while the suite shuts down so CODESYS handling can behave differently during the
        /// close.
        /// </summary>
        bool IsSuiteClosing { get; set; }
    }
}
