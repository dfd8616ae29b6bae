// The drive plug-ins' data managers and the firmware dialogs use these members of the drive data manager: the device
// state, the texts of its error and warning, the interfaces the plug-in uses, its folder in the user's application
// data.
using System;
using System.IO;
using Zallevia.EditorSDK.Data;
using Zallevia.TORNETOR.PlugInBase.Drives.FirmwareManagement;
using Zallevia.TORNETOR.PlugInBase.Drives.Manager;

namespace Zallevia.TORNETOR.PlugInBase.Drives
{
    public abstract partial class DrivesDataManager
    {
        /// <summary>The formats the project data is stored in.</summary>
        public enum SaveFormats
        {
            Binary,
            Xml,
            /// <summary>The variables and the device's files together in an archive.</summary>
            ArchiveFormat
        }

        /// <summary>The folder of the plug-in's firmware files (Firmware_files\&lt;family&gt;_1 in the device family folder).</summary>
        public string FirmwareFilesPath
        {
            get { return Path.Combine(Path.Combine(Plugin.DeviceFamilyPath, "Firmware_files"), Plugin.DeviceFamilyShortName + "_1"); }
        }

        /// <summary>The folder of the user-defined motors' files (UserDefinedMotors in the device family folder).</summary>
        public string UserDefinedMotorFilesPath
        {
            get { return Path.Combine(Plugin.DeviceFamilyPath, "UserDefinedMotors"); }
        }

        /// <summary>Reads the headers of the plug-in's firmware files; null where the plug-in has no firmware download.</summary>
        protected virtual FirmwareHeaderTemplate FirmwareHeaderTemplate
        {
            get { return null; }
        }

        internal FirmwareHeaderTemplate GetFirmwareHeaderTemplate()
        {
            return FirmwareHeaderTemplate;
        }

        /// <summary>Whether the plug-in's communication is online (as its comm manager tells: IsOnline, which a plug-in may override).</summary>
        public bool Online
        {
            get { return Plugin != null && Plugin.CommManager != null && Plugin.CommManager.IsOnline(); }
        }

        /// <summary>The format the project data is stored in.</summary>
        public SaveFormats SaveFormat { get; set; }

        /// <summary>The device's FHPP objects (null where the device has none), loaded when the project opens.</summary>
        public FHPPPlusEditor.Classes.FHPPObjectList FhppObjectList { get; protected set; }

        /// <summary>The control interface of the device (set by the plug-in from its configuration).</summary>
        public bool IsCan { get; protected set; }
        public bool IsProfibus { get; protected set; }
        public bool IsDeviceNet { get; protected set; }
        public bool IsMultipol { get; protected set; }

        /// <summary>The number of devices (axes) the plug-in drives: the entries of Drives.MultiDevice and .MultiPlugin used.</summary>
        public int MultiIndexCount { get; private set; } = 1;

        protected void SetMultiIndexCount(int count)
        {
            if (count < 1) throw new ArgumentOutOfRangeException("count");
            MultiIndexCount = count;
        }

        /// <summary>Translation key of the error text while there is no error (offline or no error reported).</summary>
        protected virtual string NoErrorTranslationKey
        {
            get { return string.Empty; }
        }

        /// <summary>Translation key of the warning text while there is no warning.</summary>
        protected virtual string NoWarningTranslationKey
        {
            get { return string.Empty; }
        }

        /// <summary>
        /// Sets the error texts of the devices: the no-error text while offline or without an error, else the text of
        /// MapErrorCode (where it knows the error; otherwise the text stays as the plug-in set it).
        /// </summary>
        protected virtual void UpdateErrorText()
        {
            var vars = GlobalVariables as IDrivesVarsT;
            if (vars == null) return;
            // the single device (Drives.Device): its error's key, Errors.Nothing's without an error
            DeviceError deviceError = Online && vars.Drives.Device.Status.Error.Value ? MapErrorCode() : null;
            vars.Drives.Device.Status.ErrorDescription.Value = (deviceError ?? DrivesConstants.Errors.Nothing).TranslationKey;
            foreach (DrivesVarsT.DrivesT.MultiDeviceT.IItemT device in vars.Drives.MultiDevice)
            {
                if (!Online || !device.Status.Error.Value)
                {
                    device.Status.ErrorDescription.Value = NoErrorTranslationKey;
                }
                else
                {
                    DeviceError error = MapErrorCode();
                    if (error != null) device.Status.ErrorDescription.Value = error.TranslationKey;
                }
            }
        }

        /// <summary>Sets the warning texts of the devices as UpdateErrorText sets the error texts.</summary>
        protected virtual void UpdateWarningText()
        {
            var vars = GlobalVariables as IDrivesVarsT;
            if (vars == null) return;
            DeviceError deviceWarning = Online && vars.Drives.Device.Status.Warning.Value ? MapWarningCode() : null;
            vars.Drives.Device.Status.WarningDescription.Value = (deviceWarning ?? DrivesConstants.Warnings.Nothing).TranslationKey;
            foreach (DrivesVarsT.DrivesT.MultiDeviceT.IItemT device in vars.Drives.MultiDevice)
            {
                if (!Online || !device.Status.Warning.Value)
                {
                    device.Status.WarningDescription.Value = NoWarningTranslationKey;
                }
                else
                {
                    DeviceError warning = MapWarningCode();
                    if (warning != null) device.Status.WarningDescription.Value = warning.TranslationKey;
                }
            }
        }

        /// <summary>
        /// The unit types of the plug-in: for each assembly of the plug-in's class and its bases, the unit file
        /// &lt;assembly&gt;.Units.xml beside it, if there is one; a derived plug-in's types replace those of the same name.
        /// </summary>
        protected override Zallevia.EditorSDK.Unit.UnitTypeTable CreateUnitTable()
        {
            var assemblies = new System.Collections.Generic.List<System.Reflection.Assembly>();
            for (Type t = base.Plugin.GetType(); t != null; t = t.BaseType)
            {
                if (!assemblies.Contains(t.Assembly)) assemblies.Insert(0, t.Assembly);
            }
            Zallevia.EditorSDK.Unit.UnitTypeTable units = null;
            foreach (System.Reflection.Assembly assembly in assemblies)
            {
                string file = Path.Combine(Path.GetDirectoryName(assembly.Location), assembly.GetName().Name + ".Units.xml");
                if (!File.Exists(file)) continue;
                var loaded = new Zallevia.EditorSDK.Unit.UnitTypeTable(file);
                if (units == null) units = new Zallevia.EditorSDK.Unit.UnitTypeTable();
                foreach (Zallevia.EditorSDK.Unit.UnitType unitType in ((System.Collections.IDictionary)loaded).Values)
                {
                    if (units.Contains(unitType.Name)) units.Remove(unitType.Name);
                    units.Add(unitType);
                }
            }
            return units;
        }

        /// <summary>Name of the interface settings the drives base adds where the plug-in has none of its own.</summary>
        public const string DefaultComSettingsVariableName = "ComSettings";

        /// <summary>
        /// Where the plug-in's comm manager keeps the base's name of the interface settings (ComSettings) and the
        /// plug-in has no such variable, the settings of a device on TCP are added: ComSettings.IP (the address as a
        /// number, 127.0.0.1) and ComSettings.Port (8803, the parameter text channel of the drive stand-in).
        /// </summary>
        protected override void AddVariables(VariableCollection variables)
        {
            base.AddVariables(variables);
            DrivesCommManager comm = Plugin != null ? Plugin.DrivesCommManager : null;
            if (comm == null || variables.IndexOf(DefaultComSettingsVariableName) >= 0) return;
            System.Reflection.PropertyInfo property = comm.GetType().GetProperty("ComSettingsVariableName");
            if (property == null || property.DeclaringType != typeof(DrivesCommManager)) return;
            var settings = new ComplexVar(DefaultComSettingsVariableName);
            var ip = new UIntVar("IP");
            ip.Value = 0x7F000001u;
            var port = new IntVar("Port");
            port.Value = 8803;
            settings.Add(ip);
            settings.Add(port);
            variables.Add(settings);
        }

        /// <summary>Copies the project's values into the variable clone (arrays take the project's length first).</summary>
        public void CopyValuesToClone()
        {
            if (GlobalVariablesClone == null) return;
            foreach (Variable variable in GlobalVariables)
            {
                Variable target = GlobalVariablesClone.TryGetVariable(variable.Name);
                if (target == null || target == variable) continue;
                MatchArrayLengths(variable, target);
                target.GetValueFrom(variable, false);
            }
        }

        private static void MatchArrayLengths(Variable source, Variable target)
        {
            var sourceArray = source as ArrayVar;
            var targetArray = target as ArrayVar;
            if (sourceArray != null && targetArray != null && sourceArray.Count != targetArray.Count)
            {
                targetArray.SyncFrom(sourceArray);
                return;
            }
            var sourceComplex = source as ComplexVar;
            var targetComplex = target as ComplexVar;
            if (sourceComplex == null || targetComplex == null) return;
            foreach (Variable member in sourceComplex.Members)
            {
                Variable targetMember = targetComplex.TryGetVariable(member.Name);
                if (targetMember != null) MatchArrayLengths(member, targetMember);
            }
        }

        /// <summary>OnOnlineChanged runs whenever Drives.Device.Status.Online changes.</summary>
        protected override void AfterInit()
        {
            base.AfterInit();
            var vars = GlobalVariables as IDrivesVarsT;
            if (vars != null) vars.Drives.Device.Status.Online.ValueChanged += (sender, e) => OnOnlineChanged();
        }

        private IDrivesVarsT DrivesVars
        {
            get { return GlobalVariables as IDrivesVarsT; }
        }

        /// <summary>Whether the plug-in has control of the device (TORNETOR control).</summary>
        public bool TORNETORControl
        {
            get { return DrivesVars != null && DrivesVars.Drives.Device.Status.TORNETORControl.Value; }
        }

        /// <summary>Creates the copy of the variables that uploads fill (again).</summary>
        protected void CloneGlobalVariables()
        {
            GlobalVariablesClone = CreateGlobalVariableClone(GlobalVariables);
        }

        /// <summary>The plug-in's folder in the user's application data (created when missing).</summary>
        protected string GetPluginApplicationDataDirectory()
        {
            string folder = Path.Combine(Path.Combine(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "Zallevia"),
                                                      "TORNETOR"), Plugin.DeviceFamilyShortName ?? Plugin.GetType().Name);
            Directory.CreateDirectory(folder);
            return folder;
        }
    }
}
