/*
 * A clickable control that cycles a two-way bound string through "True", "False" and empty, so a
 * boolean can be forced on, forced off or left unforced. The Loaded event and each left mouse
 * press both run the same step, and nothing changes while IsReadOnly is set.
 */
using System.Collections.Generic;
using System.Windows;
using System.Windows.Input;

namespace Zallevia.Plugin.CPX_AP.UI.Views.ParamCtx.ProcessData
{
    /// <summary>
    /// Interaction logic for ForceBooleanControl.xaml
    /// </summary>
    public partial class ForceBooleanControl
    {
        /// <summary>
        /// Cycle order; the empty entry is the third state after true and false.
        /// </summary>
        private static readonly List<string> _values = new List<string> {bool.TrueString, bool.FalseString, ""};
        public ForceBooleanControl()
        {
            this.InitializeComponent();
            Loaded += OnLoaded;
        }

        public string Value
        {
            get => (string)GetValue(ValueProperty);
            set => SetValue(ValueProperty, value);
        }

        public static readonly DependencyProperty ValueProperty = DependencyProperty.Register(
            "Value", typeof(string), typeof(ForceBooleanControl), new FrameworkPropertyMetadata
            {
                BindsTwoWayByDefault = true,
            });

        public bool IsReadOnly
        {
            get => (bool)GetValue(IsReadOnlyProperty);
            set => SetValue(IsReadOnlyProperty, value);
        }
        
        public static readonly DependencyProperty IsReadOnlyProperty = DependencyProperty.Register(
            "IsReadOnly", typeof(bool), typeof(ForceBooleanControl), new PropertyMetadata(false));
        
        /// <summary>
        /// Moves Value to the next entry: "True" becomes "False", "False" becomes "", and ""
        /// becomes "True" (index 2 plus one is 3, past the end, so it wraps to 0).
        /// </summary>
        private void ExecuteClick()
        {
            if (IsReadOnly) return;
            // Null, whitespace or any text not in the list is first reset to the empty state, so
            // it also ends up as "True" after this step.
            if (string.IsNullOrWhiteSpace(Value) || !_values.Contains(Value))
                Value = "";

            var index = _values.IndexOf(Value);
            index++;
            if (index > _values.Count - 1)
                index = 0;
            Value = _values[index];
        }
        
        /// <summary>
        /// Runs the same step as a click, so Value has already moved one place once the control is
        /// loaded.
        /// </summary>
        private void OnLoaded(object sender, RoutedEventArgs routedEventArgs)
        {
            this.ExecuteClick();
        }

        private void ForceBooleanControl_OnPreviewLeftMouseButtonDown(object sender, MouseButtonEventArgs e)
        {
            this.ExecuteClick();
        }
    }
}
