/*
 * Swaps its image between a small and a medium bitmap as the rendered width of the image changes.
 * The constructor wires the XAML-built image to the handler.
 */
#pragma warning disable 1591

namespace Zallevia.Icons {
    #region Derived Type: Pause
    [System.Drawing.ToolboxBitmap(typeof(Pause), "Pause.png")]
	public partial class Pause : System.Windows.Controls.UserControl, System.Windows.Markup.IComponentConnector { 
	    #region Constructors
        public Pause() {
            InitializeComponent();
            // This runs after InitializeComponent, which assigns the image field.
            this.PauseIcon.SizeChanged += new System.Windows.SizeChangedEventHandler(this.Image_SizeChanged);
        }
        #endregion
		#region Methods
            #region Event Handlers
        private void Image_SizeChanged(object sender, System.EventArgs e) {
            // Width 10 loads the small file, while width 100 loads the medium file.
            if (this.PauseIcon.ActualWidth < 32)
                this.PauseIcon.Source = new System.Windows.Media.Imaging.BitmapImage(new System.Uri("../png/Pause_small.png", System.UriKind.Relative));
            else
                this.PauseIcon.Source = new System.Windows.Media.Imaging.BitmapImage(new System.Uri("../png/Pause_medium.png", System.UriKind.Relative));
        }
            #endregion 
        #endregion
    }
    #endregion
}
#pragma warning restore 1591
