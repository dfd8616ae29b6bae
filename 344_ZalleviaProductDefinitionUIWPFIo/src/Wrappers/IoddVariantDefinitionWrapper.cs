/*
 * Adds icon and symbol pictures to a variant wrapper, decoded from the PNG bytes in the variant's
 * first VariantImagesDefinitionAttribute. The constructor calls SetImages once. Each image that
 * has bytes is decoded into a frozen BitmapImage, and when only one of the two exists it fills
 * both IconImage and SymbolImage.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Media.Imaging;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.VariantDefinition;
using Zallevia.ProductDefinition.IoddHandling.PropertyDefinitions.AdditionalAttributes;
using Zallevia.ProductDefinition.UI.WPF.Wrappers;

namespace Zallevia.ProductDefinition.UI.WPF.IoddHandling.Wrappers
{
    public class IoddVariantDefinitionWrapper : VariantDefinitionWrapper
    {
        private BitmapImage _iconImage;
        private BitmapImage _symbolImage;

        public IoddVariantDefinitionWrapper(Guid? highestPriorityId, IVariantDefinition variantDefinition) : base(
            highestPriorityId, variantDefinition)
        {
            // Runs after the base constructor, so VariantDefinition is available when the images
            // are read.
            SetImages();
        }

        public BitmapImage IconImage
        {
            get { return _iconImage; }
            // Private setters: the images are set only inside SetImages.
            private set
            {
                if (Equals(value, _iconImage))
                    return;
                _iconImage = value;
                OnPropertyChanged();
            }
        }

        public BitmapImage SymbolImage
        {
            get { return _symbolImage; }
            private set
            {
                if (Equals(value, _symbolImage))
                    return;
                _symbolImage = value;
                OnPropertyChanged();
            }
        }

        private void SetImages()
        {
            var attribute = VariantDefinition?.AdditionalPropertyDefinitionAttributes?
                .OfType<VariantImagesDefinitionAttribute>().FirstOrDefault();
            // Without the attribute both images remain null.
            if (attribute != null)
            {
                if (attribute.VariantPngIcon != null)
                {
                    var variantPngIcon = new BitmapImage();
                    using (var stream = new MemoryStream(attribute.VariantPngIcon))
                    {
                        stream.Position = 0;
                        variantPngIcon.BeginInit();
                        variantPngIcon.CreateOptions = BitmapCreateOptions.PreservePixelFormat;
                        // OnLoad finishes decoding within EndInit, so the stream can be disposed
                        // right after.
                        variantPngIcon.CacheOption = BitmapCacheOption.OnLoad;
                        variantPngIcon.UriSource = null;
                        variantPngIcon.StreamSource = stream;
                        variantPngIcon.EndInit();
                    }

                    variantPngIcon.Freeze();
                    IconImage = variantPngIcon;
                    // Example: icon bytes present and symbol bytes null makes both properties
                    // return this same icon bitmap.
                    if (attribute.VariantPngSymbol == null)
                        SymbolImage = variantPngIcon;
                }

                // Checked independently of the icon; when both byte arrays exist, each property
                // gets its own decoded image.
                if (attribute.VariantPngSymbol != null)
                {
                    var variantPngSymbol = new BitmapImage();
                    using (var stream = new MemoryStream(attribute.VariantPngSymbol))
                    {
                        stream.Position = 0;
                        variantPngSymbol.BeginInit();
                        variantPngSymbol.CreateOptions = BitmapCreateOptions.PreservePixelFormat;
                        variantPngSymbol.CacheOption = BitmapCacheOption.OnLoad;
                        variantPngSymbol.UriSource = null;
                        variantPngSymbol.StreamSource = stream;
                        variantPngSymbol.EndInit();
                    }

                    // Frozen, like the icon, so the bitmap is immutable and usable across threads.
                    variantPngSymbol.Freeze();
                    SymbolImage = variantPngSymbol;
                    // Example: only symbol bytes present makes IconImage fall back to the symbol
                    // bitmap as well.
                    if (attribute.VariantPngIcon == null)
                        IconImage = variantPngSymbol;
                }
            }
        }
    }
}
