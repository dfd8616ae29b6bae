// Stand-in for the device model of the CODESYS SDK (_3S.CoDeSys.Core.Device, _3S.CoDeSys.DeviceObject): device
// identifications and descriptions (the device repository), device objects with their connectors and parameters.
using System;
using System.Collections;
using System.Collections.Generic;
using _3S.CoDeSys.Core.Objects;

namespace _3S.CoDeSys.Core.Device
{
    /// <summary>Type, id and version of a device.</summary>
    public interface IDeviceIdentification
    {
        int Type { get; }
        string Id { get; }
        string Version { get; }
    }

    /// <summary>The identification of a module of a device.</summary>
    public interface IModuleIdentification : IDeviceIdentification
    {
        string ModuleId { get; }
    }
}

namespace _3S.CoDeSys.DeviceObject
{
    using _3S.CoDeSys.Core.Device;

    /// <summary>A file a device description brings along (in the device repository).</summary>
    public interface IRepositoryFileReference
    {
        string Name { get; }
        System.IO.Stream OpenFileStream();
    }

    /// <summary>The files a device description brings along, by name.</summary>
    public interface IRepositoryFileReferenceCollection
    {
        /// <summary>The file of that name, or null.</summary>
        IRepositoryFileReference this[string stName] { get; }
    }

    /// <summary>General information of a device description.</summary>
    public interface IDeviceInfo
    {
        IRepositoryFileReferenceCollection AdditionalFiles { get; }
        string Name { get; }
        string Vendor { get; }
        string Description { get; }
        string OrderNumber { get; }
        System.Drawing.Icon Icon { get; }
    }

    public interface IDeviceInfo2 : IDeviceInfo
    {
        string DefaultInstanceName { get; }
    }

    /// <summary>A device description installed in the device repository.</summary>
    public interface IDeviceDescription
    {
        IDeviceIdentification DeviceIdentification { get; }
        IDeviceInfo DeviceInfo { get; }
        bool AllowTopLevel { get; }
        bool HideInCatalogue { get; }
    }

    /// <summary>The installed device descriptions.</summary>
    public interface IDeviceRepository
    {
        IDeviceDescription[] GetAllDevices();
    }

    /// <summary>Where a device description in the catalogue comes from.</summary>
    public interface IRepositorySource
    {
    }

    /// <summary>Decides which devices the device catalogue shows below an object.</summary>
    public interface IDeviceCatalogueFactory
    {
        bool Match(IMetaObjectStub parent, IDeviceDescription description, IRepositorySource source, out bool bDoNotShowDevice);
    }

    /// <summary>A category of the device catalogue.</summary>
    public interface IDeviceCategory
    {
        int Category { get; }
        Guid ParentDeviceCategory { get; }
        string Name { get; }
        string Description { get; }
        System.Drawing.Icon SmallIcon { get; }
        System.Drawing.Icon LargeIcon { get; }
    }

    /// <summary>Turns a file of another format into device descriptions (device repository, Install...).</summary>
    public interface IDeviceDescriptionConverter
    {
        /// <summary>Reads the file; false when it is none of this converter's.</summary>
        bool Import(System.IO.Stream stream, string stStreamName);

        /// <summary>Writes the device description nIndex of the imported file; its name, or null after the last.</summary>
        string GetDeviceDescription(int nIndex, System.IO.Stream writeStream);
    }

    public interface IDeviceDescriptionConverterFactory
    {
        string Name { get; }
        string FileFilter { get; }
        IDeviceDescriptionConverter Create();
    }

    public class DeviceEventArgs : EventArgs
    {
        public DeviceEventArgs(int nProjectHandle, Guid objectGuid, IDeviceIdentification deviceIdentification)
        {
            ProjectHandle = nProjectHandle;
            ObjectGuid = objectGuid;
            DeviceIdentification = deviceIdentification;
        }

        public int ProjectHandle { get; private set; }
        public Guid ObjectGuid { get; private set; }
        public IDeviceIdentification DeviceIdentification { get; private set; }
    }

    public delegate void DeviceEventHandler(object sender, DeviceEventArgs e);

    /// <summary>Tells of changed devices.</summary>
    public interface IDeviceManager
    {
        event DeviceEventHandler DeviceUpdated;
    }

    /// <summary>GUIDs of the IDE's commands and views the add-ins start.</summary>
    public static class TypeGuids
    {
        public static class Commands
        {
            /// <summary>Update device (arguments: project handle, type, id, version, object GUID).</summary>
            public static readonly Guid UpdateDevice = new Guid("{2B0F7A1E-6C41-4B8C-9D6E-5A3C0F1E7D21}");
        }

        public static class StructuredViews
        {
            /// <summary>The device tree.</summary>
            public static readonly Guid Devices = new Guid("{2B0F7A1E-6C41-4B8C-9D6E-5A3C0F1E7D22}");
        }
    }

    /// <summary>Chooses device descriptions (e.g. the devices a wizard offers).</summary>
    public interface IDeviceCatalogueFilter
    {
        bool Match(IDeviceDescription description);
    }

    /// <summary>A device placed in a project.</summary>
    public interface IDeviceObject : IObject
    {
        IDeviceIdentification DeviceIdentification { get; }
        IDeviceInfo DeviceInfo { get; }
        IConnectorCollection Connectors { get; }
    }

    public interface IDeviceObject5 : IDeviceObject
    {
        /// <summary>The identification of the real device (also while the device is simulated).</summary>
        IDeviceIdentification DeviceIdentificationNoSimulation { get; }
    }

    public interface IDeviceObject16 : IDeviceObject5
    {
        /// <summary>The task that drives the device's bus (an EtherCAT master's bus cycle task).</summary>
        Guid GetBusTask(out long lBusTaskContainer);
    }

    public enum ConnectorRole
    {
        ConnectorToParent,
        ConnectorToDevice
    }

    /// <summary>The connectors of a device.</summary>
    public interface IConnectorCollection : IEnumerable
    {
        int Count { get; }
        IConnector this[int nIndex] { get; }
    }

    /// <summary>A connector of a device (towards its parent or its children).</summary>
    public interface IConnector
    {
        int ConnectorId { get; }
        ConnectorRole ConnectorRole { get; }
        string Interface { get; }
        int ModuleType { get; }
        IParameterSet HostParameterSet { get; }
        IDeviceObject GetHost();
        /// <summary>The device the connector belongs to (as GetHost).</summary>
        IDeviceObject GetDeviceObject();
    }

    public interface IConnector3 : IConnector
    {
    }

    public interface IConnector5 : IConnector3
    {
    }

    public interface IConnector8 : IConnector5
    {
        /// <summary>The only devices that may be placed on this connector (null or empty: any).</summary>
        IDeviceIdentification[] AllowOnlyDevices { get; }
    }

    /// <summary>A value of a parameter (the parameter itself, or an element of a structured one).</summary>
    public interface IDataElement
    {
        string Value { get; set; }
    }

    /// <summary>A parameter of a device or connector.</summary>
    public interface IParameter : IDataElement
    {
        long Id { get; }
        ChannelType ChannelType { get; }
    }

    public enum AccessRight
    {
        None,
        Read,
        Write,
        ReadWrite
    }

    public enum ChannelType
    {
        None,
        Input,
        Output,
        OutputReadOnly
    }

    /// <summary>The parameters of a device or connector.</summary>
    public interface IParameterSet : IEnumerable
    {
        IParameter GetParameter(long lParameterId);
        void RemoveParameter(long lParameterId);
        IParameter AddParameter(long lParameterId, string stName, AccessRight onlineAccess, AccessRight offlineAccess, ChannelType channelType, string stType);
    }

    public interface IParameterSet2 : IParameterSet
    {
        /// <summary>The localized texts the parameters' names and descriptions refer to.</summary>
        StringTable StringTable { get; }
    }

    /// <summary>Localized texts of a parameter set by namespace and id.</summary>
    public class StringTable
    {
    }
}
