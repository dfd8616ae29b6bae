/*
 * Crash report dialog. The constructor chooses the button caption and sub-message from whether a
 * report was created, and optionally replaces the main message. ShowDialog(errorDetails) fills the
 * details box with the report and exception text, then shows the window modally. Details and Back
 * slide the content grid 380 units left and back over 700 ms with quintic easing. The send button
 * closes the dialog with a true result.
 */
using System;
using System.Windows;
using System.Windows.Media.Animation;
using Zallevia.DeviceServices.View.Properties;
using Zallevia.SuiteFundamentals.Presentation.Properties;
using NBug.Events;

namespace Zallevia.ToolSuite.Views.ErrorHandling
{
    /// <summary>
    /// Interaction logic for CrashReportView.xaml
    /// </summary>
    public partial class CrashReportView : Zallevia.CustomWindow.ZalleviaMainWindow, Core.ErrorHandling.ICrashReportView
    {
        public CrashReportView(string message = null, bool isReportCreated = true)
        {
            ErrorReportCreated = isReportCreated;
            InitializeComponent();
            // A created report gives the Quit caption; otherwise the caption is OK.
            SendButton.Content = ErrorReportCreated ?Resource.SuiteFundamentals_Quit : Zallevia.DeviceServices.View.Properties.Resources.Suite_DeviceServicesView_Ok;
            if (ErrorReportCreated)
            {
                SubMessageTextBlock.Text = Resource.SuiteFundamentals_SendReportAdditionalText;
            }
            else
            {
                // Collapsed rather than hidden, so the empty sub-message takes no layout space.
                SubMessageTextBlock.Visibility = Visibility.Collapsed;
            }
            // A null message keeps the text set in the markup.
            if (message!=null)
            {
                MessageTextBlock.Text = message;
            }
        }

        public bool ErrorReportCreated { get; }

        public bool? ShowDialog(CustomUIEventArgs errorDetails)
        {
            if (errorDetails == null) throw new ArgumentNullException(nameof(errorDetails));

            // Report, then a blank line, then the exception text.
            DetailsTextBox.Text = errorDetails.Report + Environment.NewLine + Environment.NewLine + errorDetails.Exception;

            // Blocks until the window closes; the result is true when the send button closed it.
            return ShowDialog();
        }

        private void Details_OnClick(object sender, RoutedEventArgs e)
        {
            // Moving the left margin from 0 to −380 shifts the grid left, bringing the part beyond
            // its first 380 units into view.
            var animation = new ThicknessAnimation(new Thickness(0, 0, 0, 0), new Thickness(-380, 0, 0, 0), new Duration(TimeSpan.FromMilliseconds(700)));
            animation.EasingFunction = new QuinticEase();
            ContentGrid.BeginAnimation(MarginProperty, animation);
        }

        private void Back_OnMouseDown(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            // Runs the reverse slide, always starting from the fixed −380 margin rather than from
            // the current position.
            var animation = new ThicknessAnimation(new Thickness(-380, 0, 0, 0), new Thickness(0, 0, 0, 0), new Duration(TimeSpan.FromMilliseconds(700)));
            animation.EasingFunction = new QuinticEase();
            ContentGrid.BeginAnimation(MarginProperty, animation);
        }

        private void SendReport_OnClick(object sender, RoutedEventArgs e)
        {
            // Setting DialogResult to true is what makes the modal ShowDialog call return true.
            DialogResult = true;
            Close();
        }
    }
}
