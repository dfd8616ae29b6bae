/*
 * Generates one ELGR parameter file (.fpf) for each distinct pair of OMS system and controller in
 * the drive database. Generate first records the .fpf names already in the export folder, starts a
 * log there, and stops unless lengths are in millimeters. It then loads the OMS systems whose
 * identcode starts with ELGR, together with the controllers, axes and motors they reference. For
 * each pair it resolves the matching objects into the Current* properties, builds a configuration,
 * and sends ApplyNewConfiguration, CheckPluginValidity and ExportDeviceData to the editor in that
 * order. The dialog passed to the constructor receives each file name through a private event.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.IO;
using Zallevia.EditorSDK;
using Zallevia.TORNETOR.PlugInBase.Drives.ConfigurationWizard.Data;
using Zallevia.TORNETOR.PlugInBase.Drives.DatabaseAccess.Domain;
using Zallevia.TORNETOR.PlugInImplementation.CmmoBase.UI.Dialogs;
using Zallevia.TORNETOR.PlugInImplementation.CmmoBase.Util;

namespace Zallevia.TORNETOR.PlugInImplementation.CmmoBase.DocumentManagement
{
    /// <summary>
    /// Instance to create parameter fils per ELGR.
    /// </summary>
    public class ElgrParameterFileCreator
    {
        /// <summary>
        /// Copies the export folder, comment and release filter out of infos once, so later changes
        /// to infos do not affect this instance. Both infos and infos.Dialog must be non-null, or
        /// this throws NullReferenceException.
        /// </summary>
        public ElgrParameterFileCreator(IEditorServiceProvider serviceProvider, ElgrParameterFileGenerationInformation infos)
        {
            ServiceProvider = serviceProvider;
            // Every repository that Generate uses comes from this factory, which is created with a
            // fixed key.
            RepositoryFactory = new RepositoryFactory("CMMO-ST-C5-1");
            ExportPath = infos.ExportPath;
            Comment = infos.Comment;
            OnlyReleased = infos.OnlyReleased;

            // Because of this subscription, every ShowCurrentConfigurationEvent raised in Generate
            // reaches the dialog's UpdateCurrentConfiguration with the file name about to be
            // processed.
            this.ShowCurrentConfigurationEvent += infos.Dialog.UpdateCurrentConfiguration;
        }

        #region Constants
        /// <summary>
        /// Translation key that GetDriveSystem compares against to choose the drive system. The
        /// motor and axis repositories are scoped to that drive system.
        /// </summary>
        public const string AxisMotorUnit = "Drives_Database_DriveSystem_AxisMotorUnit";
        /// <summary>
        /// Data id passed to GetGearByDataId, so every generated configuration gets the same motor
        /// gear.
        /// </summary>
        public const int MotorGearNoneDataid = 6;
        #endregion

        #region ------------ Events ------------
        /// <summary>
        /// Raised at most once per file name, after the duplicate check and before the release
        /// check.
        /// </summary>
        private event EventHandler<CommandEventArgs> ShowCurrentConfigurationEvent;
        #endregion

        #region ------------ Properties ------------
        /// <summary>
        /// Gets the Repositoryfactory
        /// </summary>
        public RepositoryFactory RepositoryFactory
        {
            get;
            internal set;
        }

        /// <summary>
        /// Gets the available DriveSystem.
        /// </summary>
        public DriveSystem DriveSystem
        {
            get;
            internal set;
        }

        /// <summary>
        /// Gets or sets the current controller.
        /// </summary>
        public Controller CurrentController
        {
            get;
            internal set;
        }

        /// <summary>
        /// Gets or sets the current axis.
        /// </summary>
        public Axis CurrentAxis
        {
            get;
            internal set;
        }

        /// <summary>
        /// Gets or sets the current motor.
        /// </summary>
        public Motor CurrentMotor
        {
            get;
            internal set;
        }

        /// <summary>
        /// Gets service provider.
        /// </summary>
        private IEditorServiceProvider ServiceProvider
        {
            get;
        }

        /// <summary>
        /// Gets parameters.
        /// </summary>
        private ICMMOBaseVarsT Params
        {
            // Resolved through ParamsAccessor on every access rather than cached, so each read
            // reflects what the service provider returns at that moment.
            get { return ParamsAccessor.GetParams(this.ServiceProvider); }
        }

        /// <summary>
        /// Gets path for export.
        /// </summary>
        private string ExportPath
        {
            get;
        }

        /// <summary>
        /// Gets comment to replace.
        /// </summary>
        private string Comment
        {
            get;
        }

        /// <summary>
        /// Gets a value indicating whether only release should be transferred.
        /// </summary>
        private bool OnlyReleased
        {
            get;
        }
        #endregion

        /// <summary>
        /// Generate all combinations of controllers, axis and mountingkits found from the resources.
        /// </summary>
        /// <exception cref="Exception">Thrown when invalid measurement type is selected.</exception>
        [SuppressMessage("Exception Handling", "CA1031", Justification = "Exceptions are caught, message is thrown and process is stopped.")]
        public void Generate()
        {
            // List of file names to ensure unique file names. 
            var existingIdentcodes = new List<string>();

            // Only file names, not full paths, are kept, so they compare directly with GetFileName
            // results; a name already on disk is skipped later instead of overwritten.
            // Directory.GetFiles throws if ExportPath does not exist, and this happens before any
            // log is written.
            var existingFiles = Directory.GetFiles(this.ExportPath, "*.fpf");
            foreach (var existingFile in existingFiles)
            {
                var fileName = Path.GetFileName(existingFile);
                existingIdentcodes.Add(fileName);
            }

            // The log file is written into the export folder, next to the generated files.
            var logWriter = new LogWriter(this.ExportPath)
            {
                FileFormat = "log_ELGR_ParameterFileCreation_{0:d}.log",
                MessageFormat = "{0:G}: {1}"
            };
            logWriter.WriteMessage("#################### Start generation of ELGR parameter files ####################");

            //check for mesurementtype 
            var varList = this.Params.CmmoBase.Plugin.SystemOfMeasurements.Linear.Value != CMMOBaseVarsT.LinearMeasurementsEnum.Millimeters;
            // Any linear unit other than millimeters aborts the run before the database is
            // touched. The error is logged, then a plain Exception propagates to the caller.
            if (varList)
            {
                logWriter.WriteMessage(
                    "#################### #ERROR# Parameter files must be created in the metric measurement system. Generation was terminated. ####################");
                throw new Exception("Wrong measurement system selected!");
            }

            //Get resources from database.
            var omsSystemRepository = this.RepositoryFactory.GetOmsSystemRepository();

            var supportedOmsSystems = omsSystemRepository.GetSupportedOmsSystems();
            var filteredOmsSystems = new List<OmsSystem>();
            var controllerRepository = this.RepositoryFactory.GetControllerRepository();
            var driveSystems = controllerRepository.GetSupportedDriveSystems();
            // GetDriveSystem returns null when no translation key matches, and the DriveSystem.Id
            // access below then throws NullReferenceException.
            this.DriveSystem = this.GetDriveSystem(driveSystems);

            var motorRepository = this.RepositoryFactory.GetEnhancedMotorRepository(this.DriveSystem.Id);
            var axisRepository = this.RepositoryFactory.GetEnhancedAxisRepository(this.DriveSystem.Id);
            var mountingKitRepository = this.RepositoryFactory.GetMountingKitRepository();

            var controllerres = new List<int>();
            // Maps a motor id to the controller id of the first ELGR system that names that motor.
            // A later system pairing the same motor with another controller adds nothing.
            var motorres = new Dictionary<int, int>();
            var axisres = new List<int>();

            //iterated over omsSystems... 
            foreach (var omsSystem in supportedOmsSystems)
            {
                // Non-ELGR systems are dropped here; every later loop works only on
                // filteredOmsSystems.
                if (!omsSystem.Identcode.StartsWith("ELGR"))
                {
                    continue;
                }

                filteredOmsSystems.Add(omsSystem);
                if (omsSystem.ControllerIdentificationId != null)
                {
                    // The Contains checks keep each id once, so each controller and axis is loaded
                    // a single time below.
                    if (!controllerres.Contains((int)omsSystem.ControllerIdentificationId))
                    {
                        controllerres.Add((int)omsSystem.ControllerIdentificationId);
                    }
                }

                if (omsSystem.AxisMotorUnitId != null)
                {
                    if (!axisres.Contains((int)omsSystem.AxisMotorUnitId))
                    {
                        axisres.Add((int)omsSystem.AxisMotorUnitId);
                    }
                }

                // A motor is recorded only when a controller id is also present, because
                // GetMotorById needs the controller object.
                if (omsSystem.MotorIdentificationId != null && omsSystem.ControllerIdentificationId != null)
                {
                    if (!motorres.ContainsKey((int)omsSystem.MotorIdentificationId))
                    {
                        motorres.Add((int)omsSystem.MotorIdentificationId, (int)omsSystem.ControllerIdentificationId);
                    }
                }
            }

            //get controllers
            var controllers = new List<Controller>();
            foreach (var controllerre in controllerres)
            {
                controllers.Add(controllerRepository.GetControllerById(controllerre));
            }

            //get axis
            var axies = new List<Axis>();
            foreach (int re in axisres)
            {
                axies.Add(axisRepository.GetAxisById(re));
            }

            //get motors
            var motors = new List<Motor>();
            // Searches the loaded controllers for the one whose Id equals the mapped controller
            // id, so each motor is fetched in the context of that controller.
            foreach (var keyValuePair in motorres)
            {
                foreach (var controller in controllers)
                {
                    if (controller.Id == keyValuePair.Value)
                    {
                        motors.Add(motorRepository.GetMotorById(controller, keyValuePair.Key));
                    }
                }
            }

            //omsSystemIds without duplicated "-FL"/"-RR"-OmsIds-Part
            var omsSystemIds = new List<string>();
            // Builds one key per combination of OmsId and controller id. Systems lacking either
            // value never get a key and so are never generated.
            foreach (OmsSystem omsSystem in filteredOmsSystems)
            {
                if (omsSystem.OmsId != null && omsSystem.ControllerIdentificationId != null)
                {
                    if (!omsSystemIds.Contains(this.GetExplicitOmsSystemString(omsSystem)))
                    {
                        omsSystemIds.Add(this.GetExplicitOmsSystemString(omsSystem));
                    }
                }
            }

            //Actual file generation
            foreach (var omsSystem in filteredOmsSystems)
            {
                // The first system with a given key is processed and its key removed, so later
                // systems with the same key hit the continue. For example, two entries both keyed
                // ABC-FL7 produce one file.
                if (omsSystemIds.Contains(this.GetExplicitOmsSystemString(omsSystem)))
                {
                    omsSystemIds.Remove(this.GetExplicitOmsSystemString(omsSystem));
                }
                else
                {
                    continue;
                }
              
                // get corresponding controller, axis and motor-objects for 
                //actually omsSystems combination
                try
                {
                    // The Current* properties are cleared first, so they stay null when no match
                    // is found for this combination.
                    this.CurrentController = null;
                    this.CurrentAxis = null;
                    this.CurrentMotor = null;
                    // ControllerIdentificationId is a nullable int, so a null id never equals a
                    // controller Id and CurrentController stays null. If several objects matched,
                    // the last one would win.
                    foreach (Controller controller in controllers)
                    {
                        if (controller.Id == omsSystem.ControllerIdentificationId)
                        {
                            this.CurrentController = controller;
                        }
                    }
                    foreach (Axis axis in axies)
                    {
                        if (axis.Id == omsSystem.AxisMotorUnitId)
                        {
                            this.CurrentAxis = axis;
                        }
                    }
                    foreach (Motor motor in motors)
                    {
                        // Motors are matched by id alone, since motorres has already tied each
                        // motor id to one controller.
                        if (motor.Id == omsSystem.MotorIdentificationId)
                        {
                            this.CurrentMotor = motor;
                        }
                    }
                }
                catch (OutOfMemoryException)
                {
                    // Only OutOfMemoryException is handled here; any other exception from the
                    // matching loops leaves Generate.
                    System.Windows.Forms.MessageBox.Show("OutOfMemoryException");
                    System.Windows.Forms.Application.Exit();
                }

                //axcis workingstroke is based upon selected OmsId length 
                if (this.CurrentAxis != null && this.CurrentAxis.HasCustomWorkingStroke)
                {
                    // All systems that reference the same unit share one Axis object, so the
                    // working stroke is rewritten from each system's Length right before use.
                    this.CurrentAxis.WorkingStroke = omsSystem.Length;
                }

                // All three objects must be resolved. Otherwise an error is logged and the system
                // is skipped without a file name.
                if (this.CurrentController != null && this.CurrentAxis != null && this.CurrentMotor != null)
                {
                    var configuration = new Configuration
                    {
                        Controller = this.CurrentController,
                        Axis = this.CurrentAxis,
                        Motor = this.CurrentMotor,
                        MotorGear = motorRepository.GetGearByDataId(MotorGearNoneDataid)
                    };
                    // Set after the initializer because these lookups need Motor, Axis and
                    // MotorGear already assigned.
                    configuration.MountingKit = mountingKitRepository.GetMountingKitForMotorAxisGearCombinationOrDefaultMountingKit(configuration.Motor, configuration.Axis, configuration.MotorGear);
                    configuration.MountingKitConnectionShaft = mountingKitRepository.GetConnectionShaftOrDefaultMountingKitConnectionShaft(configuration.Axis);

                    //create file
                    string fileName = ElgrParameterFileCreator.GetFileName(omsSystem.OmsId, this.CurrentController.CacosTypeCode);

                    // Duplicate names are skipped silently, including names found on disk at the
                    // start. The name is recorded before the release check, so a rejected
                    // configuration still blocks a later system with the same name.
                    if (existingIdentcodes.Contains(fileName))
                    {
                        continue;
                    }

                    existingIdentcodes.Add(fileName);
                    this.ShowCurrentConfigurationEvent?.Invoke(this, new CommandEventArgs(fileName));
                    //check release of configurations
                    if (this.OnlyReleased)
                    {
                        // Equivalent to requiring that the controller, axis and motor are all
                        // released. Any unreleased one logs a warning and skips the file.
                        if ((!(this.CurrentController.Released && this.CurrentAxis.Released)) || (!this.CurrentMotor.Released))
                        {
                            logWriter.WriteMessage("#WARNING# " + fileName + " could not be created. Configuration is not released.");
                            continue;
                        }
                    }

                    //the ELGR parameterfiles have to be generated withput asking the user for confirmation to change the directly related mass.
                    this.Params.CmmoBase.Plugin.Configuration.AskUser.Value = false;

                    // Every file is built with the same fixed options; only Mass and
                    // ActivateInverseRotationPolarity vary below.
                    var configurationParameters = new ParameterFileConfiguration()
                    {
                        Configuration = configuration,
                        ResetMass = false,
                        IncreaseMaxVelocity = false,
                        SoftwareLimitOffset = 1.0,
                        HomingSwitch = CMMOBaseVarsT.AxisOptionsInputSelectedTypeEnum.None
                    };
                    // Takes the text after the last hyphen: "ABC-FL" gives "FL". With no hyphen,
                    // LastIndexOf returns -1, so Substring(0) keeps the whole OmsId.
                    string position = omsSystem.OmsId.Substring(omsSystem.OmsId.LastIndexOf("-", StringComparison.Ordinal) + 1);
                    // Only the FL and RR positions turn on inverse rotation polarity.
                    configurationParameters.ActivateInverseRotationPolarity = position == "FL" || position == "RR";

                    if (this.CurrentAxis.Size != null)
                    {
                        // Sizes 35 and 45 get 1.0 kg and size 55 gets 5.0 kg. Any other size, like
                        // a null size below, logs a warning and falls back to 1.0 kg.
                        switch (this.CurrentAxis.Size)
                        {
                            case 35:
                            case 45:
                                configurationParameters.Mass = 1.0;
                                break;
                            case 55:
                                configurationParameters.Mass = 5.0;
                                break;
                            default:
                                logWriter.WriteMessage("#WARNING# mass for " + fileName + " could not be detected, because axis size is undefined.");
                                configurationParameters.Mass = 1.0;
                                break;
                        }
                    }
                    else
                    {
                        logWriter.WriteMessage("#WARNING# mass for " + fileName + " could not be detected, because axis size is undefined.");
                        configurationParameters.Mass = 1.0;
                    }

                    var eventArgs = new CommandEventArgs(configurationParameters);
                    // The configuration is applied first, so the validity check and the export
                    // that follow work on this system's data.
                    ServiceProvider.SendCommand("ApplyNewConfiguration", eventArgs);

                    //chcek validity
                    eventArgs = CommandEventArgs.Empty;
                    ServiceProvider.SendCommand("CheckPluginValidity", eventArgs);
                    // ReturnValue is unboxed straight to bool, so the CheckPluginValidity handler
                    // must set a bool or this cast throws.
                    if ((bool)eventArgs.ReturnValue)
                    {
                        //generate files
                        var deviceDataExportInformation = new DeviceDataExportInformation
                        {
                            FilePath = this.ExportPath + "\\" + fileName,
                            ExportFormat = Zallevia.TORNETOR.PlugInImplementation.CmmoBase.DocumentManagement.Enums.ExportFormat.ZalleviaParameterFile,
                            Comment = this.Comment
                        };

                        // The file is written to ExportPath joined with a backslash and the file
                        // name, and it carries the user's Comment.
                        ServiceProvider.SendCommand("ExportDeviceData", new CommandEventArgs(deviceDataExportInformation));
                        // Formatted with the current culture, so the decimal separator in the mass
                        // follows the machine's locale.
                        logWriter.WriteMessage(string.Format(
                            System.Globalization.CultureInfo.CurrentCulture,
                            "{0} created with mass {1} kg.", fileName, configurationParameters.Mass));
                    }
                    else
                    {
                        logWriter.WriteMessage("#WARNING# " + fileName + " could not be created. The plugin data are invalid.");
                    }
                }
                else
                {
                    // Unlike the warnings, this log entry does not name the OMS system or file.
                    logWriter.WriteMessage("#ERROR# Current configuration is invalid.\n");
                }
            }

            // Reached only if no exception escaped the loop; a throw leaves the log without this
            // closing line.
            logWriter.WriteMessage("#################### Generation of parameter files finished. ####################");
        }

        /// <summary>
        /// Gets filename.
        /// </summary>
        /// <param name="omsId">The OMS-ID as string.</param>
        /// <param name="controllerName">The controller string.</param>
        /// <returns>Final file name as string.</returns>
        [SuppressMessage("Maintainability", "CA1062", Justification = "omsId is checked for null.")]
        private static string GetFileName(string omsId, string controllerName)
        {
            // For example, OmsId "ABC-FL" and type code "C5" give "ABC-FL-C5.fpf". A null part
            // concatenates as an empty string.
            string fileName = omsId + "-" + controllerName + ".fpf";
            return fileName;
        }

        /// <summary>
        /// Gets concat of omsId and ControllerIndentificationId to regain uniqueness.
        /// </summary>
        /// <param name="omsSystem">Object to get informationens from as omsSystem.</param>
        /// <returns>OmsString as String.</returns>
        private string GetExplicitOmsSystemString(OmsSystem omsSystem)
        {
            // Concatenates without a separator: OmsId "ABC-FL" and controller id 7 give "ABC-FL7".
            // A null id adds nothing.
            return omsSystem.OmsId + omsSystem.ControllerIdentificationId;
        }

        /// <summary>
        /// Gets a drive system by searching for an given tranlation key.
        /// </summary>
        private DriveSystem GetDriveSystem(IList<DriveSystem> supportedDriveSystems)
        {
            // Returns the first drive system whose key matches by ordinal string equality.
            var searchString = AxisMotorUnit;
            foreach (var driveSystem in supportedDriveSystems)
            {
                if (driveSystem.TranslationKey == searchString)
                {
                    return driveSystem;
                }
            }

            //if not found, return null;
            return null;
        }
    }
}
