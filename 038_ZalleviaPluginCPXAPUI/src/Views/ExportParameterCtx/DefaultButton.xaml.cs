/*
 * Ties a button in the parameter export view to the SetDefault command of a
 * RockwellParamViewModel. It exposes DefaultValueText and ParameterName as dependency properties,
 * both null by default. Each time the DataContext changes, the button's command and its
 * CommandParameter are wired from that view model and from ParameterName.
 */
using Zallevia.Plugin.CPX_AP.UI.ViewModels.ExportParameterCtx;
using System.Windows;
using System.Windows.Controls;


namespace Zallevia.Plugin.CPX_AP.UI.Views.ExportParameterCtx
{
    public partial class DefaultButton : UserControl
    {
        // Dependency property for default value
        public static readonly DependencyProperty DefaultValueTextProperty =
             DependencyProperty.Register(
                 "DefaultValueText",
                 typeof(string),
                 typeof(DefaultButton),
                 new PropertyMetadata(null));

        public string DefaultValueText
        {
            get => (string)GetValue(DefaultValueTextProperty);
            set => SetValue(DefaultValueTextProperty, value);
        }
        
        public static readonly DependencyProperty ParameterNameProperty =
            DependencyProperty.Register(
                "ParameterName",
                typeof(string),
                typeof(DefaultButton),
                new PropertyMetadata(null));

        public string ParameterName
        {
            get => (string)GetValue(ParameterNameProperty);
            set => SetValue(ParameterNameProperty,value);
        }

        public DefaultButton()
        {
            InitializeComponent();

            DataContextChanged += OnDataContextChanged;
        }

        private void OnDataContextChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            // If the DataContext is of any other type, the button keeps whatever command and
            // parameter it had before.
            if (DataContext is RockwellParamViewModel vm)
            {
                ParameterDefaultButton.Command = vm.SetDefault;
                // ParameterName is read only at this moment, so a later change to it does not
                // reach CommandParameter until the DataContext changes again.
                ParameterDefaultButton.CommandParameter = ParameterName;
            }
        }
    }
}
