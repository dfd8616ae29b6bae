/*
 * Builds one parameter file per EPCO axis-motor unit for three fixed controllers. It walks the
 * axis database from controller down through force transfer principle, size, guidance, extension
 * and axis. For each usable axis it assembles a Configuration with the motor, the motor gear
 * looked up by MotorGearNoneDataid and the mounting kits. It then pushes that configuration into
 * the plugin with "ApplyNewConfiguration", runs "CheckPluginValidity", and exports through
 * "ExportDeviceData" only when the check passes. Generate keeps its progress in the Current*
 * properties and the reused list fields, and it logs every step, skip and failure; the linear unit
 * must be millimeters before anything is generated.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using Zallevia.EditorSDK;
using Zallevia.TORNETOR.PlugInBase.Drives.ConfigurationWizard.Data;
using Zallevia.TORNETOR.PlugInBase.Drives.DatabaseAccess.Data.EnumData;
using Zallevia.TORNETOR.PlugInBase.Drives.DatabaseAccess.Domain;
using Zallevia.TORNETOR.PlugInImplementation.CmmoBase.DocumentManagement.Enums;
using Zallevia.TORNETOR.PlugInImplementation.CmmoBase.UI.Dialogs;
using Zallevia.TORNETOR.PlugInImplementation.CmmoBase.Util;

namespace Zallevia.TORNETOR.PlugInImplementation.CmmoBase.DocumentManagement
{
    /// <summary>
    /// An instance is built from the generation settings and a dialog; each Generate call then
    /// reruns the whole walk and refills the controller list.
    /// </summary>
    public class EpcoParameterFileCreator
    {
        public const string AxisMotorUnit = "Drives_Database_DriveSystem_AxisMotorUnit";
        public const string Family = "EPCO";
        /// <summary>
        /// Data id passed to GetGearByDataId for every configuration, so all generated files share
        /// this one motor gear.
        /// </summary>
        public const Int32 MotorGearNoneDataid = 6;
        /// <summary>
        /// Raised with the file name of each candidate before the release and encoder filters run,
        /// so the dialog also shows configurations that are then skipped.
        /// </summary>
        private event EventHandler<CommandEventArgs> ShowCurrentConfigurationEvent;

        public EpcoParameterFileCreator(IEditorServiceProvider serviceProvider, EpcoParameterFileGenerationInformation infos)
        {
            ServiceProvider = serviceProvider;
            // Every repository used by Generate comes from this factory, which is tied to this
            // fixed controller identifier.
            RepositoryFactory = new RepositoryFactory("CMMO-ST-C5-1");
            ExportPath = infos.ExportPath;
            Comment = infos.Comment;
            OnlyReleased = infos.OnlyReleased;
            // Fixed to true here, so a unit whose motor has no encoder is never exported.
            OnlyUnitsWithEncoder = true;
            // All four lists start empty; Generate replaces _axisSizes, _extensions and _axes with
            // fresh repository results at each loop level, and only clears and refills
            // _controllers.
            _controllers = new List<Controller>();
            _axisSizes = new List<int>();
            _extensions = new List<string>();
            _axes = new List<Axis>();

            // Hooks the dialog's UpdateCurrentConfiguration to the event, so the dialog receives
            // each candidate file name.
            ShowCurrentConfigurationEvent += infos.Dialog.UpdateCurrentConfiguration;
        }

        public RepositoryFactory RepositoryFactory { get; internal set; }
        public DriveSystem DriveSystem { get; internal set; }
        public Controller CurrentController { get; internal set; }
        public Axis CurrentAxis { get; internal set; }
        public Motor CurrentMotor { get; internal set; }

        private IEditorServiceProvider ServiceProvider { get; }
        /// <summary>
        /// Evaluated on every access, so each use goes back through ParamsAccessor to the service
        /// provider instead of holding one parameter set.
        /// </summary>
        private ICMMOBaseVarsT Params => ParamsAccessor.GetParams(ServiceProvider);
        private String ExportPath { get; }
        private String Comment { get; }
        private Boolean OnlyReleased { get; }
        private Boolean OnlyUnitsWithEncoder { get; }

        private readonly List<Controller> _controllers;
        private List<DriveSystem> _supportedDriveSystems;
        private List<Int32> _axisSizes;
        private List<String> _extensions;
        private List<Axis> _axes;

        public void Generate()
        {
            LogWriter logWriter = new LogWriter(ExportPath)
            {
                FileFormat = "log_EPCO_ParameterFileCreation_{0:d}.log",
                MessageFormat = "{0:G}: {1}"
            };
            logWriter.WriteMessage("#################### Start generation of EPCO parameter files ####################");

            // This guard runs before any repository is opened: with any linear unit other than
            // millimeters the error is logged and the exception ends the call, so no file is
            // written.
            if (Params.CmmoBase.Plugin.SystemOfMeasurements.Linear.Value != CMMOBaseVarsT.LinearMeasurementsEnum.Millimeters)
            {
                logWriter.WriteMessage("#################### #ERROR# Parameter files must be created in the metric measurement system. Generation was terminated. ####################");
                throw new Exception("Wrong measurement system selected!");
            }

            IControllerRepository controllerRepository = RepositoryFactory.GetControllerRepository();
            // _supportedDriveSystems must be filled before GetDriveSystem runs, because that
            // method searches only this list.
            _supportedDriveSystems = controllerRepository.GetSupportedDriveSystems();
            DriveSystem = GetDriveSystem();

            // The motor and axis repositories are scoped to the id of the axis-motor-unit drive
            // system found above.
            IEnhancedMotorRepository motorRepository = RepositoryFactory.GetEnhancedMotorRepository(DriveSystem.Id);
            IEnhancedAxisRepository axisRepository = RepositoryFactory.GetEnhancedAxisRepository(DriveSystem.Id);
            IMountingKitRepository mountingKitRepository = RepositoryFactory.GetMountingKitRepository();

            // Cleared first so that a repeated Generate call does not add the three controllers a
            // second time.
            _controllers.Clear();
            _controllers.Add(controllerRepository.GetController("CMMO-ST-C5-1-DIOP"));
            _controllers.Add(controllerRepository.GetController("CMMO-ST-C5-1-DION"));
            _controllers.Add(controllerRepository.GetController("CMMO-ST-C5-1-LKP"));
            
            foreach (Controller currentController in _controllers)
            {
                CurrentController = currentController;
                logWriter.WriteMessage("########## Start generation for controller: " + currentController.Name + " ##########");

                // The axis queries take only the family and never the controller, so the axis walk
                // is the same for all three controllers; only the motor lookup and the file name
                // depend on the controller.
                List<ForceTransferPrinciple> axisForceTransferPriciples = axisRepository.GetAxisForceTransferPrinciples(Family);

                foreach (ForceTransferPrinciple ftp in axisForceTransferPriciples)
                {
                    _axisSizes = axisRepository.GetAxisSizes(Family, ftp.Id);

                    foreach (Int32 axisSize in _axisSizes)
                    {
                        logWriter.WriteMessage("##### Current axis size: " + axisSize + " #####");
                        List<Guidance> guidances = axisRepository.GetAxisGuidances(Family, ftp.Id, axisSize);

                        foreach (Guidance guidance in guidances)
                        {
                            _extensions = axisRepository.GetAxisExtensions(Family, ftp.Id, axisSize, guidance.Id);

                            foreach (String currentExtension in _extensions)
                            {
                                _axes = axisRepository.GetAxes(Family, ftp.Id, axisSize, guidance.Id, currentExtension);

                                foreach (Axis tempAxis in _axes)
                                {
                                    // Axes with a length of 0, and axes whose extension contains
                                    // "-A", are dropped without a log entry.
                                    if (tempAxis.Length != 0 && !tempAxis.Extension.Contains("-A"))
                                    {
                                        CurrentAxis = tempAxis;

                                        // The motor depends on both controller and axis; a null
                                        // result leads to the "configuration is invalid" log
                                        // entry.
                                        CurrentMotor = motorRepository.GetMotorByAxisId(currentController, tempAxis.Id);

                                        if (CurrentController != null && CurrentAxis != null && CurrentMotor != null)
                                        {
                                            // The motor gear has to be set here, because the
                                            // mounting kit query on the next step takes
                                            // config.MotorGear as input.
                                            Configuration config = new Configuration() { Controller = currentController, Axis= CurrentAxis, Motor = CurrentMotor, MotorGear = motorRepository.GetGearByDataId(MotorGearNoneDataid)};

                                            config.MountingKit = mountingKitRepository.GetMountingKitForMotorAxisGearCombinationOrDefaultMountingKit(config.Motor, config.Axis, config.MotorGear);
                                            config.MountingKitConnectionShaft = mountingKitRepository.GetConnectionShaftOrDefaultMountingKitConnectionShaft(config.Axis);

                                            Boolean hasEncoder = CurrentMotor.HasEncoder;
                                            String ext = currentExtension;

                                            // When the guidance id is not 0, the part of the
                                            // extension from the "+" onward is replaced by "-KF"
                                            // for the file name only. For example, "ST+XY" becomes
                                            // "ST-KF", while the repository queries keep the full
                                            // extension.
                                            if (guidance.Id != 0 && currentExtension.Contains("+"))
                                            {
                                                ext = currentExtension.Substring(0, currentExtension.IndexOf("+"));
                                                ext += "-KF";
                                            }
                                            String filename = GetFileName(currentController.Name, axisSize, CurrentAxis.Length, ext);
                                            ShowCurrentConfigurationEvent?.Invoke(this, new CommandEventArgs(filename));

                                            // A continue here moves on to the next axis; when
                                            // OnlyReleased is set, the controller, the axis and
                                            // the motor must all be released.
                                            if (OnlyReleased && (!currentController.Released || !CurrentAxis.Released || !CurrentMotor.Released))
                                            {
                                                logWriter.WriteMessage("#WARNING# " + filename + " could not be created. Configuration is not released.");
                                                continue; 
                                            }

                                            if (OnlyUnitsWithEncoder && !hasEncoder)
                                            {
                                                logWriter.WriteMessage("#INFO# " + filename + " could not be created. Configured Axis-Motor-Unit has no encoder.");
                                                continue; 
                                            }

                                            // Set to false before each apply; Generate never
                                            // restores the earlier value.
                                            Params.CmmoBase.Plugin.Configuration.AskUser.Value = false;

                                            // Mass is the axis's maximum vertical load, or 0 when
                                            // that value is missing; in that case the warning
                                            // below is logged.
                                            ParameterFileConfiguration parameterFileConfiguration = new ParameterFileConfiguration() { Configuration = config, ResetMass = true, IncreaseMaxVelocity = true, SoftwareLimitOffset = 0, ActivateInverseRotationPolarity = false, HomingSwitch = CMMOBaseVarsT.AxisOptionsInputSelectedTypeEnum.None, Mass = CurrentAxis.MaximumLoadVertical.GetValueOrDefault() };

                                            if (CurrentAxis.MaximumLoadVertical == null)
                                            {
                                                logWriter.WriteMessage("#WARNING# Max. vertical mass for " + filename + " could not be found.");
                                            }

                                            CommandEventArgs eventArgs = new CommandEventArgs(parameterFileConfiguration);
                                            // The order of the commands matters: the configuration
                                            // is applied, then validated, then exported. Exporting
                                            // before the apply would write whatever configuration
                                            // the plugin held before.
                                            ServiceProvider.SendCommand("ApplyNewConfiguration", eventArgs);

                                            eventArgs = CommandEventArgs.Empty;
                                            ServiceProvider.SendCommand("CheckPluginValidity", eventArgs);

                                            // The validity result comes back in ReturnValue of the
                                            // same args object that was passed to
                                            // "CheckPluginValidity"; only true leads to an export.
                                            if ((Boolean)eventArgs.ReturnValue)
                                            {
                                                // The path joins the export folder and the file name
                                                // with a backslash, so ExportPath is used as given,
                                                // without a trailing separator.
                                                DeviceDataExportInformation infos = new DeviceDataExportInformation { FilePath = ExportPath + "\\" + filename, ExportFormat = ExportFormat.ZalleviaParameterFile, Comment = Comment };
                                                ServiceProvider.SendCommand("ExportDeviceData", new CommandEventArgs(infos));
                                                // The mass is formatted with the current culture, so
                                                // the decimal separator in the log follows the
                                                // user's settings.
                                                logWriter.WriteMessage(String.Format(CultureInfo.CurrentCulture, "{0} created with mass {1} kg.", filename, parameterFileConfiguration.Mass));
                                            }
                                            else
                                            {
                                                logWriter.WriteMessage("#WARNING# " + filename + " could not be created. The plugin data are invalid.");
                                            }
                                        }
                                        else
                                        {
                                            // No file is written for this axis, and the walk goes
                                            // on with the next one.
                                            String values = "#ERROR# Current configuration is invalid.\n";
                                            logWriter.WriteMessage(values);
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }

            logWriter.WriteMessage("#################### Generation of parameter files finished. ####################");
        }

        /// <summary>
        /// Builds "EPCO-size-length-extension-controller.fpf" and turns every comma in the
        /// extension into a dot. For example, size 25, length 100, extension "2,5" and controller
        /// "X" give "EPCO-25-100-2.5-X.fpf". A null length leaves an empty segment:
        /// "EPCO-25--2.5-X.fpf".
        /// </summary>
        private static String GetFileName(String controllerName, Int32 axisSize, Int32? length, String extension)
        {
            if (extension.Contains(","))
            {
                extension = extension.Replace(",", ".");
            }

            return "EPCO-" + axisSize + "-" + length + "-" + extension + "-" + controllerName + ".fpf";
        }

        /// <summary>
        /// Returns the first supported drive system whose TranslationKey exactly equals
        /// AxisMotorUnit, or null when none matches.
        /// </summary>
        private DriveSystem GetDriveSystem()
        {
            String driveSystem = AxisMotorUnit;

            foreach (DriveSystem tempDriveSystem in _supportedDriveSystems)
            {
                if (tempDriveSystem.TranslationKey == driveSystem)
                {
                    return tempDriveSystem;
                }
            }

            return null;
        }
    }
}
