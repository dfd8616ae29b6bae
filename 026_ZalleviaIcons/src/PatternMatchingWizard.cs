/*
 * Chooses between a small and a medium bitmap for its image from the image's rendered width. The
 * XAML creates the image during construction, and the constructor then attaches the handler, which
 * reselects the bitmap on each later resize.
 */
#pragma warning disable 1591

namespace Zallevia.Icons {
    #region Derived Type: PatternMatchingWizard
    [System.Drawing.ToolboxBitmap(typeof(PatternMatchingWizard), "PatternMatchingWizard.png")]
	public partial class PatternMatchingWizard : System.Windows.Controls.UserControl, System.Windows.Markup.IComponentConnector { 
	    #region Constructors
        public PatternMatchingWizard() {
            InitializeComponent(); 
            // The image is created inside InitializeComponent, so subscribing any earlier would
            // fail.
            this.PatternMatchingWizardIcon.SizeChanged += new System.Windows.SizeChangedEventHandler(this.Image_SizeChanged); 
        }
        #endregion
        #region Methods
            #region Event Handlers
        private void Image_SizeChanged(object sender, System.EventArgs e) {
            // The threshold is a strict less-than, so width 31 gives the small bitmap and width 32
            // gives the medium one.
            if (this.PatternMatchingWizardIcon.ActualWidth < 32) 
                this.PatternMatchingWizardIcon.Source = new System.Windows.Media.Imaging.BitmapImage(new System.Uri("../png/PatternMatchingWizard_small.png", System.UriKind.Relative)); 
            else
                this.PatternMatchingWizardIcon.Source = new System.Windows.Media.Imaging.BitmapImage(new System.Uri("../png/PatternMatchingWizard_medium.png", System.UriKind.Relative)); 
        }
            #endregion 
        #endregion
    }
    #endregion
}
#pragma warning restore 1591
