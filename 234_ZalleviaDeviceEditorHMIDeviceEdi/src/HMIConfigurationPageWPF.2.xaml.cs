/*
 * Code-behind for the HMI configuration view. The constructor creates a Main_VM and sets it as
 * DataContext before InitializeComponent, so bindings resolve against it as the XAML loads. On
 * Unloaded it turns off the view model's event registration. The OK button slides infoBox shut,
 * and text boxes commit on Enter and move focus on Escape.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Input;
using Zallevia.CustomControls;
using System.Windows.Media.Animation;

namespace Zallevia.DeviceEditorHMI.DeviceEditor
{
    /// <summary>
    /// Interaction logic for HMIConfigurationPageWPF.xaml
    /// </summary>
    public partial class HMIConfigurationPageWPF : UserControl
    {
        #region Members

        /// <summary>
        /// Created once per control instance and used as the DataContext for all bindings in the
        /// view.
        /// </summary>
        private Main_VM viewModel;

        #endregion

        #region Constructors

        public HMIConfigurationPageWPF()
        {
            // Create the view model
            viewModel = new Main_VM();

            // Set the data context
            DataContext = viewModel;

            // Initialize the component
            InitializeComponent();
        }

        #endregion

        #region Event Handlers

        private void UserControl_Unloaded(object sender, RoutedEventArgs e)
        {
            // disable event-handling
            viewModel.EventRegistration(false);
        }

        void Button_Ok_Click(object sender, RoutedEventArgs e)
        {
            // Build slide animation
            DoubleAnimation collapseAnimation = new DoubleAnimation(infoBox.ActualHeight, 0, new Duration(TimeSpan.FromSeconds(.5)));
            // Visibility is collapsed only when the animation completes; until then the height
            // shrinks, and afterwards the animated Height stays at 0.
            collapseAnimation.Completed += (s, e2) => {
                // make invisible
                infoBox.Visibility = System.Windows.Visibility.Collapsed;
            };
            // QuinticEase defaults to EaseOut, so most of the shrink happens early and then slows
            // to a stop over the 0.5 seconds.
            collapseAnimation.EasingFunction = new QuinticEase();

            // Start animation
            infoBox.BeginAnimation(HeightProperty, collapseAnimation);
        }

        #endregion

        #region Other Methods

        private void TextBox_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter writes the current text to the bound source at once, instead of waiting for
            // the binding's own update trigger, and then selects all the text for the next edit.
            if (e.Key == Key.Return)
            {
                // Update the binding source
                BindingExpression bindingExpression = (sender as TextBox).GetBindingExpression(TextBox.TextProperty);
                bindingExpression.UpdateSource();
                (sender as TextBox).SelectAll();
            }

            if (e.Key == Key.Escape)
            {
                // give focus to parent
                this.MoveFocus(new TraversalRequest(FocusNavigationDirection.Next));
            }
        }

        #endregion
    }
}
