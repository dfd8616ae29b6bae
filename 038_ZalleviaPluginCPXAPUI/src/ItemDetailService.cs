/*
 * Keeps the sidebar's item-details panel in step with the module selected in the parameterization,
 * diagnosis and debug contexts. Messenger handlers store the selected device for each context in a
 * dictionary. A page-key change maps the page to a context and shows that context's stored device.
 * ShowItemDetails fills the title, part numbers and image returned by the overridden properties,
 * caches one rendered PNG per order code, adds or removes the details entry, and subscribes to the
 * device so an AP address change refreshes the title. _contextThatTriggeredItemDetails limits
 * which context's selection changes alter the displayed details.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using Zallevia.Commissioning.Common.Interfaces.Messenger;
using Zallevia.Commissioning.PlugInEssentials.UI.WPF.AutomationSuite.ContentEntries;
using Zallevia.Commissioning.PlugInEssentials.UI.WPF.AutomationSuite.ItemDetails;
using Zallevia.Commissioning.PlugInEssentials.Interfaces.Messenger;
using Zallevia.Documents.Contract.ToolService;
using Zallevia.Plugin.CPX_AP.Common.Navigation;
using Zallevia.Plugin.CPX_AP.Interfaces.Data;
using Zallevia.Plugin.CPX_AP.Interfaces.Messenger;
using Zallevia.Plugin.CPX_AP.Interfaces.Messenger.MessageArgs;
using Zallevia.Plugin.UI.Controls.ValueConverters;
using Zallevia.Plugin.CPX_AP.UI.ViewModels;
using Zallevia.Plugin.CPX_AP.UI.Views;
using Zallevia.Plugin.CPX_AP.Localization;
using Zallevia.Plugin.CPX_AP.Interfaces.Data.Extensions;

namespace Zallevia.Plugin.CPX_AP.UI
{
    public class ItemDetailService : PluginItemDetailService
    {
        /// <summary>
        /// One details entry is built here and reused for every device; resolveNeeds may be null,
        /// and the entry is then not passed on.
        /// </summary>
        public ItemDetailService(Action<object> resolveNeeds, bool autoFocus) : base(resolveNeeds, autoFocus)
        {
            this._deviceDetailsEntry = this.CreateDeviceDetailsEntry();
            resolveNeeds?.Invoke(this._deviceDetailsEntry);
            _currentlyShownDevicePerContext = new Dictionary<string, IApDevice>();
        }

        /// <summary>
        /// ShowItemDetails(null) sets the field to null, so an empty list is returned in that case.
        /// </summary>
        public override IEnumerable<ImageContainer> PreLoadImageContainer()
        {
            return this._preloadImageContainer ?? new List<ImageContainer>();
        }

        public override string CurrentItemTitle => this._currentItemTitle;
        public override IEnumerable<string> CurrentPartNumbers => this._currentPartNumbers;
        public override Guid CurrentImageContainer => this._currentImageContainer;
        public override bool CurrentShowDocumentAcess => true;

        /// <summary>
        /// Null while no device is shown; otherwise a one-element list holding the cached image for
        /// the shown device's order code.
        /// </summary>
        private List<ImageContainer> _preloadImageContainer = new List<ImageContainer>();
        private string _currentItemTitle = string.Empty;
        private Guid _currentImageContainer;
        /// <summary>
        /// Replaced with a one-element list for each shown device; ShowItemDetails(null) leaves it
        /// unchanged.
        /// </summary>
        private List<string> _currentPartNumbers = new List<string>();

        /// <summary>
        /// Rendered images keyed by order code. Entries are added and never removed, so each order
        /// code is converted to PNG only once per service instance.
        /// </summary>
        private readonly Dictionary<string, ImageContainer> _orderCodeImageDict = new Dictionary<string, ImageContainer>();
        /// <summary>
        /// Context name from GetContext for the current page; it is empty when the page belongs to
        /// none of the three contexts.
        /// </summary>
        private string _currentContext = "";
        private readonly Commissioning.PlugInEssentials.UI.WPF.AutomationSuite.ContentEntries.DefaultContentEntryWrapperBase _deviceDetailsEntry;
        /// <summary>
        /// Last device reported for each context key, possibly null; a context keeps its key even
        /// after its selection becomes null.
        /// </summary>
        private readonly Dictionary<string, IApDevice> _currentlyShownDevicePerContext;
        /// <summary>
        /// Context that was current when details were last shown, or null after they were cleared.
        /// While it is set, selection changes from other contexts only update the dictionary.
        /// </summary>
        private string _contextThatTriggeredItemDetails;

        /// <summary>
        /// Removes the same four handlers that RegisterMessenger adds, then lets the base class
        /// deregister its own.
        /// </summary>
        protected override void DeregisterMessenger(IMessenger messenger)
        {
            messenger.Deregister<DataChangedMessageArgs<IApDevice>>(MessageTypes.ParamContextSelectedModuleChanged, this.OnParamContextSelectedModuleChanged);
            messenger.Deregister<DataChangedMessageArgs<IApDevice>>(MessageTypes.DiagContextSelectedModuleChanged, this.OnDiagContextSelectedModuleChanged);
            messenger.Deregister<DataChangedMessageArgs<IApDevice>>(MessageTypes.DebugContextSelectedModuleChanged, this.OnDebugContextSelectedModuleChanged);
            messenger.Deregister<DataMessageArgs<string>>(PlugInEssentialsMessageTypeDefines.CurrentPageKeyChanged, OnCurrentPageKeyChanged);

            base.DeregisterMessenger(messenger);
        }

        protected override void RegisterMessenger(IMessenger messenger)
        {
            base.RegisterMessenger(messenger);

            messenger.Register<DataChangedMessageArgs<IApDevice>>(MessageTypes.ParamContextSelectedModuleChanged, this.OnParamContextSelectedModuleChanged);
            messenger.Register<DataChangedMessageArgs<IApDevice>>(MessageTypes.DiagContextSelectedModuleChanged, this.OnDiagContextSelectedModuleChanged);
            messenger.Register<DataChangedMessageArgs<IApDevice>>(MessageTypes.DebugContextSelectedModuleChanged, this.OnDebugContextSelectedModuleChanged);
            messenger.Register<DataMessageArgs<string>>(PlugInEssentialsMessageTypeDefines.CurrentPageKeyChanged, this.OnCurrentPageKeyChanged);
        }

        /// <summary>
        /// Runs on page changes: when the context really changed, it unhooks the address listener
        /// of the device kept for the old context and shows the device of the new context.
        /// </summary>
        private void OnCurrentPageKeyChanged(object sender, DataMessageArgs<string> args)
        {
            // For example, moving from a Parameterization page to a Diagnosis page unhooks the
            // stored Parameterization device and shows the stored Diagnosis device. Moving between
            // two pages of the same context changes nothing.
            var oldContext = _currentContext;
            _currentContext = GetContext(args.Data);

            if (
                !string.IsNullOrWhiteSpace(oldContext) &&
                oldContext != _currentContext &&
                _currentlyShownDevicePerContext.TryGetValue(oldContext, out var oldSelectedDevice) &&
                oldSelectedDevice != null
               )
            {
                oldSelectedDevice.PropertyChanged -= DeviceOnPropertyChanged;
            }

            if(oldContext != _currentContext)
            {
                // TryGetValue leaves the device null when this context has no stored selection,
                // including the empty context. ShowItemDetails(null) then clears the details.
                _currentlyShownDevicePerContext.TryGetValue(_currentContext, out var currentSelectedDevice);

                this.ShowItemDetails(currentSelectedDevice);
            }
        }

        /// <summary>
        /// Matching is by prefix, so every page key that starts with "local:" plus a context name
        /// maps to that context. Prefixes are checked in the order Parameterization, Diagnosis,
        /// Debug, and the first match wins.
        /// </summary>
        private string GetContext(string pageKey)
        {
            var parameterizationPage = "local:" + NavigationKeys.Contexts.Parameterization;
            var diagnosisPage = "local:" + NavigationKeys.Contexts.Diagnosis;
            var debugPage = "local:" + NavigationKeys.Contexts.Debug;

            if (pageKey != null)
            {
                if(pageKey.StartsWith(parameterizationPage))
                {
                    return NavigationKeys.Contexts.Parameterization;
                }

                if (pageKey.StartsWith(diagnosisPage))
                {
                    return NavigationKeys.Contexts.Diagnosis;
                }

                if (pageKey.StartsWith(debugPage))
                {
                    return NavigationKeys.Contexts.Debug;
                }
            }

            // A null key, or a key outside the three contexts, yields the empty string, for which
            // no device is stored.
            return "";
        }

        private void OnParamContextSelectedModuleChanged(object sender, DataChangedMessageArgs<IApDevice> args)
        {

            var context = NavigationKeys.Contexts.Parameterization;
            // The selection is stored before the check below, so a later switch to this context
            // shows it even if it is not displayed now.
            _currentlyShownDevicePerContext[context] = args.Data;

            // When details were last shown from another context, the display is left alone. When
            // no context is recorded, this handler shows its device, but ShowItemDetails records
            // _currentContext, not this handler's context, as the trigger.
            if(!String.IsNullOrWhiteSpace(_contextThatTriggeredItemDetails) && _contextThatTriggeredItemDetails != context)
            {
                return;
            }

            this.OnSelectedModuleChanged(args.OldData, args.Data);

        }
        /// <summary>
        /// Same flow as the parameterization handler, keyed by the Diagnosis context.
        /// </summary>
        private void OnDiagContextSelectedModuleChanged(object sender, DataChangedMessageArgs<IApDevice> args)
        {
            var context = NavigationKeys.Contexts.Diagnosis;

            _currentlyShownDevicePerContext[context] = args.Data;

            if (!String.IsNullOrWhiteSpace(_contextThatTriggeredItemDetails) && _contextThatTriggeredItemDetails != context)
            {
                return;
            }

            this.OnSelectedModuleChanged(args.OldData, args.Data);

        }
        /// <summary>
        /// Same flow as the parameterization handler, keyed by the Debug context.
        /// </summary>
        private void OnDebugContextSelectedModuleChanged(object sender, DataChangedMessageArgs<IApDevice> args)
        {
            var context = NavigationKeys.Contexts.Debug;

            _currentlyShownDevicePerContext[context] = args.Data;

            if (!String.IsNullOrWhiteSpace(_contextThatTriggeredItemDetails) && _contextThatTriggeredItemDetails != context)
            {
                return;
            }

            this.OnSelectedModuleChanged(args.OldData, args.Data);
        }

        /// <summary>
        /// The shared view model is initialized with the new device here. For a null device it is
        /// left as is at this point, and ShowItemDetails re-initializes it with null.
        /// </summary>
        private void OnSelectedModuleChanged(IApDevice previouslySelectedDevice, IApDevice currentlySelectedDevice)
        {

            if (currentlySelectedDevice != null)
            {
                ((SidebarDeviceDetailsViewModel)this._deviceDetailsEntry.GetViewModel()).Init(currentlySelectedDevice);
            }

            // Unhooks the old device so that its address changes no longer rewrite the title;
            // ShowItemDetails hooks the new device.
            if (previouslySelectedDevice != null)
            {
                previouslySelectedDevice.PropertyChanged -= this.DeviceOnPropertyChanged; ;
            }

            this.ShowItemDetails(currentlySelectedDevice);
        }

        private void ShowItemDetails(IApDevice device)
        {
            Messenger?.Logger?.Info($"Showing item details for device: {device?.DisplayName}");
            // Clearing resets the title, image fields and trigger context and removes the details
            // entry from the manager.
            if (device == null)
            {
                _currentItemTitle = null;
                _preloadImageContainer = null;
                _currentImageContainer = Guid.Empty;
                this.ContentEntryWrapperManager?.RemoveContentEntryWrapper(_deviceDetailsEntry);
                ((SidebarDeviceDetailsViewModel)this._deviceDetailsEntry.GetViewModel()).Init(null);
                _contextThatTriggeredItemDetails = null;
                return;
            }
            device.PropertyChanged += DeviceOnPropertyChanged;
            _currentItemTitle = GetItemTitle(device); 
            // The part number comes from the device's current variant rather than from
            // device.PartNumber.
            _currentPartNumbers = new List<string>() { device.CurrentDeviceVariant.GetPartNumber().ToString() };

            // The device's XAML image bytes are rendered to PNG at original size on first use.
            // Later devices with the same order code reuse that ImageContainer and its Id.
            if (!_orderCodeImageDict.ContainsKey(device.OrderCode))
            {
                using (var memoryStream = new MemoryStream())
                {
                    new XamlToPngConverter().Convert(device.DeviceImageBytes, 0, 0, 0, 0, ScaleTO.OriginalSize, memoryStream);
                    var image = new ImageContainer(memoryStream.ToArray());
                    _orderCodeImageDict.Add(device.OrderCode, image);
                }
            }
            _preloadImageContainer = new List<ImageContainer>() { _orderCodeImageDict[device.OrderCode] };
            _currentImageContainer = _orderCodeImageDict[device.OrderCode].Id;
            this.ContentEntryWrapperManager?.AddContentEntryWrapper(_deviceDetailsEntry);

            // Records which context produced this display; the per-context handlers compare
            // against it.
            _contextThatTriggeredItemDetails = _currentContext;
        }

        private static string GetItemTitle(IApDevice device)
        {
            // The title is the order code, a newline, then the AP address when it has a value. For
            // example, an address of 3 gives the code, a newline and "3"; with no address the
            // title ends after the newline.
            return $"{device.OrderCode}\n{(device.ApAddress.HasValue ? device.ApAddress.ToString() : "")}";
        }

        /// <summary>
        /// Only ApAddress changes have an effect. The title is rebuilt, and InvokeItemChanged
        /// notifies the base class.
        /// </summary>
        private void DeviceOnPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            //Only the AP Address has to be updated in the sidebar.
            if (e.PropertyName == nameof(IApDevice.ApAddress))
            {
                // The sender's context is found by a reverse lookup in the per-context map, which
                // takes the first context storing this device. If no context stores it, the key is
                // null, which never equals _currentContext, so the refresh is skipped.
                var device = (IApDevice)sender;

                //Only refresh the sidebar if address of device in current context changed
                if (_currentlyShownDevicePerContext.FirstOrDefault(x => x.Value == device).Key != _currentContext)
                {
                    return;
                }

                _currentItemTitle = GetItemTitle(device);
                Messenger?.Logger?.Info($"Invoking item changed in item details service due to ap address change of device: {device?.DisplayName}");
                this.InvokeItemChanged();
            }
        }

        /// <summary>
        /// Called once from the constructor. The entry it returns is added to and removed from the
        /// ContentEntryWrapperManager as devices are shown and cleared.
        /// </summary>
        GenericDefaultContentEntryWrapper<SidebarDeviceDetailsView, SidebarDeviceDetailsViewModel> CreateDeviceDetailsEntry()
        {
            return new GenericDefaultContentEntryWrapper<SidebarDeviceDetailsView, SidebarDeviceDetailsViewModel>(
                LocalizedTexts.CPX_AP_CtxParam_DeviceDetail, //label
                 this.ResolveNeeds,
                true);
        }
    }
}
