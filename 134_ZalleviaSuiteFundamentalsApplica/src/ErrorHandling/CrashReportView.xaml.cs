/*
 * Shows a crash dialog filled from NBug's custom UI event arguments: the report text and exception
 * in a details box, an optional message, and button and sub-message text chosen by whether a
 * report was created. The details click slides the content grid 380 units left to reveal the
 * details, the back click slides it home, and the send button closes the dialog with a true
 * result.
 */
using System;
using System.Windows;
using System.Windows.Input;
using System.Windows.Media.Animation;
using Zallevia.CustomWindow;
using Zallevia.DeviceServices.View.Properties;
using Zallevia.SuiteFundamentals.Presentation.Properties;
using NBug.Events;

namespace Zallevia.SuiteFundamentals.Application.ErrorHandling
{
    /// <summary>
    /// Interaction logic for CrashReportView.xaml
    /// </summary>
    public partial class CrashReportView
    {
        public CrashReportView(CustomUIEventArgs customUiEventArgs, string message = null, bool isReportCreated = true)
        {
            if (customUiEventArgs == null)
            {
                throw new ArgumentNullException(nameof(customUiEventArgs));
            }

            InitializeComponent();

            // With a report, the button takes the quit text; without one, it takes the OK text.
            SendButton.Content = isReportCreated
              ? Resource.Suite_Quit
              : DeviceServices.View.Properties.Resources.Suite_DeviceServicesView_Ok;

            DetailsTextBox.Text = customUiEventArgs.Report + Environment.NewLine + Environment.NewLine + customUiEventArgs.Exception;

            if (isReportCreated)
            {
                SubMessageTextBlock.Text = Resource.Suite_SendReportAdditionalText;
            }
            else
            {
                SubMessageTextBlock.Visibility = Visibility.Collapsed;
            }

            // A null message leaves MessageTextBlock's existing text unchanged.
            if (message != null)
            {
                MessageTextBlock.Text = message;
            }
        }

        private void Details_OnClick(object sender, RoutedEventArgs e)
        {
            // Both slides run 700 ms with quintic easing and start from fixed margins, and each
            // new BeginAnimation on Margin replaces the running one.
            var da = new ThicknessAnimation(new Thickness(0, 0, 0, 0), new Thickness(-380, 0, 0, 0), new Duration(TimeSpan.FromMilliseconds(700)));
            da.EasingFunction = new QuinticEase();
            ContentGrid.BeginAnimation(MarginProperty, da);
        }

        private void Back_OnMouseDown(object sender, MouseButtonEventArgs e)
        {
            var da = new ThicknessAnimation(new Thickness(-380, 0, 0, 0), new Thickness(0, 0, 0, 0), new Duration(TimeSpan.FromMilliseconds(700)));
            da.EasingFunction = new QuinticEase();
            ContentGrid.BeginAnimation(MarginProperty, da);
        }

        private void SendReport_OnClick(object sender, RoutedEventArgs e)
        {
            // CrashReporter.ShowCrashReportView treats only this true result as a request to send.
            DialogResult = true;
            Close();
        }
    }
}
