/*
 * Supplies an Add image to XAML markup. Giving a size yields a BitmapImage of the small or medium
 * PNG from the Zallevia.Icons assembly; giving none yields a new Add object.
 */
using System;
using System.Windows;
using System.Windows.Markup;
using System.Windows.Media.Imaging;
using Zallevia.Icons;


namespace Zallevia.Icons {

    // Embedded image management
    public class AddExtension : MarkupExtension {
        private IconSize imageFlavor;
        public Boolean withArg = false;

        public IconSize GetImage {
            get {return (imageFlavor);}
            // Any assignment, even one of the value already held, marks the size as supplied.
            set {imageFlavor = value; withArg = true;}
        }

        public AddExtension() {}

        public AddExtension(IconSize imageType) {GetImage = imageType;}

        public override object ProvideValue(IServiceProvider serviceProvider) {
            if (withArg) {
                string location = @"pack://application:,,,/Zallevia.Icons;component/png/Add_medium.png";
                // For example, IconSize.small loads Add_small.png, while any other value falls
                // back to Add_medium.png.
                if (GetImage == IconSize.small) {location = @"pack://application:,,,/Zallevia.Icons;component/png/Add_small.png";}

                var icon = new BitmapImage();
                icon.BeginInit();
                icon.UriSource = new Uri(location);
                icon.EndInit();
                return icon;
            }
            else {
                return new Zallevia.Icons.Add();
            }
        }
    }

}
