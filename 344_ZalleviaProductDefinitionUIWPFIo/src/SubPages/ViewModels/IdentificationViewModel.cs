/*
 * Presents the identification data of an IODD product property, including the vendor logo decoded
 * from raw bytes. Setting ProductPropertyIdentificationDefinitions raises change notifications for
 * itself and for the derived IdentificationDefinition and VendorImage properties. Those two read
 * straight from it and store nothing.
 */
using System;
using System.IO;
using System.Windows.Media.Imaging;
using Zallevia.Commissioning.Common.UI.WPF.ViewModels;
using Zallevia.ProductDefinition.IoddHandling.ProductPropertyDefinitions;
using Zallevia.ProductDefinition.IoddHandling.PropertyDefinitions.IdentificationDefinition;
using Zallevia.ProductDefinition.Merge.Interfaces.MergedDefinitions;
using Zallevia.ProductDefinition.UI.WPF.Interfaces;

namespace Zallevia.ProductDefinition.UI.WPF.IoddHandling.SubPages.ViewModels
{
    public class IdentificationViewModel : ViewModelBase, ISubViewModel
    {
        private readonly Guid? _highestPriorityId;
        private IProductPropertyIdentificationDefinitions _productPropertyIdentificationDefinitions;

        public IdentificationViewModel(Guid? highestPriorityId)
        {
            _highestPriorityId = highestPriorityId;
        }


        public IProductPropertyIdentificationDefinitions ProductPropertyIdentificationDefinitions
        {
            get { return _productPropertyIdentificationDefinitions; }
            set
            {
                if (Equals(value, _productPropertyIdentificationDefinitions))
                    return;
                _productPropertyIdentificationDefinitions = value;
                OnPropertyChanged();

                // These two getters derive from the property just set, so the bindings must be
                // told to re-read them.
                OnPropertyChanged("IdentificationDefinition");
                OnPropertyChanged("VendorImage");
            }
        }

        public IdentificationDefinition IdentificationDefinition
        {
            get { return ProductPropertyIdentificationDefinitions?.IdentificationDefinition; }
        }

        public BitmapImage VendorImage
        {
            // Each get decodes a new bitmap from the logo bytes; nothing is cached between calls.
            get
            {
                var vendorLogo = IdentificationDefinition?.VendorLogo;
                if (vendorLogo != null)
                {
                    var bitmapImage = new BitmapImage();
                    using (var stream = new MemoryStream(vendorLogo))
                    {
                        stream.Position = 0;
                        bitmapImage.BeginInit();
                        bitmapImage.CreateOptions = BitmapCreateOptions.PreservePixelFormat;
                        // OnLoad reads the whole stream during EndInit, which lets the using block
                        // dispose the stream afterwards without losing the image.
                        bitmapImage.CacheOption = BitmapCacheOption.OnLoad;
                        bitmapImage.UriSource = null;
                        bitmapImage.StreamSource = stream;
                        bitmapImage.EndInit();
                    }

                    // Freezing makes the bitmap immutable, so it can be shared across threads and
                    // bound without change tracking.
                    bitmapImage.Freeze();
                    return bitmapImage;
                }

                return null;
            }
        }


        public string Title
        {
            get { return "Identification"; }
        }

        public bool HasMergedItems
        {
            get
            {
                // True only when the identification definition is a merged definition; false when
                // nothing is set.
                var identificationDefinition = ProductPropertyIdentificationDefinitions?.IdentificationDefinition;
                return identificationDefinition is IMergedPropertyDefinition;
            }
        }
    }
}
