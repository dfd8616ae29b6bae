/*
 * Switches the source of its image between two bitmap sizes as the image is resized. The
 * constructor creates the XAML content and then subscribes the width check to the image's size
 * changes.
 */
#pragma warning disable 1591

namespace Zallevia.Icons {
    #region Derived Type: PatternMatching
    [System.Drawing.ToolboxBitmap(typeof(PatternMatching), "PatternMatching.png")]
	public partial class PatternMatching : System.Windows.Controls.UserControl, System.Windows.Markup.IComponentConnector { 
	    #region Constructors
	    public PatternMatching() {
            InitializeComponent();
            // This subscribes to the image's own size changes, not the user control's, so only the
            // image's width matters.
            this.PatternMatchingIcon.SizeChanged += new System.Windows.SizeChangedEventHandler(this.Image_SizeChanged);
        }
        #endregion
		#region Methods
            #region Event Handlers
        private void Image_SizeChanged(object sender, System.EventArgs e) {
            // The source is replaced on every size change, even when the same file is picked
            // again.
            if (this.PatternMatchingIcon.ActualWidth < 32)
                this.PatternMatchingIcon.Source = new System.Windows.Media.Imaging.BitmapImage(new System.Uri("../png/PatternMatching_small.png", System.UriKind.Relative));
            else
                this.PatternMatchingIcon.Source = new System.Windows.Media.Imaging.BitmapImage(new System.Uri("../png/PatternMatching_medium.png", System.UriKind.Relative));
        }
            #endregion 
        #endregion
    }
    #endregion
}
#pragma warning restore 1591
