using System;
using System.Collections.Generic;

namespace Zallevia.DeviceEditorHMI.DeviceEditor.Settings
{
    /// <summary>
    /// The HMI device editor's configuration, kept as Configuration.xml in the project's _VISU
    /// folder: the HMI's address and name, whether the files follow the project automatically,
    /// and the PLCs of the project with the aliases the HMI reaches them under.
    /// </summary>
    public class Configuration
    {
        public Configuration()
        {
            CodesysPLCs = new List<PLCEntry>();
        }

        public List<PLCEntry> CodesysPLCs { get; set; }

        public string HmiAddress { get; set; }

        public string HmiName { get; set; }

        public bool AutoUpdate { get; set; }
    }

    /// <summary>
    /// A PLC of the project (its device object) and its aliases.
    /// </summary>
    public class PLCEntry
    {
        public PLCEntry()
        {
            AliasList = new List<AliasEntry>();
        }

        public PLCEntry(string deviceName, Guid deviceGuid)
            : this()
        {
            DeviceName = deviceName;
            DeviceGuid = deviceGuid;
        }

        public string DeviceName { get; set; }

        public Guid DeviceGuid { get; set; }

        public List<AliasEntry> AliasList { get; set; }
    }

    /// <summary>
    /// One name and IP address under which the HMI reaches a PLC.
    /// </summary>
    public class AliasEntry
    {
        public AliasEntry()
        {
        }

        public AliasEntry(string name, string ipAddress)
        {
            Name = name;
            IpAddress = ipAddress;
        }

        public string Name { get; set; }

        public string IpAddress { get; set; }
    }
}
