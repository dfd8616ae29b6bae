/*
 * Shows the slot selectors of a CPI module as a property grid of four sections with four combo-box
 * editors each. The view follows its DataContext: when it becomes a ModuleInstance, the view
 * subscribes to that module's ParameterListChanged and rebuilds the grid on every change. It
 * unsubscribes from the module it held before. The view collapses when the DataContext is not a
 * module or is not a ModuleInstanceCPI.
 */
using Zallevia.SimplePropertyGrid;
using System;
using System.Windows.Controls;
using System.Windows;

namespace Zallevia.CPX.Control.View
{
    /// <summary>
    /// Interaction logic for CPModules.xaml
    /// </summary>
    public partial class CPModules : UserControl
    {
        public CPModules()
        {
            InitializeComponent();
            this.DataContextChanged += new DependencyPropertyChangedEventHandler(CPIModules_DataContextChanged);
        }

        private ModuleInstance moduleInstance;

        /// <summary>
        /// The old handler is removed before the field is replaced. Otherwise a module that is no
        /// longer shown would keep this view alive and keep rebuilding it. A new delegate removes
        /// the old one because delegates compare equal by target and method.
        /// </summary>
        void CPIModules_DataContextChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            if (moduleInstance != null)
                moduleInstance.ParameterListChanged -= new EventHandler(moduleInstance_CPModuleListChanged);

            moduleInstance = this.DataContext as ModuleInstance;
            if (moduleInstance != null)
            {
                moduleInstance.ParameterListChanged += new EventHandler(moduleInstance_CPModuleListChanged);
                updateCPModules();
            }
            else
            {
                this.Visibility = Visibility.Collapsed;
            }
        }

        void moduleInstance_CPModuleListChanged(object sender, EventArgs e)
        {
            updateCPModules();
        }

        private void updateCPModules()
        {
            // This check also covers a plain ModuleInstance that arrives through the DataContext.
            // Such a module is subscribed to, but its grid is never filled.
            if (!(moduleInstance is ModuleInstanceCPI))
            {
                this.Visibility = Visibility.Collapsed;
                return;
            }
            this.Visibility = Visibility.Visible;

            // The grid must already hold at least four items, each a PropertyGridSection. Each
            // pass clears one section and refills it, so repeated calls replace the editors
            // instead of adding more.
            for (int i = 0; i < 4; i++)
            {
                PropertyGridSection section = this.propertyGrid.Items[i] as PropertyGridSection;
                section.Items.Clear();

                for (int j = 0; j < 4; j++)
                {
                    // Every rebuild creates sixteen new editors, each given the section index i
                    // and slot index j. For example, i = 2 and j = 1 is shown as "CP Module 1" in
                    // the third section.
                    ComboBoxEditor editor = new ComboBoxEditor(new Zallevia.CPX.Control.View.PropertyEditorVMs.CPISelectorVM(moduleInstance.IniParser, this.DataContext as ModuleInstanceCPI, i, j));

                    section.Items.Add(
                        new PropertyViewer { PropertyName = "CP Module " + j, PropertyValue = editor }
                    );
                }
            }
        }
    }
}
