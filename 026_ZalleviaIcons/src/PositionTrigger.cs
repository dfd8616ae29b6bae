/*
 * Picks between two bitmap sizes for its image from the image's rendered width. The constructor
 * builds the XAML image and attaches the size handler, so each resize of the image reselects the
 * file.
 */
#pragma warning disable 1591

namespace Zallevia.Icons {
    #region Derived Type: PositionTrigger
    [System.Drawing.ToolboxBitmap(typeof(PositionTrigger), "PositionTrigger.png")]
	public partial class PositionTrigger : System.Windows.Controls.UserControl, System.Windows.Markup.IComponentConnector { 
	    #region Constructors
        public PositionTrigger() {
            InitializeComponent();
            // This follows InitializeComponent, because the named image only exists after that
            // call.
            this.PositionTriggerIcon.SizeChanged += new System.Windows.SizeChangedEventHandler(this.Image_SizeChanged);
        }
        #endregion
		#region Methods
            #region Event Handlers
        private void Image_SizeChanged(object sender, System.EventArgs e) {
            // For example, width 24 gives the small bitmap and width 32 gives the medium one, with
            // a fresh BitmapImage each time.
            if (this.PositionTriggerIcon.ActualWidth < 32)
                this.PositionTriggerIcon.Source = new System.Windows.Media.Imaging.BitmapImage(new System.Uri("../png/PositionTrigger_small.png", System.UriKind.Relative));
            else
                this.PositionTriggerIcon.Source = new System.Windows.Media.Imaging.BitmapImage(new System.Uri("../png/PositionTrigger_medium.png", System.UriKind.Relative));
        }
            #endregion
        #endregion
    }
    #endregion
}
#pragma warning restore 1591
