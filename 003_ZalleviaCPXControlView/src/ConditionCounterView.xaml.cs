/*
 * Lists a module's condition counter values in a property grid section, one read-only row per
 * counter. The view subscribes to the ListChanged event of the current module's ConditionCounters
 * and rebuilds the rows on each change. It unsubscribes from the module it held before whenever
 * the DataContext changes. The view collapses when there is no module or the module has no
 * condition counters.
 */
using Zallevia.SimplePropertyGrid;
using System.Windows;
using System.Windows.Controls;

namespace Zallevia.CPX.Control.View
{
    /// <summary>
    /// Interaction logic for ConditionCounterView.xaml
    /// </summary>
    public partial class ConditionCounterView : UserControl
    {
        public ConditionCounterView()
        {
            InitializeComponent();
            this.DataContextChanged += new DependencyPropertyChangedEventHandler(ConditionCounterView_DataContextChanged);
        }

        private ModuleInstance moduleInstance;

        /// <summary>
        /// A new delegate instance removes the earlier one because delegates compare equal by
        /// target and method. Skipping the removal would keep an old module's list updating this
        /// view.
        /// </summary>
        void ConditionCounterView_DataContextChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            if (moduleInstance != null)
                moduleInstance.ConditionCounters.ListChanged -= new SelectableList<ulong>.SelectableListChangedHandler(ConditionCounters_ListChanged);

            moduleInstance = this.DataContext as ModuleInstance;
            if (moduleInstance != null)
            {
                moduleInstance.ConditionCounters.ListChanged += new SelectableList<ulong>.SelectableListChangedHandler(ConditionCounters_ListChanged);
                UpdateGrid();
            }
            else
            {
                this.Visibility = Visibility.Collapsed;
            }
        }

        private void ConditionCounters_ListChanged(SelectableList<ulong> list)
        {
            UpdateGrid();
        }

        /// <summary>
        /// The section is always cleared, even when the view collapses, so counters from an earlier
        /// module are not left behind.
        /// </summary>
        private void UpdateGrid()
        {
            if (moduleInstance.HasConditionCounters)
                this.Visibility = Visibility.Visible;
            else
                this.Visibility = Visibility.Collapsed;

            this.sectionConditionCounters.Items.Clear();

            if (moduleInstance.HasConditionCounters)
            {
                // Each row is named after the force output channel with the same index.
                // ForceOChannels must therefore have at least as many entries as
                // ConditionCounters. For example, counter 3 is labelled with the name of
                // ForceOChannels[3].
                for (int i = 0; i < moduleInstance.ConditionCounters.Count; i++)
                {
                    sectionConditionCounters.Items.Add(new PropertyViewer() { PropertyName = moduleInstance.ChannelSettings.ForceOChannels[i].Name, PropertyValue = "  " + moduleInstance.ConditionCounters[i].ToString() });
                }
            }
        }
    }
}
