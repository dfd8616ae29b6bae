/*
 * Shows one image that switches between a small and a medium bitmap as its own rendered width
 * changes. The constructor builds the XAML content first and then hooks the image's size events,
 * so every later layout change reruns the width check below.
 */
#pragma warning disable 1591

namespace Zallevia.Icons {
    #region Derived Type: OpticalCharacterVerification
    [System.Drawing.ToolboxBitmap(typeof(OpticalCharacterVerification), "OpticalCharacterVerification.png")]
	public partial class OpticalCharacterVerification : System.Windows.Controls.UserControl, System.Windows.Markup.IComponentConnector { 
	    #region Constructors
        public OpticalCharacterVerification() {
            InitializeComponent();
            // This must come after InitializeComponent, because the named image field is only
            // assigned there.
            this.OpticalCharacterVerificationIcon.SizeChanged += new System.Windows.SizeChangedEventHandler(this.Image_SizeChanged);
        }
        #endregion
		#region Methods
            #region Event Handlers
        private void Image_SizeChanged(object sender, System.EventArgs e) {
            // Width 24 loads the small bitmap, while 32 or more, such as 48, loads the medium one.
            if (this.OpticalCharacterVerificationIcon.ActualWidth < 32)
                this.OpticalCharacterVerificationIcon.Source = new System.Windows.Media.Imaging.BitmapImage(new System.Uri("../png/OpticalCharacterVerification_small.png", System.UriKind.Relative));
            else
                this.OpticalCharacterVerificationIcon.Source = new System.Windows.Media.Imaging.BitmapImage(new System.Uri("../png/OpticalCharacterVerification_medium.png", System.UriKind.Relative));
        }
            #endregion 
        #endregion
    }
    #endregion
}
#pragma warning restore 1591
