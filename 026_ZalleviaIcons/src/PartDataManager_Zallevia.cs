/*
 * Switches its image between two bitmap sizes whenever the image's rendered width crosses 32. The
 * constructor first lets the XAML create the named image, then attaches the size handler, and from
 * then on the handler replaces the image source on each layout pass that changes its size.
 */
#pragma warning disable 1591

namespace Zallevia.Icons {
    #region Derived Type: PartDataManager_Zallevia
    [System.Drawing.ToolboxBitmap(typeof(PartDataManager_Zallevia), "PartDataManager_Zallevia.png")]
	public partial class PartDataManager_Zallevia : System.Windows.Controls.UserControl, System.Windows.Markup.IComponentConnector { 
	    #region Constructors
        public PartDataManager_Zallevia() {
            InitializeComponent();
            // This is attached after InitializeComponent, because the image field is assigned
            // during that call.
            this.PartDataManager_ZalleviaIcon.SizeChanged += new System.Windows.SizeChangedEventHandler(this.Image_SizeChanged);
        }
        #endregion
		#region Methods
            #region Event Handlers
        private void Image_SizeChanged(object sender, System.EventArgs e) {
            // Only width decides, and 32 itself takes the medium bitmap.
            if (this.PartDataManager_ZalleviaIcon.ActualWidth < 32)
                this.PartDataManager_ZalleviaIcon.Source = new System.Windows.Media.Imaging.BitmapImage(new System.Uri("../png/PartDataManager_Zallevia_small.png", System.UriKind.Relative));
            else
                this.PartDataManager_ZalleviaIcon.Source = new System.Windows.Media.Imaging.BitmapImage(new System.Uri("../png/PartDataManager_Zallevia_medium.png", System.UriKind.Relative));
        }
            #endregion 
        #endregion
    }
    #endregion
}
#pragma warning restore 1591
