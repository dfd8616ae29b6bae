using System;
using System.Windows.Controls;
using System.Windows.Markup;
using System.Windows.Media.Imaging;

namespace Zallevia.Icons
{
    ///<summary>
    /// IconSize enum class that defines the size of the icon, either it is a small icon or a big icon.
    ///</summary>
    public enum IconSize
    {
        Small,
        Large,
        small = Small // the name the older icon extensions use
    }

    ///<summary>
    /// Type_ErrorExtension class is a markup class used to show BitmapImage instead of
    /// Type_Error.
    ///</summary>
    public class Type_ErrorExtension : MarkupExtension
    {
        private IconSize imageFlavor;
        public bool withArg;

        ///<summary>
        /// GetImage property sets the size of the icon.
        ///</summary>
        public IconSize GetImage
        {
            get
            {
                return imageFlavor;
            }
            set
            {
                imageFlavor = value;
                withArg = true;
            }
        }

        ///<summary>
        /// Type_ErrorExtension() is a constructor that leaves the icon size unset.
        ///</summary>
        public Type_ErrorExtension()
        {

        }

        ///<summary>
        /// Type_ErrorExtension(IconSize imageType) is a constructor used to sets and gets value for IconSize enum
        /// which in return set the small or the large size of the icon.
        ///</summary>
        public Type_ErrorExtension(IconSize imageType)
        {
            GetImage = imageType;
        }

        ///<summary>
        /// ProvideValue() method returns an object that is set as the value of the target property for this
        /// markup extension.
        ///</summary>
        public override object ProvideValue(IServiceProvider serviceProvider)
        {
            if (withArg)
            {
                string fileName = "pack://application:,,,/Zallevia.Icons;component/png/Type_Error_medium.png";
                if (GetImage == IconSize.Small)
                {
                    fileName = "pack://application:,,,/Zallevia.Icons;component/png/Type_Error_small.png";
                }
                BitmapImage provideBitmapImage = new BitmapImage();
                provideBitmapImage.BeginInit();
                provideBitmapImage.UriSource = new Uri(fileName);
                provideBitmapImage.EndInit();
                return provideBitmapImage;
            }
            else
            {
                return new Type_Error();
            }
        }
    } //end of class Type_ErrorExtension
} //end of namespace Zallevia.Icons
