using System;
using System.Windows.Controls;
using System.Windows.Markup;
using System.Windows.Media.Imaging;

namespace Zallevia.Icons
{
    ///<summary>
    /// UndoExtension class is a markup class used to show BitmapImage instead of Undo.
    ///</summary>
    public class UndoExtension : MarkupExtension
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
        /// UndoExtension() is a constructor that leaves the icon size unset.
        ///</summary>
        public UndoExtension()
        {

        }

        ///<summary>
        /// UndoExtension(IconSize imageType) is a constructor used to sets and gets value for IconSize enum
        /// which in return set the small or the large size of the icon.
        ///</summary>
        public UndoExtension(IconSize imageType)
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
                string fileName = "pack://application:,,,/Zallevia.Icons;component/png/Undo_medium.png";
                if (GetImage == IconSize.Small)
                {
                    fileName = "pack://application:,,,/Zallevia.Icons;component/png/Undo_small.png";
                }
                BitmapImage provideBitmapImage = new BitmapImage();
                provideBitmapImage.BeginInit();
                provideBitmapImage.UriSource = new Uri(fileName);
                provideBitmapImage.EndInit();
                return provideBitmapImage;
            }
            else
            {
                return new Undo();
            }
        }
    } //end of class UndoExtension
} //end of namespace Zallevia.Icons
