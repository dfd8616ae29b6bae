/*
 * This is the code-behind for a WPF page whose DataContext is a Main_VM view model. The
 * constructor loads application resources and creates the view model before InitializeComponent,
 * so markup bindings resolve against it from the start. Unloading switches the view model's event
 * registration off. The OK button collapses an info box with an animation, and text boxes commit
 * their text on Return and pass focus on Escape.
 */
using Zallevia.CustomControls;
using Zallevia.DeviceEditorHMI;
using Zallevia.Icons;
using Zallevia.Theme;
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media.Animation;

namespace Zallevia.DeviceEditorHMI.DeviceEditor
{
    /// <summary>
    /// Interaction logic for HMIConfigurationPageWPF.xaml
    /// </summary>
    public partial class HMIConfigurationPageWPF : UserControl
    {
        public HMIConfigurationPageWPF()
        {
            ApplicationResourceManager.LoadApplicationResources(this);
            viewModel = new Main_VM();
            DataContext = viewModel;

            InitializeComponent();
        }

        private Main_VM viewModel = null;

        private void UserControl_Unloaded(object sender, RoutedEventArgs e)
        {
            viewModel.EventRegistration(false);
        }

        private void Button_Ok_Click(object sender, RoutedEventArgs e)
        {
            // Animates the info box from its current rendered height to zero over half a second
            // with quintic easing, and collapses it only once the animation completes.
            var doubleAnimation = new DoubleAnimation(infoBox.ActualHeight, 0, new Duration(TimeSpan.FromSeconds(0.5)));
            doubleAnimation.Completed += (s, e2) => infoBox.Visibility = Visibility.Collapsed;
            doubleAnimation.EasingFunction = new QuinticEase();
            infoBox.BeginAnimation(HeightProperty, doubleAnimation);
        }

        private void TextBox_KeyDown(object sender, KeyEventArgs e)
        {
            // Return pushes the typed text into the bound source at once, then selects all text so
            // the next typing replaces it.
            if (e.Key == Key.Return)
            {
                //Update Text in ViewModel
                (sender as TextBox).GetBindingExpression(TextBox.TextProperty).UpdateSource();
                (sender as TextBox).SelectAll();
            }
            if (e.Key == Key.Escape)
            {
                // Escape moves keyboard focus to the next element in tab order.
                MoveFocus(new TraversalRequest(FocusNavigationDirection.Next));
            }
        }

    }
}
