/*
 * Code-behind for the usage analysis dialog, containing nothing but the markup-loading
 * constructor. The dialog's content and actions are driven by its markup and the data context
 * supplied by whoever opens it, so this class holds no state.
 */
using System.Windows;
using Zallevia.CoDeSys.Contract;
using Zallevia.Common.Contract;
using Zallevia.Common.Utilities;
using Zallevia.DeviceServices.Model;
using Zallevia.Plugin.Annotations;
using Zallevia.Plugin.Hosting.PlugInSide;
using Zallevia.Shortcuts.PlugInSide;
using Zallevia.ToolManagement.Models;
using Zallevia.ToolSuite.Contract;
using Zallevia.ToolSuite.Contract.Command;
using Zallevia.ToolSuite.Contract.TargetConfiguration;
using Zallevia.ToolSuite.Contract.Tool.AutomationIds;
using Zallevia.ToolSuite.Contract.Tool.AutomationIds.Attributes;
using Zallevia.ToolSuite.Contract.Tool.AutomationIds.EventArgs;
using Zallevia.ToolSuite.Contract.Tool.AutomationIds.Targets;
using Zallevia.ToolSuite.Contract.User;
using Zallevia.ToolSuite.Contract.UserInteraction;
using Zallevia.ToolSuite.Properties;
using Zallevia.ToolSuite.ViewModels.SuiteWorkspace;
using Zallevia.ToolSuite.ViewModels.Administration;
using Zallevia.CodesysBasedTool.Broker.Contract;
using Zallevia.TargetConfigurations;
using Zallevia.TargetConfigurations.Base;
using Zallevia.DeviceServices.View;

namespace Zallevia.ToolSuite.Views.SuiteWorkspace
{
    /// <summary>
    /// Interaction logic for UsageAnalysisDialogView.xaml
    /// </summary>
    public partial class UsageAnalysisDialogView
    {
        /// <summary>
        /// Builds the dialog's element tree from markup; code that touches named elements belongs
        /// after this call.
        /// </summary>
        public UsageAnalysisDialogView() => InitializeComponent();
    }
}
