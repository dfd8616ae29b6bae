// The suite asks a tool for its tool view service (083's tool view model, 087's focus manager) and shows the workspaces
// of its contexts: the CMMT-AS tool's parameterisation, control, diagnosis and debug workspaces (beside this file). The
// drives tool (059) hands the service its user interface, logic and messenger when the suite asks for it.
using System;
using System.Collections.Generic;
using System.Composition;
using System.Linq;
using System.Threading.Tasks;
using Zallevia.SuiteUI.Contract.ToolView;
using Zallevia.SuiteUI.PlugInSide.ToolView;
using Zallevia.Tool.Drives.Interfaces.Logic;
using Zallevia.Tool.Drives.Interfaces.ToolService;
using Zallevia.Tool.Drives.Interfaces.UserInterface;
using Zallevia.Tool.Drives.Localisation;
using Zallevia.Tool.Drives.UIBase.ToolViewService;
using Zallevia.Tool.Sdk.Messenger.Interfaces;

namespace Zallevia.Tool.CmmtAs.UI.ToolViewService
{
    /// <summary>
    /// The CMMT-AS tool's contexts: parameterisation, control, diagnosis and debug, each showing its workspace. A context's
    /// navigation key is the context key of its pages, so the page a navigation URL names becomes the user interface's
    /// current page.
    /// </summary>
    [Export(typeof(IToolViewService))]
    public class CmmtAsToolViewService : IToolViewService, INeedUserInterface, INeedLogic, IService
    {
        private readonly List<ContextView> _contexts = new List<ContextView>();

        public IEnumerable<IContextView> Contexts => _contexts;

        public event EventHandler ContextCollectionChanged;

        public UserInterfaceRequestDelegate UserInterfaceRequestDelegate { get; set; }

        public LogicRequestDelegate LogicRequestDelegate { get; set; }

        public IMessenger Messenger { get; set; }

        public IHostServicesProvider HostServicesProvider { get; set; }

        public ITranslationContainer TranslationContainer { get; set; }

        public void Initialise()
        {
        }

        public Task InitializeAsync()
        {
            Dispose();
            _contexts.Add(CreateContext("Parameterisation", "PARAMETERISATION", new CmmtAsParameterisationWorkspace(UserInterfaceRequestDelegate, LogicRequestDelegate, Messenger)));
            _contexts.Add(CreateContext("Control", "CONTROL", new CmmtAsControlWorkspace(UserInterfaceRequestDelegate, LogicRequestDelegate, Messenger)));
            _contexts.Add(CreateContext("Diagnosis", "DIAGNOSIS", new CmmtAsDiagnosisWorkspace(UserInterfaceRequestDelegate, LogicRequestDelegate, Messenger)));
            _contexts.Add(CreateContext("Debug", "DEBUG", new DebugWorkspace(UserInterfaceRequestDelegate, LogicRequestDelegate, Messenger)));
            ContextCollectionChanged?.Invoke(this, EventArgs.Empty);
            return Task.CompletedTask;
        }

        public void ContextChanged(string navigationUrl)
        {
            UserInterfaceRequestDelegate?.Invoke()?.ApplyCurrentPageKey(navigationUrl);
        }

        public void LostContext()
        {
            UserInterfaceRequestDelegate?.Invoke()?.ApplyCurrentPageKey(null);
        }

        public void Dispose()
        {
            foreach (var workspace in _contexts.Select(x => x.Workspace).OfType<BaseWorkspace>())
            {
                workspace.DeregisterMessenger();
            }

            foreach (var context in _contexts)
            {
                context.Dispose();
            }

            _contexts.Clear();
        }

        /// <summary>
        /// A context showing the workspace; its navigation key is the context key the workspace gives its pages.
        /// </summary>
        private static ContextView CreateContext(string name, string navigationKey, BaseWorkspace workspace)
        {
            workspace.Initialise();
            return new ContextView(name, navigationKey) { Workspace = workspace };
        }
    }
}
