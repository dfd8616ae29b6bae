using System;
using System.Collections.Generic;
using System.Linq;
using Zallevia.CPX.Control.Model;
using Zallevia.CPX.IniParser;

namespace Zallevia.CPX.Control.Serialization
{
    public class ParameterState
    {
        public ulong Value { get; set; }
    }

    public class ChannelState
    {
        public bool IsActive { get; set; }
        public ulong Value { get; set; }
    }

    /// <summary>Everything of a module instance that is stored: identity, channel layout, values.</summary>
    public class ModuleState
    {
        public ModuleState()
        {
            Parameters = new List<ParameterState>();
            ReadOnlyParameters = new List<ParameterState>();
            CPModules = new List<int>();
            ForceIChannels = new List<ChannelState>();
            ForceOChannels = new List<ChannelState>();
            IdleOChannels = new List<ChannelState>();
            FailSafeOChannels = new List<ChannelState>();
            Objects2CI2DO = new List<byte[]>();
        }

        public int Code { get; set; }
        public int Subcode { get; set; }
        /// <summary>The channel layout index (ModuleInstance.ChannelIndex).</summary>
        public int Channel { get; set; }
        public string Serial { get; set; }
        public string Revision { get; set; }
        public List<ParameterState> Parameters { get; private set; }
        public List<ParameterState> ReadOnlyParameters { get; private set; }
        public List<int> CPModules { get; private set; }
        public List<ChannelState> ForceIChannels { get; private set; }
        public List<ChannelState> ForceOChannels { get; private set; }
        public List<ChannelState> IdleOChannels { get; private set; }
        public List<ChannelState> FailSafeOChannels { get; private set; }
        public List<byte[]> Objects2CI2DO { get; private set; }
    }

    /// <summary>The stored system settings: bus master identity, trace and system parameter values.</summary>
    public class SystemSettingState
    {
        public SystemSettingState(int code, int subcode)
        {
            Code = code;
            Subcode = subcode;
            TraceParameters = new List<ParameterState>();
            SystemParameters = new List<ParameterState>();
        }

        public int Code { get; private set; }
        public int Subcode { get; private set; }
        public List<ParameterState> TraceParameters { get; private set; }
        public List<ParameterState> SystemParameters { get; private set; }
    }

    /// <summary>Takes the state out of model objects.</summary>
    public static class Saver
    {
        public static ModuleState Save(ModuleInstance module)
        {
            var state = new ModuleState
            {
                Code = module.CPXIniModule.Code,
                Subcode = module.CPXIniModule.Subcode,
                Channel = module.ChannelIndex,
                Serial = module.Serial,
                Revision = module.Revision,
            };
            state.Parameters.AddRange(module.Parameters.Select(Save));
            state.ReadOnlyParameters.AddRange(module.ReadOnlyParameters.Select(Save));
            state.ForceIChannels.AddRange(module.ChannelSettings.ForceIChannels.Select(Save));
            state.ForceOChannels.AddRange(module.ChannelSettings.ForceOChannels.Select(Save));
            state.IdleOChannels.AddRange(module.ChannelSettings.IdleOChannels.Select(Save));
            state.FailSafeOChannels.AddRange(module.ChannelSettings.FailSafeOChannels.Select(Save));
            if (module is ModuleInstanceCPI) state.CPModules.AddRange(((ModuleInstanceCPI)module).CPModuleIds);
            if (module is ModuleInstance2CI2DO) state.Objects2CI2DO.AddRange(((ModuleInstance2CI2DO)module).ObjectsAll.Select(o => (byte[])o.Data.Clone()));
            return state;
        }

        public static SystemSettingState Save(SystemSettings settings)
        {
            var state = new SystemSettingState(settings.CBusMaster == null ? 0 : settings.CBusMaster.Code, settings.CBusMaster == null ? 0 : settings.CBusMaster.Subcode);
            state.TraceParameters.AddRange(settings.TraceParameters.Select(Save));
            state.SystemParameters.AddRange(settings.SystemParameters.Select(Save));
            return state;
        }

        static ParameterState Save(ParameterInstance p)
        {
            return new ParameterState { Value = (ulong)p.Value };
        }

        static ChannelState Save(IOChannel c)
        {
            return new ChannelState { IsActive = c.IsActive, Value = c.Value };
        }
    }

    /// <summary>Builds model objects of a system's catalog back from stored state.</summary>
    public class Loader
    {
        private readonly CPXSystem system;

        public Loader(CPXSystem system)
        {
            this.system = system;
        }

        CPXIniModule Find(int code, int subcode)
        {
            CPXIniModule m = new ModuleInstanceFactory(system).Find(code, subcode);
            if (m == null) throw new ArgumentException(string.Format("No catalog module with code {0} and subcode {1}.", code, subcode));
            return m;
        }

        /// <summary>Values are taken by position; stored entries beyond the module's own lists are ignored.</summary>
        public ModuleInstance Load(ModuleState state)
        {
            ModuleInstance module = new ModuleInstanceFactory(system).CreateInstance(Find(state.Code, state.Subcode));
            module.ChannelIndex = state.Channel;
            module.Serial = state.Serial ?? "";
            module.Revision = state.Revision ?? "";
            Load(module.Parameters, state.Parameters);
            Load(module.ReadOnlyParameters, state.ReadOnlyParameters);
            Load(module.ChannelSettings.ForceIChannels, state.ForceIChannels);
            Load(module.ChannelSettings.ForceOChannels, state.ForceOChannels);
            Load(module.ChannelSettings.IdleOChannels, state.IdleOChannels);
            Load(module.ChannelSettings.FailSafeOChannels, state.FailSafeOChannels);
            ModuleInstanceCPI cpi = module as ModuleInstanceCPI;
            if (cpi != null)
                for (int i = 0; i < state.CPModules.Count && i < ModuleInstanceCPI.Lines * ModuleInstanceCPI.ModulesPerLine; i++)
                    cpi.SetCPModule(system.IniParser.CPIModules.FirstOrDefault(m => m.Id == state.CPModules[i]), i / ModuleInstanceCPI.ModulesPerLine, i % ModuleInstanceCPI.ModulesPerLine);
            ModuleInstance2CI2DO counter = module as ModuleInstance2CI2DO;
            if (counter != null)
                for (int i = 0; i < state.Objects2CI2DO.Count && i < counter.ObjectsAll.Count; i++)
                    counter.ObjectsAll[i].Data = state.Objects2CI2DO[i];
            return module;
        }

        public SystemSettings Load(SystemSettingState state)
        {
            var settings = new SystemSettings(system.IniParser, Find(state.Code, state.Subcode));
            Load(settings.TraceParameters, state.TraceParameters);
            Load(settings.SystemParameters, state.SystemParameters);
            return settings;
        }

        static void Load(List<ParameterInstance> parameters, List<ParameterState> states)
        {
            for (int i = 0; i < parameters.Count && i < states.Count; i++) parameters[i].Value = (long)states[i].Value;
        }

        static void Load(List<IOChannel> channels, List<ChannelState> states)
        {
            for (int i = 0; i < channels.Count && i < states.Count; i++)
            {
                channels[i].Value = states[i].Value;
                channels[i].IsActive = states[i].IsActive;
            }
        }
    }
}
