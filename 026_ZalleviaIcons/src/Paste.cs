/*
 * Selects a small or a medium bitmap for its image from the image's current rendered width. The
 * image comes from XAML, and the size handler is attached to it in the constructor.
 */
#pragma warning disable 1591

namespace Zallevia.Icons {
    #region Derived Type: Paste
    [System.Drawing.ToolboxBitmap(typeof(Paste), "Paste.png")]
	public partial class Paste : System.Windows.Controls.UserControl, System.Windows.Markup.IComponentConnector { 
	    #region Constructors
        public Paste() {
            InitializeComponent();
            // The image field is set by InitializeComponent, so this line must stay after it.
            this.PasteIcon.SizeChanged += new System.Windows.SizeChangedEventHandler(this.Image_SizeChanged);
        }
        #endregion
		#region Methods
            #region Event Handlers
        private void Image_SizeChanged(object sender, System.EventArgs e) {
            // Width 20 takes the small file, and width 40 takes the medium file.
            if (this.PasteIcon.ActualWidth < 32)
                this.PasteIcon.Source = new System.Windows.Media.Imaging.BitmapImage(new System.Uri("../png/Paste_small.png", System.UriKind.Relative));
            else
                this.PasteIcon.Source = new System.Windows.Media.Imaging.BitmapImage(new System.Uri("../png/Paste_medium.png", System.UriKind.Relative));
        }
            #endregion 
        #endregion
    }
    #endregion
}
#pragma warning restore 1591
