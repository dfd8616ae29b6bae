/*
 * Builds force editors for a module's inputs and outputs in two sections, and rebuilds both
 * whenever the shown module raises ChannelChanged. The DataContext change handler moves the
 * subscription from the old module to the new one and collapses the view when there is no module.
 * A 2CI2DO module supplies mapped force channels, and every other module supplies the force
 * channels from its channel settings.
 */
using Zallevia.CPX.Control.View.PropertyEditorVMs;
using System;
using System.Windows;
using System.Windows.Controls;

namespace Zallevia.CPX.Control.View
{
    /// <summary>
    /// Interaction logic for ForceView.xaml
    /// </summary>
    public partial class ForceView : UserControl
    {
        public ForceView()
        {
            InitializeComponent();
            this.DataContextChanged += new DependencyPropertyChangedEventHandler(ForceView_DataContextChanged);
        }

        private ModuleInstance moduleInstance;

        /// <summary>
        /// The handler is removed before the field is replaced, so an old module no longer triggers
        /// rebuilds. The new delegate matches the old one by target and method.
        /// </summary>
        void ForceView_DataContextChanged(object sender, DependencyPropertyChangedEventArgs e)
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
        /// The view is visible when inputs and outputs together number at least one. For example, 0
        /// outputs and 2 inputs still shows the view.
        /// </summary>
        private void UpdateGrid()
        {
            if ((moduleInstance.Channel.OutputCount + moduleInstance.Channel.InputCount) > 0)
                this.Visibility = Visibility.Visible;
            else
                this.Visibility = Visibility.Collapsed;

            // Both sections are cleared on every call so that a rebuild replaces the editors. The
            // other section would otherwise keep stale rows when only one list shrinks.
            this.sectionInputs.Items.Clear();
            this.sectionOutputs.Items.Clear();

            if (!(moduleInstance is ModuleInstance2CI2DO))
            {
                foreach (Model.IOChannel ch in moduleInstance.ChannelSettings.ForceIChannels)
                {
                    this.sectionInputs.Items.Add(PropertyEditorTools.GetIOPropertyControl(ch));
                }

                foreach (Model.IOChannel ch in moduleInstance.ChannelSettings.ForceOChannels)
                {
                    this.sectionOutputs.Items.Add(PropertyEditorTools.GetIOPropertyControl(ch));
                }
            }
            else
            {
                // For a 2CI2DO module, its mapped force input and output lists are used in place
                // of the channel settings lists.
                foreach (Model.IOChannel ch in (moduleInstance as ModuleInstance2CI2DO).MappedForceIChannels)
                {
                    this.sectionInputs.Items.Add(PropertyEditorTools.GetIOPropertyControl(ch));
                }

                foreach (Model.IOChannel ch in (moduleInstance as ModuleInstance2CI2DO).MappedForceOChannels)
                {
                    this.sectionOutputs.Items.Add(PropertyEditorTools.GetIOPropertyControl(ch));
                }
            }
        }
    }
}
