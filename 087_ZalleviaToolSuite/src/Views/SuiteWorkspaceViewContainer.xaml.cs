/*
 * Hosts one SuiteWorkSpaceView that all container instances share through a static field, so the
 * workspace view outlives any single container. The first container creates the view and attaches
 * it when its own DataContext arrives. Later containers attach it in the constructor. Every
 * container re-attaches it on Loaded if it is parentless and detaches it on Unloaded.
 */
using Zallevia.DeviceServices.Model;
using Zallevia.sdk;
using Zallevia.ToolSuite.Contract;
using Zallevia.ToolSuite.Contract.Tool;
using Zallevia.ToolSuite.Contract.TargetConfiguration;
using Zallevia.ToolSuite.Properties;
using System.ComponentModel.Composition;
using System.Windows;
using Zallevia.Common.Contract;
using Zallevia.Plugin.Hosting.PlugInSide;
using Zallevia.ToolSuite.Contract.Command;
using Zallevia.CodesysBasedTool.Broker.Contract;
using Zallevia.ToolSuite.Contract.User;
using Zallevia.CoDeSys.Contract;
using Zallevia.CoDeSys.Contract.Extensions;
using Zallevia.TargetConfigurations;
using Zallevia.ToolSuite.EventArguments;
using Zallevia.ToolSuite.Views.SuiteWorkspace;
using Zallevia.ToolSuite.ViewModels.SuiteWorkspace;

namespace Zallevia.ToolSuite.Views
{
    /// <summary>
    /// Interaction logic for SuiteWorkSpaceViewContainer.xaml
    /// </summary>
    public partial class SuiteWorkSpaceViewContainer
    {

        /// <summary>
        /// Created once per application domain by the first container. A WPF element can have only
        /// one parent, so one grid must release it before another grid adds it.
        /// </summary>
        private static SuiteWorkSpaceView _suiteWorkSpaceView;

        public SuiteWorkSpaceViewContainer()
        {

            InitializeComponent();

            // ReSharper disable once PossibleUnintendedReferenceComparison
            if (_suiteWorkSpaceView == null)
            {
                _suiteWorkSpaceView = new SuiteWorkSpaceView();
                DataContextChanged += OnDataContextChanged;
            }
            else
            {
                // Adding throws if the view still belongs to another container that has not yet
                // been unloaded.
                SuiteWorkspaceViewContainerGrid.Children.Add(_suiteWorkSpaceView);
            }

            Unloaded += OnUnloaded;
            Loaded += OnLoaded;
        }

        private void OnLoaded(object sender, RoutedEventArgs e)
        {
            // The parent check prevents a double add. The DataContext check holds back the first
            // attachment until OnDataContextChanged has set the view's DataContext.
            if (_suiteWorkSpaceView.Parent == null && _suiteWorkSpaceView.DataContext != null)
            {
                SuiteWorkspaceViewContainerGrid.Children.Add(_suiteWorkSpaceView);
            }
        }

        private void OnUnloaded(object sender, RoutedEventArgs e)
        {
            // Detaching frees the shared view for the next container.
            SuiteWorkspaceViewContainerGrid.Children.Clear();
        }

        private void OnDataContextChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            _suiteWorkSpaceView.DataContext = DataContext;
            // Unsubscribed after the first change, so later DataContext changes on this container
            // are not forwarded to the shared view.
            DataContextChanged -= OnDataContextChanged;
            SuiteWorkspaceViewContainerGrid.Children.Add(_suiteWorkSpaceView); // This sets the DataContext of this view therefore, this must happen after setting the datacontext of the view that will be added to the container.
        }
    }
}
