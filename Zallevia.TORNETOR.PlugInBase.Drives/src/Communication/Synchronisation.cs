// The drive plug-ins' pages describe what their upload and download moves through communication adapters and
// synchronisation units; the synchronisation compares the plug-in's values with the device's values uploaded into the
// variable clone.
using System;
using System.Collections.Generic;
using System.Linq;
using Zallevia.EditorSDK.Data;
using Zallevia.EditorSDK.Unit;

namespace Zallevia.TORNETOR.PlugInBase.Drives.Communication
{
    /// <summary>
    /// A unit of a page's synchronisation: a label and its variables. The plug-in's value (GlobalVariables) and the
    /// device's value (GlobalVariablesClone, filled by the upload) are shown side by side; they differ when their texts do.
    /// </summary>
    public class SynchronisationUnit
    {
        private readonly List<SynchronizedVariable> variables = new List<SynchronizedVariable>();

        /// <summary>A unit without variables yet (see AddSynchronizedVariables) or with one variable of the name.</summary>
        public SynchronisationUnit(string translationKey, string variableName)
            : this(translationKey, variableName, null)
        {
        }

        /// <summary>A unit without variables yet (a derived unit adds them).</summary>
        public SynchronisationUnit(string translationKey)
            : this(translationKey, (string)null, null)
        {
        }

        /// <summary>
        /// A unit of the given variables, listed one by one when showDetails (a unit built without variables, base(key, null),
        /// takes the constructor of one variable name).
        /// </summary>
        public SynchronisationUnit(string translationKey, SynchronizedVariable[] synchronizedVariables, bool showDetails = false)
            : this(translationKey, (string)null, null)
        {
            AddSynchronizedVariables(synchronizedVariables ?? new SynchronizedVariable[0]);
            ShowDetails = showDetails;
        }

        /// <summary>The unit of a value panel: its label and variable in its unit.</summary>
        public SynchronisationUnit(Zallevia.EditorSDK.Forms.ValuePanel valuePanel)
            : this(valuePanel.LabelTranslationKey, valuePanel.ValueVar, valuePanel.UnitType)
        {
        }

        /// <summary>The unit of a combo panel: its label and variable.</summary>
        public SynchronisationUnit(Zallevia.EditorSDK.Forms.ComboPanel comboPanel)
            : this(comboPanel.LabelTranslationKey, comboPanel.ValueVar, null)
        {
        }

        /// <summary>The unit of a check box: its text and variable.</summary>
        public SynchronisationUnit(Zallevia.EditorSDK.Forms.CheckBox checkBox)
            : this(checkBox.TranslationKey, checkBox.CheckedVar, null)
        {
        }

        /// <summary>A unit of one variable shown in a unit type ("Position", "Velocity", ...).</summary>
        public SynchronisationUnit(string translationKey, string variableName, string unitType)
        {
            TranslationKey = translationKey;
            ShowDifferencesOnly = true;
            if (variableName != null)
            {
                variables.Add(new SynchronizedVariable(translationKey, variableName, unitType, SyncAction.Download));
            }
        }

        /// <summary>
        /// A unit of the variable an editor control shows (its ValueVarLink), labelled as the control is (its
        /// LabelTranslationKey or TranslationKey) and shown in the control's unit type.
        /// </summary>
        public SynchronisationUnit(System.Windows.Forms.Control control)
            : this(ControlText(control), ControlVariable(control), ControlProperty(control, "UnitType") as string)
        {
        }

        private static object ControlProperty(System.Windows.Forms.Control control, string name)
        {
            System.Reflection.PropertyInfo property = control.GetType().GetProperty(name);
            return property != null ? property.GetValue(control, null) : null;
        }

        private static string ControlText(System.Windows.Forms.Control control)
        {
            return (ControlProperty(control, "LabelTranslationKey") ?? ControlProperty(control, "TranslationKey")) as string ?? control.Text;
        }

        private static string ControlVariable(System.Windows.Forms.Control control)
        {
            var variable = ControlProperty(control, "ValueVarLink") as Variable;
            return variable != null ? variable.FullName : null;
        }

        public string TranslationKey { get; private set; }

        /// <summary>Whether the unit's variables are listed one by one.</summary>
        public bool ShowDetails { get; set; }

        /// <summary>Whether only differing variables are listed.</summary>
        public bool ShowDifferencesOnly { get; set; }

        /// <summary>What a synchronisation may do with the unit.</summary>
        public virtual SyncAction SyncActionsAllowed
        {
            get { return SyncAction.Both; }
        }

        protected void AddSynchronizedVariables(params SynchronizedVariable[] synchronizedVariables)
        {
            variables.AddRange(synchronizedVariables.Where(v => v != null));
        }

        public SynchronizedVariable[] GetSynchronizedVariables()
        {
            return variables.ToArray();
        }

        /// <summary>The text of the unit (its label) in the synchronisation.</summary>
        public virtual string GetTranslation(DrivesPlugin plugin)
        {
            return TranslationKey != null ? plugin.GetTranslation(TranslationKey) : string.Empty;
        }

        /// <summary>The plug-in's value as shown.</summary>
        public virtual string GetDisplayValue(DrivesPlugin plugin)
        {
            return string.Join("; ", variables.Where(v => v.Visible).Select(v => v.GetDisplayValue(plugin)));
        }

        /// <summary>The device's value as shown.</summary>
        public virtual string GetDeviceValue(DrivesPlugin plugin)
        {
            return string.Join("; ", variables.Where(v => v.Visible).Select(v => v.GetDeviceValue(plugin)));
        }

        public virtual string GetDisplayValueDetails(DrivesPlugin plugin)
        {
            return string.Join(Environment.NewLine, variables.Where(v => v.Visible).Select(v => v.GetTranslation(plugin) + ": " + v.GetDisplayValue(plugin)));
        }

        public virtual string GetDeviceValueDetails(DrivesPlugin plugin)
        {
            return string.Join(Environment.NewLine, variables.Where(v => v.Visible).Select(v => v.GetTranslation(plugin) + ": " + v.GetDeviceValue(plugin)));
        }

        /// <summary>Whether the plug-in's and the device's values differ.</summary>
        public bool IsDifferent(DrivesPlugin plugin)
        {
            return GetDisplayValue(plugin) != GetDeviceValue(plugin);
        }
    }

    /// <summary>
    /// What an upload or download of a page moves: the methods that upload and those that download its data and the
    /// synchronisation units of its values. An adapter of one method name uses it both ways.
    /// </summary>
    public class CommunicationAdapter
    {
        public CommunicationAdapter(string name)
            : this(name, new[] { name }, new[] { name }, new SynchronisationUnit[0])
        {
        }

        /// <summary>The adapter of a page (template: its translation key) with the method groups that upload and download its units.</summary>
        public CommunicationAdapter(string template, string[] uploadGroups, string[] downloadGroups, params SynchronisationUnit[] synchronisationUnits)
            : this(template, uploadGroups, downloadGroups, synchronisationUnits, false)
        {
        }

        /// <summary>As above; disableWhenTabPageInvisible: the page's data is not moved while its tab page is hidden.</summary>
        public CommunicationAdapter(string name, string[] uploadMethods, string[] downloadMethods, SynchronisationUnit[] synchronisationUnits,
                                    bool disableWhenTabPageInvisible)
        {
            Name = name;
            UploadMethods = uploadMethods ?? new string[0];
            DownloadMethods = downloadMethods ?? new string[0];
            SynchronisationUnits = synchronisationUnits ?? new SynchronisationUnit[0];
            DisableWhenTabPageInvisible = disableWhenTabPageInvisible;
        }

        /// <summary>The adapter's name (the page's translation key or the method name).</summary>
        public string Name { get; private set; }

        public string[] UploadMethods { get; private set; }

        public string[] DownloadMethods { get; private set; }

        public SynchronisationUnit[] SynchronisationUnits { get; private set; }

        /// <summary>The page's name (translation key) in transfer messages.</summary>
        public string TranslationKey
        {
            get { return Name; }
        }

        /// <summary>The adapter is left out while the tab page it belongs to is hidden.</summary>
        public bool DisableWhenTabPageInvisible { get; private set; }

        public string[] GetUploadMethods()
        {
            return (string[])UploadMethods.Clone();
        }

        public string[] GetDownloadMethods()
        {
            return (string[])DownloadMethods.Clone();
        }

        public SynchronisationUnit[] GetSynchronisationUnits()
        {
            return (SynchronisationUnit[])SynchronisationUnits.Clone();
        }

        public override string ToString()
        {
            return Name;
        }
    }
}

namespace Zallevia.TORNETOR.PlugInBase.Drives.Communication
{

    /// <summary>What a synchronisation does with a variable: write the plug-in's value or take the device's.</summary>
    [Flags]
    public enum SyncAction
    {
        None = 0,
        Download = 1,
        Upload = 2,
        Both = Download | Upload,
        ActionDown = Download,
        AlwaysRefreshFromDevice = 4,
        Downloadable = 8,
        MonitorRead = 16,
        MonitorFreeze = 32,
        ViewAlways = 64,

        /// <summary>Download once the device is connected (a value the device has to take from the plug-in).</summary>
        DownloadAndWaitUntilConnected = Download | 128,

        // the CMAX's names: the project's value is written (an entry, or the state that activates it)
        Write = Download,
        Activate = Download,
        // the CMMO-ST's name: the device's value is read into the project
        Read = Upload,
        // the CMMS-ST's names: the variable is written with the others, or left out of the synchronisation
        Install = Download,
        Remove = None,
        // the EMCA's names: the value goes both ways
        ReadWrite = Both,
        UploadDownload = Both,
        // the CMXH's names: the project's value is transferred, or the variable is kept out of the download
        Transfer = Download,
        Refuse = None,
        // the CMMP-AS's names: the project's value is written (with the others, shown, or set), or left out
        NoAction = Download,
        UploadToDevice = Download,
        DownloadDisplayed = Download,
        Set = Download,
        NotSync = None
    }

    /// <summary>A variable of a synchronisation unit, shown in its unit type.</summary>
    public class SynchronizedVariable
    {
        public SynchronizedVariable(string variableName, string unitType, SyncAction syncAction)
            : this(null, variableName, unitType, syncAction)
        {
        }

        /// <summary>A variable written with the others (without a caption of its own).</summary>
        public SynchronizedVariable(string variableName, string unitType)
            : this(null, variableName, unitType, SyncAction.Download)
        {
        }

        /// <summary>A variable without a unit, written with the others (without a caption of its own).</summary>
        public SynchronizedVariable(string variableName)
            : this(null, variableName, null, SyncAction.Download)
        {
        }

        public SynchronizedVariable(string translationKey, string variableName, string unitType, SyncAction syncAction)
        {
            TranslationKey = translationKey;
            VariableName = variableName;
            UnitType = unitType;
            SyncAction = syncAction;
            Visible = true;
        }

        public string TranslationKey { get; private set; }
        public string VariableName { get; private set; }
        public string UnitType { get; private set; }
        public SyncAction SyncAction { get; private set; }

        /// <summary>Whether the variable is shown (a hidden one only takes part in the transfer).</summary>
        public bool Visible { get; protected set; }

        public string GetTranslation(DrivesPlugin plugin)
        {
            return TranslationKey != null ? plugin.GetTranslation(TranslationKey) : VariableName;
        }

        public virtual string GetDisplayValue(DrivesPlugin plugin)
        {
            return Format(plugin, plugin.DrivesDataManager.GlobalVariables);
        }

        public virtual string GetDeviceValue(DrivesPlugin plugin)
        {
            return Format(plugin, plugin.DrivesDataManager.GlobalVariablesClone);
        }

        private string Format(DrivesPlugin plugin, VariableCollection variables)
        {
            Variable variable = variables.TryGetVariable(VariableName);
            if (variable == null) return string.Empty;
            UnitType unit = null;
            if (!string.IsNullOrEmpty(UnitType))
            {
                try
                {
                    unit = plugin.DrivesDataManager.UnitTable[UnitType];
                }
                catch (Exception)
                {
                    unit = null;
                }
            }
            if (unit != null)
            {
                return variable.Value.ToString(unit.DisplayFormatString, VariantFormat.DefaultFormat) + " " + unit.TranslatedText;
            }
            return variable.Value.ToString();
        }
    }

    /// <summary>A variable that takes part in a synchronisation without being shown.</summary>
    public class HiddenSynchronizedVariable : SynchronizedVariable
    {
        public HiddenSynchronizedVariable(string variableName)
            : base(null, variableName, null, SyncAction.Download)
        {
            Visible = false;
        }
    }
}
