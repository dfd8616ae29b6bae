using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.IO;
using System.Linq;
using Zallevia.CPX.IniParser;

namespace Zallevia.CPX.Control
{
    /// <summary>A CPX terminal as configured: the catalog (ini) it is built from, its modules and the system settings.</summary>
    public class CPXSystem
    {
        private ModuleInstance selectedModule;

        /// <summary>The catalog is read from the stream's position on; the stream stays open (callers read it again).</summary>
        public CPXSystem(Stream iniStream, bool developer) : this(new CPXIniParser(Copy(iniStream), developer))
        {
        }

        private static Stream Copy(Stream stream)
        {
            var copy = new MemoryStream();
            stream.CopyTo(copy);
            copy.Position = 0;
            return copy;
        }

        public CPXSystem(CPXIniParser iniParser)
        {
            IniParser = iniParser;
            Modules = new ModuleList();
            // a removed module can no longer be the selected one
            Modules.CollectionChanged += (s, e) => { if (selectedModule != null && !Modules.Contains(selectedModule)) SelectedModule = null; };
        }

        public CPXIniParser IniParser { get; private set; }
        public ModuleList Modules { get; private set; }
        public SystemSettings SystemSettings { get; set; }
        public event EventHandler SelectedModuleChanged;

        public ModuleInstance SelectedModule
        {
            get { return selectedModule; }
            set
            {
                if (selectedModule == value) return;
                selectedModule = value;
                if (SelectedModuleChanged != null) SelectedModuleChanged(this, EventArgs.Empty);
            }
        }
    }

    /// <summary>The modules of a system in their order.</summary>
    public class ModuleList : ObservableCollection<ModuleInstance>
    {
        /// <summary>Adds the modules at the end, in their order.</summary>
        public void Add(IEnumerable<ModuleInstance> modules)
        {
            foreach (ModuleInstance module in modules)
                Add(module);
        }
    }

    /// <summary>System and trace parameters of a terminal; the system parameters are those its bus master (CBus master) module lists.</summary>
    public class SystemSettings
    {
        private CPXIniModule cbusMaster;

        /// <summary>Settings without bus master yet (no system parameters until CBusMaster is set).</summary>
        public SystemSettings(CPXIniParser iniParser) : this(iniParser, null)
        {
        }

        public SystemSettings(CPXIniParser iniParser, CPXIniModule cbusMaster)
        {
            IniParser = iniParser;
            CPXIniSystem system = iniParser.CpxSystem;
            TraceParameters = new ParameterList((system.TraceParameters ?? new List<CPXIniParamAddress>())
                .Select(a => new ParameterInstance(iniParser.Parameters, a, system.TraceParamDefaults)));
            CBusMaster = cbusMaster;
        }

        public CPXIniParser IniParser { get; private set; }
        public ParameterList SystemParameters { get; private set; }
        public ParameterList TraceParameters { get; private set; }
        public event EventHandler CBusMasterChanged;

        /// <summary>Sets the system and trace parameters back to the catalog's defaults.</summary>
        public void ResetParameters()
        {
            foreach (ParameterInstance p in SystemParameters.Concat(TraceParameters))
                p.Reset();
        }

        public CPXIniModule CBusMaster
        {
            get { return cbusMaster; }
            set
            {
                cbusMaster = value;
                SystemParameters = new ParameterList((value == null || value.SysParamAddresses == null ? new List<CPXIniParamAddress>() : value.SysParamAddresses)
                    .Select(a => new ParameterInstance(IniParser.Parameters, a, IniParser.CpxSystem.SystemParamDefaults)));
                if (CBusMasterChanged != null) CBusMasterChanged(this, EventArgs.Empty);
            }
        }
    }

    /// <summary>The module catalog as lists to pick from: "All" and one list per catalog class (module ids Start..Stop).</summary>
    public class Catalog
    {
        public const string All = "All";

        public Catalog(CPXSystem system)
        {
            var factory = new ModuleInstanceFactory(system);
            List<ModuleInstance> all = system.IniParser.Modules.Select(factory.CreateInstance).ToList();
            ModulLists = new Dictionary<string, List<ModuleInstance>>();
            ModulLists.Add(All, all);
            foreach (CPXIniClass c in system.IniParser.Catalog.Classes)
            {
                List<ModuleInstance> list = all.Where(m => m.CPXIniModule.Id >= c.Start && m.CPXIniModule.Id <= c.Stop).ToList();
                if (list.Count > 0) ModulLists[c.Name.ToString()] = list;
            }
        }

        public Dictionary<string, List<ModuleInstance>> ModulLists { get; private set; }
    }
}
