/*
 * Shows one image whose bitmap switches between a small and a medium file as the image's rendered
 * width changes. The constructor creates the image through the XAML and then subscribes the
 * handler, which replaces the source on every later size change.
 */
#pragma warning disable 1591

namespace Zallevia.Icons {
    #region Derived Type: PositionTrigger_Error
    [System.Drawing.ToolboxBitmap(typeof(PositionTrigger_Error), "PositionTrigger_Error.png")]
	public partial class PositionTrigger_Error : System.Windows.Controls.UserControl, System.Windows.Markup.IComponentConnector { 
	    #region Constructors
        public PositionTrigger_Error() {
            InitializeComponent();
            // This must come after InitializeComponent, since the image field is assigned there.
            this.PositionTrigger_ErrorIcon.SizeChanged += new System.Windows.SizeChangedEventHandler(this.Image_SizeChanged);
        }
        #endregion
		#region Methods
            #region Event Handlers
        private void Image_SizeChanged(object sender, System.EventArgs e) {
            // Width 31.5 still loads the small file, and width 32 or more loads the medium file.
            if (this.PositionTrigger_ErrorIcon.ActualWidth < 32)
                this.PositionTrigger_ErrorIcon.Source = new System.Windows.Media.Imaging.BitmapImage(new System.Uri("../png/PositionTrigger_Error_small.png", System.UriKind.Relative));
            else
                this.PositionTrigger_ErrorIcon.Source = new System.Windows.Media.Imaging.BitmapImage(new System.Uri("../png/PositionTrigger_Error_medium.png", System.UriKind.Relative));
        }
            #endregion
        #endregion
    }
    #endregion
}
#pragma warning restore 1591
