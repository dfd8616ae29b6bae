// Stand-in for the CODESYS IDE (not part of its SDK): the device repository with the installed device descriptions, the
// devices placed in a project with their connectors and parameters, and the device object factory. A device description
// is read from its XML file (DeviceDescription-1.0: DeviceIdentification, DeviceInfo with AdditionalFiles, Connector with
// HostParameterSet, AllowOnly and Fixed modules, Files); the repository reads the local names only. Its own addition: a
// <TargetSettings> element under <Device> with <Setting path="...">value</Setting> entries makes a device programmable
// (the factory gives it a PLC logic object) and answers the target settings.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using _3S.CoDeSys.Core.Components;
using _3S.CoDeSys.Core.Device;
using _3S.CoDeSys.Core.Objects;
using _3S.CoDeSys.Core.TargetSettings;
using _3S.CoDeSys.DeviceObject;

namespace _3S.CoDeSys.Core.StandIn
{
    [TypeGuid("{05ee0b98-6639-4276-bc32-b75578b819ef}")]
    public class DeviceIdentification : IModuleIdentification
    {
        public DeviceIdentification()
        {
        }

        public DeviceIdentification(int type, string id, string version, string moduleId = null)
        {
            Type = type;
            Id = id;
            Version = version;
            ModuleId = moduleId;
        }

        public int Type { get; set; }
        public string Id { get; set; }
        public string Version { get; set; }
        public string ModuleId { get; set; }

        public override string ToString()
        {
            return Type + " " + Id + " " + Version;
        }
    }

    /// <summary>A file a description brings along, read from the description's folder.</summary>
    public class RepositoryFile : IRepositoryFileReference
    {
        private readonly string path;

        public RepositoryFile(string name, string path)
        {
            Name = name;
            this.path = path;
        }

        public string Name { get; private set; }

        public Stream OpenFileStream()
        {
            return new MemoryStream(File.ReadAllBytes(path));
        }
    }

    public class RepositoryFiles : IRepositoryFileReferenceCollection
    {
        internal readonly Dictionary<string, IRepositoryFileReference> Files = new Dictionary<string, IRepositoryFileReference>();

        public IRepositoryFileReference this[string stName]
        {
            get
            {
                IRepositoryFileReference file;
                return Files.TryGetValue(stName, out file) ? file : null;
            }
        }
    }

    public class DeviceInfo : IDeviceInfo2
    {
        public DeviceInfo()
        {
            AdditionalFiles = new RepositoryFiles();
        }

        public IRepositoryFileReferenceCollection AdditionalFiles { get; internal set; }
        public string Name { get; set; }
        public string Vendor { get; set; }
        public string Description { get; set; }
        public string OrderNumber { get; set; }
        public System.Drawing.Icon Icon { get { return null; } }
        public string DefaultInstanceName { get; set; }
    }

    /// <summary>A connector as its description lists it.</summary>
    public class ConnectorTemplate
    {
        public int ConnectorId;
        public ConnectorRole Role;
        public string Interface;
        public int ModuleType;
        public List<ParameterTemplate> Parameters = new List<ParameterTemplate>();
        public List<IDeviceIdentification> AllowOnly = new List<IDeviceIdentification>();
        /// <summary>The devices built into the connector (Fixed modules): created with the device.</summary>
        public List<IDeviceIdentification> Fixed = new List<IDeviceIdentification>();
    }

    public class ParameterTemplate
    {
        public long Id;
        public string Name;
        public string Type;
        public string Default;
        public ChannelType Channel;
        public AccessRight OnlineAccess;
        public AccessRight OfflineAccess;
    }

    public class DeviceDescription : IDeviceDescription
    {
        public DeviceDescription()
        {
            Connectors = new List<ConnectorTemplate>();
            Info = new DeviceInfo();
        }

        public IDeviceIdentification DeviceIdentification { get; set; }
        public DeviceInfo Info { get; set; }
        IDeviceInfo IDeviceDescription.DeviceInfo { get { return Info; } }
        public bool AllowTopLevel { get { return !Connectors.Any(c => c.Role == ConnectorRole.ConnectorToDevice); } }
        public bool HideInCatalogue { get; set; }
        public List<ConnectorTemplate> Connectors { get; private set; }
        /// <summary>Target settings by path; null for a device that isn't programmable.</summary>
        public Dictionary<string, string> TargetSettings { get; set; }

        /// <summary>Reads a description (XML); its local files are looked for in the folder.</summary>
        public static DeviceDescription Read(Stream xml, string folder)
        {
            XElement root = XDocument.Load(xml).Root;
            XElement device = Child(root, "Device");
            DeviceDescription d = new DeviceDescription();
            XElement ident = Child(device, "DeviceIdentification");
            d.DeviceIdentification = new DeviceIdentification(int.Parse(Text(ident, "Type"), CultureInfo.InvariantCulture), Text(ident, "Id"), Text(ident, "Version"));
            d.HideInCatalogue = (string)device.Attribute("hideInCatalogue") == "true";
            Dictionary<string, string> strings = Children(root, "Strings").SelectMany(s => Children(s, "Language").Take(1))
                .SelectMany(l => Children(l, "String")).GroupBy(s => (string)s.Attribute("identifier")).ToDictionary(g => g.Key, g => g.First().Value);
            Dictionary<string, string> files = Children(root, "Files").SelectMany(f => Children(f, "Language").Take(1))
                .SelectMany(l => Children(l, "File")).GroupBy(f => (string)f.Attribute("identifier")).ToDictionary(g => g.Key, g => Text(g.First(), "LocalFile"));
            XElement info = Child(device, "DeviceInfo");
            if (info != null)
            {
                d.Info.Name = Localized(Child(info, "Name"), strings);
                d.Info.Vendor = Localized(Child(info, "Vendor"), strings);
                d.Info.Description = Localized(Child(info, "Description"), strings);
                d.Info.OrderNumber = Text(info, "OrderNumber");
                d.Info.DefaultInstanceName = Text(info, "DefaultInstanceName");
                foreach (XElement file in Children(Child(info, "AdditionalFiles"), "File"))
                {
                    string identifier = (string)file.Attribute("fileref");
                    string path;
                    if (!files.TryGetValue(identifier, out path) || path == null)
                        path = file.Value;
                    path = Path.Combine(folder ?? "", path.Trim());
                    ((RepositoryFiles)d.Info.AdditionalFiles).Files[identifier] = new RepositoryFile(identifier, path);
                }
            }
            foreach (XElement c in Children(device, "Connector"))
            {
                ConnectorTemplate connector = new ConnectorTemplate
                {
                    ConnectorId = (int?)c.Attribute("connectorId") ?? 0,
                    Role = (string)c.Attribute("role") == "child" ? ConnectorRole.ConnectorToDevice : ConnectorRole.ConnectorToParent,
                    Interface = (string)c.Attribute("interface"),
                    ModuleType = (int?)c.Attribute("moduleType") ?? 0
                };
                foreach (XElement p in Children(Child(c, "HostParameterSet"), "Parameter"))
                {
                    XElement attributes = Child(p, "Attributes");
                    connector.Parameters.Add(new ParameterTemplate
                    {
                        Id = (long)p.Attribute("ParameterId"),
                        Type = (string)p.Attribute("type"),
                        Name = Localized(Child(p, "Name"), strings),
                        Default = Text(p, "Default"),
                        Channel = Access<ChannelType>(attributes, "channel"),
                        OnlineAccess = Access<AccessRight>(attributes, "onlineaccess"),
                        OfflineAccess = Access<AccessRight>(attributes, "offlineaccess")
                    });
                }
                foreach (XElement allowed in Children(Child(c, "AllowOnly"), "Device").Select(a => Child(a, "DeviceIdentification")).Where(a => a != null))
                    connector.AllowOnly.Add(new DeviceIdentification((int)allowed.Attribute("deviceType"), (string)allowed.Attribute("deviceId"), (string)allowed.Attribute("version")));
                foreach (XElement module in Children(Child(c, "Fixed"), "Module").Select(a => Child(a, "DeviceIdentification")).Where(a => a != null))
                    connector.Fixed.Add(new DeviceIdentification((int)module.Attribute("deviceType"), (string)module.Attribute("deviceId"), (string)module.Attribute("version")));
                d.Connectors.Add(connector);
            }
            XElement settings = Child(device, "TargetSettings");
            if (settings != null)
                d.TargetSettings = Children(settings, "Setting").ToDictionary(s => (string)s.Attribute("path"), s => s.Value);
            return d;
        }

        private static T Access<T>(XElement attributes, string name) where T : struct
        {
            string value = attributes == null ? null : (string)attributes.Attribute(name);
            T result;
            return value != null && Enum.TryParse(value, true, out result) ? result : default(T);
        }

        private static string Localized(XElement element, Dictionary<string, string> strings)
        {
            if (element == null)
                return null;
            string name = (string)element.Attribute("name");
            string text;
            if (element.Value.Trim().Length == 0 && name != null && strings.TryGetValue(name.Substring(name.IndexOf(':') + 1), out text))
                return text;
            return element.Value.Trim();
        }

        private static XElement Child(XElement parent, string name)
        {
            return parent == null ? null : parent.Elements().FirstOrDefault(e => e.Name.LocalName == name);
        }

        private static IEnumerable<XElement> Children(XElement parent, string name)
        {
            return parent == null ? Enumerable.Empty<XElement>() : parent.Elements().Where(e => e.Name.LocalName == name);
        }

        private static string Text(XElement parent, string name)
        {
            XElement child = Child(parent, name);
            return child == null ? null : child.Value.Trim();
        }
    }

    /// <summary>The installed device descriptions; also the target settings of the programmable ones.</summary>
    public class DeviceRepository : IDeviceRepository, IDeviceManager, ITargetSettingsManager, ITargetSettingsCollection
    {
        private readonly List<DeviceDescription> devices = new List<DeviceDescription>();

        public event DeviceEventHandler DeviceUpdated;

        /// <summary>Installs a description file (its local files beside it).</summary>
        public DeviceDescription Install(string path)
        {
            using (Stream stream = File.OpenRead(path))
                return Install(stream, Path.GetDirectoryName(path));
        }

        /// <summary>Installs a description; one of the same type, id and version is replaced.</summary>
        public DeviceDescription Install(Stream xml, string folder)
        {
            DeviceDescription d = DeviceDescription.Read(xml, folder);
            devices.RemoveAll(x => Same(x.DeviceIdentification, d.DeviceIdentification) && x.DeviceIdentification.Version == d.DeviceIdentification.Version);
            devices.Add(d);
            return d;
        }

        /// <summary>
        /// Installs the descriptions a converter makes of a file (as the device repository's Install does with the
        /// add-ins' converters); each one goes to the folder, where its local files are looked for.
        /// </summary>
        public IList<DeviceDescription> Install(IDeviceDescriptionConverter converter, string file, string folder)
        {
            List<DeviceDescription> installed = new List<DeviceDescription>();
            using (Stream stream = File.OpenRead(file))
            {
                if (!converter.Import(stream, file))
                    return installed;
            }
            Directory.CreateDirectory(folder);
            for (int i = 0; ; i++)
            {
                string path = Path.Combine(folder, "device" + i + ".devdesc.xml");
                string name;
                using (Stream output = File.Create(path))
                {
                    try
                    {
                        name = converter.GetDeviceDescription(i, output);
                    }
                    catch (ArgumentOutOfRangeException)
                    {
                        name = null;
                    }
                }
                if (name == null)
                {
                    File.Delete(path);
                    return installed;
                }
                installed.Add(Install(path));
            }
        }

        public IDeviceDescription[] GetAllDevices()
        {
            return devices.ToArray();
        }

        /// <summary>The description of the identification (the newest version when the version is null or not installed).</summary>
        public DeviceDescription Find(int type, string id, string version)
        {
            List<DeviceDescription> matches = devices.Where(d => d.DeviceIdentification.Type == type && d.DeviceIdentification.Id == id).ToList();
            return matches.FirstOrDefault(d => d.DeviceIdentification.Version == version)
                ?? matches.OrderBy(d => ParseVersion(d.DeviceIdentification.Version)).LastOrDefault();
        }

        /// <summary>Tells the add-ins that a device in a project changed its description.</summary>
        public void RaiseDeviceUpdated(int projectHandle, Guid objectGuid, IDeviceIdentification identification)
        {
            DeviceEventHandler handler = DeviceUpdated;
            if (handler != null)
                handler(this, new DeviceEventArgs(projectHandle, objectGuid, identification));
        }

        public ITargetSettingsCollection Settings { get { return this; } }

        public ITargetSettings GetTargetSettingsById(IDeviceIdentification deviceIdentification)
        {
            DeviceDescription d = deviceIdentification == null ? null : Find(deviceIdentification.Type, deviceIdentification.Id, deviceIdentification.Version);
            return d == null || d.TargetSettings == null ? null : new TargetSettingValues(d.TargetSettings);
        }

        private static bool Same(IDeviceIdentification a, IDeviceIdentification b)
        {
            return a.Type == b.Type && a.Id == b.Id;
        }

        private static Version ParseVersion(string version)
        {
            Version v;
            return Version.TryParse(version, out v) ? v : new Version(0, 0);
        }

        private class TargetSettingValues : ITargetSettings
        {
            private readonly Dictionary<string, string> values;

            internal TargetSettingValues(Dictionary<string, string> values)
            {
                this.values = values;
            }

            public string GetStringValue(string stPath, string stDefault)
            {
                string value;
                return values.TryGetValue(stPath, out value) ? value : stDefault;
            }

            public int GetIntValue(string stPath, int nDefault)
            {
                string value;
                int result;
                return values.TryGetValue(stPath, out value) && int.TryParse(value, out result) ? result : nDefault;
            }
        }
    }

    public class Parameter : IParameter
    {
        public long Id { get; internal set; }
        public string Name { get; internal set; }
        public string Type { get; internal set; }
        public string Value { get; set; }
        public ChannelType ChannelType { get; internal set; }
        public AccessRight OnlineAccess { get; internal set; }
        public AccessRight OfflineAccess { get; internal set; }
    }

    public class ParameterSet : IParameterSet2
    {
        private readonly List<Parameter> parameters = new List<Parameter>();
        private readonly StringTable stringTable = new StringTable();

        public StringTable StringTable { get { return stringTable; } }

        public IParameter GetParameter(long lParameterId)
        {
            return parameters.FirstOrDefault(p => p.Id == lParameterId);
        }

        public void RemoveParameter(long lParameterId)
        {
            parameters.RemoveAll(p => p.Id == lParameterId);
        }

        public IParameter AddParameter(long lParameterId, string stName, AccessRight onlineAccess, AccessRight offlineAccess, ChannelType channelType, string stType)
        {
            if (GetParameter(lParameterId) != null)
                throw new ArgumentException("The parameter " + lParameterId + " exists already.");
            Parameter p = new Parameter { Id = lParameterId, Name = stName, OnlineAccess = onlineAccess, OfflineAccess = offlineAccess, ChannelType = channelType, Type = stType };
            parameters.Add(p);
            return p;
        }

        public IEnumerator GetEnumerator()
        {
            return parameters.ToList().GetEnumerator();
        }
    }

    public class Connector : IConnector8
    {
        private readonly DeviceObject host;

        internal Connector(DeviceObject host, ConnectorTemplate template)
        {
            this.host = host;
            ConnectorId = template.ConnectorId;
            ConnectorRole = template.Role;
            Interface = template.Interface;
            ModuleType = template.ModuleType;
            ParameterSet set = new ParameterSet();
            foreach (ParameterTemplate p in template.Parameters)
                set.AddParameter(p.Id, p.Name, p.OnlineAccess, p.OfflineAccess, p.Channel, p.Type).Value = p.Default;
            HostParameterSet = set;
            AllowOnlyDevices = template.AllowOnly.ToArray();
        }

        public int ConnectorId { get; private set; }
        public ConnectorRole ConnectorRole { get; private set; }
        public string Interface { get; private set; }
        public int ModuleType { get; private set; }
        public IParameterSet HostParameterSet { get; private set; }
        public IDeviceIdentification[] AllowOnlyDevices { get; set; }

        public IDeviceObject GetHost()
        {
            return host;
        }

        public IDeviceObject GetDeviceObject()
        {
            return host;
        }
    }

    public class ConnectorCollection : IConnectorCollection
    {
        private readonly List<Connector> connectors;

        internal ConnectorCollection(List<Connector> connectors)
        {
            this.connectors = connectors;
        }

        public int Count { get { return connectors.Count; } }
        public IConnector this[int nIndex] { get { return connectors[nIndex]; } }

        public IEnumerator GetEnumerator()
        {
            return connectors.GetEnumerator();
        }
    }

    /// <summary>A device in a project, made from its description.</summary>
    public class DeviceObject : ObjectBase, IDeviceObject16, IOrderedSubObjects
    {
        public DeviceObject(DeviceDescription description, IDeviceIdentification identification)
        {
            Description = description;
            DeviceIdentification = identification;
            List<Connector> connectors = new List<Connector>();
            foreach (ConnectorTemplate template in description.Connectors)
                connectors.Add(new Connector(this, template));
            Connectors = new ConnectorCollection(connectors);
        }

        public DeviceDescription Description { get; private set; }
        public IDeviceIdentification DeviceIdentification { get; private set; }
        public IDeviceIdentification DeviceIdentificationNoSimulation { get { return DeviceIdentification; } }
        public IDeviceInfo DeviceInfo { get { return Description.Info; } }
        public IConnectorCollection Connectors { get; private set; }
        /// <summary>Whether the device is simulated (no online connection).</summary>
        public bool SimulationMode { get; set; }
        /// <summary>The task that drives the device's bus and its task container (set by the host or an add-in).</summary>
        public Guid BusTask { get; set; }

        public Guid GetBusTask(out long lBusTaskContainer)
        {
            lBusTaskContainer = 0;
            return BusTask;
        }

        public int GetChildIndex(Guid childGuid)
        {
            return MetaObject == null ? -1 : Array.IndexOf(MetaObject.SubObjectGuids, childGuid);
        }
    }

    /// <summary>Creates devices from the repository's descriptions; a programmable one gets its PLC logic object.</summary>
    [TypeGuid("{84d12aa5-3225-473b-9df6-18af40889bdf}")]
    public class DeviceObjectFactory : IObjectFactory3
    {
        public Type ObjectType { get { return typeof(DeviceObject); } }
        public string Name { get { return "Device"; } }
        public string Description { get { return "Creates a device from its description."; } }

        public bool AcceptsParentObject(IObject parentObject)
        {
            return parentObject == null || parentObject is IDeviceObject;
        }

        public IObject Create()
        {
            throw new InvalidOperationException("A device is created from its type, id and version.");
        }

        /// <summary>Arguments: type, id, version [, module id].</summary>
        public IObject Create(params string[] stBatchArguments)
        {
            int type = int.Parse(stBatchArguments[0], CultureInfo.InvariantCulture);
            DeviceDescription description = Host.DeviceRepository.Find(type, stBatchArguments[1], stBatchArguments[2]);
            if (description == null)
                throw new ArgumentException("No device description is installed for " + string.Join(" ", stBatchArguments) + ".");
            return new DeviceObject(description, new DeviceIdentification(type, stBatchArguments[1], description.DeviceIdentification.Version,
                stBatchArguments.Length > 3 ? stBatchArguments[3] : null));
        }

        /// <summary>A programmable device gets its PLC logic object, a device with built-in modules those modules.</summary>
        public void ObjectCreated(int nProjectHandle, Guid guidObject)
        {
            DeviceObject device = (DeviceObject)Host.ObjectManager.GetObjectToRead(nProjectHandle, guidObject).Object;
            if (device.Description.TargetSettings != null && !device.MetaObject.SubObjectGuids.Any(g => Host.ObjectManager.GetObjectToRead(nProjectHandle, g).Object is PlcLogicObject.IPlcLogicObject))
                Host.ObjectManager.AddObject(nProjectHandle, guidObject, Guid.NewGuid(), new PlcLogic(), "Plc Logic", 0);
            int number = 0;
            foreach (IDeviceIdentification module in device.Description.Connectors.SelectMany(c => c.Fixed))
            {
                DeviceObject child = (DeviceObject)Create(module.Type.ToString(CultureInfo.InvariantCulture), module.Id, module.Version);
                Guid childGuid = Host.ObjectManager.AddObject(nProjectHandle, guidObject, Guid.NewGuid(), child, child.DeviceInfo.Name.Replace(' ', '_') + "_" + ++number, -1);
                ObjectCreated(nProjectHandle, childGuid);
            }
        }
    }

    /// <summary>The devices the project wizards offer when they name no filter of their own: programmable top-level ones.</summary>
    [TypeGuid("{03C2B5AE-3177-4457-8F3F-24B86BB94F8B}")]
    public class PlcFilter : IDeviceCatalogueFilter
    {
        public bool Match(IDeviceDescription description)
        {
            DeviceDescription d = description as DeviceDescription;
            return d != null && d.TargetSettings != null && d.AllowTopLevel && !d.HideInCatalogue;
        }
    }
}
