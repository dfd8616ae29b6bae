// The managers of the CMMP-AS plug-in: the pages, dialogs, filters and synchronisation units reach the data manager as
// their service provider, the communication manager through the plug-in.
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Zallevia.EditorSDK;
using Zallevia.EditorSDK.Data;
using Zallevia.EditorSDK.Forms;
using Zallevia.EditorSDK.Translation;
using Zallevia.EditorSDK.Unit;
using Zallevia.TORNETOR.PlugInBase;
using Zallevia.TORNETOR.PlugInBase.Drives;
using Zallevia.TORNETOR.PlugInBase.Drives.Calculations.Calculators;
using Zallevia.TORNETOR.PlugInBase.Drives.DatabaseAccess.Domain;
using Zallevia.TORNETOR.PlugInBase.Communication;
using Zallevia.TORNETOR.PlugInBase.Drives.FirmwareManagement;
using Zallevia.TORNETOR.PlugInImplementation.CmmpAs.Communication;
using Zallevia.TORNETOR.PlugInImplementation.CmmpAs.Managers.DataManagerExtensions;
using Zallevia.TORNETOR.PlugInImplementation.CmmpAs.Managers.DataManagerExtensions.ParameterPageExtensions;
using Zallevia.TORNETOR.PlugInImplementation.CmmpAs.Managers.ManagerExtensions;
using Zallevia.TORNETOR.PlugInImplementation.CmmpAs.Panels.Controller.CAMEdit;

namespace Zallevia.TORNETOR.PlugInImplementation.CmmpAs.Managers
{
    /// <summary>The data manager of the plug-in: its variables, translation table and drives database; the pages' service provider.</summary>
    public class CmmpAsDataManager : DrivesDataManager
    {
        private readonly CalculatorFactory calculatorFactory;
        private CamDesigner camDesigner;
        private readonly ManagerExtension[] extensions;

        public CmmpAsDataManager(CmmpAsPlugIn plugin)
        {
            // the pages read the plug-in's data (its device family) through their service provider
            SetService(typeof(IPlugInBaseData), plugin);
            calculatorFactory = new DrivesCalculatorFactory(this);
            // every concrete FunctionCalc of the plug-in is registered under its type name; where the part holds two
            // generations of a calculator (folders Calculator and Calculators), the fuller Calculator one is taken
            foreach (Type type in Assembly.GetExecutingAssembly().GetTypes()
                                          .Where(t => t.IsSubclassOf(typeof(FunctionCalc)) && !t.IsAbstract)
                                          .OrderBy(t => t.Namespace == typeof(Calculator.MapToDeviceValue).Namespace ? 0 : 1))
            {
                if (calculatorFactory.GetFunction(type.Name) == null)
                {
                    calculatorFactory.AddFunction(type.Name, type);
                }
            }
            // the logic pieces of the safety module and the pages, told when the project opens and closes
            extensions = new ManagerExtension[]
            {
                new CmmpStoModuleLogic(this),
                new EthernetIpPortConfigurationPageExtension(this),
            };
        }

        /// <summary>An upload has filled the variable clone: the extensions adjust it before its values are taken.</summary>
        public void AfterUploadToVariableCollectionClone()
        {
            foreach (ManagerExtension extension in extensions) extension.AfterUploadToVariableCollectionClone();
        }

        protected override void AfterOpen()
        {
            base.AfterOpen();
            ReadCamDataFiles();
            foreach (ManagerExtension extension in extensions) extension.AfterOpen();
            Params.CmmpAs.Configuration.Controller.Id.ValueChanged += ConfigurationValueChanged;
            Params.CmmpAs.Configuration.Motor.Id.ValueChanged += ConfigurationValueChanged;
            Params.CmmpAs.Configuration.Axis.Id.ValueChanged += ConfigurationValueChanged;
            UpdateDatabaseRecords();
            // the defaults' rules run from now on (the project's values are loaded)
            if (Plugin.DefaultsManager != null) Plugin.DefaultsManager.EnableTriggers();
        }

        private void ConfigurationValueChanged(object sender, EventArgs e)
        {
            UpdateDatabaseRecords();
        }

        /// <summary>The defaults manager takes the configuration's controller, motor and axis from the drives database.</summary>
        private void UpdateDatabaseRecords()
        {
            CmmpAsDefaultsManager defaults = Plugin.DefaultsManager;
            if (defaults == null || RepositoryFactory == null) return;
            defaults.UpdateControllerFromDataBase();
            defaults.UpdateMotorDataFromDatabase();
            defaults.UpdateAxisDataFromDatabase();
        }

        /// <summary>The drives database of the plug-in's device family (created when the project opens).</summary>
        public RepositoryFactory RepositoryFactory { get; private set; }

        /// <summary>The cam discs' data points (edited by the cam pages, loaded into the drive by the cam loader).</summary>
        public CamData CamData { get; } = new CamData();

        /// <summary>The cam designer of the project's cam discs (created on first use).</summary>
        public CamDesigner CamDesigner
        {
            get { return camDesigner ?? (camDesigner = new CamDesigner(this)); }
        }

        /// <summary>The project's controller (from the drives database, by the configuration's controller id).</summary>
        public Controller Controller
        {
            get { return RepositoryFactory != null ? RepositoryFactory.GetControllerRepository().GetControllerById(Params.CmmpAs.Configuration.Controller.Id.Value) : null; }
        }

        public new CmmpAsPlugIn Plugin
        {
            get { return (CmmpAsPlugIn)base.Plugin; }
        }

        /// <summary>Whether the switches of a cam disc were changed in its view.</summary>
        public bool CamSwitchesModified { get; set; }

        /// <summary>The firmware chosen in the firmware download wizard.</summary>
        public FirmwareHeader FirmwareHeader { get; set; }

        public ICMMPASVarsT Params
        {
            get { return (ICMMPASVarsT)GlobalVariables; }
        }

        public ICMMPASVarsT ParamsClone
        {
            get { return (ICMMPASVarsT)GlobalVariablesClone; }
        }

        public CMMPASTranslationTable Translations
        {
            get { return (CMMPASTranslationTable)TransTable; }
        }

        /// <summary>The file of a cam disc's data points in the device folder (Cam&lt;index&gt;.cam).</summary>
        private string CamDataFilePath(int index)
        {
            return Path.Combine(Plugin.DevicePath, "Cam" + index + ".cam");
        }

        /// <summary>Writes the data points of the cam disc into its file (the disc's positions and the switches' lobes).</summary>
        public void CreateCamDataFile(int index)
        {
            CamData.DataPoints points = CamData.CamDataPoints[index];
            using (var writer = new BinaryWriter(File.Create(CamDataFilePath(index))))
            {
                writer.Write(points.CamDiscPoints.Length);
                foreach (long point in points.CamDiscPoints) writer.Write(point);
                writer.Write(points.LobePoints.Length);
                writer.Write(points.LobePoints);
            }
        }

        /// <summary>Deletes the file of the cam disc (the disc is not shown).</summary>
        public void DeleteCamDataFile(int index)
        {
            string path = CamDataFilePath(index);
            if (File.Exists(path))
            {
                File.Delete(path);
            }
        }

        /// <summary>Reads the data points of the cam discs whose files the device folder holds.</summary>
        private void ReadCamDataFiles()
        {
            for (int index = 0; index < CamData.MaxNumberOfCams; index++)
            {
                string path = CamDataFilePath(index);
                if (!File.Exists(path))
                {
                    continue;
                }
                using (var reader = new BinaryReader(File.OpenRead(path)))
                {
                    var discPoints = new long[reader.ReadInt32()];
                    for (int i = 0; i < discPoints.Length; i++) discPoints[i] = reader.ReadInt64();
                    CamData.CamDataPoints[index].CamDiscPoints = discPoints;
                    CamData.CamDataPoints[index].LobePoints = reader.ReadBytes(reader.ReadInt32());
                }
            }
        }

        /// <summary>Creates the folder (and its parents) when it does not exist yet.</summary>
        public void CreateDirectoryIfNecessary(string path)
        {
            if (!Directory.Exists(path))
            {
                Directory.CreateDirectory(path);
            }
        }

        /// <summary>Fills a position table row with defaults the first time it is displayed.</summary>
        public static void SetDefaultsForRowIfRequired(ICMMPASVarsT vars, int row, CMMPASVarsT.IPositionListItemT entry)
        {
            SetDefaultsForRowIfRequired(vars, row, entry, 0);
        }

        /// <summary>
        /// Fills a position table row with defaults the first time it is displayed: the entry is shown, its position is the
        /// negative software limit when that is positive (else 0, shifted by the offset) and its next entry the one after it.
        /// </summary>
        public static void SetDefaultsForRowIfRequired(ICMMPASVarsT vars, int row, CMMPASVarsT.IPositionListItemT entry, double offset)
        {
            if (entry.DisplayEnable.Value)
            {
                return;
            }
            entry.DisplayEnable.Value = true;
            double negativeLimit = vars.CmmpAs.Axis.Measure.SoftwareLimitNegative.Value;
            entry.Position.Value = (negativeLimit > 0 ? negativeLimit : 0.0) + offset;
        }

        /// <summary>Fills a cam list row with the defaults of its kind the first time it is displayed.</summary>
        public static void SetDefaultsForCamListRow(ICMMPASVarsT vars, CMMPASVarsT.ITypeCamListItemT entry, int kind)
        {
            if (entry.DisplayEnable.Value)
            {
                return;
            }
            entry.DisplayEnable.Value = true;
        }

        /// <summary>The factor of the unit item at oldIndex divided by the unit type's factor (1 / factor past the end).</summary>
        public static double CalculateFactor(UnitType unitType, int oldIndex)
        {
            double factor = 1.0;
            int index = 0;
            foreach (UnitItem unitItem in unitType)
            {
                if (index == oldIndex)
                {
                    factor = unitItem.Factor;
                    break;
                }
                index++;
            }
            return factor / unitType.Factor;
        }

        protected override VariableCollection CreateVariables()
        {
            return new CMMPASVarsT(string.Empty, GetVariantFactory());
        }

        protected override VariableCollection CreateGlobalVariableClone(VariableCollection originalVariables)
        {
            var clonedVariables = new CMMPASVarsT(new VariableCollection());
            clonedVariables.BeginInit();
            foreach (Variable variable in originalVariables)
            {
                clonedVariables.Add(variable.Clone(true, false));
            }
            clonedVariables.EndInit();
            return clonedVariables;
        }

        protected override TranslationTable CreateTransTable()
        {
            var table = new CMMPASTranslationTable(new[] { "EN", "DE" });
            table.AddLookedUpItems();
            return table;
        }

        protected override void BeforeOpen()
        {
            base.BeforeOpen();
            RepositoryFactory = new RepositoryFactory("CMMP-AS%", Path.Combine(Plugin.DeviceFamilyPath, "drives.sdf"), false);
        }

        protected override void AfterClose()
        {
            if (Plugin.DefaultsManager != null) Plugin.DefaultsManager.DisableTriggers();
            Params.CmmpAs.Configuration.Controller.Id.ValueChanged -= ConfigurationValueChanged;
            Params.CmmpAs.Configuration.Motor.Id.ValueChanged -= ConfigurationValueChanged;
            Params.CmmpAs.Configuration.Axis.Id.ValueChanged -= ConfigurationValueChanged;
            foreach (ManagerExtension extension in extensions) extension.AfterClose();
            if (RepositoryFactory != null)
            {
                RepositoryFactory.Dispose();
                RepositoryFactory = null;
            }
            base.AfterClose();
        }

        protected override CalculatorFactory GetCalcFactory()
        {
            return calculatorFactory;
        }
    }

    /// <summary>The communication manager of the plug-in: the drive's channel and the online state.</summary>
    public partial class CmmpAsCommManager : DrivesCommManager
    {
        private readonly CmmpAsPlugIn plugin;
        private CamLoader loader;

        public CmmpAsCommManager(CmmpAsPlugIn plugin)
        {
            this.plugin = plugin;
        }

        /// <summary>Loads the project's cam discs into the drive (created on first use).</summary>
        public CamLoader camLoader
        {
            get { return loader ?? (loader = new CamLoader(plugin.DataManager)); }
        }

        /// <summary>Loads the project's cam discs into the drive.</summary>
        public bool DownloadCamData()
        {
            return camLoader.DownloadCamData(plugin.DataManager.CamDesigner);
        }

        /// <summary>The interface the drive is reached through (serial, USB or Ethernet), by the active port.</summary>
        public SendReceiveInterfaceMode SendReceiveMode
        {
            get { return CmmpAsLogic.GetSendReceiveMode(((IDrivesVarsT)ServiceProvider.GlobalVariables).Drives.Plugin.Configuration.ActiveComport.Value); }
        }

        /// <summary>The timeouts (ms) of a raw command sent to the drive.</summary>
        public new int DeviceValidationSendTimeout
        {
            get { return base.DeviceValidationSendTimeout; }
        }

        public new int DeviceValidationReceiveTimeout
        {
            get { return base.DeviceValidationReceiveTimeout; }
        }

        /// <summary>A method that sends the command text to the drive as it is and takes its answer.</summary>
        public RawDataCommunicationMethod CreateRawDataCommunicationMethod(string command, int sendTimeout, int receiveTimeout)
        {
            return new RawDataCommunicationMethod(command, sendTimeout, receiveTimeout);
        }

        /// <summary>Whether the plug-in is connected to the drive.</summary>
        public bool IsOnline()
        {
            return ((IDrivesVarsT)ServiceProvider.GlobalVariables).Drives.Device.Status.Online.Value;
        }
    }
}
