using System.Windows;
using System.Windows.Controls;

namespace Zallevia.ProjectModelView.Views
{
    /// <summary>
    /// Interaction logic for ProjectInfoView.xaml.
    /// </summary>
    public partial class ProjectInfoView : UserControl
    {
        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="ProjectInfoView"/> class.
        /// </summary>
        public ProjectInfoView()
        {
            InitializeComponent();
        }
        #endregion

        #region Methods
        /// <summary>
        /// Called when [edit description].
        /// In this function Focus is set to DescriptionTextBox, after making the box writeable
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="RoutedEventArgs"/> instance containing the event data.</param>
        private void EditDescription_OnClick(object sender, RoutedEventArgs e)
        {
            // Editing is entered by unlocking the box and swapping the Edit button for Done; focus
            // is then set so the user can type at once.
            DescriptionTextBox.IsReadOnly = false;
            EditDescription.Visibility = Visibility.Collapsed;
            DoneEditDescription.Visibility = Visibility.Visible;
            DescriptionTextBox.Focus();
        }

        /// <summary>
        /// Called when lost Focus on [description text box].
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="RoutedEventArgs"/> instance containing the event data.</param>
        private void DescriptionTextBox_OnLostFocus(object sender, RoutedEventArgs e)
        {
            // Leaving the box ends editing only while in edit mode, restoring read-only and the
            // Edit button.
            if (DoneEditDescription.Visibility == Visibility.Visible)
            {
                EditDescription.Visibility = Visibility.Visible;
                DoneEditDescription.Visibility = Visibility.Collapsed;
                DescriptionTextBox.IsReadOnly = true;
            }
        }
        #endregion
    }
}
