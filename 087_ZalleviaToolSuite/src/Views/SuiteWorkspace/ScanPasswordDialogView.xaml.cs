/*
 * Code-behind that copies the text typed into a PasswordBox to the view model, because
 * PasswordBox.Password is not a dependency property and cannot be bound. A cached view-model
 * reference is refreshed on every DataContext change. Each edit writes the converted text to that
 * model's Password.
 */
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
using Zallevia.DeviceServices.Model;

namespace Zallevia.ToolSuite.Views.SuiteWorkspace
{
    /// <summary>
    /// Interaction logic for ScanPasswordDialogView.xaml
    /// </summary>
    public partial class ScanPasswordDialogView
    {
        /// <summary>
        /// Null whenever the DataContext is missing or is not a ScanPasswordDialogViewModel, so the
        /// change handler checks it before writing.
        /// </summary>
        ScanPasswordDialogViewModel _datacontext;
        public ScanPasswordDialogView()
        {
            InitializeComponent();
            // The DataContext may not be assigned yet, leaving this null until the
            // DataContextChanged handler fills it in.
            _datacontext = DataContext as ScanPasswordDialogViewModel;
            DataContextChanged += OnDataContextChanged;
        }

        private void OnDataContextChanged(object sender, DependencyPropertyChangedEventArgs dependencyPropertyChangedEventArgs)
        {
            _datacontext = DataContext as ScanPasswordDialogViewModel;
            // Clears text typed for the previous view model so it cannot reach the new one.
            PasswordBox.Clear();
        }

        private void PasswordBox_OnPasswordChanged(object sender, RoutedEventArgs e)
        {
            if(_datacontext != null)
                _datacontext.Password = PasswordBox.Password.ConvertToSecureString();
        }
    }
}
