using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using _3S.CoDeSys.Core.Device;
using _3S.CoDeSys.Core.Objects;
using _3S.CoDeSys.DeviceObject;

namespace Zallevia.CoDeSys.Management
{
    /// <summary>
    /// What happened to a device or object of a project, as the IDE reports it to the device
    /// managements.
    /// </summary>
    public enum ChangeType
    {
        Unknown,
        Create,
        Add,
        Update,
        ParameterUpdate,
        VersionChanged,
        SubDevicesChanged,
        AdditionalInformationChanged,
        Remove
    }

    /// <summary>
    /// How a device may sit below a parent device. The add-ins name the same three answers in
    /// several ways; each name below is an alias of one of them.
    /// </summary>
    public enum DeviceSupport
    {
        /// <summary>The device may not be placed below the parent.</summary>
        NotSupported = 0,
        None = NotSupported,
        DeviceUnsupported = NotSupported,
        No = NotSupported,

        /// <summary>
        /// The device may be placed freely (any number, by choice); the project wizard offers it
        /// as an option.
        /// </summary>
        Supported = 1,
        Optional = Supported,
        Multiple = Supported,
        Generic = Supported,
        EditableModule = Supported,
        Matches = Supported,

        /// <summary>The device is fixed below the parent (built in, or exactly one).</summary>
        Mandatory = 2,
        Allowed = Mandatory,
        Predefined = Mandatory,
        IsContainer = Mandatory,
        Yes = Mandatory
    }

    /// <summary>
    /// Answers which devices may be placed below a device description (used by the project
    /// wizard).
    /// </summary>
    public interface IDeviceCapability
    {
        DeviceSupport Supports(IDeviceDescription parentDevice, int type, string id);
    }

    /// <summary>
    /// The settings an add-in gives the shared project wizard.
    /// </summary>
    public interface IProjectWizardConfig
    {
        IDeviceCatalogueFilter DeviceFilter { get; set; }
        string Title { get; set; }
        IDeviceCapability DeviceCapability { get; set; }
    }

    /// <summary>
    /// A device management entry: told by the IDE when devices of its kind change.
    /// </summary>
    public interface IDeviceManagement
    {
        void DeviceChanged(int projectHandle, IDeviceObject device, ChangeType changeType, object param);
        void ObjectChanged(int projectHandle, IDeviceObject rootDevice, IObject obj, ChangeType changeType, object param);
    }

    /// <summary>
    /// A device management that is asked before changes and names the devices allowed below a
    /// device.
    /// </summary>
    public interface IDeviceManagement1 : IDeviceManagement
    {
        bool DeviceChanging(int projectHandle, IDeviceObject device, ChangeType changeType, object param);
        bool ObjectChanging(int projectHandle, IDeviceObject rootDevice, IObject obj, ChangeType changeType, object param);
        IList<IDeviceIdentification> GetAllowedDevices(IDeviceIdentification parent);
    }

    /// <summary>
    /// A device management that names the devices it handles, with its image and settings
    /// control.
    /// </summary>
    public interface IDeviceManagement2 : IDeviceManagement1
    {
        bool IsSupported(IDeviceObject device);
        IList<IDeviceIdentification> GetAllowedDevices(IDeviceIdentification root, IDeviceIdentification parent);
        Image DeviceImage { get; }
        Control Settings { get; }
        EventHandler UpdateCallback { get; set; }
    }
}
