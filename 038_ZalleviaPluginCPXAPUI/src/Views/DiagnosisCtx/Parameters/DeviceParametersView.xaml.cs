/*
 * Shows a device's parameter list and keeps the width of its unit column in step with the view
 * model's HasParametersWithUnits flag. When the DataContext changes, OnViewModelChanged detaches
 * the handler from the previous view model, attaches it to the new one if it is a
 * DeviceParametersViewModelBase, and copies the flag across. After that, every PropertyChanged
 * from that view model re-reads the flag. The HasParametersWithUnits setter hands the work to
 * ApplicationDispatcher.InvokeAsyncOnMainThread, which stores the value and either restores the
 * unit column width from a resource or collapses it to zero. Four DataTemplateSelector properties,
 * all null by default, can be set from XAML.
 */
using Zallevia.Commissioning.Common.UI.WPF;
using Zallevia.Commissioning.PlugInEssentials.UI.WPF.AutomationSuite.Pages.Base;
using Zallevia.Plugin.CPX_AP.UI.ViewModels;
using Zallevia.Plugin.CPX_AP.UI.ViewModels.DiagnosisCtx.Parameters;
using System.ComponentModel;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;


namespace Zallevia.Plugin.CPX_AP.UI.Views.DiagnosisCtx.Parameters
{
    /// <summary>
    /// Interaction logic for DeviceParametersView.xaml
    /// </summary>
    public partial class DeviceParametersView : DataPageViewBase
    {
        /// <summary>
        /// The view model this view is subscribed to, kept so its PropertyChanged handler can be
        /// removed before a new DataContext is taken.
        /// </summary>
        private DeviceParametersViewModelBase _vm;

        /// <summary>
        /// DataTemplateSelector for Parameter Adorner
        /// </summary>
        public static readonly DependencyProperty ParameterValueControlDataTemplateSelectorProperty =
            DependencyProperty.Register("ParameterValueControlDataTemplateSelector", typeof(DataTemplateSelector),
                typeof(DeviceParametersView), new PropertyMetadata(null));
        public static readonly DependencyProperty ParameterAdornerDefaultValueControlDataTemplateSelectorProperty =
            DependencyProperty.Register("ParameterAdornerDefaultValueControlDataTemplateSelector",
                typeof(DataTemplateSelector), typeof(DeviceParametersView), new PropertyMetadata(null));
        public static readonly DependencyProperty ParameterAdornerMinimumValueControlDataTemplateSelectorProperty =
            DependencyProperty.Register("ParameterAdornerMinimumValueControlDataTemplateSelector",
                typeof(DataTemplateSelector), typeof(DeviceParametersView), new PropertyMetadata(null));
        public static readonly DependencyProperty ParameterAdornerMaximumValueControlDataTemplateSelectorProperty =
            DependencyProperty.Register("ParameterAdornerMaximumValueControlDataTemplateSelector",
                typeof(DataTemplateSelector), typeof(DeviceParametersView), new PropertyMetadata(null));

        /// <summary>
        /// Defaults to false, so the dependency property reads false until a view model has
        /// supplied a value.
        /// </summary>
        public static readonly DependencyProperty HasParametersWithUnitsProperty = DependencyProperty.Register(
            "HasParametersWithUnits",
            typeof(bool),
            typeof(DeviceParametersView),
            new PropertyMetadata(false)
        );

        public DeviceParametersView()
        {
            InitializeComponent();
            DataContextChanged += OnDataContextChanged;
            // Handles a DataContext that is already set when construction ends, because
            // DataContextChanged reports only later changes.
            OnViewModelChanged();
        }

        public DataTemplateSelector ParameterValueControlDataTemplateSelector
        {
            get => (DataTemplateSelector)GetValue(ParameterValueControlDataTemplateSelectorProperty);
            set => SetValue(ParameterValueControlDataTemplateSelectorProperty, value);
        }

        public DataTemplateSelector ParameterAdornerDefaultValueControlDataTemplateSelector
        {
            get => (DataTemplateSelector)GetValue(ParameterAdornerDefaultValueControlDataTemplateSelectorProperty);
            set => SetValue(ParameterAdornerDefaultValueControlDataTemplateSelectorProperty, value);
        }

        public DataTemplateSelector ParameterAdornerMinimumValueControlDataTemplateSelector
        {
            get => (DataTemplateSelector)GetValue(ParameterAdornerMinimumValueControlDataTemplateSelectorProperty);
            set => SetValue(ParameterAdornerMinimumValueControlDataTemplateSelectorProperty, value);
        }

        public DataTemplateSelector ParameterAdornerMaximumValueControlDataTemplateSelector
        {
            get => (DataTemplateSelector)GetValue(ParameterAdornerMaximumValueControlDataTemplateSelectorProperty);
            set => SetValue(ParameterAdornerMaximumValueControlDataTemplateSelectorProperty, value);
        }

        /// <summary>
        /// Indicates whether at least one parameter with a unit is visible
        /// </summary>
        public bool HasParametersWithUnits
        {
            get => (bool)GetValue(HasParametersWithUnitsProperty);
            // Both the stored value and the width change run inside the delegate passed to the
            // dispatcher, so if that delegate runs later, reading the getter straight after a set
            // can still return the previous value.
            set => ApplicationDispatcher.InvokeAsyncOnMainThread(() =>
            {
                SetValue(HasParametersWithUnitsProperty, value);

                if (value)
                {
                    // FindResource throws if no "ParameterUnitValueWidth" resource can be found
                    // from this view.
                    Parameter.Views.ParameterViewer.SetUnitWidth(ParameterList, (GridLength)FindResource("ParameterUnitValueWidth"));
                }
                else
                {
                    // A zero width hides the unit column when no visible parameter has a unit.
                    Parameter.Views.ParameterViewer.SetUnitWidth(ParameterList, new GridLength(0));
                }
                return Task.CompletedTask;
            });
        }

        private void OnDataContextChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            OnViewModelChanged();
        }

        private void OnViewModelChanged()
        {
            // Detaching first prevents a view model that is being replaced from keeping this view
            // subscribed, and prevents a handler from being added twice when the same view model
            // is set again.
            if (_vm != null)
            {
                _vm.PropertyChanged -= ViewModelOnPropertyChanged;
            }

            // On a null DataContext, _vm keeps its old reference with the handler already removed,
            // the unit width stays as it was, and SetDisableInfoTextControls is skipped.
            if (DataContext == null)
            {
                return;
            }

            // A DataContext of another type leaves _vm null, so no handler is attached, but
            // SetDisableInfoTextControls still runs.
            _vm = DataContext as DeviceParametersViewModelBase;

            if (_vm != null)
            {
                _vm.PropertyChanged += ViewModelOnPropertyChanged;
                HasParametersWithUnits = _vm.HasParametersWithUnits;
            }

            SetDisableInfoTextControls();
        }

        private void ViewModelOnPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Runs for every property change, whatever its name, so each change queues another
            // dispatched width update.
            HasParametersWithUnits = _vm.HasParametersWithUnits;
        }
    }  
}
