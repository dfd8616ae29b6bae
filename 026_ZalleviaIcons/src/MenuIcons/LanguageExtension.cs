namespace Zallevia.Icons.MenuIcons {
    using System;
    using System.Windows.Markup;
    using System.Windows.Media.Imaging;

    /// <summary>
    /// Markup Extension for Zallevia.Icons.MenuIcons.Language
    /// </summary>
    public class LanguageExtension : MarkupExtension {
		private IconSize imageFlavor;
        public bool withArg = false;

        /// <summary>
        /// Sets the IconSize to an Image type
        /// </summary>
		public IconSize GetImage { 
			get {return imageFlavor;} 
			set {
            	// Any assignment, even of the default value, switches ProvideValue to bitmap
            	// output.
            	imageFlavor = value;
            	withArg = true;
        	}
		}
		
		/// <summary>
		/// Initializes a new instance of the <see cref="Zallevia.Icons.MenuIcons.LanguageExtension"/> class.
		/// </summary>
		public LanguageExtension() : base() {
		}
		
		/// <summary>
		/// Initializes a new instance of the <see cref="Zallevia.Icons.MenuIcons.LanguageExtension"/> class.
		/// </summary>
		/// <param name='imageType'>
		/// Image type.
		/// </param>
		public LanguageExtension(IconSize imageType) : this() {
			this.GetImage = imageType ;
		}
		
        /// <summary>
        /// Returns an object that should be set on the targetProvider.
        /// </summary>
        /// <returns>
        /// The object value to set on the property where the extension is applied.
        /// </returns>
        /// <param name="serviceProvider">An object that can provide services for the markup extension.</param>
		public override object ProvideValue(IServiceProvider serviceProvider) {
            // Without a size each call returns a new Language control; Small gives the small file,
            // any other size the medium one.
            if (withArg){
            	string filename = "pack://application:,,,/Zallevia.Icons;component/png/MenuIcons/Language_medium.png";
				if(this.GetImage == IconSize.Small)
					filename = "pack://application:,,,/Zallevia.Icons;component/png/MenuIcons/Language_small.png";

				// UriSource is set between BeginInit and EndInit because a BitmapImage rejects it
				// after initialization ends; each call builds a new bitmap.
				BitmapImage bmp = new BitmapImage();
                bmp.BeginInit();
                bmp.UriSource = new Uri(filename);
                bmp.EndInit();
                return bmp;
            }
            else 
            	return new Language();
		}
	}
}
