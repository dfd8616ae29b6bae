/*
 * Keeps a gantry plug-in's data model in step with the drives database and with itself. It loads
 * the controller, motor, gear and axis records, copies uploaded device values into the editable
 * data, and derives position, velocity, acceleration, trace and accuracy limits from them. Opening
 * runs BeforeOpen, which builds the repository factory, then AfterOpen, which subscribes
 * value-changed handlers, registers commands and runs the first chain of updates; BeforeClose
 * removes the same handlers and commands. Handlers and commands lead into a few update methods
 * that end in UpdateAccuracy, so a change of size, feed or limit recomputes the values below it.
 * Device plug-ins derive from the class and supply the error groups, FHPP object list, maximum
 * velocity and closed-loop simulation.
 */
using System;
using System.Drawing;
using System.Globalization;
using System.Reflection;
using System.Windows.Forms;

using Zallevia.EditorSDK;
using Zallevia.EditorSDK.Data;
using Zallevia.EditorSDK.Unit;
using Zallevia.TORNETOR.PlugInBase;
using Zallevia.TORNETOR.PlugInBase.Drives;
using Zallevia.TORNETOR.PlugInBase.Drives.Calculations.Calculators;
using Zallevia.TORNETOR.PlugInBase.Drives.Limits;
using Zallevia.TORNETOR.PlugInBase.Drives.Manager;
using Zallevia.TORNETOR.PlugInImplementation.CmmoBase;
using Zallevia.TORNETOR.PlugInImplementation.CmmoBase.Calculators;
using Zallevia.TORNETOR.PlugInImplementation.CmmoBase.DocumentManagement;
using Zallevia.TORNETOR.PlugInImplementation.CmmoBase.Util;
using ModeOfOperationIndex = Zallevia.TORNETOR.PlugInBase.Drives.DrivesConstants.Enums.ModeOfOperationIndex;

namespace Zallevia.TORNETOR.PlugInImplementation.CmmoBase.Managers
{
    public abstract class CmmoBaseDataManager : DrivesDataManager
    {
        /// <summary>
        /// Loaded on the first read of Controller and then kept; the getter doesn't read the
        /// controller type ID again once this is set.
        /// </summary>
        private PlugInBase.Drives.DatabaseAccess.Domain.Controller _controller;
        /// <summary>
        /// Motor and axis record IDs taken when a configuration change starts.
        /// UpdateOnConfigurationChanged compares them with the records loaded when it ends to
        /// decide whether the axis limits are reset.
        /// </summary>
        private int? _motorIdBeforeChange, _axisIdBeforeChange;

        /// <summary>
        /// Called by UpdateConfiguration and by the "ResetErrorManagement" command, so a device
        /// plug-in rebuilds its error groups after each configuration update.
        /// </summary>
        public abstract void InitializeErrorGroups();

        public new CmmoBasePlugIn Plugin
        {
            get
            {
                // The base plug-in cast to the CMMO type; an InvalidCastException follows if the
                // manager is attached to a plug-in of another type.
                return (CmmoBasePlugIn)base.Plugin;
            }
        }
        public new ICMMOBaseVarsT Params
        {
            get
            {
                // The same global variable collection as the base's, typed as the CMMO variable
                // tree that every handler in this class reads and writes.
                return (ICMMOBaseVarsT)GlobalVariables;
            }
        }
        public new ICMMOBaseVarsT ParamsClone
        {
            get
            {
                // The clone built by CreateGlobalVariableClone below, seen through the same typed
                // interface as Params.
                return (ICMMOBaseVarsT)GlobalVariablesClone;
            }
        }
        public new CMMOBaseTranslationTable Translations
        {
            get
            {
                // The table built by CreateTransTable, cast back to its concrete type so the
                // dialog and enum texts can be read as members.
                return (CMMOBaseTranslationTable)TransTable;
            }
        }
        /// <summary>
        /// Set in BeforeOpen and disposed in BeforeClose; Controller, UpdateMotorDataFromDatabase
        /// and UpdateAxisDataFromDatabase read through it, so they need BeforeOpen to have run
        /// first.
        /// </summary>
        public PlugInBase.Drives.DatabaseAccess.Domain.RepositoryFactory RepositoryFactory { get; private set; }
        public CmmoBaseErrorGroupMapping ErrorGroupMapping { get; }

        /// <summary>The converter of the project's system of measurements (its factors to and from SI).</summary>
        public Util.SystemOfMeasurements.SystemOfUnitsConverter SystemOfUnitsConverter
        {
            // A new converter on every read, built from the current system-of-measurements index,
            // so it follows a change of the system without being cached.
            get { return new Util.SystemOfMeasurements.SystemOfUnitsConverter(Params.CmmoBase.Plugin.SystemOfMeasurements.Index); }
        }
        public PlugInBase.Drives.DatabaseAccess.Domain.Controller Controller
        {
            // Requires RepositoryFactory, so it can only be read after BeforeOpen. A null result
            // isn't cached, so each later read queries the repository again until a controller is
            // found.
            get { return _controller ?? (_controller = RepositoryFactory.GetControllerRepository().GetControllerById(Params.CmmoBase.Data.Configuration.Controller.TypeID.Value)); }
        }
        /// <summary>
        /// Replaced on each UpdateMotorDataFromDatabase from the configured motor type ID; null
        /// when the database has no motor with that ID for the controller.
        /// </summary>
        public PlugInBase.Drives.DatabaseAccess.Domain.Motor Motor { get; private set; }
        /// <summary>
        /// Replaced on each UpdateAxisDataFromDatabase. Its feed constant is changed in memory: 38
        /// when the record has none, 87 for size Entry40.
        /// </summary>
        public PlugInBase.Drives.DatabaseAccess.Domain.Axis Axis { get; private set; }
        /// <summary>The motor gear of the configuration (null: none), loaded with the motor.</summary>
        public PlugInBase.Drives.DatabaseAccess.Domain.Gear MotorGear { get; private set; }
        /// <summary>
        /// Built in the constructor and filled with every function calculator type found in this
        /// assembly; GetCalcFactory hands this same instance to the base.
        /// </summary>
        protected CalculatorFactory CalculatorFactory { get; }
        /// <summary>
        /// Created as the last step of AfterOpen, after the first updates have run, and disposed as
        /// the first step of BeforeClose.
        /// </summary>
        public DataChangeObserver DataChangeObserver { get; private set; }

        public virtual ZalleviaParameterFileManager ParameterFileManager { get; protected set; }

        /// <summary>The device's FHPP object list for the FHPP+ editor; null: the device has none.</summary>
        public virtual PlugInBase.Drives.FHPPPlusEditor.Interfaces.IFHPPObjectList LoadFhppObjectList()
        {
            // The base returns null, so the cast in AfterOpen leaves FhppObjectList null for a
            // device that doesn't override this.
            return null;
        }

        /// <summary>The highest motor speed (1/min) of controller, motor and axis (the device plug-ins know theirs).</summary>
        protected virtual double GetMaximumVelocity()
        {
            // The base gives 0, so for a device without a size UpdateVelocityAccelerationLimits
            // computes a technical velocity maximum of 0 unless a device plug-in overrides this.
            return 0.0;
        }

        /// <summary>Runs the closed-loop simulation with the given load (percent) and takes its gains over.</summary>
        protected virtual SimulationResult ExecuteSimulation(int percent)
        {
            // The base does nothing and reports failure; the two simulation commands ignore the
            // result.
            return SimulationResult.Failed;
        }

        /// <summary>
        /// Detaches the handlers a device plug-in keeps on the rows of the record table while rows are moved (the base
        /// keeps none).
        /// </summary>
        protected virtual void RemoveExtraLoadValueChangedEvents()
        {
        }

        /// <summary>Attaches them again once the rows are in place.</summary>
        protected virtual void AddExtraLoadValueChangedEvents()
        {
        }

        /// <summary>Whether the closed-loop values must be calculated again (e.g. for an outdated firmware).</summary>
        protected virtual bool IsClosedLoopCalculationNecessary()
        {
            // The base reports that no new calculation is needed.
            return false;
        }

        protected CmmoBaseDataManager() : base()
        {
            // Passes this manager to the factory, which the base later gets through
            // GetCalcFactory.
            CalculatorFactory = new DrivesCalculatorFactory(this);

            // Scans the executing assembly's types by reflection, so a new calculator class in
            // this assembly is picked up without registration code.
            foreach (Type type in Assembly.GetExecutingAssembly().GetTypes())
            {
                // Only concrete subclasses can be instantiated, so abstract calculator bases are
                // skipped.
                if (type.IsSubclassOf(typeof(FunctionCalc)) && !type.IsAbstract)
                {
                    // Registered under the simple type name, without its namespace.
                    CalculatorFactory.AddFunction(type.Name, type);
                }
            }

            ErrorGroupMapping = new CmmoBaseErrorGroupMapping();
            // the device plug-ins set their own manager when they open
            ParameterFileManager = new ZalleviaParameterFileManager(this);
        }


        protected override VariableCollection CreateVariables()
        {
            // The root collection of the CMMO variable tree, built with this manager's variant
            // factory.
            return new CMMOBaseVarsT(string.Empty, this.GetVariantFactory());
        }

        protected override VariableCollection CreateGlobalVariableClone(VariableCollection originalVariables)
        {
            // The clone is a fresh typed collection, filled below from the original variables.
            CMMOBaseVarsT collection = new CMMOBaseVarsT(new VariableCollection());

            // BeginInit and EndInit bracket the adds, so the collection completes its setup once,
            // after all variables are in.
            collection.BeginInit();
            foreach (EditorSDK.Data.Variable var in originalVariables)
            {
                // Each variable is cloned, so changes to the clone don't reach the original
                // variables through shared objects.
                collection.Add(var.Clone(true, false));
            }
            collection.EndInit();

            return collection;
        }

        protected override EditorSDK.Translation.TranslationTable CreateTransTable()
        {
            // Two language columns, English first and then German.
            return new CMMOBaseTranslationTable(new string[] { "EN", "DE" });
        }

        protected override UnitTypeTable CreateUnitTable()
        {
            // Builds the base's unit table first, so its unit items exist before their texts are
            // added below.
            UnitTypeTable units = base.CreateUnitTable();
            // Each unit text is an item of the translation table, standing as its own text as the
            // table's IDs do, so the grids' unit columns show it.
            foreach (UnitType unitType in ((System.Collections.IDictionary)units).Values)
            {
                foreach (UnitItem item in unitType)
                {
                    Translations.CreateItem(item.Text);
                }
            }
            return units;
        }

        protected override CalculatorFactory GetCalcFactory()
        {
            return CalculatorFactory;
        }

        protected override void AfterInit()
        {
            // The base runs first, so the variables and unit table exist before the decimal places
            // are read from them.
            base.AfterInit();

            // Four entries, one for each system-of-measurements index 0 to 3; for each, the
            // defaults for position, velocity and acceleration are that unit item's edit
            // precision.
            for (int i = 0; i < 4; i++)
            {
                Params.CmmoBase.Plugin.SystemOfMeasurements.DecimalPlaces[i].Position.Default.Value = UnitTypeIndexer.GetUnitItem(((TORNETOR.PlugInBase.PlugInServiceProvider)this.Plugin.DataManager).UnitTable["Position"], i).EditPrecision;
                Params.CmmoBase.Plugin.SystemOfMeasurements.DecimalPlaces[i].Velocity.Default.Value = UnitTypeIndexer.GetUnitItem(((TORNETOR.PlugInBase.PlugInServiceProvider)this.Plugin.DataManager).UnitTable["Velocity"], i).EditPrecision;
                Params.CmmoBase.Plugin.SystemOfMeasurements.DecimalPlaces[i].Acceleration.Default.Value = UnitTypeIndexer.GetUnitItem(((TORNETOR.PlugInBase.PlugInServiceProvider)this.Plugin.DataManager).UnitTable["Acceleration"], i).EditPrecision;
            }

            // Only a new project also takes these precisions as its current decimal places; an
            // opened project keeps its stored ones, and only the defaults are refreshed.
            if (this.Virgin)
            {
                for (int i = 0; i < 4; i++)
                {
                    Params.CmmoBase.Plugin.SystemOfMeasurements.DecimalPlaces[i].Position.DecimalPlaces.Value = UnitTypeIndexer.GetUnitItem(((TORNETOR.PlugInBase.PlugInServiceProvider)this.Plugin.DataManager).UnitTable["Position"], i).EditPrecision;
                    Params.CmmoBase.Plugin.SystemOfMeasurements.DecimalPlaces[i].Velocity.DecimalPlaces.Value = UnitTypeIndexer.GetUnitItem(((TORNETOR.PlugInBase.PlugInServiceProvider)this.Plugin.DataManager).UnitTable["Velocity"], i).EditPrecision;
                    Params.CmmoBase.Plugin.SystemOfMeasurements.DecimalPlaces[i].Acceleration.DecimalPlaces.Value = UnitTypeIndexer.GetUnitItem(((TORNETOR.PlugInBase.PlugInServiceProvider)this.Plugin.DataManager).UnitTable["Acceleration"], i).EditPrecision;
                }
            }
        }

        protected override void BeforeOpen()
        {
            // The base runs first; then the repository factory, which reads the database, is
            // created for the plug-in's controller pattern.
            base.BeforeOpen();

            try
            {
                RepositoryFactory = new PlugInBase.Drives.DatabaseAccess.Domain.RepositoryFactory(Plugin.ControllerPattern);
            }
            catch (System.InvalidOperationException e)
            {
                // A failure to open the database is rethrown as a general exception with an
                // installation message, keeping the original as the inner exception.
                throw new System.Exception("Please install Microsoft SQL Server Compact 3.5!", e);
            }
            PlugInBase.Drives.DatabaseAccess.Domain.IDeveloperModeRepository developerModeRepository = RepositoryFactory.GetDeveloperModeRepository();
            // The developer-mode status comes from the database repository's answer for the given
            // key on every open.
            Params.CmmoBase.Plugin.Status.DevelopersModeActive.Value = developerModeRepository.EnableDeveloperMode("<DEVELOPER_MODE_KEY>");
        }

        protected override void AfterOpen()
        {
            // The base's open runs first. The FHPP list and the defaults manager's triggers are
            // set up before any value below is written.
            base.AfterOpen();
            FhppObjectList = LoadFhppObjectList() as PlugInBase.Drives.FHPPPlusEditor.Classes.FHPPObjectList;
            Plugin.DefaultsManager.EnableTriggers();

            //Plugin Version Information
            Version version = Assembly.GetExecutingAssembly().GetName().Version;
            Params.CmmoBase.Plugin.Configuration.Version.Major.Value = version.Major;
            Params.CmmoBase.Plugin.Configuration.Version.Minor.Value = version.Minor;
            Params.CmmoBase.Plugin.Configuration.Version.Patch.Value = version.Build;
            Params.CmmoBase.Plugin.Configuration.Version.Build.Value = version.Revision;

            // Only Ethernet communication is offered, and changing the Ethernet port and scanning
            // are turned off.
            UsesEthernet = true;
            UsesRS232 = false;

            Params.Drives.Plugin.Configuration.EthernetPortChangeSupported.Value = false;
            Params.Drives.Plugin.Configuration.EthernetScanSupported.Value = false;

            // Each handler subscribed here is removed in BeforeClose. A new subscription needs its
            // matching removal there, or the handler keeps running on the variables after the
            // close.
            Params.Drives.Device.Status.Offline.ValueChanged += Offline_ValueChanged;
            Params.CmmoBase.Data.Axis.Setpoints.CommonRestrictions.Velocity.ValueChanged += RestrictedVelocity_ValueChanged;
            Params.CmmoBase.Data.Axis.Setpoints.CommonRestrictions.Acceleration.ValueChanged += RestrictedAcceleration_ValueChanged;
            Params.CmmoBase.Data.Axis.Measurements.PointOfOrigin.ValueChanged += PointOfOrigin_ValueChanged;
            Params.CmmoBase.Data.Axis.Measurements.ProjectZeroPointX.ValueChanged += ProjectZeroPoint_ValueChanged;
            Params.CmmoBase.Data.Axis.Measurements.ProjectZeroPointY.ValueChanged += ProjectZeroPoint_ValueChanged;
            Params.CmmoBase.Data.Axis.Measurements.SoftwareLimitNegativeX.ValueChanged += SoftwareLimit_ValueChanged;
            Params.CmmoBase.Data.Axis.Measurements.SoftwareLimitPositiveX.ValueChanged += SoftwareLimit_ValueChanged;
            Params.CmmoBase.Data.Axis.Measurements.SoftwareLimitNegativeY.ValueChanged += SoftwareLimit_ValueChanged;
            Params.CmmoBase.Data.Axis.Measurements.SoftwareLimitPositiveY.ValueChanged += SoftwareLimit_ValueChanged;
            Params.CmmoBase.Data.Axis.Measurements.FeedConstantMeasuredM1.ValueChanged += Feed_ValueChanged;
            Params.CmmoBase.Data.Axis.Measurements.FeedConstantMeasuredM2.ValueChanged += Feed_ValueChanged;
            Params.CmmoBase.Data.Axis.Homing.Parameters.SearchVelocity.ValueChanged += SearchVelocity_ValueChanged;
            Params.CmmoBase.Runtime.Measurements.UsableStrokeX.ValueChanged += UsableStroke_ValueChanged;
            Params.CmmoBase.Runtime.Measurements.UsableStrokeY.ValueChanged += UsableStroke_ValueChanged;
            Params.CmmoBase.Data.Motor.Operation.MotorCurrent.MaximumCurrent.ValueChanged += MaximumCurrent_ValueChanged;
            Params.CmmoBase.Plugin.Configuration.ChangingConfiguration.ValueChanged += ChangingConfiguration_ValueChanged;
            Params.CmmoBase.Plugin.SystemOfMeasurements.Linear.ValueChanged += SystemOfMeasurements_ValueChanged;
            Params.CmmoBase.Plugin.SystemOfMeasurements.Rotative.ValueChanged += SystemOfMeasurements_ValueChanged;

            // The four trace channels each take two handlers, one for digital and one for numeric
            // data, because UpdateTraceConfiguration counts a channel as active when either of
            // them is set.
            Params.CmmoBase.Data.Trace.Configuration.Channel[0].DigitalData.ValueChanged += TraceChannelConfiguration_ValueChanged;
            Params.CmmoBase.Data.Trace.Configuration.Channel[0].NumericData.ValueChanged += TraceChannelConfiguration_ValueChanged;
            Params.CmmoBase.Data.Trace.Configuration.Channel[1].DigitalData.ValueChanged += TraceChannelConfiguration_ValueChanged;
            Params.CmmoBase.Data.Trace.Configuration.Channel[1].NumericData.ValueChanged += TraceChannelConfiguration_ValueChanged;
            Params.CmmoBase.Data.Trace.Configuration.Channel[2].DigitalData.ValueChanged += TraceChannelConfiguration_ValueChanged;
            Params.CmmoBase.Data.Trace.Configuration.Channel[2].NumericData.ValueChanged += TraceChannelConfiguration_ValueChanged;
            Params.CmmoBase.Data.Trace.Configuration.Channel[3].DigitalData.ValueChanged += TraceChannelConfiguration_ValueChanged;
            Params.CmmoBase.Data.Trace.Configuration.Channel[3].NumericData.ValueChanged += TraceChannelConfiguration_ValueChanged;
            Params.CmmoBase.Data.Trace.Configuration.TraceSettings.Resolution.ValueChanged += TraceResolution_ValueChanged;

            // Commands sent by pages and other managers are routed to these methods; BeforeClose
            // unregisters the same seven.
            RegCommandHandler("UpdateConfiguration", UpdateConfiguration);
            RegCommandHandler("UpdateOnConfigurationChanged", UpdateOnConfigurationChanged);
            RegCommandHandler("ResetPages", OnResetPages);
            RegCommandHandler("ResetErrorManagement", ResetErrorManagement);
            RegCommandHandler("UpdateStrokeLimits", UpdateStrokeLimits);
            RegCommandHandler("SimulateClosedLoopSettings", SimulateClosedLoopSettings);
            RegCommandHandler("SimulateClosedLoopSettingsSilently", SimulateClosedLoopSettingsSilently);

            // A new project first resets the configuration and every page, so the updates below
            // start from default values.
            if (Virgin)
            {
                SendCommand("ResetConfiguration", CommandEventArgs.Empty);
                ResetPages(true);
            }

            // Fixed order: the decimal places first, then the motor and axis records that the
            // limits read, then the limits themselves, then the page resets that read those
            // limits.
            UpdateDecimalPlaces();
            UpdateMotorDataFromDatabase();
            UpdateAxisDataFromDatabase();
            UpdatePositionLimits();
            UpdateVelocityAccelerationLimits();
            SendCommand("ResetLimits", CommandEventArgs.Empty);
            SendCommand("ResetManualMove", CommandEventArgs.Empty);
            UpdateTraceConfiguration();

            // Created last, so the writes made while opening happen before it exists.
            DataChangeObserver = new DataChangeObserver(this);
        }

        protected override void BeforeClose()
        {
            // The observer and repository factory are disposed before the handlers are removed. A
            // value change in between still reaches the handlers, and a handler that reads the
            // database would then use the disposed factory.
            DataChangeObserver.Dispose();
            RepositoryFactory.Dispose();

            // Mirrors the subscriptions in AfterOpen one for one.
            Params.Drives.Device.Status.Offline.ValueChanged -= Offline_ValueChanged;
            Params.CmmoBase.Data.Axis.Setpoints.CommonRestrictions.Velocity.ValueChanged -= RestrictedVelocity_ValueChanged;
            Params.CmmoBase.Data.Axis.Setpoints.CommonRestrictions.Acceleration.ValueChanged -= RestrictedAcceleration_ValueChanged;
            Params.CmmoBase.Data.Axis.Measurements.PointOfOrigin.ValueChanged -= PointOfOrigin_ValueChanged;
            Params.CmmoBase.Data.Axis.Measurements.ProjectZeroPointX.ValueChanged -= ProjectZeroPoint_ValueChanged;
            Params.CmmoBase.Data.Axis.Measurements.ProjectZeroPointY.ValueChanged -= ProjectZeroPoint_ValueChanged;
            Params.CmmoBase.Data.Axis.Measurements.SoftwareLimitNegativeX.ValueChanged -= SoftwareLimit_ValueChanged;
            Params.CmmoBase.Data.Axis.Measurements.SoftwareLimitPositiveX.ValueChanged -= SoftwareLimit_ValueChanged;
            Params.CmmoBase.Data.Axis.Measurements.SoftwareLimitNegativeY.ValueChanged -= SoftwareLimit_ValueChanged;
            Params.CmmoBase.Data.Axis.Measurements.SoftwareLimitPositiveY.ValueChanged -= SoftwareLimit_ValueChanged;
            Params.CmmoBase.Data.Axis.Measurements.FeedConstantMeasuredM1.ValueChanged -= Feed_ValueChanged;
            Params.CmmoBase.Data.Axis.Measurements.FeedConstantMeasuredM2.ValueChanged -= Feed_ValueChanged;
            Params.CmmoBase.Data.Axis.Homing.Parameters.SearchVelocity.ValueChanged -= SearchVelocity_ValueChanged;
            Params.CmmoBase.Runtime.Measurements.UsableStrokeX.ValueChanged -= UsableStroke_ValueChanged;
            Params.CmmoBase.Runtime.Measurements.UsableStrokeY.ValueChanged -= UsableStroke_ValueChanged;
            Params.CmmoBase.Data.Motor.Operation.MotorCurrent.MaximumCurrent.ValueChanged -= MaximumCurrent_ValueChanged;
            Params.CmmoBase.Plugin.Configuration.ChangingConfiguration.ValueChanged -= ChangingConfiguration_ValueChanged;
            Params.CmmoBase.Plugin.SystemOfMeasurements.Linear.ValueChanged -= SystemOfMeasurements_ValueChanged;
            Params.CmmoBase.Plugin.SystemOfMeasurements.Rotative.ValueChanged -= SystemOfMeasurements_ValueChanged;

            Params.CmmoBase.Data.Trace.Configuration.Channel[0].DigitalData.ValueChanged -= TraceChannelConfiguration_ValueChanged;
            Params.CmmoBase.Data.Trace.Configuration.Channel[0].NumericData.ValueChanged -= TraceChannelConfiguration_ValueChanged;
            Params.CmmoBase.Data.Trace.Configuration.Channel[1].DigitalData.ValueChanged -= TraceChannelConfiguration_ValueChanged;
            Params.CmmoBase.Data.Trace.Configuration.Channel[1].NumericData.ValueChanged -= TraceChannelConfiguration_ValueChanged;
            Params.CmmoBase.Data.Trace.Configuration.Channel[2].DigitalData.ValueChanged -= TraceChannelConfiguration_ValueChanged;
            Params.CmmoBase.Data.Trace.Configuration.Channel[2].NumericData.ValueChanged -= TraceChannelConfiguration_ValueChanged;
            Params.CmmoBase.Data.Trace.Configuration.Channel[3].DigitalData.ValueChanged -= TraceChannelConfiguration_ValueChanged;
            Params.CmmoBase.Data.Trace.Configuration.Channel[3].NumericData.ValueChanged -= TraceChannelConfiguration_ValueChanged;
            Params.CmmoBase.Data.Trace.Configuration.TraceSettings.Resolution.ValueChanged -= TraceResolution_ValueChanged;

            UnregCommandHandler("UpdateConfiguration", UpdateConfiguration);
            UnregCommandHandler("UpdateOnConfigurationChanged", UpdateOnConfigurationChanged);
            UnregCommandHandler("ResetPages", OnResetPages);
            UnregCommandHandler("ResetErrorManagement", ResetErrorManagement);
            UnregCommandHandler("UpdateStrokeLimits", UpdateStrokeLimits);
            UnregCommandHandler("SimulateClosedLoopSettings", SimulateClosedLoopSettings);
            UnregCommandHandler("SimulateClosedLoopSettingsSilently", SimulateClosedLoopSettingsSilently);

            // The base's close runs last, after this class has released what it registered.
            base.BeforeClose();
        }

        protected override void AfterUpload()
        {
            // The base's upload runs first, so the Device branch holds the uploaded values before
            // they are copied into the Data branch below.
            base.AfterUpload();

            // The configuration IDs and ratios come first, because the database loads right below
            // read the motor type, gear and axis type IDs.
            Params.CmmoBase.Data.Configuration.Controller.EncoderResolution.Value = Params.CmmoBase.Device.Configuration.Controller.EncoderResolution.Value;
            Params.CmmoBase.Data.Configuration.Motor.TypeID.Value = Params.CmmoBase.Device.Configuration.Motor.TypeID.Value;
            Params.CmmoBase.Data.Configuration.Motor.GearID.Value = Params.CmmoBase.Device.Configuration.Motor.GearID.Value;
            Params.CmmoBase.Data.Configuration.Motor.GearRatio.Numerator.Value = Params.CmmoBase.Device.Configuration.Motor.GearRatio.Numerator.Value;
            Params.CmmoBase.Data.Configuration.Motor.GearRatio.Denominator.Value = Params.CmmoBase.Device.Configuration.Motor.GearRatio.Denominator.Value;
            Params.CmmoBase.Data.Configuration.Axis.TypeID.Value = Params.CmmoBase.Device.Configuration.Axis.TypeID.Value;
            Params.CmmoBase.Data.Configuration.Axis.Unlimited.Value = Params.CmmoBase.Device.Configuration.Axis.Unlimited.Value;
            Params.CmmoBase.Data.Configuration.Axis.ExternalGearRatio.Numerator.Value = Params.CmmoBase.Device.Configuration.Axis.ExternalGearRatio.Numerator.Value;
            Params.CmmoBase.Data.Configuration.Axis.ExternalGearRatio.Denominator.Value = Params.CmmoBase.Device.Configuration.Axis.ExternalGearRatio.Denominator.Value;
            // the page resets that the uploaded values below start read the motor and axis the upload took; the device's motor
            // values below replace the drives database's
            UpdateMotorDataFromDatabase();
            UpdateAxisDataFromDatabase();
            // Written after the database load, because ConfigurationHelper.SetMotor in that load
            // would otherwise overwrite the device's motor values with the database's.
            Params.CmmoBase.Data.Configuration.Motor.PolePairs.Value = Params.CmmoBase.Device.Configuration.Motor.PolePairs.Value;
            Params.CmmoBase.Data.Configuration.Motor.I2TUp.Value = Params.CmmoBase.Device.Configuration.Motor.I2TUp.Value;
            Params.CmmoBase.Data.Configuration.Motor.I2TDown.Value = Params.CmmoBase.Device.Configuration.Motor.I2TDown.Value;
            Params.CmmoBase.Data.Configuration.Motor.RatedCurrent.Value = Params.CmmoBase.Device.Configuration.Motor.RatedCurrent.Value;
            Params.CmmoBase.Data.Configuration.Motor.Inductance.Value = Params.CmmoBase.Device.Configuration.Motor.Inductance.Value;
            Params.CmmoBase.Data.Configuration.Motor.Resistance.Value = Params.CmmoBase.Device.Configuration.Motor.Resistance.Value;
            Params.CmmoBase.Data.Configuration.Motor.Commutation.Angle.Value = Params.CmmoBase.Device.Configuration.Motor.Commutation.Angle.Value;
            Params.CmmoBase.Data.Configuration.Motor.Commutation.StartVelocity.Value = Params.CmmoBase.Device.Configuration.Motor.Commutation.StartVelocity.Value;
            Params.CmmoBase.Data.Configuration.Motor.Commutation.MaxVelocity.Value = Params.CmmoBase.Device.Configuration.Motor.Commutation.MaxVelocity.Value;
            Params.CmmoBase.Data.Configuration.Excm.PolarityInverse.Value = Params.CmmoBase.Device.Configuration.Excm.PolarityInverse.Value;
            Params.CmmoBase.Data.ApplicationData.Settings.Load.Value = Params.CmmoBase.Device.ApplicationData.Settings.Load.Value;
            Params.CmmoBase.Data.ApplicationData.UsedFunctions.RecordSequence.Value = Params.CmmoBase.Device.ApplicationData.UsedFunctions.RecordSequence.Value;
            Params.CmmoBase.Data.ApplicationData.UsedFunctions.AsymmetricRampGenerator.Value = Params.CmmoBase.Device.ApplicationData.UsedFunctions.AsymmetricRampGenerator.Value;
            Params.CmmoBase.Data.ApplicationData.UsedFunctions.PositionComparator.Value = Params.CmmoBase.Device.ApplicationData.UsedFunctions.PositionComparator.Value;
            Params.CmmoBase.Data.ApplicationData.UsedFunctions.VelocityComparator.Value = Params.CmmoBase.Device.ApplicationData.UsedFunctions.VelocityComparator.Value;
            Params.CmmoBase.Data.ApplicationData.UsedFunctions.TimeComparator.Value = Params.CmmoBase.Device.ApplicationData.UsedFunctions.TimeComparator.Value;
            Params.CmmoBase.Data.ApplicationData.UsedFunctions.ForceComparator.Value = Params.CmmoBase.Device.ApplicationData.UsedFunctions.ForceComparator.Value;
            Params.CmmoBase.Data.ApplicationData.DigitalIO.DOUT6.Value = Params.CmmoBase.Device.ApplicationData.DigitalIO.DOUT6.Value;
            Params.CmmoBase.Data.ApplicationData.DigitalIO.DOUT7.Value = Params.CmmoBase.Device.ApplicationData.DigitalIO.DOUT7.Value;
            Params.CmmoBase.Data.ApplicationData.DigitalIO.AutomaticSaveAfterTeach.Value = Params.CmmoBase.Device.ApplicationData.DigitalIO.AutomaticSaveAfterTeach.Value;

            Params.CmmoBase.Data.Axis.Options.SwitchConfiguration.Value = Params.CmmoBase.Device.Axis.Options.SwitchConfiguration.Value;
            Params.CmmoBase.Data.Axis.Homing.Method.Target.Value = Params.CmmoBase.Device.Axis.Homing.Method.Target.Value;
            Params.CmmoBase.Data.Axis.Homing.Method.Direction.Value = Params.CmmoBase.Device.Axis.Homing.Method.Direction.Value;
            Params.CmmoBase.Data.Axis.Homing.ExtraParameters.CrawlingVelocity.Value = Params.CmmoBase.Device.Axis.Homing.ExtraParameters.CrawlingVelocity.Value;
            Params.CmmoBase.Data.Axis.Homing.ExtraParameters.DriveVelocity.Value = Params.CmmoBase.Device.Axis.Homing.ExtraParameters.DriveVelocity.Value;
            Params.CmmoBase.Data.Axis.Homing.ExtraParameters.VelocityLimit.Value = Params.CmmoBase.Device.Axis.Homing.ExtraParameters.VelocityLimit.Value;
            Params.CmmoBase.Data.Axis.Homing.ExtraParameters.MessageDelay.Value = Params.CmmoBase.Device.Axis.Homing.ExtraParameters.MessageDelay.Value;
            Params.CmmoBase.Data.Axis.Homing.ExtraParameters.GoToAxisZeroPoint.Value = Params.CmmoBase.Device.Axis.Homing.ExtraParameters.GoToAxisZeroPoint.Value;
            Params.CmmoBase.Data.Axis.Homing.ExtraParameters.AutomaticHoming.Value = Params.CmmoBase.Device.Axis.Homing.ExtraParameters.AutomaticHoming.Value;
            Params.CmmoBase.Data.Axis.Homing.ExtraParameters.Timeout.Value = Params.CmmoBase.Device.Axis.Homing.ExtraParameters.Timeout.Value;

            Params.CmmoBase.Data.Axis.Measurements.AxisZeroPoint.Value = Params.CmmoBase.Device.Axis.Measurements.AxisZeroPoint.Value;

            Params.CmmoBase.Data.Motor.Operation.OperationMode.Value = Params.CmmoBase.Device.Motor.Operation.OperationMode.Value;
            Params.CmmoBase.Data.Motor.Operation.MotorCurrent.MaximumCurrent.Value = Params.CmmoBase.Device.Motor.Operation.MotorCurrent.MaximumCurrent.Value;
            Params.CmmoBase.Data.Motor.Operation.MotorCurrent.HoldForce.Value = Params.CmmoBase.Device.Motor.Operation.MotorCurrent.HoldForce.Value;
            Params.CmmoBase.Data.Motor.Operation.Messages.VoltageLimit24VLow.Value = Params.CmmoBase.Device.Motor.Operation.Messages.VoltageLimit24VLow.Value;
            Params.CmmoBase.Data.Motor.Operation.Messages.VoltageLimit24VHigh.Value = Params.CmmoBase.Device.Motor.Operation.Messages.VoltageLimit24VHigh.Value;
            Params.CmmoBase.Data.Motor.Operation.Messages.VoltageLimit48VLow.Value = Params.CmmoBase.Device.Motor.Operation.Messages.VoltageLimit48VLow.Value;
            Params.CmmoBase.Data.Motor.Operation.Messages.VoltageLimit48VHigh.Value = Params.CmmoBase.Device.Motor.Operation.Messages.VoltageLimit48VHigh.Value;

            Params.CmmoBase.Data.Motor.BrakeControl.LockDelay.Value = Params.CmmoBase.Device.Motor.BrakeControl.LockDelay.Value;
            Params.CmmoBase.Data.Motor.BrakeControl.UnlockDelay.Value = Params.CmmoBase.Device.Motor.BrakeControl.UnlockDelay.Value;
            
            Params.CmmoBase.Data.Controller.ClosedLoop.TorqueFeedForeward.Base.Numerator.Value = Params.CmmoBase.Device.Controller.ClosedLoop.TorqueFeedForeward.Base.Numerator.Value;
            Params.CmmoBase.Data.Controller.ClosedLoop.TorqueFeedForeward.Base.Denominator.Value = Params.CmmoBase.Device.Controller.ClosedLoop.TorqueFeedForeward.Base.Denominator.Value;
            Params.CmmoBase.Data.Controller.ClosedLoop.TorqueFeedForeward.Velocity.Numerator.Value = Params.CmmoBase.Device.Controller.ClosedLoop.TorqueFeedForeward.Velocity.Numerator.Value;
            Params.CmmoBase.Data.Controller.ClosedLoop.TorqueFeedForeward.Velocity.Denominator.Value = Params.CmmoBase.Device.Controller.ClosedLoop.TorqueFeedForeward.Velocity.Denominator.Value;

            // A device whose uploaded motor type ID matches no record gets the ID that follows
            // from its size and brake variant, and the motor is loaded again.
            if (Motor == null)
            {
                UpdateMotorTypeId();
                UpdateMotorDataFromDatabase();
            }

            // The same fallback for the axis. UpdateAxisTypeId changes the ID only for the three
            // known sizes, so an axis of another size stays null after the reload.
            if (Axis == null)
            {
                UpdateAxisTypeId();
                UpdateAxisDataFromDatabase();
            }

            // A gantry's feed constant is set by its size here: 87 for Entry40 and 38 otherwise,
            // replacing the value from the database; a device without a size keeps its axis's.
            if (Axis != null && Params.CmmoBase.Data.Configuration.Excm.Size.Value != CMMOBaseVarsT.ExcmSizesEnum.NotDefined)
            {
                // This sets the in-memory axis record and the configured feed. For example, size
                // Entry40 gives a feed of 87, and Entry10 or Entry30 gives 38.
                if (Params.CmmoBase.Data.Configuration.Excm.Size.Value == CMMOBaseVarsT.ExcmSizesEnum.Entry40)
                {
                    Axis.FeedConstant = 87.0;
                }
                else
                {
                    Axis.FeedConstant = 38.0;
                }
                Params.CmmoBase.Data.Configuration.Axis.Feed.Value = Axis.FeedConstant.Value;
            }

            //check for valid plugin name and update it
            string deviceName = Params.Drives.Device.Data.DeviceName.Value.Trim();
            if (Plugin.CheckPlugInNameIsValidAndUnique(deviceName))
            {
                Plugin.PluginName = deviceName;
            }

            // The pages that read the new limits and configuration are refreshed after all values
            // above are set.
            SendCommand("ResetLimits", CommandEventArgs.Empty);
            SendCommand("ResetManualMove", CommandEventArgs.Empty);
            SendCommand("UpdateConfigurationPage", CommandEventArgs.Empty);
            SendCommand("UpdateFieldbusPage", CommandEventArgs.Empty);

        }

        protected override void AfterSync()
        {
            // After the base's synchronisation, the polarity follows from the motor position: Top
            // gives inverse polarity, and any other position gives normal polarity, whatever the
            // size.
            base.AfterSync();

            if (Params.CmmoBase.Data.Configuration.Excm.MotorPosition.Value == CMMOBaseVarsT.MotorPositionsEnum.Top)
            {
                Params.CmmoBase.Data.Configuration.Excm.PolarityInverse.Value = true;
            }
            else
            {
                Params.CmmoBase.Data.Configuration.Excm.PolarityInverse.Value = false;
            }

            // The record table defaults, limits and manual move page are refreshed after the
            // polarity is set.
            SendCommand("ResetRecordTableDefaults", CommandEventArgs.Empty);
            SendCommand("ResetLimits", CommandEventArgs.Empty);
            SendCommand("ResetManualMove", CommandEventArgs.Empty);
        }

        public override void SetTORNETORControlInDevice(bool enable, bool userInitiated)
        {
            // The control status is read from the device first, so the lock and control flags
            // checked below are current.
            DrivesCommManager.ExecuteSyncMethod("CheckTORNETORControlStatus");

            // Another interface holds the control lock and this tool doesn't have control, so the
            // base isn't called and an error dialog names the interface that holds it.
            if (Params.CmmoBase.Runtime.TORNETORControlLock.Value && !Params.Drives.Device.Status.TORNETORControl.Value)
            {
                string currentInterface = Params.CmmoBase.Runtime.TORNETORControlInterface.EnumEntries.GetTranslatedText((int)Params.CmmoBase.Runtime.TORNETORControlInterface.Value, Translations);

                MessageBox.Show(string.Format(CultureInfo.CurrentCulture, Translations.DialogDeviceControlMessage.TranslatedMsg, currentInterface), Translations.DialogDeviceControlTitle.TranslatedMsg, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            else
            {
                // The base takes or releases control; the flags read below are those it leaves.
                base.SetTORNETORControlInDevice(enable, userInitiated);

                // After gaining control, a synchronisation is started when the user asked for
                // control or a login acknowledgement is pending, and the pending flag is cleared
                // first so it runs only once.
                if (Params.Drives.Device.Status.TORNETORControl.Value && (userInitiated || Params.CmmoBase.Plugin.Configuration.AcknowledgeErrorLogin.Value))
                {
                    Params.CmmoBase.Plugin.Configuration.AcknowledgeErrorLogin.Value = false;
                    SendCommand("SynchronizeTornetor", CommandEventArgs.Empty);
                }
                // When control was requested and granted, the enable-operation state held in the
                // data is sent to the device again.
                if (enable)
                {
                    if (Params.Drives.Device.Status.TORNETORControl.Value)
                    {
                        SetEnableOperationInDevice(Params.Drives.Device.Status.EnableOperation.Value);
                    }
                }
            }
        }

        /// <summary>
        /// Left empty, so the base's I/O control reaction doesn't run for these devices.
        /// </summary>
        protected override void OnIOControlChanged()
        {
        }

        /// <summary>
        /// Left empty, so no status LEDs are driven on a control change.
        /// </summary>
        protected override void TORNETORControlStatusLEDs()
        {
        }

        protected override ModeOfOperationIndex MapModeOfOperationCode()
        {
            //map the deviceCodes of the opMode values to mode indexes
            switch ((CMMOBaseVarsT.ModeOfOperationEnum)ModeOfOperationCode)
            {
                case CMMOBaseVarsT.ModeOfOperationEnum.None:
                    return ModeOfOperationIndex.None;
                case CMMOBaseVarsT.ModeOfOperationEnum.Position:
                    return ModeOfOperationIndex.ProfilePositioning;
                case CMMOBaseVarsT.ModeOfOperationEnum.Velocity:
                    return ModeOfOperationIndex.ProfileVelocity;
                case CMMOBaseVarsT.ModeOfOperationEnum.Torque:
                    return ModeOfOperationIndex.ProfileTorque;
                case CMMOBaseVarsT.ModeOfOperationEnum.Homing:
                    return ModeOfOperationIndex.Homing;
                case CMMOBaseVarsT.ModeOfOperationEnum.JoggingPositiveX:
                case CMMOBaseVarsT.ModeOfOperationEnum.JoggingPositiveY:
                    return ModeOfOperationIndex.Jog;
                case CMMOBaseVarsT.ModeOfOperationEnum.JoggingNegativeX:
                case CMMOBaseVarsT.ModeOfOperationEnum.JoggingNegativeY:
                    return ModeOfOperationIndex.JogUnknownDir;
                default:
                    //return an invalid ModeOfOperation, which new controllers can override and thus ignore wrong opModes
                    return ModeOfOperationIndex.ReadMOdeOfOperationError;
            }
        }

        protected override DeviceError MapErrorCode()
        {
            // The device's error code is mapped through the shared static lookup below.
            int code = Params.Drives.Device.Data.ErrorCode.Value;
            return MapErrorCode(code);
        }

        protected override DeviceError MapWarningCode()
        {
            int code = Params.Drives.Device.Data.WarningCode.Value;
            // Warnings use the same error table. A code with no entry comes back as the unknown
            // error and is turned into the unknown warning here, while a code that has an entry is
            // returned as that error value.
            DeviceError error = MapErrorCode(code);
            if (error == Constants.Errors.Unknown)
            {
                return Constants.Warnings.Unknown;
            }
            else
            {
                return error;
            }
        }

        public static DeviceError MapErrorCode(int code)
        {
            //get the enumeration values using reflection
            Type warningsType = typeof(Constants.Errors);
            // The lookup uses the name of a public static field of Constants.Errors. For example,
            // code 17 looks up the field "Id17". A negative code gives a name with a minus sign,
            // which can't be a field, so it falls to Unknown.
            FieldInfo fieldInfo = warningsType.GetField("Id" + code);
            if (fieldInfo != null)
            {
                //return enumeration value if warningCode was found
                return (DeviceError)fieldInfo.GetValue(null);
            }
            //catch no warning
            else if (code == 65535)
            {
                return Constants.Errors.Nothing;
            }
            //return unknownWarning if warningCode was not found in values list
            else
            {
                return Constants.Errors.Unknown;
            }
        }

        //override if necessary to check custom requirements
        public override bool IsValid()
        {
            // No extra checks are made, so the data is always reported as valid.
            return true;
        }

        public override void StoreChanges()
        {
            // The base stores its changes first; then the trace page is asked to save its
            // persistent data.
            base.StoreChanges();

            //Save persistent trace data
            SendCommand("SavePersistentTraceData", CommandEventArgs.Empty);
        }

        private void Offline_ValueChanged(object sender, EventArgs e)
        {
            // Only the change to offline does anything. The stop flags are cleared, and both codes
            // are set to 65535, which MapErrorCode maps to Nothing, so no stale error or warning
            // stays on display. The change back to online writes nothing.
            if (Params.Drives.Device.Status.Offline.Value)
            {
                Params.CmmoBase.Runtime.StoStatus.Value = false;
                Params.CmmoBase.Runtime.ExternStop.Value = false;
                Params.Drives.Device.Data.WarningCode.Value = 65535;
                Params.Drives.Device.Data.ErrorCode.Value = 65535;
            }
        }

        /// <summary>
        /// The motor and axis ids before a configuration change: its page resets may load the new axis (with its feed).
        /// </summary>
        private void ChangingConfiguration_ValueChanged(object sender, EventArgs e)
        {
            if (Params.CmmoBase.Plugin.Configuration.ChangingConfiguration.Value)
            {
                // A null record is stored as null, so a change from no motor or axis to no motor
                // or axis counts as unchanged in UpdateOnConfigurationChanged.
                _motorIdBeforeChange = Motor?.Id;
                _axisIdBeforeChange = Axis?.Id;
            }
            else
            {
                // the change's resets cap at the axis limits of the new motor and axis
                UpdateMotorDataFromDatabase();
                UpdateAxisDataFromDatabase();
            }
        }

        private void SystemOfMeasurements_ValueChanged(object sender, EventArgs e)
        {
            // The index is recomputed and, because transformValues is true, values held in the old
            // system are converted to the new one before the limits are reset.
            UpdateSystemOfMeasurementsIndex(true);
            SendCommand("ResetLimits", CommandEventArgs.Empty);
        }

        private void PointOfOrigin_ValueChanged(object sender, EventArgs e)
        {
            // The origin corner sets the homing direction and the axis zero point, and its limits
            // follow.
            UpdateHoming();
        }

        private void RestrictedVelocity_ValueChanged(object sender, EventArgs e)
        {
            // The velocity and acceleration restrictions feed the technical and homing limits,
            // which are recomputed together with the accuracy.
            UpdateVelocityAccelerationLimits();
        }

        private void RestrictedAcceleration_ValueChanged(object sender, EventArgs e)
        {
            UpdateVelocityAccelerationLimits();
        }

        private void ProjectZeroPoint_ValueChanged(object sender, EventArgs e)
        {
            // The absolute position limits are software limit minus project zero point, so a
            // change to either recomputes them.
            UpdatePositionLimits();
        }

        private void SoftwareLimit_ValueChanged(object sender, EventArgs e)
        {
            UpdatePositionLimits();
        }

        private void Feed_ValueChanged(object sender, EventArgs e)
        {
            // The axis is reloaded first, which resets the in-memory feed constant and runs the
            // velocity and acceleration limits; then both measured feed constants are converted
            // into device values.
            UpdateAxisDataFromDatabase();
            UpdateFeedConstant();
        }

        private void SearchVelocity_ValueChanged(object sender, EventArgs e)
        {
            // The search velocity is copied into both the crawling velocity and the drive
            // velocity, so the three stay equal after each change.
            Params.CmmoBase.Data.Axis.Homing.ExtraParameters.CrawlingVelocity.Value = Params.CmmoBase.Data.Axis.Homing.Parameters.SearchVelocity.Value;
            Params.CmmoBase.Data.Axis.Homing.ExtraParameters.DriveVelocity.Value = Params.CmmoBase.Data.Axis.Homing.Parameters.SearchVelocity.Value;
        }

        private void UsableStroke_ValueChanged(object sender, EventArgs e)
        {
            // The relative position limits are plus and minus the usable stroke, so it is read
            // again here.
            UpdatePositionLimits();
        }

        private void MaximumCurrent_ValueChanged(object sender, EventArgs e)
        {
            // The maximum current feeds the velocity and acceleration limits, which are
            // recomputed.
            UpdateVelocityAccelerationLimits();
        }

        private void TraceResolution_ValueChanged(object sender, EventArgs e)
        {
            // The trace duration and delay limits depend on the resolution and on the number of
            // active channels.
            UpdateTraceConfiguration();
        }

        private void TraceChannelConfiguration_ValueChanged(object sender, EventArgs e)
        {
            UpdateTraceConfiguration();
        }

        private void OnResetPages(string command, CommandEventArgs e)
        {
            // The command always resets the record table too.
            ResetPages(true);
        }

        private void ResetErrorManagement(string command, CommandEventArgs e)
        {
            InitializeErrorGroups();
        }

        private void UpdateStrokeLimits(string command, CommandEventArgs e)
        {
            // Developer mode opens the wizard's workspace range to 10 to 10000 in both X and Y,
            // whatever the size.
            if (Params.CmmoBase.Data.DevelopersMode.Value)
            {
                Params.CmmoBase.Runtime.Limits.Position.WorkspaceXWizard.Minimum.Value = 10.0;
                Params.CmmoBase.Runtime.Limits.Position.WorkspaceXWizard.Maximum.Value = 10000.0;
                Params.CmmoBase.Runtime.Limits.Position.WorkspaceYWizard.Minimum.Value = 10.0;
                Params.CmmoBase.Runtime.Limits.Position.WorkspaceYWizard.Maximum.Value = 10000.0;
            }
            else
            {
                // Without developer mode the range follows the wizard's size, not the configured
                // one: Entry40 gives 50 to 2000, and any other size gives 50 to 1500, the same for
                // X and Y.
                switch (Params.CmmoBase.Plugin.ConfigurationWizard.Axis.Size.Value)
                {
                    case CMMOBaseVarsT.ExcmSizesEnum.Entry40:
                        Params.CmmoBase.Runtime.Limits.Position.WorkspaceXWizard.Minimum.Value = 50.0;
                        Params.CmmoBase.Runtime.Limits.Position.WorkspaceXWizard.Maximum.Value = 2000.0;
                        Params.CmmoBase.Runtime.Limits.Position.WorkspaceYWizard.Minimum.Value = 50.0;
                        Params.CmmoBase.Runtime.Limits.Position.WorkspaceYWizard.Maximum.Value = 2000.0;
                        break;
                    default:
                        Params.CmmoBase.Runtime.Limits.Position.WorkspaceXWizard.Minimum.Value = 50.0;
                        Params.CmmoBase.Runtime.Limits.Position.WorkspaceXWizard.Maximum.Value = 1500.0;
                        Params.CmmoBase.Runtime.Limits.Position.WorkspaceYWizard.Minimum.Value = 50.0;
                        Params.CmmoBase.Runtime.Limits.Position.WorkspaceYWizard.Maximum.Value = 1500.0;
                        break;
                }
            }
        }

        /// <summary>
        /// The closed-loop page's calculation: its track bar's step (0 soft to 4 hard, a boxed int) gives the simulation's
        /// percent 0 to 100, the start step 2 its neutral 50; the device's simulation writes the gains.
        /// </summary>
        private void SimulateClosedLoopSettings(string command, CommandEventArgs e)
        {
            // The step times 25 gives the percent, for example step 3 gives 75. A parameter that
            // isn't a boxed int throws an InvalidCastException at the cast.
            ExecuteSimulation((int)e.Parameter * 25);
        }

        /// <summary>After a configuration change the simulation runs with the neutral 50.</summary>
        private void SimulateClosedLoopSettingsSilently(string command, CommandEventArgs e)
        {
            // No track bar value is read; the neutral 50 is always used.
            ExecuteSimulation(50);
        }

        private void UpdateConfiguration(string command, CommandEventArgs e)
        {
            // The parameter must be a boxed bool telling whether the record table is reset with
            // the pages.
            bool resetRecordTable = (bool)e.Parameter;

            // The motor type ID is set from the size before the motor is loaded, and the same for
            // the axis, because each load reads the ID set just before it.
            InitializeErrorGroups();
            UpdateMotorTypeId();
            UpdateMotorDataFromDatabase();

            UpdateAxisTypeId();
            UpdateAxisDataFromDatabase();

            // A loaded axis gives the starting value of both measured feed constants and the
            // configured feed, and marks the axis as linear; without an axis these keep their
            // values.
            if (Axis != null)
            {
                Params.CmmoBase.Data.Axis.Measurements.FeedConstantMeasuredM1.Value = (double)Axis.FeedConstant;
                Params.CmmoBase.Data.Axis.Measurements.FeedConstantMeasuredM2.Value = (double)Axis.FeedConstant;
                Params.CmmoBase.Data.Configuration.Axis.Feed.Value = (double)Axis.FeedConstant;
                Params.CmmoBase.Data.Configuration.Axis.Linear.Value = true;
            }
            // The pages are reset after the new records and feed are in place; then the polarity
            // and position limits follow from the new size and motor position.
            ResetPages(resetRecordTable);
            UpdatePolarityInverse();
            UpdatePositionLimits();
        }

        /// <summary>
        /// The resets of a configuration change read the motor and axis loaded as it ends (an upload sends this alone). Both
        /// are loaded for the new configuration and the values that follow from them are set again: the feed first, because
        /// the limits read the measured feed constant's range from it, and the motor's maximum current after the limits.
        /// </summary>
        private void UpdateOnConfigurationChanged(string command, CommandEventArgs e)
        {
            // Both records are loaded for the configuration the change left, before the feed
            // values are set from the axis.
            UpdateMotorDataFromDatabase();
            UpdateAxisDataFromDatabase();

            if (Axis != null)
            {
                Params.CmmoBase.Data.Axis.Measurements.FeedConstantMeasuredM1.Value = (double)Axis.FeedConstant;
                Params.CmmoBase.Data.Axis.Measurements.FeedConstantMeasuredM2.Value = (double)Axis.FeedConstant;
                Params.CmmoBase.Data.Configuration.Axis.Feed.Value = (double)Axis.FeedConstant;
            }
            SendCommand("ResetLimits", CommandEventArgs.Empty);
            SendCommand("ResetMotorData", CommandEventArgs.Empty);
            // a new motor or axis gives the axis limits (a user's stay while both are the same)
            if (Motor?.Id != _motorIdBeforeChange || Axis?.Id != _axisIdBeforeChange)
            {
                SendCommand("ResetAxisLimits", CommandEventArgs.Empty);
            }
        }

        private void ResetPages(bool resetRecordTable)
        {
            // The limits come first, because the pages reset after them read the limits.
            SendCommand("ResetLimits", CommandEventArgs.Empty);
            SendCommand("ResetFieldbus", CommandEventArgs.Empty);
            SendCommand("ResetApplicationData", CommandEventArgs.Empty);
            SendCommand("ResetAxis", CommandEventArgs.Empty);
            SendCommand("ResetMotor", CommandEventArgs.Empty);

            // True resets the whole controller page, and false resets it except for the record
            // table, so user records survive.
            if (resetRecordTable)
            {
                SendCommand("ResetController", CommandEventArgs.Empty);
            }
            else
            {
                SendCommand("ResetControllerExceptRecordTable", CommandEventArgs.Empty);
            }

            SendCommand("ResetTraceConfiguration", CommandEventArgs.Empty);
            SendCommand("ResetManualMove", CommandEventArgs.Empty);
            // The optimized closed-loop settings are reset last, after the motor and controller
            // they depend on.
            SendCommand("ResetOptimizedClosedLoopSettings", CommandEventArgs.Empty);
        }

        private void UpdateSystemOfMeasurementsIndex(bool transformValues)
        {
            // A rotary axis takes the rotative system and a linear axis takes the linear one. With
            // no axis loaded the linear system is used.
            if (Axis != null && Axis.Linear == false)
            {
                Params.CmmoBase.Plugin.SystemOfMeasurements.Index.Value = (int)Params.CmmoBase.Plugin.SystemOfMeasurements.Rotative.Value;
            }
            else
            {
                Params.CmmoBase.Plugin.SystemOfMeasurements.Index.Value = (int)Params.CmmoBase.Plugin.SystemOfMeasurements.Linear.Value;
            }

            // The unit formats are set from the new index before any value is transformed.
            UpdateDecimalPlaces();

            // Converts values from the old index to the new one only when asked. Axis loads pass
            // false, so their index change converts nothing.
            if (transformValues) { UpdateSystemOfMeasurement(); }

            // OldIndex is set last in both cases, because UpdateSystemOfMeasurement compares it
            // with Index. With false, the next conversion therefore starts from this new index.
            Params.CmmoBase.Plugin.SystemOfMeasurements.OldIndex.Value = Params.CmmoBase.Plugin.SystemOfMeasurements.Index.Value;
        }

        private void UpdateDecimalPlaces()
        {
            SetUnits(UnitTable["Position"]);
            SetUnits(UnitTable["Velocity"]);
            SetUnits(UnitTable["Acceleration"]);
        }

        private void SetUnits(UnitType unitType)
        {
            // The current index chooses which of the four decimal-place entries set in AfterInit
            // is used.
            int index = Params.CmmoBase.Plugin.SystemOfMeasurements.Index.Value;

            //SetWritable added for datatype with fixed Precision(Editable DecimalPlaces)
            foreach (UnitItem item in unitType)
            {
                // The formats are made writable before their format strings are replaced below.
                item.DisplayFormat.SetWritable();
                item.EditFormat.SetWritable();
                item.PrintFormat.SetWritable();

                int decimalPlaces;
                switch (unitType.Name)
                {
                    case "Position":
                        decimalPlaces = Params.CmmoBase.Plugin.SystemOfMeasurements.DecimalPlaces[index].Position.DecimalPlaces.Value;
                        break;
                    case "Velocity":
                        decimalPlaces = Params.CmmoBase.Plugin.SystemOfMeasurements.DecimalPlaces[index].Velocity.DecimalPlaces.Value;
                        break;
                    case "Acceleration":
                        decimalPlaces = Params.CmmoBase.Plugin.SystemOfMeasurements.DecimalPlaces[index].Acceleration.DecimalPlaces.Value;
                        break;
                    default:
                        // Only position, velocity and acceleration are passed in here; any other
                        // unit type would get zero decimal places.
                        decimalPlaces = 0;
                        break;
                }

                // All three formats get the same string: for example, two decimal places give
                // "CF2".
                item.EditFormat.FormatString = item.PrintFormat.FormatString = item.DisplayFormat.FormatString = "CF" + decimalPlaces;
            }

            // The unit type is refreshed after every item has its new format.
            unitType.UnitRefresh();
        }

        private void UpdateSystemOfMeasurement()
        {
            int index = Params.CmmoBase.Plugin.SystemOfMeasurements.Index.Value;

            // The index is written back into the linear enum when it is one of its values,
            // otherwise into the rotative enum when it is one of its values; an index in neither
            // enum changes neither.
            if (Enum.IsDefined(typeof(CMMOBaseVarsT.LinearMeasurementsEnum), index))
                Params.CmmoBase.Plugin.SystemOfMeasurements.Linear.Value = (CMMOBaseVarsT.LinearMeasurementsEnum)index;
            else if (Enum.IsDefined(typeof(CMMOBaseVarsT.RotativeMeasurementsEnum), index))
                Params.CmmoBase.Plugin.SystemOfMeasurements.Rotative.Value = (CMMOBaseVarsT.RotativeMeasurementsEnum)index;

            int oldIndex = Params.CmmoBase.Plugin.SystemOfMeasurements.OldIndex.Value;

            // Values are converted only when the index really changed.
            if (index != oldIndex)
            {
                // Value-changed events are held while the values are rewritten and resumed
                // afterwards, so the handlers above don't run on each intermediate value.
                GlobalVariables.SuspendValueChangedEvents();

                Util.SystemOfMeasurements.SystemOfMeasurementsTransformer trans = new Util.SystemOfMeasurements.SystemOfMeasurementsTransformer(this);

                trans.TransformValues(index, oldIndex);

                GlobalVariables.ResumeValueChangedEvents();
            }
        }

        private void UpdateAccuracy()
        {
            UnitType positionUnit = UnitTable["Position"]; //local unit type not global user unit type
            UnitType velocityUnit = UnitTable["Velocity"];
            UnitType accelerationUnit = UnitTable["Acceleration"];
            UnitType jerkUnit = UnitTable["Jerk"];

            // Each limit is multiplied by its unit type's factor; for position, the larger of the
            // two relative maxima, X or Y, is used.
            double positionLimit = Math.Max(Params.CmmoBase.Runtime.Limits.Position.RelativeX.Maximum.Value, Params.CmmoBase.Runtime.Limits.Position.RelativeY.Maximum.Value) * positionUnit.Factor;
            double velocityLimit = Params.CmmoBase.Runtime.Limits.Velocity.Technical.Maximum.Value * velocityUnit.Factor;
            double accelerationLimit = Params.CmmoBase.Runtime.Limits.Acceleration.Technical.Maximum.Value * accelerationUnit.Factor;
            double jerkLimit = Params.CmmoBase.Runtime.Limits.Jerk.Maximum.Value * jerkUnit.Factor;

            // The search starts at exponent -10 and moves up until every limit fits in a signed
            // 32-bit integer; the result is stored for both the plug-in and the device.
            int minimumDecimalPointNumber = CalculateOptimalAccuracy(-10/*-10^(-10m)*/, positionLimit, velocityLimit, accelerationLimit, jerkLimit);

            Params.CmmoBase.Plugin.SystemOfMeasurements.Accuracy.Value = minimumDecimalPointNumber;
            Params.CmmoBase.Device.SystemOfMeasurements.Accuracy.Value = minimumDecimalPointNumber;

            //update feedConstant dependent upon Accuracy
            UpdateFeedConstant();

            UpdateMessagesPositionLimits();
            UpdateTraceLimits();
        }

        public static int CalculateOptimalAccuracy(int accuracy, double workingStroke, double maxVelocity, double maxAcceleration, double maxJerk)
        {
            bool achievedSuccessfulCalc = false;

            // Each pass divides the four values by 10 to the exponent and raises the exponent by
            // one until all four are below 2147483647. For example, a stroke of 1.0 gives 1e10 at
            // -10, which is too large, and 1e9 at -9, which fits, so -9 is returned. If all values
            // are zero, the starting exponent comes back unchanged.
            do
            {
                double factor = Math.Pow(10, accuracy);

                double relativePosition = workingStroke / factor;
                double relativeVelocity = maxVelocity / factor;
                double relativeAcceleration = maxAcceleration / factor;
                double relativeJerk = maxJerk / factor;
                                               
                double maxIntValue32Bit = (double)Math.Pow(2, 31) - 1;//calc 2^31-1 = 2147483647

                if (relativePosition < maxIntValue32Bit && relativeVelocity < maxIntValue32Bit && relativeAcceleration < maxIntValue32Bit && relativeJerk < maxIntValue32Bit)
                {
                    achievedSuccessfulCalc = true;
                }
                else
                {
                    accuracy++;
                }
            } while (!achievedSuccessfulCalc);

            return accuracy;
        }

        private void UpdateAxisZeroPointLimits()
        {
            // A device without an EXCM size keeps the limits its expressions give: its technical position limits.
            if (Params.CmmoBase.Data.Configuration.Excm.Size.Value == CMMOBaseVarsT.ExcmSizesEnum.NotDefined)
            {
                return;
            }
            // With negative homing, a metric system gets a zero-point range of 1.0 to 10, and inch
            // gets 0.04 to 10. Any other index keeps its old minimum but still gets the maximum of
            // 10.
            if (Params.CmmoBase.Data.Axis.Homing.Method.Direction.Value == CMMOBaseVarsT.HomingMethodDirectionsEnum.Negative)
            {
                switch (Params.CmmoBase.Plugin.SystemOfMeasurements.Index.Value)
                {
                    case (int)CMMOBaseVarsT.LinearMeasurementsEnum.Metric:
                        Params.CmmoBase.Runtime.Limits.Position.AxisZeroPoint.Minimum.Value = 1.0;
                        break;
                    case (int)CMMOBaseVarsT.LinearMeasurementsEnum.Inch:
                        Params.CmmoBase.Runtime.Limits.Position.AxisZeroPoint.Minimum.Value = 0.04;
                        break;
                }
                Params.CmmoBase.Runtime.Limits.Position.AxisZeroPoint.Maximum.Value = 10.0;
            }
            else
            {
                // With any other direction, the range is mirrored: -10 to -1.0 for metric and -10
                // to -0.04 for inch; any other index keeps its old maximum.
                Params.CmmoBase.Runtime.Limits.Position.AxisZeroPoint.Minimum.Value = -10.0;
                switch (Params.CmmoBase.Plugin.SystemOfMeasurements.Index.Value)
                {
                    case (int)CMMOBaseVarsT.LinearMeasurementsEnum.Metric:
                        Params.CmmoBase.Runtime.Limits.Position.AxisZeroPoint.Maximum.Value = -1.0;
                        break;
                    case (int)CMMOBaseVarsT.LinearMeasurementsEnum.Inch:
                        Params.CmmoBase.Runtime.Limits.Position.AxisZeroPoint.Maximum.Value = -0.04;
                        break;
                }
            }
        }

        private void UpdateHoming()
        {
            // The left corners give positive homing and the right corners negative; any other
            // origin keeps the current direction.
            switch (Params.CmmoBase.Data.Axis.Measurements.PointOfOrigin.Value)
            {
                case CMMOBaseVarsT.PointOfOriginEnum.LowerLeftCorner1:
                case CMMOBaseVarsT.PointOfOriginEnum.UpperLeftCorner3:
                    Params.CmmoBase.Data.Axis.Homing.Method.Direction.Value = CMMOBaseVarsT.HomingMethodDirectionsEnum.Positive;
                    break;
                case CMMOBaseVarsT.PointOfOriginEnum.LowerRightCorner2:
                case CMMOBaseVarsT.PointOfOriginEnum.UpperRightCorner4:
                    Params.CmmoBase.Data.Axis.Homing.Method.Direction.Value = CMMOBaseVarsT.HomingMethodDirectionsEnum.Negative;
                    break;
                default:
                    break;
            }

            int factor = 1;

            // Positive homing negates the zero point, so it lands in the negative zero-point range
            // set by UpdateAxisZeroPointLimits.
            if (Params.CmmoBase.Data.Axis.Homing.Method.Direction.Value == CMMOBaseVarsT.HomingMethodDirectionsEnum.Positive)
            {
                factor = -1;
            }

            double centerMotor = 0.0;
            // The offset follows the size: 2.8 for Entry10 and Entry30, 4.0 for Entry40, and 0
            // otherwise. For example, Entry40 with positive homing gives an axis zero point of
            // -4.0, inside the range -10 to -1.0.
            switch (Params.CmmoBase.Data.Configuration.Excm.Size.Value)
            {
                case CMMOBaseVarsT.ExcmSizesEnum.Entry10:
                case CMMOBaseVarsT.ExcmSizesEnum.Entry30:
                    centerMotor = 2.8;
                    break;
                case CMMOBaseVarsT.ExcmSizesEnum.Entry40:
                    centerMotor = 4.0;
                    break;
            }

            Params.CmmoBase.Data.Axis.Measurements.AxisZeroPoint.Value = factor * centerMotor;

            // The limits are set after the zero point and the direction they depend on.
            UpdateAxisZeroPointLimits();
        }

        private void UpdatePolarityInverse()
        {          
            // Entry10 never has inverse polarity. Entry30 and Entry40 have it unless the motor is
            // at the bottom, and any other size keeps its current value.
            switch (Params.CmmoBase.Data.Configuration.Excm.Size.Value)
            {
                case CMMOBaseVarsT.ExcmSizesEnum.Entry10:
                    Params.CmmoBase.Data.Configuration.Excm.PolarityInverse.Value = false;
                    break;
                case CMMOBaseVarsT.ExcmSizesEnum.Entry30:
                case CMMOBaseVarsT.ExcmSizesEnum.Entry40:
                    if (Params.CmmoBase.Data.Configuration.Excm.MotorPosition.Value == CMMOBaseVarsT.MotorPositionsEnum.Bottom)
                    {
                        Params.CmmoBase.Data.Configuration.Excm.PolarityInverse.Value = false;
                    }
                    else
                    {
                        Params.CmmoBase.Data.Configuration.Excm.PolarityInverse.Value = true;
                    }
                    break;
            }
        }

        public void UpdatePositionLimits()
        {
            // Without an axis no position limit changes, but the accuracy below is still
            // recomputed from the current limits.
            if (Axis != null)
            {
                UpdateAxisZeroPointLimits();

                UnitType positionUnit = UnitTable["Position"]; //local unit type not global user unit type

                // The largest following error is the workspace diagonal: for example, a 300 by 400
                // workspace gives 500.
                double followingErrorMax = Math.Sqrt(Params.CmmoBase.Data.Configuration.Excm.WorkspaceX.Value * Params.CmmoBase.Data.Configuration.Excm.WorkspaceX.Value + Params.CmmoBase.Data.Configuration.Excm.WorkspaceY.Value * Params.CmmoBase.Data.Configuration.Excm.WorkspaceY.Value);
                Params.CmmoBase.Runtime.Limits.Position.FollowingError.Minimum.Value = 0.0;
                Params.CmmoBase.Runtime.Limits.Position.FollowingError.Maximum.Value = followingErrorMax;

                Params.CmmoBase.Runtime.Limits.Position.SoftwareLimitPositiveX.Minimum.Value = 0.0;
                Params.CmmoBase.Runtime.Limits.Position.SoftwareLimitPositiveX.Maximum.Value = Params.CmmoBase.Data.Configuration.Excm.WorkspaceX.Value;
                Params.CmmoBase.Runtime.Limits.Position.SoftwareLimitNegativeX.Minimum.Value = 0.0;
                // The negative software limit is capped by the current positive software limit,
                // not by the workspace, so it can't exceed that limit.
                Params.CmmoBase.Runtime.Limits.Position.SoftwareLimitNegativeX.Maximum.Value = Params.CmmoBase.Data.Axis.Measurements.SoftwareLimitPositiveX.Value;

                Params.CmmoBase.Runtime.Limits.Position.SoftwareLimitPositiveY.Minimum.Value = 0.0;
                Params.CmmoBase.Runtime.Limits.Position.SoftwareLimitPositiveY.Maximum.Value = Params.CmmoBase.Data.Configuration.Excm.WorkspaceY.Value;
                Params.CmmoBase.Runtime.Limits.Position.SoftwareLimitNegativeY.Minimum.Value = 0.0;
                Params.CmmoBase.Runtime.Limits.Position.SoftwareLimitNegativeY.Maximum.Value = Params.CmmoBase.Data.Axis.Measurements.SoftwareLimitPositiveY.Value;

                //rounding is needed on some machines in order to make sure that the input is inside the floating point limits defined by the editprecision
                Params.CmmoBase.Runtime.Limits.Position.AbsoluteX.Minimum.Value = Math.Round((Params.CmmoBase.Data.Axis.Measurements.SoftwareLimitNegativeX.Value - Params.CmmoBase.Data.Axis.Measurements.ProjectZeroPointX.Value), positionUnit.EditPrecision);
                Params.CmmoBase.Runtime.Limits.Position.AbsoluteX.Maximum.Value = Math.Round((Params.CmmoBase.Data.Axis.Measurements.SoftwareLimitPositiveX.Value - Params.CmmoBase.Data.Axis.Measurements.ProjectZeroPointX.Value), positionUnit.EditPrecision);

                Params.CmmoBase.Runtime.Limits.Position.AbsoluteY.Minimum.Value = Math.Round((Params.CmmoBase.Data.Axis.Measurements.SoftwareLimitNegativeY.Value - Params.CmmoBase.Data.Axis.Measurements.ProjectZeroPointY.Value), positionUnit.EditPrecision);
                Params.CmmoBase.Runtime.Limits.Position.AbsoluteY.Maximum.Value = Math.Round((Params.CmmoBase.Data.Axis.Measurements.SoftwareLimitPositiveY.Value - Params.CmmoBase.Data.Axis.Measurements.ProjectZeroPointY.Value), positionUnit.EditPrecision);


                // The relative range is symmetric: plus and minus the usable stroke in each
                // direction.
                Params.CmmoBase.Runtime.Limits.Position.RelativeX.Minimum.Value = -Params.CmmoBase.Runtime.Measurements.UsableStrokeX.Value;
                Params.CmmoBase.Runtime.Limits.Position.RelativeX.Maximum.Value = Params.CmmoBase.Runtime.Measurements.UsableStrokeX.Value;

                Params.CmmoBase.Runtime.Limits.Position.RelativeY.Minimum.Value = -Params.CmmoBase.Runtime.Measurements.UsableStrokeY.Value;
                Params.CmmoBase.Runtime.Limits.Position.RelativeY.Maximum.Value = Params.CmmoBase.Runtime.Measurements.UsableStrokeY.Value;

                // The project zero point has a fixed range of -3000 to 3000, whatever the
                // workspace.
                Params.CmmoBase.Runtime.Limits.Position.ProjectZeroPointX.Minimum.Value = -3000.0;
                Params.CmmoBase.Runtime.Limits.Position.ProjectZeroPointX.Maximum.Value = 3000.0;

                Params.CmmoBase.Runtime.Limits.Position.ProjectZeroPointY.Minimum.Value = -3000.0;
                Params.CmmoBase.Runtime.Limits.Position.ProjectZeroPointY.Maximum.Value = 3000.0;                
            }
            // Always runs, with or without an axis, so the accuracy follows the current limits.
            UpdateAccuracy();
        }

        public void UpdateVelocityAccelerationLimits()
        {
            double velocityMaximum = 0.0;
            double accelerationMaximum = 0.0;

            bool loadvoltage24 = Params.CmmoBase.Data.Configuration.Controller.LoadVoltage.Value == CMMOBaseVarsT.ControllerLoadVoltagesEnum.Entry24V;

            bool isBraked = Params.CmmoBase.Data.Configuration.Excm.BrakeAvailable.Value == CMMOBaseVarsT.VariantBrakeAvailableEnum.BWithBrake;

            // Each known size has a fixed table. For example, Entry30 gives 500 with 24 V load
            // voltage or a brake and 1000 otherwise, and its acceleration is 10 at 24 V and 20
            // otherwise.
            switch (Params.CmmoBase.Data.Configuration.Excm.Size.Value)
            {
                case CMMOBaseVarsT.ExcmSizesEnum.Entry10:
                    velocityMaximum = 300.0;
                    accelerationMaximum = 3.0;
                    break;
                case CMMOBaseVarsT.ExcmSizesEnum.Entry30:
                    velocityMaximum = (loadvoltage24 || isBraked) ? 500 : 1000;
                    accelerationMaximum = loadvoltage24 ? 10 : 20;
                    break;
                case CMMOBaseVarsT.ExcmSizesEnum.Entry40:
                    velocityMaximum = loadvoltage24 ? 600 : 1000;
                    accelerationMaximum = 10.0;
                    break;
                default:
                    // A device without a size: the highest motor speed (1/min) its controller, motor and axis allow, and the
                    // highest acceleration (1/min per s) of motor and axis, the smaller of the two, through the gears and the
                    // feed in the velocity and acceleration units of the system of measurement.
                    if (Controller != null && Motor != null)
                    {
                        var configuration = Params.CmmoBase.Data.Configuration;
                        int system = Params.CmmoBase.Plugin.SystemOfMeasurements.Index.Value;
                        // The motor gear ratio times the external gear ratio: for example, 3/1 and
                        // 2/1 give 6.
                        double gearRatio = (double)configuration.Motor.GearRatio.Numerator.Value / configuration.Motor.GearRatio.Denominator.Value *
                                           configuration.Axis.ExternalGearRatio.Numerator.Value / configuration.Axis.ExternalGearRatio.Denominator.Value;
                        double feedFactor = Util.SystemOfMeasurements.SystemOfMeasurementsTransformer.GetUnitFactor(new Util.SystemOfMeasurements.FeedFactors(), system);
                        // The motor speed is divided by 60 and by the gear ratio, then multiplied
                        // by the feed and converted to the system's velocity unit. For example,
                        // 3000 with a gear ratio of 1 and a feed of 38 gives 50 times 38, which is
                        // 1900, before the unit factors.
                        velocityMaximum = GetMaximumVelocity() / 60.0 / gearRatio * configuration.Axis.Feed.Value * feedFactor /
                                          Util.SystemOfMeasurements.SystemOfMeasurementsTransformer.GetUnitFactor(new Util.SystemOfMeasurements.VelocityFactors(), system);
                        double motorAcceleration = AccelerationLimits.GetMaximumAcceleration(Motor);
                        // When the axis record has its own maximum acceleration, the smaller of
                        // the motor's and the axis's value is used.
                        if (Axis != null && Axis.MaximumAcceleration != null)
                        {
                            // The axis's own maximum (no load): the motor turns per mm of a linear axis, per turn of a rotary one.
                            double ratio = Axis.Linear ? gearRatio / (configuration.Axis.Feed.Value * feedFactor * 1000.0) : gearRatio;
                            motorAcceleration = Math.Min(motorAcceleration, AccelerationLimits.GetMaximumAcceleration(Axis, 0.0, 1.0, ratio, 0.0));
                        }
                        // The acceleration goes through the same chain as the velocity, ending in
                        // the system's acceleration unit.
                        accelerationMaximum = motorAcceleration / 60.0 / gearRatio * configuration.Axis.Feed.Value * feedFactor /
                                              Util.SystemOfMeasurements.SystemOfMeasurementsTransformer.GetUnitFactor(new Util.SystemOfMeasurements.AccelerationFactors(), system);
                    }
                    break;
            }

            // Developer mode replaces any result with 2000 and 50.
            if (Params.CmmoBase.Data.DevelopersMode.Value)
            {
                velocityMaximum = 2000.0;
                accelerationMaximum = 50.0;
            }

            // The minimums are fixed at 5 for velocity and 0.1 for acceleration.
            Params.CmmoBase.Runtime.Limits.Velocity.Technical.Minimum.Value = 5.0;
            Params.CmmoBase.Runtime.Limits.Velocity.Technical.Maximum.Value = velocityMaximum;

            Params.CmmoBase.Runtime.Limits.Acceleration.Technical.Minimum.Value = 0.1;
            Params.CmmoBase.Runtime.Limits.Acceleration.Technical.Maximum.Value = accelerationMaximum;

            Params.CmmoBase.Runtime.Limits.Velocity.Homing.Minimum.Value = 5.0;
            // The homing maximum is the user velocity maximum, capped at 100.
            Params.CmmoBase.Runtime.Limits.Velocity.Homing.Maximum.Value = Params.CmmoBase.Runtime.Limits.Velocity.User.Maximum.Value > 100.0 ? 100.0 : Params.CmmoBase.Runtime.Limits.Velocity.User.Maximum.Value;

            // The accuracy depends on the new velocity and acceleration maxima, so it is
            // recomputed.
            UpdateAccuracy();
        }

        public void UpdateMessagesPositionLimits()
        {
            UnitType positionUnit = UnitTable["Position"]; //local unit type not global user unit type
            double editPrecisionFactor = Math.Pow(10.0, positionUnit.EditPrecision);
            double factor = Math.Pow(10.0, Params.CmmoBase.Plugin.SystemOfMeasurements.Accuracy.Value);
            // The largest signed 32-bit value times 10 to the accuracy, divided by the unit
            // factor, is floored to the edit precision. For example, accuracy -6, factor 0.001 and
            // precision 2 give 2147483.647, then 2147483.64.
            double messagesPositionMaximum = (((double)Math.Pow(2, 31) - 1) * factor) / positionUnit.Factor;
            Params.CmmoBase.Runtime.Limits.Position.Messages.Maximum.Value = Math.Floor(messagesPositionMaximum * editPrecisionFactor) / editPrecisionFactor;
        }

        private void UpdateFeedConstant()
        {
            double feedConstantMeasured = Params.CmmoBase.Data.Axis.Measurements.FeedConstantMeasuredM1.Value;
            // The measured feed is converted into a device position value at the current accuracy.
            long feedConstant = MapToDeviceValue.CalculatePositionDeviceValue(this, feedConstantMeasured);
            
            // The mapping is rewritten as that value over 1 when the numerator is 0 or its ratio
            // differs from the new value; otherwise the stored fraction is kept.
            if ((int)Params.CmmoBase.Plugin.ValueMapping.FeedConstantM1.Numerator.Value == 0 || Math.Abs(feedConstant - (Params.CmmoBase.Plugin.ValueMapping.FeedConstantM1.Numerator.Value / Params.CmmoBase.Plugin.ValueMapping.FeedConstantM1.Denominator.Value)) > Double.Epsilon)
            {
                Params.CmmoBase.Plugin.ValueMapping.FeedConstantM1.Numerator.Value = feedConstant;
                Params.CmmoBase.Plugin.ValueMapping.FeedConstantM1.Denominator.Value = 1;
            }

            // The second measured feed constant is handled the same way.
            feedConstantMeasured = Params.CmmoBase.Data.Axis.Measurements.FeedConstantMeasuredM2.Value;
            feedConstant = MapToDeviceValue.CalculatePositionDeviceValue(this, feedConstantMeasured);
            if ((int)Params.CmmoBase.Plugin.ValueMapping.FeedConstantM2.Numerator.Value == 0 || Math.Abs(feedConstant - (Params.CmmoBase.Plugin.ValueMapping.FeedConstantM2.Numerator.Value / Params.CmmoBase.Plugin.ValueMapping.FeedConstantM2.Denominator.Value)) > Double.Epsilon)
            {
                Params.CmmoBase.Plugin.ValueMapping.FeedConstantM2.Numerator.Value = feedConstant;
                Params.CmmoBase.Plugin.ValueMapping.FeedConstantM2.Denominator.Value = 1;
            }
        }

        private void UpdateMotorTypeId()
        {
            // The motor type ID follows the size and, for Entry30 and Entry40, the brake variant.
            // Any other size gets -1.
            switch (Params.CmmoBase.Data.Configuration.Excm.Size.Value)
            {
                case CMMOBaseVarsT.ExcmSizesEnum.Entry10:
                    Params.CmmoBase.Data.Configuration.Motor.TypeID.Value = 55496;
                    break;
                case CMMOBaseVarsT.ExcmSizesEnum.Entry30:
                    if (Params.CmmoBase.Data.Configuration.Excm.BrakeAvailable.Value == CMMOBaseVarsT.VariantBrakeAvailableEnum.SWithoutBrake)
                    {
                        Params.CmmoBase.Data.Configuration.Motor.TypeID.Value = 24860;
                    }
                    else
                    {
                        Params.CmmoBase.Data.Configuration.Motor.TypeID.Value = 24872;
                    }
                    break;
                case CMMOBaseVarsT.ExcmSizesEnum.Entry40:
                    if (Params.CmmoBase.Data.Configuration.Excm.BrakeAvailable.Value == CMMOBaseVarsT.VariantBrakeAvailableEnum.SWithoutBrake)
                    {
                        Params.CmmoBase.Data.Configuration.Motor.TypeID.Value = 47236;
                    }
                    else
                    {
                        Params.CmmoBase.Data.Configuration.Motor.TypeID.Value = 47240;
                    }
                    break;
                default:
                    Params.CmmoBase.Data.Configuration.Motor.TypeID.Value = -1;
                    break;
            }
        }

        private void UpdateAxisTypeId()
        {
            // The axis type ID follows the size alone. Any other size keeps the current ID.
            switch (Params.CmmoBase.Data.Configuration.Excm.Size.Value)
            {
                case CMMOBaseVarsT.ExcmSizesEnum.Entry10:
                    Params.CmmoBase.Data.Configuration.Axis.TypeID.Value = 51280;
                    break;
                case CMMOBaseVarsT.ExcmSizesEnum.Entry30:
                    Params.CmmoBase.Data.Configuration.Axis.TypeID.Value = 80836;
                    break;
                case CMMOBaseVarsT.ExcmSizesEnum.Entry40:
                    Params.CmmoBase.Data.Configuration.Axis.TypeID.Value = 52164;
                    break;
            }
        }

        public void UpdateTraceConfiguration()
        {
            int enabledDataChannels = 0;
            // Each channel counts once, when its digital data or, failing that, its numeric data
            // is active, so the count runs from 0 to 4.
            if (Params.CmmoBase.Data.Trace.Configuration.Channel[0].DigitalData.Value != CMMOBaseVarsT.TraceDigitalDataEnum.Inactive)
            {
                enabledDataChannels++;
            }
            else if (Params.CmmoBase.Data.Trace.Configuration.Channel[0].NumericData.Value != CMMOBaseVarsT.TraceNumericDataEnum.Inactive)
            {
                enabledDataChannels++;
            }
            if (Params.CmmoBase.Data.Trace.Configuration.Channel[1].DigitalData.Value != CMMOBaseVarsT.TraceDigitalDataEnum.Inactive)
            {
                enabledDataChannels++;
            }
            else if (Params.CmmoBase.Data.Trace.Configuration.Channel[1].NumericData.Value != CMMOBaseVarsT.TraceNumericDataEnum.Inactive)
            {
                enabledDataChannels++;
            }
            if (Params.CmmoBase.Data.Trace.Configuration.Channel[2].DigitalData.Value != CMMOBaseVarsT.TraceDigitalDataEnum.Inactive)
            {
                enabledDataChannels++;
            }
            else if (Params.CmmoBase.Data.Trace.Configuration.Channel[2].NumericData.Value != CMMOBaseVarsT.TraceNumericDataEnum.Inactive)
            {
                enabledDataChannels++;
            }
            if (Params.CmmoBase.Data.Trace.Configuration.Channel[3].DigitalData.Value != CMMOBaseVarsT.TraceDigitalDataEnum.Inactive)
            {
                enabledDataChannels++;
            }
            else if (Params.CmmoBase.Data.Trace.Configuration.Channel[3].NumericData.Value != CMMOBaseVarsT.TraceNumericDataEnum.Inactive)
            {
                enabledDataChannels++;
            }

            double resolution = Params.CmmoBase.Data.Trace.Configuration.TraceSettings.Resolution.Value;

            // With active channels, the two constants are divided by the count in integer
            // arithmetic before the resolution is applied. For example, 2 channels and resolution
            // 2 give a duration maximum of 16000 and a delay maximum of 800; 3 channels give 5333
            // and 266 before the resolution.
            if (enabledDataChannels > 0)
            {
                Params.CmmoBase.Runtime.Limits.Time.Trace.Duration.Minimum.Value = 1.0;
                Params.CmmoBase.Runtime.Limits.Time.Trace.Duration.Maximum.Value = Math.Floor(200 * 80 / (enabledDataChannels) * resolution);
                Params.CmmoBase.Runtime.Limits.Time.Trace.Delay.Minimum.Value = 0.0;
                Params.CmmoBase.Runtime.Limits.Time.Trace.Delay.Maximum.Value = Math.Floor(100 * 8 / (enabledDataChannels) * resolution);
            }
            else
            {
                // With no active channel, a resolution of at least 1 scales the full 16000 and
                // 800, and a smaller one leaves them unscaled.
                if (resolution >= 1)
                {
                    Params.CmmoBase.Runtime.Limits.Time.Trace.Duration.Minimum.Value = 1.0;
                    Params.CmmoBase.Runtime.Limits.Time.Trace.Duration.Maximum.Value = Math.Floor((double)200 * 80 * resolution);
                    Params.CmmoBase.Runtime.Limits.Time.Trace.Delay.Minimum.Value = 0.0;
                    Params.CmmoBase.Runtime.Limits.Time.Trace.Delay.Maximum.Value = Math.Floor((double)100 * 8 * resolution);
                }
                else
                {
                    Params.CmmoBase.Runtime.Limits.Time.Trace.Duration.Minimum.Value = 1.0;
                    Params.CmmoBase.Runtime.Limits.Time.Trace.Duration.Maximum.Value = (double)200 * 80;
                    Params.CmmoBase.Runtime.Limits.Time.Trace.Delay.Minimum.Value = 0.0;
                    Params.CmmoBase.Runtime.Limits.Time.Trace.Delay.Maximum.Value = (double)100 * 8;
                }
            }
        }

        public void UpdateTraceLimits()
        {
            UnitType positionUnit = this.UnitTable["Position"]; //local unit type not global user unit type
            double editPrecisionFactor = Math.Pow(10.0, positionUnit.EditPrecision);

            double factor = Math.Pow(10.0, Params.CmmoBase.Plugin.SystemOfMeasurements.Accuracy.Value);

            // The position trace range is the signed 32-bit range times 10 to the accuracy,
            // divided by the unit factor. The maximum is floored and the minimum ceiled at the
            // edit precision, so both stay inside it.
            double traceDataOutputMax = (((double)Math.Pow(2, 31) - 1) * factor) / positionUnit.Factor;
            Params.CmmoBase.Runtime.Limits.Position.Trace.Maximum.Value = Math.Floor(traceDataOutputMax * editPrecisionFactor) / editPrecisionFactor;

            double traceDataOutputMin = ((-Math.Pow(2, 31)) * factor) / positionUnit.Factor;
            Params.CmmoBase.Runtime.Limits.Position.Trace.Minimum.Value = Math.Ceiling(traceDataOutputMin * editPrecisionFactor) / editPrecisionFactor;

            UnitType velocityUnit = UnitTable["Velocity"];
            editPrecisionFactor = Math.Pow(10.0, velocityUnit.EditPrecision);

            // The velocity range is computed the same way with the velocity unit.
            traceDataOutputMax = (((double)Math.Pow(2, 31) - 1) * factor) / velocityUnit.Factor;
            Params.CmmoBase.Runtime.Limits.Velocity.Trace.Maximum.Value = Math.Floor(traceDataOutputMax * editPrecisionFactor) / editPrecisionFactor;

            traceDataOutputMin = ((-Math.Pow(2, 31)) * factor)/ velocityUnit.Factor;
            Params.CmmoBase.Runtime.Limits.Velocity.Trace.Minimum.Value = Math.Ceiling(traceDataOutputMin * editPrecisionFactor) / editPrecisionFactor;

            UnitType currentUnit = UnitTable["Current"];
            editPrecisionFactor = Math.Pow(10.0, currentUnit.EditPrecision);

            // Current and force use an exponent of 0, so their range is the 32-bit range divided
            // by the unit factor alone.
            factor = Math.Pow(10.0, 0);

            traceDataOutputMax = (((double)Math.Pow(2, 31) - 1) * factor) / currentUnit.Factor;
            Params.CmmoBase.Runtime.Limits.Current.Trace.Maximum.Value = Math.Floor(traceDataOutputMax * editPrecisionFactor) / editPrecisionFactor;

            traceDataOutputMin = ((-Math.Pow(2, 31)) * factor) / currentUnit.Factor;
            Params.CmmoBase.Runtime.Limits.Current.Trace.Minimum.Value = Math.Ceiling(traceDataOutputMin * editPrecisionFactor) / editPrecisionFactor;

            UnitType forceUnit = UnitTable["Force"];
            editPrecisionFactor = Math.Pow(10.0, forceUnit.EditPrecision);

            factor = Math.Pow(10.0, 0);

            traceDataOutputMax = (((double)Math.Pow(2, 31) - 1) * factor) / forceUnit.Factor;
            Params.CmmoBase.Runtime.Limits.Force.Trace.Maximum.Value = Math.Floor(traceDataOutputMax * editPrecisionFactor) / editPrecisionFactor;

            traceDataOutputMin = ((-Math.Pow(2, 31)) * factor) / forceUnit.Factor;
            Params.CmmoBase.Runtime.Limits.Force.Trace.Minimum.Value = Math.Ceiling(traceDataOutputMin * editPrecisionFactor) / editPrecisionFactor;
        }

        private void UpdateMotorDataFromDatabase()
        {
            // The motor is looked up for the controller and the configured type ID, and the gear
            // by the gear ID; either can come back null.
            Motor = RepositoryFactory.GetMotorRepository().GetMotorById(Controller, Params.CmmoBase.Data.Configuration.Motor.TypeID.Value);
            MotorGear = RepositoryFactory.GetMotorRepository().GetGearById(Params.CmmoBase.Data.Configuration.Motor.GearID.Value);

            //update parameters which are stored in database
            if (Motor != null)
            {
                // The motor's database values are written into the configuration. Two motor type
                // IDs then get an inductance of 0.00095 in place of the database's value.
                ConfigurationHelper.SetMotor(Params, Controller, Motor);
                if (
                 (Params.CmmoBase.Data.Configuration.Motor.TypeID.Value == 47236 || //EHMB-8-I-40-M
                 Params.CmmoBase.Data.Configuration.Motor.TypeID.Value == 47240)//EHMB-8-I-40-B
                )
                {
                    // Update Inductance-Setting
                    Params.CmmoBase.Data.Configuration.Motor.Inductance.Value = 0.00095;
                }
            }
            // Runs even without a motor, so the limits always reflect the record just loaded.
            UpdateVelocityAccelerationLimits();
        }

        private void UpdateAxisDataFromDatabase()
        {
            // The axis is looked up by the configured type ID. A null result skips the feed
            // handling, but the index and limits below are still updated.
            Axis = RepositoryFactory.GetAxisRepository().GetAxisById(Params.CmmoBase.Data.Configuration.Axis.TypeID.Value); //Update Feed Constant if the data base is not up to date
            if (Axis != null)
            {
                // A record without a feed constant gets 38; size Entry40 always gets 87, replacing
                // any value from the record.
                if (!Axis.FeedConstant.HasValue)
                    Axis.FeedConstant = 38;
        
                if (Params.CmmoBase.Data.Configuration.Excm.Size.Value == CMMOBaseVarsT.ExcmSizesEnum.Entry40)
                {
                    Axis.FeedConstant = 87.0;
                }
            }
            // A new axis can switch between the linear and the rotative system, so the index
            // follows it without converting values. The limits follow, and the manual move page
            // reads them.
            UpdateSystemOfMeasurementsIndex(false);
            UpdateVelocityAccelerationLimits();
            SendCommand("ResetManualMove", CommandEventArgs.Empty);
        }

        public static string GetSystemOfMeasurementsTranslation(CMMOBaseTranslationTable translations, int systemOfMeasurementsIndex)
        {
            // Inch, Revolutions and Degree get their own texts; any other index, Metric among
            // them, gets the metric text.
            switch (systemOfMeasurementsIndex)
            {
                case (int)CMMOBaseVarsT.LinearMeasurementsEnum.Inch:
                    return translations.EnumLinearMeasurementsInch.TranslatedMsg;
                case (int)CMMOBaseVarsT.RotativeMeasurementsEnum.Revolutions:
                    return translations.EnumRotativeMeasurementsRevolutions.TranslatedMsg;
                case (int)CMMOBaseVarsT.RotativeMeasurementsEnum.Degree:
                    return translations.EnumRotativeMeasurementsDegree.TranslatedMsg;
                default:
                    return translations.EnumLinearMeasurementsMetric.TranslatedMsg;
            }
        }
    }
}
