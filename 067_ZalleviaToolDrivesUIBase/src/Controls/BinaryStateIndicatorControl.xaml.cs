/*
 * Maps two boolean inputs, whether the indicator is enabled and whether its state is true, to one
 * of three colour values exposed as CurrentStateIndicatorColour. A change to either input runs a
 * static property-changed callback. The callback recomputes the colour from the instance's inputs
 * and its three configurable colour choices. Disabled always wins; otherwise a true state gives
 * the OK colour and a false state gives the off colour. The colour choices are plain properties,
 * so changing one does not refresh the current colour until an input changes again.
 */
using System.Windows;
using System.Windows.Controls;

using Zallevia.Theme;

namespace Zallevia.Tool.Drives.UIBase.Controls
{
    /// <summary>
    /// Interaktionslogik für BinaryStateIndicatorControl.xaml.
    /// </summary>
    public partial class BinaryStateIndicatorControl : UserControl
    {
        /// <summary>
        /// Defaults to false, and WPF runs the callback only when the value actually changes, so
        /// the initial disabled look comes from the colour property's default rather than from a
        /// callback run.
        /// </summary>
        public static readonly DependencyProperty IsStateIndicatorEnabledProperty
            = DependencyProperty.Register(nameof(IsStateIndicatorEnabled), typeof(bool), typeof(BinaryStateIndicatorControl), new PropertyMetadata(false, IsEnabledPropertyChangedCallback));
        public static readonly DependencyProperty IsStateIndicatorTrueProperty
            = DependencyProperty.Register(nameof(IsStateIndicatorTrue), typeof(bool), typeof(BinaryStateIndicatorControl), new PropertyMetadata(false, IsTruePropertyChangedCallback));

        /// <summary>
        /// Output written by the callbacks; its default StateDisabled matches the false defaults of
        /// both inputs, so a new control shows the disabled colour before any input changes.
        /// </summary>
        public static readonly DependencyProperty CurrentStateIndicatorColourProperty
            = DependencyProperty.Register(nameof(CurrentStateIndicatorColour), typeof(StateIndicatorColours), typeof(BinaryStateIndicatorControl), new PropertyMetadata(StateIndicatorColours.StateDisabled));

        [System.ComponentModel.Bindable(true)]
        public StateIndicatorColours StateOkColour { get; set; }

        [System.ComponentModel.Bindable(true)]
        public StateIndicatorColours StateOffColour { get; set; }

        [System.ComponentModel.Bindable(true)]
        public StateIndicatorColours StateDisabledColour { get; set; }

        [System.ComponentModel.Bindable(true)]
        public bool IsStateIndicatorEnabled
        {
            get { return (bool)GetValue(IsStateIndicatorEnabledProperty); }
            set { SetValue(IsStateIndicatorEnabledProperty, value); }
        }

        [System.ComponentModel.Bindable(true)]
        public bool IsStateIndicatorTrue
        {
            get { return (bool)GetValue(IsStateIndicatorTrueProperty); }
            set { SetValue(IsStateIndicatorTrueProperty, value); }
        }

        [System.ComponentModel.Bindable(true)]
        public StateIndicatorColours CurrentStateIndicatorColour
        {
            get { return (StateIndicatorColours)GetValue(CurrentStateIndicatorColourProperty); }
            set { SetValue(CurrentStateIndicatorColourProperty, value); }
        }

        public BinaryStateIndicatorControl()
        {
            // Load application resources and overwrite own styles
            ApplicationResourceManager.LoadApplicationResources(this);

            InitializeComponent();
            // Defaults for the three colour choices read by the callbacks; a later assignment
            // takes effect only at the next change of an input, not immediately.
            StateDisabledColour = StateIndicatorColours.StateDisabled;
            StateOkColour = StateIndicatorColours.StateOk;
            StateOffColour = StateIndicatorColours.StateOff;
        }

        private static void IsTruePropertyChangedCallback(DependencyObject dependencyObject, DependencyPropertyChangedEventArgs dependencyPropertyChangedEventArgs)
        {
            DetermineStateIndicatorColour(dependencyObject, dependencyPropertyChangedEventArgs);
        }

        /// <summary>
        /// Recomputes the colour from both current property values, e.g. enabled true with a true
        /// state gives StateOkColour, while enabled false gives StateDisabledColour whatever the
        /// state.
        /// </summary>
        private static void IsEnabledPropertyChangedCallback(DependencyObject dependencyObject, DependencyPropertyChangedEventArgs dependencyPropertyChangedEventArgs)
        {
            if (((BinaryStateIndicatorControl)dependencyObject).IsStateIndicatorEnabled)
            {
                if (((BinaryStateIndicatorControl)dependencyObject).IsStateIndicatorTrue)
                {
                    ((BinaryStateIndicatorControl)dependencyObject).CurrentStateIndicatorColour = ((BinaryStateIndicatorControl)dependencyObject).StateOkColour;
                }
                else
                {
                    ((BinaryStateIndicatorControl)dependencyObject).CurrentStateIndicatorColour = ((BinaryStateIndicatorControl)dependencyObject).StateOffColour;
                }
            }
            else
            {
                ((BinaryStateIndicatorControl)dependencyObject).CurrentStateIndicatorColour = ((BinaryStateIndicatorControl)dependencyObject).StateDisabledColour;
            }
        }

        /// <summary>
        /// Handles IsStateIndicatorTrue changes; the new state comes from the event arguments,
        /// which equals the property's current value, while the enabled flag is read from the
        /// instance.
        /// </summary>
        private static void DetermineStateIndicatorColour(DependencyObject dependencyObject, DependencyPropertyChangedEventArgs dependencyPropertyChangedEventArgs)
        {
            if (((BinaryStateIndicatorControl)dependencyObject).IsStateIndicatorEnabled)
            {
                ((BinaryStateIndicatorControl)dependencyObject).CurrentStateIndicatorColour = ((bool)dependencyPropertyChangedEventArgs.NewValue) ? ((BinaryStateIndicatorControl)dependencyObject).StateOkColour : ((BinaryStateIndicatorControl)dependencyObject).StateOffColour;
            }
            else
            {
                ((BinaryStateIndicatorControl)dependencyObject).CurrentStateIndicatorColour = ((BinaryStateIndicatorControl)dependencyObject).StateDisabledColour;
            }
        }
    }
}
