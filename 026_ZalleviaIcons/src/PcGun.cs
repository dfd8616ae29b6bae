/*
 * Loads a small or a medium bitmap into its image, depending on the image's drawn width. The
 * constructor builds the markup and then hooks the image's size changes.
 */
#pragma warning disable 1591

namespace Zallevia.Icons {
    #region Derived Type: PcGun
    [System.Drawing.ToolboxBitmap(typeof(PcGun), "PcGun.png")]
	public partial class PcGun : System.Windows.Controls.UserControl, System.Windows.Markup.IComponentConnector { 
	    #region Constructors
        public PcGun() {
            InitializeComponent();
            // The image field is assigned by InitializeComponent, so this line has to follow it.
            this.PcGunIcon.SizeChanged += new System.Windows.SizeChangedEventHandler(this.Image_SizeChanged);
        }
        #endregion
		#region Methods
            #region Event Handlers
        private void Image_SizeChanged(object sender, System.EventArgs e) {
            // Anything under 32, such as 30, loads the small file, and anything from 32 upward
            // loads the medium file.
            if (this.PcGunIcon.ActualWidth < 32)
                this.PcGunIcon.Source = new System.Windows.Media.Imaging.BitmapImage(new System.Uri("../png/PcGun_small.png", System.UriKind.Relative));
            else
                this.PcGunIcon.Source = new System.Windows.Media.Imaging.BitmapImage(new System.Uri("../png/PcGun_medium.png", System.UriKind.Relative));
        }
            #endregion 
        #endregion
    }
    #endregion
}
#pragma warning restore 1591
