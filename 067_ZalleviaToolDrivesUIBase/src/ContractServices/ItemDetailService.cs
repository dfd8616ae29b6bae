/*
 * Builds the detail card for whichever drive component is currently selected: its title, part
 * numbers, image id, whether document access is shown, and an extra content entry for the servo
 * drive. Three messenger notifications drive it. A configuration change loads any images not yet
 * cached and then re-reads the selection. A visual selection change re-reads the selection only. A
 * servo drive selection change refreshes the servo drive state. Each handler then raises
 * ItemChanged on a thread-pool thread. Image bytes are wrapped in ImageContainer objects whose ids
 * are cached per component image id, and the new containers collect in ImageList until
 * PreLoadImageContainer takes them.
 */
using Zallevia.Tool.Common;
using ApplicationDispatcher = Zallevia.Tool.Drives.UIBase.Helpers.ApplicationDispatcher;
using Zallevia.Documents.Contract.ToolService;
using Zallevia.Tool.CommonUIComponents;
using Zallevia.Tool.CommonUIComponents.Helpers;
using Zallevia.Tool.Drives.CommonLibBase.Exceptions;
using Zallevia.Tool.Drives.Interfaces.Configuration;
using Zallevia.Tool.Drives.Interfaces.Logic;
using Zallevia.Tool.Drives.Interfaces.Logic.DriveComponents;
using Zallevia.Tool.Drives.Interfaces.Messenger;
using Zallevia.Tool.Drives.Interfaces.Messenger.MessageArgs;
using Zallevia.Tool.Drives.Interfaces.ToolService;
using Zallevia.Tool.Drives.Interfaces.UserInterface;
using Zallevia.Tool.Drives.Localisation;
using Zallevia.Tool.Sdk.Messenger.Interfaces;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace Zallevia.Tool.Drives.UIBase.ContractServices
{
    /// <summary>
    /// This is the base class for a ModelDetailService.
    /// The Service creates Information Cards about the selected Model / Drive Configuration.
    /// It utilizes Resources and the Documents-Contract.
    /// </summary>
    public abstract class ItemDetailService : Documents.Contract.ToolService.IItemDetailService, Zallevia.Tool.Drives.Interfaces.ToolService.IService, INeedMessenger, Zallevia.Tool.Drives.Interfaces.ToolService.INeedInitialise, Zallevia.Tool.Drives.Interfaces.Logic.INeedLogic, Zallevia.Tool.Drives.Interfaces.UserInterface.INeedUserInterface
    {
        /// <summary>
        /// Live list of extra content entries shown with the card; created in Initialise and
        /// changed only inside dispatcher callbacks, so handlers that touch it rely on Initialise
        /// having run first.
        /// </summary>
        private List<ContentEntry> _currentContentEntries;

        /// <summary>
        /// The images loaded for the current configuration, handed out once by PreLoadImageContainer.
        /// </summary>
        public List<ImageContainer> ImageList;
        /// <summary>
        /// Backing field for Messenger; the setter uses it to move the three subscriptions from the
        /// old instance to the new one.
        /// </summary>
        private IMessenger _messenger;
        /// <summary>
        /// The single servo drive detail entry last added, kept so a later add or remove can find
        /// it in _currentContentEntries.
        /// </summary>
        private ContentEntry _driveConfigurationContentEntry;
        /// <summary>
        /// Backing field for CurrentItemTitle, written by SetServoDrive and SetSelection with
        /// either a component ident code or a translated fallback text.
        /// </summary>
        private string _currentItemTitle;

        /// <summary>
        /// A wrapper, so the Model-Title can be set after async loading without setting the loaded value again.
        /// </summary>
        public string CurrentItemTitle
        {
            get
            {
                // Reading the field cannot fail in practice, but any exception is logged through
                // the messenger's logger and rethrown, the same pattern PreLoadImageContainer and
                // SendItemChanged use.
                try
                {
                    return _currentItemTitle;
                }
                catch (Exception ex)
                {
                    Messenger?.Logger?.Error(ExceptionPlotHelper.GetExceptionPlot(ex));
                    throw;
                }
            }
            set => _currentItemTitle = value;
        }

        /// <summary>
        /// To add Part Numbers to current list use AddPartNumber.
        /// </summary>
        public IEnumerable<string> CurrentPartNumbers { get; set; }

        /// <summary>
        /// The Id of the currently selected Model-Image. It contains always of 1 Image.
        /// </summary>
        public Guid CurrentImageContainer { get; set; }

        /// <summary>
        /// Use this to acces the PayloadContentEntry.
        /// </summary>
        public IEnumerable<ContentEntry> CurrentContentEntries => _currentContentEntries;

        /// <summary>
        /// Used to set the Visibility of the Document Access.
        /// </summary>
        public bool CurrentShowDocumentAcess { get; set; }

        /// <inheritdoc/>
        public IHostServicesProvider HostServicesProvider { get; set; }

        /// <inheritdoc/>
        public ITranslationContainer TranslationContainer { get; set; }

        /// <inheritdoc/>
        public Zallevia.Tool.Drives.Interfaces.Logic.LogicRequestDelegate LogicRequestDelegate { get; set; }

        /// <inheritdoc/>
        public IMessenger Messenger
        {
            get => _messenger;
            set
            {
                // Unsubscribing from the previous messenger first keeps a reassignment from
                // leaving handlers attached to two messengers, or twice to the same one.
                if (_messenger != null)
                {
                    _messenger.Deregister<MessageArgs>(MessageTypeDefines.DriveConfigurationChanged, DriveConfigurationChangedMethod);
                    _messenger.Deregister(MessageTypeDefines.DriveConfigurationVisualSelectionChanged, new Action<DataMessageArgs<string>>(DriveConfigurationVisualSelectionChangedMethod));
                    _messenger.Deregister<BoolMessageArgs>(MessageTypeDefines.ServoDriveSelectionChanged, new Action<BoolMessageArgs>(ServoDriveSelectionChangedMethod));
                }

                _messenger = value;

                // Assigning null only removes the old subscriptions and adds no new ones.
                if (_messenger != null)
                {
                    _messenger.Register<MessageArgs>(MessageTypeDefines.DriveConfigurationChanged, DriveConfigurationChangedMethod);
                    _messenger.Register(MessageTypeDefines.DriveConfigurationVisualSelectionChanged, new Action<DataMessageArgs<string>>(DriveConfigurationVisualSelectionChangedMethod));
                    _messenger.Register(MessageTypeDefines.ServoDriveSelectionChanged, new Action<BoolMessageArgs>(ServoDriveSelectionChangedMethod));
                }
            }

        }

        /// <summary>
        /// The string payload is ignored. The current selection is read again through
        /// LogicRequestDelegate, and no images are loaded, so any image ids the new selection needs
        /// must already be in the caches.
        /// </summary>
        private void DriveConfigurationVisualSelectionChangedMethod(DataMessageArgs<string> obj)
        {
            SetSelection();
            // The event is raised through Task.Run, so handlers run on a thread-pool thread, not
            // the messenger's thread, and this method returns before they finish.
            Task.Run(() => SendItemChanged());
        }

        /// <summary>
        /// Refreshes the card from the servo drive container only when the flag is true. When it is
        /// false, only ItemChanged is raised and the current title, part numbers and image stay as
        /// they were.
        /// </summary>
        private void ServoDriveSelectionChangedMethod(BoolMessageArgs obj)
        {
            if (obj.Value)
            {
                var vm = LogicRequestDelegate?.Invoke();
                // The cast yields null when the components are not electric drive components, and
                // SetServoDrive then changes nothing.
                SetServoDrive(vm?.DriveComponents as IElectricDriveComponents);
            }
            Task.Run(() => SendItemChanged());
        }

        /// <summary>
        /// Images are loaded before the selection is read, because SetSelection looks up image ids
        /// in the caches that SetImageList fills. In the reverse order, a newly configured
        /// component's image would resolve to Guid.Empty.
        /// </summary>
        private void DriveConfigurationChangedMethod(MessageArgs obj)
        {
            SetImageList();
            SetSelection();
            Task.Run(() => SendItemChanged());
        }

        /// <summary>
        /// Loading the ImageList
        /// </summary>
        /// <returns></returns>
        public IEnumerable<ImageContainer> PreLoadImageContainer()
        {
            try
            {
                // Hands out the collected containers and clears the field, so each container is
                // returned once. A second call before SetImageList runs again returns a new empty
                // list, and the cached ids still stop those images from being fetched again.
                var list = ImageList;
                ImageList = null;
                return list ?? new List<ImageContainer>();
            }
            catch (Exception ex)
            {
                Messenger?.Logger?.Error(ExceptionPlotHelper.GetExceptionPlot(ex));
                throw;
            }
        }

        /// <inheritdoc/>
        public void Initialise()
        {
            // Creating the list here, and only here, means Initialise must run before any handler
            // queues an add or remove of the servo drive entry.
            _currentContentEntries = new List<ContentEntry>();

            // Document access starts out visible; later selections turn it off for fallback and
            // user-defined items.
            CurrentShowDocumentAcess = true;

            // Same order as a configuration change: fill the image caches, then read the
            // selection, then notify. This builds the first card.
            SetImageList();
            SetSelection();
            Task.Run(() => SendItemChanged());
        }

        /// <summary>
        /// Fills the card from the servo drive container. A null container leaves every value and
        /// the content list unchanged. A null ServoDrive sets the fallback values and removes the
        /// detail entry.
        /// </summary>
        private void SetServoDrive(IElectricDriveComponents driveComponents)
        {
            var servoDriveConfigurationContainer = driveComponents?.ServoDriveConfigurationContainer;
            if (servoDriveConfigurationContainer != null)
            {
                if (servoDriveConfigurationContainer.ServoDrive != null)
                {
                    CurrentItemTitle = servoDriveConfigurationContainer.ServoDrive.IdentCode;
                    CurrentPartNumbers = new List<string>() { servoDriveConfigurationContainer.ServoDrive.PartNumber };
                    // A null ControllerImageId is looked up as -1. When the id is not cached,
                    // TryGetValue sets the out value to Guid.Empty, so the card then names no
                    // image.
                    _loadedControllerImages.TryGetValue(servoDriveConfigurationContainer.ServoDrive.ControllerImageId ?? -1, out Guid selectedImageContainerId);
                    CurrentImageContainer = selectedImageContainerId;
                    CurrentShowDocumentAcess = true;
                    // Queues the servo drive detail entry onto the dispatcher; the entry may not
                    // yet be in the list when this method returns.
                    AddServoDriveDetailView();
                    return;
                }
                CurrentItemTitle = Translation.ServoDrivePartViewModelFallbackText;
                CurrentPartNumbers = Array.Empty<string>();
                CurrentImageContainer = Guid.Empty;
                CurrentShowDocumentAcess = false;
                RemoveServoDriveDetailView();
            }
        }

        /// <summary>
        /// Picks the card contents from the component key that the logic reports as visually
        /// selected. A null key or one not listed below changes nothing. A null container for the
        /// chosen key leaves the title, part numbers, image and access flag as they were, though
        /// the servo drive entry is still removed.
        /// </summary>
        private void SetSelection()
        {
            var vm = LogicRequestDelegate?.Invoke();
            var driveComponents = vm?.DriveComponents as IElectricDriveComponents;
            var client = driveComponents?.VisuallySelectedComponentKey;

            // A switch on a null string would not match any case anyway, so this check only makes
            // the null key case explicit.
            if (client != null)
            {
                switch (client)
                {
                    // Only this case adds the servo drive detail entry; every other case removes
                    // it first.
                    case ("ServoDrive"):
                        SetServoDrive(driveComponents);
                        break;

                    case ("Motor"):
                        // The servo drive entry is removed before the container is checked, so it
                        // goes even when the motor container is null.
                        RemoveServoDriveDetailView();
                        var motorConfigurationContainer = driveComponents?.MotorConfigurationContainer;
                        if (motorConfigurationContainer != null)
                        {
                            if (motorConfigurationContainer.Motor != null)
                            {
                                CurrentItemTitle = motorConfigurationContainer.Motor.IdentCode;
                                CurrentPartNumbers = new List<string>() { motorConfigurationContainer.Motor.PartNumber };
                                // Uses -1 for a missing MotorImageId. An id that SetImageList has
                                // not cached yields Guid.Empty.
                                _loadedMotorImages.TryGetValue(motorConfigurationContainer.Motor.MotorImageId ?? -1, out Guid selectedImageContainerId);
                                CurrentImageContainer = selectedImageContainerId;
                                CurrentShowDocumentAcess = true;
                                // For the ids named in the inline comment, the ident code is
                                // replaced by a translated user-defined title chosen by Brake, and
                                // document access is turned off.
                                if (motorConfigurationContainer.Motor.Id == 6 || motorConfigurationContainer.Motor.Id == 10) //User Defined Linear Motor || user defined rotative motor
                                {
                                    if (motorConfigurationContainer.Motor.Brake)
                                    {
                                        CurrentItemTitle = Translation.UserDefinedMotorWithBrake;
                                    }
                                    else
                                    {
                                        CurrentItemTitle = Translation.UserDefinedMotor;
                                    }
                                    CurrentShowDocumentAcess = false;
                                }
                                // Integrated is checked after the user-defined ids, so it wins the
                                // title. For example, Id 10 with Brake and Integrated both true
                                // ends with IntegratedMotorWithBrake, while document access stays
                                // false from the step above.
                                if (motorConfigurationContainer.Motor.Integrated)
                                {
                                    if (motorConfigurationContainer.Motor.Brake)
                                    {
                                        CurrentItemTitle = Translation.IntegratedMotorWithBrake;
                                    }
                                    else
                                    {
                                        CurrentItemTitle = Translation.IntegratedMotor;
                                    }
                                }
                            }
                            else
                            {
                                // A container without a motor shows the fallback text with no part
                                // numbers, no image and no document access.
                                CurrentItemTitle = Translation.MotorPartViewModelFallbackText;
                                CurrentPartNumbers = Array.Empty<string>();
                                CurrentImageContainer = Guid.Empty;
                                CurrentShowDocumentAcess = false;
                            }
                        }
                        break;

                    case ("Axis"):
                        RemoveServoDriveDetailView();
                        var axisConfigurationContainer = driveComponents?.AxisConfigurationContainer;
                        if (axisConfigurationContainer != null)
                        {
                            if (axisConfigurationContainer.Axis != null)
                            {
                                CurrentItemTitle = axisConfigurationContainer.Axis.IdentCode;
                                CurrentPartNumbers = new List<string>() { axisConfigurationContainer.Axis.PartNumber };
                                // AxisImageId is used as it is, with no -1 fallback, unlike the
                                // other components' image ids.
                                _loadedAxisImages.TryGetValue(axisConfigurationContainer.Axis.AxisImageId, out Guid selectedImageContainerId);
                                CurrentImageContainer = selectedImageContainerId;
                                CurrentShowDocumentAcess = true;
                                // Both user-defined axis ids set their own title and hide document
                                // access. An axis can match at most one of these two checks.
                                if (axisConfigurationContainer.Axis.Id == 6) //User Defined Linear Axis
                                {
                                    CurrentItemTitle = Translation.UserDefinedAxisLinear;
                                    CurrentShowDocumentAcess = false;
                                }
                                if (axisConfigurationContainer.Axis.Id == 46) //User Defined Rotative Axis
                                {
                                    CurrentItemTitle = Translation.UserDefinedAxisRotative;
                                    CurrentShowDocumentAcess = false;
                                }
                            }
                            else
                            {
                                CurrentItemTitle = Translation.AxisPartViewModelFallbackText;
                                CurrentPartNumbers = Array.Empty<string>();
                                CurrentImageContainer = Guid.Empty;
                                CurrentShowDocumentAcess = false;
                            }
                        }
                        break;

                    // Same pattern as the motor case, with a single user-defined id and no brake
                    // variant.
                    case ("MountingKit"):
                        RemoveServoDriveDetailView();
                        var mountingKitConfigurationContainer = driveComponents?.MountingKitConfigurationContainer;
                        if (mountingKitConfigurationContainer != null)
                        {
                            if (mountingKitConfigurationContainer.MountingKit != null)
                            {
                                CurrentItemTitle = mountingKitConfigurationContainer.MountingKit.IdentCode;
                                CurrentPartNumbers = new List<string>() { mountingKitConfigurationContainer.MountingKit.PartNumber };
                                _loadedMountingKitImages.TryGetValue(mountingKitConfigurationContainer.MountingKit.MountingKitImageId ?? -1, out Guid selectedImageContainerId);
                                CurrentImageContainer = selectedImageContainerId;
                                CurrentShowDocumentAcess = true;
                                if (mountingKitConfigurationContainer.MountingKit.Id == 6) //User Defined Mounting Kit
                                {
                                    CurrentItemTitle = Translation.UserDefinedMountingKit;
                                    CurrentShowDocumentAcess = false;
                                }
                                // Checked after the user-defined id, so an integrated mounting kit
                                // takes the integrated title whichever id it has, while the access
                                // flag keeps any earlier change.
                                if (mountingKitConfigurationContainer.MountingKit.IsIntegrated)
                                {
                                    CurrentItemTitle = Translation.MountingKitIntegrated;
                                }
                            }
                            else
                            {
                                CurrentItemTitle = Translation.MountingKitPartViewModelFallbackText;
                                CurrentPartNumbers = Array.Empty<string>();
                                CurrentImageContainer = Guid.Empty;
                                CurrentShowDocumentAcess = false;
                            }
                        }
                        break;

                    // The three gear cases share one image cache and the same set of translated
                    // titles. They differ only in which container they read and in the extra axis
                    // check that Gear2 makes.
                    case ("Gear1"):
                        RemoveServoDriveDetailView();
                        var gear1plus2ConfigurationContainer = driveComponents?.Gear1ConfigurationContainer;
                        if (gear1plus2ConfigurationContainer != null)
                        {
                            if (gear1plus2ConfigurationContainer.Gear != null)
                            {
                                CurrentItemTitle = gear1plus2ConfigurationContainer.Gear.IdentCode;
                                CurrentPartNumbers = new List<string>() { gear1plus2ConfigurationContainer.Gear.PartNumber };
                                // All three gear slots look up _loadedGearImages, so gears with
                                // the same image id resolve to the same container id.
                                _loadedGearImages.TryGetValue(gear1plus2ConfigurationContainer.Gear.GearImageId ?? -1, out Guid selectedImageContainerId);
                                CurrentImageContainer = selectedImageContainerId;
                                CurrentShowDocumentAcess = true;
                                // A missing IdentificationId or the value 6 overrides the values
                                // just set with the gear fallback. The break here leaves the whole
                                // switch, so the user-defined and integrated checks below are
                                // skipped.
                                if (gear1plus2ConfigurationContainer.Gear.IdentificationId == null || gear1plus2ConfigurationContainer.Gear.IdentificationId == 6)
                                {
                                    CurrentItemTitle = Translation.GearPartViewModelFallbackText;
                                    CurrentPartNumbers = Array.Empty<string>();
                                    CurrentImageContainer = Guid.Empty;
                                    CurrentShowDocumentAcess = false;
                                    break;
                                }
                                if (gear1plus2ConfigurationContainer.Gear.IdentificationId == 10) //User Defined Gear 1
                                {
                                    CurrentItemTitle = Translation.UserDefinedGear;
                                    CurrentShowDocumentAcess = false;
                                }
                                // The internal gear title replaces the ident code or the
                                // user-defined title, but it does not restore document access.
                                if (gear1plus2ConfigurationContainer.Gear.Integrated)
                                {
                                    CurrentItemTitle = Translation.AxisInternalGearText;
                                }
                            }
                            else
                            {
                                CurrentItemTitle = Translation.GearPartViewModelFallbackText;
                                CurrentPartNumbers = Array.Empty<string>();
                                CurrentImageContainer = Guid.Empty;
                                CurrentShowDocumentAcess = false;
                            }
                        }
                        break;

                    // Behaves like Gear1 except for the internal gear check further down.
                    case ("Gear2"):
                        RemoveServoDriveDetailView();
                        var gear2ConfigurationContainer = driveComponents?.Gear2ConfigurationContainer;
                        if (gear2ConfigurationContainer != null)
                        {
                            if (gear2ConfigurationContainer.Gear != null)
                            {
                                CurrentItemTitle = gear2ConfigurationContainer.Gear.IdentCode;
                                CurrentPartNumbers = new List<string>() { gear2ConfigurationContainer.Gear.PartNumber };
                                _loadedGearImages.TryGetValue(gear2ConfigurationContainer.Gear.GearImageId ?? -1, out Guid selectedImageContainerId);
                                CurrentImageContainer = selectedImageContainerId;
                                CurrentShowDocumentAcess = true;
                                if (gear2ConfigurationContainer.Gear.IdentificationId == null || gear2ConfigurationContainer.Gear.IdentificationId == 6)
                                {
                                    CurrentItemTitle = Translation.GearPartViewModelFallbackText;
                                    CurrentPartNumbers = Array.Empty<string>();
                                    CurrentImageContainer = Guid.Empty;
                                    CurrentShowDocumentAcess = false;
                                    break;
                                }
                                if (gear2ConfigurationContainer.Gear.IdentificationId == 10) //User Defined Gear 2
                                {
                                    CurrentItemTitle = Translation.UserDefinedGear;
                                    CurrentShowDocumentAcess = false;
                                }

                                // Reuses the variable declared in the Axis case, since the switch
                                // shares one scope. It is assigned here before use, because that
                                // case's assignment only runs when the key is Axis.
                                axisConfigurationContainer = driveComponents?.AxisConfigurationContainer;
                                // The internal gear title also applies when the configured axis
                                // reports an internal gear, even if this gear is not flagged
                                // Integrated. A null axis container or axis counts as false.
                                if (gear2ConfigurationContainer.Gear.Integrated || axisConfigurationContainer?.Axis?.InternalGearPresent == true)
                                {
                                    CurrentItemTitle = Translation.AxisInternalGearText;
                                }
                            }
                            else
                            {
                                CurrentItemTitle = Translation.GearPartViewModelFallbackText;
                                CurrentPartNumbers = Array.Empty<string>();
                                CurrentImageContainer = Guid.Empty;
                                CurrentShowDocumentAcess = false;
                            }
                        }
                        break;

                    // Behaves like Gear1, reading the third gear container.
                    case ("Gear3"):
                        RemoveServoDriveDetailView();
                        var gear3ConfigurationContainer = driveComponents?.Gear3ConfigurationContainer;
                        if (gear3ConfigurationContainer != null)
                        {
                            if (gear3ConfigurationContainer.Gear != null)
                            {
                                CurrentItemTitle = gear3ConfigurationContainer.Gear.IdentCode;
                                CurrentPartNumbers = new List<string>() { gear3ConfigurationContainer.Gear.PartNumber };
                                _loadedGearImages.TryGetValue(gear3ConfigurationContainer.Gear.GearImageId ?? -1, out Guid selectedImageContainerId);
                                CurrentImageContainer = selectedImageContainerId;
                                CurrentShowDocumentAcess = true;
                                if (gear3ConfigurationContainer.Gear.IdentificationId == null || gear3ConfigurationContainer.Gear.IdentificationId == 6)
                                {
                                    CurrentItemTitle = Translation.GearPartViewModelFallbackText;
                                    CurrentPartNumbers = Array.Empty<string>();
                                    CurrentImageContainer = Guid.Empty;
                                    CurrentShowDocumentAcess = false;
                                    break;
                                }
                                if (gear3ConfigurationContainer.Gear.IdentificationId == 10) //User Defined Gear 3
                                {
                                    CurrentItemTitle = Translation.UserDefinedGear;
                                    CurrentShowDocumentAcess = false;
                                }
                                if (gear3ConfigurationContainer.Gear.Integrated)
                                {
                                    CurrentItemTitle = Translation.AxisInternalGearText;
                                }
                            }
                            else
                            {
                                CurrentItemTitle = Translation.GearPartViewModelFallbackText;
                                CurrentPartNumbers = Array.Empty<string>();
                                CurrentImageContainer = Guid.Empty;
                                CurrentShowDocumentAcess = false;
                            }
                        }
                        break;
                }
            }
        }

        /// <summary>
        /// Replaces the servo drive detail entry on the dispatcher. It removes the previous entry,
        /// initialises the lazy-loading wrapper, and adds a new entry titled DeviceDetailsTitle
        /// with the wrapper's content. When no dispatcher is current, nothing is queued and the
        /// list is unchanged.
        /// </summary>
        private void AddServoDriveDetailView()
        {
            ApplicationDispatcher.Current?.InvokeAsync(
                () =>
                {
                    // Removing before adding keeps at most one servo drive entry in the list, even
                    // when this runs several times in a row.
                    if (_currentContentEntries.Contains(_driveConfigurationContentEntry))
                    {
                        _currentContentEntries.Remove(_driveConfigurationContentEntry);
                    }
                    ((DrivesUserInterface)UserInterfaceRequestDelegate?.Invoke())?.DriveConfigurationServoDriveDeviceDetailPageLazyLoadingWrapper?.Initialise();
                    // The interface object is cast directly to DrivesUserInterface, so a different
                    // type throws here. A null content falls back to a default ViewReference, so
                    // the entry is still added.
                    var content = ((DrivesUserInterface)UserInterfaceRequestDelegate?.Invoke())?.DriveConfigurationServoDriveDeviceDetailPageLazyLoadingWrapper.Content ?? default(SuiteUI.Contract.ViewReference);
                    _driveConfigurationContentEntry = new ContentEntry(Translation.DeviceDetailsTitle, content);
                    _currentContentEntries.Add(_driveConfigurationContentEntry);
                }
            );
        }

        /// <summary>
        /// Disposes the lazy-loading wrapper and then drops the stored entry, both inside the
        /// dispatcher callback. _driveConfigurationContentEntry itself is kept, so a later add can
        /// look for it.
        /// </summary>
        private void RemoveServoDriveDetailView()
        {
            ApplicationDispatcher.Current?.InvokeAsync(
                () =>
                {
                    ((DrivesUserInterface)UserInterfaceRequestDelegate?.Invoke())?.DriveConfigurationServoDriveDeviceDetailPageLazyLoadingWrapper?.Dispose();
                    // When the entry is not in the list, for example on a motor selection right
                    // after Initialise, this does nothing.
                    if (_currentContentEntries.Contains(_driveConfigurationContentEntry))
                    {
                        _currentContentEntries.Remove(_driveConfigurationContentEntry);
                    }
                }
            );
        }

        /// <summary>
        /// Each cache maps a component image id to the id of the ImageContainer created for it.
        /// These caches are only ever added to, so an image id is fetched at most once per service
        /// instance.
        /// </summary>
        private readonly Dictionary<int, Guid> _loadedControllerImages = new Dictionary<int, Guid>();
        private readonly Dictionary<int, Guid> _loadedMotorImages = new Dictionary<int, Guid>();
        private readonly Dictionary<int, Guid> _loadedAxisImages = new Dictionary<int, Guid>();
        private readonly Dictionary<int, Guid> _loadedMountingKitImages = new Dictionary<int, Guid>();
        /// <summary>
        /// Shared by all three gear slots, which is why the gear additions below check ContainsKey
        /// before Add.
        /// </summary>
        private readonly Dictionary<int, Guid> _loadedGearImages = new Dictionary<int, Guid>();

        /// <summary>
        /// Fetches image bytes for every configured component whose image id is not cached yet. It
        /// wraps each result in an ImageContainer, records the container id, and adds the new
        /// containers to ImageList in the order controller, motor, axis, mounting kit, gear 1, gear
        /// 2, gear 3.
        /// </summary>
        private void SetImageList()
        {
            var vm = LogicRequestDelegate?.Invoke();
            var driveComponents = vm?.DriveComponents as IElectricDriveComponents;
            var driveComponentService = vm?.DriveComponentService;
            // Only containers created in this call go into this list; images found in the caches
            // are not added again.
            var imageList = new List<ImageContainer>();

            //ControllerImage
            var controllerImageId = driveComponents?.ServoDriveConfigurationContainer?.ServoDrive?.ControllerImageId ?? -1;
            // Missing ids fall back to -1 and are still passed to the find call. If that call
            // returns bytes, -1 is cached like any other id.
            byte[] controllerImage = null;
            // The All check over the keys is a linear "not already cached" test. A null
            // driveComponentService leaves the bytes null, so nothing is cached for that
            // component.
            if (_loadedControllerImages.All(x => x.Key != controllerImageId))
            {
                controllerImage = driveComponentService?.FindControllerImage(controllerImageId);
            }

            //MotorImage
            var motorImageId = driveComponents?.MotorConfigurationContainer?.Motor?.MotorImageId ?? -1;
            byte[] motorImage = null;
            if (_loadedMotorImages.All(x => x.Key != motorImageId))
            {
                motorImage = driveComponentService?.FindMotorImage(motorImageId);
            }

            //AxisImage
            var axisImageId = driveComponents?.AxisConfigurationContainer?.Axis?.AxisImageId ?? -1;
            byte[] axisImage = null;
            if (_loadedAxisImages.All(x => x.Key != axisImageId))
            {
                axisImage = driveComponentService?.FindAxisImage(axisImageId);

            }

            //MountingKitImage
            var mountingKitImageId = driveComponents?.MountingKitConfigurationContainer?.MountingKit?.MountingKitImageId ?? -1;
            byte[] mountingKitImage = null;
            if (_loadedMountingKitImages.All(x => x.Key != mountingKitImageId))
            {
                mountingKitImage = driveComponentService?.FindMountingKitImage(mountingKitImageId);
            }

            //Gear1Image
            var gear1ImageId = driveComponents?.Gear1ConfigurationContainer?.Gear?.GearImageId ?? -1;
            byte[] gear1Image = null;
            // Gear 1 is checked only against the shared cache.
            if (_loadedGearImages.All(x => x.Key != gear1ImageId))
            {
                gear1Image = driveComponentService?.FindGearImage(gear1ImageId);
            }

            //Gear2Image
            var gear2ImageId = driveComponents?.Gear2ConfigurationContainer?.Gear?.GearImageId ?? -1;
            byte[] gear2Image = null;
            // Gear 2 is also skipped when it shares gear 1's id, so the same image is not fetched
            // twice in one call before the cache is updated.
            if (_loadedGearImages.All(x => x.Key != gear2ImageId) && gear1ImageId != gear2ImageId)
            {
                gear2Image = driveComponentService?.FindGearImage(gear2ImageId);
            }

            //Gear3Image
            var gear3ImageId = driveComponents?.Gear3ConfigurationContainer?.Gear?.GearImageId ?? -1;
            byte[] gear3Image = null;
            // Example with an empty cache and gear ids 12, 12 and 15: gear 1 fetches 12, gear 2 is
            // skipped because it equals gear 1, and gear 3 fetches 15. Two gear containers are
            // added, and both 12 slots later resolve to the same container id.
            if (_loadedGearImages.All(x => x.Key != gear3ImageId) && gear1ImageId != gear3ImageId && gear2ImageId != gear3ImageId)
            {
                gear3Image = driveComponentService?.FindGearImage(gear3ImageId);
            }

            // Bytes are non-null only when the id was uncached and the service found an image, so
            // Add cannot meet an existing key in these four non-gear caches.
            if (controllerImage != null)
            {
                var controller = new ImageContainer(controllerImage);
                _loadedControllerImages.Add(controllerImageId, controller.Id);
                imageList.Add(controller);
            }

            if (motorImage != null)
            {
                var motor = new ImageContainer(motorImage);
                _loadedMotorImages.Add(motorImageId, motor.Id);
                imageList.Add(motor);
            }

            if (axisImage != null)
            {
                var axis = new ImageContainer(axisImage);
                _loadedAxisImages.Add(axisImageId, axis.Id);
                imageList.Add(axis);
            }

            if (mountingKitImage != null)
            {
                var mountingKit = new ImageContainer(mountingKitImage);
                _loadedMountingKitImages.Add(mountingKitImageId, mountingKit.Id);
                imageList.Add(mountingKit);
            }

            // Each gear with bytes gets its own container and is added to the list. The
            // ContainsKey check keeps a duplicate gear id from making Add throw.
            if (gear1Image != null)
            {
                var gear1 = new ImageContainer(gear1Image);
                // When two gear slots still arrive with the same id here, the first container's id
                // stays in the cache and the second container is only added to the list.
                if (!_loadedGearImages.ContainsKey(gear1ImageId))
                {
                    _loadedGearImages.Add(gear1ImageId, gear1.Id);
                }
                imageList.Add(gear1);
            }
            
            if (gear2Image != null)
            {
                var gear2 = new ImageContainer(gear2Image);
                if (!_loadedGearImages.ContainsKey(gear2ImageId))
                {
                    _loadedGearImages.Add(gear2ImageId, gear2.Id);
                }
                imageList.Add(gear2);
            }

            if (gear3Image != null)
            {
                var gear3 = new ImageContainer(gear3Image);
                if (!_loadedGearImages.ContainsKey(gear3ImageId))
                {
                    _loadedGearImages.Add(gear3ImageId, gear3.Id);
                }
                imageList.Add(gear3);
            }

            // ImageList is null after PreLoadImageContainer or before the first load. Otherwise
            // the new containers are appended, so images from several configuration changes
            // collect until they are taken.
            if (ImageList == null)
            {
                ImageList = imageList;
            }
            else
            {
                // Appending keeps containers from earlier loads that have not been handed out, and
                // their ids are already cached.
                ImageList.AddRange(imageList);
            }
        }

        /// <inheritdoc/>
        public UserInterfaceRequestDelegate UserInterfaceRequestDelegate { get; set; }

        /// <summary>
        /// Raises ItemChanged with empty arguments. Every caller invokes it through Task.Run, so a
        /// handler's exception is logged and rethrown inside that task, not on the messenger's
        /// thread.
        /// </summary>
        private void SendItemChanged()
        {
            try
            {
                // With no subscribers the null-conditional call does nothing.
                ItemChanged?.Invoke(this, EventArgs.Empty);
            }
            catch (Exception ex)
            {
                Messenger?.Logger?.Error(ExceptionPlotHelper.GetExceptionPlot(ex));
                throw;
            }
        }

        /// <inheritdoc/>
        public event EventHandler ItemChanged;
    }
}
