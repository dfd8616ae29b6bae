/*
 * Switches its image between a small and a medium bitmap whenever the image's rendered size
 * changes. The constructor creates the markup first and then connects the size handler to the
 * image.
 */
#pragma warning disable 1591

namespace Zallevia.Icons {
    #region Derived Type: PlugIn
    [System.Drawing.ToolboxBitmap(typeof(PlugIn), "PlugIn.png")]
	public partial class PlugIn : System.Windows.Controls.UserControl, System.Windows.Markup.IComponentConnector { 
	    #region Constructors
        public PlugIn() {
            InitializeComponent();
            // InitializeComponent assigns the image field, so this line must come after it.
            this.PlugInIcon.SizeChanged += new System.Windows.SizeChangedEventHandler(this.Image_SizeChanged);
        }
        #endregion
		#region Methods
            #region Event Handlers
        private void Image_SizeChanged(object sender, System.EventArgs e) {
            // The doubled parentheses do not change the test: width 31 gives the small file, and
            // width 32 gives the medium one.
            if ((this.PlugInIcon.ActualWidth  < 32))
                this.PlugInIcon.Source = new System.Windows.Media.Imaging.BitmapImage(new System.Uri("../png/PlugIn_small.png", System.UriKind.Relative));
            else
                this.PlugInIcon.Source = new System.Windows.Media.Imaging.BitmapImage(new System.Uri("../png/PlugIn_medium.png", System.UriKind.Relative));
        }
            #endregion 
        #endregion
    }
    #endregion
}
#pragma warning restore 1591
