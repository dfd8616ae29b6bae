/*
 * Gives XAML a new Break icon on each call: a bitmap from this assembly's pack resources when a
 * size was set, otherwise a new Break instance.
 */
namespace Zallevia.Icons.MenuIcons {
    using System;
    using System.Windows.Markup;
    using System.Windows.Media.Imaging;

    public class BreakExtension : MarkupExtension {
		IconSize imageFlavor;
        public bool withArg = false;
		
		public IconSize GetImage { 
			get {return imageFlavor;} 
			set {
            	imageFlavor = value;
            	// Any assignment, even of the default value, switches ProvideValue to the bitmap
            	// path.
            	withArg = true;
        	}
		}
		
		public BreakExtension() : base() {
		}
		
		public BreakExtension(IconSize imageType) : this() {
			this.GetImage = imageType ;
		}
		
		public override object ProvideValue(IServiceProvider serviceProvider) {
            if (withArg){
            	string filename = "pack://application:,,,/Zallevia.Icons;component/png/MenuIcons/Break_medium.png";
				// Only IconSize.Small selects the small file; any other value keeps medium.
				if(this.GetImage == IconSize.Small)
					filename = "pack://application:,,,/Zallevia.Icons;component/png/MenuIcons/Break_small.png";

				BitmapImage bmp = new BitmapImage();
                bmp.BeginInit();
                bmp.UriSource = new Uri(filename);
                bmp.EndInit();
                return bmp;
            }
            else 
            	return new Break();
		}	
	}
}
