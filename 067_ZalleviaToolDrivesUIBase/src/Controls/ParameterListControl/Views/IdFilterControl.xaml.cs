/*
 * Builds a filter view that loads the application resources before its XAML and asks for a fixed
 * width of 350.
 */
using System.Windows;

using Zallevia.Theme;

namespace Zallevia.Tool.Drives.UIBase.Controls.ParameterListControl.Views
{
    /// <summary>
    /// Interaction logic for IdFilterControl.xaml
    /// </summary>
    public partial class IdFilterControl
    {
        #region constructor

        public IdFilterControl()
        {
            // Runs before InitializeComponent so the resources are already present when the XAML
            // is built.
            ApplicationResourceManager.LoadApplicationResources(this);

            InitializeComponent();
        }

        #endregion

        #region overrides

        public override double NeededWidth { get => 350; }

        #endregion
    }
}
