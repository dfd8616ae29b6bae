/*
 * Presents identification data and the variant and role choices of the first loaded IODD data
 * model. Load rebuilds the variant and role lists and selects the entries that match the model's
 * current variant and role; setting either selection writes it straight back into the model. Load
 * runs after a data model change and on Resume; Initialize only creates the command that opens the
 * vendor URL. A DataModelLoaded handler is registered and deregistered on the messenger alongside
 * the base class's handlers.
 */
using System;
using System.Collections.ObjectModel;
using System.Linq;
using Zallevia.Commissioning.Common.Interfaces.Messenger;
using Zallevia.Commissioning.Common.UI.WPF;
using Zallevia.Commissioning.Common.UI.WPF.Helpers;
using Zallevia.Commissioning.DataModel.Interfaces.DataModel;
using Zallevia.Commissioning.DataModel.Interfaces.Messenger;
using Zallevia.Commissioning.DataModel.Iodd;
using Zallevia.Commissioning.DataModel.UI.WPF.Wrappers;
using Zallevia.Commissioning.PlugInEssentials.UI.WPF.AutomationSuite.Attributes;
using Zallevia.Commissioning.PlugInEssentials.UI.WPF.AutomationSuite.Pages.Base;
using Zallevia.ProductDefinition.IoddHandling.PropertyDefinitions.IdentificationDefinition;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.RoleDefinition;
using Zallevia.ProductDefinition.UI.WPF.IoddHandling.Wrappers;
using System.Diagnostics;
using Zallevia.Commissioning.PlugInEssentials.UI.WPF.AutomationSuite.Attributes.Enumerations;

namespace Zallevia.Plugin.IOLink.UI.Pages.ViewModels;

/// <summary>
///     DevicePageViewModel class.
/// </summary>
/// <seealso cref="Zallevia.Commissioning.PlugInEssentials.UI.WPF.AutomationSuite.Pages.Base.DataPageViewModelBase" />
public class DevicePageViewModel : DataPageViewModelBase
{
    /// <summary>
    /// These four wrappers are not assigned anywhere in this class; values arrive only through
    /// their public setters, and each property carries a RepresentsParameter attribute naming its
    /// parameter index.
    /// </summary>
    private ParameterWrapper? _vendorNameWrapper;
    private ParameterWrapper? _serialNumberWrapper;
    private ParameterWrapper? _hardwareRevisionWrapper;
    private ParameterWrapper? _firmwareRevisionWrapper;

    private RelayCommand? _openUrlCommand;

    /// <summary>
    /// Takes the first entry of DataModels(), so First throws when that sequence is empty, and the
    /// as cast gives null when the first entry is not an IoddDataModel.
    /// </summary>
    private IoddDataModel? DataModel => DataModels().First() as IoddDataModel;

    /// <summary>
    /// Null when there is no IODD data model, in which case VendorId and DeviceId fall back to 0
    /// and ProductFamily to an empty string.
    /// </summary>
    private IdentificationDefinition? IdentificationDefinition => DataModel?.IdentificationDefinition;

    /// <summary>
    ///     Gets and sets the OpenUrlCommand.
    /// </summary>
    public RelayCommand? OpenUrlCommand
    {
        get => _openUrlCommand;
        private set
        {
            // Reassigning the same instance raises no PropertyChanged; every setter in this class
            // follows this pattern.
            if (Equals(value, _openUrlCommand))
                return;
            _openUrlCommand = value;
            OnPropertyChanged(nameof(OpenUrlCommand));
        }
    }

    /// <summary>
    ///     Gets and sets the vendor wrapper.
    /// </summary>
    [RepresentsParameter("P16", EssentialType.Essential)]
    public ParameterWrapper? VendorNameWrapper
    {
        get => _vendorNameWrapper;
        set
        {
            if (Equals(value, _vendorNameWrapper))
                return;
            _vendorNameWrapper = value;
            OnPropertyChanged(nameof(VendorNameWrapper));
        }
    }

    /// <summary>
    ///     Gets the vendor uri.
    /// </summary>
    public string VendorUrl => IdentificationDefinition?.VendorUrl.Value;

    /// <summary>
    ///     Gets the vendor ID.
    /// </summary>
    public uint VendorId => IdentificationDefinition?.VendorId ?? default;

    /// <summary>
    ///     Gets the device ID.
    /// </summary>
    public uint DeviceId => IdentificationDefinition?.DeviceId ?? default;

    /// <summary>
    ///     Gets the vendor text.
    /// </summary>
    public string VendorText => IdentificationDefinition?.VendorText.Value;

    /// <summary>
    ///     Gets the product family.
    /// </summary>
    public string ProductFamily => IdentificationDefinition?.DeviceFamily.Value ?? "";

    /// <summary>
    ///     Gets and Sets the SerialNumberWrapper.
    /// </summary>
    [RepresentsParameter("P21", EssentialType.Essential)]
    public ParameterWrapper? SerialNumberWrapper
    {
        get => _serialNumberWrapper;
        set
        {
            if (Equals(value, _serialNumberWrapper))
                return;
            _serialNumberWrapper = value;
            OnPropertyChanged(nameof(SerialNumberWrapper));
        }
    }

    /// <summary>
    ///     Gets and sets the HardwareRevisionWrapper.
    /// </summary>
    [RepresentsParameter("P22", EssentialType.Essential)]
    public ParameterWrapper? HardwareRevisionWrapper
    {
        get => _hardwareRevisionWrapper;
        set
        {
            if (Equals(value, _hardwareRevisionWrapper))
                return;
            _hardwareRevisionWrapper = value;
            OnPropertyChanged(nameof(HardwareRevisionWrapper));
        }
    }

    /// <summary>
    ///     Gets and sets the FirmwareRevisionWrapper.
    /// </summary>
    [RepresentsParameter("P23", EssentialType.Essential)]
    public ParameterWrapper? FirmwareRevisionWrapper
    {
        get => _firmwareRevisionWrapper;
        set
        {
            if (Equals(value, _firmwareRevisionWrapper))
                return;
            _firmwareRevisionWrapper = value;
            OnPropertyChanged(nameof(FirmwareRevisionWrapper));
        }
    }

    private ObservableCollection<IoddVariantDefinitionWrapper>? _variantWrappers;
    private IoddVariantDefinitionWrapper? _selectedVariantWrapper;
    private ObservableCollection<IRoleDefinition>? _roles;
    private IRoleDefinition? _selectedRole;

    /// <summary>
    ///     Gets and sets all available variant definition wrappers.
    /// </summary>
    public ObservableCollection<IoddVariantDefinitionWrapper>? VariantWrappers
    {
        get => _variantWrappers;
        private set
        {
            if (Equals(value, _variantWrappers))
                return;
            _variantWrappers = value;
            OnPropertyChanged(nameof(VariantWrappers));
        }
    }

    /// <summary>
    ///     Gets and sets the selected <see cref="IoddVariantDefinitionWrapper" />.
    /// </summary>
    public IoddVariantDefinitionWrapper? SelectedVariantWrapper
    {
        get => _selectedVariantWrapper;
        set
        {
            if (Equals(value, _selectedVariantWrapper))
                return;
            _selectedVariantWrapper = value;
            // Picking a variant in the UI changes the data model immediately; during Load this
            // setter writes the model's own matching variant back into it.
            DataModel!.VariantDefinition = _selectedVariantWrapper!.VariantDefinition;
            OnPropertyChanged(nameof(SelectedVariantWrapper));
        }
    }

    /// <summary>
    ///     Gets and sets all possible Roles
    /// </summary>
    public ObservableCollection<IRoleDefinition>? Roles
    {
        get => _roles;
        private set
        {
            if (Equals(value, _roles))
                return;
            _roles = value;
            OnPropertyChanged(nameof(Roles));
        }
    }

    /// <summary>
    ///     Gets and sets the selected role.
    /// </summary>
    public IRoleDefinition? SelectedRole
    {
        get => _selectedRole;
        set
        {
            if (Equals(value, _selectedRole))
                return;

            _selectedRole = value;
            // As with the variant, the selection is pushed into the data model, and Load's
            // assignment writes the model's current role back unchanged.
            DataModel!.RoleDefinition = _selectedRole;
            OnPropertyChanged(nameof(SelectedRole));
        }
    }

    /// <summary>
    ///     Dates the model changed.
    /// </summary>
    protected override void DataModelChanged(IDataModel? dataModel, DataModelLoadedMessageArgs args)
    {
        base.DataModelChanged(dataModel, args);
        Load();
    }

    /// <summary>
    ///     Initializes this instance.
    /// </summary>
    protected override void Initialize()
    {
        base.Initialize();
        // The command ignores its parameter and reads VendorUrl only when executed, so it always
        // uses whatever data model is current at click time.
        OpenUrlCommand = new RelayCommand(
            o =>
            {
                var vendorUri = GetWebUri(VendorUrl);
                if (vendorUri is not null)
                    Process.Start(new ProcessStartInfo(vendorUri.AbsoluteUri));
            });
    }

    private static Uri? GetWebUri(string? url)
    {
        if (string.IsNullOrWhiteSpace(url))
            return null;
        // The null-forgiving operator is justified by the whitespace check above; trimming keeps
        // surrounding spaces from making the parse fail.
        var text = url!.Trim();
        // If the retry with the http prefix also fails, uri stays null and the check below returns
        // null.
        if (!Uri.TryCreate(text, UriKind.Absolute, out var uri))
            Uri.TryCreate("http://" + text, UriKind.Absolute, out uri);
        // Only the http and https schemes pass, so Process.Start receives nothing but web
        // addresses from this method.
        return uri is not null && (uri.Scheme == Uri.UriSchemeHttp || uri.Scheme == Uri.UriSchemeHttps)
            ? uri
            : null;
    }

    /// <summary>
    ///     Resumes this instance.
    /// </summary>
    protected override void Resume()
    {
        base.Resume();
        Load();
    }

    private void Load()
    {
        // A new collection is built on every Load, so the reference check in the setter never
        // suppresses the notification here; each variant is wrapped together with the model's
        // HighestPriorityDefinitionId.
        VariantWrappers = new ObservableCollection<IoddVariantDefinitionWrapper>(DataModel!
                                                                                 .GetVariantDefinitions()
                                                                                 .Select(x =>
                                                                                     new IoddVariantDefinitionWrapper(
                                                                                         DataModel
                                                                                             .HighestPriorityDefinitionId,
                                                                                         x)));
        // Matches by address rather than by instance, giving null when no variant matches or the
        // model has no variant set.
        SelectedVariantWrapper = VariantWrappers.FirstOrDefault(x =>
            Equals(x.Address, DataModel.VariantDefinition?.Address));

        // Roles are rebuilt in the same way, and the selection is taken straight from the model's
        // current role.
        Roles = new ObservableCollection<IRoleDefinition>(DataModel.GetRoleDefinitions());
        SelectedRole = DataModel.RoleDefinition;


        // These identification properties are computed on each read and have no setters, so they
        // need explicit notifications after the model has changed.
        OnPropertyChanged(nameof(VendorUrl));
        OnPropertyChanged(nameof(VendorId));
        OnPropertyChanged(nameof(DeviceId));
        OnPropertyChanged(nameof(VendorText));
        OnPropertyChanged(nameof(ProductFamily));
    }

    /// <summary>
    ///     Disposes the managed.
    /// </summary>
    protected override void DisposeManaged()
    {
        base.DisposeManaged();
        // Clearing the command through its setter notifies bindings that it is gone.
        OpenUrlCommand = null;
    }

    /// <summary>
    ///     Deregisters the messenger.
    /// </summary>
    /// <param name="messenger">The messenger.</param>
    protected override void DeregisterMessenger(IMessenger? messenger)
    {
        base.DeregisterMessenger(messenger);

        // Must use the same message type and handler as RegisterMessenger so the registration is
        // actually removed.
        messenger?.Deregister<DataModelLoadedMessageArgs>(DataModelMessageTypeDefines.DataModelLoaded,
            OnDataModelLoaded);
    }

    /// <summary>
    ///     Registers the messenger.
    /// </summary>
    /// <param name="messenger">The messenger.</param>
    protected override void RegisterMessenger(IMessenger? messenger)
    {
        base.RegisterMessenger(messenger);

        messenger?.Register<DataModelLoadedMessageArgs>(DataModelMessageTypeDefines.DataModelLoaded,
            OnDataModelLoaded);
    }

    /// <summary>
    ///     Called when [data model loaded].
    /// </summary>
    /// <param name="arg1">The message sender.</param>
    /// <param name="arg2">The message args.</param>
    private void OnDataModelLoaded(object arg1, IMessageArgs arg2)
    {
        // Only the IdentificationDefinition name is notified here; the derived vendor and device
        // properties are refreshed in Load.
        OnPropertyChanged(nameof(IdentificationDefinition));
    }
}
