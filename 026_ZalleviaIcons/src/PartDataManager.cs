/*
 * Keeps its image matched to its drawn size by loading the small bitmap below 32 units of width
 * and the medium one otherwise. InitializeComponent builds the markup before the size event is
 * hooked.
 */
#pragma warning disable 1591

namespace Zallevia.Icons {
    #region Derived Type: PartDataManager
    [System.Drawing.ToolboxBitmap(typeof(PartDataManager), "PartDataManager.png")]
	public partial class PartDataManager : System.Windows.Controls.UserControl, System.Windows.Markup.IComponentConnector { 
	    #region Constructors
        public PartDataManager() {
            InitializeComponent();
            // Each resize of the image, not of the whole control, reruns the handler.
            this.PartDataManagerIcon.SizeChanged += new System.Windows.SizeChangedEventHandler(this.Image_SizeChanged);
        }
        #endregion
		#region Methods
            #region Event Handlers
        private void Image_SizeChanged(object sender, System.EventArgs e) {
            // For example, width 16 gives the small file, and width 64 gives the medium file.
            if (this.PartDataManagerIcon.ActualWidth < 32)
                this.PartDataManagerIcon.Source = new System.Windows.Media.Imaging.BitmapImage(new System.Uri("../png/PartDataManager_small.png", System.UriKind.Relative));
            else
                this.PartDataManagerIcon.Source = new System.Windows.Media.Imaging.BitmapImage(new System.Uri("../png/PartDataManager_medium.png", System.UriKind.Relative));
        }
            #endregion 
        #endregion
    }
    #endregion
}
#pragma warning restore 1591
