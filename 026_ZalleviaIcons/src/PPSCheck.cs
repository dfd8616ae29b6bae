/*
 * Swaps its image between a small and a medium bitmap, using the image's rendered width as the
 * size changes. The XAML-built image is wired here once, at construction.
 */
#pragma warning disable 1591

namespace Zallevia.Icons {
    #region Derived Type: PPSCheck
    [System.Drawing.ToolboxBitmap(typeof(PPSCheck), "PPSCheck.png")]
	public partial class PPSCheck : System.Windows.Controls.UserControl, System.Windows.Markup.IComponentConnector { 
	    #region Constructors
        public PPSCheck() {
            InitializeComponent();
            // The image exists only after InitializeComponent, so the subscription has to follow
            // it.
            this.PPSCheckIcon.SizeChanged += new System.Windows.SizeChangedEventHandler(this.Image_SizeChanged);
        }
		#endregion
        #region Methods
            #region Event Handlers
        private void Image_SizeChanged(object sender, System.EventArgs e) {
            // 31.9 still counts as small, and exactly 32 switches to medium.
            if (this.PPSCheckIcon.ActualWidth < 32)
                this.PPSCheckIcon.Source = new System.Windows.Media.Imaging.BitmapImage(new System.Uri("../png/PPSCheck_small.png", System.UriKind.Relative));
            else
                this.PPSCheckIcon.Source = new System.Windows.Media.Imaging.BitmapImage(new System.Uri("../png/PPSCheck_medium.png", System.UriKind.Relative));
        }
            #endregion
        #endregion
    }
    #endregion
}
#pragma warning restore 1591
