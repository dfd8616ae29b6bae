using System;
using System.Windows;
using System.Windows.Media.Imaging;
using System.Windows.Markup;

namespace Zallevia.Icons.ControlIcons
{
    /// <summary>
    /// The markup extension for the <see cref="Save"/> icon.
    /// </summary>
    [MarkupExtensionReturnType(typeof(object))]
    public class SaveExtension : MarkupExtension
    {
        private IconSize imageFlavor;

        /// <summary>
        /// A public bool that defines the image should be an IconSize
        /// </summary>
        public bool withArg;

        /// <summary>
        /// With no argument and GetImage never set, withArg stays false and ProvideValue returns a
        /// new Save control instead of a picture.
        /// </summary>
        public SaveExtension()
            : base()
        { }

        public SaveExtension(IconSize imageType)
            : this()
        {
            // Going through the property setter also sets withArg, so a size given here always
            // yields a picture.
            this.GetImage = imageType;
        }

        /// <summary>
        /// Gets or sets which image to get.
        /// </summary>
        public IconSize GetImage
        {
            get
            {
                return this.imageFlavor;
            }
            // Setting any value, even the default one, switches the extension to returning a
            // picture.
            set
            {
                this.imageFlavor = value;
                this.withArg = true;
            }
        }

        public override object ProvideValue(IServiceProvider serviceProvider)
        {
            // True only after GetImage was assigned, by the constructor or by a named property in
            // markup.
            if (this.withArg)
            {
                // Medium is the fallback: every IconSize other than Small ends up with the medium
                // file.
                string imageString = "pack://application:,,,/Zallevia.Icons;component/png/ControlIcons/Save_medium.png";

                if (this.GetImage == IconSize.Small)
                {
                    imageString = "pack://application:,,,/Zallevia.Icons;component/png/ControlIcons/Save_small.png";
                }

                // UriSource must be assigned between BeginInit and EndInit; EndInit starts the
                // load from the pack URI.
                BitmapImage _image = new BitmapImage();
                _image.BeginInit();
                _image.UriSource = new Uri(imageString);
                _image.EndInit();

                return _image;
            }
            else
            {
                // A new control is made per call, so each markup use gets its own instance, since
                // one element can have only one parent.
                return new Save();
            }
        }
    }
    /// <summary>
    /// The markup extension for the <see cref="Scan"/> icon.
    /// </summary>
    [MarkupExtensionReturnType(typeof(object))]
    public class ScanExtension : MarkupExtension
    {
        private IconSize imageFlavor;

        /// <summary>
        /// A public bool that defines the image should be an IconSize
        /// </summary>
        public bool withArg;

        /// <summary>
        /// With no argument and GetImage never set, ProvideValue returns a new Scan control.
        /// </summary>
        public ScanExtension()
            : base()
        { }

        /// <summary>
        /// Goes through the setter, so withArg becomes true and a picture is returned.
        /// </summary>
        public ScanExtension(IconSize imageType)
            : this()
        {
            this.GetImage = imageType;
        }

        /// <summary>
        /// Gets or sets which image to get.
        /// </summary>
        public IconSize GetImage
        {
            get
            {
                return this.imageFlavor;
            }
            set
            {
                this.imageFlavor = value;
                this.withArg = true;
            }
        }

        public override object ProvideValue(IServiceProvider serviceProvider)
        {
            // True only after GetImage was assigned; otherwise a control is returned.
            if (this.withArg)
            {
                // Every IconSize other than Small falls back to the medium file.
                string imageString = "pack://application:,,,/Zallevia.Icons;component/png/ControlIcons/Scan_medium.png";

                if (this.GetImage == IconSize.Small)
                {
                    imageString = "pack://application:,,,/Zallevia.Icons;component/png/ControlIcons/Scan_small.png";
                }

                // UriSource must be set between BeginInit and EndInit, which starts the load.
                BitmapImage _image = new BitmapImage();
                _image.BeginInit();
                _image.UriSource = new Uri(imageString);
                _image.EndInit();

                return _image;
            }
            else
            {
                return new Scan();
            }
        }
    }
    /// <summary>
    /// The markup extension for the <see cref="Search"/> icon.
    /// </summary>
    [MarkupExtensionReturnType(typeof(object))]
    public class SearchExtension : MarkupExtension
    {
        private IconSize imageFlavor;

        /// <summary>
        /// A public bool that defines the image should be an IconSize
        /// </summary>
        public bool withArg;

        /// <summary>
        /// With no argument and GetImage never set, ProvideValue returns a new Search control.
        /// </summary>
        public SearchExtension()
            : base()
        { }

        /// <summary>
        /// Goes through the setter, so withArg becomes true and a picture is returned.
        /// </summary>
        public SearchExtension(IconSize imageType)
            : this()
        {
            this.GetImage = imageType;
        }

        /// <summary>
        /// Gets or sets which image to get.
        /// </summary>
        public IconSize GetImage
        {
            get
            {
                return this.imageFlavor;
            }
            set
            {
                this.imageFlavor = value;
                this.withArg = true;
            }
        }

        public override object ProvideValue(IServiceProvider serviceProvider)
        {
            if (this.withArg)
            {
                // Every IconSize other than Small falls back to the medium file.
                string imageString = "pack://application:,,,/Zallevia.Icons;component/png/ControlIcons/Search_medium.png";

                if (this.GetImage == IconSize.Small)
                {
                    imageString = "pack://application:,,,/Zallevia.Icons;component/png/ControlIcons/Search_small.png";
                }

                BitmapImage _image = new BitmapImage();
                _image.BeginInit();
                _image.UriSource = new Uri(imageString);
                _image.EndInit();

                return _image;
            }
            else
            {
                // A fresh control per call, since one element can have only one parent.
                return new Search();
            }
        }
    }
    /// <summary>
    /// The markup extension for the <see cref="Settings"/> icon.
    /// </summary>
    [MarkupExtensionReturnType(typeof(object))]
    public class SettingsExtension : MarkupExtension
    {
        private IconSize imageFlavor;

        /// <summary>
        /// A public bool that defines the image should be an IconSize
        /// </summary>
        public bool withArg;

        /// <summary>
        /// With no argument and GetImage never set, ProvideValue returns a new Settings control.
        /// </summary>
        public SettingsExtension()
            : base()
        { }

        /// <summary>
        /// Goes through the setter, so withArg becomes true and a picture is returned.
        /// </summary>
        public SettingsExtension(IconSize imageType)
            : this()
        {
            this.GetImage = imageType;
        }

        /// <summary>
        /// Gets or sets which image to get.
        /// </summary>
        public IconSize GetImage
        {
            get
            {
                return this.imageFlavor;
            }
            set
            {
                this.imageFlavor = value;
                this.withArg = true;
            }
        }

        public override object ProvideValue(IServiceProvider serviceProvider)
        {
            if (this.withArg)
            {
                // Every IconSize other than Small falls back to the medium file.
                string imageString = "pack://application:,,,/Zallevia.Icons;component/png/ControlIcons/Settings_medium.png";

                if (this.GetImage == IconSize.Small)
                {
                    imageString = "pack://application:,,,/Zallevia.Icons;component/png/ControlIcons/Settings_small.png";
                }

                // UriSource must be set between BeginInit and EndInit, which starts the load.
                BitmapImage _image = new BitmapImage();
                _image.BeginInit();
                _image.UriSource = new Uri(imageString);
                _image.EndInit();

                return _image;
            }
            else
            {
                return new Settings();
            }
        }
    }
    /// <summary>
    /// The markup extension for the <see cref="Support"/> icon.
    /// </summary>
    [MarkupExtensionReturnType(typeof(object))]
    public class SupportExtension : MarkupExtension
    {
        private IconSize imageFlavor;

        /// <summary>
        /// A public bool that defines the image should be an IconSize
        /// </summary>
        public bool withArg;

        /// <summary>
        /// With no argument and GetImage never set, ProvideValue returns a new Support control.
        /// </summary>
        public SupportExtension()
            : base()
        { }

        /// <summary>
        /// Goes through the setter, so withArg becomes true and a picture is returned.
        /// </summary>
        public SupportExtension(IconSize imageType)
            : this()
        {
            this.GetImage = imageType;
        }

        /// <summary>
        /// Gets or sets which image to get.
        /// </summary>
        public IconSize GetImage
        {
            get
            {
                return this.imageFlavor;
            }
            set
            {
                this.imageFlavor = value;
                this.withArg = true;
            }
        }

        public override object ProvideValue(IServiceProvider serviceProvider)
        {
            if (this.withArg)
            {
                // Every IconSize other than Small falls back to the medium file.
                string imageString = "pack://application:,,,/Zallevia.Icons;component/png/ControlIcons/Support_medium.png";

                if (this.GetImage == IconSize.Small)
                {
                    imageString = "pack://application:,,,/Zallevia.Icons;component/png/ControlIcons/Support_small.png";
                }

                BitmapImage _image = new BitmapImage();
                _image.BeginInit();
                _image.UriSource = new Uri(imageString);
                _image.EndInit();

                return _image;
            }
            else
            {
                // A fresh control per call, since one element can have only one parent.
                return new Support();
            }
        }
    }
    /// <summary>
    /// The markup extension for the <see cref="SystemDesigner"/> icon.
    /// </summary>
    [MarkupExtensionReturnType(typeof(object))]
    public class SystemDesignerExtension : MarkupExtension
    {
        private IconSize imageFlavor;

        /// <summary>
        /// A public bool that defines the image should be an IconSize
        /// </summary>
        public bool withArg;

        /// <summary>
        /// With no argument and GetImage never set, ProvideValue returns a new SystemDesigner
        /// control.
        /// </summary>
        public SystemDesignerExtension()
            : base()
        { }

        /// <summary>
        /// Goes through the setter, so withArg becomes true and a picture is returned.
        /// </summary>
        public SystemDesignerExtension(IconSize imageType)
            : this()
        {
            this.GetImage = imageType;
        }

        /// <summary>
        /// Gets or sets which image to get.
        /// </summary>
        public IconSize GetImage
        {
            get
            {
                return this.imageFlavor;
            }
            set
            {
                this.imageFlavor = value;
                this.withArg = true;
            }
        }

        public override object ProvideValue(IServiceProvider serviceProvider)
        {
            if (this.withArg)
            {
                // Every IconSize other than Small falls back to the medium file.
                string imageString = "pack://application:,,,/Zallevia.Icons;component/png/ControlIcons/SystemDesigner_medium.png";

                if (this.GetImage == IconSize.Small)
                {
                    imageString = "pack://application:,,,/Zallevia.Icons;component/png/ControlIcons/SystemDesigner_small.png";
                }

                // UriSource must be set between BeginInit and EndInit, which starts the load.
                BitmapImage _image = new BitmapImage();
                _image.BeginInit();
                _image.UriSource = new Uri(imageString);
                _image.EndInit();

                return _image;
            }
            else
            {
                return new SystemDesigner();
            }
        }
    }
    /// <summary>
    /// The markup extension for the <see cref="Unlink"/> icon.
    /// </summary>
    [MarkupExtensionReturnType(typeof(object))]
    public class UnlinkExtension : MarkupExtension
    {
        private IconSize imageFlavor;

        /// <summary>
        /// A public bool that defines the image should be an IconSize
        /// </summary>
        public bool withArg;

        /// <summary>
        /// With no argument and GetImage never set, ProvideValue returns a new Unlink control.
        /// </summary>
        public UnlinkExtension()
            : base()
        { }

        /// <summary>
        /// Goes through the setter, so withArg becomes true and a picture is returned.
        /// </summary>
        public UnlinkExtension(IconSize imageType)
            : this()
        {
            this.GetImage = imageType;
        }

        /// <summary>
        /// Gets or sets which image to get.
        /// </summary>
        public IconSize GetImage
        {
            get
            {
                return this.imageFlavor;
            }
            set
            {
                this.imageFlavor = value;
                this.withArg = true;
            }
        }

        public override object ProvideValue(IServiceProvider serviceProvider)
        {
            if (this.withArg)
            {
                // Every IconSize other than Small falls back to the medium file.
                string imageString = "pack://application:,,,/Zallevia.Icons;component/png/ControlIcons/Unlink_medium.png";

                if (this.GetImage == IconSize.Small)
                {
                    imageString = "pack://application:,,,/Zallevia.Icons;component/png/ControlIcons/Unlink_small.png";
                }

                BitmapImage _image = new BitmapImage();
                _image.BeginInit();
                _image.UriSource = new Uri(imageString);
                _image.EndInit();

                return _image;
            }
            else
            {
                // A fresh control per call, since one element can have only one parent.
                return new Unlink();
            }
        }
    }
    /// <summary>
    /// The markup extension for the <see cref="Update"/> icon.
    /// </summary>
    [MarkupExtensionReturnType(typeof(object))]
    public class UpdateExtension : MarkupExtension
    {
        private IconSize imageFlavor;

        /// <summary>
        /// A public bool that defines the image should be an IconSize
        /// </summary>
        public bool withArg;

        /// <summary>
        /// With no argument and GetImage never set, ProvideValue returns a new Update control.
        /// </summary>
        public UpdateExtension()
            : base()
        { }

        /// <summary>
        /// Goes through the setter, so withArg becomes true and a picture is returned.
        /// </summary>
        public UpdateExtension(IconSize imageType)
            : this()
        {
            this.GetImage = imageType;
        }

        /// <summary>
        /// Gets or sets which image to get.
        /// </summary>
        public IconSize GetImage
        {
            get
            {
                return this.imageFlavor;
            }
            set
            {
                this.imageFlavor = value;
                this.withArg = true;
            }
        }

        public override object ProvideValue(IServiceProvider serviceProvider)
        {
            if (this.withArg)
            {
                // Every IconSize other than Small falls back to the medium file.
                string imageString = "pack://application:,,,/Zallevia.Icons;component/png/ControlIcons/Update_medium.png";

                if (this.GetImage == IconSize.Small)
                {
                    imageString = "pack://application:,,,/Zallevia.Icons;component/png/ControlIcons/Update_small.png";
                }

                // UriSource must be set between BeginInit and EndInit, which starts the load.
                BitmapImage _image = new BitmapImage();
                _image.BeginInit();
                _image.UriSource = new Uri(imageString);
                _image.EndInit();

                return _image;
            }
            else
            {
                return new Update();
            }
        }
    }
    /// <summary>
    /// The markup extension for the <see cref="Vacuum"/> icon.
    /// </summary>
    [MarkupExtensionReturnType(typeof(object))]
    public class VacuumExtension : MarkupExtension
    {
        private IconSize imageFlavor;

        /// <summary>
        /// A public bool that defines the image should be an IconSize
        /// </summary>
        public bool withArg;

        /// <summary>
        /// With no argument and GetImage never set, ProvideValue returns a new Vacuum control.
        /// </summary>
        public VacuumExtension()
            : base()
        { }

        /// <summary>
        /// Goes through the setter, so withArg becomes true and a picture is returned.
        /// </summary>
        public VacuumExtension(IconSize imageType)
            : this()
        {
            this.GetImage = imageType;
        }

        /// <summary>
        /// Gets or sets which image to get.
        /// </summary>
        public IconSize GetImage
        {
            get
            {
                return this.imageFlavor;
            }
            set
            {
                this.imageFlavor = value;
                this.withArg = true;
            }
        }

        public override object ProvideValue(IServiceProvider serviceProvider)
        {
            if (this.withArg)
            {
                // Every IconSize other than Small falls back to the medium file.
                string imageString = "pack://application:,,,/Zallevia.Icons;component/png/ControlIcons/Vacuum_medium.png";

                if (this.GetImage == IconSize.Small)
                {
                    imageString = "pack://application:,,,/Zallevia.Icons;component/png/ControlIcons/Vacuum_small.png";
                }

                BitmapImage _image = new BitmapImage();
                _image.BeginInit();
                _image.UriSource = new Uri(imageString);
                _image.EndInit();

                return _image;
            }
            else
            {
                // A fresh control per call, since one element can have only one parent.
                return new Vacuum();
            }
        }
    }
}
