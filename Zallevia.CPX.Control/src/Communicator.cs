// It joins the CPX model to the CI commands of Zallevia.CPX.CI.
using System;
using System.Collections.Generic;
using System.Linq;
using Zallevia.CPX.CI;
using Zallevia.CPX.Control.Model;
using Zallevia.CPX.Control.Resources;
using Zallevia.CPX.IniParser;

namespace Zallevia.CPX.Control
{
    public delegate void ErrorMessageEventHandler(string message);

    /// <summary>Reads and writes a CPX system (modules, parameters, channel settings, diagnosis, trace) over a CI connection.</summary>
    public class Communicator
    {
        public Communicator(CPXIniParser iniParser, ICIConnection connection)
        {
            IniParser = iniParser;
            Connection = connection;
        }

        public CPXIniParser IniParser { get; private set; }
        public ICIConnection Connection { get; private set; }
        public event ErrorMessageEventHandler ErrorMessageEvent;

        private bool Fail(string message)
        {
            if (ErrorMessageEvent != null) ErrorMessageEvent(message);
            return false;
        }

        private bool Check(bool ok, int module, string what)
        {
            return ok || Fail(string.Format(CpxStrings._CommunicationError, module, what));
        }

        #region system

        public bool ScanCPXSystem(CPXSystem system)
        {
            return ScanCPXSystem(system, false);
        }

        /// <summary>
        /// Replaces the system's modules by the modules the terminal reports (in their order), with the channel
        /// layout the terminal uses; readDetails also reads serial, revision and parameters.
        /// </summary>
        public bool ScanCPXSystem(CPXSystem system, bool readDetails)
        {
            List<CIModuleInfo> infos;
            if (!Connection.GetModuleInfos(0, out infos)) return Fail(string.Format(CpxStrings._CommunicationError, "-", "DM"));
            var factory = new ModuleInstanceFactory(system);
            var modules = new List<ModuleInstance>();
            foreach (CIModuleInfo info in infos)
            {
                CPXIniModule iniModule = factory.Find(info.Code, info.Subcode);
                if (iniModule == null) return Fail(string.Format(CpxStrings._UnknownModule, info.Position, info.Code, info.Subcode));
                ModuleInstance module = factory.CreateInstance(iniModule);
                SelectChannel(info.Position, module);
                if (readDetails && !(ReadModuleIdentity(info.Position, module) && ReadModuleParameters(info.Position, module))) return false;
                modules.Add(module);
            }
            system.Modules.Clear();
            modules.ForEach(system.Modules.Add);
            CPXIniModule master = modules.Select(m => m.CPXIniModule).FirstOrDefault(m => m.SysParamAddresses != null && m.SysParamAddresses.Count > 0);
            if (system.SystemSettings == null) system.SystemSettings = new SystemSettings(system.IniParser, master);
            else system.SystemSettings.CBusMaster = master;
            return true;
        }

        /// <summary>Picks the catalog channel layout that matches the terminal's input/output count and width.</summary>
        private void SelectChannel(int index, ModuleInstance module)
        {
            CIChannel input, output;
            if (module.CPXIniModule.Channels == null || module.CPXIniModule.Channels.Count < 2) return;
            if (!Connection.GetModuleInputInfo(index, out input) || !Connection.GetModuleOutputInfo(index, out output)) return;
            int found = module.CPXIniModule.Channels.FindIndex(c => c.InputCount == input.Count && c.InputWidth == input.Width
                && c.OutputCount == output.Count && c.OutputWidth == output.Width);
            if (found >= 0) module.ChannelIndex = found;
        }

        public bool ReadModuleIdentity(int index, ModuleInstance module)
        {
            byte[] serial;
            int revision;
            if (!Check(Connection.GetModuleSerial(index, out serial), index, "DO")) return false;
            if (!Check(Connection.GetModuleRevision(index, out revision), index, "DO")) return false;
            module.Serial = string.Join("", serial.Select(b => b.ToString("X2")));
            module.Revision = revision.ToString();
            return true;
        }

        /// <summary>True when the terminal has a module of the same code and subcode at this position.</summary>
        public bool CheckModuleIdentical(int index, ModuleInstance module)
        {
            CIModuleInfo info;
            return Connection.GetModuleInfo(index, out info) && info.Code == module.CPXIniModule.Code && info.Subcode == module.CPXIniModule.Subcode;
        }

        public bool ReadSystemSettings(SystemSettings settings)
        {
            if (settings == null) return Fail(string.Format(CpxStrings._CommunicationError, -1, "PS"));
            foreach (ParameterInstance p in settings.SystemParameters)
            {
                ulong value;
                if (!Check(Connection.GetSystemParameterValue(p.IniParamAddress.StartByte, p.IniParamAddress.StartBit, p.IniParamAddress.Length, out value), -1, "PS")) return false;
                p.Value = (long)value;
            }
            byte[] block;
            if (!Check(Connection.GetTraceParameterBlock(out block), -1, "TM/TT/TD")) return false;
            settings.TraceParameters.SetMemoryBlock(block);
            return true;
        }

        public bool WriteSystemSettings(SystemSettings settings)
        {
            foreach (ParameterInstance p in settings.SystemParameters)
                if (!Check(Connection.SetSystemParameterValue(p.IniParamAddress.StartByte, p.IniParamAddress.StartBit, p.IniParamAddress.Length, (ulong)p.Value), -1, "PS")) return false;
            return Check(Connection.SetTraceParameterBlock(settings.TraceParameters.GetMemoryBlock()), -1, "TM/TT/TD");
        }

        #endregion

        #region module parameters and module services

        public bool ReadModuleParameters(int index, ModuleInstance module)
        {
            ulong value;
            foreach (ParameterInstance p in module.Parameters)
            {
                if (!Check(Connection.GetModuleParameterValue(index, p.IniParamAddress.StartByte, p.IniParamAddress.StartBit, p.IniParamAddress.Length, out value), index, "PI")) return false;
                p.Value = (long)value;
            }
            foreach (ParameterInstance p in module.ReadOnlyParameters)
            {
                if (!Check(Connection.GetModuleParameterReadOnlyValue(index, p.IniParamAddress.StartByte, p.IniParamAddress.StartBit, p.IniParamAddress.Length, out value), index, "PJ")) return false;
                p.Value = (long)value;
            }
            return true;
        }

        public bool WriteModuleParameters(int index, ModuleInstance module)
        {
            foreach (ParameterInstance p in module.Parameters)
                if (!Check(Connection.SetModuleParameterValue(index, p.IniParamAddress.StartByte, p.IniParamAddress.StartBit, p.IniParamAddress.Length, (ulong)p.Value), index, "PI")) return false;
            ModuleInstance2CI2DO counter = module as ModuleInstance2CI2DO;
            if (counter != null)
                foreach (CustomParameter2CI2DO o in counter.ObjectsAll)
                    if (!Check(Connection.Set2CI2DOObject(index, o.Channel, o.Address, o.Data), index, "BT2 SO")) return false;
            return true;
        }

        /// <summary>Reads what sits behind a module: the CP modules of a CP interface, the objects of a counter module.</summary>
        public bool ScanCIModules(int index, ModuleInstance module)
        {
            ModuleInstanceCPI cpi = module as ModuleInstanceCPI;
            if (cpi != null)
            {
                CICPModuleData[] data;
                if (!Check(Connection.GetWholeCPIModuleData(index, out data), index, "BT2 GC")) return false;
                for (int i = 0; i < data.Length; i++)
                {
                    CPXIniCPModule cp = IniParser.CPIModules.FirstOrDefault(m => m.Id == data[i].TypeCode);
                    if (cp == null) return Fail(string.Format(CpxStrings._UnknownModule, index + "." + i, data[i].TypeCode, 0));
                    cpi.SetCPModule(cp, i / ModuleInstanceCPI.ModulesPerLine, i % ModuleInstanceCPI.ModulesPerLine);
                }
            }
            ModuleInstance2CI2DO counter = module as ModuleInstance2CI2DO;
            if (counter != null)
                foreach (CustomParameter2CI2DO o in counter.ObjectsAll)
                {
                    byte[] data;
                    if (!Check(Connection.Get2CI2DOObject(index, o.Channel, o.Address, out data), index, "BT2 GO")) return false;
                    o.Data = data;
                }
            return true;
        }

        public bool UpdateConditionCounter(int index, ModuleInstance module)
        {
            int count;
            if (!Check(Connection.GetConditionCounterCount(index, out count), index, "QC")) return false;
            var values = new List<ulong>();
            for (int c = 0; c < count; c++)
            {
                ulong value;
                if (!Check(Connection.GetConditionCounterChannelValue(index, c, out value), index, "QC")) return false;
                values.Add(value);
            }
            module.ConditionCounters.SetItems(values);
            return true;
        }

        #endregion

        #region diagnosis

        public bool UpdateDiagnosis(CPXSystem system)
        {
            for (int i = 0; i < system.Modules.Count; i++)
            {
                ModuleInstance module = system.Modules[i];
                ModuleDiagnosis diagnosis;
                if (!Check(Connection.GetModuleDiagnosis(i, out diagnosis), i, "DS")) return false;
                module.Diagnosis = diagnosis;
                int error;
                foreach (IOChannel ch in module.ChannelSettings.ForceIChannels)
                {
                    if (!Check(Connection.GetInputChannelDiagnosis(i, ch.ChannelNumber, out error), i, "DSE")) return false;
                    ch.Diagnosis = error;
                }
                foreach (IOChannel ch in module.ChannelSettings.ForceOChannels)
                {
                    if (!Check(Connection.GetOutputChannelDiagnosis(i, ch.ChannelNumber, out error), i, "DSA")) return false;
                    ch.Diagnosis = error;
                }
            }
            return true;
        }

        #endregion

        #region force, fail-safe, idle

        public bool SetForceMode(bool enabled)
        {
            return Check(Connection.SetForceMode(enabled ? CIForceMode.enabled : CIForceMode.disabled), -1, "FE");
        }

        /// <summary>Reads which channels are forced and their values (the forced value is what the terminal reports while forcing is on).</summary>
        public bool ReadForceValues(int index, ModuleInstance module)
        {
            ulong value;
            foreach (IOChannel ch in module.ChannelSettings.ForceIChannels)
            {
                ch.IsActive = Connection.IsInputChannelForced(index, ch.ChannelNumber);
                if (!Check(Connection.GetInputChannelValue(index, ch.ChannelNumber, out value), index, "DE")) return false;
                ch.Value = value;
            }
            foreach (IOChannel ch in module.ChannelSettings.ForceOChannels)
            {
                ch.IsActive = Connection.IsOutputChannelForced(index, ch.ChannelNumber);
                if (!Check(Connection.GetOutputChannelValue(index, ch.ChannelNumber, out value), index, "DA")) return false;
                ch.Value = value;
            }
            return true;
        }

        public bool WriteForceValues(int index, ModuleInstance module)
        {
            foreach (IOChannel ch in module.ChannelSettings.ForceIChannels)
                if (!Check(ch.IsActive ? Connection.SetInputChannelForceValue(index, ch.ChannelNumber, ch.Size, ch.Value)
                                       : Connection.SetInputChannelForceDisable(index, ch.ChannelNumber), index, "FE")) return false;
            foreach (IOChannel ch in module.ChannelSettings.ForceOChannels)
                if (!Check(ch.IsActive ? Connection.SetOutputChannelForceValue(index, ch.ChannelNumber, ch.Size, ch.Value)
                                       : Connection.SetOutputChannelForceDisable(index, ch.ChannelNumber), index, "FA")) return false;
            return true;
        }

        public bool ReadFailSafeValues(int index, ModuleInstance module)
        {
            foreach (IOChannel ch in module.ChannelSettings.FailSafeOChannels)
            {
                ulong value;
                bool disabled;
                if (!Check(Connection.GetOutputChannelFailSafeModeValue(index, ch.ChannelNumber, out value, out disabled), index, "FS")) return false;
                ch.Value = value;
                ch.IsActive = !disabled;
            }
            return true;
        }

        public bool WriteFailSafeValues(int index, ModuleInstance module)
        {
            foreach (IOChannel ch in module.ChannelSettings.FailSafeOChannels)
                if (!Check(ch.IsActive ? Connection.SetOutputChannelFailSafeModeValue(index, ch.ChannelNumber, ch.Value)
                                       : Connection.SetOutputChannelFailSafeModeDisable(index, ch.ChannelNumber), index, "FS")) return false;
            return true;
        }

        public bool ReadIdleValues(int index, ModuleInstance module)
        {
            foreach (IOChannel ch in module.ChannelSettings.IdleOChannels)
            {
                ulong value;
                bool disabled;
                if (!Check(Connection.GetOutputChannelIdleModeValue(index, ch.ChannelNumber, out value, out disabled), index, "FI")) return false;
                ch.Value = value;
                ch.IsActive = !disabled;
            }
            return true;
        }

        public bool WriteIdleValues(int index, ModuleInstance module)
        {
            foreach (IOChannel ch in module.ChannelSettings.IdleOChannels)
                if (!Check(ch.IsActive ? Connection.SetOutputChannelIdleModeValue(index, ch.ChannelNumber, ch.Value)
                                       : Connection.SetOutputChannelIdleModeDisable(index, ch.ChannelNumber), index, "FI")) return false;
            return true;
        }

        #endregion

        #region trace

        /// <summary>Reads all entries of the terminal's trace table, oldest first.</summary>
        public bool ReadTrace(out List<TraceEntry> entries)
        {
            entries = new List<TraceEntry>();
            int count;
            if (!Check(Connection.GetTraceEntryCount(out count), -1, "TE")) return false;
            for (int i = 0; i < count; i++)
            {
                byte[] raw;
                if (!Check(Connection.GetTraceEntry(i, out raw), -1, "T" + i)) return false;
                TraceEntry entry = TraceEntry.Parse(raw, IniParser);
                if (entry != null) entries.Add(entry);
            }
            return true;
        }

        public bool ClearTrace()
        {
            return Check(Connection.TraceClear(), -1, "TC");
        }

        #endregion
    }
}
