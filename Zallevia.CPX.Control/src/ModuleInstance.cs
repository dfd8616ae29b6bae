using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Zallevia.CPX.CI;
using Zallevia.CPX.Control.Model;
using Zallevia.CPX.IniParser;

namespace Zallevia.CPX.Control
{
    /// <summary>
    /// A module of a CPX system: the catalog module it is, the selected channel layout, its parameters,
    /// its force/fail-safe/idle channel settings, diagnosis and condition counters.
    /// </summary>
    public class ModuleInstance
    {
        private int channelIndex = int.MinValue;
        private ModuleDiagnosis diagnosis = new ModuleDiagnosis(0xC0, 0);

        public ModuleInstance(CPXIniParser iniParser, CPXIniModule iniModule)
        {
            IniParser = iniParser;
            CPXIniModule = iniModule;
            Parameters = new ParameterList((iniModule.ParamAddresses ?? new List<CPXIniParamAddress>())
                .Select(a => new ParameterInstance(iniParser.Parameters, a, iniModule.ParamDefaults)));
            ReadOnlyParameters = new ParameterList((iniModule.ReadOnlyParamAddresses ?? new List<CPXIniParamAddress>())
                .Select(a => new ParameterInstance(iniParser.Parameters, a, null)));
            ConditionCounters = new SelectableList<ulong>();
            Serial = "";
            Revision = "";
            ChannelIndex = iniModule.Channels != null && iniModule.Channels.Count > 0 ? 0 : -1;
        }

        public CPXIniParser IniParser { get; private set; }
        public CPXIniModule CPXIniModule { get; private set; }

        public string Type { get { return CPXIniModule.Type != null && CPXIniModule.Type.Count > 0 ? CPXIniModule.Type.ToString() : ""; } }
        public string Text { get { return CPXIniModule.Text != null && CPXIniModule.Text.Count > 0 ? CPXIniModule.Text.ToString() : ""; } }

        public event EventHandler ChannelChanged;
        public event EventHandler ParameterListChanged;
        public event EventHandler DiagnosisChanged;

        /// <summary>Index into CPXIniModule.Channels; -1 for a module without channel layout. Setting it rebuilds the channel settings.</summary>
        public int ChannelIndex
        {
            get { return channelIndex; }
            set
            {
                if (channelIndex == value) return;
                if (value < -1 || value >= (CPXIniModule.Channels == null ? 0 : CPXIniModule.Channels.Count))
                    throw new ArgumentOutOfRangeException("value");
                channelIndex = value;
                ChannelSettings = new ChannelSettings(Channel, GetChannelFormat);
                if (ChannelChanged != null) ChannelChanged(this, EventArgs.Empty);
            }
        }

        public CPXIniModuleChannel Channel
        {
            get { return channelIndex >= 0 ? CPXIniModule.Channels[channelIndex] : new CPXIniModuleChannel(new CPXIniText(), 0, 0, 0, 0); }
        }

        public ChannelSettings ChannelSettings { get; private set; }
        public ParameterList Parameters { get; private set; }
        public ParameterList ReadOnlyParameters { get; private set; }
        public string Serial { get; set; }
        public string Revision { get; set; }
        public Stream ImageStream { get; set; }
        public SelectableList<ulong> ConditionCounters { get; private set; }
        public bool HasConditionCounters { get { return ConditionCounters.Count > 0; } }

        public ModuleDiagnosis Diagnosis
        {
            get { return diagnosis; }
            set
            {
                diagnosis = value;
                if (DiagnosisChanged != null) DiagnosisChanged(this, EventArgs.Empty);
            }
        }

        /// <summary>Sets the parameters back to the catalog's defaults.</summary>
        public void ResetParameters()
        {
            foreach (ParameterInstance p in Parameters)
                p.Reset();
        }

        protected void OnParameterListChanged()
        {
            if (ParameterListChanged != null) ParameterListChanged(this, EventArgs.Empty);
        }

        /// <summary>The format of the ini channel section that the module's Channel(n) entry names, else plain decimal.</summary>
        private IOChannelFormat GetChannelFormat(CPXIniModuleChannelType type, int number)
        {
            CPXIniModuleChannelAddress info = CPXIniModule.AdditionalChannelInfo == null ? null
                : CPXIniModule.AdditionalChannelInfo.FirstOrDefault(a => a.Type == type && a.Number == number);
            CPXIniChannel section = info == null ? null : IniParser.Channels.FirstOrDefault(c => c.Id == info.ChannelSection && c.HasFormat);
            return new IOChannelFormat(section != null ? section.Format : CPXIniParamFormat.CPX_FORMAT_DEFAULT);
        }

        public override string ToString()
        {
            return Type;
        }
    }

    /// <summary>A CP interface module: four lines with up to four CP modules each.</summary>
    public class ModuleInstanceCPI : ModuleInstance
    {
        public const int Lines = 4;
        public const int ModulesPerLine = 4;
        private readonly CPXIniCPModule[] cpModules = new CPXIniCPModule[Lines * ModulesPerLine];

        public ModuleInstanceCPI(CPXIniParser iniParser, CPXIniModule iniModule) : base(iniParser, iniModule)
        {
        }

        /// <summary>The CP module at a line and position; the catalog's entry 0 ("no module") when none is set.</summary>
        public CPXIniCPModule GetCPModule(int line, int position)
        {
            return cpModules[line * ModulesPerLine + position] ?? IniParser.CPIModules.FirstOrDefault(m => m.Id == 0);
        }

        public void SetCPModule(CPXIniCPModule module, int line, int position)
        {
            cpModules[line * ModulesPerLine + position] = module;
            OnParameterListChanged();
        }

        /// <summary>Catalog ids of all 16 places, 0 for an empty place.</summary>
        public List<int> CPModuleIds
        {
            get { return cpModules.Select(m => m == null ? 0 : m.Id).ToList(); }
        }
    }

    public enum CustomParameter2CI2DODataType
    {
        Integer,
        Float
    }

    public delegate void CustomParameter2CI2DOEventHandler(CustomParameter2CI2DO parameter);

    /// <summary>An object of a 2CI2DO counter channel, 4 bytes, read and written with BT2=..,GO/SO.</summary>
    public class CustomParameter2CI2DO
    {
        private byte[] data = new byte[4];

        public CustomParameter2CI2DO(string name, int channel, int address, CustomParameter2CI2DODataType type)
        {
            Name = name;
            Channel = channel;
            Address = address;
            Type = type;
        }

        public string Name { get; private set; }
        public int Channel { get; private set; }
        public int Address { get; private set; }
        public CustomParameter2CI2DODataType Type { get; private set; }
        public event EventHandler DataChanged;

        public byte[] Data
        {
            get { return data; }
            set
            {
                if (value == null || value.Length != 4) throw new ArgumentException("4 bytes expected");
                if (data.SequenceEqual(value)) return;
                data = value;
                if (DataChanged != null) DataChanged(this, EventArgs.Empty);
            }
        }
    }

    /// <summary>A counter module with two counter inputs and two outputs, configured through objects per counter.</summary>
    public class ModuleInstance2CI2DO : ModuleInstance
    {
        /// <summary>Objects of each counter channel: address and name.</summary>
        public static readonly KeyValuePair<int, string>[] ObjectAddresses =
        {
            new KeyValuePair<int, string>(0x10, "Upper count limit"),
            new KeyValuePair<int, string>(0x11, "Lower count limit"),
            new KeyValuePair<int, string>(0x12, "Load value"),
        };

        public ModuleInstance2CI2DO(CPXIniParser iniParser, CPXIniModule iniModule) : base(iniParser, iniModule)
        {
            ObjectsAll = new List<CustomParameter2CI2DO>();
            for (int channel = 0; channel < Channel.InputCount; channel++)
                foreach (KeyValuePair<int, string> o in ObjectAddresses)
                {
                    var p = new CustomParameter2CI2DO(string.Format("CI{0} {1}", channel, o.Value), channel, o.Key, CustomParameter2CI2DODataType.Integer);
                    p.DataChanged += (s, e) => { if (CustomParameterChanged != null) CustomParameterChanged((CustomParameter2CI2DO)s); };
                    ObjectsAll.Add(p);
                }
        }

        public List<CustomParameter2CI2DO> ObjectsAll { get; private set; }
        public event CustomParameter2CI2DOEventHandler CustomParameterChanged;

        // the counter inputs and digital outputs as the views show them
        public List<IOChannel> MappedForceIChannels { get { return ChannelSettings.ForceIChannels; } }
        public List<IOChannel> MappedForceOChannels { get { return ChannelSettings.ForceOChannels; } }
        public List<IOChannel> MappedIdleOChannels { get { return ChannelSettings.IdleOChannels; } }
        public List<IOChannel> MappedFailSafeOChannels { get { return ChannelSettings.FailSafeOChannels; } }
    }

    /// <summary>Creates the right ModuleInstance kind for a catalog module.</summary>
    public class ModuleInstanceFactory
    {
        private readonly CPXSystem system;

        public ModuleInstanceFactory(CPXSystem system)
        {
            this.system = system;
        }

        public static bool Is2CI2DO(CPXIniModule module)
        {
            return module.Type != null && module.Type.Values.Any(t => t.Contains("2CI2DO"));
        }

        public ModuleInstance CreateInstance(CPXIniModule module)
        {
            if (module.IsCPIModule) return new ModuleInstanceCPI(system.IniParser, module);
            if (Is2CI2DO(module)) return new ModuleInstance2CI2DO(system.IniParser, module);
            return new ModuleInstance(system.IniParser, module);
        }

        /// <summary>The catalog module with this code and subcode, or null.</summary>
        public CPXIniModule Find(int code, int subcode)
        {
            return system.IniParser.Modules.FirstOrDefault(m => m.Code == code && m.Subcode == subcode);
        }
    }
}
