/*
 * Loads either a small or a medium bitmap into its image, depending on how wide that image is
 * drawn. The XAML creates the image, and the constructor then subscribes to its size changes so
 * the choice follows every resize.
 */
#pragma warning disable 1591

namespace Zallevia.Icons {
    #region Derived Type: PPSCheck_Zallevia
    [System.Drawing.ToolboxBitmap(typeof(PPSCheck_Zallevia), "PPSCheck_Zallevia.png")]
	public partial class PPSCheck_Zallevia : System.Windows.Controls.UserControl, System.Windows.Markup.IComponentConnector { 
	    #region Constructors
        public PPSCheck_Zallevia() {
            InitializeComponent();
            // This depends on InitializeComponent having run, since it assigns the image field
            // used here.
            this.PPSCheck_ZalleviaIcon.SizeChanged += new System.Windows.SizeChangedEventHandler(this.Image_SizeChanged);
        }
        #endregion
		#region Methods
            #region Event Handlers
        private void Image_SizeChanged(object sender, System.EventArgs e) {
            // A new BitmapImage is built on every size change, even when the chosen file stays the
            // same.
            if (this.PPSCheck_ZalleviaIcon.ActualWidth < 32)
                this.PPSCheck_ZalleviaIcon.Source = new System.Windows.Media.Imaging.BitmapImage(new System.Uri("../png/PPSCheck_Zallevia_small.png", System.UriKind.Relative));
            else
                this.PPSCheck_ZalleviaIcon.Source = new System.Windows.Media.Imaging.BitmapImage(new System.Uri("../png/PPSCheck_Zallevia_medium.png", System.UriKind.Relative));
        }
            #endregion 
        #endregion
    }
    #endregion
}
#pragma warning restore 1591
