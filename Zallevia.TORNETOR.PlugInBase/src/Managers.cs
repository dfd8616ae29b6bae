// Written for this build from their callers (the drive managers and the plug-ins' managers derive from them and override
// their lifecycle members): the first commit holds no declaration. The data manager is the plug-in's editor service
// provider (its variables, translations, units and commands): the managers and the plug-in's pages reach it as
// ServiceProvider.
using System;
using Zallevia.EditorSDK;
using Zallevia.EditorSDK.Data;

namespace Zallevia.TORNETOR.PlugInBase
{
    /// <summary>A manager of a plug-in; the plug-in leads it through Initialize, OpenManager and CloseManager.</summary>
    public abstract class ManagerBase : IDisposable
    {
        public PlugIn Plugin { get; private set; }

        /// <summary>The plug-in's editor service provider (its data manager).</summary>
        public PlugInServiceProvider ServiceProvider
        {
            get { return Plugin != null ? Plugin.DataManager : null; }
        }

        internal void Attach(PlugIn plugin)
        {
            Plugin = plugin;
        }

        protected internal virtual void Initialize()
        {
        }

        protected internal virtual void OpenManager()
        {
            AfterOpen();
        }

        protected internal virtual void CloseManager()
        {
            BeforeClose();
        }

        /// <summary>The plug-in has been opened (a plug-in's own managers do their opening work here).</summary>
        protected virtual void AfterOpen() { }

        /// <summary>The plug-in is about to close.</summary>
        protected virtual void BeforeClose() { }

        public virtual bool IsValid()
        {
            return true;
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        protected virtual void Dispose(bool disposing)
        {
        }
    }

    /// <summary>
    /// The editor service provider of a plug-in: the host's services and the plug-in's variables, translations and units;
    /// the plug-in's controls get it as their ServiceProvider. The plug-in leads it through the same steps as its managers.
    /// </summary>
    public abstract class PlugInServiceProvider : EditorServiceProvider, IDisposable
    {
        public PlugIn Plugin { get; private set; }

        internal void Attach(PlugIn plugin)
        {
            Plugin = plugin;
        }

        protected internal virtual void Initialize()
        {
        }

        protected internal virtual void OpenManager()
        {
        }

        protected internal virtual void CloseManager()
        {
        }

        public virtual bool IsValid()
        {
            return true;
        }

        /// <summary>Whether a value of the plug-in's variables has changed since they were loaded.</summary>
        public bool VariableValueChanged { get; set; }

        /// <summary>The variant factory of the plug-in's variables.</summary>
        public VariantFactory GetVariantFactory()
        {
            return VariantFactory;
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        protected virtual void Dispose(bool disposing)
        {
        }
    }

    /// <summary>Holds the plug-in's variables (device parameters), their translations and calculator factory.</summary>
    public abstract class DataManager : PlugInServiceProvider
    {
        /// <summary>Whether the plug-in is a new device: no project data has been loaded into it.</summary>
        public bool Virgin { get; private set; } = true;

        /// <summary>Loads the device's project data (the host does so before opening a saved device); errors are added to the list.</summary>
        public void LoadProjectData(string fileName, System.Collections.ArrayList errors)
        {
            GlobalVariables.LoadData(fileName, errors);
            Virgin = false;
            VariableValueChanged = false;
        }

        /// <summary>The text of a translation key in the current language (the key itself if the table has none).</summary>
        public string GetTranslation(string key)
        {
            return TransTable != null ? TransTable.Translate(key) : key;
        }

        protected abstract VariableCollection CreateVariables();

        /// <summary>The text of a translation key with its placeholders ({0}, ...) filled.</summary>
        public string GetTranslation(string key, object[] args)
        {
            return string.Format(System.Globalization.CultureInfo.CurrentCulture, GetTranslation(key), args ?? new object[0]);
        }

        protected virtual CalculatorFactory GetCalcFactory()
        {
            return new CalculatorFactory();
        }

        protected virtual Zallevia.EditorSDK.Translation.TranslationTable CreateTransTable()
        {
            return null;
        }

        /// <summary>Name of the variable that holds the unit types (when the plug-in has a unit table).</summary>
        public const string UnitTypesVariableName = "UnitTypes";

        /// <summary>Adds the variables the plug-in base keeps beside the plug-in's own (before they are initialised).</summary>
        protected virtual void AddVariables(VariableCollection variables)
        {
        }

        /// <summary>
        /// The units of the plug-in's values (position, velocity, ... in the systems of measurement the user switches
        /// between): the host's unit table if its service provider offers one, else the file &lt;assembly&gt;.Units.xml beside
        /// the assembly of the plug-in's class or of the nearest base class that has one; null (the empty table) if neither.
        /// </summary>
        protected virtual Zallevia.EditorSDK.Unit.UnitTypeTable CreateUnitTable()
        {
            if (Plugin != null && Plugin.HostServiceProvider != null)
            {
                var hostUnits = Plugin.HostServiceProvider.GetService(typeof(Zallevia.EditorSDK.Unit.UnitTypeTable)) as Zallevia.EditorSDK.Unit.UnitTypeTable;
                if (hostUnits != null) return hostUnits;
            }
            for (Type t = Plugin != null ? Plugin.GetType() : GetType(); t != null; t = t.BaseType)
            {
                string file = System.IO.Path.Combine(System.IO.Path.GetDirectoryName(t.Assembly.Location), t.Assembly.GetName().Name + ".Units.xml");
                if (System.IO.File.Exists(file))
                {
                    using (var stream = System.IO.File.OpenRead(file))
                    {
                        return new Zallevia.EditorSDK.Unit.UnitTypeTable(stream, Zallevia.Common.Xml.Uri.Empty);
                    }
                }
            }
            return null;
        }

        protected internal override void Initialize()
        {
            BeforeInit();
            CalculatorFactory calcFactory = GetCalcFactory();
            if (calcFactory != null) SetService(typeof(CalculatorFactory), calcFactory);
            Zallevia.EditorSDK.Translation.TranslationTable translations = CreateTransTable();
            if (translations != null)
            {
                SetService(typeof(Zallevia.EditorSDK.Translation.TranslationTable), translations);
                translations.ServiceProvider = this;
            }
            // the plug-in's own unit types, else the host's unit table (where it hands one)
            Zallevia.EditorSDK.Unit.UnitTypeTable units = CreateUnitTable();
            if (units != null)
            {
                SetService(typeof(Zallevia.EditorSDK.Unit.UnitTypeTable), units);
                units.ServiceProvider = this;
            }
            else
            {
                units = Plugin != null && Plugin.HostServiceProvider != null ? Plugin.HostServiceProvider.GetService(typeof(Zallevia.EditorSDK.Unit.UnitTypeTable)) as Zallevia.EditorSDK.Unit.UnitTypeTable : null;
                if (units != null) SetService(typeof(Zallevia.EditorSDK.Unit.UnitTypeTable), units);
            }
            // the host's help: the pages show their dynamic help through it
            object help = Plugin != null && Plugin.HostServiceProvider != null ? Plugin.HostServiceProvider.GetService(typeof(Zallevia.EditorSDK.HelpSupport.EditorHelp)) : null;
            if (help != null) SetService(typeof(Zallevia.EditorSDK.HelpSupport.EditorHelp), help);
            VariableCollection variables = CreateVariables();
            if (units != null && variables.IndexOf(UnitTypesVariableName) < 0)
            {
                // the unit types as variables: expressions read a unit's precision or factor ({UnitTypes.Current.EditPrecision})
                variables.Add(new Zallevia.EditorSDK.Unit.UnitTypeTableVar(units, UnitTypesVariableName));
            }
            AddVariables(variables);
            SetService(typeof(VariableCollection), variables);
            variables.VariableValueChanged += delegate { VariableValueChanged = true; };
            // the variables attach their expressions and validators once the calculator factory is known
            variables.BeginInit();
            foreach (Variable variable in variables) variable.Init(CalcFactory);
            variables.EndInit();
            // the units follow their index expressions (the system of measurement variable) once the variables exist
            if (units != null) units.ServiceProvider = this;
            Init();
            AfterInit();
        }

        protected internal override void OpenManager()
        {
            BeforeOpen();
            Open();
            AfterOpen();
            if (!opened) AfterFirstOpen();
            opened = true;
        }

        private bool opened;

        protected internal override void CloseManager()
        {
            BeforeClose();
            AfterClose();
        }

        protected virtual void BeforeInit() { }
        protected virtual void Init() { }
        protected virtual void AfterInit() { }
        protected virtual void BeforeOpen() { }
        protected virtual void Open() { }
        protected virtual void AfterOpen() { }
        protected virtual void AfterFirstOpen() { }
        protected virtual void BeforeClose() { }
        protected virtual void AfterClose() { }

        /// <summary>Whether changed values wait to be stored.</summary>
        public virtual bool StoreNecessary
        {
            get { return false; }
            set { }
        }

        public virtual void StoreChanges()
        {
        }
    }

    /// <summary>The GUI side of a plug-in (its main control, dialogs, help).</summary>
    public abstract class GUIManager : ManagerBase
    {
        protected internal override void OpenManager()
        {
            // The first open creates the controls (AfterFirstOpen) that each open then fills (AfterOpen).
            bool first = !opened;
            opened = true;
            if (first) AfterFirstOpen();
            AfterOpen();
        }

        protected internal override void CloseManager()
        {
            BeforeClose();
            AfterClose();
        }

        private bool opened;

        protected virtual void AfterFirstOpen() { }
        protected virtual void AfterClose() { }
        protected virtual void OnActivated() { }
        protected virtual void OnDeactivated() { }
    }

    /// <summary>Printing of a plug-in's documents.</summary>
    public abstract class PrintManager : ManagerBase
    {
        /// <summary>Prepares the values a printout shows (called before each print).</summary>
        protected virtual void BeforePrint()
        {
        }

        /// <summary>Writes the plug-in's document: its saved values, one "name = value" line each (after BeforePrint).</summary>
        public virtual void Print(System.IO.TextWriter writer)
        {
            BeforePrint();
            if (ServiceProvider == null) return;
            foreach (Variable variable in ServiceProvider.GlobalVariables)
            {
                PrintVariable(writer, variable);
            }
        }

        private static void PrintVariable(System.IO.TextWriter writer, Variable variable)
        {
            var complex = variable as ComplexVar;
            if (complex != null)
            {
                foreach (Variable member in complex) PrintVariable(writer, member);
            }
            else if (variable is SimpleVar && variable.Save)
            {
                writer.WriteLine("{0} = {1}", variable.FullName, ((SimpleVar)variable).TextValue);
            }
        }
    }
}
