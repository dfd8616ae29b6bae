/*
 * Builds the editors for a module's fail-safe output values and lets the host enable or disable
 * them through IsActive. On each DataContext change, the view moves its ChannelChanged
 * subscription from the old module to the new one and rebuilds the section. A 2CI2DO module uses
 * its mapped fail-safe channels, and every other module uses the fail-safe outputs from its
 * channel settings.
 */
using Zallevia.CPX.Control.View.PropertyEditorVMs;
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Animation;

namespace Zallevia.CPX.Control.View
{
    /// <summary>
    /// Interaction logic for FailSafeView.xaml
    /// </summary>
    public partial class FailSafeView : UserControl
    {
        public FailSafeView()
        {
            InitializeComponent();
            this.DataContextChanged += new DependencyPropertyChangedEventHandler(FailSafeView_DataContextChanged);
        }

        private ModuleInstance moduleInstance;

        /// <summary>
        /// The handler is removed from the previous module first, so only the module that is shown
        /// now can rebuild the section. A null or non-module DataContext collapses the view.
        /// </summary>
        void FailSafeView_DataContextChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            if (moduleInstance != null)
                moduleInstance.ChannelChanged -= new EventHandler(Description_ChannelChanged);

            moduleInstance = this.DataContext as ModuleInstance;
            if (moduleInstance != null)
            {
                moduleInstance.ChannelChanged += new EventHandler(Description_ChannelChanged);
                UpdateGrid();
            }
            else
            {
                this.Visibility = Visibility.Collapsed;
            }
        }

        void Description_ChannelChanged(object sender, EventArgs e)
        {
            UpdateGrid();
        }

        /// <summary>
        /// The view is visible only when the channel has at least one output. The section is
        /// cleared first, so each ChannelChanged replaces the editors instead of adding to them.
        /// </summary>
        private void UpdateGrid()
        {
            if (moduleInstance.Channel.OutputCount > 0)
                this.Visibility = Visibility.Visible;
            else
                this.Visibility = Visibility.Collapsed;

            this.sectionOutputs.Items.Clear();

            if (!(moduleInstance is ModuleInstance2CI2DO))
            {
                foreach (Model.IOChannel ch in moduleInstance.ChannelSettings.FailSafeOChannels)
                {
                    this.sectionOutputs.Items.Add(PropertyEditorTools.GetIOPropertyControl(ch));
                }
            }
            else
            {
                // For a 2CI2DO module, its own mapped fail-safe list is used in place of the
                // channel settings list.
                foreach (Model.IOChannel ch in (moduleInstance as ModuleInstance2CI2DO).MappedFailSafeOChannels)
                {
                    this.sectionOutputs.Items.Add(PropertyEditorTools.GetIOPropertyControl(ch));
                }
            }
        }

        /// <summary>
        /// This enables or disables only the output section, so the rows stay visible but cannot be
        /// edited while it is false.
        /// </summary>
        public bool IsActive
        {
            get
            {
                return this.sectionOutputs.IsEnabled;
            }
            set
            {
                this.sectionOutputs.IsEnabled = value;
            }
        }
    }
}
