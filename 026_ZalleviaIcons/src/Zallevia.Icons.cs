/*
 * Fifteen WPF user controls each switch a named icon element between a small and a medium PNG as
 * layout resizes it. Each constructor first builds the control's content from its markup, then
 * hooks the icon element's SizeChanged event to a private handler. Each time the element's size
 * changes, the handler compares its rendered width with 32 and assigns a new BitmapImage from a
 * relative URI. The controls share no state; every class repeats one pattern with its own element
 * and file names.
 */
namespace Zallevia.Icons
{
    /// <summary>
    /// Interaction logic for Encoder_Error.xaml
    /// </summary>
    [System.Drawing.ToolboxBitmap(typeof(Encoder_Error), "Encoder_Error.png")]
    public partial class Encoder_Error : System.Windows.Controls.UserControl
    {
        public Encoder_Error()
        {
            // InitializeComponent assigns the Encoder_ErrorIcon field while loading the markup, so
            // subscribing before this call would dereference null and throw.
            InitializeComponent();

            // The handler's second parameter is System.EventArgs while SizeChanged supplies
            // SizeChangedEventArgs; C# delegate contravariance lets the method bind because that
            // argument type derives from EventArgs.
            Encoder_ErrorIcon.SizeChanged += Image_SizeChanged;
        }

        /// <summary>
        /// Runs after each layout pass that changes the icon's size, not once at startup, so
        /// nothing here picks a bitmap until the first size change.
        /// </summary>
        private void Image_SizeChanged(object sender, System.EventArgs e)
        {
            // ActualWidth is the rendered width in device-independent units; any width below 32
            // picks the small file, so a 24-wide icon gets Encoder_Error_small.png.
            if(Encoder_ErrorIcon.ActualWidth < 32)
            {
                Encoder_ErrorIcon.Source = new System.Windows.Media.Imaging.BitmapImage(new System.Uri("../png/Encoder_Error_small.png", System.UriKind.Relative));
            }
            else
            {
                // A width of exactly 32 lands here, as does anything larger such as 48 or 256;
                // there is no third tier.
                Encoder_ErrorIcon.Source = new System.Windows.Media.Imaging.BitmapImage(new System.Uri("../png/Encoder_Error_medium.png", System.UriKind.Relative));
            }
        }
    }

    /// <summary>
    /// Interaction logic for EPD.xaml
    /// </summary>
    [System.Drawing.ToolboxBitmap(typeof(EPD), "EPD.png")]
    public partial class EPD : System.Windows.Controls.UserControl
    {
        public EPD()
        {
            InitializeComponent();

            // The handler is attached to the inner icon element, not to this UserControl, so the
            // choice follows the icon's own laid-out width.
            EPDIcon.SizeChanged += Image_SizeChanged;
        }

        private void Image_SizeChanged(object sender, System.EventArgs e)
        {
            // Only width is tested; an icon 20 wide and 100 high still gets the small file.
            if (EPDIcon.ActualWidth < 32)
            {
                EPDIcon.Source = new System.Windows.Media.Imaging.BitmapImage(new System.Uri("../png/EPD_small.png", System.UriKind.Relative));
            }
            else
            {
                // Each call builds a fresh BitmapImage and replaces Source, also when the width
                // stays on the same side of 32, for example when resizing from 40 to 60.
                EPDIcon.Source = new System.Windows.Media.Imaging.BitmapImage(new System.Uri("../png/EPD_medium.png", System.UriKind.Relative));
            }
        }
    }

    /// <summary>
    /// Interaction logic for EPD_Zallevia.xaml
    /// </summary>
    [System.Drawing.ToolboxBitmap(typeof(EPD_Zallevia), "EPD_Zallevia.png")]
    public partial class EPD_Zallevia : System.Windows.Controls.UserControl
    {
        public EPD_Zallevia()
        {
            InitializeComponent();

            EPD_ZalleviaIcon.SizeChanged += Image_SizeChanged;
        }

        /// <summary>
        /// sender is ignored; the handler reads the field directly, so it only ever updates
        /// EPD_ZalleviaIcon.
        /// </summary>
        private void Image_SizeChanged(object sender, System.EventArgs e)
        {
            // The comparison is a strict less-than on a double, so 31.9 selects
            // EPD_Zallevia_small.png and 32.0 selects the medium file.
            if (EPD_ZalleviaIcon.ActualWidth < 32)
            {
                EPD_ZalleviaIcon.Source = new System.Windows.Media.Imaging.BitmapImage(new System.Uri("../png/EPD_Zallevia_small.png", System.UriKind.Relative));
            }
            else
            {
                EPD_ZalleviaIcon.Source = new System.Windows.Media.Imaging.BitmapImage(new System.Uri("../png/EPD_Zallevia_medium.png", System.UriKind.Relative));
            }
        }
    }

    /// <summary>
    /// Interaction logic for ErrorManagement.xaml
    /// </summary>
    [System.Drawing.ToolboxBitmap(typeof(ErrorManagement), "ErrorManagement.png")]
    public partial class ErrorManagement : System.Windows.Controls.UserControl
    {
        public ErrorManagement()
        {
            InitializeComponent();

            ErrorManagementIcon.SizeChanged += Image_SizeChanged;
        }

        private void Image_SizeChanged(object sender, System.EventArgs e)
        {
            if (ErrorManagementIcon.ActualWidth < 32)
            {
                // The path starts with ../ to step up one folder into png, and the file name is
                // the class name plus _small, the pattern every control here follows.
                ErrorManagementIcon.Source = new System.Windows.Media.Imaging.BitmapImage(new System.Uri("../png/ErrorManagement_small.png", System.UriKind.Relative));
            }
            else
            {
                ErrorManagementIcon.Source = new System.Windows.Media.Imaging.BitmapImage(new System.Uri("../png/ErrorManagement_medium.png", System.UriKind.Relative));
            }
        }
    }

    /// <summary>
    /// Interaction logic for ErrorManagement_Error.xaml
    /// </summary>
    [System.Drawing.ToolboxBitmap(typeof(ErrorManagement_Error), "ErrorManagement_Error.png")]
    public partial class ErrorManagement_Error : System.Windows.Controls.UserControl
    {
        public ErrorManagement_Error()
        {
            InitializeComponent();

            // The first layout takes the size from 0 to its measured value, which raises
            // SizeChanged, so a bitmap is chosen as soon as the control is first laid out.
            ErrorManagement_ErrorIcon.SizeChanged += Image_SizeChanged;
        }

        private void Image_SizeChanged(object sender, System.EventArgs e)
        {
            // A 16-wide icon takes this branch and loads ErrorManagement_Error_small.png; a
            // 64-wide one takes the else branch.
            if (ErrorManagement_ErrorIcon.ActualWidth < 32)
            {
                ErrorManagement_ErrorIcon.Source = new System.Windows.Media.Imaging.BitmapImage(new System.Uri("../png/ErrorManagement_Error_small.png", System.UriKind.Relative));
            }
            else
            {
                ErrorManagement_ErrorIcon.Source = new System.Windows.Media.Imaging.BitmapImage(new System.Uri("../png/ErrorManagement_Error_medium.png", System.UriKind.Relative));
            }
        }
    }

    /// <summary>
    /// Interaction logic for Error.xaml
    /// </summary>
    [System.Drawing.ToolboxBitmap(typeof(Error), "Error.png")]
    public partial class Error : System.Windows.Controls.UserControl
    {
        public Error()
        {
            InitializeComponent();

            // ErrorIcon is the field generated for the named element in Error.xaml; a mismatch
            // with the markup name stops this line from compiling.
            ErrorIcon.SizeChanged += Image_SizeChanged;
        }

        private void Image_SizeChanged(object sender, System.EventArgs e)
        {
            if (ErrorIcon.ActualWidth < 32)
            {
                // The file path is a plain string that the compiler does not check, so renaming or
                // moving the PNG is not caught at build time.
                ErrorIcon.Source = new System.Windows.Media.Imaging.BitmapImage(new System.Uri("../png/Error_small.png", System.UriKind.Relative));
            }
            else
            {
                ErrorIcon.Source = new System.Windows.Media.Imaging.BitmapImage(new System.Uri("../png/Error_medium.png", System.UriKind.Relative));
            }
        }
    }

    /// <summary>
    /// Interaction logic for Ethernet.xaml
    /// </summary>
    [System.Drawing.ToolboxBitmap(typeof(Ethernet), "Ethernet.png")]
    public partial class Ethernet : System.Windows.Controls.UserControl
    {
        public Ethernet()
        {
            InitializeComponent();

            EthernetIcon.SizeChanged += Image_SizeChanged;
        }

        private void Image_SizeChanged(object sender, System.EventArgs e)
        {
            // 32 is the one cut-off used by every control in this namespace; changing it here
            // alone would make Ethernet switch files at a different width than the others.
            if (EthernetIcon.ActualWidth < 32)
            {
                EthernetIcon.Source = new System.Windows.Media.Imaging.BitmapImage(new System.Uri("../png/Ethernet_small.png", System.UriKind.Relative));
            }
            else
            {
                EthernetIcon.Source = new System.Windows.Media.Imaging.BitmapImage(new System.Uri("../png/Ethernet_medium.png", System.UriKind.Relative));
            }
        }
    }

    /// <summary>
    /// Interaction logic for Export.xaml
    /// </summary>
    [System.Drawing.ToolboxBitmap(typeof(Export), "Export.png")]
    public partial class Export : System.Windows.Controls.UserControl
    {
        public Export()
        {
            InitializeComponent();

            ExportIcon.SizeChanged += Image_SizeChanged;
        }

        private void Image_SizeChanged(object sender, System.EventArgs e)
        {
            // Because SizeChanged can fire repeatedly while a layout is resized, a width crossing
            // back and forth over 32 swaps Export_small.png and Export_medium.png each time.
            if (ExportIcon.ActualWidth < 32)
            {
                ExportIcon.Source = new System.Windows.Media.Imaging.BitmapImage(new System.Uri("../png/Export_small.png", System.UriKind.Relative));
            }
            else
            {
                ExportIcon.Source = new System.Windows.Media.Imaging.BitmapImage(new System.Uri("../png/Export_medium.png", System.UriKind.Relative));
            }
        }
    }

    /// <summary>
    /// Interaction logic for Extend.xaml
    /// </summary>
    [System.Drawing.ToolboxBitmap(typeof(Extend), "Extend.png")]
    public partial class Extend : System.Windows.Controls.UserControl
    {
        /// <summary>
        /// Markup can create this control only through its parameterless constructor, so the setup
        /// below runs whenever a view places an Extend.
        /// </summary>
        public Extend()
        {
            InitializeComponent();

            ExtendIcon.SizeChanged += Image_SizeChanged;
        }

        private void Image_SizeChanged(object sender, System.EventArgs e)
        {
            if (ExtendIcon.ActualWidth < 32)
            {
                ExtendIcon.Source = new System.Windows.Media.Imaging.BitmapImage(new System.Uri("../png/Extend_small.png", System.UriKind.Relative));
            }
            else
            {
                ExtendIcon.Source = new System.Windows.Media.Imaging.BitmapImage(new System.Uri("../png/Extend_medium.png", System.UriKind.Relative));
            }
        }
    }

    /// <summary>
    /// Interaction logic for FastForward.xaml
    /// </summary>
    [System.Drawing.ToolboxBitmap(typeof(FastForward), "FastForward.png")]
    public partial class FastForward : System.Windows.Controls.UserControl
    {
        public FastForward()
        {
            InitializeComponent();

            FastForwardIcon.SizeChanged += Image_SizeChanged;
        }

        private void Image_SizeChanged(object sender, System.EventArgs e)
        {
            if (FastForwardIcon.ActualWidth < 32)
            {
                // Layout raises SizeChanged on the element's UI thread, so Source is set there.
                FastForwardIcon.Source = new System.Windows.Media.Imaging.BitmapImage(new System.Uri("../png/FastForward_small.png", System.UriKind.Relative));
            }
            else
            {
                FastForwardIcon.Source = new System.Windows.Media.Imaging.BitmapImage(new System.Uri("../png/FastForward_medium.png", System.UriKind.Relative));
            }
        }
    }

    /// <summary>
    /// Interaction logic for TORNETORKonverter.xaml
    /// </summary>
    [System.Drawing.ToolboxBitmap(typeof(TORNETORKonverter), "TORNETORKonverter.png")]
    public partial class TORNETORKonverter : System.Windows.Controls.UserControl
    {
        public TORNETORKonverter()
        {
            InitializeComponent();

            TORNETORKonverterIcon.SizeChanged += Image_SizeChanged;
        }

        private void Image_SizeChanged(object sender, System.EventArgs e)
        {
            // A change in height alone also raises SizeChanged and runs this test again; only a
            // width crossing 32 changes which file is loaded.
            if (TORNETORKonverterIcon.ActualWidth < 32)
            {
                TORNETORKonverterIcon.Source = new System.Windows.Media.Imaging.BitmapImage(new System.Uri("../png/TORNETORKonverter_small.png", System.UriKind.Relative));
            }
            else
            {
                TORNETORKonverterIcon.Source = new System.Windows.Media.Imaging.BitmapImage(new System.Uri("../png/TORNETORKonverter_medium.png", System.UriKind.Relative));
            }
        }
    }

    /// <summary>
    /// Interaction logic for TORNETORKonverter_Zallevia.xaml
    /// </summary>
    [System.Drawing.ToolboxBitmap(typeof(TORNETORKonverter_Zallevia), "TORNETORKonverter_Zallevia.png")]
    public partial class TORNETORKonverter_Zallevia : System.Windows.Controls.UserControl
    {
        public TORNETORKonverter_Zallevia()
        {
            InitializeComponent();

            TORNETORKonverter_ZalleviaIcon.SizeChanged += Image_SizeChanged;
        }

        private void Image_SizeChanged(object sender, System.EventArgs e)
        {
            if (TORNETORKonverter_ZalleviaIcon.ActualWidth < 32)
            {
                // At 24 wide this loads TORNETORKonverter_Zallevia_small.png; at 32 the else
                // branch loads the medium file instead.
                TORNETORKonverter_ZalleviaIcon.Source = new System.Windows.Media.Imaging.BitmapImage(new System.Uri("../png/TORNETORKonverter_Zallevia_small.png", System.UriKind.Relative));
            }
            else
            {
                TORNETORKonverter_ZalleviaIcon.Source = new System.Windows.Media.Imaging.BitmapImage(new System.Uri("../png/TORNETORKonverter_Zallevia_medium.png", System.UriKind.Relative));
            }
        }
    }

    /// <summary>
    /// Interaction logic for TORNETOR.xaml
    /// </summary>
    [System.Drawing.ToolboxBitmap(typeof(TORNETOR), "TORNETOR.png")]
    public partial class TORNETOR : System.Windows.Controls.UserControl
    {
        public TORNETOR()
        {
            InitializeComponent();

            TORNETORIcon.SizeChanged += Image_SizeChanged;
        }

        private void Image_SizeChanged(object sender, System.EventArgs e)
        {
            // Each instance decides on its own, so two TORNETOR controls of different widths can
            // show different files at the same time.
            if (TORNETORIcon.ActualWidth < 32)
            {
                TORNETORIcon.Source = new System.Windows.Media.Imaging.BitmapImage(new System.Uri("../png/TORNETOR_small.png", System.UriKind.Relative));
            }
            else
            {
                TORNETORIcon.Source = new System.Windows.Media.Imaging.BitmapImage(new System.Uri("../png/TORNETOR_medium.png", System.UriKind.Relative));
            }
        }
    }

    /// <summary>
    /// Interaction logic for TORNETOR_Zallevia.xaml
    /// </summary>
    [System.Drawing.ToolboxBitmap(typeof(TORNETOR_Zallevia), "TORNETOR_Zallevia.png")]
    public partial class TORNETOR_Zallevia : System.Windows.Controls.UserControl
    {
        public TORNETOR_Zallevia()
        {
            InitializeComponent();

            TORNETOR_ZalleviaIcon.SizeChanged += Image_SizeChanged;
        }

        private void Image_SizeChanged(object sender, System.EventArgs e)
        {
            if (TORNETOR_ZalleviaIcon.ActualWidth < 32)
            {
                TORNETOR_ZalleviaIcon.Source = new System.Windows.Media.Imaging.BitmapImage(new System.Uri("../png/TORNETOR_Zallevia_small.png", System.UriKind.Relative));
            }
            else
            {
                // Every width of 32 or more, including very large ones, ends here, so the medium
                // file is the largest this control loads.
                TORNETOR_ZalleviaIcon.Source = new System.Windows.Media.Imaging.BitmapImage(new System.Uri("../png/TORNETOR_Zallevia_medium.png", System.UriKind.Relative));
            }
        }
    }

    /// <summary>
    /// Interaction logic for FDT3d.xaml
    /// </summary>
    [System.Drawing.ToolboxBitmap(typeof(FDT3d), "FDT3d.png")]
    public partial class FDT3d : System.Windows.Controls.UserControl
    {
        public FDT3d()
        {
            // As in each class above, this call must precede the += line so FDT3dIcon is set
            // before it is used.
            InitializeComponent();

            FDT3dIcon.SizeChanged += Image_SizeChanged;
        }

        private void Image_SizeChanged(object sender, System.EventArgs e)
        {
            // A 31-wide FDT3d loads FDT3d_small.png; at 33 wide it loads FDT3d_medium.png.
            if (FDT3dIcon.ActualWidth < 32)
            {
                FDT3dIcon.Source = new System.Windows.Media.Imaging.BitmapImage(new System.Uri("../png/FDT3d_small.png", System.UriKind.Relative));
            }
            else
            {
                FDT3dIcon.Source = new System.Windows.Media.Imaging.BitmapImage(new System.Uri("../png/FDT3d_medium.png", System.UriKind.Relative));
            }
        }
    }
}
