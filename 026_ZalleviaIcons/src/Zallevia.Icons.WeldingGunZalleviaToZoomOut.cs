#pragma warning disable 1591

namespace Zallevia.Icons {
    
    
    /// <summary>
    /// WeldingGun_Zallevia
    /// </summary>
    [System.Drawing.ToolboxBitmapAttribute(typeof(WeldingGun_Zallevia), "WeldingGun_Zallevia.png")]
    public partial class WeldingGun_Zallevia : System.Windows.Controls.UserControl {
        
        /// <summary>
        /// WeldingGun_Zallevia
        /// </summary>
        public WeldingGun_Zallevia() {
            // Must run before the subscription below, because WeldingGun_ZalleviaIcon is created
            // and assigned only by this generated XAML loading step.
            this.InitializeComponent();

            // The handler takes plain EventArgs, which delegate contravariance allows for a
            // SizeChangedEventHandler.
            WeldingGun_ZalleviaIcon.SizeChanged += new System.Windows.SizeChangedEventHandler(Image_SizeChanged);

        }

        /// <summary>
        /// Runs on every size change, including the first layout, and creates a new BitmapImage
        /// each time, even when the chosen file stays the same.
        /// </summary>
        void Image_SizeChanged(object sender, System.EventArgs e) {
            // The threshold is strict: a width of 24 gives the small image, while exactly 32 or 48
            // gives the medium one.
            if (WeldingGun_ZalleviaIcon.ActualWidth < 32) {                
                // Relative URI, so it is resolved against a base location rather than through a
                // pack URI naming the assembly.
                WeldingGun_ZalleviaIcon.Source = (new System.Windows.Media.Imaging.BitmapImage(new System.Uri(@"../png/WeldingGun_Zallevia_small.png",System.UriKind.Relative)));
            }
            else {                
                WeldingGun_ZalleviaIcon.Source = (new System.Windows.Media.Imaging.BitmapImage(new System.Uri(@"../png/WeldingGun_Zallevia_medium.png",System.UriKind.Relative)));
            }     
        }
    }
    
    /// <summary>
    /// Wizard
    /// </summary>
    [System.Drawing.ToolboxBitmapAttribute(typeof(Wizard), "Wizard.png")]
    public partial class Wizard : System.Windows.Controls.UserControl {
        
        /// <summary>
        /// Wizard
        /// </summary>
        public Wizard() {
            // Creates WizardIcon from the XAML before it is referenced on the next line.
            this.InitializeComponent();

            // Hooks the image element's own size changes, not those of the surrounding control.
            WizardIcon.SizeChanged += new System.Windows.SizeChangedEventHandler(Image_SizeChanged);

        }

        void Image_SizeChanged(object sender, System.EventArgs e) {
            // Below 32 px of laid-out width, Wizard_small.png is used; from 32 px up,
            // Wizard_medium.png is used.
            if (WizardIcon.ActualWidth < 32) {                
                WizardIcon.Source = (new System.Windows.Media.Imaging.BitmapImage(new System.Uri(@"../png/Wizard_small.png",System.UriKind.Relative)));
            }
            else {                
                WizardIcon.Source = (new System.Windows.Media.Imaging.BitmapImage(new System.Uri(@"../png/Wizard_medium.png",System.UriKind.Relative)));
            }     
        }
    }
    
    /// <summary>
    /// xDKI
    /// </summary>
    [System.Drawing.ToolboxBitmapAttribute(typeof(xDKI), "xDKI.png")]
    public partial class xDKI : System.Windows.Controls.UserControl {
        
        /// <summary>
        /// xDKI
        /// </summary>
        public xDKI() {
            // Builds the XAML tree that supplies xDKIIcon, so it has to come first.
            this.InitializeComponent();

            // From here on, each resize of xDKIIcon re-evaluates which bitmap it shows.
            xDKIIcon.SizeChanged += new System.Windows.SizeChangedEventHandler(Image_SizeChanged);

        }

        void Image_SizeChanged(object sender, System.EventArgs e) {
            // ActualWidth is the rendered width after layout. For example, a width of 31.5 still
            // counts as small.
            if (xDKIIcon.ActualWidth < 32) {                
                xDKIIcon.Source = (new System.Windows.Media.Imaging.BitmapImage(new System.Uri(@"../png/xDKI_small.png",System.UriKind.Relative)));
            }
            else {                
                xDKIIcon.Source = (new System.Windows.Media.Imaging.BitmapImage(new System.Uri(@"../png/xDKI_medium.png",System.UriKind.Relative)));
            }     
        }
    }
    
    /// <summary>
    /// xDKI_Zallevia
    /// </summary>
    [System.Drawing.ToolboxBitmapAttribute(typeof(xDKI_Zallevia), "xDKI_Zallevia.png")]
    public partial class xDKI_Zallevia : System.Windows.Controls.UserControl {
        
        /// <summary>
        /// xDKI_Zallevia
        /// </summary>
        public xDKI_Zallevia() {
            // Loads the XAML content, which assigns xDKI_ZalleviaIcon before it is subscribed to.
            this.InitializeComponent();

            xDKI_ZalleviaIcon.SizeChanged += new System.Windows.SizeChangedEventHandler(Image_SizeChanged);

        }

        void Image_SizeChanged(object sender, System.EventArgs e) {
            // Widths under 32 select xDKI_Zallevia_small.png; all others select
            // xDKI_Zallevia_medium.png.
            if (xDKI_ZalleviaIcon.ActualWidth < 32) {                
                xDKI_ZalleviaIcon.Source = (new System.Windows.Media.Imaging.BitmapImage(new System.Uri(@"../png/xDKI_Zallevia_small.png",System.UriKind.Relative)));
            }
            else {                
                xDKI_ZalleviaIcon.Source = (new System.Windows.Media.Imaging.BitmapImage(new System.Uri(@"../png/xDKI_Zallevia_medium.png",System.UriKind.Relative)));
            }     
        }
    }
    
    /// <summary>
    /// XWeldingGun
    /// </summary>
    [System.Drawing.ToolboxBitmapAttribute(typeof(XWeldingGun), "XWeldingGun.png")]
    public partial class XWeldingGun : System.Windows.Controls.UserControl {
        
        /// <summary>
        /// XWeldingGun
        /// </summary>
        public XWeldingGun() {
            // Loads the XAML so that XWeldingGunIcon exists before the event hookup below.
            this.InitializeComponent();

            XWeldingGunIcon.SizeChanged += new System.Windows.SizeChangedEventHandler(Image_SizeChanged);

        }

        void Image_SizeChanged(object sender, System.EventArgs e) {
            // At a width of 16, the small XWeldingGun file is shown; at 64, the medium one is.
            if (XWeldingGunIcon.ActualWidth < 32) {                
                XWeldingGunIcon.Source = (new System.Windows.Media.Imaging.BitmapImage(new System.Uri(@"../png/XWeldingGun_small.png",System.UriKind.Relative)));
            }
            else {                
                XWeldingGunIcon.Source = (new System.Windows.Media.Imaging.BitmapImage(new System.Uri(@"../png/XWeldingGun_medium.png",System.UriKind.Relative)));
            }     
        }
    }
    
    /// <summary>
    /// ZoomIn
    /// </summary>
    [System.Drawing.ToolboxBitmapAttribute(typeof(ZoomIn), "ZoomIn.png")]
    public partial class ZoomIn : System.Windows.Controls.UserControl {
        
        /// <summary>
        /// ZoomIn
        /// </summary>
        public ZoomIn() {
            // The element ZoomInIcon comes from the XAML loaded here, so it must be initialised
            // before use.
            this.InitializeComponent();

            ZoomInIcon.SizeChanged += new System.Windows.SizeChangedEventHandler(Image_SizeChanged);

        }

        void Image_SizeChanged(object sender, System.EventArgs e) {
            // The same 32-pixel cut-off as the other icons decides between ZoomIn_small.png and
            // ZoomIn_medium.png.
            if (ZoomInIcon.ActualWidth < 32) {                
                ZoomInIcon.Source = (new System.Windows.Media.Imaging.BitmapImage(new System.Uri(@"../png/ZoomIn_small.png",System.UriKind.Relative)));
            }
            else {                
                ZoomInIcon.Source = (new System.Windows.Media.Imaging.BitmapImage(new System.Uri(@"../png/ZoomIn_medium.png",System.UriKind.Relative)));
            }     
        }
    }
    
    /// <summary>
    /// ZoomOut
    /// </summary>
    [System.Drawing.ToolboxBitmapAttribute(typeof(ZoomOut), "ZoomOut.png")]
    public partial class ZoomOut : System.Windows.Controls.UserControl {
        
        /// <summary>
        /// ZoomOut
        /// </summary>
        public ZoomOut() {
            // Initialises the XAML content, including ZoomOutIcon, before the handler is attached.
            this.InitializeComponent();

            ZoomOutIcon.SizeChanged += new System.Windows.SizeChangedEventHandler(Image_SizeChanged);

        }

        void Image_SizeChanged(object sender, System.EventArgs e) {
            // Below 32 the small ZoomOut bitmap is used; 32 or wider uses the medium bitmap.
            if (ZoomOutIcon.ActualWidth < 32) {                
                ZoomOutIcon.Source = (new System.Windows.Media.Imaging.BitmapImage(new System.Uri(@"../png/ZoomOut_small.png",System.UriKind.Relative)));
            }
            else {                
                ZoomOutIcon.Source = (new System.Windows.Media.Imaging.BitmapImage(new System.Uri(@"../png/ZoomOut_medium.png",System.UriKind.Relative)));
            }     
        }
    }
}

#pragma warning restore 1591
