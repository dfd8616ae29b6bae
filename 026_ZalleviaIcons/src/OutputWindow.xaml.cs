/*
 * Picks a small or a medium bitmap for its image each time that image's rendered size changes. The
 * XAML markup supplies the image, and this code only swaps its source.
 */
#pragma warning disable 1591

namespace Zallevia.Icons {
    #region Derived Type: OutputWindow
    [System.Drawing.ToolboxBitmap(typeof(OutputWindow), "OutputWindow.png")]
	public partial class OutputWindow : System.Windows.Controls.UserControl, System.Windows.Markup.IComponentConnector { 
	    #region Constructors
        public OutputWindow()
        {
            InitializeComponent();
            // The handler takes EventArgs rather than SizeChangedEventArgs, which the delegate
            // accepts through parameter contravariance.
            this.OutputWindowIcon.SizeChanged += new System.Windows.SizeChangedEventHandler(this.Image_SizeChanged);
        }
        #endregion
		#region Methods
            #region Event Handlers
        private void Image_SizeChanged(object sender, System.EventArgs e)
        {
            // The test reads ActualWidth only, so a change in height alone gives the same choice
            // again.
            if (this.OutputWindowIcon.ActualWidth < 32)
                this.OutputWindowIcon.Source = new System.Windows.Media.Imaging.BitmapImage(new System.Uri("../png/OutputWindow_small.png", System.UriKind.Relative));
            else
                this.OutputWindowIcon.Source = new System.Windows.Media.Imaging.BitmapImage(new System.Uri("../png/OutputWindow_medium.png", System.UriKind.Relative));
        }
            #endregion 
        #endregion
    }
    #endregion
}
#pragma warning restore 1591
