using System.ComponentModel.Composition;
using System.Windows;
using Zallevia.ToolSuite.Contract.User;
using Zallevia.ToolSuite.Contract;
using Zallevia.ToolSuite.Contract.Tool;
using Zallevia.ToolSuite.Properties;
using Zallevia.Shortcuts.PlugInSide;
using Zallevia.Shortcuts.Contract;
using Zallevia.CloudServices.Frontend.Contract;
using Zallevia.Connection.Contract;
using Zallevia.ToolSuite.ViewModels.SuiteWorkspace;
using Zallevia.Common.Utilities;
using Application = System.Windows.Application;
using Zallevia.Theming.PlugInSide;
using MessageBox = System.Windows.MessageBox;
using Zallevia.ToolSuite.Commands;
using Zallevia.ToolSuite.Contract.Command;
using Zallevia.Common.Contract;
using Zallevia.ToolManagement.Models;
using System.Windows.Automation;
using Zallevia.CoDeSys.Contract;
using Zallevia.ToolSuite.EventArguments;

namespace Zallevia.ToolSuite.Views
{
    /// <summary>
    /// Interaction logic for TitleView.xaml
    /// </summary>
    public partial class TitleView
    {
        /// <summary>
        /// Only loads the XAML; the title needs no code-behind logic.
        /// </summary>
        public TitleView()
        {
            InitializeComponent();
        }
    }
}
