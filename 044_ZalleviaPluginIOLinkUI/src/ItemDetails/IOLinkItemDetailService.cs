using System;
using System.Collections.Generic;
using System.Linq;
using Zallevia.Commissioning.Common.Interfaces;
using Zallevia.Commissioning.Common.Interfaces.Messenger;
using Zallevia.Commissioning.DataModel.Interfaces.DataModel;
using Zallevia.Commissioning.DataModel.Interfaces.Messenger;
using Zallevia.Commissioning.DataModel.Iodd;
using Zallevia.Commissioning.PlugInEssentials.Interfaces.Messenger;
using Zallevia.Commissioning.PlugInEssentials.UI.WPF.AutomationSuite.ContentEntries;
using Zallevia.Commissioning.PlugInEssentials.UI.WPF.AutomationSuite.ItemDetails;
using Zallevia.Documents.Contract.ToolService;
using Zallevia.Plugin.IOLink.UI.ItemDetails.ViewModels;
using Zallevia.Plugin.IOLink.UI.ItemDetails.Views;
using Zallevia.Plugin.IOLink.Localization;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.VariantDefinition;
using Zallevia.ProductDefinition.IoddHandling.PropertyDefinitions.VariantDefinition;

namespace Zallevia.Plugin.IOLink.UI.ItemDetails
{
    /// <summary>
    /// Implements <see cref="PluginItemDetailService"/>
    /// </summary>
    /// <seealso cref="PluginItemDetailService" />
    public class IOLinkItemDetailService : PluginItemDetailService, INeedDataModels
    {
        /// <summary>
        /// The current show document access
        /// </summary>
        private bool _currentShowDocumentAccess;

        /// <summary>
        /// The device details content entity wrapper
        /// </summary>
        private DefaultContentEntryWrapperBase _deviceDetailsContentEntityWrapper;

        /// <summary>
        /// The data
        /// </summary>
        private Dictionary<IVariantDefinition, ImageContainer> _data;

        /// <summary>
        /// Initializes a new instance of the <see cref="IOLinkItemDetailService"/> class.
        /// </summary>
        /// <param name="resolveNeeds">The resolve needs.</param>
        /// <param name="autoFocus">if set to <c>true</c> [automatic focus].</param>
        public IOLinkItemDetailService(Action<object> resolveNeeds, bool autoFocus) :
            base(resolveNeeds, autoFocus)
        {
        }

        /// <summary>
        /// Gets the title of the current item.
        /// </summary>
        /// <value>
        /// The current item title.
        /// </value>
        public override string CurrentItemTitle => VariantDefinition?.Name.Value;

        /// <summary>
        /// Gets the variant definition.
        /// </summary>
        /// <value>
        /// The variant definition.
        /// </value>
        private IVariantDefinition VariantDefinition => IoddDataModel?.VariantDefinition;

        /// <summary>
        /// Gets the IODD data model.
        /// </summary>
        /// <value>
        /// The iodd data model.
        /// </value>
        private IoddDataModel IoddDataModel => DataModels?.Invoke()?.FirstOrDefault() as IoddDataModel;

        /// <summary>
        /// Gets the current part numbers.
        /// </summary>
        /// <value>
        /// The current part numbers.
        /// </value>
        public override IEnumerable<string> CurrentPartNumbers => _data?.Keys
            .Select(x => x?.Address?.ToString())
            .Where(x => x != null)
            .ToArray();

        /// <summary>
        /// Gets the current image container.
        /// </summary>
        /// <value>
        /// The current image container.
        /// </value>
        public override Guid CurrentImageContainer
        {
            get
            {
                // Both the model and the map are read once into locals so the checks and the
                // lookup see the same values even if Load replaces _data meanwhile.
                IVariantDefinition variantDefinition = IoddDataModel?.VariantDefinition;
                Dictionary<IVariantDefinition, ImageContainer> imageContainer = _data;

                // An empty Guid means no image; it is returned when no model is loaded or Load
                // found no variants.
                if (variantDefinition == null || imageContainer == null) 
                    return new Guid();
                
                // The lookup uses the current variant as key, so it only hits when
                // GetVariantDefinitions returned that same key (by the key type's equality).
                if (!imageContainer.TryGetValue(variantDefinition, out ImageContainer container))
                    return new Guid();

                return container.Id;
            }
        }

        /// <summary>
        /// Gets a value indicating whether [show document access].
        /// </summary>
        /// <value>
        ///   <c>true</c> if [show document access]; otherwise, <c>false</c>.
        /// </value>
        public override bool CurrentShowDocumentAcess => _currentShowDocumentAccess;

        /// <summary>
        /// Gets or sets the data models.
        /// </summary>
        /// <value>
        /// The data models.
        /// </value>
        public Func<IEnumerable<IDataModel>> DataModels { get; set; }

        /// <summary>
        /// This method is called by the ItemDetails clients to load all images.
        /// When implementing this method, the plug-in should ensure all images required for the images and images3d
        /// properties are collected and loaded.
        /// </summary>
        /// <returns>
        /// Enumeration of <see cref="T:Zallevia.Documents.Contract.ToolService.ImageContainer" /> that should be preloaded by the client.
        /// </returns>
        public override IEnumerable<ImageContainer> PreLoadImageContainer()
        {
            // Returns null until Load has built _data, or when no IODD model is present.
            return _data?.Values;
        }

        /// <summary>
        /// Initializes this instance.
        /// </summary>
        public override void Initialize()
        {
            base.Initialize();

            // The wrapper is created and registered before Load, so the details entry exists even
            // if no data model is available yet.
            _deviceDetailsContentEntityWrapper = new GenericDefaultContentEntryWrapper<DeviceDetailsView, DeviceDetailsViewModel>(
                LocalizedTexts.DeviceDetailsTitle,
                ResolveNeeds, false);
            ContentEntryWrapperManager.AddContentEntryWrapper(_deviceDetailsContentEntityWrapper);

            // Load runs last so _data reflects the data models resolved during base
            // initialization.
            Load();
        }

        /// <summary>
        /// Loads this instance.
        /// </summary>
        private void Load()
        {
            // Document access is switched on by every load, whether or not a model was found.
            _currentShowDocumentAccess = true;
            // One image container per variant, built from the second item of GetVariantImages.
            // ToDictionary throws on duplicate variant keys, and a null variant would fail both in
            // GetVariantImages and as a key.
            _data = IoddDataModel?.GetVariantDefinitions()?.ToDictionary(x => x, x => new ImageContainer(x?.GetVariantImages().Item2));
        }

        /// <summary>
        /// Registers the messenger.
        /// </summary>
        /// <param name="messenger">The messenger.</param>
        protected override void RegisterMessenger(IMessenger messenger)
        {
            base.RegisterMessenger(messenger);
            // Both handlers are registered with the same message types and delegates passed to
            // Deregister, so they must stay matched with DeregisterMessenger.
            messenger?.Register<DataModelLoadedMessageArgs>(DataModelMessageTypeDefines.DataModelLoaded, DataModelLoadedMethod);
            messenger?.Register<ChangedMessageArgs<string>>(PlugInEssentialsMessageTypeDefines.WorkspaceChanged, WorkspaceChangedMethod);
        }

        /// <summary>
        /// Deregisters the messenger.
        /// </summary>
        /// <param name="messenger">The messenger.</param>
        protected override void DeregisterMessenger(IMessenger messenger)
        {
            base.DeregisterMessenger(messenger);
            messenger?.Deregister<DataModelLoadedMessageArgs>(DataModelMessageTypeDefines.DataModelLoaded, DataModelLoadedMethod);
            messenger?.Deregister<ChangedMessageArgs<string>>(PlugInEssentialsMessageTypeDefines.WorkspaceChanged, WorkspaceChangedMethod);
        }

        private void WorkspaceChangedMethod(object arg1, ChangedMessageArgs<string> arg2)
        {
            // A workspace change only raises ItemChanged; the cached variant images are not
            // rebuilt here.
            InvokeItemChanged();
        }

        /// <summary>
        /// Datas the model loaded method.
        /// </summary>
        /// <param name="arg1">The arg1.</param>
        /// <param name="arg2">The arg2.</param>
        private void DataModelLoadedMethod(object arg1, IMessageArgs arg2)
        {
            // Only the first data model is shown, so loads announced by other senders are ignored;
            // the comparison is by reference.
            if (arg1 != DataModels?.Invoke()?.FirstOrDefault())
                return;
            
            // _data must be rebuilt before ItemChanged so listeners read the new part numbers and
            // image containers.
            Load();
            InvokeItemChanged();
        }
    }
}
