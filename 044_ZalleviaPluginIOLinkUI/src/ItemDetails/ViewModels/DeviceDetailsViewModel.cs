using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Zallevia.Commissioning.Common.Interfaces.Messenger;
using Zallevia.Commissioning.DataModel.Interfaces.DataModel;
using Zallevia.Commissioning.DataModel.Interfaces.Messenger;
using Zallevia.Commissioning.DataModel.Iodd;
using Zallevia.Commissioning.PlugInEssentials.UI.WPF.AutomationSuite.ContentEntries.Base;
using Zallevia.Plugin.IOLink.Localization;
using Zallevia.ProductDefinition.Interfaces.ProductMetaInfos;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.VariantDefinition;
using Zallevia.ProductDefinition.IoddHandling.PropertyDefinitions.IdentificationDefinition;
using Zallevia.ProductDefinition.ProductMetaInfos;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using Zallevia.ProductDefinition;

namespace Zallevia.Plugin.IOLink.UI.ItemDetails.ViewModels
{
    /// <summary>
    /// Implements <see cref="ContentEntryViewModelBase"/>
    /// </summary>
    /// <seealso cref="ContentEntryViewModelBase" />
    public class DeviceDetailsViewModel : ContentEntryViewModelBase, INeedDataModels
    {
        /// <summary>
        /// The iodd revision
        /// </summary>
        private string _ioddRevision;

        /// <summary>
        /// The iodd version
        /// </summary>
        private string _ioddVersion;

        /// <summary>
        /// Gets the vendor logo.
        /// </summary>
        /// <value>
        /// The vendor logo.
        /// </value>
        public ImageSource VendorLogo
        {
            get
            {
                // The logo bytes are decoded on every get, so each read yields a new image.
                byte[] image = IoddDataModel?.IdentificationDefinition?.VendorLogo;

                if (image == null)
                    return null;

                // The stream is not disposed here; with OnLoad the pixels are read during EndInit,
                // so the stream is not used later.
                MemoryStream stream = new MemoryStream(image);
                BitmapImage bitmapImage = new BitmapImage();
                bitmapImage.BeginInit();
                bitmapImage.StreamSource = stream;
                // OnLoad decodes fully during EndInit instead of reading the stream lazily.
                bitmapImage.CacheOption = BitmapCacheOption.OnLoad;
                bitmapImage.EndInit();
                // A frozen image can be used across threads and bound by the UI.
                bitmapImage.Freeze();
                return bitmapImage;
            }
        }

        /// <summary>
        /// Gets the name of the vendor.
        /// </summary>
        /// <value>
        /// The name of the vendor.
        /// </value>
        public string VendorName => IoddDataModel?.IdentificationDefinition?.VendorName;

        /// <summary>
        /// Gets the vendor identifier.
        /// </summary>
        /// <value>
        /// The vendor identifier.
        /// </value>
        public uint VendorId => IoddDataModel?.IdentificationDefinition?.VendorId ?? 0;

        /// <summary>
        /// Gets the device identifier.
        /// </summary>
        /// <value>
        /// The device identifier.
        /// </value>
        public uint DeviceId => IoddDataModel?.IdentificationDefinition?.DeviceId ?? 0;

        /// <summary>
        /// Gets the product family.
        /// </summary>
        /// <value>
        /// The product family.
        /// </value>
        public string ProductFamily => IoddDataModel?.IdentificationDefinition?.DeviceFamily?.Value;

        /// <summary>
        /// Gets the variant definition.
        /// </summary>
        /// <value>
        /// The variant definition.
        /// </value>
        public IVariantDefinition VariantDefinition => IoddDataModel?.VariantDefinition;

        /// <summary>
        /// Gets the iodd version.
        /// </summary>
        /// <value>
        /// The iodd version.
        /// </value>
        public string IoddVersion
        {
            get
            {
                return _ioddVersion;
            }

            private set
            {
                if (value == _ioddVersion) return;
                _ioddVersion = value;
                OnPropertyChanged();
            }
        }

        /// <summary>
        /// Gets the iodd revision.
        /// </summary>
        /// <value>
        /// The iodd revision.
        /// </value>
        public string IoddRevision
        {
            get
            {
                return _ioddRevision;
            }

            private set
            {
                if (value == _ioddRevision) return;
                _ioddRevision = value;
                OnPropertyChanged();
            }
        }

        /// <summary>
        /// Gets the IODD data model.
        /// </summary>
        /// <value>
        /// The iodd data model.
        /// </value>
        public IoddDataModel IoddDataModel => DataModels?.Invoke()?.FirstOrDefault() as IoddDataModel;

        /// <summary>
        /// Gets or sets the data models.
        /// </summary>
        /// <value>
        /// The data models.
        /// </value>
        public Func<IEnumerable<IDataModel>> DataModels { get; set; }

        /// <summary>
        /// Registers the messenger.
        /// </summary>
        /// <param name="messenger">The messenger.</param>
        protected override void RegisterMessenger(IMessenger messenger)
        {
            base.RegisterMessenger(messenger);
            // Handles every DataModelLoaded message, without checking the sender.
            messenger?.Register<DataModelLoadedMessageArgs>(DataModelMessageTypeDefines.DataModelLoaded, DataModelLoadedMethod);
        }

        /// <summary>
        /// Deregisters the messenger.
        /// </summary>
        /// <param name="messenger">The messenger.</param>
        protected override void DeregisterMessenger(IMessenger messenger)
        {
            // Deregistration happens before the base teardown, the reverse of registration order.
            messenger?.Deregister<DataModelLoadedMessageArgs>(DataModelMessageTypeDefines.DataModelLoaded, DataModelLoadedMethod);
            base.DeregisterMessenger(messenger);
        }

        /// <summary>
        /// Datas the model loaded method.
        /// </summary>
        /// <param name="arg1">The arg1.</param>
        /// <param name="arg2">The arg2.</param>
        private void DataModelLoadedMethod(object arg1, IMessageArgs arg2)
        {
            // An empty property name tells WPF bindings that all properties changed, so the
            // computed getters are read again.
            OnPropertyChanged(string.Empty);
            // The versions are set after the general refresh and raise their own change notices
            // only if their text differs.
            UpdateVersions();
        }

        /// <summary>
        /// Initializes this instance.
        /// </summary>
        protected override void Initialize()
        {
            base.Initialize();
            UpdateVersions();
        }

        /// <summary>
        /// Updates the versions.
        /// </summary>
        private void UpdateVersions()
        {
            // Update IODD Version and Date
            DateTime? releaseDate = IoddDataModel?.ProductDefinition?.GetReleaseDate();
            // A missing release date shows the localized unknown text instead of an empty string.
            string releaseDateText = releaseDate.HasValue ? releaseDate.Value.ToShortDateString() : LocalizedTexts.UnknownText;

            IProductMetaInfoDataSourceFile metaInfoFile = IoddDataModel?.ProductDefinition?.ProductMetaInfos?.OfType<ProductMetaInfoDataSourceFiles>()?.FirstOrDefault()?.MetaInfoMainDataSourceFile;

            // Gives "FileVersion / date", e.g. "1.1 / 03.05.2021"; with no meta file the left part
            // is empty, giving " / date".
            IoddVersion = $"{metaInfoFile?.FileVersion} / {releaseDateText}";
            // SchemaVersion is dereferenced without a null check, so a meta file with no schema
            // version throws here. E.g. "IODD_1.1" becomes "V1.1".
            IoddRevision = metaInfoFile?.SchemaVersion.Replace("IODD_", "V");
        }
    }
}
