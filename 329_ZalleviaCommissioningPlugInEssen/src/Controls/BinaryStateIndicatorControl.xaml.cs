/*
 * Turns two booleans, enabled and true, into one CurrentStateIndicatorColor value chosen from
 * three colour settings: StateDisabledColor, StateOkColor and StateOffColor. A change to either
 * boolean dependency property runs a static callback that recomputes the current colour on the
 * instance. When disabled, the disabled colour wins no matter what the true flag says. The three
 * colour settings are plain properties, so changing one does not recolour the control until one of
 * the booleans changes again.
 */
using System.ComponentModel;
using System.Windows;
using System.Windows.Automation;
using System.Windows.Controls;
using Zallevia.Theme;

namespace Zallevia.Commissioning.PlugInEssentials.UI.WPF.AutomationSuite.Controls
{
    public partial class BinaryStateIndicatorControl
    {
        public BinaryStateIndicatorControl()
        {
            // Application resources are loaded before InitializeComponent so that the XAML can
            // resolve them.
            ApplicationResourceManager.LoadApplicationResources(this);
            InitializeComponent();
            // These defaults are set in the constructor, so values assigned later from markup or
            // code replace them.
            StateDisabledColor = StateIndicatorColor.StateDisabled;
            StateOkColor       = StateIndicatorColor.StateOk;
            StateOffColor      = StateIndicatorColor.StateOff;
        }

        /// <summary>
        /// It defaults to false, which matches the StateDisabled default of
        /// CurrentStateIndicatorColorProperty, so a new control starts out consistently disabled.
        /// </summary>
        public static readonly DependencyProperty IsStateIndicatorEnabledProperty = DependencyProperty.Register(
            "IsStateIndicatorEnabled",
            typeof(bool),
            typeof(BinaryStateIndicatorControl),
            new PropertyMetadata(false, IsEnabledPropertyChangedCallback));

        /// <summary>
        /// WPF runs the callback only when the value actually changes, so setting the same value
        /// again leaves the colour as it is.
        /// </summary>
        public static readonly DependencyProperty IsStateIndicatorTrueProperty = DependencyProperty.Register(
            "IsStateIndicatorTrue",
            typeof(bool),
            typeof(BinaryStateIndicatorControl), new PropertyMetadata(false, IsTruePropertyChangedCallback));

        /// <summary>
        /// Holds the computed result. The callbacks write it, and the view is expected to read it.
        /// </summary>
        public static readonly DependencyProperty CurrentStateIndicatorColorProperty = DependencyProperty.Register(
            "CurrentStateIndicatorColor",
            typeof(StateIndicatorColor),
            typeof(BinaryStateIndicatorControl),
            new PropertyMetadata(StateIndicatorColor.StateDisabled));

        /// <summary>
        /// This is not a dependency property and has no change callback, so a new value shows only
        /// after the next change of IsStateIndicatorEnabled or IsStateIndicatorTrue.
        /// </summary>
        [Bindable(true)]
        public StateIndicatorColor StateOkColor { get; set; }

        [Bindable(true)]
        public StateIndicatorColor StateOffColor { get; set; }

        [Bindable(true)]
        public StateIndicatorColor StateDisabledColor { get; set; }

        [Bindable(true)]
        public bool IsStateIndicatorEnabled
        {
            get => (bool) GetValue(IsStateIndicatorEnabledProperty);
            set => SetValue(IsStateIndicatorEnabledProperty, value);
        }

        [Bindable(true)]
        public bool IsStateIndicatorTrue
        {
            get => (bool) GetValue(IsStateIndicatorTrueProperty);
            set => SetValue(IsStateIndicatorTrueProperty, value);
        }

        [Bindable(true)]
        public StateIndicatorColor CurrentStateIndicatorColor
        {
            get => (StateIndicatorColor) GetValue(CurrentStateIndicatorColorProperty);
            set => SetValue(CurrentStateIndicatorColorProperty, value);
        }

        /// <summary>
        /// Forwards to DetermineStateIndicatorColour, which reads the new true-flag value from the
        /// event arguments.
        /// </summary>
        static private void IsTruePropertyChangedCallback(DependencyObject dependencyObject, DependencyPropertyChangedEventArgs dependencyPropertyChangedEventArgs)
        {
            DetermineStateIndicatorColour(dependencyObject, dependencyPropertyChangedEventArgs);
        }

        /// <summary>
        /// Reads both flags from the instance itself. For example, when enabled changes from false
        /// to true while IsStateIndicatorTrue is true, the result is StateOkColor; with
        /// IsStateIndicatorTrue false it is StateOffColor.
        /// </summary>
        static private void IsEnabledPropertyChangedCallback(DependencyObject dependencyObject, DependencyPropertyChangedEventArgs dependencyPropertyChangedEventArgs)
        {
            var isEnabled = ((BinaryStateIndicatorControl)dependencyObject).IsStateIndicatorEnabled;
            if (isEnabled == true)
            {
                if (((BinaryStateIndicatorControl)dependencyObject).IsStateIndicatorTrue == true)
                {
                    ((BinaryStateIndicatorControl)dependencyObject).CurrentStateIndicatorColor = ((BinaryStateIndicatorControl)dependencyObject).StateOkColor;
                }
                else
                {
                    ((BinaryStateIndicatorControl)dependencyObject).CurrentStateIndicatorColor = ((BinaryStateIndicatorControl)dependencyObject).StateOffColor;
                }
            }
            else
            {
                ((BinaryStateIndicatorControl)dependencyObject).CurrentStateIndicatorColor = ((BinaryStateIndicatorControl)dependencyObject).StateDisabledColor;
            }
        }

        /// <summary>
        /// NewValue is the new IsStateIndicatorTrue value. For example, with the control enabled, a
        /// change to true gives StateOkColor and a change to false gives StateOffColor; with the
        /// control disabled, either change gives StateDisabledColor.
        /// </summary>
        static private void DetermineStateIndicatorColour(DependencyObject dependencyObject, DependencyPropertyChangedEventArgs dependencyPropertyChangedEventArgs)
        {
            if (((BinaryStateIndicatorControl)dependencyObject).IsStateIndicatorEnabled == true)
            {
                ((BinaryStateIndicatorControl)dependencyObject).CurrentStateIndicatorColor = (bool) dependencyPropertyChangedEventArgs.NewValue
                    ? ((BinaryStateIndicatorControl) dependencyObject).StateOkColor
                    : ((BinaryStateIndicatorControl) dependencyObject).StateOffColor;
            }
            else
            {
                ((BinaryStateIndicatorControl)dependencyObject).CurrentStateIndicatorColor = ((BinaryStateIndicatorControl)dependencyObject).StateDisabledColor;
            }
        }
    }
}
