/*
 * Keeps its image on the small bitmap below 32 units of width and on the medium bitmap from 32 up.
 * The constructor builds the XAML content and then hooks the size event.
 */
#pragma warning disable 1591

namespace Zallevia.Icons {
    #region Derived Type: Play
    [System.Drawing.ToolboxBitmap(typeof(Play), "Play.png")]
	public partial class Play : System.Windows.Controls.UserControl, System.Windows.Markup.IComponentConnector { 
	    #region Constructors
        public Play() {
            InitializeComponent();
            // This subscribes after InitializeComponent, which sets up the image.
            this.PlayIcon.SizeChanged += new System.Windows.SizeChangedEventHandler(this.Image_SizeChanged);
        }
        #endregion
		#region Methods
            #region Event Handlers
        private void Image_SizeChanged(object sender, System.EventArgs e) {
            // Height is ignored, so a resize that changes height alone gives the same choice as
            // before.
            if (this.PlayIcon.ActualWidth < 32)
                this.PlayIcon.Source = new System.Windows.Media.Imaging.BitmapImage(new System.Uri("../png/Play_small.png", System.UriKind.Relative)); 
            else
                this.PlayIcon.Source = new System.Windows.Media.Imaging.BitmapImage(new System.Uri("../png/Play_medium.png", System.UriKind.Relative));
        }
            #endregion 
        #endregion
    }
    #endregion
}
#pragma warning restore 1591
